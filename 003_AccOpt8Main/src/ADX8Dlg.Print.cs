using System;

namespace AccOpt8Main
{
    /// <summary>
    /// メイン画面タブ２の印刷処理（書式設定・プレビュー・印刷・EXCEL出力）。
    /// 印刷処理（OPT8PRT）がそろうまでの場所で、印刷の担当がこのファイルを置き換える。
    /// </summary>
    public partial class ADX8Dlg
    {
        /// <summary>
        /// 書式設定(F6)
        /// </summary>
        private void CmnButton2_0_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// プレビュー(F7)
        /// </summary>
        private void CmnButton2_1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 印刷(F12)
        /// </summary>
        private void CmnButton2_2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// EXCEL出力(F11)
        /// </summary>
        private void CmnButton2_4_Click(object sender, EventArgs e)
        {
        }
    }
}
