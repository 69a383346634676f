/*
 * Lays out and paints a list screen for F08T records: a DataGridView that gives each record two
 * rows, under a two-tier header drawn by hand, with three function-key bars stacked at one spot,
 * input boxes with length limits, and a totals box. InitFunctionbarMenu pins the bars to the
 * top-left corner and hangs one F-key label under each display-bar button. InitDataGridView then
 * places the grid under lblF1, so it must run after those labels are placed. It also splits the
 * grid width into seven columns and sets the input limits. CreateGridHeader paints the header from
 * those column widths, so it is only right once InitDataGridView has sized the columns.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using AccOpt8DAL;
using AccOpt8BLL;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F08TWND : System.Windows.Forms.Form
    {
        #region 定数宣言 ====== 定数宣言 ====== 定数宣言 ====== 定数宣言 ====== 定数宣言 ======
        /// <summary>
        /// Each record takes this many grid rows, which matches the two header bands painted in
        /// CreateGridHeader and the pair of rows per record that InitDataGridView allocates.
        /// </summary>
        private const byte ROWLINENO = 2;		// グリッドの行数
        private const byte GRIDCOLNO = 11;		// グリッドの全項目数
        /// <summary>
        /// These three values equal the Win32 identifiers of the messages they are named after
        /// (parent notify, left button down, and left button down in the non-client area).
        /// </summary>
        private const int WM_PARENTNOTIFY = 528;
        private const int WM_LBUTTONDOWN = 513;
        private const int WM_NCLBUTTONDOWN = 161;
        #endregion 定数宣言 ==== 定数宣言 ===== 定数宣言 ===== 定数宣言 ===== 定数宣言 ===== 定数宣言 ======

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
        private Button btnF9Input;
        private Button btnF2Input;
        private Button btnF1Input;
        private Button btnF12Input;
        private Button btnF7Input;
        private Button btnF8Input;
        private Button btnF5Input;
        private Button btnF4Input;
        private Button btnF3Input;
        private Panel pnFunctionBarDisp;
        private Button btnF10Disp;
        private Button btnF4Disp;
        private Button btnF5Disp;
        private Button btnF6Disp;
        private DataGridView grdTWND;
        private Label lblF12;
        private Label lblF11;
        private Label lblF10;
        private Button btnF7Disp;
        private Button btnF3Disp;
        private Button btnF8Disp;
        private Label lblF9;
        private Label lblF8;
        private Label lblF7;
        private Label lblF5;
        private Label lblF6;
        private Label lblF4;
        private Label lblF3;
        private Label lblF2;
        private Label lblF1;
        private Button btnF11Disp;
        private Button btnF2Disp;
        private ToolStripMenuItem mnu_End;
        private Button btnF1Disp;
        private Button btnF9Disp;
        private Button btnF12Disp;
        private Label label1;
        private Label lblTotalPrice;
        private Label lblKingaku;
        private Label lblTotalBook;
        private GroupBox grbxTotalFrame;
        private FloatTextBox fTxtArea;
        private CurrencyTextBox cTxtPrice;
        private CurrencyTextBox cTxtBook;
        private MaxByteLengthTextBox imText3;
        private MaxByteLengthTextBox imText2;
        private CurrencyTextBox cTxtMoney;
        private ComboBox Combo0;
        private ComboBox Combo1;
        private MaxByteLengthTextBox imText0;
        private DataGridView grdInputControls;
        private Panel pnInputFrame;
        private DateTimeTextBox imMask0;
        private Label label2;
        private Label lblTotalMoney;
        private MaxByteLengthTextBox imText1;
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
        private Timer Dotimer;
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
        private ToolStripMenuItem mnu_Cancel;
        private ToolStripMenuItem mnu_Hoka;
        private ToolStripMenuItem mnu_CbxEdit;
        private ContextMenuStrip cntxtInputRightMenu;
        private Panel pnMonthCalendar;
        private MonthCalendar monthCalendar;
        private MaxByteLengthTextBox txtMaxByteLengthSubTextBox;
        private Panel paneMaxLengthSubTextBox;
        private Label labelcTxtMoney;
        private Label labelcTxtPrice;
        private Label labelfTxtArea;
        private Label labelImText0;
        private Label labelImText1;
        private Label labelImText3;
        private Label labelImText2;
        private Label labelcTxtBook;
        private Label labelImMask0;
        private DateTimeTextBox imMask1;
        private Label labelImMask1;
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
        private Label labelImText4;
        private MaxByteLengthTextBox imText4;
        #endregion コントロール

        #region 変数宣言 ====== 変数宣言 ====== 変数宣言 ====== 変数宣言 ====== 変数宣言 ======
        /// <summary>
        /// The records behind the grid. Its count drives the layout: when it is zero, the input
        /// function bar is shown and the grid is shortened to leave room for pnInputFrame. RowCount
        /// is always (Count + 1) * 2.
        /// </summary>
        private List<F08T> lstData = new List<F08T>();
        /// <summary>
        /// Opaque gray (alpha 255). CreateGridHeader uses it for the pen that outlines every header
        /// label cell.
        /// </summary>
        private Color objHeaderColor = Color.FromArgb(255, 121, 125, 127);
        private byte nCbxKindID = 0;
        private byte nCbxReasonID = 0;
        private int nGrdRowIdx = 0;
        private int nJumpGrdRowIdx = 0;

        private decimal nTotalMoney = 0;
        private decimal nTotalPrice = 0;
        private decimal nTotalBook = 0;

        /// <summary>
        /// Starts at -1, which is outside the range of any grid row index. objCopyOrMoveData starts
        /// as null alongside it.
        /// </summary>
        private int nCopyOrMoveRow = -1;
        private F08T objCopyOrMoveData = null;
        private bool bDoTimer = true;
        private bool bCopyOrMove = false;
        private string strLastFocusControl = string.Empty;
        private string strLastFocusButton = string.Empty;
        private int nNewPosIdx = -1;

        #region DoubleWidthControl2用
        private int nBeforeCurrentRowIndex = 0;
        /// <summary>「CurrentCell」によるテキストボックスへの初回クリックか
        /// （SelectionChanged 　→　 GotFocus (1st.) → Click → MouseCapture → SelectionChanged → MouseCaptureChanged → … → GotFocus → Click → Validated → LostFocus (1st)）</summary>
        private bool bFirstClickTextBox = true;

        /// <summary>上下ページ切り替え中なら true</summary>
        private bool bUpDownPage = false;
        /// <summary> 並び替え機能中なら true </summary>
        private bool bSorting = false;
        /// <summary>入力枠，リスト，コンボボックスの各イベントを無視する場合は true <br />
        /// （旧 bIgnoreEvent）</summary>
        private bool bIgnoreEvent = false;
        /// <summary> F2による入力枠表示中なら true</summary>
        private bool bDropdown = false;
        /// <summary> 入力枠が編集中にEscapeキーを押して出たら　→　true </summary>
        private bool bEscFrameInput = false;
        #endregion DoubleWidthControl2用

        /// <summary> 表示中の「異動事由」項目</summary>
        private string strCurrentCbxKindData = string.Empty;
        /// <summary> 表示中の「種類・構造」項目</summary>
        private string strCurrentCbxReasonData = string.Empty;

        /// <summary>最終の「異動事由」項目 </summary>
        private string strLastCbxKindData = string.Empty;
        /// <summary> 最終の「種類・構造」項目</summary>
        private string strLastCbxReasonData = string.Empty;

        #region  為替レート ダブルクリック対策
        /// <summary>
        /// The click counter and its own Timer instance are created together with the form. The
        /// timer is separate from the designer's Dotimer.
        /// </summary>
        private int _clicks = 0;
		private Timer _timer = new Timer();
        #endregion

        private bool bMaxByteLengthTextBoxIsChange = false;
        private string strFocusBeforeLastFocusControl = string.Empty;
        public bool bCheckClick = false;
        public int nTimeDoubleClick = 0;
        public int nTimeTrippleClick = 0;

        /// <summary>
        /// These four fields start out empty or zero, and bBackFristSave starts true, before any
        /// editing takes place.
        /// </summary>
        private string sSaveUndoDateYearInfo = string.Empty;
        private string sSaveUndoEditDateYearInfo = string.Empty;
        private int nSaveUndoCursorIndex = 0;
        private int nSaveUndoSeletedLength = 0;
        private bool bBackFristSave = true;
        private bool bTextChange = false;
        // インボイス対応
        public bool bR60301Format = true;

        /// <summary>
        /// The designer container. It stays null until InitializeComponent assigns it, if it
        /// assigns it at all.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion 変数宣言 ==== 変数宣言 ===== 変数宣言 ===== 変数宣言 ===== 変数宣言 ===== 変数宣言 ======

        #region フォームロード ===== フォームロード ===== フォームロード ===== フォームロード ===========
        #region  コンストラクタ
        public F08TWND()
        {
            // Creates and wires every designer control. It must come first, because every Init
            // method dereferences those controls.
            InitializeComponent();
        }
        #endregion

        #region ファンクションキー初期化 ===== ファンクションキー初期化 ===== ファンクションキー初期化 ===== ファンクションキー初期化 ======
        /// <summary>
        /// 概要  : ファンクションキーバーの初期設定 <br />
        /// 備考  : <br />
        /// </summary>
        private void InitFunctionbarMenu()
        {

            // ファンクションドロワー（シフトON）
            #region ファンクションドロワー（シフトON）
            pnFunctionBarShift.Top = 0;
            // All three bars are pinned to (0,0) of their parent, so they overlap and the screen
            // depends on only one being visible. The Shift bar starts hidden here.
            pnFunctionBarShift.Left = 0;
            pnFunctionBarShift.Visible = false;
            #endregion

            // ファンクションドロワー（非表示）
            #region ファンクションドロワー（非表示）
            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;
            #endregion

            // ファンクションドロワー（入力画面）
            #region ファンクションドロワー（入力画面）
            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;
            #endregion

            // With no records the user starts in input mode, so the input bar is shown. Otherwise
            // the display bar is shown. InitDataGridView makes the same test to decide the grid
            // height, so the two stay in step.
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
        
            #region Fxラベル
            // Each label sits 1 px right of and 1 px below its Disp button. The label positions
            // follow the Disp bar even when the Input bar is the one showing. InitDataGridView
            // reads lblF1.Bottom, so this block fixes where the grid starts.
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
            #endregion
        }
        #endregion

        #region グリッドビュー ===== グリッドビュー ===== グリッドビュー ===== グリッドビュー ===== グリッドビュー ======
        /// <summary>
        /// Sizes and places the grid, splits its width into seven columns according to
        /// bR60301Format, sets the input box limits, and allocates two rows per record. It reads
        /// lblF1, pnFunctionBarDisp, pnInputFrame and grbxTotalFrame, so those must already be
        /// positioned and sized.
        /// </summary>
        private void InitDataGridView()
        {
            // グリッド設定
            #region グリッド設定
            grdTWND.Left = btnF1Disp.Left;
            // Starts 10 px below the F1 label, so InitFunctionbarMenu must already have placed
            // lblF1.
            grdTWND.Top = lblF1.Bottom + 10;
            grdTWND.Width = pnMainFrame.Width;
            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdTWND.EnableHeadersVisualStyles = false;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;

            if (lstData.Count == 0)
            {
                // With no data, the input frame's height is also subtracted. For example, a frame
                // of 600, a bar of 40, a label of 15, an input frame of 100 and a totals box of 60
                // give 600-40-15-100-60-30 = 355, against 455 once records exist. The 30 is a
                // fixed margin.
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
            }
            else
            {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height  - grbxTotalFrame.Height - 30;
            }

            // Both branches give columns 0–5 fixed percentages and give the rest to column 6. In
            // the bR60301Format branch columns 3 and 4 are both 15%, which leaves room for the
            // extra header cell that CreateGridHeader draws in column 3.
            if (bR60301Format)
            {
                grdTWND.Columns[0].Width = grdTWND.Width * 15/100;
                grdTWND.Columns[1].Width = grdTWND.Width * 15/100;
                grdTWND.Columns[2].Width = grdTWND.Width * 15/100;
                grdTWND.Columns[3].Width = grdTWND.Width * 15/100;
                grdTWND.Columns[4].Width = grdTWND.Width * 15/100;
                grdTWND.Columns[5].Width = grdTWND.Width * 15 / 100;
                // Column 6 takes whatever is left, which absorbs the integer-division remainder.
                // For width 999, each 15% column is 999*15/100 = 149, six of them make 894, and
                // column 6 gets 105, so the columns always add up exactly to the grid width.
                grdTWND.Columns[6].Width = grdTWND.Width - grdTWND.Columns[0].Width
                                                                             - grdTWND.Columns[1].Width
                                                                             - grdTWND.Columns[2].Width
                                                                             - grdTWND.Columns[3].Width
                                                                             - grdTWND.Columns[4].Width
                                                                             - grdTWND.Columns[5].Width;
            }
            else
            {
                // In this branch column 3 is wider (20%) and column 4 narrower (10%). Column 3
                // holds the name field alone here, and the address header spans columns 4 and 5.
                grdTWND.Columns[0].Width = grdTWND.Width * 15 / 100;
                grdTWND.Columns[1].Width = grdTWND.Width * 15 / 100;
                grdTWND.Columns[2].Width = grdTWND.Width * 15 / 100;
                grdTWND.Columns[3].Width = grdTWND.Width * 20 / 100;
                grdTWND.Columns[4].Width = grdTWND.Width * 10 / 100;
                grdTWND.Columns[5].Width = grdTWND.Width * 15 / 100;
                // As in the other branch, column 6 takes the rest. For width 1000 that is
                // 150+150+150+200+100+150 = 900, so column 6 gets 100.
                grdTWND.Columns[6].Width = grdTWND.Width - grdTWND.Columns[0].Width
                                                                             - grdTWND.Columns[1].Width
                                                                             - grdTWND.Columns[2].Width
                                                                             - grdTWND.Columns[3].Width
                                                                             - grdTWND.Columns[4].Width
                                                                             - grdTWND.Columns[5].Width;
            }

            // Each limit below is set here rather than in the designer. Where a box has both a
            // character limit and a byte limit, the two are set to the same number.
            imText0.MaxByteLength = 20;
            imText0.MaxLength = 20;
            fTxtArea.MaxLength = 9;
            fTxtArea.FORMAT_FLOAT = "{0:N2}";
            cTxtPrice.MaxLength = 14;
            cTxtMoney.MaxLength = 14;
            cTxtBook.MaxLength = 14;
            imText2.MaxLength = 26;
            imText2.MaxByteLength = 26;
            imText3.MaxLength = 52;
            imText3.MaxByteLength = 52;
            imText1.MaxLength = 60;
            imText1.MaxByteLength = 60;

            // imText4 is only usable under bR60301Format. This matches the extra header cell that
            // CreateGridHeader draws only in that format.
            if (bR60301Format)
            {
                imText4.MaxLength = 14;
                imText4.MaxByteLength = 14;
            }
            else
            {
                // Outside bR60301Format, both limits are zeroed and the box and its label are
                // hidden and disabled, so the user cannot reach the field.
                imText4.MaxLength = 0;
                imText4.MaxByteLength = 0;
                
                //非表示
                imText4.Visible = false;
                imText4.Enabled = false;
                labelImText4.Visible = false;
                labelImText4.Enabled = false;
            }

            // Rows are 6 px taller than the system font, so the row height follows the font that
            // ADX8Dlg.objSysFont supplies.
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;
            // The header must hold two bands, each sized as two lines of text plus 3 px. With a 12
            // px font this gives (12*2+3)*2 = 54 px, and CreateGridHeader splits it into bands of
            // about 26 px.
            grdTWND.ColumnHeadersHeight = (ADX8Dlg.objSysFont.Height * 2 + 3) * 2;
            // Two grid rows for each record plus one more pair. Three records give (3+1)*2 = 8
            // rows, and an empty list still gets 2 rows.
            grdTWND.RowCount = (lstData.Count + 1) * 2;

            // 背景色
            Common.SetGridBackground(grdTWND, 2);
            #endregion
        }
        #endregion グリッドビュー

        #region カラムヘッダータイトル作成 ===== カラムヘッダータイトル作成 ===== カラムヘッダータイトル作成 ==========
        /// <summary>
        /// Draws the two-tier column header with the Graphics passed in. Each label cell is placed
        /// by walking an X offset across the current column widths. Nothing here is cached, so the
        /// header follows the latest widths set in InitDataGridView on every paint.
        /// </summary>
        private void CreateGridHeader(System.Windows.Forms.PaintEventArgs e)
        {
            int nHeaderHalfHeight = 0;

            //Pen色は設定した色
            Pen objPen = new Pen(objHeaderColor);
            Graphics g = e.Graphics;


            // Column 0's header cell, including any part that is cut off, supplies the starting X
            // and Y and the full header height. Later cell widths are replaced from
            // Columns[].Width.
            Rectangle headerRect = grdTWND.GetCellDisplayRectangle(0, -1, true);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // Moves the cell 1 px left so that its outline lands on the grid line. The same shift
            // is repeated when the second band restarts at the left.
            headerRect.X--;
            // Half the header height minus 1 is the height of each band. A 54 px header gives 26,
            // so the first band covers Y to Y+26 and the second band starts at Y = 27.
            nHeaderHalfHeight = (headerRect.Height / 2) - 1;

            // The two branches differ only in the last three cells of the second band.
            // bR60301Format adds a cell for 登録番号 in column 3 and moves the name and address cells
            // one column right. The other branch makes the address cell span columns 4 and 5.
            if (bR60301Format)
            {
                #region ヘッダー
                //------1行目
                //種類・構造
                headerRect.Width = grdTWND.Columns[0].Width;
                // The band height is set only once. The second band reuses it and changes only Y
                // and X.
                headerRect.Height = nHeaderHalfHeight;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("種類・構造", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //用途
                headerRect.X += grdTWND.Columns[0].Width;
                headerRect.Width = grdTWND.Columns[1].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("用途", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //面積
                headerRect.X += grdTWND.Columns[1].Width;
                headerRect.Width = grdTWND.Columns[2].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("面積(㎡)", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //物件の所在地
                headerRect.X += grdTWND.Columns[2].Width;
                // The location cell spans columns 3 and 4, which is why X then advances by both
                // widths together.
                headerRect.Width = grdTWND.Columns[3].Width + grdTWND.Columns[4].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("物件の所在地", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //期末現在高
                headerRect.X += grdTWND.Columns[3].Width + grdTWND.Columns[4].Width;
                // The period-end balance cell comes after the span of columns 3 and 4.
                headerRect.Width = grdTWND.Columns[5].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("期末現在高", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //異動年月日
                headerRect.X += grdTWND.Columns[5].Width;
                headerRect.Width = grdTWND.Columns[6].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("異動年月日", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);


                //------2行目
                //異動事由
                headerRect.X = grdTWND.GetCellDisplayRectangle(0, -1, true).X;
                // Returns to the left edge of the header for the second band, with the same 1 px
                // shift to the left as the first band.
                headerRect.X--;
                // This sets Y absolutely, as half the height plus 1, rather than offsetting it
                // from the header's own Y. It relies on the header row starting at Y = 0 inside
                // the grid.
                headerRect.Y = nHeaderHalfHeight + 1;
                headerRect.Width = grdTWND.Columns[0].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("異動事由", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //取得（処分）価額
                headerRect.X += grdTWND.Columns[0].Width;
                headerRect.Width = grdTWND.Columns[1].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("取得（処分）価額", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //異動直前の帳簿価額
                headerRect.X += grdTWND.Columns[1].Width;
                headerRect.Width = grdTWND.Columns[2].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("異動直前の帳簿価額", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //登録番号
                headerRect.X += grdTWND.Columns[2].Width;
                // The registration-number cell takes column 3 alone, so in this format the name
                // and address cells fall in columns 4 and 5.
                headerRect.Width = grdTWND.Columns[3].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("登録番号(法人番号)", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //売却（購入）先の名称
                headerRect.X += grdTWND.Columns[3].Width;
                headerRect.Width = grdTWND.Columns[4].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("売却（購入）先の名称（氏名）", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //売却（購入）先の所在地
                headerRect.X += grdTWND.Columns[4].Width;
                headerRect.Width = grdTWND.Columns[5].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("売却（購入）先の所在地（住所）", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //取得年月
                headerRect.X += grdTWND.Columns[5].Width;
                headerRect.Width = grdTWND.Columns[6].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("取得年月", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                headerRect.X += grdTWND.Columns[6].Width;
                #endregion
            }
            else
            {
                #region ヘッダー
                //------1行目
                //種類・構造
                headerRect.Width = grdTWND.Columns[0].Width;
                // The first band here is the same as in the other branch, because the column
                // splits in InitDataGridView differ only in how wide columns 3 and 4 are.
                headerRect.Height = nHeaderHalfHeight;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("種類・構造", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //用途
                headerRect.X += grdTWND.Columns[0].Width;
                headerRect.Width = grdTWND.Columns[1].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("用途", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //面積
                headerRect.X += grdTWND.Columns[1].Width;
                headerRect.Width = grdTWND.Columns[2].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("面積(㎡)", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //物件の所在地
                headerRect.X += grdTWND.Columns[2].Width;
                headerRect.Width = grdTWND.Columns[3].Width + grdTWND.Columns[4].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("物件の所在地", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //期末現在高
                headerRect.X += grdTWND.Columns[3].Width + grdTWND.Columns[4].Width;
                headerRect.Width = grdTWND.Columns[5].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("期末現在高", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //異動年月日
                headerRect.X += grdTWND.Columns[5].Width;
                headerRect.Width = grdTWND.Columns[6].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("異動年月日", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);


                //------2行目
                //異動事由
                headerRect.X = grdTWND.GetCellDisplayRectangle(0, -1, true).X;
                headerRect.X--;
                headerRect.Y = nHeaderHalfHeight + 1;
                headerRect.Width = grdTWND.Columns[0].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("異動事由", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //取得（処分）価額
                headerRect.X += grdTWND.Columns[0].Width;
                headerRect.Width = grdTWND.Columns[1].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("取得（処分）価額", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //異動直前の帳簿価額
                headerRect.X += grdTWND.Columns[1].Width;
                headerRect.Width = grdTWND.Columns[2].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("異動直前の帳簿価額", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //売却（購入）先の名称
                headerRect.X += grdTWND.Columns[2].Width;
                // Without the registration-number cell, the name takes column 3, which is the 20%
                // column in this format.
                headerRect.Width = grdTWND.Columns[3].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("売却（購入）先の名称（氏名）", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //売却（購入）先の所在地
                headerRect.X += grdTWND.Columns[3].Width;
                // The address cell spans columns 4 and 5, so the acquisition-month cell still
                // lines up with column 6.
                headerRect.Width = grdTWND.Columns[4].Width + grdTWND.Columns[5].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("売却（購入）先の所在地（住所）", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                //取得年月
                headerRect.X += grdTWND.Columns[4].Width + grdTWND.Columns[5].Width;
                // X advances past both spanned columns, so the last cell starts where column 6
                // starts.
                headerRect.Width = grdTWND.Columns[6].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), headerRect);
                g.DrawRectangle(objPen, headerRect);
                g.DrawString("取得年月", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), headerRect, stringFormat);

                headerRect.X += grdTWND.Columns[6].Width;

                #endregion
            }
        }
        #endregion
        #endregion
    }
}
