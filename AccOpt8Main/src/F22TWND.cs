/*
 * Runs a Windows Forms window that lists F22T records in a grid with columns 他, 科目, 項目, 金額 and 摘要,
 * backed by lstData, plus one extra grid row after the last record. Loading or reloading fills
 * lstData from the business layer and then lays out the function bars, grid and input frame. An
 * empty list opens the input frame with the grid disabled. Otherwise the display function bar and
 * the grid are shown. The F-key handlers forward each key to whichever function bar panel is
 * visible, and undoing a sort saves the current list order by deleting and reinserting every
 * record with new line numbers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Linq;

using AccOpt8DAL;
using AccOpt8BLL;
using System.Drawing.Drawing2D;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F22TWND : Form
    {
        // メッセージ 定数
        const int WM_PARENTNOTIFY = 0x210;
        /// <summary>
        /// Win32 message identifiers written in decimal: 513 is 0x201 (left button down in the
        /// client area) and 161 is 0xA1 (left button down in the non-client area, such as the title
        /// bar).
        /// </summary>
        const int WM_LBUTTONDOWN = 513;
        const int WM_NCLBUTTONDOWN = 161;        

        #region メンバ変数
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

        private MaxByteLengthTextBox imText1;
        private CurrencyTextBox cTxtMoney;
        private MaxByteLengthTextBox imText0;
        private ComboBox Combo0;
        private PictureBox ptbxHoka;
        private System.Windows.Forms.Timer Dotimer;

        /// <summary>
        /// Combo kind ID of the 科目 column. It is filled when the input controls are built and
        /// passed to the N020 picker on F2, and it stays 0 until then.
        /// </summary>
        private byte nCbxKindID = 0;
        private bool bHokaCheck = false;

        /// <summary>
        /// Target row index for the up and down row moves; reset to 0 on every load and reload.
        /// </summary>
        private int nGrdRowIdx = 0;
        /// <summary>
        /// Total shown in lblTotal with the "N0" format, so 1234567 shows as 1,234,567. It is reset
        /// to 0 before each load and reload.
        /// </summary>
        private decimal nTotalValue = 0;
        private int nCopyOrMoveRow = -1;
        private int nBeforeCurrentRowIndex = 0;
        private bool bCopyOrMove = false;
        private bool bDoTimer = true;
        private bool bInsertRow = false;
        /// <summary>
        /// When true, loading and reloading skip the window-state setup.
        /// </summary>
        private bool bSorting = false;
        private bool bFirstClickTextBox = true;

        private F22T objCopyOrMoveData = null;
        /// <summary>
        /// Name of a control, looked up by name on resize to give focus back to it. The lookup
        /// result is cast to MaxByteLengthTextBox there, so the name must belong to one.
        /// </summary>
        private string strLastFocusControl = string.Empty;
        private string strLastFocusButton = string.Empty;
        /// <summary>
        /// Set by F11 in input mode just before the input F11 button is clicked.
        /// </summary>
        private bool bEscFrameInput = false;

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

        /// <summary>
        /// Records loaded for the current data number and ID. The grid is sized to lstData.Count +
        /// 1 rows, and key-up treats a current row at index lstData.Count or beyond as lying past
        /// the records.
        /// </summary>
        private List<F22T> lstData = null;

        public List<IFMT> m_lst_IFMT = new List<IFMT>();
        private ToolStripMenuItem mnu_SAVE;
        private ToolStripMenuItem mnu_CANCEL;
        private ToolStripMenuItem mnu_CHECK;
        private ToolStripMenuItem mnu_INITCB20;

        private Color objHeaderColor = Color.FromArgb(255, 121, 125, 127);

        private int nLast_X = -1;
        private int nLast_Y = -1;
        private int nNewPosIdx = -1;

        #region Click　Double クリック
        private int _clicks = 0;
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        private ContextMenuStrip cntxtInputRightMenu;
        /// <summary>
        /// Holds the Combo0 text that F2 passes to the N020 picker as its starting value;
        /// strLastCbxKindData is cleared on every F3.
        /// </summary>
        private string strCurrentCbxKindData = string.Empty;
        private string strLastCbxKindData = string.Empty;
        private MaxByteLengthTextBox txtMaxByteLengthSubTextBox;
        private Panel paneMaxLengthSubTextBox;
        private bool bMaxByteLengthTextBoxIsChange = false;
        private string strFocusBeforeLastFocusControl = string.Empty;
        private Label labelcTxtMoney;
        private Label labelimText1;
        private Label labelimText0;
        private DataGridViewImageColumn InputColumn0;
        private DataGridViewComboBoxColumn InputColumn1;
        private DataGridViewTextBoxColumn InputColumn2;
        private DataGridViewTextBoxColumn InputColumn3;
        private DataGridViewTextBoxColumn InputColumn4;
        private DataGridViewTextBoxColumn Column0;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        #endregion

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region メソッド
        public F22TWND()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stacks all three function bar panels at the top-left corner with the Shift bar hidden.
        /// It shows the Disp bar when there are records and the Input bar when the list is empty,
        /// and places each F-key label 1 px right of and 1 px below its Disp button. lstData must
        /// be loaded first.
        /// </summary>
        private void InitFunctionbarMenu()
        {
            //ファンクションメニューの初期化
            //Shift情報
            pnFunctionBarShift.Top = 0;
            pnFunctionBarShift.Left = 0;
            pnFunctionBarShift.Visible = false;
            //Disp情報
            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;
            //Input情報
            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;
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

            //function bar for Disp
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
        /// Sizes and styles the record grid. It needs lstData loaded and the F-key labels already
        /// placed, because the grid top is taken from lblF1.Bottom.
        /// </summary>
        private void InitDataGridView()
        {
            //DataGridViewの初期化
            grdTWND.RowCount = lstData.Count + 1;
            grdTWND.Left = btnF1Disp.Left;
            grdTWND.Top = lblF1.Bottom + 10;
            grdTWND.Width = pnMainFrame.Width;
            // With no records the input frame is shown as well, so its height is also subtracted;
            // 30 px is left as margin.
            if (lstData.Count == 0)
            {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
            }
            else
            {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height - 30;
            }
            grdTWND.DefaultCellStyle.Font = AccOpt8Main.ADX8Dlg.objSysFont;
            // Room for two lines of header text plus 2 px, so a 12 px font gives 26 px. Rows are
            // the font height plus 6 px.
            grdTWND.ColumnHeadersHeight = (AccOpt8Main.ADX8Dlg.objSysFont.Height * 2) + 2;
            grdTWND.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdTWND.ColumnHeadersVisible = true;
            grdTWND.ColumnHeadersDefaultCellStyle.Font = AccOpt8Main.ADX8Dlg.objSysFont;
            grdTWND.RowsDefaultCellStyle.Font = AccOpt8Main.ADX8Dlg.objSysFont;
            grdTWND.RowTemplate.Height = AccOpt8Main.ADX8Dlg.objSysFont.Height + 6;
            foreach (DataGridViewColumn c in grdTWND.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            Column0.HeaderText = "他";
            Column1.HeaderText = "科目";
            Column2.HeaderText = "項目";
            Column3.HeaderText = "金額";
            Column4.HeaderText = "摘要";
            // Integer division gives the first four columns 5%, 20%, 30% and 15% of the grid
            // width, and 摘要 takes the rest so the widths add up exactly. For a width of 999 the
            // first four are 49, 199, 299 and 149, and the last is 303.
            Column0.Width = grdTWND.Width * 5 / 100;
            Column1.Width = grdTWND.Width * 20 / 100;
            Column2.Width = grdTWND.Width * 30 / 100;
            Column3.Width = grdTWND.Width * 15 / 100;
            Column4.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width - Column3.Width;

            // The amount input takes up to 14 characters. The two text inputs are capped at 60 as
            // a character count and also as a byte count.
            cTxtMoney.MaxLength = 14;
            imText1.MaxLength = 60;
            imText1.MaxByteLength = 60;
            imText0.MaxByteLength = 60;
            imText0.MaxLength = 60;

            grdTWND.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            grdTWND.EnableHeadersVisualStyles = false;

            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;

            //Header Rowの設定部分
            DataGridViewCellStyle _header = grdTWND.RowHeadersDefaultCellStyle;
            _header.BackColor = Color.Gray;
            grdTWND.Rows[0].HeaderCell.Style = _header;

            //交互に行の色を変える
            Common.SetGridBackground(grdTWND, 1);
        }

        /// <summary>
        /// Resets the input row: no 他 image, the first 科目 entry, empty 項目 and 摘要 text, and an
        /// amount of 0. Combo0 must already be bound, which CreateGrdInputControls does before
        /// InitInputFrame calls this.
        /// </summary>
        private void InitInputData()
        {
            //入力欄のデータを初期化
            ptbxHoka.Image = null;
            Combo0.Focus();
            Combo0.SelectedIndex = 0;
            imText0.Text = null;
            cTxtMoney.Text = "0";
            imText1.Text = null;
        }

        /// <summary>
        /// With records, parks the input frame hidden above the total frame and gives focus to the
        /// grid. With none, it builds and shows the input controls, disables the grid and resets
        /// the inputs.
        /// </summary>
        private void InitInputFrame()
        {
            if (lstData.Count > 0)
            {
                pnInputFrame.Location = new System.Drawing.Point(2, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height);
                // Overrides the Y just set above, so the frame's bottom sits 10 px above the total
                // frame.
                pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 10;
                pnInputFrame.Visible = false;
                grdTWND.Enabled = true;
                grdTWND.Focus();
            }
            else
            {
                CreateGrdInputControls();

                pnInputFrame.Visible = true;
                grdTWND.Enabled = false;
                pnInputFrame.BringToFront();
                //入力行の共通初期化
                InitInputData();
            }
        }

        /// <summary>
        /// Styles the header-only grid of the input frame, hooks the shared focus handlers and
        /// binds Combo0 to the 科目 list for the current data number. It finishes by resizing the
        /// input controls to fit.
        /// </summary>
        private void CreateGrdInputControls()
        {
            //DataGridViewの初期化
            List<CBIT> lstComboData = null;
            byte nKindID = 0;

            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 10;
            grdTWND.Left = 2;
            grdTWND.Enabled = false;

            grdInputControls.EnableHeadersVisualStyles = false;
            grdInputControls.RowHeadersVisible = false;
            grdInputControls.DefaultCellStyle.Font = AccOpt8Main.ADX8Dlg.objSysFont;
            grdInputControls.ColumnHeadersDefaultCellStyle.Font = AccOpt8Main.ADX8Dlg.objSysFont;
            grdInputControls.ColumnHeadersHeight = (AccOpt8Main.ADX8Dlg.objSysFont.Height * 2) + 2;
            grdInputControls.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdInputControls.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            grdInputControls.BorderStyle = BorderStyle.None;
            // Same height as the column header, so only the captions show above the input
            // controls.
            grdInputControls.Height = (AccOpt8Main.ADX8Dlg.objSysFont.Height * 2) + 2;
            InputColumn0.HeaderText = "他";
            InputColumn1.HeaderText = "科目";
            InputColumn2.HeaderText = "項目";
            InputColumn3.HeaderText = "金額";
            InputColumn4.HeaderText = "摘要";

            // Each handler is removed before it is added, here and for Combo0.GotFocus below, so
            // calling this method again leaves one of each.
            imText0.GotFocus -= new EventHandler(Combo_GotFocus);
            imText0.GotFocus += new EventHandler(Combo_GotFocus);
            cTxtMoney.GotFocus -= new EventHandler(Combo_GotFocus);
            cTxtMoney.GotFocus += new EventHandler(Combo_GotFocus);
            imText1.GotFocus -= new EventHandler(Combo_GotFocus);
            imText1.GotFocus += new EventHandler(Combo_GotFocus); 

            foreach (DataGridViewColumn c in grdInputControls.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            // Also kept in nCbxKindID so F2 can pass it to the N020 picker.
            nKindID = AccOpt8BLL.IFMT_BLL.GetComboIDByColumnIdx(22, 1);
            nCbxKindID = nKindID;
            lstComboData = AccOpt8BLL.CBIT_BLL.GetComboData(AccOpt8Main.ADX8Dlg.nKDATNo, nKindID);
            // Items display CBIT_ListName, and SelectedValue yields CBIT_ListNo.
            Combo0.DataSource = lstComboData;
            Combo0.DisplayMember = "CBIT_ListName";
            Combo0.ValueMember = "CBIT_ListNo";
            Combo0.GotFocus -= new EventHandler(Cbx_GotFocus);
            Combo0.GotFocus += new EventHandler(Cbx_GotFocus);
            //入力欄コントロールのサイズ変更
            InputControls_SizeChange();
        }

        /// <summary>
        /// Loads lstData for the data number and ID held in ADX8Dlg. ID 22 uses GetData, and every
        /// other ID uses GetDataByTableName with the table name F22T.
        /// </summary>
        private void InitListData()
        {
            //ListData初期化
            if (AccOpt8Main.ADX8Dlg.nUtiwakeID != 22)
            {
                lstData = AccOpt8BLL.F22T_BLL.GetDataByTableName(AccOpt8Main.ADX8Dlg.nKDATNo, AccOpt8Main.ADX8Dlg.nUtiwakeID, "F22T");
            }
            else
            {
                lstData = AccOpt8BLL.F22T_BLL.GetData(AccOpt8Main.ADX8Dlg.nKDATNo, AccOpt8Main.ADX8Dlg.nUtiwakeID);
            }
        }

        /// <summary>
        /// Load handler that builds the window in a fixed order. The list is loaded first because
        /// the function bars, grid height, row count and input frame all branch on lstData.Count.
        /// Layout and DataToView follow, then the total label and the input frame.
        /// </summary>
        private void TWND_FormLoading(object sender, EventArgs e)
        {
            //フォーム 読み込み中
            Text = AccOpt8Main.ADX8Dlg.lstKUIT[AccOpt8Main.ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
            nTotalValue = 0;
            //横計の入力配列を初期化

            InitListData();
            if (!bSorting)
            {
                //ウインドウ操作の初期化
                Common.InItWindowState(this);
            }

            //ファンクションバー*
            InitFunctionbarMenu();

            nGrdRowIdx = 0;
            //グリッドの初期化
            InitDataGridView();

            //データのセット
            DataToView();

            //データグリッドの設定
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

            //入力欄
            InitInputFrame();

            //交互に行の色を変える
            Common.SetGridBackground(grdTWND, 1);
            // Cell [0, 0] always exists because the grid has lstData.Count + 1 rows.
            grdTWND.CurrentCell = grdTWND[0, 0];
        }

        /// <summary>
        /// If the F11 button reads 元に戻す, its caption is set back to 並べ替え and the current lstData
        /// order is saved through RecordSeqUpdate. With any other caption nothing happens.
        /// </summary>
        private void SortResetCheck()
        {
            if (btnF11Disp.Text == "元に戻す")
            {
                btnF11Disp.Text = "並べ替え";
                // レコード作成順 保持用SEQ
                RecordSeqUpdate();
            }
        }

        /// <summary>
        /// Rewrites the stored order. It deletes every row for the current table, data number and
        /// ID, then inserts lstData back in list order with line numbers 100, 200, 300 and so on,
        /// because record i gets (i + 1) * 100. The line numbers are set on the list's own objects,
        /// so lstData carries them afterwards. An empty list leaves no rows for that ID.
        /// </summary>
        private void RecordSeqUpdate()
        {
            int _index = 0;
            List<F22T> _lst;

            _lst = lstData;
            _index = AccOpt8Main.ADX8Dlg.nUtiwakeID - 1;

            // 現在表示データを一度全削除
            AccOpt8BLL.F22T_BLL.DeleteData(AccOpt8Main.ADX8Dlg.lstKUIT[_index].KUIT_TableName,
                                            AccOpt8Main.ADX8Dlg.lstKUIT[_index].KUIT_KDAT_No,
                                            AccOpt8Main.ADX8Dlg.lstKUIT[_index].KUIT_UtiwakeID);

            for (int i = 0; i < _lst.Count; i++)
            {
                _lst[i].F22T_LineNo = (i + 1) * 100;
                AccOpt8BLL.F22T_BLL.InsertData(_lst[i]);
            }
        }

        private void InitListDataSort()
        {
            int _nIndex = AccOpt8Main.ADX8Dlg.nUtiwakeID - 1;
            string _strSortFieldName;
            string _strSql;
            int _nSortType = AccOpt8Main.ADX8Dlg.lstKUIT[_nIndex].KUIT_STMT_No;

            //ListData初期化
            lstData = new List<F22T>();

            // The sort number stored on the current KUIT entry, together with its edit ID, selects
            // the field name. MakeSQL_Sort builds the query from that name, and GetDataBySort runs
            // it.
            _strSortFieldName = AccOpt8BLL.STMT_BLL.GetFieldNoBySortNo(
                                            AccOpt8Main.ADX8Dlg.lstKUIT[_nIndex].KUIT_EditID, _nSortType);
            _strSql = AccOpt8BLL.UchiwakeData_BLL.MakeSQL_Sort(AccOpt8Main.ADX8Dlg.lstKUIT[_nIndex], _strSortFieldName);
            lstData = AccOpt8BLL.F22T_BLL.GetDataBySort(_strSql);
        }

        /// <summary>
        /// Rebuilds the window in the same order as the load handler but uses the sorted list. When
        /// not sorting, it also restores the saved window state. Unlike loading, it leaves the
        /// title and the current cell unchanged.
        /// </summary>
        private void TWND_ReLoad()
        {
            //フォーム 読み込み中
            nTotalValue = 0;
            //横計の入力配列を初期化

            InitListDataSort();
            if (!bSorting)
            {
                //前回終了時のウインドウ状態
                this.WindowState = ADX8Dlg.formWindowState;
                //ウインドウ操作の初期化
                Common.InItWindowState(this);
            }

            //ファンクションバー*
            InitFunctionbarMenu();

            nGrdRowIdx = 0;
            //グリッドの初期化
            InitDataGridView();

            //データのセット
            DataToView();

            //データグリッドの設定
            lblTotal.Text = String.Format("{0:N0}", nTotalValue);

            //入力欄
            InitInputFrame();
            //交互に行の色を変える
            Common.SetGridBackground(grdTWND, 1);
        }

        #region ファンクションバー．
        /// <summary>
        /// Each OnTWNDF handler forwards its key to the matching button on the visible function
        /// bar. PerformClick runs that button's Click handlers immediately, and nothing happens
        /// when none of the checked bars is visible.
        /// </summary>
        private void OnTWNDF1() //F1
        {
            //功能键F1　対応他
            if (this.pnFunctionBarDisp.Visible)
            {
                this.btnF1Disp.PerformClick();
            }
            else if (this.pnFunctionBarInput.Visible)
            {
                this.btnF1Input.PerformClick();
            }
        }

        private void OnTWNDF2() //F2
        {
            //功能键F2　後入力
            if (this.pnFunctionBarDisp.Visible)
            {
                this.btnF2Disp.PerformClick();
            }
            else if (this.pnFunctionBarInput.Visible && this.btnF2Input.Enabled)
            {
                // Masks the function bar around the 科目 picker. The picker opens only when Combo0
                // has focus and starts from its current text.
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode); //True

                if (Combo0.Focused) //#N020Dialog#
                {
                    strCurrentCbxKindData = this.Combo0.Text;
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, AccOpt8Main.N020inputRectType.AccSubject);
                }
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode); //False
            }
        }

        private void OnTWNDF3() //F3
        {
            //功能键F3　他
            strLastCbxKindData = string.Empty;
            if (this.pnFunctionBarDisp.Visible)
            {
                this.btnF3Disp.PerformClick();
            }
            else if (this.pnFunctionBarInput.Visible)
            {
                //他用
                this.PtbxHoka_Change();
            }
        }

        private void OnTWNDF4() //F4
        {
            //功能键F4
            if (this.pnFunctionBarDisp.Visible)
            {
                this.btnF4Disp.PerformClick();
            }
        }

        private void OnTWNDF5() //F5
        {
            //功能键F5
            if (this.pnFunctionBarDisp.Visible)
            {
                this.btnF5Disp.PerformClick();
            }
            else if (this.pnFunctionBarShift.Visible)
            {
                this.btnF5Shift.PerformClick();
            }
        }

        private void OnTWNDF6() //F6
        {
            //功能键F6
            if (this.pnFunctionBarDisp.Visible)
            {
                this.btnF6Disp.PerformClick();
            }
        }

        private void OnTWNDF7() //F7
        {
            //功能键F7
            if (this.pnFunctionBarDisp.Visible)
            {
                this.btnF7Disp.PerformClick();
            }
        }

        private void OnTWNDF8() //F8
        {
            if (this.pnFunctionBarDisp.Visible)
            {
                //功能键F8
                this.btnF8Disp.PerformClick();
            }
            else if (this.pnFunctionBarShift.Visible)
            {
                this.btnF8Shift.Focus();
                this.btnF8Shift.PerformClick();
            }
        }

        private void OnTWNDF9() //F9
        {
            //功能键F9
            if (this.pnFunctionBarDisp.Visible)
            {
                this.btnF9Disp.PerformClick();
            }
        }

        private void OnTWNDF11() //F11
        {
            //功能键F11
            if (this.pnFunctionBarDisp.Visible)
            {
                this.btnF11Disp.PerformClick();
            }
            else if (this.pnFunctionBarInput.Visible)
            {
                //入力モードをキャンセルしたので')Displayモードへ'を実行
                this.bEscFrameInput = true;
                this.btnF11Input.PerformClick();
            }
        }

        private void OnTWNDF12() //F12
        {
            //功能键F12
            if (this.pnFunctionBarDisp.Visible)
            {
                this.btnF12Disp.PerformClick();
            }
            else if (this.pnFunctionBarInput.Visible)
            {
                this.btnF12Input.PerformClick();
            }
        }
        #endregion //ファンクションバー．

        
        /// <summary>
        /// Moves the current cell to column 0 of the previous row, stopping at row 0, then also
        /// runs the selection handler directly. It does nothing while the grid is disabled, as in
        /// input mode with no records.
        /// </summary>
        private void GridRowMoveUp()
        {
            //Grid行移動上
            if (this.grdTWND.Enabled)
            {
                nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                if (nGrdRowIdx <= 0)
                {
                    nGrdRowIdx = 0;
                }
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                grdTWND_SelectionChanged(grdTWND, null);
            }
        }

        /// <summary>
        /// Moves down one row, stopping at the last grid row, which is the extra row after the
        /// records. With 3 records the grid has 4 rows, so from row 3 the target 4 is clamped back
        /// to 3.
        /// </summary>
        private void GridRowMoveDown()
        {
            //Grid行移動下
            if (this.grdTWND.Enabled)
            {
                nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                if (nGrdRowIdx >= grdTWND.RowCount - 1)
                {
                    nGrdRowIdx = grdTWND.RowCount - 1;
                }
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                grdTWND_SelectionChanged(grdTWND, null);
            }
        }

        /// <summary>
        /// Once Shift is released, hides the Shift bar and lays out the window again in input or
        /// display mode, depending on whether the input frame is visible.
        /// </summary>
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            //KeyUp
            if (!e.Shift)
            {
                this.pnFunctionBarShift.Visible = false;
                if (this.pnInputFrame.Visible)
                {
                    Common.SetInputMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp,this.pnFunctionBarShift, this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
                }
                else
                {
                    Common.SetDispMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
                }
            }
            // A current row past the last record masks the record actions. Otherwise they are
            // unmasked, unless F5 or F6 reads 貼り付け, in which case the mask is left as it is.
            if (grdTWND.CurrentRow.Index >= lstData.Count)
            {
                //Disabled mode  禁用模式
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            else if ((btnF5Disp.Text != "貼り付け") && (btnF6Disp.Text != "貼り付け"))
            {
                //Enabled mode  啟用模式
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }
        }

        private void TWND_Resize(object sender, EventArgs e)
        {
            // While txtMaxByteLengthSubTextBox has focus, focus and a full selection go back to
            // the control named in strLastFocusControl. The lookup searches all child controls and
            // uses the first match.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
            
            //入力欄
            pnInputFrame.Location = new System.Drawing.Point(1, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height + 20);
            //グリッド
            Column0.Width = grdTWND.Width * 5 / 100;
            // Moves the input frame 20 px below the grid and applies the 5/20/30/15 percent column
            // split again, with 摘要 taking the rest.
            Column1.Width = grdTWND.Width * 20 / 100;
            Column2.Width = grdTWND.Width * 30 / 100;
            Column3.Width = grdTWND.Width * 15 / 100;
            Column4.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width - Column3.Width;
            //入力欄コントロールのサイズ変更
            InputControls_SizeChange();
        }
        #endregion
    }
}
