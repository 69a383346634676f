using System;
using System.Windows.Forms;

namespace AccOpt8Main
{
    /// <summary>
    /// メイン画面タブ３のデータ管理と、N090Dlg のコピー・インポート（OPT8FILE の各画面）。
    /// </summary>
    public partial class ADX8Dlg
    {
        /// <summary>データ一覧・データのコピー・削除・エクスポート・インポート</summary>
        private OPT8FILE FILEOBJ = new OPT8FILE();

        /// <summary>
        /// データ一覧をツリーに表示し、現在のデータを選択する
        /// </summary>
        private void ShowDataList()
        {
            string strPrevKey = string.Empty;
            // 一覧の表示は各画面の表示（FormShow の機能）によらず同じにする
            OPT8FILE objList = new OPT8FILE();
            OPT8FILE.FILEKDAT = new AccOpt8DAL.KDAT { KDAT_No = nKDATNo };
            tvData.Nodes.Clear();
            objList.MakeDataList(tvData, ref strPrevKey);
            tvData.ExpandAll();
            tvData.SelectedNode = objList.FindNodeChild(tvData, objList.kKdatKey);
        }

        /// <summary>
        /// データ管理のボタン（Tag は OPT8FILE.FuncNO）
        /// </summary>
        private void FileButton_Click(object sender, EventArgs e)
        {
            FILEOBJ.FormShow((int)((Button)sender).Tag, ADX, ENV, DB);
            // 現在のデータが削除された時は終了する
            if (DB.KDAT_No == 0)
            {
                Common.ErrMessage(Common.ERR_LAN_CURDATANONE, strPROGRNAME);
                Close();
                return;
            }
            // コピー・インポートで変わった内訳書の定義を読み直す
            LoadKUIT();
            SetSelectButtons();
            SetPrintGrid();
            ShowDataList();
        }

        /// <summary>
        /// N090Dlg で選んだコピー・インポートでデータを作成する
        /// </summary>
        /// <param name="nProc">Common.N090_CopyPrev / N090_Copy / N090_Import</param>
        /// <returns>true：データを作成した</returns>
        private bool N090FileProc(int nProc)
        {
            long lRet;
            // 新規データ（ホストで開いているデータ）として画面を開く
            DB.KDAT_DATT_ID = ADX.DatDataIDStr;
            FILEOBJ.ProcStatus(2);
            lRet = FILEOBJ.FormShow((int)(nProc == Common.N090_Import ? OPT8FILE.FuncNO.F_fileimport : OPT8FILE.FuncNO.F_filecopy), ADX, ENV, DB);
            FILEOBJ.ProcStatus(0);
            return lRet == 0;
        }
    }
}
