using System;

namespace AccOpt8Main
{
    /// <summary>
    /// メイン画面タブ３のデータ管理と、N090Dlg のコピー・インポート。
    /// データ管理の処理（OPT8FILE の各画面）がそろうまでの場所で、データ管理の担当がこのファイルを置き換える。
    /// </summary>
    public partial class ADX8Dlg
    {
        /// <summary>
        /// データ一覧をツリーに表示する
        /// </summary>
        private void ShowDataList()
        {
        }

        /// <summary>
        /// データ管理のボタン（Tag は OPT8FILE.FuncNO）
        /// </summary>
        private void FileButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// N090Dlg で選んだコピー・インポートでデータを作成する
        /// </summary>
        /// <param name="nProc">Common.N090_CopyPrev / N090_Copy / N090_Import</param>
        /// <returns>true：データを作成した</returns>
        private bool N090FileProc(int nProc)
        {
            return false;
        }
    }
}
