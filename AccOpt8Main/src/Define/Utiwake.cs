namespace AccOpt8Main.Define
{
	/// <summary>
	/// 内訳書ID
	/// </summary>
	public enum Utiwake
	{
		UtiHouhouhan = 16//⑭ 役員給与等
	}
}
