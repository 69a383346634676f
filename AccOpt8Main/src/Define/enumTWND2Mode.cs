namespace AccOpt8Main.Define
{
	/// <summary>
	/// ２行明細のグリッド背景色の１明細の行数（Common.SetGridBackground）
	/// </summary>
	public static class enumTWND2Mode
	{
		public const int eDisp = 2;
	}
}
