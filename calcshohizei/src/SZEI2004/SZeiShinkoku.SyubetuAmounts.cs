/*
 * Sums amounts held in an SZeiCondInfo for the consumption tax return. The amounts are keyed by a
 * rate code: 0 for 3%, 1 for 5%, 2 for 8%, 3 for 10% and 4 for reduced 8%, per the inline
 * comments. Most fields also come in six numbered slots, 1 to 6, whose values are added together.
 * GetSyubetuAmount and GetHenkanAmount2 reduce those slot fields to one decimal, and GetJigyoCnt
 * scans the same slots to count the active ones and writes a slot number into taxInfo.jigyoKbn.
 * CalTotal5 adds columns from one report detail row, ZeiCalc forwards to a CalcDecimalUtil
 * routine, and Sort_Tag is a plain value holder; the methods are static and share no mutable
 * state, so no call order is needed.
 */
using System.Collections.Generic;
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2004
{
    /// <summary>
    /// 消費税の申告のための入力情報を保持し、計算を行います
    /// </summary>
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        // 入力データMAX値
        static readonly short[,] l_DataMax = new short[,] { 
            {32,3},//urg
            {24,6},//keika
            {24,6},//keika_men
            {31,6},//urd_urg
            {31,6},//urd_keika
            {30,3},//kogaku
            {21,6},//hen_urg
            {21,6},//hen_keika
            {55,7},//tokure
            {55,6},//tokure_men
        };

        /// <summary>
        /// 消費税率の対象税率（税率にかかる執務コード）
        /// 2019年10月以降用の税率10％,8％
        /// </summary>
        private static readonly IEnumerable<S_SIWAKE.TaxRate> NewTaxRateList = new[]
        {
            S_SIWAKE.TaxRate.Percent8K,
            S_SIWAKE.TaxRate.Percent10
        };
        /// <summary>
        /// 消費税率の対象税率（税率にかかる執務コード）
        /// ～2019年9月までの税率3%,5%,8%
        /// </summary>
        private static readonly IEnumerable<S_SIWAKE.TaxRate> OldTaxRateList = new[]
        {
            S_SIWAKE.TaxRate.Percent3,
            S_SIWAKE.TaxRate.Percent5,
            S_SIWAKE.TaxRate.Percent8
        };
        /// <summary>
        /// 返還金額計算
        /// </summary>
        private static decimal GetHenkanAmount2(SZeiCondInfo taxInfo, int zeiritu)
        {
            // Accumulator for the six mKzUrgHen*_Komi fields of one rate; it stays 0 when zeiritu
            // matches none of the codes 0 to 4.
            decimal wkgaku = 0;

            // The five rate checks are separate ifs, but the codes are distinct, so at most one
            // block runs. Example with zeiritu 3 and Hen1 to Hen6 Komi10 of 1000, 0, 0, 500, 0, 0:
            // the sum is 1500. Unlike GetSyubetuAmount, this method has no IsKeikaSochi gate, so
            // codes 0 to 2 return their sums even when that flag is false.
            if (zeiritu == 3) // 税率10
            {
                // Slots 1 to 6 are added in turn with +=, so any slot left at zero simply adds
                // nothing.
                wkgaku += taxInfo.mKzUrgHen1_Komi10;
                wkgaku += taxInfo.mKzUrgHen2_Komi10;
                wkgaku += taxInfo.mKzUrgHen3_Komi10;
                wkgaku += taxInfo.mKzUrgHen4_Komi10;
                wkgaku += taxInfo.mKzUrgHen5_Komi10;
                wkgaku += taxInfo.mKzUrgHen6_Komi10;
            }
            // Code 4 reads the 8K fields, which are kept apart from the plain 8 fields that code 2
            // reads.
            if (zeiritu == 4) // 税率8 軽減
            {
                wkgaku += taxInfo.mKzUrgHen1_Komi8K;
                wkgaku += taxInfo.mKzUrgHen2_Komi8K;
                wkgaku += taxInfo.mKzUrgHen3_Komi8K;
                wkgaku += taxInfo.mKzUrgHen4_Komi8K;
                wkgaku += taxInfo.mKzUrgHen5_Komi8K;
                wkgaku += taxInfo.mKzUrgHen6_Komi8K;
            }
            if (zeiritu == 2) // 税率8
            {
                wkgaku += taxInfo.mKzUrgHen1_Komi8;
                wkgaku += taxInfo.mKzUrgHen2_Komi8;
                wkgaku += taxInfo.mKzUrgHen3_Komi8;
                wkgaku += taxInfo.mKzUrgHen4_Komi8;
                wkgaku += taxInfo.mKzUrgHen5_Komi8;
                wkgaku += taxInfo.mKzUrgHen6_Komi8;
            }
            // Code 1 reads the 5 fields; like codes 0 and 2, it is returned here without checking
            // IsKeikaSochi.
            if (zeiritu == 1) // 税率5
            {
                wkgaku += taxInfo.mKzUrgHen1_Komi5;
                wkgaku += taxInfo.mKzUrgHen2_Komi5;
                wkgaku += taxInfo.mKzUrgHen3_Komi5;
                wkgaku += taxInfo.mKzUrgHen4_Komi5;
                wkgaku += taxInfo.mKzUrgHen5_Komi5;
                wkgaku += taxInfo.mKzUrgHen6_Komi5;
            }
            if (zeiritu == 0) // 税率3
            {
                wkgaku += taxInfo.mKzUrgHen1_Komi3;
                wkgaku += taxInfo.mKzUrgHen2_Komi3;
                wkgaku += taxInfo.mKzUrgHen3_Komi3;
                wkgaku += taxInfo.mKzUrgHen4_Komi3;
                wkgaku += taxInfo.mKzUrgHen5_Komi3;
                wkgaku += taxInfo.mKzUrgHen6_Komi3;
            }

            // An unknown code such as 5 or -1 falls through every block and returns 0 rather than
            // throwing.
            return wkgaku;
        }
        #region GetSyubetuAmount
        /// <summary>
        /// 種別金額計算
        /// </summary>
        private static decimal GetSyubetuAmount(SZeiCondInfo taxInfo, int syu, int zeiritu)
        {
            // The result is chosen by two keys: zeiritu picks the rate block and syu picks the
            // field family. For syu, 0 means mKzUrg*_Nuki, 1 mKzUrg*_Zei, 2 mKzUrg*_Komi, 3
            // mItakuTesu*, 4 mKzUrgHen*_Nuki, 5 mKzUrgHen*_Zei and 6 mKzUrgHen*_Komi, each summed
            // over slots 1 to 6. Any other syu or zeiritu leaves this at 0.
            decimal wkkingaku = 0;

            // 経過措置対象外なら旧税率（3％,5％,8％）は抜ける
            if (taxInfo.IsKeikaSochi == false)
            {
                // This early exit comes before any field is read. With IsKeikaSochi false, zeiritu
                // 2 and syu 0, the result is 0 even if mKzUrg1_Nuki8 holds 1000. Codes 3 and 4 are
                // never gated and always go on to the switch.
                if (zeiritu == 0 || zeiritu == 1 || zeiritu == 2)
                {
                    // wkkingaku is still 0 here, so this return is the gated zero result.
                    return wkkingaku;
                }
            }

            // Every rate block has a switch with no default, so a syu outside 0 to 6, such as 7,
            // keeps the initial 0. Each case assigns the sum rather than adding to it, and only
            // one rate block can match.
            if (zeiritu == 3) // 税率10
            {
                switch (syu)
                {
                    case 0:
                        // Example: mKzUrg1 to mKzUrg6 _Nuki10 of 100, 200, 0, 0, 0, 50 give 350.
                        wkkingaku = taxInfo.mKzUrg1_Nuki10 +
                                      taxInfo.mKzUrg2_Nuki10 +
                                      taxInfo.mKzUrg3_Nuki10 +
                                      taxInfo.mKzUrg4_Nuki10 +
                                      taxInfo.mKzUrg5_Nuki10 +
                                      taxInfo.mKzUrg6_Nuki10;
                        break;
                    case 1:
                        wkkingaku = taxInfo.mKzUrg1_Zei10 +
                                      taxInfo.mKzUrg2_Zei10 +
                                      taxInfo.mKzUrg3_Zei10 +
                                      taxInfo.mKzUrg4_Zei10 +
                                      taxInfo.mKzUrg5_Zei10 +
                                      taxInfo.mKzUrg6_Zei10;
                        break;
                    case 2:
                        wkkingaku = taxInfo.mKzUrg1_Komi10 +
                                      taxInfo.mKzUrg2_Komi10 +
                                      taxInfo.mKzUrg3_Komi10 +
                                      taxInfo.mKzUrg4_Komi10 +
                                      taxInfo.mKzUrg5_Komi10 +
                                      taxInfo.mKzUrg6_Komi10;
                        break;
                    case 3:
                        // Kind 3 draws on the mItakuTesu fields, a separate family from mKzUrg and
                        // mKzUrgHen, named with a plain rate suffix (_10) instead of
                        // Nuki/Zei/Komi.
                        wkkingaku = taxInfo.mItakuTesu1_10 +
                                      taxInfo.mItakuTesu2_10 +
                                      taxInfo.mItakuTesu3_10 +
                                      taxInfo.mItakuTesu4_10 +
                                      taxInfo.mItakuTesu5_10 +
                                      taxInfo.mItakuTesu6_10;
                        break;
                    case 4:
                        // Kinds 4 to 6 use the return fields (mKzUrgHen). For kind 6 the sum is
                        // the same as GetHenkanAmount2 gives for this rate code, except that this
                        // method applies the IsKeikaSochi gate first.
                        wkkingaku = taxInfo.mKzUrgHen1_Nuki10 +
                                      taxInfo.mKzUrgHen2_Nuki10 +
                                      taxInfo.mKzUrgHen3_Nuki10 +
                                      taxInfo.mKzUrgHen4_Nuki10 +
                                      taxInfo.mKzUrgHen5_Nuki10 +
                                      taxInfo.mKzUrgHen6_Nuki10;
                        break;
                    case 5:
                        wkkingaku = taxInfo.mKzUrgHen1_Zei10 +
                                      taxInfo.mKzUrgHen2_Zei10 +
                                      taxInfo.mKzUrgHen3_Zei10 +
                                      taxInfo.mKzUrgHen4_Zei10 +
                                      taxInfo.mKzUrgHen5_Zei10 +
                                      taxInfo.mKzUrgHen6_Zei10;
                        break;
                    case 6:
                        wkkingaku = taxInfo.mKzUrgHen1_Komi10 +
                                      taxInfo.mKzUrgHen2_Komi10 +
                                      taxInfo.mKzUrgHen3_Komi10 +
                                      taxInfo.mKzUrgHen4_Komi10 +
                                      taxInfo.mKzUrgHen5_Komi10 +
                                      taxInfo.mKzUrgHen6_Komi10;
                        break;
                }
            }
            // Reduced-rate block (code 4). It uses the 8K-suffixed fields and is not subject to
            // the IsKeikaSochi gate above.
            if (zeiritu == 4) // 税率8 軽減
            {
                switch (syu)
                {
                    case 0:
                        wkkingaku = taxInfo.mKzUrg1_Nuki8K +
                                      taxInfo.mKzUrg2_Nuki8K +
                                      taxInfo.mKzUrg3_Nuki8K +
                                      taxInfo.mKzUrg4_Nuki8K +
                                      taxInfo.mKzUrg5_Nuki8K +
                                      taxInfo.mKzUrg6_Nuki8K;
                        break;
                    case 1:
                        wkkingaku = taxInfo.mKzUrg1_Zei8K +
                                      taxInfo.mKzUrg2_Zei8K +
                                      taxInfo.mKzUrg3_Zei8K +
                                      taxInfo.mKzUrg4_Zei8K +
                                      taxInfo.mKzUrg5_Zei8K +
                                      taxInfo.mKzUrg6_Zei8K;
                        break;
                    case 2:
                        wkkingaku = taxInfo.mKzUrg1_Komi8K +
                                      taxInfo.mKzUrg2_Komi8K +
                                      taxInfo.mKzUrg3_Komi8K +
                                      taxInfo.mKzUrg4_Komi8K +
                                      taxInfo.mKzUrg5_Komi8K +
                                      taxInfo.mKzUrg6_Komi8K;
                        break;
                    case 3:
                        // The reduced-rate mItakuTesu fields carry the _8K suffix, matching the
                        // other fields in this block.
                        wkkingaku = taxInfo.mItakuTesu1_8K +
                                      taxInfo.mItakuTesu2_8K +
                                      taxInfo.mItakuTesu3_8K +
                                      taxInfo.mItakuTesu4_8K +
                                      taxInfo.mItakuTesu5_8K +
                                      taxInfo.mItakuTesu6_8K;
                        break;
                    case 4:
                        wkkingaku = taxInfo.mKzUrgHen1_Nuki8K +
                                      taxInfo.mKzUrgHen2_Nuki8K +
                                      taxInfo.mKzUrgHen3_Nuki8K +
                                      taxInfo.mKzUrgHen4_Nuki8K +
                                      taxInfo.mKzUrgHen5_Nuki8K +
                                      taxInfo.mKzUrgHen6_Nuki8K;
                        break;
                    case 5:
                        wkkingaku = taxInfo.mKzUrgHen1_Zei8K +
                                      taxInfo.mKzUrgHen2_Zei8K +
                                      taxInfo.mKzUrgHen3_Zei8K +
                                      taxInfo.mKzUrgHen4_Zei8K +
                                      taxInfo.mKzUrgHen5_Zei8K +
                                      taxInfo.mKzUrgHen6_Zei8K;
                        break;
                    case 6:
                        wkkingaku = taxInfo.mKzUrgHen1_Komi8K +
                                      taxInfo.mKzUrgHen2_Komi8K +
                                      taxInfo.mKzUrgHen3_Komi8K +
                                      taxInfo.mKzUrgHen4_Komi8K +
                                      taxInfo.mKzUrgHen5_Komi8K +
                                      taxInfo.mKzUrgHen6_Komi8K;
                        break;
                }
            }
            // Code 2 is reached only when IsKeikaSochi is true, because otherwise the gate has
            // already returned 0.
            if (zeiritu == 2) // 税率8
            {
                switch (syu)
                {
                    case 0:
                        wkkingaku = taxInfo.mKzUrg1_Nuki8 +
                                      taxInfo.mKzUrg2_Nuki8 +
                                      taxInfo.mKzUrg3_Nuki8 +
                                      taxInfo.mKzUrg4_Nuki8 +
                                      taxInfo.mKzUrg5_Nuki8 +
                                      taxInfo.mKzUrg6_Nuki8;
                        break;
                    case 1:
                        wkkingaku = taxInfo.mKzUrg1_Zei8 +
                                      taxInfo.mKzUrg2_Zei8 +
                                      taxInfo.mKzUrg3_Zei8 +
                                      taxInfo.mKzUrg4_Zei8 +
                                      taxInfo.mKzUrg5_Zei8 +
                                      taxInfo.mKzUrg6_Zei8;
                        break;
                    case 2:
                        wkkingaku = taxInfo.mKzUrg1_Komi8 +
                                      taxInfo.mKzUrg2_Komi8 +
                                      taxInfo.mKzUrg3_Komi8 +
                                      taxInfo.mKzUrg4_Komi8 +
                                      taxInfo.mKzUrg5_Komi8 +
                                      taxInfo.mKzUrg6_Komi8;
                        break;
                    case 3:
                        wkkingaku = taxInfo.mItakuTesu1_8 +
                                      taxInfo.mItakuTesu2_8 +
                                      taxInfo.mItakuTesu3_8 +
                                      taxInfo.mItakuTesu4_8 +
                                      taxInfo.mItakuTesu5_8 +
                                      taxInfo.mItakuTesu6_8;
                        break;
                    case 4:
                        wkkingaku = taxInfo.mKzUrgHen1_Nuki8 +
                                      taxInfo.mKzUrgHen2_Nuki8 +
                                      taxInfo.mKzUrgHen3_Nuki8 +
                                      taxInfo.mKzUrgHen4_Nuki8 +
                                      taxInfo.mKzUrgHen5_Nuki8 +
                                      taxInfo.mKzUrgHen6_Nuki8;
                        break;
                    case 5:
                        wkkingaku = taxInfo.mKzUrgHen1_Zei8 +
                                      taxInfo.mKzUrgHen2_Zei8 +
                                      taxInfo.mKzUrgHen3_Zei8 +
                                      taxInfo.mKzUrgHen4_Zei8 +
                                      taxInfo.mKzUrgHen5_Zei8 +
                                      taxInfo.mKzUrgHen6_Zei8;
                        break;
                    case 6:
                        wkkingaku = taxInfo.mKzUrgHen1_Komi8 +
                                      taxInfo.mKzUrgHen2_Komi8 +
                                      taxInfo.mKzUrgHen3_Komi8 +
                                      taxInfo.mKzUrgHen4_Komi8 +
                                      taxInfo.mKzUrgHen5_Komi8 +
                                      taxInfo.mKzUrgHen6_Komi8;
                        break;
                }
            }
            // The 5% block (code 1) is also reachable only with IsKeikaSochi true.
            if (zeiritu == 1) // 税率5
            {
                switch (syu)
                {
                    case 0:
                        wkkingaku = taxInfo.mKzUrg1_Nuki5 +
                                      taxInfo.mKzUrg2_Nuki5 +
                                      taxInfo.mKzUrg3_Nuki5 +
                                      taxInfo.mKzUrg4_Nuki5 +
                                      taxInfo.mKzUrg5_Nuki5 +
                                      taxInfo.mKzUrg6_Nuki5;
                        break;
                    case 1:
                        wkkingaku = taxInfo.mKzUrg1_Zei5 +
                                      taxInfo.mKzUrg2_Zei5 +
                                      taxInfo.mKzUrg3_Zei5 +
                                      taxInfo.mKzUrg4_Zei5 +
                                      taxInfo.mKzUrg5_Zei5 +
                                      taxInfo.mKzUrg6_Zei5;
                        break;
                    case 2:
                        wkkingaku = taxInfo.mKzUrg1_Komi5 +
                                      taxInfo.mKzUrg2_Komi5 +
                                      taxInfo.mKzUrg3_Komi5 +
                                      taxInfo.mKzUrg4_Komi5 +
                                      taxInfo.mKzUrg5_Komi5 +
                                      taxInfo.mKzUrg6_Komi5;
                        break;
                    case 3:
                        wkkingaku = taxInfo.mItakuTesu1_5 +
                                      taxInfo.mItakuTesu2_5 +
                                      taxInfo.mItakuTesu3_5 +
                                      taxInfo.mItakuTesu4_5 +
                                      taxInfo.mItakuTesu5_5 +
                                      taxInfo.mItakuTesu6_5;
                        break;
                    case 4:
                        wkkingaku = taxInfo.mKzUrgHen1_Nuki5 +
                                      taxInfo.mKzUrgHen2_Nuki5 +
                                      taxInfo.mKzUrgHen3_Nuki5 +
                                      taxInfo.mKzUrgHen4_Nuki5 +
                                      taxInfo.mKzUrgHen5_Nuki5 +
                                      taxInfo.mKzUrgHen6_Nuki5;
                        break;
                    case 5:
                        wkkingaku = taxInfo.mKzUrgHen1_Zei5 +
                                      taxInfo.mKzUrgHen2_Zei5 +
                                      taxInfo.mKzUrgHen3_Zei5 +
                                      taxInfo.mKzUrgHen4_Zei5 +
                                      taxInfo.mKzUrgHen5_Zei5 +
                                      taxInfo.mKzUrgHen6_Zei5;
                        break;
                    case 6:
                        wkkingaku = taxInfo.mKzUrgHen1_Komi5 +
                                      taxInfo.mKzUrgHen2_Komi5 +
                                      taxInfo.mKzUrgHen3_Komi5 +
                                      taxInfo.mKzUrgHen4_Komi5 +
                                      taxInfo.mKzUrgHen5_Komi5 +
                                      taxInfo.mKzUrgHen6_Komi5;
                        break;
                }
            }
            // The 3% block (code 0) has the same gate; its cases mirror the other blocks field for
            // field.
            if (zeiritu == 0) // 税率3
            {
                switch (syu)
                {
                    case 0:
                        wkkingaku = taxInfo.mKzUrg1_Nuki3 +
                                      taxInfo.mKzUrg2_Nuki3 +
                                      taxInfo.mKzUrg3_Nuki3 +
                                      taxInfo.mKzUrg4_Nuki3 +
                                      taxInfo.mKzUrg5_Nuki3 +
                                      taxInfo.mKzUrg6_Nuki3;
                        break;
                    case 1:
                        wkkingaku = taxInfo.mKzUrg1_Zei3 +
                                      taxInfo.mKzUrg2_Zei3 +
                                      taxInfo.mKzUrg3_Zei3 +
                                      taxInfo.mKzUrg4_Zei3 +
                                      taxInfo.mKzUrg5_Zei3 +
                                      taxInfo.mKzUrg6_Zei3;
                        break;
                    case 2:
                        wkkingaku = taxInfo.mKzUrg1_Komi3 +
                                      taxInfo.mKzUrg2_Komi3 +
                                      taxInfo.mKzUrg3_Komi3 +
                                      taxInfo.mKzUrg4_Komi3 +
                                      taxInfo.mKzUrg5_Komi3 +
                                      taxInfo.mKzUrg6_Komi3;
                        break;
                    case 3:
                        wkkingaku = taxInfo.mItakuTesu1_3 +
                                      taxInfo.mItakuTesu2_3 +
                                      taxInfo.mItakuTesu3_3 +
                                      taxInfo.mItakuTesu4_3 +
                                      taxInfo.mItakuTesu5_3 +
                                      taxInfo.mItakuTesu6_3;
                        break;
                    case 4:
                        wkkingaku = taxInfo.mKzUrgHen1_Nuki3 +
                                      taxInfo.mKzUrgHen2_Nuki3 +
                                      taxInfo.mKzUrgHen3_Nuki3 +
                                      taxInfo.mKzUrgHen4_Nuki3 +
                                      taxInfo.mKzUrgHen5_Nuki3 +
                                      taxInfo.mKzUrgHen6_Nuki3;
                        break;
                    case 5:
                        wkkingaku = taxInfo.mKzUrgHen1_Zei3 +
                                      taxInfo.mKzUrgHen2_Zei3 +
                                      taxInfo.mKzUrgHen3_Zei3 +
                                      taxInfo.mKzUrgHen4_Zei3 +
                                      taxInfo.mKzUrgHen5_Zei3 +
                                      taxInfo.mKzUrgHen6_Zei3;
                        break;
                    case 6:
                        wkkingaku = taxInfo.mKzUrgHen1_Komi3 +
                                      taxInfo.mKzUrgHen2_Komi3 +
                                      taxInfo.mKzUrgHen3_Komi3 +
                                      taxInfo.mKzUrgHen4_Komi3 +
                                      taxInfo.mKzUrgHen5_Komi3 +
                                      taxInfo.mKzUrgHen6_Komi3;
                        break;
                }
            }
            // Holds the single sum picked by zeiritu and syu, or 0 when the gate fired or no case
            // matched.
            return wkkingaku;
        }
        #endregion
        /// <summary>
        /// 事業区分
        /// </summary>
        private static int GetJigyoCnt(SZeiCondInfo taxInfo, short pjigyousyuKbn)
        {
            // Counts the slots 1 to 6 in which any sales or return amount is nonzero, and records
            // a slot number in taxInfo.jigyoKbn. Each slot test checks the Nuki, Zei and Komi
            // fields of mKzUrg and mKzUrgHen for the 10 and 8K rates, plus the 8, 5 and 3 rates
            // only when IsKeikaSochi is true. mItakuTesu fields are not checked, so a slot whose
            // only nonzero values are mItakuTesu is not counted.
            int tmpJigyoCnt = 0;

            // Because of the IsKeikaSochi && part, a slot holding only old-rate amounts is not
            // counted when the flag is false. This matches GetSyubetuAmount returning 0 for those
            // codes in that case.
            if ((taxInfo.mKzUrg1_Nuki10 != 0) ||
                        (taxInfo.mKzUrg1_Zei10 != 0) ||
                        (taxInfo.mKzUrg1_Komi10 != 0) ||
                        (taxInfo.mKzUrgHen1_Nuki10 != 0) ||
                        (taxInfo.mKzUrgHen1_Zei10 != 0) ||
                        (taxInfo.mKzUrgHen1_Komi10 != 0) ||
                        (taxInfo.mKzUrg1_Nuki8K != 0) ||
                        (taxInfo.mKzUrg1_Zei8K != 0) ||
                        (taxInfo.mKzUrg1_Komi8K != 0) ||
                        (taxInfo.mKzUrgHen1_Nuki8K != 0) ||
                        (taxInfo.mKzUrgHen1_Zei8K != 0) ||
                        (taxInfo.mKzUrgHen1_Komi8K != 0) ||
                        (taxInfo.IsKeikaSochi &&
                            ((taxInfo.mKzUrg1_Nuki8 != 0) ||
                            (taxInfo.mKzUrg1_Zei8 != 0) ||
                            (taxInfo.mKzUrg1_Komi8 != 0) ||
                            (taxInfo.mKzUrgHen1_Nuki8 != 0) ||
                            (taxInfo.mKzUrgHen1_Zei8 != 0) ||
                            (taxInfo.mKzUrgHen1_Komi8 != 0) ||
                            (taxInfo.mKzUrg1_Nuki5 != 0) ||
                            (taxInfo.mKzUrg1_Zei5 != 0) ||
                            (taxInfo.mKzUrg1_Komi5 != 0) ||
                            (taxInfo.mKzUrgHen1_Nuki5 != 0) ||
                            (taxInfo.mKzUrgHen1_Zei5 != 0) ||
                            (taxInfo.mKzUrgHen1_Komi5 != 0) ||
                            (taxInfo.mKzUrg1_Nuki3 != 0) ||
                            (taxInfo.mKzUrg1_Zei3 != 0) ||
                            (taxInfo.mKzUrg1_Komi3 != 0) ||
                            (taxInfo.mKzUrgHen1_Nuki3 != 0) ||
                            (taxInfo.mKzUrgHen1_Zei3 != 0) ||
                            (taxInfo.mKzUrgHen1_Komi3 != 0))))
            {
                // Each active slot adds one, so the count runs from 0 to 6.
                tmpJigyoCnt = tmpJigyoCnt + 1;
                // pjigyousyuKbn is a by-value parameter used as a running value. A later active
                // slot overwrites an earlier one, so the last active slot wins. Example: if only
                // slots 2 and 5 are active, the count is 2 and the kind becomes 5.
                pjigyousyuKbn = 1;
            }

            if ((taxInfo.mKzUrg2_Nuki10 != 0) ||
                (taxInfo.mKzUrg2_Zei10 != 0) ||
                (taxInfo.mKzUrg2_Komi10 != 0) ||
                (taxInfo.mKzUrgHen2_Nuki10 != 0) ||
                (taxInfo.mKzUrgHen2_Zei10 != 0) ||
                (taxInfo.mKzUrgHen2_Komi10 != 0) ||
                (taxInfo.mKzUrg2_Nuki8K != 0) ||
                (taxInfo.mKzUrg2_Zei8K != 0) ||
                (taxInfo.mKzUrg2_Komi8K != 0) ||
                (taxInfo.mKzUrgHen2_Nuki8K != 0) ||
                (taxInfo.mKzUrgHen2_Zei8K != 0) ||
                (taxInfo.mKzUrgHen2_Komi8K != 0) ||
                (taxInfo.IsKeikaSochi &&
                    ((taxInfo.mKzUrg2_Nuki8 != 0) ||
                    (taxInfo.mKzUrg2_Zei8 != 0) ||
                    (taxInfo.mKzUrg2_Komi8 != 0) ||
                    (taxInfo.mKzUrgHen2_Nuki8 != 0) ||
                    (taxInfo.mKzUrgHen2_Zei8 != 0) ||
                    (taxInfo.mKzUrgHen2_Komi8 != 0) ||
                    (taxInfo.mKzUrg2_Nuki5 != 0) ||
                    (taxInfo.mKzUrg2_Zei5 != 0) ||
                    (taxInfo.mKzUrg2_Komi5 != 0) ||
                    (taxInfo.mKzUrgHen2_Nuki5 != 0) ||
                    (taxInfo.mKzUrgHen2_Zei5 != 0) ||
                    (taxInfo.mKzUrgHen2_Komi5 != 0) ||
                    (taxInfo.mKzUrg2_Nuki3 != 0) ||
                    (taxInfo.mKzUrg2_Zei3 != 0) ||
                    (taxInfo.mKzUrg2_Komi3 != 0) ||
                    (taxInfo.mKzUrgHen2_Nuki3 != 0) ||
                    (taxInfo.mKzUrgHen2_Zei3 != 0) ||
                    (taxInfo.mKzUrgHen2_Komi3 != 0))))
            {
                // Slot 2 uses the same test with the 2-numbered fields.
                tmpJigyoCnt = tmpJigyoCnt + 1;
                // This value is replaced if slot 3, 4, 5 or 6 is also active.
                pjigyousyuKbn = 2;
            }

            if ((taxInfo.mKzUrg3_Nuki10 != 0) ||
                (taxInfo.mKzUrg3_Zei10 != 0) ||
                (taxInfo.mKzUrg3_Komi10 != 0) ||
                (taxInfo.mKzUrgHen3_Nuki10 != 0) ||
                (taxInfo.mKzUrgHen3_Zei10 != 0) ||
                (taxInfo.mKzUrgHen3_Komi10 != 0) ||
                (taxInfo.mKzUrg3_Nuki8K != 0) ||
                (taxInfo.mKzUrg3_Zei8K != 0) ||
                (taxInfo.mKzUrg3_Komi8K != 0) ||
                (taxInfo.mKzUrgHen3_Nuki8K != 0) ||
                (taxInfo.mKzUrgHen3_Zei8K != 0) ||
                (taxInfo.mKzUrgHen3_Komi8K != 0) ||
                (taxInfo.IsKeikaSochi &&
                    ((taxInfo.mKzUrg3_Nuki8 != 0) ||
                    (taxInfo.mKzUrg3_Zei8 != 0) ||
                    (taxInfo.mKzUrg3_Komi8 != 0) ||
                    (taxInfo.mKzUrgHen3_Nuki8 != 0) ||
                    (taxInfo.mKzUrgHen3_Zei8 != 0) ||
                    (taxInfo.mKzUrgHen3_Komi8 != 0) ||
                    (taxInfo.mKzUrg3_Nuki5 != 0) ||
                    (taxInfo.mKzUrg3_Zei5 != 0) ||
                    (taxInfo.mKzUrg3_Komi5 != 0) ||
                    (taxInfo.mKzUrgHen3_Nuki5 != 0) ||
                    (taxInfo.mKzUrgHen3_Zei5 != 0) ||
                    (taxInfo.mKzUrgHen3_Komi5 != 0) ||
                    (taxInfo.mKzUrg3_Nuki3 != 0) ||
                    (taxInfo.mKzUrg3_Zei3 != 0) ||
                    (taxInfo.mKzUrg3_Komi3 != 0) ||
                    (taxInfo.mKzUrgHen3_Nuki3 != 0) ||
                    (taxInfo.mKzUrgHen3_Zei3 != 0) ||
                    (taxInfo.mKzUrgHen3_Komi3 != 0))))
            {
                // Slot 3 follows the same pattern.
                tmpJigyoCnt = tmpJigyoCnt + 1;
                pjigyousyuKbn = 3;
            }

            if ((taxInfo.mKzUrg4_Nuki10 != 0) ||
                (taxInfo.mKzUrg4_Zei10 != 0) ||
                (taxInfo.mKzUrg4_Komi10 != 0) ||
                (taxInfo.mKzUrgHen4_Nuki10 != 0) ||
                (taxInfo.mKzUrgHen4_Zei10 != 0) ||
                (taxInfo.mKzUrgHen4_Komi10 != 0) ||
                (taxInfo.mKzUrg4_Nuki8K != 0) ||
                (taxInfo.mKzUrg4_Zei8K != 0) ||
                (taxInfo.mKzUrg4_Komi8K != 0) ||
                (taxInfo.mKzUrgHen4_Nuki8K != 0) ||
                (taxInfo.mKzUrgHen4_Zei8K != 0) ||
                (taxInfo.mKzUrgHen4_Komi8K != 0) ||
                (taxInfo.IsKeikaSochi &&
                    ((taxInfo.mKzUrg4_Nuki8 != 0) ||
                    (taxInfo.mKzUrg4_Zei8 != 0) ||
                    (taxInfo.mKzUrg4_Komi8 != 0) ||
                    (taxInfo.mKzUrgHen4_Nuki8 != 0) ||
                    (taxInfo.mKzUrgHen4_Zei8 != 0) ||
                    (taxInfo.mKzUrgHen4_Komi8 != 0) ||
                    (taxInfo.mKzUrg4_Nuki5 != 0) ||
                    (taxInfo.mKzUrg4_Zei5 != 0) ||
                    (taxInfo.mKzUrg4_Komi5 != 0) ||
                    (taxInfo.mKzUrgHen4_Nuki5 != 0) ||
                    (taxInfo.mKzUrgHen4_Zei5 != 0) ||
                    (taxInfo.mKzUrgHen4_Komi5 != 0) ||
                    (taxInfo.mKzUrg4_Nuki3 != 0) ||
                    (taxInfo.mKzUrg4_Zei3 != 0) ||
                    (taxInfo.mKzUrg4_Komi3 != 0) ||
                    (taxInfo.mKzUrgHen4_Nuki3 != 0) ||
                    (taxInfo.mKzUrgHen4_Zei3 != 0) ||
                    (taxInfo.mKzUrgHen4_Komi3 != 0))))
            {
                // Slot 4 follows the same pattern.
                tmpJigyoCnt = tmpJigyoCnt + 1;
                pjigyousyuKbn = 4;
            }

            if ((taxInfo.mKzUrg5_Nuki10 != 0) ||
                (taxInfo.mKzUrg5_Zei10 != 0) ||
                (taxInfo.mKzUrg5_Komi10 != 0) ||
                (taxInfo.mKzUrgHen5_Nuki10 != 0) ||
                (taxInfo.mKzUrgHen5_Zei10 != 0) ||
                (taxInfo.mKzUrgHen5_Komi10 != 0) ||
                (taxInfo.mKzUrg5_Nuki8K != 0) ||
                (taxInfo.mKzUrg5_Zei8K != 0) ||
                (taxInfo.mKzUrg5_Komi8K != 0) ||
                (taxInfo.mKzUrgHen5_Nuki8K != 0) ||
                (taxInfo.mKzUrgHen5_Zei8K != 0) ||
                (taxInfo.mKzUrgHen5_Komi8K != 0) ||
                (taxInfo.IsKeikaSochi &&
                    ((taxInfo.mKzUrg5_Nuki8 != 0) ||
                    (taxInfo.mKzUrg5_Zei8 != 0) ||
                    (taxInfo.mKzUrg5_Komi8 != 0) ||
                    (taxInfo.mKzUrgHen5_Nuki8 != 0) ||
                    (taxInfo.mKzUrgHen5_Zei8 != 0) ||
                    (taxInfo.mKzUrgHen5_Komi8 != 0) ||
                    (taxInfo.mKzUrg5_Nuki5 != 0) ||
                    (taxInfo.mKzUrg5_Zei5 != 0) ||
                    (taxInfo.mKzUrg5_Komi5 != 0) ||
                    (taxInfo.mKzUrgHen5_Nuki5 != 0) ||
                    (taxInfo.mKzUrgHen5_Zei5 != 0) ||
                    (taxInfo.mKzUrgHen5_Komi5 != 0) ||
                    (taxInfo.mKzUrg5_Nuki3 != 0) ||
                    (taxInfo.mKzUrg5_Zei3 != 0) ||
                    (taxInfo.mKzUrg5_Komi3 != 0) ||
                    (taxInfo.mKzUrgHen5_Nuki3 != 0) ||
                    (taxInfo.mKzUrgHen5_Zei3 != 0) ||
                    (taxInfo.mKzUrgHen5_Komi3 != 0))))
            {
                // Slot 5 follows the same pattern.
                tmpJigyoCnt = tmpJigyoCnt + 1;
                pjigyousyuKbn = 5;
            }

            if ((taxInfo.mKzUrg6_Nuki10 != 0) ||
                (taxInfo.mKzUrg6_Zei10 != 0) ||
                (taxInfo.mKzUrg6_Komi10 != 0) ||
                (taxInfo.mKzUrgHen6_Nuki10 != 0) ||
                (taxInfo.mKzUrgHen6_Zei10 != 0) ||
                (taxInfo.mKzUrgHen6_Komi10 != 0) ||
                (taxInfo.mKzUrg6_Nuki8K != 0) ||
                (taxInfo.mKzUrg6_Zei8K != 0) ||
                (taxInfo.mKzUrg6_Komi8K != 0) ||
                (taxInfo.mKzUrgHen6_Nuki8K != 0) ||
                (taxInfo.mKzUrgHen6_Zei8K != 0) ||
                (taxInfo.mKzUrgHen6_Komi8K != 0) ||
                (taxInfo.IsKeikaSochi &&
                    ((taxInfo.mKzUrg6_Nuki8 != 0) ||
                    (taxInfo.mKzUrg6_Zei8 != 0) ||
                    (taxInfo.mKzUrg6_Komi8 != 0) ||
                    (taxInfo.mKzUrgHen6_Nuki8 != 0) ||
                    (taxInfo.mKzUrgHen6_Zei8 != 0) ||
                    (taxInfo.mKzUrgHen6_Komi8 != 0) ||
                    (taxInfo.mKzUrg6_Nuki5 != 0) ||
                    (taxInfo.mKzUrg6_Zei5 != 0) ||
                    (taxInfo.mKzUrg6_Komi5 != 0) ||
                    (taxInfo.mKzUrgHen6_Nuki5 != 0) ||
                    (taxInfo.mKzUrgHen6_Zei5 != 0) ||
                    (taxInfo.mKzUrgHen6_Komi5 != 0) ||
                    (taxInfo.mKzUrg6_Nuki3 != 0) ||
                    (taxInfo.mKzUrg6_Zei3 != 0) ||
                    (taxInfo.mKzUrg6_Komi3 != 0) ||
                    (taxInfo.mKzUrgHen6_Nuki3 != 0) ||
                    (taxInfo.mKzUrgHen6_Zei3 != 0) ||
                    (taxInfo.mKzUrgHen6_Komi3 != 0))))
            {
                // Slot 6 is tested last, so when it is active it always decides jigyoKbn.
                tmpJigyoCnt = tmpJigyoCnt + 1;
                pjigyousyuKbn = 6;
            }

            // If no slot is active, the caller's incoming pjigyousyuKbn is stored unchanged, and
            // the method returns 0.
            taxInfo.jigyoKbn = pjigyousyuKbn;

            // When the count is 1, jigyoKbn names the only active slot. When the count is more
            // than 1, it names only the highest-numbered one.
            return tmpJigyoCnt;
        }

        private static decimal CalTotal5(SZeiReportBase shinkokuDat, SZeiReportBase.ReportTypeAfter2018 nFuhyo, int index)
        {
            // Adds three amounts from the detail row at index of the report chosen by nFuhyo. Any
            // other nFuhyo value returns 0 without touching the report. index must be valid for
            // the chosen details collection.
            decimal ret = 0;
            // 平成30年以降の申告書
            if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1)
            {
                // 5 - 2 and 5 - 1 evaluate to kin[3] and kin[4]. Example: kyuZeiRituTotal 1000,
                // kin[3] 200 and kin[4] 300 give 1500.
                ret = shinkokuDat.Fuhyo5_1After2018.details[index].kyuZeiRituTotal + // 旧税率分
                              shinkokuDat.Fuhyo5_1After2018.details[index].kin[5 - 2] + // 軽減8％対象分
                              shinkokuDat.Fuhyo5_1After2018.details[index].kin[5 - 1];  // 標準10％対象分
            }
            else if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2)
            {
                // For Fuhyo5_2 the first three kin entries, 0 to 2, are summed and no old-rate
                // total is added.
                ret = shinkokuDat.Fuhyo5_2After2018.details[index].kin[0] +
                              shinkokuDat.Fuhyo5_2After2018.details[index].kin[1] +
                              shinkokuDat.Fuhyo5_2After2018.details[index].kin[2];
            }
            // This is 0 when nFuhyo is neither Fuhyo5_1 nor Fuhyo5_2.
            return ret;
        }

        static decimal ZeiCalc(decimal mVal, decimal nRate1, decimal nRate2)
        {
            // Passes mVal, nRate1 and nRate2 to the CalcDecimalUtil routine in the same order and
            // returns its result with no further adjustment.
            return CalcDecimalUtil.AkakeruKakkoBwaruCKaakotojiWithRoundDown(mVal, nRate1, nRate2);
        }
        /// <summary>
        /// 集計用構造体
        /// </summary>
        struct Sort_Tag
        {
            /// <summary>
            /// A value type, so assigning a Sort_Tag copies all five values. Setting a property on
            /// an array element changes it in place, but an element read from a List must be
            /// changed and stored back. A default instance has no and a to d all 0.
            /// </summary>
            private int _no;
            /// <summary>
            /// The property wraps _no with no validation; any int is accepted.
            /// </summary>
            public int no { get { return _no; } set { _no = value; } }
            private decimal _a;
            /// <summary>
            /// The decimal properties a to d follow the same plain get/set pattern, with no checks
            /// or rounding.
            /// </summary>
            public decimal a { get { return _a; } set { _a = value; } }
            private decimal _b;
            public decimal b { get { return _b; } set { _b = value; } }
            private decimal _c;
            public decimal c { get { return _c; } set { _c = value; } }
            private decimal _d;
            public decimal d { get { return _d; } set { _d = value; } }
        }
    }
}
