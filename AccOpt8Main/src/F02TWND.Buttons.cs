/*
 * Runs the function-key buttons of the F02TWND entry panel and checks the entry fields before a
 * row is saved. Each lstData item takes two grid rows, so grid row indexes are halved to get the
 * data index. F12 first handles a combo box left on its last entry, then runs CheckInputData and
 * builds an F02T from the controls. It then appends the item, inserts it above or below the
 * current item after F7, or updates it after F2, writing through F02T_BLL and redrawing the grid.
 * The handlers share form state such as strLastFocusControl, strLastFocusButton, nGrdRowIdx,
 * nNewPosIdx and lstData with the rest of the form.
 */
using AccOpt8BLL;
using AccOpt8DAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    public partial class F02TWND : Form
    {
        #region コントロールイベント

        /// <summary>
        /// ファンクションキー[F8]-[戻る]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            // Masks the function bar for the shift mode while the calculator dialog is open; the
            // mode is restored at the end of this handler through SetInputMode or SetDispMode.
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);

            string strCalcResult = string.Empty;

            global::Common.Calculator.CalcForm fmr = new global::Common.Calculator.CalcForm() { StartPosition = FormStartPosition.Manual };
            // Places the calculator at the button's position inside the form, offset 50 pixels
            // left and 50 pixels down. StartPosition is Manual so that this Location is used.
            fmr.Location = new Point(this.Location.X + btnF8Shift.Location.X - 50, this.Location.Y + btnF8Shift.Location.Y + 50);

            if (fmr.ShowDialog() == DialogResult.OK)
            {
                // Only the money box takes a calculator result; for any other last-focused control
                // the result is read and then dropped.
                strCalcResult = fmr.strCalcResult;
                double dValue;

                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        // The result is cut toward zero rather than rounded, so 1234.7 becomes
                        // 1234 and -1234.7 becomes -1234. The "N0" format then adds group
                        // separators, for example "1,234".
                        dValue = double.Parse(strCalcResult);
                        if (dValue > 0)
                        {
                            dValue = Math.Floor(dValue);
                        }
                        else
                        {
                            dValue = Math.Ceiling(dValue);
                        }
                        cTxtMoney.Text = string.Format("{0:N0}", dValue);

                        // A formatted value longer than 14 characters is replaced by "0".
                        // "12,345,678,901" is exactly 14 characters and is kept; "123,456,789,012"
                        // has 15 and is cleared.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = "0";
                        }

                        break;

                }
            }
            if (!string.IsNullOrEmpty(strLastFocusControl))
            {
                // Searches all child containers (the true argument) for the control whose name was
                // saved as last focused, and puts focus back on it after the dialog.
                Control[] ctrls = this.Controls.Find(strLastFocusControl, true);
                ctrls[0].Focus();
            }

            // The visibility of the input panel decides which mode is restored, so the screen
            // returns to the mode it was in before the calculator opened.
            if (pnInputFrame.Visible == true)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            else
            {
                Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

        }

        /// <summary>
        /// ファンクションキー[F1]-[ヘルプ]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF1Input_Click(object sender, EventArgs e)
        {
            // ファンクションボタンにフォーカスがある場合は先頭のコンボボックスへ移す
            if (btnF1Input.Focused == true || btnF2Input.Focused == true || btnF3Input.Focused == true || btnF11Input.Focused == true || btnF12Input.Focused == true)
            {
                // Moving focus to the first combo box before the help file loads means a function
                // button is not left holding focus afterwards.
                Combo0.Focus();
            }
            Common.LoadHelpFile(this, @"N\N010-2Dlg.htm");
        }

        /// <summary>
        /// ファンクションキー[F2]-[コード入力]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF2Input_Click(object sender, EventArgs e)
        {
            // These names are compared with strLastFocusControl to find out which combo box the F2
            // code dialog should fill.
            string strCbxKindName = string.Format(Combo0.Name);
            string strCbxBankName = string.Format(Combo2.Name);
            string strCbxBranchName = string.Format(Combo1.Name);

            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

            // The F2 button stays disabled after this handler returns; nothing in this handler
            // turns it back on.
            btnF2Input.Enabled = false;
            if (strLastFocusControl == strCbxKindName)
            {
                // The combo's current text is saved before the dialog opens and passed to it. The
                // saved field is also used by F12 when it calls the same dialog.
                strCurrentCbxKindData = Combo0.Text;

                if (bR60301Format)
                {
                    // ダイアログ呼び出し（Ｆ２）
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "種類", strCurrentCbxKindData, 16);
                }
                else
                {
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "種類", strCurrentCbxKindData, 16);
                }
            }
            // The three checks are separate if statements rather than else-if, so each combo whose
            // name matches strLastFocusControl gets its dialog.
            if (strLastFocusControl == strCbxBankName)
            {
                strCurrentCbxBankData = Combo2.Text;

                if (bR60301Format)
                {
                    // ダイアログ呼び出し（Ｆ２）
                    Common.ShowN020Dialog(ref Combo2, nCbxBankID, true, "支払銀行名", strCurrentCbxBankData, 16);
                }
                else
                {
                    Common.ShowN020Dialog(ref Combo2, nCbxBankID, true, "支払銀行名", strCurrentCbxBankData, 16);
                }
            }
            if (strLastFocusControl == strCbxBranchName)
            {
                strCurrentCbxBranchData = Combo1.Text;

                if (bR60301Format)
                {
                    // ダイアログ呼び出し（Ｆ２）
                    Common.ShowN020Dialog(ref Combo1, nCbxBranchID, true, "支払銀行支店名", strCurrentCbxBranchData, 16);
                }
                else
                {
                    Common.ShowN020Dialog(ref Combo1, nCbxBranchID, true, "支払銀行支店名", strCurrentCbxBranchData, 16);
                }
            }
            // The unmask call comes after every dialog has closed, so the function bar stays
            // masked while any of the dialogs is open.
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }

        /// <summary>
        /// ファンクションキー[F3]-[表示/伝票]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF3Input_Click(object sender, EventArgs e)
        {
            //入力モードの切り替え
            PtbxHoka_Change();

            // After the mode switch, focus goes back to the control named in strLastFocusControl.
            // imText4 is considered only when bR60301Format is set, and if no name matches, focus
            // is left where it is.
            if (strLastFocusControl == this.Combo0.Name)
            {
                this.Combo0.Focus();
            }
            else if (strLastFocusControl == this.Combo2.Name)
            {
                this.Combo2.Focus();
            }
            else if (strLastFocusControl == this.Combo1.Name)
            {
                this.Combo1.Focus();
            }

            // 登録番号の入力モード対応

            else if (bR60301Format && strLastFocusControl == this.imText4.Name)
            {
                this.imText4.Focus();
            }

            else if (strLastFocusControl == this.imText0.Name)
            {
                this.imText0.Focus();
            }
            else if (strLastFocusControl == this.imMask0.Name)
            {
                this.imMask0.Focus();
            }
            else if (strLastFocusControl == this.imMask1.Name)
            {
                this.imMask1.Focus();
            }
            else if (strLastFocusControl == this.cTxtMoney.Name)
            {
                this.cTxtMoney.Focus();
            }
            else if (strLastFocusControl == this.imText1.Name)
            {
                this.imText1.Focus();
            }
            else if (strLastFocusControl == this.imText2.Name)
            {
                this.imText2.Focus();
            }
            else if (strLastFocusControl == this.imText3.Name)
            {
                this.imText3.Focus();
            }
        }

        /// <summary>
        /// ファンクションキー[F11]-[取り消し・戻る]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF11Input_Click(object sender, EventArgs e)
        {
            // When the last display-mode button was F7, the item under nGrdRowIdx is removed by
            // index (the grid row divided by 2) before the screen returns to display mode.
            if (strLastFocusButton == btnF7Disp.Name)
            {
                DeleteGridData(nGrdRowIdx / 2);

                //末尾ならば
                if ((grdTWND.CurrentRow.Index / 2) >= lstData.Count)
                {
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

            // The row shading is redrawn from eCntStart, and strLastFocusButton is cleared so that
            // a later F11 or F12 does not act on an old F7.
            Common.SetGridBackground(grdTWND, eCntStart);
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            strLastFocusButton = string.Empty;
        }
        ///<summary>グリッド背景色設定の開始値</summary>
        const int eCntStart = 2;
        /// <summary>
        /// ファンクションキー[F12]-[登録]クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF12Input_Click(object sender, EventArgs e)
        {
            // The item index is the grid row divided by 2, because each item uses two grid rows;
            // for example, grid row 5 gives item 2.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nGridCurrIdx = nGrdRowIdx / 2;
            F02T tData = null;

            #region コンボボックスの新規登録確認

            // A combo whose last entry is selected has to be filled through the dictionary dialog
            // before saving. Only the first matching combo is handled because these are else-if
            // branches. An empty combo has SelectedIndex -1, which equals Items.Count - 1, so it
            // also takes this branch.
            if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
            {
                DialogResult nKeyResut = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);

                if (nKeyResut == DialogResult.OK || nKeyResut == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        // Unlike F2, this call passes false as the third argument, with the text
                        // saved the last time F2 ran for this combo.
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "種類", strCurrentCbxKindData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "種類", strCurrentCbxKindData, 16);
                    }
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                // Saving stops only if the combo box has focus after the dialog. Otherwise the
                // code goes on to validate and save with whatever the combo now holds.
                if (Combo0.Focused == true)
                {
                    //入力モードへ
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    return;
                }
            }
            else if (Combo2.SelectedIndex == Combo2.Items.Count - 1)
            {
                DialogResult nKeyResut = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);

                if (nKeyResut == DialogResult.OK || nKeyResut == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        // 辞書登録画面の呼び出し
                        Common.ShowN020Dialog(ref Combo2, nCbxBankID, false, "支払銀行名", strCurrentCbxBankData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo2, nCbxBankID, false, "支払銀行名", strCurrentCbxBankData, 16);
                    }
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                if (Combo2.Focused == true)
                {
                    //入力モードへ
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    return;
                }
            }
            else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
            {
                DialogResult nKeyResut = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);

                if (nKeyResut == DialogResult.OK || nKeyResut == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        // ダイアログの呼び出し
                        Common.ShowN020Dialog(ref Combo1, nCbxBranchID, false, "支払銀行支店名", strCurrentCbxBranchData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxBranchID, false, "支払銀行支店名", strCurrentCbxBranchData, 16);
                    }
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                if (Combo1.Focused == true)
                {
                    //入力モードへ
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    return;
                }
            }

            #endregion コンボボックスの新規登録確認

            // When validation fails, nothing is written; CheckInputData has already shown the
            // message and set the focus or mode.
            if (CheckInputData() == false)
            {
                return;
            }

            //入力データ格納
            tData = GetTInputData();

            #region DBへデータの登録、修正

            //仕訳挿入位置計算
            if (nGrdRowIdx / 2 == lstData.Count)
            {
                tData.F02T_LineNo = GetNewLineNo(0, nGrdRowIdx / 2);
            }
            else
            {
                // Inserting among existing items is only done when the last display-mode button
                // was F7; nNewPosIdx picks above (0, passed as -1) or below (1).
                if (strLastFocusButton == btnF7Disp.Name)
                {
                    if (nNewPosIdx == 0)
                    {
                        // [上挿入]で挿入
                        tData.F02T_LineNo = GetNewLineNo(-1, nGridCurrIdx);

                    }
                    //[下挿入]で挿入
                    if (nNewPosIdx == 1)
                    {
                        tData.F02T_LineNo = GetNewLineNo(1, nGridCurrIdx);
                    }
                    // 前後の行と行番号が重なる場合はリストに挿入して振り直し対象とする
                    if (!((nGridCurrIdx == 0 || (tData.F02T_LineNo != lstData[nGridCurrIdx - 1].F02T_LineNo)) &&
                        (tData.F02T_LineNo != lstData[nGridCurrIdx].F02T_LineNo)) || (tData.F02T_LineNo == 0))
                    {
                        tData.F02T_LineNo = 0;
                        lstData.Insert(nGridCurrIdx, tData);
                    }

                    //一時テーブルとしてもつ
                    List<F02T> workData = lstData;

                    // Renumbering is needed if the item at the insert point shares its number with
                    // the next or previous item, if index 0 holds line number 1, or if tData was
                    // set to 0 above.
                    if ((nGridCurrIdx + 1 < lstData.Count && workData[nGridCurrIdx].F02T_LineNo == workData[nGridCurrIdx + 1].F02T_LineNo) ||
                        (nGridCurrIdx == 0 && workData[nGridCurrIdx].F02T_LineNo == 1) ||
                        (nGridCurrIdx != 0 && workData[nGridCurrIdx].F02T_LineNo == workData[nGridCurrIdx - 1].F02T_LineNo) || tData.F02T_LineNo == 0)
                    {
                        // tData is inserted here only when it was not already inserted above; in
                        // that case its line number is still non-zero.
                        if (tData.F02T_LineNo != 0)
                        {
                            lstData.Insert(nGridCurrIdx, tData);
                        }
                        // The whole table content for the current KDATNo and UtiwakeID is deleted
                        // and written again. Line numbers go up in steps of 100 by list position,
                        // so three items get 100, 200 and 300, and tData gets the number of its
                        // slot.
                        F02T_BLL.DeleteData("F02T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        for (int nloop = 0; nloop < workData.Count; nloop++)
                        {
                            workData[nloop].F02T_LineNo = (nloop + 1) * 100;
                            F02T_BLL.InsertData(workData[nloop]);
                        }

                        // After renumbering, the list is reloaded from the database. UtiwakeID 2
                        // reads through GetData, and every other ID reads F02T by table name.
                        if (ADX8Dlg.nUtiwakeID == 2)
                        {                                
                            lstData = F02T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                        else
                        {
                            lstData = F02T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F02T");
                        }
                    }
                    else
                    {
                        // Without a collision, only the new item is written, keeping the line
                        // number made for it.
                        F02T_BLL.InsertData(tData);
                    }
                    // The item is added to the grid at its data index, and the screen goes back to
                    // display mode instead of opening another blank entry row.
                    AddGrdNewRowData(tData, nGridCurrIdx);
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

                    //背景色の再描画
                    grdTWND.ClearSelection();
                    // The SelectionChanged handler is called directly after ClearSelection, so the
                    // selection-dependent updates run before the shading is redrawn.
                    grdTWND_SelectionChanged(grdTWND, e);
                    Common.SetGridBackground(grdTWND, eCntStart);
                    return;
                }

                //行にセット
                tData.F02T_LineNo = lstData[nGrdRowIdx / 2].F02T_LineNo;
            }
            // Appending at the end writes one row without renumbering.
            if (nGridCurrIdx == lstData.Count)
            {
                F02T_BLL.InsertData(tData);
                AddGrdNewRowData(tData, nGridCurrIdx);
                // When F7 was not used, the entry continues on a fresh blank row. nGrdRowIdx moves
                // forward three grid rows in total (for example, 4 becomes 7), the item index
                // moves forward one, and the input controls are reset.
                if (strLastFocusButton != btnF7Disp.Name)
                {
                    nGrdRowIdx = nGrdRowIdx + 1;
                    nGrdRowIdx = nGrdRowIdx + 2;
                    nGridCurrIdx = nGridCurrIdx + 1;
                    InsertGridNewRow(nGridCurrIdx);
                    InitInputData();
                }
                else
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
            }
            else
            {

                // An existing item is updated by line number only when the last display-mode
                // button was F2. With any other button, nothing is written for an existing item.
                if (strLastFocusButton == btnF2Disp.Name)
                {
                    F02T_BLL.UpdateByLineNo(tData);
                    UpdateGridCurRowData(tData);
                }
            }
            //背景色の再描画
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            Common.SetGridBackground(grdTWND, eCntStart);

            // The current cell is set to the grid row in nGrdRowIdx after the redraw, which after
            // an append is the advanced row.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            InputControls_SizeChange();

            #endregion

        }

        #endregion

        #region チェック処理
        /// <summary>
        /// 入力データのチェック
        /// </summary>
        /// <returns>処理結果/// true:問題なし false:問題あり</returns>
        private bool CheckInputData()
        {
            // Both date fields are corrected to year-month-day form first, so the empty test and
            // the date checks below work on the corrected text.
            imMask0.Text = Common.CorrectDateTime(imMask0.Text, Define.UtiwakeSho_Define.DateType.YYYYMMDD);
            imMask1.Text = Common.CorrectDateTime(imMask1.Text, Define.UtiwakeSho_Define.DateType.YYYYMMDD);

            int nRes = 0;
            // bIsEmpty stays true only if every field shown below is blank and the money is zero.
            // imText4 counts only when bR60301Format is set.
            bool bIsEmpty = true;
            string strResult = string.Empty;

            #region 新規登録時 空チェック
            //空白行チェック
            if (!string.IsNullOrEmpty(Combo0.Text.Trim()))
            {
                bIsEmpty = false;
            }
            // 登録番号 空白行チェック
            if (bR60301Format)
            {
                if (!string.IsNullOrEmpty(imText4.Text.Trim()))
                {
                    bIsEmpty = false;
                }
            }
            if (!string.IsNullOrEmpty(imText0.Text.Trim()))
            {
                bIsEmpty = false;
            }
            // Slashes and dots are removed so that a date mask holding only separators counts as
            // empty; for example "    /  /  " becomes "".
            string strMask0_Result0 = imMask0.Text;
            strMask0_Result0 = strMask0_Result0.Trim();
            strMask0_Result0 = strMask0_Result0.Replace("/", string.Empty);
            strMask0_Result0 = strMask0_Result0.Replace(".", string.Empty);
            if (!string.IsNullOrEmpty(strMask0_Result0.Trim()))
            {
                bIsEmpty = false;
            }
            string strMask1_Result0 = imMask1.Text;
            strMask1_Result0 = strMask1_Result0.Trim();
            strMask1_Result0 = strMask1_Result0.Replace("/", string.Empty);
            strMask1_Result0 = strMask1_Result0.Replace(".", string.Empty);
            if (!string.IsNullOrEmpty(strMask1_Result0.Trim()))
            {
                bIsEmpty = false;
            }
            if (!string.IsNullOrEmpty(Combo2.Text.Trim()))
            {
                bIsEmpty = false;
            }
            // The money text is read as a number after the group commas are removed, so "1,234"
            // counts as 1234 and only a zero amount leaves the row empty.
            if (Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0)
            {
                bIsEmpty = false;
            }
            if (!string.IsNullOrEmpty(imText1.Text.Trim()))
            {
                bIsEmpty = false;
            }
            if (!string.IsNullOrEmpty(imText2.Text.Trim()))
            {
                bIsEmpty = false;
            }
            if (!string.IsNullOrEmpty(imText3.Text.Trim()))
            {
                bIsEmpty = false;
            }

            if (bIsEmpty == true)
            {

                // An empty row can still be saved as a blank line. The default button is No
                // (Button2), so pressing Enter cancels and sends focus back to the first combo
                // box.
                DialogResult nKeyResut = MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (nKeyResut == DialogResult.No)
                {
                    Combo0.Focus();
                    return false;
                }
            }

            #endregion 新規登録時 空チェック

            // 登録番号・法人番号チェック
            if (bR60301Format)
            {
                // An empty registration number passes. Otherwise, fewer than 13 characters is
                // rejected, and 13 characters starting with 'T' is rejected. 13 characters without
                // 'T' goes to CheckHojinNumber, 14 starting with 'T' goes to CheckInvoiceNumber,
                // and any other length or form is rejected.
                if (imText4.Text.Length > 0)
                {
                    if (imText4.Text.Length < 13)
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        imText4.Focus();
                        return false;
                    }
                    else if (imText4.Text.Length == 13 && imText4.Text[0] == 'T')
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        imText4.Focus();
                        return false;
                    }
                    else if (imText4.Text.Length == 13 && imText4.Text[0] != 'T')
                    {
                        if (Common.CheckHojinNumber(imText4.Text) == false)
                        {
                            MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            imText4.Focus();
                            return false;
                        }
                    }
                    else if (imText4.Text.Length == 14 && imText4.Text[0] == 'T')
                    {
                        string str = imText4.Text;
                        string strTmp = str.Remove(0, 1);
                        strTmp = "T" + strTmp;

                        if (Common.CheckInvoiceNumber(strTmp) == false)
                        {
                            MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            imText4.Focus();
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        imText4.Focus();
                        return false;
                    }
                }
            }

            // The limit counts every character left after the commas are removed, including a
            // minus sign. "-12,345,678,901" becomes "-12345678901", which is 12 characters, so it
            // is rejected and the box is reset to "0".
            string strMoney = cTxtMoney.Text.Replace(",", string.Empty);
            if (strMoney.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cTxtMoney.Text = "0";
                cTxtMoney.Focus();
                return false;
            }

            //日付のチェック (空白)
            if ((nRes = Common.CheckDateTimeInput(imMask0.Text, Define.UtiwakeSho_Define.DateType.YYYYMMDD)) == -7)
            {
                int nGridCurrIdx = grdTWND.CurrentRow.Index / 2;
                string strSystemDate = Common.ConvertToDateTime((System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture)), Common.EDateType.EDateTypeSura, "/");

                //	新規の場合には、システム日付をセットする
                if (nGridCurrIdx == lstData.Count)
                {
                    imMask0.Text = strSystemDate;
                }
                else
                {
                    // 既存の場合には、該当行の入力日付をセットする
                    strSystemDate = Common.ConvertToDateTime((lstData[nGridCurrIdx].F02T_DrawDate).ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (strSystemDate == "") //文字変換モードで空白行をコピーした場合には、システム日付に戻す
                    {
                        strSystemDate = Common.ConvertToDateTime((System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture)), Common.EDateType.EDateTypeSura, "/");
                        imMask0.Text = strSystemDate;
                    }
                    else
                    {
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        return false;
                    }
                }
            }

            // The remaining codes, -6 to -1, each show a message, clean the text through
            // EditDateMaskCharacter and FillZeroDate, and select a different span of the mask for
            // correction.
            if (nRes == -6)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                strResult = imMask0.Text;
                strResult = EditDateMaskCharacter(strResult);
                imMask0.Text = strResult;

                FillZeroDate(imMask0);

                // bIgnoreEvent is true only while Focus runs and is reset right after it.
                this.bIgnoreEvent = true;

                imMask0.Focus();

                this.bIgnoreEvent = false;

                // 日にち
                imMask0.Select(8, 2);
                return false;
            }
                // 西暦入力チェック
            else if (nRes == -5)
            {
                MessageBox.Show(this, "西暦年を４桁で入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                strResult = imMask0.Text;
                strResult = EditDateMaskCharacter(strResult);
                imMask0.Text = strResult;

                FillZeroDate(imMask0);
                this.bIgnoreEvent = true;
                imMask0.Focus();
                this.bIgnoreEvent = false;

                // 和暦
                imMask0.Select(0, 4);
                return false;
            }
            else if (nRes == -4)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                strResult = imMask0.Text;
                strResult = EditDateMaskCharacter(strResult);
                imMask0.Text = strResult;

                FillZeroDate(imMask0);

                this.bIgnoreEvent = true;

                imMask0.Focus();

                this.bIgnoreEvent = false;

                // 月
                imMask0.Select(2, 2);
                return false;
            }
                // 日付元号入力チェック
            else if (nRes == -3)
            {
                MessageBox.Show(this, "元号を入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                strResult = imMask0.Text;
                strResult = EditDateMaskCharacter(strResult);
                imMask0.Text = strResult;

                FillZeroDate(imMask0);

                this.bIgnoreEvent = true;

                imMask0.Focus();

                this.bIgnoreEvent = false;

                // 元号
                imMask0.Select(0, 1);
                return false;
            }
            else if (nRes == -2)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                strResult = imMask0.Text;
                strResult = EditDateMaskCharacter(strResult);
                imMask0.Text = strResult;

                FillZeroDate(imMask0);

                this.bIgnoreEvent = true;

                imMask0.Focus();

                this.bIgnoreEvent = false;

                // 年
                imMask0.Select(5, 2);
                return false;
            }
                // 日付入力チェック
            else if (nRes == -1)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                strResult = imMask0.Text;
                strResult = EditDateMaskCharacter(strResult);
                imMask0.Text = strResult;

                FillZeroDate(imMask0);

                this.bIgnoreEvent = true;

                imMask0.Focus();

                this.bIgnoreEvent = false;

                // 日付
                imMask0.Select(8, 2);
                return false;
            }

            //日付のチェック (空白)
            if ((nRes = Common.CheckDateTimeInput(imMask1.Text, Define.UtiwakeSho_Define.DateType.YYYYMMDD)) == -7)
            {
                // The item index is again the current grid row divided by 2; an index equal to
                // lstData.Count means the new blank row at the end.
                int nGridCurrIdx = grdTWND.CurrentRow.Index / 2;
                string strSystemDate = Common.ConvertToDateTime((System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture)), Common.EDateType.EDateTypeSura, "/");

                //	新規の場合には、システム日付をセットする
                if (nGridCurrIdx == lstData.Count)
                {
                    imMask1.Text = strSystemDate;
                }
                else
                {
                    //	既存の場合には、該当行の入力日付をセットする
                    strSystemDate = Common.ConvertToDateTime((lstData[nGridCurrIdx].F02T_PayDate).ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (strSystemDate == "") //文字変換モードで空白行をコピーした場合には、システム日付に戻す
                    {
                        strSystemDate = Common.ConvertToDateTime((System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture)), Common.EDateType.EDateTypeSura, "/");
                        imMask1.Text = strSystemDate;
                    }
                    else
                    {
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        return false;
                    }
                }
            }

            // The same six error codes are handled for imMask1, with the same messages and the
            // same selection spans as for imMask0.
            if (nRes == -6)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                strResult = imMask1.Text;
                strResult = EditDateMaskCharacter(strResult);
                imMask1.Text = strResult;

                FillZeroDate(imMask1);

                // As with the first date field, bIgnoreEvent is set only for the Focus call.
                this.bIgnoreEvent = true;

                imMask1.Focus();

                this.bIgnoreEvent = false;

                // 日にち
                imMask1.Select(8, 2);
                return false;
            }
                // 西暦入力チェック
            else if (nRes == -5)
            {
                MessageBox.Show(this, "西暦年を４桁で入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                strResult = imMask1.Text;
                strResult = EditDateMaskCharacter(strResult);
                imMask1.Text = strResult;

                FillZeroDate(imMask1);
                this.bIgnoreEvent = true;
                imMask1.Focus();
                this.bIgnoreEvent = false;

                // 和暦
                imMask1.Select(0, 4);
                return false;
            }
            else if (nRes == -4)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                strResult = imMask1.Text;
                strResult = EditDateMaskCharacter(strResult);
                imMask1.Text = strResult;

                FillZeroDate(imMask1);

                this.bIgnoreEvent = true;

                imMask1.Focus();

                this.bIgnoreEvent = false;

                // 月
                imMask1.Select(2, 2);
                return false;
            }
                // 日付元号入力チェック
            else if (nRes == -3)
            {
                MessageBox.Show(this, "元号を入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                strResult = imMask1.Text;
                strResult = EditDateMaskCharacter(strResult);
                imMask1.Text = strResult;

                FillZeroDate(imMask1);

                this.bIgnoreEvent = true;

                imMask1.Focus();

                this.bIgnoreEvent = false;

                // 元号
                imMask1.Select(0, 1);
                return false;
            }
            else if (nRes == -2)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                strResult = imMask1.Text;
                strResult = EditDateMaskCharacter(strResult);
                imMask1.Text = strResult;

                FillZeroDate(imMask1);

                this.bIgnoreEvent = true;

                imMask1.Focus();

                this.bIgnoreEvent = false;

                // 年
                imMask1.Select(5, 2);
                return false;
            }
                // 日付入力チェック
            else if (nRes == -1)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                strResult = imMask1.Text;
                strResult = EditDateMaskCharacter(strResult);
                imMask1.Text = strResult;

                FillZeroDate(imMask1);

                this.bIgnoreEvent = true;

                imMask1.Focus();

                this.bIgnoreEvent = false;

                // 日にち
                imMask1.Select(8, 2);
                return false;
            }

            // Reaching this point means all checks passed. A blank date may have been filled with
            // today's date on the way, so the controls can differ from what the user typed.
            return true;
        }
        #endregion
    }
}
