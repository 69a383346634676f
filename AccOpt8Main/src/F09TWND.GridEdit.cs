/*
 * Keeps the bill-entry grid grdTWND in step with the entry list lstData, where each entry takes
 * two consecutive grid rows, so entry i lives in grid rows 2i and 2i+1 and scrolling and resizing
 * snap the view back to an even top row. New entries go through InsertGridNewRow, which opens a
 * blank pair, and then AddGrdNewRowData, which fills it, inserts the entry into lstData and adds
 * its amount to nTotalValue; UpdateGridCurRowData rewrites a pair in place, and DeleteGridData
 * removes a pair and, depending on focus, the stored record. The copy and move paste methods
 * compute a line number, open a pair above or below the target entry and reselect it, while
 * SetCurRowInputData copies an entry back into the input controls. State shared across these
 * methods is nGrdRowIdx (the current grid row), lstData, nTotalValue and the function-bar button
 * captions, which the right-click menu reads to choose its mask before forwarding each item to one
 * of those buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using AccOpt8Main.Properties;

namespace AccOpt8Main
{
    /// <summary>
    /// ウィンドウ　手形データ登録
    /// </summary>
    public partial class F09TWND
    {
        #region データグリッドビュー処理

        /// <summary>
        /// グリット　右クリック
        /// </summary>
        /// <param name="sender">対象である object</param>
        /// <param name="e">イベントデータ</param>
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            // The clicked grid row is stored for every mouse button, not only the right one,
            // because other methods in this class read and update nGrdRowIdx.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            // フォーカスクリア
            grdTWND.ClearSelection();

            // Two grid rows make one entry, so halving gives the lstData index; grid rows 6 and 7
            // both map to entry 3.
            int RowIndex = nGrdRowIdx / 2;
            if (e.Button == MouseButtons.Right)
            {
                // The mask is first chosen by where the click landed (empty list, past the last
                // entry, or on an entry) and then adjusted for a pending paste and for sort mode.
                if (lstData.Count == 0)
                {
                    // 一行も登録されずにグリッドを右クリックしたとき
                    Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                }
                else if (RowIndex >= lstData.Count)
                {
                    // 行選択解除
                    if (btnF5Disp.Text == "貼り付け" || btnF6Disp.Text == "貼り付け")
                    {
                        // ボタン表示が貼り付けになっている場合、右メニューを全機能マスクする
                        Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                    }
                    else
                    {
                        // 追加のみ表示
                        Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                    }
                }
                else
                {
                    // On a real entry the fully unmasked menu is set first, and the copy or move
                    // mask is applied after it only when F5 or F6 is waiting to paste.
                    Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);

                    // 機能部　表示状態「貼り付け」に変える
                    if (btnF5Disp.Text == "貼り付け")
                    {
                        // コピー
                        Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    }
                    else if (btnF6Disp.Text == "貼り付け")
                    {
                        // 移動
                        Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    }
                }

                // Applied after all the other masks, whichever row was clicked, so sort mode is
                // the last setting made before the menu opens.
                if (btnF11Disp.Text == "元に戻す")
                {
                    // 並べ替え中は並べ替え取り消し以外は押下できない
                    Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);
                }

                // グリッドの右クリックメニュー表示
                cntxtGridRightMenu.Show(grdTWND, e.X, e.Y);
            }
        }

        /// <summary>
        /// グリット　スクロール（2行単位）
        /// </summary>
        /// <param name="sender">対象である object</param>
        /// <param name="e">イベントデータ</param>
        private void grdTWNDRowLine_Scroll(object sender, ScrollEventArgs e)
        {
            // Vertical scroll positions are pushed to even values so the view never starts on the
            // bottom half of an entry; odd values are nudged one further in the direction of
            // travel.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // 奇数位置の場合、スクロール方向に1行ずらす
                if (e.NewValue % 2 != 0)
                {
                    // Moving down from 2 to 3 gives 4, and moving up from 4 to 3 gives 2.
                    if (e.NewValue > e.OldValue)
                    {
                        e.NewValue++;
                    }
                    else
                    {
                        e.NewValue--;
                    }
                }
            }

            // 先頭表示行を偶数行に合わせる
            if (grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0)
            {
                // This check runs for horizontal scrolls too. The > 0 test keeps out -1, which the
                // grid reports when no row is displayed and which counts as odd because -1 % 2 is
                // -1 in C#.
                grdTWND.FirstDisplayedScrollingRowIndex--;
            }
        }

        /// <summary>
        /// グリット　ScrollWheel
        /// </summary>
        /// <param name="sender">対象である object</param>
        /// <param name="e">イベントデータ</param>
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            // With at most one row there is nothing to scroll; returning here leaves the event
            // unhandled, so the grid's default wheel behaviour still applies.
            if (((DataGridView)sender).RowCount <= 1)
            {
                return;
            }

            // Up
            if (e.Delta > 0)
            {
                // Each notch moves the view by one grid row, not by one entry, and the guard keeps
                // the index from going below 0. Marking the event handled at the end stops the
                // grid's own wheel scrolling from moving it a second time.
                if (grdTWND.FirstDisplayedScrollingRowIndex > 0)
                {
                    ((DataGridView)sender).FirstDisplayedScrollingRowIndex--;
                }
            }// Dowm
            else if (e.Delta < 0)
            {
                ((DataGridView)sender).FirstDisplayedScrollingRowIndex++;
            }

            ((HandledMouseEventArgs)e).Handled = true;
        }
        #endregion

        #region デリゲート処理

        /// <summary>
        /// ウィンドウサイズ　変更
        /// </summary>
        /// <param name="sender">対象である object</param>
        /// <param name="e">イベントデータ</param>
        private void TWND_Resize(object sender, EventArgs e)
        {
            // 先頭表示行を偶数行に合わせる
            if (grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0)
            {
                // Same even-row snap as the scroll handler, applied on every resize.
                grdTWND.FirstDisplayedScrollingRowIndex--;
            }

            // Both layouts split the width among columns 0 to 5 by integer percentages and give
            // column 6 the remainder, so the seven widths always add up exactly to the grid width
            // despite truncation.
            if (bR60301Format)
            {
                // With a grid 1000 wide this gives 50, 180, 180, 200, 200 and 100, leaving 90 for
                // column 6; at 999 wide column 0 gets 999 * 5 / 100 = 49.
                grdTWND.Columns[0].Width = grdTWND.Width * 5 / 100;
                grdTWND.Columns[1].Width = grdTWND.Width * 18 / 100;
                grdTWND.Columns[2].Width = grdTWND.Width * 18 / 100;
                grdTWND.Columns[3].Width = grdTWND.Width * 20 / 100;
                grdTWND.Columns[4].Width = grdTWND.Width * 20 / 100;
                grdTWND.Columns[5].Width = grdTWND.Width * 10 / 100;
                grdTWND.Columns[6].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width - grdTWND.Columns[5].Width;
            }
            else
            {
                // Here a 1000-wide grid gives 50, 150, 200, 200, 100 and 100, leaving 200 for
                // column 6, which holds F09T_Bank on the top row of this layout.
                grdTWND.Columns[0].Width = grdTWND.Width * 5 / 100;
                grdTWND.Columns[1].Width = grdTWND.Width * 15 / 100;
                grdTWND.Columns[2].Width = grdTWND.Width * 20 / 100;
                grdTWND.Columns[3].Width = grdTWND.Width * 20 / 100;
                grdTWND.Columns[4].Width = grdTWND.Width * 10 / 100;
                grdTWND.Columns[5].Width = grdTWND.Width * 10 / 100;
                grdTWND.Columns[6].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width - grdTWND.Columns[5].Width;
            }

            InputControls_SizeChange();
        }

        /// <summary>
        /// グリット　行コピーし行追加時張り付け
        /// </summary>
        /// <param name="objData">F09Tデータ</param>
        /// <param name="nCurRow">現在行</param>
        /// <param name="n014Result">基本情報入力「規定値」の「行位置」</param>
        private void GridPasteDataOfCopyRow(F09T objData, int nCurRow, int n014Result)
        {
            // Stays 0 when n014Result is neither 0 nor 1, since neither branch then assigns it.
            int nLineNo = 0; // 行番号

            // 新行番号
            if (n014Result == 0)
            {
                // The direction argument -1 goes with inserting above (n014Result 0) and 1 with
                // inserting below (n014Result 1); how the number is picked is left to
                // GetNewLineNo.
                nLineNo = this.GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                nLineNo = GetNewLineNo(1, nCurRow);
            }

            // 行番号の重複が起こった場合、F09T_LineNoをリセットして、データDBを更新する
            if (nCurRow == 0 || nCurRow == lstData.Count - 1)
            {
                // 最初の行と最後の行
                objData.F09T_LineNo = nLineNo;
            }
            else if (nLineNo == lstData[nCurRow - 1].F09T_LineNo
                || nLineNo == lstData[nCurRow].F09T_LineNo
                || nLineNo == lstData[nCurRow + 1].F09T_LineNo)
            {
                // Inside the list the new number is compared with the previous, current and next
                // entries, and any match stores 0 instead. The first-or-last branch above also
                // keeps the nCurRow - 1 and nCurRow + 1 lookups inside lstData; at those ends no
                // duplicate check is made.
                objData.F09T_LineNo = 0;
            }
            else
            {
                objData.F09T_LineNo = nLineNo;
            }

            // Grid rows must be opened before AddGrdNewRowData runs, because InsertGridNewRow
            // chooses between appending and inserting by comparing with lstData.Count, which
            // AddGrdNewRowData then increases.
            if (n014Result == 0)
            {
                // 上に追加のとき
                this.InsertGridNewRow(nCurRow);
                // AddGrdNewRowData leaves nGrdRowIdx at nCurRow * 2, the new pair, and that row
                // becomes the current cell at the end.
                this.AddGrdNewRowData(objData, nCurRow);
            }
            else if (n014Result == 1)
            {
                // 下に追加のとき
                this.InsertGridNewRow(nCurRow + 1);
                // Below: the copy becomes entry nCurRow + 1, and nGrdRowIdx is then taken from the
                // grid's current row plus 2; with the current row on the top row of entry 2 (grid
                // row 4) this selects grid row 6, the inserted entry 3.
                this.AddGrdNewRowData(objData, nCurRow + 1);

                // 選択行はコピーした以下の行
                this.nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
            }

            // フォーカスクリア
            grdTWND.ClearSelection();

            // 選択行ボタン　状態変更
            this.grdTWND_SelectionChanged(grdTWND, null);

            // 選択行をコピーした行に変える
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

        }

        /// <summary>
        /// グリット　行移動時張り付け
        /// </summary>
        /// <param name="objData">F09Tデータ</param>
        /// <param name="nCurRow">現在行</param>
        /// <param name="n014Result">基本情報入力「規定値」の「行位置」</param>
        private void GridPasteDataOfMoveRow(F09T objData, int nCurRow, int n014Result)
        {
            // 新行番号
            if (n014Result == 0)
            {
                // The line number is worked out before any row is inserted, so GetNewLineNo sees
                // lstData as it stands before this paste. Unlike the copy, no duplicate check is
                // made here.
                objData.F09T_LineNo = this.GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                objData.F09T_LineNo = GetNewLineNo(1, nCurRow);
            }

            // 「行番号」　最大値リセット
            if (nCurRow < nCopyOrMoveRow)
            {
                // Target above the source entry nCopyOrMoveRow: the pair goes in at nCurRow for
                // before or nCurRow + 1 for after, the same positions a copy uses, and after also
                // moves nGrdRowIdx two rows down.
                if (n014Result == 0)
                {
                    // 前に移動
                    this.InsertGridNewRow(nCurRow);
                    this.AddGrdNewRowData(objData, nCurRow);
                }
                else if (n014Result == 1)
                {
                    // 後に移動
                    this.InsertGridNewRow(nCurRow + 1);
                    this.AddGrdNewRowData(objData, nCurRow + 1);

                    // 選択行は移動させた以下の行
                    this.nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
                }
            }

            // Target below the source: positions are one lower than in the branch above, so with
            // source 2 and target 5 before inserts at 4 and after at 5. When nCurRow equals
            // nCopyOrMoveRow neither branch runs and nothing is inserted, though the current cell
            // is still moved to nGrdRowIdx.
            if (nCurRow > nCopyOrMoveRow)
            {
                if (n014Result == 0)
                {
                    // 前に移動
                    this.InsertGridNewRow(nCurRow - 1);
                    this.AddGrdNewRowData(objData, nCurRow - 1);
                }
                else if (n014Result == 1)
                {
                    // 後に移動
                    this.InsertGridNewRow(nCurRow);
                    // nGrdRowIdx is not adjusted in this branch and stays where AddGrdNewRowData
                    // put it, on the inserted pair.
                    this.AddGrdNewRowData(objData, nCurRow);
                }
            }

            // フォーカスクリア
            grdTWND.ClearSelection();

            // 選択行ボタン　状態変更
            this.grdTWND_SelectionChanged(grdTWND, null);

            // 選択行をコピーした行に変える
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
        }

        /// <summary>
        /// グリッド　削除
        /// </summary>
        /// <param name="nCurIdx">現在行idx</param>
        private void DeleteGridData(int nCurIdx)
        {
            // 起動後、一回も登録していない状態で、削除ボタンを押すと、データグリッドの最初の行は空白になるため追加
            if (nCurIdx < 0)
            {
                nCurIdx = 0;
            }

            // The stored record is deleted by its F09T_KDAT_No, F09T_KUIT_UtiwakeID and
            // F09T_LineNo only when the F11 input button lacks focus and F7Disp was not the last
            // focused button; otherwise only the grid rows go. nCurIdx must be below lstData.Count
            // for the lookup, and this method changes neither lstData nor nTotalValue.
            if (!this.btnF11Input.Focused && this.strLastFocusButton != this.btnF7Disp.Name)
            {
                // 「？項目を削除しました」と「並べ替え中、フォーカスはF11に、「並べ替え取り消し（F7）」を行うと、削除された
                F09T_BLL.DeleteByLineNo(lstData[nCurIdx].F09T_KDAT_No,
                                        lstData[nCurIdx].F09T_KUIT_UtiwakeID,
                                        lstData[nCurIdx].F09T_LineNo);
            }

            // Mono deselects rows before it removes them, and the SelectionChanged handler would
            // select them again; the handler is off while the entry's rows go.
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            // グリッド2行分を削除
            for (int i = 0; i < 2; i++)
            {
                // Both removals use the same index because removing the top row shifts the bottom
                // row up into its place; for entry 3 both calls remove at grid row 6, taking rows
                // 6 and 7.
                grdTWND.Rows.RemoveAt(nCurIdx * 2);
            }
            // Reattached only after both rows are gone, so selection changes update the buttons
            // again from here on.
            grdTWND.SelectionChanged += grdTWND_SelectionChanged;
        }

        /// <summary>
        /// グリッド　現在行のデータを入力値に変更
        /// </summary>
        /// <param name="nCurRow">現在行</param>
        private void SetCurRowInputData(int nCurRow)
        {
            // 選択行　グリットある場合
            if (nCurRow < lstData.Count)
            {
                // Indexes at or past lstData.Count go to InitInputData instead. F09T_LastIndex
                // sets both the check image and bHokaCheck, always together.
                if (lstData[nCurRow].F09T_LastIndex)
                {
                    ptbxHoka.Image = Resources.check;
                    bHokaCheck = true;
                }
                else
                {
                    ptbxHoka.Image = null;
                    bHokaCheck = false;
                }

                // 「手形種類」選択
                Combo0.Focus();
                if (string.IsNullOrEmpty(lstData[nCurRow].F09T_Kind))
                {
                    // 項目にデータを入力しない場合、初期値　空白を表示
                    Combo0.SelectedIndex = 0;
                }
                else
                {
                    // 「手形種類」　コンボ！テム　表示
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F09T_Kind);

                    // When the stored kind is not among the current items FindStringExact returns
                    // -1 (the comparison with -1.0 only widens the int); the list is rebuilt
                    // through Common.InsertOldCbxData from nCbxKindID and the stored value, and
                    // the second-to-last item of the rebuilt list is selected.
                    if (Combo0.SelectedIndex == -1.0)
                    {
                        Combo0.DataSource = Common.InsertOldCbxData(this.nCbxKindID, lstData[nCurRow].F09T_Kind);
                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }

                    // Current and last kind both take the loaded value; when the field is empty
                    // they keep whatever they held before.
                    strCurrentCbxKindData = lstData[nCurRow].F09T_Kind;
                    strLastCbxKindData = lstData[nCurRow].F09T_Kind;
                }

                // 「？号」
                if (bR60301Format)
                {
                    // The number field is used only in the R60301 layout; in the other layout
                    // imText2 is cleared. Stored text has trailing whitespace trimmed, as the
                    // drawer below does too.
                    this.imText2.Text = string.IsNullOrEmpty(lstData[nCurRow].F09T_Number) ?
                                                                    null :
                                                                    lstData[nCurRow].F09T_Number.TrimEnd();
                }
                else
                {
                    this.imText2.Text = null;
                }

                // 「振出人」　マスク型テキスト！ クス　表示
                this.imText0.Text = string.IsNullOrEmpty(lstData[nCurRow].F09T_Drawer) ?
                                                                            null :
                                                                            lstData[nCurRow].F09T_Drawer.TrimEnd();

                // 「振出日」　マスク型テキスト！ クス　表示
                this.imMask0.Text = Common.ConvertToDateTime(Convert.ToString(lstData[nCurRow].F09T_DrawDate),
                                                             Common.EDateType.EDateTypeSura, "/");
                // Dates are formatted by Common.ConvertToDateTime with a "/" separator, and the
                // caret goes back to the start of each masked box after its text is replaced.
                this.imMask0.SelectionStart = 0;

                // 「支払期日」　マスク型テキスト！ クス　表示
                this.imMask1.Text = Common.ConvertToDateTime(Convert.ToString(lstData[nCurRow].F09T_PayDate),
                                                             Common.EDateType.EDateTypeSura, "/");
                this.imMask1.SelectionStart = 0;

                // 「金融機関」　コンボ！テム　表示
                if (string.IsNullOrEmpty(lstData[nCurRow].F09T_Bank))
                {
                    // 項目にデータを入力しない場合、初期値　空白を表示
                    Combo2.SelectedIndex = 0;
                }
                else
                {
                    // Combo2 shows F09T_Bank and Combo1 below shows F09T_Branch, each with the
                    // same not-found rebuild as the kind combo, using nCbxBankID and nCbxBranchID.
                    Combo2.SelectedIndex = Combo2.FindStringExact(lstData[nCurRow].F09T_Bank);

                    if (Combo2.SelectedIndex == -1.0)
                    {
                        Combo2.DataSource = Common.InsertOldCbxData(this.nCbxBankID, lstData[nCurRow].F09T_Bank);
                        Combo2.SelectedIndex = Combo2.Items.Count - 2;
                    }

                    strCurrentCbxBankData = lstData[nCurRow].F09T_Bank;
                    strLastCbxBankData = lstData[nCurRow].F09T_Bank;
                }

                // 「支払銀行」　コンボ！テム　表示
                if (string.IsNullOrEmpty(lstData[nCurRow].F09T_Branch))
                {
                    // 項目にデータを入力しない場合、初期値　空白を表示
                    Combo1.SelectedIndex = 0;
                }
                else
                {
                    Combo1.SelectedIndex = Combo1.FindStringExact(lstData[nCurRow].F09T_Branch);

                    if (Combo1.SelectedIndex == -1.0)
                    {
                        Combo1.DataSource = Common.InsertOldCbxData(this.nCbxBranchID, lstData[nCurRow].F09T_Branch);
                        Combo1.SelectedIndex = Combo1.Items.Count - 2;
                    }

                    // As with the other combos, the current and last values change only when the
                    // field is not empty.
                    strCurrentCbxBranchData = lstData[nCurRow].F09T_Branch;
                    strLastCbxBranchData = lstData[nCurRow].F09T_Branch;
                }

                // 「金額」　コントロール　テキスト値を再計算
                cTxtMoney.Text = Convert.ToString(lstData[nCurRow].F09T_Money);

                // 「摘要」　マスク型テキスト値　表示
                this.imText1.Text = lstData[nCurRow].F09T_Tekiyo.TrimEnd();
            }
            else
            {
                // 選択行　グリットがどこも無い場合
                InitInputData();
            }
        }

        /// <summary>
        /// グリッド　現在行のデータを更新
        /// </summary>
        /// <param name="objF09T">F09Tデータ</param>
        private void UpdateGridCurRowData(F09T objF09T)
        {
            var cell = new DataGridViewTextBoxCellEx();

            // 奇数行の場合、データの先頭行（偶数行）に合わせる
            if (nGrdRowIdx % 2 == 1)
            {
                // Work always starts from the top row of the pair, so grid row 7 becomes 6 and the
                // cell writes below address rows 6 and 7; the entry index 3 is the same either
                // way. The old amount is taken off nTotalValue next and the new one added once
                // lstData is replaced, so a total of 10,000 with 3,000 replaced by 5,000 ends at
                // 12,000.
                nGrdRowIdx--;
            }

            // グリット　インデックス
            int nGrdIdx = nGrdRowIdx / 2;

            // 合計金額　減算
            nTotalValue -= lstData[nGrdIdx].F09T_Money;

            // 「他行」
            //データグリットビュー値
            //「他行」＜＝当該データの最後の行であることを示すフラグ
            Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, objF09T.F09T_LastIndex ? (DataGridViewCell)(new DataGridViewImageCell
            {
                Value = Resources.check
            }) : (new DataGridViewTextBoxCell
            {
                Value = string.Empty
            }));

            // R60301 layout, with spans tiling all seven columns: the top row holds the check,
            // F09T_Kind, F09T_Number, F09T_Drawer over columns 3 to 4, then the two dates; the
            // bottom row holds F09T_Bank over 0 to 1, F09T_Branch, the amount and F09T_Tekiyo over
            // 4 to 6.
            if (bR60301Format)
            {
                // 「手形種類」
                grdTWND.Rows[nGrdRowIdx].Cells[1].Value = objF09T.F09T_Kind;
                grdTWND.Rows[nGrdRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 「？号」
                grdTWND.Rows[nGrdRowIdx].Cells[2].Value = objF09T.F09T_Number; 
                grdTWND.Rows[nGrdRowIdx].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 「振出人」
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[3];
                cell.Value = objF09T.F09T_Drawer; 
                // ColumnSpan belongs to DataGridViewTextBoxCellEx, so the cast requires the cell
                // at this position to be of that type; the merge takes effect at EndInit below.
                cell.ColumnSpan = 2;  
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 振出日
                grdTWND.Rows[nGrdRowIdx].Cells[5].Value = Common.ConvertToDateTime(Convert.ToString(objF09T.F09T_DrawDate), 
                                                                                   Common.EDateType.EDateTypeSura, "/");
                grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // Date and amount cells get a fixed 9-point font, set separately from the grid's
                // own font.
                grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // 「支払期日」
                grdTWND.Rows[nGrdRowIdx].Cells[6].Value = Common.ConvertToDateTime(Convert.ToString(objF09T.F09T_PayDate),
                                                                                    Common.EDateType.EDateTypeSura, "/");
                grdTWND.Rows[nGrdRowIdx].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // 「支払銀行」
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[0];
                cell.Value = objF09T.F09T_Bank; 
                cell.ColumnSpan = 2;   
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft; 

                // 「支店名」
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = objF09T.F09T_Branch;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 「金額」
                if (objF09T.F09T_Money != 0)
                {
                    // The amount uses N0 grouping with no decimals, so 1234567 shows as 1,234,567,
                    // and 0 shows as an empty cell.
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Format("{0:N0}", objF09T.F09T_Money);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // 「摘要」
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[4];
                cell.Value = objF09T.F09T_Tekiyo; 
                cell.ColumnSpan = 3;
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                // 「手形種類」
                grdTWND.Rows[nGrdRowIdx].Cells[1].Value = objF09T.F09T_Kind;
                // Other layout: the top row holds the check, F09T_Kind, F09T_Drawer over columns 2
                // to 3, the two dates and F09T_Bank in column 6; the bottom row holds F09T_Branch
                // over 0 to 1, the amount and F09T_Tekiyo over 3 to 6.
                grdTWND.Rows[nGrdRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 「振出人」
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[2];
                cell.Value = objF09T.F09T_Drawer; 
                cell.ColumnSpan = 2;   
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 振出日
                grdTWND.Rows[nGrdRowIdx].Cells[4].Value = Common.ConvertToDateTime(Convert.ToString(objF09T.F09T_DrawDate),
                                                                                    Common.EDateType.EDateTypeSura, "/");
                grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // 「支払期日」
                grdTWND.Rows[nGrdRowIdx].Cells[5].Value = Common.ConvertToDateTime(Convert.ToString(objF09T.F09T_PayDate),
                                                                                    Common.EDateType.EDateTypeSura, "/");
                grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // 「支払銀行」
                grdTWND.Rows[nGrdRowIdx].Cells[6].Value = objF09T.F09T_Bank;
                grdTWND.Rows[nGrdRowIdx].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 「支店名」
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[0];
                cell.Value = objF09T.F09T_Branch; 
                cell.ColumnSpan = 2;              
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 「金額」
                if (objF09T.F09T_Money != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Format("{0:N0}", objF09T.F09T_Money);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // 「摘要」
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[3];
                cell.Value = objF09T.F09T_Tekiyo; 
                cell.ColumnSpan = 4;              
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }

            // マージを実行、
            grdTWND.EndInit();

            // 再描画許可
            grdTWND.SetRedraw(true);
            cell?.Dispose();

            // データリストを更新
            lstData[nGrdIdx] = objF09T;

            // 合計金額　加算
            nTotalValue += objF09T.F09T_Money;

            // 「？合計」　ラベル更新
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

            // 表示モード　遷移
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
        }

        /// <summary>
        /// データグリッド　新規行追加
        /// </summary>
        /// <param name="nNewRow">新規行idx</param>
        private void InsertGridNewRow(int nNewRow)
        {
            // 新データ作成
            if (nNewRow == lstData.Count)
            {
                // 最後行の下に行を追加
                for (int i = 0; i < 2; i++)
                {
                    // Appending: nNewRow equals lstData.Count, one past the last entry, so the
                    // pair goes at the end using the grid's row template. This test has to see
                    // lstData before the new entry is inserted into it.
                    grdTWND.Rows.Add();
                }
            }
            else
            {
                // 新データ作成
                for (int i = 0; i < 2; i++)
                {
                    // グリッド行追加
                    var row = new DataGridViewRow { Height = ADX8Dlg.objSysFont.Height + 6 }; // システムフォントに合わせた行の高さ
                    // Both rows go in at the same index and are identical blanks, so they end up
                    // as grid rows nNewRow * 2 and nNewRow * 2 + 1; each row is the system font
                    // height plus 6 pixels.
                    grdTWND.Rows.Insert(nNewRow * 2, row);
                }
            }

            // 新規データ行の描画部品を初期状態にセット
            SetGridNewRow(nNewRow);
        }

        /// <summary>
        /// データグリッド　新規行保存
        /// </summary>
        /// <param name="objF09T">F09Tデータ</param>
        /// <param name="nRowIdx">新規インデックス</param>
        private void AddGrdNewRowData(F09T objF09T, int nRowIdx)
        {            
            var cell = new DataGridViewTextBoxCellEx();
            // nGrdRowIdx is set to the top row of the new pair as a side effect, and the paste
            // methods rely on it to select the new entry. The grid cells are written first, then
            // the entry goes into lstData at nRowIdx and its amount into nTotalValue and lblTotal.
            nGrdRowIdx = nRowIdx * 2;
            
            //再描画を抑止                
            grdTWND.SetDoubleBuffering(true); 
            // Redraw is held off and BeginInit opened while the cells and spans are written;
            // EndInit and SetRedraw(true) below apply the spans and let the grid paint again.
            grdTWND.SetRedraw(false);
            grdTWND.BeginInit();            

            // 「他行」
            Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, objF09T.F09T_LastIndex ? (DataGridViewCell)(new DataGridViewImageCell
            {
                Value = Resources.check
            }) : (new DataGridViewTextBoxCell
            {
                Value = null
            }));

            // Same two layouts and cell positions as UpdateGridCurRowData, so a change to one
            // layout must be made in both; here a blank check cell holds null where the update
            // writes an empty string.
            if (bR60301Format)
            {
                // 「手形種類」
                grdTWND.Rows[nGrdRowIdx].Cells[1].Value = objF09T.F09T_Kind;
                grdTWND.Rows[nGrdRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 「？号」
                grdTWND.Rows[nGrdRowIdx].Cells[2].Value = objF09T.F09T_Number; 
                grdTWND.Rows[nGrdRowIdx].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 「振出人」
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[3];
                cell.Value = objF09T.F09T_Drawer; 
                cell.ColumnSpan = 2;              
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 振出日
                grdTWND.Rows[nGrdRowIdx].Cells[5].Value = Common.ConvertToDateTime(Convert.ToString(objF09T.F09T_DrawDate), 
                                                                                    Common.EDateType.EDateTypeSura, "/");
                grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // 「支払期日」
                grdTWND.Rows[nGrdRowIdx].Cells[6].Value = Common.ConvertToDateTime(Convert.ToString(objF09T.F09T_PayDate),
                                                                                    Common.EDateType.EDateTypeSura, "/");
                grdTWND.Rows[nGrdRowIdx].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // 「支払銀行」
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[0];
                cell.Value = objF09T.F09T_Bank; 
                cell.ColumnSpan = 2;            
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 「支店名」
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = objF09T.F09T_Branch;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 「金額」
                if (objF09T.F09T_Money != 0)
                {
                    // Same N0 format as the update, with 0 shown as an empty cell.
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Format("{0:N0}", objF09T.F09T_Money);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // 「摘要」
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[4];
                cell.Value = objF09T.F09T_Tekiyo; 
                cell.ColumnSpan = 3;              
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                // 「手形種類」
                grdTWND.Rows[nGrdRowIdx].Cells[1].Value = objF09T.F09T_Kind;
                grdTWND.Rows[nGrdRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 「振出人」
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[2];
                cell.Value = objF09T.F09T_Drawer;
                cell.ColumnSpan = 2;
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 振出日
                grdTWND.Rows[nGrdRowIdx].Cells[4].Value = Common.ConvertToDateTime(Convert.ToString(objF09T.F09T_DrawDate),
                                                                                    Common.EDateType.EDateTypeSura, "/");
                grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // 「支払期日」
                grdTWND.Rows[nGrdRowIdx].Cells[5].Value = Common.ConvertToDateTime(Convert.ToString(objF09T.F09T_PayDate),
                                                                                    Common.EDateType.EDateTypeSura, "/");
                grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // 「支払銀行」
                grdTWND.Rows[nGrdRowIdx].Cells[6].Value = objF09T.F09T_Bank;
                grdTWND.Rows[nGrdRowIdx].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 「支店名」
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[0];
                cell.Value = objF09T.F09T_Branch; 
                cell.ColumnSpan = 2;         
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 「金額」
                if (objF09T.F09T_Money != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Format("{0:N0}", objF09T.F09T_Money);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // 「摘要」
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[3];
                cell.Value = objF09T.F09T_Tekiyo; 
                cell.ColumnSpan = 4; 
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }

            // マージを実行、
            grdTWND.EndInit();

            // 再描画許可
            grdTWND.SetRedraw(true);
            cell?.Dispose();

            // 内容再描画
            grdTWND.Invalidate();

            // データリストを更新
            lstData.Insert(nRowIdx, objF09T);

            // 合計金額　加算
            nTotalValue += objF09T.F09T_Money;

            // 「？合計」　ラベル更新
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// グリッド　行背景
        /// </summary>
        /// <param name="sender">対象である object</param>
        /// <param name="e">イベントデータ</param>
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Every part is painted except Focus, and Handled = true stops the default painting,
            // so no cell ever draws the dotted focus rectangle.
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background |
                                  DataGridViewPaintParts.Border |
                                  DataGridViewPaintParts.ContentBackground |
                                  DataGridViewPaintParts.ContentForeground|
                                  DataGridViewPaintParts.ErrorIcon |
                                  DataGridViewPaintParts.SelectionBackground);
            e.Handled = true;
        }

        /// <summary>
        /// グリッド　EnterKeyチェンジ移動
        /// </summary>
        /// <param name="sender">対象である object</param>
        /// <param name="e">イベントデータ</param>
        private void grdTWND_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // フォーカスクリア
            grdTWND.ClearSelection();
        }

        #endregion

        #region 右クリックメニュー

        /// <summary>
        /// 右クリックメニュー　「新規行追加」をクリック
        /// </summary>
        /// <param name="sender">対象である object</param>
        /// <param name="e">イベントデータ</param>
        private void mnu_ADD_Click(object sender, EventArgs e)
        {
            // Menu items reuse the function-bar buttons through PerformClick, so a menu item and
            // its button run the same Click handler; PerformClick raises Click only when the
            // button can be selected.
            btnF3Disp.PerformClick();
        }

        /// <summary>
        /// 右クリックメニュー　「更新」をクリック
        /// </summary>
        /// <param name="sender">対象である object</param>
        /// <param name="e">イベントデータ</param>
        private void mnu_UPDATE_Click(object sender, EventArgs e)
        {
            btnF2Disp.PerformClick();
        }

        /// <summary>
        /// 右クリックメニュー　「削除」をクリック
        /// </summary>
        /// <param name="sender">対象である object</param>
        /// <param name="e">イベントデータ</param>
        private void mnu_DELETE_Click(object sender, EventArgs e)
        {
            btnF4Disp.PerformClick();
        }

        /// <summary>
        /// 右クリックメニュー　「行のコピー」をクリック
        /// </summary>
        /// <param name="sender">対象である object</param>
        /// <param name="e">イベントデータ</param>
        private void mnu_COPY_Click(object sender, EventArgs e)
        {
            // Only while F5 still reads コピー; once it reads 貼り付け the paste item handles it.
            if (btnF5Disp.Text == "コピー")
            {
                btnF5Disp.PerformClick();
            }
        }

        /// <summary>
        /// 右クリックメニュー　「行の移動」をクリック
        /// </summary>
        /// <param name="sender">対象である object</param>
        /// <param name="e">イベントデータ</param>
        private void mnu_MOVE_Click(object sender, EventArgs e)
        {
            // Only while F6 still reads 移動; once it reads 貼り付け the paste item handles it.
            if (btnF6Disp.Text == "移動")
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// 右クリックメニュー　「貼り付け」をクリック
        /// </summary>
        /// <param name="sender">対象である object</param>
        /// <param name="e">イベントデータ</param>
        private void mnu_SET_Click(object sender, EventArgs e)
        {
            // Each button is tested on its caption at that moment, so F6 is checked after F5 may
            // already have been clicked.
            if (btnF5Disp.Text == "貼り付け")
            {
                btnF5Disp.PerformClick();
            }

            if (btnF6Disp.Text == "貼り付け")
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// 右クリックメニュー　「行合計挿入」をクリック
        /// </summary>
        /// <param name="sender">対象である object</param>
        /// <param name="e">イベントデータ</param>
        private void mnu_INSERT_Click(object sender, EventArgs e)
        {
            // F7Disp is also the button that DeleteGridData checks as the last focused button.
            btnF7Disp.PerformClick();
        }

        /// <summary>
        /// 右クリックメニュー　「印刷」をクリック
        /// </summary>
        /// <param name="sender">対象である object</param>
        /// <param name="e">イベントデータ</param>
        private void mnu_PRINT_Click(object sender, EventArgs e)
        {
            // Printing goes through the F8 button's handler.
            btnF8Disp.PerformClick();
        }

        /// <summary>
        /// 右クリックメニュー　「ミニ合計」をクリック
        /// </summary>
        /// <param name="sender">対象である object</param>
        /// <param name="e">イベントデータ</param>
        private void mnu_MINITOTAL_Click(object sender, EventArgs e)
        {
            // 「ミニ合計」　挿入
            btnF9Disp.PerformClick();
        }
        #endregion
    }
}
