namespace AccOpt8Main.Define
{
	/// <summary>
	/// 画面共通の定義
	/// </summary>
	public static class Common_Define
	{
		/// <summary>
		/// フォームの定数
		/// </summary>
		public static class FormConstant
		{
			public const float FONT_SIZE_9 = 9F;//明細のフォントサイズ
			public const int NUMBER_6 = 6;//行の高さの余白
		}
	}
}
