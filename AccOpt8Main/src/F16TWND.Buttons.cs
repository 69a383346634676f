/*
 * Handlers for the function-key buttons and the pop-up calculator on a grid form that shows each
 * F16T record as a pair of grid rows, so a record index is always the grid row index divided by
 * two. Calculator results are rounded toward zero, formatted with group separators and written
 * back into one of seven amount boxes. F12 validates the inputs, builds an F16T from them and
 * either appends, inserts (renumbering every record when line numbers collide) or updates through
 * F16T_BLL, then refreshes the grid. The handlers share form state: strLastFocusControl,
 * strLastFocusButton, nGrdRowIdx, nNewPosIdx and lstData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Define;
using Common.Calculator;

namespace AccOpt8Main
{
	public partial class F16TWND : Form
	{
		/// <summary>
		/// Opens the calculator for the focused control. It is seeded with that control's value
		/// only when it is a CurrencyTextBox or FloatTextBox; otherwise it starts at 0 and the
		/// saved previous text stays empty.
		/// </summary>
		private void OpenCalculator()
		{
			string text = string.Empty;
			string text2 = string.Empty;
			double num = 0.0;
			bool flag = false;
			CalcForm calcForm = new CalcForm();
			calcForm.StartPosition = FormStartPosition.Manual;
			calcForm.Left = base.Location.X + ActiveControl.Right - 166;
			calcForm.Top = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height + base.Location.Y - 202;
			if (ActiveControl is ControlHelper.CurrencyTextBox || ActiveControl is ControlHelper.FloatTextBox)
			{
				text2 = ActiveControl.Text.ToString();
				// double.Parse(string) accepts group separators, so a formatted value such as
				// "1,234" parses where the comma is the current culture's group separator.
				num = double.Parse(ActiveControl.Text.ToString());
			}
			calcForm.strCalcInput = num.ToString();
			calcForm.bCheckInput = true;
			// Fields are written only when the dialog returns OK; cancelling leaves every box
			// untouched.
			if (calcForm.ShowDialog() == DialogResult.OK)
			{
				flag = true;
				text = calcForm.strCalcResult;
				switch (ActiveControl.Name)
				{
				case "cTxtMoney":
				{
					// Rounds toward zero: positive results are floored and the rest are ceiled, so
					// 12.7 gives 12 and -12.7 gives -12.
					double num5 = ((!(double.Parse(text) > 0.0)) ? Math.Ceiling(double.Parse(text)) : Math.Floor(double.Parse(text)));
					cTxtMoney.Text = string.Format("{0:N0}", num5);
					// N0 text longer than 14 characters is rejected. For example, 99,999,999,999
					// is exactly 14 characters and is kept, while 100,000,000,000 is 15 and is
					// replaced by the text the box had before.
					if (cTxtMoney.Text.Length > 14)
					{
						cTxtMoney.Text = text2;
					}
					break;
				}
				case "cTxtSyoyoC":
				{
					double num4 = ((!(double.Parse(text) > 0.0)) ? Math.Ceiling(double.Parse(text)) : Math.Floor(double.Parse(text)));
					cTxtSyoyoC.Text = string.Format("{0:N0}", num4);
					if (cTxtSyoyoC.Text.Length > 14)
					{
						cTxtSyoyoC.Text = text2;
					}
					break;
				}
				case "cTxtSyoyoCin":
				{
					double num3 = ((!(double.Parse(text) > 0.0)) ? Math.Ceiling(double.Parse(text)) : Math.Floor(double.Parse(text)));
					cTxtSyoyoCin.Text = string.Format("{0:N0}", num3);
					if (cTxtSyoyoCin.Text.Length > 14)
					{
						cTxtSyoyoCin.Text = text2;
					}
					break;
				}
				case "cTxtSyoyoR":
				{
					double num7 = ((!(double.Parse(text) > 0.0)) ? Math.Ceiling(double.Parse(text)) : Math.Floor(double.Parse(text)));
					cTxtSyoyoR.Text = string.Format("{0:N0}", num7);
					if (cTxtSyoyoR.Text.Length > 14)
					{
						cTxtSyoyoR.Text = text2;
					}
					break;
				}
				case "cTxtReturn":
				{
					double num2 = ((!(double.Parse(text) > 0.0)) ? Math.Ceiling(double.Parse(text)) : Math.Floor(double.Parse(text)));
					cTxtReturn.Text = string.Format("{0:N0}", num2);
					if (cTxtReturn.Text.Length > 14)
					{
						cTxtReturn.Text = text2;
					}
					break;
				}
				case "cTxtTotalOut":
				{
					double num6 = ((!(double.Parse(text) > 0.0)) ? Math.Ceiling(double.Parse(text)) : Math.Floor(double.Parse(text)));
					cTxtTotalOut.Text = string.Format("{0:N0}", num6);
					if (cTxtTotalOut.Text.Length > 14)
					{
						cTxtTotalOut.Text = text2;
					}
					break;
				}
				case "cTxtTaisyoku":
				{
					double num8 = ((!(double.Parse(text) > 0.0)) ? Math.Ceiling(double.Parse(text)) : Math.Floor(double.Parse(text)));
					cTxtTaisyoku.Text = string.Format("{0:N0}", num8);
					if (cTxtTaisyoku.Text.Length > 14)
					{
						cTxtTaisyoku.Text = text2;
					}
					break;
				}
				}
			}
			// Places the caret at the end of the new text. The flag is set only on the OK path.
			if (flag)
			{
				((TextBox)ActiveControl).Select(ActiveControl.Text.Length, 0);
				flag = false;
			}
		}

		/// <summary>
		/// Shift-bar calculator. Unlike OpenCalculator, it is not seeded, it targets the control
		/// named in strLastFocusControl rather than ActiveControl, and it resets overflowing
		/// results to "0" instead of restoring the old text.
		/// </summary>
		private void btnF8Shift_Click(object sender, EventArgs e)
		{
			SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);
			string text = string.Empty;
			CalcForm calcForm = new CalcForm();
			calcForm.StartPosition = FormStartPosition.Manual;
			calcForm.Location = new Point(Location.X + btnF8Shift.Location.X - 50, Location.Y + btnF8Shift.Location.Y + 50);
			CalcForm calcForm2 = calcForm;
			if (calcForm2.ShowDialog() == DialogResult.OK)
			{
				text = calcForm2.strCalcResult;
				// The rounding and the 14-character limit are the same as in OpenCalculator, e.g.
				// 1234.9 becomes "1,234".
				switch (strLastFocusControl)
				{
				case "cTxtMoney":
				{
					double num6 = ((!(double.Parse(text) > 0.0)) ? Math.Ceiling(double.Parse(text)) : Math.Floor(double.Parse(text)));
					cTxtMoney.Text = string.Format("{0:N0}", num6);
					if (cTxtMoney.Text.Length > 14)
					{
						cTxtMoney.Text = "0";
					}
					break;
				}
				case "cTxtSyoyoC":
				{
					double num5 = ((!(double.Parse(text) > 0.0)) ? Math.Ceiling(double.Parse(text)) : Math.Floor(double.Parse(text)));
					cTxtSyoyoC.Text = string.Format("{0:N0}", num5);
					if (cTxtSyoyoC.Text.Length > 14)
					{
						cTxtSyoyoC.Text = "0";
					}
					break;
				}
				case "cTxtSyoyoCin":
				{
					double num4 = ((!(double.Parse(text) > 0.0)) ? Math.Ceiling(double.Parse(text)) : Math.Floor(double.Parse(text)));
					cTxtSyoyoCin.Text = string.Format("{0:N0}", num4);
					if (cTxtSyoyoCin.Text.Length > 14)
					{
						cTxtSyoyoCin.Text = "0";
					}
					break;
				}
				case "cTxtSyoyoR":
				{
					double num3 = ((!(double.Parse(text) > 0.0)) ? Math.Ceiling(double.Parse(text)) : Math.Floor(double.Parse(text)));
					cTxtSyoyoR.Text = string.Format("{0:N0}", num3);
					if (cTxtSyoyoR.Text.Length > 14)
					{
						cTxtSyoyoR.Text = "0";
					}
					break;
				}
				case "cTxtReturn":
				{
					double num2 = ((!(double.Parse(text) > 0.0)) ? Math.Ceiling(double.Parse(text)) : Math.Floor(double.Parse(text)));
					cTxtReturn.Text = string.Format("{0:N0}", num2);
					if (cTxtReturn.Text.Length > 14)
					{
						cTxtReturn.Text = "0";
					}
					break;
				}
				case "cTxtTotalOut":
				{
					double num7 = ((!(double.Parse(text) > 0.0)) ? Math.Ceiling(double.Parse(text)) : Math.Floor(double.Parse(text)));
					cTxtTotalOut.Text = string.Format("{0:N0}", num7);
					if (cTxtTotalOut.Text.Length > 14)
					{
						cTxtTotalOut.Text = "0";
					}
					break;
				}
				case "cTxtTaisyoku":
				{
					double num = ((!(double.Parse(text) > 0.0)) ? Math.Ceiling(double.Parse(text)) : Math.Floor(double.Parse(text)));
					cTxtTaisyoku.Text = string.Format("{0:N0}", num);
					if (cTxtTaisyoku.Text.Length > 14)
					{
						cTxtTaisyoku.Text = "0";
					}
					break;
				}
				}
			}
			// Returns focus to the control that was active before the button press, found by name
			// through a recursive search of child controls.
			if (!string.IsNullOrEmpty(strLastFocusControl))
			{
				Controls.Find(strLastFocusControl, true)[0].Focus();
			}
			// Restores input or display layout according to whether the input panel is showing.
			if (pnInputFrame.Visible)
			{
				Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
			}
			else
			{
				Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame, CmdBnName_F82T.Height);
			}
		}

		private void btnF1Input_Click(object sender, EventArgs e)
		{
			// When focus sits on one of these function-bar buttons, it is moved to Combo1 before
			// the help page opens.
			if (btnF1Input.Focused || btnF2Input.Focused || btnF3Input.Focused || btnF11Input.Focused || btnF12Input.Focused)
			{
				Combo1.Focus();
			}
			Common.LoadHelpFile(this, "N\\N010-16Dlg.htm");
		}

		/// <summary>
		/// Opens the list-editing dialog only for whichever of Combo0, Combo1 or Combo2 was focused
		/// last, passing that combo's current text. The function bar is masked while the dialog is
		/// open.
		/// </summary>
		private void btnF2Input_Click(object sender, EventArgs e)
		{
			string name = Combo1.Name;
			string name2 = Combo0.Name;
			string name3 = Combo2.Name;
			SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
			btnF2Input.Enabled = false;
			if (strLastFocusControl == name2)
			{
				strCurrentCbxPostData = Combo0.Text;
				Common.ShowN020Dialog(ref Combo0, nCbxPostID, true, "役職名", strCurrentCbxPostData, 10);
			}
			if (strLastFocusControl == name)
			{
				strCurrentCbxJobData = Combo1.Text;
				Common.ShowN020Dialog(ref Combo1, nCbxJobID, true, "担当業務", strCurrentCbxJobData, 20);
			}
			if (strLastFocusControl == name3)
			{
				strCurrentCbxRelateData = Combo2.Text;
				Common.ShowN020Dialog(ref Combo2, nCbxRelateID, true, "代表者との関係", strCurrentCbxRelateData, 10);
			}
			SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
		}

		/// <summary>
		/// Cancels input. When the input came from the F7 button, the pending record pair at
		/// nGrdRowIdx/2 is discarded, and if the cursor is then past the last stored record it
		/// moves back to the previous pair.
		/// </summary>
		private void btnF11Input_Click(object sender, EventArgs e)
		{
			if (strLastFocusButton == btnF7Disp.Name)
			{
				DeleteGridData(nGrdRowIdx / 2);
				if (!(grdTWND.CurrentRow.Index / 2 < lstData.Count))
				{
					// Both branches land on the second row of the previous record's pair: row 6
					// gives 5, and row 7 gives 5 as well.
					if (grdTWND.CurrentRow.Index % 2 == 0)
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
			Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame, CmdBnName_F82T.Height);
			strLastFocusButton = string.Empty;
		}

		/// <summary>
		/// Saves the input row. index is the record position derived from the current grid row,
		/// e.g. row 7 gives record 3.
		/// </summary>
		private void btnF12Input_Click(object sender, EventArgs e)
		{
			nGrdRowIdx = grdTWND.CurrentRow.Index;
			int index = nGrdRowIdx / 2;
			// When the last item of a combo is selected, the user is told to define a new entry
			// and the list dialog opens. If the combo still has focus afterwards, input mode is
			// restored and nothing is saved.
			if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
			{
				DialogResult result = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				if (result == DialogResult.OK || result == DialogResult.Cancel)
				{
					SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
					Common.ShowN020Dialog(ref Combo0, nCbxPostID, false, "役職名", strCurrentCbxPostData, 10);
					SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
				}
				if (Combo0.Focused)
				{
					Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
					return;
				}
			}
			else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
			{
				DialogResult result2 = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				if (result2 == DialogResult.OK || result2 == DialogResult.Cancel)
				{
					SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
					Common.ShowN020Dialog(ref Combo1, nCbxJobID, false, "担当業務", strCurrentCbxJobData, 20);
					SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
				}
				if (Combo1.Focused)
				{
					Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
					return;
				}
			}
			else if (Combo2.SelectedIndex == Combo2.Items.Count - 1)
			{
				DialogResult result3 = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				if (result3 == DialogResult.OK || result3 == DialogResult.Cancel)
				{
					SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
					Common.ShowN020Dialog(ref Combo2, nCbxRelateID, false, "代表者との関係", strCurrentCbxRelateData, 10);
					SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
				}
				if (Combo2.Focused)
				{
					Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
					return;
				}
			}
			// CheckInputData shows its own messages and moves focus, so a false result simply
			// aborts the save.
			if (!CheckInputData())
			{
				return;
			}
			F16T inputData = GetTInputData();
			// Appending after the last record: GetNewLineNo derives the line number from the
			// record count.
			if (nGrdRowIdx / 2 == lstData.Count)
			{
				inputData.F16T_LineNo = GetNewLineNo(0, nGrdRowIdx / 2);
			}
			else
			{
				// The F7 path inserts before or after the record at index, depending on nNewPosIdx
				// (0 or 1). If the derived line number equals a neighbour's or is 0, it is zeroed
				// and the record is put into lstData here.
				if (strLastFocusButton == btnF7Disp.Name)
				{
					switch (nNewPosIdx)
					{
					case 0:
						inputData.F16T_LineNo = GetNewLineNo(-1, index);
						break;
					case 1:
						inputData.F16T_LineNo = GetNewLineNo(1, index);
						break;
					}
					if ((index != 0 && inputData.F16T_LineNo == lstData[index - 1].F16T_LineNo) || inputData.F16T_LineNo == lstData[index].F16T_LineNo || inputData.F16T_LineNo == 0)
					{
						inputData.F16T_LineNo = 0;
						lstData.Insert(index, inputData);
					}
					List<F16T> list = lstData;
					// Line numbers must be renumbered when the record now clashes with a
					// neighbour, when the first record already holds 1, or when the derived number
					// was zeroed. list refers to the same object as lstData, so the renumbering
					// changes the cached records themselves.
					if ((index + 1 < lstData.Count && list[index].F16T_LineNo == list[index + 1].F16T_LineNo) || (index == 0 && list[index].F16T_LineNo == 1) || (index != 0 && list[index].F16T_LineNo == list[index - 1].F16T_LineNo) || inputData.F16T_LineNo == 0)
					{
						// Skips the insert when the record was already added at the zeroing step
						// above, which avoids adding it twice.
						if (inputData.F16T_LineNo != 0)
						{
							lstData.Insert(index, inputData);
						}
						// Deletes every F16T row for this KDATNo and UtiwakeID, then reinserts
						// them in list order as 100, 200, 300, and so on. Three records become
						// 100, 200 and 300.
						F16T_BLL.DeleteData("F16T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
						int num = list.Count - 1;
						for (int i = 0; i <= num; i++)
						{
							list[i].F16T_LineNo = (i + 1) * 100;
							F16T_BLL.InsertData(list[i]);
						}
						// Reloads the cache from the database so that it matches the renumbered
						// rows.
						if (ADX8Dlg.nUtiwakeID == 16)
						{
							lstData = F16T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
						}
						else
						{
							lstData = F16T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F16T");
						}
					}
					else
					{
						// The derived line number is unique, so only the new record is inserted.
						F16T_BLL.InsertData(inputData);
					}
					AddGrdNewRowData(inputData, index);
					Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame, CmdBnName_F82T.Height);
					grdTWND.ClearSelection();
					grdTWND_SelectionChanged(grdTWND, e);
					Common.SetGridBackground(grdTWND, ROWLINENO);
					return;
				}
				// Editing an existing record keeps its stored line number so that UpdateByLineNo
				// can find it.
				inputData.F16T_LineNo = lstData[nGrdRowIdx / 2].F16T_LineNo;
			}
			// New record at the end. Outside the F7 path, the cursor advances three rows (for
			// example 4 to 7), a blank pair is added and the inputs are cleared so entry can
			// continue.
			if (index == lstData.Count)
			{
				F16T_BLL.InsertData(inputData);
				AddGrdNewRowData(inputData, index);
				if (strLastFocusButton != btnF7Disp.Name)
				{
					nGrdRowIdx++;
					nGrdRowIdx += 2;
					index++;
					InsertGridNewRow(index);
					InitInputData();
				}
				else
				{
					Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame, CmdBnName_F82T.Height);
				}
			}
			else if (strLastFocusButton == btnF2Disp.Name)
			{
				F16T_BLL.UpdateByLineNo(inputData);
				UpdateGridCurRowData(inputData);
			}
			// Refreshes the selection handler, the row striping and the current cell after any
			// save.
			grdTWND.ClearSelection();
			grdTWND_SelectionChanged(grdTWND, e);
			Common.SetGridBackground(grdTWND, ROWLINENO);
			grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
			InputControls_SizeChange();
		}

		/// <summary>
		/// Returns false when the save must stop. result stays true only while every combo, text
		/// box and amount is empty or zero, and then the user must confirm saving a blank line;
		/// answering No focuses Combo0.
		/// </summary>
		private bool CheckInputData()
		{
			bool result = true;
			if (Combo0.Text.Trim() != string.Empty || Combo1.Text.Trim() != string.Empty || Combo2.Text.Trim() != string.Empty || Combo3.Text.Trim() != string.Empty)
			{
				result = false;
			}
			if (!imText1.Text.Trim().Equals(string.Empty) || !imText0.Text.Trim().Equals(string.Empty))
			{
				result = false;
			}
			if (Convert.ToDecimal(cTxtMoney.Text) != 0m || Convert.ToDecimal(cTxtSyoyoC.Text) != 0m || Convert.ToDecimal(cTxtSyoyoCin.Text) != 0m || Convert.ToDecimal(cTxtSyoyoR.Text) != 0m || Convert.ToDecimal(cTxtReturn.Text) != 0m || Convert.ToDecimal(cTxtTotalOut.Text) != 0m || Convert.ToDecimal(cTxtTaisyoku.Text) != 0m)
			{
				result = false;
			}
			if (result && MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				Combo0.Focus();
				return false;
			}
			// Each of the six component amounts, but not cTxtMoney, is limited to 11 characters
			// once commas are removed. "123,456,789,012" becomes "123456789012", which is 12
			// characters, so the box is reset to "0" and focused.
			string text = cTxtSyoyoC.Text.Replace(",", string.Empty);
			if (text.Length > 11)
			{
				MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				cTxtSyoyoC.Text = "0";
				cTxtSyoyoC.Focus();
				return false;
			}
			text = cTxtSyoyoCin.Text.Replace(",", string.Empty);
			if (text.Length > 11)
			{
				MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				cTxtSyoyoCin.Text = "0";
				cTxtSyoyoCin.Focus();
				return false;
			}
			text = cTxtSyoyoR.Text.Replace(",", string.Empty);
			if (text.Length > 11)
			{
				MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				cTxtSyoyoR.Text = "0";
				cTxtSyoyoR.Focus();
				return false;
			}
			text = cTxtReturn.Text.Replace(",", string.Empty);
			if (text.Length > 11)
			{
				MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				cTxtReturn.Text = "0";
				cTxtReturn.Focus();
				return false;
			}
			text = cTxtTotalOut.Text.Replace(",", string.Empty);
			if (text.Length > 11)
			{
				MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				cTxtTotalOut.Text = "0";
				cTxtTotalOut.Focus();
				return false;
			}
			text = cTxtTaisyoku.Text.Replace(",", string.Empty);
			if (text.Length > 11)
			{
				MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				cTxtTaisyoku.Text = "0";
				cTxtTaisyoku.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds an F16T from the input controls and the current KDATNo/UtiwakeID. Tabs and line
		/// breaks are stripped from name and address, and trailing whitespace is trimmed.
		/// </summary>
		private F16T GetTInputData()
		{
			F16T f16T = new F16T();
			f16T.F16T_KDAT_No = ADX8Dlg.nKDATNo;
			f16T.F16T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID;
			f16T.F16T_Post = Combo0.Text;
			f16T.F16T_Job = Combo1.Text;
			f16T.F16T_Name = imText0.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty)
				.TrimEnd(Array.Empty<char>());
			f16T.F16T_Relate = Combo2.Text;
			f16T.F16T_Address = imText1.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty)
				.TrimEnd(Array.Empty<char>());
			f16T.F16T_Work = Combo3.Text;
			f16T.F16T_SyoyoCin = Convert.ToDecimal(cTxtSyoyoCin.Text);
			f16T.F16T_SyoyoC = Convert.ToDecimal(cTxtSyoyoC.Text);
			f16T.F16T_SyoyoR = Convert.ToDecimal(cTxtSyoyoR.Text);
			f16T.F16T_Return = Convert.ToDecimal(cTxtReturn.Text);
			f16T.F16T_TotalOut = Convert.ToDecimal(cTxtTotalOut.Text);
			f16T.F16T_Taisyoku = Convert.ToDecimal(cTxtTaisyoku.Text);
			// The total comes from five amounts and leaves out Taisyoku and the cTxtMoney box:
			// 100+200+0+50+0 gives 350 whatever Taisyoku holds.
			f16T.F16T_Money = f16T.F16T_SyoyoCin + f16T.F16T_SyoyoC + f16T.F16T_SyoyoR + f16T.F16T_Return + f16T.F16T_TotalOut;
			return f16T;
		}

		/// <summary>
		/// Works only in input mode. It briefly moves the current cell a few rows down so the grid
		/// scrolls them into view, then moves it back to the original row.
		/// </summary>
		private void ShowFocusedRows(int nBeforeCurrentRowIndex)
		{
			if (!pnFunctionBarInput.Visible)
			{
				return;
			}
			// Away from the end, even and odd rows both jump to the second row of the next pair:
			// row 4 goes to 7, and row 5 also goes to 7.
			if (nBeforeCurrentRowIndex < grdTWND.Rows.Count - 2)
			{
				if (nBeforeCurrentRowIndex % 2 == 0)
				{
					grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 3].Cells[0];
				}
				else
				{
					grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 2].Cells[0];
				}
			}
			else
			{
				// Near the end it uses the following row instead. With 10 rows, row 8 goes to 9
				// and then back to 8.
				grdTWND.CurrentCell = null;
				grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 1].Cells[0];
			}
			grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];
		}
	}
}
