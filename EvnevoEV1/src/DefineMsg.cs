using System;
using System.Runtime.InteropServices;

namespace Evnevo.EV1
{
    // 受信メッセージ（CTaskのキュー要素）
    public struct MSG
    {
        public int id;          // メッセージID
        public int size;        // データサイズ
        public IntPtr data;     // データ（受信側で確保、処理後に解放）
        public IntPtr hwnd;     // 送信元ウィンドウハンドル
    };

    // WM_COPYDATAの受け渡し構造体
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public uint dwData;     // メッセージID
        public uint cbData;     // データサイズ
        public IntPtr lpData;   // データ
    };

    // 相互運用メッセージID（MSGIDの値を名前で引く）
    public enum MSG_ID
    {
        ID_SEND_KEYS = MSGID.ID_SEND_KEYS,
        ID_REQ_STATUS = MSGID.ID_REQ_STATUS,
        ID_NOTICE_STATUS = MSGID.ID_NOTICE_STATUS,
        ID_REQ_LINK_INFO = MSGID.ID_REQ_LINK_INFO,
        ID_NOTICE_LINK_INFO = MSGID.ID_NOTICE_LINK_INFO,
        ID_REQ_END_JUDGE = MSGID.ID_REQ_END_JUDGE,
        ID_NOTICE_END_JUDGE = MSGID.ID_NOTICE_END_JUDGE,
        ID_REQ_END = MSGID.ID_REQ_END,
        ID_NOTICE_VIEW_END = MSGID.ID_NOTICE_VIEW_END,
        ID_REQ_LINK_TEMP = MSGID.ID_REQ_LINK_TEMP,
        ID_NOTICE_LINK_TEMP = MSGID.ID_NOTICE_LINK_TEMP,
        ID_REQ_LINK_CAN_TEMP = MSGID.ID_REQ_LINK_CAN_TEMP,
        ID_NOTICE_LINK_CAN_TEMP = MSGID.ID_NOTICE_LINK_CAN_TEMP,
        ID_NOTICE_DECIDE_LINK = MSGID.ID_NOTICE_DECIDE_LINK,
        ID_NOTICE_DECIDE_CAN = MSGID.ID_NOTICE_DECIDE_CAN,
        ID_REQ_PROXY_INFO = MSGID.ID_REQ_PROXY_INFO,
        ID_NOTICE_PROXY_INFO = MSGID.ID_NOTICE_PROXY_INFO,
        ID_REQ_KC_CERT = MSGID.ID_REQ_KC_CERT,
        ID_NOTICE_KC_CERT = MSGID.ID_NOTICE_KC_CERT,
        ID_NOTICE_SWK = MSGID.ID_NOTICE_SWK,
        ID_NOTICE_GEARING = MSGID.ID_NOTICE_GEARING,
        ID_NOTICE_AUTO_PASTE = MSGID.ID_NOTICE_AUTO_PASTE,
        ID_REQ_STORE_STATUS = MSGID.ID_REQ_STORE_STATUS,
        ID_NOTICE_STORE_STATUS = MSGID.ID_NOTICE_STORE_STATUS,
        ID_REQ_UPDATE_LINK_ALL = MSGID.ID_REQ_UPDATE_LINK_ALL,
        ID_NOTICE_GET_END = MSGID.ID_NOTICE_GET_END,
        ID_REQ_SWK_NARROW = MSGID.ID_REQ_SWK_NARROW,
        ID_NOTICE_SWK_NARROW = MSGID.ID_NOTICE_SWK_NARROW,
        ID_REQ_CUR_SWK = MSGID.ID_REQ_CUR_SWK,
        ID_NOTICE_CUR_SWK = MSGID.ID_NOTICE_CUR_SWK,
        ID_NOTICE_REFER = MSGID.ID_NOTICE_REFER,
        ID_REQ_SHOHYO_LINK_INFO = MSGID.ID_REQ_SHOHYO_LINK_INFO,
        ID_NOTICE_SHOHYO_LINK_INFO = MSGID.ID_NOTICE_SHOHYO_LINK_INFO,
        ID_REQ_LINK_TEMP_MULTI = MSGID.ID_REQ_LINK_TEMP_MULTI,
        ID_NOTICE_LINK_TEMP_MULTI = MSGID.ID_NOTICE_LINK_TEMP_MULTI,
        ID_REQ_LINK_CAN_TEMP_MULTI = MSGID.ID_REQ_LINK_CAN_TEMP_MULTI,
        ID_NOTICE_LINK_CAN_TEMP_MULTI = MSGID.ID_NOTICE_LINK_CAN_TEMP_MULTI,
        ID_REQ_DISCARD = MSGID.ID_REQ_DISCARD,
        IDW_DELETE = MSGID.IDW_DELETE,
        IDW_STORE = MSGID.IDW_STORE,
        IDW_GET = MSGID.IDW_GET,
        IDW_DOWNLOAD_IMG = MSGID.IDW_DOWNLOAD_IMG,
        IDW_DISCARD = MSGID.IDW_DISCARD,

        // 処理名（CViewerAction）
        SEND_KEYS = MSGID.ID_SEND_KEYS,                         // キー入力
        START_OK = MSGID.ID_REQ_STATUS,                         // 起動状態要求
        REQ_END_JUDGE = MSGID.ID_REQ_END_JUDGE,                 // 終了判定要求
        NOTICE_END_JUDGE = MSGID.ID_NOTICE_END_JUDGE,           // 終了判定通知
        REQ_END = MSGID.ID_REQ_END,                             // 終了依頼
        ACK_END = MSGID.ID_NOTICE_VIEW_END,                     // 終了通知
        NOTICE_LINK_INFO = MSGID.ID_NOTICE_LINK_INFO,           // 紐付情報通知
        REQ_LINK_TEMP = MSGID.ID_REQ_LINK_TEMP,                 // 仮紐付要求
        NOTICE_LINK_TEMP = MSGID.ID_NOTICE_LINK_TEMP,           // 仮紐付通知
        REQ_LINK_TEMP_CAN = MSGID.ID_REQ_LINK_CAN_TEMP,         // 仮紐付解除要求
        NOTICE_LINK_CAN_TEMP = MSGID.ID_NOTICE_LINK_CAN_TEMP,   // 仮紐付解除通知
        NOTICE_DECIDE_LINK = MSGID.ID_NOTICE_DECIDE_LINK,       // 紐付確定通知
        NOTICE_DECIDE_LINK_CAN = MSGID.ID_NOTICE_DECIDE_CAN,    // 紐付解除確定通知
        NOTICE_PROXY_INFO = MSGID.ID_NOTICE_PROXY_INFO,         // プロキシ情報通知
        NOTICE_KC_CERT = MSGID.ID_NOTICE_KC_CERT,               // 認証情報通知
        NOTICE_SWK = MSGID.ID_NOTICE_SWK,                       // 証憑紐付仕訳情報通知
        REQ_STORE_STATUS = MSGID.ID_REQ_STORE_STATUS,           // 格納状況確認依頼
        NOTICE_STORE_STATUS = MSGID.ID_NOTICE_STORE_STATUS,     // 格納状況通知
        REQ_UPD_LINK_STATE_ALL = MSGID.ID_REQ_UPDATE_LINK_ALL,  // 格納状況一括更新依頼
        NOTICE_END = MSGID.ID_NOTICE_GET_END,                   // 取得完了通知
        NOTICE_SWK_NARROW = MSGID.ID_NOTICE_SWK_NARROW,         // 仕訳絞込通知
        REQ_CHK_LINK_INFO = MSGID.ID_REQ_CUR_SWK,               // 紐付確認（現在の仕訳）要求
        NOTICE_CUR_SWK_LINK_0 = MSGID.ID_NOTICE_CUR_SWK,        // 現在の仕訳通知
        NOTICE_CUR_SWK_LINK_1 = MSGID.ID_NOTICE_REFER,          // 現在の仕訳通知（参照）
        NOTICE_LINK_INFO_SHOHYO = MSGID.ID_NOTICE_SHOHYO_LINK_INFO, // 証憑連動情報通知
        REQ_LINK_TEMP_MULTI = MSGID.ID_REQ_LINK_TEMP_MULTI,     // 複数仮紐付要求
        NOTICE_LINK_TEMP_MULTI = MSGID.ID_NOTICE_LINK_TEMP_MULTI,   // 複数仮紐付通知
        NOTICE_LINK_CAN_TEMP_MULTI = MSGID.ID_NOTICE_LINK_CAN_TEMP_MULTI, // 複数仮紐付解除通知
        REQ_DISACARD_IMG = MSGID.ID_REQ_DISCARD,                // 破棄要求
        CLEAN_UP = MSGID.IDW_DELETE,                            // イメージ削除
        SYNC_STORE = MSGID.IDW_STORE,                           // データ同期（格納）
        SYNC_GET = MSGID.IDW_GET,                               // データ同期（取得）
        TIMER_NOIMAGE_CHECK = MSGID.IDW_DOWNLOAD_IMG,           // 未ダウンロード証憑チェック
        SYNC_DISCARD = MSGID.IDW_DISCARD,                       // データ同期（破棄）
    };

    // ---- 相互運用データ（WM_COPYDATAのlpData） ----
    // ShohyoKey は証憑UUID（Guid.ToByteArray の16バイト）

    // 状態通知（111）
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_STATUS
    {
        public short nVer;                  // I/Fバージョン
        public int hWnd;                    // ビューワーハンドル
        public EV_STATUS nStatus;           // ステータス
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public string StatusComment;        // コメント
    }

    // キー入力（100）
    [StructLayout(LayoutKind.Sequential)]
    public class DT_SEND_KEYS
    {
        public int keys;                    // Keys値
    }

    // 紐付情報通知（113）ヘッダ、以降 ShohyoKeyCount 件の明細
    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_LINK_INFO_HEAD
    {
        public long Uni_k_code;             // 証憑管理番号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] NendoGuid;            // 年度ID
        public int ShohyoKeyCount;          // 明細件数
    }

    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_LINK_INFO_ITEM
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
    }

    // 終了判定通知（115）
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_END_JUDGE
    {
        public short Result;                // 1:終了可
        public short RiyuCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Riyu;
    }

    // 仮紐付要求（118）・仮紐付解除要求（120）
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_REQ_LINK_TEMP
    {
        public short PasteKbn;              // 0:通常連動 1:末尾連動
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string ShohyoNo;             // 証憑番号
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_REQ_LINK_CAN_TEMP
    {
        public short PasteKbn;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string ShohyoNo;
    }

    // 仮紐付通知（119）・仮紐付解除通知（121）
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_LINK_TEMP
    {
        public short Result;                // 1:紐付確認あり 0:なし それ以外:失敗
        public int SwkSerNo;                // 仕訳シーケンス番号
        public int denno;                   // 伝票番号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
        public short RiyuCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Riyu;
    }

    // 紐付確定通知（122）・紐付解除確定通知（123）
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_DECIDE_LINK
    {
        public short Result;
        public int SwkSerNo;
        public int denno;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
        public short RiyuCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Riyu;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_DECIDE_CAN
    {
        public short Result;
        public int SwkSerNo;
        public int denno;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
        public short RiyuCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Riyu;
    }

    // プロキシ情報通知（125）
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_PROXY_INFO
    {
        public short Use;                   // 1:使用する
        public short IEProxy;               // 1:IEの設定を使う
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Address;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string Port;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string UserId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Password;
    }

    // 認証情報通知（127）
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_KC_CERT
    {
        public short Result;                // 1:成功
        public int JimushoCode;             // 会計事務所コード
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string UserId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Password;
        public short RiyuCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Riyu;
    }

    // 認証情報通知（127、JWT）
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_JACLOUD_CERT
    {
        public short Result;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        public string JwtToken;
        public short RiyuCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Riyu;
    }

    // 証憑紐付仕訳情報通知（128）ヘッダ、以降 ShohyoKeyCount 件の明細
    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_SWK_HEAD
    {
        public int SwkSerNo;                // 仕訳シーケンス番号
        public short Result;                // 1:貼付中（証憑未選択）
        public short isEdit;                // 編集中
        public int denno;                   // 伝票番号
        public int ShohyoKeyCount;          // 明細件数
    }

    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_SWK_ITEM
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
        public short ShohyoStatus;          // E_SYOHYO_STATUS
        public short select;                // 1:選択中
    }

    // 現在の仕訳通知（139・140）ヘッダ、以降 ShohyoKeyCount 件の明細
    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_CUR_SWK_HEAD
    {
        public int SwkSerNo;
        public short Result;
        public short isEdit;
        public int denno;
        public int ShohyoKeyCount;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_CUR_SWK_ITEM
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
        public short ShohyoStatus;
        public short select;
    }

    // 連動表示（129）
    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_GEARING
    {
        public short OnOff;                 // 1:ON
        public short Type;
    }

    // 自動貼付（130）
    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_AUTO_PASTE
    {
        public short OnOff;                 // 1:ON
    }

    // 格納状況確認依頼（131）・破棄要求（165）
    [StructLayout(LayoutKind.Sequential)]
    public class DT_REQ_STORE_STATUS
    {
        public long Uni_k_code;
    }

    // 格納状況通知（132）
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_STORE_STATUS
    {
        public short StoreStatus;           // 保存済みステータス
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
        public string GetTime;              // yyyyMMddHHmmss
    }

    // 格納状況一括更新依頼（133）ヘッダ、以降 ShohyoKeyCount 件の明細
    [StructLayout(LayoutKind.Sequential)]
    public class DT_REQ_UPDATE_LINK_ALL_HEAD
    {
        public long Uni_k_code;
        public short Kind;                  // 1:格納 それ以外:取得
        public int ShohyoKeyCount;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class DT_REQ_UPDATE_LINK_ALL_ITEM
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] NendoGuid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
        public int SwkSerNo;
    }

    // 取得完了通知（135）
    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_GET_END
    {
        public long Uni_k_code;
    }

    // 仕訳絞込要求（136）
    [StructLayout(LayoutKind.Sequential)]
    public class DT_REQ_SWK_NARROW
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
    }

    // 仕訳絞込通知（137）
    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_SWK_NARROW
    {
        public short Result;                // 0:仕訳なし 1:絞込成功 -1:エラー
        public short RiyuCode;
    }

    // 証憑連動情報要求（141）
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_REQ_SHOHYO_LINK_INFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string ShohyoNo;
    }

    // 証憑連動情報通知（142）ヘッダ、以降 LinkSwkCount 件の明細
    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_SHOHYO_LINK_INFO_HEAD
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
        public int LinkSwkCount;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_SHOHYO_LINK_INFO_ITEM
    {
        public int SwkSerNo;
        public int denno;
        public short ShohyoStatus;
    }

    // 複数仮紐付要求（161）・複数仮紐付解除要求（163）ヘッダ、以降 ShohyoCount 件の明細
    [StructLayout(LayoutKind.Sequential)]
    public class DT_REQ_LINK_TEMP_MULTI_HEAD
    {
        public short PasteKbn;
        public short ShohyoCount;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_REQ_LINK_TEMP_MULTI_ITEM
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string ShohyoNo;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class DT_REQ_LINK_CAN_TEMP_MULTI_HEAD
    {
        public short PasteKbn;
        public short ShohyoCount;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_REQ_LINK_CAN_TEMP_MULTI_ITEM
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string ShohyoNo;
    }

    // 複数仮紐付通知（162）・複数仮紐付解除通知（164）ヘッダ、以降 ShohyoCount 件の明細
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_LINK_TEMP_MULTI_HEAD
    {
        public short Result;
        public int SwkSerNo;
        public int denno;
        public short ShohyoCount;
        public short RiyuCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Riyu;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_LINK_TEMP_MULTI_ITEM
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_LINK_CAN_TEMP_MULTI_HEAD
    {
        public short Result;
        public int SwkSerNo;
        public int denno;
        public short ShohyoCount;
        public short RiyuCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Riyu;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_LINK_CAN_TEMP_MULTI_ITEM
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
    }
}
