namespace AccOpt8Main.Define
{
	/// <summary>
	/// 内訳書の定義
	/// </summary>
	public static class Utiwake_Define
	{
		/// <summary>
		/// 内訳書ID
		/// </summary>
		public enum Utiwake_ID
		{
			TATEKAETATEBARAI = 2//② 受取手形
		}
	}
}
