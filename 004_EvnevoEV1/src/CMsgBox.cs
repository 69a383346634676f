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
        /// 別スレッドからは表示を依頼して待たずに戻る（DialogResult.None）。呼び出し元はメッセージ処理の
        /// ロック中で、親ウィンドウのスレッドも同じロックを待つことがあるため、同期で待つと互いに止まる。
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (owner is Control ctl && ctl.InvokeRequired)
            {
                ctl.BeginInvoke(new System.Func<DialogResult>(() => Show(owner, text, caption, buttons, icon)));
                return DialogResult.None;
            }
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
