/*
 * Lets the user pick a set of pump sections whose combined head lands within a percentage
 * tolerance of a target head, for a stage the caller has chosen. The caller sets stageId,
 * stageIdEn, stagesQty, rpm, currentStageHead and targetHead before showing the form. On Load,
 * saved user preferences are read first, and queryStageOptions then fills the option combo boxes
 * from the SQLite DataSelection table and preselects those saved values. The pick button runs
 * calculateVariants, which combines section lengths, filters and sorts them by head, and fills the
 * grid. Double-clicking a row sends the choice back to mainForm and closes the form; closing saves
 * the current options.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using Calrilio.ESP.Calculator.Properties;


namespace Calrilio.ESP.Calculator
{
    public partial class PumpUnitsForm : Form
    {
        /// <summary>
        /// Preferences read from UserSettings in PumpUnitsForm_Load; an empty string means no saved
        /// choice, so queryStageOptions keeps the first item selected.
        /// </summary>
        private String settingsSolids = String.Empty;
        private String settingsWearResistance = String.Empty;
        private String settingsThrustBearingLocation = String.Empty;
        private String settingsTypeOfAssembly = String.Empty;

        /// <summary>
        /// Maps the Russian thrust-bearing location text stored in the database (key) to its
        /// English display text (value); only the MainForm constructor fills it.
        /// </summary>
        private Dictionary<string, string> axialThrustBearingOptions = new Dictionary<string, string>();
        

        /// <summary>
        /// Stage identifiers supplied by the caller; stageId is the database key, stageIdEn is only
        /// shown in the English title label.
        /// </summary>
        public String stageId { get; set; }
        public String stageIdEn { get; set; }


        public decimal stagesQty { get; set; }
        public Hashtable currentStage { get; set; }
        public decimal rpm { get; set; }
        public decimal currentStageHead { get; set; }
        /// <summary>
        /// Head per stage and the desired total head; calculateVariants multiplies currentStageHead
        /// by each section's stage count and compares sums against targetHead.
        /// </summary>
        public decimal targetHead { get; set; }

        /// <summary>
        /// Only used to append the capacity to the window title in non-English locales; zero means
        /// none was picked.
        /// </summary>
        public double userPickedQ { get; set; }

        /// <summary>
        /// SQLite connection string built once per form instance from the DataSource setting.
        /// </summary>
        private string sqlDataSource = "Data Source=" + Settings.Default.DataSource;

        /// <summary>
        /// Returns the English text for a Russian key; with no match, FirstOrDefault yields a
        /// default pair, so the result is null.
        /// </summary>
        private string axialThrustBearingRuToEn(string axialThrustBearing)
        {
            var item = axialThrustBearingOptions
                .Where(axialThrustBearingOption => axialThrustBearingOption.Key == axialThrustBearing)
                .FirstOrDefault();
            return item.Value;
        }

        /// <summary>
        /// Reverse lookup, English text to Russian key, with the same null result when nothing
        /// matches.
        /// </summary>
        private string axialThrustBearingEnToRu(string axialThrustBearing)
        {
            var item = axialThrustBearingOptions
                .Where(axialThrustBearingOption => axialThrustBearingOption.Value == axialThrustBearing)
                .FirstOrDefault();
            return item.Key;
        }

        /// <summary>
        /// Chains to the parameterless constructor first so the controls exist before the owning
        /// form and the two thrust-bearing translations are stored.
        /// </summary>
        public PumpUnitsForm(MainForm mainForm) : this()
        {
            this.mainForm = mainForm;
            axialThrustBearingOptions.Add("в гидрозащите", "in Protector");
            axialThrustBearingOptions.Add("в насосе", "in Pump");
        }

        public PumpUnitsForm()
        {
            InitializeComponent();
        }

        MainForm mainForm;

        /// <summary>
        /// Fills the material label and the four option combo boxes for the current stage; it
        /// relies on the settings fields having been loaded already, so it must run after them.
        /// </summary>
        void queryStageOptions()
        {
            if (userPickedQ != 0 && Settings.Default.Locale != "en-US")
            {
                Text += " при подаче " + Localization.getCapacityValue(userPickedQ).ToString("f0") + " " + Localization.getCapacityUnit();
            }

            using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(sqlDataSource))
            {
                conn.Open();

                // The stage chosen by the caller is first resolved to its base stage; every
                // DataSelection query below filters on that base rather than on stageId.
                String queryString = "select StageBase from DefinitionStage WHERE Stage = @stage";

                SQLiteCommand cmd = new SQLiteCommand(queryString, conn);
                cmd.Parameters.AddWithValue("@stage", stageId);

                var rdr = cmd.ExecuteReader();

                // Read is assumed to find a row; the first column of the first matching row
                // becomes stageBase.
                rdr.Read();
                String stageBase = rdr[0].ToString();
                rdr.Close();
                cmd.Dispose();

                // Only the first row is read, so with several materials the label shows whichever
                // one SQLite returns first.
                queryString = "SELECT StageMaterial, StageMaterial_en  FROM DataSelection WHERE Stage = @stage GROUP BY StageMaterial";

                cmd = new SQLiteCommand(queryString, conn);
                cmd.Parameters.AddWithValue("@stage", stageBase);
                rdr = cmd.ExecuteReader();
                rdr.Read();
                if (Settings.Default.Locale == "en-US")
                {
                    labelMaterial.Text = rdr["StageMaterial_en"].ToString() + " stage";
                }
                else
                {
                    labelMaterial.Text = rdr["StageMaterial"].ToString();
                }
                rdr.Close();
                cmd.Dispose();

                if (Settings.Default.Locale == "en-US")
                {
                    queryString = "SELECT CorrosionResistance_en FROM DataSelection WHERE Stage = @stage GROUP BY CorrosionResistance";

                } 
                else
                {
                    queryString = "SELECT CorrosionResistance FROM DataSelection WHERE Stage = @stage GROUP BY CorrosionResistance";
                }

                cmd = new SQLiteCommand(queryString, conn);
                cmd.Parameters.AddWithValue("@stage", stageBase);
                rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // One distinct corrosion-resistance value per row, in the column matching the
                    // locale.
                    cbCorrosionResistance.Items.Add(rdr[0].ToString());
                }
                rdr.Close();
                cmd.Dispose();
                // Selecting index 0 first gives a default when the saved preference is empty or no
                // longer among the items.
                if (cbCorrosionResistance.Items.Count > 0) cbCorrosionResistance.SelectedIndex = 0;

                // The saved value wins if an item matches it after trimming both sides; the first
                // match is taken.
                if (!settingsWearResistance.Equals(String.Empty))
                {
                    for (int i = 0; i < cbCorrosionResistance.Items.Count; i++)
                    {
                        if (cbCorrosionResistance.Items[i].ToString().Trim().Equals(settingsWearResistance.Trim()))
                        {
                            cbCorrosionResistance.SelectedIndex = i;
                            break;
                        }
                    }
                }

                if (Settings.Default.Locale == "en-US")
                {
                    queryString = "SELECT ContentTSS_en FROM DataSelection WHERE Stage = @stage GROUP BY ContentTSS";
                } 
                else
                {
                    queryString = "SELECT ContentTSS FROM DataSelection WHERE Stage = @stage GROUP BY ContentTSS";
                }


                using (var cmd2 = new SQLiteCommand(queryString, conn))
                {
                    cmd2.Parameters.AddWithValue("@stage", stageBase);
                    rdr = cmd2.ExecuteReader();
                    while (rdr.Read())
                    {
                        // The raw column value is added as the item object, so matching and saving
                        // use its ToString text.
                        cbContentTSS.Items.Add(rdr[0]);
                    }
                    rdr.Close();
                }
                if (cbContentTSS.Items.Count > 0) cbContentTSS.SelectedIndex = 0;
                if (!settingsSolids.Equals(String.Empty))
                {
                    for (int i = 0; i < cbContentTSS.Items.Count; i++)
                    {
                        if (cbContentTSS.Items[i].ToString().Trim().Equals(settingsSolids.Trim()))
                        {
                            cbContentTSS.SelectedIndex = i;
                            break;
                        }
                    }
                }

                if (Settings.Default.Locale == "en-US")
                {
                    // Both locales read the same column; the database stores these values only in
                    // Russian, and they are translated below.
                    queryString = "SELECT ThrustBearingLocation FROM DataSelection WHERE Stage = @stage GROUP BY ThrustBearingLocation";

                }
                else
                {
                    queryString = "SELECT ThrustBearingLocation FROM DataSelection WHERE Stage = @stage GROUP BY ThrustBearingLocation";
                }


                using (var cmd3 = new SQLiteCommand(queryString, conn))
                {
                    cmd3.Parameters.AddWithValue("@stage", stageBase);
                    rdr = cmd3.ExecuteReader();
                    while (rdr.Read())
                    {
                        cbThrustBearingLocation.Items.Add(rdr[0]);
                    }
                    rdr.Close();
                }
                if (cbThrustBearingLocation.Items.Count > 0) cbThrustBearingLocation.SelectedIndex = 0;

                // The translation runs after filling and before the saved-value match, so a
                // preference saved in English is compared against English items.
                if (Settings.Default.Locale == "en-US")
                {
                    for (int i = 0; i < cbThrustBearingLocation.Items.Count; i++)
                    {
                        cbThrustBearingLocation.Items[i] = axialThrustBearingRuToEn(cbThrustBearingLocation.Items[i].ToString());
                    }
                }

                if (!settingsThrustBearingLocation.Equals(String.Empty))
                {
                    for (int i = 0; i < cbThrustBearingLocation.Items.Count; i++)
                    {
                        // Here only the item text is trimmed before comparing with the saved
                        // value.
                        if (cbThrustBearingLocation.Items[i].ToString().Trim().Equals(settingsThrustBearingLocation))
                        {
                            cbThrustBearingLocation.SelectedIndex = i;
                            break;
                        }
                    }
                }

                if (Settings.Default.Locale == "en-US")
                {
                    queryString = "SELECT TypeOfAssembly_en FROM DataSelection WHERE Stage = @stage GROUP BY TypeOfAssembly_en";

                }
                else
                {
                    queryString = "SELECT TypeOfAssembly FROM DataSelection WHERE Stage = @stage GROUP BY TypeOfAssembly";
                }


                using (var cmd3 = new SQLiteCommand(queryString, conn))
                {
                    cmd3.Parameters.AddWithValue("@stage", stageBase);
                    rdr = cmd3.ExecuteReader();
                    while (rdr.Read())
                    {
                        cbTypeOfAssembly.Items.Add(rdr[0]);
                    }
                    rdr.Close();
                }
                if (cbTypeOfAssembly.Items.Count > 0) cbTypeOfAssembly.SelectedIndex = 0;
                // Any exception while restoring the saved assembly type is swallowed, leaving
                // index 0 selected.
                try
                {

                    if (!settingsTypeOfAssembly.Equals(String.Empty))
                    {
                        for (int i = 0; i < cbTypeOfAssembly.Items.Count; i++)
                        {
                            if (cbTypeOfAssembly.Items[i].ToString().Trim().Equals(settingsTypeOfAssembly))
                            {
                                cbTypeOfAssembly.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
                catch
                {

                }
                conn.Close();
            }
        }

        /// <summary>
        /// Localizes the captions for en-US, restores saved preferences, builds the stage title and
        /// then loads the options; this order lets queryStageOptions see the saved values.
        /// </summary>
        private void PumpUnitsForm_Load(object sender, EventArgs e)
        {

            if (Settings.Default.Locale == "en-US")
            {
                this.Text = "Select pump sections";

                groupBox1.Text = "Pump stage design";
                lblStage.Text = "Stage";
                lblCorrosionResistance.Text = "Corrosion resistance";
                lblSolidsContent.Text = "Solids content";
                lblAxialThrustBearing.Text = "Axial thrust bearing is...";
                lblPumpDesign.Text = "Design";
                lblTolerance.Text = "Head deviation tolerance, %";
                btnDeviationReset.Text = "Reset to default";
                

                buttonPickStages.Text = "Reselect pump sections";

                status.Text = "";

                lblModified.Text = "Redesigned";

                radioNo.Text  = "No";
                radioYes.Text = "Yes";

                dataGridVariants.Columns["Head"].HeaderText = "Head";
                dataGridVariants.Columns["Qty"].HeaderText = "Stages qty";
                dataGridVariants.Columns["Sections"].HeaderText = "Sections, ft";
                dataGridVariants.Columns["Tolerance"].HeaderText = "Head deviation";
            }

            
            UserSettings.Settings settings = UserSettings.Load();

            // UserSettings.Load can return null, in which case the designer defaults and empty
            // preference strings stay in place.
            if (settings != null)
            {
                try
                {

                    // If anything here throws, the string preferences are reset to empty, but
                    // deviation values already assigned before the failure stay.
                    deviationMin.Value = settings.PumpDeviationMin;
                    deviationMax.Value = settings.PumpDeviationMax;
                    settingsSolids = settings.PumpSolids;
                    settingsWearResistance = settings.PumpWearResistance;
                    settingsThrustBearingLocation = settings.ThrustBearingLocation;
                    settingsTypeOfAssembly = settings.TypeOfAssembly;

                }
                catch
                {
                    settingsSolids = String.Empty;
                    settingsWearResistance = String.Empty;
                    settingsThrustBearingLocation = String.Empty;
                    settingsTypeOfAssembly = String.Empty;
                }

            }

            if (Settings.Default.Locale == "en-US")
            {
                string stageIdEnWoUpgr = stageIdEn;
                // Cuts off everything from the first "@" for display, e.g. "ABC@X" becomes "ABC";
                // a "@" at position 0 is left alone because the test is > 0.
                if (stageIdEnWoUpgr.IndexOf("@") > 0)
                {
                    stageIdEnWoUpgr = stageIdEnWoUpgr.Substring(0, stageIdEnWoUpgr.IndexOf("@"));
                }

                labelStage.Text = stageIdEnWoUpgr + " (" + stagesQty  + " STG) "
                    + Math.Round(rpm).ToString() + " RPM";
            }
            else
            {

                // The Russian title also shows the rounded target head, which the English one
                // omits.
                labelStage.Text = stageId + " (" + stagesQty + " шт.)  " + Math.Round(targetHead)
                    + "  @ " + Math.Round(rpm).ToString() + " об. ";
            }
            queryStageOptions();

        }

        /// <summary>
        /// Builds every section combination for the stage, keeps those whose total head falls
        /// inside the tolerance band, and shows up to 100 in the grid.
        /// </summary>
        void calculateVariants()
        {

            // The radio buttons choose between modified and standard sections; the text is fixed,
            // never taken from user input, before being concatenated into SQL.
            string whereModification = String.Empty;
            if (radioYes.Checked)
                whereModification = " Modification = 1 ";
            else
                whereModification = " Modification = 0 ";

            SQLiteConnection myConnection = new System.Data.SQLite.SQLiteConnection(sqlDataSource);

            Console.WriteLine(sqlDataSource);

            myConnection.Open();
            // Existence check on stageId alone; if no rows exist, the user is warned and nothing
            // else changes, including the grid.
            String query1 = "SELECT NumberOfStagesInSection FROM DataSelection WHERE Stage = @stage";
            
            SQLiteCommand myCommand = new System.Data.SQLite.SQLiteCommand(query1, myConnection);
            myCommand.Parameters.AddWithValue("@stage", stageId);
            SQLiteDataReader myReader = myCommand.ExecuteReader();
            if (!myReader.HasRows)
            {
                if (Settings.Default.Locale == "en-US")
                {
                    MessageBox.Show("Sorry! The database has no sections information for the selected stage",
                    "An error has occured", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
                else
                {
                    MessageBox.Show("База данных не содержит информации по секциям для выбранной ступени",
                    "Произошла ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                myReader.Close();
                myCommand.Dispose();
                myConnection.Dispose();
                return;
            }

            query1 = String.Empty;
            myReader.Close();
            myCommand.Dispose();
            if (Settings.Default.Locale == "en-US")
            {
                // Both locale branches build the same query.
                query1 = "SELECT NumberOfStagesInSection, SectionLength, Modification FROM DataSelection WHERE " + whereModification 
                    + " AND Stage = @stage";
            }
            else
            {
                query1 = "SELECT NumberOfStagesInSection, SectionLength, Modification FROM DataSelection WHERE " + whereModification
                + " AND Stage = @stage";
            }


            myCommand = new System.Data.SQLite.SQLiteCommand(query1, myConnection);
            myCommand.Parameters.AddWithValue("@stage", stageId);
            myReader = myCommand.ExecuteReader();
            List<Unit> units = new List<Unit>();
            while (myReader.Read())
            {
                Unit unit = new Unit();
                unit.Lenght = double.Parse(myReader["SectionLength"].ToString());
                unit.Qty = int.Parse(myReader["NumberOfStagesInSection"].ToString());
                // Section head is the per-stage head times the stages in the section, e.g. 12.5 m
                // per stage × 40 stages = 500 m.
                unit.Head = (double)currentStageHead * (double)unit.Qty;
                unit.Modified = bool.Parse(myReader["Modification"].ToString());
                units.Add(unit);
            }




            myReader.Close();
            myCommand.Dispose();
            myConnection.Close();
            myConnection.Dispose();

   

            // Keyed by section length, so each length contributes one head value; when two
            // sections share a length, the first one read is kept and later ones are skipped.
            var lenghtToHead = new Dictionary<double, double>();

            foreach (var unit in units)
            {
                try
                {
                    lenghtToHead.Add(unit.Lenght, unit.Head);
                }
                catch (ArgumentException)
                {
                    // could be several units with the same lenght, but different qty (several types of stage)

                }
            }


            // Each combination returned is a list of lengths used as keys into lenghtToHead.
            var combinations = Utils.unitCombinations(lenghtToHead.Keys.ToList());

            var combinationsToHead = new Dictionary<string, double>();

            // For each combination the key is the lengths joined with " + " and the value is the
            // summed head, e.g. lengths 5 and 4 with heads 500 and 400 give "5 + 4" → 900; a
            // combination producing an already seen key is dropped.
            foreach (var combination in combinations)
            {
                var keyParts = new List<string>();
                double sum = 0d;

                foreach (var length in combination)
                {
                    keyParts.Add(length.ToString());
                    // assuming we have unique lengths in lenghtToHead dictionary
                    double head = 0d;
                    if (lenghtToHead.TryGetValue(length, out head))
                    {
                        sum += head;
                    }
                }

                try
                {
                    combinationsToHead.Add(String.Join(" + ", keyParts.ToArray()), sum);
                }
                catch (ArgumentException)
                {

                }
            }

            // Keeps sums strictly inside targetHead × (1 + min/100) and targetHead × (1 +
            // max/100); with target 1000, min −2 and max 6 that is 980 < head < 1060. The second
            // OrderBy re-sorts by number of sections ('+' count + 1); because LINQ ordering is
            // stable, equal section counts stay ordered by relative deviation.
            var filteredUnits = combinationsToHead
                .Where(c => c.Value > ((double)targetHead * (1 + (double)deviationMin.Value / 100)))
                .Where(c => c.Value < ((double)targetHead * (1 + (double)deviationMax.Value / 100)))

                .OrderBy(c => Math.Abs((c.Value - (double)targetHead) / (double)targetHead))
                .OrderBy(k => k.Key.Count(f => f == '+'));

            // Caps the list at 100 rows; the query is lazy, so Count and the loop below each
            // re-run the filtering.
            var result = filteredUnits.Select(c => new { Key = c.Key, Value = c.Value }).Take(100);

            status.Text = String.Empty;
            // The no-result message is only set for non-English locales; in en-US the status stays
            // empty.
            if (result.Count() == 0 && Settings.Default.Locale != "en-US")
            {
                status.Text = "Невозможно подобрать секции для данной ступени и данного напора с указанным допуском";
            }


            dataGridVariants.Rows.Clear();



            foreach (var item in result)
            {
                int index = dataGridVariants.Rows.Add();
                if (Settings.Default.Locale == "en-US")
                {
                    string sectionFeet = string.Empty;
                    // Splits the metre key on '+'; double.Parse accepts the surrounding spaces,
                    // and each length is converted to feet and rejoined with " + ".
                    string[] parts = item.Key.Split('+');

                    for (int j = 0; j < parts.Length - 1; j++)
                    {
                        sectionFeet = sectionFeet + Localization.metersToFt(double.Parse(parts[j])) + " + ";
                    }

                    sectionFeet = sectionFeet + Localization.metersToFt(double.Parse(parts[parts.Length-1]));


                    dataGridVariants.Rows[index].Cells["Sections"].Value =  sectionFeet;
                }
                else
                {
                    dataGridVariants.Rows[index].Cells["Sections"].Value = item.Key;
                }
                dataGridVariants.Rows[index].Cells["Sections"].ReadOnly=true;

                dataGridVariants.Rows[index].Cells["Head"].Value = Math.Round(item.Value);
                dataGridVariants.Rows[index].Cells["Head"].ReadOnly   = true;
                // Stage count is derived back from head, e.g. 900 / 12.5 = 72 stages.
                dataGridVariants.Rows[index].Cells["Qty"].Value = Math.Round(item.Value / (double)currentStageHead);
                dataGridVariants.Rows[index].Cells["Qty"].ReadOnly   = true;
                // Signed relative deviation formatted as a percentage with one decimal, e.g. 1030
                // against 1000 shows 3.0%.
                dataGridVariants.Rows[index].Cells["Tolerance"].Value = String.Format("{0,0:P1}", (double)(((decimal)item.Value - targetHead) / targetHead));
                dataGridVariants.Rows[index].Cells["Tolerance"].ReadOnly= true;
            }

            // Removing before adding keeps a single subscription however many times the variants
            // are recalculated.
            dataGridVariants.DoubleClick -= dataGridVariants_Click;
            dataGridVariants.DoubleClick += dataGridVariants_Click;
        }

        /// <summary>
        /// Copies the current row's stage count and section text (feet text in en-US, metres
        /// otherwise) plus the corrosion, solids and assembly selections to mainForm, then notifies
        /// it and closes.
        /// </summary>
        private void dataGridVariants_Click(object sender, EventArgs e)
        {
            if (dataGridVariants.Rows.Count == 0) return;
            // Uses the row of the current cell, not necessarily the row under the double-click.
            int index = dataGridVariants.CurrentCell.RowIndex;

            mainForm.unitSetQty = int.Parse(dataGridVariants.Rows[index].Cells["Qty"].Value.ToString());
            mainForm.unitSetString = dataGridVariants.Rows[index].Cells["Sections"].Value.ToString();

            mainForm.unitResistance = cbCorrosionResistance.SelectedItem.ToString();
            mainForm.unitSolids = cbContentTSS.SelectedItem.ToString();
            mainForm.unitTypeOfAssembly = cbTypeOfAssembly.SelectedItem.ToString();

            mainForm.unitSetChanged();            
            Close();
        }

        private void ok_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonPickStages_Click(object sender, EventArgs e)

        {
            calculateVariants();            
        }

        /// <summary>
        /// Saves tolerances and selections on close; an empty solids list means options never
        /// loaded, so nothing is saved and the previous preferences stay.
        /// </summary>
        private void PumpUnitsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (cbContentTSS.Items.Count < 1) return;
            UserSettings.Save(new UserSettings.Settings() { PumpDeviationMin = deviationMin.Value, 
                PumpDeviationMax = deviationMax.Value, 
                PumpSolids = cbContentTSS.SelectedItem.ToString(), 
                PumpWearResistance = cbCorrosionResistance.SelectedItem.ToString(),
                ThrustBearingLocation = cbThrustBearingLocation.SelectedItem.ToString(),
                TypeOfAssembly = cbTypeOfAssembly.SelectedItem.ToString(),
            });
        }

        private void btnDeviationReset_Click(object sender, EventArgs e)
        {
            // The same −2 and 6 that the designer sets as initial values.
            deviationMin.Value = -2.0m;
            deviationMax.Value = 6.0m;
        }

        /// <summary>
        /// One database section row: its length, stage count, total head and modification flag.
        /// </summary>
        class Unit
        {
            public double Lenght { get; set; }
            public int Qty { get; set; }
            public double Head { get; set; }
            /// <summary>
            /// маркер, что перемотали
            /// </summary>
            public bool Modified { get; set; }
        }
    }
}
