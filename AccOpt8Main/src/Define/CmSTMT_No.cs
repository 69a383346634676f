namespace AccOpt8Main.Define
{
	/// <summary>
	/// 並べ替え条件No（KUIT_STMT_No）
	/// </summary>
	public enum CmSTMT_No
	{
		ComboBox = 0//並べ替え条件なし
	}
}
