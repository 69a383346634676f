/*
 * Lets the user rename the statements held in ADX8Dlg.lstKUIT. Each list item is a per-row prefix,
 * kept in lstCaption, followed by the row's name, and GetUtiwakeName cuts that prefix off to
 * recover the name. Selecting a row copies its name into the text box, and leaving the box writes
 * the edited text back into the selected item, so edits live only in the list until OK. On OK each
 * item whose name differs from its row is confirmed in turn; this updates the name and, on Yes,
 * the print title as well.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AccOpt8Main.ControlHelper;
using AccOpt8DAL;

namespace AccOpt8Main
{
    /// <summary>
    /// タイトル変更
    /// </summary>
    public partial class N031Dlg : Form
    {
        /// <summary>
        /// Prefix of each list item by row, used to cut the name out of the item; it stays empty
        /// for unregistered rows, whose items are empty too.
        /// </summary>
        private List<string> lstCaption;
        /// <summary>
        /// {0} is the stored name, {1} the edited name and {2} a line break.
        /// </summary>
        private const string strFormat = "{0}が{1}に変更されています。{2}印刷タイトルも合わせて変更しますか？";

        /// <summary>
        /// クリック数
        /// </summary>
        private int _clicks = 0;
        /// <summary>
        /// タイマー
        /// </summary>
        private Timer _timer = new Timer();

        public N031Dlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void N031Dlg_Load(object sender, EventArgs e)
        {
            // Filled before the list, because CreateCaption stores prefixes into these slots.
            this.lstCaption = new List<string>();
            for (int i = 0; i < 26; i++)
            {
                this.lstCaption.Add(string.Empty);
            }

            this.AddItemToLbForm();
            // Rows map one to one to list items here, so the 1-based ADX8Dlg.nUtiwakeID must be 1
            // to 26; the resulting selection change fills txtName.
            this.lbForm.SelectedIndex = ADX8Dlg.nUtiwakeID - 1;
            this.ActiveControl = this.txtName;
        }

        private void lbForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips -1, which the list reports when nothing is selected.
            if (this.lbForm.SelectedIndex >= 0 && this.lbForm.SelectedIndex < this.lbForm.Items.Count)
            {
                this.txtName.Text = this.GetUtiwakeName(this.lbForm.SelectedIndex);
            }
        }

        private void AddItemToLbForm()
        {
            // All 26 rows are listed, unregistered ones as empty items, so list index equals row
            // index.
            for (int i = 0; i < 26; i++)
            {
                this.lbForm.Items.Add(this.CreateCaption(i));
            }
        }

        /// <summary>
        /// The prefix is the ID right-aligned to two characters, then a colon, then the form
        /// display text with a trailing space. ID 5 gives " 5 : " followed by the display text, and
        /// ID 12 gives "12 : ".
        /// </summary>
        private string CreateCaption(int nRowIdx)
        {
            string strResult = string.Empty;

            // 不正
            if (nRowIdx < 0 || nRowIdx >= 26)
            {
                return strResult;
            }

            // 未登録
            if (ADX8Dlg.lstKUIT[nRowIdx].KUIT_UtiwakeID == 0)
            {
                return strResult;
            }

            this.lstCaption[nRowIdx] = string.Format("{0} : {1} ",
                                                ADX8Dlg.lstKUIT[nRowIdx].KUIT_UtiwakeID < 10 ?
                                                    " " + ADX8Dlg.lstKUIT[nRowIdx].KUIT_UtiwakeID.ToString()
                                                    : ADX8Dlg.lstKUIT[nRowIdx].KUIT_UtiwakeID.ToString(),
                                                ADX8Dlg.lstKUIT[nRowIdx].KUIT_ZeiFormDisp);
            strResult = this.lstCaption[nRowIdx] + ADX8Dlg.lstKUIT[nRowIdx].KUIT_UtiwakeName;
            return strResult;
        }

        private string GetUtiwakeName(int nRowIdx)
        {
            // Items are always built as prefix plus name, so an item is never shorter than its
            // prefix. For example, prefix " 5 : A " (7 chars) and item " 5 : A Name" (11 chars)
            // give Substring(7, 4) = "Name".
            int captionLength = this.lstCaption[nRowIdx].Length;
            int itemLength = this.lbForm.Items[nRowIdx].ToString().Length;
            string name = this.lbForm.Items[nRowIdx].ToString().Substring(captionLength, itemLength - captionLength);
            return name;
        }

        /// <summary>
        /// The prefix is read while the old item is still selected. The old item sits one below the
        /// inserted one and is removed by that index (whether the selection moves with the insert
        /// differs between runtimes). Reselecting nSelectIdx refills txtName from the new item.
        /// </summary>
        private void InsertTextboxValueToListView()
        {
            int nSelectIdx = this.lbForm.SelectedIndex;
            this.lbForm.Items.Insert(nSelectIdx, this.lstCaption[this.lbForm.SelectedIndex] + this.txtName.Text);
            this.lbForm.Items.RemoveAt(nSelectIdx + 1);
            this.lbForm.SelectedIndex = nSelectIdx;
        }

        /// <summary>
        /// OKクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF12_Click(object sender, EventArgs e)
        {
            // Writes the box's current text into the selected item first, because the loop below
            // reads names only from the list items.
            this.InsertTextboxValueToListView();

            // Compares every row's edited name with the stored one, and each row that differs gets
            // its own Yes/No prompt.
            for (int i = 0; i < this.lbForm.Items.Count; i++)
            {
                string strName = this.GetUtiwakeName(i);
                if (strName != ADX8Dlg.lstKUIT[i].KUIT_UtiwakeName)
                {
                    DialogResult msgResult = MessageBox.Show(
                        string.Format(strFormat, ADX8Dlg.lstKUIT[i].KUIT_UtiwakeName, strName, "\n"),
                        ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    switch (msgResult)
                    {
                        // Yes renames the row and also sets its print title to the new name; No
                        // only renames it.
                        case DialogResult.Yes:
                            ADX8Dlg.lstKUIT[i].KUIT_UtiwakeName = strName;
                            ADX8Dlg.lstKUIT[i].KUIT_PrintTitle = strName;
                            break;
                        case DialogResult.No:
                            ADX8Dlg.lstKUIT[i].KUIT_UtiwakeName = strName;
                            break;
                    }
                }
            }

            // The accepted changes are already stored in ADX8Dlg.lstKUIT when the dialog closes.
            Close();
        }

        /// <summary>
        /// キャンセルクリック
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btnEsc_Click(object sender, EventArgs e)
        {
            // Closes without writing to ADX8Dlg.lstKUIT; edits made so far exist only in the list
            // items.
            this.Close();
        }

        /// <summary>
        /// ヘルプ情報を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF1_Click(object sender, EventArgs e)
        {
            Common.LoadHelpFile(this, @"N\N031Dlg.htm");
        }

        /// <summary>
        /// キー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void N031Dlg_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview routes these keys to the form first. Unlike the other shortcuts, Enter
            // moves to the next tab stop whatever modifiers are held.
            switch (e.KeyCode)
            {
                case Keys.F1:
                    if (!e.Shift && !e.Control && !e.Alt)
                    {
                        this.btnF1.PerformClick();
                    }
                    break;
                case Keys.F12:
                    if (!e.Shift && !e.Control && !e.Alt)
                    {
                        this.btnF12.PerformClick();
                    }
                    break;
                case Keys.Enter:
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    break;
                case Keys.Escape:
                    if (!e.Shift)
                    {
                        this.btnEsc.PerformClick();
                    }
                    break;
                // Matches the &N and &L mnemonics. Outside the name box, N focuses it and L
                // focuses the list, and Shift or Ctrl with them is swallowed. Inside the box both
                // letters type normally.
                case Keys.N:
                    if ((e.Shift || e.Control) && !this.txtName.Focused)
                    {
                        e.SuppressKeyPress = true;
                    }
                    else
                    {
                        this.txtName.Focus();
                    }
                    break;
                case Keys.L:
                    if (!e.Shift && !e.Control && !this.txtName.Focused)
                    {
                        this.lbForm.Focus();
                    }

                    if ((e.Shift || e.Control) && !this.txtName.Focused)
                    {
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// コントロールが文字入力状態になった時に呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtName_Enter(object sender, EventArgs e)
        {
            // BeginInvoke defers the select-all until after the Enter event has been handled.
            this.BeginInvoke(new MethodInvoker(() => (sender as TextBox).SelectAll()));
        }

        /// <summary>
        /// コントロールが文字入力状態から解除された時の呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtName_Leave(object sender, EventArgs e)
        {
            // Stores the edit in the selected row's item so it survives moving to another row.
            this.InsertTextboxValueToListView();
        }

        /// <summary>
        /// ボタン描画処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            // All three buttons share this handler and draw through Common.ButtonPaint.
            Common.ButtonPaint(e, sender as Button);
        }

        /// <summary>
        /// テキストボックスのマウスアップイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Three clicks, each within 500 ms of the previous one, select all the text. After a
            // 500 ms pause the Tick clears the count, so clicks at 0, 400 and 1000 ms leave the
            // count at 1.
            this._timer.Stop();

            // クリック数加算
            this._clicks++;

            // 3回クリックで全選択
            if (this._clicks == 3)
            {
                (sender as MaxByteLengthTextBox).SelectAll();
                this._clicks = 0;
            }

            // 3回クリックしていない時
            if (this._clicks < 3)
            {
                // タイマーを起動
                this._timer.Interval = 500;
                this._timer.Start();
                this._timer.Tick += (s, t) =>
                {
                    this._timer.Stop();
                    this._clicks = 0;
                };
            }
        }
    }
}
