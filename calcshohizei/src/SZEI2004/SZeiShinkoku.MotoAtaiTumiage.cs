/*
 * Reads the amount fields of an SZeiCondInfo, which are split by business class and by rate, and
 * turns them into a flag or a decimal total without changing the object. IsMotoAtaiZeroForTumiage
 * takes one class and one rate and reports whether any of five entry fields is non-zero.
 * GetSaleAmount1, GetHenkanAmount1 and GetSaleAmount2 take one rate and add up the matching fields
 * of all six classes. Field names carry the class as a digit from 1 to 6 and the rate as a suffix
 * of 10, 8K, 8, 5 or 3, so each method repeats the same block once for each rate. All four methods
 * are static and keep no state, so they can be called in any order; a rate they do not handle
 * gives false or 0.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2004
{
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        /// <summary>
        /// 課税売上がある場合、指定した事業区分・税率で入力金額が０かどうか
        /// </summary>
        private static bool IsMotoAtaiZeroForTumiage(SZeiCondInfo taxInfo, SZeiCondInfo.JigyoKbnValue jigyou, S_SIWAKE.TaxRate zeiritu)
        {
            // Each rate block ends with its own return false, so once the rate matches, no later
            // rate block runs. The class tests inside a block are separate ifs, not else-ifs.
            if (zeiritu == S_SIWAKE.TaxRate.Percent10)
            {
                // For each class the five fields tested are mKzUrgN_Nuki, mKzUrgN_Komi,
                // mItakuTesuN, mKzUrgHenN_Nuki and mKzUrgHenN_Komi at the chosen rate. The _Zei
                // fields are never read here, so a class whose only non-zero amount is a _Zei
                // field returns false.
                if (jigyou == SZeiCondInfo.JigyoKbnValue.One)
                {
                    // The || chain stops at the first non-zero field, and a negative value counts
                    // as non-zero. For example, mKzUrg1_Nuki10 = -500 with the other four at 0
                    // returns true.
                    if (taxInfo.mKzUrg1_Nuki10 != 0 ||
                        taxInfo.mKzUrg1_Komi10 != 0 ||
                        taxInfo.mItakuTesu1_10 != 0 ||
                        taxInfo.mKzUrgHen1_Nuki10 != 0 ||
                        taxInfo.mKzUrgHen1_Komi10 != 0)
                    {
                        // True means class One has at least one non-zero amount at this rate.
                        // False means all five tested fields were zero, or the class or rate
                        // matched no branch.
                        return true;
                    }
                }
                // This test is reached for class One only when its five fields were all zero. In
                // that case this test and every later class test are false, and control drops
                // through to the return false below.
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Two)
                {
                    if (taxInfo.mKzUrg2_Nuki10 != 0 ||
                        taxInfo.mKzUrg2_Komi10 != 0 ||
                        taxInfo.mItakuTesu2_10 != 0 ||
                        taxInfo.mKzUrgHen2_Nuki10 != 0 ||
                        taxInfo.mKzUrgHen2_Komi10 != 0)
                    {
                        return true;
                    }
                }
                // Class Three has the same five-field check, using the fields whose digit is 3.
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Three)
                {
                    if (taxInfo.mKzUrg3_Nuki10 != 0 ||
                        taxInfo.mKzUrg3_Komi10 != 0 ||
                        taxInfo.mItakuTesu3_10 != 0 ||
                        taxInfo.mKzUrgHen3_Nuki10 != 0 ||
                        taxInfo.mKzUrgHen3_Komi10 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Four)
                {
                    if (taxInfo.mKzUrg4_Nuki10 != 0 ||
                        taxInfo.mKzUrg4_Komi10 != 0 ||
                        taxInfo.mItakuTesu4_10 != 0 ||
                        taxInfo.mKzUrgHen4_Nuki10 != 0 ||
                        taxInfo.mKzUrgHen4_Komi10 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Five)
                {
                    if (taxInfo.mKzUrg5_Nuki10 != 0 ||
                        taxInfo.mKzUrg5_Komi10 != 0 ||
                        taxInfo.mItakuTesu5_10 != 0 ||
                        taxInfo.mKzUrgHen5_Nuki10 != 0 ||
                        taxInfo.mKzUrgHen5_Komi10 != 0)
                    {
                        return true;
                    }
                }
                // Class Six is the last class tested. Any other JigyoKbnValue gets no test at all
                // and ends in the return false below.
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Six)
                {
                    if (taxInfo.mKzUrg6_Nuki10 != 0 ||
                        taxInfo.mKzUrg6_Komi10 != 0 ||
                        taxInfo.mItakuTesu6_10 != 0 ||
                        taxInfo.mKzUrgHen6_Nuki10 != 0 ||
                        taxInfo.mKzUrgHen6_Komi10 != 0)
                    {
                        return true;
                    }
                }
                // Reached when jigyou is none of One to Six, or when the matching class has only
                // zero amounts at 10. Returning here keeps the later rate blocks from running.
                return false;
            }
            // Same five-field test as the 10 block, but against the fields with the 8K suffix.
            if (zeiritu == S_SIWAKE.TaxRate.Percent8K)
            {
                if (jigyou == SZeiCondInfo.JigyoKbnValue.One)
                {
                    if (taxInfo.mKzUrg1_Nuki8K != 0 ||
                        taxInfo.mKzUrg1_Komi8K != 0 ||
                        taxInfo.mItakuTesu1_8K != 0 ||
                        taxInfo.mKzUrgHen1_Nuki8K != 0 ||
                        taxInfo.mKzUrgHen1_Komi8K != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Two)
                {
                    if (taxInfo.mKzUrg2_Nuki8K != 0 ||
                        taxInfo.mKzUrg2_Komi8K != 0 ||
                        taxInfo.mItakuTesu2_8K != 0 ||
                        taxInfo.mKzUrgHen2_Nuki8K != 0 ||
                        taxInfo.mKzUrgHen2_Komi8K != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Three)
                {
                    if (taxInfo.mKzUrg3_Nuki8K != 0 ||
                        taxInfo.mKzUrg3_Komi8K != 0 ||
                        taxInfo.mItakuTesu3_8K != 0 ||
                        taxInfo.mKzUrgHen3_Nuki8K != 0 ||
                        taxInfo.mKzUrgHen3_Komi8K != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Four)
                {
                    if (taxInfo.mKzUrg4_Nuki8K != 0 ||
                        taxInfo.mKzUrg4_Komi8K != 0 ||
                        taxInfo.mItakuTesu4_8K != 0 ||
                        taxInfo.mKzUrgHen4_Nuki8K != 0 ||
                        taxInfo.mKzUrgHen4_Komi8K != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Five)
                {
                    if (taxInfo.mKzUrg5_Nuki8K != 0 ||
                        taxInfo.mKzUrg5_Komi8K != 0 ||
                        taxInfo.mItakuTesu5_8K != 0 ||
                        taxInfo.mKzUrgHen5_Nuki8K != 0 ||
                        taxInfo.mKzUrgHen5_Komi8K != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Six)
                {
                    if (taxInfo.mKzUrg6_Nuki8K != 0 ||
                        taxInfo.mKzUrg6_Komi8K != 0 ||
                        taxInfo.mItakuTesu6_8K != 0 ||
                        taxInfo.mKzUrgHen6_Nuki8K != 0 ||
                        taxInfo.mKzUrgHen6_Komi8K != 0)
                    {
                        return true;
                    }
                }
                // Ends the 8K block with false whenever no class in it returned true.
                return false;
            }
            // 8 and 8K are separate enum members with separate field sets. Amounts entered under
            // 8K never make a Percent8 query return true, and the reverse is also so.
            if (zeiritu == S_SIWAKE.TaxRate.Percent8)
            {
                if (jigyou == SZeiCondInfo.JigyoKbnValue.One)
                {
                    if (taxInfo.mKzUrg1_Nuki8 != 0 ||
                        taxInfo.mKzUrg1_Komi8 != 0 ||
                        taxInfo.mItakuTesu1_8 != 0 ||
                        taxInfo.mKzUrgHen1_Nuki8 != 0 ||
                        taxInfo.mKzUrgHen1_Komi8 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Two)
                {
                    if (taxInfo.mKzUrg2_Nuki8 != 0 ||
                        taxInfo.mKzUrg2_Komi8 != 0 ||
                        taxInfo.mItakuTesu2_8 != 0 ||
                        taxInfo.mKzUrgHen2_Nuki8 != 0 ||
                        taxInfo.mKzUrgHen2_Komi8 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Three)
                {
                    if (taxInfo.mKzUrg3_Nuki8 != 0 ||
                        taxInfo.mKzUrg3_Komi8 != 0 ||
                        taxInfo.mItakuTesu3_8 != 0 ||
                        taxInfo.mKzUrgHen3_Nuki8 != 0 ||
                        taxInfo.mKzUrgHen3_Komi8 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Four)
                {
                    if (taxInfo.mKzUrg4_Nuki8 != 0 ||
                        taxInfo.mKzUrg4_Komi8 != 0 ||
                        taxInfo.mItakuTesu4_8 != 0 ||
                        taxInfo.mKzUrgHen4_Nuki8 != 0 ||
                        taxInfo.mKzUrgHen4_Komi8 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Five)
                {
                    if (taxInfo.mKzUrg5_Nuki8 != 0 ||
                        taxInfo.mKzUrg5_Komi8 != 0 ||
                        taxInfo.mItakuTesu5_8 != 0 ||
                        taxInfo.mKzUrgHen5_Nuki8 != 0 ||
                        taxInfo.mKzUrgHen5_Komi8 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Six)
                {
                    if (taxInfo.mKzUrg6_Nuki8 != 0 ||
                        taxInfo.mKzUrg6_Komi8 != 0 ||
                        taxInfo.mItakuTesu6_8 != 0 ||
                        taxInfo.mKzUrgHen6_Nuki8 != 0 ||
                        taxInfo.mKzUrgHen6_Komi8 != 0)
                    {
                        return true;
                    }
                }
                return false;
            }
            // Block for the fields with the 5 suffix. Every rate block has the same shape, so
            // changing the field list or adding a class means editing all five blocks the same
            // way.
            if (zeiritu == S_SIWAKE.TaxRate.Percent5)
            {
                if (jigyou == SZeiCondInfo.JigyoKbnValue.One)
                {
                    if (taxInfo.mKzUrg1_Nuki5 != 0 ||
                        taxInfo.mKzUrg1_Komi5 != 0 ||
                        taxInfo.mItakuTesu1_5 != 0 ||
                        taxInfo.mKzUrgHen1_Nuki5 != 0 ||
                        taxInfo.mKzUrgHen1_Komi5 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Two)
                {
                    if (taxInfo.mKzUrg2_Nuki5 != 0 ||
                        taxInfo.mKzUrg2_Komi5 != 0 ||
                        taxInfo.mItakuTesu2_5 != 0 ||
                        taxInfo.mKzUrgHen2_Nuki5 != 0 ||
                        taxInfo.mKzUrgHen2_Komi5 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Three)
                {
                    if (taxInfo.mKzUrg3_Nuki5 != 0 ||
                        taxInfo.mKzUrg3_Komi5 != 0 ||
                        taxInfo.mItakuTesu3_5 != 0 ||
                        taxInfo.mKzUrgHen3_Nuki5 != 0 ||
                        taxInfo.mKzUrgHen3_Komi5 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Four)
                {
                    if (taxInfo.mKzUrg4_Nuki5 != 0 ||
                        taxInfo.mKzUrg4_Komi5 != 0 ||
                        taxInfo.mItakuTesu4_5 != 0 ||
                        taxInfo.mKzUrgHen4_Nuki5 != 0 ||
                        taxInfo.mKzUrgHen4_Komi5 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Five)
                {
                    if (taxInfo.mKzUrg5_Nuki5 != 0 ||
                        taxInfo.mKzUrg5_Komi5 != 0 ||
                        taxInfo.mItakuTesu5_5 != 0 ||
                        taxInfo.mKzUrgHen5_Nuki5 != 0 ||
                        taxInfo.mKzUrgHen5_Komi5 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Six)
                {
                    if (taxInfo.mKzUrg6_Nuki5 != 0 ||
                        taxInfo.mKzUrg6_Komi5 != 0 ||
                        taxInfo.mItakuTesu6_5 != 0 ||
                        taxInfo.mKzUrgHen6_Nuki5 != 0 ||
                        taxInfo.mKzUrgHen6_Komi5 != 0)
                    {
                        return true;
                    }
                }
                return false;
            }
            // Last rate handled, with the fields ending in 3.
            if (zeiritu == S_SIWAKE.TaxRate.Percent3)
            {
                if (jigyou == SZeiCondInfo.JigyoKbnValue.One)
                {
                    if (taxInfo.mKzUrg1_Nuki3 != 0 ||
                        taxInfo.mKzUrg1_Komi3 != 0 ||
                        taxInfo.mItakuTesu1_3 != 0 ||
                        taxInfo.mKzUrgHen1_Nuki3 != 0 ||
                        taxInfo.mKzUrgHen1_Komi3 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Two)
                {
                    if (taxInfo.mKzUrg2_Nuki3 != 0 ||
                        taxInfo.mKzUrg2_Komi3 != 0 ||
                        taxInfo.mItakuTesu2_3 != 0 ||
                        taxInfo.mKzUrgHen2_Nuki3 != 0 ||
                        taxInfo.mKzUrgHen2_Komi3 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Three)
                {
                    if (taxInfo.mKzUrg3_Nuki3 != 0 ||
                        taxInfo.mKzUrg3_Komi3 != 0 ||
                        taxInfo.mItakuTesu3_3 != 0 ||
                        taxInfo.mKzUrgHen3_Nuki3 != 0 ||
                        taxInfo.mKzUrgHen3_Komi3 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Four)
                {
                    if (taxInfo.mKzUrg4_Nuki3 != 0 ||
                        taxInfo.mKzUrg4_Komi3 != 0 ||
                        taxInfo.mItakuTesu4_3 != 0 ||
                        taxInfo.mKzUrgHen4_Nuki3 != 0 ||
                        taxInfo.mKzUrgHen4_Komi3 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Five)
                {
                    if (taxInfo.mKzUrg5_Nuki3 != 0 ||
                        taxInfo.mKzUrg5_Komi3 != 0 ||
                        taxInfo.mItakuTesu5_3 != 0 ||
                        taxInfo.mKzUrgHen5_Nuki3 != 0 ||
                        taxInfo.mKzUrgHen5_Komi3 != 0)
                    {
                        return true;
                    }
                }
                if (jigyou == SZeiCondInfo.JigyoKbnValue.Six)
                {
                    if (taxInfo.mKzUrg6_Nuki3 != 0 ||
                        taxInfo.mKzUrg6_Komi3 != 0 ||
                        taxInfo.mItakuTesu6_3 != 0 ||
                        taxInfo.mKzUrgHen6_Nuki3 != 0 ||
                        taxInfo.mKzUrgHen6_Komi3 != 0)
                    {
                        return true;
                    }
                }
                return false;
            }
            // A zeiritu that matches none of the five rates returns false, the same answer as
            // all-zero input.
            return false;
        }

        /// <summary>
        /// 指定した税率の売上（税抜、税額、税込）の合計を取得
        /// </summary>
        private static decimal GetSaleAmount1(SZeiCondInfo taxInfo, int zeiritu)
        {
            // kingaku starts at 0, so a zeiritu that matches no block returns 0 instead of
            // failing. The parameter is an int, so callers pass the TaxRate member cast to int.
            // Any other integer also gives 0.
            decimal kingaku = 0;
            
            // Adds the _Nuki, _Zei and _Komi fields of each of the six classes, then subtracts the
            // six mItakuTesu fields of the same rate. Example: class One with Nuki10 1000, Zei10
            // 100, Komi10 0 and ItakuTesu1_10 50, and every other field 0, gives 1000 + 100 + 0 -
            // 50 = 1050.
            if (zeiritu == (int)S_SIWAKE.TaxRate.Percent10)
            {
                // Unlike IsMotoAtaiZeroForTumiage, this sum includes the _Zei field of each class.
                kingaku += taxInfo.mKzUrg1_Nuki10 + taxInfo.mKzUrg1_Zei10 + taxInfo.mKzUrg1_Komi10;
                kingaku += taxInfo.mKzUrg2_Nuki10 + taxInfo.mKzUrg2_Zei10 + taxInfo.mKzUrg2_Komi10;
                kingaku += taxInfo.mKzUrg3_Nuki10 + taxInfo.mKzUrg3_Zei10 + taxInfo.mKzUrg3_Komi10;
                kingaku += taxInfo.mKzUrg4_Nuki10 + taxInfo.mKzUrg4_Zei10 + taxInfo.mKzUrg4_Komi10;
                kingaku += taxInfo.mKzUrg5_Nuki10 + taxInfo.mKzUrg5_Zei10 + taxInfo.mKzUrg5_Komi10;
                kingaku += taxInfo.mKzUrg6_Nuki10 + taxInfo.mKzUrg6_Zei10 + taxInfo.mKzUrg6_Komi10;

                // The fees are taken from the running total, not class by class. Fees from one
                // class can therefore offset sales of another, and the result goes negative when
                // total fees exceed total sales.
                kingaku -= taxInfo.mItakuTesu1_10;
                kingaku -= taxInfo.mItakuTesu2_10;
                kingaku -= taxInfo.mItakuTesu3_10;
                kingaku -= taxInfo.mItakuTesu4_10;
                kingaku -= taxInfo.mItakuTesu5_10;
                kingaku -= taxInfo.mItakuTesu6_10;

            }
            // Same add-then-subtract pattern, using only the fields with the 8K suffix.
            if (zeiritu == (int)S_SIWAKE.TaxRate.Percent8K)
            {
                kingaku += taxInfo.mKzUrg1_Nuki8K + taxInfo.mKzUrg1_Zei8K + taxInfo.mKzUrg1_Komi8K;
                kingaku += taxInfo.mKzUrg2_Nuki8K + taxInfo.mKzUrg2_Zei8K + taxInfo.mKzUrg2_Komi8K;
                kingaku += taxInfo.mKzUrg3_Nuki8K + taxInfo.mKzUrg3_Zei8K + taxInfo.mKzUrg3_Komi8K;
                kingaku += taxInfo.mKzUrg4_Nuki8K + taxInfo.mKzUrg4_Zei8K + taxInfo.mKzUrg4_Komi8K;
                kingaku += taxInfo.mKzUrg5_Nuki8K + taxInfo.mKzUrg5_Zei8K + taxInfo.mKzUrg5_Komi8K;
                kingaku += taxInfo.mKzUrg6_Nuki8K + taxInfo.mKzUrg6_Zei8K + taxInfo.mKzUrg6_Komi8K;

                // The 8K fees are subtracted only in this block, so a 10 query is never reduced by
                // 8K fees.
                kingaku -= taxInfo.mItakuTesu1_8K;
                kingaku -= taxInfo.mItakuTesu2_8K;
                kingaku -= taxInfo.mItakuTesu3_8K;
                kingaku -= taxInfo.mItakuTesu4_8K;
                kingaku -= taxInfo.mItakuTesu5_8K;
                kingaku -= taxInfo.mItakuTesu6_8K;

            }

            // The 8 fields are kept apart from 8K, so asking for Percent8 leaves every 8K amount
            // out of the total.
            if (zeiritu == (int)S_SIWAKE.TaxRate.Percent8)
            {
                kingaku += taxInfo.mKzUrg1_Nuki8 + taxInfo.mKzUrg1_Zei8 + taxInfo.mKzUrg1_Komi8;
                kingaku += taxInfo.mKzUrg2_Nuki8 + taxInfo.mKzUrg2_Zei8 + taxInfo.mKzUrg2_Komi8;
                kingaku += taxInfo.mKzUrg3_Nuki8 + taxInfo.mKzUrg3_Zei8 + taxInfo.mKzUrg3_Komi8;
                kingaku += taxInfo.mKzUrg4_Nuki8 + taxInfo.mKzUrg4_Zei8 + taxInfo.mKzUrg4_Komi8;
                kingaku += taxInfo.mKzUrg5_Nuki8 + taxInfo.mKzUrg5_Zei8 + taxInfo.mKzUrg5_Komi8;
                kingaku += taxInfo.mKzUrg6_Nuki8 + taxInfo.mKzUrg6_Zei8 + taxInfo.mKzUrg6_Komi8;

                kingaku -= taxInfo.mItakuTesu1_8;
                kingaku -= taxInfo.mItakuTesu2_8;
                kingaku -= taxInfo.mItakuTesu3_8;
                kingaku -= taxInfo.mItakuTesu4_8;
                kingaku -= taxInfo.mItakuTesu5_8;
                kingaku -= taxInfo.mItakuTesu6_8;

            }

            // Block for the 5 rate. Decimal addition throws OverflowException instead of wrapping
            // if a sum goes beyond the decimal range.
            if (zeiritu == (int)S_SIWAKE.TaxRate.Percent5)
            {
                kingaku += taxInfo.mKzUrg1_Nuki5 + taxInfo.mKzUrg1_Zei5 + taxInfo.mKzUrg1_Komi5;
                kingaku += taxInfo.mKzUrg2_Nuki5 + taxInfo.mKzUrg2_Zei5 + taxInfo.mKzUrg2_Komi5;
                kingaku += taxInfo.mKzUrg3_Nuki5 + taxInfo.mKzUrg3_Zei5 + taxInfo.mKzUrg3_Komi5;
                kingaku += taxInfo.mKzUrg4_Nuki5 + taxInfo.mKzUrg4_Zei5 + taxInfo.mKzUrg4_Komi5;
                kingaku += taxInfo.mKzUrg5_Nuki5 + taxInfo.mKzUrg5_Zei5 + taxInfo.mKzUrg5_Komi5;
                kingaku += taxInfo.mKzUrg6_Nuki5 + taxInfo.mKzUrg6_Zei5 + taxInfo.mKzUrg6_Komi5;

                kingaku -= taxInfo.mItakuTesu1_5;
                kingaku -= taxInfo.mItakuTesu2_5;
                kingaku -= taxInfo.mItakuTesu3_5;
                kingaku -= taxInfo.mItakuTesu4_5;
                kingaku -= taxInfo.mItakuTesu5_5;
                kingaku -= taxInfo.mItakuTesu6_5;
            }

            // Block for the 3 rate, the last one checked.
            if (zeiritu == (int)S_SIWAKE.TaxRate.Percent3)
            {
                kingaku += taxInfo.mKzUrg1_Nuki3 + taxInfo.mKzUrg1_Zei3 + taxInfo.mKzUrg1_Komi3;
                kingaku += taxInfo.mKzUrg2_Nuki3 + taxInfo.mKzUrg2_Zei3 + taxInfo.mKzUrg2_Komi3;
                kingaku += taxInfo.mKzUrg3_Nuki3 + taxInfo.mKzUrg3_Zei3 + taxInfo.mKzUrg3_Komi3;
                kingaku += taxInfo.mKzUrg4_Nuki3 + taxInfo.mKzUrg4_Zei3 + taxInfo.mKzUrg4_Komi3;
                kingaku += taxInfo.mKzUrg5_Nuki3 + taxInfo.mKzUrg5_Zei3 + taxInfo.mKzUrg5_Komi3;
                kingaku += taxInfo.mKzUrg6_Nuki3 + taxInfo.mKzUrg6_Zei3 + taxInfo.mKzUrg6_Komi3;

                kingaku -= taxInfo.mItakuTesu1_3;
                kingaku -= taxInfo.mItakuTesu2_3;
                kingaku -= taxInfo.mItakuTesu3_3;
                kingaku -= taxInfo.mItakuTesu4_3;
                kingaku -= taxInfo.mItakuTesu5_3;
                kingaku -= taxInfo.mItakuTesu6_3;

            }

            // kingaku is the chosen rate's sum of _Nuki, _Zei and _Komi over all classes minus
            // that rate's fees, or 0 if no block matched.
            return kingaku;
        }

        /// <summary>
        /// 指定した税率の返還金額を取得
        /// </summary>
        private static decimal GetHenkanAmount1(SZeiCondInfo taxInfo, int zeiritu)
        {
            // Looks up the rate by int, like GetSaleAmount1, but reads the mKzUrgHen fields and
            // subtracts no mItakuTesu fee.
            decimal kingaku = 0;

            if (zeiritu == (int)S_SIWAKE.TaxRate.Percent10)
            {
                // Each line adds one class's _Nuki, _Zei and _Komi for this rate. Example:
                // mKzUrgHen1_Nuki10 200 and mKzUrgHen1_Zei10 20, with everything else 0, gives
                // 220.
                kingaku += (taxInfo.mKzUrgHen1_Nuki10 + taxInfo.mKzUrgHen1_Zei10 + taxInfo.mKzUrgHen1_Komi10);
                kingaku += (taxInfo.mKzUrgHen2_Nuki10 + taxInfo.mKzUrgHen2_Zei10 + taxInfo.mKzUrgHen2_Komi10);
                kingaku += (taxInfo.mKzUrgHen3_Nuki10 + taxInfo.mKzUrgHen3_Zei10 + taxInfo.mKzUrgHen3_Komi10);
                kingaku += (taxInfo.mKzUrgHen4_Nuki10 + taxInfo.mKzUrgHen4_Zei10 + taxInfo.mKzUrgHen4_Komi10);
                kingaku += (taxInfo.mKzUrgHen5_Nuki10 + taxInfo.mKzUrgHen5_Zei10 + taxInfo.mKzUrgHen5_Komi10);
                kingaku += (taxInfo.mKzUrgHen6_Nuki10 + taxInfo.mKzUrgHen6_Zei10 + taxInfo.mKzUrgHen6_Komi10);
            }
            // The 8K block reads only the mKzUrgHen fields ending in _8K.
            if (zeiritu == (int)S_SIWAKE.TaxRate.Percent8K)
            {
                kingaku += (taxInfo.mKzUrgHen1_Nuki8K + taxInfo.mKzUrgHen1_Zei8K + taxInfo.mKzUrgHen1_Komi8K);
                kingaku += (taxInfo.mKzUrgHen2_Nuki8K + taxInfo.mKzUrgHen2_Zei8K + taxInfo.mKzUrgHen2_Komi8K);
                kingaku += (taxInfo.mKzUrgHen3_Nuki8K + taxInfo.mKzUrgHen3_Zei8K + taxInfo.mKzUrgHen3_Komi8K);
                kingaku += (taxInfo.mKzUrgHen4_Nuki8K + taxInfo.mKzUrgHen4_Zei8K + taxInfo.mKzUrgHen4_Komi8K);
                kingaku += (taxInfo.mKzUrgHen5_Nuki8K + taxInfo.mKzUrgHen5_Zei8K + taxInfo.mKzUrgHen5_Komi8K);
                kingaku += (taxInfo.mKzUrgHen6_Nuki8K + taxInfo.mKzUrgHen6_Zei8K + taxInfo.mKzUrgHen6_Komi8K);
            }
            // The 8 block is kept separate from 8K in the same way as in the sales sums.
            if (zeiritu == (int)S_SIWAKE.TaxRate.Percent8)
            {
                kingaku += (taxInfo.mKzUrgHen1_Nuki8 + taxInfo.mKzUrgHen1_Zei8 + taxInfo.mKzUrgHen1_Komi8);
                kingaku += (taxInfo.mKzUrgHen2_Nuki8 + taxInfo.mKzUrgHen2_Zei8 + taxInfo.mKzUrgHen2_Komi8);
                kingaku += (taxInfo.mKzUrgHen3_Nuki8 + taxInfo.mKzUrgHen3_Zei8 + taxInfo.mKzUrgHen3_Komi8);
                kingaku += (taxInfo.mKzUrgHen4_Nuki8 + taxInfo.mKzUrgHen4_Zei8 + taxInfo.mKzUrgHen4_Komi8);
                kingaku += (taxInfo.mKzUrgHen5_Nuki8 + taxInfo.mKzUrgHen5_Zei8 + taxInfo.mKzUrgHen5_Komi8);
                kingaku += (taxInfo.mKzUrgHen6_Nuki8 + taxInfo.mKzUrgHen6_Zei8 + taxInfo.mKzUrgHen6_Komi8);
            }
            // Block for the 5 rate, with the same three-field sum for each class.
            if (zeiritu == (int)S_SIWAKE.TaxRate.Percent5)
            {
                kingaku += (taxInfo.mKzUrgHen1_Nuki5 + taxInfo.mKzUrgHen1_Zei5 + taxInfo.mKzUrgHen1_Komi5);
                kingaku += (taxInfo.mKzUrgHen2_Nuki5 + taxInfo.mKzUrgHen2_Zei5 + taxInfo.mKzUrgHen2_Komi5);
                kingaku += (taxInfo.mKzUrgHen3_Nuki5 + taxInfo.mKzUrgHen3_Zei5 + taxInfo.mKzUrgHen3_Komi5);
                kingaku += (taxInfo.mKzUrgHen4_Nuki5 + taxInfo.mKzUrgHen4_Zei5 + taxInfo.mKzUrgHen4_Komi5);
                kingaku += (taxInfo.mKzUrgHen5_Nuki5 + taxInfo.mKzUrgHen5_Zei5 + taxInfo.mKzUrgHen5_Komi5);
                kingaku += (taxInfo.mKzUrgHen6_Nuki5 + taxInfo.mKzUrgHen6_Zei5 + taxInfo.mKzUrgHen6_Komi5);
            }
            // Block for the 3 rate, the last one checked.
            if (zeiritu == (int)S_SIWAKE.TaxRate.Percent3)
            {
                kingaku += (taxInfo.mKzUrgHen1_Nuki3 + taxInfo.mKzUrgHen1_Zei3 + taxInfo.mKzUrgHen1_Komi3);
                kingaku += (taxInfo.mKzUrgHen2_Nuki3 + taxInfo.mKzUrgHen2_Zei3 + taxInfo.mKzUrgHen2_Komi3);
                kingaku += (taxInfo.mKzUrgHen3_Nuki3 + taxInfo.mKzUrgHen3_Zei3 + taxInfo.mKzUrgHen3_Komi3);
                kingaku += (taxInfo.mKzUrgHen4_Nuki3 + taxInfo.mKzUrgHen4_Zei3 + taxInfo.mKzUrgHen4_Komi3);
                kingaku += (taxInfo.mKzUrgHen5_Nuki3 + taxInfo.mKzUrgHen5_Zei3 + taxInfo.mKzUrgHen5_Komi3);
                kingaku += (taxInfo.mKzUrgHen6_Nuki3 + taxInfo.mKzUrgHen6_Zei3 + taxInfo.mKzUrgHen6_Komi3);
            }

            // An unmatched zeiritu returns 0. The total keeps whatever sign the fields have,
            // because nothing here negates it.
            return kingaku;
        }

        /// <summary>
        /// 指定した税率の売上（税抜＋税額－課税売上がある場合の委託販売手数料）の合計を取得
        /// </summary>
        private static decimal GetSaleAmount2(SZeiCondInfo taxInfo, int zeiritu)
        {
            // Only the _Komi field of each class is used, minus that class's mItakuTesu at the
            // same rate. The _Nuki and _Zei fields are not part of this total, unlike in
            // GetSaleAmount1.
            decimal kingaku = 0;
            // Example at 10: class One with Komi10 11000 and ItakuTesu1_10 550, class Two with
            // Komi10 2200 and no fee, all others 0, gives 10450 + 2200 = 12650.
            if (zeiritu == (int)S_SIWAKE.TaxRate.Percent10)
            {
                // The fee is subtracted from the same class's _Komi before adding. A line is
                // negative when the fee is larger, and it still lowers the total.
                kingaku += taxInfo.mKzUrg1_Komi10 - taxInfo.mItakuTesu1_10;
                kingaku += taxInfo.mKzUrg2_Komi10 - taxInfo.mItakuTesu2_10;
                kingaku += taxInfo.mKzUrg3_Komi10 - taxInfo.mItakuTesu3_10;
                kingaku += taxInfo.mKzUrg4_Komi10 - taxInfo.mItakuTesu4_10;
                kingaku += taxInfo.mKzUrg5_Komi10 - taxInfo.mItakuTesu5_10;
                kingaku += taxInfo.mKzUrg6_Komi10 - taxInfo.mItakuTesu6_10;

            }
            // The 8K block pairs each mKzUrgN_Komi8K with mItakuTesuN_8K.
            if (zeiritu == (int)S_SIWAKE.TaxRate.Percent8K)
            {
                kingaku += taxInfo.mKzUrg1_Komi8K - taxInfo.mItakuTesu1_8K;
                kingaku += taxInfo.mKzUrg2_Komi8K - taxInfo.mItakuTesu2_8K;
                kingaku += taxInfo.mKzUrg3_Komi8K - taxInfo.mItakuTesu3_8K;
                kingaku += taxInfo.mKzUrg4_Komi8K - taxInfo.mItakuTesu4_8K;
                kingaku += taxInfo.mKzUrg5_Komi8K - taxInfo.mItakuTesu5_8K;
                kingaku += taxInfo.mKzUrg6_Komi8K - taxInfo.mItakuTesu6_8K;

            }

            // The 8 block uses the fields with the 8 suffix and none of the 8K fields.
            if (zeiritu == (int)S_SIWAKE.TaxRate.Percent8)
            {
                kingaku += taxInfo.mKzUrg1_Komi8 - taxInfo.mItakuTesu1_8;
                kingaku += taxInfo.mKzUrg2_Komi8 - taxInfo.mItakuTesu2_8;
                kingaku += taxInfo.mKzUrg3_Komi8 - taxInfo.mItakuTesu3_8;
                kingaku += taxInfo.mKzUrg4_Komi8 - taxInfo.mItakuTesu4_8;
                kingaku += taxInfo.mKzUrg5_Komi8 - taxInfo.mItakuTesu5_8;
                kingaku += taxInfo.mKzUrg6_Komi8 - taxInfo.mItakuTesu6_8;

            }

            // Block for the 5 rate, using the same Komi-minus-fee step for each class.
            if (zeiritu == (int)S_SIWAKE.TaxRate.Percent5)
            {
                kingaku += taxInfo.mKzUrg1_Komi5 - taxInfo.mItakuTesu1_5;
                kingaku += taxInfo.mKzUrg2_Komi5 - taxInfo.mItakuTesu2_5;
                kingaku += taxInfo.mKzUrg3_Komi5 - taxInfo.mItakuTesu3_5;
                kingaku += taxInfo.mKzUrg4_Komi5 - taxInfo.mItakuTesu4_5;
                kingaku += taxInfo.mKzUrg5_Komi5 - taxInfo.mItakuTesu5_5;
                kingaku += taxInfo.mKzUrg6_Komi5 - taxInfo.mItakuTesu6_5;
            }

            // Block for the 3 rate, the last one checked.
            if (zeiritu == (int)S_SIWAKE.TaxRate.Percent3)
            {
                kingaku += taxInfo.mKzUrg1_Komi3 - taxInfo.mItakuTesu1_3;
                kingaku += taxInfo.mKzUrg2_Komi3 - taxInfo.mItakuTesu2_3;
                kingaku += taxInfo.mKzUrg3_Komi3 - taxInfo.mItakuTesu3_3;
                kingaku += taxInfo.mKzUrg4_Komi3 - taxInfo.mItakuTesu4_3;
                kingaku += taxInfo.mKzUrg5_Komi3 - taxInfo.mItakuTesu5_3;
                kingaku += taxInfo.mKzUrg6_Komi3 - taxInfo.mItakuTesu6_3;

            }

            // Returns 0 for an unmatched zeiritu, as the other two sum methods do.
            return kingaku;
        }
    }
}
