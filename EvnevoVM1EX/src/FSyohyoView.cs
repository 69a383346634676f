/*
 * Shows one set of voucher images as a grid of thumbnails on the left and the selected image
 * enlarged on the right. The enlarged view can be zoomed and rotated, a movable horizontal guide
 * line can be laid over it, and the tool panels are either fixed or appear when the mouse hovers
 * near an edge. InitTabData loads the rows into _viewDatas[0]. MakeThumbsControl turns them into
 * UcImage thumbnails, ShowThumbs lays them out, and SelectThumb and DispSyohyo choose what the
 * large image shows. Outside callers go through DoAction: it starts a background thread that
 * Invokes back onto the UI thread to run the switch in Action. Keys and most buttons become Keys
 * values that CViewerAction.DoKeyAction handles. Zoom, thumbnail size, splitter width, window
 * bounds and guide line are written to the ini file on closing and read back by the constructor
 * and FormInit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Evnevo.VCAM;
using Evnevo.VM1EX.SyohyoData;
using Evnevo.VM1EX.UControl;
using System.Diagnostics;
using Evnevo.VM1EX.Properties;

namespace Evnevo.VM1EX
{
    public partial class FSyohyoView : Form
    {
        #region メンバ

        /// <summary>証憑データ</summary>
        private DsSyohyo _dsSyohyo;

        /// <summary>証憑データテーブルアクセス用プロパティ</summary>
        public DsSyohyo DsSyohyo
        {
            get { return _dsSyohyo; }
            set { _dsSyohyo = value; }
        }

        // データ保存領域
        private CData _data;

        // タブ情報
        private class VIEWDATA
        {
            /// <summary>証憑データ</summary>
            public DsSyohyo.DaImageRow[] dr;

            /// <summary>仕訳行ヘッダシリアル番号</summary>
            public int SwkSerNo;

            /// <summary>伝票番号</summary>
            public int denno;

            /// <summary>結果</summary>
            public short Result;

            /// <summary>画面修正登録状態</summary>
            public short isEdit;
        }

        /// <summary>表示用証憑テーブルのリスト</summary>
        private List<VIEWDATA> _viewDatas = new List<VIEWDATA>();

        /// <summary>拡大率</summary>
        private int _viewRitu = 100;

        /// <summary>サムネイル拡大率</summary>
        private int _thumbRitu = 100;

        /// <summary> マウスクリック状態フラグ</summary>
        private bool mouseDownFlg = false;

        /// <summary>証憑ラインの表示/非表示</summary>
        private bool _bSLineDisp = false;

        /// <summary>証憑ライン</summary>
        private Label _objLine = null;

        /// <summary>ラインの位置</summary>
        private int _nLinePos = 0;

        /// <summary>表示するThumbイメージ一覧</summary>
        public List<UcImage> _thumbs;

        /// <summary>活性化したthumb情報</summary>
        private int _activeThumb = 0;

        /// <summary>フォームサイズ</summary>
        private Rectangle _formRect = new System.Drawing.Rectangle();

        /// <summary>ツールチップヘルプ</summary>
        private ToolTip _ttipTipHelp = null;

        /// <summary>クリックイベント監視</summary>
        private System.Windows.Forms.Timer clickTimer;

        /// <summary>ダブルクリック発生フラグ</summary>
        private bool doubleClickFlag;

        /// <summary>直前のクリックで送信したオブジェクト</summary>
        private object lastClickSender;

        /// <summary>直前のクリックで送信したオブジェクト時の引数</summary>
        private EventArgs lastClickArgs;

        #endregion

        #region デリゲート

        /// <summary>非画像ファイルのリストを返すデリゲート</summary>
        public delegate List<Guid> DelegateGetNonImageList();

        /// <summary>データ取得タイマー起動用デリゲート</summary>
        public delegate void DelegateStartDownloadTimerStart();

        /// <summary>未ダウンロードのイメージデータを復帰するデリゲート</summary>
        public delegate void DelegateRestImgFile();

        #endregion

        /// <summary>
        /// 証憑ビューワー
        /// </summary>
        public FSyohyoView(CData data)
        {
            // Must be stored first, because the steps below read _data.DsSyohyo and replace
            // _data.dicThumbImage.
            _data = data;

            // 画面初期化
            InitializeComponent();

            // 各画面イベントの結合処理
            FormClosed += new FormClosedEventHandler(FSyohyoView_FormClosed);  // 自画面を閉じた時、終了を通知
            // Closing can be cancelled while CData.Instance.Downloading is set, so the ini save
            // and the end notice in FormClosed run only once no download is in progress.
            FormClosing += new FormClosingEventHandler(FSyohyoView_FormClosing);//自画面を閉じるときの後始末(ダウンロード中はキャンセル)
            // SizeChanged keeps _formRect up to date and moves the guide line, since the trackbar
            // height the line position depends on changes with the window.
            this.SizeChanged += new EventHandler(FSyohyoView_SizeChanged);
            // The designer sets KeyPreview, so this handler sees shortcut keys before the focused
            // child control does.
            this.KeyDown += new KeyEventHandler(FSyohyoView_KeyDown);
            spl証憑.SplitterMoved += new SplitterEventHandler(Spl証憑_SplitterMoved);
            // Most buttons share ButtonFunc_Click, which turns a click into the button's UpFuncKey
            // and sends it through DoKeyAction like the keyboard does; clicking btn拡大, for
            // example, is handled the same as pressing Ctrl+B.
            btnHelp.ButtonClick += new EventHandler(ButtonFunc_Click);
            btn拡大.ButtonClick += new EventHandler(ButtonFunc_Click);
            btn縮小.ButtonClick += new EventHandler(ButtonFunc_Click);
            btn右回転.ButtonClick += new EventHandler(ButtonFunc_Click);
            btnサムネイル領域拡大.ButtonClick += new EventHandler(ButtonFunc_Click);
            btnサムネイル領域縮小.ButtonClick += new EventHandler(ButtonFunc_Click);
            btn添付資料.ButtonClick += new EventHandler(ButtonFunc_Click);
            // The page buttons step through a joined group locally and never reach DoKeyAction;
            // the designer gives them no function key.
            btn前頁.ButtonClick += ButtonPrev_Click;
            btn次頁.ButtonClick += ButtonNext_Click;
            btn操作パネル_証憑_閉じる.ButtonClick += new EventHandler(ButtonFunc_Click);
            // Colours are set after the designer values, and SetActive(false) applies the
            // non-active pair at once, so both title buttons start grey on WhiteSmoke and
            // unpinned.
            btn操作パネル_証憑_閉じる.UpNonActBackColor = Color.WhiteSmoke;
            btn操作パネル_証憑_閉じる.UpNonActForeColor = Color.Gray;
            btn操作パネル_証憑_閉じる.SetActive(false);
            btn操作パネル_証憑_ピン留め.ButtonClick += new EventHandler(ButtonFunc_Click);
            btn操作パネル_証憑_ピン留め.UpActBackColor = Color.CornflowerBlue;
            btn操作パネル_証憑_ピン留め.UpNonActBackColor = Color.WhiteSmoke;
            btn操作パネル_証憑_ピン留め.UpActForeColor = Color.White;
            btn操作パネル_証憑_ピン留め.UpNonActForeColor = Color.Gray;
            btn操作パネル_証憑_ピン留め.SetActive(false);
            btn操作パネル_サムネイル_閉じる.ButtonClick += new EventHandler(ButtonFunc_Click);
            btn操作パネル_サムネイル_閉じる.UpNonActBackColor = Color.WhiteSmoke;
            btn操作パネル_サムネイル_閉じる.UpNonActForeColor = Color.Gray;
            btn操作パネル_サムネイル_閉じる.SetActive(false);
            btn操作パネル_サムネイル_ピン留め.ButtonClick += new EventHandler(ButtonFunc_Click);
            btn操作パネル_サムネイル_ピン留め.UpActBackColor = Color.CornflowerBlue;
            btn操作パネル_サムネイル_ピン留め.UpNonActBackColor = Color.WhiteSmoke;
            btn操作パネル_サムネイル_ピン留め.UpActForeColor = Color.White;
            btn操作パネル_サムネイル_ピン留め.UpNonActForeColor = Color.Gray;
            btn操作パネル_サムネイル_ピン留め.SetActive(false);
            // Dragging a tool panel by its title starts on MouseDown only while pinned; the drop
            // position is worked out on MouseUp.
            pnl操作パネル_サムネイル_Title.MouseDown += new MouseEventHandler(Pnl操作パネル_サムネイル_Title_MouseDown);
            pnl操作パネル_サムネイル_Title.MouseUp += new MouseEventHandler(Pnl操作パネル_サムネイル_Title_MouseUp);
            pnl操作パネル_証憑_Title.MouseDown += new MouseEventHandler(Pnl操作パネル_証憑_Title_MouseDown);
            pnl操作パネル_証憑_Title.MouseUp += new MouseEventHandler(Pnl操作パネル_証憑_Title_MouseUp);

            // MouseMoveの処理
            pnl証憑IMG.MouseMove += new MouseEventHandler(Pnl証憑画像_MouseMove);
            // Several controls share the same MouseMove handler, so the hover check for the image
            // tool panel runs wherever the pointer is over the image area, including over the
            // panel's own buttons.
            pnl証憑画像.MouseMove += new MouseEventHandler(Pnl証憑画像_MouseMove);
            img証憑.MouseMove += new MouseEventHandler(Pnl証憑画像_MouseMove);
            img証憑.ImageMouseMove += new MouseEventHandler(Pnl証憑画像_MouseMove);
            // Only the children present at this point are wired; thumbnails created later get
            // their own handlers in MakeThumbsControl.
            foreach (Control control in pnl操作パネル_証憑.Controls)
            {
                control.MouseMove += new MouseEventHandler(Pnl証憑画像_MouseMove);
            }
            // Thumbnail-side hover; each UcImage thumbnail adds the same handler when
            // MakeThumbsControl creates it.
            pnlサムネイル_IMG用.MouseMove += new MouseEventHandler(Pnlサムネイル_MouseMove);
            foreach (Control control in pnl操作パネル_サムネイル.Controls)
            {
                control.MouseMove += new MouseEventHandler(Pnlサムネイル_MouseMove);
            }

            // Any change of the trackbar, by mouse or by code, goes through SetLine(0) to move the
            // guide line label.
            tbar証憑ライン.ValueChanged += new EventHandler(Tbar証憑ライン_ValueChanged);

            lbl証憑番号.MouseEnter += lbl証憑番号_MouseEnter;

            // The timer is started only by StartDownloadTimerStart, which first sets a short
            // interval.
            timGetImage.Tick += timGetImage_Tick;

            // The viewer and CData share the same dataset object; FormClosing saves it to a local
            // file.
            _dsSyohyo = _data.DsSyohyo;

            #region 画面の初期化

            // 拡大率
            _viewRitu = CCom.ToInt(CEV1Ini.Instance.SizeView);
            // Both ratios are read as text from the ini and converted with CCom.ToInt before the
            // clamping below.
            _thumbRitu = CCom.ToInt(CEV1Ini.Instance.SizeThumbnail);
            // A saved zoom outside C_SIZE_MIN..C_SIZE_MAX (or the thumbnail's own bounds) is
            // pulled to the nearest limit, so a hand-edited ini cannot give an extreme starting
            // scale.
            if (_viewRitu < CComDef.C_SIZE_MIN) _viewRitu = CComDef.C_SIZE_MIN;
            if (_viewRitu > CComDef.C_SIZE_MAX) _viewRitu = CComDef.C_SIZE_MAX;
            if (_thumbRitu < CComDef.C_THUMB_SIZE_MIN) _thumbRitu = CComDef.C_THUMB_SIZE_MIN;
            if (_thumbRitu > CComDef.C_THUMB_SIZE_MAX) _thumbRitu = CComDef.C_THUMB_SIZE_MAX;

            // 証憑線の設定
            _bSLineDisp = CEV1Ini.Instance.SLineDisp == "1" ? true : false;
            // TryParse leaves _nLinePos at 0 if the saved text is not a number.
            Int32.TryParse(CEV1Ini.Instance.SLinePos, out _nLinePos);
            btn操作ライン.ButtonClick += new EventHandler(ButtonFunc_Click);
            btn操作ライン.UpActBackColor = Color.CornflowerBlue;
            btn操作ライン.UpActForeColor = Color.White;
            btn操作ライン.UpNonActBackColor = Color.Gray;
            btn操作ライン.UpNonActForeColor = Color.White;
            // The button highlight starts matching the saved display state; InitLine later shows
            // or hides the line itself.
            btn操作ライン.SetActive(_bSLineDisp);

            // thumbnailイメージオブジェクトの初期化
            _data.dicThumbImage = new Dictionary<string, UcImage>();

            // 表示用データの初期化
            InitTabData();

            // 縦横の画面の初期化
            FormInit();

            #endregion
        }

        /// <summary>
        /// 終了時処理の呼び出し
        /// 終了時の後始末
        /// </summary>
        private void FSyohyoView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ダウンロード中は閉じる事ができない
            if (CData.Instance.Downloading)
            {
                // Setting Cancel keeps the window open; nothing below runs until a later close
                // attempt finds no download running.
                e.Cancel = true;
                return;
            }

            // ini情報取得
            CEV1Ini ini = CEV1Ini.Instance;

            // The bounds of a minimized window are not the ones to restore, so the last normal
            // bounds recorded in FSyohyoView_SizeChanged are saved instead, as
            // "Left,Top,Width,Height", the form FormInit splits back.
            if (this.WindowState == FormWindowState.Minimized)
            {
                // フォームサイズ(最小化の場合は、最小化前のサイズを記憶)
                ini.SizeForm = string.Format("{0},{1},{2},{3}"
                                , _formRect.Left
                                , _formRect.Top
                                , _formRect.Width
                                , _formRect.Height);
            }
            else
            {
                // フォームサイズ
                ini.SizeForm = string.Format("{0},{1},{2},{3}"
                                , this.Left
                                , this.Top
                                , this.Width
                                , this.Height);
            }
            // The thumbnail panel width is what FormInit restores, with a 50 pixel margin check.
            ini.SizeSprit = this.pnlサムネイル.Width.ToString();

            // 拡大縮小率
            ini.SizeView = _viewRitu.ToString();
            ini.SizeThumbnail = _thumbRitu.ToString();

            // 証憑線の情報
            if (_bSLineDisp)
            {
                // A line position is kept only while the line is shown; a hidden line saves "0"
                // for both values.
                ini.SLineDisp = "1";
                ini.SLinePos = tbar証憑ライン.Value.ToString();
            }
            else
            {
                ini.SLineDisp = "0";
                ini.SLinePos = "0";
            }

            // 証憑情報をローカルファイルに保存する
            CImageDownloader imgDownloader = new CImageDownloader();
            // The dataset, including any expand flags or link changes made in this session, is
            // written on every close that is not cancelled.
            imgDownloader.SaveSyohyoData(_dsSyohyo);
        }

        /// <summary>
        /// 証憑ビューワのクローズ処理
        /// </summary>
        private void FSyohyoView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // clickTimer exists only after the first thumbnail click; stopping it here keeps a
            // pending single-click tick from firing after the window is gone.
            if (clickTimer != null)
            {
                clickTimer.Stop();
                clickTimer.Dispose();
                clickTimer = null;
            }

            // 証憑ビューワー閉鎖を通知する
            MSG level1Msg = new MSG();
            // Tells the rest of the program through CViewerAction that the viewer has closed.
            level1Msg.id = CComDef.ID_REQ_END;
            CViewerAction viewerAction = new CViewerAction();
            viewerAction.Action(level1Msg);
        }

        /// <summary>フレームの設定を行う</summary>
        protected override CreateParams CreateParams
        {
            // The property runs during handle creation; the attribute asks for unmanaged-code
            // permission for the getter.
            [System.Security.Permissions.SecurityPermission(
                System.Security.Permissions.SecurityAction.Demand, Flags =
                System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // ORing keeps every style bit the base class set and only adds the class style,
                // which per Win32 disables the window's Close box and Close menu item; code can
                // still call Close().
                CreateParams cp = base.CreateParams;

                // CS_NOCLOSE
                cp.ClassStyle = cp.ClassStyle | 0x200;

                return cp;
            }
        }

        /// <summary>
        /// 表示画面のサイズが変更された時の処理
        /// </summary>
        private void FSyohyoView_SizeChanged(object sender, EventArgs e)
        {
            // Only normal or maximized bounds are recorded, so _formRect keeps the last size from
            // before a minimize.
            if (this.WindowState != FormWindowState.Minimized)
            {
                // 通常の場合、現在のサイズ
                _formRect = this.Bounds;
            }

            // SetLine(0) only recomputes the label position from the current trackbar value and
            // height; it does nothing while the line is hidden.
            SetLine(0);
        }

        /// <summary>
        /// キー押下時
        /// </summary>
        private void FSyohyoView_KeyDown(object sender, KeyEventArgs e)
        {
            // A new CViewerAction is created per key press; it keeps no state here.
            CViewerAction viewer = new CViewerAction();

            // KeyCode holds only the key, so the modifier flags are ORed back in to build the same
            // form the buttons use as UpFuncKey; Ctrl+Shift+B gives Keys.B|Control|Shift, which is
            // the thumbnail enlarge button's key.
            Keys keydata = (Keys)e.KeyCode |
                    (e.Control ? Keys.Control : Keys.None) |
                    (e.Shift ? Keys.Shift : Keys.None) |
                    (e.Alt ? Keys.Alt : Keys.None);

            // Every key press, with or without modifiers, is passed on; CViewerAction decides
            // which ones mean something.
            viewer.DoKeyAction(keydata);
        }

        /// <summary>
        /// ボタン操作のイベント
        /// </summary>
        /// <param name="sender">押されたボタンオブジェクト</param>
        /// <param name="e"></param>
        private void ButtonFunc_Click(object sender, EventArgs e)
        {
            CViewerAction viewer = new CViewerAction();
            // The runtime type is read once for the exact-type comparisons at the end.
            Type objtype = sender.GetType();

            // The pin buttons toggle here and have no early return, so they go on to the dispatch
            // below with their UpFuncKey, which the designer sets to Keys.None.
            if (sender == btn操作パネル_サムネイル_ピン留め || sender == btn操作パネル_証憑_ピン留め)
            {
                UcIconButton btn = (UcIconButton)sender;
                btn.SetActive(!btn.UpIsActive);
            }
            // The button sits in the title panel inside the tool panel, so Parent.Parent is the
            // tool panel; hiding it also clears the pin so hover showing and hiding works again.
            if (sender == btn操作パネル_サムネイル_閉じる)
            {
                ((UcIconButton)sender).Parent.Parent.Hide();
                btn操作パネル_サムネイル_ピン留め.SetActive(false);
                return;
            }
            if (sender == btn操作パネル_証憑_閉じる)
            {
                ((UcIconButton)sender).Parent.Parent.Hide();
                btn操作パネル_証憑_ピン留め.SetActive(false);
                return;
            }
            // The guide line is toggled locally, doing the same as E_ACTION.SLINE_DISP, and
            // returns before the dispatch so its Ctrl+L key is not sent from a click.
            if (sender == btn操作ライン)
            {
                UcIconButton btn = (UcIconButton)sender;
                btn.SetActive(!btn.UpIsActive);
                this._bSLineDisp = !this._bSLineDisp;
                InitLine();
                return;
            }
            // Exact type comparison: a subclass of either button type would not be dispatched.
            if (objtype.Equals(typeof(UcIconButton)))
            {
                viewer.DoKeyAction(((UcIconButton)sender).UpFuncKey);
            }
            else if (objtype.Equals(typeof(UcTextButton)))
            {
                viewer.DoKeyAction(((UcTextButton)sender).UpFuncKey);
            }
        }

        /// <summary>
        /// サムネイルをクリックしたときの処理を行う
        /// </summary>
        private void ImgThumb_Click(object sender, EventArgs e)
        {
            // Only the latest click is kept; a second click within the wait replaces the sender
            // and restarts the timer, so only that last thumbnail is acted on.
            lastClickSender = sender;
            lastClickArgs = e;
            if (clickTimer == null)
            {
                // The timer is created once and reused for every later click.
                clickTimer = new System.Windows.Forms.Timer();
                // Waiting the system double-click time lets ImgThumb_DoubleClick stop the timer
                // before the single-click action runs.
                clickTimer.Interval = SystemInformation.DoubleClickTime;

                // The tick stops the timer first so the single-click action runs once per wait,
                // then clears the double-click flag for the next click.
                clickTimer.Tick += (s, ev) =>
                {
                    clickTimer.Stop();
                    if (!doubleClickFlag)
                    {
                        OnThumbClick(lastClickSender, lastClickArgs);
                    }
                    doubleClickFlag = false;
                };
            }

            // Stop then Start restarts the full interval from this click.
            clickTimer.Stop();
            clickTimer.Start();
        }

        /// <summary>
        /// サムネイルをシングルクリック確定したときの処理を行う
        /// </summary>
        private void OnThumbClick(object sender, EventArgs e)
        {
            // The sender is always a thumbnail UcImage, because only MakeThumbsControl wires this
            // chain.
            DsSyohyo.DaImageRow dr = ((UcImage)sender).DrSyohyo;

            // The row is kept in _data.ClickedImage for SetFocusThumbnail, which uses it once and
            // then clears it.
            _data.ClickedImage = dr;

            // If the clicked thumbnail belongs to the same join group as the large image, no
            // narrowing request is sent; SetFocusThumbnail then opens or closes the group, e.g. a
            // second click on a group lead already shown.
            if (img証憑.DrSyohyo != null &&
                !string.IsNullOrEmpty(dr.LeadJoin) &&
                img証憑.DrSyohyo.LeadJoin == dr.LeadJoin)
            {
                SetFocusThumbnail();
                return;
            }

            // For any other thumbnail, a narrowing request goes to the window behind
            // _data.HandleMa1; the focus change happens later when the NOTICE_SWK_NARROW action
            // reaches SetFocusThumbnail.
            DT_REQ_SWK_NARROW msg = new DT_REQ_SWK_NARROW();
            // The row's Uuid text is parsed to a Guid and sent as its 16 bytes.
            msg.ShohyoKey = new Guid(dr.Uuid).ToByteArray();
            CCom.SendMsg(_data.HandleMa1, CComDef.ID_REQ_SWK_NARROW, msg, null, null, null, null, null);
        }

        /// <summary>
        /// サムネイルをダブルクリックしたときの処理を行う
        /// </summary>
        private void ImgThumb_DoubleClick(object sender, EventArgs e)
        {
            // Stopping the timer cancels the single click that the first click of the pair
            // started; the flag is reset right away, so a double click only cancels and does
            // nothing else.
            doubleClickFlag = true;
            if (clickTimer != null)
            {
                clickTimer.Stop();
            }
            doubleClickFlag = false;
        }

        /// <summary>
        /// サムネイルにフォーカスを設定
        /// </summary>
        private void SetFocusThumbnail()
        {
            // Does nothing unless a click stored a row; clearing it right away means a second
            // notice for the same click has no effect.
            if (_data.ClickedImage != null)
            {
                DsSyohyo.DaImageRow dr = _data.ClickedImage;
                _data.ClickedImage = null;

                // 展開フラグ
                bool expand = dr.expand;
                // The Uuid is copied before ShowThumbs rebuilds _thumbs, because the thumbnail
                // objects can change.
                string uuid = dr.Uuid;

                // 結合情報チェック　[2／3]など
                string[] split = dr.JoinInfo.Split('/');
                // JoinInfo looks like "1/3"; an empty or slash-free value gives one part and is
                // treated as not joined, while a non-numeric first part makes Int32.Parse throw.
                if (split.Length >= 2)
                {
                    // Only a click on the group's first page opens or closes the group; every row
                    // sharing its LeadJoin gets the opposite of the clicked row's old expand
                    // value.
                    if (Int32.Parse(split[0]) == 1)
                    {
                        DsSyohyo.DaImageRow[] lstDr = _viewDatas[0].dr;
                        for (int i = 0; i < lstDr.Length; i++)
                        {
                            if (lstDr[i].LeadJoin == dr.LeadJoin)
                            {
                                lstDr[i].expand = !expand;
                            }
                        }
                        // ShowThumbs(false) rebuilds from the rows just changed instead of
                        // fetching them again, so the new expand flags decide which pages get
                        // thumbnails.
                        ShowThumbs(false);
                    }
                }

                // ShowThumbs selects index 0, so this search moves the selection back to the
                // clicked row; if no thumbnail has that Uuid the selection is left as it was.
                for (int i = 0; i < _thumbs.Count; i++)
                {
                    if (_thumbs[i].DrSyohyo.Uuid == uuid)
                    {
                        SelectThumb(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 証憑のスプリッターが動いた時の処理
        /// </summary>
        private void Spl証憑_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // 表示内容を再作成
            ShowThumbsResize();
        }

        /// <summary>
        /// マウスMove(証憑パネル)
        /// </summary>
        private void Pnl証憑画像_MouseMove(object sender, MouseEventArgs e)
        {
            // A pinned panel stays where the user put it, so hover logic is skipped.
            if (btn操作パネル_証憑_ピン留め.UpIsActive) return;
            // Cursor.Position is converted instead of using e.Location, because the handler is
            // shared by controls whose e.Location values are in different coordinate spaces.
            Point p = pnl証憑画像.PointToClient(Cursor.Position);
            // Side 1 puts the hover strip at the right edge of the image panel, left of the
            // trackbar when it is shown.
            MouseMove_ActPanel(pnl証憑画像, pnl操作パネル_証憑, p, 1);
        }

        /// <summary>
        /// マウスMove(サムネイルパネル)
        /// </summary>
        private void Pnlサムネイル_MouseMove(object sender, MouseEventArgs e)
        {
            // Same pinned check as the image side, for the thumbnail panel.
            if (btn操作パネル_サムネイル_ピン留め.UpIsActive) return;
            // Coordinates are taken relative to the thumbnail container for the same reason as the
            // image side.
            Point p = pnlサムネイル_IMG用.PointToClient(Cursor.Position);
            // Side 0 puts the hover strip at the container's left edge.
            MouseMove_ActPanel(pnlサムネイル_IMG用, pnl操作パネル_サムネイル, p, 0);
        }

        /// <summary>
        /// タイトル部クリック
        /// </summary>
        private void Pnl操作パネル_サムネイル_Title_MouseDown(object sender, MouseEventArgs e)
        {
            // An unpinned panel cannot be dragged, so no drag starts.
            if (!btn操作パネル_サムネイル_ピン留め.UpIsActive) return;
            // Only sets mouseDownFlg; the panel moves once, on release.
            ActPanel_MouseDown();
        }

        /// <summary>
        /// タイトル部クリック解放
        /// </summary>
        private void Pnl操作パネル_サムネイル_Title_MouseUp(object sender, MouseEventArgs e)
        {
            // Always called; ActPanel_MouseUp moves the panel only if a drag started.
            ActPanel_MouseUp(pnl操作パネル_サムネイル);
        }

        /// <summary>
        /// タイトル部クリック
        /// </summary>
        private void Pnl操作パネル_証憑_Title_MouseDown(object sender, MouseEventArgs e)
        {
            if (!btn操作パネル_証憑_ピン留め.UpIsActive) return;
            ActPanel_MouseDown();
        }

        /// <summary>
        /// タイトル部クリック解放
        /// </summary>
        private void Pnl操作パネル_証憑_Title_MouseUp(object sender, MouseEventArgs e)
        {
            // Same as the thumbnail title, for the image tool panel.
            ActPanel_MouseUp(pnl操作パネル_証憑);
        }

        /// <summary>
        /// 証憑ラインの表示位置を設定する
        /// </summary>
        private void Tbar証憑ライン_ValueChanged(object sender, EventArgs e)
        {
            // Moving the trackbar repositions the line without an extra step.
            SetLine(0);
        }

        /// <summary>
        /// 画像の追加チェックを行うタイマー
        /// </summary>
        private void timGetImage_Tick(object sender, EventArgs e)
        {
            // データ取得中以外の場合に画像の取得を開始する
            if (!CData.Instance.Downloading)
            {
                // 画像取得
                DoAction(E_ACTION.SYOHYO_DOWNLOAD_IMGFILE);
            }

            // After the first tick (100 ms from OnStartDownloadTimerStart) the interval becomes
            // GetFileTimerWait, and the timer keeps running until StopDownloadTimer.
            timGetImage.Interval = Evnevo.VM1EX.Properties.Settings.Default.GetFileTimerWait;
        }

        #region マルチスレッド対応

        /// <summary>
        /// スレッドからの処理を行う
        /// </summary>
        public void DoAction(E_ACTION action, object param = null)
        {
            // A new thread per call, so DoAction returns at once, even when called from another
            // thread.
            Thread thd = new Thread(ThreadAction);
            // A background thread does not keep the process running if it is still waiting to
            // Invoke.
            thd.IsBackground = true;

            // The action and its parameter go to the thread as one object.
            ACT_PARAM th_param = new ACT_PARAM();
            th_param.action = action;
            th_param.param = param;

            // スレッドの開始
            thd.Start(th_param);
        }

        /// <summary>
        /// マルチスレッド開始
        /// </summary>
        private void ThreadAction(object param)
        {
            try
            {
                // Invoke runs Action on the UI thread and blocks only this helper thread; failures
                // such as the form already being disposed are swallowed.
                this.Invoke(new delgateAction(Action), new object[] { param });
            }
            catch
            {
                // スレッド起動の場合はエラーを気にしない
            }
        }

        /// <summary>
        /// スレッドから処理を行うファンクション
        /// </summary>
        private delegate void delgateAction(ACT_PARAM param);

        /// <summary>
        /// 通知の主ルートの処理
        /// </summary>
        private void Action(ACT_PARAM param)
        {
            // Every case below reads its own parameter type from param.param.
            E_ACTION action = param.action;

            // ダイアログ表示可能か確認
            if (!IsActionExec(action))
            {
                // IsActionExec returns true for every action, so this never returns early.
                return;
            }

            try
            {
                switch (action)
                {
                    case E_ACTION.HELP:
                        // ヘルプ表示
                        ShowHelp();
                        break;

                    case E_ACTION.INIT_SHOW:
                        // 証憑画像の再表示
                        InitShow();
                        break;

                    case E_ACTION.MOVE_FIRST:
                    case E_ACTION.MOVE_BACK:
                    case E_ACTION.MOVE_NEXT:
                    case E_ACTION.MOVE_LAST:
                        // サムネイル移動
                        SelectThumb(action, (int)param.param);
                        // After moving, the newly shown row is sent as a narrowing request; with
                        // no image shown the null row throws and is logged.
                        SyohyoRefine();
                        break;

                    case E_ACTION.IMAGE_SIZE_UP:
                    case E_ACTION.IMAGE_SIZE_DOWN:
                    case E_ACTION.IMAGE_ROLL_RIGHT:
                    case E_ACTION.IMAGE_ROLL_LEFT:
                    case E_ACTION.IMAGE_SIZE_FIT:
                    case E_ACTION.IMAGE_POTITION:
                        // Zoom, rotate, fit and position are all handled by the image control
                        // itself.
                        ImageActionSyohyo(action, param.param);
                        // 拡大率保存
                        _viewRitu = img証憑.SizeRitu;
                        break;

                    case E_ACTION.ATTACH_SHOW:
                        // 添付資料
                        ShowAttachFile();
                        break;

                    case E_ACTION.MOVE_SELECT:
                        // 伝票選択変更時
                        SyohyoMoveSelect((object[])param.param);
                        break;

                    case E_ACTION.SYOHYO_CLEAR:
                        // 証憑クリア
                        ClearSyohyo();
                        break;

                    case E_ACTION.DATA_READ:
                        // 再検索
                        ReGetViewData();
                        break;

                    case E_ACTION.DECIDE_LINK_TEMP:
                        // Only a notice with a nonzero journal serial or voucher number is acted
                        // on.
                        DT_NOTICE_LINK_TEMP dt_notice = (DT_NOTICE_LINK_TEMP)param.param;
                        PRM_LINK_UPDATE prm_notice = new PRM_LINK_UPDATE();

                        if (dt_notice.SwkSerNo != 0 || dt_notice.denno != 0)
                        {
                            prm_notice.swkSerNo = dt_notice.SwkSerNo;
                            // The voucher number is narrowed to short for PRM_LINK_UPDATE.
                            prm_notice.denno = (short)dt_notice.denno;
                            prm_notice.shohyoKey = dt_notice.ShohyoKey;
                            prm_notice.status = E_SYOHYO_STATUS.KARI_DECIDE;
                            // ステータスを変更する
                            LinkStatusUpdate(prm_notice);
                        }
                        break;

                    case E_ACTION.DECIDE_LINK_TEMP_CAN:
                        // Same shape as the confirm notice, but the status becomes KARI_CAN, which
                        // deletes the link.
                        DT_NOTICE_LINK_TEMP dt_CAN_notice = (DT_NOTICE_LINK_TEMP)param.param;

                        if (dt_CAN_notice.SwkSerNo != 0 || dt_CAN_notice.denno != 0)
                        {
                            PRM_LINK_UPDATE prm_CAN = new PRM_LINK_UPDATE();
                            prm_CAN.swkSerNo = dt_CAN_notice.SwkSerNo;
                            prm_CAN.denno = (short)dt_CAN_notice.denno;
                            prm_CAN.shohyoKey = dt_CAN_notice.ShohyoKey;
                            prm_CAN.status = E_SYOHYO_STATUS.KARI_CAN;
                            // ステータスを変更する
                            LinkStatusUpdate(prm_CAN);
                            // サムネイルを再描画する
                            ShowThumbs(true);
                        }
                        break;

                    case E_ACTION.TUM_IMAGE_SIZE_UP:
                    case E_ACTION.TUM_IMAGE_SIZE_DOWN:
                        // サムネイルの拡大縮小
                        ZoomThumnaineImage(action);
                        break;

                    case E_ACTION.SLINE_DISP:
                        // 証憑ラインの表示/非表示
                        this._bSLineDisp = !this._bSLineDisp;
                        btn操作ライン.SetActive(this._bSLineDisp);
                        InitLine();
                        break;

                    case E_ACTION.SLINE_UP:
                        // 証憑ラインの移動　▲
                        SetLine(-1);
                        break;

                    case E_ACTION.SLINE_DOWN:
                        // 証憑ラインの移動　▼
                        SetLine(1);
                        break;

                    case E_ACTION.SYOHYO_DOWNLOAD_IMGFILE:
                        // 画像の取得を開始する
                        if (!CData.Instance.Downloading)
                        {
                            CViewerAction viewer = new CViewerAction();
                            // The download request goes to CViewerAction as a message with a fixed
                            // id.
                            MSG msg = new MSG(); msg.id = 904;
                            viewer.Action(msg);
                        }
                        break;

                    case E_ACTION.NOTICE_SWK_NARROW:
                        // swk絞り込みの通知
                        SetFocusThumbnail();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Every action failure is logged here and swallowed, so one failed action does not
                // stop later ones.
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 画面外からのイベント起動用
        /// </summary>
        private void OnStartDownloadTimerStart()
        {
            // The first tick comes after 100 ms; timGetImage_Tick then switches to the configured
            // wait.
            this.timGetImage.Interval = 100;
            this.timGetImage.Start();
        }

        /// <summary>
        /// データ取得タイマーを起動する
        /// </summary>
        public void StartDownloadTimerStart()
        {
            // Safe to call from any thread; a disposed form is skipped because Invoke would throw.
            if (!this.IsDisposed)
            {
                this.Invoke(new DelegateStartDownloadTimerStart(OnStartDownloadTimerStart));
            }
        }

        /// <summary>
        /// 遅延ロードを行っていない画像の一覧を取得する
        /// </summary>
        /// <returns>非取得のイメージリスト</returns>
        private List<Guid> OnGetNonImageList()
        {
            // Three tiers of increasing reach, each returning as soon as it finds something.
            List<Guid> lst = new List<Guid>();
            int counter = 0;
            // Tier one applies only when the active thumbnail (index above 0) still lacks its
            // image: e.g. active index 5 starts the scan at index 3 and collects at most 10
            // missing images from there onward.
            if (_activeThumb > 0 &&
                _thumbs[_activeThumb].IsNoImage)
            {
                for (int i = _activeThumb - 2; i < _thumbs.Count; i++)
                {
                    // The i >= 0 test covers active index 1, where the scan would start at -1.
                    if (i >= 0 && _thumbs[i].IsNoImage)
                    {
                        lst.Add(new Guid(_thumbs[i].DrSyohyo.Uuid));
                        if (++counter >= 10) break; // 10件取れたら終了
                    }
                }
            }
            if (counter > 0)
            {
                return lst;
            }

            // Tier two: the first GetFileBlockSize thumbnails without an image, in display order.
            foreach (UcImage img in _thumbs)
            {
                if (img.IsNoImage)
                {
                    lst.Add(new Guid(img.DrSyohyo.Uuid));
                    if (++counter >= Settings.Default.GetFileBlockSize) break; // ブロックサイズ分取れたら終了
                }
            }
            if (counter > 0)
            {
                return lst;
            }

            // Tier three looks at rows on disk instead of thumbnails, so rows without a thumbnail
            // (non-JPG files, pages of closed groups) are also downloaded.
            foreach (VIEWDATA data in _viewDatas)
            {
                foreach (DsSyohyo.DaImageRow dr in data.dr)
                {
                    if (!File.Exists(dr.FileName))
                    {
                        lst.Add(new Guid(dr.Uuid));
                        // The break leaves only the loop over the current VIEWDATA's rows;
                        // InitTabData creates exactly one, so this ends the scan.
                        if (++counter >= Settings.Default.GetFileBlockSize) break; // ブロックサイズ分取れたら終了
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// ダウンロードしていない画像のUuidリストを取得する
        /// </summary>
        /// <returns>画像Uuidのリスト</returns>
        public List<Guid> GetNonImageList()
        {
            // Called from another thread; Invoke blocks until the UI thread has built the list,
            // because _thumbs belongs to the UI thread.
            return (List<Guid>)this.Invoke(new DelegateGetNonImageList(OnGetNonImageList));
        }

        /// <summary>
        /// 画像ファイルを復帰(未ダウンロード画像を再取得)
        /// </summary>
        private void OnRestImgFile()
        {
            // After a download, only thumbnails still marked without an image reload, which leaves
            // loaded ones alone.
            foreach (UcImage iImg in _thumbs)
            {
                if (iImg.IsNoImage)
                {
                    iImg.Action(E_ACTION.INIT_SHOW);
                }
            }
            // The large image reloads the same way if it was shown before its file arrived.
            if (img証憑.IsNoImage)
            {
                img証憑.Action(E_ACTION.INIT_SHOW);
            }
        }

        /// <summary>
        /// ダウンロードしていない画像を復帰はする
        /// </summary>
        public void RestImgFile()
        {
            // Blocks the calling thread until the reload on the UI thread finishes.
            this.Invoke(new DelegateRestImgFile(OnRestImgFile));
        }

        /// <summary>
        /// データ取得タイマーを停止する
        /// </summary>
        public void StopDownloadTimer()
        {
            // Stops the polling until StartDownloadTimerStart is called again.
            if (this.timGetImage.Enabled)
            {
                this.timGetImage.Stop();
            }
        }

        #endregion

        /// <summary>
        /// 自画面の初期化を行う
        /// </summary>
        /// <returns>常にtrue(エラーはログに出力する)</returns>
        private bool FormInit()
        {
            // The constructor calls InitTabData first, so _thumbs already exists when ClearSyohyo
            // below calls SelectThumb(-1).
            try
            {
                // 自画面の情報の初期化
                SuspendLayout();

                // 画面の最小サイズ設定
                this.MinimumSize = new System.Drawing.Size(600, 500);

                // フォントの再設定
                foreach (Control ctl in CCom.GetAllControls(this))
                {
                    // Exact type check: icon buttons are switched out of design mode so SetFont
                    // can apply their runtime fonts.
                    if (ctl.GetType().Equals(typeof(UcIconButton)))
                    {
                        ((UcIconButton)ctl)._designMode = false;
                        ((UcIconButton)ctl).SetFont();
                    }
                }

                // 表示サイズを変更するとき、画像の再表示を行う
                pnlタイトル.Dock = DockStyle.Top;
                // The designer places these panels by Location; docking them here makes the layout
                // follow the window size.
                pnl証憑MAIN.Dock = DockStyle.Fill;
                img証憑.Location = new Point(0, 0);
                img証憑.Height = pnl証憑画像.Height;
                // The image fills the panel minus 10 pixels of width, and the anchors keep that
                // when the panel resizes.
                img証憑.Width = pnl証憑画像.Width - 10;
                img証憑.Anchor =
                    AnchorStyles.Top | AnchorStyles.Bottom |
                    AnchorStyles.Left | AnchorStyles.Right;

                // 操作パネルを前面に表示する
                pnl操作パネル_証憑.BringToFront();
                // Brought to the front so the floating tool panels draw above the image and
                // thumbnails.
                pnl操作パネル_サムネイル.BringToFront();

                // 表示するファイルの初期化
                CEV1Ini ini = CEV1Ini.Instance;

                // フォーム位置を復元する
                string[] rect = ini.SizeForm.Split(',');
                // The saved bounds are used only when all four parts are there; otherwise the
                // designer size stays.
                if (rect.Length == 4)
                {
                    this.Left = CCom.ToInt(rect[0]);
                    this.Top = CCom.ToInt(rect[1]);
                    this.Width = CCom.ToInt(rect[2]);
                    this.Height = CCom.ToInt(rect[3]);
                }

                // The window counts as visible if any corner lies on any screen, or if it spans a
                // screen fully in one direction.
                bool bInsideFlg = false;
                // 対象ウィンドウのスクリーンを正しく取得できなかった場合
                foreach (Screen scr in Screen.AllScreens)
                {
                    Rectangle screen_rect = scr.Bounds;
                    // ウィンドウ左上がスクリーン内
                    if ((Left >= screen_rect.Left && Left <= screen_rect.Right && Top >= screen_rect.Top && Top <= screen_rect.Bottom) ||
                        // ウィンドウ右上がスクリーン内
                        (Right >= screen_rect.Left && Right <= screen_rect.Right && Top >= screen_rect.Top && Top <= screen_rect.Bottom) ||
                        // ウィンドウ左下がスクリーン内
                        (Left >= screen_rect.Left && Left <= screen_rect.Right && Bottom >= screen_rect.Top && Bottom <= screen_rect.Bottom) ||
                        // ウィンドウ右下がスクリーン内
                        (Right >= screen_rect.Left && Right <= screen_rect.Right && Bottom >= screen_rect.Top && Bottom <= screen_rect.Bottom) ||
                        // スクリーンを横または縦に飲み込んでいる
                        (Left < screen_rect.Left && Right > screen_rect.Right) || (Top < screen_rect.Top && Bottom > screen_rect.Bottom))
                    {
                        bInsideFlg = true;
                        break;
                    }
                }
                // With no overlap (e.g. a monitor that is no longer connected), the window moves
                // to the top-left of the working area nearest its saved location, keeping the
                // saved size.
                if (!bInsideFlg)
                {
                    // ウィンドウがスクリーン外にあった場合
                    Rectangle screen = Screen.GetWorkingArea(Location);
                    Location = new Point(screen.Left, screen.Top);
                }

                // 操作パネルの表示・非表示
                if (Settings.Default.PanelAuto == 1)
                {
                    pnl操作パネル_サムネイル.Visible = false;
                    pnl操作パネル_証憑.Visible = false;
                }
                else
                {
                    // In fixed mode the title strip with pin and close is removed and the panel
                    // shrinks by its height, e.g. 225 - 14 = 211 for the image panel.
                    pnl操作パネル_サムネイル.Height = pnl操作パネル_サムネイル.Height - pnl操作パネル_サムネイル_Title.Height;
                    pnl操作パネル_サムネイル_Title.Visible = false;
                    pnl操作パネル_サムネイル.Visible = true;

                    pnl操作パネル_証憑.Height = pnl操作パネル_証憑.Height - pnl操作パネル_証憑_Title.Height;
                    pnl操作パネル_証憑_Title.Visible = false;
                    pnl操作パネル_証憑.Visible = true;
                }



                // データ初期化
                ClearSyohyo();

                // レイアウトを画面に反映する
                ResumeLayout();

                // サムネイルの表示を画面外で調整する
                int nWidth = CCom.ToInt(ini.SizeSprit);
                // The saved width is used only if it leaves over 50 pixels for the image area: a
                // client width of 498 and saved 180 gives 180, while a saved 470 gives 498 - 50 =
                // 448.
                pnlサムネイル.Width = pnl証憑IMG.ClientSize.Width > nWidth + 50 ? CCom.ToInt(ini.SizeSprit) : pnl証憑IMG.ClientSize.Width - 50;

                // 証憑線の初期表示
                InitLine();

                // ヒント初期化
                SetPopHint();

                // Both paths return true; failures are only logged.
                return true;
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
                // The layout is still resumed in the finally block after a failure.
                return true;
            }
            finally
            {
                // ResumeLayout runs even if an exception skipped the call inside the try.
                ResumeLayout();
            }
        }

        /// <summary>
        /// データを再検索して再表示を行う
        /// </summary>
        /// <returns>成功／失敗</returns>
        private bool InitShow()
        {
            // タブの初期化
            InitTabData();

            // ShowThumbs with its default fetches the rows again, replacing the array just loaded.
            ShowThumbs();

            return true;
        }

        /// <summary>
        /// 表示タブデータの初期化
        /// </summary>
        private void InitTabData()
        {
            // タブ情報を初期化
            _viewDatas.Clear();
            // Exactly one VIEWDATA is created; the rest of the code always reads index 0.
            VIEWDATA tabdata = new VIEWDATA();
            tabdata.dr = CCom.GetViewData();

            // ViewDataの初期化
            tabdata.denno = 0;
            tabdata.SwkSerNo = 0;
            tabdata.Result = 0;
            tabdata.isEdit = 0;
            _viewDatas.Add(tabdata);

            // サムネイルコントロールの初期化
            _thumbs = new List<UcImage>();
        }

        /// <summary>
        /// データ取得(再読み込み)
        /// </summary>
        private void ReGetViewData()
        {
            // Only the row array is replaced; the other VIEWDATA fields keep their values.
            _viewDatas[0].dr = CCom.GetViewData();
        }

        /// <summary>
        /// swk選択変更が発生した時の証憑ビューワー側の処理
        /// </summary>
        /// <param name="param">配列のパラメータ
        /// arrayParam[0]:DT_NOTICE_SWK_HEAD　選択したswk行ヘッダ情報
        /// arrayParam[1]:List<DT_NOTICE_SWK_ITEM>　選択したswk行明細情報
        ///</param>
        private void SyohyoMoveSelect(object[] param)
        {
            try
            {
                // Index 0 must be the header and index 1 the item list; a wrong shape throws and
                // is logged below.
                DT_NOTICE_SWK_HEAD head = (DT_NOTICE_SWK_HEAD)param[0];
                List<DT_NOTICE_SWK_ITEM> lstItem = (List<DT_NOTICE_SWK_ITEM>)param[1];

                // 対象データがない場合は処理を行わない
                if (lstItem == null || lstItem.Count == 0)
                {
                    // With no items there is no voucher key, so the current display is kept.
                    return;
                }

                // 先頭行を基準として処理を行う
                Guid shohyoKey = new Guid(lstItem[0].ShohyoKey);

                // Only the first item's key counts; when no thumbnail matches it, nothing changes.
                for (int i = 0; i < _thumbs.Count; i++)
                {
                    UcImage img = _thumbs[i];
                    if (shohyoKey == new Guid(img.DrSyohyo.Uuid))
                    {
                        // When the match is in the same join group as the large image, the page
                        // shown is kept, so a selection inside an open group does not jump back.
                        if (img証憑.DrSyohyo != null &&
                            !string.IsNullOrEmpty(img.DrSyohyo.LeadJoin) &&
                            img証憑.DrSyohyo.LeadJoin == img.DrSyohyo.LeadJoin)
                        {
                            break;
                        }
                        SelectThumb(i);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 証憑表示の絞込み
        /// </summary>
        private void SyohyoRefine()
        {
            // Assumes an image is shown; a null row throws in the caller's try and is logged.
            DsSyohyo.DaImageRow dr = img証憑.DrSyohyo;

            DT_REQ_SWK_NARROW msg = new DT_REQ_SWK_NARROW();
            // Sends the same narrowing request as a thumbnail click, for the image now shown.
            msg.ShohyoKey = new Guid(dr.Uuid).ToByteArray();
            CCom.SendMsg(_data.HandleMa1, CComDef.ID_REQ_SWK_NARROW, msg, null, null, null, null, null);
        }

        /// <summary>
        /// サムネイル表示用のコントロールを作成
        /// </summary>
        /// <param name="tab">タブ番号</param>
        /// <param name="isReget">データを再取得するかどうか</param>
        private void MakeThumbsControl(int tab = -1, bool isReget = true)
        {
            // Rebuilds _thumbs from the rows; the panel's controls are replaced later by
            // ShowThumbs.
            try
            {
                // サムネイルコントロールを初期化
                RemoveThumbImageControls();

                // ImageUserControlのインスタンス生成
                for (int tabNo = 0; tabNo < _viewDatas.Count; tabNo++)
                {
                    // -1 means all tabs; ShowThumbs always passes -1.
                    if (tab != -1 && tabNo != tab)
                    {
                        continue;
                    }

                    // The fetch happens inside the tab loop, so each tab gets a fresh read.
                    if (isReget)
                    {
                        // データの再度取得(絞り込み対応)
                        ReGetViewData();
                    }

                    VIEWDATA tabdata = _viewDatas[tabNo];
                    DsSyohyo.DaImageRow[] drs = tabdata.dr;
                    // Distinct non-empty LeadJoin values in order of first appearance; a group's
                    // position becomes its letter label.
                    string[] arrLeadId = { };
                    foreach (DsSyohyo.DaImageRow row in drs)
                    {
                        // LeadIDの情報取得
                        if (row.LeadJoin != "" && !arrLeadId.Contains(row.LeadJoin))
                        {
                            // Grows by one per new group, e.g. leads X, Y, X give {X, Y}, so X is
                            // labelled "A" and Y "B".
                            Array.Resize(ref arrLeadId, arrLeadId.Length + 1);
                            arrLeadId[arrLeadId.Length - 1] = row.LeadJoin;
                        }
                    }

                    for (int j = 0; j < tabdata.dr.Length; j++)
                    {
                        DsSyohyo.DaImageRow dr = tabdata.dr[j];

                        //　▼サムネイル表示可能なイメージ
                        // ※とりあえずJPG形式の場合
                        if (Path.GetExtension(dr.FileName).ToUpper().CompareTo(CComDef.C_EXT_JPG_) == 0)
                        {
                            // ▼結合している場合は先頭か展開中のみ処理する
                            string[] split = dr.JoinInfo.Split('/');
                            if (split.Length >= 2)
                            {
                                // Pages after the first are skipped while the group is closed:
                                // "2/3" with expand false gets no thumbnail, "1/3" always gets
                                // one.
                                if (!(Int32.Parse(split[0]) == 1 || dr.expand))
                                {
                                    continue;
                                }
                            }

                            // Cached thumbnails are keyed by EviNo, so rows sharing an EviNo share
                            // one control.
                            string key = dr.EviNo;
                            // 作成済みの画像がある場合
                            if (_data.dicThumbImage.ContainsKey(key))
                            {
                                // A cached control is reused without reloading; it stays hidden
                                // until ShowThumbs places it.
                                UcImage imgThumb = _data.dicThumbImage[key];
                                // 非表示設定
                                imgThumb.Visible = false;

                                // 表示順を更新する
                                _data.dicThumbImage.Remove(key);
                                // Removed and added again under the same key, keeping the same
                                // control.
                                _data.dicThumbImage.Add(key, imgThumb);
                                _thumbs.Add(imgThumb);
                                continue;
                            }

                            // ▼上記以外
                            UcImage img = new UcImage();
                            img.DrSyohyo = dr;
                            img.IsThumb = true;
                            img.SizeRitu = 100;
                            // JoinGroup gets the letter from the group's position in arrLeadId;
                            // unjoined rows get an empty label.
                            img.JoinGroup = dr.LeadJoin != "" ? ToAlphabet(Array.IndexOf(arrLeadId, dr.LeadJoin)) : "";
                            img.Visible = false;
                            // Click and double click go through the timer in ImgThumb_Click so the
                            // two can be told apart.
                            img.ImageClick += new EventHandler(ImgThumb_Click);
                            img.ImageDoubleClick += new EventHandler(ImgThumb_DoubleClick);
                            img.MouseMove += new MouseEventHandler(Pnlサムネイル_MouseMove);
                            img.ImageMouseMove += new MouseEventHandler(Pnlサムネイル_MouseMove);
                            _thumbs.Add(img);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs a collection after each rebuild, whether or not it failed.
                GC.Collect();
            }
        }

        /// <summary>
        /// サムネイル画像の描画
        /// </summary>
        /// <param name="isReget">データを再取得するかどうか</param>
        private void ShowThumbs(bool isReget = true)
        {
            // Lets pending window messages run before the rebuild begins.
            Application.DoEvents();
            try
            {
                // Layout and the thumbnail container's visibility stay off until the finally
                // block.
                SuspendLayout();

                // ちらつきの排除
                pnlサムネイル_IMG用.Visible = false;

                // 表示用のコントロールを作る
                MakeThumbsControl(-1, isReget);

                // サムネイルのコントロールを削除する
                List<Control> oldControls = pnlサムネイル_IMG用.Controls.Cast<Control>().ToList();
                // The old controls are removed, then disposed unless reused in _thumbs or still
                // cached in _data.dicThumbImage.
                pnlサムネイル_IMG用.Controls.Clear();
                foreach (Control old in oldControls)
                {
                    UcImage oldImg = old as UcImage;
                    if (oldImg != null && !_thumbs.Contains(oldImg) && !_data.dicThumbImage.ContainsValue(oldImg))
                    {
                        oldImg.Dispose();
                    }
                }

                // クリア処理
                if (this._thumbs.Count == 0)
                {
                    // With no thumbnails, the large image and labels are cleared instead of
                    // showing a stale voucher.
                    ClearSyohyo();
                }

                // 描画位置
                Point pos = new Point(5, 5);
                // Thumbnail size is the base C_THUMB_SIZE scaled by _thumbRitu percent, rounded
                // up.
                Size size = GetSize(CComDef.C_THUMB_SIZE, _thumbRitu);

                // 描画し始める位置を計算　1行何件
                int maxLine = (int)Math.Truncate((double)this.pnlサムネイル_IMG用.Width / (size.Width + 5));
                // At least one per row, so a container narrower than one thumbnail still stacks
                // them down in a single column.
                if (maxLine < 1) maxLine = 1;
                int crLine = 0;
                int hei = 0;
                for (int i = 0; i < _thumbs.Count; i++)
                {
                    UcImage _thumb = _thumbs[i];

                    // 1行の表示件数が上限に達したら、描画位置を調整
                    if (crLine >= maxLine)
                    {
                        // 描画する行を次の行にする
                        hei++;
                        crLine = 0;

                        // Each new row starts thumbnail height plus 10 pixels lower, from a top of
                        // 5.
                        pos.Y = pos.Y + size.Height + 10;
                    }

                    // サムネイル画像のX座標を求める
                    pos.X = ((size.Width + 5) * crLine) + 10;

                    // X is 10 + (width + 5) * column: with width 80 and a 180 pixel container, two
                    // fit per row (180 / 85 = 2.1), at X 10 and 95.
                    _thumb.SetBounds(pos.X, pos.Y, size.Width, size.Height, BoundsSpecified.All);

                    crLine++;

                    pnlサムネイル_IMG用.Controls.Add(_thumb);

                    // Scrolling inside a small thumbnail is turned off; only the container
                    // scrolls.
                    _thumb.pnlMain.AutoScroll = false;

                    // 図面情報の表示
                    _thumb.Visible = true;

                    // 画像の再描画を行う
                    _thumb.Action(E_ACTION.INIT_SHOW);
                }

                // 先頭のthumnailをメインビューに表示
                SelectThumb(0);
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Shown again even after an error, so the thumbnail area is never left hidden.
                pnlサムネイル_IMG用.Visible = true;
                ResumeLayout();
            }
        }

        /// <summary>
        /// サムネイル画像の表示調整
        /// </summary>
        private void ShowThumbsResize()
        {
            try
            {
                // The scroll position is reset below, because in an auto-scrolling panel SetBounds
                // positions are relative to the current view and would shift if scrolled.
                SuspendLayout();

                // 表示がずれていると描画開始位置が正しくないため、
                // 位置を初期化する
                this.pnlサムネイル_IMG用.AutoScrollPosition = new Point(0, 0);

                // 描画位置
                Point pos = new Point(5, 5);
                Size size = GetSize(CComDef.C_THUMB_SIZE, _thumbRitu);

                // 描画し始める位置を計算　1行何件
                int maxLine = (int)Math.Truncate((double)this.pnlサムネイル_IMG用.Width / (size.Width + 5));
                // Same per-row count and spacing as ShowThumbs, so both give identical layouts.
                if (maxLine < 1) maxLine = 1;
                int crLine = 0;
                int hei = 0;
                for (int i = 0; i < _thumbs.Count; i++)
                {
                    UcImage _thumb = _thumbs[i];

                    // 1行の表示件数が上限に達したら、描画位置を調整
                    if (crLine >= maxLine)
                    {
                        // 描画する行を次の行にする
                        hei++;
                        crLine = 0;

                        pos.Y = pos.Y + size.Height + 10;
                    }

                    // サムネイル画像のX座標を求める
                    pos.X = ((size.Width + 5) * crLine) + 10;

                    // Only bounds change; images are not reloaded and the selection is kept.
                    _thumb.SetBounds(pos.X, pos.Y, size.Width, size.Height, BoundsSpecified.All);

                    crLine++;
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// サムネイルを選択状態にする(shohyoKeyで指定)
        /// </summary>
        /// <param name="shohyoKey">伝票Uuid</param>
        private void SelectThumb(Guid shohyoKey)
        {
            // サムネイルがある場合
            if (_thumbs.Count > 0)
            {
                // 選択したい証憑と現在の証憑の結合キーを取得する
                string joinLeadKey = "";
                // Both join keys are looked up in the full dataset sorted by GroupNo, JunNo, not
                // only in the displayed rows.
                string activeLeadKey = "";
                string sortOrder = "GroupNo, JunNo";
                // Rows are compared by Uuid in "N" form, 32 hex digits without hyphens, the form
                // the rows store.
                DsSyohyo.DaImageRow[] drs = CData.Instance.DsSyohyo.DaImage.Select("", sortOrder);
                foreach (DsSyohyo.DaImageRow dr in drs)
                {
                    if (dr.Uuid == shohyoKey.ToString("N"))
                    {
                        joinLeadKey = dr.LeadJoin;
                    }

                    // Assumes _activeThumb is a valid index, which SelectThumb(int) keeps whenever
                    // thumbnails exist.
                    if (dr.Uuid == _thumbs[_activeThumb].DrSyohyo.Uuid)
                    {
                        activeLeadKey = dr.LeadJoin;
                    }
                }

                // サムネイルを選びたい伝票の結合主キーが、現在のリードIDと違う場合
                if (activeLeadKey == "" || (joinLeadKey != activeLeadKey))
                {
                    // Nothing changes when the target shares the active image's join group;
                    // otherwise it is looked up by Uuid.
                    int tabIndex = 0;

                    // shohyo_rowから、_thumbs[index]の番号を取得する
                    for (int sh = 0; sh < _viewDatas[tabIndex].dr.Length; sh++)
                    {
                        if (_viewDatas[tabIndex].dr[sh].Uuid == shohyoKey.ToString("N"))
                        {
                            // The row's position in _viewDatas[0].dr is what gets passed as the
                            // thumbnail index.
                            SelectThumb(sh);
                            return;
                        }
                    }
                    return;
                }
            }
            // サムネイルがない場合
            else
            {
                // shohyo_rowから、_thumbs[index]の番号を取得する
                for (int sh = 0, th = 0; th < _viewDatas[sh].dr.Length; th++)
                {
                    // Same lookup when there are no thumbnails; SelectThumb(int) then ends in
                    // DispSyohyo(null), which clears the display.
                    if (_viewDatas[sh].dr[th].Uuid == shohyoKey.ToString("N"))
                    {
                        SelectThumb(th);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// サムネイルを選択状態にする
        /// </summary>
        /// <param name="image">イメージ情報</param>
        private void SelectThumb(UcImage image)
        {
            // Imageから、index番号を取得する
            for (int th = 0; th < _thumbs.Count; th++)
            {
                // Matches by reference, so only a control in the current _thumbs is found.
                if (_thumbs[th] == image)
                {
                    SelectThumb(th);   // 初期化
                    return;
                }
            }
        }

        /// <summary>
        /// サムネイルを選択状態にする
        /// </summary>
        /// <param name="action">アクション種類</param>
        private void SelectThumb(E_ACTION action, int counter)
        {
            // 該当するサムネイルを選択状態に変更する
            int index;
            // counter is the step size for BACK and NEXT; FIRST and LAST ignore it.
            switch (action)
            {
                case E_ACTION.MOVE_FIRST:
                    index = 0;
                    break;
                case E_ACTION.MOVE_BACK:
                    // 0行目の場合は動作しない
                    if (_activeThumb <= 0) return;

                    // サムネイルを戻す
                    index = _activeThumb - counter;

                    // 範囲外チェック
                    if (index < 0) index = 0;
                    // E.g. active 3 with counter 5 gives -2, clamped to 0; at index 0 the move is
                    // skipped entirely.
                    break;
                case E_ACTION.MOVE_NEXT:
                    // 最後の行の場合は動作しない
                    if (_activeThumb >= (_thumbs.Count - 1)) return;

                    // サムネイルを進める
                    index = _activeThumb + counter;

                    // 範囲外チェック
                    if (index >= (_thumbs.Count - 1)) index = _thumbs.Count - 1;
                    // E.g. 10 thumbnails, active 7, counter 5 gives 12, clamped to 9; at the last
                    // index the move is skipped.
                    break;
                case E_ACTION.MOVE_LAST:
                    index = _thumbs.Count - 1;
                    break;
                default:
                    return;
            }
            // Other actions return above without changing anything.
            SelectThumb(index);
        }

        /// <summary>
        /// サムネイルを選択状態にする
        /// </summary>
        /// <param name="no">サムネイルの格納番号</param>
        private void SelectThumb(int no)
        {
            // 該当するサムネイルを選択状態に変更する
            try
            {
                SuspendLayout();
                // A negative number only deselects every thumbnail and leaves the large image
                // alone; ClearSyohyo uses this.
                if (no < 0)
                {
                    foreach (UcImage img in _thumbs)
                    {
                        img.ImageSelect(false);
                    }
                    return;
                }
                // Numbers past the end select the last thumbnail.
                if (_thumbs.Count > no)
                {
                    _activeThumb = no;
                }
                else
                {
                    _activeThumb = _thumbs.Count - 1;
                }

                // With no thumbnails the count-1 above is -1, so 0 is used; the empty list then
                // gives a null row below.
                if (_activeThumb < 0) _activeThumb = 0;

                foreach (UcImage img in _thumbs)
                {
                    // Highlighting compares row references, so every thumbnail showing the active
                    // row is marked.
                    img.ImageSelect(_thumbs[_activeThumb].DrSyohyo == img.DrSyohyo);
                }

                // 画像の表示
                DsSyohyo.DaImageRow dr = _thumbs.Count > 0 ? _thumbs[_activeThumb].DrSyohyo : null;
                // A null row makes DispSyohyo clear the display, which calls SelectThumb(-1) and
                // does not come back here.
                DispSyohyo(dr);
                // スクロールの移動
                ScroolThumb(_activeThumb);
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// 証憑情報を表示
        /// </summary>
        /// <param name="row">表示行</param>
        private void DispSyohyo(DsSyohyo.DaImageRow row)
        {
            try
            {
                SuspendLayout();

                // 初期化
                if (row == null)
                {
                    // ClearSyohyo hides the labels and page buttons too.
                    ClearSyohyo();
                    return;
                }

                // 既に表示されているものと同じなら、処理しない
                if (img証憑.DrSyohyo == row) return;

                // The reference check just above means choosing the row already shown keeps its
                // zoom and rotation.
                img証憑.DrSyohyo = row;

                // 証憑情報
                lbl証憑番号.Visible = false;
                lbl証憑番号.Text = "";
                lblメモ.Visible = false;
                lblメモ.Text = "";

                if (row != null)
                {
                    lbl証憑番号.Visible = true;
                    lbl証憑番号.Text = row.EviNo;
                    lblメモ.Visible = true;
                    lblメモ.Text = row.UserMemo;

                    // 結合している場合の前後ボタン表示
                    string[] split = row.JoinInfo.Split('/');
                    // E.g. "2/3" shows both page buttons, "1/3" only next, "3/3" only previous.
                    if (split.Length > 1)
                    {
                        int current = Int32.Parse(split[0]);
                        int max = Int32.Parse(split[1]);
                        btn前頁.Visible = current > 1;
                        btn次頁.Visible = current < max;
                    }
                    else
                    {
                        btn前頁.Visible = false;
                        btn次頁.Visible = false;
                    }
                }

                // 画面の初期化
                img証憑.SizeRitu = _viewRitu;
                // Each newly shown row starts at the saved zoom ratio.
                img証憑.Action(E_ACTION.INIT_SHOW);
            }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// 証憑画像を消して未取得の状態にする
        /// </summary>
        private void ClearSyohyo()
        {
            // Setting the row to null before Refresh means the control paints nothing.
            img証憑.DrSyohyo = null;
            img証憑.Refresh();

            // -1 only deselects thumbnails, so there is no loop back into DispSyohyo.
            SelectThumb(-1);

            // 証憑情報
            lbl証憑番号.Visible = false;
            lbl証憑番号.Text = "";
            lblメモ.Visible = false;
            lblメモ.Text = "";
            btn前頁.Visible = false;
            btn次頁.Visible = false;
        }

        /// <summary>
        /// ヘルプ表示
        /// </summary>
        private void ShowHelp()
        {
            try
            {
                // The help location comes from the settings and is opened with the system's
                // default handler.
                string urlHelp = Settings.Default.UrlHelp;

                Process p = new Process();
                p.StartInfo.FileName = urlHelp;
                // Any failure, such as an empty setting, is ignored.
                p.Start();
            }
            catch (Exception)
            {
                // エラー回復不可
            }
        }

        /// <summary>
        /// 添付資料表示
        /// </summary>
        private void ShowAttachFile()
        {
            // A null result means no attachments; nothing is opened.
            DsSyohyo.DaImageRow[] drTemps = CCom.GetAttachFile();
            if (drTemps == null) return;

            // 添付資料は1行目の伝票についている添付資料全部を表示する。
            for (int i = 0; i < drTemps.Length; i++)
            {
                string tempFilePath = drTemps[i].FileName;

                // Each existing file opens in its associated application; missing files are
                // skipped without a message.
                if (File.Exists(tempFilePath))
                {
                    Process p = new Process();
                    p.StartInfo.FileName = tempFilePath;
                    p.Start();
                }
            }
        }

        /// <summary>
        /// サムネイルを拡大 / 縮小する
        /// </summary>
        /// <param name="action">アクション</param>
        private void ZoomThumnaineImage(E_ACTION action)
        {
            switch (action)
            {
                case E_ACTION.TUM_IMAGE_SIZE_UP:
                    // 拡大
                    int viewTum = _thumbRitu + CComDef.C_UP_RITU_THUMB;
                    // The ratio moves by C_UP_RITU_THUMB per step and is capped at
                    // C_THUMB_SIZE_MAX.
                    if (viewTum > CComDef.C_THUMB_SIZE_MAX) viewTum = CComDef.C_THUMB_SIZE_MAX;
                    _thumbRitu = viewTum;
                    break;

                case E_ACTION.TUM_IMAGE_SIZE_DOWN:
                    // 縮小
                    int viewTum_min = _thumbRitu - CComDef.C_UP_RITU_THUMB;
                    // The same step down, never below C_THUMB_SIZE_MIN.
                    if (viewTum_min < CComDef.C_THUMB_SIZE_MIN) viewTum_min = CComDef.C_THUMB_SIZE_MIN;
                    _thumbRitu = viewTum_min;
                    break;
            }

            // 表示内容を再作成
            ShowThumbsResize();
        }

        /// <summary>
        /// 証憑画像(サムネイル以外)のアクション
        /// </summary>
        private void ImageActionSyohyo(E_ACTION action, object param)
        {
            // The parameter goes to the image control unchanged.
            img証憑.Action(action, param);
        }

        /// <summary>
        /// アクション実行可否を判定する
        /// </summary>
        public bool IsActionExec(E_ACTION action)
        {
            // Every action is allowed; Action still checks this first.
            return true;
        }

        /// <summary>
        /// リンク状態を更新する
        /// </summary>
        private void LinkStatusUpdate(PRM_LINK_UPDATE prm)
        {
            // The key bytes become a Guid in "N" text form to find the row; with no row nothing is
            // changed.
            DsSyohyo.DaImageRow dr = CCom.GetViewDataByUuid(new Guid(prm.shohyoKey).ToString("N"));
            // 対象データがない場合は処理を行わない
            if (dr == null)
            {
                return;
            }

            // Statuses not listed leave links alone but still redraw below.
            switch (prm.status)
            {
                case E_SYOHYO_STATUS.KARI_CAN:
                case E_SYOHYO_STATUS.NONE:
                    // リンク削除
                    CCom.DeleteLinkData(prm.swkSerNo, prm.shohyoKey);
                    break;

                case E_SYOHYO_STATUS.KARI_DECIDE:
                case E_SYOHYO_STATUS.DECIDE:
                    // リンク作成
                    CCom.MakeLinkData(prm.swkSerNo, prm.denno, prm.shohyoKey, prm.status);
                    break;
            }

            // 再描画
            RedrawImage(dr.Uuid);
        }

        /// <summary>
        /// Sizeクラスの拡大率を変更する
        /// </summary>
        /// <param name="baseSize">実サイズ</param>
        /// <param name="ritu">変更する率</param>
        /// <returns>変更後のサイズ</returns>
        private Size GetSize(Size baseSize, int ritu)
        {
            // A copy, so the caller's base size is not changed.
            Size size = new Size(baseSize.Width, baseSize.Height);

            // Rounded up: a base width of 101 at 150 percent gives 151.5, so 152.
            size.Width = (int)Math.Ceiling(size.Width * (ritu / 100f));
            size.Height = (int)Math.Ceiling(size.Height * (ritu / 100f));

            return size;
        }

        /// <summary>
        /// サムネイル画面をスクロールさせて、noの位置までもっていく
        /// </summary>
        private void ScroolThumb(int no)
        {
            // Out-of-range numbers, such as 0 on an empty list, are ignored.
            if (_thumbs != null && _thumbs.Count > no)
            {
                // Scrolls the container just enough to bring the thumbnail into view.
                pnlサムネイル_IMG用.ScrollControlIntoView(_thumbs[no]);
            }
        }

        /// <summary>
        /// 画像を再描画する
        /// </summary>
        /// <param name="shohyoKey">shohyoテーブルUuid</param>
        private void RedrawImage(string shohyoKey)
        {
            // Only the first thumbnail with the key reloads its image.
            foreach (UcImage img in _thumbs)
            {
                if (img.DrSyohyo.Uuid == shohyoKey)
                {
                    img.Action(E_ACTION.INIT_SHOW);
                    break;
                }
            }
            // The large image is only repainted, not reloaded, so its zoom and rotation stay.
            if (img証憑.DrSyohyo != null &&
                img証憑.DrSyohyo.Uuid == shohyoKey)
            {
                img証憑.Refresh();
            }
        }

        /// <summary>
        /// サムネイル画像コントロールをすべて削除する
        /// </summary>
        private void RemoveThumbImageControls()
        {
            // Only the list is cleared; the controls stay in the panel until ShowThumbs replaces
            // them.
            this._thumbs.Clear();
        }

        /// <summary>
        /// アクションパネルの有効化関数
        /// </summary>
        private void MouseMove_ActPanel(Panel ownerPanel, Panel actPanel, Point p, int side)
        {
            // Fixed mode keeps the panels always visible, so this does nothing.
            if (Evnevo.VM1EX.Properties.Settings.Default.PanelAuto != 1) return;

            // The trackbar's width is counted on the right side only while it is shown.
            int nLineWidth = tbar証憑ライン.Visible ? tbar証憑ライン.Width : 0;

            int width = 5;
            Rectangle rect;
            if (side == 0)
            {
                // Left side: a 5 pixel strip along the left edge.
                rect = new Rectangle(ownerPanel.Left, ownerPanel.Top, width, ownerPanel.Height);
            }
            else
            {
                // Right side: a 5 pixel strip just left of the trackbar width.
                rect = new Rectangle(ownerPanel.Right - width - nLineWidth, ownerPanel.Top, width, ownerPanel.Height);
            }
            // Bounds are inclusive on all four sides.
            if (p.X >= rect.Left && p.X <= rect.Right && p.Y >= rect.Top && p.Y <= rect.Bottom)
            {
                if (!actPanel.Visible)
                {
                    if (side == 0)
                    {
                        // The panel opens just inside the edge it was called from.
                        actPanel.Left = width;
                    }
                    else
                    {
                        // Right side: placed against the right edge, shifted by the trackbar
                        // width.
                        actPanel.Left = ownerPanel.Width - actPanel.Width - width + nLineWidth;
                    }
                    // The panel opens 20 pixels above the pointer unless that would run past the
                    // strip's bottom, e.g. height 225, pointer 300, bottom 371 puts its top at 371
                    // - 225 = 146.
                    if (p.Y + actPanel.Height - 20 <= rect.Bottom)
                    {
                        actPanel.Top = p.Y - 20;
                    }
                    else
                    {
                        actPanel.Top = rect.Bottom - actPanel.Height;
                    }
                    // A panel taller than the area is pinned to the top instead.
                    if (actPanel.Top < 0) actPanel.Top = 0;

                    actPanel.Visible = true;
                }
            }
            else
            {
                if (actPanel.Visible)
                {
                    // Moving off the strip onto the open panel keeps it open; anywhere else hides
                    // it.
                    if (p.X >= actPanel.Left && p.X <= actPanel.Right
                        && p.Y >= actPanel.Top && p.Y <= actPanel.Bottom)
                    {
                        return;
                    }
                    actPanel.Visible = false;
                }
            }
        }

        /// <summary>
        /// マウスクリックの操作
        /// </summary>
        private void ActPanel_MouseDown()
        {
            // Only the flag is set; the panel moves on release.
            mouseDownFlg = true;
        }

        /// <summary>
        /// マウスクリック解放
        /// </summary>
        private void ActPanel_MouseUp(Panel pnl)
        {
            if (mouseDownFlg)
            {
                // The drop point is the cursor in the parent's coordinates, so the panel's
                // top-left corner lands on it.
                System.Drawing.Point pos = pnl.Parent.PointToClient(Cursor.Position);
                if (pos.X < 0) pos.X = 0;
                if (pos.Y < 0) pos.Y = 0;
                // Kept fully inside the parent: a 498 wide parent, a 71 wide panel and a cursor at
                // x 470 gives x 427.
                if (pos.X + pnl.Width > pnl.Parent.Width) pos.X = pnl.Parent.Width - pnl.Width;
                if (pos.Y + pnl.Height > pnl.Parent.Height) pos.Y = pnl.Parent.Height - pnl.Height;
                pnl.Location = pos;
            }
            // Reset on every release, so a later MouseUp without a MouseDown does not move the
            // panel.
            mouseDownFlg = false;
        }

        /// <summary>
        /// 証憑ラインを初期化
        /// </summary>
        private void InitLine()
        {
            // Hiding keeps the label object so showing the line again reuses it.
            if (!_bSLineDisp)
            {
                tbar証憑ライン.Visible = false;
                if (_objLine != null)
                {
                    _objLine.Visible = false;
                }
                return;
            }
            tbar証憑ライン.Visible = true;

            // The label is created once, 5 pixels tall and as wide as the image, and resizes with
            // it through its anchors.
            if (_objLine == null)
            {
                _objLine = new Label();
                _objLine.Top = 0;
                _objLine.Left = 0;
                _objLine.Height = 5;
                _objLine.Width = img証憑.Width;
                _objLine.BackColor = Color.Gray;
                _objLine.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                this.pnl証憑画像.Controls.Add(_objLine);
            }

            _objLine.Visible = true;
            _objLine.BringToFront();
            // Setting Value raises ValueChanged only on a change, so the explicit SetLine(0) below
            // also handles an unchanged value.
            tbar証憑ライン.Value = _nLinePos;
            // Positions the label from the value just set.
            SetLine(0);
        }

        /// <summary>
        /// 証憑ラインの位置設定
        /// </summary>
        private void SetLine(int value)
        {
            // Does nothing while the line is hidden or before InitLine has created the label.
            if (!_bSLineDisp)
            {
                return;
            }

            if (_objLine == null)
            {
                return;
            }

            // The argument is negated: +1 lowers the value and moves the line down, -1 raises the
            // value and moves it up.
            _nLinePos = tbar証憑ライン.Value + (-value);

            if (_nLinePos < 0)
            {
                _nLinePos = 0;
            }
            // Kept within 0..Maximum (50 in the designer), so repeated key presses stop at the
            // ends.
            if (_nLinePos > tbar証憑ライン.Maximum)
            {
                _nLinePos = tbar証憑ライン.Maximum;
            }

            tbar証憑ライン.Value = _nLinePos;

            // ラインの移動量を決める
            double dLength = (tbar証憑ライン.Height - 24d) / tbar証憑ライン.Maximum;
            // The top is 10 + (trackbar height - 24) / Maximum × (Maximum - Value): height 371
            // gives 6.94 per step, so value 50 puts it at 10 and value 0 at 357.
            double dScroolBarPoint = tbar証憑ライン.Maximum - tbar証憑ライン.Value;
            // Top位置の基準は+10。三角ボタンの分移動しない。
            _objLine.Top = 10 + (int)(dLength * dScroolBarPoint);
        }

        /// <summary>
        /// 伝票Noラベルにカーソルが合ったらツールチップを表示する
        /// </summary>
        private void lbl証憑番号_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip appears at the pointer's position inside the label and disappears after
            // 3000 ms.
            Control ctl = (Control)sender;
            Point pos = Control.MousePosition;
            Point toHere = ctl.PointToClient(pos);
            // _ttipTipHelp is created by SetPopHint during FormInit, which runs before the form is
            // shown.
            _ttipTipHelp.Show(CComDef.C_HINT_DENNO, ctl, toHere, 3000);
        }

        #region ポップアップヒントの初期化

        /// <summary>
        /// ポップアップヒントの作成
        /// </summary>
        private void SetPopHint()
        {
            // One ToolTip is created once and shared by the buttons and the voucher-number label.
            if (_ttipTipHelp == null)
            {
                _ttipTipHelp = new ToolTip();

                // 隠れるまでの時間を伸ばす
                _ttipTipHelp.AutoPopDelay = 3000;
                _ttipTipHelp.ShowAlways = false;
            }

            // The two title buttons get the shared tooltip with their own hint texts.
            btn添付資料.UpTipHelp = _ttipTipHelp;
            btn添付資料.UpTipHelpComment = CComDef.C_HINT_TEMP;
            btnHelp.UpTipHelp = _ttipTipHelp;
            btnHelp.UpTipHelpComment = CComDef.C_HINT_HELP;
        }

        #endregion

        /// <summary>
        /// 列番号をA, B,  C...のように変換するメソッド
        /// </summary>
        /// <param name="columnNo">番号</param>
        /// <returns>アルファベット columnNo=0 A, columnNo=1 B, ... columnNo=26 AA...</returns>
        private string ToAlphabet(int columnNo)
        {
            // Index 0 is "Z", so a remainder of 0 means the last letter.
            const string _ALPHABET = "ZABCDEFGHIJKLMNOPQRSTUVWXY";

            string alphabet = string.Empty;
            // Shifting to 1-based makes 0 map to "A".
            columnNo++;
            int temp;

            // columnNo = 26で終了の余剰を考慮
            do
            {
                // E.g. 0 becomes 1, giving "A"; 25 becomes 26, remainder 0, giving "Z" and
                // stopping; 26 becomes 27, giving "A" then "A" again, so "AA".
                temp = columnNo % 26;
                alphabet = _ALPHABET[temp].ToString() + alphabet;
                columnNo = columnNo / 26;
            } while (0 < columnNo && temp != 0);

            return alphabet;
        }

        /// <summary>
        /// 結合している証憑を前へ戻す
        /// </summary>
        private void ButtonPrev_Click(object sender, EventArgs e)
        {
            // Works only on a joined image; unjoined or empty views do nothing.
            if (img証憑.DrSyohyo == null) return;

            DsSyohyo.DaImageRow row = img証憑.DrSyohyo;
            if (string.IsNullOrEmpty(row.LeadJoin)) return;

            // The group's rows come from the loaded data, sorted by JunNo, so pages of a closed
            // group without thumbnails can still be shown.
            DsSyohyo.DaImageRow[] drs = _viewDatas[0].dr
                .Where(r => r.LeadJoin == row.LeadJoin)
                .OrderBy(r => r.JunNo)
                .ToArray();
            if (drs.Length > 1)
            {
                int currentIndex = -1;
                // The current page is found by JunNo inside its group.
                for (int i = 0; i < drs.Length; i++)
                {
                    if (row.JunNo == drs[i].JunNo)
                    {
                        currentIndex = i;
                        break;
                    }
                }
                // On the first page (index 0) there is nothing before it.
                if (currentIndex > 0)
                {
                    DsSyohyo.DaImageRow shohyo = drs[currentIndex - 1];
                    // Shown directly instead of through SelectThumb, so _activeThumb stays on the
                    // thumbnail the group was reached from.
                    DispSyohyo(shohyo);

                    // The highlight moves only if the new page has a thumbnail, which happens when
                    // the group is open.
                    if (_thumbs.Any(r => r.DrSyohyo.Uuid == shohyo.Uuid))
                    {
                        foreach (UcImage img in _thumbs)
                        {
                            img.ImageSelect(shohyo == img.DrSyohyo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 結合している証憑を次へ送る
        /// </summary>
        private void ButtonNext_Click(object sender, EventArgs e)
        {
            // Same checks as ButtonPrev_Click, one page forward.
            if (img証憑.DrSyohyo == null) return;

            DsSyohyo.DaImageRow row = img証憑.DrSyohyo;
            if (string.IsNullOrEmpty(row.LeadJoin)) return;

            DsSyohyo.DaImageRow[] drs = _viewDatas[0].dr
                .Where(r => r.LeadJoin == row.LeadJoin)
                .OrderBy(r => r.JunNo)
                .ToArray();
            if (drs.Length > 1)
            {
                int currentIndex = -1;
                for (int i = 0; i < drs.Length; i++)
                {
                    if (row.JunNo == drs[i].JunNo)
                    {
                        currentIndex = i;
                        break;
                    }
                }
                // The last page has no next page; -1 means the shown row was not found in its
                // group.
                if (currentIndex != -1 && currentIndex < (drs.Length - 1))
                {
                    DsSyohyo.DaImageRow shohyo = drs[currentIndex + 1];
                    DispSyohyo(shohyo);

                    if (_thumbs.Any(r => r.DrSyohyo.Uuid == shohyo.Uuid))
                    {
                        foreach (UcImage img in _thumbs)
                        {
                            img.ImageSelect(shohyo == img.DrSyohyo);
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns timGetImage, which the designer created with this container, so the
            // download timer is disposed with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
