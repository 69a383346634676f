/*
 * Groups constants for a file dialog: command button indices with matching key codes, access keys,
 * image list indices, tree view modes, node keys, sub-list display lengths, a long value and two
 * title strings.
 */
namespace AccOpt8Main.Define
{
    static class OPT8FILE_Define
    {
        //ボタン等の操作モードを直接数値で指定
        public const int CMDBUTTON_EXCUTE = 0;
        /// <summary>
        /// CMDKEY values are Windows virtual-key codes, where 112 to 123 are F1 to F12 and 27 is
        /// Escape.
        /// </summary>
        public const int CMDKEY_EXCUTE = 123; //F12;
        public const int COPY_NORMAL = 1;

        /// <summary>
        /// COPY_NORMAL and COPY_INIT reuse the values 1 and 2 of CMDBUTTON_CANCEL and
        /// CMDBUTTON_HELP, so a value has meaning only within its own group.
        /// </summary>
        public const int COPY_INIT = 2;
        public const int CMDBUTTON_CANCEL = 1;
        public const int CMDKEY_CANCEL = 27;
        public const int CMDBUTTON_HELP = 2;
        public const int CMDKEY_HELP = 112; //F1
        public const int CMDBUTTON_MASTERCOPY = 4;
        public const int CMDKEY_MASTERCOPY = 118; //F7
        /// <summary>
        /// Button indices run from 0 to 4, but NEWVIEW is 3 and MASTERCOPY is 4, the reverse of
        /// their order in this list.
        /// </summary>
        public const int CMDBUTTON_NEWVIEW = 3;
        public const int CMDKEY_NEWVIEW = 117; //F6
        public const int CMDKEY_REF = 116;//F5
        //参照ボタン用のアクセスキー
        public const int AccKey_pData = 68; //D;
        public const int AccKey_pFileName = 70; //F;
        public const int AccKey_pExport = 69; //E

        //ImageListのインデックス定数
        public const int IMAGE_CLOSE = 0;
        public const int IMAGE_OPEN = 1;
        public const int IMAGE_DOC = 2;

        //ツリービュー用
        public const int MODE_TREEVIEW_KAISHANAME = 0;
        public const int MODE_TREEVIEW_PARENT_KAISHANAME = 1;
        public const int MODE_TREEVIEW_BIKO = 2;

        //会社ノードのキー
        public const string NODEKEY_KAISYA = "K";
        public const string NODEKEY_DATA = "D";

        //サブリスト一覧の表示長
        public const int VIEWLEN_KAISYA = 20;
        public const int VIEWLEN_KAISYA1 = 23;
        public const int VIEWLEN_KESSAN = 5;
        public const int VIEWLEN_STARTDATE = 12;
        public const int VIEWLEN_BIKO = 28;

        public const long D_KAZEIKIKAN = 20190401;
        public const string STR_OLD_TITLE = "役員報酬手当等及び人件費の内訳書";
        public const string STR_NEW_TITLE = "役員給与等の内訳書";
    }
}
