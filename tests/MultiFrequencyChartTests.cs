/*
 * Checks the multi-frequency chart. It draws one curve and one "…Гц" label for each step from the
 * minimum to the maximum frequency, and the speed limits follow the range. A maximum below the
 * minimum is raised to it, with a status message.
 */
using System.Linq;
using Xunit;
using ZedGraph;

namespace Calrilio.ESP.Calculator.Tests
{
    public class MultiFrequencyChartTests
    {
        private static string[] HzLabels(MainForm form)
        {
            // Only text objects ending in Гц are kept, so other texts on the chart are not
            // counted.
            return form.Chart(2).GraphObjList.OfType<TextObj>().Select(t => t.Text).Where(t => t.EndsWith("Гц")).ToArray();
        }

        [Fact]
        public void OneCurvePerStepFromMinToMax()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                Assert.Equal(new[] { "40Гц", "50Гц", "60Гц", "70Гц", "80Гц" }, HzLabels(form));

                form.Set("numericUpDownMin", 50);
                form.Set("numericUpDownStep", 5);
                form.Set("numericUpDownMax", 70);

                GraphPane pane = form.Chart(2);
                Assert.Equal(new[] { "50Гц", "55Гц", "60Гц", "65Гц", "70Гц" }, HzLabels(form));
                Assert.Equal(5, pane.CurveList.Count);
                // 50 × 58.2 = 2910 and 70 × 58.2 = 4074.
                Assert.Equal(2910m, form.Value("numericUpDownMinSpin"));
                Assert.Equal(4074m, form.Value("numericUpDownMaxSpin"));
                // the 50 Hz curve is the stage's own: 100 stages of 5.67 m at no flow
                Assert.Equal(567, pane.CurveList[0].Points[0].Y, 6);
                // 70/50 = 1.4, so the head at no flow is 567 × 1.96.
                Assert.Equal(567 * 1.4 * 1.4, pane.CurveList[4].Points[0].Y, 6);
                // the recommended range closes 20 rpm past the 70 Hz curve, at 40 m3/day of 2910 rpm
                Assert.Equal(40 * 4094 / 2910.0, pane.GraphObjList.OfType<PolyObj>().Single().Points[5].X, 3);
            });
        }

        [Fact]
        public void MaxBelowMinIsRaisedToMinWithAStatusMessage()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();

                form.Set("numericUpDownMax", 30);

                // 30 is below the minimum of 40, so the maximum becomes 40 and only one curve is
                // left.
                Assert.Equal(40m, form.Value("numericUpDownMax"));
                Assert.Equal("Максимальное значение должно быть больше минимального", form.Status());
                Assert.Equal(new[] { "40Гц" }, HzLabels(form));
            });
        }
    }
}
