/*
 * Lays out the entry controls under the form's data grid, and loads, reloads and renumbers the
 * rows the form shows. The load path picks its data source by the current ID, zeroes seven running
 * totals, fills the grid through InitDataGridView and DataToView, then writes the totals into
 * labels. TWND_ReLoad follows the same steps but fetches rows with a sort SQL built from the
 * current record. InputControls_SizeChange lines each combo and text box up under a grid column
 * and re-subscribes its handlers, and pnMainFrame_SizeChanged reruns it when the main panel
 * resizes. RecordSeqUpdate deletes the stored rows and reinserts them with line numbers spaced by
 * 100.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F16TWND : Form
    {
        //==================================Control Size Change=============================
        //Control shift when data grid changes
        //
        private void InputControls_SizeChange()
        {
            // Runs before any width is read from grdInputControls.Columns below, since every later
            // position depends on those widths.
            SetInputControlTitleFromGridSize();

            //Grid
            grdInputControls.Left -= 1;
            // Moving one pixel left and widening by one keeps the right edge fixed, e.g. Left 10
            // and Width 500 become 9 and 501, so the right edge stays at 510.
            grdInputControls.Width += 1;
            // Draws the grid above any sibling that overlaps it after the one-pixel shift.
            grdInputControls.BringToFront();

            //Dashboard
            pnInputFrame.Height = Combo1.Height * 2 + grdInputControls.Height + 2;

            //科目
            Combo0.Left = grdInputControls.Left - 1;
            // Row one of the entry strip sits directly on the grid's bottom edge.
            Combo0.Top = grdInputControls.Bottom;
            // Two extra pixels with Left one pixel left of the grid cover the column borders, e.g.
            // a 100-pixel column gives a 102-pixel combo.
            Combo0.Width = grdInputControls.Columns[0].Width + 2;
            Combo0.FlatStyle = FlatStyle.Flat;
            // Handlers are detached before they are attached, so repeated calls of this method
            // keep a single subscription per event.
            Combo0.GotFocus -= new System.EventHandler(Cbx_GotFocus);
            Combo0.GotFocus += new System.EventHandler(Cbx_GotFocus);

            //補助科目
            Combo1.Left = Combo0.Right + 1;
            Combo1.Top = grdInputControls.Bottom;
            // Spans grid columns 1 and 2, less one pixel for the gap left by Combo0.Right + 1,
            // e.g. 80 + 60 - 1 = 139.
            Combo1.Width = grdInputControls.Columns[1].Width + grdInputControls.Columns[2].Width - 1;
            Combo1.FlatStyle = FlatStyle.Flat;
            Combo1.GotFocus -= new System.EventHandler(Cbx_GotFocus);
            Combo1.GotFocus += new System.EventHandler(Cbx_GotFocus);

            //適用
            labelimText0.Top = grdInputControls.Bottom - 1;
            // The label frames the text box placed inside it below.
            labelimText0.Left = Combo1.Right; ;
            labelimText0.Height = Combo0.Height + 2;
            labelimText0.Width = grdInputControls.Columns[3].Width + 1;

            // Centres the box vertically in its label, e.g. combo height 21 gives a 23-pixel
            // label, and a 19-pixel box gets (23 - 19) / 2 = 2 pixels of top offset; integer
            // division rounds an odd gap down.
            imText0.Top = labelimText0.Top + (labelimText0.Height - imText0.Height) / 2;
            imText0.Left = labelimText0.Left + 2;
            imText0.Width = labelimText0.Width - 5;

            // Removing a delegate that is not attached does nothing, so remove-then-add leaves
            // exactly one subscription however often the layout runs.
            imText0.KeyDown -= new KeyEventHandler(txt_KeyDown);
            imText0.GotFocus -= new System.EventHandler(Combo_GotFocus);
            imText0.KeyDown += new KeyEventHandler(txt_KeyDown);       //Key Movement
            imText0.GotFocus += new System.EventHandler(Combo_GotFocus);

            //部門
            Combo2.Left = labelimText0.Right;
            Combo2.Top = grdInputControls.Bottom;
            // Combo2 sits under grid column 4.
            Combo2.Width = grdInputControls.Columns[4].Width - 1;
            Combo2.FlatStyle = FlatStyle.Flat;
            Combo2.GotFocus -= new System.EventHandler(Cbx_GotFocus);
            Combo2.GotFocus += new System.EventHandler(Cbx_GotFocus);
            // Matches Combo1's height so row one keeps one height.
            Combo2.Height = Combo1.Height;

            //摘要
            labelimText1.Top = grdInputControls.Bottom - 1;
            labelimText1.Left = Combo2.Right; ;
            labelimText1.Height = Combo0.Height + 2;
            // This label spans grid columns 5 to 7.
            labelimText1.Width = grdInputControls.Columns[5].Width + grdInputControls.Columns[6].Width + grdInputControls.Columns[7].Width + 1;

            imText1.Top = labelimText1.Top + (labelimText1.Height - imText1.Height) / 2;
            imText1.Left = labelimText1.Left + 2;
            imText1.Width = labelimText1.Width - 5;

            imText1.KeyDown -= new KeyEventHandler(txt_KeyDown);
            imText1.GotFocus -= new System.EventHandler(Combo_GotFocus);
            imText1.KeyDown += new KeyEventHandler(txt_KeyDown);               //Key Movement
            imText1.GotFocus += new System.EventHandler(Combo_GotFocus);

            //取引先&入金部署
            Combo3.Left = grdInputControls.Left - 1;
            // Row two starts one pixel below Combo0, under grid column 0 like Combo0.
            Combo3.Top = Combo0.Bottom + 1;
            Combo3.Width = grdInputControls.Columns[0].Width + 2;
            Combo3.FlatStyle = FlatStyle.Flat;
            // Unlike Combo0 to Combo2, Combo3 gets Combo_GotFocus, the handler the text boxes use.
            Combo3.GotFocus -= new System.EventHandler(Combo_GotFocus);
            Combo3.GotFocus += new System.EventHandler(Combo_GotFocus);

            //金額
            labelcTxtMoney.Top = Combo0.Bottom;
            // The text boxes in row two follow grid columns 1 to 7 in turn.
            labelcTxtMoney.Left = Combo3.Right; ;
            labelcTxtMoney.Height = Combo0.Height + 2;
            labelcTxtMoney.Width = grdInputControls.Columns[1].Width;

            cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
            cTxtMoney.Left = labelcTxtMoney.Left + 2;
            cTxtMoney.Width = labelcTxtMoney.Width - 5;

            cTxtMoney.KeyDown -= new KeyEventHandler(txt_KeyDown);
            cTxtMoney.GotFocus -= new System.EventHandler(Combo_GotFocus);
            cTxtMoney.KeyDown += new KeyEventHandler(txt_KeyDown);             //Key Movement
            cTxtMoney.GotFocus += new System.EventHandler(Combo_GotFocus);

            //消費税仕入
            labelcTxtSyoyoCin.Top = Combo0.Bottom;
            // Each later label starts one pixel left of the previous label's right edge, so
            // neighbouring borders overlap into one line.
            labelcTxtSyoyoCin.Left = labelcTxtMoney.Right - 1;
            labelcTxtSyoyoCin.Height = Combo0.Height + 2;
            labelcTxtSyoyoCin.Width = grdInputControls.Columns[2].Width + 2;

            cTxtSyoyoCin.Top = labelcTxtSyoyoCin.Top + (labelcTxtSyoyoCin.Height - cTxtSyoyoCin.Height) / 2;
            cTxtSyoyoCin.Left = labelcTxtSyoyoCin.Left + 2;
            cTxtSyoyoCin.Width = labelcTxtSyoyoCin.Width - 5;

            cTxtSyoyoCin.KeyDown -= new KeyEventHandler(txt_KeyDown);
            cTxtSyoyoCin.GotFocus -= new System.EventHandler(Combo_GotFocus);
            cTxtSyoyoCin.KeyDown += new KeyEventHandler(txt_KeyDown);             //Key Movement
            cTxtSyoyoCin.GotFocus += new System.EventHandler(Combo_GotFocus);

            //消費税
            labelcTxtSyoyoC.Top = Combo0.Bottom;
            labelcTxtSyoyoC.Left = labelcTxtSyoyoCin.Right - 1;
            labelcTxtSyoyoC.Height = Combo0.Height + 2;
            labelcTxtSyoyoC.Width = grdInputControls.Columns[3].Width + 1;

            cTxtSyoyoC.Top = labelcTxtSyoyoC.Top + (labelcTxtSyoyoC.Height - cTxtSyoyoC.Height) / 2;
            cTxtSyoyoC.Left = labelcTxtSyoyoC.Left + 2;
            cTxtSyoyoC.Width = labelcTxtSyoyoC.Width - 5;

            cTxtSyoyoC.KeyDown -= new KeyEventHandler(txt_KeyDown);
            cTxtSyoyoC.GotFocus -= new System.EventHandler(Combo_GotFocus);
            cTxtSyoyoC.KeyDown += new KeyEventHandler(txt_KeyDown);             //Key Movement
            cTxtSyoyoC.GotFocus += new System.EventHandler(Combo_GotFocus);

            //消費税対象外
            labelcTxtSyoyoR.Top = Combo0.Bottom;
            labelcTxtSyoyoR.Left = labelcTxtSyoyoC.Right - 1;
            labelcTxtSyoyoR.Height = Combo0.Height + 2;
            labelcTxtSyoyoR.Width = grdInputControls.Columns[4].Width + 1;

            cTxtSyoyoR.Top = labelcTxtSyoyoR.Top + (labelcTxtSyoyoR.Height - cTxtSyoyoR.Height) / 2;
            cTxtSyoyoR.Left = labelcTxtSyoyoR.Left + 2;
            cTxtSyoyoR.Width = labelcTxtSyoyoR.Width - 5;

            cTxtSyoyoR.KeyDown -= new KeyEventHandler(txt_KeyDown);
            cTxtSyoyoR.GotFocus -= new System.EventHandler(Combo_GotFocus);
            cTxtSyoyoR.KeyDown += new KeyEventHandler(txt_KeyDown);             //Key Movement
            cTxtSyoyoR.GotFocus += new System.EventHandler(Combo_GotFocus);

            //返品
            labelcTxtReturn.Top = Combo0.Bottom;
            labelcTxtReturn.Left = labelcTxtSyoyoR.Right - 1;
            labelcTxtReturn.Height = Combo0.Height + 2;
            labelcTxtReturn.Width = grdInputControls.Columns[5].Width + 1;

            cTxtReturn.Top = labelcTxtReturn.Top + (labelcTxtReturn.Height - cTxtReturn.Height) / 2;
            cTxtReturn.Left = labelcTxtReturn.Left + 2;
            cTxtReturn.Width = labelcTxtReturn.Width - 5;

            cTxtReturn.KeyDown -= new KeyEventHandler(txt_KeyDown);
            cTxtReturn.GotFocus -= new System.EventHandler(Combo_GotFocus);
            cTxtReturn.KeyDown += new KeyEventHandler(txt_KeyDown);             //Key Movement
            cTxtReturn.GotFocus += new System.EventHandler(Combo_GotFocus);

            //支払い総額
            labelcTxtTotalOut.Top = Combo0.Bottom;
            labelcTxtTotalOut.Left = labelcTxtReturn.Right - 1;
            labelcTxtTotalOut.Height = Combo0.Height + 2;
            labelcTxtTotalOut.Width = grdInputControls.Columns[6].Width + 1;

            cTxtTotalOut.Top = labelcTxtTotalOut.Top + (labelcTxtTotalOut.Height - cTxtTotalOut.Height) / 2;
            cTxtTotalOut.Left = labelcTxtTotalOut.Left + 2;
            cTxtTotalOut.Width = labelcTxtTotalOut.Width - 5;

            cTxtTotalOut.KeyDown -= new KeyEventHandler(txt_KeyDown);
            cTxtTotalOut.GotFocus -= new System.EventHandler(Combo_GotFocus);
            cTxtTotalOut.KeyDown += new KeyEventHandler(txt_KeyDown);             //Key Movement
            cTxtTotalOut.GotFocus += new System.EventHandler(Combo_GotFocus);

            //貸借区分
            labelcTxtTaisyoku.Top = Combo0.Bottom;
            labelcTxtTaisyoku.Left = labelcTxtTotalOut.Right - 1;
            labelcTxtTaisyoku.Height = Combo0.Height + 2;
            labelcTxtTaisyoku.Width = grdInputControls.Columns[7].Width + 1;

            cTxtTaisyoku.Top = labelcTxtTaisyoku.Top + (labelcTxtTaisyoku.Height - cTxtTaisyoku.Height) / 2;
            cTxtTaisyoku.Left = labelcTxtTaisyoku.Left + 2;
            cTxtTaisyoku.Width = labelcTxtTaisyoku.Width - 5;

            cTxtTaisyoku.KeyDown -= new KeyEventHandler(txt_KeyDown);
            cTxtTaisyoku.GotFocus -= new System.EventHandler(Combo_GotFocus);
            cTxtTaisyoku.KeyDown += new KeyEventHandler(txt_KeyDown);             //Key Movement
            cTxtTaisyoku.GotFocus += new System.EventHandler(Combo_GotFocus);


            // Anchors the frame above the totals group and function bar with a 10-pixel margin,
            // e.g. 700 - 60 - 70 - 40 - 10 = 520; it must come after pnInputFrame.Height is set
            // above, because the new height feeds this sum.
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - pnFunctionBarDisp.Height - 10;
        }

        /// <summary>
        /// Clears the entry strip back to its first combo items and empty text boxes.
        /// </summary>
        private void InitInputData()
        {

            // Focus goes to the first entry field before the values are reset.
            Combo0.Focus();
            // Setting SelectedIndex to 0 needs at least one item in each combo; on an empty list
            // WinForms throws.
            Combo0.SelectedIndex = 0;
            Combo1.SelectedIndex = 0;
            imText0.Text = null;
            Combo2.SelectedIndex = 0;
            imText1.Text = null;
            Combo3.SelectedIndex = 0;
            cTxtMoney.Text = null;
            cTxtSyoyoCin.Text = null;
            cTxtSyoyoC.Text = null;
            cTxtSyoyoR.Text = null;
            cTxtReturn.Text = null;
            cTxtTotalOut.Text = null;
            cTxtTaisyoku.Text = null;

        }

 

        //============================== 起動処理 ============================================

        private void TWND_FormLoading(object sender, EventArgs e)
        {
            //--- フォームタイトル
            Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;

            //Init
            nTotalMoney = nTotalSyoyoCin = nTotalSyoyoC = nTotalSyoyoR = nTotalReturn = nTotalOut = nTotalTaisoyku = 0;

            //--- Keyデータ取得＆データベースから最新データ取得
            if (ADX8Dlg.nUtiwakeID != 16)
            {
                // Every ID other than 16 is read by table name "F16T"; ID 16 goes through GetData.
                lstData = F16T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F16T");
            }
            else
            {
                lstData = AccOpt8BLL.F16T_BLL.GetData(ADX8Dlg.nKDATNo, 16);
            }

            // Window state setup is skipped while bSorting is set.
            if (!bSorting)
            {
                Common.InItWindowState(this);
            }

            //---
            pnMainFrame.Height = Height - 10;

            //--- ファンクションバー(メニューを並び替え)
            InitFunctionbarMenu();

            //--- 対象行初期化
            nGrdRowIdx = 0;

            //--- データグリッド初期化
            InitDataGridView();

            //--- データ表示
            DataToView();

            //--合計金額
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            // "{0:N0}" formats with group separators and no decimals under the current culture,
            // e.g. 1234567 shows as "1,234,567".
            lblTotalSyoyoCin.Text = string.Format("{0:N0}", nTotalSyoyoCin);
            lblTotalSyoyoC.Text = string.Format("{0:N0}", nTotalSyoyoC);
            lblTotalSyoyoR.Text = string.Format("{0:N0}", nTotalSyoyoR);
            lblTotalReturn.Text = string.Format("{0:N0}", nTotalReturn);
            lblTotalOut.Text = string.Format("{0:N0}", nTotalOut);
            lblTotalTaisyoku.Text = string.Format("{0:N0}", nTotalTaisoyku);


            //Input Frame
            InitInputFrame();
            // The timer is turned off as the last step of loading.
            Dotimer.Enabled = false;
            Dotimer.Stop();
        }

        //ソート元に戻す時の採番
        private void SortResetCheck()
        {
            // The F11 caption serves as the sort state: only while it reads "元に戻す" is it switched
            // back and the rows renumbered.
            if (btnF11Disp.Text == "元に戻す")
            {
                btnF11Disp.Text = "並べ替え";
                RecordSeqUpdate();
            }
        }

        private void RecordSeqUpdate()
        {
            // List is a reference type, so tmpList is lstData itself, and the new line numbers
            // below also change the entries of lstData.
            List<F16T> tmpList = lstData;
            int nIdx = ADX8Dlg.nUtiwakeID - 1;
            // All stored rows for this table, KDAT number and Utiwake ID are deleted before the
            // loop writes them back.
            AccOpt8BLL.F16T_BLL.DeleteData(ADX8Dlg.lstKUIT[nIdx].KUIT_TableName, ADX8Dlg.lstKUIT[nIdx].KUIT_KDAT_No, ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID);


            //For Data
            for (int i = 0; i < tmpList.Count; i++)
            {
                // Line numbers run 100, 200, 300 and so on in list order, e.g. index 2 becomes
                // 300.
                tmpList[i].F16T_LineNo = (i + 1) * 100;
                AccOpt8BLL.F16T_BLL.InsertData(tmpList[i]);
            }
        }

        #region TWND_ReLoad
        /// <summary>
        /// The title comes from the fixed index 15, which is the entry the load path would pick for
        /// ID 16, not from the current ID.
        /// </summary>
        private void TWND_ReLoad()
        {
            //--- フォームタイトル
            Text = ADX8Dlg.lstKUIT[15].KUIT_UtiwakeName;

            //Init
            nTotalMoney = nTotalSyoyoCin = nTotalSyoyoC = nTotalSyoyoR = nTotalReturn = nTotalOut = nTotalTaisoyku = 0;

            // The sort field comes from the current record's edit ID and statement number, and the
            // SQL for GetDataBySort is built from both.
            int nIdx = ADX8Dlg.nUtiwakeID - 1;
            int FStmtNo = ADX8Dlg.lstKUIT[nIdx].KUIT_STMT_No;
            string ItemNo = STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, FStmtNo);
            string Sql = UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[nIdx], ItemNo);

            lstData = F16T_BLL.GetDataBySort(Sql);

            if (!bSorting)
            {
                // Unlike the load path, this restores the saved window state before
                // InItWindowState runs.
                WindowState = ADX8Dlg.formWindowState;
                Common.InItWindowState(this);
            }

            //--- ファンクションバー(メニューを並び替え)
            InitFunctionbarMenu();

            //--- 対象行初期化
            nGrdRowIdx = 0;

            //--- データグリッド初期化
            InitDataGridView();

            //--- データ表示
            DataToView();


            //--合計金額
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            lblTotalSyoyoCin.Text = string.Format("{0:N0}", nTotalSyoyoCin);
            lblTotalSyoyoC.Text = string.Format("{0:N0}", nTotalSyoyoC);
            lblTotalSyoyoR.Text = string.Format("{0:N0}", nTotalSyoyoR);
            lblTotalReturn.Text = string.Format("{0:N0}", nTotalReturn);
            lblTotalOut.Text = string.Format("{0:N0}", nTotalOut);
            lblTotalTaisyoku.Text = string.Format("{0:N0}", nTotalTaisoyku);

            //Input Frame
            InitInputFrame();
            // As on load, the timer is disabled and stopped at the end.
            Dotimer.Enabled = false;
            Dotimer.Stop();
        }
        #endregion

        //======================== pnMainFrame Move when window is maximize and row height increase =======
        private void pnMainFrame_SizeChanged(object sender, EventArgs e)
        {
            // InputControls_SizeChange also calls this at its start, so it runs twice per resize.
            SetInputControlTitleFromGridSize();

            //Input Controls
            InputControls_SizeChange();
        }
    }
}
