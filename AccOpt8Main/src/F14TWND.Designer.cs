using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F14TWND : Form
    {
        private void btnF4Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF4Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nDataIdx = nGrdRowIdx / 2;

            if (nDataIdx == lstData.Count)
                return;

            grdTWND.Focus();              // フォーカスがボタンのまま、子画面を開くと[V_SUM] の印刷が出来ない

            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            DialogResult dlgRes = MessageBox.Show(this, "選択行を削除しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dlgRes == DialogResult.Yes)
            {
                DeleteGridData(nDataIdx);       // グリッド表示データを削除する
                nTotalMoney -= lstData[nDataIdx].F14T_Money;
                lblTotalMoney.Text = nTotalMoney.ToString("N0");
                nTotalAllMoney -= lstData[nDataIdx].F14T_AllMoney;
                lblAllMoney.Text = nTotalAllMoney.ToString("N0");
                lstData.RemoveAt(nDataIdx);
                Common.SetGridBackground(grdTWND, ROWLINENO);

                if (grdTWND.CurrentRow.Index / 2 >= lstData.Count && grdTWND.CurrentRow.Index / 2 != 0)
                {
                    if (grdTWND.CurrentRow.Index % 2 == 0)
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                    else
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                }
            }

            if (lstData.Count == 0)
                nGrdRowIdx = 0;

            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            grdTWND_SelectionChanged(grdTWND, null);
        }

        private void btnF5Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            int nDataIdx;
            switch (btnF5Disp.Text)
            {
                case "貼り付け":
                    N014Dlg dlg = new N014Dlg();
                    dlg.ShowDialog();

                    bCopyOrMove = false;

                    Dotimer.Stop();
                    Dotimer.Enabled = false;

                    if (dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)  // 指定行直前へ／指定行直後へ
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        nDataIdx = nGrdRowIdx / 2;
                        GridPasteDataOfCopyRow(objCopyOrMoveData, nDataIdx, dlg.nDialogResult);

                        if (objCopyOrMoveData.F14T_LineNo == 0)
                        {
                            List<F14T> lstUteData = lstData;
                            F14T_BLL.DeleteData("F14T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                            for (int i = 0; i < lstUteData.Count; i++)
                            {
                                lstUteData[i].F14T_LineNo = (i + 1) * 100;
                                F14T_BLL.InsertData(lstUteData[i]);
                            }

                            if (ADX8Dlg.nUtiwakeID != 14)
                                lstData = F14T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F14T");
                            else
                                lstData = F14T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                        else
                        {
                            F14T_BLL.InsertData(objCopyOrMoveData);

                            if (ADX8Dlg.nUtiwakeID != 14)
                                lstData = F14T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F14T");
                            else
                                lstData = F14T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                    Common.SetGridBackground(grdTWND, ROWLINENO);
                    if (ADX8Dlg.nUtiwakeID != 14)
                        lstData = F14T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F14T");
                    else
                        lstData = F14T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                    break;

                default:
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    // コピー設定
                    bCopyOrMove = true;

                    // コピーされた行情報を取得する。
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx / 2;
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }
            grdTWND.Focus();              // フォーカスがボタンのまま、子画面を開くと[V_SUM] の印刷が出来ない
        }

        private void btnF6Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            // ボタンのフォーカスを解除する。
            if (btnF6Disp.Focused)
                ActiveControl = null;

            int nDataIdx;
            switch (btnF6Disp.Text)
            {
                case "貼り付け":
                    N014Dlg dlg = new N014Dlg();
                    dlg.ShowDialog();

                    bCopyOrMove = false;

                    Dotimer.Stop();
                    Dotimer.Enabled = false;

                    if (dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)  // 指定行直前へ／指定行直後へ
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        nDataIdx = nGrdRowIdx / 2;

                        if (nDataIdx != nCopyOrMoveRow)
                        {
                            // 移動ソース行を削除
                            nTotalMoney -= objCopyOrMoveData.F14T_Money;                    // ０３−１ 金額（貸）欄
                            nTotalAllMoney -= objCopyOrMoveData.F14T_AllMoney;              // ０３−２ 合計金額欄
                            F14T_BLL.DeleteByLineNo(objCopyOrMoveData.F14T_KDAT_No, objCopyOrMoveData.F14T_KUIT_UtiwakeID, objCopyOrMoveData.F14T_LineNo);

                            // グリッド上の行削除
                            DeleteGridData(nCopyOrMoveRow);
                            lstData.RemoveAt(nCopyOrMoveRow);

                            // 移動先に挿入
                            GridPasteDataOfMoveRow(objCopyOrMoveData, nDataIdx, dlg.nDialogResult);    // グリッドにデータをコピーする（行挿入を含む）
                            if (objCopyOrMoveData.F14T_LineNo == 0)
                            {
                                List<F14T> lstUteData = lstData;
                                F14T_BLL.DeleteData("F14T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                                for (int i = 0; i < lstUteData.Count; i++)
                                {
                                    lstUteData[i].F14T_LineNo = (i + 1) * 100;
                                    F14T_BLL.InsertData(lstUteData[i]);
                                }
                                if (ADX8Dlg.nUtiwakeID != 14)
                                    lstData = F14T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F14T");
                                else
                                    lstData = F14T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                                DataToView();
                            }
                            else
                            {
                                F14T_BLL.InsertData(objCopyOrMoveData);
                            }
                            RecordSeqUpdate();
                        }
                    }

                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                    Common.SetGridBackground(grdTWND, ROWLINENO);
                    break;
                default:
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    // コピー設定
                    bCopyOrMove = true;

                    // コピーされた行情報を取得する。
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx / 2;
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }
            grdTWND.Focus();              // フォーカスがボタンのまま、子画面を開くと[V_SUM] の印刷が出来ない
        }

        private void btnF7Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF7Disp.Name;                    // ボタンを選択
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nDataIdx = nGrdRowIdx / 2;
            
            grdTWND.Focus();              // フォーカスがボタンのまま、子画面を開くと[V_SUM] の印刷が出来ない

            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N014Dlg dlg = new N014Dlg();
            dlg.ShowDialog();
            nNewPosIdx = dlg.nDialogResult;
            switch (dlg.nDialogResult)
            {
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE:
                    InsertGridNewRow(nDataIdx);

                    break;
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT:
                    InsertGridNewRow(nDataIdx + 1);
                    nGrdRowIdx += 2;

                    break;
                default:
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                    return;
            }
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

            Common.SetGridBackground(grdTWND, ROWLINENO);

            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);

            CreateInputControl();                       // 入力用コントロール生成
            InitInputData();                            // 入力用コントロール領域に読込んだデータの初期化
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);

        }

        private void btnF7Disp_Leave(object sender, EventArgs e)
        {
            strLastFocusButton = btnF7Disp.Name;       // ボタンを選択
        }

        private void btnF8Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            grdTWND.Focus();              // フォーカスがボタンのまま、子画面を開くと[V_SUM] の印刷が出来ない

            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N060Dlg dlg = new N060Dlg();
            dlg.opt8Prt.SetF14TData(lstData);
            dlg.ShowDialog();

            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }

        }

        private void btnF9Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            grdTWND.Focus();              // フォーカスがボタンのまま、子画面を開くと[V_SUM] の印刷が出来ない

            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N050Dlg dlg = new N050Dlg();
            dlg.ShowDialog();

            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        private void btnF11Disp_Click(object sender, EventArgs e)
        {
            int nUtiColPos = 0;
            int nSTMTstatus = 0;
            bool bMoneySort = false;

            bSorting = true;                    // 画面遷移停止のフラグ

            int nRe = 0;
            grdTWND.Focus();              // フォーカスがボタンのまま、子画面を開くと[V_SUM] の印刷が出来ない

            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            if (btnF11Disp.Text != "元に戻す")
            {
                nUtiColPos = ADX8Dlg.nUtiwakeID - 1;          // 当画面の編集方法がシスメニュー摘要設定に準ずる。
                N040Dlg create = new N040Dlg(ADX8Dlg.lstKUIT[nUtiColPos].KUIT_EditID);                     // 編集方法を変更しますか？（F14T）
                create.ShowDialog();
                if (create.dlgResult == DialogResult.OK)
                {
                    nSTMTstatus = ADX8Dlg.lstKUIT[nUtiColPos].KUIT_STMT_No;
                    bMoneySort = ADX8Dlg.lstKUIT[nUtiColPos].KUIT_MoneySort;    // 金額ソートにチェック
                    if (nSTMTstatus == 0 && !bMoneySort)
                    {
                        SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                        if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                        {
                            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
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
            {
                N041Dlg selectDlg = new N041Dlg();            // 摘要の並べ替えを行っています。
                selectDlg.ShowDialog();
                if (selectDlg.dlgResult == DialogResult.Yes)
                {
                    TWND_FormLoading(null, null);

                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "並べ替え";
                }
                else if (selectDlg.dlgResult == DialogResult.Retry)
                {
                    nUtiColPos = ADX8Dlg.nUtiwakeID - 1;      // 当画面の編集方法がシスメニュー摘要設定に準ずる。
                    N040Dlg create = new N040Dlg(ADX8Dlg.lstKUIT[nUtiColPos].KUIT_EditID);                     // 編集方法を変更しますか⼜は摘要⾏の位置を変更しますか（F14T）
                    create.ShowDialog();
                    if (create.dlgResult == DialogResult.OK)
                    {
                        nSTMTstatus = ADX8Dlg.lstKUIT[nUtiColPos].KUIT_STMT_No;
                        bMoneySort = ADX8Dlg.lstKUIT[nUtiColPos].KUIT_MoneySort;    // 金額ソートにチェック
                        if (nSTMTstatus == 0 && !bMoneySort)
                        {
                            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                            {
                                SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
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
                {
                    Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);
                    nRe = Common.LANCompeteCheck();
                    if (nRe == -2)
                    {
                        Common.ErrMessage(801, ADX8Dlg.strPROGRNAME);

                        TWND_FormLoading(null, null);
                        Close();
                    }
                    else if (nRe == -5)
                    {
                        Common.ErrMessage(814, ADX8Dlg.strPROGRNAME);

                        TWND_FormLoading(null, null);
                        Close();
                    }
                    else
                    {
                        SortResetCheck();
                        btnF11Disp.Text = "並べ替え";
                        if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                        {
                            nGrdRowIdx = 0;
                            grdTWND.CurrentCell = grdTWND[0, 0];
                        }
                        grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
                    }
                }
            }
            bSorting = false;
            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        private void btnF12Disp_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region 入力モード 処理

        private void btnF5Shift_Click(object sender, EventArgs e)
        {
            nTotalMoney = nTotalAllMoney = 0;           // 合計欄

            lstData.Clear();                            // 画面表示データのクリア
            if (ADX8Dlg.nUtiwakeID != 14)
                lstData = F14T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F14T");
            else
                lstData = F14T_BLL.GetData(ADX8Dlg.nKDATNo, 14);

            grdTWND.RowCount = (lstData.Count + 1) * 2;     // 摘要1行と集計1行
            DataToView();                               // View領域にデータ表示
            nGrdRowIdx = 0;
            grdTWND.ClearSelection();
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
            grdTWND_SelectionChanged(grdTWND, null);    // 行選択色
            Common.SetGridBackground(grdTWND, ROWLINENO);

            lblTotalMoney.Text = nTotalMoney.ToString("N0");
            lblAllMoney.Text = nTotalAllMoney.ToString("N0");
        }

        /// <summary>
        /// 計算機を呼び出す
        /// </summary>
        private void OpenCalculator()
        {
            string strResult = string.Empty;            // 計算機から転送された結果
            string strCtlValue = string.Empty;

            double number = 0;
            bool FocusFlag = false;

            global::Common.Calculator.CalcForm frmCalc = new global::Common.Calculator.CalcForm();
            frmCalc.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

            frmCalc.Left = this.Location.X + this.ActiveControl.Right - 166;
            frmCalc.Top = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height + this.Location.Y - 192;

            if (this.ActiveControl.Name == "fTxtAllArea")
            {
                frmCalc.Top = frmCalc.Top - labelFTxtAllArea.Height;
            }

            if (this.ActiveControl is CurrencyTextBox)                  // 通貨型の場合（0.00）
            {
                strCtlValue = this.ActiveControl.Text.ToString();
                number = double.Parse(((CurrencyTextBox)this.ActiveControl).Text.ToString());
            }
            else if (this.ActiveControl is FloatTextBox)                // 実数型の場合（0.00）
            {
                strCtlValue = this.ActiveControl.Text.ToString();
                number = double.Parse(((FloatTextBox)this.ActiveControl).Text.ToString());
            }
            frmCalc.strCalcInput = number.ToString();
            frmCalc.bCheckInput = true;

            // 計算機の表示
            if (frmCalc.ShowDialog() == DialogResult.OK)
            {
                FocusFlag = true;
                strResult = frmCalc.strCalcResult;
                double num;
                switch (this.ActiveControl.Name)
                {
                    case "cTxtMoney":
                        num = double.Parse(strResult);
                        if (num > 0)
                        {
                            num = Math.Floor(num);
                        }
                        else
                        {
                            num = Math.Ceiling(num);
                        }
                        cTxtMoney.Text = num.ToString("N0");
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = strCtlValue;
                        }
                        break;
                    case "cTxtAllMoney":
                        num = double.Parse(strResult);
                        if (num > 0)
                        {
                            num = Math.Floor(num);
                        }
                        else
                        {
                            num = Math.Ceiling(num);
                        }
                        cTxtAllMoney.Text = num.ToString("N0");
                        if (cTxtAllMoney.Text.Length > 14)
                        {
                            cTxtAllMoney.Text = strCtlValue;
                        }
                        break;
                    case "fTxtArea":
                        fTxtArea.Text = double.Parse(strResult).ToString();
                        if (fTxtArea.Text.Length > 12)
                        {
                            fTxtArea.Text = strCtlValue;
                        }
                        break;
                    case "fTxtAllArea":
                        fTxtAllArea.Text = double.Parse(strResult).ToString();
                        if (fTxtAllArea.Text.Length > 12)
                        {
                            fTxtAllArea.Text = strCtlValue;
                        }
                        break;
                }
            }
            if (FocusFlag == true)
            {
                ((TextBox)this.ActiveControl).Select(((TextBox)this.ActiveControl).Text.Length, 0);    // キャレットを最後に設定する
                FocusFlag = false;
            }
        }

        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);
            string strResult = string.Empty;            // 計算機から転送された結果

            global::Common.Calculator.CalcForm frmCalc = new global::Common.Calculator.CalcForm();
            frmCalc.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            frmCalc.Location = new Point(this.Location.X + btnF8Shift.Location.X - 50, this.Location.Y + btnF8Shift.Location.Y + 50);
            // 計算機の表示
            if (frmCalc.ShowDialog() == DialogResult.OK)
            {
                strResult = frmCalc.strCalcResult;
                double num;
                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        num = double.Parse(strResult);
                        if (num > 0)
                        {
                            num = Math.Floor(num);
                        }
                        else
                        {
                            num = Math.Ceiling(num);
                        }
                        cTxtMoney.Text = num.ToString("N0");
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = "0";
                        }
                        break;
                    case "cTxtAllMoney":
                        num = double.Parse(strResult);
                        if (num > 0)
                        {
                            num = Math.Floor(num);
                        }
                        else
                        {
                            num = Math.Ceiling(num);
                        }
                        cTxtAllMoney.Text = num.ToString("N0");
                        if (cTxtAllMoney.Text.Length > 14)
                        {
                            cTxtAllMoney.Text = "0";
                        }
                        break;
                    case "fTxtArea":
                        fTxtArea.Text = double.Parse(strResult).ToString();
                        if (fTxtArea.Text.Length > 12)
                        {
                            fTxtArea.Text = "0.00";
                        }
                        break;
                    case "fTxtAllArea":
                        fTxtAllArea.Text = double.Parse(strResult).ToString();
                        if (fTxtAllArea.Text.Length > 12)
                        {
                            fTxtAllArea.Text = "0.00";
                        }
                        break;
                }
            }
            if (!string.IsNullOrEmpty(strLastFocusControl))
                this.Controls.Find(strLastFocusControl, true)[0].Focus();

            if (pnInputFrame.Visible)
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            else
                Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
        }

        private void btnF1Input_Click(object sender, EventArgs e)
        {
            if (btnF1Input.Focused || btnF2Input.Focused || btnF3Input.Focused || btnF11Input.Focused || btnF12Input.Focused)
            {
                Combo0.Focus();             // 「区分」に変更
            }
            Common.LoadHelpFile(this, "N\\N010-14Dlg.htm");
        }

        private void btnF2Input_Click(object sender, EventArgs e)
        {
            string comName = Combo0.Name;
            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

            // ファンクションボタンを無効にする
            btnF2Input.Enabled = false;

            if (strLastFocusControl == comName)
            {
                // コンボボックスの現在のデータ受渡し
                strCurrentCbxKindData = Combo0.Text;

                if (bR60301Format)
                {
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "区分", strCurrentCbxKindData, 10);
                }
                else
                {
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "区分", strCurrentCbxKindData, 10);
                }
            }

            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }

        private void btnF11Input_Click(object sender, EventArgs e)
        {
            if (strLastFocusButton == btnF7Disp.Name)
            {
                // 画面だけの入力モードでＦ７押下（追加する）が入力モードにいること。
                DeleteGridData(nGrdRowIdx / 2);       // グリッド表示データを削除する
                if (grdTWND.CurrentRow.Index / 2 >= lstData.Count)
                {
                    if (grdTWND.CurrentRow.Index % 2 == 0)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                        grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                    }
                    else
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                        grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                    }
                }
            }

            Common.SetGridBackground(grdTWND, ROWLINENO);

            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            strLastFocusButton = "";

        }

        /// <summary>
        /// 入力モードで「実行」ボタンの
        /// 制御を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF12Input_Click(object sender, EventArgs e)
        {
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nDataIdx = nGrdRowIdx / 2;
            F14T inputData = null;
            if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
            {
                DialogResult dlgResult = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (dlgResult == DialogResult.OK || dlgResult == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "区分", strCurrentCbxKindData, 10);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "区分", strCurrentCbxKindData, 10);
                    }
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                if (Combo0.Focused)
                {
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    return;
                }
            }
            if (!CheckInputData())                              // 入力されたデータのチェック
                return;

            inputData = GetTInputData();                        // 画面表示されているデータの取得

            if (nGrdRowIdx / 2 == lstData.Count)
            {
                // 「追加」処理
                inputData.F14T_LineNo = GetNewLineNo(0, nGrdRowIdx / 2);
            }
            else
            {
                if (strLastFocusButton == btnF7Disp.Name)
                {
                    // この処理は入力データ「挿入」になります。
                    if (nNewPosIdx == 0) // 指定行直前へ
                        inputData.F14T_LineNo = GetNewLineNo(-1, nDataIdx);
                    if (nNewPosIdx == 1) // 指定行直後へ
                        inputData.F14T_LineNo = GetNewLineNo(1, nDataIdx);

                    // もし新しい番号が、挿入される行番号と重複していたら付け直しをする。
                    if (nDataIdx != 0 && inputData.F14T_LineNo == lstData[nDataIdx - 1].F14T_LineNo ||
                        inputData.F14T_LineNo == lstData[nDataIdx].F14T_LineNo ||
                        inputData.F14T_LineNo == 0)
                    {
                        inputData.F14T_LineNo = 0;      // 重複している場合は行番号を振り直す
                        lstData.Insert(nDataIdx, inputData);
                    }

                    List<F14T> lstUteData = lstData;
                    if (nDataIdx + 1 < lstData.Count && lstUteData[nDataIdx].F14T_LineNo == lstUteData[nDataIdx + 1].F14T_LineNo ||
                        nDataIdx == 0 && lstUteData[nDataIdx].F14T_LineNo == 1 ||
                        nDataIdx != 0 && lstUteData[nDataIdx].F14T_LineNo == lstUteData[nDataIdx - 1].F14T_LineNo ||
                        inputData.F14T_LineNo == 0)
                    {
                        if (inputData.F14T_LineNo != 0)
                        {
                            lstData.Insert(nDataIdx, inputData);
                        }
                        F14T_BLL.DeleteData("F14T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                        for (int i = 0; i < lstUteData.Count; i++)
                        {
                            lstUteData[i].F14T_LineNo = (i + 1) * 100;
                            F14T_BLL.InsertData(lstUteData[i]);
                        }

                        if (ADX8Dlg.nUtiwakeID != 14)
                            lstData = F14T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F14T");
                        else
                            lstData = F14T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                    }
                    else
                        F14T_BLL.InsertData(inputData);

                    // 構築データを表示
                    AddGrdNewRowData(inputData, nDataIdx);

                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    grdTWND.ClearSelection();
                    grdTWND_SelectionChanged(grdTWND, e);

                    Common.SetGridBackground(grdTWND, ROWLINENO);

                    return;
                }
                else
                    inputData.F14T_LineNo = lstData[nGrdRowIdx / 2].F14T_LineNo;
            }

            if (nDataIdx == lstData.Count)
            {
                AccOpt8BLL.F14T_BLL.InsertData(inputData);
                AddGrdNewRowData(inputData, nDataIdx);

                // 追加モードの時
                if (strLastFocusButton != btnF7Disp.Name)
                {
                    nGrdRowIdx++;
                    nGrdRowIdx += 2;
                    nDataIdx++;
                    InsertGridNewRow(nDataIdx);
                    InitInputData();
                }
                else
                {
                    // 他のモードの時
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
            }
            else
            {
                // 訂正モードの時
                if (strLastFocusButton == btnF2Disp.Name)
                {
                    AccOpt8BLL.F14T_BLL.UpdateByLineNo(inputData);
                    UpdateGridCurRowData(inputData);
                }
            }

            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);

            Common.SetGridBackground(grdTWND, ROWLINENO);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

            InputControls_SizeChange();
        }
        #endregion
    }
}
