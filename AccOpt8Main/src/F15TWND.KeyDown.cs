/*
 * Lays out a two-row strip of editors under a header grid, loads the records shown in the main
 * grid, and routes keyboard input for the form. InputControls_SizeChange sizes each editor and its
 * framing label from grdInputControls column widths, and pnMainFrame_SizeChanged re-runs it on
 * every resize. TWND_FormLoading and TWND_ReLoad fill lstData, reset nGrdRowIdx and the totals,
 * rebuild the grid with InitDataGridView and DataToView, and then print the totals. TWND_KeyDown
 * handles keys for the whole form. Arrow keys move focus around a fixed ring of editors while the
 * input frame is visible and move the grid row otherwise, function keys are forwarded to the
 * button on whichever function bar is showing, and Enter either opens a record or steps through
 * the editors. State shared across these methods includes lstData, nGrdRowIdx,
 * strLastFocusControl, the button captions and the visibility of the three function bars.
 */
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Define;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace AccOpt8Main
{
    public partial class F15TWND : Form
    {
        #region Private Method

        #region Initialize

        /// <summary>
        /// Recomputes every editor position from the grid's current column widths. The first row
        /// sits at grdInputControls.Bottom - 1 and the second row at labelimText0.Bottom - 1. Each
        /// editor is drawn inside a label that acts as its frame, so the label is sized first and
        /// the editor is placed relative to it.
        /// </summary>
        private void InputControls_SizeChange()
        {
            //Get Col width from Grid Right Side
            SetInputControlTitleFromGridSize();

            // Moving Left back by one and growing Width by one keeps the grid's right edge where
            // it was while its left border lines up with the label frames, which also start one
            // pixel to the left.
            grdInputControls.Left -= 1;
            grdInputControls.Width += 1;
            grdInputControls.BringToFront();
            // Two editor rows, each as tall as Combo0, are added to the grid height plus 2 pixels
            // for the overlapping borders. For example, Combo0 at 21 and a grid of 40 give 21*2 +
            // 40 + 2 = 84.
            pnInputFrame.Height = (Combo0.Height * 2)
                                     + this.grdInputControls.Height
                                     + 2;
            //imText0
            labelimText0.Top = grdInputControls.Bottom - 1;
            // Each frame starts one pixel left of the grid and is Combo0.Height + 2 tall, so every
            // label in both rows has the same height.
            labelimText0.Left = grdInputControls.Left - 1;
            labelimText0.Height = Combo0.Height + 2;
            labelimText0.Width = grdInputControls.Columns[0].Width + 3;
            // Centres the editor vertically in its frame using integer division. For example, a
            // 23-pixel label and a 19-pixel editor give an offset of (23 - 19) / 2 = 2.
            imText0.Top = labelimText0.Top + ((labelimText0.Height - imText0.Height) / 2);
            // The 2-pixel inset and the width of label minus 5 leave the label's edge visible on
            // both sides as a border.
            imText0.Left = labelimText0.Left + 2;
            imText0.Width = labelimText0.Width - 5;
            // Handlers are removed and added again every time this runs, so each field keeps a
            // single KeyDown and GotFocus handler even though this also runs on every resize.
            imText0.KeyDown -= new KeyEventHandler(txt_KeyDown);
            // Text editors get Combo_GotFocus, while Combo0 further down gets Cbx_GotFocus
            // instead.
            imText0.GotFocus -= new EventHandler(Combo_GotFocus);
            imText0.KeyDown += new KeyEventHandler(txt_KeyDown);
            imText0.GotFocus += new EventHandler(Combo_GotFocus);

            //imText1
            labelimText1.Top = grdInputControls.Bottom - 1;
            // Each frame in a row starts at the previous frame's Right - 1, so neighbouring frames
            // share a single one-pixel border line.
            labelimText1.Left = labelimText0.Right - 1;
            labelimText1.Height = Combo0.Height + 2;
            // imText1 spans grid columns 1 and 2. The +1 covers the overlap between the two
            // columns.
            labelimText1.Width = grdInputControls.Columns[1].Width + grdInputControls.Columns[2].Width + 1; ;
            imText1.Top = labelimText1.Top + ((labelimText1.Height - imText1.Height) / 2);
            imText1.Left = labelimText1.Left + 2;
            imText1.Width = labelimText1.Width - 5;
            imText1.KeyDown -= new KeyEventHandler(txt_KeyDown);
            imText1.GotFocus -= new EventHandler(Combo_GotFocus);
            imText1.KeyDown += new KeyEventHandler(txt_KeyDown);
            imText1.GotFocus += new EventHandler(Combo_GotFocus);

            //imText2
            labelimText2.Top = grdInputControls.Bottom - 1;
            labelimText2.Left = labelimText1.Right - 1;
            labelimText2.Height = Combo0.Height + 2;
            // imText2 sits under grid column 3.
            labelimText2.Width = grdInputControls.Columns[3].Width + 1;
            imText2.Top = labelimText2.Top + ((labelimText2.Height - imText2.Height) / 2);
            imText2.Left = labelimText2.Left + 2;
            imText2.Width = labelimText2.Width - 5;
            imText2.KeyDown -= new KeyEventHandler(txt_KeyDown);
            imText2.GotFocus -= new EventHandler(Combo_GotFocus);
            imText2.KeyDown += new KeyEventHandler(txt_KeyDown);
            imText2.GotFocus += new EventHandler(Combo_GotFocus);

            //Combo0
            Combo0.Top = grdInputControls.Bottom;
            Combo0.Left = labelimText2.Right - 1;
            // Combo0 covers column 4 and gets the same +3 allowance as the first column.
            Combo0.Width = grdInputControls.Columns[4].Width + 3;
            Combo0.FlatStyle = FlatStyle.Flat;
            Combo0.GotFocus -= new EventHandler(Cbx_GotFocus);
            Combo0.GotFocus += new EventHandler(Cbx_GotFocus);
            
            //imText3
            labelimText3.Top = grdInputControls.Bottom - 1;
            // imText3 closes the first row under column 5. The first row therefore covers columns
            // 0 to 5 as imText0, imText1 (1 and 2), imText2, Combo0 and imText3.
            labelimText3.Left = Combo0.Right - 1;
            labelimText3.Height = Combo0.Height + 2;
            labelimText3.Width = grdInputControls.Columns[5].Width + 1;
            imText3.Top = labelimText3.Top + ((labelimText3.Height - imText3.Height) / 2);
            imText3.Left = labelimText3.Left + 2;
            imText3.Width = labelimText3.Width - 5;
            imText3.KeyDown -= new KeyEventHandler(txt_KeyDown);
            imText3.GotFocus -= new EventHandler(Combo_GotFocus);
            imText3.KeyDown += new KeyEventHandler(txt_KeyDown);
            imText3.GotFocus += new EventHandler(Combo_GotFocus);

            //cTxtMoney
            labelcTxtMoney.Top = labelimText0.Bottom - 1;
            labelcTxtMoney.Left = grdInputControls.Left - 1;
            labelcTxtMoney.Height = Combo0.Height + 2;
            labelcTxtMoney.Width = grdInputControls.Columns[0].Width + 3;
            cTxtMoney.Top = labelcTxtMoney.Top + ((labelcTxtMoney.Height - cTxtMoney.Height) / 2);
            cTxtMoney.Left = labelcTxtMoney.Left + 2;
            cTxtMoney.Width = labelcTxtMoney.Width - 5;
            cTxtMoney.KeyDown -= new KeyEventHandler(txt_KeyDown);
            cTxtMoney.GotFocus -= new EventHandler(Combo_GotFocus);
            cTxtMoney.KeyDown += new KeyEventHandler(txt_KeyDown);
            cTxtMoney.GotFocus += new EventHandler(Combo_GotFocus);

            //cTxtStock
            labelcTxtStock.Top = labelimText0.Bottom - 1;
            labelcTxtStock.Left = labelcTxtMoney.Right - 1;
            labelcTxtStock.Height = Combo0.Height + 2;
            labelcTxtStock.Width = grdInputControls.Columns[1].Width + 1;
            cTxtStock.Top = labelcTxtStock.Top + ((labelcTxtStock.Height - cTxtStock.Height) / 2);
            cTxtStock.Left = labelcTxtStock.Left + 2;
            cTxtStock.Width = labelcTxtStock.Width - 5;
            cTxtStock.KeyDown -= new KeyEventHandler(txt_KeyDown);
            cTxtStock.GotFocus -= new EventHandler(Combo_GotFocus);
            cTxtStock.KeyDown += new KeyEventHandler(txt_KeyDown);
            cTxtStock.GotFocus += new EventHandler(Combo_GotFocus);

            //cTxtWorker
            labelcTxtWorker.Top = labelimText0.Bottom - 1;
            labelcTxtWorker.Left = labelcTxtStock.Right - 1;
            labelcTxtWorker.Height = Combo0.Height + 2;
            labelcTxtWorker.Width = grdInputControls.Columns[2].Width + 1;
            cTxtWorker.Top = labelcTxtWorker.Top + ((labelcTxtWorker.Height - cTxtWorker.Height) / 2);
            cTxtWorker.Left = labelcTxtWorker.Left + 2;
            cTxtWorker.Width = labelcTxtWorker.Width - 5;
            cTxtWorker.KeyDown -= new KeyEventHandler(txt_KeyDown);
            cTxtWorker.GotFocus -= new EventHandler(Combo_GotFocus);
            cTxtWorker.KeyDown += new KeyEventHandler(txt_KeyDown);
            cTxtWorker.GotFocus += new EventHandler(Combo_GotFocus);

            //imText4
            labelimText4.Top = labelimText0.Bottom - 1;
            labelimText4.Left = labelcTxtWorker.Right - 1;
            labelimText4.Height = Combo0.Height + 2;
            labelimText4.Width = grdInputControls.Columns[3].Width + 1;
            imText4.Top = labelimText4.Top + ((labelimText4.Height - imText4.Height) / 2);
            imText4.Left = labelimText4.Left + 2;
            imText4.Width = labelimText4.Width - 5;
            imText4.KeyDown -= new KeyEventHandler(txt_KeyDown);
            imText4.GotFocus -= new EventHandler(Combo_GotFocus);
            imText4.KeyDown += new KeyEventHandler(txt_KeyDown);
            imText4.GotFocus += new EventHandler(Combo_GotFocus);

            //imText5
            labelimText5.Top = labelimText0.Bottom - 1;
            labelimText5.Left = labelimText4.Right - 1;
            labelimText5.Height = Combo0.Height + 2;
            // imText5 spans columns 4 and 5, so its right edge matches the end of Combo0 plus
            // imText3 in the row above.
            labelimText5.Width = grdInputControls.Columns[4].Width + grdInputControls.Columns[5].Width + 3;
            imText5.Top = labelimText5.Top + ((labelimText5.Height - imText5.Height) / 2);
            imText5.Left = labelimText5.Left + 2;
            imText5.Width = labelimText5.Width - 5;
            imText5.KeyDown -= new KeyEventHandler(txt_KeyDown);
            imText5.GotFocus -= new EventHandler(Combo_GotFocus);
            imText5.KeyDown += new KeyEventHandler(txt_KeyDown);
            imText5.GotFocus += new EventHandler(Combo_GotFocus);

            // Stacks the input frame just above the total frame and the display function bar at
            // the bottom of pnMainFrame. For example, a bottom of 600 with heights 50, 84 and 40
            // gives 600 - 50 - 84 - 40 = 426.
            pnInputFrame.Top = (pnMainFrame.Bottom) - (grbxTotalFrame.Height) - (pnInputFrame.Height) - (pnFunctionBarDisp.Height);
        }

        /// <summary>
        /// Clears all nine text editors and resets Combo0 to its first entry, ready for a new
        /// record. Focus goes to imText0, the first editor of the top row. SelectedIndex = 0 needs
        /// Combo0 to hold at least one item, otherwise WinForms throws ArgumentOutOfRangeException.
        /// </summary>
        private void InitInputData()
        {
            this.imText0.Text = null;
            this.imText0.Focus();
            this.Combo0.SelectedIndex = 0;
            this.imText2.Text = null;
            this.imText4.Text = null;
            this.cTxtStock.Text = null;
            this.cTxtMoney.Text = null;
            this.cTxtWorker.Text = null;
            this.imText5.Text = null;
            this.imText1.Text = null;
            this.imText3.Text = null;
        }

        /// <summary>
        /// Runs at form load. It picks the data source by nUtiwakeID, fills lstData, builds the
        /// grid and shows the money and stock totals.
        /// </summary>
        private void TWND_FormLoading(object sender, EventArgs e)
        {
            // nUtiwakeID is used as a 1-based position in lstKUIT, so an ID of 15 reads index 14.
            this.Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
            // Totals are zeroed before DataToView runs, and the labels below print whatever these
            // fields hold after it returns.
            nTotalMoney = nTotalStock = 0;

            // An ID of 15 reads through GetData. Every other ID reads through GetDataByTableName
            // with the fixed table name "F15T".
            if (ADX8Dlg.nUtiwakeID != 15)
            {
                //SQL
                lstData = F15T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F15T");
            }
            else
            {
                lstData = F15T_BLL.GetData(ADX8Dlg.nKDATNo, 15);
            }

            // Window-state and font setup is skipped while bSorting is set.
            if (bSorting == false)
            {
                //Font
                Common.InItWindowState(this);
            }

            // The main frame is kept 10 pixels shorter than the form.
            pnMainFrame.Height = this.Height - 10;
            this.InitFunctionbarMenu();

            // The selected row goes back to the top before the grid is rebuilt, so DataToView
            // starts from row 0.
            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();
            // N0 prints the number rounded to a whole value with group separators for the current
            // culture, for example 1234567 shown as 1,234,567.
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            lblTotalStock.Text = string.Format("{0:N0}", nTotalStock);
            InitInputFrame();

            // The timer that Escape also stops is switched off, so a freshly loaded form starts
            // with it idle.
            Dotimer.Enabled = false;
            Dotimer.Stop();
        }
        #endregion

        #region Event
        /// <summary>
        /// When btnF11Disp shows the caption checked here, the caption is switched back and the
        /// current row order is saved through RecordSeqUpdate. With any other caption it does
        /// nothing.
        /// </summary>
        private void SortResetCheck()
        {
            if (btnF11Disp.Text == "元に戻す")
            {
                //並替状態のフラグをOFFにして
                btnF11Disp.Text = "並べ替え";

                //SEQをUPDATEする
                RecordSeqUpdate();
            }
        }

        /// <summary>
        /// Rewrites the stored order of the current breakdown. It deletes every row for this table,
        /// KDAT number and breakdown ID, then inserts lstData again in list order.
        /// </summary>
        private void RecordSeqUpdate()
        {
            // This is a second reference to the same list, not a copy, so the line numbers set
            // below also change the objects held in lstData.
            List<F15T> LstData = lstData;
            int Idx = ADX8Dlg.nUtiwakeID - 1;
            // The table name, KDAT number and ID all come from the lstKUIT entry at nUtiwakeID -
            // 1. If lstData is empty, only this delete runs and nothing is inserted again.
            F15T_BLL.DeleteData(ADX8Dlg.lstKUIT[Idx].KUIT_TableName, 
                                ADX8Dlg.lstKUIT[Idx].KUIT_KDAT_No, 
                                ADX8Dlg.lstKUIT[Idx].KUIT_UtiwakeID);

            // Line numbers are spaced by 100 in list order. For example, three rows get 100, 200
            // and 300.
            for (int i = 0; i < LstData.Count; i++)
            {
                //0〜のインデックスなので100掛ける前に+1する
                LstData[i].F15T_LineNo = (i + 1) * 100;
                F15T_BLL.InsertData(LstData[i]);
            }
        }

        /// <summary>
        /// Reloads the form with records ordered by the sort field saved for this breakdown, then
        /// rebuilds the grid and totals the same way TWND_FormLoading does.
        /// </summary>
        private void TWND_ReLoad()
        {
            // The title is always taken from lstKUIT index 14, whatever nUtiwakeID is.
            this.Text = ADX8Dlg.lstKUIT[14].KUIT_UtiwakeName;
            nTotalMoney = nTotalStock = 0;
            int Idx = ADX8Dlg.nUtiwakeID - 1;
            // The STMT number and the entry's EditID pick the field number, and MakeSQL_Sort turns
            // that entry and field into the query run by GetDataBySort.
            int StmtNo = ADX8Dlg.lstKUIT[Idx].KUIT_STMT_No;
            string FieldNo = STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[Idx].KUIT_EditID, StmtNo);

            string SQL = UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[Idx], FieldNo);
            lstData = F15T_BLL.GetDataBySort(SQL);

            // Unlike the load path, this restores ADX8Dlg.formWindowState before the font setup,
            // and it leaves pnMainFrame's height unchanged.
            if (bSorting == false)
            {
                //Font
                this.WindowState = ADX8Dlg.formWindowState;
                Common.InItWindowState(this);
            }
            this.InitFunctionbarMenu();

            // The steps from here repeat the load path in the same order. The row index is reset,
            // the grid is built and filled, the totals are printed, and the input frame and timer
            // are reset.
            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            
            lblTotalStock.Text = string.Format("{0:N0}", nTotalStock);
            
            InitInputFrame();
            Dotimer.Enabled = false;
            Dotimer.Stop();
        }

        /// <summary>
        /// InputControls_SizeChange also calls SetInputControlTitleFromGridSize first, so column
        /// titles are synced twice before the editors are placed.
        /// </summary>
        private void pnMainFrame_SizeChanged(object sender, EventArgs e)
        {
            //Set Input Control Frame
            this.SetInputControlTitleFromGridSize();
            this.InputControls_SizeChange();
        }

        #endregion
        #endregion

        #region Constructor
        #endregion

        #region Event Listener

        /// <summary>
        /// Form-level key handler. Shift handling runs first and on its own, then either Alt+F4
        /// closes the form or a single switch on KeyCode decides the action. Many cases break early
        /// once focus has moved, and the rest fall through to a grid row move.
        /// </summary>
        private void TWND_KeyDown(object sender, KeyEventArgs e)
        {
            // A Shift press is checked before the switch, so a combination such as Shift+Tab both
            // switches the bar to shift mode and reaches the Tab case below.
            if (e.Shift)
            {
                // While txtMaxByteLengthSubTextBox has focus, Shift does nothing here.
                if (this.txtMaxByteLengthSubTextBox.Focused)
                { }
                else
                {
                    // Shift mode is entered only when neither btnF5Disp nor btnF6Disp shows the
                    // caption that Escape and Ctrl+V test for, and btnF11Disp does not show the
                    // caption tested in SortResetCheck.
                    if (this.btnF5Disp.Text != "貼り付け" && this.btnF6Disp.Text != "貼り付け" && this.btnF11Disp.Text != "元に戻す")
                    {
                        Common.SetShiftMode(pnInputFrame, pnFunctionBarInput,
                                            pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
                    }
                }
                    
            }

            // Alt+F4 closes this form and skips the whole key switch.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                //Close All Form
                this.Close();
            }
            else
            {
                switch (e.KeyCode)
                {
                    // Up in the input frame moves focus to the editor in the row above. Keys that
                    // are consumed there break out before the grid row move at the end of this
                    // case.
                    case Keys.Up:
                        if (pnInputFrame.Visible)
                        {
                            // From the currency boxes, cTxtMoney goes to imText0, and both
                            // cTxtStock and cTxtWorker go to imText1, which spans their two
                            // columns. Any other currency box swallows the key.
                            if (this.ActiveControl is ControlHelper.CurrencyTextBox)
                            {
                                if (cTxtMoney.Focused == true)
                                {
                                    this.imText0.Focus();
                                }
                                else if (cTxtStock.Focused == true || cTxtWorker.Focused == true)
                                {
                                    this.imText1.Focus();
                                }
                                else
                                {
                                    e.SuppressKeyPress = true;
                                }
                                break;
                            }
                            else if (this.txtMaxByteLengthSubTextBox.Focused == true)
                            {
                                if (Control.ModifierKeys == Keys.None)
                                {
                                    this.txtMaxByteLengthSubTextBox.Select(this.txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                }
                                else if (e.Alt == true)
                                {
                                    if (this.txtMaxByteLengthSubTextBox.Visible == true)
                                    {
                                        //Focus Last Control
                                        this.Controls.Find(strLastFocusControl, true)[0].Focus();

                                        //SelectAll
                                        if (bMaxByteLengthTextBoxIsChange == true)
                                        {
                                            ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                        }
                                        else
                                        {
                                            ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                        }
                                    }
                                }
                            }
                            else if (this.ActiveControl is ControlHelper.MaxByteLengthTextBox && Control.ModifierKeys == Keys.None)
                            {
                                if (imText4.Focused == true)
                                {
                                    this.Combo0.Focus();
                                }
                                else if (imText5.Focused == true)
                                {
                                    this.imText3.Focus();
                                }
                                else
                                {
                                    e.SuppressKeyPress = true;
                                }
                                break;
                            }
                        }

                        // ctrlが押下されていたら以下処理実施しない
                        if (!e.Control)
                        {
                            GridRowMoveUp();
                        }
                        break;
                    // Down in the input frame moves focus to the row below, opens the calculator
                    // on numeric boxes, or works with the sub text box.
                    case Keys.Down:
                        if (pnInputFrame.Visible)
                        {
                            // A focused Combo0 whose list is closed moves down to imText4. Other
                            // combo boxes, and Combo0 with its list open, break without moving, so
                            // Down can still work inside the list.
                            if (this.ActiveControl is ComboBox && bDropdown == false
                                                               && Control.ModifierKeys == Keys.None)
                            {
                                if (Combo0.Focused == true)
                                {
                                    e.SuppressKeyPress = true;
                                    this.imText4.Focus();
                                }
                                break;
                            }
                            else if (this.ActiveControl is ControlHelper.CurrencyTextBox)
                            {
                                if (Control.ModifierKeys == Keys.Alt)
                                {
                                    this.OpenCalculator();
                                }
                                e.SuppressKeyPress = true;
                                break;
                            }
                            else if (this.ActiveControl is ControlHelper.FloatTextBox)
                            {
                                if (Control.ModifierKeys == Keys.Alt)
                                {
                                    this.OpenCalculator();
                                }
                                e.SuppressKeyPress = true;
                                break;
                            }
                            else if (strLastFocusControl.Equals("txtMaxByteLengthSubTextBox") && e.Alt == true)
                            {
                                this.txtMaxByteLengthSubTextBox.Visible = true;
                                this.paneMaxLengthSubTextBox.Visible = true;
                                this.txtMaxByteLengthSubTextBox.Focus();
                            }
                            else if (this.txtMaxByteLengthSubTextBox.Focused == true)
                            {
                                if (Control.ModifierKeys == Keys.None)
                                {
                                    this.txtMaxByteLengthSubTextBox.Select(this.txtMaxByteLengthSubTextBox.SelectionStart
                                                                        + this.txtMaxByteLengthSubTextBox.SelectionLength, 0);
                                }
                                else if (e.Alt == true)
                                {
                                    //Focus Last Control
                                    this.Controls.Find(strLastFocusControl, true)[0].Focus();

                                    //SelectAll
                                    if (bMaxByteLengthTextBoxIsChange == true)
                                    {
                                        ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                    }
                                    else
                                    {
                                        ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                    }
                                    break;
                                }
                            }
                            else if (this.ActiveControl is ControlHelper.MaxByteLengthTextBox && Control.ModifierKeys == Keys.None)
                            {
                                if (imText0.Focused == true)
                                {
                                    this.cTxtMoney.Focus();
                                }
                                else if (imText1.Focused == true)
                                {
                                    this.cTxtStock.Focus();
                                }
                                else if (imText3.Focused == true)
                                {
                                    this.imText5.Focus();
                                }
                                else
                                {
                                    e.SuppressKeyPress = true;
                                }
                                break;
                            }
                        }

                        // ctrlが押下されていたら以下処理実施しない
                        if (!e.Control)
                        {
                            GridRowMoveDown();
                        }
                        break;
                    // Tab moves the grid row on every screen, Shift+Tab up and Tab down, without
                    // checking the input frame.
                    case Keys.Tab:
                        if (e.Shift)
                        {
                            GridRowMoveUp();
                        }
                        else
                        {
                            GridRowMoveDown();
                        }
                        break;
                    // Left with no modifiers steps backward around the ring of editors: imText0,
                    // imText5, imText4, cTxtWorker, cTxtStock, cTxtMoney, imText3, Combo0,
                    // imText2, imText1 and back to imText0.
                    case Keys.Left:
                        if (pnInputFrame.Visible && Control.ModifierKeys == Keys.None)
                        {
                            // Every combo box swallows Left. Only Combo0 also moves focus, to
                            // imText2.
                            if (this.ActiveControl is ComboBox)
                            {
                                e.SuppressKeyPress = true;
                                if (Combo0.Focused == true)
                                {
                                    this.imText2.Focus();
                                    break;
                                }
                            }

                            if (this.ActiveControl is TextBox)
                            {
                                // A text box gives up focus only when the caret is at position 0,
                                // which an empty box always satisfies. Otherwise the arrow moves
                                // the caret as usual.
                                if (((TextBox)this.ActiveControl).SelectionStart == 0)
                                {
                                    if (imText0.Focused == true)
                                    {
                                        this.imText5.Focus();
                                        break;
                                    }
                                    else if (imText5.Focused == true)
                                    {
                                        this.imText4.Focus();
                                        break;
                                    }
                                    else if (imText4.Focused == true)
                                    {
                                        this.cTxtWorker.Focus();
                                        break;
                                    }
                                    else if (cTxtWorker.Focused == true)
                                    {
                                        this.cTxtStock.Focus();
                                        break;
                                    }
                                    else if (cTxtStock.Focused == true)
                                    {
                                        this.cTxtMoney.Focus();
                                        break;
                                    }
                                    else if (cTxtMoney.Focused == true)
                                    {
                                        this.imText3.Focus();
                                        break;
                                    }
                                    else if (imText3.Focused == true)
                                    {
                                        this.Combo0.Focus();
                                        break;
                                    }
                                    else if (imText2.Focused == true)
                                    {
                                        this.imText1.Focus();
                                        break;
                                    }
                                    else if (imText1.Focused == true)
                                    {
                                        this.imText0.Focus();
                                        break;
                                    }
                                }
                            }
                        }

                        // A Left press that nothing above consumed reaches the grid move.
                        GridRowMoveUp();
                        break;
                    // Right steps forward around the same ring that Left walks backward. Combo0
                    // goes to imText3 and imText5 wraps back to imText0.
                    case Keys.Right:
                        if (pnInputFrame.Visible && Control.ModifierKeys == Keys.None)
                        {
                            if (this.ActiveControl is ComboBox)
                            {
                                e.SuppressKeyPress = true;
                                if (Combo0.Focused == true)
                                {
                                    this.imText3.Focus();
                                    break;
                                }
                            }

                            if (this.ActiveControl is TextBox)
                            {
                                // A box moves on when all of its text is selected or the caret is
                                // at the end. For example, "12" with the caret at 2 moves, while
                                // the caret at 1 stays. An empty box satisfies both tests.
                                if (((TextBox)this.ActiveControl).SelectionLength == ((TextBox)this.ActiveControl).Text.Length || ((TextBox)this.ActiveControl).SelectionStart == ((TextBox)this.ActiveControl).Text.Length)
                                {
                                    if (imText0.Focused == true)
                                    {
                                        this.imText1.Focus();
                                        break;
                                    }
                                    else if (imText1.Focused == true)
                                    {
                                        this.imText2.Focus();
                                        break;
                                    }
                                    else if (imText2.Focused == true)
                                    {
                                        this.Combo0.Focus();
                                        break;
                                    }
                                    else if (imText3.Focused == true)
                                    {
                                        this.cTxtMoney.Focus();
                                        break;
                                    }
                                    else if (cTxtMoney.Focused == true)
                                    {
                                        this.cTxtStock.Focus();
                                        break;
                                    }
                                    else if (cTxtStock.Focused == true)
                                    {
                                        this.cTxtWorker.Focus();
                                        break;
                                    }
                                    else if (cTxtWorker.Focused == true)
                                    {
                                        this.imText4.Focus();
                                        break;
                                    }
                                    else if (imText4.Focused == true)
                                    {
                                        this.imText5.Focus();
                                        break;
                                    }
                                    else if (imText5.Focused == true)
                                    {
                                        this.imText0.Focus();
                                        break;
                                    }
                                }
                            }
                        }

                        GridRowMoveDown();
                        break;
                    // Function keys are forwarded to the OnTWNDF methods, which click the matching
                    // button on whichever function bar is visible.
                    case Keys.F1:
                        OnTWNDF1();
                        break;
                    case Keys.F2:
                        OnTWNDF2();
                        break;
                    case Keys.F3:
                        OnTWNDF3();
                        break;
                    case Keys.F4:
                        OnTWNDF4();
                        break;
                    case Keys.F5:
                        OnTWNDF5();
                        break;
                    case Keys.F6:
                        OnTWNDF6();
                        break;
                    case Keys.F7:
                        OnTWNDF7();
                        break;
                    case Keys.F8:
                        OnTWNDF8();
                        break;
                    case Keys.F9:
                        OnTWNDF9();
                        break;
                    // Re-applies the layout of the current mode, chosen by pnInputFrame.Visible.
                    // SuppressKeyPress keeps F10 from reaching the focused control.
                    case Keys.F10:

                        if (pnInputFrame.Visible)
                        {
                            Common.SetInputMode(pnInputFrame, pnFunctionBarInput,
                                                pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame,
                                                grdTWND, lblF1, grbxTotalFrame);
                        }
                        else
                        {
                            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                                               pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        }
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.F11:
                        OnTWNDF11();
                        break;
                    case Keys.F12:
                        OnTWNDF12();
                        break;
                    // The three checks below are independent, so one Escape can run more than one
                    // of them in order.
                    case Keys.Escape:

                        // In display mode with F3 enabled, Escape closes the form.
                        if (this.btnF3Disp.Enabled && !pnFunctionBarInput.Visible)
                        {
                            this.Close();
                        }

                        // In input mode, Escape presses btnF11Input unless Combo0's list is open.
                        // bEscFrameInput marks that the click came from Escape.
                        if (pnFunctionBarInput.Visible && Combo0.DroppedDown == false)
                        {
                            bEscFrameInput = true;
                            btnF11Input.PerformClick();
                        }

                        // In display mode, Escape cancels a pending copy or move. It clears
                        // bCopyOrMove, stops the timer, unmasks the bar for whichever of F5 or F6
                        // shows the paste caption, and restores the grid colours.
                        if (pnFunctionBarDisp.Visible)
                        {
                            bCopyOrMove = false;

                            Dotimer.Stop();
                            Dotimer.Enabled = false;
                            if (btnF5Disp.Text == "貼り付け")
                            {
                                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                            }
                            if (btnF6Disp.Text == "貼り付け")
                            {
                                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                            }
                            Common.SetGridBackground(grdTWND, ROWLINENO);
                        }

                        break;
                    case Keys.Enter:

                        // While the grid is active, Enter opens the current record, or starts a
                        // new one on the row after the last record.
                        if (grdTWND.Enabled)
                        {
                            e.SuppressKeyPress = true;

                            // Each record takes two grid rows, so the row index is halved. For
                            // example, row 6 gives 3, and with three records that equals
                            // lstData.Count, which is the empty row after the last record, so F3
                            // runs. CurrentRow must not be null.
                            var checkIndex = (grdTWND.CurrentRow.Index) / 2;

                            if (checkIndex == lstData.Count)
                            {
                                this.OnTWNDF3();
                            }
                            else
                            {
                                this.OnTWNDF2();
                            }
                        }
                        else
                        {
                            // When the grid is disabled and the input frame is showing, Enter
                            // moves between editors.
                            if (pnInputFrame.Visible == true)
                            {
                                Common.SetInputMode(pnInputFrame, pnFunctionBarInput,
                                                    pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame,
                                                    grdTWND, lblF1, grbxTotalFrame);

                                // Shift+Enter from the sub text box returns to the last focused
                                // control. It then places the caret in the control named by
                                // strFocusBeforeLastFocusControl at the sub box's SelectionStart.
                                if (e.KeyData == (Keys.Shift | Keys.Enter))
                                {
                                    if (this.txtMaxByteLengthSubTextBox.Focused == true)
                                    {
                                        //Focus Last Control
                                        this.Controls.Find(strLastFocusControl, true)[0].Focus();

                                        ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(this.txtMaxByteLengthSubTextBox.SelectionStart, 0);


                                    }
                                    else
                                    {
                                        // Shift+Enter on imText5 runs F12 and returns. Any other
                                        // editor moves to the previous control in tab order and
                                        // wraps around.
                                        if (this.ActiveControl.Name.Equals(imText5.Name))
                                        {
                                            OnTWNDF12();
                                            return;
                                        }
                                        // sender is the form this handler is attached to, so the
                                        // backward search runs over the form's own controls.
                                        Control ctrl = (Control)sender;
                                        ctrl.SelectNextControl(this.ActiveControl, false, true, true, true);
                                        ctrl.Focus();
                                    }
                                }
                                else
                                {
                                    // This reads Combo0's selection whichever editor has focus.
                                    // When its last item is selected, Enter opens the N020 dialog
                                    // for the relation text, with the function bar masked during
                                    // the dialog, and then focus moves to the next tab stop.
                                    if (this.Combo0.SelectedIndex == this.Combo0.Items.Count - 1)
                                    {
                                        SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                        Common.ShowN020Dialog(ref this.Combo0, nCbxRelateID, false, "代表者との関係", strLastCbxRelateData,10);
                                        SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                    }
                                    else
                                    {
                                        // Otherwise Enter moves to the next control in tab order.
                                        Control NextControl;
                                        NextControl = this.GetNextControl(this.ActiveControl, true);
                                        NextControl.Focus();
                                    }
                                }
                            }
                        }
                        break;
                    // Delete runs F4, which acts only while the display bar is visible.
                    case Keys.Delete:
                        this.OnTWNDF4();
                        break;
                    // Ctrl+C and Ctrl+X press F5 or F6 only while the display bar shows and the
                    // button has the caption tested here.
                    case Keys.C:
                        if (e.Control)
                        {
                            if (pnFunctionBarDisp.Visible && this.btnF5Disp.Text == "コピー")
                            {
                                this.btnF5Disp.PerformClick();
                            }
                        }
                        break;
                    case Keys.X:
                        if (e.Control)
                        {
                            if (pnFunctionBarDisp.Visible && this.btnF6Disp.Text == "移動")
                            {
                                this.btnF6Disp.PerformClick();
                            }
                        }
                        break;
                    // Ctrl+V presses whichever of F5 or F6 shows the paste caption, and F5 is
                    // checked first.
                    case Keys.V:
                        if (e.Control)
                        {
                            if (pnFunctionBarDisp.Visible)
                            {
                                if (this.btnF5Disp.Text == "貼り付け")
                                {
                                    this.btnF5Disp.PerformClick();
                                }
                                else if (this.btnF6Disp.Text == "貼り付け")
                                {
                                    this.btnF6Disp.PerformClick();
                                }
                            }
                        }
                        break;
                    // Digits reach SetComboSelectedByKeyCode only while Combo0 has focus. Top-row
                    // digits are passed as the NumPad code, so the helper receives one code per
                    // digit.
                    case Keys.D0:
                    case Keys.NumPad0:
                        if (this.Combo0.Focused == true)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad0, this.Combo0);
                        }
                        break;
                    case Keys.D1:
                    case Keys.NumPad1:
                        if (this.Combo0.Focused == true)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad1, this.Combo0);
                        }
                        break;
                    case Keys.D2:
                    case Keys.NumPad2:
                        if (this.Combo0.Focused == true)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad2, this.Combo0);
                        }
                        break;
                    case Keys.D3:
                    case Keys.NumPad3:
                        if (this.Combo0.Focused == true)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad3, this.Combo0);
                        }
                        break;
                    case Keys.D4:
                    case Keys.NumPad4:
                        if (this.Combo0.Focused == true)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad4, this.Combo0);
                        }
                        break;
                    case Keys.D5:
                    case Keys.NumPad5:
                        if (this.Combo0.Focused == true)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad5, this.Combo0);
                        }
                        break;
                    case Keys.D6:
                    case Keys.NumPad6:
                        if (this.Combo0.Focused == true)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad6, this.Combo0);
                        }
                        break;
                    case Keys.D7:
                    case Keys.NumPad7:
                        if (this.Combo0.Focused == true)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad7, this.Combo0);
                        }
                        break;
                    case Keys.D8:
                    case Keys.NumPad8:
                        if (this.Combo0.Focused == true)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad8, this.Combo0);
                        }
                        break;
                    case Keys.D9:
                    case Keys.NumPad9:
                        if (this.Combo0.Focused == true)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad9, this.Combo0);
                        }
                        break;
                    // A and Decimal are also forwarded to the combo selection helper, using their
                    // own key codes.
                    case Keys.A:
                        if (this.Combo0.Focused == true)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.A, this.Combo0);
                        }
                        break;
                    case Keys.Decimal:
                        if (this.Combo0.Focused == true)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.Decimal, this.Combo0);
                        }
                        break;
                    // Insert runs F7.
                    case Keys.Insert:
                        OnTWNDF7();
                        break;
                    // Home and End are left alone inside the sub text box. Plain Home and End also
                    // do nothing here.
                    case Keys.Home:
                        if (this.txtMaxByteLengthSubTextBox.Focused == true)
                        {
                            break;
                        }
                        // In input mode, Ctrl+Home moves focus to imText0, and the key is
                        // swallowed if Combo0 had focus.
                        if (e.Control)
                        {
                            if (pnFunctionBarInput.Visible)
                            {
                                if (Combo0.Focused == true)
                                {
                                    e.SuppressKeyPress = true;
                                }
                                this.imText0.Focus();
                            }
                            else
                            {
                                //Only Display Mode
                                if (grdInputControls.Visible == false)
                                {
                                    nGrdRowIdx = 0;
                                    grdTWND.ClearSelection();
                                    this.grdTWND_SelectionChanged(grdTWND, null);
                                }
                            }
                        }
                        break;
                    case Keys.End:
                        if (this.txtMaxByteLengthSubTextBox.Focused == true)
                        {
                            break;
                        }
                        // Ctrl+End mirrors Ctrl+Home. It moves to imText5 in input mode or to the
                        // last grid row in display mode. An empty grid gives RowCount - 1 = -1.
                        if (e.Control)
                        {
                            if (pnFunctionBarInput.Visible)
                            {
                                if (Combo0.Focused == true)
                                {
                                    e.SuppressKeyPress = true;
                                }
                                this.imText5.Focus();
                            }
                            else
                            {
                                //Only Display Mode
                                if (grdInputControls.Visible == false)
                                {
                                    nGrdRowIdx = grdTWND.RowCount - 1;
                                    grdTWND.ClearSelection();
                                    this.grdTWND_SelectionChanged(grdTWND, null);
                                }
                            }
                        }
                        break;
                    // Space opens or closes Combo0's list while it has focus. The key itself is
                    // not suppressed.
                    case Keys.Space:
                        // Combo0 has focus
                        if (this.Combo0.Focused == true)
                        {
                            if (this.Combo0.DroppedDown == false)
                            {
                                this.Combo0.DroppedDown = true;
                            }
                            else
                            {
                                this.Combo0.DroppedDown = false;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Once Shift is no longer held, the shift bar is hidden and the current mode's layout is
        /// applied again.
        /// </summary>
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Shift == false)
            {
                this.pnFunctionBarShift.Visible = false;

                if (pnInputFrame.Visible)
                {
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput,
                                        pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
                else
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                                       pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
            }
            // bUpDownPage is cleared on every key release, whatever the key.
            bUpDownPage = false;
        }
        
        /// <summary>
        /// The display bar is checked first, so its button wins when both bars are visible. With
        /// neither bar visible, nothing happens.
        /// </summary>
        private void OnTWNDF1()
        {
            if (pnFunctionBarDisp.Visible)
            {
                this.btnF1Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                this.btnF1Input.PerformClick();
            }
        }
        
        /// <summary>
        /// In input mode, F2 runs only while btnF2Input is enabled. It masks the function bar,
        /// saves Combo0's text and opens the N020 dialog.
        /// </summary>
        private void OnTWNDF2()
        {
            if (pnFunctionBarDisp.Visible)
            {
                this.btnF2Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible && this.btnF2Input.Enabled)
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                this.strCurrentCbxRelateData = this.Combo0.Text;

                //Open Form N020
                Common.ShowN020Dialog(ref this.Combo0, nCbxRelateID, true, "代表者との関係", this.strCurrentCbxRelateData, 10);

                // Unmasking after the dialog returns re-enables the input bar.
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            }
        }
        
        private void OnTWNDF3()
        {
            // strLastCbxRelateData is cleared before every F3, whichever bar handles it. The Enter
            // path passes this value to the N020 dialog.
            this.strLastCbxRelateData = string.Empty;
            if (pnFunctionBarDisp.Visible)
            {
                this.btnF3Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                this.btnF3Input.PerformClick();
            }
        }
        
        /// <summary>
        /// F4 acts only while the display bar is visible. The input and shift bars ignore it.
        /// </summary>
        private void OnTWNDF4()
        {
            if (pnFunctionBarDisp.Visible)
            {
                this.btnF4Disp.PerformClick();
            }
        }
        
        /// <summary>
        /// The display bar's F5 wins over the shift bar's. With neither visible, F5 does nothing.
        /// </summary>
        private void OnTWNDF5()
        {
            if (pnFunctionBarDisp.Visible)
            {
                this.btnF5Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible)
            {
                this.btnF5Shift.PerformClick();
            }
        }
        #endregion
    }
}
