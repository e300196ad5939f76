using System;
using System.Windows.Forms;

namespace MigrationTool
{
    /// <summary>
    /// Helpers shared by the form: appending to the on-screen log box and testing whether one
    /// string contains another.
    /// </summary>
    class CommonModule
    {
        /// <summary>
        /// メッセージ出力ボックス
        /// </summary>
        /// <param name="strMessage"></param>
        public string WriteLog(TextBox strTextBox, string strMessage)
        {
            // The time stamp is only returned to the caller. It is never written into the text
            // box.
            string strDateTime = DateTime.Now.ToString("HH:mm:ss");
            strTextBox.AppendText(strMessage + "\r\n");
            // Moving the caret to the end before scrolling keeps the newest line in view as the
            // log grows.
            strTextBox.SelectionStart = strTextBox.TextLength;
            strTextBox.ScrollToCaret();
            return strDateTime;
        }

        /// <summary>
        /// 文字列のマッチング確認
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="strPattArn"></param>
        /// <returns></returns>
        public bool SearchString(string strText, string strPattArn)
        {
            // IndexOf(string) is case-sensitive and culture-sensitive. An empty pattern returns 0,
            // so it always counts as a match.
            if (strText.IndexOf(strPattArn) >= 0)
            {
                return true;
            }
            return false;
        }

    }
}
