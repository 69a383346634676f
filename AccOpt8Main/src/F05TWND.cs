/*
 * Lays out a Windows Forms screen that lists F05T records in grdTWND, with an input frame below it
 * and a function-key bar above it. Each record takes two grid rows, and the row count is (records
 * + 1) * 2, so three records give eight rows and an empty list gives two. The list lstData and the
 * flag bR60301Format steer the layout. An empty list shows the input function bar and the input
 * frame and disables the grid, while a non-empty list shows the display bar, hides the frame and
 * focuses the grid; the flag picks one of two column-width and caption arrangements.
 * InitDataGridView places the grid just under lblF1, whose position InitFunctionbarMenu sets, and
 * InitInputFrame sizes its panel from grdTWND.RowTemplate.Height, which InitDataGridView sets.
 * CreateGridHeader paints a two-tier header over the grid's column-header band, and InitInputFrame
 * writes matching captions into grdInputControls.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8BLL;
using System.Windows.Forms.VisualStyles;

namespace AccOpt8Main
{
    public partial class F05TWND : Form
    {
        #region 列挙

        /// <summary>
        /// グリッドの列（見出しを描く順）
        /// </summary>
        public enum eCol
        {
            /// <summary>他</summary>
            OTHER_MARK,
            /// <summary>区分</summary>
            KIND,
            /// <summary>登録番号（法人番号）</summary>
            CORP_NO,
            /// <summary>貸付先名称</summary>
            CLIENT_NAME,
            /// <summary>期末現在高</summary>
            BALANCE,
            /// <summary>期中の受取利息額</summary>
            INTEREST,
            /// <summary>担保の内容</summary>
            COLLATERAL,
        }

        #endregion

        #region 宣言（プロパティ等）

        /// <summary>デフォルト値</summary>
        public bool bR60301Format = true;

        /// <summary>データリスト</summary>
        private List<F05T> lstData = new List<F05T>();

        /// <summary>グリッドの行数</summary>
        private const byte ROWLINENO = 2;

        /// <summary>グリッドの列数</summary>
        private const byte GRIDCOLNO = 11;

        /// <summary>ヘッダーの罫線色</summary>
        private Color objHeaderColor = Color.FromArgb(255, 121, 125, 127);

        #endregion

        #region フィールド定数

        /// <summary>
        /// These three constants hold the standard Win32 message numbers for WM_PARENTNOTIFY,
        /// WM_LBUTTONDOWN and WM_NCLBUTTONDOWN: a child-window notification, a left press in the
        /// client area, and a left press in the non-client area such as the title bar.
        /// </summary>
        private const int WM_PARENTNOTIFY = 0x210;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_NCLBUTTONDOWN = 0xA1;

        #endregion

        #region フィールド変数

        /// <summary>「他」チェックボックスの状態</summary>
        private bool bHokaCheck = false;

        /// <summary>区分（コンボボックスのリストNo）格納用</summary>
        private byte nCbxKindID = 0;

        /// <summary>法人代表関係（コンボボックスのリストNo）格納用</summary>
        private byte nCbxRelateID = 0;

        /// <summary>グリッド行（配列）格納用変数</summary>
        private int nGrdRowIdx = 0;

        /// <summary>D/G行ジャンプ位置</summary>
        private int nJumpGrdRowIdx = 0;

        /// <summary>期末現在高　合計</summary>
        private decimal nTotalMoney = 0;

        /// <summary>期中受取利息額　合計</summary>
        private decimal nTotalInterest = 0;

        /// <summary>コピー・移動元の行番号</summary>
        private int nCopyOrMoveRow = -1;

        /// <summary>コピー・移動元のデータ</summary>
        private F05T objCopyOrMoveData = null;

        /// <summary>ダブルクリック判定用フラグ。True：クリック 、Fasle：ダブルクリック</summary>
        private bool bDoTimer = true;

        /// <summary>F9 or F10 押下状態フラグ</summary>
        private bool bCopyOrMove = false;

        /// <summary>最後にフォーカスがあったコントロール名</summary>
        private string strLastFocusControl = string.Empty;

        /// <summary>最後にフォーカスがあったファンクションボタン名</summary>
        private string strLastFocusButton = string.Empty;

        /// <summary>右クリックポジションx</summary>
        private int nLast_X = -1;

        /// <summary>右クリックポジションy</summary>
        private int nLast_Y = -1;

        /// <summary>移動先の挿入位置 -2</summary>
        private int nNewPosIdx = -1;

        /// <summary>GotFocus時のインデックス　（クリックでカーソル移動した場合等）</summary>
        private int nBeforeCurrentRowIndex = 0;

        /// <summary>MaxLengthTextBoxのフォーカスイン/アウト OR 右クリックメニューの時の最初のクリックを判断するフラグ。　初期値：true</summary>
        private bool bFirstClickTextBox = true;

        /// <summary>F11/F12を押下したかのチェック 判定用</summary>
        private bool bUpDownPage = false;

        /// <summary>順序をソート中フラグ　初期値：false</summary>
        private bool bSorting = false;

        /// <summary>Dropdownを開いているかを管理するfalg  初期値false:開いていない</summary>
        private bool bDropdown = false;

        /// <summary>入力欄でEscキーが押されたかのチェック 判定用</summary>
        private bool bEscFrameInput = false;

        /// <summary>Dropdown 操作後の選択状態</summary>
        private string strCurrentCbxRelateData = string.Empty;
        /// <summary>
        /// Kind-side counterpart of strCurrentCbxRelateData: the kind drop-down's selected text
        /// after a drop-down operation.
        /// </summary>
        private string strCurrentCbxKindData = string.Empty;

        /// <summary>Dropdown 操作前の選択状態 </summary>
        private string strLastCbxRelateData = string.Empty;
        /// <summary>
        /// Kind-side counterpart of strLastCbxRelateData: the kind drop-down's selected text before
        /// the drop-down operation, paired with strCurrentCbxKindData.
        /// </summary>
        private string strLastCbxKindData = string.Empty;

        #endregion

        #region 一層グリッド ダブルクリックのロジックを明示的に記述

        /// <summary>ダブルクリック検知用</summary>
        private int _clicks = 0;

        /// <summary>クリック判別用1連続クリック時間監視用タイマー</summary>
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

        #endregion

        /// <summary>MaxByteLengthTextBoxの変更有無</summary>
        private bool bMaxByteLengthTextBoxIsChange = false;

        /// <summary>最後にフォーカスがあったコントロールの一つ前のコントロール名</summary>
        private string strFocusBeforeLastFocusControl = string.Empty;

        #region コントロール

        private IContainer components = null;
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
        /// The record list grid. InitDataGridView gives it two rows per record plus one extra pair
        /// and sets its column widths, and CreateGridHeader paints its two-tier header.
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
        private Label lblTotalInterest;
        private Label lblKingaku;
        private Panel pnInputFrame;
        /// <summary>
        /// A caption grid inside the input frame. InitInputFrame fixes it at two rows and writes
        /// into it the same labels the main grid header paints, using spanning cells.
        /// </summary>
        private DataGridView grdInputControls;
        private Button btnF9Input;
        private CurrencyTextBox cTxtMoney;
        private MaxByteLengthTextBox imText1;
        private MaxByteLengthTextBox imText2;
        private ComboBox Combo1;
        private MaxByteLengthTextBox imText0;
        private FloatTextBox fTxtRate;
        private PictureBox ptbxHoka;
        private ComboBox Combo0;
        private CurrencyTextBox cTxtInterest;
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
        private ToolTip toolTip1;
        private Label label1;
        private Label lblTotalMoney;
        private Label labelImText2;
        private Label labelTxtRate;
        private Label labelTxtInterest;
        private Label labelcTxtMoney;
        private Label labelImText1;
        private Label labelImText0;
        private MaxByteLengthTextBox txtMaxByteLengthSubTextBox;
        private Panel paneMaxLengthSubTextBox;
        private DataGridViewTextBoxColumnEx Column0;
        private DataGridViewTextBoxColumnEx Column1;
        private DataGridViewTextBoxColumnEx Column2;
        private DataGridViewTextBoxColumnEx Column3;
        private DataGridViewTextBoxColumnEx Column4;
        private DataGridViewTextBoxColumnEx Column5;
        private DataGridViewTextBoxColumnEx Column6;
        private Label labelImText3;
        private MaxByteLengthTextBox imText3;
        private DataGridViewTextBoxColumnEx InputColumn0;
        private DataGridViewTextBoxColumnEx InputColumn1;
        private DataGridViewTextBoxColumnEx InputColumn2;
        private DataGridViewTextBoxColumnEx InputColumn3;
        private DataGridViewTextBoxColumnEx InputColumn4;
        private DataGridViewTextBoxColumnEx InputColumn5;
        private DataGridViewTextBoxColumnEx InputColumn6;

        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        public F05TWND()
        {
            // InitializeComponent creates and sizes the controls declared above. Every Init method
            // below reads their sizes (pnMainFrame, the F-key buttons, lblF1, the totals box), so
            // none of them gives a correct layout before it has run.
            InitializeComponent();
        }

        /// <summary>
        /// ファンクションボタン　初期化
        /// </summary>
        private void InitFunctionbarMenu()
        {

            // All three function bars are put at the same origin in their parent. The shift bar is
            // always hidden here, and only the display bar and the input bar are chosen between
            // below, so exactly one bar is left visible.
            pnFunctionBarShift.Top = 0;
            pnFunctionBarShift.Left = 0;
            pnFunctionBarShift.Visible = false;

            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;

            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;

            //初期状態はファンクションボタン（画面入力用）を表示する
            if (lstData.Count == 0)
            {
                // With no records the input bar is visible and the display bar hidden; with one or
                // more records it is the reverse.
                pnFunctionBarDisp.Visible = false;
                pnFunctionBarInput.Visible = true;
            }
            else
            {
                pnFunctionBarDisp.Visible = true;
                pnFunctionBarInput.Visible = false;
            }

            // Each F-key caption label sits 1 pixel right of and 1 pixel below its display-bar
            // button. For example, a button at Left 10 with Bottom 30 puts its label at (11, 31).
            // The display buttons are used even when the input bar is the one showing, and
            // InitDataGridView later reads lblF1.Bottom to place the grid.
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
        /// データグリッド　初期化
        /// </summary>
        private void InitDataGridView()
        {

            // The grid is aligned with the F1 button's left edge, starts 10 pixels below the F1
            // label and spans the full width of pnMainFrame. The label positions from
            // InitFunctionbarMenu must therefore already be set when this runs.
            grdTWND.Left = btnF1Disp.Left;
            grdTWND.Top = lblF1.Bottom + 10;
            grdTWND.Width = pnMainFrame.Width;

            // Cell text uses ADX8Dlg.objSysFont, the same font that later sets the row height
            // (font height + 6) and the header height ((font height * 2 + 3) * 2). A larger font
            // therefore grows the rows and the header together; font height 12 gives 18-pixel rows
            // and a 54-pixel header.
            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;

            // Header visual styles are turned off so the header cell styles set here take effect.
            // The header selection colours are set to the normal control colours so a selected
            // header is not drawn highlighted.
            grdTWND.EnableHeadersVisualStyles = false;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Control;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;

            if (lstData.Count == 0)
            {
                // With no records the input frame is visible under the grid, so its height is
                // subtracted as well; the function bar, the F1 label, the totals box and a
                // 30-pixel margin come off in both cases. Example: main 600, bar 40, label 15,
                // frame 90, totals 50 gives 600-40-15-90-50-30 = 375 with no data and 465 with
                // data.
                grdTWND.Height = (pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height) - 30;
            }
            else
            {
                grdTWND.Height = (pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height) - 30;
            }

            if (bR60301Format)
            {
                // The R6 layout gives 5/15/20/15/15/10 percent of the grid width, and COLLATERAL
                // takes whatever is left, so the widths always add up to grdTWND.Width. Width 1000
                // gives 50,150,200,150,150,100 and 200 for COLLATERAL. Width 999 truncates to
                // 49,149,199,149,149,99 (sum 794), so COLLATERAL gets 205.
                grdTWND.Columns[(int)eCol.OTHER_MARK].Width = (grdTWND.Width * 5) / 100;
                grdTWND.Columns[(int)eCol.KIND].Width = (grdTWND.Width * 15) / 100;
                grdTWND.Columns[(int)eCol.CORP_NO].Width = (grdTWND.Width * 20) / 100;
                grdTWND.Columns[(int)eCol.CLIENT_NAME].Width = (grdTWND.Width * 15) / 100;
                grdTWND.Columns[(int)eCol.BALANCE].Width = (grdTWND.Width * 15) / 100;
                grdTWND.Columns[(int)eCol.INTEREST].Width = (grdTWND.Width * 10) / 100;
                grdTWND.Columns[(int)eCol.COLLATERAL].Width = grdTWND.Width - (
                     grdTWND.Columns[(int)eCol.OTHER_MARK].Width
                    + grdTWND.Columns[(int)eCol.KIND].Width
                    + grdTWND.Columns[(int)eCol.CORP_NO].Width
                    + grdTWND.Columns[(int)eCol.CLIENT_NAME].Width
                    + grdTWND.Columns[(int)eCol.BALANCE].Width
                    + grdTWND.Columns[(int)eCol.INTEREST].Width);
            }
            else
            {
                // The other layout gives 5/10/15/15/20 percent, and INTEREST takes the remainder,
                // about 35 percent. Width 1000 gives 50,100,150,150,200 and 350 for INTEREST.
                // COLLATERAL's width is not assigned in this branch.
                grdTWND.Columns[(int)eCol.OTHER_MARK].Width = (grdTWND.Width * 5) / 100;
                grdTWND.Columns[(int)eCol.KIND].Width = (grdTWND.Width * 10) / 100;
                grdTWND.Columns[(int)eCol.CLIENT_NAME].Width = (grdTWND.Width * 15) / 100;
                grdTWND.Columns[(int)eCol.CORP_NO].Width = (grdTWND.Width * 15) / 100;
                grdTWND.Columns[(int)eCol.BALANCE].Width = (grdTWND.Width * 20) / 100;
                grdTWND.Columns[(int)eCol.INTEREST].Width = grdTWND.Width - (
                     grdTWND.Columns[(int)eCol.OTHER_MARK].Width
                    + grdTWND.Columns[(int)eCol.KIND].Width
                    + grdTWND.Columns[(int)eCol.CLIENT_NAME].Width
                    + grdTWND.Columns[(int)eCol.CORP_NO].Width
                    + grdTWND.Columns[(int)eCol.BALANCE].Width);
            }

            //貸付先の長さ
            imText0.MaxByteLength = 32;
            imText0.MaxLength = 32;

            //法人番号の長さ半角数字
            imText1.MaxByteLength = 60;
            imText1.MaxLength = 60;

            //期末残高 半角数字は13文字まで、マイナスは1文字使用
            cTxtMoney.MaxLength = 14;

            //中受取利息 半角数字は13文字まで、マイナスは1文字使用
            cTxtInterest.MaxLength = 14;

            //利率
            fTxtRate.MaxLength = 2;

            //貸付先所在地
            imText2.MaxLength = 40;
            imText2.MaxByteLength = 40;

            if (bR60301Format)
            {
                // In R6 format the fourth text box gets a 14-character and 14-byte limit. In the
                // other format it and its caption are hidden and disabled, and both its limits are
                // set to 0.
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

            //DataGridViewの行ヘッダーの幅を入力データ行の高さに合わせる
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;
            //ヘッダー2行分（ここは実態に合わせる）
            grdTWND.ColumnHeadersHeight = (ADX8Dlg.objSysFont.Height * 2 + 3) * 2;

            //レコードデータを表示
            grdTWND.RowCount = ((lstData.Count + 1) * 2);

            //offsetとinterval
            Common.SetGridBackground(grdTWND, ROWLINENO);
        }


        /// <summary>
        /// グリッドの先頭のヘッダーセルを下地にしてヘッダーを作る
        /// </summary>
        private void CreateGridHeader(PaintEventArgs e)
        {
            // nHeaderHeight becomes the height of one header tier: half the column-header cell
            // height, less one. A 54-pixel header band gives 26, so the top tier covers Y 0 to 26
            // and the second tier starts at Y 27.
            int nHeaderHeight = 0;

            // 線の色
            Pen Pen = new Pen(objHeaderColor);

            // 下地のセルを描画する
            Graphics g = e.Graphics;
            // Column 0's header cell (row index -1) is the anchor. Its X, moved one pixel left, is
            // where the first rectangle starts, and its height is the whole header band that is
            // split into two tiers.
            Rectangle cellBounds = grdTWND.GetCellDisplayRectangle(0, -1, true);

            //OffSet:列間隔分移動する
            cellBounds.X -= 1;

            //中間位置を出す
            StringFormat sf = new StringFormat();
            // Centring in both directions puts each caption in the middle of its rectangle,
            // including rectangles that span several columns.
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            //ヘッダー高さ
            nHeaderHeight = (cellBounds.Height / 2) - 1;


            // The 他 rectangle is drawn before the format branch because both layouts start with
            // it; its caption is written inside each branch.
            cellBounds.Width = grdTWND.Columns[(int)eCol.OTHER_MARK].Width;
            cellBounds.Height = nHeaderHeight;
            g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
            // Each rectangle is outlined with a pen in objHeaderColor. DrawRectangle strokes the
            // right and bottom edges at X+Width and Y+Height, so neighbouring rectangles share one
            // line when X is advanced by exactly the previous width.
            g.DrawRectangle(Pen, cellBounds);

            //R6仕様の場合はそれに対応したグリッド表示へ変更
            if (bR60301Format)
            {
                //「他」
                g.DrawString("他", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                // Each step moves X by the width just drawn and then sets the next width, so the
                // rectangles tile left to right. A caption that spans several columns gets the sum
                // of their widths.
                cellBounds.X += grdTWND.Columns[(int)eCol.OTHER_MARK].Width;
                cellBounds.Width = grdTWND.Columns[(int)eCol.KIND].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);
                //「区分」
                g.DrawString("区分", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                cellBounds.X += grdTWND.Columns[(int)eCol.KIND].Width;
                cellBounds.Width = grdTWND.Columns[(int)eCol.CORP_NO].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);
                //「登録番号（法人番号）」
                g.DrawString("登録番号(法人番号)", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                cellBounds.X += grdTWND.Columns[(int)eCol.CORP_NO].Width;
                // In R6 format the 貸付先 caption covers three columns, CLIENT_NAME, BALANCE and
                // INTEREST, and X then jumps past all three.
                cellBounds.Width = grdTWND.Columns[(int)eCol.CLIENT_NAME].Width +
                    grdTWND.Columns[(int)eCol.BALANCE].Width +
                    grdTWND.Columns[(int)eCol.INTEREST].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);
                //「貸付先」
                g.DrawString("貸付先", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                cellBounds.X += grdTWND.Columns[(int)eCol.CLIENT_NAME].Width +
                    grdTWND.Columns[(int)eCol.BALANCE].Width +
                    grdTWND.Columns[(int)eCol.INTEREST].Width;
                // 法人代表者との関係 sits over COLLATERAL. Because InitDataGridView gives COLLATERAL the
                // remaining width, the R6 top tier ends exactly at the grid's right edge.
                cellBounds.Width = grdTWND.Columns[(int)eCol.COLLATERAL].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);
                //「法人代表者との関係」
                g.DrawString("法人代表者との関係", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);


                //２層目描画位置の設定
                cellBounds.X = grdTWND.GetCellDisplayRectangle(0, -1, true).X;

                // The second tier restarts from the anchor cell's X with the same one-pixel shift,
                // and Y moves one pixel below the top tier. Height keeps the tier height set for
                // the top tier.
                cellBounds.X -= 1;
                cellBounds.Y = nHeaderHeight + 1;
                // 貸付先所在地（住所） spans the first three columns, OTHER_MARK, KIND and CORP_NO.
                cellBounds.Width = grdTWND.Columns[(int)eCol.OTHER_MARK].Width +
                    grdTWND.Columns[(int)eCol.KIND].Width +
                    grdTWND.Columns[(int)eCol.CORP_NO].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);

                //貸付先所在地（住所）
                g.DrawString("貸付先所在地（住所）", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                cellBounds.X += grdTWND.Columns[(int)eCol.OTHER_MARK].Width +
                    grdTWND.Columns[(int)eCol.KIND].Width +
                    grdTWND.Columns[(int)eCol.CORP_NO].Width;
                // From here each second-tier caption sits over one column by position: 期末現在高 over
                // eCol.CLIENT_NAME, 期中受取利息額 over BALANCE, 利率 over INTEREST and 担保の内容 over
                // COLLATERAL. The enum members give column positions here, not these captions.
                cellBounds.Width = grdTWND.Columns[(int)eCol.CLIENT_NAME].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);
                //期末現在高
                g.DrawString("期末現在高", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                cellBounds.X += grdTWND.Columns[(int)eCol.CLIENT_NAME].Width;
                cellBounds.Width = grdTWND.Columns[(int)eCol.BALANCE].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);
                //期中受取利息額
                g.DrawString("期中受取利息額", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                cellBounds.X += grdTWND.Columns[(int)eCol.BALANCE].Width;
                cellBounds.Width = grdTWND.Columns[(int)eCol.INTEREST].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);
                //利率
                g.DrawString("利率", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                cellBounds.X += grdTWND.Columns[(int)eCol.INTEREST].Width;
                cellBounds.Width = grdTWND.Columns[(int)eCol.COLLATERAL].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);
                //担保の内容
                g.DrawString("担保の内容", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                cellBounds.X += grdTWND.Columns[(int)eCol.COLLATERAL].Width;
            }
            else
            {
                //「他」
                g.DrawString("他", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                // In the other layout the top tier runs 他, 区分, then 貸付先 spanning CLIENT_NAME and
                // CORP_NO, 法人代表者との関係 over BALANCE, and 貸付先所在地（住所） over INTEREST. COLLATERAL gets
                // no rectangle in this branch.
                cellBounds.X += grdTWND.Columns[(int)eCol.OTHER_MARK].Width;
                cellBounds.Width = grdTWND.Columns[(int)eCol.KIND].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);
                //「区分」
                g.DrawString("区分", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                cellBounds.X += grdTWND.Columns[(int)eCol.KIND].Width;
                cellBounds.Width = grdTWND.Columns[(int)eCol.CLIENT_NAME].Width +
                    grdTWND.Columns[(int)eCol.CORP_NO].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);
                //「貸付先」
                g.DrawString("貸付先", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                cellBounds.X += grdTWND.Columns[(int)eCol.CLIENT_NAME].Width +
                    grdTWND.Columns[(int)eCol.CORP_NO].Width;
                cellBounds.Width = grdTWND.Columns[(int)eCol.BALANCE].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);
                //「法人代表者との関係」
                g.DrawString("法人代表者との関係", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                cellBounds.X += grdTWND.Columns[(int)eCol.BALANCE].Width;
                cellBounds.Width = grdTWND.Columns[(int)eCol.INTEREST].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);
                //「貸付先所在地（住所）」
                g.DrawString("貸付先所在地（住所）", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);


                //２層目描画位置の設定
                cellBounds.X = grdTWND.GetCellDisplayRectangle(0, -1, true).X;

                // In the other layout the second tier runs 期末現在高 spanning OTHER_MARK and KIND,
                // 期中受取利息額 over CLIENT_NAME, 利率 over CORP_NO, and 担保の内容 spanning BALANCE and
                // INTEREST.
                cellBounds.X -= 1;
                cellBounds.Y = nHeaderHeight + 1;
                cellBounds.Width = grdTWND.Columns[(int)eCol.OTHER_MARK].Width +
                    grdTWND.Columns[(int)eCol.KIND].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);

                //期末現在高
                g.DrawString("期末現在高", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                cellBounds.X += grdTWND.Columns[(int)eCol.OTHER_MARK].Width +
                    grdTWND.Columns[(int)eCol.KIND].Width;
                cellBounds.Width = grdTWND.Columns[(int)eCol.CLIENT_NAME].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);
                //期中受取利息額
                g.DrawString("期中受取利息額", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                cellBounds.X += grdTWND.Columns[(int)eCol.CLIENT_NAME].Width;
                cellBounds.Width = grdTWND.Columns[(int)eCol.CORP_NO].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);
                //利率
                g.DrawString("利率", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                cellBounds.X += grdTWND.Columns[(int)eCol.CORP_NO].Width;
                cellBounds.Width = grdTWND.Columns[(int)eCol.BALANCE].Width +
                    grdTWND.Columns[(int)eCol.INTEREST].Width;
                g.FillRectangle(new SolidBrush(Color.Transparent), cellBounds);
                g.DrawRectangle(Pen, cellBounds);
                //担保の内容
                g.DrawString("担保の内容", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), cellBounds, sf);

                cellBounds.X += grdTWND.Columns[(int)eCol.BALANCE].Width +
                    grdTWND.Columns[(int)eCol.INTEREST].Width;
            }
        }

        /// <summary>
        /// 入力フレーム関連の項目　各表示設定
        ///   ※R6はヘッダーを使用せずに上段に項目名を表示する
        /// </summary>
        private void InitInputFrame()
        {
            DataGridViewTextBoxCellEx dgvTextBoxCell;

            // SetInputControlTitleFromGridSize and CreateInputControl are called as a pair three
            // times: here, again in the no-data branch after InitInputData, and once more at the
            // end after the fonts are assigned.
            SetInputControlTitleFromGridSize();

            //調整用コントロールのサイズ変更
            CreateInputControl();

            //調整用コントロールの行数
            grdInputControls.RowCount = 2;

            // Selected caption cells keep the default control background, so selecting a caption
            // cell does not highlight it.
            grdInputControls.DefaultCellStyle.SelectionBackColor = Control.DefaultBackColor;

            //R5以前は「期末現在高」はヘッダーだったが、R6は上段に回す
            if (bR60301Format)
            {
                // The R6 captions mirror the painted grid header. Row 0 holds 他, 区分 and 登録番号 in
                // columns 0 to 2, 貸付先 spanning columns 3 to 5, and 法人代表者との関係 in column 6. Row 1
                // holds 所在地 spanning columns 0 to 2, then 期末現在高, 期中受取利息額, 利率 and 担保の内容 in columns
                // 3 to 6.
                grdInputControls[0, 0].Value = "他";
                grdInputControls[0, 0].ToolTipText = "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。";
                grdInputControls[1, 0].Value = "区分";
                grdInputControls[2, 0].Value = "登録番号(法人番号)";

                // ColumnSpan belongs to DataGridViewTextBoxCellEx, so the cell is cast first. The
                // cast throws InvalidCastException if that column holds a plain text-box cell.
                dgvTextBoxCell = (DataGridViewTextBoxCellEx)grdInputControls[3, 0];
                dgvTextBoxCell.Value = "貸付先";
                dgvTextBoxCell.ColumnSpan = 3;

                grdInputControls[6, 0].Value = "法人代表者との関係";

                dgvTextBoxCell = (DataGridViewTextBoxCellEx)grdInputControls[0, 1];
                dgvTextBoxCell.Value = "貸付先所在地（住所）";
                dgvTextBoxCell.ColumnSpan = 3;

                grdInputControls[3, 1].Value = "期末現在高";
                grdInputControls[4, 1].Value = "期中受取利息額";
                grdInputControls[5, 1].Value = "利率";
                grdInputControls[6, 1].Value = "担保の内容";
            }
            else
            {
                // The other format's captions follow its header. Row 0 holds 貸付先 spanning columns
                // 2 and 3, 関係 in column 4 and 所在地 in column 5. Row 1 holds 期末現在高 over columns 0
                // and 1, 期中受取利息額 in 2, 利率 in 3, and 担保の内容 over columns 4 and 5.
                grdInputControls[0, 0].Value = "他";
                grdInputControls[0, 0].ToolTipText = "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。";
                grdInputControls[1, 0].Value = "区分";

                dgvTextBoxCell = (DataGridViewTextBoxCellEx)grdInputControls[2, 0];
                dgvTextBoxCell.Value = "貸付先";
                dgvTextBoxCell.ColumnSpan = 2;

                grdInputControls[4, 0].Value = "法人代表者との関係";
                grdInputControls[5, 0].Value = "貸付先所在地（住所）";

                dgvTextBoxCell = (DataGridViewTextBoxCellEx)grdInputControls[0, 1];
                dgvTextBoxCell.Value = "期末現在高";
                dgvTextBoxCell.ColumnSpan = 2;

                grdInputControls[2, 1].Value = "期中受取利息額";
                grdInputControls[3, 1].Value = "利率";

                dgvTextBoxCell = (DataGridViewTextBoxCellEx)grdInputControls[4, 1];
                dgvTextBoxCell.Value = "担保の内容";
                dgvTextBoxCell.ColumnSpan = 2;
            }

            //画面上の高さを設定する
            pnInputFrame.Height = grdInputControls.Height + (grdTWND.RowTemplate.Height * 2) + 10;

            //データがあるなら表示状態
            if (lstData.Count > 0)
            {
                // The frame height is the caption grid's height plus two data rows plus 10, for
                // example 40 + 2*18 + 10 = 86. Top works out to main bottom - totals height -
                // frame height - 20: with main bottom 600 and totals 50 that is 444, leaving the
                // frame's bottom 20 pixels above the totals area. The frame is positioned but
                // stays hidden while records exist.
                pnInputFrame.Top = (pnMainFrame.Bottom - grbxTotalFrame.Height) - pnInputFrame.Height - 40 + 20;
                pnInputFrame.Visible = false;

                // With records the grid is enabled and takes focus, so the keyboard starts on the
                // list.
                grdTWND.Enabled = true;
                grdTWND.Focus();
            }
            else
            {
                // With no records the frame is shown and the grid disabled, InitInputData runs,
                // and the sizing pair runs again afterwards.
                pnInputFrame.Visible = true;
                grdTWND.Enabled = false;

                InitInputData();

                SetInputControlTitleFromGridSize();

                //調整用コントロールのサイズ変更
                CreateInputControl();
            }

            //調整用フォントの設定
            Combo0.Font = ADX8Dlg.objSysFont;
            imText0.Font = ADX8Dlg.objSysFont;
            imText1.Font = ADX8Dlg.objSysFont;
            Combo1.Font = ADX8Dlg.objSysFont;
            cTxtInterest.Font = ADX8Dlg.objSysFont;
            fTxtRate.Font = ADX8Dlg.objSysFont;
            cTxtMoney.Font = ADX8Dlg.objSysFont;
            imText2.Font = ADX8Dlg.objSysFont;
            // imText3 gets the font only in R6 format, the only format in which InitDataGridView
            // leaves it visible.
            if (bR60301Format)
            {
                imText3.Font = ADX8Dlg.objSysFont;
            }

            //画面最後にこのメソッドと調整用コントロールのサイズ変更を実行する
            SetInputControlTitleFromGridSize();
            //調整用コントロールのサイズ変更
            CreateInputControl();

            dgvTextBoxCell.Dispose();
        }
    }
}
