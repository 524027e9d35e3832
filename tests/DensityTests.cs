using System.Linq;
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
                PointPair[] head = pane.Curve("Напор").Points.ToArray();
                PointPair[] power = pane.Curve("Мощность").Points.ToArray();

                form.Set("locDencity", 1200);

                Assert.Equal(1200m, form.Value("numericUpDownDencity"));
                Assert.Equal(1200m, Settings.Default.Density);
                for (int i = 0; i < head.Length; i++)
                {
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
    }
}
