/*
 * Loads the F12T records for the current ADX8Dlg.nUtiwakeID into lstData and shows them in the
 * grdTWND grid, which has one spare row past the data. Around the grid it lays out one of three
 * function-key panels, a total box and an input frame. Load and reload follow one sequence: fill
 * lstData, place the function bar, size the grid, call DataToView, print nTotalValue, then either
 * hide the input frame (records exist) or build and show it with the grid disabled (no records).
 * The F1–F12 handlers forward each key to the PerformClick of the matching button on whichever bar
 * is visible. RecordSeqUpdate writes the list order back to the table by renumbering every row in
 * steps of 100.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F12TWND : Form
    {
        #region Private member
        // メッセージアクション処理
        // 子にMessageが渡った場合
        private const int WM_PARENTNOTIFY = 0x210;
        /// <summary>
        /// Standard Win32 message code for a left button press inside a window's client area;
        /// WM_NCLBUTTONDOWN below is the same press on the non-client area, such as the title bar.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x201;
        // タイトルバー、ステータスバー、最大化ボタン、最小化ボタン、システムメプき押下したときのメッセージ
        private const int WM_NCLBUTTONDOWN = 0xA1;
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
        private Button btnF11Input;
        private Button btnF6Input;
        private Button btnF10Input;
        private Button btnF9Input;
        private Button btnF2Input;
        private Button btnF1Input;
        private Button btnF12Input;
        private Button btnF7Input;
        private Button btnF8Input;
        private Button btnF5Input;
        private Button btnF4Input;
        private Button btnF3Input;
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
        /// Combo ID read from IFMT_BLL the first time Combo0 is filled; OnTWNDF2 passes it to
        /// Common.ShowN020Dialog.
        /// </summary>
        private byte nCbxKindID = 0;
        /// <summary>
        /// Row targeted by the cursor-move helpers; load and reload reset it to 0, and
        /// GridRowMoveUp/Down clamp it to the grid's row range.
        /// </summary>
        private int nGrdRowIdx = 0;
        /// <summary>
        /// Running total shown in lblTotal; both load paths set it to 0 before calling DataToView
        /// and format it with N0 afterwards, so 1234567 shows as 1,234,567 under a culture that
        /// groups with commas.
        /// </summary>
        private decimal nTotalValue = 0;
        private int nCopyOrMoveRow = -1;
        private int nBeforeCurrentRowIndex = 0;
        private bool bCopyOrMove = false;
        private bool bDoTimer = true;
        private bool bInsertRow = false;
        /// <summary>
        /// While true, load and reload leave the window state alone and do not call
        /// Common.InItWindowState.
        /// </summary>
        private bool bSorting = false;
        private bool bFirstClickTextBox = true;
        private F12T objCopyOrMoveData = null;
        private string strLastFocusControl = string.Empty;
        private string strLastFocusButton = string.Empty;
        /// <summary>
        /// Set to true by OnTWNDF11 in input mode immediately before btnF11Input.PerformClick, so
        /// it is already true when that button's Click handler runs.
        /// </summary>
        private bool bEscFrameInput = false;
        /// <summary>
        /// Cleared by InitInputData each time the entry fields are reset.
        /// </summary>
        private bool bIgnoreEvent = false;
        /// <summary>
        /// 再掲データ - List of data
        /// </summary>
        private List<F12T> lstData = null;
        public List<IFMT> m_lst_IFMT = new List<IFMT>();
        private Color objHeaderColor = Color.FromArgb(255, 121, 125, 127);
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
        /// <summary>
        /// Holds lstData.Count + 1 rows: one per record plus a trailing row past the data;
        /// TWND_KeyUp masks the function bar whenever that trailing row is current.
        /// </summary>
        private DataGridView grdTWND;
        private GroupBox grbxTotalFrame;
        private Label lblTotal;
        private Label LTotal0;
        private Panel pnInputFrame;
        private DataGridView grdInputControls;
        private int nNewPosIdx = -1;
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
        /// 再掲 - Timer for double click on Cbx
        /// </summary>
        private Timer _timer = new Timer();
        /// <summary>
        /// Amount box whose text InitDataGridView caps at 14 characters and InitInputData resets to
        /// "0".
        /// </summary>
        private CurrencyTextBox cTxtMoney;
        /// <summary>
        /// Filled once from CBIT_BLL.GetComboData, displaying CBIT_ListName and using CBIT_ListNo
        /// as the value; later builds of the input frame keep the existing items.
        /// </summary>
        private ComboBox Combo0;
        /// <summary>
        /// TWND_ReLoad both disables and stops this timer at the end of every reload.
        /// </summary>
        private Timer Dotimer;
        private ContextMenuStrip cntxtRightMenu;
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

        /// <summary>
        /// 再掲 - Variables for last data when focus comes to Cbx
        /// </summary>
        private string strCurrentCbxKindData = string.Empty;
        /// <summary>
        /// OnTWNDF3 clears this before forwarding F3 to the visible bar.
        /// </summary>
        private string strLastCbxKindData = string.Empty;
        private int _clicks = 0;
        private ContextMenuStrip cntxtInputRightMenu;
        private string strFocusBeforeLastFocusControl = string.Empty;
        private Label labelcTxtMoney;
        public bool bCheckClick = false;
        public int nTimeDoubleClick = 0;
        public int nTimeTrippleClick = 0;
        private DataGridViewComboBoxColumn InputColumn1;
        private DataGridViewComboBoxColumn InputColumn2;
        private DataGridViewComboBoxColumn InputColumn3;
        private MonthCalendar monthCalendar;
        private Panel pnMonthCalendar;
        /// <summary>
        /// Date box that InitInputData focuses and fills with today's date, built from a yyyyMMdd
        /// string by Common.ConvertToDateTime with "/" as the separator.
        /// </summary>
        private DateTimeTextBox imMask0;
        private Label lableImMask0;
        /// <summary>
        /// The three grid columns split the grid width into 10%, 40% and the remainder; both
        /// InitDataGridView and TWND_Resize apply the split.
        /// </summary>
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private string sSaveUndoDateYearInfo = string.Empty;
        private string sSaveUndoEditDateYearInfo = string.Empty;
        private int nSaveUndoCursorIndex = 0;
        private int nSaveUndoSeletedLength = 0;
        private bool bBackFristSave = true;
        private bool bTextChange = false;
        private IContainer components = null;
        #endregion

        #region Init form and first load
        /// <summary>
        /// 再掲データ - Constructor of Fomr
        /// </summary>
        public F12TWND()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 再掲データ - Init display of function bar menu.
        /// </summary>
        private void InitFunctionbarMenu()
        {
            // Stacks all three function-bar panels at the top-left corner, so visibility alone
            // decides which one is seen; the Shift bar starts hidden, and TWND_KeyUp hides it
            // again when Shift is released.
            pnFunctionBarShift.Top = 0;
            pnFunctionBarShift.Left = 0;
            pnFunctionBarShift.Visible = false;

            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;

            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;

            // lstData must already be loaded here, because reading Count on a null list throws; an
            // empty list shows the input bar and any records show the display bar.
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

            // Each key label sits 1 pixel right of and 1 pixel below its display-bar button;
            // labels are placed from the display buttons only, even when the input bar is the one
            // visible.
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

        /// <summary>
        /// 再掲データ - Init spread for Data.
        /// </summary>
        private void InitDataGridView()
        {
            // One row per record plus one spare, so even with 0 records the grid has a single row
            // and Rows[0] below and the [0, 0] current cell set during load are always valid.
            grdTWND.RowCount = lstData.Count + 1;
            grdTWND.Left = btnF1Disp.Left;
            // Relies on InitFunctionbarMenu having already placed lblF1; the grid starts 10 pixels
            // below the labels.
            grdTWND.Top = lblF1.Bottom + 10;
            grdTWND.Width = pnMainFrame.Width;

            // With no records the input frame is shown under the grid, so its height is also
            // subtracted; 30 pixels are kept as margin in both cases.
            if (lstData.Count == 0)
            {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
            }
            else
            {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height - 30;
            }

            // Set font
            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            // Leaves room for two lines of header text plus 2 pixels; a 12-pixel font gives 26.
            grdTWND.ColumnHeadersHeight = (ADX8Dlg.objSysFont.Height * 2) + 2;
            grdTWND.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdTWND.ColumnHeadersVisible = true;
            grdTWND.ColumnHeadersDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdTWND.RowsDefaultCellStyle.Font = ADX8Dlg.objSysFont;

            // Rows are 6 pixels taller than the font, e.g. 18 for a 12-pixel font.
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;

            // Header-click sorting is turned off for every column; ordering comes only from the
            // list loaded through InitListData or InitListDataSort.
            foreach (DataGridViewColumn col in grdTWND.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // set column header text
            Column1.HeaderText = "年月";
            Column2.HeaderText = "所得の種類";
            Column3.HeaderText = "期末現在高";

            //Set maxlen long money
            cTxtMoney.MaxLength = 14;

            // Integer percentages, with the leftover going to the last column so the three always
            // add up to the grid width; at 805 pixels this gives 80, 322 and 403.
            Column1.Width = grdTWND.Width * 10 / 100;
            Column2.Width = grdTWND.Width * 40 / 100;
            Column3.Width = grdTWND.Width - Column1.Width - Column2.Width;

            grdTWND.ScrollBars = ScrollBars.Vertical;

            // Header visual styles are switched off so custom header styling takes effect, and a
            // selected header keeps the normal control colors.
            grdTWND.EnableHeadersVisualStyles = false;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Control;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;

            // Row 0's header gets the row-header style with a gray background before
            // Common.SetGridBackground runs.
            DataGridViewCellStyle rowHeaderCellStyle = grdTWND.RowHeadersDefaultCellStyle;
            rowHeaderCellStyle.BackColor = Color.Gray;
            grdTWND.Rows[0].HeaderCell.Style = rowHeaderCellStyle;
            Common.SetGridBackground(grdTWND, 1);
        }

        /// <summary>
        /// 再掲データ - Init Input Controls.
        /// </summary>
        private void InitInputData()
        {
            // Resets the entry fields for a new record: clears bIgnoreEvent, puts today's date in
            // imMask0, selects the first combo item and sets the amount to 0.
            bIgnoreEvent = false;
            ////Init month
            imMask0.Focus();
            // The invariant-culture yyyyMMdd string keeps the digits in a fixed form whatever the
            // user's regional settings, before Common.ConvertToDateTime reformats it.
            imMask0.Text = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture),
                                                                           Common.EDateType.EDateTypeSura, "/");

            // Requires Combo0 to hold at least one item; InitInputFrame calls
            // CreateGrdInputControls, which fills it, before calling this method.
            Combo0.SelectedIndex = 0;

            ////Init cTxtMoney
            cTxtMoney.Text = "0";
        }

        /// <summary>
        /// Visible input frame if not data, init input frame if additional data
        /// </summary>
        private void InitInputFrame()
        {
            // With records, the frame is placed above the total box but hidden, and the grid takes
            // focus; with none, the frame is built, shown on top and filled with defaults, and the
            // grid is disabled so input goes only to the frame.
            if (lstData.Count > 0)
            {
                pnInputFrame.Location = new Point(2, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height);
                // Bottom-aligned inside pnMainFrame, 10 pixels above the total group box.
                pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 10;
                pnInputFrame.Visible = false;
                grdTWND.Enabled = true;
                grdTWND.Focus();
            }
            else
            {
                // Building comes before InitInputData so Combo0 already has items when its first
                // entry is selected.
                CreateGrdInputControls();
                pnInputFrame.Visible = true;
                grdTWND.Enabled = false;
                pnInputFrame.BringToFront();
                InitInputData();
            }
        }

        /// <summary>
        /// Create spread Input controls.
        /// </summary>
        private void CreateGrdInputControls()
        {
            // Lays out the one-row input grid at grdTWND's width, moves the data grid to x = 2,
            // wires focus handlers, fills Combo0 on the first build only, then sizes the editor
            // controls through InputControls_SizeChange.
            List<CBIT> lst = null;
            byte cbxType = 0;

            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 10;
            pnInputFrame.Width = grdTWND.Width;
            grdTWND.Left = 2;

            // Set font
            grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.ColumnHeadersDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.ColumnHeadersHeight = (ADX8Dlg.objSysFont.Height * 2) + 2;
            // The input grid is exactly as tall as its header, e.g. 26 pixels for a 12-pixel font.
            grdInputControls.Height = (ADX8Dlg.objSysFont.Height * 2) + 2;

            // set header
            InputColumn1.HeaderText = "年月";
            InputColumn2.HeaderText = "所得の種類";
            InputColumn3.HeaderText = "期末現在高";

            // Each build removes these GotFocus handlers before adding them, so building the frame
            // more than once leaves one of each.
            cTxtMoney.GotFocus -= new EventHandler(Combo_GotFocus);
            cTxtMoney.GotFocus += new EventHandler(Combo_GotFocus);

            foreach (DataGridViewColumn col in grdInputControls.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            //Init Combo Cbx
            if (Combo0.Items.Count == 0)
            {
                // Get combo bok type.
                cbxType = IFMT_BLL.GetComboIDByColumnIdx(12, 2);
                // Stored for OnTWNDF2, which passes it to Common.ShowN020Dialog.
                nCbxKindID = cbxType;
                lst = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, cbxType);

                // DisplayMember and ValueMember name the CBIT properties the combo shows and
                // returns for each bound item.
                Combo0.DataSource = lst;
                Combo0.DisplayMember = "CBIT_ListName";
                Combo0.ValueMember = "CBIT_ListNo";
            }

            // Add GotFocus event for last data.
            Combo0.GotFocus -= new EventHandler(Cbx_GotFocus);
            // Removing the handler first, as done for cTxtMoney above, leaves a single
            // Cbx_GotFocus handler on Combo0 however many times the frame is built.
            Combo0.GotFocus += new EventHandler(Cbx_GotFocus);

            //Set Input Controls
            InputControls_SizeChange();
        }

        /// <summary>
        /// 再掲データ - Get list data from table F12T
        /// </summary>
        private void InitListData()
        {
            // Breakdown ID 12 reads through GetData; every other ID reads through
            // GetDataByTableName with the table name "F12T".
            if (ADX8Dlg.nUtiwakeID != 12)
            {
                lstData = F12T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo,
                                                      ADX8Dlg.nUtiwakeID,
                                                      "F12T");
            }
            else
            {
                lstData = F12T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
            }
        }
        #endregion

        #region Form event
        /// <summary>
        /// 再掲データ - Form loading
        /// </summary>
        private void TWND_FormLoading(object sender, EventArgs e)
        {
            // The title comes from the lstKUIT entry at nUtiwakeID - 1, so breakdown IDs are
            // 1-based; an ID of 0 would index -1 and throw.
            this.Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
            nTotalValue = 0;
            pnMonthCalendar.Visible = false;
            // Must run before InitFunctionbarMenu and InitDataGridView, which both read
            // lstData.Count.
            InitListData();

            if (!bSorting)
            {
                Common.InItWindowState(this);
            }

            // Order matters: the bar step places lblF1, the grid is positioned below lblF1, and
            // the input frame is positioned from the grid's size.
            InitFunctionbarMenu();
            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();
            lblTotal.Text = String.Format("{0:N0}", nTotalValue);

            InitInputFrame();

            Common.SetGridBackground(grdTWND, 1);
            // Row 0 always exists because the grid has lstData.Count + 1 rows.
            grdTWND.CurrentCell = grdTWND[0, 0];
        }

        /// <summary>
        /// 再掲データ - Show form sort or reset
        /// </summary>
        private void SortResetCheck()
        {
            // Acts only when F11 shows the 元に戻す caption: it puts back the 並べ替え caption and writes
            // the current lstData order to the table.
            if (btnF11Disp.Text == "元に戻す")
            {
                btnF11Disp.Text = "並べ替え";
                RecordSeqUpdate();
            }
        }

        /// <summary>
        /// Update data record
        /// </summary>
        private void RecordSeqUpdate()
        {
            // Replaces the breakdown's stored rows with lstData in its current order.
            int idx;
            List<F12T> lst = lstData;

            idx = ADX8Dlg.nUtiwakeID - 1;
            // First deletes all rows matching the table name, KDAT number and breakdown ID of the
            // current lstKUIT entry, then re-inserts the records one by one.
            F12T_BLL.DeleteData(ADX8Dlg.lstKUIT[idx].KUIT_TableName,
                                ADX8Dlg.lstKUIT[idx].KUIT_KDAT_No,
                                ADX8Dlg.lstKUIT[idx].KUIT_UtiwakeID);

            for (int i = 0; i < lst.Count; i++)
            {
                // Line numbers are reassigned in steps of 100, so three records get 100, 200 and
                // 300; lst refers to the same list as lstData, so the in-memory records carry the
                // new numbers too.
                lst[i].F12T_LineNo = (i + 1) * 100;
                F12T_BLL.InsertData(lst[i]);
            }
        }

        /// <summary>
        /// 再掲データ - Load record by sort
        /// </summary>
        private void InitListDataSort()
        {
            // Loads lstData in the configured sort order: the entry's KUIT_STMT_No is mapped to a
            // field number through STMT_BLL, turned into a SQL command by
            // UchiwakeData_BLL.MakeSQL_Sort and run through F12T_BLL.GetDataBySort.
            int idx;
            int iIndex;

            idx = ADX8Dlg.nUtiwakeID - 1;
            iIndex = ADX8Dlg.lstKUIT[idx].KUIT_STMT_No;

            lstData = new List<F12T>();

            string strFldNo = STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[idx].KUIT_EditID, iIndex);

            string strSqlCmd = UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[idx], strFldNo);

            lstData = F12T_BLL.GetDataBySort(strSqlCmd);
        }

        /// <summary>
        /// 再掲データ - Reload Data.
        /// </summary>
        private void TWND_ReLoad()
        {
            // Repeats the load sequence but reads through InitListDataSort and restores the saved
            // ADX8Dlg.formWindowState when not sorting; unlike the first load, it does not set the
            // title or reset the current cell.
            nTotalValue = 0;

            InitListDataSort();
            pnMonthCalendar.Visible = false;

            if (!bSorting)
            {
                WindowState = ADX8Dlg.formWindowState;
                Common.InItWindowState(this);
            }

            InitFunctionbarMenu();
            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();
            lblTotal.Text = String.Format("{0:N0}", nTotalValue);

            InitInputFrame();

            Common.SetGridBackground(grdTWND, 1);
            // Every reload ends with the timer stopped, whatever state it was in before.
            Dotimer.Enabled = false;
            Dotimer.Stop();
        }
        #endregion

        #region Keys press event
        /// <summary>
        /// 再掲データ - Short key F1
        /// </summary>
        private void OnTWNDF1()
        {
            // Each OnTWNDFn forwards the key to the matching button of whichever bar is visible,
            // checking the display bar first; if none of the checked bars is visible, the key does
            // nothing.
            if (this.pnFunctionBarDisp.Visible)
            {
                btnF1Disp.PerformClick();
            }
            else if (this.pnFunctionBarInput.Visible)
            {
                btnF1Input.PerformClick();
            }
        }

        /// <summary>
        /// 再掲データ - Short key F2
        /// </summary>
        private void OnTWNDF2()
        {
            if (this.pnFunctionBarDisp.Visible)
            {
                btnF2Disp.PerformClick();
            }
            else if (this.pnFunctionBarInput.Visible)
            {
                // In input mode, F2 masks the bar, opens Common.ShowN020Dialog on Combo0 with the
                // combo's current text as the starting value, and unmasks the bar once that call
                // returns.
                if (btnF2Input.Enabled)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                    strCurrentCbxKindData = Combo0.Text;
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "所得の種類", strCurrentCbxKindData,
                                          16);

                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
            }
        }

        /// <summary>
        /// 再掲データ - Short key F3
        /// </summary>
        private void OnTWNDF3()
        {
            strLastCbxKindData = string.Empty;
            if (this.pnFunctionBarDisp.Visible)
            {
                btnF3Disp.PerformClick();
            }
            else if (this.pnFunctionBarInput.Visible)
            {
                btnF3Input.PerformClick();
            }
        }

        /// <summary>
        /// 再掲データ - Short key F4
        /// </summary>
        private void OnTWNDF4()
        {
            // F4 acts only through the display bar; it has no input-bar or Shift-bar action.
            if (this.pnFunctionBarDisp.Visible)
            {
                btnF4Disp.PerformClick();
            }
        }

        /// <summary>
        /// 再掲データ - Short key F5
        /// </summary>
        private void OnTWNDF5()
        {
            if (this.pnFunctionBarDisp.Visible)
            {
                btnF5Disp.PerformClick();
            }
            else if (this.pnFunctionBarShift.Visible)
            {
                // F5 also reaches the Shift bar, which F1–F3 and F11–F12 do not.
                btnF5Shift.PerformClick();
            }
        }

        /// <summary>
        /// 再掲データ - Short key F6
        /// </summary>
        private void OnTWNDF6()
        {
            if (this.pnFunctionBarDisp.Visible)
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// 再掲データ - Short key F7
        /// </summary>
        private void OnTWNDF7()
        {
            if (this.pnFunctionBarDisp.Visible)
            {
                btnF7Disp.PerformClick();
            }
        }

        /// <summary>
        /// 再掲データ - Short key F8
        /// </summary>
        private void OnTWNDF8()
        {
            if (this.pnFunctionBarDisp.Visible)
            {
                btnF8Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible)
            {
                btnF8Shift.Focus();
                btnF8Shift.PerformClick();
            }
        }

        /// <summary>
        /// 再掲データ - Short key F9 insert new row befor current in Datagridview.
        /// </summary>
        private void OnTWNDF9()
        {
            if (this.pnFunctionBarDisp.Visible)
            {
                btnF9Disp.PerformClick();
            }
        }

        /// <summary>
        /// 再掲データ - Short key F11
        /// </summary>
        private void OnTWNDF11()
        {
            if (this.pnFunctionBarDisp.Visible)
            {
                btnF11Disp.PerformClick();
            }
            else if (this.pnFunctionBarInput.Visible)
            {
                this.bEscFrameInput = true;
                btnF11Input.PerformClick();
            }
        }

        /// <summary>
        /// 再掲データ - Short key F12.
        /// </summary>
        private void OnTWNDF12()
        {
            if (this.pnFunctionBarDisp.Visible)
            {
                btnF12Disp.PerformClick();
            }
            else if (this.pnFunctionBarInput.Visible)
            {
                btnF12Input.PerformClick();
            }
        }

        /// <summary>
        /// 再掲データ -  Function move the cursor up
        /// </summary>
        private void GridRowMoveUp()
        {
            // Does nothing while the grid is disabled (input frame shown); moving up from row 0
            // gives -1, which is clamped back to 0.
            if (grdTWND.Enabled == true)
            {
                nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                if (nGrdRowIdx <= 0)
                {
                    nGrdRowIdx = 0;
                }
                this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
                // The selection handler is called directly with null event args, so it must not
                // read e.
                grdTWND_SelectionChanged(grdTWND, null);
            }
        }

        /// <summary>
        /// 再掲データ - Function move the cursor down
        /// </summary>
        private void GridRowMoveDown()
        {
            if (grdTWND.Enabled == true)
            {
                // The last index is RowCount - 1, the spare row past the data; with 3 records (4
                // rows), moving down from row 3 gives 4, which is clamped to 3.
                nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                if (nGrdRowIdx >= grdTWND.RowCount - 1)
                {
                    nGrdRowIdx = grdTWND.RowCount - 1;
                }
                this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
                grdTWND_SelectionChanged(grdTWND, null);
            }
        }

        /// <summary>
        /// 再掲データ - event key up, show function bar menu when press shift key
        /// </summary>
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing Shift hides the Shift bar and restores the input or display layout,
            // depending on whether the input frame is showing.
            if (e.Shift == false)
            {
                pnFunctionBarShift.Visible = false;

                if (pnInputFrame.Visible)
                {
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                                        pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
                else
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                                        pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
            }

            // 函数メニューバー
            if (grdTWND.CurrentRow.Index >= lstData.Count)
            {
                // The spare row past the data (index >= lstData.Count) masks the bar for
                // selection; a record row unmasks it, unless F5 or F6 shows 貼り付け, in which case
                // the bar is left as it is.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            else if (btnF5Disp.Text != "貼り付け" &&
                     btnF6Disp.Text != "貼り付け")
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }
        }
        #endregion

        #region Form resize event
        /// <summary>
        /// 再掲データ - Form resize event
        /// </summary>
        private void TWND_Resize(object sender, EventArgs e)
        {
            // Places the input frame 20 pixels below the grid, then reapplies the
            // 10%/40%/remainder column split at the new grid width before the input controls are
            // resized.
            pnInputFrame.Location = new Point(1, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height + 20);

            Column1.Width = grdTWND.Width * 10 / 100;
            Column2.Width = grdTWND.Width * 40 / 100;
            Column3.Width = grdTWND.Width - Column1.Width - Column2.Width;

            //Set Input Controls
            InputControls_SizeChange();
        }
        #endregion
    }
}
