using System;
using System.Runtime.InteropServices;

namespace Evnevo.VM1EX
{
    /// <summary>受信メッセージ（タスクキューの要素）</summary>
    public struct MSG
    {
        public int id;          // メッセージID
        public int size;        // データサイズ
        public IntPtr data;     // データ（AllocHGlobalで確保、処理後に解放）
    }

    /// <summary>WM_COPYDATAのデータ</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public uint dwData;     // メッセージID
        public uint cbData;     // データサイズ
        public IntPtr lpData;   // データ
    }

    /// <summary>起動時にMA1へ送る要求</summary>
    public struct EV_ORDER
    {
        public const int REQ_PROXY_INFO = CComDef.ID_REQ_PROXY_INFO;        // GW情報取得要求
        public const int REQ_KC_CERT = CComDef.ID_REQ_KC_CERT;              // 証明書情報取得要求
        public const int REQ_LINK_INFO = CComDef.ID_REQ_LINK_INFO;          // リンク情報問合要求
    }

    #region 通信データ（文字列は固定長、証憑キーは16バイトのGUID）

    /// <summary>ステータス通知(111)</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_STATUS
    {
        public short nVer;                  // インタフェースバージョン
        public int hWnd;                    // 証憑ビューワーのウィンドウハンドル
        public EV_STATUS nStatus;           // ステータス
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public string StatusComment;        // コメント
    }

    /// <summary>終了判定応答(115)</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_END_JUDGE
    {
        public short Result;                // 1:正常
        public short RiyuCode;              // 理由コード
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Riyu;                 // 理由
    }

    /// <summary>キー入力要求(100)</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DT_SEND_KEYS
    {
        public int keys;                    // キー（修飾キー込み）
    }

    /// <summary>仕訳選択通知(128) ヘッダ</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_SWK_HEAD
    {
        public int SwkSerNo;                // 仕訳シリアル番号
        public short Result;                // 結果
        public short isEdit;                // 画面修正登録状態
        public int denno;                   // 伝票番号
        public int ShohyoKeyCount;          // 証憑キーの個数
    }

    /// <summary>仕訳選択通知(128) 明細</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_SWK_ITEM
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;            // 証憑キー
    }

    /// <summary>リンク情報通知(113) ヘッダ</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_LINK_INFO_HEAD
    {
        public long Uni_k_code;             // 汎用帳簿ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] NendoGuid;            // 年度ID
        public int ShohyoKeyCount;          // 証憑キーの個数
    }

    /// <summary>リンク情報通知(113) 明細</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_LINK_INFO_ITEM
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;            // 証憑キー
    }

    /// <summary>仮保留更新通知(119)・仮保留解除更新通知(121)</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_LINK_TEMP
    {
        public short Result;                // 1:正常
        public int SwkSerNo;                // 仕訳シリアル番号
        public int denno;                   // 伝票番号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;            // 証憑キー
        public short RiyuCode;              // 理由コード
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Riyu;                 // 理由
    }

    /// <summary>GW情報通知(125)</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_PROXY_INFO
    {
        public short Use;                   // 1:プロキシを使う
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

    /// <summary>証明書情報通知(127) ID・パスワード</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_KC_CERT
    {
        public short Result;                // 1:正常
        public int JimushoCode;             // 会計事務所コード
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string UserId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Password;
        public short RiyuCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Riyu;
    }

    /// <summary>証明書情報通知(127) トークン</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_JACLOUD_CERT
    {
        public short Result;                // 1:正常
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
        public string JwtToken;
        public short RiyuCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Riyu;
    }

    /// <summary>仕訳絞り込み要求(136)</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DT_REQ_SWK_NARROW
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;            // 証憑キー
    }

    /// <summary>仕訳絞り込み完了通知(137)</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_SWK_NARROW
    {
        public short Result;                // -1:エラー 0:仕訳なし 1:絞り込み成功
        public short RiyuCode;
    }

    /// <summary>仕訳明細（自動連携・フィードバック共通）</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_SWK_LINE
    {
        public int dent_no;
        public int gyo_no;
        public int dent_date;
        public int dr_kmk_code;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string dr_kmk_name;
        public int dr_hoj_kmk_code;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string dr_hoj_kmk_name;
        public int dr_bmn_code;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string dr_bmn_name;
        public int dr_kazei_kubun_code;
        public int dr_jigyo_bunrui_code;
        public int dr_zei_shori_code;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string dr_keikasochi_code;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string dr_zeiritsu;
        public long dr_kingaku;
        public long dr_shohizei;
        public int cr_kmk_code;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string cr_kmk_name;
        public int cr_hoj_kmk_code;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string cr_hoj_kmk_name;
        public int cr_bmn_code;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string cr_bmn_name;
        public int cr_kazei_kubun_code;
        public int cr_jigyo_bunrui_code;
        public int cr_zei_shori_code;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string cr_keikasochi_code;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string cr_zeiritsu;
        public long cr_kingaku;
        public long cr_shohizei;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string tekiyo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string hojo_tekiyo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string memo;
        public int fusen1;
        public int fusen2;
        public int dent_shubetsu;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string predict_id;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string transaction_no;
    }

    /// <summary>仕訳自動連携送信要求(143) ヘッダ</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DT_REQ_SEND_AUTO_SWK_HEAD
    {
        public short SwkCount;              // 仕訳明細の件数
    }

    /// <summary>仕訳自動連携送信要求(143) 証憑キーの個数</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DT_REQ_SEND_AUTO_SWK_KEY_COUNT
    {
        public short ShohyoKeyCount;
    }

    /// <summary>仕訳自動連携送信要求(143) 証憑キー</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DT_REQ_SEND_AUTO_SWK_KEY
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ShohyoKey;
    }

    /// <summary>仕訳自動連携送信要求(143) 証憑Noの個数</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DT_REQ_SEND_AUTO_SWK_NO_COUNT
    {
        public short ShohyoNoCount;
    }

    /// <summary>仕訳自動連携送信要求(143) 証憑No</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_REQ_SEND_AUTO_SWK_NO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string ShohyoNo;
    }

    /// <summary>仕訳自動連携送信要求(143) 仕訳明細</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_REQ_SEND_AUTO_SWK_ITEM : DT_SWK_LINE
    {
    }

    /// <summary>仕訳自動連携結果通知(144) ヘッダ</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_SEND_AUTO_SWK_HEAD
    {
        public short SwkCount;
    }

    /// <summary>仕訳自動連携結果通知(144) 結果（証憑キー・証憑Noは143と同じ形式）</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_SEND_AUTO_SWK_ITEM
    {
        public int LinkStatus;              // 1:連携した
        public int SwkSerNo;
        public int denno;
    }

    /// <summary>フィードバック仕訳通知(151) ヘッダ</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DT_NOTICE_FEEDBACK_HEAD
    {
        public int FuncCall;                // 0:仕訳情報
        public int FbSwkCount;              // 仕訳明細の件数
    }

    /// <summary>フィードバック仕訳通知(151) 明細（入力された仕訳と会計情報）</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class DT_NOTICE_FEEDBACK_ITEM : DT_SWK_LINE
    {
        public int KishuDate;               // 期首日
        public int KimatsuDate;             // 期末日
        public int Kessanki;                // 決算期
        public int CostKomokuYN;            // 原価項目有無
        public int ChukanKessan;            // 中間決算
        public int Gyoshu;                  // 業種
        public int HojinKojinKubun;         // 法人個人区分
        public int KaishahouTaiou;          // 会社法対応
        public int KojinSinkokuType;        // 個人申告種類
        public int NpoDataType;             // NPOデータ種類
        public int CarDataType;             // 運送業データ種類
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string SaishinPostcode;      // 最新郵便番号
        public int KaishaSetsuritsuDate;    // 会社設立日
        public int ShinkokuKubun;           // 申告区分
        public int JigyoBunrui;             // 事業分類
        public int Zeishori;                // 税処理
        public int HasuShori;               // 端数処理
        public int KazeiShiireKojo;         // 課税仕入控除
        public int KeiriHoshiki;            // 経理方式
    }

    #endregion
}
