namespace AccOpt8Main.Define
{
	/// <summary>
	/// 項目の入力桁数
	/// </summary>
	public enum KICHU_POS
	{
		FCODE = N020inputRectType.AccSubject//科目
	}
}
