/*
 * Edits a grid in which every record of lstData takes two adjacent rows: record n's upper line is
 * row 2n and its lower line is row 2n+1. InsertGridNewRow makes a blank, styled pair.
 * UpdateGridCurRowData writes a record into the pair under nGrdRowIdx and keeps nTotalMoney and
 * nTotalAllMoney in step. SetCurRowInputData loads a record into the input controls, and
 * DeleteGridData removes a pair. The paste methods choose where a copied or moved record goes, and
 * the scroll, wheel and resize handlers try to keep the top visible row even. bR60301Format picks
 * one of two column layouts, and every formatting method branches on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using AccOpt8BLL;
using AccOpt8DAL;
using PelteTo;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    public partial class F14TWND : Form
    {
        /// <summary>
        /// Clears and styles the pair for record nRowIdx, for example record 3 uses rows 6 and 7.
        /// The alignments match what UpdateGridCurRowData writes: text cells are left-aligned, and
        /// area and money cells are right-aligned with a 9-point font. The lower line has the same
        /// layout in both formats.
        /// </summary>
        private void SetGridNewRow(int nRowIdx) {
            // In the false layout this variable is reassigned to the grid's own column-1 cell
            // before it is used.
            AccOpt8Main.ControlHelper.DataGridViewTextBoxCellEx cellEx = new AccOpt8Main.ControlHelper.DataGridViewTextBoxCellEx();
            // In the true layout the upper line has six separate cells: kind, place, item, total
            // area (cell 3, right-aligned), date and number.
            if (bR60301Format == true)
            {
                grdTWND.Rows[nRowIdx * 2].Cells[0].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[0].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2].Cells[1].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[1].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2].Cells[2].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[2].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2].Cells[3].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[3].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nRowIdx * 2].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[4].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[nRowIdx * 2].Cells[5].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

                // Lower line: name and address on the left, then area, money and total money on
                // the right in cells 2 to 4, and the GetDate text in cell 5.
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[5].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[5].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            }
            else
            {
                grdTWND.Rows[nRowIdx * 2].Cells[0].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[0].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                // The cast needs column 1 to hold DataGridViewTextBoxCellEx cells, or it throws.
                // ColumnSpan = 2 lets the place value cover columns 1 and 2, so the item moves to
                // cell 3 and total area to cell 4. Upper-line cell 2 is not cleared in this
                // layout.
                cellEx = ((AccOpt8Main.ControlHelper.DataGridViewTextBoxCellEx)(grdTWND.Rows[nRowIdx * 2].Cells[1]));
                cellEx.Value = null;
                cellEx.ColumnSpan = 2;
                cellEx.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2].Cells[3].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[3].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[4].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nRowIdx * 2].Cells[5].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[5].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[5].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            }

            cellEx.Dispose();
        }

        /// <summary>
        /// A double-click is turned into an Enter keystroke sent to the active window, so it takes
        /// the same path as pressing Enter.
        /// </summary>
        private void grdTWND_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            SendKeys.Send("{ENTER}");
        }

        /// <summary>
        /// Any mouse button stores the current grid row in nGrdRowIdx, which the paste and update
        /// methods read later. Only a right click goes on to mask the context menu. Record index i
        /// is the row divided by two, for example row 7 gives record 3. CurrentRow must not be null
        /// here.
        /// </summary>
        private void grdTWND_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            int i;

            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.ClearSelection();

            i = nGrdRowIdx / 2;
            if (e.Button == MouseButtons.Right) {
                // With no records, the menu is masked for empty data whatever else is true.
                if (lstData.Count == 0) {
                    Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                }
                else {
                    // A row on a record gets the selection mask first. A pending paste then
                    // replaces it: an F5 caption of "貼り付け" (paste) applies the copy mask, and
                    // otherwise an F6 caption of "貼り付け" applies the move mask.
                    if (i < lstData.Count) {        //明細行の時
                        Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                        if (btnF5Disp.Text == "貼り付け") {
                            Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                        }
                        else if (btnF6Disp.Text == "貼り付け") {
                            Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                        }
                    }
                    else {
                        // A row past the last record has no record to act on. While a copy or move
                        // paste is pending, everything is masked.
                        if ((btnF5Disp.Text == "貼り付け") || (btnF6Disp.Text == "貼り付け")) {
                            Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                        }
                        else {
                            Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                        }
                    }
                }
                // This runs after every branch above, the empty-data case included. When the F11
                // caption reads "元に戻す", the sort-reset mask is laid over whichever mask was
                // already chosen.
                if (btnF11Disp.Text == "元に戻す") {
                    Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);
                }

                // The menu opens at the click point, in coordinates relative to the grid.
                cntxtGridRightMenu.Show(grdTWND, e.X, e.Y);
            }
        }

        /// <summary>
        /// An odd vertical scroll target is pushed one more row in the direction of travel so that
        /// the view starts on an upper line. For example, old 4 and new 5 becomes 6, and old 6 and
        /// new 5 becomes 4.
        /// </summary>
        private void grdTWNDRowLine_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
            //偶数行への調整

            if (e.ScrollOrientation == System.Windows.Forms.ScrollOrientation.VerticalScroll) {
                if ((e.NewValue % 2) != 0) {
                    if (e.NewValue > e.OldValue) {
                        e.NewValue += 1;

                    }
                    else {
                        e.NewValue -= 1;
                    }
                }
            }
            // Whatever the scroll orientation, an odd first displayed row is pulled back by one,
            // for example 7 becomes 6. Row 0 is never moved.
            if ((grdTWND.FirstDisplayedScrollingRowIndex % 2) != 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0) {
                grdTWND.FirstDisplayedScrollingRowIndex -= 1;
            }
        }

        /// <summary>
        /// Each wheel event moves the view by exactly one row, whatever the size of Delta. Setting
        /// Handled to true stops the grid from also doing its own wheel scroll. A grid with one row
        /// or none is left alone.
        /// </summary>
        private void grdTWND_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (!(((DataGridView)sender).RowCount > 1)) {
                return;
            }
            // A positive Delta (wheel up) scrolls back only while the view is not already at row
            // 0.
            if (e.Delta > 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0) {
                ((DataGridView)sender).FirstDisplayedScrollingRowIndex -= 1;
            }
            else if (e.Delta < 0) {
                ((DataGridView)sender).FirstDisplayedScrollingRowIndex += 1;
            }
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// First the top row is made even, as in the scroll handler. Then each column gets a
        /// percentage of the grid width, multiplying before dividing so that integer division
        /// truncates only once. Column 5 takes what is left, so the widths always add up to the
        /// grid width. For example, width 1005 in the true layout gives 180, 241, 140, 150 and 150,
        /// and column 5 gets 144.
        /// </summary>
        private void TWND_Resize(object sender, System.EventArgs e) {
            if ((grdTWND.FirstDisplayedScrollingRowIndex % 2) != 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0) {
                grdTWND.FirstDisplayedScrollingRowIndex -= 1;
            }
            //セル幅の横幅調整
            switch (bR60301Format) {
                case true:
                    grdTWND.Columns[0].Width = grdTWND.Width * 18 / 100;
                    grdTWND.Columns[1].Width = grdTWND.Width * 24 / 100;
                    grdTWND.Columns[2].Width = grdTWND.Width * 14 / 100;
                    grdTWND.Columns[3].Width = grdTWND.Width * 15 / 100;
                    grdTWND.Columns[4].Width = grdTWND.Width * 15 / 100;
                    grdTWND.Columns[5].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width;
                    break;
                // The false layout gives column 1 one point more and column 2 one point more,
                // because place spans both of them. At width 1000 this gives 180, 250, 150, 150,
                // 150 and 120.
                case false:
                    grdTWND.Columns[0].Width = grdTWND.Width * 18 / 100;
                    grdTWND.Columns[1].Width = grdTWND.Width * 25 / 100;
                    grdTWND.Columns[2].Width = grdTWND.Width * 15 / 100;
                    grdTWND.Columns[3].Width = grdTWND.Width * 15 / 100;
                    grdTWND.Columns[4].Width = grdTWND.Width * 15 / 100;
                    grdTWND.Columns[5].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width;
                    break;
            }
            // The input controls are resized after the new column widths are in place.
            InputControls_SizeChange();
        }

        /// <summary>
        /// Inserts a copy of a record next to record nCurRow: n014Result 0 puts it before, 1 puts
        /// it after. Any other value leaves nLineNo at 0, inserts nothing, and still resets the
        /// selection below.
        /// </summary>
        private void GridPasteDataOfCopyRow(AccOpt8DAL.F14T objData, int nCurRow, int n014Result) {
            int nLineNo = 0;

            if (n014Result == 0) {
                nLineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1) {
                nLineNo = GetNewLineNo(1, nCurRow);
            }

            // The first and last records are taken as they are, which also keeps lstData[nCurRow -
            // 1] and lstData[nCurRow + 1] from going out of range. Between them, a new line number
            // equal to that of the previous, current or next record is replaced with 0.
            if (nCurRow == 0 || nCurRow == lstData.Count - 1) {
                objData.F14T_LineNo = nLineNo;
            }
            else {
                if (nLineNo == lstData[nCurRow - 1].F14T_LineNo || nLineNo == lstData[nCurRow].F14T_LineNo || nLineNo == lstData[nCurRow + 1].F14T_LineNo) {
                    objData.F14T_LineNo = 0;
                }
                else {
                    objData.F14T_LineNo = nLineNo;
                }
            }
            // Inserting before leaves nGrdRowIdx unchanged, because the old record has moved down
            // two rows and the new pair now sits at the old index. Inserting after adds 2 to the
            // current row, for example row 4 (record 2) becomes row 6 (record 3).
            if (n014Result == 0) {
                InsertGridNewRow(nCurRow);
                AddGrdNewRowData(objData, nCurRow);
            }
            else if (n014Result == 1) {
                InsertGridNewRow(nCurRow + 1);
                AddGrdNewRowData(objData, nCurRow + 1);
                nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
            }

            // The SelectionChanged handler is called directly with null EventArgs, so it must not
            // read its second argument. The current cell is then set to column 0 of nGrdRowIdx.
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
        }

        /// <summary>
        /// Places a moved record relative to nCurRow, using the same before/after meaning of
        /// n014Result as the copy paste. Unlike the copy paste, the new line number from
        /// GetNewLineNo is used without a collision check.
        /// </summary>
        private void GridPasteDataOfMoveRow(AccOpt8DAL.F14T objData, int nCurRow, int n014Result) {
            //新規データ設定
            if (n014Result == 0) {
                objData.F14T_LineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1) {
                objData.F14T_LineNo = GetNewLineNo(1, nCurRow);
            }

            // With a target before the source record, the insert indexes are the same as for a
            // copy.
            if (nCurRow < nCopyOrMoveRow)        //コピー/切り取り行より前の行への貼り付け
            {
                if (n014Result == 0) {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRowData(objData, nCurRow);
                }
                else if (n014Result == 1) {
                    InsertGridNewRow(nCurRow + 1);
                    AddGrdNewRowData(objData, nCurRow + 1);
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
                }
            }
            // With a target after the source, both positions are one record lower. For example,
            // source 2 and target 5 inserts at record 4 when placing before, and at record 5 when
            // placing after. A target equal to the source inserts nothing. nGrdRowIdx is left as
            // it is in this branch.
            if (nCurRow > nCopyOrMoveRow)         //コピー/切り取り行より後の行への貼り付け
            {
                if (n014Result == 0) {
                    InsertGridNewRow(nCurRow - 1);
                    AddGrdNewRowData(objData, nCurRow - 1);
                }
                else if (n014Result == 1) {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRowData(objData, nCurRow);
                }
            }

            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
        }

        ///入力されている行を含め削除する
        ///もとは grdTWND_RowDeleted。削除処理中にグリッドの変更を起こしたくない
        private void DeleteGridData(int nCurIdx){
            // A negative index is treated as record 0, so -1 removes rows 0 and 1. This method
            // removes no entry from lstData.
            if ((nCurIdx) < 0) {
                nCurIdx = 0;

            }
            // The database row, keyed by KDAT number, KUIT utiwake ID and line number, is deleted
            // only when btnF11Input does not have focus and the last focused button was not
            // btnF7Disp. Otherwise only the grid rows go.
            if (!(btnF11Input.Focused) && !(strLastFocusButton == btnF7Disp.Name)) {
                AccOpt8BLL.F14T_BLL.DeleteByLineNo(lstData[nCurIdx].F14T_KDAT_No, lstData[nCurIdx].F14T_KUIT_UtiwakeID, lstData[nCurIdx].F14T_LineNo);
            }
            // Removing at index 2n twice takes out both lines of the record. After the first
            // removal, the lower line moves up into that same index. Mono deselects rows before
            // it removes them, and the SelectionChanged handler would select them again; it is
            // off while the rows go.
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            for (int i = 0; i <= 1; i++) {
                grdTWND.Rows.RemoveAt(0 + (nCurIdx * 2)) ;
            }
            grdTWND.SelectionChanged += grdTWND_SelectionChanged;

        }


        /// <summary>
        /// Copies record nCurRow into the input controls. An index at or past the end of lstData,
        /// such as the blank row below the records, resets the inputs through InitInputData.
        /// </summary>
        private void SetCurRowInputData(int nCurRow) {
            if (nCurRow < lstData.Count) {
                Combo0.Focus();
                // A blank kind selects item 0. In that case strCurrentCbxKindData and
                // strLastCbxKindData keep their earlier values, because only the else branch sets
                // them.
                if (string.IsNullOrEmpty(lstData[nCurRow].F14T_Kind) == true) {
                    //ブランクの場合は'自賠共済'をセット
                    Combo0.SelectedIndex = 0;
                }
                else {
                    //種類コンボボックスの該当データを抽出
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F14T_Kind);

                    //種類コンボボックスの該当データがない場合は追加セット
                    if (Combo0.SelectedIndex == -1) {
                        // FindStringExact returns -1 when the kind is not in the list. The combo's
                        // DataSource is then replaced with the list from Common.InsertOldCbxData,
                        // and the second-to-last item is selected.
                        Combo0.DataSource = Common.InsertOldCbxData(nCbxKindID, lstData[nCurRow].F14T_Kind);
                        //構築マスタで削除したデータをセットできるように修正
                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }
                    //入力値格納用
                    strCurrentCbxKindData = lstData[nCurRow].F14T_Kind;
                    strLastCbxKindData = lstData[nCurRow].F14T_Kind;
                }

                // TrimEnd with an empty array trims trailing whitespace. Null or empty text
                // becomes an empty string.
                imText0.Text = ((string.IsNullOrEmpty(lstData[nCurRow].F14T_Place)) ? string.Empty : lstData[nCurRow].F14T_Place.TrimEnd(Array.Empty<char>()));
                imText1.Text = ((string.IsNullOrEmpty(lstData[nCurRow].F14T_Item)) ? string.Empty : lstData[nCurRow].F14T_Item.TrimEnd(Array.Empty<char>()));
                fTxtAllArea.Text = lstData[nCurRow].F14T_AllArea.ToString();
                // The stored date goes through Common.ConvertToDateTime with "/" as the separator.
                // SelectionStart = 0 puts the caret at the start of the mask.
                imMask0.Text = Common.ConvertToDateTime(lstData[nCurRow].F14T_Date.ToString(), Common.EDateType.EDateTypeSura, "/");
                imMask0.SelectionStart = 0;

                // Only the true layout has a number field. In the other layout imText4 keeps
                // whatever it held before.
                if (bR60301Format == true) {
                    imText4.Text = ((lstData[nCurRow].F14T_Number).ToString().TrimEnd(Array.Empty<char>()));
                }

                imText2.Text = ((lstData[nCurRow].F14T_Name)).ToString().TrimEnd(Array.Empty<char>());

                 imText3.Text = ((string.IsNullOrEmpty(lstData[nCurRow].F14T_Address)) ? string.Empty : lstData[nCurRow].F14T_Address.TrimEnd(Array.Empty<char>()));
                fTxtArea.Text = lstData[nCurRow].F14T_Area.ToString();
                cTxtMoney.Text = lstData[nCurRow].F14T_Money.ToString();
                cTxtAllMoney.Text = lstData[nCurRow].F14T_AllMoney.ToString();
                imMask1.Text = Common.ConvertToDateTime(lstData[nCurRow].F14T_GetDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                imMask1.SelectionStart = 0;
            }
            else {
                InitInputData();
            }
        }

        /// <summary>
        /// Writes objF14T into the pair for the current record, replaces the record in lstData, and
        /// adjusts both totals. An odd nGrdRowIdx is moved back to the upper line first, for
        /// example row 7 becomes row 6, which is record 3.
        /// </summary>
        private void UpdateGridCurRowData(AccOpt8DAL.F14T objF14T) {
            var cellEx = new AccOpt8Main.ControlHelper.DataGridViewTextBoxCellEx();
            string strCnv;

            if ((nGrdRowIdx % 2) == 1) {
                nGrdRowIdx -= 1;
            }
            //int型に切捨て
            int nGrdlineNo = nGrdRowIdx/ 2;;

            //合計の減算
            nTotalMoney = nTotalMoney - lstData[nGrdlineNo].F14T_Money;
            // The old record's amounts are subtracted now and the new ones added at the end, so
            // each total changes by the difference. For example, a total of 10,000 with an old
            // amount of 3,000 and a new amount of 5,000 becomes 12,000.
            nTotalAllMoney = nTotalAllMoney - lstData[nGrdlineNo].F14T_AllMoney;
            if (bR60301Format == true)
            {
                grdTWND.Rows[nGrdRowIdx].Cells[0].Value = objF14T.F14T_Kind;
                grdTWND.Rows[nGrdRowIdx].Cells[0].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx].Cells[1].Value = objF14T.F14T_Place;
                grdTWND.Rows[nGrdRowIdx].Cells[1].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx].Cells[2].Value = objF14T.F14T_Item;
                grdTWND.Rows[nGrdRowIdx].Cells[2].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                // Zero areas and zero amounts show as empty cells. Areas use two decimals (N2) and
                // money uses none (N0).
                if (objF14T.F14T_AllArea != 0)         //総面積
                {
                    grdTWND.Rows[nGrdRowIdx].Cells[3].Value = string.Format("{0:N2}", objF14T.F14T_AllArea);
                }
                else {
                    grdTWND.Rows[nGrdRowIdx].Cells[3].Value = string.Empty;
                }

                grdTWND.Rows[nGrdRowIdx].Cells[3].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                // The last three characters of the converted date are dropped for the grid. A
                // string of three characters or fewer is shown whole.
                strCnv = Common.ConvertToDateTime(objF14T.F14T_Date.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strCnv.Length > 3) {
                    strCnv = strCnv.Remove(strCnv.Length - 3, 3);
                }
                grdTWND.Rows[nGrdRowIdx].Cells[4].Value = strCnv;
                grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[nGrdRowIdx].Cells[5].Value = objF14T.F14T_Number;
                grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Value = objF14T.F14T_Name;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Value = objF14T.F14T_Address;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                if (objF14T.F14T_Area != 0)     //地積
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Format("{0:N2}", objF14T.F14T_Area);
                }
                else {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Empty;
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                if (objF14T.F14T_Money != decimal.Zero)         //登録金額
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Format("{0:N0}", objF14T.F14T_Money);
                }
                else {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Empty;
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                if (objF14T.F14T_AllMoney != decimal.Zero)       //総金額
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Format("{0:N0}", objF14T.F14T_AllMoney);
                }
                else {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Empty;
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                // GetDate loses its last six characters in the same way, and only when it is
                // longer than six.
                strCnv = Common.ConvertToDateTime(objF14T.F14T_GetDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strCnv.Length > 6) {
                    strCnv = strCnv.Remove(strCnv.Length - 6, 6);
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Value = strCnv;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            }
            else
            {
                grdTWND.Rows[nGrdRowIdx].Cells[0].Value = objF14T.F14T_Kind;
                grdTWND.Rows[nGrdRowIdx].Cells[0].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                // This is the same column-1 cast and two-column span that SetGridNewRow uses for
                // the false layout.
                cellEx = ((AccOpt8Main.ControlHelper.DataGridViewTextBoxCellEx)(grdTWND.Rows[nGrdRowIdx].Cells[1]));
                cellEx.Value = objF14T.F14T_Place;
                cellEx.ColumnSpan = 2;
                cellEx.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx].Cells[3].Value = objF14T.F14T_Item;
                grdTWND.Rows[nGrdRowIdx].Cells[3].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                if (objF14T.F14T_AllArea != 0)         //総面積
                {
                    grdTWND.Rows[nGrdRowIdx].Cells[4].Value = string.Format("{0:N2}", objF14T.F14T_AllArea);
                }
                else {
                    grdTWND.Rows[nGrdRowIdx].Cells[4].Value = string.Empty;
                }

                grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                strCnv = Common.ConvertToDateTime(objF14T.F14T_Date.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strCnv.Length > 3) {
                    strCnv = strCnv.Remove(strCnv.Length - 3, 3);
                }
                grdTWND.Rows[nGrdRowIdx].Cells[5].Value = strCnv;
                grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // Name and address get values only. Their alignment stays as SetGridNewRow set it.
                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Value = objF14T.F14T_Name;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Value = objF14T.F14T_Address;
                if (objF14T.F14T_Area != 0)     //地積
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Format("{0:N2}", objF14T.F14T_Area);
                }
                else {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Empty;
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                if ((objF14T.F14T_Money != decimal.Zero))         //登録金額
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Format("{0:N0}", objF14T.F14T_Money);
                }
                else {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Empty;
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                if ((objF14T.F14T_AllMoney != decimal.Zero))       //総金額
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Format("{0:N0}", objF14T.F14T_AllMoney);
                }
                else {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Empty;
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                strCnv = Common.ConvertToDateTime(objF14T.F14T_GetDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strCnv.Length > 6) {
                    strCnv = strCnv.Remove(strCnv.Length - 6, 6);
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Value = strCnv;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            }
            AccOpt8Main.ControlHelper.DGVEnhancer.EndInit(grdTWND);
            AccOpt8Main.ControlHelper.DGVEnhancer.SetRedraw(grdTWND, true);
            cellEx.Dispose();
            //追加したデータをリスト構造体に保管
            lstData[nGrdlineNo] = objF14T;
            //加算していく
            nTotalMoney = nTotalMoney + objF14T.F14T_Money;
            // Both total labels are reformatted with N0 right after each total changes.
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            nTotalAllMoney = nTotalAllMoney + objF14T.F14T_AllMoney;
            lblAllMoney.Text = string.Format("{0:N0}", nTotalAllMoney);

            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

        }
        /// <summary>
        /// Makes a blank pair for record nNewRow. When nNewRow equals the current record count, two
        /// rows are appended with Rows.Add. Otherwise two rows, each as tall as the system font
        /// plus 6, are inserted at the same index nNewRow*2. The second insert pushes the first
        /// down, so the pair sits in order before the old record. For example, nNewRow 2 inserts at
        /// row 4, and the old rows 4 and 5 become 6 and 7.
        /// </summary>
        private void InsertGridNewRow(int nNewRow) {
            if (nNewRow == lstData.Count) {
                for (int i = 0; i <= 1; i++) {
                    grdTWND.Rows.Add();
                }
            }
            else {
                for (int i = 0; i <= 1; i++) {
                    var objNewRow = new DataGridViewRow();
                    objNewRow.Height = ADX8Dlg.objSysFont.Height + 6;
                    grdTWND.Rows.Insert(0 + (nNewRow * 2), objNewRow);
                }
            }
            // Styling comes last, once both rows of the pair exist.
            SetGridNewRow(nNewRow);
        }
    }
}
