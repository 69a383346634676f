using System.Drawing;

namespace Evnevo.VM1EX
{
    /// <summary>
    /// 共通定義クラス
    /// </summary>
    public static class CComDef
    {
        #region 二重起動防止
        /// <summary>二重起動防止ミューテックス名</summary>
        public const string C_MUTEX_VIEWER = "Evnevo.VM1EX.Viewer";
        #endregion

        #region 通信メッセージID (MA1⇔証憑ビューワー)
        /// <summary>キー入力要求</summary>
        public const int ID_SEND_KEYS = MSGID.ID_SEND_KEYS;
        /// <summary>証憑ビューワーステータス問合要求</summary>
        public const int ID_REQ_STATUS = MSGID.ID_REQ_STATUS;
        /// <summary>証憑ビューワーステータス応答</summary>
        public const int ID_NOTICE_STATUS = MSGID.ID_NOTICE_STATUS;
        /// <summary>リンク情報問合要求</summary>
        public const int ID_REQ_LINK_INFO = MSGID.ID_REQ_LINK_INFO;
        /// <summary>リンク情報問合応答</summary>
        public const int ID_NOTICE_LINK_INFO = MSGID.ID_NOTICE_LINK_INFO;
        /// <summary>証憑ビューワー終了判定要求</summary>
        public const int ID_REQ_END_JUDGE = MSGID.ID_REQ_END_JUDGE;
        /// <summary>証憑ビューワー終了判定応答</summary>
        public const int ID_NOTICE_END_JUDGE = MSGID.ID_NOTICE_END_JUDGE;
        /// <summary>証憑ビューワー終了要求</summary>
        public const int ID_REQ_END = MSGID.ID_REQ_END;
        /// <summary>証憑ビューワー終了通知</summary>
        public const int ID_NOTICE_VIEW_END = MSGID.ID_NOTICE_VIEW_END;
        /// <summary>仕訳データ 証憑リンク仮保留更新通知</summary>
        public const int ID_NOTICE_LINK_TEMP = MSGID.ID_NOTICE_LINK_TEMP;
        /// <summary>仕訳データ 証憑リンク仮保留解除更新通知</summary>
        public const int ID_NOTICE_LINK_CAN_TEMP = MSGID.ID_NOTICE_LINK_CAN_TEMP;
        /// <summary>GW情報取得要求</summary>
        public const int ID_REQ_PROXY_INFO = MSGID.ID_REQ_PROXY_INFO;
        /// <summary>GW情報通知</summary>
        public const int ID_NOTICE_PROXY_INFO = MSGID.ID_NOTICE_PROXY_INFO;
        /// <summary>証明書情報取得要求</summary>
        public const int ID_REQ_KC_CERT = MSGID.ID_REQ_KC_CERT;
        /// <summary>証明書情報通知</summary>
        public const int ID_NOTICE_KC_CERT = MSGID.ID_NOTICE_KC_CERT;
        /// <summary>仕訳選択通知</summary>
        public const int ID_NOTICE_SWK = MSGID.ID_NOTICE_SWK;
        /// <summary>仕訳絞り込み要求</summary>
        public const int ID_REQ_SWK_NARROW = MSGID.ID_REQ_SWK_NARROW;
        /// <summary>仕訳絞り込み完了通知</summary>
        public const int ID_NOTICE_SWK_NARROW = MSGID.ID_NOTICE_SWK_NARROW;
        /// <summary>仕訳自動連携送信要求</summary>
        public const int ID_REQ_SEND_AUTO_SWK = MSGID.ID_REQ_SEND_AUTO_SWK;
        /// <summary>仕訳自動連携結果通知</summary>
        public const int ID_NOTICE_SEND_AUTO_SWK = MSGID.ID_NOTICE_SEND_AUTO_SWK;
        /// <summary>フィードバック仕訳通知</summary>
        public const int ID_NOTICE_FEEDBACK = MSGID.ID_NOTICE_FEEDBACK;
        #endregion

        #region ダウンロード
        /// <summary>ダウンロード用ルート（マイドキュメント配下、{0}:MA1アプリバージョン）</summary>
        public const string C_DOWNLOAD_PATH = "Evnevo.VM1EX.{0}";
        /// <summary>サムネイルフォルダ</summary>
        public const string C_DOWNLOAD_PATH_THUMB = "thumb";
        /// <summary>添付資料フォルダ</summary>
        public const string C_DOWNLOAD_ATTACH_PATH = "attach";
        /// <summary>証憑データ保存ファイル</summary>
        public const string C_DOWNLOAD_DSSYOHYO_FILE = "DsSyohyo.xml";
        /// <summary>No Imageファイル</summary>
        public const string C_NOIMAGE_FILE = "NoImage.jpg";
        /// <summary>INIファイル</summary>
        public const string C_INI_FILE = "VM1EX.ini";
        /// <summary>ログフォルダ</summary>
        public const string C_LOG_PATH = "Log";
        /// <summary>JPG拡張子</summary>
        public const string C_EXT_JPG = ".JPG";
        /// <summary>JPG拡張子（変換後）</summary>
        public const string C_EXT_JPG_ = ".JPG_";
        #endregion

        #region 証憑種別
        /// <summary>証憑</summary>
        public const int C_KIND_SHOHYO = 1;
        /// <summary>添付資料</summary>
        public const int C_KIND_ATTACH = 2;
        #endregion

        #region 表示サイズ
        /// <summary>サムネイルサイズ(100%)</summary>
        public static readonly Size C_THUMB_SIZE = new Size(75, 100);
        /// <summary>証憑画像 最小拡大率</summary>
        public const int C_SIZE_MIN = 20;
        /// <summary>証憑画像 最大拡大率</summary>
        public const int C_SIZE_MAX = 500;
        /// <summary>証憑画像 拡大率の増減</summary>
        public const int C_UP_RITU = 10;
        /// <summary>サムネイル 最小拡大率</summary>
        public const int C_THUMB_SIZE_MIN = 50;
        /// <summary>サムネイル 最大拡大率</summary>
        public const int C_THUMB_SIZE_MAX = 300;
        /// <summary>サムネイル 拡大率の増減</summary>
        public const int C_UP_RITU_THUMB = 25;
        #endregion

        #region 表示色
        /// <summary>未紐付</summary>
        public static readonly Color C_IMG_COLOR_NONE = Color.Transparent;
        /// <summary>確定</summary>
        public static readonly Color C_IMG_COLOR_DECIDE = Color.Gray;
        /// <summary>仮紐付</summary>
        public static readonly Color C_IMG_COLOR_KARI_DECIDE = Color.Blue;
        /// <summary>仮紐付解除</summary>
        public static readonly Color C_IMG_COLOR_KARI_CAN = Color.Orange;
        /// <summary>選択枠</summary>
        public static readonly Color C_IMG_COLOR_SELECT_WAKU = Color.OrangeRed;
        #endregion

        #region ヒント
        public const string C_HINT_DENNO = "証憑番号";
        public const string C_HINT_TEMP = "添付資料を表示します。(Ctrl+F2)";
        public const string C_HINT_HELP = "ヘルプを表示します。(Ctrl+F1)";
        #endregion

        #region メッセージ
        /// <summary>{0}:処理名 {1}:エラーコード {2}:エラー内容</summary>
        public const string C_MSG_ERR = "{0}でエラーが発生しました。\nエラーコード:{1}\n{2}";
        /// <summary>{0}:送信先 {1}:メッセージID {2}:メッセージ名</summary>
        public const string C_MSG_ERR_SENDMSG = "送信できないメッセージです。\n送信先:{0} ID:{1}({2})";
        public const string C_MSG_DOWNLOADING = "証憑データを取得しています。しばらくお待ちください。";
        public const string C_MSG_ERR_LINK_1 = "既に連携済みです。";
        public const string C_MSG_ERR_LINK_2 = "証憑キー情報が指定の仕訳に含まれていません。";
        public const string C_MSG_ERR_LINK_3 = "証憑キー・伝票IDが不正です。";
        public const string C_MSG_ERR_LINK_4 = "同一の伝票が含まれています。";
        public const string C_MSG_ERR_LINK_5 = "想定外のエラーが発生しました。(指定された仕訳は連携不可能状態です)";
        public const string C_MSG_ERR_LINK_6 = "想定外のエラーが発生しました。(伝票IDが不正です)";
        public const string C_MSG_ERR_LINK_7 = "指定の証憑が仕訳に連携不可能な状態です。";
        public const string C_MSG_ERR_LINK_8 = "想定外のエラーが発生しました。(参照資産エラー)";
        public const string C_MSG_ERR_LINK_OTHER = "想定外のエラーが発生しました。";
        #endregion
    }
}
