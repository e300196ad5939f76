/*
 * Reads and changes values and keys under HKEY_CURRENT_USER, mainly the list of mail profiles and
 * the Outlook Setup key. The general helpers open a subkey with only the access they need, act on
 * it and close it. Each helper runs inside a lock on the class's Type object, so calls from
 * different threads run one at a time. EditRegistry uses the Setup-key helpers in a fixed order:
 * it first removes the First-Run value and then writes ImportPRF with the given file path.
 * DeleteOutlookProfile removes one profile's whole subtree.
 */
using System;
using Microsoft.Win32;

namespace MigrationTool
{
    public static class RegistryEdit
    {
        /// <summary>
        /// Each subkey under this key is one mail profile, named by the profile name that
        /// DeleteOutlookProfile receives.
        /// </summary>
        private const string REG_KEY_PROFILE
            = @"Software\Microsoft\Windows NT\CurrentVersion\Windows Messaging Subsystem\Profiles";

        /// <summary>
        /// Holds the First-Run and ImportPRF values edited below.
        /// </summary>
        private const string REG_KEY_SETUP
            = @"Software\Microsoft\Office\14.0\Outlook\Setup";

        private const string REG_KEY_FIRSTRUN
            = @"First-Run";

        private const string REG_KEY_IMPORTPRF
            = @"ImportPRF";

        /// <summary>
        /// 指定したレジストリキー内にある、サブキーのリストを返す。
        /// </summary>
        /// <param name="parentKeyName">サブキーのリストが存在する親キー名</param>
        /// <returns>サブキーのリスト</returns>
        public static string[] GetSubKeyNames(string parentKeyName)
        {
            lock (typeof(RegistryEdit))
            {
                string[] subKeyNames = null;
                using (RegistryKey regHkeyCU = Registry.CurrentUser)
                {
                    // ReadSubTree with ExecuteKey is enough to list the subkeys.
                    using (RegistryKey hKey = regHkeyCU.OpenSubKey(parentKeyName,
                                RegistryKeyPermissionCheck.ReadSubTree,
                                System.Security.AccessControl.RegistryRights.ExecuteKey))
                    {
                        // If the key does not exist, OpenSubKey returns null and the list is empty.
                        subKeyNames = hKey != null ? hKey.GetSubKeyNames() : new string[0];
                    }
                }
                return subKeyNames;
            }
        }

        /// <summary>
        /// 指定したレジストリキーの値を読み取る。
        /// </summary>
        /// <param name="parentKeyName">レジストリキー</param>
        /// <param name="targetName">値の取得対象名</param>
        /// <returns>取得結果</returns>
        /// <remarks>
        /// このメソッドではデータの種類が得られないため、
        /// 取得した値がエンコードされているかは判別できない。
        /// </remarks>
        public static Object ReadRegistryValue(string parentKeyName, string targetName)
        {
            lock (typeof(RegistryEdit))
            {
                // Returns null, not the empty string, when the key or the value name is missing,
                // because that result replaces it.
                Object registryValue = string.Empty;

                using (RegistryKey hKeyCU = Registry.CurrentUser)
                {
                    using (RegistryKey hKey = hKeyCU.OpenSubKey(parentKeyName,
                        RegistryKeyPermissionCheck.ReadSubTree,
                        System.Security.AccessControl.RegistryRights.ExecuteKey))
                    {
                        // GetValue returns null for a missing value name. Binary data comes back
                        // as byte[], which RegistryValue.ConvertRegistryBinaryValueToString can
                        // decode.
                        registryValue = hKey != null ? hKey.GetValue(targetName) : null;
                    }
                }
                return registryValue;
            }
        }

        /// <summary>
        /// 指定したレジストリキーに値を書き込む。
        /// </summary>
        /// <param name="parentKeyName"></param>
        /// <param name="targetName"></param>
        /// <param name="registryValue"></param>
        public static void SetRegistryValue(string parentKeyName,
            string targetName,
            Object registryValue,
            RegistryDataType dataType)
        {
            lock (typeof(RegistryEdit))
            {
                using (RegistryKey hKeyCU = Registry.CurrentUser)
                {
                    // The key must already exist. If it is missing, hKey is null and the SetValue
                    // calls below throw.
                    using (RegistryKey hKey = hKeyCU.OpenSubKey(parentKeyName,
                        RegistryKeyPermissionCheck.ReadWriteSubTree,
                        System.Security.AccessControl.RegistryRights.SetValue))
                    {
                        // Maps the enum to a RegistryValueKind. If registryValue does not fit the
                        // chosen kind, SetValue throws ArgumentException.
                        switch (dataType)
                        {
                            case RegistryDataType.String:
                                hKey.SetValue(targetName, registryValue, RegistryValueKind.String);
                                break;
                            case RegistryDataType.MultiString:
                                hKey.SetValue(targetName, registryValue, RegistryValueKind.MultiString);
                                break;
                            case RegistryDataType.ExpandString:
                                hKey.SetValue(targetName, registryValue, RegistryValueKind.ExpandString);
                                break;
                            case RegistryDataType.Binary:
                                hKey.SetValue(targetName, registryValue, RegistryValueKind.Binary);
                                break;
                            case RegistryDataType.QWord:
                                hKey.SetValue(targetName, registryValue, RegistryValueKind.QWord);
                                break;
                            case RegistryDataType.DWord:
                                hKey.SetValue(targetName, registryValue, RegistryValueKind.DWord);
                                break;
                            case RegistryDataType.Unknown:
                            case RegistryDataType.None:
                            default:
                                // With no kind given, SetValue infers it from the object's type:
                                // int becomes DWord, string becomes String, string[] becomes
                                // MultiString and byte[] becomes Binary.
                                hKey.SetValue(targetName, registryValue);
                                break;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// 指定したレジストリキー配下のサブキーを削除する。
        /// </summary>
        /// <param name="parentKeyName"></param>
        /// <param name="targetSubKeyName"></param>
        public static void DeleteRegistryKey(string parentKeyName, string targetSubKeyName)
        {
            lock (typeof(RegistryEdit))
            {
                using (RegistryKey hKeyCU = Registry.CurrentUser)
                {
                    using (RegistryKey hKey = hKeyCU.OpenSubKey(parentKeyName,
                        RegistryKeyPermissionCheck.ReadWriteSubTree,
                        System.Security.AccessControl.RegistryRights.Delete))
                    {
                        // With throwOnMissingSubKey set to false, a profile that does not exist is
                        // not an error. The parent key itself must exist.
                        hKey.DeleteSubKeyTree(targetSubKeyName, false);
                    }
                }
            }
        }

        /// <summary>
        /// 指定したレジストリキーを編集する
        /// </summary>
        /// <param name="EntryFilePath">エントリーするファイルパス</param>
        public static void EditRegistry(String EntryFilePath)
        {
            // First-Run is removed before ImportPRF is written, and both edits are made under the
            // same Setup key.
            EraseRegistryFirstRun();

            // ImportPRFキーを作製して、値を設定する
            EntryRestryImportPRF(EntryFilePath);
        }

        public static void EraseRegistryFirstRun()
        {

            // Import.prfファイルをエントリーするOutlook レジストリの操作

            // 「First-Run」キーの削除
            Microsoft.Win32.RegistryKey setupKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REG_KEY_SETUP, true);
            // DeleteValue throws when the value is absent. The empty catch means a First-Run value
            // that is already gone is not an error.
            try
            {
                setupKey.DeleteValue(REG_KEY_FIRSTRUN);
            }
            catch
            {
            }
            setupKey.Close();
        }

        public static void DeleteOutlookProfile(string profileName)
        {
            try
            {
                // A missing profile is ignored by DeleteRegistryKey; other failures are passed on
                // to the caller.
                RegistryEdit.DeleteRegistryKey(REG_KEY_PROFILE, profileName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void EntryRestryImportPRF(String EntryFilePath)
        {

            // CreateSubKey opens the key for writing and creates the Setup path if it does not
            // exist yet.
            Microsoft.Win32.RegistryKey setupKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(REG_KEY_SETUP);
            // The value type is inferred from the string, so it is stored as a REG_SZ value.
            setupKey.SetValue(REG_KEY_IMPORTPRF, EntryFilePath);
            setupKey.Close();
        }

    }

}
