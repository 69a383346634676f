/*
 * Sets up a Windows Forms screen for statutory payment records of land and building rent. Each
 * record takes two rows in grdTWND, and a separate input frame sits below the grid. Whether
 * lstData is empty decides the starting mode: an empty list shows the input function bar and input
 * frame and disables the grid, while a non-empty list shows the display bar and grid and hides the
 * frame. bR60301Format picks one of two layouts; the newer one adds the registration-number box
 * imText5 and widens three columns. InitFunctionbarMenu, InitDataGridView and InitInputFrame read
 * sizes the others set (lblF1.Bottom, RowTemplate.Height, pnInputFrame.Height), so their call
 * order shapes the layout, and CreateGridHeader paints a two-tier header from the column widths.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main;

namespace AccOpt8Main
{
    /// <summary>
    /// 法定調書（不動産の使用料等の支払調書）
    /// </summary>
    public partial class F17TWND : Form
    {
        //Symbolic Constant
        /// <summary>
        /// 行線数
        /// </summary>
        private const byte ROWLINENO = 2;
        /// <summary>
        /// グリッド列数
        /// </summary>
        private const byte GRIDCOLNO = 11;

        #region Windowメッセージを表現する定数
        /// <summary>
        /// These values match the standard Win32 message codes for a parent notification, a left
        /// button press in the client area and a left button press in the non-client area.
        /// </summary>
        private const int WM_PARENTNOTIFY = 0x210;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_NCLBUTTONDOWN = 0xA1;
        #endregion

        #region コントロールの宣言


        /// <summary>
        /// Its Width becomes the grid width. Its Height limits the grid height, and its Bottom
        /// fixes where the input frame is parked when records exist.
        /// </summary>
        private System.Windows.Forms.Panel pnMainFrame;

        /// <summary>
        /// Shiftキーが押されたときに表示されるメニューバー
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
        /// 入力中のメニューバー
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
        /// 通常時のメニューバー
        /// </summary>
        private System.Windows.Forms.Panel pnFunctionBarDisp;
        /// <summary>
        /// The Left and Bottom of each Disp button place the F-key label under it, and
        /// btnF1Disp.Left also sets the grid's left edge.
        /// </summary>
        private System.Windows.Forms.Button btnF10Disp;
        private System.Windows.Forms.Button btnF4Disp;
        private System.Windows.Forms.Button btnF5Disp;
        private System.Windows.Forms.Button btnF6Disp;

        //FunctionBarLabel
        private DataGridView grdTWND;
        /// <summary>
        /// Each label is moved by InitFunctionbarMenu to sit just under its Disp button. lblF1's
        /// Bottom and Height then feed the grid's Top and Height.
        /// </summary>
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
        /// <summary>
        /// Its Height is subtracted from the grid height and from the parked input frame's Top, so
        /// resizing it in the designer moves both.
        /// </summary>
        private GroupBox grbxTotalFrame;
        /// <summary>
        /// Each MaxByteLengthTextBox gets equal character and byte limits in InitDataGridView.
        /// </summary>
        private MaxByteLengthTextBox imText3;
        private MaxByteLengthTextBox imText2;
        private CurrencyTextBox cTxtMoney;
        private ComboBox Combo0;
        private MaxByteLengthTextBox imText0;
        /// <summary>
        /// A two-row grid holding only titles in the input frame. Its merged cells mirror the
        /// column groups of the painted grid header.
        /// </summary>
        private DataGridView grdInputControls;
        /// <summary>
        /// The frame is shown for direct entry when lstData is empty and hidden when records exist.
        /// Its Height is set in InitInputFrame and read by InitDataGridView.
        /// </summary>
        private Panel pnInputFrame;
        /// <summary>
        /// Drawn in a bold font separate from the system font; see InitInputFrame.
        /// </summary>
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
        private MaxByteLengthTextBox txtMaxByteLengthSubTextBox;
        private Panel paneMaxLengthSubTextBox;
        private Label labelcTxtMoney;
        private Label labelimText0;
        private Label labelimText1;
        private Label labelimText3;
        private Label labelimText2;
        private Label labelImMask0;
        /// <summary>
        /// Uses the same bold font as imMask0.
        /// </summary>
        private DateTimeTextBox imMask1;
        private Label labelImMask1;
        private Label labelimText4;
        /// <summary>
        /// Limited to 32 characters and 32 bytes in InitDataGridView.
        /// </summary>
        private MaxByteLengthTextBox imText4;

        private MonthCalendar monthCalendar;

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

        //y2025.12 addd
        
        /// <summary>
        /// laber　登録番号(法人番号)
        /// </summary>
        private Label labelImText5;
        /// <summary>
        /// textbox 登録番号(法人番号)
        /// </summary>
        private MaxByteLengthTextBox imText5;
        #endregion

        #region 局所変数
        /// <summary>
        /// リストデータ
        /// </summary>
        private List<F17T> lstData = new List<F17T>();
        /// <summary>
        /// ヘッダーの色を取得する。
        /// </summary>
        private Color objHeaderColor = Color.FromArgb(255, 121, 125, 127);
        /// <summary>
        /// 支払者区分ID
        /// </summary>
        private byte nCbxKindID = 0;
        /// <summary>
        /// DataGridViewのRowIndex
        /// </summary>
        private int nGrdRowIdx = 0;
        /// <summary>
        /// ジャンプ前の行
        /// </summary>
        private int nJumpGrdRowIdx = 0;
        /// <summary>
        /// 合計金額
        /// </summary>
        private decimal nTotalMoney = 0;
        /// <summary>
        /// コピーか移動かの判定
        /// </summary>
        private int nCopyOrMoveRow = -1;
        /// <summary>
        /// コピーか移動なのかデータを保持するクラス
        /// </summary>
        private F17T objCopyOrMoveData = null;
        /// <summary>
        /// タイマーによるイベント進行を制御します。
        /// </summary>
        private bool bDoTimer = true;

        /// <summary>
        /// 科目.摘要がコピー・移動モードならTrue
        /// </summary>
        private bool bCopyOrMove = false;
        private string strLastFocusControl = string.Empty;
        /// <summary>
        /// 基準点
        /// </summary>
        private string strLastFocusButton = string.Empty;
        /// <summary>
        /// 新しい位置のindex
        /// </summary>
        private int nNewPosIdx = -1;
        /// <summary>
        /// 編集前の行番号
        /// </summary>
        private int nBeforeCurrentRowIndex = 0;
        /// <summary>
        /// 最初のきっくだったら
        /// </summary>
        private bool bFirstClickTextBox = true;
        /// <summary>
        /// UpDownページキーを前ボタンであり、Upページキーを和暦に変換　ーーーー　使わないかも
        /// </summary>
        private bool bUpDownPage = false;
        /// <summary>
        /// 並び替えようの並び替えた場合にのみTrue
        /// </summary>
        private bool bSorting = false;
        /// <summary>
        /// イベントを無視する
        /// </summary>
        private bool bIgnoreEvent = false;
        /// <summary>
        /// DropdownListがポップアップしたらTrue
        /// </summary>
        private bool bDropdown = false;
        /// <summary>
        /// フレーム入力ではEscキーを押したかどうか
        /// </summary>
        private bool bEscFrameInput = false;
        /// <summary>
        /// コンボボックスの選択値を保存
        /// </summary>
        private string strCurrentCbxKindData = string.Empty;
        /// <summary>
        /// コンボボックスの選択値を保存
        /// </summary>
        private string strCurrentCbxReasonData = string.Empty;
        /// <summary>
        /// コンボボックスの選択前を保存
        /// </summary>
        private string strLastCbxKindData = string.Empty;
        /// <summary>
        /// コンボボックスの選択前を保存
        /// </summary>
        private string strLastCbxReasonData = string.Empty;

        private int _clicks = 0;
        private Timer _timer = new Timer();

        /// <summary>
        /// テキストボックスにキー入力される度にイベントが連続して発生する。その状態を制御。
        /// </summary>
        private bool bMaxByteLengthTextBoxIsChange = false;
        /// <summary>
        /// フレーム入力：フォカスが移動する直前のフォカス
        /// </summary>
        private string strFocusBeforeLastFocusControl = string.Empty;
        #endregion

        #region 公開変数
        /// <summary>
        /// ダブルクリックした場合をチェックするのに使います。
        /// </summary>
        public bool bCheckClick = false;
        /// <summary>
        /// ダブルクリックした場合をチェックするのに使います。
        /// </summary>
        public int nTimeDoubleClick = 0;
        /// <summary>
        /// トリプルクリックした場合をチェックするのに使います。
        /// </summary>
        public int nTimeTrippleClick = 0;

        /// <summary>
        /// 日付の年を保存する(Ctrl+Z)
        /// </summary>
        /// <returns></returns>
        private string sSaveUndoDateYearInfo = string.Empty;
        /// <summary>
        /// 日付の編集年を保存する(Ctrl+Z)
        /// </summary>
        /// <returns></returns>
        private string sSaveUndoEditDateYearInfo = string.Empty;
        /// <summary>
        /// 保存する前にテキストのカーソルｘを保存する(Ctrl+Z)
        /// </summary>
        private int nSaveUndoCursorIndex = 0;
        /// <summary>
        /// 保存する前にテキストのSelectedテキストのLengthを保存するのに使います。ーー（Ctrl+Z)
        /// </summary>
        private int nSaveUndoSeletedLength = 0;

        /// <summary>
        /// フレーム入力：BackSpace：一番目の処理をしない様にするのに使用
        /// <remarks>（左矢印キーでジャンプする時にも対処）</remarks>
        /// </summary>
        private bool bBackFristSave = true;

        /// <summary>
        /// フレーム入力：テキストを変更をあるかどうか
        /// <para>テキストが変更がある場合にのみTrue</para>
        /// </summary>
        private bool bTextChange = false;

        /// <summary> R6年分（令和6年分）以降の法定調書の場合はTrue </summary>
        public bool bR60301Format = true;
        #endregion

        private System.ComponentModel.IContainer components = null;

        #region コンストラクタ
        /// <summary>
        /// Only builds the designer controls. Sizing and mode selection happen in the Init methods,
        /// which read lstData and bR60301Format, so those two should be set before the Init methods
        /// run.
        /// </summary>
        public F17TWND()
        {
            InitializeComponent();
        }
        #endregion

        #region 関数
        /// <summary>
        /// ファンクションバーを初期化
        /// </summary>
        private void InitFunctionbarMenu()
        {
            //モードが切り替わったときにスロットしないザイズと位置に変更する
            this.pnFunctionBarShift.Top = 0;
            this.pnFunctionBarShift.Left = 0;
            // All three bars are placed at the same origin, so only their Visible flags decide
            // which one is seen. The Shift bar always starts hidden here.
            this.pnFunctionBarShift.Visible = false;

            this.pnFunctionBarDisp.Top = 0;
            this.pnFunctionBarDisp.Left = 0;

            this.pnFunctionBarInput.Top = 0;
            this.pnFunctionBarInput.Left = 0;

            // With no records the screen opens straight into entry, so the input bar is shown.
            // With records, the display bar is shown.
            if (this.lstData.Count == 0)
            {
                this.pnFunctionBarDisp.Visible = false;
                this.pnFunctionBarInput.Visible = true;
            }
            else
            {
                this.pnFunctionBarDisp.Visible = true;
                this.pnFunctionBarInput.Visible = false;
            }

            //説明ﾗﾍﾞﾙの位置決め
            lblF1.Left = btnF1Disp.Left + 1;
            // Each label sits one pixel right of and one pixel below its button. For example, a
            // button with Left 10 and Bottom 30 puts its label at (11, 31). InitDataGridView
            // places the grid from lblF1.Bottom, so it needs this step done first.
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
        /// DataGridViewを初期化
        /// </summary>
        private void InitDataGridView()
        {
            // The grid spans pnMainFrame's width. Its height below subtracts the function bar,
            // lblF1, the total frame and 30 pixels, and also the input frame when lstData is
            // empty. For example, with a 600 main frame, 40 bar, 15 label, 50 total frame and
            // records present, the height is 600-40-15-50-30 = 465.
            this.grdTWND.Left = this.btnF1Disp.Left;
            this.grdTWND.Top = lblF1.Bottom + 10;
            this.grdTWND.Width = this.pnMainFrame.Width;

            // Cells use the shared system font. The row and header heights below are derived from
            // the same font, so a font change rescales them together.
            this.grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;

            //ヘッダーの幅を設定する
            this.grdTWND.EnableHeadersVisualStyles = false;

            //選択されたときに色をつけない
            this.grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Control;
            this.grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;

            //入力中かどうかで表示状態が変わるため、Heightの計算を行う。
            if (this.lstData.Count == 0)
            {
                //入力領域があるのでその分を引く
                //各項目の幅を設定する
                this.grdTWND.Height = this.pnMainFrame.Height - pnFunctionBarDisp.Height - this.lblF1.Height - this.pnInputFrame.Height - this.grbxTotalFrame.Height - 30;
            }
            else
            {
                //各項目の幅を設定する
                this.grdTWND.Height = this.pnMainFrame.Height - pnFunctionBarDisp.Height - this.lblF1.Height - this.grbxTotalFrame.Height - 30;
            }

            // Widths are integer percentages of the grid width, truncated. For a width of 1000 the
            // newer layout gives 150, 200, 160, 160 and 160, and the older one gives 150, 200,
            // 150, 150 and 150.
            if (bR60301Format)
            {
                //--R6年法定調書
                this.grdTWND.Columns[0].Width = this.grdTWND.Width * 15 / 100;
                this.grdTWND.Columns[1].Width = this.grdTWND.Width * 20 / 100;
                this.grdTWND.Columns[2].Width = this.grdTWND.Width * 16 / 100;
                this.grdTWND.Columns[3].Width = this.grdTWND.Width * 16 / 100;
                this.grdTWND.Columns[4].Width = this.grdTWND.Width * 16 / 100;
                // The last column takes whatever is left, so the six widths always add up to the
                // grid width despite truncation. For example, a width of 999 gives
                // 149+199+159+159+159 = 825, leaving 174 for column 5.
                this.grdTWND.Columns[5].Width = this.grdTWND.Width - this.grdTWND.Columns[0].Width - this.grdTWND.Columns[1].Width - this.grdTWND.Columns[2].Width - this.grdTWND.Columns[3].Width - this.grdTWND.Columns[4].Width;
            }
            else
            {
                //--R4年法定調書
                this.grdTWND.Columns[0].Width = this.grdTWND.Width * 15 / 100;
                this.grdTWND.Columns[1].Width = this.grdTWND.Width * 20 / 100;
                this.grdTWND.Columns[2].Width = this.grdTWND.Width * 15 / 100;
                this.grdTWND.Columns[3].Width = this.grdTWND.Width * 15 / 100;
                this.grdTWND.Columns[4].Width = this.grdTWND.Width * 15 / 100;
                // With the older percentages and a width of 1000, the remainder is 1000-600 =
                // 400-200 = 200 for column 5, wider than in the newer layout because columns 2 to
                // 4 are each one percent narrower.
                this.grdTWND.Columns[5].Width = this.grdTWND.Width - this.grdTWND.Columns[0].Width - this.grdTWND.Columns[1].Width - this.grdTWND.Columns[2].Width - this.grdTWND.Columns[3].Width - this.grdTWND.Columns[4].Width;
            }

            //枠なしテキストボックスの最大長を指定
            this.imText0.MaxByteLength = 26;
            // Each free-text box gets the same character and byte limit, so double-byte text is
            // cut by MaxByteLength before MaxLength. For example, 26 bytes holds at most 13
            // double-byte characters.
            this.imText0.MaxLength = 26;

            this.imText1.MaxLength = 52;
            this.imText1.MaxByteLength = 52;

            this.imText2.MaxLength = 26;
            this.imText2.MaxByteLength = 26;

            this.imText3.MaxLength = 52;
            this.imText3.MaxByteLength = 52;

            // Only a character limit is set for the amount, 14 characters including any formatting
            // the CurrencyTextBox keeps in its text.
            this.cTxtMoney.MaxLength = 14;

            imText4.MaxLength = 32;
            imText4.MaxByteLength = 32;

            if (bR60301Format)
            {
                //--R6年法定調書
                this.imText5.MaxLength = 14;
                // The registration-number box takes up to 14 characters and 14 bytes in the newer
                // layout.
                this.imText5.MaxByteLength = 14;
            }
            else
            {
                //--R4年法定調書
                this.imText5.MaxLength = 0;
                // In the older layout the box and its label are hidden and disabled. TabIndex 999
                // pushes the box after every control with a smaller index in the tab order.
                this.imText5.MaxByteLength = 0;
                imText5.Visible = false;
                imText5.Enabled = false;
                imText5.TabIndex = 999;
                labelImText5.Visible = false;
                labelImText5.Enabled = false;
            }

            //DataGridの行数を予め設定 
            //（Grid作成時に既存のデータをラベルに書き出すため、あらかじめ行数を取得しておく必要がある）
            //フレームに１項目分の入力欄を用意するので１足す。
            //グリッドに予め空白をセットするため、２行で１項目とする。
            this.grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;
            // Rows are font height plus 6. The header holds two tiers, each two text lines plus 3
            // pixels. With a 12-pixel font, rows are 18 high and the header is ((12*2)+3)*2 = 54.
            this.grdTWND.ColumnHeadersHeight = ((ADX8Dlg.objSysFont.Height * 2) + 3) * 2;
            // Two grid rows per record plus one extra pair. For example, 3 records give (3+1)*2 =
            // 8 rows. ROWLINENO (2), passed next to SetGridBackground, matches this
            // two-rows-per-record layout.
            this.grdTWND.RowCount = (lstData.Count + 1) * 2;

            // （グリッドに予め空白をセットが未だに必要なのか分からない）
            Common.SetGridBackground(grdTWND, ROWLINENO);
        }
        /// <summary>
        /// Drid上の疑似ヘッダ生成
        /// </summary>
        /// <param name="e"></param>
        private void CreateGridHeader(PaintEventArgs e)
        {
            int ret = 0;

            //線の定義
            Pen myPen = new Pen(this.objHeaderColor);

            //グラフィックの取得
            System.Drawing.Graphics graphics = e.Graphics;

            //左上から順次枠をつける
            //元データRectangle
            //セルの表示矩形を取得
            Rectangle rect = this.grdTWND.GetCellDisplayRectangle(0, -1, true);

            //文字列配置設定
            StringFormat sf = new StringFormat();
            // Every title is centered both horizontally and vertically inside its box.
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            //文字列のRectangle定義
            //必要なデータを書く
            rect.X -= 1;

            // Each tier gets half the header height minus one pixel. For example, a 54-pixel
            // header gives ret = 26, so tier one is 26 high and tier two starts at Y 27.
            ret = rect.Height / 2 - 1;

            // Both branches draw the same second tier. They differ only in the first tier, where
            // the newer layout gives column 4 its own box for the registration number.
            if (bR60301Format)
            {
                //--R6年法定調書
                //1段目
                //地代・家賃の区分
                rect.Width = this.grdTWND.Columns[0].Width;
                // The first tier starts at the header cell's own Y. Its left edge was moved one
                // pixel left above so the border lines up with the grid's left line.
                rect.Height = ret;
                // A transparent brush paints nothing, so only the border and the title text cover
                // the grid's own header background.
                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("地代・家賃の区分", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                // Each box starts where the previous one ended. With widths 150 and 200, the
                // second box starts at X-1+150 and the third at X-1+350.
                rect.X = rect.X + this.grdTWND.Columns[0].Width;
                rect.Width = this.grdTWND.Columns[1].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("借地（借家）物件の用途", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                rect.X = rect.X + this.grdTWND.Columns[1].Width;
                // The property-location title spans columns 2 and 3 together, matching the
                // two-column merged title cell in the input frame.
                rect.Width = this.grdTWND.Columns[2].Width + this.grdTWND.Columns[3].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("借地（借家）物件の所在地", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                rect.X = rect.X + this.grdTWND.Columns[2].Width + this.grdTWND.Columns[3].Width;
                // Column 4 holds the registration number in the first tier, above the payment
                // amount in the second tier.
                rect.Width = this.grdTWND.Columns[4].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("登録番号(法人番号)", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                rect.X = rect.X + this.grdTWND.Columns[4].Width;
                rect.Width = this.grdTWND.Columns[5].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("貸主の名称（氏名）", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                //次の行
                //2段目
                rect.X = this.grdTWND.GetCellDisplayRectangle(0, -1, true).X;
                // X restarts at the first column's left edge, again shifted one pixel left, for
                // the second tier.
                rect.X -= 1;
                // The second tier's Y is ret+1 counted from the grid's top, not from the header
                // cell's Y, so it sits directly below tier one only while the header cell starts
                // at Y 0.
                rect.Y = ret + 1;
                // The lessor-address title spans columns 0 and 1, the same span as the merged
                // title cell in the input frame's second row.
                rect.Width = this.grdTWND.Columns[0].Width + this.grdTWND.Columns[1].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("貸主の所在地（住所）", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                rect.X = rect.X + this.grdTWND.Columns[0].Width + this.grdTWND.Columns[1].Width;
                // From here each second-tier box covers exactly one column: start date, end date,
                // amount and remarks in columns 2 to 5.
                rect.Width = this.grdTWND.Columns[2].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("支払開始年月日", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                rect.X = rect.X + this.grdTWND.Columns[2].Width;
                rect.Width = this.grdTWND.Columns[3].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("支払終了年月日", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                rect.X = rect.X + this.grdTWND.Columns[3].Width;
                rect.Width = this.grdTWND.Columns[4].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("支払賃借料", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                rect.X = rect.X + this.grdTWND.Columns[4].Width;
                rect.Width = this.grdTWND.Columns[5].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("摘要", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                rect.X = rect.X + this.grdTWND.Columns[5].Width;
            }
            else
            {
                //--R4年法定調書
                //--1.5段目--　追加
                //地代・家賃の区分
                rect.Width = this.grdTWND.Columns[0].Width;
                // The older layout's first tier uses the same half-height boxes as the newer one.
                rect.Height = ret;
                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("地代・家賃の区分", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                rect.X = rect.X + this.grdTWND.Columns[0].Width;
                rect.Width = this.grdTWND.Columns[1].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("借地（借家）物件の用途", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                rect.X = rect.X + this.grdTWND.Columns[1].Width;
                // In the older layout the location title spans columns 2, 3 and 4, because there
                // is no registration-number box.
                rect.Width = this.grdTWND.Columns[2].Width + this.grdTWND.Columns[3].Width + this.grdTWND.Columns[4].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("借地（借家）物件の所在地", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                // X skips all three merged columns, so the lessor-name box lands on column 5 as in
                // the newer layout.
                rect.X = rect.X + this.grdTWND.Columns[2].Width + this.grdTWND.Columns[3].Width + this.grdTWND.Columns[4].Width;
                rect.Width = this.grdTWND.Columns[5].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("貸主の名称（氏名）", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                //次の行
                //2段目
                rect.X = this.grdTWND.GetCellDisplayRectangle(0, -1, true).X;
                rect.X -= 1;
                // Same tier-two position as the newer layout: ret+1 from the grid's top.
                rect.Y = ret + 1;
                rect.Width = this.grdTWND.Columns[0].Width + this.grdTWND.Columns[1].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("貸主の所在地（住所）", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                rect.X = rect.X + this.grdTWND.Columns[0].Width + this.grdTWND.Columns[1].Width;
                rect.Width = this.grdTWND.Columns[2].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("支払開始年月日", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                rect.X = rect.X + this.grdTWND.Columns[2].Width;
                rect.Width = this.grdTWND.Columns[3].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("支払終了年月日", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                rect.X = rect.X + this.grdTWND.Columns[3].Width;
                rect.Width = this.grdTWND.Columns[4].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("支払賃借料", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                rect.X = rect.X + this.grdTWND.Columns[4].Width;
                rect.Width = this.grdTWND.Columns[5].Width;

                graphics.FillRectangle(new SolidBrush(Color.Transparent), rect);
                graphics.DrawRectangle(myPen, rect);
                //タイトル中央揃え
                graphics.DrawString("摘要", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), rect, sf);

                rect.X = rect.X + this.grdTWND.Columns[5].Width;
            }
        }

        /// <summary>
        /// 入力フレームを初期化
        /// </summary>
        private void InitInputFrame()
        {
            //グリッドポイント
            DataGridViewTextBoxCellEx obj;

            //フレーム上のタイトルを作成
            SetInputControlTitleFromGridSize();

            //フレーム上の入力コントロールを作成
            CreateInputControl();

            //入力フレーム上のグリッドを設定
            this.grdInputControls.RowCount = 2;
            // Title cells are never meant to look selected, so the selection color is set to the
            // plain control background.
            this.grdInputControls.DefaultCellStyle.SelectionBackColor = Control.DefaultBackColor;

            // The title cells below repeat the painted header's text and spans, so a change to one
            // layout should be made in both CreateGridHeader and here.
            if (bR60301Format)
            {
                //--R6年法定調書
                //1段目
                this.grdInputControls[0, 0].Value = "地代・家賃の区分";
                this.grdInputControls[1, 0].Value = "借地（借家）物件の用途";
                obj = (DataGridViewTextBoxCellEx)this.grdInputControls[2, 0];
                obj.Value = "借地（借家）物件の所在地";
                // ColumnSpan on this custom cell merges columns 2 and 3 into one title cell. Cell
                // [3,0] is left without a value because the merged cell covers it.
                obj.ColumnSpan = 2;
                // Only the newer layout gives column 4 its own first-row title.
                this.grdInputControls[4, 0].Value = "登録番号(法人番号)";
                this.grdInputControls[5, 0].Value = "貸主の名称（氏名）";

                //2段目
                obj = (DataGridViewTextBoxCellEx)this.grdInputControls[0, 1];
                obj.Value = "貸主の所在地（住所）";
                // The lessor-address title covers columns 0 and 1 of the second row, so [1,1] gets
                // no value.
                obj.ColumnSpan = 2;
                this.grdInputControls[2, 1].Value = "支払開始年月日";
                this.grdInputControls[3, 1].Value = "支払終了年月日";
                this.grdInputControls[4, 1].Value = "支払賃借料";
                this.grdInputControls[5, 1].Value = "摘要";
            }
            else
            {
                //--R4年法定調書
                //1段目
                this.grdInputControls[0, 0].Value = "地代・家賃の区分";
                this.grdInputControls[1, 0].Value = "借地（借家）物件の用途";
                obj = (DataGridViewTextBoxCellEx)this.grdInputControls[2, 0];
                obj.Value = "借地（借家）物件の所在地";
                // A span of 3 covers columns 2 to 4, which is why the older branch sets no title
                // at [4,0].
                obj.ColumnSpan = 3;

                this.grdInputControls[5, 0].Value = "貸主の名称（氏名）";

                //2段目
                obj = (DataGridViewTextBoxCellEx)this.grdInputControls[0, 1];
                obj.Value = "貸主の所在地（住所）";
                obj.ColumnSpan = 2;
                this.grdInputControls[2, 1].Value = "支払開始年月日";
                this.grdInputControls[3, 1].Value = "支払終了年月日";
                this.grdInputControls[4, 1].Value = "支払賃借料";
                this.grdInputControls[5, 1].Value = "摘要";
            }

            //フレーム入力の全体の高さ
            pnInputFrame.Height = grdInputControls.Height + (this.grdTWND.RowTemplate.Height * 2) + 10;

            // The starting mode follows the same rule as the function bar: records present means
            // display mode.
            if (this.lstData.Count > 0)
            {
                //表示だったら入力フレームを下に移動しておく
                //思いの外調整が難しい。Top、Bottome、Anchorの利用が必要。
                this.pnInputFrame.Top = this.pnMainFrame.Bottom - this.grbxTotalFrame.Height - this.pnInputFrame.Height - 40 + 20;

                //フレーム入力を無効にしておかないと全角入力の関係上不具合がおきるため待避
                this.pnInputFrame.Visible = false;
                // The grid gets input focus so keyboard navigation starts in the list.
                this.grdTWND.Enabled = true;
                this.grdTWND.Focus();
            }
            else
            {
                //新規作成のためフレーム入力に直接入力を行う
                //入力フォームを表示,通常フレームは無効に
                this.pnInputFrame.Visible = true;
                // Disabling the grid keeps input in the frame while the first record is typed.
                this.grdTWND.Enabled = false;

                //フレーム入力用のテキストボックスを初期化
                InitInputData();

                // Title and control creation are repeated after InitInputData so they run again
                // with the cleared inputs.
                SetInputControlTitleFromGridSize();
                CreateInputControl();
            }

            //フレーム入力のテキストフォントを設定
            this.Combo0.Font = ADX8Dlg.objSysFont;
            this.imText0.Font = ADX8Dlg.objSysFont;
            this.imText1.Font = ADX8Dlg.objSysFont;
            this.imText2.Font = ADX8Dlg.objSysFont;
            this.imText3.Font = ADX8Dlg.objSysFont;
            this.imText4.Font = ADX8Dlg.objSysFont;
            // Both date boxes use a bold font at the system font's size instead of the system font
            // itself.
            this.imMask0.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", ADX8Dlg.objSysFont.Size, System.Drawing.FontStyle.Bold);
            this.imMask1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", ADX8Dlg.objSysFont.Size, System.Drawing.FontStyle.Bold);
            this.cTxtMoney.Font = ADX8Dlg.objSysFont;

            // imText5 gets the system font only in the newer layout. In the older layout it is
            // hidden and keeps its designer font.
            if (bR60301Format)
            {
                //--R6年法定調書
                imText5.Font = ADX8Dlg.objSysFont;
            }

            // Titles and input controls are built once more after all fonts are assigned.
            SetInputControlTitleFromGridSize();
            CreateInputControl();

            obj.Dispose();
        }

        #endregion
    }
}
