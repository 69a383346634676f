/*
 * Sets up and lays out the window's data-entry panel and loads its rows. Form load
 * (TWND_FormLoading) and the reload after a sort (TWND_ReLoad) both fetch lstData, rebuild the
 * main grid and function bar, write the three totals, and then call InitInputFrame. InitInputFrame
 * writes two rows of captions into grdInputControls and sizes it from grdTWND's columns. It then
 * hides the panel when rows exist, or shows it with reset values when there are none.
 * CreateInputControl binds the two combos and calls InputControls_SizeChange, which places each
 * input under its caption column; bR60301Format, set at load, picks the captions, combo keys and
 * second-line arrangement.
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
    public partial class F08TWND : Form

    {

        // 入力フレームの初期化

        private void InitInputFrame()

        {

            ControlHelper.DataGridViewTextBoxCellEx dgvCellEx = new ControlHelper.DataGridViewTextBoxCellEx();



            // Sizes the header grid from grdTWND before any caption is written; CreateInputControl
            // then binds the combos and positions the inputs under those column widths.
            SetInputControlTitleFromGridSize();



            CreateInputControl();



            // Two caption rows: row 0 sits above the first line of inputs and row 1 above the
            // second.
            grdInputControls.RowCount = 2;



            // Selected caption cells keep the normal control colour, so clicking a caption shows
            // no highlight.
            grdInputControls.DefaultCellStyle.SelectionBackColor = SystemColors.Control;



            // Both formats share row 0. In row 1 this format gives each of columns 3 to 6 its own
            // caption, while the other format spans one caption across columns 4 and 5.
            if (bR60301Format)

            {

                grdInputControls[0, 0].Value = "種類・構造";

                grdInputControls[1, 0].Value = "用途";

                grdInputControls[2, 0].Value = "面積(㎡)";

                dgvCellEx = ((ControlHelper.DataGridViewTextBoxCellEx)(grdInputControls[3, 0]));

                dgvCellEx.Value = "物件の所在地";

                // ColumnSpan 2 makes this caption cover columns 3 and 4, so cell [4, 0] is left
                // unset; imText1 below is framed across the same two columns.
                dgvCellEx.ColumnSpan = 2;

                grdInputControls[5, 0].Value = "期末現在高";

                grdInputControls[6, 0].Value = "異動年月日";



                grdInputControls[0, 1].Value = "異動事由";

                grdInputControls[1, 1].Value = "取得（処分）価額";

                grdInputControls[2, 1].Value = "異動直前の帳簿価額";

                grdInputControls[3, 1].Value = "登録番号(法人番号)";

                grdInputControls[4, 1].Value = "売却（購入）先の名称（氏名）";

                grdInputControls[5, 1].Value = "売却（購入）先の所在地（住所）";

                grdInputControls[6, 1].Value = "取得年月";

            }

            else

            {

                grdInputControls[0, 0].Value = "種類・構造";

                grdInputControls[1, 0].Value = "用途";

                grdInputControls[2, 0].Value = "面積(㎡)";

                dgvCellEx = ((ControlHelper.DataGridViewTextBoxCellEx)(grdInputControls[3, 0]));

                dgvCellEx.Value = "物件の所在地";

                dgvCellEx.ColumnSpan = 2;

                grdInputControls[5, 0].Value = "期末現在高";

                grdInputControls[6, 0].Value = "異動年月日";



                grdInputControls[0, 1].Value = "異動事由";

                grdInputControls[1, 1].Value = "取得（処分）価額";

                grdInputControls[2, 1].Value = "異動直前の帳簿価額";

                grdInputControls[3, 1].Value = "売却（購入）先の名称（氏名）";

                dgvCellEx = ((ControlHelper.DataGridViewTextBoxCellEx)(grdInputControls[4, 1]));

                dgvCellEx.Value = "売却（購入）先の所在地（住所）";

                // This caption spans columns 4 and 5, so [5, 1] gets no caption of its own in this
                // format.
                dgvCellEx.ColumnSpan = 2;

                grdInputControls[6, 1].Value = "取得年月";

            }

            // The header grid plus two main-grid row heights and a 10-pixel margin;
            // InputControls_SizeChange sets the panel's height and top again from the combo
            // height.
            pnInputFrame.Height = grdInputControls.Height + grdTWND.RowTemplate.Height * 2 + 10;



            // With existing rows the panel starts hidden and the main grid takes focus. With none,
            // the panel is shown and the grid disabled, so entry of the first row starts at once.
            if (lstData.Count > 0)

            {

                // The net offset is -20 pixels: e.g. bottom 700, totals box 60 and panel 90 give
                // 700 - 60 - 90 - 40 + 20 = 530.
                pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - 40 + 20;

                pnInputFrame.Visible = false;

                grdTWND.Enabled = true;

                grdTWND.Focus();

            }

            else

            {

                pnInputFrame.Visible = true;

                grdTWND.Enabled = false;



                // Clears the inputs and puts today's converted date in both date masks, with focus
                // on Combo0.
                InitInputData();



                SetInputControlTitleFromGridSize();

                CreateInputControl();

            }



            //入力フレームのコントロールフォントのセット

            imText2.Font = ADX8Dlg.objSysFont;

            imText3.Font = ADX8Dlg.objSysFont;

            Combo0.Font = ADX8Dlg.objSysFont;

            Combo1.Font = ADX8Dlg.objSysFont;



            imText0.Font = ADX8Dlg.objSysFont;

            cTxtPrice.Font = ADX8Dlg.objSysFont;

            cTxtMoney.Font = ADX8Dlg.objSysFont;

            fTxtArea.Font = ADX8Dlg.objSysFont;

            // Both date masks use a fixed face name in bold at the system font's size, while the
            // other inputs take ADX8Dlg.objSysFont as is.
            imMask0.Font = new Font("ＭＳ Ｐゴシック", ADX8Dlg.objSysFont.Size, FontStyle.Bold);

            cTxtBook.Font = ADX8Dlg.objSysFont;

            imText1.Font = ADX8Dlg.objSysFont;

            imMask1.Font = new Font("ＭＳ Ｐゴシック", ADX8Dlg.objSysFont.Size, FontStyle.Bold);

            imText4.Font = ADX8Dlg.objSysFont;

            // Run again after the fonts change: the header grid height comes from the font height,
            // and InputControls_SizeChange resets the panel's height and top from the new combo
            // height.
            SetInputControlTitleFromGridSize();

            CreateInputControl();



            dgvCellEx.Dispose();

        }



        //入力フレームのデータグリッドビューのサイズと見出しをセット

        private void SetInputControlTitleFromGridSize()

        {

            // Caption cells share the system font, whose height drives the grid height below.
            grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;



            grdInputControls.Top = 0;

            grdInputControls.Left = grdTWND.Left;

            // Two rows, each twice the font height plus 3 pixels; e.g. font height 12 gives (24 +
            // 3) * 2 = 54, or 27 per row.
            grdInputControls.Height = (ADX8Dlg.objSysFont.Height * 2 + 3) * 2;

            grdInputControls.Width = grdTWND.Width;

            grdInputControls.RowTemplate.Height = grdInputControls.Height / 2;

            // Columns 0 to 5 copy the main grid's widths, so captions and inputs line up with
            // grdTWND's columns.
            grdInputControls.Columns[0].Width = grdTWND.Columns[0].Width;

            grdInputControls.Columns[1].Width = grdTWND.Columns[1].Width;

            grdInputControls.Columns[2].Width = grdTWND.Columns[2].Width;

            grdInputControls.Columns[3].Width = grdTWND.Columns[3].Width;

            grdInputControls.Columns[4].Width = grdTWND.Columns[4].Width;

            grdInputControls.Columns[5].Width = grdTWND.Columns[5].Width;

            // Column 6 takes the remaining width; e.g. a width of 800 with columns 0 to 5 summing
            // to 650 leaves 150.
            grdInputControls.Columns[6].Width = grdInputControls.Width - grdInputControls.Columns[0].Width

                                              - grdInputControls.Columns[1].Width - grdInputControls.Columns[2].Width

                                              - grdInputControls.Columns[3].Width - grdInputControls.Columns[4].Width

                                              - grdInputControls.Columns[5].Width;

        }



        //コンボボックスの作成

        private void CreateInputControl()

        {

            List<CBIT> lstCbx0 = null;

            List<CBIT> lstCbx1 = null;



            // Each combo resolves its combo ID through IFMT_BLL, using a format key chosen by
            // bR60301Format and a column index (1 for Combo0, 7 for Combo1). The IDs are kept in
            // nCbxKindID and nCbxReasonID.
            if (bR60301Format)

            {

                nCbxKindID = IFMT_BLL.GetComboIDByColumnIdx(3000, 1);

            }

            else

            {

                nCbxKindID = IFMT_BLL.GetComboIDByColumnIdx(8, 1);

            }

            // Items come from CBIT_BLL for the current ADX8Dlg.nKDATNo; each shows CBIT_ListName
            // and gives CBIT_ListNo as its SelectedValue.
            lstCbx0 = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxKindID);

            Combo0.DataSource = lstCbx0;

            Combo0.DisplayMember = "CBIT_ListName";

            Combo0.ValueMember = "CBIT_ListNo";



            if (bR60301Format)

            {

                nCbxReasonID = IFMT_BLL.GetComboIDByColumnIdx(3000, 7);

            }

            else

            {

                nCbxReasonID = IFMT_BLL.GetComboIDByColumnIdx(8, 7);

            }

            lstCbx1 = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxReasonID);

            Combo1.DataSource = lstCbx1;

            Combo1.DisplayMember = "CBIT_ListName";

            Combo1.ValueMember = "CBIT_ListNo";



            // Layout runs after binding, so every rebind also repositions all of the panel's
            // controls.
            InputControls_SizeChange();

        }



        /// <summary>
        /// Detaches each handler that InputControls_SizeChange attaches: Cbx_GotFocus from the two
        /// combos, and txt_KeyDown plus Combo_GotFocus from the eleven text and mask controls.
        /// Removing a delegate that is not attached does nothing, so the first call has no effect.
        /// </summary>
        private void RemoveInputControlHandlers()
        {
            Combo0.GotFocus -= new EventHandler(Cbx_GotFocus);
            Combo1.GotFocus -= new EventHandler(Cbx_GotFocus);
            // A newly built delegate still removes the attached one, because C# delegates compare
            // equal when their target and method match.
            foreach (Control ctl in new Control[] { imText0, fTxtArea, imText1, cTxtMoney, imMask0, cTxtPrice, cTxtBook, imText4, imText2, imText3, imMask1 })
            {
                ctl.KeyDown -= new KeyEventHandler(txt_KeyDown);
                ctl.GotFocus -= new EventHandler(Combo_GotFocus);
            }
        }

        /// <summary>
        /// Places two lines of inputs directly under grdInputControls, one per caption column, and
        /// attaches their handlers. Each input sits inside a label that serves as its cell frame.
        /// The label overlaps its left neighbour and the grid bottom by one pixel so the borders
        /// meet.
        /// </summary>
        private void InputControls_SizeChange()

        {

            // Restores the grid's Left and Width from grdTWND first, so the one-pixel shift below
            // never builds up over repeated calls.
            SetInputControlTitleFromGridSize();

            RemoveInputControlHandlers();



            //GrdviewInputコントロールの位置・サイズ変更

            grdInputControls.Left = grdInputControls.Left - 1;

            grdInputControls.Width = grdInputControls.Width + 1;

            // Keeps the header grid drawn above the labels that overlap its bottom edge by one
            // pixel.
            grdInputControls.BringToFront();

            // The panel holds the header grid, two combo-height lines and 2 spare pixels; e.g.
            // combo 20 and grid 54 give 96.
            pnInputFrame.Height = Combo0.Height * 2 + grdInputControls.Height + 2;



            // The first line of inputs is placed the same way in both formats; the formats differ
            // only in which controls fill columns 3 to 5 of the second line.
            if (bR60301Format)

            {

                Combo0.Left = grdInputControls.Left;

                Combo0.Top = grdInputControls.Bottom;

                Combo0.Width = grdInputControls.Columns[0].Width + 2;

                Combo0.FlatStyle = FlatStyle.Flat;

                // Event handlers are added each time this method runs, and it runs many times; the
                // earlier ones are removed first, so one event calls each handler once.
                Combo0.GotFocus += new EventHandler(Cbx_GotFocus);

                Combo0.Height = Combo0.Height;



                labelImText0.Top = grdInputControls.Bottom - 1;

                labelImText0.Left = Combo0.Right - 1;

                labelImText0.Height = Combo0.Height + 2;

                labelImText0.Width = grdInputControls.Columns[1].Width + 1;

                // Centres the input vertically in its frame; e.g. a frame 24 high and an input 20
                // high put the input 2 pixels below the frame top.
                imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;

                imText0.Left = labelImText0.Left + 2;

                // Inset 2 pixels and narrowed by 5, which leaves 2 pixels of frame on the left and
                // 3 on the right.
                imText0.Width = labelImText0.Width - 5;

                imText0.KeyDown += new KeyEventHandler(txt_KeyDown);

                imText0.GotFocus += new EventHandler(Combo_GotFocus);



                labelfTxtArea.Top = grdInputControls.Bottom - 1;

                labelfTxtArea.Left = labelImText0.Right - 1;

                labelfTxtArea.Height = Combo0.Height + 2;

                labelfTxtArea.Width = grdInputControls.Columns[2].Width + 1;

                fTxtArea.Top = labelfTxtArea.Top + (labelfTxtArea.Height - fTxtArea.Height) / 2;

                fTxtArea.Left = labelfTxtArea.Left + 2;

                fTxtArea.Width = labelfTxtArea.Width - 5;

                fTxtArea.KeyDown += new KeyEventHandler(txt_KeyDown);

                fTxtArea.GotFocus += new EventHandler(Combo_GotFocus);



                labelImText1.Top = grdInputControls.Bottom - 1;

                labelImText1.Left = labelfTxtArea.Right - 1;

                labelImText1.Height = Combo0.Height + 2;

                // This frame spans columns 3 and 4, matching the row 0 caption with ColumnSpan 2.
                labelImText1.Width = grdInputControls.Columns[3].Width + grdInputControls.Columns[4].Width + 1;

                imText1.Top = labelImText1.Top + (labelImText1.Height - imText1.Height) / 2;

                imText1.Left = labelImText1.Left + 2;

                imText1.Width = labelImText1.Width - 5;

                imText1.KeyDown += new KeyEventHandler(txt_KeyDown);

                imText1.GotFocus += new EventHandler(Combo_GotFocus);



                labelcTxtMoney.Top = grdInputControls.Bottom - 1;

                labelcTxtMoney.Left = labelImText1.Right - 1;

                labelcTxtMoney.Height = Combo0.Height + 2;

                labelcTxtMoney.Width = grdInputControls.Columns[5].Width + 1;

                cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;

                cTxtMoney.Left = labelcTxtMoney.Left + 2;

                cTxtMoney.Width = labelcTxtMoney.Width - 5;

                cTxtMoney.KeyDown += new KeyEventHandler(txt_KeyDown);

                cTxtMoney.GotFocus += new EventHandler(Combo_GotFocus);



                labelImMask0.Top = grdInputControls.Bottom - 1;

                labelImMask0.Left = labelcTxtMoney.Right - 1;

                labelImMask0.Height = Combo0.Height + 2;

                labelImMask0.Width = grdInputControls.Columns[6].Width + 1;

                imMask0.Top = labelImMask0.Top + (labelImMask0.Height - imMask0.Height) / 2;

                imMask0.Left = labelImMask0.Left + 2;

                imMask0.Width = labelImMask0.Width - 5;

                imMask0.KeyDown += new KeyEventHandler(txt_KeyDown);

                imMask0.GotFocus += new EventHandler(Combo_GotFocus);

                // With ADX8Dlg.bWareki the mask starts with one required character and a period
                // before three two-digit groups; otherwise a four-digit group leads. In
                // MaskedTextBox masks, 9 is an optional digit and \/ a literal slash.
                if (ADX8Dlg.bWareki)

                {

                    imMask0.Mask = @"&.99\/99\/99";

                }

                else

                {

                    imMask0.Mask = @"9999\/99\/99";

                }



                Combo1.Left = grdInputControls.Left;

                // The second line starts one pixel below the first combo.
                Combo1.Top = Combo0.Bottom + 1;

                Combo1.Width = grdInputControls.Columns[0].Width + 1;

                Combo1.FlatStyle = FlatStyle.Flat;

                Combo1.GotFocus += new EventHandler(Cbx_GotFocus);



                labelcTxtPrice.Top = Combo0.Bottom;

                // This frame takes Combo1's right edge without stepping back a pixel. Combo1 is
                // one pixel narrower than Combo0, so this left edge equals labelImText0's: grid
                // left plus column 0 width plus 1.
                labelcTxtPrice.Left = Combo1.Right;

                labelcTxtPrice.Height = Combo0.Height + 2;

                labelcTxtPrice.Width = grdInputControls.Columns[1].Width + 1;

                cTxtPrice.Top = labelcTxtPrice.Top + (labelcTxtPrice.Height - cTxtPrice.Height) / 2;

                cTxtPrice.Left = labelcTxtPrice.Left + 2;

                cTxtPrice.Width = labelcTxtPrice.Width - 5;

                cTxtPrice.KeyDown += new KeyEventHandler(txt_KeyDown);

                cTxtPrice.GotFocus += new EventHandler(Combo_GotFocus);



                labelcTxtBook.Top = Combo0.Bottom;

                labelcTxtBook.Left = labelcTxtPrice.Right - 1;

                labelcTxtBook.Height = Combo0.Height + 2;

                labelcTxtBook.Width = grdInputControls.Columns[2].Width + 1;

                cTxtBook.Top = labelcTxtBook.Top + (labelcTxtBook.Height - cTxtBook.Height) / 2;

                cTxtBook.Left = labelcTxtBook.Left + 2;

                cTxtBook.Width = labelcTxtBook.Width - 5;

                cTxtBook.KeyDown += new KeyEventHandler(txt_KeyDown);

                cTxtBook.GotFocus += new EventHandler(Combo_GotFocus);



                // In this format imText4 takes column 3, under the caption at [3, 1], and imText2
                // and imText3 follow in columns 4 and 5.
                labelImText4.Top = Combo0.Bottom;

                labelImText4.Left = labelcTxtBook.Right - 1;

                labelImText4.Height = Combo0.Height + 2;

                labelImText4.Width = grdInputControls.Columns[3].Width + 1;

                imText4.Top = labelImText4.Top + (labelImText4.Height - imText4.Height) / 2;

                imText4.Left = labelImText4.Left + 2;

                imText4.Width = labelImText4.Width - 5;

                imText4.KeyDown += new KeyEventHandler(txt_KeyDown);

                imText4.GotFocus += new EventHandler(Combo_GotFocus);



                labelImText2.Top = Combo0.Bottom;

                labelImText2.Left = labelImText4.Right - 1;

                labelImText2.Height = Combo0.Height + 2;

                labelImText2.Width = grdInputControls.Columns[4].Width + 1;

                imText2.Top = labelImText2.Top + (labelImText2.Height - imText2.Height) / 2;

                imText2.Left = labelImText2.Left + 2;

                imText2.Width = labelImText2.Width - 5;

                imText2.KeyDown += new KeyEventHandler(txt_KeyDown);

                imText2.GotFocus += new EventHandler(Combo_GotFocus);



                labelImText3.Top = Combo0.Bottom;

                labelImText3.Left = labelImText2.Right - 1;

                labelImText3.Height = Combo0.Height + 2;

                labelImText3.Width = grdInputControls.Columns[5].Width + 1;

                imText3.Top = labelImText3.Top + (labelImText3.Height - imText3.Height) / 2;

                imText3.Left = labelImText3.Left + 2;

                imText3.Width = labelImText3.Width - 5;

                imText3.KeyDown += new KeyEventHandler(txt_KeyDown);

                imText3.GotFocus += new EventHandler(Combo_GotFocus);



                labelImMask1.Top = Combo0.Bottom;

                // Placed after labelcTxtMoney, the same left edge as labelImMask0, so both date
                // masks share column 6.
                labelImMask1.Left = labelcTxtMoney.Right - 1;

                labelImMask1.Height = Combo0.Height + 2;

                labelImMask1.Width = grdInputControls.Columns[6].Width + 1;

                imMask1.Top = labelImMask1.Top + (labelImMask1.Height - imMask1.Height) / 2;

                imMask1.Left = labelImMask1.Left + 2;

                imMask1.Width = labelImMask1.Width - 5;

                imMask1.KeyDown += new KeyEventHandler(txt_KeyDown);

                imMask1.GotFocus += new EventHandler(Combo_GotFocus);

                // The second date mask holds two digit groups after its prefix instead of three.
                if (ADX8Dlg.bWareki)

                {

                    imMask1.Mask = @"&.99\/99";

                }

                else

                {

                    imMask1.Mask = @"9999\/99";

                }

            }

            else

            {

                Combo0.Left = grdInputControls.Left;

                Combo0.Top = grdInputControls.Bottom;

                Combo0.Width = grdInputControls.Columns[0].Width + 2;

                Combo0.FlatStyle = FlatStyle.Flat;

                Combo0.GotFocus += new EventHandler(Cbx_GotFocus);

                Combo0.Height = Combo0.Height;



                labelImText0.Top = grdInputControls.Bottom - 1;

                labelImText0.Left = Combo0.Right - 1;

                labelImText0.Height = Combo0.Height + 2;

                labelImText0.Width = grdInputControls.Columns[1].Width + 1;

                imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;

                imText0.Left = labelImText0.Left + 2;

                imText0.Width = labelImText0.Width - 5;

                imText0.KeyDown += new KeyEventHandler(txt_KeyDown);

                imText0.GotFocus += new EventHandler(Combo_GotFocus);



                labelfTxtArea.Top = grdInputControls.Bottom - 1;

                labelfTxtArea.Left = labelImText0.Right - 1;

                labelfTxtArea.Height = Combo0.Height + 2;

                labelfTxtArea.Width = grdInputControls.Columns[2].Width + 1;

                fTxtArea.Top = labelfTxtArea.Top + (labelfTxtArea.Height - fTxtArea.Height) / 2;

                fTxtArea.Left = labelfTxtArea.Left + 2;

                fTxtArea.Width = labelfTxtArea.Width - 5;

                fTxtArea.KeyDown += new KeyEventHandler(txt_KeyDown);

                fTxtArea.GotFocus += new EventHandler(Combo_GotFocus);



                labelImText1.Top = grdInputControls.Bottom - 1;

                labelImText1.Left = labelfTxtArea.Right - 1;

                labelImText1.Height = Combo0.Height + 2;

                labelImText1.Width = grdInputControls.Columns[3].Width + grdInputControls.Columns[4].Width + 1;

                imText1.Top = labelImText1.Top + (labelImText1.Height - imText1.Height) / 2;

                imText1.Left = labelImText1.Left + 2;

                imText1.Width = labelImText1.Width - 5;

                imText1.KeyDown += new KeyEventHandler(txt_KeyDown);

                imText1.GotFocus += new EventHandler(Combo_GotFocus);



                labelcTxtMoney.Top = grdInputControls.Bottom - 1;

                labelcTxtMoney.Left = labelImText1.Right - 1;

                labelcTxtMoney.Height = Combo0.Height + 2;

                labelcTxtMoney.Width = grdInputControls.Columns[5].Width + 1;

                cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;

                cTxtMoney.Left = labelcTxtMoney.Left + 2;

                cTxtMoney.Width = labelcTxtMoney.Width - 5;

                cTxtMoney.KeyDown += new KeyEventHandler(txt_KeyDown);

                cTxtMoney.GotFocus += new EventHandler(Combo_GotFocus);



                labelImMask0.Top = grdInputControls.Bottom - 1;

                labelImMask0.Left = labelcTxtMoney.Right - 1;

                labelImMask0.Height = Combo0.Height + 2;

                labelImMask0.Width = grdInputControls.Columns[6].Width + 1;

                imMask0.Top = labelImMask0.Top + (labelImMask0.Height - imMask0.Height) / 2;

                imMask0.Left = labelImMask0.Left + 2;

                imMask0.Width = labelImMask0.Width - 5;

                imMask0.KeyDown += new KeyEventHandler(txt_KeyDown);

                imMask0.GotFocus += new EventHandler(Combo_GotFocus);

                if (ADX8Dlg.bWareki)

                {

                    imMask0.Mask = @"&.99\/99\/99";

                }

                else

                {

                    imMask0.Mask = @"9999\/99\/99";

                }



                Combo1.Left = grdInputControls.Left;

                Combo1.Top = Combo0.Bottom + 1;

                Combo1.Width = grdInputControls.Columns[0].Width + 1;

                Combo1.FlatStyle = FlatStyle.Flat;

                Combo1.GotFocus += new EventHandler(Cbx_GotFocus);



                labelcTxtPrice.Top = Combo0.Bottom;

                labelcTxtPrice.Left = Combo1.Right;

                labelcTxtPrice.Height = Combo0.Height + 2;

                labelcTxtPrice.Width = grdInputControls.Columns[1].Width + 1;

                cTxtPrice.Top = labelcTxtPrice.Top + (labelcTxtPrice.Height - cTxtPrice.Height) / 2;

                cTxtPrice.Left = labelcTxtPrice.Left + 2;

                cTxtPrice.Width = labelcTxtPrice.Width - 5;

                cTxtPrice.KeyDown += new KeyEventHandler(txt_KeyDown);

                cTxtPrice.GotFocus += new EventHandler(Combo_GotFocus);



                labelcTxtBook.Top = Combo0.Bottom;

                labelcTxtBook.Left = labelcTxtPrice.Right - 1;

                labelcTxtBook.Height = Combo0.Height + 2;

                labelcTxtBook.Width = grdInputControls.Columns[2].Width + 1;

                cTxtBook.Top = labelcTxtBook.Top + (labelcTxtBook.Height - cTxtBook.Height) / 2;

                cTxtBook.Left = labelcTxtBook.Left + 2;

                cTxtBook.Width = labelcTxtBook.Width - 5;

                cTxtBook.KeyDown += new KeyEventHandler(txt_KeyDown);

                cTxtBook.GotFocus += new EventHandler(Combo_GotFocus);



                // In this format imText2 takes column 3, under the name caption, and imText3
                // follows under the spanned address caption; imText4 is not placed here.
                labelImText2.Top = Combo0.Bottom;

                labelImText2.Left = labelcTxtBook.Right - 1;

                labelImText2.Height = Combo0.Height + 2;

                labelImText2.Width = grdInputControls.Columns[3].Width + 1;

                imText2.Top = labelImText2.Top + (labelImText2.Height - imText2.Height) / 2;

                imText2.Left = labelImText2.Left + 2;

                imText2.Width = labelImText2.Width - 5;

                imText2.KeyDown += new KeyEventHandler(txt_KeyDown);

                imText2.GotFocus += new EventHandler(Combo_GotFocus);



                labelImText3.Top = Combo0.Bottom;

                labelImText3.Left = labelImText2.Right - 1;

                labelImText3.Height = Combo0.Height + 2;

                labelImText3.Width = grdInputControls.Columns[5].Width + grdInputControls.Columns[5].Width + 1;

                imText3.Top = labelImText3.Top + (labelImText3.Height - imText3.Height) / 2;

                imText3.Left = labelImText3.Left + 2;

                imText3.Width = labelImText3.Width - 5;

                imText3.KeyDown += new KeyEventHandler(txt_KeyDown);

                imText3.GotFocus += new EventHandler(Combo_GotFocus);



                labelImMask1.Top = Combo0.Bottom;

                labelImMask1.Left = labelcTxtMoney.Right - 1;

                labelImMask1.Height = Combo0.Height + 2;

                labelImMask1.Width = grdInputControls.Columns[6].Width + 1;

                imMask1.Top = labelImMask1.Top + (labelImMask1.Height - imMask1.Height) / 2;

                imMask1.Left = labelImMask1.Left + 2;

                imMask1.Width = labelImMask1.Width - 5;

                imMask1.KeyDown += new KeyEventHandler(txt_KeyDown);

                imMask1.GotFocus += new EventHandler(Combo_GotFocus);

                if (ADX8Dlg.bWareki)

                {

                    imMask1.Mask = @"&.99\/99";

                }

                else

                {

                    imMask1.Mask = @"9999\/99";

                }

            }



            // The panel sits directly above the totals box and the function bar: the main frame's
            // bottom minus those two heights and the panel's own height.
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - pnFunctionBarDisp.Height;

        }



        /// <summary>
        /// Resets each input to its empty state: null text for the amounts and names, 0.00 for the
        /// area field, the first item in each combo, and today's date in the masks.
        /// </summary>
        private void InitInputData()

        {

            // Focus goes to Combo0 first, so entry starts at the first combo.
            Combo0.Focus();

            Combo0.SelectedIndex = 0;

            imText0.Text = null;

            fTxtArea.Text = "0.00";

            imText1.Text = null;



            cTxtPrice.Text = null;

            cTxtMoney.Text = null;

            // Today's date is written as yyyyMMdd with the invariant culture, so its digits and
            // Gregorian year do not depend on the user's culture settings.
            // Common.ConvertToDateTime then converts it with '/' as the separator for the mask.
            imMask0.Text = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture),

                                                    Common.EDateType.EDateTypeSura, "/");



            Combo1.SelectedIndex = 0;

            cTxtBook.Text = null;

            imText2.Text = null;

            imText4.Text = null;

            imText1.Text = null;

            imText3.Text = null;

            // The second date mask gets the same converted string, but its mask holds fewer digit
            // groups.
            imMask1.Text = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture),

                                                    Common.EDateType.EDateTypeSura, "/");

        }



        /// <summary>
        /// Load-time setup. The order matters, because InitInputFrame reads lstData's count and
        /// copies grdTWND's column widths, so the data and the main grid must be ready first.
        /// </summary>
        private void TWND_FormLoading(object sender, EventArgs e)

        {

            // Compares KDATDB.KDAT_DATT_DatAtEnd as an integer against a fixed threshold; values
            // at or above it switch the captions, combo keys and second-line layout to the
            // bR60301Format variant.
            bR60301Format = KDATDB.KDAT_DATT_DatAtEnd >= 20240301;

            // nUtiwakeID is one-based and lstKUIT is zero-based, hence the - 1.
            this.Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID-1].KUIT_UtiwakeName;

            // Totals start at zero before DataToView runs; the labels below format whatever these
            // fields hold after it.
            nTotalBook = nTotalPrice = nTotalMoney = decimal.Zero;

            pnMonthCalendar.Visible = false;

            //データ取得

            if (ADX8Dlg.nUtiwakeID != 8)

            {

                // IDs other than 8 are read through the F08T table name; ID 8 is read with GetData
                // directly.
                lstData = F08T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F08T");

            }

            else

            {

                lstData = F08T_BLL.GetData(ADX8Dlg.nKDATNo, 8);

            }

            //ウィンドウ位置セット

            if (!bSorting)

            {

                // Window placement is restored only outside a sort pass, so a resort keeps the
                // current size and position.
                Common.InItWindowState(this);

            }

            // The main frame is kept 10 pixels shorter than the form.
            pnMainFrame.Height = this.Height - 10;



            //ファンクションキーメニューの初期化

            InitFunctionbarMenu();



            // The grid row index is reset before the grid is rebuilt.
            nGrdRowIdx = 0;



            InitDataGridView();



            //取得したデータを画面に反映

            DataToView();



            // N0 formats whole numbers with the current culture's group separators; e.g. 1234567
            // shows as 1,234,567.
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);

            lblTotalPrice.Text = string.Format("{0:N0}", nTotalPrice);

            lblTotalBook.Text = string.Format("{0:N0}", nTotalBook);



            //入力フレームのコントロールをセット

            InitInputFrame();



            // The timer is left disabled and stopped after load.
            Dotimer.Enabled = false;

            Dotimer.Stop();

        }



        /// <summary>
        /// If F11 shows the restore caption, the caption goes back to the sort caption and
        /// RecordSeqUpdate stores the list in its current order.
        /// </summary>
        private void SortResetCheck()

        {

            if (btnF11Disp.Text == "元に戻す")

            {

                btnF11Disp.Text = "並べ替え";

                RecordSeqUpdate();

            }

        }



        private void RecordSeqUpdate()

        {

            // This is the same list object as lstData, so the line numbers set below also change
            // the rows the form holds.
            List<F08T> lstUpdData = lstData;



            //現在のデータを全削除

            int nUtiwakeIdx = (ADX8Dlg.nUtiwakeID - 1);

            // All stored rows for this entry's table, KDAT number and ID are deleted first and
            // then written back from the list; with an empty list they are only deleted.
            F08T_BLL.DeleteData(ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_TableName, ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_KDAT_No,

                                ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_UtiwakeID);



            for (int i = 0; i < lstUpdData.Count; i++)

            {

                // Line numbers follow list order in steps of 100: rows 0, 1 and 2 get 100, 200 and
                // 300.
                lstUpdData[i].F08T_LineNo = (i + 1) * 100;



                F08T_BLL.InsertData(lstUpdData[i]);

            }

        }



        /// <summary>
        /// Reload after a sort. Builds sort SQL from the current lstKUIT entry's sort setting,
        /// refetches lstData, and repeats the load steps from the function bar through
        /// InitInputFrame.
        /// </summary>
        private void TWND_ReLoad()

        {

            string sSQL;



            // Index 7 is ID 8 under the one-based ID mapping used elsewhere in this form.
            this.Text = ADX8Dlg.lstKUIT[7].KUIT_UtiwakeName;

            nTotalBook = nTotalPrice = nTotalMoney = decimal.Zero;

            pnMonthCalendar.Visible = false;



            //取ったデータのソート

            int nUtiwakeIdx = ADX8Dlg.nUtiwakeID - 1;

            // The entry's stored sort number is turned into a field number by STMT_BLL;
            // UchiwakeData_BLL then builds the SQL text that GetDataBySort runs.
            int nSorting_No = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_STMT_No;



            string sFieldNo = AccOpt8BLL.STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_EditID, nSorting_No);



            sSQL = AccOpt8BLL.UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[nUtiwakeIdx], sFieldNo);



            lstData = F08T_BLL.GetDataBySort(sSQL);



            //ウィンドウ位置セット

            if (!bSorting)

            {

                // Unlike form load, this also restores the saved ADX8Dlg.formWindowState before
                // placement.
                WindowState = ADX8Dlg.formWindowState;

                Common.InItWindowState(this);

            }



            //ファンクションキーメニューの初期化

            InitFunctionbarMenu();



            nGrdRowIdx = 0;

            InitDataGridView();



            //取得したデータを画面に反映

            DataToView();



            lblTotalPrice.Text = string.Format("{0:N0}", nTotalPrice);

            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);

            lblTotalBook.Text = string.Format("{0:N0}", nTotalBook);



            //入力フレームのコントロールをセット

            InitInputFrame();



            Dotimer.Enabled = false;

            Dotimer.Stop();

        }



        //フォームサイズ変更時

        private void pnMainFrame_SizeChanged(object sender, EventArgs e)

        {

            // On each resize the caption sizes are recomputed from grdTWND, the inputs are laid
            // out again, and the calendar panel is hidden.
            SetInputControlTitleFromGridSize();

            InputControls_SizeChange();

            pnMonthCalendar.Visible = false;

        }

    }

}
