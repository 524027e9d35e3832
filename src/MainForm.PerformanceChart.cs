/*
 * Draws a pump's performance chart (head, shaft power and efficiency against capacity) on a
 * ZedGraph control and handles the menu, toolbar and input events around it. CreateChart evaluates
 * the per-stage head, power and efficiency functions over the currentStage row's capacity range.
 * It scales them by stage count and by the ratio of numericUpDownSpins to the stage's Frequency:
 * capacity linearly, head squared, power cubed. It then sets axis limits, curves and a localized
 * title, places the recommended-range and nominal boxes, and fills the maximum-power labels and
 * the shaft warning. The density, speed and frequency handlers save settings and redraw, with
 * speed and frequency feeding each other through their ValueChanged events. The mouse-move handler
 * undoes the same scaling to show values under the cursor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Data.SQLite;
using ZedGraph;
using Cursors = System.Windows.Forms.Cursors;

namespace Calrilio.ESP.Calculator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Rebuilds the whole pane on every call, so any handler can call it after changing an
        /// input. It also writes the power labels and the MaxWorkingPumpPower and
        /// MaxAllowedPumpPower fields as side effects.
        /// </summary>
        public void CreateChart(ZedGraphControl zgc)
        {
            // Nominal pump power is the stage power at QNominal, divided by 1000, times the stage
            // count, then converted to the display unit. No speed correction is applied here.
            labelPowerNom.Text = (Localization.getPowerValue(1 / 1000.0 * (double)numericUpDownStagesQty.Value * power(double.Parse(currentStage["QNominal"].ToString()))).ToString("f2"));

            // Applies the cube of the speed ratio to the nominal power. For example, spins at 1.1
            // times the stage Frequency multiply the power by 1.331.
            labelPowerCurrent.Text = (Math.Pow((double)numericUpDownSpins.Value / double.Parse(currentStage["Frequency"].ToString()), 3) * Localization.getPowerValue(1 / 1000.0 * (double)numericUpDownStagesQty.Value * power(double.Parse(currentStage["QNominal"].ToString())))).ToString("f2");
            
            GraphPane myPane = zgc.GraphPane;
            myPane.Border.IsVisible = false;
            myPane.Title.IsVisible = !hideChartTitleToolStripMenuItem.Checked;

            AdjustChartFonts();

            // Подпись для оси Y
            if (Properties.Settings.Default.Locale == "en-US")
            {
                myPane.YAxis.Title.Text = "Head, " + Localization.getHeadUnit();
                myPane.XAxis.Title.Text = "Capacity, " + Localization.getCapacityUnit();
                myPane.Y2Axis.Title.Text = "Power, " + Localization.getPowerUnit();
                yAxis3.Title.Text = "Eff, %";
            }
            else
            {
                myPane.YAxis.Title.Text = "Напор, " + Localization.getHeadUnit();
                myPane.XAxis.Title.Text = "Подача, " + Localization.getCapacityUnit();
                myPane.Y2Axis.Title.Text = "Мощность, " + Localization.getPowerUnit();
                yAxis3.Title.Text = "КПД, %";
            }

            // Without clearing, each redraw would add a second set of curves on top of the
            // previous ones.
            myPane.CurveList.Clear();
            // Очищаем список кривых, если надо перерисовать график

            // Создадим список точек
            PointPairList headPoints = new PointPairList();
            PointPairList efficiencyPoints = new PointPairList();
            PointPairList powerPoints = new PointPairList();
            // Координаты точек
            int iMax = int.Parse(currentStage["QAllowedMax"].ToString());
            double maxHead = 0;
            double maxPower = 0;

            double h, p, x;
            // The step is one fiftieth of the allowed range, but the loop below starts at zero,
            // not QAllowedMin. For example, with min 100 and max 600 the step is 10 and the loop
            // produces 61 points from 0 to 600.
            double step = ((int.Parse(currentStage["QAllowedMax"].ToString()) - int.Parse(currentStage["QAllowedMin"].ToString())) / 50.0);

            // i is a capacity at the stage's base speed, and the per-stage functions are evaluated
            // there before affinity scaling.
            for (double i = 0; i <= iMax; i += step)
            {
                double tempHead = head(i);
                double tempEfficiency = efficiency(i);
                double tempPower = power(i) / 1000.0;
                // Head scales with the stage count and the square of the speed ratio.
                tempHead = (double)numericUpDownStagesQty.Value * tempHead * Math.Pow((double)numericUpDownSpins.Value / double.Parse(currentStage["Frequency"].ToString()), 2);

                if (measureUnits.Head == MeasureSettings.HeadUnit.psihead)
                {
                    // In psi head mode the head is multiplied by density/1000, so a density of 850
                    // gives 0.85 of the water head.
                    tempHead = tempHead * (double)numericUpDownDencity.Value / 1000;
                }

                // Power scales with the stage count and the cube of the speed ratio, and is then
                // weighted by density/1000 like the head.
                tempPower = (double)numericUpDownStagesQty.Value * tempPower * Math.Pow((double)numericUpDownSpins.Value / double.Parse(currentStage["Frequency"].ToString()), 3);
                tempPower = tempPower * (double)numericUpDownDencity.Value / 1000;

                // Capacity scales linearly with speed. With spins 10% above Frequency, base
                // capacity 300 plots at 330.
                x = i * (double)numericUpDownSpins.Value / double.Parse(currentStage["Frequency"].ToString());

                // Conversion to display units happens after all scaling, so the maxima below are
                // in display units.
                h = Localization.getHeadValue(tempHead);
                p = Localization.getPowerValue(tempPower);
                x = Localization.getCapacityValue(x);

                // Добавляем в список точку
                headPoints.Add(x, h);
                efficiencyPoints.Add(x, tempEfficiency);
                powerPoints.Add(x, p);

                //Отметим максимумы оси Y1 и Y2
                if (h > maxHead)
                {
                    maxHead = h;
                }
                if (p > maxPower)
                {
                    maxPower = p;
                }
            }

            // The X limit uses the Hz ratio rather than the rpm ratio, plus a 10% margin. For iMax
            // 600 at 55 Hz on a 50 Hz stage, the limit is 1.1 × 600 × 1.1 = 726 before unit
            // conversion.
            myPane.XAxis.Scale.Max = 1.1 * Localization.getCapacityValue(iMax) * (double)numericUpDownHz.Value / double.Parse(currentStage["Hz"].ToString());
            myPane.YAxis.Scale.Max = (maxHead) * 1.1;
            // The power axis gets twice the usual headroom, so with a maximum of 50 the axis ends
            // at 110 and the power curve stays in the lower half.
            myPane.Y2Axis.Scale.Max = (maxPower) * 1.1 * 2;
            // The efficiency axis is fixed at 0–100 percent. The efficiency curve is attached to
            // it through YAxisIndex below.
            yAxis3.Scale.Max = 100;
            // Значения по-умолчанию для типа точки
            SymbolType my1st_point_shape = SymbolType.Diamond;

            SymbolType my3rd_point_shape = SymbolType.Circle;
            SymbolType my2sd_point_shape = SymbolType.Square;

            myPane.Legend.IsVisible = true;

            // One menu item controls both the legend and the point symbols. Unchecking it hides
            // the legend and draws lines without symbols.
            if (!legendToolStripMenuItem.Checked)
            {
                my1st_point_shape = SymbolType.None;
                my3rd_point_shape = SymbolType.None;
                my2sd_point_shape = SymbolType.None;
                myPane.Legend.IsVisible = false;
            }

            // Добавим кривую с заданным типом точки
            LineItem curve = myPane.AddCurve("Напор", headPoints, Color.Red, my1st_point_shape);

            curve.Symbol.Fill = new Fill(Color.White);
            curve.Line.IsAntiAlias = true;

            curve.Line.Width = 2.0F;
            curve.Line.IsSmooth = true;

            PointPairList overflowPoints = new PointPairList();

            double tempLocShaftPower;

            // Collects every power point at or above the shaft limit in locShaftPower. This is
            // skipped when that text does not parse as a double. Both values are compared in the
            // converted display unit.
            if (double.TryParse(locShaftPower.Text, out tempLocShaftPower))
            {
                foreach (var element in powerPoints)
                {
                    if (element.Y >= tempLocShaftPower)
                    {
                        overflowPoints.Add(element);
                    }
                }
            }

            // The list's Capacity stays 0 until the first Add, so this branch runs only when at
            // least one point reached the limit.
            if (overflowPoints.Capacity > 0)
            {
                // The overflow points are drawn in dark red on the Y2 power axis, tracing the part
                // of the power curve above the limit.
                curve = myPane.AddCurve("Переполнение", overflowPoints, Color.DarkRed, my3rd_point_shape);
                curve.Line.Width = 2.0F;
                curve.Line.IsAntiAlias = true;
                curve.IsY2Axis = true;
            }

            curve = myPane.AddCurve("Мощность", powerPoints, Color.FromArgb(255, 0, 174, 239), my3rd_point_shape);
            curve.Symbol.Fill = new Fill(Color.White);
            curve.Line.Width = 2.0F;
            curve.Line.IsAntiAlias = true;
            curve.IsY2Axis = true;
            curve.Line.IsSmooth = true;

            curve = myPane.AddCurve("КПД", efficiencyPoints, Color.FromArgb(255, 0, 166, 81), my2sd_point_shape);
            curve.Symbol.Fill = new Fill(Color.White);
            curve.Line.Width = 2.0F;
            curve.Line.IsAntiAlias = true;
            curve.Line.IsSmooth = true;
            // Index 1 selects the second Y axis in the pane's list, which carries the fixed 0–100
            // efficiency scale.
            curve.YAxisIndex = 1;
            

            if (Properties.Settings.Default.Locale == "en-US")
            {
                string st = comboBoxStage.Text;
                // Drops everything from the first "@" onward, so "XYZ@60Hz" becomes "XYZ". An "@"
                // at position 0 is left in place because the test is > 0.
                if (st.IndexOf("@") > 0)
                {
                    st = st.Substring(0, st.IndexOf("@"));
                }
                
                myPane.Title.Text = " Pump Performance Curves   ";
                myPane.Title.Text = myPane.Title.Text + st + " ";
                if (isSetUnit())
                {
                    myPane.Title.Text = myPane.Title.Text + Localization.typeOfAssemblyAbbr(this.unitTypeOfAssembly) + " " + Localization.solidsMgToArx(unitSolids) + " " + this.unitResistance + " " + Localization.shaftMpaToSx(comboBoxSigma.Text) + " ";
                }
                // The head is converted to display units before it is passed to RoundTo50, unlike
                // the Russian branch, which passes the raw value.
                myPane.Title.Text = myPane.Title.Text + Math.Round(numericUpDownStagesQty.Value) + "STG (" + RoundTo50(Convert.ToDecimal(Localization.getHeadValue((double)numericUpDownPumpHead.Value))) + " " + Localization.getHeadUnit() + ")";
                
                // Commas are replaced with dots so the English title always uses a dot decimal
                // separator, whatever the current culture formats.
                myPane.Title.Text = myPane.Title.Text + Environment.NewLine + "RPM: " + numericUpDownSpins.Value.ToString("f0") + "    Hz: " + numericUpDownHz.Value.ToString("f1").Replace(",", ".") + "    Gravity: " + Localization.getDencityValue((double)numericUpDownDencity.Value).ToString("f1").Replace(",", ".") + " " + Localization.getDencityUnit();
                // Differential pressure is density × 9.81 × head / 1,000,000. For density 1000 and
                // head 2000 this is 19.62 before getPressureValue converts it.
                myPane.Title.Text = myPane.Title.Text + Environment.NewLine + " Differential pressure: " + Localization.getPressureValue((double)(numericUpDownDencity.Value * 9.81m * numericUpDownPumpHead.Value / 1000000m)).ToString("f2").Replace(",", ".") + " " + Localization.getPressureUnit();

            }
            else
            {
                myPane.Title.Text = "Характеристики насоса " + comboBoxStage.Text + "-" + RoundTo50(numericUpDownPumpHead.Value);

                if (QAdjusted != 0)
                {
                    string[] splits = comboBoxStage.Text.Split(new[] { '-' });
                    // Keeps the first dash-separated part of the stage name and substitutes the
                    // adjusted capacity. "ABC-125" with QAdjusted 140 becomes "ABC-140-head
                    // (ABC-125)".
                    myPane.Title.Text = "Характеристики насоса " + splits[0] + "-" + QAdjusted.ToString("f0") + "-" + RoundTo50(numericUpDownPumpHead.Value) + " (" + comboBoxStage.Text + ")";
                }
                if (!isSetUnit())
                {
                    myPane.Title.Text = myPane.Title.Text + " (" + Math.Round(numericUpDownStagesQty.Value) + ") ";
                }

                if (isSetUnit())
                {
                    myPane.Title.Text = myPane.Title.Text + Environment.NewLine + "Модуль-секции (количество ступеней): " + unitSetString + " (" + Math.Round(numericUpDownStagesQty.Value) + ") " +
                        Environment.NewLine + "Содержание КВЧ, мг/л: " + unitSolids;
                    if (!unitTypeOfAssembly.Equals(string.Empty))
                    {
                        // "_или_" becomes a line break followed by "или ", and any remaining
                        // underscores become spaces.
                        myPane.Title.Text = myPane.Title.Text + Environment.NewLine +
                        "Коррозионностойкость: " + unitResistance.Replace("_или_", Environment.NewLine + "или ").Replace("_", " ");
                    }
                    // Substring(2) drops the first two characters of unitTypeOfAssembly.
                    myPane.Title.Text = myPane.Title.Text + Environment.NewLine + "Тип сборки: " + unitTypeOfAssembly.Substring(2);
                }
                myPane.Title.Text = myPane.Title.Text + Environment.NewLine + "Частота: " + numericUpDownSpins.Value.ToString("f0") + " об./мин – " + numericUpDownHz.Value.ToString("f1") + " Гц " +
                    Environment.NewLine + "Плотность рабочей жидкости: " + Localization.getDencityValue((double)numericUpDownDencity.Value).ToString("f1") + " " + Localization.getDencityUnit();

                myPane.Title.Text = myPane.Title.Text + Environment.NewLine + "Развиваемое  давление: " + Localization.getPressureValue((double)(numericUpDownDencity.Value * 9.81m * numericUpDownPumpHead.Value / 1000000m)).ToString("f2").Replace(",", ".") + " " + Localization.getPressureUnit();

            }
            // Вызываем метод AxisChange (), чтобы обновить данные об осях.
            // В противном случае на рисунке будет показана только часть графика,
            // которая умещается в интервалы по осям, установленные по умолчанию
            zgc.AxisChange();
            // Обновляем график
            zgc.Invalidate();

            //Draw efficiency range

            try
            {
                // Everything from here to the end is inside a try with an empty catch. A parse
                // failure leaves the boxes and labels as they were after the last successful call.
                double Qtemp;
                double QNominal;
                double QMin;
                double QMax;

                // With an adjusted capacity, the recommended range keeps its width but is
                // re-centred on QAdjusted. For min 100, max 200 and QAdjusted 180, the range
                // becomes 130 to 230.
                if (QAdjusted != 0)
                {
                    Qtemp = QAdjusted;
                    QNominal = double.Parse(currentStage["QNominal"].ToString());
                    QMin = double.Parse(currentStage["QRecomendedMin"].ToString());
                    QMax = double.Parse(currentStage["QRecomendedMax"].ToString());

                    double Qop = QMax - QMin;
                    QMin = Qtemp - 0.5 * Qop;
                    QMax = Qtemp + 0.5 * Qop;
                }
                else
                {
                    Qtemp = double.Parse(currentStage["QNominal"].ToString());
                    QMin = double.Parse(currentStage["QRecomendedMin"].ToString());
                    QMax = double.Parse(currentStage["QRecomendedMax"].ToString());
                }

                // Calculate box horizontal size
                // Location.X

                boxRecommended.Location.X = Localization.getCapacityValue(Calculate.Q(QMin, decimal.Parse(currentStage["Frequency"].ToString()), numericUpDownSpins.Value));
                // The box width is the difference between the two edge capacities after each
                // passes through Calculate.Q with the same frequency and speed arguments.
                boxRecommended.Location.Width = Localization.getCapacityValue(Calculate.Q(QMax, decimal.Parse(currentStage["Frequency"].ToString()), numericUpDownSpins.Value) - Calculate.Q(QMin, decimal.Parse(currentStage["Frequency"].ToString()), numericUpDownSpins.Value));

                // Draw current work line ( shaderfill line )

                double halfBase = Localization.getCapacityValue(0.0025 * Calculate.Q(double.Parse(currentStage["QNominal"].ToString()), decimal.Parse(currentStage["Frequency"].ToString()), numericUpDownSpins.Value));

                boxNominal.Location.Width = 2 * halfBase;
                // Centres the marker on Qtemp, which is QAdjusted when it is set and QNominal
                // otherwise.
                boxNominal.Location.X = -halfBase + Localization.getCapacityValue(Calculate.Q(Qtemp, decimal.Parse(currentStage["Frequency"].ToString()), numericUpDownSpins.Value));

                // Calc min and max of power curve
                double tempPumpPower, tempPower, QrangeFrom, QrangeTo, QrangeStep;

                // The field is reset before scanning so that a smaller result than the previous
                // call can replace it.
                MaxWorkingPumpPower = 0;
                tempPumpPower = 0;
                tempPower = 0;

                QrangeFrom = QMin;
                QrangeTo = QMax;

                // Samples 101 points across the recommended range at base speed. The speed factor
                // is a positive constant, so it is applied once after the maximum is found.
                QrangeStep = (QrangeTo - QrangeFrom) / 100;

                for (var i = QrangeFrom; i <= QrangeTo; i += QrangeStep)
                {
                    tempPower = power(i) / 1000.0;
                    tempPumpPower = (double)numericUpDownStagesQty.Value * tempPower;

                    if (tempPumpPower > MaxWorkingPumpPower)
                    {
                        MaxWorkingPumpPower = tempPumpPower;
                    }
                }

                // Unlike the plotted curve, this maximum is not weighted by density/1000.
                MaxWorkingPumpPower *= Math.Pow((double)numericUpDownSpins.Value / double.Parse(currentStage["Frequency"].ToString()), 3);

                labelPowerMax.Text = Localization.getPowerValue(MaxWorkingPumpPower).ToString("F2");
                if (Properties.Settings.Default.Locale == "en-US")
                {
                    labelMaxPower.Text = "Max in recommended range, " + Localization.getPowerUnit();
                }
                else
                {
                    labelMaxPower.Text = "Макс. в раб. диапазоне, " + Localization.getPowerUnit();
                }

                MaxAllowedPumpPower = 0;
                tempPower = 0;
                QrangeFrom = double.Parse(currentStage["QAllowedMin"].ToString());
                QrangeTo = double.Parse(currentStage["QAllowedMax"].ToString());
                // The allowed range is sampled five times finer (500 steps) than the recommended
                // range.
                QrangeStep = (QrangeTo - QrangeFrom) / 500;

                for (var i = QrangeFrom; i <= QrangeTo; i += QrangeStep)
                {
                    tempPower = power(i) / 1000.0;
                    tempPumpPower = (double)numericUpDownStagesQty.Value * tempPower;

                    if (tempPumpPower > MaxAllowedPumpPower)
                    {
                        MaxAllowedPumpPower = tempPumpPower;
                    }
                }

                MaxAllowedPumpPower *= Math.Pow((double)numericUpDownSpins.Value / double.Parse(currentStage["Frequency"].ToString()), 3);

                labelPowerAllowed.Text = Localization.getPowerValue(MaxAllowedPumpPower).ToString("F2");

                if (Properties.Settings.Default.Locale == "en-US")
                {
                    labelAllowedPower.Text = "Max, " + Localization.getPowerUnit();
                }
                else
                {
                    labelAllowedPower.Text = "Макс. во всем диапазоне, " + Localization.getPowerUnit();
                }

                // Draw warning object if calculated power is larger than transferable shaft power through given yield strength.
                try
                {
                    // Compares the formatted label text, already unit-converted and rounded to two
                    // decimals, with the shaft limit text. An unparsable value lands in the inner
                    // catch, which hides the warning.
                    if (double.Parse(labelPowerAllowed.Text) > double.Parse(locShaftPower.Text))
                    {
                        if (Properties.Settings.Default.Locale == "en-US")
                        {
                            shaftWarning.Text = "WARNING" + Environment.NewLine + "The consumed pump power exceeds shaft " + Environment.NewLine +
                                "brake power limit for given yield strength σy!";
                        }
                        else
                        {
                            shaftWarning.Text = "Потребляемая мощность насоса " + Environment.NewLine +
                                "превышает предельную передаваемую мощность вала " + Environment.NewLine + " заданной прочности";
                        }
                        // The warning is positioned in graph coordinates. With a converted iMax of
                        // 600 and maxHead 1400, it sits at x 333 and y 1000.
                        shaftWarning.Location.X = Localization.getCapacityValue(iMax) / 1.8;
                        shaftWarning.Location.Y = maxHead / 1.4;
                        shaftWarning.IsVisible = true;
                    }
                    else
                    {
                        shaftWarning.IsVisible = false;
                    }
                }
                catch { shaftWarning.IsVisible = false; }
            }
            catch { }
            
        }
        
        /// <summary>
        /// Closes whichever form is active at the moment of the click.
        /// </summary>
        void ExitToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Close the application
            ActiveForm.Close();
        }
        
        void AboutToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Shown modally, so the main form waits until the about box closes.
            AboutBox ab = new AboutBox();
            ab.ShowDialog();
        }

        void PrintPreviewToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Acts on whichever chart control GetActiveZgc returns.
            GetActiveZgc().DoPrintPreview();
        }
        
        void PrintToolStripMenuItemClick(object sender, EventArgs e)
        {
            GetActiveZgc().DoPrint();
        }


        /// <summary>
        /// Returning false lets ZedGraph continue its own mouse-move handling after the tooltip is
        /// updated.
        /// </summary>
        bool ZedGraphControl1MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            PointF mousePt = new PointF(e.X, e.Y); 
            // FindChartRect gives null when the cursor is outside every chart rectangle, which
            // leads to the else branch.
            GraphPane pane = sender.MasterPane.FindChartRect(mousePt);

            if (pane is GraphPane)
            {
                double x, y;

                pane.ReverseTransform(mousePt, out x, out y);

                // Skips recalculation while the cursor stays on the same data point.
                if (x == prevMouseX && y == prevMouseY)
                {
                    return false;
                }
                prevMouseX = x;
                prevMouseY = y;

                // Пересчитываем кв.м/сут обратно в м3/сут для функции head(y)
                x = Localization.setCapacityValue(x);
                double tempCapacity = x * double.Parse(currentStage["Frequency"].ToString()) / (double)numericUpDownSpins.Value;
                // x / tempCapacity equals spins / Frequency, so the same cube and square factors
                // as the chart apply. At x = 0 the ratio is NaN, tempHead is NaN, and no tooltip
                // is set.
                double tempPowerX = (double)numericUpDownStagesQty.Value * power(tempCapacity) * Math.Pow((x / tempCapacity), 3) / 1000;
                double tempHead = (double)numericUpDownStagesQty.Value * head(tempCapacity) * Math.Pow((x / tempCapacity), 2);

                // Past the end of the head curve the head drops to zero or below, and no tooltip
                // is shown there.
                if (tempHead > 0)
                {
                    decimal showedHead = (decimal)Localization.getHeadValue(tempHead);
                    if (measureUnits.Head == MeasureSettings.HeadUnit.psihead)
                    {
                        showedHead = showedHead * numericUpDownDencity.Value / 1000;
                    }
                    toolTip.IsBalloon = false;
                    toolTip.ToolTipTitle = getString("_at_capacity") + " " + Localization.getCapacityValue(x).ToString("f0") + " " + Localization.getCapacityUnit();

                    // Power gets the same density/1000 weighting as the plotted curve, so the
                    // tooltip matches the chart.
                    toolTip.SetToolTip(zedGraphControl1, getString("_head") + ": " + showedHead.ToString("f1") + " " + Localization.getHeadUnit() + "\n" +
                        getString("_power") + ": " + Localization.getPowerValue(tempPowerX * (double)numericUpDownDencity.Value / 1000).ToString("f3") + " " + Localization.getPowerUnit() + " \n" +
                            getString("_eff") + ":  " + efficiency(tempCapacity).ToString("0") + "%");

                    // The picked values are stored in base capacity units and unconverted head.
                    pickedQ = x;
                    pickedHead = tempHead;
                }
            }
            else
            {
                // Leaving the chart area clears both the status text and the tooltip.
                toolStripStatusXY.Text = "";
                toolTip.ToolTipTitle = "";
                toolTip.RemoveAll();
            }

            return false;
        }

        void HelpToolStripButtonClick(object sender, EventArgs e)
        {
            ShowHelp(); 
        }
        
        void PrintToolStripButtonClick(object sender, EventArgs e)
        {
            GetActiveZgc().DoPrint();
        }
        
        void SaveToolStripButtonClick(object sender, EventArgs e)
        {
            GetActiveZgc().SaveAsBitmap();
        }
        
        void CopyToolStripButtonClick(object sender, EventArgs e)
        {
            GetActiveZgc().Copy(false);
            toolStripStatusXY.Text = getString("copied_to_clip");
        }

        void PreviewToolStripMenuClick(object sender, EventArgs e)
        {
            GetActiveZgc().DoPrintPreview();
        }
        
        void PageSetupToolStripMenuItemClick(object sender, EventArgs e)
        {
            GetActiveZgc().DoPageSetup();
        }
        
        void CopyToolStripMenuItemClick(object sender, EventArgs e)
        {
            zedGraphControl1.Copy(false);
            toolStripStatusXY.Text = getString("copied_to_clip");
        }
        
        private void NumericUpDownDencityValueChanged(object sender, EventArgs e)
        {
            // The density is written to settings without calling Save, and then both charts are
            // redrawn.
            Properties.Settings.Default.Density = this.numericUpDownDencity.Value;

            CreateChart(zedGraphControl1);
            CreateChartPoly(zedGraphControl2);
        }
        
        private void NumericUpDownSpinsValueChanged(object sender, EventArgs e)
        {
            UpdateCapacityByFrequency();

            // The implied frequency is spins / RpmPerHz rounded to 0.1 Hz. With RpmPerHz 60 and a
            // Hz maximum of 70, spins are set back to 4200, which raises this handler again.
            decimal tempHz = Math.Round(this.numericUpDownSpins.Value / (decimal)Properties.Settings.Default.RpmPerHz, 1);

            if (tempHz > numericUpDownHz.Maximum)
            {
                numericUpDownSpins.Value = numericUpDownHz.Maximum * (decimal)Properties.Settings.Default.RpmPerHz;
            }
            else if (tempHz < numericUpDownHz.Minimum)
            {
                numericUpDownSpins.Value = numericUpDownHz.Minimum * (decimal)Properties.Settings.Default.RpmPerHz;
            }
            // Setting the Hz value raises NumericUpDownHzValueChanged when it changes, and that
            // handler writes spins back. The two stop once neither value changes.
            this.numericUpDownHz.Value = Math.Round(this.numericUpDownSpins.Value / (decimal)Properties.Settings.Default.RpmPerHz, 1);
        }

        private void NumericUpDownHzValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownHz.Value < numericUpDownHz.Minimum)
            {
                numericUpDownHz.Value = numericUpDownHz.Minimum;
            }
            if (numericUpDownHz.Value > numericUpDownHz.Maximum)
            {
                numericUpDownHz.Value = numericUpDownHz.Maximum;
            }

            if (!pmmToolStripMenuItem.Checked)
            {
                // RpmPerHz is the stage's rpm-to-Hz ratio, for example 2910 / 50 = 58.2, unless
                // the menu item forces 60. It is saved on every change.
                Properties.Settings.Default.RpmPerHz = double.Parse(currentStage["Frequency"].ToString()) / double.Parse(currentStage["Hz"].ToString());
                Properties.Settings.Default.Save();
            }
            else
            {
                Properties.Settings.Default.RpmPerHz = 60;
                Properties.Settings.Default.Save();
            }

            // Spins are rounded to whole rpm, so 50 Hz at 58.2 gives 2910.
            this.numericUpDownSpins.Value = Math.Round(this.numericUpDownHz.Value * (decimal)Properties.Settings.Default.RpmPerHz);

            // Runs before CreateChart, which reads locShaftPower.Text for the overflow curve and
            // the warning.
            CalculateShaftPower();

            if (Properties.Settings.Default.Locale == "en-US")
            {
                this.label11.Text = "At " + this.numericUpDownHz.Value.ToString("f1") + " Hz";
                this.label5.Text = "At " + this.numericUpDownHz.Value.ToString("f1") + " Hz";
                this.label28.Text = "At " + this.numericUpDownHz.Value.ToString("f1") + " Hz";
            }
            else
            {
                this.label11.Text = "На частоте " + this.numericUpDownHz.Value.ToString("f1") + " Гц";
                this.label5.Text = "На частоте " + this.numericUpDownHz.Value.ToString("f1") + " Гц";
                this.label28.Text = "На частоте " + this.numericUpDownHz.Value.ToString("f1") + " Гц";
            }
            // Only zedGraphControl1 is redrawn here, while the density handler also redraws
            // zedGraphControl2.
            CreateChart(zedGraphControl1);
            
        }

        void SaveToolStripMenuItemClick(object sender, EventArgs e)
        {
            GetActiveZgc().SaveAsBitmap();
        }
        
        void CopyToolStripMenuItem1Click(object sender, EventArgs e)
        {
            GetActiveZgc().Copy(false);
            toolStripStatusXY.Text = getString("copied_to_clip");
        }

        void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            CreateChart(zedGraphControl1);
        }
    }
}
