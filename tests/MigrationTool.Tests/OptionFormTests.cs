/*
 * Checks the option dialog opened from the first item of the main menu's first menu. A zero export
 * timer or account count is refused with a message and not saved. Accepted values are what
 * GetOptionFormValue later reads into the form's fields. The dialog is driven through
 * ProgramDriver.OnDialog, which the driver's timer calls while the dialog is open and no message
 * box is. Each call makes one change and posts an OK click, and step counts the calls.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace MigrationTool.Tests
{
    public class OptionFormTests
    {
        [Fact]
        public void ZeroIsRefusedAndGoodValuesAreWhatTheNextRunReads()
        {
            // Known starting values, so the value shown at first and the values left unsaved after
            // a refusal can be checked.
            ProgramDriver.SetSetting("Option_DownloadTimer", "30");
            ProgramDriver.SetSetting("Option_ExportTimer", "10");
            ProgramDriver.SetSetting("Option_Account", "10");
            ProgramDriver.SetSetting("Option_OutLookTimer", "15");

            using (ProgramDriver program = new ProgramDriver())
            {
                int step = 0;
                decimal shownDownloadTimer = -1;
                object exportAfterRefusal = null, accountAfterRefusal = null;
                program.OnDialog = dialog =>
                {
                    NumericUpDown download = (NumericUpDown)dialog.Controls["numDownloadTimer"];
                    NumericUpDown export = (NumericUpDown)dialog.Controls["numExportTimer"];
                    NumericUpDown account = (NumericUpDown)dialog.Controls["numAccount"];
                    NumericUpDown outlook = (NumericUpDown)dialog.Controls["numOutLookTimer"];
                    Button ok = (Button)dialog.Controls["btnOK"];
                    // The click is posted rather than made here, because it may open a message box
                    // that only the driver's timer can answer.
                    Action clickOk = () => dialog.BeginInvoke(new Action(ok.PerformClick));
                    switch (step++)
                    {
                        case 0:
                            shownDownloadTimer = download.Value;
                            export.Value = 0;
                            clickOk();
                            break;
                        case 1:
                            // Refused: the dialog stays open and nothing is saved.
                            exportAfterRefusal = ProgramDriver.GetSetting("Option_ExportTimer");
                            export.Value = 7;
                            // The export timer is now valid, so the account count of zero is the
                            // only refusal this time.
                            account.Value = 0;
                            clickOk();
                            break;
                        case 2:
                            // The account count must still be the old value, and the export timer
                            // of 7 from the last step must not have been saved yet either.
                            accountAfterRefusal = ProgramDriver.GetSetting("Option_Account");
                            download.Value = 45;
                            account.Value = 3;
                            outlook.Value = 20;
                            clickOk();
                            break;
                        // Only reached if the dialog were still open after the good values;
                        // closing it keeps the test from waiting. A final step of 3 shows this
                        // case never ran.
                        default:
                            dialog.Close();
                            break;
                    }
                };

                program.Form.Show();
                ((ToolStripMenuItem)program.Form.MainMenuStrip.Items[0]).DropDownItems[0].PerformClick();

                Assert.Equal(30m, shownDownloadTimer);
                Assert.Equal("10", exportAfterRefusal);
                Assert.Equal("10", accountAfterRefusal);
                Assert.Equal(3, step);
                // One message per refusal, in order: the timer limit first, then the account
                // count.
                Assert.Equal(new[] { MessageConst.MSG_LIMIT_TEXT, MessageConst.MSG_PROFILE_TEXT }, program.Messages);

                // Reads the saved settings into the form's fields, as the next run would; they
                // come back as ints, not as the strings that were stored.
                program.Call("GetOptionFormValue");
                Assert.Equal(45, program.GetField("DownloadTime"));
                Assert.Equal(7, program.GetField("ExportTime"));
                Assert.Equal(3, program.GetField("AccountCount"));
                Assert.Equal(20, program.GetField("OutLookTime"));
            }
        }
    }
}
