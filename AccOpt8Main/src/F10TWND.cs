/*
 * Shows the records held in lstData in grdTWND and lets the user enter a new record through a
 * separate input frame (pnInputFrame) made of a header grid, a combo box and several text boxes.
 * On load, TWND_FormLoading sets the layout flag, fills lstData, and then lays out the function
 * bar, the grid and the input frame in that order, because each step's sizes and positions are
 * computed from controls placed by the step before. The number of loaded records picks the mode:
 * with none, the input function bar and input frame are shown and the grid is disabled; otherwise
 * the display bar is shown and the grid takes focus. The OnTWNDF* methods route each function key
 * to a button on whichever of the three overlapping function-bar panels is visible. TWND_KeyUp
 * restores the non-Shift bar and masks functions while the cursor is on the grid's trailing empty
 * row. Undoing a sort deletes the stored rows and re-inserts each record of lstData with fresh
 * line numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using DBNull = System.DBNull;
using System.Security.Permissions;

using AccOpt8BLL;
using AccOpt8DAL;
using PelteTo;

namespace AccOpt8Main
{
    public partial class F10TWND : Form
    {
        #region  コントロール
        /// <summary>
        /// The display, input and Shift function-bar panels all sit at the same spot (0,0), so only
        /// the visible one matters; the key-routing methods test Visible on each panel to decide
        /// which button to click.
        /// </summary>
        private Panel pnFunctionBarDisp;
        private Button btnF12Disp;
        private Button btnF11Disp;
        private Button btnF10Disp;
        private Button btnF9Disp;
        private Button btnF8Disp;
        private Button btnF7Disp;
        private Button btnF6Disp;
        private Button btnF5Disp;
        private Button btnF4Disp;
        private Button btnF3Disp;
        private Button btnF2Disp;
        private Button btnF1Disp;
        private Panel pnFunctionBarInput;
        private Button btnF12Input;
        private Button btnF11Input;
        private Button btnF10Input;
        private Button btnF9Input;
        private Button btnF8Input;
        private Button btnF7Input;
        private Button btnF6Input;
        private Button btnF5Input;
        private Button btnF4Input;
        private Button btnF3Input;
        private Button btnF2Input;
        private Button btnF1Input;
        private Panel pnFunctionBarShift;
        private Button btnF12Shift;
        private Button btnF11Shift;
        private Button btnF10Shift;
        private Button btnF9Shift;
        private Button btnF8Shift;
        private Button btnF7Shift;
        private Button btnF6Shift;
        private Button btnF5Shift;
        private Button btnF4Shift;
        private Button btnF3Shift;
        private Button btnF2Shift;
        private Button btnF1Shift;
        private Panel pnMainFrame;
        /// <summary>
        /// Caption labels placed by InitFunctionbarMenu directly under the matching btnF*Disp
        /// buttons; lblF1's height and bottom also feed the grid and button layout.
        /// </summary>
        private Label lblF12;
        private Label lblF11;
        private Label lblF10;
        private Label lblF9;
        private Label lblF8;
        private Label lblF7;
        private Label lblF6;
        private Label lblF5;
        private Label lblF4;
        private Label lblF3;
        private Label lblF2;
        private Label lblF1;
        private ToolTip toolTip1;
        /// <summary>
        /// Main record grid. It always has one row more than lstData, and that last row is empty; a
        /// current row index at or past lstData.Count means no record is selected.
        /// </summary>
        private DataGridView grdTWND;
        private GroupBox grbxTotalFrame;
        private Label lblTotal;
        private Label LTotal0;
        private Panel pnInputFrame;
        /// <summary>
        /// Header strip of the input frame. Its height is set equal to its column header height,
        /// and its header texts follow the same layout choice as grdTWND.
        /// </summary>
        private DataGridView grdInputControls;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        /// <summary>
        /// Entry controls of the input frame. Their MaxLength and MaxByteLength limits are set in
        /// InitDataGridView according to bR60301Format.
        /// </summary>
        private MaxByteLengthTextBox imText2;
        private CurrencyTextBox cTxtMoney;
        private MaxByteLengthTextBox imText1;
        private MaxByteLengthTextBox imText0;
        private ComboBox Combo0;
        private PictureBox ptbxHoka;
        private Timer Dotimer;
        private ContextMenuStrip cntxtRightMenu;
        private ToolStripMenuItem mnu_Hoka;
        private ToolStripMenuItem mnu_UPDATE;
        private ToolStripMenuItem mnu_ADD;
        private ToolStripMenuItem mnu_DELETE;
        private ToolStripSeparator ToolStripSeparator1;
        private ToolStripMenuItem mnu_COPY;
        private ToolStripMenuItem mnu_MOVE;
        private ToolStripMenuItem mnu_SET;
        private ToolStripMenuItem mnu_INSERT;
        private ToolStripMenuItem mnu_PRINT;
        private ToolStripSeparator ToolStripSeparator2;
        private ToolStripMenuItem mnu_MINITOTAL;
        private ToolStripMenuItem mnu_SORT;
        private ToolStripMenuItem mnu_RESET;
        private ToolStripMenuItem mnu_SAVE;
        private ToolStripMenuItem mnu_CANCEL;
        private ToolStripMenuItem mnu_CHECK;
        private ToolStripMenuItem mnu_INITCB20;
        private ContextMenuStrip cntxtInputRightMenu;
        private MaxByteLengthTextBox txtMaxByteLengthSubTextBox;
        private Panel paneMaxLengthSubTextBox;
        private Label labelImText1;
        private Label labelImText0;
        private Label labelcTxtMoney;
        private Label labelImText2;
        private Button CmdBnName_F81T;
        private Label labelImText3;
        private MaxByteLengthTextBox imText3;
        private DataGridViewTextBoxColumn txtF10THoka;
        private DataGridViewTextBoxColumn txtF10TKind;
        private DataGridViewTextBoxColumn txtF10TNumber;
        private DataGridViewTextBoxColumn txtF10TName;
        private DataGridViewTextBoxColumn txtF10TAddress;
        private DataGridViewTextBoxColumn txtF10TMoney;
        private DataGridViewTextBoxColumn txtF10TTekiyo;
        private DataGridViewImageColumn ptbxInputHoka;
        private DataGridViewComboBoxColumn cbxInputKind;
        private DataGridViewTextBoxColumn txtInputNumber;
        private DataGridViewTextBoxColumn txtInputName;
        private DataGridViewTextBoxColumn txtInputAddress;
        private DataGridViewTextBoxColumn txtInputMoney;
        private DataGridViewTextBoxColumn txtInputTekiyo;
        private IContainer components = null;
        #endregion コントロール

        #region  メンバー変数
        /// <summary>
        /// Combo ID used to fill Combo0, stored by CreateGrdInputControls and later passed to the
        /// N020 dialog when F2 is pressed in input mode.
        /// </summary>
        private byte nCbxKindID = 000;
        private bool bHokaCheck = false;
        /// <summary>
        /// Target row used by the row-move methods. It is reset to 0 on each load and clamped to
        /// the grid's row range before use.
        /// </summary>
        private int nGrdRowIdx = 0;
        /// <summary>
        /// Reset to 0 before DataToView on each load or reload. Afterwards lblTotal shows it with
        /// the N0 format, meaning group separators and no decimals, so 1234567 is shown as
        /// 1,234,567.
        /// </summary>
        private decimal nTotalValue = 0;
        private int nCopyOrMoveRow = -1;
        private int nBeforeCurrentRowIndex = 000;
        private bool bCopyOrMove = false;
        private bool bDoTimer = true;
        private bool bInsertRow = false;
        private bool bSorting = false;
        private bool bFirstClickTextBox = true;
        private F10T objCopyOrMoveData = null;
        private string strLastFocusControl = string.Empty;
        private string strLastFocusButton = string.Empty;
        private bool bEscFrameInput = false;
        /// <summary>
        /// Stays null until InitListData or InitListDataSort runs. InitFunctionbarMenu,
        /// InitDataGridView, InitInputFrame and TWND_KeyUp all read its Count, so it must be loaded
        /// before any of them runs.
        /// </summary>
        List<F10T> lstData = null;                                 // ﾃﾞｰﾀ中の行構造体
        public List<AccOpt8DAL.IFMT> m_lst_IFMT = new List<AccOpt8DAL.IFMT>();
        /// <summary>
        /// Combo0's text as captured just before the N020 dialog opens on F2; strLastCbxKindData is
        /// cleared on every F3 press.
        /// </summary>
        private string strCurrentCbxKindData = string.Empty;
        private string strLastCbxKindData = string.Empty;
        private bool bMaxByteLengthTextBoxIsChange = false;
        private string strFocusBeforeLastFocusControl = string.Empty;
        /// <summary>
        /// When true, the layout with the registration-number column and imText3 is used; when
        /// false, both are hidden. It is recomputed at the start of every TWND_FormLoading.
        /// </summary>
        public bool bR60301Format = true;
        #endregion

        #region  に使用する定数

        /// <summary>
        /// Standard Win32 message codes for a parent notification, a client-area left-button press
        /// and a non-client left-button press.
        /// </summary>
        const int WM_PARENTNOTIFY = 0x210;
        const int WM_LBUTTONDOWN = 0x201;
        const int WM_NCLBUTTONDOWN = 0xA1;

        #endregion  に使用する定数

        #region テーブル表示カラーを定義する変数
        
        /// <summary>
        /// Opaque dark gray used as the table header color.
        /// </summary>
        private Color objHeaderColor = Color.FromArgb(0xFF, 121, 125, 127);

        #endregion テーブル表示カラーを定義する変数

        #region コピー/移動変数
        int nLast_X = -1;
        int nLast_Y = -1;
        int nNewPosIdx = -1;
        #endregion コピー/移動
        private int _clicks = 0;
        Timer _timer = new Timer();
        /// <summary>
        /// Only builds the controls; data loading and layout wait until TWND_FormLoading runs.
        /// </summary>
        public F10TWND()
        {
            InitializeComponent();
        }

        #region ファンクションバーメニューの初期化
        /// -----------------------------------------------------------------------
        /// <summary>
        ///     ファンクションバーメニューの初期化 
        /// </summary>
        /// <remarks>
        /// <para>Return:   ナシ                                                                                     </para>
        /// </remarks>
        /// -----------------------------------------------------------------------
        private void InitFunctionbarMenu()
        {
            // The Shift bar starts hidden; TWND_KeyUp hides it again whenever a key is released
            // without Shift held.
            pnFunctionBarShift.Top = 0;
            pnFunctionBarShift.Left = 0;
            pnFunctionBarShift.Visible = false;

            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;
            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;
            // With no records, the input bar is shown instead of the display bar, which matches
            // InitInputFrame opening the input frame in the same case.
            if (lstData.Count == 0)
            {
                pnFunctionBarDisp.Visible = false;
                pnFunctionBarInput.Visible = true;
            }
            else
            {
                pnFunctionBarDisp.Visible = true;
                pnFunctionBarInput.Visible = false;
            }

            // Each caption label goes 1 pixel right of and 1 pixel below its Disp button. Only the
            // Disp buttons' positions are read, even when the input bar is the visible one.
            lblF1.Left = btnF1Disp.Left + 1;
            lblF1.Top = btnF1Disp.Bottom + 1;

            lblF2.Left = btnF2Disp.Left + 1;
            lblF2.Top = btnF2Disp.Bottom + 1;

            lblF3.Left = btnF3Disp.Left + 1;
            lblF3.Top = btnF3Disp.Bottom + 1;

            lblF4.Left = btnF4Disp.Left + 1;
            lblF4.Top = btnF4Disp.Bottom + 1;

            lblF5.Left = btnF5Disp.Left + 1;
            lblF5.Top = btnF5Disp.Bottom + 1;

            lblF6.Left = btnF6Disp.Left + 1;
            lblF6.Top = btnF6Disp.Bottom + 1;

            lblF7.Left = btnF7Disp.Left + 1;
            lblF7.Top = btnF7Disp.Bottom + 1;

            lblF8.Left = btnF8Disp.Left + 1;
            lblF8.Top = btnF8Disp.Bottom + 1;

            lblF9.Left = btnF9Disp.Left + 1;
            lblF9.Top = btnF9Disp.Bottom + 1;

            lblF10.Left = btnF10Disp.Left + 1;
            lblF10.Top = btnF10Disp.Bottom + 1;

            lblF11.Left = btnF11Disp.Left + 1;
            lblF11.Top = btnF11Disp.Bottom + 1;

            lblF12.Left = btnF12Disp.Left + 1;
            lblF12.Top = btnF12Disp.Bottom + 1;

        }
        #endregion ファンクションバーメニューの初期化

        #region DataGridViewの初期化

        /// <summary>
        /// Sizes and places grdTWND under CmdBnName_F81T, sets fonts, column headers, widths and
        /// input length limits for the chosen layout, and colors the rows. It reads lblF1.Bottom,
        /// so it must run after InitFunctionbarMenu.
        /// </summary>
        private void InitDataGridView()
        {
            // The +1 adds the trailing empty row; for example, 3 records give RowCount 4 with row
            // 3 empty. With no records there is still one row, so Rows[0] and grdTWND[0,0] exist
            // later.
            grdTWND.RowCount = lstData.Count + 1;
            //// ①CmdBnName_F81T設定
            CmdBnName_F81T.Top = lblF1.Bottom;
            ////// ②grdTWND設定
            grdTWND.Left = btnF1Disp.Left;
            grdTWND.Top = CmdBnName_F81T.Bottom + 5;
            grdTWND.Width = pnMainFrame.Width;//グリッドの幅
            if (lstData.Count == 0)
            {
                // With no records, the grid shares the frame with the visible input panel, so that
                // panel's height is also subtracted, with a 10-pixel margin instead of 30.
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 10;
            }
            else
            {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height - 30;
            }
            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            // The header is two font lines tall plus 2 pixels, and resizing is disabled so the
            // user cannot change that height.
            grdTWND.ColumnHeadersHeight = ADX8Dlg.objSysFont.Height * 2 + 2;
            grdTWND.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdTWND.ColumnHeadersVisible = true;
            grdTWND.ColumnHeadersDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdTWND.RowsDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;

            // Header clicks cannot reorder rows, because the row order comes from the stored data
            // and the F11 sort handling, not from the grid.
            foreach (DataGridViewColumn dtCol in grdTWND.Columns)
            {
                dtCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                dtCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            //登録番号ありの様式
            if (bR60301Format)
            {
                txtF10THoka.HeaderText = "他";
                txtF10TKind.HeaderText = "科目";
                txtF10TNumber.HeaderText = "登録番号(法人番号)";
                txtF10TName.HeaderText = "相手先名称（氏名）";
                txtF10TAddress.HeaderText = "相手先所在地（住所）";
                txtF10TMoney.HeaderText = "期末現在高";
                txtF10TTekiyo.HeaderText = "摘要";

                // Columns get fixed percentages summing to 80%, and Tekiyo takes the remainder, so
                // truncation never leaves a gap. With a grid width of 1000, the widths are 50,
                // 130, 130, 170, 200 and 120, and Tekiyo gets 200.
                txtF10THoka.Width = (grdTWND.Width * 5) / 100;
                txtF10TKind.Width = (grdTWND.Width * 13) / 100;
                txtF10TNumber.Width = (grdTWND.Width * 13) / 100;
                txtF10TName.Width = (grdTWND.Width * 17) / 100;
                txtF10TAddress.Width = (grdTWND.Width * 20) / 100;
                txtF10TMoney.Width = (grdTWND.Width * 12) / 100;
                txtF10TTekiyo.Width = grdTWND.Width - txtF10THoka.Width - txtF10TKind.Width - txtF10TNumber.Width - txtF10TName.Width - txtF10TAddress.Width - txtF10TMoney.Width;

                // The money field is limited to 14 characters, and imText3 to 14 characters and
                // bytes; the other text boxes use the same limits in both layouts.
                cTxtMoney.MaxLength = 14;
                imText3.MaxLength = 14;
                imText3.MaxByteLength = 14;
                imText2.MaxLength = 32;
                imText2.MaxByteLength = 32;
                imText1.MaxByteLength = 60;
                imText1.MaxLength = 60;
                imText0.MaxByteLength = 32;
                imText0.MaxLength = 32;
            }
            //旧様式は登録番号がなくなる
            else
            {
                // The old layout drops the number column. Its 13% and the other shifts go to Kind,
                // Name, Address and Money (15, 20, 25, 15). These still sum to 80%, so with a
                // width of 1000 Tekiyo again gets 200.
                txtF10THoka.HeaderText = "他";
                txtF10TKind.HeaderText = "科目";
                txtF10TNumber.HeaderText = string.Empty;
                txtF10TNumber.Visible = false;
                txtF10TName.HeaderText = "相手先名称（氏名）";
                txtF10TAddress.HeaderText = "相手先所在地（住所）";
                txtF10TMoney.HeaderText = "期末現在高";
                txtF10TTekiyo.HeaderText = "摘要";

                txtF10THoka.Width = (grdTWND.Width * 5) / 100;
                txtF10TKind.Width = (grdTWND.Width * 15) / 100;
                txtF10TName.Width = (grdTWND.Width * 20) / 100;
                txtF10TAddress.Width = (grdTWND.Width * 25) / 100;
                txtF10TMoney.Width = (grdTWND.Width * 15) / 100;
                txtF10TTekiyo.Width = grdTWND.Width - txtF10THoka.Width - txtF10TKind.Width - txtF10TName.Width - txtF10TAddress.Width - txtF10TMoney.Width;

                cTxtMoney.MaxLength = 14;
                // In this layout imText3 and its label are hidden and disabled, so nothing can be
                // typed into the number field.
                imText3.MaxLength = 0;
                imText3.MaxByteLength = 0;
                imText2.MaxLength = 32;
                imText2.MaxByteLength = 32;
                imText1.MaxByteLength = 60;
                imText1.MaxLength = 60;
                imText0.MaxByteLength = 32;
                imText0.MaxLength = 32;
                imText3.Visible = false;
                imText3.Enabled = false;
                labelImText3.Visible = false;
                labelImText3.Enabled = false;
            }
            // Only vertical scrolling is needed, because the column widths add up exactly to the
            // grid width.
            grdTWND.ScrollBars = ScrollBars.Vertical;
            // Header visual styles are turned off so the header cell styles set here take effect.
            // The header selection colors equal the normal control colors, so a selected header
            // looks unchanged.
            grdTWND.EnableHeadersVisualStyles = false;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Control;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            DataGridViewCellStyle grdCellStyle = grdTWND.RowHeadersDefaultCellStyle;
            // Gives row 0's header cell a gray background through the grid's row-header style.
            grdCellStyle.BackColor = Color.Gray;
            grdTWND.Rows[0].HeaderCell.Style = grdCellStyle;

            Common.SetGridBackground(grdTWND, 1);
        }

        #endregion DataGridViewの初期化

        #region 入力データ初期化
        /// -----------------------------------------------------------------------
        /// <summary>
        ///     初期化画面 入力枠 入力初期化
        /// </summary>
        /// <remarks>
        /// <para>Retuen    ナシ  						         		  				                               </para>
        /// </remarks>
        /// -----------------------------------------------------------------------
        private void InitInputData()
        {
            // Resets the entry controls to an empty record. Combo0.SelectedIndex = 0 needs Combo0
            // to hold at least one item, which CreateGrdInputControls supplies through DataSource
            // before InitInputFrame calls this.
            ptbxHoka.Image = null;
            Combo0.Focus();
            Combo0.SelectedIndex = 0;
            imText3.Text = null;
            imText0.Text = null;
            imText1.Text = null;
            // The money box starts at "0", unlike the other text boxes, which start with null
            // text.
            cTxtMoney.Text = "0";
            imText2.Text = null;
        }
        #endregion 入力データ初期化

        #region 入力フレーム初期化

        // 1.明細0行目場合   グリッドを使用不可にする   入力枠を使用可能にして  入力枠の入力初期化し入力枠を前面に出す     
        // 2.明細何行目場合  グリッドを使用可能にして   入力枠を使用不可にして  グリッドにフォーカスを置く           

        private void InitInputFrame()
        {
            // Only the Left of 2 from this Location is kept; Top is then recomputed so the hidden
            // frame sits just above the total group box.
            if (lstData.Count > 0)
            {
                pnInputFrame.Location = new Point(2, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height);//パネル
                pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height;
                pnInputFrame.Visible = false;
                grdTWND.Enabled = true;
                grdTWND.Focus();
            }
            else
            {
                // CreateGrdInputControls must come before InitInputData, because it binds Combo0's
                // item list, which InitInputData selects from.
                CreateGrdInputControls();
                pnInputFrame.Visible = true;
                grdTWND.Enabled = false;
                pnInputFrame.BringToFront();
                InitInputData();
            }
        }
        #endregion 入力フレーム初期化

        #region グリッドの中に各入力制御を作成

        /// <summary>
        /// Prepares the input frame: places it, styles its header grid, sets header texts for the
        /// layout, hooks the GotFocus handlers and fills Combo0 from the combo ID the layout
        /// selects. It ends by resizing the entry controls.
        /// </summary>
        private void CreateGrdInputControls()
        {
            List<CBIT> lstItem = null;
            byte byComboID = 000;
            // Unlike InitInputFrame, this Top also subtracts CmdBnName_F81T's height, lifting the
            // frame by that button's height.
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - CmdBnName_F81T.Height;

            //V2.14 ②grdInputControls グリッドのパネルを表示する設置位置を決めます                                     
            grdTWND.Left = 2;
            grdTWND.Enabled = false;
            grdInputControls.EnableHeadersVisualStyles = false;
            grdInputControls.RowHeadersVisible = false;

            grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.ColumnHeadersDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.ColumnHeadersHeight = ADX8Dlg.objSysFont.Height * 2 + 2;
            grdInputControls.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdInputControls.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            grdInputControls.BorderStyle = BorderStyle.None;
            // The header grid is made exactly as tall as its column header, matching
            // ColumnHeadersHeight above.
            grdInputControls.Height = ADX8Dlg.objSysFont.Height * 2 + 2;

            //登録番号ありの様式
            if (bR60301Format)
            {
                ptbxInputHoka.HeaderText = "他";
                cbxInputKind.HeaderText = "科目";
                txtInputNumber.HeaderText = "登録番号(法人番号)";
                txtInputName.HeaderText = "相手先名称（氏名）";
                txtInputAddress.HeaderText = "相手先所在地（住所）";
                txtInputMoney.HeaderText = "期末現在高";
                txtInputTekiyo.HeaderText = "摘要";

            }
            //旧様式は登録番号がなくなる
            else
            {
                ptbxInputHoka.HeaderText = "他";
                cbxInputKind.HeaderText = "科目";
                txtInputNumber.HeaderText = string.Empty;
                txtInputNumber.Visible = false;
                txtInputName.HeaderText = "相手先名称（氏名）";
                txtInputAddress.HeaderText = "相手先所在地（住所）";
                txtInputMoney.HeaderText = "期末現在高";
                txtInputTekiyo.HeaderText = "摘要";
            }
            //V2.14 ⑥GotFocus(フォーカスを取得)時のイベント                                                          
            imText0.GotFocus -= new EventHandler(Combo_GotFocus);
            // Each handler is removed before it is added, so calling this method again, for
            // example on reload, leaves exactly one subscription instead of firing Combo_GotFocus
            // twice.
            imText0.GotFocus += new EventHandler(Combo_GotFocus);
            imText1.GotFocus -= new EventHandler(Combo_GotFocus);
            imText1.GotFocus += new EventHandler(Combo_GotFocus);
            cTxtMoney.GotFocus -= new EventHandler(Combo_GotFocus);
            cTxtMoney.GotFocus += new EventHandler(Combo_GotFocus);
            imText2.GotFocus -= new EventHandler(Combo_GotFocus);
            imText2.GotFocus += new EventHandler(Combo_GotFocus);
            // imText3 gets the handler only in the registration-number layout, where it is
            // visible.
            if (bR60301Format)
            {
                imText3.GotFocus -= new EventHandler(Combo_GotFocus);
                imText3.GotFocus += new EventHandler(Combo_GotFocus);
            }

            //V2.14 ⑦カラムヘッダの表題描画位置を中央にそろえる                                                      
            foreach (DataGridViewColumn dtCol in grdInputControls.Columns)
            {
                dtCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                dtCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            //V2.14 ⑨コンボボックスへデータを設定する                                    
            if (bR60301Format)
            {
                // The combo ID comes from IFMT_BLL by column index, with a different first
                // argument for each layout. The result is also kept in nCbxKindID for the F2
                // dialog.
                byComboID = AccOpt8BLL.IFMT_BLL.GetComboIDByColumnIdx(3200, 1);
            }
            else
            {
                byComboID = AccOpt8BLL.IFMT_BLL.GetComboIDByColumnIdx(10, 1);
            }
            nCbxKindID = byComboID;
            // Items are loaded for the current ADX8Dlg.nKDATNo. Combo0 shows CBIT_ListName and
            // returns CBIT_ListNo as its value.
            lstItem = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, byComboID);
            Combo0.DataSource = lstItem;
            Combo0.DisplayMember = "CBIT_ListName";
            Combo0.ValueMember = "CBIT_ListNo";
            Combo0.GotFocus -= new EventHandler(Cbx_GotFocus);
            Combo0.GotFocus += new EventHandler(Cbx_GotFocus);
            //コントロールのサイズを変更する
            InputControls_SizeChange();
        }

        #endregion グリッドの中に各入力制御を作成
        #region【Function】画面ﾘｽﾄﾃﾞｰﾀ初期化
        /// <summary>
        ///     :画面ﾘｽﾄﾃﾞｰﾀ初期化   [InitListData]     
        /// </summary>
        /// <returns>		ﾅｼ											  </returns>
        private void InitListData()
        {
            // Utiwake ID 10 uses GetData; every other ID reads through GetDataByTableName with the
            // fixed table name "F10T".
            if (ADX8Dlg.nUtiwakeID != 10)
            {
                lstData = F10T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F10T");
            }
            else
            {
                lstData = F10T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
            }
        }
        #endregion 画面ﾘｽﾄﾃﾞｰﾀ初期化
        #region 画面ロード
        /// -----------------------------------------------------------------------
        /// <summary>
        ///     :画面ロード
        /// </summary>
        /// -----------------------------------------------------------------------
        private void TWND_FormLoading(object sender, EventArgs e)
        {
            // The value of AccOpt8DAL.KDATDB.KDAT_DATT_DatAtEnd is compared with a fixed integer;
            // at or above it, the registration-number layout is used for this load.
            bR60301Format = AccOpt8DAL.KDATDB.KDAT_DATT_DatAtEnd >= 20240301 ? true : false;
            // nUtiwakeID is 1-based here, so ID 1 reads lstKUIT[0]. The same minus-one index is
            // used by RecordSeqUpdate and InitListDataSort.
            Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
            nTotalValue = 0;
            InitListData();

            // Window state setup is skipped while bSorting is true.
            if (!bSorting)
            {
                Common.InItWindowState(this);
            }

            // This order matters: the function bar places lblF1, the grid layout reads it,
            // DataToView fills the grid, and InitInputFrame reads the grid height and
            // lstData.Count.
            InitFunctionbarMenu();
            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

            InitInputFrame();
            Common.SetGridBackground(grdTWND, 1);
            // Selects the first cell; this is always valid, because the grid has at least the
            // trailing empty row.
            grdTWND.CurrentCell = grdTWND[0, 0];

        }

        #region【Function】帳票並び替え解除

        /// <summary>
        /// The F11 display button's caption stores the sort state. If it shows "元に戻す", the caption
        /// is set back to "並べ替え" and the current row order is written to storage.
        /// </summary>
        private void SortResetCheck()
        {
            if (btnF11Disp.Text == "元に戻す")
            {
                btnF11Disp.Text = "並べ替え";
                RecordSeqUpdate();
            }
        }

        private void RecordSeqUpdate()
        {
            // lstFormData refers to the same List object as lstData, so the line numbers assigned
            // below also change the in-memory records.
            List<F10T> lstFormData = lstData;
            int nIndex = ADX8Dlg.nUtiwakeID - 1;

            //データ削除処理
            F10T_BLL.DeleteData(ADX8Dlg.lstKUIT[nIndex].KUIT_TableName, ADX8Dlg.lstKUIT[nIndex].KUIT_KDAT_No, ADX8Dlg.lstKUIT[nIndex].KUIT_UtiwakeID);

            for (int i = 0; i < lstFormData.Count; i++)
            {
                // Line numbers are spaced by 100 in list order; three records get 100, 200 and
                // 300.
                lstFormData[i].F10T_LineNo = (i + 1) * 100;
                F10T_BLL.InsertData(lstFormData[i]);
            }
        }
        #endregion 帳票並び替え解除

        #region 帳票の再呼び出し（並び替え処理特化）
        /// <summary>
        /// Reloads lstData in sorted order. The sort field number is looked up for this utiwake's
        /// edit ID and STMT number, turned into a query by MakeSQL_Sort, and read with
        /// GetDataBySort.
        /// </summary>
        private void InitListDataSort()
        {
            int nIndex = ADX8Dlg.nUtiwakeID - 1;
            int nOysakiNo = ADX8Dlg.lstKUIT[nIndex].KUIT_STMT_No;

            lstData = new List<F10T>();
            //ソートフィールドの fieldNo 取得

            string strFieldNo = AccOpt8BLL.STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[nIndex].KUIT_EditID, nOysakiNo);

            //ソート用検索
            string strSeaQue = AccOpt8BLL.UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[nIndex], strFieldNo);

            lstData = F10T_BLL.GetDataBySort(strSeaQue);
        }
        #endregion 帳票の再呼び出し（並び替え処理特化）
        /// <summary>
        /// Repeats the load sequence of TWND_FormLoading on sorted data. It does not recompute
        /// bR60301Format or the title and does not set the current cell.
        /// </summary>
        private void TWND_ReLoad()
        {

            nTotalValue = 0;

            InitListDataSort();

            ////V2.14 Cobol:0252画面情報復元処理 [WindowsSet]
            if (!bSorting)
            {
                // The saved window state is restored before Common.InItWindowState runs, and only
                // when not sorting.
                WindowState = ADX8Dlg.formWindowState;

                //V2.14 Cobol:0247フォームロード時処理 [Form_Load]
                Common.InItWindowState(this);
            }

            InitFunctionbarMenu();
            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

            InitInputFrame();
            Common.SetGridBackground(grdTWND, 1);

        }
        #endregion 画面ロード

        #region グリッド用ファンクションキーバーメニュー　F1キーの押下

        private void OnTWNDF1()
        {
            // Each key clicks the display-bar button when that bar is visible, otherwise the
            // input-bar button.
            if (pnFunctionBarDisp.Visible)
            {
                btnF1Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                btnF1Input.PerformClick();
            }

        }

        #endregion グリッド用ファンクションキーバーメニュー　F1キーの押下

        #region グリッド用ファンクションキーバーメニュー　F2キーの押下

        private void OnTWNDF2()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF2Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                // F2 in input mode only acts when btnF2Input is enabled. The function bar is
                // masked for the duration and unmasked afterwards.
                if (btnF2Input.Enabled)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                    // The N020 dialog opens only while Combo0 has focus; otherwise the mask and
                    // unmask still run with no effect on the fields.
                    if (Combo0.Focused)
                    {
                        //コンボ値を記録
                        strCurrentCbxKindData = Combo0.Text;
                        if (bR60301Format)
                        {
                            // Both layouts pass Combo0, nCbxKindID, the captured text and 16; only
                            // the caption string differs.
                            Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "登録番号(法人番号)", strCurrentCbxKindData, 16);
                        }
                        else
                        {
                            Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, 16);
                        }
                    }

                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
            }
        }
        #endregion グリッド用ファンクションキーバーメニュー　F2キーの押下

        #region グリッド用ファンクションキーバーメニュー　F3キーの押下

        private void OnTWNDF3()
        {
            // Cleared on every F3, before either the display-bar click or the input-mode
            // PtbxHoka_Change call.
            strLastCbxKindData = string.Empty;
            if (pnFunctionBarDisp.Visible)
            {
                btnF3Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                PtbxHoka_Change();
            }
        }

        #endregion グリッド用ファンクションキーバーメニュー　F3キーの押下

        #region グリッド用ファンクションキーバーメニュー　F4キーの押下

        private void OnTWNDF4()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF4Disp.PerformClick();
            }
        }
        #endregion グリッド用ファンクションキーバーメニュー　F4キーの押下

        #region グリッド用ファンクションキーバーメニュー　F5キーの押下

        private void OnTWNDF5()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF5Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible)
            {
                btnF5Shift.PerformClick();
            }
        }

        #endregion グリッド用ファンクションキーバーメニュー　F5キーの押下

        #region グリッド用ファンクションキーバーメニュー　F6の押下

        private void OnTWNDF6()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF6Disp.PerformClick();
            }
        }
        #endregion グリッド用ファンクションキーバーメニュー　F6キーの押下

        #region グリッド用ファンクションキーバーメニュー　F7キーの押下

        private void OnTWNDF7()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF7Disp.PerformClick();
            }
        }
        #endregion グリッド用ファンクションキーバーメニュー　F7キーの押下

        #region グリッド用ファンクションキーバーメニュー　F8キーの押下

        private void OnTWNDF8()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF8Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible)
            {
                // The Shift-bar F8 button is focused before it is clicked, so focus has moved to
                // it when its Click handlers run.
                btnF8Shift.Focus();
                btnF8Shift.PerformClick();
            }
        }

        #endregion グリッド用ファンクションキーバーメニュー　F8キーの押下

        #region グリッド用ファンクションキーバーメニュー　F9キーの押下

        private void OnTWNDF9()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF9Disp.PerformClick();
            }
        }
        #endregion グリッド用ファンクションキーバーメニュー　F9キーの押下

        #region グリッド用ファンクションキーバーメニュー　F11キーの押下

        private void OnTWNDF11()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF11Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                // The flag is set before the click, so it is already true when btnF11Input's Click
                // handlers run.
                bEscFrameInput = true;
                btnF11Input.PerformClick();
            }
        }
        #endregion グリッド用ファンクションキーバーメニュー　F11キーの押下

        #region グリッド用ファンクションキーバーメニュー　F12キーの押下

        private void OnTWNDF12()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF12Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                btnF12Input.PerformClick();
            }

        }

        #endregion グリッド用ファンクションキーバーメニュー　F12キーの押下

        #region  行上へ移動する
        /// -----------------------------------------------------------------------
        /// <summary>
        ///     グリッドの現在行を上へ移動する     
        /// </summary>
        /// <returns>ナシ</returns>
        /// <remarks>
        /// <para>Histroy   2019/05/06 新規作成   						         </para>
        /// </remarks>
        /// -----------------------------------------------------------------------
        private void GridRowMoveUp()
        {
            if (grdTWND.Enabled)
            {
                // Moving up from row 0 gives -1, which is clamped to 0, so the cursor stays on the
                // first row.
                nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                if (!(nGrdRowIdx > 0))
                {
                    nGrdRowIdx = 0;
                }
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                // SelectionChanged is called directly with null event arguments, so its side
                // effects run even if setting CurrentCell did not raise the event.
                grdTWND_SelectionChanged(grdTWND, null);
            }


        }
        #endregion 行上へ移動する

        #region 行下へ移動する　

        /// -----------------------------------------------------------------------
        /// <summary>
        ///     グリッドの現在行を下へ移動する     
        /// </summary>
        /// <returns>ナシ</returns>
        /// <remarks>
        /// <para>Histroy   2019/05/06 新規作成   						         </para>
        /// </remarks>
        /// -----------------------------------------------------------------------
        private void GridRowMoveDown()
        {
            if (grdTWND.Enabled)
            {
                nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                // Moving down past the end is clamped to the last row, the empty one; with
                // RowCount 4, moving down from row 3 gives 4, which is clamped to 3.
                if (!(nGrdRowIdx < grdTWND.RowCount - 1))
                {
                    nGrdRowIdx = grdTWND.RowCount - 1;
                }
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                grdTWND_SelectionChanged(grdTWND, null);
            }
        }
        #endregion 行下へ移動する

        #region ファンクションバー及び入力枠モードを表示モードにする　

        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing a key while Shift is not held hides the Shift bar. The input or display
            // mode is then restored, depending on whether the input frame is visible.
            if (!e.Shift)
            {
                pnFunctionBarShift.Visible = false;
                if (pnInputFrame.Visible)
                {
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
                else
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }

            }

            // On the trailing empty row, selection functions are masked. On a record row, they are
            // unmasked unless F5 or F6 currently shows the "貼り付け" caption, in which case the mask
            // is left as it is.
            if (grdTWND.CurrentRow.Index >= lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            else if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け")
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }
        }

        #endregion ファンクションバー及び入力枠モードを表示モードにする　
    }
}
