/*
 * Drives Outlook through its COM interface to copy mailbox and public folders into PST files and
 * back. Open creates the application object and takes its MAPI session, and every export and
 * import method works through that session. Close, also reached through Dispose, logs off, quits
 * Outlook and releases both objects. Each export or import attaches a PST with AddStoreEx, finds
 * it again by an exact match on Store.FilePath, works under its root folder and then detaches it
 * with RemoveStore. The mailbox export checks each copied folder against its source in polling
 * loops, writes progress to a text box, and returns false after any mismatch or failure.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;

namespace MigrationTool
{
    /// <summary>
    /// Outlook操作クラス
    /// </summary>
    public class OutlookOperation : IDisposable
    {
        #region プロパティ
        /// <summary>
        /// Outlook操作オブジェクト
        /// </summary>
        private Microsoft.Office.Interop.Outlook.Application OutLookApplication { get; set; }

        /// <summary>
        /// Set by Open and used by every export and import method; Close logs it off and releases
        /// it.
        /// </summary>
        private NameSpace OutLookSession { get; set; }
        #endregion

        #region field
        /// <summary>
        /// Used to write progress lines to the text box and to test folder names in the mailbox
        /// export.
        /// </summary>
        CommonModule clsMod = new CommonModule();
        /// <summary>
        /// Milliseconds (3 seconds) to wait after the public folder tree is first opened, before it
        /// is fetched again.
        /// </summary>
        private const int m_iThreadSleep = 3000;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OutlookOperation()
        {
            // インスタンス生成
            this.Open(string.Empty, string.Empty);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OutlookOperation(string profileName)
        {
            // インスタンス生成
            this.Open(profileName, string.Empty);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OutlookOperation(string profileName, string profilePassword)
        {
            // インスタンス生成
            this.Open(profileName, profilePassword);
        }
        #endregion

        #region Open/Closeメソット
        /// <summary>
        /// Outlook操作オブジェクトを生成する
        /// </summary>
        public void Open(string profileName, string profilePassword)
        {
            // インスタンス生成
            this.OutLookApplication = (Microsoft.Office.Interop.Outlook.Application)Microsoft.VisualBasic.Interaction.CreateObject(ApplicationConst.OUTLOOK_APP);

            // The session is always taken; it logs on to a profile only when a name is given.
            OutLookSession = OutLookApplication.GetNamespace(ApplicationConst.MAPI).Session;
            if (!string.IsNullOrEmpty(profileName))
            {
                // Missing.Value leaves the dialog and new-session arguments of Logon at their COM
                // defaults.
                OutLookSession.Logon(profileName, profilePassword, Missing.Value, Missing.Value);
            }
        }

        /// <summary>
        /// Outlook操作オブジェクトを解放する
        /// </summary>
        public void Close()
        {
            // Each object is released only when it is set.
            if (this.OutLookSession != null)
            {
                this.OutLookSession.Logoff();
                ReleaseComObject(this.OutLookSession);
            }

            if (this.OutLookApplication != null)
            {
                this.OutLookApplication.Quit();
                ReleaseComObject(this.OutLookApplication);
            }

            // Forces a collection so that COM wrappers which are no longer referenced get
            // finalized and Outlook can exit.
            GC.Collect();
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Dispose()
        {
            // There is no finalizer, so Outlook is quit and released only when the caller disposes
            // or closes this object.
            this.Close();
        }

        /// <summary>
        /// COMオブジェクトを解放する(COMオブジェクトでない場合は何もしない)
        /// </summary>
        private static void ReleaseComObject(object comObject)
        {
            // Without COM (Mono) Outlook's objects are plain managed objects, which
            // Marshal.ReleaseComObject refuses.
            if (Marshal.IsComObject(comObject))
            {
                Marshal.ReleaseComObject(comObject);
            }
        }
        #endregion
        #region エクスポート処理
        /// <summary>
        /// 個人Pstファイルを作成する
        /// </summary>
        /// <param name="strFilePath">出力先PST</param>
        public bool ExportMailboxPstFile(string strFilePath, string targetAlias, string TempFolder, TextBox txtLog, string strProfileName, int time)
        {
            // Starts true and is only ever set to false. If no top-level folder is named
            // targetAlias, or the new store is not found, nothing is exported and true is
            // returned.
            bool retVal = true;

            // 移行対象ユーザールートフォルダ取得
            foreach (Microsoft.Office.Interop.Outlook.MAPIFolder mailBoxRootFolder in OutLookSession.Folders)
            {
                // Only the first top-level folder with this exact name is used; the break at the
                // end of this block ends the search.
                if (mailBoxRootFolder.Name == targetAlias)
                {
                    // Creates or opens a Unicode PST at strFilePath and attaches it to the
                    // session. The store is then found by comparing FilePath, which is an exact,
                    // case-sensitive string match.
                    OutLookSession.AddStoreEx(strFilePath, OlStoreType.olStoreUnicode);
                    foreach (Store oStore in OutLookSession.Stores)
                    {
                        if (oStore.FilePath == strFilePath)
                        {
                            Microsoft.Office.Interop.Outlook.MAPIFolder pstRoot = oStore.GetRootFolder();
                            // The PST root takes the alias as its display name.
                            pstRoot.Name = targetAlias;
                            // The result of Add is not kept, so the loop below finds TempFolder
                            // again by its name.
                            pstRoot.Folders.Add(TempFolder);
                            // All root subfolders are visited. Copying happens only in the one
                            // named TempFolder, but the retry-limit check at the end of the loop
                            // body runs for each of them.
                            foreach (Microsoft.Office.Interop.Outlook.MAPIFolder oPSTRootFolder in pstRoot.Folders)
                            {
                                // The counter is shared by the three checks of one folder, set to
                                // 0 for each folder and after each success, so each check gets up
                                // to about 101 tries of 100 ms, roughly 10 seconds.
                                int retryCount = 0;

                                if (oPSTRootFolder.Name == TempFolder)
                                {
                                    #region 環境変数
                                    string strOrgUserPST = string.Format(ApplicationConst.OUTLOOK_DEFAULT_PATH, Environment.UserName, Environment.UserDomainName, targetAlias, strProfileName);
                                    #endregion
                                    // Each direct child folder of the mailbox root is copied into
                                    // TempFolder and then checked three ways: item count, sent
                                    // dates of the first and last items, and the attachment count
                                    // of the first item.
                                    foreach (Microsoft.Office.Interop.Outlook.MAPIFolder folder in mailBoxRootFolder.Folders)
                                    {
                                        // Resets the counter for each mailbox folder, so a value
                                        // left by the last check of one folder does not carry over
                                        // into the next.
                                        retryCount = 0;
                                        try
                                        {
                                            // The cast gives null if the copy is not a Folder.
                                            // Reading fldCopy.Items then throws, and the outer
                                            // catch marks the export as failed.
                                            Folder fldCopy = folder.CopyTo(oPSTRootFolder) as Folder;

                                            #region メールアイテム差分確認
                                            bool retryFlg = false;
                                            clsMod.WriteLog(txtLog, String.Format(LogConst.LOG_START, LogConst.LOG_COMPARE + folder.Name + LogConst.LOG_ITEMCOUNT));
                                            // Polls every 100 ms until the two item counts are
                                            // equal. For example, a copy that catches up on the
                                            // third poll costs about 300 ms, and the counter goes
                                            // back to 0 for the next check.
                                            while (retryFlg == false)
                                            {
                                                if (retryCount > 100)
                                                {
                                                    break;
                                                }
                                                Thread.Sleep(100);
                                                retryCount = retryCount + 1;
                                                if (folder.Items.Count == fldCopy.Items.Count)
                                                {
                                                    retryFlg = true;
                                                    retryCount = 0;
                                                }
                                            }
                                            // After a count mismatch the counter stays at 101. The
                                            // date and attachment checks then leave their loops on
                                            // the first pass, so the folder's error is logged
                                            // again for each of those checks.
                                            if (!retryFlg)
                                            {
                                                retVal = false;
                                                FileLogTrace.WriteErrorLog(string.Format(LogConst.LOG_ALIAS, targetAlias, oPSTRootFolder.Name, MessageConst.MSG_ERROR_ITEMCOUNT));
                                            }
                                            else
                                            {
                                                clsMod.WriteLog(txtLog, String.Format(LogConst.LOG_END, LogConst.LOG_COMPARE + folder.Name + LogConst.LOG_ITEMCOUNT));
                                            }
                                            #endregion
                                            #region 最古メールの送信日付の差分確認
                                            // Skipped for an empty source folder, where GetFirst
                                            // would have nothing to compare.
                                            if (folder.Items.Count != 0)
                                            {
                                                retryFlg = false;
                                                clsMod.WriteLog(txtLog, String.Format(LogConst.LOG_START, LogConst.LOG_COMPARE + folder.Name + LogConst.LOG_SENDDATE));
                                                // One pass must match the SentOn of both the first
                                                // items and the last items. GetFirst and GetLast
                                                // follow each collection's current, unsorted order.
                                                while (retryFlg == false)
                                                {
                                                    try
                                                    {
                                                        if (retryCount > 100)
                                                        {
                                                            break;
                                                        }
                                                        Thread.Sleep(100);
                                                        retryCount = retryCount + 1;
                                                        // A non-mail item (a report, an appointment) gives
                                                        // null here and has no sent date: two such items
                                                        // count as matching.
                                                        Microsoft.Office.Interop.Outlook.MailItem copiedMail = fldCopy.Items.GetFirst() as MailItem;
                                                        Microsoft.Office.Interop.Outlook.MailItem sourceMail = folder.Items.GetFirst() as MailItem;

                                                        // If only one side is a mail item, reading SentOn on
                                                        // the null side throws, and the catch turns that
                                                        // into another poll.
                                                        if ((copiedMail == null && sourceMail == null) || copiedMail.SentOn == sourceMail.SentOn)
                                                        {
                                                            copiedMail = fldCopy.Items.GetLast() as MailItem;
                                                            sourceMail = folder.Items.GetLast() as MailItem;
                                                            if ((copiedMail == null && sourceMail == null) || copiedMail.SentOn == sourceMail.SentOn)
                                                            {
                                                                retryFlg = true;
                                                                retryCount = 0;
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        // Any exception counts as a failed poll. The counter
                                                        // has already been increased, so the loop still
                                                        // stops at the limit.
                                                        retryFlg = false;
                                                    }
                                                }
                                                if (!retryFlg)
                                                {
                                                    retVal = false;
                                                    FileLogTrace.WriteErrorLog(string.Format(LogConst.LOG_ALIAS, targetAlias, oPSTRootFolder.Name, MessageConst.MSG_ERROR_ITEMCOUNT));
                                                }
                                                else
                                                {
                                                    clsMod.WriteLog(txtLog, String.Format(LogConst.LOG_END, LogConst.LOG_COMPARE + folder.Name + LogConst.LOG_SENDDATE));
                                                }

                                            }

                                            #endregion
                                            #region メール項目添付ファイル差分確認
                                            // Skipped for empty folders and for folders whose name
                                            // contains ApplicationConst.MEIWAKU_FOLDER.
                                            if (folder.Items.Count != 0 && !clsMod.SearchString(folder.Name, ApplicationConst.MEIWAKU_FOLDER))
                                            {
                                                bool attChk = false;
                                                clsMod.WriteLog(txtLog, String.Format(LogConst.LOG_START, LogConst.LOG_COMPARE + folder.Name + LogConst.LOG_ATTACHMENTCOUNT));
                                                while (attChk == false)
                                                {
                                                    try
                                                    {
                                                        if (retryCount > 100)
                                                        {
                                                            break;
                                                        }
                                                        Thread.Sleep(100);
                                                        retryCount = retryCount + 1;
                                                        Microsoft.Office.Interop.Outlook.MailItem copiedMail = fldCopy.Items.GetFirst() as MailItem;
                                                        Microsoft.Office.Interop.Outlook.MailItem sourceMail = folder.Items.GetFirst() as MailItem;

                                                        // Only the first items are compared, and only by the
                                                        // number of attachments.
                                                        if ((copiedMail == null && sourceMail == null) || copiedMail.Attachments.Count == sourceMail.Attachments.Count)
                                                        {
                                                            attChk = true;
                                                            retryCount = 0;
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        attChk = false;
                                                    }
                                                }
                                                if (!attChk)
                                                {
                                                    retVal = false;
                                                    FileLogTrace.WriteErrorLog(string.Format(LogConst.LOG_ALIAS, targetAlias, oPSTRootFolder.Name, MessageConst.MSG_ERROR_ITEMCOUNT));
                                                }
                                                else
                                                {
                                                    clsMod.WriteLog(txtLog, String.Format(LogConst.LOG_END, LogConst.LOG_COMPARE + folder.Name + LogConst.LOG_ATTACHMENTCOUNT));
                                                }
                                            }
                                            #endregion
                                        }
                                        catch
                                        {
                                            // Any exception not caught by the inner loops marks
                                            // the whole export as failed. The remaining checks for
                                            // this folder are skipped, and the next folder is
                                            // processed.
                                            retVal = false;
                                        }
                                    }
                                }
                                // The counter shown here comes from the last check of the last
                                // mailbox folder. It is 0 after a success or for subfolders other
                                // than TempFolder, and 101 only when that check reached its limit.
                                if (retryCount >= 100)
                                {
                                    clsMod.WriteLog(txtLog, String.Format(LogConst.LOG_NOT_MATCH, LogConst.LOG_COMPAREITEM));
                                    FileLogTrace.WriteErrorLog(string.Format(LogConst.LOG_ALIAS, targetAlias, oPSTRootFolder.Name, MessageConst.MSG_ERROR_ITEMCOUNT));
                                    retVal = false;
                                }
                            }
                            // time is in seconds; it is converted to milliseconds here.
                            long retrytime = time * 1000;

                            if (System.IO.File.Exists(strFilePath))
                            {
                                FileInfo pstFile = new System.IO.FileInfo(strFilePath);
                                // Files larger than 100,000,000 bytes extend the wait in
                                // proportion to their size.
                                if (pstFile.Length > 100000000)
                                {
                                    // Integer division. For example, 350,000,000 bytes gives 3.
                                    long fileSize = pstFile.Length / 100000000;

                                    // Twice fileSize times the base wait. With time = 30 and
                                    // 350,000,000 bytes, this is 2 × 3 × 30,000 = 180,000 ms.
                                    retrytime = (fileSize * retrytime) + (fileSize * retrytime);
                                }
                            }

                            clsMod.WriteLog(txtLog, String.Format(LogConst.LOG_START, "移行用Pstファイル作成待機"));
                            // The cast applies to retrytime before the division. 180,000 ms
                            // becomes 180 one-second waits, each with its own log line.
                            int cnt = (int)retrytime / 1000;
                            for (int i = 1; i <= cnt; i = i + 1)
                            {
                                clsMod.WriteLog(txtLog, String.Format(LogConst.LOG_INPROGRESS, "移行用Pstファイル作成待機"));
                                System.Threading.Thread.Sleep(1000);
                                // Lets the form process pending messages so the text box repaints
                                // during the wait.
                                System.Windows.Forms.Application.DoEvents();
                            }
                            clsMod.WriteLog(txtLog, String.Format(LogConst.LOG_END, "移行用Pstファイル作成待機"));

                            // Detaches the PST from the session before the root folder's COM
                            // object is released.
                            OutLookSession.RemoveStore(pstRoot);

                            ReleaseComObject(pstRoot);
                            // Stops the store search; the break after the loop stops the mailbox
                            // search.
                            break;
                        }
                    }
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// 共用Pstファイルを作成する
        /// </summary>
        /// <param name="strFilePath">出力先PST</param>
        public void ExportPublicFolderPstFile(string strFilePath, string publicFolderName)
        {
            // パブリックフォルダを取得
            Microsoft.Office.Interop.Outlook.MAPIFolder publicFolders = null;

            try
            {
                // パブリックフォルダを展開する
                publicFolders = OutLookSession.GetDefaultFolder(OlDefaultFolders.olPublicFoldersAllPublicFolders);

                // パブリックフォルダを完全に読み込むまで待機
                System.Threading.Thread.Sleep(m_iThreadSleep);

                // その間の複数回の指定だとアクセスエラーになる為対応
                ReleaseComObject(publicFolders);
                publicFolders = OutLookSession.GetDefaultFolder(OlDefaultFolders.olPublicFoldersAllPublicFolders);

                // 指定ファイルパスにPSTフォルダを作成する
                OutLookSession.AddStoreEx(strFilePath, OlStoreType.olStoreUnicode);

                #region PSTフォルダ選択

                // The new PST is found by an exact match on FilePath, as in the mailbox export.
                foreach (Microsoft.Office.Interop.Outlook.Store oStore in OutLookSession.Stores)
                {
                    if (oStore.FilePath == strFilePath)
                    {
                        Microsoft.Office.Interop.Outlook.MAPIFolder pstRoot = oStore.GetRootFolder();
                        Microsoft.Office.Interop.Outlook.MAPIFolder outFolder = null;

                        // Deletes the first existing child folder with the same name, so the
                        // export starts from an empty folder. The break also ends the enumeration
                        // right after the collection has changed.
                        foreach (Microsoft.Office.Interop.Outlook.MAPIFolder folder in pstRoot.Folders)
                        {
                            if (folder.Name == publicFolderName)
                            {
                                folder.Delete();
                                break;
                            }
                        }

                        if (outFolder == null)
                        {
                            // A new folder named publicFolderName is added under the PST root, and
                            // every top-level public folder is copied into it below.
                            outFolder = pstRoot.Folders.Add(publicFolderName);
                        }
                        foreach (Microsoft.Office.Interop.Outlook.MAPIFolder folder in publicFolders.Folders)
                        {
                            folder.CopyTo(outFolder);
                        }

                        // Detaches the PST before its folder objects are released.
                        OutLookSession.RemoveStore(pstRoot);

                        ReleaseComObject(outFolder);
                        ReleaseComObject(pstRoot);
                        break;
                    }
                }

                #endregion

                // パブリックフォルダを開放する。
                ReleaseComObject(publicFolders);
            }
            catch (System.Exception ex)
            {
                // Pstファイルの作成に失敗していたら
                // パブリックフォルダを開放する。
                if (publicFolders != null)
                {
                    // Releases the public folder object before the exception is passed on to the
                    // caller.
                    ReleaseComObject(publicFolders);
                }

                throw ex;
            }
        }
        #endregion

        #region インポート処理

        /// <summary>
        /// パブリックフォルダをインポートする
        /// </summary>
        /// <param name="strFilePath">出力先PST</param>
        public void ImportPublicFolderPstFile(string strFilePath, string publicFolderName)
        {
            // パブリックフォルダを取得
            Microsoft.Office.Interop.Outlook.MAPIFolder publicFolders = null;

            try
            {
                // パブリックフォルダを展開する
                publicFolders = OutLookSession.GetDefaultFolder(OlDefaultFolders.olPublicFoldersAllPublicFolders);

                // パブリックフォルダを完全に読み込むまで待機
                System.Threading.Thread.Sleep(m_iThreadSleep);

                // その間の複数回の指定だとアクセスエラーになる為対応
                ReleaseComObject(publicFolders);
                publicFolders = OutLookSession.GetDefaultFolder(OlDefaultFolders.olPublicFoldersAllPublicFolders);

                // 指定ファイルパスにPSTフォルダを作成する
                OutLookSession.AddStoreEx(strFilePath, OlStoreType.olStoreUnicode);

                #region PSTフォルダ選択

                foreach (Microsoft.Office.Interop.Outlook.Store oStore in OutLookSession.Stores)
                {
                    if (oStore.FilePath == strFilePath)
                    {
                        #region OutlookFolder
                        // Every child of the PST root named publicFolderName is copied into All
                        // Public Folders; the loop has no break.
                        Microsoft.Office.Interop.Outlook.MAPIFolder pstRoot = oStore.GetRootFolder();
                        foreach (Microsoft.Office.Interop.Outlook.MAPIFolder folder in pstRoot.Folders)
                        {
                            if (folder.Name == publicFolderName)
                            {
                                try
                                {
                                    folder.CopyTo(publicFolders);
                                }
                                catch
                                {
                                    // 対象のフォルダ配下にパブリックフォルダが存在しない場合のデータ消失対応
                                    // folder.CopyTo()でエラーが発生するがフォルダデータは消失しない為エラー処理は不要
                                }
                            }
                        }
                        // Detaches the PST after the copy, then releases its root.
                        OutLookSession.RemoveStore(pstRoot);
                        ReleaseComObject(pstRoot);
                        break;
                        #endregion
                    }
                }
                #endregion

                // パブリックフォルダを開放する。
                ReleaseComObject(publicFolders);
            }
            catch (System.Exception ex)
            {
                // Pstファイルの作成に失敗していたら
                // パブリックフォルダを開放する。
                if (publicFolders != null)
                {
                    // Releases the public folder object before the exception is passed on to the
                    // caller.
                    ReleaseComObject(publicFolders);
                }

                throw ex;
            }
        }
        #endregion
    }
}
