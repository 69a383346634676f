/*
 * Runs the document-image viewer window: it keeps one data set per tab (two fixed tabs for
 * unlinked and linked rows, then one tab per entry opened later), builds thumbnail controls for
 * the active tab only, and shows the chosen row in img証憑 with its number, memo and linked entry
 * number. Buttons and keys go through CViewerAction, while messages and the image timer go through
 * DoAction, which starts a background thread that calls Invoke so the Action switch always runs on
 * the UI thread. Link changes go out through CCom.SendMsg, and their results come back as actions
 * that update the local link data and redraw. Window bounds, zoom ratios and the number line are
 * read from CEV1Ini in the constructor and written back in FormClosing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Reflection;
using System.IO;
using Evnevo.EV1.UControl;

namespace Evnevo.EV1
{
    public partial class FSyohyoView : Form
    {
        #region メンバー
        /// <summary>
        /// Dataset shared with CData; taken from _data.DsSyohyo in the constructor and handed to
        /// CImageDownloader.SaveSyohyoData when the form closes.
        /// </summary>
        private SyohyoData.DsSyohyo _dsSyohyo;
        private CData _data;
        /// <summary>
        /// Set by a title-bar MouseDown only while that panel's pin button is active, and cleared
        /// on every MouseUp, so a panel can be dragged only while it is pinned.
        /// </summary>
        private bool mouseDownFlg = false;
        /// <summary>
        /// Whether the number line and its track bar are shown; toggled by btn操作ライン and SLINE_DISP,
        /// and saved to the ini file as "1" or "0".
        /// </summary>
        private bool _bSLineDisp = true;
        /// <summary>
        /// Line label created on first use by InitLine and added to pnl証憑画像; it stays null until
        /// the line is first shown, and SetLine does nothing while it is null.
        /// </summary>
        private Label _objLine = null;
        /// <summary>
        /// Track bar position of the number line, from 0 to tbar証憑ライン.Maximum; loaded from SLinePos
        /// and saved back only while the line is shown.
        /// </summary>
        private int _nLinePos = 0;
        /// <summary>
        /// Created once by SetPopHint; FormInit calls SetPopHint, so it exists before the mouse can
        /// enter lbl証憑番号.
        /// </summary>
        private ToolTip _ttipTipHelp = null;
        /// <summary>
        /// Entry head the viewer compares against: SetDennoColor checks its denno, and
        /// LINK_DECIDE_UPDATE checks its Result.
        /// </summary>
        private DT_NOTICE_SWK_HEAD _curSwkHead = new DT_NOTICE_SWK_HEAD();
        /// <summary>
        /// 伝処理信情報
        /// </summary>
        public DT_NOTICE_SWK_HEAD CurSwkHead
        {
            get { return _curSwkHead; }
            set { _curSwkHead = value; }
        }
        /// <summary>
        /// Public backing list for CurSwkItems.
        /// </summary>
        public List<DT_NOTICE_SWK_ITEM> _curSwkItems = new List<DT_NOTICE_SWK_ITEM>();
        /// <summary>
        /// 伝処理信情報
        /// </summary>
        public List<DT_NOTICE_SWK_ITEM> CurSwkItems
        {
            get { return _curSwkItems; }
            set { _curSwkItems = value; }
        }
        
        /// <summary>
        /// Index 0 holds unlinked rows, index 1 linked rows, and each index from 2 up one opened
        /// entry; the list is kept in step with _tabButton, so both always use the same index for
        /// the same tab.
        /// </summary>
        private List<VIEWDATA> _viewDatas = new List<VIEWDATA>();
        /// <summary>
        /// Tab buttons in the same order as _viewDatas; RemoveTab removes the same index from both
        /// lists.
        /// </summary>
        private List<UcTabButton> _tabButton = new List<UcTabButton>();
        /// <summary>
        /// Thumbnail controls of the active tab only, in layout order; _activeThumb and the
        /// index-based SelectThumb overload index into this list.
        /// </summary>
        public List<UcImage> _thumbs = new List<UcImage>();
        /// <summary>
        /// Index of the active tab in _viewDatas and _tabButton.
        /// </summary>
        private int _actTab = 0;
        /// <summary>
        /// Index into _thumbs of the selected thumbnail; SelectThumb(int) clamps it to the list.
        /// </summary>
        private int _activeThumb = 0;
        /// <summary>
        /// Zoom percentage of the main image; clamped at construction, kept equal to img証憑.SizeRitu
        /// after each image action, and saved as SizeView on close.
        /// </summary>
        private int _viewRitu = 100;
        /// <summary>
        /// Zoom percentage of the thumbnails, clamped to the CComDef thumbnail range both at load
        /// and in ZoomThumnaineImage.
        /// </summary>
        private int _thumbRitu = 100;
        /// <summary>
        /// Last bounds seen while the window was not minimized; FormClosing saves these when the
        /// form closes minimized, so the stored size is not that of the minimized window.
        /// </summary>
        private Rectangle _formRect;
        /// <summary>
        /// Set when SyohyoMoveSelect stops the image timer; SelectTab and SyohyoMoveSelect's
        /// finally restart the timer and clear the flag.
        /// </summary>
        public bool downloadTimerStop;
        /// <summary>
        /// Set in FormClosed so RestImgFile stops calling Invoke on a closed form.
        /// </summary>
        public bool isClose;
        /// <summary>
        /// Single timer shared by all thumbnails, used to wait one system double-click time before
        /// acting on a single click.
        /// </summary>
        private Timer clickTimer;    // クリック回数制御用Timer
        /// <summary>
        /// Set by ImgThumb_DoubleClick so a pending Tick does not also act as a single click.
        /// </summary>
        private bool doubleClickFlag; // ダブルクリックフラグ
        /// <summary>
        /// Sender and arguments of the most recent thumbnail click, read by the timer's Tick when
        /// it fires.
        /// </summary>
        private object lastClickSender;
        private EventArgs lastClickArgs;
        #endregion

        #region クラス
        /// <summary>
        /// Data behind one tab: its kind, the image rows to show, and for an opened entry its
        /// serial number, entry number and flags; SwkSerNo and denno are 0 for the two fixed tabs.
        /// </summary>
        private class VIEWDATA
        {
            public E_TAB_KIND tabKind;
            public SyohyoData.DsSyohyo.DaImageRow[] dr;
            /// <summary>
            /// Serial number used to find an entry's tab again, in SyohyoMoveSelect and
            /// SyohyoRefineShow, and to refetch its rows in ReGetViewData.
            /// </summary>
            public int SwkSerNo;
            public int denno;
            public Int16 Result;
            public Int16 isEdit;
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public FSyohyoView(CData data)
        {
            // Kept before InitializeComponent because the rest of the constructor reads the ini
            // settings and dataset through _data.
            _data = data;
            // Creates the designer controls; every handler below is attached to them, so it must
            // run first.
            InitializeComponent();

            #region イベント
            //Fromイベント
            this.FormClosed += FSyohyoView_FormClosed;
            // The closing handler can cancel the close while a download is running.
            this.FormClosing += FSyohyoView_FormClosing;
            this.SizeChanged += FSyohyoView_SizeChanged;
            this.KeyDown += FSyohyoView_KeyDown;

            //Splitter位置
            this.spl証憑.SplitterMoved += Spl証憑_SplitterMoved;

            //タイトル
            //証憑ヘルプボタン
            this.btnHelp.ButtonClick += ButtonFunc_Click;
            //証憑操作ボタン
            this.btn拡大.ButtonClick += ButtonFunc_Click;
            // Every function button below shares ButtonFunc_Click, which tells them apart by
            // sender.
            this.btn縮小.ButtonClick += ButtonFunc_Click;
            this.btn右回転.ButtonClick += ButtonFunc_Click;
            this.btnピン留め.ButtonClick += ButtonFunc_Click;
            this.btn紐付.ButtonClick += ButtonFunc_Click;
            //サムネイル操作ボタン
            this.btnサムネイル領域拡大.ButtonClick += ButtonFunc_Click;
            this.btnサムネイル領域縮小.ButtonClick += ButtonFunc_Click;
            //添付資料
            this.btn添付資料.ButtonClick += ButtonFunc_Click;
            //タブボタン
            //タブ左
            this.btnタブ左.ButtonClick += Btnタブ左_Click;
            //タブ右
            this.btnタブ右.ButtonClick += Btnタブ右_Click;
            //自動貼付
            this.btn自動貼付.ButtonClick += ButtonFunc_Click;
            //連動表示
            this.btn連動表示.ButtonClick += ButtonFunc_Click;
            //前頁へ
            this.btn前頁.ButtonClick += this.ButtonPrev_Click;   
            //次頁へ
            this.btn次頁.ButtonClick += this.ButtonNext_Click;   

            //証憑操作
            //伝票詳細ジャンプ
            this.lnk紐付済の伝票.LinkClicked += Lnk紐付済の伝票_LinkClicked;
            //証憑詳細ジャンプ
            this.lnk紐付済の証憑.LinkClicked += Lnk紐付済の証憑_LinkClicked;
            // Double-clicking the main image asks for a link change, just as a thumbnail
            // double-click does.
            this.img証憑.ImageDoubleClick += Img証憑_ImageDoubleClick;
            //操作パネル
            //証憑ヘルプ
            this.btn操作パネル_証憑_閉じる.ButtonClick += ButtonFunc_Click;
            // The close buttons' inactive colours are set here over the designer values, and
            // SetActive(false) applies them at once.
            this.btn操作パネル_証憑_閉じる.UpNonActBackColor = Color.WhiteSmoke;
            this.btn操作パネル_証憑_閉じる.UpNonActForeColor = Color.Gray;
            this.btn操作パネル_証憑_閉じる.SetActive(false);

            // Pin buttons show blue with white text when active and a light background when not;
            // ButtonFunc_Click toggles them.
            this.btn操作パネル_証憑_ピン留め.ButtonClick += ButtonFunc_Click;
            this.btn操作パネル_証憑_ピン留め.UpActBackColor = Color.CornflowerBlue;
            this.btn操作パネル_証憑_ピン留め.UpNonActBackColor = Color.WhiteSmoke;
            this.btn操作パネル_証憑_ピン留め.UpActForeColor = Color.White;
            this.btn操作パネル_証憑_ピン留め.UpNonActForeColor = Color.Gray;
            this.btn操作パネル_証憑_ピン留め.SetActive(false);
            
            //サムネイル
            this.btn操作パネル_サムネイル_閉じる.ButtonClick += ButtonFunc_Click;
            // Same close and pin set-up for the thumbnail operation panel.
            this.btn操作パネル_サムネイル_閉じる.UpNonActBackColor = Color.WhiteSmoke;
            this.btn操作パネル_サムネイル_閉じる.UpNonActForeColor = Color.Gray;
            this.btn操作パネル_サムネイル_閉じる.SetActive(false);
            this.btn操作パネル_サムネイル_ピン留め.ButtonClick += ButtonFunc_Click;
            this.btn操作パネル_サムネイル_ピン留め.UpActBackColor = Color.CornflowerBlue;
            this.btn操作パネル_サムネイル_ピン留め.UpNonActBackColor = Color.WhiteSmoke;
            this.btn操作パネル_サムネイル_ピン留め.UpActForeColor = Color.White;
            this.btn操作パネル_サムネイル_ピン留め.UpNonActForeColor = Color.Gray;
            this.btn操作パネル_サムネイル_ピン留め.SetActive(false);

            //操作パネルPanel
            this.pnl操作パネル_サムネイル_Title.MouseDown += Pnl操作パネル_サムネイル_Title_MouseDown;
            // The title bars act as drag handles: MouseDown arms the drag, and MouseUp moves the
            // panel to the cursor.
            this.pnl操作パネル_サムネイル_Title.MouseUp += Pnl操作パネル_サムネイル_Title_MouseUp;
            this.pnl操作パネル_証憑_Title.MouseDown += Pnl操作パネル_証憑_Title_MouseDown;
            this.pnl操作パネル_証憑_Title.MouseUp += Pnl操作パネル_証憑_Title_MouseUp;
            //操作パネル証憑
            this.pnl証憑IMG.MouseMove += Pnl証憑画像_MouseMove;
            // Mouse moves over the image panel, the image control and the image's own move event
            // all go to the same handler, so the auto panel reacts wherever the cursor is inside
            // the image area.
            this.pnl証憑画像.MouseMove += Pnl証憑画像_MouseMove;
            this.img証憑.MouseMove += Pnl証憑画像_MouseMove;
            this.img証憑.ImageMouseMove += Pnl証憑画像_MouseMove;
            //操作パネルButton
            foreach (Control ctl in this.pnl操作パネル_証憑.Controls)
            {
                // Each child of the image operation panel also reports its mouse moves; when the
                // cursor is over the panel, the handler finds it inside the panel bounds and keeps
                // the panel shown.
                ctl.MouseMove += Pnl証憑画像_MouseMove;
            }

            //操作パネルサムネイル
            this.pnlサムネイル_IMG用.MouseMove += Pnlサムネイル_MouseMove;
            // Thumbnails created later subscribe to Pnlサムネイル_MouseMove themselves in
            // MakeThumbsControl; here only the panel and its operation controls present at
            // construction are wired.
            foreach (Control ctl in this.pnl操作パネル_サムネイル.Controls)
            {
                ctl.MouseMove += Pnlサムネイル_MouseMove;
            }

            //証憑番号
            this.tbar証憑ライン.ValueChanged += Tbar証憑ライン_ValueChanged;
            // Hovering the number label shows the entry-number hint for 3 seconds.
            this.lbl証憑番号.MouseEnter += new System.EventHandler(this.lbl証憑番号_MouseEnter);

            // Image-download timer; it runs only after StartDownloadTimer or ReStartDownloadTimer
            // is called.
            this.timGetImage.Tick += timGetImage_Tick;

            #endregion イベント

            //ini設定
            this._dsSyohyo = _data.DsSyohyo;
            // Saved zoom values are read as percentages and clamped below, so a value outside the
            // allowed range is pulled to the nearest bound.
            this._viewRitu = CCom.ToInt(CEV1Ini.Instance.SizeView);
            this._thumbRitu = CCom.ToInt(CEV1Ini.Instance.SizeThumbnail);

            // Main-image zoom is clamped to C_SIZE_MIN..C_SIZE_MAX.
            if (this._viewRitu < CComDef.C_SIZE_MIN)
            {
                this._viewRitu = CComDef.C_SIZE_MIN;
            }
            if (this._viewRitu > CComDef.C_SIZE_MAX)
            {
                this._viewRitu = CComDef.C_SIZE_MAX;
            }
            // Thumbnail zoom is clamped to C_THUMB_SIZE_MIN..C_THUMB_SIZE_MAX.
            if (this._thumbRitu < CComDef.C_THUMB_SIZE_MIN)
            {
                this._thumbRitu = CComDef.C_THUMB_SIZE_MIN;
            }
            if (this._thumbRitu > CComDef.C_THUMB_SIZE_MAX)
            {
                this._thumbRitu = CComDef.C_THUMB_SIZE_MAX;
            }

            //証憑番号ライン
            _bSLineDisp = (CEV1Ini.Instance.SLineDisp == "1" ? true : false);
            // TryParse leaves _nLinePos at 0 when the saved text is not a number.
            int.TryParse(CEV1Ini.Instance.SLinePos, out _nLinePos);
            this.btn操作ライン.ButtonClick += ButtonFunc_Click;
            this.btn操作ライン.UpActBackColor = Color.CornflowerBlue;
            this.btn操作ライン.UpActForeColor = Color.White;
            this.btn操作ライン.UpNonActBackColor = Color.Gray;
            this.btn操作ライン.UpNonActForeColor = Color.White;
            // The button starts in the state saved by the last session.
            this.btn操作ライン.SetActive(_bSLineDisp);

            //サムネイルへのコントロール登録情報の初期化
            _data.dicThumbImage = new Dictionary<string, UcImage>();
            //タブデータ初期化
            this.InitTabData();

            // FormInit runs after InitTabData because InitTab builds one tab button per _viewDatas
            // entry, and ClearSyohyo walks the _thumbs list that InitTabData creates.
            this.FormInit();
        }


        #region イベントハンドラ
        // フォームが閉じられる時の処理
        private void FSyohyoView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 画像の保存のためサーバー通信中は閉じられない様にする
            if (CData.Instance.Downloading)
            {
                // The close is refused outright; the user has to close again once the download is
                // done.
                e.Cancel = true;
                return;
            }

            //Ini編集
            CEV1Ini ini = CEV1Ini.Instance;
            // Saves the auto-paste and gearing flags as "1" or "0".
            ini.ModeRendohyoji = _data.Gearing == true ? "1" : "0";
            ini.ModeJidotenpu = _data.AutoPaste == true ? "1" : "0";
            //位置、サイズ
            if (this.WindowState == FormWindowState.Minimized)
            {
                // A minimized window is saved with its last normal bounds from _formRect,
                // formatted as "left,top,width,height".
                ini.SizeForm = string.Format("{0},{1},{2},{3}",
                    _formRect.Left,
                    _formRect.Top,
                    _formRect.Width,
                    _formRect.Height);
            }
            else
            {
                ini.SizeForm = string.Format("{0},{1},{2},{3}",
                    this.Left,
                    this.Top,
                    this.Width,
                    this.Height);
            }
            // Thumbnail area width, reapplied in FormInit.
            ini.SizeSprit = pnlサムネイル.Width.ToString();
            ini.SizeView = _viewRitu.ToString();
            ini.SizeThumbnail = _thumbRitu.ToString();
            // The line position is saved only while the line is shown; a hidden line saves
            // position "0".
            if (_bSLineDisp == true)
            {
                ini.SLineDisp = "1";
                ini.SLinePos = this.tbar証憑ライン.Value.ToString();
            }
            else
            {
                ini.SLineDisp = "0";
                ini.SLinePos = "0";
            }
            //証憑データ保存
            CImageDownloader imageDownloader = new CImageDownloader();
            // Writes the image dataset through CImageDownloader before the form goes away.
            imageDownloader.SaveSyohyoData(this._dsSyohyo);
        }

        private void FSyohyoView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The click timer is stopped and disposed here, since it exists only after the first
            // thumbnail click.
            if(this.clickTimer != null)
            {
                this.clickTimer.Stop();
                this.clickTimer.Dispose();
                this.clickTimer = null;
            }

            //自動画像取得タイマが動いている場合は停止
            if (IsEnabledTimer() == true)
            {
                // Stops automatic image fetching so no Tick runs after the form is closed.
                StopDownloadTimer();
            }

            //証憑ビューワーが消えた
            isClose = true;

            // Sends ID_REQ_END through CViewerAction once the viewer has closed.
            MSG msg = new MSG();
            msg.id = MSGID.ID_REQ_END;
            CViewerAction action = new CViewerAction();
            action.Action(msg);
        }

        private void FSyohyoView_SizeChanged(object sender, EventArgs e)
        {
            // Bounds are recorded only when not minimized, so _formRect keeps the last normal
            // size; afterwards SetLine(0) recomputes the line's pixel position for the new track
            // bar height.
            if (this.WindowState != FormWindowState.Minimized)
            {
                _formRect = this.Bounds;
            }

            //サイズ変更後に証憑番号ラインの補正
            this.SetLine(0);
        }

        private void FSyohyoView_KeyDown(object sender, KeyEventArgs e)
        {
            CViewerAction action = new CViewerAction();
            // Folds the key and its modifiers into one Keys value in the same form as the buttons'
            // UpFuncKey values, so a shortcut and its button reach DoKeyAction identically;
            // Ctrl+N, for example, becomes Keys.N | Keys.Control, the value the designer gives
            // btn縮小.
            Keys keys = e.KeyCode
                | (e.Control ? Keys.Control : Keys.None)
                | (e.Shift ? Keys.Shift : Keys.None)
                | (e.Alt ? Keys.Alt : Keys.None);
            action.DoKeyAction(keys);
        }

        /// <summary>
        /// 各種機能ボタンの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonFunc_Click(object sender, EventArgs e)
        {
            // The checks run in order: the buttons with special handling come first because they
            // are UcIconButtons too and would otherwise fall into the generic branch that sends
            // their UpFuncKey.
            CViewerAction action = new CViewerAction();
            // Compared exactly by type below, so only UcIconButton and UcTextButton themselves
            // reach the generic branches.
            Type typ = sender.GetType();
            if (sender == this.btn自動貼付)
            {
                // Auto-paste and gearing buttons send their shortcut key, the same path as
                // pressing Ctrl+F11 or Ctrl+F12.
                action.DoKeyAction(this.btn自動貼付.UpFuncKey);
            }
            else if (sender == this.btn連動表示)
            {
                action.DoKeyAction(this.btn連動表示.UpFuncKey);
            }
            else if (sender == this.btn操作パネル_サムネイル_ピン留め ||
                sender == this.btn操作パネル_証憑_ピン留め)
            {
                // Pinning only flips the button state; MouseMove and the title-bar MouseDown read
                // UpIsActive to decide whether the panel auto-hides or can be dragged.
                UcIconButton btn = (UcIconButton)sender;
                btn.SetActive(!btn.UpIsActive);
            }
            else if(sender == this.btn操作パネル_サムネイル_閉じる)
            {
                ((Control)sender).Parent.Parent.Hide();
                // The close button sits in the title panel, which sits in the operation panel, so
                // Parent.Parent is the panel being hidden; it is also unpinned so auto-show works
                // again.
                this.btn操作パネル_サムネイル_ピン留め.SetActive(false);
            }
            else if(sender == this.btn操作パネル_証憑_閉じる)
            {
                ((Control)sender).Parent.Parent.Hide();
                this.btn操作パネル_証憑_ピン留め.SetActive(false);
            }
            else if (sender == this.btn操作ライン)
            {
                // Flips both the button and the flag, then InitLine shows or hides the line and
                // track bar to match.
                UcIconButton btn = (UcIconButton)sender;
                btn.SetActive(!btn.UpIsActive);
                this._bSLineDisp = !this._bSLineDisp;
                InitLine();
            }
            else if (typ.Equals(typeof(UcIconButton)))
            {
                // Any other icon button forwards its UpFuncKey, so btn紐付 acts as Ctrl+Space and
                // btnHelp as Ctrl+F1.
                action.DoKeyAction(((UcIconButton)sender).UpFuncKey);
            }
            else if (typ.Equals(typeof(UcTextButton)))
            {
                action.DoKeyAction(((UcTextButton)sender).UpFuncKey);
            }
        }

        /// <summary>
        /// タブ左のクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btnタブ左_Click(object sender, EventArgs e)
        {
            //左のタブを表示
            this.BackTab();
        }

        /// <summary>
        /// タブ右のクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btnタブ右_Click(object sender, EventArgs e)
        {
            //右のタブを表示
            this.NextTab(false);
        }

        /// <summary>
        /// 紐付済の伝票キークリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Lnk紐付済の伝票_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //選択伝票の末尾でのMA1NARROWメッセージ送信
            this.DoAction(E_ACTION.MA1_SWK_NARROW);
        }

        /// <summary>
        /// 紐付済の証憑キークリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Lnk紐付済の証憑_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //選択証憑の末尾での伝票操作通知メッセージ送信
            this.DoAction(E_ACTION.SYOHYO_REFINE);
        }

        /// <summary>
        /// サムネイルクリック
        /// ※サムネイルクリックとダブルクリックを判別するためのコントロール
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImgThumb_Click(object sender, EventArgs e)
        {
            // Only the latest click is remembered; the timer's Tick acts on it.
            this.lastClickSender = sender;
            this.lastClickArgs = e;

            // The timer is created on the first click only and reused after that; its Tick handler
            // is attached just once.
            if (this.clickTimer == null)
            {
                this.clickTimer = new Timer();
                // Waiting one system double-click time lets a second click turn into a
                // double-click before the single-click action runs.
                this.clickTimer.Interval = SystemInformation.DoubleClickTime;  // タイマー周期 { システム設定と同じ }
                this.clickTimer.Tick += (s, ev) =>
                {
                    // Stopped first so each wait produces at most one single-click action.
                    this.clickTimer.Stop();
                    // ダブルクリック動作が行われていない場合、クリックイベントを呼び出す
                    if (!this.doubleClickFlag)
                    {
                        // Runs the click only when no double-click arrived during the wait.
                        this.OnThumbClick(this.lastClickSender, this.lastClickArgs);
                    }
                    this.doubleClickFlag = false;
                };
            }

            // 2回目のクリックの場合はタイマーを再起動
            this.clickTimer.Stop();
            // Each click restarts the wait, so the single-click action runs only after one full
            // double-click time with no further clicks.
            this.clickTimer.Start();
        }
        private void OnThumbClick(object sender, EventArgs e)
        {
            // JoinInfo is read as "page/count"; a first part of 1 marks the first page of a joined
            // group, which toggles the group open or closed, and any other page is simply
            // selected. For "1/3" the group toggles; for "2/3" or an unjoined row the thumbnail is
            // selected.
            SyohyoData.DsSyohyo.DaImageRow row = ((UcImage)sender).DrSyohyo;
            // The old state is captured first because the loop below also flips this row's own
            // expand flag.
            bool expand = row.expand;
            string uuid = row.Uuid;
            string[] str = row.JoinInfo.Split(new char[] { '/' });
            if (str.Length >= 2 && int.Parse(str[0]) == 1)
            {
                //クリックした添付の先頭
                SyohyoData.DsSyohyo.DaImageRow[] rows = 
                    this._viewDatas[this._actTab].dr;
                // Every row of the active tab in the same group gets the same new expand value, so
                // the whole group opens or closes together.
                for (int cnt = 0; cnt < rows.Length; cnt++)
                {
                    if (rows[cnt].LeadJoin == row.LeadJoin)
                    {
                        rows[cnt].expand = !expand;
                    }
                }
                //サムネイル再表示
                ShowThumbs(this._actTab, false);

                // Rebuilding shifts thumbnail positions, so the clicked row is found again by Uuid
                // and selected at its new index.
                for (int cnt = 0; cnt < _thumbs.Count; cnt++)
                {
                    if (this._thumbs[cnt].DrSyohyo.Uuid == uuid)
                    {
                        SelectThumb(cnt);
                        return;
                    }
                }
            }
            else
            {
                SelectThumb((UcImage)sender);
            }
        }

        /// <summary>
        /// サムネイルダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImgThumb_DoubleClick(object sender, EventArgs e)
        {
            //クリックタイマーのキャンセル
            this.doubleClickFlag = true;
            // The flag is set before the timer stops, so a Tick already queued still skips the
            // single-click action.
            if(this.clickTimer != null)
            {
                this.clickTimer.Stop();
            }
            // The thumbnail is shown first because ChangeLinkAsk works on the image in img証憑.
            SelectThumb((UcImage)sender);
            ChangeLinkAsk();
            this.doubleClickFlag = false;
        }

        /// <summary>
        /// サムネイル領域のサイズ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spl証憑_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Moving the splitter only relays the existing thumbnails; nothing is rebuilt.
            ShowThumbsResize();
        }

        /// <summary>
        /// タブクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTab_Click(object sender, EventArgs e)
        {
            // GetTabNo returns 0 for a button it cannot find, so such a click lands on the first
            // tab.
            int tabNo = this.GetTabNo((UcTabButton)sender);
            // Clicking the active tab again does nothing, which avoids rebuilding its thumbnails.
            if (tabNo == this._actTab) { return; }

            //タブ表示
            this.SelectTab(tabNo, 0);
        }

        /// <summary>
        /// タブを閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTabClose_Click(object sender, EventArgs e)
        {
            //タブ削除
            this.RemoveTab((UcTabButton)sender);
        }

        /// <summary>
        /// 証憑画像ダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Img証憑_ImageDoubleClick(object sender, EventArgs e)
        {
            ChangeLinkAsk();
        }

        /// <summary>
        /// 操作パネル_証憑の表示・非表示切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnl証憑画像_MouseMove(object sender, MouseEventArgs e)
        {
            // A pinned panel stays where it is and is never auto-hidden.
            if(this.btn操作パネル_証憑_ピン留め.UpIsActive == true)
            {
                return;
            }
            // The cursor is taken from Cursor.Position and converted to pnl証憑画像 coordinates,
            // because the event may come from a child control with its own coordinates; side 1
            // tests the right edge.
            Point p = this.pnl証憑画像.PointToClient(Cursor.Position);
            this.MouseMove_ActPanel(this.pnl証憑画像, this.pnl操作パネル_証憑, p, 1);
        }

        /// <summary>
        /// 操作パネル_サムネイルの表示・非表示切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnlサムネイル_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.btn操作パネル_サムネイル_ピン留め.UpIsActive == true)
            {
                return;
            }
            // Side 0 tests the left edge of the thumbnail area.
            Point p = this.pnlサムネイル_IMG用.PointToClient(Cursor.Position);
            this.MouseMove_ActPanel(this.pnlサムネイル_IMG用, this.pnl操作パネル_サムネイル, p, 0);
        }

        /// <summary>
        /// 操作パネル_サムネイル_タイトルのマウスダウン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnl操作パネル_サムネイル_Title_MouseDown(object sender, MouseEventArgs e)
        {
            // Dragging starts only while the panel is pinned.
            if (this.btn操作パネル_サムネイル_ピン留め.UpIsActive == false)
            {
                return;
            }
            this.ActPanel_MouseDown();
        }

        /// <summary>
        /// 操作パネル_サムネイル_タイトルのマウスアップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnl操作パネル_サムネイル_Title_MouseUp(object sender, MouseEventArgs e)
        {
            // MouseUp always calls through; ActPanel_MouseUp moves the panel only when MouseDown
            // armed the drag.
            this.ActPanel_MouseUp(this.pnl操作パネル_サムネイル);
        }

        /// <summary>
        /// 操作パネル_証憑_タイトルのマウスダウン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnl操作パネル_証憑_Title_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.btn操作パネル_証憑_ピン留め.UpIsActive == false)
            {
                return;
            }
            this.ActPanel_MouseDown();
        }

        /// <summary>
        /// 操作パネル_証憑_タイトルのマウスアップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnl操作パネル_証憑_Title_MouseUp(object sender, MouseEventArgs e)
        {
            this.ActPanel_MouseUp(this.pnl操作パネル_証憑);
        }

        /// <summary>
        /// 証憑番号ラインの変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tbar証憑ライン_ValueChanged(object sender, EventArgs e)
        {
            // Any change of the track bar, by the user or by code, moves the line label.
            this.SetLine(0);
        }

        private void timGetImage_Tick(object sender, EventArgs e)
        {
            // A tick is skipped while a download is running or while a link request is pending.
            if (!CData.Instance.Downloading && !CData.Instance.IsExecMsgSwk)
            {
                this.DoAction(E_ACTION.SYOHYO_DOWNLOAD_IMGFILE);
            }
            // Every tick puts the interval back to the configured wait, so the 100 ms set by
            // OnStartDownloadTimer applies to the first tick only.
            this.timGetImage.Interval = Properties.Settings.Default.GetFileTimerWait;
        }
        #endregion イベントハンドラ

        #region 操作ディスパッチ
        /// <summary>
        /// アクションを受け付けてスレッドを分ける。
        /// アクションの内容は【ThreadAction】で実行されます。
        /// </summary>
        /// <param name="action"></param>
        /// <param name="param"></param>
        /// <param name="param2"></param>
        public void DoAction(E_ACTION action, Object param = null, Object param2 = null)
        {
            // Each action gets its own background thread, which Invokes back onto the UI thread;
            // DoAction returns before the action has run, so callers cannot rely on its effects
            // right after the call.
            System.Threading.Thread ths = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ThreadAction));
            // A background thread does not keep the process alive after the form closes.
            ths.IsBackground = true;
            ACT_PARAM act = new ACT_PARAM();
            act.action = action;
            act.param = param;
            act.param2 = param2;

            ths.Start(act);
        }

        /// <summary>
        /// Delegate type used to Invoke Action with its parameter from the worker thread.
        /// </summary>
        private delegate void delgateAction(ACT_PARAM param);
        /// <summary>
        /// アクションを呼び出します
        /// </summary>
        /// <param name="action"></param>
        /// <param name="param"></param>
        private void ThreadAction(object param)
        {
            // Invoke blocks the worker thread until Action finishes on the UI thread; any
            // exception from Invoke, such as one raised once the form is disposed, is swallowed
            // here.
            try
            {
                this.Invoke(new delgateAction(this.Action), param);
            }
            catch { }
        }

        /// <summary>
        /// アクション
        /// </summary>
        /// <param name="action"></param>
        /// <param name="param"></param>
        private void Action(ACT_PARAM param)
        {
            E_ACTION action = param.action;
            // IsActionExec returns true for every action, so this check never stops one.
            if (this.IsActionExec(action) == false)
            {
                return;
            }
            try
            {
                switch (action)
                {
                    case E_ACTION.HELP:
                        this.ShowHelp();
                        break;
                    case E_ACTION.INIT_SHOW:
                        this.InitShow(0);
                        break;
                    case E_ACTION.MOVE_FIRST:
                    case E_ACTION.MOVE_BACK:
                    case E_ACTION.MOVE_NEXT:
                    case E_ACTION.MOVE_LAST:
                        // param.param must hold a boxed int giving the step size for MOVE_BACK and
                        // MOVE_NEXT.
                        this.SelectThumb(action, (int)param.param);
                        break;
                    case E_ACTION.IMAGE_SIZE_UP:
                    case E_ACTION.IMAGE_SIZE_DOWN:
                    case E_ACTION.IMAGE_ROLL_RIGHT:
                    case E_ACTION.IMAGE_ROLL_LEFT:
                    case E_ACTION.IMAGE_SIZE_FIT:
                    case E_ACTION.IMAGE_POTITION:
                        this.ImageActionSyohyo(action, param.param);
                        // The zoom is copied back after each image action so DispSyohyo does not
                        // reload at the old zoom and FormClosing saves the current one.
                        _viewRitu = this.img証憑.SizeRitu;
                        break;
                    case E_ACTION.ATTACH_SHOW:
                        this.ShowAttachFile();
                        break;
                    case E_ACTION.MOVE_SELECT:
                        // While the display is pinned, an outside request to move the selection is
                        // ignored.
                        if (_data.Pin == true)
                        {
                            break;
                        }
                        this.SyohyoMoveSelect((object[])param.param);
                        break;
                    case E_ACTION.SYOHYO_AUTO_PASTE:
                        // Re-applies _data.AutoPaste as it stands: the notification is sent and
                        // the button updated to match.
                        this.SetAutoPaste(_data.AutoPaste);
                        break;
                    case E_ACTION.SYOHYO_GEARING:
                        this.SetGearing(_data.Gearing);
                        break;
                    case E_ACTION.SYOHYO_LINK_CHANGE_ASK:
                        this.ChangeLinkAsk();
                        break;
                    case E_ACTION.SYOHYO_LINK_CHANGE:
                        this.ChangeLink((object[])param.param);
                        break;
                    case E_ACTION.SYOHYO_PIN:
                        this.SetSyohyoPin();
                        break;
                    case E_ACTION.SYOHYO_REFINE:
                        this.SyohyoRefine();
                        break;
                    case E_ACTION.SYOHYO_REFINE_SHOW:
                        this.SyohyoRefineShow((object[])param.param);
                        break;
                    case E_ACTION.SYOHYO_CLEAR:
                        this.ClearSyohyo();
                        break;
                    case E_ACTION.SYOHYO_REDRAW_DENNO:
                        {
                            // Parameter layout: element 0 is the entry number and element 1 the
                            // keys of the rows to relabel.
                            object[] oParam = (object[])param.param;
                            int denno = (int)oParam[0];
                            Guid[] uuids = (Guid[])oParam[1];
                            this.RedrawSyohyoDenno(denno, uuids);
                        }
                        break;
                    case E_ACTION.MA1_SWK_NARROW:
                        // The key label is visible only while DispSyohyo shows an image whose
                        // status is 0 or 1, so the request goes out only for such an image.
                        if (this.lbl紐付済の伝票キー.Visible == true)
                        {
                            //証憑に紐づいた伝票を表示
                            this.SwkNarrow();
                        }
                        break;
                    case E_ACTION.DATA_READ:
                        //新しいデータ取得
                        this.ReGetViewData();
                        break;
                    case E_ACTION.DECIDE_LINK_TEMP:
                        //データ設置(仮)
                        {
                            // A temporary link is recorded locally only when the notice names an
                            // entry, by serial number or entry number; afterwards the number label
                            // is redrawn if the linked image is on display.
                            DT_NOTICE_LINK_TEMP dt = (DT_NOTICE_LINK_TEMP)param.param;
                            if(dt.SwkSerNo != 0 || dt.denno != 0)
                            {
                                PRM_LINK_UPDATE prm = new PRM_LINK_UPDATE();
                                prm.swkSerNo = dt.SwkSerNo;
                                prm.denno = (short)dt.denno;
                                prm.shohyoKey = dt.ShohyoKey;
                                prm.status = E_SYOHYO_STATUS.KARI_DECIDE;
                                this.LinkStatusUpdate(prm);
                                Guid[] uuid = { new Guid(dt.ShohyoKey) };
                                this.RedrawSyohyoDenno(dt.denno, uuid);
                            }
                        }
                        break;
                    case E_ACTION.DECIDE_LINK_TEMP_CAN:
                        //データ解除(仮)
                        {
                            DT_NOTICE_LINK_TEMP dt = (DT_NOTICE_LINK_TEMP)param.param;
                            // Cancelling a temporary link drops it locally, then SelectTab
                            // rebuilds the current tab and selects its first thumbnail.
                            if(dt.SwkSerNo != 0 || dt.denno != 0)
                            {
                                PRM_LINK_UPDATE prm = new PRM_LINK_UPDATE();
                                prm.swkSerNo = dt.SwkSerNo;
                                prm.denno = (short)dt.denno;
                                prm.shohyoKey = dt.ShohyoKey;
                                prm.status = E_SYOHYO_STATUS.KARI_CAN;
                                this.LinkStatusUpdate(prm);
                                this.SelectTab(this._actTab, 0);
                            }
                        }
                        break;
                    case E_ACTION.LINK_DECIDE_UPDATE:
                        //データ設置
                        {
                            // The update is applied to local link data before the tab is
                            // refreshed.
                            PRM_LINK_UPDATE prm = (PRM_LINK_UPDATE)param.param;
                            this.LinkStatusUpdate(prm);

                            // A tab at index 2 or above that has no serial number yet takes the
                            // one from the update.
                            if (this._actTab >= 2
                                && this._viewDatas[this._actTab].SwkSerNo == 0
                                && prm.swkSerNo > 0)
                            {
                                //未処理タブの場合
                                this._viewDatas[this._actTab].SwkSerNo = prm.swkSerNo;
                            }
                            // The tab is rebuilt unless the display is pinned while the current
                            // entry head's Result is 1.
                            if (this._data.Pin == false
                                || this.CurSwkHead.Result != 1)
                            {
                                this.SelectTab(this._actTab, 0);
                            }
                        }
                        break;
                    case E_ACTION.DECIDE_LINK_TEMP_MULTI:
                        //PDFの場合の末尾連動時
                        {
                            // param holds the head and param2 the item list; every item becomes a
                            // temporary link for the same entry.
                            DT_NOTICE_LINK_TEMP_MULTI_HEAD head = (DT_NOTICE_LINK_TEMP_MULTI_HEAD)param.param;
                            List<DT_NOTICE_LINK_TEMP_MULTI_ITEM> items = (List<DT_NOTICE_LINK_TEMP_MULTI_ITEM>)param.param2;
                            if (head.SwkSerNo != 0 || head.denno != 0)
                            {
                                List<PRM_LINK_UPDATE> prms = new List<PRM_LINK_UPDATE>();
                                foreach (DT_NOTICE_LINK_TEMP_MULTI_ITEM item in items)
                                {
                                    PRM_LINK_UPDATE prm = new PRM_LINK_UPDATE();
                                    prm.swkSerNo = head.SwkSerNo;
                                    prm.denno = (short)head.denno;
                                    prm.shohyoKey = item.ShohyoKey;
                                    prm.status = E_SYOHYO_STATUS.KARI_DECIDE;
                                    prms.Add(prm);
                                }
                                this.LinkStatusUpdate(prms);
                                // Only the first item's key is passed on; RedrawSyohyoDenno acts
                                // only if that row is the one on display.
                                Guid[] uuids = { new Guid(items[0].ShohyoKey) };
                                this.RedrawSyohyoDenno(head.denno, uuids);
                            }
                        }
                        break;
                    case E_ACTION.DECIDE_LINK_TEMP_CAN_MULTI:
                        //PDFの場合の末尾連動解除(仮)
                        {
                            // Multi-row cancel: each item's link is removed, then the current tab
                            // is rebuilt.
                            DT_NOTICE_LINK_CAN_TEMP_MULTI_HEAD head = (DT_NOTICE_LINK_CAN_TEMP_MULTI_HEAD)param.param;
                            List<DT_NOTICE_LINK_CAN_TEMP_MULTI_ITEM> items = (List<DT_NOTICE_LINK_CAN_TEMP_MULTI_ITEM>)param.param2;
                            if (head.SwkSerNo != 0 || head.denno != 0)
                            {
                                List<PRM_LINK_UPDATE> prms = new List<PRM_LINK_UPDATE>();
                                foreach (DT_NOTICE_LINK_CAN_TEMP_MULTI_ITEM item in items)
                                {
                                    PRM_LINK_UPDATE prm = new PRM_LINK_UPDATE();
                                    prm.swkSerNo = head.SwkSerNo;
                                    prm.denno = (short)head.denno;
                                    prm.shohyoKey = item.ShohyoKey;
                                    prm.status = E_SYOHYO_STATUS.KARI_CAN;
                                    prms.Add(prm);
                                }
                                this.LinkStatusUpdate(prms);
                                this.SelectTab(this._actTab, 0);
                            }
                        }
                        break;
                    // Both thumbnail zoom actions share ZoomThumnaineImage, which tells them apart
                    // by the action value.
                    case E_ACTION.TUM_IMAGE_SIZE_UP:
                        this.ZoomThumnaineImage(action);
                        break;
                    case E_ACTION.TUM_IMAGE_SIZE_DOWN:
                        this.ZoomThumnaineImage(action);
                        break;
                    case E_ACTION.SELECT_SWK_NOTEND:
                        //未処理タブ選択
                        if (this._actTab != 0)
                        {
                            this.SelectTab(0, 0);
                        }
                        break;
                    case E_ACTION.SELECT_SWK_END:
                        //処理タブ選択
                        if (this._actTab != 1)
                        {
                            this.SelectTab(1, 0);
                        }
                        break;
                    case E_ACTION.SELECT_ACTTAB_FIRST_SWK:
                        //現在選択タブのサムネイルの先頭を選択
                        this.SelectTab(this._actTab, 0);
                        break;
                    case E_ACTION.FOLDER_CHANGE_LOOP:
                        //前ループ右サムネイルの表示
                        this.NextTab(true);
                        break;
                    case E_ACTION.FOLDER_CHANGE_NEXT:
                        //右サムネイルの表示
                        this.NextTab(false);
                        break;
                    case E_ACTION.FOLDER_CHANGE_BACK:
                        //左サムネイルの表示
                        this.BackTab();
                        break;
                    case E_ACTION.FOLDER_CLOSE:
                        //タブを閉じる
                        this.RemoveTab(this._tabButton[this._actTab]);
                        break;
                    case E_ACTION.SLINE_DISP:
                        // Same toggle as btn操作ライン, reached here through an action.
                        this._bSLineDisp = !this._bSLineDisp;
                        this.btn操作ライン.SetActive(_bSLineDisp);
                        this.InitLine();
                        break;
                    case E_ACTION.SLINE_UP:
                        // SLINE_UP passes -1; SetLine subtracts it, so the track bar value rises
                        // by 1 and the line moves up one step.
                        this.SetLine(-1);
                        break;
                    case E_ACTION.SLINE_DOWN:
                        this.SetLine(1);
                        break;
                    case E_ACTION.SYOHYO_DOWNLOAD_IMGFILE:
                        // Sends IDW_DOWNLOAD_IMG through CViewerAction unless a download is
                        // already running.
                        if (CData.Instance.Downloading == false)  // ダウンロード中はスキップ
                        {
                            CViewerAction cva = new CViewerAction();
                            MSG msg = new MSG()
                            {
                                id = MSGID.IDW_DOWNLOAD_IMG, // ダウンロード要求  
                            };
                            cva.Action(msg);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure inside an action is logged under this method's name and not
                // rethrown.
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private List<System.Guid> OnGetNonImageList()
        {
            // Gathers keys of rows still lacking an image in three passes; each pass returns as
            // soon as it has found something, so later passes run only when earlier ones found
            // nothing.
            List<Guid> guidList = new List<Guid>();
            int count = 0;

            // 自動表示画像が存在しない場合、連続画像サーチを優先
            if (this._activeThumb > 0 && this._thumbs[this._activeThumb].IsNoImage)
            {
                // First pass, run only when the selected thumbnail (not the first) has no image:
                // scans from two before it to the end and takes up to 10. With _activeThumb 5 the
                // scan starts at index 3.
                for (int i = this._activeThumb - 2; i < this._thumbs.Count; i++)
                {
                    // Starting two back can go below 0 when _activeThumb is 1; those indexes are
                    // skipped.
                    if (i < 0) continue;
                    if (this._thumbs[i].IsNoImage)
                    {
                        guidList.Add(new Guid(this._thumbs[i].DrSyohyo.Uuid));
                        if ((count += 1) >= 10) break;
                    }
                }
            }
            if (count > 0)
                return guidList;
            // 「現在のフォルダ」内のイメージが存在しない場合、存在するまで繰り返し
            foreach (Evnevo.EV1.UControl.UcImage thumb in this._thumbs)
            {
                // Second pass: any thumbnail of the active tab without an image, up to
                // GetFileBlockSize keys.
                if (thumb.IsNoImage)
                {
                    guidList.Add(new Guid(thumb.DrSyohyo.Uuid));
                    if ((count += 1) >= Properties.Settings.Default.GetFileBlockSize) break;
                }
            }
            if (count > 0)
                return guidList;
            // それでもなお、イメージが存在しない場合、LocalFolder直下以下全てを見に行く
            foreach (VIEWDATA vd in this._viewDatas)
            {
                // Third pass covers every tab's rows and checks the file on disk rather than the
                // thumbnail state; tabs whose rows are not loaded are skipped.
                if (vd.dr == null) continue;
                foreach (Evnevo.EV1.SyohyoData.DsSyohyo.DaImageRow dr in vd.dr)
                {
                    if (!File.Exists(dr.FileName))
                    {
                        guidList.Add(new Guid(dr.Uuid));
                        if ((count += 1) >= Properties.Settings.Default.GetFileBlockSize) break;
                    }
                }
            }
            return guidList;
        }

        public List<Guid> GetNonImageList()
        {
            // Runs the search on the UI thread and blocks the calling thread until the list is
            // ready.
            return (List<Guid>)this.Invoke(new DelegateGetNonImageList(this.OnGetNonImageList));
        }

        private void OnRestImgFile()
        {
            // After images arrive, reloads only the thumbnails and main image that had none.
            foreach (UcImage thumb in this._thumbs)
            {
                if (thumb.IsNoImage)
                {
                    thumb.Action(E_ACTION.INIT_SHOW);
                }
            }
            if (this.img証憑.IsNoImage)
            {
                this.img証憑.Action(E_ACTION.INIT_SHOW);
            }
        }


        public delegate System.Collections.Generic.List<Guid> DelegateGetNonImageList();

        public delegate void DelegateRestImgFile();

        public void RestImgFile()
        {
            // Returns once FormClosed has run, so no Invoke is made on a closed form.
            if (isClose == true) return;
            // DelegateStartDownloadTimer is used because its signature matches OnRestImgFile.
            this.Invoke(new DelegateStartDownloadTimer(this.OnRestImgFile));
        }

        public delegate void DelegateStartDownloadTimer();

        /// <summary>
        /// 画面の初期化
        /// </summary>
        /// <returns></returns>
        private bool FormInit()
        {
            try
            {
                // Layout stays suspended while docking, sizes and panels are set; the finally
                // block resumes it even after an error.
                this.SuspendLayout();
                // The window cannot be made smaller than 600 by 500.
                this.MinimumSize = new Size(600, 500);

                //全ボタンフォント初期化
                foreach (Control ct in CCom.GetAllControls(this))
                {
                    // Only controls whose type is exactly UcIconButton are switched out of design
                    // mode and given their font.
                    if (ct.GetType().Equals(typeof(UcIconButton)))
                    {
                        ((UcIconButton)ct)._designMode = false;
                        ((UcIconButton)ct).SetFont();
                    }
                }

                // Docking is set at run time; the designer places these panels at fixed positions.
                this.pnlタイトル.Dock = DockStyle.Top;

                this.pnl証憑MAIN.Dock = DockStyle.Fill;
                this.pnlタブBase.Dock = DockStyle.Fill;

                //imgSyohyoは枠サイズによって変更
                this.img証憑.Location = new Point(0, 0);
                // The main image fills the panel height and all but 10 pixels of its width, then
                // follows the panel through its four-side anchor.
                this.img証憑.Height = this.pnl証憑画像.Height;
                this.img証憑.Width = this.pnl証憑画像.Width - 10;
                //Splitter移動用にAnchor追加
                this.img証憑.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));

                // Brought to the front so the operation panels overlay the image and the
                // thumbnails.
                this.pnl操作パネル_証憑.BringToFront();
                this.pnl操作パネル_サムネイル.BringToFront();

                //Ini設定
                CEV1Ini ini = CEV1Ini.Instance;
                //フォーム位置
                string[] formAxis = ini.SizeForm.Split(new char[] { ',' });
                // Saved bounds are applied only when all four parts are present; otherwise the
                // designer size stays.
                if (formAxis.Length == 4)
                {
                    this.Left = CCom.ToInt(formAxis[0]);
                    this.Top = CCom.ToInt(formAxis[1]);
                    this.Width = CCom.ToInt(formAxis[2]);
                    this.Height = CCom.ToInt(formAxis[3]);
                }
                //表示中画面に含まれていない場合は中央へ
                bool isSetDisp = false;
                // The window counts as on screen if any of its corners lies inside some screen, or
                // if it spans a screen completely in width or in height.
                foreach (Screen screen in Screen.AllScreens)
                {
                    Rectangle scrRect = screen.Bounds;
                    if ((this.Left >= scrRect.Left && this.Left <= scrRect.Right
                        && this.Top >= scrRect.Top && this.Top <= scrRect.Bottom)
                        || (this.Right >= scrRect.Left && this.Right <= scrRect.Right
                        && this.Top >= scrRect.Top && this.Top <= scrRect.Bottom)
                        || (this.Left >= scrRect.Left && this.Left <= scrRect.Right
                        && this.Bottom >= scrRect.Top && this.Bottom <= scrRect.Bottom)
                        || (this.Right >= scrRect.Left && this.Right <= scrRect.Right
                        && this.Bottom >= scrRect.Top && this.Bottom <= scrRect.Bottom)
                        || (this.Left < scrRect.Left && this.Right > scrRect.Right)
                        || (this.Top < scrRect.Top && this.Bottom > scrRect.Bottom))
                    {
                        isSetDisp = true;
                        break;
                    }
                }
                if (isSetDisp == false)
                {
                    // An off-screen window is moved to the top-left corner of the working area
                    // nearest its current location.
                    Rectangle workingRectangle = Screen.GetWorkingArea(this.Location);
                    this.Location = new Point(
                        workingRectangle.Left,
                        workingRectangle.Top);
                }

                //自動貼付・連動表示
                this.btn自動貼付.SetActive(_data.AutoPaste);
                this.btn連動表示.SetActive(_data.Gearing);
                //操作パネル
                if (Properties.Settings.Default.PanelAuto == 1)
                {
                    // Auto mode hides both panels until the cursor reaches an edge; otherwise they
                    // stay visible without title bars and shrink by the title height, so 120
                    // becomes 106 and 225 becomes 211 with the designer sizes.
                    this.pnl操作パネル_サムネイル.Visible = false;
                    this.pnl操作パネル_証憑.Visible = false;
                }
                else
                {
                    this.pnl操作パネル_サムネイル.Height -= this.pnl操作パネル_サムネイル_Title.Height;
                    this.pnl操作パネル_サムネイル_Title.Visible = false;
                    this.pnl操作パネル_サムネイル.Visible = true;
                    this.pnl操作パネル_証憑.Height -= this.pnl操作パネル_証憑_Title.Height;
                    this.pnl操作パネル_証憑_Title.Visible = false;
                    this.pnl操作パネル_証憑.Visible = true;
                }
                //証憑ビューワー非表示
                this.ClearSyohyo();
                //タブ設定
                this.InitTab();
                // Layout is resumed before the splitter width is set, so the width test below
                // reads pnl証憑IMG's docked size.
                this.ResumeLayout();

                // The saved width is used only if the image area is wider than it by more than 50
                // pixels; otherwise the thumbnail area becomes the image width minus 50. With an
                // image area of 498, a saved 180 stays 180, while a saved 600 becomes 448.
                this.pnlサムネイル.Width = this.pnl証憑IMG.ClientSize.Width > CCom.ToInt(ini.SizeSprit)+50 ? CCom.ToInt(ini.SizeSprit) : this.pnl証憑IMG.ClientSize.Width - 50;

                //証憑番号ライン
                InitLine();

                //Helpコメント
                SetPopHint();
            }
            catch (Exception ex)
            {
                // Errors are logged and FormInit still returns true.
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                this.ResumeLayout();
            }

            return true;
        }

        /// <summary>
        /// 画面の初期化
        /// </summary>
        /// <param name="tabNo"></param>
        /// <returns></returns>
        private bool InitShow(int tabNo)
        {
            // Resets the viewer to the two fixed tabs with fresh data.
            this._actTab = tabNo;

            // Per-entry tab buttons are dropped with their data, so _tabButton matches the two
            // fixed tabs.
            for (int cnt = this._tabButton.Count - 1; cnt >= 2; cnt--)
            {
                // Buttons are removed from the end down to index 2, leaving the fixed tabs in
                // place.
                this.pnlタブ内部.Controls.Remove(this._tabButton[cnt]);
                this._tabButton.RemoveAt(cnt);
            }
            //タブデータ初期化
            this.InitTabData();
            // With only the fixed tabs left, this sets the inner strip width to two C_TAB_WIDTH1.
            this.RefreshTabPotision();

            //タブ選択
            this.SelectTab(0, 0);

            return true;
        }

        /// <summary>
        /// タブ用データの初期化
        /// </summary>
        private void InitTabData()
        {
            // Rebuilds the two fixed entries from scratch; any opened-entry data is dropped, so
            // callers must drop the matching tab buttons too.
            this._viewDatas.Clear();
            VIEWDATA view = new VIEWDATA()
            {
                tabKind = E_TAB_KIND.LINK_NONE,
                dr = CCom.GetViewData(E_TAB_KIND.LINK_NONE),
                denno = 0,
                SwkSerNo = 0,
                Result = 0,
                isEdit = 0
            };
            this._viewDatas.Add(view);
            view = new VIEWDATA()
            {
                tabKind = E_TAB_KIND.LINK,
                dr = CCom.GetViewData(E_TAB_KIND.LINK),
                denno = 0,
                SwkSerNo = 0,
                Result = 0,
                isEdit = 0
            };
            this._viewDatas.Add(view);

            // A new list replaces the old one; the old thumbnail controls remain in the panel
            // until ShowThumbs clears it.
            this._thumbs = new List<UcImage>();
        }

        private void ReGetViewData()
        {
            // Fixed tabs are refetched by kind, opened tabs by their serial number.
            this._viewDatas[0].dr = CCom.GetViewData(E_TAB_KIND.LINK_NONE);
            this._viewDatas[1].dr = CCom.GetViewData(E_TAB_KIND.LINK);
            for (int i = 2; i < this._viewDatas.Count; i++)
            {
                this._viewDatas[i].dr = CCom.GetViewDataBySwkSerNo(this._viewDatas[i].SwkSerNo);
            }
        }

        /// <summary>
        /// タブ初期化
        /// </summary>
        private void InitTab()
        {
            // Builds one button per _viewDatas entry, side by side from the left; at start-up that
            // means the two fixed tabs.
            int width = CComDef.C_TAB_WIDTH1;
            int wLeft = 0;
            this.pnlタブ内部.Top = 0;
            this.pnlタブ内部.Height = this.pnlタブBase.Height;
            this.pnlタブ内部.Left = wLeft;
            // The inner strip is exactly as wide as all its buttons; SelectTab slides it inside
            // pnlタブBase to bring the active tab into view.
            this.pnlタブ内部.Width = width * this._viewDatas.Count;

            for (int i = 0; i < this._viewDatas.Count; i++)
            {
                VIEWDATA view = this._viewDatas[i];
                UcTabButton tab = new UcTabButton()
                {
                    Top = 0,
                    Height = this.pnlタブBase.Height,
                    Width = width,
                    Left = wLeft,
                    TabIndex = 0,
                    UpIconSize = 16,
                    UpFontSizeFunc = 9,
                    Visible = true,
                };
                switch (view.tabKind)
                {
                    case E_TAB_KIND.LINK_NONE:
                        tab.UpTabKind = E_TAB_KIND.LINK_NONE;
                        tab.UpIcon = E_ICON.LINK_NONE;
                        tab.UpTitle = CComDef.C_TAB_TITLE_MI;
                        tab.UpDispFuncKey = true;
                        // The unlinked tab shows Ctrl+F7 and the linked tab Ctrl+F8; neither can
                        // be closed.
                        tab.UpFuncKey = Keys.F7 | Keys.Control;
                        tab.UpDispCloseButton = false;
                        break;
                    case E_TAB_KIND.LINK:
                        tab.UpTabKind = E_TAB_KIND.LINK;
                        tab.UpIcon = E_ICON.LINK;
                        tab.UpTitle = CComDef.C_TAB_TITLE_SUMI;
                        tab.UpDispFuncKey = true;
                        tab.UpFuncKey = Keys.F8 | Keys.Control;
                        tab.UpDispCloseButton = false;
                        break;
                }
                tab.BackColor = Color.Gray;
                tab.SetFont();
                tab.SetActive(false);
                // Clicks go to BtnTab_Click, which finds the tab index by button identity.
                tab.ButtonClick += BtnTab_Click;
                this.pnlタブ内部.Controls.Add(tab);
                wLeft += width;
                // Added in the same order as _viewDatas so both lists share indexes.
                this._tabButton.Add(tab);
            }
        }

        /// <summary>
        /// 証憑表示位置の移動
        /// </summary>
        /// <param name="param"></param>
        private void SyohyoMoveSelect(object[] param)
        {
            // Shows the image matching an entry notice; the image timer is paused during the move
            // and resumed afterwards.
            try
            {
                //画像取得タイマをストップ
                if (CData.Instance.Gearing == true)
                {
                    // Only with gearing on: a running timer is stopped and downloadTimerStop set,
                    // so SelectTab or the finally block restarts it.
                    if (IsEnabledTimer() == true)
                    {
                        StopDownloadTimer();
                        downloadTimerStop = true;
                    }
                }

                // Element 0 is the entry head, element 1 its items; the first item's key names the
                // image to show.
                DT_NOTICE_SWK_HEAD head = (DT_NOTICE_SWK_HEAD)param[0];
                List<DT_NOTICE_SWK_ITEM> items = (List<DT_NOTICE_SWK_ITEM>)param[1];

                // With no items nothing moves; the finally block still restarts the timer.
                if (items == null || items.Count == 0)
                {
                    return;
                }

                int targetTab = -1;
                // Only opened-entry tabs (index 2 up) are searched for the entry's serial number.
                for (int cnt = 2; cnt < this._viewDatas.Count; cnt++)
                {
                    if (this._viewDatas[cnt].SwkSerNo == head.SwkSerNo)
                    {
                        targetTab = cnt;
                        break;
                    }
                }
                // A found tab always has an index of at least 2, so a value above 0 means found;
                // the row is then matched by its key in "N" form, 32 hex digits without hyphens.
                if (targetTab > 0)
                {
                    for (int cnt = 0;
                        cnt < this._viewDatas[targetTab].dr.Length;
                        cnt++)
                    {
                        if (this._viewDatas[targetTab].dr[cnt].Uuid
                            == new Guid(items[0].ShohyoKey).ToString("N"))
                        {
                            this.SelectTab(targetTab, cnt);
                            break;
                        }
                    }
                }
                else
                {
                    // With no opened tab for the entry, the image is looked up in the fixed tabs
                    // instead.
                    this.SelectThumb(new Guid(items[0].ShohyoKey));
                }
                //証憑情報表示
                int denno = head.denno;
                // Entry numbers show as four digits, so 26 becomes "0026"; 0 or less clears the
                // label.
                this.lbl紐付伝票.Text = denno > 0 ? denno.ToString("0000") : "";
                this.SetDennoColor();
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Restarts the timer if this method stopped it, even after an error.
                if (this.downloadTimerStop == true)
                {
                    this.ReStartDownloadTimer();
                    this.downloadTimerStop = false;
                }
            }
        }

        /// <summary>
        /// サーバーに伝票操作通知
        /// </summary>
        private void SyohyoRefine()
        {
            // Mode 0 is set before ID_REQ_CUR_SWK goes out; ChangeLinkAsk sends the same request
            // with mode 1, so the mode tells the two requests apart.
            CData.Instance.Mode_ReqCurSwk = 0; // Mode_ReqCurSwk = REFINE_MODE
            CCom.SendMsg(this._data.HandleMa1, MSGID.ID_REQ_CUR_SWK, null, null);
        }

        private void SyohyoRefineShow(object[] param)
        {
            try
            {
                // Element 0 is the current entry head, element 1 its items.
                DT_NOTICE_CUR_SWK_HEAD head = (DT_NOTICE_CUR_SWK_HEAD)param[0];
                List<DT_NOTICE_CUR_SWK_ITEM> items = (List<DT_NOTICE_CUR_SWK_ITEM>)param[1];
                int targetTab = -1;
                // An entry already open in a tab reuses that tab.
                for (int cnt = 2; cnt < this._viewDatas.Count; cnt++)
                {
                    if (this._viewDatas[cnt].SwkSerNo == head.SwkSerNo)
                    {
                        targetTab = cnt;
                        break;
                    }
                }

                // A new tab is added to the right of the last button, and the strip is widened by
                // one C_TAB_WIDTH2; its rows are loaded below.
                if (targetTab < 0)
                {
                    VIEWDATA view = new VIEWDATA()
                    {
                        tabKind = E_TAB_KIND.REFINE,
                        denno = head.denno,
                        SwkSerNo = head.SwkSerNo,
                        Result = head.Result,
                        isEdit = head.isEdit
                    };
                    this._viewDatas.Add(view);

                    int width = CComDef.C_TAB_WIDTH2;
                    int wLeft = this._tabButton[this._tabButton.Count - 1].Right;
                    this.pnlタブ内部.Width += width;
                    UcTabButton tab = new UcTabButton()
                    {
                        UpTabKind = E_TAB_KIND.REFINE,
                        Top = 0,
                        Height = this.pnlタブBase.Height,
                        Width = width,
                        Left = wLeft,
                        TabIndex = 0,
                        UpIconSize = 16,
                        UpFontSizeFunc = 9,
                        Visible = true
                    };
                    tab.UpIcon = E_ICON.DENPYO_FILE;
                    // The title includes the entry number when there is one, otherwise the
                    // no-number title.
                    tab.UpTitle = head.denno > 0 ? string.Format(CComDef.C_TAB_TITLE_DENPYO, head.denno) : CComDef.C_TAB_TITLE_DENPYO_NONE;
                    tab.UpDispFuncKey = false;
                    tab.UpFuncKey = Keys.None;
                    tab.UpDispCloseButton = true;
                    tab.ButtonCloseClick += BtnTabClose_Click;
                    tab.BackColor = Color.Gray;
                    tab.SetFont();
                    tab.ButtonClick += BtnTab_Click;
                    this.pnlタブ内部.Controls.Add(tab);
                    tab.BringToFront();
                    this._tabButton.Add(tab);
                    // The new button and its data were appended together, so both share this last
                    // index.
                    targetTab = this._tabButton.Count - 1;
                }

                // Activates only the target tab; SelectTab with -1 builds its thumbnails without
                // selecting one.
                for (int cnt = 0; cnt < this._viewDatas.Count; cnt++)
                {
                    if (cnt == targetTab)
                    {
                        this._tabButton[cnt].SetActive(true);

                        //サムネイルを表示する
                        this.SelectTab(cnt, -1);
                    }
                    else
                    {
                        this._tabButton[cnt].SetActive(false);
                    }
                }

                // Rows are fetched by serial number, and every joined row is marked expanded so
                // each page of a group gets its own thumbnail.
                this._viewDatas[targetTab].dr = CCom.GetViewDataBySwkSerNo(head.SwkSerNo);
                for (int cnt = 0; cnt < this._viewDatas[targetTab].dr.Length; cnt++)
                {
                    if (this._viewDatas[targetTab].dr[cnt].LeadJoin != "")
                    {
                        this._viewDatas[targetTab].dr[cnt].expand = true;
                    }
                }
                // Rebuilds the thumbnails with the expanded rows.
                this.ShowThumbs(targetTab);
                string uuid = "";
                // The first item flagged select == 1 decides which image is shown; with none
                // flagged nothing is selected.
                for (int cnt = 0; cnt < items.Count; cnt++)
                {
                    if (items[cnt].select == 1)
                    {
                        uuid = new Guid(items[cnt].ShohyoKey).ToString("N");
                        break;
                    }
                }
                // The flagged row's index in dr is passed as the thumbnail index; the pin is
                // released afterwards.
                if (uuid != "")
                {
                    for (int cnt = 0; cnt < this._viewDatas[targetTab].dr.Length; cnt++)
                    {
                        if (this._viewDatas[targetTab].dr[cnt].Uuid == uuid)
                        {
                            this.SelectThumb(cnt);
                            break;
                        }
                    }
                }

                //表示固定の解除
                this.SetSyohyoPin(false);
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// タブ削除時のタブの位置を修正
        /// </summary>
        private void RefreshTabPotision()
        {
            // Opened tabs follow the two fixed ones: index 2 sits at 2 × C_TAB_WIDTH1, index 3 at
            // that plus C_TAB_WIDTH2, and so on.
            for (int cnt = 2; cnt < this._tabButton.Count; cnt++)
            {
                this._tabButton[cnt].Left = CComDef.C_TAB_WIDTH1 * 2 + CComDef.C_TAB_WIDTH2 * (cnt - 2);
            }

            // Strip width is the two fixed widths plus one C_TAB_WIDTH2 per opened tab.
            this.pnlタブ内部.Width = CComDef.C_TAB_WIDTH1 * 2 + CComDef.C_TAB_WIDTH2 * (this._tabButton.Count - 2);
        }

        /// <summary>
        /// サムネイルの作成
        /// </summary>
        private void MakeThumbsControl(int tab = -1, bool isReget = true)
        {
            // Only the list is emptied here; the controls themselves are removed by ShowThumbs.
            try
            {
                this.RemoveThumbImageControls();

                //サムネイル作成
                for (int cnt1 = 0; cnt1 < this._viewDatas.Count; cnt1++)
                {
                    // -1 builds every tab; otherwise only the given tab.
                    if (tab == -1 || cnt1 == tab)
                    {
                        // With isReget set, every tab's rows are refetched before the thumbnails
                        // are built.
                        if (isReget == true)
                        {
                            this.ReGetViewData();
                        }
                        //表示対象取得
                        VIEWDATA view= this._viewDatas[cnt1];
                        //表示
                        SyohyoData.DsSyohyo.DaImageRow[] drs = view.dr;
                        //先頭行判別用
                        string[] lst = new string[] { };
                        // Collects distinct group keys in first-seen order; each group's index
                        // becomes its letter label through ToAlphabet, so the first group is "A"
                        // and the second "B".
                        foreach (SyohyoData.DsSyohyo.DaImageRow dr in drs)
                        {
                            if (dr.LeadJoin != "" && !lst.Contains(dr.LeadJoin))
                            {
                                Array.Resize(ref lst, lst.Length + 1);
                                lst[lst.Length - 1] = dr.LeadJoin;
                            }
                        }
                        for (int cnt = 0; cnt < view.dr.Length; cnt++)
                        {
                            SyohyoData.DsSyohyo.DaImageRow dr = view.dr[cnt];
                            // Only rows whose file extension matches C_EXT_JPG_, compared in upper
                            // case, get a thumbnail.
                            if (Path.GetExtension(dr.FileName).ToUpper().CompareTo(CComDef.C_EXT_JPG_) == 0)
                            {
                                string[] str = dr.JoinInfo.Split('/');
                                // A row gets a thumbnail if it is not joined, is the first page of
                                // a group, or belongs to an expanded group; pages of a closed
                                // group are hidden behind the first page.
                                if (str.Length < 2            ||     // 未結合
                                    int.Parse(str[0]) == 1    ||     // 結合親
                                    dr.expand)                       // 結合子
                                {
                                    //使いまわしならつかう
                                    string viewKey = dr.EviNo;

                                    // A control already registered under this number is reused
                                    // instead of creating a new one.
                                    if (_data.dicThumbImage.ContainsKey(viewKey))
                                    {
                                        UcImage cImg = _data.dicThumbImage[viewKey];
                                        cImg.Visible = false;
                                        _data.dicThumbImage.Add(viewKey, cImg);
                                        _thumbs.Add(cImg);
                                    }
                                    else
                                    {
                                        // New thumbnails get click, double-click and mouse-move
                                        // handlers so they take part in selection and auto panel
                                        // display.
                                        UcImage cImg = new UcImage()
                                        {
                                            DrSyohyo = dr,
                                            IsThumb = true,
                                            SizeRitu = 100,
                                            JoinGroup = (dr.LeadJoin != "" ? this.ToAlphabet(Array.IndexOf(lst, dr.LeadJoin)) : "")
                                        };
                                        cImg.Visible = false;
                                        cImg.ImageClick += this.ImgThumb_Click;
                                        cImg.ImageDoubleClick += this.ImgThumb_DoubleClick;
                                        cImg.MouseMove += new MouseEventHandler(this.Pnlサムネイル_MouseMove);
                                        cImg.ImageMouseMove += new MouseEventHandler(this.Pnlサムネイル_MouseMove);
                                        this._thumbs.Add(cImg);
                                    }
                                }
                            }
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
                // Forces a collection after each rebuild, when many old thumbnail controls may
                // have been dropped.
                System.GC.Collect();
            }
        }

        /// <summary>
        /// サムネイル表示
        /// </summary>
        /// <param name="tab">描画するタブ</param>
        /// <param name="isReget">データ再取得区分</param>
        private void ShowThumbs(int tab, bool isReget = true)
        {
            // Processes pending window messages before the rebuild starts.
            Application.DoEvents();
            try
            {
                //ちらつき防止
                this.SuspendLayout();
                // The panel is hidden while its controls are replaced, to avoid flicker.
                this.pnlサムネイル_IMG用.Visible = false;

                //サムネイル再作成
                this.MakeThumbsControl(tab, isReget);

                // Old controls are taken off the panel, and those not in the new list are
                // disposed; reused ones are added back below.
                List<UcImage> oldThumbs = this.pnlサムネイル_IMG用.Controls.OfType<UcImage>().ToList();
                this.pnlサムネイル_IMG用.Controls.Clear();
                foreach (UcImage oldThumb in oldThumbs)
                {
                    if (!this._thumbs.Contains(oldThumb))
                    {
                        oldThumb.Dispose();
                    }
                }

                // A tab with no thumbnails clears the main display too.
                if (this._thumbs.Count == 0)
                {
                    this.ClearSyohyo();
                }
                else
                {
                    //サムネイルを登録
                    //サイズ計算
                    Point startPoint = new Point(5, 5);
                    // Thumbnail size is the base size scaled by _thumbRitu; the column count is
                    // how many width-plus-5 cells fit, at least one. A 180-pixel panel with
                    // 100-pixel thumbnails gives 180 / 105 = 1.7, truncated to 1 column.
                    Size valueImgSize = GetSize(CComDef.C_THUMB_SIZE, _thumbRitu);
                    int image_col_count = (int)Math.Truncate((double)this.pnlサムネイル_IMG用.Width / (double)(valueImgSize.Width + 5));
                    if (image_col_count < 1)
                    {
                        image_col_count = 1;
                    }
                    int col_pos = 0;
                    int row_pos = 0;
                    for (int i = 0; i < this._thumbs.Count; i++)
                    {
                        UcImage cImg = this._thumbs[i];
                        if (col_pos >= image_col_count)
                        {
                            row_pos++;
                            col_pos = 0;
                            // Each new row starts thumbnail height plus 10 pixels below the
                            // previous one, the first at Y 5.
                            startPoint.Y = startPoint.Y + valueImgSize.Height + 10;
                        }
                        // Columns start 10 pixels in and step by width plus 5; with 100-pixel
                        // thumbnails column 1 starts at X 115.
                        startPoint.X = (valueImgSize.Width + 5) * col_pos + 10;
                        cImg.SetBounds(startPoint.X, startPoint.Y, valueImgSize.Width, valueImgSize.Height, BoundsSpecified.All);
                        col_pos++;
                        this.pnlサムネイル_IMG用.Controls.Add(cImg);
                        // Scrolling inside each thumbnail is turned off; the panel scrolls as a
                        // whole.
                        cImg.pnlMain.AutoScroll = false;
                        cImg.Visible = true;
                        // Each thumbnail loads its image once placed.
                        cImg.Action(E_ACTION.INIT_SHOW);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                //再表示
                this.pnlサムネイル_IMG用.Visible = true;
                // Layout resumes and the panel is shown again even after an error.
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// サムネイルの表示位置修正
        /// </summary>
        private void ShowThumbsResize()
        {
            try
            {
                // Same layout as ShowThumbs, applied to the existing controls without rebuilding;
                // the scroll position is reset first because positions are computed from the
                // top-left origin.
                this.SuspendLayout();

                //スクロールバーを戻す
                this.pnlサムネイル_IMG用.AutoScrollPosition = new Point(0, 0);

                //サムネイルを登録
                //サイズ計算
                Point startPoint = new Point(5, 5);
                Size valueImgSize = GetSize(CComDef.C_THUMB_SIZE, _thumbRitu);
                int image_col_count = (int)Math.Truncate((double)this.pnlサムネイル_IMG用.Width / (double)(valueImgSize.Width + 5));
                if (image_col_count < 1)
                {
                    image_col_count = 1;
                }
                int col_pos = 0;
                int row_pos = 0;
                for (int i = 0; i < this._thumbs.Count; i++)
                {
                    UcImage cImg = this._thumbs[i];
                    if (col_pos >= image_col_count)
                    {
                        row_pos++;
                        col_pos = 0;
                        startPoint.Y = startPoint.Y + valueImgSize.Height + 10;
                    }
                    startPoint.X = (valueImgSize.Width + 5) * col_pos + 10;
                    cImg.SetBounds(startPoint.X, startPoint.Y, valueImgSize.Width, valueImgSize.Height, BoundsSpecified.All);
                    col_pos++;
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// サムネイル選択
        /// </summary>
        /// <param name="no">サムネイルの位置</param>
        private void SelectThumb(Guid shohyoKey)
        {
            // With thumbnails present, the lookup is skipped when the target is in the same joined
            // group as the selected thumbnail, so the page on display stays.
            if (this._thumbs.Count > 0)
            {
                //証憑を結合で選択
                string targetLeadJoin = "";
                string selectLeadJoin = "";
                string filter = "";
                string order = "GroupNo, JunNo";
                // An empty filter returns every image row, ordered by group and sequence.
                SyohyoData.DsSyohyo.DaImageRow[] rows = CData.Instance.DsSyohyo.DaImage.Select(filter, order);
                foreach (SyohyoData.DsSyohyo.DaImageRow dr in rows)
                {
                    if (dr.Uuid == shohyoKey.ToString("N"))
                    {
                        targetLeadJoin = dr.LeadJoin;
                    }
                    if (this._activeThumb < this._thumbs.Count && dr.Uuid == this._thumbs[this._activeThumb].DrSyohyo.Uuid)
                    {
                        selectLeadJoin = dr.LeadJoin;
                    }
                }
                // Searches only the two fixed tabs; the first tab holding the key is selected at
                // the row's index.
                if (selectLeadJoin == "" || targetLeadJoin != selectLeadJoin)
                {
                    for (int tabCnt = 0; tabCnt < 2; tabCnt++)
                    {
                        for (int cnt = 0; cnt < this._viewDatas[tabCnt].dr.Length; cnt++)
                        {
                            if (this._viewDatas[tabCnt].dr[cnt].Uuid == shohyoKey.ToString("N"))
                            {
                                this.SelectTab(tabCnt, cnt);
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                //シンプルな全件検索に変更
                for (int tabCnt = 0; tabCnt < 2; tabCnt++)
                {
                    // Without thumbnails, the fixed tabs are searched directly.
                    for (int cnt = 0; cnt < this._viewDatas[tabCnt].dr.Length; cnt++)
                    {
                        if (this._viewDatas[tabCnt].dr[cnt].Uuid == shohyoKey.ToString("N"))
                        {
                            this.SelectTab(tabCnt, cnt);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// サムネイル選択(メソッド)
        /// </summary>
        /// <param name="no">サムネイルの位置</param>
        private void SelectThumb(UcImage image)
        {
            // Matched by reference; a control not in _thumbs selects nothing.
            for (int i = 0; i < this._thumbs.Count; i++)
            {
                if (this._thumbs[i] == image)
                {
                    this.SelectThumb(i);
                    break;
                }
            }
        }

        /// <summary>
        /// サムネイル選択(アクション)
        /// </summary>
        /// <param name="action"></param>
        /// <param name="counter"></param>
        private void SelectThumb(E_ACTION action, int counter)
        {
            int selNo;
            switch (action)
            {
                case E_ACTION.MOVE_FIRST:
                    selNo = 0;
                    break;
                case E_ACTION.MOVE_BACK:
                    // MOVE_BACK at the first thumbnail does nothing; otherwise the step is clamped
                    // at 0. From index 3 with a counter of 5, the target is 0.
                    if (this._activeThumb <= 0)
                    {
                        return;
                    }
                    selNo = this._activeThumb - counter;
                    if (selNo < 0)
                    {
                        selNo = 0;
                    }
                    break;
                case E_ACTION.MOVE_NEXT:
                    // MOVE_NEXT at the last thumbnail does nothing; otherwise the step is clamped
                    // to the last index. With 10 thumbnails, index 7 and counter 5 give 9.
                    if (this._activeThumb >= this._thumbs.Count - 1)
                    {
                        return;
                    }
                    selNo = this._activeThumb + counter;
                    if (selNo >= this._thumbs.Count - 1)
                    {
                        selNo = this._thumbs.Count - 1;
                    }
                    break;
                case E_ACTION.MOVE_LAST:
                    // With no thumbnails MOVE_LAST gives -1, which only clears the highlights.
                    selNo = this._thumbs.Count - 1;
                    break;
                default:
                    return;

            }

            this.SelectThumb(selNo);
        }

        /// <summary>
        /// サムネイル移動
        /// </summary>
        /// <param name="no"></param>
        private void SelectThumb(int no)
        {
            try
            {
                SyohyoData.DsSyohyo.DaImageRow dr;
                int denno;
                this.SuspendLayout();

                // A negative index removes every highlight and changes nothing else.
                if (no < 0)
                {
                    //サムネイル位置初期化
                    foreach (UcImage cImg in this._thumbs)
                    {
                        cImg.ImageSelect(false);
                    }
                    return;
                }

                // An index past the end selects the last thumbnail; with none, the index becomes 0
                // and the display is cleared below.
                if (this._thumbs.Count > no)
                {
                    this._activeThumb = no;
                }
                else
                {
                    this._activeThumb = this._thumbs.Count - 1;
                }
                if (this._activeThumb < 0)
                {
                    this._activeThumb = 0;
                }

                foreach (UcImage cImg in this._thumbs)
                {
                    // Highlight is by row identity, so exactly the rows equal to the selected one
                    // light up.
                    cImg.ImageSelect(this._thumbs[this._activeThumb].DrSyohyo == cImg.DrSyohyo);
                }
                dr = this._thumbs.Count > 0 ? this._thumbs[this._activeThumb].DrSyohyo : null;
                denno = 0;
                if (dr != null)
                {
                    // Looks up the entry number linked to the row.
                    CCom.GetDenno(dr.Uuid, out denno);
                }
                this.DispSyohyo(dr, denno);
                // Scrolls the selected thumbnail into view.
                this.ScroolThumb(this._activeThumb);
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// 証憑表示
        /// </summary>
        /// <param name="row"></param>
        /// <param name="denno"></param>
        private void DispSyohyo(SyohyoData.DsSyohyo.DaImageRow row, int denno)
        {
            try
            {
                this.SuspendLayout();

                // No row means nothing to show, so the whole display is cleared.
                if (row == null)
                {
                    this.ClearSyohyo();
                    return;
                }

                // The image is reloaded only for another row or another zoom, and the pin is
                // released then.
                if (this.img証憑.DrSyohyo == null
                    || this.img証憑.DrSyohyo.Uuid != row.Uuid
                    || this.img証憑.SizeRitu != this._viewRitu)
                {
                    this.img証憑.DrSyohyo = row;
                    this.img証憑.SizeRitu = this._viewRitu;
                    this.img証憑.Action(E_ACTION.INIT_SHOW);
                    //表示固定解除
                    this.SetSyohyoPin(false);
                }

                // Every detail label is hidden and emptied first, so only the ones that apply are
                // shown again.
                this.lbl証憑番号.Visible = false;
                this.lbl証憑番号.Text = "";
                this.lnk紐付済の伝票.Visible = false;
                this.lbl紐付済の伝票キー.Visible = false;
                this.lbl紐付伝票ラベル.Visible = false;
                this.lbl紐付伝票.Visible = false;
                this.lbl紐付伝票.Text = "";

                this.lnk紐付済の証憑.Visible = false;
                this.lnk紐付済の証憑キー.Visible = false;
                this.lblメモ.Visible = false;
                this.lblメモ.Text = "";

                if (row != null)
                {
                    this.lbl証憑番号.Visible = true;
                    this.lbl証憑番号.Text = row.EviNo;
                    this.lblメモ.Visible = true;
                    this.lblメモ.Text = row.UserMemo;
                    // Link details and jump links appear only for status 0 or 1.
                    if (row.status == 0 || row.status == 1)
                    {
                        int workDenno = denno;
                        // A negative entry number asks for a fresh lookup by the row's key.
                        if (denno < 0)
                        {
                            CCom.GetDenno(row.Uuid, out workDenno);
                        }

                        //紐付済の伝票へ
                        this.lnk紐付済の伝票.Visible = true;
                        this.lbl紐付済の伝票キー.Visible = true;

                        //紐付伝票
                        if(this._viewDatas[this._actTab].denno > 0)
                        {
                            // An opened-entry tab's own entry number takes precedence over the
                            // row's lookup.
                            workDenno = this._viewDatas[this._actTab].denno;
                        }
                        this.lbl紐付伝票ラベル.Visible = true;
                        this.lbl紐付伝票.Visible = true;
                        // Shown as four digits; zero or less leaves the label empty.
                        this.lbl紐付伝票.Text = workDenno > 0 ? workDenno.ToString("0000") : "";
                        this.SetDennoColor();

                        //紐付済の証憑へ
                        this.lnk紐付済の証憑.Visible = true;
                        this.lnk紐付済の証憑キー.Visible = true;
                    }

                    // For a joined row "n/m", previous appears when n > 1 and next when n < m;
                    // "2/3" shows both, while "3/3" shows only previous.
                    string[] join = row.JoinInfo.Split('/');
                    if (join.Length > 1)
                    {
                        int joinNo = int.Parse(join[0]);
                        int joinCounter = int.Parse(join[1]);
                        this.btn前頁.Visible = joinNo > 1;
                        this.btn次頁.Visible = joinNo < joinCounter;
                    }
                    else
                    {
                        this.btn前頁.Visible = false;
                        this.btn次頁.Visible = false;
                    }

                }

                // Tooltips are reapplied after the labels change.
                this.SetPopHint();
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// 紐付済の伝票項目の描画
        /// </summary>
        /// <param name="denno"></param>
        /// <param name="uuids"></param>
        private void RedrawSyohyoDenno(int denno, Guid[] uuids)
        {
            // Only the entry number label changes, and only if the row on display is among the
            // given keys and has status 0 or 1.
            SyohyoData.DsSyohyo.DaImageRow dr = this.img証憑.DrSyohyo;
            if (dr != null)
            {
                foreach (Guid uuid in uuids)
                {
                    if (dr.Uuid == uuid.ToString("N"))
                    {
                        if (dr.status != 0 && dr.status != 1)
                        {
                            break;
                        }

                        this.lbl紐付伝票.Text = denno > 0 ? denno.ToString("0000") : "";
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 証憑表示の非表示
        /// </summary>
        private void ClearSyohyo()
        {
            // The image control drops its row and repaints empty.
            this.img証憑.DrSyohyo = null;
            this.img証憑.Refresh();

            // SelectThumb(-1) removes all thumbnail highlights.
            this.SelectThumb(-1);
            this.lbl証憑番号.Visible = false;
            this.lnk紐付済の伝票.Visible = false;
            this.lbl紐付済の伝票キー.Visible = false;
            this.lbl紐付伝票ラベル.Visible = false;
            this.lbl紐付伝票.Visible = false;
            this.lnk紐付済の証憑.Visible = false;
            this.lnk紐付済の証憑キー.Visible = false;
            this.lbl証憑番号.Text = "";
            this.lbl紐付伝票.Text = "";
            this.lblメモ.Visible = false;
            this.lblメモ.Text = "";
            // The pin is cleared with the display.
            this.SetSyohyoPin(false);
            this.btn前頁.Visible = false;
            this.btn次頁.Visible = false;
        }

        /// <summary>
        /// 証憑ヘルプ表示
        /// </summary>
        private void ShowHelp()
        {
            try
            {
                // The URL is started as a process, which opens it through its shell association;
                // any failure is ignored.
                string url = Properties.Settings.Default.UrlHelp;
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = url;
                p.Start();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 添付資料を開く
        /// </summary>
        private void ShowAttachFile()
        {
            // Returns quietly when there is nothing to show.
            SyohyoData.DsSyohyo.DaImageRow[] drs = CCom.GetAttachFile();
            //表示対象なし
            if (drs == null)
            {
                return;
            }
            //表示対象が複数見つかった場合は全て処理
            for (int cnt = 0; cnt < drs.Length; cnt++)
            {
                SyohyoData.DsSyohyo.DaImageRow dr = drs[cnt];
                string path = dr.FileName;
                // Each attachment that exists on disk is opened with its associated program;
                // missing files are skipped.
                if (System.IO.File.Exists(path))
                {
                    //関連付けられたアプリケーションで開く
                    System.Diagnostics.Process.Start(path);
                }
            }
        }

        /// <summary>
        /// 自動貼付の設定変更
        /// </summary>
        /// <param name="onoff"></param>
        private void SetAutoPaste(bool onoff)
        {
            // The flag is stored, sent as 1 or 0, and shown on the button.
            this._data.AutoPaste = onoff;
            //設定用コマンド送信
            DT_NOTICE_AUTO_PASTE prmAutoPaste = new DT_NOTICE_AUTO_PASTE();
            prmAutoPaste.OnOff = (short)(this._data.AutoPaste ? 1 : 0);
            CCom.SendMsg(this._data.HandleMa1, MSGID.ID_NOTICE_AUTO_PASTE, prmAutoPaste, null);
            this.btn自動貼付.SetActive(this._data.AutoPaste);
        }

        /// <summary>
        /// 連動表示の設定変更
        /// </summary>
        /// <param name="onoff"></param>
        private void SetGearing(bool onoff)
        {
            // Sends the gearing state with Type 0 and recolours the entry number, since its colour
            // depends on gearing.
            this._data.Gearing = onoff;
            //設定用コマンド送信
            DT_NOTICE_GEARING prmGearing = new DT_NOTICE_GEARING();
            prmGearing.OnOff = (short)(this._data.Gearing ? 1 : 0);
            prmGearing.Type = 0;
            CCom.SendMsg(this._data.HandleMa1, MSGID.ID_NOTICE_GEARING, prmGearing, null);
            this.btn連動表示.SetActive(this._data.Gearing);

            this.SetDennoColor();
        }

        /// <summary>
        /// 選択証憑の最終伝票を送る
        /// </summary>
        private void SwkNarrow()
        {
            // Nothing is requested while no image is shown.
            if (this.img証憑.DrSyohyo == null)
            {
                return;
            }

            SyohyoData.DsSyohyo.DaImageRow dr = this.img証憑.DrSyohyo;
            //証憑に紐付く伝票を検索する
            DT_REQ_SWK_NARROW swk = new DT_REQ_SWK_NARROW();
            // The key is sent as the 16-byte form of the row's Guid.
            swk.ShohyoKey = new Guid(dr.Uuid).ToByteArray();
            CCom.SendMsg(this._data.HandleMa1, MSGID.ID_REQ_SWK_NARROW, swk, null);
        }

        /// <summary>
        /// 紐付け変更依頼
        /// </summary>
        private void ChangeLinkAsk()
        {
            // Mode 1 is set before ID_REQ_CUR_SWK goes out; the reply is handled by ChangeLink.
            if (this.img証憑.DrSyohyo == null)
            {
                return;
            }

            CData.Instance.Mode_ReqCurSwk = 1; // Mode_ReqCurSwk = AUTO_PASTE_MODE
            CCom.SendMsg(this._data.HandleMa1, MSGID.ID_REQ_CUR_SWK, null, null);
        }

        /// <summary>
        /// 紐付け変更
        /// </summary>
        /// <param name="prm"></param>
        private void ChangeLink(object[] param)
        {
            // Clears the pending flag so the image timer can run again.
            CData.Instance.IsExecMsgSwk = false;
            int ret;
            SyohyoData.DsSyohyo.DaImageRow dr;
            // Element 0 is the current entry head, element 1 its items.
            DT_NOTICE_CUR_SWK_HEAD head = (DT_NOTICE_CUR_SWK_HEAD)param[0];
            List<DT_NOTICE_CUR_SWK_ITEM> items = (List<DT_NOTICE_CUR_SWK_ITEM>)param[1];

            //自動貼り付けで証憑未登録の場合は自動貼付を行う
            if (this._data.AutoPaste
                && head.Result == 1
                && head.ShohyoKeyCount == 0
                && this._data.Mode_ReqCurSwk_AutoPaste > 0)
            {
                //未登録画像があれば使うことにします
                SyohyoData.DsSyohyo.DaImageRow[] rows = CCom.GetViewData(E_TAB_KIND.LINK_NONE);
                // Auto-paste path (auto-paste on, head Result 1, no images yet, paste count above
                // 0): the first unlinked row is pasted at the end of the entry.
                if (rows != null && rows.Length != 0)
                {
                    dr = rows[0];
                    // A joined row sends every page of its group in one multi request with
                    // PasteKbn 1.
                    if (dr.LeadJoin != "")
                    {   //PDFの場合はLeadNoで判定して送信
                        List<SyohyoData.DsSyohyo.DaImageRow> pdfRow = CCom.GetPdfRowList(dr);
                        DT_REQ_LINK_TEMP_MULTI_HEAD head2 = new DT_REQ_LINK_TEMP_MULTI_HEAD();
                        head2.PasteKbn = 1; // 末尾連動
                        head2.ShohyoCount = (Int16)pdfRow.Count;
                        List<DT_REQ_LINK_TEMP_MULTI_ITEM> items2 = new List<DT_REQ_LINK_TEMP_MULTI_ITEM>();
                        foreach (SyohyoData.DsSyohyo.DaImageRow dr2 in pdfRow)
                        {
                            DT_REQ_LINK_TEMP_MULTI_ITEM item2 = new DT_REQ_LINK_TEMP_MULTI_ITEM();
                            item2.ShohyoKey = new Guid(dr2.Uuid).ToByteArray();
                            item2.ShohyoNo = dr2.EviNo;
                            items2.Add(item2);
                        }
                        
                        CCom.SendMsg(this._data.HandleMa1, MSGID.ID_REQ_LINK_TEMP_MULTI, head2, items2);
                        // One auto-paste is used up, and the normal link path is skipped.
                        if (this._data.Mode_ReqCurSwk_AutoPaste > 0)
                        {
                            this._data.Mode_ReqCurSwk_AutoPaste--;
                        }
                        return;
                    }
                    else
                    {
                        // An unjoined row is sent alone with PasteKbn 1.
                        DT_REQ_LINK_TEMP prm = new DT_REQ_LINK_TEMP();
                        prm.PasteKbn = 1; // 末尾連動
                        prm.ShohyoKey = new Guid(dr.Uuid).ToByteArray();
                        prm.ShohyoNo = dr.EviNo;
                        CCom.SendMsg(this._data.HandleMa1, MSGID.ID_REQ_LINK_TEMP, prm, null);
                    }
                }
                //自動貼付の残り回数を減らす
                if (this._data.Mode_ReqCurSwk_AutoPaste > 0)
                {
                    // The count drops even when there was no unlinked row to paste.
                    this._data.Mode_ReqCurSwk_AutoPaste--;
                }
                return;
            }

            // Normal path: the image on display is toggled; joined rows go through the PDF
            // variant.
            dr = this.img証憑.DrSyohyo;
            if (dr.LeadJoin != "")
            {   //PDFの場合はLeadNoで判定して送信
                ret = this.SendReqLinkPDF(dr, head, items);
            }
            else
            {
                ret = this.SendReqLink(dr, head, items);
            }
            // 0 means the image is not among the entry's items, so a link request is sent here; 1
            // and 2 mean one was already sent.
            if (ret == 0)
            {
                DT_REQ_LINK_TEMP prm;
                if (dr.LeadJoin != "")
                {   //PDFの場合はLeadNoで判定して送信
                    List<SyohyoData.DsSyohyo.DaImageRow> pdfRow = CCom.GetPdfRowList(dr);
                    DT_REQ_LINK_TEMP_MULTI_HEAD head2 = new DT_REQ_LINK_TEMP_MULTI_HEAD();
                    head2.PasteKbn = 0; // 通常連動
                    head2.ShohyoCount = (Int16)pdfRow.Count;
                    List<DT_REQ_LINK_TEMP_MULTI_ITEM> items2 = new List<DT_REQ_LINK_TEMP_MULTI_ITEM>();
                    foreach (SyohyoData.DsSyohyo.DaImageRow dr2 in pdfRow)
                    {
                        DT_REQ_LINK_TEMP_MULTI_ITEM item2 = new DT_REQ_LINK_TEMP_MULTI_ITEM();
                        item2.ShohyoKey = new Guid(dr2.Uuid).ToByteArray();
                        item2.ShohyoNo = dr2.EviNo;
                        items2.Add(item2);
                    }
                    CCom.SendMsg(this._data.HandleMa1, MSGID.ID_REQ_LINK_TEMP_MULTI, head2, items2);
                }
                else
                {
                    prm = new DT_REQ_LINK_TEMP();
                    prm.PasteKbn = 0; // 通常連動
                    prm.ShohyoKey = new Guid(dr.Uuid).ToByteArray();
                    prm.ShohyoNo = dr.EviNo;
                    CCom.SendMsg(this._data.HandleMa1, MSGID.ID_REQ_LINK_TEMP, prm, null);
                }
            }
        }

        private void SetSyohyoPin()
        {
            // Flips the current pin state.
            this.SetSyohyoPin(!this._data.Pin);
        }

        /// <summary>
        /// The pin can be on only while an image is shown; with no image it is forced off.
        /// </summary>
        private void SetSyohyoPin(bool pin)
        {
            //証憑表示の未選択時はOFFを返す
            this._data.Pin = pin;
            if (this.img証憑.DrSyohyo == null)
            {
                this._data.Pin = false;
            }
            this.btnピン留め.SetActive(this._data.Pin);
            //固定状態
            if (this._data.Pin)
            {
                // While pinned, PinDaImage holds the image control; otherwise it is null.
                _data.PinDaImage = this.img証憑;
            }
            else
            {
                _data.PinDaImage = null;
            }
        }

        private void SyohyoShowPin()
        {
            if (this._data.Pin)
            {
                this.SelectThumb(this._data.PinDaImage);
            }
        }

        /// <summary>
        /// サムネイル倍率変更
        /// </summary>
        /// <param name="action"></param>
        private void ZoomThumnaineImage(E_ACTION action)
        {
            // Steps the thumbnail zoom by C_UP_RITU_THUMB and clamps it to the thumbnail range.
            switch (action)
            {
                case E_ACTION.TUM_IMAGE_SIZE_UP:
                    int nRitu = _thumbRitu + CComDef.C_UP_RITU_THUMB;
                    if (nRitu > CComDef.C_THUMB_SIZE_MAX)
                    {
                        nRitu = CComDef.C_THUMB_SIZE_MAX;
                    }
                    _thumbRitu = nRitu;
                    break;

                case E_ACTION.TUM_IMAGE_SIZE_DOWN:
                    nRitu = _thumbRitu - CComDef.C_UP_RITU_THUMB;
                    if (nRitu < CComDef.C_THUMB_SIZE_MIN)
                    {
                        nRitu = CComDef.C_THUMB_SIZE_MIN;
                    }
                    _thumbRitu = nRitu;
                    break;
            }

            // Only the layout changes; the thumbnails are not rebuilt.
            this.ShowThumbsResize();
        }

        /// <summary>
        /// 証憑表示の倍率変更
        /// </summary>
        /// <param name="action"></param>
        /// <param name="param"></param>
        private void ImageActionSyohyo(E_ACTION action, object param)
        {
            // Passes the action and its parameter to the image control.
            this.img証憑.Action(action, param);
        }
        #endregion 操作ディスパッチ

        #region 操作ステータス
        /// <summary>
        /// Actionの処理可否
        /// </summary>
        /// <param name="action"></param>
        /// <returns>true:可 false:不可</returns>
        public bool IsActionExec(E_ACTION action)
        {
            // Every action is accepted.
            return true;
        }
        #endregion

        #region 証憑
        #region タブ制御
        /// <summary>
        /// タブの選択
        /// </summary>
        private void SelectTab(int tabNo, int thumbNo)
        {
            // 参照モードで画像取得タイマーが停止中に未処理・処理済タブへ移る場合はタイマーを開始
            if (CData.Instance.StartMode == E_START_MODE.REFER)
            {
                // In REFER start mode, moving from a tab other than 0 to one of the fixed tabs
                // starts the timer if it is stopped.
                if (IsEnabledTimer() == false &&
                    this._actTab != 0 && tabNo < 2)
                {
                    this.StartDownloadTimer();
                }
            }

            for (int cnt = 0; cnt < this._tabButton.Count; cnt++)
            {
                UcTabButton tab = this._tabButton[cnt];

                if (cnt == tabNo)
                {
                    tab.SetActive(true);

                    // Slides the strip so the active tab is visible. With the strip at Left -100
                    // and the tab at 60, the tab would sit at -40, so Left becomes -60; with base
                    // width 198 and a tab whose right edge is at 250 the strip moves to -52.
                    if (this.pnlタブ内部.Left + tab.Left < 0)
                    {
                        this.pnlタブ内部.Left = tab.Left * -1;
                    }
                    else if (this.pnlタブ内部.Left + tab.Right > this.pnlタブBase.Width)
                    {
                        this.pnlタブ内部.Left = this.pnlタブBase.Width - tab.Right;
                    }

                    // Set before ShowThumbs because thumbnail building and selection read _actTab.
                    this._actTab = cnt;
                    // Rebuilds the tab's thumbnails with fresh rows.
                    this.ShowThumbs(cnt);
                    // -1 builds the thumbnails without selecting one.
                    if (thumbNo >= 0)
                    {
                        this.SelectThumb(thumbNo);
                    }
                }
                else
                {
                    tab.SetActive(false);
                }
                tab.Refresh();
            }

            // Set again after the loop so _actTab equals tabNo even if no button had that index.
            this._actTab = tabNo;
            // Restarts a timer that SyohyoMoveSelect stopped.
            if (this.downloadTimerStop == true)
            {
                this.ReStartDownloadTimer();
                this.downloadTimerStop = false;
            }
        }

        /// <summary>
        /// タブの削除処理
        /// </summary>
        /// <param name="tab"></param>
        private void RemoveTab(UcTabButton tab)
        {
            // Fixed tabs are never removed.
            if (tab.UpTabKind != E_TAB_KIND.REFINE)
            {
                return;
            }

            //コントロール削除
            this.pnlタブ内部.Controls.Remove(tab);
            // Clears the thumbnail list; SelectTab below rebuilds it.
            this.RemoveThumbImageControls();

            //データ削除
            for (int cnt = 2; cnt < this._tabButton.Count; cnt++)
            {
                // Button and data are removed at the same index to keep both lists in step.
                if (tab == this._tabButton[cnt])
                {
                    this._tabButton.RemoveAt(cnt);
                    this._viewDatas.RemoveAt(cnt);
                    break;
                }
            }
            // Closing the last tab while it is active moves the selection one left; with four
            // tabs, active index 3 becomes 2. A tab closed to the left of the active one leaves
            // _actTab as is, so it then names the tab that was to its right.
            if (this._tabButton.Count <= this._actTab)
            {
                this._actTab--;
            }
            //タブの位置調整
            this.RefreshTabPotision();

            //タブ再表示
            this.SelectTab(this._actTab, 0);
        }

        /// <summary>
        /// 右タブ選択
        /// </summary>
        private void NextTab(bool loop)
        {
            // Moves one tab right; past the last tab it wraps to the first only when loop is set.
            int nextTab = this._actTab;
            nextTab++;
            if (nextTab >= this._tabButton.Count)
            {
                if (!loop)
                {
                    return;
                }
                nextTab = 0;
            }

            this.SelectTab(nextTab, 0);
        }

        /// <summary>
        /// 左タブ
        /// </summary>
        private void BackTab()
        {
            // No tab lies to the left of the first.
            if (this._actTab == 0)
            {
                return;
            }

            this.SelectTab(this._actTab - 1, 0);
        }

        /// <summary>
        /// タブ位置確認
        /// </summary>
        private short GetTabNo(UcTabButton tab)
        {
            // Returns the button's index, or 0 if not found.
            for (short cnt = 0; cnt < this._tabButton.Count; cnt++)
            {
                if (this._tabButton[cnt] == tab)
                {
                    return cnt;
                }
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// リンクステータスの更新
        /// </summary>
        /// <param name="prm"></param>
        /// <param name="result"></param>
        private void LinkStatusUpdate(PRM_LINK_UPDATE prm)
        {
            // A key with no local row changes nothing.
            SyohyoData.DsSyohyo.DaImageRow targetRow =
                        CCom.GetViewDataByUuid(new Guid(prm.shohyoKey).ToString("N"));
            if (targetRow == null)
            {
                return;
            }

            // NONE and KARI_CAN remove the link for the entry; DECIDE and KARI_DECIDE record it.
            switch (prm.status)
            {
                case E_SYOHYO_STATUS.NONE:      // なし
                case E_SYOHYO_STATUS.KARI_CAN:  // 仮解除               
                    //削除
                    CCom.DeleteLinkData(prm.swkSerNo, prm.shohyoKey);
                    break;
                case E_SYOHYO_STATUS.DECIDE:    // 確定
                case E_SYOHYO_STATUS.KARI_DECIDE:  // 仮設定
                    //紐付情報登録
                    CCom.MakeLinkData(prm.swkSerNo, prm.denno, prm.shohyoKey, prm.status);
                    //解除情報修正
                    if (prm.status == E_SYOHYO_STATUS.DECIDE
                        || prm.status == E_SYOHYO_STATUS.KARI_CAN)
                    {
                        CCom.DeleteLinkData(0, prm.shohyoKey);
                    }
                    break;
            }
            // Redraws the row's thumbnail and, if shown, the main display with the new entry
            // number.
            this.RedrawImage(targetRow.Uuid, prm.denno);
        }

        /// <summary>
        /// リンクステータスの更新
        /// </summary>
        /// <param name="prms"></param>
        /// <param name="result"></param>
        private void LinkStatusUpdate(List<PRM_LINK_UPDATE> prms)
        {
            // Unlike the single form, link data is changed even when the key has no local row;
            // only the redraw needs the row.
            foreach (PRM_LINK_UPDATE prm in prms)
            {
                switch (prm.status)
                {
                    case E_SYOHYO_STATUS.NONE:      // なし
                    case E_SYOHYO_STATUS.KARI_CAN:  // 仮解除               
                                                    //削除
                        CCom.DeleteLinkData(prm.swkSerNo, prm.shohyoKey);
                        break;
                    case E_SYOHYO_STATUS.DECIDE:    // 確定
                    case E_SYOHYO_STATUS.KARI_DECIDE:  // 仮設定
                                                       //紐付情報登録
                        CCom.MakeLinkData(prm.swkSerNo, prm.denno, prm.shohyoKey, prm.status);
                        //解除情報修正
                        if (prm.status == E_SYOHYO_STATUS.DECIDE
                            || prm.status == E_SYOHYO_STATUS.KARI_CAN)
                        {
                            CCom.DeleteLinkData(0, prm.shohyoKey);
                        }
                        break;
                }
                SyohyoData.DsSyohyo.DaImageRow targetRow =
                            CCom.GetViewDataByUuid(new Guid(prm.shohyoKey).ToString("N"));
                if (targetRow != null)
                {
                    this.RedrawImage(targetRow.Uuid, prm.denno);
                }
            }
        }
        #endregion 証憑

        #region ユーティリティ
        /// <summary>
        /// サムネイル倍率に合わせたサイズを返す
        /// </summary>
        /// <param name="baseSize"></param>
        /// <param name="ritu"></param>
        /// <returns></returns>
        private Size GetSize(Size baseSize, int ritu)
        {
            // Scales both sides by ritu percent, rounding up. A 100×140 base at 150 gives 150×210;
            // at 33 it gives 33×47, since 46.2 rounds up.
            Size sz = new Size(baseSize.Width, baseSize.Height);

            sz.Width = (int)Math.Ceiling((double)(sz.Width * (ritu / 100f)));
            sz.Height = (int)Math.Ceiling((double)(sz.Height * (ritu / 100f)));

            return sz;
        }

        /// <summary>
        /// 指定したサムネイルにカレントを移動させる
        /// </summary>
        /// <param name="no"></param>
        private void ScroolThumb(int no)
        {
            // Scrolls only when the index is inside the list.
            if (this._thumbs != null
                && this._thumbs.Count > no)
            {
                this.pnlサムネイル_IMG用.ScrollControlIntoView(this._thumbs[no]);
            }
        }

        /// <summary>
        /// 画像の再読み込み
        /// </summary>
        /// <param name="shohyoKey"></param>
        private void RedrawImage(string shohyoKey, int denno)
        {
            //現在表示中のタブ一致する場所で探索
            for (int tab = 0; tab < this._viewDatas.Count; tab++)
            {
                // _thumbs holds only the active tab's thumbnails, so the match is reloaded only in
                // the pass where tab equals _actTab; other passes break at the match.
                foreach (UcImage cImg in this._thumbs)
                {
                    if (cImg.DrSyohyo.Uuid == shohyoKey)
                    {
                        if (tab != this._actTab)
                        {
                            break;
                        }

                        cImg.Action(E_ACTION.INIT_SHOW);
                        break;
                    }
                }
            }

            // If the changed image is on display, its details are redrawn with the new entry
            // number, and the image itself with its new link state (DispSyohyo reloads it only
            // for another row or zoom).
            if (this.img証憑.DrSyohyo != null
                && this.img証憑.DrSyohyo.Uuid == shohyoKey)
            {
                DispSyohyo(this.img証憑.DrSyohyo, denno);
                // Repaints the image for its new link state.
                this.img証憑.Refresh();
            }
        }

        /// <summary>
        /// サムネイル表示画像の削除
        /// </summary>
        private void RemoveThumbImageControls()
        {
            // Only the list is cleared; the controls stay in the panel until ShowThumbs clears it.
            this._thumbs.Clear();
        }

        /// <summary>
        /// サーバーに連動通知
        /// </summary>
        /// <param name="row"></param>
        /// <param name="head"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        private int SendReqLink(SyohyoData.DsSyohyo.DaImageRow row, DT_NOTICE_CUR_SWK_HEAD head, List<DT_NOTICE_CUR_SWK_ITEM> items)
        {
            //証憑
            if (row == null)
            {
                return 0;
            }
            // Items are scanned from the last one; the first item with the row's key decides:
            // status 0 or 1 sends a cancel and returns 2, status 2 sends a link and returns 1,
            // other statuses keep scanning, and no match returns 0.
            for (int cnt = items.Count - 1; cnt >= 0; cnt--)
            {
                DT_NOTICE_CUR_SWK_ITEM item = items[cnt];

                if (row.Uuid == new Guid(item.ShohyoKey).ToString("N"))
                {
                    switch (item.ShohyoStatus)
                    {
                        case 0:
                        case 1:
                            {
                                //解除
                                DT_REQ_LINK_CAN_TEMP prm = new DT_REQ_LINK_CAN_TEMP();
                                prm.PasteKbn = 0; // 通常連動
                                prm.ShohyoKey = new Guid(row.Uuid).ToByteArray();
                                prm.ShohyoNo = row.EviNo;
                                CCom.SendMsg(this._data.HandleMa1, MSGID.ID_REQ_LINK_CAN_TEMP, prm, null);
                                return 2;
                            }
                        case 2:
                            {
                                //設定
                                DT_REQ_LINK_TEMP prm = new DT_REQ_LINK_TEMP();
                                prm.PasteKbn = 0; // 通常連動
                                prm.ShohyoKey = new Guid(row.Uuid).ToByteArray();
                                prm.ShohyoNo = row.EviNo;
                                CCom.SendMsg(this._data.HandleMa1, MSGID.ID_REQ_LINK_TEMP, prm, null);
                                return 1;
                            }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// サーバーに連動通知(PDF用)
        /// </summary>
        /// <param name="row"></param>
        /// <param name="head"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        private int SendReqLinkPDF(SyohyoData.DsSyohyo.DaImageRow sendRow, DT_NOTICE_CUR_SWK_HEAD head, List<DT_NOTICE_CUR_SWK_ITEM> items)
        {
            //送信証憑
            if (sendRow == null)
            {
                return 0;
            }
            //先頭含めて連動情報のある証憑IDを取得
            List<SyohyoData.DsSyohyo.DaImageRow> pdfRow = CCom.GetPdfRowList(sendRow);

            // Same scan and return codes as SendReqLink, with multi-row messages.
            for (int cnt = items.Count - 1; cnt >= 0; cnt--)
            {
                DT_NOTICE_CUR_SWK_ITEM item = items[cnt];
                
                string shohyoKey = new Guid(item.ShohyoKey).ToString("N");
                if (sendRow.Uuid == shohyoKey)
                {
                    switch (item.ShohyoStatus)
                    {
                        case 0:
                        case 1:
                            {
                                //解除
                                DT_REQ_LINK_CAN_TEMP_MULTI_HEAD head2 = new DT_REQ_LINK_CAN_TEMP_MULTI_HEAD();
                                head2.PasteKbn = 0; // 通常連動
                                head2.ShohyoCount = (Int16)pdfRow.Count;
                                List<DT_REQ_LINK_CAN_TEMP_MULTI_ITEM> items2 = new List<DT_REQ_LINK_CAN_TEMP_MULTI_ITEM>();
                                foreach (SyohyoData.DsSyohyo.DaImageRow dr2 in pdfRow)
                                {
                                    DT_REQ_LINK_CAN_TEMP_MULTI_ITEM item2 = new DT_REQ_LINK_CAN_TEMP_MULTI_ITEM();
                                    item2.ShohyoKey = new Guid(dr2.Uuid).ToByteArray();
                                    item2.ShohyoNo = dr2.EviNo;
                                    items2.Add(item2);
                                }
                                CCom.SendMsg(this._data.HandleMa1, MSGID.ID_REQ_LINK_CAN_TEMP_MULTI, head2, items2);
                                return 2;
                            }
                        case 2:
                            {
                                //設定
                                DT_REQ_LINK_TEMP_MULTI_HEAD head2 = new DT_REQ_LINK_TEMP_MULTI_HEAD();
                                head2.PasteKbn = 0; // 通常連動
                                head2.ShohyoCount = (Int16)pdfRow.Count;
                                List<DT_REQ_LINK_TEMP_MULTI_ITEM> items2 = new List<DT_REQ_LINK_TEMP_MULTI_ITEM>();
                                foreach (SyohyoData.DsSyohyo.DaImageRow dr2 in pdfRow)
                                {
                                    DT_REQ_LINK_TEMP_MULTI_ITEM item2 = new DT_REQ_LINK_TEMP_MULTI_ITEM();
                                    item2.ShohyoKey = new Guid(dr2.Uuid).ToByteArray();
                                    item2.ShohyoNo = dr2.EviNo;
                                    items2.Add(item2);
                                }
                                CCom.SendMsg(this._data.HandleMa1, MSGID.ID_REQ_LINK_TEMP_MULTI, head2, items2);
                                return 1;
                            }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 操作パネルの表示指示
        /// </summary>
        /// <param name="p"></param>
        private void MouseMove_ActPanel(Panel ownerPanel, Panel actPanel, Point p, int side)
        {
            // Auto show and hide works only when PanelAuto is 1.
            if (Properties.Settings.Default.PanelAuto != 1)
            {
                return;
            }
            // The track bar's width, when shown, shifts the right hot zone so it sits on the
            // panel's own right edge. With the designer sizes, Right 498 − 5 − 21 gives a zone
            // from 472 to 477, the last 5 pixels of the 477-pixel image panel.
            int ofset = this.tbar証憑ライン.Visible ? this.tbar証憑ライン.Width : 0;
            int width = 5;
            Rectangle r;
            if (side == 0)
            {
                // The left hot zone is a 5-pixel strip down the owner's left edge.
                r = new Rectangle(ownerPanel.Left, ownerPanel.Top, width, ownerPanel.Height);
            }
            else
            {
                r = new Rectangle(ownerPanel.Right - width - ofset, ownerPanel.Top, width, ownerPanel.Height);
            }
            if ((p.X >= r.Left && p.X <= r.Right
                && p.Y >= r.Top && p.Y <= r.Bottom))
            {
                if (actPanel.Visible == false)
                {
                    if (side == 0)
                    {
                        // The panel opens 5 pixels in from its edge; on the right side with the
                        // designer sizes, 477 − 71 − 5 + 21 = 422.
                        actPanel.Left = width;
                    }
                    else
                    {
                        actPanel.Left = ownerPanel.Width - actPanel.Width - width + ofset;
                    }
                    // The panel's top goes 20 pixels above the cursor unless it would then run
                    // past the bottom, in which case it is bottom-aligned; it never goes above 0.
                    if (p.Y + actPanel.Height - 20 <= r.Bottom)
                    {
                        actPanel.Top = p.Y - 20;
                    }
                    else
                    {
                        actPanel.Top = r.Bottom - actPanel.Height;
                    }
                    if (actPanel.Top < 0)
                    {
                        actPanel.Top = 0;
                    }
                    actPanel.Visible = true;
                }
            }
            else
            {
                //表示されている
                if (actPanel.Visible == true)
                {
                    //操作可能領域内の場合は表示
                    if (p.X >= actPanel.Left && p.X <= actPanel.Right
                        && p.Y >= actPanel.Top && p.Y <= actPanel.Bottom)
                    {
                        // Outside the hot zone a visible panel stays while the cursor is over it
                        // and hides otherwise.
                        return;
                    }
                    actPanel.Visible = false;
                }
            }
        }

        private void ActPanel_MouseDown()
        {
            // Arms a drag; ActPanel_MouseUp completes it.
            this.mouseDownFlg = true;
        }
        private void ActPanel_MouseUp(Panel pnl)
        {
            if (this.mouseDownFlg==true)
            {
                // Drops the panel at the cursor, clamped inside its parent. With a 498-pixel
                // parent and a 71-pixel panel, a cursor at X 470 puts the panel at 427.
                Point p = pnl.Parent.PointToClient(Cursor.Position);
                if (p.X < 0) { p.X = 0; }
                if (p.Y < 0) { p.Y = 0; }
                if (p.X + pnl.Width > pnl.Parent.Width) { p.X = pnl.Parent.Width - pnl.Width; }
                if (p.Y + pnl.Height > pnl.Parent.Height) { p.Y = pnl.Parent.Height - pnl.Height; }
                pnl.Location = p;
            }
            this.mouseDownFlg = false;
        }
        #endregion ユーティリティ

        #region 証憑番号ライン
        /// <summary>
        /// 証憑番号ラインの初期化
        /// </summary>
        private void InitLine()
        {
            // A hidden line hides the track bar and the label; the label is kept for later reuse.
            if (this._bSLineDisp == false)
            {
                this.tbar証憑ライン.Visible = false;
                if (this._objLine != null)
                {
                    this._objLine.Visible = false;
                }
                return;
            }
            this.tbar証憑ライン.Visible = true;
            if (this._objLine == null)
            {
                // Created once: a 5-pixel grey bar as wide as the image, anchored left and right
                // so it follows the panel width.
                this._objLine = new Label();
                this._objLine.Top = 0;
                this._objLine.Left = 0;
                this._objLine.Height = 5;
                this._objLine.Width = this.img証憑.Width;
                this._objLine.BackColor = Color.Gray;
                this._objLine.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                this.pnl証憑画像.Controls.Add(this._objLine);
            }
            this._objLine.Visible = true;
            // Kept above the image so the line stays visible.
            this._objLine.BringToFront();
            // Applies the saved position; SetLine(0) then computes the pixel top.
            this.tbar証憑ライン.Value = this._nLinePos;

            SetLine(0);
        }
        /// <summary>
        /// 証憑番号ラインのセット
        /// </summary>
        /// <param name="value"></param>
        private void SetLine(int value)
        {
            // Nothing happens while the line is hidden or not yet created.
            if (_bSLineDisp == false)
            {
                return;
            }
            if (this._objLine == null)
            {
                return;
            }
            //Trackbarの値とラインの動きが逆
            _nLinePos = this.tbar証憑ライン.Value + -value;
            // The position is clamped to 0..Maximum before being written back.
            if (_nLinePos < 0)
            {
                _nLinePos = 0;
            }
            if (this._nLinePos > this.tbar証憑ライン.Maximum)
            {
                this._nLinePos = this.tbar証憑ライン.Maximum;
            }
            // Writing Value raises ValueChanged, which calls SetLine(0) again; that call writes
            // the same value.
            this.tbar証憑ライン.Value = _nLinePos;

            // Each track bar step is (height − 24) / Maximum pixels, measured from 10 pixels down.
            // With height 344 and Maximum 200 a step is 1.6 pixels, so value 200 puts the line at
            // 10 and value 0 at 330.
            double height = (this.tbar証憑ライン.Height - 24d) / this.tbar証憑ライン.Maximum;
            double mov = this.tbar証憑ライン.Maximum - this.tbar証憑ライン.Value;
            this._objLine.Top = 10 + (int)(height * mov);
        }
        #endregion

        /// <summary>
        /// 紐付伝票番号の色を連動しているか判別して黒以外に切り替える
        /// </summary>
        private void SetDennoColor()
        {
            // An empty label keeps its colour.
            if (string.IsNullOrEmpty(this.lbl紐付伝票.Text))
            {
                return;
            }
            int denno;
            // Parses the four-digit text, so "0026" becomes 26.
            int.TryParse(this.lbl紐付伝票.Text, out denno);
            //伝票番号が現在の伝票と異なりかつ連動表示のON時は赤
            if (denno == this.CurSwkHead.denno || !this._data.Gearing)
            {
                // Black when the number equals the current entry's or gearing is off; red when
                // gearing is on and they differ.
                this.lbl紐付伝票.ForeColor = Color.Black;
            }
            else
            {
                this.lbl紐付伝票.ForeColor = Color.Red;
            }
        }

        #region ヒントテキスト

        private void lbl証憑番号_MouseEnter(object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;
            Point mp = Control.MousePosition;
            Point newPos = ctrl.PointToClient(mp);
            // Shows the entry-number hint at the cursor for 3000 ms.
            this._ttipTipHelp.Show(CComDef.C_HINT_DENNO, ctrl, newPos, 3000);
        }

        /// <summary>
        /// TipHelpテキストの登録
        /// </summary>
        private void SetPopHint()
        {
            // The tooltip is created once and shared by all buttons.
            if (this._ttipTipHelp == null)
            {
                this._ttipTipHelp = new ToolTip();
                this._ttipTipHelp.AutoPopDelay = 3000;
                this._ttipTipHelp.ShowAlways = false;
            }

            // Each tab button gets a hint by kind; an opened-entry tab's hint is formatted with
            // its title.
            foreach (UcTabButton btn in this._tabButton)
            {
                btn.UpTipHelp = this._ttipTipHelp;
                switch (btn.UpTabKind)
                {
                    case E_TAB_KIND.LINK_NONE:
                        btn.UpTipHelpComment = CComDef.C_HINT_FOLDER_MI;
                        break;
                    case E_TAB_KIND.LINK:
                        btn.UpTipHelpComment = CComDef.C_HINT_FOLDER_SUMI;
                        break;
                    case E_TAB_KIND.REFINE:
                        btn.UpTipHelpComment = string.Format(CComDef.C_HINT_FOLDER_DEN, btn.UpTitle);
                        break;
                }
            }

            // Function buttons get their fixed hints on every call.
            this.btn自動貼付.UpTipHelp = this._ttipTipHelp;
            this.btn自動貼付.UpTipHelpComment = CComDef.C_HINT_AUTO_LINK;
            this.btn連動表示.UpTipHelp = this._ttipTipHelp;
            this.btn連動表示.UpTipHelpComment = CComDef.C_HINT_RENDO;
            this.btn添付資料.UpTipHelp = this._ttipTipHelp;
            this.btn添付資料.UpTipHelpComment = CComDef.C_HINT_TEMP;
            this.btnHelp.UpTipHelp = this._ttipTipHelp;
            this.btnHelp.UpTipHelpComment = CComDef.C_HINT_HELP;

            this.btnピン留め.UpTipHelp = this._ttipTipHelp;
            this.btnピン留め.UpTipHelpComment = CComDef.C_HINT_PIN;
            this.btn紐付.UpTipHelp = this._ttipTipHelp;
            this.btn紐付.UpTipHelpComment = CComDef.C_HINT_LINK;
        }
        #endregion

        /// <summary>
        /// エクセルの列名表示用
        /// 添付画像の見出しに使用
        /// </summary>
        /// <param name="columnNo">0から開始</param>
        /// <returns></returns>
        private string ToAlphabet(int columnNo)
        {
            // Turns a 0-based index into letters. Index 0 becomes 1, 1 % 26 = 1, giving "A"; index
            // 25 becomes 26, 26 % 26 = 0, giving "Z" and stopping; index 26 becomes 27, giving
            // "A", then 27 / 26 = 1 gives another "A", so "AA".
            const string alphabet = "ZABCDEFGHIJKLMNOPQRSTUVWXY";
            string ret = String.Empty;

            columnNo++;
            int mod;
            do
            {
                mod = columnNo % 26;
                ret = alphabet[mod] + ret;
                columnNo /= 26;
            } while (0 < columnNo && mod != 0);

            return ret;
        }

        #region タイマー制御
        /// <summary>
        /// The first tick comes after 100 ms; timGetImage_Tick then sets the configured interval.
        /// </summary>
        private void OnStartDownloadTimer()
        {
            // 画像取得保護タイマ稼動中はなるべくすぐ動くように
            this.timGetImage.Interval = 100;
            this.timGetImage.Start();
        }

        /// <summary>
        /// Can be called from any thread; a disposed form is skipped.
        /// </summary>
        public void StartDownloadTimer()
        {
            // 自動取得画像処理の受け口
            if (!this.IsDisposed) this.Invoke(new DelegateStartDownloadTimer(this.OnStartDownloadTimer));
        }

        private void OnStopDownloadTimer()
        {
            // Stops the timer on the UI thread.
            this.timGetImage.Stop();
        }

        /// <summary>
        /// Invoke runs the stop on the UI thread and blocks the caller until it is done.
        /// </summary>
        public void StopDownloadTimer()
        {
            this.Invoke(new DelegateStartDownloadTimer(this.OnStopDownloadTimer));
        }

        private void OnReStartDownloadTimer()
        {
            // Restart keeps the interval the timer last had, unlike StartDownloadTimer, which sets
            // 100 ms.
            this.timGetImage.Start();
        }

        public void ReStartDownloadTimer()
        {
            this.Invoke(new DelegateStartDownloadTimer(this.OnReStartDownloadTimer));
        }

        /// <summary>
        /// Reads Enabled directly, without Invoke.
        /// </summary>
        public bool IsEnabledTimer()
        {
            return this.timGetImage.Enabled;
        }
        #endregion

        /// <summary>
        /// 伝票に複数行ある場合、前の画像を探し証憑を切り替える。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonPrev_Click(object sender, EventArgs e)
        {
            // Nothing happens without an image on display or for an unjoined row.
            if (this.img証憑.DrSyohyo == null)
            {
                return;
            }

            SyohyoData.DsSyohyo.DaImageRow row = this.img証憑.DrSyohyo;
            if (string.IsNullOrEmpty(row.LeadJoin))
            {
                return;
            }
            // Pages of the same group in the active tab, in sequence order; the current page is
            // found by sequence number.
            SyohyoData.DsSyohyo.DaImageRow[] rows = 
                this._viewDatas[this._actTab].dr.Where(r => r.LeadJoin == row.LeadJoin).OrderBy(r => r.JunNo).ToArray();

            if (rows.Length > 1)
            {
                int currentIndex = -1;
                for (int i = 0; i < rows.Length; i++)
                {
                    if (row.JunNo == rows[i].JunNo)
                    {
                        currentIndex = i;
                        break;
                    }
                }

                // Only a page after the first has a previous one; the highlight moves only when
                // the target is a visible thumbnail, and _activeThumb is left as is.
                if (currentIndex > 0)
                {
                    SyohyoData.DsSyohyo.DaImageRow shohyo = rows[currentIndex - 1];
                    int denno = 0;
                    CCom.GetDenno(shohyo.Uuid, out denno);
                    DispSyohyo(shohyo, denno);
                    if (this._thumbs.Any(r => r.DrSyohyo.Uuid == shohyo.Uuid))
                    {
                        foreach (UcImage cImg in this._thumbs)
                        {
                            cImg.ImageSelect(shohyo == cImg.DrSyohyo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 伝票に複数行ある場合、次の画像を探し証憑を切り替える。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonNext_Click(object sender, EventArgs e)
        {
            if (this.img証憑.DrSyohyo == null)
            {
                return;
            }

            SyohyoData.DsSyohyo.DaImageRow row = this.img証憑.DrSyohyo;
            if (string.IsNullOrEmpty(row.LeadJoin))
            {
                return;
            }

            // Same page list as ButtonPrev_Click.
            SyohyoData.DsSyohyo.DaImageRow[] rows =
                this._viewDatas[this._actTab].dr.Where(r => r.LeadJoin == row.LeadJoin).OrderBy(r => r.JunNo).ToArray();

            if (rows.Length > 1)
            {
                int currentIndex = -1;
                for (int i = 0; i < rows.Length; i++)
                {
                    if (row.JunNo == rows[i].JunNo)
                    {
                        currentIndex = i;
                        break;
                    }
                }

                // -1 is excluded explicitly because it is also less than the last index.
                if (currentIndex != -1 && currentIndex < rows.Length - 1)
                {
                    SyohyoData.DsSyohyo.DaImageRow shohyo = rows[currentIndex + 1];
                    int denno = 0;
                    CCom.GetDenno(shohyo.Uuid, out denno);
                    DispSyohyo(shohyo, denno);
                    if (this._thumbs.Any(r => r.DrSyohyo.Uuid == shohyo.Uuid))
                    {
                        foreach (UcImage cImg in this._thumbs)
                        {
                            cImg.ImageSelect(shohyo == cImg.DrSyohyo);
                        }
                    }
                }
            }
        }
    }
}
