/*
 * Lays out a Windows Forms screen that lists payment records held in lstData and lets one record
 * be entered through an input frame. Whether lstData is empty decides the mode in every Init
 * method here: with no records the input function bar and input frame are shown and grdTWND is
 * disabled and made shorter, otherwise the display bar and an enabled grdTWND are shown and the
 * frame is hidden. InitFunctionbarMenu must run before InitDataGridView, which places the grid
 * below lblF1, and InitDataGridView must run before CreateGridHeader and InitInputFrame, which
 * read the column widths and row height it sets. bR60301Format decides whether the registration
 * number field gets its own input box and header cell.
 */
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using System.Data.SqlClient;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F19TWND : Form
    {
        /// <summary>
        /// Number of grid lines per record, passed to Common.SetGridBackground; it matches the
        /// two-rows-per-record count that InitDataGridView gives RowCount.
        /// </summary>
        private const byte ROWLINENO = 2;
        private const byte GRIDCOLNO = 11;

        /// <summary>Microsoft Windowsメッセージ WM_PARENTNOTIFY</summary>
        private const int WM_PARENTNOTIFY = 0x210;

        /// <summary>
        /// Standard Win32 number of the message for a left button press inside a window's client
        /// area, as opposed to WM_NCLBUTTONDOWN for the non-client area.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x201;

        /// <summary>Microsoft Windowsメッセージ WM_NCLBUTTONDOWN</summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;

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
        private GroupBox grbxTotalFrame;
        private MaxByteLengthTextBox imText1;
        private MaxByteLengthTextBox imText0;
        private CurrencyTextBox cTxtMoney;
        private ComboBox Combo0;
        private DataGridView grdInputControls;
        private Panel pnInputFrame;
        private Label label2;
        private Label lblTotalMoney;
        private MaxByteLengthTextBox imText2;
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
        private Label labelimText1;
        private Label labelimText0;
        private DateTimeTextBox imMask0;
        private Label lableMskTxtKStart;
        private Label labelimText2;
        private DataGridViewTextBoxColumnEx InputColumn0;
        private DataGridViewTextBoxColumnEx InputColumn1;
        private DataGridViewTextBoxColumnEx InputColumn2;
        private DataGridViewTextBoxColumnEx InputColumn3;
        private DataGridViewTextBoxColumnEx InputColumn4;
        private DataGridViewTextBoxColumnEx InputColumn5;
        private DateTimeTextBox imMask2;
        private Label lableMskTxtPStart;
        private DateTimeTextBox imMask1;
        private Label lableMskTxtKEnd;
        private DateTimeTextBox imMask3;
        private Label lableMskTxtPEnd;
        private DataGridViewTextBoxColumnEx Column0;
        private DataGridViewTextBoxColumnEx Column1;
        private DataGridViewTextBoxColumnEx Column2;
        private DataGridViewTextBoxColumnEx Column3;
        private DataGridViewTextBoxColumnEx Column4;
        private DataGridViewTextBoxColumnEx Column5;
        private Label labelImText3;
        private MaxByteLengthTextBox imText3;

        /// <summary>
        /// Records listed on this screen; Count == 0 is the test each Init method here uses to
        /// choose input mode over display mode.
        /// </summary>
        private List<F19T> lstData = new List<F19T>();
        /// <summary>
        /// Fully opaque colour (alpha 255) of the pen that CreateGridHeader uses for the borders of
        /// its title cells.
        /// </summary>
        private System.Drawing.Color objHeaderColor = System.Drawing.Color.FromArgb(255, 121, 125, 127);

        private byte nCbxKindID;
        private int nGrdRowIdx = 0;
        private int nJumpGrdRowIdx = 0;
        private decimal nTotalMoney = 0;
        private int nCopyOrMoveRow = -1;
        private F19T objCopyOrMoveData = null;
        private bool bDoTimer = true;
        private bool bCopyOrMove = false;
        private string strLastFocusControl = string.Empty;
        private string strLastFocusButton = string.Empty;
        private int nNewPosIdx = -1;
        private int nBeforeCurrentRowIndex = 0;
        private bool bFirstClickTextBox = true;
        private bool bUpDownPage = false;   // PageUp,PageDown のキー画面切る場合、
        private bool bSorting = false;
        private bool bIgnoreEvent = false;
        private bool bDropdown = false;
        private bool bEscFrameInput = false;
        /// <summary>
        /// 區分データ（現在）
        /// </summary>
        private string strCurrentCbxKindData = string.Empty;
        /// <summary>
        /// 區分データ（前回）
        /// </summary>
        private string strLastCbxKindData = string.Empty;

        private int _clicks = 0;
        private Timer _timer = new Timer();

        private bool bMaxByteLengthTextBoxIsChange = false;
        private string strFocusBeforeLastFocusControl = string.Empty;  // の前のフォーカスコントロールの名前
        public bool bCheckClick = false;
        public int nTimeDoubleClick = 0;
        public int nTimeTrippleClick = 0;

        //
        // UNDO
        //
        private string sSaveUndoDateYearInfo = string.Empty;
        private string sSaveUndoEditDateYearInfo = string.Empty;
        private int nSaveUndoCursorIndex = 0;
        private int nSaveUndoSeletedLength = 0;
        private bool bBackFristSave = true;     // Back flag on 初めて
        private bool bTextChange = false;       // 内容を変更したら、true

        /// <summary>
        /// Public and true by default, so it must be set before InitDataGridView, CreateGridHeader
        /// and InitInputFrame read it; when false, imText3 and its label are hidden and disabled,
        /// and "名称" spans two columns in both title layouts.
        /// </summary>
        public bool bR60301Format = true;       // 2024/05 R6年301 法定調書制度見直しの適用

        private System.ComponentModel.IContainer components = null;

        public F19TWND()
        {
            // The constructor does nothing beyond InitializeComponent; none of the layout methods
            // below run from here.
            InitializeComponent();
        }
        //----------------------------------------------------------------------
        //
        // 関数名   ： InitFunctionbarMenu
        // 画面説明 ： 機能バーを初期化
        // 機能説明 ： 機能バーを表示、初期位置に移動
        // 引数     ： 無
        // 戻り値   ： 無
        // 作成日時 ： 2024.05.04 13:43:50
        //
        //----------------------------------------------------------------------
        private void InitFunctionbarMenu()
        {
            // All three function bars are placed at the same origin, so they overlap and only
            // their Visible flags decide which one is seen.
            pnFunctionBarShift.Top = 0;
            pnFunctionBarShift.Left = 0;

            // The Shift bar starts hidden in both modes; only the Disp and Input bars depend on
            // lstData.
            pnFunctionBarShift.Visible = false;

            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;
            
            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;
           
            // The two branches always leave exactly one of the Disp and Input bars visible.
            if (lstData.Count == 0)             // 未入力画面が属す場合
            {

                pnFunctionBarDisp.Visible = false;
                pnFunctionBarInput.Visible = true;
            }
            else                                // 入力画面以外の画面()が属す場合
            {
                pnFunctionBarDisp.Visible = true;
                pnFunctionBarInput.Visible = false;
            }

            // 機能キー名称ラベルをボタンの下に配置
            lblF1.Left = btnF1Disp.Left + 1;
            // Each label sits 1 px right of and 1 px below its Disp-bar button, even in input mode
            // when that bar is hidden; a button at Left 10 and Bottom 30 puts its label at (11,
            // 31). InitDataGridView later uses lblF1.Bottom to place the grid.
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
        //----------------------------------------------------------------------
        //
        // 関数名   ： InitDataGridView
        // 画面説明 ： データグリッドビューを初期化
        // 機能説明 ： データグリッドビューを表示、初期位置設定
        // 引数     ： 無
        // 戻り値   ： 無
        // 作成日時 ： 2024.05.04 13:48:45
        //
        //----------------------------------------------------------------------
        private void InitDataGridView()
        {
            // The grid lines up with the F1 Disp button and starts 10 px below lblF1, so
            // InitFunctionbarMenu must already have placed that label.
            grdTWND.Left = btnF1Disp.Left;
            grdTWND.Top = lblF1.Bottom + 10;
            grdTWND.Width = pnMainFrame.Width;
            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            // Header style colours apply only with visual styles turned off; the header selection
            // colours are set to the normal control colours so a selected header looks unselected.
            grdTWND.EnableHeadersVisualStyles = false;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Control;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            // In input mode the height also leaves room for pnInputFrame, using its height at the
            // time of this call; e.g. main 600, bar 50, label 15, input frame 120, totals 60 gives
            // 600-50-15-120-60-30 = 325, and 445 without the input frame.
            if (lstData.Count == 0) // 未入力画面が属す場合
            {
                //  未入力画面が属す場合、データグリッドビューの高さが以下の計算
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height
                               - pnInputFrame.Height - grbxTotalFrame.Height - 30;
            }
            else                    // 入力画面以外の画面()が属す場合
            {
                //  入力画面以外の画面()が属す場合、データグリッドビューの高さが以下の計算
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height - 30;
            }
            // Columns 0 to 3 take 15% and column 4 takes 20% with integer division, and column 5
            // gets the remainder so the widths add up to exactly the grid width; a width of 1005
            // gives 150, 150, 150, 150, 201 and 204.
            grdTWND.Columns[0].Width = grdTWND.Width * 15 / 100;
            grdTWND.Columns[1].Width = grdTWND.Width * 15 / 100;
            grdTWND.Columns[2].Width = grdTWND.Width * 15 / 100;
            grdTWND.Columns[3].Width = grdTWND.Width * 15 / 100;
            grdTWND.Columns[4].Width = grdTWND.Width * 20 / 100;
            grdTWND.Columns[5].Width = grdTWND.Width - grdTWND.Columns[0].Width
                                     - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width
                                     - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width;

            //金額入力用テキストボックスの定義
            cTxtMoney.MaxLength = 14;
            //支払先の名称（氏名）入力用テキストボックスの定義
            imText0.MaxLength = 24;
            // Each text box here gets the same number as both its character limit and its
            // MaxByteLength.
            imText0.MaxByteLength = 24;
            //支払先の所在地（住所）入力用テキストボックスの定義
            imText1.MaxLength = 48;
            imText1.MaxByteLength = 48;
            //摘要入力用テキストボックスの定義
            imText2.MaxLength = 32;
            imText2.MaxByteLength = 32;
            //登録番号(法人番号)入力用テキストボックスの定義
            if (bR60301Format)
            {
                // With the newer format the registration number box takes up to 14 characters.
                imText3.MaxLength = 14;
                imText3.MaxByteLength = 14;
            }
            else
            {
                // Without the newer format the box gets zero length, is hidden and disabled, and
                // TabIndex 999 moves it to the end of the tab order; its label is hidden as well.
                imText3.MaxLength = 0;
                imText3.MaxByteLength = 0;
                imText3.Visible = false;
                imText3.Enabled = false;
                imText3.TabIndex = 999;
                labelImText3.Visible = false;
                labelImText3.Enabled = false;
            }

            // Rows get 6 px above the font height, and the header holds two title lines, each two
            // font heights plus 3 px high; a font height of 12 gives rows of 18 px and a header of
            // (24 + 3) * 2 = 54 px.
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;
            grdTWND.ColumnHeadersHeight = ((ADX8Dlg.objSysFont.Height * 2) + 3) * 2;
            // Two rows per record plus two more rows: 3 records give 8 rows, and an empty list
            // gives 2.
            grdTWND.RowCount = (lstData.Count + 1) * 2;

            // Applies the grid background through the shared helper, given the grid and the number
            // of lines per record.
            Common.SetGridBackground(grdTWND, ROWLINENO);
        }
        //----------------------------------------------------------------------
        //
        // 関数名   ： CreateGridHeader
        // 画面説明 ： データグリッドビュー（入力されたデータを表示）のタイトルを作成
        // 機能説明 ： データグリッドビュータイトル項目を作成
        //            ・行：名称、登録番号(法人番号)、支払先の名称（氏名）、支払先の所在地（住所）、契約開始年月、
        //                  契約終了年月、支払開始年月、支払終了年月、支払金額、摘要
        // 引数     ： e - System.Windows.Forms.PaintEventArgs
        // 戻り値   ： 無
        // 作成日時 ： 2024.05.04 13:48:45
        //
        //----------------------------------------------------------------------
        private void CreateGridHeader(PaintEventArgs e)
        {
            int nCenter;
            // Draws the two-line title over grdTWND's column header in the paint handler's
            // Graphics; every cell is placed from the column widths set in InitDataGridView.
            Pen objPen = new Pen(objHeaderColor);
            Graphics grpObj = e.Graphics;
            // Row index -1 asks for the header cell, so the drawing starts at the header of column
            // 0; the rectangle is then moved 1 px left.
            Rectangle objRect = grdTWND.GetCellDisplayRectangle(0, -1, true);
            StringFormat objFormat = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };

            objRect.X -= 1;
            // The upper line is nCenter high, and the lower line starts at Y = nCenter + 1 and
            // keeps that same height, because Height is not changed after the branch below; a 54
            // px header gives nCenter 26 and a lower line at Y 27.
            nCenter = (objRect.Height / 2) - 1;

            // With the newer format "名称" and "登録番号(法人番号)" fill columns 0 and 1 separately,
            // otherwise "名称" spans both; either way X ends at the start of column 2.
            if (bR60301Format)
            {
                objRect.Width = grdTWND.Columns[0].Width;
                objRect.Height = nCenter;
                grpObj.FillRectangle(new SolidBrush(System.Drawing.Color.Transparent), objRect);
                grpObj.DrawRectangle(objPen, objRect);
                grpObj.DrawString("名称", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), objRect, objFormat);

                objRect.X += grdTWND.Columns[0].Width;
                objRect.Width = grdTWND.Columns[1].Width;
                objRect.Height = nCenter;
                grpObj.FillRectangle(new SolidBrush(System.Drawing.Color.Transparent), objRect);
                grpObj.DrawRectangle(objPen, objRect);
                grpObj.DrawString("登録番号(法人番号)", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), objRect, objFormat);

                objRect.X += grdTWND.Columns[1].Width;
            }
            else
            {
                objRect.Width = grdTWND.Columns[0].Width + grdTWND.Columns[1].Width;
                objRect.Height = nCenter;
                grpObj.FillRectangle(new SolidBrush(System.Drawing.Color.Transparent), objRect);
                grpObj.DrawRectangle(objPen, objRect);
                grpObj.DrawString("名称", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), objRect, objFormat);

                objRect.X += grdTWND.Columns[0].Width + grdTWND.Columns[1].Width;
            }
            // Payee name spans columns 2 and 3 and payee address spans columns 4 and 5, so the
            // upper line has four cells with the newer format and three without it.
            objRect.Width = grdTWND.Columns[2].Width + grdTWND.Columns[3].Width;
            grpObj.FillRectangle(new SolidBrush(System.Drawing.Color.Transparent), objRect);
            grpObj.DrawRectangle(objPen, objRect);
            grpObj.DrawString("支払先の名称（氏名）", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), objRect, objFormat);

            objRect.X += grdTWND.Columns[2].Width + grdTWND.Columns[3].Width;
            objRect.Width = grdTWND.Columns[4].Width + grdTWND.Columns[5].Width;
            grpObj.FillRectangle(new SolidBrush(System.Drawing.Color.Transparent), objRect);
            grpObj.DrawRectangle(objPen, objRect);
            grpObj.DrawString("支払先の所在地（住所）", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), objRect, objFormat);

            // The lower line starts again from the header's left edge, with the same 1 px shift,
            // and gives each of the six columns its own title.
            objRect.X = grdTWND.GetCellDisplayRectangle(0, -1, true).X;
            objRect.X -= 1;
            objRect.Y = nCenter + 1;
            objRect.Width = grdTWND.Columns[0].Width;
            grpObj.FillRectangle(new SolidBrush(System.Drawing.Color.Transparent), objRect);
            grpObj.DrawRectangle(objPen, objRect);
            grpObj.DrawString("契約開始年月", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), objRect, objFormat);

            objRect.X += grdTWND.Columns[0].Width;
            objRect.Width = grdTWND.Columns[1].Width;
            grpObj.FillRectangle(new SolidBrush(System.Drawing.Color.Transparent), objRect);
            grpObj.DrawRectangle(objPen, objRect);
            grpObj.DrawString("契約終了年月", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), objRect, objFormat);

            objRect.X += grdTWND.Columns[1].Width;
            objRect.Width = grdTWND.Columns[2].Width;
            grpObj.FillRectangle(new SolidBrush(System.Drawing.Color.Transparent), objRect);
            grpObj.DrawRectangle(objPen, objRect);
            grpObj.DrawString("支払開始年月", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), objRect, objFormat);

            objRect.X += grdTWND.Columns[2].Width;
            objRect.Width = grdTWND.Columns[3].Width;
            grpObj.FillRectangle(new SolidBrush(System.Drawing.Color.Transparent), objRect);
            grpObj.DrawRectangle(objPen, objRect);
            grpObj.DrawString("支払終了年月", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), objRect, objFormat);

            objRect.X += grdTWND.Columns[3].Width;
            objRect.Width = grdTWND.Columns[4].Width;
            grpObj.FillRectangle(new SolidBrush(System.Drawing.Color.Transparent), objRect);
            grpObj.DrawRectangle(objPen, objRect);
            grpObj.DrawString("支払金額", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), objRect, objFormat);

            objRect.X += grdTWND.Columns[4].Width;
            objRect.Width = grdTWND.Columns[5].Width;
            grpObj.FillRectangle(new SolidBrush(System.Drawing.Color.Transparent), objRect);
            grpObj.DrawRectangle(objPen, objRect);
            grpObj.DrawString("摘要", ADX8Dlg.objSysFont, new SolidBrush(System.Drawing.Color.Black), objRect, objFormat);

            objRect.X += grdTWND.Columns[5].Width;
        }

        //----------------------------------------------------------------------
        //
        // 関数名   ： InitInputFrame
        // 画面説明 ： データを入力バターンの画面
        // 機能説明 ： データを入力バターンの画面を作成
        //            ・行：名称、登録番号(法人番号)、支払先の名称（氏名）、支払先の所在地（住所）、契約開始年月、
        //                  契約終了年月、支払開始年月、支払終了年月、支払金額、摘要
        // 引数     ： 無
        // 戻り値   ： 無
        // 作成日時 ： 2024.05.04 13:59:35
        //
        //----------------------------------------------------------------------
        private void InitInputFrame()
        {
            // objCell is the working reference through which title cells get their value and
            // ColumnSpan.
            DataGridViewTextBoxCellEx objCell = new DataGridViewTextBoxCellEx();

            // The title setup and the input control creation are called here, again in input mode,
            // and again at the end once fonts and visibility are set.
            SetInputControlTitleFromGridSize();
            CreateInputControl();

            // Two title rows mirror the two header lines of grdTWND, and selected title cells keep
            // the default background so they don't look highlighted.
            grdInputControls.RowCount = 2;
            grdInputControls.DefaultCellStyle.SelectionBackColor = Control.DefaultBackColor;
            // Matches CreateGridHeader: separate name and registration-number titles with the
            // newer format, otherwise cell (0, 0) spans two columns. The casts need the cells to
            // be DataGridViewTextBoxCellEx, or they throw InvalidCastException.
            if (bR60301Format)
            {
                grdInputControls[0, 0].Value = "名称";
                grdInputControls[1, 0].Value = "登録番号(法人番号)";
            }
            else
            {
                objCell = (DataGridViewTextBoxCellEx)grdInputControls[0, 0];
                objCell.Value = "名称";
                objCell.ColumnSpan = 2;
            }
            objCell = (DataGridViewTextBoxCellEx)grdInputControls[2, 0];
            objCell.Value = "支払先の名称（氏名）";
            objCell.ColumnSpan = 2;
            objCell = (DataGridViewTextBoxCellEx)grdInputControls[4, 0];
            objCell.Value = "支払先の所在地（住所）";
            objCell.ColumnSpan = 2;

            // The lower title row gives each of the six columns its own label, in the same order
            // as the lower header line of grdTWND.
            grdInputControls[0, 1].Value = "契約開始年月";
            grdInputControls[1, 1].Value = "契約終了年月";
            grdInputControls[2, 1].Value = "支払開始年月";
            grdInputControls[3, 1].Value = "支払終了年月";
            grdInputControls[4, 1].Value = "支払金額";
            grdInputControls[5, 1].Value = "摘要";

            // Frame height is the title grid's height plus two template rows plus 10 px, so
            // InitDataGridView must have set the row height first; a 40 px title grid with 18 px
            // rows gives 86.
            pnInputFrame.Height = grdInputControls.Height + (grdTWND.RowTemplate.Height * 2) + 10;
            // In display mode the frame is positioned 20 px above the totals frame but kept
            // hidden, and the list grid is enabled and focused; a main bottom of 700, totals of 60
            // and a frame of 86 give a Top of 534.
            if (lstData.Count > 0)      // 支払金額報告書が属す場合
            {
                pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 40 + 20;
                pnInputFrame.Visible = false;
                grdTWND.Enabled = true;
                grdTWND.Focus();
            }
            else                        // 入力画面が属す場合
            {
                // In input mode the frame is shown where it already is, since its Top isn't set in
                // this branch, and the list grid is disabled before the input fields are
                // initialised.
                pnInputFrame.Visible = true;
                grdTWND.Enabled = false;

                // 入力コントロールの初期化
                InitInputData();
                SetInputControlTitleFromGridSize();
                CreateInputControl();
            }

            // Text boxes and the combo box use the system font, while the four date boxes use bold
            // ＭＳ Ｐゴシック at the same point size.
            imText0.Font = ADX8Dlg.objSysFont;
            imText1.Font = ADX8Dlg.objSysFont;
            Combo0.Font = ADX8Dlg.objSysFont;
            cTxtMoney.Font = ADX8Dlg.objSysFont;
            imText2.Font = ADX8Dlg.objSysFont;
            imText3.Font = ADX8Dlg.objSysFont;
            imMask0.Font = new Font("ＭＳ Ｐゴシック", ADX8Dlg.objSysFont.Size, System.Drawing.FontStyle.Bold);
            imMask1.Font = new Font("ＭＳ Ｐゴシック", ADX8Dlg.objSysFont.Size, System.Drawing.FontStyle.Bold);
            imMask2.Font = new Font("ＭＳ Ｐゴシック", ADX8Dlg.objSysFont.Size, System.Drawing.FontStyle.Bold);
            imMask3.Font = new Font("ＭＳ Ｐゴシック", ADX8Dlg.objSysFont.Size, System.Drawing.FontStyle.Bold);

            // Runs the title setup and the input control creation once more, now that the fonts
            // are set.
            SetInputControlTitleFromGridSize();
            CreateInputControl();

            objCell.Dispose();
        }
    }
}
