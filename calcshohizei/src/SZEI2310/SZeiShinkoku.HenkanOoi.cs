/*
 * Decides whether any of six business categories has returns larger than its sales, and returns
 * true at the first negative net figure it finds. Each check takes a category's sales fields from
 * taxInfo, subtracts the ItakuTesu amount, and nets them against the matching return fields
 * (mKzUrgHen…), passing both sides through the class helpers ZeiCalc and SetRound. IsUriageTumiage
 * chooses how the fields are combined: either the Nuki, Zei and Komi fields are summed and
 * converted together, or Zei amounts are scaled directly and only Komi amounts go through ZeiCalc.
 * The Fuhyo5_2 form is tested only on the old-rate groups (suffixes 8, 5, 3). For every other
 * form, those old-rate nets are summed per category into KeikaTsum1 to KeikaTsum6, kept only under
 * IsKeikaSochi, and tested after that category's new-rate figures (suffixes 10, 8K).
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2310
{
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        /// <summary>
        /// 売上げに係る返還等の額が売上げの額を上回っている事業区分があるか否か
        /// </summary>
        /// <param name="taxInfo">税額計算条件</param>
        /// <param name="shinkokuDat">申告データ</param>
        /// <param name="nFuhyo">付表の種類</param>
        /// <returns>TRUE:返還等の額が上回っている</returns>
        private bool IsHenkanOoi(calcshohizei.DataAccess.SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat, SZeiReportBase.ReportTypeAfter2023 nFuhyo)
        {
            // Scratch values for the old-rate section, one sales/returns pair per rate group. Each
            // category overwrites all six before using them, so nothing carries from one category
            // to the next except through the KeikaTsum totals.
            decimal Goukei8, Henkan8, Goukei5, Henkan5, Goukei3, Henkan3;
            // Scratch values for the new-rate section: Shikichi and Hasuu2 for the fields suffixed
            // 10, Shikichi8 and Hasuu8_2 for the fields suffixed 8K. In the tumiage branches,
            // Hasuu2 and Hasuu8_2 also hold partial terms before they are added or subtracted.
            decimal Shikichi, Hasuu2, Shikichi8, Hasuu8_2;
            // One running total per business category (1 to 6). Each holds the sum of that
            // category's three old-rate nets and is tested in the new-rate section right after the
            // same category's two new-rate figures.
            decimal KeikaTsum1, KeikaTsum2, KeikaTsum3, KeikaTsum4, KeikaTsum5, KeikaTsum6;

            // All totals start at zero. The KeikaTsum values are built with +, so a non-zero start
            // would shift every later KeikaTsum < 0 test. Zeroing also satisfies C#'s
            // definite-assignment rule for the branches that read these locals.
            Goukei8 = 0;
            Henkan8 = 0;
            Goukei5 = 0;
            Henkan5 = 0;
            Goukei3 = 0;
            Henkan3 = 0;
            Shikichi = 0;
            Hasuu2 = 0;
            Shikichi8 = 0;
            Hasuu8_2 = 0;
            KeikaTsum1 = 0;
            KeikaTsum2 = 0;
            KeikaTsum3 = 0;
            KeikaTsum4 = 0;
            KeikaTsum5 = 0;
            KeikaTsum6 = 0;

            // 旧税率分（8%・5%・3%）
            #region "旧税率分"
            if (!taxInfo.IsUriageTumiage)
            {
                // 事業区分１
                Goukei8 = taxInfo.mKzUrg1_Nuki8 + taxInfo.mKzUrg1_Zei8 + taxInfo.mKzUrg1_Komi8;
                // The ItakuTesu amount is taken only from the sales side before conversion; the
                // returns total below gets no matching deduction.
                Goukei8 -= taxInfo.mItakuTesu1_8;
                // Sales and returns are each passed through ZeiCalc on their own, with the same
                // argument pair, and are subtracted only afterwards. Any rounding ZeiCalc applies
                // therefore happens once per side, not on the difference.
                Goukei8 = ZeiCalc(Goukei8, 63, 1080);
                // Returns for this rate group are the sum of the Nuki, Zei and Komi return fields,
                // treated the same way as the sales sum above.
                Henkan8 = taxInfo.mKzUrgHen1_Nuki8 + taxInfo.mKzUrgHen1_Zei8 + taxInfo.mKzUrgHen1_Komi8;
                Henkan8 = ZeiCalc(Henkan8, 63, 1080);
                // The net is sales minus returns after conversion. A negative value here is
                // exactly what the method is looking for.
                Goukei8 = Goukei8 - Henkan8;
                // The net is passed through SetRound with arguments 2 and 0 before the sign test,
                // so the test sees the value after that rounding step.
                Goukei8 = SetRound(Goukei8, 2, 0);
                //マイナスの場合は出来ない
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei8 < 0)
                {
                    // Only the Fuhyo5_2 form stops here. For other forms a negative net is kept
                    // and added into KeikaTsum1, where it can be offset by the other two rate
                    // groups of the same category.
                    return true;
                }

                // Same pattern for the rate group whose fields end in 5. ItakuTesu1_5 is taken off
                // sales only, and both sides go through ZeiCalc with the pair 4 and 105.
                Goukei5 = taxInfo.mKzUrg1_Nuki5 + taxInfo.mKzUrg1_Zei5 + taxInfo.mKzUrg1_Komi5;
                Goukei5 -= taxInfo.mItakuTesu1_5;
                Goukei5 = ZeiCalc(Goukei5, 4, 105);
                // The return fields with suffix 5 are summed and converted with the same argument
                // pair as the sales.
                Henkan5 = taxInfo.mKzUrgHen1_Nuki5 + taxInfo.mKzUrgHen1_Zei5 + taxInfo.mKzUrgHen1_Komi5;
                Henkan5 = ZeiCalc(Henkan5, 4, 105);
                // For this group the difference goes straight to the sign test and into
                // KeikaTsum1.
                Goukei5 = Goukei5 - Henkan5;
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei5 < 0)
                {
                    // Reached only for Fuhyo5_2. Any earlier rate group of this category has
                    // already passed its own test.
                    return true;
                }

                // Same pattern for the group whose fields end in 3, using the ZeiCalc pair 3 and
                // 103.
                Goukei3 = taxInfo.mKzUrg1_Nuki3 + taxInfo.mKzUrg1_Zei3 + taxInfo.mKzUrg1_Komi3;
                Goukei3 -= taxInfo.mItakuTesu1_3;
                Goukei3 = ZeiCalc(Goukei3, 3, 103);
                // The return fields with suffix 3 are converted with the same pair as the sales
                // side.
                Henkan3 = taxInfo.mKzUrgHen1_Nuki3 + taxInfo.mKzUrgHen1_Zei3 + taxInfo.mKzUrgHen1_Komi3;
                Henkan3 = ZeiCalc(Henkan3, 3, 103);
                // The difference of the two converted totals. It is tested next and then summed
                // into the category total.
                Goukei3 = Goukei3 - Henkan3;
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei3 < 0)
                {
                    // Fuhyo5_2 exits here on a negative net in this group.
                    return true;
                }

                // Category 1's old-rate result is the plain sum of its three nets. For example,
                // nets of 100, -300 and 50 give KeikaTsum1 = -150. That reaches this line only
                // when the form is not Fuhyo5_2, because Fuhyo5_2 would already have returned at
                // the -300.
                KeikaTsum1 = KeikaTsum1 + Goukei8 + Goukei5 + Goukei3;

                // 事業区分２
                Goukei8 = taxInfo.mKzUrg2_Nuki8 + taxInfo.mKzUrg2_Zei8 + taxInfo.mKzUrg2_Komi8;
                // Category 2 repeats the category 1 steps exactly, reading the fields numbered 2
                // and adding into KeikaTsum2.
                Goukei8 -= taxInfo.mItakuTesu2_8;
                // The converted sales figure for category 2's group with suffix 8, after the
                // ItakuTesu2_8 deduction.
                Goukei8 = ZeiCalc(Goukei8, 63, 1080);
                Henkan8 = taxInfo.mKzUrgHen2_Nuki8 + taxInfo.mKzUrgHen2_Zei8 + taxInfo.mKzUrgHen2_Komi8;
                Henkan8 = ZeiCalc(Henkan8, 63, 1080);
                // The category 2 net for suffix 8, rounded next and then tested.
                Goukei8 = Goukei8 - Henkan8;
                Goukei8 = SetRound(Goukei8, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei8 < 0)
                {
                    // A negative suffix-8 net in category 2 ends the method only for Fuhyo5_2.
                    return true;
                }

                // Category 2, group with suffix 5: same deduction and conversion as in category 1.
                Goukei5 = taxInfo.mKzUrg2_Nuki5 + taxInfo.mKzUrg2_Zei5 + taxInfo.mKzUrg2_Komi5;
                Goukei5 -= taxInfo.mItakuTesu2_5;
                Goukei5 = ZeiCalc(Goukei5, 4, 105);
                Henkan5 = taxInfo.mKzUrgHen2_Nuki5 + taxInfo.mKzUrgHen2_Zei5 + taxInfo.mKzUrgHen2_Komi5;
                Henkan5 = ZeiCalc(Henkan5, 4, 105);
                // The suffix-5 net for category 2 goes to the sign test as computed.
                Goukei5 = Goukei5 - Henkan5;
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei5 < 0)
                {
                    // Fuhyo5_2 stops at the first negative group. Later categories are never
                    // evaluated once this returns.
                    return true;
                }

                // Category 2, group with suffix 3, converted with the pair 3 and 103.
                Goukei3 = taxInfo.mKzUrg2_Nuki3 + taxInfo.mKzUrg2_Zei3 + taxInfo.mKzUrg2_Komi3;
                Goukei3 -= taxInfo.mItakuTesu2_3;
                Goukei3 = ZeiCalc(Goukei3, 3, 103);
                Henkan3 = taxInfo.mKzUrgHen2_Nuki3 + taxInfo.mKzUrgHen2_Zei3 + taxInfo.mKzUrgHen2_Komi3;
                Henkan3 = ZeiCalc(Henkan3, 3, 103);
                // The suffix-3 net of category 2.
                Goukei3 = Goukei3 - Henkan3;
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei3 < 0)
                {
                    // Negative suffix-3 net for category 2 under Fuhyo5_2.
                    return true;
                }

                // Sum of category 2's three old-rate nets. It is tested only in the new-rate
                // section, and only when IsKeikaSochi keeps it.
                KeikaTsum2 = KeikaTsum2 + Goukei8 + Goukei5 + Goukei3;

                // 事業区分３
                Goukei8 = taxInfo.mKzUrg3_Nuki8 + taxInfo.mKzUrg3_Zei8 + taxInfo.mKzUrg3_Komi8;
                // Category 3 follows the same steps with the fields numbered 3, feeding
                // KeikaTsum3.
                Goukei8 -= taxInfo.mItakuTesu3_8;
                Goukei8 = ZeiCalc(Goukei8, 63, 1080);
                Henkan8 = taxInfo.mKzUrgHen3_Nuki8 + taxInfo.mKzUrgHen3_Zei8 + taxInfo.mKzUrgHen3_Komi8;
                Henkan8 = ZeiCalc(Henkan8, 63, 1080);
                // Category 3's suffix-8 net before SetRound.
                Goukei8 = Goukei8 - Henkan8;
                Goukei8 = SetRound(Goukei8, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei8 < 0)
                {
                    // Fuhyo5_2 exit for category 3, suffix 8.
                    return true;
                }

                // Category 3, group with suffix 5.
                Goukei5 = taxInfo.mKzUrg3_Nuki5 + taxInfo.mKzUrg3_Zei5 + taxInfo.mKzUrg3_Komi5;
                Goukei5 -= taxInfo.mItakuTesu3_5;
                Goukei5 = ZeiCalc(Goukei5, 4, 105);
                Henkan5 = taxInfo.mKzUrgHen3_Nuki5 + taxInfo.mKzUrgHen3_Zei5 + taxInfo.mKzUrgHen3_Komi5;
                Henkan5 = ZeiCalc(Henkan5, 4, 105);
                // Category 3's suffix-5 net.
                Goukei5 = Goukei5 - Henkan5;
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei5 < 0)
                {
                    // Fuhyo5_2 exit for category 3, suffix 5.
                    return true;
                }

                // Category 3, group with suffix 3.
                Goukei3 = taxInfo.mKzUrg3_Nuki3 + taxInfo.mKzUrg3_Zei3 + taxInfo.mKzUrg3_Komi3;
                Goukei3 -= taxInfo.mItakuTesu3_3;
                Goukei3 = ZeiCalc(Goukei3, 3, 103);
                Henkan3 = taxInfo.mKzUrgHen3_Nuki3 + taxInfo.mKzUrgHen3_Zei3 + taxInfo.mKzUrgHen3_Komi3;
                Henkan3 = ZeiCalc(Henkan3, 3, 103);
                // Category 3's suffix-3 net.
                Goukei3 = Goukei3 - Henkan3;
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei3 < 0)
                {
                    // Fuhyo5_2 exit for category 3, suffix 3.
                    return true;
                }

                // Category 3 total of the three old-rate nets.
                KeikaTsum3 = KeikaTsum3 + Goukei8 + Goukei5 + Goukei3;

                // 事業区分４
                Goukei8 = taxInfo.mKzUrg4_Nuki8 + taxInfo.mKzUrg4_Zei8 + taxInfo.mKzUrg4_Komi8;
                // Category 4 uses the fields numbered 4 and feeds KeikaTsum4. The order of steps
                // is unchanged.
                Goukei8 -= taxInfo.mItakuTesu4_8;
                Goukei8 = ZeiCalc(Goukei8, 63, 1080);
                Henkan8 = taxInfo.mKzUrgHen4_Nuki8 + taxInfo.mKzUrgHen4_Zei8 + taxInfo.mKzUrgHen4_Komi8;
                Henkan8 = ZeiCalc(Henkan8, 63, 1080);
                // Category 4's suffix-8 net.
                Goukei8 = Goukei8 - Henkan8;
                Goukei8 = SetRound(Goukei8, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei8 < 0)
                {
                    // Fuhyo5_2 exit for category 4, suffix 8.
                    return true;
                }

                // Category 4, group with suffix 5.
                Goukei5 = taxInfo.mKzUrg4_Nuki5 + taxInfo.mKzUrg4_Zei5 + taxInfo.mKzUrg4_Komi5;
                Goukei5 -= taxInfo.mItakuTesu4_5;
                Goukei5 = ZeiCalc(Goukei5, 4, 105);
                Henkan5 = taxInfo.mKzUrgHen4_Nuki5 + taxInfo.mKzUrgHen4_Zei5 + taxInfo.mKzUrgHen4_Komi5;
                Henkan5 = ZeiCalc(Henkan5, 4, 105);
                // Category 4's suffix-5 net.
                Goukei5 = Goukei5 - Henkan5;
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei5 < 0)
                {
                    // Fuhyo5_2 exit for category 4, suffix 5.
                    return true;
                }

                // Category 4, group with suffix 3.
                Goukei3 = taxInfo.mKzUrg4_Nuki3 + taxInfo.mKzUrg4_Zei3 + taxInfo.mKzUrg4_Komi3;
                Goukei3 -= taxInfo.mItakuTesu4_3;
                Goukei3 = ZeiCalc(Goukei3, 3, 103);
                Henkan3 = taxInfo.mKzUrgHen4_Nuki3 + taxInfo.mKzUrgHen4_Zei3 + taxInfo.mKzUrgHen4_Komi3;
                Henkan3 = ZeiCalc(Henkan3, 3, 103);
                // Category 4's suffix-3 net.
                Goukei3 = Goukei3 - Henkan3;
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei3 < 0)
                {
                    // Fuhyo5_2 exit for category 4, suffix 3.
                    return true;
                }

                // Category 4 total of the three old-rate nets.
                KeikaTsum4 = KeikaTsum4 + Goukei8 + Goukei5 + Goukei3;

                // 事業区分５
                Goukei8 = taxInfo.mKzUrg5_Nuki8 + taxInfo.mKzUrg5_Zei8 + taxInfo.mKzUrg5_Komi8;
                // Category 5 uses the fields numbered 5 and feeds KeikaTsum5.
                Goukei8 -= taxInfo.mItakuTesu5_8;
                Goukei8 = ZeiCalc(Goukei8, 63, 1080);
                Henkan8 = taxInfo.mKzUrgHen5_Nuki8 + taxInfo.mKzUrgHen5_Zei8 + taxInfo.mKzUrgHen5_Komi8;
                Henkan8 = ZeiCalc(Henkan8, 63, 1080);
                // Category 5's suffix-8 net.
                Goukei8 = Goukei8 - Henkan8;
                Goukei8 = SetRound(Goukei8, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei8 < 0)
                {
                    // Fuhyo5_2 exit for category 5, suffix 8.
                    return true;
                }

                // Category 5, group with suffix 5.
                Goukei5 = taxInfo.mKzUrg5_Nuki5 + taxInfo.mKzUrg5_Zei5 + taxInfo.mKzUrg5_Komi5;
                Goukei5 -= taxInfo.mItakuTesu5_5;
                Goukei5 = ZeiCalc(Goukei5, 4, 105);
                Henkan5 = taxInfo.mKzUrgHen5_Nuki5 + taxInfo.mKzUrgHen5_Zei5 + taxInfo.mKzUrgHen5_Komi5;
                Henkan5 = ZeiCalc(Henkan5, 4, 105);
                // Category 5's suffix-5 net.
                Goukei5 = Goukei5 - Henkan5;
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei5 < 0)
                {
                    // Fuhyo5_2 exit for category 5, suffix 5.
                    return true;
                }

                // Category 5, group with suffix 3.
                Goukei3 = taxInfo.mKzUrg5_Nuki3 + taxInfo.mKzUrg5_Zei3 + taxInfo.mKzUrg5_Komi3;
                Goukei3 -= taxInfo.mItakuTesu5_3;
                Goukei3 = ZeiCalc(Goukei3, 3, 103);
                Henkan3 = taxInfo.mKzUrgHen5_Nuki3 + taxInfo.mKzUrgHen5_Zei3 + taxInfo.mKzUrgHen5_Komi3;
                Henkan3 = ZeiCalc(Henkan3, 3, 103);
                // Category 5's suffix-3 net.
                Goukei3 = Goukei3 - Henkan3;
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei3 < 0)
                {
                    // Fuhyo5_2 exit for category 5, suffix 3.
                    return true;
                }

                // Category 5 total of the three old-rate nets.
                KeikaTsum5 = KeikaTsum5 + Goukei8 + Goukei5 + Goukei3;

                // 事業区分６
                Goukei8 = taxInfo.mKzUrg6_Nuki8 + taxInfo.mKzUrg6_Zei8 + taxInfo.mKzUrg6_Komi8;
                // Category 6, the last one, uses the fields numbered 6 and feeds KeikaTsum6.
                Goukei8 -= taxInfo.mItakuTesu6_8;
                Goukei8 = ZeiCalc(Goukei8, 63, 1080);
                Henkan8 = taxInfo.mKzUrgHen6_Nuki8 + taxInfo.mKzUrgHen6_Zei8 + taxInfo.mKzUrgHen6_Komi8;
                Henkan8 = ZeiCalc(Henkan8, 63, 1080);
                // Category 6's suffix-8 net.
                Goukei8 = Goukei8 - Henkan8;
                Goukei8 = SetRound(Goukei8, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei8 < 0)
                {
                    // Fuhyo5_2 exit for category 6, suffix 8.
                    return true;
                }

                // Category 6, group with suffix 5.
                Goukei5 = taxInfo.mKzUrg6_Nuki5 + taxInfo.mKzUrg6_Zei5 + taxInfo.mKzUrg6_Komi5;
                Goukei5 -= taxInfo.mItakuTesu6_5;
                Goukei5 = ZeiCalc(Goukei5, 4, 105);
                Henkan5 = taxInfo.mKzUrgHen6_Nuki5 + taxInfo.mKzUrgHen6_Zei5 + taxInfo.mKzUrgHen6_Komi5;
                Henkan5 = ZeiCalc(Henkan5, 4, 105);
                // Category 6's suffix-5 net.
                Goukei5 = Goukei5 - Henkan5;
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei5 < 0)
                {
                    // Fuhyo5_2 exit for category 6, suffix 5.
                    return true;
                }

                // Category 6, group with suffix 3.
                Goukei3 = taxInfo.mKzUrg6_Nuki3 + taxInfo.mKzUrg6_Zei3 + taxInfo.mKzUrg6_Komi3;
                Goukei3 -= taxInfo.mItakuTesu6_3;
                Goukei3 = ZeiCalc(Goukei3, 3, 103);
                Henkan3 = taxInfo.mKzUrgHen6_Nuki3 + taxInfo.mKzUrgHen6_Zei3 + taxInfo.mKzUrgHen6_Komi3;
                Henkan3 = ZeiCalc(Henkan3, 3, 103);
                // Category 6's suffix-3 net.
                Goukei3 = Goukei3 - Henkan3;
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei3 < 0)
                {
                    // Fuhyo5_2 exit for category 6, suffix 3. Passing this test means every
                    // old-rate group of every category was non-negative.
                    return true;
                }

                // Category 6 total of the three old-rate nets.
                KeikaTsum6 = KeikaTsum6 + Goukei8 + Goukei5 + Goukei3;
            }
            else
            {
                // 積上げ計算

                // 事業区分１
                Goukei8 = taxInfo.mKzUrg1_Zei8 * 63 / 80;
                Goukei8 = SetRound(Goukei8, 2, 0);
                // Henkan8 is borrowed as scratch here: it holds the Komi sales less ItakuTesu1_8
                // converted by ZeiCalc. Only at the line that recomputes it from the return fields
                // does it become the returns figure, so these lines must stay in this order.
                Henkan8 = taxInfo.mKzUrg1_Komi8 - taxInfo.mItakuTesu1_8;
                Henkan8 = ZeiCalc(Henkan8, 63, 1080);
                // Sales for this group are the scaled Zei part plus the converted Komi part.
                Goukei8 = Goukei8 + Henkan8;
                // Returns are built the same way as sales: the Zei return field scaled by 63/80
                // and rounded, plus the Komi return field through ZeiCalc. No ItakuTesu deduction
                // is applied to returns.
                Henkan8 = taxInfo.mKzUrgHen1_Zei8 * 63 / 80;
                Henkan8 = SetRound(Henkan8, 2, 0);
                Henkan8 += ZeiCalc(taxInfo.mKzUrgHen1_Komi8, 63, 1080);
                // The net of the two composite figures, rounded next and then tested.
                Goukei8 = Goukei8 - Henkan8;
                Goukei8 = SetRound(Goukei8, 2, 0);
                //マイナスの場合は出来ない
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei8 < 0)
                {
                    // As in the other branch, only Fuhyo5_2 returns here. Other forms carry the
                    // value into KeikaTsum1.
                    return true;
                }

                // The group with suffix 5 scales Zei by 80/100. For example, a Zei5 of 500 gives
                // 400 before SetRound.
                Goukei5 = taxInfo.mKzUrg1_Zei5 * 80 / 100;
                Goukei5 = SetRound(Goukei5, 2, 0);
                // Henkan5 is again scratch for the converted Komi sales less ItakuTesu1_5. It is
                // overwritten with the returns figure two lines after it is added to Goukei5.
                Henkan5 = taxInfo.mKzUrg1_Komi5 - taxInfo.mItakuTesu1_5;
                Henkan5 = ZeiCalc(Henkan5, 4, 105);
                Goukei5 = Goukei5 + Henkan5;
                // Returns for suffix 5: the scaled Zei return field plus the Komi return field
                // through ZeiCalc with 4 and 105.
                Henkan5 = taxInfo.mKzUrgHen1_Zei5 * 80 / 100;
                Henkan5 = SetRound(Henkan5, 2, 0);
                Henkan5 += ZeiCalc(taxInfo.mKzUrgHen1_Komi5, 4, 105);
                Goukei5 = Goukei5 - Henkan5;
                // The suffix-5 net is rounded before its test.
                Goukei5 = SetRound(Goukei5, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei5 < 0)
                {
                    return true;
                }

                // The group with suffix 3 converts only the Komi sales less ItakuTesu1_3 through
                // ZeiCalc, then adds the Zei3 amount unscaled.
                Goukei3 = taxInfo.mKzUrg1_Komi3 - taxInfo.mItakuTesu1_3;
                Goukei3 = ZeiCalc(Goukei3, 3, 103);
                Goukei3 += taxInfo.mKzUrg1_Zei3;
                // Returns for suffix 3 mirror the sales: the Komi return field through ZeiCalc
                // plus the Zei return field as it stands.
                Henkan3 = ZeiCalc(taxInfo.mKzUrgHen1_Komi3, 3, 103);
                Henkan3 += taxInfo.mKzUrgHen1_Zei3;
                Goukei3 = Goukei3 - Henkan3;
                // The suffix-3 net is rounded before its test.
                Goukei3 = SetRound(Goukei3, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei3 < 0)
                {
                    return true;
                }

                // Category 1 total for the tumiage branch, built exactly as in the other branch.
                KeikaTsum1 = KeikaTsum1 + Goukei8 + Goukei5 + Goukei3;

                // 事業区分２
                Goukei8 = taxInfo.mKzUrg2_Zei8 * 63 / 80;
                Goukei8 = SetRound(Goukei8, 2, 0);
                // Scratch use of Henkan8 for category 2's converted Komi sales, overwritten below
                // by the returns figure.
                Henkan8 = taxInfo.mKzUrg2_Komi8 - taxInfo.mItakuTesu2_8;
                Henkan8 = ZeiCalc(Henkan8, 63, 1080);
                Goukei8 = Goukei8 + Henkan8;
                // Category 2 returns for suffix 8, made from the scaled Zei and the converted Komi
                // return fields.
                Henkan8 = taxInfo.mKzUrgHen2_Zei8 * 63 / 80;
                Henkan8 = SetRound(Henkan8, 2, 0);
                Henkan8 += ZeiCalc(taxInfo.mKzUrgHen2_Komi8, 63, 1080);
                Goukei8 = Goukei8 - Henkan8;
                Goukei8 = SetRound(Goukei8, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei8 < 0)
                {
                    // Fuhyo5_2 exit for category 2, suffix 8, in the tumiage branch.
                    return true;
                }

                // Category 2, suffix 5, scaled by 80/100.
                Goukei5 = taxInfo.mKzUrg2_Zei5 * 80 / 100;
                Goukei5 = SetRound(Goukei5, 2, 0);
                Henkan5 = taxInfo.mKzUrg2_Komi5 - taxInfo.mItakuTesu2_5;
                Henkan5 = ZeiCalc(Henkan5, 4, 105);
                Goukei5 = Goukei5 + Henkan5;
                // Category 2 returns for suffix 5.
                Henkan5 = taxInfo.mKzUrgHen2_Zei5 * 80 / 100;
                Henkan5 = SetRound(Henkan5, 2, 0);
                Henkan5 += ZeiCalc(taxInfo.mKzUrgHen2_Komi5, 4, 105);
                Goukei5 = Goukei5 - Henkan5;
                Goukei5 = SetRound(Goukei5, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei5 < 0)
                {
                    // Fuhyo5_2 exit for category 2, suffix 5.
                    return true;
                }

                // Category 2, suffix 3: Komi through ZeiCalc plus unscaled Zei.
                Goukei3 = taxInfo.mKzUrg2_Komi3 - taxInfo.mItakuTesu2_3;
                Goukei3 = ZeiCalc(Goukei3, 3, 103);
                Goukei3 += taxInfo.mKzUrg2_Zei3;
                Henkan3 = ZeiCalc(taxInfo.mKzUrgHen2_Komi3, 3, 103);
                Henkan3 += taxInfo.mKzUrgHen2_Zei3;
                Goukei3 = Goukei3 - Henkan3;
                Goukei3 = SetRound(Goukei3, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei3 < 0)
                {
                    // Fuhyo5_2 exit for category 2, suffix 3.
                    return true;
                }

                // Category 2 total.
                KeikaTsum2 = KeikaTsum2 + Goukei8 + Goukei5 + Goukei3;

                // 事業区分３
                Goukei8 = taxInfo.mKzUrg3_Zei8 * 63 / 80;
                Goukei8 = SetRound(Goukei8, 2, 0);
                Henkan8 = taxInfo.mKzUrg3_Komi8 - taxInfo.mItakuTesu3_8;
                Henkan8 = ZeiCalc(Henkan8, 63, 1080);
                Goukei8 = Goukei8 + Henkan8;
                // Category 3 returns for suffix 8.
                Henkan8 = taxInfo.mKzUrgHen3_Zei8 * 63 / 80;
                Henkan8 = SetRound(Henkan8, 2, 0);
                Henkan8 += ZeiCalc(taxInfo.mKzUrgHen3_Komi8, 63, 1080);
                // Category 3's suffix-8 net goes to its sign test directly from this subtraction.
                Goukei8 = Goukei8 - Henkan8;
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei8 < 0)
                {
                    // Fuhyo5_2 exit for category 3, suffix 8.
                    return true;
                }

                // Category 3, suffix 5, scaled by 80/100.
                Goukei5 = taxInfo.mKzUrg3_Zei5 * 80 / 100;
                Goukei5 = SetRound(Goukei5, 2, 0);
                Henkan5 = taxInfo.mKzUrg3_Komi5 - taxInfo.mItakuTesu3_5;
                Henkan5 = ZeiCalc(Henkan5, 4, 105);
                Goukei5 = Goukei5 + Henkan5;
                Henkan5 = taxInfo.mKzUrgHen3_Zei5 * 80 / 100;
                Henkan5 = SetRound(Henkan5, 2, 0);
                Henkan5 += ZeiCalc(taxInfo.mKzUrgHen3_Komi5, 4, 105);
                Goukei5 = Goukei5 - Henkan5;
                Goukei5 = SetRound(Goukei5, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei5 < 0)
                {
                    // Fuhyo5_2 exit for category 3, suffix 5.
                    return true;
                }

                // Category 3, suffix 3.
                Goukei3 = taxInfo.mKzUrg3_Komi3 - taxInfo.mItakuTesu3_3;
                Goukei3 = ZeiCalc(Goukei3, 3, 103);
                Goukei3 += taxInfo.mKzUrg3_Zei3;
                Henkan3 = ZeiCalc(taxInfo.mKzUrgHen3_Komi3, 3, 103);
                Henkan3 += taxInfo.mKzUrgHen3_Zei3;
                Goukei3 = Goukei3 - Henkan3;
                Goukei3 = SetRound(Goukei3, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei3 < 0)
                {
                    // Fuhyo5_2 exit for category 3, suffix 3.
                    return true;
                }

                // Category 3 total.
                KeikaTsum3 = KeikaTsum3 + Goukei8 + Goukei5 + Goukei3;

                // 事業区分４
                Goukei8 = taxInfo.mKzUrg4_Zei8 * 63 / 80;
                Goukei8 = SetRound(Goukei8, 2, 0);
                Henkan8 = taxInfo.mKzUrg4_Komi8 - taxInfo.mItakuTesu4_8;
                Henkan8 = ZeiCalc(Henkan8, 63, 1080);
                Goukei8 = Goukei8 + Henkan8;
                // Category 4 returns for suffix 8.
                Henkan8 = taxInfo.mKzUrgHen4_Zei8 * 63 / 80;
                Henkan8 = SetRound(Henkan8, 2, 0);
                Henkan8 += ZeiCalc(taxInfo.mKzUrgHen4_Komi8, 63, 1080);
                Goukei8 = Goukei8 - Henkan8;
                Goukei8 = SetRound(Goukei8, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei8 < 0)
                {
                    // Fuhyo5_2 exit for category 4, suffix 8.
                    return true;
                }

                // Category 4, suffix 5.
                Goukei5 = taxInfo.mKzUrg4_Zei5 * 80 / 100;
                Goukei5 = SetRound(Goukei5, 2, 0);
                Henkan5 = taxInfo.mKzUrg4_Komi5 - taxInfo.mItakuTesu4_5;
                Henkan5 = ZeiCalc(Henkan5, 4, 105);
                Goukei5 = Goukei5 + Henkan5;
                Henkan5 = taxInfo.mKzUrgHen4_Zei5 * 80 / 100;
                Henkan5 = SetRound(Henkan5, 2, 0);
                Henkan5 += ZeiCalc(taxInfo.mKzUrgHen4_Komi5, 4, 105);
                Goukei5 = Goukei5 - Henkan5;
                Goukei5 = SetRound(Goukei5, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei5 < 0)
                {
                    // Fuhyo5_2 exit for category 4, suffix 5.
                    return true;
                }

                // Category 4, suffix 3.
                Goukei3 = taxInfo.mKzUrg4_Komi3 - taxInfo.mItakuTesu4_3;
                Goukei3 = ZeiCalc(Goukei3, 3, 103);
                Goukei3 += taxInfo.mKzUrg4_Zei3;
                Henkan3 = ZeiCalc(taxInfo.mKzUrgHen4_Komi3, 3, 103);
                Henkan3 += taxInfo.mKzUrgHen4_Zei3;
                Goukei3 = Goukei3 - Henkan3;
                Goukei3 = SetRound(Goukei3, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei3 < 0)
                {
                    // Fuhyo5_2 exit for category 4, suffix 3.
                    return true;
                }

                // Category 4 total.
                KeikaTsum4 = KeikaTsum4 + Goukei8 + Goukei5 + Goukei3;

                // 事業区分５
                Goukei8 = taxInfo.mKzUrg5_Zei8 * 63 / 80;
                Goukei8 = SetRound(Goukei8, 2, 0);
                Henkan8 = taxInfo.mKzUrg5_Komi8 - taxInfo.mItakuTesu5_8;
                Henkan8 = ZeiCalc(Henkan8, 63, 1080);
                Goukei8 = Goukei8 + Henkan8;
                // Category 5 returns for suffix 8.
                Henkan8 = taxInfo.mKzUrgHen5_Zei8 * 63 / 80;
                Henkan8 = SetRound(Henkan8, 2, 0);
                Henkan8 += ZeiCalc(taxInfo.mKzUrgHen5_Komi8, 63, 1080);
                Goukei8 = Goukei8 - Henkan8;
                Goukei8 = SetRound(Goukei8, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei8 < 0)
                {
                    // Fuhyo5_2 exit for category 5, suffix 8.
                    return true;
                }

                // Category 5, suffix 5.
                Goukei5 = taxInfo.mKzUrg5_Zei5 * 80 / 100;
                Goukei5 = SetRound(Goukei5, 2, 0);
                Henkan5 = taxInfo.mKzUrg5_Komi5 - taxInfo.mItakuTesu5_5;
                Henkan5 = ZeiCalc(Henkan5, 4, 105);
                Goukei5 = Goukei5 + Henkan5;
                Henkan5 = taxInfo.mKzUrgHen5_Zei5 * 80 / 100;
                Henkan5 = SetRound(Henkan5, 2, 0);
                Henkan5 += ZeiCalc(taxInfo.mKzUrgHen5_Komi5, 4, 105);
                Goukei5 = Goukei5 - Henkan5;
                Goukei5 = SetRound(Goukei5, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei5 < 0)
                {
                    // Fuhyo5_2 exit for category 5, suffix 5.
                    return true;
                }

                // Category 5, suffix 3.
                Goukei3 = taxInfo.mKzUrg5_Komi3 - taxInfo.mItakuTesu5_3;
                Goukei3 = ZeiCalc(Goukei3, 3, 103);
                Goukei3 += taxInfo.mKzUrg5_Zei3;
                Henkan3 = ZeiCalc(taxInfo.mKzUrgHen5_Komi3, 3, 103);
                Henkan3 += taxInfo.mKzUrgHen5_Zei3;
                Goukei3 = Goukei3 - Henkan3;
                Goukei3 = SetRound(Goukei3, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei3 < 0)
                {
                    // Fuhyo5_2 exit for category 5, suffix 3.
                    return true;
                }

                // Category 5 total.
                KeikaTsum5 = KeikaTsum5 + Goukei8 + Goukei5 + Goukei3;

                // 事業区分６
                Goukei8 = taxInfo.mKzUrg6_Zei8 * 63 / 80;
                Goukei8 = SetRound(Goukei8, 2, 0);
                Henkan8 = taxInfo.mKzUrg6_Komi8 - taxInfo.mItakuTesu6_8;
                Henkan8 = ZeiCalc(Henkan8, 63, 1080);
                Goukei8 = Goukei8 + Henkan8;
                // Category 6 returns for suffix 8.
                Henkan8 = taxInfo.mKzUrgHen6_Zei8 * 63 / 80;
                Henkan8 = SetRound(Henkan8, 2, 0);
                Henkan8 += ZeiCalc(taxInfo.mKzUrgHen6_Komi8, 63, 1080);
                Goukei8 = Goukei8 - Henkan8;
                Goukei8 = SetRound(Goukei8, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei8 < 0)
                {
                    // Fuhyo5_2 exit for category 6, suffix 8.
                    return true;
                }

                // Category 6, suffix 5.
                Goukei5 = taxInfo.mKzUrg6_Zei5 * 80 / 100;
                Goukei5 = SetRound(Goukei5, 2, 0);
                Henkan5 = taxInfo.mKzUrg6_Komi5 - taxInfo.mItakuTesu6_5;
                Henkan5 = ZeiCalc(Henkan5, 4, 105);
                Goukei5 = Goukei5 + Henkan5;
                Henkan5 = taxInfo.mKzUrgHen6_Zei5 * 80 / 100;
                Henkan5 = SetRound(Henkan5, 2, 0);
                Henkan5 += ZeiCalc(taxInfo.mKzUrgHen6_Komi5, 4, 105);
                Goukei5 = Goukei5 - Henkan5;
                Goukei5 = SetRound(Goukei5, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei5 < 0)
                {
                    // Fuhyo5_2 exit for category 6, suffix 5.
                    return true;
                }

                // Category 6, suffix 3.
                Goukei3 = taxInfo.mKzUrg6_Komi3 - taxInfo.mItakuTesu6_3;
                Goukei3 = ZeiCalc(Goukei3, 3, 103);
                Goukei3 += taxInfo.mKzUrg6_Zei3;
                Henkan3 = ZeiCalc(taxInfo.mKzUrgHen6_Komi3, 3, 103);
                Henkan3 += taxInfo.mKzUrgHen6_Zei3;
                Goukei3 = Goukei3 - Henkan3;
                Goukei3 = SetRound(Goukei3, 2, 0);
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && Goukei3 < 0)
                {
                    // Fuhyo5_2 exit for category 6, suffix 3.
                    return true;
                }

                // Category 6 total, the last value the old-rate section produces.
                KeikaTsum6 = KeikaTsum6 + Goukei8 + Goukei5 + Goukei3;
            }
            #endregion

            // For Fuhyo5_2, reaching this line means all eighteen old-rate nets were non-negative.
            // The method answers false without looking at the suffix 10 or 8K fields at all.
            if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2)
            {
                // The new-rate section below is never reached for Fuhyo5_2.
                return false;
            }

            // Without IsKeikaSochi the old-rate totals are discarded, so the six KeikaTsum < 0
            // tests below can never fire. The result then depends only on the new-rate figures.
            if (!taxInfo.IsKeikaSochi)
            {
                // 経過措置でない場合
                KeikaTsum1 = 0;
                KeikaTsum2 = 0;
                KeikaTsum3 = 0;
                KeikaTsum4 = 0;
                KeikaTsum5 = 0;
                KeikaTsum6 = 0;
            }

            // 新税率分（10%・軽減8%）
            #region "新税率分"
            if (!taxInfo.IsUriageTumiage)
            {
                // A fresh result object. It is filled only when UseUrgTokurei is set; otherwise
                // its contents are never read.
                TokureiOutputKani henkanUriageSum = new TokureiOutputKani();

                // 事業区分１
                if (taxInfo.UseUrgTokurei)
                {
                    if (taxInfo.UseUrgTokurei)
                    {
                        // CalcKani fills henkanUriageSum through ref, and it is called only here,
                        // inside category 1. Categories 2 to 6 read Jigyo[1] to Jigyo[5] from this
                        // same result, so this block must run before theirs.
                        CalcTokureiForFuhyo.CalcKani(SZeiTokureiCalcParam.TokureiUriage10DaysKani, ref henkanUriageSum);
                    }
                    // Jigyo[0] is category 1. The Zei values are subtracted directly, with no
                    // ZeiCalc or SetRound step in this branch.
                    Shikichi = henkanUriageSum.Jigyo[0].Uriage.Hyoujun10.Zei;
                    Hasuu2 = henkanUriageSum.Jigyo[0].UriageHenkan.Hyoujun10.Zei;
                    Shikichi = Shikichi - Hasuu2;
                }
                else
                {
                    // 割戻し：税額計算
                    Shikichi = taxInfo.mKzUrg1_Nuki10 + taxInfo.mKzUrg1_Zei10 + taxInfo.mKzUrg1_Komi10;
                    // Without the Tokurei result, the suffix-10 sales sum has ItakuTesu1_10
                    // removed before conversion, as in the old-rate section.
                    Shikichi -= taxInfo.mItakuTesu1_10;
                    // 校訂①端数処理
                    Shikichi = ZeiCalc(Shikichi, 78, 1100);

                    // The suffix-10 return fields are summed and converted with the same pair, 78
                    // and 1100.
                    Hasuu2 = taxInfo.mKzUrgHen1_Nuki10 + taxInfo.mKzUrgHen1_Zei10 + taxInfo.mKzUrgHen1_Komi10;
                    // 校訂①端数処理
                    Hasuu2 = ZeiCalc(Hasuu2, 78, 1100);
                    // The net of the two converted sides, then rounded.
                    Shikichi = Shikichi - Hasuu2;

                    // 校訂②端数処理
                    Shikichi = SetRound(Shikichi, 2, 0);
                }
                // This test and every later one in the new-rate section return true for any form,
                // since nFuhyo is no longer checked.
                if (Shikichi < 0)
                {
                    return true;
                }

                if (taxInfo.UseUrgTokurei)
                {
                    // Reduced-rate figures for category 1 taken from the same Tokurei result,
                    // Keigen8 in place of Hyoujun10.
                    Shikichi8 = henkanUriageSum.Jigyo[0].Uriage.Keigen8.Zei;
                    Hasuu8_2 = henkanUriageSum.Jigyo[0].UriageHenkan.Keigen8.Zei;
                    Shikichi8 = Shikichi8 - Hasuu8_2;
                }
                else
                {
                    // Without Tokurei, the 8K sales fields are summed, reduced by ItakuTesu1_8K
                    // and converted with 624 and 10800.
                    Shikichi8 = taxInfo.mKzUrg1_Nuki8K + taxInfo.mKzUrg1_Zei8K + taxInfo.mKzUrg1_Komi8K;
                    Shikichi8 = Shikichi8 - taxInfo.mItakuTesu1_8K;
                    Shikichi8 = ZeiCalc(Shikichi8, 624, 10800);

                    // The 8K return fields are summed and converted with the same pair.
                    Hasuu8_2 = taxInfo.mKzUrgHen1_Nuki8K + taxInfo.mKzUrgHen1_Zei8K + taxInfo.mKzUrgHen1_Komi8K;
                    Hasuu8_2 = ZeiCalc(Hasuu8_2, 624, 10800);
                    Shikichi8 = Shikichi8 - Hasuu8_2;

                    // The 8K net is rounded before its test.
                    Shikichi8 = SetRound(Shikichi8, 2, 0);
                }
                // A negative 8K net for category 1.
                if (Shikichi8 < 0)
                {
                    return true;
                }

                // The category 1 old-rate total is tested only after both of category 1's new-rate
                // figures pass. With the earlier example of KeikaTsum1 = -150 and IsKeikaSochi
                // set, the method returns true here even when both new-rate nets are positive.
                if (KeikaTsum1 < 0)
                {
                    return true;
                }

                // 事業区分２
                if (taxInfo.UseUrgTokurei)
                {
                    // Category 2 from the Tokurei result, index 1.
                    Shikichi = henkanUriageSum.Jigyo[1].Uriage.Hyoujun10.Zei;
                    Hasuu2 = henkanUriageSum.Jigyo[1].UriageHenkan.Hyoujun10.Zei;
                    Shikichi = Shikichi - Hasuu2;
                }
                else
                {
                    // Category 2 without Tokurei: same sum, deduction and conversion using the
                    // fields numbered 2.
                    Shikichi = taxInfo.mKzUrg2_Nuki10 + taxInfo.mKzUrg2_Zei10 + taxInfo.mKzUrg2_Komi10;
                    Shikichi -= taxInfo.mItakuTesu2_10;
                    Shikichi = ZeiCalc(Shikichi, 78, 1100);

                    // Category 2 returns for suffix 10.
                    Hasuu2 = taxInfo.mKzUrgHen2_Nuki10 + taxInfo.mKzUrgHen2_Zei10 + taxInfo.mKzUrgHen2_Komi10;
                    Hasuu2 = ZeiCalc(Hasuu2, 78, 1100);
                    Shikichi = Shikichi - Hasuu2;

                    Shikichi = SetRound(Shikichi, 2, 0);
                }
                // Negative suffix-10 net for category 2.
                if (Shikichi < 0)
                {
                    return true;
                }

                if (taxInfo.UseUrgTokurei)
                {
                    // Category 2's 8K figures from the Tokurei result.
                    Shikichi8 = henkanUriageSum.Jigyo[1].Uriage.Keigen8.Zei;
                    Hasuu8_2 = henkanUriageSum.Jigyo[1].UriageHenkan.Keigen8.Zei;
                    Shikichi8 = Shikichi8 - Hasuu8_2;
                }
                else
                {
                    // Category 2's 8K sales without Tokurei.
                    Shikichi8 = taxInfo.mKzUrg2_Nuki8K + taxInfo.mKzUrg2_Zei8K + taxInfo.mKzUrg2_Komi8K;
                    Shikichi8 = Shikichi8 - taxInfo.mItakuTesu2_8K;
                    Shikichi8 = ZeiCalc(Shikichi8, 624, 10800);

                    // Category 2's 8K returns.
                    Hasuu8_2 = taxInfo.mKzUrgHen2_Nuki8K + taxInfo.mKzUrgHen2_Zei8K + taxInfo.mKzUrgHen2_Komi8K;
                    Hasuu8_2 = ZeiCalc(Hasuu8_2, 624, 10800);
                    Shikichi8 = Shikichi8 - Hasuu8_2;

                    Shikichi8 = SetRound(Shikichi8, 2, 0);
                }
                // Negative 8K net for category 2.
                if (Shikichi8 < 0)
                {
                    return true;
                }

                // Category 2's old-rate total, zero unless IsKeikaSochi.
                if (KeikaTsum2 < 0)
                {
                    return true;
                }

                // 事業区分３
                if (taxInfo.UseUrgTokurei)
                {
                    // Category 3 from the Tokurei result, index 2.
                    Shikichi = henkanUriageSum.Jigyo[2].Uriage.Hyoujun10.Zei;
                    Hasuu2 = henkanUriageSum.Jigyo[2].UriageHenkan.Hyoujun10.Zei;
                    Shikichi = Shikichi - Hasuu2;
                }
                else
                {
                    // Category 3 without Tokurei, using the fields numbered 3.
                    Shikichi = taxInfo.mKzUrg3_Nuki10 + taxInfo.mKzUrg3_Zei10 + taxInfo.mKzUrg3_Komi10;
                    Shikichi -= taxInfo.mItakuTesu3_10;
                    Shikichi = ZeiCalc(Shikichi, 78, 1100);

                    // Category 3 returns for suffix 10.
                    Hasuu2 = taxInfo.mKzUrgHen3_Nuki10 + taxInfo.mKzUrgHen3_Zei10 + taxInfo.mKzUrgHen3_Komi10;
                    Hasuu2 = ZeiCalc(Hasuu2, 78, 1100);
                    Shikichi = Shikichi - Hasuu2;

                    Shikichi = SetRound(Shikichi, 2, 0);
                }
                // Negative suffix-10 net for category 3.
                if (Shikichi < 0)
                {
                    return true;
                }

                if (taxInfo.UseUrgTokurei)
                {
                    // Category 3's 8K figures from the Tokurei result.
                    Shikichi8 = henkanUriageSum.Jigyo[2].Uriage.Keigen8.Zei;
                    Hasuu8_2 = henkanUriageSum.Jigyo[2].UriageHenkan.Keigen8.Zei;
                    Shikichi8 = Shikichi8 - Hasuu8_2;
                }
                else
                {
                    // Category 3's 8K sales without Tokurei.
                    Shikichi8 = taxInfo.mKzUrg3_Nuki8K + taxInfo.mKzUrg3_Zei8K + taxInfo.mKzUrg3_Komi8K;
                    Shikichi8 = Shikichi8 - taxInfo.mItakuTesu3_8K;
                    Shikichi8 = ZeiCalc(Shikichi8, 624, 10800);

                    // Category 3's 8K returns.
                    Hasuu8_2 = taxInfo.mKzUrgHen3_Nuki8K + taxInfo.mKzUrgHen3_Zei8K + taxInfo.mKzUrgHen3_Komi8K;
                    Hasuu8_2 = ZeiCalc(Hasuu8_2, 624, 10800);
                    Shikichi8 = Shikichi8 - Hasuu8_2;

                    Shikichi8 = SetRound(Shikichi8, 2, 0);
                }
                // Negative 8K net for category 3.
                if (Shikichi8 < 0)
                {
                    return true;
                }

                // Category 3's old-rate total.
                if (KeikaTsum3 < 0)
                {
                    return true;
                }

                // 事業区分４
                if (taxInfo.UseUrgTokurei)
                {
                    // Category 4 from the Tokurei result, index 3.
                    Shikichi = henkanUriageSum.Jigyo[3].Uriage.Hyoujun10.Zei;
                    Hasuu2 = henkanUriageSum.Jigyo[3].UriageHenkan.Hyoujun10.Zei;
                    Shikichi = Shikichi - Hasuu2;
                }
                else
                {
                    // Category 4 without Tokurei, using the fields numbered 4.
                    Shikichi = taxInfo.mKzUrg4_Nuki10 + taxInfo.mKzUrg4_Zei10 + taxInfo.mKzUrg4_Komi10;
                    Shikichi -= taxInfo.mItakuTesu4_10;
                    Shikichi = ZeiCalc(Shikichi, 78, 1100);

                    // Category 4 returns for suffix 10.
                    Hasuu2 = taxInfo.mKzUrgHen4_Nuki10 + taxInfo.mKzUrgHen4_Zei10 + taxInfo.mKzUrgHen4_Komi10;
                    Hasuu2 = ZeiCalc(Hasuu2, 78, 1100);
                    Shikichi = Shikichi - Hasuu2;

                    Shikichi = SetRound(Shikichi, 2, 0);
                }
                // Negative suffix-10 net for category 4.
                if (Shikichi < 0)
                {
                    return true;
                }

                if (taxInfo.UseUrgTokurei)
                {
                    // Category 4's 8K figures from the Tokurei result.
                    Shikichi8 = henkanUriageSum.Jigyo[3].Uriage.Keigen8.Zei;
                    Hasuu8_2 = henkanUriageSum.Jigyo[3].UriageHenkan.Keigen8.Zei;
                    Shikichi8 = Shikichi8 - Hasuu8_2;
                }
                else
                {
                    // Category 4's 8K sales without Tokurei.
                    Shikichi8 = taxInfo.mKzUrg4_Nuki8K + taxInfo.mKzUrg4_Zei8K + taxInfo.mKzUrg4_Komi8K;
                    Shikichi8 = Shikichi8 - taxInfo.mItakuTesu4_8K;
                    Shikichi8 = ZeiCalc(Shikichi8, 624, 10800);

                    // Category 4's 8K returns.
                    Hasuu8_2 = taxInfo.mKzUrgHen4_Nuki8K + taxInfo.mKzUrgHen4_Zei8K + taxInfo.mKzUrgHen4_Komi8K;
                    Hasuu8_2 = ZeiCalc(Hasuu8_2, 624, 10800);
                    Shikichi8 = Shikichi8 - Hasuu8_2;

                    Shikichi8 = SetRound(Shikichi8, 2, 0);
                }
                // Negative 8K net for category 4.
                if (Shikichi8 < 0)
                {
                    return true;
                }

                // Category 4's old-rate total.
                if (KeikaTsum4 < 0)
                {
                    return true;
                }

                // 事業区分５
                if (taxInfo.UseUrgTokurei)
                {
                    // Category 5 from the Tokurei result, index 4.
                    Shikichi = henkanUriageSum.Jigyo[4].Uriage.Hyoujun10.Zei;
                    Hasuu2 = henkanUriageSum.Jigyo[4].UriageHenkan.Hyoujun10.Zei;
                    Shikichi = Shikichi - Hasuu2;
                }
                else
                {
                    // Category 5 without Tokurei, using the fields numbered 5.
                    Shikichi = taxInfo.mKzUrg5_Nuki10 + taxInfo.mKzUrg5_Zei10 + taxInfo.mKzUrg5_Komi10;
                    Shikichi -= taxInfo.mItakuTesu5_10;
                    Shikichi = ZeiCalc(Shikichi, 78, 1100);

                    // Category 5 returns for suffix 10.
                    Hasuu2 = taxInfo.mKzUrgHen5_Nuki10 + taxInfo.mKzUrgHen5_Zei10 + taxInfo.mKzUrgHen5_Komi10;
                    Hasuu2 = ZeiCalc(Hasuu2, 78, 1100);
                    Shikichi = Shikichi - Hasuu2;

                    Shikichi = SetRound(Shikichi, 2, 0);
                }
                // Negative suffix-10 net for category 5.
                if (Shikichi < 0)
                {
                    return true;
                }

                if (taxInfo.UseUrgTokurei)
                {
                    // Category 5's 8K figures from the Tokurei result.
                    Shikichi8 = henkanUriageSum.Jigyo[4].Uriage.Keigen8.Zei;
                    Hasuu8_2 = henkanUriageSum.Jigyo[4].UriageHenkan.Keigen8.Zei;
                    Shikichi8 = Shikichi8 - Hasuu8_2;
                }
                else
                {
                    // Category 5's 8K sales without Tokurei.
                    Shikichi8 = taxInfo.mKzUrg5_Nuki8K + taxInfo.mKzUrg5_Zei8K + taxInfo.mKzUrg5_Komi8K;
                    Shikichi8 = Shikichi8 - taxInfo.mItakuTesu5_8K;
                    Shikichi8 = ZeiCalc(Shikichi8, 624, 10800);

                    // Category 5's 8K returns.
                    Hasuu8_2 = taxInfo.mKzUrgHen5_Nuki8K + taxInfo.mKzUrgHen5_Zei8K + taxInfo.mKzUrgHen5_Komi8K;
                    Hasuu8_2 = ZeiCalc(Hasuu8_2, 624, 10800);
                    Shikichi8 = Shikichi8 - Hasuu8_2;

                    Shikichi8 = SetRound(Shikichi8, 2, 0);
                }
                // Negative 8K net for category 5.
                if (Shikichi8 < 0)
                {
                    return true;
                }

                // Category 5's old-rate total.
                if (KeikaTsum5 < 0)
                {
                    return true;
                }

                // 事業区分６
                if (taxInfo.UseUrgTokurei)
                {
                    // Category 6 from the Tokurei result, index 5, the last entry read.
                    Shikichi = henkanUriageSum.Jigyo[5].Uriage.Hyoujun10.Zei;
                    Hasuu2 = henkanUriageSum.Jigyo[5].UriageHenkan.Hyoujun10.Zei;
                    Shikichi = Shikichi - Hasuu2;
                }
                else
                {
                    // Category 6 without Tokurei, using the fields numbered 6.
                    Shikichi = taxInfo.mKzUrg6_Nuki10 + taxInfo.mKzUrg6_Zei10 + taxInfo.mKzUrg6_Komi10;
                    Shikichi -= taxInfo.mItakuTesu6_10;
                    Shikichi = ZeiCalc(Shikichi, 78, 1100);

                    // Category 6 returns for suffix 10.
                    Hasuu2 = taxInfo.mKzUrgHen6_Nuki10 + taxInfo.mKzUrgHen6_Zei10 + taxInfo.mKzUrgHen6_Komi10;
                    Hasuu2 = ZeiCalc(Hasuu2, 78, 1100);
                    Shikichi = Shikichi - Hasuu2;

                    Shikichi = SetRound(Shikichi, 2, 0);
                }
                // Negative suffix-10 net for category 6.
                if (Shikichi < 0)
                {
                    return true;
                }

                if (taxInfo.UseUrgTokurei)
                {
                    // Category 6's 8K figures from the Tokurei result.
                    Shikichi8 = henkanUriageSum.Jigyo[5].Uriage.Keigen8.Zei;
                    Hasuu8_2 = henkanUriageSum.Jigyo[5].UriageHenkan.Keigen8.Zei;
                    Shikichi8 = Shikichi8 - Hasuu8_2;
                }
                else
                {
                    // Category 6's 8K sales without Tokurei.
                    Shikichi8 = taxInfo.mKzUrg6_Nuki8K + taxInfo.mKzUrg6_Zei8K + taxInfo.mKzUrg6_Komi8K;
                    Shikichi8 = Shikichi8 - taxInfo.mItakuTesu6_8K;
                    Shikichi8 = ZeiCalc(Shikichi8, 624, 10800);

                    // Category 6's 8K returns.
                    Hasuu8_2 = taxInfo.mKzUrgHen6_Nuki8K + taxInfo.mKzUrgHen6_Zei8K + taxInfo.mKzUrgHen6_Komi8K;
                    Hasuu8_2 = ZeiCalc(Hasuu8_2, 624, 10800);
                    Shikichi8 = Shikichi8 - Hasuu8_2;

                    Shikichi8 = SetRound(Shikichi8, 2, 0);
                }
                // Negative 8K net for category 6.
                if (Shikichi8 < 0)
                {
                    return true;
                }

                // Category 6's old-rate total, the last check of the non-tumiage path.
                if (KeikaTsum6 < 0)
                {
                    return true;
                }
            }
            else
            {
                // 積上げ計算

                // 事業区分１
                Shikichi = taxInfo.mKzUrg1_Zei10 * 78 / 100;
                Shikichi = SetRound(Shikichi, 2, 0);

                // Hasuu2 holds the Komi sales less ItakuTesu1_10, converted by ZeiCalc and
                // rounded, and is added to the sales figure.
                Hasuu2 = taxInfo.mKzUrg1_Komi10 - taxInfo.mItakuTesu1_10;
                Hasuu2 = ZeiCalc(Hasuu2, 78, 1100);
                Hasuu2 = SetRound(Hasuu2, 2, 0);
                Shikichi = Shikichi + Hasuu2;

                // Returns are subtracted in two separate terms: first the Zei return amount scaled
                // by 78/100 and rounded.
                Hasuu2 = taxInfo.mKzUrgHen1_Zei10 * 78 / 100;
                Hasuu2 = SetRound(Hasuu2, 2, 0);
                Shikichi = Shikichi - Hasuu2;

                // Then the Komi return amount through ZeiCalc. No ItakuTesu applies to returns.
                Hasuu2 = ZeiCalc(taxInfo.mKzUrgHen1_Komi10, 78, 1100);
                Shikichi = Shikichi - Hasuu2;

                // The combined net is rounded once more before its sign test.
                Shikichi = SetRound(Shikichi, 2, 0);
                if (Shikichi < 0)
                {
                    return true;
                }

                // The 8K Zei amount is scaled by 624/800, so 800 gives 624 before rounding.
                Shikichi8 = taxInfo.mKzUrg1_Zei8K * 624 / 800;
                Shikichi8 = SetRound(Shikichi8, 2, 0);

                // The converted Komi 8K sales less ItakuTesu1_8K are added to the scaled Zei part.
                Hasuu8_2 = taxInfo.mKzUrg1_Komi8K - taxInfo.mItakuTesu1_8K;
                Hasuu8_2 = ZeiCalc(Hasuu8_2, 624, 10800);
                Shikichi8 = Shikichi8 + Hasuu8_2;

                // The scaled 8K Zei return amount is subtracted first.
                Hasuu8_2 = taxInfo.mKzUrgHen1_Zei8K * 624 / 800;
                Hasuu8_2 = SetRound(Hasuu8_2, 2, 0);
                Shikichi8 = Shikichi8 - Hasuu8_2;

                // Then the converted 8K Komi return amount is subtracted.
                Hasuu8_2 = ZeiCalc(taxInfo.mKzUrgHen1_Komi8K, 624, 10800);
                Shikichi8 = Shikichi8 - Hasuu8_2;

                // The 8K net is rounded before its test.
                Shikichi8 = SetRound(Shikichi8, 2, 0);
                if (Shikichi8 < 0)
                {
                    return true;
                }

                // Category 1's old-rate total, checked after both new-rate nets, as in the other
                // branch.
                if (KeikaTsum1 < 0)
                {
                    return true;
                }

                // 事業区分２
                Shikichi = taxInfo.mKzUrg2_Zei10 * 78 / 100;
                Shikichi = SetRound(Shikichi, 2, 0);

                // Category 2's converted Komi sales, added without a separate SetRound.
                Hasuu2 = taxInfo.mKzUrg2_Komi10 - taxInfo.mItakuTesu2_10;
                Hasuu2 = ZeiCalc(Hasuu2, 78, 1100);
                Shikichi = Shikichi + Hasuu2;

                // Category 2's scaled Zei returns.
                Hasuu2 = taxInfo.mKzUrgHen2_Zei10 * 78 / 100;
                Hasuu2 = SetRound(Hasuu2, 2, 0);
                Shikichi = Shikichi - Hasuu2;

                // Category 2's converted Komi returns.
                Hasuu2 = ZeiCalc(taxInfo.mKzUrgHen2_Komi10, 78, 1100);
                Shikichi = Shikichi - Hasuu2;

                Shikichi = SetRound(Shikichi, 2, 0);
                // Negative suffix-10 net for category 2.
                if (Shikichi < 0)
                {
                    return true;
                }

                // Category 2's 8K figures, scaled by 624/800.
                Shikichi8 = taxInfo.mKzUrg2_Zei8K * 624 / 800;
                Shikichi8 = SetRound(Shikichi8, 2, 0);

                Hasuu8_2 = taxInfo.mKzUrg2_Komi8K - taxInfo.mItakuTesu2_8K;
                Hasuu8_2 = ZeiCalc(Hasuu8_2, 624, 10800);
                Shikichi8 = Shikichi8 + Hasuu8_2;

                Hasuu8_2 = taxInfo.mKzUrgHen2_Zei8K * 624 / 800;
                Hasuu8_2 = SetRound(Hasuu8_2, 2, 0);
                Shikichi8 = Shikichi8 - Hasuu8_2;

                // Category 2's 8K Komi returns.
                Hasuu8_2 = ZeiCalc(taxInfo.mKzUrgHen2_Komi8K, 624, 10800);
                Shikichi8 = Shikichi8 - Hasuu8_2;

                Shikichi8 = SetRound(Shikichi8, 2, 0);
                // Negative 8K net for category 2.
                if (Shikichi8 < 0)
                {
                    return true;
                }

                // Category 2's old-rate total.
                if (KeikaTsum2 < 0)
                {
                    return true;
                }

                // 事業区分３
                Shikichi = taxInfo.mKzUrg3_Zei10 * 78 / 100;
                Shikichi = SetRound(Shikichi, 2, 0);

                Hasuu2 = taxInfo.mKzUrg3_Komi10 - taxInfo.mItakuTesu3_10;
                Hasuu2 = ZeiCalc(Hasuu2, 78, 1100);
                Shikichi = Shikichi + Hasuu2;

                Hasuu2 = taxInfo.mKzUrgHen3_Zei10 * 78 / 100;
                Hasuu2 = SetRound(Hasuu2, 2, 0);
                Shikichi = Shikichi - Hasuu2;

                // Category 3's Komi returns for suffix 10.
                Hasuu2 = ZeiCalc(taxInfo.mKzUrgHen3_Komi10, 78, 1100);
                Shikichi = Shikichi - Hasuu2;

                Shikichi = SetRound(Shikichi, 2, 0);
                // Negative suffix-10 net for category 3.
                if (Shikichi < 0)
                {
                    return true;
                }

                // Category 3's 8K figures.
                Shikichi8 = taxInfo.mKzUrg3_Zei8K * 624 / 800;
                Shikichi8 = SetRound(Shikichi8, 2, 0);

                Hasuu8_2 = taxInfo.mKzUrg3_Komi8K - taxInfo.mItakuTesu3_8K;
                Hasuu8_2 = ZeiCalc(Hasuu8_2, 624, 10800);
                Shikichi8 = Shikichi8 + Hasuu8_2;

                Hasuu8_2 = taxInfo.mKzUrgHen3_Zei8K * 624 / 800;
                Hasuu8_2 = SetRound(Hasuu8_2, 2, 0);
                Shikichi8 = Shikichi8 - Hasuu8_2;

                Hasuu8_2 = ZeiCalc(taxInfo.mKzUrgHen3_Komi8K, 624, 10800);
                Shikichi8 = Shikichi8 - Hasuu8_2;

                Shikichi8 = SetRound(Shikichi8, 2, 0);
                // Negative 8K net for category 3.
                if (Shikichi8 < 0)
                {
                    return true;
                }

                // Category 3's old-rate total.
                if (KeikaTsum3 < 0)
                {
                    return true;
                }

                // 事業区分４
                Shikichi = taxInfo.mKzUrg4_Zei10 * 78 / 100;
                Shikichi = SetRound(Shikichi, 2, 0);

                Hasuu2 = taxInfo.mKzUrg4_Komi10 - taxInfo.mItakuTesu4_10;
                Hasuu2 = ZeiCalc(Hasuu2, 78, 1100);
                Shikichi = Shikichi + Hasuu2;

                Hasuu2 = taxInfo.mKzUrgHen4_Zei10 * 78 / 100;
                Hasuu2 = SetRound(Hasuu2, 2, 0);
                Shikichi = Shikichi - Hasuu2;

                // Category 4's Komi returns for suffix 10.
                Hasuu2 = ZeiCalc(taxInfo.mKzUrgHen4_Komi10, 78, 1100);
                Shikichi = Shikichi - Hasuu2;

                Shikichi = SetRound(Shikichi, 2, 0);
                // Negative suffix-10 net for category 4.
                if (Shikichi < 0)
                {
                    return true;
                }

                // Category 4's 8K figures.
                Shikichi8 = taxInfo.mKzUrg4_Zei8K * 624 / 800;
                Shikichi8 = SetRound(Shikichi8, 2, 0);

                Hasuu8_2 = taxInfo.mKzUrg4_Komi8K - taxInfo.mItakuTesu4_8K;
                Hasuu8_2 = ZeiCalc(Hasuu8_2, 624, 10800);
                Shikichi8 = Shikichi8 + Hasuu8_2;

                Hasuu8_2 = taxInfo.mKzUrgHen4_Zei8K * 624 / 800;
                Hasuu8_2 = SetRound(Hasuu8_2, 2, 0);
                Shikichi8 = Shikichi8 - Hasuu8_2;

                Hasuu8_2 = ZeiCalc(taxInfo.mKzUrgHen4_Komi8K, 624, 10800);
                Shikichi8 = Shikichi8 - Hasuu8_2;

                Shikichi8 = SetRound(Shikichi8, 2, 0);
                // Negative 8K net for category 4.
                if (Shikichi8 < 0)
                {
                    return true;
                }

                // Category 4's old-rate total.
                if (KeikaTsum4 < 0)
                {
                    return true;
                }

                // 事業区分５
                Shikichi = taxInfo.mKzUrg5_Zei10 * 78 / 100;
                Shikichi = SetRound(Shikichi, 2, 0);

                Hasuu2 = taxInfo.mKzUrg5_Komi10 - taxInfo.mItakuTesu5_10;
                Hasuu2 = ZeiCalc(Hasuu2, 78, 1100);
                Shikichi = Shikichi + Hasuu2;

                Hasuu2 = taxInfo.mKzUrgHen5_Zei10 * 78 / 100;
                Hasuu2 = SetRound(Hasuu2, 2, 0);
                Shikichi = Shikichi - Hasuu2;

                // Category 5's Komi returns for suffix 10.
                Hasuu2 = ZeiCalc(taxInfo.mKzUrgHen5_Komi10, 78, 1100);
                Shikichi = Shikichi - Hasuu2;

                Shikichi = SetRound(Shikichi, 2, 0);
                // Negative suffix-10 net for category 5.
                if (Shikichi < 0)
                {
                    return true;
                }

                // Category 5's 8K figures.
                Shikichi8 = taxInfo.mKzUrg5_Zei8K * 624 / 800;
                Shikichi8 = SetRound(Shikichi8, 2, 0);

                Hasuu8_2 = taxInfo.mKzUrg5_Komi8K - taxInfo.mItakuTesu5_8K;
                Hasuu8_2 = ZeiCalc(Hasuu8_2, 624, 10800);
                Shikichi8 = Shikichi8 + Hasuu8_2;

                Hasuu8_2 = taxInfo.mKzUrgHen5_Zei8K * 624 / 800;
                Hasuu8_2 = SetRound(Hasuu8_2, 2, 0);
                Shikichi8 = Shikichi8 - Hasuu8_2;

                Hasuu8_2 = ZeiCalc(taxInfo.mKzUrgHen5_Komi8K, 624, 10800);
                Shikichi8 = Shikichi8 - Hasuu8_2;

                Shikichi8 = SetRound(Shikichi8, 2, 0);
                // Negative 8K net for category 5.
                if (Shikichi8 < 0)
                {
                    return true;
                }

                // Category 5's old-rate total.
                if (KeikaTsum5 < 0)
                {
                    return true;
                }

                // 事業区分６
                Shikichi = taxInfo.mKzUrg6_Zei10 * 78 / 100;
                Shikichi = SetRound(Shikichi, 2, 0);

                Hasuu2 = taxInfo.mKzUrg6_Komi10 - taxInfo.mItakuTesu6_10;
                Hasuu2 = ZeiCalc(Hasuu2, 78, 1100);
                Shikichi = Shikichi + Hasuu2;

                Hasuu2 = taxInfo.mKzUrgHen6_Zei10 * 78 / 100;
                Hasuu2 = SetRound(Hasuu2, 2, 0);
                Shikichi = Shikichi - Hasuu2;

                // Category 6's Komi returns for suffix 10.
                Hasuu2 = ZeiCalc(taxInfo.mKzUrgHen6_Komi10, 78, 1100);
                Shikichi = Shikichi - Hasuu2;

                Shikichi = SetRound(Shikichi, 2, 0);
                // Negative suffix-10 net for category 6.
                if (Shikichi < 0)
                {
                    return true;
                }

                // Category 6's 8K figures.
                Shikichi8 = taxInfo.mKzUrg6_Zei8K * 624 / 800;
                Shikichi8 = SetRound(Shikichi8, 2, 0);

                Hasuu8_2 = taxInfo.mKzUrg6_Komi8K - taxInfo.mItakuTesu6_8K;
                Hasuu8_2 = ZeiCalc(Hasuu8_2, 624, 10800);
                Shikichi8 = Shikichi8 + Hasuu8_2;

                Hasuu8_2 = taxInfo.mKzUrgHen6_Zei8K * 624 / 800;
                Hasuu8_2 = SetRound(Hasuu8_2, 2, 0);
                Shikichi8 = Shikichi8 - Hasuu8_2;

                Hasuu8_2 = ZeiCalc(taxInfo.mKzUrgHen6_Komi8K, 624, 10800);
                Shikichi8 = Shikichi8 - Hasuu8_2;

                Shikichi8 = SetRound(Shikichi8, 2, 0);
                // Negative 8K net for category 6.
                if (Shikichi8 < 0)
                {
                    return true;
                }

                // Category 6's old-rate total, the final check.
                if (KeikaTsum6 < 0)
                {
                    return true;
                }
            }
            #endregion

            // Reached only for forms other than Fuhyo5_2 when no new-rate net and no kept old-rate
            // total is negative. With every amount zero, each net is zero and the method ends here
            // with false.
            return false;
        }
    }
}
