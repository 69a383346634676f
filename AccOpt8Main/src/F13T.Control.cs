/*
 * Handles the function-bar, keyboard and mouse events of the F13TWND form, which lists F13T
 * records in grdTWND with two grid rows per record. btnF12Input_Click is the save path: it first
 * sends the combo boxes' last entry to the N020 dialog, then calls CheckInputData, builds a record
 * with GetTInputData, picks its line number with GetNewLineNo and writes through F13T_BLL before
 * refreshing the grid. Line numbers are kept 100 apart so an inserted record can take the midpoint
 * of its neighbours; when no gap is left, every row is deleted and re-inserted with fresh numbers.
 * The handlers share form state: lstF13TData, nGrdRowIdx, nNewPosIdx and strLastFocusButton drive
 * the save branches, and strLastFocusControl names the text box that focus returns to from
 * txtMaxByteLengthSubTextBox.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using AccOpt8DAL;
using AccOpt8BLL;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;
using UtiwakeSho_Define = AccOpt8Main.Define.UtiwakeSho_Define;

namespace AccOpt8Main
{
	public partial class F13TWND
	{
		#region ファンクションバーボタン押下 イベント

		/// <summary>
		/// F12 ボタン押下 イベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータが格納されているオブジェクト</param>
		/// <remarks>
		/// 名前     : btnF12Input_Click<br />
		/// 機能概要 : ボタン押下時に発生する<br />
		/// 引数     : ＠param name="sender"イベント発生元<br />
		///            ＠param name="e"イベントデータが格納されているオブジェクト<br />
		/// 戻り値   : なし<br />
		/// 制作日   : 2014/04/15<br />
		/// 更新日   : 2014/05/12<br />
		/// </remarks>
		private void btnF12Input_Click(object sender, EventArgs e)
		{
			// Each record takes two grid rows, so the record index is the grid row index halved,
			// e.g. grid row 5 gives record 2.
			nGrdRowIdx = grdTWND.CurrentRow.Index;
			int nLineNoIdx = nGrdRowIdx / 2;
			F13T inputData = null;

			// Picking the last entry of Combo0 opens the N020 dialog for the 種類 list instead of
			// saving; Combo1 is checked only when Combo0 is not on its last entry.
			if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
			{
				DialogResult dr = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// The box has only an OK button, and both results are accepted, so the dialog
				// opens however the box is closed.
				if (dr == DialogResult.OK || dr == DialogResult.Cancel)
				{
					// マスクモード設定
					SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
					// N050表示
					Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "種類", strCurrentCbxKindData, 16);
					// アンマスクモード設定
					SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
				}
				// If Combo0 still has focus after the dialog, the input layout is restored and the
				// handler stops without checking or saving anything.
				if (Combo0.Focused)
				{
					Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

					return;
				}
			}
			else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
			{
				DialogResult dr = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				if (dr == DialogResult.OK || dr == DialogResult.Cancel)
				{
					// マスクモード設定
					SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
					// N050表示
					Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係", strCurrentCbxRelateData, 10);
					// アンマスクモード設定
					SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
				}
				if (Combo1.Focused)
				{
					Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

					return;
				}//if_end
			}//if_end

			//入力データ整合性チェック
			if (!CheckInputData())
			{
				// CheckInputData has already shown its message and moved focus, so this path just
				// ends with nothing written.
				return;
			}//if_end

			// GetTInputData leaves F13T_LineNo unset; each branch below gives the record its line
			// number.
			inputData = GetTInputData();
			// A record index equal to the list count means the cursor is on the blank row after
			// the last record, so GetNewLineNo(0, …) gives the last number plus 100, or 100 when
			// the list is empty.
			if (nGrdRowIdx / 2 == lstF13TData.Count)
			{
				inputData.F13T_LineNo = GetNewLineNo(0, nGrdRowIdx / 2);
			}
			else
			{
				//登録後、表示ボタン押下した時
				if (strLastFocusButton == btnF7Disp.Name)
				{
					//挿入位置が前の場合
					if (nNewPosIdx == 0)
					{
						// nNewPosIdx 0 inserts before the current record and 1 inserts after it;
						// both take a midpoint from GetNewLineNo.
						inputData.F13T_LineNo = GetNewLineNo(-1, nLineNoIdx);
					}
					else if (nNewPosIdx == 1)
					{//挿入位置が後の場合
						inputData.F13T_LineNo = GetNewLineNo(1, nLineNoIdx);
					}
					// The computed number is kept only if it is nonzero and differs from both the
					// record above and the current record. Otherwise it is set to 0 and the record
					// goes into the list at nLineNoIdx now, ahead of the renumbering below.
					// Example: neighbours 100 and 101 average to 100 under integer division, which
					// equals the record above.
					if (!((nLineNoIdx == 0 || inputData.F13T_LineNo != lstF13TData[nLineNoIdx - 1].F13T_LineNo) &&
						 inputData.F13T_LineNo != lstF13TData[nLineNoIdx].F13T_LineNo) || inputData.F13T_LineNo == 0)
					{
						inputData.F13T_LineNo = 0;
						lstF13TData.Insert(nLineNoIdx, inputData);
					}

					// lstData refers to the same list object as lstF13TData, so the inserts and
					// renumbering below change the shared list.
					List<F13T> lstData = lstF13TData;

					// The full renumbering is taken when the gap is used up: the record at
					// nLineNoIdx shares its number with a neighbour, the first record already sits
					// at 1, or the new number was set to 0.
					if ((nLineNoIdx + 1 < lstF13TData.Count && lstData[nLineNoIdx].F13T_LineNo == lstData[nLineNoIdx + 1].F13T_LineNo) ||
						(nLineNoIdx == 0 && lstData[nLineNoIdx].F13T_LineNo == 1) ||
						(nLineNoIdx != 0 && lstData[nLineNoIdx].F13T_LineNo == lstData[nLineNoIdx - 1].F13T_LineNo) || inputData.F13T_LineNo == 0)
					{
						// A record whose number was set to 0 was already inserted above; only a
						// nonzero one is inserted here, so it is not added twice.
						if (inputData.F13T_LineNo != 0)
						{
							lstData.Insert(nLineNoIdx, inputData);
						}
						// All rows for this KDATNo and UtiwakeID are deleted and then written back
						// in list order as 100, 200, 300 and so on, which restores the 100 gaps.
						// inputData is one of the list entries, so it gets its new number before
						// it reaches the grid.
						F13T_BLL.DeleteData("F13T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
						for (int iLoopCnt = 0; iLoopCnt < lstData.Count; iLoopCnt++)
						{
							lstData[iLoopCnt].F13T_LineNo = (iLoopCnt + 1) * 100;
							F13T_BLL.InsertData(lstData[iLoopCnt]);
						}

						// The list is reloaded from the store so that later steps see the stored
						// rows: UtiwakeID 13 uses GetData and every other ID uses
						// GetDataByTableName with "F13T".
						if (ADX8Dlg.nUtiwakeID != 13)
						{
							lstF13TData = F13T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F13T");
						}
						else
						{
							lstF13TData = F13T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
						}//if_end

					}
					else
					{
						// A free number was found, so only the new record is written and every
						// other record keeps its number.
						F13T_BLL.InsertData(inputData);
					}   // if_end

					//グリッドへの表示
					AddGrdNewRowData(inputData, nLineNoIdx);

					// 表示モード設定
					Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
					// The selection is cleared and the selection-change handler is called
					// directly, so its work runs for the cleared state.
					grdTWND.ClearSelection();
					grdTWND_SelectionChanged(grdTWND, e);

					Common.SetGridBackground(grdTWND, 2);

					// The insert path ends here and skips the row positioning at the end of the
					// method.
					return;
				}
				else
				{
					// Editing an existing record keeps its stored line number, which
					// UpdateByLineNo below uses to find the row.
					inputData.F13T_LineNo = lstF13TData[nGrdRowIdx / 2].F13T_LineNo;
				}//if_end
			}//if_end

			//新規行追加か
			if (nLineNoIdx == lstF13TData.Count)
			{
				F13T_BLL.InsertData(inputData);

				//グリッドへの表示
				AddGrdNewRowData(inputData, nLineNoIdx);

				//登録後、表示ボタン押下した時
				if (strLastFocusButton != btnF7Disp.Name)
				{
					// Unless F7 was the last button, the row and record indexes move past the
					// appended record, a blank grid row is inserted, and the inputs are cleared
					// for the next entry.
					nGrdRowIdx++;
					nGrdRowIdx += 2;
					nLineNoIdx++;
					InsertGridNewRow(nLineNoIdx);
					InitInputData();
				}
				else
				{//入力モード終了
					// After F7, the handler leaves input mode instead of opening another blank
					// row.
					Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
				}//if_end
			}
			else
			{
				//表示ボタン押下時のみ、更新
				if (strLastFocusButton == btnF2Disp.Name)
				{
					//F13T更新処理
					F13T_BLL.UpdateByLineNo(inputData);

					//グリッドの更新
					UpdateGridCurRowData(inputData);
				}//if_end
			}//if_end

			// The selection is refreshed in the same way as on the insert path.
			grdTWND.ClearSelection();
			grdTWND_SelectionChanged(grdTWND, e);

			Common.SetGridBackground(grdTWND, 2);

			// The current cell follows nGrdRowIdx, which the append path has already moved
			// forward.
			grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

			//行位置合わせ
			InputControls_SizeChange();
		}//btnF12Input_Click

		/// <summary>入力データ整合性チェックを行う</summary>
		/// <returns>true: 入力データOK false: 入力データNG</returns>
		/// <remarks>
		/// 名前 : CheckInputData<br />
		/// 機能概要 : 入力データ整合性チェックを行う<br />
		/// 引数 : なし<br />
		/// 戻り値 : true / false<br />
		/// 制作日 : 2014/04/16<br />
		/// 更新日 : 2014/05/12<br />
		/// </remarks>
		private bool CheckInputData()
		{
			//・未入力チェック
			//  金額テキストボックス、場所、株数テキストボックス、名称テキストボックス、利息テキストボックスが空白の場合は
			//  未入力と判定し、以下のメッセージを表示する（ＹｅｓＮｏ３）
			//  ○メッセージ：データが未入力です。このまま空白行として登録しますか？
			//  ●：はい　　‐：いいえ：デフォルトフォーカス
			//  ・データ登録
			//  　・「はい」押下時、データ登録処理
			//  　・「いいえ」押下時、種類コンボボックスにフォーカスを移動して
			//  　　終了
			bool bDataHissu = true;
			string strInputData = string.Empty;

			// bDataHissu starts true, and any non-blank text or nonzero amount below sets it
			// false; it stays true only when every field is empty.
			if (!string.IsNullOrEmpty(Combo0.Text.Trim()))
			{
				bDataHissu = false;
			}//if_end
			if (!string.IsNullOrEmpty(imText0.Text.Trim()))
			{
				bDataHissu = false;
			}//if_end
			if (!string.IsNullOrEmpty(imText1.Text.Trim()))
			{
				bDataHissu = false;
			}//if_end
			if (!string.IsNullOrEmpty(Combo1.Text.Trim()))
			{
				bDataHissu = false;
			}//if_end
			// Commas are removed before parsing, e.g. "1,200" reads as 1200. Convert throws on an
			// empty or non-numeric text, so these controls must always hold a number.
			if (Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0)
			{
				bDataHissu = false;
			}//if_end
			if (Convert.ToInt64(cTxtInterest.Text.Replace(",", string.Empty)) != 0)
			{
				bDataHissu = false;
			}//if_end
			// The rate is read with its dot removed, e.g. "1.50" gives 150, so "0.00" counts as
			// empty.
			if (Convert.ToInt32(fTxtRate.Text.Replace(".", string.Empty)) != 0)
			{
				bDataHissu = false;
			}//if_end
			if (!string.IsNullOrEmpty(imText2.Text.Trim()))
			{
				bDataHissu = false;
			}//if_end

			//未入力の場合
			if (bDataHissu)
			{
				// No is the default button, so pressing Enter refuses the blank row; Yes falls
				// through to the range checks and saves a blank row.
				DialogResult dr = MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME,
								  MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (dr == DialogResult.No)
				{
					Combo0.Focus();
					return false;
				}//if_end

			}//if_end

			//金額テキストボックスが入力できる桁以上の場合
			strInputData = cTxtMoney.Text.Replace(",", string.Empty);
			// More than 11 characters after removing commas is rejected, e.g. "123,456,789,012"
			// leaves 12 digits; a minus sign also counts toward the length.
			if (strInputData.Length > 11)
			{
				MessageBox.Show(this, "登録できません。\r\n" + "金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				cTxtMoney.Text = "0";
				cTxtMoney.Focus();
				return false;
			}//if_end

			//利息テキストボックスが入力できる桁以上の場合
			strInputData = cTxtInterest.Text.Replace(",", string.Empty);
			if (strInputData.Length > 11)
			{
				MessageBox.Show(this, "登録できません。\r\n" + "金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				cTxtInterest.Text = "0";
				cTxtInterest.Focus();
				return false;
			}//if_end

			//利率テキストボックスが入力できる桁以上の場合
			strInputData = fTxtRate.Text.Replace(".", string.Empty);
			// With the dot at index p, the test reduces to p >= 3, i.e. three or more digits
			// before the dot. "123.45" gives 5 >= 2+6-3 and is rejected, while "12.345" gives 5 >=
			// 6 and passes. Text with no dot makes IndexOf return -1, and the test never trips.
			if (strInputData.Length >= 2 + fTxtRate.Text.Length - fTxtRate.Text.IndexOf("."))
			{
				MessageBox.Show(this, "登録できません。\r\n" + "数値が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// The rate box is set to null, not "0", before focus returns to it.
				fTxtRate.Text = null;
				fTxtRate.Focus();
				return false;
			}//if_end

			//チェック正常時は常にtrueを返す
			return true;
		}//CheckInputData

		/// <summary>
		/// 入力データを取得する
		/// </summary>
		/// <returns>入力データ</returns>
		/// <remarks>
		/// 名前 : GetTInputData<br />
		/// 機能概要 : 入力データを取得する<br />
		/// 引数 : なし<br />
		/// 戻り値 : 入力データ<br />
		/// 制作日 : 2014/04/16<br />
		/// 更新日 : 2014/05/12<br />
		/// </remarks>
		private F13T GetTInputData()
		{
			// The record is keyed by the KDATNo and UtiwakeID held in ADX8Dlg.
			F13T f13tData = new F13T
			{
				F13T_KDAT_No = ADX8Dlg.nKDATNo,
				F13T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID
			};

			//最終行チェック
			if (ptbxHoka.Image == null)
			{
				// F13T_LastIndex simply reflects whether ptbxHoka currently shows an image.
				f13tData.F13T_LastIndex = false;
			}
			else
			{
				f13tData.F13T_LastIndex = true;
			}//if_end

			f13tData.F13T_Kind = Combo0.Text;
			// Text boxes lose trailing blanks, while combo box text is stored exactly as shown.
			f13tData.F13T_Name = imText0.Text.TrimEnd();
			f13tData.F13T_Relate = Combo1.Text;
			f13tData.F13T_Address = imText1.Text.TrimEnd();
			// These parse the same texts that CheckInputData has just checked, which
			// btnF12Input_Click calls first.
			f13tData.F13T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty));
			f13tData.F13T_Interst = Convert.ToDecimal(cTxtInterest.Text.Replace(",", string.Empty));
			f13tData.F13T_Rate = Convert.ToDouble(fTxtRate.Text);
			f13tData.F13T_Tanpo = imText2.Text.TrimEnd();

			return f13tData;
		}//GetTInputData

		/// <summary>
		/// グリッド装飾のためにフォーカスを当てながら最下部のフォーカスが残った行に移動する
		/// </summary>
		/// <param name="nBeforeCurrentRowIndex">移動前の行インデックス</param>
		/// <remarks>
		/// 名前 : ShowFocusedRows<br />
		/// 機能概要 : 移動前の行インデックスを使用して、グリッド装飾のためにフォーカスを当てながら最下部のフォーカスが残った行に移動する<br />
		/// 引数 : なし<br />
		/// 戻り値 : なし<br />
		/// 制作日 : 2014/04/29<br />
		/// 更新日 : 2014/05/12<br />
		/// </remarks>
		private void ShowFocusedRows(int nBeforeCurrentRowIndex)
		{
			//入力モードの場合
			if (pnFunctionBarInput.Visible)
			{
				//使われていない行数まで移動する場合
				if (nBeforeCurrentRowIndex < grdTWND.Rows.Count - 2)
				{
					//スペース行の場合
					if (nBeforeCurrentRowIndex % 2 == 0)
					{
						// An even index moves down three rows and an odd index moves down two, so
						// both land on an odd row, e.g. 4 and 5 both go to 7.
						grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 3].Cells[0];
					}
					else
					{//データ行の場合
						grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 2].Cells[0];
					}//if_end
				}
				else
				{//使われている行数まで移動する場合
					// Near the bottom, the cursor moves to the next row instead, after clearing
					// CurrentCell; afterwards focus always returns to nBeforeCurrentRowIndex.
					grdTWND.CurrentCell = null;
					grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 1].Cells[0];
				}//if_end
				//ShowFocusedRowsで装飾されるように強制的に上の行にフォーカスを当てる
				grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];
			}//if_end
		}//ShowFocusedRows

   
		/// <summary>
		/// ファンクションバーのマスク／アンマスクをセットする
		/// </summary>
		/// <param name="mode">マスクモード</param>
		/// <remarks>
		/// 名前     : SetMaskFunctionBar<br />
		/// 機能概要 : ファンクションバーのマスク／アンマスクをセットする<br />
		/// 引数     : なし<br />
		/// 戻り値   : なし<br />
		/// 制作日   : 2014/04/15<br />
		/// 更新日   : 2014/05/12<br />
		/// </remarks>
		private void SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode mode)
		{
			// Modes come in mask and unmask pairs, and a value matching no case leaves every
			// button as it is.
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
				// btnF12Input_Click sets this mode around the N020 dialog, so the input-bar
				// buttons, F12 included, cannot be clicked while the dialog is open.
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
				case UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:
					btnF2Disp.Enabled = false;
					btnF3Disp.Enabled = false;
					btnF4Disp.Enabled = false;
					// Copy mode changes the F5 caption to paste and leaves F5 as the only enabled
					// display button it touches; F1Disp is not changed.
					btnF5Disp.Text = "貼り付け";
					btnF5Disp.Enabled = true;
					btnF6Disp.Enabled = false;
					btnF7Disp.Enabled = false;
					btnF8Disp.Enabled = false;
					btnF9Disp.Enabled = false;
					btnF11Disp.Enabled = false;
					btnF12Disp.Enabled = false;
					break;
				case UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode:
					btnF2Disp.Enabled = true;
					btnF3Disp.Enabled = true;
					btnF4Disp.Enabled = true;
					// Unmasking restores the F5 caption together with the buttons.
					btnF5Disp.Text = "コピー";
					btnF5Disp.Enabled = true;
					btnF6Disp.Enabled = true;
					btnF7Disp.Enabled = true;
					btnF8Disp.Enabled = true;
					btnF9Disp.Enabled = true;
					btnF11Disp.Enabled = true;
					btnF12Disp.Enabled = true;
					break;
				case UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode:
					btnF2Disp.Enabled = false;
					btnF3Disp.Enabled = false;
					btnF4Disp.Enabled = false;
					btnF5Disp.Enabled = false;
					// Move mode does the same with F6, which becomes the paste button until
					// MoveUnMaskMode restores its caption.
					btnF6Disp.Text = "貼り付け";
					btnF6Disp.Enabled = true;
					btnF7Disp.Enabled = false;
					btnF8Disp.Enabled = false;
					btnF9Disp.Enabled = false;
					btnF11Disp.Enabled = false;
					btnF12Disp.Enabled = false;
					break;
				case UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode:
					btnF2Disp.Enabled = true;
					btnF3Disp.Enabled = true;
					btnF4Disp.Enabled = true;
					btnF5Disp.Enabled = true;
					btnF6Disp.Text = "移動";
					btnF6Disp.Enabled = true;
					btnF7Disp.Enabled = true;
					btnF8Disp.Enabled = true;
					btnF9Disp.Enabled = true;
					btnF11Disp.Enabled = true;
					btnF12Disp.Enabled = true;
					break;
				case UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode:
					// With no data, only F1, F3, F8 and F12 stay enabled on the display bar.
					btnF1Disp.Enabled = true;
					btnF2Disp.Enabled = false;
					btnF3Disp.Enabled = true;
					btnF4Disp.Enabled = false;
					btnF5Disp.Enabled = false;
					btnF6Disp.Enabled = false;
					btnF7Disp.Enabled = false;
					btnF8Disp.Enabled = true;
					btnF9Disp.Enabled = false;
					btnF11Disp.Enabled = false;
					btnF12Disp.Enabled = true;
					break;
				case UtiwakeSho_Define.FuncBarMaskMode.MaskAll:
					// MaskAll and UnMaskAllMode cover the display bar only; the input bar is
					// switched by the Input modes.
					btnF1Disp.Enabled = false;
					btnF2Disp.Enabled = false;
					btnF3Disp.Enabled = false;
					btnF4Disp.Enabled = false;
					btnF5Disp.Enabled = false;
					btnF6Disp.Enabled = false;
					btnF7Disp.Enabled = false;
					btnF8Disp.Enabled = false;
					btnF9Disp.Enabled = false;
					btnF11Disp.Enabled = false;
					btnF12Disp.Enabled = false;
					break;
				case UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode:
					btnF1Disp.Enabled = true;
					btnF2Disp.Enabled = true;
					btnF3Disp.Enabled = true;
					btnF4Disp.Enabled = true;
					btnF5Disp.Enabled = true;
					btnF6Disp.Enabled = true;
					btnF7Disp.Enabled = true;
					btnF8Disp.Enabled = true;
					btnF9Disp.Enabled = true;
					btnF11Disp.Enabled = true;
					btnF12Disp.Enabled = true;
					break;
			}//switch_end
		}//SetMaskFunctionBar

		/// <summary>
		/// 新規の挿入行番号を算出する
		/// </summary>
		/// <param name="nNewLinePos">挿入位置</param>
		/// <param name="nCurLine">現在行</param>
		/// <returns>挿入行番号</returns>
		/// <remarks>
		/// 名前 : GetNewLineNo<br />
		/// 機能概要 : 新規の挿入行番号を算出する<br />
		/// 引数 : なし<br />
		/// 戻り値 : なし<br />
		/// 制作日 : 2014/04/22<br />
		/// 更新日 : 2014/05/12<br />
		/// </remarks>
		private int GetNewLineNo(int nNewLinePos, int nCurLine)
		{
			// An nNewLinePos other than -1, 0 or 1 returns 0, which btnF12Input_Click treats as a
			// clash and resolves by renumbering.
			int iRet = 0;

			// nCurLine is clamped to the range 0 to lstF13TData.Count before use.
			if (nCurLine <= 0)
			{
				nCurLine = 0;
			}
			else if (nCurLine >= lstF13TData.Count)
			{
				nCurLine = lstF13TData.Count;
			}//if_end

			switch (nNewLinePos)
			{
				case -1:
					if (nCurLine <= 0)
					{
						// Inserting before the first record halves its number, e.g. 100 gives 50.
						// Repeated inserts there go 50, 25, 12, 6, 3, 1 and then 0, which the
						// caller catches.
						iRet = lstF13TData[0].F13T_LineNo / 2;
					}
					else
					{
						if (lstF13TData.Count == 1)
						{
							iRet = lstF13TData[0].F13T_LineNo / 2;
						}
						else
						{
							if (nCurLine == lstF13TData.Count)
							{
								// At the end of the list, the midpoint of the last two records is
								// used.
								iRet = (lstF13TData[nCurLine - 1].F13T_LineNo + lstF13TData[nCurLine - 2].F13T_LineNo) / 2;
							}
							else
							{
								// Otherwise the midpoint of the current record and the one above
								// is used, e.g. 200 and 300 give 250, while 250 and 251 give 250
								// again.
								iRet = (lstF13TData[nCurLine].F13T_LineNo + lstF13TData[nCurLine - 1].F13T_LineNo) / 2;
							}//if_end
						}//if_end
					}//if_end
					break;

				case 1:
					// At or past the last record, an insert after it takes the midpoint of the
					// last two when F7 was used in input mode, and otherwise the last number plus
					// 100.
					if (nCurLine >= lstF13TData.Count - 1)
					{
						if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible == true)
						{
							iRet = (lstF13TData[lstF13TData.Count - 1].F13T_LineNo + lstF13TData[lstF13TData.Count - 2].F13T_LineNo) / 2;
						}
						else
						{
							iRet = lstF13TData[lstF13TData.Count - 1].F13T_LineNo + 100;
						}//if_end
					}
					else
					{
						if (lstF13TData.Count == 1)
						{
							iRet = lstF13TData[0].F13T_LineNo + 100;
						}
						else
						{
							if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible == true)
							{
								iRet = (lstF13TData[nCurLine - 1].F13T_LineNo + lstF13TData[nCurLine].F13T_LineNo) / 2;
							}
							else
							{
								iRet = (lstF13TData[nCurLine].F13T_LineNo + lstF13TData[nCurLine + 1].F13T_LineNo) / 2;
							}//if_end
						}//if_end
					}//if_end
					break;

				case 0:
					// Appending gives 100 for an empty list or the first position, and otherwise
					// the last number plus 100, e.g. [100, 200, 300] gives 400.
					if (nCurLine <= 0)
					{
						iRet = 100;
					}
					else
					{
						iRet = lstF13TData[lstF13TData.Count - 1].F13T_LineNo + 100;
					}//if_end
					break;
			}//switch_end

			return iRet;
		}//GetNewLineNo

		/// <summary>
		/// ボタン 描画イベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータが格納されているオブジェクト</param>
		/// <remarks>
		/// 名前 	 : Buttoon_Paint<br />
		/// 引数 	 : sender : イベント発生元 <br />
		///          : e : イベントデータが格納されているオブジェクト <br />
		/// 戻り値 	 : なし <br />
		/// 作成日   : 2014/05/07<br />
		/// 更新日   : 2014/05/12<br />
		/// </remarks>
		private void Button_Paint(Object sender, PaintEventArgs e)
		{
			// Drawing is handed to Common.ButtonPaint; the cast requires the sender to be a
			// Button.
			Common.ButtonPaint(e, (Button)sender);
		}//Button_Paint

		/// <summary>
		/// グリッドではグリッド内のJUMP＋Ctrl+方向キーにフォーカスをセットする
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータが格納されているオブジェクト</param>
		/// <remarks>
		/// 名前     : grdTWND_KeyDown<br />
		/// 機能概要 : グリッドではグリッド内のJUMP＋Ctrl＋方向キーにフォーカスをセットする<br />
		/// 引数     : なし<br />
		/// 戻り値   : なし<br />
		/// 制作日   : 2014/05/07<br />
		/// 更新日   : 2014/05/12<br />
		/// </remarks>
		private void grdTWND_KeyDown(object sender, KeyEventArgs e)
		{
			//グリッド内の行数
			int nGrdRowCnt = Common.GetNumRowFullDisplay(grdTWND.Height - grdTWND.ColumnHeadersHeight, grdTWND.RowTemplate.Height * 2) - 1;
			// nGrdRowCnt is the number of fully visible two-row records minus one, and a jump
			// moves nGrdRowCnt*2 grid rows, clamped to the grid. Example: 8 visible records give
			// 7, so PageDown from row 20 targets row 34, capped at RowCount-1.
			int nSlctGrdRowIdx = grdTWND.SelectedRows[0].Index;

			//最大の行
			int nMaxIdx = Math.Min(grdTWND.RowCount - 1, nSlctGrdRowIdx + (nGrdRowCnt * 2));

			//最小の行
			int nMinIdx = Math.Max(0, nSlctGrdRowIdx - (nGrdRowCnt * 2));

			//キーの値 
			switch (e.KeyCode)
			{
				//PageUpキーの場合
				case Keys.Prior:
					// bUpDownPage is true only while the jump selection and scrolling happen, and
					// nJumpGrdRowIdx records the target row.
					bUpDownPage = true;
					nJumpGrdRowIdx = nMinIdx;
					grdTWND.ClearSelection();
					// The code below reads SelectedRows[1], so SetSelectedRow must leave two rows
					// selected.
					SetSelectedRow(nMinIdx);
					//行が表示されていない場合
					if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index)
					   || !Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))
					{
						// If either selected row is cut off, the grid scrolls so that the upper
						// row of the pair is first displayed.
						if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
						{
							grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
						}
						else
						{
							grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
						}//if_end
					}//if_end
					bUpDownPage = false;
					// The current cell is then set to whatever row nGrdRowIdx holds at this point.
					grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
					// The key press is suppressed so the grid does not also move by its own
					// default.
					e.SuppressKeyPress = true;
					break;

				//PageDownキーの場合
				case Keys.Next:
					bUpDownPage = true;
					nJumpGrdRowIdx = nMaxIdx;
					grdTWND.ClearSelection();
					SetSelectedRow(nMaxIdx);
					//行が表示されていない場合
					if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) 
					   || !Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))
					{
						if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
						{
							grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
						}
						else
						{
							grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
						}//if_end
					}//if_end
					bUpDownPage = false;
					grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
					e.SuppressKeyPress = true;
					break;

				//「↑」キーの場合
				case Keys.Up:
					//Ctrlキーの場合
					if (e.Control)
					{
						// Ctrl+Up behaves like PageUp; a plain Up falls through to the grid's
						// normal handling.
						bUpDownPage = true;
						nJumpGrdRowIdx = nMinIdx;
						grdTWND.ClearSelection();
						SetSelectedRow(nMinIdx);
						//行が表示されていない場合
						if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index)
						   || !Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))
						{
							if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
							{
								grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
							}
							else
							{
								grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
							}//if_end
						}//if_end
						bUpDownPage = false;
						grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
						e.SuppressKeyPress = true;
					}//if_end
					break;

				//「↓」キーの場合
				case Keys.Down:
					//Ctrlキーの場合
					if (e.Control)
					{
						// Ctrl+Down behaves like PageDown; a plain Down is left to the grid.
						bUpDownPage = true;
						nJumpGrdRowIdx = nMaxIdx;
						grdTWND.ClearSelection();
						SetSelectedRow(nMaxIdx);
						//行が表示されていない場合
						if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) 
						   || !Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))
						{
							if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
							{
								grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
							}
							else
							{
								grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
							}//if_end
						}//if_end
						bUpDownPage = false;
						grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
						e.SuppressKeyPress = true;
					}//if_end
					break;
			}//switch_end
		}//grdTWND_KeyDown

		/// <summary>
		/// MaskedMaxByteTextBoxのWndProcイベントをオーバーライドする
		/// </summary>
		/// <param name="m">右クリックイベントデータが格納されているオブジェクト</param>
		/// <remarks>
		/// 名前 : WndProc<br />
		/// 機能概要 : MaskedMaxByteTextBoxのWndProcイベントをオーバーライドする<br />
		/// 引数 : なし<br />
		/// 戻り値 : なし<br />
		/// 制作日 : 2014/10/24<br />
		/// 更新日 : 2014/10/24<br />
		/// </remarks>
		protected override void WndProc(ref Message m)
		{
			// Reacts to a left click in the client area, the non-client area, or a child control
			// that notifies the form of one.
			if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN || (m.Msg == WM_PARENTNOTIFY && (int)m.WParam == WM_LBUTTONDOWN))
			{
				// When txtMaxByteLengthSubTextBox has focus and the click lands outside it, focus
				// goes back to the control named by strLastFocusControl and its text is selected.
				// Find(...)[0] needs that control to exist, and the cast needs it to be a
				// MaxByteLengthTextBox.
				if (!txtMaxByteLengthSubTextBox.ClientRectangle.Contains(txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position)))
				{
					if (txtMaxByteLengthSubTextBox.Focused)
					{
						this.Controls.Find(strLastFocusControl, true)[0].Focus();
						((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();//全選択
					}//if_end
				}//if_end
			}//if_end

			// The message is always passed on, so the click itself still takes effect.
			base.WndProc(ref m);
		}//WndProc

		/// <summary>
		/// MaskedMaxByteTextBoxのProcessCmdKeyイベントをオーバーライドする
		/// </summary>
		/// <param name="msg">キーイベントのハンドラ</param>
		/// <param name="keyData">キーを一意に識別 System.Windows.Forms.Keys 値の1つと、0 個以上の System.Windows.Forms.Keys.Modifiers 定数。</param>
		/// <returns>キー操作が処理されていない場合：true、処理された場合：base.ProcessCmdKey(ref msg, keyData)の戻り値</returns>
		/// <remarks>
		/// 名前 : ProcessCmdKey<br />
		/// 機能概要 : MaskedMaxByteTextBoxのProcessCmdKeyイベントをオーバーライドする<br />
		/// 引数 : なし<br />
		/// 戻り値 : なし<br />
		/// 制作日 : 2014/10/24<br />
		/// 更新日 : 2014/10/24<br />
		/// </remarks>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Keys are intercepted only while txtMaxByteLengthSubTextBox has focus.
			if (this.txtMaxByteLengthSubTextBox.Focused)
			{
				switch (keyData)
				{
					// Tab and Shift+Tab first return focus to the original control and then let
					// the base class process the key, so tab order continues from that control.
					case Keys.Tab | Keys.Shift:
						this.Controls.Find(strLastFocusControl, true)[0].Focus();
						return base.ProcessCmdKey(ref msg, keyData);
					case Keys.Tab:
						this.Controls.Find(strLastFocusControl, true)[0].Focus();
						return base.ProcessCmdKey(ref msg, keyData);
					// Esc is consumed: focus returns, and the caret goes to the start if
					// bMaxByteLengthTextBoxIsChange is set, or all text is selected if not.
					case Keys.Escape:
					case Keys.Escape | Keys.Shift:
						this.Controls.Find(strLastFocusControl, true)[0].Focus();
						if (bMaxByteLengthTextBoxIsChange)//変更ありの場合
						{
							((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
						}
						else//変更なしの場合
						{
							((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();//全選択
						}//if_else_end
						return true;
					// Enter is consumed: it puts the caret in the control named by
					// strFocusBeforeLastFocusControl at the sub box's SelectionStart, with zero
					// length.
					case Keys.Return:
						this.Controls.Find(strLastFocusControl, true)[0].Focus();
						((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
						return true;
					// Every other key gets normal processing.
					default:
						return base.ProcessCmdKey(ref msg, keyData);
				}//switch_end
			}//if_end
			else
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}//if_else_end
		}//ProcessCmdKey

		/// <summary>
		/// コンボボックスがドロップダウンになったときのイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">右クリックイベントデータが格納されているオブジェクト</param>
		/// <remarks>
		/// 名前 : cbxDropDown<br />
		/// 機能概要 : コンボボックスがドロップダウンになったときのイベント<br />
		/// 引数 : なし<br />
		/// 戻り値 : なし<br />
		/// 制作日 : 2014/10/31<br />
		/// 更新日 : 2014/10/31<br />
		/// </remarks>
		private void cbxDropDown(object sender, EventArgs e)
		{
			((ComboBox)sender).Focus();
			// Opening a drop-down focuses that combo box and sets bDropdown for other handlers to
			// read.
			bDropdown = true;
		}//cbxDropDown

		/// <summary>
		/// メニュー文字キー入力イベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">右クリックイベントデータが格納されているオブジェクト</param>
		/// <remarks>
		/// 名前 : cntxtInputRightMenu_PreviewKeyDown<br />
		/// 機能概要 : メニュー文字キー入力イベント<br />
		/// 引数 : なし<br />
		/// 戻り値 : なし<br />
		/// 制作日 : 2014/05/12<br />
		/// 更新日 : 2014/10/31<br />
		/// </remarks>
		private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Pressing an access letter whose menu item is disabled closes the input context menu.
			switch (e.KeyCode)
			{
				//Iキーの場合
				case Keys.I:
					if (!mnu_CbxEdit.Enabled)
					{
						cntxtInputRightMenu.Close();
					}//if_end
					break;

				//Oキーの場合
				case Keys.O:
					if (!mnu_Hoka.Enabled)
					{
						cntxtInputRightMenu.Close();
					}//if_end
					break;
			}//switch_end
		}//cntxtInputRightMenu_PreviewKeyDown

		/// <summary>
		/// 入力メニュー文字キー入力イベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">右クリックイベントデータが格納されているオブジェクト</param>
		/// <remarks>
		/// 名前 : cntxtGridRightMenu_PreviewKeyDown<br />
		/// 機能概要 : 入力メニュー文字キー入力イベント<br />
		/// 引数 : なし<br />
		/// 戻り値 : なし<br />
		/// 制作日 : 2014/04/01<br />
		/// 更新日 : 2014/05/12<br />
		/// </remarks>
		private void cntxtGridRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// The same rule applies to the eleven access letters of the grid context menu.
			switch (e.KeyCode)
			{
				//Aキーの場合
				case Keys.A:
					if (!mnu_ADD.Enabled)
					{
						cntxtGridRightMenu.Close();
					}//if_end
					break;

				//Cキーの場合
				case Keys.C:
					if (!mnu_COPY.Enabled)
					{
						cntxtGridRightMenu.Close();
					}//if_end
					break;

				//Dキーの場合
				case Keys.D:
					if (!mnu_DELETE.Enabled)
					{
						cntxtGridRightMenu.Close();
					}//if_end
					break;

				//Eキーの場合
				case Keys.E:
					if (!mnu_UPDATE.Enabled)
					{
						cntxtGridRightMenu.Close();
					}//if_end
					break;

				//Iキーの場合
				case Keys.I:
					if (!mnu_INSERT.Enabled)
					{
						cntxtGridRightMenu.Close();
					}//if_end
					break;

				//Mキーの場合
				case Keys.M:
					if (!mnu_MOVE.Enabled)
					{
						cntxtGridRightMenu.Close();
					}//if_end
					break;

				//Pキーの場合
				case Keys.P:
					if (!mnu_PRINT.Enabled)
					{
						cntxtGridRightMenu.Close();
					}//if_end
					break;

				//Rキーの場合
				case Keys.R:
					if (!mnu_RESET.Enabled)
					{
						cntxtGridRightMenu.Close();
					}//if_end
					break;

				//Sキーの場合
				case Keys.S:
					if (!mnu_SORT.Enabled)
					{
						cntxtGridRightMenu.Close();
					}//if_end
					break;

				//Tキーの場合
				case Keys.T:
					if (!mnu_MINITOTAL.Enabled)
					{
						cntxtGridRightMenu.Close();
					}//if_end
					break;

				//Vキーの場合
				case Keys.V:
					if (!mnu_SET.Enabled)
					{
						cntxtGridRightMenu.Close();
					}//if_end
					break;
			}//switch_end
		}//cntxtGridRightMenu_PreviewKeyDown

		/// <summary>
		/// 画面が移動されたイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">右クリックイベントデータが格納されているオブジェクト</param>
		/// <remarks>
		/// 名前 : TWND_Move<br />
		/// 機能概要 : 画面が移動されたイベント<br />
		/// 引数 : なし<br />
		/// 戻り値 : なし<br />
		/// 制作日 : 2014/05/12<br />
		/// 更新日 : 2014/05/12<br />
		/// </remarks>
		private void TWND_Move(object sender, EventArgs e)
		{
			//最大化の画面サイズを設定
			this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
		}//TWND_Move

		/// <summary>
		/// リソースを破棄する
		/// </summary>
		/// <param name="disposing">Dispose メソッドから呼ばれた場合は true</param>
		/// <remarks>
		/// 名前     : Dispose<br />
		/// 機能概要 : リソースを破棄する<br />
		/// 引数     : なし<br />
		/// 戻り値   : なし<br />
		/// 制作日   : 2014/05/07<br />
		/// 更新日   : 2014/05/12<br />
		/// </remarks>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose call.
			if (disposing && (components != null))
			{
				components.Dispose();
			}//if_end
			// 破棄で行が消える間に選択し直さない（Mono では消えた行の選択が残り例外になる）
			grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
			// The handler removal above runs whether or not disposing is true, and removing a
			// handler that is not attached does nothing.
			base.Dispose(disposing);
		}//Dispose

		#endregion

	}//F13TWND
}//AccOpt8Main
