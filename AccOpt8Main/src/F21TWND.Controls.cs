/*
 * Runs the function-bar buttons, context-menu shortcut keys, calculator dialogs, grid paging keys
 * and message hooks of the F21TWND form, which shows lstData in grdTWND with one trailing grid row
 * past the data (index == lstData.Count) used for new entries. Display-side handlers mask the
 * function bar with SetMaskFunctionBar before a modal dialog and unmask it afterwards, then pick
 * SelectMaskMode when the current row is that trailing row. btnF7Disp_Click inserts a blank grid
 * row and switches to input mode. btnF12Input_Click then validates, picks a line number, writes
 * through F21T_BLL and refreshes the grid, while btnF11Input_Click removes the inserted row.
 * Fields such as nGrdRowIdx, bInsertRow, nNewPosIdx, strLastFocusButton and strLastFocusControl
 * carry state from one handler to the next, so the order of clicks decides which save path runs.
 * WndProc and ProcessCmdKey send focus from txtMaxByteLengthSubTextBox back to the control named
 * in strLastFocusControl.
 */
using AccOpt8DAL;
using AccOpt8BLL;
using System;
using System.Windows.Forms;
using System.Drawing;
using Common.Calculator;
using System.Data;
using System.Linq;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    partial class F21TWND
    {
        /// <summary>
        ///  F7：表示処理ボタンクリックイベント
        /// </summary>
        /// <param name="sender">
        /// 送信元オブジェクト参照
        /// </param>
        /// <param name="e">
        /// イベント引数参照
        /// </param>
        private void btnF7Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            // btnF12Input_Click compares strLastFocusButton with btnF7Disp.Name to choose its
            // insert-between-rows path, so this must be set before input mode starts.
            this.strLastFocusButton = this.btnF7Disp.Name;//前回押下ボタンの名前を設定
            this.nGrdRowIdx = grdTWND.CurrentRow.Index;//グリッドの現在行インデックスを設定
            // A local copy of the starting row is kept because nGrdRowIdx is incremented in the
            // insert-after case while the insert position is still needed.
            int nGidRowIndex = this.nGrdRowIdx;
            // Every function-bar button stays masked while the modal position dialog is open; the
            // cancel branch below undoes this.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N014Dlg dlgN014Inst = new N014Dlg();
            dlgN014Inst.ShowDialog();
            // btnF12Input_Click later compares nNewPosIdx with 0 and 1 to call GetNewLineNo with
            // -1 or 1 for this new row.
            this.nNewPosIdx = dlgN014Inst.nDialogResult;//前・後の情報を設定
            switch (dlgN014Inst.nDialogResult)
            {
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE://前に挿入
                    // Inserting before row 3 puts the blank row at index 3 and pushes the old row
                    // 3 down to 4, so nGrdRowIdx (3) already points at the new row.
                    InsertGridNewRow(nGidRowIndex);//新規の行を挿入
                    break;
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT://後に挿入
                    // Inserting after row 3 puts the blank row at index 4; the increment below
                    // moves nGrdRowIdx onto it.
                    InsertGridNewRow(nGidRowIndex + 1);//新規の行を挿入
                    this.nGrdRowIdx++;//グリッドの現在行インデックスを挿入した場所にする。
                    break;
                default://キャンセル
                    // A cancel leaves the grid untouched and returns before input mode, so
                    // bInsertRow stays unchanged.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                    return;
            }
            // Runs after the insert so that the new row is included.
            Common.SetGridBackground(grdTWND, 1);

            Common.SetInputMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
            this.grdTWND.ClearSelection();//行選択クリア
            // The selection handler is called directly after ClearSelection so that its logic runs
            // for the newly inserted current row.
            this.grdTWND_SelectionChanged(this.grdTWND, e);//新規行に移動
            CreateGrdInputControls();
            InitInputData();
            // While bInsertRow is true, btnF11Input_Click removes the row at nGrdRowIdx when input
            // is cancelled; the save path in btnF12Input_Click clears it.
            this.bInsertRow = true;   //bInsertRow挿入中フラグ TRUE
            // Read only after the selection handler has run, so it reflects the row the grid
            // settled on.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;//グリッドの現在行インデックスを設定
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }
        #region  Event  BtnF7Disp_LeaveEventHandler
        /// <summary>
        /// F7：４回目のEnter押下対応(追加)
        /// ※ｺﾝﾎﾞをfocus後にずっとEnterを押すと[F7:表示処理]が選択され
        /// 　エンターを押すと[F7:表示処理]が押下されるため
        /// </summary>
        /// <param name="sender">
        /// 送信元オブジェクト参照
        /// </param>
        /// <param name="e">
        /// イベント引数参照
        /// </param>
        private void BtnF7Disp_Leave(object sender, EventArgs e)
        {
            // Setting the name on Leave as well as on Click keeps the btnF7Disp.Name check in
            // btnF12Input_Click true even when focus only passed through this button.
            this.strLastFocusButton = this.btnF7Disp.Name;//前回押下ボタンの名前を設定
        }
        #endregion

        /// <summary>
        /// F8：印刷処理ボタンクリックイベント
        /// </summary>
        /// <param name="sender">
        ///  送信元オブジェクト参照
        /// </param>
        /// <param name="e">
        /// イベント引数参照
        /// </param>
        private void btnF8Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            //利用者に配布するプレビューを表示させます。
            N060Dlg printPreview = new N060Dlg();
            // The preview receives the current lstData before it is shown, so rows saved earlier
            // in this session are included.
            printPreview.opt8Prt.SetF21TData(this.lstData);
            printPreview.ShowDialog();

            // The bar is first fully unmasked, then narrowed: NullDataMaskMode when there are no
            // rows, otherwise SelectMaskMode when the trailing entry row is current.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (lstData.Count == 0)
            {
                // The empty-list case is tested first, so the trailing-row test below only runs
                // when data exists.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);       //ファンクションバーの制御
            }
            else if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);        //ファンクションバーの制御
            }
        }

        /// <summary>
        /// F9：クリア処理ボタンクリックイベント
        /// </summary>
        /// <param name="sender">
        /// 送信元オブジェクト参照
        /// </param>
        /// <param name="e">
        /// イベント引数参照
        /// </param>
        private void btnF9Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N050Dlg dlgN050 = new N050Dlg();
            // The dialog result is not read here; the bar is restored the same way whatever the
            // user chose.
            dlgN050.ShowDialog();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            // With 8 data rows the trailing entry row has index 8, which equals lstData.Count and
            // selects the narrower mask.
            if (grdTWND.CurrentRow.Index == this.lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);        //ファンクションバーの制御
            }
        }

        /// <summary>
        /// F11：並べ替え処理ボタンクリックイベント
        /// </summary>
        /// <param name="sender">
        /// 送信元オブジェクト参照
        /// </param>
        /// <param name="e">
        /// イベント引数参照
        /// </param>
        private void btnF11Disp_Click(object sender, EventArgs e)
        {
            // sIndex, stmtNo and kuitOutCnt are read from ADX8Dlg.lstKUIT for the item selected by
            // ADX8Dlg.nUtiwakeID.
            int sIndex = 0;
            int stmtNo = 0;
            bool kuitOutCnt = false;
            // bSorting stays true for the whole handler and is cleared on both early returns and
            // at the common exit.
            bSorting = true;
            int nCheck = 0;
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            // The button caption doubles as the sort state: any caption other than 元に戻す starts a
            // new sort, while 元に戻す offers the restore/change/other choices.
            if (this.btnF11Disp.Text != "元に戻す")
            {
                // nUtiwakeID is one-based here, so nUtiwakeID 21 reads lstKUIT[20].
                sIndex = ADX8Dlg.nUtiwakeID - 1;

                N040Dlg dlgN040Inst = new N040Dlg(ADX8Dlg.lstKUIT[sIndex].KUIT_EditID);
                dlgN040Inst.ShowDialog();
                if (dlgN040Inst.dlgResult == DialogResult.OK)
                {
                    stmtNo = ADX8Dlg.lstKUIT[sIndex].KUIT_STMT_No;
                    kuitOutCnt = ADX8Dlg.lstKUIT[sIndex].KUIT_MoneySort;
                    // When the item's KUIT_STMT_No is ComboBox and KUIT_MoneySort is false, the
                    // handler restores the bar and returns without reloading, so the caption is
                    // not changed.
                    if (stmtNo == (int)CmSTMT_No.ComboBox && kuitOutCnt == false)
                    {
                        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                        if (grdTWND.CurrentRow.Index == this.lstData.Count)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);     //ファンクションバーの制御
                        }
                        bSorting = false;
                        return;
                    }

                    // After an OK from N040Dlg the grid is reloaded and scrolled to the first row,
                    // and the caption flips so the next click takes the else branch.
                    TWND_ReLoad();//画面再表示
                    grdTWND.CurrentCell = grdTWND[0, 0];        //カレントセルを先頭にする
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;//１行目が画面の先頭に表示される。

                    this.btnF11Disp.Text = "元に戻す";
                }
            }
            else
            {
                N041Dlg dlgN041Inst = new N041Dlg();
                dlgN041Inst.ShowDialog();
                // Yes reloads through TWND_FormLoading, returns to the top and restores the
                // caption to 並べ替え.
                if (dlgN041Inst.dlgResult == DialogResult.Yes)//初期
                {
                    TWND_FormLoading(null, null);
                    grdTWND.CurrentCell = grdTWND[0, 0];        //カレントセルを先頭にする
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;//１行目が画面の先頭に表示される。

                    this.btnF11Disp.Text = "並べ替え";
                }
                else if (dlgN041Inst.dlgResult == DialogResult.Retry)//変更
                {
                    // The caption is set before N040Dlg opens, so it stays 元に戻す even if that
                    // dialog is not confirmed.
                    this.btnF11Disp.Text = "元に戻す";
                    sIndex = ADX8Dlg.nUtiwakeID - 1;
                    N040Dlg dlgN040Inst = new N040Dlg(ADX8Dlg.lstKUIT[sIndex].KUIT_EditID);
                    dlgN040Inst.ShowDialog();
                    if (dlgN040Inst.dlgResult == DialogResult.OK)
                    {
                        stmtNo = ADX8Dlg.lstKUIT[sIndex].KUIT_STMT_No;
                        kuitOutCnt = ADX8Dlg.lstKUIT[sIndex].KUIT_MoneySort;
                        // Same ComboBox/KUIT_MoneySort early exit as in the first sort branch.
                        if (stmtNo == (int)CmSTMT_No.ComboBox && kuitOutCnt == false)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                            if (grdTWND.CurrentRow.Index == this.lstData.Count)
                            {
                                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);     //ファンクションバーの制御
                            }
                            bSorting = false;
                            return;
                        }

                        TWND_ReLoad();//画面再表示
                        grdTWND.CurrentCell = grdTWND[0, 0];        //カレントセルを先頭にする
                        grdTWND.FirstDisplayedScrollingRowIndex = 0;//１行目が画面の先頭に表示される。

                        this.btnF11Disp.Text = "元に戻す";
                    }
                }
                else//制御
                {
                    // Any other N041Dlg result runs NowPackageType with the row count and item ID,
                    // then LANCompeteCheck decides how to continue.
                    Common.NowPackageType(this.lstData.Count, ADX8Dlg.nUtiwakeID);
                    nCheck = Common.LANCompeteCheck();
                    // A result of -2 or -5 shows its own error message, reloads the form data and
                    // closes the form.
                    if (nCheck == -2)
                    {
                        Common.ErrMessage((int)F21TErr_Define.CL_IMPOSSIBLE_PACKAGE, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        this.Close();
                    }
                    else if (nCheck == -5)
                    {
                        Common.ErrMessage((int)F21TErr_Define.CL_BLACK_OUT_IMPOSSIBLE_PACKAGE, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        this.Close();
                    }
                    else
                    {
                        // For any other check result the sort is reset and the caption goes back
                        // to 並べ替え without a reload.
                        SortResetCheck();
                        this.btnF11Disp.Text = "並べ替え";
                        // If the trailing entry row is current, the grid jumps to the first cell
                        // and nGrdRowIdx becomes 0 so the scroll below targets row 0.
                        if (grdTWND.CurrentRow.Index == this.lstData.Count)
                        {
                            //新規行の場合：１行目へ
                            grdTWND.CurrentCell = grdTWND[0, 0];        //カレントセルを先頭にする
                            nGrdRowIdx = 0;
                        }
                        // Otherwise the scroll target is whatever nGrdRowIdx other handlers last
                        // stored.
                        grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
                    }
                }
            }
            // Common exit: sorting ends and the bar is unmasked, narrowed to SelectMaskMode when
            // the trailing row is current.
            bSorting = false;
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        /// <summary>
        /// F12：終了処理ボタンクリックイベント
        /// </summary>
        /// <param name="sender">
        /// 送信元オブジェクト参照
        /// </param>
        /// <param name="e">
        /// イベント引数参照
        /// </param>
        private void btnF12Disp_Click(object sender, EventArgs e)
        {
            // Closing the form goes through the form's normal close path, including Dispose below.
            this.Close();
        }

        /// <summary>
        /// F1：入力開始ボタンクリックイベント
        /// </summary>
        /// <param name="sender">
        /// 送信元オブジェクト参照
        /// </param>
        /// <param name="e">
        /// イベント引数参照
        /// </param>
        private void btnF1Input_Click(object sender, EventArgs e)
        {
            // By De Morgan this is true when any of the F1, F2, F3, F11 or F12 input buttons has
            // focus; focus then returns to Combo0 before the help page opens.
            if (!(!this.btnF1Input.Focused 
                && !this.btnF2Input.Focused
                && !this.btnF3Input.Focused
                && !this.btnF11Input.Focused)
                ||this.btnF12Input.Focused)
            {
                Combo0.Focus();
            }
            //ヘルプ
            Common.LoadHelpFile(this, "N\\N010-21Dlg.htm");
        }
        /// <summary>
        /// F1:入力開始処理F2：科目の入力処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト参照</param>
        /// <param name="e">e	イベント引数参照</param>
        private void btnF2Input_Click(object sender, EventArgs e)
        {

            // Only Combo0's name is compared, so the item dialog opens only when Combo0 was the
            // last focused input control.
            string strStmt = Combo0.Name;

            // The bar is held in InputMaskMode while the dialog runs and unmasked with
            // InputUnMaskMode at the end.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            btnF2Input.Enabled = false;

            if (this.strLastFocusControl == strStmt)
            {
                // The combo text is saved before the dialog so that btnF12Input_Click can pass the
                // same current value when it reopens the dialog.
                strCurrentCbxKindData = Combo0.Text;
                if (bR60301Format)
                {
                    Common.ShowN020Dialog(ref this.Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, 16);
                }
                else
                {
                    Common.ShowN020Dialog(ref this.Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, 16);
                }
            }
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }

        /// <summary>
        /// F1:入力開始処理F3：他科目ボタンクリックイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト参照</param>
        /// <param name="e">イベント引数参照</param>
        private void btnF3Input_Click(object sender, EventArgs e)
        {
            // After PtbxHoka_Change, focus goes back to the control named in strLastFocusControl;
            // imText3 is only considered when bR60301Format is true, and an unmatched name leaves
            // focus where it is.
            PtbxHoka_Change();
            if (this.strLastFocusControl == Combo0.Name)
            {
                Combo0.Focus();
            }
            else if (this.strLastFocusControl == cTxtMoney.Name)
            {
                cTxtMoney.Focus();
            }
            else if (this.strLastFocusControl == imText1.Name)
            {
                imText1.Focus();
            }
            else if (this.strLastFocusControl == imText2.Name)
            {
                imText2.Focus();
            }
            else if (this.strLastFocusControl == imText0.Name)
            {
                imText0.Focus();
            }
            else if (bR60301Format && this.strLastFocusControl == imText3.Name)
            {
                imText3.Focus();
            }
        }

        /// <summary>
        /// F1:入力開始処理F11:入力取消ボタンクリックイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト参照</param>
        /// <param name="e">イベント引数参照</param>
        private void btnF11Input_Click(object sender, EventArgs e)
        {
            // bInsertRow is true only after btnF7Disp_Click inserted a blank row, which sits at
            // nGrdRowIdx.
            if (bInsertRow)
            {
                // Removing the row shifts the following rows up, so index nGrdRowIdx now holds the
                // row that came after the blank one.
                grdTWND.Rows.RemoveAt(nGrdRowIdx);
                Common.SetGridBackground(grdTWND, 1);
                bInsertRow = false;
                this.grdTWND.ClearSelection();
                SetSelectedRow(nGrdRowIdx);
                // With 5 data rows, a blank row inserted after the last data row sat at index 5;
                // after removal index 5 is the trailing entry row, so selection steps back to row
                // 4 and the bar uses SelectUnMaskMode.
                if (this.grdTWND.CurrentRow.Index == this.lstData.Count)
                {
                    this.nGrdRowIdx = this.grdTWND.CurrentRow.Index - 1;
                    this.grdTWND.CurrentCell = this.grdTWND.Rows[this.nGrdRowIdx].Cells[0];
                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                }
            }
            // Display mode is restored whether or not a row was removed.
            Common.SetDispMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
            if (this.lstData.Count == 0)
            {
                // With no data left, the bar is narrowed to NullDataMaskMode.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);            //ファンクションバーの制御
            }
        }
        /// <summary>
        /// F1:入力開始処理F12:入力終了ボタンクリックイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト参照</param>
        /// <param name="e">イベント引数参照</param>
        private void btnF12Input_Click(object sender, EventArgs e)
        {
            // Saving follows one of three paths: a new record on the trailing row, an insert
            // between rows after F7, or an update of an existing row.
            F21T tmData = null;

            //科目項目の入力
            if (Combo0.SelectedIndex == Combo0.Items.Count - 1)//最後行選択
            {
                
                DialogResult  result = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK || result == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, this.nCbxKindID, false, "科目", strCurrentCbxKindData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, this.nCbxKindID, false, "科目", strCurrentCbxKindData, 16);
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                // If a ComboBox is still the active control after that, focus goes to Combo0 and
                // nothing is saved.
                if (this.ActiveControl is ComboBox)
                {
                    Combo0.Focus();
                    return;
                } 
            }
            // Nothing is written when CheckInputData rejects the input.
            if (!CheckInputData())
            {
                return;
            }
            // nGrdRowIdx is refreshed from the grid, since the current row may have changed since
            // F7.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            tmData = GetTInputData();
            // On the trailing entry row the new record gets its line number from GetNewLineNo(0,
            // row).
            if (nGrdRowIdx == lstData.Count)
            {
                //新規行の場合：最後に・・
                tmData.F21T_LineNo = GetNewLineNo(0, nGrdRowIdx);
            }
            else
            {
                // After F7 the grid holds the blank row but lstData does not, so the new record
                // belongs between lstData[nGrdRowIdx - 1] and lstData[nGrdRowIdx].
                if (strLastFocusButton == btnF7Disp.Name)
                {
                    //前、後への挿入、科目ボタンクリック時
                    if (this.nNewPosIdx == 0)
                    {
                        tmData.F21T_LineNo = GetNewLineNo(-1, grdTWND.CurrentRow.Index);//前
                    }
                    if (this.nNewPosIdx == 1)
                    {
                        tmData.F21T_LineNo = GetNewLineNo(1, grdTWND.CurrentRow.Index);//後
                    }
                    // A line number that equals either neighbour or is 0 cannot be placed between
                    // them; it is set to 0 and the record goes into lstData at nGrdRowIdx so that
                    // every row is renumbered below.
                    if ((nGrdRowIdx != 0
                        && tmData.F21T_LineNo == lstData[nGrdRowIdx - 1].F21T_LineNo)
                        || (tmData.F21T_LineNo == lstData[nGrdRowIdx].F21T_LineNo)
                        || tmData.F21T_LineNo == 0)
                    {
                        tmData.F21T_LineNo = 0;
                        lstData.Insert(nGrdRowIdx, tmData);
                    }
                    // tlist is read below with both the neighbour checks and the renumbering loop.
                    var tlist = lstData;
                    // Renumbering is also forced when the rows around nGrdRowIdx share a line
                    // number or the first row already has line number 1; after the insert above,
                    // the tmData 0 term alone triggers it.
                    if ((nGrdRowIdx + 1 < lstData.Count && tlist[nGrdRowIdx].F21T_LineNo == tlist[nGrdRowIdx + 1].F21T_LineNo) || 
                        (nGrdRowIdx == 0 && tlist[nGrdRowIdx].F21T_LineNo == 1) || 
                        (nGrdRowIdx != 0 && tlist[nGrdRowIdx].F21T_LineNo == tlist[nGrdRowIdx - 1].F21T_LineNo) || 
                        tmData.F21T_LineNo == 0)
                    {
                        // The record is inserted here only when the first check did not already
                        // insert it, so it is added to the list once.
                        if (tmData.F21T_LineNo != 0)
                        {
                            lstData.Insert(nGrdRowIdx, tmData);
                        }
                        // Every F21T record for nKDATNo and nUtiwakeID is deleted, then each list
                        // item is written back with a new number; 4 rows become 100, 200, 300 and
                        // 400, leaving 99 free numbers between neighbours.
                        AccOpt8BLL.F21T_BLL.DeleteData("F21T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        for (int i = 0; i < tlist.Count; i++)
                        {
                            tlist[i].F21T_LineNo = (i + 1) * 100;
                            AccOpt8BLL.F21T_BLL.InsertData(tlist[i]);
                        }
                        // The list is reloaded from storage after renumbering; item 21 uses
                        // GetData and every other item uses GetDataByTableName with "F21T".
                        if (ADX8Dlg.nUtiwakeID != 21)
                        {
                            lstData = AccOpt8BLL.F21T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F21T");
                        }
                        else
                        {
                            lstData = AccOpt8BLL.F21T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                    else
                    {
                        // When the computed number fits between its neighbours, only the new
                        // record is written.
                        AccOpt8BLL.F21T_BLL.InsertData(tmData);
                    }
                    //DataGridView表示更新・・・
                    AddGrdNewRow(tmData, nGrdRowIdx);                //表示更新
                    // The F7 insert path returns to display mode and ends here, skipping the
                    // common tail below.
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame); //表示へ移動
                    grdTWND.ClearSelection();
                    this.grdTWND_SelectionChanged(this.grdTWND, e);
                    Common.SetGridBackground(grdTWND, 1);
                    return;
                }
                else
                {
                    //科目ボタンクリック時以外の場合
                    tmData.F21T_LineNo = lstData[nGrdRowIdx].F21T_LineNo;
                }
            }
            //以下：更新・登録処理兼用・・・
            if (nGrdRowIdx == lstData.Count)
            {
                //新規行の場合：登録処理
                AccOpt8BLL.F21T_BLL.InsertData(tmData);
                // A new record on the trailing row is written and shown; with any last button
                // other than btnF7Disp a fresh blank row is added so the next entry can follow at
                // once.
                AddGrdNewRow(tmData, nGrdRowIdx);                //表示更新
                //入力?科目ボタンクリック時:次行の表示・入力状態
                if (strLastFocusButton != btnF7Disp.Name)
                {
                    nGrdRowIdx += 1;
                    InsertGridNewRow(nGrdRowIdx);
                    InitInputData();//入力欄初期化
                }
                else
                {
                    //表示?科目ボタンクリック時:入力欄クリア
                    Common.SetDispMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
                }
            }
            else
            {
                // An existing row is updated by its line number only when btnF2Disp was the last
                // button; with any other last button this path writes nothing.
                if (strLastFocusButton == btnF2Disp.Name)
                {
                    //入力?科目ボタンクリック時:更新処理
                    AccOpt8BLL.F21T_BLL.UpdateByLineNo(tmData);
                    UpdateCurRowData(tmData);
                }
            }
            // The insert flag is cleared once the save has gone through the common path.
            if (bInsertRow)
            {
                bInsertRow = false;     //bInsertRow挿入中フラグ FALSE
            }
            // Selection is cleared and the selection handler called again so that the grid and
            // input controls follow the saved row.
            this.grdTWND.ClearSelection();
            this.grdTWND_SelectionChanged(this.grdTWND, e);
            Common.SetGridBackground(this.grdTWND, 1);

            InputControls_SizeChange();
        }

        /// <summary>
        /// F5：集計処理ボタンクリックイベント
        /// </summary>
        /// <param name="sender">
        /// 送信元オブジェクト参照
        /// </param>
        /// <param name="e">
        /// イベント引数参照
        /// </param>
        private void btnF5Shift_Click(object sender, EventArgs e)
        {
            // Recalculation reloads lstData from storage and rebuilds the grid from it.
            grdTWND.ClearSelection();
            // nTotalValue is zeroed before DataToView and formatted into lblTotal afterwards, so
            // the label shows the value DataToView leaves there.
            nTotalValue = 0;
            lstData.Clear();
            if (ADX8Dlg.nUtiwakeID != 21)
            {
                lstData = AccOpt8BLL.F21T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F21T");
            }
            else
            {
                // For item 21 the reload passes the literal 21 to GetData.
                lstData = AccOpt8BLL.F21T_BLL.GetData(ADX8Dlg.nKDATNo, 21);
            }

            // Ten records give 11 grid rows, the last being the trailing entry row.
            grdTWND.RowCount = lstData.Count + 1;
            this.DataToView();
            nGrdRowIdx = 0;
            // With nGrdRowIdx at 0 this is the first cell of the first row.
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
            grdTWND_SelectionChanged(grdTWND, null);
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        #region  OpenCalculator
        /// <summary>
        /// 電卓を開き、結果を金額欄に設定する処理
        /// </summary>
        private void OpenCalculator()
        {
            // strFocusText keeps the field's text from before the calculator opens so that an
            // overlong result can be undone.
            String strMessage = string.Empty;
            String strFocusText = string.Empty;//Calculatorを開く前にある情報を保持
            double dCalcInput = 0;
            bool bState = false;
            //ダブルクリックイベント対応・・・
            CalcForm dlgInst = new CalcForm() {
                StartPosition = FormStartPosition.Manual,
                Left = this.Location.X + this.ActiveControl.Right - 166,
                Top = pnMainFrame.Height - pnFunctionBarDisp.Height - this.lblF1.Height - this.grbxTotalFrame.Height + this.Location.Y - 188
            };
            // Only currency and float text boxes seed the calculator with their value; any other
            // active control starts it at 0.
            if (this.ActiveControl is CurrencyTextBox || this.ActiveControl is FloatTextBox)
            {
                strFocusText = this.ActiveControl.Text.ToString();
                dCalcInput = Double.Parse(this.ActiveControl.Text.ToString());
            }
            dlgInst.strCalcInput = dCalcInput.ToString();
            dlgInst.bCheckInput = true;
            if (dlgInst.ShowDialog() == DialogResult.OK)
            {
                bState = true;
                strMessage = dlgInst.strCalcResult;
                // Only cTxtMoney takes the result back; for other active controls the result is
                // dropped apart from the caret move below.
                switch (this.ActiveControl.Name)
                {
                    case "cTxtMoney":
                        // The result is truncated toward zero, so 1234.7 becomes 1234 and -1234.7
                        // becomes -1234, then shown with group separators as 1,234.
                        double dTestValue = Double.Parse(strMessage);
                        if (dTestValue > 0)
                        {
                            dTestValue = Math.Floor(dTestValue);
                        }
                        else
                        {
                            dTestValue = Math.Ceiling(dTestValue);
                        }
                        cTxtMoney.Text = string.Format("{0:N0}", dTestValue);//表示を再フォーマットする
                        // 12,345,678,901 has 14 characters and is kept; 123,456,789,012 has 15, so
                        // the field returns to its text from before the calculator opened.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = strFocusText;
                        }
                        break;
                }
            }
            // After an OK the caret is placed at the end of the active text box's text.
            if (bState)
            {
                ((TextBox)this.ActiveControl).Select(((TextBox)this.ActiveControl).Text.Length, 0);
                bState = false;
            }
        }
        #endregion

        #region  F8:SHIFT起動
        /// <summary>
        /// F8:SHIFT起動
        /// </summary>
        /// <param name="sender">送信元オブジェクト参照</param>
        /// <param name="e">イベント引数参照</param>
        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            // The bar is held in ShiftMaskMode while the calculator is open, and the calculator is
            // placed relative to btnF8Shift.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);
            string strMessage = string.Empty;//Calculatorへの入力値
            CalcForm dlgInst = new CalcForm()
            {
                StartPosition = FormStartPosition.Manual,
                Location = new Point(this.Location.X + this.btnF8Shift.Location.X - 50, this.Location.Y + this.btnF8Shift.Location.Y + 100)
            };
            if (dlgInst.ShowDialog() == DialogResult.OK)//ダイアログを開く（if文内には、OK、キャンセル両方の処理を記載してください。）
            {
                strMessage = dlgInst.strCalcResult;
                // The switch uses strLastFocusControl rather than ActiveControl, since the
                // function-bar button was what the user clicked.
                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        // Same truncation toward zero as in OpenCalculator: 99.9 becomes 99 and
                        // -99.9 becomes -99.
                        double dTestValue = Double.Parse(strMessage); 
                        if (dTestValue > 0)
                        {
                            dTestValue = Math.Floor(dTestValue);
                        }
                        else
                        {
                            dTestValue = Math.Ceiling(dTestValue);
                        }
                        cTxtMoney.Text = string.Format("{0:N0}", dTestValue);//表示を再フォーマットする
                        // Unlike OpenCalculator, a result longer than 14 characters sets the field
                        // to 0 instead of restoring the earlier text.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = "0";
                        }
                        break;
                }
            }
            // Controls.Find searches child controls as well, and its first match gets focus back.
            if (!String.IsNullOrEmpty(this.strLastFocusControl))
            {
                this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
            }
            // The input or display layout is reapplied according to whether the input frame is
            // currently visible.
            if (this.pnInputFrame.Visible)
            {
                Common.SetInputMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
            }
            else
            {
                Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

        }
        #endregion

        #region  Event  mnu_INITCB20_Click
        /// <summary>
        /// F2：項目表の表示処理ボタンクリックイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト参照</param>
        /// <param name="e">e	イベント引数参照</param>
        private void mnu_INITCB20_Click(object sender, EventArgs e)
        {
            //項目表の表示処理を呼び出します
            this.OnTWNDF2();
        }

        #endregion
        #region  Event  mnu_SAVE_Click
        /// <summary>
        /// F12：入力欄の確定処理ボタンクリックイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト参照</param>
        /// <param name="e">e	イベント引数参照</param>
        private void mnu_SAVE_Click(object sender, EventArgs e)
        {
            // Routes the context-menu save through the input F12 button so it runs the same checks
            // and saves.
            btnF12Input.PerformClick();
        }
        #endregion

        #region  Event  mnu_CANCEL_Click
        /// <summary>
        /// F11：入力欄取消し処理ボタンクリックイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト参照</param>
        /// <param name="e">e	イベント引数参照</param>
        private void mnu_CANCEL_Click(object sender, EventArgs e)
        {
            // The flag is set before the click, so it is already true while btnF11Input_Click
            // runs.
            this.bEscFrameInput = true;     //F11キーで入力エリアを閉じる化確認
            btnF11Input.PerformClick();
        }

        #endregion
        /// <summary>
        /// 入力エリアの任意MaxByteLength付き数値TextBoxでのマウス左ボタンUp時
        /// （3連続クリック時は入力エリアのテキスト全選択）
        /// </summary>
        /// <param name="sender">送信元オブジェクト参照</param>
        /// <param name="e">e	イベント引数参照</param>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //連続クリック実現検知用timer停止
            _timer.Stop();

            // Each mouse-up within 500 ms of the previous one raises the count; at 3 the text is
            // all selected and the count resets.
            _clicks++;

            //3連続クリックしている場合
            if (_clicks == 3)
            {
                //マウス左ボタンup時のSender（入力エリアのMaxByteLength付き数値TextBox）のテキスト全選択
                ((MaxByteLengthTextBox)sender).SelectAll();

                //クリック回数を初期化
                _clicks = 0;
            }

            //クリック回数が3未満
            if (_clicks < 3)
            {
                //連続クリック実現検知用Timerの時間を指定
                _timer.Interval = 500;

                //連続クリック実現検知用timer開始
                _timer.Start();

                // If no further click comes within the 500 ms interval, the tick stops the timer
                // and resets the count, so clicks at 0, 300 and 600 ms select all but a pause of
                // over half a second starts again.
                _timer.Tick += (s, t) =>
                {
                    //連続クリック実現検知用timer停止
                    _timer.Stop();

                    //クリック回数を初期化
                    _clicks = 0;
                };
            }
        }
        #region DataGridKeyDown
        /// <summary>
        /// DataGridView・KeyDown内容
        /// </summary>
        /// <param name="sender">送信元オブジェクト参照</param>
        /// <param name="e">e	イベント引数参照</param>
        private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            //全表示領域行数取得
            int nFullyDisplayedRowCount = Common.GetNumRowFullDisplay((grdTWND.Height - grdTWND.ColumnHeadersHeight), grdTWND.RowTemplate.Height) - 1;
            // nFullyDisplayedRowCount is one less than the fully visible rows; with 10 visible (9)
            // and 30 rows, from row 5 PageDown goes to 14 and PageUp to 0, clamped to the first
            // and last rows.
            int index = Math.Min(grdTWND.RowCount - 1, grdTWND.SelectedRows[0].Index + nFullyDisplayedRowCount);
            int index2 = Math.Max(0, grdTWND.SelectedRows[0].Index - nFullyDisplayedRowCount);
            // These branches read SelectedRows[0], so they expect a selected row.
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    grdTWND.ClearSelection();
                    SetSelectedRow(index2);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                    // The grid scrolls only when the target row is not already fully visible.
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                    {
                        grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                    }
                    // Suppressing the key stops the grid's own paging from moving the row a second
                    // time.
                    e.SuppressKeyPress = true;
                    break;
                case Keys.PageDown:
                    grdTWND.ClearSelection();
                    SetSelectedRow(index);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                    {
                        grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                    }
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Up:
                    // Ctrl+Up pages up exactly like PageUp; a plain Up is left to the grid.
                    if (e.Control)
                    {
                        grdTWND.ClearSelection();
                        SetSelectedRow(index2);
                        grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                        if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.Down:
                    // Ctrl+Down pages down exactly like PageDown; a plain Down is left to the
                    // grid.
                    if (e.Control)
                    {
                        grdTWND.ClearSelection();
                        SetSelectedRow(index);
                        grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                        if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
        }
        #endregion

        #region  ボタン全塗りつぶし
        /// <summary>
        /// ボタン全塗りつぶし
        /// </summary>
        /// <param name="sender">送信元オブジェクト参照</param>
        /// <param name="e">e	イベント引数参照</param>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            // Every button wired to this handler is painted through Common.ButtonPaint.
            Common.ButtonPaint(e, (Button)sender);
        }
        #endregion

        #region  option2 処理
        /// <summary>
        /// optiton2で入力可能数の設定を有効にする。
        /// コンボボックスからのメッセージを受け、カレントコントロールが入力可能数入力TextBoxでない場合は強制設定
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Left clicks in the client area or non-client area, and left clicks reported by a
            // child through WM_PARENTNOTIFY, are checked against the cursor position.
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN
                || (m.Msg == WM_PARENTNOTIFY && (int)m.WParam == WM_LBUTTONDOWN))
                if (!this.txtMaxByteLengthSubTextBox.ClientRectangle.Contains(this.txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position)))
                {
                    // A click outside txtMaxByteLengthSubTextBox while it has focus returns focus
                    // to strLastFocusControl and selects its whole text.
                    if (this.txtMaxByteLengthSubTextBox.Focused)
                    {
                        this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                        ((MaxByteLengthTextBox)(object)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectAll();
                    }
                }

            // The base call runs for every message, so clicks are still processed after the focus
            // change.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 入力エリアの任意MaxByteLength付き数値TextBox(入力可能数)での目印による
        /// テキスト全選択後Keyを押した際の処理（16桁目で使われる事が多い）
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys are remapped only while txtMaxByteLengthSubTextBox has focus; otherwise normal
            // command-key handling applies.
            if (this.txtMaxByteLengthSubTextBox.Focused)
            {
                switch (keyData)
                {
                    //Shift+タブ
                    case Keys.Tab | Keys.Shift:
                        // Focus returns to strLastFocusControl first, then base handling lets
                        // Shift+Tab move on from that control.
                        this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    //タブ
                    case Keys.Tab:
                        // Focus returns to strLastFocusControl first, then base handling lets Tab
                        // move on from that control.
                        this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    //Esc
                    case Keys.Escape:
                    case Keys.Escape|Keys.Shift:
                        // Esc returns focus; when bMaxByteLengthTextBoxIsChange is set the caret
                        // goes to the start, otherwise all text is selected, and true consumes the
                        // key.
                        this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                        if (bMaxByteLengthTextBoxIsChange)
                        {
                            ((MaxByteLengthTextBox)(object)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectionStart = 0;
                        }
                        else
                        {
                            ((MaxByteLengthTextBox)(object)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectAll();
                        }
                        return true;
                    //Enter
                    case Keys.Enter:
                        // Enter focuses strLastFocusControl, then sets the caret in the control
                        // named by strFocusBeforeLastFocusControl at the sub text box's caret
                        // position, consuming the key.
                        this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                        ((MaxByteLengthTextBox)(object)this.Controls.Find(this.strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Pressing a menu item's shortcut key while that item is disabled closes the input
            // context menu.
            switch (e.KeyCode)
            {
                case Keys.I:
                    if (!this.mnu_INITCB20.Enabled)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
                case Keys.O:
                    if (!this.mnu_Hoka.Enabled)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
            }
        }

        private void cntxtRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Each letter maps to one menu item; if that item is disabled the menu closes, and
            // other keys are left to the menu.
            switch (e.KeyCode)
            {
                case Keys.A:
                    if (!this.mnu_ADD.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.C:
                    if (!this.mnu_COPY.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.D:
                    if (!this.mnu_DELETE.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.E:
                    if (!this.mnu_UPDATE.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.I:
                    if (!this.mnu_INSERT.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.M:
                    if (!this.mnu_MOVE.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.P:
                    if (!this.mnu_PRINT.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.R:
                    if (!this.mnu_RESET.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.S:
                    if (!this.mnu_SORT.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.T:
                    if (!this.mnu_MINITOTAL.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.V:
                    if (!this.mnu_SET.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 窓を移動するの時の窓の最大サイズ補正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWND_Move(object sender, EventArgs e)
        {
            // On every move the maximum size is set to the working area of the screen that now
            // holds the form.
            this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;//Windows任意個数の複数モニタで対応MAX
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
