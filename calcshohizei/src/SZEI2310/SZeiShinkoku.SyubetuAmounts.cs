/*
 * Turns the flat per-slot amount fields of a SZeiCondInfo into the totals the return calculation
 * reads, and also supplies one report-detail total and a rounding helper. Each amount family is
 * spread over six numbered slots, the digit 1 to 6 in names such as mKzUrg3_Nuki10, and the
 * summing methods add all six slots for the chosen rate suffix and amount kind. GetJigyoCnt
 * instead looks at each slot on its own, counts the slots that hold any nonzero amount and writes
 * the code of the last such slot into taxInfo.jigyoKbn. That write is the only side effect here;
 * the other methods only read their arguments, so the methods can be called in any order.
 */
using System;

namespace calcshohizei.SZEI2310
{
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        /// <summary>
        /// Adds the six tax-included return amounts, the mKzUrgHen*_Komi fields, for one rate
        /// chosen by the raw integer codes 0 to 4 rather than by the ZEIRITU constants used further
        /// down. Code 3 reads the Komi10 fields, 4 the Komi8K fields, 2 Komi8, 1 Komi5 and 0 Komi3,
        /// and any other code returns 0. Unlike GetSyubetuAmount it never looks at IsKeikaSochi, so
        /// the Komi8, Komi5 and Komi3 sums come back whatever that flag holds.
        /// </summary>
        private static Decimal GetHenkanAmount2(calcshohizei.DataAccess.SZeiCondInfo taxInfo, int zeiritu)
        {
            Decimal ret;
            // The result starts at 0, so a code that matches none of the five blocks below returns
            // 0.
            ret = 0;
            // The five tests are separate ifs on distinct literals, so at most one block adds to
            // ret. Example: code 3 with mKzUrgHen1_Komi10 = 11000 and mKzUrgHen4_Komi10 = 2200,
            // all other slots 0, returns 13200.
            if (zeiritu == 3)
            {
                ret += taxInfo.mKzUrgHen1_Komi10;
                ret += taxInfo.mKzUrgHen2_Komi10;
                ret += taxInfo.mKzUrgHen3_Komi10;
                ret += taxInfo.mKzUrgHen4_Komi10;
                ret += taxInfo.mKzUrgHen5_Komi10;
                ret += taxInfo.mKzUrgHen6_Komi10;
            }

            // Code 4 reads the fields with the 8K suffix, which are separate fields from the plain
            // 8 ones read for code 2.
            if (zeiritu == 4)
            {
                ret += taxInfo.mKzUrgHen1_Komi8K;
                ret += taxInfo.mKzUrgHen2_Komi8K;
                ret += taxInfo.mKzUrgHen3_Komi8K;
                ret += taxInfo.mKzUrgHen4_Komi8K;
                ret += taxInfo.mKzUrgHen5_Komi8K;
                ret += taxInfo.mKzUrgHen6_Komi8K;
            }

            if (zeiritu == 2)
            {
                ret += taxInfo.mKzUrgHen1_Komi8;
                ret += taxInfo.mKzUrgHen2_Komi8;
                ret += taxInfo.mKzUrgHen3_Komi8;
                ret += taxInfo.mKzUrgHen4_Komi8;
                ret += taxInfo.mKzUrgHen5_Komi8;
                ret += taxInfo.mKzUrgHen6_Komi8;
            }

            if (zeiritu == 1)
            {
                ret += taxInfo.mKzUrgHen1_Komi5;
                ret += taxInfo.mKzUrgHen2_Komi5;
                ret += taxInfo.mKzUrgHen3_Komi5;
                ret += taxInfo.mKzUrgHen4_Komi5;
                ret += taxInfo.mKzUrgHen5_Komi5;
                ret += taxInfo.mKzUrgHen6_Komi5;
            }


            // Code 0 reads the fields with the 3 suffix.
            if (zeiritu == 0)
            {
                ret += taxInfo.mKzUrgHen1_Komi3;
                ret += taxInfo.mKzUrgHen2_Komi3;
                ret += taxInfo.mKzUrgHen3_Komi3;
                ret += taxInfo.mKzUrgHen4_Komi3;
                ret += taxInfo.mKzUrgHen5_Komi3;
                ret += taxInfo.mKzUrgHen6_Komi3;
            }
            // An unknown code and a rate whose six slots are all zero both give 0, so a caller
            // cannot tell them apart from the result.
            return ret;
        }

        /// <summary>
        /// Returns the six-slot total of one amount family at one rate. zeiritu picks the field
        /// suffix (10, 8K, 8, 5 or 3) through the ZEIRITU constants, and syu picks the family
        /// through the URIAGE constants: tax-excluded, tax and tax-included amounts, the ItakuTesu
        /// amounts, and the three matching mKzUrgHen return amounts. A zeiritu or syu value that
        /// matches no case leaves the result at 0.
        /// </summary>
        private static Decimal GetSyubetuAmount(calcshohizei.DataAccess.SZeiCondInfo taxInfo, int syu, int zeiritu)
        {
            Decimal ret;

            ret = 0;

            // With IsKeikaSochi off, the ZERO, HACHI_KEIKASOTI and GO rates give 0 without their
            // fields being read, so whatever those fields hold is ignored. Only the JYU and
            // HACHI_KEIGEN branches can then produce a nonzero result.
            if (!taxInfo.IsKeikaSochi)
            {
                if (zeiritu == (int)SZEI2310_Const.ZEIRITU.ZEIRITU_ZERO
                    || zeiritu == (int)SZEI2310_Const.ZEIRITU.ZEIRITU_HACHI_KEIKASOTI
                    || zeiritu == (int)SZEI2310_Const.ZEIRITU.ZEIRITU_GO)
                {
                    // ret is still 0 at this point, so this is the same as returning 0.
                    return ret;
                }
            }

            // Each rate branch below has the same shape: one switch over syu, where each case adds
            // slots 1 to 6 of a single field. Example: ZEIRITU_JYU with TAXAMOUNT, mKzUrg1_Zei10 =
            // 1000 and mKzUrg3_Zei10 = 500, other slots 0, returns 1500.
            if (zeiritu == (int)SZEI2310_Const.ZEIRITU.ZEIRITU_JYU)
            {
                // Each case assigns ret rather than adding to it, and the branches are independent
                // ifs, so the value returned is the one set by the last branch whose rate matched.
                switch (syu)
                {
                    case (int)SZEI2310_Const.URIAGE.KINGAKU_NUKI:                        // 売上細目表･課税売上額︵ 税抜 ︶
                        ret = taxInfo.mKzUrg1_Nuki10 + taxInfo.mKzUrg2_Nuki10 + taxInfo.mKzUrg3_Nuki10 +
                            taxInfo.mKzUrg4_Nuki10 + taxInfo.mKzUrg5_Nuki10 + taxInfo.mKzUrg6_Nuki10;
                        break;
                    case (int)SZEI2310_Const.URIAGE.TAXAMOUNT:
                        ret = taxInfo.mKzUrg1_Zei10 + taxInfo.mKzUrg2_Zei10 + taxInfo.mKzUrg3_Zei10 +
                            taxInfo.mKzUrg4_Zei10 + taxInfo.mKzUrg5_Zei10 + taxInfo.mKzUrg6_Zei10;
                        break;
                    case (int)SZEI2310_Const.URIAGE.KINGAKU_KOMI:                        // 売上細目表･課税売上額︵税込︶
                        ret = taxInfo.mKzUrg1_Komi10 + taxInfo.mKzUrg2_Komi10 + taxInfo.mKzUrg3_Komi10 +
                            taxInfo.mKzUrg4_Komi10 + taxInfo.mKzUrg5_Komi10 + taxInfo.mKzUrg6_Komi10;
                        break;
                    // The ItakuTesu fields put an underscore before the rate suffix
                    // (mItakuTesu1_10), unlike the mKzUrg fields (mKzUrg1_Komi10). Keep that
                    // naming in mind when adding a rate or a slot.
                    case (int)SZEI2310_Const.URIAGE.ITAKU_TESU:
                        ret = taxInfo.mItakuTesu1_10 + taxInfo.mItakuTesu2_10 + taxInfo.mItakuTesu3_10 +
                            taxInfo.mItakuTesu4_10 + taxInfo.mItakuTesu5_10 + taxInfo.mItakuTesu6_10;
                        break;

                    // The three _HEN cases read the mKzUrgHen return fields in place of the mKzUrg
                    // fields. KINGAKU_KOMI_HEN here adds the same six Komi10 fields that
                    // GetHenkanAmount2 adds for its code 3.
                    case (int)SZEI2310_Const.URIAGE.KINGAKU_NUKI_HEN:
                        ret = taxInfo.mKzUrgHen1_Nuki10 + taxInfo.mKzUrgHen2_Nuki10 + taxInfo.mKzUrgHen3_Nuki10 +
                           taxInfo.mKzUrgHen4_Nuki10 + taxInfo.mKzUrgHen5_Nuki10 + taxInfo.mKzUrgHen6_Nuki10;
                        break;
                    case (int)SZEI2310_Const.URIAGE.TAXAMOUNT_HEN:
                        ret = taxInfo.mKzUrgHen1_Zei10 + taxInfo.mKzUrgHen2_Zei10 + taxInfo.mKzUrgHen3_Zei10 +
                          taxInfo.mKzUrgHen4_Zei10 + taxInfo.mKzUrgHen5_Zei10 + taxInfo.mKzUrgHen6_Zei10;
                        break;
                    case (int)SZEI2310_Const.URIAGE.KINGAKU_KOMI_HEN:
                        ret = taxInfo.mKzUrgHen1_Komi10 + taxInfo.mKzUrgHen2_Komi10 + taxInfo.mKzUrgHen3_Komi10 +
                          taxInfo.mKzUrgHen4_Komi10 + taxInfo.mKzUrgHen5_Komi10 + taxInfo.mKzUrgHen6_Komi10;
                        break;
                }
            }

            // The 8K fields are read whatever IsKeikaSochi holds, because this rate is not part of
            // the early return above.
            if (zeiritu == (int)SZEI2310_Const.ZEIRITU.ZEIRITU_HACHI_KEIGEN)
            {
                switch (syu)
                {
                    case (int)SZEI2310_Const.URIAGE.KINGAKU_NUKI:                        // 売上細目表･課税売上額︵ 税抜 ︶
                        ret = taxInfo.mKzUrg1_Nuki8K + taxInfo.mKzUrg2_Nuki8K + taxInfo.mKzUrg3_Nuki8K +
                            taxInfo.mKzUrg4_Nuki8K + taxInfo.mKzUrg5_Nuki8K + taxInfo.mKzUrg6_Nuki8K;
                        break;
                    case (int)SZEI2310_Const.URIAGE.TAXAMOUNT:
                        ret = taxInfo.mKzUrg1_Zei8K + taxInfo.mKzUrg2_Zei8K + taxInfo.mKzUrg3_Zei8K +
                            taxInfo.mKzUrg4_Zei8K + taxInfo.mKzUrg5_Zei8K + taxInfo.mKzUrg6_Zei8K;
                        break;
                    case (int)SZEI2310_Const.URIAGE.KINGAKU_KOMI:                        // 売上細目表･課税売上額︵税込︶
                        ret = taxInfo.mKzUrg1_Komi8K + taxInfo.mKzUrg2_Komi8K + taxInfo.mKzUrg3_Komi8K +
                            taxInfo.mKzUrg4_Komi8K + taxInfo.mKzUrg5_Komi8K + taxInfo.mKzUrg6_Komi8K;
                        break;
                    case (int)SZEI2310_Const.URIAGE.ITAKU_TESU:
                        ret = taxInfo.mItakuTesu1_8K + taxInfo.mItakuTesu2_8K + taxInfo.mItakuTesu3_8K +
                            taxInfo.mItakuTesu4_8K + taxInfo.mItakuTesu5_8K + taxInfo.mItakuTesu6_8K;
                        break;

                    case (int)SZEI2310_Const.URIAGE.KINGAKU_NUKI_HEN:
                        ret = taxInfo.mKzUrgHen1_Nuki8K + taxInfo.mKzUrgHen2_Nuki8K + taxInfo.mKzUrgHen3_Nuki8K +
                           taxInfo.mKzUrgHen4_Nuki8K + taxInfo.mKzUrgHen5_Nuki8K + taxInfo.mKzUrgHen6_Nuki8K;
                        break;
                    case (int)SZEI2310_Const.URIAGE.TAXAMOUNT_HEN:
                        ret = taxInfo.mKzUrgHen1_Zei8K + taxInfo.mKzUrgHen2_Zei8K + taxInfo.mKzUrgHen3_Zei8K +
                          taxInfo.mKzUrgHen4_Zei8K + taxInfo.mKzUrgHen5_Zei8K + taxInfo.mKzUrgHen6_Zei8K;
                        break;
                    case (int)SZEI2310_Const.URIAGE.KINGAKU_KOMI_HEN:
                        ret = taxInfo.mKzUrgHen1_Komi8K + taxInfo.mKzUrgHen2_Komi8K + taxInfo.mKzUrgHen3_Komi8K +
                          taxInfo.mKzUrgHen4_Komi8K + taxInfo.mKzUrgHen5_Komi8K + taxInfo.mKzUrgHen6_Komi8K;
                        break;
                }
            }

            // This branch can only yield a nonzero total when IsKeikaSochi is on, since the early
            // return has already handled this rate when the flag is off.
            if (zeiritu == (int)SZEI2310_Const.ZEIRITU.ZEIRITU_HACHI_KEIKASOTI)
            {
                switch (syu)
                {
                    case (int)SZEI2310_Const.URIAGE.KINGAKU_NUKI:                        // 売上細目表･課税売上額︵ 税抜 ︶
                        ret = taxInfo.mKzUrg1_Nuki8 + taxInfo.mKzUrg2_Nuki8 + taxInfo.mKzUrg3_Nuki8 +
                            taxInfo.mKzUrg4_Nuki8 + taxInfo.mKzUrg5_Nuki8 + taxInfo.mKzUrg6_Nuki8;
                        break;
                    case (int)SZEI2310_Const.URIAGE.TAXAMOUNT:
                        ret = taxInfo.mKzUrg1_Zei8 + taxInfo.mKzUrg2_Zei8 + taxInfo.mKzUrg3_Zei8 +
                            taxInfo.mKzUrg4_Zei8 + taxInfo.mKzUrg5_Zei8 + taxInfo.mKzUrg6_Zei8;
                        break;
                    case (int)SZEI2310_Const.URIAGE.KINGAKU_KOMI:                        // 売上細目表･課税売上額︵税込︶
                        ret = taxInfo.mKzUrg1_Komi8 + taxInfo.mKzUrg2_Komi8 + taxInfo.mKzUrg3_Komi8 +
                            taxInfo.mKzUrg4_Komi8 + taxInfo.mKzUrg5_Komi8 + taxInfo.mKzUrg6_Komi8;
                        break;
                    case (int)SZEI2310_Const.URIAGE.ITAKU_TESU:
                        ret = taxInfo.mItakuTesu1_8 + taxInfo.mItakuTesu2_8 + taxInfo.mItakuTesu3_8 +
                            taxInfo.mItakuTesu4_8 + taxInfo.mItakuTesu5_8 + taxInfo.mItakuTesu6_8;
                        break;

                    case (int)SZEI2310_Const.URIAGE.KINGAKU_NUKI_HEN:
                        ret = taxInfo.mKzUrgHen1_Nuki8 + taxInfo.mKzUrgHen2_Nuki8 + taxInfo.mKzUrgHen3_Nuki8 +
                           taxInfo.mKzUrgHen4_Nuki8 + taxInfo.mKzUrgHen5_Nuki8 + taxInfo.mKzUrgHen6_Nuki8;
                        break;
                    case (int)SZEI2310_Const.URIAGE.TAXAMOUNT_HEN:
                        ret = taxInfo.mKzUrgHen1_Zei8 + taxInfo.mKzUrgHen2_Zei8 + taxInfo.mKzUrgHen3_Zei8 +
                          taxInfo.mKzUrgHen4_Zei8 + taxInfo.mKzUrgHen5_Zei8 + taxInfo.mKzUrgHen6_Zei8;
                        break;
                    case (int)SZEI2310_Const.URIAGE.KINGAKU_KOMI_HEN:
                        ret = taxInfo.mKzUrgHen1_Komi8 + taxInfo.mKzUrgHen2_Komi8 + taxInfo.mKzUrgHen3_Komi8 +
                          taxInfo.mKzUrgHen4_Komi8 + taxInfo.mKzUrgHen5_Komi8 + taxInfo.mKzUrgHen6_Komi8;
                        break;
                }
            }

    // Like the branch above, this only runs with IsKeikaSochi on, and it reads the fields with the
    // 5 suffix.
    if (zeiritu == (int)SZEI2310_Const.ZEIRITU.ZEIRITU_GO)
            {
                switch (syu)
                {
                    case (int)SZEI2310_Const.URIAGE.KINGAKU_NUKI:                        // 売上細目表･課税売上額︵ 税抜 ︶
                        ret = taxInfo.mKzUrg1_Nuki5 + taxInfo.mKzUrg2_Nuki5 + taxInfo.mKzUrg3_Nuki5 +
                            taxInfo.mKzUrg4_Nuki5 + taxInfo.mKzUrg5_Nuki5 + taxInfo.mKzUrg6_Nuki5;
                        break;
                    case (int)SZEI2310_Const.URIAGE.TAXAMOUNT:
                        ret = taxInfo.mKzUrg1_Zei5 + taxInfo.mKzUrg2_Zei5 + taxInfo.mKzUrg3_Zei5 +
                            taxInfo.mKzUrg4_Zei5 + taxInfo.mKzUrg5_Zei5 + taxInfo.mKzUrg6_Zei5;
                        break;
                    case (int)SZEI2310_Const.URIAGE.KINGAKU_KOMI:                        // 売上細目表･課税売上額︵税込︶
                        ret = taxInfo.mKzUrg1_Komi5 + taxInfo.mKzUrg2_Komi5 + taxInfo.mKzUrg3_Komi5 +
                            taxInfo.mKzUrg4_Komi5 + taxInfo.mKzUrg5_Komi5 + taxInfo.mKzUrg6_Komi5;
                        break;
                    case (int)SZEI2310_Const.URIAGE.ITAKU_TESU:
                        ret = taxInfo.mItakuTesu1_5 + taxInfo.mItakuTesu2_5 + taxInfo.mItakuTesu3_5 +
                            taxInfo.mItakuTesu4_5 + taxInfo.mItakuTesu5_5 + taxInfo.mItakuTesu6_5;
                        break;

                    case (int)SZEI2310_Const.URIAGE.KINGAKU_NUKI_HEN:
                        ret = taxInfo.mKzUrgHen1_Nuki5 + taxInfo.mKzUrgHen2_Nuki5 + taxInfo.mKzUrgHen3_Nuki5 +
                           taxInfo.mKzUrgHen4_Nuki5 + taxInfo.mKzUrgHen5_Nuki5 + taxInfo.mKzUrgHen6_Nuki5;
                        break;
                    case (int)SZEI2310_Const.URIAGE.TAXAMOUNT_HEN:
                        ret = taxInfo.mKzUrgHen1_Zei5 + taxInfo.mKzUrgHen2_Zei5 + taxInfo.mKzUrgHen3_Zei5 +
                          taxInfo.mKzUrgHen4_Zei5 + taxInfo.mKzUrgHen5_Zei5 + taxInfo.mKzUrgHen6_Zei5;
                        break;
                    case (int)SZEI2310_Const.URIAGE.KINGAKU_KOMI_HEN:
                        ret = taxInfo.mKzUrgHen1_Komi5 + taxInfo.mKzUrgHen2_Komi5 + taxInfo.mKzUrgHen3_Komi5 +
                          taxInfo.mKzUrgHen4_Komi5 + taxInfo.mKzUrgHen5_Komi5 + taxInfo.mKzUrgHen6_Komi5;
                        break;
                }
            }

            // Also reached only with IsKeikaSochi on; it reads the fields with the 3 suffix.
            if (zeiritu == (int)SZEI2310_Const.ZEIRITU.ZEIRITU_ZERO)
            {
                switch (syu)
                {
                    case (int)SZEI2310_Const.URIAGE.KINGAKU_NUKI:                        // 売上細目表･課税売上額︵ 税抜 ︶
                        ret = taxInfo.mKzUrg1_Nuki3 + taxInfo.mKzUrg2_Nuki3 + taxInfo.mKzUrg3_Nuki3 +
                            taxInfo.mKzUrg4_Nuki3 + taxInfo.mKzUrg5_Nuki3 + taxInfo.mKzUrg6_Nuki3;
                        break;
                    case (int)SZEI2310_Const.URIAGE.TAXAMOUNT:
                        ret = taxInfo.mKzUrg1_Zei3 + taxInfo.mKzUrg2_Zei3 + taxInfo.mKzUrg3_Zei3 +
                            taxInfo.mKzUrg4_Zei3 + taxInfo.mKzUrg5_Zei3 + taxInfo.mKzUrg6_Zei3;
                        break;
                    case (int)SZEI2310_Const.URIAGE.KINGAKU_KOMI:                        // 売上細目表･課税売上額︵税込︶
                        ret = taxInfo.mKzUrg1_Komi3 + taxInfo.mKzUrg2_Komi3 + taxInfo.mKzUrg3_Komi3 +
                            taxInfo.mKzUrg4_Komi3 + taxInfo.mKzUrg5_Komi3 + taxInfo.mKzUrg6_Komi3;
                        break;
                    case (int)SZEI2310_Const.URIAGE.ITAKU_TESU:
                        ret = taxInfo.mItakuTesu1_3 + taxInfo.mItakuTesu2_3 + taxInfo.mItakuTesu3_3 +
                            taxInfo.mItakuTesu4_3 + taxInfo.mItakuTesu5_3 + taxInfo.mItakuTesu6_3;
                        break;

                    case (int)SZEI2310_Const.URIAGE.KINGAKU_NUKI_HEN:
                        ret = taxInfo.mKzUrgHen1_Nuki3 + taxInfo.mKzUrgHen2_Nuki3 + taxInfo.mKzUrgHen3_Nuki3 +
                           taxInfo.mKzUrgHen4_Nuki3 + taxInfo.mKzUrgHen5_Nuki3 + taxInfo.mKzUrgHen6_Nuki3;
                        break;
                    case (int)SZEI2310_Const.URIAGE.TAXAMOUNT_HEN:
                        ret = taxInfo.mKzUrgHen1_Zei3 + taxInfo.mKzUrgHen2_Zei3 + taxInfo.mKzUrgHen3_Zei3 +
                          taxInfo.mKzUrgHen4_Zei3 + taxInfo.mKzUrgHen5_Zei3 + taxInfo.mKzUrgHen6_Zei3;
                        break;
                    case (int)SZEI2310_Const.URIAGE.KINGAKU_KOMI_HEN:
                        ret = taxInfo.mKzUrgHen1_Komi3 + taxInfo.mKzUrgHen2_Komi3 + taxInfo.mKzUrgHen3_Komi3 +
                          taxInfo.mKzUrgHen4_Komi3 + taxInfo.mKzUrgHen5_Komi3 + taxInfo.mKzUrgHen6_Komi3;
                        break;
                }
            }

            // ret is still 0 if syu matched no case in the branch for zeiritu.
            return ret;
        }

        /// <summary>
        /// Counts how many of the six slots carry any nonzero amount and records which slot was
        /// found last. Slot n counts when any of its mKzUrgn or mKzUrgHenn fields at the 10 or 8K
        /// rate is nonzero. It also counts, but only when IsKeikaSochi is on, when any of those
        /// fields at the 8, 5 or 3 rate is nonzero. Negative amounts count too, since the test is
        /// != 0. The ItakuTesu fields are not part of the test.
        /// </summary>
        private static int GetJigyoCnt(calcshohizei.DataAccess.SZeiCondInfo taxInfo, Int16 pjigyousyuKbn)
        {
            // The count ranges from 0 to 6, with one increment at most for each slot test.
            int cntResult = 0;
            // Slot 1 test. The || operators short-circuit, so evaluation stops at the first
            // nonzero field. The IsKeikaSochi && group is skipped as a whole when the flag is off,
            // so the 8, 5 and 3 fields cannot make a slot count then.
            if (taxInfo.mKzUrg1_Nuki10 != 0
                || taxInfo.mKzUrg1_Zei10 != 0
                || taxInfo.mKzUrg1_Komi10 != 0
                || taxInfo.mKzUrgHen1_Nuki10 != 0
                || taxInfo.mKzUrgHen1_Zei10 != 0
                || taxInfo.mKzUrgHen1_Komi10 != 0

                || taxInfo.mKzUrg1_Nuki8K != 0
                || taxInfo.mKzUrg1_Zei8K != 0
                || taxInfo.mKzUrg1_Komi8K != 0
                || taxInfo.mKzUrgHen1_Nuki8K != 0
                || taxInfo.mKzUrgHen1_Zei8K != 0
                || taxInfo.mKzUrgHen1_Komi8K != 0

                || (taxInfo.IsKeikaSochi &&
                (taxInfo.mKzUrg1_Nuki8 != 0
                || taxInfo.mKzUrg1_Zei8 != 0
                || taxInfo.mKzUrg1_Komi8 != 0
                || taxInfo.mKzUrgHen1_Nuki8 != 0
                || taxInfo.mKzUrgHen1_Zei8 != 0
                || taxInfo.mKzUrgHen1_Komi8 != 0

                || taxInfo.mKzUrg1_Nuki5 != 0
                || taxInfo.mKzUrg1_Zei5 != 0
                || taxInfo.mKzUrg1_Komi5 != 0
                || taxInfo.mKzUrgHen1_Nuki5 != 0
                || taxInfo.mKzUrgHen1_Zei5 != 0
                || taxInfo.mKzUrgHen1_Komi5 != 0

                || taxInfo.mKzUrg1_Nuki3 != 0
                || taxInfo.mKzUrg1_Zei3 != 0
                || taxInfo.mKzUrg1_Komi3 != 0
                || taxInfo.mKzUrgHen1_Nuki3 != 0
                || taxInfo.mKzUrgHen1_Zei3 != 0
                || taxInfo.mKzUrgHen1_Komi3 != 0
                ))
                )
            {
                // Each slot adds one however many of its fields are nonzero, so one slot with ten
                // filled fields still counts as 1.
                cntResult++;
                // pjigyousyuKbn is a by-value parameter used as a scratch variable. Each matching
                // slot overwrites it, so after all six tests it holds the code of the
                // highest-numbered slot with amounts. Example: with only slots 2 and 5 nonzero,
                // the method returns 2 and jigyoKbn becomes TSDO5.
                pjigyousyuKbn = (int)SZEI2310_Const.JIGYOUSYU.TSDO1;
            }
            // Slots 2 to 6 repeat the slot 1 test with their own digit, so a change to the list of
            // fields has to be made in all six blocks.
            if (taxInfo.mKzUrg2_Nuki10 != 0
                || taxInfo.mKzUrg2_Zei10 != 0
                || taxInfo.mKzUrg2_Komi10 != 0
                || taxInfo.mKzUrgHen2_Nuki10 != 0
                || taxInfo.mKzUrgHen2_Zei10 != 0
                || taxInfo.mKzUrgHen2_Komi10 != 0

                || taxInfo.mKzUrg2_Nuki8K != 0
                || taxInfo.mKzUrg2_Zei8K != 0
                || taxInfo.mKzUrg2_Komi8K != 0
                || taxInfo.mKzUrgHen2_Nuki8K != 0
                || taxInfo.mKzUrgHen2_Zei8K != 0
                || taxInfo.mKzUrgHen2_Komi8K != 0

                || (taxInfo.IsKeikaSochi &&
                (taxInfo.mKzUrg2_Nuki8 != 0
                || taxInfo.mKzUrg2_Zei8 != 0
                || taxInfo.mKzUrg2_Komi8 != 0
                || taxInfo.mKzUrgHen2_Nuki8 != 0
                || taxInfo.mKzUrgHen2_Zei8 != 0
                || taxInfo.mKzUrgHen2_Komi8 != 0

                || taxInfo.mKzUrg2_Nuki5 != 0
                || taxInfo.mKzUrg2_Zei5 != 0
                || taxInfo.mKzUrg2_Komi5 != 0
                || taxInfo.mKzUrgHen2_Nuki5 != 0
                || taxInfo.mKzUrgHen2_Zei5 != 0
                || taxInfo.mKzUrgHen2_Komi5 != 0

                || taxInfo.mKzUrg2_Nuki3 != 0
                || taxInfo.mKzUrg2_Zei3 != 0
                || taxInfo.mKzUrg2_Komi3 != 0
                || taxInfo.mKzUrgHen2_Nuki3 != 0
                || taxInfo.mKzUrgHen2_Zei3 != 0
                || taxInfo.mKzUrgHen2_Komi3 != 0
                ))
                )
            {
                cntResult++;
                // Overwrites any TSDO1 set above when slot 2 also has amounts.
                pjigyousyuKbn = (int)SZEI2310_Const.JIGYOUSYU.TSDO2;
            }
            if (taxInfo.mKzUrg3_Nuki10 != 0
                || taxInfo.mKzUrg3_Zei10 != 0
                || taxInfo.mKzUrg3_Komi10 != 0
                || taxInfo.mKzUrgHen3_Nuki10 != 0
                || taxInfo.mKzUrgHen3_Zei10 != 0
                || taxInfo.mKzUrgHen3_Komi10 != 0

                || taxInfo.mKzUrg3_Nuki8K != 0
                || taxInfo.mKzUrg3_Zei8K != 0
                || taxInfo.mKzUrg3_Komi8K != 0
                || taxInfo.mKzUrgHen3_Nuki8K != 0
                || taxInfo.mKzUrgHen3_Zei8K != 0
                || taxInfo.mKzUrgHen3_Komi8K != 0

                || (taxInfo.IsKeikaSochi &&
                (taxInfo.mKzUrg3_Nuki8 != 0
                || taxInfo.mKzUrg3_Zei8 != 0
                || taxInfo.mKzUrg3_Komi8 != 0
                || taxInfo.mKzUrgHen3_Nuki8 != 0
                || taxInfo.mKzUrgHen3_Zei8 != 0
                || taxInfo.mKzUrgHen3_Komi8 != 0

                || taxInfo.mKzUrg3_Nuki5 != 0
                || taxInfo.mKzUrg3_Zei5 != 0
                || taxInfo.mKzUrg3_Komi5 != 0
                || taxInfo.mKzUrgHen3_Nuki5 != 0
                || taxInfo.mKzUrgHen3_Zei5 != 0
                || taxInfo.mKzUrgHen3_Komi5 != 0

                || taxInfo.mKzUrg3_Nuki3 != 0
                || taxInfo.mKzUrg3_Zei3 != 0
                || taxInfo.mKzUrg3_Komi3 != 0
                || taxInfo.mKzUrgHen3_Nuki3 != 0
                || taxInfo.mKzUrgHen3_Zei3 != 0
                || taxInfo.mKzUrgHen3_Komi3 != 0
                ))
                )
            {
                cntResult++;
                // Overwrites the code from slots 1 and 2 if slot 3 has amounts.
                pjigyousyuKbn = (int)SZEI2310_Const.JIGYOUSYU.TSDO3;
            }
            if (taxInfo.mKzUrg4_Nuki10 != 0
                || taxInfo.mKzUrg4_Zei10 != 0
                || taxInfo.mKzUrg4_Komi10 != 0
                || taxInfo.mKzUrgHen4_Nuki10 != 0
                || taxInfo.mKzUrgHen4_Zei10 != 0
                || taxInfo.mKzUrgHen4_Komi10 != 0

                || taxInfo.mKzUrg4_Nuki8K != 0
                || taxInfo.mKzUrg4_Zei8K != 0
                || taxInfo.mKzUrg4_Komi8K != 0
                || taxInfo.mKzUrgHen4_Nuki8K != 0
                || taxInfo.mKzUrgHen4_Zei8K != 0
                || taxInfo.mKzUrgHen4_Komi8K != 0

                || (taxInfo.IsKeikaSochi &&
                (taxInfo.mKzUrg4_Nuki8 != 0
                || taxInfo.mKzUrg4_Zei8 != 0
                || taxInfo.mKzUrg4_Komi8 != 0
                || taxInfo.mKzUrgHen4_Nuki8 != 0
                || taxInfo.mKzUrgHen4_Zei8 != 0
                || taxInfo.mKzUrgHen4_Komi8 != 0

                || taxInfo.mKzUrg4_Nuki5 != 0
                || taxInfo.mKzUrg4_Zei5 != 0
                || taxInfo.mKzUrg4_Komi5 != 0
                || taxInfo.mKzUrgHen4_Nuki5 != 0
                || taxInfo.mKzUrgHen4_Zei5 != 0
                || taxInfo.mKzUrgHen4_Komi5 != 0

                || taxInfo.mKzUrg4_Nuki3 != 0
                || taxInfo.mKzUrg4_Zei3 != 0
                || taxInfo.mKzUrg4_Komi3 != 0
                || taxInfo.mKzUrgHen4_Nuki3 != 0
                || taxInfo.mKzUrgHen4_Zei3 != 0
                || taxInfo.mKzUrgHen4_Komi3 != 0
                ))
                )
            {
                cntResult++;
                // Overwrites the codes from slots 1 to 3 if slot 4 has amounts.
                pjigyousyuKbn = (int)SZEI2310_Const.JIGYOUSYU.TSDO4;
            }
            if (taxInfo.mKzUrg5_Nuki10 != 0
                || taxInfo.mKzUrg5_Zei10 != 0
                || taxInfo.mKzUrg5_Komi10 != 0
                || taxInfo.mKzUrgHen5_Nuki10 != 0
                || taxInfo.mKzUrgHen5_Zei10 != 0
                || taxInfo.mKzUrgHen5_Komi10 != 0

                || taxInfo.mKzUrg5_Nuki8K != 0
                || taxInfo.mKzUrg5_Zei8K != 0
                || taxInfo.mKzUrg5_Komi8K != 0
                || taxInfo.mKzUrgHen5_Nuki8K != 0
                || taxInfo.mKzUrgHen5_Zei8K != 0
                || taxInfo.mKzUrgHen5_Komi8K != 0

                || (taxInfo.IsKeikaSochi &&
                (taxInfo.mKzUrg5_Nuki8 != 0
                || taxInfo.mKzUrg5_Zei8 != 0
                || taxInfo.mKzUrg5_Komi8 != 0
                || taxInfo.mKzUrgHen5_Nuki8 != 0
                || taxInfo.mKzUrgHen5_Zei8 != 0
                || taxInfo.mKzUrgHen5_Komi8 != 0

                || taxInfo.mKzUrg5_Nuki5 != 0
                || taxInfo.mKzUrg5_Zei5 != 0
                || taxInfo.mKzUrg5_Komi5 != 0
                || taxInfo.mKzUrgHen5_Nuki5 != 0
                || taxInfo.mKzUrgHen5_Zei5 != 0
                || taxInfo.mKzUrgHen5_Komi5 != 0

                || taxInfo.mKzUrg5_Nuki3 != 0
                || taxInfo.mKzUrg5_Zei3 != 0
                || taxInfo.mKzUrg5_Komi3 != 0
                || taxInfo.mKzUrgHen5_Nuki3 != 0
                || taxInfo.mKzUrgHen5_Zei3 != 0
                || taxInfo.mKzUrgHen5_Komi3 != 0
                ))
                )
            {
                cntResult++;
                // Overwrites the codes from slots 1 to 4 if slot 5 has amounts.
                pjigyousyuKbn = (int)SZEI2310_Const.JIGYOUSYU.TSDO5;
            }
            if (taxInfo.mKzUrg6_Nuki10 != 0
                || taxInfo.mKzUrg6_Zei10 != 0
                || taxInfo.mKzUrg6_Komi10 != 0
                || taxInfo.mKzUrgHen6_Nuki10 != 0
                || taxInfo.mKzUrgHen6_Zei10 != 0
                || taxInfo.mKzUrgHen6_Komi10 != 0

                || taxInfo.mKzUrg6_Nuki8K != 0
                || taxInfo.mKzUrg6_Zei8K != 0
                || taxInfo.mKzUrg6_Komi8K != 0
                || taxInfo.mKzUrgHen6_Nuki8K != 0
                || taxInfo.mKzUrgHen6_Zei8K != 0
                || taxInfo.mKzUrgHen6_Komi8K != 0

                || (taxInfo.IsKeikaSochi &&
                (taxInfo.mKzUrg6_Nuki8 != 0
                || taxInfo.mKzUrg6_Zei8 != 0
                || taxInfo.mKzUrg6_Komi8 != 0
                || taxInfo.mKzUrgHen6_Nuki8 != 0
                || taxInfo.mKzUrgHen6_Zei8 != 0
                || taxInfo.mKzUrgHen6_Komi8 != 0

                || taxInfo.mKzUrg6_Nuki5 != 0
                || taxInfo.mKzUrg6_Zei5 != 0
                || taxInfo.mKzUrg6_Komi5 != 0
                || taxInfo.mKzUrgHen6_Nuki5 != 0
                || taxInfo.mKzUrgHen6_Zei5 != 0
                || taxInfo.mKzUrgHen6_Komi5 != 0

                || taxInfo.mKzUrg6_Nuki3 != 0
                || taxInfo.mKzUrg6_Zei3 != 0
                || taxInfo.mKzUrg6_Komi3 != 0
                || taxInfo.mKzUrgHen6_Nuki3 != 0
                || taxInfo.mKzUrgHen6_Zei3 != 0
                || taxInfo.mKzUrgHen6_Komi3 != 0
                ))
                )
            {
                cntResult++;
                // Slot 6 is tested last, so when it has amounts its code always wins.
                pjigyousyuKbn = (int)SZEI2310_Const.JIGYOUSYU.TSDO6;
            }

            // The caller's own variable is not changed because the parameter is passed by value;
            // the result reaches the caller only through taxInfo.jigyoKbn. When no slot matched,
            // jigyoKbn receives the passed-in value unchanged.
            taxInfo.jigyoKbn = pjigyousyuKbn;

            // A count of 1 means jigyoKbn names the single slot in use. With 2 or more it names
            // only the last of them, so a caller needs the count to know whether jigyoKbn points
            // to a single slot.
            return cntResult;
        }

        /// <summary>
        /// 明細 ･ 売上対価の返還等の金額（税込み）
        /// </summary>
        /// <param name="shinkokuDat"></param>
        /// <param name="nFuhyo"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private static decimal CalTotal5(
            SZeiReportBase shinkokuDat,
            SZeiReportBase.ReportTypeAfter2023 nFuhyo,
            int index)
        {
            // Reads the detail row at index of the chosen report. For Fuhyo5_1 it adds
            // kyuZeiRituTotal to kin[4] and kin[3], and for Fuhyo5_2 it adds kin[0], kin[1] and
            // kin[2]. Any other report type returns 0 without touching shinkokuDat. Example:
            // Fuhyo5_2 with kin starting 100, 200, 300 gives 600.
            decimal total5 = 0;

            if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1)
            {
                // This branch reads only Fuhyo5_1After2023, so Fuhyo5_2After2023 is not read for
                // this report type.
                total5 =
                    shinkokuDat.Fuhyo5_1After2023.details[index].kyuZeiRituTotal +
                    shinkokuDat.Fuhyo5_1After2023.details[index].kin[4] +
                    shinkokuDat.Fuhyo5_1After2023.details[index].kin[3];
            }
            else if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2)
            {
                // The Fuhyo5_2 total uses three kin entries and no kyuZeiRituTotal, so the two
                // reports add differently shaped rows.
                total5 =
                    shinkokuDat.Fuhyo5_2After2023.details[index].kin[0] +
                    shinkokuDat.Fuhyo5_2After2023.details[index].kin[1] +
                    shinkokuDat.Fuhyo5_2After2023.details[index].kin[2];
            }

            // The result is the plain sum, with no rounding.
            return total5;
        }

        /// <summary>
        /// 掛けて割った結果を切り捨てる
        /// </summary>
        private static decimal ZeiCalc(decimal mVal, decimal nRate1, decimal nRate2)
        {
            // Passes the three arguments unchanged and in the same order to CalcDecimalUtil, so
            // the arithmetic and rounding happen entirely in that helper; a change to the rounding
            // belongs there and not here.
            return CalcDecimalUtil.AkakeruKakkoBwaruCKaakotojiWithRoundDown(mVal, nRate1, nRate2);
        }
    }
}
