namespace AccOpt8DAL
{
    /// <summary>
    /// 印刷オプション（プロパティの宣言順にログファイルへ書き込まれる）
    /// </summary>
    public class PrintOption
    {
        /// <summary>プリンタ名</summary>
        public string PrinterName { get; set; }
        /// <summary>プリンタのデバイスコンテキスト</summary>
        public int Printerhdc { get; set; }
        /// <summary>フォームのデバイスコンテキスト</summary>
        public int Formhdc { get; set; }
        /// <summary>全ページ</summary>
        public bool AllPage { get; set; }
        /// <summary>印刷総ページ数</summary>
        public short PrintPageNum { get; set; }
        /// <summary>部単位で印刷</summary>
        public bool PrintCollate { get; set; }
        /// <summary>開始ページ</summary>
        public int StartPage { get; set; }
        /// <summary>終了ページ</summary>
        public int Endpage { get; set; }
        /// <summary>最大ページ</summary>
        public int MaxPage { get; set; }
        /// <summary>向き</summary>
        public short Oriantation { get; set; }
        /// <summary>縮小率</summary>
        public int RituSmall { get; set; }
        /// <summary>用紙トレイ</summary>
        public short PaperBin { get; set; }
        /// <summary>日付モード</summary>
        public short DateMode { get; set; }
        /// <summary>日付印刷</summary>
        public string DatePrint { get; set; }
        /// <summary>用紙サイズ</summary>
        public short Size { get; set; }
        /// <summary>プリンタドライバ名</summary>
        public string DriverName { get; set; }
        /// <summary>ポート</summary>
        public string Port { get; set; }
        /// <summary>ページ番号印刷</summary>
        public bool PagePrint { get; set; }
        /// <summary>左余白</summary>
        public float LeftMargin { get; set; }
        /// <summary>上余白</summary>
        public float TopMargin { get; set; }
        /// <summary>会社名</summary>
        public string KaishaName { get; set; }
        /// <summary>会計事務所名</summary>
        public string AccoutOffice { get; set; }
        /// <summary>エクスポートファイル保存場所</summary>
        public string LOGEXPORTFILE { get; set; }
        /// <summary>インポートファイル保存場所</summary>
        public string LOGIMPORTFILE { get; set; }
        /// <summary>エクセルファイル保存場所</summary>
        public string LOGEXCELFILE { get; set; }
        /// <summary>エクスポート時の実行可否指示</summary>
        public short LOGEXPORTREQ { get; set; }
        /// <summary>各帳表専用のExcelWBKを出力</summary>
        public bool LOGEXCELEACH { get; set; }
    }
}
