/*
 * Reads the per-rate, per-category amounts held on a SZeiCondInfo and either tests them or adds
 * them up; the methods assign nothing back to the object and use no state of the class.
 * IsMotoAtaiZeroForTumiage picks one rate through the S_SIWAKE.TaxRate enum and one of six
 * JigyoKbnValue categories, then reports whether any of that slot's five amounts is nonzero.
 * GetSaleAmount1, GetSaleAmount2 and GetHenkanAmount1 take an int rate code instead (3 = 10%, 4 =
 * reduced 8%, 2 = 8%, 1 = 5%, 0 = 3%, per the branch comments) and add up all six categories for
 * that rate. All four are static and independent of each other, so they can be called in any
 * order.
 */
using calcshohizei.DataAccess;

/// <summary>
/// Class SZEIシンコク.
/// </summary>
namespace calcshohizei.SZEI2310
{
    /// <summary>
    /// クラス SZEIシンコク が SZEIシンコクベース から継承します.
    /// </summary>
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        /// <summary>
        /// Returns true as soon as the chosen rate and category has a nonzero value in any of five
        /// amounts: Nuki, Komi, ItakuTesu, KzUrgHen Nuki and KzUrgHen Komi. The Zei and KzUrgHen
        /// Zei amounts are not part of the test, so a slot holding only a Zei amount yields false.
        /// Every rate branch ends in its own return false. A jigyou outside One to Six, or a rate
        /// other than the five handled, also gives false. The test is != 0, so a negative amount
        /// such as -1 counts the same as a positive one.
        /// </summary>
        private static bool IsMotoAtaiZeroForTumiage(SZeiCondInfo taxInfo, SZeiCondInfo.JigyoKbnValue jigyou, S_SIWAKE.TaxRate zeiritu)
        {
            // The rate branches are tried in turn, and each matched branch returns before the next
            // is reached, so only one rate's fields are read per call.
            if (zeiritu == S_SIWAKE.TaxRate.Percent10)
            {
                // 10%
                if (jigyou == SZeiCondInfo.JigyoKbnValue.One)
                {
                    // One nonzero value among the five category-1 amounts at 10% is enough; for
                    // example, mItakuTesu1_10 = 300 with the other four at 0 returns true.
                    if (taxInfo.mKzUrg1_Nuki10 != 0 || taxInfo.mKzUrg1_Komi10 != 0 || taxInfo.mItakuTesu1_10 != 0 || taxInfo.mKzUrgHen1_Nuki10 != 0 || taxInfo.mKzUrgHen1_Komi10 != 0)
                    {
                        return true;
                    }
                }

                // The category checks are separate ifs, not else-if, but jigyou holds a single
                // value, so at most one of them can match and its fields are the only ones read.
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Two)
                {
                    if (taxInfo.mKzUrg2_Nuki10 != 0 || taxInfo.mKzUrg2_Komi10 != 0 || taxInfo.mItakuTesu2_10 != 0 || taxInfo.mKzUrgHen2_Nuki10 != 0 || taxInfo.mKzUrgHen2_Komi10 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Three)
                {
                    if (taxInfo.mKzUrg3_Nuki10 != 0 || taxInfo.mKzUrg3_Komi10 != 0 || taxInfo.mItakuTesu3_10 != 0 || taxInfo.mKzUrgHen3_Nuki10 != 0 || taxInfo.mKzUrgHen3_Komi10 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Four)
                {
                    if (taxInfo.mKzUrg4_Nuki10 != 0 || taxInfo.mKzUrg4_Komi10 != 0 || taxInfo.mItakuTesu4_10 != 0 || taxInfo.mKzUrgHen4_Nuki10 != 0 || taxInfo.mKzUrgHen4_Komi10 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Five)
                {
                    if (taxInfo.mKzUrg5_Nuki10 != 0 || taxInfo.mKzUrg5_Komi10 != 0 || taxInfo.mItakuTesu5_10 != 0 || taxInfo.mKzUrgHen5_Nuki10 != 0 || taxInfo.mKzUrgHen5_Komi10 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Six)
                {
                    if (taxInfo.mKzUrg6_Nuki10 != 0 || taxInfo.mKzUrg6_Komi10 != 0 || taxInfo.mItakuTesu6_10 != 0 || taxInfo.mKzUrgHen6_Nuki10 != 0 || taxInfo.mKzUrgHen6_Komi10 != 0)
                    {
                        return true;
                    }
                }

                // Reached when jigyou matched a category whose five 10% amounts are all zero, or
                // matched none of the six; the 8%, 5% and 3% fields are not read here even if they
                // hold values.
                return false;
            }

            // The reduced 8% fields carry the suffix 8K and are separate from the plain 8 fields
            // tested in the Percent8 branch, so amounts at one of these two rates never affect the
            // answer for the other.
            if (zeiritu == S_SIWAKE.TaxRate.Percent8K)
            {
                // 軽8%
                if (jigyou == SZeiCondInfo.JigyoKbnValue.One)
                {
                    if (taxInfo.mKzUrg1_Nuki8K != 0 || taxInfo.mKzUrg1_Komi8K != 0 || taxInfo.mItakuTesu1_8K != 0 || taxInfo.mKzUrgHen1_Nuki8K != 0 || taxInfo.mKzUrgHen1_Komi8K != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Two)
                {
                    // Worked case: with zeiritu Percent8K, jigyou Two and only mKzUrg2_Komi8K =
                    // 500 set, this condition is true and the method returns true; the same data
                    // with jigyou One fails the category-1 test and reaches the return false
                    // below.
                    if (taxInfo.mKzUrg2_Nuki8K != 0 || taxInfo.mKzUrg2_Komi8K != 0 || taxInfo.mItakuTesu2_8K != 0 || taxInfo.mKzUrgHen2_Nuki8K != 0 || taxInfo.mKzUrgHen2_Komi8K != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Three)
                {
                    if (taxInfo.mKzUrg3_Nuki8K != 0 || taxInfo.mKzUrg3_Komi8K != 0 || taxInfo.mItakuTesu3_8K != 0 || taxInfo.mKzUrgHen3_Nuki8K != 0 || taxInfo.mKzUrgHen3_Komi8K != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Four)
                {
                    if (taxInfo.mKzUrg4_Nuki8K != 0 || taxInfo.mKzUrg4_Komi8K != 0 || taxInfo.mItakuTesu4_8K != 0 || taxInfo.mKzUrgHen4_Nuki8K != 0 || taxInfo.mKzUrgHen4_Komi8K != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Five)
                {
                    if (taxInfo.mKzUrg5_Nuki8K != 0 || taxInfo.mKzUrg5_Komi8K != 0 || taxInfo.mItakuTesu5_8K != 0 || taxInfo.mKzUrgHen5_Nuki8K != 0 || taxInfo.mKzUrgHen5_Komi8K != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Six)
                {
                    if (taxInfo.mKzUrg6_Nuki8K != 0 || taxInfo.mKzUrg6_Komi8K != 0 || taxInfo.mItakuTesu6_8K != 0 || taxInfo.mKzUrgHen6_Nuki8K != 0 || taxInfo.mKzUrgHen6_Komi8K != 0)
                    {
                        return true;
                    }
                }

                return false;
            }

            // Plain 8% uses fields with the bare suffix 8; the check itself follows the same
            // five-field pattern as the 10% branch.
            if (zeiritu == S_SIWAKE.TaxRate.Percent8)
            {
                // 8%
                if (jigyou == SZeiCondInfo.JigyoKbnValue.One)
                {
                    if (taxInfo.mKzUrg1_Nuki8 != 0 || taxInfo.mKzUrg1_Komi8 != 0 || taxInfo.mItakuTesu1_8 != 0 || taxInfo.mKzUrgHen1_Nuki8 != 0 || taxInfo.mKzUrgHen1_Komi8 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Two)
                {
                    if (taxInfo.mKzUrg2_Nuki8 != 0 || taxInfo.mKzUrg2_Komi8 != 0 || taxInfo.mItakuTesu2_8 != 0 || taxInfo.mKzUrgHen2_Nuki8 != 0 || taxInfo.mKzUrgHen2_Komi8 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Three)
                {
                    if (taxInfo.mKzUrg3_Nuki8 != 0 || taxInfo.mKzUrg3_Komi8 != 0 || taxInfo.mItakuTesu3_8 != 0 || taxInfo.mKzUrgHen3_Nuki8 != 0 || taxInfo.mKzUrgHen3_Komi8 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Four)
                {
                    if (taxInfo.mKzUrg4_Nuki8 != 0 || taxInfo.mKzUrg4_Komi8 != 0 || taxInfo.mItakuTesu4_8 != 0 || taxInfo.mKzUrgHen4_Nuki8 != 0 || taxInfo.mKzUrgHen4_Komi8 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Five)
                {
                    if (taxInfo.mKzUrg5_Nuki8 != 0 || taxInfo.mKzUrg5_Komi8 != 0 || taxInfo.mItakuTesu5_8 != 0 || taxInfo.mKzUrgHen5_Nuki8 != 0 || taxInfo.mKzUrgHen5_Komi8 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Six)
                {
                    if (taxInfo.mKzUrg6_Nuki8 != 0 || taxInfo.mKzUrg6_Komi8 != 0 || taxInfo.mItakuTesu6_8 != 0 || taxInfo.mKzUrgHen6_Nuki8 != 0 || taxInfo.mKzUrgHen6_Komi8 != 0)
                    {
                        return true;
                    }
                }

                return false;
            }

            // Same five-field pattern over the 5% fields. Nothing here loops over categories or
            // rates, so adding a field or a category means editing every rate branch in the same
            // way, or the rates will be tested differently.
            if (zeiritu == S_SIWAKE.TaxRate.Percent5)
            {
                // 5%
                if (jigyou == SZeiCondInfo.JigyoKbnValue.One)
                {
                    if (taxInfo.mKzUrg1_Nuki5 != 0 || taxInfo.mKzUrg1_Komi5 != 0 || taxInfo.mItakuTesu1_5 != 0 || taxInfo.mKzUrgHen1_Nuki5 != 0 || taxInfo.mKzUrgHen1_Komi5 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Two)
                {
                    if (taxInfo.mKzUrg2_Nuki5 != 0 || taxInfo.mKzUrg2_Komi5 != 0 || taxInfo.mItakuTesu2_5 != 0 || taxInfo.mKzUrgHen2_Nuki5 != 0 || taxInfo.mKzUrgHen2_Komi5 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Three)
                {
                    if (taxInfo.mKzUrg3_Nuki5 != 0 || taxInfo.mKzUrg3_Komi5 != 0 || taxInfo.mItakuTesu3_5 != 0 || taxInfo.mKzUrgHen3_Nuki5 != 0 || taxInfo.mKzUrgHen3_Komi5 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Four)
                {
                    if (taxInfo.mKzUrg4_Nuki5 != 0 || taxInfo.mKzUrg4_Komi5 != 0 || taxInfo.mItakuTesu4_5 != 0 || taxInfo.mKzUrgHen4_Nuki5 != 0 || taxInfo.mKzUrgHen4_Komi5 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Five)
                {
                    if (taxInfo.mKzUrg5_Nuki5 != 0 || taxInfo.mKzUrg5_Komi5 != 0 || taxInfo.mItakuTesu5_5 != 0 || taxInfo.mKzUrgHen5_Nuki5 != 0 || taxInfo.mKzUrgHen5_Komi5 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Six)
                {
                    if (taxInfo.mKzUrg6_Nuki5 != 0 || taxInfo.mKzUrg6_Komi5 != 0 || taxInfo.mItakuTesu6_5 != 0 || taxInfo.mKzUrgHen6_Nuki5 != 0 || taxInfo.mKzUrgHen6_Komi5 != 0)
                    {
                        return true;
                    }
                }

                // A 5% call ends here, whatever values the 3% fields hold.
                return false;
            }

            // The enum member Percent3 selects the 3% fields, which carry the suffix 3.
            if (zeiritu == S_SIWAKE.TaxRate.Percent3)
            {
                // 3%
                if (jigyou == SZeiCondInfo.JigyoKbnValue.One)
                {
                    if (taxInfo.mKzUrg1_Nuki3 != 0 || taxInfo.mKzUrg1_Komi3 != 0 || taxInfo.mItakuTesu1_3 != 0 || taxInfo.mKzUrgHen1_Nuki3 != 0 || taxInfo.mKzUrgHen1_Komi3 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Two)
                {
                    if (taxInfo.mKzUrg2_Nuki3 != 0 || taxInfo.mKzUrg2_Komi3 != 0 || taxInfo.mItakuTesu2_3 != 0 || taxInfo.mKzUrgHen2_Nuki3 != 0 || taxInfo.mKzUrgHen2_Komi3 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Three)
                {
                    if (taxInfo.mKzUrg3_Nuki3 != 0 || taxInfo.mKzUrg3_Komi3 != 0 || taxInfo.mItakuTesu3_3 != 0 || taxInfo.mKzUrgHen3_Nuki3 != 0 || taxInfo.mKzUrgHen3_Komi3 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Four)
                {
                    if (taxInfo.mKzUrg4_Nuki3 != 0 || taxInfo.mKzUrg4_Komi3 != 0 || taxInfo.mItakuTesu4_3 != 0 || taxInfo.mKzUrgHen4_Nuki3 != 0 || taxInfo.mKzUrgHen4_Komi3 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Five)
                {
                    if (taxInfo.mKzUrg5_Nuki3 != 0 || taxInfo.mKzUrg5_Komi3 != 0 || taxInfo.mItakuTesu5_3 != 0 || taxInfo.mKzUrgHen5_Nuki3 != 0 || taxInfo.mKzUrgHen5_Komi3 != 0)
                    {
                        return true;
                    }
                }

                if (jigyou == SZeiCondInfo.JigyoKbnValue.Six)
                {
                    if (taxInfo.mKzUrg6_Nuki3 != 0 || taxInfo.mKzUrg6_Komi3 != 0 || taxInfo.mItakuTesu6_3 != 0 || taxInfo.mKzUrgHen6_Nuki3 != 0 || taxInfo.mKzUrgHen6_Komi3 != 0)
                    {
                        return true;
                    }
                }

                // Reached for Percent3 when the selected category's five 3% amounts are all zero,
                // or when jigyou matched none of the six categories.
                return false;
            }

            // A TaxRate value other than the five tested above falls through to false, the same
            // answer as a slot whose amounts are all zero, so the result alone does not tell the
            // two cases apart.
            return false;
        }

        /// <summary>
        /// 課税売上額を求める（消費税申告書第2表用）
        /// 売上対価の返還にある委託販売手数料を差し引く
        /// </summary>
        /// <param name="zeiritu">税率</param>
        private static decimal GetSaleAmount1(SZeiCondInfo taxInfo, int zeiritu)
        {
            // Gives the sales total for one rate code. For each of the six categories it adds the
            // Nuki, Zei and Komi amounts, then subtracts that rate's six ItakuTesu amounts. The
            // rate is an int code, not the TaxRate enum taken by IsMotoAtaiZeroForTumiage, so
            // callers holding the enum must convert first. Nothing clamps the total, so
            // commissions larger than the sales give a negative result, and decimal arithmetic
            // throws OverflowException rather than wrapping if a sum leaves its range.
            decimal tmp;

            // Starting from zero means a code that matches no branch, such as 5 or -1, returns 0
            // rather than failing.
            tmp = 0;

            // Each rate block is a separate if; because zeiritu holds one value, at most one block
            // changes tmp, so amounts from different rates are never mixed.
            if (zeiritu == 3)
            {
                // 10%
                tmp = tmp + taxInfo.mKzUrg1_Nuki10 + taxInfo.mKzUrg1_Zei10 + taxInfo.mKzUrg1_Komi10; // 売上金額+売上消費金額
                // The Zei amount is included in this total, unlike in GetSaleAmount2, which reads
                // only Komi and the commission.
                tmp = tmp + taxInfo.mKzUrg2_Nuki10 + taxInfo.mKzUrg2_Zei10 + taxInfo.mKzUrg2_Komi10; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg3_Nuki10 + taxInfo.mKzUrg3_Zei10 + taxInfo.mKzUrg3_Komi10; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg4_Nuki10 + taxInfo.mKzUrg4_Zei10 + taxInfo.mKzUrg4_Komi10; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg5_Nuki10 + taxInfo.mKzUrg5_Zei10 + taxInfo.mKzUrg5_Komi10; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg6_Nuki10 + taxInfo.mKzUrg6_Zei10 + taxInfo.mKzUrg6_Komi10; // 売上金額+売上消費金額

                // 売上対価の返還にある委託販売手数料10％額表示欄
                tmp = tmp - taxInfo.mItakuTesu1_10;
                // Only the commission fields are subtracted here; the KzUrgHen return amounts are
                // not taken off and are totalled separately by GetHenkanAmount1.
                tmp = tmp - taxInfo.mItakuTesu2_10;
                tmp = tmp - taxInfo.mItakuTesu3_10;
                tmp = tmp - taxInfo.mItakuTesu4_10;
                tmp = tmp - taxInfo.mItakuTesu5_10;
                tmp = tmp - taxInfo.mItakuTesu6_10;
            }

            // Code 4 reads the 8K fields, which are distinct from the plain 8 fields read for code
            // 2, so the two 8% totals never include each other.
            if (zeiritu == 4)
            {
                // 軽8%
                tmp = tmp + taxInfo.mKzUrg1_Nuki8K + taxInfo.mKzUrg1_Zei8K + taxInfo.mKzUrg1_Komi8K; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg2_Nuki8K + taxInfo.mKzUrg2_Zei8K + taxInfo.mKzUrg2_Komi8K; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg3_Nuki8K + taxInfo.mKzUrg3_Zei8K + taxInfo.mKzUrg3_Komi8K; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg4_Nuki8K + taxInfo.mKzUrg4_Zei8K + taxInfo.mKzUrg4_Komi8K; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg5_Nuki8K + taxInfo.mKzUrg5_Zei8K + taxInfo.mKzUrg5_Komi8K; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg6_Nuki8K + taxInfo.mKzUrg6_Zei8K + taxInfo.mKzUrg6_Komi8K; // 売上金額+売上消費金額

                // 売上対価の返還にある委託販売手数料軽8％額表示欄
                tmp = tmp - taxInfo.mItakuTesu1_8K;
                tmp = tmp - taxInfo.mItakuTesu2_8K;
                tmp = tmp - taxInfo.mItakuTesu3_8K;
                tmp = tmp - taxInfo.mItakuTesu4_8K;
                tmp = tmp - taxInfo.mItakuTesu5_8K;
                tmp = tmp - taxInfo.mItakuTesu6_8K;
            }

            // Code 2 covers the plain 8% fields, with the same add-then-subtract steps as the
            // other rates.
            if (zeiritu == 2)
            {
                // 8%
                tmp = tmp + taxInfo.mKzUrg1_Nuki8 + taxInfo.mKzUrg1_Zei8 + taxInfo.mKzUrg1_Komi8; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg2_Nuki8 + taxInfo.mKzUrg2_Zei8 + taxInfo.mKzUrg2_Komi8; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg3_Nuki8 + taxInfo.mKzUrg3_Zei8 + taxInfo.mKzUrg3_Komi8; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg4_Nuki8 + taxInfo.mKzUrg4_Zei8 + taxInfo.mKzUrg4_Komi8; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg5_Nuki8 + taxInfo.mKzUrg5_Zei8 + taxInfo.mKzUrg5_Komi8; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg6_Nuki8 + taxInfo.mKzUrg6_Zei8 + taxInfo.mKzUrg6_Komi8; // 売上金額+売上消費金額

                // 売上対価の返還にある委託販売手数料8％額表示欄
                tmp = tmp - taxInfo.mItakuTesu1_8;
                tmp = tmp - taxInfo.mItakuTesu2_8;
                tmp = tmp - taxInfo.mItakuTesu3_8;
                tmp = tmp - taxInfo.mItakuTesu4_8;
                tmp = tmp - taxInfo.mItakuTesu5_8;
                tmp = tmp - taxInfo.mItakuTesu6_8;
            }

            // Code 1 covers the 5% fields.
            if (zeiritu == 1)
            {
                // 5%
                tmp = tmp + taxInfo.mKzUrg1_Nuki5 + taxInfo.mKzUrg1_Zei5 + taxInfo.mKzUrg1_Komi5; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg2_Nuki5 + taxInfo.mKzUrg2_Zei5 + taxInfo.mKzUrg2_Komi5; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg3_Nuki5 + taxInfo.mKzUrg3_Zei5 + taxInfo.mKzUrg3_Komi5; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg4_Nuki5 + taxInfo.mKzUrg4_Zei5 + taxInfo.mKzUrg4_Komi5; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg5_Nuki5 + taxInfo.mKzUrg5_Zei5 + taxInfo.mKzUrg5_Komi5; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg6_Nuki5 + taxInfo.mKzUrg6_Zei5 + taxInfo.mKzUrg6_Komi5; // 売上金額+売上消費金額

                // 売上対価の返還にある委託販売手数料5％額表示欄
                tmp = tmp - taxInfo.mItakuTesu1_5;
                tmp = tmp - taxInfo.mItakuTesu2_5;
                tmp = tmp - taxInfo.mItakuTesu3_5;
                tmp = tmp - taxInfo.mItakuTesu4_5;
                tmp = tmp - taxInfo.mItakuTesu5_5;
                tmp = tmp - taxInfo.mItakuTesu6_5;
            }

            // Code 0 covers the 3% fields; because 0 is a valid code, an int left at its default
            // value selects 3% rather than returning 0.
            if (zeiritu == 0)
            {
                // 3%
                tmp = tmp + taxInfo.mKzUrg1_Nuki3 + taxInfo.mKzUrg1_Zei3 + taxInfo.mKzUrg1_Komi3; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg2_Nuki3 + taxInfo.mKzUrg2_Zei3 + taxInfo.mKzUrg2_Komi3; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg3_Nuki3 + taxInfo.mKzUrg3_Zei3 + taxInfo.mKzUrg3_Komi3; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg4_Nuki3 + taxInfo.mKzUrg4_Zei3 + taxInfo.mKzUrg4_Komi3; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg5_Nuki3 + taxInfo.mKzUrg5_Zei3 + taxInfo.mKzUrg5_Komi3; // 売上金額+売上消費金額
                tmp = tmp + taxInfo.mKzUrg6_Nuki3 + taxInfo.mKzUrg6_Zei3 + taxInfo.mKzUrg6_Komi3; // 売上金額+売上消費金額

                // 売上対価の返還にある委託販売手数料3％額表示欄
                tmp = tmp - taxInfo.mItakuTesu1_3;
                tmp = tmp - taxInfo.mItakuTesu2_3;
                tmp = tmp - taxInfo.mItakuTesu3_3;
                tmp = tmp - taxInfo.mItakuTesu4_3;
                tmp = tmp - taxInfo.mItakuTesu5_3;
                tmp = tmp - taxInfo.mItakuTesu6_3;
            }

            // Worked case for code 3: mKzUrg1_Nuki10 = 10000, mKzUrg1_Zei10 = 1000, mItakuTesu1_10
            // = 2200 and every other 10% field at zero give 10000 + 1000 - 2200 = 8800.
            return tmp;
        }

        /// <summary>
        /// 課税売上額に係る消費税額を求める（消費税申告書第2表用）
        /// </summary>
        /// <param name="zeiritu">税率</param>
        private static decimal GetSaleAmount2(SZeiCondInfo taxInfo, int zeiritu)
        {
            // For the given rate code it adds each category's Komi amount less that category's
            // ItakuTesu amount; Nuki and Zei fields are not read. For the same rate, the result
            // therefore differs from GetSaleAmount1 by exactly the summed Nuki and Zei amounts,
            // since both subtract the same six commissions. An unmatched code returns 0, and a
            // negative total is returned as is.
            decimal tmp;

            tmp = 0;

            if (zeiritu == 3)
            {
                // 10%
                tmp = tmp + taxInfo.mKzUrg1_Komi10 - taxInfo.mItakuTesu1_10;
                tmp = tmp + taxInfo.mKzUrg2_Komi10 - taxInfo.mItakuTesu2_10;
                // Worked case: mKzUrg3_Komi10 = 11000 and mItakuTesu3_10 = 1100 make category 3
                // contribute 9900 to the 10% total.
                tmp = tmp + taxInfo.mKzUrg3_Komi10 - taxInfo.mItakuTesu3_10;
                tmp = tmp + taxInfo.mKzUrg4_Komi10 - taxInfo.mItakuTesu4_10;
                tmp = tmp + taxInfo.mKzUrg5_Komi10 - taxInfo.mItakuTesu5_10;
                tmp = tmp + taxInfo.mKzUrg6_Komi10 - taxInfo.mItakuTesu6_10;
            }

            // Code 4 nets the 8K Komi amounts against the 8K commissions, category by category.
            if (zeiritu == 4)
            {
                // 軽8%
                tmp = tmp + taxInfo.mKzUrg1_Komi8K - taxInfo.mItakuTesu1_8K;
                tmp = tmp + taxInfo.mKzUrg2_Komi8K - taxInfo.mItakuTesu2_8K;
                tmp = tmp + taxInfo.mKzUrg3_Komi8K - taxInfo.mItakuTesu3_8K;
                tmp = tmp + taxInfo.mKzUrg4_Komi8K - taxInfo.mItakuTesu4_8K;
                tmp = tmp + taxInfo.mKzUrg5_Komi8K - taxInfo.mItakuTesu5_8K;
                tmp = tmp + taxInfo.mKzUrg6_Komi8K - taxInfo.mItakuTesu6_8K;
            }

            // Code 2 does the same over the plain 8 fields.
            if (zeiritu == 2)
            {
                // 8%
                tmp = tmp + taxInfo.mKzUrg1_Komi8 - taxInfo.mItakuTesu1_8;
                tmp = tmp + taxInfo.mKzUrg2_Komi8 - taxInfo.mItakuTesu2_8;
                tmp = tmp + taxInfo.mKzUrg3_Komi8 - taxInfo.mItakuTesu3_8;
                tmp = tmp + taxInfo.mKzUrg4_Komi8 - taxInfo.mItakuTesu4_8;
                tmp = tmp + taxInfo.mKzUrg5_Komi8 - taxInfo.mItakuTesu5_8;
                tmp = tmp + taxInfo.mKzUrg6_Komi8 - taxInfo.mItakuTesu6_8;
            }

            // Code 1 does the same over the 5 fields.
            if (zeiritu == 1)
            {
                // 5%
                tmp = tmp + taxInfo.mKzUrg1_Komi5 - taxInfo.mItakuTesu1_5;
                tmp = tmp + taxInfo.mKzUrg2_Komi5 - taxInfo.mItakuTesu2_5;
                tmp = tmp + taxInfo.mKzUrg3_Komi5 - taxInfo.mItakuTesu3_5;
                tmp = tmp + taxInfo.mKzUrg4_Komi5 - taxInfo.mItakuTesu4_5;
                tmp = tmp + taxInfo.mKzUrg5_Komi5 - taxInfo.mItakuTesu5_5;
                tmp = tmp + taxInfo.mKzUrg6_Komi5 - taxInfo.mItakuTesu6_5;
            }

            // Code 0 does the same over the 3 fields.
            if (zeiritu == 0)
            {
                // 3%
                tmp = tmp + taxInfo.mKzUrg1_Komi3 - taxInfo.mItakuTesu1_3;
                tmp = tmp + taxInfo.mKzUrg2_Komi3 - taxInfo.mItakuTesu2_3;
                tmp = tmp + taxInfo.mKzUrg3_Komi3 - taxInfo.mItakuTesu3_3;
                tmp = tmp + taxInfo.mKzUrg4_Komi3 - taxInfo.mItakuTesu4_3;
                tmp = tmp + taxInfo.mKzUrg5_Komi3 - taxInfo.mItakuTesu5_3;
                tmp = tmp + taxInfo.mKzUrg6_Komi3 - taxInfo.mItakuTesu6_3;
            }

            // A category with a commission but no Komi amount lowers the total, so the result can
            // be below zero.
            return tmp;
        }

        /// <summary>
        /// 課税売上の返還額を求める（消費税申告書第2表用）
        /// </summary>
        /// <param name="zeiritu">税率</param>
        private static decimal GetHenkanAmount1(SZeiCondInfo taxInfo, int zeiritu)
        {
            // For the given rate code it adds the KzUrgHen Nuki, Zei and Komi amounts of all six
            // categories. Unlike GetSaleAmount1, no commission is subtracted and no sales fields
            // are read. Worked case: code 2 with mKzUrgHen2_Nuki8 = 2000, mKzUrgHen2_Zei8 = 160
            // and the other 8% return fields zero gives 2160.
            decimal tmp;

            // As in the sales methods, a code outside 0 to 4 leaves this at zero and the method
            // returns 0.
            tmp = 0;

            if (zeiritu == 3)
            {
                // 10%
                tmp = tmp + taxInfo.mKzUrgHen1_Nuki10 + taxInfo.mKzUrgHen1_Zei10 + taxInfo.mKzUrgHen1_Komi10;
                tmp = tmp + taxInfo.mKzUrgHen2_Nuki10 + taxInfo.mKzUrgHen2_Zei10 + taxInfo.mKzUrgHen2_Komi10;
                tmp = tmp + taxInfo.mKzUrgHen3_Nuki10 + taxInfo.mKzUrgHen3_Zei10 + taxInfo.mKzUrgHen3_Komi10;
                tmp = tmp + taxInfo.mKzUrgHen4_Nuki10 + taxInfo.mKzUrgHen4_Zei10 + taxInfo.mKzUrgHen4_Komi10;
                tmp = tmp + taxInfo.mKzUrgHen5_Nuki10 + taxInfo.mKzUrgHen5_Zei10 + taxInfo.mKzUrgHen5_Komi10;
                tmp = tmp + taxInfo.mKzUrgHen6_Nuki10 + taxInfo.mKzUrgHen6_Zei10 + taxInfo.mKzUrgHen6_Komi10;
            }

            // Code 4 reads the 8K return fields, kept apart from the plain 8 fields read for code
            // 2.
            if (zeiritu == 4)
            {
                // 軽8%
                tmp = tmp + taxInfo.mKzUrgHen1_Nuki8K + taxInfo.mKzUrgHen1_Zei8K + taxInfo.mKzUrgHen1_Komi8K;
                tmp = tmp + taxInfo.mKzUrgHen2_Nuki8K + taxInfo.mKzUrgHen2_Zei8K + taxInfo.mKzUrgHen2_Komi8K;
                tmp = tmp + taxInfo.mKzUrgHen3_Nuki8K + taxInfo.mKzUrgHen3_Zei8K + taxInfo.mKzUrgHen3_Komi8K;
                tmp = tmp + taxInfo.mKzUrgHen4_Nuki8K + taxInfo.mKzUrgHen4_Zei8K + taxInfo.mKzUrgHen4_Komi8K;
                tmp = tmp + taxInfo.mKzUrgHen5_Nuki8K + taxInfo.mKzUrgHen5_Zei8K + taxInfo.mKzUrgHen5_Komi8K;
                tmp = tmp + taxInfo.mKzUrgHen6_Nuki8K + taxInfo.mKzUrgHen6_Zei8K + taxInfo.mKzUrgHen6_Komi8K;
            }

            // Code 2 covers the plain 8% return fields.
            if (zeiritu == 2)
            {
                // 8%
                tmp = tmp + taxInfo.mKzUrgHen1_Nuki8 + taxInfo.mKzUrgHen1_Zei8 + taxInfo.mKzUrgHen1_Komi8;
                tmp = tmp + taxInfo.mKzUrgHen2_Nuki8 + taxInfo.mKzUrgHen2_Zei8 + taxInfo.mKzUrgHen2_Komi8;
                tmp = tmp + taxInfo.mKzUrgHen3_Nuki8 + taxInfo.mKzUrgHen3_Zei8 + taxInfo.mKzUrgHen3_Komi8;
                tmp = tmp + taxInfo.mKzUrgHen4_Nuki8 + taxInfo.mKzUrgHen4_Zei8 + taxInfo.mKzUrgHen4_Komi8;
                tmp = tmp + taxInfo.mKzUrgHen5_Nuki8 + taxInfo.mKzUrgHen5_Zei8 + taxInfo.mKzUrgHen5_Komi8;
                tmp = tmp + taxInfo.mKzUrgHen6_Nuki8 + taxInfo.mKzUrgHen6_Zei8 + taxInfo.mKzUrgHen6_Komi8;
            }

            // Code 1 covers the 5% return fields.
            if (zeiritu == 1)
            {
                // 5%
                tmp = tmp + taxInfo.mKzUrgHen1_Nuki5 + taxInfo.mKzUrgHen1_Zei5 + taxInfo.mKzUrgHen1_Komi5;
                tmp = tmp + taxInfo.mKzUrgHen2_Nuki5 + taxInfo.mKzUrgHen2_Zei5 + taxInfo.mKzUrgHen2_Komi5;
                tmp = tmp + taxInfo.mKzUrgHen3_Nuki5 + taxInfo.mKzUrgHen3_Zei5 + taxInfo.mKzUrgHen3_Komi5;
                tmp = tmp + taxInfo.mKzUrgHen4_Nuki5 + taxInfo.mKzUrgHen4_Zei5 + taxInfo.mKzUrgHen4_Komi5;
                tmp = tmp + taxInfo.mKzUrgHen5_Nuki5 + taxInfo.mKzUrgHen5_Zei5 + taxInfo.mKzUrgHen5_Komi5;
                tmp = tmp + taxInfo.mKzUrgHen6_Nuki5 + taxInfo.mKzUrgHen6_Zei5 + taxInfo.mKzUrgHen6_Komi5;
            }

            // Code 0 covers the 3% return fields.
            if (zeiritu == 0)
            {
                // 3%
                tmp = tmp + taxInfo.mKzUrgHen1_Nuki3 + taxInfo.mKzUrgHen1_Zei3 + taxInfo.mKzUrgHen1_Komi3;
                tmp = tmp + taxInfo.mKzUrgHen2_Nuki3 + taxInfo.mKzUrgHen2_Zei3 + taxInfo.mKzUrgHen2_Komi3;
                tmp = tmp + taxInfo.mKzUrgHen3_Nuki3 + taxInfo.mKzUrgHen3_Zei3 + taxInfo.mKzUrgHen3_Komi3;
                tmp = tmp + taxInfo.mKzUrgHen4_Nuki3 + taxInfo.mKzUrgHen4_Zei3 + taxInfo.mKzUrgHen4_Komi3;
                tmp = tmp + taxInfo.mKzUrgHen5_Nuki3 + taxInfo.mKzUrgHen5_Zei3 + taxInfo.mKzUrgHen5_Komi3;
                tmp = tmp + taxInfo.mKzUrgHen6_Nuki3 + taxInfo.mKzUrgHen6_Zei3 + taxInfo.mKzUrgHen6_Komi3;
            }

            // The total is returned as a plain sum and is not subtracted from any sales figure
            // here, so a caller that needs sales net of returns must combine this with
            // GetSaleAmount1 or GetSaleAmount2 itself.
            return tmp;
        }
    }
}
