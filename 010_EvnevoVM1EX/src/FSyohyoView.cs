/*
 * Shows voucher images in a window with a thumbnail column, a large image view, two floating
 * operation panels and an optional horizontal guide line set by a vertical trackbar. The
 * constructor wires events, reads saved zoom and line settings from CEV1Ini, then runs InitTabData
 * before FormInit. Requests from outside arrive through DoAction. DoAction hands them to a
 * background thread, which marshals them back onto the UI thread into Action. Action checks
 * IsActionExec and then dispatches to the thumbnail, image, link-status and line helpers, which
 * all share _thumbs, _activeThumb, _viewRitu, _thumbRitu and the line fields. Closing writes the
 * window bounds, splitter width, zoom rates and line state back to CEV1Ini and saves the data set.
 * Closed then sends a notice through CViewerAction.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using Evnevo.VM1EX.SyohyoData;
using Microsoft.Win32;

namespace Evnevo.VM1EX {
    public partial class FSyohyoView : Form {
        /// <summary>
        /// Same object as _dsSyohyo, which the constructor takes from the CData passed in and
        /// FormClosing hands to CImageDownloader for saving.
        /// </summary>
        public DsSyohyo DsSyohyo { get { return this._dsSyohyo; } set { this._dsSyohyo = value; } }

        // ******************************************************
        #region [Delegate]
        private delegate void delgateAction(ACT_PARAM param);
        #endregion

        // ******************************************************
        #region [Valiable]
        private readonly static string _prdRegistryKeyBase = "SOFTWARE\\Evnevo\\AccMed{0}\\Registration";            // HKEY_LOCAL_MACHINE\SOFTWARE\Evnevo\AccMed{0}\Registration
        private readonly static string _prdAccMedMode = "73686F6B6F6B6169";

        /// <summary>
        /// Filled from _data.DsSyohyo in the constructor and saved as a whole when the form closes.
        /// </summary>
        private DsSyohyo _dsSyohyo = null;
        /// <summary>
        /// InitTabData always leaves exactly one entry here, and ReGetViewData refreshes only index
        /// 0. Of its fields, only dr is read by the methods in this form.
        /// </summary>
        private List<VIEWDATA> _viewDatas = new List<VIEWDATA>();
        /// <summary>
        /// Source of the data set and of HandleMa1, the window handle that SyohyoRefine sends its
        /// narrowing request to.
        /// </summary>
        private CData _data = null;
        /// <summary>
        /// Set by a title-bar MouseDown only while that panel is pinned. ActPanel_MouseUp moves the
        /// panel only when it is set, and then always clears it.
        /// </summary>
        private bool mouseDownFlg = false;
        /// <summary>
        /// Zoom percentage of the large image. It is clamped to C_SIZE_MIN..C_SIZE_MAX at
        /// construction, read back from img証憑.SizeRitu after each image action, applied again by
        /// DispSyohyo, and saved on close.
        /// </summary>
        private int _viewRitu = 100;
        /// <summary>
        /// Thumbnail zoom percentage. It is clamped to C_THUMB_SIZE_MIN..C_THUMB_SIZE_MAX at
        /// construction and by ZoomThumnaineImage, and GetSize scales C_THUMB_SIZE by it.
        /// </summary>
        private int _thumbRitu = 100;
        /// <summary>
        /// Toggled by btn操作ライン and by SLINE_DISP, and stored in the ini as "1" or "0".
        /// </summary>
        private bool _bSLineDisp = false;       // 証憑左側のライン表示を維持
        /// <summary>
        /// Created on the first InitLine call that finds the line enabled. After that it is only
        /// hidden or shown, never removed.
        /// </summary>
        private Label _objLine = null;
        /// <summary>
        /// Trackbar value from 0 to tbar証憑ライン.Maximum (50 in the designer). A saved value that
        /// fails TryParse leaves it at 0.
        /// </summary>
        private int _nLinePos = 0;              // ライン位置


        /// <summary>
        /// サムネイルのリスト
        /// </summary>
        public List<UControl.UcImage> _thumbs = null;
        /// <summary>
        /// Index into _thumbs. SelectThumb(int) keeps it within 0..Count-1, or at 0 when the list
        /// is empty.
        /// </summary>
        private int _activeThumb = 0;                                               // アクティブに配置

        /// <summary>
        /// One data tab. InitTabData sets denno, SwkSerNo, Result and isEdit to zero, and only dr
        /// is consumed afterwards.
        /// </summary>
        private class VIEWDATA {
            public DsSyohyo.DaImageRow[] dr;
            public int SwkSerNo;
            public int denno;
            public short Result;
            public short isEdit;
        }


        /// <summary>
        /// Last bounds seen while the window was not minimized. FormClosing saves these instead of
        /// the minimized bounds.
        /// </summary>
        private Rectangle _formRect;    // フォームの位置保存


        #endregion

        // ******************************************************
        #region [Constructor]
        public FSyohyoView(CData data) {
            this._data = data;

            // The designer controls must exist before any of the event wiring and property changes
            // below.
            InitializeComponent();

            // イベント追加
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FSyohyoView_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FSyohyoView_FormClosing);
            this.SizeChanged += new EventHandler(FSyohyoView_SizeChanged);
            this.KeyDown += new KeyEventHandler(FSyohyoView_KeyDown);
            this.spl証憑.SplitterMoved += new SplitterEventHandler(this.Spl証憑_SplitterMoved);

            // Every function button goes to ButtonFunc_Click, which replays the button's UpFuncKey
            // through CViewerAction.DoKeyAction. For example, clicking btn拡大 behaves like pressing
            // Ctrl+B.
            this.btnHelp.ButtonClick += new EventHandler(this.ButtonFunc_Click);
            this.btn拡大.ButtonClick += new EventHandler(this.ButtonFunc_Click);
            this.btn縮小.ButtonClick += new EventHandler(this.ButtonFunc_Click);
            this.btn右回転.ButtonClick += new EventHandler(this.ButtonFunc_Click);
            this.btnサムネイル領域拡大.ButtonClick += new EventHandler(this.ButtonFunc_Click);
            this.btnサムネイル領域縮小.ButtonClick += new EventHandler(this.ButtonFunc_Click);

            // The attachment button stays hidden regardless of its designer setup.
            this.btn添付資料.Visible = false;

            // フォーム操作用ボタン
            this.btn操作パネル_証憑_閉じる.ButtonClick += new EventHandler(this.ButtonFunc_Click);
            // The designer colours are replaced here. SetActive(false) then paints the button with
            // the new inactive colours.
            this.btn操作パネル_証憑_閉じる.UpNonActBackColor = Color.WhiteSmoke;
            this.btn操作パネル_証憑_閉じる.UpNonActForeColor = Color.Gray;
            this.btn操作パネル_証憑_閉じる.SetActive(false);

            // A pin button toggles in ButtonFunc_Click. While it is active, the panel is not
            // auto-hidden and its title bar can be dragged.
            this.btn操作パネル_証憑_ピン留め.ButtonClick += new EventHandler(this.ButtonFunc_Click);
            this.btn操作パネル_証憑_ピン留め.UpActBackColor = Color.CornflowerBlue;
            this.btn操作パネル_証憑_ピン留め.UpNonActBackColor = Color.WhiteSmoke;
            this.btn操作パネル_証憑_ピン留め.UpActForeColor = Color.White;
            this.btn操作パネル_証憑_ピン留め.UpNonActForeColor = Color.Gray;
            this.btn操作パネル_証憑_ピン留め.SetActive(false);

            this.btn操作パネル_サムネイル_閉じる.ButtonClick += new EventHandler(this.ButtonFunc_Click);
            this.btn操作パネル_サムネイル_閉じる.UpNonActBackColor = Color.WhiteSmoke;
            this.btn操作パネル_サムネイル_閉じる.UpNonActForeColor = Color.Gray;
            this.btn操作パネル_サムネイル_閉じる.SetActive(false);

            this.btn操作パネル_サムネイル_ピン留め.ButtonClick += new EventHandler(this.ButtonFunc_Click);
            this.btn操作パネル_サムネイル_ピン留め.UpActBackColor = Color.CornflowerBlue;
            this.btn操作パネル_サムネイル_ピン留め.UpNonActBackColor = Color.WhiteSmoke;
            this.btn操作パネル_サムネイル_ピン留め.UpActForeColor = Color.White;
            this.btn操作パネル_サムネイル_ピン留め.UpNonActForeColor = Color.Gray;
            this.btn操作パネル_サムネイル_ピン留め.SetActive(false);

            // Title-bar press and release together implement dragging a pinned panel to a new
            // spot.
            this.pnl操作パネル_サムネイル_Title.MouseDown += new MouseEventHandler(this.Pnl操作パネル_サムネイル_Title_MouseDown);
            this.pnl操作パネル_サムネイル_Title.MouseUp += new MouseEventHandler(this.Pnl操作パネル_サムネイル_Title_MouseUp);
            this.pnl操作パネル_証憑_Title.MouseDown += new MouseEventHandler(this.Pnl操作パネル_証憑_Title_MouseDown);
            this.pnl操作パネル_証憑_Title.MouseUp += new MouseEventHandler(this.Pnl操作パネル_証憑_Title_MouseUp);

            // 画像位置
            this.pnl証憑IMG.MouseMove += new MouseEventHandler(this.Pnl証憑画像_MouseMove);
            // Several layers forward MouseMove to one handler so the auto-show logic sees the
            // cursor over any of them. The handler reads Cursor.Position itself, so the sender's
            // own coordinates do not matter.
            this.pnl証憑画像.MouseMove += new MouseEventHandler(this.Pnl証憑画像_MouseMove);
            this.img証憑.MouseMove += new MouseEventHandler(this.Pnl証憑画像_MouseMove);
            this.img証憑.ImageMouseMove += new MouseEventHandler(this.Pnl証憑画像_MouseMove);

            // Only controls that are direct children of the panel at this moment get the handler.
            foreach (Control ctrl in pnl操作パネル_証憑.Controls) {
                ctrl.MouseMove += new MouseEventHandler(this.Pnl証憑画像_MouseMove);
            }

            this.pnlサムネイル_IMG用.MouseMove += new MouseEventHandler(this.Pnlサムネイル_MouseMove);
            foreach (Control ctrl in pnl操作パネル_サムネイル.Controls) {
                ctrl.MouseMove += new MouseEventHandler(this.Pnlサムネイル_MouseMove);
            }

            // Moving the trackbar re-positions the guide line through SetLine(0).
            this.tbar証憑ライン.ValueChanged += new EventHandler(this.Tbar証憑ライン_ValueChanged);

            #region [コード]
            this._dsSyohyo = this._data.DsSyohyo;

            //サイズ調整
            this._viewRitu = CCom.ToInt(CEV1Ini.Instance.SizeView);
            this._thumbRitu = CCom.ToInt(CEV1Ini.Instance.SizeThumbnail);
            // Clamp both rates so values edited by hand in the ini cannot go outside the allowed
            // range.
            if (this._viewRitu < CComDef.C_SIZE_MIN) { this._viewRitu = CComDef.C_SIZE_MIN; }
            if (this._viewRitu > CComDef.C_SIZE_MAX) { this._viewRitu = CComDef.C_SIZE_MAX; }
            if (this._thumbRitu < CComDef.C_THUMB_SIZE_MIN) { this._thumbRitu = CComDef.C_THUMB_SIZE_MIN; }
            if (this._thumbRitu > CComDef.C_THUMB_SIZE_MAX) { this._thumbRitu = CComDef.C_THUMB_SIZE_MAX; }

            //証憑ライン表示
            this._bSLineDisp = CEV1Ini.Instance.SLineDisp == "1" ? true : false;
            int.TryParse(CEV1Ini.Instance.SLinePos, out this._nLinePos);
            this.btn操作ライン.ButtonClick += new EventHandler(this.ButtonFunc_Click);
            this.btn操作ライン.UpActBackColor = Color.CornflowerBlue;
            this.btn操作ライン.UpActForeColor = Color.White;
            this.btn操作ライン.UpNonActBackColor = Color.Gray;
            this.btn操作ライン.UpNonActForeColor = Color.White;
            // The button starts in the same on/off state as the saved line setting.
            this.btn操作ライン.SetActive(this._bSLineDisp);

            #endregion

            // InitTabData must come first, because FormInit calls ClearSyohyo, which walks
            // _thumbs, and _thumbs is null until InitTabData creates the list.
            this.InitTabData();
            this.FormInit();
        }
        #endregion

        // ******************************************************
        #region [Method

        private void FSyohyoView_FormClosing(object sender, FormClosingEventArgs e) {
            //Form位置・大きさ・各種大きさ保存 ...CEV1Iniへ。EVとは分ける。
            CEV1Ini ini = CEV1Ini.Instance;
            // 通常表示のサイズにする
            if (this.WindowState == FormWindowState.Minimized) {
                // When closing minimized, the bounds recorded before minimizing are stored, so a
                // minimized position is not what gets restored.
                ini.SizeForm = string.Format("{0},{1},{2},{3}", _formRect.Left, _formRect.Top, _formRect.Width, _formRect.Height);
            }
            else {
                ini.SizeForm = string.Format("{0},{1},{2},{3}", this.Left, this.Top, this.Width, this.Height);
            }
            // The splitter position is stored as the thumbnail panel width. FormInit restores it.
            ini.SizeSprit = this.pnlサムネイル.Width.ToString();
            ini.SizeView = this._viewRitu.ToString();
            ini.SizeThumbnail = this._thumbRitu.ToString();
            if (_bSLineDisp) {
                ini.SLineDisp = "1";
                // The trackbar value is saved. SetLine keeps it equal to _nLinePos.
                ini.SLinePos = tbar証憑ライン.Value.ToString();
            }
            else {
                ini.SLineDisp = "0";
                ini.SLinePos = "0";
            }
            // The data set is written out as part of closing, after the ini values are set.
            CImageDownloader downLoader = new CImageDownloader();
            downLoader.SaveSyohyoData(_dsSyohyo);
        }
        private void FSyohyoView_FormClosed(object sender, FormClosedEventArgs e) {
            // 終了通知
            MSG msg = new MSG() { id = 116 };
            CViewerAction act = new CViewerAction();
            act.Action(msg);
        }

        protected override CreateParams CreateParams {
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get {
                CreateParams cp = base.CreateParams;
                // ORs CComDef.CS_NOCLOSE into the window class style used when the form's window
                // is created.
                cp.ClassStyle |= CComDef.CS_NOCLOSE;
                return cp;
            }
        }

        /// <summary>
        /// フォームのサイズ変更
        /// ドラッグ中は呼ばれ続けるので注意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FSyohyoView_SizeChanged(object sender, EventArgs e) {
            // Only non-minimized bounds are kept, so FormClosing has a usable rectangle even while
            // minimized.
            if (this.WindowState != FormWindowState.Minimized) {
                _formRect = this.Bounds;
            }
            // The line's pixel position depends on the trackbar height, which changes with the
            // form, so it is recomputed on every resize step.
            this.SetLine(0);
        }

        /// <summary>
        /// キーダウン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FSyohyoView_KeyDown(object sender, KeyEventArgs e) {
            CViewerAction act = new CViewerAction();
            // Folds the modifier flags into one Keys value. Ctrl+Shift+N becomes
            // Keys.N|Shift|Control, the same value btnサムネイル領域縮小 carries, so keys and buttons reach
            // the same DoKeyAction path. KeyPreview is on in the designer, so the form sees keys
            // before its child controls.
            Keys key = e.KeyCode
                            | (e.Control ? Keys.Control : 0)
                            | (e.Shift ? Keys.Shift : 0)
                            | (e.Alt ? Keys.Alt : 0);
            act.DoKeyAction(key);
        }

        /// <summary>
        /// 操作ボタン用クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonFunc_Click(object sender, EventArgs e) {
            CViewerAction funcObj = new CViewerAction();
            Type type = sender.GetType();

            //ピン止めボタンはON/OFF操作
            if (sender == this.btn操作パネル_サムネイル_ピン留め ||
                sender == this.btn操作パネル_証憑_ピン留め) {
                // There is no return after the toggle, so the final dispatch also runs with the
                // pin button's UpFuncKey, which the designer sets to Keys.None.
                UControl.UcIconButton ctrl = (UControl.UcIconButton)sender;
                ctrl.SetActive(!ctrl.UpIsActive);
            }

            // パネルを閉じる処理
            if (sender == this.btn操作パネル_サムネイル_閉じる) {
                ((UControl.UcIconButton)sender).Parent.Parent.Hide();
                // Parent.Parent is the whole operation panel: button, then title panel, then
                // panel. The pin is reset so the panel can auto-show again.
                this.btn操作パネル_サムネイル_ピン留め.SetActive(false);
                return;
            }
            if (sender == this.btn操作パネル_証憑_閉じる) {
                ((UControl.UcIconButton)sender).Parent.Parent.Hide();
                this.btn操作パネル_証憑_ピン留め.SetActive(false);
                return;
            }

            //証憑ライン横のライン表示のON/OFF
            if (sender == this.btn操作ライン) {
                // The line toggle is handled locally rather than through its Ctrl+L key, and
                // InitLine applies the new state at once.
                UControl.UcIconButton ctrl = (UControl.UcIconButton)sender;
                ctrl.SetActive(!ctrl.UpIsActive);
                this._bSLineDisp = !this._bSLineDisp;
                this.InitLine();
                return;
            }

            // 機能呼出
            if (type.Equals(typeof(UControl.UcIconButton))) {
                // The type test is an exact match, so only these two classes themselves, not
                // subclasses, reach DoKeyAction.
                funcObj.DoKeyAction(((UControl.UcIconButton)sender).UpFuncKey);
            }
            else if (type.Equals(typeof(UControl.UcTextButton))) {
                funcObj.DoKeyAction(((UControl.UcTextButton)sender).UpFuncKey);
            }
        }

        private void ImgThumb_Click(object sender, EventArgs e) {
            // Selecting first matters, because SyohyoRefine reads the row that the selection just
            // put into img証憑.
            this.SelectThumb((UControl.UcImage)sender);
            this.SyohyoRefine();
        }

        /// <summary>
        /// スプリッター移動時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spl証憑_SplitterMoved(object sender, SplitterEventArgs e) {
            // Column count depends on the panel width, so the thumbnails are laid out again after
            // the splitter moves.
            this.ShowThumbsResize();
        }

        private void Pnl証憑画像_MouseMove(object sender, MouseEventArgs e) {
            // A pinned panel stays where the user put it, so edge tracking is skipped.
            if (this.btn操作パネル_証憑_ピン留め.UpIsActive) {
                return;
            }
            // Side 1 means the right edge of the image area. The cursor is converted into pnl証憑画像
            // client coordinates.
            Point pt = this.pnl証憑画像.PointToClient(Cursor.Position);
            this.MouseMove_ActPanel(pnl証憑画像, pnl操作パネル_証憑, pt, 1);
        }

        private void Pnlサムネイル_MouseMove(object sender, MouseEventArgs e) {
            if (this.btn操作パネル_サムネイル_ピン留め.UpIsActive) {
                return;
            }
            // Side 0 means the left edge of the thumbnail area.
            Point pt = this.pnlサムネイル_IMG用.PointToClient(Cursor.Position);
            this.MouseMove_ActPanel(pnlサムネイル_IMG用, pnl操作パネル_サムネイル, pt, 0);
        }

        private void Pnl操作パネル_サムネイル_Title_MouseDown(object sender, MouseEventArgs e) {
            // Dragging is allowed only while the panel is pinned. Otherwise the press is ignored.
            if (!this.btn操作パネル_サムネイル_ピン留め.UpIsActive) {
                return;
            }
            this.ActPanel_MouseDown();
        }

        private void Pnl操作パネル_サムネイル_Title_MouseUp(object sender, MouseEventArgs e) {
            // Called on every release. The panel moves only if a pinned press set mouseDownFlg.
            this.ActPanel_MouseUp(pnl操作パネル_サムネイル);
        }

        private void Pnl操作パネル_証憑_Title_MouseDown(object sender, MouseEventArgs e) {
            if (!this.btn操作パネル_証憑_ピン留め.UpIsActive) {
                return;
            }
            this.ActPanel_MouseDown();
        }

        private void Pnl操作パネル_証憑_Title_MouseUp(object sender, MouseEventArgs e) {
            this.ActPanel_MouseUp(pnl操作パネル_証憑);
        }

        private void Tbar証憑ライン_ValueChanged(object sender, EventArgs e) {
            this.SetLine(0);
        }

        /// <summary>
        /// 外部からのアクション呼出
        /// </summary>
        /// <param name="action"></param>
        /// <param name="param"></param>
        public void DoAction(E_ACTION action, object param = null) {
            // Returns at once, and the action runs later on the UI thread. Each call gets its own
            // thread, so two quick calls may reach Action in either order.
            Thread thr = new Thread(this.ThreadAction); //Threadオブジェクトを作成する
            // A background thread does not keep the process alive if the form shuts down while it
            // waits.
            thr.IsBackground = true;
            ACT_PARAM ap = new ACT_PARAM() { action = action, param = param };
            thr.Start(ap);
        }

        /// <summary>
        /// スレッド経由でアクションを呼ぶ。
        /// </summary>
        /// <param name="param"></param>
        private void ThreadAction(object param) {
            try {
                // Invoke blocks this worker until Action finishes on the UI thread. Exceptions
                // from Invoke, such as when the handle is not yet created or already disposed, are
                // swallowed by the empty catch.
                this.Invoke(new delgateAction(this.Action), param);
            }
            catch { }
        }

        /// <summary>
        /// アクション振り分け
        /// </summary>
        /// <param name="param"></param>
        private void Action(ACT_PARAM param) {
            E_ACTION action = param.action;

            //アクション有効判定
            if (!IsActionExec(action)) { return; }

            try {
                switch (action) {
                    //パネルアクション
                    case E_ACTION.HELP:
                        this.ShowHelp();
                        break;

                    // 画面初期化表示
                    case E_ACTION.INIT_SHOW:
                        this.InitShow(); break;

                    #region [サムネイルアクション]
                    case E_ACTION.MOVE_FIRST:
                    case E_ACTION.MOVE_BACK:
                    case E_ACTION.MOVE_NEXT:
                    case E_ACTION.MOVE_LAST:
                        // For the MOVE_* actions param.param must be a boxed int step count. Any
                        // other value makes the cast throw, which the catch below logs.
                        this.SelectThumb(action, (int)param.param);
                        // After the selection changes, the new image's key is sent to the main
                        // application so it can narrow its entries.
                        this.SyohyoRefine();
                        break;
                    #endregion

                    #region [Imageアクション]
                    case E_ACTION.IMAGE_SIZE_UP:
                    case E_ACTION.IMAGE_SIZE_DOWN:
                    case E_ACTION.IMAGE_ROLL_RIGHT:
                    case E_ACTION.IMAGE_ROLL_LEFT:
                    case E_ACTION.IMAGE_SIZE_FIT:
                    case E_ACTION.IMAGE_POTITION:
                        this.ImageActionSyohyo(action, param.param);
                        // The rate is read back after every image action, rotations included, so
                        // the next DispSyohyo shows a new image at the zoom the user last chose.
                        this._viewRitu = this.img証憑.SizeRitu; //倍率記録

                        break;
                    #endregion

                    #region [var操作アクション]
                    //アプリ側から要求
                    case E_ACTION.MOVE_SELECT:
                        // Expects an object[] holding the header at index 0 and the item list at
                        // index 1.
                        this.SyohyoMoveSelect((object[])param.param);
                        break;

                    case E_ACTION.SYOHYO_CLEAR:
                        this.ClearSyohyo();
                        break;
                    #endregion

                    #region [その他]
                    //ほぼアプリ側から要求
                    case E_ACTION.DATA_READ:
                        this.ReGetViewData();
                        break;

                    case E_ACTION.DECIDE_LINK_TEMP:
                        #region [パレット紐づけ]
                        // When both SwkSerNo and denno are zero, the request is ignored.
                        DT_NOTICE_LINK_TEMP row = (DT_NOTICE_LINK_TEMP)param.param;
                        if (row.SwkSerNo != 0 || row.denno != 0) {
                            //紐付処理始め
                            PRM_LINK_UPDATE prm1 = new PRM_LINK_UPDATE() {
                                swkSerNo = row.SwkSerNo,
                                denno = (short)row.denno,
                                shohyoKey = row.ShohyoKey,
                                status = E_SYOHYO_STATUS.KARI_DECIDE,
                            };
                            this.LinkStatusUpdate(prm1);
                            // After the link is stored, the linked image becomes the selected
                            // thumbnail.
                            this.SelectThumb(new Guid(row.ShohyoKey));
                        }
                        #endregion
                        break;

                    case E_ACTION.DECIDE_LINK_TEMP_CAN:
                        #region [パレット紐づけ]
                        DT_NOTICE_LINK_TEMP row2 = (DT_NOTICE_LINK_TEMP)param.param;
                        if (row2.SwkSerNo != 0 || row2.denno != 0) {
                            //紐付取消を保存し、再描画
                            PRM_LINK_UPDATE prm1 = new PRM_LINK_UPDATE() {
                                swkSerNo = row2.SwkSerNo,
                                denno = (short)row2.denno,
                                shohyoKey = row2.ShohyoKey,
                                status = E_SYOHYO_STATUS.KARI_CAN,
                            };
                            this.LinkStatusUpdate(prm1);

                            // Cancelling rebuilds every thumbnail, and ShowThumbs then selects
                            // index 0.
                            this.ShowThumbs();
                        }
                        #endregion
                        break;
                    #endregion

                    #region [その他アクション]
                    // サムネイルのサイズ変更
                    case E_ACTION.TUM_IMAGE_SIZE_UP:
                    case E_ACTION.TUM_IMAGE_SIZE_DOWN:
                        this.ZoomThumnaineImage(action);
                        break;
                    case E_ACTION.SLINE_DISP:
                        // Same toggle as btn操作ライン, but here the button state has to be set
                        // explicitly.
                        this._bSLineDisp = !this._bSLineDisp;
                        this.btn操作ライン.SetActive(this._bSLineDisp);
                        this.InitLine();
                        break;
                    case E_ACTION.SLINE_UP:
                        // SetLine subtracts its argument from the trackbar value, so -1 raises the
                        // value by one. Higher values place the line nearer the top.
                        SetLine(-1);
                        break;
                    case E_ACTION.SLINE_DOWN:
                        SetLine(1);
                        break;

                    default:
                        break;
                    #endregion
                }
            }
            catch (Exception ex) {
                // Any failure in a handler is logged and the action is dropped.
                CLog.Instance.OutErrorMsg(MethodInfo.GetCurrentMethod().Name, ex);
            }
        }


        /// <summary>
        /// 画面初期化
        /// </summary>
        /// <returns></returns>
        private bool FormInit() {
            try {
                SuspendLayout();

                // Minimum window size, so the panels keep usable space.
                this.MinimumSize = new Size(600, 500);

                //ボタン
                foreach (Control ctrl in CCom.GetAllControls(this)) {
                    // Exact type match. Each icon button leaves design mode and recomputes its
                    // font for runtime.
                    if (ctrl.GetType().Equals(typeof(UControl.UcIconButton))) {
                        //フォントサイズ再調整
                        ((UControl.UcIconButton)ctrl)._designMode = false;
                        ((UControl.UcIconButton)ctrl).SetFont();
                    }
                }

                //フォーム体裁調整
                pnlタイトル.Dock = DockStyle.Top;
                // In the designer the title and main panels sit at fixed positions. Docking them
                // here makes the title span the top and the main area fill the rest.
                this.pnl証憑MAIN.Dock = DockStyle.Fill;
                // The image starts at the panel origin, 10 pixels narrower than the panel, and is
                // anchored on all sides so it resizes with pnl証憑画像.
                this.img証憑.Location = new Point(0, 0);
                this.img証憑.Height = this.pnl証憑画像.Height;
                this.img証憑.Width = this.pnl証憑画像.Width - 10;
                this.img証憑.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                // Brings both floating panels in front of the image and thumbnail layers they
                // overlap.
                this.pnl操作パネル_証憑.BringToFront();
                this.pnl操作パネル_サムネイル.BringToFront();

                // フォーム位置・大きさ
                CEV1Ini ini = CEV1Ini.Instance;

                // Expects the "left,top,width,height" text written by FormClosing. Any other
                // number of parts, an empty string included, keeps the designer size.
                string[] size = ini.SizeForm.Split(',');
                if (size.Length == 4) {
                    this.Left = CCom.ToInt(size[0]);
                    this.Top = CCom.ToInt(size[1]);
                    this.Width = CCom.ToInt(size[2]);
                    this.Height = CCom.ToInt(size[3]);
                }

                // Formの位置がどの画面にも収まっていない場合にはプライマリスクリーンに移動させる
                bool bAreaOut = false;
                // The flag becomes true when any corner of the form lies on some screen, or the
                // form spans a screen fully in width or in height. For example, a form at Left
                // -3000 with width 800 on a single 1920x1080 screen matches none of these, so it
                // is moved.
                foreach (Screen screen in Screen.AllScreens) {
                    Rectangle rc = screen.Bounds;
                    if ((this.Left >= rc.Left && this.Left <= rc.Right && this.Top >= rc.Top && this.Top <= rc.Bottom) ||
                        (this.Right >= rc.Left && this.Right <= rc.Right && this.Top >= rc.Top && this.Top <= rc.Bottom) ||
                        (this.Left >= rc.Left && this.Left <= rc.Right && this.Bottom >= rc.Top && this.Bottom <= rc.Bottom) ||
                        (this.Right >= rc.Left && this.Right <= rc.Right && this.Bottom >= rc.Top && this.Bottom <= rc.Bottom) ||
                        (this.Left < rc.Left && this.Right > rc.Right) ||
                        (this.Top < rc.Top && this.Bottom > rc.Bottom)) {
                        bAreaOut = true;
                        break;
                    }
                }
                if (!bAreaOut) { //メインスクリーンに動かす
                    // Moves the form to the top-left of the working area closest to its current
                    // location.
                    Rectangle rc = Screen.GetWorkingArea(this.Location);
                    this.Location = new Point(rc.Left, rc.Top);
                }

                // パネル動作
                if (Properties.Settings.Default.PanelAuto == 1) {
                    // Auto mode: both panels start hidden, and MouseMove_ActPanel shows them when
                    // the cursor nears an edge.
                    this.pnl操作パネル_サムネイル.Visible = false;
                    this.pnl操作パネル_証憑.Visible = false;
                }
                else {
                    // Fixed mode: the title bars are removed and the panel heights shrink by the
                    // title height. With the designer sizes this is 225 to 211 and 120 to 106.
                    this.pnl操作パネル_サムネイル.Height -= pnl操作パネル_サムネイル_Title.Height;
                    this.pnl操作パネル_サムネイル_Title.Visible = false;
                    this.pnl操作パネル_サムネイル.Visible = true;
                    this.pnl操作パネル_証憑.Height -= this.pnl操作パネル_証憑_Title.Height;
                    this.pnl操作パネル_証憑_Title.Visible = false;
                    this.pnl操作パネル_証憑.Visible = true;
                }

                // Starts with nothing selected. This needs _thumbs to exist already.
                this.ClearSyohyo();
                this.ResumeLayout();

                //サムネイルサイズの調整
                int spltPos = CCom.ToInt(ini.SizeSprit);
                // The saved width is used only if the image area is more than 50 pixels wider than
                // it. For example, a saved 180 with a 498-pixel area gives 180, while a saved 600
                // gives 448.
                pnlサムネイル.Width = this.pnl証憑IMG.ClientSize.Width > spltPos + 50 ? CCom.ToInt(ini.SizeSprit) : this.pnl証憑IMG.ClientSize.Width - 50;

                //証憑表示位置ライン
                InitLine();
            }
            catch (Exception e) {
                CLog.Instance.OutErrorMsg(MethodInfo.GetCurrentMethod().Name, e);
            }
            finally { this.ResumeLayout(); }

            // Always returns true, even when the catch logged an error.
            return true;
        }

        /// <summary>
        /// 表示前初期化
        /// </summary>
        /// <returns></returns>
        private bool InitShow() {
            // Resets the data tab and the thumbnail list, then rebuilds and shows the thumbnails
            // from fresh data.
            this.InitTabData();
            this.ShowThumbs();
            return true;
        }

        /// <summary>
        /// タブ関係のデータの初期化
        /// </summary>
        private void InitTabData() {
            // Only one tab exists. Its rows come from CCom.GetViewData and the other fields start
            // at zero.
            this._viewDatas.Clear();
            VIEWDATA work = new VIEWDATA() { dr = CCom.GetViewData(), denno = 0, SwkSerNo = 0, Result = 0, isEdit = 0 };
            this._viewDatas.Add(work);

            //_thumbsの中身をクリア
            this._thumbs = new List<Evnevo.VM1EX.UControl.UcImage>();
        }

        /// <summary>
        /// 証憑データ再取得
        /// </summary>
        private void ReGetViewData() {
            // Only the first tab is refreshed, which matches InitTabData creating just one.
            this._viewDatas[0].dr = CCom.GetViewData();
        }

        /// <summary>
        /// 同期要求による、検索
        /// </summary>
        /// <param name="param"></param>
        private void SyohyoMoveSelect(object[] param) {
            try {
                DT_NOTICE_SWK_HEAD head = (DT_NOTICE_SWK_HEAD)param[0];
                List<DT_NOTICE_SWK_ITEM> items = (List<DT_NOTICE_SWK_ITEM>)param[1];
                // A null or empty item list leaves the selection unchanged, and so does a key that
                // no thumbnail has.
                if (items == null || items.Count == 0) { return; }
                SelectThumb(new Guid(items[0].ShohyoKey));
            }
            catch (Exception e) {
                CLog.Instance.OutErrorMsg(MethodInfo.GetCurrentMethod().Name, e);
            }
        }

        /// <summary>
        /// 証憑画像を元に、
        /// 指定の行に紐づけがあるか確認して、表示。
        /// </summary>
        private void SyohyoRefine() {
            // Expects img証憑 to hold a row. With no thumbnails the row is null, and the resulting
            // exception is caught and logged by Action.
            DsSyohyo.DaImageRow row = this.img証憑.DrSyohyo;
            DT_REQ_SWK_NARROW prm = new DT_REQ_SWK_NARROW() {
                ShohyoKey = new Guid(row.Uuid).ToByteArray(),
            };
            // The image key is sent as the raw bytes of its Guid, together with ID_REQ_SWK_NARROW,
            // to the main window handle.
            CCom.SendMsg(this._data.HandleMa1, CComDef.ID_REQ_SWK_NARROW, prm, null);
        }

        /// <summary>
        /// 証憑一覧のUserControlを作る
        /// </summary>
        /// <param name="tab"></param>
        private void MakeThumbsControl(int tab = -1) {
            // A tab of -1 means every tab. Existing thumbnails are disposed first, so the list is
            // always rebuilt from scratch.
            try {
                //コントロール削除
                this.RemoveThumbImageControls();

                for (int i = 0; i < this._viewDatas.Count; i++) {
                    if (tab == -1 || i == tab) {
                        // Refreshes tab 0 from the data before reading it, so the thumbnails
                        // reflect the current rows.
                        ReGetViewData();
                        VIEWDATA viewData = this._viewDatas[i];
                        for (int j = 0; j < viewData.dr.Length; j++) {
                            DsSyohyo.DaImageRow row = viewData.dr[j];
                            // Only files whose upper-cased extension equals C_EXT_JPG_ get a
                            // thumbnail. Because of this skip, an index into _thumbs need not
                            // equal the index into dr.
                            if (Path.GetExtension(row.FileName).ToUpper().CompareTo(CComDef.C_EXT_JPG_) == 0) {
                                UControl.UcImage thumb = new UControl.UcImage() {
                                    DrSyohyo = row,
                                    IsThumb = true,
                                    SizeRitu = 100,
                                };
                                // New thumbnails stay hidden until ShowThumbs gives them a
                                // position.
                                thumb.Visible = false;
                                thumb.ImageClick += new EventHandler(this.ImgThumb_Click);
                                thumb.MouseMove += new MouseEventHandler(this.Pnlサムネイル_MouseMove);
                                thumb.ImageMouseMove += new MouseEventHandler(this.Pnlサムネイル_MouseMove);
                                this._thumbs.Add(thumb);
                            }
                        }
                    }
                }
            }
            catch (Exception e) {
                CLog.Instance.OutErrorMsg(MethodInfo.GetCurrentMethod().Name, e);
                return;
            }
            finally {
                // Collects garbage after the old thumbnails have been disposed.
                GC.Collect();
            }
        }

        /// <summary>
        /// サムネイルを表示
        /// </summary>
        private void ShowThumbs() {
            try {
                SuspendLayout();
                #region [コード]
                //サムネイルコントロール作成
                this.MakeThumbsControl(-1);
                // The panel is emptied before the new thumbnails are added back below.
                this.pnlサムネイル_IMG用.Controls.Clear();

                //ゼロなら消して終了
                if (this._thumbs.Count == 0) {
                    // With no thumbnails the view is cleared. The loop below then does nothing,
                    // and SelectThumb(0) ends with a null row.
                    this.ClearSyohyo();
                }

                //サムネイル表示位置初期化
                Point nextPt = new Point(5, 5);
                // The division is integer division, so w is already floored. For example, a scaled
                // width of 80 in a 180-pixel panel gives 180/85 = 2 columns, and w is at least 1.
                Size size = this.GetSize(CComDef.C_THUMB_SIZE, this._thumbRitu);
                int w = (int)Math.Truncate((double)(this.pnlサムネイル_IMG用.Width / (size.Width + 5)));
                if (w < 1) { w = 1; }

                int n = 0;
                int high = 0;
                for (int i = 0; i < this._thumbs.Count; i++) {
                    UControl.UcImage thumb = this._thumbs[i];

                    // When a row is full, the next row starts lower by the thumbnail height plus
                    // 10.
                    if (n >= w) {
                        //次配置場所
                        high++;
                        n = 0;
                        nextPt.Y += size.Height + 10;
                    }
                    // Columns start at x = 10 and step by width + 5: 10, 95, 180 for a width of
                    // 80.
                    nextPt.X = ((size.Width + 5) * n) + 10;
                    thumb.SetBounds(nextPt.X, nextPt.Y, size.Width, size.Height, BoundsSpecified.All);
                    n++;

                    // 値設定
                    this.pnlサムネイル_IMG用.Controls.Add(thumb);
                    // Thumbnails do not scroll internally. INIT_SHOW draws each one after it is
                    // placed.
                    thumb.pnlMain.AutoScroll = false;
                    thumb.Visible = true;
                    thumb.Action(E_ACTION.INIT_SHOW);
                }

                //画像選択処理
                this.SelectThumb(0);

                #endregion
                // Selection is reset to the first thumbnail after every rebuild.
                return;
            }
            catch (Exception e) {
                CLog.Instance.OutErrorMsg(MethodInfo.GetCurrentMethod().Name, e);
                return;
            }
            finally { ResumeLayout(); }
        }

        /// <summary>
        /// サムネイルを表示(サイズ調整)
        /// </summary>
        private void ShowThumbsResize() {
            try {
                SuspendLayout();
                #region [コード]
                // In an auto-scroll panel, locations are relative to the visible area. Scrolling
                // back to the origin first makes the computed positions absolute.
                this.pnlサムネイル_IMG用.AutoScrollPosition = new Point(0, 0);

                //サムネイル表示位置初期化
                Point nextPt = new Point(5, 5);
                // Same grid as ShowThumbs. Existing thumbnails are only moved and resized, not
                // recreated or redrawn.
                Size size = this.GetSize(CComDef.C_THUMB_SIZE, this._thumbRitu);
                int w = (int)Math.Truncate((double)(this.pnlサムネイル_IMG用.Width / (size.Width + 5)));
                if (w < 1) { w = 1; }

                int n = 0;
                int high = 0;
                for (int i = 0; i < this._thumbs.Count; i++) {
                    UControl.UcImage thumb = this._thumbs[i];

                    if (n >= w) {
                        //次配置場所
                        high++;
                        n = 0;
                        nextPt.Y += size.Height + 10;
                    }
                    nextPt.X = ((size.Width + 5) * n) + 10;
                    thumb.SetBounds(nextPt.X, nextPt.Y, size.Width, size.Height, BoundsSpecified.All);
                    n++;
                }
                #endregion
                return;
            }
            catch (Exception e) {
                CLog.Instance.OutErrorMsg(MethodInfo.GetCurrentMethod().Name, e);
                return;
            }
            finally { ResumeLayout(); }
        }

        /// <summary>
        /// 指定の証憑1イメージを選択状態にして、そのイメージ情報を詳細表示も行う
        /// </summary>
        /// <param name="no"></param>
        /// <param name="shohyoKey"></param>
        private void SelectThumb(Guid shohyoKey) {
            // The thumbnail list is searched, so the index found is an index into _thumbs.
            for (int i = 0; i < this._thumbs.Count; i++) {
                // Uuid must be stored in the 32-digit "N" form without hyphens. The comparison is
                // exact text, so case matters.
                if (this._thumbs[i].DrSyohyo.Uuid == shohyoKey.ToString("N")) {
                    SelectThumb(i);
                    return;
                }
            }
        }

        /// <summary>
        /// 指定の証憑1イメージを選択状態にして、そのイメージ情報を詳細表示も行う
        /// </summary>
        /// <param name="no"></param>
        /// <param name="shohyoKey"></param>
        private void SelectThumb(UControl.UcImage image) {
            // Matches by reference. An image that is not in _thumbs selects nothing.
            for (int i = 0; i < this._thumbs.Count; i++) {
                if (this._thumbs[i] == image) {
                    SelectThumb(i);
                    return;
                }
            }
        }

        /// <summary>
        /// 画像位置移動アクションで指定の証憑を選択状態にして、そのイメージ情報を詳細表示も行う
        /// </summary>
        /// <param name="action"></param>
        /// <param name="counter"></param>
        private void SelectThumb(E_ACTION action, int counter) {
            // counter is the step. With _activeThumb 3 and counter 5, MOVE_BACK gives -2, clamped
            // to 0. With 10 thumbnails, _activeThumb 7 and counter 5, MOVE_NEXT gives 12, clamped
            // to 9.
            int sel = 0;
            switch (action) {
                case E_ACTION.MOVE_FIRST:
                    sel = 0;
                    break;
                case E_ACTION.MOVE_BACK:
                    // Already at the first or last thumbnail, the move returns without
                    // reselecting.
                    if (this._activeThumb <= 0) { return; }
                    sel = this._activeThumb - counter;
                    if (sel < 0) { sel = 0; }
                    break;
                case E_ACTION.MOVE_NEXT:
                    if (this._activeThumb >= this._thumbs.Count - 1) { return; }
                    sel = this._activeThumb + counter;
                    if (sel >= this._thumbs.Count - 1) { sel = this._thumbs.Count - 1; }
                    break;
                case E_ACTION.MOVE_LAST:
                    // With an empty list this gives -1, which SelectThumb(int) treats as clearing
                    // every selection mark.
                    sel = this._thumbs.Count - 1;
                    break;
                default:
                    return;
            }
            SelectThumb(sel);
        }

        /// <summary>
        /// 指定の証憑1イメージを選択状態にして、そのイメージ情報を詳細表示も行う
        /// </summary>
        /// <param name="n"></param>
        private void SelectThumb(int no) {
            try {
                //一旦非表示
                SuspendLayout();

                #region [コード]
                // A negative index only clears the marks. _activeThumb and the large image stay as
                // they are.
                if (no < 0) {
                    //全部の選択状態を変更する
                    foreach (UControl.UcImage elm in this._thumbs) {
                        elm.ImageSelect(false);
                    }
                    return;
                }

                //条件調整
                if (this._thumbs.Count > no) {
                    this._activeThumb = no;
                }
                else {
                    this._activeThumb = this._thumbs.Count - 1;
                }
                if (this._activeThumb < 0) {
                    this._activeThumb = 0;
                }

                //全部の選択状態を変更する
                foreach (UControl.UcImage elm in this._thumbs) {
                    // Highlights by comparing rows, so thumbnails sharing one row would all show
                    // as selected.
                    elm.ImageSelect(this._thumbs[this._activeThumb].DrSyohyo == elm.DrSyohyo);
                }

                // With no thumbnails the row is null, which makes DispSyohyo clear the view.
                DsSyohyo.DaImageRow row = this._thumbs.Count > 0 ? this._thumbs[this._activeThumb].DrSyohyo : null;
                this.DispSyohyo(row);

                // Keeps the selected thumbnail visible in the scrolling panel.
                ScroolThumb(this._activeThumb);
                #endregion
                return;
            }
            catch (Exception e) {
                CLog.Instance.OutErrorMsg(MethodInfo.GetCurrentMethod().Name, e);
                return;
            }
            finally {
                //表示
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// 指定の証憑1イメージを詳細表示
        /// </summary>
        /// <param name="imagePath"></param>
        private void DispSyohyo(DsSyohyo.DaImageRow row) {
            try {
                SuspendLayout();
                #region [コード]
                // A null row clears the view instead of showing an image.
                if (row == null) {
                    this.ClearSyohyo();
                    return;
                }
                // Re-selecting the image already shown keeps its current zoom and rotation
                // untouched.
                if (this.img証憑.DrSyohyo == row) { return; }
                this.img証憑.DrSyohyo = row;

                //証憑番号の設定
                this.lbl証憑番号.Visible = false;
                this.lbl証憑番号.Text = "";
                if (row != null) {
                    this.lbl証憑番号.Visible = true;
                    this.lbl証憑番号.Text = row.EviNo;
                }

                //サイズ調整
                this.img証憑.SizeRitu = this._viewRitu;
                this.img証憑.Action(E_ACTION.INIT_SHOW, null);
                #endregion
            }
            finally { ResumeLayout(); }
        }

        /// <summary>
        /// 詳細表示を未選択に戻す
        /// </summary>
        private void ClearSyohyo() {
            #region [コード]
            // Clearing the row and refreshing leaves the large view empty.
            this.img証憑.DrSyohyo = null;
            this.img証憑.Refresh();

            //サムネイルからすべてリンクの解除
            this.SelectThumb(-1);

            //証憑番号の設定
            this.lbl証憑番号.Visible = false;
            this.lbl証憑番号.Text = "";
            #endregion
            return;
        }

        /// <summary>
        /// 操作マニュアルを表示
        /// </summary>
        private void ShowHelp() {
            try {
                // The configured help target is passed to Process.Start. Any failure to open it is
                // ignored.
                string manualPath = Properties.Settings.Default.UrlHelp;
                Process p = new Process() { StartInfo = { FileName = manualPath } };
                p.Start();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 添付資料を表示
        ///未使用
        /// </summary>
        private void ShowAttachFile() {
            // Opens each attachment whose file exists with its associated program. Missing files
            // are skipped, and a null result returns at once.
            DsSyohyo.DaImageRow[] drs = CCom.GetAttachFile();
            if (drs == null) { return; }

            for (int i=0; i<drs.Length;i++){
                string path = drs[i].FileName;
                if (File.Exists(path)) {
                    Process p = new Process() { StartInfo = { FileName = path } };
                    p.Start();
                }
            }
        }

        /// <summary>
        /// サムネイル用のサイズ変更
        /// </summary>
        /// <param name="action"></param>
        private void ZoomThumnaineImage(E_ACTION action) {
            switch (action) {
                case E_ACTION.TUM_IMAGE_SIZE_UP:
                    // Steps the rate by C_UP_RITU_THUMB and clamps it at the maximum.
                    int r1 = this._thumbRitu + CComDef.C_UP_RITU_THUMB;
                    if (r1 > CComDef.C_THUMB_SIZE_MAX) { r1 = CComDef.C_THUMB_SIZE_MAX; } //最大以上の指示は無視
                    this._thumbRitu = r1;
                    break;

                case E_ACTION.TUM_IMAGE_SIZE_DOWN:
                    // Steps down by the same amount and clamps at the minimum.
                    int r2 = this._thumbRitu - CComDef.C_UP_RITU_THUMB;
                    if (r2 < CComDef.C_THUMB_SIZE_MIN) { r2 = CComDef.C_THUMB_SIZE_MIN; } //最小以下の指示は無視
                    this._thumbRitu = r2;
                    break;

                default:
                    break;
            }
            // Only positions and sizes are recomputed. The thumbnails are not recreated.
            ShowThumbsResize();
        }

        /// <summary>
        /// 詳細表示Imageのサイズ変更
        /// </summary>
        /// <param name="action"></param>
        private void ImageActionSyohyo(E_ACTION action, object param) {
            // Zoom, rotation, fit and position handling all live in UcImage.Action. Action then
            // reads the new zoom back.
            img証憑.Action(action, param);
        }

        /// <summary>
        /// 指定のアクションは動作中かどうか調べる
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public bool IsActionExec(E_ACTION action) {
            // Only the listed actions run. Thumbnail zoom also needs at least one thumbnail, and
            // any other action is logged as unusable and rejected.
            bool ret = false;
            switch (action) {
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
                case E_ACTION.SYOHYO_CLEAR:
                case E_ACTION.DATA_READ:
                case E_ACTION.DECIDE_LINK_TEMP:
                case E_ACTION.DECIDE_LINK_TEMP_CAN:
                case E_ACTION.SLINE_DISP:
                case E_ACTION.SLINE_UP:
                case E_ACTION.SLINE_DOWN:
                    ret = true;
                    break;

                case E_ACTION.TUM_IMAGE_SIZE_UP:
                case E_ACTION.TUM_IMAGE_SIZE_DOWN:
                    if (this._thumbs.Count > 0) {
                        ret = true;
                    }
                    break;

                default:
                    CLog.Instance.Out(string.Format("★{0}は使えません。", action));
                    break;
            }
            return ret;
        }

        #region 仮紐づけ系


        /// <summary>
        /// 仮紐づけの処理
        /// </summary>
        /// <param name="prm"></param>
        private void LinkStatusUpdate(PRM_LINK_UPDATE prm) {
            //ここにShohyoKeyあったか確認
            DsSyohyo.DaImageRow row = CCom.GetViewDataByUuid(new Guid(prm.shohyoKey).ToString("N"));
            // The key is looked up in the data, not in the thumbnails. An unknown key changes
            // nothing.
            if (row == null) { return; }

            switch (prm.status) {
                case E_SYOHYO_STATUS.NONE:
                case E_SYOHYO_STATUS.KARI_CAN:
                    // NONE and KARI_CAN delete the link, while DECIDE and KARI_DECIDE create it.
                    // Any other status skips the data change but still redraws.
                    CCom.DeleteLinkData(prm.swkSerNo, prm.shohyoKey);
                    break;

                case E_SYOHYO_STATUS.DECIDE:
                case E_SYOHYO_STATUS.KARI_DECIDE:
                    CCom.MakeLinkData(prm.swkSerNo, prm.denno, prm.shohyoKey, prm.status);
                    break;
            }

            // Redraws only the images that show this key, so the new link state appears at once.
            this.RedrawImage(row.Uuid);
        }

        #endregion

        /// <summary>
        /// Sizeにrituを掛けた物を取得する
        /// </summary>
        /// <param name="baseSize"></param>
        /// <param name="ritu"></param>
        /// <returns></returns>
        private Size GetSize(Size baseSize, int ritu) {
            // Rounds up. For example, 100x140 at 75 percent gives 75x105, and at 33 percent gives
            // 33x47, since 46.2 rounds up to 47.
            Size size = new Size(baseSize.Width, baseSize.Height);
            size.Width = (int)Math.Ceiling(size.Width * (ritu / 100f));
            size.Height = (int)Math.Ceiling(size.Height * (ritu / 100f));
            return size;
        }

        /// <summary>
        /// 指定のサムネイル画像orインデックスへスクロール
        /// </summary>
        /// <param name="no"></param>
        private void ScroolThumb(int no) {
            // Out-of-range indexes and a null list are ignored.
            if (this._thumbs != null && this._thumbs.Count > no) {
                this.pnlサムネイル_IMG用.ScrollControlIntoView(this._thumbs[no]);
            }
        }

        /// <summary>
        /// キーで指定の証憑画像だけ再描画
        /// </summary>
        /// <param name="shohyoKey"></param>
        private void RedrawImage(string shohyoKey) {
            // Only the first thumbnail with the key is redrawn. The large image is redrawn too
            // when it shows the same key.
            foreach (UControl.UcImage elm in this._thumbs) {
                if (elm.DrSyohyo.Uuid == shohyoKey) {
                    elm.Action(E_ACTION.INIT_SHOW);
                    break;
                }
            }
            if (this.img証憑.DrSyohyo != null && this.img証憑.DrSyohyo.Uuid == shohyoKey) {
                this.img証憑.Action(E_ACTION.INIT_SHOW, null);
            }
        }

        /// <summary>
        /// UIpnlに載っているUControl.THUMBNAILを全部破棄する
        /// </summary>
        /// <returns></returns>
        private void RemoveThumbImageControls() {
            // Walks the list backwards, removing each control from the form's collection and
            // disposing it, then empties the list.
            for (int i = this._thumbs.Count - 1; i >= 0; i--) {
                UControl.UcImage img = this._thumbs[i];
                this.Controls.Remove(img);
                img.Dispose();
            }
            this._thumbs.Clear();
        }

        /// <summary>
        /// 操作パネル移動処理
        /// </summary>
        /// <param name="ownerPanel"></param>
        /// <param name="actPanel"></param>
        /// <param name="p"></param>
        private void MouseMove_ActPanel(Panel ownerPanel, Panel actPanel, Point p, int side) {
            // Panels track the cursor only in auto mode. In fixed mode they stay where FormInit
            // put them.
            if (Properties.Settings.Default.PanelAuto != 1) {
                return;
            }

            // The trackbar is 21 pixels wide in the designer. It narrows the right-side hot zone
            // only while it is visible.
            int sW = this.tbar証憑ライン.Visible ? tbar証憑ライン.Width : 0;
            int margin = 5;
            Rectangle r ;
            // The hot zone is a 5-pixel strip on the owner's left edge for side 0, or left of the
            // trackbar on the right edge for side 1.
            if(side == 0) {
                r = new Rectangle(ownerPanel.Left, ownerPanel.Top, margin, ownerPanel.Height);
            } else {
                r = new Rectangle(ownerPanel.Right - margin - sW, ownerPanel.Top, margin, ownerPanel.Height);
            }

            if (p.X >= r.Left && p.X <= r.Right && p.Y >= r.Top && p.Y <= r.Bottom) {
                // 表示範囲内
                if (!actPanel.Visible) {
                    if (side == 0) {
                        // Right-side example: owner 477 wide, panel 71 wide and trackbar 21 wide
                        // gives Left = 477 - 71 - 5 + 21 = 422.
                        actPanel.Left = margin;
                    }else{
                        actPanel.Left = ownerPanel.Width - actPanel.Width - margin + sW;
                    }
                    // The panel's top sits 20 pixels above the cursor when it fits. Otherwise it
                    // is bottom-aligned, and it never goes above 0.
                    if (p.Y + actPanel.Height - 20 <= r.Bottom) {
                        actPanel.Top = p.Y - 20;
                    } else {
                        actPanel.Top = r.Bottom - actPanel.Height;
                    }
                    if (actPanel.Top < 0) {
                        actPanel.Top = 0;
                    }
                    actPanel.Visible = true;
                }
            } else if (actPanel.Visible) {
                // 表示領域外
                if (p.X >= actPanel.Left && p.X <= actPanel.Right && p.Y >= actPanel.Top && p.Y <= actPanel.Bottom) {
                    return;
                }
                actPanel.Visible = false;
            }
        }

        /// <summary>
        /// 操作パネル移動処理
        /// </summary>
        private void ActPanel_MouseDown() {
            // Only marks the press. The move happens on release.
            this.mouseDownFlg = true;
        }

        /// <summary>
        /// 操作パネル移動処理
        /// </summary>
        /// <param name="pnl"></param>
        /// <param name="ownerPanel"></param>
        private void ActPanel_MouseUp(Panel pnl) {
            if (this.mouseDownFlg) {
                // The panel's top-left is placed at the cursor position in its parent's
                // coordinates.
                Point p = pnl.Parent.PointToClient(Cursor.Position);

                //外に出さない
                if (p.X < 0 ) { p.X = 0; }
                if (p.Y < 0) { p.Y = 0; }
                // Keeps the panel inside its parent. For example, a parent 498 wide, a panel 71
                // wide and a cursor at x 480 give x = 427.
                if (p.X + pnl.Width > pnl.Parent.Width) { p.X = pnl.Parent.Width - pnl.Width; }
                if (p.Y + pnl.Height > pnl.Parent.Height) { p.Y = pnl.Parent.Height - pnl.Height; }

                pnl.Location = p;
            }
            this.mouseDownFlg = false;
        }

        /// <summary>
        /// 証憑ラインの表示状態に合わせた初期化
        /// </summary>
        private void InitLine() {
            if (!this._bSLineDisp) {
                // Turning the line off hides the trackbar and the label, but the label is kept for
                // later reuse.
                this.tbar証憑ライン.Visible = false;
                if (this._objLine != null) {
                    this._objLine.Visible = false;
                }
            }
            else {
                this.tbar証憑ライン.Visible = true;
                if (this._objLine == null) { //必要大なので追加
                    // The line is a 5-pixel grey label as wide as the image, anchored left and
                    // right. It is added to pnl証憑画像 so it lies over the image.
                    this._objLine = new Label();
                    this._objLine.Top = 0;
                    this._objLine.Left = 0;
                    this._objLine.Height = 5;
                    this._objLine.Width = img証憑.Width;
                    _objLine.BackColor = Color.Gray;
                    _objLine.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                    this.pnl証憑画像.Controls.Add(_objLine); // 画像の上に表示する
                }
                this._objLine.Visible = true;
                this._objLine.BringToFront();

                // Setting the trackbar value raises ValueChanged only if the value changes, so
                // SetLine(0) is called explicitly to cover an unchanged value.
                tbar証憑ライン.Value = this._nLinePos;
                this.SetLine(0);
            }
        }

        /// <summary>
        /// 証憑ラインの位置の設定
        /// </summary>
        /// <param name="value">移動量</param>
        private void SetLine(int value) {
            // Does nothing until the line is enabled and its label exists.
            if (!this._bSLineDisp) { return; }
            if (this._objLine == null) { return; }

            //ポジションの再調整。ここで調整すれば何度も呼ばれたり方向キーのときおかしくならないよね。
            this._nLinePos = this.tbar証憑ライン.Value - value;
            if (this._nLinePos < 0) { this._nLinePos = 0; }
            if (this._nLinePos > this.tbar証憑ライン.Maximum) { this._nLinePos = this.tbar証憑ライン.Maximum; }
            // Writing the value back raises ValueChanged, which calls SetLine(0) once more. That
            // call computes the same value, so it stops there.
            this.tbar証憑ライン.Value = this._nLinePos;

            // Pixels per trackbar step. A height of 396 gives (396 - 24) / 50 = 7.44.
            double linePos = (tbar証憑ライン.Height - 24d) / (double)tbar証憑ライン.Maximum;
            double val = ((double)tbar証憑ライン.Maximum) - ((double)tbar証憑ライン.Value);

            // A vertical trackbar has its maximum at the top. A value of 50 puts the line at Top
            // 10, and 0 puts it at 10 + 372 = 382.
            this._objLine.Top = 10 + (int)(linePos * val);
        }
        #endregion
    }
}
