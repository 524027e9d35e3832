/*
 * Raises the frequency from 50 to 60 Hz and checks the speed, calculated capacity, power labels,
 * frequency caption and chart against the affinity laws. It then checks that entering a speed
 * converts back to a frequency.
 */
using System.Linq;
using Xunit;
using ZedGraph;

namespace Calrilio.ESP.Calculator.Tests
{
    public class FrequencyTests
    {
        [Fact]
        public void FrequencySetsRpmCapacityPowerAndScalesTheCurves()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                GraphPane pane = form.Chart();
                PointPair[] head = pane.Curve("Напор").Points.ToArray();
                PointPair[] power = pane.Curve("Мощность").Points.ToArray();
                PointPair[] efficiency = pane.Curve("КПД").Points.ToArray();

                form.Set("numericUpDownHz", 60);

                // 2910 rpm at 50 Hz is 58.2 rpm per Hz, so 60 Hz gives 3492 rpm.
                Assert.Equal(3492m, form.Value("numericUpDownSpins"));
                // 60 m3/day × 1.2 = 72.
                Assert.Equal("72", form.Text("locCalculatedQ"));
                Assert.Equal("5.96", form.Text("labelPowerNom"));
                // 10.30 is 5.96 × 1.728 rounded, the cube of the speed ratio.
                Assert.Equal("10.30", form.Text("labelPowerCurrent"));
                Assert.Equal("На частоте 60.0 Гц", form.Text("label5"));
                // affinity laws: capacity as the speed, head as its square, power as its cube; efficiency stays
                for (int i = 0; i < head.Length; i++)
                {
                    Assert.Equal(head[i].X * 1.2, pane.Curve("Напор").Points[i].X, 6);
                    // Ratio 1.2: capacity × 1.2, head × 1.44, power × 1.728.
                    Assert.Equal(head[i].Y * 1.44, pane.Curve("Напор").Points[i].Y, 6);
                    Assert.Equal(power[i].Y * 1.728, pane.Curve("Мощность").Points[i].Y, 6);
                    Assert.Equal(efficiency[i].Y, pane.Curve("КПД").Points[i].Y, 6);
                }

                form.Set("numericUpDownSpins", 2328);
                // 2328 / 58.2 = 40 Hz.
                Assert.Equal(40m, form.Value("numericUpDownHz"));
            });
        }
    }
}
