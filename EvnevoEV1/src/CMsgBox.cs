using System.Windows.Forms;

namespace Evnevo.EV1
{
    /// <summary>
    /// [共通] メッセージボックス
    /// </summary>
    public static class CMsgBox
    {
        /// <summary>
        /// メッセージボックス表示（呼び出し元のスレッドで表示し、閉じるまで待つ）
        /// 別スレッドからは親ウィンドウを付けずにそのスレッドで表示する。呼び出し元はメッセージ処理の
        /// ロック中で、親ウィンドウのスレッドも同じロックを待つことがあるため、親ウィンドウのスレッドには依頼しない。
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (owner is Control ctl && ctl.InvokeRequired)
            {
                return MessageBox.Show(text, caption, buttons, icon);
            }
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
