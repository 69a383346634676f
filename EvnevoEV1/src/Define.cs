/*
 * Defines the shared constants for the viewer process: run states, start modes, status codes,
 * interop message IDs, the WM_COPYDATA message number, result codes and UI action codes. It also
 * defines two small structs, one carrying an action and one carrying a link update. Nothing here
 * holds state. These numbers travel between processes as message contents, so renumbering one
 * changes what a receiver reads.
 */
namespace Evnevo.EV1
{
    // 実行状態
    public enum E_RUN_STATUS
    {
        /// <summary>
        /// NONE is 0, so default(E_RUN_STATUS) means not running. Values differ from E_START_MODE
        /// (RUN_GET is 2, GET is 4), and REFER has no run state, so convert by name, not by cast.
        /// </summary>
        NONE = 0,	// 未実行
        RUN_VIEW = 1,	// ビューワー実行中
        RUN_GET = 2,	// 文書保存エンジン実行中
        RUN_STORE = 3,	// 途中保存実行中
        RUN_DELETE = 4,	// 途中保存取消実行中
        RUN_DISCARD = 5,      // 伝票破棄実行中
    };

    // 起動モード
    public enum E_START_MODE
    {
        /// <summary>
        /// No member is 0, so an unassigned E_START_MODE holds a value with no name.
        /// </summary>
        VIEWER = 1,	// ビューワー
        DELETE = 2,	// 途中保存取消
        STORE = 3,	// 途中保存
        GET = 4,	// 文書保存エンジン
        REFER = 5,      // 参照モード
        DISCARD = 6     // 伝票破棄
    }

    // ステータス
    public enum EV_STATUS : int
    {
        /// <summary>
        /// From 20 up, codes group by tens per phase (x0 start, x1 in progress, x2 success, x9
        /// error), e.g. download uses 20, 21, 22 and 29. The 10s group has only 10 and 19, and
        /// negative values are errors outside any phase.
        /// </summary>
        Active = 1,	// 起動中
        StartOk = 10,	// 証憑ビューワー起動完了（添付なし）
        StartErr = 19,	// 証憑ビューワー起動エラー（添付なし）
        DownloadStart = 20,	// 証憑ビューワー画像ダウンロード開始（添付あり）
        DownloadNow = 21,     // 証憑ビューワー画像ダウンロード中（添付あり）
        DownloadEndOk = 22,	// 証憑ビューワー画像ダウンロード完了（添付あり）
        DownloadEndErr = 29,	// 証憑ビューワー画像ダウンロードエラー（添付あり）
        CleanUpStart = 30,	// 証憑ビューワー表示準備開始（添付なし）
        CleanUpNow = 31,	// 証憑ビューワー表示準備中（添付なし）
        CleanUpEndOk = 32,	// 証憑ビューワー表示準備完了（添付なし）
        CleanUpEndErr = 39,	// 証憑ビューワー表示準備エラー（添付なし）
        SyncStart = 40,	// 証憑ビューワー仕訳同期開始（添付なし）
        SyncNow = 41,	// 証憑ビューワー仕訳同期中（添付なし）
        SyncEndOk = 42,	// 証憑ビューワー仕訳同期完了（添付なし）
        SyncEndErr = 49,	// 証憑ビューワー仕訳同期エラー（添付なし）
        DiscardStart = 50,	// 伝票破棄開始
        DiscardNow = 51,    // 伝票破棄中
        DiscardEndOk = 52,    // 伝票破棄正常終了
        DiscardEndErr = 59,    // 伝票破棄エラー
        ErrVersion = -1,	// 証憑ビューワーMA1バージョン不正（旧バージョンのMA1）
        ErrKcLogin = -2,	// 証憑ビューワーKC取得不正エラー
        ErrOther = -9,	// 証憑ビューワーその他エラー
    };


    // 相互運用メッセージID
    public struct MSGID
    {
        /// <summary>
        /// Requests and replies pair as REQ at n and NOTICE at n+1, e.g. 110 and 111. IDs 100, 122,
        /// 123, 128 to 130, 133, 135, 140 and 165 have no partner.
        /// </summary>
        public const int ID_SEND_KEYS = 100;
        public const int ID_REQ_STATUS = 110;
        public const int ID_NOTICE_STATUS = 111;
        public const int ID_REQ_LINK_INFO = 112;
        public const int ID_NOTICE_LINK_INFO = 113;
        public const int ID_REQ_END_JUDGE = 114;
        public const int ID_NOTICE_END_JUDGE = 115;
        public const int ID_REQ_END = 116;
        public const int ID_NOTICE_VIEW_END = 117;
        public const int ID_REQ_LINK_TEMP = 118;
        public const int ID_NOTICE_LINK_TEMP = 119;
        public const int ID_REQ_LINK_CAN_TEMP = 120;
        public const int ID_NOTICE_LINK_CAN_TEMP = 121;
        public const int ID_NOTICE_DECIDE_LINK = 122;
        public const int ID_NOTICE_DECIDE_CAN = 123;
        public const int ID_REQ_PROXY_INFO = 124;
        public const int ID_NOTICE_PROXY_INFO = 125;
        public const int ID_REQ_KC_CERT = 126;
        public const int ID_NOTICE_KC_CERT = 127;
        public const int ID_NOTICE_SWK = 128;
        public const int ID_NOTICE_GEARING = 129;
        public const int ID_NOTICE_AUTO_PASTE = 130;
        public const int ID_REQ_STORE_STATUS = 131;
        public const int ID_NOTICE_STORE_STATUS = 132;
        public const int ID_REQ_UPDATE_LINK_ALL = 133;
        public const int ID_NOTICE_GET_END = 135;
        public const int ID_REQ_SWK_NARROW = 136;
        public const int ID_NOTICE_SWK_NARROW = 137;
        public const int ID_REQ_CUR_SWK = 138;
        public const int ID_NOTICE_CUR_SWK = 139;
        public const int ID_NOTICE_REFER = 140;
        public const int ID_REQ_SHOHYO_LINK_INFO = 141;
        public const int ID_NOTICE_SHOHYO_LINK_INFO = 142;
        public const int ID_REQ_LINK_TEMP_MULTI = 161;
        public const int ID_NOTICE_LINK_TEMP_MULTI = 162;
        public const int ID_REQ_LINK_CAN_TEMP_MULTI = 163;
        public const int ID_NOTICE_LINK_CAN_TEMP_MULTI = 164;
        public const int ID_REQ_DISCARD = 165;
        // Bridge（IFバージョン2）
        public const int IDW_DELETE = 901;					// MA1→EV1
        public const int IDW_STORE = 902;					// MA1→EV1
        public const int IDW_GET = 903;						// MA1→EV1
        public const int IDW_DOWNLOAD_IMG = 904;			// MA1→EV1 
        public const int IDW_DISCARD = 905;                 // MA1→EV1
    };


    // 相互運用ウィンドウメッセージ
    public struct WM
    {
        /// <summary>
        /// 0x004A (74) is the Win32 WM_COPYDATA number, so it cannot be renumbered.
        /// </summary>
        public const int WM_COPYDATA = 0x004A;		// 相互運用メッセージ
    };

    // 処理結果
    public struct RESULT
    {
        /// <summary>
        /// Zero is neither OK nor NG: result == OK treats 0 as failure, while result != NG treats
        /// it as success.
        /// </summary>
        public const int OK = 1;
        public const int NG = -1;
    };

    // 各アクション
    public enum E_ACTION
    {
        // アクション
        HELP = 1,			// ヘルプ表示
        /// <summary>
        /// Values run 1 through 46 without gaps. Because 0 is not a member, a default ACT_PARAM
        /// carries an action that matches no case.
        /// </summary>
        INIT_SHOW = 2,		// 初期表示
        REDRAW = 3,			// 再描画（領収書伝票No表示）
        MOVE_SELECT = 4,	// ページ移動indexから選択
        MOVE_FIRST = 5,		// ページ移動 先頭ページ
        MOVE_BACK = 6,		// ページ移動 戻る
        MOVE_NEXT = 7,		// ページ移動 次へ
        MOVE_LAST = 8,		// ページ移動 最終ページ
        IMAGE_SIZE_UP = 9,	// 画像拡大
        IMAGE_SIZE_DOWN = 10,	// 画像縮小
        IMAGE_ROLL_RIGHT = 11,	// 画像回転（右）
        IMAGE_ROLL_LEFT = 12,	// 画像回転（左）
        IMAGE_SIZE_FIT = 13,	// 画像サイズFit
        IMAGE_POTITION = 14,	// ドラッグ時の画像表示位置指定
        IMAGE_STYLE = 15,       // 表示スタイル切替
        ATTACH_SHOW = 16,		// 添付ファイル表示
        SYOHYO_LINK_CHANGE_ASK = 17,	// 証憑リンク変更確認
        SYOHYO_LINK_CHANGE = 18,	// 証憑リンク変更
        SYOHYO_REFINE = 19,		// 証憑絞込
        SYOHYO_REFINE_SHOW = 20,	// 証憑絞込表示
        SYOHYO_PIN = 21,		// 証憑ピン留
        SYOHYO_AUTO_PASTE = 22,	// 証憑自動貼付
        SYOHYO_GEARING = 23,	// 証憑ギアリング
        SYOHYO_CLEAR = 24,		// 証憑クリア（連続が起動中のみ）
        SYOHYO_REDRAW_DENNO = 25, //領収書伝票No表示
        SYOHYO_DOWNLOAD_IMGFILE = 26,   //領収書イメージファイル生成
        MA1_SWK_NARROW = 27,	// MA1仕訳絞込
        DATA_READ = 28,	// データ読込
        DECIDE_LINK_TEMP = 29,	// 証憑・リンク新規仮登録
        DECIDE_LINK_TEMP_CAN = 30,	// 証憑・リンク仮登録取り消し
        LINK_DECIDE_UPDATE = 31,	// リンク情報更新
        DECIDE_LINK_TEMP_MULTI = 32,	// 証憑・リンク新規仮登録（複数証憑対応）
        DECIDE_LINK_TEMP_CAN_MULTI = 33,	// 証憑・リンク仮登録取り消し（複数証憑対応）
        LINK_DECIDE_UPDATE_MULTI = 34,	// リンク情報更新（複数証憑対応）
        TUM_IMAGE_SIZE_UP = 35,	// サムネイル画像拡大
        TUM_IMAGE_SIZE_DOWN = 36,	// サムネイル画像縮小
        SELECT_SWK_NOTEND = 37,	// 未処分仕訳選択
        SELECT_SWK_END = 38,	// 処分済み仕訳選択
        SELECT_ACTTAB_FIRST_SWK = 39,   // 選択中のタブの一番進んでいないSWKを選択
        FOLDER_CHANGE_LOOP = 40,    // フォルダ内証憑巡回
        FOLDER_CHANGE_NEXT = 41,    // フォルダ内証憑を次に巡回
        FOLDER_CHANGE_BACK = 42,    // フォルダ内証憑を前に巡回
        FOLDER_CLOSE = 43, //フォルダ取込み画面を閉じる
        SLINE_DISP = 44, //補助線表示
        SLINE_UP = 45, //上部補助線移動
        SLINE_DOWN = 46, //下部補助線移動
    };

    // タブ種別
    public enum E_TAB_KIND
    {
        /// <summary>
        /// LINK and REFINE count up from 1 to 2 and 3, so inserting a member shifts them.
        /// </summary>
        LINK_NONE = 1,  // リンク先不明（領収書画像が見つからない）
        LINK, // リンク生成済み
        REFINE, // 検索結果タブ
    };

    // 証憑ステータス
    public enum E_SYOHYO_STATUS
    {
        /// <summary>
        /// DECIDE is 0, so a new PRM_LINK_UPDATE starts as DECIDE, not NONE.
        /// </summary>
        NONE = -1,  // 証憑にまだ処理を行なっていない
        DECIDE = 0,      // 事務ナビ画面で仕訳とリンクした状態
        KARI_DECIDE = 1, // ビュワー上でリンク仮登録した状態
        KARI_CAN = 2,    // ビュワー上でリンク仮登録取消した状態
        DELETE = 9,      //伝票破棄された状態
    };
    // 必須区分
    public enum E_REQUIRE
    {
        REQ = 0,             // 必須
        NOTICE = 1,           // 任意
    };

    // 起動モードによる情報取得パターン
    public enum E_DOWN_PATTERN
    {
        /// <summary>
        /// Only PTN1 and PTN5 equal their start-mode values. GET 4 maps to PTN2, DELETE 2 to PTN3,
        /// STORE 3 to PTN4 and DISCARD 6 to PTN7, so a cast from E_START_MODE picks the wrong
        /// pattern.
        /// </summary>
        PTN1 = 1,                       // 起動モード=ビューワー
        PTN2 = 2,                       // 起動モード=文書保存エンジン
        PTN3 = 3,                       // 起動モード=途中保存取消
        PTN4 = 4,                       // 起動モード=途中保存
        PTN5 = 5,                       // 起動モード=参照モード
        PTN7 = 7,                       // 起動モード=伝票破棄
    };


    /// <summary>
    /// Both params are object, so value types are boxed, and casting back to any other type throws
    /// InvalidCastException.
    /// </summary>
    public struct ACT_PARAM
    {
        public E_ACTION action;         // MainFormに渡すアクション
        public object param;            // 任意型パラメータ
        public object param2;            // 任意型パラメータ
    };

    // リンク登録（複数証憑対応）
    public struct PRM_LINK_UPDATE
    {
        public int swkSerNo;	// 仕訳シーケンス番号
        public short denno;     // 領収書伝票番号
        /// <summary>
        /// Copying the struct shares this array, so a change through one copy shows in all.
        /// </summary>
        public byte[] shohyoKey;    // 証憑ナビ画像ユニーク識別キー
        public E_SYOHYO_STATUS status;	// 証憑ステータス
    };
}
