using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Calrilio.ESP.Calculator.Tests
{
    public class AboutTests
    {
        [Fact]
        public void AboutShowsProductVersionAndCopyright()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open("en-US");
                string[] texts = null;
                DialogResult result = DialogResult.None;
                Ui.OnDialog<AboutBox>(d =>
                {
                    // The expected array is compared in order, so it follows the order of the
                    // labels in the dialog's Controls collection.
                    texts = d.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                    d.AcceptButton.PerformClick();
                    result = d.DialogResult;
                });

                form.Press("aboutToolStripMenuItem");

                Assert.Equal(new[] { "ESP Calculator", "Version 1.0.0.0", "Copyright © Calrilio" }, texts);
                Assert.Equal(DialogResult.OK, result);
            });
        }
    }
}
