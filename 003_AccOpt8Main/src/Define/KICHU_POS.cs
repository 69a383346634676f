namespace AccOpt8Main.Define
{
	/// <summary>
	/// 項目の入力桁数
	/// </summary>
	public enum KICHU_POS
	{
		FCODE = 16//科目
	}
}
