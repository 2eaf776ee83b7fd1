/*
 * Opens Form1 and checks the chart it builds. The test expects four curves with fixed labels,
 * colours and visibility, and raw samples in the range 0 to 999. It recomputes three derived
 * series from those raw samples and compares them point by point with the curves. It also expects
 * X to run from 0 to 200 and every Y axis that a curve uses to run from 0 to 1000.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;
using ZedGraph;

namespace Filtr.Tests
{
    public class Form1Tests
    {
        static void AssertPoints(double[] expected, LineItem curve)
        {
            // Both X and Y are compared, so the i-th expected value must sit at X = i + 1: every
            // curve is numbered from 1 with a step of 1.
            Assert.Equal(expected.Select((y, i) => (i + 1.0, y)), curve.Points.Select(p => (p.X, p.Y)));
        }

        [Fact]
        public void LoadDrawsSamplesAndTheirAveragesOnOneChart()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                GraphPane pane = form.Controls.OfType<ZedGraphControl>().Single().GraphPane;

                Assert.Equal(new[] { "Данные без фильтрации", "Среднеарифметическое", "Скользящее среднее", "Среднеквадратичное" },
                    pane.CurveList.Select(c => c.Label.Text));
                Assert.Equal(new[] { Color.Black, Color.Red, Color.Blue, Color.Green }, pane.CurveList.Select(c => c.Line.Color));
                Assert.Equal(new[] { true, false, true, false }, pane.CurveList.Select(c => c.IsVisible));
                Assert.Equal(new[] { true, false, true, false }, pane.CurveList.Select(c => c.Label.IsVisible));

                double[] raw = pane.CurveList[0].Points.Select(p => p.Y).ToArray();
                Assert.Equal(10001, raw.Length);
                Assert.All(raw, y => Assert.InRange(y, 0, 999));
                AssertPoints(raw, pane.CurveList[0]);
                // Skip with a negative count skips nothing, so for i under 49 the window holds
                // only the first i + 1 samples, yet it is still divided by 50; for i = 0 the value
                // is raw[0] / 50.
                double[] sma = raw.Select((y, i) => raw.Skip(i - 49).Take(Math.Min(i + 1, 50)).Sum() / 50).ToArray();
                AssertPoints(sma, pane.CurveList[2]);
                // Form1's loops average three samples, then pass over the fourth.
                AssertPoints(Enumerable.Range(0, 2500).Select(k => (raw[4 * k] + raw[4 * k + 1] + raw[4 * k + 2]) / 3).ToArray(),
                    pane.CurveList[1]);
                // This is the root mean square of the moving averages, taken over the same
                // three-of-four groups, so point k uses sma[4k] to sma[4k+2].
                AssertPoints(Enumerable.Range(0, 2500).Select(k => Math.Sqrt(
                    (Math.Pow(sma[4 * k], 2) + Math.Pow(sma[4 * k + 1], 2) + Math.Pow(sma[4 * k + 2], 2)) / 3)).ToArray(),
                    pane.CurveList[3]);

                Assert.Equal((0.0, 200.0), (pane.XAxis.Scale.Min, pane.XAxis.Scale.Max));
                Assert.All(pane.CurveList, c => Assert.Equal((0.0, 1000.0),
                    (pane.YAxisList[c.YAxisIndex].Scale.Min, pane.YAxisList[c.YAxisIndex].Scale.Max)));
            }
        }
    }
}
