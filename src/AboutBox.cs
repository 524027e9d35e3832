using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Calrilio.ESP.Calculator.Properties;

namespace Calrilio.ESP.Calculator
{
    /// <summary>
    /// Product name, version and copyright of the program, read from its assembly.
    /// </summary>
    public class AboutBox : Form
    {
        private Label labelProductName = new Label();
        private Label labelVersion = new Label();
        private Label labelCopyright = new Label();
        private Button okButton = new Button();

        public AboutBox()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            // Only the exact string "en-US" selects English, so "en-GB" or an empty setting gives
            // Russian text.
            bool english = Settings.Default.Locale == "en-US";

            this.labelProductName.Text = product;
            this.labelProductName.Location = new Point(12, 12);
            this.labelProductName.Size = new Size(300, 20);
            this.labelVersion.Text = (english ? "Version " : "Версия ") + assembly.GetName().Version;
            this.labelVersion.Location = new Point(12, 37);
            this.labelVersion.Size = new Size(300, 20);
            this.labelCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
            this.labelCopyright.Location = new Point(12, 62);
            this.labelCopyright.Size = new Size(300, 20);
            this.okButton.Text = "OK";
            this.okButton.Location = new Point(237, 92);
            // With ShowDialog, a button whose DialogResult is OK closes the dialog without a Click
            // handler, and AcceptButton lets Enter press it.
            this.okButton.DialogResult = DialogResult.OK;

            this.Text = (english ? "About " : "О программе ") + product;
            this.ClientSize = new Size(324, 127);
            this.Controls.AddRange(new Control[] { this.labelProductName, this.labelVersion, this.labelCopyright, this.okButton });
            this.AcceptButton = this.okButton;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
