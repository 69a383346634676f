/*
 * Decides whether sales returns and similar deductions exceed sales for any business category,
 * which the method's own comments call a refund return, and answers true as soon as one checked
 * amount goes negative. IsUriageTumiage picks one of two ways of turning taxInfo amounts into tax
 * figures for each of six business categories. The first pass covers the 8%, 5% and 3% rates and
 * sums them per category; for Fuhyo5_2 it tests each rate on its own and decides there. Every
 * other report type goes on to a second pass covering the 10% and reduced 8% rates, and that pass
 * also tests the category totals from the first pass. IsKeikaSochi decides whether those totals
 * count at all.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2004
{
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        #region "売上返還等が売上を上回るかの判定"

        /// <summary>
        /// 売上返還等が売上を上回る(還付申告となる)かの判定
        /// </summary>
        /// <param name="taxInfo">計算条件</param>
        /// <param name="shinkokuDat">申告書データ</param>
        /// <param name="nFuhyo">付表の種類</param>
        /// <returns>還付申告となる場合 true</returns>
        private bool IsHenkanOoi(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat, SZeiReportBase.ReportTypeAfter2018 nFuhyo)
        {
            // zeigakuUSum holds the first category's combined 8%, 5% and 3% result, built in the
            // first pass and tested in the second. zeigakuUSum8, zeigakuUSum5 and zeigakuUSum3 are
            // scratch values that each category overwrites, so they only hold the latest
            // category's rate results.
            decimal zeigakuUSum = 0;    // 事業１ 課税売上
            // 10% net result for whichever category the second pass is checking. It is overwritten
            // for each category and never summed across categories.
            decimal zeigakuUSum10 = 0;    // 課税売上10%
            decimal zeigakuUSum8 = 0;    // 課税売上8％
            decimal zeigakuUSum5 = 0;    // 課税売上5％
            decimal zeigakuUSum3 = 0;    // 課税売上3％
            // Reduced-rate 8% net result, reused per category in the second pass like
            // zeigakuUSum10; note the capital Z in its name.
            decimal ZeigakuSum8K = 0;   // 課税売上8％軽減

            // Returns side for each rate, kept apart so it can be converted on its own before
            // being subtracted from the matching sales figure. In the accumulated-tax branch,
            // zeigakuUri10 is also reused to hold the sales-side tax-included part.
            decimal zeigakuUri10 = 0;    // 売上返品10％
            decimal zeigakuUri8 = 0;    // 売上返品 8%
            decimal zeigakuUri5 = 0;    // 売上返品 5%
            decimal zeigakuUri3 = 0;    // 売上返品 3%
            decimal zeigakuUri8K = 0;   // 売上返品 8%軽減

            // Scratch values for the accumulated-tax branch, where the tax-amount part and the
            // tax-included part of one rate are built separately and then combined.
            decimal zeigakuTmpKei8 = 0;    // 作業用 8％
            decimal zeigakuTmpKei8K = 0;   // 作業用 8％軽減
            decimal zeigakuTmpKei5 = 0;    // 作業用 5％

            // Old-rate totals for categories two to six. The suffixes do not match the category
            // numbers: category 2 goes to zeigakuUSum1, 3 to zeigakuUSum2, 4 to zeigakuUSum3a, 5
            // to zeigakuUSum4 and 6 to zeigakuUSum5a. The second pass relies on this same pairing.
            decimal zeigakuUSum1 = 0;    // 事業２ 課税売上
            decimal zeigakuUSum2 = 0;    // 事業３ 課税売上
            decimal zeigakuUSum3a = 0;    // 事業４ 課税売上
            decimal zeigakuUSum4 = 0;    // 事業５ 課税売上
            decimal zeigakuUSum5a = 0;    // 事業６ 課税売上

            // 割戻し計算
            if (taxInfo.IsUriageTumiage == false)
            {
                ///////////////// 事業１ //////////////////
                //税率8％
                {
                    // Back-calculation branch, 8% rate: the tax-exclusive, tax-amount and
                    // tax-included sales fields are added into one gross figure and the
                    // consignment fee for the same rate is taken off. The result is then handed to
                    // ZeiCalc with the pair 63 and 1080.
                    zeigakuUSum8 = taxInfo.mKzUrg1_Nuki8 + taxInfo.mKzUrg1_Zei8 + taxInfo.mKzUrg1_Komi8;
                    zeigakuUSum8 -= taxInfo.mItakuTesu1_8;
                    zeigakuUSum8 = ZeiCalc(zeigakuUSum8, 63, 1080);
                    // Returns for the same rate go through the same fields and the same ZeiCalc
                    // pair, but no fee is deducted, so only sales carry the fee deduction.
                    zeigakuUri8 = taxInfo.mKzUrgHen1_Nuki8 + taxInfo.mKzUrgHen1_Zei8 + taxInfo.mKzUrgHen1_Komi8;
                    zeigakuUri8 = ZeiCalc(zeigakuUri8, 63, 1080);
                    zeigakuUSum8 -= zeigakuUri8;
                    // The difference between sales and returns is passed through SetRound(…, 2, 0)
                    // before the sign test, so the test below sees the value SetRound produces.
                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);
                    // Only Fuhyo5_2 can stop here. Other report types keep going and only use this
                    // figure inside the category total, so a negative 8% result can be offset by
                    // positive 5% or 3% results.
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum8 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                //税率５％
                {
                    // Same steps for the 5% rate, using the 5% fields, the 5% consignment fee and
                    // the ZeiCalc pair 4 and 105.
                    zeigakuUSum5 = taxInfo.mKzUrg1_Nuki5 + taxInfo.mKzUrg1_Zei5 + taxInfo.mKzUrg1_Komi5;
                    zeigakuUSum5 -= taxInfo.mItakuTesu1_5;
                    zeigakuUSum5 = ZeiCalc(zeigakuUSum5, 4, 105);
                    zeigakuUri5 = taxInfo.mKzUrgHen1_Nuki5 + taxInfo.mKzUrgHen1_Zei5 + taxInfo.mKzUrgHen1_Komi5;
                    zeigakuUri5 = ZeiCalc(zeigakuUri5, 4, 105);
                    zeigakuUSum5 -= zeigakuUri5;
                    // For Fuhyo5_2, a negative 5% result on its own means true, even when the 8%
                    // result for the same category was positive.
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum5 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                //税率３％
                {
                    // Same steps for the 3% rate, with the ZeiCalc pair 3 and 103.
                    zeigakuUSum3 = taxInfo.mKzUrg1_Nuki3 + taxInfo.mKzUrg1_Zei3 + taxInfo.mKzUrg1_Komi3;
                    zeigakuUSum3 -= taxInfo.mItakuTesu1_3;
                    zeigakuUSum3 = ZeiCalc(zeigakuUSum3, 3, 103);
                    zeigakuUri3 = taxInfo.mKzUrgHen1_Nuki3 + taxInfo.mKzUrgHen1_Zei3 + taxInfo.mKzUrgHen1_Komi3;
                    zeigakuUri3 = ZeiCalc(zeigakuUri3, 3, 103);
                    zeigakuUSum3 -= zeigakuUri3;
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum3 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // Category 1's old-rate total is the plain sum of the three rate results. For
                // example, 8% = 1,000, 5% = −300 and 3% = 0 give 700. That is not negative, so the
                // second pass does not count it as a refund, but Fuhyo5_2 would already have
                // returned true on the −300.
                zeigakuUSum += zeigakuUSum8 + zeigakuUSum5 + zeigakuUSum3;

                ///////////////// 事業２ //////////////////
                // 税率８％
                {
                    // Category 2 repeats category 1's three rate steps with the mKzUrg2_,
                    // mKzUrgHen2_ and mItakuTesu2_ fields, overwriting the shared per-rate scratch
                    // values.
                    zeigakuUSum8 = taxInfo.mKzUrg2_Nuki8 + taxInfo.mKzUrg2_Zei8 + taxInfo.mKzUrg2_Komi8;
                    zeigakuUSum8 -= taxInfo.mItakuTesu2_8;
                    zeigakuUSum8 = ZeiCalc(zeigakuUSum8, 63, 1080);
                    zeigakuUri8 = taxInfo.mKzUrgHen2_Nuki8 + taxInfo.mKzUrgHen2_Zei8 + taxInfo.mKzUrgHen2_Komi8;
                    zeigakuUri8 = ZeiCalc(zeigakuUri8, 63, 1080);
                    zeigakuUSum8 -= zeigakuUri8;
                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);
                    // As with category 1, only Fuhyo5_2 decides on a single negative rate result
                    // at this point.
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum8 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // 税率５％
                {
                    zeigakuUSum5 = taxInfo.mKzUrg2_Nuki5 + taxInfo.mKzUrg2_Zei5 + taxInfo.mKzUrg2_Komi5;
                    zeigakuUSum5 -= taxInfo.mItakuTesu2_5;
                    zeigakuUSum5 = ZeiCalc(zeigakuUSum5, 4, 105);
                    zeigakuUri5 = taxInfo.mKzUrgHen2_Nuki5 + taxInfo.mKzUrgHen2_Zei5 + taxInfo.mKzUrgHen2_Komi5;
                    zeigakuUri5 = ZeiCalc(zeigakuUri5, 4, 105);
                    zeigakuUSum5 -= zeigakuUri5;
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum5 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // 税率３％
                {
                    zeigakuUSum3 = taxInfo.mKzUrg2_Nuki3 + taxInfo.mKzUrg2_Zei3 + taxInfo.mKzUrg2_Komi3;
                    zeigakuUSum3 -= taxInfo.mItakuTesu2_3;
                    zeigakuUSum3 = ZeiCalc(zeigakuUSum3, 3, 103);
                    zeigakuUri3 = taxInfo.mKzUrgHen2_Nuki3 + taxInfo.mKzUrgHen2_Zei3 + taxInfo.mKzUrgHen2_Komi3;
                    zeigakuUri3 = ZeiCalc(zeigakuUri3, 3, 103);
                    zeigakuUSum3 -= zeigakuUri3;
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum3 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // Category 2's old-rate total is stored in zeigakuUSum1, and the second pass reads
                // it back in category 2's section.
                zeigakuUSum1 += zeigakuUSum8 + zeigakuUSum5 + zeigakuUSum3;

                ///////////////// 事業３ //////////////////
                // 税率８％
                {
                    // Category 3 repeats the same three rate steps with the fields numbered 3.
                    zeigakuUSum8 = taxInfo.mKzUrg3_Nuki8 + taxInfo.mKzUrg3_Zei8 + taxInfo.mKzUrg3_Komi8;
                    zeigakuUSum8 -= taxInfo.mItakuTesu3_8;
                    zeigakuUSum8 = ZeiCalc(zeigakuUSum8, 63, 1080);
                    zeigakuUri8 = taxInfo.mKzUrgHen3_Nuki8 + taxInfo.mKzUrgHen3_Zei8 + taxInfo.mKzUrgHen3_Komi8;
                    zeigakuUri8 = ZeiCalc(zeigakuUri8, 63, 1080);
                    zeigakuUSum8 -= zeigakuUri8;
                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum8 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // 税率５％
                {
                    zeigakuUSum5 = taxInfo.mKzUrg3_Nuki5 + taxInfo.mKzUrg3_Zei5 + taxInfo.mKzUrg3_Komi5;
                    zeigakuUSum5 -= taxInfo.mItakuTesu3_5;
                    zeigakuUSum5 = ZeiCalc(zeigakuUSum5, 4, 105);
                    zeigakuUri5 = taxInfo.mKzUrgHen3_Nuki5 + taxInfo.mKzUrgHen3_Zei5 + taxInfo.mKzUrgHen3_Komi5;
                    zeigakuUri5 = ZeiCalc(zeigakuUri5, 4, 105);
                    zeigakuUSum5 -= zeigakuUri5;
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum5 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // 税率３％
                {
                    zeigakuUSum3 = taxInfo.mKzUrg3_Nuki3 + taxInfo.mKzUrg3_Zei3 + taxInfo.mKzUrg3_Komi3;
                    zeigakuUSum3 -= taxInfo.mItakuTesu3_3;
                    zeigakuUSum3 = ZeiCalc(zeigakuUSum3, 3, 103);
                    zeigakuUri3 = taxInfo.mKzUrgHen3_Nuki3 + taxInfo.mKzUrgHen3_Zei3 + taxInfo.mKzUrgHen3_Komi3;
                    zeigakuUri3 = ZeiCalc(zeigakuUri3, 3, 103);
                    zeigakuUSum3 -= zeigakuUri3;
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum3 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // Category 3's total goes to zeigakuUSum2.
                zeigakuUSum2 += zeigakuUSum8 + zeigakuUSum5 + zeigakuUSum3;

                ///////////////// 事業４ //////////////////
                // 税率８％
                {
                    // Category 4 repeats the same three rate steps with the fields numbered 4.
                    zeigakuUSum8 = taxInfo.mKzUrg4_Nuki8 + taxInfo.mKzUrg4_Zei8 + taxInfo.mKzUrg4_Komi8;
                    zeigakuUSum8 -= taxInfo.mItakuTesu4_8;
                    zeigakuUSum8 = ZeiCalc(zeigakuUSum8, 63, 1080);
                    zeigakuUri8 = taxInfo.mKzUrgHen4_Nuki8 + taxInfo.mKzUrgHen4_Zei8 + taxInfo.mKzUrgHen4_Komi8;
                    zeigakuUri8 = ZeiCalc(zeigakuUri8, 63, 1080);
                    zeigakuUSum8 -= zeigakuUri8;
                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum8 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // 税率５％
                {
                    zeigakuUSum5 = taxInfo.mKzUrg4_Nuki5 + taxInfo.mKzUrg4_Zei5 + taxInfo.mKzUrg4_Komi5;
                    zeigakuUSum5 -= taxInfo.mItakuTesu4_5;
                    zeigakuUSum5 = ZeiCalc(zeigakuUSum5, 4, 105);
                    zeigakuUri5 = taxInfo.mKzUrgHen4_Nuki5 + taxInfo.mKzUrgHen4_Zei5 + taxInfo.mKzUrgHen4_Komi5;
                    zeigakuUri5 = ZeiCalc(zeigakuUri5, 4, 105);
                    zeigakuUSum5 -= zeigakuUri5;
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum5 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // 税率３％
                {
                    zeigakuUSum3 = taxInfo.mKzUrg4_Nuki3 + taxInfo.mKzUrg4_Zei3 + taxInfo.mKzUrg4_Komi3;
                    zeigakuUSum3 -= taxInfo.mItakuTesu4_3;
                    zeigakuUSum3 = ZeiCalc(zeigakuUSum3, 3, 103);
                    zeigakuUri3 = taxInfo.mKzUrgHen4_Nuki3 + taxInfo.mKzUrgHen4_Zei3 + taxInfo.mKzUrgHen4_Komi3;
                    zeigakuUri3 = ZeiCalc(zeigakuUri3, 3, 103);
                    zeigakuUSum3 -= zeigakuUri3;
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum3 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // Category 4's total goes to zeigakuUSum3a.
                zeigakuUSum3a += zeigakuUSum8 + zeigakuUSum5 + zeigakuUSum3;

                ///////////////// 事業５ //////////////////
                // 税率８％
                {
                    // Category 5 repeats the same three rate steps with the fields numbered 5.
                    zeigakuUSum8 = taxInfo.mKzUrg5_Nuki8 + taxInfo.mKzUrg5_Zei8 + taxInfo.mKzUrg5_Komi8;
                    zeigakuUSum8 -= taxInfo.mItakuTesu5_8;
                    zeigakuUSum8 = ZeiCalc(zeigakuUSum8, 63, 1080);
                    zeigakuUri8 = taxInfo.mKzUrgHen5_Nuki8 + taxInfo.mKzUrgHen5_Zei8 + taxInfo.mKzUrgHen5_Komi8;
                    zeigakuUri8 = ZeiCalc(zeigakuUri8, 63, 1080);
                    zeigakuUSum8 -= zeigakuUri8;
                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum8 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // 税率５％
                {
                    zeigakuUSum5 = taxInfo.mKzUrg5_Nuki5 + taxInfo.mKzUrg5_Zei5 + taxInfo.mKzUrg5_Komi5;
                    zeigakuUSum5 -= taxInfo.mItakuTesu5_5;
                    zeigakuUSum5 = ZeiCalc(zeigakuUSum5, 4, 105);
                    zeigakuUri5 = taxInfo.mKzUrgHen5_Nuki5 + taxInfo.mKzUrgHen5_Zei5 + taxInfo.mKzUrgHen5_Komi5;
                    zeigakuUri5 = ZeiCalc(zeigakuUri5, 4, 105);
                    zeigakuUSum5 -= zeigakuUri5;
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum5 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // 税率３％
                {
                    zeigakuUSum3 = taxInfo.mKzUrg5_Nuki3 + taxInfo.mKzUrg5_Zei3 + taxInfo.mKzUrg5_Komi3;
                    zeigakuUSum3 -= taxInfo.mItakuTesu5_3;
                    zeigakuUSum3 = ZeiCalc(zeigakuUSum3, 3, 103);
                    zeigakuUri3 = taxInfo.mKzUrgHen5_Nuki3 + taxInfo.mKzUrgHen5_Zei3 + taxInfo.mKzUrgHen5_Komi3;
                    zeigakuUri3 = ZeiCalc(zeigakuUri3, 3, 103);
                    zeigakuUSum3 -= zeigakuUri3;
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum3 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // Category 5's total goes to zeigakuUSum4.
                zeigakuUSum4 += zeigakuUSum8 + zeigakuUSum5 + zeigakuUSum3;

                ///////////////// 事業６ //////////////////
                // 税率８％
                {
                    // Category 6 repeats the same three rate steps with the fields numbered 6.
                    zeigakuUSum8 = taxInfo.mKzUrg6_Nuki8 + taxInfo.mKzUrg6_Zei8 + taxInfo.mKzUrg6_Komi8;
                    zeigakuUSum8 -= taxInfo.mItakuTesu6_8;
                    zeigakuUSum8 = ZeiCalc(zeigakuUSum8, 63, 1080);
                    zeigakuUri8 = taxInfo.mKzUrgHen6_Nuki8 + taxInfo.mKzUrgHen6_Zei8 + taxInfo.mKzUrgHen6_Komi8;
                    zeigakuUri8 = ZeiCalc(zeigakuUri8, 63, 1080);
                    zeigakuUSum8 -= zeigakuUri8;
                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum8 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // 税率５％
                {
                    zeigakuUSum5 = taxInfo.mKzUrg6_Nuki5 + taxInfo.mKzUrg6_Zei5 + taxInfo.mKzUrg6_Komi5;
                    zeigakuUSum5 -= taxInfo.mItakuTesu6_5;
                    zeigakuUSum5 = ZeiCalc(zeigakuUSum5, 4, 105);
                    zeigakuUri5 = taxInfo.mKzUrgHen6_Nuki5 + taxInfo.mKzUrgHen6_Zei5 + taxInfo.mKzUrgHen6_Komi5;
                    zeigakuUri5 = ZeiCalc(zeigakuUri5, 4, 105);
                    zeigakuUSum5 -= zeigakuUri5;
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum5 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // 税率３％
                {
                    zeigakuUSum3 = taxInfo.mKzUrg6_Nuki3 + taxInfo.mKzUrg6_Zei3 + taxInfo.mKzUrg6_Komi3;
                    zeigakuUSum3 -= taxInfo.mItakuTesu6_3;
                    zeigakuUSum3 = ZeiCalc(zeigakuUSum3, 3, 103);
                    zeigakuUri3 = taxInfo.mKzUrgHen6_Nuki3 + taxInfo.mKzUrgHen6_Zei3 + taxInfo.mKzUrgHen6_Komi3;
                    zeigakuUri3 = ZeiCalc(zeigakuUri3, 3, 103);
                    zeigakuUSum3 -= zeigakuUri3;
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum3 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // Category 6's total goes to zeigakuUSum5a, which completes the six totals used
                // later.
                zeigakuUSum5a += zeigakuUSum8 + zeigakuUSum5 + zeigakuUSum3;
            }
            // 積上げ計算
            else
            {
                ///////////////// 事業１ //////////////////
                {
                    // Accumulated-tax branch, 8% rate: the recorded tax amount is scaled straight
                    // by 63/80 instead of going through ZeiCalc. For example, a tax field of 8,000
                    // gives 8,000 × 63 / 80 = 6,300, which is then passed through SetRound.
                    zeigakuUSum8 = taxInfo.mKzUrg1_Zei8 * 63 / 80;
                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);

                    // The tax-included part has no separate tax figure, so it is converted from
                    // the gross amount. The consignment fee is taken off first, then the result
                    // goes through ZeiCalc with 63 and 1080 and is added to the scaled tax part.
                    zeigakuTmpKei8 = taxInfo.mKzUrg1_Komi8 - taxInfo.mItakuTesu1_8;
                    zeigakuTmpKei8 = ZeiCalc(zeigakuTmpKei8, 63, 1080);
                    zeigakuUSum8 += zeigakuTmpKei8;

                    // Returns are split the same way: the scaled tax field plus the
                    // ZeiCalc-converted tax-included returns, with no fee deduction. The combined
                    // figure is taken off the sales side in a single subtraction.
                    zeigakuTmpKei8 = taxInfo.mKzUrgHen1_Zei8 * 63 / 80;
                    zeigakuTmpKei8 = SetRound(zeigakuTmpKei8, 2, 0);
                    zeigakuTmpKei8 += ZeiCalc(taxInfo.mKzUrgHen1_Komi8, 63, 1080);
                    zeigakuUSum8 -= zeigakuTmpKei8;

                    // The net 8% result is passed through SetRound again after the subtraction,
                    // and then the Fuhyo5_2 test sees it.
                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum8 < 0)
                    {
                        return true; // 還付申告
                    }

                    // The 5% rate uses 80/100 in place of 63/80. For example, a tax field of 5,000
                    // gives 5,000 × 80 / 100 = 4,000. The tax-included part goes through ZeiCalc
                    // with 4 and 105, after the fee is deducted.
                    zeigakuUSum5 = taxInfo.mKzUrg1_Zei5 * 80 / 100;
                    zeigakuUSum5 = SetRound(zeigakuUSum5, 2, 0);
                    zeigakuTmpKei5 = taxInfo.mKzUrg1_Komi5 - taxInfo.mItakuTesu1_5;
                    zeigakuTmpKei5 = ZeiCalc(zeigakuTmpKei5, 4, 105);
                    zeigakuUSum5 += zeigakuTmpKei5;

                    // The 5% returns mirror the sales side: the scaled tax field plus the
                    // ZeiCalc-converted tax-included returns.
                    zeigakuTmpKei5 = taxInfo.mKzUrgHen1_Zei5 * 80 / 100;
                    zeigakuTmpKei5 = SetRound(zeigakuTmpKei5, 2, 0);
                    zeigakuTmpKei5 += ZeiCalc(taxInfo.mKzUrgHen1_Komi5, 4, 105);
                    zeigakuUSum5 -= zeigakuTmpKei5;

                    zeigakuUSum5 = SetRound(zeigakuUSum5, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum5 < 0)
                    {
                        return true; // 還付申告
                    }

                    // The 3% rate adds its tax-amount field unscaled. Only the tax-included part,
                    // less the fee, goes through ZeiCalc with 3 and 103. For example, with Zei3 =
                    // 900 and the ZeiCalc part equal to 0, the sales figure is 900.
                    zeigakuUSum3 = taxInfo.mKzUrg1_Komi3 - taxInfo.mItakuTesu1_3;
                    zeigakuUSum3 = ZeiCalc(zeigakuUSum3, 3, 103);
                    zeigakuUSum3 += taxInfo.mKzUrg1_Zei3;
                    // The 3% returns follow the same pattern: the converted tax-included returns
                    // plus the unscaled returns tax field.
                    zeigakuUri3 = ZeiCalc(taxInfo.mKzUrgHen1_Komi3, 3, 103);
                    zeigakuUri3 += taxInfo.mKzUrgHen1_Zei3;
                    zeigakuUSum3 -= zeigakuUri3;
                    zeigakuUSum3 = SetRound(zeigakuUSum3, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum3 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // Category 1's accumulated-tax total, which the second pass treats the same way as
                // in the back-calculation branch.
                zeigakuUSum += zeigakuUSum8 + zeigakuUSum5 + zeigakuUSum3;

                ///////////////// 事業２ //////////////////
                {
                    // Category 2, accumulated-tax branch: the same 8%, 5% and 3% steps with the
                    // fields numbered 2.
                    zeigakuUSum8 = taxInfo.mKzUrg2_Zei8 * 63 / 80;
                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);

                    zeigakuTmpKei8 = taxInfo.mKzUrg2_Komi8 - taxInfo.mItakuTesu2_8;
                    zeigakuTmpKei8 = ZeiCalc(zeigakuTmpKei8, 63, 1080);
                    zeigakuUSum8 += zeigakuTmpKei8;

                    zeigakuTmpKei8 = taxInfo.mKzUrgHen2_Zei8 * 63 / 80;
                    zeigakuTmpKei8 = SetRound(zeigakuTmpKei8, 2, 0);
                    zeigakuTmpKei8 += ZeiCalc(taxInfo.mKzUrgHen2_Komi8, 63, 1080);
                    zeigakuUSum8 -= zeigakuTmpKei8;

                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum8 < 0)
                    {
                        return true; // 還付申告
                    }

                    zeigakuUSum5 = taxInfo.mKzUrg2_Zei5 * 80 / 100;
                    zeigakuUSum5 = SetRound(zeigakuUSum5, 2, 0);
                    zeigakuTmpKei5 = taxInfo.mKzUrg2_Komi5 - taxInfo.mItakuTesu2_5;
                    zeigakuTmpKei5 = ZeiCalc(zeigakuTmpKei5, 4, 105);
                    zeigakuUSum5 += zeigakuTmpKei5;

                    zeigakuTmpKei5 = taxInfo.mKzUrgHen2_Zei5 * 80 / 100;
                    zeigakuTmpKei5 = SetRound(zeigakuTmpKei5, 2, 0);
                    zeigakuTmpKei5 += ZeiCalc(taxInfo.mKzUrgHen2_Komi5, 4, 105);
                    zeigakuUSum5 -= zeigakuTmpKei5;

                    zeigakuUSum5 = SetRound(zeigakuUSum5, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum5 < 0)
                    {
                        return true; // 還付申告
                    }

                    zeigakuUSum3 = taxInfo.mKzUrg2_Komi3 - taxInfo.mItakuTesu2_3;
                    zeigakuUSum3 = ZeiCalc(zeigakuUSum3, 3, 103);
                    zeigakuUSum3 += taxInfo.mKzUrg2_Zei3;
                    zeigakuUri3 = ZeiCalc(taxInfo.mKzUrgHen2_Komi3, 3, 103);
                    zeigakuUri3 += taxInfo.mKzUrgHen2_Zei3;
                    zeigakuUSum3 -= zeigakuUri3;
                    zeigakuUSum3 = SetRound(zeigakuUSum3, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum3 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // Category 2's total goes to zeigakuUSum1, the same slot the back-calculation
                // branch uses.
                zeigakuUSum1 += zeigakuUSum8 + zeigakuUSum5 + zeigakuUSum3;

                ///////////////// 事業３ //////////////////
                {
                    // Category 3, accumulated-tax branch, with the fields numbered 3.
                    zeigakuUSum8 = taxInfo.mKzUrg3_Zei8 * 63 / 80;
                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);

                    zeigakuTmpKei8 = taxInfo.mKzUrg3_Komi8 - taxInfo.mItakuTesu3_8;
                    zeigakuTmpKei8 = ZeiCalc(zeigakuTmpKei8, 63, 1080);
                    zeigakuUSum8 += zeigakuTmpKei8;

                    zeigakuTmpKei8 = taxInfo.mKzUrgHen3_Zei8 * 63 / 80;
                    zeigakuTmpKei8 = SetRound(zeigakuTmpKei8, 2, 0);
                    zeigakuTmpKei8 += ZeiCalc(taxInfo.mKzUrgHen3_Komi8, 63, 1080);
                    zeigakuUSum8 -= zeigakuTmpKei8;

                    // For Fuhyo5_2, a negative 8% result for category 3 ends the check here.
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum8 < 0)
                    {
                        return true; // 還付申告
                    }

                    zeigakuUSum5 = taxInfo.mKzUrg3_Zei5 * 80 / 100;
                    zeigakuUSum5 = SetRound(zeigakuUSum5, 2, 0);
                    zeigakuTmpKei5 = taxInfo.mKzUrg3_Komi5 - taxInfo.mItakuTesu3_5;
                    zeigakuTmpKei5 = ZeiCalc(zeigakuTmpKei5, 4, 105);
                    zeigakuUSum5 += zeigakuTmpKei5;

                    zeigakuTmpKei5 = taxInfo.mKzUrgHen3_Zei5 * 80 / 100;
                    zeigakuTmpKei5 = SetRound(zeigakuTmpKei5, 2, 0);
                    zeigakuTmpKei5 += ZeiCalc(taxInfo.mKzUrgHen3_Komi5, 4, 105);
                    zeigakuUSum5 -= zeigakuTmpKei5;

                    zeigakuUSum5 = SetRound(zeigakuUSum5, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum5 < 0)
                    {
                        return true; // 還付申告
                    }

                    zeigakuUSum3 = taxInfo.mKzUrg3_Komi3 - taxInfo.mItakuTesu3_3;
                    zeigakuUSum3 = ZeiCalc(zeigakuUSum3, 3, 103);
                    zeigakuUSum3 += taxInfo.mKzUrg3_Zei3;
                    zeigakuUri3 = ZeiCalc(taxInfo.mKzUrgHen3_Komi3, 3, 103);
                    zeigakuUri3 += taxInfo.mKzUrgHen3_Zei3;
                    zeigakuUSum3 -= zeigakuUri3;
                    zeigakuUSum3 = SetRound(zeigakuUSum3, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum3 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // Category 3's total goes to zeigakuUSum2.
                zeigakuUSum2 += zeigakuUSum8 + zeigakuUSum5 + zeigakuUSum3;

                ///////////////// 事業４ //////////////////
                {
                    // Category 4, accumulated-tax branch, with the fields numbered 4.
                    zeigakuUSum8 = taxInfo.mKzUrg4_Zei8 * 63 / 80;
                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);

                    zeigakuTmpKei8 = taxInfo.mKzUrg4_Komi8 - taxInfo.mItakuTesu4_8;
                    zeigakuTmpKei8 = ZeiCalc(zeigakuTmpKei8, 63, 1080);
                    zeigakuUSum8 += zeigakuTmpKei8;

                    zeigakuTmpKei8 = taxInfo.mKzUrgHen4_Zei8 * 63 / 80;
                    zeigakuTmpKei8 = SetRound(zeigakuTmpKei8, 2, 0);
                    zeigakuTmpKei8 += ZeiCalc(taxInfo.mKzUrgHen4_Komi8, 63, 1080);
                    zeigakuUSum8 -= zeigakuTmpKei8;

                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum8 < 0)
                    {
                        return true; // 還付申告
                    }

                    zeigakuUSum5 = taxInfo.mKzUrg4_Zei5 * 80 / 100;
                    zeigakuUSum5 = SetRound(zeigakuUSum5, 2, 0);
                    zeigakuTmpKei5 = taxInfo.mKzUrg4_Komi5 - taxInfo.mItakuTesu4_5;
                    zeigakuTmpKei5 = ZeiCalc(zeigakuTmpKei5, 4, 105);
                    zeigakuUSum5 += zeigakuTmpKei5;

                    zeigakuTmpKei5 = taxInfo.mKzUrgHen4_Zei5 * 80 / 100;
                    zeigakuTmpKei5 = SetRound(zeigakuTmpKei5, 2, 0);
                    zeigakuTmpKei5 += ZeiCalc(taxInfo.mKzUrgHen4_Komi5, 4, 105);
                    zeigakuUSum5 -= zeigakuTmpKei5;

                    zeigakuUSum5 = SetRound(zeigakuUSum5, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum5 < 0)
                    {
                        return true; // 還付申告
                    }

                    zeigakuUSum3 = taxInfo.mKzUrg4_Komi3 - taxInfo.mItakuTesu4_3;
                    zeigakuUSum3 = ZeiCalc(zeigakuUSum3, 3, 103);
                    zeigakuUSum3 += taxInfo.mKzUrg4_Zei3;
                    zeigakuUri3 = ZeiCalc(taxInfo.mKzUrgHen4_Komi3, 3, 103);
                    zeigakuUri3 += taxInfo.mKzUrgHen4_Zei3;
                    zeigakuUSum3 -= zeigakuUri3;
                    zeigakuUSum3 = SetRound(zeigakuUSum3, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum3 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // Category 4's total goes to zeigakuUSum3a.
                zeigakuUSum3a += zeigakuUSum8 + zeigakuUSum5 + zeigakuUSum3;

                ///////////////// 事業５ //////////////////
                {
                    // Category 5, accumulated-tax branch, with the fields numbered 5.
                    zeigakuUSum8 = taxInfo.mKzUrg5_Zei8 * 63 / 80;
                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);

                    zeigakuTmpKei8 = taxInfo.mKzUrg5_Komi8 - taxInfo.mItakuTesu5_8;
                    zeigakuTmpKei8 = ZeiCalc(zeigakuTmpKei8, 63, 1080);
                    zeigakuUSum8 += zeigakuTmpKei8;

                    zeigakuTmpKei8 = taxInfo.mKzUrgHen5_Zei8 * 63 / 80;
                    zeigakuTmpKei8 = SetRound(zeigakuTmpKei8, 2, 0);
                    zeigakuTmpKei8 += ZeiCalc(taxInfo.mKzUrgHen5_Komi8, 63, 1080);
                    zeigakuUSum8 -= zeigakuTmpKei8;

                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum8 < 0)
                    {
                        return true; // 還付申告
                    }

                    zeigakuUSum5 = taxInfo.mKzUrg5_Zei5 * 80 / 100;
                    zeigakuUSum5 = SetRound(zeigakuUSum5, 2, 0);
                    zeigakuTmpKei5 = taxInfo.mKzUrg5_Komi5 - taxInfo.mItakuTesu5_5;
                    zeigakuTmpKei5 = ZeiCalc(zeigakuTmpKei5, 4, 105);
                    zeigakuUSum5 += zeigakuTmpKei5;

                    zeigakuTmpKei5 = taxInfo.mKzUrgHen5_Zei5 * 80 / 100;
                    zeigakuTmpKei5 = SetRound(zeigakuTmpKei5, 2, 0);
                    zeigakuTmpKei5 += ZeiCalc(taxInfo.mKzUrgHen5_Komi5, 4, 105);
                    zeigakuUSum5 -= zeigakuTmpKei5;

                    zeigakuUSum5 = SetRound(zeigakuUSum5, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum5 < 0)
                    {
                        return true; // 還付申告
                    }

                    zeigakuUSum3 = taxInfo.mKzUrg5_Komi3 - taxInfo.mItakuTesu5_3;
                    zeigakuUSum3 = ZeiCalc(zeigakuUSum3, 3, 103);
                    zeigakuUSum3 += taxInfo.mKzUrg5_Zei3;
                    zeigakuUri3 = ZeiCalc(taxInfo.mKzUrgHen5_Komi3, 3, 103);
                    zeigakuUri3 += taxInfo.mKzUrgHen5_Zei3;
                    zeigakuUSum3 -= zeigakuUri3;
                    zeigakuUSum3 = SetRound(zeigakuUSum3, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum3 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // Category 5's total goes to zeigakuUSum4.
                zeigakuUSum4 += zeigakuUSum8 + zeigakuUSum5 + zeigakuUSum3;

                ///////////////// 事業６ //////////////////
                {
                    // Category 6, accumulated-tax branch, with the fields numbered 6.
                    zeigakuUSum8 = taxInfo.mKzUrg6_Zei8 * 63 / 80;
                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);

                    zeigakuTmpKei8 = taxInfo.mKzUrg6_Komi8 - taxInfo.mItakuTesu6_8;
                    zeigakuTmpKei8 = ZeiCalc(zeigakuTmpKei8, 63, 1080);
                    zeigakuUSum8 += zeigakuTmpKei8;

                    zeigakuTmpKei8 = taxInfo.mKzUrgHen6_Zei8 * 63 / 80;
                    zeigakuTmpKei8 = SetRound(zeigakuTmpKei8, 2, 0);
                    zeigakuTmpKei8 += ZeiCalc(taxInfo.mKzUrgHen6_Komi8, 63, 1080);
                    zeigakuUSum8 -= zeigakuTmpKei8;

                    zeigakuUSum8 = SetRound(zeigakuUSum8, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum8 < 0)
                    {
                        return true; // 還付申告
                    }

                    zeigakuUSum5 = taxInfo.mKzUrg6_Zei5 * 80 / 100;
                    zeigakuUSum5 = SetRound(zeigakuUSum5, 2, 0);
                    zeigakuTmpKei5 = taxInfo.mKzUrg6_Komi5 - taxInfo.mItakuTesu6_5;
                    zeigakuTmpKei5 = ZeiCalc(zeigakuTmpKei5, 4, 105);
                    zeigakuUSum5 += zeigakuTmpKei5;

                    zeigakuTmpKei5 = taxInfo.mKzUrgHen6_Zei5 * 80 / 100;
                    zeigakuTmpKei5 = SetRound(zeigakuTmpKei5, 2, 0);
                    zeigakuTmpKei5 += ZeiCalc(taxInfo.mKzUrgHen6_Komi5, 4, 105);
                    zeigakuUSum5 -= zeigakuTmpKei5;

                    zeigakuUSum5 = SetRound(zeigakuUSum5, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum5 < 0)
                    {
                        return true; // 還付申告
                    }

                    zeigakuUSum3 = taxInfo.mKzUrg6_Komi3 - taxInfo.mItakuTesu6_3;
                    zeigakuUSum3 = ZeiCalc(zeigakuUSum3, 3, 103);
                    zeigakuUSum3 += taxInfo.mKzUrg6_Zei3;
                    zeigakuUri3 = ZeiCalc(taxInfo.mKzUrgHen6_Komi3, 3, 103);
                    zeigakuUri3 += taxInfo.mKzUrgHen6_Zei3;
                    zeigakuUSum3 -= zeigakuUri3;
                    zeigakuUSum3 = SetRound(zeigakuUSum3, 2, 0);
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && zeigakuUSum3 < 0)
                    {
                        return true; // 還付申告
                    }
                }
                // Category 6's total goes to zeigakuUSum5a. Both branches leave the six totals
                // filled in the same way.
                zeigakuUSum5a += zeigakuUSum8 + zeigakuUSum5 + zeigakuUSum3;
            }

            // For Fuhyo5_2, all 18 rate results (6 categories × 3 rates) have now been checked
            // without finding a negative one, so the answer is false. The 10% and reduced-rate
            // checks below never run for this report type.
            if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2)
            {
                return false; // 還付ない
            }

            // 経過措置がなければ旧税率分は判定に含めない
            if (taxInfo.IsKeikaSochi == false)
            {
                // With IsKeikaSochi false, all six old-rate totals are set to zero. The total
                // checks in the second pass then cannot fire, while the 10% and reduced-rate
                // checks still run.
                zeigakuUSum = 0;
                zeigakuUSum1 = 0;
                zeigakuUSum2 = 0;
                zeigakuUSum3a = 0;
                zeigakuUSum4 = 0;
                zeigakuUSum5a = 0;
            }

            // 割戻し計算
            if (taxInfo.IsUriageTumiage == false)
            {
                // Starts out as a new, empty result object. Only the UseUrgTokurei path below
                // fills and reads it; its Jigyo entries 0 to 5 stand for categories 1 to 6.
                TokureiOutputKani meisaiUriKani = new TokureiOutputKani();

                ///////////////// 事業１ //////////////////
                // 10%
                if (taxInfo.UseUrgTokurei == true)
                {
                    if (taxInfo.UseUrgTokurei == true)
                    {
                        // CalcKani fills meisaiUriKani by ref using the TokureiUriage10DaysKani
                        // parameter set. It is called once, in category 1's section, and
                        // categories 2 to 6 read the same filled object, so the call must stay
                        // ahead of every Jigyo read.
                        CalcTokureiForFuhyo.CalcKani(SZeiTokureiCalcParam.TokureiUriage10DaysKani, ref meisaiUriKani);
                    }
                    
                    // With the special rule, the 10% figure is the Zei of the sales entry minus
                    // the Zei of the returns entry. No ZeiCalc, consignment fee or SetRound step
                    // is applied here.
                    zeigakuUSum10 = meisaiUriKani.Jigyo[0].Uriage.Hyoujun10.Zei;
                    zeigakuUri10 = meisaiUriKani.Jigyo[0].UriageHenkan.Hyoujun10.Zei;
                    zeigakuUSum10 -= zeigakuUri10;
                }
                // 標税10%
                else
                {
                    // Without the special rule, the 10% figure is built like the old rates: gross
                    // sales fields minus the 10% consignment fee, converted with ZeiCalc using 78
                    // and 1100, with returns converted the same way and subtracted.
                    zeigakuUSum10 = taxInfo.mKzUrg1_Nuki10 + taxInfo.mKzUrg1_Zei10 + taxInfo.mKzUrg1_Komi10;
                    zeigakuUSum10 -= taxInfo.mItakuTesu1_10;
                    zeigakuUSum10 = ZeiCalc(zeigakuUSum10, 78, 1100);
                    zeigakuUri10 = taxInfo.mKzUrgHen1_Nuki10 + taxInfo.mKzUrgHen1_Zei10 + taxInfo.mKzUrgHen1_Komi10;
                    zeigakuUri10 = ZeiCalc(zeigakuUri10, 78, 1100);
                    zeigakuUSum10 -= zeigakuUri10;
                    zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);
                }
                
                // This test applies to every report type other than Fuhyo5_2, and it always runs,
                // whether or not IsKeikaSochi is set.
                if ( zeigakuUSum10 < 0)
                {
		
                    return true	; // 還付申告
                }

                // 軽減対象売上 
                if (taxInfo.UseUrgTokurei)
                {
                    // The reduced-rate figure comes from the Keigen8 entries of the same CalcKani
                    // result, again as sales Zei minus returns Zei.
                    ZeigakuSum8K = meisaiUriKani.Jigyo[0].Uriage.Keigen8.Zei;
                    zeigakuUri8K = meisaiUriKani.Jigyo[0].UriageHenkan.Keigen8.Zei;
                    ZeigakuSum8K -= zeigakuUri8K;
                }
                else
                {
                    // Without the special rule, the reduced-rate figure uses the 8K fields and the
                    // 8K consignment fee, and goes through ZeiCalc with 624 and 10800.
                    ZeigakuSum8K = taxInfo.mKzUrg1_Nuki8K + taxInfo.mKzUrg1_Zei8K + taxInfo.mKzUrg1_Komi8K;
                    ZeigakuSum8K -= taxInfo.mItakuTesu1_8K;
                    ZeigakuSum8K = ZeiCalc(ZeigakuSum8K, 624, 10800);
                    zeigakuUri8K = taxInfo.mKzUrgHen1_Nuki8K + taxInfo.mKzUrgHen1_Zei8K + taxInfo.mKzUrgHen1_Komi8K;
                    zeigakuUri8K = ZeiCalc(zeigakuUri8K, 624, 10800);
                    ZeigakuSum8K -= zeigakuUri8K;
                    ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
                }
                // Within each category the checks run in a fixed order: the 10% result, then the
                // reduced-rate result, then the old-rate total. The first negative one returns
                // true.
                if ( ZeigakuSum8K < 0 )
                {
		            return true	; // 還付申告
	            }
                
                // Category 1's old-rate total from the first pass. It can only be negative here if
                // IsKeikaSochi kept it.
                if ( zeigakuUSum < 0)
                {
		            return true	; // 還付申告
	            }

                ///////////////// 事業２ //////////////////
                if (taxInfo.UseUrgTokurei)
                {
                    // Category 2 reads Jigyo[1] under the special rule. Otherwise it uses the
                    // fields numbered 2, with the same conversions as category 1.
                    zeigakuUSum10 = meisaiUriKani.Jigyo[1].Uriage.Hyoujun10.Zei;
                    zeigakuUri10 = meisaiUriKani.Jigyo[1].UriageHenkan.Hyoujun10.Zei;
                    zeigakuUSum10 -= zeigakuUri10;
                }
                else
                {
                    zeigakuUSum10 = taxInfo.mKzUrg2_Nuki10 + taxInfo.mKzUrg2_Zei10 + taxInfo.mKzUrg2_Komi10;
                    zeigakuUSum10 -= taxInfo.mItakuTesu2_10;
                    zeigakuUSum10 = ZeiCalc(zeigakuUSum10, 78, 1100);
                    zeigakuUri10 = taxInfo.mKzUrgHen2_Nuki10 + taxInfo.mKzUrgHen2_Zei10 + taxInfo.mKzUrgHen2_Komi10;
                    zeigakuUri10 = ZeiCalc(zeigakuUri10, 78, 1100);
                    zeigakuUSum10 -= zeigakuUri10;
                    zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);
                }
                // A negative 10% result for category 2 ends the check before its reduced-rate
                // result is computed.
                if ( zeigakuUSum10 < 0)
                {
		
                    return true	; // 還付申告
                }

                // 軽減対象売上 
                if (taxInfo.UseUrgTokurei)
                {
                    // Category 2's reduced-rate figure, taken from Jigyo[1] or from the 8K fields
                    // numbered 2.
                    ZeigakuSum8K = meisaiUriKani.Jigyo[1].Uriage.Keigen8.Zei;
                    zeigakuUri8K = meisaiUriKani.Jigyo[1].UriageHenkan.Keigen8.Zei;
                    ZeigakuSum8K -= zeigakuUri8K;
                }
                else
                {
                    ZeigakuSum8K = taxInfo.mKzUrg2_Nuki8K + taxInfo.mKzUrg2_Zei8K + taxInfo.mKzUrg2_Komi8K;
                    ZeigakuSum8K -= taxInfo.mItakuTesu2_8K;
                    ZeigakuSum8K = ZeiCalc(ZeigakuSum8K, 624, 10800);
                    zeigakuUri8K = taxInfo.mKzUrgHen2_Nuki8K + taxInfo.mKzUrgHen2_Zei8K + taxInfo.mKzUrgHen2_Komi8K;
                    zeigakuUri8K = ZeiCalc(zeigakuUri8K, 624, 10800);
                    ZeigakuSum8K -= zeigakuUri8K;
                    ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
                }
                if ( ZeigakuSum8K < 0 )
                {
		            return true	; // 還付申告
	            }
                
                // zeigakuUSum1 holds category 2's old-rate total, following the pairing set up in
                // the first pass.
                if ( zeigakuUSum1 < 0)
                {
		            return true	; // 還付申告
	            }

                ///////////////// 事業３ //////////////////
                if (taxInfo.UseUrgTokurei)
                {
                    // Category 3 reads Jigyo[2] or the fields numbered 3.
                    zeigakuUSum10 = meisaiUriKani.Jigyo[2].Uriage.Hyoujun10.Zei;
                    zeigakuUri10 = meisaiUriKani.Jigyo[2].UriageHenkan.Hyoujun10.Zei;
                    zeigakuUSum10 -= zeigakuUri10;
                }
                else
                {
                    zeigakuUSum10 = taxInfo.mKzUrg3_Nuki10 + taxInfo.mKzUrg3_Zei10 + taxInfo.mKzUrg3_Komi10;
                    zeigakuUSum10 -= taxInfo.mItakuTesu3_10;
                    zeigakuUSum10 = ZeiCalc(zeigakuUSum10, 78, 1100);
                    zeigakuUri10 = taxInfo.mKzUrgHen3_Nuki10 + taxInfo.mKzUrgHen3_Zei10 + taxInfo.mKzUrgHen3_Komi10;
                    zeigakuUri10 = ZeiCalc(zeigakuUri10, 78, 1100);
                    zeigakuUSum10 -= zeigakuUri10;
                    zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);
                }
                if ( zeigakuUSum10 < 0)
                {
		
                    return true	; // 還付申告
                }

                // 軽減対象売上 
                if (taxInfo.UseUrgTokurei)
                {
                    // Category 3's reduced-rate figure, taken from Jigyo[2] or from the 8K fields
                    // numbered 3.
                    ZeigakuSum8K = meisaiUriKani.Jigyo[2].Uriage.Keigen8.Zei;
                    zeigakuUri8K = meisaiUriKani.Jigyo[2].UriageHenkan.Keigen8.Zei;
                    ZeigakuSum8K -= zeigakuUri8K;
                }
                else
                {
                    ZeigakuSum8K = taxInfo.mKzUrg3_Nuki8K + taxInfo.mKzUrg3_Zei8K + taxInfo.mKzUrg3_Komi8K;
                    ZeigakuSum8K -= taxInfo.mItakuTesu3_8K;
                    ZeigakuSum8K = ZeiCalc(ZeigakuSum8K, 624, 10800);
                    zeigakuUri8K = taxInfo.mKzUrgHen3_Nuki8K + taxInfo.mKzUrgHen3_Zei8K + taxInfo.mKzUrgHen3_Komi8K;
                    zeigakuUri8K = ZeiCalc(zeigakuUri8K, 624, 10800);
                    ZeigakuSum8K -= zeigakuUri8K;
                    ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
                }
                if ( ZeigakuSum8K < 0 )
                {
		            return true	; // 還付申告
	            }
                
                // zeigakuUSum2 holds category 3's old-rate total.
                if ( zeigakuUSum2 < 0)
                {
		            return true	; // 還付申告
	            }

                ///////////////// 事業４ //////////////////
                if (taxInfo.UseUrgTokurei)
                {
                    // Category 4 reads Jigyo[3] or the fields numbered 4.
                    zeigakuUSum10 = meisaiUriKani.Jigyo[3].Uriage.Hyoujun10.Zei;
                    zeigakuUri10 = meisaiUriKani.Jigyo[3].UriageHenkan.Hyoujun10.Zei;
                    zeigakuUSum10 -= zeigakuUri10;
                }
                else
                {
                    zeigakuUSum10 = taxInfo.mKzUrg4_Nuki10 + taxInfo.mKzUrg4_Zei10 + taxInfo.mKzUrg4_Komi10;
                    zeigakuUSum10 -= taxInfo.mItakuTesu4_10;
                    zeigakuUSum10 = ZeiCalc(zeigakuUSum10, 78, 1100);
                    zeigakuUri10 = taxInfo.mKzUrgHen4_Nuki10 + taxInfo.mKzUrgHen4_Zei10 + taxInfo.mKzUrgHen4_Komi10;
                    zeigakuUri10 = ZeiCalc(zeigakuUri10, 78, 1100);
                    zeigakuUSum10 -= zeigakuUri10;
                    zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);
                }
                if ( zeigakuUSum10 < 0)
                {
		
                    return true	; // 還付申告
                }

                // 軽減対象売上 
                if (taxInfo.UseUrgTokurei)
                {
                    // Category 4's reduced-rate figure, taken from Jigyo[3] or from the 8K fields
                    // numbered 4.
                    ZeigakuSum8K = meisaiUriKani.Jigyo[3].Uriage.Keigen8.Zei;
                    zeigakuUri8K = meisaiUriKani.Jigyo[3].UriageHenkan.Keigen8.Zei;
                    ZeigakuSum8K -= zeigakuUri8K;
                }
                else
                {
                    ZeigakuSum8K = taxInfo.mKzUrg4_Nuki8K + taxInfo.mKzUrg4_Zei8K + taxInfo.mKzUrg4_Komi8K;
                    ZeigakuSum8K -= taxInfo.mItakuTesu4_8K;
                    ZeigakuSum8K = ZeiCalc(ZeigakuSum8K, 624, 10800);
                    zeigakuUri8K = taxInfo.mKzUrgHen4_Nuki8K + taxInfo.mKzUrgHen4_Zei8K + taxInfo.mKzUrgHen4_Komi8K;
                    zeigakuUri8K = ZeiCalc(zeigakuUri8K, 624, 10800);
                    ZeigakuSum8K -= zeigakuUri8K;
                    ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
                }
                if ( ZeigakuSum8K < 0 )
                {
		            return true	; // 還付申告
	            }
                
                // zeigakuUSum3a holds category 4's old-rate total.
                if ( zeigakuUSum3a < 0)
                {
		            return true	; // 還付申告
	            }

                ///////////////// 事業５ //////////////////
                if (taxInfo.UseUrgTokurei)
                {
                    // Category 5 reads Jigyo[4] or the fields numbered 5.
                    zeigakuUSum10 = meisaiUriKani.Jigyo[4].Uriage.Hyoujun10.Zei;
                    zeigakuUri10 = meisaiUriKani.Jigyo[4].UriageHenkan.Hyoujun10.Zei;
                    zeigakuUSum10 -= zeigakuUri10;
                }
                else
                {
                    zeigakuUSum10 = taxInfo.mKzUrg5_Nuki10 + taxInfo.mKzUrg5_Zei10 + taxInfo.mKzUrg5_Komi10;
                    zeigakuUSum10 -= taxInfo.mItakuTesu5_10;
                    zeigakuUSum10 = ZeiCalc(zeigakuUSum10, 78, 1100);
                    zeigakuUri10 = taxInfo.mKzUrgHen5_Nuki10 + taxInfo.mKzUrgHen5_Zei10 + taxInfo.mKzUrgHen5_Komi10;
                    zeigakuUri10 = ZeiCalc(zeigakuUri10, 78, 1100);
                    zeigakuUSum10 -= zeigakuUri10;
                    zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);
                }
                if ( zeigakuUSum10 < 0)
                {
		
                    return true	; // 還付申告
                }

                // 軽減対象売上 
                if (taxInfo.UseUrgTokurei)
                {
                    // Category 5's reduced-rate figure, taken from Jigyo[4] or from the 8K fields
                    // numbered 5.
                    ZeigakuSum8K = meisaiUriKani.Jigyo[4].Uriage.Keigen8.Zei;
                    zeigakuUri8K = meisaiUriKani.Jigyo[4].UriageHenkan.Keigen8.Zei;
                    ZeigakuSum8K -= zeigakuUri8K;
                }
                else
                {
                    ZeigakuSum8K = taxInfo.mKzUrg5_Nuki8K + taxInfo.mKzUrg5_Zei8K + taxInfo.mKzUrg5_Komi8K;
                    ZeigakuSum8K -= taxInfo.mItakuTesu5_8K;
                    ZeigakuSum8K = ZeiCalc(ZeigakuSum8K, 624, 10800);
                    zeigakuUri8K = taxInfo.mKzUrgHen5_Nuki8K + taxInfo.mKzUrgHen5_Zei8K + taxInfo.mKzUrgHen5_Komi8K;
                    zeigakuUri8K = ZeiCalc(zeigakuUri8K, 624, 10800);
                    ZeigakuSum8K -= zeigakuUri8K;
                    ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
                }
                if ( ZeigakuSum8K < 0 )
                {
		            return true	; // 還付申告
	            }
                
                // zeigakuUSum4 holds category 5's old-rate total.
                if ( zeigakuUSum4 < 0)
                {
		            return true	; // 還付申告
	            }

                ///////////////// 事業６ //////////////////
                if (taxInfo.UseUrgTokurei)
                {
                    // Category 6 reads Jigyo[5], the last entry used, or the fields numbered 6.
                    zeigakuUSum10 = meisaiUriKani.Jigyo[5].Uriage.Hyoujun10.Zei;
                    zeigakuUri10 = meisaiUriKani.Jigyo[5].UriageHenkan.Hyoujun10.Zei;
                    zeigakuUSum10 -= zeigakuUri10;
                }
                else
                {
                    zeigakuUSum10 = taxInfo.mKzUrg6_Nuki10 + taxInfo.mKzUrg6_Zei10 + taxInfo.mKzUrg6_Komi10;
                    zeigakuUSum10 -= taxInfo.mItakuTesu6_10;
                    zeigakuUSum10 = ZeiCalc(zeigakuUSum10, 78, 1100);
                    zeigakuUri10 = taxInfo.mKzUrgHen6_Nuki10 + taxInfo.mKzUrgHen6_Zei10 + taxInfo.mKzUrgHen6_Komi10;
                    zeigakuUri10 = ZeiCalc(zeigakuUri10, 78, 1100);
                    zeigakuUSum10 -= zeigakuUri10;
                    zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);
                }
                if ( zeigakuUSum10 < 0)
                {
		
                    return true	; // 還付申告
                }

                // 軽減対象売上 
                if (taxInfo.UseUrgTokurei)
                {
                    // Category 6's reduced-rate figure, taken from Jigyo[5] or from the 8K fields
                    // numbered 6.
                    ZeigakuSum8K = meisaiUriKani.Jigyo[5].Uriage.Keigen8.Zei;
                    zeigakuUri8K = meisaiUriKani.Jigyo[5].UriageHenkan.Keigen8.Zei;
                    ZeigakuSum8K -= zeigakuUri8K;
                }
                else
                {
                    ZeigakuSum8K = taxInfo.mKzUrg6_Nuki8K + taxInfo.mKzUrg6_Zei8K + taxInfo.mKzUrg6_Komi8K;
                    ZeigakuSum8K -= taxInfo.mItakuTesu6_8K;
                    ZeigakuSum8K = ZeiCalc(ZeigakuSum8K, 624, 10800);
                    zeigakuUri8K = taxInfo.mKzUrgHen6_Nuki8K + taxInfo.mKzUrgHen6_Zei8K + taxInfo.mKzUrgHen6_Komi8K;
                    zeigakuUri8K = ZeiCalc(zeigakuUri8K, 624, 10800);
                    ZeigakuSum8K -= zeigakuUri8K;
                    ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
                }
                if ( ZeigakuSum8K < 0 )
                {
		            return true	; // 還付申告
	            }
                
                // zeigakuUSum5a holds category 6's old-rate total. If it is not negative, control
                // falls through to the final false.
                if ( zeigakuUSum5a < 0)
                {
		            return true	; // 還付申告
	            }
            }
            // 積上げ計算
            else
            {
                ///////////////// 事業１ //////////////////
                zeigakuUSum10 = taxInfo.mKzUrg1_Zei10 * 78 / 100;
                // Accumulated-tax branch, 10% rate: the line above scales the recorded tax by
                // 78/100, so 10,000 becomes 7,800. UseUrgTokurei is not consulted anywhere in this
                // branch.
                zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);
                // zeigakuUri10 is used here as scratch for the sales-side tax-included part: the
                // amount less the 10% consignment fee, converted with ZeiCalc using 78 and 1100,
                // and then added to the sales figure.
                zeigakuUri10 = taxInfo.mKzUrg1_Komi10 - taxInfo.mItakuTesu1_10;
                zeigakuUri10 = ZeiCalc(zeigakuUri10, 78, 1100);
                zeigakuUri10 = SetRound(zeigakuUri10, 2, 0);
                zeigakuUSum10 += zeigakuUri10;
                // Now the real returns: the returns tax field is scaled by 78/100 and subtracted
                // on its own. The ZeiCalc-converted tax-included returns are subtracted in a
                // second step.
                zeigakuUri10 = taxInfo.mKzUrgHen1_Zei10 * 78 / 100;
                zeigakuUri10 = SetRound(zeigakuUri10, 2, 0);
                zeigakuUSum10 -= zeigakuUri10;
                zeigakuUri10 = ZeiCalc(taxInfo.mKzUrgHen1_Komi10, 78, 1100);
                zeigakuUSum10 -= zeigakuUri10;
                // The 10% net is passed through SetRound before the sign test.
                zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);

                if ( zeigakuUSum10 < 0)
                {
		
                    return true	; // 還付申告
                }

                // Reduced-rate tax amounts are scaled by 624/800, so 8,000 becomes 6,240. The
                // tax-included part, less the 8K consignment fee, goes through ZeiCalc with 624
                // and 10800.
                ZeigakuSum8K = taxInfo.mKzUrg1_Zei8K * 624 / 800;
                ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
                zeigakuTmpKei8K = taxInfo.mKzUrg1_Komi8K - taxInfo.mItakuTesu1_8K;
                zeigakuTmpKei8K = ZeiCalc(zeigakuTmpKei8K, 624, 10800);
                ZeigakuSum8K += zeigakuTmpKei8K;
                // Reduced-rate returns are taken off in two subtractions: first the scaled tax
                // field, then the converted tax-included part.
                zeigakuTmpKei8K = taxInfo.mKzUrgHen1_Zei8K * 624 / 800 ;
                zeigakuTmpKei8K = SetRound(zeigakuTmpKei8K, 2, 0);
                ZeigakuSum8K -= zeigakuTmpKei8K;
                zeigakuTmpKei8K = ZeiCalc(taxInfo.mKzUrgHen1_Komi8K, 624, 10800);
                ZeigakuSum8K -= zeigakuTmpKei8K;
                ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
               
                if ( ZeigakuSum8K < 0 )
                {
		            return true	; // 還付申告
	            }
                
                // Category 1's old-rate total again, tested after its 10% and reduced-rate checks.
                if ( zeigakuUSum < 0)
                {
		            return true	; // 還付申告
	            }

                ///////////////// 事業２ //////////////////
                zeigakuUSum10 = taxInfo.mKzUrg2_Zei10 * 78 / 100;
                // Category 2, accumulated-tax branch: the line above applies the same 78/100
                // scaling to the fields numbered 2, and the remaining steps match category 1.
                zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);
                zeigakuUri10 = taxInfo.mKzUrg2_Komi10 - taxInfo.mItakuTesu2_10;
                zeigakuUri10 = ZeiCalc(zeigakuUri10, 78, 1100);
                zeigakuUSum10 += zeigakuUri10;
                zeigakuUri10 = taxInfo.mKzUrgHen2_Zei10 * 78 / 100;
                zeigakuUri10 = SetRound(zeigakuUri10, 2, 0);
                zeigakuUSum10 -= zeigakuUri10;
                zeigakuUri10 = ZeiCalc(taxInfo.mKzUrgHen2_Komi10, 78, 1100);
                zeigakuUSum10 -= zeigakuUri10;
                zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);

                if ( zeigakuUSum10 < 0)
                {
		
                    return true	; // 還付申告
                }

                // Category 2's reduced-rate figure, built with the same 624/800 and ZeiCalc steps
                // as category 1.
                ZeigakuSum8K = taxInfo.mKzUrg2_Zei8K * 624 / 800;
                ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
                zeigakuTmpKei8K = taxInfo.mKzUrg2_Komi8K - taxInfo.mItakuTesu2_8K;
                zeigakuTmpKei8K = ZeiCalc(zeigakuTmpKei8K, 624, 10800);
                ZeigakuSum8K += zeigakuTmpKei8K;
                zeigakuTmpKei8K = taxInfo.mKzUrgHen2_Zei8K * 624 / 800 ;
                zeigakuTmpKei8K = SetRound(zeigakuTmpKei8K, 2, 0);
                ZeigakuSum8K -= zeigakuTmpKei8K;
                zeigakuTmpKei8K = ZeiCalc(taxInfo.mKzUrgHen2_Komi8K, 624, 10800);
                ZeigakuSum8K -= zeigakuTmpKei8K;
                ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
               
                if ( ZeigakuSum8K < 0 )
                {
		            return true	; // 還付申告
	            }
                
                // Category 2's old-rate total, stored in zeigakuUSum1.
                if ( zeigakuUSum1 < 0)
                {
		            return true	; // 還付申告
	            }

                ///////////////// 事業３ //////////////////
                zeigakuUSum10 = taxInfo.mKzUrg3_Zei10 * 78 / 100;
                // Category 3 repeats the 10% steps with the fields numbered 3.
                zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);
                zeigakuUri10 = taxInfo.mKzUrg3_Komi10 - taxInfo.mItakuTesu3_10;
                zeigakuUri10 = ZeiCalc(zeigakuUri10, 78, 1100);
                zeigakuUSum10 += zeigakuUri10;
                zeigakuUri10 = taxInfo.mKzUrgHen3_Zei10 * 78 / 100;
                zeigakuUri10 = SetRound(zeigakuUri10, 2, 0);
                zeigakuUSum10 -= zeigakuUri10;
                zeigakuUri10 = ZeiCalc(taxInfo.mKzUrgHen3_Komi10, 78, 1100);
                zeigakuUSum10 -= zeigakuUri10;
                zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);

                if ( zeigakuUSum10 < 0)
                {
		
                    return true	; // 還付申告
                }

                // Category 3's reduced-rate figure.
                ZeigakuSum8K = taxInfo.mKzUrg3_Zei8K * 624 / 800;
                ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
                zeigakuTmpKei8K = taxInfo.mKzUrg3_Komi8K - taxInfo.mItakuTesu3_8K;
                zeigakuTmpKei8K = ZeiCalc(zeigakuTmpKei8K, 624, 10800);
                ZeigakuSum8K += zeigakuTmpKei8K;
                zeigakuTmpKei8K = taxInfo.mKzUrgHen3_Zei8K * 624 / 800 ;
                zeigakuTmpKei8K = SetRound(zeigakuTmpKei8K, 2, 0);
                ZeigakuSum8K -= zeigakuTmpKei8K;
                zeigakuTmpKei8K = ZeiCalc(taxInfo.mKzUrgHen3_Komi8K, 624, 10800);
                ZeigakuSum8K -= zeigakuTmpKei8K;
                ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
               
                if ( ZeigakuSum8K < 0 )
                {
		            return true	; // 還付申告
	            }
                
                // Category 3's old-rate total, stored in zeigakuUSum2.
                if ( zeigakuUSum2 < 0)
                {
		            return true	; // 還付申告
	            }

                ///////////////// 事業４ //////////////////
                zeigakuUSum10 = taxInfo.mKzUrg4_Zei10 * 78 / 100;
                // Category 4 repeats the 10% steps with the fields numbered 4.
                zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);
                zeigakuUri10 = taxInfo.mKzUrg4_Komi10 - taxInfo.mItakuTesu4_10;
                zeigakuUri10 = ZeiCalc(zeigakuUri10, 78, 1100);
                zeigakuUSum10 += zeigakuUri10;
                zeigakuUri10 = taxInfo.mKzUrgHen4_Zei10 * 78 / 100;
                zeigakuUri10 = SetRound(zeigakuUri10, 2, 0);
                zeigakuUSum10 -= zeigakuUri10;
                zeigakuUri10 = ZeiCalc(taxInfo.mKzUrgHen4_Komi10, 78, 1100);
                zeigakuUSum10 -= zeigakuUri10;
                zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);

                if ( zeigakuUSum10 < 0)
                {
		
                    return true	; // 還付申告
                }

                // Category 4's reduced-rate figure.
                ZeigakuSum8K = taxInfo.mKzUrg4_Zei8K * 624 / 800;
                ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
                zeigakuTmpKei8K = taxInfo.mKzUrg4_Komi8K - taxInfo.mItakuTesu4_8K;
                zeigakuTmpKei8K = ZeiCalc(zeigakuTmpKei8K, 624, 10800);
                ZeigakuSum8K += zeigakuTmpKei8K;
                zeigakuTmpKei8K = taxInfo.mKzUrgHen4_Zei8K * 624 / 800 ;
                zeigakuTmpKei8K = SetRound(zeigakuTmpKei8K, 2, 0);
                ZeigakuSum8K -= zeigakuTmpKei8K;
                zeigakuTmpKei8K = ZeiCalc(taxInfo.mKzUrgHen4_Komi8K, 624, 10800);
                ZeigakuSum8K -= zeigakuTmpKei8K;
                ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
               
                if ( ZeigakuSum8K < 0 )
                {
		            return true	; // 還付申告
	            }
                
                // Category 4's old-rate total, stored in zeigakuUSum3a.
                if ( zeigakuUSum3a < 0)
                {
		            return true	; // 還付申告
	            }

                ///////////////// 事業５ //////////////////
                zeigakuUSum10 = taxInfo.mKzUrg5_Zei10 * 78 / 100;
                // Category 5 repeats the 10% steps with the fields numbered 5.
                zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);
                zeigakuUri10 = taxInfo.mKzUrg5_Komi10 - taxInfo.mItakuTesu5_10;
                zeigakuUri10 = ZeiCalc(zeigakuUri10, 78, 1100);
                zeigakuUSum10 += zeigakuUri10;
                zeigakuUri10 = taxInfo.mKzUrgHen5_Zei10 * 78 / 100;
                zeigakuUri10 = SetRound(zeigakuUri10, 2, 0);
                zeigakuUSum10 -= zeigakuUri10;
                zeigakuUri10 = ZeiCalc(taxInfo.mKzUrgHen5_Komi10, 78, 1100);
                zeigakuUSum10 -= zeigakuUri10;
                zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);

                if ( zeigakuUSum10 < 0)
                {
		
                    return true	; // 還付申告
                }

                // Category 5's reduced-rate figure.
                ZeigakuSum8K = taxInfo.mKzUrg5_Zei8K * 624 / 800;
                ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
                zeigakuTmpKei8K = taxInfo.mKzUrg5_Komi8K - taxInfo.mItakuTesu5_8K;
                zeigakuTmpKei8K = ZeiCalc(zeigakuTmpKei8K, 624, 10800);
                ZeigakuSum8K += zeigakuTmpKei8K;
                zeigakuTmpKei8K = taxInfo.mKzUrgHen5_Zei8K * 624 / 800 ;
                zeigakuTmpKei8K = SetRound(zeigakuTmpKei8K, 2, 0);
                ZeigakuSum8K -= zeigakuTmpKei8K;
                zeigakuTmpKei8K = ZeiCalc(taxInfo.mKzUrgHen5_Komi8K, 624, 10800);
                ZeigakuSum8K -= zeigakuTmpKei8K;
                ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
               
                if ( ZeigakuSum8K < 0 )
                {
		            return true	; // 還付申告
	            }
                
                // Category 5's old-rate total, stored in zeigakuUSum4.
                if ( zeigakuUSum4 < 0)
                {
		            return true	; // 還付申告
	            }

                ///////////////// 事業６ //////////////////
                zeigakuUSum10 = taxInfo.mKzUrg6_Zei10 * 78 / 100;
                // Category 6 repeats the 10% steps with the fields numbered 6.
                zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);
                zeigakuUri10 = taxInfo.mKzUrg6_Komi10 - taxInfo.mItakuTesu6_10;
                zeigakuUri10 = ZeiCalc(zeigakuUri10, 78, 1100);
                zeigakuUSum10 += zeigakuUri10;
                zeigakuUri10 = taxInfo.mKzUrgHen6_Zei10 * 78 / 100;
                zeigakuUri10 = SetRound(zeigakuUri10, 2, 0);
                zeigakuUSum10 -= zeigakuUri10;
                zeigakuUri10 = ZeiCalc(taxInfo.mKzUrgHen6_Komi10, 78, 1100);
                zeigakuUSum10 -= zeigakuUri10;
                zeigakuUSum10 = SetRound(zeigakuUSum10, 2, 0);

                if ( zeigakuUSum10 < 0)
                {
		
                    return true	; // 還付申告
                }

                // Category 6's reduced-rate figure, the last one computed.
                ZeigakuSum8K = taxInfo.mKzUrg6_Zei8K * 624 / 800;
                ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
                zeigakuTmpKei8K = taxInfo.mKzUrg6_Komi8K - taxInfo.mItakuTesu6_8K;
                zeigakuTmpKei8K = ZeiCalc(zeigakuTmpKei8K, 624, 10800);
                ZeigakuSum8K += zeigakuTmpKei8K;
                zeigakuTmpKei8K = taxInfo.mKzUrgHen6_Zei8K * 624 / 800 ;
                zeigakuTmpKei8K = SetRound(zeigakuTmpKei8K, 2, 0);
                ZeigakuSum8K -= zeigakuTmpKei8K;
                zeigakuTmpKei8K = ZeiCalc(taxInfo.mKzUrgHen6_Komi8K, 624, 10800);
                ZeigakuSum8K -= zeigakuTmpKei8K;
                ZeigakuSum8K = SetRound(ZeigakuSum8K, 2, 0);
               
                if ( ZeigakuSum8K < 0 )
                {
		            return true	; // 還付申告
	            }
                
                // Category 6's old-rate total, stored in zeigakuUSum5a, which is the last check
                // before the final answer.
                if ( zeigakuUSum5a < 0)
                {
		            return true	; // 還付申告
	            }
            }

	        // Reaching this line means that, for every category, the 10% result, the reduced-rate
	        // result and the old-rate total were all zero or positive.
	        return false; // 還付ない
        }
        #endregion
    }


}
