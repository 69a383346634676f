/*
 * Lays out and resets the entry area under the F05T grid, and loads or reloads that grid's data. A
 * header grid copies its column widths from grdTWND. Text boxes, two combo boxes and a picture box
 * are then placed in two rows under it, following those column widths. The bR60301Format flag, set
 * when the form loads, picks between a seven-column layout and a six-column one and also picks the
 * combo data. Load and reload both fill lstData, rebuild the grid, show the totals and set up the
 * input frame, and pnMainFrame_SizeChanged repeats the layout on every resize.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using AccOpt8Main.ControlHelper;
using PelteTo;
namespace AccOpt8Main
{
    public partial class F05TWND : Form
    {
        /// <summary>
        /// Sizes the header grid and its columns so they line up with grdTWND's columns. It must
        /// run before the controls are placed, because every later Left and Width is taken from
        /// these InputColumn widths.
        /// </summary>
        private void SetInputControlTitleFromGridSize()
        {
            grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.Top = 0;
            grdInputControls.Left = grdTWND.Left;
            // Fits two rows that are each two font lines plus 3 px tall; with a 12 px font,
            // (12*2+3)*2 = 54 px in total.
            grdInputControls.Height = (ADX8Dlg.objSysFont.Height * 2 + 3) * 2;
            grdInputControls.Width = grdTWND.Width;
            // Splits the grid height evenly, so the header shows exactly two rows: 54 px gives two
            // 27 px rows.
            grdInputControls.RowTemplate.Height = grdInputControls.Height / 2;
            // The flagged layout uses seven input columns (0–6) and the other uses six (0–5).
            if (bR60301Format)
            {
                InputColumn0.Width = Column0.Width;
                InputColumn1.Width = Column1.Width;
                InputColumn2.Width = Column2.Width;
                InputColumn3.Width = Column3.Width;
                InputColumn4.Width = Column4.Width;
                InputColumn5.Width = Column5.Width;
                // The last column takes whatever width is left, so the columns fill the grid
                // exactly. For a 700 px grid whose first six columns total 610 px, InputColumn6
                // gets 90 px, and it gets a negative width if those columns are wider than the
                // grid.
                InputColumn6.Width = grdInputControls.Width -
                    (InputColumn0.Width + InputColumn1.Width + InputColumn2.Width +
                     InputColumn3.Width + InputColumn4.Width + InputColumn5.Width);
            }
            else
            {
                InputColumn0.Width = Column0.Width;
                InputColumn1.Width = Column1.Width;
                InputColumn2.Width = Column2.Width;
                InputColumn3.Width = Column3.Width;
                InputColumn4.Width = Column4.Width;
                InputColumn5.Width = grdInputControls.Width -
                    (InputColumn0.Width + InputColumn1.Width + InputColumn2.Width +
                     InputColumn3.Width + InputColumn4.Width);

            }
        }

        /// <summary>
        /// Binds both combo boxes to CBIT lists whose kind IDs come from IFMT_BLL. The IDs are kept
        /// in nCbxKindID and nCbxRelateID, and the control layout runs once binding is done.
        /// </summary>
        private void CreateInputControl()
        {
            List<CBIT> lstCBIT = null;
            List<CBIT> lstCBIT1 = null;

            // The two layouts read their combo IDs from different IFMT keys and column indexes.
            // Combo1's index is 4 in the flagged layout and 3 in the other.
            if (bR60301Format)
            {
                nCbxKindID = IFMT_BLL.GetComboIDByColumnIdx(2700, 1);
                lstCBIT = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxKindID);
                Combo0.DataSource = lstCBIT;
                // Each item shows CBIT_ListName, while SelectedValue returns its CBIT_ListNo.
                Combo0.DisplayMember = "CBIT_ListName";
                Combo0.ValueMember = "CBIT_ListNo";
                nCbxRelateID = IFMT_BLL.GetComboIDByColumnIdx(2700, 4);
                lstCBIT1 = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxRelateID);
                Combo1.DataSource = lstCBIT1;
                Combo1.DisplayMember = "CBIT_ListName";
                Combo1.ValueMember = "CBIT_ListNo";
            }
            else
            {
                nCbxKindID = IFMT_BLL.GetComboIDByColumnIdx(5, 1);
                lstCBIT = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxKindID);
                Combo0.DataSource = lstCBIT;
                Combo0.DisplayMember = "CBIT_ListName";
                Combo0.ValueMember = "CBIT_ListNo";
                nCbxRelateID = IFMT_BLL.GetComboIDByColumnIdx(5, 3);
                lstCBIT1 = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxRelateID);
                Combo1.DataSource = lstCBIT1;
                Combo1.DisplayMember = "CBIT_ListName";
                Combo1.ValueMember = "CBIT_ListNo";
            }
            // The layout runs after binding, because it reads Combo0.Height to size the picture
            // box and every label.
            InputControls_SizeChange();
        }


        /// <summary>
        /// Places each entry control under the header column or columns it belongs to. Each
        /// control's Left is taken from the Right of the control placed before it, so the order of
        /// these blocks matters.
        /// </summary>
        private void InputControls_SizeChange()
        {
            SetInputControlTitleFromGridSize();
            // SetInputControlTitleFromGridSize resets Left and Width from grdTWND first, so this 1
            // px shift and widening are applied once and do not build up on repeated resizes.
            grdInputControls.Left = grdInputControls.Left - 1;
            grdInputControls.Width = grdInputControls.Width + 1;
            grdInputControls.BringToFront();

            // The panel holds the two-row header plus two rows of combo-box height, with 2 px to
            // spare.
            pnInputFrame.Height = Combo0.Height * 2 + grdInputControls.Height + 2;


            ptbxHoka.Left = grdInputControls.Left;
            ptbxHoka.Top = grdInputControls.Bottom;
            ptbxHoka.Width = InputColumn0.Width;

            Combo0.Left = ptbxHoka.Right + 1;
            Combo0.Top = grdInputControls.Bottom;
            Combo0.Width = InputColumn1.Width + 1;
            // This method also runs on every resize, so each event handler is removed before it is
            // added again and fires only once.
            Combo0.GotFocus -= Cbx_GotFocus;
            Combo0.GotFocus += Cbx_GotFocus;
            Combo0.FlatStyle = FlatStyle.Flat;
            // The picture box takes the combo box's height, and every label below is 2 px taller
            // than it. Row two starts at ptbxHoka.Bottom, so this height must be set before the
            // rows are placed.
            ptbxHoka.Height = Combo0.Height;

            if (bR60301Format)
            {//2024/3/1以降のインボイス対応
                // Flagged layout, row one: Combo0 sits under column 1, imText3 under column 2,
                // imText0 across columns 3–5 and Combo1 under column 6.
                labelImText3.Top = grdInputControls.Bottom - 1;
                labelImText3.Left = Combo0.Right - 1;
                labelImText3.Height = ptbxHoka.Height + 2;
                labelImText3.Width = InputColumn2.Width + 1;

                // Each text box is centred vertically inside its frame label. With a 23 px label
                // and a 19 px box, the box sits 2 px below the label's top, is inset 2 px from its
                // left and is 5 px narrower.
                imText3.Top = labelImText3.Top + (labelImText3.Height - imText3.Height) / 2;
                imText3.Left = labelImText3.Left + 2;
                imText3.Width = labelImText3.Width - 5;
                imText3.KeyDown -= txt_KeyDown;
                imText3.KeyDown += txt_KeyDown;
                imText3.GotFocus -= Combo_GotFocus;
                imText3.GotFocus += Combo_GotFocus;


                labelImText0.Top = grdInputControls.Bottom - 1;
                // Each label starts 1 px before the previous label's Right, so neighbouring
                // borders overlap instead of doubling.
                labelImText0.Left = labelImText3.Right - 1;
                labelImText0.Height = ptbxHoka.Height + 2;
                labelImText0.Width = InputColumn3.Width + InputColumn4.Width + InputColumn5.Width + 1;

                imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;
                imText0.Left = labelImText0.Left + 2;
                imText0.Width = labelImText0.Width - 5;
                imText0.KeyDown -= txt_KeyDown;
                imText0.KeyDown += txt_KeyDown;
                imText0.GotFocus -= Combo_GotFocus;
                imText0.GotFocus += Combo_GotFocus;

                Combo1.Left = labelImText0.Right;
                Combo1.Top = grdInputControls.Bottom;
                Combo1.Width = InputColumn6.Width;
                // DropDownList lets the user pick only listed items and blocks free text.
                Combo1.DropDownStyle = ComboBoxStyle.DropDownList;
                Combo1.GotFocus -= Cbx_GotFocus;
                Combo1.GotFocus += Cbx_GotFocus;
                Combo1.FlatStyle = FlatStyle.Flat;

                // Flagged layout, row two: imText1 spans columns 0–2, then cTxtMoney, cTxtInterest
                // and fTxtRate take columns 3, 4 and 5, and imText2 takes column 6.
                labelImText1.Top = ptbxHoka.Bottom;
                labelImText1.Left = grdInputControls.Left;
                labelImText1.Height = ptbxHoka.Height + 2;
                labelImText1.Width = InputColumn0.Width + InputColumn1.Width + InputColumn2.Width + 2;

                imText1.Top = labelImText1.Top + (labelImText1.Height - imText1.Height) / 2;
                imText1.Left = labelImText1.Left + 2;
                imText1.Width = labelImText1.Width - 5;
                imText1.KeyDown -= txt_KeyDown;
                imText1.KeyDown += txt_KeyDown;
                imText1.GotFocus -= Combo_GotFocus;
                imText1.GotFocus += Combo_GotFocus;


                labelcTxtMoney.Top = ptbxHoka.Bottom;
                labelcTxtMoney.Left = labelImText1.Right - 1;
                labelcTxtMoney.Height = ptbxHoka.Height + 2;
                labelcTxtMoney.Width = InputColumn3.Width;

                cTxtMoney.Left = labelcTxtMoney.Left + 2;
                cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
                cTxtMoney.Width = labelcTxtMoney.Width - 5;
                cTxtMoney.KeyDown -= txt_KeyDown;
                cTxtMoney.KeyDown += txt_KeyDown;
                cTxtMoney.GotFocus -= Combo_GotFocus;
                cTxtMoney.GotFocus += Combo_GotFocus;


                labelTxtInterest.Top = ptbxHoka.Bottom;
                labelTxtInterest.Left = labelcTxtMoney.Right - 1;
                labelTxtInterest.Height = ptbxHoka.Height + 2;
                labelTxtInterest.Width = InputColumn4.Width + 1;

                cTxtInterest.Left = labelTxtInterest.Left + 2;
                cTxtInterest.Top = labelTxtInterest.Top + (labelTxtInterest.Height - cTxtInterest.Height) / 2;
                cTxtInterest.Width = labelTxtInterest.Width - 5;
                cTxtInterest.KeyDown -= txt_KeyDown;
                cTxtInterest.KeyDown += txt_KeyDown;
                cTxtInterest.GotFocus -= Combo_GotFocus;
                cTxtInterest.GotFocus += Combo_GotFocus;


                labelTxtRate.Top = ptbxHoka.Bottom;
                labelTxtRate.Left = labelTxtInterest.Right - 1;
                labelTxtRate.Height = ptbxHoka.Height + 2;
                labelTxtRate.Width = InputColumn5.Width + 2;


                fTxtRate.Left = labelTxtRate.Left + 2;
                fTxtRate.Top = labelTxtRate.Top + (labelTxtRate.Height - fTxtRate.Height) / 2;
                fTxtRate.Width = labelTxtRate.Width - 5;
                fTxtRate.KeyDown -= txt_KeyDown;
                fTxtRate.KeyDown += txt_KeyDown;
                fTxtRate.GotFocus -= Combo_GotFocus;
                fTxtRate.GotFocus += Combo_GotFocus;


                labelImText2.Top = ptbxHoka.Bottom;
                labelImText2.Left = labelTxtRate.Right - 1;
                labelImText2.Height = ptbxHoka.Height + 2;
                labelImText2.Width = InputColumn6.Width;

                imText2.Left = labelImText2.Left + 2;
                imText2.Top = labelImText2.Top + (labelImText2.Height - imText2.Height) / 2;
                imText2.Width = labelImText2.Width - 5;
                imText2.KeyDown -= txt_KeyDown;
                imText2.KeyDown += txt_KeyDown;
                imText2.GotFocus -= Combo_GotFocus;
                imText2.GotFocus += Combo_GotFocus;
            }
            else
            {
                // Unflagged layout, row one: Combo0 sits under column 1, imText0 across columns
                // 2–3, Combo1 under column 4 and imText1 under column 5. imText3 and labelImText3
                // are not positioned here.
                labelImText0.Top = grdInputControls.Bottom - 1;
                labelImText0.Left = Combo0.Right - 1;
                labelImText0.Height = ptbxHoka.Height + 2;
                labelImText0.Width = InputColumn2.Width + InputColumn3.Width + 1;

                imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;
                imText0.Left = labelImText0.Left + 2;
                imText0.Width = labelImText0.Width - 5;
                imText0.KeyDown -= txt_KeyDown;
                imText0.KeyDown += txt_KeyDown;
                imText0.GotFocus -= Combo_GotFocus;
                imText0.GotFocus += Combo_GotFocus;

                Combo1.Left = labelImText0.Right;
                Combo1.Top = grdInputControls.Bottom;
                Combo1.Width = InputColumn4.Width;
                Combo1.DropDownStyle = ComboBoxStyle.DropDownList;
                Combo1.GotFocus -= Cbx_GotFocus;
                Combo1.GotFocus += Cbx_GotFocus;
                Combo1.FlatStyle = FlatStyle.Flat;

                labelImText1.Top = grdInputControls.Bottom - 1;
                labelImText1.Left = Combo1.Right - 1;
                labelImText1.Height = ptbxHoka.Height + 2;
                labelImText1.Width = InputColumn5.Width;

                imText1.Top = labelImText1.Top + (labelImText1.Height - imText1.Height) / 2;
                imText1.Left = labelImText1.Left + 2;
                imText1.Width = labelImText1.Width - 5;
                imText1.KeyDown -= txt_KeyDown;
                imText1.KeyDown += txt_KeyDown;
                imText1.GotFocus -= Combo_GotFocus;
                imText1.GotFocus += Combo_GotFocus;


                labelcTxtMoney.Top = ptbxHoka.Bottom;
                // Row two starts 2 px left of the grid and is 4 px wider than columns 0–1.
                // cTxtInterest, fTxtRate and imText2 then follow under columns 2, 3 and 4–5.
                labelcTxtMoney.Left = grdInputControls.Left - 2;
                labelcTxtMoney.Height = ptbxHoka.Height + 2;
                labelcTxtMoney.Width = InputColumn0.Width + InputColumn1.Width + 4;


                cTxtMoney.Left = labelcTxtMoney.Left + 2;
                cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
                cTxtMoney.Width = labelcTxtMoney.Width - 5;
                cTxtMoney.KeyDown -= txt_KeyDown;
                cTxtMoney.KeyDown += txt_KeyDown;
                cTxtMoney.GotFocus -= Combo_GotFocus;
                cTxtMoney.GotFocus += Combo_GotFocus;

                labelTxtInterest.Top = ptbxHoka.Bottom;
                labelTxtInterest.Left = labelcTxtMoney.Right - 1;
                labelTxtInterest.Height = ptbxHoka.Height + 2;
                labelTxtInterest.Width = InputColumn2.Width + 1;

                cTxtInterest.Left = labelTxtInterest.Left + 2;
                cTxtInterest.Top = labelTxtInterest.Top + (labelTxtInterest.Height - cTxtInterest.Height) / 2;
                cTxtInterest.Width = labelTxtInterest.Width - 5;
                cTxtInterest.KeyDown -= txt_KeyDown;
                cTxtInterest.KeyDown += txt_KeyDown;
                cTxtInterest.GotFocus -= Combo_GotFocus;
                cTxtInterest.GotFocus += Combo_GotFocus;


                labelTxtRate.Top = ptbxHoka.Bottom;
                labelTxtRate.Left = labelTxtInterest.Right - 1;
                labelTxtRate.Height = ptbxHoka.Height + 2;
                labelTxtRate.Width = InputColumn3.Width + 1;


                fTxtRate.Left = labelTxtRate.Left + 2;
                fTxtRate.Top = labelTxtRate.Top + (labelTxtRate.Height - fTxtRate.Height) / 2;
                fTxtRate.Width = labelTxtRate.Width - 5;
                fTxtRate.KeyDown -= txt_KeyDown;
                fTxtRate.KeyDown += txt_KeyDown;
                fTxtRate.GotFocus -= Combo_GotFocus;
                fTxtRate.GotFocus += Combo_GotFocus;


                labelImText2.Top = ptbxHoka.Bottom;
                labelImText2.Left = labelTxtRate.Right - 1;
                labelImText2.Height = ptbxHoka.Height + 2;
                labelImText2.Width = InputColumn4.Width + InputColumn5.Width;

                imText2.Left = labelImText2.Left + 2;
                imText2.Top = labelImText2.Top + (labelImText2.Height - imText2.Height) / 2;
                imText2.Width = labelImText2.Width - 5;
                imText2.KeyDown -= txt_KeyDown;
                imText2.KeyDown += txt_KeyDown;
                imText2.GotFocus -= Combo_GotFocus;
                imText2.GotFocus += Combo_GotFocus;
            }
            // Stacks the input frame directly above the totals group box and the function bar at
            // the bottom of pnMainFrame. It uses the pnInputFrame.Height set above, so it must
            // stay after that line.
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - pnFunctionBarDisp.Height;
        }
        /// <summary>
        /// Clears the entry row for a new record. Both combo boxes must hold at least one item,
        /// because setting SelectedIndex to 0 on an empty ComboBox throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void InitInputData()
        {
            ptbxHoka.Image = null;
            Combo0.Focus();
            Combo0.SelectedIndex = 0;
            imText3.Text = null;
            imText0.Text = null;
            Combo1.SelectedIndex = 0;
            imText1.Text = null;
            cTxtMoney.Text = null;
            cTxtInterest.Text = null;
            // The rate starts as the formatted zero "0.000", not empty like the other fields.
            fTxtRate.Text = "0.000";
            imText2.Text = null;
        }

        /// <summary>
        /// Runs on first display. The layout flag, the data and the totals are set before the grid,
        /// the totals labels and the input frame are built from them.
        /// </summary>
        private void TWND_FormLoading(object sender, EventArgs e)
        {
            // The layout methods branch on this flag, so it is set first. It is true when the
            // period-end value is at or above the threshold.
            bR60301Format = KDATDB.KDAT_DATT_DatAtEnd >= 20240301 ? true : false;

            // nUtiwakeID counts from 1, so ID 3 reads lstKUIT[2].
            this.Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
            nTotalMoney = 0;
            nTotalInterest = 0;
            // ID 5 loads through GetData, and every other ID loads by table name "F05T".
            if (ADX8Dlg.nUtiwakeID != 5)
            {
                lstData = F05T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F05T");
            }
            else
            {
                lstData = F05T_BLL.GetData(ADX8Dlg.nKDATNo, 5);
            }
            //ウィンドウサイズの初期化
            if (!bSorting)
            {
                // While a sort is in progress, the window state is left alone, so re-sorting does
                // not resize the window.
                Common.InItWindowState(this);
            }
            // Leaves a 10 px margin between the main panel and the form's outer height.
            pnMainFrame.Height = this.Height - 10;

            InitFunctionbarMenu();

            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();
            // N0 shows the total with group separators and no decimals, so 1234567 becomes
            // "1,234,567" under a culture that uses commas.
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            lblTotalInterest.Text = string.Format("{0:N0}", nTotalInterest);
            InitInputFrame();
            // The timer ends up stopped after every load.
            Dotimer.Enabled = false;
            Dotimer.Stop();
        }

        /// <summary>
        /// When the F11 button shows its restore caption, this switches the caption back to the
        /// sort caption and saves the current row order. On any other caption it does nothing.
        /// </summary>
        private void SortResetCheck()
        {
            if (btnF11Disp.Text == "元に戻す")
            {
                btnF11Disp.Text = "並べ替え";
                RecordSeqUpdate();
            }
        }

        /// <summary>
        /// Saves the order of the in-memory list by deleting this breakdown's rows and re-inserting
        /// every item. An empty list leaves no rows behind.
        /// </summary>
        private void RecordSeqUpdate()
        {
            List<F05T> lstData = this.lstData;
            int utiwakeIdx = ADX8Dlg.nUtiwakeID - 1;
            // The table name, KDAT number and breakdown ID all come from the current lstKUIT
            // entry, so the delete covers only that breakdown's rows.
            F05T_BLL.DeleteData(ADX8Dlg.lstKUIT[utiwakeIdx].KUIT_TableName, ADX8Dlg.lstKUIT[utiwakeIdx].KUIT_KDAT_No, ADX8Dlg.lstKUIT[utiwakeIdx].KUIT_UtiwakeID);

            for (int i = 0; i < lstData.Count; i++)
            {
                // Line numbers are renumbered in steps of 100, so three items get 100, 200 and 300
                // in list order.
                lstData[i].F05T_LineNo = (i + 1) * 100;
                F05T_BLL.InsertData(lstData[i]);
            }
        }

        /// <summary>
        /// 指定したデータをもとに画面を再表示する
        /// </summary>
        private void TWND_ReLoad()
        {
            // Repeats the load sequence, but fetches rows in the saved sort order through
            // generated SQL. bR60301Format is not recomputed here, so the layout keeps the value
            // set at load.
            this.Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
            this.nTotalMoney = this.nTotalInterest = 0;
            int KUIT_idx = ADX8Dlg.nUtiwakeID - 1;
            int n = ADX8Dlg.lstKUIT[KUIT_idx].KUIT_STMT_No;
            // Looks up which field to sort by from the breakdown's edit ID and its STMT number.
            // MakeSQL_Sort then builds the query from that field.
            string stmtSortNo = STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[KUIT_idx].KUIT_EditID, n);
            string strSql = UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[KUIT_idx], stmtSortNo);
            this.lstData = F05T_BLL.GetDataBySort(strSql);
            if (!bSorting)
            {
                //ウィンドウサイズの初期化
                this.WindowState = ADX8Dlg.formWindowState;
                // The saved window state is applied before InItWindowState, and both are skipped
                // while sorting.
                Common.InItWindowState(this);
            }
            InitFunctionbarMenu();
            this.nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();
            lblTotalInterest.Text = string.Format("{0:N0}", this.nTotalInterest);
            lblTotalMoney.Text = string.Format("{0:N0}", this.nTotalMoney);
            InitInputFrame();
            Dotimer.Enabled = false;
            Dotimer.Stop();
        }

        /// <summary>
        /// Lays the entry controls out again whenever the main panel resizes, keeping them aligned
        /// with the grid columns.
        /// </summary>
        private void pnMainFrame_SizeChanged(object sender, EventArgs e)
        {
            InputControls_SizeChange();
            // The last-index image is moved only while the input frame is showing.
            if (pnInputFrame.Visible)
            {
                //LastIndexImageを移動
                DrawLastIndexImage();
            }
        }
    }
}
