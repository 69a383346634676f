namespace AccOpt8DAL
{
    /// <summary>
    /// 共通定義
    /// </summary>
    public static class MyDefine
    {
        /// <summary>
        /// 会計データの種類（ADXのパッケージ種別と比べる。値は AddData に渡す種別 0/1/2 に合わせた）
        /// </summary>
        public static class AccFolderType
        {
            /// <summary>申告データ</summary>
            public const int SinkokuData = 0;
            /// <summary>決算データ</summary>
            public const int Kessan = 1;
            /// <summary>転入データ</summary>
            public const int TenninData = 2;
        }

        /// <summary>
        /// プログレスバー表示コマンド（OPT8SYS.PrgBarSet の 1:更新 2:閉じる）
        /// </summary>
        public static class progressbar
        {
            /// <summary>表示・更新</summary>
            public const int CALL = 1;
            /// <summary>閉じる</summary>
            public const int CLOSE = 2;
        }
    }

    /// <summary>
    /// ADXデータ情報（業務層の引数の型）
    /// </summary>
    public class DATT_DAL
    {
    }

    /// <summary>
    /// ファイル処理の状態
    /// </summary>
    public static class OPT8FILE_DAL
    {
        /// <summary>メインステータス（2:新規データ）</summary>
        public static int MAINSTATUS;
    }

    /// <summary>
    /// メッセージ表示
    /// </summary>
    public static class OPT8OPT_DAL
    {
        /// <summary>
        /// エラー番号のメッセージを表示
        /// </summary>
        /// <param name="nErrNo">エラー番号</param>
        /// <param name="strTitle">タイトル</param>
        public static void Err_Message(int nErrNo, string strTitle)
        {
            string strMsg;
            switch (nErrNo)
            {
                case 532: strMsg = "抽出処理に失敗しました。"; break;
                case 540: strMsg = "インポート画面の初期化に失敗しました。"; break;
                case 541: strMsg = "取込みに失敗しました。"; break;
                case 542: strMsg = "インポート処理に失敗しました。"; break;
                case 544: strMsg = "ファイルのコピーに失敗しました。"; break;
                case 801: strMsg = "結果形式データ中にあるコードが存在しないため、作業を中止します。"; break;
                case 808: strMsg = "勘定科目内訳書データ新規登録を他のユーザーが同時に行った可能性があります。\n他のユーザーが利用していないことを確認の上で､再度起動してください。\n勘定科目内訳書を終了します。"; break;
                default: strMsg = "エラーが発生しました。（" + nErrNo + "）"; break;
            }
            System.Windows.Forms.MessageBox.Show(strMsg, strTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
    }
}
