using System;

namespace AccOpt8Main
{
    public class ENVLOG
    {
        /*MyLog*/
        [Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct MyLog
        {
            /// ログファイル出力指定
            public string LOGEXPORTFILE;

            /// ログファイル読込指定
            public string LOGIMPORTFILE;

            /// エクセルファイル出力
            public string LOGEXCELFILE;

            /// エクセル出力対象（0：科目、1：部門、2：取引先）
            public int LOGEXPORTREQ;

            /// 科目、部門、取引先  分類 毎
            public bool LOGEXCELEACH;

            /// エクセルの左余白
            public float LOGLeftMargin;

            /// エクセルの上余白
            public float LOGTopMargin;

            /// 印刷日の編集フォーマット
            public Int16 LOGDatePrint;

            /// ページ数の印刷
            public bool LOGPagePrint;

            /// 会社名の印刷
            public bool LOGKaisyaPrint;

            /// 会計事務所名の印刷
            public bool LOGAccountOfficePrint;

            /// 会計事務所名
            public string LOGAccountOffice;

        } /*MyLog END*/
    } /*ENVLOG END*/
}
