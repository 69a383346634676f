/*
 * Lays out a data-entry screen for business-office records held as F15T items in lstData. The main
 * grid shows each record across two grid rows under a hand-painted, two-tier column header.
 * Function-key bars are stacked at the same origin, and an input frame has its own header grid
 * that copies the main grid's column widths. The count of lstData drives most choices: with no
 * records the input bar and input frame show, the grid is disabled and its height leaves room for
 * the frame; with records the display bar shows and the frame is hidden. Sizes come from
 * ADX8Dlg.objSysFont and pnMainFrame, so call order matters: InitFunctionbarMenu places the F-key
 * labels that InitDataGridView measures from, InitDataGridView fixes the grdTWND column widths,
 * and InitInputFrame then copies those widths and binds the combo box. CreateGridHeader needs the
 * grid's PaintEventArgs and draws over the headers of the first six columns.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F15TWND : Form
    {
        #region 定数

        /// <summary>
        /// グリッド行セル高さ調整行 //事業所所在地用の高さ調整
        /// </summary>
        private const byte ROWLINENO = 2;
        /// <summary>
        /// グリッドの列数
        /// </summary>
        private const byte GRIDCOLNO = 11;

        /// <summary>
        /// Win32 window message identifiers, kept as plain ints so they can be compared with a
        /// Windows message's Msg value.
        /// </summary>
        private const int WM_PARENTNOTIFY = 528; // http://msdn.microsoft.com/en-us/library/windows/desktop/ms632619(v=vs.85).aspx
        private const int WM_LBUTTONDOWN = 513;  // http://msdn.microsoft.com/en-us/library/windows/desktop/ms632629(v=vs.85).aspx
        private const int WM_NCLBUTTONDOWN = 161;  // 非クライアント領域のマウスボタン 

        #endregion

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
        private Label lblKingaku;
        private Label lblTotalStock;
        private GroupBox grbxTotalFrame;
        private CurrencyTextBox cTxtStock;
        private CurrencyTextBox cTxtWorker;
        private MaxByteLengthTextBox imText1;
        private MaxByteLengthTextBox imText0;
        private CurrencyTextBox cTxtMoney;
        private ComboBox Combo0;
        private MaxByteLengthTextBox imText2;
        private DataGridView grdInputControls;
        private Panel pnInputFrame;
        private Label label2;
        private Label lblTotalMoney;
        private MaxByteLengthTextBox imText4;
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
        private MaxByteLengthTextBox txtMaxByteLengthSubTextBox;
        private Panel paneMaxLengthSubTextBox;
        private Label labelcTxtMoney;
        private Label labelcTxtStock;
        private Label labelimText2;
        private Label labelimText4;
        private Label labelimText1;
        private Label labelimText0;
        private Label labelcTxtWorker;
        private MaxByteLengthTextBox imText5;
        private Label labelimText5;
        private MaxByteLengthTextBox imText3;
        private Label labelimText3;
        private DataGridViewTextBoxColumnEx InputColumn1;
        private DataGridViewTextBoxColumnEx InputColumn2;
        private DataGridViewTextBoxColumnEx InputColumn3;
        private DataGridViewTextBoxColumnEx InputColumn4;
        private DataGridViewTextBoxColumnEx InputColumn5;
        private DataGridViewTextBoxColumnEx InputColumn6;
        private DataGridViewTextBoxColumnEx Column1;
        private DataGridViewTextBoxColumnEx Column2;
        private DataGridViewTextBoxColumnEx Column3;
        private DataGridViewTextBoxColumnEx Column4;
        private DataGridViewTextBoxColumnEx Column5;
        private DataGridViewTextBoxColumnEx Column6;

        #endregion

        #region 列挙

        /// <summary>
        /// グリッドのヘッダー名
        /// </summary>
        public enum GetGridColNameNo
        {
            /// <summary>
            /// 事業所名称
            /// </summary>
            NAME = 0, 
            /// <summary>
            /// 事業所所在地
            /// </summary>
            ADDRESS,
            /// <summary>
            /// 事業所所在地
            /// </summary>
            ADDRESS2,
            /// <summary>
            /// 責任者氏名
            /// </summary>
            WORKER,
            /// <summary>
            /// 代表者との関係
            /// </summary>
            RELETIONSHIP,
            /// <summary>
            /// 事業等の内容
            /// </summary>
            CONTENTS,
            /// <summary>
            /// 売上高
            /// </summary>
            MONEY,
            /// <summary>
            /// 期末棚卸高
            /// </summary>
            STOCK,
            /// <summary>
            /// 期末従業員数
            /// </summary>
            COUNT,
            /// <summary>
            /// 源泉所得税納付署
            /// </summary>
            DEPOSITARY,
            /// <summary>
            /// 摘要
            /// </summary>
            TEKIYOU,
        };

        #endregion

        #region メンバー変数

        /// <summary>
        /// Source records for the screen; its Count alone decides which function bar, grid height,
        /// grid row count and input-frame state the Init methods choose.
        /// </summary>
        private List<F15T> lstData = new List<F15T>();
        /// <summary>
        ///  グリッドヘッダーの線の色変数
        /// </summary>
        private Color objHeaderColor = Color.FromArgb(255, 121, 125, 127);
        /// <summary>
        /// Combo list ID for the relation field; CreateInputControl looks it up and then uses it to
        /// load the combo's items.
        /// </summary>
        private byte nCbxRelateID = 0;
        private int nGrdRowIdx = 0;
        /// <summary>
        /// グリッドで画面移動するローカル変数
        /// </summary>
        private int nJumpGrdRowIdx = 0;
        /// <summary>
        /// 合計金額のローカル変数
        /// </summary>
        private decimal nTotalMoney = 0;
        /// <summary>
        /// 合計個数のローカル変数
        /// </summary>
        private decimal nTotalStock = 0;
        /// <summary>
        /// コピー、移動で使用する行インデックス
        /// </summary>
        private int nCopyOrMoveRow = -1;
        /// <summary>
        /// コピー、移動で使用するコピーデータのクラス
        /// </summary>
        private F15T objCopyOrMoveData = null;
        /// <summary>
        /// Timerを実行するかどうかの判定変数  //実行権限を渡すローカル変数
        /// </summary>
        private bool bDoTimer = true;
        /// <summary>
        /// コピーか移動か
        /// </summary>
        private bool bCopyOrMove = false;
        /// <summary>
        /// 最後にフォーカスしていたコントロールの名前
        /// </summary>
        private string strLastFocusControl = string.Empty;
        /// <summary>
        /// 最後にクリックされたボタン名を取得するが,フォーカス移動では取得できない
        /// </summary>
        private string strLastFocusButton = string.Empty;
        private int nNewPosIdx = -1;
        /// <summary>
        /// 移動前の描画しているグリッド行インデックス
        /// </summary>
        private int nBeforeCurrentRowIndex = 0;
        /// <summary>
        /// 同じテキストボックスを2回クリックした場合のフラグ
        /// </summary>
        private bool bFirstClickTextBox = true;
        /// <summary>
        /// ページキーが押されたらfalse、スクロールされる動きが起こったらtrue
        /// </summary>
        private bool bUpDownPage = false;
        /// <summary>
        /// 用紙切り替えでグリッドを再構築する必要がないとき
        /// </summary>
        private bool bSorting = false;
        private bool bDropdown = false;

        private bool bEscFrameInput = false;

        private string strCurrentCbxRelateData = string.Empty;
        private string strLastCbxRelateData = string.Empty;

        //ダブルクリックとシングルクリックの判定
        private int _clicks = 0;
        private Timer _timer = new Timer();

        //行移動でグリッド更新する
        private bool bMaxByteLengthTextBoxIsChange = false;

        private string strFocusBeforeLastFocusControl = string.Empty;

        private System.ComponentModel.IContainer components = null;
        #endregion
        //イベント
        #region 初期化処理

        /// <summary>
        /// 前フォーム(入力フォーム,照会フォーム)より各パラメータのデータを
        /// 入力制御項目,グリッド，合計額に初期化させる
        /// </summary>
        public F15TWND() 
        {
            // The constructor only builds the designer controls; the layout methods below read
            // lstData, so they are meaningful only once it is filled.
            InitializeComponent();
        }

        /// <summary>
        /// ファンクションバー等の初期化処理
        /// </summary>
        private void InitFunctionbarMenu()
        {
            // All three function bars are put at the same top-left corner of their parent, so
            // which one the user sees depends only on the Visible flags below.
            pnFunctionBarShift.Top = 0;
            pnFunctionBarShift.Left = 0;
            pnFunctionBarShift.Visible = false;

            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;

            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;

            //初期表示はInputの方
            if (lstData.Count == 0)
            {
                // With no records there is nothing to browse, so the input-mode bar is shown; with
                // one or more records the display-mode bar is shown.
                pnFunctionBarDisp.Visible = false;
                pnFunctionBarInput.Visible = true;
            }
            else
            {
                pnFunctionBarDisp.Visible = true;
                pnFunctionBarInput.Visible = false;
            }
            //Labelの初期化
            lblF1.Left = btnF1Disp.Left + 1;
            // Each F-key caption label sits 1 pixel right of and 1 pixel below its display-bar
            // button; the display-bar buttons are the reference even when the input bar is the one
            // visible.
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
            lblF9.Top = btnF9Disp.Bottom + 1; ;

            lblF10.Left = btnF10Disp.Left + 1;
            lblF10.Top = btnF10Disp.Bottom + 1; 

            lblF11.Left = btnF11Disp.Left + 1;
            lblF11.Top = btnF11Disp.Bottom + 1; 

            lblF12.Left = btnF12Disp.Left + 1;
            lblF12.Top = btnF12Disp.Bottom + 1 ;
        }

        /// <summary>
        /// グリッドの初期化処理
        /// </summary>
        private void InitDataGridView()
        {
            //グリッドの高さを決定する
            grdTWND.Left = btnF1Disp.Left; //ファンクションバーの位置に左を合わせておく
            // Places the grid 10 pixels under the F1 caption label, so InitFunctionbarMenu must
            // have positioned that label first.
            grdTWND.Top = lblF1.Bottom + 10;


            #region グリッド幅、高さ調整想定
            grdTWND.Width = pnMainFrame.Width;

            // Cell text uses the shared system font, whose height also sets the row and header
            // heights further down.
            grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;

            ///選択されてもヘッダータイトルを黒文字にする
            ///選択されても背景を白く
            grdTWND.EnableHeadersVisualStyles = false;
            // These header selection colors only take effect because EnableHeadersVisualStyles was
            // turned off; they match the normal header colors so a selected header does not change
            // color.
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Control;
            grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;

            //入力画面がない時と
            //入力画面出現時とで調整できるように設定する
            //入力画面分の高さを予め確保しておく！
            if (lstData.Count == 0)
            {
                // With no records, the input frame's height is also subtracted, because the frame
                // is shown under the grid from the start. Example: main 600, bar 40, label 15,
                // frame 100, totals 50 gives 600-40-15-100-50-30 = 365.
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height
                    - pnInputFrame.Height - grbxTotalFrame.Height - 30;
            }
            else
            {
                // With records the frame starts hidden, so only the bar, label, totals box and a
                // 30-pixel margin are subtracted.
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height
                    - grbxTotalFrame.Height - 30;
            }

            // The first five columns take 18, 18, 14, 20 and 15 percent of the grid width, using
            // integer division. For width 1001 this gives 180, 180, 140, 200 and 150.
            grdTWND.Columns[0].Width = grdTWND.Width * 18 / 100;
            grdTWND.Columns[1].Width = grdTWND.Width * 18 / 100;
            grdTWND.Columns[2].Width = grdTWND.Width * 14 / 100;
            grdTWND.Columns[3].Width = grdTWND.Width * 20 / 100;
            grdTWND.Columns[4].Width = grdTWND.Width * 15 / 100;

            // Column 5 takes whatever width is left, so the six columns always fill the grid
            // exactly. With width 1001 it gets 1001-850 = 151, absorbing the truncation from the
            // percentages.
            grdTWND.Columns[5].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width
                - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width
                - grdTWND.Columns[4].Width;

            // The text boxes get the same value for both the character limit and the byte limit;
            // the currency boxes get only a character limit.
            imText0.MaxLength = 24;
            imText0.MaxByteLength = 24;
            imText1.MaxLength = 48;
            imText1.MaxByteLength = 48;
            imText2.MaxByteLength = 16;
            imText2.MaxLength = 16;

            imText3.MaxByteLength = 20;
            imText3.MaxLength = 20;
            cTxtMoney.MaxLength = 14;
            cTxtStock.MaxLength = 14;
            cTxtWorker.MaxLength = 6;

            imText4.MaxLength = 16;
            imText4.MaxByteLength = 16;
            imText5.MaxLength = 24;
            imText5.MaxByteLength = 24;

            // Data rows are the font height plus 6. The header height is twice (font height * 2 +
            // 3); for a 12-pixel font that is 54. SetInputControlTitleFromGridSize uses the same
            // formula, so both header areas match.
            grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;
            grdTWND.ColumnHeadersHeight = (ADX8Dlg.objSysFont.Height * 2 + 3) * 2;

            // Two grid rows per record, plus one extra pair: 3 records give (3+1)*2 = 8 rows, and
            // an empty list gives 2.
            grdTWND.RowCount = (lstData.Count + 1) * 2;

            // Passes ROWLINENO, which is 2, matching the two-rows-per-record factor used for
            // RowCount.
            Common.SetGridBackground(grdTWND, ROWLINENO);
            #endregion

        }

        /// <summary>
        /// グリッドのヘッダーを追加のグラフィック描画で書き換える
        /// </summary>
        private  void CreateGridHeader(PaintEventArgs e)
        {
            // Height of each of the two header tiers; the second tier's top is computed from it.
            int nTopLineHalfSize = 0;

            // The pen uses the grey header line color, despite its name.
            Pen whitePen = new Pen(this.objHeaderColor);
            Graphics g = e.Graphics;
            // Row index -1 gives the header cell of column 0, so rect starts with the header's
            // left edge, top and full height.
            Rectangle rect = grdTWND.GetCellDisplayRectangle(0, -1, true);
            StringFormat sFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

            #region 事業所名称と所在地 線と文字描写位置想定
            // Shifts one pixel left so the drawn border lines up with the grid's own left edge
            // line.
            rect.X -= 1;

            //　+---+　の "-" の部分
            nTopLineHalfSize = rect.Height / 2 - 1;

            //+---+
            //これから描画する
            //| 事|
            //+---+ 描画ここまで
            rect.Width = grdTWND.Columns[(int)GetGridColNameNo.NAME].Width;
            // Each tier is just under half the header height. For a 54-pixel header, each tier is
            // 26 pixels and the second tier starts at 27.
            rect.Height = nTopLineHalfSize;

            // A transparent fill paints nothing visible, so the grid's own header background stays
            // and only the border and text are drawn on it.
            g.FillRectangle(new SolidBrush(Color.Transparent), rect);
            g.DrawRectangle(whitePen, rect);
            g.DrawString("事業所の名称", ADX8Dlg.objSysFont
                            , new SolidBrush(Color.Black), rect, sFormat);

            //+---+---+---+
            //|   |   |   |と続いていくので以下続けて描画していく。
            //+---+---+---+ 描画ここまで
            rect.X += grdTWND.Columns[(int)GetGridColNameNo.NAME].Width;
            // The address caption spans the ADDRESS and ADDRESS2 columns, so the first tier has
            // five boxes over six columns.
            rect.Width = grdTWND.Columns[(int)GetGridColNameNo.ADDRESS].Width +
                         grdTWND.Columns[(int)GetGridColNameNo.ADDRESS2].Width;
            
            g.FillRectangle(new SolidBrush(Color.Transparent), rect);
            g.DrawRectangle(whitePen, rect);
            g.DrawString("事業所の所在地", ADX8Dlg.objSysFont
                            , new SolidBrush(Color.Black), rect, sFormat);
            #endregion

            #region 責任者氏名 線と文字描写位置想定
            // Advances past both address columns, the same two widths used for the box just drawn.
            rect.X += grdTWND.Columns[(int)GetGridColNameNo.ADDRESS].Width +
                      grdTWND.Columns[(int)GetGridColNameNo.ADDRESS2].Width;
            rect.Width = grdTWND.Columns[(int)GetGridColNameNo.WORKER].Width;
            
            g.FillRectangle(new SolidBrush(Color.Transparent), rect);
            g.DrawRectangle(whitePen, rect);
            g.DrawString("責任者氏名", ADX8Dlg.objSysFont, new SolidBrush(Color.Black),
                                 rect, sFormat);
            #endregion

            #region 代表者との関係 線と文字描写位置想定
            // Each next box starts where the previous one ended, so box edges follow the current
            // column widths.
            rect.X += grdTWND.Columns[(int)GetGridColNameNo.WORKER].Width;
            rect.Width = grdTWND.Columns[(int)GetGridColNameNo.RELETIONSHIP].Width;

            g.FillRectangle(new SolidBrush(Color.Transparent), rect);
            g.DrawRectangle(whitePen, rect);
            g.DrawString("代表者との関係", ADX8Dlg.objSysFont
                            , new SolidBrush(Color.Black), rect, sFormat);
            #endregion

            #region 事業等の内容 線と文字描写位置想定
            rect.X += grdTWND.Columns[(int)GetGridColNameNo.RELETIONSHIP].Width;
            rect.Width = grdTWND.Columns[(int)GetGridColNameNo.CONTENTS].Width;

            g.FillRectangle(new SolidBrush(Color.Transparent), rect);
            g.DrawRectangle(whitePen, rect);
            g.DrawString("事業等の内容", ADX8Dlg.objSysFont
                            , new SolidBrush(Color.Black), rect, sFormat);
            #endregion

            //２行目の文字関係の描写。
            //２行目は最初の線の位置に戻して描写を始めるので再度一列目に戻る
            rect.X = grdTWND.GetCellDisplayRectangle(0, -1, true).X;
            // The second tier restarts from column 0's header position, with the same one-pixel
            // left shift as the first tier.
            rect.X -= 1;
            // Sets Y directly rather than relative to the header rectangle, which assumes the
            // header starts at the grid's top, Y 0. The height stays at the first tier's value.
            rect.Y = nTopLineHalfSize + 1;
            // The second tier uses positional column indices rather than the enum names, because
            // its captions sit under the first-tier columns: sales under the name column, stock
            // under the first address column, and so on.
            rect.Width = grdTWND.Columns[0].Width;

            #region 売上高 線と文字描写位置想定
            g.FillRectangle(new SolidBrush(Color.Transparent), rect);
            g.DrawRectangle(whitePen, rect);
            g.DrawString("売上高", ADX8Dlg.objSysFont, new SolidBrush(Color.Black),
                                 rect, sFormat);
            #endregion

            #region 期末棚卸高 線と文字描写位置想定
            rect.X += grdTWND.Columns[0].Width;
            rect.Width = grdTWND.Columns[1].Width;

            g.FillRectangle(new SolidBrush(Color.Transparent), rect);
            g.DrawRectangle(whitePen, rect);
            g.DrawString("期末棚卸高", ADX8Dlg.objSysFont, new SolidBrush(Color.Black),
                                 rect, sFormat);
            #endregion

            #region 期末従業員数 線と文字描写位置想定
            rect.X += grdTWND.Columns[1].Width;
            rect.Width = grdTWND.Columns[2].Width;

            g.FillRectangle(new SolidBrush(Color.Transparent), rect);
            g.DrawRectangle(whitePen, rect);
            g.DrawString("期末従業員数", ADX8Dlg.objSysFont, new SolidBrush(Color.Black),
                                 rect, sFormat);
            #endregion

            #region 源泉所得税納付署 線と文字描写位置想定
            rect.X += grdTWND.Columns[2].Width;
            rect.Width = grdTWND.Columns[3].Width;

            g.FillRectangle(new SolidBrush(Color.Transparent), rect);
            g.DrawRectangle(whitePen, rect);
            g.DrawString("源泉所得税納付署", ADX8Dlg.objSysFont, new SolidBrush(Color.Black),
                                 rect, sFormat);
            #endregion

            #region 摘要 線と文字描写位置想定
            rect.X += grdTWND.Columns[3].Width;
            // The remarks caption spans columns 4 and 5, so the second tier also has five boxes
            // ending at the grid's right edge.
            rect.Width = grdTWND.Columns[4].Width 
                       + grdTWND.Columns[5].Width;
            //これで上ヘッダー部表示終了

            //+---+---+---+
            //|   |   |   |
            //+---+---+---+ 描画ここまで
            g.FillRectangle(new SolidBrush(Color.Transparent), rect);
            g.DrawRectangle(whitePen, rect);
            g.DrawString("摘要", ADX8Dlg.objSysFont, new SolidBrush(Color.Black),
                                 rect, sFormat);
            #endregion


            rect.X += grdTWND.Columns[4].Width 
                    + grdTWND.Columns[5].Width;

        }

        /// <summary>
        /// 入力フレームの初期化処理
        /// </summary>
        private void InitInputFrame()
        {
            DataGridViewTextBoxCellEx TextBoxView = new DataGridViewTextBoxCellEx();

            //入力項目欄とグリッドの位置、列幅、行高を合わせる
            SetInputControlTitleFromGridSize();

            //入力項目を作る
            CreateInputControl();

            //grdInputControlsにヘッダーを作る
            grdInputControls.RowCount = 2;

            //選択してても色が変化しない
            grdInputControls.DefaultCellStyle.SelectionBackColor = Control.DefaultBackColor;

            // Row 0 of the input header grid repeats the first painted header tier, using the same
            // enum column positions.
            grdInputControls[(int)GetGridColNameNo.NAME, 0].Value = "事業所の名称";
               
            TextBoxView = (DataGridViewTextBoxCellEx)grdInputControls[(int)GetGridColNameNo.ADDRESS, 0];
            TextBoxView.Value = "事業所の所在地";
            // A span of 2 merges the address caption across the ADDRESS and ADDRESS2 columns,
            // mirroring the painted header.
            TextBoxView.ColumnSpan = 2;
                             
            grdInputControls[(int)GetGridColNameNo.WORKER, 0].Value = "責任者氏名";
            grdInputControls[(int)GetGridColNameNo.RELETIONSHIP, 0].Value = "代表者との関係";
            grdInputControls[(int)GetGridColNameNo.CONTENTS, 0].Value = "事業等の内容";
            // Row 1 repeats the second painted tier, using the same positional indices 0 to 4.
            grdInputControls[0, 1].Value = "売上高";
            grdInputControls[1, 1].Value = "期末棚卸高";
            grdInputControls[2, 1].Value = "期末従業員数";
            grdInputControls[3, 1].Value = "源泉所得税納付署";

            TextBoxView = (DataGridViewTextBoxCellEx)grdInputControls[4, 1];
            TextBoxView.Value = "摘要";
            // The remarks caption spans columns 4 and 5, as in the painted header.
            TextBoxView.ColumnSpan = 2;

            #region 行の高さ変更
            // The frame is the header grid plus two data-row heights and 10 pixels, which is room
            // for one record's two rows of inputs. Example: 54 + 2*18 + 10 = 100.
            pnInputFrame.Height = grdInputControls.Height + grdTWND.RowTemplate.Height * 2 + 10;
            #endregion

            if (lstData.Count > 0)
            {
                // With records, the frame is parked above the totals box (the -40 and +20 net to
                // 20 pixels of margin) and hidden, and the grid is enabled and focused for
                // browsing.
                pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 40 + 20;
                pnInputFrame.Visible = false;
                grdTWND.Enabled = true;
                grdTWND.Focus();
            }
            else //初回は処理違う
            {
                // On the first entry with no records, the frame is shown and the grid disabled, so
                // input starts in the frame. After InitInputData, the alignment and control layout
                // run again.
                pnInputFrame.Visible = true;
                grdTWND.Enabled = false;
                InitInputData();

                //入力枠の幅とGridの幅を合わせる
                SetInputControlTitleFromGridSize();

                //入力枠の入力部分の制御のサイズ、ポジションを入力枠にあわせて動的に変更する
                CreateInputControl();
            }

            // Every input control gets the shared system font so it matches the grid cells it
            // overlays.
            imText0.Font = ADX8Dlg.objSysFont;
            imText1.Font = ADX8Dlg.objSysFont;
            imText2.Font = ADX8Dlg.objSysFont;
            Combo0.Font = ADX8Dlg.objSysFont;
            imText3.Font = ADX8Dlg.objSysFont;
            cTxtMoney.Font = ADX8Dlg.objSysFont;
            cTxtStock.Font = ADX8Dlg.objSysFont;
            cTxtWorker.Font = ADX8Dlg.objSysFont;
            imText4.Font = ADX8Dlg.objSysFont;
            imText5.Font = ADX8Dlg.objSysFont;


            // Alignment and control layout run again after the fonts are assigned. In total they
            // run twice when records exist and three times when the list is empty.
            SetInputControlTitleFromGridSize();

            //入力枠の入力部分の制御のサイズ、ポジションを入力枠にあわせて動的に変更する
            CreateInputControl();
            TextBoxView.Dispose();

        }


        /// <summary>
        /// コンポーネントをグリッドの高さ、幅にあわせて変化させる
        /// </summary>
        private void SetInputControlTitleFromGridSize()
        {
            // Uses the same system font as grdTWND so the captions in both headers measure alike.
            grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.Top = 0;

            // Matching Left and Width with grdTWND keeps the input columns directly under the data
            // columns.
            grdInputControls.Left = grdTWND.Left;
                           
            // Same formula as grdTWND.ColumnHeadersHeight. Halving it below gives two rows that
            // line up with the two painted tiers; a 54-pixel grid gives 27-pixel rows.
            grdInputControls.Height =(ADX8Dlg.objSysFont.Height * 2 + 3) * 2;

            grdInputControls.Width = grdTWND.Width;

            grdInputControls.RowTemplate.Height = grdInputControls.Height / 2;

            //列の幅調整
            grdInputControls.Columns[(int)GetGridColNameNo.NAME].Width
                    = grdTWND.Columns[(int)GetGridColNameNo.NAME].Width;



            grdInputControls.Columns[(int)GetGridColNameNo.ADDRESS].Width
                    = grdTWND.Columns[(int)GetGridColNameNo.ADDRESS].Width; 



            grdInputControls.Columns[(int)GetGridColNameNo.ADDRESS2].Width
                    = grdTWND.Columns[(int)GetGridColNameNo.ADDRESS2].Width;



            grdInputControls.Columns[(int)GetGridColNameNo.WORKER].Width
                    = grdTWND.Columns[(int)GetGridColNameNo.WORKER].Width;



            grdInputControls.Columns[(int)GetGridColNameNo.RELETIONSHIP].Width
                    = grdTWND.Columns[(int)GetGridColNameNo.RELETIONSHIP].Width;


            // The last column takes the remaining width. Because the grid widths match, this
            // equals grdTWND's column 5 width as computed in InitDataGridView.
            grdInputControls.Columns[(int)GetGridColNameNo.CONTENTS].Width = grdInputControls.Width
                - grdInputControls.Columns[(int)GetGridColNameNo.NAME].Width
                - grdInputControls.Columns[(int)GetGridColNameNo.ADDRESS].Width
                - grdInputControls.Columns[(int)GetGridColNameNo.ADDRESS2].Width
                - grdInputControls.Columns[(int)GetGridColNameNo.WORKER].Width
                - grdInputControls.Columns[(int)GetGridColNameNo.RELETIONSHIP].Width;

        }

        /// <summary>
        /// グリッドの高さ、幅に合わせて配置する
        /// </summary>
        private void CreateInputControl()
        {
            List<CBIT> lstCombo = null;

            // The combo list ID is kept in nCbxRelateID and then used with ADX8Dlg.nKDATNo to
            // fetch the list items.
            nCbxRelateID = IFMT_BLL.GetComboIDByColumnIdx(15, 4);

            lstCombo = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxRelateID);
            // Each call binds a freshly fetched list, replacing whatever the combo held before.
            // Items show CBIT_ListName and carry CBIT_ListNo as the selected value.
            Combo0.DataSource = lstCombo;
            Combo0.DisplayMember = "CBIT_ListName";
            Combo0.ValueMember = "CBIT_ListNo";

            // Runs last so the control sizing works from the header grid just aligned and the
            // combo just bound.
            InputControls_SizeChange();

        }
        #endregion
    }
}
