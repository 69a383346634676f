using System.Windows.Forms;

namespace Evnevo.EV1
{
    /// <summary>
    /// 処理中ダイアログ（ダウンロード中の表示）
    /// 処理を行うスレッドで表示するので、メッセージはタイトルに出し、画面には進行バーだけを描く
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
            this.Text = message;
        }
    }
}
