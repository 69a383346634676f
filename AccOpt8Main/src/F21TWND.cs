/*
 * Shows a window that lists F21T records in a grid with a total, plus an entry panel for new rows,
 * all driven by F1–F12 function-bar buttons. On load it picks one of two column layouts from
 * KDAT_DATT_DatAtEnd and reads the records through F21T_BLL. It then lays out the function bars,
 * the grid and the input panel in that order. The grid is shown when records exist and the input
 * panel when there are none. Function keys are routed to whichever bar is visible, and each key
 * release re-masks the bar by whether the current row lies past the data. Sorting reloads through
 * generated SQL; restoring the order rewrites every record with fresh line numbers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using AccOpt8BLL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using AccOpt8DAL;

namespace AccOpt8Main
{
    public partial class F21TWND : Form
    {
        #region Controls
        /// <summary>
        /// Three function bars (display, input, Shift) are all placed at the same origin, and only
        /// one is made visible at a time.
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
        /// Each lblFn caption is positioned under the display-bar button with the same number.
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
        private DataGridView grdTWND;
        private GroupBox grbxTotalFrame;
        private Label lblTotal;
        private Label LTotal0;
        private Panel pnInputFrame;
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
        private MaxByteLengthTextBox imText0;
        private CurrencyTextBox cTxtMoney;
        private MaxByteLengthTextBox imText2;
        private MaxByteLengthTextBox imText1;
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
        private Label labelimText2;
        private Label labelimText1;
        private Label labelcTxtMoney;
        private Label labelimText0;
        /// <summary>
        /// Header columns of the input panel's one-row grid; their texts follow the same two
        /// layouts as the main grid columns.
        /// </summary>
        private DataGridViewImageColumn InputColumn0;
        private DataGridViewComboBoxColumn InputColumn1;
        private DataGridViewTextBoxColumn InputColumn2;
        private DataGridViewTextBoxColumn InputColumn3;
        private DataGridViewTextBoxColumn InputColumn4;
        private DataGridViewTextBoxColumn InputColumn5;
        private DataGridViewTextBoxColumn InputColumn6;
        private Label labelImText3;
        private MaxByteLengthTextBox imText3;
        /// <summary>
        /// Columns of the main grid; Column6 is used only in the seven-column layout and is hidden
        /// in the six-column one.
        /// </summary>
        private DataGridViewTextBoxColumn Column0;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Fields
        /// <summary>
        /// Combo kind ID chosen in CreateGrdInputControls; OnTWNDF2 passes it to the selection
        /// dialog for Combo0.
        /// </summary>
        private byte nCbxKindID = 0;
        private bool bHokaCheck = false;
        /// <summary>
        /// Row index last moved to by GridRowMoveUp/GridRowMoveDown; reset to 0 on each load or
        /// reload.
        /// </summary>
        private int nGrdRowIdx = 0;
        /// <summary>
        /// Reset to zero before each load and reload, then shown in lblTotal with thousands
        /// grouping.
        /// </summary>
        private decimal nTotalValue = 0;
        private int nCopyOrMoveRow = -1;
        private int nBeforeCurrentRowIndex = 0;
        private bool bCopyOrMove = false;
        private bool bDoTimer = true;
        private bool bInsertRow = false;
        /// <summary>
        /// While true, loading and reloading skip the window-state setup.
        /// </summary>
        private bool bSorting = false;
        private bool bFirstClickTextBox = true;
        private F21T objCopyOrMoveData = null;
        /// <summary>
        /// Name of a control, looked up with Controls.Find in TWND_Resize to take focus back from
        /// the sub text box.
        /// </summary>
        private string strLastFocusControl = string.Empty;
        private string strLastFocusButton = string.Empty;
        /// <summary>
        /// Raised by OnTWNDF11 before the input bar's F11 button is clicked, so it is already set
        /// when that click runs.
        /// </summary>
        private bool bEscFrameInput = false;

        /// <summary>
        /// Records currently shown; the grid has one more row than this list, and an empty list
        /// switches the form into input mode.
        /// </summary>
        private List<F21T> lstData = null;
        public List<IFMT> m_lst_IFMT = new List<IFMT>();

        /// <summary>
        /// Standard Windows message IDs for parent notification, left button down, and left button
        /// down in the non-client area.
        /// </summary>
        private const int WM_PARENTNOTIFY = 0x0210;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_NCLBUTTONDOWN = 0x00A1;

        /// <summary>
        /// Fully opaque gray built from RGB components 0x79, 0x7d, 0x7f.
        /// </summary>
        private Color objHeaderColor = Color.FromArgb(0xff, 0x79, 0x7d, 0x7f);

        private int nLast_X = -1;
        private int nLast_Y = -1;
        private int nNewPosIdx = -1;
        private int _clicks = 0;
        private Timer _timer = new Timer();
        /// <summary>
        /// Combo0 text captured just before the F2 dialog opens, and passed to that dialog as the
        /// current value.
        /// </summary>
        private string strCurrentCbxKindData = string.Empty;
        private string strLastCbxKindData = string.Empty;
        private bool bMaxByteLengthTextBoxIsChange = false;
        private string strFocusBeforeLastFocusControl = string.Empty;
        /// <summary>
        /// True selects the seven-column layout with the registration-number column and imText3;
        /// the load handler overwrites it, but TWND_ReLoad does not.
        /// </summary>
        public bool bR60301Format = true;

        #endregion

        #region Constructors
        public F21TWND()
        {
            InitializeComponent();
        }

        #endregion

        #region FunctionBar
        private void InitFunctionbarMenu()
        {
            // All three bars share the origin (0,0); the Shift bar stays hidden until Shift is
            // pressed.
            pnFunctionBarShift.Top = 0;
            pnFunctionBarShift.Left = 00;
            pnFunctionBarShift.Visible = false;

            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 00;
            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 00;

            // An empty list has nothing to browse, so the input bar is shown instead of the
            // display bar.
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

            // Each caption sits 1 pixel right of and 1 pixel below its display button; the grid is
            // later placed from lblF1.Bottom, so this must run first.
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

        #endregion

        #region InitDataGridView
        private void InitDataGridView()
        {
            // One extra row past the records; with 3 records the grid has 4 rows, and row index 3
            // is the one TWND_KeyUp treats as beyond the data.
            grdTWND.RowCount = lstData.Count + 1;
            grdTWND.Left = btnF1Disp.Left;
            grdTWND.Top = lblF1.Bottom + 10;
            grdTWND.Width = pnMainFrame.Width;
            // With no records the input panel's height is also subtracted so it fits under the
            // grid, e.g. 600-40-15-50-30 gives 465 with records, and 385 when an 80-pixel panel
            // must fit too.
            if (lstData.Count == 0)
            {
                grdTWND.Height =
                    (pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height) - 30;
            }
            else
            {
                grdTWND.Height =
                    (pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height) - 30;
            }

            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;

            // Twice the font height plus 2 leaves room for two-line headers; resizing is then
            // disabled so that height stays fixed.
            grdTWND.ColumnHeadersHeight = ADX8Dlg.objSysFont.Height * 2 + 2;
            grdTWND.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            grdTWND.ColumnHeadersVisible = true;
            grdTWND.ColumnHeadersDefaultCellStyle.Font = ADX8Dlg.objSysFont;

            grdTWND.RowsDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;

            foreach (DataGridViewColumn obj in grdTWND.Columns)
            {
                obj.SortMode = DataGridViewColumnSortMode.NotSortable;
                obj.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // Widths are percentages of the grid width using integer division, and the last column
            // takes what remains, so the columns always add up to the grid width. With width 1001
            // the new layout gives 50, 100, 150, 150, 180, 220 and 151.
            if (this.bR60301Format)
            {
                this.Column0.HeaderText = "他";
                this.Column1.HeaderText = "科目";
                this.Column2.HeaderText = "取引の内容";
                this.Column3.HeaderText = "登録番号(法人番号)";
                this.Column4.HeaderText = "相手先";
                this.Column5.HeaderText = "所在地（住所）";
                this.Column6.HeaderText = "金額";
                this.Column0.Width = this.grdTWND.Width * 5 / 100; // 他
                this.Column1.Width = this.grdTWND.Width * 10 / 100; // 科目
                this.Column2.Width = this.grdTWND.Width * 15 / 100; // 取引の内容
                this.Column3.Width = this.grdTWND.Width * 15 / 100; // 登録番号(法人番号)
                this.Column4.Width = this.grdTWND.Width * 18 / 100; // 相手先
                this.Column5.Width = this.grdTWND.Width * 22 / 100; // 所在地（住所）
                this.Column6.Width = this.grdTWND.Width
                    - this.Column0.Width
                    - this.Column1.Width
                    - this.Column2.Width
                    - this.Column3.Width
                    - this.Column4.Width
                    - this.Column5.Width; // 金額
            }
            else
            {
                this.Column0.HeaderText = "他";
                this.Column1.HeaderText = "科目";
                this.Column2.HeaderText = "取引の内容";
                this.Column3.HeaderText = "相手先";
                this.Column4.HeaderText = "所在地（住所）";
                this.Column5.HeaderText = "金額";
                this.Column0.Width = this.grdTWND.Width * 5 / 100; // 他
                this.Column1.Width = this.grdTWND.Width * 15 / 100; // 科目
                this.Column2.Width = this.grdTWND.Width * 20 / 100; // 取引の内容
                this.Column3.Width = this.grdTWND.Width * 20 / 100; // 相手先
                this.Column4.Width = this.grdTWND.Width * 25 / 100; // 所在地（住所）
                // In the six-column layout the amount column is Column5, which takes the
                // remainder; e.g. width 1000 gives 50, 150, 200, 200, 250 and 150.
                this.Column5.Width = this.grdTWND.Width
                    - this.Column0.Width
                    - this.Column1.Width
                    - this.Column2.Width
                    - this.Column3.Width
                    - this.Column4.Width; // 金額
                this.Column6.Visible = false;
            }

            // Each text box gets the same character and byte limit; the money box gets only a
            // character limit.
            imText1.MaxLength = 32;
            imText1.MaxByteLength = 32;
            imText2.MaxLength = 60;
            imText2.MaxByteLength = 60;
            cTxtMoney.MaxLength = 14;
            imText0.MaxLength = 32;
            imText0.MaxByteLength = 32;
            if (this.bR60301Format)
            {
                this.imText3.MaxLength = 14;
                this.imText3.MaxByteLength = 14;
            }
            else
            {
                // In the older layout imText3 is hidden, disabled and given TabIndex 999, which
                // moves it to the end of the tab order.
                this.imText3.MaxLength = 0;
                this.imText3.MaxByteLength = 0;
                this.imText3.Visible = false;
                this.imText3.Enabled = false;
                this.imText3.TabIndex = 999;
                this.labelImText3.Visible = false;
                this.labelImText3.Enabled = false;
            }

            grdTWND.ScrollBars = ScrollBars.Vertical;
            grdTWND.EnableHeadersVisualStyles = false;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Control;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;

            DataGridViewCellStyle objStyle = grdTWND.RowHeadersDefaultCellStyle;
            objStyle.BackColor = Color.Gray;
            grdTWND.Rows[0].HeaderCell.Style = objStyle;

            Common.SetGridBackground(this.grdTWND, 1);
        }
        #endregion

        private void InitInputData()
        {
            // Clears the entry fields for a new record: no image, first combo item, empty texts,
            // and an amount of "0".
            ptbxHoka.Image = null;

            Combo0.Focus();
            Combo0.SelectedIndex = 0;
            imText0.Text = null;
            this.imText3.Text = null;
            imText1.Text = null;
            imText2.Text = null;
            cTxtMoney.Text = "0";
        }

        #region InitInputFream
        private void InitInputFrame()
        {
            // With records the grid is enabled and the input panel hidden; with none the panel is
            // built, shown and given the data focus instead.
            if (lstData.Count > 0)
            {
                // Top then replaces the Y from Location, so the panel ends up 10 pixels above the
                // total box, keeping X at 2.
                pnInputFrame.Location = new Point(2, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height);
                pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 10;
                pnInputFrame.Visible = false;
                grdTWND.Enabled = true;
                grdTWND.Focus();
            }
            else
            {
                // Build the panel before InitInputData, because that method selects index 0 of
                // Combo0, which is bound here.
                CreateGrdInputControls();
                pnInputFrame.Visible = true;
                grdTWND.Enabled = false;
                pnInputFrame.BringToFront();

                InitInputData();
            }
        }

        private void CreateGrdInputControls()
        {
            List<CBIT> lstComboData = null;
            byte nComboID = 0;

            // フレームのY座標
            pnInputFrame.Top = (pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 10);

            pnInputFrame.Width = grdTWND.Width;
            grdTWND.Left = 2;
            grdTWND.Enabled = false;
            grdInputControls.EnableHeadersVisualStyles = false;
            grdInputControls.RowHeadersVisible = false;

            grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;

            grdInputControls.ColumnHeadersDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.ColumnHeadersHeight = ADX8Dlg.objSysFont.Height * 2 + 2;
            grdInputControls.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdInputControls.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            grdInputControls.BorderStyle = System.Windows.Forms.BorderStyle.None;

            grdInputControls.Height = ADX8Dlg.objSysFont.Height * 2 + 2;
            if (this.bR60301Format)
            {
                this.InputColumn0.HeaderText = "他";
                this.InputColumn1.HeaderText = "科目";
                this.InputColumn2.HeaderText = "取引の内容";
                this.InputColumn3.HeaderText = "登録番号(法人番号)";
                this.InputColumn4.HeaderText = "相手先";
                this.InputColumn5.HeaderText = "所在地（住所）";
                this.InputColumn6.HeaderText = "金額";
            }
            else
            {
                this.InputColumn0.HeaderText = "他";
                this.InputColumn1.HeaderText = "科目";
                this.InputColumn2.HeaderText = "取引の内容";
                this.InputColumn3.HeaderText = "相手先";
                this.InputColumn4.HeaderText = "所在地（住所）";
                this.InputColumn5.HeaderText = "金額";
            }
            // Each handler is removed before it is added, so calling this method again leaves
            // exactly one subscription per control.
            this.imText0.GotFocus -= new EventHandler(Combo_GotFocus);
            this.imText0.GotFocus += new EventHandler(Combo_GotFocus);
            this.imText1.GotFocus -= new EventHandler(Combo_GotFocus);
            this.imText1.GotFocus += new EventHandler(Combo_GotFocus);
            this.imText2.GotFocus -= new EventHandler(Combo_GotFocus);
            this.imText2.GotFocus += new EventHandler(Combo_GotFocus);
            // imText3 is only wired in the seven-column layout, where it is visible.
            if (bR60301Format)
            {
                this.imText3.GotFocus -= new EventHandler(Combo_GotFocus);
                this.imText3.GotFocus += new EventHandler(Combo_GotFocus);
            }
            this.cTxtMoney.GotFocus -= new EventHandler(Combo_GotFocus);
            this.cTxtMoney.GotFocus += new EventHandler(Combo_GotFocus);

            foreach (DataGridViewColumn objCol in grdInputControls.Columns)
            {
                objCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                objCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // The combo ID comes from IFMT_BLL with a layout-specific first argument and column 1;
            // it is kept in nCbxKindID for the F2 dialog.
            if (this.bR60301Format == false)
            {
                nComboID = IFMT_BLL.GetComboIDByColumnIdx(21, 1);
            }
            else
            {
                nComboID = IFMT_BLL.GetComboIDByColumnIdx(4300, 1);
            }
            nCbxKindID = nComboID;
            lstComboData = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nComboID);

            // Combo0 shows CBIT_ListName and uses CBIT_ListNo as its value.
            Combo0.DataSource = lstComboData;
            Combo0.DisplayMember = "CBIT_ListName";
            Combo0.ValueMember = "CBIT_ListNo";

            Combo0.GotFocus -= new EventHandler(Cbx_GotFocus);
            Combo0.GotFocus += new EventHandler(Cbx_GotFocus);

            // 科目、取引の内容、登録番号、相手先、所在地、金額のサイズ、位置調整
            InputControls_SizeChange();
        }
        #endregion

        private void InitListData()
        {
            // Every ID other than 21 is read by table name "F21T"; ID 21 uses F21T_BLL.GetData.
            if (ADX8Dlg.nUtiwakeID != 21)
            {
                lstData = F21T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F21T");
            }
            else
            {
                lstData = F21T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
            }
        }

        private void TWND_FormLoading(object sender, EventArgs e)
        {
            // The layout is chosen first, because the grid setup and the input panel both read it.
            // A KDAT_DATT_DatAtEnd below the fixed threshold selects the six-column layout.
            this.bR60301Format = (KDATDB.KDAT_DATT_DatAtEnd < 20240301L) ? false : true;
            // nUtiwakeID is 1-based while lstKUIT is 0-based, so ID 21 reads index 20.
            this.Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
            nTotalValue = 0;

            // Records must be loaded before the function bars and grid, since both size themselves
            // from lstData.Count.
            InitListData();

            if (bSorting == false)
            {
                Common.InItWindowState(this);
            }

            InitFunctionbarMenu();

            this.nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();

            // N0 gives grouping and no decimals, e.g. 1234567 shows as 1,234,567 under a culture
            // that groups with commas.
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

            // Runs after the grid is sized, because the input panel is placed relative to the grid
            // and total box.
            InitInputFrame();

            Common.SetGridBackground(this.grdTWND, 1);

            // Row 0 always exists, because the grid has one row more than the record count.
            grdTWND.CurrentCell = grdTWND[0, 0];
        }

        private void SortResetCheck()
        {
            // When F11 shows the undo caption, it is switched back to the sort caption and the
            // currently displayed order is written to storage.
            if (this.btnF11Disp.Text == "元に戻す")
            {
                this.btnF11Disp.Text = "並べ替え";
                RecordSeqUpdate();
            }
        }

        /// <summary>
        /// Rewrites the records in the order of lstData. lstUpData is the same list object, so the
        /// line numbers set below also change the records in lstData.
        /// </summary>
        private void RecordSeqUpdate()
        {
            List<F21T> lstUpData = this.lstData;       // 更新用のリスト
            int nUtiwakeIndex = ADX8Dlg.nUtiwakeID - 1;

            // 削除
            F21T_BLL.DeleteData(ADX8Dlg.lstKUIT[nUtiwakeIndex].KUIT_TableName, ADX8Dlg.lstKUIT[nUtiwakeIndex].KUIT_KDAT_No
                                , ADX8Dlg.lstKUIT[nUtiwakeIndex].KUIT_UtiwakeID); // 指定した科目の内訳データを削除

            for (int i = 0; i < lstUpData.Count; i++)
            {
                // Line numbers are spaced by 100 in list order, e.g. three records get 100, 200
                // and 300.
                lstUpData[i].F21T_LineNo = (i + 1) * 100;
                F21T_BLL.InsertData(lstUpData[i]);
            }
        }

        private void InitListDataSort()
        {
            int nUtiwakeIndex = ADX8Dlg.nUtiwakeID - 1;
            int nStmtID = ADX8Dlg.lstKUIT[nUtiwakeIndex].KUIT_STMT_No;
            lstData = new List<F21T>();

            // Sort field numbers are looked up from KUIT_EditID and the STMT number, turned into a
            // SELECT by MakeSQL_Sort, and that query supplies the new lstData.
            string strSortFieldNo = STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[nUtiwakeIndex].KUIT_EditID, nStmtID);
            string strSelect = UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[nUtiwakeIndex], strSortFieldNo);
            lstData = F21T_BLL.GetDataBySort(strSelect);
        }

        /// <summary>
        /// Same sequence as the load handler, but reads the sorted list. It restores the saved
        /// window state, and leaves the title, layout flag and current cell unchanged.
        /// </summary>
        private void TWND_ReLoad()
        {
            nTotalValue = 0;

            InitListDataSort();

            if (bSorting == false)
            {
                WindowState = ADX8Dlg.formWindowState;
                Common.InItWindowState(this);
            }

            InitFunctionbarMenu();

            this.nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();

            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

            InitInputFrame();

            Common.SetGridBackground(this.grdTWND, 1);
        }

        /// <summary>
        /// The function-key handlers check the display bar first, so it wins over the input or
        /// Shift bar when both are visible.
        /// </summary>
        private void OnTWNDF1()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF1Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                btnF1Input.PerformClick();
            }
        }

        private void OnTWNDF2()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF2Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible && btnF2Input.Enabled)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                if (Combo0.Focused)
                {
                    this.strCurrentCbxKindData = Combo0.Text;

                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, this.nCbxKindID, true, "科目", this.strCurrentCbxKindData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, this.nCbxKindID, true, "科目", this.strCurrentCbxKindData, 16);
                    }
                }
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            }
        }

        private void OnTWNDF3()
        {
            // Any F3 press clears the remembered combo text before it is dispatched.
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

        private void OnTWNDF4()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF4Disp.PerformClick();
            }
        }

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

        private void OnTWNDF6()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF6Disp.PerformClick();
            }
        }

        private void OnTWNDF7()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF7Disp.PerformClick();
            }
        }

        private void OnTWNDF8()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF8Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible)
            {
                // Focus moves to the Shift bar's F8 button before it is clicked.
                this.btnF8Shift.Focus();
                btnF8Shift.PerformClick();
            }
        }

        private void OnTWNDF9()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF9Disp.PerformClick();
            }
        }

        private void OnTWNDF11()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF11Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                this.bEscFrameInput = true;
                btnF11Input.PerformClick();
            }
        }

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

        /// <summary>
        /// Moves the selection up one row and clamps at row 0, e.g. from row 0 the index becomes -1
        /// and is reset to 0. Nothing happens while the grid is disabled in input mode.
        /// </summary>
        private void GridRowMoveUp()
        {
            if (grdTWND.Enabled)
            {
                nGrdRowIdx = grdTWND.CurrentRow.Index - 1;

                if (nGrdRowIdx <= 0)
                {
                    nGrdRowIdx = 0;
                }

                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                // Setting CurrentCell in code is followed by a direct call to the selection
                // handler, with null event data.
                grdTWND_SelectionChanged(grdTWND, null);
            }
        }

        private void GridRowMoveDown()
        {
            if (grdTWND.Enabled)
            {
                nGrdRowIdx = grdTWND.CurrentRow.Index + 1;

                // Clamps at the last row, which is the extra row past the data; with 4 rows,
                // moving down from row 3 stays at row 3.
                if (nGrdRowIdx >= grdTWND.RowCount - 1)
                {
                    nGrdRowIdx = grdTWND.RowCount - 1;
                }

                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                grdTWND_SelectionChanged(grdTWND, null);
            }
        }

        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            // When Shift is released, the Shift bar is hidden and the input or display layout is
            // restored, depending on whether the input panel is showing.
            if (e.Shift == false)
            {
                pnFunctionBarShift.Visible = false;
                if (pnInputFrame.Visible)
                {
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame,
                        grdTWND, lblF1, grbxTotalFrame);
                }
                else
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame,
                       grdTWND, lblF1, grbxTotalFrame);
                }
            }

            // Runs on every key release. On the extra row past the data the bar is masked for
            // selection. On a record row it is unmasked, unless F5 or F6 shows the paste caption,
            // in which case the mask is left as is.
            if (grdTWND.CurrentRow.Index >= lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            else
            {
                if ((btnF5Disp.Text != "貼り付け") && (btnF6Disp.Text != "貼り付け"))
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                }
            }
        }

        private void TWND_Resize(object sender, EventArgs e)
        {
            // If the sub text box has focus during a resize, focus and a full selection go back to
            // the control named in strLastFocusControl, which is cast to MaxByteLengthTextBox.
            if (this.txtMaxByteLengthSubTextBox.Focused)
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }

            // フレームのY座標
            pnInputFrame.Location = new Point(1, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height + 20);

            // Column widths are recomputed with the same percentages as InitDataGridView, so the
            // columns keep filling the resized grid.
            if (this.bR60301Format)
            {
                this.Column0.Width = this.grdTWND.Width * 5 / 100; // 他
                this.Column1.Width = this.grdTWND.Width * 10 / 100; // 科目
                this.Column2.Width = this.grdTWND.Width * 15 / 100; // 取引の内容
                this.Column3.Width = this.grdTWND.Width * 15 / 100; // 登録番号(法人番号)
                this.Column4.Width = this.grdTWND.Width * 18 / 100; // 相手先
                this.Column5.Width = this.grdTWND.Width * 22 / 100; // 所在地（住所）
                this.Column6.Width = this.grdTWND.Width
                    - this.Column0.Width
                    - this.Column1.Width
                    - this.Column2.Width
                    - this.Column3.Width
                    - this.Column4.Width
                    - this.Column5.Width; // 金額
            }
            else
            {
                this.Column0.Width = this.grdTWND.Width * 5 / 100; // 他
                this.Column1.Width = this.grdTWND.Width * 15 / 100; // 科目
                this.Column2.Width = this.grdTWND.Width * 20 / 100; // 取引の内容
                this.Column3.Width = this.grdTWND.Width * 20 / 100; // 相手先
                this.Column4.Width = this.grdTWND.Width * 25 / 100; // 所在地（住所）
                this.Column5.Width = this.grdTWND.Width
                    - this.Column0.Width
                    - this.Column1.Width
                    - this.Column2.Width
                    - this.Column3.Width
                    - this.Column4.Width; // 金額
                this.Column6.Visible = false;
            }

            // 科目、取引の内容、登録番号、相手先、所在地、金額のサイズ、位置調整
            InputControls_SizeChange();
        }
    }
}
