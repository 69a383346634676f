/*
 * Runs the view and input modes of a grid editor whose rows mirror the F12T records held in
 * lstData. The grid always keeps one extra trailing row after the data, so a row index equal to
 * lstData.Count means that empty last row. The F1–F12 function-bar buttons do the work, and the
 * right-click menu items only forward to them. Copy and move take two clicks: the first stores the
 * row in nCopyOrMoveRow and objCopyOrMoveData, and the second, seen through the button text
 * reading 貼り付け, asks for a position, rewrites the database and reloads lstData. The input-frame
 * handlers keep strLastFocusControl, nGrdRowIdx and the input-control layout in line with the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using PelteTo;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    public partial class F12TWND : Form
    {
        /* **** 処理概要 ****
         * 行の挿入を行う。
         * nNewRow：行インデックス（新規行）
         **** 引数説明 ****
         * なし
         **** 戻り値説明 ****
         * なし
         **** その他特記事項 ****
         * なし
         * */
        private void InsertGridNewRow(int nNewRow)
        {
            //グリッドに新規行を追加する。
            DataGridViewRow objAddRow = new DataGridViewRow
            {
                Height = ADX8Dlg.objSysFont.Height + 6
            };            
            // Inserting at index lstData.Count means inserting before the trailing row, so a plain
            // Rows.Add is used and SetGridNewRow gets nNewRow + 1. Otherwise the prepared row is
            // inserted at nNewRow. For example, with 3 data rows and nNewRow 3, the grid appends a
            // row and calls SetGridNewRow(4).
            if (nNewRow == lstData.Count)
            {
                grdTWND.Rows.Add();
                SetGridNewRow(nNewRow + 1);
            }
            else
            {
                grdTWND.Rows.Insert(nNewRow, objAddRow);
                SetGridNewRow(nNewRow);
            }
            //グリッド金額列のフォントをSPS200と同じにする
            grdTWND.Rows[nNewRow].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            //選択セル位置の設定
            grdTWND.CurrentCell = grdTWND.Rows[nNewRow].Cells[0];
        }
        
        /*********************************************
         * 右クリックメニュー
         ********************************************/
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {   //2016.08.23 左クリック
            // Both left and right clicks first reduce the selection to the current row and store
            // its index in nGrdRowIdx, which the F-key handlers read later.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.ClearSelection();
            SetSelectedRow(nGrdRowIdx);

            int nGrdIdx = nGrdRowIdx;
            // The mask calls stack, so a later SetMaskRightMenu call narrows what an earlier one
            // enabled. The copy or move mask is applied on top of SelectUnMaskMode, and the
            // sort-reset mask is applied last.
            if (e.Button == MouseButtons.Right)
            {
                if (lstData.Count == 0)
                {   //データがない場合
                    Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                }
                else if (nGrdIdx < lstData.Count)
                {   //データがあり、最終行以外の場合
                    Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                    if (btnF5Disp.Text == "貼り付け")
                    {   //コピー中
                        Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    }
                    else if (btnF6Disp.Text == "貼り付け")
                    {   //移動中
                        Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    }
                }
                else
                {   //データがあり、最終行の場合
                    // A pending copy or move is detected only by the F5 or F6 button text reading
                    // 貼り付け.
                    if (btnF5Disp.Text == "貼り付け" || btnF6Disp.Text == "貼り付け")
                    {   //コピー中・移動中
                        Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MaskAll); //「 貼付」のみ有効
                    }
                    else
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                    }
                }
                // While a sort is active (F11 reads 元に戻す), SortResetMaskMode is applied no matter
                // which row branch ran above.
                if (btnF11Disp.Text == "元に戻す")
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);
                }
                cntxtRightMenu.Show(grdTWND, e.X, e.Y);
            }
            // The selection-changed handler is called by hand for every click so that row
            // colouring and bar masks follow the new selection.
            grdTWND_SelectionChanged(grdTWND, e);
        }

        // グリッドのスクロールを可能にする
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            // With zero or one rows there is nothing to scroll. Otherwise each wheel event moves
            // exactly one row, whatever the size of Delta.
            if (((DataGridView)sender).RowCount <= 1) return;

            //マウスホイールの上下量（120で固定みたい）
            if (e.Delta > 0)
            {
                // 上へスクロール
                if (grdTWND.FirstDisplayedScrollingRowIndex > 0)
                {
                    ((DataGridView)sender).FirstDisplayedScrollingRowIndex -= 1;
                }
            }
            else if (e.Delta < 0)
            {
                // 下へスクロール
                ((DataGridView)sender).FirstDisplayedScrollingRowIndex += 1;
            }

            //マウスホイールはデフォルト処理を実行しない
            ((HandledMouseEventArgs)e).Handled = true;
        }

        // フォーカス枠を描かずにセルを描画する
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //フォーカス枠以外の描画
            e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.Focus);
            // Marking the event handled stops the grid from painting the cell again with its focus
            // rectangle.
            e.Handled = true;
        }
        #region 右クリックメニューイベント
        /// <summary>
        /// PerformClick raises Click only when the button can be selected, so masking a
        /// function-bar button also disables the matching menu item's action.
        /// </summary>
        private void mnu_ADD_Click(object sender, EventArgs e)
        {
            btnF3Disp.PerformClick();
        }

        private void mnu_UPDATE_Click(object sender, EventArgs e)
        {
            btnF2Disp.PerformClick();
        }

        private void mnu_DELETE_Click(object sender, EventArgs e)
        {
            btnF4Disp.PerformClick();
        }

        /// <summary>
        /// This starts a copy only when F5 reads コピー, so the Copy item can never trigger a paste.
        /// </summary>
        private void mnu_COPY_Click(object sender, EventArgs e)
        {
            if (btnF5Disp.Text == "コピー")
            {
                btnF5Disp.PerformClick();
            }
        }

        private void mnu_MOVE_Click(object sender, EventArgs e)
        {
            if (btnF6Disp.Text == "移動")
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// Paste goes to whichever of F5 or F6 is currently in its paste state.
        /// </summary>
        private void mnu_SET_Click(object sender, EventArgs e)
        {
            if (btnF5Disp.Text == "貼り付け")
            {
                btnF5Disp.PerformClick();
            }
            if (btnF6Disp.Text == "貼り付け")
            {
                btnF6Disp.PerformClick();
            }
        }

        private void mnu_INSERT_Click(object sender, EventArgs e)
        {
            btnF7Disp.PerformClick();
        }

        /// <summary>
        /// Sort and reset both go to F11, and the button's current text decides which action runs.
        /// </summary>
        private void Mnu_SORT_Click(object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }

        private void Mnu_RESET_Click(object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }

        private void Mnu_MINITOTAL_Click(object sender, EventArgs e)
        {
            btnF9Disp.PerformClick();
        }

        private void Mnu_PRINT_Click(object sender, EventArgs e)
        {
            btnF8Disp.PerformClick();
        }
        #endregion

        /*********************************************
         * 各コントロールイベント
         * ctl_GotFocus
         * ctl_LostFocus
         * ctl_TextChanged
        ********************************************/
        //1.所得の種類コンボボックス
        private void Combo0_Leave(object sender, EventArgs e)
        {
            // Input mode is applied again when the combo loses focus, unless focus moved to
            // btnF8Shift.
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            strLastFocusControl = Combo0.Name;

            // The kind-list handling is skipped when focus goes to one of the input-bar buttons or
            // when an Esc exit is in progress.
            if (!btnF1Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && !bEscFrameInput)
            {
                // Choosing the last combo item opens the list-registration dialog. The bar is
                // masked while the dialog is open and unmasked afterwards, and strLastCbxKindData
                // is passed so the previous choice is available.
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {   //選択項目が最後だったら種類リストを登録する
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "所得の種類", strLastCbxKindData, 16);
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {   //戻る前の項目をとっておく
                    strLastCbxKindData = Combo0.Text;
                }
            }
            else if (bEscFrameInput)
            {
                // bEscFrameInput works as a one-shot flag and is cleared the first time it
                // suppresses this handler.
                bEscFrameInput = false;
            }
        }

        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            if (bFirstClickTextBox)
            {
                // BeginInvoke postpones SelectAll until the focus change has finished, so the text
                // stays selected when the box is entered by a mouse click. bFirstClickTextBox
                // limits this to once per entry and is set again in the Leave handler.
                this.BeginInvoke((MethodInvoker)(() => ((ControlHelper.CurrencyTextBox)sender).SelectAll()));
                bFirstClickTextBox = false;
            }
        }

        private void CurrencyTextBox_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            // The last focused input control is recorded so that the calendar and other dialogs
            // know where to return.
            strLastFocusControl = ((ControlHelper.CurrencyTextBox)sender).Name;
        }

        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any text containing a minus sign is shown in red, and all other text in black.
            if (((ControlHelper.CurrencyTextBox)sender).Text.Contains("-"))
            {
                ((ControlHelper.CurrencyTextBox)sender).ForeColor = Color.Red;
            }
            else
            {
                ((ControlHelper.CurrencyTextBox)sender).ForeColor = Color.Black;
            }
        }

        //2. 選択コンボボックス
        private void Combo_GotFocus(object sender, EventArgs e)
        {
            // imMask0 is also wired to this handler, so the F2 list-edit button is disabled while
            // the date box has focus.
            btnF2Input.Enabled = false;
        }

        //3.科目コンボボックス
        private void Cbx_GotFocus(object sender, EventArgs e)
        {
            // The list-edit button is enabled only while a list combo has focus.
            btnF2Input.Enabled = true;
        }
        /*********************************************
         * 月カレンダーイベント
        ********************************************/
        private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Both date selection and the double-click path go through SetDateTime.
            SetDateTime();
        }

        //------------------------------------------------------------
        // 月カレンダーをダブルクリックした場合の値設定
        //------------------------------------------------------------
        private void SetDateTime()
        {
            // The date uses the current culture's short date pattern with the slashes removed
            // before conversion, so the result depends on that pattern.
            string prmNowdt = monthCalendar.SelectionEnd.ToShortDateString().Replace("/", "");
            // The picked date is written back only when the date box was the last focused control.
            // The calendar panel is hidden in every case.
            if (strLastFocusControl == imMask0.Name)
            {
                imMask0.Text = Common.ConvertToDateTime(prmNowdt, Common.EDateType.EDateTypeSura, "/");
                imMask0.Focus();
            }

            pnMonthCalendar.Visible = false;
        }

        private void monthCalendar_LostFocus(object sender, EventArgs e)
        {
            pnMonthCalendar.Visible = false;
        }

        private void lblTotal_TextChanged(object sender, EventArgs e)
        {
            // The total is formatted from nTotalValue, not from the label text. Anything longer
            // than 15 characters is replaced by asterisks. For example, 999,999,999,999 has 15
            // characters and is shown as is, while 1,000,000,000,000 has 17 characters and is
            // masked.
            string strTotalValue = string.Format("{0:N0}", nTotalValue);
            //桁数がオーバーしていたら、文字を一時的に変更し、データを反映する際に正しく反映させる。
            if (strTotalValue.Length > 15)
            {
                lblTotal.Text = "***************";
            }
        }

        private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (!btnF2Input.Enabled)
                {
                    // The first context-menu item follows the enabled state of the F2 input
                    // button.
                    cntxtInputRightMenu.Items[0].Enabled = false;
                }
                else
                {
                    cntxtInputRightMenu.Items[0].Enabled = true;
                }
                // The menu is shown relative to grdInputControls, using the click coordinates
                // raised on the frame.
                cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
            }
        }

        //画面部品のサイズ調整
        private void InputControls_SizeChange()
        {   //2016.09.07_Window10対応
            // The first two input columns copy the widths of grid columns 0 and 1, and the third
            // takes what is left. For example, a width of 500 with columns of 60 and 200 leaves
            // 240.
            InputColumn1.Width = grdTWND.Columns[0].Width;
            InputColumn2.Width = grdTWND.Columns[1].Width;
            InputColumn3.Width = grdInputControls.Width - InputColumn1.Width - InputColumn2.Width;

            //行Noのサイズを調整
            lableImMask0.Top = grdInputControls.Bottom - 1;
            // The border labels are offset by one or two pixels so that their edges overlap the
            // grid lines.
            lableImMask0.Left = grdInputControls.Left - 1;
            lableImMask0.Height = Combo0.Height + 2;
            lableImMask0.Width = InputColumn1.Width + 2;

            //行Noの入力テキストボックスのサイズを調整
            imMask0.Top = lableImMask0.Top + (lableImMask0.Height - imMask0.Height) / 2;
            imMask0.Left = lableImMask0.Left + 2;
            imMask0.Width = lableImMask0.Width - 5;
            // The handler is removed before it is added, so layout passes leave one GotFocus
            // subscription.
            imMask0.GotFocus -= new EventHandler(Combo_GotFocus);
            // The handler is removed before it is added, so repeated layout passes leave only one
            // GotFocus subscription.
            imMask0.GotFocus += new EventHandler(Combo_GotFocus);

            //年マスクを動的に設定する
            if (ADX8Dlg.bWareki)
            {
                // The edit mask depends on ADX8Dlg.bWareki and is set again on every layout pass.
                imMask0.Mask = "&.99\\/99";
            }
            else
            {
                imMask0.Mask = "9999\\/99";
            }
            imMask0.Font = new Font("ＭＳ Ｐゴシック", ADX8Dlg.objSysFont.Size, FontStyle.Bold);
            imMask0.BringToFront();

            //所得の種類コンボボックスのサイズ調整
            Combo0.Font = ADX8Dlg.objSysFont;	//2016.09.22 システムフォントと同じにする
            Combo0.Top = grdInputControls.Bottom;
            Combo0.Left = lableImMask0.Right;
            Combo0.Width = InputColumn2.Width;
            Combo0.FlatStyle = FlatStyle.Flat;   //2016.12.05 Visual Studio 2012対応

            //金額テキストボックスのサイズ調整
            labelcTxtMoney.Top = grdInputControls.Bottom - 1;
            labelcTxtMoney.Left = Combo0.Right - 1;
            labelcTxtMoney.Height = Combo0.Height + 1;
            labelcTxtMoney.Width = InputColumn3.Width;

            cTxtMoney.Font = ADX8Dlg.objSysFont;	//2016.09.22 システムフォントと同じにする
            cTxtMoney.Width = labelcTxtMoney.Width - 7;
            cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
            cTxtMoney.Left = labelcTxtMoney.Left + 2;

            //入力部の高さを設定（行Noの高さ＋グリッドの高さ＋グリッド一番下の線の分）
            pnInputFrame.Height = Combo0.Height + grdInputControls.Height + 1;
            grdInputControls.BringToFront();
            // The input frame sits just above the total group box and the total label at the
            // bottom of the main frame.
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - lblTotal.Height - 2;
            pnInputFrame.Left = grdTWND.Left;

            //グリッドの高さ調整
            if (pnInputFrame.Visible)
            {
                // The grid is shortened only while the input frame is visible. In view mode this
                // method leaves the grid height unchanged.
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
            }

        }

        /*********************************************
         * ボタンクリックイベント
        ********************************************/
        //F1：操作説明
        private void btnF1Disp_Click(object sender, EventArgs e)
        {
            // In view mode focus goes back to the grid before the help file opens.
            if (!pnInputFrame.Visible)
            {
                grdTWND.Focus();
            }
            Common.LoadHelpFile(this, @"N\N010-12Dlg.htm");
        }

        //F2：修正ボタン
        private void btnF2Disp_Click(object sender, EventArgs e)
        {
            //グリッドの最終処理位置を退避
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            // Every F-key handler except F1 and F12 begins with SortResetCheck, so edits start
            // from the same sort state.
            SortResetCheck();   //2016.09.27　並べ替えチェック

            strLastFocusButton = btnF2Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            // The current row's data is loaded before the input controls are created and resized.
            // Then the grid is disabled so it cannot change row while the edit is open.
            SetCurRowInputData(grdTWND.CurrentRow.Index);

            //入力モードに入る
            CreateGrdInputControls();   //入力部コントロールの作成
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            grdTWND.Enabled = false;
            InputControls_SizeChange();	//入力部コントロールのサイズ調整

            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        //F3：追加ボタン
        private void btnF3Disp_Click(object sender, EventArgs e)
        {
            //2016.09.28 並べ替え
            SortResetCheck();   //2016.09.27　並べ替えチェック

            // strLastFocusButton tells later input-mode code whether the edit came from F2, F3 or
            // F7.
            strLastFocusButton = btnF3Disp.Name;

            //入力モードに入る
            grdTWND.Enabled = false;

            //グリッド最終行に移動する
            int iRow = grdTWND.RowCount - 1;
            // Adding always starts on the trailing empty row, which is the grid's last row.
            grdTWND.CurrentCell = grdTWND.Rows[iRow].Cells[0];

            // nGrdRowIdx and the input data are set both before and after entering input mode. The
            // second pass reads the current row again after the grid has been refreshed.
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            //入力部コントロールの作成
            CreateGrdInputControls();

            //及び、入力モードに入る
            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
            //若しかしたらデータがない時があるかも。
            SetCurRowInputData(grdTWND.CurrentRow.Index);

            //全ての背景色をデフォルトに戻す
            Common.SetGridBackground(grdTWND, 1);

            //入力モードに入る
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

            //行選択を解除する
            grdTWND_SelectionChanged(grdTWND, e);

            //最初の入力枠（行No枠）にカーソルを持っていく
            grdTWND.Update();
            // Update followed by Refresh repaints the grid at once, before the input frame takes
            // focus.
            grdTWND.Refresh();

            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.Enabled = false;
            //入力単位位置の修正
            SetCurRowInputData(grdTWND.CurrentRow.Index);

            //追加の時、グリッドに非表示用今追加される行がdisableの灰色で表示されるので、不要の行を非表示用の行に設定しておく。
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            //非表示用の行に設定
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        //F4:削除ボタン
        private void btnF4Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();   //2016.09.27　並べ替えチェック

            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nSelectIdx = nGrdRowIdx;
            // An index equal to lstData.Count is the trailing row and has no record, so the
            // handler returns without changing the masks.
            if (nSelectIdx == lstData.Count)
            {// データが存在しない、又は、最終行(グレー行)が選択されている場合、何もしない
                return;
            }

            // The whole bar is masked while the confirmation dialog is open. No is the default
            // button.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            DialogResult result = MessageBox.Show(this, "選択行を削除しますか？", ADX8Dlg.strPROGRNAME,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                //合計値の加減算
                nTotalValue -= lstData[nSelectIdx].F12T_Money;
                // The amount is subtracted before RemoveAt because it is read from the list entry
                // being removed.
                lblTotal.Text = string.Format("{0:N0}", nTotalValue);

                //グリッドデータを削除
                //-----------------------
                DeleteGridData(nSelectIdx);
                //-----------------------

                //データリストも削除
                //-----------------------
                lstData.RemoveAt(nSelectIdx);
                //-----------------------

                //全ての背景色をデフォルトに戻す
                Common.SetGridBackground(grdTWND, 1);   //1.行単位選択
                // If the current row slides onto the trailing row, the selection moves back one.
                // For example, with 3 rows, deleting index 2 leaves a count of 2 and a current
                // index of 2, so nGrdRowIdx becomes 1.
                if (grdTWND.CurrentRow.Index == lstData.Count && grdTWND.CurrentRow.Index != 0)
                {   //削除してカレント行が末尾になる場合に選択行を末尾の行にして、背景色を末尾の行の背景色でセットする
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                }

            }

            // When the list is empty, row 0, the trailing row, is the only row left to select.
            if (lstData.Count == 0)
            {   //削除の結果、データが空になった場合に選択行を存在しない行から存在する行にセット
                nGrdRowIdx = 0;
            }
            // This runs for both Yes and No, so a refused delete still selects nGrdRowIdx again
            // and refreshes the selection state.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            grdTWND_SelectionChanged(grdTWND, null);

            return;
        }

        //F5:コピー、貼り付けボタン
        private void btnF5Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();   //2016.09.27　並べ替えチェック
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            //コピー中に入っているか
            if (btnF5Disp.Text == "貼り付け")
            {
                // N014Dlg asks for the paste position. Any result other than before or after
                // leaves the data unchanged.
                N014Dlg opt8Dlg = new N014Dlg();
                opt8Dlg.ShowDialog();
                //この処理を行わないとモーダレス表示でキャンセルボタンを押した後にタイマーが有効になる。
                bCopyOrMove = false;
                // The pending flag and the timer are cleared whatever the dialog returned.
                Dotimer.Stop();
                Dotimer.Enabled = false;
                if (opt8Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || opt8Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    int newRowIdx = nGrdRowIdx;
                    GridPasteDataOfCopyRow(objCopyOrMoveData, newRowIdx, opt8Dlg.nDialogResult);
                    //貼り付け後データを更新する。（追加行番号からの貼り付けか否か）
                    if (objCopyOrMoveData.F12T_LineNo == 0)
                    {   //末尾に貼り付け
                        //末尾挿入の処理を行うと先にデータベースのデータを削除して行番号をわり振って他のデータを再登録するので、これを再実行する必要は無い
                        List<F12T> LstTableData = lstData;
                        // F12T is a reference type, since its fields are set through the list
                        // indexer. So LstTableData is the same list as lstData, and renumbering
                        // changes its entries directly. All rows are deleted and inserted again as
                        // 100, 200, 300 and so on.
                        F12T_BLL.DeleteData("F12T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                        for (int i = 0; i < LstTableData.Count; i++)
                        {
                            LstTableData[i].F12T_LineNo = (i + 1) * 100;
                            F12T_BLL.InsertData(LstTableData[i]);
                        }
                        // Utiwake ID 12 reloads through GetData, and every other ID reloads
                        // through GetDataByTableName.
                        if (ADX8Dlg.nUtiwakeID != 12)
                        {
                            lstData = F12T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F12T");
                        }
                        else
                        {
                            lstData = F12T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                    else
                    {   //末尾以外の挿入は行番号をわり振れば問題無いが、この処理も複雑になるので、ついでに末尾挿入をここに適応させる。2016.10.14
                        // objCopyOrMoveData is the same object as the source list entry, not a
                        // snapshot, and it is inserted again with whatever line number it holds
                        // now.
                        F12T_BLL.InsertData(objCopyOrMoveData);
                        if (ADX8Dlg.nUtiwakeID != 12)
                        {
                            lstData = F12T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F12T");
                        }
                        else
                        {
                            lstData = F12T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                }

                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                Common.SetGridBackground(grdTWND, 1);
            }
            else
            {
                // The first click stores only the source row and its record. Nothing is written
                // until the paste.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                bCopyOrMove = true;
                nGrdRowIdx = grdTWND.CurrentRow.Index;
                nCopyOrMoveRow = nGrdRowIdx;
                objCopyOrMoveData = lstData[nCopyOrMoveRow];
            }

            //この処理を行わないとモーダレス表示の時にBTn5にやついで、作業を行うため起こるメッセージを解消することができない
            grdTWND.Focus();
            return;
        }

        //F6:移動、貼り付けボタン
        private void btnF6Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();   //2016.09.27　並べ替えチェック

            //移動中に入っているか
            if (btnF6Disp.Text == "貼り付け")
            {
                N014Dlg opt8Dlg = new N014Dlg();
                opt8Dlg.ShowDialog();
                //この処理を行わないとモーダレス表示でキャンセルボタンを押した後にタイマーが有効になる。
                bCopyOrMove = false;
                Dotimer.Stop();
                Dotimer.Enabled = false;
                if (opt8Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || opt8Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    int newRowIdx = nGrdRowIdx;
                    //現在のカーソル位置にペーストできない場合はデータを轢かない。
                    if (newRowIdx == nCopyOrMoveRow)
                    {
                        lblTotal.Text = string.Format("{0:N0}", nTotalValue);

                        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                        Common.SetGridBackground(grdTWND, 1);
                        grdTWND.Focus();
                        return;
                    }

                    //合計値を減算
                    nTotalValue -= objCopyOrMoveData.F12T_Money;
                    //データベースのデータを削除する
                    F12T_BLL.DeleteByLineNo(objCopyOrMoveData.F12T_KDAT_No, objCopyOrMoveData.F12T_KUIT_UtiwakeID, objCopyOrMoveData.F12T_LineNo);
                    //グリッドデータを削除する
                    DeleteGridData(nCopyOrMoveRow);
                    //リスト変数も更新する
                    lstData.RemoveAt(nCopyOrMoveRow);

                    //移動データをペーストする
                    GridPasteDataOfMoveRow(objCopyOrMoveData, newRowIdx, opt8Dlg.nDialogResult);

                    //貼り付け後データを更新する。（追加行番号からの貼り付けか否か）
                    if (objCopyOrMoveData.F12T_LineNo == 0)
                    {   //末尾に貼り付け
                        //末尾挿入の処理を行うと先にデータベースのデータを削除して行番号をわり振って他のデータを再登録するので、これを再実行する必要は無い
                        List<F12T> LstTableData = lstData;
                        // Same full delete-and-renumber as for copy, in steps of 100. After the
                        // reload, DataToView redraws the grid from the new list.
                        F12T_BLL.DeleteData("F12T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                        for (int i = 0; i < LstTableData.Count; i++)
                        {
                            LstTableData[i].F12T_LineNo = (i + 1) * 100;
                            F12T_BLL.InsertData(LstTableData[i]);
                        }
                        if (ADX8Dlg.nUtiwakeID != 12)
                        {
                            lstData = F12T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F12T");
                        }
                        else
                        {
                            lstData = F12T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                        DataToView();
                    }
                    else
                    {   //末尾以外の挿入は行番号をわり振れば問題無いが、この処理も複雑になるので、ついでに末尾挿入をここに適応させる。2016.10.14
                        F12T_BLL.InsertData(objCopyOrMoveData);
                    }

                    // RecordSeqUpdate runs after either paste branch.
                    RecordSeqUpdate();
                }

                // The total label is refreshed even when the position dialog was cancelled.
                lblTotal.Text = string.Format("{0:N0}", nTotalValue);

                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                Common.SetGridBackground(grdTWND, 1);
            }
            else
            {
                // Only the source row and its record are stored here. The move happens on the
                // second click.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                bCopyOrMove = true;
                nGrdRowIdx = grdTWND.CurrentRow.Index;
                nCopyOrMoveRow = nGrdRowIdx;
                objCopyOrMoveData = lstData[nCopyOrMoveRow];
            }

            //この処理を行わないとモーダレス表示の時にBTn5にやついで、作業を行うため起こるメッセージを解消することができない
            grdTWND.Focus();
            return;
        }

        //F7:挿入ボタン
        private void btnF7Disp_Click(object sender, EventArgs e)
        {
            //2016.09.28 並べ替え
            SortResetCheck();   //2016.09.27　並べ替えチェック

            //最後に押されたボタンとして挿入ボタンを記録
            strLastFocusButton = btnF7Disp.Name;

            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nSelectIdx = nGrdRowIdx;

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            N014Dlg opt8Dlg = new N014Dlg();
            opt8Dlg.ShowDialog();
            // The chosen position is kept in nNewPosIdx for the later save.
            nNewPosIdx = opt8Dlg.nDialogResult;
            switch (opt8Dlg.nDialogResult)
            {   //0:上へ、1:下へ、2:キャンセル
                // 上へ inserts at the selected index, and 下へ inserts one below it. For example, with
                // row 2 selected, 下へ inserts at 3 and nGrdRowIdx becomes 3, so it points at the
                // new row.
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE:   //上へ
                    InsertGridNewRow(nSelectIdx);
                    break;
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT:   //下へ
                    InsertGridNewRow(nSelectIdx + 1);
                    //表示用の位置を１行下にする
                    nGrdRowIdx++;
                    break;
                default:
                    // On cancel, the bar mask is lifted and the handler returns before entering
                    // input mode.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                    return;
            }

            //全ての背景色をデフォルトに戻す
            Common.SetGridBackground(grdTWND, 1);

            //入力モードに入る
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            grdTWND.ClearSelection();	//行選択を解除する	2016.09.30
            grdTWND_SelectionChanged(grdTWND, e);
            CreateGrdInputControls();   //入力部コントロールの作成

            // bInsertRow marks the new grid row as not yet saved. The F11 input handler reads it
            // to remove that row.
            InitInputData();    //入力部コントロールの初期化
            //挿入中フラグを立てる
            bInsertRow = true;

            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;

            //非表示用の行に設定
            ShowFocusedRows(nBeforeCurrentRowIndex);

        }

        private void BtnF7Disp_Leave(object sender, EventArgs e)
        {
            // Leaving F7 also records it as the last button, as clicking it does.
            strLastFocusButton = btnF7Disp.Name;
        }

        //F8:印刷
        private void btnF8Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();   //2016.09.27　並べ替えチェック

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N060Dlg opt8Dlg = new N060Dlg();
            // The print dialog receives the current lstData, so it prints the on-screen order,
            // sorted or not.
            opt8Dlg.opt8Prt.SetF12TData(lstData);
            opt8Dlg.ShowDialog();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

            // After the dialog, the masks are lifted and then narrowed again: an empty list gets
            // NullDataMaskMode, and the trailing row gets SelectMaskMode.
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }

            return;
        }


        //F9:小計
        private void btnF9Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();   //2016.09.27　並べ替えチェック

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N050Dlg opt8Dlg = new N050Dlg();
            opt8Dlg.ShowDialog();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            // After the subtotal dialog, masks are restored and narrowed on the trailing row only.
            if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }

            return;
        }

        //F11:並べ替え
        private void btnF11Disp_Click(object sender, EventArgs e)
        {
            int nutchecked = 0;
            int nstmt = 0;
            bool nMsort = false;
            // bSorting stays true for the whole handler. Each early return clears it, and every
            // other path reaches the reset at the end.
            bSorting = true;   //2016.09.28 並べ替え

            int nComp = 0;

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            if (btnF11Disp.Text != "元に戻す")
            {
                // nUtiwakeID counts from 1 while lstKUIT is indexed from 0, so ID 12 reads entry
                // 11.
                nutchecked = ADX8Dlg.nUtiwakeID - 1;
                N040Dlg opt8Dlg = new N040Dlg(ADX8Dlg.lstKUIT[nutchecked].KUIT_EditID);
                opt8Dlg.ShowDialog();

                if (opt8Dlg.dlgResult == DialogResult.OK)
                {
                    nstmt = ADX8Dlg.lstKUIT[nutchecked].KUIT_STMT_No;
                    nMsort = ADX8Dlg.lstKUIT[nutchecked].KUIT_MoneySort;
                    // After OK, if no statement number and no money sort are set, there is no sort
                    // key. Masks are restored and the button text stays the same.
                    if ((nstmt == 0) && (nMsort == false))
                    {
                        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                        if (grdTWND.CurrentRow.Index == lstData.Count)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                        }

                        bSorting = false;
                        return;
                    }

                    // The sorted data is reloaded and the cursor and scroll move to the first row.
                    TWND_ReLoad();
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "元に戻す";
                }
            }
            else
            {
                N041Dlg opt8Dlg = new N041Dlg();
                opt8Dlg.ShowDialog();

                if (opt8Dlg.dlgResult == DialogResult.Yes)
                {
                    // Yes reloads the form in its original order and sets the button back to 並べ替え.
                    TWND_FormLoading(null, null);
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    //2016.09.13 並び替えをした場合、フォーカス位置をグリッドの先頭行にしているので、グリッドスクロールも先頭行に移動する。
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "並べ替え";
                }
                else if (opt8Dlg.dlgResult == DialogResult.Retry)
                {
                    // Retry runs the sort-selection flow again, with the same no-key early return.
                    btnF11Disp.Text = "元に戻す";
                    nutchecked = ADX8Dlg.nUtiwakeID - 1;
                    N040Dlg opt8Dlg2 = new N040Dlg(ADX8Dlg.lstKUIT[nutchecked].KUIT_EditID);
                    opt8Dlg2.ShowDialog();

                    if (opt8Dlg2.dlgResult == DialogResult.OK)
                    {
                        nstmt = ADX8Dlg.lstKUIT[nutchecked].KUIT_STMT_No;
                        nMsort = ADX8Dlg.lstKUIT[nutchecked].KUIT_MoneySort;
                        if ((nstmt == 0) && (nMsort == false))
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                            if (grdTWND.CurrentRow.Index == lstData.Count)
                            {
                                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                            }

                            bSorting = false;
                            return;
                        }

                        TWND_ReLoad();
                        grdTWND.CurrentCell = grdTWND[0, 0];
                        grdTWND.FirstDisplayedScrollingRowIndex = 0;
                        btnF11Disp.Text = "元に戻す";
                    }

                }
                else
                { //C10：ファイルサイズチェック
                    // Other results run the package and LAN checks. Return codes -2 and -5 show
                    // messages 801 and 814, reload and close the form.
                    Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);
                    nComp = Common.LANCompeteCheck();


                    if (nComp == -2)
                    {                                       //２．発動取の確定申告が完了している場合
                        Common.ErrMessage(801, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        this.Close();
                    }
                    else if (nComp == -5)
                    {                                       //２．Bフォルダ以降削除取処理
                        Common.ErrMessage(814, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        this.Close();
                    }
                    else
                    {
                        SortResetCheck();   //2016.09.27　並べ替えチェック
                        btnF11Disp.Text = "並べ替え";    //2016.09.27 並べ替え


                        //2016.09.13　並べ替えをした時、並べ替え前にグレー行にカーソルがある場合、フォーカスがなくなり、表示位置が0になるので条件を追加させる。
                        if (grdTWND.CurrentRow.Index == lstData.Count)
                        {
                            grdTWND.CurrentCell = grdTWND[0, 0];
                            nGrdRowIdx = 0;
                        }
                        grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
                    }
                }
            }

            bSorting = false;   //並べ替え

            // Every path that gets here restores the masks, then narrows them again when the
            // trailing row is current.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }

            return;
        }

        //F12:終了ボタン
        private void btnF12Disp_Click(object sender, EventArgs e)
        {
            //==========================================
            //    システム終了
            //==========================================
            //2016.09.30 終了確認なくすぐに終了する。
            Close();
        }

        //選択画面のF1（操作説明）ボタン
        private void btnF1Input_Click(object sender, EventArgs e)
        {
            // When a bar button has focus, focus moves to the date box. bIgnoreEvent is true only
            // during that Focus call.
            if (btnF1Input.Focused || btnF2Input.Focused || btnF3Input.Focused || btnF11Input.Focused || btnF12Input.Focused)
            {
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
            }
            Common.LoadHelpFile(this, @"N\N010-12Dlg.htm");
        }
        //選択画面のF2（修正）ボタン
        private void btnF2Input_Click(object sender, EventArgs e)
        {
            string strCtlname = Combo0.Name;

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            // Passing true as the third argument, unlike the false used in Combo0_Leave, opens the
            // dialog for the current combo text.
            btnF2Input.Enabled = false;
            //修正を行う前にコンボボックスの項目を覚えておく。
            strCurrentCbxKindData = Combo0.Text;
            Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "所得の種類", strCurrentCbxKindData, 16);

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);

            return;
        }

        //選択画面のF11（戻る）ボタン
        private void btnF11Input_Click(object sender, EventArgs e)
        {
            //挿入中に入っているか	2016.09.26
            if (bInsertRow)
            {   //挿入中に入っている
                //画面上に挿入データが存在するがデータベースに反映させていないので、画面上のデータを削除し、移動処理を行う
                grdTWND.Rows.RemoveAt(nGrdRowIdx);
                // The provisional row exists only in the grid, since lstData was never changed, so
                // only the grid row at nGrdRowIdx is removed.
                Common.SetGridBackground(grdTWND, 1);
                bInsertRow = false;
                grdTWND.ClearSelection();	//行選択を解除(移動先の行を選択状態にせず、仮表示用の行を選択状態にする)	2016.09.30
                SetSelectedRow(nGrdRowIdx);
                // If the selection lands on the trailing row after the removal, it moves back one
                // row to real data.
                if (grdTWND.CurrentRow.Index == lstData.Count)
                {   //行の移動先が最終行になる場合は２行目を選択
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                }
            }

            //入力モードを抜ける
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

            // After returning to view mode, an empty list masks the bar for no data.
            if (lstData.Count == 0)
            {   // データが空になった場合はメニューを無効にする
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
        }
    }
}
