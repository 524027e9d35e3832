/*
 * Entry point: sets up visual styles, starts UserSettings.Clean on its own thread without waiting
 * for it, and runs MainForm until it closes.
 */
namespace Calrilio.ESP.Calculator
{
  using System;
  using System.Threading;
  using System.Windows.Forms;

  internal sealed class Program
  {
    [STAThread]
    private static void Main(string[] args)
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      new Thread(delegate() {
          UserSettings.Clean();
      }).Start();
      Application.Run(new MainForm());
    }
  }
}
