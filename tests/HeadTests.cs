/*
 * Checks the two-way link between stage count and pump head at 4.2 m a stage. A stage count sets
 * the head. A head sets the nearest stage count, held to 1–1000, and puts the entered head into
 * the pump name in the chart title, even when the count does not change.
 */
using Xunit;

namespace Calrilio.ESP.Calculator.Tests
{
    public class HeadTests
    {
        [Fact]
        public void StagesAndPumpHeadRecomputeEachOther()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();

                // ЭЦН5-60 gives 4.2 m a stage at its nominal 60 m3/day and 2910 rpm
                form.Set("numericUpDownStagesQty", 200);
                // 200 × 4.2 = 840.
                Assert.Equal(840m, form.Value("numericUpDownPumpHead"), 6);
                Assert.Equal(840m, form.Value("locPumpHead"), 6);
                Assert.Equal("840.00", form.Text("labelNominalHead"));

                // 630 / 4.2 = 150 exactly, so both head controls agree at 630.
                form.Set("locPumpHead", 630);
                Assert.Equal(150m, form.Value("numericUpDownStagesQty"));
                Assert.Equal(630m, form.Value("numericUpDownPumpHead"), 6);
                Assert.StartsWith("Характеристики насоса ЭЦН5-60-630 (150)", form.Chart().Title.Text);

                // a head under half a stage's is one stage; one over 1000 stages', the most the pump takes
                form.Set("locPumpHead", 0);
                Assert.Equal(1m, form.Value("numericUpDownStagesQty"));
                Assert.Equal(4.2m, form.Value("numericUpDownPumpHead"), 6);
                form.Set("locPumpHead", 5000);
                Assert.Equal(1000m, form.Value("numericUpDownStagesQty"));
                Assert.Equal(4200m, form.Value("numericUpDownPumpHead"), 6);
            });
        }

        [Fact]
        public void HeadThatKeepsTheStageCountStillRenamesThePump()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                form.Set("numericUpDownStagesQty", 150);

                // 632 m is still 150 stages (within 1 %)
                form.Set("locPumpHead", 632);

                Assert.Equal(150m, form.Value("numericUpDownStagesQty"));
                Assert.StartsWith("Характеристики насоса ЭЦН5-60-632 (150)", form.Chart().Title.Text);
            });
        }
    }
}
