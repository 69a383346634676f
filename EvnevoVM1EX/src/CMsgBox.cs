using System.Windows.Forms;

namespace Evnevo.VM1EX
{
    /// <summary>
    /// メッセージボックス表示クラス
    /// </summary>
    public static class CMsgBox
    {
        /// <summary>
        /// メッセージボックスを表示する（呼び出し元のスレッドで表示）
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // 別スレッドからはオーナーを付けずにそのスレッドで表示し、閉じるまで待つ。
            // 呼び出し元はメッセージ処理のロック中で、オーナー画面のスレッド（画像取得タイマー）も
            // 同じロックを待つことがあるため、オーナー画面のスレッドには依頼しない
            if (owner is Control ctl && ctl.InvokeRequired)
            {
                return MessageBox.Show(text, caption, buttons, icon);
            }
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
