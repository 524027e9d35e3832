/*
 * Checks the main window's state on a first start in English: the database stages, the first one
 * selected, both charts drawn and the title. A second test removes the saved user.config, switches
 * the language and reads the saved settings back through a new Settings instance.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Calrilio.ESP.Calculator.Properties;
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
                // Each curve of the main chart is drawn with 71 points.
                Assert.All(form.Chart().CurveList, c => Assert.Equal(71, c.Points.Count));
                Assert.StartsWith(" Pump Performance Curves   TD460 100STG", form.Chart().Title.Text);
                Assert.Equal(5, form.Chart(2).CurveList.Count);
                Assert.Equal("ESP Calculator v. 1.0.0.0 [DB: 11/30/2026]", form.Text);
            });
        }

        [Fact]
        public void NextStartReadsTheSettingsThatThisOneSaved()
        {
            Ui.Run(() =>
            {
                // a first start: no settings saved yet
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                // Only config files whose path contains the test assembly's name are deleted, so
                // other programs' settings are left alone.
                foreach (string file in Directory.GetFiles(folder, "user.config", SearchOption.AllDirectories).Where(f => f.Contains("Calrilio.ESP.Calculator.Tests")))
                {
                    File.Delete(file);
                }
                // Reload makes Settings.Default drop the values it loaded from the files just
                // deleted.
                Settings.Default.Reload();
                MainForm form = Ui.Open("en-US");
                form.Press("russianToolStripMenuItem");

                // a setting never changed is kept with its default value, not as an empty one
                Settings next = new Settings();
                Assert.Equal("ru-RU", next.Locale);
                Assert.Equal("2", next.ShaftType);
                Assert.Equal("SI", next.Units);
            });
        }
    }
}
