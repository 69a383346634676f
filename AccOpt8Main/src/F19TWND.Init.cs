/*
 * Sets up and lays out the data-entry strip of the F19TWND form and loads its records. Loading
 * (TWND_FormLoading) or reloading in sorted order (TWND_ReLoad) fills lstData and rebuilds the
 * grid. CreateInputControl binds the combo and calls InputControls_SizeChange, which sizes the
 * header grid grdInputControls to match grdTWND and places two rows of edit controls under it,
 * column by column. The shared flag bR60301Format, set on load, picks which of two layouts and
 * which combo source is used. Resizing the main panel re-runs the layout, and RecordSeqUpdate
 * rewrites the stored rows in list order.
 */
using AccOpt8BLL;
using AccOpt8DAL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AccOpt8Main
{
    public partial class F19TWND : Form
    {
        /// <summary>
        /// Makes grdInputControls a two-row header strip that lines up with grdTWND: it has the
        /// same left edge and width, copies columns 0–4 from grdTWND, and gives column 5 whatever
        /// width is left. Each row is half the grid height, which is twice the font height plus 3,
        /// doubled; with a 12-pixel font that is (12*2+3)*2 = 54, giving rows of 27.
        /// </summary>
        private void SetInputControlTitleFromGridSize()
        {
            grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.Top = 0;
            grdInputControls.Left = grdTWND.Left;
            grdInputControls.Height = (ADX8Dlg.objSysFont.Height * 2 + 3) * 2;
            grdInputControls.Width = grdTWND.Width;
            grdInputControls.RowTemplate.Height = grdInputControls.Height / 2;
            grdInputControls.Columns[0].Width = grdTWND.Columns[0].Width;
            grdInputControls.Columns[1].Width = grdTWND.Columns[1].Width;
            grdInputControls.Columns[2].Width = grdTWND.Columns[2].Width;
            grdInputControls.Columns[3].Width = grdTWND.Columns[3].Width;
            grdInputControls.Columns[4].Width = grdTWND.Columns[4].Width;
            // The last column absorbs the remainder so the strip ends flush: a width of 800 with
            // columns of 100, 120, 100, 100 and 150 leaves 230 for column 5.
            grdInputControls.Columns[5].Width = grdInputControls.Width - grdInputControls.Columns[0].Width - grdInputControls.Columns[1].Width - grdInputControls.Columns[2].Width - grdInputControls.Columns[3].Width - grdInputControls.Columns[4].Width;
        }

        /// <summary>
        /// Fills Combo0 from CBIT_BLL for the current nKDATNo and the combo kind found for the
        /// layout, shows CBIT_ListName, keeps CBIT_ListNo as the value, then lays out the input
        /// controls.
        /// </summary>
        private void CreateInputControl()
        {
            if (bR60301Format)
            {
                // The combo kind comes from column 1 of layout 4100 in the newer format and of
                // layout 19 otherwise.
                nCbxKindID = IFMT_BLL.GetComboIDByColumnIdx(4100, 1);
            }
            else
            {
                nCbxKindID = IFMT_BLL.GetComboIDByColumnIdx(19, 1);
            }
            Combo0.DataSource = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxKindID);
            Combo0.DisplayMember = "CBIT_ListName";
            Combo0.ValueMember = "CBIT_ListNo";
            InputControls_SizeChange();
        }

        /// <summary>
        /// Lays out two rows of input controls below the header strip. Each edit sits inside a
        /// label used as a frame. Each label starts one pixel left of the previous label's right
        /// edge, so their borders overlap. The edit is inset 2 pixels, is 5 pixels narrower and is
        /// centred vertically, so a 25-pixel label holding a 19-pixel edit puts the edit 3 pixels
        /// down.
        /// </summary>
        private void InputControls_SizeChange()
        {
            SetInputControlTitleFromGridSize();
            // Handlers are removed before the blocks below attach them again; without this each
            // resize would add another copy, and txt_KeyDown, Combo_GotFocus or Cbx_GotFocus would
            // run several times per event.
            DetachInputHandlers();
            // The one-pixel nudge does not build up over repeated calls because
            // SetInputControlTitleFromGridSize has just reset Left and Width from grdTWND.
            grdInputControls.Left--;
            grdInputControls.Width++;
            grdInputControls.BringToFront();
            // The frame holds the header strip plus two rows of Combo0's height and 2 spare
            // pixels.
            pnInputFrame.Height = Combo0.Height * 2 + grdInputControls.Height + 2;
            // In this layout Combo0 covers only column 0 and imText3 takes column 1 of the first
            // row; in the other layout Combo0 spans columns 0 and 1 and imText3 is not positioned.
            if (bR60301Format)
            {
                Combo0.Left = grdInputControls.Left - 1;
                Combo0.Top = grdInputControls.Bottom;
                Combo0.Width = grdInputControls.Columns[0].Width + 2;
                Combo0.FlatStyle = FlatStyle.Flat;
                Combo0.GotFocus += Cbx_GotFocus;
                Combo0.Height = Combo0.Height;
                labelImText3.Top = grdInputControls.Bottom - 1;
                labelImText3.Left = Combo0.Right;
                labelImText3.Height = Combo0.Height + 2;
                labelImText3.Width = grdInputControls.Columns[1].Width + 1;
                imText3.Top = labelImText3.Top + (labelImText3.Height - imText0.Height) / 2;
                imText3.Left = labelImText3.Left + 2;
                imText3.Width = labelImText3.Width - 5;
                imText3.KeyDown += txt_KeyDown;
                imText3.GotFocus += Combo_GotFocus;
                labelimText0.Top = grdInputControls.Bottom - 1;
                labelimText0.Left = labelImText3.Right - 1;
                labelimText0.Height = Combo0.Height + 2;
                labelimText0.Width = grdInputControls.Columns[2].Width + grdInputControls.Columns[3].Width + 1;
                imText0.Top = labelimText0.Top + (labelimText0.Height - imText0.Height) / 2;
                imText0.Left = labelimText0.Left + 2;
                imText0.Width = labelimText0.Width - 5;
                imText0.KeyDown += txt_KeyDown;
                imText0.GotFocus += Combo_GotFocus;
                labelimText1.Top = grdInputControls.Bottom - 1;
                labelimText1.Left = labelimText0.Right - 1;
                labelimText1.Height = Combo0.Height + 2;
                labelimText1.Width = grdInputControls.Columns[4].Width + grdInputControls.Columns[5].Width + 1;
                imText1.Top = labelimText1.Top + (labelimText1.Height - imText1.Height) / 2;
                imText1.Left = labelimText1.Left + 2;
                imText1.Width = labelimText1.Width - 5;
                imText1.KeyDown += txt_KeyDown;
                imText1.GotFocus += Combo_GotFocus;
                // Second row: the four masked edits take columns 0 to 3, cTxtMoney takes column 4
                // and imText2 column 5, all with their tops at Combo0's bottom.
                lableMskTxtKStart.Top = Combo0.Bottom;
                lableMskTxtKStart.Left = grdInputControls.Left - 1;
                lableMskTxtKStart.Height = Combo0.Height + 2;
                lableMskTxtKStart.Width = grdInputControls.Columns[0].Width + 3;
                imMask0.Top = lableMskTxtKStart.Top + (lableMskTxtKStart.Height - imMask0.Height) / 2;
                imMask0.Left = lableMskTxtKStart.Left + 2;
                imMask0.Width = lableMskTxtKStart.Width - 5;
                imMask0.KeyDown += txt_KeyDown;
                imMask0.GotFocus += Combo_GotFocus;
                // The mask depends on ADX8Dlg.bWareki. With MaskedTextBox, "9999\/99" takes up to
                // four digits, a literal slash and two digits, while the other form begins with a
                // required character of any kind.
                if (ADX8Dlg.bWareki)
                {
                    imMask0.Mask = "&.99\\/99";
                }
                else
                {
                    imMask0.Mask = "9999\\/99";
                }
                lableMskTxtKEnd.Top = Combo0.Bottom;
                lableMskTxtKEnd.Left = lableMskTxtKStart.Right - 1;
                lableMskTxtKEnd.Height = Combo0.Height + 2;
                lableMskTxtKEnd.Width = grdInputControls.Columns[1].Width + 1;
                imMask1.Top = lableMskTxtKEnd.Top + (lableMskTxtKEnd.Height - imMask1.Height) / 2;
                imMask1.Left = lableMskTxtKEnd.Left + 2;
                imMask1.Width = lableMskTxtKEnd.Width - 5;
                imMask1.KeyDown += txt_KeyDown;
                imMask1.GotFocus += Combo_GotFocus;
                if (ADX8Dlg.bWareki)
                {
                    imMask1.Mask = "&.99\\/99";
                }
                else
                {
                    imMask1.Mask = "9999\\/99";
                }
                lableMskTxtPStart.Top = Combo0.Bottom;
                lableMskTxtPStart.Left = lableMskTxtKEnd.Right - 1;
                lableMskTxtPStart.Height = Combo0.Height + 2;
                lableMskTxtPStart.Width = grdInputControls.Columns[2].Width + 1;
                imMask2.Top = lableMskTxtPStart.Top + (lableMskTxtPStart.Height - imMask2.Height) / 2;
                imMask2.Left = lableMskTxtPStart.Left + 2;
                imMask2.Width = lableMskTxtPStart.Width - 5;
                imMask2.KeyDown += txt_KeyDown;
                imMask2.GotFocus += Combo_GotFocus;
                if (ADX8Dlg.bWareki)
                {
                    imMask2.Mask = "&.99\\/99";
                }
                else
                {
                    imMask2.Mask = "9999\\/99";
                }
                lableMskTxtPEnd.Top = Combo0.Bottom;
                lableMskTxtPEnd.Left = lableMskTxtPStart.Right - 1;
                lableMskTxtPEnd.Height = Combo0.Height + 2;
                lableMskTxtPEnd.Width = grdInputControls.Columns[3].Width + 1;
                imMask3.Top = lableMskTxtPEnd.Top + (lableMskTxtPEnd.Height - imMask3.Height) / 2;
                imMask3.Left = lableMskTxtPEnd.Left + 2;
                imMask3.Width = lableMskTxtPEnd.Width - 5;
                imMask3.KeyDown += txt_KeyDown;
                imMask3.GotFocus += Combo_GotFocus;
                if (ADX8Dlg.bWareki)
                {
                    imMask3.Mask = "&.99\\/99";
                }
                else
                {
                    imMask3.Mask = "9999\\/99";
                }
                labelcTxtMoney.Top = Combo0.Bottom;
                labelcTxtMoney.Left = lableMskTxtPEnd.Right - 1;
                labelcTxtMoney.Height = Combo0.Height + 2;
                labelcTxtMoney.Width = grdInputControls.Columns[4].Width + 1;
                cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
                cTxtMoney.Left = labelcTxtMoney.Left + 2;
                cTxtMoney.Width = labelcTxtMoney.Width - 5;
                cTxtMoney.KeyDown += txt_KeyDown;
                cTxtMoney.GotFocus += Combo_GotFocus;
                labelimText2.Top = Combo0.Bottom;
                labelimText2.Left = labelcTxtMoney.Right - 1;
                labelimText2.Height = Combo0.Height + 2;
                labelimText2.Width = grdInputControls.Columns[5].Width + 1;
                imText2.Top = labelimText2.Top + (labelimText2.Height - imText2.Height) / 2;
                imText2.Left = labelimText2.Left + 2;
                imText2.Width = labelimText2.Width - 5;
                imText2.KeyDown += txt_KeyDown;
                imText2.GotFocus += Combo_GotFocus;
            }
            else
            {
                // Same two rows as above, except that Combo0 spans columns 0 and 1 and the
                // first-row text boxes start at Combo0's right edge.
                Combo0.Left = grdInputControls.Left - 1;
                Combo0.Top = grdInputControls.Bottom;
                Combo0.Width = grdInputControls.Columns[0].Width + grdInputControls.Columns[1].Width + 2;
                Combo0.FlatStyle = FlatStyle.Flat;
                Combo0.GotFocus += Cbx_GotFocus;
                Combo0.Height = Combo0.Height;
                labelimText0.Top = grdInputControls.Bottom - 1;
                labelimText0.Left = Combo0.Right;
                labelimText0.Height = Combo0.Height + 2;
                labelimText0.Width = grdInputControls.Columns[2].Width + grdInputControls.Columns[3].Width + 1;
                imText0.Top = labelimText0.Top + (labelimText0.Height - imText0.Height) / 2;
                imText0.Left = labelimText0.Left + 2;
                imText0.Width = labelimText0.Width - 5;
                imText0.KeyDown += txt_KeyDown;
                imText0.GotFocus += Combo_GotFocus;
                labelimText1.Top = grdInputControls.Bottom - 1;
                labelimText1.Left = labelimText0.Right - 1;
                labelimText1.Height = Combo0.Height + 2;
                labelimText1.Width = grdInputControls.Columns[4].Width + grdInputControls.Columns[5].Width + 1;
                imText1.Top = labelimText1.Top + (labelimText1.Height - imText1.Height) / 2;
                imText1.Left = labelimText1.Left + 2;
                imText1.Width = labelimText1.Width - 5;
                imText1.KeyDown += txt_KeyDown;
                imText1.GotFocus += Combo_GotFocus;
                lableMskTxtKStart.Top = Combo0.Bottom;
                lableMskTxtKStart.Left = grdInputControls.Left - 1;
                lableMskTxtKStart.Height = Combo0.Height + 2;
                // Here the first mask label is 1 pixel wider than column 0 and the second is 3
                // wider, the reverse of the other layout.
                lableMskTxtKStart.Width = grdInputControls.Columns[0].Width + 1;
                imMask0.Top = lableMskTxtKStart.Top + (lableMskTxtKStart.Height - imMask0.Height) / 2;
                imMask0.Left = lableMskTxtKStart.Left + 2;
                imMask0.Width = lableMskTxtKStart.Width - 5;
                imMask0.KeyDown += txt_KeyDown;
                imMask0.GotFocus += Combo_GotFocus;
                if (ADX8Dlg.bWareki)
                {
                    imMask0.Mask = "&.99\\/99";
                }
                else
                {
                    imMask0.Mask = "9999\\/99";
                }
                lableMskTxtKEnd.Top = Combo0.Bottom;
                lableMskTxtKEnd.Left = lableMskTxtKStart.Right - 1;
                lableMskTxtKEnd.Height = Combo0.Height + 2;
                lableMskTxtKEnd.Width = grdInputControls.Columns[1].Width + 3;
                imMask1.Top = lableMskTxtKEnd.Top + (lableMskTxtKEnd.Height - imMask1.Height) / 2;
                imMask1.Left = lableMskTxtKEnd.Left + 2;
                imMask1.Width = lableMskTxtKEnd.Width - 5;
                imMask1.KeyDown += txt_KeyDown;
                imMask1.GotFocus += Combo_GotFocus;
                if (ADX8Dlg.bWareki)
                {
                    imMask1.Mask = "&.99\\/99";
                }
                else
                {
                    imMask1.Mask = "9999\\/99";
                }
                lableMskTxtPStart.Top = Combo0.Bottom;
                lableMskTxtPStart.Left = lableMskTxtKEnd.Right - 1;
                lableMskTxtPStart.Height = Combo0.Height + 2;
                lableMskTxtPStart.Width = grdInputControls.Columns[2].Width + 1;
                imMask2.Top = lableMskTxtPStart.Top + (lableMskTxtPStart.Height - imMask2.Height) / 2;
                imMask2.Left = lableMskTxtPStart.Left + 2;
                imMask2.Width = lableMskTxtPStart.Width - 5;
                imMask2.KeyDown += txt_KeyDown;
                imMask2.GotFocus += Combo_GotFocus;
                if (ADX8Dlg.bWareki)
                {
                    imMask2.Mask = "&.99\\/99";
                }
                else
                {
                    imMask2.Mask = "9999\\/99";
                }
                lableMskTxtPEnd.Top = Combo0.Bottom;
                lableMskTxtPEnd.Left = lableMskTxtPStart.Right - 1;
                lableMskTxtPEnd.Height = Combo0.Height + 2;
                lableMskTxtPEnd.Width = grdInputControls.Columns[3].Width + 1;
                imMask3.Top = lableMskTxtPEnd.Top + (lableMskTxtPEnd.Height - imMask3.Height) / 2;
                imMask3.Left = lableMskTxtPEnd.Left + 2;
                imMask3.Width = lableMskTxtPEnd.Width - 5;
                imMask3.KeyDown += txt_KeyDown;
                imMask3.GotFocus += Combo_GotFocus;
                if (ADX8Dlg.bWareki)
                {
                    imMask3.Mask = "&.99\\/99";
                }
                else
                {
                    imMask3.Mask = "9999\\/99";
                }
                labelcTxtMoney.Top = Combo0.Bottom;
                labelcTxtMoney.Left = lableMskTxtPEnd.Right - 1;
                labelcTxtMoney.Height = Combo0.Height + 2;
                labelcTxtMoney.Width = grdInputControls.Columns[4].Width + 1;
                cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
                cTxtMoney.Left = labelcTxtMoney.Left + 2;
                cTxtMoney.Width = labelcTxtMoney.Width - 5;
                cTxtMoney.KeyDown += txt_KeyDown;
                cTxtMoney.GotFocus += Combo_GotFocus;
                labelimText2.Top = Combo0.Bottom;
                labelimText2.Left = labelcTxtMoney.Right - 1;
                labelimText2.Height = Combo0.Height + 2;
                labelimText2.Width = grdInputControls.Columns[5].Width + 1;
                imText2.Top = labelimText2.Top + (labelimText2.Height - imText2.Height) / 2;
                imText2.Left = labelimText2.Left + 2;
                imText2.Width = labelimText2.Width - 5;
                imText2.KeyDown += txt_KeyDown;
                imText2.GotFocus += Combo_GotFocus;
            }
            // Places the input frame above the total box and the function bar at the bottom of
            // pnMainFrame, so it has to run after pnInputFrame.Height is set.
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - pnFunctionBarDisp.Height;
        }

        /// <summary>
        /// Removes the key and focus handlers that the layout attaches, so each is attached once.
        /// </summary>
        private void DetachInputHandlers()
        {
            Combo0.GotFocus -= Cbx_GotFocus;
            // Removing a handler that is not attached has no effect, so this also works on the
            // first layout pass.
            foreach (Control c in new Control[] { imText3, imText0, imText1, imMask0, imMask1, imMask2, imMask3, cTxtMoney, imText2 })
            {
                c.KeyDown -= txt_KeyDown;
                c.GotFocus -= Combo_GotFocus;
            }
        }

        /// <summary>
        /// Resets the input row to defaults: focus and the first item on Combo0, empty text boxes,
        /// and today's date in all four masked edits. Setting SelectedIndex to 0 throws
        /// ArgumentOutOfRangeException if Combo0 has no items.
        /// </summary>
        private void InitInputData()
        {
            Combo0.Focus();
            Combo0.SelectedIndex = 0;
            imText3.Text = null;
            imText0.Text = null;
            imText1.Text = null;
            // Today's date is formatted as yyyyMMdd with the invariant culture, so the digits do
            // not depend on the user's calendar. It is then passed through
            // Common.ConvertToDateTime with the EDateTypeSura style and a slash separator.
            imMask0.Text = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
            imMask1.Text = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
            imMask2.Text = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
            imMask3.Text = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
            cTxtMoney.Text = null;
            imText2.Text = null;
        }

        /// <summary>
        /// Form load path: sets the layout flag and the title, loads lstData, then rebuilds the
        /// grid, total and input frame in that order, and leaves Dotimer stopped.
        /// </summary>
        private void TWND_FormLoading(object sender, EventArgs e)
        {
            // CreateInputControl and InputControls_SizeChange both read this flag, so it has to be
            // set before they run; it is true when KDAT_DATT_DatAtEnd reaches the value in the
            // comparison.
            bR60301Format = AccOpt8DAL.KDATDB.KDAT_DATT_DatAtEnd >= 20240301;
            // lstKUIT is indexed from 0 while nUtiwakeID counts from 1, so ID 19 reads entry 18.
            Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
            nTotalMoney = 0m;
            pnMonthCalendar.Visible = false;
            // ID 19 loads through GetData; other IDs load F19T rows through GetDataByTableName,
            // with the table name given explicitly.
            if (ADX8Dlg.nUtiwakeID == 19)
            {
                lstData = F19T_BLL.GetData(ADX8Dlg.nKDATNo, 19);
            }
            else
            {
                lstData = F19T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F19T");
            }
            // While a sort is in progress the window state is left alone, so re-sorting does not
            // reset the window.
            if (!bSorting)
            {
                Common.InItWindowState(this);
            }
            pnMainFrame.Height = Height - 10;
            InitFunctionbarMenu();
            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();
            // N0 prints the total with group separators and no decimals, so 1234567.6 becomes
            // 1,234,568 in a culture that uses commas.
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            InitInputFrame();
            Dotimer.Enabled = false;
            Dotimer.Stop();
        }

        /// <summary>
        /// When btnF11Disp shows its first caption, it switches the caption back and writes the
        /// current row order to storage through RecordSeqUpdate; with any other caption nothing
        /// happens.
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
        /// Replaces the stored rows for the current table, KDAT number and utiwake ID with lstData
        /// in its present order. list refers to the same object as lstData, so renumbering also
        /// changes the rows held by the form.
        /// </summary>
        private void RecordSeqUpdate()
        {
            List<F19T> list = lstData;
            int nUtiwakeID = ADX8Dlg.nUtiwakeID;
            int num = nUtiwakeID - 1;
            F19T_BLL.DeleteData(ADX8Dlg.lstKUIT[num].KUIT_TableName, ADX8Dlg.lstKUIT[num].KUIT_KDAT_No, ADX8Dlg.lstKUIT[num].KUIT_UtiwakeID);
            for (int i = 0; i < list.Count; i++)
            {
                // Line numbers become 100, 200, 300 and so on by position, leaving gaps of 99
                // between neighbours.
                list[i].F19T_LineNo = (i + 1) * 100;
                F19T_BLL.InsertData(list[i]);
            }
        }

        /// <summary>
        /// Reload path for sorted data: builds a sort statement from the sort field of the current
        /// entry and loads lstData with it. It then repeats the grid, total and input-frame rebuild
        /// done at form load.
        /// </summary>
        private void TWND_ReLoad()
        {
            // The title always comes from entry 18, unlike the load path, which uses nUtiwakeID.
            Text = ADX8Dlg.lstKUIT[18].KUIT_UtiwakeName;
            nTotalMoney = 0m;
            pnMonthCalendar.Visible = false;
            int num = ADX8Dlg.nUtiwakeID - 1;
            int kUIT_STMT_No = ADX8Dlg.lstKUIT[num].KUIT_STMT_No;
            // The field number for the entry's sort number is passed to MakeSQL_Sort, and
            // GetDataBySort runs the resulting statement.
            string fieldNoBySortNo = STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[num].KUIT_EditID, kUIT_STMT_No);
            string sqlStatement = UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[num], fieldNoBySortNo);
            lstData = F19T_BLL.GetDataBySort(sqlStatement);
            if (!bSorting)
            {
                // Outside a sort, the saved ADX8Dlg.formWindowState is restored before
                // InItWindowState runs.
                WindowState = ADX8Dlg.formWindowState;
                Common.InItWindowState(this);
            }
            InitFunctionbarMenu();
            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            InitInputFrame();
            Dotimer.Enabled = false;
            Dotimer.Stop();
        }

        /// <summary>
        /// Re-runs the header sizing and the input layout when the main panel is resized, and hides
        /// the month calendar.
        /// </summary>
        private void pnMainFrame_SizeChanged(object sender, EventArgs e)
        {
            SetInputControlTitleFromGridSize();
            InputControls_SizeChange();
            pnMonthCalendar.Visible = false;
        }
    }
}
