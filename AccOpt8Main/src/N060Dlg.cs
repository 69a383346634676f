using System;
using System.Windows.Forms;

namespace AccOpt8Main
{
    /// <summary>
    /// 印刷（内訳書１件のプレビュー・印刷）
    /// </summary>
    public partial class N060Dlg : Form
    {
        /// <summary>
        /// 印刷クラス（呼出し元が SetFxxTData で明細を渡す）
        /// </summary>
        public OPT8PRT opt8Prt = null;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public N060Dlg()
        {
            InitializeComponent();
            opt8Prt = new OPT8PRT();
        }

        /// <summary>
        /// フォームロード処理
        /// </summary>
        private void N060Dlg_Load(object sender, EventArgs e)
        {
            lblTitle.Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_PrintTitle;
            opt8Prt.AddUtiwake(ADX8Dlg.nUtiwakeID);
            opt8Prt.AddEditID(ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_EditID);
            opt8Prt.SetParam(ADX8Dlg.nUtiwakeID);
            opt8Prt.SetCallback(opt8Prt.PreviewCallback);
        }

        /// <summary>
        /// プレビューボタン押下時の処理
        /// </summary>
        private void btnF7_Click(object sender, EventArgs e)
        {
            opt8Prt.ShowPreview();
        }

        /// <summary>
        /// 印刷ボタン押下時の処理
        /// </summary>
        private void btnF12_Click(object sender, EventArgs e)
        {
            // 帳票の作成のみ（ページ数の取得）
            opt8Prt.ShowPreview(false, false, true);
            opt8Prt.PrintDialogReport();
        }

        /// <summary>
        /// キャンセルボタン押下時の処理
        /// </summary>
        private void btnEsc_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// ヘルプボタン押下時の処理
        /// </summary>
        private void btnF1_Click(object sender, EventArgs e)
        {
            Common.LoadHelpFile(this, Common.N061_HELP);
        }

        /// <summary>
        /// ファンクションキー
        /// </summary>
        private void N060Dlg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt || e.Control || e.Shift)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.F7:
                    btnF7.PerformClick();
                    break;
                case Keys.F12:
                    btnF12.PerformClick();
                    break;
                case Keys.Escape:
                    btnEsc.PerformClick();
                    break;
                case Keys.F1:
                    btnF1.PerformClick();
                    break;
            }
        }

        #region ボタンData
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Common.ButtonPaint(e, (Button)sender);
        }
        #endregion
    }
}
