namespace AccOpt8Main.Define
{
	/// <summary>
	/// 登録処理共通の定義
	/// </summary>
	public static class Touroku_Commons
	{
		public const int iZERO = 0;
	}
}
