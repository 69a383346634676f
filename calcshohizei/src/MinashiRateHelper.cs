/*
 * Supplies the deemed purchase rates for business categories one to six, and small wrappers that
 * pass an amount and one of those rates to
 * CalcDecimalUtil.AkakeruKakkoBwaruCKaakotojiWithRoundDown. Each per-category method fixes one
 * rate constant. Both rate tables are built from the same constants when the class is first used,
 * so their order follows the constants.
 */
using System.Linq;

namespace calcshohizei
{
    /// <summary>NoナビI_V15以降で計算仕様の違いで一番大きいのが10EI。しかも第六種事業が追加されそうなのでロジックを整理しないと闇深い。</summary>
    public static class MinashiRateHelper
    {
        #region 見做率
        #region 見做率を使う術
        /// <summary>軽減売上割合方式の見做仕入率専用逆算用</summary>
        internal static decimal CalcGensokuMinashiRate(decimal kin1, decimal kin2, decimal kin3)
        {
            //四捨五入しない
            return CalcDecimalUtil.AkakeruKakkoBwaruCKaakotojiWithRoundDown(kin2, kin1, kin3);
        }
        /// <summary>
        /// Passes the amount, the whole-number rate and 100 as the helper's three arguments; for
        /// example, CalcMinashiRateJigyo2(1000) hands over 1000, 80 and 100.
        /// </summary>
        internal static decimal CalcMinashiRate(decimal kin, int rate) { return CalcDecimalUtil.AkakeruKakkoBwaruCKaakotojiWithRoundDown(kin, rate, 100); }
        #endregion
        #region 見做率を求める術
        internal static decimal CalcMinashiRateJigyo1(decimal kin) { return CalcMinashiRate(kin, MINASI_JIGYOBUNRUI1); }
        internal static decimal CalcMinashiRateJigyo2(decimal kin) { return CalcMinashiRate(kin, MINASI_JIGYOBUNRUI2); }
        internal static decimal CalcMinashiRateJigyo3(decimal kin) { return CalcMinashiRate(kin, MINASI_JIGYOBUNRUI3); }
        internal static decimal CalcMinashiRateJigyo4(decimal kin) { return CalcMinashiRate(kin, MINASI_JIGYOBUNRUI4); }
        internal static decimal CalcMinashiRateJigyo5(decimal kin) { return CalcMinashiRate(kin, MINASI_JIGYOBUNRUI5); }
        internal static decimal CalcMinashiRateJigyo6(decimal kin) { return CalcMinashiRate(kin, MINASI_JIGYOBUNRUI6); }
        #endregion

        #region 事業区分
        // ※ 事業は第1種から第6種まで。
        internal static readonly int MINASI_JIGYOBUNRUI1 = 90;
        internal static readonly int MINASI_JIGYOBUNRUI2 = 80;
        internal static readonly int MINASI_JIGYOBUNRUI3 = 70;
        internal static readonly int MINASI_JIGYOBUNRUI4 = 60;
        internal static readonly int MINASI_JIGYOBUNRUI5 = 50;
        /// <summary>
        /// Static readonly fields initialise in textual order, so these constants must stay above
        /// the two tables; moved below them, the tables would fill with zeros. The table without
        /// category six keeps leading rates above 40 and stops at the first that is not, giving 90,
        /// 80, 70, 60, 50, so it depends on the rates staying in descending order.
        /// </summary>
        internal static readonly int MINASI_JIGYOBUNRUI6 = 40;
        #endregion
        /// <summary>第6種事業追加後の見做率テーブル</summary>
        public static readonly int[] MinashiRateTable = (new[] {
            MINASI_JIGYOBUNRUI1,
            MINASI_JIGYOBUNRUI2,
            MINASI_JIGYOBUNRUI3,
            MINASI_JIGYOBUNRUI4,
            MINASI_JIGYOBUNRUI5,
            MINASI_JIGYOBUNRUI6,
        });
        /// <summary>第6種事業追加前の見做率テーブル</summary>
        public static readonly int[] MinashiRateTableBeforeJigyo6 = MinashiRateTable.TakeWhile(r => r > MINASI_JIGYOBUNRUI6).ToArray();
        #endregion
    }
}
