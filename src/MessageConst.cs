namespace MigrationTool
{
    /// <summary>
    /// ツール中表示するメッセージ
    /// </summary>
    public static class MessageConst
    {
        /// <summary>
        /// エクスポート開始確認
        /// </summary>
        public const string MSG_QUESTION_MAIL_EXPORT = @"メールデータのエクスポートを開始します。よろしいですか";

        /// <summary>
        /// IMPORT開始確認
        /// </summary>
        public const string MSG_QUESTION_MAIL_IMPORT = @"メールデータのインポートを開始します。よろしいですか";

        /// <summary>
        /// エクスポート開始確認
        /// </summary>
        public const string MSG_QUESTION_PF_EXPORT = @"パブリックフォルダーのエクスポートを開始します。よろしいですか";

        /// <summary>
        /// IMPORT開始確認
        /// </summary>
        public const string MSG_QUESTION_PF_IMPORT = @"パブリックフォルダーのインポートを開始します。よろしいですか";

        /// <summary>
        /// アプリケーション終了
        /// </summary>
        public const string MSG_QUESTION_FINISH = @"終了します。よろしいですか";

        /// <summary>
        /// キャンセル確認
        /// </summary>
        public const string MSG_CANCEL = @"ユーザー操作によりキャンセルしました";

        /// <summary>
        /// 終了（メールエクスポート）
        /// </summary>
        public const string MSG_FINISH_MAIL_EXPORT = @"メールデータのエクスポートが完了しました。結果は以下のログを確認してください";

        /// <summary>
        /// 終了（メールインポート）
        /// </summary>
        public const string MSG_FINISH_MAIL_IMPORT = @"メールデータのインポートが完了しました。結果は以下のログを確認してください";

        /// <summary>
        /// 終了（メールエクスポート）
        /// </summary>
        public const string MSG_FINISH_MAIL_EXPORT_ERROR = @"メールデータのエクスポートに失敗しました。以下のログを確認してください";

        /// <summary>
        /// 終了（メールインポート）
        /// </summary>
        public const string MSG_FINISH_MAIL_IMPORT_ERROR = @"メールデータのインポートに失敗しました。以下のログを確認してください";

        /// <summary>
        /// 終了（パブリックフォルダーエクスポート）
        /// </summary>
        public const string MSG_FINISH_PF_EXPORT = @"パブリックフォルダーのエクスポートが完了しました";

        /// <summary>
        /// 終了（パブリックフォルダーインポート）
        /// </summary>
        public const string MSG_FINISH_PF_IMPORT = @"パブリックフォルダーのインポートが完了しました";

        /// <summary>
        /// エラー終了
        /// </summary>
        public const string MSG_ERROR_EXEC = @"インポートに失敗したメールボックスがあります。ログを確認してください";

        /// <summary>
        /// エラー終了
        /// </summary>
        public const string MSG_ERROR_MAIL_IMPORT = @"インポートに失敗したメールボックスがあります。以下のログを確認してください";

        /// <summary>
        /// エラー終了
        /// </summary>
        public const string MSG_ERROR_MAIL_EXPORT = @"エクスポートに失敗したメールボックスがあります。以下のログを確認してください";

        /// <summary>
        /// エラー終了
        /// </summary>
        public const string MSG_ERROR_PF_IMPORT = @"パブリックフォルダーのインポートに失敗しました。以下のログを確認してください";

        /// <summary>
        /// エラー終了
        /// </summary>
        public const string MSG_ERROR_PF_EXPORT = @"パブリックフォルダーのエクスポートに失敗しました。以下のログを確認してください";

        /// <summary>
        /// 入力促進
        /// (0)ラベル名
        /// </summary>
        public const string MSG_INPUT_TEXT = @"{0}を入力してください";

        /// <summary>
        /// プロファイル未作成
        /// </summary>
        public const string MSG_NOREGISTED_EX2003 = "Ex2003Migrationのプロファイルが作成されていません。作成後に再度実行してください";

        /// <summary>
        /// プロファイル未作成
        /// </summary>
        public const string MSG_NOREGISTED_EX2013 = "Ex2013Migrationのプロファイルが作成されていません。作成後に再度実行してください";

        /// <summary>
        /// 選択促進
        /// (0)ラベル名
        /// </summary>
        public const string MSG_SELECT_TARGET = @"{0}を選択してください";

        /// <summary>
        /// エラーメッセージ（対象ファイルが存在しません）
        /// </summary>
        public const string MSG_ERROR_INVALIDPATH = "{0}が存在しません。もう一度選択してください";

        /// <summary>
        /// エラーメッセージ（ネットワークフォルダではありません）
        /// </summary>
        public const string MSG_ERROR_INVALIDNETWORKPATH = "{0}は対象サーバーのネットワークフォルダではありません。もう一度選択してください";

        /// <summary>
        /// エラーメッセージ（不正なファイル形式）
        /// </summary>
        public const string MSG_ERROR_INVALIDFILE = "ユーザー定義ファイルが不正な形式です";

        /// <summary>
        /// エラーメッセージ（パスワード未リセット）
        /// </summary>
        public const string MSG_ERROR_INVALIDPASSWORD = "パスワードがリセットされていないユーザーが存在します";

        /// <summary>
        /// エラーメッセージ（メールボックス未作成）
        /// </summary>
        public const string MSG_ERROR_INVALIDMAILBOX = "Exchange2013のメールボックスが作成されていないユーザーが存在します";

        /// <summary>
        /// エラーメッセージ（不正な情報）
        /// </summary>
        public const string MSG_ERROR_INVALIDINFO = "Exchange2013情報が不正です。ご確認ください";

        /// <summary>
        /// エラーメッセージ（不正なPSTファイルパス）
        /// </summary>
        public const string MSG_ERROR_INVALIDPSTPATH = "PSTファイルが作成されていないユーザーが存在します";

        /// <summary>
        /// エラーメッセージ（権限不足）
        /// </summary>
        public const string MSG_ERROR_INVALIDAUTHORITY = "PSTファイル格納フォルダーにフルコントロールの権限がありません";

        /// <summary>
        /// エラーメッセージ（エクスポート読み込み不正）
        /// </summary>
        public const string MSG_ERROR_ITEMCOUNT = "アイテム数に差異があります。ツールオプション画面の設定値を変更して再度実行してください";

        /// <summary>
        /// エラーメッセージ（上限設定不正）
        /// </summary>
        public const string MSG_LIMIT_TEXT = "0秒は設定できません";

        /// <summary>
        /// エラーメッセージ（上限設定不正）
        /// </summary>
        public const string MSG_PROFILE_TEXT = "0アカウントは設定できません";

        /// <summary>
        /// エラーメッセージ（インポート時）
        /// </summary>
        public const string MSG_ERROR_IMPORT = @"インポートに失敗しました";

        /// <summary>
        /// エラーメッセージ（対象ユーザーなし）
        /// </summary>
        public const string MSG_NOUSER = @"対象ユーザが存在しません";

        /// <summary>
        /// ユーザー確認
        /// </summary>
        public const string MSG_MAILBOX = "GetMailBoxCommand";

        /// <summary>
        /// ユーザー確認
        /// </summary>
        public const string MSG_STATUS = "GetStatusCommand";

        /// <summary>
        /// CSVフィルター
        /// </summary>
        public const string MSG_SELECT_FILTER_CSV = "CSVファイル(*.csv)|*.csv";

        /// <summary>
        /// PSTフィルター
        /// </summary>
        public const string MSG_SELECT_FILTER_PST = "PSTファイル(*.pst)|*.pst";

        /// <summary>
        /// ダイアログタイトル(ファイル)
        /// </summary>
        public const string MSG_TITLE_FILE = "ファイル";

        /// <summary>
        /// ダイアログタイトル(フォルダー)
        /// </summary>
        public const string MSG_TITLE_FOLDER = "フォルダー";

        /// <summary>
        /// ダイアログタイトル(共有フォルダー)
        /// </summary>
        public const string MSG_TITLE_COMMONFOLDER = "共有フォルダー";

        /// <summary>
        /// サーバー名
        /// </summary>
        public const string MSG_SERVERNAME = "サーバー名 (またはIPアドレス)";

        /// <summary>
        /// サーバー名
        /// </summary>
        public const string MSG_FQDN = "サーバー名 (FQDN)";

        /// <summary>
        /// ドメイン名
        /// </summary>
        public const string MSG_DOMAINNAME = "ドメイン";

        /// <summary>
        /// ユーザー名
        /// </summary>
        public const string MSG_USERNAME = "ユーザー名";

        /// <summary>
        /// パスワード
        /// </summary>
        public const string MSG_PASSWORD = "パスワード";

        /// <summary>
        /// 対象ユーザー定義ファイル
        /// </summary>
        public const string MSG_USERFILE = "対象ユーザー定義ファイル";

        /// <summary>
        /// PSTファイル格納フォルダ
        /// </summary>
        public const string MSG_PSTFILEPATH = "PSTファイル格納フォルダ";

        /// <summary>
        /// PSTファイル
        /// </summary>
        public const string MSG_PSTFILE = "PSTファイル";

        /// <summary>
        /// パブリックフォルダ名
        /// </summary>
        public const string MSG_PUBLICFOLDER = "パブリックフォルダ名";

    }
}
