/*
 * Lets the user choose how to set up data when none is registered, and reports the choice in the
 * static ADX8Dlg.nN090Proc rather than in a DialogResult. Load first disables options whose source
 * is absent, then sets the value to 4. Buttons 0 to 3 each overwrite it with their own number and
 * close, so the caller reads it after the dialog shuts.
 */
using System;
using System.Windows.Forms;

namespace AccOpt8Main
{
    /// <summary>
    /// 勘定科目内訳書データの入力方法を選択するダイアログ
    /// </summary>
    public partial class N090Dlg : Form
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public N090Dlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード処理
        /// </summary>
        private void N090Dlg_Load(object sender, EventArgs e)
        {
            // Copying the previous year is disabled when ADX8Dlg.nN090PrevDatNo is 0.
            if (ADX8Dlg.nN090PrevDatNo == 0)
            {
                SelectButton_1.Enabled = false;
            }

            // With KDAT_No above 0 the copy button needs a count of at least 2, otherwise at least
            // 1; a count of 1 disables it here but not in the else branch.
            if (ADX8Dlg.DB.KDAT_No > 0)
            {
                if (ADX8Dlg.nN090DatCnt <= 1)
                {
                    SelectButton_2.Enabled = false;
                }
            }
            else
            {
                if (ADX8Dlg.nN090DatCnt <= 0)
                {
                    SelectButton_2.Enabled = false;
                }
            }

            // Closing by Cancel or the title bar leaves this 4.
            ADX8Dlg.nN090Proc = 4;
        }

        /// <summary>
        /// 新規作成ボタン押下時の処理
        /// </summary>
        private void SelectButton_0_Click(object sender, EventArgs e)
        {
            ADX8Dlg.nN090Proc = 0;
            Close();
        }

        /// <summary>
        /// キャンセルボタン押下時の処理
        /// </summary>
        private void SelectButton_4_Click(object sender, EventArgs e)
        {
            // nN090Proc keeps the 4 set in Load.
            Close();
        }

        /// <summary>
        /// インポートボタン押下時
        /// </summary>
        private void SelectButton_3_Click(object sender, EventArgs e)
        {
            ADX8Dlg.nN090Proc = 3;
            Close();
        }

        /// <summary>
        /// 前年度データボタン押下時
        /// </summary>
        private void SelectButton_1_Click(object sender, EventArgs e)
        {
            ADX8Dlg.nN090Proc = 1;
            Close();
        }

        /// <summary>
        /// 別会社ボタン押下時
        /// </summary>
        private void SelectButton_2_Click(object sender, EventArgs e)
        {
            ADX8Dlg.nN090Proc = 2;
            Close();
        }

        #region ボタンData
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Common.ButtonPaint(e, (Button)sender);        }
        #endregion
    }
}
