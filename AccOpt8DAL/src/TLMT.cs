using System.Data;
using static AccOpt8DAL.SqlHelper;

namespace AccOpt8DAL
{
    /// <summary>
    /// 小計設定（TLMT）の1行
    /// </summary>
    public class TLMT
    {
        /// <summary>編集No</summary>
        public int TLMT_KUIT_EditID { get; set; }
        /// <summary>小計No</summary>
        public short TLMT_No { get; set; }
        /// <summary>小計名</summary>
        public string TLMT_ListName { get; set; }
        /// <summary>小計の項目No（カンマ区切り）</summary>
        public string TLMT_FieldNo { get; set; }
    }

    /// <summary>
    /// 小計設定（TLMT）のデータアクセス
    /// </summary>
    public class TLMT_DAL
    {
        /// <summary>
        /// 小計設定を取得（小計No 0 の時は編集Noの全件を小計No順に）
        /// </summary>
        /// <param name="nEditID">編集No</param>
        /// <param name="nTLMT_No">小計No</param>
        /// <returns></returns>
        public static DataTable GetTLMTInfoByTLMT_No(int nEditID, int nTLMT_No)
        {
            return Select("SELECT * FROM TLMT WHERE TLMT_KUIT_EditID = @EditID AND (@No = 0 OR TLMT_No = @No) ORDER BY TLMT_No",
                P("@EditID", nEditID), P("@No", nTLMT_No));
        }
    }
}
