// Stand-in for what Outlook keeps in the registry: the Setup key and the MAPI profiles that a
// PRF file creates (IMAP accounts under 9375CFF0413111d3B88A00104B2A6676, the Exchange service
// under 13dbb0c8aa05101a9bb000aa002fc45a).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MigrationTool;
using Microsoft.Win32;

namespace OutlookStandIn
{
    internal static class Profiles
    {
        internal const string REG_KEY_SETUP = @"Software\Microsoft\Office\14.0\Outlook\Setup";
        internal const string REG_KEY_EXCHANGE = "13dbb0c8aa05101a9bb000aa002fc45a";

        internal static void EnsureSetupKey()
        {
            using (RegistryKey setup = Registry.CurrentUser.CreateSubKey(REG_KEY_SETUP))
            {
            }
        }

        /// <summary>Imports the PRF that ImportPRF names when First-Run is absent, then sets First-Run.</summary>
        internal static void ImportPendingPrf()
        {
            using (RegistryKey setup = Registry.CurrentUser.CreateSubKey(REG_KEY_SETUP))
            {
                string prf = setup.GetValue("ImportPRF") as string;
                if (setup.GetValue("First-Run") == null && !string.IsNullOrEmpty(prf) && File.Exists(prf))
                {
                    ImportPrf(prf);
                }
                setup.SetValue("First-Run", new byte[] { 1 }, RegistryValueKind.Binary);
            }
        }

        /// <summary>Creates the profile of a PRF file and returns its name.</summary>
        internal static string ImportPrf(string path)
        {
            Dictionary<string, Dictionary<string, string>> prf = ReadPrf(path);
            string profile = prf["General"]["ProfileName"];
            string profileKey = ApplicationConst.REG_KEY_PROFILE + @"\" + profile;
            // The profile is always deleted and rebuilt here, whatever the PRF's OverwriteProfile
            // setting says; Outlook takes that setting into account.
            Registry.CurrentUser.DeleteSubKeyTree(profileKey, false);

            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(profileKey))
            {
                int number = 0;
                foreach (string section in Values(prf, "Internet Account List").Keys)
                {
                    Dictionary<string, string> account = Values(prf, section);
                    // Only IMAP accounts are imported here; Outlook also creates the POP3 and
                    // other accounts that a PRF lists.
                    if (!string.Equals(Get(account, "AccountType"), "IMAP", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    number = number + 1;
                    using (RegistryKey imap = key.CreateSubKey(ApplicationConst.REG_KEY_ACCOUNT + @"\" + number.ToString("00000000")))
                    {
                        imap.SetValue("Account Name", Binary(Get(account, "AccountName")), RegistryValueKind.Binary);
                        imap.SetValue("Email", Binary(Get(account, "EmailAddress")), RegistryValueKind.Binary);
                        imap.SetValue("IMAP Server", Binary(Get(account, "IMAPServer")), RegistryValueKind.Binary);
                        imap.SetValue(ApplicationConst.REG_IMAPUSER, Binary(Get(account, "IMAPUserName")), RegistryValueKind.Binary);
                        imap.SetValue("IMAP Port", int.Parse(Get(account, "IMAPPort") ?? "143"), RegistryValueKind.DWord);
                    }
                }

                foreach (string section in Values(prf, "Service List").Keys)
                {
                    Dictionary<string, string> service = Values(prf, section);
                    if (Get(service, "HomeServer") != null)
                    {
                        using (RegistryKey exchange = key.CreateSubKey(REG_KEY_EXCHANGE))
                        {
                            exchange.SetValue("Home Server", Get(service, "HomeServer"));
                            exchange.SetValue("Mailbox Name", Get(service, "MailboxName") ?? string.Empty);
                        }
                    }
                }
            }
            return profile;
        }

        /// <summary>Whether the profile exists; the registry ignores the case of key names.</summary>
        internal static bool Exists(string profile)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ApplicationConst.REG_KEY_PROFILE))
            {
                return key != null && key.GetSubKeyNames().Any(n => string.Equals(n, profile, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>The key of an IMAP account of the profile, or of its Exchange service.</summary>
        internal static RegistryKey Open(string profile, string subKey)
        {
            return Registry.CurrentUser.OpenSubKey(ApplicationConst.REG_KEY_PROFILE + @"\" + profile + @"\" + subKey);
        }

        /// <summary>The registry binary form of a string: UTF-16 ending in NUL.</summary>
        internal static byte[] Binary(string value)
        {
            return Encoding.Unicode.GetBytes((value ?? string.Empty) + '\0');
        }

        private static Dictionary<string, Dictionary<string, string>> ReadPrf(string path)
        {
            var sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, string> current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                {
                    continue;
                }
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    sections[line.Substring(1, line.Length - 2)] = current;
                }
                else if (current != null && line.Contains("="))
                {
                    int index = line.IndexOf('=');
                    current[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
                }
            }
            return sections;
        }

        private static Dictionary<string, string> Values(Dictionary<string, Dictionary<string, string>> prf, string section)
        {
            Dictionary<string, string> values;
            return prf.TryGetValue(section, out values) ? values : new Dictionary<string, string>();
        }

        private static string Get(Dictionary<string, string> values, string name)
        {
            string value;
            return values.TryGetValue(name, out value) ? value : null;
        }
    }
}
