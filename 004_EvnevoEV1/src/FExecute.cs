using System.Windows.Forms;

namespace Evnevo.EV1
{
    /// <summary>
    /// 処理中ダイアログ（ダウンロード中の表示）
    /// </summary>
    public partial class FExecute : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">表示するメッセージ</param>
        public FExecute(string message)
        {
            InitializeComponent();
            this.lblMessage.Text = message;
        }
    }
}
