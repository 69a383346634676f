/*
 * Shows one list of records in a grid with a function-key bar above it, an input panel, and a
 * running total below. On load, TWND_FormLoading reads a stored value to pick between an
 * eight-column layout (with a registration-number column) and a seven-column layout, then loads
 * the records into lstData. It then positions the function bars and sizes the grid, fills it
 * through DataToView, shows nTotalValue, and opens or hides the input panel. When there are no
 * records, the input bar and input panel come up and the grid is disabled; otherwise the display
 * bar is shown and the grid gets focus. The OnTWNDF handlers send each function key to whichever
 * bar is visible, and RecordSeqUpdate writes the current list order back to storage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8Main.ControlHelper;
using AccOpt8DAL;

namespace AccOpt8Main
{
    public partial class F04TWND : Form
    {
        #region メンバ定数
        /// <summary>
        /// Win32 message identifiers, named and valued as the standard constants for a child-window
        /// notification, a left-button press in the client area, and a left-button press in the
        /// non-client area.
        /// </summary>
        private const Int32 WM_PARENTNOTIFY = 0x210;
        private const Int32 WM_LBUTTONDOWN = 0x201;
        private const int WM_NCLBUTTONDOWN = 0xA1;
        #endregion
        /// <summary>
        /// Three function bars (display, input, shift) with their own F1–F12 buttons.
        /// InitFunctionbarMenu stacks all three at the panel origin, and the OnTWNDF handlers test
        /// Visible to choose which bar's button to press.
        /// </summary>
        private System.Windows.Forms.Panel pnFunctionBarDisp;
        private System.Windows.Forms.Button btnF12Disp;
        private System.Windows.Forms.Button btnF11Disp;
        private System.Windows.Forms.Button btnF10Disp;
        private System.Windows.Forms.Button btnF9Disp;
        private System.Windows.Forms.Button btnF8Disp;
        private System.Windows.Forms.Button btnF7Disp;
        private System.Windows.Forms.Button btnF6Disp;
        private System.Windows.Forms.Button btnF5Disp;
        private System.Windows.Forms.Button btnF4Disp;
        private System.Windows.Forms.Button btnF3Disp;
        private System.Windows.Forms.Button btnF2Disp;
        private System.Windows.Forms.Button btnF1Disp;
        private System.Windows.Forms.Panel pnFunctionBarInput;
        private System.Windows.Forms.Button btnF12Input;
        private System.Windows.Forms.Button btnF11Input;
        private System.Windows.Forms.Button btnF10Input;
        private System.Windows.Forms.Button btnF9Input;
        private System.Windows.Forms.Button btnF8Input;
        private System.Windows.Forms.Button btnF7Input;
        private System.Windows.Forms.Button btnF6Input;
        private System.Windows.Forms.Button btnF5Input;
        private System.Windows.Forms.Button btnF4Input;
        private System.Windows.Forms.Button btnF3Input;
        private System.Windows.Forms.Button btnF2Input;
        private System.Windows.Forms.Button btnF1Input;
        private System.Windows.Forms.Panel pnFunctionBarShift;
        private System.Windows.Forms.Button btnF12Shift;
        private System.Windows.Forms.Button btnF11Shift;
        private System.Windows.Forms.Button btnF10Shift;
        private System.Windows.Forms.Button btnF9Shift;
        private System.Windows.Forms.Button btnF8Shift;
        private System.Windows.Forms.Button btnF7Shift;
        private System.Windows.Forms.Button btnF6Shift;
        private System.Windows.Forms.Button btnF5Shift;
        private System.Windows.Forms.Button btnF4Shift;
        private System.Windows.Forms.Button btnF3Shift;
        private System.Windows.Forms.Button btnF2Shift;
        private System.Windows.Forms.Button btnF1Shift;
        private System.Windows.Forms.Panel pnMainFrame;
        /// <summary>
        /// Caption labels that InitFunctionbarMenu places one pixel right of and one pixel below
        /// each display-bar button; the grid's top is measured from lblF1.
        /// </summary>
        private System.Windows.Forms.Label lblF12;
        private System.Windows.Forms.Label lblF11;
        private System.Windows.Forms.Label lblF10;
        private System.Windows.Forms.Label lblF9;
        private System.Windows.Forms.Label lblF8;
        private System.Windows.Forms.Label lblF7;
        private System.Windows.Forms.Label lblF6;
        private System.Windows.Forms.Label lblF5;
        private System.Windows.Forms.Label lblF4;
        private System.Windows.Forms.Label lblF3;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Main record grid; InitDataGridView gives it one row per record plus one trailing row.
        /// </summary>
        private System.Windows.Forms.DataGridView grdTWND;        
        private System.Windows.Forms.GroupBox grbxTotalFrame;
        private System.Windows.Forms.Label lblTotal;        
        private System.Windows.Forms.Label LTotal0;
        private System.Windows.Forms.Panel pnInputFrame;
        private System.Windows.Forms.DataGridView grdInputControls;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        /// <summary>
        /// Input-panel fields. InitDataGridView sets their byte limits, and imText3 is hidden and
        /// disabled in the seven-column layout.
        /// </summary>
        private MaxByteLengthTextBox imText2;
        private CurrencyTextBox cTxtMoney;
        private MaxByteLengthTextBox imText0;
        private MaxByteLengthTextBox imText1;
        private MaxByteLengthTextBox imText3;
        private System.Windows.Forms.ComboBox Combo1;
        private System.Windows.Forms.ComboBox Combo0;
        private System.Windows.Forms.PictureBox ptbxHoka;
        private System.Windows.Forms.Timer Dotimer;
        /// <summary>
        /// Combo identifiers looked up in CreateGrdInputControls for the two combo boxes. OnTWNDF2
        /// passes them to the selection dialog, so they are only valid after the input controls
        /// have been built.
        /// </summary>
        private byte nCbxKindID = 0;
        private byte nCbxRelateID = 0;
        private bool bHokaCheck = false;
        /// <summary>
        /// Row index that GridRowMoveUp and GridRowMoveDown compute and clamp before moving the
        /// current cell; reset to 0 on every load and reload.
        /// </summary>
        private int nGrdRowIdx = 0;
        /// <summary>
        /// Zeroed before DataToView runs and shown in lblTotal right after it, formatted with
        /// thousands separators and no decimals, e.g. 1234567 shows as "1,234,567".
        /// </summary>
        private decimal nTotalValue = 0;
        private int nCopyOrMoveRow = -1;
        private int nBeforeCurrentRowIndex = 0;
        private bool bCopyOrMove = false;
        private bool bDoTimer = true;
        private bool bInsertRow = false;
        /// <summary>
        /// When true, load and reload skip the window-state setup so the window keeps its current
        /// size and state.
        /// </summary>
        private bool bSorting = false;
        private bool bFirstClickTextBox = true;
        private F04T objCopyOrMoveData = null;
        private String strLastFocusControl = String.Empty;
        private String strLastFocusButton = String.Empty;
        private bool bEscFrameInput = false;
        /// <summary>
        /// Records in display order; null until InitListData or InitListDataSort runs.
        /// InitFunctionbarMenu, InitDataGridView and InitInputFrame read its Count, so it must be
        /// loaded before any of them.
        /// </summary>
        private List<F04T> lstData = null;
        public List<IFMT> m_lst_IFMT = new List<IFMT>();
        private ContextMenuStrip cntxtRightMenu;
        private System.Windows.Forms.ToolStripMenuItem mnu_Hoka;
        private System.Windows.Forms.ToolStripMenuItem mnu_UPDATE;
        private System.Windows.Forms.ToolStripMenuItem mnu_ADD;
        private System.Windows.Forms.ToolStripMenuItem mnu_DELETE;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnu_COPY;
        private System.Windows.Forms.ToolStripMenuItem mnu_MOVE;
        private System.Windows.Forms.ToolStripMenuItem mnu_SET;
        private System.Windows.Forms.ToolStripMenuItem mnu_INSERT;
        private System.Windows.Forms.ToolStripMenuItem mnu_PRINT;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnu_MINITOTAL;
        private System.Windows.Forms.ToolStripMenuItem mnu_SORT;
        private System.Windows.Forms.ToolStripMenuItem mnu_RESET;
        private System.Windows.Forms.ToolStripMenuItem mnu_SAVE;
        private System.Windows.Forms.ToolStripMenuItem mnu_CANCEL;
        private System.Windows.Forms.ToolStripMenuItem mnu_CHECK;
        private System.Windows.Forms.ToolStripMenuItem mnu_INITCB20;
        private System.Windows.Forms.ContextMenuStrip cntxtInputRightMenu;
        private Color objHeaderColor = Color.FromArgb(255, 121, 125, 127);
        int nLast_X = -1;
        int nLast_Y = -1;
        int nNewPosIdx = -1;
        int _clicks = 0;
        Timer _timer = new Timer();
        private MaxByteLengthTextBox txtMaxByteLengthSubTextBox;
        private Panel paneMaxLengthSubTextBox;
        private Label labelImText1;
        private Label labelImText0;
        private Label labelcTxtMoney;
        private Label labelImText2;
        private Label labelImText3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputColumn0;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputColumn2;
        private System.Windows.Forms.DataGridViewComboBoxColumn InputColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputColumn7;
        /// <summary>
        /// Combo texts. OnTWNDF2 copies the focused combo's text into the "current" field before
        /// opening the dialog, and OnTWNDF3 clears the last kind text.
        /// </summary>
        private String strCurrentCbxKindData = String.Empty;
        private String strLastCbxKindData = String.Empty;
        private String strCurrentCbxRelateData = String.Empty;
        private String strLastCbxRelateData = String.Empty;
        private bool bMaxByteLengthTextBoxIsChange = false;
        private String strFocusBeforeLastFocusControl = String.Empty;
        /// <summary>
        /// Chooses the eight-column layout with the registration number when true and the
        /// seven-column layout when false. It is recomputed at form load, before any layout code
        /// reads it.
        /// </summary>
        public bool bR60301Format = true;
        private System.ComponentModel.IContainer components = null;

        #region フォーム初期化・終了
        /// <summary>
        /// Builds only the designer controls; data loading and layout wait for the load handler.
        /// </summary>
        public F04TWND()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// The shift bar always starts hidden. Which of the other two bars shows depends only on
        /// whether lstData has records, so lstData must already be loaded.
        /// </summary>
        private void InitFunctionbarMenu()
        {
            pnFunctionBarShift.Top = 0;
            pnFunctionBarShift.Left = 0;
            pnFunctionBarShift.Visible = false;

            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;

            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;

            // With no records there is nothing to browse, so the input bar is shown;
            // InitInputFrame opens the matching input panel for the same case.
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

            //見出し行の値をセットする。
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
        /// Sizes and styles the grid from the system font and the chosen layout, and applies the
        /// input-field limits that belong to that layout. It reads lblF1.Bottom, so
        /// InitFunctionbarMenu must run first.
        /// </summary>
        private void InitDataGridView()
        {
            // グリッドビューに設定する
            grdTWND.RowCount = lstData.Count + 1;

            grdTWND.Left = btnF1Disp.Left;
            grdTWND.Top = lblF1.Bottom + 10;
            grdTWND.Width = pnMainFrame.Width;
            // When the list is empty the input panel sits under the grid, so its height is also
            // subtracted; both branches keep a 30-pixel margin.
            if (lstData.Count == 0)
            {
                grdTWND.Height = pnMainFrame.Height
                    - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
            }
            else
            {
                grdTWND.Height = pnMainFrame.Height
                    - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height - 30;
            }

            //文字フォントをセットする
            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            // Tall enough for two lines of header text plus 2 pixels; fixing the size stops the
            // grid from resizing the headers itself.
            grdTWND.ColumnHeadersHeight = ADX8Dlg.objSysFont.Height * 2 + 2;
            grdTWND.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            grdTWND.ColumnHeadersVisible = true;
            grdTWND.ColumnHeadersDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdTWND.RowsDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            // Each row is one font line plus 6 pixels of padding.
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;
            //項目名を直接指定しているのでここに記述する。ソートさせないように修正の2
            foreach (DataGridViewColumn col in grdTWND.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            // The seven percentages add up to 91, and Column7 takes the remainder so the columns
            // always fill the grid width despite integer truncation. At width 1000 that is 50,
            // 100, 150, 180, 200, 130 and 100, leaving 90 for Column7.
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
                //数値文字等桁数をセットする。
                Column0.Width = grdTWND.Width * 5 / 100;    //科目種別
                Column1.Width = grdTWND.Width * 10 / 100;   //科目
                Column2.Width = grdTWND.Width * 15 / 100;   //登録番号(法人番号)
                Column3.Width = grdTWND.Width * 18 / 100;   //相手先名称（氏名）
                Column4.Width = grdTWND.Width * 20 / 100;   //相手先所在地（住所）
                Column5.Width = grdTWND.Width * 13 / 100;   //法人代表者との関係
                Column6.Width = grdTWND.Width * 10 / 100;   //期末現在高
                Column7.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width
                    - Column3.Width - Column4.Width - Column5.Width - Column6.Width; //摘要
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
                Column7.HeaderText = String.Empty;
                //数値文字等桁数をセットする。
                Column0.Width = grdTWND.Width * 5 / 100;    //科目種別
                Column1.Width = grdTWND.Width * 12 / 100;   //科目
                Column2.Width = grdTWND.Width * 20 / 100;   //相手先名称（氏名）
                Column3.Width = grdTWND.Width * 25 / 100;   //相手先所在地（住所）
                Column4.Width = grdTWND.Width * 13 / 100;   //法人代表者との関係
                Column5.Width = grdTWND.Width * 15 / 100;   //期末現在高
                Column6.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width
                    - Column3.Width - Column4.Width - Column5.Width;    //摘要
                Column7.Width = 0;  //摘要のオーバー分
                Column7.Visible = false;
            }

            #region テキストボックスの入力桁数を設定します。
            //登録番号は14byte
            if (bR60301Format)
            {
                imText3.MaxLength = 14;
                imText3.MaxByteLength = 14;
            }
            else
            {
                // A limit of 0 plus hiding and disabling both the box and its label keeps the
                // registration field out of the seven-column layout entirely.
                imText3.MaxLength = 0;
                imText3.MaxByteLength = 0;
                imText3.Visible = false;
                imText3.Enabled = false;
                labelImText3.Visible = false;
                labelImText3.Enabled = false;
            }
            // Byte limits for the two text fields and a 14-character limit for the amount field
            // apply to both layouts.
            imText0.MaxByteLength = 32;
            imText1.MaxByteLength = 60;   //相手先所在地（住所）
            cTxtMoney.MaxLength = 14;
            #endregion

            grdTWND.ScrollBars = ScrollBars.Vertical;

            // While visual styles are on, WinForms ignores custom header cell styles, so this must
            // be off for the selection colours and the grey row headers below to take effect.
            grdTWND.EnableHeadersVisualStyles = false;
            //項目名が反転しなようにする。
            this.grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor
                = System.Drawing.SystemColors.Control;
            this.grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor
                = System.Drawing.SystemColors.ControlText;
            //ノードヘッダーの色を変更する（全行）
            DataGridViewCellStyle objCellStyle = grdTWND.RowHeadersDefaultCellStyle;
            // This is the grid's shared row-header default style object, so the grey applies to
            // every row header and not only to row 0.
            objCellStyle.BackColor = Color.Gray;
            grdTWND.Rows[0].HeaderCell.Style = objCellStyle;
            Common.SetGridBackground(grdTWND, 1);
        }

        /// <summary>
        /// Clears the input panel for a fresh entry, with the amount set to "0". Setting
        /// SelectedIndex to 0 needs each combo to hold at least one item, or the assignment throws.
        /// </summary>
        private void InitInputData()
        {
            ptbxHoka.Image = null;
            Combo0.Focus();
            Combo0.SelectedIndex = 0;
            imText3.Text = null;
            imText0.Text = null;
            imText1.Text = null;
            Combo1.SelectedIndex = 0;
            cTxtMoney.Text = "0";   //金額は初期値が"0"となっていること
            imText2.Text = null;
        }

        /// <summary>
        /// Branches on record count. With records, the panel is parked and hidden and the grid
        /// takes focus. With none, the input controls are built and the panel opens at once, so the
        /// user can type the first record.
        /// </summary>
        private void InitInputFrame()
        {
            if (lstData.Count > 0)
            {
                // Only the X of 2 survives from this Location; the next line recomputes Top so the
                // panel's bottom sits 10 pixels above the total box inside the main frame.
                pnInputFrame.Location = new Point(2, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height);
                pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 10;
                pnInputFrame.Visible = false;
                grdTWND.Enabled = true;
                grdTWND.Focus();
            }
            else
            {
                // Order matters: the combos get their data sources in CreateGrdInputControls
                // before InitInputData sets their SelectedIndex.
                CreateGrdInputControls();
                pnInputFrame.Visible = true;
                grdTWND.Enabled = false;
                pnInputFrame.BringToFront();
                InitInputData();
            }
        }
        
        /// <summary>
        /// Builds the input panel's header strip and binds both combo boxes to lists fetched for
        /// the current layout. It stores the combo identifiers in nCbxKindID and nCbxRelateID for
        /// the selection dialog.
        /// </summary>
        private void CreateGrdInputControls()
        {
            List<CBIT> lstData1 = null;
            List<CBIT> lstData2 = null;
            byte nComboID = 0;

            // The panel matches the grid's width, and the grid moves to X 2, the same X that
            // InitInputFrame gives the panel, so the input columns line up with the grid columns.
            pnInputFrame.Width = grdTWND.Width;

            grdTWND.Left = 2;
            grdTWND.Enabled = false;

            grdInputControls.EnableHeadersVisualStyles = false;
            grdInputControls.RowHeadersVisible = false;
            grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.ColumnHeadersDefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.ColumnHeadersHeight = ADX8Dlg.objSysFont.Height * 2 + 2;
            grdInputControls.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdInputControls.ColumnHeadersBorderStyle
                = DataGridViewHeaderBorderStyle.Single;
            grdInputControls.BorderStyle = BorderStyle.None;
            // The height equals the column-header height, so only the caption row of this grid is
            // visible.
            grdInputControls.Height = ADX8Dlg.objSysFont.Height * 2 + 2;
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
                InputColumn7.HeaderText = null;
            }

            // Removing each handler before adding it keeps a single subscription even when this
            // method runs again on a later load or reload.
            imText0.GotFocus -= this.Combo_GotFocus;
            imText0.GotFocus += this.Combo_GotFocus;
            imText1.GotFocus -= this.Combo_GotFocus;
            imText1.GotFocus += this.Combo_GotFocus;
            cTxtMoney.GotFocus -= this.Combo_GotFocus;
            cTxtMoney.GotFocus += this.Combo_GotFocus;
            imText2.GotFocus -= this.Combo_GotFocus;
            imText2.GotFocus += this.Combo_GotFocus;
            // The registration box is only hooked up in the eight-column layout, because the other
            // layout hides and disables it.
            if (bR60301Format)
            {
                imText3.GotFocus -= this.Combo_GotFocus;
                imText3.GotFocus += this.Combo_GotFocus;
            }
            // DataGridView のすべての項目をソートしなようにする。
            foreach (DataGridViewColumn col in grdInputControls.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // 科目種別用のコンボボックスを作成する
            if (bR60301Format)
            {
                // The second argument is the header position of the column: index 1 is the subject
                // column in both layouts. The relation column is index 5 here but index 4 in the
                // seven-column layout, because that layout has no registration column.
                nComboID = AccOpt8BLL.IFMT_BLL.GetComboIDByColumnIdx(2600, 1);
                nCbxKindID = nComboID;
                lstData1 = AccOpt8BLL.CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nComboID);
                // Items come from the fetched list. The combo shows CBIT_ListName and returns
                // CBIT_ListNo as its value, and Cbx_GotFocus is subscribed once by removing it
                // before adding it.
                Combo0.DataSource = lstData1;
                Combo0.DisplayMember = "CBIT_ListName";
                Combo0.ValueMember = "CBIT_ListNo";
                Combo0.GotFocus -= this.Cbx_GotFocus;
                Combo0.GotFocus += this.Cbx_GotFocus;

                // 法人の代表者との関係のコンボボックスを作成する
                nComboID = AccOpt8BLL.IFMT_BLL.GetComboIDByColumnIdx(2600, 5);
                nCbxRelateID = nComboID;
                lstData2 = AccOpt8BLL.CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nComboID);
                Combo1.DataSource = lstData2;
                Combo1.DisplayMember = "CBIT_ListName";
                Combo1.ValueMember = "CBIT_ListNo";
                Combo1.GotFocus -= this.Cbx_GotFocus;
                Combo1.GotFocus += this.Cbx_GotFocus;
            }
            else
            {
                // 科目種別用のコンボボックスを作成する
                nComboID = AccOpt8BLL.IFMT_BLL.GetComboIDByColumnIdx(4, 1);
                nCbxKindID = nComboID;
                lstData1 = AccOpt8BLL.CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nComboID);
                Combo0.DataSource = lstData1;
                Combo0.DisplayMember = "CBIT_ListName";
                Combo0.ValueMember = "CBIT_ListNo";
                Combo0.GotFocus -= this.Cbx_GotFocus;
                Combo0.GotFocus += this.Cbx_GotFocus;

                // 法人の代表者との関係のコンボボックスを作成する
                nComboID = AccOpt8BLL.IFMT_BLL.GetComboIDByColumnIdx(4, 4);
                nCbxRelateID = nComboID;
                lstData2 = AccOpt8BLL.CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nComboID);
                Combo1.DataSource = lstData2;
                Combo1.DisplayMember = "CBIT_ListName";
                Combo1.ValueMember = "CBIT_ListNo";
                Combo1.GotFocus -= this.Cbx_GotFocus;
                Combo1.GotFocus += this.Cbx_GotFocus;
            }
            InputControls_SizeChange();
        }

        /// <summary>
        /// Chooses between two queries by the utiwake identifier: a value of 4 uses GetData, and
        /// any other value queries by the fixed table name "F04T".
        /// </summary>
        private void InitListData()
        {
            if (ADX8Dlg.nUtiwakeID != 4)
            {
                lstData = AccOpt8BLL.F04T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.
                    nUtiwakeID, "F04T");
            }
            else
            {
                lstData = AccOpt8BLL.F04T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
            }
        }

        //-------------------------------------
        // イベント定義
        //-------------------------------------
        #region イベントハンドラ
        private void TWND_FormLoading(System.Object sender, System.EventArgs e)
        {
            // Compares a stored value with a fixed numeric threshold to pick the layout. It must
            // come first because every layout step below reads bR60301Format.
            this.bR60301Format = KDATDB.KDAT_DATT_DatAtEnd >= 20240301L;
            // The identifier is 1-based, so the list is read at one less; e.g. an identifier of 3
            // takes the title from element 2.
            this.Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
            //合計の初期化
            nTotalValue = 0;
            //データの読み込み
            InitListData();
            if (bSorting == false)
            {
                Common.InItWindowState(this);
            }
            //ファンクションバーの初期化
            InitFunctionbarMenu();
            //グリッドビューを初期化
            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();
            lblTotal.Text = String.Format("{0:N0}", nTotalValue);
            //入力画面スペースの初期化
            InitInputFrame();
            Common.SetGridBackground(grdTWND, 1);
            // Always valid, because the grid keeps at least its trailing row even with no records.
            grdTWND.CurrentCell = grdTWND[0, 0]; 
        }
        /// <summary>
        /// A "restore" caption on F11 means a sorted order is on screen. The caption goes back to
        /// "sort" and the current list order is saved through RecordSeqUpdate.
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
        /// Writes the list order to storage in two steps. First it deletes every stored row for
        /// this table, dataset and utiwake; then it reinserts each record with line numbers in
        /// steps of 100, e.g. 3 records become 100, 200 and 300. The local variable points to the
        /// same list as the field, so the new line numbers also change the in-memory records.
        /// </summary>
        private void RecordSeqUpdate()
        {
            List<F04T> lstData = this.lstData;

            int nUtiwakeIdx = ADX8Dlg.nUtiwakeID - 1;
            AccOpt8BLL.F04T_BLL.DeleteData(ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_TableName, ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_KDAT_No, ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_UtiwakeID);

            for (int i = 0; i < lstData.Count; i++)
            {
                lstData[i].F04T_LineNo = (i + 1) * 100;
                AccOpt8BLL.F04T_BLL.InsertData(lstData[i]);
            }

        }
        /// <summary>
        /// Replaces lstData with records in sorted order: the sort field numbers are looked up for
        /// this utiwake's edit and statement numbers, turned into a query, and the query is run.
        /// </summary>
        private void InitListDataSort()
        {
            int nUtiwakeIdx = ADX8Dlg.nUtiwakeID - 1;

            int stmtNo = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_STMT_No;

            lstData = new List<F04T>();

            string sortNo = AccOpt8BLL.STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_EditID, stmtNo);

            string sql = AccOpt8BLL.UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[nUtiwakeIdx], sortNo);

            lstData = AccOpt8BLL.F04T_BLL.GetDataBySort(sql);
        }
        /// <summary>
        /// Same sequence as the load handler, but it uses the sorted list. It does not recompute
        /// bR60301Format or reset the current cell. Outside sorting it first restores the window
        /// state saved in ADX8Dlg.
        /// </summary>
        private void TWND_ReLoad()
        {
            nTotalValue = 0;
            //データの読み込み
            InitListDataSort();
            if (bSorting == false)
            {
                this.WindowState = ADX8Dlg.formWindowState;
                Common.InItWindowState(this);
            }
            //ファンクションバーの初期化
            InitFunctionbarMenu();
            //グリッドビューを初期化
            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();
            lblTotal.Text = String.Format("{0:N0}", nTotalValue);
            //入力画面スペースの初期化
            InitInputFrame();
            Common.SetGridBackground(grdTWND, 1);
        }

        #region ファンクションバーのボタンを押した時の周りのイベント処理
        /// <summary>
        /// The display bar is checked first, so its button wins whenever that bar is visible.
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
        /// F2 acts only on the input bar while its F2 button is enabled. The function bar is masked
        /// while a selection dialog is open for whichever combo has focus, then unmasked when the
        /// dialog returns.
        /// </summary>
        private void OnTWNDF2()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF2Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                if (btnF2Input.Enabled == false)
                {
                    //何もしない
                }
                else
                {
                    //F2の後は他の入力動作ができないようにビジー状態にする
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        if (Combo0.Focused)
                        {
                            // The combo text is recorded before the dialog opens and passed to it,
                            // so the dialog opens with the current value.
                            strCurrentCbxKindData = Combo0.Text;
                            Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, 16);
                        }
                        if (Combo1.Focused)
                        {
                            strCurrentCbxRelateData = Combo1.Text;
                            Common.ShowN020Dialog(ref Combo1, nCbxRelateID, true, "法人代表者との関係", strCurrentCbxRelateData, 10);
                        }
                    }
                    else
                    {
                        if (Combo0.Focused)
                        {
                            strCurrentCbxKindData = Combo0.Text;
                            Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, 16);
                        }
                        if (Combo1.Focused)
                        {
                            strCurrentCbxRelateData = Combo1.Text;
                            Common.ShowN020Dialog(ref Combo1, nCbxRelateID, true, "法人代表者との関係", strCurrentCbxRelateData, 10);
                        }
                    }
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
            }
        }

        /// <summary>
        /// Clears the remembered kind text first. On the display bar F3 clicks its button; on the
        /// input bar it toggles the picture mark through PtbxHoka_Change.
        /// </summary>
        private void OnTWNDF3()
        {
            strLastCbxKindData = String.Empty;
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
        /// F4, F6, F7 and F9 act only when the display bar is visible; on the other bars these keys
        /// do nothing.
        /// </summary>
        private void OnTWNDF4()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF4Disp.PerformClick();
            }
        }

        /// <summary>
        /// On the display bar F5 clicks its display button; otherwise it clicks the shift-bar
        /// button if that bar is visible.
        /// </summary>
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
                // Focus moves to the button before the click, so the control that had focus loses
                // it before the click handler runs.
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

        /// <summary>
        /// On the input bar the flag is set before the click, so the F11 input click handler can
        /// tell that the click came from the key.
        /// </summary>
        private void OnTWNDF11()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF11Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                bEscFrameInput = true;
                btnF11Input.PerformClick();
            }
        }
        
        /// <summary>
        /// F12 clicks the display-bar button or the input-bar button, whichever bar is visible.
        /// </summary>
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
        #endregion

        /// <summary>
        /// Moves the current cell to the first column of the previous row, clamped at row 0; e.g.
        /// from row 0 the index becomes -1 and is clamped back to 0. It calls the selection handler
        /// directly with null event arguments. It does nothing while the grid is disabled, and it
        /// needs a current row.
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
        /// Moves to the first column of the next row, clamped at the last row, which is the
        /// trailing row. With 3 records RowCount is 4, so from row 3 the index 4 is clamped back to
        /// 3. The selection handler is then called directly, as in GridRowMoveUp.
        /// </summary>
        private void GridRowMoveDown()
        {
            if (grdTWND.Enabled)
            {
                nGrdRowIdx = grdTWND.CurrentRow.Index + 1;

                if (nGrdRowIdx >= grdTWND.RowCount - 1)
                {
                    nGrdRowIdx = grdTWND.RowCount - 1;
                }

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
        #endregion
        #endregion
        
    }
}
