/*
 * Shows a list of F11T entries in the grid grdTWND and moves them to and from the input controls.
 * lstData is the in-memory list, and its indices line up with grid rows; one extra blank row after
 * the data serves as the new-entry row. nGrdRowIdx holds the row being worked on, and nTotalValue
 * holds the running money total shown in lblTotal. Entries flow from lstData into the grid, from a
 * grid row into the input controls, then through validation and back into an F11T object. That
 * object is either inserted at a row with a line number placed between its neighbours, or written
 * over the current row. When bR60301Format is set, a number column is added at index 2 and every
 * later column moves one place to the right.
 */
using AccOpt8BLL;
using AccOpt8DAL;
using System;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Properties;


namespace AccOpt8Main
{
    public partial class F11TWND : Form
    {
        #region データ表示　DataToView
        /// <summary>
        /// Dataの出力と表示 
        /// </summary>
        void DataToView()
        {
            // Fills every grid row from the matching lstData entry. It writes to Rows[i] without
            // adding rows, so the grid must already hold at least lstData.Count rows. Redraw stays
            // off while the cells are written, so the many cell updates are not painted one at a
            // time.
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            DGVEnhancer.SetRedraw(grdTWND, false);

            // Turns wrapping off so each row keeps the single fixed height set in the loop below.
            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            DGVEnhancer.BeginInit(grdTWND);
            grdTWND.AllowUserToAddRows = false;
            for (int i = 0; i < lstData.Count; i++)
            {
                // The row height follows the system font plus 6 pixels of padding. For example, a
                // font height of 12 gives rows 18 pixels high.
                grdTWND.Rows[i].Height = ADX8Dlg.objSysFont.Height + 6;

                // The two layouts write the same fields. This one includes F11T_Number in column
                // 2, so relation, money and deal move to columns 5, 6 and 7.
                if (bR60301Format)
                {
                    if (lstData[i].F11T_LastIndex)
                    {
                        // Column 0 is swapped between an image cell holding the check mark and an
                        // empty text cell, depending on F11T_LastIndex.
                        Common.SetGridCell(grdTWND.Rows[i], 0, new DataGridViewImageCell { Value = Resources.check });

                    }
                    else
                    {
                        Common.SetGridCell(grdTWND.Rows[i], 0, new DataGridViewTextBoxCell { Value = null });
                    }
                    grdTWND.Rows[i].Cells[1].Value = lstData[i].F11T_Kind;
                    grdTWND.Rows[i].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i].Cells[2].Value = lstData[i].F11T_Number;
                    grdTWND.Rows[i].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i].Cells[3].Value = lstData[i].F11T_Name;
                    grdTWND.Rows[i].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i].Cells[4].Value = lstData[i].F11T_Address;
                    grdTWND.Rows[i].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i].Cells[5].Value = lstData[i].F11T_Relate;
                    grdTWND.Rows[i].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // A zero amount shows as a blank cell. Any other amount is formatted with
                    // group separators and no decimals, so 1234567 shows as "1,234,567".
                    if (lstData[i].F11T_Money != 0.00M)
                    {
                        grdTWND.Rows[i].Cells[6].Value =
                            string.Format("{0:N0}", lstData[i].F11T_Money);
                    }
                    else
                    {
                        grdTWND.Rows[i].Cells[6].Value = string.Empty;
                    }
                    grdTWND.Rows[i].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                    grdTWND.Rows[i].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[i].Cells[7].Value = lstData[i].F11T_Deal;
                    grdTWND.Rows[i].Cells[7].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    // The layout without a number column puts kind, name, address, relation, money
                    // and deal in columns 1 to 6.
                    if (lstData[i].F11T_LastIndex)
                    {
                        Common.SetGridCell(grdTWND.Rows[i], 0, new DataGridViewImageCell { Value = Resources.check });

                    }
                    else
                    {
                        Common.SetGridCell(grdTWND.Rows[i], 0, new DataGridViewTextBoxCell { Value = null });
                    }
                    grdTWND.Rows[i].Cells[1].Value = lstData[i].F11T_Kind;
                    grdTWND.Rows[i].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i].Cells[2].Value = lstData[i].F11T_Name;
                    grdTWND.Rows[i].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i].Cells[3].Value = lstData[i].F11T_Address;
                    grdTWND.Rows[i].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i].Cells[4].Value = lstData[i].F11T_Relate;
                    grdTWND.Rows[i].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    if (lstData[i].F11T_Money != 0.00M)
                    {
                        grdTWND.Rows[i].Cells[5].Value =
                            string.Format("{0:N0}", lstData[i].F11T_Money);
                    }
                    else
                    {
                        grdTWND.Rows[i].Cells[5].Value = string.Empty;
                    }
                    grdTWND.Rows[i].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                    grdTWND.Rows[i].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[i].Cells[6].Value = lstData[i].F11T_Deal;
                    grdTWND.Rows[i].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                // Adds to the existing value and does not reset it, so the total is right only if
                // nTotalValue starts at zero before this method runs.
                nTotalValue += lstData[i].F11T_Money;
            }

            // Adds the trailing blank row only when the grid holds exactly the data rows, so
            // calling this again does not stack extra blank rows.
            if (grdTWND.Rows.Count == lstData.Count)
            {
                grdTWND.Rows.Add();
            }

            // The blank row comes right after the data. With 3 entries it is row 3.
            int nCurRow = lstData.Count;
            SetGridNewRow(nCurRow);

            DGVEnhancer.SetRedraw(grdTWND, true);
            DGVEnhancer.EndInit(grdTWND);
            Common.SetGridBackground(grdTWND, 1);

            // Runs after the grid is redrawn so the input controls can be sized against the final
            // grid layout.
            InputControls_SizeChange();
        }
        #endregion

        #region grdTWND.SelectionChanged
        /// <summary>
        /// grdTWND.SelectionChanged
        /// 　データグリッドビュー・セレクションチェンジ
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            // Uses the tracked nGrdRowIdx rather than grdTWND.CurrentRow. Any code that moves the
            // selection must update nGrdRowIdx first.
            int nCurRow = nGrdRowIdx;
            //下線
            SetSelectedRow(nCurRow);
            //内訳がないときのマスク処理
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }

            // A row index equal to or past lstData.Count is the trailing blank row. No existing
            // entry is selected, so the selection-dependent functions are masked.
            if (!(nCurRow < lstData.Count))
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            else
            {
                // F9 and F11 are switched back on here because another path may have disabled them
                // while no data row was selected.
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

            // A button caption of "貼り付け" means a copy (F5) or a move (F6) is waiting to be pasted.
            // Masking is then narrowed to suit that operation.
            if (btnF5Disp.Text.Equals("貼り付け"))
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
            }

            if (btnF6Disp.Text.Equals("貼り付け"))
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
            }

            // While a copy or move is pending, Dotimer runs. It stops as soon as the flag clears,
            // so the timer runs only during the pending state.
            if (bCopyOrMove)
            {
                Dotimer.Enabled = true;
                Dotimer.Start();
            }
            else
            {
                Dotimer.Stop();
                Dotimer.Enabled = false;
            }
        }
        #endregion

        #region 入力コントロールに値を設定	SetCurRowInputData
        /// <summary>
        /// 入力コントロールに値を設定する
        /// </summary>
        /// <param name="nCurRow">Int32：指定行</param>
        private void SetCurRowInputData(int nCurRow)
        {
            // Loads the entry at nCurRow into the input controls. Any row past the data, such as
            // the trailing blank row, clears the controls instead through InitInputData.
            if (nCurRow < lstData.Count)
            {
                bool bIndex = lstData[nCurRow].F11T_LastIndex;

                if (bIndex)
                {
                    // The picture box image and bHokaCheck are set together so the visible check
                    // and the flag stay in agreement.
                    ptbxHoka.Image = Resources.check;
                    bHokaCheck = true;
                }
                else
                {
                    ptbxHoka.Image = null;
                    bHokaCheck = false;
                }

                // Combo0 gets focus before its selection is set, so editing starts at the kind
                // field.
                Combo0.Focus();

                if (string.IsNullOrEmpty(lstData[nCurRow].F11T_Kind))
                {
                    // An empty kind selects item 0 rather than leaving the combo without a
                    // selection.
                    Combo0.SelectedIndex = 0;
                }
                else
                {
                    // When the stored kind is no longer in the list, FindStringExact returns -1.
                    // Common.InsertOldCbxData then rebuilds the data source with that value, so
                    // the old value can still be shown.
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F11T_Kind);
                    if (Combo0.SelectedIndex == -1)
                    {
                        Combo0.DataSource = Common.InsertOldCbxData(nCbxKindID, lstData[nCurRow].F11T_Kind);
                        // After the rebuild, the second-to-last item is selected. For example,
                        // with 6 items, index 4 is selected.
                        Combo0.SelectedIndex = Combo0.Items.Count - 2; //최초의 행은 선택되지 않아서 -1로 하지 않았음.
                    }

                    // Both the current and last kind are set to the loaded value, so a comparison
                    // of the two right after loading finds no change.
                    strCurrentCbxKindData = lstData[nCurRow].F11T_Kind;
                    strLastCbxKindData = lstData[nCurRow].F11T_Kind;
                }

                if (bR60301Format)
                {
                    // The number field is filled only in the number layout. In the other layout,
                    // imText3 keeps whatever it held before.
                    imText3.Text = string.IsNullOrEmpty(lstData[nCurRow].F11T_Number) ? null : lstData[nCurRow].F11T_Number.TrimEnd();
                }
                // Empty values become null and other values lose trailing spaces, so padded stored
                // text does not show as extra blanks in the editor.
                imText0.Text = string.IsNullOrEmpty(lstData[nCurRow].F11T_Name) ? null : lstData[nCurRow].F11T_Name.TrimEnd();
                imText1.Text = string.IsNullOrEmpty(lstData[nCurRow].F11T_Address) ? null : lstData[nCurRow].F11T_Address.TrimEnd();

                if (string.IsNullOrEmpty(lstData[nCurRow].F11T_Relate))
                {
                    Combo1.SelectedIndex = 0;
                }
                else
                {
                    // The relation combo follows the same rule as the kind combo: an exact match,
                    // or a rebuilt list with the old value selected at Count - 2.
                    Combo1.SelectedIndex = Combo1.FindStringExact(lstData[nCurRow].F11T_Relate);

                    if (Combo1.SelectedIndex == -1)
                    {
                        Combo1.DataSource = Common.InsertOldCbxData(nCbxRelateID, lstData[nCurRow].F11T_Relate);
                        Combo1.SelectedIndex = Combo1.Items.Count - 2;
                    }

                    strCurrentCbxRelateData = lstData[nCurRow].F11T_Relate;
                    strLastCbxRelateData = lstData[nCurRow].F11T_Relate;
                }
                // The amount is written without group separators, so 1500 appears as "1500".
                // Readers of cTxtMoney strip commas before converting.
                cTxtMoney.Text = lstData[nCurRow].F11T_Money.ToString();
                imText2.Text = string.IsNullOrEmpty(lstData[nCurRow].F11T_Deal) ? null : lstData[nCurRow].F11T_Deal.TrimEnd();
            }
            else
            {
                InitInputData();
            }
        }
        #endregion

        #region データグリッドビューのダブルクリック
        /// <summary>
        /// データグリッドビューのダブルクリック
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.Windows.Forms.MouseEventArgs</param>
        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
           // A double click is turned into an Enter keystroke for the focused control. It then
           // follows the same path as pressing Enter on the grid.
           SendKeys.Send("{ENTER}");
        }
        #endregion

        #region グリッドから行を削除
        /// <summary>
        /// グリッドから行を削除
        /// </summary>
        /// <param name="nCurIdx">Int32</param>
        private void DeleteGridData(int nCurIdx)
        {
            // A negative index is raised to 0, so the first entry is deleted when no row is
            // current.
            if (nCurIdx < 0)
            {
                nCurIdx = 0;
            }

            // The stored record is found by the document number, the Utiwake ID and the line
            // number. lstData itself is left unchanged here.
            F11T_BLL.DeleteByLineNo(lstData[nCurIdx].F11T_KDAT_No, lstData[nCurIdx].F11T_KUIT_UtiwakeID, lstData[nCurIdx].F11T_LineNo);

            for (int i = 0; i < 1; i++)
            {
                // Removes the grid row at the same index as the entry just deleted.
                grdTWND.Rows.RemoveAt(nCurIdx);
            }

            // When the index equals lstData.Count, the selection is moved to the last data row.
            if (nCurIdx == lstData.Count)
            {
                SetSelectedRow(lstData.Count - 1);
            }
        }
        #endregion

        #region 入力内容のチェック　Check_Input_Data
        /// <summary>
        ///　入力内容のチェック
        /// </summary>
        /// <returns>$bool</returns>
        private bool CheckInputData()
        {
            // bCheckInputval starts true, meaning every field is empty. Any field with content
            // sets it to false.
            bool bCheckInputval = true;
            string strMoney = string.Empty;

            if (!string.IsNullOrEmpty(Combo0.Text.Trim()))
            {
                bCheckInputval = false;
            }

            if (bR60301Format)
            {
                if (!string.IsNullOrEmpty(imText3.Text.Trim()))
                {
                    bCheckInputval = false;
                }
            }

            if (!string.IsNullOrEmpty(imText0.Text.Trim()))
            {
                bCheckInputval = false;
            }

            if (!string.IsNullOrEmpty(imText1.Text.Trim()))
            {
                bCheckInputval = false;
            }

            if (!string.IsNullOrEmpty(Combo1.Text.Trim()))
            {
                bCheckInputval = false;
            }

            // The amount is converted after the commas are removed, so cTxtMoney must hold an
            // integer such as "12,000". Empty or non-numeric text makes Convert.ToInt64 throw.
            if ((Convert.ToInt64(cTxtMoney.Text.Replace(",",string.Empty)) != 0))
            {
                bCheckInputval = false;
            }

            if (!string.IsNullOrEmpty(imText2.Text.Trim()))
            {
                bCheckInputval = false;
            }

            if (!string.IsNullOrEmpty(Combo1.Text.Trim()))
            {
                bCheckInputval = false;
            }
            // When every field is empty, the user confirms a blank row, with No as the default
            // button. Yes goes on to the later checks, and No returns false with focus on Combo0.
            if (bCheckInputval)
            {
                DialogResult result = MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                // imText2 is cleared whatever the answer is, before the result is tested.
                imText2.Text = string.Empty;
                if (result == DialogResult.No)
                {
                    Combo0.Focus();
                    return false;
                }
            }
            // Checks the registration number only in the number layout and only when one was
            // typed. The decision depends on its length and whether the first character is 'T'.
            if (bR60301Format && imText3.Text.Length > 0)
            {

                // Fewer than 13 characters is always rejected with the digit-count warning.
                if (imText3.Text.Length < 13)
                {

                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    imText3.Focus();
                    return false;
                }
                else if (imText3.Text.Length == 13 && imText3.Text[0] == 'T')
                {
                    // "T" followed by 12 characters is 13 long. It fails on digit count, because a
                    // T-prefixed number must be 14 characters long.
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    imText3.Focus();
                    return false;
                }
                else if (imText3.Text.Length == 13 && !(imText3.Text[0] == 'T'))
                {
                    // 13 characters without a leading 'T' are validated by
                    // Common.CheckHojinNumber.
                    if (!Common.CheckHojinNumber(imText3.Text))
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        imText3.Focus();
                        return false;
                    }
                }
                else if (imText3.Text.Length == 14 && imText3.Text[0] == 'T')
                {
                    // 14 characters beginning with 'T' are validated by Common.CheckInvoiceNumber.
                    // For example, "T" plus 13 digits reaches this branch.
                    if (!Common.CheckInvoiceNumber(imText3.Text))
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        imText3.Focus();
                        return false;
                    }
                }
                else
                {
                    // Every other form reaches this branch, such as 14 characters without a 'T' or
                    // any length over 14.
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    imText3.Focus();
                    return false;
                }

            }
            // The length limit applies to the amount after commas are removed, so
            // "123,456,789,012" becomes 12 characters and is rejected. A minus sign also counts
            // toward the 11.
            strMoney = cTxtMoney.Text.Replace(",", string.Empty);
            if (strMoney.Length > 11)
            {
               MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
               // On rejection the field is reset to "0", so the next conversion of cTxtMoney still
               // gets a valid number.
               cTxtMoney.Text = "0";
               cTxtMoney.Focus();
               return false;
            }

            return true;
        }
        #endregion

        #region テキストボックスからＤＡＴＡ取得　Get_T_Input_Data

        /// <summary>
        ///　テキストボックスからＤＡＴＡ取得
        /// </summary>
        /// <returns>F11T</returns>
        private F11T GetTInputData()
        {
            // Builds a new F11T from the input controls. The document number and Utiwake ID come
            // from ADX8Dlg, not from the edited row.
            F11T objF11T = new F11T();

            objF11T.F11T_KDAT_No = ADX8Dlg.nKDATNo;
            objF11T.F11T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID;
            // LastIndex is read from whether ptbxHoka shows an image, not from bHokaCheck.
            if (ptbxHoka.Image == null)
            {
                objF11T.F11T_LastIndex = false;
            }
            else
            {
                objF11T.F11T_LastIndex = true;
            }

            objF11T.F11T_Kind = Combo0.Text;
            if (bR60301Format)
            {
                // Tabs, line feeds and carriage returns are removed and trailing spaces trimmed.
                // Pasted multi-line text therefore becomes one line, which keeps each grid cell to
                // a single line.
                objF11T.F11T_Number = imText3.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            }
            else
            {
                objF11T.F11T_Number = string.Empty;
            }
                objF11T.F11T_Name = imText0.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            objF11T.F11T_Address = imText1.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            // Commas are removed before Convert.ToDecimal, so "1,500" is stored as 1500. Text that
            // is not numeric throws here.
            objF11T.F11T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty));
            objF11T.F11T_Relate = Combo1.Text;
            objF11T.F11T_Deal = imText2.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();


            // F11T_LineNo is not assigned here. The caller sets the line number, for example from
            // GetNewLineNo.
            return objF11T;
        }
        #endregion

        #region 下線を表示し、フォーカスを当てる
        /// <summary>
        /// 下線を表示し、フォーカスを当てる
        /// </summary>
        /// <param name="nBeforeCurrentRowIndex">Int32</param>
        private void ShowFocusedRows(int nBeforeCurrentRowIndex)
        {
            // Works only while the input function bar is visible. The current cell is first moved
            // to the next row, or cleared on the last row, and then set back to the target row.
            // This makes the final assignment a real change of current cell, so the grid raises
            // its selection events for the target row.
            if (pnFunctionBarInput.Visible)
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
        #endregion

        #region 新規行の行番号を取得	Get_New_Line_No
        /// <summary>
        /// 新規行の行番号を取得
        /// </summary>
        /// <param name="nNewLinePos">Int32</param>
        /// <param name="nCurLine">Int32</param>
        /// <returns>Int32</returns>
        private int GetNewLineNo(int nNewLinePos, int nCurLine)
        {
            // Line numbers are spaced 100 apart when appended. An insert takes the integer
            // midpoint of its neighbours, so a new entry sorts between them without renumbering
            // the rest.
            int nLineNo = 0;

            // The current line is limited to the range 0 to lstData.Count. For example, -1 becomes
            // 0, and 7 with 5 entries becomes 5.
            if (nCurLine <= 0)
            {
                //　カレント行が未設定の場合
                nCurLine = 0;
            }
            else if (nCurLine >= lstData.Count)
            {
                //　カレント行が最大行以上の場合
                nCurLine = lstData.Count;
            }

            // Any nNewLinePos other than -1, 1 or 0 leaves the result at 0.
            switch (nNewLinePos)
            {
                //-1：前に挿入(F5), 1:後ろに挿入(F6), 0:最終行に追加   
                case -1:
                    // Inserting before the first row halves its number, so a first line of 100
                    // gives 50.
                    if (nCurLine <= 0)
                    {
                        nLineNo = lstData[nCurLine].F11T_LineNo / 2;
                    }
                    else
                    {
                        //（F5）前　に　挿入
                        if (lstData.Count == 1)
                        {
                            //　表示行が　１　行のみの場合
                            nLineNo = lstData[0].F11T_LineNo / 2;
                        }
                        else
                        {
                            //　最　終　行の場合
                            if (nCurLine == lstData.Count)
                            {
                                nLineNo = (lstData[nCurLine - 1].F11T_LineNo + lstData[nCurLine - 2].F11T_LineNo) / 2;
                            }
                            else
                            {
                                nLineNo = (lstData[nCurLine].F11T_LineNo + lstData[nCurLine - 1].F11T_LineNo) / 2;
                            }
                        }
                    }
                    break;
                case 1:
                    //（F6）後ろ　に　挿　入
                    if (nCurLine >= lstData.Count - 1)
                    {
                        // When F7 was the last focused button with the input bar visible and at
                        // least two entries exist, the number goes between the last two entries
                        // instead of after them.
                        if (strLastFocusButton.Equals(btnF7Disp.Name) && pnFunctionBarInput.Visible && lstData.Count > 1)
                        {
                            nLineNo = (lstData[lstData.Count - 1].F11T_LineNo + lstData[lstData.Count - 2].F11T_LineNo) / 2;
                        }
                        else
                        {
                            // For example, a last line of 300 gives 400.
                            nLineNo = lstData[lstData.Count - 1].F11T_LineNo + 100;
                        }

                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            //　表示行が　１　行のみの場合
                            nLineNo = lstData[0].F11T_LineNo + 100;
                        }
                        else
                        {
                            // The same F7 rule in the middle of the list places the number between
                            // the previous and current rows.
                            if (strLastFocusButton.Equals(btnF7Disp.Name) && pnFunctionBarInput.Visible && nCurLine > 0)
                            {
                                nLineNo = (lstData[nCurLine - 1].F11T_LineNo + lstData[nCurLine].F11T_LineNo) / 2;
                            }
                            else
                            {
                                nLineNo = (lstData[nCurLine].F11T_LineNo + lstData[nCurLine + 1].F11T_LineNo) / 2;
                            }
                        }
                    }
                    break;
                case 0:
                    //（F10）最　終　行　に　追　加
                    if (nCurLine <= 0)
                    {
                        // A current line of 0 or less gives 100. Any other value gives the last
                        // line number plus 100.
                        nLineNo = 100;
                    }
                    else
                    {
                        nLineNo = lstData[lstData.Count - 1].F11T_LineNo + 100;
                    }
                    break;
            }

            return nLineNo;
        }
        #endregion

        #region グリッドの現在行に新規データを更新する	Add_Grd_New_Row
        /// <summary>
        /// グリッドの現在行に新規データを更新する
        /// </summary>
        /// <param name="objF11T">F11T</param>
        /// <param name="nCurRow">Int32</param>
        private void AddGrdNewRow(F11T objF11T, int nCurRow)
        {
            // Writes objF11T into an existing grid row at nCurRow, then inserts it into lstData at
            // the same index so list and grid positions stay matched. The row must already exist,
            // such as the trailing blank row.
            nGrdRowIdx = nCurRow;

            if (bR60301Format)
            {
                if (objF11T.F11T_LastIndex)
                {
                    Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell { Value = Resources.check });
                }
                else
                {
                    Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell { Value = null });
                }
                grdTWND.Rows[nCurRow].Cells[1].Value = objF11T.F11T_Kind;
                grdTWND.Rows[nCurRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[2].Value = objF11T.F11T_Number;
                grdTWND.Rows[nCurRow].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[3].Value = objF11T.F11T_Name;
                grdTWND.Rows[nCurRow].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[4].Value = objF11T.F11T_Address;
                grdTWND.Rows[nCurRow].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[5].Value = objF11T.F11T_Relate;
                grdTWND.Rows[nCurRow].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                if (objF11T.F11T_Money != 0.00M)
                {
                    grdTWND.Rows[nCurRow].Cells[6].Value =
                        string.Format("{0:N0}", objF11T.F11T_Money);
                }
                else
                {
                    grdTWND.Rows[nCurRow].Cells[6].Value = string.Empty;
                }
                grdTWND.Rows[nCurRow].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nCurRow].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[nCurRow].Cells[7].Value = objF11T.F11T_Deal;
                grdTWND.Rows[nCurRow].Cells[7].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                if (objF11T.F11T_LastIndex)
                {
                    Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell { Value = Resources.check });
                }
                else
                {
                    Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell { Value = null });
                }
                grdTWND.Rows[nCurRow].Cells[1].Value = objF11T.F11T_Kind;
                grdTWND.Rows[nCurRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[2].Value = objF11T.F11T_Name;
                grdTWND.Rows[nCurRow].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[3].Value = objF11T.F11T_Address;
                grdTWND.Rows[nCurRow].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[4].Value = objF11T.F11T_Relate;
                grdTWND.Rows[nCurRow].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                if (objF11T.F11T_Money != 0.00M)
                {
                    grdTWND.Rows[nCurRow].Cells[5].Value =
                        string.Format("{0:N0}", objF11T.F11T_Money);
                }
                else
                {
                    grdTWND.Rows[nCurRow].Cells[5].Value = string.Empty;
                }
                grdTWND.Rows[nCurRow].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nCurRow].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[nCurRow].Cells[6].Value = objF11T.F11T_Deal;
                grdTWND.Rows[nCurRow].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }

            // lstData is updated before the current cell moves. The selection handler compares
            // nGrdRowIdx with lstData.Count, so it must see the new row as a data row.
            grdTWND.Invalidate();
            lstData.Insert(nCurRow, objF11T);
            grdTWND.CurrentCell = grdTWND.Rows[nCurRow].Cells[0];
            // Scrolls the new row to the top of the visible area. This relies on the newly set
            // current row also being the first selected row.
            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
            // nGrdRowIdx is read back from the grid so it matches the row the grid actually made
            // current.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            Common.SetGridBackground(grdTWND, 1);

            //　グリッド再描画
            grdTWND.Update();
            grdTWND.Refresh();
            // Only the new amount is added, because no earlier entry is replaced. The label uses
            // the same group-separated format as the money column.
            nTotalValue += objF11T.F11T_Money;
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

        }
        #endregion

        #region グリッドの現在行の更新する
        /// <summary>
        /// グリッドの現在行の更新する
        /// </summary>
        /// <param name="objF11T">F11T</param>
        private void UpdateCurRowData(F11T objF11T)
        {
            // Overwrites the grid row and the lstData entry at nGrdRowIdx with objF11T and updates
            // the total by the difference in amounts. Unlike AddGrdNewRow, it changes neither the
            // list length nor the selection.
            int nCurRow = nGrdRowIdx;

            if (bR60301Format)
            {
                if (objF11T.F11T_LastIndex)
                {
                    Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell { Value = Resources.check });
                }
                else
                {
                    // The cleared check cell here holds an empty string. DataToView and
                    // AddGrdNewRow use null.
                    Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell { Value = string.Empty });
                }
                grdTWND.Rows[nCurRow].Cells[1].Value = objF11T.F11T_Kind;
                grdTWND.Rows[nCurRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[2].Value = objF11T.F11T_Number;
                grdTWND.Rows[nCurRow].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[3].Value = objF11T.F11T_Name;
                grdTWND.Rows[nCurRow].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[4].Value = objF11T.F11T_Address;
                grdTWND.Rows[nCurRow].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[5].Value = objF11T.F11T_Relate;
                grdTWND.Rows[nCurRow].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                if (objF11T.F11T_Money != 0.00M)
                {
                    grdTWND.Rows[nCurRow].Cells[6].Value =
                        string.Format("{0:N0}", objF11T.F11T_Money);
                }
                else
                {
                    grdTWND.Rows[nCurRow].Cells[6].Value = string.Empty;
                }
                grdTWND.Rows[nCurRow].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nCurRow].Cells[7].Value = objF11T.F11T_Deal;
                grdTWND.Rows[nCurRow].Cells[7].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                if (objF11T.F11T_LastIndex)
                {
                    Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell { Value = Resources.check });
                }
                else
                {
                    Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell { Value = string.Empty });
                }
                grdTWND.Rows[nCurRow].Cells[1].Value = objF11T.F11T_Kind;
                grdTWND.Rows[nCurRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[2].Value = objF11T.F11T_Name;
                grdTWND.Rows[nCurRow].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[3].Value = objF11T.F11T_Address;
                grdTWND.Rows[nCurRow].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[4].Value = objF11T.F11T_Relate;
                grdTWND.Rows[nCurRow].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                if (objF11T.F11T_Money != 0.00M)
                {
                    grdTWND.Rows[nCurRow].Cells[5].Value =
                        string.Format("{0:N0}", objF11T.F11T_Money);
                }
                else
                {
                    grdTWND.Rows[nCurRow].Cells[5].Value = string.Empty;
                }
                grdTWND.Rows[nCurRow].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nCurRow].Cells[6].Value = objF11T.F11T_Deal;
                grdTWND.Rows[nCurRow].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            // The old amount is subtracted before the entry is replaced and the new one added
            // afterward. With a total of 10,000, an old amount of 3,000 and a new amount of 5,000,
            // the total becomes 12,000.
            nTotalValue -= lstData[nGrdRowIdx].F11T_Money;
            lstData.RemoveAt(nCurRow);
            lstData.Insert(nCurRow, objF11T);
            nTotalValue += lstData[nGrdRowIdx].F11T_Money;
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
            // Common.SetDispMode runs last, after the grid, list and total are updated, and
            // receives the input frame, the three function bars, the main frame, the grid, lblF1
            // and the total frame.
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
        }
        #endregion
    }
}
