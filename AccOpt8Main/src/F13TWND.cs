/*
 * Builds a Windows Forms entry screen for borrowing records. It has a function-key bar, a
 * six-column detail grid with a hand-painted two-tier header, and an input frame whose fields line
 * up under the grid's columns. Almost every layout choice depends on whether lstF13TData holds any
 * records. When it is empty, the input bar and input frame are shown and the grid is disabled.
 * Otherwise the display bar and an enabled grid are shown. Grid column widths are computed first,
 * and the input frame copies them, so InitDataGridView must run before InitInputFrame. Combo lists
 * come from the business layer and are bound through CBIT_ListName and CBIT_ListNo.
 */
namespace AccOpt8Main
{
    using AccOpt8DAL;
    using AccOpt8Main.ControlHelper;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class F13TWND : Form
    {
        private System.Windows.Forms.Panel pnMainFrame;
        
        /// <summary>
        /// One of three function-key bars placed at the same origin; InitFunctionbarMenu shows one
        /// of Disp or Input and always hides this Shift bar.
        /// </summary>
        private System.Windows.Forms.Panel pnFunctionBarShift;
        
        private System.Windows.Forms.Button btnF11Shift;
        
        private System.Windows.Forms.Button btnF10Shift;
        
        private System.Windows.Forms.Button btnF2Shift;
        
        private System.Windows.Forms.Button btnF6Shift;
        
        private System.Windows.Forms.Button btnF7Shift;
        
        private System.Windows.Forms.Button btnF5Shift;
        
        private System.Windows.Forms.Button btnF3Shift;
        
        private System.Windows.Forms.Button btnF4Shift;
        
        private System.Windows.Forms.Button btnF8Shift;
        
        private System.Windows.Forms.Button btnF12Shift;
        
        private System.Windows.Forms.Button btnF1Shift;
        
        private System.Windows.Forms.Button btnF9Shift;
        
        private System.Windows.Forms.Panel pnFunctionBarInput;
        
        private System.Windows.Forms.Button btnF11Input;
        
        private System.Windows.Forms.Button btnF6Input;
        
        private System.Windows.Forms.Button btnF10Input;
        
        private System.Windows.Forms.Button btnF2Input;
        
        private System.Windows.Forms.Button btnF1Input;
        
        private System.Windows.Forms.Button btnF12Input;
        
        private System.Windows.Forms.Button btnF7Input;
        
        private System.Windows.Forms.Button btnF8Input;
        
        private System.Windows.Forms.Button btnF5Input;
        
        private System.Windows.Forms.Button btnF4Input;
        
        private System.Windows.Forms.Button btnF3Input;
        
        private System.Windows.Forms.Panel pnFunctionBarDisp;
        
        private System.Windows.Forms.Button btnF11Disp;
        
        private System.Windows.Forms.Button btnF2Disp;
        
        private System.Windows.Forms.Button btnF7Disp;
        
        private System.Windows.Forms.Button btnF3Disp;
        
        private System.Windows.Forms.Button btnF8Disp;
        
        private System.Windows.Forms.Button btnF1Disp;
        
        private System.Windows.Forms.Button btnF9Disp;
        
        private System.Windows.Forms.Button btnF12Disp;
        
        private System.Windows.Forms.Button btnF10Disp;
        
        private System.Windows.Forms.Button btnF4Disp;
        
        private System.Windows.Forms.Button btnF5Disp;
        
        private System.Windows.Forms.Button btnF6Disp;
        
        /// <summary>
        /// Detail grid. Its column widths come from InitDataGridView, its header text is painted by
        /// CreateGridHeader, and the input frame copies its geometry.
        /// </summary>
        private System.Windows.Forms.DataGridView grdTWND;
        
        private System.Windows.Forms.Label lblF12;
        
        private System.Windows.Forms.Label lblF11;
        
        private System.Windows.Forms.Label lblF10;
        
        private System.Windows.Forms.Label lblF9;
        
        private System.Windows.Forms.Label lblF8;
        
        private System.Windows.Forms.Label lblF7;
        
        private System.Windows.Forms.Label lblF5;
        
        private System.Windows.Forms.Label lblF6;
        
        private System.Windows.Forms.Label lblF4;
        
        private System.Windows.Forms.Label lblF3;
        
        private System.Windows.Forms.Label lblF2;
        
        private System.Windows.Forms.Label lblF1;
        
        private System.Windows.Forms.GroupBox grbxTotalFrame;
        
        private System.Windows.Forms.Label lblTotalInterest;
        
        private System.Windows.Forms.Label lblKingaku;
        
        private System.Windows.Forms.Panel pnInputFrame;
        
        /// <summary>
        /// Two-row title strip above the input controls. Its columns are resized to match grdTWND,
        /// and its cells carry the same captions as the detail grid header.
        /// </summary>
        private System.Windows.Forms.DataGridView grdInputControls;
        
        private System.Windows.Forms.Button btnF9Input;
        
        private CurrencyTextBox cTxtMoney;
        
        private MaxByteLengthTextBox imText1;
        
        private MaxByteLengthTextBox imText2;
        
        private System.Windows.Forms.ComboBox Combo1;
        
        private MaxByteLengthTextBox imText0;
        
        private FloatTextBox fTxtRate;
        
        /// <summary>
        /// Sits in the first input row under column 0 ("他"). InitInputData clears its image, and
        /// its height is the reference for every input frame label.
        /// </summary>
        private System.Windows.Forms.PictureBox ptbxHoka;
        
        private System.Windows.Forms.ComboBox Combo0;
        
        private CurrencyTextBox cTxtInterest;
        
        private DataGridViewTextBoxColumnEx InputColumn0;
        
        private DataGridViewTextBoxColumnEx InputColumn1;
        
        private DataGridViewTextBoxColumnEx InputColumn2;
        
        private DataGridViewTextBoxColumnEx InputColumn3;
        
        private DataGridViewTextBoxColumnEx InputColumn4;
        
        private DataGridViewTextBoxColumnEx InputColumn5;
        
        private DataGridViewTextBoxColumnEx Column0;
        
        private DataGridViewTextBoxColumnEx Column1;
        
        private DataGridViewTextBoxColumnEx Column2;
        
        private DataGridViewTextBoxColumnEx Column3;
        
        private DataGridViewTextBoxColumnEx Column4;
        
        private DataGridViewTextBoxColumnEx Column5;
        
        private System.Windows.Forms.ContextMenuStrip cntxtGridRightMenu;
        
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
        
        private System.Windows.Forms.Timer Dotimer;
        
        private DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx1;
        
        private DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx2;
        
        private DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx3;
        
        private DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx4;
        
        private DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx5;
        
        private DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx6;
        
        private DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx7;
        
        private DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx8;
        
        private DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx9;
        
        private DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx10;
        
        private DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx11;
        
        private DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx12;
        
        private DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx13;
        
        private DataGridViewTextBoxColumnEx dataGridViewTextBoxColumnEx14;
        
        private System.Windows.Forms.ContextMenuStrip cntxtInputRightMenu;
        
        private System.Windows.Forms.ToolStripMenuItem mnu_CbxEdit;
        
        private System.Windows.Forms.ToolStripMenuItem mnu_Hoka;
        
        private System.Windows.Forms.ToolStripMenuItem mnu_Cancel;
        
        private System.Windows.Forms.ToolStripMenuItem mnu_End;
        
        private System.Windows.Forms.ToolTip toolTip1;
        
        private System.Windows.Forms.Label label1;
        
        private System.Windows.Forms.Label lblTotalMoney;
        
        private System.Windows.Forms.Label labelImText2;
        
        private System.Windows.Forms.Label labelTxtRate;
        
        private System.Windows.Forms.Label labelTxtInterest;
        
        private System.Windows.Forms.Label labelcTxtMoney;
        
        private System.Windows.Forms.Label labelTxtAddress;
        
        private System.Windows.Forms.Label labelImText0;
        
        private MaxByteLengthTextBox txtMaxByteLengthSubTextBox;
        
        private System.Windows.Forms.Panel paneMaxLengthSubTextBox;
        
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Grid rows used per record. It sizes grdTWND.RowCount and is passed to
        /// Common.SetGridBackground.
        /// </summary>
        private const byte ROWLINENO = 2;
        
        private const byte GRIDCOLNO = 11;
        
        /// <summary>
        /// Standard Win32 message numbers in decimal: WM_PARENTNOTIFY is 0x0210, WM_LBUTTONDOWN is
        /// 0x0201 and WM_NCLBUTTONDOWN is 0x00A1.
        /// </summary>
        private const int WM_PARENTNOTIFY = 528;
        
        private const int WM_LBUTTONDOWN = 513;
        
        private const int WM_NCLBUTTONDOWN = 161;

        /// <summary>
        /// Records shown in the grid. It starts empty, so until records are added its Count of 0
        /// puts every initializer on the empty, input-first layout.
        /// </summary>
        private List<F13T> lstF13TData = new List<F13T>();

        #region "インスタンス変数"

        /// <summary>
        /// Fully opaque grey used for the pen that outlines each painted header box in
        /// CreateGridHeader.
        /// </summary>
        private Color objHeaderColor = Color.FromArgb(255, 121, 125, 127);
        private bool bHokaCheck = false;       // DBからの読込にて～文字列有無 false:無い true:有る
        /// <summary>
        /// Set by CreateInputControl from IFMT_BLL.GetComboIDByColumnIdx(13, 1), then used to fetch
        /// Combo0's item list.
        /// </summary>
        private byte nCbxKindID = 0;
        /// <summary>
        /// Set by CreateInputControl from IFMT_BLL.GetComboIDByColumnIdx(13, 3), then used to fetch
        /// Combo1's item list.
        /// </summary>
        private byte nCbxRelateID = 0;

        private int nGrdRowIdx = 0;
        private int nJumpGrdRowIdx = 0;

        private decimal nTotalMoney = 0;      // 期末現在高 合計計算用
        private decimal nTotalInterest = 0;   // 期中の支払利子額 合計計算用

        /// <summary>
        /// Starts at -1, which lies outside any valid grid row index.
        /// </summary>
        private int nCopyOrMoveRow = -1;
        private F13T objCopyOrMoveData = null;

        private bool bDoTimer = true;
        private bool bCopyOrMove = false;


        private string strLastFocusControl = string.Empty;
        private string strLastFocusButton = string.Empty;

        // パネルが動いたためGetPointを使用する
        private int nLast_X = -1;
        private int nLast_Y = -1;

        private int nNewPosIdx = -1;

        private int nBeforeCurrentRowIndex = 0;

        private bool bFirstClickTextBox = true;

        // ボタンがクリックされた状態かどうか
        private bool bUpDownPage = false;

        private bool bSorting = false;
        private bool bDropdown = false;


        private bool bEscFrameInput = false;

        private string strCurrentCbxRelateData = string.Empty;
        private string strCurrentCbxKindData = string.Empty;
        private string strLastCbxRelateData = string.Empty;
        private string strLastCbxKindData = string.Empty;

        private int _clicks = 0;
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

        private bool bMaxByteLengthTextBoxIsChange = false;

        private string strFocusBeforeLastFocusControl = string.Empty;
        #endregion

        #region "メソッド"

        #region "フォームイベント"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public F13TWND()
        {
            // この呼び出しはデザイナーで必要です。
            this.InitializeComponent();
        }
        #endregion

        #region "初期化処理"
        /// <summary>
        /// ファンクションバーの初期化
        /// </summary>
        private void InitFunctionbarMenu()
        {
            // All three bars share the top-left corner of their container, so visibility alone
            // decides which one the user sees. The Shift bar is always hidden here.
            pnFunctionBarShift.Top = 0;
            pnFunctionBarShift.Left = 0;
            pnFunctionBarShift.Visible = false;

            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;

            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;

            // With no records there is nothing to browse, so the input bar is shown. With one or
            // more records the display bar is shown instead.
            if (this.lstF13TData.Count == 0)
            {
                pnFunctionBarDisp.Visible = false;
                pnFunctionBarInput.Visible = true;
            }
            else
            {
                pnFunctionBarDisp.Visible = true;
                pnFunctionBarInput.Visible = false;
            }

            // Each caption label sits one pixel right of and one pixel below its Disp button. The
            // labels follow the Disp buttons even while the Input bar is the visible one.
            // InitDataGridView reads lblF1.Bottom, so this method must run first.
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
        /// 明細一覧（グリッド）の初期化
        /// </summary>
        private void InitDataGridView()
        {
            // The grid's position depends on the function bar and labels placed by
            // InitFunctionbarMenu, and its width fills the main frame.
            grdTWND.Left = btnF1Disp.Left;
            grdTWND.Top = lblF1.Bottom + 10;
            grdTWND.Width = pnMainFrame.Width;
            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            // Custom header cell styles only take effect once visual styles are switched off. The
            // two lines that follow make a selected header look the same as an unselected one.
            grdTWND.EnableHeadersVisualStyles = false;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;

            // With no records, the input frame is shown together with the grid, so its height is
            // also subtracted. The value used is pnInputFrame.Height as it stands at this point.
            // Example: main 600, bar 40, label 15, input frame 80, totals 50 gives
            // 600-40-15-80-50-30 = 385. With records the same numbers give 465.
            if (this.lstF13TData.Count == 0)
            {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
            }
            else
            {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height - 30;
            }
            // Columns 0 to 4 take 5, 10, 15, 15 and 20 percent, truncated by integer division, and
            // column 5 takes the remainder so the total always equals the grid width. Width 1000
            // gives 50, 100, 150, 150, 200 and 350. Width 999 gives 49, 99, 149, 149, 199 and 354.
            grdTWND.Columns[0].Width = grdTWND.Width * 5 / 100;
            grdTWND.Columns[1].Width = grdTWND.Width * 10 / 100;
            grdTWND.Columns[2].Width = grdTWND.Width * 15 / 100;
            grdTWND.Columns[3].Width = grdTWND.Width * 15 / 100;
            grdTWND.Columns[4].Width = grdTWND.Width * 20 / 100;
            grdTWND.Columns[5].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width;

            // 画面毎にMaxByteLengthが違うので始めに設定しておきます
            imText0.MaxByteLength = 28;
            // The character limit is kept equal to the byte limit on each MaxByteLengthTextBox set
            // here.
            imText0.MaxLength = 28;

            imText1.MaxByteLength = 60;
            imText1.MaxLength = 60;

            cTxtMoney.MaxLength = 14;
            cTxtInterest.MaxLength = 14;

            fTxtRate.MaxLength = 2;

            imText2.MaxLength = 40;
            imText2.MaxByteLength = 40;

            // A data row is six pixels taller than the shared font.
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;
            // The header holds two tiers, each sized for two text lines plus 3. A font height of
            // 12 gives (24+3)*2 = 54. SetInputControlTitleFromGridSize uses the same formula, so
            // the input title strip matches the header's height.
            grdTWND.ColumnHeadersHeight = (ADX8Dlg.objSysFont.Height * 2 + 3) * 2;

            // Each record takes two rows, plus one extra pair. Three records give (3+1)*2 = 8
            // rows, and an empty list gives 2.
            grdTWND.RowCount = (this.lstF13TData.Count + 1) * 2;

            Common.SetGridBackground(this.grdTWND, ROWLINENO);
        }

        /// <summary>
        /// DataGridViewのヘッダー部を作成する
        /// </summary>
        /// <param name="e"></param>
        private void CreateGridHeader(PaintEventArgs e)
        {
            // Paints both header tiers over the area of column 0's header cell. Row index -1 in
            // GetCellDisplayRectangle refers to the column header row. Each box's X is advanced by
            // the widths already drawn.
            int nHalfHeight = 0;
            Pen objP = new Pen(this.objHeaderColor);
            Graphics objG = e.Graphics;
            Rectangle objR = this.grdTWND.GetCellDisplayRectangle(0, -1, true);
            StringFormat objC = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };

            // 移動しちゃう為補正する
            objR.X = objR.X - 1;
            // Each tier takes just under half the header height. A 54-pixel header gives tiers 26
            // pixels high.
            nHalfHeight = objR.Height / 2 - 1;

            // ヘッダー上
            // 0列目
            objR.Width = this.grdTWND.Columns[0].Width;
            // Upper tier: 他 over column 0, 種類 over 1, 借入先 over 2 and 3, the relation to the
            // representative over 4, and the address over 5.
            objR.Height = nHalfHeight;

            objG.FillRectangle(new SolidBrush(Color.Transparent), objR);
            objG.DrawRectangle(objP, objR);
            objG.DrawString("他", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objR, objC);

            // 1列目
            objR.X = objR.X + this.grdTWND.Columns[0].Width;
            objR.Width = this.grdTWND.Columns[1].Width;

            objG.FillRectangle(new SolidBrush(Color.Transparent), objR);
            objG.DrawRectangle(objP, objR);
            objG.DrawString("種類", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objR, objC);

            // 2列3列
            objR.X = objR.X + this.grdTWND.Columns[1].Width;
            // This box spans two columns, so the next X advance adds both widths.
            objR.Width = this.grdTWND.Columns[2].Width + this.grdTWND.Columns[3].Width;

            objG.FillRectangle(new SolidBrush(Color.Transparent), objR);
            objG.DrawRectangle(objP, objR);
            objG.DrawString("借入先", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objR, objC);

            // 4列目
            objR.X = objR.X + this.grdTWND.Columns[2].Width + this.grdTWND.Columns[3].Width;
            objR.Width = this.grdTWND.Columns[4].Width;

            objG.FillRectangle(new SolidBrush(Color.Transparent), objR);
            objG.DrawRectangle(objP, objR);
            objG.DrawString("法人代表者との関係", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objR, objC);

            // 5列目
            objR.X = objR.X + this.grdTWND.Columns[4].Width;
            objR.Width = this.grdTWND.Columns[5].Width;

            objG.FillRectangle(new SolidBrush(Color.Transparent), objR);
            objG.DrawRectangle(objP, objR);
            objG.DrawString("借入先所在地（住所）", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objR, objC);


            ////////////
            // ヘッダー下
            objR.X = this.grdTWND.GetCellDisplayRectangle(0, -1, true).X;
            objR.X = objR.X - 1;
            // Y is set to an absolute value just below the upper tier's border, for example 27
            // when the half height is 26. The lower tier keeps the same height.
            objR.Y = nHalfHeight + 1;

            // 0列目と1列目
            objR.Width = this.grdTWND.Columns[0].Width + this.grdTWND.Columns[1].Width;

            // Lower tier: period-end balance over columns 0 and 1, interest paid over 2, rate over
            // 3, and collateral over 4 and 5. These spans mirror the input title strip.
            objG.FillRectangle(new SolidBrush(Color.Transparent), objR);
            objG.DrawRectangle(objP, objR);
            objG.DrawString("期末現在高", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objR, objC);

            // 2列目
            objR.X = objR.X + this.grdTWND.Columns[0].Width + this.grdTWND.Columns[1].Width;
            objR.Width = this.grdTWND.Columns[2].Width;

            objG.FillRectangle(new SolidBrush(Color.Transparent), objR);
            objG.DrawRectangle(objP, objR);
            objG.DrawString("期中の支払利子額", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objR, objC);

            // 3列目
            objR.X = objR.X + this.grdTWND.Columns[2].Width;
            objR.Width = this.grdTWND.Columns[3].Width;

            objG.FillRectangle(new SolidBrush(Color.Transparent), objR);
            objG.DrawRectangle(objP, objR);
            objG.DrawString("利率", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objR, objC);

            // 4列5列
            objR.X = objR.X + this.grdTWND.Columns[3].Width;
            objR.Width = this.grdTWND.Columns[4].Width + this.grdTWND.Columns[5].Width;

            objG.FillRectangle(new SolidBrush(Color.Transparent), objR);
            objG.DrawRectangle(objP, objR);
            objG.DrawString("担保の内容", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objR, objC);

            objR.X = objR.X + this.grdTWND.Columns[4].Width + this.grdTWND.Columns[5].Width;
        }

        /// <summary>　
        /// 下部入力フレームの初期化
        /// </summary>
        private void InitInputFrame()
        {
            // dgvtxt is reassigned below to the spanning cells of grdInputControls, so that their
            // ColumnSpan can be set through the Ex cell type.
            AccOpt8Main.ControlHelper.DataGridViewTextBoxCellEx dgvtxt = new AccOpt8Main.ControlHelper.DataGridViewTextBoxCellEx();

            // Copies the grid widths into the title strip, then loads the combos and positions the
            // input controls. This pair is called again later after focus and font changes.
            this.SetInputControlTitleFromGridSize();
            this.CreateInputControl();

            // Two title rows, matching the two tiers of the detail grid header.
            grdInputControls.RowCount = 2;
            // A selected title cell keeps the normal background, so the captions never look
            // highlighted.
            grdInputControls.DefaultCellStyle.SelectionBackColor = Control.DefaultBackColor;

            grdInputControls[0, 0].Value = "他";
            grdInputControls[0, 0].ToolTipText = "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。";
            grdInputControls[1, 0].Value = "種類";

            // ColumnSpan is set to 2 on the same three cells that CreateGridHeader draws across
            // two columns. This keeps the titles aligned with the grid header.
            dgvtxt = (DataGridViewTextBoxCellEx)grdInputControls[2, 0];
            dgvtxt.Value = "借入先";
            dgvtxt.ColumnSpan = 2;

            grdInputControls[4, 0].Value = "法人代表者との関係";
            grdInputControls[5, 0].Value = "借入先所在地（住所）";

            dgvtxt = (DataGridViewTextBoxCellEx)grdInputControls[0, 1];
            dgvtxt.Value = "期末現在高";
            dgvtxt.ColumnSpan = 2;

            grdInputControls[2, 1].Value = "期中の支払利子額";
            grdInputControls[3, 1].Value = "利率";

            dgvtxt = (DataGridViewTextBoxCellEx)grdInputControls[4, 1];
            dgvtxt.Value = "担保の内容";
            dgvtxt.ColumnSpan = 2;

            // 一覧にデータが0行の時は入力行と一緒に表示する
            pnInputFrame.Height = grdInputControls.Height + (grdTWND.RowTemplate.Height) * 2 + 10;

            // With records, the frame is placed above the totals group and hidden, and the grid
            // gets focus. The Top set here and the height set just above are both replaced when
            // InputControls_SizeChange runs again through the CreateInputControl call near the end
            // of this method.
            if (this.lstF13TData.Count > 0)
            {
                pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 40 + 20;
                pnInputFrame.Visible = false;
                grdTWND.Enabled = true;
                grdTWND.Focus();
            }
            else
            {
                // With no records, the grid is disabled so that entry starts in the input frame.
                // The fields are reset and the layout is rebuilt.
                pnInputFrame.Visible = true;
                grdTWND.Enabled = false;
                this.InitInputData();
                this.SetInputControlTitleFromGridSize();
                this.CreateInputControl();
            }


            // The input controls switch to the shared font after the earlier layouts. Their
            // heights can change with the font, so the layout is recomputed once more below.
            Combo0.Font = ADX8Dlg.objSysFont;
            imText0.Font = ADX8Dlg.objSysFont;
            imText1.Font = ADX8Dlg.objSysFont;
            Combo1.Font = ADX8Dlg.objSysFont;
            cTxtInterest.Font = ADX8Dlg.objSysFont;
            fTxtRate.Font = ADX8Dlg.objSysFont;
            cTxtMoney.Font = ADX8Dlg.objSysFont;
            imText2.Font = ADX8Dlg.objSysFont;

            // This final layout pass fixes the positions and heights using the new font sizes.
            this.SetInputControlTitleFromGridSize();
            this.CreateInputControl();
            dgvtxt.Dispose();
        }

        /// <summary>
        /// 入力画面の初期化
        /// </summary>
        private void SetInputControlTitleFromGridSize()
        {
            // The title strip takes its left edge, width and column widths from grdTWND, so
            // InitDataGridView must already have sized the grid.
            grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.Top = 0;
            grdInputControls.Left = grdTWND.Left;
            // This is the same formula as the grid's header height, and each of the two rows gets
            // half. Font height 12 gives 54 and 27.
            grdInputControls.Height = (ADX8Dlg.objSysFont.Height * 2 + 3) * 2;

            grdInputControls.Width = grdTWND.Width;
            grdInputControls.RowTemplate.Height = (grdInputControls.Height) / 2;

            grdInputControls.Columns[0].Width = grdTWND.Columns[0].Width;
            grdInputControls.Columns[1].Width = grdTWND.Columns[1].Width;
            grdInputControls.Columns[2].Width = grdTWND.Columns[2].Width;
            grdInputControls.Columns[3].Width = grdTWND.Columns[3].Width;
            grdInputControls.Columns[4].Width = grdTWND.Columns[4].Width;
            // Column 5 takes the remainder again, so the strip's columns add up exactly to its
            // width.
            grdInputControls.Columns[5].Width = grdInputControls.Width
                                               - grdInputControls.Columns[0].Width
                                               - grdInputControls.Columns[1].Width
                                               - grdInputControls.Columns[2].Width
                                               - grdInputControls.Columns[3].Width
                                               - grdInputControls.Columns[4].Width;
        }

        /// <summary>
        /// 入力画面の動的生成
        /// </summary>
        private void CreateInputControl()
        {
            System.Collections.Generic.List<AccOpt8DAL.CBIT> lstCBIT0 = null;
            System.Collections.Generic.List<AccOpt8DAL.CBIT> lstCBIT1 = null;

            /////////////////////////////////////////
            // コンボボックスのデータ取得
            this.nCbxKindID = AccOpt8BLL.IFMT_BLL.GetComboIDByColumnIdx(13, 1);
            // Binds Combo0 to the list fetched for the current ADX8Dlg.nKDATNo and nCbxKindID. It
            // shows CBIT_ListName and uses CBIT_ListNo as the value.
            lstCBIT0 = AccOpt8BLL.CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, this.nCbxKindID);
            Combo0.DataSource = lstCBIT0;
            Combo0.DisplayMember = "CBIT_ListName";
            Combo0.ValueMember = "CBIT_ListNo";


            // Does the same for Combo1 with nCbxRelateID. Both lists are fetched again on every
            // call of this method.
            this.nCbxRelateID = AccOpt8BLL.IFMT_BLL.GetComboIDByColumnIdx(13, 3);
            lstCBIT1 = AccOpt8BLL.CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, this.nCbxRelateID);
            Combo1.DataSource = lstCBIT1;
            Combo1.DisplayMember = "CBIT_ListName";
            Combo1.ValueMember = "CBIT_ListNo";

            // Positioning comes after binding, so combo heights and items are in place before the
            // frame is sized from them.
            InputControls_SizeChange();
        }

        /// <summary>
        /// 入力画面のレイアウト調整
        /// </summary>
        private void InputControls_SizeChange()
        {
            // Resetting Left and Width here first keeps the one-pixel shift below from adding up
            // over repeated calls.
            SetInputControlTitleFromGridSize();

            // The title strip moves one pixel left and grows one pixel wider.
            grdInputControls.Left -= 0x1;
            grdInputControls.Width += 0x1;

            grdInputControls.BringToFront();
            // The frame holds two input rows of combo height plus the title strip, with 2 pixels
            // to spare.
            pnInputFrame.Height = Combo0.Height * 2 + grdInputControls.Height + 2;

            // 他 ptbx
            ptbxHoka.Left = grdInputControls.Left;
            // First input row: picture box, Combo0, the lender text box, Combo1 and the address
            // text box. Each text box sits inside a Label used as its frame.
            ptbxHoka.Top = grdInputControls.Bottom;
            ptbxHoka.Width = grdInputControls.Columns[0].Width + 1;

            // 種類 Combo0
            Combo0.Left = ptbxHoka.Right + 1;
            Combo0.Top = grdInputControls.Bottom;
            Combo0.Width = grdInputControls.Columns[1].Width;
            // Removing the handler before adding it keeps one subscription no matter how many
            // times layout runs. Removing a handler that is not attached does nothing.
            Combo0.GotFocus -= new System.EventHandler(this.Cbx_GotFocus);
            Combo0.GotFocus += new System.EventHandler(this.Cbx_GotFocus);
            Combo0.FlatStyle = FlatStyle.Flat;
            // ptbxHoka takes Combo0's height, and every frame label below is sized from
            // ptbxHoka.Height. So this line must come before the labels are placed.
            ptbxHoka.Height = Combo0.Height;

            // 借入先 imText0
            labelImText0.Top = grdInputControls.Bottom - 1;
            // Frame labels start one pixel higher and are two pixels taller than the row, so their
            // borders overlap the neighbouring edges.
            labelImText0.Left = Combo0.Right - 1;
            labelImText0.Height = ptbxHoka.Height + 2;
            labelImText0.Width = grdInputControls.Columns[2].Width + grdInputControls.Columns[3].Width + 1;

            // The text box is centered vertically in its frame, inset 2 pixels on the left and 5
            // pixels narrower. A 24-pixel label and a 19-pixel box give an offset of (24-19)/2 =
            // 2.
            imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;
            imText0.Left = labelImText0.Left + 2;
            imText0.Width = labelImText0.Width - 5;
            // Text boxes hook txt_KeyDown and Combo_GotFocus, while the combo boxes hook
            // Cbx_GotFocus. The same remove-then-add guard applies.
            imText0.KeyDown -= new KeyEventHandler(this.txt_KeyDown);
            imText0.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            imText0.GotFocus -= new System.EventHandler(this.Combo_GotFocus);
            imText0.GotFocus += new System.EventHandler(this.Combo_GotFocus);

            // 法人代表との関係 Combo1
            Combo1.Left = labelImText0.Right;
            Combo1.Top = grdInputControls.Bottom;
            Combo1.Width = grdInputControls.Columns[4].Width;
            // DropDownList limits Combo1 to the bound items. Combo0's style is not set here.
            Combo1.DropDownStyle = ComboBoxStyle.DropDownList;
            Combo1.GotFocus -= new System.EventHandler(this.Cbx_GotFocus);
            Combo1.GotFocus += new System.EventHandler(this.Cbx_GotFocus);
            Combo1.FlatStyle = FlatStyle.Flat;

            // 借入先所在地　imText1
            labelTxtAddress.Top = grdInputControls.Bottom - 1;
            labelTxtAddress.Left = Combo1.Right - 1;
            labelTxtAddress.Height = ptbxHoka.Height + 2;
            labelTxtAddress.Width = grdInputControls.Columns[5].Width;

            imText1.Top = labelTxtAddress.Top + (labelTxtAddress.Height - imText1.Height) / 2;
            imText1.Left = labelTxtAddress.Left + 2;
            imText1.Width = labelTxtAddress.Width - 5;

            imText1.KeyDown -= new KeyEventHandler(this.txt_KeyDown);
            imText1.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            imText1.GotFocus -= new System.EventHandler(this.Combo_GotFocus);
            imText1.GotFocus += new System.EventHandler(this.Combo_GotFocus);

            // 期末現在高 cTxtMoney
            labelcTxtMoney.Top = ptbxHoka.Bottom;
            // Second input row starts at ptbxHoka.Bottom with the balance, interest, rate and
            // collateral boxes. The first frame is widened by 4 and starts 2 pixels left to cover
            // the span of columns 0 and 1.
            labelcTxtMoney.Left = grdInputControls.Left - 2;
            labelcTxtMoney.Height = ptbxHoka.Height + 2;
            labelcTxtMoney.Width = grdInputControls.Columns[0].Width + grdInputControls.Columns[1].Width + 4;

            cTxtMoney.Left = labelcTxtMoney.Left + 2;
            cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
            cTxtMoney.Width = labelcTxtMoney.Width - 5;

            cTxtMoney.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            cTxtMoney.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            cTxtMoney.GotFocus -= new System.EventHandler(this.Combo_GotFocus);
            cTxtMoney.GotFocus += new System.EventHandler(this.Combo_GotFocus);

            // 期中の支払利子額　cTxtInterest
            labelTxtInterest.Top = ptbxHoka.Bottom;
            // Each following frame begins one pixel left of the previous frame's right edge, so
            // the borders overlap.
            labelTxtInterest.Left = labelcTxtMoney.Right - 1;
            labelTxtInterest.Height = ptbxHoka.Height + 2;
            labelTxtInterest.Width = grdInputControls.Columns[2].Width + 1;

            cTxtInterest.Left = labelTxtInterest.Left + 2;
            cTxtInterest.Top = labelTxtInterest.Top + (labelTxtInterest.Height - cTxtInterest.Height) / 2;
            cTxtInterest.Width = labelTxtInterest.Width - 5;

            cTxtInterest.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            cTxtInterest.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            cTxtInterest.GotFocus -= new System.EventHandler(this.Combo_GotFocus);
            cTxtInterest.GotFocus += new System.EventHandler(this.Combo_GotFocus);

            // 利率　fTxtRate
            labelTxtRate.Top = ptbxHoka.Bottom;
            labelTxtRate.Left = labelTxtInterest.Right - 1;
            labelTxtRate.Height = ptbxHoka.Height + 2;
            labelTxtRate.Width = grdInputControls.Columns[3].Width + 1;

            fTxtRate.Left = labelTxtRate.Left + 2;
            fTxtRate.Top = labelTxtRate.Top + (labelTxtRate.Height - fTxtRate.Height) / 2;
            fTxtRate.Width = labelTxtRate.Width - 5;

            fTxtRate.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            fTxtRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            fTxtRate.GotFocus -= new System.EventHandler(this.Combo_GotFocus);
            fTxtRate.GotFocus += new System.EventHandler(this.Combo_GotFocus);


            // 担保内容 imText2
            labelImText2.Top = ptbxHoka.Bottom;
            // The collateral frame spans columns 4 and 5, matching its two-column title cell.
            labelImText2.Left = labelTxtRate.Right - 1;
            labelImText2.Height = ptbxHoka.Height + 2;
            labelImText2.Width = grdInputControls.Columns[4].Width + grdInputControls.Columns[5].Width;

            imText2.Left = labelImText2.Left + 2;
            imText2.Top = labelImText2.Top + (labelImText2.Height - imText2.Height) / 2;
            imText2.Width = labelImText2.Width - 5;

            imText2.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            imText2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            imText2.GotFocus -= new System.EventHandler(this.Combo_GotFocus);
            imText2.GotFocus += new System.EventHandler(this.Combo_GotFocus);

            // 入力フレームの位置
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - pnFunctionBarDisp.Height;
        }

        private void InitInputData()
        {
            // 借入金種別 
            ptbxHoka.Image = null;
            // Puts focus in the first field and selects the first item of each combo. This
            // requires both bound lists to hold at least one item.
            Combo0.Focus();
            Combo0.SelectedIndex = 0;
            imText0.Text = null;

            // 法人代表者との関係
            Combo1.SelectedIndex = 0;
            // Text fields are emptied, while the rate starts at "0.000" instead of blank.
            imText1.Text = null;
            cTxtMoney.Text = null;
            cTxtInterest.Text = null;

            fTxtRate.Text = "0.000";

            imText2.Text = null;
        }

        #endregion

        #endregion
    }
}
