using System.Windows.Forms;

namespace Evnevo.EV1
{
    /// <summary>
    /// [共通] メッセージボックス
    /// </summary>
    public static class CMsgBox
    {
        /// <summary>
        /// メッセージボックス表示（親ウィンドウのスレッドで表示する）
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (owner is Control ctl && ctl.InvokeRequired)
            {
                return (DialogResult)ctl.Invoke(new System.Func<DialogResult>(() => Show(owner, text, caption, buttons, icon)));
            }
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
