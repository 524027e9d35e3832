/*
 * Sets a new nominal capacity from the chart's context menu. The menu item names the capacity
 * under the mouse, and the dialog it opens is changed to 70 before it is accepted.
 */
using System.Linq;
using Xunit;
using ZedGraph;

namespace Calrilio.ESP.Calculator.Tests
{
    public class SetCapacityTests
    {
        [Fact]
        public void NominalCapacitySetFromTheChartMovesTheRangeAndNamesThePump()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                // The context-menu item's text and the value the dialog offers come from this
                // mouse position.
                form.MouseTo(60);
                decimal offered = 0;
                Ui.OnDialog<SetCapacityForm>(d =>
                {
                    offered = d.NumericUpDownCapacity.Value;
                    d.NumericUpDownCapacity.Value = 70;
                    d.AcceptButton.PerformClick();
                });

                // ContextItem calls OnOpening through reflection so the menu items are built
                // without showing the menu.
                form.ContextItem("Установить номинальную подачу на 60 м3/сут").PerformClick();
                Ui.Settle();

                Assert.Equal(60m, offered);
                Assert.Equal(70, form.QAdjusted);
                Assert.StartsWith("Характеристики насоса ЭЦН5-70-500 (ЭЦН5-60)", form.Chart().Title.Text);
                // the recommended range keeps its width (40…75 m3/day) around the new nominal
                BoxObj range = form.Chart().GraphObjList.OfType<BoxObj>().First();
                // The range keeps its 35 m3/day width (75 − 40) and is centred on the new nominal:
                // 70 − 35 / 2 = 52.5.
                Assert.Equal(52.5, range.Location.X, 6);
                Assert.Equal(35, range.Location.Width, 6);
            });
        }
    }
}
