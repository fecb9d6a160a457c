/*
 * Runs the form's waveform drawing: Start sets the draw timer from the refresh time and adds one
 * point to each graph per tick, Stop halts it, and clear removes both curves. A second test checks
 * that bad refresh text is reset and does not change the interval.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Monitor.Tests
{
    public class WaveformTests
    {
        [Fact]
        public void Start_draws_sawtooth_and_sine_until_Stop_and_clear_empties_both()
        {
            using (var d = new Driver())
            {
                // The refresh time in milliseconds becomes the draw timer's interval on Start.
                d.Get<TextBox>("Data_FreshTime").Text = "50";
                d.Click("button_Start");
                Driver.Pump(800);
                Timer timerDraw = d.Get<Timer>("timerDraw");
                Assert.Equal(50, timerDraw.Interval);
                ZedGraph.IPointList v = d.Get<ZGraph>("Graph_V").GraphPane.CurveList[0].Points;
                ZedGraph.IPointList i = d.Get<ZGraph>("Graph_I").GraphPane.CurveList[0].Points;
                // 800 ms at 50 ms per tick should give at least five points; timing decides how
                // many.
                Assert.True(v.Count >= 5, "ticks: " + v.Count);
                for (int k = 0; k < v.Count; k++)
                {
                    Assert.Equal(k, v[k].X);
                    // Point k is at x = k; the voltage curve counts up and wraps at 100, e.g.
                    // point 105 has y = 5.
                    Assert.Equal(k % 100, v[k].Y);
                    Assert.Equal(k, i[k].X);
                    // The current curve is 200 × sin(k / 10), compared to two decimals; at k = 10
                    // this is 200 × sin 1 ≈ 168.29.
                    Assert.Equal(200 * Math.Sin(k / 10.0), i[k].Y, 2);
                }
                Button start = d.Get<Button>("button_Start");
                // While running, the start button text shows a progress text that ticks with the
                // timer.
                Assert.Contains("正在解算.", start.Text);

                d.Click("Stop");
                Assert.False(timerDraw.Enabled);
                Assert.Equal("串口解算", start.Text);
                d.Click("button_clear_show");
                // Clearing removes the curves, not just their points.
                Assert.Empty(d.Get<ZGraph>("Graph_V").GraphPane.CurveList);
                Assert.Empty(d.Get<ZGraph>("Graph_I").GraphPane.CurveList);
            }
        }

        /// <summary>
        /// Both bad text and an out-of-range value put "200" back in the box.
        /// </summary>
        [Theory]
        [InlineData("abc")]
        [InlineData("500")]
        public void Refresh_time_that_is_not_1_to_299_puts_200_back_and_keeps_the_interval(string text)
        {
            using (var d = new Driver())
            {
                TextBox fresh = d.Get<TextBox>("Data_FreshTime");
                fresh.Text = "50";
                d.Click("button_Start");
                d.Click("Stop");
                fresh.Text = text;
                d.Click("button_Start");
                Assert.Equal("200", fresh.Text);
                // The box shows 200, but the timer keeps the 50 from the earlier valid Start.
                Assert.Equal(50, d.Get<Timer>("timerDraw").Interval);
                d.Click("Stop");
            }
        }
    }
}
