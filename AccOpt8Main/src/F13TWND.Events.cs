/*
 * Keeps a grid in step with a list of F13T records and handles the input frame, the pop-up
 * overflow text box, the menus and the function keys of the form. Each record takes two grid rows,
 * so record i sits on grid rows 2i and 2i+1, and the running totals nTotalMoney and nTotalInterest
 * change each time a record is inserted or replaced. AddGrdNewRowData fills a row pair that
 * InsertGridNewRow has already created and then inserts the record into lstF13TData.
 * UpdateGridCurRowData rewrites the pair at nGrdRowIdx and replaces the matching list entry. The
 * focus handlers share bFirstClickTextBox, strLastFocusControl and bEscFrameInput to decide when
 * to select all text, when to open the overlay box and when to skip the combo dialogs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using PelteTo;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F13TWND : Form
    {
        #region メソッド

        /// <summary>
        /// グリッドの現在行のデータを更新
        /// </summary>
        /// <param name="objF13T"></param>
        private void UpdateGridCurRowData(F13T objF13T)
        {
            // Only a working reference: it is pointed at grid cells by cast below, and each cast
            // assumes that cell really is a DataGridViewTextBoxCellEx, otherwise an
            // InvalidCastException is thrown.
            DataGridViewTextBoxCellEx dataGridViewTextBoxCellEx = new DataGridViewTextBoxCellEx();

            // Upper rows of a pair have even indexes, so an odd current row is stepped back to the
            // upper row of its pair; e.g. row 5 becomes 4.
            if ((nGrdRowIdx % 2) == 1)
            {
                nGrdRowIdx--;
            }

            // Halving the upper row index gives the list index: grid row 4 maps to record 2.
            int nDataIdx = nGrdRowIdx / 2;

            // The old record's amounts are removed from the running totals first and the new
            // amounts are added after the list entry is replaced, so the totals keep matching the
            // sum over lstF13TData.
            nTotalMoney = nTotalMoney - lstF13TData[nDataIdx].F13T_Money;
            nTotalInterest = nTotalInterest - lstF13TData[nDataIdx].F13T_Interst;

            //行データを置き換える
            if (objF13T.F13T_LastIndex)
            {
                // The cell object itself is swapped, because column 0 has to be an image cell
                // showing the check mark when F13T_LastIndex is set and a plain text cell
                // otherwise.
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell() { Value = Properties.Resources.check });
            }
            else
            {
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell() { Value = string.Empty });
            }
            grdTWND.Rows[nGrdRowIdx].Cells[1].Value = objF13T.F13T_Kind;
            grdTWND.Rows[nGrdRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Upper row layout: Kind in column 1, Name in column 2 spanning two columns, Relate in
            // column 4 and Address in column 5.
            dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[2];
            dataGridViewTextBoxCellEx.Value = objF13T.F13T_Name;
            dataGridViewTextBoxCellEx.ColumnSpan = 2;
            dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nGrdRowIdx].Cells[5].Value = objF13T.F13T_Address;
            grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdTWND.Rows[nGrdRowIdx].Cells[4].Value = objF13T.F13T_Relate;
            grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Lower row layout: Money in column 0 spanning two columns, Interst in column 2, Rate
            // in column 3 and Tanpo in column 4 spanning two columns.
            dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[0];
            // Zero amounts are left blank; N0 gives a grouped integer, e.g. 1234567 becomes
            // "1,234,567".
            if (objF13T.F13T_Money != 0)
            {
                dataGridViewTextBoxCellEx.Value = string.Format("{0:N0}", objF13T.F13T_Money);
            }
            else
            {
                dataGridViewTextBoxCellEx.Value = string.Empty;
            }
            dataGridViewTextBoxCellEx.ColumnSpan = 2;
            dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewTextBoxCellEx.Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            if (objF13T.F13T_Interst != 0)
            {
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Format("{0:N0}", objF13T.F13T_Interst);
            }
            else
            {
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Empty;
            }
            grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            if (objF13T.F13T_Rate != 0)
            {
                // Rate is shown with three decimals, e.g. 2.5 becomes "2.500"; zero is left blank
                // like the amounts.
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Format("{0:N3}", objF13T.F13T_Rate);
            }
            else
            {
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Empty;
            }
            grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[4];
            dataGridViewTextBoxCellEx.Value = objF13T.F13T_Tanpo;
            dataGridViewTextBoxCellEx.ColumnSpan = 2;
            dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Closes grid initialisation and turns redrawing back on so the rewritten pair is
            // painted.
            DGVEnhancer.EndInit(grdTWND);
            DGVEnhancer.SetRedraw(grdTWND, true);

            dataGridViewTextBoxCellEx.Dispose();

            //リストを更新
            lstF13TData[nDataIdx] = objF13T;

            //合計の表示を更新
            nTotalMoney = nTotalMoney + objF13T.F13T_Money;
            // Writing the label raises lblTotalMoney_TextChanged, which may replace the text with
            // asterisks when the total is too long.
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            nTotalInterest = nTotalInterest + objF13T.F13T_Interst;
            lblTotalInterest.Text = string.Format("{0:N0}", nTotalInterest);

            //入力編集モードを表示状態に戻す
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
        }

        /// <summary>
        /// グリッドに新規行を挿入
        /// </summary>
        /// <param name="nNewRow"></param>
        private void InsertGridNewRow(int nNewRow)
        {
            // Appending when the index equals the list count; the list does not yet hold the new
            // record here, because AddGrdNewRowData is what inserts it, so the pair is simply
            // added at the end.
            if (nNewRow == lstF13TData.Count)
            {
                for (int i = 0; i < 2; i++)
                {
                    grdTWND.Rows.Add();
                }
            }
            else
            {
                for (int i = 0; i < 2; i++)
                {
                    DataGridViewRow objRow = new DataGridViewRow();
                    // Inserted rows get the system font height plus 6 pixels. Both inserts use the
                    // same index, so the second pushes the first down and the pair lands on
                    // nNewRow*2 and nNewRow*2+1; e.g. nNewRow 2 gives rows 4 and 5, and every
                    // later row moves down by two.
                    objRow.Height = ADX8Dlg.objSysFont.Height + 6;
                    grdTWND.Rows.Insert(nNewRow * 2, objRow);
                }
            }

            //グリッドをセットアップ
            SetGridNewRow(nNewRow);
        }

        /// <summary>
        /// グリッド新行の各行にデータをセット
        /// </summary>
        /// <param name="objF13T"></param>
        /// <param name="nRowIdx"></param>
        private void AddGrdNewRowData(F13T objF13T, int nRowIdx)
        {
            DataGridViewTextBoxCellEx dataGridViewTextBoxCellEx = new DataGridViewTextBoxCellEx();

            // Stores the upper row index in the shared nGrdRowIdx, the same field
            // UpdateGridCurRowData reads.
            nGrdRowIdx = nRowIdx * 2;

            // Double buffering, redraw off and BeginInit surround all cell writes and are undone
            // after them, so the grid repaints once instead of once per cell.
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            DGVEnhancer.SetRedraw(grdTWND, false);
            DGVEnhancer.BeginInit(grdTWND);

            // Column 0 is swapped for an image cell with the check mark or an empty text cell,
            // depending on F13T_LastIndex.
            if (objF13T.F13T_LastIndex)
            {
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell() { Value = Properties.Resources.check });
            }
            else
            {
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell() { Value = null });
            }
            grdTWND.Rows[nGrdRowIdx].Cells[1].Value = objF13T.F13T_Kind;
            grdTWND.Rows[nGrdRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[2];
            dataGridViewTextBoxCellEx.Value = objF13T.F13T_Name;
            dataGridViewTextBoxCellEx.ColumnSpan = 2;
            dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nGrdRowIdx].Cells[5].Value = objF13T.F13T_Address;
            grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdTWND.Rows[nGrdRowIdx].Cells[4].Value = objF13T.F13T_Relate;
            grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Same lower-row layout and zero-to-blank formatting as in UpdateGridCurRowData.
            dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[0];
            if (objF13T.F13T_Money != 0)
            {
                dataGridViewTextBoxCellEx.Value = string.Format("{0:N0}", objF13T.F13T_Money);
            }
            else
            {
                dataGridViewTextBoxCellEx.Value = string.Empty;
            }
            dataGridViewTextBoxCellEx.ColumnSpan = 2;
            dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewTextBoxCellEx.Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            if (objF13T.F13T_Interst != 0)
            {
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Format("{0:N0}", objF13T.F13T_Interst);
            }
            else
            {
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Empty;
            }
            grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            if (objF13T.F13T_Rate != 0)
            {
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Format("{0:N3}", objF13T.F13T_Rate);
            }
            else
            {
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Empty;
            }
            grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[4];
            dataGridViewTextBoxCellEx.Value = objF13T.F13T_Tanpo;
            dataGridViewTextBoxCellEx.ColumnSpan = 2;
            dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            DGVEnhancer.EndInit(grdTWND);
            DGVEnhancer.SetRedraw(grdTWND, true);

            dataGridViewTextBoxCellEx.Dispose();

            // Forces a repaint now that redraw is enabled again.
            grdTWND.Invalidate();

            //リストを更新
            lstF13TData.Insert(nRowIdx, objF13T);

            //合計の表示を更新
            nTotalMoney = nTotalMoney + objF13T.F13T_Money;
            // A new record only adds to the totals; nothing is subtracted because no earlier
            // record occupied this slot.
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            nTotalInterest = nTotalInterest + objF13T.F13T_Interst;
            lblTotalInterest.Text = string.Format("{0:N0}", nTotalInterest);
        }

        #endregion

        #region イベント

        /// <summary>
        /// ブランクスタイルの行をペイントしない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Every paint part except Focus is drawn and Handled stops the default painting, so no
            // cell ever shows a focus rectangle.
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background
                                | DataGridViewPaintParts.Border
                                | DataGridViewPaintParts.ContentBackground
                                | DataGridViewPaintParts.ContentForeground
                                | DataGridViewPaintParts.ErrorIcon
                                | DataGridViewPaintParts.SelectionBackground);

            e.Handled = true;
        }

        /// <summary>
        /// 行に移動したらカーソルを非表示にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTWND_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Selection is cleared on every row entry, so no row is highlighted; CurrentRow still
            // tracks the position that the F2 handler reads.
            grdTWND.ClearSelection();
        }

        /// <summary>
        /// ファンクションキーF3が押されたとき行の追加動作を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_ADD_Click(object sender, EventArgs e)
        {
            // The menu items forward to the function-bar buttons through PerformClick, so menu and
            // key share one code path.
            btnF3Disp.PerformClick();
        }

        /// <summary>
        /// ファンクションキーF2が押されたとき行の更新動作を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_UPDATE_Click(object sender, EventArgs e)
        {
            btnF2Disp.PerformClick();
        }

        /// <summary>
        /// ファンクションキーF4が押されたとき行の削除動作を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_DELETE_Click(object sender, EventArgs e)
        {
            btnF4Disp.PerformClick();
        }

        /// <summary>
        /// ファンクションキーF5が押されたとき行のコピー動作を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_COPY_Click(object sender, EventArgs e)
        {
            // The F5 button's caption changes between copy and paste states; this menu item acts
            // only while it reads "コピー", and mnu_SET_Click covers the paste state.
            if (btnF5Disp.Text == "コピー")
            {
                btnF5Disp.PerformClick();
            }
        }

        /// <summary>
        /// ファンクションキーF6が押されたとき行の移動動作を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_MOVE_Click(object sender, EventArgs e)
        {
            // Same caption gate for the F6 move button.
            if (btnF6Disp.Text == "移動")
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// 貼り付け状態のF5／F6ボタンの動作を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_SET_Click(object sender, EventArgs e)
        {
            // Both buttons are checked independently; if both read "貼り付け", both are clicked, F5
            // first.
            if (btnF5Disp.Text == "貼り付け")
            {
                btnF5Disp.PerformClick();
            }
            if (btnF6Disp.Text == "貼り付け")
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// F7ボタンの行の挿入動作を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_INSERT_Click(object sender, EventArgs e)
        {
            btnF7Disp.PerformClick();
        }

        /// <summary>
        /// F8ボタンの動作を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_PRINT_Click(object sender, EventArgs e)
        {
            btnF8Disp.PerformClick();
        }

        /// <summary>
        /// F9ボタンの動作を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_MINITOTAL_Click(object sender, EventArgs e)
        {
            btnF9Disp.PerformClick();
        }

        /// <summary>
        /// ソート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_SORT_Click(object sender, EventArgs e)
        {
            // The sort item and the reset item both click btnF11Disp.
            btnF11Disp.PerformClick();
        }

        /// <summary>
        /// F11ボタンの動作を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_RESET_Click(object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }

        /// <summary>
        ///- pnlHokaパネルのImageチェック処理
        /// </summary>
        private void PtbxHoka_Change()
        {
            // Flips bHokaCheck; both branches redraw so the picture always matches the flag.
            if (bHokaCheck)
            {
                bHokaCheck = false;
                DrawLastIndexImage();
            }
            else
            {
                bHokaCheck = true;
                DrawLastIndexImage();
            }
        }

        /// <summary>
        /// - pnlHokaパネルの左クリックで登録処理を呼び出す
        /// </summary>
        private void ptbxHoka_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button counts; focus moves to btnF3Input before its click is raised so
            // the Leave handling of the control being edited runs first.
            if (e.Button == MouseButtons.Left)
            {
                //「OK」にフォーカスを移動して登録処理を呼び出す
                btnF3Input.Focus();
                btnF3Input.PerformClick();
            }
        }

        /// <summary>
        ///- Imageチェック追加
        /// </summary>
        private void DrawLastIndexImage()
        {
            // Shows the check mark when bHokaCheck is true and clears the image otherwise;
            // Invalidate repaints the picture box.
            if (bHokaCheck)
            {
                ptbxHoka.Image = AccOpt8Main.Properties.Resources.check;
                ptbxHoka.Invalidate();
            }
            else
            {
                ptbxHoka.Image = null;
                ptbxHoka.Invalidate();
            }
        }

        /// <summary>
        /// 種類の後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combo0_Leave(object sender, EventArgs e)
        {
            //編集モードを入力状態に戻す
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                // Puts the frame back into input mode unless focus went to btnF8Shift.
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

            // The dropdown flag is cleared on every Leave, whatever follows.
            bDropdown = false;

            // Records this control for the shared focus history also used by the text boxes and
            // the deactivate handler.
            strLastFocusControl = Combo0.Name;

            // Dialog and last-value bookkeeping are skipped when focus moved to the F1, F2, F3,
            // F11 or F12 input buttons, or when a cancel is pending.
            if (!btnF1Input.Focused &&
                !btnF3Input.Focused &&
                !btnF11Input.Focused &&
                !btnF12Input.Focused &&
                !btnF2Input.Focused &&
                !bEscFrameInput)
            {
                // The last list entry acts as a command rather than a value; it opens the N020
                // dialog with Combo0 by reference, nCbxKindID, the title, the last confirmed text
                // and 16, with the function bar masked during the dialog and unmasked after it.
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    //コンボボックスデータを追加
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "種類",
                                          strLastCbxKindData, 16);
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // Any other choice becomes the last confirmed value that is passed to the
                    // dialog next time.
                    strLastCbxKindData = Combo0.Text;
                }
            }
            else if (bEscFrameInput)
            {
                // bEscFrameInput is one-shot: Mnu_Cancel_Click sets it and the first combo Leave
                // after it clears it.
                bEscFrameInput = false;
            }
        }

        /// <summary>
        /// 法人代表者との関係の後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combo1_Leave(object sender, EventArgs e)
        {
            //編集モードを入力状態に戻す
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

            bDropdown = false;

            strLastFocusControl = Combo1.Name;

            if (!btnF1Input.Focused &&
                !btnF3Input.Focused &&
                !btnF11Input.Focused &&
                !btnF12Input.Focused &&
                !btnF2Input.Focused &&
                !bEscFrameInput)
            {
                // Mirrors Combo0_Leave with nCbxRelateID, its title, strCurrentCbxRelateData and
                // 10.
                if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    //コンボボックスデータを追加
                    Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係",
                                          strCurrentCbxRelateData, 10);
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // An ordinary choice is saved to strLastCbxRelateData.
                    strLastCbxRelateData = Combo1.Text;
                }
            }
            else if (bEscFrameInput)
            {
                // Consumes the one-shot cancel flag, as Combo0_Leave does.
                bEscFrameInput = false;
            }
        }

        /// <summary>
        /// 通貨エディットテキストボックスのGotFocus（新規入力／更新／コピー）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            // bFirstClickTextBox is shared by all text boxes: any Leave sets it and the first
            // deferred select clears it, so text is selected only on entry and later clicks can
            // place the caret. SelectAll is posted with BeginInvoke so it runs after the focus and
            // mouse handling that would otherwise drop the selection.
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
        /// 通貨エディットテキストボックスのLeave（新規入力／更新／コピー）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrencyTextBox_Leave(object sender, EventArgs e)
        {
            // Re-arms select-all for the next text box that gains focus.
            bFirstClickTextBox = true;

            // Records this box as the last focused control.
            strLastFocusControl = ((CurrencyTextBox)sender).Name;
        }

        //============================================================================
        //
        //  処理概要:  通貨エディットテキストボックスのTextChanged
        //  引数:      sender オブジェクト
        //             e
        //  戻り値:    なし
        //
        //============================================================================
        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            //----テキストが"-"を含む場合テキストカラーを赤色にする
            if (((CurrencyTextBox)sender).Text.Contains("-"))
            {
                ((CurrencyTextBox)sender).ForeColor = Color.Red;
            }
            else
            {
                ((CurrencyTextBox)sender).ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 小数点つき数字エディットテキストボックスのGotFocus（新規入力／更新／コピー）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FloatTextBox_Enter(object sender, EventArgs e)
        {
            // Same deferred one-time select-all as the currency box.
            if (bFirstClickTextBox)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    bFirstClickTextBox = false;
                    ((FloatTextBox)sender).SelectAll();
                }));
            }
        }

        //============================================================================
        //
        //  処理概要:  小数点つき数字エディットテキストボックスのTextChanged
        //  引数:      sender オブジェクト
        //             e
        //  戻り値:    なし
        //
        //============================================================================
        private void FloatTextBox_TextChanged(object sender, EventArgs e)
        {
            //----テキストが"-"を含む場合テキストカラーを赤色にする
            if (((FloatTextBox)sender).Text.Contains("-"))
            {
                ((FloatTextBox)sender).ForeColor = Color.Red;
            }
            else
            {
                ((FloatTextBox)sender).ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 小数点つき数字エディットテキストボックスのLeave（新規入力／更新／コピー）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FloatTextBox_Leave(object sender, EventArgs e)
        {
            // Re-arms select-all and records the focus, as for the currency box.
            bFirstClickTextBox = true;

            strLastFocusControl = ((FloatTextBox)sender).Name;
        }

        /// <summary>
        /// Enterキー押でOKボタンを押したことにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imText2_KeyDown(object sender, KeyEventArgs e)
        {
            if (imText2.Focused && e.KeyCode == Keys.Return)
            {
                //登録処理を呼び出す
                btnF12Input.PerformClick();
            }
        }

        /// <summary>
        /// 1行テキスト、複数行テキストテキストボックスのTextChanged（新規入力／更新／コピー）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            ((MaxByteLengthTextBox)sender).Text = ((MaxByteLengthTextBox)sender).Text.Replace(Environment.NewLine, string.Empty);
        }

        /// <summary>
        /// 1行テキスト、複数行テキストのLeave（新規入力／更新／コピー）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthTextBox_Leave(object sender, EventArgs e)
        {
            // Re-arms select-all; the caret is then moved to the start so the beginning of long
            // text is visible.
            bFirstClickTextBox = true;

            //カーソル位置をテキストの先頭に移動する
            ((MaxByteLengthTextBox)sender).Select(0, 0);

            // Records this box; when focus has just moved to the overlay box, this is the name the
            // overlay later writes back to.
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
        }

        /// <summary>
        /// サブテキストボックスのLeave（新規入力／更新／コピー）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthSubTextBox_Leave(object sender, EventArgs e)
        {
            //編集モードを入力状態に戻す
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);

            // Shifts the focus history: the earlier name is the main box that opened the overlay,
            // and the overlay becomes the last focused control.
            strFocusBeforeLastFocusControl = strLastFocusControl;
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;

            //前回フォーカス取得時のサブテキストをメインテキストに書き換える
            if (!Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                // Controls.Find searches all descendants by Name. Text is copied back only when it
                // differs, and bMaxByteLengthTextBoxIsChange records that, having been reset to
                // false when the overlay opened.
                Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }

            // The overlay's selection is captured so the same range can be applied to the main box
            // after focus handling completes.
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;

            //Tabで遷移した場合、すぐにはSelectAllが効かないのでコントロールの初期化が終わった後に実行する
            BeginInvoke(new MethodInvoker(() =>
            {
                ((MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength);
            }));

            // Re-arms select-all for the next entry.
            bFirstClickTextBox = true;

            // Hides the panel and overlay together; CreateMaxByteLengthTextBox shows them again on
            // the next overflow.
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }

        /// <summary>
        /// 1行テキスト、複数行テキストのGotFocus（新規入力／更新／コピー）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthTextBox_Enter(object sender, EventArgs e)
        {
            // Runs only on first entry and not when focus comes back from the overlay, which is
            // identified by the literal name "txtMaxByteLengthSubTextBox", so returning from the
            // overlay does not reopen it.
            if (bFirstClickTextBox &&
                (strLastFocusControl != "txtMaxByteLengthSubTextBox"))
            {
                strFocusBeforeLastFocusControl = strLastFocusControl;

                // The first call lays out and shows the overlay only when the text is wider than
                // the box; its visibility then decides which box receives focus.
                CreateMaxByteLengthTextBox(sender);

                if (txtMaxByteLengthSubTextBox.Visible)
                {
                    // The overlay and its panel take the main box's TabIndex so Tab order
                    // continues from the same position.
                    txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    CreateMaxByteLengthTextBox(sender);
                    // Focus and selection are posted so they apply after the current focus change
                    // finishes.
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        txtMaxByteLengthSubTextBox.Focus();
                        txtMaxByteLengthSubTextBox.SelectAll();
                    }));
                }
                else
                {
                    // No overflow: the main box keeps focus and its whole text is selected, also
                    // deferred.
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        ((MaxByteLengthTextBox)sender).Focus();
                        ((MaxByteLengthTextBox)sender).SelectAll();
                    }));
                }

                // Cleared so later clicks in the same box do not repeat this.
                bFirstClickTextBox = false;
            }
        }

        /// <summary>
        /// 1行テキスト、複数行テキストのMouseUp（新規入力／更新／コピー）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Counts mouse-ups to detect a triple click: each one stops the timer and adds one.
            _timer.Stop();

            _clicks++;

            // E.g. three mouse-ups, each within 500 ms of the previous one, select all text and
            // reset the count.
            if (_clicks == 3)
            {
                ((MaxByteLengthTextBox)sender).SelectAll();
                _clicks = 0;
            }

            if (_clicks < 3)
            {
                // After the first or second click the 500 ms window restarts; if it runs out, the
                // tick handler stops the timer and resets the count to zero.
                _timer.Interval = 500;
                _timer.Start();
                _timer.Tick += (s, t) =>
                {
                    _timer.Stop();
                    _clicks = 0;
                };
            }
        }

        /// <summary>
        /// 1行テキスト、複数行テキストテキストボックスのサブテキストボックス生成（新規入力／更新／コピー）
        /// </summary>
        /// <param name="sender"></param>
        private void CreateMaxByteLengthTextBox(object sender)
        {
            float fTextWidth = 0;
            float fTxtWidth = 0;
            int nDif = 0;

            // Compares the measured pixel width of the text with the box width; nDif is their
            // absolute difference.
            fTextWidth = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);
            fTxtWidth = ((MaxByteLengthTextBox)sender).Width;
            nDif = (int)Math.Abs(fTextWidth - fTxtWidth);

            //TextBoxのテキストがWidthを超えたらTextBoxを生成する
            if (fTextWidth > fTxtWidth)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                // The panel is widened to 125% of the text width and shifted left by the
                // difference plus a quarter of the text width. E.g. box Left 300, Width 200, text
                // width 280: nDif 80, Left = 300 - 80 - 70 + 2 = 152, Width 350.
                paneMaxLengthSubTextBox.Left = ((MaxByteLengthTextBox)sender).Left - nDif - (int)(fTextWidth * 0.25) + 2;
                paneMaxLengthSubTextBox.Width = (int)(fTextWidth * 1.25);
                paneMaxLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 2;

                // If the panel would reach past the bottom of the primary screen's working area
                // below the box, it is placed above the box; otherwise it goes 4 pixels below.
                // Both positions add the parent's Top.
                if (((MaxByteLengthTextBox)sender).PointToScreen(Point.Empty).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top - (int)((MaxByteLengthTextBox)sender).Font.Size - 4;
                }
                else
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top + ((MaxByteLengthTextBox)sender).Height + 4;
                }

                // Keeps the panel from starting left of 0 after the leftward shift.
                if (paneMaxLengthSubTextBox.Left < 0)
                {
                    paneMaxLengthSubTextBox.Left = 0;
                }

                // The overlay sits 4 pixels in from the panel's left edge, 7 pixels narrower, and
                // is centred vertically.
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;

                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + (paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2;
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
                // MaxByteLength, font and text are copied so the overlay enforces the same limit
                // and starts with the same content.
                txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
                txtMaxByteLengthSubTextBox.Height = (int)(((MaxByteLengthTextBox)sender).Height * 1.25);

                // Reset here; the overlay's Leave handler sets it when the copied-back text
                // differs.
                bMaxByteLengthTextBoxIsChange = false;

                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;

                // BringToFront keeps the overlay above the other input controls.
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else
            {
                // Text fits: the overlay is cleared and hidden, and the Enter handler then keeps
                // focus on the main box.
                txtMaxByteLengthSubTextBox.ResetText();
                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }

        private void TWND_Deactivate(object sender, EventArgs e)
        {
            // If the form loses activation while the overlay has focus, focus goes to the control
            // in strLastFocusControl, normally the main box whose Leave recorded it when the
            // overlay opened, and its text is selected.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
        }

        /// <summary>
        /// 複数行テキスト以外のコントロールのGotFocus（新規入力／更新／コピー）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combo_GotFocus(object sender, EventArgs e)
        {
            // Paired with Cbx_GotFocus: btnF2Input is disabled or enabled depending on which kind
            // of control gains focus, and pnInputFrame_MouseClick copies that state to the first
            // context-menu item.
            btnF2Input.Enabled = false;
        }

        /// <summary>
        /// 複数行テキスト以外のコントロールのGotFocus（新規入力／更新／コピー）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cbx_GotFocus(object sender, EventArgs e)
        {
            btnF2Input.Enabled = true;
        }

        /// <summary>
        /// Enterキーでビープ音を鳴らさない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress also marks the event handled, so Enter produces no KeyPress and
                // no beep.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Label変更でそん色を防ぐ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTotalMoney_TextChanged(object sender, EventArgs e)
        {
            // The length is checked on the total itself, not on the label text. Past 15 characters
            // the label shows 15 asterisks: 999,999,999,999 is exactly 15 and still shown,
            // 1,000,000,000,000 is 17 and masked.
            string Meisai_Total_F13T_MONEY = string.Format("{0:N0}", nTotalMoney);

            if (Meisai_Total_F13T_MONEY.Length > 15)
            {
                lblTotalMoney.Text = "***************";
            }
        }

        /// <summary>
        /// Label変更でそん色を防ぐ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTotalInterest_TextChanged(object sender, EventArgs e)
        {
            // Same 15-character limit for the interest total.
            string Meisai_Total_F13T_INTERST = string.Format("{0:N0}", nTotalInterest);
            if (Meisai_Total_F13T_INTERST.Length > 15)
            {
                lblTotalInterest.Text = "***************";
            }
        }

        /// <summary>
        /// ToolTipの描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // The Draw event is raised only for an owner-drawn ToolTip; this draws background,
            // border and text the standard way.
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText();
        }

        /// <summary>
        /// - pnlHokaパネルにツールヒント追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptbxHoka_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip is set only when both coordinates differ from the last recorded point;
            // nLast_X and nLast_Y are shared with pnInputFrame_MouseMove.
            if (e.X != nLast_X && e.Y != nLast_Y)
            {
                toolTip1.SetToolTip(ptbxHoka,
                    "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");
                nLast_X = e.X;
                nLast_Y = e.Y;
            }
        }

        /// <summary>
        /// - 明細追加右クリックメニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right-clicks inside the top-left area, sized like the first cell of
                // grdInputControls plus one pixel of width, show no menu.
                if (e.Y <= grdInputControls.Rows[0].Cells[0].Size.Height && e.X <= grdInputControls.Rows[0].Cells[0].Size.Width + 1)
                {
                    return;
                }

                // The first menu item follows btnF2Input's enabled state.
                if (btnF2Input.Enabled == false)
                {
                    cntxtInputRightMenu.Items[0].Enabled = false;
                }
                else
                {
                    cntxtInputRightMenu.Items[0].Enabled = true;
                }

                // The menu is placed using the click coordinates relative to grdInputControls.
                cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
            }
        }

        /// <summary>
        /// Imageチェック追加と削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mnu_Hoka_Click(object sender, EventArgs e)
        {
            // The menu item toggles the same mark as the picture box, through PtbxHoka_Change.
            PtbxHoka_Change();
        }

        /// <summary>
        /// - pnlHokaパネルにツールヒント追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnInputFrame_MouseMove(object sender, MouseEventArgs e)
        {

            // Inside an area the size of ptbxHoka at the frame's origin the tooltip is set, with
            // the same both-coordinates rule; anywhere else it is cleared to an empty string.
            if (e.Y <= ptbxHoka.Height && e.X <= ptbxHoka.Width + 1)
            {
                if (e.X != nLast_X && e.Y != nLast_Y)
                {
                    toolTip1.SetToolTip(pnInputFrame,
                        "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");
                    nLast_X = e.X;
                    nLast_Y = e.Y;
                }
            }
            else
            {
                toolTip1.SetToolTip(pnInputFrame, string.Empty);
            }
        }

        private void Mnu_CbxEdit_Click(object sender, EventArgs e)
        {
            OnTWNDF2();
        }

        private void Mnu_Cancel_Click(object sender, EventArgs e)
        {
            // Sets the one-shot flag before the cancel click so the next combo Leave skips its
            // dialog and bookkeeping.
            bEscFrameInput = true;

            btnF11Input.PerformClick();
        }

        private void Mnu_End_Click(object sender, EventArgs e)
        {
            // The end menu item triggers the same button that Enter in imText2 does.
            btnF12Input.PerformClick();
        }
        #endregion

        #region ファンクションキー
        /// <summary>
        /// F1処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF1Disp_Click(object sender, EventArgs e)
        {
            // In display mode the grid takes focus before the help file opens.
            if (!pnInputFrame.Visible)
            {
                grdTWND.Focus();
            }

            Common.LoadHelpFile(this, "N\\N010-13Dlg.htm");
        }

        /// <summary>
        /// F2処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF2Disp_Click(object sender, EventArgs e)
        {
            //フォーカス行を覚える
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;

            //ソートステータスを解除する
            SortResetCheck();

            // Remembers which function button started editing.
            strLastFocusButton = btnF2Disp.Name;

            // The grid stays disabled while the input frame edits the row.
            grdTWND.Enabled = false;

            // Halving the grid row gives the record index, e.g. row 7 is record 3.
            int nGridCurRow = grdTWND.CurrentRow.Index / 2;

            //入力編集モードに変更
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

            //修正行の内容を入力欄にセット
            SetInputControlTitleFromGridSize();
            // The input controls are sized from the grid and created before SetCurRowInputData
            // fills them from the record.
            CreateInputControl();

            SetCurRowInputData(nGridCurRow);

            // Receives the grid row index remembered at the start of the handler, not the record
            // index.
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }
        #endregion
    }
}
