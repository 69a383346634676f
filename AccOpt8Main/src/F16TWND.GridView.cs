/*
 * Shows one list of entries in a grid where each entry takes two rows, and drives the keys, mouse,
 * scrolling, paste, delete and close actions on that grid. Grid row N belongs to entry N / 2, and
 * the pair after the last entry is a blank row for a new entry. The shared fields tie the handlers
 * together: nGrdRowIdx holds the current grid row and lstData holds the entries. bUpDownPage,
 * nJumpGrdRowIdx, nCopyOrMoveRow and bCopyOrMove are read by the selection and timer handlers.
 * Closing the form saves or discards an open input frame, reloads lstData and writes the result
 * back into ADX8Dlg.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AccOpt8DAL;
using AccOpt8Main.Define;
using AccOpt8BLL;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main {
    public partial class F16TWND : Form {

        #region F9 Key Down
        /// <summary>
        /// 次伝票表示
        /// </summary>
        private void OnTWNDF9() {
            // F9 acts only while the display function bar is shown; in input mode the key does
            // nothing.
            if (pnFunctionBarDisp.Visible) {
                btnF9Disp.PerformClick();
            }
        }

        #endregion

        #region F11 Key Down

        /// <summary>
        /// 修正 or 入力終了
        /// </summary>
        private void OnTWNDF11() {
            if (pnFunctionBarDisp.Visible) {
                btnF11Disp.PerformClick();
            } else if (pnFunctionBarInput.Visible) {
                // The flag is set before the click, so it is already true when the input F11
                // button's Click handler runs.
                bEscFrameInput = true; //予備削除
                btnF11Input.PerformClick();
            }
        }

        #endregion

        #region F12 Key Down

        /// <summary>
        /// 終了 or 入力中断
        /// </summary>
        private void OnTWNDF12() {
            if (pnFunctionBarDisp.Visible) {
                btnF12Disp.PerformClick();
            } else if (pnFunctionBarInput.Visible) {
                btnF12Input.PerformClick();
            }
        }

        #endregion

        #region Grid Row MoveUp

        /// <summary>
        /// グリッド行の移動（上）
        /// </summary>
        private void GridRowMoveUp() {
            if (grdTWND.Enabled == true) {
                // SelectedRows[0] becomes the current row, so the step below starts from a
                // selected row and not from a stale cursor position.
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0]; //行を選択する前に行を移動することがあるので行を初期化

                if (grdTWND.CurrentRow.Index % 2 == 0) {
                    // Both branches land on the lower row of the previous entry: from row 4 (top
                    // of entry 2) this gives 3, and from row 5 (bottom of entry 2) row 5 - 2 also
                    // gives 3.
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                } else {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                }

                // From entry 0 the sum is -1, which is clamped to row 0 so the top entry stays
                // current.
                if (nGrdRowIdx <= 0) { //０行目以下にならないようにする。
                    nGrdRowIdx = 0;
                }

                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0]; //行移動される
            }
        }

        #endregion

        #region Grid Row MoveDown

        /// <summary>
        /// グリッド行の移動（下）
        /// </summary>
        private void GridRowMoveDown() {
            if (grdTWND.Enabled == true) {
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0]; //行を選択する前に行を移動することがあるので行を初期化

                if (grdTWND.CurrentRow.Index % 2 == 0) {
                    // Both branches land on the top row of the next entry: row 4 becomes 6 and row
                    // 5 becomes 6 as well.
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
                } else {
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                }

                // Clamped to the last grid row, so on the last pair the cursor stops at RowCount -
                // 1 and never indexes past the grid.
                if (nGrdRowIdx >= grdTWND.RowCount - 1) { //グリッド総行数以下にならないようにする。
                    nGrdRowIdx = grdTWND.RowCount - 1;
                }

                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0]; //行移動される
            }
        }

        #endregion

        #region Form Closing
        /// <summary>
        /// フォームを閉じる
        /// </summary>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e) {
            try {
                // These flags are set before anything else, so they are already in place when any
                // of the early returns below cancels the close.
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;

                if (pnInputFrame.Visible == true) {
                    // A visible input frame means an entry is being edited, so the user chooses
                    // here whether to save it before the form closes.
                    DialogResult result = MessageBox.Show(this, "入力中の内訳を登録しますか？",
                        ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.Yes) {

                        ADX8Dlg.bChangeTable = true;

                        //コンボボックスの項目設定忘れがあれば'設定してくださいメッセージを出す'
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1) {
                            // Choosing the last combo item counts as an unset new item: the close
                            // is cancelled and bClosed is set, and only the first such combo (0,
                            // then 1, then 2) is reported.
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            // The input screen is restored only when this combo has focus;
                            // the save stops in either case.
                            if (Combo0.Focused == true) { Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame); return; }  //予備元戻し処理
                            return;
                        } else if (Combo1.SelectedIndex == Combo1.Items.Count - 1) {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            if (Combo1.Focused == true) { Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame); return; }
                            return;
                        } else if (Combo2.SelectedIndex == Combo2.Items.Count - 1) {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            if (Combo2.Focused == true) { Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame); return; }
                            return;
                        }

                        // A failed validation also cancels the close, and nothing is written.
                        if (CheckInputData() == false) {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }

                        F16T objData = GetTInputData();

                        // Converts the grid row to an entry index; an index equal to lstData.Count
                        // means the cursor is on the blank new-entry pair.
                        int nCurRow = nGrdRowIdx / 2;
                        //新規作成

                        if (nCurRow == lstData.Count) {
                            // A new entry at the end is saved through GetNewLineNo with direction
                            // 0.
                            objData.F16T_LineNo = GetNewLineNo(0, nCurRow);
                            F16T_BLL.InsertData(objData);
                        } else {
                            //	修正入力
                            if (strLastFocusButton == btnF2Disp.Name) {
                                // An F2 edit keeps the existing line number, so the stored record
                                // is updated in place.
                                objData.F16T_LineNo = lstData[nCurRow].F16T_LineNo;
                                F16T_BLL.UpdateByLineNo(objData);
                            }

                            //	挿入入力
                            if (strLastFocusButton == btnF7Disp.Name) {
                                // An F7 insert takes nNewPosIdx 0 for above and 1 for below, and a
                                // new line number is made relative to the current entry. If the
                                // last button was neither F2 nor F7, nothing is saved.
                                if (nNewPosIdx == 0) { //上に挿入
                                    objData.F16T_LineNo = GetNewLineNo(-1, nCurRow);
                                } else if (nNewPosIdx == 1) {  //下に挿入
                                    objData.F16T_LineNo = GetNewLineNo(1, nCurRow);
                                }

                                F16T_BLL.InsertData(objData);
                            }
                        }
                    } else {
                        ADX8Dlg.bChangeTable = false;
                    }

                } else {
                    // This reload is skipped for the UtiHouhouhan breakdown, and the list in
                    // memory is kept as it is.
                    if (ADX8Dlg.nUtiwakeID != (int)Utiwake.UtiHouhouhan) {
                        lstData = F16T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F16T");
                    }
                    ADX8Dlg.bChangeTable = (lstData.Count > 0) ? true : false;

                    SortResetCheck();
                }

                // All paths that go on to close reach this point, so bChangeTable ends up showing
                // only whether the reloaded list has entries, whatever the branches above set.
                if (ADX8Dlg.nUtiwakeID != (int)Utiwake.UtiHouhouhan) {
                    lstData = F16T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F16T");
                }
                ADX8Dlg.bChangeTable = (lstData.Count > 0) ? true : false;

                // The window bounds and state go into ADX8Dlg so the caller can read them after
                // the form closes.
                ADX8Dlg.nN010Top = this.Top;
                ADX8Dlg.nN010Left = this.Left;
                ADX8Dlg.nN010Width = this.Width;
                ADX8Dlg.nN010Height = this.Height;
                ADX8Dlg.formWindowState = WindowState;

            } finally {
                // This also runs on every cancelled close; nUtiwakeID is used one-based here, so
                // ID 1 updates lstKUIT[0]. The record number is 1 when entries exist and 0 when
                // the list is empty.
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = (lstData.Count > 0) ? 1 : 0;
            }
        }
        #endregion

        #region 点滅Timer

        /// <summary>
        /// コピー、移動する行のセルの色をを点滅
        /// </summary>
        private void Dotimer_Tick(object sender, System.EventArgs e) {
            // Current grid row divided by two gives the entry under the cursor, in the same units
            // as nCopyOrMoveRow.
            int nCurRow = grdTWND.CurrentRow.Index / 2;

            // A value of -1 means no copy or move source is marked, so the timer leaves all
            // colours alone.
            if (nCopyOrMoveRow != -1) {
                // While the cursor is on the source entry, the rows keep whatever colour the last
                // tick left them in.
                if (nCurRow != nCopyOrMoveRow) { //選択行がコピー、移動してきた行以外の場合に点滅
                    // Each tick flips bDoTimer and paints both rows of the source pair together,
                    // so the pair blinks as one entry.
                    if (bDoTimer == true) {
                        bDoTimer = false;
                        grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor = Define.UtiwakeSho_Define.objNormalColor;
                        grdTWND.Rows[nCopyOrMoveRow * 2 + 1].DefaultCellStyle.BackColor = Define.UtiwakeSho_Define.objNormalColor;
                    } else {
                        bDoTimer = true;
                        grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor = Define.UtiwakeSho_Define.objDoTimerColor;
                        grdTWND.Rows[nCopyOrMoveRow * 2 + 1].DefaultCellStyle.BackColor = Define.UtiwakeSho_Define.objDoTimerColor;
                    }
                }
            }
        }

        #endregion

        #region Grid Paint

        /// <summary>
        /// グリッドのペイント Form表示時
        /// </summary>
        private void grdTWND_Paint(object sender, PaintEventArgs e) {
            // Runs on every repaint, so the header is drawn again each time the grid is painted.
            CreateGridHeader(e);
        }

        #endregion

        #region Grid SelectionChanged

        /// <summary>
        /// グリッドのSelectionChangedイベント
        /// </summary>
        private void grdTWND_SelectionChanged(object sender, EventArgs e) {
            int nCurRow;

            // A page jump supplies its own target row, and the pair selection below is skipped for
            // it.
            if (bUpDownPage == true) {
                nGrdRowIdx = nJumpGrdRowIdx;
            }

            nCurRow = nGrdRowIdx / 2;

            if (bUpDownPage == false) {
                SetSelectedRow(nGrdRowIdx);
            }

            //マスク状態設定

            if (lstData.Count == 0) {
                // The mask calls run in sequence and each can override the one before. This base
                // mask depends only on whether any entries exist.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            } else {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }

            // Outside paste mode (neither F5 nor F6 shows the paste caption), the blank new-entry
            // pair gets the selection mask and a real entry unmasks everything.
            if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け") {
                if (nCurRow >= lstData.Count) {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                } else {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                }
            }

            // The copy, move and selection masks apply only while the grid itself has focus; the
            // blank-row selection mask is applied last, after any paste mask.
            if (grdTWND.Focused == true) {

                if (btnF5Disp.Text == "貼り付け") {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                }

                if (btnF6Disp.Text == "貼り付け") {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                }

                if (nCurRow >= lstData.Count) {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                } else if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け") {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                }
            }

            // The blink timer runs only while a copy or move is pending, and it is stopped on
            // every other selection change.
            if (bCopyOrMove == true) {
                Dotimer.Enabled = true;
                Dotimer.Start();
            } else {
                Dotimer.Stop();
                Dotimer.Enabled = false;
            }
        }
        #endregion

        #region グリッドの選択行設定
        /// <summary>
        /// Selects both rows of one entry from a grid row index that may lie in either row of the
        /// pair.
        /// </summary>
        private void SetSelectedRow(int nCurRow) {
            // Clamped to [0, RowCount - 2]: with 10 grid rows, index 9 becomes 8 and rows 8 and 9
            // are selected. Index 5 selects rows 5 and 4.
            if (nCurRow < 0) { nCurRow = 0; }
            if (nCurRow >= (grdTWND.RowCount - 2)) { nCurRow = (grdTWND.RowCount - 2); }

            if (nCurRow % 2 == 0) {
                grdTWND.Rows[nCurRow].Selected = true;
                grdTWND.Rows[nCurRow + 1].Selected = true;
            } else {
                grdTWND.Rows[nCurRow].Selected = true;
                grdTWND.Rows[nCurRow - 1].Selected = true;
            }
        }
        #endregion

        #region データ -> Grid
        /// <summary>
        /// データをグリッドへ表示
        /// </summary>
        private void DataToView() {

            // The cell set up here is later replaced by casts of the grid's own merged cells.
            DataGridViewTextBoxCellEx objCell = new DataGridViewTextBoxCellEx();

            //列の黒い部分がクリックによって白くなる現象、罫線の感覚がバラバラになる現象の微調整、ダブルバッファリング
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            // Redraw stays off until every pair is filled, so the grid paints once rather than
            // once per cell.
            DGVEnhancer.SetRedraw(grdTWND, false);
            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False; // 最大２行にしたら横スクロールしないようにしないと変な現象が出るのでスクロールさせない。

            #region グリッドに表示(更新の負荷を軽くしたいので列を指定)
            DGVEnhancer.BeginInit(grdTWND);

            // Writes into rows that must already exist in the grid; this loop only sets values and
            // styles and adds no rows.
            for (int i = 0; i < lstData.Count; i++) {
                grdTWND.Rows[i * 2].Cells[0].Value = lstData[i].F16T_Post;  //郵便番号
                grdTWND.Rows[i * 2].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                objCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[1];
                objCell.Value = lstData[i].F16T_Job;  //職業
                // The job cell spans two columns and the address cell below spans three, so the
                // top row shows five values across eight columns.
                objCell.ColumnSpan = 2;  //結合列数
                objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grdTWND.Rows[i * 2].Cells[3].Value = lstData[i].F16T_Name;  //支払先氏名
                grdTWND.Rows[i * 2].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grdTWND.Rows[i * 2].Cells[4].Value = lstData[i].F16T_Relate;  //支払先与氏名
                grdTWND.Rows[i * 2].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                objCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[5];
                objCell.Value = lstData[i].F16T_Address;  //支払先住所
                objCell.ColumnSpan = 3;  //結合列数
                objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;


                grdTWND.Rows[i * 2 + 1].Cells[0].Value = lstData[i].F16T_Work;  //支払事由
                grdTWND.Rows[i * 2 + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // Zero amounts are left blank. Other amounts use N0 format with group separators
                // and no decimals, so 1234567 shows as 1,234,567 in a culture that groups with
                // commas.
                grdTWND.Rows[i * 2 + 1].Cells[1].Value = (lstData[i].F16T_Money != 0) ? string.Format("{0:N0}", lstData[i].F16T_Money) : string.Empty; //支払額
                grdTWND.Rows[i * 2 + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                grdTWND.Rows[i * 2 + 1].Cells[2].Value = (lstData[i].F16T_SyoyoCin != 0) ? string.Format("{0:N0}", lstData[i].F16T_SyoyoCin) : string.Empty; //源泉徴収税額
                grdTWND.Rows[i * 2 + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                // The running totals are added onto the fields' current values and are not zeroed
                // here first.
                nTotalSyoyoCin = nTotalSyoyoCin + lstData[i].F16T_SyoyoCin;

                grdTWND.Rows[i * 2 + 1].Cells[3].Value = (lstData[i].F16T_SyoyoC != 0) ? string.Format("{0:N0}", lstData[i].F16T_SyoyoC) : string.Empty; //報酬・料金等の金額
                grdTWND.Rows[i * 2 + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                nTotalSyoyoC = nTotalSyoyoC + lstData[i].F16T_SyoyoC;

                grdTWND.Rows[i * 2 + 1].Cells[4].Value = (lstData[i].F16T_SyoyoR != 0) ? string.Format("{0:N0}", lstData[i].F16T_SyoyoR) : string.Empty; //大学教授等の報酬等の額
                grdTWND.Rows[i * 2 + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                nTotalSyoyoR = nTotalSyoyoR + lstData[i].F16T_SyoyoR;

                grdTWND.Rows[i * 2 + 1].Cells[5].Value = (lstData[i].F16T_Return != 0) ? string.Format("{0:N0}", lstData[i].F16T_Return) : string.Empty; //税理誓国理約士等への報酬等の額
                grdTWND.Rows[i * 2 + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                nTotalReturn = nTotalReturn + lstData[i].F16T_Return;

                grdTWND.Rows[i * 2 + 1].Cells[6].Value = (lstData[i].F16T_TotalOut != 0) ? string.Format("{0:N0}", lstData[i].F16T_TotalOut) : string.Empty; //外交員、集金人、電力量集等の報酬金額
                grdTWND.Rows[i * 2 + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                nTotalOut = nTotalOut + lstData[i].F16T_TotalOut;

                grdTWND.Rows[i * 2 + 1].Cells[7].Value = (lstData[i].F16T_Taisyoku != 0) ? string.Format("{0:N0}", lstData[i].F16T_Taisyoku) : string.Empty; //退職所得の選択に係る所得控除額
                grdTWND.Rows[i * 2 + 1].Cells[7].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[7].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                // The money total is recalculated on each pass from five of the totals, leaving
                // out the retirement deduction. After the loop it holds the final sum, and on an
                // empty list it keeps its previous value.
                nTotalTaisoyku = nTotalTaisoyku + lstData[i].F16T_Taisyoku;

                //支払金額の合計値
                nTotalMoney = nTotalSyoyoCin + nTotalSyoyoC + nTotalSyoyoR + nTotalReturn + nTotalOut;
            }

            // lstData.Count is the entry index just past the last entry, and that position becomes
            // the blank new-entry pair.
            int nCurRow = lstData.Count;           //Grid.Rows.Countは新規行の有無により要素数が変わるため、カレントのため別変数に入れる
            SetGridNewRow(nCurRow);

            DGVEnhancer.EndInit(grdTWND);

            DGVEnhancer.SetRedraw(grdTWND, true);

            #endregion グリッドに表示(ReDrawさせることにより処理速度が上がる)

            objCell.Dispose();
        }

        /// <summary>
        /// グリッドにおける新規行デザインの設定
        /// </summary>
        private void SetGridNewRow(int nRowIdx) {
            // Blanks the pair for entry nRowIdx and gives it the same spans, alignment and font as
            // a filled entry, so the new-entry row lines up with the rows above it.
            DataGridViewTextBoxCellEx objCell = new DataGridViewTextBoxCellEx();

            grdTWND.Rows[nRowIdx * 2].Cells[0].Value = null;  //郵便番号
            grdTWND.Rows[nRowIdx * 2].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // The merged cells are reset here too, so a row that earlier held data keeps the two-
            // and three-column layout.
            objCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[1];
            objCell.Value = null;  //職業
            objCell.ColumnSpan = 2;  //結合列数
            objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nRowIdx * 2].Cells[3].Value = null;  //支払先氏名
            grdTWND.Rows[nRowIdx * 2].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdTWND.Rows[nRowIdx * 2].Cells[4].Value = null;  //支払先与氏名
            grdTWND.Rows[nRowIdx * 2].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            objCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[5];
            objCell.Value = null;  //支払先住所
            objCell.ColumnSpan = 3;  //結合列数
            objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Value = null;  //支払事由
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Value = null; //支払額
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The amount columns get the same right alignment and font as in DataToView, so text
            // typed here matches the saved entries.
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Value = null; //源泉徴収税額
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Value = null; //報酬・料金等の金額
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Value = null; //大学教授等の報酬等の額
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[5].Value = null; //税理誓国理約士等への報酬等の額
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[6].Value = null; //外交員、集金人、電力量集等の報酬金額
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[7].Value = null; //退職所得の選択に係る所得控除額
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[7].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[7].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            objCell.Dispose();
        }
        #endregion

        #region Grid操作

        #region Grid MouseDoubleClick

        /// <summary>
        /// グリッド行でEnterキー押下扱いにする
        /// </summary>
        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e) {
            // A double-click becomes an Enter keystroke sent to the focused control, so it goes
            // down the same path as pressing Enter.
            SendKeys.Send("{ENTER}");
        }

        #endregion

        #region Grid MouseClick

        /// <summary>
        /// グリッドのMouseClickイベント
        /// </summary>
        private void grdTWND_MouseClick(object sender, MouseEventArgs e) {
            int nCurRow;

            // The clicked row is recorded before the selection is cleared; a left click does
            // nothing more.
            nGrdRowIdx = grdTWND.CurrentRow.Index; //行のインデックス取得 
            grdTWND.ClearSelection();             //選択解除します。

            nCurRow = nGrdRowIdx / 2;

            if (e.Button == MouseButtons.Right) {

                // The context menu mask is chosen by position: an empty list, an existing entry
                // (narrowed further in paste mode), or the blank new-entry pair.
                if (lstData.Count == 0) {
                    Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                } else if (nCurRow < lstData.Count) {
                    Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);

                    if (btnF5Disp.Text == "貼り付け") {
                        Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    } else if (btnF6Disp.Text == "貼り付け") {
                        Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    }
                } else {
                    // On the blank pair in paste mode every menu item is masked.
                    if (btnF5Disp.Text == "貼り付け" || btnF6Disp.Text == "貼り付け") {
                        Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                    } else {
                        Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                    }
                }

                // When F11 reads as the undo-sort caption, the sort-reset mask is applied last, on
                // top of the mask chosen above.
                if (btnF11Disp.Text == "元に戻す") {
                    Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);
                }

                // The menu opens at the click point in grid coordinates.
                cntxtGridRightMenu.Show(grdTWND, e.X, e.Y);
            }
        }

        #endregion

        #region Grid In Scroll

        /// <summary>
        /// 行数が多い時のグリッド内行をスクロール
        /// </summary>
        private void grdTWNDRowLine_Scroll(object sender, ScrollEventArgs e) {

            // An odd vertical target is pushed one row further in the direction of travel, so the
            // view always starts on the top row of a pair. For example, 4 to 5 becomes 6, and 6 to
            // 5 becomes 4.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll) {
                //Markアイテムは一行ごとにスクロールしたいが、一行目と二行目が必ず一緒に表示されないようになっている為ここで調整する
                if (e.NewValue % 2 != 0) {
                    if (e.NewValue > e.OldValue) {
                        e.NewValue++;
                    } else {
                        e.NewValue--;
                    }
                }
            }

            // If the view still starts on an odd row, it moves back one row to the top of that
            // pair; row 0 is left alone.
            if (grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0) {
                //最大行の書く場所によっては一行目と二行目がずれてしまうことがある為ここで調整する。
                grdTWND.FirstDisplayedScrollingRowIndex--;
            }
        }

        #endregion

        #region MouseWheel Grid
        /// <summary>
        /// グリッド内でのマウスホイールスクロール
        /// </summary>
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e) {
            DataGridView dGridView = (DataGridView)sender;

            // With at most one row there is nothing to scroll.
            if (dGridView.RowCount <= 1) return;

            // Each wheel event moves exactly one row, whatever the size of Delta. Upward movement
            // stops at row 0; the event is then marked handled so the grid's own wheel scrolling
            // does not also run.
            if (e.Delta > 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0) {
                dGridView.FirstDisplayedScrollingRowIndex--;
            } else if (e.Delta < 0) {
                dGridView.FirstDisplayedScrollingRowIndex++;
            }

            ((HandledMouseEventArgs)e).Handled = true;
        }
        #endregion

        #region フォームリサイズ処理
        /// <summary>
        /// フォームのリサイズイベント
        /// </summary>
        private void TWND_Resize(object sender, EventArgs e) {

            // Resizing can leave an odd first row in view, so the view steps back one row to the
            // top of that pair.
            if (grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0) {
                //最大行の書く場所によっては一行目と二行目がずれてしまうことがある為ここで調整する。
                grdTWND.FirstDisplayedScrollingRowIndex--;
            }

            // Columns 0 to 6 each get 13 percent, rounded down by integer division.
            grdTWND.Columns[0].Width = grdTWND.Width * 13 / 100;
            grdTWND.Columns[1].Width = grdTWND.Width * 13 / 100;
            grdTWND.Columns[2].Width = grdTWND.Width * 13 / 100;
            grdTWND.Columns[3].Width = grdTWND.Width * 13 / 100;
            grdTWND.Columns[4].Width = grdTWND.Width * 13 / 100;
            grdTWND.Columns[5].Width = grdTWND.Width * 13 / 100;
            grdTWND.Columns[6].Width = grdTWND.Width * 13 / 100;

            // The last column takes the remainder so the widths add up to the grid width: a 1005
            // pixel grid gives seven columns of 130 and a last column of 95.
            grdTWND.Columns[7].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width - grdTWND.Columns[5].Width - grdTWND.Columns[6].Width;


            // The input controls are resized after the columns, so they can follow the new column
            // widths.
            InputControls_SizeChange();
        }
        #endregion

        #endregion

        #region Grid Paste

        /// <summary>
        /// 行コピーのデータ貼り付け
        /// </summary>
        private void GridPasteDataOfCopyRow(F16T objData, int nCurRow, int n014Result) {
            // n014Result 0 pastes above and 1 pastes below. Any other value leaves nCurLineNo at 0
            // and inserts nothing into the grid.
            int nCurLineNo = 0;

            if (n014Result == 0) { //上に挿入
                nCurLineNo = GetNewLineNo(-1, nCurRow);
            } else if (n014Result == 1) { //下に挿入
                nCurLineNo = GetNewLineNo(1, nCurRow);
            }

            //貼り付け用の新LineNo追加 連続して昇順の値になっていたら、重複になるので、「0」にして新規行として登録「0」
            if (nCurRow == 0 || nCurRow == lstData.Count - 1) { //0行目と最終行のみの場合は「-1」か「1」が入るので不備がおこらないで登録できる。
                // At the first or last entry the new line number goes in unchanged.
                objData.F16T_LineNo = nCurLineNo;
            } else if (nCurLineNo == lstData[nCurRow - 1].F16T_LineNo
                || nCurLineNo == lstData[nCurRow].F16T_LineNo
                || nCurLineNo == lstData[nCurRow + 1].F16T_LineNo) {
                // In the middle, a line number equal to the previous, current or next entry's
                // number becomes 0, and the pasted entry is saved as a new row. The
                // lstData[nCurRow + 1] lookup is reached only when nCurRow is below Count - 1.
                objData.F16T_LineNo = 0;
            } else {
                objData.F16T_LineNo = nCurLineNo;
            }

            if (n014Result == 0) {  //上に挿入
                InsertGridNewRow(nCurRow);
                // Pasting above takes over the current entry's position, so nGrdRowIdx stays where
                // it is.
                AddGrdNewRowData(objData, nCurRow);

            } else if (n014Result == 1) { //下に挿入
                InsertGridNewRow(nCurRow + 1);
                AddGrdNewRowData(objData, nCurRow + 1);

                // Pasting below moves the cursor two grid rows down, onto the pasted pair.
                nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
            }

            grdTWND.ClearSelection();
            // The handler is called directly, with null args, so the pair is selected again and
            // the masks and blink timer are reset. The current cell is then moved to the recorded
            // row.
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
        }


        /// <summary>
        /// 行移動のデータ貼り付け
        /// </summary>
        private void GridPasteDataOfMoveRow(F16T objData, int nCurRow, int n014Result) {

            if (n014Result == 0) { //上に挿入
                // The new line number is taken relative to the target entry, above or below
                // according to n014Result.
                objData.F16T_LineNo = GetNewLineNo(-1, nCurRow);
            } else if (n014Result == 1) { //下に挿入
                objData.F16T_LineNo = GetNewLineNo(1, nCurRow);
            }

            // When the target lies before the source, the pair goes at the target's own position
            // or the one after it.
            if (nCurRow < nCopyOrMoveRow) {
                if (n014Result == 0) {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRowData(objData, nCurRow);

                } else if (n014Result == 1) {
                    InsertGridNewRow(nCurRow + 1);
                    AddGrdNewRowData(objData, nCurRow + 1);

                    nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
                }
            }

            // When the target lies after the source, both insert positions are one lower than in
            // the case above, and nGrdRowIdx is not moved. When target and source are the same
            // entry, neither branch inserts anything.
            if (nCurRow > nCopyOrMoveRow) {
                if (n014Result == 0) {
                    InsertGridNewRow(nCurRow - 1);
                    AddGrdNewRowData(objData, nCurRow - 1);

                } else if (n014Result == 1) {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRowData(objData, nCurRow);
                }
            }

            // The selection, masks, timer and current cell are refreshed in the same way as after
            // a copy paste.
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
        }

        #endregion Grid Paste

        #region Grid 行の削除
        /// <summary>
        /// グリッド行の削除
        /// </summary>
        private void DeleteGridData(int nCurIdx) {
            //行削除

            if (nCurIdx < 0) { nCurIdx = 0; }

            //品目登録画面で「削除（Delete）」/「予備削除（F6）」操作では
            //直接過年度消費管理テーブルからレコードを削除し処理に不備が出てくるので
            //他の行選択＆Enter登録扱いにする為に、この処理がいるので、お手数ですが、このままでどうか容認してください。
            if (!btnF11Input.Focused && strLastFocusButton != btnF7Disp.Name) { F16T_BLL.DeleteByLineNo(lstData[nCurIdx].F16T_KDAT_No, lstData[nCurIdx].F16T_KUIT_UtiwakeID, lstData[nCurIdx].F16T_LineNo); }

            // Mono deselects rows before it removes them, and the SelectionChanged handler would
            // select them again; the handler is off while the entry's rows go.
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            // Both RemoveAt calls use the same index because the lower row moves up after the
            // first removal: for entry 3, row 6 goes first, then the old row 7, which now sits at
            // 6. lstData itself is not changed here.
            for (int i = 0; i < 2; i++) {
                grdTWND.Rows.RemoveAt(nCurIdx * 2);
            }
            grdTWND.SelectionChanged += grdTWND_SelectionChanged;
        }
        #endregion Grid 行の削除

    }
}
