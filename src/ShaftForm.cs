/*
 * Loads every row of the Shaft table from the SQLite file named in Settings.Default.DataSource,
 * sorted by diameter and then yield strength, and shows it in a read-only grid that fills the
 * window. All the work happens in the constructor. It reads the rows into a DataTable, binds that
 * table to the grid, and renames the columns to English or Russian once binding completes.
 */
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using Calrilio.ESP.Calculator.Properties;

namespace Calrilio.ESP.Calculator
{
    /// <summary>
    /// The shaft power table of the stage database.
    /// </summary>
    public class ShaftForm : Form
    {
        private DataGridView dataGridShaft = new DataGridView();

        public ShaftForm()
        {
            // Any locale other than "en-US" gives Russian headers and a Russian window title.
            bool english = Settings.Default.Locale == "en-US";
            DataTable table = new DataTable();
            // The connection is closed once the rows are loaded, so the grid works only from the
            // in-memory table.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Settings.Default.DataSource))
            {
                conn.Open();
                using SQLiteCommand command = new SQLiteCommand("SELECT ShaftDiamMM, MPa, Wflat, WEvolvent FROM Shaft ORDER BY ShaftDiamMM, MPa", conn);
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }
            }

            this.dataGridShaft.Dock = DockStyle.Fill;
            this.dataGridShaft.ReadOnly = true;
            this.dataGridShaft.AllowUserToAddRows = false;
            this.dataGridShaft.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridShaft.DataSource = table;
            // The columns named in the query exist on the grid only after it has bound to the
            // table, which is why the headers are set in this handler and not directly after
            // DataSource.
            this.dataGridShaft.DataBindingComplete += delegate
            {
                this.dataGridShaft.Columns["ShaftDiamMM"].HeaderText = english ? "Shaft diameter, mm" : "Диаметр вала, мм";
                this.dataGridShaft.Columns["MPa"].HeaderText = english ? "σy, MPa" : "σт, МПа";
                this.dataGridShaft.Columns["Wflat"].HeaderText = english ? "Straight-sided splines, kW" : "Прямобочные шлицы, кВт";
                this.dataGridShaft.Columns["WEvolvent"].HeaderText = english ? "Involute splines, kW" : "Эвольвентные шлицы, кВт";
            };

            this.Text = english ? "Shaft power at 2910 rpm" : "Мощность валов при 2910 об/мин";
            this.ClientSize = new Size(560, 300);
            this.Controls.Add(this.dataGridShaft);
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
