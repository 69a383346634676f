using System;
using System.Collections.Generic;
using Evnevo.EV1.SyohyoData;
using Evnevo.EV1.UControl;

namespace Evnevo.EV1
{
    /// <summary>
    /// [共通] 実行中の状態（シングルトン）
    /// </summary>
    public class CData
    {
        private static readonly CData _instance = new CData();

        /// <summary>
        /// インスタンス
        /// </summary>
        public static CData Instance
        {
            get { return _instance; }
        }

        private CData()
        {
        }

        #region 起動情報
        public IntPtr HandleMa1 { get; set; }               // MA1ウィンドウハンドル（/H、以降は最後の受信元）
        public IntPtr HandleViewer { get; set; }            // 本ビューワーの受信ウィンドウハンドル
        public short ViewerVersion { get; set; }            // 本ビューワーI/Fバージョン
        public short Ma1IFVersion { get; set; }             // MA1 I/Fバージョン（/IFV）
        public string Ma1APVersion { get; set; } = "";      // MA1 APバージョン（/APV）
        public E_START_MODE StartMode { get; set; }         // 起動モード
        public E_RUN_STATUS RunStatus { get; set; }         // 実行状態
        #endregion

        #region 画面
        public bool Gearing { get; set; }                   // 連動表示
        public bool AutoPaste { get; set; }                 // 自動貼付
        public bool Pin { get; set; }                       // 証憑ピン留め
        public UcImage PinDaImage { get; set; }             // ピン留め中の証憑
        public int ThumbSizeRitu { get; set; }              // サムネイル倍率
        public int SyohyoSizeRitu { get; set; }             // 証憑倍率
        public FSyohyoView Viewer { get; set; }             // 証憑ビューワー
        public Dictionary<string, UcImage> dicThumbImage { get; set; }  // サムネイル（証憑番号）
        #endregion

        #region 処理
        public CTask Task { get; set; }                     // メッセージ処理タスク
        public DsSyohyo DsSyohyo { get; set; } = new DsSyohyo();    // 証憑データ
        public Dictionary<string, VCAM.Model.EvidenceImage> HtReqShohyoIinkInfo { get; } = new Dictionary<string, VCAM.Model.EvidenceImage>();  // 証憑連動情報要求済み（UUID）
        public DT_REQ_LINK_TEMP BeforMsgReqTemp { get; set; } = new DT_REQ_LINK_TEMP();           // 前回の仮紐付要求
        public DT_REQ_LINK_CAN_TEMP BeforMsgReqCanTemp { get; set; } = new DT_REQ_LINK_CAN_TEMP();  // 前回の仮紐付解除要求
        public bool IsExecMsgSwk { get; set; }              // 現在の仕訳要求中
        public bool Downloading { get; set; }               // ダウンロード中
        public int Mode_ReqCurSwk { get; set; }             // 現在の仕訳要求のモード（0:絞込 1:紐付）
        public int Mode_ReqCurSwk_AutoPaste { get; set; }   // 自動貼付の残り回数
        #endregion

        #region 帳簿
        public Guid NendoGuid { get; set; }                 // 年度ID
        public long Uni_k_code { get; set; }                // 証憑管理番号
        #endregion

        #region 接続・認証
        public bool ProxyUse { get; set; }
        public bool ProxyIEProxy { get; set; }
        public string ProxyHost { get; set; } = "";
        public string ProxyPort { get; set; } = "";
        public string ProxyUserId { get; set; } = "";
        public string ProxyPassword { get; set; } = "";
        public int JimushoCode { get; set; }                // 会計事務所コード
        public string UserId { get; set; } = "";
        public string Password { get; set; } = "";
        public string JwtToken { get; set; } = "";
        public bool IsKantaro { get; set; }                 // JWT認証
        #endregion
    }
}
