/*
 * Event handlers and helpers for a form that lists F19T records in the grid grdTWND. Each record
 * takes a pair of grid rows, so record index n maps to grid rows 2n and 2n+1, and lstData and
 * nTotalMoney are kept in step with the grid. Context-menu items only forward to the function-bar
 * buttons through PerformClick. A text box whose text is wider than the box gets a wider overlay
 * editor that copies its text and writes it back on leave, with strLastFocusControl and
 * strFocusBeforeLastFocusControl recording which box it edits. Calendar picks fill the date mask
 * that last had focus, and the F2, F3 and F4 buttons start editing, adding or deleting a record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F19TWND : Form
    {
        /// <summary>
        /// Writes one record into grid rows 2*nRowIdx and 2*nRowIdx+1, inserts it at nRowIdx in
        /// lstData and adds its money to the running total. Both rows must already exist, and cells
        /// 0, 2 and 4 of the first row must be DataGridViewTextBoxCellEx or the casts throw. For
        /// example, nRowIdx 3 fills grid rows 6 and 7 and becomes lstData[3].
        /// </summary>
        private void AddGrdNewRowData(F19T objF19T, int nRowIdx)
        {
            // Reassigned by each cast below, so the new instance is only a starting value for the
            // variable.
            DataGridViewTextBoxCellEx dgvCell = new DataGridViewTextBoxCellEx();

            //行毎に表示するため半分(0,2,4,...).
            nGrdRowIdx = nRowIdx * 2;

            // Redraw stays off between here and SetRedraw(true) below so that the many cell and
            // style writes repaint once instead of per cell.
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            DGVEnhancer.SetRedraw(grdTWND, false);
            DGVEnhancer.BeginInit(grdTWND);
            // The two layouts differ only in the first row of the pair: this one shows kind and
            // number in separate columns, and the other spans kind over columns 0 and 1 and leaves
            // the number out.
            if (bR60301Format)
            {
                //非表示行の修正.
                grdTWND.Rows[nGrdRowIdx + 0].Cells[0].Value = objF19T.F19T_Kind;
                grdTWND.Rows[nGrdRowIdx + 0].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 0].Cells[1].Value = objF19T.F19T_Number;
                grdTWND.Rows[nGrdRowIdx + 0].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // Name spans columns 2 and 3 through ColumnSpan, which only the
                // DataGridViewTextBoxCellEx cell type offers.
                dgvCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 0].Cells[2];
                dgvCell.Value = objF19T.F19T_Name;
                dgvCell.ColumnSpan = 2;
                dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                dgvCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 0].Cells[4];
                dgvCell.Value = objF19T.F19T_Address;
                dgvCell.ColumnSpan = 2;
                dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                //表示行の修正.
                String strDate = Common.ConvertToDateTime(objF19T.F19T_K_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                // Drops the last three characters of the converted date, so a 10-character result
                // keeps its first 7; a result of 3 characters or fewer is left unchanged.
                if (strDate.Length > 3)
                {
                    strDate = strDate.Remove(strDate.Length - 3, 3);
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Value = strDate;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);

                strDate = Common.ConvertToDateTime(objF19T.F19T_K_End.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strDate.Length > 3)
                {
                    strDate = strDate.Remove(strDate.Length - 3, 3);
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Value = strDate;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);

                strDate = Common.ConvertToDateTime(objF19T.F19T_P_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strDate.Length > 3)
                {
                    strDate = strDate.Remove(strDate.Length - 3, 3);
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = strDate;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);

                strDate = Common.ConvertToDateTime(objF19T.F19T_P_End1.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strDate.Length > 3)
                {
                    strDate = strDate.Remove(strDate.Length - 3, 3);
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = strDate;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);

                // Zero money shows as a blank cell, not "0"; any other value gets N0 group
                // separators, such as 1,234,567 in a culture that uses commas.
                if (objF19T.F19T_Money != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Format("{0:N0}", objF19T.F19T_Money);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);

                // Tekiyo is converted with ToString, so a null value throws here.
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Value = objF19T.F19T_Tekiyo.ToString();
            }
            else
            {
                //非表示行の修正.
                dgvCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 0].Cells[0];
                dgvCell.Value = objF19T.F19T_Kind;
                dgvCell.ColumnSpan = 2;
                dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                //非表示行の修正.
                dgvCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 0].Cells[2];
                dgvCell.Value = objF19T.F19T_Name;
                dgvCell.ColumnSpan = 2;
                dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                //非表示行の修正.
                dgvCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 0].Cells[4];
                dgvCell.Value = objF19T.F19T_Address;
                dgvCell.ColumnSpan = 2;
                dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                //表示行の修正.
                String strDate = Common.ConvertToDateTime(objF19T.F19T_K_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strDate.Length > 3)
                {
                    strDate = strDate.Remove(strDate.Length - 3, 3);
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Value = strDate;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);

                strDate = Common.ConvertToDateTime(objF19T.F19T_K_End.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strDate.Length > 3)
                {
                    strDate = strDate.Remove(strDate.Length - 3, 3);
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Value = strDate;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);

                strDate = Common.ConvertToDateTime(objF19T.F19T_P_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strDate.Length > 3)
                {
                    strDate = strDate.Remove(strDate.Length - 3, 3);
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = strDate;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);

                strDate = Common.ConvertToDateTime(objF19T.F19T_P_End1.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strDate.Length > 3)
                {
                    strDate = strDate.Remove(strDate.Length - 3, 3);
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = strDate;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);

                if (objF19T.F19T_Money != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Format("{0:N0}", objF19T.F19T_Money);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);

                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Value = objF19T.F19T_Tekiyo.ToString();
            }

            // Closes the BeginInit bracket and turns redraw back on before Invalidate, so the
            // whole pair of rows is painted in one pass.
            DGVEnhancer.EndInit(grdTWND);
            DGVEnhancer.SetRedraw(grdTWND, true);
            dgvCell.Dispose();
            grdTWND.Invalidate();

            // The list is inserted at the same index the rows were written for, keeping lstData[n]
            // paired with grid rows 2n and 2n+1.
            lstData.Insert(nRowIdx, objF19T);
            //金額合計.
            nTotalMoney += objF19T.F19T_Money;
            // Setting the label text raises lblTotalMoney_TextChanged, which may replace it with
            // asterisks.
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
        }

        #region " DataGridView イベントプロシージャ "
        /// <summary>
        /// Paints every part except Focus, so no focus rectangle is ever drawn; setting Handled
        /// stops the grid's default painting from running as well.
        /// </summary>
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            e.Paint(
                e.CellBounds,
                DataGridViewPaintParts.Background | 
                DataGridViewPaintParts.Border | 
                DataGridViewPaintParts.ContentBackground | 
                DataGridViewPaintParts.ContentForeground | 
                DataGridViewPaintParts.ErrorIcon | 
                DataGridViewPaintParts.SelectionBackground
            );

            e.Handled = true;
        }

        /// <summary>
        /// Entering any row drops the selection, so the grid keeps a current cell without a
        /// highlighted selection.
        /// </summary>
        private void grdTWND_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            grdTWND.ClearSelection();
        }

        #endregion

        #region " ContextMenu イベントプロシージャ "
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
        /// The F5 button only acts as copy while its caption is コピー, because the same button serves
        /// as paste at other times.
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
        /// Clicks whichever of F5 and F6 currently has the paste caption; if both have it, both are
        /// clicked, F5 first.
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

        private void mnu_PRINT_Click(object sender, EventArgs e)
        {
            btnF8Disp.PerformClick();
        }

        private void mnu_MINITOTAL_Click(object sender, EventArgs e)
        {
            btnF9Disp.PerformClick();
        }

        /// <summary>
        /// Sort and reset both go to F11.
        /// </summary>
        private void mnu_SORT_Click(object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }

        private void mnu_RESET_Click(object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }

        #endregion

        #region " InputControls イベントプロシージャ "
        /// <summary>
        /// Runs when focus leaves the kind combo box. Unless focus moved to one of the listed input
        /// buttons or an escape is pending, choosing the last list item opens the N020 dialog on
        /// the combo, and any other choice is remembered in strLastCbxKindData, which that dialog
        /// receives later.
        /// </summary>
        private void Combo0_Leave(object sender, EventArgs e)
        {
            // Re-applies input mode while the input frame is shown, unless the shift-F8 button
            // took the focus.
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(
                    pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame
                );
            }

            bDropdown = false;
            strLastFocusControl = Combo0.Name;
            if (!btnF1Input.Focused && !btnF3Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && !bEscFrameInput)
            {
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {
                    // The function bar is masked for the length of the dialog and unmasked after
                    // it returns.
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "名称", strLastCbxKindData, 24);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "名称", strLastCbxKindData, 24);
                    }
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    strLastCbxKindData = Combo0.Text;
                }
            }
            else if (bEscFrameInput)
            {
                bEscFrameInput = false;
            }
        }

        /// <summary>
        /// Selects all text on the first entry after a leave. BeginInvoke defers the select until
        /// the pending focus and mouse messages are handled, so a click that set the caret does not
        /// undo the selection.
        /// </summary>
        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            if (bFirstClickTextBox)
            {
                this.BeginInvoke((MethodInvoker)delegate()
                {
                    bFirstClickTextBox = false;
                    ((CurrencyTextBox)sender).SelectAll();
                });
            }
        }

        private void CurrencyTextBox_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            strLastFocusControl = ((CurrencyTextBox)sender).Name;
        }

        /// <summary>
        /// Any minus sign in the text turns the box red, and removing it turns it back to black.
        /// </summary>
        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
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
        /// Removes line breaks, so pasted multi-line text becomes one line.
        /// </summary>
        private void txtMaxByteLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            ((MaxByteLengthTextBox)sender).Text = ((MaxByteLengthTextBox)sender).Text.Replace(Environment.NewLine, String.Empty);
        }

        /// <summary>
        /// Re-arms select-all-on-entry and collapses the selection to the start so that no
        /// highlight stays on the box it left.
        /// </summary>
        private void txtMaxByteLengthTextBox_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            ((MaxByteLengthTextBox)sender).Select(0, 0);
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
        }

        //MaxByteLengthSubTextBox
        private void txtMaxByteLengthSubTextBox_Leave(object sender, System.EventArgs e)
        {
            // Undoes the mask set by CreateMaxByteLengthTextBox when the overlay opened.
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);

            strFocusBeforeLastFocusControl = strLastFocusControl;
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;

            //内容が異なれば代入して、変更があったことを示す。
            if (!this.Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                this.Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }

            // Selection is read before hiding the overlay and applied to the original box after
            // the hide has been processed, so the caret stays where the user left it.
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;

            this.BeginInvoke((MethodInvoker)delegate()
            {
                ((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength);
            });

            bFirstClickTextBox = true;
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }
     
        /// <summary>
        /// When a box is entered (not on a return from the overlay), either opens the overlay over
        /// it, if its text is wider than the box, or selects all of its own text. The overlay takes
        /// the box's TabIndex so tab order continues from the original box.
        /// </summary>
        private void txtMaxByteLengthTextBox_Enter(object sender, EventArgs e)
        {
            //MaxByteLengthSubTextBox
            if (bFirstClickTextBox && strLastFocusControl != "txtMaxByteLengthSubTextBox")
            {
                strFocusBeforeLastFocusControl = strLastFocusControl;

                //情報をmaxByteLengthTextBoxをからコピーする
                CreateMaxByteLengthTextBox(sender);

                //表示する場合にはSubテキストにフォーカスを
                if (txtMaxByteLengthSubTextBox.Visible)
                {
                    txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;

                    // CreateMaxByteLengthTextBox runs again after the TabIndex change, recomputing
                    // the overlay layout and recopying the text.
                    CreateMaxByteLengthTextBox(sender);
                    this.BeginInvoke((MethodInvoker)delegate()
                    {
                        txtMaxByteLengthSubTextBox.Focus();
                        txtMaxByteLengthSubTextBox.SelectAll();
                    });
                }
                else
                {
                    this.BeginInvoke((MethodInvoker)delegate()
                    {
                        ((MaxByteLengthTextBox)sender).Focus();
                        ((MaxByteLengthTextBox)sender).SelectAll();
                    });
                }
                // Cleared so that later clicks inside the same box do not reopen the overlay or
                // re-select.
                bFirstClickTextBox = false;
            }
        }

        /// <summary>
        /// Counts mouse-ups inside a 500 ms window; the third one selects all text. Each mouse-up
        /// stops the timer and restarts it, so the count only resets after half a second with no
        /// further click.
        /// </summary>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            _timer.Stop();
            _clicks++;

            //3回クリックだったら、すべて選択する
            if (_clicks == 3)
            {
                ((MaxByteLengthTextBox)sender).SelectAll();
                // After a triple click the count goes back to 0, and the block below restarts the
                // timer.
                _clicks = 0;
            }

            //0.5秒以上たったら、クリック回数を0に
            if (_clicks < 3)
            {
                _timer.Interval = 500;
                _timer.Start();

                _timer.Tick += (s, t) =>
                {
                    _timer.Stop();
                    _clicks = 0;
                };
            }
        }
        
        //TextBoxの情報を全体用のテキストボックス(txtMaxByteLengthSubTextBox)にコピーする
        private void CreateMaxByteLengthTextBox(object sender)
        {
            float nMaxByteLengthTextBoxTextWidth = 0f;
            float nMaxByteLengthTextBoxWidth = 0f;
            int nExpandLength = 0;

            nMaxByteLengthTextBoxTextWidth = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);
            nMaxByteLengthTextBoxWidth = ((MaxByteLengthTextBox)sender).Width;

            // Absolute difference between text width and box width, used as the amount by which
            // the pane reaches left of the box.
            nExpandLength = (int)System.Math.Abs(nMaxByteLengthTextBoxTextWidth - nMaxByteLengthTextBoxWidth);

            //オーバーする場合だけ表示する。
            if (nMaxByteLengthTextBoxTextWidth > nMaxByteLengthTextBoxWidth)
            {
                // Masked here and unmasked in txtMaxByteLengthSubTextBox_Leave.
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                //サイズを修正
                paneMaxLengthSubTextBox.Left = ((MaxByteLengthTextBox)sender).Left - nExpandLength - (int)(nMaxByteLengthTextBoxTextWidth * 0.25) + 2;
                paneMaxLengthSubTextBox.Width = (int)(nMaxByteLengthTextBoxTextWidth * 1.25);
                paneMaxLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 2;

                //Pane下端が画面からはみ出す場合は、上側に配置する。
                if (((MaxByteLengthTextBox)sender).PointToScreen(Point.Empty).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    // Pane coordinates add the parent's Top to the box's Top because the box sits
                    // inside that parent while the pane does not.
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top - (int)((MaxByteLengthTextBox)sender).Font.Size - 4;
                }
                else
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top + ((MaxByteLengthTextBox)sender).Height + 4;
                }

                //Formからはみ出た際は、X座標を0にする。
                if (paneMaxLengthSubTextBox.Left < 0)
                {
                    paneMaxLengthSubTextBox.Left = 0;
                }

                // The text box is inset 4 pixels from the pane's left edge and 7 pixels narrower,
                // and is centred vertically in the pane.
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + (paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2;
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;

                //各情報をコピー
                txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
                txtMaxByteLengthSubTextBox.Height = (int)(((MaxByteLengthTextBox)sender).Height * 1.25);

                //フラグ初期化
                bMaxByteLengthTextBoxIsChange = false;

                //表示
                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else
            {
                txtMaxByteLengthSubTextBox.ResetText();

                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }

        /// <summary>
        /// If the form is deactivated while the overlay has focus, focus and a full selection go
        /// back to the box it was opened for, whose name strLastFocusControl still holds at this
        /// point.
        /// </summary>
        private void TWND_Deactivate(object sender, EventArgs e)
        {
            //メインフォームからフォーカスが外れる場合にMaxByteLengthSubTextBoxが表示されていたらフォーカスを戻す。
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
        }

        /// <summary>
        /// F2 is disabled while a Combo control has focus and enabled again when a Cbx control gets
        /// focus; the right-click menu's first item follows this state.
        /// </summary>
        private void Combo_GotFocus(object sender, EventArgs e)
        {
            btnF2Input.Enabled = false;
        }

        private void Cbx_GotFocus(object sender, EventArgs e)
        {
            btnF2Input.Enabled = true;
        }
        #endregion

        #region " MonthCalendar イベントプロシージャ "
        private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            SetDateTime();
        }

        /// <summary>
        /// Writes the calendar's chosen date into whichever of the four date masks last had focus,
        /// then closes the calendar. The short date string depends on the current culture, and only
        /// its slashes are removed before the conversion.
        /// </summary>
        private void SetDateTime()
        {
            String strDate = monthCalendar.SelectionEnd.ToShortDateString().Replace("/", String.Empty);

            //d1.
            if (strLastFocusControl == imMask0.Name)
            {
                imMask0.Text = Common.ConvertToDateTime(strDate, Common.EDateType.EDateTypeSura, "/");
                imMask0.Focus();
            }
            //d2.
            if (strLastFocusControl == imMask1.Name)
            {
                imMask1.Text = Common.ConvertToDateTime(strDate, Common.EDateType.EDateTypeSura, "/");
                imMask1.Focus();
            }
            //d3.
            if (strLastFocusControl == imMask2.Name)
            {
                imMask2.Text = Common.ConvertToDateTime(strDate, Common.EDateType.EDateTypeSura, "/");
                imMask2.Focus();
            }
            //d4.
            if (strLastFocusControl == imMask3.Name)
            {
                imMask3.Text = Common.ConvertToDateTime(strDate, Common.EDateType.EDateTypeSura, "/");
                imMask3.Focus();
            }

            pnMonthCalendar.Visible = false;
            // Cleared so that the programmatic change to the mask text is not counted as user
            // typing by code that checks this flag.
            bTextChange = false;
        }

        private void monthCalendar_LostFocus(object sender, EventArgs e)
        {
            pnMonthCalendar.Visible = false;
        }
        #endregion

        #region " Public Label イベントプロシージャ "
        /// <summary>
        /// Caps the display at 15 characters: 999,999,999,999 fits exactly, while a total needing
        /// 17 characters, or a minus sign that pushes it past 15, shows as 15 asterisks. The length
        /// is recomputed from nTotalMoney, not from the label text.
        /// </summary>
        private void lblTotalMoney_TextChanged(object sender, EventArgs e)
        {
            String strTotalMoney = string.Format("{0:N0}", nTotalMoney);
            if (strTotalMoney.Length > 15)
            {
                lblTotalMoney.Text = "***************";
            }
        }

        #endregion

        #region " PanelMouseClick イベントプロシージャ "
        private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Item 0 of the input menu is enabled exactly when the F2 input button is.
                if (!btnF2Input.Enabled) cntxtInputRightMenu.Items[0].Enabled = false;
                else cntxtInputRightMenu.Items[0].Enabled = true;

                cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
            }
        }
        #endregion

        #region " ContextMenu イベントプロシージャ "
        private void Mnu_CbxEdit_Click(object sender, EventArgs e)
        {
            OnTWNDF2();
        }

        private void Mnu_Cancel_Click(object sender, EventArgs e)
        {
            // The flag is set before the click so that Combo0_Leave, raised while focus moves,
            // takes its escape branch and skips the dialog.
            bEscFrameInput = true;
            btnF11Input.PerformClick();
        }

        private void Mnu_End_Click(object sender, EventArgs e)
        {
            btnF12Input.PerformClick();
        }

        #endregion

        #region " FunctionBarDisplay イベントプロシージャ "

        private void btnF1Disp_Click(object sender, EventArgs e)
        {
            // Moves focus to the grid only when not in input mode, before showing the help page.
            if (!pnInputFrame.Visible)
            {
                grdTWND.Focus();
            }

            Common.LoadHelpFile(this, "N\\N010-19Dlg.htm");
        }

        /// <summary>
        /// Starts editing the current record: the grid row index halves to the record index, for
        /// example grid row 5 gives record 2. Its inputs are loaded, the form switches to input
        /// mode and the grid is disabled until input ends.
        /// </summary>
        private void btnF2Disp_Click(object sender, EventArgs e)
        {
            // Saved before SortResetCheck, and passed to ShowFocusedRows at the end so the edited
            // pair stays visible.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;

            //No.1963
            SortResetCheck();

            strLastFocusButton = btnF2Disp.Name;

            //行毎に表示するため半分(0,2,4,...).
            int nRowIdx = grdTWND.CurrentRow.Index / 2;

            SetCurRowInputData(nRowIdx);

            Common.SetInputMode(
                pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame
            );
            grdTWND.Enabled = false;

            //表示項目切り替え.
            InputControls_SizeChange();

            ShowFocusedRows(nBeforeCurrentRowIndex);   //ブランクじゃなくする
        }

        /// <summary>
        /// Starts adding a record. Rows.Count - 2 is the first row of the grid's last pair, the
        /// pair after the last record, and becomes the current cell before input mode begins.
        /// </summary>
        private void btnF3Disp_Click(object sender, EventArgs e)
        {
            //No.1963
            SortResetCheck();

            strLastFocusButton = btnF3Disp.Name;

            //最終行のた次を見せる(非表示行だと見えないので).
            nGrdRowIdx = grdTWND.Rows.Count - 2;

            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

            //１行目は見えないので上に行かないようにする
            grdTWND.ClearSelection();
            // The selection handler is called directly because clearing the selection alone does
            // not refresh what depends on the current row.
            grdTWND_SelectionChanged(grdTWND, e);
            
            grdTWND.Enabled = false;

            Common.SetInputMode(
                pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame
            );

            InitInputData();
            
            SetInputControlTitleFromGridSize();
            CreateInputControl();
            
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);   //ブランクじゃなくする
        }

        /// <summary>
        /// Deletes the current record after a Yes/No prompt whose default is No. A record index
        /// equal to lstData.Count is the blank pair after the last record, so nothing happens
        /// there.
        /// </summary>
        private void btnF4Disp_Click(object sender, EventArgs e)
        {
            //No.1963
            SortResetCheck();

            strLastFocusButton = btnF4Disp.Name;

            //行毎に表示するため半分(0,2,4,...).
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            Int32 nRowIdx = nGrdRowIdx / 2;
            if (nRowIdx == lstData.Count)
            {
                return;
            }

            grdTWND.Focus();
            // Masks every function-bar button while the message box is open.
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            DialogResult ret = MessageBox.Show(
                this, "選択行を削除しますか？", ADX8Dlg.strPROGRNAME, 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2
            );

            if (ret == DialogResult.Yes)
            {
                //グリッド削除.
                DeleteGridData(nRowIdx);

                //金額合計.
                nTotalMoney -= lstData[nRowIdx].F19T_Money;
                lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);

                lstData.RemoveAt(nRowIdx);

                //グリッド内容が変更されているので配色し直します.
                Common.SetGridBackground(grdTWND, ROWLINENO);

                // If the current row now lies past the last record, the cursor moves back onto the
                // second row of the previous pair. For example, with 3 records left, row 6 (even)
                // goes to 5 and row 7 (odd) also goes to 5.
                if (grdTWND.CurrentRow.Index/2 >= lstData.Count && grdTWND.CurrentRow.Index / 2 != 0)
                {
                    if (grdTWND.CurrentRow.Index % 2 == 0)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                    }
                    else
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                    }
                }
            }
            // With no records left, the cursor goes to row 0, also when No was chosen.
            if (lstData.Count() == 0)
            {
                nGrdRowIdx = 0;
            }
            // On No, nGrdRowIdx is still the current row index, so the same row is re-selected and
            // the selection handler runs with null event arguments.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            grdTWND_SelectionChanged(grdTWND, null);
           
        }

        #endregion
    }
}
