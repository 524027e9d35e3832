using System.Windows.Forms;
using Calrilio.ESP.Calculator.Properties;
using Xunit;
using ZedGraph;

namespace Calrilio.ESP.Calculator.Tests
{
    public class ViewTests
    {
        [Fact]
        public void LegendIsShownAndRemembered()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                Assert.False(form.Chart().Legend.IsVisible);

                form.Press("legendToolStripMenuItem");

                Assert.True(((ToolStripMenuItem)form.Item("legendToolStripMenuItem")).Checked);
                Assert.True(form.Chart().Legend.IsVisible);
                Assert.Equal(SymbolType.Diamond, form.Chart().Curve("Напор").Symbol.Type);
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
                Assert.StartsWith("Характеристики насоса ЭЦН5-60-462 ", form.Chart().Title.Text);

                form.Press("roundHeadTo50ToolStripMenuItem");

                Assert.True(((ToolStripMenuItem)form.Item("roundHeadTo50ToolStripMenuItem")).Checked);
                Assert.StartsWith("Характеристики насоса ЭЦН5-60-450 ", form.Chart().Title.Text);
            });
        }

        [Fact]
        public void ZoomResetUndoesTheZoomAndStartsTheAxesAtZero()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                GraphPane pane = form.Chart();
                pane.ZoomStack.Push(new ZoomState(pane));
                pane.XAxis.Scale.Min = 20;
                pane.YAxis.Scale.Min = 100;

                form.Press("zoomUndoToolStripButton");

                Assert.Empty(pane.ZoomStack);
                Assert.Equal(0, pane.XAxis.Scale.Min);
                Assert.Equal(0, pane.YAxis.Scale.Min);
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

                form.Get<Button>("button1").PerformClick();

                Assert.Equal(3, form.Chart().CurveList.Count);
                Assert.Equal(5, form.Chart(2).CurveList.Count);
            });
        }
    }
}
