using AccOpt8Main.Define;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AccOpt8Main
{
	public partial class F19TWND : Form
	{
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Shift == false)
            {
                pnFunctionBarShift.Visible = false;
                if (pnInputFrame.Visible == true)
                {
                    Common.SetInputMode
                        (
                            pnInputFrame,
                            pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                            pnMainFrame,
                            grdTWND,
                            lblF1,
                            grbxTotalFrame
                        );
                }
                else
                {
                    Common.SetDispMode
                        (
                            pnInputFrame,
                            pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                            pnMainFrame,
                            grdTWND,
                            lblF1,
                            grbxTotalFrame
                        );
                }
            }

            bUpDownPage = false;
        }

        private void OnTWNDF1()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF1Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible == true)
            {
                btnF1Input.PerformClick();
            }
        }

        private void OnTWNDF2()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF2Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible == true)
            {
                if (btnF2Input.Enabled == true)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    strCurrentCbxKindData = Combo0.Text;
                    if (bR60301Format == true)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "名称", strCurrentCbxKindData, 24);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "名称", strCurrentCbxKindData, 24);
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
            }
        }

        private void OnTWNDF3()
        {
            strLastCbxKindData = string.Empty;
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF3Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible == true)
            {
                btnF3Input.PerformClick();
            }
        }

        private void OnTWNDF4()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF4Disp.PerformClick();
            }
        }

        private void OnTWNDF5()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF5Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible == true)
            {
                btnF5Shift.PerformClick();
            }
        }

        private void OnTWNDF6()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF6Disp.PerformClick();
            }
        }

        private void OnTWNDF7()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF7Disp.PerformClick();
            }
        }

        private void OnTWNDF8()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF8Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible == true)
            {
                btnF8Shift.Focus();
                btnF8Shift.PerformClick();
            }
        }

        private void OnTWNDF9()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF9Disp.PerformClick();
            }
        }

        private void OnTWNDF11()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF11Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible == true)
            {
                bEscFrameInput = true;
                btnF11Input.PerformClick();
            }
        }

        private void OnTWNDF12()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF12Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible == true)
            {
                btnF12Input.PerformClick();
            }
        }

        private void GridRowMoveUp()
        {
            if (grdTWND.Enabled == true)
            {
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                if (grdTWND.CurrentRow.Index % 2 == 0)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                }
                else
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                }

                if (nGrdRowIdx <= 0)
                {
                    nGrdRowIdx = 0;
                }

                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            }
        }

        private void GridRowMoveDown()
        {
            if (grdTWND.Enabled == true)
            {
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                if (grdTWND.CurrentRow.Index % 2 == 0)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
                }
                else
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                }

                if (nGrdRowIdx >= grdTWND.RowCount - 1)
                {
                    nGrdRowIdx = grdTWND.RowCount - 1;
                }

                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            }
        }

        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;
                if (pnInputFrame.Visible == true)
                {
                    DialogResult result
                        = MessageBox.Show
                            (
                                this,
                                "入力中の内訳を登録しますか？",
                                ADX8Dlg.strPROGRNAME,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1
                            );
                    if (result == DialogResult.Yes)
                    {
                        ADX8Dlg.bChangeTable = true;

                        #region チェック
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            MessageBox.Show
                                (
                                this,
                                "コンボボックスに新規項目を設定してください。",
                                ADX8Dlg.strPROGRNAME,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk
                                );
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            if (Combo0.Focused == true)
                            {
                                Common.SetInputMode
                                    (
                                        pnInputFrame,
                                        pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                                        pnMainFrame,
                                        grdTWND,
                                        lblF1,
                                        grbxTotalFrame
                                    );
                                return;
                            }
                            return;
                        }

                        // 入力チェック
                        if (CheckInputData() == false)
                        {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }
                        #endregion

                        // 登録データ保存
                        AccOpt8DAL.F19T data = GetTInputData();
                        int nRIdx = nGrdRowIdx / 2;
                        if (nRIdx == lstData.Count)
                        {
                            // 新規
                            data.F19T_LineNo = GetNewLineNo(0, nRIdx);
                            AccOpt8BLL.F19T_BLL.InsertData(data);
                        }
                        else
                        {
                            if (strLastFocusButton == this.btnF2Disp.Name)
                            {
                                // 修正
                                data.F19T_LineNo = this.lstData[nRIdx].F19T_LineNo;
                                AccOpt8BLL.F19T_BLL.UpdateByLineNo(data);
                            }

                            if (strLastFocusButton == this.btnF7Disp.Name)
                            {
                                // コピー
                                if (nNewPosIdx == 0)    // 上に挿入
                                {
                                    data.F19T_LineNo = GetNewLineNo(-1, nRIdx);
                                }
                                else if (nNewPosIdx == 1)   // 下に挿入
                                {
                                    data.F19T_LineNo = GetNewLineNo(1, nRIdx);
                                }
                                AccOpt8BLL.F19T_BLL.InsertData(data);
                            }
                        }
                    }
                    else
                    {
                        ADX8Dlg.bChangeTable = false;
                    }
                }
                else
                {
                    if (ADX8Dlg.nUtiwakeID != 19)
                    {
                        lstData = AccOpt8BLL.F19T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F19T");
                    }
                    ADX8Dlg.bChangeTable = lstData.Count > 0 ? true : false;

                    // 並び順、件数チェック
                    SortResetCheck();
                }

                if (ADX8Dlg.nUtiwakeID != 19)
                {
                    lstData = AccOpt8BLL.F19T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F19T");
                }
                ADX8Dlg.bChangeTable = lstData.Count > 0 ? true : false;

                ADX8Dlg.nN010Top = Top;
                ADX8Dlg.nN010Left = Left;
                ADX8Dlg.nN010Width = Width;
                ADX8Dlg.nN010Height = Height;

                ADX8Dlg.formWindowState = this.WindowState;
            }
            finally
            {
                ADX8Dlg.lstKUIT[(int)ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = lstData.Count > 0 ? 1 : 0;
            }
        }

        private void Dotimer_Tick(object sender, EventArgs e)
        {
            int nRIdx = grdTWND.CurrentRow.Index / 2;

            if (nCopyOrMoveRow != -1)
            {
                if (nRIdx != nCopyOrMoveRow)
                {
                    if (bDoTimer == true)
                    {
                        bDoTimer = false;
                        grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor
                            = UtiwakeSho_Define.objNormalColor;
                        grdTWND.Rows[nCopyOrMoveRow * 2 + 1].DefaultCellStyle.BackColor
                            = UtiwakeSho_Define.objNormalColor;
                    }
                    else
                    {
                        bDoTimer = true;
                        grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor
                            = UtiwakeSho_Define.objDoTimerColor;
                        grdTWND.Rows[nCopyOrMoveRow * 2 + 1].DefaultCellStyle.BackColor
                            = UtiwakeSho_Define.objDoTimerColor;
                    }
                }
            }
        }

        private void grdTWND_Paint(object sender, PaintEventArgs e)
        {
            CreateGridHeader(e);
        }

        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            if (bUpDownPage == true)
            {
                nGrdRowIdx = nJumpGrdRowIdx;
            }

            int nRIdx = nGrdRowIdx / 2;

            if (bUpDownPage == false)
            {
                SetSelectedRow(nGrdRowIdx);
            }

            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }

            if (btnF5Disp.Text != "貼り付け"
                && btnF6Disp.Text != "貼り付け")
            {
                if (nRIdx >= lstData.Count)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                }
                else
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                }
            }

            if (grdTWND.Focused == true)
            {
                if (btnF5Disp.Text == "貼り付け")
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                }

                if (btnF6Disp.Text == "貼り付け")
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                }

                if (nRIdx >= lstData.Count)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                }
                else if (btnF5Disp.Text != "貼り付け"
                    && btnF6Disp.Text != "貼り付け")
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                }
            }

            if (bCopyOrMove == true)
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

        private void SetSelectedRow(int nCurRow)
        {
            if (nCurRow < 0)
            {
                nCurRow = 0;
            }
            if (nCurRow >= grdTWND.RowCount - 2)
            {
                nCurRow = grdTWND.RowCount - 2;
            }

            if (nCurRow % 2 == 0)
            {
                grdTWND.Rows[nCurRow].Selected = true;
                grdTWND.Rows[nCurRow + 1].Selected = true;
            }
            else
            {
                grdTWND.Rows[nCurRow].Selected = true;
                grdTWND.Rows[nCurRow - 1].Selected = true;
            }
        }

        private void DataToView()
        {
            ControlHelper.DataGridViewTextBoxCellEx dgvNewColURL = new ControlHelper.DataGridViewTextBoxCellEx();

            ControlHelper.DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            ControlHelper.DGVEnhancer.SetRedraw(grdTWND, false);

            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            ControlHelper.DGVEnhancer.BeginInit(grdTWND);
            for (int i = 0; i < lstData.Count; i++)
            {
                if (bR60301Format == true)
                {
                    grdTWND.Rows[i * 2].Cells[0].Value = lstData[i].F19T_Kind;
                    grdTWND.Rows[i * 2].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i * 2].Cells[1].Value = lstData[i].F19T_Number;
                    grdTWND.Rows[i * 2].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    dgvNewColURL = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[2];
                    dgvNewColURL.Value = lstData[i].F19T_Name;
                    dgvNewColURL.ColumnSpan = 2;
                    dgvNewColURL.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    dgvNewColURL = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[4];
                    dgvNewColURL.Value = lstData[i].F19T_Address;
                    dgvNewColURL.ColumnSpan = 2;
                    dgvNewColURL.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    string sStartDate = Common.ConvertToDateTime(lstData[i].F19T_K_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (sStartDate.Length > 3)
                    {
                        sStartDate = sStartDate.Remove(sStartDate.Length - 3, 3);
                    }
                    grdTWND.Rows[i * 2 + 1].Cells[0].Value = sStartDate;
                    grdTWND.Rows[i * 2 + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i * 2 + 1].Cells[0].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);

                    string sEndDate = Common.ConvertToDateTime(lstData[i].F19T_K_End.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (sEndDate.Length > 3)
                    {
                        sEndDate = sEndDate.Remove(sEndDate.Length - 3, 3);
                    }
                    grdTWND.Rows[i * 2 + 1].Cells[1].Value = sEndDate;
                    grdTWND.Rows[i * 2 + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i * 2 + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);

                    string sExtStartDate = Common.ConvertToDateTime(lstData[i].F19T_P_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (sExtStartDate.Length > 3)
                    {
                        sExtStartDate = sExtStartDate.Remove(sExtStartDate.Length - 3, 3);
                    }
                    grdTWND.Rows[i * 2 + 1].Cells[2].Value = sExtStartDate;
                    grdTWND.Rows[i * 2 + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);

                    string sExtEndDate = Common.ConvertToDateTime(lstData[i].F19T_P_End1.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (sExtEndDate.Length > 3)
                    {
                        sExtEndDate = sExtEndDate.Remove(sExtEndDate.Length - 3, 3);
                    }
                    grdTWND.Rows[i * 2 + 1].Cells[3].Value = sExtEndDate;
                    grdTWND.Rows[i * 2 + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i * 2 + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);

                    grdTWND.Rows[i * 2 + 1].Cells[4].Value = lstData[i].F19T_Money != 0 ? string.Format("{0:N0}", lstData[i].F19T_Money) : string.Empty;
                    nTotalMoney += lstData[i].F19T_Money;
                    grdTWND.Rows[i * 2 + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[i * 2 + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                    grdTWND.Rows[i * 2 + 1].Cells[5].Value = lstData[i].F19T_Tekiyo;
                    grdTWND.Rows[i * 2 + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    dgvNewColURL = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[0];
                    dgvNewColURL.Value = lstData[i].F19T_Kind;
                    dgvNewColURL.ColumnSpan = 2;
                    dgvNewColURL.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    dgvNewColURL = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[2];
                    dgvNewColURL.Value = lstData[i].F19T_Name;
                    dgvNewColURL.ColumnSpan = 2;
                    dgvNewColURL.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    dgvNewColURL = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[4];
                    dgvNewColURL.Value = lstData[i].F19T_Address;
                    dgvNewColURL.ColumnSpan = 2;
                    dgvNewColURL.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    string sStartDate = Common.ConvertToDateTime(lstData[i].F19T_K_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (sStartDate.Length > 3)
                    {
                        sStartDate = sStartDate.Remove(sStartDate.Length - 3, 3);
                    }
                    grdTWND.Rows[i * 2 + 1].Cells[0].Value = sStartDate;
                    grdTWND.Rows[i * 2 + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i * 2 + 1].Cells[0].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);

                    string sEndDate = Common.ConvertToDateTime(lstData[i].F19T_K_End.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (sEndDate.Length > 3)
                    {
                        sEndDate = sEndDate.Remove(sEndDate.Length - 3, 3);
                    }
                    grdTWND.Rows[i * 2 + 1].Cells[1].Value = sEndDate;
                    grdTWND.Rows[i * 2 + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i * 2 + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);

                    string sExtStartDate = Common.ConvertToDateTime(lstData[i].F19T_P_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (sExtStartDate.Length > 3)
                    {
                        sExtStartDate = sExtStartDate.Remove(sExtStartDate.Length - 3, 3);
                    }
                    grdTWND.Rows[i * 2 + 1].Cells[2].Value = sExtStartDate;
                    grdTWND.Rows[i * 2 + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);

                    string sExtEndDate = Common.ConvertToDateTime(lstData[i].F19T_P_End1.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (sExtEndDate.Length > 3)
                    {
                        sExtEndDate = sExtEndDate.Remove(sExtEndDate.Length - 3, 3);
                    }
                    grdTWND.Rows[i * 2 + 1].Cells[3].Value = sExtEndDate;
                    grdTWND.Rows[i * 2 + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i * 2 + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);

                    grdTWND.Rows[i * 2 + 1].Cells[4].Value = lstData[i].F19T_Money != 0 ? string.Format("{0:N0}", lstData[i].F19T_Money) : string.Empty;
                    nTotalMoney += lstData[i].F19T_Money;
                    grdTWND.Rows[i * 2 + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[i * 2 + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                    grdTWND.Rows[i * 2 + 1].Cells[5].Value = lstData[i].F19T_Tekiyo;
                    grdTWND.Rows[i * 2 + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
            }

            // 空白行を作成
            int nRIdx = lstData.Count;
            SetGridNewRow(nRIdx);

            ControlHelper.DGVEnhancer.EndInit(grdTWND);
            ControlHelper.DGVEnhancer.SetRedraw(grdTWND, true);

            dgvNewColURL.Dispose();
        }

        private void SetGridNewRow(int nRowIdx)
        {
            ControlHelper.DataGridViewTextBoxCellEx dgvNewColURL = new ControlHelper.DataGridViewTextBoxCellEx();

            if (bR60301Format == true)
            {
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                dgvNewColURL = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[4];
                dgvNewColURL.Value = null;
                dgvNewColURL.ColumnSpan = 2;
                dgvNewColURL.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[5].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                dgvNewColURL = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[0];
                dgvNewColURL.Value = null;
                dgvNewColURL.ColumnSpan = 2;
                dgvNewColURL.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                dgvNewColURL = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[2];
                dgvNewColURL.Value = null;
                dgvNewColURL.ColumnSpan = 2;
                dgvNewColURL.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                dgvNewColURL = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[4];
                dgvNewColURL.Value = null;
                dgvNewColURL.ColumnSpan = 2;
                dgvNewColURL.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[5].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }

            dgvNewColURL.Dispose();
        }

        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{ENTER}");
        }
    }
}
