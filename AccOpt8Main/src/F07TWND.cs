/*
 * Lays out a Windows Forms screen that lists records in a two-row-per-record grid, with a matching
 * input frame and three drop-down lists below it. Whether lstData is empty decides the mode: with
 * no records the input function bar and the input frame are shown and the grid is disabled, and
 * with records the display bar is shown and the grid gets focus. InitFunctionbarMenu places the
 * bars and key labels, InitDataGridView sizes the grid and its columns, and CreateGridHeader
 * paints a two-tier header over the grid's column header area. InitInputFrame then builds a title
 * grid whose column widths are copied from the main grid, and binds the combo boxes through
 * CreateInputControl. Later steps read sizes set by earlier ones, so the call order matters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using AccOpt8DAL;
using AccOpt8BLL;

using AccOpt8Main.ControlHelper;
using System.ComponentModel;
using PelteTo;

namespace AccOpt8Main
{
	public partial class F07TWND : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each record takes two grid rows. This value goes to Common.SetGridBackground and agrees
		/// with the "* 2" used when InitDataGridView sets RowCount.
		/// </summary>
		private const byte ROWLINENO = 2;
		private const byte GRIDCOLNO = 11;

		/// <summary>
		/// These values match the standard Win32 message identifiers for parent notification and
		/// for left-button presses in the client and non-client areas.
		/// </summary>
		private const Int32 WM_PARENTNOTIFY = 0x210;
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_NCLBUTTONDOWN = 0x00A1;

		#region フィールド変数

		#region UI関係
		private System.Windows.Forms.Panel pnMainFrame;
		#region Function Bar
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
		#endregion
		/// <summary>
		/// The record grid. Its two-tier header is not taken from column header text;
		/// CreateGridHeader draws it with the same column pairings the input frame uses.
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
		private System.Windows.Forms.Label lblTotalJikaMoney;
		private System.Windows.Forms.Label lblKingaku;
		private System.Windows.Forms.Label lblTotalMoveMoney;
		private System.Windows.Forms.GroupBox grbxTotalFrame;
		private FloatTextBox ftxtVolume;
		private CurrencyTextBox txtJikaMoney;
		private CurrencyTextBox txtMoveMoney;
		private MaxByteLengthTextBox imText2;
		private MaxByteLengthTextBox imText1;
		private CurrencyTextBox cTxtMoney;
		private ComboBox Combo1;
		private ComboBox Combo2;
		private MaxByteLengthTextBox imText0;
		private ComboBox Combo0;

		/// <summary>
		/// A title grid for the input frame. SetInputControlTitleFromGridSize copies grdTWND's
		/// left, width and column widths to it so each title sits over the matching data column.
		/// </summary>
		private DataGridView grdInputControls;

		private Panel pnInputFrame;
		private DateTimeTextBox imMask0;
		private Label label2;
		private Label lblTotalMoney;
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
		private Label labelTxtJikaMoney;
		private Label labelFTxtVolume;
		private Label labelImText0;
		private Label labelImText3;
		private Label labelImText2;
		private Label labelImText1;
		private Label labelTxtMoveMoney;
		private Label labelFTxtMoveVolume;
		private Label labelImMask0;
		private MaxByteLengthTextBox imText3;
		private FloatTextBox fTxtMoveVolume;

		private DataGridViewTextBoxColumnEx InputColumn0;
		private DataGridViewTextBoxColumnEx InputColumn1;
		private DataGridViewTextBoxColumnEx InputColumn2;
		private DataGridViewTextBoxColumnEx InputColumn3;
		private DataGridViewTextBoxColumnEx InputColumn4;
		private DataGridViewTextBoxColumnEx InputColumn5;
		private DataGridViewTextBoxColumnEx InputColumn6;
		private DataGridViewTextBoxColumnEx InputColumn7;
		private DataGridViewTextBoxColumnEx InputColumn8;
		private DataGridViewTextBoxColumnEx Column0;
		private DataGridViewTextBoxColumnEx Column1;
		private DataGridViewTextBoxColumnEx Column2;
		private DataGridViewTextBoxColumnEx Column3;
		private DataGridViewTextBoxColumnEx Column4;
		private DataGridViewTextBoxColumnEx Column5;
		private DataGridViewTextBoxColumnEx Column6;
		private DataGridViewTextBoxColumnEx Column7;
		private DataGridViewTextBoxColumnEx Column8;
		#endregion

		#region データ・型関係
		/// <summary>
		/// The list's count is the mode switch for this screen. An empty list selects the input
		/// bar, the shorter grid and a visible input frame, and the count also sets the grid's row
		/// count.
		/// </summary>
		private System.Collections.Generic.List<F07T> lstData = new System.Collections.Generic.List<F07T>();
		/// <summary>
		/// The colour of the pen that draws the border of each header cell in CreateGridHeader.
		/// </summary>
		private System.Drawing.Color objHeaderColor = System.Drawing.Color.FromArgb(255, 121, 125, 127);

		/// <summary>
		/// CreateInputControl fills these three IDs from IFMT_BLL each time it rebinds the combo
		/// boxes.
		/// </summary>
		private byte nCbxKindID = 0;					//授受区分
		private byte nCbxKubunID = 0;                      // 出納区分
		private byte nCbxReasonID = 0;                      // 繰越事由

		private int nGrdRowIdx = 0;                         // 最後に入力したデータがあるグリッドの行位置
		private int nJumpGrdRowIdx = 0;                     // ジャンプショートカットによるメニューからの移動位置

		private decimal nTotalMoney = 0;                    // 当画面の総合計に対応する変数
		private decimal nTotalJikaMoney = 0;                // 当画面の総合計に対応する変数（時価）
		private decimal nTotalMoveMoney = 0;                // 当画面の総合計に対応する変数（期中増加金額)
		private int nCopyOrMoveRow = -1;                    // コピー＆ペーストや移動の前のグリッドインデックスを保存。
		private F07T objCopyOrMoveData = null;              // コピー＆ペーストや移動するデータを保存。

		private bool bDoTimer = true;
		private bool bCopyOrMove = false;
		private String strLastFocusControl = string.Empty;	// 最後に入力操作したコントロールを 記憶するための文字列変数
		private string strLastFocusButton = string.Empty;	// 最後に入力操作したボタンを記憶するための文字列変数
		private int nNewPosIdx = -1;                        // F5：入力後にグリッドを表示する際に指定する行位置
		private int nBeforeCurrentRowIndex = 0;				// 入力の前の行位置
		private bool bFirstClickTextBox = true;             // 最初に入力されたＭａｘＢｙｔｅＬｅｎｇｔｈＴｅｘｔＢｏｘかどうかの判断に使う
		private bool bUpDownPage = false;                   // PageUp及びPageDownキーの処理に使う
		private bool bSorting = false;                      // F09全移動画面の並び替えに使う
		private bool bIgnoreEvent = false;                  // コントロールのロストフォーカス時の処理を避けるためのフラグ
		private bool bDropdown = false;                     // Comboboxを開く時使用するフラグ
		private bool bEscFrameInput = false;				// 入力枠指定でESCキーを押した場合のYesNoDialog非表示解除用フラグ
		private string strCurrentCbxKindData = string.Empty;
		private string strCurrentCbxKubunData = string.Empty;
		private string strCurrentCbxReasonData = string.Empty;

		private string strLastCbxKindData = string.Empty;
		private string strLastCbxKubunData = string.Empty;
		private string strLastCbxReasonData = string.Empty;

		private int _clicks = 0;
		private Timer _timer = new Timer();
		private bool bMaxByteLengthTextBoxIsChange = false;//MaxByteLengthTextBox有効状態変更
		private string strFocusBeforeLastFocusControl = string.Empty;
		public bool bCheckClick = false;
		public int nTimeDoubleClick = 0;
		public int nTimeTrippleClick = 0;
		private System.ComponentModel.IContainer components = null;
		private string sSaveUndoDateYearInfo = string.Empty;		//年号付き日付の前情報
		private string sSaveUndoEditDateYearInfo = string.Empty;	//年号付き日付の変更後格納用
		private int nSaveUndoCursorIndex = 0;						//年号付き日付修正用のカーソル位置格納用
		private int nSaveUndoSeletedLength = 0;						//年号付き日付修正用の選択文字長さ格納用

		private bool bBackFristSave = true;
		private bool bTextChange = false;
		#endregion

		#endregion

		/// <summary>
		/// publicなデフォルトコンストラクタ
		/// </summary>
		public F07TWND()
		{
			// The layout methods below read controls, panels and columns created here, so they can
			// only run after this call.
			InitializeComponent();
		}

		#region Private function
		/// <summary>
		/// Moves all three function bar panels to the origin of their container and hides the Shift
		/// bar. It then shows either the display bar or the input bar, and hangs each Fn label just
		/// under its display-bar button.
		/// </summary>
		private void InitFunctionbarMenu()
		{
			this.pnFunctionBarShift.Top = 0;
			this.pnFunctionBarShift.Left = 0;
			this.pnFunctionBarShift.Visible = false;

			this.pnFunctionBarDisp.Top = 0;
			this.pnFunctionBarDisp.Left = 0;

			this.pnFunctionBarInput.Top = 0;
			this.pnFunctionBarInput.Left = 0;

			// With zero records there is nothing to browse, so the input bar is shown in place of
			// the display bar; one or more records reverse this.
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

			// The labels are placed against the Disp buttons even when the Disp panel is hidden.
			// InitDataGridView reads lblF1.Bottom, so if this method has not run, the grid top
			// follows the label's designer position.
			this.lblF1.Left = this.btnF1Disp.Left + 1;
			this.lblF1.Top = this.btnF1Disp.Bottom + 1;

			this.lblF2.Left = this.btnF2Disp.Left + 1;
			this.lblF2.Top = this.btnF2Disp.Bottom + 1;

			this.lblF3.Left = this.btnF3Disp.Left + 1;
			this.lblF3.Top = this.btnF3Disp.Bottom + 1;

			this.lblF4.Left = this.btnF4Disp.Left + 1;
			this.lblF4.Top = this.btnF4Disp.Bottom + 1;

			this.lblF5.Left = this.btnF5Disp.Left + 1;
			this.lblF5.Top = this.btnF5Disp.Bottom + 1;

			this.lblF6.Left = this.btnF6Disp.Left + 1;
			this.lblF6.Top = this.btnF6Disp.Bottom + 1;

			this.lblF7.Left = this.btnF7Disp.Left + 1;
			this.lblF7.Top = this.btnF7Disp.Bottom + 1;

			this.lblF8.Left = this.btnF8Disp.Left + 1;
			this.lblF8.Top = this.btnF8Disp.Bottom + 1;

			this.lblF9.Left = this.btnF9Disp.Left + 1;
			this.lblF9.Top = this.btnF9Disp.Bottom + 1;

			this.lblF10.Left = this.btnF10Disp.Left + 1;
			this.lblF10.Top = this.btnF10Disp.Bottom + 1;

			this.lblF11.Left = this.btnF11Disp.Left + 1;
			this.lblF11.Top = this.btnF11Disp.Bottom + 1;

			this.lblF12.Left = this.btnF12Disp.Left + 1;
			this.lblF12.Top = this.btnF12Disp.Bottom + 1;
		}
		/// <summary>
		/// Sizes the record grid to the main panel and sets its header style and column widths. It
		/// also sets the field length limits, the row and header heights and the row count.
		/// </summary>
		private void InitDataGridView()
		{
			this.grdTWND.Left = this.btnF1Disp.Left;
			this.grdTWND.Top = this.lblF1.Bottom + 10;
			this.grdTWND.Width = this.pnMainFrame.Width;

			// Both ColumnHeadersDefaultCellStyle selection colours below only take effect because
			// EnableHeadersVisualStyles is turned off on the next line.
			this.grdTWND.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
			grdTWND.EnableHeadersVisualStyles = false;
			//Click時にHighlightさせない様にする
			this.grdTWND.ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
			this.grdTWND.ColumnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;

			// With no records the input frame is visible, so its height is also subtracted. For
			// example, main 600, bar 50, label 14, input frame 100, totals 60 gives
			// 600-50-14-100-60-30 = 346; with records the result is 446. The value read is
			// pnInputFrame.Height as it stands now, and InitInputFrame recomputes that height
			// later.
			if (this.lstData.Count == 0)
			{
				this.grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
			}
			else
			{
				this.grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height - 30;
			}

			// Columns 0 to 7 take fixed percentages that add up to 90% of the width, and integer
			// division truncates each one.
			this.grdTWND.Columns[0].Width = this.grdTWND.Width * 10 / 100;		//区分
			this.grdTWND.Columns[1].Width = this.grdTWND.Width * 15 / 100;		//種類
			this.grdTWND.Columns[2].Width = this.grdTWND.Width * 15 / 100;		//銘柄
			this.grdTWND.Columns[3].Width = this.grdTWND.Width * 15 / 100;		//期末数量
			this.grdTWND.Columns[4].Width = this.grdTWND.Width * 5 / 100;		//期末現在高：時価
			this.grdTWND.Columns[5].Width = this.grdTWND.Width * 10 / 100;		//期末現在高：金額
			this.grdTWND.Columns[6].Width = this.grdTWND.Width * 15 / 100;		//売買目的時帳簿価額（評価前）：時価
			this.grdTWND.Columns[7].Width = this.grdTWND.Width * 5 / 100;		//売買目的時帳簿価額（評価前）：金額
			// Column 8 takes whatever width is left, so the columns always fill the grid exactly.
			// With width 1003, columns 0 to 7 come to 100+150+150+150+50+100+150+50 = 900, and
			// column 8 gets 103.
			this.grdTWND.Columns[8].Width = this.grdTWND.Width							//異動年月日
											- this.grdTWND.Columns[0].Width
											- this.grdTWND.Columns[1].Width
											- this.grdTWND.Columns[2].Width
											- this.grdTWND.Columns[3].Width
											- this.grdTWND.Columns[4].Width
											- this.grdTWND.Columns[5].Width
											- this.grdTWND.Columns[6].Width
											- this.grdTWND.Columns[7].Width;

			//文字数を設定
			// 銘柄             24文字（半角・全角）
			this.imText0.MaxByteLength = 24;
			// The byte-limited boxes get both MaxByteLength and MaxLength, while the numeric and
			// currency boxes below get only MaxLength.
			this.imText0.MaxLength = 24;

			// 期末現在高時価                          7文字（半角・全角）
			this.ftxtVolume.MaxLength = 7;
			// 売買目的時帳簿価額（評価前）時価 14文字（半角・全角）
			this.txtJikaMoney.MaxLength = 14;

			// 期末現在高最終価格               14文字（半角・全角）
			this.cTxtMoney.MaxLength = 14;
			// 期中増加数量                      7文字（半角・全角）上記の期末現在高時価と同じ
			this.fTxtMoveVolume.MaxLength = 7;
			// 期中増加現在高（金額）           14文字（半角・全角）
			this.txtMoveMoney.MaxLength = 14;
			// 異動事由（売却・購入）           13文字（全角）
			this.imText1.MaxLength = 26;
			this.imText1.MaxByteLength = 26;
			// 売却（買入）先の住所（所在地）   26文字（全角）
			this.imText2.MaxLength = 52;
			this.imText2.MaxByteLength = 52;
			// 摘要                             24文字（半角・全角）
			this.imText3.MaxLength = 24;
			this.imText3.MaxByteLength = 24;

			// Each data row is the font height plus 6. The header is two tiers, each tall enough
			// for two text lines plus 3. With a font height of 12, rows are 18 and the header is
			// (24+3)*2 = 54.
			this.grdTWND.RowTemplate.Height = ADX8Dlg.objSysFont.Height + 6;
			this.grdTWND.ColumnHeadersHeight = (ADX8Dlg.objSysFont.Height * 2 + 3) * 2;

			// This is two rows per record plus one extra pair after the last record. Three records
			// give 8 rows, and an empty list gives 2.
			this.grdTWND.RowCount = (this.lstData.Count + 1) * 2;

			// ROWLINENO tells the background helper how many grid rows make up one record.
			Common.SetGridBackground(grdTWND, ROWLINENO);
		}

		/// <summary>
		/// Paints the header from the painted surface's graphics. The upper tier has single cells
		/// for columns 0 to 3, then 4+5, 6+7 and 8. The lower tier has single cells for 0 to 2,
		/// then 3+4, 5+6 and 7+8. These pairings match the ColumnSpan settings in InitInputFrame.
		/// </summary>
		private void CreateGridHeader(System.Windows.Forms.PaintEventArgs e)
		{
			Int32 headerW = 0;
			System.Drawing.Pen drawP = new System.Drawing.Pen(this.objHeaderColor);
			System.Drawing.Graphics drawG = e.Graphics;
			// Row index -1 gives the header cell of column 0. Its rectangle supplies the starting
			// X and Y and the full header height.
			System.Drawing.Rectangle cellR = this.grdTWND.GetCellDisplayRectangle(0, -1, true);
			System.Drawing.StringFormat titleS = new System.Drawing.StringFormat();

			titleS.Alignment = System.Drawing.StringAlignment.Center;
			titleS.LineAlignment = System.Drawing.StringAlignment.Center;

			cellR.X--;
			// Each tier is half the header height minus one pixel. A 54-pixel header gives tiers
			// 26 pixels high.
			headerW = cellR.Height / 2 - 1;
			cellR.Width = this.grdTWND.Columns[0].Width;
			cellR.Height = headerW;
			// 区分
			drawG.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Transparent), cellR);
			drawG.DrawRectangle(drawP, cellR);
			drawG.DrawString("区分", ADX8Dlg.objSysFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), cellR, titleS);

			cellR.X += this.grdTWND.Columns[0].Width;
			cellR.Width = this.grdTWND.Columns[1].Width;
			// 種類
			drawG.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Transparent), cellR);
			drawG.DrawRectangle(drawP, cellR);
			drawG.DrawString("種類", ADX8Dlg.objSysFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), cellR, titleS);

			cellR.X += this.grdTWND.Columns[1].Width;
			cellR.Width = this.grdTWND.Columns[2].Width;
			// 銘柄
			drawG.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Transparent), cellR);
			drawG.DrawRectangle(drawP, cellR);
			drawG.DrawString("銘柄", ADX8Dlg.objSysFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), cellR, titleS);

			cellR.X += this.grdTWND.Columns[2].Width;
			cellR.Width = this.grdTWND.Columns[3].Width;
			// 期末数量
			drawG.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Transparent), cellR);
			drawG.DrawRectangle(drawP, cellR);
			drawG.DrawString("期末数量", ADX8Dlg.objSysFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), cellR, titleS);

			// Columns 4 and 5 share one header cell here, and 6 and 7 share the next. Each step
			// advances X by the widths it just covered so that the next cell starts where this one
			// ends.
			cellR.X += this.grdTWND.Columns[3].Width;
			cellR.Width = this.grdTWND.Columns[4].Width + this.grdTWND.Columns[5].Width;
			// 期末現在高
			drawG.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Transparent), cellR);
			drawG.DrawRectangle(drawP, cellR);
			drawG.DrawString("期末現在高", ADX8Dlg.objSysFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), cellR, titleS);

			cellR.X += this.grdTWND.Columns[4].Width + this.grdTWND.Columns[5].Width;
			cellR.Width = this.grdTWND.Columns[6].Width + this.grdTWND.Columns[7].Width;
			// 売買目的時帳簿価額
			drawG.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Transparent), cellR);
			drawG.DrawRectangle(drawP, cellR);
			drawG.DrawString("売買目的時帳簿価額（評価前）", ADX8Dlg.objSysFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), cellR, titleS);

			cellR.X += this.grdTWND.Columns[6].Width + this.grdTWND.Columns[7].Width;
			cellR.Width = this.grdTWND.Columns[8].Width;
			// 異動年月日
			drawG.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Transparent), cellR);
			drawG.DrawRectangle(drawP, cellR);
			drawG.DrawString("異動年月日", ADX8Dlg.objSysFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), cellR, titleS);

			// X goes back to column 0's header origin, shifted one pixel left as at the start. Y
			// is set to headerW + 1, which places the lower tier just below the upper tier's
			// bottom edge at headerW.
			cellR.X = this.grdTWND.GetCellDisplayRectangle(0, -1, true).X;
			cellR.X--;
			cellR.Y = headerW + 1;
			cellR.Width = this.grdTWND.Columns[0].Width;
			// 異動事由
			drawG.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Transparent), cellR);
			drawG.DrawRectangle(drawP, cellR);
			drawG.DrawString("異動事由", ADX8Dlg.objSysFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), cellR, titleS);

			cellR.X += this.grdTWND.Columns[0].Width;
			cellR.Width = this.grdTWND.Columns[1].Width;
			// 期中増減数量
			drawG.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Transparent), cellR);
			drawG.DrawRectangle(drawP, cellR);
			drawG.DrawString("期中増減数量", ADX8Dlg.objSysFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), cellR, titleS);

			cellR.X += this.grdTWND.Columns[1].Width;
			cellR.Width = this.grdTWND.Columns[2].Width;
			// 期中増減金額
			drawG.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Transparent), cellR);
			drawG.DrawRectangle(drawP, cellR);
			drawG.DrawString("期中増減金額", ADX8Dlg.objSysFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), cellR, titleS);

			// In the lower tier the pairs shift by one column (3+4, 5+6, 7+8), so these cells do
			// not line up with the upper tier's merged cells.
			cellR.X += this.grdTWND.Columns[2].Width;
			cellR.Width = this.grdTWND.Columns[3].Width + this.grdTWND.Columns[4].Width;
			// 売却（買入）先の名称（氏名）
			drawG.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Transparent), cellR);
			drawG.DrawRectangle(drawP, cellR);
			drawG.DrawString("売却（買入）先の名称（氏名）", ADX8Dlg.objSysFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), cellR, titleS);

			cellR.X += this.grdTWND.Columns[3].Width + this.grdTWND.Columns[4].Width;
			cellR.Width = this.grdTWND.Columns[5].Width + this.grdTWND.Columns[6].Width;
			// 売却（買入）先の所在地（住所）
			drawG.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Transparent), cellR);
			drawG.DrawRectangle(drawP, cellR);
			drawG.DrawString("売却（買入）先の所在地（住所）", ADX8Dlg.objSysFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), cellR, titleS);

			cellR.X += this.grdTWND.Columns[5].Width + this.grdTWND.Columns[6].Width;
			cellR.Width = this.grdTWND.Columns[7].Width + this.grdTWND.Columns[8].Width;
			// 摘要
			drawG.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Transparent), cellR);
			drawG.DrawRectangle(drawP, cellR);
			drawG.DrawString("摘要", ADX8Dlg.objSysFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), cellR, titleS);

			cellR.X += this.grdTWND.Columns[7].Width + this.grdTWND.Columns[8].Width;
		}

		#region お磨き関係

		/// <summary>
		/// Builds the two title rows of the input frame, sets the frame's height, and chooses
		/// between showing it (no records) and hiding it (records).
		/// SetInputControlTitleFromGridSize and CreateInputControl run twice when records exist and
		/// three times when the list is empty. Each CreateInputControl call rebinds all three combo
		/// boxes.
		/// </summary>
		private void InitInputFrame()
		{
			DataGridViewTextBoxCellEx objCell = new DataGridViewTextBoxCellEx();
			this.SetInputControlTitleFromGridSize();
			this.CreateInputControl();

			// Two rows, one for each header tier drawn by CreateGridHeader.
			this.grdInputControls.RowCount = 2;

			//カーソル選択のハイライトであるが白く見えるのをなくす為、設定
			this.grdInputControls.DefaultCellStyle.SelectionBackColor = System.Windows.Forms.Control.DefaultBackColor;

			// The upper row spans columns 4-5 and 6-7. The lower row spans 3-4, 5-6 and 7-8, which
			// is the same layout as the painted header.
			this.grdInputControls[0, 0].Value = "区分";
			this.grdInputControls[1, 0].Value = "種類";
			this.grdInputControls[2, 0].Value = "銘柄";
			this.grdInputControls[3, 0].Value = "期末数量";
			objCell = (DataGridViewTextBoxCellEx)this.grdInputControls[4, 0];
			objCell.Value = "期末現在高";
			objCell.ColumnSpan = 2;
			objCell = (DataGridViewTextBoxCellEx)this.grdInputControls[6, 0];
			objCell.Value = "売買目的時帳簿価額（評価前）";
			objCell.ColumnSpan = 2;
			this.grdInputControls[8, 0].Value = "異動年月日";

			this.grdInputControls[0, 1].Value = "異動事由";
			this.grdInputControls[1, 1].Value = "期中増減数量";
			this.grdInputControls[2, 1].Value = "期中増減金額";
			objCell = (DataGridViewTextBoxCellEx)this.grdInputControls[3, 1];
			objCell.Value = "売却（買入）先の名称（氏名）";
			objCell.ColumnSpan = 2;
			objCell = (DataGridViewTextBoxCellEx)this.grdInputControls[5, 1];
			objCell.Value = "売却（買入）先の所在地（住所）";
			objCell.ColumnSpan = 2;
			objCell = (DataGridViewTextBoxCellEx)this.grdInputControls[7, 1];
			objCell.Value = "摘要";
			objCell.ColumnSpan = 2;

			// The frame holds the title grid, two data-row heights from grdTWND and 10 pixels of
			// margin. With a title grid of 54 and rows of 18, that is 54+36+10 = 100. Because it
			// reads grdTWND.RowTemplate.Height, InitDataGridView should run first.
			this.pnInputFrame.Height = grdInputControls.Height + this.grdTWND.RowTemplate.Height * 2 + 10;
			// With records, the hidden frame is placed 20 pixels above the totals frame's top (-40
			// + 20). With bottom 600, totals 60 and frame 100, that gives Top 420. The grid stays
			// enabled and gets focus.
			if (this.lstData.Count > 0)
			{
				this.pnInputFrame.Top = this.pnMainFrame.Bottom
						- this.grbxTotalFrame.Height
						- this.pnInputFrame.Height - 40 + 20;
				this.pnInputFrame.Visible = false;
				this.grdTWND.Enabled = true;
				this.grdTWND.Focus();
			}
			else
			{
				// With no records the frame is shown and the grid is disabled, which leaves the
				// input controls as the only place to type. Its Top keeps its current value in
				// this branch.
				this.pnInputFrame.Visible = true;
				this.grdTWND.Enabled = false;
				this.InitInputData();
				this.SetInputControlTitleFromGridSize();
				this.CreateInputControl();
			}

			this.Combo1.Font = ADX8Dlg.objSysFont;
			this.imText1.Font = ADX8Dlg.objSysFont;
			this.imText2.Font = ADX8Dlg.objSysFont;
			this.Combo0.Font = ADX8Dlg.objSysFont;
			this.Combo2.Font = ADX8Dlg.objSysFont;
			this.imText0.Font = ADX8Dlg.objSysFont;
			this.txtJikaMoney.Font = ADX8Dlg.objSysFont;
			this.cTxtMoney.Font = ADX8Dlg.objSysFont;
			this.ftxtVolume.Font = ADX8Dlg.objSysFont;
			this.fTxtMoveVolume.Font = ADX8Dlg.objSysFont;
			//日付フィールドの文字サイズを大きくする
			this.imMask0.Font = new Font("ＭＳ Ｐゴシック", ADX8Dlg.objSysFont.Size, FontStyle.Bold);
			this.txtMoveMoney.Font = ADX8Dlg.objSysFont;
			this.imText3.Font = ADX8Dlg.objSysFont;

			this.SetInputControlTitleFromGridSize();
			this.CreateInputControl();

			objCell.Dispose();
		}

		/// <summary>
		/// グリッドの見出し以下の入力用コントロールの位置とサイズを調整する
		/// </summary>
		private void SetInputControlTitleFromGridSize()
		{
			// This method has to run after InitDataGridView, because it copies grdTWND's position,
			// width and column widths as they are at call time.
			this.grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;

			this.grdInputControls.Top = 0;
			this.grdInputControls.Left = this.grdTWND.Left;
			// This is the same formula as grdTWND.ColumnHeadersHeight, so the title grid is as
			// tall as the painted two-tier header.
			this.grdInputControls.Height = (ADX8Dlg.objSysFont.Height * 2 + 3) * 2;
			this.grdInputControls.Width = this.grdTWND.Width;

			// 作成した見出しの行の高さを設定する
			this.grdInputControls.RowTemplate.Height = this.grdInputControls.Height / 2;

			this.grdInputControls.Columns[0].Width = this.grdTWND.Columns[0].Width;
			this.grdInputControls.Columns[1].Width = this.grdTWND.Columns[1].Width;
			this.grdInputControls.Columns[2].Width = this.grdTWND.Columns[2].Width;
			this.grdInputControls.Columns[3].Width = this.grdTWND.Columns[3].Width;
			this.grdInputControls.Columns[4].Width = this.grdTWND.Columns[4].Width;
			this.grdInputControls.Columns[5].Width = this.grdTWND.Columns[5].Width;
			this.grdInputControls.Columns[6].Width = this.grdTWND.Columns[6].Width;
			this.grdInputControls.Columns[7].Width = this.grdTWND.Columns[7].Width;
			// Column 8 takes the remainder of the title grid's own width. Since that width equals
			// grdTWND.Width, the result matches grdTWND's column 8.
			this.grdInputControls.Columns[8].Width = this.grdInputControls.Width
						- this.grdInputControls.Columns[0].Width
						- this.grdInputControls.Columns[1].Width
						- this.grdInputControls.Columns[2].Width
						- this.grdInputControls.Columns[3].Width
						- this.grdInputControls.Columns[4].Width
						- this.grdInputControls.Columns[5].Width
						- this.grdInputControls.Columns[6].Width
						- this.grdInputControls.Columns[7].Width;
		}

		/// <summary>
		/// Binds the three combo boxes. For each one it looks up a combo ID from IFMT_BLL, fetches
		/// that ID's items for ADX8Dlg.nKDATNo from CBIT_BLL, and binds them. It then resizes the
		/// input controls.
		/// </summary>
		private void CreateInputControl()
		{
			List<CBIT> lstCbxKind = null;
			List<CBIT> lstCbxKubun = null;
			List<CBIT> lstCbxReason = null;

			// Combobox1のデータバインディング：授受区分（ＣＢＸＩＴから読み込む）
			nCbxKindID = IFMT_BLL.GetComboIDByColumnIdx(7, 2);
			// The item list depends on both ADX8Dlg.nKDATNo and the ID just looked up. It is
			// stored on the field so the ID can be reused after binding.
			lstCbxKind = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxKindID);
			Combo1.DataSource = lstCbxKind;
			// CBIT_ListName is the text the user sees, and CBIT_ListNo becomes the combo's
			// SelectedValue.
			Combo1.DisplayMember = "CBIT_ListName";
			Combo1.ValueMember = "CBIT_ListNo";

			// Combobox0のデータバインディング：出納区分（ＣＢＸＩＴから読み込む）
			nCbxKubunID = IFMT_BLL.GetComboIDByColumnIdx(7, 1);	// 出納区分
			lstCbxKubun = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxKubunID);
			Combo0.DataSource = lstCbxKubun;
			Combo0.DisplayMember = "CBIT_ListName";
			Combo0.ValueMember = "CBIT_ListNo";

			// Combobox2のデータバインディング：繰越事由（ＣＢＸＩＴから読み込む）
			nCbxReasonID = IFMT_BLL.GetComboIDByColumnIdx(7, 8);	//繰越事由
			lstCbxReason = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxReasonID);
			Combo2.DataSource = lstCbxReason;
			Combo2.DisplayMember = "CBIT_ListName";
			Combo2.ValueMember = "CBIT_ListNo";

			// Runs only after all three lists are bound, once per CreateInputControl call.
			this.InputControls_SizeChange();
		}
		#endregion
		#endregion
	}
}
