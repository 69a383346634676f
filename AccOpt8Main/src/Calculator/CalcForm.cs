using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Common.Calculator
{
    /// <summary>
    /// 電卓（Shift+F8）。確定（Enter）で計算結果を strCalcResult に入れて OK を返す
    /// </summary>
    public class CalcForm : Form
    {
        /// <summary>
        /// 初期表示する値（bCheckInput が true のとき使う）
        /// </summary>
        public string strCalcInput = "0";

        /// <summary>
        /// true：strCalcInput を初期値にする
        /// </summary>
        public bool bCheckInput = false;

        /// <summary>
        /// 計算結果（桁区切りなし）
        /// </summary>
        public string strCalcResult = "0";

        private TextBox txtDisplay;

        /// <summary>
        /// 演算子の左側の値
        /// </summary>
        private decimal nLeftValue = 0;

        /// <summary>
        /// 入力待ちの演算子（'\0' はなし）
        /// </summary>
        private char chOperator = '\0';

        /// <summary>
        /// true：次の数字入力で表示を置き換える
        /// </summary>
        private bool bNewEntry = true;

        /// <summary>
        /// ボタンの並び（表示文字、押したときの入力キー）
        /// </summary>
        private static readonly string[,] strKeys =
        {
            { "C", "C" }, { "CE", "E" }, { "←", "\b" }, { "÷", "/" },
            { "7", "7" }, { "8", "8" }, { "9", "9" }, { "×", "*" },
            { "4", "4" }, { "5", "5" }, { "6", "6" }, { "－", "-" },
            { "1", "1" }, { "2", "2" }, { "3", "3" }, { "＋", "+" },
            { "0", "0" }, { "00", "00" }, { ".", "." }, { "＝", "=" }
        };

        public CalcForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtDisplay = new TextBox();
            this.SuspendLayout();
            // 
            // txtDisplay
            // 
            this.txtDisplay.Location = new Point(8, 8);
            this.txtDisplay.Name = "txtDisplay";
            this.txtDisplay.ReadOnly = true;
            this.txtDisplay.Size = new Size(196, 19);
            this.txtDisplay.TabStop = false;
            this.txtDisplay.TextAlign = HorizontalAlignment.Right;
            this.Controls.Add(this.txtDisplay);
            for (int i = 0; i < strKeys.GetLength(0); i++)
            {
                Button btn = new Button();
                btn.Location = new Point(8 + (i % 4) * 50, 34 + (i / 4) * 30);
                btn.Name = "btnKey" + i;
                btn.Size = new Size(46, 26);
                btn.TabStop = false;
                btn.Tag = strKeys[i, 1];
                btn.Text = strKeys[i, 0];
                btn.Click += new EventHandler(this.btnKey_Click);
                this.Controls.Add(btn);
            }
            Button btnOk = new Button();
            btnOk.Location = new Point(8, 186);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(96, 26);
            btnOk.Text = "確定(Enter)";
            btnOk.Click += new EventHandler(this.btnOk_Click);
            this.Controls.Add(btnOk);
            Button btnCancel = new Button();
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(108, 186);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(96, 26);
            btnCancel.Text = "キャンセル(Esc)";
            this.Controls.Add(btnCancel);
            // 
            // CalcForm
            // 
            this.AcceptButton = btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(212, 220);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalcForm";
            this.ShowInTaskbar = false;
            this.Text = "電卓";
            this.Load += new EventHandler(this.CalcForm_Load);
            this.KeyPress += new KeyPressEventHandler(this.CalcForm_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// フォームロード：呼び出し元の値を初期表示する
        /// </summary>
        private void CalcForm_Load(object sender, EventArgs e)
        {
            decimal nValue;
            if (this.bCheckInput && decimal.TryParse(this.strCalcInput, NumberStyles.Number, CultureInfo.InvariantCulture, out nValue))
            {
                this.txtDisplay.Text = FormatValue(nValue);
            }
            else
            {
                this.txtDisplay.Text = "0";
            }
            this.bNewEntry = true;
            this.ActiveControl = this.txtDisplay;
        }

        private void btnKey_Click(object sender, EventArgs e)
        {
            this.InputKey((string)((Button)sender).Tag);
            // Enter が押したボタンではなく確定に働くよう、フォーカスを表示欄に戻す
            this.txtDisplay.Focus();
        }

        /// <summary>
        /// キーボードの数字・演算子・BackSpace を電卓のキーとして受け付ける
        /// </summary>
        private void CalcForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ("0123456789.+-*/=\b".IndexOf(e.KeyChar) >= 0)
            {
                this.InputKey(e.KeyChar.ToString());
                e.Handled = true;
            }
        }

        /// <summary>
        /// 確定：計算途中の式を計算して結果を返す
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.InputKey("=");
            this.strCalcResult = this.txtDisplay.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// １キー分の入力を処理する
        /// </summary>
        private void InputKey(string strKey)
        {
            switch (strKey)
            {
                case "C":
                    this.nLeftValue = 0;
                    this.chOperator = '\0';
                    this.txtDisplay.Text = "0";
                    this.bNewEntry = true;
                    break;
                case "E":
                    this.txtDisplay.Text = "0";
                    this.bNewEntry = true;
                    break;
                case "\b":
                    if (!this.bNewEntry)
                    {
                        string strText = this.txtDisplay.Text.Substring(0, this.txtDisplay.Text.Length - 1);
                        this.txtDisplay.Text = (strText == string.Empty || strText == "-") ? "0" : strText;
                    }
                    break;
                case "+":
                case "-":
                case "*":
                case "/":
                case "=":
                    // 入力待ちの演算子があれば先に計算する（左から順に計算）
                    decimal nValue = this.GetDisplayValue();
                    if (this.chOperator != '\0' && !this.bNewEntry)
                    {
                        nValue = this.Calculate(this.nLeftValue, this.chOperator, nValue);
                        this.txtDisplay.Text = FormatValue(nValue);
                    }
                    this.nLeftValue = nValue;
                    this.chOperator = strKey == "=" ? '\0' : strKey[0];
                    this.bNewEntry = true;
                    break;
                default:
                    // 数字と小数点
                    if (this.bNewEntry)
                    {
                        this.txtDisplay.Text = strKey == "." ? "0." : (strKey == "00" ? "0" : strKey);
                        this.bNewEntry = false;
                    }
                    else if (strKey != "." || this.txtDisplay.Text.IndexOf('.') < 0)
                    {
                        this.txtDisplay.Text = this.txtDisplay.Text == "0" && strKey != "." ? strKey.TrimStart('0').PadLeft(1, '0') : this.txtDisplay.Text + strKey;
                    }
                    break;
            }
        }

        private decimal GetDisplayValue()
        {
            return decimal.Parse(this.txtDisplay.Text, NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 四則演算。０除算と桁あふれは左側の値のままとする
        /// </summary>
        private decimal Calculate(decimal nLeft, char chOpe, decimal nRight)
        {
            try
            {
                switch (chOpe)
                {
                    case '+':
                        return nLeft + nRight;
                    case '-':
                        return nLeft - nRight;
                    case '*':
                        return nLeft * nRight;
                    default:
                        return nRight == 0 ? nLeft : nLeft / nRight;
                }
            }
            catch (OverflowException)
            {
                return nLeft;
            }
        }

        /// <summary>
        /// 表示用の文字列（小数点以下は１０桁まで、末尾の０は表示しない）
        /// </summary>
        private static string FormatValue(decimal nValue)
        {
            return nValue.ToString("0.##########", CultureInfo.InvariantCulture);
        }
    }
}
