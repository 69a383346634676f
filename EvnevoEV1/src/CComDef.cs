using System.Drawing;

namespace Evnevo.EV1
{
    /// <summary>
    /// [共通] 定数定義
    /// </summary>
    public static class CComDef
    {
        #region ミューテックス
        public const string C_MUTEX_VIEWER = "Evnevo.EV1.Viewer";     // ビューワー起動
        public const string C_MUTEX_DELETE = "Evnevo.EV1.Delete";     // イメージ削除
        public const string C_MUTEX_STORE = "Evnevo.EV1.Store";       // データ格納
        public const string C_MUTEX_GET = "Evnevo.EV1.Get";           // データ取得
        #endregion

        #region メッセージ
        public const string C_MSG_ERR = "{0}でエラーが発生しました。\n({1}) {2}";
        public const string C_MSG_ERR_SENDMSG = "送信できないメッセージです。\nhwnd={0} id={1}({2})";
        public const string C_MSG_ERR_TIMEOUT_VIEWER = "他の処理が終わらないため、証憑ビューワーを起動できません。";
        public const string C_MSG_ERR_TIMEOUT_OTHERRUN = "証憑ビューワーが終わらないため、イメージ削除を開始できません。";
        public const string C_MSG_ERR_LINK_1 = "証憑ビューワーが起動していないときに紐付が変更されました。";
        public const string C_MSG_ERR_LINK_2 = "紐付済の証憑は選択できません。";
        public const string C_MSG_ERR_LINK_3 = "保留一覧から紐付済の証憑は選択できません。";
        public const string C_MSG_ERR_LINK_4 = "回収済の判定に使われている証憑は保留一覧に格納できません。";
        public const string C_MSG_ERR_LINK_5 = "会社が切り替わったため、紐付できません。";
        public const string C_MSG_ERR_LINK_6 = "自動貼付が動作しているため、紐付できません。";
        public const string C_MSG_ERR_LINK_7 = "按分消去が実行されたため、紐付できません。";
        public const string C_MSG_ERR_LINK_8 = "添付ファイルが存在しません。";
        public const string C_MSG_ERR_LINK_OTHER = "紐付できませんでした。";
        public const string C_MSG_DOWNLOADING = "証憑をダウンロードしています。";
        public const string C_MSG_NO_SHOHYODATA = "表示する証憑データがありません。";
        #endregion

        #region ファイル（マイドキュメント配下）
        public const string C_DOWNLOAD_PATH = "EV1_{0}";                        // ダウンロード先（{0}:MA1 APバージョン）
        public const string C_DOWNLOAD_PATH_THUMB = "Thumb";                    // サムネイル
        public const string C_DOWNLOAD_ATTACH_PATH = "Attach";                  // 添付ファイル
        public const string C_DOWNLOAD_DSSYOHYO_FILE = "DSSyohyoData.xml";      // 証憑データ
        public const string C_NOIMAGE_FILE = "証憑イメージなし.jpg";            // イメージ未取得時の画像
        public const string C_EXT_JPG_ = ".JPG_";                               // ダウンロードした画像の拡張子
        public const string C_INI_FILE = "EV1_{0}.ini";                         // 設定（{0}:MA1 APバージョン）
        public const string C_LOG_FILE = "EV1.log";                             // ログ
        #endregion

        #region サイズ
        public const int C_SIZE_MIN = 20;                   // 証憑倍率（%）
        public const int C_SIZE_MAX = 500;
        public const int C_UP_RITU = 10;                    // 証憑倍率の増減
        public static readonly Size C_THUMB_SIZE = new Size(150, 200);  // サムネイル（100%）
        public const int C_THUMB_SIZE_MIN = 50;             // サムネイル倍率（%）
        public const int C_THUMB_SIZE_MAX = 200;
        public const int C_UP_RITU_THUMB = 10;              // サムネイル倍率の増減
        public const int C_TAB_WIDTH1 = 150;                // タブ幅（未紐付・紐付済）
        public const int C_TAB_WIDTH2 = 120;                // タブ幅（伝票）
        #endregion

        #region タブ
        public const string C_TAB_TITLE_MI = "未紐付";
        public const string C_TAB_TITLE_SUMI = "紐付済";
        public const string C_TAB_TITLE_DENPYO = "伝票 {0:0000}";
        public const string C_TAB_TITLE_DENPYO_NONE = "伝票";
        #endregion

        #region ヒント
        public const string C_HINT_DENNO = "証憑番号";
        public const string C_HINT_FOLDER_MI = "仕訳に紐付いていない証憑";
        public const string C_HINT_FOLDER_SUMI = "仕訳に紐付いている証憑";
        public const string C_HINT_FOLDER_DEN = "{0}に紐付いている証憑";
        public const string C_HINT_AUTO_LINK = "仕訳の入力に合わせて未紐付の証憑を貼り付けます";
        public const string C_HINT_RENDO = "選択した仕訳の証憑を表示します";
        public const string C_HINT_TEMP = "添付資料を開きます";
        public const string C_HINT_HELP = "ヘルプを表示します";
        public const string C_HINT_PIN = "表示中の証憑を固定します";
        public const string C_HINT_LINK = "表示中の証憑を選択中の仕訳に紐付けます";
        #endregion

        #region 表示色
        public static readonly Color C_IMG_COLOR_NONE = Color.Transparent;         // 未紐付
        public static readonly Color C_IMG_COLOR_DECIDE = Color.RoyalBlue;         // 紐付確定
        public static readonly Color C_IMG_COLOR_KARI_DECIDE = Color.Orange;       // 仮紐付
        public static readonly Color C_IMG_COLOR_KARI_CAN = Color.Gray;            // 仮紐付解除
        public static readonly Color C_IMG_COLOR_SELECT_WAKU = Color.CornflowerBlue;   // 選択枠
        #endregion
    }
}
