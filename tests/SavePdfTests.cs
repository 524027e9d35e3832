/*
 * Saves the main chart to PDF through the menu and answers Mono's file dialog (DialogForm) by
 * typing a path and pressing Save. One test checks the written file, the status text and the
 * suggested name. The other deletes the target folder during the dialog so the write fails. Both
 * require the process's current directory to be back at Ui.Folder afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using ZedGraph;

namespace Calrilio.ESP.Calculator.Tests
{
    public class SavePdfTests
    {
        [Fact]
        public void SavePdfWritesThePdfWhereTheDialogSays()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open("en-US");
                string path = Path.Combine(Ui.NewTempFolder(), "chart.pdf");
                string title = null, suggested = null;
                Ui.OnDialog("DialogForm", d =>
                {
                    title = d.Text;
                    // SaveAs returns the name the dialog proposed before the path is typed over
                    // it.
                    suggested = Ui.SaveAs(d, path);
                });

                form.Press("сохранитьPDFToolStripMenuItem");

                Assert.Equal("Save as  PDF", title);
                // 3492 is the rpm at 60 Hz: 60 × 58.2.
                Assert.Equal("TD460-500@3492", suggested);
                // A PDF file begins with the ASCII bytes "%PDF", so this checks that a real PDF
                // was written.
                Assert.Equal("%PDF", Encoding.ASCII.GetString(File.ReadAllBytes(path), 0, 4));
                Assert.Equal("Saved to .pdf", form.Status());
                // The dialog may change the working directory, and the program must restore it.
                Assert.Equal(Ui.Folder, Environment.CurrentDirectory);
                // the window's chart keeps its own recommended range: 48…90 m3/day at 60 Hz, 40…75 at 50 Hz
                form.Set("numericUpDownHz", 50);
                // The first BoxObj in the list is taken to be the recommended-range box.
                Assert.Equal(40, form.Chart().GraphObjList.OfType<BoxObj>().First().Location.X, 6);
            });
        }

        [Fact]
        public void SavePdfThatFailsSaysWhyAndIsNotReportedAsSaved()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open("en-US");
                string folder = Ui.NewTempFolder();
                string message = null;
                // the folder is gone by the time the PDF is written
                Ui.OnDialog("DialogForm", d =>
                {
                    Ui.SaveAs(d, Path.Combine(folder, "chart.pdf"));
                    // The folder is deleted after Save is pressed but before the PDF is written,
                    // so the write must fail.
                    Directory.Delete(folder, true);
                });
                Ui.OnDialog("MessageBoxForm", box => message = box.MessageText());

                form.Press("сохранитьPDFToolStripMenuItem");

                Assert.Contains(Path.Combine(folder, "chart.pdf"), message);
                // A failed save leaves the status empty instead of reporting a saved file.
                Assert.Equal("", form.Status());
                Assert.Equal(Ui.Folder, Environment.CurrentDirectory);
            });
        }
    }
}
