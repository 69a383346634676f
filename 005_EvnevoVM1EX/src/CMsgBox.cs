using System.Windows.Forms;

namespace Evnevo.VM1EX
{
    /// <summary>
    /// メッセージボックス表示クラス
    /// </summary>
    public static class CMsgBox
    {
        /// <summary>
        /// メッセージボックスを表示する（オーナー画面のスレッドで表示）
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // 別スレッドからの表示はオーナー画面のスレッドに切り替える
            if (owner is Control ctl && ctl.InvokeRequired)
            {
                return (DialogResult)ctl.Invoke(new System.Func<DialogResult>(() => MessageBox.Show(owner, text, caption, buttons, icon)));
            }
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
