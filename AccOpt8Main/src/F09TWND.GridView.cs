/*
 * Drives the N170 breakdown screen for the 支払手形 table, where each F09T record in lstData fills a
 * pair of grid rows (list index n at grid rows 2n and 2n+1), followed by one blank pair for new
 * input. Function keys go to whichever of the display, input or Shift function bar is visible, and
 * selection changes re-mask that bar depending on whether the blank pair, a pending copy or a
 * pending move is involved. The shared fields nGrdRowIdx, nJumpGrdRowIdx and bUpDownPage carry the
 * selected grid row between key handling and SelectionChanged, while nCopyOrMoveRow and
 * bCopyOrMove drive the blink timer. On closing, an open input frame can be saved as an append,
 * update or insert, after which the list is reloaded and the window placement stored in ADX8Dlg.
 * DataToView and SetGridNewRow lay out cells differently when bR60301Format is set.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AccOpt8Main.Define;
using AccOpt8DAL;
using AccOpt8BLL;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    /// <summary>
    /// クラス：F09TWND
    /// 概　要：内訳書画面(N170)を表示するのに必要なメソッドを提供する
    /// </summary>
    public partial class F09TWND : Form
    {
        /// <summary>
        /// 【 SHIFT 】キー離す押したイベント
        /// </summary>
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs on every key release, but only once Shift is no longer held is the Shift bar
            // hidden. The screen then returns to input or display mode, chosen by whether the
            // input frame is showing.
            if (e.Shift == false)
            {
                pnFunctionBarShift.Visible = false;

                if (pnInputFrame.Visible == true)
                { Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame); }
                else
                { Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame); }
            }

            //--------------------------------------------
            // ▼ : キー押しイベントを先に走らせないように対策
            //--------------------------------------------
            bUpDownPage = false;//ページ（PgUp PgDn）をする
            //--------------------------------------------
            // ▲ : キー押しイベントを先に走らせないように対策
            //--------------------------------------------
        }


        //--------------------------------------------
        // ▼ボタンファンクション
        //--------------------------------------------
        #region メソッド：F1、F2、F3、F4、F6、F7、F8、F9、F10、F11、F12　ボタンファンクション

        /// <summary>
        /// F1 [内訳数追加] ボタン押したファンクション
        /// </summary>
        private void OnTWNDF1()
        {
            // Each OnTWNDF handler checks the bars in a fixed order (display first, then input or
            // Shift) and clicks only the visible bar's button. If none of the listed bars is
            // visible, the key does nothing.
            if (pnFunctionBarDisp.Visible == true)
            { btnF1Disp.PerformClick(); }
            else if (pnFunctionBarInput.Visible == true)
            { btnF1Input.PerformClick(); }
        }

        /// <summary>
        /// F2 [内訳数選択] ボタン押したファンクション
        /// </summary>
        private void OnTWNDF2()
        {
            // In display mode F2 always clicks btnF2Disp, while in input mode it acts only while
            // btnF2Input is enabled.
            if (pnFunctionBarDisp.Visible == true)
            { btnF2Disp.PerformClick(); }
            else if ((pnFunctionBarInput.Visible == true) && (btnF2Input.Enabled == true))
            {
                // The bar stays masked while the N020 selection dialog is open and is unmasked
                // below once the dialog returns.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);


                // The dialog choice does not depend on bR60301Format. Both branches open it for
                // whichever of Combo0 (種類), Combo2 (支払銀行名) or Combo1 (支払銀行支店名) has focus, and fall
                // back to Combo0 when none has.
                if (bR60301Format == true)
                {
                    if (Combo0.Focused == true)
                    {
                        // The combo's text is saved first and passed to the dialog as the current
                        // value. The combo goes by ref so the dialog can change it.
                        strCurrentCbxKindData = Combo0.Text;
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "種類", strCurrentCbxKindData, 16);
                    }
                    else if (Combo2.Focused == true)
                    {
                        strCurrentCbxBankData = Combo2.Text;
                        Common.ShowN020Dialog(ref Combo2, nCbxBankID, true, "支払銀行名", strCurrentCbxBankData, 16);
                    }
                    else if (Combo1.Focused == true)
                    {
                        strCurrentCbxBranchData = Combo1.Text;
                        Common.ShowN020Dialog(ref Combo1, nCbxBranchID, true, "支払銀行支店名", strCurrentCbxBranchData, 16);
                    }
                    else
                    {
                        strCurrentCbxKindData = Combo0.Text;
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "種類", strCurrentCbxKindData, 16);
                    }

                }
                else
                {
                    if (Combo0.Focused == true)
                    {
                        strCurrentCbxKindData = Combo0.Text;
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "種類", strCurrentCbxKindData, 16);
                    }
                    else if (Combo2.Focused == true)
                    {
                        strCurrentCbxBankData = Combo2.Text;
                        Common.ShowN020Dialog(ref Combo2, nCbxBankID, true, "支払銀行名", strCurrentCbxBankData, 16);
                    }
                    else if (Combo1.Focused == true)
                    {
                        strCurrentCbxBranchData = Combo1.Text;
                        Common.ShowN020Dialog(ref Combo1, nCbxBranchID, true, "支払銀行支店名", strCurrentCbxBranchData, 16);
                    }
                    else
                    {
                        strCurrentCbxKindData = Combo0.Text;
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "種類", strCurrentCbxKindData, 16);
                    }
                }


                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            }
        }

        /// <summary>
        /// F3 [貸手名] ボタン押したファンクション
        /// </summary>
        private void OnTWNDF3()
        {
            // The remembered last values of all three combos are cleared on every F3 press, before
            // the mode is checked.
            strLastCbxKindData = strLastCbxBranchData = strLastCbxBankData = string.Empty;

            // In input mode F3 calls PtbxHoka_Change directly instead of clicking a button.
            if (pnFunctionBarDisp.Visible == true)
            { btnF3Disp.PerformClick(); }
            else if (pnFunctionBarInput.Visible == true)
            { PtbxHoka_Change(); }
        }

        /// <summary>
        /// F4 ボタン押したファンクション
        /// </summary>
        private void OnTWNDF4()
        {
            // F4, F6, F7 and F9 act only from the display bar.
            if (pnFunctionBarDisp.Visible == true)
            { btnF4Disp.PerformClick(); }
        }

        /// <summary>
        /// F5 [貼り付け] ボタン押したファンクション
        /// </summary>
        private void OnTWNDF5()
        {
            // F5 works from the display bar or the Shift bar, never from the input bar.
            if (pnFunctionBarDisp.Visible == true)
            { btnF5Disp.PerformClick(); }
            else if (pnFunctionBarShift.Visible == true)
            { btnF5Shift.PerformClick(); }
        }

        /// <summary>
        /// F6 [貼り付け] ボタン押したファンクション
        /// </summary>
        private void OnTWNDF6()
        {
            if (pnFunctionBarDisp.Visible == true)
            { btnF6Disp.PerformClick(); }
        }

        /// <summary>
        /// F7 [ 前行挿入 ] ボタン押したファンクション
        /// </summary>
        private void OnTWNDF7()
        {
            if (pnFunctionBarDisp.Visible == true)
            { btnF7Disp.PerformClick(); }
        }

        /// <summary>
        /// F8 [ 内訳数削除 ] ボタン押したファンクション
        /// </summary>
        private void OnTWNDF8()
        {
            // F8 works from the display bar or the Shift bar; the Shift path focuses the button
            // before clicking it.
            if (pnFunctionBarDisp.Visible == true)
            { btnF8Disp.PerformClick(); }
            else if (pnFunctionBarShift.Visible == true)
            {
                btnF8Shift.Focus(); // 決定後だめ押しボタン押したメソッドを実行する為、Focusイベントを設定する。
                btnF8Shift.PerformClick();
            }
        }

        /// <summary>
        /// F9 [ 次行挿入 ] ボタン押したファンクション
        /// </summary>
        private void OnTWNDF9()
        {
            if (pnFunctionBarDisp.Visible == true)
            { btnF9Disp.PerformClick(); }
        }


        /// <summary>
        /// F11 [金額帳票項目選択] ボタン押したファンクション
        /// </summary>
        private void OnTWNDF11()
        {
            if (pnFunctionBarDisp.Visible == true)
            { btnF11Disp.PerformClick(); }
            else if (pnFunctionBarInput.Visible == true)
            {
                // The flag is set before PerformClick because the click handler runs synchronously
                // inside that call and must already see it.
                bEscFrameInput = true;
                btnF11Input.PerformClick();
            }
        }

        /// <summary>
        /// F12 [終了] ボタン押したファンクション
        /// </summary>
        private void OnTWNDF12()
        {
            if (pnFunctionBarDisp.Visible == true)
            { btnF12Disp.PerformClick(); }
            else if (pnFunctionBarInput.Visible == true)
            { btnF12Input.PerformClick(); }
        }
        #endregion
        //--------------------------------------------
        // ▲ボタンファンクション
        //--------------------------------------------


        //--------------------------------------------
        // ▼ グリッド移動処理
        //--------------------------------------------
        #region メソッド：グリッド　ページ移動処理

        /// <summary>
        /// 明細表示用のグリッドを１行位置を上げる
        /// </summary>
        private void GridRowMoveUp()
        {
            // Movement runs only while the grid is enabled. It first snaps the current cell to
            // column 0 of the first selected row, so at least one row must be selected.
            if (grdTWND.Enabled == true)
            {
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];

                // Both branches land on the lower, odd row of the previous pair: from row 4 (top
                // of pair 2) 4−1 = 3, and from row 5 (bottom of pair 2) 5−2 = 3. The result stays
                // in the shared nGrdRowIdx for later handlers.
                if (grdTWND.CurrentRow.Index % 2 == 0)
                { nGrdRowIdx = grdTWND.CurrentRow.Index - 1; }
                else
                { nGrdRowIdx = grdTWND.CurrentRow.Index - 2; }

                // From the first pair the result is −1, which is clamped to 0.
                if (nGrdRowIdx <= 0)
                { nGrdRowIdx = 0; }

                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            }
        }

        /// <summary>
        /// 明細表示用のグリッドを１行位置を下げる
        /// </summary>
        private void GridRowMoveDown()
        {
            if (grdTWND.Enabled == true)
            {
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];

                // Both branches land on the top, even row of the next pair: 4+2 = 6 and 5+1 = 6.
                if (grdTWND.CurrentRow.Index % 2 == 0)
                { nGrdRowIdx = grdTWND.CurrentRow.Index + 2; }
                else
                { nGrdRowIdx = grdTWND.CurrentRow.Index + 1; }

                // The result is clamped to the last grid row, so with 10 rows, moving from row 8
                // gives 10, which becomes 9.
                if (nGrdRowIdx >= grdTWND.RowCount - 1)
                { nGrdRowIdx = grdTWND.RowCount - 1; }

                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            }
        }
        #endregion
        //--------------------------------------------
        // ▲ グリッド移動処理
        //--------------------------------------------


        //--------------------------------------------
        // ▼ F09TWND イベント
        //--------------------------------------------
        #region イベント：F09TWND
        /// <summary>
        /// F09TWND フォームを閉じたイベント
        /// </summary>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The finally block updates KUIT_RecordNo on every exit, including the early returns
            // that cancel the close.
            try
            {
                #region 入力中
                // bClosed starts false and is set back to true wherever the close is cancelled
                // below.
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;

                if (pnInputFrame.Visible == true)
                {
                    // The question is asked only while the input frame is open. Answering No
                    // leaves the input unsaved and lets the form close.
                    DialogResult ret = MessageBox.Show(this, "入力中の内訳を登録しますか？", ADX8Dlg.strPROGRNAME,
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (ret == DialogResult.Yes)
                    {
                        ADX8Dlg.bChangeTable = true;

                        #region 未記入チェック

                        // Leaving a combo on its last item cancels the close and asks the user to
                        // set a new item. The checks stop at the first hit, in the order Combo0,
                        // Combo2, Combo1.
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;

                            // Input mode is restored only when the offending combo has focus.
                            if (Combo0.Focused == true)
                            { Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame); }

                            return;
                        }
                        else if (Combo2.SelectedIndex == Combo2.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;

                            if (Combo2.Focused == true)
                            { Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame); }

                            return;
                        }
                        else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;

                            if (Combo1.Focused == true)
                            { Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame); }

                            return;
                        }


                        // Any other input error reported by CheckInputData also cancels the close,
                        // without saving.
                        if (CheckInputData() == false)
                        {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }
                        #endregion

                        // nGrdRowIdx is a grid row, so halving it gives the list index; grid rows
                        // 6 and 7 both map to record 3.
                        F09T TData = GetTInputData();
                        int nRowIdx = nGrdRowIdx / 2;

                        // An index equal to the list count is the blank pair after the last
                        // record, so the input is appended with a new line number.
                        if (nRowIdx == lstData.Count)
                        {
                            TData.F09T_LineNo = GetNewLineNo(0, nRowIdx);
                            F09T_BLL.InsertData(TData);
                        }
                        else
                        {
                            // For an existing record the action depends on which display button
                            // started the edit. After F2 the record is overwritten under its own
                            // line number, and after F7 a new record is inserted; after any other
                            // button nothing is written.
                            if (strLastFocusButton == btnF2Disp.Name)
                            {
                                TData.F09T_LineNo = lstData[nRowIdx].F09T_LineNo;
                                F09T_BLL.UpdateByLineNo(TData);
                            }

                            if (strLastFocusButton == btnF7Disp.Name)
                            {
                                // nNewPosIdx selects the direction passed to GetNewLineNo: 0
                                // passes −1 and 1 passes 1. Any other value keeps the line number
                                // GetTInputData set.
                                if (nNewPosIdx == 0)
                                { TData.F09T_LineNo = GetNewLineNo(-1, nRowIdx); }// 添字は０の場合 −１で渡せる
                                else if (nNewPosIdx == 1)
                                { TData.F09T_LineNo = GetNewLineNo(1, nRowIdx); }

                                F09T_BLL.InsertData(TData);

                            }
                        }
                    }
                    else
                    { ADX8Dlg.bChangeTable = false; }

                }
                #endregion
                #region 未記入
                else
                {
                    // When nUtiwakeID is 9 the list is not reloaded, and the lstData already in
                    // memory is used for the count.
                    if (ADX8Dlg.nUtiwakeID != 9) //UT09受入金の場合でもロードを行わない
                        lstData = F09T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F09T");

                    // bChangeTable records whether any record remains.
                    ADX8Dlg.bChangeTable = (lstData.Count > 0) ? true : false;
                    // SortResetCheck runs only on the path where no input frame was open.
                    SortResetCheck();
                }
                #endregion


                // The list is reloaded after any save so the count below reflects what was
                // written. On paths that reach here, this bChangeTable value replaces the ones set
                // above.
                if (ADX8Dlg.nUtiwakeID != 9)//UT09受入金の場合でもある場合でもロードを行わない
                    lstData = F09T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F09T");

                ADX8Dlg.bChangeTable = (lstData.Count > 0) ? true : false;

                //---画面配置展開
                ADX8Dlg.nN010Top = this.Top;
                // Position, size and window state are copied to ADX8Dlg only on paths that do not
                // cancel the close.
                ADX8Dlg.nN010Left = this.Left;
                ADX8Dlg.nN010Width = this.Width;
                ADX8Dlg.nN010Height = this.Height;
                ADX8Dlg.formWindowState = this.WindowState;
            }
            finally
            {
                // lstKUIT is read at entry nUtiwakeID−1, so ID 9 uses entry 8. The flag becomes 1
                // when lstData has any record and 0 otherwise.
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = (lstData.Count > 0) ? 1 : 0;
            }
        }

        /// <summary>
        /// タイマーを作動したイベント(選択行フィールド表示の点滅)
        /// </summary>
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            // The current grid row is halved to a list index so it can be compared with
            // nCopyOrMoveRow, which is stored as a list index.
            int nCurrentRow = grdTWND.CurrentRow.Index / 2;

            // −1 means no copy or move source is marked, so ticks change nothing.
            if (nCopyOrMoveRow != -1)
            {
                // While the cursor rests on the source record the colours stay as they are.
                // Elsewhere each tick flips both rows of the source pair, e.g. record 2 uses grid
                // rows 4 and 5.
                if (nCurrentRow != nCopyOrMoveRow)
                {
                    if (bDoTimer)
                    {
                        // bDoTimer holds the current phase: true means the pair is showing the
                        // blink colour and is switched back to normal on this tick.
                        bDoTimer = false;
                        grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor = UtiwakeSho_Define.objNormalColor;
                        grdTWND.Rows[(nCopyOrMoveRow * 2) + 1].DefaultCellStyle.BackColor = UtiwakeSho_Define.objNormalColor;
                    }
                    else
                    {
                        bDoTimer = true;
                        grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor = UtiwakeSho_Define.objDoTimerColor;
                        grdTWND.Rows[(nCopyOrMoveRow * 2) + 1].DefaultCellStyle.BackColor = UtiwakeSho_Define.objDoTimerColor;
                    }
                }
            }
        }
        #endregion
        //--------------------------------------------
        // ▲ F09TWND イベント
        //--------------------------------------------


        //--------------------------------------------
        // ▼明細表示グリッド
        //--------------------------------------------
        #region グリッド：表示作成 グリッド イベント
        /// <summary>
        /// ペイントイベント  グリッド区切線を引く
        /// </summary>
        private void grdTWND_Paint(object sender, PaintEventArgs e)
        {
            //--------------------------------------------
            // 表フィールドの名前が表示される
            //--------------------------------------------
            CreateGridHeader(e);
        }


        /// <summary>
        /// 選択行が変更されたイベント
        /// </summary>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {

            #region グリッド選択行判定
            // ボタン押したとき、ページ（PgUp PgDn）のグリッド選択を複数の行にならない為、「nGridIdx = nJumpGridIdx};」の条件文が必要となる。
            if (bUpDownPage)
            { nGrdRowIdx = nJumpGrdRowIdx; }


            // After PgUp or PgDn the jump target has replaced nGrdRowIdx. nCurRowIdx is its list
            // index, e.g. grid row 5 gives record 2.
            int nCurRowIdx = nGrdRowIdx / 2;


            #region グリッド 行（２行）ずつの選択状態
            // While paging, the pair is not reselected here, so the grid keeps the selection
            // paging produced.
            if (bUpDownPage == false)// ボタン「内訳数選択（選択値）」で選択決定を押したあとの,ページ（PgUp PgDn）のグリッド選択を全く選択不可能になる、為に「ページ（PgUp PgDn）をする」好条件文を設ける
            { SetSelectedRow(nGrdRowIdx); }
            #endregion


            // The bar is first masked by whether any record exists at all; the checks below then
            // apply further modes after it, in order.
            if (lstData.Count == 0)//適用リストが「null」なら
            { SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode); }
            else//適用リストが「null」でないなら
            { SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode); }


            // ボタン「貼り付け」時があったら、下は実行しない。
            if ((btnF5Disp.Text != "貼り付け") && (btnF6Disp.Text != "貼り付け"))
            {
                // With no paste pending (a "貼り付け" caption on F5 marks a pending copy, on F6 a
                // pending move), the blank input pair gets SelectMaskMode and a record gets
                // UnMaskAllMode.
                if (nCurRowIdx >= lstData.Count)
                { SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode); }
                else
                { SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode); }
            }

            // When the grid itself has focus, a pending copy or move applies its own mask. The
            // blank pair again gets SelectMaskMode, and a record gets SelectUnMaskMode only when
            // no paste is pending.
            if (grdTWND.Focused == true)
            {
                if (btnF5Disp.Text == "貼り付け")
                { SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode); }

                if (btnF6Disp.Text == "貼り付け")
                { SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode); }

                if (nCurRowIdx >= lstData.Count)//行インデックス({0,1,2,3,4,5,6,7,,,}グリッドの行数) が　リストの数 を超えた時 「SelectMaskMode」関数が実行
                { SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode); }
                else
                {
                    if ((btnF5Disp.Text != "貼り付け") && (btnF6Disp.Text != "貼り付け"))
                    { SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode); }
                }
            }
            #endregion


            // 選択行フィールド点滅
            if (bCopyOrMove == true)
            {
                // The blink timer runs only while bCopyOrMove is set and is stopped on any
                // selection change without it.
                Dotimer.Enabled = true;
                Dotimer.Start();
            }
            else
            {
                Dotimer.Stop();
                Dotimer.Enabled = false;
            }
        }

        /// <summary>
        /// グリッド 行（２行）ずつの選択状態
        /// </summary>
        /// <param name="nCurRow">現在行</param>
        private void SetSelectedRow(int nCurRow)
        {
            // The row is clamped into the range 0 to RowCount−2 so its partner row exists; with 10
            // rows, 9 becomes 8.
            if (nCurRow < 0)
            { nCurRow = 0; }

            if (nCurRow >= grdTWND.RowCount - 2)
            { nCurRow = grdTWND.RowCount - 2; }

            // An even row is the top of its pair and selects the row below, while an odd row is
            // the bottom and selects the row above. For example, 8 selects 8 and 9, and 7 selects
            // 7 and 6.
            if (nCurRow % 2 == 0)
            {
                grdTWND.Rows[nCurRow].Selected = true;
                grdTWND.Rows[nCurRow + 1].Selected = true;
            }
            else
            {
                grdTWND.Rows[nCurRow].Selected = true;
                grdTWND.Rows[nCurRow - 1].Selected = true;// グリッド(-1)行 を下がる、ようになる。
            }
        }
        #endregion


        #region メソッド：表示グリッド データ作成 メソッド
        /// <summary>
        /// グリッド表示データを格納する
        /// </summary>
        private void DataToView()
        {
            // gridCell is reused for each spanning cell below, and each cast requires that grid
            // cell to be a DataGridViewTextBoxCellEx.
            var gridCell = new DataGridViewTextBoxCellEx();

            // ロールアップスクロールバーのちらつき防止。
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            // Redrawing is suspended and layout batched until EndInit and SetRedraw(true) at the
            // end, so the grid is repainted once after all cells are filled.
            DGVEnhancer.SetRedraw(grdTWND, false);

            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;// セルのテキストを折り返さない

            // グリッドの行サイズと一時的に調整する
            DGVEnhancer.BeginInit(grdTWND);

            #region グリッド 行ごとに取出し
            // The grid must already hold at least 2×(lstData.Count+1) rows: two for each record
            // plus the blank pair written after the loop.
            for (int nRowIdx = 0; nRowIdx < lstData.Count; nRowIdx++)
            {
                // Column 0 of the top row gets a check image when F09T_LastIndex is set, and
                // otherwise an empty text cell in its place.
                if (lstData[nRowIdx].F09T_LastIndex == true)
                { Common.SetGridCell(grdTWND.Rows[nRowIdx * 2], 0, new DataGridViewImageCell { Value = Properties.Resources.check }); }
                else
                { Common.SetGridCell(grdTWND.Rows[nRowIdx * 2], 0, new DataGridViewTextBoxCell { Value = null }); }


                // In this layout the top row adds the registration number in column 2, which
                // shifts 振出人 and both dates one column right. 支払銀行名 moves to the start of the
                // lower row, which then holds bank, branch, amount and 摘要.
                if (bR60301Format == true)
                {
                    #region フィールド 種類(F09T_Kind)
                    grdTWND.Rows[nRowIdx * 2].Cells[1].Value = lstData[nRowIdx].F09T_Kind;
                    grdTWND.Rows[nRowIdx * 2].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    #endregion

                    #region フィールド 番号(F09T_Number)
                    grdTWND.Rows[nRowIdx * 2].Cells[2].Value = lstData[nRowIdx].F09T_Number;
                    grdTWND.Rows[nRowIdx * 2].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    #endregion

                    #region グリッドセル 振出人(F09T_Drawer) 左詰
                    // 振出人 spans columns 3 and 4, so the next value goes in column 5.
                    gridCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[3];
                    gridCell.Value = lstData[nRowIdx].F09T_Drawer;
                    gridCell.ColumnSpan = 2;
                    gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    #endregion

                    #region フィールド 振出年月日(F09T_DrawDate)
                    // The date is held as an integer, and its decimal text is converted by
                    // Common.ConvertToDateTime with the "/" argument.
                    grdTWND.Rows[nRowIdx * 2].Cells[5].Value = Common.ConvertToDateTime(lstData[nRowIdx].F09T_DrawDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                    grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);
                    #endregion

                    #region フィールド 支払期日(F09T_PayDate)
                    grdTWND.Rows[nRowIdx * 2].Cells[6].Value = Common.ConvertToDateTime(lstData[nRowIdx].F09T_PayDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                    grdTWND.Rows[nRowIdx * 2].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[nRowIdx * 2].Cells[6].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);
                    #endregion

                    #region グリッドセル 支払銀行名(F09T_Bank) 左詰
                    gridCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[(nRowIdx * 2) + 1].Cells[0]; // 2 * nIdx で「二行」選択 「0及び1」
                    gridCell.Value = lstData[nRowIdx].F09T_Bank;
                    gridCell.ColumnSpan = 2;
                    gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    #endregion

                    #region フィールド 支店名(F09T_Branch)
                    grdTWND.Rows[(nRowIdx * 2) + 1].Cells[2].Value = lstData[nRowIdx].F09T_Branch;
                    grdTWND.Rows[(nRowIdx * 2) + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    #endregion


                    #region 特定文字フィールド 金額(F09T_Money)
                    // 金額が 0 の場合は空欄にする
                    if ((lstData[nRowIdx].F09T_Money != 0))
                    {
                        // A nonzero amount is shown with group separators of the current culture
                        // and no decimals, e.g. 1234567 as 1,234,567. Zero shows as an empty cell.
                        grdTWND.Rows[(nRowIdx * 2) + 1].Cells[3].Value = string.Format("{0:N0}", lstData[nRowIdx].F09T_Money);
                    }
                    else
                    { grdTWND.Rows[(nRowIdx * 2) + 1].Cells[3].Value = string.Empty; }

                    // nTotalValue is only added to here, including for zero amounts, and is not
                    // reset in this method. It must be cleared before calling if it is to hold
                    // only this list's total.
                    nTotalValue += lstData[nRowIdx].F09T_Money;

                    grdTWND.Rows[(nRowIdx * 2) + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[(nRowIdx * 2) + 1].Cells[3].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);
                    #endregion


                    #region グリッドセル 摘要(F09T_Tekiyo) 左詰
                    // 摘要 spans columns 4 to 6 in this layout.
                    gridCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[(nRowIdx * 2) + 1].Cells[4];
                    gridCell.Value = lstData[nRowIdx].F09T_Tekiyo;
                    gridCell.ColumnSpan = 3;
                    gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    #endregion

                }
                else
                { 
                    #region フィールド 種類(F09T_Kind)
                    // In this layout the top row holds 種類 in column 1, 振出人 over columns 2–3, the
                    // dates in 4 and 5, and 支払銀行名 in 6. The lower row holds the branch over 0–1,
                    // the amount in 2 and 摘要 over 3–6.
                    grdTWND.Rows[nRowIdx * 2].Cells[1].Value = lstData[nRowIdx].F09T_Kind;
                    grdTWND.Rows[nRowIdx * 2].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    #endregion


                    #region グリッドセル 振出人(F09T_Drawer) 左詰
                    gridCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[2];
                    gridCell.Value = lstData[nRowIdx].F09T_Drawer;
                    gridCell.ColumnSpan = 2;
                    gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    #endregion

                    #region フィールド 振出年月日(F09T_DrawDate)
                    grdTWND.Rows[nRowIdx * 2].Cells[4].Value = Common.ConvertToDateTime(lstData[nRowIdx].F09T_DrawDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                    grdTWND.Rows[nRowIdx * 2].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[nRowIdx * 2].Cells[4].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);
                    #endregion

                    #region フィールド 支払期日(F09T_PayDate)
                    grdTWND.Rows[nRowIdx * 2].Cells[5].Value = Common.ConvertToDateTime(lstData[nRowIdx].F09T_PayDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                    grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);
                    #endregion


                    #region フィールド 支払銀行名(F09T_Bank)
                    grdTWND.Rows[nRowIdx * 2].Cells[6].Value = lstData[nRowIdx].F09T_Bank;
                    grdTWND.Rows[nRowIdx * 2].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    #endregion

                    #region グリッドセル 支店名(F09T_Branch) 左詰
                    gridCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[(nRowIdx * 2) + 1].Cells[0]; // 2 * nIdx で「二行」選択 「0及び1」
                    gridCell.Value = lstData[nRowIdx].F09T_Branch;
                    gridCell.ColumnSpan = 2;
                    gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    #endregion


                    #region 特定文字フィールド 金額(F09T_Money)
                    // 金額が 0 の場合は空欄にする
                    if ((lstData[nRowIdx].F09T_Money != 0))
                    {
                        grdTWND.Rows[(nRowIdx * 2) + 1].Cells[2].Value = string.Format("{0:N0}", lstData[nRowIdx].F09T_Money);
                    }
                    else
                    { grdTWND.Rows[(nRowIdx * 2) + 1].Cells[2].Value = string.Empty; }

                    // The same accumulation as in the other layout, so the total does not depend
                    // on bR60301Format.
                    nTotalValue += lstData[nRowIdx].F09T_Money;

                    grdTWND.Rows[(nRowIdx * 2) + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[(nRowIdx * 2) + 1].Cells[2].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);
                    #endregion


                    #region グリッドセル 摘要(F09T_Tekiyo) 左詰
                    gridCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[(nRowIdx * 2) + 1].Cells[3];
                    gridCell.Value = lstData[nRowIdx].F09T_Tekiyo;
                    gridCell.ColumnSpan = 4;
                    gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    #endregion
                }
            }
            #endregion


            #region グリッド 空行処理
            // This local shadows the nGrdRowIdx field, so the shared selected row is unchanged.
            // The blank input pair goes at list index lstData.Count, e.g. grid rows 6 and 7 for
            // three records.
            int nGrdRowIdx = lstData.Count;     // 空行を作成する内訳位置

            SetGridNewRow(nGrdRowIdx);
            #endregion

            //ロールアップスクロールバーのちらつき防止。
            DGVEnhancer.EndInit(grdTWND);
            // Redraw is turned back on only after EndInit, so the grid repaints once with the
            // finished layout.
            DGVEnhancer.SetRedraw(grdTWND, true);

            gridCell.Dispose();
        }

        /// <summary>
        /// グリッド空項目を作成する
        /// </summary>
        /// <param name="nRowIdx">内訳位置</param>
        private void SetGridNewRow(int nRowIdx)
        {
            // Clears the pair at list index nRowIdx (grid rows 2×nRowIdx and 2×nRowIdx+1) to the
            // same columns and spans DataToView uses for the chosen format, so the blank input row
            // lines up with the filled records.
            var gridCell = new DataGridViewTextBoxCellEx();

            #region グリッドセル値の初期化
            // Column 0 is reset to an empty text cell, replacing any check image a record left
            // there earlier.
            Common.SetGridCell(grdTWND.Rows[nRowIdx * 2], 0, new DataGridViewTextBoxCell { Value = null });

            if (bR60301Format == true)
            {
                #region 空行セル

                #region フィールド　種類・番号
                grdTWND.Rows[nRowIdx * 2].Cells[1].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grdTWND.Rows[nRowIdx * 2].Cells[2].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                #endregion

                #region グリッドセル　振出人
                gridCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[3];
                gridCell.Value = null;
                gridCell.ColumnSpan = 2;
                gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                #endregion

                #region フィールド　振出年月日・支払期日
                grdTWND.Rows[nRowIdx * 2].Cells[5].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);

                grdTWND.Rows[nRowIdx * 2].Cells[6].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2].Cells[6].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);
                #endregion

                #region グリッド　支払銀行名・支店名・金額・摘要
                gridCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[(nRowIdx * 2) + 1].Cells[0];
                gridCell.Value = null;
                gridCell.ColumnSpan = 2;
                gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[2].Value = null;
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[3].Value = null;
                // The amount cell is right-aligned even while empty, matching the filled rows.
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[3].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);

                gridCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[(nRowIdx * 2) + 1].Cells[4];
                gridCell.Value = null;
                gridCell.ColumnSpan = 3;
                gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                #endregion

                #endregion

            }
            else
            {
                #region 空行セル

                #region フィールド　種類
                grdTWND.Rows[nRowIdx * 2].Cells[1].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                #endregion

                #region グリッドセル　振出人
                gridCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[2];
                gridCell.Value = null;
                gridCell.ColumnSpan = 2;
                gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                #endregion

                #region フィールド　振出年月日・支払期日・支払銀行名
                grdTWND.Rows[nRowIdx * 2].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2].Cells[4].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);

                grdTWND.Rows[nRowIdx * 2].Cells[5].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);

                grdTWND.Rows[nRowIdx * 2].Cells[6].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                #endregion

                #region フィールド　支店名
                gridCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[(nRowIdx * 2) + 1].Cells[0];
                gridCell.Value = null;
                gridCell.ColumnSpan = 2;
                gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                #endregion

                #region グリッド　金額・摘要
                // In the older layout the amount is column 2 of the lower row, right-aligned as in
                // DataToView.
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[2].Value = null;
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[2].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);
                
                gridCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[(nRowIdx * 2) + 1].Cells[3];
                gridCell.Value = null;
                gridCell.ColumnSpan = 4;
                gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                #endregion

                #endregion

            }

            #endregion

            gridCell.Dispose();
        }
        #endregion
        //--------------------------------------------
        // ▲明細表示グリッド
        //--------------------------------------------



        //--------------------------------------------
        // ▼ 記入欄
        //--------------------------------------------
        #region グリッド MouseDoubleClickイベント
        /// <summary>
        /// グリッドをダブルクリックしたイベント
        /// </summary>
        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The double-click becomes an Enter keystroke through SendKeys, so it follows the same
            // path as pressing Enter. The key goes to the active window, which is this form while
            // it has focus.
            SendKeys.Send("{ENTER}");
        }
        #endregion
        //--------------------------------------------
        // ▲記入欄
        //--------------------------------------------
    }
}
