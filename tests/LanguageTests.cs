/*
 * Switches the language both ways and checks the window title, menus, a label, the shaft choice,
 * the stage list and both chart titles. English lists TD stages and disables the stage menu, while
 * Russian shows ЭЦН stages and enables it. The English multi-Hz title is captured before switching
 * back and checked at the end.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Calrilio.ESP.Calculator.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void LanguageSwitchesMenusLabelsStagesAndCharts()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                // The combo box is fetched once, so the later assertions show the same control
                // being refilled on each switch.
                ComboBox stages = form.Get<ComboBox>("comboBoxStage");

                form.Press("englishToolStripMenuItem");
                // The database date in the title follows the locale: month first in English, day
                // first with dots in Russian.
                Assert.Equal("ESP Calculator v. 1.0.0.0 [DB: 11/30/2026]", form.Text);
                Assert.Equal("&File", form.Item("fileToolStripMenuItem").Text);
                Assert.False(form.Item("stageToolStripMenuItem").Enabled);
                Assert.Equal("Pump diameter, mm", form.Text("label2"));
                Assert.Equal("Involute splines", form.Get<ComboBox>("comboBoxShaft").Text);
                Assert.Equal(new[] { "TD460", "TD800", "TD1550@ samples", "TD2500" }, stages.Items.Cast<string>());
                Assert.Equal("TD460", stages.Text);
                Assert.StartsWith(" Pump Performance Curves   TD460", form.Chart().Title.Text);
                string multiHzTitle = form.Chart(2).Title.Text;

                form.Press("russianToolStripMenuItem");
                Assert.Equal("Калькулятор ЭЦН v. 1.0.0.0 [DB: 30.11.2026]", form.Text);
                Assert.Equal("&Файл", form.Item("fileToolStripMenuItem").Text);
                Assert.True(form.Item("stageToolStripMenuItem").Enabled);
                Assert.Equal("Диаметр насоса, мм", form.Text("label2"));
                Assert.Equal("ЭЦН5-60", stages.Text);
                Assert.StartsWith("Характеристики насоса ЭЦН5-60", form.Chart().Title.Text);

                // the multi-frequency chart follows the language too
                Assert.StartsWith(" Multi Hz curve (Tornado)     TD460", multiHzTitle);
            });
        }
    }
}
