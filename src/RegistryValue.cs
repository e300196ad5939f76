/*
 * Converts registry binary values to text and builds an encrypted password value. Text is stored
 * as UTF-16 with NUL terminators and read back by decoding and trimming the trailing NULs.
 * EncryptImapPassword encrypts the encoded text with DPAPI for the current user and puts it into a
 * larger array.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using System.Security;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Security.AccessControl;

namespace MigrationTool
{
    public static class RegistryValue
    {
        /// <summary>
        /// レジストリのバイナリ値を文字列に変換する
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ConvertRegistryBinaryValueToString(object value)
        {
            string retVal = string.Empty;

            if (value != null)
            {
                // Any value that is not a byte[] throws InvalidCastException here.
                byte[] imapUserPassword = (byte[])value;

                // レジストリから取得した値を文字列に変換する。
                retVal = System.Text.Encoding.Unicode.GetString(imapUserPassword).TrimEnd('\0');
            }

            return retVal;
        }

        private static byte[] ConvertStringToRegistryBinaryValue(string value)
        {
            byte[] retVal = null;

            if (!string.IsNullOrEmpty(value))
            {
                // レジストリに保存できる形に変換する。
                retVal = System.Text.Encoding.Unicode.GetBytes(value + '\0');
            }

            return retVal;
        }

        /// <summary>
        /// IMAPユーザのパスワード（暗号化）を取得する
        /// </summary>
        /// <param name="imapUserPassword">IMAPユーザのパスワード</param>
        /// <returns>IMAPユーザのパスワード（暗号化）</returns>
        public static byte[] EncryptImapPassword(string imapUserPassword)
        {
            byte[] retVal = null;

            if (!string.IsNullOrEmpty(imapUserPassword))
            {
                // レジストリに保存できる形に変換する。
                byte[] tempImapUserPassword
                    = ConvertStringToRegistryBinaryValue(imapUserPassword + '\0');

                // 暗号化する。
                byte[] encpw = ProtectedData.Protect(tempImapUserPassword, null, DataProtectionScope.CurrentUser);
                // One leading byte is set to 2 and the last byte stays 0. For example, 100
                // encrypted bytes give 102.
                retVal = new byte[encpw.Length + 2];
                retVal[0] = 2;
                encpw.CopyTo(retVal, 1);
            }

            return retVal;
        }
    }
}
