/*
 * Selects a stage in the main window and checks the labels, shaft controls, chart title and saved
 * setting that follow. An English run checks that the chart titles cut the stage's name at "@".
 */
using System.Windows.Forms;
using Xunit;

namespace Calrilio.ESP.Calculator.Tests
{
    public class StageTests
    {
        [Fact]
        public void PickingAStageShowsItsSeriesDiameterCapacityAndHead()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();

                form.Get<ComboBox>("comboBoxStage").SelectedIndex = 2;
                Ui.Settle();

                Assert.Equal("5А (400)", form.Text("labelSerie"));
                Assert.Equal("103.00", form.Text("labelSerieDiameter"));
                Assert.Equal("250", form.Text("locQ"));
                // 100 stages of 4.4 m at 250 m3/day
                Assert.Equal("440.00", form.Text("labelNominalHead"));
                // an energy-efficient stage has involute splines only
                ComboBox shaft = form.Get<ComboBox>("comboBoxShaft");
                Assert.False(shaft.Enabled);
                // The shaft combo is locked at index 1, the involute splines, and can't be
                // changed.
                Assert.Equal(1, shaft.SelectedIndex);
                Assert.Equal("20.00", form.Text("locShaftDiam"));
                Assert.StartsWith("Характеристики насоса ЭЦН5А-250-", form.Chart().Title.Text);
                // The selected index is written to the application settings.
                Assert.Equal(2, Calrilio.ESP.Calculator.Properties.Settings.Default.SelectedStage);
            });
        }

        [Fact]
        public void EnglishChartTitleDropsTheMakersNoteAfterAt()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open("en-US");

                form.Get<ComboBox>("comboBoxStage").SelectedIndex = 2;
                Ui.Settle();

                // The combo item "TD1550@ samples" appears as "TD1550": everything from "@" on is
                // dropped.
                Assert.StartsWith(" Pump Performance Curves   TD1550 100STG", form.Chart().Title.Text);
                Assert.StartsWith(" Multi Hz curve (Tornado)     TD1550     100STG", form.Chart(2).Title.Text);
            });
        }
    }
}
