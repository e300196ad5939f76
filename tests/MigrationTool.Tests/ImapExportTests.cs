/*
 * Runs the IMAP export tab end to end against the test IMAP server. Prepare writes a user CSV and
 * fills the tab's fields, and a button click starts the export while ProgramDriver answers every
 * message box. The resulting PST files are then compared with the .eml files the server was loaded
 * from. The success test checks folders, item counts, the first item's send time and attachment
 * count, the result log, and that no MigrationProfile registry profile is left. The failure test
 * checks that a wrong password stops the run before any file is written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ExchangeStandIn;
using Microsoft.Win32;
using Xunit;

namespace MigrationTool.Tests
{
    /// <summary>Tab 1 against the test IMAP server (tests/imap/setup.sh).</summary>
    public class ImapExportTests
    {
        internal const string ImapHost = "localhost";
        internal const string ImapPassword = "Passw0rd!";
        /// <summary>
        /// The mail the test server was loaded from: one folder per user, with one subfolder per
        /// mail folder, found four folder levels above the program's folder.
        /// </summary>
        private static readonly string MailData = Path.GetFullPath(Path.Combine(ProgramDriver.AppPath, "..", "..", "..", "..", "imap", "mail"));

        /// <summary>
        /// Short option times keep the run's waits short. The CSV gets a header row, then the rows
        /// as given; the tests pass rows whose last column is empty, so only the tab's password
        /// field supplies a password.
        /// </summary>
        private static ProgramDriver Prepare(string csv, string password, out string pstFolder)
        {
            ProgramDriver.SetShortOptions();
            string folder = ProgramDriver.NewFolder("imap");
            pstFolder = Path.Combine(folder, "pst");
            Directory.CreateDirectory(pstFolder);
            string csvPath = Path.Combine(folder, "users.csv");
            File.WriteAllText(csvPath, "ユーザー名,メールアドレス,パスワード\n" + csv);

            ProgramDriver program = new ProgramDriver();
            program.SetText("txtImapServerName", ImapHost);
            program.SetText("txtImapPassword", password);
            program.SetText("txtImapTargetFilePath", csvPath);
            program.SetText("txtImapPstFilePath", pstFolder);
            return program;
        }

        [Fact]
        public void ExportWritesEachUsersMailToItsPst()
        {
            string pstFolder;
            using (ProgramDriver program = Prepare("migtest1,migtest1@test.local,\nmigtest2,migtest2@test.local,\n", ImapPassword, out pstFolder))
            {
                program.Click("btnExecuteImap");

                // The first box is the confirmation question, which the driver answers with its
                // default OK. The finish message may carry more text after its fixed start. A
                // count of exactly two means no error box opened in between.
                Assert.Equal(MessageConst.MSG_QUESTION_MAIL_EXPORT, program.Messages.First());
                Assert.StartsWith(MessageConst.MSG_FINISH_MAIL_EXPORT, program.Messages.Last());
                Assert.Equal(2, program.Messages.Count);
            }

            foreach (string user in new[] { "migtest1", "migtest2" })
            {
                // Each user's PST must hold exactly one top folder named after that user.
                StoreFolder exported = StoreFile.Load(Path.Combine(pstFolder, user + ".pst")).Folders.Single(f => f.Name == user);
                foreach (string source in Directory.GetDirectories(Path.Combine(MailData, user)))
                {
                    string[] mails = Directory.GetFiles(source, "*.eml").OrderBy(f => f).ToArray();
                    // The server's INBOX maps to the PST's INBOX; every other server folder is
                    // expected as a subfolder of INBOX.
                    StoreFolder folder = Path.GetFileName(source) == "INBOX"
                        ? exported.Folders.Single(f => f.Name == "INBOX")
                        : exported.Folders.Single(f => f.Name == "INBOX").Folders.Single(f => f.Name == Path.GetFileName(source));
                    Assert.Equal(mails.Length, folder.Items.Count);
                    // Only the first mail in file-name order is compared, so this expects the
                    // exported items to keep that order.
                    Assert.Equal(SentOn(mails[0]), folder.Items[0].SentOn);
                    Assert.Equal(AttachmentCount(mails[0]), folder.Items[0].AttachmentCount);
                }
                // The result log is shared across runs, so this only proves that a success line
                // for this user exists somewhere in it.
                Assert.Contains(string.Format(LogConst.LOG_RESULT_SUCCESS, user, LogConst.LOG_RESULT_EXPORT), ProgramDriver.ReadLog("MigrationResult.log"));
            }

            // The export must leave no mail profile whose name starts with MigrationProfile, in
            // any letter case, under the current user's profile key.
            using (RegistryKey profiles = Registry.CurrentUser.OpenSubKey(ApplicationConst.REG_KEY_PROFILE))
            {
                Assert.DoesNotContain(profiles.GetSubKeyNames(), n => n.StartsWith("MigrationProfile", StringComparison.OrdinalIgnoreCase));
            }
        }

        [Fact]
        public void WrongPasswordStopsTheRunBeforeAnyExport()
        {
            string pstFolder;
            using (ProgramDriver program = Prepare("migtest1,migtest1@test.local,\n", "wrong-password", out pstFolder))
            {
                program.Click("btnExecuteImap");

                // The exact sequence is the question, then the invalid-password error. The empty
                // PST folder and the enabled button show the run stopped cleanly and can be
                // started again.
                Assert.Equal(new[] { MessageConst.MSG_QUESTION_MAIL_EXPORT, MessageConst.MSG_ERROR_INVALIDPASSWORD }, program.Messages);
                Assert.Empty(Directory.GetFiles(pstFolder));
                Assert.True(program.Control<System.Windows.Forms.Button>("btnExecuteImap").Enabled);
            }
        }

        private static DateTime SentOn(string eml)
        {
            // Takes the first line starting with "Date: " and drops those six characters. The
            // parsed offset is turned into local time, which is how SentOn is compared.
            string date = File.ReadAllLines(eml).First(l => l.StartsWith("Date: ")).Substring(6);
            return DateTimeOffset.Parse(date).LocalDateTime;
        }

        private static int AttachmentCount(string eml)
        {
            // Counts lines that begin an attachment part; a header written with other casing or
            // spacing would not be counted.
            return File.ReadAllLines(eml).Count(l => l.StartsWith("Content-Disposition: attachment"));
        }
    }
}
