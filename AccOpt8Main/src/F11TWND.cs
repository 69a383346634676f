/*
 * Shows the stored detail rows of one breakdown in a grid with a running total, and switches
 * between a display mode for browsing and an input frame for entering a row. TWND_FormLoading
 * picks the column layout by comparing KDATDB.KDAT_DATT_DatAtEnd with a fixed threshold, loads
 * lstData, then lays out the function bars, the grid and the input frame. Most of that layout
 * depends on lstData.Count: with no rows the input bar and input frame are shown and the grid is
 * disabled; otherwise the display bar is shown and the grid gets focus. The OnTWNDF handlers route
 * function keys to whichever of the three stacked function bars is visible. TWND_ReLoad repeats
 * the load path with sorted data, and RecordSeqUpdate writes the current list order back to
 * storage.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using System.Collections.Generic;
using System.Linq;
using AccOpt8Main.Define;
using PelteTo;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F11TWND : Form
    {
        #region Controls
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
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private MaxByteLengthTextBox imText2;
        private CurrencyTextBox cTxtMoney;
        private MaxByteLengthTextBox imText0;
        private MaxByteLengthTextBox imText1;
        private ComboBox Combo1;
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
        private DataGridViewTextBoxColumn Column0;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn InputColumn0;
        private DataGridViewTextBoxColumn InputColumn1;
        private DataGridViewTextBoxColumn InputColumn2;
        private DataGridViewComboBoxColumn InputColumn3;
        private DataGridViewTextBoxColumn InputColumn4;
        private DataGridViewTextBoxColumn InputColumn5;
        private DataGridViewTextBoxColumn InputColumn6;
        private DataGridViewTextBoxColumn InputColumn7;
        private Label labelImText3;
        private MaxByteLengthTextBox imText3;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Variables
        /// <summary>
        /// Values of the Win32 window messages WM_PARENTNOTIFY (0x210), WM_LBUTTONDOWN (0x201) and
        /// WM_NCLBUTTONDOWN (0xA1).
        /// </summary>
        private const int WM_PARENTNOTIFY = 528;
        private const int WM_LBUTTONDOWN = 513;
        private const int WM_NCLBUTTONDOWN = 161;

        /// <summary>
        /// Combo list IDs for the 科目 and 法人代表者との関係 combos, looked up in CreateGrdInputControls and
        /// passed to CBIT_BLL.GetComboData and to the list dialog opened by F2.
        /// </summary>
        byte nCbxKindID = 0;
        byte nCbxRelateID = 0;
        bool bHokaCheck = false;                                // 「他」列の入力値に該当する文字列をCBIT.CBIT_ListNameから取得出来たかどうか
        int nGrdRowIdx = 0;                                     // グリッドの行数
        decimal nTotalValue = 0;                                // 合計
        int nCopyOrMoveRow = -1;                                // コピーした先の行番号(-1は未指定)
        int nBeforeCurrentRowIndex = 0;                         // カレント行番号
        bool bCopyOrMove = false;                               // コピー or 移動 or なし
        bool bDoTimer = true;                                  // true 実行可能 false 実行不可
        bool bInsertRow = false;                                // 行挿入有無
        bool bSorting = false;                                  // Sortボタン押下
        bool bFirstClickTextBox = true;                         // 金額テキストの初めのクリック判定
        F11T objCopyOrMoveData = null;                          // コピー,移動予定データ
        /// <summary>
        /// Rows shown in grdTWND. It stays null until InitListData or InitListDataSort runs, and
        /// its Count decides between display mode and input mode in several methods.
        /// </summary>
        List<F11T> lstData = null;
        public List<IFMT> m_lst_IFMT = new List<IFMT>();

        Color objHeaderColor = Color.FromArgb(121, 125, 127);   // ヘッダー部の背景色(Color.FromArgb(255, 121, 125, 127))
        String strLastFocusControl = string.Empty;
        String strLastFocusButton = string.Empty;
        int nLast_X = -1;  // Save last x-position
        int nLast_Y = -1;  // Save last y-position
        int nNewPosIdx = -1; //The destination index
        bool bEscFrameInput = false;

        private int _clicks = 0;
        Timer _timer = new Timer();

        /// <summary>
        /// The current values are taken from the combo text just before F2 opens the list dialog;
        /// OnTWNDF3 clears strLastCbxKindData on every F3 press.
        /// </summary>
        private String strCurrentCbxKindData = string.Empty;
        private String strLastCbxKindData = string.Empty;
        private String strCurrentCbxRelateData = string.Empty;
        private String strLastCbxRelateData = string.Empty;
        private bool bMaxByteLengthTextBoxIsChange = false;
        private String strFocusBeforeLastFocusControl = string.Empty;

        // 令和6年4月1日以降改正対応
        public bool bR60301Format = true;
        #endregion

        /// <summary>
        /// Only builds the designer controls. Data loading and layout happen later in
        /// TWND_FormLoading.
        /// </summary>
        public F11TWND()
        {
            InitializeComponent();
        }

        #region Function definition
        /// <summary>
        /// Stacks all three function bars at the panel origin so they overlap and only the visible
        /// one shows. The shift bar starts hidden. The display bar is shown when rows exist and the
        /// input bar when there are none, so lstData must already be loaded.
        /// </summary>
        private void InitFunctionbarMenu()
        {
            //ファンクション領域
            pnFunctionBarShift.Top = 0;
            pnFunctionBarShift.Left = 0;
            pnFunctionBarShift.Visible = false;
            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;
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

            // Each caption label sits one pixel right of and one pixel below its display-mode
            // button. InitDataGridView then places the grid under lblF1.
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
        /// Sizes and formats the main grid for lstData, so InitListData or InitListDataSort must
        /// run first.
        /// </summary>
        private void InitDataGridView()
        {
            // One row more than there are records leaves a trailing empty row. For example, 3
            // records give 4 rows with indexes 0 to 3, and index 3 (equal to lstData.Count) is the
            // row that TWND_KeyUp treats as outside the data.
            grdTWND.RowCount = lstData.Count + 1;
            grdTWND.Left = btnF1Disp.Left;
            grdTWND.Top = lblF1.Bottom + 10;
            grdTWND.Width = pnMainFrame.Width;
            // With no rows the input frame is visible below the grid, so its height is also taken
            // off the grid height.
            if (lstData.Count == 0)
            {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
            }
            else
            {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height - 30;
            }

            //データグリッドビューの書式設定
            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            // Header height fits two lines of the system font plus 2 pixels.
            grdTWND.ColumnHeadersHeight = ADX8Dlg.objSysFont.Height * 2 + 2;
            grdTWND.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; //ヘッダー部サイズ変更禁止
            grdTWND.ColumnHeadersVisible = true;
            grdTWND.ColumnHeadersDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdTWND.RowsDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;

            foreach (DataGridViewColumn column in grdTWND.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable; //データのソートをユーザーが勝手にしないように設定
                column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter; // ヘッダーの文字を中央ぞろえにする
            }

            // 令和6年4月1日以降改正対応
            if (bR60301Format)
            {
                Column0.HeaderText = "他";
                Column1.HeaderText = "科目";
                Column2.HeaderText = "登録番号(法人番号)";
                Column3.HeaderText = "相手先名称（氏名）";
                Column4.HeaderText = "相手先所在地（住所）";
                Column5.HeaderText = "法人代表者との関係";
                Column6.HeaderText = "期末現在高";
                Column7.HeaderText = "摘要";
                // Widths are whole-number percentages, and the last column takes what is left so
                // the columns fill the grid exactly. For a width of 1000 this gives 50, 120, 130,
                // 180, 200, 130 and 100, and Column7 gets the remaining 90.
                Column0.Width = grdTWND.Width * 5 / 100;
                Column1.Width = grdTWND.Width * 12 / 100;
                Column2.Width = grdTWND.Width * 13 / 100;
                Column3.Width = grdTWND.Width * 18 / 100;
                Column4.Width = grdTWND.Width * 20 / 100;
                Column5.Width = grdTWND.Width * 13 / 100;
                Column6.Width = grdTWND.Width * 10 / 100;
                Column7.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width - Column3.Width - Column4.Width - Column5.Width - Column6.Width;
            }
            else
            {
                Column0.HeaderText = "他";
                Column1.HeaderText = "科目";
                Column2.HeaderText = "相手先名称（氏名）";
                Column3.HeaderText = "相手先所在地（住所）";
                Column4.HeaderText = "法人代表者との関係";
                Column5.HeaderText = "期末現在高";
                Column6.HeaderText = "摘要";
                // The older layout has one column fewer. For a width of 1000 this gives 50, 120,
                // 200, 250, 130 and 150, Column6 gets the remaining 100, and Column7 is hidden
                // with zero width.
                Column0.Width = grdTWND.Width * 5 / 100;
                Column1.Width = grdTWND.Width * 12 / 100;
                Column2.Width = grdTWND.Width * 20 / 100;
                Column3.Width = grdTWND.Width * 25 / 100;
                Column4.Width = grdTWND.Width * 13 / 100;
                Column5.Width = grdTWND.Width * 15 / 100;
                Column6.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width - Column3.Width - Column4.Width - Column5.Width;
                Column7.Width = 0;
                Column7.Visible = false;
            }

            //各項目の入力制限
            imText0.MaxByteLength = 32;
            // imText0, imText1 and imText3 are limited by byte length, while cTxtMoney is limited
            // by character count.
            imText1.MaxByteLength = 60;
            cTxtMoney.MaxLength = 14;
            // 令和6年4月1日以降改正対応
            if (bR60301Format)
            {
                imText3.MaxByteLength = 14;
            }
            else
            {
                // The registration number field exists only in the newer layout, so here both the
                // box and its label are hidden and disabled.
                imText3.Visible = false;
                imText3.Enabled = false;
                labelImText3.Visible = false;
                labelImText3.Enabled = false;
            }

            //DataGridViewの設定
            grdTWND.ScrollBars = ScrollBars.Vertical;
            grdTWND.EnableHeadersVisualStyles = false;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Control;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            // A gray header style is applied to row 0. That row always exists because RowCount is
            // at least 1.
            DataGridViewCellStyle style = grdTWND.RowHeadersDefaultCellStyle;
            style.BackColor = Color.Gray;
            grdTWND.Rows[0].HeaderCell.Style = style;

            // 罫線の作成
            Common.SetGridBackground(grdTWND, 1);
        }
        /// <summary>
        /// Clears the input frame for a new entry and removes the 他 mark. Setting SelectedIndex to
        /// 0 needs both combos to have at least one item, so CreateGrdInputControls must bind their
        /// data sources first, as InitInputFrame does.
        /// </summary>
        private void InitInputData()
        {
            //「他」の選択を無効化
            ptbxHoka.Image = null;

            Combo0.Focus();
            Combo0.SelectedIndex = 0;
            imText3.Text = null;
            imText0.Text = null;
            imText1.Text = null;
            Combo1.SelectedIndex = 0;
            // The amount box starts at "0" rather than empty.
            cTxtMoney.Text = "0";
            imText2.Text = null;
        }
        /// <summary>
        /// Chooses the starting mode. If rows exist, the input frame is parked above the total box
        /// but hidden, and the grid is enabled. If there are no rows, the input controls are built,
        /// the frame is shown in front, the grid is disabled and the fields are reset.
        /// </summary>
        private void InitInputFrame()
        {
            if (lstData.Count > 0)
            {
                // 明細行がある場合

                //作成済みの入力枠は非表示(破棄しない)
                pnInputFrame.Location = new Point(2, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height);
                // This overrides the vertical part of the Location just set, leaving a 10-pixel
                // gap above grbxTotalFrame.
                pnInputFrame.Top = pnMainFrame.Bottom - (grbxTotalFrame.Height) - pnInputFrame.Height - 10;
                pnInputFrame.Visible = false;

                grdTWND.Enabled = true;
                grdTWND.Focus();
            }
            else
            {
                // 明細行がない場合
                CreateGrdInputControls();
                pnInputFrame.Visible = true;
                pnInputFrame.BringToFront();
                grdTWND.Enabled = false;
                InitInputData();
            }
        }
        /// <summary>
        /// Builds the input frame. grdInputControls is only as tall as its header row, so it acts
        /// as a caption strip above the separate edit controls and combos, and its headers match
        /// the main grid layout chosen by bR60301Format.
        /// </summary>
        private void CreateGrdInputControls()
        {
            //各セルの幅・サイズ設定
            pnInputFrame.Width = grdTWND.Width;
            grdTWND.Left = 2;

            //入力用グリッド有効・無効
            grdTWND.Enabled = false;

            //表示部分用グリッド
            grdInputControls.EnableHeadersVisualStyles = false;
            grdInputControls.RowHeadersVisible = false;

            //データグリッドビューの書式設定
            grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.ColumnHeadersDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.ColumnHeadersHeight = ADX8Dlg.objSysFont.Height * 2 + 2;
            grdInputControls.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; //ヘッダー部サイズ変更禁止

            //グリッドの色を設定（と言うかボーダースタイルをシングルに変更して色設定時に見えなくしている。）
            grdInputControls.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            grdInputControls.BorderStyle = BorderStyle.None;

            grdInputControls.Height = ADX8Dlg.objSysFont.Height * 2 + 2;

            // 令和6年4月1日以降改正対応
            if (bR60301Format)
            {
                InputColumn0.HeaderText = "他";
                InputColumn0.ToolTipText = "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。";
                InputColumn1.HeaderText = "科目";
                InputColumn2.HeaderText = "登録番号(法人番号)";
                InputColumn3.HeaderText = "相手先名称（氏名）";
                InputColumn4.HeaderText = "相手先所在地（住所）";
                InputColumn5.HeaderText = "法人代表者との関係";
                InputColumn6.HeaderText = "期末現在高";
                InputColumn7.HeaderText = "摘要";
            }
            else
            {
                InputColumn0.HeaderText = "他";
                InputColumn0.ToolTipText = "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。";
                InputColumn1.HeaderText = "科目";
                InputColumn2.HeaderText = "相手先名称（氏名）";
                InputColumn3.HeaderText = "相手先所在地（住所）";
                InputColumn4.HeaderText = "法人代表者との関係";
                InputColumn5.HeaderText = "期末現在高";
                InputColumn6.HeaderText = "摘要";
            }

            // Removing each handler before adding it keeps exactly one subscription, however many
            // times this method runs.
            imText0.GotFocus -= this.Combo_GotFocus;
            imText0.GotFocus += this.Combo_GotFocus;
            imText1.GotFocus -= this.Combo_GotFocus;
            imText1.GotFocus += this.Combo_GotFocus;
            cTxtMoney.GotFocus -= this.Combo_GotFocus;
            cTxtMoney.GotFocus += this.Combo_GotFocus;
            imText2.GotFocus -= this.Combo_GotFocus;
            imText2.GotFocus += this.Combo_GotFocus;

            // 令和6年4月1日以降改正対応
            if (bR60301Format)
            {
                imText3.GotFocus -= this.Combo_GotFocus;
                imText3.GotFocus += this.Combo_GotFocus;
            }

            foreach (DataGridViewColumn column in grdInputControls.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable; //データのソートをユーザーが勝手にしないように設定
                column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter; // ヘッダーの文字を中央ぞろえにする
            }

            // 令和6年4月1日以降改正対応
            // 科目取得
            if (bR60301Format)
            {
                // The column index matches the main grid position: 科目 is column 1 in both layouts.
                nCbxKindID = (byte)IFMT_BLL.GetComboIDByColumnIdx(3300, 1);
            }
            else
            {
                nCbxKindID = (byte)IFMT_BLL.GetComboIDByColumnIdx(11, 1);
            }
            // 科目
            List<CBIT> lsKind = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxKindID);

            // The combos show CBIT_ListName and use CBIT_ListNo as the value. The lists are
            // filtered by ADX8Dlg.nKDATNo and the combo ID found above.
            Combo0.DataSource = lsKind;
            Combo0.DisplayMember = "CBIT_ListName";
            Combo0.ValueMember = "CBIT_ListNo";

            Combo0.GotFocus -= this.Cbx_GotFocus;
            Combo0.GotFocus += this.Cbx_GotFocus;

            // 令和6年4月1日以降改正対応
            if (bR60301Format)
            {
                // 法人代表者との関係 is column 5 in the newer layout and column 4 in the older one, which
                // is why the index differs with the format.
                nCbxRelateID = (byte)IFMT_BLL.GetComboIDByColumnIdx(3300, 5);
            }
            else
            {
                nCbxRelateID = (byte)IFMT_BLL.GetComboIDByColumnIdx(11, 4);
            }

            // 法人代表者との関係
            List<CBIT> lsRelate = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxRelateID);

            Combo1.DataSource = lsRelate;
            Combo1.DisplayMember = "CBIT_ListName";
            Combo1.ValueMember = "CBIT_ListNo";

            Combo1.GotFocus -= this.Cbx_GotFocus;
            Combo1.GotFocus += this.Cbx_GotFocus;

            // Called last so the size logic runs after the headers and combo data are in place.
            InputControls_SizeChange();

        }
        /// <summary>
        /// Breakdown ID 11 loads through GetData. Any other ID loads rows from the "F11T" table by
        /// name, so other breakdowns can share this window.
        /// </summary>
        private void InitListData()
        {
            if (ADX8Dlg.nUtiwakeID == 11)
            {
                lstData = F11T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
            }
            else
            {
                lstData = F11T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F11T");
            }
        }
        /// <summary>
        /// 画面を読み込む
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWND_FormLoading(object sender, EventArgs e)
        {
            // 令和6年4月1日以降改正対応
            bR60301Format = KDATDB.KDAT_DATT_DatAtEnd >= 20240301 ? true : false;

            //画面サイズ・色
            Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;

            //初期化
            nTotalValue = 0;
            //データ取得
            InitListData();
            //以前開いたウィンドウの状態を記憶する
            if (!bSorting)
            {
                Common.InItWindowState(this);
            }
            //ファンクションボタンの設定
            InitFunctionbarMenu();
            //明細行なしの場合
            nGrdRowIdx = 0;

            //グリッドデータ
            InitDataGridView();
            DataToView();

            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

            //明細行なしの場合、入力フレームを表示
            InitInputFrame();

            // 罫線の作成
            Common.SetGridBackground(grdTWND, 1);
            // Selects the first cell. It always exists because of the trailing empty row.
            grdTWND.CurrentCell = grdTWND[0, 0];
        }
        /// <summary>
        /// When F11 shows "元に戻す", a sort is in effect. This puts the caption back to "並べ替え" and
        /// saves the current order.
        /// </summary>
        private void SortResetCheck()
        {
            if (btnF11Disp.Text.Equals("元に戻す"))
            {
                btnF11Disp.Text = "並べ替え";
                RecordSeqUpdate();
            }
        }
        /// <summary>
        /// Replaces the stored rows of the current breakdown with lstData in list order. All rows
        /// for that table, KDAT number and breakdown ID are deleted first, then each row is
        /// inserted with line number (position + 1) * 100, so 3 rows get 100, 200 and 300.
        /// </summary>
        private void RecordSeqUpdate()
        {
            // lst is the same list as lstData, so the new line numbers also change the rows held
            // in memory.
            List<F11T> lst = lstData;
            int i = ADX8Dlg.nUtiwakeID - 1;
            F11T_BLL.DeleteData(ADX8Dlg.lstKUIT[i].KUIT_TableName, ADX8Dlg.lstKUIT[i].KUIT_KDAT_No, ADX8Dlg.lstKUIT[i].KUIT_UtiwakeID);

            for (int n = 0; n < lst.Count; n++)
            {
                lst[n].F11T_LineNo = (n + 1) * 100;
                F11T_BLL.InsertData(lst[n]);
            }

        }
        /// <summary>
        /// Rebuilds lstData from the sort setting of the current breakdown. The sort number is
        /// turned into a field, the field into SQL, and the SQL result replaces the list.
        /// </summary>
        private void InitListDataSort()
        {
            int nUtiwakeIdx = ADX8Dlg.nUtiwakeID - 1;
            int lintSortNo = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_STMT_No;        // 並び替え番号
            this.lstData = new List<F11T>();
            string strFromField = STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_EditID, lintSortNo);
            string strSQL = UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[nUtiwakeIdx], strFromField);

            this.lstData = F11T_BLL.GetDataBySort(strSQL);
        }
        /// <summary>
        /// Follows the same order as TWND_FormLoading but loads sorted data. It does not recompute
        /// bR60301Format, so the value set at load is kept.
        /// </summary>
        private void TWND_ReLoad()
        {
            //初期化
            nTotalValue = 0;
            //データ取得
            InitListDataSort();
            //以前開いたウィンドウの状態を記憶する
            if (!bSorting)
            {
                // Takes the window state from ADX8Dlg.formWindowState, but only when this reload
                // is not part of a sort.
                this.WindowState = ADX8Dlg.formWindowState;
                Common.InItWindowState(this);
            }
            //ファンクションボタンの設定
            InitFunctionbarMenu();
            //明細行なしの場合
            nGrdRowIdx = 0;

            //グリッドデータ
            InitDataGridView();
            DataToView();

            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

            //明細行なしの場合、入力フレームを表示
            InitInputFrame();

            // 罫線の作成
            Common.SetGridBackground(grdTWND, 1);
        }
        #endregion
        /// <summary>
        /// The F-key handlers check the display bar first, then the input or shift bar, and click
        /// the button on the visible one. A key does nothing when its bar has no matching action.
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
        /// <summary>
        /// In input mode, F2 opens the list dialog for whichever combo has focus. The function bar
        /// is masked while the dialog is open and unmasked after it closes. This only happens when
        /// btnF2Input is enabled.
        /// </summary>
        private void OnTWNDF2()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF2Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                if (btnF2Input.Enabled)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                    if (Combo0.Focused)
                    {
                        strCurrentCbxKindData = Combo0.Text;

                        // 令和6年4月1日以降改正対応
                        if (bR60301Format)
                        {
                            Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, 16);
                        }
                        else
                        {
                            Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, 16);
                        }
                    }
                    if (Combo1.Focused)
                    {
                        strCurrentCbxRelateData = Combo1.Text;

                        // 令和6年4月1日以降改正対応
                        if (bR60301Format)
                        {
                            Common.ShowN020Dialog(ref Combo1, nCbxRelateID, true, "法人代表者との関係", strCurrentCbxRelateData, 10);
                        }
                        else
                        {
                            Common.ShowN020Dialog(ref Combo1, nCbxRelateID, true, "法人代表者との関係", strCurrentCbxRelateData, 10);
                        }
                    }

                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
            }
        }
        /// <summary>
        /// In input mode, F3 toggles the 他 mark instead of clicking a button. strLastCbxKindData is
        /// cleared on every F3 press.
        /// </summary>
        private void OnTWNDF3()
        {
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
        /// <summary>
        /// F4, F6, F7 and F9 act only in display mode.
        /// </summary>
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
                // The shift-bar button gets focus before its click runs.
                btnF8Shift.Focus();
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
                // The flag is set before the click, so btnF11Input's handler runs with
                // bEscFrameInput already true.
                bEscFrameInput = true;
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
        /// Moves the selection up one row, stopping at row 0: from row 0 the index -1 is clamped
        /// back to 0. It does nothing while the grid is disabled in input mode, and it needs a
        /// current row.
        /// </summary>
        private void GridRowMoveUp()
        {
            if (grdTWND.Enabled)
            {
                nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                if (!(nGrdRowIdx > 0))
                {
                    nGrdRowIdx = 0;
                }

                // 令和6年4月1日以降改正対応
                if (bR60301Format)
                {
                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                }
                else
                {
                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                }

                // The selection handler is called directly with null event args, so that handler
                // must not rely on its EventArgs.
                grdTWND_SelectionChanged(grdTWND, null);
            }
        }
        /// <summary>
        /// Moves down one row, stopping at the trailing empty row. With RowCount 4, moving from row
        /// 3 computes 4 and is clamped to 3.
        /// </summary>
        private void GridRowMoveDown()
        {
            if (grdTWND.Enabled)
            {
                nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                if (!(nGrdRowIdx < grdTWND.RowCount - 1))
                {
                    nGrdRowIdx = grdTWND.RowCount - 1;
                }

                // 令和6年4月1日以降改正対応
                if (bR60301Format)
                {
                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                }
                else
                {
                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                }

                grdTWND_SelectionChanged(grdTWND, null);
            }
        }
        /// <summary>
        /// Releasing a key without Shift hides the shift bar and reapplies the input or display
        /// layout, based on whether the input frame is visible.
        /// </summary>
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            if (!e.Shift)
            {
                pnFunctionBarShift.Visible = false;
                if (pnInputFrame.Visible) //入力モード
                {
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
                else //表示モードの時
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
            }

            // The function bar is masked on the trailing empty row (index >= lstData.Count). On a
            // data row it is unmasked, except when F5 or F6 reads "貼り付け", a pending paste, where
            // the mask is left as it is. This check runs on every key release, and it needs
            // grdTWND to have a current row.
            if (grdTWND.CurrentRow.Index >= lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            else if (!String.Equals(btnF5Disp.Text, "貼り付け") && !String.Equals(btnF6Disp.Text, "貼り付け"))
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }
        }
    }
}
