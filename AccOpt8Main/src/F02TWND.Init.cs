/*
 * Builds and lays out the entry panel of a two-row grid form, and loads or reloads the form's
 * records. TWND_FormLoading and TWND_ReLoad fill lstData, build the main grid, and then call
 * InitInputFrame. InitInputFrame writes the titles into a two-row header grid.
 * SetInputControlTitleFromGridSize sizes that header to match the main grid. CreateInputControl
 * binds the three combo boxes and then runs InputControls_SizeChange, which places every editor
 * under the header column it belongs to. bR60301Format chooses between two layouts, and the layout
 * code runs again on each resize of pnMainFrame.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F02TWND : Form
    {
        /// <summary>
        /// Sets the header titles, shows or hides the entry panel depending on whether records
        /// exist, and applies fonts. It needs grdTWND to be built first, because the layout copies
        /// its column widths. The last CreateInputControl call lays the panel out again, so that
        /// call sets the panel's final Top and Height.
        /// </summary>
        private void InitInputFrame()
        {
            DataGridViewTextBoxCellEx celIntoTextBox = new DataGridViewTextBoxCellEx();
            SetInputControlTitleFromGridSize();
            CreateInputControl();

            // The header always has two title rows, indexed [column, row], and the editors sit in
            // two matching rows below it.
            grdInputControls.RowCount = 2;
            // Selected header cells are painted in the system control colour, so the header does
            // not look selected.
            grdInputControls.DefaultCellStyle.SelectionBackColor = SystemColors.Control;

            // In the newer layout, columns 2 and 3 hold separate titles in row 0. In the older
            // layout, column 2 spans both, and this matches the one wide imText0 editor placed
            // under them.
            if (bR60301Format == true)
            {
                grdInputControls[0, 0].Value = "他";
                grdInputControls[0, 0].ToolTipText = "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。";
                grdInputControls[1, 0].Value = "種類";
                celIntoTextBox = (DataGridViewTextBoxCellEx)grdInputControls[2, 0] as DataGridViewTextBoxCellEx;
                celIntoTextBox.Value = "登録番号(法人番号)";
                celIntoTextBox = (DataGridViewTextBoxCellEx)grdInputControls[3, 0] as DataGridViewTextBoxCellEx;
                celIntoTextBox.Value = "振出人";
                grdInputControls[4, 0].Value = "振出年月日";
                grdInputControls[5, 0].Value = "支払期日";
                grdInputControls[6, 0].Value = "支払銀行名";

                // In row 1, columns 0 and 4 each span two columns, and they line up with the wide
                // Combo1 and imText2 editors below.
                celIntoTextBox = (DataGridViewTextBoxCellEx)grdInputControls[0, 1] as DataGridViewTextBoxCellEx;
                celIntoTextBox.Value = "支払銀行支店名";
                celIntoTextBox.ColumnSpan = 2;
                grdInputControls[2, 1].Value = "金額";
                grdInputControls[3, 1].Value = "割引銀行名等";
                celIntoTextBox = (DataGridViewTextBoxCellEx)grdInputControls[4, 1] as DataGridViewTextBoxCellEx;
                celIntoTextBox.Value = "割引銀行支店名等";
                celIntoTextBox.ColumnSpan = 2;
                grdInputControls[6, 1].Value = "摘要";
            } else
            {
                grdInputControls[0, 0].Value = "他";
                grdInputControls[0, 0].ToolTipText = "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。";
                grdInputControls[1, 0].Value = "種類";
                celIntoTextBox = (DataGridViewTextBoxCellEx)grdInputControls[2, 0] as DataGridViewTextBoxCellEx;
                celIntoTextBox.Value = "振出人";
                celIntoTextBox.ColumnSpan = 2;
                grdInputControls[4, 0].Value = "振出年月日";
                grdInputControls[5, 0].Value = "支払期日";
                grdInputControls[6, 0].Value = "支払銀行名";

                celIntoTextBox = (DataGridViewTextBoxCellEx)grdInputControls[0, 1] as DataGridViewTextBoxCellEx;
                celIntoTextBox.Value = "支払銀行支店名";
                celIntoTextBox.ColumnSpan = 2;
                grdInputControls[2, 1].Value = "金額";
                grdInputControls[3, 1].Value = "割引銀行名等";
                celIntoTextBox = (DataGridViewTextBoxCellEx)grdInputControls[4, 1] as DataGridViewTextBoxCellEx;
                celIntoTextBox.Value = "割引銀行支店名等";
                celIntoTextBox.ColumnSpan = 2;
                grdInputControls[6, 1].Value = "摘要";
            }
            pnInputFrame.Height = grdInputControls.Height + grdTWND.RowTemplate.Height * 2 + 10;
            // If records exist, the entry panel is hidden and the main grid takes focus. If there
            // are none, the panel opens with defaults and the main grid is disabled, so input
            // starts at once.
            if (lstData.Count > 0)
            {
                pnInputFrame.Top = pnMainFrame.Bottom - this.grbxTotalFrame.Height - this.pnInputFrame.Height - 40 + 20;
                pnInputFrame.Visible = false;
                grdTWND.Enabled = true;
                grdTWND.Focus();
            }
            else
            {
                pnInputFrame.Visible = true;
                grdTWND.Enabled = false;
                // Resets the editors before the layout is rebuilt. The SelectedIndex = 0 calls
                // inside need every combo list to have at least one item.
                InitInputData();
                SetInputControlTitleFromGridSize();
                CreateInputControl();
            }

            Combo0.Font = ADX8Dlg.objSysFont;
            Combo1.Font = ADX8Dlg.objSysFont;
            Combo2.Font = ADX8Dlg.objSysFont;
            imText0.Font = ADX8Dlg.objSysFont;
            imText1.Font = ADX8Dlg.objSysFont;
            imText2.Font = ADX8Dlg.objSysFont;
            imText3.Font = ADX8Dlg.objSysFont;
            imText4.Font = ADX8Dlg.objSysFont;
            // Both date editors share the system font size but use a fixed bold face, unlike the
            // other editors.
            imMask0.Font = new Font("ＭＳ Ｐゴシック", ADX8Dlg.objSysFont.Size, FontStyle.Bold);
            imMask1.Font = new Font("ＭＳ Ｐゴシック", ADX8Dlg.objSysFont.Size, FontStyle.Bold);
            cTxtMoney.Font = ADX8Dlg.objSysFont;

            SetInputControlTitleFromGridSize();
            CreateInputControl();
            // celIntoTextBox now refers to the last cell assigned above, which is the row 1,
            // column 4 title cell.
            celIntoTextBox.Dispose();
        }

        /// <summary>
        /// Makes the header grid match grdTWND in left edge and width. Columns 0 to 5 copy the main
        /// grid's widths, and column 6 takes what is left.
        /// </summary>
        private void SetInputControlTitleFromGridSize()
        {
            grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.Top = 0;
            grdInputControls.Left = grdTWND.Left;
            // Sizes two rows, each twice the font height plus 4. For example, font height 12 gives
            // (24 + 4) * 2 = 56, so each row is 28.
            grdInputControls.Height = (ADX8Dlg.objSysFont.Height * 2 + 4) * 2;
            grdInputControls.Width = grdTWND.Width;
            grdInputControls.RowTemplate.Height = grdInputControls.Height / 2;
            grdInputControls.Columns[0].Width = grdTWND.Columns[0].Width;
            grdInputControls.Columns[1].Width = grdTWND.Columns[1].Width;
            grdInputControls.Columns[2].Width = grdTWND.Columns[2].Width;
            grdInputControls.Columns[3].Width = grdTWND.Columns[3].Width;
            grdInputControls.Columns[4].Width = grdTWND.Columns[4].Width;
            grdInputControls.Columns[5].Width = grdTWND.Columns[5].Width;
            // Example: a width of 800 and columns of 40, 80, 120, 120, 90 and 90 leave 800 - 540 =
            // 260 for column 6. If the copied widths exceed the grid width, this value is
            // negative.
            grdInputControls.Columns[6].Width = grdInputControls.Width 
                                                    - grdInputControls.Columns[0].Width 
                                                    - grdInputControls.Columns[1].Width 
                                                    - grdInputControls.Columns[2].Width 
                                                    - grdInputControls.Columns[3].Width 
                                                    - grdInputControls.Columns[4].Width 
                                                    - grdInputControls.Columns[5].Width;
        }

        /// <summary>
        /// Binds Combo0, Combo2 and Combo1 to item lists for the current nKDATNo. Each list comes
        /// from a combo ID looked up by layout code and column index, and the IDs are kept in
        /// nCbxKindID, nCbxBankID and nCbxBranchID.
        /// </summary>
        private void CreateInputControl()
        {
            // This local hides the form's lstData field, so the record list is not touched here.
            List<CBIT> lstData;

            if (bR60301Format == true)
            {
                // The newer layout uses a different layout code. Its bank and branch column
                // indices are one higher than in the older layout, which matches the extra column
                // 2 that layout adds.
                nCbxKindID = IFMT_BLL.GetComboIDByColumnIdx(2400, 1);
                lstData = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxKindID);
                Combo0.DataSource = lstData;
                Combo0.DisplayMember = "CBIT_ListName";
                Combo0.ValueMember = "CBIT_ListNo";

                nCbxBankID = IFMT_BLL.GetComboIDByColumnIdx(2400, 6);
                lstData = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxBankID);
                Combo2.DataSource = lstData;
                Combo2.DisplayMember = "CBIT_ListName";
                Combo2.ValueMember = "CBIT_ListNo";

                nCbxBranchID = IFMT_BLL.GetComboIDByColumnIdx(2400, 7);
                lstData = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxBranchID);
                Combo1.DataSource = lstData;
                Combo1.DisplayMember = "CBIT_ListName";
                Combo1.ValueMember = "CBIT_ListNo";
            }
            else
            {
                nCbxKindID = IFMT_BLL.GetComboIDByColumnIdx(2, 1);
                lstData = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxKindID);
                Combo0.DataSource = lstData;
                Combo0.DisplayMember = "CBIT_ListName";
                Combo0.ValueMember = "CBIT_ListNo";

                nCbxBankID = IFMT_BLL.GetComboIDByColumnIdx(2, 5);
                lstData = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxBankID);
                Combo2.DataSource = lstData;
                Combo2.DisplayMember = "CBIT_ListName";
                Combo2.ValueMember = "CBIT_ListNo";

                nCbxBranchID = IFMT_BLL.GetComboIDByColumnIdx(2, 6);
                lstData = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxBranchID);
                Combo1.DataSource = lstData;
                Combo1.DisplayMember = "CBIT_ListName";
                Combo1.ValueMember = "CBIT_ListNo";
            }

            // The bound combos are placed again at the end, because each editor's position depends
            // on the current header geometry.
            InputControls_SizeChange();
        }

        /// <summary>
        /// Places every editor under its header column. Each label box starts one pixel left of the
        /// previous box's right edge, so the borders overlap, and each editor is centred vertically
        /// in its label box.
        /// </summary>
        private void InputControls_SizeChange()
        {
            SetInputControlTitleFromGridSize();
            // The header moves left by one pixel and grows by one, so its border overlaps the
            // editor borders below it.
            grdInputControls.Left = grdInputControls.Left - 1;
            grdInputControls.Width = grdInputControls.Width + 1;
            grdInputControls.BringToFront();

            // Example: a combo height of 20 and a header of 56 give a panel height of 20 * 2 + 56
            // + 2 = 98.
            pnInputFrame.Height = Combo0.Height * 2 + grdInputControls.Height + 2;

            ptbxHoka.Left = grdInputControls.Left;
            ptbxHoka.Top = grdInputControls.Bottom;
            ptbxHoka.Width = grdInputControls.Columns[0].Width;

            Combo0.Left = ptbxHoka.Right + 1;
            Combo0.Top = grdInputControls.Bottom;
            Combo0.Width = grdInputControls.Columns[1].Width + 1;

            //Focus時デザインの変更
            Combo0.GotFocus -= new System.EventHandler(Cbx_GotFocus);
            // Removing the handler before adding it keeps the handler attached once, however many
            // times this layout runs.
            Combo0.GotFocus += new System.EventHandler(Cbx_GotFocus);
            Combo0.FlatStyle = FlatStyle.Flat;

            //画像やマスクドエデイトの高さはコンボボックスに合わせる。
            ptbxHoka.Height = Combo0.Height;

            // The newer layout puts imText4 and imText0 under columns 2 and 3. The older layout
            // hides and disables imText4 and stretches imText0 across both columns.
            if (bR60301Format == true)
            {
                labelImText4.Top = grdInputControls.Bottom - 1;
                labelImText4.Left = Combo0.Right - 1;
                labelImText4.Height = ptbxHoka.Height + 2;
                labelImText4.Width = grdInputControls.Columns[2].Width + 1;
                
                // Centring example: a label height of 22 and an editor height of 18 give an offset
                // of (22 - 18) / 2 = 2.
                imText4.Top = labelImText4.Top + (labelImText4.Height - imText4.Height) / 2;
                imText4.Left = labelImText4.Left + 2;
                imText4.Width = labelImText4.Width - 5;
                imText4.KeyDown -= new System.Windows.Forms.KeyEventHandler(txt_KeyDown);
                imText4.KeyDown += new System.Windows.Forms.KeyEventHandler(txt_KeyDown);
                imText4.GotFocus -= new System.EventHandler(Combo_GotFocus);
                imText4.GotFocus += new System.EventHandler(Combo_GotFocus);

                labelImText0.Top = grdInputControls.Bottom - 1;
                labelImText0.Left = labelImText4.Right - 1;
                labelImText0.Height = ptbxHoka.Height + 2;
                labelImText0.Width = grdInputControls.Columns[3].Width + 1;

                imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;
                imText0.Left = labelImText0.Left + 2;
                imText0.Width = labelImText0.Width - 5;
                imText0.KeyDown -= new System.Windows.Forms.KeyEventHandler(txt_KeyDown);
                imText0.KeyDown += new System.Windows.Forms.KeyEventHandler(txt_KeyDown);
                imText0.GotFocus -= new System.EventHandler(Combo_GotFocus);
                imText0.GotFocus += new System.EventHandler(Combo_GotFocus);
            }
            else
            {
                labelImText4.Visible = false;
                imText4.Visible = false;
                imText4.Enabled = false;

                labelImText0.Top = grdInputControls.Bottom - 1;
                labelImText0.Left = Combo0.Right - 1;
                labelImText0.Height = ptbxHoka.Height + 2;
                labelImText0.Width = grdInputControls.Columns[2].Width + grdInputControls.Columns[3].Width + 1;

                imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;
                imText0.Left = labelImText0.Left + 2;
                imText0.Width = labelImText0.Width - 5;
                imText0.KeyDown -= new System.Windows.Forms.KeyEventHandler(txt_KeyDown);
                imText0.KeyDown += new System.Windows.Forms.KeyEventHandler(txt_KeyDown);
                imText0.GotFocus -= new System.EventHandler(Combo_GotFocus);
                imText0.GotFocus += new System.EventHandler(Combo_GotFocus);
            }
            labelImMask0.Top = grdInputControls.Bottom - 1;
            labelImMask0.Left = labelImText0.Right - 1;
            labelImMask0.Height = ptbxHoka.Height + 2;
            labelImMask0.Width = grdInputControls.Columns[4].Width + 1;

            //和暦が設定されているかどうかでイメージの変更
            if (ADX8Dlg.bWareki == true)
            {
                // The mask depends on ADX8Dlg.bWareki, and the same choice is made for imMask1
                // below.
                imMask0.Mask = "&.99\\/99\\/99";
            }
            else
            {
                //西暦が設定されているなら
                imMask0.Mask = "9999\\/99\\/99";
            }

            imMask0.Left = labelImMask0.Left + 2;
            imMask0.Top = labelImMask0.Top + (labelImMask0.Height - imMask0.Height) / 2;
            imMask0.Width = labelImMask0.Width - 5 ;
            imMask0.GotFocus -= new System.EventHandler(Combo_GotFocus);
            imMask0.GotFocus += new System.EventHandler(Combo_GotFocus);


            labelimMask1.Top = grdInputControls.Bottom - 1;
            labelimMask1.Left = labelImMask0.Right - 1;
            labelimMask1.Height = ptbxHoka.Height + 2;
            labelimMask1.Width = grdInputControls.Columns[5].Width + 1;

            //和暦が設定されているかどうかでイメージの変更
            if (ADX8Dlg.bWareki == true)
            {
                imMask1.Mask = "&.99\\/99\\/99";
            }
            else
            {
                //西暦が設定されているなら
                imMask1.Mask = "9999\\/99\\/99";
            }

            imMask1.Left = labelimMask1.Left + 2;
            imMask1.Top = labelimMask1.Top + (labelimMask1.Height - imMask1.Height) / 2;
            imMask1.Width = labelimMask1.Width - 5;
            imMask1.GotFocus -= new System.EventHandler(Combo_GotFocus);
            imMask1.GotFocus += new System.EventHandler(Combo_GotFocus);

            Combo2.Left = labelimMask1.Right - 1;
            Combo2.Top = grdInputControls.Bottom;
            Combo2.Width = grdInputControls.Columns[6].Width + 1;

            Combo2.FlatStyle = FlatStyle.Flat;
            Combo2.GotFocus -= new System.EventHandler(Cbx_GotFocus);
            Combo2.GotFocus += new System.EventHandler(Cbx_GotFocus);

            // The second editor row starts under ptbxHoka. Combo1 spans columns 0 and 1, plus 2
            // pixels for the overlapping borders.
            Combo1.Left = ptbxHoka.Left;
            Combo1.Top = Combo0.Bottom + 1;
            Combo1.Width = grdInputControls.Columns[0].Width + grdInputControls.Columns[1].Width + 2;

            //Focus時デザインの変更
            Combo1.FlatStyle = FlatStyle.Flat;
            Combo1.GotFocus -= new System.EventHandler(Cbx_GotFocus);
            Combo1.GotFocus += new System.EventHandler(Cbx_GotFocus);

            labelcTxtMoney.Top = ptbxHoka.Bottom;
            labelcTxtMoney.Left = Combo0.Right - 1;
            labelcTxtMoney.Height = ptbxHoka.Height + 2;
            labelcTxtMoney.Width = grdInputControls.Columns[2].Width + 1;

            // cTxtMoney is placed relative to Combo1's right edge, not its own label box, so it
            // depends on Combo1 being placed first.
            cTxtMoney.Left = Combo1.Right + 4;
            cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
            cTxtMoney.Width = labelcTxtMoney.Width - 7 ;
            cTxtMoney.KeyDown -= new System.Windows.Forms.KeyEventHandler(txt_KeyDown);
            cTxtMoney.KeyDown += new System.Windows.Forms.KeyEventHandler(txt_KeyDown);
            cTxtMoney.GotFocus -= new System.EventHandler(Combo_GotFocus);
            cTxtMoney.GotFocus += new System.EventHandler(Combo_GotFocus);


            labelImText1.Top = ptbxHoka.Bottom;
            labelImText1.Left = labelcTxtMoney.Right - 1;
            labelImText1.Height = ptbxHoka.Height + 2;
            labelImText1.Width = grdInputControls.Columns[3].Width + 1;
            imText1.Left = labelImText1.Left + 2;
            imText1.Top = labelImText1.Top + (labelImText1.Height - imText1.Height) / 2;
            imText1.Width = labelImText1.Width - 3;
            imText1.KeyDown -= new System.Windows.Forms.KeyEventHandler(txt_KeyDown);
            imText1.KeyDown += new System.Windows.Forms.KeyEventHandler(txt_KeyDown);
            imText1.GotFocus -= new System.EventHandler(Combo_GotFocus);
            imText1.GotFocus += new System.EventHandler(Combo_GotFocus);

            labelImText2.Top = ptbxHoka.Bottom;
            labelImText2.Left = labelImText1.Right - 1;
            // This label box is one pixel shorter than its neighbours, whose heights use + 2.
            labelImText2.Height = ptbxHoka.Height + 1;
            labelImText2.Width = grdInputControls.Columns[4].Width + grdInputControls.Columns[5].Width + 1;
            imText2.Left = labelImText2.Left + 2;
            imText2.Top = labelImText2.Top + (labelImText2.Height - imText2.Height) / 2;
            imText2.Width = labelImText2.Width - 3;
            imText2.KeyDown -= new System.Windows.Forms.KeyEventHandler(txt_KeyDown);
            imText2.KeyDown += new System.Windows.Forms.KeyEventHandler(txt_KeyDown);
            imText2.GotFocus -= new System.EventHandler(Combo_GotFocus);
            imText2.GotFocus += new System.EventHandler(Combo_GotFocus);

            labelImText3.Top = ptbxHoka.Bottom;
            labelImText3.Left = labelImText2.Right - 1;
            labelImText3.Height = ptbxHoka.Height + 2;
            labelImText3.Width = grdInputControls.Columns[6].Width + 1;
            imText3.Left = labelImText3.Left + 2;
            imText3.Top = labelImText3.Top + (labelImText3.Height - imText3.Height) / 2;
            imText3.Width = labelImText3.Width - 3;
            imText3.GotFocus -= new System.EventHandler(Combo_GotFocus);
            imText3.GotFocus += new System.EventHandler(Combo_GotFocus);

            // Places the panel so it sits above the total group box and the function bar, both
            // measured from the bottom of pnMainFrame.
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - pnFunctionBarDisp.Height;
        }


        /// <summary>
        /// Returns every editor to a blank entry. The picture is cleared, the combos go to their
        /// first item, the texts are emptied and both dates are set to today.
        /// </summary>
        private void InitInputData()
        {
            ptbxHoka.Image = null;
            Combo0.Focus();
            Combo0.SelectedIndex = 0;
            imText4.Text = null;
            imText0.Text = null;
            // Today is formatted as a culture-independent yyyyMMdd string and then converted by
            // Common.ConvertToDateTime into the form the date editors show.
            imMask0.Text = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                                                    Common.EDateType.EDateTypeSura,
                                                    "/");
            imMask1.Text = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                                                    Common.EDateType.EDateTypeSura, "/");
            Combo2.SelectedIndex = 0;
            Combo1.SelectedIndex = 0;
            cTxtMoney.Text = null;
            imText1.Text = null;
            imText2.Text = null;
            imText3.Text = null;
        }

        /// <summary>
        /// Works out the layout flag, loads the records and builds the whole form. The calls must
        /// run in this order, because InitInputFrame copies column widths from the grid built just
        /// before it.
        /// </summary>
        private void TWND_FormLoading(object sender, EventArgs e)
        {
            // The newer layout is chosen when KDAT_DATT_DatAtEnd is at least this threshold.
            // TWND_ReLoad does not recompute the flag, so it keeps the value set here.
            bR60301Format = KDATDB.KDAT_DATT_DatAtEnd >= 20240301L;
            // nUtiwakeID counts from 1, so it is reduced by one to index lstKUIT.
            Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
            nTotalValue = 0;
            pnMonthCalendar.Visible = false;
            // Only ID 2 loads through GetData. Every other ID reads the F02T table through
            // GetDataByTableName.
            if (ADX8Dlg.nUtiwakeID == 02)
            {
                lstData = F02T_BLL.GetData(ADX8Dlg.nKDATNo,
                                        ADX8Dlg.nUtiwakeID);
            }
            else
            {
                lstData = F02T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo,
                                        ADX8Dlg.nUtiwakeID, @"F02T");
            }

            // The window state is initialised only when no sort is in progress, so a reload during
            // sorting keeps the current window.
            if (bSorting == false)
            {
                Common.InItWindowState(this);
            }

            this.pnMainFrame.Height = this.Height - 10;
            InitFunctionbarMenu();

            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();
            // nTotalValue is zeroed above, and after DataToView it is shown with group separators,
            // so 1234567 appears as 1,234,567.
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
            InitInputFrame();

            Dotimer.Enabled = false;
            Dotimer.Stop();
        }

        /// <summary>
        /// When the F11 button shows the restore caption, it is switched back to the sort caption
        /// and the current list order is saved.
        /// </summary>
        private void SortResetCheck()
        {
            if(btnF11Disp.Text == @"元に戻す")
            {
                btnF11Disp.Text = @"並べ替え";

                // ソート結果をF02T_LineNoに保存する
                RecordSeqUpdate();
            }
        }

        /// <summary>
        /// Saves the current order of lstData. All stored rows for this table, KDAT number and ID
        /// are deleted, and then each item is inserted again in list order.
        /// </summary>
        private void RecordSeqUpdate()
        {
            // This is the same list object as lstData, so the line numbers set below also change
            // the items in memory.
            List<F02T> lstLineData = lstData;
            int nUtiwakeIdx = ADX8Dlg.nUtiwakeID - 1;

            F02T_BLL.DeleteData(ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_TableName,
                                       ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_KDAT_No,
                                       ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_UtiwakeID);
            for (int nIdx = 0; nIdx < lstLineData.Count; nIdx++)
            {
                // The line numbers go up in steps of 100 by position: the first item gets 100, the
                // second 200, the third 300. An empty list only performs the delete.
                lstLineData[nIdx].F02T_LineNo = (nIdx + 1) * 100;
                F02T_BLL.InsertData(lstLineData[nIdx]);
            }
        }

        /// <summary>
        /// Loads the records again, in the order given by the ID's stored sort setting, then
        /// rebuilds the grid, the total and the entry panel as the form load does.
        /// </summary>
        private void TWND_ReLoad()
        {
            Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
            nTotalValue = 0;
            pnMonthCalendar.Visible = false;


            int nUtiwakeIdx = ADX8Dlg.nUtiwakeID - 1;
            // The sort number gives a field number through STMT_BLL, and UchiwakeData_BLL turns
            // that into the sort SQL used to fetch the rows.
            int nSortNo = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_STMT_No;
            string strFieldNo = STMT_BLL.GetFieldNoBySortNo(
                                  ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_EditID, nSortNo);
            string strSortSQL = UchiwakeData_BLL.MakeSQL_Sort(
                                    ADX8Dlg.lstKUIT[nUtiwakeIdx], strFieldNo);
            lstData = F02T_BLL.GetDataBySort(strSortSQL);

            if (bSorting == false)
            {
                // Outside a sort, the window state saved in ADX8Dlg is restored before the window
                // state is initialised.
                WindowState = ADX8Dlg.formWindowState;
                Common.InItWindowState(this);
            }
            InitFunctionbarMenu();
            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
            InitInputFrame();

            Dotimer.Enabled = false;
            Dotimer.Stop();

        }

        /// <summary>
        /// Resizes the header and editors to the new grid size. The last-index image is redrawn
        /// only while the entry panel is shown, and the calendar popup is closed.
        /// </summary>
        private void pnMainFrame_SizeChanged(object sender, EventArgs e)
        {
            SetInputControlTitleFromGridSize();
            InputControls_SizeChange();
            if (pnInputFrame.Visible == true)
            {
                DrawLastIndexImage();
            }
            pnMonthCalendar.Visible = false;
        }
    }
}
