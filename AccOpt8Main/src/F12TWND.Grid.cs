/*
 * Drives the F12T line-item grid screen: DataToView fills grdTWND from lstData and appends a blank
 * new-entry row, and lstData stays index-aligned with the grid rows so that a grid index also
 * addresses the matching record. Selection changes enable or disable function-bar buttons through
 * SetMaskFunctionBar, and a timer blinks the source row while a copy or move is pending. New
 * records get a sortable F12T_LineNo from GetNewLineNo, usually the midpoint between neighbours or
 * the last number plus 100. CheckInputData and GetTInputData validate and collect the input panel,
 * and the form-closing handler saves pending input, reloads data and records window geometry.
 */
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace AccOpt8Main
{
    /// <summary>
    /// F12T内訳画面クラス
    /// </summary>
    public partial class F12TWND : Form
    {
        /// <summary>
        /// タイマーイベント関数
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            // Runs on each timer tick while a copy or move is pending (grdTWND_SelectionChanged
            // starts and stops the timer), and blinks the source row by switching its back colour
            // between the normal and timer colours.
            int nSelRow = grdTWND.CurrentRow.Index;
            // nCopyOrMoveRow of -1 means no pending source row; while the cursor sits on the
            // source row itself its colour is left as it is.
            if (nCopyOrMoveRow != -1 && nSelRow != nCopyOrMoveRow)
            {
                // bDoTimer holds the current blink phase, so successive ticks alternate normal,
                // highlight, normal and so on.
                if (bDoTimer == true)
                {
                    bDoTimer = false;
                    grdTWND.Rows[nCopyOrMoveRow].DefaultCellStyle.BackColor = UtiwakeSho_Define.objNormalColor;

                }
                else
                {
                    bDoTimer = true;
                    grdTWND.Rows[nCopyOrMoveRow].DefaultCellStyle.BackColor = UtiwakeSho_Define.objDoTimerColor;
                }
            }
        }

        /// <summary>
        /// Closing may save the record still open in the input panel; each early return sets
        /// e.Cancel so the form stays open, and the finally block still runs on those paths.
        /// </summary>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Flags read by the caller: bClosed is set back to true on each cancelled close
                // below.
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;

                // The input panel being visible means a record is still being edited, so the user
                // is asked whether to register it before closing.
                if (pnInputFrame.Visible)
                {
                    DialogResult drRes;
                    drRes = MessageBox.Show(this, "入力中の内訳を登録しますか？", ADX8Dlg.strPROGRNAME,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (drRes == DialogResult.Yes)
                    {
                        // bChangeTable is set here, but the reload further down assigns it again
                        // from the row count.
                        ADX8Dlg.bChangeTable = true;
                        // Selecting the combo's last entry is refused; the user must first set a
                        // real new item before saving.
                        if (Combo0.SelectedIndex == (Combo0.Items.Count - 1))
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            return;
                        }

                        if (!CheckInputData())
                        {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }

                        F12T objData = GetTInputData();     // 入力されたデータを取得する。

                        // nGrdRowIdx is the tracked grid row; an index equal to lstData.Count is
                        // the trailing blank new-entry row.
                        int nCurRow = nGrdRowIdx;

                        if (nCurRow == lstData.Count)
                        {
                            // The new-entry row is appended after the last record: GetNewLineNo(0,
                            // n) gives 100 when the list is empty (n is 0) and the last LineNo
                            // plus 100 otherwise.
                            objData.F12T_LineNo = GetNewLineNo(0, nCurRow);
                            F12T_BLL.InsertData(objData);
                        }
                        else
                        {
                            // The last function button used decides the save: F2 overwrites the
                            // existing record keyed by its LineNo, F7 inserts a new record above
                            // or below; with any other button nothing is saved here.
                            if (strLastFocusButton == btnF2Disp.Name)  // 登録(F2)ボタン
                            {
                                objData.F12T_LineNo = lstData[nCurRow].F12T_LineNo;
                                F12T_BLL.UpdateByLineNo(objData);
                            }
                            else if (strLastFocusButton == btnF7Disp.Name) // 貼り付け(F7)ボタン
                            {
                                // nNewPosIdx 0 places the pasted record above the current row, 1
                                // below it; any other value leaves LineNo at the value
                                // GetTInputData left unset.
                                if (nNewPosIdx == 0)
                                {
                                    objData.F12T_LineNo = GetNewLineNo(-1, nCurRow);
                                }
                                else if (nNewPosIdx == 1)
                                {
                                    objData.F12T_LineNo = GetNewLineNo(1, nCurRow);
                                }
                                F12T_BLL.InsertData(objData);
                            }
                        }
                    }
                    else
                    {
                        ADX8Dlg.bChangeTable = false;
                    }

                }
                else
                {
                    // Unless the item ID is 12, lstData is reloaded from the table so the record
                    // count reflects what was just saved.
                    if (ADX8Dlg.nUtiwakeID != 12)    // 内訳科目ID12：内訳種別設定不可能な
                    {
                        lstData = F12T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F12T");
                    }
                    ADX8Dlg.bChangeTable = lstData.Count > 0 ? true : false;
                    // Runs only on the path where no input was pending.
                    SortResetCheck();
                }

                if (ADX8Dlg.nUtiwakeID != 12)    // 内訳科目ID12：内訳種別設定不可能な
                {
                    lstData = F12T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F12T");
                }
                // bChangeTable ends up true exactly when the reloaded list holds at least one
                // record.
                ADX8Dlg.bChangeTable = lstData.Count > 0 ? true : false;

                // 画面サイズ記録
                ADX8Dlg.nN010Top = this.Top;
                // Window position, size and state are kept on ADX8Dlg so the screen can be
                // reopened with the same geometry.
                ADX8Dlg.nN010Left = this.Left;
                ADX8Dlg.nN010Width = this.Width;
                ADX8Dlg.nN010Height = this.Height;
                ADX8Dlg.formWindowState = WindowState;
            }
            finally
            {
                // Item IDs are 1-based, hence the -1 index; the record number becomes 1 if any
                // record exists and 0 otherwise, even when closing was cancelled.
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = (lstData.Count > 0) ? (1) : (0);
            }
        }

        /// <summary>
        /// Clamps the index into the grid's row range before selecting, so -3 selects row 0 and an
        /// index past the end selects the last row.
        /// </summary>
        private void SetSelectedRow(int nCurRow)
        {
            if (nCurRow < 0)
            {
                nCurRow = 0;
            }
            if (nCurRow >= grdTWND.RowCount)
            {
                nCurRow = grdTWND.RowCount - 1;
            }
            grdTWND.Rows[nCurRow].Selected = true;
        }

        /// <summary>
        /// データをビューに表示
        /// </summary>
        private void DataToView()
        {
            // Drawing is suspended while the rows are filled and restored at the end, so the grid
            // repaints once instead of per cell.
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            DGVEnhancer.SetRedraw(grdTWND, false);
            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            DGVEnhancer.BeginInit(grdTWND);
            grdTWND.AllowUserToAddRows = false;
            // Writes record i into grid row i, so the grid must already hold at least
            // lstData.Count rows.
            for (int i = 0; i < lstData.Count; i++)
            {
                grdTWND.Rows[i].Height = ADX8Dlg.objSysFont.Height + 6;
                string strText0;
                // The stored date is converted to slash text and its last three characters, the
                // "/01" day part, are cut off so only year and month show; strings of three
                // characters or fewer are kept as they are.
                strText0 = Common.ConvertToDateTime(lstData[i].F12T_Date.ToString(), Common.EDateType.EDateTypeSura,"/");
                if (strText0.Length > 3)
                {
                    strText0 = strText0.Remove(strText0.Length - 3, 3);     // 文字列"/01"の文字を削除する
                }
                grdTWND.Rows[i].Cells[0].Value = strText0;
                grdTWND.Rows[i].Cells[0].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[i].Cells[1].Value = lstData[i].F12T_Kind;
                // A zero amount shows as an empty cell; others get thousands separators, e.g.
                // 1234567 shows as "1,234,567".
                if (lstData[i].F12T_Money != 0)
                {
                    grdTWND.Rows[i].Cells[2].Value = string.Format("{0:N0}", lstData[i].F12T_Money);
                }
                else
                {
                    grdTWND.Rows[i].Cells[2].Value = string.Empty;
                }
                grdTWND.Rows[i].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                // Adds to the existing nTotalValue without resetting it, so the total is only
                // right when it starts at zero.
                nTotalValue += lstData[i].F12T_Money;
            }
            // When the grid holds exactly one row per record, one more row is added to serve as
            // the blank new-entry line.
            if (grdTWND.Rows.Count == lstData.Count)   // 最終行は新規
            {
                grdTWND.Rows.Add();
            }

            int nRowIdx = lstData.Count;
            // Clears the new-entry row's cells, which may still hold values from an earlier fill.
            SetGridNewRow(nRowIdx);

            DGVEnhancer.SetRedraw(grdTWND, true);
            DGVEnhancer.EndInit(grdTWND);
            Common.SetGridBackground(grdTWND,1);
            InputControls_SizeChange();
        }
        
        /// <summary>
        /// Works from nGrdRowIdx rather than the grid's own current row, and rebuilds the button
        /// states each time the selection moves.
        /// </summary>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            int nCurRow = nGrdRowIdx;

            // Reselects the tracked row so the highlighted row agrees with nGrdRowIdx.
            SetSelectedRow(nCurRow);

            // The mask calls below run in order and each only touches its own buttons, so later
            // calls override earlier ones: data state first, then row position, then a pending
            // copy or move.
            if (lstData.Count == 0 )
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }
            // The blank new-entry row has no record behind it, so edit, copy, move and paste
            // buttons are disabled there.
            if (nCurRow >= lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            else
            {
                if (btnF9Disp.Enabled == false)
                {
                    btnF9Disp.Enabled = true;
                }
                if (btnF11Disp.Enabled == false)
                {
                    btnF11Disp.Enabled = true;
                }
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }
            // The paste caption on F5 or F6 is what marks a pending copy or move, so the matching
            // mask is applied again after the row masks above re-enabled buttons.
            if (btnF5Disp.Text == "貼り付け")
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
            }
            if (btnF6Disp.Text == "貼り付け")
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
            }

            // ガイダンス表示
            if (bCopyOrMove == true)
            {
                // The blink timer runs only while a copy or move is pending and is stopped
                // otherwise, which freezes the source row at its last colour.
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
        /// Loads record nCurRow into the input controls; for the new-entry row or beyond, the
        /// inputs are cleared instead.
        /// </summary>
        private void SetCurRowInputData(int nCurRow)
        {
            if (nCurRow < lstData.Count)
            {
                // Unlike the grid, the date box receives the full converted date including the day
                // part.
                imMask0.Text = Common.ConvertToDateTime(lstData[nCurRow].F12T_Date.ToString(), Common.EDateType.EDateTypeSura, "/");   // 日付
                imMask0.SelectionStart = 0;      // カーソルを先頭へ移動
                bIgnoreEvent = false;
                imMask0.Focus();
                // The kind combo is filled from the combo-data table only on first use; later
                // calls reuse its list.
                if (Combo0.Items.Count == 0)
                {
                    Combo0.DataSource = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, IFMT_BLL.GetComboIDByColumnIdx(12, 2));    // 種別

                    Combo0.DisplayMember = "CBIT_ListName";
                    Combo0.ValueMember = "CBIT_ListNo";
                }
                // An empty stored kind selects the first entry.
                if (string.IsNullOrEmpty(lstData[nCurRow].F12T_Kind))
                {
                    Combo0.SelectedIndex = 0;
                }
                else
                {
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F12T_Kind);
                    // A stored kind that is not in the current list is inserted back through
                    // InsertOldCbxData so the old value can still be shown, and the second-to-last
                    // entry is then selected.
                    if (Combo0.SelectedIndex == -1)
                    {
                        Combo0.DataSource = Common.InsertOldCbxData(nCbxKindID, lstData[nCurRow].F12T_Kind);
                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }
                    // Both the current and last kind values start from the stored kind, so a later
                    // comparison sees no change until the user picks another entry.
                    strCurrentCbxKindData = lstData[nCurRow].F12T_Kind;
                    strLastCbxKindData = lstData[nCurRow].F12T_Kind;
                }

                cTxtMoney.Text = lstData[nCurRow].F12T_Money.ToString();     // 金額
            }
            else
            {
                InitInputData();
            }

        }

        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking a row is turned into an Enter key press, so it follows the same path
            // as pressing Enter on the grid.
            SendKeys.Send("{ENTER}");
        }

        /// <summary>
        /// GRDからの削除
        /// </summary>
        /// <param name="nCurIdx"></param>
        private void DeleteGridData(int nCurIdx)
        {
            // A negative index is treated as the first row.
            if (nCurIdx < 0)
            {
                nCurIdx = 0;
            }

            // The record is deleted from the table by its item number, item ID and LineNo, then
            // its grid row is removed; lstData itself is not changed in this method.
            F12T_BLL.DeleteByLineNo(lstData[nCurIdx].F12T_KDAT_No, lstData[nCurIdx].F12T_KUIT_UtiwakeID, lstData[nCurIdx].F12T_LineNo);
            grdTWND.Rows.RemoveAt(nCurIdx);

            // When the removed index equals lstData.Count, the selection is moved to row
            // lstData.Count - 1.
            if (nCurIdx == lstData.Count)
            {
                SetSelectedRow(lstData.Count - 1);
            }


        }

        /// <summary>
        /// 入力データのチェック
        /// </summary>
        /// <returns>true:正常終了、false:エラー終了</returns>
        private bool CheckInputData()
        {
            // The date text is normalised to year-month form first, so the blank test and the date
            // check below both see the corrected text.
            imMask0.Text = Common.CorrectDateTime(imMask0.Text, UtiwakeSho_Define.DateType.YYYYMM);
            int nRes = 0;
            bool bInputBlank = true;
            string strInputValue = string.Empty;

            string strTxtDateTime = imMask0.Text;
            strTxtDateTime = strTxtDateTime.Trim();
            strTxtDateTime = strTxtDateTime.Replace("/", string.Empty);
            strTxtDateTime = strTxtDateTime.Replace(".", string.Empty);
            // The input counts as blank only when the date has no characters left once slashes and
            // dots are removed, the kind is empty and the amount is zero.
            if (string.IsNullOrEmpty(strTxtDateTime.Trim()) == false)
            {
                bInputBlank = false;
            }
            if (string.IsNullOrEmpty(Combo0.Text.Trim()) == false)
            {
                bInputBlank = false;
            }
            if (Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0)
            {
                bInputBlank = false;
            }
            if (bInputBlank)
            {
                // Saving a blank line needs confirmation, and No is the default button; answering
                // No returns focus to the date box.
                DialogResult ds = MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (ds == DialogResult.No)
                {
                    imMask0.Focus();
                    return false;
                }
            }

            // エラー入力を回避する！
            strInputValue = cTxtMoney.Text.Replace(",", string.Empty);
            // Commas are removed first and more than 11 characters is rejected; for example
            // "123,456,789,012" becomes 12 digits and is refused, and the amount is reset to "0".
            if (strInputValue.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cTxtMoney.Text = "0";
                cTxtMoney.Focus();
                return false;
            }

            string strDate = string.Empty;
            // CheckDateTimeInput returns a code; codes -7 to -2 are handled below and any other
            // code counts as a valid date.
            nRes = Common.CheckDateTimeInput(imMask0.Text, UtiwakeSho_Define.DateType.YYYYMM);
            // For -7, the new-entry row or a record with no stored date gets today's date and
            // validation goes on; a record that does have a stored date returns to display mode
            // and the save is refused.
            if (nRes == -7)
            {
                int nCurrentRowIndex = grdTWND.CurrentRow.Index;
                string strCurrDate = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                    Common.EDateType.EDateTypeSura, "/");    // 当日
                if (nCurrentRowIndex == lstData.Count)
                {
                    imMask0.Text = strCurrDate;
                }
                else
                {
                    strCurrDate = Common.ConvertToDateTime(lstData[nCurrentRowIndex].F12T_Date.ToString(),
                        Common.EDateType.EDateTypeSura, "/");
                    if (strCurrDate == "")
                    {
                        strCurrDate = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                            Common.EDateType.EDateTypeSura, "/");
                        imMask0.Text = strCurrDate;
                    }
                    else
                    {
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                            pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        return false;
                    }
                }
            }
            else if (nRes == -6)
            {
                // Each error branch reformats the mask text, zero-fills it, and focuses the date
                // box with bIgnoreEvent set so focus handlers skip it, then selects the part of
                // the date the message refers to.
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strDate = imMask0.Text;
                strDate = EditDateMaskCharacter(strDate);
                imMask0.Text = strDate;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                // Selects characters 5-6 of the date text.
                imMask0.Select(5, 2);
                return false;
            }
            else if (nRes == -5)
            {
                // Code -5 asks for a four-digit Western year and selects the first four
                // characters.
                MessageBox.Show(this, "西暦年を４桁で入力してください。", ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strDate = imMask0.Text;
                strDate = EditDateMaskCharacter(strDate);
                imMask0.Text = strDate;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                imMask0.Select(0, 4);
                return false;
            }
            else if (nRes == -4)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strDate = imMask0.Text;
                strDate = EditDateMaskCharacter(strDate);
                imMask0.Text = strDate;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                // Code -4 selects characters 2-3 of the date text.
                imMask0.Select(2, 2);
                return false;
            }
            else if (nRes == -3)
            {
                // Code -3 asks for an era and selects only the first character.
                MessageBox.Show(this, "元号を入力してください。", ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strDate = imMask0.Text;
                strDate = EditDateMaskCharacter(strDate);
                imMask0.Text = strDate;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                imMask0.Select(0, 1);
                return false;
            }
            else if (nRes == -2)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strDate = imMask0.Text;
                strDate = EditDateMaskCharacter(strDate);
                imMask0.Text = strDate;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                // Code -2 shows the same wrong-date message as -6 and selects the same characters
                // 5-6.
                imMask0.Select(5, 2);
                return false;
            }

            return true;
        }

        /// <summary>
        /// データを取得して内訳テーブルクラスにデータを格納する
        /// </summary>
        /// <returns>内訳テーブルクラス</returns>
        private F12T GetTInputData()
        {
            // Builds an F12T for the current item from the input panel; F12T_LineNo is left for
            // the caller to set.
            F12T objData = new F12T()
            {
                F12T_KDAT_No = ADX8Dlg.nKDATNo,
                F12T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID,
                F12T_Date = Common.ConvertDateStringToNumber(imMask0.Text + "/01", UtiwakeSho_Define.DateType.YYYYMM),     // 日付
                F12T_Kind = Combo0.Text,     // 種別
                F12T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty))     // 金額
            };
            return objData;
        }

        /// <summary>
        /// Cell使ってカーソルを移動させる
        /// </summary>
        /// <param name="nBeforeCurrentRowIndex">行首のインデックス</param>
        private void ShowFocusedRows(int nBeforeCurrentRowIndex)
        {
            // Only while the input function bar is visible: the current cell is moved to the next
            // row, or cleared on the last row, and then set back, so the grid registers a change
            // of current cell even when the target row was already current.
            if (pnFunctionBarInput.Visible == true)
            {
                if (nBeforeCurrentRowIndex < grdTWND.Rows.Count - 1)
                {
                    grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 1].Cells[0];
                }
                else
                {
                    grdTWND.CurrentCell = null;
                }
                grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];
            }

        }

        /// <summary>
        /// 現在の行の指定する方向によって、LineNoを取る。
        /// </summary>
        /// <param name="nNewLinePos">
        /// -1:上
        /// 1:下
        /// 0:最終行の後
        /// </param>
        /// <param name="nCurLine">現在行</param>
        /// <returns>LineNo</returns>
        private int GetNewLineNo(int nNewLinePos, int nCurLine)
        {
            // The sort key is an integer placed between the neighbours' LineNos; integer division
            // makes the midpoint of adjacent numbers equal the lower one, e.g. (200 + 201) / 2 =
            // 200.
            int nNewLineNo = 0;
            // nCurLine is clamped to 0..lstData.Count, where Count means the blank new-entry row.
            if (nCurLine <= 0)
            {
                nCurLine = 0;
            }
            else if (nCurLine >= lstData.Count)
            {
                nCurLine = lstData.Count;
            }
            // Above (-1): the first row gets half its LineNo (100 becomes 50); otherwise the
            // midpoint with the row above, e.g. rows 100, 200, 300 and nCurLine 2 give (200 + 300)
            // / 2 = 250.
            if (nNewLinePos == -1)
            {
                if (nCurLine <= 0)       // 最初行の場合
                {
                    nNewLineNo = lstData[nCurLine].F12T_LineNo / 2;
                }
                else
                {
                    // With a single record and nCurLine past it, the new line goes before that
                    // record at half its LineNo.
                    if (lstData.Count == 1)
                    {
                        nNewLineNo = lstData[0].F12T_LineNo / 2;
                    }
                    else
                    {
                        // From the new-entry row, "above" means between the last two records, e.g.
                        // 200 and 300 give 250.
                        if (nCurLine == lstData.Count)       // 空白行の場合
                        {
                            nNewLineNo = (lstData[nCurLine - 1].F12T_LineNo + lstData[nCurLine - 2].F12T_LineNo) / 2;
                        }
                        else
                        {
                            nNewLineNo = (lstData[nCurLine].F12T_LineNo + lstData[nCurLine - 1].F12T_LineNo) / 2;
                        }
                    }
                }
            }
            else if (nNewLinePos == 1)
            {
                // Below (1) from the last record or the new-entry row: a paste (F7 with the input
                // bar visible and at least two records) takes the midpoint of the last two
                // LineNos, any other case takes the last LineNo plus 100.
                if (nCurLine >= lstData.Count - 1)       // 最終行場合
                {
                    if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible == true && lstData.Count > 1) // 貼り付けボタン
                    {
                        nNewLineNo = (lstData[lstData.Count - 1].F12T_LineNo + lstData[lstData.Count - 2].F12T_LineNo) / 2;
                    }
                    else
                    {
                        nNewLineNo = lstData[lstData.Count - 1].F12T_LineNo + 100;
                    }
                }
                else
                {
                    if (lstData.Count == 1)
                    {
                        nNewLineNo = lstData[0].F12T_LineNo + 100;
                    }
                    else
                    {
                        // For an inner row, a paste takes the midpoint with the row above and any
                        // other case the midpoint with the row below, e.g. rows 100, 200, 300 and
                        // nCurLine 1 give 150 for a paste and 250 otherwise.
                        if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible == true) // 貼り付けボタン
                        {
                            nNewLineNo = (lstData[nCurLine - 1].F12T_LineNo + lstData[nCurLine].F12T_LineNo) / 2;
                        }
                        else
                        {
                            nNewLineNo = (lstData[nCurLine].F12T_LineNo + lstData[nCurLine + 1].F12T_LineNo) / 2;
                        }
                    }
                }
            }
            else if (nNewLinePos == 0)
            {
                if (nCurLine <= 0)       // 最初行の場合
                {
                    nNewLineNo = 100;
                }
                else
                {
                    nNewLineNo = lstData[lstData.Count - 1].F12T_LineNo + 100;
                }
            }
            // Any nNewLinePos other than -1, 0 or 1 returns 0.
            return nNewLineNo;
        }

        /// <summary>
        /// Grdに新規行を追加
        /// </summary>
        /// <param name="objF12T"></param>
        /// <param name="nCurRow"></param>
        private void AddGrdNewRow(F12T objF12T, int nCurRow)
        {
            string strText0_1;
            // Writes objF12T into a grid row that must already exist at nCurRow, using the same
            // date trimming, zero-as-blank amount and font as DataToView.
            strText0_1 = Common.ConvertToDateTime(objF12T.F12T_Date.ToString(), Common.EDateType.EDateTypeSura, "/");
            if (strText0_1.Length > 3)
            {
                strText0_1 = strText0_1.Remove(strText0_1.Length - 3, 3);     // 文字列"/01"の文字を削除する
            }
            grdTWND.Rows[nCurRow].Cells[0].Value = strText0_1;
            grdTWND.Rows[nCurRow].Cells[0].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nCurRow].Cells[1].Value = objF12T.F12T_Kind;
            if (objF12T.F12T_Money != 0)
            {
                grdTWND.Rows[nCurRow].Cells[2].Value = string.Format("{0:N0}", objF12T.F12T_Money);
            }
            else
            {
                grdTWND.Rows[nCurRow].Cells[2].Value = string.Empty;
            }
            grdTWND.Rows[nCurRow].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Invalidate();   // ビューを再描画する

            // The record is inserted into lstData at the same index as its grid row, which keeps
            // grid rows and list entries aligned.
            lstData.Insert(nCurRow, objF12T);

            // ※カーソルを新規行に合わせた場合
            grdTWND.CurrentCell = grdTWND.Rows[nCurRow].Cells[0];
            // ※↑と↓どっちも新規行の場合、↓の方はスクロールの効果ある。
            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;  // Scrollしてカレント行を常に表示する

            // nGrdRowIdx follows the grid so later handlers work on the inserted row.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            Common.SetGridBackground(grdTWND,1);
            grdTWND.Update();
            grdTWND.Refresh();

            // The added amount is included in the running total and the label is refreshed.
            nTotalValue += objF12T.F12T_Money;
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

        }

        private void UpdateCurRowData(F12T objF12T)
        {
            // Overwrites the row at nGrdRowIdx in both the grid and lstData with objF12T.
            int nCurRow = nGrdRowIdx;
            string strText0_1;

            strText0_1 = Common.ConvertToDateTime(objF12T.F12T_Date.ToString(), Common.EDateType.EDateTypeSura, "/");
            if (strText0_1.Length > 3)
            {
                strText0_1 = strText0_1.Remove(strText0_1.Length - 3, 3);     // 文字列"/01"の文字を削除する
            }
            grdTWND.Rows[nCurRow].Cells[0].Value = strText0_1;
            grdTWND.Rows[nCurRow].Cells[0].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nCurRow].Cells[1].Value = objF12T.F12T_Kind;
            if (objF12T.F12T_Money != 0)
            {
                grdTWND.Rows[nCurRow].Cells[2].Value = string.Format("{0:N0}", objF12T.F12T_Money);
            }
            else
            {
                grdTWND.Rows[nCurRow].Cells[2].Value = string.Empty;
            }
            
            // The total is adjusted by the difference: the old amount is subtracted before the
            // entry is replaced and the new one added after, e.g. total 5,000 with 1,000 changed
            // to 1,500 gives 5,500.
            nTotalValue -= lstData[nGrdRowIdx].F12T_Money;
            lstData.RemoveAt(nCurRow);
            lstData.Insert(nCurRow, objF12T);
            nTotalValue += lstData[nGrdRowIdx].F12T_Money;

            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
            // Once the row is updated, the screen switches from the input panel back to display
            // mode.
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

        }

        private void SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode mode)
        {
            // Each mode changes only its own set of buttons and leaves all others as they are, so
            // the result depends on the order of calls; F10 is never touched here.
            switch (mode)
            {
                case UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode:   // セレクトのマスクモード（一番下の行）
                    btnF2Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode:   // セレクトのマスクモード解除
                    btnF2Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode:     // 入力中のマスクモード
                    btnF2Input.Enabled = false;
                    btnF1Input.Enabled = false;
                    btnF11Input.Enabled = false;
                    btnF12Input.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode:   // 入力中のマスクモード解除
                    btnF2Input.Enabled = true;
                    btnF1Input.Enabled = true;
                    btnF11Input.Enabled = true;
                    btnF12Input.Enabled = true;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:     // シフトキーマスクモード
                    btnF5Shift.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:   // シフトキーマスクモード解除
                    btnF5Shift.Enabled = true;
                    break;
                // Copy mode disables every display button except F1 and F5, and relabels F5 as
                // paste; grdTWND_SelectionChanged checks that caption to re-apply the mask.
                case UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:   // コピーのマスクモード
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Text = "貼り付け";
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    btnF8Disp.Enabled = false;
                    btnF9Disp.Enabled = false;
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode:   // コピーのマスクモード解除
                    btnF2Disp.Enabled = true;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Text = "コピー";
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;
                // Move mode works the same way but keeps F6, relabelled as paste, and disables F5.
                case UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode:   // 移動のマスクモード
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Text = "貼り付け";
                    btnF7Disp.Enabled = false;
                    btnF8Disp.Enabled = false;
                    btnF9Disp.Enabled = false;
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode:   // 移動のマスクモード解除
                    btnF2Disp.Enabled = true;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Text = "移動";
                    btnF7Disp.Enabled = true;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;
                // With no data only F1, F3, F8 and F12 stay enabled.
                case UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode:   // データ0件マスクモード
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
                case UtiwakeSho_Define.FuncBarMaskMode.MaskAll:     // すべてのマスクモード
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
                case UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode:     // すべてのマスクモード解除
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
            }
        }

        /// <summary>
        /// 画面のデータ格納する
        /// ※この機能は、S012のコピー、F012の移動、コピー貼り付け・移動貼り付けしたDataを画面のGRDに転送するのためにある。
        /// </summary>
        /// <param name="objData">データクラス</param>
        /// <param name="nCurRow">転送したい現在行</param>
        /// <param name="n014Result">0：上へコピー 1：下へコピー</param>
        private void GridPasteDataOfCopyRow(F12T objData, int nCurRow, int n014Result)
        {
            // Places a copied record above (0) or below (1) the current row and shows it in the
            // grid.
            int nNewLineNo = 0;
            if (n014Result == 0)
            {
                nNewLineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                nNewLineNo = GetNewLineNo(1, nCurRow);
            }
            // The first and last rows are not checked against neighbours, since lstData[nCurRow -
            // 1] or lstData[nCurRow + 1] would fall outside the list there.
            if (nCurRow == 0 || nCurRow == lstData.Count - 1)
            {
                objData.F12T_LineNo = nNewLineNo;
            }
            else if (nNewLineNo == lstData[nCurRow - 1].F12T_LineNo || nNewLineNo == lstData[nCurRow].F12T_LineNo ||
                     nNewLineNo == lstData[nCurRow + 1].F12T_LineNo)
            {
                objData.F12T_LineNo = 0;
            }
            else
            {
                objData.F12T_LineNo = nNewLineNo;
            }

            if (n014Result == 0)
            {
                // A blank grid row is inserted first, and AddGrdNewRow then fills it and inserts
                // the record into lstData at the same index.
                InsertGridNewRow(nCurRow);

                AddGrdNewRow(objData, nCurRow);
            }
            else if (n014Result == 1)
            {
                InsertGridNewRow(nCurRow + 1);

                AddGrdNewRow(objData, nCurRow + 1);
                nGrdRowIdx = grdTWND.CurrentRow.Index;

            }

            // The selection handler is called directly so the copy mask and the blink timer are
            // re-applied to the new layout.
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, null);    // コピーマスク or 移動マスク
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

        }

        /// <summary>
        /// 画面のデータ格納する
        /// ※この機能は、S012のコピー、F012の移動、コピー貼り付け・移動貼り付けしたDataを画面のGRDに転送するのためにある。
        /// </summary>
        /// <param name="objData">データクラス</param>
        /// <param name="nCurRow">転送したい現在行</param>
        /// <param name="n014Result">0：上へ移動 1：下へ移動</param>
        private void GridPasteDataOfMoveRow(F12T objData, int nCurRow, int n014Result)
        {
            // Like the copy paste, but the insert position also depends on where the target row
            // lies relative to the source row nCopyOrMoveRow.
            if (n014Result == 0)
            {
                objData.F12T_LineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                objData.F12T_LineNo = GetNewLineNo(1, nCurRow);
            }

            // Above the source row, the record goes at nCurRow or nCurRow + 1, as for a copy.
            if (nCurRow < nCopyOrMoveRow)
            {
                if (n014Result == 0)
                {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRow(objData, nCurRow);
                }
                else if (n014Result == 1)
                {
                    InsertGridNewRow(nCurRow + 1);
                    AddGrdNewRow(objData, nCurRow + 1);
                    nGrdRowIdx = grdTWND.CurrentRow.Index;

                }
            }

            // Below the source row, both insert positions are one lower (nCurRow - 1 or nCurRow);
            // when nCurRow equals nCopyOrMoveRow no row is inserted and only the LineNo is set.
            if (nCurRow > nCopyOrMoveRow)
            {
                if (n014Result == 0)
                {
                    InsertGridNewRow(nCurRow - 1);
                    AddGrdNewRow(objData, nCurRow - 1);
                }
                else if (n014Result == 1)
                {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRow(objData, nCurRow);
                }
            }

            grdTWND.ClearSelection();
            // Reselects the tracked row, then re-runs the selection handler so masks and timer
            // match the new state.
            SetSelectedRow(nGrdRowIdx);
            grdTWND_SelectionChanged(grdTWND, null);    // コピーマスク or 移動マスク

            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

        }

        /// <summary>
        /// Clamps the index to the last row, clears its first two cells and resets the amount
        /// cell's font, preparing the trailing new-entry row.
        /// </summary>
        private void SetGridNewRow(int nRowIdx)
        {
            if (nRowIdx >= grdTWND.RowCount - 1)
            {
                nRowIdx = grdTWND.RowCount - 1;
            }
            grdTWND.Rows[nRowIdx].Cells[0].Value = null;
            grdTWND.Rows[nRowIdx].Cells[1].Value = null;
            grdTWND.Rows[nRowIdx].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
        }
    }
}
