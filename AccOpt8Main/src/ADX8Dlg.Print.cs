using System;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ADXControl;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    /// <summary>
    /// メイン画面タブ２の印刷処理（書式設定・プレビュー・印刷・EXCEL出力）
    /// </summary>
    public partial class ADX8Dlg
    {
        /// <summary>印刷中の内訳書（プレビューのボタンから使う）</summary>
        private OPT8PRT opt8Prt;

        /// <summary>
        /// 書式設定(F6)：グリッドの印刷オプションを登録する
        /// </summary>
        private void CmnButton2_0_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in grdPrint.Rows)
            {
                if (row.Tag != objHyosi)
                {
                    KUIT_BLL.UpdateKUIT((KUIT)row.Tag);
                }
            }
        }

        /// <summary>
        /// プレビュー(F7)：選択した内訳書を一括でプレビューする
        /// </summary>
        private void CmnButton2_1_Click(object sender, EventArgs e)
        {
            CreatePrint();
            opt8Prt.ModifyAllReport(1, ADX8Dlg_Define.ACCOPT8_MAXFORMNO + 1);
            opt8Prt.ShowPreview();
        }

        /// <summary>
        /// 印刷(F12)：選択した内訳書を一括で印刷する
        /// </summary>
        private void CmnButton2_2_Click(object sender, EventArgs e)
        {
            CreatePrint();
            opt8Prt.ModifyAllReport(1, ADX8Dlg_Define.ACCOPT8_MAXFORMNO + 1);
            opt8Prt.PrintDialogReport();
        }

        /// <summary>
        /// EXCEL出力(F11)
        /// </summary>
        private void CmnButton2_4_Click(object sender, EventArgs e)
        {
            CreatePrint();
            opt8Prt.SetType(OPT8PRT.ETypePrint.ETypeExcel);
            new P020Dlg(opt8Prt).ShowDialog(this);
        }

        /// <summary>
        /// 一括印刷（内訳書ID 99）の印刷クラスに、印刷する内訳書をグリッドの順に渡す
        /// </summary>
        private void CreatePrint()
        {
            opt8Prt = new OPT8PRT();
            opt8Prt.SetUtiwake(ADX8Dlg_Define.UTIWAKEID_HYOSI);
            opt8Prt.SetHyosi(objHyosi.KUIT_Print);
            foreach (DataGridViewRow row in grdPrint.Rows)
            {
                int nIndex = lstKUIT.IndexOf((KUIT)row.Tag);
                if (nIndex >= 0 && lstKUIT[nIndex].KUIT_Print)
                {
                    opt8Prt.AddUtiwake(nIndex + 1);
                    opt8Prt.AddEditID(lstKUIT[nIndex].KUIT_EditID);
                }
            }
            opt8Prt.SetCallback(opt8Prt.PreviewCallback);
        }
    }
}
