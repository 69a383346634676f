/*
 * Lays out the detail-entry strip under the grid and handles the display-bar (F1–F12) and
 * input-bar (F1, F2, F3, F11) function buttons of the line-item form. The display-bar buttons
 * edit, jump, delete, copy or move and paste, insert, print and sort rows held in lstData, and
 * keep the grid grdTWND in step. Paste also writes through F11T_BLL to the F11T table. Shared
 * fields carry state between clicks: nGrdRowIdx is the working row, and bCopyOrMove,
 * nCopyOrMoveRow and objCopyOrMoveData hold a pending copy or move until the paste press of F5 or
 * F6. bInsertRow marks an inserted grid row that the input F11 must remove, and nTotalValue backs
 * the total label. Input mode is entered through Common.SetInputMode and left through
 * Common.SetDispMode, and SetMaskFunctionBar re-masks the bar after each action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    /// <summary>
    /// 明細入力画面クラス(科目、部課コード、科目自由軸、法人代表との関係)
    /// </summary>
    public partial class F11TWND : Form
    {
        /// <summary>
        ///
        /// 概　要:入力ｺﾝﾄﾛｰﾙ列幅ｻｲｽﾞ変更処理
        /// 引　数:なし
        ///
        /// 戻り値:なし
        ///
        /// </summary>
        private void InputControls_SizeChange()
        {
            // Two layouts: with bR60301Format the strip has eight columns and includes imText3 in
            // column 2; otherwise it has seven, imText3 is not placed and InputColumn7 is hidden.
            if (bR60301Format)
            {
                // 入力ｺﾝﾄﾛｰﾙ列幅をｸﾞﾘｯﾄﾞ列とあわせる
                InputColumn0.Width = Column0.Width;
                InputColumn1.Width = Column1.Width;
                InputColumn2.Width = Column2.Width;
                InputColumn3.Width = Column3.Width;
                InputColumn4.Width = Column4.Width;
                InputColumn5.Width = Column5.Width;
                InputColumn6.Width = Column6.Width;
                // The last column takes whatever width is left, so the strip spans exactly
                // grdInputControls.Width; e.g. a width of 800 with columns 0 to 6 summing to 650
                // leaves 150 for column 7.
                InputColumn7.Width = grdInputControls.Width - InputColumn0.Width - InputColumn1.Width
                                     - InputColumn2.Width - InputColumn3.Width - InputColumn4.Width - InputColumn5.Width - InputColumn6.Width;

                //各ｺﾝﾄﾛｰﾙのｻｲｽﾞの調整
                ptbxHoka.Width = InputColumn0.Width + 1;
                ptbxHoka.Font = ADX8Dlg.objSysFont;
                // Controls are placed left to right just under grdInputControls, and each Left
                // comes from the previous control's Right. The blocks must therefore run in this
                // order: ptbxHoka, Combo0, imText3 frame, imText0 frame, imText1 frame, Combo1,
                // money frame, imText2 frame.
                ptbxHoka.Top = grdInputControls.Bottom - 1;
                ptbxHoka.Left = grdInputControls.Left;
                ptbxHoka.BackColor = SystemColors.Window;

                Combo0.Font = ADX8Dlg.objSysFont;
                Combo0.Top = grdInputControls.Bottom;
                Combo0.Left = ptbxHoka.Right;
                Combo0.Width = InputColumn1.Width - 1;
                Combo0.FlatStyle = FlatStyle.Flat;
                // A combo box's height follows its font, so ptbxHoka is sized from Combo0 only
                // after Combo0.Font has been set above.
                ptbxHoka.Height = Combo0.Height + 2;

                labelImText3.Top = grdInputControls.Bottom - 1;
                labelImText3.Left = Combo0.Right;
                // Each label acts as a border frame around its text box: the frame is one pixel
                // wider than its column, and the box inside is three pixels narrower than the
                // frame and offset two pixels from its left.
                labelImText3.Height = Combo0.Height + 2;
                labelImText3.Width = InputColumn2.Width + 1;
                imText3.Font = ADX8Dlg.objSysFont;
                imText3.Width = labelImText3.Width - 3;
                imText3.Top = labelImText3.Top + ((labelImText0.Height - imText0.Height) / 2);
                imText3.Left = labelImText3.Left + 2;

                labelImText0.Top = grdInputControls.Bottom - 1;
                // Starting one pixel left of the previous frame's right edge makes neighbouring
                // frames share a single border line instead of drawing two.
                labelImText0.Left = labelImText3.Right - 1;
                labelImText0.Height = labelImText3.Height + 1;
                labelImText0.Width = InputColumn3.Width + 1;
                imText0.Font = ADX8Dlg.objSysFont;
                imText0.Width = labelImText0.Width - 3;
                // Centres the text box vertically in its frame; e.g. a frame 24 high around a box
                // 20 high gives a top offset of (24 - 20) / 2 = 2.
                imText0.Top = labelImText0.Top + ((labelImText0.Height - imText0.Height) / 2);
                imText0.Left = labelImText0.Left + 2;

                labelImText1.Top = grdInputControls.Bottom - 1;
                labelImText1.Left = labelImText0.Right - 1;
                labelImText1.Height = labelImText0.Height + 1;
                labelImText1.Width = InputColumn4.Width + 1;
                imText1.Font = ADX8Dlg.objSysFont;
                imText1.Width = labelImText1.Width - 3;
                imText1.Top = labelImText1.Top + ((labelImText1.Height - imText1.Height) / 2);
                imText1.Left = labelImText1.Left + 2;

                Combo1.Font = ADX8Dlg.objSysFont;
                Combo1.Top = grdInputControls.Bottom;
                // Combo1 starts at the right edge of the imText1 box rather than of its frame, and
                // the money frame then starts at Combo1's right edge.
                Combo1.Left = imText1.Right;
                Combo1.Width = InputColumn5.Width;
                Combo1.FlatStyle = FlatStyle.Flat;

                labelcTxtMoney.Top = grdInputControls.Bottom - 1;
                labelcTxtMoney.Left = Combo1.Right;
                labelcTxtMoney.Height = Combo1.Height + 1;
                labelcTxtMoney.Width = InputColumn6.Width + 1;
                cTxtMoney.Font = ADX8Dlg.objSysFont;
                cTxtMoney.Width = labelcTxtMoney.Width - 3;
                cTxtMoney.Top = labelcTxtMoney.Top + ((labelcTxtMoney.Height - cTxtMoney.Height) / 2);
                cTxtMoney.Left = labelcTxtMoney.Left + 2;

                labelImText2.Top = grdInputControls.Bottom - 1;
                labelImText2.Left = labelcTxtMoney.Right - 1;
                // The imText2 frame copies the money frame's height directly instead of adding a
                // pixel like the frames before it.
                labelImText2.Height = labelcTxtMoney.Height;
                labelImText2.Width = InputColumn7.Width + 1;
                imText2.Font = ADX8Dlg.objSysFont;
                imText2.Width = labelImText2.Width - 3;
                imText2.Top = labelImText2.Top + ((labelImText2.Height - imText2.Height) / 2);
                imText2.Left = labelImText2.Left + 2;

                // 明細入力枠のｻｲｽﾞ
                pnInputFrame.Height = Combo0.Height + grdInputControls.Height + 1;
                // The frames sit one pixel above grdInputControls.Bottom, so bringing the header
                // grid to the front keeps its bottom edge drawn over them.
                grdInputControls.BringToFront();

                // 位置の調整
                pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - lblTotal.Height - 2;
                // The frame is stacked above the totals group box and total label at the bottom of
                // pnMainFrame and lined up with grdTWND's left edge.
                pnInputFrame.Left = grdTWND.Left;

                // The grid is shortened only while the input frame is showing, leaving room for
                // the function bar, the F1 label, the input frame and the totals box.
                if (pnInputFrame.Visible == true)
                {
                    // ｸﾞﾘｯﾄﾞのｻｲｽﾞをあわせる
                    grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
                }
            }
            else
            {
                // 入力ｺﾝﾄﾛｰﾙ列幅をｸﾞﾘｯﾄﾞ列とあわせる
                InputColumn0.Width = Column0.Width;
                InputColumn1.Width = Column1.Width;
                InputColumn2.Width = Column2.Width;
                InputColumn3.Width = Column3.Width;
                InputColumn4.Width = Column4.Width;
                InputColumn5.Width = Column5.Width;
                // Without the R60301 layout, column 6 is the one that absorbs the remaining width,
                // and column 7 is collapsed to zero and hidden.
                InputColumn6.Width = grdInputControls.Width - InputColumn0.Width - InputColumn1.Width
                                     - InputColumn2.Width - InputColumn3.Width - InputColumn4.Width - InputColumn5.Width;
                InputColumn7.Width = 0;
                InputColumn7.Visible = false;

                //各ｺﾝﾄﾛｰﾙのｻｲｽﾞの調整
                ptbxHoka.Width = InputColumn0.Width + 1;
                ptbxHoka.Font = ADX8Dlg.objSysFont;
                ptbxHoka.Top = grdInputControls.Bottom - 1;
                ptbxHoka.Left = grdInputControls.Left;
                ptbxHoka.BackColor = SystemColors.Window;

                Combo0.Font = ADX8Dlg.objSysFont;

                Combo0.Top = grdInputControls.Bottom;
                Combo0.Left = ptbxHoka.Right;
                Combo0.Width = InputColumn1.Width - 1;
                Combo0.FlatStyle = FlatStyle.Flat;
                ptbxHoka.Height = Combo0.Height + 2;

                labelImText0.Top = grdInputControls.Bottom - 1;
                // With no imText3 frame in this layout, the imText0 frame follows Combo0 directly.
                // Every later control moves one column to the left compared with the other branch:
                // imText0 is in column 2, imText1 in 3, Combo1 in 4, money in 5 and imText2 in 6.
                labelImText0.Left = Combo0.Right;
                labelImText0.Height = Combo0.Height + 2;
                labelImText0.Width = InputColumn2.Width + 1;
                imText0.Font = ADX8Dlg.objSysFont;
                imText0.Width = labelImText0.Width - 3;
                imText0.Top = labelImText0.Top + ((labelImText0.Height - imText0.Height) / 2);
                imText0.Left = labelImText0.Left + 2;

                labelImText1.Top = grdInputControls.Bottom - 1;
                labelImText1.Left = labelImText0.Right - 1;
                labelImText1.Height = labelImText0.Height + 1;
                labelImText1.Width = InputColumn3.Width + 1;
                imText1.Font = ADX8Dlg.objSysFont;
                imText1.Width = labelImText1.Width - 3;
                imText1.Top = labelImText1.Top + ((labelImText1.Height - imText1.Height) / 2);
                imText1.Left = labelImText1.Left + 2;

                Combo1.Font = ADX8Dlg.objSysFont;
                Combo1.Top = grdInputControls.Bottom;
                Combo1.Left =  imText1.Right;
                Combo1.Width = InputColumn4.Width;
                Combo1.FlatStyle = FlatStyle.Flat;

                labelcTxtMoney.Top = grdInputControls.Bottom - 1;
                labelcTxtMoney.Left = Combo1.Right;
                labelcTxtMoney.Height = Combo1.Height + 1;
                labelcTxtMoney.Width = InputColumn5.Width + 1;
                cTxtMoney.Font = ADX8Dlg.objSysFont;
                cTxtMoney.Width = labelcTxtMoney.Width - 3;
                cTxtMoney.Top = labelcTxtMoney.Top + ((labelcTxtMoney.Height - cTxtMoney.Height) / 2);
                cTxtMoney.Left = labelcTxtMoney.Left + 2;

                labelImText2.Top = grdInputControls.Bottom - 1;
                labelImText2.Left = labelcTxtMoney.Right - 1;
                labelImText2.Height = labelcTxtMoney.Height;
                labelImText2.Width = InputColumn6.Width + 1;
                imText2.Font = ADX8Dlg.objSysFont;
                imText2.Width = labelImText2.Width - 3;
                imText2.Top = labelImText2.Top + ((labelImText2.Height - imText2.Height) / 2);
                imText2.Left = labelImText2.Left + 2;

                // 明細入力枠のｻｲｽﾞ
                pnInputFrame.Height = Combo0.Height + grdInputControls.Height + 1;
                // Same one-pixel overlap as in the other layout, so the header grid is again
                // brought to the front.
                grdInputControls.BringToFront();

                // 位置の調整
                pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - lblTotal.Height - 2;
                pnInputFrame.Left = grdTWND.Left;

                if (pnInputFrame.Visible == true)
                {
                    // ｸﾞﾘｯﾄﾞのｻｲｽﾞをあわせる
                    grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
                }
            }
        }

        /// <summary>
        /// F1(ﾍﾙﾌﾟ)表示ﾎﾞﾀﾝのｸﾘｯｸﾄｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">処理内容に依存する情報(規定なし)</param>
        /// <param name="e">処理内容に依存する状態(規定なし)</param>
        private void btnF1Disp_Click(object sender, EventArgs e)
        {
            // Focus returns to the grid only in display mode; in input mode whatever input control
            // has focus keeps it.
            if (pnInputFrame.Visible == false)
            {
                grdTWND.Focus();
            }
            // Opens the help page through Common.LoadHelpFile, using a path relative to its help
            // folder.
            Common.LoadHelpFile(this, "N\\N010-11Dlg.htm");
        }

        /// <summary>
        /// F2(修正)表示ﾎﾞﾀﾝのｸﾘｯｸﾄｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">処理内容に依存する情報(規定なし)</param>
        /// <param name="e">処理内容に依存する状態(規定なし)</param>
        private void btnF2Disp_Click(object sender, EventArgs e)
        {
            // The row index is taken before SortResetCheck and is passed to ShowFocusedRows at the
            // end, so the row the user clicked is the one shown.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;

            SortResetCheck();
            strLastFocusButton = this.btnF2Disp.Name;

            nGrdRowIdx = grdTWND.CurrentRow.Index;
            // The input controls are built before switching to input mode and before the current
            // row's values are loaded into them by SetCurRowInputData.
            CreateGrdInputControls();


            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            this.SetCurRowInputData(grdTWND.CurrentRow.Index);
            // The grid is disabled for the whole edit so that clicks and keys go to the input
            // strip instead of changing the row being edited.
            this.grdTWND.Enabled = false;
            ShowFocusedRows(nBeforeCurrentRowIndex);

        }

        /// <summary>
        /// F3(末尾行ｼﾞｬﾝﾌﾟ)表示ﾎﾞﾀﾝのｸﾘｯｸﾄｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">処理内容に依存する情報(規定なし)</param>
        /// <param name="e">処理内容に依存する状態(規定なし)</param>
        private void btnF3Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = this.btnF3Disp.Name;
            // F3 opens input mode on the last grid row. Other handlers treat index lstData.Count
            // as the row beyond the data, so that last row may be that trailing row rather than a
            // data row.
            this.grdTWND.Enabled = false;

            // 末尾行へ移動
            int i = this.grdTWND.RowCount - 1; // 末尾行の行ｲﾝﾃﾞｯｸｽ
            // Sets CurrentCell to RowCount - 1; e.g. a grid of 6 rows lands on index 5.
            this.grdTWND.CurrentCell = this.grdTWND.Rows[i].Cells[0];
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            CreateGrdInputControls();

            //末尾にﾌｫｰｶｽがあってF3で末尾だった場合のﾌｫｰｶｽ移動をしたら全体にずれるのを修正
            grdTWND.FirstDisplayedScrollingRowIndex = this.grdTWND.SelectedRows[0].Index;
            // Loads the chosen row's values into the controls before switching to input mode, and
            // colours the grid rows again with Common.SetGridBackground.
            SetCurRowInputData(grdTWND.CurrentRow.Index);
            Common.SetGridBackground(grdTWND, 1);
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

            // The selection handler is called directly, because setting CurrentCell while the grid
            // is disabled is followed by a forced Update and Refresh before the state is read
            // again.
            grdTWND_SelectionChanged(grdTWND, e);
            grdTWND.Update(); grdTWND.Refresh();
            //8.0.0.9 gdTWNDを使用不可にしないと入力欄がまだ有効になっていて、Controlｷｰでﾌｫｰｶｽを変えれなくなっている
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            this.grdTWND.Enabled = false;
            SetCurRowInputData(grdTWND.CurrentRow.Index);
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// F4(行削除)表示ﾎﾞﾀﾝのｸﾘｯｸﾄｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">処理内容に依存する情報(規定なし)</param>
        /// <param name="e">処理内容に依存する状態(規定なし)</param>
        private void btnF4Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int idx = nGrdRowIdx;
            // Index lstData.Count is the row past the data, so there is nothing to delete and the
            // bar is left as it was.
            if (idx == lstData.Count)
            {
                return;
            }

            // The whole bar is masked while the Yes/No confirmation is open. The second button
            // (No) is the default, so pressing Enter keeps the row.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            DialogResult result;
            result = MessageBox.Show(this, "選択行を削除しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (result == DialogResult.Yes)
            {
                // The amount is taken off before the row is removed, while lstData[idx] still
                // exists; e.g. a total of 50,000 minus a row of 12,000 shows "38,000" through the
                // N0 format.
                nTotalValue = nTotalValue - lstData[idx].F11T_Money;
                lblTotal.Text = string.Format("{0:N0}", nTotalValue);

                // The grid row and the list entry are removed at the same index so that grid rows
                // and lstData stay aligned. This handler calls no F11T_BLL method.
                DeleteGridData(idx);
                lstData.RemoveAt(idx);
                Common.SetGridBackground(grdTWND, 1);

                // If the cursor ends up on the row past the data and it is not row 0, the working
                // row steps back one; e.g. deleting index 2 of 3 rows leaves Count 2 and current
                // index 2, so nGrdRowIdx becomes 1.
                if (grdTWND.CurrentRow.Index == lstData.Count && grdTWND.CurrentRow.Index != 0)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                }
            }

            // With no data left, the working row is reset to row 0 before CurrentCell is set.
            if (lstData.Count == 0)
            {
                nGrdRowIdx = 0;
            }

            this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];

            // The selection logic is run again for the new current row, with null passed in place
            // of the event arguments.
            grdTWND_SelectionChanged(grdTWND, null );
        }

        /// <summary>
        /// F5(貼付･複写)表示ﾎﾞﾀﾝのｸﾘｯｸﾄｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">処理内容に依存する情報(規定なし)</param>
        /// <param name="e">処理内容に依存する状態(規定なし)</param>
        private void btnF5Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            // The branch depends on the button's caption. A press with any caption other than
            // "貼り付け" records the current row as the copy source; the "貼り付け" press consumes that
            // stored row.
            switch (btnF5Disp.Text)
            {
                case "貼り付け":
                    // ﾀﾞｲｱﾛｸﾞ表示
                    N014Dlg dlg = new N014Dlg();
                    dlg.ShowDialog();
                    // The pending copy is cleared and Dotimer is stopped whatever the dialog
                    // returns, so cancelling the position dialog also drops the copy.
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;

                    // Only the before and after positions returned by N014Dlg paste anything; any
                    // other result skips to restoring the bar.
                    if ((dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE) || (dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT))
                    {
                        // ﾀﾞｲｱﾛｸﾞの戻り値によって貼り付け処理をする
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        int idx = nGrdRowIdx;
                        GridPasteDataOfCopyRow(objCopyOrMoveData, idx, dlg.nDialogResult);
                        // When the pasted record's F11T_LineNo is 0, every F11T row for this KDAT
                        // number and Utiwake ID is deleted and re-inserted in list order as 100,
                        // 200, 300 and so on; e.g. the fourth row gets 400. Otherwise only the
                        // pasted record is inserted.
                        if (objCopyOrMoveData.F11T_LineNo == 0)
                        {
                            // lstTemp refers to the same list object as lstData, not a copy, so
                            // the renumbering changes the entries in lstData too.
                            List<F11T> lstTemp = lstData;
                            F11T_BLL.DeleteData("F11T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            for (int i = 0; i < lstTemp.Count; i++)
                            {
                                lstTemp[i].F11T_LineNo = (i + 1) * 100;
                                F11T_BLL.InsertData(lstTemp[i]);
                            }

                            // The reload is chosen by Utiwake ID: ID 11 uses GetData, and all
                            // other IDs read the "F11T" table through GetDataByTableName. In both
                            // cases lstData is replaced by the fresh list.
                            if (ADX8Dlg.nUtiwakeID == 11)
                            {
                                lstData = F11T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                            else
                            {
                                lstData = F11T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID,"F11T");
                      
                            }
                        }
                        else
                        {
                            F11T_BLL.InsertData(objCopyOrMoveData);
                            if (ADX8Dlg.nUtiwakeID == 11)
                            {
                                lstData = F11T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                            else
                            {
                                lstData = F11T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F11T");
                            }
                        }

                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                    Common.SetGridBackground(grdTWND, 1);
                    break;

                default:    // 複写
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx;
                    // F11T is a reference type, since its elements are changed in place through
                    // the list indexer. objCopyOrMoveData therefore refers to the same object as
                    // the list entry rather than to a copy.
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }

            this.grdTWND.Focus();
        }

        /// <summary>
        /// F6(貼付･移動)表示ﾎﾞﾀﾝのｸﾘｯｸﾄｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">処理内容に依存する情報(規定なし)</param>
        /// <param name="e">処理内容に依存する状態(規定なし)</param>
        private void btnF6Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            switch (btnF6Disp.Text)
            {
                // A move works like a copy, except that the source row is removed from F11T, the
                // grid and lstData before the paste.
                case "貼り付け":    // 貼付け
                    N014Dlg dlg = new N014Dlg();
                    dlg.ShowDialog();
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;

                    if ((dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE) || (dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT))
                    {
                        // ﾀﾞｲｱﾛｸﾞの戻り値によって貼り付け処理をする
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        int idx = nGrdRowIdx;
                        // Pasting a move onto its own source row changes nothing; only the pending
                        // state is cleared.
                        if (nCopyOrMoveRow != idx)
                        {
                            // The source row's amount is subtracted from nTotalValue before
                            // removal. The source record is deleted from F11T by its line number,
                            // then removed from the grid and the list at the same index so they
                            // stay aligned.
                            nTotalValue = nTotalValue - objCopyOrMoveData.F11T_Money;
                            F11T_BLL.DeleteByLineNo(objCopyOrMoveData.F11T_KDAT_No, objCopyOrMoveData.F11T_KUIT_UtiwakeID, objCopyOrMoveData.F11T_LineNo);
                            DeleteGridData(nCopyOrMoveRow);
                            lstData.RemoveAt(nCopyOrMoveRow);

                            GridPasteDataOfMoveRow(objCopyOrMoveData, idx, dlg.nDialogResult);

                            // Uses the same renumbering rule as the F5 paste: a 0 line number
                            // forces a full rewrite numbered 100, 200, and so on. Only this path
                            // calls DataToView to redraw the grid from the reloaded list.
                            if (objCopyOrMoveData.F11T_LineNo == 0)
                            {
                                List<F11T> lstTemp = lstData;
                                F11T_BLL.DeleteData("F11T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                for (int i = 0; i < lstTemp.Count; i++)
                                {
                                    lstTemp[i].F11T_LineNo = (i + 1) * 100;
                                    F11T_BLL.InsertData(lstTemp[i]);
                                }
                                if (ADX8Dlg.nUtiwakeID == 11)
                                {
                                    lstData = F11T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                }
                                else
                                {
                                    lstData = F11T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID,"F11T");
                                }
                                DataToView();
                            }
                            else
                            {
                                F11T_BLL.InsertData(objCopyOrMoveData);
                            }
                            // RecordSeqUpdate runs after a move has been pasted, whichever of the
                            // two insert paths was taken.
                            RecordSeqUpdate();
                        }
                    }
                    // The total label is refreshed even when the dialog was cancelled or the row
                    // was dropped onto itself.
                    lblTotal.Text = string.Format("{0:N0}", nTotalValue);
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                    Common.SetGridBackground(grdTWND, 1);
                    break;

                default:    // 移動
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx;
                    // As with F5, the row index and a reference to the list entry are kept for the
                    // following paste press.
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }

            this.grdTWND.Focus();
        }

        /// <summary>
        /// F7(行挿入)表示ﾎﾞﾀﾝのｸﾘｯｸﾄｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">処理内容に依存する情報(規定なし)</param>
        /// <param name="e">処理内容に依存する状態(規定なし)</param>
        private void btnF7Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = this.btnF7Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int idx = nGrdRowIdx;

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            N014Dlg dlg7 = new N014Dlg();
            dlg7.ShowDialog();
            // The chosen position is kept in nNewPosIdx for use after the insert.
            nNewPosIdx = dlg7.nDialogResult;

            switch (dlg7.nDialogResult)
            {
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE: // 上に挿入
                    this.InsertGridNewRow(idx);
                    break;

                // Inserting below puts the new row at idx + 1 and advances the working row to it;
                // e.g. current row 4 gets a new row at 5 and nGrdRowIdx becomes 5.
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT: // 下に挿入
                    this.InsertGridNewRow(idx + 1);
                    nGrdRowIdx++;
                    break;

                default:
                    // Any other dialog result unmasks the bar and returns without entering input
                    // mode.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                    return;
            }
            Common.SetGridBackground(grdTWND, 1);

            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);

            // 追加行ﾌｫｰﾑ初期化
            CreateGrdInputControls();
            // The input controls are built and cleared for the blank new row; no lstData entry is
            // added here.
            InitInputData();

            // The flag tells the input-bar F11 to remove this inserted grid row if the entry is
            // cancelled.
            bInsertRow = true;

            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// F7(行挿入)表示ﾎﾞﾀﾝのﾌｫｰｶｽがﾎﾞﾀﾝのﾌｫｰｶｽが外れるｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">処理内容に依存する情報(規定なし)</param>
        /// <param name="e">処理内容に依存する状態(規定なし)</param>
        private void BtnF7Disp_Leave(object sender, EventArgs e)
        {
            // Records F7 as the last focused button even when focus leaves it without a click.
            strLastFocusButton = this.btnF7Disp.Name;
        }

        /// <summary>
        /// F8(印刷)表示ﾎﾞﾀﾝのｸﾘｯｸﾄｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">処理内容に依存する情報(規定なし)</param>
        /// <param name="e">処理内容に依存する状態(規定なし)</param>
        private void btnF8Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            N060Dlg dlg = new N060Dlg();
            // The current lstData is handed to the print dialog's opt8Prt before the dialog is
            // shown.
            dlg.opt8Prt.SetF11TData(lstData);
            dlg.ShowDialog();

            // After the dialog the bar is unmasked and then masked again to suit the state:
            // NullDataMaskMode when there are no rows, and SelectMaskMode when the cursor is on
            // the row past the data.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        /// <summary>
        /// F9(印刷順位)表示ﾎﾞﾀﾝのｸﾘｯｸﾄｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">処理内容に依存する情報(規定なし)</param>
        /// <param name="e">処理内容に依存する状態(規定なし)</param>
        private void btnF9Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            N050Dlg dlg = new N050Dlg();
            dlg.ShowDialog();

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

            // Like F8 but without the empty-list check: only the trailing-row case is re-masked.
            if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        /// <summary>
        /// F11(並べ替え)表示ﾎﾞﾀﾝのｸﾘｯｸﾄｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">処理内容に依存する情報(規定なし)</param>
        /// <param name="e">処理内容に依存する状態(規定なし)</param>
        private void btnF11Disp_Click(object sender, EventArgs e)
        {
            int KUIT_EditID = 0;
            int KUIT_STMT_No = 0;
            bool KUIT_MoneySort = false;
            // bSorting stays true for the whole handler and is reset on every return path, both on
            // the early returns and at the end.
            bSorting = true; //7.5.3

	        //項目のﾏｽｸ
	        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            int nResult = 0;
	        // 並べ替え処理
	        if (btnF11Disp.Text != "元に戻す")
	        {
		        // 区分一覧ﾃﾞｰﾀﾍﾞｰｽ参照して並び順変更を行うか調べる。
                KUIT_EditID = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_EditID;
                // lstKUIT is indexed by nUtiwakeID - 1; e.g. Utiwake ID 11 reads element 10 to get
                // the edit ID passed to N040Dlg.
                N040Dlg dlg40 = new N040Dlg(KUIT_EditID);
                dlg40.ShowDialog();

		        // Only OK from N040Dlg goes on to sort; any other result falls through to the
		        // common unmask at the end.
		        if (dlg40.dlgResult == DialogResult.OK)
		        {
                    KUIT_STMT_No = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_STMT_No;
                    KUIT_MoneySort = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_MoneySort;
			        // When KUIT_STMT_No is 0 and KUIT_MoneySort is false there is no sort to
			        // apply, so the bar is restored and the handler returns without reloading.
			        if ((KUIT_STMT_No == 0) && (KUIT_MoneySort == false))	//並び替えはしない
			        {
						SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
						if (grdTWND.CurrentRow.Index == lstData.Count)
						{
							SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
						}
						bSorting = false;
						return;
			        }

			        // After the reload the cursor and scroll go to row 0, and the caption switches
			        // to "元に戻す", which marks a sort as applied.
			        TWND_ReLoad();	//ﾃﾞｰﾀの再読込みと画面のﾘﾌﾚｯｼｭ

			        this.grdTWND.CurrentCell = this.grdTWND[0, 0];
			        grdTWND.FirstDisplayedScrollingRowIndex = 0;

			        btnF11Disp.Text = "元に戻す";
		        }
	        }
	        // 元に戻す処理
	        else
	        {
		        N041Dlg dlg41 = new N041Dlg();
		        dlg41.ShowDialog();

		        // In N041Dlg, Yes reloads through TWND_FormLoading and restores the "並べ替え"
		        // caption. Retry picks a sort again, and any other result runs the check against
		        // Common.LANCompeteCheck.
		        if (dlg41.dlgResult == DialogResult.Yes)
		        {
			        TWND_FormLoading(null, null);

			        this.grdTWND.CurrentCell = this.grdTWND[0, 0];
			        grdTWND.FirstDisplayedScrollingRowIndex = 0;

		            btnF11Disp.Text = "並べ替え";
		        }
		        else if (dlg41.dlgResult == DialogResult.Retry)
		        {
			        // The caption is set to "元に戻す" before the sort dialog, so cancelling it leaves
			        // the sorted state marked.
			        btnF11Disp.Text = "元に戻す";
			        // 区分一覧ﾃﾞｰﾀﾍﾞｰｽ参照して並び順変更を行うか調べる。
                    KUIT_EditID = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_EditID;
                    N040Dlg dlg40 = new N040Dlg(KUIT_EditID);
                    dlg40.ShowDialog();

			        if (dlg40.dlgResult == DialogResult.OK)
			        {
                        KUIT_STMT_No  = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_STMT_No;
                        KUIT_MoneySort = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_MoneySort;
				        if ((KUIT_STMT_No == 0) && (KUIT_MoneySort == false))	//並び替えはしない
				        {
					        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
					        if (grdTWND.CurrentRow.Index == lstData.Count)
					        {
						        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
					        }
					        bSorting = false;
					        return;
				        }

				        TWND_ReLoad();	//ﾃﾞｰﾀの再読込みと画面のﾘﾌﾚｯｼｭ

				        this.grdTWND.CurrentCell = this.grdTWND[0, 0];
				        grdTWND.FirstDisplayedScrollingRowIndex = 0;

				        btnF11Disp.Text = "元に戻す";
			        }
		        }
		        else
		        {
			        Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);

			        // Common.NowPackageType is given the row count and Utiwake ID first. Result
			        // codes -2 and -5 each show their own error message, reload the form and close
			        // it; any other result keeps the current data.
			        nResult = Common.LANCompeteCheck();

			        if (nResult == -2)
			        {
				        Common.ErrMessage(801, ADX8Dlg.strPROGRNAME);
				        TWND_FormLoading(null, null);
				        this.Close();
			        }						
			        else if (nResult == -5)
			        {
				        Common.ErrMessage(814, ADX8Dlg.strPROGRNAME);
				        TWND_FormLoading(null, null);
				        this.Close();
			        }
			        else
			        {
				        SortResetCheck();

				        btnF11Disp.Text = "並べ替え";
						// If the cursor is on the row past the data it moves to row 0; otherwise
						// it stays, and the view scrolls so nGrdRowIdx is the first row shown.
						if (grdTWND.CurrentRow.Index == lstData.Count)
						{
						    this.grdTWND.CurrentCell = this.grdTWND[0, 0];
						    nGrdRowIdx = 0;
						}
						grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
			        }
		        }
            }
            bSorting = false; //7.5.3
	        // The common exit unmasks the bar and masks the selection buttons again when the
	        // cursor sits on the row past the data.
	        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

            if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        /// <summary>
        /// F12(戻る)表示ﾎﾞﾀﾝのｸﾘｯｸﾄｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">処理内容に依存する情報(規定なし)</param>
        /// <param name="e">処理内容に依存する状態(規定なし)</param>
        private void btnF12Disp_Click(object sender, EventArgs e)
        {
            // Closes the form.
            this.Close();
        }

        /// <summary>
        /// F1(ﾍﾙﾌﾟ)入力ﾎﾞﾀﾝのｸﾘｯｸﾄｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">処理内容に依存する情報(規定なし)</param>
        /// <param name="e">処理内容に依存する状態(規定なし)</param>
        private void btnF1Input_Click(object sender, EventArgs e)
        {
            // By De Morgan's law this is true when any of the input-bar F1, F2, F3, F11 or F12
            // buttons has focus. In that case focus goes to Combo0 before the help opens; if an
            // input control holds focus, it keeps it.
            if (!((btnF1Input.Focused == false) && (btnF2Input.Focused == false) && (btnF3Input.Focused == false)
                && (btnF11Input.Focused == false)) || (btnF12Input.Focused))
            {
                Combo0.Focus();
            }
           
            Common.LoadHelpFile(this, "N\\N010-11Dlg.htm");
        }

        /// <summary>
        /// F2(参照)入力ﾎﾞﾀﾝのｸﾘｯｸﾄｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">処理内容に依存する情報(規定なし)</param>
        /// <param name="e">処理内容に依存する状態(規定なし)</param>
        private void btnF2Input_Click(object sender, EventArgs e)
        {
            string kindComboName = this.Combo0.Name;
            string relateComboName = this.Combo1.Name;

            // The bar is masked and F2 disabled while the reference dialog is open.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            btnF2Input.Enabled = false;

            // 科目の参照
            if (strLastFocusControl == kindComboName)

            {
                // The combo's text is saved before the call, and the combo is passed by ref so
                // that Common.ShowN020Dialog can update it along with its ID and title.
                strCurrentCbxKindData = this.Combo0.Text;
                if (bR60301Format == true)
                {
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, 16);
                }
                else
                {
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, 16);
                }
            }
            // 法人代表者との関係の参照
            if (strLastFocusControl == relateComboName)
            {
                strCurrentCbxRelateData = this.Combo1.Text;
                if (bR60301Format == true)
                {
                    Common.ShowN020Dialog(ref Combo1, nCbxRelateID, true, "法人代表者との関係", strCurrentCbxRelateData, 16);
                }
                else
                {
                    Common.ShowN020Dialog(ref Combo1, nCbxRelateID, true, "法人代表者との関係", strCurrentCbxRelateData, 16);
                }
            }

            // The input bar is unmasked once the dialog returns.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }

        /// <summary>
        /// F3(行末ｼﾞｬﾝﾌﾟ)入力ﾎﾞﾀﾝのｸﾘｯｸﾄｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">処理内容に依存する情報(規定なし)</param>
        /// <param name="e">処理内容に依存する状態(規定なし)</param>
        private void btnF3Input_Click(object sender, EventArgs e)
        {
            // PtbxHoka_Change runs first; then focus goes back to the control named in
            // strLastFocusControl.
            PtbxHoka_Change();
            string strComboKind = this.Combo0.Name;
            string strComboRelate = this.Combo1.Name;
            string strImText0 = this.imText0.Name;
            string strImText1 = this.imText1.Name;
            string strImText2 = this.imText2.Name;
            string strImText3 = this.imText3.Name;
            string strMoneyBox = this.cTxtMoney.Name;

            if (strLastFocusControl == strComboKind)
            {
                Combo0.Focus();
            }
            else if (strLastFocusControl == strMoneyBox)
            {
                // For the text boxes the whole text is selected before focusing, and
                // bFirstClickTextBox is cleared.
                cTxtMoney.SelectAll();
                cTxtMoney.Focus();
                bFirstClickTextBox = false;
            }
            else if (strLastFocusControl == strImText0)
            {
                imText0.SelectAll();
                imText0.Focus();
                bFirstClickTextBox = false;
            }
            else if (strLastFocusControl == strImText1)
            {
                imText1.SelectAll();
                imText1.Focus();
                bFirstClickTextBox = false;
            }
            else if (strLastFocusControl == strImText2)
            {
                imText2.SelectAll();
                imText2.Focus();
                bFirstClickTextBox = false;
            }
            else if (bR60301Format == true)
            {
                if (strLastFocusControl == strImText3)
                {
                    imText3.SelectAll();
                    imText3.Focus();
                    bFirstClickTextBox = false;
                }
            }
        }

        /// <summary>
        /// F11(キャンセル)入力ﾎﾞﾀﾝのｸﾘｯｸﾄｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">処理内容に依存する情報(規定なし)</param>
        /// <param name="e">処理内容に依存する状態(規定なし)</param>
        private void btnF11Input_Click(object sender, EventArgs e)
        {
            // 行追加ﾓｰﾄﾞの場合はﾃﾞﾌｫﾙﾄ表示に戻す
            if (bInsertRow)
            {

                // The inserted row exists only in the grid, not in lstData, so removing the grid
                // row at nGrdRowIdx is enough to undo the insert.
                grdTWND.Rows.RemoveAt(nGrdRowIdx);
                Common.SetGridBackground(grdTWND, 1);
                bInsertRow = false;
                grdTWND.ClearSelection();
                SetSelectedRow(nGrdRowIdx);

					// If the selection now sits on the row past the data, it steps back one row
					// and the selection buttons are unmasked; e.g. with 3 data rows and the cursor
					// at index 3, it moves to index 2.
					if (grdTWND.CurrentRow.Index == lstData.Count)
					{
				        nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
				        this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
						SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
					}
            }			

            // Whether or not a row was inserted, the form returns to display mode. An empty list
            // re-masks the bar with NullDataMaskMode.
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
        }
    }
}
