using System.Drawing;
using System.Windows.Forms;

namespace Evnevo.VM1EX
{
    /// <summary>
    /// 処理中ダイアログ
    /// </summary>
    public class FExecute : Form
    {
        private Label lblMessage;

        public FExecute(string message)
        {
            lblMessage = new Label();
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            lblMessage.Text = message;
            Controls.Add(lblMessage);

            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 80);
            Text = "証憑ビューワー";
        }
    }
}
