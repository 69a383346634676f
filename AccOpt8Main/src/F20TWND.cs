/*
 * This form shows one breakdown statement as a list in grdTWND, with a total below it and a
 * function bar whose buttons F1 to F12 come in three panels: display, input and Shift. Loading
 * follows a fixed order: decide the column layout from the data's end value, read the rows into
 * lstData, place the function bar, size the grid, fill it, show the total, then set up the input
 * area. The later steps read sizes and positions set by the earlier ones. When lstData is empty
 * the grid is disabled and the input panel and input bar are shown; otherwise the display bar and
 * grid are active and the input panel is hidden. The OnTWNDF handlers send each function key to
 * the matching button of whichever bar is visible. Leaving a sorted view writes the rows back in
 * their current order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using static AccOpt8Main.Define.UtiwakeSho_Define;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    /// <summary>
    /// 内訳書フォーム
    /// </summary>
    public partial class F20TWND : Form
    {
        //----------------- Constant Values ---------------------

        const int WM_PARENTNOTIFY = 0x210;
        /// <summary>
        /// Standard Win32 message codes for a left button press: 0x201 in the client area and, on
        /// the next line, 0xA1 in the non-client area such as the title bar.
        /// </summary>
        const int WM_LBUTTONDOWN = 0x201;
        const int WM_NCLBUTTONDOWN = 0xA1;

        //----------------- Controls ----------------------------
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
        private DataGridViewTextBoxColumn Column0;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewImageColumn InputColumn0;
        private DataGridViewComboBoxColumn InputColumn1;
        private DataGridViewTextBoxColumn InputColumn2;
        private DataGridViewTextBoxColumn InputColumn3;
        private DataGridViewTextBoxColumn InputColumn4;
        private DataGridViewTextBoxColumn InputColumn5;
        private DataGridViewTextBoxColumn InputColumn6;
        private Label labelImText3;
        private MaxByteLengthTextBox imText3;

        //----------------- Member Values -----------------------
        byte nCbxKindID = 0x00;
        bool bHokaCheck = false;

        /// <summary>
        /// Grid row used by the arrow-key helpers; reset to 0 on every load and reload, and kept
        /// within 0 to RowCount - 1 by GridRowMoveUp and GridRowMoveDown.
        /// </summary>
        int nGrdRowIdx = 0;

        /// <summary>
        /// Reset to 0 before DataToView and shown afterwards with "{0:N0}", so 1234567 is displayed
        /// as 1,234,567.
        /// </summary>
        decimal nTotalValue = 0;

        /// <summary>
        /// Starts at -1, a value that no grid row index can have.
        /// </summary>
        int nCopyOrMoveRow = -1;

        int nBeforeCurrentRowIndex = 0;
        bool bCopyOrMove = false;
        F20T objCopyOrMoveData = null;
        string strLastFocusControl = string.Empty;
        string strLastFocusButton = string.Empty;

        bool bDoTimer = true;

        bool bEscFrameInput = false;
        bool bInsertRow = false;
        bool bSorting = false;
        bool bFirstClickTextBox = true;
        /// <summary>
        /// Stays null until InitListData or InitListDataSort runs; InitFunctionbarMenu,
        /// InitDataGridView, InitInputFrame and TWND_KeyUp all read its Count, so loading must
        /// happen first.
        /// </summary>
        List<F20T> lstData = null;
        public List<IFMT> m_lst_IFMT = new List<IFMT>();
        Color objHeaderColor = Color.FromArgb(255, 121, 125, 127);
        int nLast_X = -1;
        int nLast_Y = -1;
        int nNewPosIdx = -1;
        int _clicks = 0;
        Timer _timer = new Timer();
        string strCurrentCbxKindData = string.Empty;
        string strLastCbxKindData = string.Empty;
        bool bMaxByteLengthTextBoxIsChange = false;
        string strFocusBeforeLastFocusControl = string.Empty;
        /// <summary>
        /// Set in TWND_FormLoading and reused by TWND_ReLoad. True selects the seven-column layout
        /// with the 登録番号 column and imText3. False selects six columns, hides Column6 and disables
        /// imText3.
        /// </summary>
        public bool bR60301Format = true;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// フォームの初期化
        /// </summary>
        public F20TWND()
        {
            // Only the controls are created here; the data loading and layout are done in
            // TWND_FormLoading.
            InitializeComponent();
        }

        /// <summary>
        /// ファンクションバーメニューの初期化
        /// </summary>
        private void InitFunctionbarMenu()
        {
            // All three bars are placed at the same origin, so they overlap each other. Here the
            // Shift bar is hidden and the data count decides between the display bar and the input
            // bar.
            pnFunctionBarShift.Top = 0;
            pnFunctionBarShift.Left = 0;
            pnFunctionBarShift.Visible = false;
            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;
            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;

            // An empty list shows the input bar, which matches InitInputFrame opening the input
            // panel for the first entry.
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




            // Each label sits one pixel right of and below its display-bar button.
            // InitDataGridView places the grid under lblF1.Bottom, so this layout must run before
            // it.
            lblF1.Left = btnF1Disp.Left + 1; lblF1.Top = btnF1Disp.Bottom + 1;
            lblF2.Left = btnF2Disp.Left + 1; lblF2.Top = btnF2Disp.Bottom + 1;
            lblF3.Left = btnF3Disp.Left + 1; lblF3.Top = btnF3Disp.Bottom + 1;
            lblF4.Left = btnF4Disp.Left + 1; lblF4.Top = btnF4Disp.Bottom + 1;
            lblF5.Left = btnF5Disp.Left + 1; lblF5.Top = btnF5Disp.Bottom + 1;
            lblF6.Left = btnF6Disp.Left + 1; lblF6.Top = btnF6Disp.Bottom + 1;
            lblF7.Left = btnF7Disp.Left + 1; lblF7.Top = btnF7Disp.Bottom + 1;
            lblF8.Left = btnF8Disp.Left + 1; lblF8.Top = btnF8Disp.Bottom + 1;
            lblF9.Left = btnF9Disp.Left + 1; lblF9.Top = btnF9Disp.Bottom + 1;
            lblF10.Left = btnF10Disp.Left + 1; lblF10.Top = btnF10Disp.Bottom + 1;
            lblF11.Left = btnF11Disp.Left + 1; lblF11.Top = btnF11Disp.Bottom + 1;
            lblF12.Left = btnF12Disp.Left + 1; lblF12.Top = btnF12Disp.Bottom + 1;
        }

        /// <summary>
        /// DataGridViewの初期化
        /// </summary>
        private void InitDataGridView()
        {
            // Adds one row after the data rows. With 3 records the grid has 4 rows: indices 0 to 2
            // hold data and index 3 is the trailing row. TWND_KeyUp treats any index >=
            // lstData.Count as that trailing row.
            grdTWND.RowCount = lstData.Count + 1;
            grdTWND.Left = btnF1Disp.Left;
            grdTWND.Top = lblF1.Bottom + 10;
            grdTWND.Width = pnMainFrame.Width;
            // With no data the input panel takes space at the bottom, so its height is also
            // subtracted. Both cases leave a further 30 px margin.
            if (lstData.Count == 0)
            { grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30; }
            else
            { grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height - 30; }

            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            // Header height is two text lines plus 2 px; with a font height of 12 it is 26.
            grdTWND.ColumnHeadersHeight = ADX8Dlg.objSysFont.Height * 2 + 2;
            grdTWND.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdTWND.ColumnHeadersVisible = true;
            grdTWND.ColumnHeadersDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdTWND.RowsDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;

            foreach (DataGridViewColumn col in grdTWND.Columns)
            {
                // Header-click sorting is turned off, so the row order is always the one loaded by
                // InitListData or InitListDataSort.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            if (bR60301Format)
            {
                Column0.HeaderText = "他";
                Column1.HeaderText = "科目";
                Column2.HeaderText = "取引の内容";
                Column3.HeaderText = "登録番号(法人番号)";
                Column4.HeaderText = "相手先";
                Column5.HeaderText = "所在地（住所）";
                Column6.HeaderText = "金額";
                // Widths come from integer percentages of the grid width, and the last column
                // takes whatever is left. With a width of 1000 the columns are 50, 100, 150, 150,
                // 180 and 220, leaving 150 for Column6, so the columns always fill the grid
                // exactly.
                Column0.Width = grdTWND.Width * 5 / 100;
                Column1.Width = grdTWND.Width * 10 / 100;
                Column2.Width = grdTWND.Width * 15 / 100;
                Column3.Width = grdTWND.Width * 15 / 100;
                Column4.Width = grdTWND.Width * 18 / 100;
                Column5.Width = grdTWND.Width * 22 / 100;
                Column6.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width - Column3.Width - Column4.Width - Column5.Width;
            }
            else
            {
                Column0.HeaderText = "他";
                Column1.HeaderText = "科目";
                Column2.HeaderText = "取引の内容";
                Column3.HeaderText = "相手先";
                Column4.HeaderText = "所在地（住所）";
                Column5.HeaderText = "金額";
                // Six-column layout uses 5/15/20/20/25 percent. With a width of 1000 the columns
                // are 50, 150, 200, 200 and 250, and Column5 (金額) gets the remaining 150.
                Column0.Width = grdTWND.Width * 5 / 100;
                Column1.Width = grdTWND.Width * 15 / 100;
                Column2.Width = grdTWND.Width * 20 / 100;
                Column3.Width = grdTWND.Width * 20 / 100;
                Column4.Width = grdTWND.Width * 25 / 100;
                Column5.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width - Column3.Width - Column4.Width;
                Column6.Visible = false;
            }

            // Each text box gets the same value for its character limit and its byte limit.
            imText1.MaxLength = 32;
            imText1.MaxByteLength = 32;
            imText2.MaxLength = 60;
            imText2.MaxByteLength = 60;

            cTxtMoney.MaxLength = 14;
            imText0.MaxLength = 32;
            imText0.MaxByteLength = 32;

            if (bR60301Format)
            {
                imText3.MaxLength = 14;
                imText3.MaxByteLength = 14;
            }
            else
            {
                // In the six-column layout imText3 has no length, is hidden and disabled, and
                // TabIndex 999 places it last in the tab order.
                imText3.MaxLength = 0;
                imText3.MaxByteLength = 0;
                imText3.Visible = false;
                imText3.Enabled = false;
                imText3.TabIndex = 999;
                labelImText3.Visible = false;
                labelImText3.Enabled = false;
            }

            grdTWND.ScrollBars = ScrollBars.Vertical;

            // Header visual styles must be off for the header cell styles to apply. Selection
            // colours equal to the normal control colours keep the headers from looking
            // highlighted.
            grdTWND.EnableHeadersVisualStyles = false;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Control;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;

            //Header行
            DataGridViewCellStyle style = grdTWND.RowHeadersDefaultCellStyle;
            // style refers to the grid's shared RowHeadersDefaultCellStyle object, so this gray
            // applies to every row header and not only row 0.
            style.BackColor = Color.Gray;
            grdTWND.Rows[0].HeaderCell.Style = style;
            Common.SetGridBackground(grdTWND, 1);
        }

        /// <summary>
        /// 入力データの初期化
        /// </summary>
        private void InitInputData()
        {
            // Clears the 他 mark and every field and puts 0 in the amount. SelectedIndex = 0 needs
            // Combo0 to have at least one item, which CreateGrdInputControls binds.
            ptbxHoka.Image = null;
            Combo0.Focus();
            Combo0.SelectedIndex = 0;
            imText0.Text = null;
            imText3.Text = null;
            imText1.Text = null;
            imText2.Text = null;
            cTxtMoney.Text = "0";
        }

        /// <summary>
        /// 入力エリアの初期化
        /// </summary>
        private void InitInputFrame()
        {
            // With data, the panel stays hidden and the grid gets focus. The Top set next replaces
            // the Y coordinate from Location; only X = 2 is kept.
            if (lstData.Count > 0)
            {
                pnInputFrame.Location = new Point(2, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height);
                pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 10;
                pnInputFrame.Visible = false;
                grdTWND.Enabled = true;
                grdTWND.Focus();
            }
            else
            {
                // With no data, the input controls are built first, then the panel is shown over a
                // disabled grid and its fields are reset.
                CreateGrdInputControls();
                pnInputFrame.Visible = true;
                grdTWND.Enabled = false;
                pnInputFrame.BringToFront();
                InitInputData();
            }
        }

        /// <summary>
        /// グリッドビューの入力領域を表示するユーザーコントロール初期化
        /// </summary>
        private void CreateGrdInputControls()
        {
            List<CBIT> lstCBIT = null;
            byte nComboID = 0;

            // Places the panel just above the total frame, leaving a 10 px gap, and makes it as
            // wide as the grid.
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 10;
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
            grdInputControls.BorderStyle = BorderStyle.None;
            grdInputControls.Height = ADX8Dlg.objSysFont.Height * 2 + 2;

            if (bR60301Format)
            {
                InputColumn0.HeaderText = "他";
                InputColumn1.HeaderText = "科目";
                InputColumn2.HeaderText = "取引の内容";
                InputColumn3.HeaderText = "登録番号(法人番号)";
                InputColumn4.HeaderText = "相手先";
                InputColumn5.HeaderText = "所在地（住所）";
                InputColumn6.HeaderText = "金額";
            }
            else
            {
                InputColumn0.HeaderText = "他";
                InputColumn1.HeaderText = "科目";
                InputColumn2.HeaderText = "取引の内容";
                InputColumn3.HeaderText = "相手先";
                InputColumn4.HeaderText = "所在地（住所）";
                InputColumn5.HeaderText = "金額";
            }

            // Removing a handler before adding it keeps it attached once, even when this method
            // runs again on a later reload with an empty list.
            imText0.GotFocus -= Combo_GotFocus;
            imText0.GotFocus += Combo_GotFocus;
            imText1.GotFocus -= Combo_GotFocus;
            imText1.GotFocus += Combo_GotFocus;
            imText2.GotFocus -= Combo_GotFocus;
            imText2.GotFocus += Combo_GotFocus;
            if (bR60301Format)
            {
                // imText3 is only hooked in the seven-column layout, where it is visible.
                imText3.GotFocus -= Combo_GotFocus;
                imText3.GotFocus += Combo_GotFocus;
            }
            cTxtMoney.GotFocus -= Combo_GotFocus;
            cTxtMoney.GotFocus += Combo_GotFocus;

            foreach (DataGridViewColumn col in grdInputControls.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            if (bR60301Format)
            {
                // Column index 1 is the 科目 column in both layouts; only the first argument differs
                // between the two formats.
                nComboID = IFMT_BLL.GetComboIDByColumnIdx(4200, 1);
            }
            else
            {
                nComboID = IFMT_BLL.GetComboIDByColumnIdx(20, 1);
            }

            // Kept in nCbxKindID so that OnTWNDF2 can open the 科目 selection dialog for the same
            // combo kind.
            nCbxKindID = nComboID;

            // Items for the current data number are bound with CBIT_ListName as the shown text and
            // CBIT_ListNo as the value.
            lstCBIT = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nComboID);
            Combo0.DataSource = lstCBIT;
            Combo0.DisplayMember = "CBIT_ListName";
            Combo0.ValueMember = "CBIT_ListNo";
            Combo0.GotFocus -= Cbx_GotFocus;
            Combo0.GotFocus += Cbx_GotFocus;

            InputControls_SizeChange();
        }

        /// <summary>
        /// 一覧データの初期化
        /// </summary>
        private void InitListData()
        {
            // Utiwake ID 20 reads through GetData; every other ID reads the "F20T" table through
            // GetDataByTableName.
            if (!(ADX8Dlg.nUtiwakeID == 20))
            {
                //C140方式
                lstData = F20T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F20T");
            }
            else
            {
                //R4.4 方式
                lstData = F20T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
            }
        }

        /// <summary>
        /// 内訳書初期化
        /// </summary>
        private void TWND_FormLoading(object sender, EventArgs e)
        {
            // The end value is compared with the constant as a plain integer; equal or greater
            // selects the seven-column layout.
            bR60301Format = KDATDB.KDAT_DATT_DatAtEnd >= 20240301;
            // nUtiwakeID is 1-based, so ID 1 reads lstKUIT[0].
            this.Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
            nTotalValue = 0;

            InitListData();
            // Window state is only initialised when not in sorting mode.
            if (!bSorting)
            {
                Common.InItWindowState(this);
            }

            // The bar is placed before the grid, because InitDataGridView reads lblF1.Bottom and
            // the bar heights.
            InitFunctionbarMenu();
            nGrdRowIdx = 0;

            InitDataGridView();
            DataToView();
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
            InitInputFrame();
            Common.SetGridBackground(grdTWND, 1);
            // Selects the first cell, so TWND_KeyUp and the row helpers can rely on CurrentRow
            // being set.
            grdTWND.CurrentCell = grdTWND[0, 0];
        }

        /// <summary>
        /// ソート解除チェック
        /// </summary>
        private void SortResetCheck()
        {
            // The F11 caption marks the sorted view. Restoring the caption to "並べ替え" and then
            // saving keeps the displayed order as the stored order.
            if (btnF11Disp.Text == "元に戻す")
            {
                btnF11Disp.Text = "並べ替え";
                RecordSeqUpdate();
            }
        }

        /// <summary>
        /// レコードの更新処理ソート解除時の順番入れ替え用
        /// </summary>
        private void RecordSeqUpdate()
        {
            // Deletes every stored row for this table, data number and utiwake ID, then inserts
            // lstData in its current order with LineNo 100, 200, 300 and so on. Because the list
            // is the same instance, the line numbers in memory change too.
            List<F20T> lstTergetdata = this.lstData;

            int nIdx = ADX8Dlg.nUtiwakeID - 1;

            F20T_BLL.DeleteData(ADX8Dlg.lstKUIT[nIdx].KUIT_TableName, ADX8Dlg.lstKUIT[nIdx].KUIT_KDAT_No, ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID);

            for (int i = 0; i < lstTergetdata.Count; i++)
            {
                lstTergetdata[i].F20T_LineNo = (i + 1) * 100;
                F20T_BLL.InsertData(lstTergetdata[i]);
            }
        }

        /// <summary>
        /// 一覧データのソート初期化
        /// </summary>
        private void InitListDataSort()
        {
            // The sort field is looked up from the statement settings, turned into SQL, and the
            // result replaces lstData. The new empty list assigned first is overwritten by the
            // query result.
            int nIdx = ADX8Dlg.nUtiwakeID - 1;
            int nStmtNo = ADX8Dlg.lstKUIT[nIdx].KUIT_STMT_No;
            lstData = new List<F20T>();

            string strLastFieldNoSort = STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, nStmtNo);

            string strDataSQL = UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[nIdx], strLastFieldNoSort);

            lstData = F20T_BLL.GetDataBySort(strDataSQL);
        }

        /// <summary>
        /// 明細書再表示処理
        /// </summary>
        private void TWND_ReLoad()
        {
            // Follows the same steps as TWND_FormLoading but reads sorted data and restores
            // WindowState from ADX8Dlg first. It does not recompute bR60301Format or the title,
            // and does not set CurrentCell.
            nTotalValue = 0;

            InitListDataSort();

            if (!bSorting)
            {
                WindowState = ADX8Dlg.formWindowState;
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

        /// <summary>
        /// Form_F1Key押下時の処理
        /// </summary>
        private void OnTWNDF1()
        {
            // Each key goes to the button of the bar that is visible; keys with no button on that
            // bar do nothing.
            if (pnFunctionBarDisp.Visible)
                btnF1Disp.PerformClick();
            else if (pnFunctionBarInput.Visible)
                btnF1Input.PerformClick();
        }

        /// <summary>
        /// Form_F2Key押下時の処理
        /// </summary>
        private void OnTWNDF2()
        {
            if (pnFunctionBarDisp.Visible)
                btnF2Disp.PerformClick();
            else if (pnFunctionBarInput.Visible)
            {
                // The bar is masked while the selection dialog is open and unmasked afterwards.
                // The dialog only opens when Combo0 has focus, and both layout branches make the
                // same call.
                if (btnF2Input.Enabled)
                {
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (Combo0.Focused)
                    {
                        strCurrentCbxKindData = Combo0.Text;
                        if (bR60301Format)
                        {
                            Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, 16);
                        }
                        else
                        {
                            Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, 16);
                        }
                    }
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
            }
        }

        /// <summary>
        /// Form_F3Key押下時の処理
        /// </summary>
        private void OnTWNDF3()
        {
            // strLastCbxKindData is cleared on every F3. On the input bar F3 toggles the 他 mark
            // directly instead of clicking a button.
            strLastCbxKindData = string.Empty;
            if (pnFunctionBarDisp.Visible)
                btnF3Disp.PerformClick();
            else if (pnFunctionBarInput.Visible)
                PtbxHoka_Change();
        }

        /// <summary>
        /// Form_F4Key押下時の処理
        /// </summary>
        private void OnTWNDF4()
        {
            if (pnFunctionBarDisp.Visible)
                btnF4Disp.PerformClick();
        }

        /// <summary>
        /// Form_F5Key押下時の処理
        /// </summary>
        private void OnTWNDF5()
        {
            // F5 also works on the Shift bar, which is shown while Shift is held.
            if (pnFunctionBarDisp.Visible)
                btnF5Disp.PerformClick();
            else if (pnFunctionBarShift.Visible)
                btnF5Shift.PerformClick();
        }

        /// <summary>
        /// Form_F6Key押下時の処理
        /// </summary>
        private void OnTWNDF6()
        {
            if (pnFunctionBarDisp.Visible)
                btnF6Disp.PerformClick();
        }

        /// <summary>
        /// Form_F7Key押下時の処理
        /// </summary>
        private void OnTWNDF7()
        {
            if (pnFunctionBarDisp.Visible)
                btnF7Disp.PerformClick();
        }

        /// <summary>
        /// Form_F8Key押下時の処理
        /// </summary>
        private void OnTWNDF8()
        {
            if (pnFunctionBarDisp.Visible)
                btnF8Disp.PerformClick();
            else if (pnFunctionBarShift.Visible)
            {
                // The Shift-bar F8 button gets focus before it is clicked.
                btnF8Shift.Focus();
                btnF8Shift.PerformClick();
            }
        }

        /// <summary>
        /// Form_F9Key押下時の処理
        /// </summary>
        private void OnTWNDF9()
        {
            if (pnFunctionBarDisp.Visible)
                btnF9Disp.PerformClick();
        }

        /// <summary>
        /// Form_F11Key押下時の処理
        /// </summary>
        private void OnTWNDF11()
        {
            if (pnFunctionBarDisp.Visible)
                btnF11Disp.PerformClick();
            else if (pnFunctionBarInput.Visible)
            {
                // The flag is set before the click, so it is already true when the F11 input
                // handler runs.
                bEscFrameInput = true;
                btnF11Input.PerformClick();
            }
        }

        /// <summary>
        /// Form_F12Key押下時の処理
        /// </summary>
        private void OnTWNDF12()
        {
            if (pnFunctionBarDisp.Visible)
                btnF12Disp.PerformClick();
            else if (pnFunctionBarInput.Visible)
                btnF12Input.PerformClick();
        }

        /// <summary>
        /// 入力済みのグリッド内をスクロールアップする
        /// </summary>
        private void GridRowMoveUp()
        {
            if (grdTWND.Enabled)
            {
                // Clamped at 0. From row 0 the index becomes -1, then 0, so the cursor stays on
                // the first row. The selection handler is then called directly with null
                // arguments.
                nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                if (!(nGrdRowIdx > 0)) { nGrdRowIdx = 0; }
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                grdTWND_SelectionChanged(grdTWND, null);
            }
        }

        /// <summary>
        /// 入力済みのグリッド内をスクロールダウンする
        /// </summary>
        private void GridRowMoveDown()
        {
            if (grdTWND.Enabled)
            {
                // Clamped at RowCount - 1, which is the trailing row. With RowCount 4, moving down
                // from row 3 gives 4, which is clamped back to 3.
                nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                if (!(nGrdRowIdx < grdTWND.RowCount - 1)) { nGrdRowIdx = grdTWND.RowCount - 1; }
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                grdTWND_SelectionChanged(grdTWND, null);
            }
        }

        /// <summary>
        /// Shift機能キーを離したときのファンクションメニュー切替
        /// </summary>
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing Shift hides the Shift bar and returns to input or display mode, depending
            // on whether the input panel is showing.
            if (!e.Shift)
            {
                pnFunctionBarShift.Visible = false;
                if (pnInputFrame.Visible)
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                else
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

            // On the trailing row the selection functions are masked. On a data row they are
            // unmasked unless an F5 or F6 caption reads "貼り付け", in which case the mask state is
            // left unchanged.
            if (grdTWND.CurrentRow.Index >= lstData.Count)
            {
                SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            else if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け")
            {
                SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }
        }

        /// <summary>
        /// リサイズサイズ変更
        /// </summary>
        private void TWND_Resize(object sender, EventArgs e)
        {
            // If the helper text box has focus, focus goes back to the control named in
            // strLastFocusControl and its text is selected. This needs that control to exist under
            // that name and to be a MaxByteLengthTextBox.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }

            // Puts the input panel 20 px below the grid.
            pnInputFrame.Location = new Point(1, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height + 20);

            // Recomputes the same percentage widths as InitDataGridView from the grid's new width,
            // with the remainder again going to the last visible column.
            if (bR60301Format)
            {
                Column0.Width = grdTWND.Width * 5 / 100;
                Column1.Width = grdTWND.Width * 10 / 100;
                Column2.Width = grdTWND.Width * 15 / 100;
                Column3.Width = grdTWND.Width * 15 / 100;
                Column4.Width = grdTWND.Width * 18 / 100;
                Column5.Width = grdTWND.Width * 22 / 100;
                Column6.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width - Column3.Width - Column4.Width - Column5.Width;
            }
            else
            {
                Column0.Width = grdTWND.Width * 5 / 100;
                Column1.Width = grdTWND.Width * 15 / 100;
                Column2.Width = grdTWND.Width * 20 / 100;
                Column3.Width = grdTWND.Width * 20 / 100;
                Column4.Width = grdTWND.Width * 25 / 100;
                Column5.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width - Column3.Width - Column4.Width;
                Column6.Visible = false;
            }

            // The input row is resized last, after the grid columns have their new widths.
            InputControls_SizeChange();
        }

    }
}
