/*
 * Handles the function-bar buttons of a form that edits a list of F13T records shown in grdTWND.
 * Each record takes two grid rows, so a grid row index divided by 2 gives the position in
 * lstF13TData, and one empty two-row slot follows the last record. Copy and move take two clicks:
 * the first stores the selected record in objCopyOrMoveData, and the second, when the button text
 * is 貼り付け, asks for a position with N014Dlg, writes through F13T_BLL and reloads the list. Most
 * handlers mask the function bar before a modal dialog and then unmask it, narrowing to
 * SelectMaskMode when the current row sits in the empty slot. The handlers share nGrdRowIdx,
 * lstF13TData, the two running totals, strLastFocusButton and strLastFocusControl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using PelteTo;
using Common.Calculator;

namespace AccOpt8Main
{
	/// <summary>
	/// 報酬地代家賃等の内訳書
	/// </summary>
	public partial class F13TWND : Form
	{
		/// <summary>
		/// 表示ボタン3（挿入）Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnF3Disp_Click(object sender, EventArgs e)
		{
			// 並び替え実行中に表示ボタン3(挿入)の押下で、固まる不具合の修正
			SortResetCheck();

			// btnF11Input_Click checks this name and removes a grid row only when it equals
			// btnF7Disp.Name, so cancelling an insert started here removes nothing.
			strLastFocusButton = btnF3Disp.Name;

			// Rows.Count - 2 is the top row of the trailing empty slot, so this button always
			// edits at the end. With 3 records and (3+1)*2 = 8 rows, the index is 6 and 6 / 2 = 3,
			// one past the last record.
			nGrdRowIdx = grdTWND.Rows.Count - 2;
			grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
			grdTWND.ClearSelection();
			// The selection handler is called directly, so whatever it derives from the current
			// row is refreshed for the new position.
			grdTWND_SelectionChanged(grdTWND, e);

			// The grid stays disabled while the input panel is open, so the current row cannot
			// change under the input controls.
			grdTWND.Enabled = false;

			// 入力モードに変更
			Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
			InitInputData();
			SetInputControlTitleFromGridSize();
			CreateInputControl();

			// CalculatorのCommon.dllの実装
			nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
			// The row index is kept in nBeforeCurrentRowIndex before the focused rows are
			// highlighted.
			ShowFocusedRows(nBeforeCurrentRowIndex);
		}

		/// <summary>
		/// 表示ボタン4（削除）Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnF4Disp_Click(object sender, EventArgs e)
		{
			// 並び替え実行中に表示ボタン4(削除)の押下で、固まる不具合の修正
			SortResetCheck();

			strLastFocusButton = btnF4Disp.Name;

			// Both rows of a record give the same list position: indexes 4 and 5 both give 2.
			nGrdRowIdx = grdTWND.CurrentRow.Index;
			int nRow = nGrdRowIdx / 2;
			// The current row is in the empty slot, so there is no record to delete and the
			// handler returns before masking the bar.
			if (nRow == lstF13TData.Count)
			{
				return;
			}
			grdTWND.Focus();
			SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
			// Button2 makes No the default, so pressing Enter does not delete.
			DialogResult Ret = MessageBox.Show(this, "選択行を削除しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (Ret == DialogResult.Yes)
			{
				// The record is read for its amounts before RemoveAt, so the list entry must still
				// exist while the totals are reduced.
				DeleteGridData(nRow);
				nTotalMoney -= lstF13TData[nRow].F13T_Money;
				lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
				nTotalInterest -= lstF13TData[nRow].F13T_Interst;
				lblTotalInterest.Text = string.Format("{0:N0}", nTotalInterest);
				lstF13TData.RemoveAt(nRow);

				Common.SetGridBackground(grdTWND, ROWLINENO);

				// When the current row now lies in or past the empty slot, and is not in the first
				// slot, it moves to the lower row of the previous record. With 2 records left,
				// index 4 gives 4 - 1 = 3 and index 5 gives 5 - 2 = 3.
				if (grdTWND.CurrentRow.Index / 2 >= lstF13TData.Count && (grdTWND.CurrentRow.Index / 2) != 0)
				{
					if ((grdTWND.CurrentRow.Index % 2) == 0)
					{
						nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
					}
					else
					{
						nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
					}
				}
			}

			// 空行削除
			if (lstF13TData.Count == 0)
			{
				// With no records left, the cursor goes to the first row, which is the empty slot.
				nGrdRowIdx = 0;
			}

			grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

			// Null event arguments are passed because the handler is called directly here.
			grdTWND_SelectionChanged(grdTWND, null);
		}

		/// <summary>
		/// 表示ボタン5（複写）Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnF5Disp_Click(object sender, EventArgs e)
		{
			// 並び替え実行中に表示ボタン5(複写)の押下で、固まる不具合の修正
			SortResetCheck();

			// Any text other than 貼り付け is the first click, which only remembers the source record.
			switch (btnF5Disp.Text)
			{
				case "貼り付け":
					N014Dlg objDlg = new N014Dlg();
					objDlg.ShowDialog();
					// The copy state and Dotimer are cleared whatever was chosen in the dialog, so
					// cancelling also ends the copy.
					bCopyOrMove = false;
					Dotimer.Stop();
					Dotimer.Enabled = false;
					if (objDlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || objDlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
					{
						nGrdRowIdx = grdTWND.CurrentRow.Index;
						int nRow = nGrdRowIdx / 2;
						GridPasteDataOfCopyRow(objCopyOrMoveData, nRow, objDlg.nDialogResult);
						// A line number of 0 after the paste call means every record is
						// renumbered. The stored rows for nKDATNo and nUtiwakeID are deleted and
						// re-inserted as 100, 200, 300 and so on.
						if (objCopyOrMoveData.F13T_LineNo == 0)
						{
							// This is the same list object, not a copy, so the new line numbers
							// are written into lstF13TData itself.
							List<F13T> lstF13TDataTmp = lstF13TData;
							F13T_BLL.DeleteData("F13T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

							for (int ii = 0; ii < lstF13TDataTmp.Count; ii++)
							{
								lstF13TDataTmp[ii].F13T_LineNo = (ii + 1) * 100;
								F13T_BLL.InsertData(lstF13TDataTmp[ii]);
							}

							// Breakdown ID 13 is read through GetData; every other ID is read by
							// table name.
							if (ADX8Dlg.nUtiwakeID != 13)
								lstF13TData = F13T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F13T");
							else
								lstF13TData = F13T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
						}
						else
						{
							// With a nonzero line number, only the pasted record is inserted.
							F13T_BLL.InsertData(objCopyOrMoveData);
							if (ADX8Dlg.nUtiwakeID != 13)
								lstF13TData = F13T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F13T");
							else
								lstF13TData = F13T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
						}
					}

					SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);

					Common.SetGridBackground(grdTWND, ROWLINENO);
					// The reload runs after the dialog even when it was cancelled, so the list
					// matches the database after any paste click.
					if (ADX8Dlg.nUtiwakeID != 13)
						lstF13TData = F13T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F13T");
					else
						lstF13TData = F13T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
					break;
				default:
					// The first click masks the bar for copying and keeps the source list position
					// and record until the second click.
					SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
					bCopyOrMove = true;
					nGrdRowIdx = grdTWND.CurrentRow.Index;
					nCopyOrMoveRow = nGrdRowIdx / 2;
					objCopyOrMoveData = lstF13TData[nCopyOrMoveRow];
					break;
			}

			grdTWND.Focus();
		}

		/// <summary>
		/// 表示ボタン6（移動）Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnF6Disp_Click(object sender, EventArgs e)
		{
			// 並び替え実行中に表示ボタン6(移動)の押下で、固まる不具合の修正
			SortResetCheck();

			// Focus is taken off the button before the dialog; it returns to the grid at the end
			// of the handler.
			if (btnF6Disp.Focused)
			{
				this.ActiveControl = null;
			}

			switch (btnF6Disp.Text)
			{
				case "貼り付け":
					N014Dlg objDlg = new N014Dlg();
					objDlg.ShowDialog();
					bCopyOrMove = false;
					Dotimer.Stop();
					Dotimer.Enabled = false;
					if (objDlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || objDlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
					{
						nGrdRowIdx = grdTWND.CurrentRow.Index;
						int nRow = nGrdRowIdx / 2;
						// Pasting onto the source record changes nothing; only the bar mask is
						// reset.
						if (nRow != nCopyOrMoveRow)
						{
							// The source is removed in this order: totals, stored row by line
							// number, grid rows, list entry. After that it is pasted at nRow,
							// which was computed before the removal.
							nTotalMoney -= objCopyOrMoveData.F13T_Money;
							nTotalInterest -= objCopyOrMoveData.F13T_Interst;
							F13T_BLL.DeleteByLineNo(objCopyOrMoveData.F13T_KDAT_No, objCopyOrMoveData.F13T_KUIT_UtiwakeID, objCopyOrMoveData.F13T_LineNo);
							DeleteGridData(nCopyOrMoveRow);
							lstF13TData.RemoveAt(nCopyOrMoveRow);
							GridPasteDataOfMoveRow(objCopyOrMoveData, nRow, objDlg.nDialogResult);
							if (objCopyOrMoveData.F13T_LineNo == 0)
							{
								// This aliases lstF13TData, so the renumbering below changes the
								// live list before it is replaced by the reload.
								List<F13T> lstF13TDataTmp = lstF13TData;
								F13T_BLL.DeleteData("F13T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

								for (int ii = 0; ii < lstF13TDataTmp.Count; ii++)
								{
									lstF13TDataTmp[ii].F13T_LineNo = (ii + 1) * 100;
									F13T_BLL.InsertData(lstF13TDataTmp[ii]);
								}

								if (ADX8Dlg.nUtiwakeID != 13)
									lstF13TData = F13T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F13T");
								else
									lstF13TData = F13T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

								// The grid is redrawn from the reloaded list after renumbering.
								DataToView();
							}
							else
							{
								F13T_BLL.InsertData(objCopyOrMoveData);
							}
							RecordSeqUpdate();
						}
					}

					SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
					Common.SetGridBackground(grdTWND, ROWLINENO);
					break;
				default:
					SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
					bCopyOrMove = true;
					nGrdRowIdx = grdTWND.CurrentRow.Index;
					nCopyOrMoveRow = nGrdRowIdx / 2;
					objCopyOrMoveData = lstF13TData[nCopyOrMoveRow];
					break;
			}

			grdTWND.Focus();
		}

		/// <summary>
		/// 表示ボタン7（新規）Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnF7Disp_Click(object sender, EventArgs e)
		{
			// 並び替え実行中に表示ボタン7(新規)の押下で、固まる不具合の修正
			SortResetCheck();

			strLastFocusButton = btnF7Disp.Name;

			nGrdRowIdx = grdTWND.CurrentRow.Index;
			// This is the list position of the record under the cursor, used as the insert point.
			int nRow = nGrdRowIdx / 2;
			grdTWND.Focus();
			SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

			N014Dlg objDlg = new N014Dlg();
			objDlg.ShowDialog();

			// The chosen position is kept in nNewPosIdx for the input handling that follows.
			nNewPosIdx = objDlg.nDialogResult;

			switch (objDlg.nDialogResult)
			{
				case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE:
					// Inserting before keeps the grid index, because the new record takes the
					// current record's rows.
					InsertGridNewRow(nRow);
					break;
				case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT:
					// Inserting after puts the new record at nRow + 1, so the cursor moves two
					// rows down: index 4 becomes 6.
					InsertGridNewRow(nRow + 1);
					nGrdRowIdx += 2;
					break;
				default:
					// A cancelled dialog restores the bar and leaves the form in display mode.
					SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
					return;
			}

			grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

			Common.SetGridBackground(grdTWND, ROWLINENO);
			Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

			grdTWND.ClearSelection();
			grdTWND_SelectionChanged(grdTWND, e);
			// Here the input controls are created before InitInputData fills them.
			CreateInputControl();
			InitInputData();

			// CalculatorのCommon.dllの実装
			nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
			ShowFocusedRows(nBeforeCurrentRowIndex);
		}

		/// <summary>
		/// 表示ボタン7（新規）Leave
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnF7Disp_Leave(object sender, EventArgs e)
		{
			// Leaving the button also records it, which is what btnF11Input_Click compares
			// against.
			strLastFocusButton = btnF7Disp.Name;
		}

		/// <summary>
		/// 表示ボタン8(グリッド印刷プレビュー)Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnF8Disp_Click(object sender, EventArgs e)
		{
			// 並び替え実行中に印刷プレビューボタンを押すと、固まってしまう不具合の修正
			SortResetCheck();

			grdTWND.Focus();
			SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
			// 印刷プレビュー呼出
			N060Dlg objFPreviewDlg = new N060Dlg();

			// The preview is given the current in-memory list.
			objFPreviewDlg.opt8Prt.SetF13TData(lstF13TData);

			objFPreviewDlg.ShowDialog();
			// After unmasking, an empty list gets NullDataMaskMode. A cursor in the empty slot
			// gets SelectMaskMode: with 3 records, rows 6 and 7 count as the empty slot.
			SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
			if (lstF13TData.Count == 0)
				SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
			else if (grdTWND.CurrentRow.Index >= lstF13TData.Count * 2)
				SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
		}

		/// <summary>
		/// 表示ボタン9（印刷設定）Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnF9Disp_Click(object sender, EventArgs e)
		{
			// 並び替え実行中に印刷設定ボタンを押すと、固まってしまう不具合の修正
			SortResetCheck();

			grdTWND.Focus();
			SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

			N050Dlg dlgPRNIsu = new N050Dlg();
			dlgPRNIsu.ShowDialog();
			SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
			// Same mask rule as after the preview, without the empty-list case.
			if (grdTWND.CurrentRow.Index >= lstF13TData.Count * 2)
				SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
		}

		/// <summary>
		/// 表示ボタン11（並べ替え）Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnF11Disp_Click(object sender, EventArgs e)
		{
			int nIdx = 0;
			int nUpDown = 0;
			bool bMinusDisp = false;

			// bSorting stays true until one of the exits below clears it.
			bSorting = true;

			int nResult = 0;
			grdTWND.Focus();
			SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

			// 並び替え実行中に表示ボタン11(並べ替え)を押すと、固まってしまうので、F11ボタンのテキストラベルの変更を行わないようにしました
			if (btnF11Disp.Text != "元に戻す")
			{
				//頁毎集計タイミングの選択
				nIdx = ADX8Dlg.nUtiwakeID - 1;

				// lstKUIT is indexed from zero, so breakdown ID 13 reads entry 12.
				N040Dlg dlgEdit = new N040Dlg(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID);

				dlgEdit.ShowDialog();
				if (dlgEdit.dlgResult == DialogResult.OK)
				{
					// The sort settings are read from lstKUIT after the dialog closes with OK.
					nUpDown = ADX8Dlg.lstKUIT[nIdx].KUIT_STMT_No;
					bMinusDisp = ADX8Dlg.lstKUIT[nIdx].KUIT_MoneySort;

					// KUIT_STMT_No 0 with KUIT_MoneySort false means no sort was requested: the
					// bar is restored, bSorting is cleared and the handler returns early.
					if (nUpDown == 0 && bMinusDisp == false)
					{
						SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
						if (grdTWND.CurrentRow.Index >= lstF13TData.Count * 2)
							SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
						bSorting = false;
						return;
					}

					// 並び替え処理
					TWND_ReLoad();

					// After sorting, the cursor and scroll position go back to the first row.
					grdTWND.CurrentCell = grdTWND[0, 0];
					grdTWND.FirstDisplayedScrollingRowIndex = 0;

					// This text marks the sorted state, so the next click takes the else branch.
					btnF11Disp.Text = "元に戻す";
				}
			}
			else
			{
				// N041Dlg chooses between three paths. Yes reloads the form data unsorted. Retry
				// opens the sort dialog again. Any other result checks the lock and keeps the
				// sorted order.
				N041Dlg dlgResultCheck = new N041Dlg();
				dlgResultCheck.ShowDialog();
				if (dlgResultCheck.dlgResult == DialogResult.Yes)
				{
					// Reloading through the form's load routine restores the stored order.
					TWND_FormLoading(null, null);

					// 先頭行に移動
					grdTWND.CurrentCell = grdTWND[0, 0];
					grdTWND.FirstDisplayedScrollingRowIndex = 0;

					btnF11Disp.Text = "並べ替え";
				}
				else if (dlgResultCheck.dlgResult == DialogResult.Retry)
				{
					nIdx = ADX8Dlg.nUtiwakeID - 1;

					N040Dlg dlgEdit = new N040Dlg(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID);

					dlgEdit.ShowDialog();

					if (dlgEdit.dlgResult == DialogResult.OK)
					{
						nUpDown = ADX8Dlg.lstKUIT[nIdx].KUIT_STMT_No;
						bMinusDisp = ADX8Dlg.lstKUIT[nIdx].KUIT_MoneySort;

						if (nUpDown == 0 && bMinusDisp == false)
						{
							SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
							if (grdTWND.CurrentRow.Index >= lstF13TData.Count * 2)
								SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
							bSorting = false;
							return;
						}

						// 並び替え処理
						TWND_ReLoad();

						grdTWND.CurrentCell = grdTWND[0, 0];
						grdTWND.FirstDisplayedScrollingRowIndex = 0;

						btnF11Disp.Text = "元に戻す";
					}
				}
				else
				{
					// ロック状態チェック
					int nPackageUnit = Common.NowPackageType(lstF13TData.Count, ADX8Dlg.nUtiwakeID);
					// -2 and -5 are the two lock results that show an error, reload and close the
					// form.
					nResult = Common.LANCompeteCheck();
					if (nResult == -2)
					{
						// 通常ロック
						Common.ErrMessage(801, ADX8Dlg.strPROGRNAME);
						TWND_FormLoading(null, null);
						this.Close();
					}
					else if (nResult == -5)
					{
						// 頁集合ロック
						Common.ErrMessage(814, ADX8Dlg.strPROGRNAME);
						TWND_FormLoading(null, null);
						this.Close();
					}
					else
					{
						// 元に戻す
						SortResetCheck();
						btnF11Disp.Text = "並べ替え";

						// A cursor in the empty slot goes to row 0 before scrolling to nGrdRowIdx.
						if (grdTWND.CurrentRow.Index >= lstF13TData.Count * 2)
						{
							nGrdRowIdx = 0;
							grdTWND.CurrentCell = grdTWND[0, 0];
						}
						grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
					}
				}
			}

			// Every path that does not return early or close the form ends here with the same
			// unmask rule.
			bSorting = false;
			SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
			if (grdTWND.CurrentRow.Index >= lstF13TData.Count * 2)
				SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
		}

		/// <summary>
		/// 表示ボタン１２（項目戻る）Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnF12Disp_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// シフトボタン５（導出計算）Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnF5Shift_Click(object sender, EventArgs e)
		{
			// The totals are zeroed before DataToView, and the labels are written afterwards, so
			// they show whatever totals DataToView leaves in these fields.
			nTotalMoney = 0;
			nTotalInterest = 0;

			lstF13TData.Clear();
			if (ADX8Dlg.nUtiwakeID != 13)
				lstF13TData = F13T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F13T");
			else
				lstF13TData = F13T_BLL.GetData(ADX8Dlg.nKDATNo, 13);
			// The row count is two rows per record plus the empty slot, so 0 records gives 2 rows
			// and 3 records give 8.
			grdTWND.RowCount = (lstF13TData.Count + 1) * 2;
			DataToView();
			nGrdRowIdx = 0;
			grdTWND.ClearSelection();
			// The indexer takes the column first, so with nGrdRowIdx at 0 this selects the
			// top-left cell.
			grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
			grdTWND_SelectionChanged(grdTWND, null);
			Common.SetGridBackground(grdTWND, ROWLINENO);

			lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
			lblTotalInterest.Text = string.Format("{0:N0}", nTotalInterest);
		}

		/// <summary>
		/// 電卓表示
		/// </summary>
		private void OpenCalculator()
		{
			string strResult = string.Empty;
			string sOldData = string.Empty;
			double dblTenkey = 0;
			bool bCaret = false;

			CalcForm dlgCalc = new CalcForm();
			dlgCalc.StartPosition = FormStartPosition.Manual;
			// The calculator is placed relative to the active control's right edge and the heights
			// of the bottom panels.
			dlgCalc.Left = this.Location.X + this.ActiveControl.Right - 166;
			dlgCalc.Top = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height + this.Location.Y - 192;
			// Only currency and float boxes seed the calculator with their current value, which is
			// also kept for restoring. Any other control starts from 0.
			if ((this.ActiveControl is CurrencyTextBox) || (this.ActiveControl is FloatTextBox))
			{
				sOldData = this.ActiveControl.Text.ToString();
				dblTenkey = double.Parse(this.ActiveControl.Text.ToString());
			}
			dlgCalc.strCalcInput = dblTenkey.ToString();
			dlgCalc.bCheckInput = true;
			if (dlgCalc.ShowDialog() == DialogResult.OK)
			{
				bCaret = true;
				strResult = dlgCalc.strCalcResult;
				switch (this.ActiveControl.Name)
				{
					case "cTxtMoney":
						// The result is cut toward zero before formatting: 12.7 becomes 12 and
						// -12.7 becomes -12.
						double Value = double.Parse(strResult);
						if (Value > 0)
							Value = Math.Floor(Value);
						else
							Value = Math.Ceiling(Value);
						cTxtMoney.Text = string.Format("{0:N0}", Value);
						// A formatted value longer than 14 characters brings back the previous
						// text. 99,999,999,999 is exactly 14 and is kept.
						if (cTxtMoney.Text.Length > 14)
							cTxtMoney.Text = sOldData;
						break;
					case "cTxtInterest":
						double Value2 = double.Parse(strResult);
						if (Value2 > 0)
							Value2 = Math.Floor(Value2);
						else
							Value2 = Math.Ceiling(Value2);
						cTxtInterest.Text = string.Format("{0:N0}", Value2); ;
                                                if (cTxtInterest.Text.Length > 14)
                                                        cTxtInterest.Text = sOldData;
                                                break;
					case "fTxtRate":
						// The rate is not rounded, only limited to 6 characters.
						fTxtRate.Text = (double.Parse(strResult)).ToString();
                                                if (fTxtRate.Text.Length > 6)
                                                        fTxtRate.Text = sOldData;
                                                break;
				}
			}
			// After OK, the caret goes to the end of the edited box.
			if (bCaret == true)
			{
				((TextBox)ActiveControl).Select(((TextBox)ActiveControl).Text.Length, 0);
				bCaret = false;
			}
		}

		/// <summary>
		/// シフトボタン８（簡易計算機）Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnF8Shift_Click(object sender, EventArgs e)
		{
			// The bar is masked for shift mode and restored at the end by reapplying the current
			// mode.
			SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);

			string strResult = string.Empty;

			CalcForm frmCalc = new CalcForm();
			frmCalc.StartPosition = FormStartPosition.Manual;
			frmCalc.Location = new Point(this.Location.X + btnF8Shift.Location.X - 50,
				this.Location.Y + btnF8Shift.Location.Y + 50);
			if (frmCalc.ShowDialog() == DialogResult.OK)
			{
				strResult = frmCalc.strCalcResult;
				// The target is the last focused input by name, not the active control, and the
				// calculator starts without a value.
				switch (strLastFocusControl)
				{
					case "cTxtMoney":
						double Value = double.Parse(strResult);
						if (Value > 0)
							Value = Math.Floor(Value);
						else
							Value = Math.Ceiling(Value);
						cTxtMoney.Text = string.Format("{0:N0}", Value);
						// On overflow, this calculator writes a zero value rather than the
						// previous text.
						if (cTxtMoney.Text.Length > 14)
							cTxtMoney.Text = "0";
						break;
					case "cTxtInterest":
						double Value2 = double.Parse(strResult);
						if (Value2 > 0)
							Value2 = Math.Floor(Value2);
						else
							Value2 = Math.Ceiling(Value2);
						cTxtInterest.Text = string.Format("{0:N0}", Value2); ;
                                                if (cTxtInterest.Text.Length > 14)
                                                        cTxtInterest.Text = "0";
                                                break;
					case "fTxtRate":
						fTxtRate.Text = (double.Parse(strResult)).ToString();
                                                if (fTxtRate.Text.Length > 6)
                                                        fTxtRate.Text = "0.000";
                                                break;
				}
			}

			// 簡易計算機のフォーカス移動に制御
			if (!string.IsNullOrEmpty(strLastFocusControl))
			{
				// Find searches child controls recursively, and the first match gets focus back.
				this.Controls.Find(strLastFocusControl, true)[0].Focus();
			}

			// Input or display mode is chosen by whether the input panel is visible.
			if (pnInputFrame.Visible)
				Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
			else
				Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
		}

		/// <summary>
		/// 入力ボタン１（ヘルプ）Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnF1Input_Click(object sender, EventArgs e)
		{
			// Focus leaves the input function buttons for Combo0 before the help page opens.
			if (btnF1Input.Focused || btnF2Input.Focused || btnF3Input.Focused || btnF11Input.Focused || btnF12Input.Focused) Combo0.Focus();

			Common.LoadHelpFile(this, "N\\N010-13Dlg.htm");
		}

		/// <summary>
		/// 入力ボタン２（候補）Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnF2Input_Click(object sender, EventArgs e)
		{
			string strControlKindName = Combo0.Name;
			string strControlRelateName = Combo1.Name;

			SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

			// 重複発生
			btnF2Input.Enabled = false;

			// The last focused combo decides which candidate list opens; if neither combo was
			// last, no dialog is shown.
			if (strLastFocusControl == strControlKindName)
			{
				strCurrentCbxKindData = Combo0.Text;
				Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "種類", strCurrentCbxKindData, 16);
			}

			if (strLastFocusControl == strControlRelateName)
			{
				strCurrentCbxRelateData = Combo1.Text;
				Common.ShowN020Dialog(ref Combo1, nCbxRelateID, true, "法人代表者との関係", strCurrentCbxRelateData, 10);
			}

			SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
		}

		/// <summary>
		/// 入力ボタン３（補助入力）Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnF3Input_Click(object sender, EventArgs e)
		{
			// コントロールが共有だと、呼出する度に新規インスタンスになってしまうので、対応がFocusControlに依存しているのを見直すしか…
			// とりあえず不具合修正
			PtbxHoka_Change();
			// After PtbxHoka_Change, focus goes back to the input that had it last. An unmatched
			// name leaves focus where it is.
			if (strLastFocusControl == Combo0.Name)
			{
				Combo0.Focus();
			}
			else if (strLastFocusControl == Combo1.Name)
			{
				Combo1.Focus();
			}
			else if (strLastFocusControl == imText0.Name)
			{
				imText0.Focus();
			}
			else if (strLastFocusControl == imText1.Name)
			{
				imText1.Focus();
			}
			else if (strLastFocusControl == cTxtMoney.Name)
			{
				cTxtMoney.Focus();
			}
			else if (strLastFocusControl == cTxtInterest.Name)
			{
				cTxtInterest.Focus();
			}
			else if (strLastFocusControl == fTxtRate.Name)
			{
				fTxtRate.Focus();
			}
			else if (strLastFocusControl == imText2.Name)
			{
				imText2.Focus();
			}
		}

		/// <summary>
		/// 入力ボタン１１（項目削除）Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnF11Input_Click(object sender, EventArgs e)
		{
			// Only a session opened by the new-record button has a placeholder grid row to remove.
			// The insert button edits in the empty slot, so it has none.
			if (strLastFocusButton == btnF7Disp.Name)
			{
				DeleteGridData(nGrdRowIdx / 2);
				// The cursor moves back the same way as after a delete: an even index goes back 1
				// row, an odd index goes back 2.
				if (grdTWND.CurrentRow.Index / 2 >= lstF13TData.Count)
				{
					if ((grdTWND.CurrentRow.Index % 2) == 0)
					{
						nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
						grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
					}
					else
					{
						nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
						grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
					}
				}
			}
			Common.SetGridBackground(grdTWND, ROWLINENO);
			Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
			// The marker is cleared so that a later click does not remove another row.
			strLastFocusButton = string.Empty;
		}
	}
}
