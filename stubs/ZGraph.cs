// Stand-in for the third-party ZGraph waveform control (no registry serves it): a ZedGraphControl
// with the four members PRIBEMEX calls. A curve is drawn straight from the two lists it was handed,
// so points appended to them later show at the next f_Refresh.
using System;
using System.Collections.Generic;
using System.Drawing;
using ZedGraph;

namespace Monitor
{
    public class ZGraph : ZedGraphControl
    {
        public void f_ClearAllPix()
        {
            GraphPane.CurveList.Clear();
            Invalidate();
        }

        public void f_reXY()
        {
            GraphPane.XAxis.Scale.MinAuto = GraphPane.XAxis.Scale.MaxAuto = true;
            GraphPane.YAxis.Scale.MinAuto = GraphPane.YAxis.Scale.MaxAuto = true;
        }

        public void f_LoadOnePix(ref List<float> x, ref List<float> y, Color color, int width)
        {
            LineItem curve = GraphPane.AddCurve("", new ListPoints(x, y), color, SymbolType.None);
            curve.Line.Width = width;
        }

        public void f_Refresh()
        {
            AxisChange();
            Invalidate();
        }

        private class ListPoints : IPointList
        {
            private readonly List<float> x, y;

            public ListPoints(List<float> x, List<float> y)
            {
                this.x = x;
                this.y = y;
            }

            public int Count { get { return Math.Min(x.Count, y.Count); } }

            public PointPair this[int i] { get { return new PointPair(x[i], y[i]); } }

            public object Clone() { return new ListPoints(new List<float>(x), new List<float>(y)); }
        }
    }
}
