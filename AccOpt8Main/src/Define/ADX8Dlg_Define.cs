/*
 * Holds compile-time constants for a dialog: labels for seven common buttons on each of three
 * tabs, display strings and integer codes for per-column output options, grid column indices,
 * print-control codes, screen-size pairs and initial page settings.
 */
namespace AccOpt8Main.Define
{
	internal static class ADX8Dlg_Define
	{
		//コントロールプロパティ
		public const string TAB1_CMNBUTTON0 = "タイトル変更(F5)";
		public const string TAB1_CMNBUTTON1 = "";
		public const string TAB1_CMNBUTTON2 = "";
		public const string TAB1_CMNBUTTON3 = "";
		public const string TAB1_CMNBUTTON4 = "";
		public const string TAB1_CMNBUTTON5 = "終了(Esc)";
		public const string TAB1_CMNBUTTON6 = "ヘルプ(F1)";

		public const string TAB2_CMNBUTTON0 = "書式設定(F6)";
		public const string TAB2_CMNBUTTON1 = "プレビュー(F7)";
		public const string TAB2_CMNBUTTON2 = "印刷(F12)";
		/// <summary>
		/// Slot 3 on this tab has two labels, both marked F9, where the other slots have one.
		/// </summary>
		public const string TAB2_CMNBUTTON3SET = "すべて選択(F9)";
		public const string TAB2_CMNBUTTON3RESET = "すべて解除(F9)";
		public const string TAB2_CMNBUTTON4 = "EXCEL出力(F11)";
		public const string TAB2_CMNBUTTON5 = "終了(Esc)";
		public const string TAB2_CMNBUTTON6 = "ヘルプ(F1)";

		public const string TAB3_CMNBUTTON0 = "";
		public const string TAB3_CMNBUTTON1 = "";
		public const string TAB3_CMNBUTTON2 = "";
		public const string TAB3_CMNBUTTON3 = "";
		public const string TAB3_CMNBUTTON4 = "";
		public const string TAB3_CMNBUTTON5 = "終了(Esc)";
		public const string TAB3_CMNBUTTON6 = "ヘルプ(F1)";

		public const string STR_HYOSI = "表紙";

		public const string STR_NONE = "なし";//出力なし
		public const string STR_ARI = "あり";//出力あり

		//改ページ文字データの制御オプション選択文字
		public const string STR_CTRLOPT_NONE = "しない";
		/// <summary>
		/// Each option group has three labels, and CtrlOPT, ZeroLineOPT and SameLineOPT below
		/// number the same choices 0 to 2 in this order.
		/// </summary>
		public const string STR_CTRLOPT_CTRL = "空行挿入";
		public const string STR_CTRLOPT_PAGE = "改ページ";
		//空白データ（O円・余白）の制御オプション選択文字
		public const string STR_ZEROLINEOPT_NONE = "出力なし";
		public const string STR_ZEROLINEOPT_ZERO = "０円印刷";
		public const string STR_ZEROLINEOPT_SPACE = "空白";
		//連続名称の制御オプション選択文字
		public const string STR_SAMELINEOPT_NONE = "省略なし";
		public const string STR_SAMELINEOPT_SAME = "「同上」";
		public const string STR_SAMELINEOPT_TEN = "「〃」";

		//ColumnData定義
		public const int UTIWAKEID_HYOSI = 99;
		public const int ACCOPT8_MAXFORMNO = 26;
		/// <summary>
		/// These two limits are typed short, unlike the int limits around them, so they can be
		/// assigned to a short without a cast.
		/// </summary>
		public const short OPT8_MAXFIELDNO = 15;
		public const short OPT8_MAXTBLNO = 3;

		/// <summary>
		/// Two columns by 13 rows gives 26 slots, the same number as ACCOPT8_MAXFORMNO.
		/// </summary>
		public const int SelectButton_MAXCOL = 2;
		public const int SelectButton_MAXROW = 13;

		//カラム番号
		public const int PCol_Print = 0;//印刷ボタン
		/// <summary>
		/// Column indices run from 0 to 8 with no gaps, from PCol_Print through PCol_SameLineOPT.
		/// </summary>
		public const int PCol_No = 1;//出力順位表示
		public const int PCol_ZeiformDisp = 2;//様式表示
		public const int PCol_PrintTitle = 3;//出力時表題名
		public const int PCol_MiniTotalOPT = 4;//小計制御オプション
		public const int PCol_CrlfOPT = 5;//改ページ制御オプション
		public const int PCol_AllTotalOPT = 6;//総計制御オプション
		public const int PCol_ZeroLineOPT = 7;//O円印刷オプション
		public const int PCol_SameLineOPT = 8;//同上・〃オプション

		public const string STR_ToolTip_Change = "クリックもしくはSpaceキーを押すことでトグル操作ができます。";

		/// <summary>
		/// The \n splits the message onto two lines.
		/// </summary>
		public const string STR_NONE_PRINTER = "プリンターでエラーが発生しました。\nプリンターの設定を確認してください。";

		//改ページ文字データの制御オプション選択int
		public const int CtrlOPT_NONE = 0;
		public const int CtrlOPT_CTRL = 1;
		public const int CtrlOPT_PAGE = 2;
		//空白データ（O円・余白）の制御オプション選択int
		public const int ZeroLineOPT_NONE = 0;
		public const int ZeroLineOPT_ZERO = 1;
		public const int ZeroLineOPT_SPACE = 2;
		//連続名称の制御オプション選択int
		public const int SameLineOPT_NONE = 0;
		public const int SameLineOPT_SAME = 1;
		public const int SameLineOPT_TEN = 2;

		//改ページ文字データ
		public const string PRTCTL_DATA = "0";
		public const string PRTCTL_SPACE = "1";
		public const string PRTCTL_PAGE = "2";
		public const string PRTCTL_TOTAL = "3";
		public const string PRTCTL_MINITOTAL = "4";

		/// <summary>
		/// Each pair is named by its width, and the first three are 4:3 (for example, 1024 / 768 =
		/// 4/3), while the smallest pair, 750 by 540, is not.
		/// </summary>
		public const int ScreenWidth_1280 = 1280;
		public const int ScreenHeight_1280 = 960;
		public const int ScreenWidth_1024 = 1024;
		public const int ScreenHeight_1024 = 768;
		public const int ScreenWidth_800 = 800;
		public const int ScreenHeight_800 = 600;
		public const int ScreenWidth_Smallest = 750;
		public const int ScreenHeight_Smallest = 540;

		public const int MarginInit = 0;
		public const int DistanceMarginInit = 1;
		public const int TATE = 1;
		public const int A4 = 1;

		public const string SPACE = " ";
	}
}
