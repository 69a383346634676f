/*
 * Handles the function-key buttons of the F19TWND form in display mode and in input mode: copy,
 * move and paste, insert, the check list, search, sort and undo sort, reload, calculator, help,
 * the list dialog and confirm. Records live both in lstData and in the database through F19T_BLL.
 * Each record occupies two rows of grdTWND, so handlers divide a grid row index by two to get a
 * record index, and the pair at index lstData.Count is the blank input row. Copy and move take two
 * clicks: the first stores the source record in objCopyOrMoveData and masks the function bar, and
 * the second (caption "貼り付け") asks N014Dlg for a before or after position and writes the data.
 * When a record ends up with line number 0 or the same number as a neighbour, every row for the
 * current KDAT number and ID is deleted, reinserted as 100, 200, 300 and so on, and read back. The
 * fields strLastFocusButton, nNewPosIdx and nGrdRowIdx carry the F7 insert state into the later
 * F11 and F12 input handlers.
 */
namespace AccOpt8Main
{
    using AccOpt8BLL;
    using AccOpt8DAL;
    using AccOpt8Main.ControlHelper;
    using AccOpt8Main.Define;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using CalculatorLib = global::Common.Calculator;

    public partial class F19TWND : Form
    {
        /// <summary>
        /// F5複写ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF5Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();

            Int32 nModNew;
            // The caption selects the phase. "貼り付け" means an earlier click stored a source record
            // and this click pastes it; any other caption starts a copy.
            if (btnF5Disp.Text == "貼り付け")
            {
                N014Dlg frmN014 = new N014Dlg();
                // N014Dlg reports the chosen position in nDialogResult. Any result other than
                // before or next writes nothing, but the bar is still unmasked and lstData reread
                // further down.
                frmN014.ShowDialog();
                // Copy mode ends whatever the choice, and Dotimer is stopped and disabled before
                // any database write.
                bCopyOrMove = false;
                Dotimer.Stop();
                Dotimer.Enabled = false;
                if (frmN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || frmN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    // Two grid rows per record, so integer division gives the record index; e.g.
                    // grid row 5 belongs to record 2.
                    nModNew = nGrdRowIdx / 2;

                    // 挿入位置へデータを貼り付ける
                    GridPasteDataOfCopyRow(objCopyOrMoveData, nModNew, frmN014.nDialogResult);

                    // A line number of 0 after the paste means no usable number was found between
                    // the neighbours, so the whole set is renumbered instead of inserting one
                    // record.
                    if (objCopyOrMoveData.F19T_LineNo == 0)  //※レコードシーケンス不正です。
                    {
                        // lstData2 refers to the same list object as lstData, not a copy, so the
                        // renumbering below also changes the records held in lstData.
                        List<F19T> lstData2 = lstData;
                        // Removes every F19T row for this KDAT number and ID. The loop must
                        // reinsert each record, or it is gone from the database.
                        F19T_BLL.DeleteData("F19T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                        for (int i = 0;i < lstData2.Count;i++)
                        {
                            // Line numbers become 100, 200, 300 and so on in list order; e.g. the
                            // fourth record gets 400, leaving 99 free numbers between neighbours.
                            lstData2[i].F19T_LineNo = (i + 1) * 100;
                            F19T_BLL.InsertData(lstData2[i]);
                        }

                        // ID 19 is read through GetData and any other ID through
                        // GetDataByTableName with table "F19T", so lstData again matches the
                        // database after the writes.
                        if (ADX8Dlg.nUtiwakeID != 19)
                        {
                            lstData = F19T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID,"F19T");
                        }
                        else
                        {
                            lstData = F19T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                    else
                    {
                        // The pasted record got a usable line number, so only that record is
                        // inserted.
                        F19T_BLL.InsertData(objCopyOrMoveData);

                        if (ADX8Dlg.nUtiwakeID != 19)
                        {
                            lstData = F19T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F19T");
                        }
                        else
                        {
                            lstData = F19T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                }
                // Unmasks the copy bar in every outcome, including a cancelled dialog.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                Common.SetGridBackground(grdTWND, ROWLINENO);
                // lstData is read again here whether or not anything was pasted.
                if (ADX8Dlg.nUtiwakeID != 19)
                {
                    lstData = F19T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F19T");
                }
                else
                {
                    lstData = F19T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                }
            }
            else
            {
                // First click: masks the bar for copy and marks a copy as pending until the next
                // click.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                bCopyOrMove = true;

                nGrdRowIdx = grdTWND.CurrentRow.Index;
                nCopyOrMoveRow = nGrdRowIdx / 2;
                // Holds a reference to the list element under the cursor, not a separate copy of
                // it.
                objCopyOrMoveData = lstData[nCopyOrMoveRow];
            }
            grdTWND.Focus();
        }


        /// <summary>
        /// F6移動ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF6Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();

            // Takes focus off the button before the position dialog opens.
            if (btnF6Disp.Focused)
            {
                ActiveControl = null;
            }

            int nModNew;
            if (btnF6Disp.Text == "貼り付け")
            {
                N014Dlg frmN014 = new N014Dlg();
                frmN014.ShowDialog();
                bCopyOrMove = false;

                Dotimer.Stop();
                Dotimer.Enabled = false;
                if (frmN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || frmN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nModNew = nGrdRowIdx / 2;

                    // 新規行インデックスが取得元のインデックスと等しくないことが条件になる
                    if (nModNew != nCopyOrMoveRow)
                    {
                        // The moved record's amount leaves the running total before the record is
                        // removed from the database, grid and list.
                        nTotalMoney -= objCopyOrMoveData.F19T_Money;

                        // The source row is found in the database by its KDAT number, ID and
                        // current line number.
                        F19T_BLL.DeleteByLineNo(objCopyOrMoveData.F19T_KDAT_No,
                                                objCopyOrMoveData.F19T_KUIT_UtiwakeID,
                                                objCopyOrMoveData.F19T_LineNo);

                        // グリッドから元の行を削除
                        DeleteGridData(nCopyOrMoveRow);

                        // Order here is database row, then grid pair, then list element. nModNew
                        // was computed from the grid before this removal.
                        lstData.RemoveAt(nCopyOrMoveRow);// 移動元の位置の、内部的なデータは削除する。

                        // 挿入位置へデータを貼り付ける
                        GridPasteDataOfMoveRow(objCopyOrMoveData, nModNew, frmN014.nDialogResult);

                        // Same renumbering as for copy, except that DataToView then redraws the
                        // grid from the reread list.
                        if (objCopyOrMoveData.F19T_LineNo == 0)  //※レコードシーケンス不正です。
                        {
                            List<F19T> lstData2 = lstData;

                            F19T_BLL.DeleteData("F19T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                            for (int i = 0;i < lstData2.Count;i++)
                            {
                                lstData2[i].F19T_LineNo = (i + 1) * 100;
                                F19T_BLL.InsertData(lstData2[i]);
                            }
                            if (ADX8Dlg.nUtiwakeID != 19)
                            {
                                lstData = F19T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID,"F19T");
                            }
                            else
                            {
                                lstData = F19T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                            DataToView();
                        }
                        else
                        {
                            // The moved record got a usable line number, so only it is inserted.
                            F19T_BLL.InsertData(objCopyOrMoveData);
                        }

                        RecordSeqUpdate();
                    }
                }

                // Unmasks even when nothing moved, that is when the target equals the source or
                // the dialog was cancelled.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                Common.SetGridBackground(grdTWND, ROWLINENO);
            }
            else
            {
                // First click of a move: masks the bar and stores the record under the cursor, as
                // for copy.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);

                bCopyOrMove = true;

                nGrdRowIdx = grdTWND.CurrentRow.Index;
                nCopyOrMoveRow = nGrdRowIdx / 2;

                objCopyOrMoveData = lstData[nCopyOrMoveRow];
            }

            grdTWND.Focus();
        }


        /// <summary>
        /// F7入力ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF7Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();

            // Marks that input mode came from F7. btnF11Input_Click and btnF12Input_Click compare
            // with this name to know the edited pair is a freshly inserted one.
            strLastFocusButton = btnF7Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nModNew = nGrdRowIdx / 2;
            grdTWND.Focus();

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N014Dlg frmN014 = new N014Dlg();
            frmN014.ShowDialog();
            // Kept for btnF12Input_Click, which compares it with 0 and 1 to choose the direction
            // passed to GetNewLineNo.
            nNewPosIdx = frmN014.nDialogResult;
            switch (frmN014.nDialogResult)
            {
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE:
                    {
                        // Before: the blank pair is inserted at the current record index, so it
                        // takes over the current grid position and nGrdRowIdx still points into
                        // it.
                        InsertGridNewRow(nModNew);
                        break;
                    }
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT:
                    {
                        // Next: the pair goes after the current record and the cursor moves two
                        // grid rows down; e.g. from row 3 (record 1) a new record 2 appears and
                        // the cursor goes to row 5.
                        InsertGridNewRow(nModNew + 1);
                        nGrdRowIdx = nGrdRowIdx + 2;
                        break;
                    }
                default:
                    // Any other result cancels: the bar is unmasked and the form stays in display
                    // mode.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                    return;
            }
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            Common.SetGridBackground(grdTWND, ROWLINENO);
            // Switches the panels to input mode, then the input controls are built and cleared for
            // the new pair.
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            CreateInputControl();
            InitInputData();

            // ソート対策
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }


        /// <summary>
        /// Ｆ7入力ボタンのフォーカス移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF7Disp_Leave(object sender, EventArgs e)
        {
            // Sets the same marker as the click handler, also when focus leaves the button.
            strLastFocusButton = btnF7Disp.Name;
        }


        /// <summary>
        /// Ｆ8計算ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF8Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();

            grdTWND.Focus();
            // Everything is masked while N060Dlg, loaded with the current lstData, is open.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            // 校閲リストをセットして(不一致行..)
            N060Dlg frmN060 = new N060Dlg();
            frmN060.opt8Prt.SetF19TData(lstData);
            frmN060.ShowDialog();

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

            // データが無い場合は、更新、削除ボタンは使用不可に
            if (lstData.Count == 0)
            {
                // With no records, update and delete are unavailable.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                // Example: with 3 records, grid rows 0 to 5 hold data and rows 6 and 7 are the
                // input pair, so current row 6 gets SelectMaskMode.
                if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                }
            }
        }

        /// <summary>
        /// F9検索ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF9Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();

            grdTWND.Focus();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N050Dlg frmN050 = new  N050Dlg();
            frmN050.ShowDialog();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

            // 入力行が選択されている場合
            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                // Same check as after F8: the input pair is selected, so the selection mask
                // applies.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode. SelectMaskMode);
            }
        }

        /// <summary>
        /// F11並べ替えボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF11Disp_Click(object sender, EventArgs e)
        {
            int nIdx = 0;
            Int32 nSk = 0;
            Boolean bMon = false;
            // bSorting stays true for the whole handler; each return path sets it back to false.
            bSorting = true;
            int nRes = 0;

            grdTWND.Focus();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            // Any caption other than "元に戻す" means no sort is active, so the condition dialog is
            // shown.
            if (btnF11Disp.Text != "元に戻す")
            {
                // lstKUIT is indexed by ID minus one; e.g. ID 19 reads element 18.
                nIdx = ADX8Dlg.nUtiwakeID - 1;

                N040Dlg frmN040 = new N040Dlg(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID);
                frmN040.ShowDialog();

                // Only OK applies the conditions; any other result falls through to the common
                // unmasking at the end.
                if (frmN040.dlgResult == DialogResult.OK)
                {
                    // 集約枝番、貸借集約ユーザ設定値取得
                    nSk = ADX8Dlg.lstKUIT[nIdx].KUIT_STMT_No;
                    bMon = ADX8Dlg.lstKUIT[nIdx].KUIT_MoneySort;

                    // ダイアログで指定した条件が、「集約枝番なし＆貸借対象外」の場合
                    if (nSk == 0 && !bMon)
                    {
                        // Nothing to sort by, so the masks are restored and the handler leaves
                        // without reloading.
                        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                        if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                        }
                        bSorting = false;
                        return;
                    }

                    // データの再読み込み
                    TWND_ReLoad();
                    // After the reload the cursor and scroll go to the top, and the caption
                    // switches so the next click offers undo.
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "元に戻す";
                }
            }
            else
            {
                // 並べ変え解除の確認メッセージ(Y・N)
                N041Dlg frmN041 = new N041Dlg();
                // N041Dlg gives three outcomes: Yes undoes the sort, Retry reopens the conditions,
                // and anything else keeps the sort after a shared-use check.
                frmN041.ShowDialog();
                if (frmN041.dlgResult == DialogResult.Yes)
                {
                    // はい Ｆ１１「元に戻す」
                    TWND_FormLoading(null,null);
                    // After TWND_FormLoading the cursor and scroll return to the top and the
                    // caption goes back to "並べ替え".
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "並べ替え";
                }
                else if (frmN041.dlgResult == DialogResult.Retry)
                {
                    // いいえ ならもう一度、条件設定ダイアログを表示する。（Ｆ１１「並べ替え：条件設定」）

                    // 集約枝番、貸借集約ユーザ設定値取得
                    nIdx = ADX8Dlg.nUtiwakeID - 1;

                    // Retry repeats the same condition flow as the first branch, with the same
                    // early return when no condition is set.
                    N040Dlg frmN040 = new N040Dlg(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID);
                    frmN040.ShowDialog();
                    if (frmN040.dlgResult == DialogResult.OK)
                    {
                        // 集約枝番、貸借集約ユーザ設定値取得
                        nSk = ADX8Dlg.lstKUIT[nIdx].KUIT_STMT_No;
                        bMon = ADX8Dlg.lstKUIT[nIdx].KUIT_MoneySort;

                        // ダイアログで指定した条件が、「集約枝番なし＆貸借対象外」の場合
                        if (nSk == 0 && !bMon)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                            {
                                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                            }
                            bSorting = false;
                            return;
                        }

                        // データの再読み込み
                        TWND_ReLoad();

                        grdTWND.CurrentCell = grdTWND[0, 0];
                        grdTWND.FirstDisplayedScrollingRowIndex = 0;
                        btnF11Disp.Text = "元に戻す";
                    }
                }
                else
                {
                    Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);  // カーソル初期位置をセットしてくれてます。

                    // -2 and -5 lead to the error messages below; any other value keeps the form
                    // open.
                    nRes = Common.LANCompeteCheck();   // 共有チェック

                    if (nRes == -2)
                    {
                        Common.ErrMessage(801, ADX8Dlg.strPROGRNAME);

                        // The form is closed after reloading; the handler still continues to the
                        // final masking steps.
                        TWND_FormLoading(null, null);
                        // ERRCode：801　最大ユーザ数を超えました。
                        Close();
                    }
                    else if (nRes == -5)
                    {
                        // ERRCode：814　メモリー書き込みエラー。
                        Common.ErrMessage(814, ADX8Dlg.strPROGRNAME);

                        // データの再読み込み
                        TWND_FormLoading(null, null);
                        // Same closing path as for -2, with error 814.
                        Close();
                    }
                    else
                    {
                        SortResetCheck();
                        btnF11Disp.Text = "並べ替え";

                        // If the cursor sits on the input pair it moves to the top row; in both
                        // cases the grid then scrolls so nGrdRowIdx is the first displayed row.
                        if (!(grdTWND.CurrentRow.Index < lstData.Count * 2))
                        {
                            // 一番下の空行の場合は0行目にセットする
                            nGrdRowIdx = 0;
                            grdTWND.CurrentCell = grdTWND[0, 0];
                        }
                        grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
                    }
                }
            }
            bSorting = false;
            // Common end of every path not returned early: unmask, then mask again if the input
            // pair is selected.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }


        /// <summary>
        /// F12閉じる(×)ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF12Disp_Click(object sender, EventArgs e)
        {
            // Closing the form is all this button does.
            Close();
        }


        /// <summary>
        /// F5取消ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF5Shift_Click(object sender, EventArgs e)
        {
            // Unsaved state is discarded: the total becomes zero and the existing list object is
            // emptied before lstData is pointed at a freshly read list.
            nTotalMoney = 0;
            lstData.Clear();

            // V9.1 再読み込み時にも、並び替え設定を反映するように 2012.12.17
            if (ADX8Dlg.nUtiwakeID != 19)
            {
                lstData = F19T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID,"F19T");
            }
            else
            {
                lstData = F19T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
            }

            // One extra pair is kept for input; e.g. 3 records give 8 grid rows, the last two
            // blank.
            grdTWND.RowCount = (lstData.Count + 1) * 2;
            DataToView();

            nGrdRowIdx = 0;

            grdTWND.ClearSelection();
            // The grid indexer takes column then row; both are 0 here, so the top-left cell is
            // selected.
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
            grdTWND_SelectionChanged(grdTWND, null);
            // V9.1 gridもアクティブ表示を消す。 2012.12.17
            Common.SetGridBackground(grdTWND, ROWLINENO);
            // Shows nTotalMoney as it stands after DataToView, with group separators; e.g. 1234567
            // becomes "1,234,567" under a culture that groups with commas.
            lblTotalMoney.Text = String.Format("{0:N0}", nTotalMoney);
        }

        #region 入力モード時に使用するファンクションボタンのイベント

        /// <summary>
        /// 電卓呼出
        /// </summary>
        private void OpenCalculator()
        {
            String result = string.Empty;
            string calcrep = string.Empty;

            double initCalcVal = 0;

            bool bNumberCal = false;

            CalculatorLib.CalcForm frmCal = new CalculatorLib.CalcForm();
            // 電卓フォームを表示する座標を設定する。
            frmCal.StartPosition = FormStartPosition.Manual;
            // The position is derived from the form location, the active control and the panel
            // heights, with fixed pixel offsets.
            frmCal.Left = this.Location.X + this.ActiveControl.Right - 166;
            frmCal.Top = this.pnMainFrame.Height -
                         this.pnFunctionBarDisp.Height -
                         this.lblF1.Height -
                         this.grbxTotalFrame.Height +
                         this.Location.Y - 192;

            // 現在フォーカスをもっているコントロールの値を引数として
            // 電卓の変数strCalcInputに設定する。
            if (this.ActiveControl is CurrencyTextBox || this.ActiveControl is FloatTextBox)
            {
                // calcrep keeps the original text so it can be restored if the result is too long.
                // double.Parse accepts group separators, e.g. "1,234" gives 1234; empty or
                // non-numeric text throws FormatException.
                calcrep = this.ActiveControl.Text.ToString();
                initCalcVal = double.Parse(this.ActiveControl.Text.ToString());
            }

            // Controls other than the two numeric box types start the calculator at "0".
            frmCal.strCalcInput = initCalcVal.ToString();
            frmCal.bCheckInput = true;

            if (frmCal.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bNumberCal = true;
                result = frmCal.strCalcResult;

                #region 消費税端数処理

                // Only cTxtMoney receives the result; any other active control is left unchanged.
                switch (this.ActiveControl.Name)
                {
                    case "cTxtMoney":
                        {
                            double dMoney = double.Parse(result);
                            // Truncates toward zero: 123.9 becomes 123 and -123.9 becomes -123; 0
                            // takes the Ceiling branch and stays 0.
                            if (dMoney > 0)
                            {
                                dMoney = Math.Floor(dMoney);
                            }
                            else
                            {
                                dMoney = Math.Ceiling(dMoney);
                            }

                            cTxtMoney.Text = String.Format("{0:N0}" , dMoney);

                            // More than 14 characters is rejected; e.g. 123456789012 formats as
                            // "123,456,789,012" (15 characters), and the previous text is put
                            // back.
                            if (cTxtMoney.Text.Length > 14)
                            {
                                cTxtMoney.Text = calcrep;
                            }
                            break;
                        }
                }
                #endregion 消費税端数処理
            }

            // Only after OK is the caret placed at the end of the active text box.
            if (bNumberCal)
            {
                TextBox tb = (TextBox)this.ActiveControl;
                tb.Select(tb.Text.Length, 0);
                bNumberCal = false;
            }
        }

        /// <summary>
        /// F8電卓
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            // The shift bar is masked while the calculator is open; the SetInputMode or
            // SetDispMode call at the end restores the layout.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);

            string result = string.Empty;

            CalculatorLib.CalcForm frmCal = new CalculatorLib.CalcForm();
            // 電卓フォームを表示する座標を設定する。
            frmCal.StartPosition = FormStartPosition.Manual;
            // The calculator opens relative to the button's position, not relative to the field
            // being edited.
            frmCal.Location = new Point(this.Location.X + this.btnF8Shift.Location.X - 50, this.Location.Y + this.btnF8Shift.Location.Y + 50);
            if (frmCal.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                result = frmCal.strCalcResult;

                #region 消費税端数処理

                // The target is chosen from the remembered name strLastFocusControl, not from
                // ActiveControl.
                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        {
                            double dMoney = double.Parse(result);
                            if (dMoney > 0)
                            {
                                dMoney = Math.Floor(dMoney);
                            }
                            else
                            {
                                dMoney = Math.Ceiling(dMoney);
                            }

                            cTxtMoney.Text = String.Format("{0:N0}" , dMoney);

                            if (cTxtMoney.Text.Length > 14)
                            {
                                // Unlike OpenCalculator, an over-long result sets the field to "0"
                                // instead of restoring the old text.
                                cTxtMoney.Text = "0";
                            }

                            break;
                        }
                }
                #endregion 消費税端数処理
            }

            // Controls.Find with true also searches nested containers; [0] is the first match and
            // throws if nothing has that name.
            if (!string.IsNullOrEmpty(strLastFocusControl))
                this.Controls.Find(strLastFocusControl, true)[0].Focus();

            // The layout is restored to whichever mode was showing, judged by whether pnInputFrame
            // is visible.
            if (pnInputFrame.Visible)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            else
            {
                Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
        }

        /// <summary>
        /// F1ヘルプ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF1Input_Click(object sender, EventArgs e)
        {
            if (btnF1Input.Focused || btnF2Input.Focused || btnF3Input.Focused || btnF11Input.Focused || btnF12Input.Focused)
            {
                // If one of these five function buttons has focus, it moves to Combo0 before the
                // help file opens.
                Combo0.Focus();
            }
            Common.LoadHelpFile(this, @"N\N010-19Dlg.htm");
        }


        /// <summary>
        /// F2リスト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF2Input_Click(object sender, EventArgs e)
        {
            string strName = this.Combo0.Name;

            // The input bar is masked while the list dialog may be open and unmasked at the end in
            // both cases.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            btnF2Input.Enabled = false;

            // コンボボックスのフォーカスが当たっている時のF2リストボタン押下
            if (strLastFocusControl == strName)
            {
                // strCurrentCbxKindData keeps the combo text; btnF12Input_Click passes it to the
                // same dialog again.
                strCurrentCbxKindData = Combo0.Text;

                // '60301\新様式\一法人 2008/03/06
                if (bR60301Format)
                {
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true,"名称", strCurrentCbxKindData, 24);
                  
                }
                else
                {
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true,"名称", strCurrentCbxKindData, 24);
                }
            }
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }


        /// <summary>
        /// F11入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF11Input_Click(object sender, EventArgs e)
        {
            if (strLastFocusButton == btnF7Disp.Name)
            {
                // Removes the blank pair that F7 inserted, at the record index held in nGrdRowIdx.
                DeleteGridData(nGrdRowIdx / 2);

                if (grdTWND.CurrentRow.Index / 2 >= lstData.Count)
                {
                    // 入力行の１行上へスクロールして、スクロール保持用行変数を設定
                    if ((grdTWND.CurrentRow.Index % 2 == 0))
                    {
                        // If the cursor is now on the input pair, it moves to the second row of
                        // the last record. E.g. with 3 records, row 6 (even) gives 5 and row 7
                        // (odd) also gives 5.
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
            // Clears the F7 marker so later confirms are not handled as an insert.
            strLastFocusButton = string.Empty;
        }


        /// <summary>
        /// F12確定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF12Input_Click(object sender, EventArgs e)
        {
            int nOldIdx;
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            // nOldIdx is the record index of the edited pair; e.g. grid row 7 gives 3.
            nOldIdx = nGrdRowIdx / 2;

            F19T objInput = null;

            // コンボボックスの最終項目が選択されている時のF12確定
            if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
            {
#region コンボリスト名称候補がで新規で追加した分を入力する画面を表示する場合

                DialogResult dlgResult;
                // Picking the last combo item means a new name must be entered, so the name dialog
                // opens in the mode that takes new input.
                dlgResult = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。",ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (dlgResult == DialogResult.OK || dlgResult == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                    // '60301\新様式\一法人 2008/03/06
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "名称", strCurrentCbxKindData, 24);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false,"名称", strCurrentCbxKindData, 24);
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                // If focus is back in the combo, the form stays in input mode and nothing is
                // saved.
                if (Combo0.Focused)
                {
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    return;
                }

#endregion コンボリスト名称候補がで新規で追加した分を入力する画面を表示する場合
            }

            // 入力データチェック処理
            if (CheckInputData() == false)
            {
                // Invalid input stops here with nothing written.
                return;
            }

            // 入力データを取得
            objInput = GetTInputData();

            // 一般の入力行の場合

            if (nGrdRowIdx / 2 == lstData.Count)
            {
                // The pair at index lstData.Count is the input row, so GetNewLineNo is asked with
                // 0 for a number at that position.
                objInput.F19T_LineNo = GetNewLineNo(0, nGrdRowIdx / 2);
            }
            else
            {
                if (strLastFocusButton == btnF7Disp.Name)
                {

                    if (nNewPosIdx == 0)
                    {
                        // An F7 insert asks for a number before (-1) or after (1) the record at
                        // nOldIdx, following the position chosen in btnF7Disp_Click.
                        objInput.F19T_LineNo = GetNewLineNo(-1, nOldIdx);
                    }
                    if (nNewPosIdx == 1)
                    {
                        objInput.F19T_LineNo = GetNewLineNo(1, nOldIdx);
                    }

                    // If the new line number is 0 or equals a neighbour's, it is set to 0 and the
                    // item is put into the list, which triggers the full renumbering below.
                    // Otherwise it is put into the list only when the renumbering below runs.
                    if (!((nOldIdx == 0 || objInput.F19T_LineNo != lstData[nOldIdx - 1].F19T_LineNo) && objInput.F19T_LineNo != lstData[nOldIdx].F19T_LineNo) || (objInput.F19T_LineNo == 0))
                    {
                        // Reached when the number is 0, equals the line number of the record at
                        // nOldIdx, or equals that of the one before it (skipped when nOldIdx is
                        // 0); 0 then flags the full renumbering.
                        objInput.F19T_LineNo = 0;
                        lstData.Insert(nOldIdx, objInput);
                    }

                    List<F19T> lstData2 = lstData;
                    // Renumbers when the record at nOldIdx shares its number with the next or
                    // previous record, when nOldIdx is 0 and its number is 1, or when objInput was
                    // flagged with 0.
                    if ((nOldIdx + 1 < lstData.Count && lstData2[nOldIdx].F19T_LineNo == lstData2[nOldIdx + 1].F19T_LineNo) ||
                        (nOldIdx == 0 && lstData2[nOldIdx].F19T_LineNo == 1) ||
                        (nOldIdx != 0 && lstData2[nOldIdx].F19T_LineNo == lstData2[nOldIdx - 1].F19T_LineNo) || (objInput.F19T_LineNo == 0))
                    {
                        if (objInput.F19T_LineNo != 0)
                        {
                            // Not yet in the list, so it is inserted now so that the renumbering
                            // writes it too.
                            lstData.Insert(nOldIdx, objInput);
                        }
                        F19T_BLL.DeleteData("F19T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                        for (int i = 0;i < lstData2.Count;i++)
                        {
                            // objInput is in the list, so it also receives its new 100-step number
                            // here.
                            lstData2[i].F19T_LineNo = (i + 1) * 100;
                            F19T_BLL.InsertData(lstData2[i]);
                        }

                        if (ADX8Dlg.nUtiwakeID != 19)
                        {
                            lstData = F19T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID,"F19T");
                        }
                        else
                        {
                            lstData = F19T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                    else
                    {
                        // 挿入行にデータを追加する
                        F19T_BLL.InsertData(objInput);
                    }
                    // objInput, with its final line number, is shown at record index nOldIdx in
                    // both paths.
                    AddGrdNewRowData(objInput, nOldIdx);

                    // 表示モードへ戻す
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    grdTWND.ClearSelection();
                    grdTWND_SelectionChanged(grdTWND, e);
                    Common.SetGridBackground(grdTWND, ROWLINENO);

                    // The F7 insert path ends here; the input-row and existing-row steps below do
                    // not run.
                    return;
                }
                else
                {
                    // An edited record keeps its line number, so UpdateByLineNo targets the same
                    // database row.
                    objInput.F19T_LineNo = lstData[nGrdRowIdx / 2].F19T_LineNo;
                }
            }

            // 入力行の場合
            if (nOldIdx == lstData.Count)
            {
                F19T_BLL.InsertData(objInput);
                AddGrdNewRowData(objInput, nOldIdx);

                if (strLastFocusButton != btnF7Disp.Name)
                {
                    // After appending, the cursor advances and a fresh input pair opens; e.g. with
                    // 2 records nGrdRowIdx goes from 4 to 7 and nOldIdx from 2 to 3.
                    nGrdRowIdx++;
                    nGrdRowIdx = nGrdRowIdx + 2;
                    nOldIdx++;

                    InsertGridNewRow(nOldIdx);
                    InitInputData();
                }
                else
                {
                    // An F7 insert at the end returns to display mode instead of opening another
                    // input row.
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
            }
            // 既存行の場合
            else
            {
                // An existing record is written only when strLastFocusButton names btnF2Disp; any
                // other value skips the update.
                if (this.strLastFocusButton == this.btnF2Disp.Name)
                {
                    F19T_BLL.UpdateByLineNo(objInput);
                    UpdateGridCurRowData(objInput);
                }
            }

            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            Common.SetGridBackground(grdTWND, ROWLINENO);

            // The cursor goes to row nGrdRowIdx, which the append path above moved forward.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

            InputControls_SizeChange();
        }

        #endregion 入力モード時に使用するファンクションボタンのイベント
    }
}
