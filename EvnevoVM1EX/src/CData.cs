using System;
using System.Collections.Generic;
using Evnevo.VM1EX.SyohyoData;
using Evnevo.VM1EX.UControl;

namespace Evnevo.VM1EX
{
    /// <summary>
    /// 共通データクラス（アプリケーション内で1つ）
    /// </summary>
    public class CData
    {
        private static readonly CData _instance = new CData();

        /// <summary>インスタンス</summary>
        public static CData Instance
        {
            get { return _instance; }
        }

        private CData()
        {
            DsSyohyo = new DsSyohyo();
        }

        #region 起動情報
        /// <summary>証憑ビューワー(メッセージ受信)ウィンドウハンドル</summary>
        public IntPtr HandleViewer { get; set; }
        /// <summary>MA1ウィンドウハンドル</summary>
        public IntPtr HandleMa1 { get; set; }
        /// <summary>証憑ビューワーインタフェースバージョン</summary>
        public short ViewerVersion { get; set; }
        /// <summary>MA1インタフェースバージョン</summary>
        public short Ma1IFVersion { get; set; }
        /// <summary>MA1アプリケーションバージョン</summary>
        public string Ma1APVersion { get; set; } = "";
        /// <summary>トークン認証で起動</summary>
        public bool IsKantaro { get; set; }
        #endregion

        #region 画面
        /// <summary>サムネイル拡大率</summary>
        public int ThumbSizeRitu { get; set; }
        /// <summary>証憑画像拡大率</summary>
        public int SyohyoSizeRitu { get; set; }
        /// <summary>証憑ビューワー</summary>
        public FSyohyoView Viewer { get; set; }
        /// <summary>メッセージ処理タスク</summary>
        public CTask Task { get; set; }
        /// <summary>証憑データ</summary>
        public DsSyohyo DsSyohyo { get; set; }
        /// <summary>作成済みサムネイル</summary>
        public Dictionary<string, UcImage> dicThumbImage { get; set; }
        /// <summary>クリックしたサムネイルの証憑</summary>
        public DsSyohyo.DaImageRow ClickedImage { get; set; }
        /// <summary>ダウンロード中</summary>
        public bool Downloading { get; set; }
        #endregion

        #region リンク情報
        /// <summary>汎用帳簿ID</summary>
        public long Uni_k_code { get; set; }
        /// <summary>年度ID</summary>
        public Guid NendoGuid { get; set; }
        #endregion

        #region プロキシ情報
        public bool ProxyUse { get; set; }
        public bool ProxyIEProxy { get; set; }
        public string ProxyHost { get; set; } = "";
        public string ProxyPort { get; set; } = "";
        public string ProxyUserId { get; set; } = "";
        public string ProxyPassword { get; set; } = "";
        #endregion

        #region 認証情報
        public int JimushoCode { get; set; }
        public string UserId { get; set; } = "";
        public string Password { get; set; } = "";
        public string JwtToken { get; set; } = "";
        #endregion
    }
}
