/*
 * Shows a list of F04T records in the grid grdTWND and edits one record at a time in an input
 * area. DataToView fills grid rows from lstData and adds to the running total nTotalValue.
 * Selecting a row sets the function-bar masks and copy/move timer; SetCurRowInputData loads that
 * row into the input controls. CheckInputData validates the input, GetTInputData builds an F04T
 * from it, and AddGrdNewRow or UpdateCurRowData writes it to the grid and lstData while adjusting
 * nTotalValue and lblTotal. Grid rows and lstData share indexes, with one extra grid row past the
 * data used for new entry. When bR60301Format is true, a number column sits at index 2 and every
 * later column moves right by one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using AccOpt8Main.Properties;
using PelteTo;

namespace AccOpt8Main
{
    /// <summary>
    /// F04Tフォームクラス
    /// </summary>
    public partial class F04TWND
    {
        #region "Event"

        /// <summary>
        /// データ->画面
        /// </summary>
        private void DataToView()
        {
            // nRow indexes lstData and the grid rows together, so grdTWND must already hold at
            // least lstData.Count rows; the loop only fills existing rows and never adds them.
            int nRow = 0;
            
            // Double buffering is on and redraw is off while every cell is written; redraw and
            // init are restored near the end of the method.
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            DGVEnhancer.SetRedraw(grdTWND, false);
            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            DGVEnhancer.BeginInit(grdTWND);

            // With the grid's built-in add-row off, the trailing entry row exists only because it
            // is added explicitly after the loop.
            grdTWND.AllowUserToAddRows = false;
            for (nRow = 0; nRow < lstData.Count; nRow++)
            {
                // Row height follows the shared system font plus 6 pixels, e.g. a font height of
                // 12 gives rows 18 pixels high.
                grdTWND.Rows[nRow].Height = ADX8Dlg.objSysFont.Height + 6;
                // With the number layout, columns are mark, kind, number, name, address, relate,
                // money, deal (0 to 7); otherwise number is absent and the rest shift left (0 to
                // 6).
                if (bR60301Format)
                {
                    if (lstData[nRow].F04T_LastIndex == true)
                    {
                        // Column 0 is swapped for an image cell showing the check resource when
                        // F04T_LastIndex is true.
                        Common.SetGridCell(grdTWND.Rows[nRow], 0, new DataGridViewImageCell { Value = Resources.check });
                    }
                    else
                    {
                        // Rows without the flag get a text cell with no value, so the column shows
                        // nothing for them.
                        Common.SetGridCell(grdTWND.Rows[nRow], 0, new DataGridViewTextBoxCell { Value = null });
                    }
                    
                    grdTWND.Rows[nRow].Cells[1].Value = lstData[nRow].F04T_Kind;
                    //グリッドセル配置左揃え
                    grdTWND.Rows[nRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[nRow].Cells[2].Value = lstData[nRow].F04T_Number;
                    //グリッドセル配置左揃え
                    grdTWND.Rows[nRow].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[nRow].Cells[3].Value = lstData[nRow].F04T_Name;
                    //グリッドセル配置左揃え
                    grdTWND.Rows[nRow].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[nRow].Cells[4].Value = lstData[nRow].F04T_Address;
                    //グリッドセル配置左揃え
                    grdTWND.Rows[nRow].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[nRow].Cells[5].Value = lstData[nRow].F04T_Relate;
                    //グリッドセル配置左揃え
                    grdTWND.Rows[nRow].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    //金額がゼロの場合は空白とする
                    if (lstData[nRow].F04T_Money != decimal.Zero)
                    {
                        // N0 adds group separators and no decimals, e.g. 1234567 becomes
                        // "1,234,567" under a comma-grouping culture.
                        grdTWND.Rows[nRow].Cells[6].Value = string.Format("{0:N0}", lstData[nRow].F04T_Money);
                    }
                    else
                    {
                        // A zero amount is shown as blank, so a blank money cell in the grid means
                        // zero, not missing data.
                        grdTWND.Rows[nRow].Cells[6].Value = string.Empty;
                    }

                    // The money column gets a fixed 9-point font, set cell by cell rather than
                    // through the column style.
                    grdTWND.Rows[nRow].Cells[6].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);
                    //グリッドセル配置右揃え
                    grdTWND.Rows[nRow].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[nRow].Cells[7].Value = lstData[nRow].F04T_Deal;
                    //グリッドセル配置左揃え
                    grdTWND.Rows[nRow].Cells[7].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    if (lstData[nRow].F04T_LastIndex == true)
                    {
                        Common.SetGridCell(grdTWND.Rows[nRow], 0, new DataGridViewImageCell { Value = Resources.check });
                    }
                    else
                    {
                        Common.SetGridCell(grdTWND.Rows[nRow], 0, new DataGridViewTextBoxCell { Value = null });
                    }

                    grdTWND.Rows[nRow].Cells[1].Value = lstData[nRow].F04T_Kind;
                    //グリッドセル配置左揃え
                    grdTWND.Rows[nRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // In this layout name is in column 2 because the number column does not exist.
                    grdTWND.Rows[nRow].Cells[2].Value = lstData[nRow].F04T_Name;
                    //グリッドセル配置左揃え
                    grdTWND.Rows[nRow].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[nRow].Cells[3].Value = lstData[nRow].F04T_Address;
                    //グリッドセル配置左揃え
                    grdTWND.Rows[nRow].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[nRow].Cells[4].Value = lstData[nRow].F04T_Relate;
                    //グリッドセル配置左揃え
                    grdTWND.Rows[nRow].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    //金額がゼロの場合は空白とする
                    if (lstData[nRow].F04T_Money != decimal.Zero)
                    {
                        // Same N0 formatting as the number layout, written one column further
                        // left.
                        grdTWND.Rows[nRow].Cells[5].Value = string.Format("{0:N0}", lstData[nRow].F04T_Money);
                    }
                    else
                    {
                        grdTWND.Rows[nRow].Cells[5].Value = string.Empty;
                    }

                    grdTWND.Rows[nRow].Cells[5].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);
                    //グリッドセル配置右揃え
                    grdTWND.Rows[nRow].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[nRow].Cells[6].Value = lstData[nRow].F04T_Deal;
                    //グリッドセル配置左揃え
                    grdTWND.Rows[nRow].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                // Every row's amount, including zeros shown as blank, adds to nTotalValue; the
                // method does not reset it first, so the result builds on whatever the field held
                // before the call.
                nTotalValue = (nTotalValue + lstData[nRow].F04T_Money);
            }
            // The blank entry row is added only when the grid holds exactly as many rows as data;
            // if it is already there, no second one is added.
            if (grdTWND.Rows.Count == lstData.Count)
            {
                grdTWND.Rows.Add();
            }
            // lstData.Count is the index of that trailing entry row.
            SetGridNewRow(lstData.Count);
            // Redraw is switched back on before EndInit, which ends the batch begun before the
            // loop.
            DGVEnhancer.SetRedraw(grdTWND, true);
            DGVEnhancer.EndInit(grdTWND);
            Common.SetGridBackground (grdTWND, 1);
            InputControls_SizeChange();
        }

        /// <summary>
        /// grdTWND選択行変化時処理
        /// </summary>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            //************現在の選択行位置
            int nCurIdx = nGrdRowIdx;
            // The handler works from the stored nGrdRowIdx rather than reading the grid's current
            // row.
            SetSelectedRow(nCurIdx);

            //************選択行インデクスいじらないこと
            if (0 == lstData.Count)
            {
                //データ抹消モード
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                // Masks are applied in sequence: data-present versus empty first, then new-row
                // versus existing row, then the paste modes, so the paste masks are the last ones
                // set.
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }
            
            // An index at or past lstData.Count means the trailing entry row, which has no record
            // behind it.
            if (nCurIdx >= lstData.Count)
            {
                //消込登録行(新規作成モード)
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            else
            {
                // F9 and F11 are re-enabled whenever an existing record is selected, undoing any
                // earlier disabling.
                if (!btnF9Disp.Enabled)
                {
                    btnF9Disp.Enabled = true;
                }

                if (!btnF11Disp.Enabled)
                {
                    btnF11Disp.Enabled = true;
                }
                
                //既存登録データを選択したら
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }

            // The F5 caption reading 貼り付け is the signal that a copy is pending; F6 plays the same
            // role for a move, so changing these captions changes this logic.
            if (btnF5Disp.Text.Equals("貼り付け"))
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
            }

            if (btnF6Disp.Text.Equals("貼り付け"))
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
            }

            // Dotimer runs only while bCopyOrMove is set; otherwise it is both stopped and
            // disabled.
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

        /// <summary>
        /// 選択行にて入力エリアにデータを表示する
        /// </summary>
        /// <param name="nCurRow"></param>
        private void SetCurRowInputData(int nCurRow)
        {
            // Rows past the data, such as the entry row, fall through to clearing the input area.
            if ((nCurRow < lstData.Count))
            {
                // The picture box image and bHokaCheck are set together so the check state and its
                // display stay in step.
                if (lstData[nCurRow].F04T_LastIndex)
                {
                    ptbxHoka.Image = Resources.check;
                    bHokaCheck = true;
                }
                else
                {
                    ptbxHoka.Image = null;
                    bHokaCheck = false;
                }

                // Combo0 takes focus before its selection is set.
                Combo0.Focus();
                if (string.IsNullOrEmpty(lstData[nCurRow].F04T_Kind))
                {
                    // An empty kind selects the first list item.
                    Combo0.SelectedIndex = 0;
                }
                else
                {
                    // FindStringExact gives -1 when the stored text is not in the current list.
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F04T_Kind);
                    if (Combo0.SelectedIndex == -1)
                    {
                        // When the stored kind is missing, a new data source from InsertOldCbxData
                        // is bound and index Count - 2 is selected (e.g. 3 when the new source
                        // holds 5 items); this relies on that method placing the stored value
                        // there.
                        Combo0.DataSource = Common.InsertOldCbxData(nCbxKindID, lstData[nCurRow].F04T_Kind);
                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }
                    // Both current and last kind strings change only for a non-empty kind; for an
                    // empty kind they keep their previous values.
                    strCurrentCbxKindData = lstData[nCurRow].F04T_Kind;
                    strLastCbxKindData = lstData[nCurRow].F04T_Kind;
                }
                if (bR60301Format)
                {
                    // The number field is filled only in the number layout, with trailing spaces
                    // trimmed, e.g. "ABC  " shows as "ABC".
                    imText3.Text = (string.IsNullOrEmpty(lstData[nCurRow].F04T_Number)) ? null : lstData[nCurRow].F04T_Number.TrimEnd();
                }
                else
                {
                    imText3.Text = null;
                }
                imText0.Text = (string.IsNullOrEmpty(lstData[nCurRow].F04T_Name)) ? null : lstData[nCurRow].F04T_Name.TrimEnd();
                imText1.Text = (string.IsNullOrEmpty(lstData[nCurRow].F04T_Address)) ? null : lstData[nCurRow].F04T_Address.TrimEnd();
                if (string.IsNullOrEmpty(lstData[nCurRow].F04T_Relate))
                {
                    Combo1.SelectedIndex = 0;
                }
                else
                {
                    Combo1.SelectedIndex = Combo1.FindStringExact(lstData[nCurRow].F04T_Relate);
                    if (Combo1.SelectedIndex == -1)
                    {
                        // Same fallback as Combo0: the relation value not in the list is inserted
                        // and selected at Count - 2.
                        Combo1.DataSource = Common.InsertOldCbxData(nCbxRelateID, lstData[nCurRow].F04T_Relate);
                        Combo1.SelectedIndex = Combo1.Items.Count - 2;
                    }
                    // As with kind, these two strings are updated only when the stored relation is
                    // non-empty.
                    strCurrentCbxRelateData = lstData[nCurRow].F04T_Relate;
                    strLastCbxRelateData = lstData[nCurRow].F04T_Relate;
                }

                // Money goes in as plain decimal ToString with no group separators, unlike the N0
                // text used in the grid.
                cTxtMoney.Text = lstData[nCurRow].F04T_Money.ToString();
                imText2.Text = (string.IsNullOrEmpty(lstData[nCurRow].F04T_Deal)) ? null : lstData[nCurRow].F04T_Deal.TrimEnd();
            }
            else
            {
                //**登録データを選択したので、入力エリアをクリアする
                InitInputData();
            }
        }

        /// <summary>
        /// grdTWND行ダブルクリック時処理
        /// </summary>
        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click sends an Enter keystroke to the focused control, so it takes the same
            // path as pressing Enter.
            SendKeys.Send("{ENTER}");
        }


        /// <summary>
        /// 行削除処理
        /// </summary>
        /// <param name="nCurIdx">削除行の行Idx</param>
        private void DeleteGridData(int nCurIdx)
        {
            // A negative index is clamped to 0; lstData must still hold at least one record or the
            // index lookups below fail.
            if (nCurIdx < 0)
            {   
                nCurIdx = 0;
            }             
            //DB削除
            F04T_BLL.DeleteByLineNo(lstData[nCurIdx].F04T_KDAT_No, lstData[nCurIdx].F04T_KUIT_UtiwakeID, lstData[nCurIdx].F04T_LineNo);
            //Grid表示データ削除
            for (int nDel = 0; nDel < 1; nDel++)
            {
                // The loop body runs exactly once, removing one grid row; lstData and nTotalValue
                // are not changed by this method.
                grdTWND.Rows.RemoveAt(nCurIdx);
            }


            //最終行選択行繰り上げ
            if (nCurIdx == lstData.Count)
            {
                // The selection moves up to the last data row when the deleted index equals
                // lstData.Count as it stands at this point.
                SetSelectedRow(lstData.Count - 1);
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>        
        /// <returns>true:OK,false:NG</returns>
        private bool CheckInputData()
        {
            // bRetAllZero stays true only when every text field and combo is blank and the amount
            // is zero.
            bool bRetAllZero = true;
            string strTmp = string.Empty;

            //入力値チェック
            if (!string.IsNullOrEmpty(Combo0.Text.Trim()))
            {
                bRetAllZero = false;
            }
            if (bR60301Format)
            {
                if (!string.IsNullOrEmpty(imText3.Text.Trim()))
                {
                    bRetAllZero = false;
                }
            }
            if (!(string.IsNullOrEmpty(imText0.Text.Trim())))
            {
                bRetAllZero = false;
            }
            if (!(string.IsNullOrEmpty(imText1.Text.Trim())))
            {
                bRetAllZero = false;
            }
            if (!(string.IsNullOrEmpty(Combo1.Text.Trim())))
            {
                bRetAllZero = false;
            }
            // Commas are removed before parsing, e.g. "1,200" becomes 1200; empty or non-numeric
            // text makes Convert.ToInt64 throw FormatException.
            if (Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0)
            {
                bRetAllZero = false;
            }
            if (!(string.IsNullOrEmpty(imText2.Text.Trim())))
            {
                bRetAllZero = false;
            }
            if (!(string.IsNullOrEmpty(Combo1.Text.Trim())))
            {
                bRetAllZero = false;
            }

            if (bRetAllZero == true)
            {
                // The default button is No (Button2), so pressing Enter declines saving a blank
                // row.
                DialogResult nRet = MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                // The deal text is cleared whatever the answer, before the No branch returns.
                imText2.Text = string.Empty;
                if (nRet == DialogResult.No)
                {
                    (Combo0).Focus();

                    return false;
                }
            }
            // The registration number is checked only in the number layout and only when the field
            // has text.
            if (bR60301Format && imText3.Text.Length > 0)
            {
                // Anything shorter than 13 characters is rejected.
                if (imText3.Text.Length < 13)
                {
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    imText3.Focus();

                    return false;
                }
                else if (imText3.Text.Length == 13 && imText3.Text[0] == 'T')
                {
                    // Exactly 13 characters starting with 'T' is rejected as a wrong length.
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    imText3.Focus();

                    return false;
                }
                else if (imText3.Text.Length == 13 && imText3.Text[0] != 'T')
                {
                    // Exactly 13 characters without a leading 'T' goes to the corporate-number
                    // check.
                    if (!Common.CheckHojinNumber(imText3.Text))
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        imText3.Focus();

                        return false;
                    }
                }
                else if (imText3.Text.Length == 14 && imText3.Text[0] == 'T')
                {
                    // Exactly 14 characters starting with 'T' goes to the invoice-number check.
                    if (!Common.CheckInvoiceNumber(imText3.Text))
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        imText3.Focus();

                        return false;
                    }
                }
                else
                {
                    // Everything else, such as 14 characters without a leading 'T' or 15 or more,
                    // is rejected.
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    imText3.Focus();

                    return false;
                }
            }

            // The length limit counts characters after comma removal, so "12,345,678,901" (11
            // digits) passes and 12 digits fail; a minus sign also counts toward the 11.
            strTmp = cTxtMoney.Text.Replace(",", string.Empty);
            if (strTmp.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。"
                    , ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // On an over-long amount the field is reset to "0" before focus returns to it.
                this.cTxtMoney.Text = "0";
                this.cTxtMoney.Focus();
                return false;
            }

            // True is reached only after the blank-row prompt, the number checks and the amount
            // length check all pass.
            return true;
        }

        /// <summary>
        /// 入力内容を語句情報DALデータに格納する
        /// </summary>
        /// <returns>TInputData</returns>
        private F04T GetTInputData()
        {
            // The two key values come from ADX8Dlg; F04T_LineNo is not assigned here.
            F04T objF04T = new F04T
            {
                F04T_KDAT_No = ADX8Dlg.nKDATNo,
                F04T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID
            };

            // F04T_LastIndex follows whether the picture box shows an image, not the bHokaCheck
            // field.
            if(ptbxHoka.Image == null)
            {
                objF04T.F04T_LastIndex = false;
            }
            else
            {
                objF04T.F04T_LastIndex = true;
            }
            
            // Combo texts are stored as-is, while the free-text fields are cleaned below.
            objF04T.F04T_Kind = Combo0.Text;
            if (bR60301Format)
            {
                // Tabs and line breaks are removed and trailing whitespace trimmed, e.g. "AB\r\n
                // " becomes "AB".
                objF04T.F04T_Number = imText3.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            }
            else
            {
                // Outside the number layout the number is stored as an empty string, not null.
                objF04T.F04T_Number = string.Empty;
            }
            objF04T.F04T_Name = imText0.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            objF04T.F04T_Address = imText1.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            // Convert.ToDecimal uses the comma-free text, which CheckInputData has already parsed
            // as an integer.
            objF04T.F04T_Money = Convert.ToDecimal(this.cTxtMoney.Text.Replace(",", string.Empty));
            objF04T.F04T_Relate = Combo1.Text;
            objF04T.F04T_Deal = imText2.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();


            return objF04T;
        }


        /// <summary>
        /// グリッドコントロール内フォーカス行表示
        /// </summary>
        /// <param name="nBeforeCurrentRowIndex">フォーカス前グリッドコントロール現在行</param>
        private void ShowFocusedRows(int nBeforeCurrentRowIndex)
        {
            // This works only while the input function bar is visible; otherwise the current cell
            // is left alone.
            if (pnFunctionBarInput.Visible)
            {
                // The current cell moves away (to the next row, or to none on the last row) and
                // then back.
                if (nBeforeCurrentRowIndex < grdTWND.Rows.Count - 1)
                {
                    grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 1].Cells[0];
                }
                else
                {
                    grdTWND.CurrentCell = null;
                }
                // Coming back to the same row after leaving it lets the grid treat it as a fresh
                // current row; nBeforeCurrentRowIndex must be a valid row index.
                grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];
            }
        }

        /// <summary>
        /// 入力行位置を計算する
        /// </summary>
        /// <param name="nNewLinePos">追加位置 -1:挿入、0:最終行 1:挿入(前)</param>
        /// <param name="nCurLine">編集中の入力行</param>
        /// <returns></returns>
        private int GetNewLineNo(int nNewLinePos, int nCurLine)
        {
            // Line numbers control record order and are spaced so a new record can take the
            // integer midpoint of its neighbours; invalid nNewLinePos values return 0.
            int nLineNo = 0;

            // nCurLine is clamped to the range 0 to lstData.Count before the cases read it.
            if (nCurLine <= 0)
            {
                nCurLine = 0;
            }
            else if (nCurLine >= lstData.Count)
            {
                nCurLine = lstData.Count;
            }
            switch (nNewLinePos)
            {
                case -1:    //現在の行に挿入
                    // At the top the new number is half the first one, e.g. 100 gives 50; this
                    // case needs at least one record.
                    if (nCurLine <= 0)
                    {
                        nLineNo = (lstData[nCurLine].F04T_LineNo / 2);
                    }
                    else if (lstData.Count == 1)
                    {
                        nLineNo = (lstData[0].F04T_LineNo / 2);
                    }
                    else
                    {
                        if (nCurLine == lstData.Count)
                        {
                            // At the entry row the midpoint of the last two records is used, e.g.
                            // 300 and 400 give 350.
                            nLineNo = ((lstData[nCurLine - 1].F04T_LineNo + lstData[nCurLine - 2].F04T_LineNo) / 2);
                        }
                        else
                        {
                            // Otherwise it is the midpoint of the current record and the one
                            // above, e.g. 200 and 300 give 250; with a gap of 1, e.g. 5 and 6,
                            // integer division yields 5.
                            nLineNo = ((lstData[nCurLine].F04T_LineNo + lstData[nCurLine - 1].F04T_LineNo) / 2);
                        }
                    }
                    break;

                case 1:     //後行に挿入
                    // This branch is taken at or past the last record when the list does not hold
                    // exactly one record.
                    if (nCurLine >= lstData.Count - 1 && lstData.Count != 1)
                    {
                        if(strLastFocusButton.Equals(btnF7Disp.Name) && pnFunctionBarInput.Visible)
                        {
                            // When F7 had focus last and the input bar is visible, the number
                            // falls between the last two records instead of after them.
                            nLineNo = (lstData[lstData.Count - 1].F04T_LineNo + lstData[lstData.Count - 2].F04T_LineNo) / 2;
                        }
                        else
                        {
                            // Otherwise it goes 100 past the last record, e.g. 400 gives 500.
                            nLineNo = (lstData[lstData.Count - 1].F04T_LineNo + 100);
                        }
                    }
                    else if (lstData.Count == 1)
                    {
                        // A single record gives its number plus 100.
                        nLineNo = (lstData[0].F04T_LineNo + 100);
                    }
                    else
                    {
                        if (strLastFocusButton.Equals(btnF7Disp.Name) && pnFunctionBarInput.Visible)
                        {
                            // With the F7 condition the number falls between the previous and
                            // current records; otherwise it falls between the current and next,
                            // e.g. 200 and 300 give 250.
                            nLineNo = ((lstData[nCurLine - 1].F04T_LineNo + lstData[nCurLine].F04T_LineNo) / 2);
                        }
                        else
                        {
                            nLineNo = ((lstData[nCurLine].F04T_LineNo + lstData[nCurLine + 1].F04T_LineNo) / 2);
                        }
                    }
                    break;

                case 0:     //最終行に追加
                    // The case depends on nCurLine, not on lstData being empty: index 0 always
                    // yields 100.
                    if (nCurLine <= 0)
                    {
                        nLineNo = (100);
                    }
                    else
                    {
                        // Appending goes 100 past the last record, e.g. 700 gives 800.
                        nLineNo = (lstData[lstData.Count - 1].F04T_LineNo + 100);
                    }
                    break;
            }
            return nLineNo;
        }

        /// <summary>
        /// グリッド行表示
        /// </summary>
        /// <param name="objF04T"></param>
        /// <param name="nCurRow"></param>
        private void AddGrdNewRow(F04T objF04T, int nCurRow)
        {
            // nGrdRowIdx is set first; grid row nCurRow must already exist, since this method
            // fills it but never adds a row.
            nGrdRowIdx = nCurRow;
            if (bR60301Format)
            {
                if (objF04T.F04T_LastIndex)
                {
                    Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell { Value = Resources.check });
                }
                else
                {
                    Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell { Value = null });
                }

                //************表示データ埋め込み
                grdTWND.Rows[nCurRow].Cells[1].Value = objF04T.F04T_Kind;
                //グリッドセル配置左揃え
                grdTWND.Rows[nCurRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[2].Value = objF04T.F04T_Number;
                //グリッドセル配置左揃え
                grdTWND.Rows[nCurRow].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[3].Value = objF04T.F04T_Name;
                //グリッドセル配置左揃え
                grdTWND.Rows[nCurRow].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[4].Value = objF04T.F04T_Address;
                //グリッドセル配置左揃え
                grdTWND.Rows[nCurRow].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[5].Value = objF04T.F04T_Relate;
                //グリッドセル配置左揃え
                grdTWND.Rows[nCurRow].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                //金額がゼロの場合は空白とする
                if (objF04T.F04T_Money != decimal.Zero)
                {
                    grdTWND.Rows[nCurRow].Cells[6].Value = string.Format("{0:N0}", objF04T.F04T_Money);
                }
                else
                {
                    grdTWND.Rows[nCurRow].Cells[6].Value = string.Empty;
                }

                //グリッドセル配置右揃え
                grdTWND.Rows[nCurRow].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                grdTWND.Rows[nCurRow].Cells[6].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);

                grdTWND.Rows[nCurRow].Cells[7].Value = objF04T.F04T_Deal;
                //グリッドセル配置左揃え
                grdTWND.Rows[nCurRow].Cells[7].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                if (objF04T.F04T_LastIndex)
                {
                    Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell { Value = Resources.check });
                }
                else
                {
                    Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell { Value = null });
                }

                //************表示データ埋め込み
                grdTWND.Rows[nCurRow].Cells[1].Value = objF04T.F04T_Kind;
                //グリッドセル配置左揃え
                grdTWND.Rows[nCurRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[2].Value = objF04T.F04T_Name;
                //グリッドセル配置左揃え
                grdTWND.Rows[nCurRow].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[3].Value = objF04T.F04T_Address;
                //グリッドセル配置左揃え
                grdTWND.Rows[nCurRow].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[4].Value = objF04T.F04T_Relate;
                //グリッドセル配置左揃え
                grdTWND.Rows[nCurRow].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                //金額がゼロの場合は空白とする
                if (objF04T.F04T_Money != decimal.Zero)
                {
                    grdTWND.Rows[nCurRow].Cells[5].Value = string.Format("{0:N0}", objF04T.F04T_Money);
                }
                else
                {
                    grdTWND.Rows[nCurRow].Cells[5].Value = string.Empty;
                }

                //グリッドセル配置右揃え
                grdTWND.Rows[nCurRow].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                grdTWND.Rows[nCurRow].Cells[5].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);

                grdTWND.Rows[nCurRow].Cells[6].Value = objF04T.F04T_Deal;
                //グリッドセル配置左揃え
                grdTWND.Rows[nCurRow].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }

            grdTWND.Invalidate();

            //************ 新規登録行の前へ挿入
            lstData.Insert(nCurRow, objF04T);

            //Gridの先頭行表示
            grdTWND.CurrentCell = grdTWND.Rows[nCurRow].Cells[0];
            // The row is scrolled to the top using SelectedRows[0], which needs a selected row
            // after CurrentCell is set.
            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;

            // nGrdRowIdx is refreshed from the grid's current row after the move.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            Common.SetGridBackground(grdTWND, 1);
            grdTWND.Update();
            grdTWND.Refresh();

            // The new amount is added to the running total and the label is reformatted with N0.
            nTotalValue = (nTotalValue + objF04T.F04T_Money);
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// グリッドの行更新
        /// </summary>
        /// <param name="objF04T"></param>
        private void UpdateCurRowData(F04T objF04T)
        {
            //************更新行 
            int nUpdateRegisterIdx = nGrdRowIdx;

            //************ 現在行の更新
            if (bR60301Format)
            {
                if (objF04T.F04T_LastIndex)
                {
                    Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell { Value = Resources.check });
                }
                else
                {
                    // Column 0 here gets an empty string rather than null, unlike the other fill
                    // methods.
                    Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell { Value = string.Empty });
                }

                grdTWND.Rows[nUpdateRegisterIdx].Cells[1].Value = objF04T.F04T_Kind;
                //グリッドセル配置左揃え
                grdTWND.Rows[nUpdateRegisterIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nUpdateRegisterIdx].Cells[2].Value = objF04T.F04T_Number;
                //グリッドセル配置左揃え
                grdTWND.Rows[nUpdateRegisterIdx].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nUpdateRegisterIdx].Cells[3].Value = objF04T.F04T_Name;
                //グリッドセル配置左揃え
                grdTWND.Rows[nUpdateRegisterIdx].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nUpdateRegisterIdx].Cells[4].Value = objF04T.F04T_Address;
                //グリッドセル配置左揃え
                grdTWND.Rows[nUpdateRegisterIdx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nUpdateRegisterIdx].Cells[5].Value = objF04T.F04T_Relate;
                //グリッドセル配置左揃え
                grdTWND.Rows[nUpdateRegisterIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                //金額がゼロの場合は空白とする
                if (objF04T.F04T_Money != decimal.Zero)
                {
                    grdTWND.Rows[nUpdateRegisterIdx].Cells[6].Value = string.Format("{0:N0}", objF04T.F04T_Money);
                }
                else
                {
                    grdTWND.Rows[nUpdateRegisterIdx].Cells[6].Value = string.Empty;
                }

                //グリッドセル配置右揃え
                grdTWND.Rows[nUpdateRegisterIdx].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nUpdateRegisterIdx].Cells[7].Value = objF04T.F04T_Deal;
                //グリッドセル配置左揃え
                grdTWND.Rows[nUpdateRegisterIdx].Cells[7].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                if (objF04T.F04T_LastIndex)
                {
                    Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell { Value = Resources.check });
                }
                else
                {
                    Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell { Value = string.Empty });
                }

                grdTWND.Rows[nUpdateRegisterIdx].Cells[1].Value = objF04T.F04T_Kind;
                //グリッドセル配置左揃え
                grdTWND.Rows[nUpdateRegisterIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nUpdateRegisterIdx].Cells[2].Value = objF04T.F04T_Name;
                //グリッドセル配置左揃え
                grdTWND.Rows[nUpdateRegisterIdx].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nUpdateRegisterIdx].Cells[3].Value = objF04T.F04T_Address;
                //グリッドセル配置左揃え
                grdTWND.Rows[nUpdateRegisterIdx].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nUpdateRegisterIdx].Cells[4].Value = objF04T.F04T_Relate;
                //グリッドセル配置左揃え
                grdTWND.Rows[nUpdateRegisterIdx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                //金額がゼロの場合は空白とする
                if (objF04T.F04T_Money != decimal.Zero)
                {
                    grdTWND.Rows[nUpdateRegisterIdx].Cells[5].Value = string.Format("{0:N0}", objF04T.F04T_Money);
                }
                else
                {
                    grdTWND.Rows[nUpdateRegisterIdx].Cells[5].Value = string.Empty;
                }

                //グリッドセル配置右揃え
                grdTWND.Rows[nUpdateRegisterIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nUpdateRegisterIdx].Cells[6].Value = objF04T.F04T_Deal;
                //グリッドセル配置左揃え
                grdTWND.Rows[nUpdateRegisterIdx].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            // The replaced record's amount is taken out before the swap and the new amount added
            // after, e.g. total 10,000, old 3,000, new 5,000 gives 12,000.
            nTotalValue = (nTotalValue - lstData[nGrdRowIdx].F04T_Money);

            //正確行のデータ更新
            lstData.RemoveAt(nUpdateRegisterIdx);
            // RemoveAt followed by Insert at the same index replaces the record in place, so later
            // indexes keep matching the grid.
            lstData.Insert(nUpdateRegisterIdx, objF04T);

            // The new amount is read back through nGrdRowIdx, which must equal the updated index
            // for the total to stay correct.
            nTotalValue = (nTotalValue + lstData[nGrdRowIdx].F04T_Money);
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
            //コントロールの状態を戻す
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
        }
        #endregion
    }
}
