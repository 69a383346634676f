/*
 * Decides, for one business category and one tax rate, whether any of seven amount fields on an
 * SZeiCondInfo is nonzero. The answer is true as soon as one such field is found. The static
 * helper only reads taxInfo and keeps no state, so no call order is needed within this part of the
 * partial class SZeiShinkoku. The tax rate picks one of five branches, each reading fields with
 * its own suffix (10, 8K, 8, 5, 3). The category then picks which numbered field group, 1 to 6,
 * within that branch is tested.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2004
{
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        /// <summary>
        /// 指定の事業区分・税率に課税売上関連の金額が存在するかどうかを判定する
        /// </summary>
        /// <param name="taxInfo"></param>
        /// <param name="jigyou"></param>
        /// <param name="zeiritu"></param>
        /// <returns></returns>
        private static bool IsMotoAtaiZeroForNotTumiage(
              SZeiCondInfo taxInfo,
              SZeiCondInfo.JigyoKbnValue jigyou,
              S_SIWAKE.TaxRate zeiritu)
        {
            // The rate is matched first because each rate has its own set of fields. Amounts
            // stored under other rates never affect the answer. For example, with zeiritu
            // Percent10, jigyou One and only mKzUrg1_Nuki8 = 1000 set, no tested field is nonzero,
            // so the method returns false at the end of this branch. A zeiritu that equals none of
            // the five handled rates skips every branch and reaches the final return false.
            if (S_SIWAKE.TaxRate.Percent10 == zeiritu)
            {
                // Each category block tests the same seven fields, differing only in the group
                // digit in their names. The blocks are separate ifs rather than else-if. A matched
                // category whose fields are all zero therefore falls through the remaining
                // comparisons to the return false that closes the rate branch.
                if (SZeiCondInfo.JigyoKbnValue.One == jigyou)
                {
                    // The test is != 0 rather than > 0, so negative amounts also count as present:
                    // mKzUrg1_Zei10 = -300 alone makes the result true. The || chain
                    // short-circuits, so the fields after the first nonzero one are not read.
                    // taxInfo is dereferenced only here and in the matching blocks below. A null
                    // taxInfo therefore throws only when both the rate and the category match a
                    // handled case, and otherwise the method returns false without touching it.
                    if ((0 != taxInfo.mKzUrg1_Nuki10)
                    || (0 != taxInfo.mKzUrg1_Komi10)
                    || (0 != taxInfo.mItakuTesu1_10)
                    || (0 != taxInfo.mKzUrg1_Zei10)
                    || (0 != taxInfo.mKzUrgHen1_Zei10)
                    || (0 != taxInfo.mKzUrgHen1_Nuki10)
                    || (0 != taxInfo.mKzUrgHen1_Komi10))
                    {
                        // The early return ends the whole method, not just this block, so no other
                        // category or rate is examined once a nonzero field is found.
                        return true;
                    }
                }
                // Same seven-field test for group 2. A jigyou value other than One through Six
                // matches none of these blocks and yields false for the rate.
                if (SZeiCondInfo.JigyoKbnValue.Two == jigyou)
                {
                    // Worked case: with mKzUrg2_Nuki10 = 0 and mKzUrg2_Komi10 = 1100, the first
                    // operand is false, the second is true, and the method returns true without
                    // reading the remaining five fields.
                    if ((0 != taxInfo.mKzUrg2_Nuki10)
                    || (0 != taxInfo.mKzUrg2_Komi10)
                    || (0 != taxInfo.mItakuTesu2_10)
                    || (0 != taxInfo.mKzUrg2_Zei10)
                    || (0 != taxInfo.mKzUrgHen2_Zei10)
                    || (0 != taxInfo.mKzUrgHen2_Nuki10)
                    || (0 != taxInfo.mKzUrgHen2_Komi10))
                    {
                        // Reached when any group-2 field at this rate is nonzero.
                        return true;
                    }
                }
                // Group 3 follows the same pattern, reading only the fields whose names carry 3
                // and the 10 suffix.
                if (SZeiCondInfo.JigyoKbnValue.Three == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg3_Nuki10)
                    || (0 != taxInfo.mKzUrg3_Komi10)
                    || (0 != taxInfo.mItakuTesu3_10)
                    || (0 != taxInfo.mKzUrg3_Zei10)
                    || (0 != taxInfo.mKzUrgHen3_Zei10)
                    || (0 != taxInfo.mKzUrgHen3_Nuki10)
                    || (0 != taxInfo.mKzUrgHen3_Komi10))
                    {
                        return true;
                    }
                }
                // Group 4, same seven-field test. A new field added to the group would have to be
                // added to this chain and to the matching chain in every other rate branch.
                if (SZeiCondInfo.JigyoKbnValue.Four == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg4_Nuki10)
                    || (0 != taxInfo.mKzUrg4_Komi10)
                    || (0 != taxInfo.mItakuTesu4_10)
                    || (0 != taxInfo.mKzUrg4_Zei10)
                    || (0 != taxInfo.mKzUrgHen4_Zei10)
                    || (0 != taxInfo.mKzUrgHen4_Nuki10)
                    || (0 != taxInfo.mKzUrgHen4_Komi10))
                    {
                        return true;
                    }
                }
                // Group 5, with the same seven fields and short-circuit order as the blocks above.
                if (SZeiCondInfo.JigyoKbnValue.Five == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg5_Nuki10)
                    || (0 != taxInfo.mKzUrg5_Komi10)
                    || (0 != taxInfo.mItakuTesu5_10)
                    || (0 != taxInfo.mKzUrg5_Zei10)
                    || (0 != taxInfo.mKzUrgHen5_Zei10)
                    || (0 != taxInfo.mKzUrgHen5_Nuki10)
                    || (0 != taxInfo.mKzUrgHen5_Komi10))
                    {
                        return true;
                    }
                }
                // Group 6 is the last category handled. No block here covers any other category
                // value.
                if (SZeiCondInfo.JigyoKbnValue.Six == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg6_Nuki10)
                    || (0 != taxInfo.mKzUrg6_Komi10)
                    || (0 != taxInfo.mItakuTesu6_10)
                    || (0 != taxInfo.mKzUrg6_Zei10)
                    || (0 != taxInfo.mKzUrgHen6_Zei10)
                    || (0 != taxInfo.mKzUrgHen6_Nuki10)
                    || (0 != taxInfo.mKzUrgHen6_Komi10))
                    {
                        return true;
                    }
                }
                // Ends the Percent10 branch when the category matched nothing or all its fields
                // were zero. Control does not continue into the other rate branches, because they
                // are else-if alternatives.
                return false;
            }
            else if (S_SIWAKE.TaxRate.Percent8K == zeiritu)
            {
                // The Percent8K branch repeats the category dispatch but reads only fields with
                // the 8K suffix. These are separate fields from the plain 8 suffix used under
                // Percent8, so amounts under one of these rates do not count for the other.
                if (SZeiCondInfo.JigyoKbnValue.One == jigyou)
                {
                    // Group 1 under 8K: any of the seven fields being nonzero, including a
                    // negative value, makes the result true.
                    if ((0 != taxInfo.mKzUrg1_Nuki8K)
                    || (0 != taxInfo.mKzUrg1_Komi8K)
                    || (0 != taxInfo.mItakuTesu1_8K)
                    || (0 != taxInfo.mKzUrg1_Zei8K)
                    || (0 != taxInfo.mKzUrgHen1_Zei8K)
                    || (0 != taxInfo.mKzUrgHen1_Nuki8K)
                    || (0 != taxInfo.mKzUrgHen1_Komi8K))
                    {
                        return true;
                    }
                }
                // Group 2 under 8K, checked only when jigyou is Two.
                if (SZeiCondInfo.JigyoKbnValue.Two == jigyou)
                {
                    // Worked case: with zeiritu Percent8K, jigyou Two and mKzUrg2_Komi8K = 1080
                    // (others zero), the condition is true at its second operand, and the method
                    // returns true below.
                    if ((0 != taxInfo.mKzUrg2_Nuki8K)
                    || (0 != taxInfo.mKzUrg2_Komi8K)
                    || (0 != taxInfo.mItakuTesu2_8K)
                    || (0 != taxInfo.mKzUrg2_Zei8K)
                    || (0 != taxInfo.mKzUrgHen2_Zei8K)
                    || (0 != taxInfo.mKzUrgHen2_Nuki8K)
                    || (0 != taxInfo.mKzUrgHen2_Komi8K))
                    {
                        return true;
                    }
                }
                // Group 3 under 8K follows the same seven-field pattern.
                if (SZeiCondInfo.JigyoKbnValue.Three == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg3_Nuki8K)
                    || (0 != taxInfo.mKzUrg3_Komi8K)
                    || (0 != taxInfo.mItakuTesu3_8K)
                    || (0 != taxInfo.mKzUrg3_Zei8K)
                    || (0 != taxInfo.mKzUrgHen3_Zei8K)
                    || (0 != taxInfo.mKzUrgHen3_Nuki8K)
                    || (0 != taxInfo.mKzUrgHen3_Komi8K))
                    {
                        return true;
                    }
                }
                // Group 4 under 8K, same test.
                if (SZeiCondInfo.JigyoKbnValue.Four == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg4_Nuki8K)
                    || (0 != taxInfo.mKzUrg4_Komi8K)
                    || (0 != taxInfo.mItakuTesu4_8K)
                    || (0 != taxInfo.mKzUrg4_Zei8K)
                    || (0 != taxInfo.mKzUrgHen4_Zei8K)
                    || (0 != taxInfo.mKzUrgHen4_Nuki8K)
                    || (0 != taxInfo.mKzUrgHen4_Komi8K))
                    {
                        return true;
                    }
                }
                // Group 5 under 8K, same test.
                if (SZeiCondInfo.JigyoKbnValue.Five == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg5_Nuki8K)
                    || (0 != taxInfo.mKzUrg5_Komi8K)
                    || (0 != taxInfo.mItakuTesu5_8K)
                    || (0 != taxInfo.mKzUrg5_Zei8K)
                    || (0 != taxInfo.mKzUrgHen5_Zei8K)
                    || (0 != taxInfo.mKzUrgHen5_Nuki8K)
                    || (0 != taxInfo.mKzUrgHen5_Komi8K))
                    {
                        return true;
                    }
                }
                // Group 6 under 8K is the last category in this branch.
                if (SZeiCondInfo.JigyoKbnValue.Six == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg6_Nuki8K)
                    || (0 != taxInfo.mKzUrg6_Komi8K)
                    || (0 != taxInfo.mItakuTesu6_8K)
                    || (0 != taxInfo.mKzUrg6_Zei8K)
                    || (0 != taxInfo.mKzUrgHen6_Zei8K)
                    || (0 != taxInfo.mKzUrgHen6_Nuki8K)
                    || (0 != taxInfo.mKzUrgHen6_Komi8K))
                    {
                        return true;
                    }
                }
                // Closes the 8K branch with false when no tested field was nonzero.
                return false;
            }
            else if (S_SIWAKE.TaxRate.Percent8 == zeiritu)
            {
                // Category dispatch for the plain 8 rate, in the same order One through Six as the
                // other branches.
                if (SZeiCondInfo.JigyoKbnValue.One == jigyou)
                {
                    // Group 1 at the plain 8 rate: true when any of these seven is nonzero. For
                    // example, mKzUrgHen1_Nuki8 = -50 alone is enough.
                    if ((0 != taxInfo.mKzUrg1_Nuki8)
                    || (0 != taxInfo.mKzUrg1_Komi8)
                    || (0 != taxInfo.mItakuTesu1_8)
                    || (0 != taxInfo.mKzUrg1_Zei8)
                    || (0 != taxInfo.mKzUrgHen1_Zei8)
                    || (0 != taxInfo.mKzUrgHen1_Nuki8)
                    || (0 != taxInfo.mKzUrgHen1_Komi8))
                    {
                        return true;
                    }
                }
                // Group 2 at the plain 8 rate.
                if (SZeiCondInfo.JigyoKbnValue.Two == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg2_Nuki8)
                    || (0 != taxInfo.mKzUrg2_Komi8)
                    || (0 != taxInfo.mItakuTesu2_8)
                    || (0 != taxInfo.mKzUrg2_Zei8)
                    || (0 != taxInfo.mKzUrgHen2_Zei8)
                    || (0 != taxInfo.mKzUrgHen2_Nuki8)
                    || (0 != taxInfo.mKzUrgHen2_Komi8))
                    {
                        return true;
                    }
                }
                // Group 3 at the plain 8 rate.
                if (SZeiCondInfo.JigyoKbnValue.Three == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg3_Nuki8)
                    || (0 != taxInfo.mKzUrg3_Komi8)
                    || (0 != taxInfo.mItakuTesu3_8)
                    || (0 != taxInfo.mKzUrg3_Zei8)
                    || (0 != taxInfo.mKzUrgHen3_Zei8)
                    || (0 != taxInfo.mKzUrgHen3_Nuki8)
                    || (0 != taxInfo.mKzUrgHen3_Komi8))
                    {
                        return true;
                    }
                }
                // Group 4 at the plain 8 rate.
                if (SZeiCondInfo.JigyoKbnValue.Four == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg4_Nuki8)
                    || (0 != taxInfo.mKzUrg4_Komi8)
                    || (0 != taxInfo.mItakuTesu4_8)
                    || (0 != taxInfo.mKzUrg4_Zei8)
                    || (0 != taxInfo.mKzUrgHen4_Zei8)
                    || (0 != taxInfo.mKzUrgHen4_Nuki8)
                    || (0 != taxInfo.mKzUrgHen4_Komi8))
                    {
                        return true;
                    }
                }
                // Group 5 at the plain 8 rate.
                if (SZeiCondInfo.JigyoKbnValue.Five == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg5_Nuki8)
                    || (0 != taxInfo.mKzUrg5_Komi8)
                    || (0 != taxInfo.mItakuTesu5_8)
                    || (0 != taxInfo.mKzUrg5_Zei8)
                    || (0 != taxInfo.mKzUrgHen5_Zei8)
                    || (0 != taxInfo.mKzUrgHen5_Nuki8)
                    || (0 != taxInfo.mKzUrgHen5_Komi8))
                    {
                        return true;
                    }
                }
                // Group 6 at the plain 8 rate.
                if (SZeiCondInfo.JigyoKbnValue.Six == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg6_Nuki8)
                    || (0 != taxInfo.mKzUrg6_Komi8)
                    || (0 != taxInfo.mItakuTesu6_8)
                    || (0 != taxInfo.mKzUrg6_Zei8)
                    || (0 != taxInfo.mKzUrgHen6_Zei8)
                    || (0 != taxInfo.mKzUrgHen6_Nuki8)
                    || (0 != taxInfo.mKzUrgHen6_Komi8))
                    {
                        return true;
                    }
                }
                // False for the plain 8 rate when the category is unmatched or all of its fields
                // are zero.
                return false;
            }
            else if (S_SIWAKE.TaxRate.Percent5 == zeiritu)
            {
                if (SZeiCondInfo.JigyoKbnValue.One == jigyou)
                {
                    // Group 1 at the 5 rate. As elsewhere, short-circuit evaluation stops at the
                    // first nonzero field.
                    if ((0 != taxInfo.mKzUrg1_Nuki5)
                    || (0 != taxInfo.mKzUrg1_Komi5)
                    || (0 != taxInfo.mItakuTesu1_5)
                    || (0 != taxInfo.mKzUrg1_Zei5)
                    || (0 != taxInfo.mKzUrgHen1_Zei5)
                    || (0 != taxInfo.mKzUrgHen1_Nuki5)
                    || (0 != taxInfo.mKzUrgHen1_Komi5))
                    {
                        return true;
                    }
                }
                // Group 2 at the 5 rate.
                if (SZeiCondInfo.JigyoKbnValue.Two == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg2_Nuki5)
                    || (0 != taxInfo.mKzUrg2_Komi5)
                    || (0 != taxInfo.mItakuTesu2_5)
                    || (0 != taxInfo.mKzUrg2_Zei5)
                    || (0 != taxInfo.mKzUrgHen2_Zei5)
                    || (0 != taxInfo.mKzUrgHen2_Nuki5)
                    || (0 != taxInfo.mKzUrgHen2_Komi5))
                    {
                        return true;
                    }
                }
                // Group 3 at the 5 rate.
                if (SZeiCondInfo.JigyoKbnValue.Three == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg3_Nuki5)
                    || (0 != taxInfo.mKzUrg3_Komi5)
                    || (0 != taxInfo.mItakuTesu3_5)
                    || (0 != taxInfo.mKzUrg3_Zei5)
                    || (0 != taxInfo.mKzUrgHen3_Zei5)
                    || (0 != taxInfo.mKzUrgHen3_Nuki5)
                    || (0 != taxInfo.mKzUrgHen3_Komi5))
                    {
                        return true;
                    }
                }
                // Group 4 at the 5 rate.
                if (SZeiCondInfo.JigyoKbnValue.Four == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg4_Nuki5)
                    || (0 != taxInfo.mKzUrg4_Komi5)
                    || (0 != taxInfo.mItakuTesu4_5)
                    || (0 != taxInfo.mKzUrg4_Zei5)
                    || (0 != taxInfo.mKzUrgHen4_Zei5)
                    || (0 != taxInfo.mKzUrgHen4_Nuki5)
                    || (0 != taxInfo.mKzUrgHen4_Komi5))
                    {
                        return true;
                    }
                }
                // Group 5 at the 5 rate.
                if (SZeiCondInfo.JigyoKbnValue.Five == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg5_Nuki5)
                    || (0 != taxInfo.mKzUrg5_Komi5)
                    || (0 != taxInfo.mItakuTesu5_5)
                    || (0 != taxInfo.mKzUrg5_Zei5)
                    || (0 != taxInfo.mKzUrgHen5_Zei5)
                    || (0 != taxInfo.mKzUrgHen5_Nuki5)
                    || (0 != taxInfo.mKzUrgHen5_Komi5))
                    {
                        return true;
                    }
                }
                // Group 6 at the 5 rate.
                if (SZeiCondInfo.JigyoKbnValue.Six == jigyou)
                {
                    if ((0 != taxInfo.mKzUrg6_Nuki5)
                    || (0 != taxInfo.mKzUrg6_Komi5)
                    || (0 != taxInfo.mItakuTesu6_5)
                    || (0 != taxInfo.mKzUrg6_Zei5)
                    || (0 != taxInfo.mKzUrgHen6_Zei5)
                    || (0 != taxInfo.mKzUrgHen6_Nuki5)
                    || (0 != taxInfo.mKzUrgHen6_Komi5))
                    {
                        return true;
                    }
                }
                // False for the 5 rate when nothing nonzero was found in the selected group.
                return false;
            }
            else if (S_SIWAKE.TaxRate.Percent3 == zeiritu)
            {
                if (SZeiCondInfo.JigyoKbnValue.One == jigyou)
                {
                    // Group 1 at the 3 rate: any nonzero field among these seven returns true.
                    if ((0 != taxInfo.mKzUrg1_Nuki3)
                    || (0 != taxInfo.mKzUrg1_Komi3)
                    || (0 != taxInfo.mItakuTesu1_3)
                    || (0 != taxInfo.mKzUrg1_Zei3)
                    || (0 != taxInfo.mKzUrgHen1_Zei3)
                    || (0 != taxInfo.mKzUrgHen1_Nuki3)
                    || (0 != taxInfo.mKzUrgHen1_Komi3))
                    {
                        return true;
                    }
                }
                if (SZeiCondInfo.JigyoKbnValue.Two == jigyou)
                {
                    // Group 2 at the 3 rate.
                    if ((0 != taxInfo.mKzUrg2_Nuki3)
                    || (0 != taxInfo.mKzUrg2_Komi3)
                    || (0 != taxInfo.mItakuTesu2_3)
                    || (0 != taxInfo.mKzUrg2_Zei3)
                    || (0 != taxInfo.mKzUrgHen2_Zei3)
                    || (0 != taxInfo.mKzUrgHen2_Nuki3)
                    || (0 != taxInfo.mKzUrgHen2_Komi3))
                    {
                        return true;
                    }
                }
                if (SZeiCondInfo.JigyoKbnValue.Three == jigyou)
                {
                    // Group 3 at the 3 rate. The first digit in each name is the group, and the
                    // trailing 3 is the rate suffix.
                    if ((0 != taxInfo.mKzUrg3_Nuki3)
                    || (0 != taxInfo.mKzUrg3_Komi3)
                    || (0 != taxInfo.mItakuTesu3_3)
                    || (0 != taxInfo.mKzUrg3_Zei3)
                    || (0 != taxInfo.mKzUrgHen3_Zei3)
                    || (0 != taxInfo.mKzUrgHen3_Nuki3)
                    || (0 != taxInfo.mKzUrgHen3_Komi3))
                    {
                        return true;
                    }
                }
                if (SZeiCondInfo.JigyoKbnValue.Four == jigyou)
                {
                    // Group 4 at the 3 rate.
                    if ((0 != taxInfo.mKzUrg4_Nuki3)
                    || (0 != taxInfo.mKzUrg4_Komi3)
                    || (0 != taxInfo.mItakuTesu4_3)
                    || (0 != taxInfo.mKzUrg4_Zei3)
                    || (0 != taxInfo.mKzUrgHen4_Zei3)
                    || (0 != taxInfo.mKzUrgHen4_Nuki3)
                    || (0 != taxInfo.mKzUrgHen4_Komi3))
                    {
                        return true;
                    }
                }
                if (SZeiCondInfo.JigyoKbnValue.Five == jigyou)
                {
                    // Group 5 at the 3 rate.
                    if ((0 != taxInfo.mKzUrg5_Nuki3)
                    || (0 != taxInfo.mKzUrg5_Komi3)
                    || (0 != taxInfo.mItakuTesu5_3)
                    || (0 != taxInfo.mKzUrg5_Zei3)
                    || (0 != taxInfo.mKzUrgHen5_Zei3)
                    || (0 != taxInfo.mKzUrgHen5_Nuki3)
                    || (0 != taxInfo.mKzUrgHen5_Komi3))
                    {
                        return true;
                    }
                }
                if (SZeiCondInfo.JigyoKbnValue.Six == jigyou)
                {
                    // Group 6 at the 3 rate, the final category test in the method.
                    if ((0 != taxInfo.mKzUrg6_Nuki3)
                    || (0 != taxInfo.mKzUrg6_Komi3)
                    || (0 != taxInfo.mItakuTesu6_3)
                    || (0 != taxInfo.mKzUrg6_Zei3)
                    || (0 != taxInfo.mKzUrgHen6_Zei3)
                    || (0 != taxInfo.mKzUrgHen6_Nuki3)
                    || (0 != taxInfo.mKzUrgHen6_Komi3))
                    {
                        return true;
                    }
                }
                // False for the 3 rate when the selected group's fields are all zero or the
                // category is unmatched.
                return false;
            }
            // Reached only when zeiritu equals none of the five handled rates. Such a rate is
            // treated as having no amounts, without reading taxInfo.
            return false;
        }
    }
}
