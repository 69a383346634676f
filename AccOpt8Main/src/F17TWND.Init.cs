/*
 * Builds and lays out the input frame of this form and handles form load, reload, sort reset and
 * main-frame resize. grdInputControls is a two-row header grid whose first five column widths copy
 * grdTWND. Combo0 and the text and mask boxes sit in two rows under that grid, each inside a
 * bordered label. bR60301Format, set on load, picks the combo source and the first-row layout.
 * Load and reload both fill lstData, then run InitFunctionbarMenu, InitDataGridView, DataToView
 * and InitInputFrame in that order. Each resize re-runs the layout, which first detaches the event
 * handlers so they are never attached twice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;

using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    /// <summary>
    /// 貸借メインフォーム
    /// </summary>
    public partial class F17TWND : Form
    {
        #region 入力フレーム処理

        /// <summary>
        /// グリッド変更 入力フレームに反映
        /// </summary>
        private void SetInputControlTitleFromGridSize()
        {
            // The font is set first because the frame height below is derived from its height.
            this.grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;

            // 入力フレームのサイズ調整
            this.grdInputControls.Top = 0;
            this.grdInputControls.Left = this.grdTWND.Left;
            // Two text lines plus 3 pixels, doubled for two rows. For example, a font height of 12
            // gives (24 + 3) * 2 = 54.
            this.grdInputControls.Height = (ADX8Dlg.objSysFont.Height * 2 + 3) * 2;
            this.grdInputControls.Width = this.grdTWND.Width;

            // Each of the two rows takes half the grid height. With a height of 54, each row is
            // 27; an odd height drops the remainder pixel.
            this.grdInputControls.RowTemplate.Height = this.grdInputControls.Height / 2;

            // グリッドサイズの再セット
            this.grdInputControls.Columns[0].Width = this.grdTWND.Columns[0].Width;
            // Columns 0 to 4 copy the main grid so header cells line up with the data columns
            // beneath them.
            this.grdInputControls.Columns[1].Width = this.grdTWND.Columns[1].Width;
            this.grdInputControls.Columns[2].Width = this.grdTWND.Columns[2].Width;
            this.grdInputControls.Columns[3].Width = this.grdTWND.Columns[3].Width;
            this.grdInputControls.Columns[4].Width = this.grdTWND.Columns[4].Width;
            // Column 5 takes whatever width is left. For example, a width of 800 and columns of
            // 100, 120, 80, 80 and 120 leave 300.
            this.grdInputControls.Columns[5].Width = this.grdInputControls.Width - this.grdInputControls.Columns[0].Width
                            - this.grdInputControls.Columns[1].Width - this.grdInputControls.Columns[2].Width
                            - this.grdInputControls.Columns[3].Width - this.grdInputControls.Columns[4].Width;
        }

        /// <summary>
        /// 入力フレームコントロール生成
        /// </summary>
        private void CreateInputControl()
        {
            // Filled from CBIT_BLL and bound as Combo0's data source.
            List<CBIT> lstCombo = null;

            // コンボボックス
            if (bR60301Format == true)	//仕訳インボイス対応R6.03.01
            {
                //仕訳インボイス対応情報を取得
                nCbxKindID = IFMT_BLL.GetComboIDByColumnIdx(3900, 1);
            }
            else
            {
                // 貸借科目
                nCbxKindID = IFMT_BLL.GetComboIDByColumnIdx(17, 1);
            }

            // The kind ID comes from IFMT_BLL with column index 1: 3900 when bR60301Format is set,
            // otherwise 17. The list is then read for the company number ADX8Dlg.nKDATNo.
            lstCombo = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nCbxKindID);

            // Items display CBIT_ListName and use CBIT_ListNo as the selected value. These are
            // property names on CBIT and must match it exactly.
            this.Combo0.DataSource = lstCombo;
            this.Combo0.DisplayMember = "CBIT_ListName";
            this.Combo0.ValueMember = "CBIT_ListNo";

            // Lays out the frame once the combo has its data.
            InputControls_SizeChange();
        }

        /// <summary>
        /// Places Combo0 and the eight input boxes over the header grid's columns and sizes
        /// pnInputFrame. It is called on creation and on every main-frame resize, so it must be
        /// safe to repeat.
        /// </summary>
        private void InputControls_SizeChange()
        {
            // Column widths must match grdTWND before any control is placed, because every Left
            // and Width below is derived from them.
            SetInputControlTitleFromGridSize();

            // Each handler is removed before it is added back in the branches below, so repeated
            // calls leave exactly one subscription. Removing a handler that was never attached
            // does nothing.
            this.Combo0.GotFocus -= new EventHandler(Cbx_GotFocus);
            this.imText0.KeyDown -= new KeyEventHandler(txt_KeyDown);
            this.imText0.GotFocus -= new EventHandler(Combo_GotFocus);
            this.imText1.KeyDown -= new KeyEventHandler(txt_KeyDown);
            this.imText1.GotFocus -= new EventHandler(Combo_GotFocus);
            this.imText5.KeyDown -= new KeyEventHandler(txt_KeyDown);
            this.imText5.GotFocus -= new EventHandler(Combo_GotFocus);
            this.imText2.KeyDown -= new KeyEventHandler(txt_KeyDown);
            this.imText2.GotFocus -= new EventHandler(Combo_GotFocus);
            this.imText3.KeyDown -= new KeyEventHandler(txt_KeyDown);
            this.imText3.GotFocus -= new EventHandler(Combo_GotFocus);
            this.imMask0.KeyDown -= new KeyEventHandler(txt_KeyDown);
            this.imMask0.GotFocus -= new EventHandler(Combo_GotFocus);
            this.imMask1.KeyDown -= new KeyEventHandler(txt_KeyDown);
            this.imMask1.GotFocus -= new EventHandler(Combo_GotFocus);
            this.cTxtMoney.KeyDown -= new KeyEventHandler(txt_KeyDown);
            this.cTxtMoney.GotFocus -= new EventHandler(Combo_GotFocus);
            // imText4 has only a GotFocus handler. No txt_KeyDown handler is detached here or
            // attached in either branch.
            this.imText4.GotFocus -= new EventHandler(Combo_GotFocus);

            // The sizing call above resets Left and Width each time, so this 1-pixel shift and
            // widening do not accumulate across resizes.
            this.grdInputControls.Left = this.grdInputControls.Left - 1;
            this.grdInputControls.Width = this.grdInputControls.Width + 1;
            // Keeps the header grid above the bordered labels that overlap its bottom edge by one
            // pixel.
            this.grdInputControls.BringToFront();

            // Room for two control rows (two combo heights), the header grid and 2 spare pixels.
            // It is computed before the panel's Top is set at the end.
            this.pnInputFrame.Height = this.Combo0.Height * 2 + grdInputControls.Height + 2;

            // The branches differ only in the first row. With the flag set, imText1 spans columns
            // 2 and 3 and imText5 gets column 4. Otherwise imText1 spans columns 2 to 4 and
            // imText5 is not positioned. The second row is identical in both branches.
            if (bR60301Format == true)//仕訳インボイス対応R6.03.01
            {
                // The combo sits directly under the header in column 0, 2 pixels wider so its edge
                // meets the next label.
                this.Combo0.Left = this.grdInputControls.Left;
                this.Combo0.Top = this.grdInputControls.Bottom;
                this.Combo0.Width = this.grdInputControls.Columns[0].Width + 2;
                this.Combo0.FlatStyle = FlatStyle.Flat;
                this.Combo0.GotFocus += new EventHandler(Cbx_GotFocus);
                this.Combo0.Height = this.Combo0.Height;

                // Each label starts 1 pixel above the row and 1 pixel left of its neighbour's
                // right edge, so adjacent borders overlap into a single line. Each is 2 pixels
                // taller than the combo.
                this.labelimText0.Top = this.grdInputControls.Bottom - 1;
                this.labelimText0.Left = this.Combo0.Right - 1;
                this.labelimText0.Height = this.Combo0.Height + 2;
                this.labelimText0.Width = this.grdInputControls.Columns[1].Width + 1;
                // The box is centred vertically in its label. A label of 24 and a box of 18 give
                // an offset of 3. It is inset 2 pixels on the left and is 5 narrower than the
                // label.
                this.imText0.Top = this.labelimText0.Top + (this.labelimText0.Height - this.imText0.Height) / 2;
                this.imText0.Left = this.labelimText0.Left + 2;
                this.imText0.Width = this.labelimText0.Width - 5;
                this.imText0.KeyDown += new KeyEventHandler(txt_KeyDown);
                this.imText0.GotFocus += new EventHandler(Combo_GotFocus);

                this.labelimText1.Top = this.grdInputControls.Bottom - 1;
                this.labelimText1.Left = this.labelimText0.Right - 1;
                this.labelimText1.Height = this.Combo0.Height + 2;
                // In this layout imText1 covers columns 2 and 3, leaving column 4 for imText5.
                this.labelimText1.Width = this.grdInputControls.Columns[2].Width + this.grdInputControls.Columns[3].Width + 1;
                this.imText1.Top = this.labelimText1.Top + (this.labelimText1.Height - this.imText1.Height) / 2;
                this.imText1.Left = this.labelimText1.Left + 2;
                this.imText1.Width = this.labelimText1.Width - 5;
                this.imText1.KeyDown += new KeyEventHandler(txt_KeyDown);
                this.imText1.GotFocus += new EventHandler(Combo_GotFocus);

                // imText5 appears only in this layout and takes column 4 of the first row.
                this.labelImText5.Top = this.grdInputControls.Bottom - 1;
                this.labelImText5.Left = this.labelimText1.Right - 1;
                this.labelImText5.Height = this.Combo0.Height + 2;
                this.labelImText5.Width = this.grdInputControls.Columns[4].Width + 1;
                this.imText5.Top = this.labelImText5.Top + (this.labelImText5.Height - this.imText5.Height) / 2;
                this.imText5.Left = this.labelImText5.Left + 2;
                this.imText5.Width = this.labelImText5.Width - 5;
                this.imText5.KeyDown += new KeyEventHandler(txt_KeyDown);
                this.imText5.GotFocus += new EventHandler(Combo_GotFocus);

                this.labelimText2.Top = this.grdInputControls.Bottom - 1;
                this.labelimText2.Left = this.labelImText5.Right - 1;
                this.labelimText2.Height = this.Combo0.Height + 2;
                this.labelimText2.Width = this.grdInputControls.Columns[5].Width + 1;
                this.imText2.Top = this.labelimText2.Top + (this.labelimText2.Height - this.imText2.Height) / 2;
                this.imText2.Left = this.labelimText2.Left + 2;
                this.imText2.Width = this.labelimText2.Width - 5;
                this.imText2.KeyDown += new KeyEventHandler(txt_KeyDown);
                this.imText2.GotFocus += new EventHandler(Combo_GotFocus);

                // The second row starts under the combo. This label begins at the grid's left edge
                // minus 1 rather than after a combo, so it spans columns 0 and 1 plus 3 pixels.
                this.labelimText3.Top = this.Combo0.Bottom;
                this.labelimText3.Left = this.grdInputControls.Left - 1;
                this.labelimText3.Height = this.Combo0.Height + 2;
                this.labelimText3.Width = this.grdInputControls.Columns[0].Width + this.grdInputControls.Columns[1].Width + 3;
                this.imText3.Top = this.labelimText3.Top + (this.labelimText3.Height - this.imText3.Height) / 2;
                this.imText3.Left = this.labelimText3.Left + 2;
                this.imText3.Width = this.labelimText3.Width - 5;
                this.imText3.KeyDown += new KeyEventHandler(txt_KeyDown);
                this.imText3.GotFocus += new EventHandler(Combo_GotFocus);

                this.labelImMask0.Top = this.Combo0.Bottom;
                this.labelImMask0.Left = this.labelimText3.Right - 1;
                this.labelImMask0.Height = this.Combo0.Height + 2;
                this.labelImMask0.Width = this.grdInputControls.Columns[2].Width + 1;
                this.imMask0.Top = this.labelImMask0.Top + (this.labelImMask0.Height - this.imMask0.Height) / 2;
                this.imMask0.Left = this.labelImMask0.Left + 2;
                this.imMask0.Width = this.labelImMask0.Width - 5;
                this.imMask0.KeyDown += new KeyEventHandler(txt_KeyDown);
                this.imMask0.GotFocus += new EventHandler(Combo_GotFocus);
                // When ADX8Dlg.bWareki is set, the mask has one leading character and a dot before
                // three two-digit groups. Otherwise a four-digit group leads two two-digit groups.
                // Slashes are escaped as literals in both.
                if (ADX8Dlg.bWareki == true)
                {
                    this.imMask0.Mask = "&.99\\/99\\/99";
                }
                else
                {
                    this.imMask0.Mask = "9999\\/99\\/99";
                }

                this.labelImMask1.Top = this.Combo0.Bottom;
                this.labelImMask1.Left = this.labelImMask0.Right - 1;
                this.labelImMask1.Height = this.Combo0.Height + 2;
                this.labelImMask1.Width = this.grdInputControls.Columns[3].Width + 1;
                this.imMask1.Top = this.labelImMask1.Top + (this.labelImMask1.Height - this.imMask1.Height) / 2;
                this.imMask1.Left = this.labelImMask1.Left + 2;
                this.imMask1.Width = this.labelImMask1.Width - 5;
                this.imMask1.KeyDown += new KeyEventHandler(txt_KeyDown);
                this.imMask1.GotFocus += new EventHandler(Combo_GotFocus);
                // Same mask choice as the first date box, so both date fields accept the same
                // form.
                if (ADX8Dlg.bWareki == true)
                {
                    this.imMask1.Mask = "&.99\\/99\\/99";
                }
                else
                {
                    this.imMask1.Mask = "9999\\/99\\/99";
                }

                this.labelcTxtMoney.Top = this.Combo0.Bottom;
                this.labelcTxtMoney.Left = this.labelImMask1.Right - 1;
                this.labelcTxtMoney.Height = this.Combo0.Height + 2;
                this.labelcTxtMoney.Width = this.grdInputControls.Columns[4].Width + 1;
                this.cTxtMoney.Top = this.labelcTxtMoney.Top + (this.labelcTxtMoney.Height - this.cTxtMoney.Height) / 2;
                this.cTxtMoney.Left = this.labelcTxtMoney.Left + 2;
                this.cTxtMoney.Width = this.labelcTxtMoney.Width - 5;
                this.cTxtMoney.KeyDown += new KeyEventHandler(txt_KeyDown);
                this.cTxtMoney.GotFocus += new EventHandler(Combo_GotFocus);

                this.labelimText4.Top = this.Combo0.Bottom;
                this.labelimText4.Left = this.labelcTxtMoney.Right - 1;
                this.labelimText4.Height = this.Combo0.Height + 2;
                // imText4 takes column 5 of the second row, matching imText2's width in the first
                // row.
                this.labelimText4.Width = this.grdInputControls.Columns[5].Width + 1;
                this.imText4.Top = this.labelimText4.Top + (this.labelimText4.Height - this.imText4.Height) / 2;
                this.imText4.Left = this.labelimText4.Left + 2;
                this.imText4.Width = this.labelimText4.Width - 5;
                this.imText4.GotFocus += new EventHandler(Combo_GotFocus);
            }
            else
            {
                // Without the flag, the combo and the second row are placed exactly as in the
                // other branch.
                this.Combo0.Left = this.grdInputControls.Left;
                this.Combo0.Top = this.grdInputControls.Bottom;
                this.Combo0.Width = this.grdInputControls.Columns[0].Width + 2;
                this.Combo0.FlatStyle = FlatStyle.Flat;
                this.Combo0.GotFocus += new EventHandler(Cbx_GotFocus);
                this.Combo0.Height = this.Combo0.Height;

                this.labelimText0.Top = this.grdInputControls.Bottom - 1;
                this.labelimText0.Left = this.Combo0.Right - 1;
                this.labelimText0.Height = this.Combo0.Height + 2;
                this.labelimText0.Width = this.grdInputControls.Columns[1].Width + 1;
                this.imText0.Top = this.labelimText0.Top + (this.labelimText0.Height - this.imText0.Height) / 2;
                this.imText0.Left = this.labelimText0.Left + 2;
                this.imText0.Width = this.labelimText0.Width - 5;
                this.imText0.KeyDown += new KeyEventHandler(txt_KeyDown);
                this.imText0.GotFocus += new EventHandler(Combo_GotFocus);

                this.labelimText1.Top = this.grdInputControls.Bottom - 1;
                this.labelimText1.Left = this.labelimText0.Right - 1;
                this.labelimText1.Height = this.Combo0.Height + 2;
                // Here imText1 alone spans columns 2 to 4, the span that the other layout splits
                // with imText5.
                this.labelimText1.Width = this.grdInputControls.Columns[2].Width + this.grdInputControls.Columns[3].Width + this.grdInputControls.Columns[4].Width + 1;
                this.imText1.Top = this.labelimText1.Top + (this.labelimText1.Height - this.imText1.Height) / 2;
                this.imText1.Left = this.labelimText1.Left + 2;
                this.imText1.Width = this.labelimText1.Width - 5;
                this.imText1.KeyDown += new KeyEventHandler(txt_KeyDown);
                this.imText1.GotFocus += new EventHandler(Combo_GotFocus);

                this.labelimText2.Top = this.grdInputControls.Bottom - 1;
                this.labelimText2.Left = this.labelimText1.Right - 1;
                this.labelimText2.Height = this.Combo0.Height + 2;
                this.labelimText2.Width = this.grdInputControls.Columns[5].Width + 1;
                this.imText2.Top = this.labelimText2.Top + (this.labelimText2.Height - this.imText2.Height) / 2;
                this.imText2.Left = this.labelimText2.Left + 2;
                this.imText2.Width = this.labelimText2.Width - 5;
                this.imText2.KeyDown += new KeyEventHandler(txt_KeyDown);
                this.imText2.GotFocus += new EventHandler(Combo_GotFocus);

                this.labelimText3.Top = this.Combo0.Bottom;
                this.labelimText3.Left = this.grdInputControls.Left - 1;
                this.labelimText3.Height = this.Combo0.Height + 2;
                this.labelimText3.Width = this.grdInputControls.Columns[0].Width + this.grdInputControls.Columns[1].Width + 3;
                this.imText3.Top = this.labelimText3.Top + (this.labelimText3.Height - this.imText3.Height) / 2;
                this.imText3.Left = this.labelimText3.Left + 2;
                this.imText3.Width = this.labelimText3.Width - 5;
                this.imText3.KeyDown += new KeyEventHandler(txt_KeyDown);
                this.imText3.GotFocus += new EventHandler(Combo_GotFocus);

                this.labelImMask0.Top = this.Combo0.Bottom;
                this.labelImMask0.Left = this.labelimText3.Right - 1;
                this.labelImMask0.Height = this.Combo0.Height + 2;
                this.labelImMask0.Width = this.grdInputControls.Columns[2].Width + 1;
                this.imMask0.Top = this.labelImMask0.Top + (this.labelImMask0.Height - this.imMask0.Height) / 2;
                this.imMask0.Left = this.labelImMask0.Left + 2;
                this.imMask0.Width = this.labelImMask0.Width - 5;
                this.imMask0.KeyDown += new KeyEventHandler(txt_KeyDown);
                this.imMask0.GotFocus += new EventHandler(Combo_GotFocus);
                if (ADX8Dlg.bWareki == true)
                {
                    this.imMask0.Mask = "&.99\\/99\\/99";
                }
                else
                {
                    this.imMask0.Mask = "9999\\/99\\/99";
                }

                this.labelImMask1.Top = this.Combo0.Bottom;
                this.labelImMask1.Left = this.labelImMask0.Right - 1;
                this.labelImMask1.Height = this.Combo0.Height + 2;
                this.labelImMask1.Width = this.grdInputControls.Columns[3].Width + 1;
                this.imMask1.Top = this.labelImMask1.Top + (this.labelImMask1.Height - this.imMask1.Height) / 2;
                this.imMask1.Left = this.labelImMask1.Left + 2;
                this.imMask1.Width = this.labelImMask1.Width - 5;
                this.imMask1.KeyDown += new KeyEventHandler(txt_KeyDown);
                this.imMask1.GotFocus += new EventHandler(Combo_GotFocus);
                if (ADX8Dlg.bWareki == true)
                {
                    this.imMask1.Mask = "&.99\\/99\\/99";
                }
                else
                {
                    this.imMask1.Mask = "9999\\/99\\/99";
                }

                this.labelcTxtMoney.Top = this.Combo0.Bottom;
                this.labelcTxtMoney.Left = this.labelImMask1.Right - 1;
                this.labelcTxtMoney.Height = this.Combo0.Height + 2;
                this.labelcTxtMoney.Width = this.grdInputControls.Columns[4].Width + 1;
                this.cTxtMoney.Top = this.labelcTxtMoney.Top + (this.labelcTxtMoney.Height - this.cTxtMoney.Height) / 2;
                this.cTxtMoney.Left = this.labelcTxtMoney.Left + 2;
                this.cTxtMoney.Width = this.labelcTxtMoney.Width - 5;
                this.cTxtMoney.KeyDown += new KeyEventHandler(txt_KeyDown);
                this.cTxtMoney.GotFocus += new EventHandler(Combo_GotFocus);

                this.labelimText4.Top = this.Combo0.Bottom;
                this.labelimText4.Left = this.labelcTxtMoney.Right - 1;
                this.labelimText4.Height = this.Combo0.Height + 2;
                this.labelimText4.Width = this.grdInputControls.Columns[5].Width + 1;
                this.imText4.Top = this.labelimText4.Top + (this.labelimText4.Height - this.imText4.Height) / 2;
                this.imText4.Left = this.labelimText4.Left + 2;
                this.imText4.Width = this.labelimText4.Width - 5;
                this.imText4.GotFocus += new EventHandler(Combo_GotFocus);
            }

            // Pins the input frame just above the total frame and the function bar at the bottom
            // of the main frame. This must follow the height calculation above, since Top depends
            // on the new height.
            this.pnInputFrame.Top = this.pnMainFrame.Bottom - this.grbxTotalFrame.Height - this.pnInputFrame.Height - this.pnFunctionBarDisp.Height;
        }

        /// <summary>
        /// 入力フレーム初期化
        /// </summary>
        private void InitInputData()
        {
            // Setting SelectedIndex to 0 needs the combo to hold at least one item from the list
            // bound in CreateInputControl.
            this.Combo0.Focus();
            this.Combo0.SelectedIndex = 0;
            // Text is cleared with null on every input box except the two date boxes.
            this.imText0.Text = null;
            this.imText1.Text = null;
            this.imText5.Text = null;
            this.imText2.Text = null;
            this.imText3.Text = null;
            // Both dates default to today. The yyyyMMdd string is built with the invariant
            // culture, so it has Gregorian digits whatever the thread culture is. For example,
            // "20240315" is then passed to Common.ConvertToDateTime with EDateTypeSura and "/".
            this.imMask0.Text = Common.ConvertToDateTime(
                                      DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                                      Common.EDateType.EDateTypeSura, "/");
            this.imMask1.Text = Common.ConvertToDateTime(
                                      DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                                      Common.EDateType.EDateTypeSura, "/");
            this.cTxtMoney.Text = null;
            this.imText4.Text = null;
        }

        #endregion

        #region 貸借フォームイベント

        /// <summary>
        /// フォームロード
        /// </summary>
        private void TWND_FormLoading(object sender, EventArgs e)
        {
            //仕訳インボイス対応 R6.03.01
            this.bR60301Format = (KDATDB.KDAT_DATT_DatAtEnd >= 20240301 ? true : false);

            // bR60301Format is set just above from the end date stored as a yyyymmdd number, so
            // 20240331 gives true and 20240229 gives false. The title comes from lstKUIT, whose
            // 0-based index is the ID minus 1: ID 17 reads index 16.
            this.Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;

            // The total is zeroed here and, after DataToView runs, formatted into lblTotalMoney.
            nTotalMoney = 0;
            pnMonthCalendar.Visible = false;
            // ID 17 reads through F17T_BLL.GetData. Any other ID reads through GetDataByTableName
            // with the fixed name "F17T".
            if (ADX8Dlg.nUtiwakeID == 17)
            {
                //貸借のみ別のテーブルを見る
                lstData = F17T_BLL.GetData(ADX8Dlg.nKDATNo, 17);
            }
            else
            {
                lstData = F17T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F17T");
            }

            // 標準レイアウト処理
            if (this.bSorting == false)
            {
                // While bSorting is true the window keeps its current layout. Otherwise it is
                // reset to the standard layout.
                Common.InItWindowState(this);
            }
            // The main frame follows the form height, less 10 pixels.
            this.pnMainFrame.Height = this.Height - 10;

            InitFunctionbarMenu();

            // Resets the current grid row before the grid is rebuilt and refilled.
            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();
            // N0 gives group separators and no decimals in the current culture, so 1234567 shows
            // as "1,234,567".
            this.lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            InitInputFrame();

            // The timer is left disabled and stopped once loading finishes.
            Dotimer.Enabled = false;
            Dotimer.Stop();
        }

        /// <summary>
        /// 並び順のリセット
        /// </summary>
        private void SortResetCheck()
        {
            // 変更をグリッドの戻す
            if (this.btnF11Disp.Text == "元に戻す")
            {
                // The F11 button's text acts as the state flag. When it reads "元に戻す" it is
                // switched back to "並べ替え" and the current order is written to the table.
                btnF11Disp.Text = "並べ替え";
                RecordSeqUpdate();
            }
        }

        /// <summary>
        /// 処理行順序の更新
        /// </summary>
        private void RecordSeqUpdate()
        {
            // lstDataF17T refers to the same list as lstData, so the line numbers set below also
            // change the rows in lstData.
            int nTableIdx = 0;
            string strTableName;
            List<F17T> lstDataF17T = lstData;

            // 伝票行情報更新処理
            nTableIdx = ADX8Dlg.nUtiwakeID - 1;
            // The table name and keys come from the lstKUIT entry for the current ID, which is
            // 1-based, hence the minus 1.
            strTableName = ADX8Dlg.lstKUIT[nTableIdx].KUIT_TableName;
            // Every row for this company and ID is removed first, and the list is then inserted
            // again in its current order.
            F17T_BLL.DeleteData(strTableName,
                                ADX8Dlg.lstKUIT[nTableIdx].KUIT_KDAT_No,
                                ADX8Dlg.lstKUIT[nTableIdx].KUIT_UtiwakeID);

            for (int i = 0; i < lstDataF17T.Count; i++)
            {
                // Line numbers are renumbered in steps of 100 by list position, so three rows get
                // 100, 200 and 300.
                lstDataF17T[i].F17T_LineNo = (i + 1) * 100;    //伝票行NO

                // Each row is inserted with its new line number; an empty list leaves the table
                // with no rows for these keys.
                F17T_BLL.InsertData(lstDataF17T[i]);
            }
        }

        /// <summary>
        /// 再読込
        /// </summary>
        private void TWND_ReLoad()
        {
            //貸借で固定
            this.Text = ADX8Dlg.lstKUIT[16].KUIT_UtiwakeName;

            // The title above always uses index 16 whatever the current ID. The total is zeroed
            // before the data is reloaded.
            nTotalMoney = 0;

            pnMonthCalendar.Visible = false;

            // 科目情報を取得
            int nIdx = ADX8Dlg.nUtiwakeID - 1;
            // The base number from the lstKUIT entry and its edit ID select the sort field number
            // from STMT_BLL.
            int nBaseID = ADX8Dlg.lstKUIT[nIdx].KUIT_STMT_No;

            //並び順SQL文を追加
            string strFieldNo = STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, nBaseID);

            // The sort field number and the lstKUIT entry build the SQL text, and its result
            // replaces lstData.
            string strSQLText = UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[nIdx], strFieldNo);

            lstData = F17T_BLL.GetDataBySort(strSQLText);

            // 標準レイアウト処理
            if (this.bSorting == false)
            {
                // Unlike load, reload first restores the saved ADX8Dlg.formWindowState before
                // applying the standard layout.
                this.WindowState = ADX8Dlg.formWindowState;
                Common.InItWindowState(this);
            }

            // From here the sequence matches load, except that pnMainFrame's height is not
            // recomputed.
            InitFunctionbarMenu();

            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();
            this.lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            InitInputFrame();

            Dotimer.Enabled = false;
            Dotimer.Stop();
        }

        /// <summary>
        /// メインフレームサイズ変更により入力フレームのサイズ調整
        /// </summary>
        private void pnMainFrame_SizeChanged(object sender, EventArgs e)
        {
            // Matches the header columns to grdTWND's new widths. InputControls_SizeChange repeats
            // that step before placing the controls.
            SetInputControlTitleFromGridSize();
            InputControls_SizeChange();

            // The calendar panel is hidden on every resize, as it is on load and reload.
            pnMonthCalendar.Visible = false;
        }

        #endregion

    }
}
