/*
 * Looks up the shaft power limit, keeps pump head and stage count in step, switches language and
 * units, lists stages and opens help and the sections dialog. Choosing a stage saves its index and
 * calls PickStage, and the current stage row (currentStage) supplies diameter, frequency and
 * nominal capacity to the calculations here. CalculateShaftPower writes labelShaftPower, and that
 * label's TextChanged handler redraws the limit band on the chart. Every query opens a new SQLite
 * connection into the shared conn field from the DataSource setting. Most handlers end by
 * rebuilding both charts with CreateChart and CreateChartPoly.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using ZedGraph;

namespace Calrilio.ESP.Calculator
{
    partial class MainForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on Dispose(true); the base class then releases the rest
            // of the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads the allowed shaft power for the stage's shaft diameter, the spline type and the
        /// material strength in comboBoxSigma, scales it by spin speed and shows it in SI and
        /// display units.
        /// </summary>
        void CalculateShaftPower()
        {
            // An empty or zero diameter clears every shaft field, disables groupBox4 and redraws
            // the chart, so no power band is drawn.
            if (currentStage["ShaftDiam"].ToString().Trim().Length == 0 || Convert.ToDouble(currentStage["ShaftDiam"].ToString()) == 0)
            {
                labelShaftPower.Text = "";
                locShaftPower.Text = "";
                locShaftDiam.Text = "";
                labelShaftDiam.Text = "";
                groupBox4.Enabled = false;
                CreateChart(zedGraphControl1);
                return;
            }
            labelShaftDiam.Text = currentStage["ShaftDiam"].ToString().Trim();
            locShaftDiam.Text = Localization.getDiameterValue(double.Parse(labelShaftDiam.Text)).ToString("f2");

            // The column name comes only from these two literals: combo index 1 selects WEvolvent
            // and any other index selects the other column. The trailing space only separates the
            // name from From.
            string shaftColumn = "Wflat ";
            if (comboBoxShaft.SelectedIndex == 1) shaftColumn = "WEvolvent";

            conn = new SQLiteConnection("Data Source=" + Properties.Settings.Default.DataSource);
            conn.Open();
            // A column cannot be a parameter, so it is concatenated. Both sides are scaled by 10,
            // so a stage diameter of 22 becomes @diam 220 and matches rows whose ShaftDiamMM is
            // 22.
            string selectCommand = "SELECT " + shaftColumn + " From Shaft Where (ShaftDiamMM * 10) = @diam AND MPa = @mpa";
            SQLiteCommand command = new SQLiteCommand(selectCommand, conn);
            try
            {
                command.Parameters.AddWithValue("@diam", double.Parse(currentStage["ShaftDiam"].ToString()) * 10);
                // The strength is parsed with the invariant culture, so the combo text must use
                // '.' as the decimal point in any locale. The diameter above is parsed with the
                // current culture.
                command.Parameters.AddWithValue("@mpa", double.Parse(comboBoxSigma.Text.Trim(), CultureInfo.InvariantCulture));
                SQLiteDataReader reader = command.ExecuteReader();
                // Only the first matching row is used. When no row matches, the labels keep their
                // earlier text.
                if (reader.Read())
                {
                    string shaftPower = reader[0].ToString();
                    if (shaftPower.Length == 0)
                    {
                        groupBox4.Enabled = false;
                        labelShaftPower.Text = "";
                        locShaftPower.Text = "";
                    }
                    else
                    {
                        groupBox4.Enabled = true;
                        // The table value scales linearly with speed: a value of 50 at 3500 rpm
                        // gives 50 × 3500 / 2910 ≈ 60.14, while at 2910 rpm it stays 50.
                        labelShaftPower.Text = (double.Parse(shaftPower) * (double)numericUpDownSpins.Value / 2910).ToString();
                        locShaftPower.Text = Localization.getPowerValue(double.Parse(labelShaftPower.Text)).ToString("f0");
                    }
                }
            }
            catch
            {
                // Any parse or query failure inside the try blanks the power and disables its
                // group box.
                groupBox4.Enabled = false;
                labelShaftPower.Text = "";
                locShaftPower.Text = "";
            }
            // The reader is not closed separately; the connection is closed only after the
            // try/catch, so an exception raised inside the try still reaches this point.
            conn.Close();
            conn.Dispose();
            CreateChart(zedGraphControl1);
        }

        /// <summary>
        /// Shapes boxPower as a gradient band whose top edge sits at 99999 in display power units
        /// and whose height reaches down to the power limit, so the band shades every power above
        /// the limit.
        /// </summary>
        void DrawShaftPowerLimit()
        {
            if (labelShaftPower.Text.Trim() != "")
            {
                boxPower.Fill = new Fill(Color.Pink, Color.FromArgb(200, Color.DarkRed), 270f);
                boxPower.Location.X = 0;
                boxPower.Location.Y = Localization.getPowerValue(99999);
                // With a limit of 60 and a proportional conversion, the height is the converted
                // 99939, which puts the lower edge at the converted 60.
                boxPower.Location.Height = Localization.getPowerValue(99999 - double.Parse(labelShaftPower.Text));
                boxPower.Location.Width = 99999;
                CreateChart(zedGraphControl1);
                return;
            }
            try
            {
                // An empty limit hides the band with a transparent fill, and any error is ignored.
                // Unlike the branch above, this path does not rebuild the chart.
                boxPower.Fill = new Fill(Color.Empty);
            }
            catch
            {
            }
        }

        void LabelShaftPowerTextChanged(object sender, EventArgs e)
        {
            // The band follows every change to labelShaftPower, including the clearing done in
            // CalculateShaftPower.
            DrawShaftPowerLimit();
        }

        void NumericUpDownPumpHeadValueChanged(object sender, EventArgs e)
        {
            // numericUpDownPumpHead holds the SI value. locPumpHead mirrors it in display units.
            locPumpHead.Value = Convert.ToDecimal(Localization.getHeadValue((double)numericUpDownPumpHead.Value));
            numericUpDownPumpHead.Minimum = 0;
            // The stage count is the total head divided by the per-stage head, rounded, then
            // clamped to the stage control's range. For example, 1000 / 5.1 = 196.08 gives 196.
            decimal stagesQty = Math.Min(Math.Max(Math.Round(numericUpDownPumpHead.Value / CalculateCurrentHead()), numericUpDownStagesQty.Minimum), numericUpDownStagesQty.Maximum);
            // The count is reassigned only when it differs by more than 1%. That assignment fires
            // NumericUpDownStagesQtyValueChanged, which sets the head to 196 × 5.1 = 999.6. That
            // head re-enters this handler and gives 196 again, so the 1% band ends the
            // back-and-forth.
            if ((double)numericUpDownStagesQty.Value > 1.01 * (double)stagesQty || (double)numericUpDownStagesQty.Value < 0.99 * (double)stagesQty)
                numericUpDownStagesQty.Value = stagesQty;
            else
                CreateChart(zedGraphControl1);
        }

        void NumericUpDownStagesQtyValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownStagesQty.Value < numericUpDownStagesQty.Minimum) numericUpDownStagesQty.Value = numericUpDownStagesQty.Minimum;
            if (numericUpDownStagesQty.Value > numericUpDownStagesQty.Maximum) numericUpDownStagesQty.Value = numericUpDownStagesQty.Maximum;
            // The head is derived from the count here, the reverse of the head handler.
            decimal pumpHead = numericUpDownStagesQty.Value * CalculateCurrentHead();
            numericUpDownPumpHead.Value = pumpHead;
            // The nominal head is the stage count times the per-stage head at the stage's
            // QNominal, converted to display units.
            labelNominalHead.Text = ((double)numericUpDownStagesQty.Value * Localization.getHeadValue(head(double.Parse(currentStage["QNominal"].ToString())))).ToString("f2");
            CreateChart(zedGraphControl1);
            CreateChartPoly(zedGraphControl2);
        }

        void EnglishToolStripMenuItemClick(object sender, EventArgs e)
        {
            // unSetUnit runs before the language changes. The locale is saved before Localize,
            // which reads it back from settings.
            unSetUnit();
            russianToolStripMenuItem.Checked = false;
            englishToolStripMenuItem.Checked = true;
            Properties.Settings.Default.Locale = "en-US";
            Properties.Settings.Default.Save();
            Localize();
        }

        void RussianToolStripMenuItemClick(object sender, EventArgs e)
        {
            unSetUnit();
            russianToolStripMenuItem.Checked = true;
            englishToolStripMenuItem.Checked = false;
            Properties.Settings.Default.Locale = "ru-RU";
            Properties.Settings.Default.Save();
            Localize();
        }

        void imperialUnitsToolStripMenuItemClick(object sender, EventArgs e)
        {
            imperialUnitsToolStripMenuItem.Checked = true;
            siUnitsToolStripMenuItem.Checked = false;
            // The unit system is stored as "US" or "SI", and UnitsChanged then rebuilds the stage,
            // texts and charts.
            Properties.Settings.Default.Units = "US";
            Properties.Settings.Default.Save();
            UnitsChanged();
        }

        void СИметрыМ3КВтToolStripMenuItemClick(object sender, EventArgs e)
        {
            imperialUnitsToolStripMenuItem.Checked = false;
            siUnitsToolStripMenuItem.Checked = true;
            Properties.Settings.Default.Units = "SI";
            Properties.Settings.Default.Save();
            UnitsChanged();
        }

        void ButtonRefreshClick(object sender, EventArgs e)
        {
            CreateChart(zedGraphControl1);
            CreateChartPoly(zedGraphControl2);
        }

        void UpdateCapacityByFrequency()
        {
            try
            {
                // Capacity scales with speed over the stage's Frequency field and is rounded to a
                // whole number: 125 × 3500 / 2910 = 150.34 gives 150. Parse errors or a zero
                // Frequency are swallowed, and the label keeps its old text.
                labelQCalculated.Text = Math.Round(decimal.Parse(labelQ.Text) * numericUpDownSpins.Value / int.Parse(currentStage["Frequency"].ToString())).ToString();
            }
            catch
            {
            }
        }

        void UnitsChanged()
        {
            // PickStage runs first so that Localize and the charts use the reloaded stage values
            // in the new units.
            PickStage();
            Localize();
            CreateChart(zedGraphControl1);
            CreateChartPoly(zedGraphControl2);
        }

        void MainFormShown(object sender, EventArgs e)
        {
            // The resource manager is built from the form's runtime type before the first
            // Localize. getString relies on it.
            _resourceManager = new ResourceManager(sender.GetType());
            Localize();
        }

        void Localize()
        {
            toolStripStatusXY.Text = string.Empty;
            // The stage and shaft power menu items are enabled only when the locale is not en-US.
            stageToolStripMenuItem.Enabled = Properties.Settings.Default.Locale != "en-US";
            ShaftPowerToolStripMenuItem.Enabled = Properties.Settings.Default.Locale != "en-US";
            // A bad locale string or a localization failure is ignored, so the hard-coded texts
            // and recalculations below still run.
            try
            {
                Localization.LocalizeForm(this, new CultureInfo(Properties.Settings.Default.Locale));
            }
            catch
            {
            }
            ReListStages();

            // These texts are set in code rather than from resources, with unit suffixes taken
            // from Localization for the current unit system.
            if (Properties.Settings.Default.Locale == "en-US")
            {
                comboBoxShaft.Items[0] = "Straight-sided splines";
                comboBoxShaft.Items[1] = "Involute splines";
                label2.Text = "Pump diameter, " + Localization.getDiameterUnit();
                label6.Text = "Nominal, " + Localization.getHeadUnit();
                label9.Text = "Nominal, " + Localization.getCapacityUnit();
                label11.Text = "At " + numericUpDownHz.Value.ToString("f1") + " Hz";
                label5.Text = "At " + numericUpDownHz.Value.ToString("f1") + " Hz";
                label22.Text = "Diameter, " + Localization.getDiameterUnit();
                label31.Text = "Nominal, " + Localization.getPowerUnit();
                label28.Text = "At " + numericUpDownHz.Value.ToString("f1") + " Hz";
                groupBox2.Text = "Pump Head";
                label23.Text = "Shaft brake power limit, " + Localization.getPowerUnit();
                label10.Text = "Gravity, " + Localization.getDencityUnit();
                label4.Text = "y";
            }
            else
            {
                comboBoxShaft.Items[0] = "Прямобочные шлицы";
                comboBoxShaft.Items[1] = "Эвольвентные шлицы";
                label2.Text = "Диаметр насоса, " + Localization.getDiameterUnit();
                label6.Text = "Номинал, " + Localization.getHeadUnit();
                label9.Text = "Номинальная, " + Localization.getCapacityUnit();
                label11.Text = "На частоте " + numericUpDownHz.Value.ToString("f1") + " Гц";
                label5.Text = "На частоте " + numericUpDownHz.Value.ToString("f1") + " Гц";
                label22.Text = "Диаметр, " + Localization.getDiameterUnit();
                label23.Text = "Предел. передаваемая мощность, " + Localization.getPowerUnit();
                label10.Text = "Плотность, " + Localization.getDencityUnit();
                label31.Text = "Номинальная, " + Localization.getPowerUnit();
                label28.Text = "На частоте " + numericUpDownHz.Value.ToString("f1") + " Гц";
                label4.Text = "т";
            }

            // Display-unit values are recomputed from the SI controls, because the unit system or
            // locale may have changed.
            locPumpHead.Value = Convert.ToDecimal(Localization.getHeadValue((double)numericUpDownPumpHead.Value));
            DrawShaftPowerLimit();
            locDencity.Value = Convert.ToDecimal(Localization.getDencityValue((double)numericUpDownDencity.Value));
            // The handlers are called directly because setting an unchanged Text would not raise
            // TextChanged.
            LabelQTextChanged(labelQ, EventArgs.Empty);
            LabelQCalculatedTextChanged(labelQCalculated, EventArgs.Empty);
            CreateChart(zedGraphControl1);
            CreateChartPoly(zedGraphControl2);
            labelNominalHead.Text = ((double)numericUpDownStagesQty.Value * Localization.getHeadValue(head(double.Parse(currentStage["QNominal"].ToString())))).ToString("f2");

            // The title gets the assembly version and the database date appended on each call.
            this.Text += " v. " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version
                    + " [DB: " + RetrieveDbLastChange() + "]";
        }

        /// <summary>
        /// Reads the date from the first row of the version table, which must be stored as
        /// yyyy-MM-dd. An empty table leaves an empty string, and ParseExact then throws.
        /// </summary>
        string RetrieveDbLastChange()
        {
            conn = new SQLiteConnection("Data Source=" + Properties.Settings.Default.DataSource);
            conn.Open();
            string selectCommand = @"SELECT date FROM version;";
            SQLiteCommand command = new SQLiteCommand(selectCommand, conn);
            SQLiteDataReader reader = command.ExecuteReader();
            string dbChangeDateStr = string.Empty; 

            if (reader.Read())
            {
                dbChangeDateStr = reader["date"].ToString();
            }
            conn.Close();
            conn.Dispose();
            DateTime dbLastChange = DateTime.ParseExact(dbChangeDateStr, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            dbVersion = dbLastChange.Date.ToString(new CultureInfo(Properties.Settings.Default.Locale));
            // The locale's general format puts the time after the first space, so the cut keeps
            // only the date part, for example "3/5/… 12:00:00 AM" becomes "3/5/…".
            dbVersion = dbVersion.Substring(0, dbVersion.IndexOf(' '));
            return dbVersion;
        }

        /// <summary>
        /// Reads the build time from the calling assembly's PE file. The offset stored at byte 60
        /// points to the PE header, and the 32-bit value 8 bytes past that header is taken as
        /// seconds since the Unix epoch (UTC) and returned in local time.
        /// </summary>
        string RetrieveLinkerTimestamp()
        {
            string filePath = System.Reflection.Assembly.GetCallingAssembly().Location;
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;
            var buffer = new byte[2048];

            Stream stream = null;
            try
            {
                // Only the first 2048 bytes are read, so the PE header must start within them.
                stream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                stream.Read(buffer, 0, 2048);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            if (stream == null)
            {
                return string.Empty;
            }

            int _PeHeaderOffset = BitConverter.ToInt32(buffer, c_PeHeaderOffset);
            int linkerTimestamp = BitConverter.ToInt32(buffer, _PeHeaderOffset + c_LinkerTimestampOffset);

            var timestamp = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            timestamp = timestamp.AddSeconds(linkerTimestamp);
            var extimestamp = timestamp.ToLocalTime();
            return extimestamp.ToString();
        }


        #region Event handlers *****************************************************
        private void ShowHelp()
        {
            try
            {
                // The manual is expected beside the executable with the locale in its name, for
                // example "User Manual en-US.pdf", and is opened by the shell's default handler.
                string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "User Manual " + Properties.Settings.Default.Locale + ".pdf");
                System.Diagnostics.Process.Start(path);
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                // Only Win32Exception, which covers a missing file or no associated viewer, is
                // reported. Other exceptions propagate.
                MessageBox.Show(noBrowser.Message);
            }
        }

        void HelpToolStripMenuItem1Click(object sender, EventArgs e)
        {
            this.ShowHelp();   
        }

        void CalculateSectionsClick(object sender, EventArgs e)
        {
            PumpUnitsForm puf = new PumpUnitsForm(this);
            
            puf.currentStage = currentStage;

            puf.stageId = currentStage["Stage"].ToString();
            puf.stageIdEn = comboBoxStage.SelectedItem.ToString();
            puf.stagesQty = numericUpDownStagesQty.Value;
            puf.rpm = numericUpDownSpins.Value;
            // The per-stage head passed to the dialog is the total head over the stage count, so
            // 1000 over 196 stages gives about 5.10.
            puf.currentStageHead = numericUpDownPumpHead.Value / numericUpDownStagesQty.Value;
            puf.targetHead = numericUpDownPumpHead.Value;

            // The dialog is modal and receives the same currentStage row, not a copy made here.
            puf.ShowDialog();
        }

        #region relist stages
        /// <summary>
        /// Swaps each combo entry for its name in the active language by index, which relies on
        /// both name lists being in the same order as the combo items that ListStages added.
        /// </summary>
        void ReListStages()
        {
            if (comboBoxStage.Items.Count < 1) return;
            for (int st = 0; st < comboBoxStage.Items.Count; st++)
            {
                if (Properties.Settings.Default.Locale == "en-US")
                {
                    comboBoxStage.Items[st] = stagesListEn[st];
                }
                else
                {
                    comboBoxStage.Items[st] = stagesListRu[st];
                }
            }
        }

        #endregion
        #region relist end
        void ListStages()
        {
            int index = 0;
            // The previous selection is kept only when the combo held more than one item;
            // otherwise the first stage is selected.
            if (comboBoxStage.Items.Count > 1) index = comboBoxStage.SelectedIndex;
            comboBoxStage.Items.Clear();
            conn = new SQLiteConnection("Data Source=" + Properties.Settings.Default.DataSource);
            conn.Open();
            // Only stages with a positive recommended minimum capacity and a positive integer
            // frequency are listed, grouped by series and then by nominal capacity.
            SQLiteCommand command = new SQLiteCommand(
                        @"SELECT  Stage, StageEn FROM Stage WHERE ((QRecomendedMin > 0) AND (CAST(Frequency AS INTEGER) > 0 )) ORDER BY Serie, QNominal",
             conn);
            SQLiteDataReader reader = command.ExecuteReader();
            comboBoxStage.Items.Clear();


            while (reader.Read())
            {
                comboBoxStage.Items.Add(reader["Stage"].ToString());
                stagesListRu.Add(reader["Stage"].ToString());
                // A blank English name falls back to the Russian one, so both lists gain one entry
                // per row and stay aligned.
                if (reader["StageEn"].ToString().Trim() != "")
                {
                    stagesListEn.Add(reader["StageEn"].ToString());
                }
                else
                {
                    stagesListEn.Add(reader["Stage"].ToString());
                }
            }
            conn.Close();
            conn.Dispose();
            // Setting the index fires comboBoxStage_SelectedIndexChanged, which saves it and calls
            // PickStage.
            comboBoxStage.SelectedIndex = index;
        }
        

        #endregion
        void LabelQTextChanged(object sender, EventArgs e)
        {
            // The label text must parse in the current culture, or a FormatException propagates.
            // The result is shown with no decimals.
            locQ.Text = Localization.getCapacityValue(double.Parse(labelQ.Text)).ToString("f0");
        }
        void LabelQCalculatedTextChanged(object sender, EventArgs e)
        {
            locCalculatedQ.Text = Localization.getCapacityValue(double.Parse(labelQCalculated.Text)).ToString("f0");
        }

        void RoundHeadTo50ToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (roundHeadTo50ToolStripMenuItem.Checked) roundHeadTo50ToolStripMenuItem.Checked = false;
            else roundHeadTo50ToolStripMenuItem.Checked = true;
            // Both charts are rebuilt because RoundTo50 reads the check state while they are
            // drawn.
            this.CreateChart(zedGraphControl1);
            this.CreateChartPoly(zedGraphControl2);
        }
        private long RoundTo50(decimal value)
        {
            // Rounds to the nearest 50 with banker's rounding: 1234 / 50 = 24.68 gives 1250, and
            // 1225 / 50 = 24.5 gives 24 and then 1200.
            if (roundHeadTo50ToolStripMenuItem.Checked)
                return Convert.ToInt64(Math.Round(value / 50, 0) * 50);
            // Without the option, Convert.ToInt64 still rounds to the nearest whole number, with
            // ties going to the even number.
            return Convert.ToInt64(value);
        }

        private void PumpHeadChanged(){
            // The display head is converted back to SI, and assigning it fires
            // NumericUpDownPumpHeadValueChanged.
            decimal val = Localization.setHeadValue(locPumpHead.Value);
            numericUpDownPumpHead.Value = val;
        }
        void LocPumpHeadValueChanged(object sender, EventArgs e)
        {
            PumpHeadChanged();
        }

        void LocDencityValueChanged(object sender, EventArgs e)
        {
            decimal val = Convert.ToDecimal(Localization.setDencityValue((double)locDencity.Value));
            // The SI value is clamped to the control's range only when the unit is kgperm3.
            if (measureUnits.Dencity == MeasureSettings.DencityUnit.kgperm3)
            {
                if (val < numericUpDownDencity.Minimum) val = numericUpDownDencity.Minimum;
                if (val > numericUpDownDencity.Maximum) val = numericUpDownDencity.Maximum;
            }
            numericUpDownDencity.Value = val;
            // The display value is rewritten from the clamped SI value, so it shows the density
            // actually used.
            locDencity.Value = Convert.ToDecimal(Localization.getDencityValue((double)val));
        }

        void ЕдиницыИзмренияToolStripMenuItemDropDownOpened(object sender, EventArgs e)
        {
            // Before the units menu opens, the displayed values are pushed back into the SI
            // controls, so a unit change starts from the latest values the user typed.
            numericUpDownDencity.Value = Convert.ToDecimal(Localization.setDencityValue((double)locDencity.Value));
            numericUpDownPumpHead.Value = Localization.setHeadValue(locPumpHead.Value);
        }
        #endregion Event handlers **************************************************

        #region string localization
        // for strings that are not in the resource manager
        string getString(string s)
        {
            try
            {
                // A missing key makes GetString return null and ToString throw. That error, a
                // missing resource manager or a bad locale all fall into the catch.
                return _resourceManager.GetString(s, new CultureInfo(Properties.Settings.Default.Locale)).ToString();
            }
            catch
            {
                // The catch returns English text for known keys and the key itself for anything
                // else.
                if (s == "_minimax") return "Max value must be bigger than min";
                if (s == "save_as") return "Save Image As...";
                if (s == "_eff") return "Efficiency";
                if (s == "copied_to_clip") return "Image copied to clipboard";
                if (s == "set_default") return "Set Scale to Default";
                if (s == "title_def") return "Title";
                if (s == "_capacity") return "Capacity";
                if (s == "print") return "Print...";
                if (s == "x_title_def") return "X Axis";
                if (s == "undo_all") return "Undo All Zoom/Pan";
                if (s == "unscroll") return "Undo Scroll";
                if (s == "_chart_updated") return "Updated";
                if (s == "unpan") return "Un-Pan";
                if (s == "y_title_def") return "Y Axis";
                if (s == "show_val") return "Show values";
                if (s == "_at_capacity") return "At";
                if (s == "_head") return "Head";
                if (s == "_power") return "Power";
                if (s == "_chart_saved") return "Saved to .pdf";
                if (s == "unzoom") return "Un-Zoom";
                if (s == "copy") return "Copy";
                if (s == "page_setup") return "Page setup";
                return s;
            }
        }
        #endregion string localization

        #region Localization
        private void comboBoxStage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is saved before PickStage, so the selection persists even if PickStage
            // fails.
            Properties.Settings.Default.SelectedStage = comboBoxStage.SelectedIndex;
            Properties.Settings.Default.Save();
            PickStage();
        }

        private bool isSetUnit()
        {
            // True when the stored unitSetQty equals the stage count rounded to a whole number.
            return unitSetQty == Math.Round(numericUpDownStagesQty.Value);
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Chart fonts are refitted on every resize.
            AdjustChartFonts();
        }

        private void настройкаЕдиницИзмеренияToolStripMenuItem_Click(object sender, EventArgs e)
        {

            MeasureUnits mu = new MeasureUnits();
            if (mu.ShowDialog() == DialogResult.OK)
            {
                // Settings are reloaded and the form updated only when the dialog returns OK.
                measureUnits = MeasureSettings.Load();

                UnitsChanged();
                
            }   
        }
   
        void hideChartTitleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag is toggled first because both chart builders read it.
            hideChartTitleToolStripMenuItem.Checked = !hideChartTitleToolStripMenuItem.Checked;
            CreateChart(zedGraphControl1);
            CreateChartPoly(zedGraphControl2);
        }
        #endregion Localization
    }

}
