/*
 * Draws pump head curves for a range of drive speeds onto a ZedGraph pane, shrinks or grows chart
 * fonts to suit the pane width, and works out the head at the stage's nominal flow. All three
 * methods read shared form state: the `currentStage` row, the numeric input controls, the saved
 * settings and `measureUnits`. The curve routine scales the stage's base `head` and `power`
 * results with speed (flow by the speed ratio, head by its square, power by its cube). Every
 * computed value goes through `Localization` before it is plotted.
 */
namespace Calrilio.ESP.Calculator
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using ZedGraph;
    
    
    public partial class MainForm : Form
    {
        /// <summary>
        /// Redraws the whole pane from scratch. It draws one red curve per speed, each with a
        /// frequency tag and a power label at its nominal point. Dashed segments join the nominal
        /// points of neighbouring curves. A shaded polygon marks the region between the recommended
        /// minimum and maximum flows. The axis limits are then set from the largest head and the
        /// last curve's widest flow.
        /// </summary>
        public void CreateChartPoly(ZedGraphControl zgc){
			GraphPane gp = zgc.GraphPane;
			gp.Border.IsVisible = false;
			
			gp.Title.IsVisible = !(hideChartTitleToolStripMenuItem.Checked);
			
			gp.XAxis.Title.FontSpec.Size = 11.0f;
			gp.XAxis.Scale.FontSpec.Size = 11.0f;
			gp.YAxis.Title.FontSpec.Size = 11.0f;
			gp.YAxis.Scale.FontSpec.Size = 11.0f;
			
			if (Properties.Settings.Default.Locale == "en-US")
			{
				string tempString = comboBoxStage.Text;

				// Если в имени после @ стоят посторонние комментарии, добавленные производителем,
				// такие как C50, Weight — 2185 kg, Length — 6335 mm — samples not for calculation,
				// то обрезать их
				if (tempString.IndexOf("@") > 0){
					tempString = tempString.Substring(0, tempString.IndexOf("@"));			
				}
				
				gp.Title.Text = " Multi Hz curve (Tornado)     ";
				
				// `Math.Round` turns the decimal stage count into a whole number for the title, so
				// 120 stages shows as "120STG".
				gp.Title.Text += tempString + "     " + Math.Round( numericUpDownStagesQty.Value) + "STG";
			}
			else
				gp.Title.Text = "Напорная характеристика насоса  " + comboBoxStage.Text + " (" + numericUpDownStagesQty.Value.ToString("f0") + ")";
			
			if (Properties.Settings.Default.Locale == "en-US")
			{
				gp.XAxis.Title.Text = "Capacity, " + Localization.getCapacityUnit();
				gp.YAxis.Title.Text = "Head, " + Localization.getHeadUnit();
			}
			else
			{
				gp.XAxis.Title.Text = "Подача, " + Localization.getCapacityUnit();
				gp.YAxis.Title.Text = "Напор, " + Localization.getHeadUnit();
			}
			
			// The same pane is reused on every call, so the old curves and labels must be cleared
			// here or they would pile up under the new ones.
			gp.CurveList.Clear();
			gp.GraphObjList.Clear();
			gp.XAxis.MajorGrid.IsVisible = true;
			gp.Legend.IsVisible = false;
			
			int Q_MAX_allowed = int.Parse(currentStage["QAllowedMax"].ToString());
			
			double max = 0;
            // The flow grid always starts at zero, not at `QAllowedMin`. For example,
            // `QAllowedMin` 20 and `QAllowedMax` 120 give a step of 5, so flows 0, 5, …, 120 make
            // 25 points per curve.
            double Q_grid_step = (double.Parse(currentStage["QAllowedMax"].ToString()) - double.Parse(currentStage["QAllowedMin"].ToString())) / 20;
            double y = 0;
            double xMax = 10;
            double xCurve = 0;

            // Stays empty until the first curve's power picks a format, and later curves reuse
            // that format.
            string powerFormat = "";
            
            List<PointD> lstMaxLimit = new List<PointD>();
            List<PointD> lstMinLimit = new List<PointD>();
            
            // Hold the previous curve's nominal point; zero means no curve has been drawn yet.
            double tempX = 0, tempY = 0;
			
            double n;
            // `n` is a speed in rpm, stepped through the Hz range times `RpmPerHz`, with the upper
            // bound included. For example, Min 30, Max 60, Step 10 and `RpmPerHz` 60 give n =
            // 1800, 2400, 3000 and 3600, which is four curves.
            for(n = (double)numericUpDownMin.Value * Properties.Settings.Default.RpmPerHz; n <= (double)numericUpDownMax.Value * Properties.Settings.Default.RpmPerHz; n+= (double)numericUpDownStep.Value * Properties.Settings.Default.RpmPerHz){
            	double yCurve = 0;
            	PointPairList pts = new PointPairList();
            	
            	for(double Q = 0; Q <= Q_MAX_allowed; Q+= Q_grid_step){
					// Head is the per-stage head times the stage count times the squared speed
					// ratio. For example, 100 stages, a `head` of 5 and a ratio of 0.5 give 125.
					// For psi units, the result is then scaled by density / 1000.
					y = (double)numericUpDownStagesQty.Value * head(Q) * Math.Pow((n / double.Parse(currentStage["Frequency"].ToString())), 2);
					
					if (measureUnits.Head == MeasureSettings.HeadUnit.psihead)
						y = (y * (double)numericUpDownDencity.Value) / 1000;
					
					// Flow scales linearly with speed. After the inner loop, `xMax` holds this
					// curve's last flow, which the X axis limit later uses.
					xMax = Q * n / double.Parse(currentStage["Frequency"].ToString());
					
					pts.Add( Localization.getCapacityValue(xMax),  Localization.getHeadValue(y));
					
					// `max` is tracked in raw head units and only converted when the Y axis is
					// scaled.
					if(y > max)
						max = y;

					// Keeps the first head on the curve that is at least 0.01, normally the head
					// at Q = 0. The frequency tag sits at that height.
					if (yCurve < 0.01) 
						yCurve = y;
            	}
            	
            	LineItem curve = gp.AddCurve("", pts, Color.Red, SymbolType.None);
				curve.Line.IsSmooth = true;
                curve.Line.Width = 2.0f;
                curve.Line.IsAntiAlias = true;
                
                // `xCurve` lives outside the speed loop, so it is set only from the first
                // (lowest-speed) curve: its last flow divided by 7, e.g. 105 gives 15. Every
                // frequency tag shares this x position.
                if (xCurve < 0.01) 
                	xCurve = xMax / 7;
				
				// Dividing by `RpmPerHz` turns the speed back into Hz for the tag, e.g. 3000 / 60
				// prints "50".
				TextObj text = new TextObj( (n / Properties.Settings.Default.RpmPerHz).ToString("f0") + Localization.getHzUnit(), Localization.getCapacityValue(xCurve),  Localization.getHeadValue(yCurve));
				
                text.IsClippedToChartRect = true;
                
                text.FontSpec.Size = 10;
                text.FontSpec.Border.IsVisible = true;
                text.FontSpec.FontColor = Color.Gray;
                text.FontSpec.Border.Color = Color.Gray;
                
                gp.GraphObjList.Add(text); 
                
				// The nominal and recommended points use the same speed scaling as the curve. For
				// example, `QNominal` 80 at a speed ratio of 0.5 lands at flow 40.
				double xNominal = (double.Parse(currentStage["QNominal"].ToString()) * n / double.Parse(currentStage["Frequency"].ToString()));
					
				double xRecommendedMin = double.Parse(currentStage["QRecomendedMin"].ToString()) * n / double.Parse(currentStage["Frequency"].ToString());
				
				double xRecommendedMax = double.Parse(currentStage["QRecomendedMax"].ToString()) * n / double.Parse(currentStage["Frequency"].ToString());
				
				double yNominal = (double)numericUpDownStagesQty.Value * this.head(double.Parse(currentStage["QNominal"].ToString())) * Math.Pow(n / double.Parse(currentStage["Frequency"].ToString()), 2);
				
				double yRecommendedMin = (double)numericUpDownStagesQty.Value * this.head(double.Parse(currentStage["QRecomendedMin"].ToString())) * Math.Pow(n / double.Parse(currentStage["Frequency"].ToString()), 2);
				
				double yRecommendedMax = (double)numericUpDownStagesQty.Value * this.head(double.Parse(currentStage["QRecomendedMax"].ToString())) * Math.Pow(n / double.Parse(currentStage["Frequency"].ToString()), 2);
				
				if (measureUnits.Head == MeasureSettings.HeadUnit.psihead){
					yNominal = (yNominal * (double)numericUpDownDencity.Value) / 1000;
					
					yRecommendedMin = (yRecommendedMin * (double)numericUpDownDencity.Value) / 1000;
					
					yRecommendedMax = (yRecommendedMax * (double)numericUpDownDencity.Value) / 1000;
				}
					
				// Power at nominal flow scales with the cube of the speed ratio and is then
				// multiplied by density / 1000.
				double yPower = (double)numericUpDownStagesQty.Value * this.power(double.Parse(currentStage["QNominal"].ToString())) * Math.Pow(n / double.Parse(currentStage["Frequency"].ToString()), 3);
				yPower = (yPower * (double)numericUpDownDencity.Value) / 1000;
				
				TextObj labelPow;
				// US units divide by 1000 before `getPowerValue` and show two decimals. The comma
				// is swapped for a dot so a comma decimal separator is not shown.
				if (Properties.Settings.Default.Units == "US")
					labelPow = new TextObj(" " + Localization.getPowerValue(yPower / 1000).ToString("f2").Replace(",", ".") + " " + Localization.getPowerUnit()  , Localization.getCapacityValue(xNominal),  Localization.getHeadValue(yNominal));
				else
				{
					// The decimal count is picked from the first curve's power: below 0.01 gives
					// three places, below 0.1 two, below 1 one, otherwise none. For example, 450
					// prints as "450 W".
					if (powerFormat == ""){
						if (yPower < 0.01)
							powerFormat = "f3";
						else if (yPower < 0.1)
							powerFormat = "f2";
						else if (yPower < 1)
							powerFormat = "f1";
						else
							powerFormat = "f0";
					}
					if (Properties.Settings.Default.Locale == "en-US")
					{
						labelPow = new TextObj(" " + yPower.ToString(powerFormat) + " W ", Localization.getCapacityValue(xNominal),  Localization.getHeadValue(yNominal));
						// Values above 1000 W replace the label with kilowatts to one decimal,
						// e.g. 2500 becomes "2.5 kW".
						if (yPower > 1000)
							labelPow = new TextObj(" " + (yPower / 1000).ToString("f1") + " kW " , Localization.getCapacityValue(xNominal),  Localization.getHeadValue(yNominal));
					}
	                else
	                {
						labelPow = new TextObj(" " + yPower.ToString(powerFormat) + " Вт " , Localization.getCapacityValue(xNominal),  Localization.getHeadValue(yNominal));
						if (yPower > 1000)
							labelPow = new TextObj(" " + (yPower / 1000).ToString("f1") + " кВт " , Localization.getCapacityValue(xNominal),  Localization.getHeadValue(yNominal));
	                }
				}
				
                labelPow.IsClippedToChartRect = true;
                
                labelPow.FontSpec.Size = 10;
                gp.GraphObjList.Add(labelPow);
                
                // Joins the previous curve's nominal point to this one. The first curve has no
                // predecessor, so it draws no segment.
                if(tempY > 0 && tempX > 0){
					LineObj lineHead = new LineObj(Color.Black, Localization.getCapacityValue(tempX), Localization.getHeadValue(tempY), Localization.getCapacityValue(xNominal),  Localization.getHeadValue(yNominal));
	               	lineHead.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
	                lineHead.Line.Width = 2.0f;
	                gp.GraphObjList.Add(lineHead);
	                lineHead.IsClippedToChartRect = true;
                }
                
                // Stored after drawing so the next speed's segment starts from this nominal point.
                tempX = xNominal;
                
                tempY = yNominal;
				
				// The two lists gather one boundary point per curve, in rising speed order, for
				// the shaded region.
				lstMinLimit.Add(new PointD(Localization.getCapacityValue(xRecommendedMin),Localization.getHeadValue(yRecommendedMin)));
				
				lstMaxLimit.Add(new PointD(Localization.getCapacityValue(xRecommendedMax),Localization.getHeadValue(yRecommendedMax)));
			}

				// the loop has stepped past the last curve: the range closes 20 rpm beyond that curve
				n -= (double)numericUpDownStep.Value * Properties.Settings.Default.RpmPerHz;
				// The same speed scaling is applied at n + 20 rpm. The resulting points are
				// appended to both boundary lists so the shading reaches past the top curve.
				double x5Curve = (double.Parse(currentStage["QRecomendedMin"].ToString()) * (n + 20)) / double.Parse(currentStage["Frequency"].ToString());
			
				double x6Curve = (double.Parse(currentStage["QRecomendedMax"].ToString()) * (n + 20)) / double.Parse(currentStage["Frequency"].ToString());
				
				double y5Curve = (double)numericUpDownStagesQty.Value * head(double.Parse(currentStage["QRecomendedMin"].ToString())) * Math.Pow((n+20) / double.Parse(currentStage["Frequency"].ToString()), 2);
				
				double y6Curve = (double)numericUpDownStagesQty.Value * head(double.Parse(currentStage["QRecomendedMax"].ToString())) * Math.Pow((n+20) / double.Parse(currentStage["Frequency"].ToString()), 2);
				
				if (measureUnits.Head == MeasureSettings.HeadUnit.psihead){
					y5Curve = (y5Curve * (double)numericUpDownDencity.Value) / 1000;
					
					y6Curve = (y6Curve * (double)numericUpDownDencity.Value) / 1000;
				}
					
				PointD pointD5 = new PointD(Localization.getCapacityValue(x5Curve), Localization.getHeadValue(y5Curve));
				
				lstMinLimit.Add(pointD5);
				lstMaxLimit.Add(new PointD(Localization.getCapacityValue(x6Curve), Localization.getHeadValue(y6Curve)));

			// Reversing the max list makes the outline go up the minimum boundary and back down
			// the maximum one, so the edges do not cross. With four curves the order is min1…min5,
			// then max5…max1.
			lstMaxLimit.Reverse();
			
			List<PointD> lstAll = new List<PointD>();
			lstAll.AddRange(lstMinLimit);
			lstAll.AddRange(lstMaxLimit);
			
            PointD[] polyPoints = lstAll.ToArray();
			
            PolyObj poly = new PolyObj(polyPoints, Color.LightGoldenrodYellow, Color.LightGoldenrodYellow);
            poly.ZOrder = ZOrder.F_BehindGrid;
            // This replaces the fill given to the constructor with a white-to-orange gradient
            // (alpha 200) at 90 degrees. `F_BehindGrid` lets the grid and curves draw over it.
            poly.Fill = new Fill(Color.White, Color.FromArgb(200,255,165,0), 90.0f);
            poly.IsClippedToChartRect = true;
            gp.GraphObjList.Add(poly);
                       
            // Adds 20% headroom above the tallest head on any curve.
            gp.YAxis.Scale.Max = Localization.getHeadValue(max)*1.2;
            gp.XAxis.Scale.Max = Localization.getCapacityValue(xMax);
            // `AxisChange` recomputes the scales from the new limits before `Invalidate` asks for
            // a repaint.
            zgc.AxisChange();
            zgc.Invalidate();	
		}
        
		public void AdjustChartFonts()
		{
			GraphPane pane1 = zedGraphControl1.GraphPane;
			
			// Wider panes get smaller fonts, judged from the first pane's width only. Widths of
			// 720, 1080 and 360 give k of 0, 1 and -1, so font sizes of 14, 13 and 15.
			int k = (int)Math.Round(pane1.Rect.Width / 360f);
			k -= 2;
            
            pane1.Title.FontSpec.Size = (14 - k);
            pane1.XAxis.Title.FontSpec.Size = (14 - k);
            pane1.XAxis.Scale.FontSpec.Size = (14 - k);
            pane1.YAxis.Title.FontSpec.Size = (14 - k);
            pane1.YAxis.Scale.FontSpec.Size = (14 - k);
            pane1.Y2Axis.Title.FontSpec.Size = (14 - k);
            pane1.Y2Axis.Scale.FontSpec.Size = (14 - k);
            
            // `yAxis3` is an extra axis that is not part of the pane's standard axes, so it needs
            // its own size update.
            yAxis3.Title.FontSpec.Size = (14 - k);
            yAxis3.Scale.FontSpec.Size = (14 - k);
            
            // The second control gets the same size as the first rather than one based on its own
            // width.
            GraphPane pane2 = zedGraphControl2.GraphPane;
            
            pane2.Title.FontSpec.Size = (14 - k);
            pane2.XAxis.Title.FontSpec.Size = (14 - k);
            pane2.XAxis.Scale.FontSpec.Size = (14 - k);
            pane2.YAxis.Title.FontSpec.Size = (14 - k);
            pane2.YAxis.Scale.FontSpec.Size = (14 - k);
            pane2.Y2Axis.Title.FontSpec.Size = (14 - k);
            pane2.Y2Axis.Scale.FontSpec.Size = (14 - k);
		}
        
        /// <summary>
        /// Passes the per-stage head at the stage's nominal flow, the stage `Frequency`, the spin
        /// and density inputs, and a stage count of 1 to `Calculate.Head`, and returns its decimal
        /// result.
        /// </summary>
        private decimal CalculateCurrentHead()
        {
            // рассчитать напор при одной из ступеней
        	return Calculate.Head(1, head(double.Parse(currentStage["QNominal"].ToString())), double.Parse(currentStage["Frequency"].ToString()), numericUpDownSpins.Value, numericUpDownDencity.Value);
        }
    }
}
