/*
 * Handles stage lookup, chart context menus, the coupled hertz and rpm boxes, and PDF export for
 * the main window. PickStage reads one Stage row into the shared currentStage hashtable and stores
 * ROWID and the rpm-per-hertz factor in Settings. It then redraws both charts and recalculates
 * shaft power, and later handlers such as the pump-units menu and the motor-type menus read that
 * hashtable. Each hertz box and its rpm box are linked through Settings.Default.RpmPerHz:
 * multiplying gives rpm and dividing gives hertz. SavePdf draws the active tab's chart again on an
 * off-screen ZedGraph control and puts it on one A4 page as an image.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Collections;
using ZedGraph;
using System.Diagnostics;
using System.Drawing;
using Calrilio.ESP.Calculator.Properties;
using PdfSharp.Pdf;
using PdfSharp;
using PdfSharp.Drawing;

namespace Calrilio.ESP.Calculator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Adds two items at index 0, so the nominal-capacity item lands above the pump-units item.
        /// It then drops the ZedGraph "set_default" and "show_val" entries. The item label is kept
        /// in Tag, and the last loop sets each Text from getString(Tag).
        /// </summary>
        void zedGraphControl1_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            ToolStripMenuItem unitCalcItem = new ToolStripMenuItem();
            string s;
            if (Settings.Default.Locale == "en-US")
            {
                s = "Calculate pump units for ";
            }
            else
            {
                s = "Подобрать секции для подачи ";
            }
            // "f0" rounds the converted picked capacity to a whole number, so a converted value of
            // 125.6 appears as "126" followed by the capacity unit.
            unitCalcItem.Tag = s + Localization.getCapacityValue(this.pickedQ).ToString("f0") + " " + Localization.getCapacityUnit();
            unitCalcItem.Click += new System.EventHandler(this.unitCalcItem_Click);
            menuStrip.Items.Insert(0, unitCalcItem);

            ToolStripMenuItem denominatedItem = new ToolStripMenuItem();
            if (Settings.Default.Locale == "en-US")
            {
                s = "Set nominal capacity to ";
            }
            else
            {
                s = "Установить номинальную подачу на ";
            }
            denominatedItem.Tag = s + Localization.getCapacityValue(this.pickedQ).ToString("f0") + " " + Localization.getCapacityUnit();
            denominatedItem.Click += new System.EventHandler(this.denominatedItem_Click);
            menuStrip.Items.Insert(0, denominatedItem);

            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                // The break right after Remove stops the foreach from going on over a collection
                // that has just changed. Only the first matching item is removed.
                if ((string) item.Tag == "set_default")
                {
                    menuStrip.Items.Remove(item);
                    break;
                }
            }

            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                if ((string)item.Tag == "show_val")
                {
                    menuStrip.Items.Remove(item);
                    break;
                }
            }

            // The empty catch covers an item whose Tag is null (ToString throws) or a failing
            // getString. Such an item keeps its current Text.
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                try
                {
                    item.Text = getString(item.Tag.ToString());
                }
                catch { }
            }
        }

        void denominatedItem_Click(object sender, EventArgs e)
        {
            // The capacity box is preset to the picked capacity rounded with "f0". That text has
            // no decimal separator, so decimal.Parse reads it the same way in any culture.
            new SetCapacityForm(this)
            {
                NumericUpDownCapacity =
                {Value = decimal.Parse(Localization.getCapacityValue(this.pickedQ).ToString("f0"))}
            }.ShowDialog();

            // ShowDialog blocks until the dialog closes, so the chart is redrawn afterwards,
            // whether the dialog was confirmed or cancelled.
            CreateChart(this.zedGraphControl1);
        }

        void legendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.ShowLegend = legendToolStripMenuItem.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Loads the stage named in comboBoxStage, updates the labels and speed boxes from it, and
        /// redraws everything that depends on it.
        /// </summary>
        private void PickStage()
        {
            // The zoom is reset first, so the new stage's curves are not drawn inside the previous
            // stage's zoom window.
            this.ZoomReset();

            SQLiteConnection conn = new SQLiteConnection("Data Source=" + Settings.Default.DataSource);
            conn.Open();

            // Matches the trimmed Russian or English stage name. The parameter is trimmed as well,
            // so stray spaces on either side don't block a match.
            string SQL = "SELECT ROWID, * FROM Stage WHERE TRIM(Stage) = (@stage) OR (TRIM(StageEn) = @stage)";
            Console.WriteLine(SQL);
            var command = new SQLiteCommand(SQL, conn);
            command.Parameters.AddWithValue("@stage", this.comboBoxStage.Text.Trim());
            stage = command.ExecuteReader();

            // Only the first matching row is used.
            if (stage.Read())
            {
                // A fresh Hashtable replaces the previous stage. Every value is stored as a string
                // keyed by its column name, and readers must parse it back.
                currentStage = new Hashtable();
                currentStage.Add("ROWID", stage["ROWID"].ToString());
                currentStage.Add("Stage", stage["Stage"].ToString());
                currentStage.Add("StageEn", stage["StageEn"].ToString()); 
                currentStage.Add("Serie", stage["Serie"].ToString());
                currentStage.Add("QNominal", stage["QNominal"].ToString());
                currentStage.Add("QAllowedMin", stage["QAllowedMin"].ToString());
                currentStage.Add("QAllowedMax", stage["QAllowedMax"].ToString());
                currentStage.Add("QRecomendedMin", stage["QRecomendedMin"].ToString());
                currentStage.Add("QRecomendedMax", stage["QRecomendedMax"].ToString());

                currentStage.Add("Frequency", stage["Frequency"].ToString());
                currentStage.Add("Hz", stage["Hz"].ToString());

                // Spaces are removed from all coefficient texts. HPoly runs to index 10, while
                // NPoly and EPoly stop at 9.
                currentStage.Add("HPoly0", stage["HPoly0"].ToString().Replace(" ", ""));
                currentStage.Add("HPoly1", stage["HPoly1"].ToString().Replace(" ", ""));
                currentStage.Add("HPoly2", stage["HPoly2"].ToString().Replace(" ", ""));
                currentStage.Add("HPoly3", stage["HPoly3"].ToString().Replace(" ", ""));
                currentStage.Add("HPoly4", stage["HPoly4"].ToString().Replace(" ", ""));
                currentStage.Add("HPoly5", stage["HPoly5"].ToString().Replace(" ", ""));
                currentStage.Add("HPoly6", stage["HPoly6"].ToString().Replace(" ", ""));
                currentStage.Add("HPoly7", stage["HPoly7"].ToString().Replace(" ", ""));
                currentStage.Add("HPoly8", stage["HPoly8"].ToString().Replace(" ", ""));
                currentStage.Add("HPoly9", stage["HPoly9"].ToString().Replace(" ", ""));
                currentStage.Add("HPoly10", stage["HPoly10"].ToString().Replace(" ", ""));

                currentStage.Add("NPoly0", stage["NPoly0"].ToString().Replace(" ", ""));
                currentStage.Add("NPoly1", stage["NPoly1"].ToString().Replace(" ", ""));
                currentStage.Add("NPoly2", stage["NPoly2"].ToString().Replace(" ", ""));
                currentStage.Add("NPoly3", stage["NPoly3"].ToString().Replace(" ", ""));
                currentStage.Add("NPoly4", stage["NPoly4"].ToString().Replace(" ", ""));
                currentStage.Add("NPoly5", stage["NPoly5"].ToString().Replace(" ", ""));
                currentStage.Add("NPoly6", stage["NPoly6"].ToString().Replace(" ", ""));
                currentStage.Add("NPoly7", stage["NPoly7"].ToString().Replace(" ", ""));
                currentStage.Add("NPoly8", stage["NPoly8"].ToString().Replace(" ", ""));
                currentStage.Add("NPoly9", stage["NPoly9"].ToString().Replace(" ", ""));

                currentStage.Add("EPoly0", stage["EPoly0"].ToString().Replace(" ", ""));
                currentStage.Add("EPoly1", stage["EPoly1"].ToString().Replace(" ", ""));
                currentStage.Add("EPoly2", stage["EPoly2"].ToString().Replace(" ", ""));
                currentStage.Add("EPoly3", stage["EPoly3"].ToString().Replace(" ", ""));
                currentStage.Add("EPoly4", stage["EPoly4"].ToString().Replace(" ", ""));
                currentStage.Add("EPoly5", stage["EPoly5"].ToString().Replace(" ", ""));
                currentStage.Add("EPoly6", stage["EPoly6"].ToString().Replace(" ", ""));
                currentStage.Add("EPoly7", stage["EPoly7"].ToString().Replace(" ", ""));
                currentStage.Add("EPoly8", stage["EPoly8"].ToString().Replace(" ", ""));
                currentStage.Add("EPoly9", stage["EPoly9"].ToString().Replace(" ", ""));

                currentStage.Add("ShaftDiam", stage["ShaftDiam"].ToString());
                currentStage.Add("IsEnergoefficient", stage["IsEnergoefficient"].ToString());

                // The Hz box is reset to the row's own Hz only when a different row is picked.
                // Picking the same stage again keeps a frequency the user has typed.
                if (ROWID != Int64.Parse(currentStage["ROWID"].ToString()))
                {
                    numericUpDownHz.Value = decimal.Parse(currentStage["Hz"].ToString());
                }

                ROWID = Int64.Parse(currentStage["ROWID"].ToString());

                // With the pmm menu unchecked, the factor is Frequency / Hz, so a row with 2910
                // and 50 gives 58.2. With it checked, the factor is a fixed 60.
                if (!pmmToolStripMenuItem.Checked)
                {
                    Settings.Default.RpmPerHz = double.Parse(currentStage["Frequency"].ToString()) / double.Parse(currentStage["Hz"].ToString());
                }
                else
                {
                    Settings.Default.RpmPerHz = 60.00;
                }
                
                this.QAdjusted = 0;

                Settings.Default.Save();

                // rpm = Hz × factor, for example 50 × 58.2 = 2910.
                numericUpDownSpins.Value = numericUpDownHz.Value * (decimal)Settings.Default.RpmPerHz;

                labelSerie.Text = currentStage["Serie"].ToString();
                labelQ.Text = currentStage["QNominal"].ToString();
                // Nominal pump head = stage count × head at QNominal, converted by Localization
                // and shown to two decimals.
                labelNominalHead.Text = ((double)numericUpDownStagesQty.Value * Localization.getHeadValue(head(double.Parse(currentStage["QNominal"].ToString())))).ToString("f2");

                // bool.Parse accepts only "True" or "False" in any case. For such stages the shaft
                // combo is locked on its second entry.
                if (bool.Parse(stage["IsEnergoefficient"].ToString()))
                {
                    comboBoxShaft.Enabled = false;
                    comboBoxShaft.SelectedIndex = 1;
                }
                else
                {
                    comboBoxShaft.Enabled = true;
                }
            }
            else
            {
                // If no row matches, currentStage and ROWID keep the previous stage, and the steps
                // below go on using it.
                if (Settings.Default.Locale == "en-US")
                {
                    MessageBox.Show("Could not found the selected stage");
                }
                else
                {
                    MessageBox.Show("Ступень не найдена!");
                }
            }

            conn.Close();
            conn.Dispose();

            conn = new SQLiteConnection("Data Source=" + Settings.Default.DataSource);
            conn.Open();

            // Looks up the series diameter and series US name through the stage's Serie, with the
            // same two-name match as the first query.
            string SQL2 = "SELECT Serie.DiamMM, Serie.SerieUS FROM Serie LEFT JOIN Stage ON (TRIM(Stage.Serie) = TRIM(Serie.Serie)) WHERE( Stage.Stage = TRIM(@stage)) OR ( Stage.StageEn = TRIM(@stage))";
            Console.WriteLine(SQL2);
            var command2 = new SQLiteCommand(SQL2, conn);
            command2.Parameters.AddWithValue("@stage", this.comboBoxStage.Text.Trim());
            SQLiteDataReader series = command2.ExecuteReader();
            if (series.Read())
            {
                this.labelSerieDiameter.Text = series[0].ToString(); //диаметр серии            
                this.labelSerie.Text = currentStage["Serie"].ToString() + " (" + series[1].ToString() + ")";
                // The diameter is converted by Localization, and a comma decimal separator is
                // changed to a dot, so "101,60" is shown as "101.60".
                this.labelSerieDiameter.Text = Localization.getDiameterValue(double.Parse(series[0].ToString())).ToString("f2").Replace(",",".");
            }
            else
            {
                this.labelSerieDiameter.Text = "";
            }
            conn.Close();
            conn.Dispose();            

            // Recalculation and redraw run only after currentStage, ROWID and RpmPerHz hold the
            // new stage.
            UpdateCapacityByFrequency();
            CreateChart(this.zedGraphControl1);
            CreateChartPoly(this.zedGraphControl2);
            CalculateShaftPower();

            // For a 50 Hz stage in the en-US locale, the Hz box is moved to 60 after everything
            // has been drawn at the stage's own frequency.
            if ((int.Parse(currentStage["Hz"].ToString()) == 50) && (Settings.Default.Locale == "en-US"))
            {
                numericUpDownHz.Value = 60;
            }
        }

        void ButtonUpdateChartClick(object sender, EventArgs e)
        {
            // Only writes the status text. The chart itself is redrawn by the other handlers.
            toolStripStatusXY.Text = getString("_chart_updated");
        }

        /// <summary>
        /// Asks for a file name, renders the active tab's chart off-screen at high resolution, and
        /// writes it to a one-page A4 PDF. If the save succeeds, the PDF is opened.
        /// </summary>
        void SavePdf()
        {
            // SaveFileDialog can change the process's current directory, so it is saved here and
            // restored on both the error path and the success path.
            string path = Directory.GetCurrentDirectory();

            SaveFileDialog fd = new SaveFileDialog();

            if (Settings.Default.Locale == "en-US")
            {
                fd.Title = "Save as  PDF";
            }
            else
            {
                fd.Title = "Сохранение графика в формате PDF";
            }

            fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // The default name is the stage text, "-", the pump head passed through RoundTo50,
            // "@", and the rpm with no decimals.
            fd.FileName = comboBoxStage.Text + "-" + RoundTo50(numericUpDownPumpHead.Value)  +  "@"+ numericUpDownSpins.Value.ToString("f0");
            fd.Filter = "Adobe Acrobat  (*.PDF)|*.pdf|All Files (*.*)|*.*";
            fd.FilterIndex = 1;

            if (fd.ShowDialog() == DialogResult.OK)
            {
                using ZedGraphControl zgc = new ZedGraphControl();
               
                // Tab 0 holds the main curve chart. Any other tab is drawn with the poly chart
                // builders.
                if (tabControl1.SelectedIndex == 0)
                {
                    // InitChart hands the range boxes and the shaft warning over to the new chart: the window's chart keeps its own
                    BoxObj[] boxes = { boxRecommended, boxNominal, boxPower };
                    TextObj warning = shaftWarning;
                    InitChart(zgc);
                    CreateChart(zgc);
                    boxRecommended = boxes[0]; boxNominal = boxes[1]; boxPower = boxes[2]; shaftWarning = warning;
                }
                else
                {
                    InitChartPoly(zgc);
                    CreateChartPoly(zgc);
                }
                // This pixel size, with the 300 dpi set below, gives 2200 × 72 / 300 = 528 pt by
                // 1700 × 72 / 300 = 408 pt. Placed at x = 40 on A4 (595 pt wide), the image ends
                // at x = 568.
                zgc.Width  = 2200;
                zgc.Height = 1700;
                zgc.BorderStyle = BorderStyle.None;
                                
                GraphPane pane = zgc.GraphPane;
                pane.Border.IsVisible = false;
                
                // The title follows the hide-title menu, so the exported chart can leave it out
                // while the window still shows it.
                pane.Title.IsVisible = !hideChartTitleToolStripMenuItem.Checked;
                pane.Title.FontSpec.Size = 10F;
                                
                pane.YAxis.Scale.FontSpec.Size = 9;
                pane.XAxis.Scale.FontSpec.Size = 9;
                pane.YAxis.Scale.FontSpec.Size = 9;
                foreach (Y2Axis y2 in pane.Y2AxisList)
				{
                    y2.Scale.FontSpec.Size = 9;
                }
                
                using Image chartImage = zgc.GetImage();
                using Bitmap bm = new Bitmap(chartImage);
                // SetResolution changes only the dpi metadata, not the pixels. That metadata
                // drives the point size worked out in DrawImage.
                bm.SetResolution(300, 300);
                
                PdfDocument myDocument = new PdfDocument();
                
                var myPage = myDocument.Pages.Add(new PdfPage());
                myPage.Orientation = PdfSharp.PageOrientation.Portrait;
                myPage.Size = PageSize.A4;
                
                var gfx = XGraphics.FromPdfPage(myDocument.Pages[0]);
                
                using MemoryStream png = new MemoryStream();
                // The bitmap goes through an in-memory PNG because XImage.FromStream loads the
                // image from a stream.
                bm.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                XImage image = XImage.FromStream(png);
                
                // Width and height in points = pixels × 72 / dpi. The image is drawn at 40 pt from
                // the top-left corner.
                gfx.DrawImage(image, 40, 40, bm.Width * 72 / bm.HorizontalResolution, bm.Height * 72 / bm.VerticalResolution);
                
                try
                {
                    // An IOException, for example when the target file is open in another program,
                    // is shown to the user. The method then restores the directory and returns.
                    myDocument.Save(fd.FileName);
                }
                catch (System.IO.IOException ioe)
                {
                    System.Windows.Forms.MessageBox.Show(ioe.Message);
                    Directory.SetCurrentDirectory(path);
                    return;
                }
                myDocument.Close();
               
                this.toolStripStatusXY.Text = getString("_chart_saved");

                try
                {
                    // Opens the saved PDF with the system's associated program. Any failure here
                    // is ignored because the file is already saved.
                    Process.Start(fd.FileName);
                }
                catch
                {
                }
                Directory.SetCurrentDirectory(path);
            }            
        }

        /// <summary>
        /// The menu item and the toolbar button both lead to SavePdf.
        /// </summary>
        void СохранитьPDFToolStripMenuItemClick(object sender, EventArgs e)
        {
            SavePdf();
        }

        void PdfToolStripButtonClick(object sender, EventArgs e)
        {
            SavePdf();
        }

        /// <summary>
        /// Sets the minimum rpm to minimum Hz × RpmPerHz. A NumericUpDown throws
        /// ArgumentOutOfRangeException for a value outside its range, and the catch swallows it, so
        /// the poly chart is redrawn anyway.
        /// </summary>
        void NumericUpDownMinValueChanged(object sender, EventArgs e)
        {
            try
            {
                numericUpDownMinSpin.Value = (decimal)((double) numericUpDownMin.Value * Settings.Default.RpmPerHz);
            }
            catch { }

            CreateChartPoly(zedGraphControl2);
        }

        void NumericUpDownMaxValueChanged(object sender, EventArgs e)
        {
            // The maximum is pulled up to the minimum. Setting Value runs this handler again, and
            // that second pass finds the two equal and only converts to rpm.
            if (numericUpDownMax.Value < numericUpDownMin.Value)
            {
                numericUpDownMax.Value = numericUpDownMin.Value;
                toolStripStatusXY.Text = getString("_minimax");
            }
            
            try
            {
                numericUpDownMaxSpin.Value = (decimal)((double) numericUpDownMax.Value * Settings.Default.RpmPerHz);
            }
            catch { }

            CreateChartPoly(zedGraphControl2);
        }

        void NumericUpDownStepValueChanged(object sender, EventArgs e)
        {
            try
            {
                numericUpDownStepSpin.Value = (decimal)((double) numericUpDownStep.Value * Settings.Default.RpmPerHz);
            }
            catch { }

            CreateChartPoly(zedGraphControl2);
        }

        /// <summary>
        /// Shows the data coordinates under the pointer on the poly chart as a tooltip. Outside any
        /// chart area it clears the tooltip and the status text.
        /// </summary>
        bool ZedGraphControl2MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            PointF mousePt = new PointF(e.X, e.Y);
            GraphPane gp = sender.MasterPane.FindChartRect(mousePt);
			if (gp != null)
			{
				double xValue, yValue;
				gp.ReverseTransform(mousePt, out xValue, out yValue);

                // If the pointer maps to the same data point as last time, the method returns
                // false and ZedGraph continues with its own handling. The tooltip is not set
                // again.
                if (xValue == this.prevMouseX2 && yValue == this.prevMouseY2)
                {
				    return false;
				}

                this.prevMouseX2 = xValue;
                this.prevMouseY2 = yValue;
				
                toolTip.IsBalloon = false;

                toolTip.ToolTipTitle = "";
                toolTip.SetToolTip(zedGraphControl2, getString("_capacity") + ": " + xValue.ToString("f1") + " " + Localization.getCapacityUnit() + " \n" + getString("_head") + ": " + yValue.ToString("f1") + " " + Localization.getHeadUnit());
			}
			else
			{
				toolTip.SetToolTip(zedGraphControl2, "");
                this.toolStripStatusXY.Text = "";
			}
            return true;
        }

        /// <summary>
        /// Applies the same menu cleanup and Tag-based labelling as the main chart, but adds no
        /// items of its own.
        /// </summary>
        void ZedGraphControl2ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                if ((string) item.Tag == "set_default")
                {
                    menuStrip.Items.Remove(item);
                    break;
                }
            }
            
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                if ((string)item.Tag == "show_val")
                {
                    menuStrip.Items.Remove(item);
                    break;
                }
            }

            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                try
                {
                    item.Text = getString(item.Tag.ToString());
                }
                catch { }
            }
        }

        void unitCalcItem_Click(object sender, EventArgs e)
        {
            // Opens the pump-units dialog with the current stage, speed and heads. The per-stage
            // head is the picked head divided by the stage count, for example 1200 / 200 = 6, so
            // the stage count must not be zero because decimal division by zero throws. Math.Round
            // rounds the picked capacity to a whole number, with .5 cases going to the even
            // neighbour.
            new PumpUnitsForm(this)
            {
                currentStage = this.currentStage,
                stageId = currentStage["Stage"].ToString(),
                stageIdEn = comboBoxStage.SelectedItem.ToString(),
                stagesQty = this.numericUpDownStagesQty.Value,
                rpm = this.numericUpDownSpins.Value,
                currentStageHead = (decimal)this.pickedHead / this.numericUpDownStagesQty.Value,
                targetHead = this.numericUpDownPumpHead.Value,
                userPickedQ = Math.Round(this.pickedQ),
            }.ShowDialog();
        }

        ZedGraphControl GetActiveZgc()
        {
            // Tab 0 uses zedGraphControl1. Every other tab uses zedGraphControl2.
            return tabControl1.SelectedIndex == 0 ? zedGraphControl1 : zedGraphControl2;
        }

        void NumericUpDownMinHzValueChanged(object sender, EventArgs e)
        {
            try
            {
                // This is the reverse of the Hz-to-rpm handlers: Hz = rpm / RpmPerHz, for example
                // 2910 / 58.2 = 50. The new Hz value fires that box's handler, which multiplies
                // back and redraws. The exchange stops once neither value changes.
                numericUpDownMin.Value = (decimal)((double) numericUpDownMinSpin.Value / Settings.Default.RpmPerHz);
            }
            catch { }
        }

        void NumericUpDownMaxHzValueChanged(object sender, EventArgs e)
        {
            try
            {
                numericUpDownMax.Value = (decimal)((double) numericUpDownMaxSpin.Value / Settings.Default.RpmPerHz);
            }
            catch { }
        }

        void NumericUpDownStepHzValueChanged(object sender, EventArgs e)
        {
            try
            {
                numericUpDownStep.Value = (decimal)((double) numericUpDownStepSpin.Value / Settings.Default.RpmPerHz);
            }
            catch { }
        }

        /// <summary>
        /// Horizontal pan and zoom are turned off while the zoom stack is unwound, then turned back
        /// on. Both axes are set to start at 0.
        /// </summary>
        private void ZoomReset()
        {
            var zgc = this.GetActiveZgc();
            zgc.IsEnableHPan = false;
            zgc.IsEnableHZoom = false;

            // Runs ZoomOut one more time than twice the stack depth, so a stack of 3 gets 7 calls.
            for (int c = zgc.GraphPane.ZoomStack.Count * 2; c >= 0; c--)
            {
                zgc.ZoomOut( GetActiveZgc().GraphPane );
            }

            zgc.GraphPane.XAxis.Scale.Min = 0;
            zgc.GraphPane.YAxis.Scale.Min = 0;
            zgc.IsEnableHPan = true;
            zgc.IsEnableHZoom = true;
        }

        void ZoomUndoToolStripButtonClick(object sender, EventArgs e)
        {
            ZoomReset();
        }

        void ZedGraphControl1ScrollProgressEvent(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
        {
            // While scrolling, the status bar shows the current X-axis maximum.
            toolStripStatusXY.Text = sender.GraphPane.XAxis.Scale.Max.ToString();
        }

        void МощностьВаловToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShaftForm frm = new ShaftForm();
            frm.ShowDialog();
        }

        /// <summary>
        /// Switches to the asynchronous motor and takes the factor again from the current stage
        /// row, so PickStage must already have filled currentStage.
        /// </summary>
        void Асинхронный2910При50ГцToolStripMenuItemClick(object sender, EventArgs e)
        {
            asyncToolStripMenuItem.Checked = true;
            pmmToolStripMenuItem.Checked = false;
            Settings.Default.RpmPerHz = double.Parse(currentStage["Frequency"].ToString()) / double.Parse(currentStage["Hz"].ToString());
            Settings.Default.Save();
            // Hz / 50 × (factor × 50) equals Hz × factor. For example, 45 Hz with factor 58.2
            // gives 2619 rpm.
            numericUpDownSpins.Value = (decimal)((double)numericUpDownHz.Value / 50.00 * (Settings.Default.RpmPerHz * 50.00));
            numericUpDownMinSpin.Value = (decimal)((double) numericUpDownMin.Value / 50.00 * (Settings.Default.RpmPerHz * 50.00));
            numericUpDownMaxSpin.Value = (decimal)((double) numericUpDownMax.Value / 50.00 * (Settings.Default.RpmPerHz * 50.00));
            numericUpDownStepSpin.Value = (decimal)((double) numericUpDownStep.Value / 50.00 * (Settings.Default.RpmPerHz * 50.00));
            CreateChart(zedGraphControl1);
            CreateChartPoly(zedGraphControl2);
        }

        void Вентильный3000ОбПри50ГцToolStripMenuItemClick(object sender, EventArgs e)
        {
            asyncToolStripMenuItem.Checked = false;
            pmmToolStripMenuItem.Checked = true;
            // The pmm setting uses a fixed 60 rpm per Hz, so 50 Hz becomes 3000 rpm in each spin
            // box set below.
            Settings.Default.RpmPerHz = 60.00;
            Settings.Default.Save();
            numericUpDownSpins.Value = (decimal)((double)numericUpDownHz.Value / 50.00 * (Settings.Default.RpmPerHz * 50.00));
            numericUpDownMinSpin.Value = (decimal)((double) numericUpDownMin.Value / 50.00 * (Settings.Default.RpmPerHz * 50.00));
            numericUpDownMaxSpin.Value = (decimal)((double) numericUpDownMax.Value / 50.00 * (Settings.Default.RpmPerHz * 50.00));
            numericUpDownStepSpin.Value = (decimal)((double) numericUpDownStep.Value / 50.00 * (Settings.Default.RpmPerHz * 50.00));
            CreateChart(zedGraphControl1);
            CreateChartPoly(zedGraphControl2);
        }

        /// <summary>
        /// Changing the shaft or the sigma selection only recalculates shaft power. The charts are
        /// not redrawn.
        /// </summary>
        void ComboBoxShaftSelectedIndexChanged(object sender, EventArgs e)
        {
            CalculateShaftPower();
        }

        void ComboBoxSigmaSelectedIndexChanged(object sender, EventArgs e)
        {
            CalculateShaftPower();
        }
    }
}
