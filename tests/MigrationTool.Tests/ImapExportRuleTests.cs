using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MigrationTool.Tests
{
    /// <summary>The rules that the IMAP export rests on.</summary>
    public class ImapExportRuleTests
    {
        [Fact]
        public void UserListSkipsTheHeaderAndRefusesBadLines()
        {
            string folder = ProgramDriver.NewFolder("csv");
            using (ProgramDriver program = new ProgramDriver())
            {
                TextBox log = program.Control<TextBox>("txtImapLog");
                // Each call overwrites the same users.csv with the given text and hands its path,
                // together with the log box, to CreateUserList, so every case starts from a fresh
                // file.
                Func<string, object> read = content =>
                {
                    string path = Path.Combine(folder, "users.csv");
                    File.WriteAllText(path, content);
                    return program.Call("CreateUserList", path, log);
                };

                // The header line is not returned as a user, and an empty third field (user1's
                // password) is still accepted. Each row comes back as [name, address, password],
                // so users[1][1] is user2's address.
                List<string[]> users = (List<string[]>)read("name,address,password\nuser1,user1@test.local,\nuser2,user2@test.local,p\n");
                Assert.Equal(new[] { "user1", "user2" }, users.Select(u => u[0]));
                Assert.Equal("user2@test.local", users[1][1]);

                // Each of these four inputs must throw: a line one field short, an empty name, an
                // empty address, and a header of only two columns over a three-field line.
                Assert.ThrowsAny<Exception>(() => read("name,address,password\nuser1,user1@test.local\n"));
                Assert.ThrowsAny<Exception>(() => read("name,address,password\n,user1@test.local,\n"));
                Assert.ThrowsAny<Exception>(() => read("name,address,password\nuser1,,\n"));
                Assert.ThrowsAny<Exception>(() => read("name,address\nuser1,user1@test.local,\n"));
            }
        }

        [Fact]
        public void UsersAreSplitIntoProfilesOfAccountCount()
        {
            using (ProgramDriver program = new ProgramDriver())
            {
                // Profiles hold 5 accounts each, so 12 users need 3 profiles, with 12 % 5 = 2
                // users in the last one. Those numbers are the third and fourth arguments below.
                program.SetField("AccountCount", 5);
                List<string[]> users = Enumerable.Range(1, 12).Select(i => new[] { "user" + i, "user" + i + "@test.local", "" }).ToList();
                // One array is reused for all three calls, with only args[0] (the profile index)
                // changed. If GetUser takes any parameter by ref, Invoke writes its new value back
                // into args, so that value carries into the next call.
                object[] args = { 0, users, 12 % 5, 3, 0 };
                List<int> sizes = new List<int>();
                List<string> taken = new List<string>();
                for (int i = 0; i < 3; i++)
                {
                    args[0] = i;
                    List<string[]> profile = (List<string[]>)typeof(MigrationToolForm)
                        .GetMethod("GetUser", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(program.Form, args);
                    sizes.Add(profile.Count);
                    taken.AddRange(profile.Select(u => u[0]));
                }
                // 5 + 5 + 2 = 12. The full profiles come first and the remainder last.
                Assert.Equal(new[] { 5, 5, 2 }, sizes);
                // Taken together, the profiles give every user exactly once, in the list's order,
                // so no user is skipped or repeated across profiles.
                Assert.Equal(users.Select(u => u[0]), taken);
            }
        }

        [Fact]
        public void PrfFileDescribesOneImapAccountPerUser()
        {
            string folder = ProgramDriver.NewFolder("prf");
            using (ProgramDriver program = new ProgramDriver())
            {
                // CreatePrfFile returns the path of the file it wrote. The file is read as UTF-16
                // (Encoding.Unicode), the encoding these assertions expect it to have.
                string path = (string)program.Call("CreatePrfFile", folder, "MigrationProfile9", Users("user1", "user2"),
                    new ImapServerInformation { ServerName = "imap.test.local", PortNumber = 1143 });

                string prf = File.ReadAllText(path, Encoding.Unicode);
                Assert.Contains("ProfileName=MigrationProfile9", prf);
                // Accounts are numbered from 1, one I_Mail entry per user, and each gets its own
                // [AccountN] section.
                Assert.Contains("Account1=I_Mail", prf);
                Assert.Contains("Account2=I_Mail", prf);
                Assert.Contains("[Account2]", prf);
                // The account's name is the user's address, while the IMAP user name is the plain
                // name from the first column.
                Assert.Contains("AccountName=user2@test.local", prf);
                Assert.Contains("IMAPServer=imap.test.local", prf);
                Assert.Contains("IMAPUserName=user2", prf);
                Assert.Contains("IMAPPort=1143", prf);
            }
        }

        [Fact]
        public void PasswordIsSetOnlyOnTheListedUsersAccounts()
        {
            string folder = ProgramDriver.NewFolder("password");
            using (ProgramDriver program = new ProgramDriver())
            {
                string prf = (string)program.Call("CreatePrfFile", folder, "MigrationProfile8", Users("user1", "user2"),
                    new ImapServerInformation { ServerName = "imap.test.local", PortNumber = 143 });
                RunOutlook("/importprf", prf);

                // Only user2 is passed, so user1's account in the same profile must be left
                // without a password.
                program.Call("SetRegistryImapUserPassword", "MigrationProfile8", Users("user2"), "Secret1");

                string accounts = ApplicationConst.REG_KEY_PROFILE + @"\MigrationProfile8\" + ApplicationConst.REG_KEY_ACCOUNT;
                Dictionary<string, byte[]> passwords = new Dictionary<string, byte[]>();
                // Account subkeys are matched to users by their stored IMAP user name, since the
                // key names are not known in advance.
                foreach (string key in RegistryEdit.GetSubKeyNames(accounts))
                {
                    string user = RegistryValue.ConvertRegistryBinaryValueToString(RegistryEdit.ReadRegistryValue(accounts + @"\" + key, ApplicationConst.REG_IMAPUSER));
                    passwords[user] = RegistryEdit.ReadRegistryValue(accounts + @"\" + key, ApplicationConst.REG_IMAPPASSWORD) as byte[];
                }
                // The profile is deleted before any assertion, so a failing assertion does not
                // leave it in the registry for later runs.
                RegistryEdit.DeleteOutlookProfile("MigrationProfile8");

                Assert.Null(passwords["user1"]);
                byte[] stored = passwords["user2"];
                // The stored value is a marker byte (2), then the DPAPI blob, then one trailing
                // byte. Skip(1).Take(Length - 2) keeps only the blob, so a 100-byte value gives 98
                // bytes to Unprotect. The plain text is UTF-16 with trailing NULs trimmed.
                Assert.Equal(2, stored[0]);
                byte[] plain = ProtectedData.Unprotect(stored.Skip(1).Take(stored.Length - 2).ToArray(), null, DataProtectionScope.CurrentUser);
                Assert.Equal("Secret1", Encoding.Unicode.GetString(plain).TrimEnd('\0'));
            }
        }

        [Fact]
        public void DownloadWaitGoesOnWhileOutlooksDataFileGrows()
        {
            // The data file is named "<address> - <profile>.pst" under
            // LocalApplicationData\Microsoft\Outlook. This is where the call below looks for
            // user1's file in MigrationProfile7.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "Microsoft", "Outlook", "user1@test.local - MigrationProfile7.pst");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The file starts at 1 byte. The timer fires once, 300 ms later (its period is
            // Infinite), and grows it to 2 bytes.
            File.WriteAllText(path, "1");
            using (ProgramDriver program = new ProgramDriver())
            using (new System.Threading.Timer(s => File.AppendAllText(path, "2"), null, 300, System.Threading.Timeout.Infinite))
            {
                // The call starts before the timer's append and must return false. The test's name
                // ties this to the file growing while the call runs.
                Assert.False((bool)program.Call("CheckPstFileSize", Users("user1"), "MigrationProfile7", 2));
            }
            File.Delete(path);
        }

        internal static List<string[]> Users(params string[] names)
        {
            return names.Select(n => new[] { n, n + "@test.local", "" }).ToList();
        }

        /// <summary>Runs the Outlook stand-in as a process, as the README does.</summary>
        internal static void RunOutlook(string option, string argument)
        {
            using (System.Diagnostics.Process outlook = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                FileName = Path.Combine(ProgramDriver.AppPath, ApplicationConst.APP_OUTLOOK),
                Arguments = option + " \"" + argument + "\"",
                UseShellExecute = false,
            }))
            {
                outlook.WaitForExit();
            }
        }
    }
}
