/*
 * Handles the events of the F02T screen, which has a display grid grdTWND over the record list
 * lstData. Each record occupies two grid rows, so a grid index divided by two gives the list
 * index, and one blank pair follows the data. Function buttons drive editing, adding, deleting,
 * copying, moving, sample dialogs and sorting. Copy and move take two presses: the first remembers
 * objCopyOrMoveData and masks the bar, and the second, when the button reads 貼り付け, asks N014Dlg
 * for a position and pastes. Every database write goes through F02T_BLL and then reloads lstData.
 * A pop-up sub text box shows field text too wide for its box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
	public partial class F02TWND : Form
	{

		#region デリゲートイベント


		/// <summary>
		/// Shows the pop-up sub box for the entered field when its text overflows, otherwise keeps
		/// focus on the field itself.
		/// </summary>
		private void txtMaxByteLengthTextBox_Enter(object sender, System.EventArgs e)
		{
			// This runs only while bFirstClickTextBox is set and focus did not come from the sub
			// box, so returning from the pop-up does not reopen it.
			if (bFirstClickTextBox &&
				strLastFocusControl != "txtMaxByteLengthSubTextBox")
			{
				// サブテキストボックス以外のコントロールなら実行
				strFocusBeforeLastFocusControl = strLastFocusControl;
				//MaxByteLengthTextBoxコントロールの場合
				CreateMaxByteLengthTextBox(sender);
				// CreateMaxByteLengthTextBox makes the sub box visible only when the text is wider
				// than the field, so Visible tells which case was taken.
				if (txtMaxByteLengthSubTextBox.Visible)
				{
					// The sub box and its panel take the field's TabIndex, so tab order from the
					// pop-up continues as it would from the field.
					txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
					paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
					CreateMaxByteLengthTextBox(sender);
					// BeginInvoke queues the focus move until after the current Enter event has
					// been handled.
					this.BeginInvoke(new MethodInvoker(() =>
					{
						txtMaxByteLengthSubTextBox.Focus();
						txtMaxByteLengthSubTextBox.SelectAll();
					}));
				}
				else
				{
					// The text fits, so focus and selection are re-queued onto the original field.
					this.BeginInvoke(new MethodInvoker(() =>
					{
						//コントロールのみフォーカスが当たる。対象コントロールまではフォーカスを戻らないため、戻るように修正
						((MaxByteLengthTextBox)sender).Focus();
						((MaxByteLengthTextBox)sender).SelectAll();
					}));
				}

				// Cleared so later Enter events skip all of this until bFirstClickTextBox is set
				// true again.
				bFirstClickTextBox = false;
			}
		}

		/// <summary>
		/// Triple-click select-all: three mouse-ups, each within 500 ms of the one before, select
		/// the whole text.
		/// </summary>
		private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
		{
			// Stopping the timer first keeps a pending reset from clearing the count between close
			// clicks.
			_timer.Stop();
			_clicks++;
			// On the third release the text is selected and the count restarts from zero.
			if (_clicks == 3)
			{
				((MaxByteLengthTextBox)sender).SelectAll();
				_clicks = 0;
			}

			if (_clicks < 3)
			{
				_timer.Interval = 500;
				_timer.Start();
				// When the timer fires, it stops and zeroes the count, so a click after a 500 ms
				// pause counts as the first again.
				_timer.Tick += (s, t) =>
				{
					_timer.Stop();
					_clicks = 0;
				};
			}
		}

		#endregion
		#region ローカルメソッド

		/// <summary>
		/// 入力ボックスの値[サイズ取得用情報]に応じてMaxByteLengthTextboxを表示したり仕舞ったりする
		/// </summary>
		/// <param name="sender"></param>
		private void CreateMaxByteLengthTextBox(object sender)
		{
			//表示文字列のピクセル数 
			float textWidth = 0;
			//textboxの幅
			float textBoxWidth = 0;
			//textboxとの差分
			int nDifference = 0;

			// Measures the rendered text with the field's font and compares it with the field
			// width; nDifference is the absolute gap.
			textWidth = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);
			textBoxWidth = ((MaxByteLengthTextBox)sender).Width;

			nDifference = (int)Math.Abs(textWidth - textBoxWidth);

			// The pop-up appears only when the text overflows; otherwise the sub box is cleared
			// and hidden below.
			if (textWidth > textBoxWidth)
			{
				SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

				// Example: text width 200 and field width 120 give a gap of 80, so Left =
				// field.Left − 80 − 50 + 2 = field.Left − 128 and Width = 250. The pane's right
				// edge then lands about 2 pixels past the field's right edge.
				paneMaxLengthSubTextBox.Left = ((MaxByteLengthTextBox)sender).Left - nDifference - (int)(textWidth * 0.25) + 2;
				paneMaxLengthSubTextBox.Width = (int)(textWidth * 1.25);
				paneMaxLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 2;
				// The pane normally goes 4 pixels below the field. If that would pass the bottom
				// of the primary screen's working area, it is placed above instead, offset by the
				// font size plus 4.
				if ((((MaxByteLengthTextBox)sender).PointToScreen(Point.Empty).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height) > Screen.PrimaryScreen.WorkingArea.Height)
				{
					paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top - (int)((MaxByteLengthTextBox)sender).Font.Size - 4;
				}
				else
				{
					paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top + ((MaxByteLengthTextBox)sender).Height + 4;
				}

				// A negative Left is clamped to 0.
				if (paneMaxLengthSubTextBox.Left < 0)
				{
					paneMaxLengthSubTextBox.Left = 0;
				}
				// The sub box sits 4 pixels in from the pane's left edge and is 7 pixels narrower
				// than the pane.
				txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
				txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + (paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2;
				txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
				// The byte limit, font and text are copied, so editing in the pop-up is held to
				// the same limit as the source field.
				txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
				txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
				txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
				txtMaxByteLengthSubTextBox.Height = (int)(((MaxByteLengthTextBox)sender).Height * 1.25);
				// Marks the freshly copied text as not yet changed.
				bMaxByteLengthTextBoxIsChange = false;
				paneMaxLengthSubTextBox.Visible = true;
				txtMaxByteLengthSubTextBox.Visible = true;
				txtMaxByteLengthSubTextBox.BringToFront();
				return;
			}

			txtMaxByteLengthSubTextBox.ResetText();
			paneMaxLengthSubTextBox.Visible = false;
			txtMaxByteLengthSubTextBox.Visible = false;
		}
		#endregion
		/// <summary>
		/// フォームディアクティベイトイベント
		///   他画面や、Windowsへのフォーカス移動時に発生
		/// </summary>
		private void TWND_Deactivate(object sender, System.EventArgs e)
		{
			//メッセージボックスが表示された場合でもサイズ拡大用のテキストボックスにフォーカスを当てる用に変更
			//テキストボックス以外が開かれたかを判断する
			if (txtMaxByteLengthSubTextBox.Focused)
			{
				//該当のコントロールにフォーカスを移す
				this.Controls.Find(strLastFocusControl, true)[0].Focus();
				((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
			}
		}

		/// <summary>
		/// コンボボックスフォーカス時ファンクション２を使用不能にする
		/// </summary>
		private void Combo_GotFocus(object sender, System.EventArgs e)
		{
			//F2のイベント禁止
			btnF2Input.Enabled = false;
		}

		/// <summary>
		/// Checkboxフォーカス時ファンクション２のイベントを許可にする
		/// </summary>
		private void Cbx_GotFocus(object sender, System.EventArgs e)
		{
			//F2のイベントを許可
			btnF2Input.Enabled = true;
		}

		/// <summary>
		/// テキストボックスイベント
		///		エンターキッドダウン時に介入する為
		/// </summary>
		private void txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//エンター
			if (e.KeyCode == Keys.Return)
			{
				// Enterキーの効果音を消す
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// カレンダーの日付選択イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
		{
			// Both calendar selection and the helper below end by hiding the calendar panel.
			SetDateTime();
		}

		/// <summary>
		/// 日付選択した値をテキストボックスにセットする
		/// </summary>
		private void SetDateTime()
		{
			// Slashes are removed to give a digits-only string, which ConvertToDateTime formats
			// again with "/".
			string strSelectDate = monthCalendar.SelectionEnd.ToShortDateString().Replace("/", string.Empty);

			// Only the mask field that last had focus, imMask0 or imMask1, receives the date; if
			// neither matches, the calendar is just hidden.
			if (strLastFocusControl == imMask0.Name)
			{
				imMask0.Text = Common.ConvertToDateTime(strSelectDate, Common.EDateType.EDateTypeSura, "/");
				imMask0.Focus();
			}

			if (strLastFocusControl == imMask1.Name)
			{
				imMask1.Text = Common.ConvertToDateTime(strSelectDate, Common.EDateType.EDateTypeSura, "/");
				imMask1.Focus();
			}

			pnMonthCalendar.Visible = false;
			bTextChange = false; //プルダウンメニューで変化した時のみ発火するイベントのみで使用
		}

		/// <summary>
		/// カレンダーフォーカスロストイベント
		/// </summary>
		private void monthCalendar_LostFocus(object sender, System.EventArgs e)
		{
			pnMonthCalendar.Visible = false;
		}

		/// <summary>
		/// 金額欄文字列確認
		/// </summary>
		private void lblTotal_TextChanged(object sender, System.EventArgs e)
		{
			// This checks the formatted nTotalValue, not the label text. A total of
			// 1,000,000,000,000 formats to 17 characters, more than 15, so the label shows 15
			// asterisks; 100,000,000,000 is exactly 15 and is shown.
			String strIntegerValue = string.Format("{0:N0}", nTotalValue);
			if (strIntegerValue.Length > 15)
			{
				lblTotal.Text = "***************";
			}
		}

		/// <summary>
		/// ツールチップイベント
		/// </summary>
		private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
		{
			// The tooltip is owner-drawn, so the default background, border and text are painted
			// explicitly.
			e.DrawBackground();
			e.DrawBorder();
			e.DrawText();
		}

		/// <summary>
		/// その他ボタンコントロール
		///   マウスムーブMouseMoveイベント
		/// </summary>
		private void ptbxHoka_MouseMove(object sender, MouseEventArgs e)
		{

			// The tooltip is set only when both X and Y differ from the last recorded point; a
			// move along a single axis does not update it.
			if (e.X != this.nLast_X && e.Y != this.nLast_Y)
			{
				toolTip1.SetToolTip(ptbxHoka, "その他行のマークをつけると、ソートしたときにソート項目の最後" +
												"に配置されます。");

				this.nLast_X = e.X;
				this.nLast_Y = e.Y;
			}
		}

		/// <summary>
		/// 入力行上での右クリック、EscKeyの制御
		/// </summary>
		private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
		{
			// On a right-click, the context menu opens at the click point, with its first item
			// matching the F2 state.
			if (e.Button == MouseButtons.Right)
			{
				//その他等(図形、セパレータ等)
				if (e.Y <= grdInputControls.Rows[0].Cells[0].Size.Height &&
					e.X <= grdInputControls.Rows[0].Cells[0].Size.Width + 1)
				{
					// Right-clicks inside the first cell of the first input row (plus one pixel in
					// width) are ignored, so no menu appears there.
					return;
				}

				//ファンクション２が有効か確認
				if (!(btnF2Input.Enabled))
				{
					// The first menu item follows btnF2Input.Enabled, because Mnu_CbxEdit_Click
					// runs the same F2 action.
					cntxtInputRightMenu.Items[0].Enabled = false;
				}
				else
				{
					cntxtInputRightMenu.Items[0].Enabled = true;
				}

				//ポップアップメニューの表示
				cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
			}

		}

		/// <summary>
		/// その他メニューを選択したとき
		/// </summary>
		private void Mnu_Hoka_Click(object sender, System.EventArgs e)
		{
			PtbxHoka_Change();
		}

		/// <summary>
		/// 入力行 マスクしているとき
		/// </summary>
		private void pnInputFrame_MouseMove(object sender, MouseEventArgs e)
		{
			// The tooltip shows only while the pointer is within ptbxHoka's width and height,
			// measured from the frame's top-left; elsewhere it is cleared.
			if (e.Y <= ptbxHoka.Height && e.X <= ptbxHoka.Width + 1)
			{
				if (e.X != this.nLast_X && e.Y != this.nLast_Y)
				{
					toolTip1.SetToolTip(pnInputFrame, "その他行のマークをつけると、ソートしたときにソート項目の最後" +
														"に配置されます。");

					this.nLast_X = e.X;
					this.nLast_Y = e.Y;
				}
			}
			else
			{
				toolTip1.SetToolTip(pnInputFrame, string.Empty);
			}
		}

		/// <summary>
		/// 取引・科目名選択ポップアップメニュー
		///    ファンクション２の動作と同じ
		/// </summary>
		private void Mnu_CbxEdit_Click(object sender, System.EventArgs e)
		{
			OnTWNDF2();
		}

		/// <summary>
		/// 取消し選択ポップアップメニュー
		/// </summary>
		private void Mnu_Cancel_Click(object sender, System.EventArgs e)
		{
			// The flag is set before PerformClick, so it is already true when the F11 input
			// button's handler runs.
			bEscFrameInput = true;
			btnF11Input.PerformClick();
		}

		/// <summary>
		/// 終了選択ポップアップメニュー
		/// </summary>
		private void Mnu_End_Click(object sender, System.EventArgs e)
		{
			btnF12Input.PerformClick();
		}

		/// <summary>
		/// [F1]ヘルプボタンイベント
		/// </summary>
		private void btnF1Disp_Click(object sender, System.EventArgs e)
		{
			// When the input frame is hidden, the grid takes focus before help opens.
			if (!(pnInputFrame.Visible))
			{
				grdTWND.Focus();
			}

			//0.1　ヘルプ表示用メソッド修正
			Common.LoadHelpFile(this, "N\\N010-2Dlg.htm");
		}

		/// <summary>
		/// [F2]修正ボタンイベント
		/// </summary>
		private void btnF2Disp_Click(object sender, System.EventArgs e)
		{
			//並べ替えを元に戻さなければならない場合処理実行
			nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
			// nBeforeCurrentRowIndex is captured before SortResetCheck runs.
			SortResetCheck();

			//入力モードに移行
			strLastFocusButton = btnF2Disp.Name;
			// Two grid rows per record: for example, grid row 5 belongs to record 2.
			int Idx = grdTWND.CurrentRow.Index / 2;

			//ファンクションバー表示切替
			// (Function.vb)の[SetInputMode]に移動
			Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
			//データグリッドビューの使用不可
			grdTWND.Enabled = false;

			//入力フレームサイズ再表示
			InputControls_SizeChange();

			//選択行のデータセット
			SetCurRowInputData(Idx);

			//フォーカスをあてる
			ShowFocusedRows(nBeforeCurrentRowIndex);
		}

		/// <summary>
		/// [F3]追加（最終）ボタンイベント
		/// </summary>
		private void btnF3Disp_Click(object sender, System.EventArgs e)
		{
			//並べ替えを元に戻さなければならない場合処理実行
			SortResetCheck();

			//入力モードに移行
			strLastFocusButton = btnF3Disp.Name;

			//グリッドビューの最終行取得
			//   空白行分を引いている
			nGrdRowIdx = (grdTWND.Rows.Count - 2);

			// Count − 2 is the first row of the trailing blank pair. For example, 3 records make 8
			// grid rows, and row 6 is chosen.
			grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
			grdTWND.ClearSelection();

			//選択行の背景色再セット
			grdTWND_SelectionChanged(grdTWND, e);

			//データグリッドビューの使用不可
			grdTWND.Enabled = false;

			//ファンクションバー表示切替
			// (Function.vb)の[SetInputMode]に移動
			Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

			//グリッドの最終行分のサイズを取得して、入力ツールを設定する
			//入力用ツールの初期化
			InitInputData();
			//入力フレームのサイズを設定
			SetInputControlTitleFromGridSize();
			//入力コントロールを設定
			CreateInputControl();

			// This is read after the input controls are built, once CurrentCell is on the blank
			// pair.
			nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
			//フォーカスをあてる
			ShowFocusedRows(nBeforeCurrentRowIndex);
		}

		/// <summary>
		/// [F4]削除ボタンイベント
		/// </summary>
		private void btnF4Disp_Click(object sender, System.EventArgs e)
		{
			//並べ替えを元に戻さなければならない場合処理実行
			SortResetCheck();

			string strMessage;


			//データグリッドビューの選択行インデックス取得
			strLastFocusButton = btnF4Disp.Name;
			nGrdRowIdx = grdTWND.CurrentRow.Index;
			// When Idx equals lstData.Count the blank pair is selected, and nothing happens.
			int Idx = nGrdRowIdx / 2;

			//空白行でなければ
			if (Idx != lstData.Count)
			{
				grdTWND.Focus();

				//ファンクションバー表示切替
				//すべて使用不可
				SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

				strMessage = "選択行を削除しますか？";

				//メッセージ表示
				DialogResult dr = MessageBox.Show(this, strMessage, ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

				//「はい」を選択したときは
				if (dr == System.Windows.Forms.DialogResult.Yes)
				{

					//行削除処理
					DeleteGridData(Idx);

					//明細の合計金額を更新
					nTotalValue -= lstData[Idx].F02T_Money;
					//明細の合計欄に反映
					lblTotal.Text = string.Format("{0:N0}", nTotalValue);

					//リストから該当データを削除
					lstData.RemoveAt(Idx);

					//グリッドビューの背景色を再設定
					Common.SetGridBackground(grdTWND, 2); //ソート色は無

					//削除行の位置にフォーカスをあてる
					if ((grdTWND.CurrentRow.Index / 2) >= lstData.Count && (grdTWND.CurrentRow.Index / 2) != 0)
					{
						// After the record is removed, the current grid row can sit past the data,
						// so the cursor moves up. With two records left, row 4 (even) goes back
						// one and row 5 (odd) goes back two, both landing on row 3, the second row
						// of the last record.
						if (grdTWND.CurrentRow.Index % 2 == 0)
						{
							nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
						}
						else
						{
							nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
						}
					}
				}

				//明細がなければ
				if (lstData.Count == 0)
				{
					// With no records left, the cursor goes to row 0, which is the blank pair.
					nGrdRowIdx = 0;
				}

				// This also runs after a No answer, putting the cursor back on the row it started
				// from.
				grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

				//選択行の再取得
				grdTWND_SelectionChanged(grdTWND, null);
			}
		}

		/// <summary>
		/// [F5]コピーボタンイベント
		/// </summary>
		private void btnF5Disp_Click(object sender, System.EventArgs e)
		{
			//並べ替えを元に戻さなければならない場合処理実行
			SortResetCheck();

			//ボタンの表示によって処理を変える
			if (btnF5Disp.Text == "貼り付け")
			{
				//「どの位置に貼り付けますか？」ダイヤログ表示
				N014Dlg frmN014 = new N014Dlg();
				// nDialogResult picks Upper or Lower; any other value skips the paste, but the
				// masking and reloading below still run.
				frmN014.ShowDialog();

				//矢印を通常に戻す
				bCopyOrMove = false;
				// Pasting always ends copy mode, whether or not a position was chosen.
				Dotimer.Stop();
				Dotimer.Enabled = false;

				//ESCで閉じる場合があるので、上・下を選んだときのみ処理
				if (frmN014.nDialogResult == (int)Define.UtiwakeSho_Define.PositionType.Upper ||
					frmN014.nDialogResult == (int)Define.UtiwakeSho_Define.PositionType.Lower)
				{
					//貼り付け処理
					//選択行のインデックス取得
					nGrdRowIdx = grdTWND.CurrentRow.Index;
					// The target record index is the selected grid row divided by two.
					int Idx = nGrdRowIdx / 2;
					GridPasteDataOfCopyRow(objCopyOrMoveData, Idx, frmN014.nDialogResult);

					//行番号をコピーした場合は０になっている。
					//なので、場合分け
					if (objCopyOrMoveData.F02T_LineNo == 0)
					{
						// aData refers to the same list as lstData, not a copy, so the renumbering
						// writes into the records held on screen.
						List<F02T> aData = lstData;
						//F02Tの当該データをすべて削除
						F02T_BLL.DeleteData("F02T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
						// All F02T rows for nKDATNo and nUtiwakeID are deleted, then each record
						// is reinserted in list order with LineNo (i + 1) × 100; the third record
						// gets 300.
						for (int i = 0; i < aData.Count; i++)
						{
							aData[i].F02T_LineNo = (i + 1) * 100;
							F02T_BLL.InsertData(aData[i]);
						}


						//明細の再読込

						if (ADX8Dlg.nUtiwakeID == 2)
						{
							// Utiwake ID 2 reads through GetData, and any other ID through
							// GetDataByTableName with "F02T"; this same choice follows every write
							// in this file.
							lstData = F02T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
						}
						else
						{
							lstData = F02T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F02T");
						}
					}
					else
					{
						//DBに保存
						F02T_BLL.InsertData(objCopyOrMoveData);

						//明細の再読込
						if (ADX8Dlg.nUtiwakeID == 2)
						{
							lstData = F02T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
						}
						else
						{
							lstData = F02T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F02T");
						}
					}
				}

				//ファンクションバー表示切替
				SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);

				//グリッドビューの背景色を再設定
				Common.SetGridBackground(grdTWND, 2); //ソート色は無
				//明細の再読込

				if (ADX8Dlg.nUtiwakeID == 2)
				{
					// lstData is read again after the background reset, even when the dialog was
					// cancelled.
					lstData = F02T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
				}
				else
				{
					lstData = F02T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F02T");
				}
			}
			else
			{
				//ファンクションバー表示切替
				SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);

				//フラグ、データのセット
				bCopyOrMove = true;
				nGrdRowIdx = grdTWND.CurrentRow.Index;
				nCopyOrMoveRow = nGrdRowIdx / 2;
				// The first press only remembers the record. objCopyOrMoveData is the list item
				// itself, and nCopyOrMoveRow is its index, both used at paste time.
				objCopyOrMoveData = lstData[nCopyOrMoveRow];

			}
			grdTWND.Focus();
		}

		/// <summary>
		/// [F6]移動ボタンイベント
		/// </summary>
		private void btnF6Disp_Click(object sender, System.EventArgs e)
		{
			//並べ替えを元に戻さなければならない場合処理実行
			SortResetCheck();

			//フォーカスがフォーム外コントロールに当たっている場合は
			//フォーム内に変更する
			if (btnF6Disp.Focused)
			{
				// Clearing ActiveControl takes focus off the F6 button before the dialog opens.
				this.ActiveControl = null;
			}

			//ボタンの表示によって処理を変える
			if (btnF6Disp.Text == "貼り付け")
			{
				//「どの位置に貼り付けますか？」ダイヤログ表示
				N014Dlg frmN014 = new N014Dlg();
				frmN014.ShowDialog();

				//矢印を通常に戻す
				bCopyOrMove = false;
				Dotimer.Stop();
				Dotimer.Enabled = false;

				//ESCで閉じる場合があるので、上・下を選んだときのみ処理
				if (frmN014.nDialogResult == (int)Define.UtiwakeSho_Define.PositionType.Upper ||
					frmN014.nDialogResult == (int)Define.UtiwakeSho_Define.PositionType.Lower)
				{
					//移動処理
					//選択行のインデックス取得
					nGrdRowIdx = grdTWND.CurrentRow.Index;
					// When the target record is the one being moved, nothing changes except
					// leaving move mode.
					int Idx = nGrdRowIdx / 2;

					//移動先が違う場合は、削除処理と貼り付け処理を行う
					if (Idx != nCopyOrMoveRow)
					{
						//明細の合計金額を移動前に更新
						nTotalValue -= objCopyOrMoveData.F02T_Money;

						//DBから削除
						F02T_BLL.DeleteByLineNo(objCopyOrMoveData.F02T_KDAT_No, objCopyOrMoveData.F02T_KUIT_UtiwakeID, objCopyOrMoveData.F02T_LineNo);

						//移動前のデータを削除
						DeleteGridData(nCopyOrMoveRow);
						// Order matters here. The total is reduced by the record's money, its
						// database row is deleted, and it is removed from the grid and list at its
						// old index, all before GridPasteDataOfMoveRow places it.
						lstData.RemoveAt(nCopyOrMoveRow);


						//貼り付け
						GridPasteDataOfMoveRow(objCopyOrMoveData, Idx, frmN014.nDialogResult);

						//行番号をコピーした場合は０になっている
						//なので、場合分け
						if (objCopyOrMoveData.F02T_LineNo == 0)
						{
							List<F02T> aData = lstData;
							//F02Tの当該データをすべて削除
							F02T_BLL.DeleteData("F02T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
							for (int i = 0; i < aData.Count; i++)
							{
								// The same delete-and-reinsert renumbering as copy, giving 100,
								// 200, 300 and so on.
								aData[i].F02T_LineNo = (i + 1) * 100;
								F02T_BLL.InsertData(aData[i]);
							}

							if (ADX8Dlg.nUtiwakeID == 2)
							{
								lstData = F02T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
							}
							else
							{
								lstData = F02T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F02T");
							}

							// Unlike copy, the grid is refilled here from the reloaded list.
							DataToView();
						}
						else
						{
							//DBに保存
							F02T_BLL.InsertData(objCopyOrMoveData);
						}
						//移動先を空いている行に調整
						RecordSeqUpdate();
					}
				}

				//ファンクションバー表示切替
				SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);

				//グリッドビューの背景色を再設定
				Common.SetGridBackground(grdTWND, 2); //ソート色は無
			}
			else
			{
				//ファンクションバー表示切替
				SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);

				//フラグ、データのセット
				bCopyOrMove = true;
				nGrdRowIdx = grdTWND.CurrentRow.Index;
				nCopyOrMoveRow = nGrdRowIdx / 2;
				// As with copy, the first press stores the list item and its index for the later
				// paste.
				objCopyOrMoveData = lstData[nCopyOrMoveRow];

			}
			grdTWND.Focus();
		}

		/// <summary>
		/// [F7]追加（選択行）ボタンイベント
		/// </summary>
		private void btnF7Disp_Click(object sender, System.EventArgs e)
		{
			//並べ替えを元に戻さなければならない場合処理実行
			SortResetCheck();

			int Idx = 0;

			//データグリッドビューの選択行インデックス取得
			strLastFocusButton = btnF7Disp.Name;
			nGrdRowIdx = grdTWND.CurrentRow.Index;
			Idx = nGrdRowIdx / 2;
			grdTWND.Focus();

			//ファンクションバー表示切替
			//すべて使用不可
			SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

			//「どの位置に貼り付けますか？」ダイヤログ表示
			N014Dlg frmN014 = new N014Dlg();
			frmN014.ShowDialog();

			// nNewPosIdx keeps the raw dialog result, including a cancel value.
			nNewPosIdx = frmN014.nDialogResult;

			//0:上、1:下、その他:なし
			switch (frmN014.nDialogResult)
			{
				case (int)Define.UtiwakeSho_Define.PositionType.Upper:
					//0:上
					//グリッド行新規挿入処理
					InsertGridNewRow(Idx);
					break;

				// Lower inserts after the record and moves the cursor down one pair. For example,
				// grid row 4 (record 2) inserts record 3 and selects row 6.
				case (int)Define.UtiwakeSho_Define.PositionType.Lower:
					//1:下
					//グリッド行新規挿入処理
					InsertGridNewRow(Idx + 1);
					//0.1　行追加を行った際に、選択した行の下に置く場合だけなく
					//   上の位置に配置してフォーカスを移動させたため修正
					nGrdRowIdx += 2;
					break;

				default:
					//ファンクションバーを元に戻す
					SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
					// Any other result leaves the grid unchanged and unmasks the bar.
					return;
			}


			//フォーカスを移動
			grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

			//グリッドビューの背景色を再設定
			Common.SetGridBackground(grdTWND, 2); //ソート色は無

			//ファンクションバー表示切替
			// (Function.vb)の[SetInputMode]に移動
			Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);


			//0.1　フォーカスはセットするが、フォーカスが当たったように見えない為修正
			grdTWND.ClearSelection();

			//選択行の再取得
			grdTWND_SelectionChanged(grdTWND, e);

			//入力フレームを表示させる
			CreateInputControl();

			//入力用ツールの初期化
			InitInputData();

			// This is read after the input frame is created at the new row.
			nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
			//フォーカスをあてる
			ShowFocusedRows(nBeforeCurrentRowIndex);
		}

		/// <summary>
		/// [F7]追加（選択行）ボタンリーブイベント
		/// </summary>
		private void btnF7Disp_Leave(object sender, System.EventArgs e)
		{
			strLastFocusButton = btnF7Disp.Name;
		}

		/// <summary>
		/// [F8]入力サンプルボタンイベント
		/// </summary>
		private void btnF8Disp_Click(object sender, System.EventArgs e)
		{
			//並べ替えを元に戻さなければならない場合処理実行
			SortResetCheck();

			grdTWND.Focus();
			//ファンクションバー表示切替
			//すべて使用不可
			SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

			//入力サンプルダイヤログを表示
			N060Dlg frmN060 = new N060Dlg();
			// The sample dialog receives the current lstData before it is shown.
			frmN060.opt8Prt.SetF02TData(lstData);
			frmN060.ShowDialog();

			//アプリケーションの待機状態解除
			SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

			// After the dialog, the bar is unmasked and then narrowed. No records gives
			// NullDataMaskMode. A selection in the blank pair (grid row ≥ Count × 2) gives
			// SelectMaskMode; with 3 records, that means rows 6 and 7.
			if (lstData.Count == 0)
			{
				SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
			}
			else
			{
				//空白行を選択している場合
				if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
				{
					SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
				}
			}

		}

		/// <summary>
		/// [F9]入力サンプル作成ボタンイベント
		/// </summary>
		private void btnF9Disp_Click(object sender, System.EventArgs e)
		{
			//並べ替えを元に戻さなければならない場合処理実行
			SortResetCheck();

			grdTWND.Focus();

			//ファンクションバー表示切替
			//すべて使用不可
			SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

			//入力サンプルダイヤログを表示
			N050Dlg frmN050 = new N050Dlg();
			//N050-入力サンプル作成
			frmN050.ShowDialog();

			//アプリケーションの待機状態解除
			SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

			//空白行を選択している場合
			if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
			{
				// The same blank-pair check as after F8, without the empty-list case.
				SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
			}
		}

		/// <summary>
		/// [F11]並べ替えボタンイベント
		/// </summary>
		private void btnF11Disp_Click(object sender, System.EventArgs e)
		{
			int utWKID = 0;
			int staNo = 0;
			bool moneyS = false;

			bSorting = true;
			int yMin = 0;

			grdTWND.Focus();

			//ファンクションバー表示切替
			//すべて使用不可
			SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);


			//再表示(並べ替え)
			if (btnF11Disp.Text != "元に戻す")
			{
				// nUtiwakeID − 1 indexes lstKUIT, so ID 2 reads lstKUIT[1].
				utWKID = ADX8Dlg.nUtiwakeID - 1;
				//点滅用ダイヤログを表示
				N040Dlg frmN040 = new N040Dlg(ADX8Dlg.lstKUIT[utWKID].KUIT_EditID);
				frmN040.ShowDialog();

				if (frmN040.dlgResult == DialogResult.OK)
				{
					//制作物科目情報の「決算区分」「借貸金額サイン」「表示順序」値を取得
					staNo = ADX8Dlg.lstKUIT[utWKID].KUIT_STMT_No;
					moneyS = ADX8Dlg.lstKUIT[utWKID].KUIT_MoneySort;

					// When KUIT_STMT_No is 0 and KUIT_MoneySort is false, the handler restores the
					// bar and returns early, without calling TWND_ReLoad or changing the button
					// text.
					if (staNo == 0 && moneyS == false)
					{
						bSorting = false;
						SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
						if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
						{
							SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
						}
						return;
					}

					//画面の再表示
					TWND_ReLoad();

					//先頭にフォーカス
					grdTWND.CurrentCell = grdTWND[0, 0];
					// The button text becomes 元に戻す, which routes the next press to the else
					// branch.
					grdTWND.FirstDisplayedScrollingRowIndex = 0;

					//ボタンの切替
					btnF11Disp.Text = "元に戻す";
				}

			}
			else
			{
				//通常の並び順表示
				N041Dlg frmN041 = new N041Dlg();
				// Yes reloads the form and sets the button back to 並べ替え. Retry repeats the sort
				// dialog as above. Any other result runs the lock check below.
				frmN041.ShowDialog();

				//ダイヤログの戻り値がOKなら
				if (frmN041.dlgResult == DialogResult.Yes)
				{
					//画面のロード
					TWND_FormLoading(null, null);

					//先頭にフォーカス
					grdTWND.CurrentCell = grdTWND[0, 0];
					grdTWND.FirstDisplayedScrollingRowIndex = 0;

					//ボタンの切替
					btnF11Disp.Text = "並べ替え";
				}
				else if (frmN041.dlgResult == DialogResult.Retry)
				{
					//点滅用ダイヤログを表示
					utWKID = ADX8Dlg.nUtiwakeID - 1;
					N040Dlg frmN040 = new N040Dlg(ADX8Dlg.lstKUIT[utWKID].KUIT_EditID);
					frmN040.ShowDialog();

					if (frmN040.dlgResult == DialogResult.OK)
					{
						//制作物科目情報の「決算区分」「借貸金額サイン」「表示順序」値を取得
						staNo = ADX8Dlg.lstKUIT[utWKID].KUIT_STMT_No;
						moneyS = ADX8Dlg.lstKUIT[utWKID].KUIT_MoneySort;

						if (staNo == 0 && moneyS == false)
						{
							bSorting = false;
							SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
							if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
							{
								SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
							}
							return;
						}

						//画面の再表示
						TWND_ReLoad();

						//先頭にフォーカス
						grdTWND.CurrentCell = grdTWND[0, 0];
						grdTWND.FirstDisplayedScrollingRowIndex = 0;

						//ボタンの切替
						btnF11Disp.Text = "元に戻す";
					}

				}
				else
				{
					//ロックチェック・・・最新の状態にして処理をする
					Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);
					// A lock-check result of −2 or −5 shows message 801 or 814, reloads the form
					// and closes it; other values continue with SortResetCheck.
					yMin = Common.LANCompeteCheck();
					if (yMin == -2)
					{
						Common.ErrMessage(801, ADX8Dlg.strPROGRNAME);
						TWND_FormLoading(null, null);
						this.Close();
					}
					else if (yMin == -5)
					{
						Common.ErrMessage(814, ADX8Dlg.strPROGRNAME);
						TWND_FormLoading(null, null);
						this.Close();
					}
					else
					{
						//並べ替えを元に戻さなければならない場合処理実行
						SortResetCheck();

						//ボタンの切替
						btnF11Disp.Text = "並べ替え";

						//明細がなければ
						if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
						{
							nGrdRowIdx = 0;
							grdTWND.CurrentCell = grdTWND[0, 0];
						}

						// Scrolls so that row nGrdRowIdx is the first visible row.
						grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
					}
				}
			}

			// Cleared here and before each early return, so later events are not treated as happening
			// during a sort.
			bSorting = false;
			//ファンクションバー表示切替
			SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
			if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
			{
				//ファンクションバー表示切替
				SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
			}
		}


		/// <summary>
		/// [F12]終了ボタンイベント
		/// </summary>
		private void btnF12Disp_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 再表示F5キーイベント
		/// </summary>
		private void btnF5Shift_Click(object sender, System.EventArgs e)
		{
			//金額をクリアして再表示をする
			nTotalValue = 0;

			//リストの再セット
			lstData.Clear();

			// The cleared list is then replaced by a freshly read one.
			if (ADX8Dlg.nUtiwakeID == 2)
			{
				lstData = F02T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
			}
			else
			{
				lstData = F02T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F02T");
			}

			// Two rows per record plus one blank pair: 5 records give 12 rows.
			grdTWND.RowCount = ((lstData.Count + 1) * 2);

			//グリッドビューのデータ再セット
			DataToView();

			//グリッドの最初の行を選択状態にする
			nGrdRowIdx = 0;
			grdTWND.ClearSelection();
			// The DataGridView indexer takes the column first, so this is column 0 of row 0 only
			// because both values are zero.
			grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];

			//選択行の背景色再セット
			grdTWND_SelectionChanged(grdTWND, null);

			//グリッドビューの背景色を再設定
			Common.SetGridBackground(grdTWND, 2); //ソート色は無

			//明細の合計欄に反映
			lblTotal.Text = string.Format("{0:N0}", nTotalValue);
		}
		/// <summary>
		/// Opens the calculator next to the active control, seeded with the value of a
		/// CurrencyTextBox or FloatTextBox (0 for other controls), and on OK writes the result back
		/// into cTxtMoney only.
		/// </summary>
		private void OpenCalculator()
		{
			string strResult = string.Empty;
			string strOldValue = string.Empty;
			double dbTempInputValue = 0;
			bool bGetOk = false;

			global::Common.Calculator.CalcForm frmCalc = new global::Common.Calculator.CalcForm();

			frmCalc.StartPosition = FormStartPosition.Manual;
			// Placed 166 pixels left of the active control's right edge, and vertically from the
			// frame height minus the function bar, F1 label and total frame, raised by 192 pixels.
			frmCalc.Left = this.Location.X + this.ActiveControl.Right - 166;
			frmCalc.Top = this.pnMainFrame.Height - this.pnFunctionBarDisp.Height - this.lblF1.Height
						- this.grbxTotalFrame.Height + this.Location.Y - 192;

			if (this.ActiveControl is CurrencyTextBox || this.ActiveControl is FloatTextBox)
			{
				strOldValue = this.ActiveControl.Text.ToString();
				// Double.Parse accepts group separators, so "1,234" parses as 1234.
				dbTempInputValue = Double.Parse(this.ActiveControl.Text.ToString());
			}
			frmCalc.strCalcInput = dbTempInputValue.ToString();
			//是正チェック
			frmCalc.bCheckInput = true;
			if (frmCalc.ShowDialog() == DialogResult.OK)
			{
				bGetOk = true;
				strResult = frmCalc.strCalcResult;
				Double dbTempValue;

				// Only cTxtMoney takes the result; for another active control its text is left
				// alone, though the caret still moves below.
				switch (this.ActiveControl.Name)
				{
					case "cTxtMoney":
						dbTempValue = Double.Parse(strResult);
						// Truncates toward zero: 12.7 becomes 12, and −12.7 becomes −12.
						if (dbTempValue > 0)
						{
							dbTempValue = Math.Floor(dbTempValue);
						}
						else
						{
							dbTempValue = Math.Ceiling(dbTempValue);
						}
						//小数点が入っているものはFloatTextboxなので含まれない
						this.cTxtMoney.Text = string.Format("{0:N0}", dbTempValue);
						// A formatted result over 14 characters, such as 100,000,000,000 (15
						// characters), restores the value from before the calculator opened.
						if (this.cTxtMoney.Text.Length > 14)
						{
							this.cTxtMoney.Text = strOldValue;
						}
						break;
				}
			}
			if (bGetOk == true)
			{
				((TextBox)this.ActiveControl).Select(((TextBox)this.ActiveControl).Text.Length, 0);
				bGetOk = false;
			}

		}
	}

}
