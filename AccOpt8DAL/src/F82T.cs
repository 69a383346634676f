using System.Data;
using static AccOpt8DAL.SqlHelper;

namespace AccOpt8DAL
{
    /// <summary>
    /// 役員給与等の内訳書の付表（F82T：人件費の内訳）の1行とデータアクセス
    /// </summary>
    public class F82T
    {
        /// <summary>データNo</summary>
        public int F82T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F82T_KUIT_UtiwakeID { get; set; }
        /// <summary>区分</summary>
        public byte F82T_Kubun { get; set; }
        /// <summary>総額</summary>
        public decimal F82T_Total { get; set; }
        /// <summary>総額のうち代表者及びその家族分</summary>
        public decimal F82T_TotalIn { get; set; }

        /// <summary>
        /// 内訳の行を区分順に取得
        /// </summary>
        /// <param name="nKDATNo">データNo</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <returns></returns>
        public static DataTable GetF82TData(int nKDATNo, int nUtiwakeID)
        {
            return Select("SELECT * FROM F82T WHERE F82T_KDAT_No = @KDAT_No AND F82T_KUIT_UtiwakeID = @UtiwakeID ORDER BY F82T_Kubun",
                P("@KDAT_No", nKDATNo), P("@UtiwakeID", nUtiwakeID));
        }

        /// <summary>
        /// 1行の登録（行があれば更新）
        /// </summary>
        /// <param name="f82T">行</param>
        /// <param name="bRecExist">行がある</param>
        public static void SetF82T(F82T f82T, bool bRecExist)
        {
            Execute(bRecExist
                ? "UPDATE F82T SET F82T_Total = @Total, F82T_TotalIn = @TotalIn WHERE F82T_KDAT_No = @KDAT_No AND F82T_KUIT_UtiwakeID = @UtiwakeID AND F82T_Kubun = @Kubun"
                : "INSERT INTO F82T (F82T_KDAT_No, F82T_KUIT_UtiwakeID, F82T_Kubun, F82T_Total, F82T_TotalIn) VALUES (@KDAT_No, @UtiwakeID, @Kubun, @Total, @TotalIn)",
                P("@KDAT_No", f82T.F82T_KDAT_No), P("@UtiwakeID", f82T.F82T_KUIT_UtiwakeID), P("@Kubun", f82T.F82T_Kubun),
                P("@Total", f82T.F82T_Total), P("@TotalIn", f82T.F82T_TotalIn));
        }
    }
}
