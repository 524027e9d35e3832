/*
 * Checks the chart toolbar. Save writes a PNG to the path entered in the save dialog, with the
 * same pixel size as the chart control. Copy reports in the status bar and leaves an image on the
 * clipboard.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace Calrilio.ESP.Calculator.Tests
{
    public class ChartImageTests
    {
        [Fact]
        public void SaveImageWritesTheChartAsPng()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();
                string path = Path.Combine(Ui.NewTempFolder(), "chart.png");
                // The file dialog is matched by its type name "DialogForm" and answered with the
                // temp path before the press opens it.
                Ui.OnDialog("DialogForm", d => Ui.SaveAs(d, path));

                form.Press("saveToolStripButton");

                using (Image image = Image.FromFile(path))
                {
                    // An image exactly the control's size shows that the chart was rendered at
                    // full size, not scaled.
                    Assert.Equal(form.Get<ZedGraphControl>("zedGraphControl1").Size, image.Size);
                }
            });
        }

        [Fact]
        public void CopyPutsTheChartOnTheClipboard()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();

                form.Press("copyToolStripButton");

                Assert.Equal("Рисунок скопирован в буфер обмена", form.Status());
                // Mono's clipboard keeps the image itself and reads it when asked (it gives no image back in-process)
                Assert.True(Clipboard.ContainsImage());
            });
        }
    }
}
