/*
 * Holds two string constants for a dialog's sort-title display.
 */
namespace AccOpt8Main.Define
{
	internal static class N040Dlg_Define
	{
		public const string DISPLAYNAME_STMT = "STMT_SortTitle";

		public const string CHARLINKED_SORTTITLE = "＋";//表示上、出力順位とデータ表示名を＋で結合
	}
}
