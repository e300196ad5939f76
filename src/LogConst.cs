namespace MigrationTool
{
    /// <summary>
    /// ログ出力定数
    /// </summary>
    public static class LogConst
    {
        /// <summary>
        /// 削除するトレースリスナー名
        /// </summary>
        public const string REMOVE_DEFAULT = "Default";

        /// <summary>
        /// Custom DateTime format for the time stamp on log lines. HH is a zero-padded 24-hour
        /// clock, so 9:05:03 PM prints as "21:05:03" and 9:05:03 AM as "09:05:03". Changing it to
        /// hh would print both as "09:05:03", because the format has no AM/PM marker. Case matters:
        /// mm is minutes and MM is the month. The ':' in a custom format stands for the current
        /// culture's time separator, not a literal colon. The stamp holds no date, so lines written
        /// on different days cannot be told apart by this field alone.
        /// </summary>
        public const string LOG_TIMEFORMAT = "HH:mm:ss";

        /// <summary>
        /// 開始
        /// (0)ユーザー名
        /// </summary>
        public const string LOG_START = @"{0} 開始 ";

        /// <summary>
        /// 進行状況
        /// (0)ユーザー名
        /// </summary>
        public const string LOG_INPROGRESS = @"{0} 進行中... ";

        /// <summary>
        /// 進行状況
        /// </summary>
        public const string LOG_INPROGRESS2 = "進行中... ";


        /// <summary>
        /// 追加時のログ
        /// (0)ユーザー名
        /// </summary>
        public const string LOG_ADD = @"{0} 追加 ";

        /// <summary>
        /// 差分確認
        /// </summary>
        public const string LOG_COMPARE = "差分確認 ";

        /// <summary>
        /// メールアイテム比較
        /// </summary>
        public const string LOG_COMPAREITEM = "メールアイテムの比較 ";

        /// <summary>
        /// 中断
        /// (0)ユーザー名
        /// </summary>
        public const string LOG_CANCEL = @"{0} 中断 ";

        /// <summary>
        /// 成功
        /// </summary>
        public const string LOG_SUCCESS = "成功";

        /// <summary>
        /// 成功
        /// </summary>
        public const string LOG_OK = " ＯＫ!";

        /// <summary>
        /// 取得失敗
        /// </summary>
        public const string LOG_NO_EXIST = " 取得に失敗しました";

        /// <summary>
        /// 失敗
        /// </summary>
        public const string LOG_FAILD = "失敗";

        /// <summary>
        /// 開始
        /// </summary>
        public const string LOG_START2 = "開始";

        /// <summary>
        /// 終了
        /// (0)ユーザー名
        /// </summary>
        public const string LOG_END = @"{0} 終了! ";

        /// <summary>
        /// 不正な値です
        /// </summary>
        public const string LOG_INVALIDVALUE = "不正な値のため";

        /// <summary>
        /// エラー終了
        /// (0)ユーザー名
        /// </summary>
        public const string LOG_ERROR = @"{0} 異常終了 ";

        /// <summary>
        /// 不一致
        /// (0)ユーザー名
        /// </summary>
        public const string LOG_NOT_MATCH = @"{0} 不一致 ";

        /// <summary>
        /// 終了
        /// (0)ユーザー名
        /// </summary>
        public const string LOG_COMPLETE = @"{0} 完了!";

        /// <summary>
        /// メールアイテム
        /// </summary>
        public const string LOG_ITEMCOUNT = " メールアイテム数";

        /// <summary>
        /// 送信日時
        /// </summary>
        public const string LOG_SENDDATE = " 最古メールの送信日付";

        /// <summary>
        /// 添付ファイル
        /// </summary>
        public const string LOG_ATTACHMENTCOUNT = " 最古メールの添付ファイル数";

        /// <summary>
        /// インポート
        /// (0)名前
        /// </summary>
        public const string LOG_IMPORT = "{0} インポート {1}";

        /// <summary>
        /// エイリアス
        /// (0)ユーザー名
        /// (1)ログ
        /// (2)試行回数
        /// </summary>
        public const string LOG_ALIAS = @"{0}:{1}:{2}";

        /// <summary>
        /// インポートログ
        /// </summary>
        public const string LOG_RESULT_IMPORT = "インポート";

        /// <summary>
        /// エクスポート
        /// </summary>
        public const string LOG_RESULT_EXPORT = "エクスポート";

        /// <summary>
        /// 結果（成功）
        /// (0)ログ種別
        /// (1)ユーザー名
        /// </summary>
        public const string LOG_RESULT_SUCCESS = @"{0}:{1}　成功";

        /// <summary>
        /// 結果（失敗）
        /// (0)ログ種別
        /// (1)ユーザー名
        /// </summary>
        public const string LOG_RESULT_FAILED = @"{0}:{1}　失敗";

        /// <summary>
        /// エラーログ
        /// (0)ユーザー名
        /// </summary>
        public const string FILE_ERROR_LOG = @"{0}\log\MigrationError.log";

        /// <summary>
        /// 結果ログ
        /// (0)ユーザー名
        /// </summary>
        public const string FILE_RESULT_LOG = @"{0}\log\MigrationResult.log";

    }
}
