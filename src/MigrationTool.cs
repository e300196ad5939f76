/*
 * Writes progress messages to an on-screen text box and to three named trace sources. WriteLog
 * puts the current time in front of each message, appends it to the box, scrolls to the end and
 * sends the same text to the general trace source. Result and error messages each go to their own
 * source. The sources are created once in the static constructor, and each one is flushed after
 * every event. TRACE is defined first because the TraceSource event and flush calls are
 * conditional on that symbol and would otherwise not be compiled.
 */
#define TRACE
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace MigrationTool
{
    /// <summary>
    /// 共通モジュールクラス
    /// </summary>
    public class CommonModule
    {
        /// <summary>
        /// 指定された文字列が含まれるかを判定する
        /// </summary>
        /// <param name="targetString">対象文字列</param>
        /// <param name="str">指定文字列</param>
        /// <returns>True：存在する  False：存在しない</returns>
        public bool SearchString(string targetString, string str)
        {
            // An empty search string counts as not found, although IndexOf would match it at
            // position 0; a null one throws at the comparison below.
            if (str == string.Empty)
            {
                return false;
            }

            // IndexOf(string) compares using the current culture, not ordinally.
            if (targetString.IndexOf(str) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ログ出力処理
        /// </summary>
        /// <param name="txtTarget">対象TextBox</param>
        /// <param name="strDetail">実行内容</param>
        public void WriteLog(TextBox txtTarget, string strDetail)
        {
            txtTarget.AppendText(DateTime.Now.ToString(LogConst.LOG_TIMEFORMAT) + " " + strDetail);
            txtTarget.AppendText(Environment.NewLine);
            // The caret is moved to the end before ScrollToCaret so that the newest line stays in
            // view.
            txtTarget.SelectionStart = txtTarget.TextLength;
            txtTarget.ScrollToCaret();
            // DateTime.Now is read a second time here, so the time in the trace file can differ
            // slightly from the time shown on screen.
            FileLogTrace.WriteTraceLog(DateTime.Now.ToString(LogConst.LOG_TIMEFORMAT) + " " + strDetail);
        }
    }

    /// <summary>
    /// ログ出力クラス
    /// </summary>
    internal static class FileLogTrace
    {
        /// <summary>
        /// General progress log, fed by CommonModule.WriteLog.
        /// </summary>
        private static TraceSource appTrace;
        private static TraceSource appResult;
        private static TraceSource appError;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        static FileLogTrace()
        {
            appTrace = new TraceSource("Migration");
            appResult = new TraceSource("MigrationResult");
            appError = new TraceSource("MigrationError");
        }

        /// <summary>
        /// リスナーを削除する
        /// </summary>
        public static void ListenerRemove()
        {
            appTrace.Listeners.Remove(LogConst.REMOVE_DEFAULT);
            appResult.Listeners.Remove(LogConst.REMOVE_DEFAULT);
            appError.Listeners.Remove(LogConst.REMOVE_DEFAULT);
        }

        /// <summary>
        /// ログトレース出力メソッド
        /// </summary>
        /// <param name="strMessage">出力文言</param>
        public static void WriteTraceLog(string strMessage)
        {
            appTrace.TraceEvent(TraceEventType.Information, 0, strMessage);
            appTrace.Flush();
        }

        /// <summary>
        /// 結果ログ出力メソッド
        /// </summary>
        /// <param name="strMessage">出力文言</param>
        public static void WriteResultLog(string strMessage, int cnt)
        {
            // cnt is passed as the event id, so it appears next to the message in the result log.
            appResult.TraceEvent(TraceEventType.Information, cnt, DateTime.Now.ToString(LogConst.LOG_TIMEFORMAT) + " " + strMessage);
            appResult.Flush();
        }

        /// <summary>
        /// エラーログ出力メソッド
        /// </summary>
        /// <param name="strMessage">出力文言</param>
        public static void WriteErrorLog(string strMessage)
        {
            // Logged at Error level, so a source whose switch filters out Information still
            // records these.
            appError.TraceEvent(TraceEventType.Error, 0, strMessage);
            appError.Flush();
        }
    }
}
