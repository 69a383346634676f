using System;
using System.Windows.Forms;

namespace AccOpt8Main.ADXControl
{
    /// <summary>
    /// 文字区切値の区切り文字・囲み文字の指定
    /// </summary>
    public partial class P021Dlg : Form
    {
        #region " Public 宣言 "
        public DialogResult dlgResult = DialogResult.Cancel;
        public string MyKugiriChar = string.Empty;      // 区切り文字
        public string MyKakomiChar = string.Empty;      // 囲み文字
        #endregion

        public P021Dlg()
        {
            InitializeComponent();
        }

        #region "コントロールイベント処理メソッド"
        private void CmdButton_0_Click(object sender, EventArgs e)
        {
            MyKugiriChar = txtKugiri.Text;
            MyKakomiChar = txtKakomi.Text;
            dlgResult = DialogResult.OK;
            Close();
        }

        private void CmdButton_1_Click(object sender, EventArgs e)
        {
            dlgResult = DialogResult.Cancel;
            Close();
        }

        private void P021Dlg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt || e.Control || e.Shift)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.F12:
                    CmdButton_0.PerformClick();
                    break;
                case Keys.Escape:
                    CmdButton_1.PerformClick();
                    break;
            }
        }

        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Common.ButtonPaint(e, (Button)sender);
        }
        #endregion
    }
}
