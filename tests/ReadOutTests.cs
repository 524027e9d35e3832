/*
 * Checks the read-out tool tip that appears when the mouse moves over the main chart. Ui.MouseTo
 * turns a capacity into a pixel through the chart's x scale and calls the control's OnMouseMove;
 * the tip's title and text are then parsed and checked.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace Calrilio.ESP.Calculator.Tests
{
    public class ReadOutTests
    {
        [Fact]
        public void MouseOverTheChartReadsHeadPowerAndEfficiencyAtThatCapacity()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();

                form.MouseTo(60);

                ToolTip tip = form.ReadOutTip();
                string text = tip.GetToolTip(form.Get<ZedGraphControl>("zedGraphControl1"));
                Assert.Equal("При подаче 60 м3/сут", tip.ToolTipTitle);
                // The format is matched exactly, including the space after "кВт" and the two
                // spaces after "КПД:".
                Match m = Regex.Match(text, @"^Напор: ([\d.]+) м\nМощность: ([\d.]+) кВт \nКПД:  (\d+)%$");
                Assert.True(m.Success, text);
                // ЭЦН5-60 at 60 m3/day: 100 stages of 4.2 m and 59.6 W, 48 % efficient
                Assert.Equal(420, double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), 0);
                // 100 stages × 59.6 W = 5960 W, or 5.96 kW; the comparison uses 2 decimals.
                Assert.Equal(5.96, double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture), 2);
                Assert.Equal("48", m.Groups[3].Value);
            });
        }
    }
}
