using System.Drawing;

namespace AccOpt8Main.Define
{
	/// <summary>
	/// 内訳書ウインドウ（F01TWND～F22TWND）共通の定義
	/// </summary>
	public static class UtiwakeSho_Define
	{
		/// <summary>
		/// ファンクションバーのマスクモード
		/// </summary>
		public enum FuncBarMaskMode
		{
			MaskAll,
			UnMaskAllMode,
			SelectMaskMode,
			SelectUnMaskMode,
			InputMaskMode,
			InputUnMaskMode,
			NullDataMaskMode,
			CopyMaskMode,
			CopyUnMaskMode,
			MoveMaskMode,
			MoveUnMaskMode,
			ShiftMaskMode,
			ShiftUnMaskMode,
			SortResetMaskMode
		}

		/// <summary>
		/// 日付入力の形式
		/// </summary>
		public enum DateType
		{
			YYYYMMDD,
			YYYYMM,
			YYYY
		}

		/// <summary>
		/// 有価証券（F07TWND）グリッド１行目のカラム番号
		/// </summary>
		public enum TShouhinGrid
		{
			Kubun = 0,//区分
			Kind = 1,//種類
			Brand = 2,//銘柄
			Volume = 3,//期末数量
			JikaMoney = 4,//期末現在高（２列結合）
			Money = 6,//売買目的時帳簿価額（２列結合）
			MoveDate = 8//異動年月日
		}

		/// <summary>
		/// 有価証券（F07TWND）グリッド２行目のカラム番号
		/// </summary>
		public enum TShouhinGrid2
		{
			Reason = 0,//異動事由
			MoveVolume = 1,//期中増減数量
			MoveMoney = 2,//期中増減金額
			Name = 3,//売却（買入）先の名称（２列結合）
			Address = 5,//売却（買入）先の所在地（２列結合）
			Tekiyo = 7//摘要（２列結合）
		}

		/// <summary>
		/// 右クリックメニューの新規行の位置（GetNewLineNo の引数：-1 上へ、1 下へ、0 末尾に追加）
		/// </summary>
		public enum ClickRightMenuNewItemPosition
		{
			Up = -1,
			Down = 1,
			New = 0
		}

		/// <summary>
		/// 挿入位置（N014Dlg の nDialogResult：0 上へ、1 下へ）
		/// </summary>
		public enum PositionType
		{
			Upper = (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE,
			Lower = (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT
		}

		/// <summary>
		/// 内訳書ID（④-2 貸付金及び受取利息）
		/// </summary>
		public enum UTIWAKE_CODE
		{
			KOTOHOKA = 5
		}

		/// <summary>
		/// 内訳書ID（⑤ 棚卸資産）
		/// </summary>
		public enum KUIT
		{
			OTHRECEIPT = 6
		}

		/// <summary>
		/// 実行モード（グリッド背景色の１明細の行数）
		/// </summary>
		public static class ExecMode
		{
			public const int TWND = 2;
		}

		/// <summary>
		/// 印刷余白の初期値
		/// </summary>
		public static class PrintMargin
		{
			public const float LEFT = ADX8Dlg_Define.MarginInit;
			public const float TOP = ADX8Dlg_Define.MarginInit;
		}

		/// <summary>
		/// エクセル出力対象（0：科目、1：部門、2：取引先）
		/// </summary>
		public enum ExportRequire
		{
			ExportRequireData = 0
		}

		/// <summary>
		/// 印刷開始ページ
		/// </summary>
		public enum PrintPage
		{
			StartPage = 1
		}

		/// <summary>
		/// Common.NowPackageType で判定する内訳書ID
		/// </summary>
		public enum e_Tkkotogakari_Index
		{
			GaichuKoyou = 1,
			GaichuKeiri = 2
		}

		/// <summary>
		/// Common.LANCompeteCheck の戻り値（SYSCOMPETE、SYSCNCTERR）
		/// </summary>
		public enum RetLANCheck
		{
			mntIncomp = Common.SYSCOMPETE,
			WkNoMatch = Common.SYSCNCTERR
		}

		/// <summary>
		/// Common.ErrMessage のエラー番号
		/// </summary>
		public enum ErrorMessage
		{
			E_MNTINCOMP = Common.ERR_LAN_CLSERVER,
			E_WKNOUNMATCH = Common.ERR_LAN_DBACCESSERR
		}

		/// <summary>
		/// 2024年3月1日以降の書式の編集No（KUIT_EditID）。Common.GetEditIdA で内訳書IDに変換する
		/// </summary>
		public enum KID_ROBJ_TAB
		{
			KID_eFIRSTFIX = 2400,
			KID_RYAKUSYO = 2500,
			KID_eHOJINNO = 2600,
			KID_eJUUSYO = 2700,
			KID_JIGYOU = 3000,
			KID_NENSYU = 3100,
			KID_KSTART = 3200,
			KID_KEND = 3300,
			KID_KMTYU = 3600,
			KID_ADD1 = 3900,
			KID_ADD2 = 4000,
			KID_ADD3 = 4100,
			KID_TEL1 = 4200,
			KID_TEL2 = 4300
		}

		/// <summary>
		/// 行の通常の背景色
		/// </summary>
		public static Color objNormalColor = Color.White;

		/// <summary>
		/// コピー・移動中の行の点滅色
		/// </summary>
		public static Color objDoTimerColor = Color.Yellow;
	}
}
