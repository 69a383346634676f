/*
 * Lays out and paints part of a Windows Forms screen for entering and editing bank-specific note
 * records held in lstData. InitFunctionbarMenu stacks the Shift, Disp and Input function bars at
 * the same spot and picks the visible one by whether lstData is empty. It also places the F-key
 * labels under the Disp buttons. InitDataGridView reads those label positions, so it must run
 * after InitFunctionbarMenu; it sizes the grid, its seven columns and the input text boxes.
 * CreateGridHeader draws a two-band column header over the grid, using those column widths.
 * bR60301Format switches both the column widths and the upper header band between two layouts.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    /// <summary>
    /// 銀行専用手形登録・修正
    /// </summary>
    public partial class F02TWND : Form
    {
        #region 定数
        /// <summary>
        /// 行数定数
        /// </summary>
        private const byte ROWLINENO = 2;
        /// <summary>
        /// 列数定数
        /// </summary>
        private const byte GRIDCOLNO = 11;

        /// <summary>
        /// These are the standard Win32 message identifiers for parent notification,
        /// left-button-down in the client area and left-button-down in the non-client area, so a
        /// window message's Msg value can be compared against them.
        /// </summary>
        private const int WM_PARENTNOTIFY = 0x210; //要求メッセージ(WM_PARENTNOTIFY)
        private const int WM_LBUTTONDOWN = 0x0201; //マウスが領域内で左ボタンを押した際に発生するメッセージ
        private const int WM_NCLBUTTONDOWN = 0xA1; //カーソルが非クライアント領域内にある場合に、フォームがクリックされた際に生成されるメッセージ
        #endregion

        #region コントロール
        private System.Windows.Forms.Panel pnMainFrame;
        /// <summary>
        /// The Shift, Input and Disp bars are all placed at (0,0) of their parent by
        /// InitFunctionbarMenu, so only their Visible flags decide which one the user sees.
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
        /// Main list grid; InitDataGridView gives it two rows per record plus one extra pair, and
        /// CreateGridHeader paints over its column header area.
        /// </summary>
        private System.Windows.Forms.DataGridView grdTWND;
        /// <summary>
        /// Each F-key label is positioned one pixel right of and one pixel below the matching Disp
        /// button, so moving those buttons moves the labels too.
        /// </summary>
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
        /// <summary>
        /// Its height is always subtracted when InitDataGridView computes the grid height, in both
        /// input and display mode.
        /// </summary>
        private System.Windows.Forms.GroupBox grbxTotalFrame;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblKingaku;
        /// <summary>
        /// Its height is subtracted from the grid height only when lstData is empty, which is when
        /// the Input function bar is shown.
        /// </summary>
        private System.Windows.Forms.Panel pnInputFrame;
        private System.Windows.Forms.DataGridView grdInputControls;
        private System.Windows.Forms.Button btnF9Input;
        /// <summary>
        /// Gets only a 14-character MaxLength in InitDataGridView; unlike the MaxByteLengthTextBox
        /// fields it has no byte limit set there.
        /// </summary>
        private CurrencyTextBox cTxtMoney;
        private MaxByteLengthTextBox imText1;
        private MaxByteLengthTextBox imText2;
        private MaxByteLengthTextBox imText3;
        private System.Windows.Forms.ComboBox Combo2;
        private DateTimeTextBox imMask0;
        private System.Windows.Forms.ComboBox Combo1;
        private MaxByteLengthTextBox imText0;
        private MaxByteLengthTextBox imText4;
        private System.Windows.Forms.PictureBox ptbxHoka;
        private System.Windows.Forms.ComboBox Combo0;
        private DataGridViewTextBoxColumnEx InputColumn0;
        private DataGridViewTextBoxColumnEx InputColumn1;
        private DataGridViewTextBoxColumnEx InputColumn2;
        private DataGridViewTextBoxColumnEx InputColumn3;
        private DataGridViewTextBoxColumnEx InputColumn4;
        private DataGridViewTextBoxColumnEx InputColumn5;
        private DataGridViewTextBoxColumnEx InputColumn6;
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
        private System.Windows.Forms.Panel pnMonthCalendar;
        private System.Windows.Forms.MonthCalendar monthCalendar;
        private System.Windows.Forms.ToolTip toolTip1;
        private DateTimeTextBox imMask1;
        private System.Windows.Forms.Panel paneMaxLengthSubTextBox;
        private MaxByteLengthTextBox txtMaxByteLengthSubTextBox;
        private System.Windows.Forms.Label labelImText3;
        private System.Windows.Forms.Label labelImText2;
        private System.Windows.Forms.Label labelImText1;
        private System.Windows.Forms.Label labelcTxtMoney;
        private System.Windows.Forms.Label labelimMask1;
        private System.Windows.Forms.Label labelImMask0;
        private System.Windows.Forms.Label labelImText0;
        private System.Windows.Forms.Label labelImText4;
        /// <summary>
        /// These seven columns are indexed 0 to 6 through grdTWND.Columns when InitDataGridView
        /// sets widths and when CreateGridHeader lays out the header boxes.
        /// </summary>
        private DataGridViewTextBoxColumnEx Column0;
        private DataGridViewTextBoxColumnEx Column1;
        private DataGridViewTextBoxColumnEx Column2;
        private DataGridViewTextBoxColumnEx Column3;
        private DataGridViewTextBoxColumnEx Column4;
        private DataGridViewTextBoxColumnEx Column5;
        private DataGridViewTextBoxColumnEx Column6;
        #endregion

        #region フィールド
        /// <summary>
        /// [F02T/銀行専用手形データ]クラスリスト
        /// </summary>
        private List<F02T> lstData = new List<F02T>();

        /// <summary>
        /// Color of the pen that draws the header box borders in CreateGridHeader; the alpha is
        /// 255, so the lines are fully opaque.
        /// </summary>
        private Color objHeaderColor = Color.FromArgb(255, 121, 125, 127);

        /// <summary>
        /// 補助フォームから呼出されたか調べる処理に使用
        /// true=【補】補助フォームから起動したか,false=【減】メニューから起動したか
        /// </summary>
        private bool bHokaCheck = false;

        /// <summary>
        /// 現在選択しているコンボボックス種類
        /// </summary>
        private byte nCbxKindID = 0;

        /// <summary>
        /// 現在選択しているコンボボックス支払銀行
        /// </summary>
        private byte nCbxBankID = 0;

        /// <summary>
        /// 現在選択しているコンボボックス支店
        /// </summary>
        private byte nCbxBranchID = 0;

        /// <summary>
        /// 現在選択列行インデックス番号
        /// </summary>
        private int nGrdRowIdx = 0;

        /// <summary>
        /// 現在選択移動列行インデックス番号
        /// </summary>
        private int nJumpGrdRowIdx = 0;

        /// <summary>
        /// 小計を格納するためのフィールド変数
        /// </summary>
        private decimal nTotalValue = 0;

        /// <summary>
        /// 複写・移動コマンドの現在選択列行インデックス番号
        /// </summary>
        private int nCopyOrMoveRow = -1;

        /// <summary>
        /// 複写・移動コマンドで表示するF02Tデータを格納するためのフィールド変数
        /// </summary>
        private F02T objCopyOrMoveData = null;

        /// <summary>
        /// タイマーコントロールを処理を実行するか確認するフラグ用フィールド変数
        /// true:処理を実施する false:処理を実施しない
        /// </summary>
        private bool bDoTimer = true;

        /// <summary>
        /// 複写・移動コマンドが実行中か確認するフラグ用フィールド変数
        /// </summary>
        private bool bCopyOrMove = false;

        /// <summary>
        /// マウスUp、Leave時に、コントロールにフォーカスを戻すために
        /// マウスDownした際にフォーカスを持っていたコントロールを保存する用変数
        /// </summary>
        private string strLastFocusControl = string.Empty;

        /// <summary>
        /// マウスUp、Leave時に、コントロールにフォーカスを戻すために
        /// マウスDownしたFunctionBarのボタンを保存する用変数
        /// </summary>
        private string strLastFocusButton = string.Empty;

        /// <summary>
        /// 前座標情報保存用
        /// X軸
        /// </summary>
        private int nLast_X = -1;

        /// <summary>
        /// Y軸
        /// </summary>
        private int nLast_Y = -1;

        /// <summary>
        /// 挿入するレコード位置情報取得用
        /// </summary>
        private int nNewPosIdx = -1;

        /// <summary>
        /// ソートするためにソート前選択行番号退避用変数
        /// </summary>
        private int nBeforeCurrentRowIndex = 0;

        /// <summary>
        /// 初回TextBoxクリック時確認用。
        /// ※一度クリックし、その後別TextBoxにフォーカスされたかを確認する。
        /// </summary>
        private bool bFirstClickTextBox = true;

        /// <summary>
        /// Update表示時に、ページ番号の表示を修正するフラグ
        /// </summary>
        private bool bUpDownPage = false;

        /// <summary>
        /// データグリッド行ソート有無判断フラグ
        /// </summary>
        private bool bSorting = false;

        /// <summary>
        /// データグリッドコンボボックス変更イベント
        /// 処理中の場合複数回イベントが走るので、フラグ用変数により
        /// 二重処理を回避するフラグ用変数
        /// </summary>
        private bool bIgnoreEvent = false;

        /// <summary>
        /// データグリッドコンボボックスドロップダウン中かを判断するフラグ
        /// </summary>
        private bool bDropdown = false;

        /// <summary>
        /// 【入力】フレームの終了用
        /// </summary>
        private bool bEscFrameInput = false;

        #region コンボボックス変更フラグ用
        /// <summary>
        /// データグリッド入力部分の現在のコンボボックス選択データ
        /// </summary>
        private string strCurrentCbxBankData = string.Empty;

        /// <summary>
        /// データグリッド入力部分の現在のコンボボックス選択データ
        /// </summary>
        private string strCurrentCbxBranchData = string.Empty;

        /// <summary>
        /// データグリッド入力部分の現在のコンボボックス選択データ
        /// </summary>
        private string strCurrentCbxKindData = string.Empty;

        /// <summary>
        /// データグリッド入力部分の前回のコンボボックス選択データ
        /// </summary>
        private string strLastCbxBankData = string.Empty;

        /// <summary>
        /// データグリッド入力部分の前回のコンボボックス選択データ
        /// </summary>
        private string strLastCbxBranchData = string.Empty;

        /// <summary>
        /// データグリッド入力部分の前回のコンボボックス選択データ
        /// </summary>
        private string strLastCbxKindData = string.Empty;
        #endregion

        #region ダブルクリック、トリプルクリック取得用各フィールド変数 
        /// <summary>
        /// ダブルクリック、及びトリプルクリック回数をカウントする用フィールド変数
        /// </summary>
        private int _clicks = 0;
        /// <summary>
        /// Clickから次のクリックまでの時間を測定する用タイマー
        /// </summary>
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// MaxByteLengthTextBoxの内容が変更されたかを確認するフラグ
        /// </summary>
        private bool bMaxByteLengthTextBoxIsChange = false;
        /// <summary>
        /// 前回フォーカスを持っていたコントロールの、さらに前のコントロールを保存する用変数
        /// </summary>
        private string strFocusBeforeLastFocusControl = string.Empty;
        /// <summary>
        /// ダブル、トリプルクリック検出用フラグ
        /// true=クリックした状態、false=シングルクリック 
        /// </summary>
        public bool bCheckClick = false;
        /// <summary>
        /// windowsAPIで取得したダブルクリック間隔時間格納用
        /// </summary>
        public int nTimeDoubleClick = 0;
        /// <summary>
        /// windowsAPIで取得したトリプルクリック間隔時間格納用
        /// </summary>
        public int nTimeTrippleClick = 0;
        #endregion

        /// <summary>
        /// 8桁の日付ユーザーコントロール[ImMask1]のUndoを行う時に、
        /// 年情報を退避しておくフィールド変数
        /// </summary>
        private string sSaveUndoDateYearInfo = string.Empty;
        
        /// <summary>
        /// 8桁の日付ユーザーコントロール[ImMask1]のUndoを行う時に、
        /// 年情報を退避しておくフィールド変数
        /// </summary>
        private string sSaveUndoEditDateYearInfo = string.Empty;

        /// <summary>
        /// 8桁の日付ユーザーコントロールUndoを行う時に、
        /// カーソルの位置を退避しておくフィールド変数
        /// </summary>
        private int nSaveUndoCursorIndex = 0;

        /// <summary>
        /// 8桁の日付ユーザーコントロールUndoを行う時に、
        /// 選択文字数を退避しておくフィールド変数
        /// </summary>
        private int nSaveUndoSeletedLength = 0;

        /// <summary>
        /// 16桁日付ユーザーコントロールにおける、
        /// 前回送りを行った際に内容を退避しておくフィールド変数
        /// </summary>
        private bool bBackFristSave = true;

        /// <summary>
        /// 元日付と日付ユーザーコントロールの値に修正が入ったかを確認するフラグ
        /// </summary>
        private bool bTextChange = false;

        /// <summary>
        /// 16桁日付ユーザーコントロールに表示する形式のフラグ
        /// true:和暦,DD-MM-YYYY形式
        /// false:西暦,YYYY-MM-DD形式
        /// </summary>
        public bool bR60301Format = true;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public F02TWND()
        {
            // Creates the designer controls; every layout method below reads their sizes and
            // positions, so none of them can run before this call.
            InitializeComponent();
        }
        #region 画面制御
        /// <summary>
        /// ファンクションバーのメニュー配置を行う
        /// </summary>
        private void InitFunctionbarMenu()
        {
            //シフトメニュー,表示メニュー配置
            pnFunctionBarShift.Top = 0;
            // The Shift bar starts hidden regardless of whether records exist.
            pnFunctionBarShift.Left = 0;
            pnFunctionBarShift.Visible = false;

            // The Disp and Input bars share the same position, so the branch below must make
            // exactly one of them visible.
            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;

            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;

            //明細が作られてない場合、入力メニューにしておく
            if (lstData.Count == 0)
            {
                // With no records the Input bar is shown, for example on a fresh start with
                // lstData.Count 0; with one record or more the Disp bar is shown instead.
                pnFunctionBarDisp.Visible = false;
                pnFunctionBarInput.Visible = true;
            }
            else
            {
                pnFunctionBarDisp.Visible = true;
                pnFunctionBarInput.Visible = false;
            }
            //Function台帳ボタンラベル配置
            lblF1.Left = btnF1Disp.Left + 1;
            // Label positions come from the Disp buttons only; the Disp bar's layout determines
            // where all labels sit, whichever bar is visible.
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
        /// データグリッドビューを初期化する
        /// </summary>
        private void InitDataGridView()
        {
            // Top depends on lblF1.Bottom, which InitFunctionbarMenu sets, so calling this method
            // first would place the grid against the label's designer position.
            grdTWND.Left = btnF1Disp.Left;
            grdTWND.Top = lblF1.Bottom + 10;
            grdTWND.Width = pnMainFrame.Width;
            // Cell font, row height and header height all derive from ADX8Dlg.objSysFont, so a
            // different font rescales the whole grid consistently.
            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            //カラムヘッダーのスタイル指定
            grdTWND.EnableHeadersVisualStyles = false;
            //カラムヘッダー選択背景色
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Control;
            //カラムヘッダーフォア色
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;

            //データグリッドの高さは、[入力]と[表示]で異なるので設定する。
            if (lstData.Count == 0)
            {
                // For example, with a main frame of 600, a bar of 40, a label of 15, an input
                // frame of 120 and a total frame of 50, the height is 600-40-15-120-50-30 = 345.
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
            }
            else
            {
                // Same formula without the input frame; with the example sizes above the grid
                // grows to 465 because the input frame is not shown when records exist.
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height - 30;
            }

            // Shared with CreateGridHeader: this flag chooses both the column widths here and
            // which upper header band is drawn there, so changing one layout without the other
            // misaligns the header boxes.
            if(bR60301Format)
            {
                // Integer percentages truncate; for a grid 1001 wide columns 0 to 5 get 50, 150,
                // 200, 200, 100 and 100.
                grdTWND.Columns[0].Width = grdTWND.Width * 5/100;
                grdTWND.Columns[1].Width = grdTWND.Width * 15/100;
                grdTWND.Columns[2].Width = grdTWND.Width * 20/100;
                grdTWND.Columns[3].Width = grdTWND.Width * 20/100;
                grdTWND.Columns[4].Width = grdTWND.Width * 10/100;
                grdTWND.Columns[5].Width = grdTWND.Width * 10/100;
                // The last column takes the remainder so the columns fill the grid exactly; with
                // width 1001 it gets 1001 - 800 = 201, absorbing the truncation.
                grdTWND.Columns[6].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width - grdTWND.Columns[5].Width;
            }
            else
            {
                // Only column 3 differs from the other branch, at 10% instead of 20%, so the
                // remainder column grows from about 20% to about 30%.
                grdTWND.Columns[0].Width = grdTWND.Width * 5/100;
                grdTWND.Columns[1].Width = grdTWND.Width * 15/100;
                grdTWND.Columns[2].Width = grdTWND.Width * 20/100;
                grdTWND.Columns[3].Width = grdTWND.Width * 10/100;
                grdTWND.Columns[4].Width = grdTWND.Width * 10/100;
                grdTWND.Columns[5].Width = grdTWND.Width * 10/100;
                grdTWND.Columns[6].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width - grdTWND.Columns[5].Width;
            }

            // Each MaxByteLengthTextBox gets the same number for its character limit and its byte
            // limit: 32 here and for imText3, 16 for imText1 and imText2, and 14 for imText4.
            imText0.MaxByteLength = 32;
            imText0.MaxLength = 32;

            cTxtMoney.MaxLength = 14;

            imText1.MaxLength = 16;
            imText1.MaxByteLength = 16;
            
            imText2.MaxLength = 16;
            imText2.MaxByteLength = 16;

            imText3.MaxLength = 32;
            imText3.MaxByteLength = 32;

            imText4.MaxByteLength = 14;
            imText4.MaxLength = 14;

            // Row height is the font height plus 6; a 12-pixel font gives 18-pixel rows.
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;
            // Two bands, each two font lines plus 3; a 12-pixel font gives ((12*2)+3)*2 = 54.
            // CreateGridHeader splits this height back into two bands.
            grdTWND.ColumnHeadersHeight = ((ADX8Dlg.objSysFont.Height * 2) + 3) * ROWLINENO;
            // Two rows per record plus one extra pair; 3 records give (3+1)*2 = 8 rows, and an
            // empty list still gives 2.
            grdTWND.RowCount = (lstData.Count + 1) * 2;
            // Runs after RowCount is set, so it receives the grid with its final row count and the
            // same rows-per-record value.
            Common.SetGridBackground(grdTWND, ROWLINENO);
        }

        /// <summary>
        /// データグリッドビューのヘッダー部分を作成する
        /// </summary>
        /// <param name="e">e</param>
        private void CreateGridHeader(PaintEventArgs e)
        {
            // Despite its name, it holds the height of one header band, not a width.
            int nWidth = 0;

            Pen objLinePen = new Pen(objHeaderColor);
            Graphics objGraphics = e.Graphics;
            // Row index -1 addresses the column header cell of column 0, and the true argument
            // clips the rectangle to the visible part; its X and Y are the starting point for both
            // header bands.
            Rectangle objRectangle = grdTWND.GetCellDisplayRectangle(0, -1, true);
            // Centering both ways puts each header text in the middle of its box, whatever the box
            // width.
            StringFormat sf = new StringFormat{Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center};

            //調整
            objRectangle.X -= 1;
            // Header height split into two bands less one pixel; a 54-pixel header gives 54/2 - 1
            // = 26, leaving a pixel between bands for the border lines.
            nWidth = objRectangle.Height / ROWLINENO - 1;

            // Only the upper band differs between the branches; the lower band code is the same in
            // both.
            if (bR60301Format)
            {
                //銀行専用手形のフォーマットが令和6年の仕様変更に合わせたもの

                #region 上段
                objRectangle.Width = grdTWND.Columns[0].Width;
                // Setting the height once here is enough, because every following upper-band box
                // only changes X and Width.
                objRectangle.Height = nWidth;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("他", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                // Advancing X by the column width makes each box start where the previous one
                // ended, so the boxes line up with the grid columns set in InitDataGridView.
                objRectangle.X += grdTWND.Columns[0].Width;

                objRectangle.Width = grdTWND.Columns[1].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("種類", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[1].Width;

                objRectangle.Width = grdTWND.Columns[2].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                // In this layout column 2 gets its own header box for the registration number, and
                // 振出人 moves to column 3 alone.
                objGraphics.DrawString("登録番号(法人番号)", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[2].Width;

                objRectangle.Width = grdTWND.Columns[3].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("振出人", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[3].Width;

                objRectangle.Width = grdTWND.Columns[4].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("振出年月日", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[4].Width;

                objRectangle.Width = grdTWND.Columns[5].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("支払期日", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[5].Width;

                objRectangle.Width = grdTWND.Columns[6].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                // Last upper box; X is not advanced because the lower band resets X from the
                // header cell.
                objGraphics.DrawString("支払銀行名", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                #endregion

                #region 下段
                //日位置、下段用へ
                objRectangle.X = grdTWND.GetCellDisplayRectangle(0, -1, true).X;
                objRectangle.X -= 1;
                // Y is set directly to nWidth + 1, placing the lower band one pixel below the
                // upper band's height measured from the top of the drawing surface; the lower band
                // keeps the height nWidth set above.
                objRectangle.Y = nWidth + 1;
                // The first lower box spans columns 0 and 1, so 支払銀行支店名 sits under both 他 and 種類.
                objRectangle.Width = grdTWND.Columns[0].Width + grdTWND.Columns[1].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("支払銀行支店名", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);

                // Skipping the combined width of columns 0 and 1 puts 金額 exactly under column 2.
                objRectangle.X += grdTWND.Columns[0].Width + grdTWND.Columns[1].Width;
                objRectangle.Width = grdTWND.Columns[2].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("金額", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[2].Width;

                objRectangle.Width = grdTWND.Columns[3].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("割引銀行名等", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[3].Width;

                // Spans columns 4 and 5, so 割引銀行支店名等 sits under both date columns of the upper
                // band.
                objRectangle.Width = grdTWND.Columns[4].Width + grdTWND.Columns[5].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("割引銀行支店名等", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[4].Width + grdTWND.Columns[5].Width;

                // The last lower box spans column 6, which received the remainder width, so the
                // band ends at the grid's right edge.
                objRectangle.Width = grdTWND.Columns[6].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("摘要", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[6].Width;
                #endregion
            }
            else
            {
                //通常フォーマットでヘッダーのみ変更した形

                #region 上段
                objRectangle.Width = grdTWND.Columns[0].Width;
                objRectangle.Height = nWidth;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("他", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[0].Width;

                objRectangle.Width = grdTWND.Columns[1].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("種類", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[1].Width;

                // In this layout columns 2 and 3 share one 振出人 box, matching InitDataGridView,
                // which gives column 2 20% and column 3 10% here.
                objRectangle.Width = grdTWND.Columns[2].Width + grdTWND.Columns[3].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("振出人", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                // X skips both merged columns, so 振出年月日 still starts over column 4.
                objRectangle.X += grdTWND.Columns[2].Width + grdTWND.Columns[3].Width;

                objRectangle.Width = grdTWND.Columns[4].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("振出年月日", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[4].Width;

                objRectangle.Width = grdTWND.Columns[5].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("支払期日", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[5].Width;

                objRectangle.Width = grdTWND.Columns[6].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("支払銀行名", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                #endregion

                #region 下段
                //日位置、下段用へ
                objRectangle.X = grdTWND.GetCellDisplayRectangle(0, -1, true).X;
                objRectangle.X -= 1;
                objRectangle.Y = nWidth + 1;
                // Merged width of columns 0 and 1; with a 1001-wide grid in this layout that is 50
                // + 150 = 200.
                objRectangle.Width = grdTWND.Columns[0].Width + grdTWND.Columns[1].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("支払銀行支店名", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);

                objRectangle.X += grdTWND.Columns[0].Width + grdTWND.Columns[1].Width;
                objRectangle.Width = grdTWND.Columns[2].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("金額", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[2].Width;

                objRectangle.Width = grdTWND.Columns[3].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("割引銀行名等", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[3].Width;

                // Merged width of columns 4 and 5; with a 1001-wide grid that is 100 + 100 = 200.
                objRectangle.Width = grdTWND.Columns[4].Width + grdTWND.Columns[5].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("割引銀行支店名等", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[4].Width + grdTWND.Columns[5].Width;

                // Column 6 holds the remainder width, about 30% in this layout, so 摘要 gets the
                // widest lower box.
                objRectangle.Width = grdTWND.Columns[6].Width;
                objGraphics.FillRectangle(new SolidBrush(Color.Transparent), objRectangle);
                objGraphics.DrawRectangle(objLinePen, objRectangle);
                objGraphics.DrawString("摘要", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objRectangle, sf);
                objRectangle.X += grdTWND.Columns[6].Width;
                #endregion
            }
        }
        #endregion
    }
}
