/*
 * Runs the main form through the test Driver: it fills the log path box, clicks the analysis
 * button, and checks the curve points of each dialog shown, or the message given when no log is
 * chosen.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Monitor.Tests
{
    public class AnalysisTests
    {
        [Fact]
        public void Irregular_steps_of_a_20_Hz_log_are_counted_and_plotted()
        {
            string path = Path.GetTempFileName();
            var lines = new List<string> { "time week" };
            double t = 1000;
            for (int i = 0; i < 200; i++)
            {
                lines.Add(string.Format("{0,25:F10}\t{1,10}", t, 2300));
                // Every step is 0.05 s, except at i = 50, 100 and 150, which are off by +0.0025,
                // -0.0035 and +0.015, giving three irregular steps.
                t += 0.05 + (i == 50 ? 0.0025 : i == 100 ? -0.0035 : i == 150 ? 0.015 : 0);
            }
            File.WriteAllLines(path, lines);
            var charts = new List<ZedGraph.IPointList>();
            using (var d = new Driver())
            {
                // Single fails the test unless each dialog holds exactly one graph with exactly
                // one curve.
                d.OnDialog = f => charts.Add(f.Controls.OfType<ZedGraph.ZedGraphControl>().Single().GraphPane.CurveList.Single().Points);
                d.Get<TextBox>("textBox6").Text = path;
                d.Click("button5");
            }
            File.Delete(path);
            Assert.Equal(2, charts.Count);
            AssertPoints(charts[0], new double[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, new double[] { 0, 1, 1, 0, 0, 0, 0, 0, 0, 1 });
            // X is the step index divided by 12000, so 50 gives about 0.004167, and Y is the size
            // of the deviation, so -0.0035 shows as 0.0035.
            AssertPoints(charts[1], new[] { 50 / 12000.0, 100 / 12000.0, 150 / 12000.0 }, new[] { 0.0025, 0.0035, 0.015 });
        }

        static void AssertPoints(ZedGraph.IPointList points, double[] x, double[] y)
        {
            Assert.Equal(x.Length, points.Count);
            for (int i = 0; i < x.Length; i++)
            {
                Assert.Equal(x[i], points[i].X, 6);
                Assert.Equal(y[i], points[i].Y, 6);
            }
        }

        [Fact]
        public void Analysis_without_a_log_asks_for_one()
        {
            using (var d = new Driver())
            {
                d.Click("button5");
                Assert.Equal("请选择要分析的日志！", d.Messages.Single());
            }
        }
    }
}
