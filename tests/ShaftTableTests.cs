/*
 * Opens the shaft table from the menu and checks that its grid shows the database rows: the column
 * header, the row count and the first and last rows.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Calrilio.ESP.Calculator.Tests
{
    public class ShaftTableTests
    {
        [Fact]
        public void ShaftPowerShowsTheShaftTableOfTheDatabase()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                string[][] rows = null;
                string header = null;
                Ui.OnDialog<ShaftForm>(d =>
                {
                    // The dialog must hold exactly one grid, found at any depth.
                    DataGridView grid = d.Descendants().OfType<DataGridView>().Single();
                    header = grid.Columns["WEvolvent"].HeaderText;
                    rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray()).ToArray();
                });

                form.Press("ShaftPowerToolStripMenuItem");

                Assert.Equal("Эвольвентные шлицы, кВт", header);
                Assert.Equal(6, rows.Length);
                // These are the same 42 and 55 kW that ShaftTests reads for the two spline types
                // on a 17 mm shaft at 50 Hz.
                Assert.Equal(new[] { "17", "590", "42", "55" }, rows[0]);
                Assert.Equal(new[] { "20", "980", "114", "148" }, rows[5]);
            });
        }
    }
}
