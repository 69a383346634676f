/*
 * Handles the mouse, function-bar and context-menu events of a dialog that edits F22T records
 * shown in grid grdTWND and held in lstData. In display mode the grid has one trailing blank row
 * whose index equals lstData.Count; handlers test for it to tell an append from work on an
 * existing record. The Disp buttons record nGrdRowIdx, strLastFocusButton, nNewPosIdx and
 * bInsertRow, switch to input mode, and fill the input panel. btnF12Input_Click later reads that
 * state to choose between append, insert and update, and btnF11Input_Click reads it to leave input
 * mode. Records are saved through F22T_BLL, keyed by ADX8Dlg.nKDATNo and nUtiwakeID. When line
 * numbers collide, every record is deleted and written back numbered 100, 200, 300 and so on.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using AccOpt8Main.Define;
using PelteTo;
using System.Linq;

namespace AccOpt8Main
{
	/// <summary>
	/// F2's'2ﾊﾝ ウインドウ控除ダイアログクラス。
	/// </summary>
	public partial class F22TWND : Form
	{
		/// <summary>
		/// ptbxHokaコントロールのマウス移動イベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している MouseEventArgs</param>
		private void ptbxHoka_MouseMove(object sender, MouseEventArgs e)
		{
			// The tooltip is set again only when the pointer has moved on both axes since the last
			// recorded point; a move along one axis alone leaves it as it is. nLast_X and nLast_Y
			// are shared with pnInputFrame_MouseMove.
			if(e.X != nLast_X && e.Y != nLast_Y)
			{
				this.toolTip1.SetToolTip(ptbxHoka, "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");
				nLast_X = e.X;
				nLast_Y = e.Y;
			}
		}


		/// <summary>
		/// pnInputFrameコントロールのマウス移動イベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している MouseEventArgs</param>
		private void pnInputFrame_MouseMove(object sender, MouseEventArgs e)
		{
			// The tooltip shows only over a rectangle at the panel's top-left corner the size of
			// ptbxHoka, plus one pixel of width. For a 40x20 box, (41,10) counts as inside and
			// (42,10) clears the tooltip.
			if(!(e.Y <= ptbxHoka.Height && e.X <= ptbxHoka.Width + 1))
			{
				this.toolTip1.SetToolTip(pnInputFrame, string.Empty);
				return;
			}
			if(e.X != nLast_X && e.Y != nLast_Y)
			{
				this.toolTip1.SetToolTip(pnInputFrame, "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");
				nLast_X = e.X;
				nLast_Y = e.Y;
			}
		}

		/// <summary>
		/// pnInputFrameコントロールのマウスクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している MouseEventArgs</param>
		private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
		{
			// Only a right click opens the input context menu.
			if(e.Button != MouseButtons.Right)
			{
				return;
			}
			// A click in the top-left area, as tall as the header grid and as wide as the first
			// input column plus one pixel, is ignored.
			if(e.Y <= grdInputControls.Height && e.X <= InputColumn0.Width  + 1)
			{
				return;
			}

			// The first menu item follows the enabled state of btnF2Input, so the menu cannot
			// start the picker when the F2 button cannot.
			if(!btnF2Input.Enabled)
			{
                cntxtInputRightMenu.Items[0].Enabled = false;
			}
			else
			{
                cntxtInputRightMenu.Items[0].Enabled = true;
			}
			// The menu is placed with the panel-relative click point, but relative to
			// grdInputControls.
			this.cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
		}

		/// <summary>
		/// 入力ｺﾝﾄﾛｰﾙのｻｲｽﾞを変更します。
		/// </summary>
		private void InputControls_SizeChange()
		{
			// The input columns copy the widths of the display grid's columns so each editor lines
			// up with the column it fills.
			InputColumn0.Width = Column0.Width;
			InputColumn1.Width = Column1.Width;
			InputColumn2.Width = Column2.Width;
			InputColumn3.Width = Column3.Width;
			// The last input column takes whatever width is left. With a 600-pixel grid and
			// columns of 50, 150, 200 and 100, it gets 100.
			InputColumn4.Width = grdInputControls.Width - InputColumn0.Width - InputColumn1.Width 
				- InputColumn2.Width - InputColumn3.Width;
			// The panel holds the header grid plus one row of editors, and Combo0's height stands
			// for that row.
			pnInputFrame.Height = Combo0.Height + grdInputControls.Height + 1;

			grdInputControls.BringToFront();

			// The panel sits directly above the totals group box and total label at the bottom of
			// the main frame.
			pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - lblTotal.Height - 2;
			pnInputFrame.Left = grdTWND.Left;

			// The display grid is shortened only while the panel is shown, so the two do not
			// overlap.
			if(pnInputFrame.Visible)
			{
				grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height
					-  pnInputFrame.Height - grbxTotalFrame.Height - 30;
			}

			// The editors are laid out left to right below the header grid. Each starts where the
			// previous one ends, and each frame label overlaps its left neighbour by one pixel.
			ptbxHoka.Width = InputColumn0.Width + 1;
			ptbxHoka.Font = ADX8Dlg.objSysFont;
			ptbxHoka.Top = grdInputControls.Bottom - 1;
			ptbxHoka.Left = grdInputControls.Left;
			ptbxHoka.BackColor = SystemColors.Window;
					
			// Combo0's font is set before its height is read below. A combo box's height follows
			// its font, so this order matters.
			Combo0.Font = ADX8Dlg.objSysFont;
			Combo0.Top = grdInputControls.Bottom;
			Combo0.Left = ptbxHoka.Right;
			Combo0.Width = InputColumn1.Width - 1;
			Combo0.FlatStyle = FlatStyle.Flat;
			
			// ptbxHoka is sized only after Combo0 has its final font and height.
			ptbxHoka.Height = Combo0.Height + 2;					

			labelimText0.Top = grdInputControls.Bottom - 1;
			labelimText0.Left = Combo0.Right;
			labelimText0.Height = Combo0.Height + 1;
			labelimText0.Width = InputColumn2.Width + 1;
			imText0.Font = ADX8Dlg.objSysFont;
			imText0.Width = labelimText0.Width - 3;
			// The text box is centred vertically inside its frame label and inset by 2 pixels. A
			// 23-pixel label with a 19-pixel box gives an offset of 2.
			imText0.Top = labelimText0.Top + (labelimText0.Height - imText0.Height) / 2;
			imText0.Left = labelimText0.Left + 2;

			labelcTxtMoney.Top = grdInputControls.Bottom - 1;
			labelcTxtMoney.Left = labelimText0.Right - 1;
			labelcTxtMoney.Height = labelimText0.Height + 1;
			labelcTxtMoney.Width = InputColumn3.Width + 1;
			cTxtMoney.Font = ADX8Dlg.objSysFont;
			cTxtMoney.Width = labelcTxtMoney.Width - 3;
			cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
			cTxtMoney.Left = labelcTxtMoney.Left + 2;

			labelimText1.Top = grdInputControls.Bottom - 1;
			labelimText1.Left = labelcTxtMoney.Right - 1;
			labelimText1.Height = labelcTxtMoney.Height;
			labelimText1.Width = InputColumn4.Width + 1;
			imText1.Font = ADX8Dlg.objSysFont;
			imText1.Width = labelimText1.Width - 3;
			imText1.Top = labelimText1.Top + (labelimText1.Height - imText1.Height) / 2;
			imText1.Left = labelimText1.Left + 2;

		}

		/// <summary>
		/// [F1]ﾍﾙﾌﾟ ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF1Disp_Click(System.Object sender,  System.EventArgs e)
		{
			// Focus returns to the grid only in display mode; in input mode it stays on the
			// current editor.
			if(!this.pnInputFrame.Visible) this.grdTWND.Focus();
			Common.LoadHelpFile(this, @"N\N010-22Dlg.htm");
		}
		

		/// <summary>
		/// [F2]入力 ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF2Disp_Click(System.Object sender,  System.EventArgs e)
		{
			// The current row is kept so ShowFocusedRows can bring it back into view after the
			// layout changes for input mode.
			nBeforeCurrentRowIndex =  grdTWND.CurrentRow.Index;	
			this.SortResetCheck();
			// Marking F2 as the source tells btnF12Input_Click to update the existing record by
			// its line number.
			strLastFocusButton = btnF2Disp.Name;
			nGrdRowIdx =  grdTWND.CurrentRow.Index;

			CreateGrdInputControls();
			Common.SetInputMode(pnInputFrame,  pnFunctionBarInput, pnFunctionBarDisp, 
				pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
			SetCurRowInputData(grdTWND.CurrentRow.Index);
			// The grid is disabled while the panel edits the row, so the selection cannot move
			// during input.
			grdTWND.Enabled = false;
			
            this.ShowFocusedRows(this.nBeforeCurrentRowIndex);
		}

		/// <summary>
		/// [F3]末行 ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF3Disp_Click(System.Object sender,  System.EventArgs e)
		{
			this.SortResetCheck();
			strLastFocusButton = btnF3Disp.Name;
			grdTWND.Enabled = false;
			// The last grid row is the trailing blank row, so F3 starts an append.
			int nLastIdx =  grdTWND.RowCount - 1;
			grdTWND.CurrentCell =  grdTWND.Rows[nLastIdx].Cells[0];
			nGrdRowIdx =  grdTWND.CurrentRow.Index;
			CreateGrdInputControls();
			// This needs a selected row; setting CurrentCell above normally provides one.
			grdTWND.FirstDisplayedScrollingRowIndex =  grdTWND.SelectedRows[0].Index;
			SetCurRowInputData(grdTWND.CurrentRow.Index);
			Common.SetGridBackground(this.grdTWND, 1);  
			Common.SetInputMode(pnInputFrame,  pnFunctionBarInput, pnFunctionBarDisp, 
				pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
			// The selection handler is run directly, and then the row index and input data are
			// read again. This way they reflect the grid after the handler and the refresh.
			this.grdTWND_SelectionChanged(grdTWND, e);
			this.grdTWND.Update();
			this.grdTWND.Refresh();
			nGrdRowIdx =  this.grdTWND.CurrentRow.Index;
			grdTWND.Enabled = false;
			SetCurRowInputData(grdTWND.CurrentRow.Index);
			nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;	
            this.ShowFocusedRows(this.nBeforeCurrentRowIndex);
		}

		/// <summary>
		/// [F4]行削除 ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF4Disp_Click(System.Object sender,  System.EventArgs e)
		{
			this.SortResetCheck();
			nGrdRowIdx =  grdTWND.CurrentRow.Index;
			int nDeleteRow = nGrdRowIdx;

			// The trailing blank row has no record, so it returns before the function bar is
			// masked.
			if (nDeleteRow == lstData.Count)
			{
				return;
			}

			SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

			// Button2 makes "No" the default, so pressing Enter does not delete.
			DialogResult result= MessageBox.Show(this, "選択行を削除しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo,  MessageBoxIcon.Question,  MessageBoxDefaultButton.Button2);
			if(result == DialogResult.Yes)
			{
				// The total is lowered before the record leaves lstData, while its amount can
				// still be read. N0 formatting shows 1234567 as "1,234,567".
				nTotalValue -=	lstData[nDeleteRow].F22T_Money;
				lblTotal.Text = string.Format("{0:N0}", nTotalValue);
				// The grid row is removed before the list item, because the grid row index is the
				// list index.
				DeleteGridData(nDeleteRow);
				lstData.RemoveAt(nDeleteRow);
				Common.SetGridBackground(this.grdTWND, 1);
				// If the deletion left the cursor on the trailing blank row, it steps back to the
				// last real record, unless it is already at row 0.
				if(grdTWND.CurrentRow.Index == lstData.Count && this.grdTWND.CurrentRow.Index != 0)
				{					
					nGrdRowIdx =  grdTWND.CurrentRow.Index - 1;
				}
			}
			
			if(lstData.Count == 0)
			{
				nGrdRowIdx = 0;
			}
			
			// The current cell is set and the selection handler is called directly, with null
			// event data, to refresh state for the new row.
			grdTWND.CurrentCell =  grdTWND.Rows[nGrdRowIdx].Cells[0];
			grdTWND_SelectionChanged(grdTWND, null);
		}

		/// <summary>
		/// [F5]貼付け ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF5Disp_Click(System.Object sender,  System.EventArgs e)
		{
			this.SortResetCheck();
			nGrdRowIdx =  grdTWND.CurrentRow.Index;
			// F5 toggles on its caption. The first press remembers a source row, and the press
			// while it reads "貼り付け" pastes.
			if (btnF5Disp.Text == "貼り付け")
			{
				N014Dlg N_014Dlg = new N014Dlg();
				N_014Dlg.ShowDialog();
				this.bCopyOrMove = false;
				// Pasting ends the pending copy, so the flag is cleared and Dotimer is stopped.
				this.Dotimer.Stop();
				this.Dotimer.Enabled = false;
				// Only the "before" and "next" positions paste. Any other dialog result goes
				// straight to unmasking.
				bool bNameArea =  (N_014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || N_014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT);
				if(bNameArea)
				{
					nGrdRowIdx =  grdTWND.CurrentRow.Index;
					int nPasteRow = nGrdRowIdx;
					GridPasteDataOfCopyRow(objCopyOrMoveData, nPasteRow, N_014Dlg.nDialogResult);
					// A line number of 0 after the paste means the record needs renumbering. All
					// records for this KDAT and Utiwake ID are deleted and rewritten as 100, 200,
					// 300 and so on, in list order.
					if (objCopyOrMoveData.F22T_LineNo == 0)
					{
						// lstTemp refers to the same List as lstData, not a copy, so setting line
						// numbers here changes the records in lstData.
						System.Collections.Generic.List<F22T> lstTemp =  lstData;
						AccOpt8BLL.F22T_BLL.DeleteData("F22T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
						for(int i = 0; i < lstTemp.Count; i++)
						{
							lstTemp[i].F22T_LineNo =  (i + 1) * 100;
							AccOpt8BLL.F22T_BLL.InsertData(lstTemp[i]);
						}
						// Utiwake ID 22 is reloaded with GetData, and every other ID with
						// GetDataByTableName on "F22T". The same split appears in each reload in
						// this file.
						if(ADX8Dlg.nUtiwakeID != 22)
						 lstData =  AccOpt8BLL.F22T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F22T");
						else
                         lstData =  AccOpt8BLL.F22T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
					}
					else
					{
						AccOpt8BLL.F22T_BLL.InsertData(objCopyOrMoveData);
						if(ADX8Dlg.nUtiwakeID != 22)
							lstData =  AccOpt8BLL.F22T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F22T");
						else
							lstData =  AccOpt8BLL.F22T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
					}
				}
	
				SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
				Common.SetGridBackground(this.grdTWND, 1);  
			}
			else 
			{
				// The first press records the source row and a reference to its F22T object. The
				// object is not cloned.
				SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
				bCopyOrMove =  true; 
				nGrdRowIdx =  grdTWND.CurrentRow.Index;
				nCopyOrMoveRow =  nGrdRowIdx;
				objCopyOrMoveData =  lstData[nCopyOrMoveRow];
			}
			grdTWND.Focus();		
		}

		/// <summary>
		/// [F6]移動 ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF6Disp_Click(System.Object sender,  System.EventArgs e)
		{
			this.SortResetCheck();
			// F6 works like F5, but moves the record: the source is deleted from the database,
			// grid and list before it is pasted at the target.
			if (btnF6Disp.Text == "貼り付け")
			{
				N014Dlg N_014Dlg = new N014Dlg();
				N_014Dlg.ShowDialog();
				this.bCopyOrMove = false;
				this.Dotimer.Stop();
				this.Dotimer.Enabled = false;
				bool bNameArea =  (N_014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || N_014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT);
				if(bNameArea)
				{
					nGrdRowIdx = grdTWND.CurrentRow.Index;
					int nPasteRow = nGrdRowIdx;
					// Pasting onto the source row itself changes nothing.
					if(nPasteRow != nCopyOrMoveRow)
					{
						// The moved row's amount is taken off the total before its record is
						// deleted.
						nTotalValue -= objCopyOrMoveData.F22T_Money;
						AccOpt8BLL.F22T_BLL.DeleteByLineNo(objCopyOrMoveData.F22T_KDAT_No, objCopyOrMoveData.F22T_KUIT_UtiwakeID, objCopyOrMoveData.F22T_LineNo);
						DeleteGridData(nCopyOrMoveRow);
						lstData.RemoveAt(nCopyOrMoveRow);
						GridPasteDataOfMoveRow(objCopyOrMoveData, nPasteRow, N_014Dlg.nDialogResult);
						if (objCopyOrMoveData.F22T_LineNo == 0)
						{
							System.Collections.Generic.List<F22T> lstTemp =  lstData;
							AccOpt8BLL.F22T_BLL.DeleteData("F22T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
							for(int i = 0; i < lstTemp.Count; i++)
							{
								lstTemp[i].F22T_LineNo =  (i + 1) * 100;
								AccOpt8BLL.F22T_BLL.InsertData(lstTemp[i]);
							}
							if(ADX8Dlg.nUtiwakeID != 22)
								lstData =  AccOpt8BLL.F22T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F22T");
							else
								lstData =  AccOpt8BLL.F22T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
							// After renumbering, the grid is rebuilt from the reloaded list.
							DataToView();
						}
						else
						{
							AccOpt8BLL.F22T_BLL.InsertData(objCopyOrMoveData);
						}
						// RecordSeqUpdate runs after both the renumbering branch and the
						// single-insert branch.
						RecordSeqUpdate();
					}
				}
				// The total label is refreshed whether or not a paste took place.
				lblTotal.Text = string.Format("{0:N0}", nTotalValue);
				SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
				Common.SetGridBackground(this.grdTWND, 1);  
			}
			else 
			{
				SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
				bCopyOrMove =  true; 
				nGrdRowIdx =  grdTWND.CurrentRow.Index;
				nCopyOrMoveRow =  nGrdRowIdx;
				objCopyOrMoveData =  lstData[nCopyOrMoveRow];
			}
			grdTWND.Focus();
		}

		/// <summary>
		/// [F7]新行 ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF7Disp_Click(System.Object sender,  System.EventArgs e)
		{
			this.SortResetCheck();
			strLastFocusButton = btnF7Disp.Name;
			nGrdRowIdx =  grdTWND.CurrentRow.Index;
			int nNewRow = nGrdRowIdx;
			SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
			N014Dlg N_014Dlg = new N014Dlg(); 
			N_014Dlg.ShowDialog();
			// The chosen position is kept in nNewPosIdx. btnF12Input_Click reads it to pick a line
			// number before or after the neighbouring row.
			nNewPosIdx = N_014Dlg.nDialogResult; 
			switch(N_014Dlg.nDialogResult)
			{
				case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE:
					InsertGridNewRow(nNewRow);
					break;
				case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT:
					// "Next" inserts below the current row, and nGrdRowIdx follows the new row.
					InsertGridNewRow(nNewRow + 1);
					nGrdRowIdx++;
					break;
				// Any other result, such as cancelling the dialog, restores the function bar and
				// leaves display mode untouched.
				default:
					SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
					return;
			}
			Common.SetGridBackground(this.grdTWND, 1);   
			Common.SetInputMode(pnInputFrame,  pnFunctionBarInput, pnFunctionBarDisp, 
				pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
			grdTWND.ClearSelection();
			this.grdTWND_SelectionChanged(grdTWND, e);
			CreateGrdInputControls();
			InitInputData();	
			// bInsertRow tells btnF11Input_Click to remove the placeholder row if input is
			// abandoned.
			bInsertRow = true;		
			nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;	
			this.ShowFocusedRows(this.nBeforeCurrentRowIndex);
		}

		/// <summary>
		/// btnF7Dispコントロールのフォーカス消失イベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void BtnF7Disp_Leave(object sender, System.EventArgs e)
		{
			// Leaving the F7 button also marks it as the last button. btnF12Input_Click then takes
			// its insert path even when F7 was only focused.
			strLastFocusButton = btnF7Disp.Name;
		}

		/// <summary>
		/// [F8]検索 ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF8Disp_Click(System.Object sender,  System.EventArgs e)
		{
			this.SortResetCheck();
			SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
			N060Dlg dlgN060 = new N060Dlg();
			// The search dialog receives the current list.
			dlgN060.opt8Prt.SetF22TData(lstData);
			dlgN060.ShowDialog();
			SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
			// After the dialog the masks are applied again: an empty list gets NullDataMaskMode,
			// and the trailing blank row gets SelectMaskMode.
			if(lstData.Count == 0)
			{
				SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
			}
			else if(grdTWND.CurrentRow.Index == lstData.Count)
			{
				SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
			}

		}

		/// <summary>
		/// [F9]ﾌｫｰﾑ ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF9Disp_Click(System.Object sender,  System.EventArgs e)
		{
			this.SortResetCheck();
			SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
			N050Dlg dlgN050 = new N050Dlg();
			dlgN050.ShowDialog();
			SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
			// On the trailing blank row the mask for an empty selection is applied again.
			if(this.grdTWND.CurrentRow.Index == lstData.Count) SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
		}

		/// <summary>
		/// [F11]並べ替え ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF11Disp_Click(System.Object sender,  System.EventArgs e)
		{

			int idx = 0; 
			int iSTMT_No = 0;
			bool bMoneySort = false;
			// bSorting stays true for the whole handler and is cleared on every path that reaches
			// a return or the end.
			bSorting = true;
			int PackageType = 0;
			

			SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
			// The caption "元に戻す" marks the grid as sorted. Any other caption opens the sort
			// dialog.
			if (btnF11Disp.Text != "元に戻す")
			{
				// lstKUIT is indexed by Utiwake ID minus one, so ID 22 reads element 21. The ID
				// must be at least 1.
				idx = ADX8Dlg.nUtiwakeID - 1;
				N040Dlg objFrm =  new N040Dlg(ADX8Dlg.lstKUIT[idx].KUIT_EditID);
				objFrm.ShowDialog();
				if(objFrm.dlgResult == DialogResult.OK)
				{
					iSTMT_No =  ADX8Dlg.lstKUIT[idx].KUIT_STMT_No;
					bMoneySort =  ADX8Dlg.lstKUIT[idx].KUIT_MoneySort;
					// With no statement number and no money sort there is no sort key, so masks
					// are restored and the list is not reloaded.
					if(iSTMT_No == 0 && bMoneySort == false)
					{
						SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
						if(grdTWND.CurrentRow.Index == lstData.Count) 
							SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
						bSorting = false;
						return;
					}
					// After a sort reload, the cursor and the scroll position go back to the first
					// row.
					TWND_ReLoad();
					grdTWND.CurrentCell =  grdTWND[0, 0];
					grdTWND.FirstDisplayedScrollingRowIndex = 0; 
					btnF11Disp.Text =  "元に戻す";
				}
			}
			else
			{
				N041Dlg objFrm =  new N041Dlg();
				objFrm.ShowDialog();
				// On Yes, the form is reloaded in stored order and the caption goes back to
				// "並べ替え".
				if(objFrm.dlgResult == DialogResult.Yes)
				{
					TWND_FormLoading(null, null);
					grdTWND.CurrentCell =  grdTWND[0, 0];
					grdTWND.FirstDisplayedScrollingRowIndex = 0; 
					btnF11Disp.Text =  "並べ替え";
				}
				else if(objFrm.dlgResult == DialogResult.Retry)
				{
					btnF11Disp.Text =  "元に戻す";
					idx = ADX8Dlg.nUtiwakeID - 1;
					N040Dlg objFrm2 = new N040Dlg(ADX8Dlg.lstKUIT[idx].KUIT_EditID);
					objFrm2.ShowDialog();
					if(objFrm2.dlgResult == DialogResult.OK)
					{
						iSTMT_No =  ADX8Dlg.lstKUIT[idx].KUIT_STMT_No;
						bMoneySort =  ADX8Dlg.lstKUIT[idx].KUIT_MoneySort;
						if(iSTMT_No == 0 && bMoneySort == false)
						{
							SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
							if(grdTWND.CurrentRow.Index == lstData.Count)
								SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
							bSorting = false;
							return;
						}
						TWND_ReLoad();
						grdTWND.CurrentCell =  grdTWND[0, 0];
						grdTWND.FirstDisplayedScrollingRowIndex = 0; 
						btnF11Disp.Text =  "元に戻す";
					}
				}
				else
				{
					// Any other result keeps the data but leaves sorted mode. Before that,
					// NowPackageType and LANCompeteCheck are consulted.
					Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);
					PackageType = Common.LANCompeteCheck();
					// Results -2 and -5 show their error, reload the form and close it.
					if (PackageType == -2)
					{
						Common.ErrMessage(801, ADX8Dlg.strPROGRNAME);
						TWND_FormLoading(null, null);
						this.Close();
					} 
					else if(PackageType == -5)
					{
						Common.ErrMessage(814, ADX8Dlg.strPROGRNAME);
						TWND_FormLoading(null, null);
						this.Close();
					}
					else
					{
						this.SortResetCheck();
						btnF11Disp.Text =  "並べ替え";
						// If the cursor was on the trailing blank row, it moves to row 0 before
						// the grid scrolls to nGrdRowIdx.
						if(grdTWND.CurrentRow.Index == lstData.Count)
						{
							grdTWND.CurrentCell =  grdTWND[0, 0];
							nGrdRowIdx = 0;
						}
						grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
					}


				}
			}

			bSorting = false;
			SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
			if(grdTWND.CurrentRow.Index == lstData.Count)
				SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
		}

		/// <summary>
		/// [F12]閉じる ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF12Disp_Click(System.Object sender,  System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// [F1]ﾍﾙﾌﾟ ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF1Input_Click(System.Object sender,  System.EventArgs e)
		{
			// If a function button holds focus, focus moves to Combo0 first so it is on an editor
			// while help is shown.
			if(btnF1Input.Focused == true || btnF2Input.Focused == true || btnF3Input.Focused == true
				|| btnF11Input.Focused == true || btnF12Input.Focused == true)
			{
				Combo0.Focus();
			}
			Common.LoadHelpFile(this, @"N\N010-22Dlg.htm");
		}

		/// <summary>
		/// [F2]変更 ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF2Input_Click(System.Object sender,  System.EventArgs e)
		{
			string strComboName;

			strComboName = Combo0.Name;
			// The input function bar is masked while the picker is open. The F2 button is disabled
			// separately, and the right-click menu item tracks it.
			SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
			btnF2Input.Enabled = false;
			//科目
			if(strLastFocusControl == strComboName)
			{
				strCurrentCbxKindData = Combo0.Text;
				Common.ShowN020Dialog(ref this.Combo0, nCbxKindID,  true, "科目", strCurrentCbxKindData, 16);
			}
			SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
		}

		/// <summary>
		/// [F3]削除 ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF3Input_Click(System.Object sender,  System.EventArgs e)
		{
			// The "other row" mark is toggled, the same as from the context menu. Then focus goes
			// back to whichever of the four editors had it last.
			PtbxHoka_Change();

			if(strLastFocusControl == Combo0.Name)
			{
				Combo0.Focus();
			}
			else if(this.strLastFocusControl == this.cTxtMoney.Name)
			{
				cTxtMoney.Focus();
			}
			else if(this.strLastFocusControl == this.imText0.Name)
			{
				imText0.Focus();
			}
			else if(this.strLastFocusControl == this.imText1.Name)
			{
				imText1.Focus();
			}
		}

		/// <summary>
		/// [F11]行着脱 ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF11Input_Click(System.Object sender,  System.EventArgs e)
		{
			
			// Only a row added by F7 has a placeholder to remove. Editing an existing row just
			// leaves input mode.
			if(this.bInsertRow)
			{
				grdTWND.SelectionChanged -= grdTWND_SelectionChanged;	// Mono：削除する行を選び直さない
				grdTWND.Rows.RemoveAt(nGrdRowIdx);
				grdTWND.SelectionChanged += grdTWND_SelectionChanged;
				Common.SetGridBackground(this.grdTWND, 1);
				bInsertRow = false;
				grdTWND.ClearSelection();
				this.SetSelectedRow(nGrdRowIdx);

				if(grdTWND.CurrentRow.Index == lstData.Count)
				{
					nGrdRowIdx =  grdTWND.CurrentRow.Index - 1;
					// This needs nGrdRowIdx to be at least 0. It steps back to the last real
					// record when the cursor lands on the trailing blank row.
					grdTWND.CurrentCell =  grdTWND.Rows[nGrdRowIdx].Cells[0];


					SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
				}

			}
			Common.SetDispMode(pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, 
				this.pnFunctionBarShift, pnMainFrame, this.grdTWND, this.lblF1, grbxTotalFrame);

			// When no records remain, the function bar is masked for an empty list.
			if(lstData.Count == 0)
			{
				SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
			}
		}

		/// <summary>
		/// [F12]入力終了 ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF12Input_Click(System.Object sender,  System.EventArgs e)
		{
			F22T objF22T = null;

			// Selecting the last combo item stops the save and opens the picker in add mode
			// (false), so a new item can be set first.
			if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
			{
				DialogResult result= MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK,  MessageBoxIcon.Asterisk); 
				if (result == DialogResult.OK || result == DialogResult.Cancel)
				{
					SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
						Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strCurrentCbxKindData, 16);
					SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
				}
				   // If focus is still on the combo box after the picker, the save is abandoned
				   // and focus returns to Combo0.
				   if(this.ActiveControl is ComboBox)
				   {
					   Combo0.Focus();
					   return;
				   }
			}

			if(!this.CheckInputData())
			{
				return;
			}
			nGrdRowIdx =  grdTWND.CurrentRow.Index;

			objF22T =  GetTInputData();
			// The trailing blank row is an append, and its line number comes from GetNewLineNo
			// with offset 0.
			if(nGrdRowIdx == lstData.Count)
			{
				objF22T.F22T_LineNo =  GetNewLineNo(0, nGrdRowIdx);
			}
			else
			{
				// F7 inserts between rows. nNewPosIdx 0 asks for a number before the current row,
				// and 1 for one after it.
				if(strLastFocusButton == btnF7Disp.Name)
				{
					if(nNewPosIdx == 0)
					{
						objF22T.F22T_LineNo = GetNewLineNo(-1, this.grdTWND.CurrentRow.Index);
					}
					if(nNewPosIdx == 1)
					{
						objF22T.F22T_LineNo = GetNewLineNo(1, this.grdTWND.CurrentRow.Index);
					}
					// && binds tighter than ||, so the nGrdRowIdx != 0 guard applies only to the
					// check against the previous row. A number equal to a neighbour's, or 0, is
					// set to 0 and the record goes into the list.
					if(nGrdRowIdx != 0 && objF22T.F22T_LineNo == lstData[nGrdRowIdx - 1].F22T_LineNo || objF22T.F22T_LineNo == lstData[nGrdRowIdx].F22T_LineNo || objF22T.F22T_LineNo == 0)
					{
						objF22T.F22T_LineNo = 0;
						lstData.Insert(nGrdRowIdx, objF22T);
					}
					List<F22T> lstTemp = lstData;
					// Duplicate neighbour numbers, a first row numbered 1, or a zeroed number all
					// trigger renumbering. The record is added to the list once, then everything
					// is rewritten. With the record at index 1 of four, it gets 200.
					if (nGrdRowIdx + 1 < lstData.Count && lstTemp[nGrdRowIdx].F22T_LineNo == lstTemp[nGrdRowIdx + 1].F22T_LineNo 
						|| nGrdRowIdx == 0 && lstTemp[nGrdRowIdx].F22T_LineNo == 1 
						||	nGrdRowIdx != 0 && lstTemp[nGrdRowIdx].F22T_LineNo == lstTemp[nGrdRowIdx - 1].F22T_LineNo ||
						objF22T.F22T_LineNo == 0)
					{
						if(objF22T.F22T_LineNo != 0)
						{
							lstData.Insert(nGrdRowIdx, objF22T);
						}
						AccOpt8BLL.F22T_BLL.DeleteData("F22T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
						for(int i = 0; i < lstTemp.Count; i++)
						{
							lstTemp[i].F22T_LineNo = (i + 1) * 100;
							AccOpt8BLL.F22T_BLL.InsertData(lstTemp[i]);
						}
						if(ADX8Dlg.nUtiwakeID != 22)
						 lstData = AccOpt8BLL.F22T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F22T");
						else
						 lstData = AccOpt8BLL.F22T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
					}
					else
					{
						// When the number is unique, only this one record is inserted.
						AccOpt8BLL.F22T_BLL.InsertData(objF22T);
					}

					AddGrdNewRow(objF22T, nGrdRowIdx);
					Common.SetDispMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, 
						this.pnFunctionBarShift, this.pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
					grdTWND.ClearSelection();
					this.grdTWND_SelectionChanged(grdTWND,  e);
					Common.SetGridBackground(this.grdTWND, 1);
					return;
				}

				// An edited row keeps its existing line number, so UpdateByLineNo below finds the
				// same record.
				objF22T.F22T_LineNo =  lstData[nGrdRowIdx].F22T_LineNo;
			}

			if (nGrdRowIdx == lstData.Count)
			{
				AccOpt8BLL.F22T_BLL.InsertData(objF22T);
				AddGrdNewRow(objF22T, nGrdRowIdx);
				// An append started from a display button other than F7 opens a new blank row, so
				// entry continues. F7 returns to display mode instead.
				if(strLastFocusButton != btnF7Disp.Name)
				{
					nGrdRowIdx++;
					InsertGridNewRow(nGrdRowIdx);
					InitInputData();
				}
				else
				{
					Common.SetDispMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, 
						this.pnFunctionBarShift, this.pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
				}
			}
			else if(strLastFocusButton == btnF2Disp.Name)
			{
				AccOpt8BLL.F22T_BLL.UpdateByLineNo(objF22T);
				UpdateCurRowData(objF22T);
			}
			
			if(bInsertRow)
			{
				bInsertRow = false;
			}
			grdTWND.ClearSelection();
			grdTWND_SelectionChanged(grdTWND,  e);
			Common.SetGridBackground(this.grdTWND, 1);
			// The editors are laid out again, because the grid height may have changed.
			InputControls_SizeChange();
		}

		/// <summary>
		/// [F5]科目変更 ボタンのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void btnF5Shift_Click(System.Object sender,  System.EventArgs e)
		{
			grdTWND.ClearSelection();
			// The total is zeroed and the old list is emptied before the reload. The label is
			// written only after DataToView has filled the grid.
			nTotalValue = 0;
			lstData.Clear();
			if(ADX8Dlg.nUtiwakeID != 22)
				lstData = AccOpt8BLL.F22T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F22T");
			else
				lstData = AccOpt8BLL.F22T_BLL.GetData(ADX8Dlg.nKDATNo, 22);

			// One extra row is the trailing blank entry row. For example, 5 records give 6 rows,
			// and row 5 is blank.
			grdTWND.RowCount = lstData.Count + 1;
			DataToView();
			nGrdRowIdx =  0;
			// The DataGridView indexer takes the column first. With both set to 0 this is the
			// first cell.
			grdTWND.CurrentCell =  grdTWND[nGrdRowIdx, 0];
			grdTWND_SelectionChanged(grdTWND, null);
			lblTotal.Text = string.Format("{0:N0}", nTotalValue);
		}

		/// <summary>
		/// Hokaメニューのクリックイベントです。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータを格納している EventArgs</param>
		private void Mnu_Hoka_Click(System.Object sender,  System.EventArgs e)
		{
			// The context menu leads to the same mark toggle as F3 in input mode, but it does not
			// restore focus.
			PtbxHoka_Change();
		}
        
	}
}
