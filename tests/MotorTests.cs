/*
 * Checks the motor-type menu items. pmm sets 60 rpm per Hz. async takes the stage's 2910 rpm at 50
 * Hz, which is 58.2 rpm per Hz. The two items check each other off, and the speed and the speed
 * limits follow each choice.
 */
using System.Windows.Forms;
using Calrilio.ESP.Calculator.Properties;
using Xunit;

namespace Calrilio.ESP.Calculator.Tests
{
    public class MotorTests
    {
        [Fact]
        public void MotorTypeSetsRpmPerHzFromTheStageOrSixty()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Open();

                form.Press("pmmToolStripMenuItem");
                Assert.True(((ToolStripMenuItem)form.Item("pmmToolStripMenuItem")).Checked);
                Assert.False(((ToolStripMenuItem)form.Item("asyncToolStripMenuItem")).Checked);
                Assert.Equal(60.0, Settings.Default.RpmPerHz);
                // 50 Hz × 60 = 3000 rpm. The limits 2400 and 4800 are 40 and 80 Hz × 60.
                Assert.Equal(3000m, form.Value("numericUpDownSpins"));
                Assert.Equal(2400m, form.Value("numericUpDownMinSpin"));
                Assert.Equal(4800m, form.Value("numericUpDownMaxSpin"));
                form.Set("numericUpDownHz", 60);
                Assert.Equal(3600m, form.Value("numericUpDownSpins"));

                // the stage's 2910 rpm at 50 Hz
                form.Press("asyncToolStripMenuItem");
                Assert.True(((ToolStripMenuItem)form.Item("asyncToolStripMenuItem")).Checked);
                Assert.Equal(58.2, Settings.Default.RpmPerHz, 9);
                // The frequency stays at the 60 Hz set above, so 60 × 58.2 = 3492, and the minimum
                // is 40 × 58.2 = 2328.
                Assert.Equal(3492m, form.Value("numericUpDownSpins"));
                Assert.Equal(2328m, form.Value("numericUpDownMinSpin"));
            });
        }
    }
}
