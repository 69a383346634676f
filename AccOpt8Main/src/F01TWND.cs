/*
 * Shows one list of F01T records in the grid grdTWND, with an input frame of three combo boxes and
 * three text boxes, a function-key bar and a total label. TWND_FormLoading and TWND_ReLoad each
 * fill lstData, one in stored order and one in a sort order built as SQL, and then run the same
 * layout chain: function bars, grid, DataToView, total label, input frame. Whether lstData is
 * empty picks the mode: with no records the input bar and the input frame show and the grid is
 * disabled; otherwise the display bar shows and the frame is hidden. The OnTWNDF handlers route
 * each F-key to the matching button on whichever bar is visible. TWND_KeyUp and TWND_Resize
 * restore the layout and masking after Shift is released or the window changes size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using AccOpt8DAL;
using AccOpt8BLL;

namespace AccOpt8Main
{
    /// <summary>
    /// ↑↓◎機能 : 一連入力画面
    /// </summary>
    public partial class F01TWND : Form
    {
        //【D5S】
        private const int WM_PARENTNOTIFY = 0x0210;
        private const int WM_LBUTTONDOWN = 0x0201;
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
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private MaxByteLengthTextBox imText1;
        private CurrencyTextBox cTxtMoney;
        private ComboBox Combo2;
        private ComboBox Combo1;
        private ComboBox Combo0;
        private MaxByteLengthTextBox imText0;
        private DataGridViewComboBoxColumn InputColumn1;
        private DataGridViewComboBoxColumn InputColumn2;
        private DataGridViewComboBoxColumn InputColumn3;
        private DataGridViewTextBoxColumn InputColumn4;
        private DataGridViewTextBoxColumn InputColumn5;
        private DataGridViewTextBoxColumn InputColumn6;
        private System.Windows.Forms.Timer Dotimer;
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
        private ContextMenuStrip cntxtInputRightMenu;
        private MaxByteLengthTextBox txtMaxByteLengthSubTextBox;
        private Panel paneMaxLengthSubTextBox;
        private Label labelImText0;
        private Label labelcTxtMoney;
        private Label labelImText1;

        /// <summary>
        /// Combo IDs for the kind, bank and branch lists. CreateGrdInputControls fills them from
        /// IFMT_BLL and OnTWNDF2 passes them to ShowN020Dialog, so F2 only works after the input
        /// frame has been built.
        /// </summary>
        private byte nCbxKindID = 0;
        private byte nCbxBankID = 0;
        private byte nCbxBranchID = 0;
        /// <summary>
        /// Target row for GridRowMoveUp/GridRowMoveDown. Each load and reload resets it to 0.
        /// </summary>
        private int nGrdRowIdx = 0;
        /// <summary>
        /// Running total for the load. It is zeroed before the list is fetched and shown with
        /// "{0:N0}", so 1234567 displays as "1,234,567" under a culture that uses comma group
        /// separators.
        /// </summary>
        private decimal nTotalValue = 0;
        /// <summary>
        /// -1 means that no row has been picked as the source of a copy or move.
        /// </summary>
        private int nCopyOrMoveRow = -1;//移動と複写の時のrowIndex
        private int nBeforeCurrentRowIndex = 0;//【D5S20240306】
        private bool bCopyOrMove = false;//移動フラグ
        private bool bDoTimer = true;//ダブルクリックフラグ
        private bool bInsertRow = false;//確定行追加フラグ
        //【D5U20240315】
        private bool bSorting = false;
        //入力枠のテキストボックス
        private bool bFirstClickTextBox = true;

        private F01T objCopyOrMoveData = null;//移動と複写の時の対象データ
        /// <summary>
        /// Holds a control name, not a reference. TWND_Resize looks it up again with Controls.Find,
        /// so the name must match an existing MaxByteLengthTextBox.
        /// </summary>
        private string strLastFocusControl = string.Empty;//最後にフォーカスのあったコントロール名
        private string strLastFocusButton = string.Empty;//最後に押されたボタン
        private bool bEscFrameInput = false;//選択行のオプションを実行してのＥｓｃ or Ｆエンドを押して

        /// <summary>
        /// Stays null until InitListData or InitListDataSort runs. InitFunctionbarMenu,
        /// InitDataGridView and InitInputFrame all read lstData.Count, so the list must be loaded
        /// before any of them.
        /// </summary>
        private List<F01T> lstData = null;     //一連のリストデータ
        public List<IFMT> m_lst_IFMT = new List<IFMT>();

        //色変更
        private Color objHeaderColor = Color.FromArgb(255, 121, 125, 127);

        /// <summary>
        /// -1 means that no insert position is pending.
        /// </summary>
        private int nNewPosIdx = -1;//複写追加先行IDX。

        int _clicks = 0;
        System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Combo text captured just before the N020 dialog opens, passed to it as the text for a
        /// new row.
        /// </summary>
        private string strCurrentCbxBankData = string.Empty;
        private string strCurrentCbxBranchData = string.Empty;
        private string strCurrentCbxKindData = string.Empty;
        /// <summary>
        /// The "last" combo values, which OnTWNDF3 clears together.
        /// </summary>
        private string strLastCbxBankData = string.Empty;
        private string strLastCbxBranchData = string.Empty;
        private string strLastCbxKindData = string.Empty;
        private bool bMaxByteLengthTextBoxIsChange = false;
        private string strFocusBeforeLastFocusControl = string.Empty;
        /// <summary>
        /// Designer component container, filled by InitializeComponent.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// ★機　能：コンストラクタ
        /// </summary>
        public F01TWND()
        {
            // Creates every designer control held in the fields above. No other method here may
            // run before it.
            InitializeComponent();
        }

        /// <summary>
        /// ★機　能：ファンクションバーの利用可能な状態を設定する
        /// <para>備  考：なし</para>
        /// </summary>
        private void InitFunctionbarMenu()
        {
            //一連の状態により非表示で表示するファンクションバーを決定する。
            pnFunctionBarShift.Top = 0;
            pnFunctionBarShift.Left = 0;
            // The Shift bar starts hidden. TWND_KeyUp hides it again whenever Shift is not held.
            pnFunctionBarShift.Visible = false;

            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;

            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;

            // The three bars share position (0,0), so exactly one of the Disp and Input bars is
            // made visible. An empty list means the screen opens straight into entry.
            if (lstData.Count == 0)
            {
                //データがない場合(入力時)
                pnFunctionBarDisp.Visible = false;
                pnFunctionBarInput.Visible = true;
            }
            else
            {
                //データがある場合(表示時)
                pnFunctionBarDisp.Visible = true;
                pnFunctionBarInput.Visible = false;
            }

            //機能ボタンのラベルを表示する位置を設定する。
            lblF1.Left = (btnF1Disp.Left + 1);
            // Each caption label sits 1 px right of and 1 px below its Disp button. Only the Disp
            // buttons are used as anchors, because all bars share the same origin.
            lblF1.Top = (btnF1Disp.Bottom + 1);
            lblF2.Left = (btnF2Disp.Left + 1);
            lblF2.Top = (btnF2Disp.Bottom + 1);
            lblF3.Left = (btnF3Disp.Left + 1);
            lblF3.Top = (btnF3Disp.Bottom + 1);
            lblF4.Left = (btnF4Disp.Left + 1);
            lblF4.Top = (btnF4Disp.Bottom + 1);
            lblF5.Left = (btnF5Disp.Left + 1);
            lblF5.Top = (btnF5Disp.Bottom + 1);
            lblF6.Left = (btnF6Disp.Left + 1);
            lblF6.Top = (btnF6Disp.Bottom + 1);
            lblF7.Left = (btnF7Disp.Left + 1);
            lblF7.Top = (btnF7Disp.Bottom + 1);
            lblF8.Left = (btnF8Disp.Left + 1);
            lblF8.Top = (btnF8Disp.Bottom + 1);
            lblF9.Left = (btnF9Disp.Left + 1);
            lblF9.Top = (btnF9Disp.Bottom + 1);
            lblF10.Left = (btnF10Disp.Left + 1);
            lblF10.Top = (btnF10Disp.Bottom + 1);
            lblF11.Left = (btnF11Disp.Left + 1);
            lblF11.Top = (btnF11Disp.Bottom + 1);
            lblF12.Left = (btnF12Disp.Left + 1);
            lblF12.Top = (btnF12Disp.Bottom + 1);
        }

        /// <summary>
        /// ★機　能：一連のDataGridViewを表示する
        /// <para>備  考：なし</para>
        /// </summary>
        private void InitDataGridView()
        {
            //DataGridViewの行数を設定する。
            grdTWND.RowCount = lstData.Count + 1;

            //一連のDataGridViewを表示する位置を設定する。
            grdTWND.Left = btnF1Disp.Left;
            // Depends on lblF1 being positioned first, so InitFunctionbarMenu must run before this
            // method.
            grdTWND.Top = (lblF1.Bottom + 10);

            //【D5S20240305】出納帳ソート機能（請求書等の一連入力）
            //【D5U20240626】出納帳色替機能（請求書等の一連入力）
            grdTWND.Width = pnMainFrame.Width;

            // An empty list leaves room for the input frame as well. For example, with main frame
            // 600, display bar 40, label 20, input frame 80 and total box 50, the grid height is
            // 600-40-20-80-50-30 = 380; with data it would be 460.
            if (lstData.Count == 0)
            {
                //行追加ができるようInputInsert_SizeChange()に合わせて高さを調整する
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
            }
            else
            {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height - 30;
            }

            //グリッドフォント定義
            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;

            // Header height is two lines of the system font plus 2 px, so header text can wrap
            // onto a second line.
            grdTWND.ColumnHeadersHeight = ADX8Dlg.objSysFont.Height * 2 + 2;
            grdTWND.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdTWND.ColumnHeadersVisible = true;

            //字体設定
            grdTWND.ColumnHeadersDefaultCellStyle.Font = ADX8Dlg.objSysFont;

            //一連のDataGridViewの行にフォントを設定する。
            grdTWND.RowsDefaultCellStyle.Font = ADX8Dlg.objSysFont;

            //行の高さを設定する。
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;

            // Clicking a header does not sort the grid. Ordering comes only from the sort query in
            // InitListDataSort.
            foreach (DataGridViewColumn col in grdTWND.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;

                //見出し部テキストの配置設定を中央に設定する。
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            //見出し部テキストを設定する。
            Column1.HeaderText = "金融機関名";
            Column2.HeaderText = "支店名";
            Column3.HeaderText = "種類";
            Column4.HeaderText = "口座番号";
            Column5.HeaderText = "期末現在高";
            Column6.HeaderText = "摘要";

            //列の幅を一連の領域いっぱいに設定する。
            Column1.Width = grdTWND.Width * 18 / 100;
            // Integer percentages of the grid width; the sixth column takes the remainder.
            Column2.Width = grdTWND.Width * 18 / 100;
            Column3.Width = grdTWND.Width * 18 / 100;
            Column4.Width = grdTWND.Width * 13 / 100;
            Column5.Width = grdTWND.Width * 14 / 100;
            // Taking the remainder absorbs integer-division loss. At width 1001 the first five
            // columns are 180, 180, 180, 130 and 140, leaving 191 for the sixth, so the columns
            // always fill the full width.
            Column6.Width = grdTWND.Width - Column1.Width - Column2.Width - Column3.Width - Column4.Width - Column5.Width;

            //入力枠設定
            imText0.MaxLength = 14;     //口座番号
            imText0.MaxByteLength = 14; //口座番号
            cTxtMoney.MaxLength = 14;   //期末現在高
            imText1.MaxLength = 40;     //摘要(枠)全角/半角スペースも入力可能
            imText1.MaxByteLength = 40; //摘要(枠)半角40文字/全角20文字

            //DataGridViewのスクロールバーの表示方式を縦のみ常に表示するように設定する。
            grdTWND.ScrollBars = ScrollBars.Vertical;

            // Must be false, or the OS visual style overrides the header colours set below.
            grdTWND.EnableHeadersVisualStyles = false;

            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Control;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;

            // This is the shared row-header default style, not a copy. Setting Gray here affects
            // every row header that has no style of its own.
            DataGridViewCellStyle row = grdTWND.RowHeadersDefaultCellStyle;
            row.BackColor = Color.Gray;

            // Row 0 always exists because RowCount is the record count plus one, so this holds
            // even for an empty list.
            grdTWND.Rows[0].HeaderCell.Style = row;

            //【D5S】Append
            Common.SetGridBackground(grdTWND, 1);

        }

        /// <summary>
        /// ★機　能：表示時の一連入力枠を表示する
        /// <para>備  考：なし</para>
        /// </summary>
        private void InitInputData()
        {
            // The cursor starts on the first combo, the bank name.
            Combo0.Focus();

            //コンボボックス
            Combo0.SelectedIndex = 0;
            // Setting SelectedIndex to 0 throws ArgumentOutOfRangeException on a combo with no
            // items. CreateGrdInputControls therefore binds the lists before InitInputFrame calls
            // this method.
            Combo1.SelectedIndex = 0;
            Combo2.SelectedIndex = 0;

            //入力枠テキストボックス
            imText0.Text = null;    //口座番号
            // The amount box starts at "0" rather than blank, while the two free-text boxes are
            // cleared.
            cTxtMoney.Text = "0";   //期末現在高
            imText1.Text = null;    //摘要
        }

        /// <summary>
        /// ★機　能：一連入力枠の位置とグリッドの位置を調整する
        /// <para>備  考：なし</para>
        /// </summary>
        private void InitInputFrame()
        {
            // With records present the frame is only placed and hidden, and focus goes to the
            // grid.
            if (lstData.Count > 0)
            {
                //一連一覧のデータ表示時
                pnInputFrame.Location = new Point(2, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height);

                // Replaces the Y from the Location above: the frame sits 10 px above the total box
                // at the bottom of the main frame, and only the X of 2 is kept.
                pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 10;
                pnInputFrame.Visible = false;
                grdTWND.Enabled = true;
                grdTWND.Focus();
            }
            else
            {
                //一連一覧のデータが0件
                CreateGrdInputControls();

                // With no records the frame is shown and the grid is disabled, so entry can happen
                // only in the frame.
                pnInputFrame.Visible = true;
                grdTWND.Enabled = false;

                // Keeps the frame drawn over the grid, whose area overlaps it.
                pnInputFrame.BringToFront();

                // Runs after CreateGrdInputControls so that the combos already have data sources
                // when their SelectedIndex is set.
                InitInputData();
            }
        }

        /// <summary>
        /// ★機　能：一連入力枠を表示する
        /// <para>備  考：なし</para>
        /// </summary>
        private void CreateGrdInputControls()
        {
            //入力枠位置
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 10;

            //OptionButtonやGrdのデータがない行を選択した際に
            //選択行がグレーアウトしてしまう回避策。
            grdTWND.Left = 2;

            // The grid stays disabled while the input frame is active.
            grdTWND.Enabled = false;

            grdInputControls.EnableHeadersVisualStyles = false;

            grdInputControls.RowHeadersVisible = false;

            grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;

            grdInputControls.ColumnHeadersDefaultCellStyle.Font = ADX8Dlg.objSysFont;

            grdInputControls.ColumnHeadersHeight = ADX8Dlg.objSysFont.Height * 2 + 2;
            grdInputControls.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdInputControls.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            grdInputControls.BorderStyle = BorderStyle.None;
            // The input grid is exactly as tall as its header, so it shows only the column titles
            // over the entry controls.
            grdInputControls.Height = (ADX8Dlg.objSysFont.Height * 2 + 2);

            //見出しの名称変更
            InputColumn1.HeaderText = "金融機関名";
            InputColumn2.HeaderText = "支店名";
            InputColumn3.HeaderText = "種類";
            InputColumn4.HeaderText = "口座番号";
            InputColumn5.HeaderText = "期末現在高";
            InputColumn6.HeaderText = "摘要";

            // Removing the handler before adding it keeps one subscription each time this method
            // runs again on a reload with an empty list.
            imText0.GotFocus -= Combo_GotFocus;
            imText0.GotFocus += Combo_GotFocus;
            cTxtMoney.GotFocus -= Combo_GotFocus;
            cTxtMoney.GotFocus += Combo_GotFocus;
            imText1.GotFocus -= Combo_GotFocus;
            imText1.GotFocus += Combo_GotFocus;

            foreach (DataGridViewColumn col in grdInputControls.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                //見出し部テキストの配置設定を中央に設定する。
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            byte byID;
            // Only lstCBIT2 is initialised; the other two get values from GetComboData before use.
            List<CBIT> lstCBIT0, lstCBIT1, lstCBIT2 = null;

            //一連IDによるコンボIDの取得
            byID = IFMT_BLL.GetComboIDByColumnIdx(1, 1);
            // Column indexes 1, 2 and 3 of list 1 give the bank, branch and kind combo IDs. Each
            // ID is stored for OnTWNDF2 and used to fetch that combo's items for the current
            // ADX8Dlg.nKDATNo.
            nCbxBankID = byID;
            lstCBIT1 = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, byID);
            Combo0.DataSource = lstCBIT1;
            Combo0.DisplayMember = "CBIT_ListName";
            // Items show CBIT_ListName, and SelectedValue yields CBIT_ListNo.
            Combo0.ValueMember = "CBIT_ListNo";
            Combo0.GotFocus -= Cbx_GotFocus;
            Combo0.GotFocus += Cbx_GotFocus;

            //一連IDによるコンボIDの取得
            byID = IFMT_BLL.GetComboIDByColumnIdx(1, 2);
            nCbxBranchID = byID;
            lstCBIT2 = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, byID);
            Combo1.DataSource = lstCBIT2;
            Combo1.DisplayMember = "CBIT_ListName";
            Combo1.ValueMember = "CBIT_ListNo";
            Combo1.GotFocus -= Cbx_GotFocus;
            Combo1.GotFocus += Cbx_GotFocus;

            //一連IDによるコンボIDの取得
            byID = IFMT_BLL.GetComboIDByColumnIdx(1, 3);
            nCbxKindID = byID;
            lstCBIT0 = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, byID);
            Combo2.DataSource = lstCBIT0;
            Combo2.DisplayMember = "CBIT_ListName";
            Combo2.ValueMember = "CBIT_ListNo";
            Combo2.GotFocus -= Cbx_GotFocus;
            // Same remove-then-add pattern as the text boxes, so a combo never fires Cbx_GotFocus
            // twice.
            Combo2.GotFocus += Cbx_GotFocus;

            //データグリッド項目配置
            InputControls_SizeChange();
        }

        /// <summary>
        /// ★機　能：初期リストデータの取得
        /// <para>備  考：なし</para>
        /// </summary>
        private void InitListData()
        {
            // List 1 uses GetData with the fixed ID 1; every other ID reads the "F01T" table by
            // KDAT number and list ID.
            switch (ADX8Dlg.nUtiwakeID)
            {
                case 1:
                    lstData = F01T_BLL.GetData(ADX8Dlg.nKDATNo, 1);
                    break;
                default:
                    lstData = F01T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F01T");
                    break;
            }
        }

        /// <summary>
        /// ★機　能：一連初期処理
        /// <para>備  考：なし</para>
        /// </summary>
        private void TWND_FormLoading(object sender, EventArgs e)
        {
            // lstKUIT is indexed from zero while nUtiwakeID starts at 1, so ID 1 reads element 0.
            this.Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
            // Cleared before DataToView so totals from an earlier load do not carry over.
            nTotalValue = 0;
            //一連データの取得
            InitListData();

            //【D5U】出納帳色替機能（請求書等の一連入力）
            if (!bSorting)
            {
                //ウィンドウの最大化ボタン状態の保存
                Common.InItWindowState(this);
            }

            // Function bars and labels come first, because the grid Top is taken from
            // lblF1.Bottom.
            InitFunctionbarMenu();

            nGrdRowIdx = 0;

            // Sizes the grid before the data is shown and before InitInputFrame, which reads
            // grdTWND.Height.
            InitDataGridView();

            DataToView();

            // Formatted only after DataToView, so the label reflects whatever that step has done
            // to nTotalValue.
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

            // Positions or shows the input frame depending on whether lstData is empty.
            InitInputFrame();

            //【D5S】出納帳ソート機能（請求書等の一連入力）
            //【D5U】出納帳色替機能（請求書等の一連入力）
            Common.SetGridBackground(grdTWND, 1); //グループで色替

            // Cell (0,0) always exists because the grid keeps one row beyond the records.
            grdTWND.CurrentCell = grdTWND[0, 0];
        }

        /// <summary>
        /// ★機　能：ソートリセットチェック
        /// <para>備  考：なし</para>
        /// </summary>
        private void SortResetCheck()
        {
            // A button caption of "元に戻す" marks the sorted state. The caption is set back to "並べ替え"
            // and the current order is written to the table.
            if (btnF11Disp.Text == "元に戻す")
            {
                btnF11Disp.Text = "並べ替え";

                RecordSeqUpdate();
            }
        }

        /// <summary>
        /// ★機　能：並び順を更新する（種類固定の場合使用）。
        /// <para>備  考：なし</para>
        /// </summary>
        private void RecordSeqUpdate()
        {
            // lstGrdData refers to lstData itself, so the line numbers set below also change the
            // in-memory records.
            List<F01T> lstGrdData = lstData;
            int nindex = ADX8Dlg.nUtiwakeID - 1;

            //台帳を一度クリアする。
            F01T_BLL.DeleteData(ADX8Dlg.lstKUIT[nindex].KUIT_TableName, ADX8Dlg.lstKUIT[nindex].KUIT_KDAT_No, ADX8Dlg.lstKUIT[nindex].KUIT_UtiwakeID);

            //台帳に再登録する。
            for (int i = 0; i < lstGrdData.Count; i++)
            {
                // Line numbers are renumbered as 100, 200, 300 and so on in list order, so the
                // saved order matches what is shown.
                lstGrdData[i].F01T_LineNo = (i + 1) * 100;
                F01T_BLL.InsertData(lstGrdData[i]);
            }
        }

        /// <summary>
        /// ★機　能：ソート順によるリストデータの取得
        /// <para>備  考：なし</para>
        /// </summary>
        private void InitListDataSort()
        {
            int nindex = ADX8Dlg.nUtiwakeID - 1;
            int nType = ADX8Dlg.lstKUIT[nindex].KUIT_STMT_No;

            lstData = new List<F01T>();

            // The field numbers for the sort key come from the list's edit ID and KUIT_STMT_No.
            // UchiwakeData_BLL turns them into a query, and F01T_BLL runs it.
            string strFNo = STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[nindex].KUIT_EditID, nType);

            //SQL文の生成
            string strSQL = UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[nindex], strFNo);

            lstData = F01T_BLL.GetDataBySort(strSQL);
        }

        /// <summary>
        /// ★機　能：一連再表示
        /// <para>備  考：なし</para>
        /// </summary>
        private void TWND_ReLoad()
        {
            //【D5S】出納帳ソート機能（請求書等の一連入力）
            nTotalValue = 0;
            //一連データの取得
            InitListDataSort();

            //【D5U】出納帳色替機能（請求書等の一連入力）
            if (!bSorting)
            {
                //ウィンドウの最大化ボタン状態の保存
                WindowState = ADX8Dlg.formWindowState;
                // WindowState is restored from ADX8Dlg.formWindowState before InItWindowState
                // runs; TWND_FormLoading does not restore it.
                Common.InItWindowState(this);
            }

            // Same layout chain as TWND_FormLoading, but this path does not reset CurrentCell to
            // (0,0).
            InitFunctionbarMenu();

            nGrdRowIdx = 0;

            InitDataGridView();

            DataToView();

            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

            InitInputFrame();

            //【D5S】出納帳ソート機能（請求書等の一連入力）
            //【D5U】出納帳色替機能（請求書等の一連入力）
            Common.SetGridBackground(grdTWND, 1); //グループで色替
        }

        /// <summary>
        /// ★機　能：一連Ｆ１処理
        /// <para>備  考：なし</para>
        /// </summary>
        private void OnTWNDF1()
        {
            // The display bar is checked before the input bar; since only one is visible after
            // InitFunctionbarMenu, at most one click fires.
            if (pnFunctionBarDisp.Visible)
            {
                //表示ファンクションの「Ｆ１」と一致している場合
                btnF1Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                //入力ファンクションの「Ｆ１」と一致している場合
                btnF1Input.PerformClick();
            }
        }

        /// <summary>
        /// ★機　能：一連Ｆ２処理
        /// <para>備  考：なし</para>
        /// </summary>
        private void OnTWNDF2()
        {
            // In input mode F2 also requires btnF2Input to be enabled. The bar is masked while the
            // dialog is open and unmasked after it.
            if (pnFunctionBarDisp.Visible)
            {
                //表示ファンクションの「Ｆ２」と一致している場合
                btnF2Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible && btnF2Input.Enabled)
            {
                //入力ファンクションの「Ｆ２」と一致している場合
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                //データ未入力指摘
                if (Combo2.Focused)
                {
                    // The dialog opens for whichever combo has focus, and that combo's current
                    // text is saved first.
                    strCurrentCbxKindData = Combo2.Text;
                    Common.ShowN020Dialog(ref Combo2, nCbxKindID, isShowAddAcountRow: true, strCollumnName: "種類", strAddAccountRowText: strCurrentCbxKindData);
                }
                else if (Combo0.Focused)
                {
                    strCurrentCbxBankData = Combo0.Text;
                    Common.ShowN020Dialog(ref Combo0, nCbxBankID, isShowAddAcountRow: true, strCollumnName: "金融機関名", strAddAccountRowText: strCurrentCbxBankData);
                }
                else if (Combo1.Focused)
                {
                    strCurrentCbxBranchData = Combo1.Text;
                    Common.ShowN020Dialog(ref Combo1, nCbxBranchID, isShowAddAcountRow: true, strCollumnName: "支店名", strAddAccountRowText: strCurrentCbxBranchData);
                }
                else
                {
                    // If no combo has focus, for example when a text box does, F2 falls back to
                    // the bank combo.
                    strCurrentCbxBankData = Combo0.Text;
                    Common.ShowN020Dialog(ref Combo0, nCbxBankID, isShowAddAcountRow: true, strCollumnName: "金融機関名", strAddAccountRowText: strCurrentCbxBankData);
                }
                // Unmasking runs after whichever dialog was opened, so the bar is left in
                // InputUnMaskMode.
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            }
        }

        /// <summary>
        /// ★機　能：一連Ｆ３処理
        /// <para>備  考：なし</para>
        /// </summary>
        private void OnTWNDF3()
        {
            //複写と移動の記憶を消す
            strLastCbxKindData = strLastCbxBranchData = strLastCbxBankData = string.Empty;

            // The three remembered combo values are cleared before the F3 dispatch, whichever bar
            // handles it.
            if (pnFunctionBarDisp.Visible)
            {
                //表示ファンクションの「Ｆ３」と一致している場合
                btnF3Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                //入力ファンクションの「Ｆ３」と一致している場合
                btnF3Input.PerformClick();
            }
        }

        /// <summary>
        /// ★機　能：一連Ｆ４処理
        /// <para>備  考：なし</para>
        /// </summary>
        private void OnTWNDF4()
        {
            // F4, F6, F7 and F9 act only while the display bar is visible; in input mode they do
            // nothing.
            if (pnFunctionBarDisp.Visible)
            {
                //表示ファンクションの「Ｆ４」と一致している場合
                btnF4Disp.PerformClick();
            }
        }

        /// <summary>
        /// ★機　能：一連Ｆ５処理
        /// <para>備  考：なし</para>
        /// </summary>
        private void OnTWNDF5()
        {
            // F5 goes to the display bar, or else to the Shift bar when that bar is showing.
            if (pnFunctionBarDisp.Visible)
            {
                //表示ファンクションの「Ｆ５」と一致している場合
                btnF5Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible)
            {
                //シフトファンクションの「Ｆ５」と一致している場合
                btnF5Shift.PerformClick();
            }
        }

        /// <summary>
        /// ★機　能：一連Ｆ６処理
        /// <para>備  考：なし</para>
        /// </summary>
        private void OnTWNDF6()
        {
            if (pnFunctionBarDisp.Visible)
            {
                //表示ファンクションの「Ｆ６」と一致している場合
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// ★機　能：一連Ｆ７処理
        /// <para>備  考：なし</para>
        /// </summary>
        private void OnTWNDF7()
        {
            if (pnFunctionBarDisp.Visible)
            {
                //表示ファンクションの「Ｆ７」と一致している場合
                btnF7Disp.PerformClick();
            }
        }

        /// <summary>
        /// ★機　能：一連Ｆ８処理
        /// <para>備  考：なし</para>
        /// </summary>
        private void OnTWNDF8()
        {
            if (pnFunctionBarDisp.Visible)
            {
                //表示ファンクションの「Ｆ８」と一致している場合
                btnF8Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible)
            {
                //シフトファンクションの「Ｆ８」と一致している場合
                btnF8Shift.Focus();
                // Focus moves to the Shift F8 button before the click is raised.
                btnF8Shift.PerformClick();
            }
        }

        /// <summary>
        /// ★機　能：一連Ｆ９処理
        /// <para>備  考：なし</para>
        /// </summary>
        private void OnTWNDF9()
        {
            if (pnFunctionBarDisp.Visible)
            {
                //表示ファンクションの「Ｆ９」と一致している場合
                btnF9Disp.PerformClick();
            }
        }

        /// <summary>
        /// ★機　能：一連Ｆ１１処理
        /// <para>備  考：なし</para>
        /// </summary>
        private void OnTWNDF11()
        {
            if (pnFunctionBarDisp.Visible)
            {
                //表示ファンクションの「Ｆ１１」と一致している場合
                btnF11Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                //入力ファンクションの「Ｆ１１」と一致している場合
                bEscFrameInput = true;

                // The flag is set before the click so that the F11 input handler can see that the
                // frame was left with Esc or F-end.
                btnF11Input.PerformClick();
            }
        }

        /// <summary>
        /// ★機　能：一連Ｆ１２処理
        /// <para>備  考：なし</para>
        /// </summary>
        private void OnTWNDF12()
        {
            // F12 goes to the display bar if it is visible, otherwise to the input bar.
            if (pnFunctionBarDisp.Visible)
            {
                //表示ファンクションの「Ｆ１２」と一致している場合
                btnF12Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                //入力ファンクションの「Ｆ１２」と一致している場合
                btnF12Input.PerformClick();
            }
        }

        /// <summary>
        /// ★機　能：一連行移動処理（上移動）
        /// <para>備  考：なし</para>
        /// </summary>
        private void GridRowMoveUp()
        {
            if (grdTWND.Enabled)
            {
                // Works only while the grid is enabled, which means not in empty-list input mode.
                nGrdRowIdx = (grdTWND.CurrentRow.Index - 1);

                // Clamps at the first row: from row 0 the target is -1, which becomes 0.
                if (nGrdRowIdx <= 0) { nGrdRowIdx = 0; }

                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

                // The selection handler is called directly with null event args, so it must not
                // depend on e.
                grdTWND_SelectionChanged(grdTWND, null);
            }
        }

        /// <summary>
        /// ★機　能：一連行移動処理（下移動）
        /// <para>備  考：なし</para>
        /// </summary>
        private void GridRowMoveDown()
        {
            if (grdTWND.Enabled)
            {
                nGrdRowIdx = (grdTWND.CurrentRow.Index + 1);

                // Clamps at the blank trailing row. With 3 records RowCount is 4, so moving down
                // from row 3 asks for 4 and is held at 3.
                if (nGrdRowIdx >= grdTWND.RowCount - 1)
                {
                    nGrdRowIdx = (grdTWND.RowCount - 1);
                }

                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

                grdTWND_SelectionChanged(grdTWND, null);
            }
        }

        /// <summary>
        /// ★機　能：一連を閉じる時、シフトキーを離した時の処理
        /// <para>備  考：なし</para>
        /// </summary>
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            // Whenever Shift is not held, the Shift bar is hidden and the layout matching the
            // frame's visibility is restored.
            if (e.Shift == false)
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

            // Index lstData.Count is the blank trailing row, which has no record, so
            // SelectMaskMode is applied.
            if (grdTWND.CurrentRow.Index >= lstData.Count)
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            else if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け")
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }
        }

        /// <summary>
        /// ★機　能：ウィンドウサイズ変更時の呼出し
        /// <para>備  考：なし</para>
        /// </summary>
        private void TWND_Resize(object sender, EventArgs e)
        {
            // If the sub text box has focus, focus goes back to the control named in
            // strLastFocusControl. Find(...)[0] throws if no such control exists, and the cast
            // throws if that control is not a MaxByteLengthTextBox.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }

            // Unlike InitInputFrame, this places the frame 20 px below the bar, label and grid
            // heights, at X 1.
            pnInputFrame.Location = new Point(1, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height + 20);

            //列の幅を一連の領域いっぱいに設定する。
            Column1.Width = grdTWND.Width * 18 / 100;
            // Same 18/18/18/13/14 percent split as InitDataGridView, with the sixth column taking
            // the remainder, so the columns follow the new width.
            Column2.Width = grdTWND.Width * 18 / 100;
            Column3.Width = grdTWND.Width * 18 / 100;
            Column4.Width = grdTWND.Width * 13 / 100;
            Column5.Width = grdTWND.Width * 14 / 100;
            Column6.Width = grdTWND.Width - Column1.Width - Column2.Width - Column3.Width - Column4.Width - Column5.Width;

            // The input-frame controls are laid out again after the column widths change.
            InputControls_SizeChange();
        }
    }
}
