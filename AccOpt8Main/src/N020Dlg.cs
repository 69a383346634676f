/*
 * Edits the entries of a caller's ComboBox list, which is stored through CBIT_BLL under
 * ADX8Dlg.nKDATNo and a list id. At load the dialog copies the combo's non-empty item texts into a
 * ListBox, whose final entry serves as the slot for adding new values. The textbox edits the
 * selected entry, or inserts before that slot, when Enter is pressed or focus leaves it. The
 * constructor flag chooses between an add layout (OK and Cancel only) and an edit layout with
 * move, delete, end and help buttons whose enabled state follows the selection. Changes stay in
 * the ListBox until OK or End deletes the stored rows, writes every entry except the slot with
 * sequence numbers from 1, reloads them into the caller's combo and sets its selection; Cancel
 * closes without writing.
 */
namespace AccOpt8Main
{
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using AccOpt8BLL;
    using AccOpt8DAL;

    using AccOpt8Main.ControlHelper;

    #endregion

    /// <summary>
    /// 項目入力画面
    /// </summary>
    /// <remarks>
    /// </remarks>
    public class N020Dlg : Form
    {
        #region Fields

        /// <summary>
        /// The TITL e_ add new.
        /// </summary>
        private const string TITLE_ADDNEW = "＜新規追加＞";

        /// <summary>
        /// The TITL e_ edit.
        /// </summary>
        private const string TITLE_EDIT = "項目編集";

        private Label lblComboName;

        private ListBox lstvComboItem;

        private MaxByteLengthTextBox txtEditValue;

        private Label lblEdit;

        private Label lblMove;

        private Button btnLower;

        private Button btnUpper;

        private Button btnOK;

        private Button btnEnd;

        private Button btnCancel;

        private Button btnHelp;

        private Button btnDelete;

        private Panel panel1;

        /// <summary>
        /// The b form mode.
        /// </summary>
        private bool bFormMode;

        /// <summary>
        /// The n cbi t_ id.
        /// </summary>
        private byte nCBIT_ID;

        /// <summary>
        /// The str list view name.
        /// </summary>
        private string strListViewName;

		/// <summary>
		/// The clicks count
		/// </summary>
		private int _clicks = 0;

		/// <summary>
		/// クリック判定用のタイマー
		/// </summary>
		private Timer _timer = new Timer();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="N020Dlg"/> class.
		/// </summary>
		/// <param name="cbxListCBIT">
		/// The cbx list cbit.
		/// </param>
		/// <param name="nCBITId">
		/// The n cbit id.
		/// </param>
		/// <param name="bAddNewMode">
		/// The b add new mode.
		/// </param>
		/// <param name="strTitle">
		/// The str title.
		/// </param>
		/// <param name="txtEditValuelength">
		/// The txt edit valuelength.
		/// </param>
		/// <remarks>
		/// </remarks>
		public N020Dlg(ComboBox cbxListCBIT, byte nCBITId, bool bAddNewMode = false, string strTitle = "", int txtEditValuelength = 16)
        {
            // bAddNewMode is kept as bFormMode. InitForm shows the add layout (OK and Cancel only)
            // when it is false, which is the default, and the edit layout with move, delete, end
            // and help buttons when it is true. SetMaskButton acts only in the edit layout.
            this.bFormMode = bAddNewMode;
            // Label text for the list; the suffix adds an &L mnemonic, so a title X gives
            // "X(&L):".
            this.strListViewName = strTitle + "(&L):";
            // The caller's own ComboBox is held, not copied: its items seed the list at load, and
            // OK or End replace its DataSource and SelectedIndex directly.
            this.cbxListItem = cbxListCBIT;
            // Together with ADX8Dlg.nKDATNo, this id selects which stored rows CBIT_BLL deletes,
            // rewrites and reloads.
            this.nCBIT_ID = nCBITId;
            // The controls must exist before the length limits below are set; calling this
            // afterwards would put the designer's 16 back.
            this.InitializeComponent();

            // MaxByteLength and MaxLength both take the caller's value, replacing the designer's
            // 16.
            txtEditValue.MaxByteLength = txtEditValuelength;
            txtEditValue.MaxLength = txtEditValuelength;

		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets cbx list item.
		/// </summary>
		/// <remarks>
		/// </remarks>
		public ComboBox cbxListItem { get; set; }

		#endregion

		#region Methods

        /// <summary>
        /// The form load.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void N020Dlg_Load(object sender, EventArgs e)
        {
            // Layout is fixed first. Filling the list then sets SelectedIndex, which raises
            // lstvComboItem_SelectedIndexChanged and so sets the button states and textbox text
            // for the first selection.
            this.InitForm();
            this.AddCbxItemToListView();
        }

		/// <summary>
		/// The add cbx item to list view.
		/// </summary>
		/// <remarks>
		/// </remarks>
		private void AddCbxItemToListView()
        {
            // GetItemText returns the displayed text of each item. Items whose text is null or
            // empty are skipped, so the list can hold fewer entries than the combo.
            foreach (object f in this.cbxListItem.Items)
            {
                if (!string.IsNullOrEmpty(this.cbxListItem.GetItemText(f)))
                {
                    this.lstvComboItem.Items.Add(this.cbxListItem.GetItemText(f));
                }
            }

            // The selection arithmetic assumes combo index k matches list index k−1, the same +1
            // offset that OK and End use when writing back; for example, combo index 3 selects
            // list index 2.
            if (this.cbxListItem.SelectedIndex == this.lstvComboItem.Items.Count)
            {
                this.lstvComboItem.SelectedIndex = this.lstvComboItem.Items.Count - 1;
            }
            else if (this.cbxListItem.SelectedIndex > 0)
            {
                this.lstvComboItem.SelectedIndex = this.cbxListItem.SelectedIndex - 1;
            }
            else
            {
                // Combo index 0, or −1 when nothing is selected, falls through to the last list
                // entry, the slot used for adding a new value.
                this.lstvComboItem.SelectedIndex = this.lstvComboItem.Items.Count - 1;
            }
        }

        /// <summary>
        /// The init form.
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void InitForm()
        {
            // Set before the layout arithmetic below. txtEditValue keeps the font given in
            // InitializeComponent, because it sets its own.
            this.Font = new Font("ＭＳ ゴシック", 9f);

            // bFormMode false gives the add layout: only OK and Cancel remain, in panel1 to the
            // right of the list.
            if (!this.bFormMode)
            {
                this.Text = TITLE_ADDNEW;
                btnUpper.Visible = false;
                lblMove.Visible = false;
                btnLower.Visible = false;
                btnDelete.Visible = false;
                btnEnd.Visible = false;
                btnHelp.Visible = false;

                // Buttons inside panel1 are positioned relative to the panel, so moving the panel
                // moves the whole button column.
                panel1.Left = lstvComboItem.Right + 10;
                panel1.Top = lstvComboItem.Top - 3;

                btnOK.Width = 110;
                btnOK.Height = 28;

                btnCancel.Top = btnOK.Bottom+5;
                btnCancel.Width = btnOK.Width;
                btnCancel.Height = btnOK.Height;

                // At designer sizes the width is 183 + 110 + 50 = 343 pixels.
                Width = lstvComboItem.Width + btnOK.Width + 50;
                lblComboName.Text = strListViewName;
                txtEditValue.Focus();
            }
            else
            {
                Text = TITLE_EDIT;
                btnOK.Visible = false;
                btnUpper.Visible = true;
                lblMove.Visible = true;
                btnLower.Visible = true;
                btnDelete.Visible = true;
                btnEnd.Visible = true;
                btnHelp.Visible = true;

                panel1.Left = btnUpper.Right + 5;
                panel1.Top = lstvComboItem.Top;

                // Move column: btnUpper is level with the list top and 10 pixels right of it, the
                // move label sits 5 pixels below, then btnLower 5 pixels below the label, all 80
                // wide.
                btnUpper.Top = lstvComboItem.Top;
                btnUpper.Left = lstvComboItem.Right + 10;
                btnUpper.Width = 80;
                btnUpper.Height = 40;

                lblMove.Top = btnUpper.Bottom + 5;
                lblMove.Width = btnUpper.Width;

                btnLower.Top = lblMove.Bottom + 5;
                btnLower.Left = btnUpper.Left;
                btnLower.Width = btnUpper.Width;
                btnLower.Height = btnUpper.Height;

                // Delete keeps its designer position at the panel top. End, Cancel and Help stack
                // under it with gaps of 2, 5 and 2 pixels, all 110×28.
                btnDelete.Width = 110;
                btnDelete.Height = 28;

                btnEnd.Top = btnDelete.Bottom + 2;
                btnEnd.Left = btnDelete.Left;
                btnEnd.Width = btnDelete.Width;
                btnEnd.Height = btnDelete.Height;

                btnCancel.Top = btnEnd.Bottom+5;
                btnCancel.Left = btnDelete.Left;
                btnCancel.Width = btnDelete.Width;
                btnCancel.Height = btnDelete.Height;

                btnHelp.Top = btnCancel.Bottom + 2;
                btnHelp.Left = btnDelete.Left;
                btnHelp.Width = btnDelete.Width;
                btnHelp.Height = btnDelete.Height;

                // At designer sizes: 183 + 80 + 110 + 50 = 423 pixels.
                Width = lstvComboItem.Width + btnUpper.Width + btnDelete.Width + 50;
                lblComboName.Text = strListViewName;
                txtEditValue.Focus();

            }

        }

        /// <summary>
        /// The set mask button.
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void SetMaskButton()
        {
            // In the add layout these buttons are hidden, so their enabled state is left alone.
            if (this.bFormMode)
            {
                // Example with 4 values plus the slot (Count 5): index 0 enables Lower and Delete,
                // index 3 enables Upper and Delete, index 4 (the slot) enables nothing, and
                // indexes 1–2 enable all three. A list holding only the slot disables everything.
                if (this.lstvComboItem.Items.Count == 1)
                {
                    btnUpper.Enabled = false;
                    btnLower.Enabled = false;
                    btnDelete.Enabled = false;
                }
                else if (this.lstvComboItem.Items.Count == 2 && this.lstvComboItem.SelectedIndex == 0)
                {
                    // One value plus the slot, with the value selected: the value can be deleted
                    // but has nowhere to move.
                    btnUpper.Enabled = false;
                    btnLower.Enabled = false;
                    btnDelete.Enabled = true;
                }
                else if (this.lstvComboItem.SelectedIndex == this.lstvComboItem.Items.Count - 1)
                {
                    // The slot itself can neither move nor be deleted.
                    btnLower.Enabled = false;
                    btnUpper.Enabled = false;
                    btnDelete.Enabled = false;
                }
                else if (this.lstvComboItem.SelectedIndex == 0)
                {
                    btnUpper.Enabled = false;
                    btnLower.Enabled = true;
                    btnDelete.Enabled = true;
                }
                else if (this.lstvComboItem.SelectedIndex == this.lstvComboItem.Items.Count - 2)
                {
                    // The last value cannot move down past the slot.
                    btnUpper.Enabled = true;
                    btnLower.Enabled = false;
                    btnDelete.Enabled = true;
                }
                else
                {
                    btnUpper.Enabled = true;
                    btnLower.Enabled = true;
                    btnDelete.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The textbox value binding.
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void TextboxValueBinding()
        {
            // Selecting the slot clears the textbox for a new value; selecting a value copies it
            // in and selects it for overtyping. With no selection in a non-empty list, the textbox
            // is left as it is.
            if (this.lstvComboItem.SelectedIndex == this.lstvComboItem.Items.Count - 1)
            {
                this.txtEditValue.Text = string.Empty;
            }
            else if (this.lstvComboItem.SelectedIndex >= 0 && this.lstvComboItem.SelectedIndex < this.lstvComboItem.Items.Count - 1)
            {
                this.txtEditValue.Text = this.lstvComboItem.Items[this.lstvComboItem.SelectedIndex].ToString();
                this.txtEditValue.SelectAll();
            }
        }

        /// <summary>
        /// The lstv combo item_ selected index changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void lstvComboItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs after the move and delete handlers set SelectedIndex, so the buttons and
            // textbox follow the new selection.
            SetMaskButton();
            TextboxValueBinding();
        }

        /// <summary>
        /// The btn upper_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void btnUpper_Click(object sender, EventArgs e)
        {
            int index = 0;
            int indexSelected = 0;
            string itemSelected = string.Empty;
            string itemReplace = string.Empty;
            // Only values at index 1..Count−2 move up: index 0 has nothing above it, and the slot
            // never moves. For example, A,B,C,slot with B selected becomes B,A,C,slot with index 0
            // selected.
            if (this.lstvComboItem.SelectedIndex > 0 && this.lstvComboItem.SelectedIndex < this.lstvComboItem.Items.Count - 1)
            {
                indexSelected = this.lstvComboItem.SelectedIndex;
                index = indexSelected - 1;
                itemSelected = this.lstvComboItem.Items[this.lstvComboItem.SelectedIndex].ToString();
                itemReplace = this.lstvComboItem.Items[index].ToString();
                this.lstvComboItem.Items[index] = itemSelected;
                this.lstvComboItem.Items[indexSelected] = itemReplace;
                // Re-selecting the moved value triggers the selection handler, which updates the
                // buttons and textbox.
                this.lstvComboItem.SelectedIndex = index;
            }

            // Focus returns to the list, so repeated Shift+↑/↓ keep acting on it.
            this.lstvComboItem.Focus();
        }

        /// <summary>
        /// The btn lower_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void btnLower_Click(object sender, EventArgs e)
        {
            int index = 0;
            int indexSelected = 0;
            string itemSelected = string.Empty;
            string itemReplace = string.Empty;
            // The upper bound is Count−2, not Count−1, so a value is never swapped with the slot:
            // in A,B,C,slot only A and B can move down.
            if (this.lstvComboItem.SelectedIndex >= 0 && this.lstvComboItem.SelectedIndex < this.lstvComboItem.Items.Count - 2)
            {
                indexSelected = this.lstvComboItem.SelectedIndex;
                index = indexSelected + 1;
                itemSelected = this.lstvComboItem.Items[this.lstvComboItem.SelectedIndex].ToString();
                itemReplace = this.lstvComboItem.Items[index].ToString();
                this.lstvComboItem.Items[index] = itemSelected;
                this.lstvComboItem.Items[indexSelected] = itemReplace;
                this.lstvComboItem.SelectedIndex = index;
            }

            this.lstvComboItem.Focus();
        }

        /// <summary>
        /// The btn ok_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void btnOK_Click(object sender, EventArgs e)
        {
            List<CBIT> cbit = null;
            int i = 0;
            byte nSEQ = 0;
            bool isMakeDataResult;

            // ｺﾝﾎﾞﾃﾞｰﾀ削除
            isMakeDataResult = CBIT_BLL.DeleteComboData(ADX8Dlg.nKDATNo, this.nCBIT_ID);
            // If deleting the stored rows reports failure, nothing is written and the dialog stays
            // open.
            if (!isMakeDataResult)
            {
            }
            else
            {
                // Commits any pending textbox edit before the list is saved.
                this.InsertTextboxValueToListView();

                // Every entry except the last (the slot) is written, with sequence numbers from 1:
                // A,B,C,slot stores A=1, B=2, C=3. Because the stored rows were deleted just
                // above, the list order becomes the stored order.
                while (i < this.lstvComboItem.Items.Count - 1)
                {
                    // Sequence numbers must fit in a byte; Convert.ToByte throws OverflowException
                    // once i+1 passes 255.
                    nSEQ = Convert.ToByte(i + 1);
                    CBIT_BLL.UpdateComboData(ADX8Dlg.nKDATNo, this.nCBIT_ID, nSEQ, this.lstvComboItem.Items[i].ToString());
                    i++;
                }

                // The caller's combo is rebound to the rows just read back, replacing its previous
                // items.
                cbit = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, this.nCBIT_ID);
                this.cbxListItem.DataSource = cbit;
                // When the slot is selected, the add layout gives the combo index Count−1, which
                // under the +1 offset is list index Count−2, the last value saved; the edit layout
                // gives index 0. Otherwise list index i becomes combo index i+1.
                if (this.lstvComboItem.SelectedIndex == this.lstvComboItem.Items.Count - 1)
                {
                    if (!this.bFormMode)
                    {
                        this.cbxListItem.SelectedIndex = this.lstvComboItem.Items.Count - 1;
                    }
                    else
                    {
                        this.cbxListItem.SelectedIndex = 0;
                    }
                }
                else
                {
                    this.cbxListItem.SelectedIndex = this.lstvComboItem.SelectedIndex + 1;
                }

                // Only this path and btnEnd_Click hand the caller DialogResult.OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// The btn delete_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The slot is never removed. Only the list changes here; the stored rows are rewritten
            // later, by OK or End.
            if (this.lstvComboItem.SelectedIndex != this.lstvComboItem.Items.Count - 1)
            {
                int index = this.lstvComboItem.SelectedIndex;
                this.lstvComboItem.Items.RemoveAt(this.lstvComboItem.SelectedIndex);
                // The same index now holds the entry that followed the removed one, at worst the
                // slot: deleting B from A,B,slot leaves A,slot with the slot selected.
                this.lstvComboItem.SelectedIndex = index;
                this.lstvComboItem.Focus();
            }
        }

        /// <summary>
        /// The btn end_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            List<CBIT> cbit = null;
            int i = 0;
            byte nSEQ = 0;
            bool isMakeDataResult;

            // ｺﾝﾎﾞﾃﾞｰﾀ削除
            isMakeDataResult = CBIT_BLL.DeleteComboData(ADX8Dlg.nKDATNo, this.nCBIT_ID);
            // Same save steps as btnOK_Click; the two differ only in the combo selection chosen
            // when the slot is selected.
            if (!isMakeDataResult)
            {
            }
            else
            {
                this.InsertTextboxValueToListView();

                while (i < this.lstvComboItem.Items.Count - 1)
                {
                    nSEQ = Convert.ToByte(i + 1);
                    CBIT_BLL.UpdateComboData(ADX8Dlg.nKDATNo, this.nCBIT_ID, nSEQ, this.lstvComboItem.Items[i].ToString());
                    i++;
                }

                cbit = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, this.nCBIT_ID);
                this.cbxListItem.DataSource = cbit;
                // Here the slot always maps to combo index 0, whatever the layout; other entries
                // map to list index + 1.
                if (this.lstvComboItem.SelectedIndex == this.lstvComboItem.Items.Count - 1)
                {
                    this.cbxListItem.SelectedIndex = 0;
                }
                else
                {
                    this.cbxListItem.SelectedIndex = this.lstvComboItem.SelectedIndex + 1;
                }

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// The btn cancel_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to the store, and the caller's combo is not touched, so list
            // edits made in the dialog are discarded.
            this.Close();
        }

        /// <summary>
        /// The btn help_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens this dialog's help page through the shared helper; F1 reaches here via
            // PerformClick in N020Dlg_KeyDown.
            Common.LoadHelpFile(this, "N\\N020Dlg.htm");
        }

        /// <summary>
        /// The txt edit value_ key down.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void txtEditValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Plain Enter only. The form-level handler sees Enter first because of KeyPreview, but
            // acts on it only when the list has focus.
            if (!e.Alt && !e.Shift && !e.Control && e.KeyCode == Keys.Return)
            {
                this.InsertTextboxValueToListView();
                // The edit layout keeps focus in the textbox for the next edit; the add layout
                // moves it to OK, so a second Enter presses OK.
                if (this.bFormMode)
                {
                    this.txtEditValue.Focus();
                }
                else
                {
                    this.btnOK.Focus();
                }
            }
        }

        /// <summary>
        /// The insert textbox value to list view.
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void InsertTextboxValueToListView()
        {
            // Saved because RemoveAt below changes SelectedIndex, and the replacement must go back
            // to the same position.
            int curIndex = this.lstvComboItem.SelectedIndex;
            // Tabs and line breaks are stripped. Leading and trailing spaces are kept, since only
            // the blank check below trims.
            string strValue = this.txtEditValue.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty);
            // Blank input and the TITLE_ADDNEW text are both rejected as values.
            if (strValue.Trim() != string.Empty && this.txtEditValue.Text.Trim() != TITLE_ADDNEW)
            {
                // With the slot selected, a new value is inserted just before the slot, unless an
                // exactly equal (case-sensitive) entry already exists. In that case nothing
                // changes and the text stays in the box.
                if (this.lstvComboItem.SelectedIndex == this.lstvComboItem.Items.Count - 1)
                {
                    if (!this.lstvComboItem.Items.Contains(strValue))
                    {
                        this.lstvComboItem.Items.Insert(this.lstvComboItem.SelectedIndex, strValue);
                        this.txtEditValue.Text = null;
                    }
                }
                else if (this.lstvComboItem.Items[this.lstvComboItem.SelectedIndex].ToString() != strValue & !this.lstvComboItem.Items.Contains(strValue))
                {
                    // A value is selected, and the new text differs from it and appears nowhere
                    // else in the list: the value is replaced in place by removing it and
                    // inserting at the saved index, then reselecting. For example, A,B,slot with B
                    // selected and text D gives A,D,slot.
                    this.lstvComboItem.Items.RemoveAt(this.lstvComboItem.SelectedIndex);
                    this.lstvComboItem.Items.Insert(curIndex, strValue);
                    this.lstvComboItem.SelectedIndex = curIndex;
                    this.txtEditValue.Text = this.lstvComboItem.Items[curIndex].ToString();
                }
                else
                {
                    // The text equals the selected value or another existing entry: the list is
                    // unchanged and the box shows the stripped text.
                    this.txtEditValue.Text = strValue;
                }
            }
            else
            {
                // Blank or rejected input never deletes a value: on a value the box reverts to
                // that value, and on the slot it is cleared.
                if (this.lstvComboItem.SelectedIndex == this.lstvComboItem.Items.Count - 1)
                {
                    this.txtEditValue.Text = null;
                }
                else
                {
                    this.txtEditValue.Text = this.lstvComboItem.Items[this.lstvComboItem.SelectedIndex].ToString();
                }
            }
        }


        /// <summary>
        /// The ndaa b006_ key down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void N020Dlg_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so this runs before the focused control
            // handles the key.
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Enter on the list moves into the textbox with its text selected, so typing
                    // overwrites the selected value.
                    if (this.lstvComboItem.Focused)
                    {
                        this.txtEditValue.SelectAll();
                        this.txtEditValue.Focus();
                    }
                    break;
                case Keys.F1:
                    // PerformClick raises Click only when the button can be selected, so F1, F4
                    // and F12 do nothing while their buttons are hidden (add layout) or disabled.
                    if (!e.Shift && !e.Control && !e.Alt)
                    {
                        btnHelp.PerformClick();
                    }
                    break;
                case Keys.F4:
                    if (!e.Shift && !e.Control && !e.Alt)
                    {
                        btnDelete.PerformClick();
                    }
                    break;
                case Keys.F12:
                    if (!e.Shift && !e.Control && !e.Alt)
                    {
                        btnEnd.PerformClick();
                    }
                    break;
                case Keys.Escape:
                    // Escape with Ctrl or Alt still cancels; only Shift blocks it.
                    if (!e.Shift)
                    {
                        btnCancel.PerformClick();
                    }
                    break;
                case Keys.Down:
                    // Outside the textbox, Shift+↓/↑ is consumed here, after the PreviewKeyDown
                    // handlers have already moved the value, so the list does not also act on the
                    // key.
                    if (e.Shift && !this.txtEditValue.Focused && !e.Control && !e.Alt)
                    {
                        e.SuppressKeyPress = true;
                    }

                    break;
                case Keys.Up:
                    if (e.Shift && !this.txtEditValue.Focused && !e.Control && !e.Alt)
                    {
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.M:
                    // Shift+M or Ctrl+M outside the textbox is swallowed. Any other M press,
                    // including Alt+M for the edit label's mnemonic, focuses the textbox; inside
                    // the textbox this changes nothing, so the letter is typed as usual.
                    if ((e.Shift || e.Control) && !this.txtEditValue.Focused)
                    {
                        e.SuppressKeyPress = true;
                    }
                    else
                    {
                        this.txtEditValue.Focus();
                    }

                    break;
                case Keys.L:
                    // Plain L or Alt+L outside the textbox focuses the list; inside the textbox, L
                    // is left for typing.
                    if (!e.Shift && !e.Control && !this.txtEditValue.Focused)
                    {
                        this.lstvComboItem.Focus();
                    }

                    break;
            }
        }


        // TextBoxにフォーカスが来た時に、全て選択状態にしておく---Enter
        private void txtEditValue__Enter(object sender, EventArgs e)
        {
            // SelectAll is posted with BeginInvoke so it runs after the focus change, and any
            // mouse click that caused it, has been processed. Called directly, the click would
            // place the caret and clear the selection.
            this.BeginInvoke((MethodInvoker)(() =>
                ((TextBox)(sender)).SelectAll()));
        }


        /// <summary>
        /// The preview key down button.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void PreviewKeyDownButton(PreviewKeyDownEventArgs e)
        {
            // Shared by the move, delete, end, cancel and help buttons. Shift+↑/↓ triggers the
            // move, IsInputKey keeps the arrow from acting as focus navigation between buttons,
            // and focus returns to the list. PerformClick has no effect while the move buttons are
            // disabled or hidden.
            if (e.KeyCode == Keys.Up && e.Shift)
            {
                this.btnUpper.PerformClick();
                e.IsInputKey = true;
                this.lstvComboItem.Focus();
            }

            if (e.KeyCode == Keys.Down && e.Shift)
            {
                this.btnLower.PerformClick();
                e.IsInputKey = true;
                this.lstvComboItem.Focus();
            }
        }

        /// <summary>
        /// The btn delete_ preview key down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void btnDelete_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Forwards to the shared Shift+arrow handling.
            this.PreviewKeyDownButton(e);
        }

        /// <summary>
        /// The btn end_ preview key down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void btnEnd_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            this.PreviewKeyDownButton(e);
        }

        /// <summary>
        /// The btn cancel_ preview key down.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void btnCancel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            this.PreviewKeyDownButton(e);
        }

        /// <summary>
        /// The btn help_ preview key down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void btnHelp_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            this.PreviewKeyDownButton(e);
        }

        /// <summary>
        /// The btn upper_ preview key down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void btnUpper_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            this.PreviewKeyDownButton(e);
        }

        /// <summary>
        /// The btn lower_ preview key down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void btnLower_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Same forwarding as the other button handlers.
            this.PreviewKeyDownButton(e);
        }

        /// <summary>
        /// The lstv combo item_ preview key down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void lstvComboItem_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // On the list, Shift+↑/↓ moves the selected value; the form's KeyDown then suppresses
            // the same key so the list does not also change its selection.
            if (e.KeyCode == Keys.Up && e.Shift)
            {
                this.btnUpper.PerformClick();
            }

            if (e.KeyCode == Keys.Down && e.Shift)
            {
                this.btnLower.PerformClick();
            }
        }

        /// <summary>
        /// The txt edit value_ leave.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        /// <remarks>
        /// </remarks>
        private void txtEditValue_Leave(object sender, EventArgs e)
        {
            // Leaving the textbox, by Tab or by clicking the list or a button, commits its text to
            // the list before the clicked control acts.
            this.InsertTextboxValueToListView();
        }

        /// <summary>
        ///     テキストボックスのマウスアップイベント
        /// </summary>
        /// <param name="sender">
        ///     送信先コントロール
        /// </param>
        /// <param name="e">
        ///     イベント情報
        /// </param>
        /// <remarks>
        /// </remarks>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Counts mouse-ups on the textbox: three in a row, each within 500 ms of the one
            // before, select all of its text.
            this._timer.Stop();
            this._clicks = this._clicks + 1;
            // On the third click, select everything and start counting again.
            if (this._clicks == 3)
            {
                ((MaxByteLengthTextBox)sender).SelectAll();
                this._clicks = 0;
            }

            if (this._clicks < 3)
            {
                // クリック判定
                this._timer.Interval = 500;
                // Restarting the timer gives the next click another 500 ms; if the timer expires
                // first, Tick resets the count.
                this._timer.Start();
                this._timer.Tick += (s, t) =>
                    {
                        // _clicksが2以下の場合は、タイマーを空で止める
                        this._timer.Stop();
                        this._clicks = 0;
                    };
            }
        }

        /// <summary>
        ///     ボタンのペイントイベント
        /// </summary>
        /// <param name="sender">
        ///     送信元
        /// </param>
        /// <param name="e">
        ///     イベント詳細
        /// </param>
        /// <created>
        ///     v.1.0.0
        /// </created>
        /// <changed>
        ///     v.1.0.0 2018/01/15
        /// </changed>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            // Every button in this dialog routes its Paint event here; the drawing itself is done
            // by Common.ButtonPaint.
            Common.ButtonPaint(e, ((Button)sender));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        /// <remarks>
        /// </remarks>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when called with disposing true, not from the
            // finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(N020Dlg));
            this.lblComboName = new Label();
            this.lstvComboItem = new ListBox();
            this.lblEdit = new Label();
            this.lblMove = new Label();
            this.btnLower = new Button();
            this.btnUpper = new Button();
            this.btnOK = new Button();
            this.txtEditValue = new MaxByteLengthTextBox();
            this.btnEnd = new Button();
            this.btnCancel = new Button();
            this.btnHelp = new Button();
            this.btnDelete = new Button();
            this.panel1 = new Panel();
            panel1.SuspendLayout();
            SuspendLayout();

            // 
            // lblComboName
            // 
            this.lblComboName.AutoSize = true;
            this.lblComboName.Location = new System.Drawing.Point(13, 13);
            this.lblComboName.Name = "lblComboName";
            this.lblComboName.Size = new System.Drawing.Size(81, 12);
            this.lblComboName.TabIndex = 0;
            this.lblComboName.Text = "銀行名リスト(&L):";

            // 
            // lstvComboItem
            // 
            this.lstvComboItem.BackColor = System.Drawing.SystemColors.Info;
            this.lstvComboItem.FormattingEnabled = true;
            this.lstvComboItem.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.lstvComboItem.ItemHeight = 12;
            this.lstvComboItem.Location = new System.Drawing.Point(12, 28);
            this.lstvComboItem.Name = "lstvComboItem";
            this.lstvComboItem.Size = new System.Drawing.Size(183, 124);
            this.lstvComboItem.TabIndex = 1;
            this.lstvComboItem.SelectedIndexChanged += new System.EventHandler(this.lstvComboItem_SelectedIndexChanged);
            this.lstvComboItem.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lstvComboItem_PreviewKeyDown);

            // 
            // lblEdit
            // 
            this.lblEdit.AutoSize = true;
            this.lblEdit.Location = new System.Drawing.Point(10, 155);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(48, 12);
            this.lblEdit.TabIndex = 2;
            this.lblEdit.Text = "編集(&M):";

            // 
            // lblMove
            // 
            this.lblMove.Location = new System.Drawing.Point(205, 72);
            this.lblMove.Name = "lblMove";
            this.lblMove.Size = new System.Drawing.Size(75, 12);
            this.lblMove.TabIndex = 6;
            this.lblMove.Text = "移  動";
            this.lblMove.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // btnLower
            // 
            this.btnLower.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnLower.Location = new System.Drawing.Point(214, 86);
            this.btnLower.Name = "btnLower";
            this.btnLower.Size = new System.Drawing.Size(75, 38);
            this.btnLower.TabIndex = 5;
            this.btnLower.Text = "下へ\r\n(Shift+↓)";
            this.btnLower.UseVisualStyleBackColor = true;
            this.btnLower.Click += new System.EventHandler(this.btnLower_Click);
            this.btnLower.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnLower.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btnLower_PreviewKeyDown);

            // 
            // btnUpper
            // 
            this.btnUpper.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUpper.Location = new System.Drawing.Point(214, 28);
            this.btnUpper.Name = "btnUpper";
            this.btnUpper.Size = new System.Drawing.Size(75, 38);
            this.btnUpper.TabIndex = 4;
            this.btnUpper.Text = "上へ\r\n(Shift+↑)";
            this.btnUpper.UseVisualStyleBackColor = true;
            this.btnUpper.Click += new System.EventHandler(this.btnUpper_Click);
            this.btnUpper.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnUpper.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btnUpper_PreviewKeyDown);

            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Location = new System.Drawing.Point(3, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(98, 25);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            // 
            // txtEditValue
            // 
            this.txtEditValue.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtEditValue.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtEditValue.Location = new System.Drawing.Point(12, 170);
            this.txtEditValue.MaxByteLength = 16;
            this.txtEditValue.MaxLength = 16;
            this.txtEditValue.Name = "txtEditValue";
            this.txtEditValue.Size = new System.Drawing.Size(183, 20);
            this.txtEditValue.TabIndex = 3;
            this.txtEditValue.Enter += new System.EventHandler(this.txtEditValue__Enter);
            this.txtEditValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEditValue_KeyDown);
            this.txtEditValue.Leave += new System.EventHandler(this.txtEditValue_Leave);
            this.txtEditValue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtMaxByteLengthTextBox_MouseUp);

            // 
            // btnEnd
            // 
            this.btnEnd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnEnd.Location = new System.Drawing.Point(3, 31);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(109, 25);
            this.btnEnd.TabIndex = 7;
            this.btnEnd.Text = "終了(F12)";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            this.btnEnd.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnEnd.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btnEnd_PreviewKeyDown);

            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(3, 58);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(109, 25);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "キャンセル(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btnCancel_PreviewKeyDown);
            this.btnCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);

            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(3, 83);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(109, 25);
            this.btnHelp.TabIndex = 9;
            this.btnHelp.Text = "ヘルプ(F1)";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnHelp.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btnHelp_PreviewKeyDown);
            this.btnHelp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);

            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDelete.Location = new System.Drawing.Point(3, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(109, 25);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "削除(F4)";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btnDelete_PreviewKeyDown);
            this.btnDelete.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);

            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnEnd);
            this.panel1.Location = new System.Drawing.Point(295, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 139);
            this.panel1.TabIndex = 12;

            // 
            // N020
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 200);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblMove);
            this.Controls.Add(this.lblEdit);
            this.Controls.Add(this.btnUpper);
            this.Controls.Add(this.txtEditValue);
            this.Controls.Add(this.lstvComboItem);
            this.Controls.Add(this.btnLower);
            this.Controls.Add(this.lblComboName);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N020Dlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.N020Dlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.N020Dlg_KeyDown);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

		#endregion
	}
}
