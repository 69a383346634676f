/*
 * Builds and reloads a data-entry form whose editors sit in two rows under the header grid
 * grdInputControls. InputControls_SizeChange lines each editor up under one or two grid columns,
 * with a label behind it as a frame, and it runs again when the main panel is resized.
 * TWND_FormLoading and TWND_ReLoad follow the same sequence: zero the three totals, fetch lstData,
 * set up the function bar and grid, call DataToView, then write the totals to their labels.
 * SortResetCheck and RecordSeqUpdate save the current row order back to the database by
 * renumbering every record. Event handlers are attached with a remove-then-add pair, so layout can
 * run any number of times.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using PelteTo;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
	public partial class F07TWND : Form
	{
		/// <summary>
		/// Lays out the top row from grdInputControls.Bottom and the bottom row from Combo0.Bottom.
		/// Each label's Left is taken from the previous label's Right, so the steps must stay in
		/// this order. The top row covers columns 0 through 8, and the bottom row covers the same
		/// columns again.
		/// </summary>
		private void InputControls_SizeChange()
		{
            SetInputControlTitleFromGridSize();

            //コントロールの位置とサイズ変更
            grdInputControls.Left -= 1;
            grdInputControls.Width += 1;
            grdInputControls.BringToFront();
            //入力コントロール枠の高さを入力項目枠の高さよりちょっとおおきくする
            pnInputFrame.Height = Combo1.Height * 2 + grdInputControls.Height + 2;
            //上段
            //取引区分の位置とサイズ変更
            Combo0.Left = grdInputControls.Left;
            Combo0.Top = grdInputControls.Bottom;
            Combo0.Width = grdInputControls.Columns[0].Width + 1;
            Combo0.FlatStyle = FlatStyle.Flat;
            // Removing the handler before adding it keeps a single subscription, however many
            // times this method runs.
            Combo0.GotFocus -= new System.EventHandler(Cbx_GotFocus);
            Combo0.GotFocus += new System.EventHandler(Cbx_GotFocus);
            Combo0.Height = Combo0.Height;
            Combo1.Left = Combo0.Right + 1;
            Combo1.Top = Combo0.Top;
            Combo1.Width = grdInputControls.Columns[1].Width;
            Combo1.FlatStyle = FlatStyle.Flat;
            Combo1.GotFocus -= new System.EventHandler(Cbx_GotFocus);
            Combo1.GotFocus += new System.EventHandler(Cbx_GotFocus);
            // Gives both top-row combos the same height; every label below uses Combo0.Height + 2
            // as its height.
            Combo0.Height = Combo1.Height;

            //借方コード
            //labelの入力欄は個別に設定ここから
            labelImText0.Top = grdInputControls.Bottom - 1;
            // The minus one overlaps this label's left border with the combo's right border by one
            // pixel, so no gap shows; the other labels chain the same way.
            labelImText0.Left = Combo1.Right - 1;
            labelImText0.Height = Combo0.Height + 2;
            labelImText0.Width = grdInputControls.Columns[2].Width + 1;
            // Centres the editor vertically inside its label; a label 24 high with an editor 20
            // high puts the editor 2 pixels below the label's top.
            imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;
            // The editor is inset 2 pixels from the left and is 5 pixels narrower than its label,
            // so the label's border stays visible around it.
            imText0.Left = labelImText0.Left + 2;
            imText0.Width = labelImText0.Width - 5;
            imText0.KeyDown -= new KeyEventHandler(txt_KeyDown);
            imText0.KeyDown += new KeyEventHandler(txt_KeyDown);
            imText0.GotFocus -= new System.EventHandler(Combo_GotFocus);
            imText0.GotFocus += new System.EventHandler(Combo_GotFocus);

            //借方コードここまで
            //数量
            labelFTxtVolume.Top = grdInputControls.Bottom - 1;
            labelFTxtVolume.Left = labelImText0.Right - 1;
            labelFTxtVolume.Height = Combo0.Height + 2;
            labelFTxtVolume.Width = grdInputControls.Columns[3].Width + 1;
            ftxtVolume.Top = labelFTxtVolume.Top + (labelFTxtVolume.Height - ftxtVolume.Height) / 2;
            ftxtVolume.Left = labelFTxtVolume.Left + 2;
            ftxtVolume.Width = labelFTxtVolume.Width - 5;
            ftxtVolume.KeyDown -= new KeyEventHandler(txt_KeyDown);
            ftxtVolume.KeyDown += new KeyEventHandler(txt_KeyDown);
            ftxtVolume.GotFocus -= new System.EventHandler(Combo_GotFocus);
            ftxtVolume.GotFocus += new System.EventHandler(Combo_GotFocus);

            //単価
            labelTxtJikaMoney.Top = grdInputControls.Bottom - 1;
            labelTxtJikaMoney.Left = labelFTxtVolume.Right - 1;
            labelTxtJikaMoney.Height = Combo0.Height + 2;
            // This field spans two grid columns, 4 and 5.
            labelTxtJikaMoney.Width = grdInputControls.Columns[4].Width +
                                      grdInputControls.Columns[5].Width + 1;
            txtJikaMoney.Top = labelTxtJikaMoney.Top + (labelTxtJikaMoney.Height - txtJikaMoney.Height) / 2;
            txtJikaMoney.Left = labelTxtJikaMoney.Left + 2;
            txtJikaMoney.Width = labelTxtJikaMoney.Width - 5;
            txtJikaMoney.KeyDown -= new KeyEventHandler(txt_KeyDown);
            txtJikaMoney.KeyDown += new KeyEventHandler(txt_KeyDown);
            txtJikaMoney.GotFocus -= new System.EventHandler(Combo_GotFocus);
            txtJikaMoney.GotFocus += new System.EventHandler(Combo_GotFocus);

            //金額
            labelcTxtMoney.Top = grdInputControls.Bottom - 1;
            labelcTxtMoney.Left = labelTxtJikaMoney.Right - 1;
            labelcTxtMoney.Height = Combo0.Height + 2;
            labelcTxtMoney.Width = grdInputControls.Columns[6].Width +
                                  grdInputControls.Columns[7].Width + 1;
            cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
            cTxtMoney.Left = labelcTxtMoney.Left + 2;
            cTxtMoney.Width = labelcTxtMoney.Width - 5;
            cTxtMoney.KeyDown -= new KeyEventHandler(txt_KeyDown);
            cTxtMoney.KeyDown += new KeyEventHandler(txt_KeyDown);
            cTxtMoney.GotFocus -= new System.EventHandler(Combo_GotFocus);
            cTxtMoney.GotFocus += new System.EventHandler(Combo_GotFocus);

            //日付
            labelImMask0.Top = grdInputControls.Bottom - 1;
            labelImMask0.Left = labelcTxtMoney.Right - 1;
            labelImMask0.Height = Combo0.Height + 2;
            // This is the last column of the top row, so there is no extra pixel for an overlap to
            // the right.
            labelImMask0.Width = grdInputControls.Columns[8].Width;
            imMask0.Top = labelImMask0.Top + (labelImMask0.Height - imMask0.Height) / 2;
            imMask0.Left = labelImMask0.Left + 2;
            imMask0.Width = labelImMask0.Width - 5;
            imMask0.KeyDown -= new KeyEventHandler(txt_KeyDown);
            imMask0.KeyDown += new KeyEventHandler(txt_KeyDown);
            imMask0.GotFocus -= new System.EventHandler(Combo_GotFocus);
            imMask0.GotFocus += new System.EventHandler(Combo_GotFocus);
            // With the flag set, the mask takes one required character of any kind, a dot, then
            // three two-digit groups. Without it, the mask is a four-digit year followed by
            // two-digit month and day groups, split by literal slashes.
            if (ADX8Dlg.bWareki == true)
            {
                imMask0.Mask = @"&.99\/99\/99";
            }
            else
            {
                imMask0.Mask = @"9999\/99\/99";
            }
            //下段
            Combo2.Left = grdInputControls.Left;
            // The bottom row starts one pixel below the top-row combo.
            Combo2.Top = Combo0.Bottom + 1;
            Combo2.Width = grdInputControls.Columns[0].Width + 1;
            Combo2.FlatStyle = FlatStyle.Flat;
            Combo2.GotFocus -= new System.EventHandler(Cbx_GotFocus);
            Combo2.GotFocus += new System.EventHandler(Cbx_GotFocus);

            //振替数量
            labelFTxtMoveVolume.Top = Combo0.Bottom;
            labelFTxtMoveVolume.Left = Combo2.Right;
            labelFTxtMoveVolume.Height = Combo0.Height + 2;
            labelFTxtMoveVolume.Width = grdInputControls.Columns[1].Width + 1;
            fTxtMoveVolume.Top = labelFTxtMoveVolume.Top + (labelFTxtMoveVolume.Height - fTxtMoveVolume.Height) / 2;
            fTxtMoveVolume.Left = labelFTxtMoveVolume.Left + 2;
            fTxtMoveVolume.Width = labelFTxtMoveVolume.Width - 5;
            fTxtMoveVolume.KeyDown -= new KeyEventHandler(txt_KeyDown);
            fTxtMoveVolume.KeyDown += new KeyEventHandler(txt_KeyDown);
            fTxtMoveVolume.GotFocus -= new System.EventHandler(Combo_GotFocus);
            fTxtMoveVolume.GotFocus += new System.EventHandler(Combo_GotFocus);


            //振替単価
            labelTxtMoveMoney.Top = Combo0.Bottom;
            labelTxtMoveMoney.Left = labelFTxtMoveVolume.Right - 1;
            labelTxtMoveMoney.Height = Combo0.Height + 2;
            labelTxtMoveMoney.Width = grdInputControls.Columns[2].Width + 1;
            txtMoveMoney.Top = labelTxtMoveMoney.Top + (labelTxtMoveMoney.Height - txtMoveMoney.Height) / 2;
            txtMoveMoney.Left = labelTxtMoveMoney.Left + 2;
            txtMoveMoney.Width = labelTxtMoveMoney.Width - 5;
            txtMoveMoney.KeyDown -= new KeyEventHandler(txt_KeyDown);
            txtMoveMoney.KeyDown += new KeyEventHandler(txt_KeyDown);
            txtMoveMoney.GotFocus -= new System.EventHandler(Combo_GotFocus);
            txtMoveMoney.GotFocus += new System.EventHandler(Combo_GotFocus);

            //貸方コード
            labelImText1.Top = Combo0.Bottom;
            labelImText1.Left = labelTxtMoveMoney.Right - 1;
            labelImText1.Height = Combo0.Height + 2;
            labelImText1.Width = grdInputControls.Columns[3].Width +
                                 grdInputControls.Columns[4].Width + 1;
            imText1.Top = labelImText1.Top + (labelImText1.Height - imText1.Height) / 2;
            imText1.Left = labelImText1.Left + 2;
            imText1.Width = labelImText1.Width - 5;
            imText1.KeyDown -= new KeyEventHandler(txt_KeyDown);
            imText1.KeyDown += new KeyEventHandler(txt_KeyDown);
            imText1.GotFocus -= new System.EventHandler(Combo_GotFocus);
            imText1.GotFocus += new System.EventHandler(Combo_GotFocus);

            //科目コード２
            labelImText2.Top = Combo0.Bottom;
            labelImText2.Left = labelImText1.Right - 1;
            labelImText2.Height = Combo0.Height + 2;
            labelImText2.Width = grdInputControls.Columns[5].Width +
                                 grdInputControls.Columns[6].Width + 1;
            imText2.Top = labelImText2.Top + (labelImText2.Height - imText2.Height) / 2;
            imText2.Left = labelImText2.Left + 2;
            imText2.Width = labelImText2.Width - 5;
            imText2.KeyDown -= new KeyEventHandler(txt_KeyDown);
            imText2.KeyDown += new KeyEventHandler(txt_KeyDown);
            imText2.GotFocus -= new System.EventHandler(Combo_GotFocus);
            imText2.GotFocus += new System.EventHandler(Combo_GotFocus);


            //科目コード３
            labelImText3.Top = Combo0.Bottom;
            labelImText3.Left = labelImText2.Right - 1;
            labelImText3.Height = Combo0.Height + 2;
            // The last bottom-row field spans columns 7 and 8, so its right edge lines up with the
            // date field above it.
            labelImText3.Width = grdInputControls.Columns[7].Width +
                                 grdInputControls.Columns[8].Width;
            imText3.Top = labelImText3.Top + (labelImText3.Height - imText3.Height) / 2;
            imText3.Left = labelImText3.Left + 2;
            imText3.Width = labelImText3.Width - 5;
            imText3.KeyDown -= new KeyEventHandler(txt_KeyDown);
            imText3.KeyDown += new KeyEventHandler(txt_KeyDown);
            imText3.GotFocus -= new System.EventHandler(Combo_GotFocus);
            imText3.GotFocus += new System.EventHandler(Combo_GotFocus);

            // Places the input frame at the bottom of the main panel, just above the totals group
            // box and the function bar.
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - pnFunctionBarDisp.Height;
		}

		/// <summary>
		/// Clears the entry editors for a new line. Setting SelectedIndex to 0 needs at least one
		/// item in each combo, or the ComboBox throws.
		/// </summary>
		private void InitInputData()
		{
			Combo0.Focus();
			Combo0.SelectedIndex = 0;
			Combo1.SelectedIndex = 0;
			imText0.Text = null;
			// The quantity editors start at "0.000", not empty; the money and code editors are
			// cleared instead.
			ftxtVolume.Text = "0.000";
			txtJikaMoney.Text = null;
			cTxtMoney.Text = null;

			// Formatting today's date with the invariant culture gives yyyyMMdd digits whatever
			// the user's culture is; Common.ConvertToDateTime then turns them into the
			// slash-separated text written to the date editor.
			var strDate = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
			imMask0.Text = strDate;
			Combo2.SelectedIndex = 0;
			imText2.Text = null;
			txtMoveMoney.Text = null;
			fTxtMoveVolume.Text = "0.000";
			imText1.Text = null;
			imText3.Text = null;
		}

		private void TWND_FormLoading(Object sender, EventArgs e)
		{
			// nUtiwakeID is 1-based, so ID 1 reads element 0 of lstKUIT.
			Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;

            //************************************************************************************
            //コントロール初期化
            nTotalMoveMoney = nTotalJikaMoney = nTotalMoney = 0m;
			// The totals were zeroed just above and are not touched again before DataToView runs,
			// so the labels below show whatever DataToView leaves in them.
			pnMonthCalendar.Visible = false;

            //仕訳データ検索

            if (ADX8Dlg.nUtiwakeID != 7)
            {
                // Every ID other than 7 is loaded by table name "F07T"; ID 7 goes through GetData
                // with a fixed 7.
                lstData = F07T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo,
                                ADX8Dlg.nUtiwakeID,
                                "F07T");
            }
            else
            {
                lstData = F07T_BLL.GetData(ADX8Dlg.nKDATNo, 7);
            }

			// Window state is set up only when not sorting, so a sort does not reset the window.
			if (bSorting == false)
			{
				Common.InItWindowState(this);
			}
			// Keeps the main panel 10 pixels shorter than the form.
			pnMainFrame.Height = this.Height - 10;
			//ファンクションバーメニュー初期化
			InitFunctionbarMenu();

			//データグリッドビュー初期化
			nGrdRowIdx = 0;
            // The grid row index is reset to 0 before the grid is built.
            InitDataGridView();

			//画面表示
			DataToView();

            // N0 adds thousands separators and shows no decimals, for example 1234567.4 shows as
            // "1,234,567".
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            lblTotalJikaMoney.Text = string.Format("{0:N0}", nTotalJikaMoney);
            lblTotalMoveMoney.Text = string.Format("{0:N0}", nTotalMoveMoney);

            //集計項目の位置とサイズ変更
            InitInputFrame();
            // The timer is both disabled and stopped, so it is idle once loading ends.
            Dotimer.Enabled = false;
            Dotimer.Stop();

        }

		/// <summary>
		/// The F11 button's caption holds the sort state. When it reads the restore caption, it is
		/// set back to the sort caption and the current row order is saved.
		/// </summary>
		private void SortResetCheck()
		{
			if (btnF11Disp.Text == "元に戻す")
			{
				btnF11Disp.Text = "並べ替え";
				RecordSeqUpdate();
			}
		}
		
		// データベースのレコード項目(F07T_LineNo)を更新する
		private void RecordSeqUpdate()
		{
			var lstWKDB = lstData;
			var nIdx = ADX8Dlg.nUtiwakeID - 1;

			// All rows for this table, KDAT number and utiwake ID are deleted first, then
			// reinserted one by one from lstData.
			F07T_BLL.DeleteData(ADX8Dlg.lstKUIT[nIdx].KUIT_TableName,
				ADX8Dlg.lstKUIT[nIdx].KUIT_KDAT_No, ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID);

            for (int i = 0; i < lstWKDB.Count; i++)
			{
                // Line numbers go up in steps of 100 in list order, so three rows become 100, 200
                // and 300. The new numbers are also written into the in-memory entries.
                lstWKDB[i].F07T_LineNo = (i + 1) * 100;
				F07T_BLL.InsertData(lstWKDB[i]);
			}
		}

		/// <summary>
		/// Works like TWND_FormLoading, but fetches rows through SQL built from the sort field that
		/// STMT_BLL looks up for this entry's STMT number.
		/// </summary>
		private void TWND_ReLoad()
		{
			Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
			//************************************************************************************
			//コントロール初期化
			nTotalJikaMoney = nTotalMoney = nTotalMoveMoney = 0m;
			pnMonthCalendar.Visible = false;

			//仕訳データ検索
			var nIdx = ADX8Dlg.nUtiwakeID - 1;
			var nSTMT_Idx = ADX8Dlg.lstKUIT[nIdx].KUIT_STMT_No;
			var fieldNo = STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, nSTMT_Idx);
			var sSql = UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[nIdx], fieldNo);
			lstData = F07T_BLL.GetDataBySort(sSql);

			if (bSorting == false)
			{
				// Restores the window state saved in ADX8Dlg before the common window setup runs.
				WindowState = ADX8Dlg.formWindowState;
				Common.InItWindowState(this);
			}
			//ファンクションバーメニュー初期化
			InitFunctionbarMenu();

            //データグリッドビュー初期化
            nGrdRowIdx = 0;
            InitDataGridView();


            //画面表示
            DataToView();
            // The labels are written after DataToView, in the same way as on first load.
            lblTotalJikaMoney.Text = string.Format("{0:N0}", nTotalJikaMoney);
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            lblTotalMoveMoney.Text = string.Format("{0:N0}", nTotalMoveMoney);

			InitInputFrame();
			Dotimer.Enabled = false;
            Dotimer.Stop();
        }

		/// <summary>
		/// On every resize of the main panel, the input row is laid out again and the month
		/// calendar panel is hidden.
		/// </summary>
		private void pnMainFrame_SizeChanged(Object sender, EventArgs e)
		{
            SetInputControlTitleFromGridSize();

            //入力コントロールのサイズ変更
            InputControls_SizeChange();
			pnMonthCalendar.Visible = false;
		}
	}
}
