// Stand-in for System.Windows.Forms.DataVisualization.Charting, which Mono ships as a shell:
// only the members PlotHistogram and PlotScatter call, drawn through ZedGraph. The chart's
// pane is filled from its areas, series and titles when it is shown.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, Column }

    public class Chart : ZedGraphControl
    {
        public List<ChartArea> ChartAreas = new List<ChartArea>();
        public List<Series> Series = new List<Series>();
        public List<string> Titles = new List<string>();

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Under Mono, ZedGraphControl's constructor already shows the control, before its
            // pane exists.
            GraphPane pane = GraphPane;
            if (!Visible || pane == null)
                return;
            pane.CurveList.Clear();
            pane.Title.Text = string.Join("\n", Titles.ToArray());
            if (ChartAreas.Count > 0)
            {
                // Only the first chart area's axes are applied and any further areas are ignored,
                // unlike the .NET chart, which lays out every area in its collection.
                ChartArea area = ChartAreas[0];
                area.AxisX.ApplyTo(pane.XAxis);
                area.AxisY.ApplyTo(pane.YAxis);
            }
            foreach (Series s in Series)
            {
                if (s.ChartType == SeriesChartType.Column)
                    pane.AddBar(s.Name, s.Points.List, Color.SteelBlue);
                else
                    pane.AddCurve(s.Name, s.Points.List, Color.Red, SymbolType.Circle).Line.IsVisible = false;
            }
            AxisChange();
        }
    }

    public class ChartArea
    {
        public Axis AxisX = new Axis();
        public Axis AxisY = new Axis();
    }

    public class Axis
    {
        public string Title = "";
        public Grid MajorGrid = new Grid();
        public CustomLabelsCollection CustomLabels = new CustomLabelsCollection();

        internal void ApplyTo(ZedGraph.Axis axis)
        {
            axis.Title.Text = Title;
            axis.MajorGrid.IsVisible = MajorGrid.Enabled;
            if (CustomLabels.Count > 0)
            {
                // A text axis puts label k under the k-th point, as the columns are bound in order.
                axis.Type = AxisType.Text;
                axis.Scale.TextLabels = CustomLabels.ToArray();
            }
        }
    }

    public class Grid
    {
        public bool Enabled;
    }

    public class CustomLabelsCollection : List<string>
    {
        /// <summary>
        /// The two positions are ignored here, so labels go under the points in the order they were
        /// added, unlike the .NET chart, which places each custom label over its span.
        /// </summary>
        public void Add(double fromPosition, double toPosition, string text)
        {
            Add(text);
        }
    }

    public class Series
    {
        public string Name;
        public SeriesChartType ChartType;
        public DataPointCollection Points = new DataPointCollection();

        public Series(string name)
        {
            Name = name;
        }
    }

    public class DataPointCollection
    {
        internal PointPairList List = new PointPairList();

        public void DataBindY(IEnumerable yValue)
        {
            List.Clear();
            int x = 1;
            foreach (object y in yValue)
                List.Add(x++, Convert.ToDouble(y));
        }

        public void DataBindXY(IEnumerable xValue, IEnumerable yValue)
        {
            List.Clear();
            IEnumerator y = yValue.GetEnumerator();
            foreach (object x in xValue)
                if (y.MoveNext())
                    List.Add(Convert.ToDouble(x), Convert.ToDouble(y.Current));
        }
    }
}
