/*
 * Checks that the Exit menu item disposes the main form and removes it from Application.OpenForms.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Calrilio.ESP.Calculator.Tests
{
    public class ExitTests
    {
        [Fact]
        public void ExitClosesTheWindow()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();

                form.Press("exitToolStripMenuItem");

                Assert.True(form.IsDisposed);
                Assert.DoesNotContain(form, Application.OpenForms.Cast<Form>());
            });
        }
    }
}
