/*
 * Sets up and lays out the entry frame of form F14TWND: a two-row heading grid, grdInputControls,
 * whose columns follow the widths of the main grid grdTWND, with a combo box and input fields
 * placed under each heading cell. bR60301Format is set at load by comparing
 * KDATDB.KDAT_DATT_DatAtEnd with a fixed threshold, and it chooses between two layouts. In one
 * layout every column has its own field; in the other, headings and fields in columns 1 and 2 of
 * the first row are merged. TWND_FormLoading and TWND_ReLoad load lstData, fill the grid, show
 * totals and then call InitInputFrame. InitInputFrame uses SetInputControlTitleFromGridSize and
 * CreateInputControl, and CreateInputControl binds the combo and places the fields through
 * InputControls_SizeChange, which pnMainFrame_SizeChanged reruns on resize. RecordSeqUpdate writes
 * the current row order back to the table.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.Drawing;
using AccOpt8DAL;
using AccOpt8BLL;
using System.Globalization;

namespace AccOpt8Main
{
    public partial class F14TWND : Form
    {
        // ===================================================================
        // 入力フレームの見出しと入力コントロールを初期化する。
        // ===================================================================
        void InitInputFrame()
        {
            // cell is only replaced by a real grid cell in the older layout, where heading cell
            // (1,0) is made to span two columns.
            var cell = new ControlHelper.DataGridViewTextBoxCellEx();

            // Widths and combo data are set before the headings are filled, so the heading columns
            // already match grdTWND and InitInputData below can select a combo item.
            SetInputControlTitleFromGridSize();
            CreateInputControl();

            // Row 0 holds the headings for the first row of fields, and row 1 those for the second
            // row.
            grdInputControls.RowCount = 2;
            grdInputControls.DefaultCellStyle.SelectionBackColor = System.Windows.Forms.Control.DefaultBackColor;

            if (bR60301Format)
            { 
                // In the new layout each of the six columns of row 0 has its own heading, ending
                // with the registration number column that imText4 sits under.
                grdInputControls[0, 0].Value = "区分";
                grdInputControls[1, 0].Value = "商品の所在地";
                grdInputControls[2, 0].Value = "地目";
                grdInputControls[3, 0].Value = "総面積(㎡)";
                grdInputControls[4, 0].Value = "売上（仲介）年月";
                grdInputControls[5, 0].Value = "登録番号(法人番号)";
                grdInputControls[0, 1].Value = "売上（仲介）先 名称（氏名）";
                grdInputControls[1, 1].Value = "売上（仲介）先 所在地（住所）";
                grdInputControls[2, 1].Value = "売上（仲介）面積(㎡)";
                grdInputControls[3, 1].Value = "売上金額";
                grdInputControls[4, 1].Value = "仲介手数料";
                grdInputControls[5, 1].Value = "取得年";
            } else
            {
                grdInputControls[0, 0].Value = "区分";

                // The cast requires the grid to use DataGridViewTextBoxCellEx cells. ColumnSpan 2
                // merges columns 1 and 2 to match the wide imText0 field, so the later row 0
                // headings move one column right (3 to 5).
                cell = (ControlHelper.DataGridViewTextBoxCellEx)grdInputControls[1, 0];
                cell.Value = "商品の所在地";
                cell.ColumnSpan = 2;

                grdInputControls[3, 0].Value = "地目";
                grdInputControls[4, 0].Value = "総面積(㎡)";
                grdInputControls[5, 0].Value = "売上（仲介）年月";
                grdInputControls[0, 1].Value = "売上（仲介）先 名称（氏名）";
                grdInputControls[1, 1].Value = "売上（仲介）先 所在地（住所）";
                grdInputControls[2, 1].Value = "売上（仲介）面積(㎡)";
                grdInputControls[3, 1].Value = "売上金額";
                grdInputControls[4, 1].Value = "仲介手数料";
                grdInputControls[5, 1].Value = "取得年";
            }

            // Height here and Top below are provisional; the CreateInputControl call at the end of
            // this method recomputes both from the combo and grid heights.
            pnInputFrame.Height = grdInputControls.Height + grdTWND.RowTemplate.Height * 2 + 10;

            // With saved rows the frame stays hidden and the grid gets focus; with no rows the
            // entry frame opens at once with the grid disabled and fresh values.
            if (lstData.Count > 0)
            {
                pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 40 + 20;
                pnInputFrame.Visible = false;
                grdTWND.Enabled = true;
                grdTWND.Focus();
            }
            else
            {
                pnInputFrame.Visible = true;
                grdTWND.Enabled = false;
                // InitInputData sets Combo0.SelectedIndex to 0, so the combo list bound by
                // CreateInputControl must have at least one item here.
                InitInputData();
                SetInputControlTitleFromGridSize();
                CreateInputControl();
            }

            // 文字サイズを変える。
            Combo0.Font = ADX8Dlg.objSysFont;
            imText0.Font = ADX8Dlg.objSysFont;
            imText1.Font = ADX8Dlg.objSysFont;

            fTxtAllArea.Font = ADX8Dlg.objSysFont;

            // Both masked date fields get a new bold MS P Gothic font at the system font size on
            // every call.
            imMask0.Font = new Font("ＭＳ Ｐゴシック", ADX8Dlg.objSysFont.Size, FontStyle.Bold);

            imText2.Font = ADX8Dlg.objSysFont;
            imText3.Font = ADX8Dlg.objSysFont;

            fTxtArea.Font = ADX8Dlg.objSysFont;

            cTxtMoney.Font = ADX8Dlg.objSysFont;
            cTxtAllMoney.Font = ADX8Dlg.objSysFont;

            imMask1.Font = new Font("ＭＳ Ｐゴシック", ADX8Dlg.objSysFont.Size, FontStyle.Bold);

            // imText4 only appears in the new layout, so its font is only set then.
            if (bR60301Format)
             imText4.Font = ADX8Dlg.objSysFont;

            // 最後にラベルのサイズを調整する
            SetInputControlTitleFromGridSize();
            // Layout runs once more after the fonts change, because field heights follow their
            // fonts and both the vertical centring and the row heights use those heights.
            CreateInputControl();

            cell.Dispose();
        }

        // ===================================================================
        // 説 明：入力時のラベルサイズを再定義します。
        // ===================================================================
        private void SetInputControlTitleFromGridSize()
        {
            // The heading rows use the system font. Height is two rows of (font height × 2 + 3);
            // for example, a font height of 12 gives (24 + 3) × 2 = 54, so each row is 27.
            grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            grdInputControls.Top = 0;
            grdInputControls.Left = grdTWND.Left;
            grdInputControls.Height = (ADX8Dlg.objSysFont.Height * 2 + 3) * 2;
            grdInputControls.Width = grdTWND.Width;
            grdInputControls.RowTemplate.Height = grdInputControls.Height / 2;
            // Columns 0–4 copy grdTWND so the headings sit over the data columns. Column 5 takes
            // the rest; for example, width 700 with five columns of 100 leaves 200.
            grdInputControls.Columns[0].Width = grdTWND.Columns[0].Width;
            grdInputControls.Columns[1].Width = grdTWND.Columns[1].Width;
            grdInputControls.Columns[2].Width = grdTWND.Columns[2].Width;
            grdInputControls.Columns[3].Width = grdTWND.Columns[3].Width;
            grdInputControls.Columns[4].Width = grdTWND.Columns[4].Width;
            grdInputControls.Columns[5].Width = grdInputControls.Width
                                                - grdInputControls.Columns[0].Width
                                                - grdInputControls.Columns[1].Width
                                                - grdInputControls.Columns[2].Width
                                                - grdInputControls.Columns[3].Width
                                                - grdInputControls.Columns[4].Width;
        }

        // ===================================================================
        // 説 明：InitInputFrame から呼ばれる。Gridに表示する以外のコントロールを初期化する
        //          InputConstrolを設定しています。
        // ===================================================================
        private void CreateInputControl()
        {
            // Cboxの設定
            List<CBIT> lstData = null;

            // The local lstData holds combo items and hides the form's lstData field, so the
            // form's record list is not touched here. The combo kind ID is looked up with
            // different arguments for each layout.
            if (bR60301Format)
            {
                nCbxKindID = IFMT_BLL.GetComboIDByColumnIdx(3600, 1);
            }
            else 
            { 
                nCbxKindID = IFMT_BLL.GetComboIDByColumnIdx(14, 1);
            }

            // The items are read for the current ADX8Dlg.nKDATNo.
            lstData = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxKindID);

            // Combo0 shows CBIT_ListName and returns CBIT_ListNo as its value.
            Combo0.DataSource = lstData;
            Combo0.DisplayMember = "CBIT_ListName";
            Combo0.ValueMember = "CBIT_ListNo";


            // 入力欄を定義すし、設定します。
            InputControls_SizeChange();
        }

        /// <summary>
        /// Removes every handler that InputControls_SizeChange adds, so the repeated layout passes
        /// do not stack them. imText4 is in the list even though the older layout never attaches to
        /// it; removing a handler that is not attached does nothing.
        /// </summary>
        private void DetachInputHandlers()
        {
            Combo0.GotFocus -= Cbx_GotFocus;
            foreach (Control c in new Control[] { imText0, imText1, fTxtAllArea, imMask0, imText4, imText2, imText3, fTxtArea, cTxtMoney, cTxtAllMoney, imMask1 })
            {
                c.KeyDown -= txt_KeyDown;
                c.GotFocus -= Combo_GotFocus;
            }
        }

        /// <summary>
        /// Places each field inside a label that draws its cell border. Each label starts at the
        /// previous label's Right − 1, so neighbours share a one-pixel line. Each field is inset 2
        /// pixels on the left, is 5 pixels narrower than its label, and is centred vertically.
        /// </summary>
        private void InputControls_SizeChange()
        {
            SetInputControlTitleFromGridSize();
            DetachInputHandlers();

            // SetInputControlTitleFromGridSize has just reset Left and Width, so this one-pixel
            // shift does not build up over repeated calls.
            grdInputControls.Left -= 1;
            grdInputControls.Width += 1;
            // First-row labels start one pixel above the grid's bottom, and BringToFront keeps the
            // grid drawn over that overlap.
            grdInputControls.BringToFront();

            // The frame holds the heading grid plus two rows of fields, each about as tall as
            // Combo0.
            pnInputFrame.Height = Combo0.Height * 2 + grdInputControls.Height + 2;
            // ===================================================================
            if (bR60301Format)
            {
                // ===================================================================
                // 列0
                Combo0.Left = grdInputControls.Left;
                Combo0.Top = grdInputControls.Bottom;
                Combo0.Width = grdInputControls.Columns[0].Width + 2;
                Combo0.FlatStyle = FlatStyle.Flat;
                // The handlers were taken off at the start of this method, so each field keeps one
                // although this runs on every size change as well as several times during setup.
                Combo0.GotFocus += Cbx_GotFocus;
                // 列1
                labelImText0.Top = grdInputControls.Bottom - 1;
                labelImText0.Left = Combo0.Right - 1;
                labelImText0.Height = Combo0.Height + 2;
                labelImText0.Width = grdInputControls.Columns[1].Width + 1;
                // Centring example: a label 23 high and a field 19 high give Top = label.Top + (23
                // − 19) / 2 = label.Top + 2.
                imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;
                imText0.Left = labelImText0.Left + 2;
                imText0.Width = labelImText0.Width - 5;
                imText0.KeyDown += txt_KeyDown;
                imText0.GotFocus += Combo_GotFocus;
                // 列2
                labelImText1.Top = grdInputControls.Bottom - 1;
                labelImText1.Left = labelImText0.Right - 1;
                labelImText1.Height = Combo0.Height + 2;
                labelImText1.Width = grdInputControls.Columns[2].Width + 1;
                imText1.Top = labelImText1.Top + (labelImText1.Height - imText1.Height) / 2;
                imText1.Left = labelImText1.Left + 2;
                imText1.Width = labelImText1.Width - 5;
                imText1.KeyDown += txt_KeyDown;
                imText1.GotFocus += Combo_GotFocus;
                // 列3
                labelFTxtAllArea.Top = grdInputControls.Bottom - 1;
                labelFTxtAllArea.Left = labelImText1.Right - 1;
                labelFTxtAllArea.Height = Combo0.Height + 2;
                labelFTxtAllArea.Width = grdInputControls.Columns[3].Width + 1;
                fTxtAllArea.Top = labelFTxtAllArea.Top + (labelFTxtAllArea.Height - fTxtAllArea.Height) / 2;
                // With "{0:N2}", an area such as 1234.5 shows as "1,234.50" in cultures that use a
                // comma for grouping.
                fTxtAllArea.FORMAT_FLOAT = "{0:N2}";
                fTxtAllArea.Left = labelFTxtAllArea.Left + 2;
                fTxtAllArea.Width = labelFTxtAllArea.Width - 5;
                fTxtAllArea.KeyDown += txt_KeyDown;
                fTxtAllArea.GotFocus += Combo_GotFocus;
                // 列4
                labelImMask0.Top = grdInputControls.Bottom - 1;
                labelImMask0.Left = labelFTxtAllArea.Right - 1;
                labelImMask0.Height = Combo0.Height + 2;
                labelImMask0.Width = grdInputControls.Columns[4].Width + 1;
                imMask0.Top = labelImMask0.Top + (labelImMask0.Height - imMask0.Height) / 2;
                imMask0.Left = labelImMask0.Left + 2;
                imMask0.Width = labelImMask0.Width - 5;
                imMask0.KeyDown += txt_KeyDown;
                imMask0.GotFocus += Combo_GotFocus;
                // In MaskedTextBox masks, 9 is an optional digit, & is a required character and \/
                // is a literal slash. Without bWareki the field takes four digits, a slash and two
                // digits.
                if (ADX8Dlg.bWareki) { imMask0.Mask = "&.99\\/99"; } else { imMask0.Mask = "9999\\/99"; }
                // 列5
                labelImText4.Top = grdInputControls.Bottom - 1;
                labelImText4.Left = labelImMask0.Right - 1;
                labelImText4.Height = Combo0.Height + 2;
                // Column 5 is the remainder column from SetInputControlTitleFromGridSize, so this
                // label fills the rest of the row.
                labelImText4.Width = grdInputControls.Columns[5].Width + 1;
                imText4.Top = labelImText4.Top + (labelImText4.Height - imText4.Height) / 2;
                imText4.Left = labelImText4.Left + 2;
                imText4.Width = labelImText4.Width - 5;
                imText4.KeyDown += txt_KeyDown;
                imText4.GotFocus += Combo_GotFocus;
                // 行【２ / ３行】
                // 列0
                labelImText2.Top = Combo0.Bottom;
                labelImText2.Left = grdInputControls.Left;
                labelImText2.Height = Combo0.Height + 2;
                labelImText2.Width = grdInputControls.Columns[0].Width + 2;
                imText2.Top = labelImText2.Top + (labelImText2.Height - imText2.Height) / 2;
                imText2.Left = labelImText2.Left + 2;
                imText2.Width = labelImText2.Width - 5;
                imText2.KeyDown += txt_KeyDown;
                imText2.GotFocus += Combo_GotFocus;
                // 列1
                labelImText3.Top = Combo0.Bottom;
                labelImText3.Left = labelImText2.Right - 1;
                labelImText3.Height = Combo0.Height + 2;
                labelImText3.Width = grdInputControls.Columns[1].Width + 1;
                imText3.Top = labelImText3.Top + (labelImText3.Height - imText3.Height) / 2;
                imText3.Left = labelImText3.Left + 2;
                imText3.Width = labelImText3.Width - 5;
                imText3.KeyDown += txt_KeyDown;
                imText3.GotFocus += Combo_GotFocus;
                // 列2
                labelfTxtArea.Top = Combo0.Bottom;
                labelfTxtArea.Left = labelImText3.Right - 1;
                labelfTxtArea.Height = Combo0.Height + 2;
                labelfTxtArea.Width = grdInputControls.Columns[2].Width + 1;
                fTxtArea.Top = labelfTxtArea.Top + (labelfTxtArea.Height - fTxtArea.Height) / 2;
                fTxtArea.FORMAT_FLOAT = "{0:N2}";
                fTxtArea.Left = labelfTxtArea.Left + 2;
                fTxtArea.Width = labelfTxtArea.Width - 5;
                fTxtArea.KeyDown += txt_KeyDown;
                fTxtArea.GotFocus += Combo_GotFocus;
                // 列3
                labelcTxtMoney.Top = Combo0.Bottom;
                labelcTxtMoney.Left = labelfTxtArea.Right - 1;
                labelcTxtMoney.Height = Combo0.Height + 2;
                labelcTxtMoney.Width = grdInputControls.Columns[3].Width + 1;
                cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
                cTxtMoney.Left = labelcTxtMoney.Left + 2;
                cTxtMoney.Width = labelcTxtMoney.Width - 5;
                cTxtMoney.KeyDown += txt_KeyDown;
                cTxtMoney.GotFocus += Combo_GotFocus;
                // 列4
                labelcTxtAllMoney.Top = Combo0.Bottom;
                labelcTxtAllMoney.Left = labelcTxtMoney.Right - 1;
                labelcTxtAllMoney.Height = Combo0.Height + 2;
                labelcTxtAllMoney.Width = grdInputControls.Columns[4].Width + 1;
                cTxtAllMoney.Top = labelcTxtAllMoney.Top + (labelcTxtAllMoney.Height - cTxtAllMoney.Height) / 2;
                cTxtAllMoney.Left = labelcTxtAllMoney.Left + 2;
                cTxtAllMoney.Width = labelcTxtAllMoney.Width - 5;
                cTxtAllMoney.KeyDown += txt_KeyDown;
                cTxtAllMoney.GotFocus += Combo_GotFocus;
                // 列5
                labelImMask1.Top = Combo0.Bottom;
                labelImMask1.Left = labelcTxtAllMoney.Right - 1;
                labelImMask1.Height = Combo0.Height + 2;
                labelImMask1.Width = grdInputControls.Columns[5].Width + 1;
                imMask1.Top = labelImMask1.Top + (labelImMask1.Height - imMask1.Height) / 2;
                imMask1.Left = labelImMask1.Left + 2;
                imMask1.Width = labelImMask1.Width - 5;
                imMask1.KeyDown += txt_KeyDown;
                imMask1.GotFocus += Combo_GotFocus;
                // The second date field takes only the part before the slash.
                if (ADX8Dlg.bWareki) { imMask1.Mask = "&.99"; } else { imMask1.Mask = "9999"; }
                // ===================================================================
            }
            else
            {
            // ===================================================================
            // 行【１ / ３行】
            // 列0
            Combo0.Left = grdInputControls.Left;
            // Older layout: the first row keeps the combo in column 0 but has one fewer field,
            // because imText0 covers two columns.
            Combo0.Top = grdInputControls.Bottom;
            Combo0.Width = grdInputControls.Columns[0].Width + 2;
            Combo0.FlatStyle = FlatStyle.Flat;
            Combo0.GotFocus += Cbx_GotFocus;
            // 列1・２（２つ結合）
            labelImText0.Top = grdInputControls.Bottom - 1;
            labelImText0.Left = Combo0.Right - 1;
            labelImText0.Height = Combo0.Height + 2;
            // Spans columns 1 and 2 to match the merged heading; imText1, fTxtAllArea and imMask0
            // therefore sit in columns 3, 4 and 5, and imText4 is not placed.
            labelImText0.Width = grdInputControls.Columns[1].Width + grdInputControls.Columns[2].Width + 1;
            imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;
            imText0.Left = labelImText0.Left + 2;
            imText0.Width = labelImText0.Width - 5;
            imText0.KeyDown += txt_KeyDown;
            imText0.GotFocus += Combo_GotFocus;
            // 列3
            labelImText1.Top = grdInputControls.Bottom - 1;
            labelImText1.Left = labelImText0.Right - 1;
            labelImText1.Height = Combo0.Height + 2;
            labelImText1.Width = grdInputControls.Columns[3].Width + 1;
            imText1.Top = labelImText1.Top + (labelImText1.Height - imText1.Height) / 2;
            imText1.Left = labelImText1.Left + 2;
            imText1.Width = labelImText1.Width - 5;
            imText1.KeyDown += txt_KeyDown;
            imText1.GotFocus += Combo_GotFocus;
            // 列4
            labelFTxtAllArea.Top = grdInputControls.Bottom - 1;
            labelFTxtAllArea.Left = labelImText1.Right - 1;
            labelFTxtAllArea.Height = Combo0.Height + 2;
            labelFTxtAllArea.Width = grdInputControls.Columns[4].Width + 1;
            fTxtAllArea.Top = labelFTxtAllArea.Top + (labelFTxtAllArea.Height - fTxtAllArea.Height) / 2;
            fTxtAllArea.FORMAT_FLOAT = "{0:N2}";
            fTxtAllArea.Left = labelFTxtAllArea.Left + 2;
            fTxtAllArea.Width = labelFTxtAllArea.Width - 5;
            fTxtAllArea.KeyDown += txt_KeyDown;
            fTxtAllArea.GotFocus += Combo_GotFocus;
            // 列5
            labelImMask0.Top = grdInputControls.Bottom - 1;
            labelImMask0.Left = labelFTxtAllArea.Right - 1;
            labelImMask0.Height = Combo0.Height + 2;
            labelImMask0.Width = grdInputControls.Columns[5].Width + 1;
            imMask0.Top = labelImMask0.Top + (labelImMask0.Height - imMask0.Height) / 2;
            imMask0.Left = labelImMask0.Left + 2;
            imMask0.Width = labelImMask0.Width - 5;
            imMask0.KeyDown += txt_KeyDown;
            imMask0.GotFocus += Combo_GotFocus;
            if (ADX8Dlg.bWareki) { imMask0.Mask = "&.99\\/99"; } else { imMask0.Mask = "9999\\/99"; }
            // 行【２ / ３行】
            labelImText2.Top = Combo0.Bottom;
            labelImText2.Left = grdInputControls.Left;
            labelImText2.Height = Combo0.Height + 2;
            labelImText2.Width = grdInputControls.Columns[0].Width + 2;
            imText2.Top = labelImText2.Top + (labelImText2.Height - imText2.Height) / 2;
            imText2.Left = labelImText2.Left + 2;
            imText2.Width = labelImText2.Width - 5;
            imText2.KeyDown += txt_KeyDown;
            imText2.GotFocus += Combo_GotFocus;
            // 列1
            labelImText3.Top = Combo0.Bottom;
            labelImText3.Left = labelImText2.Right - 1;
            labelImText3.Height = Combo0.Height + 2;
            labelImText3.Width = grdInputControls.Columns[1].Width + 1;
            imText3.Top = labelImText3.Top + (labelImText3.Height - imText3.Height) / 2;
            imText3.Left = labelImText3.Left + 2;
            imText3.Width = labelImText3.Width - 5;
            imText3.KeyDown += txt_KeyDown;
            imText3.GotFocus += Combo_GotFocus;
            // 列2
            labelfTxtArea.Top = Combo0.Bottom;
            labelfTxtArea.Left = labelImText3.Right - 1;
            labelfTxtArea.Height = Combo0.Height + 2;
            labelfTxtArea.Width = grdInputControls.Columns[2].Width + 1;
            fTxtArea.Top = labelfTxtArea.Top + (labelfTxtArea.Height - fTxtArea.Height) / 2;
            fTxtArea.FORMAT_FLOAT = "{0:N2}";
            fTxtArea.Left = labelfTxtArea.Left + 2;
            fTxtArea.Width = labelfTxtArea.Width - 5;
            fTxtArea.KeyDown += txt_KeyDown;
            fTxtArea.GotFocus += Combo_GotFocus;
            // 列3
            labelcTxtMoney.Top = Combo0.Bottom;
            labelcTxtMoney.Left = labelfTxtArea.Right - 1;
            labelcTxtMoney.Height = Combo0.Height + 2;
            labelcTxtMoney.Width = grdInputControls.Columns[3].Width + 1;
            cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
            cTxtMoney.Left = labelcTxtMoney.Left + 2;
            cTxtMoney.Width = labelcTxtMoney.Width - 5;
            cTxtMoney.KeyDown += txt_KeyDown;
            cTxtMoney.GotFocus += Combo_GotFocus;
            // 列4
            labelcTxtAllMoney.Top = Combo0.Bottom;
            labelcTxtAllMoney.Left = labelcTxtMoney.Right - 1;
            labelcTxtAllMoney.Height = Combo0.Height + 2;
            labelcTxtAllMoney.Width = grdInputControls.Columns[4].Width + 1;
            cTxtAllMoney.Top = labelcTxtAllMoney.Top + (labelcTxtAllMoney.Height - cTxtAllMoney.Height) / 2;
            cTxtAllMoney.Left = labelcTxtAllMoney.Left + 2;
            cTxtAllMoney.Width = labelcTxtAllMoney.Width - 5;
            cTxtAllMoney.KeyDown += txt_KeyDown;
            cTxtAllMoney.GotFocus += Combo_GotFocus;
            // 列5
            labelImMask1.Top = Combo0.Bottom;
            labelImMask1.Left = labelcTxtAllMoney.Right - 1;
            labelImMask1.Height = Combo0.Height + 2;
            labelImMask1.Width = grdInputControls.Columns[5].Width + 1;
            imMask1.Top = labelImMask1.Top + (labelImMask1.Height - imMask1.Height) / 2;
            imMask1.Left = labelImMask1.Left + 2;
            imMask1.Width = labelImMask1.Width - 5;
            imMask1.KeyDown += txt_KeyDown;
            imMask1.GotFocus += Combo_GotFocus;
            if (ADX8Dlg.bWareki) { imMask1.Mask = "&.99"; } else { imMask1.Mask = "9999"; }
            }
            // Puts the frame's bottom edge on the top of the totals box minus the function bar
            // height, using the height set above.
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - pnFunctionBarDisp.Height;
        }

        /// <summary>
        /// Resets the entry fields. The two area fields start at "0.00", and both date fields get
        /// today's date. The date is formatted as yyyyMMdd with InvariantCulture, so the digits are
        /// Gregorian whatever the current culture, and then converted by Common.ConvertToDateTime
        /// with '/' as separator.
        /// </summary>
        private void InitInputData()
        {
            Combo0.Focus();
            Combo0.SelectedIndex = 0;
            imText0.Text = null;
            imText1.Text = null;
            fTxtAllArea.Text = "0.00";
            imMask0.Text = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
            imText4.Text = null;            //取得年
            imText2.Text = null;
            imText3.Text = null;
            fTxtArea.Text = "0.00";
            cTxtMoney.Text = null;
            cTxtAllMoney.Text = null;
            imMask1.Text = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");

        }


        // ================================================================================
        // 説 明：フォームロード時にテーブルよりリストを読み込みます
        // ================================================================================
        private void TWND_FormLoading(object sender, EventArgs e)
        {
            //新計算式
            bR60301Format = (KDATDB.KDAT_DATT_DatAtEnd >= 20240301) ? true : false;
            //画面１４の表示タイトル  
            this.Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;

            //合計の初期化
            nTotalMoney = nTotalAllMoney = 0;
            //入力フレーム・カレンダー非表示
            pnMonthCalendar.Visible = false;
            //テーブルよりデータを取込みリストに設定 
            if (ADX8Dlg.nUtiwakeID == 14)
                lstData = F14T_BLL.GetData(ADX8Dlg.nKDATNo, 14);
            else
                lstData = F14T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F14T");

            //並べ変えの場合は縮小になる状態は保持しておきます
            if (!bSorting)
            {
                // InItWindowState is skipped while sorting, so a minimised window stays that way.
                Common.InItWindowState(this);
            }

            // The main frame is sized from the form's height at load time.
            pnMainFrame.Height = Height - 10;

            //fileterbarメニューを設定する
            InitFunctionbarMenu();

            // データグリッドビューの情報を設定します。
            nGrdRowIdx = 0;
            // bR60301Format was set at the top of this method, before the input frame, which
            // depends on it, is built. Totals are zeroed before DataToView and displayed after it.
            InitDataGridView();

            // データグリッドビューにデータを設定します。
            DataToView();

            // 合計を表示する。
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            // Totals show with thousands separators and no decimals, for example 1234567 as
            // "1,234,567".
            lblAllMoney.Text = string.Format("{0:N0}", nTotalAllMoney);

            // 入力用のラベル・テキストボックスを作成し、表示する。
            InitInputFrame();

            // The timer is left stopped once loading ends.
            Dotimer.Enabled = false;
            Dotimer.Stop();

        }

        /// <summary>
        /// When the F11 button shows the sorted-state caption, its caption is set back and the
        /// current list order is saved through RecordSeqUpdate.
        /// </summary>
        private void SortResetCheck()
        {

            if (this.btnF11Disp.Text == "元に戻す")
            {
                this.btnF11Disp.Text = "並べ替え";
                RecordSeqUpdate();
            }

        }

        /// <summary>
        /// Deletes every row for this table, KDAT number and utiwake ID, then inserts lstData again
        /// in list order. F14T_LineNo is renumbered in steps of 100, so three rows get 100, 200 and
        /// 300. The delete has to come first so the inserted rows do not sit beside the old ones.
        /// </summary>
        private void RecordSeqUpdate()
        {
            List<F14T> lstData = this.lstData;
            int nutiwakeidx = ADX8Dlg.nUtiwakeID - 1;

            F14T_BLL.DeleteData(AccOpt8Main.ADX8Dlg.lstKUIT[nutiwakeidx].KUIT_TableName,
                AccOpt8Main.ADX8Dlg.lstKUIT[nutiwakeidx].KUIT_KDAT_No,
                AccOpt8Main.ADX8Dlg.lstKUIT[nutiwakeidx].KUIT_UtiwakeID);
            for (int i = 0; i < lstData.Count; i++)
            {
                lstData[i].F14T_LineNo = (i + 1) * 100;
                F14T_BLL.InsertData(lstData[i]);
            }
        }

        // 並べ替え共通用
        private void TWND_ReLoad()
        {
            // 並べ替え用のデータを設定し表示します。
            this.Text = ADX8Dlg.lstKUIT[13].KUIT_UtiwakeName;
            //合計の初期化
            nTotalMoney = nTotalAllMoney = 0;
            //入力フレーム非表示
            pnMonthCalendar.Visible = false;
            //テーブルよりデータを取込みリストに設定

            // 並べ替えのパラメータ
            int idx = ADX8Dlg.nUtiwakeID - 1;
            // The title always comes from lstKUIT entry 13, while the sort parameters use entry
            // nUtiwakeID − 1. bR60301Format is not recomputed and keeps its value from load.
            int iStmtNo = ADX8Dlg.lstKUIT[idx].KUIT_STMT_No;
            // The sort column name comes from the statement settings for this entry's KUIT_EditID
            // and KUIT_STMT_No. MakeSQL_Sort builds the query that GetDataBySort runs.
            string strColumnName = STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[idx].KUIT_EditID, iStmtNo);
            string strSQL = UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[idx], strColumnName);
            lstData = F14T_BLL.GetDataBySort(strSQL);

            //並べ変えの場合は縮小になる状態は保持しておきます
            if (!bSorting)
            {
                //設定を持ち回るように。。
                WindowState = ADX8Dlg.formWindowState;
                // The window state saved in ADX8Dlg.formWindowState is restored before
                // InItWindowState runs.
                Common.InItWindowState(this);
            }

            //fileterbarメニューを設定する
            InitFunctionbarMenu();

            // データグリッドビューの情報を設定します。
            nGrdRowIdx = 0;
            // The grid is then rebuilt, totals are redrawn and the input frame is set up again, in
            // the same order as TWND_FormLoading.
            InitDataGridView();

            // データグリッドビューにデータを設定します。
            DataToView();

            // 合計を表示する。
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            lblAllMoney.Text = string.Format("{0:N0}", nTotalAllMoney);

            // 入力用のラベル・テキストボックスを作成し、表示する。
            InitInputFrame();

            Dotimer.Enabled = false;
            Dotimer.Stop();
        }

        private void pnMainFrame_SizeChanged(object sender, EventArgs e)
        {
            // Heading widths follow grdTWND's columns again, then every field is repositioned; the
            // calendar panel is hidden on each resize.
            SetInputControlTitleFromGridSize();
            InputControls_SizeChange();
            pnMonthCalendar.Visible = false;
        }
    }
}
