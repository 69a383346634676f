/*
 * Lays out a form that lists F14T records in a two-row-per-record DataGridView, with function-key
 * bars above it and a total frame below it, and draws a two-tier column header itself.
 * InitFunctionbarMenu stacks the shift, display and input button bars at the panel origin, hides
 * the shift bar, and picks the display or input bar depending on whether lstData holds any record.
 * It then hangs the F1–F12 labels under the display buttons. InitDataGridView must follow it,
 * because the grid's top is taken from lblF1. That method also sizes the grid from pnMainFrame,
 * splits the column widths by percentage, fixes the input limits and sets the row count.
 * CreateGridHeader paints the header from those column widths during a paint event, and
 * bR60301Format switches the column split, the header layout and the presence of imText4 together.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F14TWND : System.Windows.Forms.Form
    {

        #region Constantes Declarations

        /// <summary>
        /// 行番号用の列のIndex
        /// </summary>
        private const byte ROWLINENO = 2;
        /// <summary>
        /// グリッドの列数
        /// </summary>
        private const byte GRIDCOLNO = 11;

        /// <summary>
        /// ParentNotifyメッセージを定義
        /// </summary>
        private const int WM_PARENTNOTIFY = 0x210;
        /// <summary>
        /// 左のマウスボタンが押されたことを知らせるメッセージを定義
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x201;

        /// <summary>
        /// 非クライアント領域内でマウスの左ボタンをクリックしたことを知らせるメッセージを定義
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0x00A1;

        #endregion
        #region Control Declarations

        /// <summary>
        /// Outer container; its width becomes the grid width and its height is the budget the grid
        /// height is carved from.
        /// </summary>
        private System.Windows.Forms.Panel pnMainFrame;
        /// <summary>
        /// Shift-state function bar; InitFunctionbarMenu moves it to (0,0) and always hides it.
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
        /// <summary>
        /// Input-state function bar; shown by InitFunctionbarMenu only while lstData is empty.
        /// </summary>
        private System.Windows.Forms.Panel pnFunctionBarInput;
        private System.Windows.Forms.Button btnF11Input;
        private System.Windows.Forms.Button btnF6Input;
        private System.Windows.Forms.Button btnF10Input;
        private System.Windows.Forms.Button btnF9Input;
        private System.Windows.Forms.Button btnF2Input;
        private System.Windows.Forms.Button btnF1Input;
        private System.Windows.Forms.Button btnF12Input;
        private System.Windows.Forms.Button btnF7Input;
        private System.Windows.Forms.Button btnF8Input;
        private System.Windows.Forms.Button btnF5Input;
        private System.Windows.Forms.Button btnF4Input;
        private System.Windows.Forms.Button btnF3Input;
        /// <summary>
        /// Display-state function bar; its height is subtracted from the grid height whether or not
        /// it is the visible bar.
        /// </summary>
        private System.Windows.Forms.Panel pnFunctionBarDisp;
        private System.Windows.Forms.Button btnF10Disp;
        private System.Windows.Forms.Button btnF4Disp;
        private System.Windows.Forms.Button btnF5Disp;
        private System.Windows.Forms.Button btnF6Disp;
        /// <summary>
        /// Main list grid; each F14T record occupies two grid rows, matching the two header tiers
        /// drawn by CreateGridHeader.
        /// </summary>
        private System.Windows.Forms.DataGridView grdTWND;
        private System.Windows.Forms.Label lblF12;
        private System.Windows.Forms.Label lblF11;
        private System.Windows.Forms.Label lblF10;
        private System.Windows.Forms.Button btnF7Disp;
        private System.Windows.Forms.Button btnF3Disp;
        private System.Windows.Forms.Button btnF8Disp;
        private System.Windows.Forms.Label lblF9;
        private System.Windows.Forms.Label lblF8;
        private System.Windows.Forms.Label lblF7;
        private System.Windows.Forms.Label lblF5;
        private System.Windows.Forms.Label lblF6;
        private System.Windows.Forms.Label lblF4;
        private System.Windows.Forms.Label lblF3;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Button btnF11Disp;
        private System.Windows.Forms.Button btnF2Disp;
        private System.Windows.Forms.ToolStripMenuItem mnu_End;
        private System.Windows.Forms.Button btnF1Disp;
        private System.Windows.Forms.Button btnF9Disp;
        private System.Windows.Forms.Button btnF12Disp;
        private System.Windows.Forms.Label lblKingaku;
        private System.Windows.Forms.Label lblAllMoney;
        /// <summary>
        /// Total frame under the grid; its height is always reserved when the grid height is
        /// computed.
        /// </summary>
        private System.Windows.Forms.GroupBox grbxTotalFrame;
        /// <summary>
        /// Together with the other text boxes below, this box gets its length limits in
        /// InitDataGridView rather than at declaration.
        /// </summary>
        private FloatTextBox fTxtArea;
        private CurrencyTextBox cTxtAllMoney;
        private MaxByteLengthTextBox imText3;
        private MaxByteLengthTextBox imText2;
        private CurrencyTextBox cTxtMoney;
        private System.Windows.Forms.ComboBox Combo0;
        private MaxByteLengthTextBox imText1;
        private System.Windows.Forms.DataGridView grdInputControls;
        /// <summary>
        /// Input panel; its height is reserved out of the grid only when lstData is empty.
        /// </summary>
        private System.Windows.Forms.Panel pnInputFrame;
        private DateTimeTextBox imMask0;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTotalMoney;
        private MaxByteLengthTextBox imText0;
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
        /// <summary>
        /// Records behind the grid. Its count decides which function bar shows, whether room is
        /// kept for pnInputFrame, and the grid row count of (Count + 1) * 2.
        /// </summary>
        private List<F14T> lstData = new List<F14T>();
        private ToolStripMenuItem mnu_Hoka;
        /// <summary>
        /// Opaque grey (alpha 255, RGB 121,125,127) used as the pen colour for every header cell
        /// border drawn by CreateGridHeader.
        /// </summary>
        private Color objHeaderColor = Color.FromArgb(255, 121, 125, 127);
        private byte nCbxKindID = 0;
        private int nGrdRowIdx = 0;
        private int nJumpGrdRowIdx = 0;
        private decimal nTotalMoney = 0;
        private decimal nTotalAllMoney = 0;
        private ToolStripMenuItem mnu_CbxEdit;
        private int nCopyOrMoveRow = -1;
        private F14T objCopyOrMoveData = null;
        private ContextMenuStrip cntxtInputRightMenu;
        private bool bDoTimer = true;
        private bool bCopyOrMove = false;
        private string strLastFocusControl = string.Empty;
        private string strLastFocusButton = string.Empty;
        private int nNewPosIdx = -1;
        private int nBeforeCurrentRowIndex = 0;
        private bool bFirstClickTextBox = true;
        private bool bUpDownPage = false;
        private bool bSorting = false;
        private bool bIgnoreEvent = false;
        private Panel pnMonthCalendar;
        private MonthCalendar monthCalendar;
        private MaxByteLengthTextBox txtMaxByteLengthSubTextBox;
        private Panel paneMaxLengthSubTextBox;
        private bool bDropdown = false;
        private bool bEscFrameInput = false;
        private string strCurrentCbxKindData = string.Empty;
        private string strLastCbxKindData = string.Empty;
        private int _clicks = 0;
        private Timer _timer = new Timer();
        private Label labelcTxtMoney;
        private Label labelcTxtAllMoney;
        private Label labelfTxtArea;
        private Label labelImText1;
        private Label labelImText0;
        private Label labelImText3;
        private Label labelImText2;
        private Label labelImMask0;
        private DateTimeTextBox imMask1;
        private Label labelImMask1;
        private Label labelFTxtAllArea;
        private FloatTextBox fTxtAllArea;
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
        private Label labelImText4;
        private MaxByteLengthTextBox imText4;
        private bool bMaxByteLengthTextBoxIsChange = false;
        private string strFocusBeforeLastFocusControl = string.Empty;
        public bool bCheckClick = false;
        public int nTimeDoubleClick = 0;
        public int nTimeTrippleClick = 0;
        private string sSaveUndoDateYearInfo = string.Empty;
        private string sSaveUndoEditDateYearInfo = string.Empty;
        private int nSaveUndoCursorIndex = 0;
        private int nSaveUndoSeletedLength = 0;
        private bool bBackFristSave = true;
        private bool bTextChange = false;
        /// <summary>
        /// Public layout switch, true by default. True gives the 18/24/14/15/15 column split, a
        /// six-cell top header tier with the registration-number column, and a visible imText4.
        /// False gives the 18/25/15/15/15 split, merges the location header over columns 1 and 2,
        /// and hides imText4.
        /// </summary>
        public bool bR60301Format = true;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Functions Declarations

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public F14TWND()
        {
            // Every Init method reads positions and sizes of designer-created controls, so this
            // call has to complete before any of them runs.
            InitializeComponent();
        }

        #region 画面初期化関連

        /// <summary>
        /// ファンクションメニューの初期化
        /// </summary>
        private void InitFunctionbarMenu()
        {
            // All three bars are placed at the same (0,0) origin and overlap, so visibility alone
            // decides which one the user sees.
            pnFunctionBarShift.Top = 0;
            pnFunctionBarShift.Left = 0;
            pnFunctionBarShift.Visible = false;

            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;

            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;

            // With no records the input bar is shown so data can be entered. With at least one
            // record the display bar is shown instead.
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
            // Each label is placed 1 px right of and 1 px below its display-bar button. The
            // positions come from the btn*Disp buttons even when the input bar is the visible one.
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
        /// データグリッドビューの初期化
        /// </summary>
        private void InitDataGridView()
        {
            // データグリッドビュー初期化
            grdTWND.Left = btnF1Disp.Left;
            // The grid starts 10 px below lblF1, so lblF1 must already have been positioned by
            // InitFunctionbarMenu or the grid lands at a stale height.
            grdTWND.Top = lblF1.Bottom + 10;
            grdTWND.Width = this.pnMainFrame.Width;
            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            // Visual styles are turned off so the header cell styles set here take effect.
            // Selection colours equal to the normal control colours keep a selected header from
            // changing colour.
            grdTWND.EnableHeadersVisualStyles = false;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Control;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;

            // The input panel's height is only held back when the list is empty. Example: main
            // 600, display bar 50, lblF1 15, input frame 120, total frame 60 gives
            // 600-50-15-120-60-30 = 325 px, and the same figures with data give 445 px.
            if (lstData.Count == 0)
            {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
            }
            else
            {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height - 30;
            }
            // Columns幅設定
            if (bR60301Format)
            {
                // Integer percentages truncate, so column 5 takes whatever is left and the six
                // widths always sum to the grid width. Width 999 gives 179, 239, 139, 149, 149,
                // and column 5 gets 144.
                grdTWND.Columns[0].Width = grdTWND.Width * 18 / 100;
                grdTWND.Columns[1].Width = grdTWND.Width * 24 / 100;
                grdTWND.Columns[2].Width = grdTWND.Width * 14 / 100;
                grdTWND.Columns[3].Width = grdTWND.Width * 15 / 100;
                grdTWND.Columns[4].Width = grdTWND.Width * 15 / 100;
                grdTWND.Columns[5].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width;
            }
            else
            {
                // In this layout the first five columns take 18+25+15+15+15 = 88 percent, leaving
                // roughly 12 percent to column 5. Width 1000 gives 180, 250, 150, 150, 150 and
                // 120.
                grdTWND.Columns[0].Width = grdTWND.Width * 18 / 100;
                grdTWND.Columns[1].Width = grdTWND.Width * 25 / 100;
                grdTWND.Columns[2].Width = grdTWND.Width * 15 / 100;
                grdTWND.Columns[3].Width = grdTWND.Width * 15 / 100;
                grdTWND.Columns[4].Width = grdTWND.Width * 15 / 100;
                grdTWND.Columns[5].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width;
            }
            
            // アイテムの最大入力長
            imText1.MaxByteLength = 20;
            imText1.MaxLength = 20;
            fTxtAllArea.MaxLength = 9;
            fTxtAllArea.MaxLength = 9;
            cTxtAllMoney.MaxLength = 14;
            cTxtMoney.MaxLength = 14;
            imText2.MaxLength = 26;
            imText2.MaxByteLength = 26;
            imText3.MaxLength = 52;
            imText3.MaxByteLength = 52;
            imText0.MaxLength = 52;
            imText0.MaxByteLength = 52;
            fTxtArea.MaxLength = 9;
            fTxtArea.MaxLength = 9;
            // imText4 takes a 14-character limit only in the R60301 layout. Otherwise both limits
            // are zeroed and the box and its label are hidden and disabled, so it cannot take
            // focus.
            if (bR60301Format)
            {
                imText4.MaxLength = 14;
                imText4.MaxByteLength = 14;
            }
            else
            {
                imText4.MaxLength = 0;
                imText4.MaxByteLength = 0;
                imText4.Visible = false;
                imText4.Enabled = false;
                labelImText4.Visible = false;
                labelImText4.Enabled = false;
            }

            // 行数
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;
            // Header height holds two tiers, each two text lines plus 3 px. A font height of 12
            // gives (24+3)*2 = 54 px, which CreateGridHeader halves to 26-px tiers.
            grdTWND.ColumnHeadersHeight = ((ADX8Dlg.objSysFont.Height * 2) + 3) * 2;
            // Two grid rows per record plus one extra pair: 0 records give 2 rows, 3 records give
            // 8.
            grdTWND.RowCount = (lstData.Count+1)*2;

            // Background styling is delegated with the row-line constant ROWLINENO (2). It runs
            // last, after the column widths and the row count have been settled.
            Common.SetGridBackground(grdTWND, ROWLINENO);
        }

        /// <summary>
        /// グリッドのヘッダーを作成
        /// </summary>
        /// <param name="e"></param>
        private void CreateGridHeader(PaintEventArgs e)
        {
            // Height of one header tier, derived below from the full header cell height.
            int nHeight = 0;
            // グリッドのヘッダー 枠線
            Pen objPen = new Pen(this.objHeaderColor);
            Graphics objGraphics = e.Graphics;
            // Row index -1 asks for the column-header cell of column 0. With cutOverflow true the
            // rectangle is clipped to the visible area, and its X and Y are the origin for both
            // tiers.
            Rectangle objRect = this.grdTWND.GetCellDisplayRectangle(0, -1, true);
            StringFormat objDrawFormat = new StringFormat();
            objDrawFormat.Alignment = StringAlignment.Center;
            objDrawFormat.LineAlignment = StringAlignment.Center;

            // Shifting one pixel left makes each drawn border sit over the grid's own header line.
            objRect.X--;
            // Each tier is half the header minus 1 px. A 54-px header gives 26-px tiers, and the
            // second tier starts at Y 27.
            nHeight = (objRect.Height / 2) - 1;
            // Both tiers hold six cells that line up one-to-one with columns 0–5. The top tier
            // ends with the registration-number cell.
            if (bR60301Format)
            {
                objRect.Width = this.grdTWND.Columns[0].Width;
                objRect.Height = nHeight;
                // The transparent fill paints nothing visible, so the grid's own header background
                // shows through and only the border and centred text are drawn.
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("区分", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                // X advances by exactly the column width so adjacent cells share a border and stay
                // aligned with the data columns below.
                objRect.X += this.grdTWND.Columns[0].Width;

                objRect.Width = this.grdTWND.Columns[1].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("商品の所在地", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[1].Width;

                objRect.Width = this.grdTWND.Columns[2].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("地目", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[2].Width;

                objRect.Width = this.grdTWND.Columns[3].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("総面積(㎡)", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[3].Width;

                objRect.Width = this.grdTWND.Columns[4].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("売上（仲介）年月", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[4].Width;

                objRect.Width = this.grdTWND.Columns[5].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("登録番号(法人番号)", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);

                // For the second tier X is reset to column 0's header left, less the same 1-px
                // shift. Y is set to nHeight + 1, while the height stays nHeight from the first
                // tier.
                objRect.X = this.grdTWND.GetCellDisplayRectangle(0, -1, true).X;
                objRect.X--;
                objRect.Y = nHeight + 1;

                objRect.Width = this.grdTWND.Columns[0].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                // Bottom-tier captions name the buyer (or brokerage counterparty), their address,
                // sold area, sale amount, brokerage fee and acquisition year. They line up with
                // the second grid row of each record.
                objGraphics.DrawString("売上（仲介）先 名称（氏名）", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[0].Width;

                objRect.Width = this.grdTWND.Columns[1].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("売上（仲介）先 所在地（住所）", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[1].Width;

                objRect.Width = this.grdTWND.Columns[2].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("売上（仲介）面積(㎡)", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[2].Width;


                objRect.Width = this.grdTWND.Columns[3].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("売上金額", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[3].Width;

                objRect.Width = this.grdTWND.Columns[4].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("仲介手数料", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[4].Width;

                objRect.Width = this.grdTWND.Columns[5].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("取得年", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[5].Width;
            }
            else
            {
                // Without the R60301 layout the top tier has five cells and no registration-number
                // caption. The bottom tier is the same as in the other branch.
                objRect.Width = this.grdTWND.Columns[0].Width;
                objRect.Height = nHeight;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("区分", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[0].Width;

                // "商品の所在地" spans columns 1 and 2 together. With widths 250 and 150 its cell is 400
                // px wide, and X then jumps past both columns.
                objRect.Width = this.grdTWND.Columns[1].Width + this.grdTWND.Columns[2].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("商品の所在地", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[1].Width + this.grdTWND.Columns[2].Width;

                // From here the top-tier captions sit one column further right than in the R60301
                // branch: "地目" over column 3, total area over column 4 and the sale date over
                // column 5.
                objRect.Width = this.grdTWND.Columns[3].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("地目", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[3].Width;

                objRect.Width = this.grdTWND.Columns[4].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("総面積(㎡)", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[4].Width;

                objRect.Width = this.grdTWND.Columns[5].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("売上（仲介）年月", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);

                // Second tier origin is recomputed exactly as in the R60301 branch, so both
                // layouts share the same bottom-tier geometry.
                objRect.X = this.grdTWND.GetCellDisplayRectangle(0, -1, true).X;
                objRect.X--;
                objRect.Y = nHeight + 1;

                objRect.Width = this.grdTWND.Columns[0].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("売上（仲介）先 名称（氏名）", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[0].Width;

                objRect.Width = this.grdTWND.Columns[1].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("売上（仲介）先 所在地（住所）", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[1].Width;

                objRect.Width = this.grdTWND.Columns[2].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("売上（仲介）面積(㎡)", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[2].Width;


                objRect.Width = this.grdTWND.Columns[3].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("売上金額", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[3].Width;

                objRect.Width = this.grdTWND.Columns[4].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("仲介手数料", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[4].Width;

                objRect.Width = this.grdTWND.Columns[5].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRect);   //背景色
                objGraphics.DrawRectangle(objPen, objRect);                              //線
                objGraphics.DrawString("取得年", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRect, objDrawFormat);
                objRect.X += this.grdTWND.Columns[5].Width;
            }
        }
        #endregion
        #endregion
    }
}
