namespace MigrationTool
{
    /// <summary>
    /// PowerShell定数
    /// </summary>
    public static class ShellCommandConst
    {
        /// <summary>
        /// Exchange2013メールボックス作成コマンド
        /// </summary>
        public const string COMMAND_CREATE = "MyFunc-Create-Exchange2013";

        /// <summary>
        /// Exchange2013メールボックス削除コマンド
        /// </summary>
        public const string COMMAND_DELETE = "MyFunc-Delete-Exchange2013";

        /// <summary>
        /// Exchange2013情報取得コマンド
        /// </summary>
        public const string COMMAND_CHECK = "MyFunc-Check-Exchange2013";

        /// <summary>
        /// Exchange2013インポートコマンド
        /// </summary>
        public const string COMMAND_IMPORT = "MyFunc-Import-Exchange2013";

        /// <summary>
        /// Exchange2013ステータス取得コマンド
        /// </summary>
        public const string COMMAND_GETSTATUS = "MyFunc-GetStatus-Exchange2013";

        /// <summary>
        /// Exchange2013削除コマンド
        /// </summary>
        public const string COMMAND_REMOVE = "MyFunc-Remove-Exchange2013";

        /// <summary>
        /// Exchange2013認証CRED情報作成ファイル
        /// </summary>
        public const string PS1_CREATE_CRED = "MyFunc-CredWrite.ps1";

        /// <summary>
        /// Powershell関数格納場所
        /// </summary>
        public const string PATH_SHELLCOMMAND = @"ShellCommand";

        /// <summary>
        /// Exchange2013接続サーバ
        /// </summary>
        public const string PARAM_HOST = "hostname";

        /// <summary>
        /// Exchange2013接続ユーザー
        /// </summary>
        public const string PARAM_USER = "username";

        /// <summary>
        /// Exchange2013接続パスワード
        /// </summary>
        public const string PARAM_PASSWORD = "passwd";

        /// <summary>
        /// 処理名
        /// </summary>
        public const string PARAM_NAME = "name";

        /// <summary>
        /// Exchnage2013のセッション
        /// </summary>
        public const string PARAM_SESSION = "sess";

        /// <summary>
        /// Exchange2013のメールボックス
        /// </summary>
        public const string PARAM_MAILBOX = "mailboxname";

        /// <summary>
        /// PSTファイルパス
        /// </summary>       
        public const string PARAM_PSTFILE = "pstpath";

        /// <summary>
        /// Powershellの実行結果
        /// </summary>
        public const string PARAM_STATUS = "status";

        /// <summary>
        /// ステータス
        /// </summary>
        public const string STATUS_NONE = "None";


        /// <summary>
        /// ステータス
        /// </summary>
        public const string STATUS_FAILD = "Failed";

        /// <summary>
        /// ステータス
        /// </summary>
        public const string STATUS_COMLETE = "Completed";

    }
}
