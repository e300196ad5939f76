/*
 * Checks that the main form fills its fields from saved settings when shown, and saves them when
 * closed with the close button. The user name is trimmed and neither password is kept. The second
 * driver stands for the next start of the program, after the settings are reloaded from what the
 * close saved.
 */
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MigrationTool.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFormRestoresItsFieldsAndSavesThemOnClose()
        {
            ProgramDriver.SetSetting("Imap_ImapServerName", "imap.test.local");
            // A decimal, because the port is shown in a NumericUpDown whose Value is decimal.
            ProgramDriver.SetSetting("Imap_ImapPort", 1143m);
            ProgramDriver.SetSetting("Exchange_PublicFolderName2003", "Sales");
            ProgramDriver.SetSetting("Imap_PstFilePath2013", @"\\ex2013\pst");

            using (ProgramDriver program = new ProgramDriver())
            {
                program.Form.Show();
                Assert.Equal("imap.test.local", program.Control<TextBox>("txtImapServerName").Text);
                Assert.Equal(1143m, program.Control<NumericUpDown>("numImapServerPort").Value);
                Assert.Equal("Sales", program.Control<TextBox>("txtPublicFolder2003").Text);
                Assert.Equal(@"\\ex2013\pst", program.Control<TextBox>("txt2013PstFilePath").Text);

                program.SetText("txtEx2013User", " administrator ");
                program.SetText("txtEx2013Password", "SecretPassword1");
                program.SetText("txtImapPassword", "SecretPassword2");
                // Closing asks for confirmation, which the driver answers with its default OK, and
                // the form is then hidden.
                program.Click("btnClose");
                Assert.Equal(new[] { MessageConst.MSG_QUESTION_FINISH }, program.Messages);
                Assert.False(program.Form.Visible);
            }

            // The next start reads what the close saved.
            ((ApplicationSettingsBase)ProgramDriver.Settings).Reload();
            using (ProgramDriver program = new ProgramDriver())
            {
                program.Form.Show();
                // The surrounding spaces typed into the user name were removed before it was
                // saved.
                Assert.Equal("administrator", program.Control<TextBox>("txtEx2013User").Text);
                Assert.Equal("imap.test.local", program.Control<TextBox>("txtImapServerName").Text);
                // The password field starts empty on the next start.
                Assert.Equal(string.Empty, program.Control<TextBox>("txtEx2013Password").Text);
                program.Form.Dispose();
            }
            // No setting of any name holds a value starting with either typed password, so neither
            // one was saved anywhere in the settings.
            Assert.DoesNotContain(((ApplicationSettingsBase)ProgramDriver.Settings).PropertyValues.Cast<SettingsPropertyValue>(),
                v => v.PropertyValue is string && ((string)v.PropertyValue).StartsWith("SecretPassword"));
        }
    }
}
