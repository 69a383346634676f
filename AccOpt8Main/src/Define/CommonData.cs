namespace AccOpt8Main.Define
{
	/// <summary>
	/// 画面共通のデータ定義
	/// </summary>
	public static class CommonData
	{
		/// <summary>
		/// グリッド背景色の１明細の行数（Common.SetGridBackground）
		/// </summary>
		public static class emRowBackGrandMode
		{
			public const int EMPTY_AFTER = 1;
		}
	}
}
