using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AccOpt8Main
{
    public partial class N013Dlg : Form
    {
        List<F82T> lstF82TData = null;
        /// <summary>
        /// Four rows, 区分 1 to 4: 役員報酬手当, 従業員給料手当, 従業員賃金手当 and 計.
        /// </summary>
        int nListSize = 4;

        public N013Dlg()
        {
            InitializeComponent();
        }

        private void N013Dlg_Load(object sender, EventArgs e)
        {
            InitInput();
            GetF82T();
        }

        private void InitInput()
        {
            // Fourteen characters is the limit CheckInputData enforces: "99,999,999,999".
            foreach (CurrencyTextBox txtNumber in GetNumberBoxes())
            {
                txtNumber.MaxLength = 14;
            }
        }

        /// <summary>
        /// The amount boxes in row order, 総額 then 代表者及びその家族分 for each 区分; the last two
        /// are the 計 row.
        /// </summary>
        private CurrencyTextBox[] GetNumberBoxes()
        {
            return new[] { txtNumber_0, txtNumber_1, txtNumber_2, txtNumber_3, txtNumber_4, txtNumber_5, txtNumber_6, txtNumber_7 };
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // On a failed check nothing is saved and the dialog stays open.
            if (!CheckInputData())
            {
                return;
            }

            SetF82T();
            this.Close();
        }

        private void GetF82T()
        {
            CurrencyTextBox[] txtNumbers = GetNumberBoxes();

            InitListData();

            // Rows come back in 区分 order; row i fills the boxes 2i (総額) and 2i+1 (代表者分).
            for (int i = 0; i < lstF82TData.Count && i < nListSize; i++)
            {
                txtNumbers[i * 2].Text = lstF82TData[i].F82T_Total.ToString();
                txtNumbers[i * 2 + 1].Text = lstF82TData[i].F82T_TotalIn.ToString();
            }
        }

        // 元となるLISTからデータをコピーする。
        private void InitListData()
        {
            lstF82TData = F82T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
        }

        // 入力値を元となるLISTへセットするメソッド。
        private void SetF82T()
        {
            CurrencyTextBox[] txtNumbers = GetNumberBoxes();

            InitListData();

            for (int i = 0; i < nListSize; i++)
            {
                // A stored row of this 区分 is updated; a missing one is inserted.
                bool bRecExist = i < lstF82TData.Count;
                F82T objF82T = bRecExist ? lstF82TData[i] : new F82T();

                objF82T.F82T_KDAT_No = ADX8Dlg.nKDATNo;
                objF82T.F82T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID;
                objF82T.F82T_Kubun = (byte)(i + 1);
                // decimal.Parse accepts the separators and minus sign of N0 text, e.g. "-1,234".
                objF82T.F82T_Total = decimal.Parse(txtNumbers[i * 2].Text);
                objF82T.F82T_TotalIn = decimal.Parse(txtNumbers[i * 2 + 1].Text);

                F82T_BLL.UpdateF82T(objF82T, bRecExist);
            }
        }

        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any '-' in the amount turns it red; otherwise it is black.
            if ((sender as CurrencyTextBox).Text.Contains("-"))
            {
                (sender as CurrencyTextBox).ForeColor = Color.Red;
            }
            else
            {
                (sender as CurrencyTextBox).ForeColor = Color.Black;
            }

            // 計 is the sum of the three rows above it, column by column.
            if (sender != txtNumber_6 && sender != txtNumber_7)
            {
                txtNumber_6.Text = string.Format("{0:N0}", SumColumn(0));
                txtNumber_7.Text = string.Format("{0:N0}", SumColumn(1));
            }
        }

        /// <summary>
        /// 列(0:総額 1:代表者及びその家族分)の３区分の合計
        /// </summary>
        private decimal SumColumn(int nCol)
        {
            decimal nSum = 0;
            decimal nValue;
            CurrencyTextBox[] txtNumbers = GetNumberBoxes();

            for (int i = 0; i < nListSize - 1; i++)
            {
                // A box still being typed into may not parse yet; it counts as zero.
                if (decimal.TryParse(txtNumbers[i * 2 + nCol].Text, out nValue))
                {
                    nSum += nValue;
                }
            }
            return nSum;
        }

        // 入力値のチェック＆エラーを表示する＆フォーカスを当てるメソッド
        private bool CheckInputData()
        {
            foreach (CurrencyTextBox txtNumber in GetNumberBoxes())
            {
                // Separators and the sign count: "99,999,999,999" is exactly fourteen characters.
                if (txtNumber.Text.Length > 14)
                {
                    MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    if (!txtNumber.Enabled)
                    {
                        // A 計 too long to store is corrected in the rows it adds up.
                        txtNumber_0.Focus();
                        return false;
                    }
                    txtNumber.Text = "0";
                    txtNumber.Focus();
                    txtNumber.SelectAll();
                    return false;
                }
            }

            return true;
        }

        private void N013Dlg_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                    btnOk.PerformClick();
                    break;
                case Keys.Escape:
                    this.CmdButton_1.PerformClick();
                    break;
                case Keys.Return:
                    e.SuppressKeyPress = true;

                    // Panels, labels and the disabled 計 boxes are skipped, so Enter lands only on
                    // inputs and buttons.
                    Control nextControl = this.GetNextControl(this.ActiveControl, true);
                    while (nextControl != null && (nextControl is Panel || nextControl is Label || !nextControl.Enabled))
                    {
                        nextControl = this.GetNextControl(nextControl, true);
                    }
                    if (nextControl != null)
                    {
                        nextControl.Focus();
                    }
                    break;
            }
        }

        /// <summary>
        /// Closes without saving.
        /// </summary>
        private void CmdButton_1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            // Posted so the select-all survives the click or focus change that would otherwise
            // place the caret.
            BeginInvoke(new MethodInvoker(() => {
                (sender as CurrencyTextBox).SelectAll();
            }));
        }

        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Common.ButtonPaint(e, sender as Button);
        }
    }
}
