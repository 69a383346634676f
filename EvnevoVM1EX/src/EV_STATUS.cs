namespace Evnevo.VM1EX {
	/// <summary>
	/// Values are grouped by tens per phase, with x9 meaning an error end and negatives meaning
	/// fatal errors.
	/// </summary>
	public enum EV_STATUS {
		/// <summary>
		/// Active is reported only during startup.
		/// </summary>
		Active          =  1, // 起動(起動完了後は1以外になる)
		StartOk         = 10, // 起動完了
		StartErr        = 19,

		DownloadStart   = 20, // ダウンロード処理開始
		DownloadNow     = 21, // ダウンロード処理状態
		DownloadEndOk   = 22, // ダウンロード処理終了正常
		DownloadEndErr  = 29, //           同       異常

		ErrVersion      = -1, // 証憑見/CNCバージョン不一致
		ErrKcLogin      = -2, // 証憑見Webkin認証失敗
		ErrOther        = -9, // その他エラー

        // 以下は一般機能 証憑見実行で使用する

        FeedbackStart   = 50, // フィードバック処理開始
		FeedbackdNow    = 51, // 　同　状態
		FeedbackEndOk   = 52, // 　同　終了正常
		FeedbackEndErr  = 59, //       同   異常
	}
}
