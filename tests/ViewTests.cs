/*
 * Checks the chart view options on the main form: legend and symbols, hidden titles, head rounding
 * in the pump name, mouse zoom and pan with undo, and the refresh button. Some tests read rendered
 * pixels from the chart's image. Others read pane state, menu check marks and saved Settings
 * values.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calrilio.ESP.Calculator.Properties;
using Xunit;
using ZedGraph;

namespace Calrilio.ESP.Calculator.Tests
{
    public class ViewTests
    {
        [Fact]
        public void LegendAndSymbolsAreDrawnAndRemembered()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                ZedGraphControl chart = form.Get<ZedGraphControl>("zedGraphControl1");
                GraphPane pane = chart.GraphPane;
                RectangleF rect = pane.Chart.Rect;
                // the chart's top right corner, where no curve runs; and the middle point of the head curve
                Rectangle corner = Rectangle.Round(new RectangleF(rect.Right - rect.Width / 3, rect.Top, rect.Width / 3, rect.Height / 5));
                PointPair middle = pane.Curve("Напор").Points[25];
                // The data point is mapped to a pixel by scaling across each axis's Min..Max
                // range. Y is measured up from the bottom because pixel rows grow downward.
                Point point = Point.Round(new PointF((float)(rect.Left + (middle.X - pane.XAxis.Scale.Min) / (pane.XAxis.Scale.Max - pane.XAxis.Scale.Min) * rect.Width),
                    (float)(rect.Bottom - (middle.Y - pane.YAxis.Scale.Min) / (pane.YAxis.Scale.Max - pane.YAxis.Scale.Min) * rect.Height)));
                // This reports whether any pixel in the corner has exactly the colour of the named
                // curve's line.
                Func<Bitmap, string, bool> hasColourOf = (image, label) => Enumerable.Range(corner.Left, corner.Width)
                    .Any(x => Enumerable.Range(corner.Top, corner.Height).Any(y => image.GetPixel(x, y).ToArgb() == pane.Curve(label).Line.Color.ToArgb()));
                using (Bitmap off = chart.GetImage())
                {
                    Assert.False(hasColourOf(off, "Напор"));
                    // Before the legend is turned on, the head curve's own line colours that
                    // pixel.
                    Assert.NotEqual(Color.White.ToArgb(), off.GetPixel(point.X, point.Y).ToArgb());
                }

                form.Press("legendToolStripMenuItem");

                using (Bitmap on = chart.GetImage())
                {
                    Assert.All(new[] { "Напор", "Мощность", "КПД" }, label => Assert.True(hasColourOf(on, label), label));
                    // a white diamond on the point
                    Assert.Equal(Color.White.ToArgb(), on.GetPixel(point.X, point.Y).ToArgb());
                }
                Assert.True(((ToolStripMenuItem)form.Item("legendToolStripMenuItem")).Checked);
                Assert.True(Settings.Default.ShowLegend);
            });
        }

        [Fact]
        public void HideChartTitleHidesBothTitles()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();

                form.Press("hideChartTitleToolStripMenuItem");

                Assert.True(((ToolStripMenuItem)form.Item("hideChartTitleToolStripMenuItem")).Checked);
                Assert.False(form.Chart().Title.IsVisible);
                Assert.False(form.Chart(2).Title.IsVisible);
            });
        }

        [Fact]
        public void RoundHeadTo50RoundsTheHeadInThePumpName()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                form.Set("numericUpDownStagesQty", 110);
                // 110 stages × 4.2 m = 462 m, which shows up in the pump name.
                Assert.StartsWith("Характеристики насоса ЭЦН5-60-462 ", form.Chart().Title.Text);

                form.Press("roundHeadTo50ToolStripMenuItem");

                Assert.True(((ToolStripMenuItem)form.Item("roundHeadTo50ToolStripMenuItem")).Checked);
                // Rounding to the nearest 50 turns 462 into 450.
                Assert.StartsWith("Характеристики насоса ЭЦН5-60-450 ", form.Chart().Title.Text);
            });
        }

        [Fact]
        public void DragZoomsAndPansTheCapacityAxisAndResetZoomUndoesIt()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                Scale x = form.Chart().XAxis.Scale;
                double fullMax = x.Max, headMax = form.Chart().YAxis.Scale.Max;

                form.MouseTo(45, "OnMouseDown", MouseButtons.Left);
                form.MouseTo(56, "OnMouseMove", MouseButtons.Left);
                // A left drag from 45 to 67 zooms the capacity axis to that span, and the head
                // axis keeps its range.
                form.MouseTo(67, "OnMouseUp", MouseButtons.Left);

                Assert.InRange(x.Min, 44.8, 45.2);
                Assert.InRange(x.Max, 66.8, 67.2);
                Assert.Equal(headMax, form.Chart().YAxis.Scale.Max);

                // a middle drag from 60 to 50 moves the range up by 10
                form.MouseTo(60, "OnMouseDown", MouseButtons.Middle);
                form.MouseTo(50, "OnMouseMove", MouseButtons.Middle);
                form.MouseTo(50, "OnMouseUp", MouseButtons.Middle);

                Assert.InRange(x.Min, 54.6, 55.4);
                Assert.InRange(x.Max, 76.6, 77.4);
                // The zoom and the pan each push one entry onto the zoom stack.
                Assert.Equal(2, form.Chart().ZoomStack.Count);

                form.Press("zoomUndoToolStripButton");

                Assert.Empty(form.Chart().ZoomStack);
                // Undo empties the stack and puts the axis back to its full range, starting from
                // 0.
                Assert.Equal(0, x.Min);
                Assert.Equal(fullMax, x.Max);
            });
        }

        [Fact]
        public void RefreshRedrawsBothCharts()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                form.Chart().CurveList.Clear();
                form.Chart(2).CurveList.Clear();

                // button1 rebuilds the curve lists: 3 curves on the main chart and 5 on the
                // second.
                form.Get<Button>("button1").PerformClick();

                Assert.Equal(3, form.Chart().CurveList.Count);
                Assert.Equal(5, form.Chart(2).CurveList.Count);
            });
        }
    }
}
