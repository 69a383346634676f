using System.Data;
using static AccOpt8DAL.SqlHelper;

namespace AccOpt8DAL
{
    /// <summary>
    /// 並び順設定（STMT）の1行
    /// </summary>
    public class STMT
    {
        /// <summary>編集No</summary>
        public int STMT_KUIT_EditID { get; set; }
        /// <summary>並び順No</summary>
        public short STMT_SortNo { get; set; }
        /// <summary>並び順名</summary>
        public string STMT_SortTitle { get; set; }
        /// <summary>並び替える項目No（カンマ区切り、0:なし）</summary>
        public string STMT_FieldNo { get; set; }
        /// <summary>現在の項目</summary>
        public bool STMT_CurFieldBit { get; set; }
    }

    /// <summary>
    /// 並び順設定（STMT）のデータアクセス
    /// </summary>
    public class STMT_DAL
    {
        /// <summary>
        /// 編集Noの並び順設定を並び順No順に取得
        /// </summary>
        /// <param name="nEditID">編集No</param>
        /// <returns></returns>
        public static DataTable DetailSTMT_DAL(int nEditID)
        {
            return Select("SELECT * FROM STMT WHERE STMT_KUIT_EditID = @EditID ORDER BY STMT_SortNo", P("@EditID", nEditID));
        }

        /// <summary>
        /// 編集No・並び順Noの並び順設定を取得
        /// </summary>
        /// <param name="nEditID">編集No</param>
        /// <param name="nSortNo">並び順No</param>
        /// <returns></returns>
        public static DataTable DetailSTMT_DALBySortNo(int nEditID, int nSortNo)
        {
            return Select("SELECT * FROM STMT WHERE STMT_KUIT_EditID = @EditID AND STMT_SortNo = @SortNo", P("@EditID", nEditID), P("@SortNo", nSortNo));
        }
    }
}
