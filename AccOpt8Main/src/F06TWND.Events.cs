/*
 * Event handlers for a form that lists F06T records in the grid grdTWND, backed by lstData, and
 * lets the user edit them either in display mode or through an input row shown in pnInputFrame.
 * Text boxes whose text is wider than the box get a larger overflow editor laid over them. The
 * function-key buttons edit, insert, delete, copy, move, print and sort rows, or open helper
 * dialogs. Most of these handlers share lstData, nTotalValue, nGrdRowIdx and the copy/move fields
 * bCopyOrMove, nCopyOrMoveRow and objCopyOrMoveData. Around each modal dialog the function bar is
 * masked with SetMaskFunctionBar and then unmasked again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using AccOpt8DAL;
using AccOpt8BLL;
using AccOpt8Main.Define;
using System.Data;
using System.Linq;
using AccOpt8Main.Properties;
using System.Media;
using PelteTo;

namespace AccOpt8Main
{
    public partial class F06TWND : Form
    {
        #region 汎用処理
        /// <summary>
        /// Acts only while bFirstClickTextBox is set and focus did not just come from the overflow
        /// editor. That second check keeps focus moving back from the sub box to the original box
        /// from reopening the editor.
        /// </summary>
        private void txtMaxByteLengthTextBox_Enter(object sender, EventArgs e)
        {
            // strLastFocusControl is compared by control name, so the sub box must keep the name
            // stored in txtMaxByteLengthSubTextBox.Name.
            if (bFirstClickTextBox && strLastFocusControl != txtMaxByteLengthSubTextBox.Name)
            {
                // Keeps the control that had focus before this one, so it can be restored later.
                strFocusBeforeLastFocusControl = strLastFocusControl;
                // Decides from text width against box width whether the overflow editor is shown,
                // and sets its Visible flag.
                CreateMaxByteLengthTextBox(sender);

                if (txtMaxByteLengthSubTextBox.Visible)
                {
                    // Gives the sub box and its panel the original box's TabIndex, so Tab from the
                    // editor continues from the original box's position in the tab order.
                    txtMaxByteLengthSubTextBox.TabIndex = ((ControlHelper.MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((ControlHelper.MaxByteLengthTextBox)sender).TabIndex;
                    // サブTextboxを使用中の場合でもサイズの正しい位置にTextboxを設定する
                    CreateMaxByteLengthTextBox(sender);

                    // Focus and SelectAll are queued with BeginInvoke so they run after the
                    // current Enter event has finished, rather than inside it.
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        txtMaxByteLengthSubTextBox.Focus();
                        txtMaxByteLengthSubTextBox.SelectAll();
                    });
                }
                else
                {
                    // When the text fits, focus and full selection stay on the original box. They
                    // are deferred in the same way.
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        ((ControlHelper.MaxByteLengthTextBox)sender).Focus();
                        ((ControlHelper.MaxByteLengthTextBox)sender).SelectAll();
                    });
                }
                // Cleared so later Enter events do nothing until the flag is set again elsewhere.
                bFirstClickTextBox = false;
            }
        }
        /// <summary>
        /// MaxByteLengthTextBoxの大きさ追従コントロールを作成
        /// </summary>
        private void CreateMaxByteLengthTextBox(object sender)
        {
            // Despite the Bytes names, both values are pixel widths: the measured width of the
            // text in the box's font and the box's own width.
            float fTxtValueRealBytes = 0;
            float fTxtValueControlBytes = 0;
            int nSubControlLocation = 0;
            fTxtValueRealBytes = Common.TextWidth(((ControlHelper.MaxByteLengthTextBox)sender).Text, ((ControlHelper.MaxByteLengthTextBox)sender).Font);
            fTxtValueControlBytes = ((ControlHelper.MaxByteLengthTextBox)sender).Width;
            // The absolute gap between the two widths is used as a leftward shift for the panel.
            // For example, a text width of 200 and a box width of 120 give 80.
            nSubControlLocation = (int)Math.Abs(fTxtValueRealBytes - fTxtValueControlBytes);
            // The editor is shown only when the text is wider than the box.
            if (fTxtValueRealBytes > fTxtValueControlBytes)
            {
                // Masks the function bar while the overflow editor is open.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                // Shifts the panel left by the overflow plus a quarter of the text width, then 2
                // pixels right. With 200 and 120, Left becomes the box's Left − 80 − 50 + 2, that
                // is Left − 128, and the width below becomes 250.
                paneMaxLengthSubTextBox.Left = ((ControlHelper.MaxByteLengthTextBox)sender).Left - nSubControlLocation - (int)(fTxtValueRealBytes * 0.25) + 2;
                // コントロールに収まりきらない部分も含めて
                // 変更が加えられた範囲がわかるように幅を拡張
                paneMaxLengthSubTextBox.Width = (int)(fTxtValueRealBytes * 1.25);
                // The panel is twice the box's height so the taller sub box can be centered inside
                // it.
                paneMaxLengthSubTextBox.Height = ((ControlHelper.MaxByteLengthTextBox)sender).Height * 2;
                // 下にはみ出す場合、上に移動する
                if (((ControlHelper.MaxByteLengthTextBox)sender).PointToScreen(Point.Empty).Y + ((ControlHelper.MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    // Both placements add Parent.Top to the box's Top, so the panel is positioned
                    // in the coordinates of the box's parent's container. The flipped position
                    // sits above the box by the font size plus 4 pixels.
                    paneMaxLengthSubTextBox.Top = ((ControlHelper.MaxByteLengthTextBox)sender).Parent.Top + ((ControlHelper.MaxByteLengthTextBox)sender).Top - (int)((ControlHelper.MaxByteLengthTextBox)sender).Font.Size - 4;
                }
                else
                {
                    // Default placement is 4 pixels below the bottom edge of the box.
                    paneMaxLengthSubTextBox.Top = ((ControlHelper.MaxByteLengthTextBox)sender).Parent.Top + ((ControlHelper.MaxByteLengthTextBox)sender).Top + ((ControlHelper.MaxByteLengthTextBox)sender).Height + 4;
                }
                // 左にはみ出す場合、正常に表示できるように調整
                if (paneMaxLengthSubTextBox.Left < 0)
                {
                    // Clamped so a negative Left from the shift does not push the panel past the
                    // left edge.
                    paneMaxLengthSubTextBox.Left = 0;
                }
                // The sub box is inset 4 pixels from the panel's left edge and is 7 pixels
                // narrower than the panel. With a 250-pixel panel it is 243 pixels wide.
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                // Centered vertically using the sub box's height before its height is reset a few
                // lines below.
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + (paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2;
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
                // The byte limit and font are copied from the original box, so the editor enforces
                // the same input length.
                txtMaxByteLengthSubTextBox.MaxByteLength = ((ControlHelper.MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((ControlHelper.MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((ControlHelper.MaxByteLengthTextBox)sender).Text;
                txtMaxByteLengthSubTextBox.Height = (int)(((ControlHelper.MaxByteLengthTextBox)sender).Height * 1.25);
                // Reset so later handlers can tell whether the user changed the text inside the
                // sub box.
                bMaxByteLengthTextBoxIsChange = false;
                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;
                // Raised above the other controls so the original box does not cover it.
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else
            {
                // If the text fits, the editor's text is cleared and the box and its panel are
                // both hidden.
                txtMaxByteLengthSubTextBox.ResetText();
                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }

        /// <summary>
        /// If the form loses activation while the overflow editor has focus, focus and a full
        /// selection go back to the box named by strLastFocusControl. Find must return a control of
        /// that name, which is cast to MaxByteLengthTextBox.
        /// </summary>
        private void TWND_Deactivate(object sender, EventArgs e)
        {
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
        }

        /// <summary>
        /// コンボボックスにフォーカスしたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combo_GotFocus(object sender, System.EventArgs e)
        {
            // F2 in input mode is unavailable while this handler's control has focus. The other
            // focus handler enables it again.
            btnF2Input.Enabled = false;
        }

        /// <summary>
        /// コンボボックス以外にフォーカスしたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cbx_GotFocus(object sender, System.EventArgs e)
        {
            // Re-enables F2 in input mode. Its enabled state is also what pnInputFrame_MouseClick
            // copies into the first context menu item.
            btnF2Input.Enabled = true;
        }

        /// <summary>
        /// ptbxHokaのクリック処理
        /// </summary>
        private void PtbxHoka_Change()
        {
            // チェックがはいっていれば
            if (bHokaCheck == true)
            {
                // Flips the check flag. Both branches then redraw ptbxHoka from the new value.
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
        /// ptbxHokaのClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptbxHoka_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click is routed through btnF3Input by focusing and clicking it, rather than
            // toggling the mark here.
            if (e.Button == MouseButtons.Left)
            {
                btnF3Input.Focus();
                btnF3Input.PerformClick();
            }
        }

        /// <summary>
        /// 行番号部分、チェックボックスを描画(背景とチェックボックス)
        /// </summary>
        private void DrawLastIndexImage()
        {
            // チェックがはいっていれば
            if (bHokaCheck == true)
            {
                // The checked state is shown by the check image, and the unchecked state by having
                // no image. Invalidate forces a repaint either way.
                ptbxHoka.Image = Resources.check;
                ptbxHoka.Invalidate();
            }
            else
            {
                ptbxHoka.Image = null;
                ptbxHoka.Invalidate();
            }
        }

        private void lblTotal_TextChanged(object sender, EventArgs e)
        {
            // Rebuilds the group-separated text from nTotalValue, not from the label. The length
            // test counts characters, including commas and any minus sign. For example,
            // 999,999,999,999 has 15 characters and is shown, while 1,000,000,000,000 has 17 and
            // becomes asterisks.
            string strTotaltVal = string.Format("{0:N0}", nTotalValue);

            if (strTotaltVal.Length > 15)    // 15桁を超えている時はすべて“*”にする
                lblTotal.Text = "***************";
        }

        /// <summary>
        /// toolTip1のDrawイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Draws the default background, border and text in that order, so the owner-drawn tip
            // looks like a standard one.
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText();
        }

        /// <summary>
        /// MouseMoveイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptbxHoka_MouseMove(object sender, MouseEventArgs e)
        {
            // ToolTip表示
            if (e.X != this.nLast_X && e.Y != this.nLast_Y)
            {
                // The tip is reset only when both X and Y differ from the last stored position, so
                // a move along one axis alone does not refresh it. nLast_X and nLast_Y are shared
                // with pnInputFrame_MouseMove.
                toolTip1.SetToolTip(ptbxHoka, "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");
                nLast_X = e.X;
                nLast_Y = e.Y;
            }
        }


        /// <summary>
        /// ptbxHokaマウスMouseClick処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mnu_Hoka_Click(object sender, EventArgs e)
        {
            PtbxHoka_Change();
        }

        /// <summary>
        /// pnInputFrameのマウス移動処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnInputFrame_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the tip only inside the frame's top-left area the size of ptbxHoka (one pixel
            // wider). Anywhere else the frame's tip is cleared with an empty string.
            if (e.Y <= ptbxHoka.Height && e.X <= ptbxHoka.Width + 1)
            {
                if (e.X != this.nLast_X && e.Y != this.nLast_Y)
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

        /// <summary>
        /// pnInputFrameのマウス右クリックData
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
        {
            // Only right clicks open the menu, and clicks inside the top-left cell area
            // (grdInputControls height by first input column width) are ignored.
            if (e.Button == MouseButtons.Right)
            {
                if (e.Y <= grdInputControls.Height && e.X <= InputColumn0.Width + 1)
                {
                    return;
                }
                else
                {
                    // 科目コード入力モード　かつ　科目移動禁止ではない場合、科目選択可能
                    if (btnF2Input.Enabled == false)
                    {
                        // The first menu item is enabled exactly when btnF2Input is enabled.
                        cntxtInputRightMenu.Items[0].Enabled = false;
                    }
                    else
                    {
                        cntxtInputRightMenu.Items[0].Enabled = true;
                    }
                    // The menu is shown at the click coordinates, which belong to pnInputFrame,
                    // but relative to grdInputControls.
                    cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
                }
            }
        }

        /// <summary>
        /// 入力枠コントロールのサイズ制御
        /// </summary>
        private void InputControls_SizeChange()
        {
            // 画面値を算出
            pnInputFrame.Left = grdTWND.Left;
            // The frame is tall enough for the header grid plus one combo row, with 2 pixels to
            // spare.
            pnInputFrame.Height = Combo0.Height + grdInputControls.Height + 2;
            // Anchored upward from the bottom of the main frame, above the total frame and the
            // display function bar.
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - pnFunctionBarDisp.Height + 3;

            if (pnInputFrame.Visible == true)
            {
                // The grid shrinks only while the input frame is visible, leaving a further
                // 30-pixel margin.
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
            }

            // 入力枠の表示 
            grdInputControls.BringToFront();

            // The input header columns copy the display grid's column widths, and the last column
            // takes the remaining width. For example, an 800-pixel grid with the other six columns
            // summing to 650 leaves 150.
            InputColumn0.Width = Column0.Width;
            InputColumn1.Width = Column1.Width;
            InputColumn2.Width = Column2.Width;
            InputColumn3.Width = Column3.Width;
            InputColumn4.Width = Column4.Width;
            InputColumn5.Width = Column5.Width;
            InputColumn6.Width = grdInputControls.Width - InputColumn0.Width - InputColumn1.Width - InputColumn2.Width - InputColumn3.Width - InputColumn4.Width - InputColumn5.Width;

            //-----------------
            ptbxHoka.Width = InputColumn0.Width + 1;
            // The editors below are laid out left to right. Each label starts 1 pixel left of the
            // previous one's right edge to share a border. Each editor sits 2 pixels inside its
            // label, is 3 pixels narrower, and is centered vertically.
            ptbxHoka.Font = ADX8Dlg.objSysFont;
            ptbxHoka.Top = grdInputControls.Bottom - 1;
            ptbxHoka.Left = grdInputControls.Left;
            ptbxHoka.BackColor = SystemColors.Window;
            //------------------
            Combo0.Font = ADX8Dlg.objSysFont;
            Combo0.Top = grdInputControls.Bottom;
            Combo0.Left = ptbxHoka.Right;
            Combo0.Width = InputColumn1.Width - 1;
            Combo0.FlatStyle = FlatStyle.Flat;
            // Set after Combo0 has its font and position, because ptbxHoka's height comes from
            // Combo0's height.
            ptbxHoka.Height = Combo0.Height + 2;

            //------------------  
            labelfTxtPrice.Top = grdInputControls.Bottom - 1;
            labelfTxtPrice.Left = Combo0.Right;
            labelfTxtPrice.Height = Combo0.Height + 2;
            labelfTxtPrice.Width = InputColumn2.Width + 1;

            imText0.Font = ADX8Dlg.objSysFont;
            imText0.Width = labelfTxtPrice.Width -3;
            imText0.Top = labelfTxtPrice.Top + (labelfTxtPrice.Height - imText0.Height) / 2;
            imText0.Left = labelfTxtPrice.Left + 2;
            //--------------  

            labelImText0.Top = grdInputControls.Bottom - 1;
            labelImText0.Left = labelfTxtPrice.Right - 1;
            labelImText0.Height = labelfTxtPrice.Height + 1;
            labelImText0.Width = InputColumn3.Width + 1;

            fTxtVolume.Font = ADX8Dlg.objSysFont;
            fTxtVolume.Width = labelImText0.Width - 3;
            fTxtVolume.Top = labelImText0.Top + (labelImText0.Height - fTxtVolume.Height) / 2;
            fTxtVolume.Left = labelImText0.Left + 2;

            //----------------

            labelfTxtVolume.Top = grdInputControls.Bottom - 1;
            labelfTxtVolume.Left = labelImText0.Right - 1;
            labelfTxtVolume.Height = labelImText0.Height;
            labelfTxtVolume.Width = InputColumn4.Width + 1;

            fTxtPrice.Font = ADX8Dlg.objSysFont;
            fTxtPrice.Width = labelfTxtVolume.Width - 3;
            fTxtPrice.Top = labelfTxtVolume.Top + (labelfTxtVolume.Height - fTxtPrice.Height) / 2;
            fTxtPrice.Left = labelfTxtVolume.Left + 2;

            //------------
            labelcTxtMoney.Top = grdInputControls.Bottom - 1;
            labelcTxtMoney.Left = labelfTxtVolume.Right - 1;
            labelcTxtMoney.Height = labelfTxtVolume.Height;
            labelcTxtMoney.Width = InputColumn5.Width + 1;

            cTxtMoney.Font = ADX8Dlg.objSysFont;
            cTxtMoney.Width = labelcTxtMoney.Width - 3;
            cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
            cTxtMoney.Left = labelcTxtMoney.Left + 2;

            //-----------

            labelImText1.Top = grdInputControls.Bottom - 1;
            labelImText1.Left = labelcTxtMoney.Right - 1;
            labelImText1.Height = labelcTxtMoney.Height;
            labelImText1.Width = InputColumn6.Width;

            imText1.Font = ADX8Dlg.objSysFont;
            imText1.Width = labelImText1.Width - 3;
            imText1.Top = labelImText1.Top + (labelImText1.Height - imText1.Height) / 2;
            imText1.Left = labelImText1.Left + 2;
        }
        #endregion

        #region 画面ボタンの処理

        /// <summary>
        /// f1ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF1Disp_Click(object sender, EventArgs e)
        {
            // Outside input mode, focus goes back to the grid before the help file opens.
            if (pnInputFrame.Visible == false)
            {
                grdTWND.Focus();
            }
            Common.LoadHelpFile(this, @"N\N010-6Dlg.htm");
        }

        /// <summary>
        /// f2ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF2Disp_Click(object sender, EventArgs e)
        {
            // Every step below reads grdTWND.CurrentRow, so a current row must exist.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;

            // ADD START
            SortResetCheck();
            // ADD END

            strLastFocusButton = btnF2Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            // The input controls are built before input mode is entered and before the current
            // row's values are loaded into them.
            CreateGrdInputControls();

            // 入力モードへ移行
            Common.SetInputMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);

            SetCurRowInputData(grdTWND.CurrentRow.Index);
            // The grid is disabled so the row can be edited only through the input frame.
            grdTWND.Enabled = false;

            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// f3ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF3Disp_Click(object sender, EventArgs e)
        {
            // ADD START
            SortResetCheck();
            // ADD END

            strLastFocusButton = btnF3Disp.Name;

            grdTWND.Enabled = false;

            // Moves to the last grid row. In this form, the grid row whose index equals
            // lstData.Count has no list entry.
            int iLastIndex = grdTWND.RowCount - 1;

            grdTWND.CurrentCell = grdTWND.Rows[iLastIndex].Cells[0];

            nGrdRowIdx = grdTWND.CurrentRow.Index;

            CreateGrdInputControls();

            // Scrolls to the first selected row, so setting CurrentCell must also have selected a
            // row.
            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;

            SetCurRowInputData(grdTWND.CurrentRow.Index);

            Common.SetGridBackground(this.grdTWND, 1);

            // 入力モードへ移行
            Common.SetInputMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);

            // The selection handler is called directly so it runs for the new current row.
            grdTWND_SelectionChanged(grdTWND, e);

            grdTWND.Update();
            grdTWND.Refresh();

            // The index, the disabled grid and the loaded input data are set again after
            // SetInputMode and the selection handler, so they match the current row as it is after
            // those calls.
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            grdTWND.Enabled = false;

            SetCurRowInputData(grdTWND.CurrentRow.Index);

            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// F4ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF4Disp_Click(object sender, EventArgs e)
        {
            // ADD START
            SortResetCheck();
            // ADD END

            nGrdRowIdx = grdTWND.CurrentRow.Index;
            // A current row equal to lstData.Count is the row with no list entry, so nothing is
            // deleted.
            int iGrdRowIdx = nGrdRowIdx;

            // 一行も存在しない場合
            if (iGrdRowIdx == lstData.Count)
            {
                return;
            }

            // The function bar is masked before the modal confirmation. The default button is the
            // second one, No.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            // MSG：「選択行を削除しますか？」
            DialogResult dlgRet = MessageBox.Show(this, "選択行を削除しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            // Only on Yes is the row's money taken off the running total. The grid row and the
            // list entry are then removed at the same index, so grid and list stay aligned.
            if (dlgRet == DialogResult.Yes)
            {
                // 金額の差を合計金額に引く
                nTotalValue -= lstData[iGrdRowIdx].F06T_Money;
                // 合計金額を再計算し、表示
                lblTotal.Text = string.Format("{0:N0}", nTotalValue);

                // grd
                DeleteGridData(iGrdRowIdx);
                // list
                lstData.RemoveAt(iGrdRowIdx);

                // The background is recolored after the row removal.
                Common.SetGridBackground(grdTWND, 1);
                // If the current row ends up on the row with no list entry, the index steps back
                // one. For example, deleting index 2 of three rows leaves Count 2 and current
                // index 2, so nGrdRowIdx becomes 1.
                if (grdTWND.CurrentRow.Index == lstData.Count && grdTWND.CurrentRow.Index != 0)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                }                
            }

            // 一行も存在しなくなった場合
            if (lstData.Count == 0)
            {
                // With no rows left, index 0 is the only remaining grid row.
                nGrdRowIdx = 0;
            }

            // The selection handler is called with null event args, so it must not read them.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

            grdTWND_SelectionChanged(grdTWND, null);
        }

        /// <summary>
        /// F5ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF5Disp_Click(object sender, EventArgs e)
        {
            // ADD START
            SortResetCheck();
            // ADD END

            nGrdRowIdx = grdTWND.CurrentRow.Index;

            // The button text selects the phase: the first press records the row to copy, and a
            // press while the text reads 貼り付け pastes it.
            switch (btnF5Disp.Text)
            {
                case "貼り付け":
                    N014Dlg pasteDlg = new N014Dlg();
                    // Whatever position is chosen, the pending copy is cleared and Dotimer is
                    // stopped.
                    pasteDlg.ShowDialog();
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;

                    // Only the before/after choices paste. Any other dialog result skips straight
                    // to unmasking.
                    if (pasteDlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || pasteDlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        int iGrdRowIdx = nGrdRowIdx;

                        // Pastes the remembered record into the grid relative to the current row.
                        GridPasteDataOfCopyRow(objCopyOrMoveData, iGrdRowIdx, pasteDlg.nDialogResult);

                        // A line number of 0 on the pasted record triggers full renumbering. All
                        // F06T rows for this record number and utiwake ID are deleted, then every
                        // list row is reinserted.
                        if (objCopyOrMoveData.F06T_LineNo == 0)
                        {
                            // lstDataTemp is the same list as lstData, so the renumbering changes
                            // lstData's entries directly.
                            List<F06T> lstDataTemp = lstData;


                            F06T_BLL.DeleteData("F06T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                            for (int idx = 0; idx < lstDataTemp.Count; idx++)
                            {
                                // Line numbers are renumbered in steps of 100 from list order:
                                // three rows become 100, 200 and 300.
                                lstDataTemp[idx].F06T_LineNo = (idx + 1) * 100;
                                F06T_BLL.InsertData(lstDataTemp[idx]);
                            }

                            // The list is reloaded from the database. The OTHRECEIPT utiwake uses
                            // GetData; every other ID uses GetDataByTableName.
                            if (ADX8Dlg.nUtiwakeID != (int)Define.UtiwakeSho_Define.KUIT.OTHRECEIPT)
                            {
                                lstData = F06T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo,
                                                                      ADX8Dlg.nUtiwakeID,
                                                                      "F06T");
                            }
                            else
                            {
                                lstData = F06T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                        }
                        else
                        {
                            // Otherwise only the pasted record is inserted with its own line
                            // number, and the list is reloaded.
                            F06T_BLL.InsertData(objCopyOrMoveData);
                            if (ADX8Dlg.nUtiwakeID != (int)Define.UtiwakeSho_Define.KUIT.OTHRECEIPT)
                            {
                                lstData = F06T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F06T");
                            }
                            else
                            {
                                lstData = F06T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                        }
                    }

                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                    Common.SetGridBackground(grdTWND, 1);
                    break;

                default:
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);

                    // First press: masks for copy, sets the pending flag, and remembers the
                    // current row index and its list record for the paste press.
                    bCopyOrMove = true;

                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx;
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }

            grdTWND.Focus();
        }

        /// <summary>
        /// f6ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF6Disp_Click(object sender, EventArgs e)
        {
            // ADD START
            SortResetCheck();
            // ADD END

            switch (btnF6Disp.Text)
            {
                case "貼り付け":
                    N014Dlg pasteDlg = new N014Dlg();

                    pasteDlg.ShowDialog();
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;
                    // Only the before/after choices move the row. A move onto the same row does
                    // nothing except reset the masks.
                    if (pasteDlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || pasteDlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        // iGrdRowIdx is taken before the source row is removed below.
                        int iGrdRowIdx = nGrdRowIdx;

                        if (iGrdRowIdx != nCopyOrMoveRow)
                        {
                            // The source row's money is taken off the total, and the row is
                            // deleted from the database by line number, then from the grid and the
                            // list at the remembered index.
                            nTotalValue -= objCopyOrMoveData.F06T_Money;

                            F06T_BLL.DeleteByLineNo(objCopyOrMoveData.F06T_KDAT_No, objCopyOrMoveData.F06T_KUIT_UtiwakeID, objCopyOrMoveData.F06T_LineNo);

                            DeleteGridData(nCopyOrMoveRow);

                            lstData.RemoveAt(nCopyOrMoveRow);

                            // The record is pasted back relative to the target row, then persisted
                            // either with the same renumbering as copy or as a single insert.
                            GridPasteDataOfMoveRow(objCopyOrMoveData, iGrdRowIdx, pasteDlg.nDialogResult);

                            if (objCopyOrMoveData.F06T_LineNo == 0)
                            {
                                List<F06T> lstDataTemp = lstData;

                                F06T_BLL.DeleteData("F06T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                                for (int idx = 0; idx < lstDataTemp.Count; idx++)
                                {
                                    lstDataTemp[idx].F06T_LineNo = (idx + 1) * 100;
                                    F06T_BLL.InsertData(lstDataTemp[idx]);
                                }

                                if (ADX8Dlg.nUtiwakeID != (int)Define.UtiwakeSho_Define.KUIT.OTHRECEIPT)
                                {
                                    lstData = F06T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo,
                                                                          ADX8Dlg.nUtiwakeID,
                                                                          "F06T");
                                }
                                else
                                {
                                    lstData = F06T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                }

                                // After renumbering and reloading, the grid is rebuilt from the
                                // new list.
                                DataToView();
                            }
                            else
                            {
                                F06T_BLL.InsertData(objCopyOrMoveData);
                            }
                            // Called after either persistence path.
                            RecordSeqUpdate();
                        }
                    }

                    // The total label is rewritten on every paste press, including cancel.
                    lblTotal.Text = string.Format("{0:N0}", nTotalValue);
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);

                    Common.SetGridBackground(grdTWND, 1);
                    break;

                default:
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);

                    // First press: masks for move, sets the pending flag, and remembers the row
                    // index and its record.
                    bCopyOrMove = true;

                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx;
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }

            grdTWND.Focus();
        }

        /// <summary>
        /// f7ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF7Disp_Click(object sender, EventArgs e)
        {
            // ADD START
            SortResetCheck();
            // ADD END

            strLastFocusButton = btnF7Disp.Name;
            // The cursor row is kept before the dialog, so the insert position is relative to it.
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            int iCursorPos = nGrdRowIdx;

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            // N014：挿入位置の選択
            N014Dlg posSelDlg = new N014Dlg();
            posSelDlg.ShowDialog();

            // The chosen position is stored in nNewPosIdx for use after this handler.
            nNewPosIdx = posSelDlg.nDialogResult;

            switch (posSelDlg.nDialogResult)
            {
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE:
                    InsertGridNewRow(iCursorPos);
                    break;
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT:
                    // Inserting after the cursor also advances nGrdRowIdx so it points at the new
                    // row.
                    InsertGridNewRow(iCursorPos + 1);
                    nGrdRowIdx++;

                    break;
                default:
                    // キャンセルの場合。
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

                    return;
            }

            Common.SetGridBackground(grdTWND, 1);

            Common.SetInputMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
            // The selection is cleared before the selection handler runs for the new row.
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);

            CreateGrdInputControls();

            // The input controls are cleared rather than loaded from a row.
            InitInputData();

            // 新規行を追加したフラグを押しておく
            bInsertRow = true;
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;

            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        private void BtnF7Disp_Leave(object sender, System.EventArgs e)
        {
            // Records F7 as the last focused button whenever focus leaves it.
            strLastFocusButton = btnF7Disp.Name;
        }

        /// <summary>
        /// f8ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF8Disp_Click(object sender, EventArgs e)
        {
            // ADD START
            SortResetCheck();
            // ADD END

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            // 印刷する
            N060Dlg n060dlg = new N060Dlg();

            // The current list is passed to the print component before the print dialog opens.
            n060dlg.opt8Prt.SetF06TData(lstData);

            n060dlg.ShowDialog();

            // Everything is unmasked first, then a narrower mask is applied: NullDataMaskMode if
            // the list is empty, otherwise SelectMaskMode if the cursor is on the row with no list
            // entry.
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
        /// f9ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF9Disp_Click(object sender, EventArgs e)
        {
            // ADD START
            SortResetCheck();
            // ADD END

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            // N50で消費税の計算処理
            N050Dlg n050dlg = new N050Dlg();

            n050dlg.ShowDialog();

            // Same restore as printing, except there is no empty-list case.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

            if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        /// <summary>
        /// f11から並び替え、元に戻すボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF11Disp_Click(object sender, EventArgs e)
        {
            int nUtiwakeIdx = 0;
            int nKiniVal = 0;
            bool iKasi = false;
            // ソート中フラグ
            bSorting = true;

            int nLANRetCode = 0;

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            
            // Any text other than 元に戻す starts a new sort. The undo text opens the undo dialog
            // instead.
            if (btnF11Disp.Text != "元に戻す")
            {
                // nUtiwakeID is one-based, and lstKUIT is indexed from zero.
                nUtiwakeIdx = ADX8Dlg.nUtiwakeID - 1;
                N040Dlg sortingWindow = new N040Dlg(ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_EditID);
                sortingWindow.ShowDialog();

                if (sortingWindow.dlgResult == DialogResult.OK)
                {
                    nKiniVal = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_STMT_No;
                    iKasi = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_MoneySort;
                    // A zero KUIT_STMT_No together with a false KUIT_MoneySort means no sort key
                    // was set, so the grid is left as is and the masks are restored.
                    if (nKiniVal == 0 && iKasi == false)
                    {
                        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                        if (grdTWND.CurrentRow.Index == lstData.Count)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                        }
                        bSorting = false;
                        return;
                    }

                    //並び替え開始
                    TWND_ReLoad();

                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;

                    btnF11Disp.Text = "元に戻す";
                }
            }
            else
            {
                N041Dlg reSlortingWindow = new N041Dlg();
                reSlortingWindow.ShowDialog();
                if (reSlortingWindow.dlgResult == DialogResult.Yes)
                {
                    // 元に戻す場合、データを再取得
                    TWND_FormLoading(null, null);

                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;

                    btnF11Disp.Text = "並べ替え";

                }else if (reSlortingWindow.dlgResult == DialogResult.Retry)
                {
                    // Retry re-sorts using the same checks as a first sort. The button already
                    // reads 元に戻す if that dialog is cancelled.
                    btnF11Disp.Text = "元に戻す";
                    //並び替え開始
                    nUtiwakeIdx = ADX8Dlg.nUtiwakeID - 1;
                    N040Dlg sortingWindow = new N040Dlg(ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_EditID);
                    sortingWindow.ShowDialog();

                    if (sortingWindow.dlgResult == DialogResult.OK)
                    {
                        nKiniVal = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_STMT_No;
                        iKasi = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_MoneySort;

                        if (nKiniVal == 0 && iKasi == false)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                            if (grdTWND.CurrentRow.Index == lstData.Count)
                            {
                                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                            }
                            bSorting = false;
                            return;
                        }

                        //並び替え開始
                        TWND_ReLoad();

                        grdTWND.CurrentCell = grdTWND[0, 0];
                        grdTWND.FirstDisplayedScrollingRowIndex = 0;

                        btnF11Disp.Text = "元に戻す";
                    }
                }
                else
                {
                    Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);

                    // Any other result runs the check below. Return codes -2 and -5 each show a
                    // message, reload the data and close the form; any other code keeps the sorted
                    // view and resets the button text.
                    nLANRetCode = Common.LANCompeteCheck();

                    if (nLANRetCode == -2)
                    {
                        Common.ErrMessage(MsgDefClass.WARNING_CODE.PROGRESS_ACCOPT8, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        this.Close();
                    }
                    else if (nLANRetCode == -5)
                    {
                        Common.ErrMessage(MsgDefClass.ERROR_CODE.CREATECPLIST_PASS_ACCOPT8_ERROR2, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        this.Close();
                    }
                    else
                    {
                        SortResetCheck();
                        btnF11Disp.Text = "並べ替え";
                        // If the cursor is on the row with no list entry, it moves to the first
                        // row before scrolling to nGrdRowIdx.
                        if (grdTWND.CurrentRow.Index == lstData.Count)
                        {
                            grdTWND.CurrentCell = grdTWND[0, 0];
                            nGrdRowIdx = 0;
                        }
                        grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
                    }
                }

            }

            // ソート中フラグ
            bSorting = false;

            // Final restore for the paths that did not return early: unmask all, then
            // SelectMaskMode if the cursor is on the row with no list entry.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

            if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }

        }

        /// <summary>
        /// f12ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF12Disp_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// f1ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF1Input_Click(object sender, EventArgs e)
        {
            // If focus is on one of the input function buttons, it moves to Combo0 before the help
            // file opens.
            if (btnF1Input.Focused == true || btnF2Input.Focused == true || btnF3Input.Focused == true || btnF11Input.Focused == true || btnF12Input.Focused == true)
            {
                Combo0.Focus();
            }
            Common.LoadHelpFile(this, @"N\N010-6Dlg.htm");
        }

        /// <summary>
        /// f2ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF2Input_Click(object sender, EventArgs e)
        {
            string strCbxName = Combo0.Name;

            // F2 is disabled, and the bar stays masked until the selector dialog closes.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            btnF2Input.Enabled = false;

            // The selector opens only when Combo0 was the last focused control. Combo0 is passed
            // by reference, and its current text is kept as the starting value.
            if (strLastFocusControl == strCbxName)
            {
                // 選択されている科目コードを記憶する
                strCurrentCbxKindData = Combo0.Text;
                Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, (int)Define.KICHU_POS.FCODE);
            }

            // The input-mode function bar is unmasked whether or not the selector was shown.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }
        #endregion
    }
}
