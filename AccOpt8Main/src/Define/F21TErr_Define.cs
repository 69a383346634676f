namespace AccOpt8Main.Define
{
	/// <summary>
	/// 雑損失等（F21TWND）のエラー番号（Common.ErrMessage）
	/// </summary>
	public enum F21TErr_Define
	{
		CL_IMPOSSIBLE_PACKAGE = Common.ERR_LAN_CLSERVER,
		CL_BLACK_OUT_IMPOSSIBLE_PACKAGE = Common.ERR_LAN_DBACCESSERR
	}
}
