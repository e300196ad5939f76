using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ExchangeStandIn;
using Xunit;

namespace MigrationTool.Tests
{
    /// <summary>Tab 2 against the PowerShell stand-in and its Exchange 2013 server.</summary>
    public class MailboxImportTests
    {
        private const string Server = "ex2013.test.local";

        private static string PstFolder(params string[] users)
        {
            // The server name is part of the path; the click test expects a path whose server part
            // differs from the entered server name to be refused as a network path.
            string folder = Path.Combine(ProgramDriver.NewFolder("import"), Server, "pst");
            Directory.CreateDirectory(folder);
            foreach (string user in users)
            {
                // Each PST has a root named after the user, with an INBOX of 3 items and a Sent
                // folder of 1 item; these are the counts asserted after the import.
                StoreFile.Save(Path.Combine(folder, user + ".pst"), ProgramDriver.Folder(user,
                    Tuple.Create("INBOX", 3), Tuple.Create("Sent", 1)));
            }
            // CreateServer deletes the server's folder first, so mailbox stores left by an earlier
            // test are gone.
            ProgramDriver.CreateServer(Server, @"TEST\admin", "AdminPass1", new[] { "user1", "user2", "user3" }, null);
            return folder;
        }

        private static ExchangeServer2013Information Info()
        {
            return new ExchangeServer2013Information { ServerName = Server, DomainName = "TEST", UserName = "admin", UserPassword = "AdminPass1" };
        }

        [Fact]
        public void ClickGoesThroughItsChecks()
        {
            string pstFolder = PstFolder("user1", "user2");
            // An existing folder under the server's name that holds no PST file, for the
            // missing-file check.
            string empty = ProgramDriver.NewFolder(Path.Combine("import-empty", Server));
            using (ProgramDriver program = new ProgramDriver())
            {
                // Messages is cleared before each click so that every assert sees only the boxes
                // that one click opened.
                Func<string[]> click = () =>
                {
                    program.Messages.Clear();
                    program.Click("btnExecute2013");
                    return program.Messages.ToArray();
                };
                program.SetText("txtEx2013Domain", "TEST");
                program.SetText("txtEx2013User", "admin");
                program.SetText("txtEx2013Password", "WrongPass");
                program.SetText("txt2013PstFilePath", pstFolder);

                // With no server name entered, the first check asks for the FQDN before the PST
                // path is looked at.
                Assert.Equal(new[] { string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_FQDN) }, click());

                program.SetText("txtEx2013ServerName", Server);
                program.SetText("txt2013PstFilePath", pstFolder + "-missing");
                // A folder that does not exist fails the path check.
                Assert.Equal(new[] { string.Format(MessageConst.MSG_ERROR_INVALIDPATH, MessageConst.MSG_PSTFILEPATH) }, click());

                program.SetText("txt2013PstFilePath", empty);
                // A folder that exists but holds no PST fails the file check instead.
                Assert.Equal(new[] { string.Format(MessageConst.MSG_ERROR_INVALIDPATH, MessageConst.MSG_PSTFILE) }, click());

                program.SetText("txtEx2013ServerName", "other.test.local");
                program.SetText("txt2013PstFilePath", pstFolder);
                // The path is valid but under a different server name, so the network-path check
                // refuses it.
                Assert.Equal(new[] { string.Format(MessageConst.MSG_ERROR_INVALIDNETWORKPATH, MessageConst.MSG_PSTFILEPATH) }, click());

                program.SetText("txtEx2013ServerName", Server);
                // With every field valid, the question is asked and answered OK, and only then do
                // the wrong credentials fail.
                Assert.Equal(new[] { MessageConst.MSG_QUESTION_MAIL_IMPORT, MessageConst.MSG_ERROR_INVALIDINFO }, click());

                // Right credentials: on to the ACL check, which Mono can't make (see the README).
                program.SetText("txtEx2013Password", "AdminPass1");
                // Only the start of the error finish message is fixed. The button must be enabled
                // again afterwards.
                string[] messages = click();
                Assert.Equal(MessageConst.MSG_QUESTION_MAIL_IMPORT, messages[0]);
                Assert.StartsWith(MessageConst.MSG_FINISH_MAIL_IMPORT_ERROR, messages[1]);
                Assert.True(program.Control<System.Windows.Forms.Button>("btnExecute2013").Enabled);
            }
        }

        [Fact]
        public void MissingMailboxIsRefused()
        {
            // Called only to recreate the server with user1 to user3; no PST files are written.
            PstFolder();
            using (ProgramDriver program = new ProgramDriver())
            {
                Assert.True((bool)program.Call("Check2013UserMailBox", ImapExportRuleTests.Users("user1", "user2"), Info()));
                // A single name with no mailbox on the server makes the whole check fail.
                Assert.False((bool)program.Call("Check2013UserMailBox", ImapExportRuleTests.Users("user1", "ghost"), Info()));
            }
        }

        [Fact]
        public void EachPstGoesIntoTheMailboxOfItsName()
        {
            string pstFolder = PstFolder("user1", "user2");
            // A file that is not a valid store, so user3's import fails while the other two go on.
            File.WriteAllText(Path.Combine(pstFolder, "user3.pst"), "not a store");
            // The logs are shared across tests, so their lengths are taken first; only the text
            // this run appends is searched below.
            int resultStart = ProgramDriver.ReadLog("MigrationResult.log").Length;
            int errorStart = ProgramDriver.ReadLog("MigrationError.log").Length;

            using (ProgramDriver program = new ProgramDriver())
            {
                // Builds the user list from the folder's PST files and runs the import directly,
                // with no question asked.
                program.Call("ExecuteRemoteShell", (List<string[]>)program.Call("CreateUserList", pstFolder), Info(), pstFolder);
                // The form's import flag must be false again once the run returns.
                Assert.False((bool)program.GetField("bolMigrationMailBoxImport"));
            }

            foreach (string user in new[] { "user1", "user2" })
            {
                StoreFolder mailbox = StoreFile.Load(ExchangeData.MailboxStore(Server, user));
                Assert.Equal(3, mailbox.Folders.Single(f => f.Name == "INBOX").Items.Count);
                Assert.Single(mailbox.Folders.Single(f => f.Name == "Sent").Items);
            }
            // The failed import must not create a mailbox store for user3.
            Assert.False(File.Exists(ExchangeData.MailboxStore(Server, "user3")));

            string results = ProgramDriver.ReadLog("MigrationResult.log").Substring(resultStart);
            Assert.Contains(string.Format(LogConst.LOG_RESULT_SUCCESS, "user1", LogConst.LOG_RESULT_IMPORT), results);
            Assert.Contains(string.Format(LogConst.LOG_RESULT_SUCCESS, "user2", LogConst.LOG_RESULT_IMPORT), results);
            Assert.Contains(string.Format(LogConst.LOG_RESULT_FAILED, "user3", LogConst.LOG_RESULT_IMPORT), results);
            // A failure is also written to the error log as user, status and error joined by
            // colons.
            Assert.Contains("user3:" + MessageConst.MSG_STATUS + ":" + MessageConst.MSG_ERROR_IMPORT,
                ProgramDriver.ReadLog("MigrationError.log").Substring(errorStart));
        }
    }
}
