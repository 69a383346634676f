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
            // 別スレッドからの表示はオーナー画面のスレッドに依頼し、待たずに戻る（DialogResult.None）。
            // 呼び出し元はメッセージ処理のロック中で、オーナー画面のスレッド（画像取得タイマー）も
            // 同じロックを待つことがあるため、同期の Invoke では互いに止まる
            if (owner is Control ctl && ctl.InvokeRequired)
            {
                ctl.BeginInvoke(new System.Func<DialogResult>(() => MessageBox.Show(owner, text, caption, buttons, icon)));
                return DialogResult.None;
            }
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
