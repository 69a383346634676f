/*
 * Lets the user pick a statement form from a list and set a name, then writes the choice into the
 * shared static state of ADX8Dlg. On load the list gets a default entry at index 0, then one item
 * per row 0 to 20 of ADX8Dlg.lstKUIT, so list index k stands for row k-1. The name box is filled
 * from the current row ADX8Dlg.nUtiwakeID - 1. On OK, setKUIT updates that current row, and the
 * selected index and name are then stored in ADX8Dlg. Keyboard shortcuts and a triple-click
 * select-all handle the rest of the input.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AccOpt8Main.ControlHelper;
using AccOpt8DAL;

namespace AccOpt8Main
{
    /// <summary>
    /// 税務形式の変更
    /// </summary>
    public partial class N030Dlg : Form
    {
        /// <summary>
        /// Caption prefix per lstKUIT row, with 26 slots so CreateCaption can write any index it
        /// accepts; slots of unregistered rows stay empty.
        /// </summary>
        private List<string> lstCaption;

        /// <summary>
        /// クリック数
        /// </summary>
        private int _clicks = 0;
        /// <summary>
        /// タイマー
        /// </summary>
        private Timer _timer = new Timer();
        
        public N030Dlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OKクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Runs first, while the list selection and the name box still hold the input that
            // setKUIT reads.
            setKUIT(); 
            DialogResult = DialogResult.OK;
            // 0 here means the default entry was chosen; any other value is the template row plus
            // one.
            ADX8Dlg.nUtiwakeID_Shonota = lbForm.SelectedIndex;
            ADX8Dlg.strNameTable = txtName.Text;
            
            Close();
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void N030Dlg_Load(object sender, EventArgs e)
        {
            // Must be filled before AddItemToLbForm, because CreateCaption assigns into these
            // slots by row index.
            this.lstCaption = new List<string>();
            for (int i = 0; i < 26; i++)
            {
                this.lstCaption.Add(string.Empty);
            }

            this.AddItemToLbForm();
            // ADX8Dlg.nUtiwakeID is a 1-based row number and must be at least 1; for example, 3
            // reads lstKUIT[2].
            this.txtName.Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;
            // Starts on the default entry, which setKUIT treats as a rename of the current row.
            this.lbForm.SelectedIndex = 0;
            // Focusing the name box raises its Enter event, which selects all of its text.
            this.ActiveControl = this.txtName;
        }

        /// <summary>
        /// The default entry goes first so each caption lands at its row index plus one; rows with
        /// no form still add an empty item and keep that offset.
        /// </summary>
        private void AddItemToLbForm()
        {
            this.lbForm.Items.Add("(デフォルト)");
            for (int i = 0; i < 21; i++)
            {
                this.lbForm.Items.Add(this.CreateCaption(i));
            }
        }

        /// <summary>
        /// Joins the form display text and the statement name with a space, so display A and name B
        /// give "A B". Out-of-range rows and unregistered rows (ID 0) give an empty string. The
        /// prefix and its trailing space are also kept in lstCaption.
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

            this.lstCaption[nRowIdx] = ADX8Dlg.lstKUIT[nRowIdx].KUIT_ZeiFormDisp + " ";
            strResult = this.lstCaption[nRowIdx] + ADX8Dlg.lstKUIT[nRowIdx].KUIT_UtiwakeName;
            return strResult;
        }

        /// <summary>
        /// キー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void N030Dlg_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form before the focused control; F1 and
            // F12 act only with no modifier, Esc only without Shift.
            switch (e.KeyCode)
            {
                case Keys.F1:
                    if (!e.Shift && !e.Control && !e.Alt)
                    {
                        this.btnHelp.PerformClick();
                    }
                    break;
                case Keys.F12:
                    if (!e.Shift && !e.Control && !e.Alt)
                    {
                        this.btnOk.PerformClick();
                    }
                    break;
                case Keys.Enter:
                    if (!e.Alt && !e.Control)
                    {
                        // Shift+Enter jumps back to the name box; plain Enter moves forward
                        // through tab stops and wraps after the last one.
                        if (e.Shift)
                        {
                            this.txtName.Focus();
                        }
                        else
                        {
                            this.SelectNextControl(this.ActiveControl, true, true, true, true);
                        }
                    }
                    break;
                case Keys.Escape:
                    if (!e.Shift)
                    {
                        this.btnEsc.PerformClick();
                    }
                    break;
                // Matches the &N and &L label mnemonics. Outside the name box, N moves focus there
                // and L moves it to the list, and Shift or Ctrl with those letters is swallowed.
                // Inside the name box both letters type normally.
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
            // Deferred with BeginInvoke so the selection is made after the focus change has been
            // handled, not inside the Enter event itself.
            this.BeginInvoke(new MethodInvoker(() => (sender as TextBox).SelectAll()));
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btnEsc_Click(object sender, EventArgs e)
        {
            // Closes without touching ADX8Dlg, so nothing chosen here is kept.
            this.Close();
        }

        /// <summary>
        /// ヘルプ情報を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            Common.LoadHelpFile(this, @"N\N010-22Dlg.htm");
        }

        /// <summary>
        /// 内訳書データ取得処理
        /// </summary>
        /// <param name="objKUITsrc">内訳書データ</param>
        /// <returns>取得データ</returns>
        private KUIT getKUIT(KUIT objKUITsrc)
        {
            // Returns the same object it receives, so setKUIT stores the newly built instance
            // itself.
            KUIT objKUIT = objKUITsrc;
            return objKUIT;
        }

        /// <summary>
        /// 内訳書データ登録処理
        /// </summary>
        /// <returns>処理結果</returns>
        private long setKUIT()
        {
            // List index 0 is the default entry; any other index k names lstKUIT row k-1 as the
            // template to copy from.
            int nUtiwakeID = this.lbForm.SelectedIndex;
            int nZeiformID = 0;

            // Default entry: only the name and print title of the current row change, and all
            // other fields stay as they are.
            if (nUtiwakeID == 0)
            {
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName = this.txtName.Text;
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_PrintTitle = this.txtName.Text;
            }
            else
            {
                // The new record keeps the current row's number as its ID and form number. For
                // example, selecting list item 9 copies fields from row 8, but the record gets ID
                // 4 when nUtiwakeID is 4.
                nZeiformID = ADX8Dlg.nUtiwakeID;
                KUIT objKUIT = new KUIT();
                objKUIT.KUIT_EditID = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_EditID;
                objKUIT.KUIT_TLMT_No = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_TLMT_No;
                objKUIT.KUIT_UtiwakeName = this.txtName.Text;

                objKUIT.KUIT_TotalLine = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_TotalLine;
                objKUIT.KUIT_UtiwakeID = nZeiformID;
                objKUIT.KUIT_ZeiFormDisp = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_ZeiFormDisp;
                objKUIT.KUIT_ZeiFormNo = (short)nZeiformID;
                objKUIT.KUIT_ZeroLineOPT = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_ZeroLineOPT;
                objKUIT.KUIT_STMT_No = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_STMT_No;
                // Fields set to constants reset the row's options instead of carrying them over
                // from the template.
                objKUIT.KUIT_MoneySort = false;
                objKUIT.KUIT_KDAT_No = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_KDAT_No;
                objKUIT.KUIT_Print = false;
                objKUIT.KUIT_AllTotalOPT = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_TotalLine;
                objKUIT.KUIT_TableName = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_TableName;
                objKUIT.KUIT_PrintTitle = this.txtName.Text; //標準印刷見出し名は、内訳書名
                objKUIT.KUIT_DetailName = string.Empty;
                objKUIT.KUIT_MiniTotalOPT = false;
                objKUIT.KUIT_CrlfOPT = 0;
                objKUIT.KUIT_ZeroLineOPT = 1;
                objKUIT.KUIT_SameLineOPT = 0;
                objKUIT.KUIT_RecordNo = 0;
                objKUIT.KUIT_MaxLineCnt = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_MaxLineCnt;
                objKUIT.KUIT_JiveFormName = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_JiveFormName;
                // Replaces the whole current row, so any value of the old record not copied above
                // is dropped.
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1] = this.getKUIT(objKUIT);
            }

            // Always 0; btnOk_Click does not read it.
            return 0;
        }

        /// <summary>
        /// テキストボックスのマウスアップイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Counts clicks that come within 500 ms of each other. Each click stops the timer, and
            // a Tick after a 500 ms pause clears the count, so clicks at 0, 300 and 600 ms reach 3
            // and select all.
            this._timer.Stop();

            // クリック数加算
            this._clicks++;

            // 3回クリックで全選択
            if (this._clicks == 3)
            {
                (sender as MaxByteLengthTextBox).SelectAll();
                // Reset so that a fourth click starts a new sequence; the check below still
                // restarts the timer.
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
    }
}
