/*
 * Drives the input side of the counterparty window: it enables, disables and relabels function-bar
 * buttons, inserts pasted or moved rows into the grid, forwards right-click menu items to the
 * function-bar buttons, and manages focus and selection in the input frame. The copy and move
 * modes are read back from the F5 and F6 button captions, so the captions act as shared state
 * between the mask routine, the right-click handlers and the paste code. bR60301Format picks
 * between two grid layouts whose font column and cleared cells differ by one position. Leave
 * handlers record the name of the control that was left in strLastFocusControl, and
 * bFirstClickTextBox makes each newly entered text box select its whole text once. Text too wide
 * for its box is edited in a larger floating sub text box, and its value is copied back to the
 * original box when focus leaves.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using AccOpt8Main;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Define;
using System.Data.SqlClient;
using PelteTo;
using static AccOpt8Main.Define.Common_Define;
using static AccOpt8Main.Define.UtiwakeSho_Define;
using AccOpt8Main.ControlHelper;
//************************************************************************************
//*  機  能  名：相手先Ｆ２０（相手先別仕訳・内訳書ウインドウ）
//*  処理概要　：相手先Ｆ２０
//*  作　  成　：2020/08/24
//*  変　  更　：2020/08/24
//************************************************************************************
namespace AccOpt8Main
{
    public partial class F04TWND : Form
    {
        #region Button Mask
        /// <summary>
        /// Function Bar Mask
        /// </summary>
        /// <param name="mode"></param>
        private void SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode mode)
        {
            // Each mode touches only the buttons listed under its case, and every other button
            // keeps its current state. For example, SelectMaskMode leaves F1, F3, F8, F9, F11 and
            // F12 as they were, and no case here ever touches F10.
            switch (mode)
            {
                // Disables the display-bar actions that need a selected data row (F2, F4, F5, F6,
                // F7).
                case UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode:
                    btnF2Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode:
                    btnF2Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    break;

                // Disables the input-bar buttons, for example while a modal lookup dialog is open
                // over the input frame.
                case UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode:
                    btnF2Input.Enabled = false;
                    btnF3Input.Enabled = false;
                    btnF1Input.Enabled = false;
                    btnF11Input.Enabled = false;
                    btnF12Input.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode:
                    btnF2Input.Enabled = true;
                    btnF3Input.Enabled = true;
                    btnF1Input.Enabled = true;
                    btnF11Input.Enabled = true;
                    btnF12Input.Enabled = true;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:
                    btnF5Shift.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:
                    btnF5Shift.Enabled = true;
                    break;

                // F5 stays enabled but is captioned as paste. The right-click handlers and the
                // grid click handler compare against this caption to tell that a copy is pending.
                case UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:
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

                // Restores the copy caption, which mnu_COPY_Click checks before it forwards a
                // click to F5.
                case UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode:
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

                // Same as the copy mask, but F6 carries the paste caption and F5 is disabled, so
                // only the pending move can be completed.
                case UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode:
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

                case UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode:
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

                // With no data rows, only F1, F3, F8 and F12 remain usable, and every
                // row-dependent action is disabled.
                case UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode:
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

                // Of the display bar, only F1 through F12 excluding F10 are changed here. The
                // input and shift bars are untouched.
                case UtiwakeSho_Define.FuncBarMaskMode.MaskAll:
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

                case UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode:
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
        #endregion

        #region GridView functions
        /// <summary>
        /// n014Result 0 inserts the copy at nCurRow, pushing the current row down. n014Result 1
        /// inserts it just below nCurRow. Any other value inserts nothing, but the selection and
        /// the total are still refreshed.
        /// </summary>
        private void GridPasteDataOfCopyRow(AccOpt8DAL.F04T objData, int nCurRow, int n014Result)
        {
            // Stays 0 when n014Result is neither 0 nor 1.
            int linenoCopy = 0; //F04T_LineNo
            // GetNewLineNo is asked for a number on the side where the row goes: -1 for the
            // own-row insert, 1 for the below-row insert.
            if (n014Result == 0)
            {
                linenoCopy = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                linenoCopy = GetNewLineNo(1, nCurRow);
            }

            //LineNO
            if (nCurRow == 0 || nCurRow == lstData.Count - 1)
            {
                objData.F04T_LineNo = linenoCopy;
            }
            else if (linenoCopy == lstData[nCurRow - 1].F04T_LineNo || linenoCopy == lstData[nCurRow].F04T_LineNo || linenoCopy == lstData[nCurRow + 1].F04T_LineNo)
            {
                objData.F04T_LineNo = 0;
            }
            else
            {
                objData.F04T_LineNo = linenoCopy;
            }

            // The grid row is inserted before the data is written into it, because AddGrdNewRow is
            // passed the same index that InsertGridNewRow just created.
            if (n014Result == 0)
            {
                //自行挿入
                InsertGridNewRow(nCurRow);

                //データ登録
                AddGrdNewRow(objData, nCurRow);
            }
            else if (n014Result == 1)
            {
                //下行挿入
                InsertGridNewRow(nCurRow + 1);

                //データ登録
                AddGrdNewRow(objData, nCurRow + 1);

                // Only the below-row insert refreshes nGrdRowIdx from the grid's current row. The
                // own-row insert keeps the previous value.
                nGrdRowIdx = grdTWND.CurrentRow.Index;
            }

            // Both layouts take the same selection steps here.
            if (bR60301Format)
            {
                // Selection is cleared and the selection-changed handler is run by hand before
                // CurrentCell moves to column 0 of row nGrdRowIdx.
                grdTWND.ClearSelection();
                grdTWND_SelectionChanged(grdTWND, null);
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            }
            else
            {
                grdTWND.ClearSelection();
                grdTWND_SelectionChanged(grdTWND, null);
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            }
            // The total label is rewritten with thousands grouping, which also runs the overflow
            // check in lblTotal_TextChanged.
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// Pastes a moved row. The new line number is taken around nCurRow without the duplicate
        /// check used for copies. The insert index depends on whether the target lies before or
        /// after the original row, nCopyOrMoveRow.
        /// </summary>
        private void GridPasteDataOfMoveRow(AccOpt8DAL.F04T objData, int nCurRow, int n014Result)
        {
            if (n014Result == 0)
            {
                objData.F04T_LineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                objData.F04T_LineNo = GetNewLineNo(1, nCurRow);
            }

            // Target above the source: the indices are used as given, just as in the copy paste.
            if (nCurRow < nCopyOrMoveRow)
            {
                if (n014Result == 0)
                {
                    //自行挿入
                    InsertGridNewRow(nCurRow);

                    //データ登録
                    AddGrdNewRow(objData, nCurRow);
                }
                else if (n014Result == 1)
                {
                    //下行挿入
                    InsertGridNewRow(nCurRow + 1);

                    //データ登録
                    AddGrdNewRow(objData, nCurRow + 1);

                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                }
            }

            // Target below the source: every insert index is one less than in the case above. For
            // example, with nCopyOrMoveRow 2 and nCurRow 5, the own-row insert goes to index 4 and
            // the below-row insert to index 5. When nCurRow equals nCopyOrMoveRow, neither branch
            // runs and no row is inserted.
            if (nCurRow > nCopyOrMoveRow)
            {
                if (n014Result == 0)
                {
                    //自行挿入
                    InsertGridNewRow(nCurRow - 1);

                    //データ登録
                    AddGrdNewRow(objData, nCurRow - 1);
                }
                else if (n014Result == 1)
                {
                    //下行挿入
                    InsertGridNewRow(nCurRow);

                    //データ登録
                    AddGrdNewRow(objData, nCurRow);
                }
            }

            // The selection goes back to nGrdRowIdx whatever branch ran. Only the below-row insert
            // before the source refreshes that index.
            grdTWND.ClearSelection();
            SetSelectedRow(nGrdRowIdx);
            grdTWND_SelectionChanged(grdTWND, null);
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// Blanks the value cells of one grid row and resets the font of its text column. In the
        /// R60301 layout that is column 6 with seven value cells; otherwise it is column 5 with six
        /// value cells.
        /// </summary>
        private void SetGridNewRow(int nRowIdx)
        {
            // Clamps the index to the last grid row. For example, with 10 rows a request for row
            // 12 (or 10) blanks row 9.
            if (nRowIdx >= grdTWND.RowCount - 1) nRowIdx = grdTWND.RowCount - 1;

            if (bR60301Format)
            {
                grdTWND.Rows[nRowIdx].Cells[0].Value = null;
                grdTWND.Rows[nRowIdx].Cells[1].Value = null;
                grdTWND.Rows[nRowIdx].Cells[2].Value = null;
                grdTWND.Rows[nRowIdx].Cells[3].Value = null;
                grdTWND.Rows[nRowIdx].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx].Cells[5].Value = null;
                grdTWND.Rows[nRowIdx].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", FormConstant.FONT_SIZE_9);
                grdTWND.Rows[nRowIdx].Cells[7].Value = null;
            }
            else
            {
                grdTWND.Rows[nRowIdx].Cells[0].Value = null;
                grdTWND.Rows[nRowIdx].Cells[1].Value = null;
                grdTWND.Rows[nRowIdx].Cells[2].Value = null;
                grdTWND.Rows[nRowIdx].Cells[3].Value = null;
                grdTWND.Rows[nRowIdx].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", FormConstant.FONT_SIZE_9);
                grdTWND.Rows[nRowIdx].Cells[6].Value = null;
            }
        }

        /// <summary>
        /// Adds one empty grid row at nNewRow, prepares its cells and makes its first cell current.
        /// </summary>
        private void InsertGridNewRow(int nNewRow)
        {
            // Inserting at lstData.Count means placing it after every data row, so the row is
            // appended to the end of the grid.
            if (nNewRow == lstData.Count)
            {
                //If a new row is inserted after the last index of all grid's data
                for (int i = 0; i < 1; i++)
                {
                    grdTWND.Rows.Add();
                }
                // Asks for nNewRow + 1, which SetGridNewRow clamps to the last grid row when that
                // index is past the end.
                SetGridNewRow(nNewRow + 1);
            }
            else
            {
                for (int i = 0; i < 1; i++)
                {
                    // A row built by hand gets its height from the system font height plus a fixed
                    // margin, to match the other rows.
                    DataGridViewRow newRow = new DataGridViewRow();
                    newRow.Height = ADX8Dlg.objSysFont.Height + FormConstant.NUMBER_6;
                    grdTWND.Rows.Insert(nNewRow, newRow);
                }
                SetGridNewRow(nNewRow);
            }
            // Whichever branch ran, row nNewRow gets the text-column font again and becomes the
            // current row, so the paste code can read it from CurrentRow.
            if (bR60301Format)
            {
                grdTWND.Rows[nNewRow].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", FormConstant.FONT_SIZE_9);
                grdTWND.CurrentCell = grdTWND.Rows[nNewRow].Cells[0];
            }
            else
            {
                grdTWND.Rows[nNewRow].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", FormConstant.FONT_SIZE_9);
                grdTWND.CurrentCell = grdTWND.Rows[nNewRow].Cells[0];
            }
        }

        /// <summary>
        /// On every click the current row becomes the single selected row. A right click also opens
        /// the context menu with items masked to suit that row and any pending copy or move.
        /// </summary>
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            #region Right Click:右クリック
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.ClearSelection();
            SetSelectedRow(nGrdRowIdx);
            int nRowIdxTmp = nGrdRowIdx;
            if (e.Button == MouseButtons.Right)
            {
                // An empty list shows only the menu items that need no data.
                if (lstData.Count == 0)
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                }
                else if (nRowIdxTmp < lstData.Count)
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                    if (btnF5Disp.Text == "貼り付け")
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    }
                    else if (btnF6Disp.Text == "貼り付け")
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    }
                }
                else
                {
                    // Below the last data row, a pending paste disables every item, and otherwise
                    // only the row actions are disabled.
                    if (btnF5Disp.Text.Equals("貼り付け") || btnF6Disp.Text.Equals("貼り付け"))
                        Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                    else
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                    }
                }

                // While F11 is captioned as undo, the sort reset mask is applied on top of the
                // masks chosen above.
                if (btnF11Disp.Text=="元に戻す")
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);
                }

                cntxtRightMenu.Show(grdTWND, e.X, e.Y);
            }
            #endregion

            // Runs for left clicks too, so the detail display follows the clicked row.
            grdTWND_SelectionChanged(grdTWND, e);
        }
        #endregion

        #region MouseWheel event
        /// <summary>
        /// DataGridViewの移動、非移動を判定
        /// </summary>
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            // With one row or fewer there is nothing to scroll.
            if (((DataGridView)sender).RowCount <= 1) return;
            // Scrolls one row per wheel notch instead of the default multi-row step. Wheel up
            // stops at the first row.
            if (e.Delta > 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0)
            {
                ((DataGridView)sender).FirstDisplayedScrollingRowIndex--;
            }
            else if (e.Delta < 0)
            {
                ((DataGridView)sender).FirstDisplayedScrollingRowIndex++;
            }
            ((HandledMouseEventArgs)e).Handled = true;
        }
        #endregion

        #region DataGridView : CellPainting のイベント・ハンドラ
        /// <summary>
        /// 行選択時に次の行がはみ出る現象の修正
        /// </summary>
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Paints every part except Focus, so the dotted focus rectangle around the current
            // cell is never drawn. Handled stops the default painting from running again.
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background
                | DataGridViewPaintParts.Border
                | DataGridViewPaintParts.ContentBackground
                | DataGridViewPaintParts.ContentForeground
                | DataGridViewPaintParts.ErrorIcon
                | DataGridViewPaintParts.SelectionBackground);
            e.Handled = true;
        }
        #endregion

        #region 右クリックメニューイベント
        /// <summary>
        /// データ追加
        /// </summary>
        private void mnu_ADD_Click(object sender, EventArgs e)
        {
            btnF3Disp.PerformClick();
        }

        /// <summary>
        /// データ更新
        /// </summary>
        private void mnu_UPDATE_Click(object sender, EventArgs e)
        {
            btnF2Disp.PerformClick();
        }

        /// <summary>
        /// データ削除
        /// </summary>
        private void mnu_DELETE_Click(object sender, EventArgs e)
        {
            btnF4Disp.PerformClick();
        }

        /// <summary>
        /// データコピー
        /// </summary>
        private void mnu_COPY_Click(object sender, EventArgs e)
        {
            // The caption check stops this item from completing a pending copy, because F5 carries
            // the paste caption at that time.
            if (btnF5Disp.Text.Equals("コピー"))
                btnF5Disp.PerformClick();
        }

        /// <summary>
        /// データ移動
        /// </summary>
        private void mnu_MOVE_Click(object sender, EventArgs e)
        {
            if (btnF6Disp.Text.Equals("移動"))
                btnF6Disp.PerformClick();
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        private void mnu_SET_Click(object sender, EventArgs e)
        {
            // Completes whichever paste is pending, chosen by which of F5 or F6 currently shows
            // the paste caption.
            if (btnF5Disp.Text.Equals("貼り付け"))
                btnF5Disp.PerformClick();

            if (btnF6Disp.Text.Equals("貼り付け"))
                btnF6Disp.PerformClick();
        }

        /// <summary>
        /// 仕訳挿入
        /// </summary>
        private void mnu_INSERT_Click(object sender, EventArgs e)
        {
            btnF7Disp.PerformClick();
        }

        /// <summary>
        /// データ並び替え
        /// </summary>
        private void Mnu_SORT_Click(object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        private void Mnu_RESET_Click(object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }

        /// <summary>
        /// 合計の計算設定
        /// </summary>
        private void Mnu_MINITOTAL_Click(object sender, EventArgs e)
        {
            btnF9Disp.PerformClick();
        }

        /// <summary>
        /// プレビュー、印刷
        /// </summary>
        private void Mnu_PRINT_Click(object sender, EventArgs e)
        {
            btnF8Disp.PerformClick();
        }
        #endregion

        #region InputFrame event
        /// <summary>
        /// Combo0 LostFocus
        /// </summary>
        private void Combo0_Leave(object sender, EventArgs e)
        {
            // If focus moved anywhere except the F8 shift button, the visible input frame is put
            // back into input mode.
            if (pnInputFrame.Visible)
            {
                //Frame変更
                if (!btnF8Shift.Focused)
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            strLastFocusControl = Combo0.Name;
            #region N28 common function for external code table inquiry
            // Focus that moved to F1, F11, F12 or F2 of the input bar, or an Esc out of the frame,
            // skips the lookup. The Esc flag is consumed here by clearing it.
            if (!btnF1Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && !bEscFrameInput)
            {
                // Choosing the last list entry opens the N020 lookup dialog. For example, with 5
                // items that is SelectedIndex 4. The input bar is masked while the dialog is open
                // and unmasked after it closes.
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {
                    SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                    SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // Any other choice is remembered as the last valid value, which is passed to
                    // the dialog next time.
                    strLastCbxKindData = Combo0.Text;
                }
            }
            else if (bEscFrameInput)
            {
                bEscFrameInput = false;
            }
            #endregion
        }

        /// <summary>
        /// Combo1 LostFocus
        /// </summary>
        private void Combo1_Leave(object sender, EventArgs e)
        {
            if (pnInputFrame.Visible)
            {
                //Frame変更
                if (!btnF8Shift.Focused)
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            strLastFocusControl = Combo1.Name;
            #region N28 common function for external code table inquiry
            if (!btnF1Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && !bEscFrameInput)
            {
                if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                {
                    SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
                    // Same flow as Combo0. The caption passed to the lookup dialog depends on the
                    // layout.
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "相手先所在地（住所）", strLastCbxRelateData, 10);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係", strLastCbxRelateData, 10);
                    }
                    SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    strLastCbxRelateData = Combo1.Text;
                }
            }
            else if (bEscFrameInput)
            {
                bEscFrameInput = false;
            }
            #endregion
        }

        /// <summary>
        /// TextBox GotFocus
        /// </summary>
        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            // Selects all the text once per entry. BeginInvoke defers it until the current focus
            // handling has finished, and the flag is reset only by the Leave handlers.
            if (bFirstClickTextBox)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    bFirstClickTextBox = false;
                    ((CurrencyTextBox)sender).SelectAll();
                }));
            }
        }

        /// <summary>
        /// TextBox ImText LostFocus
        /// </summary>
        private void CurrencyTextBox_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            strLastFocusControl = ((CurrencyTextBox)sender).Name;
        }

        /// <summary>
        /// CurrencyTextBox_TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any minus sign anywhere in the text turns it red.
            if (((CurrencyTextBox)sender).Text.Contains("-"))
                ((CurrencyTextBox)sender).ForeColor = Color.Red;
            else
                ((CurrencyTextBox)sender).ForeColor = Color.Black;
        }

        /// <summary>
        /// TextBox imText2 LostFocus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imText2_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            strLastFocusControl = imText2.Name;
        }
        #endregion

        #region TextLimitLengthKBN
        /// <summary>
        /// TextBox_TextChanged
        /// </summary>
        private void txtMaxByteLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            ((MaxByteLengthTextBox)sender).Text = ((MaxByteLengthTextBox)sender).Text.Replace(System.Environment.NewLine, String.Empty);
        }

        /// <summary>
        /// TextBox_Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthTextBox_Leave(object sender, EventArgs e)
        {
            // Clearing the selection on leave keeps the box from showing highlighted text while it
            // is unfocused.
            bFirstClickTextBox = true;
            ((MaxByteLengthTextBox)sender).Select(0, 0);
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
        }

        /// <summary>
        /// MaxByteLengthSubTextBox_Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthSubTextBox_Leave(object sender, EventArgs e)
        {
            // Runs when the floating sub text box closes. strLastFocusControl still holds the
            // original box's name at this point, so it is saved to strFocusBeforeLastFocusControl
            // before being overwritten. The edited text is copied back into that box.
            SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);
            strFocusBeforeLastFocusControl = strLastFocusControl;
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
            // The change flag is set only when the text really differs, and it was cleared when
            // the sub box opened.
            if (!Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }

            // The caret position is captured now and restored in the original box after the focus
            // change has settled.
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;
            this.BeginInvoke(new MethodInvoker(() =>
            {
                ((MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength);
            }));

            bFirstClickTextBox = true;
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }

        /// <summary>
        /// TextBox ImText GotFocus
        /// </summary>
        private void txtMaxByteLengthTextBox_Enter(object sender, EventArgs e)
        {
            // Runs only on the first entry, and not when focus is coming back from the sub text
            // box. Without that check, closing the sub box would open it again at once.
            if (bFirstClickTextBox && strLastFocusControl != "txtMaxByteLengthSubTextBox")
            {
                strFocusBeforeLastFocusControl = strLastFocusControl;

                // Decides whether the text fits. If it does not, the sub box appears over the form
                // with the original box's limits and text.
                CreateMaxByteLengthTextBox(sender);
                if (txtMaxByteLengthSubTextBox.Visible)
                {
                    // The sub box and its panel take the original's tab position, so tabbing
                    // onward continues from the right place.
                    txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    CreateMaxByteLengthTextBox(sender);
                    // Focus moves to the sub box after the current Enter event finishes, and all
                    // its text is selected.
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        txtMaxByteLengthSubTextBox.Focus();
                        txtMaxByteLengthSubTextBox.SelectAll();
                    }));
                }
                else
                {
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        ((MaxByteLengthTextBox)sender).Focus();
                        ((MaxByteLengthTextBox)sender).SelectAll();
                    }));
                }

                bFirstClickTextBox = false;
            }
        }

        /// <summary>
        /// txtMaxByteLengthTextBox Create To SubTextBox
        /// </summary>
        /// <param name="sender"></param>
        private void CreateMaxByteLengthTextBox(object sender)
        {
            // Sizes and places the floating panel around the sub box when the measured text width
            // exceeds the box width. For example, text 200 wide in a 120-wide box gives nWidth 80,
            // a panel Left of box.Left - 80 - 50 + 2 and a panel Width of 250.
            float fWidthValue = 0;
            float fWidthFunc = 0;
            int nWidth = 0;
            fWidthValue = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);
            fWidthFunc = ((MaxByteLengthTextBox)sender).Width;
            nWidth = (int)Math.Abs(fWidthValue - fWidthFunc);
            if (fWidthValue > fWidthFunc)
            {
                SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
                paneMaxLengthSubTextBox.Left = ((MaxByteLengthTextBox)sender).Left - nWidth - (int)(fWidthValue * 0.25F) + 2;
                paneMaxLengthSubTextBox.Width = (int)(fWidthValue * 1.25F);
                paneMaxLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 2;
                // If the panel would run below the primary screen's working area, it is placed
                // above the box instead of below it.
                if (((MaxByteLengthTextBox)sender).PointToScreen(Point.Empty).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top - (int)((MaxByteLengthTextBox)sender).Font.Size - 4;
                }
                else
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top + ((MaxByteLengthTextBox)sender).Height + 4;
                }
                // Keeps the panel from starting left of the form's edge.
                if (paneMaxLengthSubTextBox.Left < 0)
                {
                    paneMaxLengthSubTextBox.Left = 0;
                }
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + (paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2;
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
                // Copies the byte limit, font and text so editing in the sub box obeys the same
                // limit as the original box.
                txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
                txtMaxByteLengthSubTextBox.Height = (int)(((MaxByteLengthTextBox)sender).Height * 1.25F);
                this.bMaxByteLengthTextBoxIsChange = false;
                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else
            {
                // Text that fits hides the sub box and clears its text, and the original box is
                // edited directly.
                txtMaxByteLengthSubTextBox.ResetText();
                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }

        /// <summary>
        /// TWND Deactivate event
        /// </summary>
        private void TWND_Deactivate(object sender, EventArgs e)
        {
            // When the window loses activation while the sub box has focus, focus and a full
            // selection go back to the box named in strLastFocusControl.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
        }
        #endregion

        #region F2 Input
        /// <summary>
        /// Combo0 GotFocus event
        /// </summary>
        private void Combo_GotFocus(object sender, EventArgs e)
        {
            // F2 of the input bar is disabled while a Combo control has focus and enabled again
            // when a Cbx control has focus.
            btnF2Input.Enabled = false;
        }

        /// <summary>
        /// Cbx0 GotFocus event
        /// </summary>
        private void Cbx_GotFocus(object sender, EventArgs e)
        {
            btnF2Input.Enabled = true;
        }

        /// <summary>
        /// F3 Input ptbxHoka_Change
        /// </summary>
        private void PtbxHoka_Change()
        {
            // Flips the other-row mark and redraws the check image to match.
            if (bHokaCheck)
            {
                bHokaCheck = false;
            }
            else
            {
                bHokaCheck = true;
            }
            DrawLastIndexImage();
        }

        /// <summary>
        /// ptbxHoka MouseClick event
        /// </summary>
        private void ptbxHoka_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left click on the mark goes through the F3 input button. Focusing it first
                // raises Leave on the control being edited before the click runs.
                btnF3Input.Focus();
                btnF3Input.PerformClick();
            }
        }

        /// <summary>
        /// Hoka Disp
        /// </summary>
        private void DrawLastIndexImage()
        {
            // A check image is shown when the mark is on, and no image when it is off.
            if (bHokaCheck)
            {
                ptbxHoka.Image = Properties.Resources.check;
                ptbxHoka.Invalidate();
            }
            else
            {
                ptbxHoka.Image = null;
                ptbxHoka.Invalidate();
            }
        }
        #endregion

        #region MiniTotal
        private void lblTotal_TextChanged(object sender, EventArgs e)
        {
            // The width is judged from nTotalValue itself, not from the label text. With comma
            // grouping, 999,999,999,999 (15 characters) is still shown, while 1,000,000,000,000
            // (17 characters) or -999,999,999,999 (16 characters) turns into fifteen asterisks.
            string strTextTotal = string.Format("{0:N0}", nTotalValue);
            if (strTextTotal.Length > 15)
            {
                lblTotal.Text = "***************";
            }
        }

        #endregion

        #region mouse move event Hoka
        /// <summary>
        /// ptbx mouse move event display caption for hoka
        /// </summary>
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // The owner-drawn tooltip uses the standard background, border and text.
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText();
        }

        /// <summary>
        /// pcBox mouse move event display caption for hoka
        /// </summary>
        private void ptbxHoka_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip is set only when both X and Y differ from the last recorded point, so
            // moving along one axis alone does not set it again.
            if (e.X != nLast_X && e.Y != nLast_Y)
            {
                toolTip1.SetToolTip(ptbxHoka, "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");
                nLast_X = e.X;
                nLast_Y = e.Y;
            }
        }

        /// <summary>
        /// Hoka right menu click event
        /// </summary>
        private void Mnu_Hoka_Click(object sender, EventArgs e)
        {
            PtbxHoka_Change();
        }

        /// <summary>
        /// pnInputFrame mouse move event display caption for hoka
        /// </summary>
        private void pnInputFrame_MouseMove(object sender, MouseEventArgs e)
        {
            // The explanation tooltip is shown only while the pointer is over the mark's area in
            // the frame's top-left corner. Elsewhere the tooltip text is cleared.
            if (e.Y <= ptbxHoka.Height && e.X <= ptbxHoka.Width + 1)
            {
                if (e.X != nLast_X && e.Y != nLast_Y)
                {
                    toolTip1.SetToolTip(pnInputFrame, "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");
                    nLast_X = e.X;
                    nLast_Y = e.Y;
                }
            }
            else
            {
                toolTip1.SetToolTip(pnInputFrame, string.Empty);
            }
        }

        private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click inside the first input column's area is ignored. Elsewhere it opens
            // the input menu, whose first item follows the enabled state of the F2 input button.
            if (e.Button == MouseButtons.Right)
            {
                if (e.Y <= grdInputControls.Height && e.X <= InputColumn0.Width + 1)
                    return;
                else
                {
                    // Disable the F2 item of the right menu if F2 is disabled.
                    if (!btnF2Input.Enabled)
                        cntxtInputRightMenu.Items[0].Enabled = false;
                    else
                        cntxtInputRightMenu.Items[0].Enabled = true;

                    // The menu is placed at the click point on grdInputControls, using the
                    // coordinates taken from the input frame.
                    cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
                }
            }
        }

        #endregion
    }
}
