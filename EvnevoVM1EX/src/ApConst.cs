using System;

namespace Evnevo.VM1EX {

    /// <summary>定数 アクション定義 </summary>
    public enum E_ACTION {
        /// <summary>
        /// Values are the numeric codes carried in ACT_PARAM.action; renumbering changes what a
        /// stored or exchanged code means, so append new actions instead of reusing numbers.
        /// </summary>
        HELP            = 1,  // ヘルプ表示
        INIT_SHOW       = 2,  // 初期表示要求
        REDRAW          = 3,  // 再表示
        MOVE_SELECT     = 4,  // 対象証憑移動
        MOVE_FIRST      = 5,  // 証憑先頭へ
        MOVE_BACK       = 6,  // 前証憑
        MOVE_NEXT       = 7,  // 次証憑
        MOVE_LAST       = 8,  // 証憑末尾へ
        IMAGE_SIZE_UP   = 9,  // 証憑画像拡大
        IMAGE_SIZE_DOWN = 10, // 証憑画像縮小
        IMAGE_ROLL_RIGHT = 11, // 画像右回転
        IMAGE_ROLL_LEFT  = 12, // 画像左回転
        IMAGE_SIZE_FIT  = 13, // 証憑サイズをウィンドウ画面に合わせる
        IMAGE_POTITION  = 14, // 証憑位置      ※参照用
        /// <summary>
        /// The payload for this action is a display mode value, carried in ACT_PARAM.param.
        /// </summary>
        IMAGE_STYLE     = 15, // 表示モード id_ImageStyle_xxx
        ATTACH_SHOW     = 16, // 添付ファイル表示
        SYOHYO_CLEAR    = 17, // 証憑画面クリア
        DATA_READ       = 18, // 証憑データ再取得
        /// <summary>
        /// Pairs with DECIDE_LINK_TEMP_CAN; the two map onto E_SYOHYO_STATUS KARI_DECIDE and
        /// KARI_CAN.
        /// </summary>
        DECIDE_LINK_TEMP     = 19, // 仮保留(後保留)確定
        DECIDE_LINK_TEMP_CAN = 20, // 仮保留(後保留)解除
        TUM_IMAGE_SIZE_UP    = 21, // 合算証憑画像拡大
        TUM_IMAGE_SIZE_DOWN  = 22, // 合算証憑画像縮小
        SLINE_DISP           = 23, // 行指標表示切替
        SLINE_UP             = 24, // 行指標前へ
        SLINE_DOWN           = 25, // 行指標次へ
        SYOHYO_DOWNLOAD_IMGFILE = 26, // 未取得証憑画像の取得
        NOTICE_SWK_NARROW    = 27, // 仕訳絞り込み完了通知
    };

    /// <summary>定数 証憑へ伝票リンクステータス区分定義 </summary> 
    public enum E_SYOHYO_STATUS {
        /// <summary>
        /// NONE is -1 so that 0 stays a real state; treat any negative value as not yet set rather
        /// than as excluded.
        /// </summary>
        NONE         = -1, // 未設定
        DECIDE       = 0,  // 除外
        KARI_DECIDE  = 1,  // 仮保留
        KARI_CAN     = 2,  // 仮保留解除
        /// <summary>
        /// 9 sits apart from the 0 to 2 range of link states, so range checks over 0 to 2 never
        /// catch a deleted voucher.
        /// </summary>
        DELETE       = 9,  // 存在しない
        SS_GET       = 1,  // 取得済(仮保留)
        SS_NEW       = 2,  // 新規(仮保留解除)
        SS_DELETE    = 9,  // 削除
    };

    /// <summary>定数 動作ステータス定義 </summary>
    public enum E_RUN_STATUS {
        NONE     = 0, // 動作無し
        RUN_VIEW = 1, // 証憑ビューワー動作
    };

    /// <summary>定数 ファイルダウンロードパターン定義 </summary>
    public enum E_DOWN_PATTERN {
        /// <summary>
        /// Values start at 1, so a default-initialised field (0) matches no pattern.
        /// </summary>
        PTN1  = 1,    // 未取得ファイル取得
        PTN2  = 2,    // 全ファイル再取得
        PTN3  = 3,    // 正月モードファイル取得
        PTN4  = 4,    // 日次科目記号リスト取得
        PTN5  = 5,    // 科目番号マスタ取得
        PTN7  = 7,    // 指定ファイル取得
    };

    /// <summary>
    /// Only the message number needed to receive data from the accounting program by window
    /// message.
    /// </summary>
    public struct WM
    {
        public const int WM_COPYDATA = 0x004A;
    }

    /// <summary>
    /// NG is -1 rather than 0, so a zero or unset result counts as neither OK nor NG.
    /// </summary>
    public struct RESULT
    {
        public const int OK = 1;
        public const int NG = -1;
    }

    /// <summary>アクションパラメータ</summary>
    public struct ACT_PARAM {
        /// <summary>
        /// The meaning and type of param and param2 depend on action; receivers must cast them to
        /// match the action.
        /// </summary>
        public E_ACTION action;
        public Object   param;
        public Object   param2;
    }

    /// <summary>通信メッセージID</summary>
    public struct MSGID
    {
        /// <summary> キー入力要求 </summary>
        public const int ID_SEND_KEYS          = 100;

        /// <summary> 証憑ビューワーステータス問合要求 </summary>
        public const int ID_REQ_STATUS         = 110;

        /// <summary> 証憑ビューワーステータス応答 </summary>
        public const int ID_NOTICE_STATUS      = 111;

        /// <summary> リンク情報問合要求 </summary>
        public const int ID_REQ_LINK_INFO      = 112;

        /// <summary> リンク情報問合応答 </summary>
        public const int ID_NOTICE_LINK_INFO   = 113;

        /// <summary> 証憑見終了判定要求 </summary>
        public const int ID_REQ_END_JUDGE      = 114;

        /// <summary> 証憑見終了判定応答 </summary>
        public const int ID_NOTICE_END_JUDGE   = 115;

        /// <summary> 証憑ビューワ終了要求 </summary>
        public const int ID_REQ_END            = 116;

        /// <summary> 証憑見終了通知 </summary>
        public const int ID_NOTICE_VIEW_END    = 117;

        /// <summary> 仕訳データ 証憑リンク仮保留(後保留)更新通知 </summary>
        public const int ID_NOTICE_LINK_TEMP   = 119;

        /// <summary> 仕訳データ 証憑リンク仮保留(後保留)解除更新通知 </summary>
        public const int ID_NOTICE_LINK_CAN_TEMP = 121;

        /// <summary> GW情報取得要求 </summary>
        public const int ID_REQ_PROXY_INFO     = 124;

        /// <summary> GW情報通知 </summary>
        public const int ID_NOTICE_PROXY_INFO  = 125;

        /// <summary> 証憑見アプレット証明書情報取得要求 </summary>
        public const int ID_REQ_KC_CERT        = 126;

        /// <summary> 証憑見アプレット証明書情報通知 </summary>
        public const int ID_NOTICE_KC_CERT     = 127;

        /// <summary> 証憑ビューワー再起動時の伝票番号の連携（追加） </summary>
        public const int ID_NOTICE_SWK = 128;

        /// <summary> 証憑見窄小モード指定通知（追加） </summary>
        public const int ID_REQ_SWK_NARROW = 136;

        /// <summary> 証憑見クローズ通知 </summary>
        public const int ID_NOTICE_SWK_NARROW = 137;

        /// <summary> 自動AIチェック依頼通知(追加) </summary>
        public const int ID_REQ_SEND_AUTO_SWK = 143;

        /// <summary> 自動AIチェック解除依頼通知(追加) </summary>
        public const int ID_NOTICE_SEND_AUTO_SWK = 144;

        /// <summary> 証憑見画面フィードバック要求通知(追加) </summary>
        public const int ID_NOTICE_FEEDBACK = 151;
    };
}
