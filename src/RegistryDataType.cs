namespace MigrationTool
{
    /// <summary>
    /// レジストリの値タイプ
    /// </summary>
    public enum RegistryDataType
    {
        /// <summary>
        /// 文字列
        /// </summary>
        String,

        /// <summary>
        /// 展開文字列
        /// </summary>
        ExpandString,

        /// <summary>
        /// バイナリ
        /// </summary>
        Binary,

        /// <summary>
        /// 整数
        /// </summary>
        DWord,

        /// <summary>
        /// 複数文字列
        /// </summary>
        MultiString,

        /// <summary>
        /// 64ビット整数
        /// </summary>
        QWord,

        /// <summary>
        /// 不明
        /// </summary>
        Unknown,

        /// <summary>
        /// なし
        /// </summary>
        None
    }
}
