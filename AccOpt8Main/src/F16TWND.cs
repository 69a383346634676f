/*
 * Part of a Windows Forms entry screen that lays out a function bar, a main DataGridView that uses
 * two grid rows per record under a hand-painted two-tier header, and an input frame whose title
 * grid and combo boxes line up with the main grid's columns. The record list lstData drives the
 * layout: when it is empty, the input function bar and input frame are shown and the main grid is
 * disabled; otherwise the display bar is shown and the frame is hidden. The setup methods depend
 * on each other's results. InitFunctionbarMenu places lblF1, which InitDataGridView uses to place
 * the grid. InitDataGridView sets the column widths and row height that
 * SetInputControlTitleFromGridSize and InitInputFrame copy. Combo contents come from CBIT_BLL
 * using IDs looked up through IFMT_BLL, and every font comes from ADX8Dlg.objSysFont.
 */
using AccOpt8BLL;
using AccOpt8DAL;
using PelteTo;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8Main.ControlHelper;
namespace AccOpt8Main {
    public partial class F16TWND : Form {
        #region "Constants declare"

        //行、列数の定数宣言
        private const byte ROWLINENO = 2;   //2行固定明細
        private const byte GRIDCOLNO = 11;   //11列

        /// <summary>
        /// These three values match the standard Win32 message numbers for the named messages
        /// (0x210, 0x201 and 0xA1).
        /// </summary>
        private const int WM_PARENTNOTIFY = 528;
        private const int WM_LBUTTONDOWN = 513;
        private const int WM_NCLBUTTONDOWN = 161;

        #endregion "Constants declare"

        #region "Форма конструктора и компоненты управления"
        /// <summary>
        /// InitializeComponent creates every control field below, so the layout methods in this
        /// class can only run after the constructor has returned.
        /// </summary>
        public F16TWND() {
            this.InitializeComponent();

        }

        private System.Windows.Forms.Panel pnMainFrame;

        /// <summary>
        /// The Shift, Input and Disp function-bar panels are all moved to the same top-left corner
        /// by InitFunctionbarMenu, which then decides which one is visible.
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
        private System.Windows.Forms.Button btnF9Input;
        private System.Windows.Forms.Button btnF2Input;
        private System.Windows.Forms.Button btnF1Input;
        private System.Windows.Forms.Button btnF12Input;
        private System.Windows.Forms.Button btnF7Input;
        private System.Windows.Forms.Button btnF8Input;
        private System.Windows.Forms.Button btnF5Input;
        private System.Windows.Forms.Button btnF4Input;
        private System.Windows.Forms.Button btnF3Input;

        private System.Windows.Forms.Panel pnFunctionBarDisp;
        private System.Windows.Forms.Button btnF10Disp;
        private System.Windows.Forms.Button btnF4Disp;
        private System.Windows.Forms.Button btnF5Disp;
        private System.Windows.Forms.Button btnF6Disp;



        /// <summary>
        /// Main record grid; each record takes two rows, and its header text is painted by
        /// CreateGridHeader rather than taken from the column headers.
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
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTotalSyoyoCin;
        private System.Windows.Forms.Label lblKingaku;
        private System.Windows.Forms.Label lblTotalSyoyoC;
        /// <summary>
        /// Its height is subtracted when sizing grdTWND and when placing pnInputFrame, so the
        /// totals box stays visible below both.
        /// </summary>
        private System.Windows.Forms.GroupBox grbxTotalFrame;
        private CurrencyTextBox cTxtSyoyoC;
        private CurrencyTextBox cTxtSyoyoCin;
        private MaxByteLengthTextBox imText0;
        private CurrencyTextBox cTxtMoney;
        private System.Windows.Forms.ComboBox Combo1;

        private System.Windows.Forms.ComboBox Combo3;
        private MaxByteLengthTextBox imText1;
        private System.Windows.Forms.ComboBox Combo0;
        /// <summary>
        /// Title grid inside pnInputFrame; its two rows and column widths are made to match grdTWND
        /// so the input frame reads like one more record under the same headings.
        /// </summary>
        private System.Windows.Forms.DataGridView grdInputControls;
        private System.Windows.Forms.Panel pnInputFrame;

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
        private System.Windows.Forms.ToolStripMenuItem mnu_Cancel;
        private System.Windows.Forms.ToolStripMenuItem mnu_Hoka;
        private System.Windows.Forms.ToolStripMenuItem mnu_CbxEdit;
        private System.Windows.Forms.ContextMenuStrip cntxtInputRightMenu;
        private MaxByteLengthTextBox txtMaxByteLengthSubTextBox;
        private System.Windows.Forms.Panel paneMaxLengthSubTextBox;
        private System.Windows.Forms.Label labelcTxtMoney;
        private System.Windows.Forms.Label labelcTxtSyoyoC;
        private System.Windows.Forms.Label labelimText1;
        private System.Windows.Forms.Label labelimText0;
        private System.Windows.Forms.Label labelcTxtSyoyoCin;
        private System.Windows.Forms.Button CmdBnName_F82T;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelcTxtTaisyoku;
        private CurrencyTextBox cTxtTaisyoku;
        private System.Windows.Forms.Label labelcTxtTotalOut;
        private CurrencyTextBox cTxtTotalOut;
        private System.Windows.Forms.Label labelcTxtReturn;
        private CurrencyTextBox cTxtReturn;
        private System.Windows.Forms.Label labelcTxtSyoyoR;
        private CurrencyTextBox cTxtSyoyoR;
        private System.Windows.Forms.ComboBox Combo2;
        private DataGridViewTextBoxColumnEx InputColumn0;
        private DataGridViewTextBoxColumnEx InputColumn1;
        private DataGridViewTextBoxColumnEx InputColumn2;
        private DataGridViewTextBoxColumnEx InputColumn3;
        private DataGridViewTextBoxColumnEx InputColumn4;
        private DataGridViewTextBoxColumnEx InputColumn5;
        private DataGridViewTextBoxColumnEx InputColumn6;
        private DataGridViewTextBoxColumnEx InputColumn7;
        private DataGridViewTextBoxColumnEx Column0;
        private DataGridViewTextBoxColumnEx Column1;
        private DataGridViewTextBoxColumnEx Column2;
        private DataGridViewTextBoxColumnEx Column3;
        private DataGridViewTextBoxColumnEx Column4;
        private DataGridViewTextBoxColumnEx Column5;
        private DataGridViewTextBoxColumnEx Column6;
        private DataGridViewTextBoxColumnEx Column7;
        private System.Windows.Forms.Label lblTotalTaisyoku;
        private System.Windows.Forms.Label lblTotalOut;
        private System.Windows.Forms.Label lblTotalReturn;
        private System.Windows.Forms.Label lblTotalSyoyoR;


        #endregion "Форма конструктора и компоненты управления"

        #region "クラス変数"

        //明細部頭分のヘッダーの背景色(絶対押印印刷と同様の色にしました。)
        private Color objHeaderColor = Color.FromArgb(255, 121, 125, 127);
        /// <summary>
        /// Loaded records; Count == 0 switches the screen into first-entry mode in
        /// InitFunctionbarMenu, InitDataGridView and InitInputFrame, and Count also sets
        /// grdTWND.RowCount.
        /// </summary>
        private List<F16T> lstData = new List<F16T>();

        /// <summary>
        /// Combo IDs are filled by CreateInputControl each time it runs; nCbxJobID is the ID behind
        /// Combo1's list.
        /// </summary>
        byte nCbxJobID = 0;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTotalMoney;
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
        /// <summary>
        /// nCbxPostID backs Combo0, nCbxWorkID backs Combo3 and nCbxRelateID backs Combo2, all
        /// assigned in CreateInputControl.
        /// </summary>
        byte nCbxPostID = 0;
        byte nCbxWorkID = 0;
        byte nCbxRelateID = 0;
        int nGrdRowIdx = 0;
        int nJumpGrdRowIdx = 0;
        decimal nTotalMoney = 0;
        decimal nTotalSyoyoCin = 0;
        decimal nTotalSyoyoC = 0;
        decimal nTotalSyoyoR = 0;
        decimal nTotalReturn = 0;
        decimal nTotalOut = 0;
        decimal nTotalTaisoyku = 0;


        int nCopyOrMoveRow = -1;
        private F16T objCopyOrMoveData;
        private System.Windows.Forms.Timer Dotimer;
        private bool bDoTimer = true;

        private bool bCopyOrMove = false;

        private string strLastFocusControl = string.Empty;
        private string strLastFocusButton = string.Empty;

        private int nNewPosIdx = -1;

        private int nBeforeCurrentRowIndex = 0;

        private bool bFirstClickTextBox = true;
        private bool bUpDownPage = false;

        private bool bSorting = false;

        private bool bDropdown = false;

        private bool bEscFrameInput = false;

        private string strCurrentCbxJobData = string.Empty;
        private string strCurrentCbxPostData = string.Empty;
        private string strCurrentCbxWorkData = string.Empty;
        private string strCurrentCbxRelateData = string.Empty;

        private string strLastCbxJobData = string.Empty;
        private string strLastCbxPostData = string.Empty;
        private string strLastCbxWorkData = string.Empty;
        private string strLastCbxRelateData = string.Empty;

        private int _clicks = 0;
        private Timer _timer = new Timer();

        private bool bMaxByteLengthTextBoxIsChange = false;
        private string strFocusBeforeLastFocusControl = string.Empty;

        #endregion "クラス変数"

        #region "共通メソッド"

        /// <summary>
        /// Stacks the three function-bar panels at (0,0), always hides the Shift bar, and shows
        /// exactly one of the Disp and Input bars depending on whether lstData has records.
        /// </summary>
        private void InitFunctionbarMenu() {
            //ファンクションバーパネルをファンクションバーの大きさにセット
            pnFunctionBarShift.Top = 0;
            pnFunctionBarShift.Left = 0;
            pnFunctionBarShift.Visible = false;

            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;
            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;
            // With no records the Input bar is shown, which matches InitInputFrame opening the
            // input frame for a first entry.
            if (lstData.Count == 0) {
                pnFunctionBarDisp.Visible = false;
                pnFunctionBarInput.Visible = true;
            } else {
                pnFunctionBarDisp.Visible = true;
                pnFunctionBarInput.Visible = false;
            }
            //ファンクションボタンのラベルをボタンにあわせる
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
        /// Sizes and styles grdTWND below the function bar and sets its row count; it reads
        /// lblF1.Bottom, so it needs InitFunctionbarMenu to have run first.
        /// </summary>
        private void InitDataGridView() {
            //DataGridViewにヘッダ行の高さ変更とヘッダ文字列設定

            CmdBnName_F82T.Top = lblF1.Bottom;
            grdTWND.Left = btnF1Disp.Left;
            grdTWND.Top = CmdBnName_F82T.Bottom + 5;
            grdTWND.Width = pnMainFrame.Width;
            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdTWND.EnableHeadersVisualStyles = false;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Control;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            // In first-entry mode the grid also gives up the current pnInputFrame.Height and keeps
            // a 20-pixel margin; with records the frame is hidden, so only the totals box and a
            // 40-pixel margin are taken out. pnInputFrame.Height is whatever it holds at this
            // point, since InitInputFrame recomputes it later.
            if (lstData.Count == 0) {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - CmdBnName_F82T.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 20;
            } else {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - CmdBnName_F82T.Height - lblF1.Height - grbxTotalFrame.Height - 40;
            }

            // Columns 0–6 each get 13% of the width with integer division, and column 7 takes the
            // remainder so the eight columns fill the width exactly. Example: width 1234 gives
            // 1234*13/100 = 160 for each of seven columns (1120 in total), leaving 114 for column
            // 7.
            grdTWND.Columns[0].Width = grdTWND.Width * 13 / 100;
            grdTWND.Columns[1].Width = grdTWND.Width * 13 / 100;
            grdTWND.Columns[2].Width = grdTWND.Width * 13 / 100;
            grdTWND.Columns[3].Width = grdTWND.Width * 13 / 100;
            grdTWND.Columns[4].Width = grdTWND.Width * 13 / 100;
            grdTWND.Columns[5].Width = grdTWND.Width * 13 / 100;
            grdTWND.Columns[6].Width = grdTWND.Width * 13 / 100;
            grdTWND.Columns[7].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width - grdTWND.Columns[5].Width - grdTWND.Columns[6].Width;

            // For the two text boxes the character limit and the byte limit are set to the same
            // value (16 and 56).
            imText0.MaxLength = 16;
            imText0.MaxByteLength = 16;
            imText1.MaxLength = 56;
            imText1.MaxByteLength = 56;

            // The seven currency boxes share a 14-character limit.
            cTxtMoney.MaxLength = 14;
            cTxtSyoyoCin.MaxLength = 14;
            cTxtSyoyoC.MaxLength = 14;
            cTxtSyoyoR.MaxLength = 14;
            cTxtReturn.MaxLength = 14;
            cTxtTotalOut.MaxLength = 14;
            cTxtTaisyoku.MaxLength = 14;

            //行の高さ変更
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;
            // Room for two header tiers of two text lines each. Example: font height 12 gives
            // (12*2+3)*2 = 54 pixels; CreateGridHeader then splits this into two tiers of about
            // half each.
            grdTWND.ColumnHeadersHeight = ((ADX8Dlg.objSysFont.Height) * 2 + 3) * 2;

            //データ行数を初期設定（データがあれば、データの行数＋１（小計行）を、
            //                       無ければ初期値の１行を（この時、入力枠と入れ替わる））
            grdTWND.RowCount = ((lstData.Count + 1) * 2);

            //データの行数が表示行数と同じか少ないときは、
            //表示領域外のセルがあるので、列ヘッダの背景色を設定する
            Common.SetGridBackground(grdTWND, ROWLINENO);
        }

        /// <summary>
        /// Paints the two-tier header text and borders over grdTWND's column-header area, starting
        /// from column 0's header rectangle. The top tier groups columns as 0 | 1+2 | 3 | 4 |
        /// 5+6+7, and the bottom tier has one cell per column 0–7. The same groups are used by the
        /// title cells and ColumnSpan values in InitInputFrame, so any change to columns must be
        /// made in both places.
        /// </summary>
        private void CreateGridHeader(System.Windows.Forms.PaintEventArgs e) {
            int nVerticalLinePosition = 0;

            Pen objHeaderPen = new Pen(objHeaderColor);
            Graphics objCurGraphics = e.Graphics;
            // Column index 0 with row index -1 returns the display rectangle of that column's
            // header cell; its X and Height are the starting point for both tiers.
            Rectangle objHeaderRectangle = grdTWND.GetCellDisplayRectangle(0, -1, true);

            StringFormat objStringFormat = new StringFormat();
            objStringFormat.Alignment = StringAlignment.Center;
            objStringFormat.LineAlignment = StringAlignment.Center;

            //ヘッダーの外側の線に重なるため、2行目の始点を修正する
            objHeaderRectangle.X -= 1;

            // Each tier is half the header height less one pixel. Example: header height 54 gives
            // 26, so the top tier is 26 pixels high and the bottom tier starts at Y = 27 with the
            // same height.
            nVerticalLinePosition = objHeaderRectangle.Height / 2 - 1;

            //小計のヘッダー"役職名"を描画する
            objHeaderRectangle.Width = grdTWND.Columns[0].Width;
            objHeaderRectangle.Height = nVerticalLinePosition;
            objCurGraphics.FillRectangle(new SolidBrush(Color.Transparent), objHeaderRectangle);
            objCurGraphics.DrawRectangle(objHeaderPen, objHeaderRectangle);
            objCurGraphics.DrawString("役職名", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objHeaderRectangle, objStringFormat);

            //小計のヘッダー"担当業務"を描画する
            objHeaderRectangle.X = objHeaderRectangle.X + grdTWND.Columns[0].Width;
            objHeaderRectangle.Width = grdTWND.Columns[1].Width + grdTWND.Columns[2].Width;
            objCurGraphics.FillRectangle(new SolidBrush(Color.Transparent), objHeaderRectangle);
            objCurGraphics.DrawRectangle(objHeaderPen, objHeaderRectangle);
            objCurGraphics.DrawString("担当業務", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objHeaderRectangle, objStringFormat);

            //小計のヘッダー"氏名"を描画する
            objHeaderRectangle.X = objHeaderRectangle.X + grdTWND.Columns[1].Width + grdTWND.Columns[2].Width;
            objHeaderRectangle.Width = grdTWND.Columns[3].Width;
            objCurGraphics.FillRectangle(new SolidBrush(Color.Transparent), objHeaderRectangle);
            objCurGraphics.DrawRectangle(objHeaderPen, objHeaderRectangle);
            objCurGraphics.DrawString("氏名", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objHeaderRectangle, objStringFormat);

            //小計のヘッダー"代表者との関係"を描画する
            objHeaderRectangle.X = objHeaderRectangle.X + grdTWND.Columns[3].Width;
            objHeaderRectangle.Width = grdTWND.Columns[4].Width;
            objCurGraphics.FillRectangle(new SolidBrush(Color.Transparent), objHeaderRectangle);
            objCurGraphics.DrawRectangle(objHeaderPen, objHeaderRectangle);
            objCurGraphics.DrawString("代表者との関係", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objHeaderRectangle, objStringFormat);

            //小計のヘッダー"住所"を描画する
            objHeaderRectangle.X = objHeaderRectangle.X + grdTWND.Columns[4].Width;
            // The last top-tier cell covers columns 5, 6 and 7 together.
            objHeaderRectangle.Width = grdTWND.Columns[5].Width + grdTWND.Columns[6].Width + grdTWND.Columns[7].Width;
            objCurGraphics.FillRectangle(new SolidBrush(Color.Transparent), objHeaderRectangle);
            objCurGraphics.DrawRectangle(objHeaderPen, objHeaderRectangle);
            objCurGraphics.DrawString("住所", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objHeaderRectangle, objStringFormat);

            //列のヘッダー"常勤・非常勤の別"を描画する
            objHeaderRectangle.X = grdTWND.GetCellDisplayRectangle(0, -1, true).X;
            objHeaderRectangle.X = objHeaderRectangle.X - 1;
            objHeaderRectangle.Y = nVerticalLinePosition + 1;
            objHeaderRectangle.Width = grdTWND.Columns[0].Width;
            objCurGraphics.FillRectangle(new SolidBrush(Color.Transparent), objHeaderRectangle);
            objCurGraphics.DrawRectangle(objHeaderPen, objHeaderRectangle);
            objCurGraphics.DrawString("常勤・非常勤の別", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objHeaderRectangle, objStringFormat);

            //列のヘッダー"役員給与計"を描画する
            objHeaderRectangle.X = objHeaderRectangle.X + grdTWND.Columns[0].Width;
            objHeaderRectangle.Width = grdTWND.Columns[1].Width;
            objCurGraphics.FillRectangle(new SolidBrush(Color.Transparent), objHeaderRectangle);
            objCurGraphics.DrawRectangle(objHeaderPen, objHeaderRectangle);
            objCurGraphics.DrawString("役員給与計", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objHeaderRectangle, objStringFormat);

            //列のヘッダー"使用人職務分"を描画する
            objHeaderRectangle.X = objHeaderRectangle.X + grdTWND.Columns[1].Width;
            objHeaderRectangle.Width = grdTWND.Columns[2].Width;
            objCurGraphics.FillRectangle(new SolidBrush(Color.Transparent), objHeaderRectangle);
            objCurGraphics.DrawRectangle(objHeaderPen, objHeaderRectangle);
            objCurGraphics.DrawString("使用人職務分", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objHeaderRectangle, objStringFormat);

            //列のヘッダー"定期同額給与"を描画する
            objHeaderRectangle.X = objHeaderRectangle.X + grdTWND.Columns[2].Width;
            objHeaderRectangle.Width = grdTWND.Columns[3].Width;
            objCurGraphics.FillRectangle(new SolidBrush(Color.Transparent), objHeaderRectangle);
            objCurGraphics.DrawRectangle(objHeaderPen, objHeaderRectangle);
            objCurGraphics.DrawString("定期同額給与", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objHeaderRectangle, objStringFormat);

            //列のヘッダー"事前確定届出給与"を描画する
            objHeaderRectangle.X = objHeaderRectangle.X + grdTWND.Columns[3].Width;
            objHeaderRectangle.Width = grdTWND.Columns[4].Width;
            objCurGraphics.FillRectangle(new SolidBrush(Color.Transparent), objHeaderRectangle);
            objCurGraphics.DrawRectangle(objHeaderPen, objHeaderRectangle);
            objCurGraphics.DrawString("事前確定届出給与", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objHeaderRectangle, objStringFormat);

            //列のヘッダー"業績連動給与"を描画する
            objHeaderRectangle.X = objHeaderRectangle.X + grdTWND.Columns[4].Width;
            objHeaderRectangle.Width = grdTWND.Columns[5].Width;
            objCurGraphics.FillRectangle(new SolidBrush(Color.Transparent), objHeaderRectangle);
            objCurGraphics.DrawRectangle(objHeaderPen, objHeaderRectangle);
            objCurGraphics.DrawString("業績連動給与", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objHeaderRectangle, objStringFormat);

            //列のヘッダー"その他"を描画する
            objHeaderRectangle.X = objHeaderRectangle.X + grdTWND.Columns[5].Width;
            objHeaderRectangle.Width = grdTWND.Columns[6].Width;
            objCurGraphics.FillRectangle(new SolidBrush(Color.Transparent), objHeaderRectangle);
            objCurGraphics.DrawRectangle(objHeaderPen, objHeaderRectangle);
            objCurGraphics.DrawString("その他", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objHeaderRectangle, objStringFormat);

            //列のヘッダー"退職給与"を描画する
            objHeaderRectangle.X = objHeaderRectangle.X + grdTWND.Columns[6].Width;
            objHeaderRectangle.Width = grdTWND.Columns[7].Width;
            objCurGraphics.FillRectangle(new SolidBrush(Color.Transparent), objHeaderRectangle);
            objCurGraphics.DrawRectangle(objHeaderPen, objHeaderRectangle);
            objCurGraphics.DrawString("退職給与", ADX8Dlg.objSysFont, new SolidBrush(Color.Black), objHeaderRectangle, objStringFormat);

            objHeaderRectangle.X = objHeaderRectangle.X + grdTWND.Columns[7].Width;
        }

        /// <summary>
        /// Builds the input frame: it lays out and fills the two-row title grid, sizes the frame
        /// panel, then either hides the frame (records exist) or shows it for a first entry. It
        /// relies on grdTWND's column widths and RowTemplate.Height already being set by
        /// InitDataGridView.
        /// </summary>
        private void InitInputFrame() {
            //GridのCellを一度取得する（Value無し）
            //Cellにアクセスすることで初期化する
            DataGridViewTextBoxCellEx objDataGridViewCell = new DataGridViewTextBoxCellEx();

            //入力枠ことタイトル枠をGridのサイズに合わせて変更
            SetInputControlTitleFromGridSize();

            //入力枠のコントロールを生成する
            CreateInputControl();

            //入力枠グリッドの行数を設定（2行固定）
            grdInputControls.RowCount = 2;

            //選択時の色を変更
            grdInputControls.DefaultCellStyle.SelectionBackColor = System.Windows.Forms.Control.DefaultBackColor;

            //入力枠
            grdInputControls[0, 0].Value = "役職名";
            objDataGridViewCell = (DataGridViewTextBoxCellEx)grdInputControls[1, 0];
            objDataGridViewCell.Value = "担当業務";
            objDataGridViewCell.ColumnSpan = 2;
            grdInputControls[3, 0].Value = "氏名";
            grdInputControls[4, 0].Value = "代表者との関係";
            objDataGridViewCell = (DataGridViewTextBoxCellEx)grdInputControls[5, 0];
            objDataGridViewCell.Value = "住所";
            objDataGridViewCell.ColumnSpan = 3;

            //列名設定
            grdInputControls[0, 1].Value = "常勤・非常勤の別";
            grdInputControls[1, 1].Value = "役員給与計";
            grdInputControls[2, 1].Value = "使用人職務分";
            grdInputControls[3, 1].Value = "定期同額給与";
            grdInputControls[4, 1].Value = "事前確定届出給与";
            grdInputControls[5, 1].Value = "業績連動給与";
            grdInputControls[6, 1].Value = "その他";
            grdInputControls[7, 1].Value = "退職給与";

            //入力枠の高さ（グリッドエリアの高さ＋２行分＋グリッドとの余白）
            pnInputFrame.Height = grdInputControls.Height + grdTWND.RowTemplate.Height * 2 + 15;
            // With records, the frame is placed above the totals box with a 35-pixel gap but kept
            // hidden, and the grid takes input focus.
            if (lstData.Count > 0) {
                pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 35;
                pnInputFrame.Visible = false;
                grdTWND.Enabled = true;
                grdTWND.Focus();
            } else {
                pnInputFrame.Visible = true;
                grdTWND.Enabled = false;
                //InitInputDataは、初回登録用
                InitInputData();



                //入力枠をGridのサイズに合わせて変更
                SetInputControlTitleFromGridSize();

                //入力枠のコントロールを生成する
                CreateInputControl();
            }

            // The combos and text boxes get the system font before the final sizing and binding
            // pass below.
            Combo0.Font = ADX8Dlg.objSysFont;
            Combo1.Font = ADX8Dlg.objSysFont;
            Combo2.Font = ADX8Dlg.objSysFont;
            Combo3.Font = ADX8Dlg.objSysFont;

            imText0.Font = ADX8Dlg.objSysFont;
            imText1.Font = ADX8Dlg.objSysFont;
            cTxtMoney.Font = ADX8Dlg.objSysFont;
            cTxtSyoyoCin.Font = ADX8Dlg.objSysFont;
            cTxtSyoyoC.Font = ADX8Dlg.objSysFont;
            cTxtSyoyoR.Font = ADX8Dlg.objSysFont;
            cTxtReturn.Font = ADX8Dlg.objSysFont;
            cTxtTotalOut.Font = ADX8Dlg.objSysFont;
            cTxtTaisyoku.Font = ADX8Dlg.objSysFont;

            // Sizing and CreateInputControl run again at the end, so in the first-entry path the
            // combos are rebound three times and with records twice, each time from lists fetched
            // anew through CBIT_BLL.
            SetInputControlTitleFromGridSize();

            //入力枠のコントロールを生成する
            CreateInputControl();

            objDataGridViewCell.Dispose();
        }


        /// <summary>
        /// Makes grdInputControls line up with grdTWND: same left edge, same width and the same
        /// column widths, so it must run after InitDataGridView has sized grdTWND's columns.
        /// </summary>
        private void SetInputControlTitleFromGridSize() {
            //入力枠フォント
            grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;

            //入力枠の座標
            grdInputControls.Top = 0;
            grdInputControls.Left = grdTWND.Left;

            //入力枠の高さ
            grdInputControls.Height = ((ADX8Dlg.objSysFont.Height) * 2 + 3) * 2;

            //入力枠の幅
            grdInputControls.Width = grdTWND.Width;

            //入力枠の行ヘッダーの高さ
            grdInputControls.RowTemplate.Height = grdInputControls.Height / ROWLINENO;

            //入力枠の列幅
            grdInputControls.Columns[0].Width = grdTWND.Columns[0].Width;
            grdInputControls.Columns[1].Width = grdTWND.Columns[1].Width;
            grdInputControls.Columns[2].Width = grdTWND.Columns[2].Width;
            grdInputControls.Columns[3].Width = grdTWND.Columns[3].Width;
            grdInputControls.Columns[4].Width = grdTWND.Columns[4].Width;
            grdInputControls.Columns[5].Width = grdTWND.Columns[5].Width;
            grdInputControls.Columns[6].Width = grdTWND.Columns[6].Width;
            // Column 7 takes the remaining width; since the width equals grdTWND.Width, this comes
            // out the same as grdTWND's column 7.
            grdInputControls.Columns[7].Width = grdInputControls.Width - grdInputControls.Columns[0].Width - grdInputControls.Columns[1].Width - grdInputControls.Columns[2].Width - grdInputControls.Columns[3].Width - grdInputControls.Columns[4].Width - grdInputControls.Columns[5].Width - grdInputControls.Columns[6].Width;
        }

        /// <summary>
        /// Binds the four input combos to lists from CBIT_BLL.GetComboData for ADX8Dlg.nKDATNo.
        /// Each list ID is looked up through IFMT_BLL.GetComboIDByColumnIdx with 16 and a column
        /// index, and the ID is kept in the matching nCbx*ID field. Each combo shows CBIT_ListName
        /// and returns CBIT_ListNo as its value. Every call replaces the previous data sources and
        /// IDs.
        /// </summary>
        private void CreateInputControl() {
            List<CBIT> lstCboxItemReturn = null;
            List<CBIT> lstCboxItemTaisyoku = null;
            List<CBIT> lstCboxItemWork = null;
            List<CBIT> lstCboxItemRelate = null;

            // Column index 1 feeds Combo0 and is stored in nCbxPostID.
            nCbxPostID = IFMT_BLL.GetComboIDByColumnIdx(16, 1);
            lstCboxItemReturn = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxPostID);
            Combo0.DataSource = lstCboxItemReturn;
            Combo0.DisplayMember = "CBIT_ListName";
            Combo0.ValueMember = "CBIT_ListNo";
            // Column index 2 feeds Combo1 and is stored in nCbxJobID.
            nCbxJobID = IFMT_BLL.GetComboIDByColumnIdx(16, 2);

            lstCboxItemTaisyoku = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxJobID);

            Combo1.DataSource = lstCboxItemTaisyoku;
            Combo1.DisplayMember = "CBIT_ListName";
            Combo1.ValueMember = "CBIT_ListNo";

            // Column index 4 feeds Combo2 and is stored in nCbxRelateID.
            nCbxRelateID = IFMT_BLL.GetComboIDByColumnIdx(16, 4);

            lstCboxItemRelate = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxRelateID);
            Combo2.DataSource = lstCboxItemRelate;
            Combo2.DisplayMember = "CBIT_ListName";
            Combo2.ValueMember = "CBIT_ListNo";

            // Column index 6 feeds Combo3 and is stored in nCbxWorkID.
            nCbxWorkID = IFMT_BLL.GetComboIDByColumnIdx(16, 6);

            lstCboxItemWork = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxWorkID);
            // The last list item is dropped before binding, so Combo3 offers one entry fewer than
            // the fetched list; an empty list would make RemoveAt(-1) throw
            // ArgumentOutOfRangeException.
            lstCboxItemWork.RemoveAt(lstCboxItemWork.Count - 1);
            Combo3.DataSource = lstCboxItemWork;
            Combo3.DisplayMember = "CBIT_ListName";
            Combo3.ValueMember = "CBIT_ListNo";

            // Runs after all four combos are bound, so it works with the new lists in place.
            InputControls_SizeChange();
        }
        #endregion
    }
}
