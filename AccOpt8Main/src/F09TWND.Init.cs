/*
 * Builds and lays out the inline entry frame for the F09T record list, and loads, reloads and
 * renumbers that list. The load and reload handlers fetch rows into lstData, fill the main grid,
 * show the total and then call InitInputFrame. InitInputFrame writes a two-row header grid whose
 * titles sit over input controls, and CreateInputControl binds the three combos.
 * InputControls_SizeChange places every control under the header columns, whose widths
 * SetInputControlTitleFromGridSize copies from grdTWND. bR60301Format, set at load, picks one of
 * two column layouts, and every method here branches on it, so it must be set before the frame is
 * built.
 */
namespace AccOpt8Main
{
    using AccOpt8BLL;
    using AccOpt8DAL;
    using AccOpt8Main.ControlHelper;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class F09TWND : Form
    {
        /// <summary>
        /// Writes the header titles and sets the frame's starting state. If lstData has rows, the
        /// frame is hidden and grdTWND is enabled and focused. If lstData is empty, the frame is
        /// shown, grdTWND is disabled and the inputs are reset to their defaults.
        /// </summary>
        private void InitInputFrame()
        {
            // ex is reused as a handle to each header cell that spans several columns; ColumnSpan
            // is set through it.
            DataGridViewTextBoxCellEx ex = new DataGridViewTextBoxCellEx();
            // Column widths and binding must exist before titles are written, because the header
            // copies grdTWND's column widths.
            this.SetInputControlTitleFromGridSize();
            this.CreateInputControl();
            // Two header rows; each row's height is half the grid height set in
            // SetInputControlTitleFromGridSize.
            this.grdInputControls.RowCount = 2;
            // Selection colour matches the normal background, so a selected header cell looks like
            // any other title.
            this.grdInputControls.DefaultCellStyle.SelectionBackColor = Control.DefaultBackColor;
            // The newer layout adds a registration-number title at column 2. This pushes 支払先 to
            // columns 3–4 and the dates to 5–6. 支払銀行名 moves to row 2, spanning columns 0–1, and 摘要
            // spans columns 4–6.
            if (this.bR60301Format)
            {
                this.grdInputControls[0, 0].Value = "他";
                this.grdInputControls[0, 0].ToolTipText = "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。";
                this.grdInputControls[1, 0].Value = "種類";
                this.grdInputControls[2, 0].Value = "登録番号(法人番号)";
                // The cast needs the grid's cells to be DataGridViewTextBoxCellEx, the only cell
                // type here that has ColumnSpan.
                ex = (DataGridViewTextBoxCellEx)this.grdInputControls[3, 0];
                ex.Value = "支払先";
                ex.ColumnSpan = 2;
                this.grdInputControls[5, 0].Value = "振出年月日";
                this.grdInputControls[6, 0].Value = "支払期日";
                ex = (DataGridViewTextBoxCellEx)this.grdInputControls[0, 1];
                ex.Value = "支払銀行名";
                ex.ColumnSpan = 2;
                this.grdInputControls[2, 1].Value = "支払銀行支店名";
                this.grdInputControls[3, 1].Value = "金額";
                ex = (DataGridViewTextBoxCellEx)this.grdInputControls[4, 1];
                ex.Value = "摘要";
                ex.ColumnSpan = 3;
            }
            else
            {
                // The older layout has seven title slots. Row 1 ends with 支払銀行名 in column 6, and
                // in row 2 摘要 spans columns 3–6.
                this.grdInputControls[0, 0].Value = "他";
                this.grdInputControls[0, 0].ToolTipText = "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。";
                this.grdInputControls[1, 0].Value = "種類";
                ex = (DataGridViewTextBoxCellEx)this.grdInputControls[2, 0];
                ex.Value = "支払先";
                ex.ColumnSpan = 2;
                this.grdInputControls[4, 0].Value = "振出年月日";
                this.grdInputControls[5, 0].Value = "支払期日";
                this.grdInputControls[6, 0].Value = "支払銀行名";
                ex = (DataGridViewTextBoxCellEx)this.grdInputControls[0, 1];
                ex.Value = "支払銀行支店名";
                ex.ColumnSpan = 2;
                this.grdInputControls[2, 1].Value = "金額";
                ex = (DataGridViewTextBoxCellEx)this.grdInputControls[3, 1];
                ex.Value = "摘要";
                ex.ColumnSpan = 4;
            }
            // A first frame height: the header grid plus two main-grid row heights plus 10.
            // InputControls_SizeChange replaces it with one measured from the input controls.
            this.pnInputFrame.Height = this.grdInputControls.Height + (this.grdTWND.RowTemplate.Height * 2) + 10;
            if (this.lstData.Count > 0)
            {
                // Places the frame above the totals box, with a net offset of 20 pixels upward.
                // InputControls_SizeChange, which runs after this, overwrites this position.
                this.pnInputFrame.Top = (this.pnMainFrame.Bottom - this.grbxTotalFrame.Height) - this.pnInputFrame.Height - 40 + 20;
                this.pnInputFrame.Visible = false;
                this.grdTWND.Enabled = true;
                this.grdTWND.Focus();
            }
            else
            {
                this.pnInputFrame.Visible = true;
                this.grdTWND.Enabled = false;
                this.InitInputData();
                this.SetInputControlTitleFromGridSize();
                this.CreateInputControl();
            }
            // Fonts are set after the first layout pass; combo heights follow the font, and
            // ptbxHoka and the frame take their heights from Combo0.
            this.Combo0.Font = ADX8Dlg.objSysFont;
            this.imText0.Font = ADX8Dlg.objSysFont;
            // The two date fields use the system font's size with a fixed bold face, not the
            // system font itself.
            this.imMask0.Font = new Font("ＭＳ Ｐゴシック", ADX8Dlg.objSysFont.Size, FontStyle.Bold);
            this.imMask1.Font = new Font("ＭＳ Ｐゴシック", ADX8Dlg.objSysFont.Size, FontStyle.Bold);
            this.Combo2.Font = ADX8Dlg.objSysFont;
            this.Combo1.Font = ADX8Dlg.objSysFont;
            this.cTxtMoney.Font = ADX8Dlg.objSysFont;
            this.imText1.Font = ADX8Dlg.objSysFont;
            this.imText2.Font = ADX8Dlg.objSysFont;
            // The layout is recomputed here so that frame and control heights reflect the fonts
            // just assigned.
            this.SetInputControlTitleFromGridSize();
            this.CreateInputControl();
            ex.Dispose();
        }

        /// <summary>
        /// Makes the header grid match the main grid's width and column widths, so each title sits
        /// over its data column. Grid height is ((font height × 2) + 2) × 2. For a font height of
        /// 12 this gives (24 + 2) × 2 = 52, with rows of 26. Columns 0–5 copy grdTWND directly.
        /// Column 6 takes whatever width is left. For example, a width of 800 with columns 0–5
        /// summing to 700 gives column 6 a width of 100. If those six columns are wider than the
        /// grid, column 6's width goes negative.
        /// </summary>
        private void SetInputControlTitleFromGridSize()
        {
            this.grdInputControls.DefaultCellStyle.Font = ADX8Dlg.objSysFont;
            this.grdInputControls.Top = 0;
            this.grdInputControls.Left = this.grdTWND.Left;
            this.grdInputControls.Height = ((ADX8Dlg.objSysFont.Height * 2) + 2) * 2;
            this.grdInputControls.Width = this.grdTWND.Width;
            this.grdInputControls.RowTemplate.Height = this.grdInputControls.Height / 2;
            this.grdInputControls.Columns[0].Width = this.grdTWND.Columns[0].Width;
            this.grdInputControls.Columns[1].Width = this.grdTWND.Columns[1].Width;
            this.grdInputControls.Columns[2].Width = this.grdTWND.Columns[2].Width;
            this.grdInputControls.Columns[3].Width = this.grdTWND.Columns[3].Width;
            this.grdInputControls.Columns[4].Width = this.grdTWND.Columns[4].Width;
            this.grdInputControls.Columns[5].Width = this.grdTWND.Columns[5].Width;
            this.grdInputControls.Columns[6].Width = this.grdInputControls.Width - this.grdInputControls.Columns[0].Width - this.grdInputControls.Columns[1].Width - this.grdInputControls.Columns[2].Width - this.grdInputControls.Columns[3].Width - this.grdInputControls.Columns[4].Width - this.grdInputControls.Columns[5].Width;
        }

        /// <summary>
        /// Looks up the combo id for the kind, bank and branch fields, then binds each combo to the
        /// list fetched for the current KDAT number. Each combo shows CBIT_ListName and uses
        /// CBIT_ListNo as its value. The field ids are written to nCbxKindID, nCbxBankID and
        /// nCbxBranchID. The layout id and column indices depend on bR60301Format: 3100 with 1, 6
        /// and 7, or 9 with 1, 5 and 6. Ends by laying out the controls again.
        /// </summary>
        private void CreateInputControl()
        {
            List<CBIT> list = null;
            List<CBIT> list2 = null;
            List<CBIT> list3 = null;
            if (this.bR60301Format)
            {
                this.nCbxKindID = IFMT_BLL.GetComboIDByColumnIdx(3100, 1); // 種類
                list = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, this.nCbxKindID);
                this.Combo0.DataSource = list;
                this.Combo0.DisplayMember = "CBIT_ListName";
                this.Combo0.ValueMember = "CBIT_ListNo";
                this.nCbxBankID = IFMT_BLL.GetComboIDByColumnIdx(3100, 6); // 支払銀行名
                list2 = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, this.nCbxBankID);
                this.Combo2.DataSource = list2;
                this.Combo2.DisplayMember = "CBIT_ListName";
                this.Combo2.ValueMember = "CBIT_ListNo";
                this.nCbxBranchID = IFMT_BLL.GetComboIDByColumnIdx(3100, 7); // 支払銀行支店名
                list3 = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, this.nCbxBranchID);
                this.Combo1.DataSource = list3;
                this.Combo1.DisplayMember = "CBIT_ListName";
                this.Combo1.ValueMember = "CBIT_ListNo";
            }
            else
            {
                this.nCbxKindID = IFMT_BLL.GetComboIDByColumnIdx(9, 1); // 種類
                list = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, this.nCbxKindID);
                this.Combo0.DataSource = list;
                this.Combo0.DisplayMember = "CBIT_ListName";
                this.Combo0.ValueMember = "CBIT_ListNo";
                this.nCbxBankID = IFMT_BLL.GetComboIDByColumnIdx(9, 5); // 支払銀行名
                list2 = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, this.nCbxBankID);
                this.Combo2.DataSource = list2;
                this.Combo2.DisplayMember = "CBIT_ListName";
                this.Combo2.ValueMember = "CBIT_ListNo";
                this.nCbxBranchID = IFMT_BLL.GetComboIDByColumnIdx(9, 6); // 支払銀行支店名
                list3 = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, this.nCbxBranchID);
                this.Combo1.DataSource = list3;
                this.Combo1.DisplayMember = "CBIT_ListName";
                this.Combo1.ValueMember = "CBIT_ListNo";
            }
            this.InputControls_SizeChange();
        }

        /// <summary>
        /// Positions every input control under its header columns and re-subscribes its handlers.
        /// Each label is a frame one column group wide. The control inside it is inset by 2 pixels
        /// on the left and vertically centred. For a label of height 22 and a text box of height
        /// 18, the offset is (22 − 18) / 2 = 2. Frames start at the previous frame's Right − 1, so
        /// neighbours overlap by one pixel.
        /// </summary>
        private void InputControls_SizeChange()
        {
            this.SetInputControlTitleFromGridSize();
            // Handlers are removed before the += below, so the repeated calls to this method do
            // not stack duplicate GotFocus and KeyDown subscriptions.
            this.DetachInputControlHandlers();
            // ptbxHoka sits under column 0, the 他 column, and its height is copied from Combo0.
            // All other row heights derive from it.
            this.ptbxHoka.Left = this.grdInputControls.Left;
            this.ptbxHoka.Top = this.grdInputControls.Bottom;
            this.ptbxHoka.Width = this.grdInputControls.Columns[0].Width;
            // The newer layout puts Combo0, imText2 (registration number), imText0 (spanning
            // columns 3–4) and the two dates on the first row. The second row holds Combo2
            // (spanning columns 0–1), Combo1, cTxtMoney and imText1 (spanning columns 4–6).
            if (this.bR60301Format)
            {
                this.Combo0.Left = this.ptbxHoka.Right + 1;
                this.Combo0.Top = this.grdInputControls.Bottom;
                this.Combo0.Width = this.grdInputControls.Columns[1].Width + 1;
                this.Combo0.GotFocus += new EventHandler(this.Cbx_GotFocus);
                this.Combo0.FlatStyle = FlatStyle.Flat;
                this.ptbxHoka.Height = this.Combo0.Height;
                this.labelImText2.Top = this.grdInputControls.Bottom - 1;
                this.labelImText2.Left = this.Combo0.Right - 1;
                this.labelImText2.Height = this.ptbxHoka.Height + 2;
                this.labelImText2.Width = this.grdInputControls.Columns[2].Width;
                this.imText2.Top = this.labelImText2.Top + ((this.labelImText2.Height - this.imText2.Height) / 2);
                this.imText2.Left = this.labelImText2.Left + 2;
                this.imText2.Width = this.labelImText2.Width - 5;
                this.imText2.KeyDown += new KeyEventHandler(this.txt_KeyDown);
                this.imText2.GotFocus += new EventHandler(this.Combo_GotFocus);
                this.labelImText0.Top = this.grdInputControls.Bottom - 1;
                this.labelImText0.Left = this.labelImText2.Right - 1;
                this.labelImText0.Height = this.ptbxHoka.Height + 2;
                this.labelImText0.Width = (this.grdInputControls.Columns[3].Width + this.grdInputControls.Columns[4].Width) + 1;
                this.imText0.Top = this.labelImText0.Top + ((this.labelImText0.Height - this.imText0.Height) / 2);
                this.imText0.Left = this.labelImText0.Left + 2;
                this.imText0.Width = this.labelImText0.Width - 5;
                this.imText0.KeyDown += new KeyEventHandler(this.txt_KeyDown);
                this.imText0.GotFocus += new EventHandler(this.Combo_GotFocus);
                this.labelImMask0.Top = this.grdInputControls.Bottom - 1;
                this.labelImMask0.Left = this.labelImText0.Right - 1;
                this.labelImMask0.Height = this.ptbxHoka.Height + 2;
                this.labelImMask0.Width = this.grdInputControls.Columns[5].Width + 1;
                // When bWareki is set, the mask is one leading character, a dot and three
                // two-digit groups. Otherwise it is a four-digit year followed by two two-digit
                // groups.
                if (ADX8Dlg.bWareki)
                {
                    this.imMask0.Mask = "&.99\\/99\\/99";
                }
                else
                {
                    this.imMask0.Mask = "9999\\/99\\/99";
                }
                this.imMask0.Left = this.labelImMask0.Left + 2;
                this.imMask0.Top = this.labelImMask0.Top + ((this.labelImMask0.Height - this.imMask0.Height) / 2);
                this.imMask0.Width = this.labelImMask0.Width - 5;
                this.imMask0.GotFocus += new EventHandler(this.Combo_GotFocus);
                this.labelImMask1.Top = this.grdInputControls.Bottom - 1;
                this.labelImMask1.Left = this.labelImMask0.Right - 1;
                this.labelImMask1.Height = this.ptbxHoka.Height + 2;
                this.labelImMask1.Width = this.grdInputControls.Columns[6].Width + 2;
                if (ADX8Dlg.bWareki)
                {
                    this.imMask1.Mask = "&.99\\/99\\/99";
                }
                else
                {
                    this.imMask1.Mask = "9999\\/99\\/99";
                }
                this.imMask1.Left = this.labelImMask1.Left + 2;
                this.imMask1.Top = this.labelImMask1.Top + ((this.labelImMask1.Height - this.imMask1.Height) / 2);
                this.imMask1.Width = this.labelImMask1.Width - 5;
                this.imMask1.GotFocus += new EventHandler(this.Combo_GotFocus);
                // Combo2 starts one pixel left of ptbxHoka and is two pixels wider than columns 0
                // and 1 together, so it covers the 支払銀行名 title span.
                this.Combo2.Top = this.Combo0.Bottom + 1;
                this.Combo2.Left = this.ptbxHoka.Left - 1;
                this.Combo2.Width = this.grdInputControls.Columns[0].Width + this.grdInputControls.Columns[1].Width + 2;
                this.Combo2.FlatStyle = FlatStyle.Flat;
                this.Combo2.GotFocus += new EventHandler(this.Cbx_GotFocus);
                this.Combo1.Left = this.Combo2.Right + 1;
                this.Combo1.Top = this.ptbxHoka.Bottom;
                this.Combo1.Width = this.grdInputControls.Columns[2].Width - 1;
                this.Combo1.FlatStyle = FlatStyle.Flat;
                this.Combo1.GotFocus += new EventHandler(this.Cbx_GotFocus);
                this.labelcTxtMoney.Top = this.ptbxHoka.Bottom;
                this.labelcTxtMoney.Left = this.Combo1.Right - 1;
                this.labelcTxtMoney.Height = this.ptbxHoka.Height + 2;
                this.labelcTxtMoney.Width = this.grdInputControls.Columns[3].Width + 1;
                // The money box is inset 4 pixels from Combo1's right edge and is 7 pixels
                // narrower than its frame, a wider margin than the other text fields.
                this.cTxtMoney.Left = this.Combo1.Right + 4;
                this.cTxtMoney.Top = this.labelcTxtMoney.Top + ((this.labelcTxtMoney.Height - this.cTxtMoney.Height) / 2);
                this.cTxtMoney.Width = this.labelcTxtMoney.Width - 7;
                this.cTxtMoney.KeyDown += new KeyEventHandler(this.txt_KeyDown);
                this.cTxtMoney.GotFocus += new EventHandler(this.Combo_GotFocus);
                this.labelImText1.Top = this.ptbxHoka.Bottom;
                this.labelImText1.Left = this.labelcTxtMoney.Right - 1;
                this.labelImText1.Height = this.ptbxHoka.Height + 2;
                this.labelImText1.Width = (((this.grdInputControls.Columns[4].Width + this.grdInputControls.Columns[5].Width) + this.grdInputControls.Columns[6].Width) + 1);
                this.imText1.Left = this.labelImText1.Left + 2;
                this.imText1.Top = this.labelImText1.Top + ((this.labelImText1.Height - this.imText1.Height) / 2);
                this.imText1.Width = this.labelImText1.Width - 3;
                this.imText1.GotFocus += new EventHandler(this.Combo_GotFocus);
            }
            else
            {
                // The older layout puts Combo0, imText0 (spanning columns 2–3), the two dates and
                // Combo2 in column 6 on the first row. The second row holds Combo1 (spanning
                // columns 0–1), cTxtMoney and imText1 (spanning columns 3–6). imText2 is not
                // positioned or subscribed here.
                this.Combo0.Left = this.ptbxHoka.Right + 1;
                this.Combo0.Top = this.grdInputControls.Bottom;
                this.Combo0.Width = this.grdInputControls.Columns[1].Width;
                this.Combo0.GotFocus += new EventHandler(this.Cbx_GotFocus);
                this.Combo0.FlatStyle = FlatStyle.Flat;
                this.ptbxHoka.Height = this.Combo0.Height;
                this.labelImText0.Top = this.grdInputControls.Bottom - 1;
                this.labelImText0.Left = this.Combo0.Right - 1;
                this.labelImText0.Height = this.ptbxHoka.Height + 2;
                this.labelImText0.Width = (this.grdInputControls.Columns[2].Width + this.grdInputControls.Columns[3].Width) + 1;
                this.imText0.Top = this.labelImText0.Top + ((this.labelImText0.Height - this.imText0.Height) / 2);
                this.imText0.Left = this.labelImText0.Left + 2;
                this.imText0.Width = this.labelImText0.Width - 5;
                this.imText0.KeyDown += new KeyEventHandler(this.txt_KeyDown);
                this.imText0.GotFocus += new EventHandler(this.Combo_GotFocus);
                this.labelImMask0.Top = this.grdInputControls.Bottom - 1;
                this.labelImMask0.Left = this.labelImText0.Right - 1;
                this.labelImMask0.Height = this.ptbxHoka.Height + 2;
                this.labelImMask0.Width = this.grdInputControls.Columns[4].Width + 1;
                if (ADX8Dlg.bWareki)
                {
                    this.imMask0.Mask = "&.99\\/99\\/99";
                }
                else
                {
                    this.imMask0.Mask = "9999\\/99\\/99";
                }
                this.imMask0.Left = this.labelImMask0.Left + 2;
                this.imMask0.Top = this.labelImMask0.Top + ((this.labelImMask0.Height - this.imMask0.Height) / 2);
                this.imMask0.Width = this.labelImMask0.Width - 5;
                this.imMask0.GotFocus += new EventHandler(this.Combo_GotFocus);
                this.labelImMask1.Top = this.grdInputControls.Bottom - 1;
                this.labelImMask1.Left = this.labelImMask0.Right - 1;
                this.labelImMask1.Height = this.ptbxHoka.Height + 2;
                this.labelImMask1.Width = this.grdInputControls.Columns[5].Width + 2;
                if (ADX8Dlg.bWareki)
                {
                    this.imMask1.Mask = "&.99\\/99\\/99";
                }
                else
                {
                    this.imMask1.Mask = "9999\\/99\\/99";
                }
                this.imMask1.Left = this.labelImMask1.Left + 2;
                this.imMask1.Top = this.labelImMask1.Top + ((this.labelImMask1.Height - this.imMask1.Height) / 2);
                this.imMask1.Width = this.labelImMask1.Width - 5;
                this.imMask1.GotFocus += new EventHandler(this.Combo_GotFocus);
                this.Combo2.Left = this.labelImMask1.Right - 1;
                this.Combo2.Top = this.grdInputControls.Bottom;
                this.Combo2.Width = this.grdInputControls.Columns[6].Width + 1;
                this.Combo2.FlatStyle = FlatStyle.Flat;
                this.Combo2.GotFocus += new EventHandler(this.Cbx_GotFocus);
                this.Combo1.Left = this.ptbxHoka.Left;
                this.Combo1.Top = this.Combo0.Bottom + 1;
                this.Combo1.Width = this.grdInputControls.Columns[0].Width + this.grdInputControls.Columns[1].Width + 1;
                this.Combo1.FlatStyle = FlatStyle.Flat;
                this.Combo1.GotFocus += new EventHandler(this.Cbx_GotFocus);
                this.labelcTxtMoney.Top = this.ptbxHoka.Bottom;
                // Combo0.Right − 1 lies at about the end of columns 0–1, which is where the money
                // column starts in this layout.
                this.labelcTxtMoney.Left = this.Combo0.Right - 1;
                this.labelcTxtMoney.Height = this.ptbxHoka.Height + 2;
                this.labelcTxtMoney.Width = this.grdInputControls.Columns[2].Width + 1;
                this.cTxtMoney.Left = this.Combo1.Right + 4;
                this.cTxtMoney.Top = this.labelcTxtMoney.Top + ((this.labelcTxtMoney.Height - this.cTxtMoney.Height) / 2);
                this.cTxtMoney.Width = this.labelcTxtMoney.Width - 7;
                this.cTxtMoney.KeyDown += new KeyEventHandler(this.txt_KeyDown);
                this.cTxtMoney.GotFocus += new EventHandler(this.Combo_GotFocus);
                this.labelImText1.Top = this.ptbxHoka.Bottom;
                this.labelImText1.Left = this.labelcTxtMoney.Right - 1;
                this.labelImText1.Height = this.ptbxHoka.Height + 2;
                this.labelImText1.Width = (((this.grdInputControls.Columns[3].Width + this.grdInputControls.Columns[4].Width) + this.grdInputControls.Columns[5].Width) + this.grdInputControls.Columns[6].Width) + 1;
                this.imText1.Left = this.labelImText1.Left + 2;
                this.imText1.Top = this.labelImText1.Top + ((this.labelImText1.Height - this.imText1.Height) / 2);
                this.imText1.Width = this.labelImText1.Width - 3;
                this.imText1.GotFocus += new EventHandler(this.Combo_GotFocus);
            }
            // The grid is shifted and widened by one pixel only after all the controls have been
            // placed against its old edges. BringToFront keeps the header titles drawn above the
            // label frames that overlap it.
            this.grdInputControls.Left -= 1;
            this.grdInputControls.Width += 1;
            this.grdInputControls.BringToFront();
            // The frame height is two input rows plus the header plus 2. The frame is placed
            // directly above the totals box and the function bar.
            this.pnInputFrame.Height = ((this.ptbxHoka.Height * 2) + this.grdInputControls.Height) + 2;
            this.pnInputFrame.Top = ((this.pnMainFrame.Bottom - this.grbxTotalFrame.Height) - this.pnInputFrame.Height) - this.pnFunctionBarDisp.Height;
        }

        /// <summary>
        /// Removing a delegate that was never added does nothing. This is why imText2's handlers
        /// can be removed even in the older layout, which never adds them.
        /// </summary>
        private void DetachInputControlHandlers()
        {
            this.Combo0.GotFocus -= new EventHandler(this.Cbx_GotFocus);
            this.Combo2.GotFocus -= new EventHandler(this.Cbx_GotFocus);
            this.Combo1.GotFocus -= new EventHandler(this.Cbx_GotFocus);
            this.imText2.KeyDown -= new KeyEventHandler(this.txt_KeyDown);
            this.imText2.GotFocus -= new EventHandler(this.Combo_GotFocus);
            this.imText0.KeyDown -= new KeyEventHandler(this.txt_KeyDown);
            this.imText0.GotFocus -= new EventHandler(this.Combo_GotFocus);
            this.imMask0.GotFocus -= new EventHandler(this.Combo_GotFocus);
            this.imMask1.GotFocus -= new EventHandler(this.Combo_GotFocus);
            this.cTxtMoney.KeyDown -= new KeyEventHandler(this.txt_KeyDown);
            this.cTxtMoney.GotFocus -= new EventHandler(this.Combo_GotFocus);
            this.imText1.GotFocus -= new EventHandler(this.Combo_GotFocus);
        }

        /// <summary>
        /// Clears the text inputs and empties the 他 mark image. Both date fields are set to today's
        /// date, formatted as yyyyMMdd with the invariant culture, then converted by
        /// Common.ConvertToDateTime with "/" as separator. Setting SelectedIndex to 0 needs each
        /// combo's bound list to hold at least one item.
        /// </summary>
        private void InitInputData()
        {
            this.ptbxHoka.Image = null;
            this.Combo0.Focus();
            this.Combo0.SelectedIndex = 0;
            this.imText2.Text = null;
            this.imText0.Text = null;
            this.imMask0.Text = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
            this.imMask1.Text = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
            this.Combo2.SelectedIndex = 0;
            this.Combo1.SelectedIndex = 0;
            this.cTxtMoney.Text = null;
            this.imText1.Text = null;
        }

        /// <summary>
        /// Load order matters. The format flag comes first, then the data, the window state, the
        /// function bar and the grid. Total and input frame come last, because they depend on the
        /// grid's columns and on nTotalValue, which is reset here and then filled by the time the
        /// total is shown.
        /// </summary>
        private void TWND_FormLoading(object sender, EventArgs e)
        {
            // The end date is held as an integer and compared numerically with a fixed threshold.
            // This sets which of the two column layouts the whole form uses.
            this.bR60301Format = KDATDB.KDAT_DATT_DatAtEnd >= 20240301L;
            // The window title comes from the KUIT entry at nUtiwakeID − 1, since lstKUIT is
            // indexed from zero.
            this.Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
            this.nTotalValue = 0M;
            this.pnMonthCalendar.Visible = false;
            // Breakdown 9 is read with F09T_BLL.GetData. Every other breakdown is read by table
            // name with "F09T".
            if (ADX8Dlg.nUtiwakeID != 9)
            {
                this.lstData = F09T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F09T");
            }
            else
            {
                this.lstData = F09T_BLL.GetData(ADX8Dlg.nKDATNo, 9);
            }
            // While a sort is in progress, the window size and position are left as they are.
            if (!this.bSorting)
            {
                Common.InItWindowState(this);
            }
            this.pnMainFrame.Height = this.Height - 10;
            this.InitFunctionbarMenu();
            this.nGrdRowIdx = 0;
            this.InitDataGridView();
            this.DataToView();
            // N0 shows the total with group separators and no decimals; 1234567 becomes
            // "1,234,567".
            this.lblTotal.Text = string.Format("{0:N0}", this.nTotalValue);
            this.InitInputFrame();
            this.Dotimer.Enabled = false;
            this.Dotimer.Stop();
        }

        /// <summary>
        /// While the sort button reads "元に戻す", the list is showing a sorted order. The caption is
        /// reset to "並べ替え", and that order is then written back as the stored order.
        /// </summary>
        private void SortResetCheck()
        {
            if (this.btnF11Disp.Text == "元に戻す")
            {
                this.btnF11Disp.Text = "並べ替え";
                this.RecordSeqUpdate();
            }
        }

        /// <summary>
        /// Deletes every stored row for this breakdown's table, KDAT number and breakdown id, then
        /// inserts lstData back in list order. Each row's line number is (i + 1) × 100, so three
        /// rows get 100, 200 and 300. The F09T objects in lstData are changed in place, so the
        /// grid's data takes the new numbers as well.
        /// </summary>
        private void RecordSeqUpdate()
        {
            List<F09T> list = this.lstData;
            int index = ADX8Dlg.nUtiwakeID - 1;
            F09T_BLL.DeleteData(ADX8Dlg.lstKUIT[index].KUIT_TableName, ADX8Dlg.lstKUIT[index].KUIT_KDAT_No, ADX8Dlg.lstKUIT[index].KUIT_UtiwakeID);
            for (int i = 0; i < list.Count; i++)
            {
                list[i].F09T_LineNo = (i + 1) * 100;
                F09T_BLL.InsertData(list[i]);
            }
        }

        /// <summary>
        /// Reloads the list in the sorted order saved for this breakdown. The saved sort number and
        /// edit id give the field condition, which UchiwakeData_BLL turns into SQL for
        /// GetDataBySort. It then rebuilds the grid, the total and the input frame in the same
        /// order as the load handler.
        /// </summary>
        private void TWND_ReLoad()
        {
            // Unlike the load handler, the title is always taken from lstKUIT[8], whatever
            // nUtiwakeID is.
            this.Text = ADX8Dlg.lstKUIT[8].KUIT_UtiwakeName;
            this.nTotalValue = 0M;
            this.pnMonthCalendar.Visible = false;
            int index = ADX8Dlg.nUtiwakeID - 1;
            int sortNoBySortType = ADX8Dlg.lstKUIT[index].KUIT_STMT_No;
            string strCondition = STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[index].KUIT_EditID, sortNoBySortType);
            string strSQL = UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[index], strCondition);
            this.lstData = F09T_BLL.GetDataBySort(strSQL);
            if (!this.bSorting)
            {
                // The shared window state is restored before Common.InItWindowState runs, but only
                // when no sort is in progress.
                base.WindowState = ADX8Dlg.formWindowState;
                Common.InItWindowState(this);
            }
            this.InitFunctionbarMenu();
            this.nGrdRowIdx = 0;
            this.InitDataGridView();
            this.DataToView();
            this.lblTotal.Text = string.Format("{0:N0}", this.nTotalValue);
            this.InitInputFrame();
            this.Dotimer.Enabled = false;
            this.Dotimer.Stop();
        }

        /// <summary>
        /// The header and input controls are laid out again to match the resized main grid. The
        /// last-index image is redrawn only while the input frame is showing. The month calendar
        /// popup is closed because its position would no longer match.
        /// </summary>
        private void pnMainFrame_SizeChanged(object sender, EventArgs e)
        {
            this.SetInputControlTitleFromGridSize();
            this.InputControls_SizeChange();
            if (this.pnInputFrame.Visible)
            {
                this.DrawLastIndexImage();
            }
            this.pnMonthCalendar.Visible = false;
        }
    }
}
