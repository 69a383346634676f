namespace AccOpt8Main.Define
{
	/// <summary>
	/// メッセージ定義
	/// </summary>
	public static class Msg_Define
	{
		/// <summary>
		/// Common.ErrMessage のエラー番号
		/// </summary>
		public static class Msg_No
		{
			public const int LAN_Err = Common.ERR_LAN_CLSERVER;
			public const int DATA_UPDATE = Common.ERR_LAN_DBACCESSERR;
		}
	}
}
