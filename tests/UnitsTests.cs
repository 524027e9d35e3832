/*
 * Drives the main form through its unit settings and checks what each choice does. Every step
 * follows one order: a handler is registered with Ui.OnDialog first, and only then is the menu
 * item pressed, because the dialog is modal and the handler must already be waiting to act on it.
 * The first test checks converted values, axis titles, curve points and the stage count typed in
 * feet. The second checks that a cut-short units file still lets units be saved, and that a locked
 * file produces a message. The third switches the whole form between imperial and SI.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calrilio.ESP.Calculator.Properties;
using Xunit;
using ZedGraph;

namespace Calrilio.ESP.Calculator.Tests
{
    public class UnitsTests
    {
        [Fact]
        public void UnitSettingsShowValuesAndChartsInTheChosenUnits()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                // closed without OK: the choice is not taken
                Ui.OnDialog<MeasureUnits>(d => d.Get<RadioButton>("ft").Checked = true);
                form.Press("настройкаЕдиницИзмеренияToolStripMenuItem");
                // Pressing the form's button1 redraws the chart, so the axis-title check below
                // reads a fresh chart rather than a stale one.
                form.Get<Button>("button1").PerformClick();
                Assert.Equal(MeasureSettings.HeadUnit.m, MeasureSettings.Load().Head);
                Assert.Equal("Напор, м", form.Chart().YAxis.Title.Text);

                // The radio buttons must still show metres and cubic metres per day, which proves
                // the first dialog's feet choice was dropped.
                Ui.OnDialog<MeasureUnits>(d =>
                {
                    Assert.True(d.Get<RadioButton>("m").Checked);
                    Assert.True(d.Get<RadioButton>("m3day").Checked);
                    d.Get<RadioButton>("bpd").Checked = true;
                    d.Get<RadioButton>("ft").Checked = true;
                    d.Get<RadioButton>("hp").Checked = true;
                    d.Get<Button>("button1").PerformClick();
                });

                form.Press("настройкаЕдиницИзмеренияToolStripMenuItem");

                Assert.Equal(MeasureSettings.CapacityUnit.bpd, MeasureSettings.Load().Capacity);
                // Each value is shown in the new units: 60 m3/day × 6.28981 bbl per m3 = 377.39,
                // shown as "377". 420 m of head (100 stages × 4.2 m) × 3.28084 ft per m = 1377.95.
                // 5.96 kW / 0.7457 kW per hp = 7.99.
                Assert.Equal("377", form.Text("locQ"));
                Assert.Equal("1377.95", form.Text("labelNominalHead"));
                Assert.Equal("7.99", form.Text("labelPowerNom"));
                Assert.Equal("Номинальная, барр/сут", form.Text("label9"));
                GraphPane pane = form.Chart();
                Assert.Equal("Подача, барр/сут", pane.XAxis.Title.Text);
                Assert.Equal("Напор, фут", pane.YAxis.Title.Text);
                Assert.Equal("Мощность, л.с.", pane.Y2Axis.Title.Text);
                // 100 stages of 5.67 m at no flow; the curve steps by 1.2 m3/day
                Assert.Equal(567 * 3.28084, pane.Curve("Напор").Points[0].Y, 6);
                Assert.Equal(1.2 * 6.28981, pane.Curve("Напор").Points[1].X, 6);
                // the nominal line stands at 60 m3/day
                BoxObj nominal = pane.GraphObjList.OfType<BoxObj>().ElementAt(1);
                // The box's middle, X plus half its width, is where the nominal line sits,
                // converted to barrels per day.
                Assert.Equal(60 * 6.28981, nominal.Location.X + nominal.Location.Width / 2, 6);

                // 840 m of head typed in feet: 200 stages of 4.2 m
                form.Set("locPumpHead", 2755.9m);
                // 2755.9 ft / 3.28084 = 840 m, and 840 m / 4.2 m per stage gives 200 stages.
                Assert.Equal(200m, form.Value("numericUpDownStagesQty"));
            });
        }

        [Fact]
        public void UnitsAreSavedAfterACorruptFileAndAFailedSaveSaysWhy()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                // The units file path is a private static field, so it is read through reflection.
                string file = (string)typeof(MeasureSettings).GetField("fileName", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                // a units file cut short: the default units stay, and the next choice is saved over it
                File.WriteAllText(file, "<Units");
                // Clearing the cache makes Load read the broken file again instead of returning
                // units already in memory.
                MeasureSettings.UnitsCache = null;
                Assert.Equal(MeasureSettings.HeadUnit.m, MeasureSettings.Load().Head);
                Ui.OnDialog<MeasureUnits>(d =>
                {
                    d.Get<RadioButton>("ft").Checked = true;
                    d.Get<Button>("button1").PerformClick();
                });
                form.Press("настройкаЕдиницИзмеренияToolStripMenuItem");
                Assert.Equal(MeasureSettings.HeadUnit.ft, MeasureSettings.Load().Head);

                // a units file held open elsewhere: a message says why the choice is not saved
                string message = null;
                // FileShare.None keeps every other open from succeeding while this stream lives,
                // so the save inside must fail.
                using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    Ui.OnDialog<MeasureUnits>(d =>
                    {
                        d.Get<RadioButton>("psihead").Checked = true;
                        d.Get<Button>("button1").PerformClick();
                    });
                    // A second handler is queued for the message box that appears after OK, and it
                    // captures that box's text.
                    Ui.OnDialog("MessageBoxForm", box => message = box.MessageText());
                    form.Press("настройкаЕдиницИзмеренияToolStripMenuItem");
                }
                Assert.Contains(file, message);
            });
        }

        [Fact]
        public void ImperialAndSiChooseThePowerLabelsOfTheMultiFrequencyChart()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();

                form.Press("imperialUnitsToolStripMenuItem");
                Assert.True(((ToolStripMenuItem)form.Item("imperialUnitsToolStripMenuItem")).Checked);
                Assert.False(((ToolStripMenuItem)form.Item("siUnitsToolStripMenuItem")).Checked);
                Assert.Equal("US", Settings.Default.Units);
                Assert.Contains(" 5.96 кВт", form.Chart(2).GraphObjList.OfType<TextObj>().Select(t => t.Text));

                form.Press("siUnitsToolStripMenuItem");
                Assert.True(((ToolStripMenuItem)form.Item("siUnitsToolStripMenuItem")).Checked);
                Assert.Equal("SI", Settings.Default.Units);
                Assert.Contains(" 6.0 кВт ", form.Chart(2).GraphObjList.OfType<TextObj>().Select(t => t.Text));
            });
        }
    }
}
