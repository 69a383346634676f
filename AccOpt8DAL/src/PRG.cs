namespace AccOpt8DAL
{
    /// <summary>
    /// プログラム環境情報
    /// </summary>
    public class PRG
    {
        /// <summary>プログラム名</summary>
        public string PRGNAME { get; set; }
        /// <summary>ローカルログファイル名</summary>
        public string PRGLOCALFILE { get; set; }
        /// <summary>インポート用一時ファイル名</summary>
        public string PRGIMPORTFILE { get; set; }
        /// <summary>エクスポート用一時ファイル名</summary>
        public string PRGEXIMFILE { get; set; }
        /// <summary>プログラムフォルダ</summary>
        public string PRGDIR { get; set; }
        /// <summary>作業フォルダ</summary>
        public string PRGWORKDIR { get; set; }
        /// <summary>スキーマバージョン</summary>
        public long PRGSCMVERNUM { get; set; }
    }
}
