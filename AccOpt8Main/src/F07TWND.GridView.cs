/*
 * Handles keys, mouse, timer, scroll and resize for the F07TWND grid, where record i of lstData
 * fills two grid rows, i*2 and i*2+1, and one blank pair after the last record takes new input.
 * The function-key handlers click the matching button on whichever function bar panel is visible:
 * display, input or Shift. The selection, right-click, scroll and resize handlers keep row pairs
 * together by selecting both rows of a record and nudging the top displayed row back to an even
 * index. nGrdRowIdx is the shared grid-row cursor; halving it gives the record index used for
 * masking the function bar, saving on close and blinking the copy/move source. On closing, pending
 * input can be validated and written through F07T_BLL, lstData is reloaded, and window bounds and
 * a record flag are stored in ADX8Dlg.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;
using AccOpt8DAL;
using AccOpt8BLL;

namespace AccOpt8Main
{
    public partial class F07TWND : Form
    {
        #region TWNDKeyUp Event
        /// <summary>
        /// TWNDキーが離されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベントデータを格納しているKeyEventArgs。</param>
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            //--------------------------------------
            //  Shiftキーが離されたときにF1ボタンの表示を元に戻す
            //--------------------------------------
            if (e.Shift == false)
            {
                // With Shift released, the Shift bar is hidden and a normal layout is reapplied.
                // Which one depends on whether the input frame is open, so an entry in progress
                // keeps its input-mode layout instead of dropping to display mode.
                pnFunctionBarShift.Visible = false;

                if (this.pnInputFrame.Visible == true)
                {
                    // Both mode setters receive the same panels, grid, label and total frame; this
                    // handler only chooses which setter to call.
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
                else
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
            }
            // This flag is cleared on every key release, whichever key it was.
            // grdTWND_SelectionChanged then goes back to using nGrdRowIdx and selecting the row
            // pair itself, instead of copying nJumpGrdRowIdx.
            bUpDownPage = false;
        }

        /// <summary>
        /// T得意先内訳書画面の「F1」押下時の処理
        /// </summary>
        private void OnTWNDF1()
        {
            // Each OnTWNDFn handler turns a function key into PerformClick on a button of the
            // visible panel, so the key and a mouse click run the same Click handler. When neither
            // the display bar nor the input bar is visible, F1 does nothing.
            if (pnFunctionBarDisp.Visible == true)
            {
                // F1終了
                btnF1Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible == true)
            {
                // F1登録
                btnF1Input.PerformClick();
            }
        }

        /// <summary>
        /// T得意先内訳書画面の「F2」押下時の処理
        /// </summary>
        private void OnTWNDF2()
        {
            // In display mode F2 clicks btnF2Disp. In input mode it only acts while btnF2Input is
            // enabled, and then opens the N020 dialog directly instead of clicking a button.
            if (pnFunctionBarDisp.Visible == true)
            {
                // F2修正
                btnF2Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible == true && btnF2Input.Enabled == true)
            {
                // F2入力画面表示（入力モードのみ）
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                // The dialog targets whichever of Combo1, Combo2 or Combo0 has focus, checked in
                // that order. With none focused it falls back to Combo1, the same as the first
                // branch.
                if (Combo1.Focused == true)
                {
                    // The combo's current text is saved to its strCurrent field and passed in
                    // along with its ID field, a caption and a number (16 here, 10 for the other
                    // two). The combo box itself goes by ref, so the dialog can change the
                    // variable it refers to.
                    strCurrentCbxKindData = Combo1.Text;
                    Common.ShowN020Dialog(ref Combo1, nCbxKindID, true, "種類", strCurrentCbxKindData, 16);
                }
                else if (Combo2.Focused == true)
                {
                    strCurrentCbxReasonData = Combo2.Text;
                    Common.ShowN020Dialog(ref Combo2, nCbxReasonID, true, "異動事由", strCurrentCbxReasonData, 10);
                }
                else if (Combo0.Focused == true)
                {
                    strCurrentCbxKubunData = Combo0.Text;
                    Common.ShowN020Dialog(ref Combo0, nCbxKubunID, true, "区分", strCurrentCbxKubunData, 10);
                }
                else
                {
                    strCurrentCbxKindData = Combo1.Text;
                    Common.ShowN020Dialog(ref Combo1, nCbxKindID, true, "種類", strCurrentCbxKindData, 16);
                }

                // The bar masked with InputMaskMode before the dialog is unmasked here once
                // ShowN020Dialog returns, whichever combo box was used.
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            }
        }

        /// <summary>
        /// T得意先内訳書画面の「F3」押下時の処理
        /// </summary>
        private void OnTWNDF3()
        {
            // The three last-selected combo strings are cleared before the panel check, so F3
            // resets them even when no bar is visible and no button gets clicked.
            strLastCbxKindData = strLastCbxKubunData = strLastCbxReasonData = string.Empty;

            if (pnFunctionBarDisp.Visible == true)
            {
                // F3中止
                btnF3Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible == true)
            {
                // F3取消
                btnF3Input.PerformClick();
            }
        }

        /// <summary>
        /// T得意先内訳書画面の「F4」押下時の処理
        /// </summary>
        private void OnTWNDF4()
        {
            // F4 only acts on the display bar; in input mode and Shift mode it does nothing.
            if (pnFunctionBarDisp.Visible == true)
            {
                // F4入力
                btnF4Disp.PerformClick();
            }
        }

        /// <summary>
        /// T得意先内訳書画面の「F5」押下時の処理
        /// </summary>
        private void OnTWNDF5()
        {
            // The display bar is checked first, so Shift+F5 paste only runs when the display bar
            // is hidden and the Shift bar is shown.
            if (pnFunctionBarDisp.Visible == true)
            {
                // F5複写
                btnF5Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible == true)
            {
                // Shift+F5複写の貼り付け
                btnF5Shift.PerformClick();
            }
        }

        /// <summary>
        /// T得意先内訳書画面の「F6」押下時の処理
        /// </summary>
        private void OnTWNDF6()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                //F6移動
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// T得意先内訳書画面の「F7」押下時の処理
        /// </summary>
        private void OnTWNDF7()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                // F7行入替
                btnF7Disp.PerformClick();
            }
        }

        /// <summary>
        /// T得意先内訳書画面の「F8」押下時の処理
        /// </summary>
        private void OnTWNDF8()
        {
            // In display mode F8 clicks btnF8Disp; otherwise it falls to the Shift bar.
            if (pnFunctionBarDisp.Visible == true)
            {
                // F8行削除
                btnF8Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible == true)
            {
                // Shift+F8 表示更新
                btnF8Shift.Focus();
                // Focus is moved to btnF8Shift just before its click; the other handlers click
                // without moving focus.
                btnF8Shift.PerformClick();
            }
        }

        /// <summary>
        /// T得意先内訳書画面の「F9」押下時の処理
        /// </summary>
        private void OnTWNDF9()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                // F9行挿入
                btnF9Disp.PerformClick();
            }
        }

        /// <summary>
        /// T得意先内訳書画面の「F11」押下時の処理
        /// </summary>
        private void OnTWNDF11()
        {
            // F11 clicks btnF11Disp on the display bar, or resets the entry on the input bar.
            if (pnFunctionBarDisp.Visible == true)
            {
                // F11行入替
                btnF11Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible == true)
            {
                // 入力リセット
                bEscFrameInput = true;
                // bEscFrameInput is set true before the click, so it is already set when the
                // btnF11Input handler runs.
                btnF11Input.PerformClick();
            }
        }

        /// <summary>
        /// T得意先内訳書画面の「F12」押下時の処理
        /// </summary>
        private void OnTWNDF12()
        {
            // F12 clicks btnF12Disp on the display bar or btnF12Input on the input bar, and does
            // nothing when neither bar is visible.
            if (pnFunctionBarDisp.Visible == true)
            {
                // F12ヘルプ
                btnF12Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible == true)
            {
                // F12電卓
                btnF12Input.PerformClick();
            }
        }

        /// <summary>
        /// 一行上移動処理
        /// </summary>
        private void GridRowMoveUp()
        {
            // Does nothing while the grid is disabled. The current cell is first pinned to the
            // Kubun cell of the first selected row, so CurrentRow matches the selection before the
            // target is worked out.
            if (grdTWND.Enabled == true)
            {
                // グリッドの現在行のセルを掴まないと行の移動ができなくなる
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Kubun];

                // The target is the odd, lower row of the previous record pair. Row 4 (top of
                // record 2) gives 4-1=3, and row 5 gives 5-2=3; both land in record 1.
                if (grdTWND.CurrentRow.Index % 2 == 0)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                }
                else
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                }
                // At the first record the result is -1, so it is clamped to row 0: row 0 gives -1
                // and row 1 gives -1, both ending at 0.
                if (nGrdRowIdx <= 0)
                {
                    nGrdRowIdx = 0;
                }
                // The move is made by setting CurrentCell to the Kubun column of the target row.
                // nGrdRowIdx keeps the new row index for later use.
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Kubun];
            }
        }

        /// <summary>
        /// 一行下移動処理
        /// </summary>
        private void GridRowMoveDown()
        {
            // Works like GridRowMoveUp but moves down, with the same disabled-grid check and
            // pinning of the current cell to the selection.
            if (grdTWND.Enabled == true)
            {
                // グリッドの現在行のセルを掴まないと行の移動ができなくなる
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Kubun];

                // The target is the even, upper row of the next record pair. Row 2 gives 2+2=4 and
                // row 3 gives 3+1=4; both land on record 2.
                if (grdTWND.CurrentRow.Index % 2 == 0)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
                }
                else
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                }
                // The index is clamped to the last grid row. With RowCount 6, row 4 would give 6
                // and is clamped to 5, the lower row of the last pair.
                if (nGrdRowIdx >= grdTWND.RowCount - 1)
                {
                    nGrdRowIdx = grdTWND.RowCount - 1;
                }
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Kubun];
            }
        }

        /// <summary>
        /// T得意先内訳書画面が閉じられるときに発生します。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベントデータを格納しているFormClosingEventArgs。</param>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The try/finally makes the finally block run on every exit, including the returns
            // that cancel closing.
            try
            {
                // bClosedForm is set true and bClosed false at the start; every path below that
                // cancels closing sets bClosed back to true.
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;
                // Only an open input frame triggers the prompt to save. Otherwise the code goes
                // straight to reloading the list and running the sort check.
                if (pnInputFrame.Visible == true)
                {
                    //--------------------------------------
                    //  画面を閉じるときに入力途中の行があったら確認して登録
                    //--------------------------------------
                    DialogResult msgResult = MessageBox.Show(this, "入力中の内訳を登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    // Answering Yes marks the table as changed, then runs the new-item checks,
                    // CheckInputData and the write, in that order.
                    if (msgResult == DialogResult.Yes)
                    {
                        // Set before validation, so it stays true even when a check below cancels
                        // closing.
                        ADX8Dlg.bChangeTable = true;

                        // 新規項目なら処理終了
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            // The last item of each combo box counts as the new-item entry, and
                            // leaving it selected blocks the save. Combo0, Combo1 and Combo2 are
                            // checked in that order, and the first match cancels closing, so
                            // nothing is written.
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;

                            // フォーカスがあるなら
                            if (Combo0.Focused == true)
                            {
                                // Input mode is reapplied only when the offending combo still has
                                // focus; both branches return, so later checks, the save and the
                                // reload are skipped.
                                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                                return;
                            }
                            return;
                        }
                        // 新規項目なら処理終了
                        else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                        {
                            // Same rule for Combo1: cancel closing, set bClosed, and reapply input
                            // mode only if Combo1 has focus.
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;

                            // フォーカスがあるなら
                            if (Combo1.Focused == true)
                            {
                                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                                return;
                            }
                            return;
                        }
                        // 新規項目なら処理終了
                        else if (Combo2.SelectedIndex == Combo2.Items.Count - 1)
                        {
                            // Same rule for Combo2, the last of the three new-item checks before
                            // CheckInputData.
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;

                            // フォーカスがあるなら
                            if (Combo2.Focused == true)
                            {
                                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                                return;
                            }
                            return;
                        }

                        // 入力データの整合性チェック
                        if (CheckInputData() == false)
                        {
                            // When CheckInputData returns false, closing is cancelled and bClosed
                            // is set; nothing is written and the reload below is skipped.
                            ADX8Dlg.bClosed = true;

                            e.Cancel = true;
                            return;
                        }

                        // 入力を反映したリストのデータを取得
                        F07T tInputData = GetTInputData();

                        // The grid row cursor is halved to get the record index; nGrdRowIdx 7 or 6
                        // both give record 3.
                        int iCurRow = nGrdRowIdx / 2;

                        // 新規の場合
                        if (iCurRow == lstData.Count)
                        {
                            // A record index equal to lstData.Count points at the blank pair after
                            // the last record, so the entry is a new record. It gets a line number
                            // from GetNewLineNo(0, iCurRow) and is inserted.
                            tInputData.F07T_LineNo = GetNewLineNo(0, iCurRow);
                            F07T_BLL.InsertData(tInputData);
                        }
                        else
                        {
                            // For an existing record, strLastFocusButton decides the write.
                            // btnF2Disp updates the record in place and keeps its F07T_LineNo. If
                            // it matches neither btnF2Disp nor btnF7Disp, nothing is written.
                            if (strLastFocusButton == btnF2Disp.Name)
                            {
                                // 修正 or 移動の場合
                                tInputData.F07T_LineNo = lstData[iCurRow].F07T_LineNo;
                                F07T_BLL.UpdateByLineNo(tInputData);
                            }
                            // btnF7Disp inserts a new record instead of updating. Its line number
                            // comes from GetNewLineNo with -1 when nNewPosIdx is 0 or 1 when it is
                            // 1; any other nNewPosIdx leaves the line number GetTInputData set.
                            if (strLastFocusButton == btnF7Disp.Name)
                            {
                                // 複写の場合(LineNoを計算して挿入)
                                if (nNewPosIdx == 0) { tInputData.F07T_LineNo = GetNewLineNo(-1, iCurRow); } // 上の場合
                                else if (nNewPosIdx == 1) { tInputData.F07T_LineNo = GetNewLineNo(1, iCurRow); } // 下の場合
                                F07T_BLL.InsertData(tInputData);
                            }
                        }
                    }
                    else
                    {
                        // 変更しない場合
                        ADX8Dlg.bChangeTable = false;
                    }
                }
                else
                {
                    //--------------------------------------
                    //  入力中でない場合
                    //--------------------------------------
                    //  汎用書で得意先内訳書チェック追加
                    if (ADX8Dlg.nUtiwakeID != 7)
                    {
                        // The list is re-read from the F07T table only when nUtiwakeID is not 7;
                        // otherwise the current lstData is kept.
                        lstData = F07T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F07T");
                    }

                    // bChangeTable becomes true exactly when the list has at least one record.
                    ADX8Dlg.bChangeTable = lstData.Count > 0 ? true : false;

                    // 並び順走査
                    SortResetCheck();
                }

                //  汎用書で得意先内訳書チェック追加
                if (ADX8Dlg.nUtiwakeID != 7)
                {
                    // This reload and the bChangeTable assignment run on every path that reaches
                    // here, including after a save and after answering No. The flag therefore
                    // reflects the list as reloaded, replacing the value set at the prompt.
                    lstData = F07T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F07T");
                }

                ADX8Dlg.bChangeTable = lstData.Count > 0 ? true : false;

                // 開いた画面の位置（左上座標）とサイズを記録
                ADX8Dlg.nN010Top = this.Top;
                // The form's position, size and window state are copied into ADX8Dlg only on paths
                // that reach this point, not when closing was cancelled.
                ADX8Dlg.nN010Left = this.Left;
                ADX8Dlg.nN010Width = this.Width;
                ADX8Dlg.nN010Height = this.Height;
                ADX8Dlg.formWindowState = this.WindowState;
            }
            finally
            {
                // Runs on every exit, cancelled or not: the KUIT entry at nUtiwakeID - 1 gets
                // RecordNo 1 if lstData has records and 0 if it is empty. nUtiwakeID 3 writes
                // lstKUIT[2].
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = lstData.Count > 0 ? 1 : 0;
            }
        }


        #endregion

        #region DoTimerEvent

        /// <summary>
        /// タイマーイベント。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベントデータを格納しているEventArgs。</param>
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            // The record under the cursor is found by halving the current grid row, the same
            // pairing used elsewhere.
            int iCurRow = grdTWND.CurrentRow.Index / 2;

            // nCopyOrMoveRow -1 means there is no copy/move source. While the cursor sits on the
            // source record itself, toggling stops and the rows keep whichever colour they last
            // had.
            if (nCopyOrMoveRow != -1 && iCurRow != nCopyOrMoveRow)
            {
                if (bDoTimer == true)
                {
                    //--------------------------------------
                    //  点滅前の色に戻す
                    //--------------------------------------
                    bDoTimer = false;
                    // Each tick flips bDoTimer and paints both rows of the source record,
                    // nCopyOrMoveRow*2 and *2+1, so the pair blinks together; source record 3
                    // colours rows 6 and 7.
                    grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor = Define.UtiwakeSho_Define.objNormalColor;
                    grdTWND.Rows[nCopyOrMoveRow * 2 + 1].DefaultCellStyle.BackColor = Define.UtiwakeSho_Define.objNormalColor;
                }
                else
                {
                    //--------------------------------------
                    //  点滅させる
                    //--------------------------------------
                    bDoTimer = true;
                    // The blink colour is applied to the same two rows that the branch above
                    // returns to the normal colour.
                    grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor = Define.UtiwakeSho_Define.objDoTimerColor;
                    grdTWND.Rows[nCopyOrMoveRow * 2 + 1].DefaultCellStyle.BackColor = Define.UtiwakeSho_Define.objDoTimerColor;
                }
            }
        }

        #endregion

        #region grdUWNDPaint Event
        /// <summary>
        /// グリッドが再描画するときに発生します。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベントデータを格納しているPaintEventArgs。</param>
        private void grdTWND_Paint(object sender, PaintEventArgs e)
        {
            // The header is drawn again on every paint through the paint event's graphics, so it
            // survives scrolling and resizing.
            CreateGridHeader(e);
        }
        #endregion

        #region grdTWNDSelectionChanged Event
        /// <summary>
        /// 行を選択するたびに発生します。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベントデータを格納しているEventArgs。</param>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            //  Shift+上下
            if (bUpDownPage)
            {
                // During a Shift+Up/Down jump, the cursor is taken from nJumpGrdRowIdx instead of
                // the value set by the last move, and the pair selection below is skipped.
                nGrdRowIdx = nJumpGrdRowIdx;
            }

            // The record index drives every masking choice below; an index at or past
            // lstData.Count is the blank new-entry pair.
            int iCurRow = nGrdRowIdx / 2;

            /*--------------------*/
            /*  行を選択           */
            /*--------------------*/
            if (!bUpDownPage)
            {
                // Outside a jump, both rows of the cursor's record are selected so the pair stays
                // highlighted as one record.
                SetSelectedRow(nGrdRowIdx);
            }

            /*--------------------*/
            /*  ファンクションバー */
            /*--------------------*/

            // 初期化
            if (lstData.Count == 0)
            {
                // D00内訳１～９のレコードなしの場合
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                // 閲覧不可力フラグ以外
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }

            // F5「複写」ボタンが「貼り付け」になっていない場合
            if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け")
            {
                // The F5 and F6 button texts act as the paste-mode state: while either reads 貼り付け,
                // this step is skipped and the row-based mask is left alone.
                if (iCurRow >= lstData.Count)
                {
                    // 新規行数以上のイベント
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                }
                else
                {
                    // それ以外の行数のイベント
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                }
            }

            // 行を選択しかつ閲覧不可力フラグ以外
            if (this.grdTWND.Focused == true)
            {
                // F5「貼り付け」ボタンの場合
                if (btnF5Disp.Text == "貼り付け")
                {
                    // With grid focus, the paste masks are applied next and then the row mask. On
                    // a record row, SelectUnMaskMode is applied only when neither button is in
                    // paste mode.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                }

                // F6「貼り付け」ボタンの場合
                if (btnF6Disp.Text == "貼り付け")
                {
                    // The move-paste mask is applied after any copy-paste mask, so if both texts
                    // read 貼り付け both masks are applied, in that order.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                }

                // 新規行の場合
                if (iCurRow >= lstData.Count)
                {
                    // 新規行数以上のイベント
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                }
                else
                {
                    // それ以外の行数のイベント
                    if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け")
                    {
                        // SelectUnMaskMode is only reached for an existing record with the grid
                        // focused and no paste pending.
                        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                    }
                }
            }

            /*--------------------*/
            /*  複写・貼付処理       */
            /*--------------------*/
            // 複写時ドットカーソル点滅
            if (bCopyOrMove == true)
            {
                // The blink timer runs while bCopyOrMove is set and is stopped and disabled
                // otherwise, so the source row only blinks during a copy or move.
                this.Dotimer.Enabled = true;
                this.Dotimer.Start();
            }
            else
            {
                this.Dotimer.Stop();
                this.Dotimer.Enabled = false;
            }
        }

        /// <summary>
        /// 選択行取得
        /// </summary>
        /// <param name="nCurRow"></param>
        private void SetSelectedRow(int nCurRow)
        {

            // グリッドの範囲外にならないか？チェック(Upキーで上に抜けるのを防ぐ)
            if (nCurRow <= 0) { nCurRow = 0; }

            // グリッドの範囲外にならないか？チェック(Downキーで下に抜けるのを防ぐ)
            if (nCurRow >= this.grdTWND.RowCount - 2) { nCurRow = grdTWND.RowCount - 2; }

            // 偶数行か？
            if (nCurRow % 2 == 0)
            {
                // nCurRow is first clamped to the range 0 to RowCount-2. An even index selects
                // itself and the row below, an odd index itself and the row above. With RowCount
                // 10, 9 is clamped to 8 and selects rows 8 and 9; 5 selects 5 and 4.
                this.grdTWND.Rows[nCurRow].Selected = true;
                this.grdTWND.Rows[nCurRow + 1].Selected = true;
            }
            else
            {
                this.grdTWND.Rows[nCurRow].Selected = true;
                this.grdTWND.Rows[nCurRow - 1].Selected = true;
            }
        }
        #endregion

        #region DataToView
        /// <summary>
        /// 商品テーブルデータをビューに反映する
        /// </summary>
        private void DataToView()
        {
            // One cell variable is reused for each spanned column below by casting the grid's cell
            // to DataGridViewTextBoxCellEx.
            var cell = new DataGridViewTextBoxCellEx();

            // 高速化
            DGVEnhancer.SetDoubleBuffering(this.grdTWND, true);

            // Redraw is turned off and the grid is put into init mode while every cell is filled.
            // The matching EndInit and SetRedraw(true) come after the blank row is set up.
            DGVEnhancer.SetRedraw(this.grdTWND, false);

            // 折り返さないで表示
            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // The grid must already hold at least lstData.Count*2+2 rows, because rows are only
            // indexed here, never added.
            DGVEnhancer.BeginInit(this.grdTWND);

            // データを反映
            for (int i = 0; i < lstData.Count; i++)
            {
                // 区分
                grdTWND.Rows[i * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Kubun].Value = lstData[i].F07T_Kubun;
                grdTWND.Rows[i * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Kubun].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 種類
                grdTWND.Rows[i * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Kind].Value = lstData[i].F07T_Kind;
                grdTWND.Rows[i * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Kind].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 品目
                grdTWND.Rows[i * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Brand].Value = lstData[i].F07T_Brand;
                grdTWND.Rows[i * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Brand].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 数量
                if (lstData[i].F07T_Volume != Define.Touroku_Commons.iZERO)
                {
                    // Zero volume shows as an empty cell; any other value is shown with three
                    // decimals and group separators in the current culture, so 1234.5 shows as
                    // 1,234.500 with a US culture.
                    grdTWND.Rows[i * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Volume].Value = string.Format("{0:N3}", lstData[i].F07T_Volume);
                }
                else
                {
                    grdTWND.Rows[i * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Volume].Value = string.Empty;
                }
                grdTWND.Rows[i * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Volume].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Volume].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

                // 時価単価
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.JikaMoney];
                if (lstData[i].F07T_JikaMoney != decimal.Zero)
                {
                    // Money values use N0, no decimals with group separators; 1500000 shows as
                    // 1,500,000, and zero shows as empty.
                    cell.Value = string.Format("{0:N0}", lstData[i].F07T_JikaMoney);
                }
                else
                {
                    cell.Value = string.Empty;
                }

                // ColumnSpan 2 makes this cell cover the column after it as well; the same is done
                // for Money, Name, Address and Tekiyo, so each of them fills two columns.
                cell.ColumnSpan = 2;
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The running totals are only added to here, never reset. They hold the list's sum
                // only if they start at zero before DataToView runs, and a zero amount adds
                // nothing.
                nTotalJikaMoney += lstData[i].F07T_JikaMoney;
                cell.Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

                // 単価、複単価
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Money];
                if (lstData[i].F07T_Money != decimal.Zero)
                {
                    cell.Value = string.Format("{0:N0}", lstData[i].F07T_Money);
                }
                else
                {
                    cell.Value = string.Empty;
                }
                cell.ColumnSpan = 2;
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Money is summed into nTotalMoney whether or not the cell was shown empty.
                nTotalMoney += lstData[i].F07T_Money;
                cell.Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

                // 異動日
                grdTWND.Rows[i * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.MoveDate].Value = Common.ConvertToDateTime(lstData[i].F07T_MoveDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                // MoveDate is converted with ConvertToDateTime from the stored value's text, using
                // EDateTypeSura and "/" as the separator, before being shown left-aligned.
                grdTWND.Rows[i * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.MoveDate].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[i * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.MoveDate].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

                // 異動事由
                grdTWND.Rows[i * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.Reason].Value = lstData[i].F07T_Reason;
                // Row i*2+1 holds the second half of the record, and its columns are indexed
                // through TShouhinGrid2, not TShouhinGrid.
                grdTWND.Rows[i * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.Reason].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 異動前数量
                if (lstData[i].F07T_MoveVolume != Define.Touroku_Commons.iZERO)
                {
                    // The previous volume follows the same rule as Volume: empty for zero,
                    // otherwise three decimals.
                    grdTWND.Rows[i * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.MoveVolume].Value = string.Format("{0:N3}", lstData[i].F07T_MoveVolume);
                }
                else
                {
                    grdTWND.Rows[i * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.MoveVolume].Value = string.Empty;
                }

                grdTWND.Rows[i * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.MoveVolume].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.MoveVolume].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

                // 異動前金額
                if (lstData[i].F07T_MoveMoney != decimal.Zero)
                {
                    grdTWND.Rows[i * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.MoveMoney].Value = string.Format("{0:N0}", lstData[i].F07T_MoveMoney);
                }
                else
                {
                    grdTWND.Rows[i * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.MoveMoney].Value = string.Empty;
                }
                // Previous amounts are summed into nTotalMoveMoney in the same way, including
                // values shown empty.
                nTotalMoveMoney += lstData[i].F07T_MoveMoney;
                grdTWND.Rows[i * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.MoveMoney].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.MoveMoney].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

                // 氏名
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.Name];
                // Name, Address and Tekiyo are written as stored, with no empty-for-zero rule, and
                // each spans two columns.
                cell.Value = lstData[i].F07T_Name;
                cell.ColumnSpan = 2;
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 施行先
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.Address];
                cell.Value = lstData[i].F07T_Address;
                cell.ColumnSpan = 2;
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 摘要
                cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.Tekiyo];
                cell.Value = lstData[i].F07T_Tekiyo;
                cell.ColumnSpan = 2;
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }

            // ワーク(画面)上に、空行1行追加。
            int iRow;
            iRow = lstData.Count;
            // After the records, the pair at index lstData.Count (rows Count*2 and Count*2+1) is
            // blanked as the new-entry pair; with 3 records that is rows 6 and 7.
            SetGridNewRow(iRow);

            DGVEnhancer.EndInit(this.grdTWND);

            // Redraw is turned back on only after EndInit, so the grid repaints once with every
            // cell filled.
            DGVEnhancer.SetRedraw(this.grdTWND, true);

            // リソース開放
            cell.Dispose();
        }

        /// <summary>
        /// ビュー上の新規行
        /// </summary>
        /// <param name="nRowIdx"></param>
        private void SetGridNewRow(int nRowIdx)
        {
            // Clears every value in the pair for record nRowIdx and gives it the same alignment,
            // font and column spans as a filled record, so the blank pair lines up with the rows
            // above.
            var cell = new DataGridViewTextBoxCellEx();

            // 区分
            grdTWND.Rows[nRowIdx * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Kubun].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Kubun].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // 種類
            grdTWND.Rows[nRowIdx * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Kind].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Kind].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // 品目
            grdTWND.Rows[nRowIdx * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Brand].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Brand].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // 数量
            grdTWND.Rows[nRowIdx * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Volume].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Volume].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Volume].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

            // 単価
            cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.JikaMoney];
            cell.Value = null;
            // The blank pair uses the same two-column spans as DataToView for JikaMoney, Money,
            // Name, Address and Tekiyo.
            cell.ColumnSpan = 2;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cell.Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

            // 金額
            cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.Money];
            cell.Value = null;
            cell.ColumnSpan = 2;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cell.Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

            // 異動日
            grdTWND.Rows[nRowIdx * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.MoveDate].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.MoveDate].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid.MoveDate].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

            // 異動事由
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.Reason].Value = null;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.Reason].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // 異動前数量
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.MoveVolume].Value = null;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.MoveVolume].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.MoveVolume].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

            // 異動前金額
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.MoveMoney].Value = null;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.MoveMoney].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.MoveMoney].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

            // 氏名
            cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.Name];
            cell.Value = null;
            cell.ColumnSpan = 2;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // 施行先
            cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.Address];
            cell.Value = null;
            cell.ColumnSpan = 2;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // 摘要
            cell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2 + 1].Cells[(int)Define.UtiwakeSho_Define.TShouhinGrid2.Tekiyo];
            cell.Value = null;
            cell.ColumnSpan = 2;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // リソース解放
            cell.Dispose();
        }
        #endregion

        #region grdTWNDMouseDoubleClick Event
        /// <summary>
        /// グリッドコントロールの明細セルでマウスのボタンが 2 回連続してクリックされたときに発生します。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベントデータを格納しているMouseEventArgs。</param>
        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Enterキー押下で登録
            SendKeys.Send("{ENTER}");
        }
        #endregion

        #region grdTWNDMouseClick Event
        /// <summary>
        /// グリッドコントロールの明細セルでマウスのボタンがクリックされたときに発生します。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベントデータを格納しているMouseEventArgs。</param>
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            //--------------------------------------
            //  マウスクリックでカーソルを移動させる
            //--------------------------------------
            /*グリッドインデックスを取得する処理MOVE*/
            nGrdRowIdx = this.grdTWND.CurrentRow.Index;

            // 選択状態を無にしておく
            this.grdTWND.ClearSelection();

            // nGrdRowIdx is taken from the grid's current row after any click, left or right, and
            // the selection is cleared. The record index then chooses the right-click menu mask.
            int iCurRow = nGrdRowIdx / 2;

            //--------------------------------------
            //  グリッド右クリック
            //--------------------------------------

            // グリッド右クリック時
            if (e.Button == MouseButtons.Right)
            {
                // 初期化
                if (lstData.Count == 0)
                {
                    // 決算書のレコードなしの場合
                    Common.SetMaskRightMenu(this.cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                }
                else if (iCurRow < lstData.Count)
                {
                    // 行がセットされている場合
                    Common.SetMaskRightMenu(this.cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                    // ファンクションバーが「複写」ボタンだった場合
                    if (btnF5Disp.Text == "貼り付け")
                    {
                        // On an existing record the menu is first fully unmasked for the row, then
                        // narrowed to the copy-paste mask while F5 reads 貼り付け.
                        Common.SetMaskRightMenu(this.cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    }
                    // ファンクションバーが「移動」ボタンだった場合
                    else if (btnF6Disp.Text == "貼り付け")
                    {
                        // Checked only when F5 is not pasting, so at most one paste mask is
                        // applied here.
                        Common.SetMaskRightMenu(this.cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    }
                }
                else
                {
                    // 行がセットされていない場合
                    // ファンクションバーが「複写」「移動」ボタンだった場合
                    if (btnF5Disp.Text == "貼り付け" || btnF6Disp.Text == "貼り付け")
                    {
                        // On the blank new-entry pair during a pending paste, every menu item is
                        // masked.
                        Common.SetMaskRightMenu(this.cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                    }
                    else
                    {
                        // On the blank new-entry pair with no paste pending, the select mask is
                        // used, the same mode the function bar uses for rows past the list.
                        Common.SetMaskRightMenu(this.cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                    }
                }
                // ファンクションバーが「元に戻す」ボタンの場合
                if (btnF11Disp.Text == "元に戻す")
                {
                    // Applied after all the cases above whenever F11 reads 元に戻す, so the sort-reset
                    // mask is layered on whatever mask was chosen.
                    Common.SetMaskRightMenu(this.cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);
                }
                // The menu opens at the click point in grid coordinates, only for a right click.
                this.cntxtGridRightMenu.Show(this.grdTWND, e.X, e.Y);
            }
        }
        #endregion

        #region __F07T GridRow4 Scroll
        /// <summary>
        /// グリッドビューがスクロールされる 前または処理される 前に発生します。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベントデータを格納しているScrollEventArgs。</param>
        private void grdTWNDRowLine_Scroll(object sender, ScrollEventArgs e)
        {
            //  縦スクロールの場合
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // An odd vertical scroll target is pushed one row further in the direction of
                // travel, so the top of the view lands on the first row of a pair. Old 4 to new 5
                // becomes 6; old 6 to new 5 becomes 4.
                if (e.NewValue % 2 != 0)
                {
                    // スクロール量が大きくなる方向
                    if (e.NewValue > e.OldValue)
                    {
                        e.NewValue = e.NewValue + 1; // 1行プラス
                    }
                    // スクロール量が小さくなる方向
                    else
                    {
                        e.NewValue = e.NewValue - 1; // 1行マイナス
                    }
                }
            }

            // 表示先頭の行位置の修正処理
            if (grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0)
            {
                // If the top displayed row is odd, it is moved up one so the view starts on a
                // pair's first row; row 0 is never reduced.
                if (grdTWND.FirstDisplayedScrollingRowIndex > 0)
                {
                    grdTWND.FirstDisplayedScrollingRowIndex -= 1; // 1行マイナス
                }
            }
        }
        #endregion

        #region grdTWNDMouseWheel Event
        /// <summary>
        /// ポインタが移動してコントロールがマウス入力を受けたときに発生します。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベントデータを格納しているMouseEventArgs。</param>
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            // With one row or fewer there is nothing to scroll, and the event is left unhandled.
            if (((DataGridView)sender).RowCount <= 1)
            {
                return;
            }

            //  最大までスクロールしたらスルー
            if (e.Delta > 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0)
            {
                ((DataGridView)sender).FirstDisplayedScrollingRowIndex -= 1; // 1行マイナス
            }
            else if (e.Delta < 0)
            {
                ((DataGridView)sender).FirstDisplayedScrollingRowIndex += 1; // 1行プラス
            }
            ((HandledMouseEventArgs)e).Handled = true;
        }
        #endregion

        #region F07TWND Resize
        /// <summary>
        /// ユーザーがコントロールのサイズを変更したときに発生します。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベントデータを格納しているEventArgs。</param>
        private void TWND_Resize(object sender, EventArgs e)
        {
            // 表示先頭の行位置の修正処理
            if (grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0)
            {
                // Same even-row correction as the scroll handler, so a resize that leaves an odd
                // top row shifts the view up one row.
                if (grdTWND.FirstDisplayedScrollingRowIndex > 0)
                {
                    grdTWND.FirstDisplayedScrollingRowIndex -= 1; // 1行マイナス
                }
            }

            // Column widths are set as percentages of the grid width with integer division, and
            // MoveDate takes whatever is left. At width 1000 the eight columns get 100, 150, 150,
            // 150, 50, 100, 150, 50, and MoveDate gets 100.
            grdTWND.Columns[(int)Define.UtiwakeSho_Define.TShouhinGrid.Kubun].Width = grdTWND.Width * 10 / 100;
            grdTWND.Columns[(int)Define.UtiwakeSho_Define.TShouhinGrid.Kind].Width = grdTWND.Width * 15 / 100;
            grdTWND.Columns[(int)Define.UtiwakeSho_Define.TShouhinGrid.Brand].Width = grdTWND.Width * 15 / 100;
            grdTWND.Columns[(int)Define.UtiwakeSho_Define.TShouhinGrid.Volume].Width = grdTWND.Width * 15 / 100;
            grdTWND.Columns[(int)Define.UtiwakeSho_Define.TShouhinGrid.JikaMoney].Width = grdTWND.Width * 5 / 100;
            // Columns 5 and 7 are addressed by number rather than through TShouhinGrid.
            grdTWND.Columns[5].Width = grdTWND.Width * 10 / 100;
            grdTWND.Columns[(int)Define.UtiwakeSho_Define.TShouhinGrid.Money].Width = grdTWND.Width * 15 / 100;
            grdTWND.Columns[7].Width = grdTWND.Width * 5 / 100;
            // The remainder absorbs the rounding loss. At width 999 the fixed columns truncate to
            // 99, 149, 149, 149, 49, 99, 149, 49, totalling 892, so MoveDate gets 107 and the
            // columns still fill the grid width.
            grdTWND.Columns[(int)Define.UtiwakeSho_Define.TShouhinGrid.MoveDate].Width = grdTWND.Width - grdTWND.Columns[(int)Define.UtiwakeSho_Define.TShouhinGrid.Kubun].Width - grdTWND.Columns[(int)Define.UtiwakeSho_Define.TShouhinGrid.Kind].Width - grdTWND.Columns[(int)Define.UtiwakeSho_Define.TShouhinGrid.Brand].Width - grdTWND.Columns[(int)Define.UtiwakeSho_Define.TShouhinGrid.Volume].Width - grdTWND.Columns[(int)Define.UtiwakeSho_Define.TShouhinGrid.JikaMoney].Width - grdTWND.Columns[5].Width - grdTWND.Columns[(int)Define.UtiwakeSho_Define.TShouhinGrid.Money].Width - grdTWND.Columns[7].Width;

            // 明細エリア入力コントロール表示位置・サイズ変更
            InputControls_SizeChange();
        }
        #endregion
    }
}
