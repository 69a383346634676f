/*
 * Implements the viewer window that lists image rows in tabs, shows the thumbnails of the active
 * tab, and shows the chosen image large with its evidence number, memo and linked slip number. It
 * exchanges link requests with another window through CCom.SendMsg to _data.HandleMa1. Buttons and
 * key presses go to CViewerAction, and outside callers use DoAction, which marshals an E_ACTION
 * onto the UI thread where Action dispatches it. _viewDatas and _tabButton are kept index for
 * index, with entries 0 and 1 fixed and refine tabs appended after them. _thumbs holds only the
 * active tab's thumbnails, so most changes run through SelectTab, then SelectThumb, then
 * DispSyohyo. Window bounds, zoom rates, splitter width and the guide line are read from CEV1Ini
 * at start and written back on closing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Evnevo.EV1.SyohyoData;
using Evnevo.EV1.UControl;

namespace Evnevo.EV1
{
    public partial class FSyohyoView : Form
    {
        #region メンバ
        /// <summary>
        /// The slip head most recently handed to this form from outside; SetDennoColor compares its
        /// denno with the displayed slip number, and LINK_DECIDE_UPDATE reads its Result.
        /// </summary>
        public DT_NOTICE_SWK_HEAD CurSwkHead { get => _curSwkHead; set => _curSwkHead = value; }
        /// <summary>
        /// Exposes the public field _curSwkItems, so both names reach the same list.
        /// </summary>
        public List<DT_NOTICE_SWK_ITEM> CurSwkItems { get => _curSwkItems; set => _curSwkItems = value; }

        /// <summary>
        /// Taken from _data in the constructor and handed to CImageDownloader.SaveSyohyoData when
        /// the form closes.
        /// </summary>
        private DsSyohyo _dsSyohyo;
        /// <summary>
        /// Shared application state: flags such as Pin, AutoPaste and Gearing, the target window
        /// handle HandleMa1, and the image data set.
        /// </summary>
        private CData _data;
        private DT_NOTICE_SWK_HEAD _curSwkHead = new DT_NOTICE_SWK_HEAD();
        public List<DT_NOTICE_SWK_ITEM> _curSwkItems = new List<DT_NOTICE_SWK_ITEM>();
        /// <summary>
        /// One entry per tab and always in step with _tabButton. Index 0 holds unlinked rows, index
        /// 1 holds linked rows, and index 2 upward holds one refine tab per slip serial number.
        /// Code that loops from 2 relies on this layout.
        /// </summary>
        private List<VIEWDATA> _viewDatas = new List<VIEWDATA>();
        /// <summary>
        /// Tab buttons in the same order as _viewDatas; GetTabNo maps a clicked button back to that
        /// shared index.
        /// </summary>
        private List<UcTabButton> _tabButton = new List<UcTabButton>();

        /// <summary>
        /// Set on a title mouse-down only while the panel is pinned, and cleared on every mouse-up,
        /// so a release without a pinned press moves nothing.
        /// </summary>
        private bool mouseDownFlg = false;

        /// <summary>
        /// Thumbnail controls of the active tab only. The list is rebuilt by MakeThumbsControl and
        /// emptied by RemoveThumbImageControls, and InitTabData replaces it with a new empty list.
        /// </summary>
        public List<UcImage> _thumbs;
        /// <summary>
        /// Index of the selected tab in _tabButton and _viewDatas.
        /// </summary>
        private int _actTab;
        /// <summary>
        /// Index into _thumbs of the selected thumbnail. It can outlive a shorter rebuilt list, so
        /// readers check it against _thumbs.Count.
        /// </summary>
        private int _activeThumb;

        /// <summary>
        /// Last bounds seen while not minimized, recorded in FSyohyoView_SizeChanged and saved in
        /// place of the real bounds when the form closes minimized.
        /// </summary>
        private Rectangle _formRect;

        /// <summary>
        /// Zoom rate in percent for the large image. It is clamped at start, updated after every
        /// image action from img証憑.SizeRitu, and saved on closing.
        /// </summary>
        private int _viewRitu = 100;
        /// <summary>
        /// Zoom rate in percent for thumbnails, kept between C_THUMB_SIZE_MIN and C_THUMB_SIZE_MAX
        /// and fed to GetSize when laying out the grid.
        /// </summary>
        private int _thumbRitu = 100;

        /// <summary>
        /// Whether the horizontal guide line and its trackbar are shown; toggled by btn操作ライン and
        /// the SLINE_DISP action, then applied by InitLine.
        /// </summary>
        private bool _bSLineDisp;
        /// <summary>
        /// The guide line itself, a 5-pixel grey Label created lazily by InitLine and left in
        /// pnl証憑画像 afterwards; it is only hidden, never removed.
        /// </summary>
        private Label _objLine;
        /// <summary>
        /// Trackbar position of the guide line, between 0 and the trackbar Maximum, restored from
        /// the ini file and saved on closing.
        /// </summary>
        private int _nLinePos;

        /// <summary>
        /// A single ToolTip shared by tabs and buttons, created on the first SetPopHint call;
        /// lbl証憑番号_MouseEnter relies on that call having happened in FormInit.
        /// </summary>
        private ToolTip _ttipTipHelp;
        #endregion メンバ

        #region プライベートクラス
        /// <summary>
        /// Per-tab state: which rows the tab shows and, for refine tabs, the slip it was opened
        /// for.
        /// </summary>
        private class VIEWDATA
        {
            public E_TAB_KIND tabKind;
            /// <summary>
            /// Image rows shown in the tab. ReGetViewData refreshes them, by kind for the two fixed
            /// tabs and by SwkSerNo for refine tabs.
            /// </summary>
            public DsSyohyo.DaImageRow[] dr;
            /// <summary>
            /// Slip serial number of a refine tab; it stays 0 for the fixed tabs and is how
            /// SyohyoMoveSelect and SyohyoRefineShow find an existing refine tab.
            /// </summary>
            public int SwkSerNo = 0;
            /// <summary>
            /// When positive, DispSyohyo shows this slip number for the tab instead of the one
            /// looked up for the row.
            /// </summary>
            public int denno = 0;
            public short Result = 0;
            public short isEdit = 0;
        }
        #endregion プライベートクラス

        #region コンストラクタ
        /// <summary>
        /// Wires every event before reading settings, builds the two fixed tab entries, then runs
        /// FormInit. InitTabData must come first, because FormInit calls ClearSyohyo, which calls
        /// SelectThumb(-1) and iterates _thumbs. FormInit also calls InitTab, which needs
        /// _viewDatas filled.
        /// </summary>
        public FSyohyoView(CData data)
        {
            this._data = data;

            // Creates the designer controls, so the handlers below have controls to attach to.
            InitializeComponent();

            // フォーム
            this.FormClosed += new FormClosedEventHandler(FSyohyoView_FormClosed);
            this.FormClosing += new FormClosingEventHandler(FSyohyoView_FormClosing);
            this.SizeChanged += new EventHandler(FSyohyoView_SizeChanged);
            // The designer sets KeyPreview to true, so this handler sees shortcut keys even while
            // a child control has focus.
            this.KeyDown += new KeyEventHandler(FSyohyoView_KeyDown);

            // イベント
            spl証憑.SplitterMoved += Spl証憑_SplitterMoved;
            // Most icon buttons share ButtonFunc_Click, which turns a click into the button's
            // function key. A click and the matching shortcut therefore take the same
            // CViewerAction path.
            btnHelp.ButtonClick += ButtonFunc_Click;
            btn拡大.ButtonClick += ButtonFunc_Click;
            btn縮小.ButtonClick += ButtonFunc_Click;
            btn右回転.ButtonClick += ButtonFunc_Click;
            btnピン留め.ButtonClick += ButtonFunc_Click;
            btn紐付.ButtonClick += ButtonFunc_Click;
            btnサムネイル領域拡大.ButtonClick += ButtonFunc_Click;
            btnサムネイル領域縮小.ButtonClick += ButtonFunc_Click;

            // The attachment button stays hidden, although SetPopHint still gives it a hint.
            btn添付資料.Visible = false;

            btnタブ左.ButtonClick += Btnタブ左_Click; ;
            btnタブ右.ButtonClick += Btnタブ右_Click; ;
            btn自動貼付.ButtonClick += ButtonFunc_Click;
            btn連動表示.ButtonClick += ButtonFunc_Click;

            lnk紐付済の伝票.LinkClicked += Lnk紐付済の伝票_LinkClicked;
            lnk紐付済の証憑.LinkClicked += Lnk紐付済の証憑_LinkClicked;

            // クリック
            img証憑.ImageDoubleClick += Img証憑_ImageDoubleClick;

            // The close and pin buttons on both floating panels get their non-active colours set
            // here and start inactive, meaning unpinned.
            btn操作パネル_証憑_閉じる.ButtonClick += ButtonFunc_Click;
            btn操作パネル_証憑_閉じる.UpNonActBackColor = Color.WhiteSmoke;
            btn操作パネル_証憑_閉じる.UpNonActForeColor = Color.Gray;
            btn操作パネル_証憑_閉じる.SetActive(false);

            btn操作パネル_証憑_ピン留め.ButtonClick += ButtonFunc_Click;
            btn操作パネル_証憑_ピン留め.UpActBackColor = Color.CornflowerBlue;
            btn操作パネル_証憑_ピン留め.UpNonActBackColor = Color.WhiteSmoke;
            btn操作パネル_証憑_ピン留め.UpActForeColor = Color.White;
            btn操作パネル_証憑_ピン留め.UpNonActForeColor = Color.Gray;
            btn操作パネル_証憑_ピン留め.SetActive(false);

            btn操作パネル_サムネイル_閉じる.ButtonClick += ButtonFunc_Click;
            btn操作パネル_サムネイル_閉じる.UpNonActBackColor = Color.WhiteSmoke;
            btn操作パネル_サムネイル_閉じる.UpNonActForeColor = Color.Gray;
            btn操作パネル_サムネイル_閉じる.SetActive(false);

            btn操作パネル_サムネイル_ピン留め.ButtonClick += ButtonFunc_Click;
            btn操作パネル_サムネイル_ピン留め.UpActBackColor = Color.CornflowerBlue;
            btn操作パネル_サムネイル_ピン留め.UpNonActBackColor = Color.WhiteSmoke;
            btn操作パネル_サムネイル_ピン留め.UpActForeColor = Color.White;
            btn操作パネル_サムネイル_ピン留め.UpNonActForeColor = Color.Gray;
            btn操作パネル_サムネイル_ピン留め.SetActive(false);

            // ドラッグ
            pnl操作パネル_サムネイル_Title.MouseDown += Pnl操作パネル_サムネイル_Title_MouseDown;
            pnl操作パネル_サムネイル_Title.MouseUp += Pnl操作パネル_サムネイル_Title_MouseUp;

            pnl操作パネル_証憑_Title.MouseDown += Pnl操作パネル_証憑_Title_MouseDown;
            pnl操作パネル_証憑_Title.MouseUp += Pnl操作パネル_証憑_Title_MouseUp;

            // The same handler is attached to the outer panel, the image panel, the image control,
            // its inner image and every button of the panel. The hot strip is then tracked
            // wherever the cursor is over the image area.
            pnl証憑IMG.MouseMove += new MouseEventHandler(Pnl証憑画像_MouseMove);
            pnl証憑画像.MouseMove += new MouseEventHandler(Pnl証憑画像_MouseMove);
            img証憑.MouseMove += new MouseEventHandler(Pnl証憑画像_MouseMove);
            img証憑.ImageMouseMove += new MouseEventHandler(Pnl証憑画像_MouseMove);
            // Controls inside the floating panel also forward mouse moves; otherwise moving over
            // the panel would not reach MouseMove_ActPanel, and the panel could not stay open.
            foreach (Control c in pnl操作パネル_証憑.Controls)
            {
                c.MouseMove += new MouseEventHandler(Pnl証憑画像_MouseMove);
            }
            // Thumbnail controls are added later, in MakeThumbsControl, and get the same handler
            // there.
            pnlサムネイル_IMG用.MouseMove += new MouseEventHandler(Pnlサムネイル_MouseMove);
            foreach (Control c in pnl操作パネル_サムネイル.Controls)
            {
                c.MouseMove += new MouseEventHandler(Pnlサムネイル_MouseMove);
            }

            // Moving the trackbar by mouse or by code repositions the guide line through
            // SetLine(0).
            tbar証憑ライン.ValueChanged += new EventHandler(Tbar証憑ライン_ValueChanged);
            lbl証憑番号.MouseEnter += new EventHandler(lbl証憑番号_MouseEnter);

            _dsSyohyo = _data.DsSyohyo;

            // Saved zoom rates are read as integers and pulled into range. A stored rate below
            // C_SIZE_MIN becomes C_SIZE_MIN, and one above C_SIZE_MAX becomes C_SIZE_MAX;
            // thumbnails use their own bounds.
            _viewRitu = CCom.ToInt(CEV1Ini.Instance.SizeView);
            _thumbRitu = CCom.ToInt(CEV1Ini.Instance.SizeThumbnail);
            if (_viewRitu < CComDef.C_SIZE_MIN) _viewRitu = CComDef.C_SIZE_MIN;
            if (_viewRitu > CComDef.C_SIZE_MAX) _viewRitu = CComDef.C_SIZE_MAX;
            if (_thumbRitu < CComDef.C_THUMB_SIZE_MIN) _thumbRitu = CComDef.C_THUMB_SIZE_MIN;
            if (_thumbRitu > CComDef.C_THUMB_SIZE_MAX) _thumbRitu = CComDef.C_THUMB_SIZE_MAX;

            // Only the exact string "1" turns the guide line on; a stored position that does not
            // parse leaves _nLinePos at 0.
            _bSLineDisp = CEV1Ini.Instance.SLineDisp == "1" ? true : false;
            int.TryParse(CEV1Ini.Instance.SLinePos, out _nLinePos);
            btn操作ライン.ButtonClick += ButtonFunc_Click;
            btn操作ライン.UpActBackColor = Color.CornflowerBlue;
            btn操作ライン.UpActForeColor = Color.White;
            btn操作ライン.UpNonActBackColor = Color.Gray;
            btn操作ライン.UpNonActForeColor = Color.White;
            // Sets the line button's look to match the saved state; InitLine in FormInit then
            // shows or hides the line itself.
            btn操作ライン.SetActive(_bSLineDisp);

            InitTabData();
            FormInit();
        }
        #endregion コンストラクタ

        #region フォームイベント
        /// <summary>
        /// フォームクロージングイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FSyohyoView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Persists the window state to the ini singleton. Each boolean is written as "1" or
            // "0", matching how the constructor reads SLineDisp.
            CEV1Ini ini = CEV1Ini.Instance;

            ini.ModeRendohyoji = _data.Gearing ? "1" : "0";
            ini.ModeJidotenpu = _data.AutoPaste ? "1" : "0";

            // A minimized window's own bounds do not describe its restored placement, so the last
            // normal bounds captured by SizeChanged are stored instead.
            if (this.WindowState == FormWindowState.Minimized)
            {
                // Stored as "Left,Top,Width,Height"; FormInit reads this format back only when it
                // splits into exactly four parts.
                ini.SizeForm = string.Format("{0},{1},{2},{3}", _formRect.Left, _formRect.Top, _formRect.Width, _formRect.Height);
            } 
            else
            {
                ini.SizeForm = string.Format("{0},{1},{2},{3}", this.Left, this.Top, this.Width, this.Height);
            }
            ini.SizeSprit = pnlサムネイル.Width.ToString();
            ini.SizeView = _viewRitu.ToString();
            ini.SizeThumbnail = _thumbRitu.ToString();

            // When the line is off, its position is stored as "0", so the next start with the line
            // turned on begins at trackbar value 0.
            if (_bSLineDisp)
            {
                ini.SLineDisp = "1";
                ini.SLinePos = tbar証憑ライン.Value.ToString();
            }
            else
            {
                ini.SLineDisp = "0";
                ini.SLinePos = "0";
            }

            // The image data set, including any link changes made during the session, is handed to
            // SaveSyohyoData as the last closing step.
            CImageDownloader imgd = new CImageDownloader();
            imgd.SaveSyohyoData(_dsSyohyo);
        }

        /// <summary>
        /// フォームクローズイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FSyohyoView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // After the window has gone, an ID_REQ_END message is passed to CViewerAction.
            MSG msg = new MSG();
            msg.id = MSGID.ID_REQ_END;
            CViewerAction viewerAction = new CViewerAction();
            viewerAction.Action(msg);
        }

        private void FSyohyoView_SizeChanged(object sender, EventArgs e)
        {
            // Only non-minimized bounds are recorded, so _formRect keeps the placement to restore.
            if (this.WindowState != FormWindowState.Minimized)
            {
                _formRect = this.Bounds;
            }
            // A resize changes the trackbar height, which SetLine uses to convert the value into a
            // pixel offset, so the line is recomputed.
            SetLine(0);
        }

        /// <summary>
        /// キー操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FSyohyoView_KeyDown(object sender, KeyEventArgs e)
        {
            CViewerAction va = new CViewerAction();

            // Builds one Keys value from the key and its modifiers, the same form the buttons
            // store in UpFuncKey. For example, Ctrl+L arrives as KeyCode L with Control set and
            // becomes Keys.L | Keys.Control, equal to btn操作ライン.UpFuncKey.
            Keys key = e.KeyCode | (e.Control ? Keys.Control : Keys.None) | (e.Shift ? Keys.Shift : Keys.None) | (e.Alt ? Keys.Alt : Keys.None);
            va.DoKeyAction(key);
        }
        #endregion フォームイベント

        #region パネルイベント
        /// <summary>
        /// Shared click handler that sorts buttons into local toggles and function-key forwards.
        /// The checks run in order, and the type checks at the end catch any remaining icon or text
        /// button.
        /// </summary>
        private void ButtonFunc_Click(object sender, EventArgs e)
        {
            CViewerAction va = new CViewerAction();
            Type t = sender.GetType();

            // The two text buttons forward their key at once and skip the rest of the chain.
            if (sender == btn自動貼付) { va.DoKeyAction(btn自動貼付.UpFuncKey); return; }
            if (sender == btn連動表示) { va.DoKeyAction(btn連動表示.UpFuncKey); return; }

            // Pin buttons only flip their own state; while pinned, the mouse-move handlers stop
            // hiding the panel and the title can drag it.
            if(sender.Equals(btn操作パネル_サムネイル_ピン留め) || sender.Equals(btn操作パネル_証憑_ピン留め))
            {
                UcIconButton uc = (UcIconButton)sender;
                uc.SetActive(!uc.UpIsActive);
            }
            else if(sender.Equals(btn操作パネル_サムネイル_閉じる))
            {
                ((UcIconButton)sender).Parent.Parent.Hide();
                btn操作パネル_サムネイル_ピン留め.SetActive(false);
            }
            else if (sender.Equals(btn操作パネル_証憑_閉じる))
            {
                ((UcIconButton)sender).Parent.Parent.Hide();
                btn操作パネル_証憑_ピン留め.SetActive(false);
            }
            else if(sender == btn操作ライン)
            {
                UcIconButton uc = (UcIconButton)sender;
                uc.SetActive(!uc.UpIsActive);

                _bSLineDisp = !_bSLineDisp;
                InitLine();
            }
            else if (t.Equals(typeof(UcIconButton)))
            {
                // Remaining icon buttons such as zoom, rotate, pin, link and help send their
                // UpFuncKey, so their behaviour is whatever CViewerAction maps that key to.
                va.DoKeyAction(((UcIconButton)sender).UpFuncKey);
            }
            else if (t.Equals(typeof(UcTextButton)))
            {
                va.DoKeyAction(((UcTextButton)sender).UpFuncKey);
            }
        }

        /// <summary>
        /// The arrow buttons move one tab without wrapping; BackTab stops at the first tab and
        /// NextTab(false) at the last.
        /// </summary>
        private void Btnタブ左_Click(object sender, EventArgs e)
        {
            BackTab();
        }
        private void Btnタブ右_Click(object sender, EventArgs e)
        {
            NextTab(false);
        }

        /// <summary>
        /// These links act only when their labels are visible, which DispSyohyo allows only for
        /// rows whose status is 0 or 1; the MA1_SWK_NARROW case also checks the key label.
        /// </summary>
        private void Lnk紐付済の伝票_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DoAction(E_ACTION.MA1_SWK_NARROW);
        }

        private void Lnk紐付済の証憑_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DoAction(E_ACTION.SYOHYO_REFINE);
        }

        private void ImgThumb_Click(object sender, EventArgs e)
        {
            SelectThumb((UcImage)sender);
        }

        /// <summary>
        /// Double-clicking a thumbnail selects it first, so ChangeLinkAsk sees it as
        /// img証憑.DrSyohyo.
        /// </summary>
        private void ImgThumb_DoubleClick(object sender, EventArgs e)
        {
            SelectThumb((UcImage)sender);
            ChangeLinkAsk();
        }

        /// <summary>
        /// Dragging the splitter changes the thumbnail panel width, so the grid is rearranged to a
        /// new count per row without rebuilding the controls.
        /// </summary>
        private void Spl証憑_SplitterMoved(object sender, SplitterEventArgs e)
        {
            ShowThumbsResize();
        }

        private void BtnTab_Click(object sender, EventArgs e)
        {
            // GetTabNo returns 0 for a button it cannot find, so an unknown sender acts like the
            // first tab.
            int no = GetTabNo((UcTabButton)sender);
            // Clicking the tab that is already active does nothing, which avoids rebuilding its
            // thumbnails and losing the current selection.
            if (no == _actTab)
            {
                return;
            }
            SelectTab(no, 0);
        }

        private void BtnTabClose_Click(object sender, EventArgs e)
        {
            // RemoveTab ignores the two fixed tabs, so only refine tabs, the ones with a close
            // button, can be removed.
            RemoveTab((UcTabButton)sender);
        }

        private void Img証憑_ImageDoubleClick(object sender, EventArgs e)
        {
            ChangeLinkAsk();
        }

        private void Pnl証憑画像_MouseMove(object sender, MouseEventArgs e)
        {
            // While the image panel is pinned it stays where the user put it, so auto show and
            // hide is skipped.
            if (btn操作パネル_証憑_ピン留め.UpIsActive)
            {
                return;
            }

            // The handler serves many controls whose event coordinates differ. Converting the
            // screen cursor position gives one coordinate system, that of pnl証憑画像.
            Point clientCursorPos = pnl証憑画像.PointToClient(Cursor.Position);
            // Side 1 means the hot strip is on the right edge of the image area.
            MouseMove_ActPanel(pnl証憑画像, pnl操作パネル_証憑, clientCursorPos, 1);
        }

        private void Pnlサムネイル_MouseMove(object sender, MouseEventArgs e)
        {
            if (btn操作パネル_サムネイル_ピン留め.UpIsActive)
            {
                return;
            }

            // Side 0 puts the hot strip on the left edge of the thumbnail area.
            Point clientCursorPos = pnlサムネイル_IMG用.PointToClient(Cursor.Position);
            MouseMove_ActPanel(pnlサムネイル_IMG用, pnl操作パネル_サムネイル, clientCursorPos, 0);
        }

        /// <summary>
        /// 操作パネル Title マウスダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnl操作パネル_サムネイル_Title_MouseDown(object sender, MouseEventArgs e)
        {
            // Dragging by the title bar is allowed only while the panel is pinned;
            // ActPanel_MouseUp then moves the panel to where the button was released.
            if (!btn操作パネル_サムネイル_ピン留め.UpIsActive)
            {
                return;
            }

            ActPanel_MouseDown();
        }

        /// <summary>
        /// 操作パネル Title マウスアップイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnl操作パネル_サムネイル_Title_MouseUp(object sender, MouseEventArgs e)
        {
            // Called on every release; ActPanel_MouseUp does nothing unless a pinned press set
            // mouseDownFlg.
            ActPanel_MouseUp(pnl操作パネル_サムネイル);
        }

        /// <summary>
        /// 操作パネル Title マウスダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnl操作パネル_証憑_Title_MouseDown(object sender, MouseEventArgs e)
        {
            if (!btn操作パネル_証憑_ピン留め.UpIsActive)
            {
                return;
            }

            ActPanel_MouseDown();
        }

        /// <summary>
        /// 操作パネル Title マウスアップイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnl操作パネル_証憑_Title_MouseUp(object sender, MouseEventArgs e)
        {
            ActPanel_MouseUp(pnl操作パネル_証憑);
        }
        private void Tbar証憑ライン_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the line in step with the trackbar. SetLine writes Value back, but the value
            // is unchanged by then, so no further change event should fire.
            SetLine(0);
        }
        #endregion パネルイベント

        #region アクションイベント
        /// <summary>
        /// Entry point for outside callers on any thread. It returns at once, and the action runs
        /// later on the UI thread through ThreadAction and Invoke.
        /// </summary>
        public void DoAction(E_ACTION action, object param = null)
        {
            Thread thread = new Thread(ThreadAction);
            // A background thread does not keep the process alive if the form closes while a
            // request waits.
            thread.IsBackground = true;

            ACT_PARAM p = new ACT_PARAM();
            p.action = action;
            p.param = param;

            // The action and its argument travel as one ACT_PARAM because ParameterizedThreadStart
            // passes a single object.
            thread.Start(p);
        }
        private void ThreadAction(object param)
        {
            try
            {
                // Invoke blocks this worker until Action finishes on the UI thread, so all control
                // access happens on the thread that owns the controls.
                this.Invoke(new delgateAction(Action), new object[] { param });
            }
            catch
            {
                // 起動していない時用
            }
        }

        private delegate void delgateAction(ACT_PARAM param);
        /// <summary>
        /// Runs on the UI thread. IsActionExec filters unsupported actions, and any exception from
        /// a handler is logged rather than thrown into the Invoke caller.
        /// </summary>
        private void Action(ACT_PARAM param)
        {
            E_ACTION action = param.action;

            if (!IsActionExec(action))
            {
                return;
            }

            try
            {
                switch (action)
                {
                    case E_ACTION.HELP:
                        ShowHelp();
                        break;
                    case E_ACTION.INIT_SHOW:
                        InitShow(0);
                        break;
                    // The four move actions expect param.param to be an int step count;
                    // SelectThumb clamps the result into the thumbnail range.
                    case E_ACTION.MOVE_FIRST:
                    case E_ACTION.MOVE_BACK:
                    case E_ACTION.MOVE_NEXT:
                    case E_ACTION.MOVE_LAST:
                        SelectThumb(action, (int)param.param);
                        break;
                    case E_ACTION.IMAGE_SIZE_UP:
                    case E_ACTION.IMAGE_SIZE_DOWN:
                    case E_ACTION.IMAGE_ROLL_RIGHT:
                    case E_ACTION.IMAGE_ROLL_LEFT:
                    case E_ACTION.IMAGE_SIZE_FIT:
                    case E_ACTION.IMAGE_POTITION:
                        ImageActionSyohyo(action, param.param);
                        // The image control may change its zoom rate, so it is copied back.
                        // DispSyohyo's re-init check and the saved ini value then use the new
                        // rate.
                        _viewRitu = img証憑.SizeRitu;
                        break;
                    case E_ACTION.MOVE_SELECT:
                        // While pinned, outside selection requests are ignored so the pinned image
                        // stays on screen.
                        if (!_data.Pin) SyohyoMoveSelect((object[])param.param);
                        break;
                    case E_ACTION.SYOHYO_AUTO_PASTE:
                        // Passes the current flag unchanged, so this re-sends the present state to
                        // the other window and refreshes the button; any toggling of
                        // _data.AutoPaste happens before the action is raised.
                        SetAutoPaste(_data.AutoPaste);
                        break;
                    case E_ACTION.SYOHYO_GEARING:
                        SetGearing(_data.Gearing);
                        break;
                    case E_ACTION.SYOHYO_LINK_CHANGE_ASK:
                        ChangeLinkAsk();
                        break;
                    case E_ACTION.SYOHYO_LINK_CHANGE:
                        ChangeLink((object[])param.param);
                        break;
                    case E_ACTION.SYOHYO_PIN:
                        SetSyohyoPin();
                        break;
                    case E_ACTION.SYOHYO_REFINE:
                        SyohyoRefine();
                        break;
                    case E_ACTION.SYOHYO_REFINE_SHOW:
                        SyohyoRefineShow((object[])param.param);
                        break;
                    case E_ACTION.SYOHYO_CLEAR:
                        ClearSyohyo();
                        break;
                    case E_ACTION.SYOHYO_REDRAW_DENNO:
                        // param.param here is an object array of the slip number followed by the
                        // affected keys as Guids.
                        object[] prms = (object[])param.param;
                        int denno = (int)prms[0];
                        Guid[] uuids = (Guid[])prms[1];

                        RedrawSyohyoDenno(denno, uuids);
                        break;
                    case E_ACTION.MA1_SWK_NARROW:
                        // Narrowing is sent only when the displayed row shows link info (status 0
                        // or 1); otherwise the key label is hidden and the request is dropped.
                        if (lbl紐付済の伝票キー.Visible) SwkNarrow();
                        break;
                    case E_ACTION.DATA_READ:
                        ReGetViewData();
                        break;
                    case E_ACTION.DECIDE_LINK_TEMP:
                        DT_NOTICE_LINK_TEMP v = (DT_NOTICE_LINK_TEMP)param.param;
                        // A notice with both SwkSerNo and denno at 0 names no slip, so it is
                        // ignored.
                        if (v.SwkSerNo != 0 || v.denno != 0)
                        {
                            PRM_LINK_UPDATE prm = new PRM_LINK_UPDATE();
                            prm.swkSerNo = v.SwkSerNo;
                            prm.denno = (short)v.denno;
                            prm.shohyoKey = v.ShohyoKey;
                            prm.status = E_SYOHYO_STATUS.KARI_DECIDE;
                            // Records a provisional link; LinkStatusUpdate creates the link data
                            // and redraws the matching thumbnail and main image.
                            LinkStatusUpdate(prm);

                            // Unless pinned, the view jumps to the image that was just linked,
                            // then the slip number label is refreshed for that key.
                            if (!_data.Pin) SelectThumb(new Guid(v.ShohyoKey));
                            Guid[] keys = { new Guid(v.ShohyoKey) };
                            RedrawSyohyoDenno(v.denno, keys);
                        }
                        break;
                    case E_ACTION.DECIDE_LINK_TEMP_CAN:
                        DT_NOTICE_LINK_TEMP c = (DT_NOTICE_LINK_TEMP)param.param;
                        if (c.SwkSerNo != 0 || c.denno != 0)
                        {
                            PRM_LINK_UPDATE prm = new PRM_LINK_UPDATE();
                            prm.swkSerNo = c.SwkSerNo;
                            prm.denno = (short)c.denno;
                            prm.shohyoKey = c.ShohyoKey;
                            prm.status = E_SYOHYO_STATUS.KARI_CAN;
                            LinkStatusUpdate(prm);

                            // After a provisional link is cancelled, the active tab is rebuilt
                            // from its first thumbnail so the cancelled row's new place is shown.
                            SelectTab(_actTab, 0);
                        }
                        break;
                    case E_ACTION.LINK_DECIDE_UPDATE:
                        PRM_LINK_UPDATE q = (PRM_LINK_UPDATE)param.param;
                        LinkStatusUpdate(q);

                        // A refine tab opened before its slip had a serial number takes the number
                        // from this update, so ReGetViewData can fetch its rows by SwkSerNo later.
                        if (_actTab >= 2 && _viewDatas[_actTab].SwkSerNo == 0 && q.swkSerNo > 0)
                        {
                            _viewDatas[_actTab].SwkSerNo = q.swkSerNo;
                        }
                        // The tab is rebuilt unless the view is pinned and the current slip head
                        // reports Result 1; in that case the pinned image stays in view.
                        if (!_data.Pin || CurSwkHead.Result != 1) SelectTab(_actTab, 0);
                        break;
                    case E_ACTION.TUM_IMAGE_SIZE_UP:
                    case E_ACTION.TUM_IMAGE_SIZE_DOWN:
                        ZoomThumnaineImage(action);
                        break;
                    case E_ACTION.SELECT_SWK_NOTEND:
                        if (_actTab != 0)
                        {
                            SelectTab(0, 0);
                        }
                        break;
                    case E_ACTION.SELECT_SWK_END:
                        if (_actTab != 1)
                        {
                            SelectTab(1, 0);
                        }
                        break;
                    case E_ACTION.SELECT_ACTTAB_FIRST_SWK:
                        SelectTab(_actTab, 0);
                        break;
                    case E_ACTION.FOLDER_CHANGE_LOOP:
                        NextTab(true);
                        break;
                    case E_ACTION.FOLDER_CHANGE_NEXT:
                        NextTab(false);
                        break;
                    case E_ACTION.FOLDER_CHANGE_BACK:
                        BackTab();
                        break;
                    case E_ACTION.FOLDER_CLOSE:
                        // Passes the active tab button; RemoveTab ignores it if the active tab is
                        // one of the two fixed tabs.
                        RemoveTab(_tabButton[_actTab]);
                        break;
                    case E_ACTION.SLINE_DISP:
                        // The keyboard path toggles the flag and the button look together,
                        // matching what a click on btn操作ライン does.
                        _bSLineDisp = !_bSLineDisp;
                        btn操作ライン.SetActive(_bSLineDisp);
                        InitLine();
                        break;
                    case E_ACTION.SLINE_UP:
                        // SetLine subtracts its argument, so -1 raises the trackbar value by one;
                        // with the vertical trackbar and the formula in SetLine, that moves the
                        // line up one step.
                        SetLine(-1);
                        break;
                    case E_ACTION.SLINE_DOWN:
                        SetLine(1);
                        break;
                }
            }
            catch (Exception exc)
            {
                CLog.Instance.OutErrorMsg(MethodInfo.GetCurrentMethod().Name, exc);
            }
        }
        #endregion アクションイベント

        #region パブリック関数
        /// <summary>
        /// 起動時の初期化
        /// </summary>
        /// <returns></returns>
        private bool FormInit()
        {
            // Layout is suspended for the whole setup and resumed in finally even when a step
            // throws, so a failure still leaves a usable form; the method returns true either way.
            try
            {
                this.SuspendLayout();
                this.MinimumSize = new Size(600, 500);

                // ボタンの共通設定（フォント）
                foreach (Control c in CCom.GetAllControls(this))
                {
                    // Only controls whose exact type is UcIconButton get the runtime font setup.
                    if (c.GetType().Equals(typeof(UcIconButton)))
                    {
                        ((UcIconButton)c)._designMode = false;
                        ((UcIconButton)c).SetFont();
                    }
                }

                // 本部
                pnlタイトル.Dock = DockStyle.Top;
                // Panels placed freely in the designer are docked here, so the title bar sits on
                // top and the image area fills the rest.
                pnl証憑MAIN.Dock = DockStyle.Fill;
                pnlタブBase.Dock = DockStyle.Fill;

                // 証憑画像位置
                img証憑.Location = new Point(0, 0);
                // The image is sized to the panel minus 10 pixels of width and anchored on all
                // sides, so it follows later resizes of pnl証憑画像.
                img証憑.Height = pnl証憑画像.Height;
                img証憑.Width = pnl証憑画像.Width - 10;
                img証憑.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                // The floating panels are raised above the image and thumbnails so they can
                // overlay them.
                pnl操作パネル_証憑.BringToFront();
                pnl操作パネル_サムネイル.BringToFront();

                // 初期設定画面の
                // サイズとポジション
                CEV1Ini ini = CEV1Ini.Instance;
                // Restores bounds saved by FSyohyoView_FormClosing; any other number of parts
                // keeps the designer size and position.
                string[] sizeList = ini.SizeForm.Split(',');
                if (sizeList.Length == 4)
                {
                    this.Left = CCom.ToInt(sizeList[0]);
                    this.Top = CCom.ToInt(sizeList[1]);
                    this.Width = CCom.ToInt(sizeList[2]);
                    this.Height = CCom.ToInt(sizeList[3]);
                }
                
                // 画面外だったらリセットする
                bool isLocatOver = false;
                // The window counts as visible if any corner falls inside some screen, or if it
                // spans a screen fully across or fully down. For example, a window at Left -500
                // with Right -100 on a single screen starting at 0 matches no test and is moved.
                foreach (Screen scr in Screen.AllScreens)
                {
                    Rectangle rect = scr.Bounds;

                    if (this.Left >= rect.Left && this.Left <= rect.Right && this.Top >= rect.Top && this.Top <= rect.Bottom ||
                        this.Right >= rect.Left && this.Right <= rect.Right && this.Top >= rect.Top && this.Top <= rect.Bottom ||
                        this.Left >= rect.Left && this.Left <= rect.Right   && this.Bottom >= rect.Top && this.Bottom <= rect.Bottom ||
                        this.Right >= rect.Left && this.Right <= rect.Right && this.Bottom >= rect.Top && this.Bottom <= rect.Bottom ||
                        (this.Left < rect.Left && this.Right > rect.Right) ||
                        (this.Top < rect.Top && this.Bottom > rect.Bottom)
                        )
                    {
                        isLocatOver = true;
                    }
                    if (isLocatOver)
                    {
                        break;
                    }
                }
                if (!isLocatOver)
                {
                    // The window moves to the top-left of the working area of the screen nearest
                    // its current location; width and height are kept.
                    Rectangle rect = Screen.GetWorkingArea(this.Location);
                    this.Location = new Point(rect.Left, rect.Top);
                }

                btn自動貼付.SetActive(_data.AutoPaste);
                btn連動表示.SetActive(_data.Gearing);

                // PanelAuto 1 hides both floating panels until the cursor reaches an edge strip.
                // Any other value shows them always, with their title bars removed and their
                // heights shrunk by the title height, so they cannot be pinned or dragged.
                if(Properties.Settings.Default.PanelAuto == 1)
                {
                    pnl操作パネル_サムネイル.Visible = false;
                    pnl操作パネル_証憑.Visible = false;
                }
                else
                {
                    pnl操作パネル_サムネイル.Height -= pnl操作パネル_サムネイル_Title.Height;
                    pnl操作パネル_サムネイル_Title.Visible = false;
                    pnl操作パネル_サムネイル.Visible = true;

                    pnl操作パネル_証憑.Height -= pnl操作パネル_証憑_Title.Height;
                    pnl操作パネル_証憑_Title.Visible = false;
                    pnl操作パネル_証憑.Visible = true;
                }

                // Starts with no image shown. InitTab then builds the two fixed tab buttons from
                // _viewDatas.
                ClearSyohyo();
                InitTab();

                // Layout is resumed before the splitter width is computed, so pnl証憑IMG.ClientSize
                // reflects the docked layout.
                this.ResumeLayout();

                // The saved splitter width is used only if the image area keeps more than 50
                // pixels to spare. With an image client width of 600, a saved 200 is kept because
                // 600 > 250, while a saved 580 gives 600 − 50 = 550.
                pnlサムネイル.Width = pnl証憑IMG.ClientSize.Width > CCom.ToInt(ini.SizeSprit) + 50
                                        ? CCom.ToInt(ini.SizeSprit) 
                                        : pnl証憑IMG.ClientSize.Width - 50;

                // Shows or hides the guide line from the saved state, then attaches hints to the
                // buttons that now exist.
                InitLine();
                SetPopHint();
                return true;
            }
            catch(Exception exc)
            {
                CLog.Instance.OutErrorMsg(MethodInfo.GetCurrentMethod().Name, exc);
            }
            finally
            {
                this.ResumeLayout();
            }
            return true;
        }

        private bool InitShow(int tabNo)
        {
            // Rebuilds the tab model from scratch: extra buttons go, InitTabData recreates the two
            // fixed entries and a new empty _thumbs, and the first tab is selected.
            _actTab = tabNo;
            // Per-entry tab buttons are dropped so that _tabButton matches the two fixed tabs.
            for (int i = _tabButton.Count - 1; i >= 2; i--)
            {
                pnlタブ内部.Controls.Remove(_tabButton[i]);
                _tabButton.RemoveAt(i);
            }
            InitTabData();
            // Recomputes the width of the inner tab strip for the two remaining buttons.
            RefreshTabPotision();

            SelectTab(0, 0);
            return true;
        }

        /// <summary>
        /// タブエリアの初期化
        /// </summary>
        private void InitTabData()
        {
            // Exactly two entries are added, unlinked then linked; the rest of the form relies on
            // those two indexes.
            _viewDatas.Clear();

            // 証憑選択ボタン：紐付なし証憑
            VIEWDATA viewData = new VIEWDATA();
            viewData.tabKind = E_TAB_KIND.LINK_NONE;
            viewData.dr = CCom.GetViewData(E_TAB_KIND.LINK_NONE);
            viewData.denno = 0;
            viewData.SwkSerNo = 0;
            viewData.Result = 0;
            viewData.isEdit = 0;
            _viewDatas.Add(viewData);

            // 証憑選択ボタン：紐付
            viewData = new VIEWDATA();
            viewData.tabKind = E_TAB_KIND.LINK;
            viewData.dr = CCom.GetViewData(E_TAB_KIND.LINK);
            viewData.denno = 0;
            viewData.SwkSerNo = 0;
            viewData.Result = 0;
            viewData.isEdit = 0;
            _viewDatas.Add(viewData);

            // A new list replaces the old one; any thumbnail controls still on the panel are not
            // disposed here.
            _thumbs = new List<UcImage>();
        }

        /// <summary>
        /// Refreshes every tab's rows from the data without touching controls. The two fixed tabs
        /// are fetched by kind and refine tabs by their slip serial number.
        /// </summary>
        private void ReGetViewData()
        {
            _viewDatas[0].dr = CCom.GetViewData(E_TAB_KIND.LINK_NONE);
            _viewDatas[1].dr = CCom.GetViewData(E_TAB_KIND.LINK);

            for (int i = 2; i < _viewDatas.Count; i++)
            {
                _viewDatas[i].dr = CCom.GetViewDataBySwkSerNo(_viewDatas[i].SwkSerNo);
            }
        }

        /// <summary>
        /// Creates one button per entry in _viewDatas, placed side by side at C_TAB_WIDTH1 each. It
        /// runs once from FormInit, when only the two fixed tabs exist.
        /// </summary>
        private void InitTab()
        {
            int setWidth = CComDef.C_TAB_WIDTH1;
            int setLeft = 0;

            pnlタブ内部.Top = 0;
            pnlタブ内部.Height = pnlタブBase.Height;
            pnlタブ内部.Left = setLeft;
            // The inner strip is as wide as all buttons together; SelectTab slides its Left inside
            // pnlタブBase to keep the active button visible.
            pnlタブ内部.Width = setWidth * _viewDatas.Count;

            for (int i = 0; i < _viewDatas.Count; i++)
            {
                VIEWDATA v = _viewDatas[i];

                UcTabButton uc = new UcTabButton()
                {
                    Top = 0,
                    Height = pnlタブBase.Height,
                    Width = setWidth,
                    Left = setLeft,
                    TabIndex = 0,
                    UpIconSize = 16,
                    UpFontSizeFunc = 9,
                    Visible = true
                };

                switch (v.tabKind)
                {
                    case E_TAB_KIND.LINK_NONE:
                        uc.UpTabKind = E_TAB_KIND.LINK_NONE;
                        uc.UpIcon = E_ICON.LINK_NONE;
                        uc.UpTitle = CComDef.C_TAB_TITLE_MI;
                        uc.UpDispFuncKey = true;
                        // The fixed tabs show their shortcuts, Ctrl+F7 and Ctrl+F8, and have no
                        // close button, which is why RemoveTab never receives them from a click.
                        uc.UpFuncKey = Keys.F7 | Keys.Control;
                        uc.UpDispCloseButton = false;
                        break;
                    case E_TAB_KIND.LINK:
                        uc.UpTabKind = E_TAB_KIND.LINK;
                        uc.UpIcon = E_ICON.LINK;
                        uc.UpTitle = CComDef.C_TAB_TITLE_SUMI;
                        uc.UpDispFuncKey = true;
                        uc.UpFuncKey = Keys.F8 | Keys.Control;
                        uc.UpDispCloseButton = false;
                        break;
                }

                uc.BackColor = Color.Gray;
                uc.SetFont();
                uc.SetActive(false);

                // Every tab button uses the same click handler, which finds the index through
                // GetTabNo.
                uc.ButtonClick += BtnTab_Click;
                pnlタブ内部.Controls.Add(uc);
                setLeft += setWidth;

                _tabButton.Add(uc);
            }
        }

        /// <summary>
        /// Follows a selection made elsewhere. param holds a slip head and its item list, and the
        /// first item's key picks the image.
        /// </summary>
        private void SyohyoMoveSelect(object[] param)
        {
            try
            {
                DT_NOTICE_SWK_HEAD head = (DT_NOTICE_SWK_HEAD)param[0];
                List<DT_NOTICE_SWK_ITEM> items = (List<DT_NOTICE_SWK_ITEM>)param[1];

                // With no items there is no key to follow, so the view and the slip label are left
                // as they are.
                if (items == null || items.Count == 0)
                {
                    return;
                }

                // Only refine tabs, from index 2 upward, are searched for the same slip, so sno is
                // either -1 or at least 2.
                int sno = -1;
                for (int i = 2; i < _viewDatas.Count; i++)
                {
                    if (_viewDatas[i].SwkSerNo == head.SwkSerNo)
                    {
                        sno = i;
                        break;
                    }
                }

                if (sno > 0)
                {
                    for (int i = 0; i < _viewDatas[sno].dr.Length; i++)
                    {
                        // Keys arrive as byte arrays and rows store them as 32 hex digits without
                        // hyphens, hence the conversion through Guid with format "N".
                        if (_viewDatas[sno].dr[i].Uuid == new Guid(items[0].ShohyoKey).ToString("N"))
                        {
                            SelectTab(sno, i);
                            break;
                        }
                    }
                }
                else
                {
                    // With no refine tab for the slip, the image is looked up in the two fixed
                    // tabs instead.
                    SelectThumb(new Guid(items[0].ShohyoKey));
                }

                int denno = head.denno;
                // The slip number is shown as four digits, for example 26 as "0026", and a number
                // of 0 or less clears the label.
                lbl紐付伝票.Text = denno > 0 ? denno.ToString("0000") : "";
                SetDennoColor();
            }
            catch (Exception exc)
            {
                CLog.Instance.OutErrorMsg(MethodInfo.GetCurrentMethod().Name, exc);
            }
        }

        /// <summary>
        /// Asks the other window for its current slip with Mode_ReqCurSwk set to 0. ChangeLinkAsk
        /// sends the same message with mode 1, so the flag is the only difference between the two
        /// requests.
        /// </summary>
        private void SyohyoRefine()
        {
            CData.Instance.Mode_ReqCurSwk = 0;
            CCom.SendMsg(_data.HandleMa1, MSGID.ID_REQ_CUR_SWK, null, null);
        }


        /// <summary>
        /// Shows the images of one slip in a refine tab. The tab is reused if one already has the
        /// slip's serial number, otherwise it is appended, and the image flagged select == 1 is
        /// then selected.
        /// </summary>
        private void SyohyoRefineShow(object[] param)
        {
            try
            {
                DT_NOTICE_CUR_SWK_HEAD head = (DT_NOTICE_CUR_SWK_HEAD)param[0];
                List<DT_NOTICE_CUR_SWK_ITEM> items = (List<DT_NOTICE_CUR_SWK_ITEM>)param[1];

                int no = -1;
                for (int i = 2; i < _viewDatas.Count; i++)
                {
                    if (_viewDatas[i].SwkSerNo == head.SwkSerNo)
                    {
                        no = i;
                        break;
                    }
                }

                // 一時証憑照合ボタンを追加
                if (no < 0)
                {
                    VIEWDATA v = new VIEWDATA();
                    v.tabKind = E_TAB_KIND.REFINE;
                    v.denno = head.denno;
                    v.SwkSerNo = head.SwkSerNo;
                    v.Result = head.Result;
                    v.isEdit = head.isEdit;
                    _viewDatas.Add(v);

                    // A new refine tab starts where the last button ends, uses C_TAB_WIDTH2 and
                    // widens the inner strip by the same amount, matching the formula in
                    // RefreshTabPotision.
                    int setWidth = CComDef.C_TAB_WIDTH2;
                    int setLeft = _tabButton[_tabButton.Count - 1].Right;

                    pnlタブ内部.Width += setWidth;

                    UcTabButton uc = new UcTabButton()
                    {
                        UpTabKind = E_TAB_KIND.REFINE,
                        Top = 0,
                        Height = pnlタブBase.Height,
                        Width = setWidth,
                        Left = setLeft,
                        TabIndex = 0,
                        UpIconSize = 16,
                        UpFontSizeFunc = 9,
                        Visible = true
                    };
                    uc.UpIcon = E_ICON.DENPYO_FILE;
                    // The tab title carries the slip number through C_TAB_TITLE_DENPYO when denno
                    // is positive, otherwise the fixed C_TAB_TITLE_DENPYO_NONE text.
                    uc.UpTitle = head.denno > 0 ? string.Format(CComDef.C_TAB_TITLE_DENPYO, head.denno) : CComDef.C_TAB_TITLE_DENPYO_NONE;
                    uc.UpDispFuncKey = false;
                    uc.UpFuncKey = Keys.None;
                    uc.UpDispCloseButton = true;
                    // Only refine tabs subscribe to the close click, and RemoveTab accepts only
                    // refine tabs.
                    uc.ButtonCloseClick += BtnTabClose_Click;

                    uc.BackColor = Color.Gray;
                    uc.SetFont();

                    uc.ButtonClick += BtnTab_Click;
                    pnlタブ内部.Controls.Add(uc);

                    uc.BringToFront();

                    _tabButton.Add(uc);

                    // The new button was added last, so its index is also the index of the
                    // VIEWDATA appended above.
                    no = _tabButton.Count - 1;
                }

                // 表示切替      
                for (int i = 0; i < _viewDatas.Count; i++)
                {
                    if (i == no)
                    {
                        _tabButton[i].SetActive(true);
                        // thumbNo −1 makes SelectTab show the thumbnails without selecting one, so
                        // the item flagged below can be selected instead.
                        SelectTab(i, -1);
                    }
                    else
                    {
                        _tabButton[i].SetActive(false);
                    }
                }

                // Rows are fetched again for this slip and the thumbnails rebuilt, so the tab
                // reflects the latest links before the flagged item is looked up.
                _viewDatas[no].dr = CCom.GetViewDataBySwkSerNo(head.SwkSerNo);
                ShowThumbs(no);

                // 対象の選択
                string key = "";
                for(int i = 0; i < items.Count; i++)
                {
                    if(items[i].select == 1)
                    {
                        key = new Guid(items[i].ShohyoKey).ToString("N");
                        break;
                    }
                }
                // If no item is flagged, no thumbnail is selected and the main image stays as it
                // was.
                if(key != "")
                {
                    for (int i = 0; i < _viewDatas[no].dr.Length; i++)
                    {
                        if (_viewDatas[no].dr[i].Uuid == key)
                        {
                            SelectThumb(i);
                            break;
                        }
                    }
                }

                // Showing a refine tab always releases the pin.
                SetSyohyoPin(false);
            }
            catch (Exception exc)
            {
                CLog.Instance.OutErrorMsg(MethodInfo.GetCurrentMethod().Name, exc);
            }
        }

        /// <summary>
        /// Lays out refine tabs after the two fixed ones. The button at index i starts at 2 ×
        /// C_TAB_WIDTH1 + (i − 2) × C_TAB_WIDTH2, and the strip is as wide as all buttons; index 3,
        /// for example, starts one refine width after the fixed pair.
        /// </summary>
        private void RefreshTabPotision()
        {
            for (int i = 2; i < _tabButton.Count; i++)
            {
                _tabButton[i].Left = CComDef.C_TAB_WIDTH1 * 2 + CComDef.C_TAB_WIDTH2 * (i - 2);
            }

            pnlタブ内部.Width = CComDef.C_TAB_WIDTH1 * 2 + CComDef.C_TAB_WIDTH2 * (_tabButton.Count - 2);
        }

        /// <summary>
        /// Creates hidden UcImage thumbnails for one tab, or for all tabs when tab is −1, after
        /// disposing the old ones. Only rows with a JPG extension get a control, and every created
        /// control ends up in _thumbs.
        /// </summary>
        private void MakeThumbsControl(int tab = -1)
        {
            try
            {
                RemoveThumbImageControls();

                for (int i = 0; i < _viewDatas.Count; i++)
                {
                    // 全件 or 指定タブ
                    if (tab == -1 || i == tab)
                    {
                        // Refreshes the rows of every tab before each tab is read, so the
                        // thumbnails match the current data.
                        ReGetViewData();
                        VIEWDATA v = _viewDatas[i];

                        DsSyohyo.DaImageRow[] drs = v.dr;

                        // 追加表示順
                        List<PDF_JOIN_GROUP> info = new List<PDF_JOIN_GROUP>();
                        foreach(var d in drs)
                        {
                            PDF_JOIN_GROUP p = new PDF_JOIN_GROUP();
                            p.sentoEviNo = d.LeadJoin;
                            p.docKbn = d.DocKbn;
                            if (p.sentoEviNo != "" && !info.Contains(p))
                            {
                                info.Add(p);
                            }
                        }

                        for (int j = 0; j < v.dr.Length; j++)
                        {
                            DsSyohyo.DaImageRow r = v.dr[j];
                            // The upper-cased file extension is compared with C_EXT_JPG_; rows of
                            // any other type get no thumbnail.
                            if (Path.GetExtension(r.FileName).ToUpper().CompareTo(CComDef.C_EXT_JPG_) == 0)
                            {
                                PDF_JOIN_GROUP p = new PDF_JOIN_GROUP();
                                p.sentoEviNo = r.LeadJoin;
                                p.docKbn = r.DocKbn;

                                // JoinGroup gets a letter from ToAlphabet, based on where the
                                // row's pair sits in info, so thumbnails of the same group share a
                                // letter; rows outside a group get an empty label.
                                UcImage thumbImg = new UcImage()
                                {
                                    DrSyohyo = r,
                                    // Visiable = false で作ると画像が正常に表示されない
                                    IsThumb = true,
                                    SizeRitu = 100,
                                    JoinGroup = r.LeadJoin != "" ? ToAlphabet(info.IndexOf(p)) : ""
                                };
                                thumbImg.Visible = false;

                                // Clicks and double-clicks reach SelectThumb through the sender,
                                // and mouse moves keep the thumbnail panel's hot strip working
                                // over the images.
                                thumbImg.ImageClick += ImgThumb_Click;
                                thumbImg.ImageDoubleClick += ImgThumb_DoubleClick;

                                thumbImg.MouseMove += new MouseEventHandler(Pnlサムネイル_MouseMove);
                                thumbImg.ImageMouseMove += new MouseEventHandler(Pnlサムネイル_MouseMove);

                                _thumbs.Add(thumbImg);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Instance.OutErrorMsg(MethodInfo.GetCurrentMethod().Name, exc);
            }
            finally
            {
                // A full garbage collection runs after every rebuild, in success or failure, while
                // the old image controls are being replaced.
                GC.Collect();
            }
        }

        /// <summary>
        /// Rebuilds the thumbnails of one tab and lays them out in rows. An empty result also
        /// clears the main image.
        /// </summary>
        private void ShowThumbs(int tab)
        {
            try
            {
                this.SuspendLayout();
                MakeThumbsControl(tab);
                pnlサムネイル_IMG用.Controls.Clear();

                if (_thumbs.Count == 0)
                {
                    ClearSyohyo();
                }

                // サムネイルの位置を設定
                Point setPos = new Point(5, 5);
                // Thumbnail size is C_THUMB_SIZE scaled by _thumbRitu through GetSize.
                Size thumbSize = GetSize(CComDef.C_THUMB_SIZE, _thumbRitu);

                // Columns are the panel width divided by thumbnail width plus a 5-pixel gap,
                // rounded down and at least 1. A 180-pixel panel with 80-pixel thumbnails gives
                // 180 / 85 = 2 per row.
                int thumbPerRow = (int)Math.Truncate((double)pnlサムネイル_IMG用.Width / (thumbSize.Width + 5));
                if (thumbPerRow < 1)
                {
                    thumbPerRow = 1;
                }

                int wCounter = 0;
                int hCounter = 0;

                for (int i = 0; i < _thumbs.Count; i++)
                {
                    UcImage img = _thumbs[i];

                    if (wCounter >= thumbPerRow)
                    {
                        hCounter++;
                        wCounter = 0;
                        setPos.Y += (thumbSize.Height + 10);
                    }

                    // Columns start at x = 10 and step by width + 5, so 80-pixel thumbnails sit at
                    // 10 and 95; each new row moves down by height + 10.
                    setPos.X = (thumbSize.Width + 5) * wCounter + 10;

                    img.SetBounds(setPos.X, setPos.Y, thumbSize.Width, thumbSize.Height, BoundsSpecified.All);
                    wCounter++;

                    pnlサムネイル_IMG用.Controls.Add(img);
                    // Thumbnails scroll with the outer panel rather than on their own.
                    img.pnlMain.AutoScroll = false;
                    img.Visible = true;
                    // Each thumbnail is made visible before INIT_SHOW asks it to draw, since the
                    // control is built hidden.
                    img.Action(E_ACTION.INIT_SHOW);
                }
            }
            catch (Exception exc)
            {
                CLog.Instance.OutErrorMsg(MethodInfo.GetCurrentMethod().Name, exc);
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Repositions the existing thumbnails with the same grid rules as ShowThumbs, after a
        /// splitter move or a thumbnail zoom, without recreating or redrawing them.
        /// </summary>
        private void ShowThumbsResize()
        {
            try
            {
                this.SuspendLayout();
                // Scrolling back to the origin first makes the computed positions count from the
                // unscrolled top-left.
                pnlサムネイル_IMG用.AutoScrollPosition = new Point(0, 0);

                // サムネイルの位置を設定
                Point setPos = new Point(5, 5);
                Size thumbSize = GetSize(CComDef.C_THUMB_SIZE, _thumbRitu);

                int thumbPerRow = (int)Math.Truncate((double)pnlサムネイル_IMG用.Width / (thumbSize.Width + 5));
                if (thumbPerRow < 1)
                {
                    thumbPerRow = 1;
                }

                int wCounter = 0;
                int hCounter = 0;

                for (int i = 0; i < _thumbs.Count; i++)
                {
                    UcImage img = _thumbs[i];

                    if (wCounter >= thumbPerRow)
                    {
                        hCounter++;
                        wCounter = 0;
                        setPos.Y += (thumbSize.Height + 10);
                    }

                    setPos.X = (thumbSize.Width + 5) * wCounter + 10;

                    img.SetBounds(setPos.X, setPos.Y, thumbSize.Width, thumbSize.Height, BoundsSpecified.All);
                    wCounter++;
                }
            }
            catch (Exception exc)
            {
                CLog.Instance.OutErrorMsg(MethodInfo.GetCurrentMethod().Name, exc);
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Selects the image with this key unless it is in the same join group as the selected
        /// thumbnail. Otherwise the search covers only the two fixed tabs and switches to the first
        /// one that holds the key.
        /// </summary>
        private void SelectThumb(Guid shohyoKey)
        {
            if (_thumbs.Count > 0)
            {
                PDF_JOIN_GROUP newThumb = new PDF_JOIN_GROUP();
                PDF_JOIN_GROUP cursor = new PDF_JOIN_GROUP();
                // Rows are read in GroupNo, JunNo order; each key is matched in its "N" string
                // form.
                string orderBy = "GroupNo, JunNo";

                foreach (DsSyohyo.DaImageRow r in CData.Instance.DsSyohyo.DaImage.Select("", orderBy))
                {
                    if (r.Uuid == shohyoKey.ToString("N"))
                    {
                        newThumb.sentoEviNo = r.LeadJoin;
                        newThumb.docKbn = r.DocKbn;
                    }
                    // _activeThumb may be left over from a longer list, so it is checked against
                    // _thumbs before use.
                    if (_activeThumb < _thumbs.Count && r.Uuid == _thumbs[_activeThumb].DrSyohyo.Uuid)
                    {
                        cursor.sentoEviNo = r.LeadJoin;
                        cursor.docKbn = r.DocKbn;
                    }
                }

                // A jump happens when the current image has no group, or when the target's
                // LeadJoin or DocKbn differs. If both are in one group, the view stays where it
                // is.
                if (cursor.sentoEviNo == "" || newThumb.sentoEviNo != cursor.sentoEviNo || newThumb.docKbn != cursor.docKbn)
                {
                    for (int i = 0; i <= 1; i++)
                    {
                        for (int j = 0; j < _viewDatas[i].dr.Length; j++)
                        {
                            if (_viewDatas[i].dr[j].Uuid == shohyoKey.ToString("N"))
                            {
                                SelectTab(i, j);
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i <= 1; i++)
                {
                    for (int j = 0; j < _viewDatas[i].dr.Length; j++)
                    {
                        if (_viewDatas[i].dr[j].Uuid == shohyoKey.ToString("N"))
                        {
                            SelectTab(i, j);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps a clicked control to its index by reference; a control not in _thumbs selects
        /// nothing.
        /// </summary>
        private void SelectThumb(UcImage image)
        {
            for (int i = 0; i < _thumbs.Count; i++)
            {
                if (_thumbs[i] == image)
                {
                    SelectThumb(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Turns a move action into a thumbnail index. Back and next step by counter and are
        /// clamped at the ends. With 10 thumbnails, active 7 and counter 5, next gives 12 and is
        /// clamped to 9; back from 3 with counter 5 gives −2, clamped to 0.
        /// </summary>
        private void SelectThumb(E_ACTION action, int counter)
        {
            int select;

            switch (action)
            {
                case E_ACTION.MOVE_FIRST:
                    select = 0;
                    break;
                case E_ACTION.MOVE_BACK:
                    // At the first thumbnail, back does nothing; at the last, next does nothing.
                    if (_activeThumb <= 0)
                    {
                        return;
                    }

                    select = _activeThumb - counter;
                    if (select < 0)
                    {
                        select = 0;
                    }
                    break;
                case E_ACTION.MOVE_NEXT:
                    if (_activeThumb >= _thumbs.Count - 1)
                    {
                        return;
                    }

                    select = _activeThumb + counter;
                    if (select >= _thumbs.Count - 1)
                    {
                        select = _thumbs.Count - 1;
                    }
                    break;
                case E_ACTION.MOVE_LAST:
                    select = _thumbs.Count - 1;
                    break;
                default:
                    return;
            }

            SelectThumb(select);
        }

        /// <summary>
        /// Selects one thumbnail and shows its image. A negative index only clears every
        /// thumbnail's highlight.
        /// </summary>
        private void SelectThumb(int no)
        {
            try
            {
                this.SuspendLayout();

                // 選択解除
                if (no < 0)
                {
                    foreach (UcImage img1 in _thumbs)
                    {
                        img1.ImageSelect(false);
                    }
                    return;
                }

                // An index past the end is clamped to the last thumbnail. An empty list gives −1,
                // which becomes 0; no row exists then, so DispSyohyo(null) clears the view.
                if (_thumbs.Count > no)
                {
                    _activeThumb = no;
                }
                else
                {
                    _activeThumb = _thumbs.Count - 1;
                }

                if (_activeThumb < 0)
                {
                    _activeThumb = 0;
                }

                foreach (UcImage img in _thumbs)
                {
                    // Highlighting compares rows, so exactly the thumbnail showing the chosen row
                    // is marked.
                    img.ImageSelect(_thumbs[_activeThumb].DrSyohyo == img.DrSyohyo);
                }

                // ここは_activeThumbのDrSyohyoでないと不具合が起きる
                DsSyohyo.DaImageRow row = _thumbs.Count > 0 ? _thumbs[_activeThumb].DrSyohyo : null;
                int denno = 0;
                if (row != null)
                {
                    // The slip number linked to the row is looked up by key and passed to
                    // DispSyohyo; 0 is used when there is no row.
                    CCom.GetDenno(row.Uuid, out denno);
                }
                DispSyohyo(row, denno);

                // （可能ならば）サムネイルを新規に選択された証憑に表示位置をスクロールする
                ScroolThumb(_activeThumb);
            }
            catch (Exception exc)
            {
                CLog.Instance.OutErrorMsg(MethodInfo.GetCurrentMethod().Name, exc);
            }
            finally
            {
                this.ResumeLayout();
            }
        }


        /// <summary>
        /// Draws one row in the large view and fills the labels below it. A null row clears
        /// everything.
        /// </summary>
        private void DispSyohyo(DsSyohyo.DaImageRow row, int denno)
        {
            try
            {
                this.SuspendLayout();

                if (row == null)
                {
                    ClearSyohyo();
                    return;
                }

                // 画像の再描画は必要が時だけに変更する
                if (img証憑.DrSyohyo == null || img証憑.DrSyohyo.Uuid != row.Uuid || img証憑.SizeRitu != _viewRitu)
                {
                    img証憑.DrSyohyo = row;
                    img証憑.SizeRitu = _viewRitu;
                    img証憑.Action(E_ACTION.INIT_SHOW);

                    SetSyohyoPin(false);
                }

                // Every label is reset first, so a row without link info leaves no text from the
                // previous image.
                lbl証憑番号.Visible = false;
                lbl証憑番号.Text = "";
                lnk紐付済の伝票.Visible = false;
                lbl紐付済の伝票キー.Visible = false;
                lbl紐付伝票ラベル.Visible = false;
                lbl紐付伝票.Visible = false;
                lbl紐付伝票.Text = "";
                lnk紐付済の証憑.Visible = false;
                lnk紐付済の証憑キー.Visible = false;

                lblメモ.Visible = false;
                lblメモ.Text = "";

                if (row != null)
                {
                    lbl証憑番号.Visible = true;
                    lbl証憑番号.Text = row.EviNo;

                    lblメモ.Visible = true;
                    lblメモ.Text = row.UserMemo;

                    // Link details appear only for status 0 or 1. For other statuses the narrowing
                    // links stay hidden, and MA1_SWK_NARROW is then ignored.
                    if (row.status == 0 || row.status == 1)
                    {
                        int setDenno = denno;

                        // A negative slip number means the caller did not look it up, so it is
                        // looked up here by key.
                        if (denno < 0)
                        {
                            CCom.GetDenno(row.Uuid, out setDenno);
                        }

                        // A refine tab's own slip number takes precedence over the looked-up one.
                        if (_viewDatas[_actTab].denno > 0)
                        {
                            setDenno = _viewDatas[_actTab].denno;
                        }

                        lnk紐付済の伝票.Visible = true;
                        lbl紐付済の伝票キー.Visible = true;

                        lbl紐付伝票ラベル.Visible = true;
                        lbl紐付伝票.Visible = true;
                        lbl紐付伝票.Text = setDenno > 0 ? setDenno.ToString("0000") : "";
                        SetDennoColor();

                        lnk紐付済の証憑.Visible = true;
                        lnk紐付済の証憑キー.Visible = true;
                    }
                }
                // Runs again on each display, so refine tabs added since the last call also get
                // their hint.
                SetPopHint();

            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Updates only the slip number label when the shown row is among the given keys and has
        /// status 0 or 1; the image is not redrawn.
        /// </summary>
        private void RedrawSyohyoDenno(int denno, Guid[] uuids)
        {
            DsSyohyo.DaImageRow row = img証憑.DrSyohyo;

            if (row != null)
            {
                foreach (Guid g in uuids)
                {
                    if (row.Uuid == g.ToString("N"))
                    {
                        if (row.status != 0 && row.status != 1)
                        {
                            return;
                        }

                        lbl紐付伝票.Text = denno > 0 ? denno.ToString("0000") : "";
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Empties the large view, removes all thumbnail highlights and hides every label. It also
        /// unpins, since SetSyohyoPin cannot pin without a row.
        /// </summary>
        private void ClearSyohyo()
        {
            img証憑.DrSyohyo = null;
            img証憑.Refresh();
            SelectThumb(-1);

            lbl証憑番号.Visible = false;
            lnk紐付済の伝票.Visible = false;
            lbl紐付済の伝票キー.Visible = false;
            lbl紐付伝票ラベル.Visible = false;
            lbl紐付伝票.Visible = false;
            lnk紐付済の証憑.Visible = false;
            lnk紐付済の証憑キー.Visible = false;

            lbl証憑番号.Text = "";
            lbl紐付伝票.Text = "";
            lblメモ.Visible = false;
            lblメモ.Text = "";

            SetSyohyoPin(false);
        }

        /// <summary>
        /// Starts the process named by the UrlHelp setting; any failure to start it is ignored.
        /// </summary>
        private void ShowHelp()
        {
            try
            {
                string path = Properties.Settings.Default.UrlHelp;

                System.Diagnostics.Process hp = new System.Diagnostics.Process();
                hp.StartInfo.FileName = path;
                hp.Start();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens each attachment path returned by CCom.GetAttachFile that exists on disk; a null
        /// result opens nothing.
        /// </summary>
        private void ShowAttachFile()
        {
            DsSyohyo.DaImageRow[] drs = CCom.GetAttachFile();

            if (drs == null)
            {
                return;
            }

            for (int i = 0; i < drs.Length; i++)
            {
                string path = drs[i].FileName;
                if (File.Exists(path))
                {
                    System.Diagnostics.Process hp = new System.Diagnostics.Process();
                    hp.StartInfo.FileName = path;
                    hp.Start();
                }
            }
        }

        /// <summary>
        /// Stores the flag, tells the other window through ID_NOTICE_AUTO_PASTE with 1 for on and 0
        /// for off, and updates the button.
        /// </summary>
        private void SetAutoPaste(bool onoff)
        {
            _data.AutoPaste = onoff;

            DT_NOTICE_AUTO_PASTE nap = new DT_NOTICE_AUTO_PASTE();
            nap.OnOff = (short)(_data.AutoPaste ? 1 : 0);
            CCom.SendMsg(_data.HandleMa1, MSGID.ID_NOTICE_AUTO_PASTE, nap, null);

            btn自動貼付.SetActive(_data.AutoPaste);
        }

        /// <summary>
        /// Same pattern as SetAutoPaste with Type 0. The slip label colour is refreshed because
        /// SetDennoColor shows red only while gearing is on.
        /// </summary>
        private void SetGearing(bool onoff)
        {
            _data.Gearing = onoff;
            DT_NOTICE_GEARING gearing = new DT_NOTICE_GEARING();
            gearing.OnOff = (short)(_data.Gearing ? 1 : 0);
            gearing.Type = 0;
            CCom.SendMsg(_data.HandleMa1, MSGID.ID_NOTICE_GEARING, gearing, null);

            btn連動表示.SetActive(_data.Gearing);
            SetDennoColor();
        }

        /// <summary>
        /// Asks the other window to narrow its slips to the shown image. The key goes as the 16
        /// bytes of the Guid parsed from the stored string.
        /// </summary>
        private void SwkNarrow()
        {
            if (img証憑.DrSyohyo == null)
            {
                return;
            }
            DsSyohyo.DaImageRow row = img証憑.DrSyohyo;

            DT_REQ_SWK_NARROW narrow = new DT_REQ_SWK_NARROW();
            narrow.ShohyoKey = new Guid(row.Uuid).ToByteArray();
            CCom.SendMsg(_data.HandleMa1, MSGID.ID_REQ_SWK_NARROW, narrow, null);
        }

        /// <summary>
        /// Without a shown image there is nothing to link, so no request is sent. Otherwise the
        /// current slip is requested with mode 1, and the reply is handled as ChangeLink.
        /// </summary>
        private void ChangeLinkAsk()
        {
            if (img証憑.DrSyohyo == null)
            {
                return;
            }

            CData.Instance.Mode_ReqCurSwk = 1;
            CCom.SendMsg(_data.HandleMa1, MSGID.ID_REQ_CUR_SWK, null, null);
        }

        /// <summary>
        /// Decides what link request to send once the current slip is known. param holds the slip
        /// head and its items. One branch auto-pastes the first unlinked image; the other links or
        /// unlinks the shown image.
        /// </summary>
        private void ChangeLink(object[] param)
        {
            CData.Instance.IsExecMsgSwk = false;

            DT_NOTICE_CUR_SWK_HEAD head = (DT_NOTICE_CUR_SWK_HEAD)param[0];
            List<DT_NOTICE_CUR_SWK_ITEM> items = (List<DT_NOTICE_CUR_SWK_ITEM>)param[1];

            // 仕訳の貼付
            if (_data.AutoPaste && head.Result == 1 && head.ShohyoKeyCount == 0 && _data.Mode_ReqCurSwk_AutoPaste > 0)
            {
                DsSyohyo.DaImageRow[] drs = CCom.GetViewData(E_TAB_KIND.LINK_NONE);
                if (drs != null && drs.Length > 0)
                {
                    DsSyohyo.DaImageRow row = drs[0];

                    // For an image in a join group, the member with the lowest number before "/"
                    // in JoinInfo and the same LeadJoin and DocKbn is sent. A first row "3/5" is
                    // replaced by a row "1/5" of the same group.
                    if (row.LeadJoin != "")
                    {
                        string orderBy = "GroupNo, JunNo";

                        foreach (DsSyohyo.DaImageRow r in CData.Instance.DsSyohyo.DaImage.Select("", orderBy))
                        {
                            if (r.LeadJoin != "")
                            {
                                int x = int.Parse(row.JoinInfo.Substring(0, row.JoinInfo.IndexOf("/")).ToString());
                                int y = int.Parse(r.JoinInfo.Substring(0, r.JoinInfo.IndexOf("/")).ToString());

                                if (r.LeadJoin == row.LeadJoin && r.DocKbn == row.DocKbn && y < x)
                                {
                                    x = y;
                                    row = r;
                                }
                            }
                        }
                    }

                    DT_REQ_LINK_TEMP link = new DT_REQ_LINK_TEMP();

                    // PasteKbn 1 sends the image together with the journal fields stored on its
                    // row, and the other window uses them to fill the slip.
                    link.PasteKbn = 1;
                    link.ShohyoKey = new Guid(row.Uuid).ToByteArray();
                    link.ShohyoNo = row.EviNo;
                    link.dent_no = row.dent_no;
                    link.gyo_no = row.gyo_no;
                    link.dent_date = row.dent_date;
                    link.dr_kmk_code = row.dr_kmk_code;
                    link.dr_kmk_name = row.dr_kmk_name;
                    link.dr_hoj_kmk_code = row.dr_hoj_kmk_code;
                    link.dr_hoj_kmk_name = row.dr_hoj_kmk_name;
                    link.dr_bmn_code = row.dr_bmn_code;
                    link.dr_bmn_name = row.dr_bmn_name;
                    link.dr_kazei_kubun_code = row.dr_kazei_kubun_code;
                    link.dr_jigyo_bunrui_code = row.dr_jigyo_bunrui_code;
                    link.dr_zei_shori_code = row.dr_zei_shori_code;
                    link.dr_keikasochi_code = row.dr_keikasochi_code;
                    link.dr_zeiritsu = row.dr_zeiritsu;
                    link.dr_kingaku = row.dr_kingaku;
                    link.dr_shohizei = row.dr_shohizei;
                    link.cr_kmk_code = row.cr_kmk_code;
                    link.cr_kmk_name = row.cr_kmk_name;
                    link.cr_hoj_kmk_code = row.cr_hoj_kmk_code;
                    link.cr_hoj_kmk_name = row.cr_hoj_kmk_name;
                    link.cr_bmn_code = row.cr_bmn_code;
                    link.cr_bmn_name = row.cr_bmn_name;
                    link.cr_kazei_kubun_code = row.cr_kazei_kubun_code;
                    link.cr_jigyo_bunrui_code = row.cr_jigyo_bunrui_code;
                    link.cr_zei_shori_code = row.cr_zei_shori_code;
                    link.cr_keikasochi_code = row.cr_keikasochi_code;
                    link.cr_zeiritsu = row.cr_zeiritsu;
                    link.cr_kingaku = row.cr_kingaku;
                    link.cr_shohizei = row.cr_shohizei;
                    link.tekiyo = row.tekiyo;
                    link.hojo_tekiyo = row.hojo_tekiyo;
                    link.memo = row.memo;
                    link.fusen1 = row.fusen1;
                    link.fusen2 = row.fusen2;
                    link.dent_shubetsu = row.dent_shubetsu;
                    link.predict_id = row.predict_id;
                    link.transaction_no = row.transaction_no;
                    CCom.SendMsg(_data.HandleMa1, MSGID.ID_REQ_LINK_TEMP, link, null);
                }

                // Each auto-paste reply uses one count, and the manual link path below is skipped.
                if (_data.Mode_ReqCurSwk_AutoPaste > 0) --_data.Mode_ReqCurSwk_AutoPaste;
                return;
            }

            // targetRow stays the image on screen, while sendRow may move to the first member of
            // its join group by the same JoinInfo rule as above.
            DsSyohyo.DaImageRow sendRow = img証憑.DrSyohyo;
            DsSyohyo.DaImageRow targetRow = sendRow;

            if (sendRow.LeadJoin != "")
            {
                string orderBy = "GroupNo, JunNo";

                foreach (DsSyohyo.DaImageRow r in CData.Instance.DsSyohyo.DaImage.Select("", orderBy))
                {
                    if (r.LeadJoin != "")
                    {
                        int x = int.Parse(sendRow.JoinInfo.Substring(0, sendRow.JoinInfo.IndexOf("/")).ToString());
                        int y = int.Parse(r.JoinInfo.Substring(0, r.JoinInfo.IndexOf("/")).ToString());

                        if (r.LeadJoin == sendRow.LeadJoin && r.DocKbn == sendRow.DocKbn && y < x)
                        {
                            x = y;
                            sendRow = r;
                        }
                    }
                }
            }

            // SendReqLink returns 2 after sending a cancel, 1 after sending a link, and 0 when the
            // slip held no matching item with status 0, 1 or 2.
            int sented;

            if (sendRow.LeadJoin != "")
            {
                // For grouped images, the slip is searched for the shown image, but the group's
                // first member is the one sent.
                sented = SendReqLink(sendRow, targetRow, head, items);
            }
            else
            {
                sented = SendReqLink(sendRow, head, items);
            }

            // The image is not on the slip yet, so a plain link request with PasteKbn 0 is sent
            // for it.
            if (sented == 0)
            {
                DT_REQ_LINK_TEMP link = new DT_REQ_LINK_TEMP();
                link.PasteKbn = 0;
                link.ShohyoKey = new Guid(sendRow.Uuid).ToByteArray();
                link.ShohyoNo = sendRow.EviNo;
                CCom.SendMsg(_data.HandleMa1, MSGID.ID_REQ_LINK_TEMP, link, null);
            }
        }

        /// <summary>
        /// Toggles the pin and then applies it through the overload, which refuses to pin when no
        /// image is shown.
        /// </summary>
        private void SetSyohyoPin()
        {
            SetSyohyoPin(!_data.Pin);
        }

        /// <summary>
        /// Sets the shared pin flag and the button. PinDaImage points at the large image control
        /// while pinned and is null otherwise.
        /// </summary>
        private void SetSyohyoPin(bool pin)
        {
            _data.Pin = pin;

            if (img証憑.DrSyohyo == null)
            {
                _data.Pin = false;
            }

            btnピン留め.SetActive(_data.Pin);

            if (_data.Pin)
            {
                _data.PinDaImage = img証憑;
            }
            else
            {
                _data.PinDaImage = null;
            }
        }

        /// <summary>
        /// While pinned, selects the thumbnail control in _thumbs that is the same object as
        /// PinDaImage.
        /// </summary>
        private void SyohyoShowPin()
        {
            if (_data.Pin)
            {
                SelectThumb(_data.PinDaImage);
            }
        }

        /// <summary>
        /// Changes the thumbnail rate by C_UP_RITU_THUMB per step, clamped to the thumbnail min and
        /// max, then rearranges the grid.
        /// </summary>
        private void ZoomThumnaineImage(E_ACTION action)
        {
            switch (action)
            {
                case E_ACTION.TUM_IMAGE_SIZE_UP:
                    int r = _thumbRitu + CComDef.C_UP_RITU_THUMB;
                    if (r > CComDef.C_THUMB_SIZE_MAX) { r = CComDef.C_THUMB_SIZE_MAX; }
                    _thumbRitu = r;
                    break;
                case E_ACTION.TUM_IMAGE_SIZE_DOWN:
                    int s = _thumbRitu - CComDef.C_UP_RITU_THUMB;
                    if (s < CComDef.C_THUMB_SIZE_MIN) { s = CComDef.C_THUMB_SIZE_MIN; }
                    _thumbRitu = s;
                    break;
            }
            ShowThumbsResize();
        }
        /// <summary>
        /// Zoom, rotate, fit and position are all done by the image control itself; param is passed
        /// through unchanged.
        /// </summary>
        private void ImageActionSyohyo(E_ACTION action, object param)
        {
            img証憑.Action(action, param);
        }

        /// <summary>
        /// Whitelist of actions Action may run. Thumbnail zoom is allowed only when thumbnails
        /// exist, and any other action is logged and refused.
        /// </summary>
        public bool IsActionExec(E_ACTION action)
        {
            bool ret = false;
            switch (action)
            {
                case E_ACTION.HELP:
                case E_ACTION.INIT_SHOW:
                case E_ACTION.MOVE_SELECT:
                case E_ACTION.MOVE_FIRST:
                case E_ACTION.MOVE_BACK:
                case E_ACTION.MOVE_NEXT:
                case E_ACTION.MOVE_LAST:
                case E_ACTION.IMAGE_SIZE_UP:
                case E_ACTION.IMAGE_SIZE_DOWN:
                case E_ACTION.IMAGE_ROLL_RIGHT:
                case E_ACTION.IMAGE_ROLL_LEFT:
                case E_ACTION.IMAGE_SIZE_FIT:
                case E_ACTION.IMAGE_POTITION:
                case E_ACTION.SYOHYO_LINK_CHANGE_ASK:
                case E_ACTION.SYOHYO_LINK_CHANGE:
                case E_ACTION.SYOHYO_REFINE:
                case E_ACTION.SYOHYO_REFINE_SHOW:
                case E_ACTION.SYOHYO_PIN:
                case E_ACTION.SYOHYO_AUTO_PASTE:
                case E_ACTION.SYOHYO_GEARING:
                case E_ACTION.SYOHYO_CLEAR:
                case E_ACTION.SYOHYO_REDRAW_DENNO:
                case E_ACTION.MA1_SWK_NARROW:
                case E_ACTION.DATA_READ:
                case E_ACTION.DECIDE_LINK_TEMP:
                case E_ACTION.DECIDE_LINK_TEMP_CAN:
                case E_ACTION.LINK_DECIDE_UPDATE:
                case E_ACTION.SELECT_SWK_NOTEND:
                case E_ACTION.SELECT_SWK_END:
                case E_ACTION.SELECT_ACTTAB_FIRST_SWK:
                case E_ACTION.FOLDER_CHANGE_LOOP:
                case E_ACTION.FOLDER_CHANGE_NEXT:
                case E_ACTION.FOLDER_CHANGE_BACK:
                case E_ACTION.FOLDER_CLOSE:
                case E_ACTION.SLINE_DISP:
                case E_ACTION.SLINE_UP:
                case E_ACTION.SLINE_DOWN:
                    ret = true;
                    break;
                case E_ACTION.TUM_IMAGE_SIZE_UP:
                case E_ACTION.TUM_IMAGE_SIZE_DOWN:
                    if (_thumbs.Count > 0)
                    {
                        ret = true;
                    }
                    break;
                default:
                    CLog.Instance.Out("★" + action + "は使えません。");
                    break;
            }
            return ret;
        }
        #endregion パブリック関数

        #region プライベート
        /// <summary>
        /// タブを選択
        /// </summary>
        /// <param name="tabNo"></param>
        private void SelectTab(int tabNo, int thumbNo)
        {
            // Activates one tab and deactivates the others. The active button is scrolled into
            // view, its thumbnails are rebuilt, and the thumbnail thumbNo is selected when it is
            // not negative.
            for (int no = 0; no < _tabButton.Count; no++)
            {
                UcTabButton tb = _tabButton[no];
                if (no == tabNo)
                {
                    tb.SetActive(true);
                    // If the button is left of the visible area, the strip is shifted so the
                    // button starts at the left edge. If it passes the right edge, the strip is
                    // shifted so the button ends there. With a base width of 198, a button
                    // spanning 400 to 500 sets Left to −302.
                    if (pnlタブ内部.Left + tb.Left < 0)
                    {
                        pnlタブ内部.Left = tb.Left * -1;
                    }
                    else if (pnlタブ内部.Left + tb.Right > pnlタブBase.Width)
                    {
                        pnlタブ内部.Left = (pnlタブBase.Width - tb.Right);
                    }

                    _actTab = no;
                    ShowThumbs(no);

                    if (thumbNo >= 0)
                    {
                        SelectThumb(thumbNo);
                    }
                }
                else
                {
                    tb.SetActive(false);
                }
                tb.Refresh();
            }
            // Assigned again after the loop, so _actTab equals tabNo even when no button had that
            // index.
            _actTab = tabNo;
        }

        /// <summary>
        /// タブを削除
        /// </summary>
        private void RemoveTab(UcTabButton tab)
        {
            // The two fixed tabs can never be removed.
            if (tab.UpTabKind != E_TAB_KIND.REFINE)
            {
                return;
            }

            pnlタブ内部.Controls.Remove(tab);
            // The removed tab may have been showing, so its thumbnails are disposed before the
            // lists change.
            RemoveThumbImageControls();

            // The button and its VIEWDATA are removed at the same index, which keeps the two lists
            // in step.
            for (int i = 2; i < _tabButton.Count; i++)
            {
                if (tab == _tabButton[i])
                {
                    _tabButton.RemoveAt(i);
                    _viewDatas.RemoveAt(i);
                    break;
                }
            }

            // If the active index is now past the end, the selection falls back to the previous
            // tab.
            if (_tabButton.Count <= _actTab)
            {
                _actTab--;
            }

            RefreshTabPotision();
            SelectTab(_actTab, 0);
        }

        /// <summary>
        /// 次のタブを開く
        /// </summary>
        private void NextTab(bool loop)
        {
            // Moves to the next tab. At the end, loop chooses between wrapping to the first tab
            // and staying put.
            int newTab = _actTab;
            newTab++;

            if (newTab >= _tabButton.Count)
            {
                if (!loop)
                {
                    return;
                }

                newTab = 0;
            }

            SelectTab(newTab, 0);
        }

        /// <summary>
        /// 前のタブを開く
        /// </summary>
        private void BackTab()
        {
            if (_actTab == 0)
            {
                return;
            }

            SelectTab(_actTab - 1, 0);
        }

        /// <summary>
        /// タブに該当の番号を取得
        /// </summary>
        /// <param name="tab"></param>
        /// <returns></returns>
        private short GetTabNo(UcTabButton tab)
        {
            // Linear search by reference that returns 0, the first fixed tab, when the button is
            // not found.
            for (short no = 0; no < _tabButton.Count; no++)
            {
                if (_tabButton[no] == tab)
                {
                    return no;
                }
            }

            return 0;
        }

        /// <summary>
        /// リンク更新
        /// </summary>
        /// <param name="prm"></param>
        private void LinkStatusUpdate(PRM_LINK_UPDATE prm)
        {
            // A key with no matching row is ignored, and no link data changes.
            DsSyohyo.DaImageRow r = CCom.GetViewDataByUuid(new Guid(prm.shohyoKey).ToString("N"));

            if (r == null)
            {
                return;
            }

            switch (prm.status)
            {
                // Clearing or cancelling a link deletes the link data for this slip and image.
                case E_SYOHYO_STATUS.NONE:
                case E_SYOHYO_STATUS.KARI_CAN:
                    CCom.DeleteLinkData(prm.swkSerNo, prm.shohyoKey);
                    break;
                case E_SYOHYO_STATUS.DECIDE:
                case E_SYOHYO_STATUS.KARI_DECIDE:
                    // Confirmed and provisional links both create link data carrying the slip
                    // serial, slip number and status.
                    CCom.MakeLinkData(prm.swkSerNo, prm.denno, prm.shohyoKey, prm.status);

                    if (prm.status == 0 || prm.status == E_SYOHYO_STATUS.KARI_CAN)
                    {
                        CCom.DeleteLinkData(0, prm.shohyoKey);
                    }
                    break;
            }
            // The thumbnail and the large view are redrawn with the slip number from the update.
            RedrawImage(r.Uuid, prm.denno);
        }

        /// <summary>
        /// Scales a size by a percentage and rounds each side up. For 100 by 141 at 75%, the result
        /// is 75 by 106, since 141 × 0.75 = 105.75.
        /// </summary>
        private Size GetSize(Size baseSize, int ritu)
        {
            Size ret = new Size(baseSize.Width, baseSize.Height);

            ret.Width = (int)Math.Ceiling((ret.Width * ((float)ritu / 100)));
            ret.Height = (int)Math.Ceiling((ret.Height * ((float)ritu / 100)));

            return ret;
        }

        /// <summary>
        /// サムネイルをスクロール
        /// </summary>
        /// <param name="no"></param>
        private void ScroolThumb(int no)
        {
            // An index outside _thumbs is ignored, so callers may pass a clamped or stale index.
            if (_thumbs != null && _thumbs.Count > no)
            {
                pnlサムネイル_IMG用.ScrollControlIntoView(_thumbs[no]);
            }
        }

        /// <summary>
        /// 証憑画像を再描画
        /// </summary>
        /// <param name="shohyoKey"></param>
        /// <param name="denno"></param>
        private void RedrawImage(string shohyoKey, int denno)
        {
            // _thumbs holds only the active tab's thumbnails, so matching controls are redrawn
            // once, in the pass where i equals _actTab.
            for (int i = 0; i < _viewDatas.Count; i++)
            {
                foreach (UcImage img in _thumbs)
                {
                    if (img.DrSyohyo.Uuid == shohyoKey)
                    {
                        if (i != _actTab)
                        {
                            break;
                        }

                        img.Action(E_ACTION.INIT_SHOW);
                        break;
                    }
                }
            }

            // The large view is refreshed too when it shows the same image; DispSyohyo reloads it
            // only if the row or zoom changed.
            if (img証憑.DrSyohyo != null && img証憑.DrSyohyo.Uuid == shohyoKey)
            {
                DispSyohyo(img証憑.DrSyohyo, denno);
            }
        }

        /// <summary>
        /// Disposes every thumbnail control and empties the list. It runs from the end so removal
        /// does not shift the remaining indexes.
        /// </summary>
        private void RemoveThumbImageControls()
        {
            for (int i = _thumbs.Count - 1; i >= 0; i--)
            {
                UcImage img = _thumbs[i];
                this.Controls.Remove(img);
                img.Dispose();
            }
            _thumbs.Clear();
        }

        /// <summary>
        /// Looks for the image on the slip, last item first. Status 0 or 1 sends a cancel of the
        /// provisional link and returns 2, and status 2 sends a provisional link and returns 1.
        /// Items with other statuses are skipped, and 0 means nothing was sent.
        /// </summary>
        private int SendReqLink(DsSyohyo.DaImageRow row, DT_NOTICE_CUR_SWK_HEAD head, List<DT_NOTICE_CUR_SWK_ITEM> items)
        {
            if (row == null)
            {
                return 0;
            }

            for (int i = items.Count - 1; i >= 0; i--)
            {
                DT_NOTICE_CUR_SWK_ITEM item = items[i];
                if (row.Uuid == new Guid(item.ShohyoKey).ToString("N"))
                {
                    switch (item.ShohyoStatus)
                    {
                        case 0:
                        case 1:
                            {
                                DT_REQ_LINK_CAN_TEMP link = new DT_REQ_LINK_CAN_TEMP();
                                link.PasteKbn = 0;
                                link.ShohyoKey = new Guid(row.Uuid).ToByteArray();
                                link.ShohyoNo = row.EviNo;
                                CCom.SendMsg(_data.HandleMa1, MSGID.ID_REQ_LINK_CAN_TEMP, link, null);
                                return 2;
                            }
                        case 2:
                            {
                                DT_REQ_LINK_TEMP link = new DT_REQ_LINK_TEMP();
                                link.PasteKbn = 0;
                                link.ShohyoKey = new Guid(row.Uuid).ToByteArray();
                                link.ShohyoNo = row.EviNo;
                                CCom.SendMsg(_data.HandleMa1, MSGID.ID_REQ_LINK_TEMP, link, null);
                                return 1;
                            }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Grouped version of SendReqLink: the slip is searched for targetRow, the image on screen,
        /// while the request carries the key and number of sendRow, the group's first member.
        /// </summary>
        private int SendReqLink(DsSyohyo.DaImageRow sendRow, DsSyohyo.DaImageRow targetRow, DT_NOTICE_CUR_SWK_HEAD head, List<DT_NOTICE_CUR_SWK_ITEM> items)
        {
            if (sendRow == null)
            {
                return 0;
            }

            for (int i = items.Count - 1; i >= 0; i--)
            {
                DT_NOTICE_CUR_SWK_ITEM item = items[i];
                if (targetRow.Uuid == new Guid(item.ShohyoKey).ToString("N"))
                {
                    switch (item.ShohyoStatus)
                    {
                        case 0:
                        case 1:
                            {
                                DT_REQ_LINK_CAN_TEMP link = new DT_REQ_LINK_CAN_TEMP();
                                link.PasteKbn = 0;
                                link.ShohyoKey = new Guid(sendRow.Uuid).ToByteArray();
                                link.ShohyoNo = sendRow.EviNo;
                                CCom.SendMsg(_data.HandleMa1, MSGID.ID_REQ_LINK_CAN_TEMP, link, null);
                                return 2;
                            }
                        case 2:
                            {
                                DT_REQ_LINK_TEMP link = new DT_REQ_LINK_TEMP();
                                link.PasteKbn = 0;
                                link.ShohyoKey = new Guid(sendRow.Uuid).ToByteArray();
                                link.ShohyoNo = sendRow.EviNo;
                                CCom.SendMsg(_data.HandleMa1, MSGID.ID_REQ_LINK_TEMP, link, null);
                                return 1;
                            }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Shows a floating panel when the cursor enters a 5-pixel strip at the panel's edge and
        /// hides it when the cursor leaves both the strip and the panel. It runs only in PanelAuto
        /// mode 1.
        /// </summary>
        private void MouseMove_ActPanel(Panel ownerPanel, Panel actPanel, Point p, int side)
        {
            if (Properties.Settings.Default.PanelAuto != 1)
            {
                return;
            }

            // The trackbar sits left of pnl証憑画像 and shifts its Left, so the trackbar width is used
            // to turn parent positions into client coordinates.
            int SplitterWidth = tbar証憑ライン.Visible ? tbar証憑ライン.Width : 0;
            int OverRunWidth = 5;
            Rectangle menuRect;
            if (side == 0)
            {
                menuRect = new Rectangle(ownerPanel.Left, ownerPanel.Top, OverRunWidth, ownerPanel.Height);
            } else
            {
                // With the trackbar visible at 21 pixels and an image panel of width 477, Right is
                // 498, so the strip spans 472 to 477, the last five client pixels.
                menuRect = new Rectangle(ownerPanel.Right - OverRunWidth - SplitterWidth, ownerPanel.Top, OverRunWidth, ownerPanel.Height);
            }

            if (p.X >= menuRect.Left && p.X <= menuRect.Right && p.Y >= menuRect.Top && p.Y <= menuRect.Bottom)
            {
                if (!actPanel.Visible)
                {
                    if (side == 0)
                    {
                        actPanel.Left = OverRunWidth;
                    } else
                    {
                        // The panel belongs to pnl証憑IMG, so the trackbar width is added back: 477
                        // − 71 − 5 + 21 = 422 puts it against the right edge.
                        actPanel.Left = ownerPanel.Width - actPanel.Width - OverRunWidth + SplitterWidth;
                    }

                    // The panel opens with its top 20 pixels above the cursor; if it would run
                    // past the bottom it is lifted to end there, and it never goes above 0.
                    if (p.Y + actPanel.Height - 20 <= menuRect.Bottom)
                    {
                        actPanel.Top = p.Y - 20;
                    }
                    else
                    {
                        actPanel.Top = menuRect.Bottom - actPanel.Height;
                    }
                    if (actPanel.Top < 0) actPanel.Top = 0;

                    actPanel.Visible = true;
                    return;
                }
            }
            else
            {
                if(actPanel.Visible)
                {
                    // While the cursor is over the open panel, the panel stays visible, so its
                    // buttons can be reached.
                    if (p.X >= actPanel.Left && p.X <= actPanel.Right && p.Y >= actPanel.Top && p.Y <= actPanel.Bottom)
                    {
                        return;
                    }

                    actPanel.Visible = false;
                }
            }
        }
        private void ActPanel_MouseDown()
        {
            mouseDownFlg = true;
        }

        /// <summary>
        /// Moves the panel so its top-left is at the release point in its parent, clamped so the
        /// whole panel stays inside the parent. A release at x = −10 lands at 0.
        /// </summary>
        private void ActPanel_MouseUp(Panel pnl)
        {
            if (mouseDownFlg)
            {
                Point p = pnl.Parent.PointToClient(Cursor.Position);

                if (p.X < 0) p.X = 0;
                if (p.Y < 0) p.Y = 0;
                if (p.X + pnl.Width > pnl.Parent.Width) p.X = pnl.Parent.Width - pnl.Width;
                if (p.Y + pnl.Height > pnl.Parent.Height) p.Y = pnl.Parent.Height - pnl.Height;

                pnl.Location = p;
            }

            mouseDownFlg = false;
        }
        /// <summary>
        /// Applies _bSLineDisp. Off hides the trackbar and line. On shows both, creating the line
        /// label on first use, restores the saved trackbar position and places the line.
        /// </summary>
        private void InitLine()
        {
            if(!_bSLineDisp)
            {
                tbar証憑ライン.Visible = false;
                if(_objLine != null)
                {
                    _objLine.Visible = false;
                }
                return;
            }

            tbar証憑ライン.Visible = true;
            if (_objLine == null)
            {
                // The line spans the image width, is anchored left and right so it follows
                // resizes, and BringToFront keeps it above the image.
                _objLine = new Label();
                _objLine.Top = 0;
                _objLine.Left = 0;
                _objLine.Height = 5;
                _objLine.Width = img証憑.Width;
                _objLine.BackColor = Color.Gray;
                _objLine.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                pnl証憑画像.Controls.Add(_objLine);
            }
            _objLine.Visible = true;
            _objLine.BringToFront();

            // Setting Value can raise ValueChanged, which calls SetLine(0) as well; the explicit
            // call also places the line when the value did not change.
            tbar証憑ライン.Value = _nLinePos;
            SetLine(0);
        }
        /// <summary>
        /// Moves the trackbar by −value, clamps it to 0 through Maximum, and converts it to a line
        /// top. A higher value places the line higher.
        /// </summary>
        private void SetLine(int value)
        {
            if (!_bSLineDisp)
            {
                return;
            }

            if (_objLine == null)
            {
                return;
            }

            _nLinePos = tbar証憑ライン.Value + (-value);
            if(_nLinePos < 0)
            {
                _nLinePos = 0;
            }
            if(_nLinePos > tbar証憑ライン.Maximum)
            {
                _nLinePos = tbar証憑ライン.Maximum;
            }
            tbar証憑ライン.Value = _nLinePos;

            // The pixel step is (trackbar height − 24) / Maximum. With height 344 and Maximum 200
            // that is 1.6, so value 200 puts the top at 10 and value 0 at 10 + 320 = 330.
            double calcHeight = (tbar証憑ライン.Height - 24) / (double)tbar証憑ライン.Maximum;
            double calcValue = tbar証憑ライン.Maximum - tbar証憑ライン.Value;
            _objLine.Top = 10 + (int)(calcHeight * calcValue);
        }
        #endregion プライベート

        #region 紐付け伝票状態

        private void SetDennoColor()
        {
            // An empty label keeps its current colour. Text that does not parse compares as 0.
            if (String.IsNullOrEmpty(lbl紐付伝票.Text)) return;

            int den;
            int.TryParse(lbl紐付伝票.Text, out den);
            // Black when the shown slip number matches the current slip head or gearing is off;
            // red marks a mismatch while gearing is on.
            if (den == CurSwkHead.denno || !_data.Gearing)
                lbl紐付伝票.ForeColor = Color.Black;
            else
                lbl紐付伝票.ForeColor = Color.Red;
        }
        #endregion 紐付け
        private void lbl証憑番号_MouseEnter(object sender, EventArgs e)
        {
            Control self = (Control)sender;

            Point mousePosition = Control.MousePosition;
            Point clientPoint = self.PointToClient(mousePosition);
            // Shows the slip-number hint at the cursor for 3000 ms, using the tooltip created by
            // SetPopHint.
            _ttipTipHelp.Show(CComDef.C_HINT_DENNO, self, clientPoint, 3000);
        }

        private void SetPopHint()
        {
            // Created once with a 2-second initial delay, a 1-second reshow and a long auto-pop;
            // ShowAlways lets hints appear when the form is not active.
            if (_ttipTipHelp == null)
            {
                _ttipTipHelp = new ToolTip();
                _ttipTipHelp.InitialDelay = 2000;
                _ttipTipHelp.ReshowDelay = 1000;
                _ttipTipHelp.AutoPopDelay = 50000;
                _ttipTipHelp.ShowAlways = true;
            }

            foreach(UcTabButton uc in _tabButton)
            {
                uc.UpTipHelp = _ttipTipHelp;
                switch(uc.UpTabKind)
                {
                    case E_TAB_KIND.LINK_NONE:
                        uc.UpTipHelpComment = CComDef.C_HINT_FOLDER_MI;
                        break;
                    case E_TAB_KIND.LINK:
                        uc.UpTipHelpComment = CComDef.C_HINT_FOLDER_SUMI;
                        break;
                    case E_TAB_KIND.REFINE:
                        // Refine tabs get the slip hint formatted with their own title, so it
                        // names the slip the tab shows.
                        uc.UpTipHelpComment = string.Format(CComDef.C_HINT_FOLDER_DEN, uc.UpTitle);
                        break;
                }
            }

            btn自動貼付.UpTipHelp = _ttipTipHelp;
            btn自動貼付.UpTipHelpComment = CComDef.C_HINT_AUTO_LINK;

            btn連動表示.UpTipHelp = _ttipTipHelp;
            btn連動表示.UpTipHelpComment = CComDef.C_HINT_RENDO;

            btn添付資料.UpTipHelp = _ttipTipHelp;
            btn添付資料.UpTipHelpComment = CComDef.C_HINT_TEMP;

            btnHelp.UpTipHelp = _ttipTipHelp;
            btnHelp.UpTipHelpComment = CComDef.C_HINT_HELP;

            btnピン留め.UpTipHelp = _ttipTipHelp;
            btnピン留め.UpTipHelpComment = CComDef.C_HINT_PIN;

            btn紐付.UpTipHelp = _ttipTipHelp;
            btn紐付.UpTipHelpComment = CComDef.C_HINT_LINK;
        }

        /// <summary>
        /// 列番号からA1形式の文字列を取得する
        /// </summary>
        /// <param name="columnNo">列番号。0～</param>
        private string ToAlphabet(int columnNo)
        {
            string prefix = "ZABCDEFGHIJKLMNOPQRSTUVWXY";
            string buff = string.Empty;

            // The index is shifted to 1-based first, so slot 0 of the table, Z, is only hit on
            // multiples of 26.
            columnNo++;
            int mod;

            do
            {
                mod = columnNo % 26;
                // Zが先頭に来るのは26列目からの仕様
                buff = prefix[mod] + buff;

                // Each pass moves to the next higher letter place; the loop ends when nothing is
                // left or the last remainder was 0.
                columnNo /= 26;
            } while (0 < columnNo && mod != 0);

            return buff;
        }
    }
}
