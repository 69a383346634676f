/*
 * Lays out and paints part of a Windows Forms screen that lists F09T records in grdTWND, two grid
 * rows per record, below a bar of function-key buttons and above a totals frame.
 * InitFunctionbarMenu puts the shift, input and display bars at the same origin, picks which one
 * shows from whether lstData is empty, and places lblF1 to lblF12 under the display buttons.
 * InitDataGridView reads lblF1's position, so it needs InitFunctionbarMenu to run first; it then
 * sizes the grid, its columns and the input limits from lstData.Count and bR60301Format.
 * CreateGridHeader paints a two-tier header over the column-header area, using the column widths
 * InitDataGridView set, so both must follow the same bR60301Format branch. The public flag
 * bR60301Format defaults to true, which gives the 様式2 layout with a registration-number column and
 * imText2; false gives the 様式3 layout.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using System.Media;
using AccOpt8Main.ControlHelper;
using PelteTo;

namespace AccOpt8Main
{
    public partial class F09TWND : Form
    {
        #region 列挙定数
        //順列挙を使用する列はここで定義する
        private const byte ROWLINENO = 2;   // データを２行表示にして表示
        private const byte GRIDCOLNO = 11;
        /// <summary>コンボボックス項目の最大バイト数</summary>
        private const byte MAX_BYTE_16 = 16;
        #endregion

        // 他ウィンドウからのメッセージID
        private const int WM_PARENTNOTIFY = 0x210;
        /// <summary>
        /// WM_LBUTTONDOWN (0x201) and WM_NCLBUTTONDOWN (0xA1) are the standard Win32 message
        /// numbers for a left-button press in the client area and in the non-client area (title bar
        /// or border). WM_PARENTNOTIFY (0x210) is the message a parent window gets when a child is
        /// created, destroyed or clicked.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_NCLBUTTONDOWN = 0xa1;

        #region コントロール
        private Panel pnMainFrame;
        private Panel pnFunctionBarShift;
        private Button btnF11Shift;
        private Button btnF10Shift;
        private Button btnF2Shift;
        private Button btnF6Shift;
        private Button btnF7Shift;
        private Button btnF5Shift;
        private Button btnF3Shift;
        private Button btnF4Shift;
        private Button btnF8Shift;
        private Button btnF12Shift;
        private Button btnF1Shift;
        private Button btnF9Shift;
        private Panel pnFunctionBarInput;
        private Button btnF11Input;
        private Button btnF6Input;
        private Button btnF10Input;
        private Button btnF2Input;
        private Button btnF1Input;
        private Button btnF12Input;
        private Button btnF7Input;
        private Button btnF8Input;
        private Button btnF5Input;
        private Button btnF4Input;
        private Button btnF3Input;
        private Panel pnFunctionBarDisp;
        private Button btnF11Disp;
        private Button btnF2Disp;
        private Button btnF7Disp;
        private Button btnF3Disp;
        private Button btnF8Disp;
        private Button btnF1Disp;
        private Button btnF9Disp;
        private Button btnF12Disp;
        private Button btnF10Disp;
        private Button btnF4Disp;
        private Button btnF5Disp;
        private Button btnF6Disp;
        /// <summary>
        /// The main list grid. Each record uses two rows, and its column headers are drawn by hand
        /// in CreateGridHeader instead of coming from the column header texts.
        /// </summary>
        private DataGridView grdTWND;
        private Label lblF12;
        private Label lblF11;
        private Label lblF10;
        private Label lblF9;
        private Label lblF8;
        private Label lblF7;
        private Label lblF5;
        private Label lblF6;
        private Label lblF4;
        private Label lblF3;
        private Label lblF2;
        private Label lblF1;
        private GroupBox grbxTotalFrame;
        private Label lblTotal;
        private Label lblKingaku;
        private Panel pnInputFrame;
        private DataGridView grdInputControls;
        private Button btnF9Input;
        private CurrencyTextBox cTxtMoney;
        private MaxByteLengthTextBox imText1;
        private ComboBox Combo2;
        private DateTimeTextBox imMask0;
        private ComboBox Combo1;
        private MaxByteLengthTextBox imText0;
        private PictureBox ptbxHoka;
        private ComboBox Combo0;
        private DataGridViewTextBoxColumnEx InputColumn0;
        private DataGridViewTextBoxColumnEx InputColumn1;
        private DataGridViewTextBoxColumnEx InputColumn2;
        private DataGridViewTextBoxColumnEx InputColumn3;
        private DataGridViewTextBoxColumnEx InputColumn4;
        private DataGridViewTextBoxColumnEx InputColumn5;
        private DataGridViewTextBoxColumnEx InputColumn6;
        private DataGridViewTextBoxColumnEx Column0;
        private DataGridViewTextBoxColumnEx Column1;
        private DataGridViewTextBoxColumnEx Column2;
        private DataGridViewTextBoxColumnEx Column3;
        private DataGridViewTextBoxColumnEx Column4;
        private DataGridViewTextBoxColumnEx Column5;
        private DataGridViewTextBoxColumnEx Column6;
        private ContextMenuStrip cntxtGridRightMenu;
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
        private ContextMenuStrip cntxtInputRightMenu;
        private ToolStripMenuItem mnu_CbxEdit;
        private ToolStripMenuItem mnu_Hoka;
        private ToolStripMenuItem mnu_Cancel;
        private ToolStripMenuItem mnu_End;
        private Panel pnMonthCalendar;
        private MonthCalendar monthCalendar;
        private ToolTip toolTip1;
        private DateTimeTextBox imMask1;
        private Panel paneMaxLengthSubTextBox;
        private MaxByteLengthTextBox txtMaxByteLengthSubTextBox;
        private Label labelImText1;
        private Label labelcTxtMoney;
        private Label labelImMask1;
        private Label labelImMask0;
        private Label labelImText0;
        private Label labelImText2;
        private MaxByteLengthTextBox imText2;
        #endregion

        #region 構造体定数

        /// <summary>
        /// Record list that drives the layout. An empty list shows the input bar and the taller
        /// input frame layout; any record switches to the display bar. Its count also sets the
        /// grid's RowCount.
        /// </summary>
        private List<F09T> lstData = new List<F09T>();

        /// <summary>
        /// Opaque gray (alpha 255, RGB 121,125,127), used only for the pen that outlines each
        /// painted header cell.
        /// </summary>
        private Color objHeaderColor = Color.FromArgb(255, 121, 125, 127); //ヘッダー色の定義

        private bool bHokaCheck = false;                                //「他」立上フラグ
        private byte nCbxKindID = 0;                                    //種類区分
        private byte nCbxBankID = 0;                                    //支払銀行名コード
        private byte nCbxBranchID = 0;                                  //支払支店名コード

        private int nGrdRowIdx = 0;                                     //遷移元の行
        private int nJumpGrdRowIdx = 0;
        private decimal nTotalValue = 0;                            // 合計
        private int nCopyOrMoveRow = -1;
        private F09T objCopyOrMoveData = null;

        private bool bDoTimer = true;                                   // timerでフォーカス移動しない場合
        private bool bCopyOrMove = false;

        //前回MaskEditBoxの入力チェック項目を保持しておく変数
        private string strLastFocusControl = string.Empty;
        //前回Buttonの入力チェック項目を保持しておく変数
        private string strLastFocusButton = string.Empty;

        //マウスの位置を記憶
        private int nLast_X = -1;
        private int nLast_Y = -1;
        private int nNewPosIdx = -1;
        private int nBeforeCurrentRowIndex = 0;

        private bool bFirstClickTextBox = true; //時計マークが入るか判断する変数
        private bool bUpDownPage = false;
        private bool bSorting = false;           // 並替中かならtrue
        private bool bIgnoreEvent = false;
        private bool bDropdown = false;
        private bool bEscFrameInput = false;

        private string strCurrentCbxBankData = string.Empty; 
        private string strCurrentCbxBranchData = string.Empty;
        private string strCurrentCbxKindData = string.Empty;
        private string strLastCbxBankData = string.Empty;
        private string strLastCbxBranchData = string.Empty;
        private string strLastCbxKindData = string.Empty;

        // Timer用の変数
        private int _clicks = 0;
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        #endregion

        //最大バイト長入力のテキストボックスの場合のみtrue
        private bool bMaxByteLengthTextBoxIsChange = false;

        //前のコントロールが最大バイト長だった場合に保持する
        private string strFocusBeforeLastFocusControl = string.Empty;

        public bool bCheckClick = false;

        // ダブルクリックのカウント
        public int nTimeDoubleClick = 0;

        // トリプルクリックのカウント
        public int nTimeTrippleClick = 0;

        /// 元に戻す機能で保持する変数
        private string sSaveUndoDateYearInfo = string.Empty;       // 年
        private string sSaveUndoEditDateYearInfo = string.Empty;       // 年

        private int nSaveUndoCursorIndex = 0;                 // カーソル位置
        private int nSaveUndoSeletedLength = 0;               // 選択範囲の長さ
        private bool bBackFristSave = true;                    // はじめて文字を保存した場合にtrue
        private bool bTextChange = false;

        /// <summary>
        /// 元様式Trueフラグ
        /// </summary>
        public bool bR60301Format = true;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the designer controls. The layout methods below read sizes and positions of
        /// these controls, so they depend on this construction having run first.
        /// </summary>
        public F09TWND()
        {
            //全てのコントロールを初期化
            InitializeComponent();
        }

        /// <summary>
        /// ファンクションボタンの情報をセットする
        /// </summary>
        private void InitFunctionbarMenu()
        {
            //シフトメニューはデフォルトでFALSEに設定
            pnFunctionBarShift.Top = 0;
            // All three function bars get the same top-left origin, so they overlap one another
            // and only the Visible flags decide which one the user sees. The shift bar always
            // starts hidden here.
            pnFunctionBarShift.Left = 0;
            pnFunctionBarShift.Visible = false;

            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;

            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;

            // The choice tests only whether the list is empty. InitDataGridView makes the same
            // test when it sizes the grid, so after the list changes between empty and non-empty,
            // both methods need to run again to keep the bar and the grid height consistent.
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

            //表示モード
            lblF1.Left = btnF1Disp.Left + 1;
            // Each caption label sits one pixel right of, and one pixel below, its display-mode
            // button. Only the Disp buttons serve as anchors, even when the input bar is the
            // visible one.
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
        /// グリッドビューの設定
        /// </summary>
        private void InitDataGridView()
        {
            /*** 位置　***/
            grdTWND.Left = btnF1Disp.Left;
            // The grid's top is taken from lblF1.Bottom, which InitFunctionbarMenu sets. If that
            // method has not run yet, the grid lands at the label's designer position.
            grdTWND.Top = lblF1.Bottom + 10;

            /*** スタイル ***/
            grdTWND.Width = pnMainFrame.Width;
            // The same system font also sets the row height and header height below, and
            // CreateGridHeader draws its captions with it. Changing the font changes the grid's
            // whole geometry.
            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            // Header cell styles only take effect once visual styles are turned off for headers.
            // Setting the selection colours to the normal control colours stops a selected
            // column's header from showing as highlighted.
            grdTWND.EnableHeadersVisualStyles = false;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Control;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;

            if (lstData.Count == 0)
            {
                // With no records, the input frame's height is also subtracted so the frame fits
                // below the grid. For example, with main 600, bar 50, label 15, input frame 120,
                // total frame 40 and the fixed 30 margin, the height is 345; with records it is
                // 465.
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
            }
            else
            {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height - 30;
            }

            // Column widths are integer percentages of the grid width, and the last column takes
            // whatever is left, so the widths add up exactly to the grid width despite truncation.
            // 様式2 uses 5/18/18/20/20/10, so column 6 gets about 9%: for a width of 1000 that is
            // 50,180,180,200,200,100 and 1000-910=90. 様式3 uses 5/15/20/20/10/10, so column 6 gets
            // about 20%.
            if (bR60301Format)
            {
                //様式2

                /*** 表示幅 ***/
                //他
                grdTWND.Columns[0].Width = grdTWND.Width * 5 / 100;

                //種類
                grdTWND.Columns[1].Width = grdTWND.Width * 18 / 100;

                //登録番号(法人番号)
                grdTWND.Columns[2].Width = grdTWND.Width * 18 / 100;

                //支払先
                grdTWND.Columns[3].Width = grdTWND.Width * 20 / 100;

                //支払先
                grdTWND.Columns[4].Width = grdTWND.Width * 20 / 100;

                //振出年月日
                grdTWND.Columns[5].Width = grdTWND.Width * 10 / 100;
                //支払期日
                grdTWND.Columns[6].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width - grdTWND.Columns[5].Width;

            }
            else
            {
                //様式3

                /*** 表示幅 ***/
                //他
                grdTWND.Columns[0].Width = grdTWND.Width * 5 / 100;

                //種類
                grdTWND.Columns[1].Width = grdTWND.Width * 15 / 100;

                //支払先
                grdTWND.Columns[2].Width = grdTWND.Width * 20 / 100;

                //支払先
                grdTWND.Columns[3].Width = grdTWND.Width * 20 / 100;
                //振出年月日
                grdTWND.Columns[4].Width = grdTWND.Width * 10 / 100;
                //支払期日
                grdTWND.Columns[5].Width = grdTWND.Width * 10 / 100;
                //支払銀行名
                grdTWND.Columns[6].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width - grdTWND.Columns[5].Width;
            }

            /*** 最大長 ***/
            imText0.MaxByteLength = 32;

            // The character limit and the byte limit are set to the same value, 32, for imText0.
            imText0.MaxLength = 32;

            // The amount box accepts at most 14 characters.
            cTxtMoney.MaxLength = 14;

            // The second text box is limited to 40 characters and 40 bytes.
            imText1.MaxLength = 40;
            imText1.MaxByteLength = 40;

            // imText2 and its label are used only in the 様式2 layout, with a 14-character and
            // 14-byte limit.
            if (bR60301Format)
            {
                imText2.MaxLength = 14;
                imText2.MaxByteLength = 14;
            }
            else
            {
                //様式3では非表示にする
                imText2.MaxLength = 0;
                // In 様式3 the box and its label are hidden and disabled, and both of the box's
                // limits are set to zero.
                imText2.MaxByteLength = 0;
                imText2.Visible = false;
                imText2.Enabled = false;
                labelImText2.Visible = false;
                labelImText2.Enabled = false;
            }

            /*** 行の高さ ***/
            //行の高さはフォントの高さ+６
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;

            //列ヘッダーの高さは[フォントヘッダー*2(1行2行表示で高さが違う) + 罫線の高さ3] * 2行(ヘッダーが二行のため)
            grdTWND.ColumnHeadersHeight = (ADX8Dlg.objSysFont.Height * 2 + 3) * 2;

            /*** グリッドデータセット ***/
            grdTWND.RowCount = (lstData.Count + 1) * 2;

            // This call comes after RowCount is set, so it sees the final rows, and it gets
            // ROWLINENO, matching the two rows per record in RowCount. For 3 records that is
            // (3+1)*2 = 8 rows, one extra pair beyond the data. The header height set just above,
            // for a font height of 12, is (12*2+3)*2 = 54.
            Common.SetGridBackground(grdTWND, ROWLINENO);
        }

        /// <summary>
        /// グリッドビューのヘッダーを描画する
        /// </summary>
        /// <param name="e"></param>
        private void CreateGridHeader(PaintEventArgs e)
        {
            // Upper-tier height, computed once from the header rectangle and reused for the lower
            // tier's Y offset.
            int nUpperHeaderHight = 0;
            // One pen outlines every header cell in both tiers and both layouts.
            Pen objGridPen = new Pen(objHeaderColor);
            Graphics dGraphics = e.Graphics;
            // Row index -1 asks for the header cell of column 0, so X, Y and Height describe the
            // whole column-header band. The cut-overflow flag true clips the rectangle to the
            // visible area.
            Rectangle rPosition = grdTWND.GetCellDisplayRectangle(0, -1, true);
            // Every caption is centred both horizontally and vertically in its cell rectangle.
            StringFormat strFormat = new StringFormat();

            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;

            // The outline starts one pixel left of column 0's header cell. The lower tier repeats
            // this shift so both tiers start at the same X.
            rPosition.X = rPosition.X - 1;

            //上段ヘッダーの高さを決定
            nUpperHeaderHight = rPosition.Height / 2 - 1;

            // The header band is split into two tiers. For a 54-pixel band the upper tier is
            // 54/2-1 = 26 pixels high, and the lower tier starts at Y = 27.
            if (bR60301Format)
            {
                // 上段ヘッダー
                rPosition.Width = grdTWND.Columns[0].Width;
                // Height is set once here and never reset, so the lower-tier cells drawn later
                // keep this same height.
                rPosition.Height = nUpperHeaderHight;            //上段ヘッダーの高さは決定したものを適用

                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("他", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rPosition, strFormat);
                // After each cell, X moves on by the width or widths that cell covered, so the
                // next cell starts where the next grid column starts.
                rPosition.X = rPosition.X + grdTWND.Columns[0].Width;

                rPosition.Width = grdTWND.Columns[1].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("種類", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);
                rPosition.X = rPosition.X + grdTWND.Columns[1].Width;

                rPosition.Width = grdTWND.Columns[2].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("登録番号(法人番号)", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);
                rPosition.X = rPosition.X + grdTWND.Columns[2].Width;

                // One payee caption spans both payee columns (3 and 4), so the rectangle takes
                // their summed width and X moves past both.
                rPosition.Width = grdTWND.Columns[3].Width + grdTWND.Columns[4].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("支払先", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);
                rPosition.X = rPosition.X + grdTWND.Columns[3].Width + grdTWND.Columns[4].Width;

                rPosition.Width = grdTWND.Columns[5].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("振出年月日", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);
                rPosition.X = rPosition.X + grdTWND.Columns[5].Width;

                rPosition.Width = grdTWND.Columns[6].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("支払期日", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);


                //下段ヘッダー
                rPosition.X = grdTWND.GetCellDisplayRectangle(0, -1, true).X;
                rPosition.X = rPosition.X - 1;
                // The lower tier's Y is placed just under the upper tier. The captions here
                // describe the second grid row of each record.
                rPosition.Y = nUpperHeaderHight + 1;

                // In 様式2 the lower tier groups columns as bank name over 0–1, branch over 2,
                // amount over 3, and summary over 4–6. These groupings must match the column
                // indexes and widths set in InitDataGridView.
                rPosition.Width = grdTWND.Columns[0].Width + grdTWND.Columns[1].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("支払銀行名", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);
                rPosition.X = rPosition.X + grdTWND.Columns[0].Width + grdTWND.Columns[1].Width;

                rPosition.Width = grdTWND.Columns[2].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("支払銀行支店名", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);
                rPosition.X = rPosition.X + grdTWND.Columns[2].Width;


                rPosition.Width = grdTWND.Columns[3].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("金額", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);

                rPosition.X = rPosition.X + grdTWND.Columns[3].Width;

                // The summary caption spans the last three columns, so its width is the sum of
                // columns 4, 5 and 6.
                rPosition.Width = grdTWND.Columns[4].Width + grdTWND.Columns[5].Width + grdTWND.Columns[6].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("摘要", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);
                rPosition.X = rPosition.X + grdTWND.Columns[4].Width + grdTWND.Columns[5].Width + grdTWND.Columns[6].Width;
            }
            else
            {
                //様式3

                // 上段ヘッダー
                rPosition.Width = grdTWND.Columns[0].Width;
                // 様式3 has no registration-number column, so each upper caption after 種類 falls one
                // column earlier than in 様式2, and the bank name moves up into the last upper cell.
                rPosition.Height = nUpperHeaderHight;            //上段ヘッダーの高さは決定したものを適用

                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("他", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rPosition, strFormat);
                rPosition.X = rPosition.X + grdTWND.Columns[0].Width;

                rPosition.Width = grdTWND.Columns[1].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("種類", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);
                rPosition.X = rPosition.X + grdTWND.Columns[1].Width;

                // In this layout the payee caption spans columns 2 and 3.
                rPosition.Width = grdTWND.Columns[2].Width + grdTWND.Columns[3].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("支払先", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);
                rPosition.X = rPosition.X + grdTWND.Columns[2].Width + grdTWND.Columns[3].Width;

                rPosition.Width = grdTWND.Columns[4].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("振出年月日", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);
                rPosition.X = rPosition.X + grdTWND.Columns[4].Width;

                rPosition.Width = grdTWND.Columns[5].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("支払期日", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);
                rPosition.X = rPosition.X + grdTWND.Columns[5].Width;

                rPosition.Width = grdTWND.Columns[6].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                // The last upper cell takes column 6's width, which InitDataGridView made the
                // remainder column, so the upper tier ends at the grid's right edge.
                dGraphics.DrawString("支払銀行名", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);

                //下段ヘッダー
                rPosition.X = grdTWND.GetCellDisplayRectangle(0, -1, true).X;
                rPosition.X = rPosition.X - 1;
                rPosition.Y = nUpperHeaderHight + 1;

                // The 様式3 lower tier groups columns as branch over 0–1, amount over 2, and summary
                // over 3–6.
                rPosition.Width = grdTWND.Columns[0].Width + grdTWND.Columns[1].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("支払銀行支店名", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);
                rPosition.X = rPosition.X + grdTWND.Columns[0].Width + grdTWND.Columns[1].Width;

                rPosition.Width = grdTWND.Columns[2].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("金額", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);
                rPosition.X = rPosition.X + grdTWND.Columns[2].Width;

                // The summary caption's width is the sum of columns 3 through 6, so the lower tier
                // reaches the same right edge as the upper one.
                rPosition.Width = grdTWND.Columns[3].Width + grdTWND.Columns[4].Width + grdTWND.Columns[5].Width + grdTWND.Columns[6].Width;
                dGraphics.FillRectangle(new SolidBrush(Color.Transparent), rPosition);
                dGraphics.DrawRectangle(objGridPen, rPosition);
                dGraphics.DrawString("摘要", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), (RectangleF)rPosition, strFormat);
                rPosition.X = rPosition.X + grdTWND.Columns[6].Width;
            }
        }
    }
}
