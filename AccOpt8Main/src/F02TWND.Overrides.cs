/*
 * Part of the F02TWND form that turns the input panel into an F02T record, picks line numbers for
 * new rows between existing ones, and switches function-bar buttons by mode. It also handles keys,
 * mouse clicks and window messages for the record grid and the date and text boxes. GetNewLineNo
 * reads lstData and strLastFocusButton to place a new row's number between its neighbours. The
 * date boxes share undo text, a click counter and _timer: Click stores the caret position in Tag,
 * MouseDown counts clicks to select a date segment or the whole box, and a timer tick ends the
 * count. WndProc and ProcessCmdKey move focus from txtMaxByteLengthSubTextBox back to the control
 * named in strLastFocusControl, which MaskTextBox_Leave also sets.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AccOpt8Main.ControlHelper;
using System.Data;
using Common = AccOpt8Main.Common;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Define;
using System.Linq;
using static AccOpt8Main.Define.UtiwakeSho_Define;
using System.Data.SqlClient;
using static AccOpt8DAL.F02T;

namespace AccOpt8Main
{
	public partial class F02TWND : Form
	{
        #region メソッド
         
        #region 入力画面情報取得処理
        /// <summary>
        /// Builds an F02T from the current input controls and the open dialog's KDAT number and
        /// Utiwake ID. The free-text fields have tabs, LF and CR removed and trailing whitespace
        /// trimmed, so "abc\r\n  " becomes "abc".
        /// </summary>
        private F02T GetTInputData()
		{
			F02T objTInput = new F02T();

			objTInput.F02T_KDAT_No = ADX8Dlg.nKDATNo;
			objTInput.F02T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID;
			// The last-index flag follows whether ptbxHoka currently shows an image: true when it
			// has one, false when it is empty.
			if (ptbxHoka.Image == null)
			{
				objTInput.F02T_LastIndex = false;
			}
			else
			{
				objTInput.F02T_LastIndex = true;
			}

			objTInput.F02T_Kind = Combo0.Text;
			// The number field is read only in the R60301 format; in any other format an empty
			// string is stored.
			if (bR60301Format)
			{
				objTInput.F02T_Number = imText4.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
			}
			else
			{
				objTInput.F02T_Number = string.Empty;
			}
			objTInput.F02T_Drawer = imText0.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
			// Both dates go through Common.ConvertDateStringToNumber as YYYYMMDD, so the stored
			// values come from the masked text and not from a DateTime.
			objTInput.F02T_DrawDate = Common.ConvertDateStringToNumber(imMask0.Text, UtiwakeSho_Define.DateType.YYYYMMDD);
			objTInput.F02T_PayDate = Common.ConvertDateStringToNumber(imMask1.Text, UtiwakeSho_Define.DateType.YYYYMMDD);
			objTInput.F02T_Bank = Combo2.Text;
			objTInput.F02T_Branch = Combo1.Text;
			// Thousands separators are removed before conversion, so "1,234,500" becomes 1234500.
			// Convert.ToDecimal throws FormatException for text that is not a number, including an
			// empty box.
			objTInput.F02T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty));
			objTInput.F02T_Other1 = imText1.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
			objTInput.F02T_Other2 = imText2.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
			objTInput.F02T_Tekiyo = imText3.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();

			return objTInput;
		}
		#endregion
		#region ShowFocusedRows

		/// <summary>
		/// Takes the grid's current cell away from the row at nBeforeCurrentRowIndex and then puts
		/// it back, and does this only while the input function bar is visible. An even index jumps
		/// 3 rows down and an odd index jumps 2, so the cell always leaves the two-row pair it
		/// started in.
		/// </summary>
		private void ShowFocusedRows(int nBeforeCurrentRowIndex)
		{
			//入力・修正時にチェックすると、フォーカスはないのに行が選択された色になるので、ここで制御。
			if (pnFunctionBarInput.Visible)
			{
				// Rows near the bottom have no room for the +2 or +3 jump, so they clear the
				// current cell and step to the next row instead.
				if (nBeforeCurrentRowIndex < (grdTWND.Rows.Count - 2))
				{
					if ((nBeforeCurrentRowIndex % 2) == 0)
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
					//最後の行
					grdTWND.CurrentCell = null;
					grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 1].Cells[0];
				}
				// Sets the current cell back to the original row after the temporary move.
				grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];
			}
		}
		#endregion
		#region SetMaskFunctionBar

		/// <summary>
		/// Enables or disables function-bar buttons for one mode. A mode with no case leaves every
		/// button unchanged. The Select modes switch only F2 and F4 to F7, and the Input modes
		/// switch only F1, F2, F3, F11 and F12 on the input bar.
		/// </summary>
		private void SetMaskFunctionBar(FuncBarMaskMode mode)
		{
			switch (mode)
			{
				case UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode:
					btnF2Disp.Enabled = false;
					btnF4Disp.Enabled = false;
					btnF5Disp.Enabled = false;
					btnF6Disp.Enabled = false;
					btnF7Disp.Enabled = false;
					break;
				case UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode:
					btnF2Disp.Enabled = true;
					btnF4Disp.Enabled = true;
					btnF5Disp.Enabled = true;
					btnF6Disp.Enabled = true;
					btnF7Disp.Enabled = true;
					break;
				case UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode:
					btnF2Input.Enabled = false;
					btnF1Input.Enabled = false;
					btnF3Input.Enabled = false;
					btnF11Input.Enabled = false;
					btnF12Input.Enabled = false;
					break;
				case UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode:
					btnF2Input.Enabled = true;
					btnF1Input.Enabled = true;
					btnF3Input.Enabled = true;
					btnF11Input.Enabled = true;
					btnF12Input.Enabled = true;
					break;
				case UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:
					btnF5Shift.Enabled = false;
					break;
				case UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:
					btnF5Shift.Enabled = true;
					break;
				// In Copy mode F5 becomes the paste button and stays enabled while the other
				// display buttons are disabled. CopyUnMaskMode restores its "コピー" label.
				case UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:
					btnF2Disp.Enabled = false; //参照
					btnF3Disp.Enabled = false; //追加
					btnF4Disp.Enabled = false; //修正
					btnF5Disp.Text = "貼り付け";
					btnF5Disp.Enabled = true; //コピー
					btnF6Disp.Enabled = false; //移動
					btnF7Disp.Enabled = false; //セット
					btnF8Disp.Enabled = false; //挿入
					btnF9Disp.Enabled = false; //切出し
					btnF11Disp.Enabled = false; //全削
					btnF12Disp.Enabled = false; //終了
					break;
				case UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode:
					btnF2Disp.Enabled = true; //参照
					btnF3Disp.Enabled = true; //追加
					btnF4Disp.Enabled = true; //修正
					btnF5Disp.Text = "コピー";
					btnF5Disp.Enabled = true; //コピー
					btnF6Disp.Enabled = true; //移動
					btnF7Disp.Enabled = true; //セット
					btnF8Disp.Enabled = true; //挿入
					btnF9Disp.Enabled = true; //切出し
					btnF11Disp.Enabled = true; //全削
					btnF12Disp.Enabled = true; //終了
					break;
				// Move mode works like Copy mode but uses F6, and MoveUnMaskMode restores the "移動"
				// label.
				case UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode:
					btnF2Disp.Enabled = false; //参照
					btnF3Disp.Enabled = false; //追加
					btnF4Disp.Enabled = false; //修正
					btnF5Disp.Enabled = false; //コピー
					btnF6Disp.Text = "貼り付け";
					btnF6Disp.Enabled = true; //移動
					btnF7Disp.Enabled = false; //セット
					btnF8Disp.Enabled = false; //挿入
					btnF9Disp.Enabled = false; //切出し
					btnF11Disp.Enabled = false; //全削
					btnF12Disp.Enabled = false; //終了
					break;
				case UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode:
					btnF2Disp.Enabled = true; //参照
					btnF3Disp.Enabled = true; //追加
					btnF4Disp.Enabled = true; //修正
					btnF5Disp.Enabled = true; //コピー
					btnF6Disp.Text = "移動";
					btnF6Disp.Enabled = true; //移動
					btnF7Disp.Enabled = true; //セット
					btnF8Disp.Enabled = true; //挿入
					btnF9Disp.Enabled = true; //切出し
					btnF11Disp.Enabled = true; //全削
					btnF12Disp.Enabled = true; //終了
					break;
				// With no data, only Up, Add, Insert and End stay usable, because the other
				// actions need an existing row.
				case UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode:
					btnF1Disp.Enabled = true; //アップ
					btnF2Disp.Enabled = false; //参照
					btnF3Disp.Enabled = true; //追加
					btnF4Disp.Enabled = false; //修正
					btnF5Disp.Enabled = false; //コピー
					btnF6Disp.Enabled = false; //移動
					btnF7Disp.Enabled = false; //セット
					btnF8Disp.Enabled = true; //挿入
					btnF9Disp.Enabled = false; //切出し
					btnF11Disp.Enabled = false; //全削
					btnF12Disp.Enabled = true; //終了
					break;
				case UtiwakeSho_Define.FuncBarMaskMode.MaskAll:
					btnF1Disp.Enabled = false; //アップ
					btnF2Disp.Enabled = false; //参照
					btnF3Disp.Enabled = false; //追加
					btnF4Disp.Enabled = false; //修正
					btnF5Disp.Enabled = false; //コピー
					btnF6Disp.Enabled = false; //移動
					btnF7Disp.Enabled = false; //セット
					btnF8Disp.Enabled = false; //挿入
					btnF9Disp.Enabled = false; //切出し
					btnF11Disp.Enabled = false; //全削
					btnF12Disp.Enabled = false; //終了
					break;
				case UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode:
					btnF1Disp.Enabled = true; //アップ
					btnF2Disp.Enabled = true; //参照
					btnF3Disp.Enabled = true; //追加
					btnF4Disp.Enabled = true; //修正
					btnF5Disp.Enabled = true; //コピー
					btnF6Disp.Enabled = true; //移動
					btnF7Disp.Enabled = true; //セット
					btnF8Disp.Enabled = true; //挿入
					btnF9Disp.Enabled = true; //切出し
					btnF11Disp.Enabled = true; //全削
					btnF12Disp.Enabled = true; //終了
					break;
			}
		}

		#endregion
		#region GetNewLineNo

		/// <summary>
		/// 挿入or追加したい場所に行番号を振る
		/// </summary>
		/// <param name="nNewLinePos">追加する位置（上に追加 -1 下に追加 1 最後に追加 0）</param>
		/// <param name="nCurLine">挿入場所(行Index)</param>
		/// <returns></returns>
		private int GetNewLineNo(int nNewLinePos, int nCurLine)
		{
			// The result stays 0 when nNewLinePos is not -1, 1 or 0.
			int nLineNo = 0;
			// Limits nCurLine to the range 0 to lstData.Count, so Count means "after the last
			// row". The -1 and 1 branches read lstData[0] or later, so they expect at least one
			// row.
			if (nCurLine <= 0)
			{
				nCurLine = 0;
			}
			else if (nCurLine >= lstData.Count)
			{
				nCurLine = lstData.Count;
			}
			switch (nNewLinePos)
			{
				case -1: //up
					if (nCurLine <= 0)
					{
						// Inserting above the first row halves its number: with 100 first, the new
						// row gets 50.
						nLineNo = lstData[0].F02T_LineNo / 2;
					}
					else
					{
						if (lstData.Count == 1)
						{
							nLineNo = lstData[0].F02T_LineNo / 2;
						}
						else
						{
							if (nCurLine == lstData.Count)
							{
								// When the index has been limited to Count, the midpoint of the
								// last two rows is used: with 200 and 300 last, the result is 250.
								nLineNo = (lstData[nCurLine - 1].F02T_LineNo + lstData[nCurLine - 2].F02T_LineNo) / 2;
							}
							else
							{
								// Midpoint of the row and the one above it, using integer
								// division. With 100 and 200 the result is 150, and with 100 and
								// 101 the result truncates to 100.
								nLineNo = (lstData[nCurLine].F02T_LineNo + lstData[nCurLine - 1].F02T_LineNo) / 2;
							}
						}
					}
					break;
				case 1: //down
					// At or past the last row, the new row goes below it. Without a preceding F7
					// set, that is the last number plus 100, so 300 becomes 400.
					if (nCurLine >= lstData.Count - 1)
					{
						if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible && lstData.Count > 1)
						{
							//直前にF7セットを行なった場合は、
							//nCurLineが全データカウント数より大きくなってしまうためその上の２行から次の行番号を算出する
							//（本当に最後の行番号から算出すると、それはF7のセットをした時の１行下になるため）
							nLineNo = (lstData[lstData.Count - 1].F02T_LineNo + lstData[lstData.Count - 2].F02T_LineNo) / 2;
						}
						else
						{
							nLineNo = (lstData[lstData.Count - 1].F02T_LineNo) + 100;
						}
					}
					else
					{
						if (lstData.Count == 1)
						{
							nLineNo = (lstData[0].F02T_LineNo) + 100;
						}
						else
						{
							if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible)
							{
								//直前にF7セットを行なった場合は、
								//nCurLineが上に１行ずれてしまっているためnCurLineは自身、nCurLine+1は１個下
								nLineNo = (lstData[nCurLine - 1].F02T_LineNo + lstData[nCurLine].F02T_LineNo) / 2;
							}
							else
							{
								// Midpoint of the current row and the next: with 100 at nCurLine
								// and 200 below it, the result is 150.
								nLineNo = (lstData[nCurLine].F02T_LineNo + lstData[nCurLine + 1].F02T_LineNo) / 2;
							}
						}
					}
					break;
				case 0: //last
					// When the index is limited to 0, the number is fixed at 100 whatever lstData
					// holds. Otherwise it is the last number plus 100.
					if (nCurLine <= 0)
					{
						nLineNo = 100;
					}
					else
					{
						nLineNo = (lstData[lstData.Count - 1].F02T_LineNo) + 100;
					}
					break;
			}
			return nLineNo;
		}
		#endregion
		#endregion
		#region イベント
		#region Button_Paint
		/// <summary>
		/// Passes painting to Common.ButtonPaint. The sender is cast to Button, so this handler can
		/// only be attached to Button controls.
		/// </summary>
		private void Button_Paint(object sender, PaintEventArgs e)
		{
			Common.ButtonPaint(e, (Button)sender);
		}
		#endregion
		#region MaskTextBox_Enter
		private void MskTextBox_Enter(object sender, EventArgs e)
		{
			// Keeps the text on entry so that MaskTextBox_TextChanged can tell whether it was
			// edited.
			sSaveUndoDateYearInfo = ((MaskedTextBox)sender).Text;
			if (!bIgnoreEvent)
			{
				if (ADX8Dlg.bWareki)
				{
					// The selection is posted with BeginInvoke so that it runs after focus
					// handling has placed the caret. With the Japanese era setting, the first
					// character (the era) is selected; otherwise the four-digit year is selected.
					this.BeginInvoke(new MethodInvoker(() =>
					{
						((MaskedTextBox)sender).Select(0, 1);
					}));
				}
				else
				{
					this.BeginInvoke(new MethodInvoker(() =>
					{
						((MaskedTextBox)sender).Select(0, 4);
					}));
				}                
            }
		}
		#endregion
		#region MaskTextBox_Leave
		/// <summary>
		/// Resets the per-box editing state when focus leaves and records this box as the last
		/// focused control, which WndProc and ProcessCmdKey use to return focus.
		/// </summary>
		private void MaskTextBox_Leave(object sender, EventArgs e)
		{
			//再度入力中に入った際には先頭を選択する。
			bFirstClickTextBox = true;
			strLastFocusControl = ((MaskedTextBox)sender).Name;
			bCheckClick = false;
			sSaveUndoDateYearInfo = ((MaskedTextBox)sender).Text;
            sSaveUndoEditDateYearInfo = string.Empty;
            bTextChange = false;
        }
        #endregion
        #region MaskTextBoxTextChanged
        private void MaskTextBox_TextChanged(object sender, EventArgs e)
        {
            // Flags a change only when a saved text exists and differs. If the saved text is
            // empty, no edit is flagged.
            if (!(((MaskedTextBox)sender).Text.Equals(sSaveUndoDateYearInfo)) && !(string.IsNullOrEmpty(sSaveUndoDateYearInfo)))
            {
                bTextChange = true;
            }
        }
        #endregion
        #region EditDateMaskCharacter
        /// <summary>
        /// Splits at '.' and '/', moves spaces to the end of each part, and joins the parts without
        /// separators. For "2024/ 1/ 5" the parts "2024", " 1" and " 5" become "2024", "1 " and "5
        /// ", giving "20241 5 ".
        /// </summary>
        private string EditDateMaskCharacter(string strSource)
        {
            string[] strTexts = strSource.Split(new char[] { '.', '/' });
            for (int i = 0; i < strTexts.Length; i++)
            {
                strTexts[i] = SortCharacter(strTexts[i]);
            }

            string strResult = string.Empty;
            for (int i = 0; i < strTexts.Length; i++)
            {
                strResult += strTexts[i];
            }
            return strResult;
        }
        #endregion
        #region SortCharacter
        /// <summary>
        /// Removes every space and pads the end back to the original length, so " 1" becomes "1 "
        /// and "  " stays "  ".
        /// </summary>
        private string SortCharacter(string strSource)
        {
            string strResult = strSource;
            strResult = strResult.Replace(" ", string.Empty);
            for (int i = strResult.Length; i < strSource.Length; i++)
            {
                strResult += " ";
            }
            return strResult;
        }
        #endregion
        #region FillZeroDate
        /// <summary>
        /// Turns any one- or two-character date part that trims to "0" into "00". It then writes
        /// the parts back without separators, so "2024/0 /05" becomes "20240005".
        /// </summary>
        private void FillZeroDate(MaskedTextBox txt)
        {
            string strTargetDate = txt.Text;
            string[] strArrayTargetDate = strTargetDate.Split(new char[] { '.', '/' });
            for (int i = 0; i < strArrayTargetDate.Length; i++)
            {
                if (strArrayTargetDate[i].Length <= 2)
                {
                    if (strArrayTargetDate[i].TrimEnd() == "0")
                    {
                        strArrayTargetDate[i] = "00";
                    }
                }
            }

            string strResultTargetDate = string.Empty;
            for (int i = 0; i < strArrayTargetDate.Length; i++)
            {
                strResultTargetDate += strArrayTargetDate[i];
            }
            txt.Text = strResultTargetDate;
        }
        #endregion
        #region DateTimeTextBoxClick
        /// <summary>
        /// Stores the caret position in Tag. MaskedTextBox_MouseDown reads it on the second click,
        /// because a button press fires MouseDown before Click.
        /// </summary>
        private void MskTextBox_Click(object sender, EventArgs e)
        {
            ((MaskedTextBox)sender).Tag = ((MaskedTextBox)sender).SelectionStart;
        }
		#endregion
		#region DateTimeTextBoxMouseDown
		/// <summary>
		/// Counts left clicks in a 500 ms window. Right clicks are ignored and leave the count
		/// unchanged.
		/// </summary>
		private void MaskedTextBox_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				return;
			}
			_timer.Stop();
			_clicks++;
			if (_clicks == 2)
			{
				string strDate = ((MaskedTextBox)sender).Text;
				int iSelectIndex;
				// If Tag does not parse, the index stays 0. A position past the end is moved to
				// the last character before indexing.
				int.TryParse(((MaskedTextBox)sender).Tag.ToString(), out iSelectIndex);
				if (iSelectIndex >= strDate.Length)
				{
					iSelectIndex = strDate.Length - 1;
				}
				// Clicking a separator selects just that character.
				if (strDate[iSelectIndex] == '.' || strDate[iSelectIndex] == '/')
				{
					//区切りを含んでいる
					((MaskedTextBox)sender).Select(iSelectIndex, 1);
					return;
				}
				//選択すべき項目
				if (iSelectIndex < 4)
				{
					if (!ADX8Dlg.bWareki)
					{
						//西暦
						((MaskedTextBox)sender).Select(0, 4);
					}
					else
					{
						//和暦
						if (iSelectIndex < 1)
						{
							((MaskedTextBox)sender).Select(0, 1);
						}
						else //1 2
						{
							((MaskedTextBox)sender).Select(2, 2);
						}
					}
				}
				else if (iSelectIndex < 7)
				{
					//月
					((MaskedTextBox)sender).Select(5, 2);
				}
				else
				{
					//日
					((MaskedTextBox)sender).Select(8, 2);
				}
				_timer.Stop();
			}
			else if (_clicks == 3)
			{
				//全選択にしたい
				((MaskedTextBox)sender).SelectAll();
				_timer.Stop();
			}

			// Every press restarts the 500 ms window. The Tick handler is removed before it is
			// added, so it stays attached only once however many clicks arrive.
			_timer.Interval = 500; //確認してダブル＋トリプルならOK
			_timer.Start();
			_timer.Tick -= MaskedTextBoxTimer_Tick;
			_timer.Tick += MaskedTextBoxTimer_Tick;
		}

		/// <summary>
		/// Ends a click run: the count goes back to 0, except just after a double click, when it
		/// moves on to 3.
		/// </summary>
		private void MaskedTextBoxTimer_Tick(object s, EventArgs t)
		{
			_timer.Stop();
			if (_clicks == 2)
			{
				_clicks++;
			}
			else
			{
				_clicks = 0;
			}
		}
		#endregion
		#region grdTWND_KeyDown
		/// <summary>
		/// Handles paging and Ctrl+arrow jumps for a grid where each record uses two rows.
		/// nShowRowCount is the number of fully visible records minus one, and jumps move twice
		/// that many rows within 0 to RowCount-1. For example, with six records visible and the
		/// selection at row 20, Page Down targets min(RowCount-1, 30).
		/// </summary>
		private void grdTWND_KeyDown(object sender, KeyEventArgs e)
		{
			int nShowRowCount =
				Common.GetNumRowFullDisplay(this.grdTWND.Height - this.grdTWND.ColumnHeadersHeight,
				this.grdTWND.RowTemplate.Height * 2) - 1;

			// Uses the first selected row as the start, so at least one row must be selected.
			int nIdx = this.grdTWND.SelectedRows[0].Index;
			int nLastCount = Math.Min(this.grdTWND.RowCount - 1, nIdx + nShowRowCount * 2);
			int nFirstCount = Math.Max(0, nIdx - nShowRowCount * 2);

            switch (e.KeyCode)
			{
				case Keys.PageUp:
					{
						// bUpDownPage is true only while the selection moves, and it is set back
						// to false before the current cell changes.
						bUpDownPage = true;
						nJumpGrdRowIdx = nFirstCount;
						grdTWND.ClearSelection();

						SetSelectedRow(nFirstCount);

						// SelectedRows[1] is read as well, so SetSelectedRow is expected to select
						// the record's two rows. If either row is not fully visible, the upper one
						// becomes the first displayed row.
						if (!((Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
							&& (Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))))
						{
							if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
							{
								grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
							}
							else
							{
								grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
							}
						}
						bUpDownPage = false;
						// Puts the current cell on the row held in nGrdRowIdx. SuppressKeyPress
						// then stops the grid's own paging from running as well.
						grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
						e.SuppressKeyPress = true;
						break;
					}

				case Keys.PageDown:
					{
						bUpDownPage = true;
						nJumpGrdRowIdx = nLastCount;
						grdTWND.ClearSelection();

						SetSelectedRow(nLastCount);


						if (!((Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
							&& (Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))))
						{
							if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
							{
								grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
							}
							else
							{
								grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
							}
						}
						bUpDownPage = false;
						grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
						e.SuppressKeyPress = true;
						break;
					}

				// Ctrl+Up and Ctrl+Down repeat the Page Up and Page Down steps. Plain Up and Down
				// fall through to the grid's default handling.
				case Keys.Up:
					if (e.Control)
					{
						bUpDownPage = true;
						nJumpGrdRowIdx = nFirstCount;
						grdTWND.ClearSelection();

						SetSelectedRow(nFirstCount);


						if (!((Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
							&& (Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))))
						{
							if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
							{
								grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
							}
							else
							{
								grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
							}
						}
						bUpDownPage = false;
						grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
						e.SuppressKeyPress = true;
					}
					break;

				case Keys.Down:
					if (e.Control)
					{
						bUpDownPage = true;
						nJumpGrdRowIdx = nLastCount;
						grdTWND.ClearSelection();

						SetSelectedRow(nLastCount);


						if (!((Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
							&& (Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))))
						{
							if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
							{
								grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
							}
							else
							{
								grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
							}
						}
						bUpDownPage = false;
						grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
						e.SuppressKeyPress = true;
					}
					break;
			}
		}
		#endregion

		#endregion
		#region WndProc
		/// <summary>
		/// WM_LBUTTONDOWN・WM_NCLBUTTONDOWN・WM_PARENTNOTIFYでサブテキストボックスの外がクリックされた場合、
		/// 直前のテキストボックスにフォーカスを戻す
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
		{
			// The second if is the body of the first, so the check runs only for a left press in
			// the client or non-client area, or a child's left press reported through
			// WM_PARENTNOTIFY. A press outside the sub text box while it has focus selects all
			// text in the last focused box. Controls.Find is indexed at [0] and the result cast to
			// MaxByteLengthTextBox, so that name must find such a control.
			if((m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN) || (m.Msg == WM_PARENTNOTIFY && (int)m.WParam == WM_LBUTTONDOWN))
            if (!(this.txtMaxByteLengthSubTextBox.ClientRectangle.Contains(this.txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position))))
			{
				if (this.txtMaxByteLengthSubTextBox.Focused)
				{
					this.Controls.Find(strLastFocusControl, true)[0].Focus();
					((MaxByteLengthTextBox)(this.Controls.Find(strLastFocusControl, true)[0])).SelectAll();
				}
			}
			// The message is always passed on, so the click itself still happens after focus has
			// moved.
			base.WndProc(ref m);
		}
        #endregion
		#region ProcessCmdKey
		/// <summary>
		/// Key handling changes only while the sub text box has focus. In all other cases the key
		/// goes straight to the base class.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{

			if (txtMaxByteLengthSubTextBox.Focused)
			{
				switch (keyData)
				{
					// Tab and Shift+Tab first return focus to the last control and then let the
					// base class move on from there.
					case Keys.Tab | Keys.Shift:
						this.Controls.Find(strLastFocusControl, true)[0].Focus();
						return base.ProcessCmdKey(ref msg, keyData);
					case Keys.Tab:
						this.Controls.Find(strLastFocusControl, true)[0].Focus();
						return base.ProcessCmdKey(ref msg, keyData);
					// Escape returns focus and is consumed. If bMaxByteLengthTextBoxIsChange is
					// set, the caret goes to the start; otherwise all text is selected.
					case Keys.Escape:
					case Keys.Escape | Keys.Shift:
						this.Controls.Find(strLastFocusControl, true)[0].Focus();
						if (bMaxByteLengthTextBoxIsChange)
						{
							((MaxByteLengthTextBox)(this.Controls.Find(strLastFocusControl, true)[0])).SelectionStart = 0;
						}
						else
						{
							((MaxByteLengthTextBox)(this.Controls.Find(strLastFocusControl, true)[0])).SelectAll();
						}
						return true;
					// Enter is consumed and copies the sub box's caret position to the control
					// named by strFocusBeforeLastFocusControl. That name can differ from the one
					// that receives focus.
					case Keys.Enter:
						this.Controls.Find(strLastFocusControl, true)[0].Focus();
						((MaxByteLengthTextBox)(this.Controls.Find(strFocusBeforeLastFocusControl, true)[0])).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
						return true;
					default:
						return base.ProcessCmdKey(ref msg, keyData);
				}
			}
			else
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}

		}
		#endregion

		/// <summary>
		/// Gives the combo box focus when its list opens and sets bDropdown.
		/// </summary>
		private void cbxDropDown(object sender, EventArgs e)
		{
			((ComboBox)sender).Focus();
			bDropdown = true;
		}

		/// <summary>
		/// Closes the input context menu when the accelerator key belongs to a disabled item. Other
		/// keys keep the menu open.
		/// </summary>
		private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.I:
					if (mnu_CbxEdit.Enabled == false)
					{
						cntxtInputRightMenu.Close();
					}

					break;

				case Keys.O:
					if (mnu_Hoka.Enabled == false)
					{
						cntxtInputRightMenu.Close();
					}

					break;
			}
		}

		#region cntxtGridRightMenu_PreviewKeyDown
		/// <summary>
		/// Closes the grid context menu when a checked accelerator's item is disabled. Keys with an
		/// empty case, or no case, leave the menu open whatever the state of their item.
		/// </summary>
		private void cntxtGridRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.A://追加
					if (mnu_ADD.Enabled == false)
					{
						cntxtGridRightMenu.Close();
					}
					break;
				case Keys.B://挿入
					break;
				case Keys.C://貼付
					if (mnu_COPY.Enabled == false)
					{
						cntxtGridRightMenu.Close();
					}
					break;
				case Keys.D://削除
					if (mnu_DELETE.Enabled == false)
					{
						cntxtGridRightMenu.Close();
					}
					break;
				case Keys.E://修正
					if (mnu_UPDATE.Enabled == false)
					{
						cntxtGridRightMenu.Close();
					}
					break;
				case Keys.F://参照
					break;
				case Keys.G://切離し
					break;
				case Keys.H://ﾐﾆ集
					break;
				case Keys.I://挿入
					if (mnu_INSERT.Enabled == false)
					{
						cntxtGridRightMenu.Close();
					}
					break;
				case Keys.M://移動
					if (mnu_MOVE.Enabled == false)
					{
						cntxtGridRightMenu.Close();
					}
					break;
				case Keys.N://ﾘｾｯﾄ
					break;
				case Keys.O://ｺﾋﾟｰ
					break;
				case Keys.P://印刷
					if (mnu_PRINT.Enabled == false)
					{
						cntxtGridRightMenu.Close();
					}
					break;
				case Keys.Q://集計
					break;
				case Keys.R://全削
					if (mnu_RESET.Enabled == false)
					{
						cntxtGridRightMenu.Close();
					}
					break;
				case Keys.S://整列
					if (mnu_SORT.Enabled == false)
					{
						cntxtGridRightMenu.Close();
					}
					break;
				case Keys.T://ﾐﾆ集
					if (mnu_MINITOTAL.Enabled == false)
					{
						cntxtGridRightMenu.Close();
					}
					break;
				case Keys.U://修正
					break;
				case Keys.V://ｾｯﾄ
					if (mnu_SET.Enabled == false)
					{
						cntxtGridRightMenu.Close();
					}
					break;
			}
		}
        #endregion
        #region TWND_Move
        #region サブ画面の最大化の制御
        /// <summary>
        /// Recomputes the size limit on every move, so maximizing on another monitor uses that
        /// monitor's working area.
        /// </summary>
        private void TWND_Move(object sender, EventArgs e)
		{
			//最大化時にタスクバーを侵食してしまうのを防止
			this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
		}
        #endregion
        #endregion
        #region Dispose
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
		{
			// 破棄中（Mono は選択を解除して SelectionChanged を起こす）に行を選択し直さない
			grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
			// The handler is removed before components and the base form are disposed, so
			// selection changes during teardown no longer reach grdTWND_SelectionChanged.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        # endregion
    }
}
