namespace AccOpt8Main.Define
{
	/// <summary>
	/// メッセージコード定義（Common.ErrMessage のエラー番号）
	/// </summary>
	public static class MsgDefClass
	{
		public static class WARNING_CODE
		{
			public const int PROGRESS_ACCOPT8 = Common.ERR_LAN_CLSERVER;
		}

		public static class ERROR_CODE
		{
			public const int CREATECPLIST_PASS_ACCOPT8_ERROR2 = Common.ERR_LAN_DBACCESSERR;
		}
	}
}
