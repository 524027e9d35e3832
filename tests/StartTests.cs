using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Calrilio.ESP.Calculator.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheStagesOfTheDatabaseWithTheFirstPickedAndDrawn()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open("en-US");

                ComboBox stages = form.Get<ComboBox>("comboBoxStage");
                Assert.Equal(new[] { "TD460", "TD800", "TD1550@ samples", "TD2500" }, stages.Items.Cast<string>());
                Assert.Equal(0, stages.SelectedIndex);
                Assert.Equal("5 (338)", form.Text("labelSerie"));
                Assert.Equal("60", form.Text("locQ"));
                // the stage is rated at 50 Hz: in English the program starts at 60 Hz (58.2 rpm per Hz)
                Assert.Equal(60m, form.Value("numericUpDownHz"));
                Assert.Equal(3492m, form.Value("numericUpDownSpins"));

                Assert.Equal(new[] { "Напор", "Мощность", "КПД" }, form.Chart().CurveList.Select(c => c.Label.Text));
                Assert.All(form.Chart().CurveList, c => Assert.Equal(71, c.Points.Count));
                Assert.StartsWith(" Pump Performance Curves   TD460 100STG", form.Chart().Title.Text);
                Assert.Equal(5, form.Chart(2).CurveList.Count);
                Assert.Equal("ESP Calculator v. 1.0.0.0 [DB: 11/30/2026]", form.Text);
            });
        }
    }
}
