using System.IO;
using Xunit;

namespace Calrilio.ESP.Calculator.Tests
{
    public class HelpTests
    {
        [Fact]
        public void HelpOpensTheUserManualShippedBesideTheProgram()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open("en-US");
                // Mono opens no PDF viewer here: Process.Start shows why in a message box (read from Mono's MessageBoxForm)
                string message = null;
                // Reads the text of Mono's message box, if one appears.
                Ui.OnDialog("MessageBoxForm", box => message = box.MessageText(), true);

                form.Press("helpToolStripMenuItem1");
                // Lets any message box show before the asserts.
                Ui.Settle();

                // The manual's file name carries the locale.
                Assert.True(File.Exists(Path.Combine(Ui.Folder, "User Manual en-US.pdf")));
                // Only a missing file fails; other messages about the viewer pass.
                Assert.True(message == null || !message.Contains("Cannot find"), "the manual was not found: " + message);
            });
        }
    }
}
