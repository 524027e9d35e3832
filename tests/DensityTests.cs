/*
 * Checks how fluid density reaches the display. At 1200 kg/m3 each power point is multiplied by
 * 1.2 and head in metres does not change. The other density control, the stored setting and the
 * chart title all follow, and a value below range becomes 400. The second test switches head to
 * psi through the MeasureUnits dialog, where head becomes a fluid pressure and scales with density
 * in both charts and in the read-out tooltip.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Calrilio.ESP.Calculator.Properties;
using Xunit;
using ZedGraph;

namespace Calrilio.ESP.Calculator.Tests
{
    public class DensityTests
    {
        [Fact]
        public void DensityScalesThePowerCurveOnly()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                GraphPane pane = form.Chart();
                // ToArray copies the points before the change, so the later reads can be compared
                // with the original curve.
                PointPair[] head = pane.Curve("Напор").Points.ToArray();
                PointPair[] power = pane.Curve("Мощность").Points.ToArray();

                form.Set("locDencity", 1200);

                Assert.Equal(1200m, form.Value("numericUpDownDencity"));
                Assert.Equal(1200m, Settings.Default.Density);
                for (int i = 0; i < head.Length; i++)
                {
                    // 1200 kg/m3 against the base 1000 gives the factor 1.2 on power only.
                    Assert.Equal(power[i].Y * 1.2, pane.Curve("Мощность").Points[i].Y, 6);
                    Assert.Equal(head[i].Y, pane.Curve("Напор").Points[i].Y, 6);
                }
                Assert.Contains("Плотность рабочей жидкости: 1200.0 кг/м3", pane.Title.Text);

                // below the range the program takes 400 kg/m3
                form.Set("locDencity", 300);
                Assert.Equal(400m, form.Value("numericUpDownDencity"));
                Assert.Equal(400m, form.Value("locDencity"));
            });
        }

        [Fact]
        public void HeadInPsiIsThePressureOfTheFluid()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                Ui.OnDialog<MeasureUnits>(d =>
                {
                    d.Get<RadioButton>("psihead").Checked = true;
                    d.Get<Button>("button1").PerformClick();
                });
                form.Press("настройкаЕдиницИзмеренияToolStripMenuItem");

                form.Set("locDencity", 1200);
                // Moving the cursor to 60 m3/day makes the tooltip read the head at that capacity.
                form.MouseTo(60);

                // 100 stages of 5.67 m at no flow (the multi-Hz chart's 50 Hz curve), 4.2 m at 60 m3/day;
                // a metre of water is 1.42197 psi, of this fluid 1.2 times as much
                Assert.Equal(567 * 1.2 * 1.42197, form.Chart().Curve("Напор").Points[0].Y, 6);
                Assert.Equal(567 * 1.2 * 1.42197, form.Chart(2).CurveList[1].Points[0].Y, 6);
                Match head = Regex.Match(form.ReadOutTip().GetToolTip(form.Get<ZedGraphControl>("zedGraphControl1")), @"^Напор: ([\d.]+) psi");
                // The tooltip shows a rounded number, so the check is to whole psi: 420 × 1.2 ×
                // 1.42197 is about 716.7, read as 717.
                Assert.Equal(420 * 1.2 * 1.42197, double.Parse(head.Groups[1].Value, CultureInfo.InvariantCulture), 0);
            });
        }
    }
}
