/*
 * Drives the pump-sections dialog (PumpUnitsForm) that button2 opens from the main window. Each
 * test calls OpenAt, which clears the saved user settings and sets the target head, and then
 * registers a Ui.OnDialog handler before clicking button2. The order matters because the dialog is
 * modal: the handler runs inside the dialog's own message loop, so PerformClick returns only after
 * the dialog has closed. Items and Sections read a combo box and the variants grid back as plain
 * strings for comparison.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Calrilio.ESP.Calculator.Tests
{
    public class PumpSectionsTests
    {
        /// <summary>
        /// Each entry is converted with ToString. Get throws unless exactly one control has the
        /// name.
        /// </summary>
        private static string[] Items(Form dialog, string name)
        {
            return dialog.Get<ComboBox>(name).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        /// <summary>
        /// The strings are sorted so the tests don't depend on the order in which the grid lists
        /// its variants.
        /// </summary>
        private static string[] Sections(Form dialog)
        {
            return dialog.Get<DataGridView>("dataGridVariants").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["Sections"].Value.ToString()).OrderBy(s => s).ToArray();
        }

        // ЭЦН5-60 at 50 Hz: 4.2 m a stage, 100 stages for 420 m
        private static MainForm OpenAt(int head = 420)
        {
            // Choices saved by an earlier test would otherwise preset the dialog, as
            // ChoicesAreSavedForTheNextOpeningUntilCleaned shows they do.
            UserSettings.Clean();
            MainForm form = Ui.Open();
            form.Set("locPumpHead", head);
            return form;
        }

        [Fact]
        public void SectionsDialogOffersOptionsAndVariantsAndAppliesOneToTheMainWindow()
        {
            Ui.Run(() =>
            {
                MainForm form = OpenAt();
                // The handler acts only after it has seen the same dialog on two 50 ms ticks in a
                // row, so it runs once the modal loop has started.
                Ui.OnDialog<PumpUnitsForm>(d =>
                {
                    Assert.Equal("Нирезист", d.Text("labelMaterial"));
                    Assert.Equal(new[] { "Коррозионностойкое_исполнение", "Обычное_или_износостойкое" }, Items(d, "cbCorrosionResistance"));
                    Assert.Equal(new[] { "до 100", "до 500" }, Items(d, "cbContentTSS"));
                    Assert.Equal(new[] { "в гидрозащите", "в насосе" }, Items(d, "cbThrustBearingLocation"));
                    Assert.Equal(new[] { "1 Плавающая", "2 Компрессионная" }, Items(d, "cbTypeOfAssembly"));

                    d.Get<Button>("buttonPickStages").PerformClick();

                    // sections of 2, 3, 4, 5 m hold 40, 60, 80, 100 stages: within -2…+6 % of 420 m
                    Assert.Equal(new[] { "2 + 3", "5" }, Sections(d));
                    DataGridView grid = d.Get<DataGridView>("dataGridVariants");
                    // Both variants hold exactly 100 stages: 2 + 3 is 40 + 60, and 5 is 100. At
                    // 4.2 m a stage each gives 420 m.
                    Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("420", r.Cells["Head"].Value.ToString()));
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Sections"].Value.ToString() == "2 + 3").Cells["Sections"];
                    typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(grid, new object[] { System.EventArgs.Empty });
                    Assert.True(d.IsDisposed || !d.Visible);
                });

                form.Get<Button>("button2").PerformClick();
                Ui.Settle();

                string title = form.Chart().Title.Text;
                // The count in brackets is the total stage count of the applied variant: 40 + 60.
                Assert.Contains("Модуль-секции (количество ступеней): 2 + 3 (100)", title);
                Assert.Contains("Содержание КВЧ, мг/л: до 100", title);
                // The option "1 Плавающая" shows up in the title without its leading number.
                Assert.Contains("Тип сборки: Плавающая", title);
            });
        }

        /// <summary>
        /// At 4.2 m a stage, 80 stages give -20 % of 420, 100 give 0 % and 120 give +20 %. So
        /// -21…+1 keeps the 80- and 100-stage variants, and -1…+21 keeps the 100- and 120-stage
        /// ones. For 462 m, 100 stages are 9.1 % short and 120 stages are 9.1 % over, so nothing
        /// fits -2…+6.
        /// </summary>
        [Theory]
        [InlineData(420, -21, 1, "2 + 2|2 + 3|4|5")]
        [InlineData(420, -1, 21, "2 + 2 + 2|2 + 3|2 + 4|3 + 3|5")]
        [InlineData(462, -2, 6, "")]
        public void VariantsLieWithinTheToleranceBounds(int head, int min, int max, string sections)
        {
            Ui.Run(() =>
            {
                MainForm form = OpenAt(head);
                Ui.OnDialog<PumpUnitsForm>(d =>
                {
                    d.Set("deviationMin", min);
                    d.Set("deviationMax", max);
                    d.Get<Button>("buttonPickStages").PerformClick();

                    Assert.Equal(sections, string.Join("|", Sections(d)));
                    string status = d.Get<StatusStrip>("statusStrip1").Items["status"].Text;
                    // The message appears only when the search finds no variant; otherwise the
                    // status stays empty.
                    Assert.Equal(sections == "" ? "Невозможно подобрать секции для данной ступени и данного напора с указанным допуском" : "", status);

                    // a later search that finds sections drops the message
                    d.Set("deviationMin", -21);
                    // At ±21, both the 100-stage (-9.1 %) and 120-stage (+9.1 %) variants fit 462
                    // m, so this search always finds some.
                    d.Set("deviationMax", 21);
                    d.Get<Button>("buttonPickStages").PerformClick();
                    Assert.Equal("", d.Get<StatusStrip>("statusStrip1").Items["status"].Text);
                });

                form.Get<Button>("button2").PerformClick();
            });
        }

        [Fact]
        public void ChoicesAreSavedForTheNextOpeningUntilCleaned()
        {
            Ui.Run(() =>
            {
                MainForm form = OpenAt();
                Ui.OnDialog<PumpUnitsForm>(d =>
                {
                    d.Get<ComboBox>("cbContentTSS").SelectedIndex = 1;
                    // The handler doesn't apply a variant; OnDialog closes the dialog after it,
                    // and that close alone is expected to save the choices.
                    d.Set("deviationMax", 10);
                });
                form.Get<Button>("button2").PerformClick();

                Assert.Equal("до 500", UserSettings.Load().PumpSolids);
                Ui.OnDialog<PumpUnitsForm>(d =>
                {
                    Assert.Equal("до 500", d.Get<ComboBox>("cbContentTSS").SelectedItem);
                    Assert.Equal(10m, d.Value("deviationMax"));
                });
                form.Get<Button>("button2").PerformClick();

                // After Clean, Load returns null rather than defaults.
                UserSettings.Clean();
                Assert.Null(UserSettings.Load());
            });
        }

        [Fact]
        public void StageWithoutSectionsOfItsOwnLoadsItsBaseOptionsAndSaysSo()
        {
            Ui.Run(() =>
            {
                MainForm form = OpenAt();
                form.Get<ComboBox>("comboBoxStage").SelectedIndex = 1;
                string caption = null;
                // The message-box handler is registered as required, so the test fails if no error
                // box opens.
                Ui.OnDialog("MessageBoxForm", box => caption = box.Text);
                Ui.OnDialog<PumpUnitsForm>(d =>
                {
                    // ЭЦН5-125 takes its options from its base stage ЭЦН5-60
                    Assert.Equal(new[] { "до 100", "до 500" }, Items(d, "cbContentTSS"));

                    d.Get<Button>("buttonPickStages").PerformClick();

                    Assert.Equal("Произошла ошибка", caption);
                    Assert.Equal(0, d.Get<DataGridView>("dataGridVariants").Rows.Count);
                });

                form.Get<Button>("button2").PerformClick();
            });
        }
    }
}
