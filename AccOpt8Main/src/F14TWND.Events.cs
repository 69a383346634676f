/*
 * Fills a grid that shows each record on two rows, and handles the events of that grid and of its
 * input frame. AddGrdNewRowData writes one record into grid rows 2n and 2n+1, inserts it into
 * lstData and adds its money fields to two running totals; the label handlers mask any total
 * longer than 15 characters. Menu items mostly forward to the function-key buttons through
 * PerformClick, and the F2 and F3 display buttons switch the form into input mode. The text-box
 * handlers share bFirstClickTextBox and strLastFocusControl so that text is selected on first
 * entry. A field whose text is wider than its box is edited in a popup sub text box, and its text
 * is copied back to the field when the popup is left.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F14TWND : Form
    {
        #region 行挿入メソッド
        /// <summary>
        /// Writes objF14T into the grid rows that already exist at 2*nRowIdx and 2*nRowIdx+1, so
        /// record 3 fills rows 6 and 7, then inserts it into lstData at nRowIdx and adds its Money
        /// and AllMoney to the totals. Both rows must exist beforehand, because only cell values
        /// and styles are set here. The shared field nGrdRowIdx is left pointing at the first of
        /// the two rows.
        /// </summary>
        private void AddGrdNewRowData(F14T objF14T, int nRowIdx)
        {

            // The non-R60301 branch replaces this with the grid's own cell, and that cast needs
            // column 1 to hold DataGridViewTextBoxCellEx cells.
            DataGridViewTextBoxCellEx objCell = new DataGridViewTextBoxCellEx();
            nGrdRowIdx = (nRowIdx * 2);

            // Redraw is switched off and initialisation begun so that the many cell writes below
            // do not repaint the grid one at a time; the matching EndInit and SetRedraw(true) run
            // after both branches.
            ControlHelper.DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            ControlHelper.DGVEnhancer.SetRedraw(grdTWND, false);
            ControlHelper.DGVEnhancer.BeginInit(grdTWND);

            // The R60301 layout puts Place and Item in separate columns 1 and 2. The other layout
            // lets Place span columns 1 and 2, which moves Item, AllArea and Date one column to
            // the right on the first row. The second row has the same layout in both branches.
            if (bR60301Format)
            {

                grdTWND.Rows[nGrdRowIdx].Cells[0].Value = objF14T.F14T_Kind;
                grdTWND.Rows[nGrdRowIdx].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grdTWND.Rows[nGrdRowIdx].Cells[1].Value = objF14T.F14T_Place.ToString();
                grdTWND.Rows[nGrdRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grdTWND.Rows[nGrdRowIdx].Cells[2].Value = objF14T.F14T_Item;
                grdTWND.Rows[nGrdRowIdx].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // A zero area is shown as a blank cell rather than 0.00. Non-zero values get two
                // decimals with group separators, so 1234.5 shows as 1,234.50 under a
                // comma-grouping culture.
                if (objF14T.F14T_AllArea != 0)
                {
                    grdTWND.Rows[nGrdRowIdx].Cells[3].Value = string.Format("{0:N2}", objF14T.F14T_AllArea);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx].Cells[3].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                grdTWND.Rows[nGrdRowIdx].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0F);


                // The converted date string loses its last three characters when it is longer than
                // three, so a 10-character result keeps its first 7; shorter results are shown
                // unchanged.
                string strDate = Common.ConvertToDateTime(objF14T.F14T_Date.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strDate.Length > 3)
                {
                    strDate = strDate.Remove(strDate.Length - 3, 3);
                }
                grdTWND.Rows[nGrdRowIdx].Cells[4].Value = strDate;
                grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0F);

                grdTWND.Rows[nGrdRowIdx].Cells[5].Value = objF14T.F14T_Number;
                grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Value = objF14T.F14T_Name;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Value = objF14T.F14T_Address;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                if (objF14T.F14T_Area != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Format("{0:N2}", objF14T.F14T_Area);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0F);


                // Money fields use N0, so they show grouped whole numbers, and zero again shows as
                // a blank cell.
                if (objF14T.F14T_Money != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Format("{0:N0}", objF14T.F14T_Money);

                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0F);

                if (objF14T.F14T_AllMoney != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Format("{0:N0}", objF14T.F14T_AllMoney);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0F);

                // This date drops six trailing characters instead of three, so a 10-character
                // result keeps only its first 4; results of six characters or fewer are shown as
                // they are.
                strDate = Common.ConvertToDateTime(objF14T.F14T_GetDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strDate.Length > 6)
                {
                    strDate = strDate.Remove(strDate.Length - 6, 6);
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Value = strDate;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0F);
            }
            else
            {

                grdTWND.Rows[nGrdRowIdx].Cells[0].Value = objF14T.F14T_Kind;
                grdTWND.Rows[nGrdRowIdx].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // The cast requires this cell to be a DataGridViewTextBoxCellEx. ColumnSpan 2
                // makes Place cover columns 1 and 2, which is why Item is written to column 3
                // next.
                objCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[1];
                objCell.Value = objF14T.F14T_Place.ToString();
                objCell.ColumnSpan = 2;
                objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grdTWND.Rows[nGrdRowIdx].Cells[3].Value = objF14T.F14T_Item;
                grdTWND.Rows[nGrdRowIdx].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                if (objF14T.F14T_AllArea != 0)
                {
                    grdTWND.Rows[nGrdRowIdx].Cells[4].Value = string.Format("{0:N2}", objF14T.F14T_AllArea);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx].Cells[4].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0F);


                string strDate = Common.ConvertToDateTime(objF14T.F14T_Date.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strDate.Length > 3)
                {
                    strDate = strDate.Remove(strDate.Length - 3, 3);
                }
                grdTWND.Rows[nGrdRowIdx].Cells[5].Value = strDate;
                grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0F);

                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Value = objF14T.F14T_Name;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Value = objF14T.F14T_Address;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                if (objF14T.F14T_Area != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Format("{0:N2}", objF14T.F14T_Area);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0F);


                if (objF14T.F14T_Money != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Format("{0:N0}", objF14T.F14T_Money);

                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0F);

                if (objF14T.F14T_AllMoney != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Format("{0:N0}", objF14T.F14T_AllMoney);

                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0F);

                strDate = Common.ConvertToDateTime(objF14T.F14T_GetDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strDate.Length > 6)
                {
                    strDate = strDate.Remove(strDate.Length - 6, 6);
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Value = strDate;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0F);
            }
            // Closes the init and redraw bracket opened before the branches, then forces a single
            // repaint that shows the new values.
            ControlHelper.DGVEnhancer.EndInit(grdTWND);
            ControlHelper.DGVEnhancer.SetRedraw(grdTWND, true);
            objCell.Dispose();
            grdTWND.Invalidate();

            // lstData keeps record order in step with the grid, so record k matches grid rows 2k
            // and 2k+1. Setting each label's text raises its TextChanged handler, which may
            // replace the text with asterisks when the total is too long.
            lstData.Insert(nRowIdx, objF14T);
            nTotalMoney += objF14T.F14T_Money;
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            nTotalAllMoney += objF14T.F14T_AllMoney;
            lblAllMoney.Text = string.Format("{0:N0}", nTotalAllMoney);
        }
        #endregion

        #region Events
        /// <summary>
        /// Paints every cell part except the focus rectangle, so the current cell never shows a
        /// focus outline. Setting Handled stops the default painting from drawing over this.
        /// </summary>
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background |
                            DataGridViewPaintParts.Border |
                            DataGridViewPaintParts.ContentBackground |
                            DataGridViewPaintParts.ContentForeground |
                            DataGridViewPaintParts.ErrorIcon |
                            DataGridViewPaintParts.SelectionBackground);
            e.Handled = true;
        }
        /// <summary>
        /// Clears the selection whenever a row is entered, so the grid's own selection highlight
        /// does not show on any row.
        /// </summary>
        private void grdTWND_RowEnter(System.Object sender, DataGridViewCellEventArgs e)
        {
            grdTWND.ClearSelection();
        }
        //処理メニュー
        private void mnu_ADD_Click(Object sender, EventArgs e)
        {
            // These menu items reuse the function-key buttons through PerformClick, so each menu
            // action runs the button's Click handler; PerformClick does nothing while the button
            // cannot be selected, for example when it is disabled.
            btnF3Disp.PerformClick();
        }
        private void mnu_UPDATE_Click(Object sender, EventArgs e)
        {
            btnF2Disp.PerformClick();
        }
        private void mnu_DELETE_Click(Object sender, EventArgs e)
        {
            btnF4Disp.PerformClick();
        }
        private void mnu_COPY_Click(Object sender, EventArgs e)
        {
            // F5 serves both copy and paste and the two roles are told apart by its caption; this
            // item fires F5 only while the caption is the copy label.
            if (btnF5Disp.Text == "コピー")
            {
                btnF5Disp.PerformClick();
            }
        }
        private void mnu_MOVE_Click(Object sender, EventArgs e)
        {
            // The same caption check is applied to F6 in its move role.
            if (btnF6Disp.Text == "移動")
            {
                btnF6Disp.PerformClick();
            }
        }
        private void mnu_SET_Click(Object sender, EventArgs e)
        {
            // Paste fires whichever of F5 or F6 currently carries the paste caption. If both carry
            // it, both are clicked, F5 first.
            if (btnF5Disp.Text == "貼り付け")
            {
                btnF5Disp.PerformClick();
            }
            if (btnF6Disp.Text == "貼り付け")
            {
                btnF6Disp.PerformClick();
            }
        }
        private void mnu_INSERT_Click(Object sender, EventArgs e)
        {
            btnF7Disp.PerformClick();
        }
        private void mnu_PRINT_Click(Object sender, EventArgs e)
        {
            btnF8Disp.PerformClick();
        }
        private void mnu_MINITOTAL_Click(Object sender, EventArgs e)
        {
            btnF9Disp.PerformClick();
        }
        private void mnu_SORT_Click(Object sender, EventArgs e)
        {
            // Sort and reset both fire the F11 display button.
            btnF11Disp.PerformClick();
        }
        private void mnu_RESET_Click(Object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }
        #endregion

        #region Events Operation
        /// <summary>
        /// Runs when the kind combo box loses focus. While the input frame is shown and the F8
        /// shift button is not focused, input mode is applied again.
        /// </summary>
        private void Combo0_Leave(System.Object sender, System.EventArgs e)
        {
            if (pnInputFrame.Visible)
            {
                if (!btnF8Shift.Focused)
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

            // The combo is recorded as the last focused control before the branches below, for the
            // handlers that act on strLastFocusControl.
            bDropdown = false;
            strLastFocusControl = Combo0.Name;
            // The dialog and storing step runs only when focus did not move to the F1, F2, F3, F11
            // or F12 input buttons and no Escape cancel is pending.
            if (!btnF1Input.Focused && !btnF3Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && !bEscFrameInput)
            {
                // Picking the combo's last entry opens the N020 dialog rather than choosing a
                // kind, with the function bar masked while the dialog is open. That entry is
                // therefore never stored in strLastCbxKindData, which holds the previous kind and
                // is passed to the dialog.
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if(bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "区分", strLastCbxKindData, 10);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "区分", strLastCbxKindData, 10);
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
                // bEscFrameInput is set by Mnu_Cancel_Click before it clicks F11, so the one leave
                // caused by cancelling skips the dialog and the storing; the flag is cleared here.
                bEscFrameInput = false;
            }

        }
        /// <summary>
        /// Select-all is posted with BeginInvoke so that it runs after the Enter event and mouse
        /// handling finish, which would otherwise reset the selection. bFirstClickTextBox limits
        /// this to the first entry, and the Leave handlers set it back to true.
        /// </summary>
        private void FloatTextBox_Enter(System.Object sender, System.EventArgs e)
        {
            if (bFirstClickTextBox)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    bFirstClickTextBox = false;
                    ((FloatTextBox)sender).SelectAll();
                }));
            }
        }
        private void FloatTextBox_Leave(System.Object sender, System.EventArgs e)
        {
            bFirstClickTextBox = true;
            strLastFocusControl = ((FloatTextBox)sender).Name;
        }
        /// <summary>
        /// A minus sign anywhere in the text turns it red, so -12.5 shows red while 12.5 shows
        /// black.
        /// </summary>
        private void FloatTextBox_TextChanged(System.Object sender, System.EventArgs e)
        {
            //nagative number set font color = red
            if (((FloatTextBox)sender).Text.Contains("-"))
            {
                ((FloatTextBox)sender).ForeColor = Color.Red;
            }
            else
            {
                ((FloatTextBox)sender).ForeColor = Color.Black;
            }
        }
        private void CurrencyTextBox_Enter(System.Object sender, System.EventArgs e)
        {
            if (bFirstClickTextBox)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    bFirstClickTextBox = false;
                    ((CurrencyTextBox)sender).SelectAll();
                }));
            }
        }
        private void CurrencyTextBox_Leave(System.Object sender, System.EventArgs e)
        {
            bFirstClickTextBox = true;

            strLastFocusControl = ((CurrencyTextBox)sender).Name;
        }
        /// <summary>
        /// Same red-for-minus rule as the float boxes, applied to currency boxes.
        /// </summary>
        private void CurrencyTextBox_TextChanged(System.Object sender, System.EventArgs e)
        {
            //nagative number set font color = red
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
        /// Removes line breaks, for example from pasted multi-line text, so the field stays on one
        /// line. Assigning Text raises this handler again, and that pass finds no line break to
        /// remove.
        /// </summary>
        private void txtMaxByteLengthTextBox_TextChanged(System.Object sender, System.EventArgs e)
        {
            ((MaxByteLengthTextBox)sender).Text = ((MaxByteLengthTextBox)sender).Text.Replace(Environment.NewLine, string.Empty);
        }

        /// <summary>
        /// On leave the selection collapses to the start and the field is recorded as the last
        /// focused control, which txtMaxByteLengthSubTextBox_Leave later uses to find where to copy
        /// text back.
        /// </summary>
        private void txtMaxByteLengthTextBox_Leave(System.Object sender, System.EventArgs e)
        {
            bFirstClickTextBox = true;
            ((MaxByteLengthTextBox)sender).Select(0, 0);
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;

        }
        /// <summary>
        /// Ends popup editing. At this point strLastFocusControl still names the original field,
        /// since that field's Leave ran when focus moved into the popup, so it is saved in
        /// strFocusBeforeLastFocusControl before being overwritten with the popup's name.
        /// Controls.Find must return at least one match for that name, or indexing [0] throws.
        /// </summary>
        private void txtMaxByteLengthSubTextBox_Leave(System.Object sender, System.EventArgs e)
        {
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            strFocusBeforeLastFocusControl = strLastFocusControl;

            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
            // Text is copied back only when it differs. bMaxByteLengthTextBoxIsChange then marks
            // that an edit happened; it was cleared when the popup was opened.
            if (!this.Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                this.Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }
            // The popup's selection is captured now and applied to the original field after the
            // current focus change completes, so the caret position carries over to the field.
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;
            this.BeginInvoke(new MethodInvoker(() =>
            {                
                ((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength);
            }));
            bFirstClickTextBox = true;
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }
        private void txtMaxByteLengthTextBox_Enter(System.Object sender, System.EventArgs e)
        {
            // The popup opens only on first entry and not when focus is coming back from the popup
            // itself. Without the check against the popup's name, returning focus would open the
            // popup again at once.
            if (bFirstClickTextBox && strLastFocusControl != "txtMaxByteLengthSubTextBox")
            {
                strFocusBeforeLastFocusControl = strLastFocusControl;
                // CreateMaxByteLengthTextBox shows the popup only when the text is wider than the
                // field. When it is shown, the popup takes the field's TabIndex and is laid out
                // again, then gets focus with all text selected once the Enter event has finished.
                // Otherwise the field itself selects all its text.
                CreateMaxByteLengthTextBox(sender);
                if (txtMaxByteLengthSubTextBox.Visible)
                {
                    txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    CreateMaxByteLengthTextBox(sender);
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        txtMaxByteLengthSubTextBox.Focus();
                        txtMaxByteLengthSubTextBox.SelectAll();
                    }));
                }
                else
                {
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        ((MaxByteLengthTextBox)sender).Focus();
                        ((MaxByteLengthTextBox)sender).SelectAll();
                    }));
                }
                bFirstClickTextBox = false;                
            }
        }
        /// <summary>
        /// Detects a triple click by counting mouse-ups. Each click restarts a 500 ms timer and its
        /// tick resets the count, so three clicks less than 500 ms apart select all the text, and a
        /// longer pause starts the count from zero again.
        /// </summary>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            _timer.Stop();
            _clicks++;

            if (_clicks == 3)
            {
                ((MaxByteLengthTextBox)sender).SelectAll();
                _clicks = 0;
            }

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
        /// <summary>
        /// Lays out the popup when the measured text width is greater than the field's width. For
        /// example, text 200 wide in a 120-wide box gives a margin of 80, a left edge of field left
        /// - 80 - 50 + 2 = field left - 128, a width of 250 and a height of twice the field's.
        /// </summary>
        private void CreateMaxByteLengthTextBox(Object sender)
        {
            float fTextWidth = 0f;
            float fTextBoxWidth = 0f;
            int nPaneMarginWidth = 0;

            fTextWidth = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);
            fTextBoxWidth = ((MaxByteLengthTextBox)sender).Width;
            nPaneMarginWidth = (int)Math.Abs(fTextWidth - fTextBoxWidth);
            if (fTextWidth > fTextBoxWidth)
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                paneMaxLengthSubTextBox.Left = ((MaxByteLengthTextBox)sender).Left - nPaneMarginWidth - (int)(fTextWidth * 0.25) + 2;
                paneMaxLengthSubTextBox.Width = (int)(fTextWidth * 1.25);
                paneMaxLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 2;
                // If the popup would pass the bottom of the primary screen's working area, it is
                // placed above the field, raised by the font size plus 4. Otherwise it sits 4
                // pixels below the field. Both positions add the parent's Top to the field's Top.
                if (((MaxByteLengthTextBox)sender).PointToScreen(Point.Empty).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top - (int)((MaxByteLengthTextBox)sender).Font.Size - 4;
                }
                else
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top + ((MaxByteLengthTextBox)sender).Height + 4;
                }
                // A negative left edge, as in the example above when the field is near the left
                // side, is clamped to 0.
                if (paneMaxLengthSubTextBox.Left < 0)
                {
                    paneMaxLengthSubTextBox.Left = 0;
                }
                // The inner text box sits 4 pixels inside the pane, is 7 narrower and is
                // vertically centred. It copies the field's byte limit, font and text, so edits
                // follow the same rules as the field.
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + (paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2;
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
                txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
                txtMaxByteLengthSubTextBox.Height = (int)(((MaxByteLengthTextBox)sender).Height * 1.25);
                // The change flag is reset here, so only txtMaxByteLengthSubTextBox_Leave decides
                // whether the field was edited.
                bMaxByteLengthTextBoxIsChange = false;
                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else
            {
                // When the text fits, the popup is emptied and hidden, and editing stays in the
                // field itself.
                txtMaxByteLengthSubTextBox.ResetText();
                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }
        /// <summary>
        /// If the form is deactivated while the popup has focus, focus returns to the field named
        /// by strLastFocusControl, which is still the original field, and its text is selected.
        /// Moving focus away raises the popup's Leave, which copies the text back and hides it.
        /// </summary>
        private void TWND_Deactivate(System.Object sender, System.EventArgs e)
        {
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
        }
        #endregion Events Operation

        /// <summary>
        /// Combo boxes disable the F2 input button and the Cbx controls enable it;
        /// pnInputFrame_MouseClick reads that state to enable or disable the first context menu
        /// item.
        /// </summary>
        private void Combo_GotFocus(System.Object sender, System.EventArgs e)
        {
            btnF2Input.Enabled = false;
        }

        private void Cbx_GotFocus(System.Object sender, System.EventArgs e)
        {
            btnF2Input.Enabled = true;
        }
        private void txt_KeyDown(System.Object sender, KeyEventArgs e)
        {
            // A Return key press is suppressed, so it never reaches the text box as input.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
            }
        }

        private void monthCalendar_DateSelected(System.Object sender, DateRangeEventArgs e)
        {
            SetDateTime();
        }
        /// <summary>
        /// Removes the slashes from the calendar's short date string and converts the result into
        /// the form used by the date fields. Only the date box named in strLastFocusControl
        /// receives the value; if neither imMask0 nor imMask1 was focused last, the calendar just
        /// closes. bTextChange is cleared after this text is written in code.
        /// </summary>
        private void SetDateTime()
        {
            string s = monthCalendar.SelectionEnd.ToShortDateString().Replace("/", string.Empty);

            if (strLastFocusControl == imMask0.Name)
            {
                imMask0.Text = Common.ConvertToDateTime(s, Common.EDateType.EDateTypeSura, "/");
                imMask0.Focus();
            }
            if (strLastFocusControl == imMask1.Name)
            {
                imMask1.Text = Common.ConvertToDateTime(s, Common.EDateType.EDateTypeSura, "/");
                imMask1.Focus();
            }
            pnMonthCalendar.Visible = false;
            bTextChange = false;
        }

        private void monthCalendar_LostFocus(System.Object sender, System.EventArgs e)
        {
            pnMonthCalendar.Visible = false;
        }

        #region "Label events"
        /// <summary>
        /// Masks the total with 15 asterisks once its grouped form is longer than 15 characters, so
        /// 999,999,999,999 (15 characters) is shown while 1,000,000,000,000 (17) is masked. The
        /// length comes from nTotalMoney rather than the label text.
        /// </summary>
        private void lblTotalMoney_TextChanged(System.Object sender, EventArgs e)
        {
            string total = string.Format("{0:N0}", nTotalMoney);
            if (total.Length > 15)
            {
                lblTotalMoney.Text = "***************";
            }
        }

        private void lblAllMoney_TextChanged(System.Object sender, System.EventArgs e)
        {
            // Same 15-character masking for the all-money total, measured from nTotalAllMoney.
            string totalall = string.Format("{0:N0}", nTotalAllMoney);
            if (totalall.Length > 15)
            {
                lblAllMoney.Text = "***************";
            }
        }
        #endregion

        private void pnInputFrame_MouseClick(System.Object sender, MouseEventArgs e)
        {
            // A right click opens the input context menu at the click point, placed relative to
            // grdInputControls, with item 0 enabled only while btnF2Input is enabled.
            if (e.Button == MouseButtons.Right)
            {
                if (!btnF2Input.Enabled)
                {
                    cntxtInputRightMenu.Items[0].Enabled = false;
                }
                else
                {
                    cntxtInputRightMenu.Items[0].Enabled = true;
                }

                cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
            }
        }

        #region ContextMenuStrip
        private void Mnu_CbxEdit_Click(System.Object sender, EventArgs e)
        {
            OnTWNDF2();
        }

        private void Mnu_Cancel_Click(System.Object sender, EventArgs e)
        {
            // The Escape flag is set before F11 is clicked, so Combo0_Leave, raised when focus
            // leaves the combo, skips its dialog and storing step once.
            bEscFrameInput = true;
            btnF11Input.PerformClick();

        }

        private void Mnu_End_Click(System.Object sender, EventArgs e)
        {
            btnF12Input.PerformClick();
        }
        #endregion

        #region Function buttons function

        private void btnF1Disp_Click(System.Object sender, System.EventArgs e)
        {
            // The grid is focused only outside input mode; the help page opens in both cases.
            if (!pnInputFrame.Visible)
            {
                grdTWND.Focus();
            }
            Common.LoadHelpFile(this, "N\\N010-14Dlg.htm");
        }
        //修正
        private void btnF2Disp_Click(System.Object sender, System.EventArgs e)
        {
            // The current grid row is saved before SortResetCheck. Halving it maps a grid row to
            // its record, so grid row 6 or 7 gives record 3, whose data fills the input controls.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            SortResetCheck();

            strLastFocusButton = btnF2Disp.Name;
            int rowIndex = grdTWND.CurrentRow.Index / 2;            
            SetCurRowInputData(rowIndex);
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

            // The grid stays disabled while the input frame is used, and ShowFocusedRows marks the
            // row saved above.
            grdTWND.Enabled = false;
            InputControls_SizeChange();
            //selected row change
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }
        //挿入
        private void btnF3Disp_Click(System.Object sender, System.EventArgs e)
        {
            SortResetCheck();

            strLastFocusButton = btnF3Disp.Name;

            // Points the current cell at the second-to-last grid row, the first row of the last
            // two-row pair, so row 8 of 10. The selection is then cleared and the
            // selection-changed handler is run directly for that cell.
            nGrdRowIdx = grdTWND.Rows.Count - 2;
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);

            grdTWND.Enabled = false;
            // Input mode is set before the input data is reset and the controls are built. The
            // current row index is read afterwards, so it refers to that last pair.
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            InitInputData();
            SetInputControlTitleFromGridSize();
            CreateInputControl();

            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }
        #endregion

    }
}
