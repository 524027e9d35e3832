/*
 * Checks the shaft-power limit shown for the chosen splines, strength and frequency, and the chart
 * warning and "Переполнение" curve that appear when pump power exceeds that limit. A stage without
 * shaft data must disable the shaft group and show neither.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace Calrilio.ESP.Calculator.Tests
{
    public class ShaftTests
    {
        private static TextObj Warning(MainForm form)
        {
            // SingleOrDefault gives null when no visible warning exists and throws if there is
            // more than one. The ?? "" keeps text objects that have no text from throwing.
            return form.Chart().GraphObjList.OfType<TextObj>().SingleOrDefault(t => t.IsVisible && (t.Text ?? "").Contains("Потребляемая мощность"));
        }

        [Theory]
        [InlineData(1, 0, 50, "55")]
        [InlineData(0, 0, 50, "42")]
        [InlineData(1, 2, 50, "91")]
        [InlineData(1, 0, 60, "66")]
        public void ShaftPowerLimitComesFromTheDatabaseAtTheRpm(int splines, int strength, int hz, string limit)
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();

                form.Get<ComboBox>("comboBoxShaft").SelectedIndex = splines;
                form.Get<ComboBox>("comboBoxSigma").SelectedIndex = strength;
                form.Set("numericUpDownHz", hz);

                Assert.Equal("17.00", form.Text("locShaftDiam"));
                Assert.Equal(limit, form.Text("locShaftPower"));
            });
        }

        [Fact]
        public void PowerAboveTheShaftLimitWarnsOnTheChart()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                Assert.Null(Warning(form));

                // 1000 stages take up to 64.6 kW; the involute 17 mm shaft at 590 MPa carries 55 kW
                form.Set("numericUpDownStagesQty", 1000);
                Assert.True(double.Parse(form.Text("labelPowerAllowed")) > 64);
                Assert.NotNull(Warning(form));
                // The overflow curve holds only the part of the power curve at or above the 55 kW
                // limit.
                Assert.All(form.Chart().Curve("Переполнение").Points, p => Assert.True(p.Y >= 55));

                form.Set("numericUpDownStagesQty", 100);
                Assert.Null(Warning(form));
                // Back at 100 stages, the overflow curve is removed entirely rather than left
                // empty.
                Assert.Null(form.Chart().Curve("Переполнение"));
            });
        }

        [Fact]
        public void StageWithoutShaftDataDisablesTheShaftGroupAndWarnsOfNoOverload()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                // 1000 stages would overload the default shaft, so the checks below show that the
                // warning is dropped because of the stage change.
                form.Set("numericUpDownStagesQty", 1000);

                form.Get<ComboBox>("comboBoxStage").SelectedIndex = 3;
                Ui.Settle();

                Assert.False(form.Get<GroupBox>("groupBox4").Enabled);
                Assert.Equal("", form.Text("locShaftPower"));
                Assert.Equal("", form.Text("locShaftDiam"));
                Assert.Null(Warning(form));
                Assert.Null(form.Chart().Curve("Переполнение"));
            });
        }
    }
}
