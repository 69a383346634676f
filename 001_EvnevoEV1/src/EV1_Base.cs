/*
 * Defines the shared constants, enums and plain-field structs of the namespace: a Windows message
 * number, numbered message IDs, status, mode and action codes, and parameter structs. Nothing here
 * has behavior. Other code matches on these numbers, so changing any value changes what that code
 * sees.
 */
using System.Windows.Forms;
using Evnevo.EV1.Properties;
using Evnevo.EV1.UControl;

namespace Evnevo.EV1
{
    #region 定数定義

    // プロセス間連携メッセージ
    public struct WM
    {
        /// <summary>
        /// 0x004A (74) is the Win32 message number Windows uses to hand a block of data from one
        /// process's window to another.
        /// </summary>
        public const int WM_COPYDATA = 0x004A;
    }


    // メッセージID
    public struct MSGID
    {
        /// <summary>
        /// Most requests pair with a notice one number above that shares its name suffix, such as
        /// 110 and 111 for STATUS or 145 and 146 for BOX_GET_ID. Some IDs are one-way, with no
        /// partner.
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
        public const int ID_REQ_BOX_GET_ID = 145;
        public const int ID_NOTICE_BOX_GET_ID = 146;
        public const int ID_REQ_BOX_UPDATE_LINK = 147;
        public const int ID_NOTICE_BOX_UPDATE_LINK = 148;
        public const int ID_REQ_BOX_NENDO_LINK_ALL = 149;
        public const int ID_NOTICE_BOX_NENDO_LINK_ALL = 150;

        /// <summary>
        /// The IDW_ values sit in their own 900 range, apart from the ID_ values of 100 to 150.
        /// </summary>
        public const int IDW_DELETE = 901;
        public const int IDW_STORE = 902;
        public const int IDW_GET = 903;
    }


    // 証憑状態種類
    public enum EV_STATUS
    {
        Active = 1,

        /// <summary>
        /// Each phase takes a block of ten: Start ends in 0, Now in 1, EndOk in 2 and EndErr in 9.
        /// For example, the Download phase runs 20, 21, 22 and 29.
        /// </summary>
        StartOk = 10,
        StartErr = 19,

        DownloadStart = 20,
        DownloadNow = 21,
        DownloadEndOk = 22,
        DownloadEndErr = 29,

        CleanUpStart = 30,
        CleanUpNow = 31,
        CleanUpEndOk = 32,
        CleanUpEndErr = 39,

        SyncStart = 40,
        SyncNow = 41,
        SyncEndOk = 42,
        SyncEndErr = 49,

        ConnectIDErr = 50,
        ReplaceNendoID = 51,

        /// <summary>
        /// Only the error codes are negative, so a test of status &lt; 0 catches all three.
        /// </summary>
        ErrVersion = -1,
        ErrKcLogin = -2,
        ErrOther = -9
    }

    // 開始モード
    public enum E_START_MODE
    {
        VIEWER = 1,
        /// <summary>
        /// These numbers differ from E_RUN_STATUS, so a cast between the two enums maps DELETE (2)
        /// onto RUN_GET (2).
        /// </summary>
        DELETE = 2,
        STORE = 3,
        GET = 4,
        REFER = 5
    }

    // 要求応答モード
    public enum E_REQUIRE
    {
        REQ = 0,
        NOTICE = 1
    }

    // 実行状況
    public enum E_RUN_STATUS
    {
        NONE = 0,
        RUN_VIEW = 1,
        RUN_GET = 2,
        RUN_STORE = 3,
        RUN_DELETE = 4
    }

    // 連携ダウンロードパターン
    public enum E_DOWN_PATTERN
    {
        PTN1 = 1,
        PTN2 = 2,
        PTN3 = 3,
        PTN4 = 4,
        PTN5 = 5
    }

    // 証憑連携ステータス
    public enum E_SYOHYO_STATUS
    {
        /// <summary>
        /// NONE is -1, so default(E_SYOHYO_STATUS) is 0. An unset status field therefore reads as
        /// DECIDE, not NONE.
        /// </summary>
        NONE = -1,
        DECIDE = 0,
        KARI_DECIDE = 1,
        KARI_CAN = 2,
        DELETE = 9
    }

    // アクション
    public enum E_ACTION
    {
        /// <summary>
        /// The values run from 1 to 42 without gaps and none is 0, so an unset ACT_PARAM.action
        /// holds no named action.
        /// </summary>
        HELP = 1,				// ヘルプ
        INIT_SHOW = 2,			// 初期表示
        REDRAW = 3,				// 再描画
        MOVE_SELECT = 4,		// 選択行変更
        MOVE_FIRST = 5,			// 先頭行変更
        MOVE_BACK = 6,			// 前頁
        MOVE_NEXT = 7,			// 次頁
        MOVE_LAST = 8,			// 末頁

        IMAGE_SIZE_UP = 9,		// 拡大
        IMAGE_SIZE_DOWN = 10,	// 縮小
        IMAGE_ROLL_RIGHT = 11,	// 右回転
        IMAGE_ROLL_LEFT = 12,	// 左回転
        IMAGE_SIZE_FIT = 13,	// サイズフィット
        IMAGE_POTITION = 14,	// 表示領域
        IMAGE_STYLE = 15,		// 表示形態

        ATTACH_SHOW = 16,		// 証憑ファイルアイコン有効無効変更
        SYOHYO_LINK_CHANGE_ASK = 17,	// 証憑リンク変更指示 有効無効
        SYOHYO_LINK_CHANGE = 18,// 証憑リンク変更指示
        SYOHYO_REFINE = 19,		// 証憑オンライン
        SYOHYO_REFINE_SHOW = 20,// 証憑オンライン計上日表示
        SYOHYO_PIN = 21,		// 証憑Pin表示
        SYOHYO_AUTO_PASTE = 22,	// 証憑自動貼付
        SYOHYO_GEARING = 23,	// 証憑判定連動状態
        SYOHYO_CLEAR = 24,	    // 証憑解除
        SYOHYO_REDRAW_DENNO = 25,// 証憑伝番で再描画

        MA1_SWK_NARROW = 26,	// 特定の借方取引のみ表示
        DATA_READ = 27,		    // データ取得
        DECIDE_LINK_TEMP = 28,  // 判定中リンクボタンクリック
        DECIDE_LINK_TEMP_CAN = 29,  // 判定中リンクボタンクリック取消
        LINK_DECIDE_UPDATE = 30,  // "リンク"ボタンクリック 証憑判定

        TUM_IMAGE_SIZE_UP = 31,		// 縮小ビューワー 拡大
        TUM_IMAGE_SIZE_DOWN = 32,	// 縮小ビューワー 縮小

        SELECT_SWK_NOTEND = 33,     // 末処理状態を除いた選択
        SELECT_SWK_END = 34,     // 末処理状態を加えた選択
        SELECT_ACTTAB_FIRST_SWK = 35,   // アクティブなタブの先頭伝票特定
        FOLDER_CHANGE_LOOP = 36,    // フォルダ切替
        FOLDER_CHANGE_NEXT = 37,    // 次のフォルダ切替
        FOLDER_CHANGE_BACK = 38,    // 前のフォルダ切替
        FOLDER_CLOSE = 39,         // フォルダクローズ

        // 正表示線有効無効
        SLINE_DISP = 40,
        // 正表示線枠を画像にあわせて拡大
        SLINE_UP = 41,
        // 正表示線枠を画像にあわせて縮小
        SLINE_DOWN = 42
    }

    // タブ種別
    public enum E_TAB_KIND
    {
        LINK_NONE = 1,
        LINK = 2,
        REFINE = 3
    }

    // 返却値
    public struct RESULT
    {
        /// <summary>
        /// OK is +1 and NG is -1, so 0 is neither, and a test against NG alone lets 0 through.
        /// </summary>
        public const int OK = 1;
        public const int NG = -1;
    }

    #endregion


    #region 構造体定義
    // 連携チェックパラメータ
    public struct PRM_LINK_UPDATE
    {
        public int swkSerNo;            // 借方システム内SEQ

        public short denno;             // 伝票番号
        /// <summary>
        /// Copying the struct copies only the array reference, so both copies share and change one
        /// key array.
        /// </summary>
        public byte[] shohyoKey;        // 証憑キー
        public E_SYOHYO_STATUS status;  // 証憑ステータス
    }

    // PDFを結合する際に設定する値
    public struct PDF_JOIN_GROUP
    {
        public string sentoEviNo;   // 宛先証憑No

        public long docKbn;
    }

    // アクション開始パラメータ
    public struct ACT_PARAM
    {
        public E_ACTION action;
        /// <summary>
        /// Both parameters are typed object, so value types are boxed and the receiver must cast
        /// them back to what the sender stored for that action.
        /// </summary>
        public object param;
        public object param2;
    }
    #endregion

}
