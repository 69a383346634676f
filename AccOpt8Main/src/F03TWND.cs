/*
 * Windows Forms screen for viewing and entering F03T breakdown records, with a main grid, a total
 * box, an input frame and three interchangeable F1–F12 function bars. On load it sets the layout
 * flag, fetches the record list and sizes the function bars and grid. It then fills the rows,
 * shows the total and picks either display mode (records exist) or input mode (no records).
 * lstData is the shared state: its count decides which bar and frame are visible and where the
 * blank entry row sits. bR60301Format picks between a seven-column layout, which adds a
 * registration-number column and imText3, and a six-column one. Keyboard F-keys go through
 * OnTWNDF1..OnTWNDF12, which click the button on whichever bar is visible. A changed order is
 * saved by deleting the stored rows and reinserting them with fresh line numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using System.Drawing.Printing;

namespace AccOpt8Main
{
    /// <summary>
    /// 汎用入力（定形F03T）
    /// </summary>
    public partial class F03TWND : Form
    {
        #region controls

        /// <summary>
        /// The Disp, Input and Shift function bars are all placed at (0,0) by InitFunctionbarMenu.
        /// Only one of them is meant to be visible at a time.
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
        /// Caption labels under the function keys. InitFunctionbarMenu positions them from the Disp
        /// buttons only.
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
        /// Main record grid. It always has one row more than lstData, and that last row is the
        /// blank new-entry row.
        /// </summary>
        private DataGridView grdTWND;
        private GroupBox grbxTotalFrame;
        private Label lblTotal;
        private Label LTotal0;
        private Panel pnInputFrame;
        /// <summary>
        /// Header-only grid whose column captions label the input controls laid out beneath it.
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
        private Label labelImText3;
        private MaxByteLengthTextBox imText3;
        /// <summary>
        /// Image column used as the caption cell for the 他 (other) marker, which is shown as a
        /// picture in ptbxHoka.
        /// </summary>
        private DataGridViewImageColumn InputColumn0;
        private DataGridViewComboBoxColumn InputColumn1;
        private DataGridViewTextBoxColumn InputColumn2;
        private DataGridViewTextBoxColumn InputColumn3;
        private DataGridViewTextBoxColumn InputColumn4;
        private DataGridViewTextBoxColumn InputColumn5;
        private DataGridViewTextBoxColumn InputColumn6;
        /// <summary>
        /// Display columns of grdTWND. Column6 is used only in the seven-column layout; otherwise
        /// it is hidden with width 0.
        /// </summary>
        private DataGridViewTextBoxColumn Column0;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private System.ComponentModel.IContainer components = null;

        #endregion controls

        #region private member variables

        /// <summary>
        /// Standard Win32 message identifiers for parent notification, left-button down in the
        /// client area and left-button down in the non-client area.
        /// </summary>
        private const int WM_PARENTNOTIFY = 0x210;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Combo kind ID looked up in CreateGrdInputControls. OnTWNDF2 passes it to the selection
        /// dialog for Combo0.
        /// </summary>
        private byte nCbxKindID = 0;
        private bool bHokaCheck = false;
        /// <summary>
        /// Current row index used by GridRowMoveUp and GridRowMoveDown. It is reset to 0 on every
        /// load or reload.
        /// </summary>
        private int nGrdRowIdx = 0;
        /// <summary>
        /// Running total shown in lblTotal as a number with thousands separators. It is zeroed
        /// before each load and reload.
        /// </summary>
        private decimal nTotalValue = 0;
        private int nCopyOrMoveRow = -1;
        private int nBeforeCurrentRowIndex = 0;
        private bool bCopyOrMove = false;
        private bool bDoTimer = true;
        private bool bInsertRow = false;
        private bool bSorting = false;
        private bool bFirstClickTextBox = true;
        private F03T objCopyOrMoveData = null;
        /// <summary>
        /// Holds a control's Name rather than a reference. TWND_Resize resolves it with
        /// Controls.Find to give focus back.
        /// </summary>
        private string strLastFocusControl = String.Empty;
        private string strLastFocusButton = String.Empty;
        private bool bEscFrameInput = false;
        /// <summary>
        /// Records currently on screen; null until InitListData or InitListDataSort runs. Its Count
        /// decides display mode versus input mode and marks where the blank row starts.
        /// </summary>
        private List<F03T> lstData = null;
        /// <summary>
        /// 入力フォーマット – 複数明細　クラスコレクション
        /// </summary>
        public List<IFMT> m_lst_IFMT = new List<IFMT>();
        /// <summary>
        /// Header colour value given with explicit alpha 255 and RGB 121, 125, 127.
        /// </summary>
        private Color objHeaderColor = Color.FromArgb(255, 121, 125, 127);
        private int nLast_X = -1;
        private int nLast_Y = -1;
        private int nNewPosIdx = -1;
        private int _clicks = 0;
        private Timer _timer = new Timer();
        /// <summary>
        /// Text of Combo0 captured just before the F2 selection dialog opens. strLastCbxKindData
        /// below is cleared by OnTWNDF3.
        /// </summary>
        private string strCurrentCbxKindData = String.Empty;
        private string strLastCbxKindData = String.Empty;
        // 2021/09/24 MaxByteLengthTextBoxの貼り付け処理修正
        private bool bMaxByteLengthTextBoxIsChange = false;
        // 「戻る」ボタンが押下したとき、strLastFocusControlの値だけでは「科目」のコンボボックスに
        // nullが返るため、バックコントロールを使用するようにした。
        private string strFocusBeforeLastFocusControl = String.Empty;
        /// <summary>
        /// Layout switch: true gives the seven-column layout with the registration-number column
        /// and imText3, false gives the six-column one. TWND_FormLoading overwrites it on every
        /// load, so this initial value applies only to code that runs earlier.
        /// </summary>
        public bool bR60301Format = true; // ADD START 2024/03/11

        #endregion private member variables

        #region F03TWND()

        /// <summary>
        /// 科目別「科目・相手先別内訳内訳」入力クラスの新しいインスタンスを初期化します。
        /// </summary>
        public F03TWND()
        {
            // Designer-created controls only. Layout and data are applied later, in
            // TWND_FormLoading.
            InitializeComponent();
        }

        #endregion F03TWND()

        #region InitFunctionbarMenu()

        /// <summary>
        /// 初期化ファンクションバーメニュー。
        /// </summary>
        private void InitFunctionbarMenu()
        {
            // The Shift bar starts hidden. TWND_KeyUp hides it again whenever Shift is released.
            pnFunctionBarShift.Top = 0;
            pnFunctionBarShift.Left = 0;
            pnFunctionBarShift.Visible = false;

            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;

            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;
            // With no records the screen opens in input mode, showing the Input bar. Otherwise it
            // opens in display mode with the Disp bar.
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
            // Each label sits 1 pixel right of and 1 pixel below its Disp button. The Disp buttons
            // are used even when the Input bar is the one showing.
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

        #endregion InitFunctionbarMenu()

        #region InitDataGridView()

        /// <summary>
        /// 初期化データグリッドビュー。
        /// </summary>
        private void InitDataGridView()
        {
            // The extra row is the blank entry row. For example, 3 records give RowCount 4, and
            // row index 3 is the blank one that TWND_KeyUp treats as "no record".
            grdTWND.RowCount = lstData.Count + 1;

            // The grid starts under the key labels with a 10-pixel gap.
            grdTWND.Left = btnF1Disp.Left;
            grdTWND.Top = lblF1.Bottom + 10;
            grdTWND.Width = pnMainFrame.Width;
            // In input mode the input frame also needs room, so its height is subtracted as well.
            // Both branches keep a 30-pixel margin.
            if (lstData.Count == 0)
            {
                grdTWND.Height = (pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30);
            }
            else
            {
                grdTWND.Height = (pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height - 30);
            }

            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            // Header height allows two lines of the system font plus 2 pixels. grdInputControls
            // uses the same value so the two header strips match.
            grdTWND.ColumnHeadersHeight = (ADX8Dlg.objSysFont.Height * 2) + 2;
            grdTWND.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdTWND.ColumnHeadersVisible = true;
            grdTWND.ColumnHeadersDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdTWND.RowsDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;
            // Sorting by header click is turned off. Order changes go through the sort function
            // and RecordSeqUpdate instead.
            foreach (DataGridViewColumn h in grdTWND.Columns)
            {
                h.SortMode = DataGridViewColumnSortMode.NotSortable;
                h.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }


            // ADD START 2024/03/11
            if (bR60301Format)
            {
                Column0.HeaderText = "他";
                Column1.HeaderText = "科目";
                Column2.HeaderText = "登録番号(法人番号)";
                Column3.HeaderText = "相手先名称（氏名）";
                Column4.HeaderText = "相手先所在地（住所）";
                Column5.HeaderText = "期末現在高";
                Column6.HeaderText = "摘要";
                // Widths are integer percentages of the grid width, and the last column takes the
                // remainder so the total equals the grid width exactly. At width 1000 this gives
                // 50, 100, 150, 150, 200, 150 and a remainder of 200 for Column6.
                Column0.Width = grdTWND.Width * 5 / 100;
                Column1.Width = grdTWND.Width * 10 / 100;
                Column2.Width = grdTWND.Width * 15 / 100;
                Column3.Width = grdTWND.Width * 15 / 100;
                Column4.Width = grdTWND.Width * 20 / 100;
                Column5.Width = grdTWND.Width * 15 / 100;
                Column6.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width - Column3.Width - Column4.Width - Column5.Width;
            }
            else
            {
                // ADD END 2024/03/11

                Column0.HeaderText = "他";
                Column1.HeaderText = "科目";
                Column2.HeaderText = "相手先名称（氏名）";
                Column3.HeaderText = "相手先所在地（住所）";
                Column4.HeaderText = "期末現在高";
                Column5.HeaderText = "摘要";
                Column6.HeaderText = null;
                // Six-column layout: at width 1000 this gives 50, 150, 200, 250, 150 and a
                // remainder of 200 for Column5. Column6 is zeroed and hidden.
                Column0.Width = grdTWND.Width * 5 / 100;
                Column1.Width = grdTWND.Width * 15 / 100;
                Column2.Width = grdTWND.Width * 20 / 100;
                Column3.Width = grdTWND.Width * 25 / 100;
                Column4.Width = grdTWND.Width * 15 / 100;
                Column5.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width - Column3.Width - Column4.Width;
                Column6.Width = 0;
                Column6.Visible = false;

            }
            // Fill 列の幅は FillWeight の比で決まる（Mono は Width の設定を FillWeight に反映しない）
            foreach (DataGridViewColumn col in grdTWND.Columns)
            {
                // FillWeight is copied from each computed width. It is clamped to at least 1
                // because DataGridView rejects a non-positive FillWeight, and the hidden Column6
                // has width 0.
                col.FillWeight = Math.Max(col.Width, 1);
            }
            //当初コードの修正  2020/01/08
            cTxtMoney.MaxLength = 14;
            // imText3 holds the registration number and is limited to 14 characters and 14 bytes
            // in the seven-column layout. Otherwise it is zero-limited, hidden and disabled
            // together with its label.
            if (bR60301Format)
            {
                imText3.MaxLength = 14;
                imText3.MaxByteLength = 14;
            }
            else
            {
                imText3.MaxLength = 0;
                imText3.MaxByteLength = 0;
                imText3.Visible = false;
                imText3.Enabled = false;
                labelImText3.Visible = false;
                labelImText3.Enabled = false;
            }
            
            // The text boxes get both a character limit and a byte limit of equal size (32, 60 and
            // 32).
            imText2.MaxLength = 32;
            imText2.MaxByteLength = 32;
            imText1.MaxByteLength = 60;
            imText1.MaxLength = 60;
            imText0.MaxByteLength = 32;
            imText0.MaxLength = 32;

            grdTWND.ScrollBars = ScrollBars.Vertical;
            grdTWND.EnableHeadersVisualStyles = false;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Control;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            // RowHeadersDefaultCellStyle returns the grid's own default style object, so setting
            // gray here changes the default for every row header, not only row 0.
            DataGridViewCellStyle CellHeaderStyle = grdTWND.RowHeadersDefaultCellStyle;
            CellHeaderStyle.BackColor = Color.Gray;
            grdTWND.Rows[0].HeaderCell.Style = CellHeaderStyle;

            // The background is applied after RowCount has created the rows, and TWND_FormLoading
            // applies it once more after the input frame is set up.
            Common.SetGridBackground(grdTWND, 1);
        }

        #endregion InitDataGridView()

        #region InitInputData()

        /// <summary>
        /// 入力データを初期化する。
        /// </summary>
        private void InitInputData()
        {
            // Clears the 他 marker picture so a new entry starts unmarked.
            ptbxHoka.Image = null;

            // Focus moves to the category combo first, and the first list item is selected as the
            // default.
            Combo0.Focus();
            Combo0.SelectedIndex = 0;
            //当初コードの修正  2020/01/08
            imText3.Text = null;
            imText0.Text = null;
            imText1.Text = null;
            // The amount box resets to "0" while the text boxes reset to empty.
            cTxtMoney.Text = "0";
            imText2.Text = null;
        }

        #endregion InitInputData()

        #region InitInputFrame()

        /// <summary>
        /// 初期入力フレーム。
        /// </summary>
        private void InitInputFrame()
        {
            // Display mode: the input frame is parked above the total box and hidden, and the grid
            // is enabled and focused.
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
                // Input mode: the input header and combo are built first, then the frame is shown
                // over the disabled grid and its fields are reset.
                CreateGrdInputControls();
                pnInputFrame.Visible = true;
                grdTWND.Enabled = false;
                pnInputFrame.BringToFront();
                InitInputData();
            }
        }

        #endregion InitInputFrame()

        #region CreateGrdInputControls()

        /// <summary>
        /// データグリッドビュー入力制御を作成します。
        /// </summary>
        private void CreateGrdInputControls()
        {

            // Puts the input frame 10 pixels above the total box, as InitInputFrame does in
            // display mode.
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 10;
            grdTWND.Left = 2;
            grdTWND.Enabled = false;
            grdInputControls.EnableHeadersVisualStyles = false;
            grdInputControls.RowHeadersVisible = false;
            grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.ColumnHeadersDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.ColumnHeadersHeight = (ADX8Dlg.objSysFont.Height * 2) + 2;
            grdInputControls.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdInputControls.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            grdInputControls.BorderStyle = BorderStyle.None;
            // The grid height equals its header height, so only the column captions show and no
            // data row appears.
            grdInputControls.Height = (ADX8Dlg.objSysFont.Height * 2) + 2; 
            List<CBIT> lstCombo = null;

            // コンボボックスリストを得る
            byte nComboIDNo = 0;
            // --------------ADD START 2024/03/01
            if (bR60301Format)
            {
                // Captions follow the same order as the display-grid columns, so each input
                // control sits under the matching heading.
                InputColumn0.HeaderText = "他";
                InputColumn1.HeaderText = "科目";
                InputColumn2.HeaderText = "登録番号(法人番号)";
                InputColumn3.HeaderText = "相手先名称（氏名）";
                InputColumn4.HeaderText = "相手先所在地（住所）";
                InputColumn5.HeaderText = "期末現在高";
                InputColumn6.HeaderText = "摘要";
            }
            else
            {
                // ADD END 2024/03/01

                InputColumn0.HeaderText = "他";
                InputColumn1.HeaderText = "科目";
                InputColumn2.HeaderText = "相手先名称（氏名）";
                InputColumn3.HeaderText = "相手先所在地（住所）";
                InputColumn4.HeaderText = "期末現在高";
                InputColumn5.HeaderText = "摘要";
                InputColumn6.HeaderText = null;
            }
            //------ADD START 2024/03/19
            imText0.GotFocus -= new EventHandler(Combo_GotFocus);
            imText0.GotFocus += new EventHandler(Combo_GotFocus);
            imText1.GotFocus -= new EventHandler(Combo_GotFocus);
            imText1.GotFocus += new EventHandler(Combo_GotFocus);
            cTxtMoney.GotFocus -= new EventHandler(Combo_GotFocus);
            cTxtMoney.GotFocus += new EventHandler(Combo_GotFocus);
            imText2.GotFocus -= new EventHandler(Combo_GotFocus);
            imText2.GotFocus += new EventHandler(Combo_GotFocus);
            //------ADD END 2024/03/19
            // --------------ADD START 2024/03/01
            if (bR60301Format)
            {
                // imText3 gets the focus handler only in the seven-column layout, because the
                // other layout hides and disables it.
                imText3.GotFocus -= new EventHandler(Combo_GotFocus);
                imText3.GotFocus += new EventHandler(Combo_GotFocus);
            }
            // --------------ADD END 2024/03/01

            foreach (DataGridViewColumn h in grdInputControls.Columns)
            {
                h.SortMode = DataGridViewColumnSortMode.NotSortable;
                h.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // Both layouts use column index 1. Only the format ID passed to GetComboIDByColumnIdx
            // differs: 2500 in the seven-column layout, 3 otherwise.
            int i = bR60301Format ? 1 : 1;
            nComboIDNo = bR60301Format ? AccOpt8BLL.IFMT_BLL.GetComboIDByColumnIdx(2500, i) : AccOpt8BLL.IFMT_BLL.GetComboIDByColumnIdx(3, i);
            // The kind ID is stored for OnTWNDF2, which passes it to the selection dialog.
            nCbxKindID = nComboIDNo;
            // Combo items are loaded for the current KDAT number and kind ID. Each item shows
            // CBIT_ListName and carries CBIT_ListNo as its value.
            lstCombo = AccOpt8BLL.CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nComboIDNo);
            Combo0.DataSource = lstCombo;
            Combo0.DisplayMember = "CBIT_ListName";
            Combo0.ValueMember = "CBIT_ListNo";
            // Same remove-then-add step as above, so repeated setup does not stack Cbx_GotFocus
            // handlers.
            Combo0.GotFocus -= new EventHandler(Cbx_GotFocus);
            Combo0.GotFocus += new EventHandler(Cbx_GotFocus);
            InputControls_SizeChange();

        }

        #endregion CreateGrdInputControls()

        #region InitListData()

        /// <summary>
        /// データベースからデータを取得する。
        /// </summary>
        private void InitListData()
        {
            // Breakdown ID 3 is loaded with GetData by ID alone. Every other ID is read from the
            // "F03T" table filtered by that ID.
            if (ADX8Dlg.nUtiwakeID != 3)
            {
                // 内訳書ID、科目ナンバー
                lstData = AccOpt8BLL.F03T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F03T");
            }
            else
            {
                // 内訳書ID
                lstData = AccOpt8BLL.F03T_BLL.GetData(ADX8Dlg.nKDATNo, 3);
            }
        }

        #endregion InitListData()

        #region TWND_FormLoading(object sender, EventArgs e)

        private void TWND_FormLoading(object sender, EventArgs e)
        {
            // 期末日が2024/03/01以降の場合は新様式
            bR60301Format = AccOpt8DAL.KDATDB.KDAT_DATT_DatAtEnd >= 20240301L;
            // The title comes from lstKUIT, indexed by the 1-based nUtiwakeID minus 1. The layout
            // flag set just above must already be final, because InitDataGridView and
            // CreateGrdInputControls both read it.
            Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
            nTotalValue = 0;
            // The list must load before InitFunctionbarMenu, InitDataGridView and InitInputFrame,
            // because all three branch on lstData.Count.
            InitListData();
            // While a sort is in progress the saved window state is not applied again.
            if (!bSorting)
            {
                Common.InItWindowState(this);
            }
            InitFunctionbarMenu();
            nGrdRowIdx = 0;
            // Rows must exist before DataToView fills them. The total label is formatted only
            // after DataToView, once nTotalValue has been reset.
            InitDataGridView();
            DataToView();
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
            InitInputFrame();
            Common.SetGridBackground(grdTWND, 1);
            // Selects the top-left cell, which is the blank entry row when there are no records.
            grdTWND.CurrentCell = grdTWND[0, 0];
        }

        #endregion TWND_FormLoading(object sender, EventArgs e)

        #region SortResetCheck()

        /// <summary>
        /// データの並びが変更されたかどうかを確認する(外部から呼び出す場合は、そとでこれを実行しないと
        /// ファンクションバーが変わってしまう)。
        /// </summary>
        private void SortResetCheck()
        {
            // The F11 caption serves as the sort state: "元に戻す" (undo) means a sorted view is
            // showing. Resetting it to "並べ替え" (sort) and saving keeps the sorted order as the
            // stored order.
            if (btnF11Disp.Text == "元に戻す")
            {
                btnF11Disp.Text = "並べ替え";
                RecordSeqUpdate();
            }
        }

        #endregion SortResetCheck()

        #region RecordSeqUpdate()

        /// <summary>
        /// レコード順序更新。
        /// </summary>
        private void RecordSeqUpdate()
        {
            // lstChk refers to the same list as lstData, so the renumbering below also changes the
            // records on screen.
            List<F03T> lstChk = lstData;
            int i = ADX8Dlg.nUtiwakeID - 1;
            // Every stored row for this table, KDAT number and breakdown ID is deleted first, then
            // the list is reinserted in its current order.
            AccOpt8BLL.F03T_BLL.DeleteData(ADX8Dlg.lstKUIT[i].KUIT_TableName, ADX8Dlg.lstKUIT[i].KUIT_KDAT_No, ADX8Dlg.lstKUIT[i].KUIT_UtiwakeID);
            for (int i1 = 0; i1 < lstChk.Count; i1++)
            {
                // Line numbers are spaced by 100: the first record gets 100, the second 200, the
                // third 300.
                lstChk[i1].F03T_LineNo = (i1 + 1) * 100;
                AccOpt8BLL.F03T_BLL.InsertData(lstChk[i1]);
            }
        }

        #endregion RecordSeqUpdate()

        #region InitListDataSort()

        /// <summary>
        /// 内訳並べ替えデータを初期設定します。
        /// </summary>
        private void InitListDataSort()
        {
            // The sort number comes from this breakdown's KUIT entry and is turned into a field
            // number through STMT. MakeSQL_Sort builds the query text that GetDataBySort runs.
            int i = ADX8Dlg.nUtiwakeID - 1;
            int nSortNo = ADX8Dlg.lstKUIT[i].KUIT_STMT_No;

            lstData = new List<F03T>();
            string strTypeNumberTemp = AccOpt8BLL.STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[i].KUIT_EditID, nSortNo);
            string strSQL_Sort = AccOpt8BLL.UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[i], strTypeNumberTemp);
            lstData = AccOpt8BLL.F03T_BLL.GetDataBySort(strSQL_Sort);
        }

        #endregion InitListDataSort()

        #region TWND_ReLoad()

        /// <summary>
        /// リロードTWND。
        /// </summary>
        private void TWND_ReLoad()
        {
            // Same order of steps as TWND_FormLoading, but the data comes from the sorted query.
            // The layout flag and title are not recomputed, and the current cell is not reset.
            nTotalValue = 0;
            InitListDataSort();
            if (!bSorting)
            {
                // Outside a sort, the saved window state is restored before the common window
                // setup.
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

        #endregion TWND_ReLoad()

        #region OnTWNDF1()

        /// <summary>
        /// OnTWNDF1ショートカットキーボタンF1[キーに対応する場合]。
        /// </summary>
        private void OnTWNDF1()
        {
            // Each OnTWNDF handler clicks the same-numbered button on whichever bar is visible,
            // checking the Disp bar first, so the keyboard and the mouse run the same click
            // handler.
            if (pnFunctionBarDisp.Visible)
            {
                btnF1Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                btnF1Input.PerformClick();
            }
        }

        #endregion OnTWNDF1()

        #region OnTWNDF2()

        /// <summary>
        /// ショートカットキーボタンOnTWNDF2 F2[キーに対応する場合]。
        /// </summary>
        private void OnTWNDF2()
        {
            // In input mode F2 acts only when the Input bar's F2 button is enabled. The bar stays
            // masked while the dialog is open.
            if (pnFunctionBarDisp.Visible)
            {
                btnF2Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible && btnF2Input.Enabled)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                // The dialog opens only when the category combo has focus. The combo's current
                // text is saved first and passed along with the kind ID.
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

                // The bar is unmasked on every path through this branch, whether or not a dialog
                // opened.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);

            }
        }

        #endregion OnTWNDF2()

        #region OnTWNDF3()

        /// <summary>
        /// ショートカットキーボタンOnTWNDF3 F3[キーに対応する場合]
        /// 他チェックボックス表示設定をする。
        /// </summary>
        private void OnTWNDF3()
        {
            // The remembered combo text is cleared before F3 acts, in both modes.
            strLastCbxKindData = String.Empty;
            if (pnFunctionBarDisp.Visible)
            {
                btnF3Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                // In input mode F3 toggles the 他 marker directly rather than clicking a button.
                PtbxHoka_Change();
            }
        }

        #endregion OnTWNDF3()

        #region OnTWNDF4()

        /// <summary>
        /// ショートカットキーボタンOnTWNDF4 F4[キーに対応する場合]。
        /// </summary>
        private void OnTWNDF4()
        {
            // F4 has an action only on the Disp bar.
            if (pnFunctionBarDisp.Visible)
            {
                btnF4Disp.PerformClick();
            }
        }

        #endregion OnTWNDF4()

        #region OnTWNDF5()

        /// <summary>
        /// ショートカットキーボタンOnTWNDF5 F5[キーに対応する場合]。
        /// </summary>
        private void OnTWNDF5()
        {
            // F5 acts on the Disp bar, or on the Shift bar while Shift is held. It does nothing in
            // input mode.
            if (pnFunctionBarDisp.Visible)
            {
                btnF5Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible)
            {
                btnF5Shift.PerformClick();
            }
        }

        #endregion OnTWNDF5()

        #region OnTWNDF6()

        /// <summary>
        /// ショートカットキーボタンOnTWNDF6 F6[キーに対応する場合]。
        /// </summary>
        private void OnTWNDF6()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF6Disp.PerformClick();
            }
        }

        #endregion OnTWNDF6()

        #region OnTWNDF7()

        /// <summary>
        /// ショートカットキーボタンOnTWNDF7F7[キーに対応する場合]。
        /// </summary>
        private void OnTWNDF7()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF7Disp.PerformClick();
            }
        }

        #endregion OnTWNDF7()

        #region OnTWNDF8()

        /// <summary>
        /// ショートカットキーボタンOnTWNDF8 F8[キーに対応する場合]。
        /// </summary>
        private void OnTWNDF8()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF8Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible)
            {
                // The Shift-bar F8 button gets focus before the click, which moves focus away from
                // the grid or input controls.
                btnF8Shift.Focus();
                btnF8Shift.PerformClick();
            }
        }

        #endregion OnTWNDF8()

        #region OnTWNDF9()

        /// <summary>
        /// ショートカットキーボタンOnTWNDF9 F9[キーに対応する場合]。
        /// </summary>
        private void OnTWNDF9()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF9Disp.PerformClick();
            }
        }

        #endregion OnTWNDF9()

        #region OnTWNDF11()

        /// <summary>
        /// OnTWNDF11ショートカットキーボタンF11[キーに対応する場合]。
        /// </summary>
        private void OnTWNDF11()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF11Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                // The flag is set before the Input F11 click, so that click handler runs with the
                // flag already set.
                bEscFrameInput = true;
                btnF11Input.PerformClick();
            }
        }

        #endregion OnTWNDF11()

        #region OnTWNDF12()

        /// <summary>
        /// OnTWNDF12ショートカットキーボタンF12[キーに対応する場合]。
        /// </summary>
        private void OnTWNDF12()
        {
            // F12 clicks the visible Disp or Input button. The Shift bar is not checked.
            if (pnFunctionBarDisp.Visible)
            {
                btnF12Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                btnF12Input.PerformClick();
            }
        }

        #endregion OnTWNDF12()

        #region GridRowMoveUp()

        /// <summary>
        /// グリッドの選択行を上に移動します。
        /// </summary>
        private void GridRowMoveUp()
        {
            if (grdTWND.Enabled)
            {
                // Moves one row up and stops at 0. From row 0 the index becomes -1 and is clamped
                // back to 0.
                nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                if (!(nGrdRowIdx > 0))
                {
                    nGrdRowIdx = 0;
                }
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                // The selection handler is called directly with null event args, so the
                // function-bar update also runs when the row does not change.
                grdTWND_SelectionChanged(grdTWND, null);
            }
        }

        #endregion GridRowMoveUp()

        #region GridRowMoveDown()

        /// <summary>
        /// グリッドの選択行を下に移動します。
        /// </summary>
        private void GridRowMoveDown()
        {
            if (grdTWND.Enabled)
            {
                // Moves one row down and stops at the last row, which is the blank entry row. With
                // 3 records RowCount is 4: from row 3 the index becomes 4 and is clamped to 3.
                nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                if (!(nGrdRowIdx < grdTWND.RowCount - 1))
                {
                    nGrdRowIdx = grdTWND.RowCount - 1;
                }
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                // As in GridRowMoveUp, the selection handler is called directly with null args.
                grdTWND_SelectionChanged(grdTWND, null);
            }
        }

        #endregion GridRowMoveDown()

        #region TWND_KeyUp(object sender, KeyEventArgs e)

        /// <summary>
        /// キーアップイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">キーアップデータ</param>
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            // 反転文字ラベル
            if (!e.Shift)
            {
                // When Shift is released, the Shift bar is hidden and the layout returns to input
                // or display mode depending on whether the input frame is visible.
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

            // 2021/09/24 ファンクションバーを変更する処理を共通処理(SetMaskFunctionbar)にまとめる
            if (grdTWND.CurrentRow.Index >= lstData.Count)
            {
                // マスク対象のファンクションバーに変更
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            else
            {
                // マスク対象以外の場合
                if ((btnF5Disp.Text != "貼り付け") && (btnF6Disp.Text != "貼り付け"))
                {
                    // On a data row the bar is unmasked only when neither F5 nor F6 shows "貼り付け"
                    // (paste). While a paste is pending, the bar is left as it is.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                }
            }
        }

        #endregion TWND_KeyUp(object sender, KeyEventArgs e)

        #region TWND_Resize(object sender, EventArgs e)

        /// <summary>
        /// フォームリサイズイベント。
        /// </summary>
        /// <param name="sender">フォームTWND</param>
        /// <param name="e">リサイズイベント</param>
        private void TWND_Resize(object sender, EventArgs e)
        {
            // If the helper text box had focus, focus returns to the text box named in
            // strLastFocusControl and its text is selected. The cast assumes that named control is
            // a MaxByteLengthTextBox.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
            // The input frame goes 20 pixels below the grid. This differs from the placement above
            // the total box used in InitInputFrame.
            pnInputFrame.Location = new Point(1, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height + 20);
            // ADD START 2024/03/11
            if (bR60301Format)
            {
                // Same percentage split and remainder rule as InitDataGridView. FillWeight is not
                // recomputed here.
                Column0.Width = grdTWND.Width * 5 / 100;
                Column1.Width = grdTWND.Width * 10 / 100;
                Column2.Width = grdTWND.Width * 15 / 100;
                Column3.Width = grdTWND.Width * 15 / 100;
                Column4.Width = grdTWND.Width * 20 / 100;
                Column5.Width = grdTWND.Width * 15 / 100;
                Column6.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width - Column3.Width - Column4.Width - Column5.Width;
            }
            else
            {
                // ADD END 2024/03/11

                Column0.Width = grdTWND.Width * 5 / 100;
                Column1.Width = grdTWND.Width * 15 / 100;
                Column2.Width = grdTWND.Width * 20 / 100;
                Column3.Width = grdTWND.Width * 25 / 100;
                Column4.Width = grdTWND.Width * 15 / 100;
                Column5.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width - Column3.Width - Column4.Width;
                Column6.Width = 0;
                Column6.Visible = false;

            }
            // Lays out the input controls again after the grid columns have been resized.
            InputControls_SizeChange();
        }

        #endregion TWND_Resize(object sender, EventArgs e)
    }
}
