/*
 * Builds the simplified-taxation return. CalcKani resets its flags and clears the report, then has
 * CalcFuhyo4 and CalcFuhyo4_3 fill the Fuhyo4_1After2018 schedule. It copies and derives the
 * KaniAfter2018 rows on the same shinkokuDat object. Later rows (refund or payable tax, interim
 * amounts, amended-return differences, the grand total in row 29) read earlier KaniAfter2018 rows,
 * so the blocks must run in the order written. IsKeikaSochi chooses which schedule rows are read
 * and whether the 8%, 5% and 3% rates count toward the taxable sales in row 16.
 */
using calcshohizei.DataAccess;
using calcshohizei.SZEI2004;

namespace calcshohizei.SZEI2004
{
    /// <summary>
    /// 簡易課税
    /// </summary>
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        // 特例用計算パラメータ
        private SZeiTokureiCalcParameter SZeiTokureiCalcParam { get; set; }

        /// <summary>
        /// shinkokuDat is passed to CorrectReportRowTitleForKani through an as-cast to SZeiReport.
        /// Its Fuhyo4_1After2018 details must hold at least 19 entries, because index 18 is read.
        /// Its KaniAfter2018 details must hold at least 30, because index 29 is written. The method
        /// returns nothing; every result is left in shinkokuDat.
        /// </summary>
        internal override void CalcKani(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
        {
            // Scratch value reused by every block below. Each block assigns it before reading it,
            // so no value carries from one block to the next.
            decimal temp01_Zei = 0;     // 計算用
            // Stays 0 unless the transfer-portion block finds a positive refund. The
            // interim-return total later subtracts it directly, even when row 21 has been forced
            // to show 0.
            decimal temp07_Zei = 0;     // 譲渡割額の還付額

            // Starts as the 10% tax-exclusive sales and then gathers the other rates, so after the
            // sales block it holds the row 16 total before the last rounding.
            decimal temp_sum1 = 0;      // 課税標準額　10%
            decimal temp_sum2 = 0;      // 返還等対価　10%
            decimal temp02_Uri = 0;     // 課税標準額　8%（軽減）
            decimal temp05_Uri = 0;     // 返還等対価　8%（軽減）
            decimal temp03_Uri = 0;     // 課税標準額　8%
            decimal temp06_Uri = 0;     // 返還等対価　8%
            decimal temp04_Uri = 0;     // 課税標準額　5%
            decimal temp07_Uri = 0;     // 返還等対価　5%
            decimal temp15_Uri = 0;     // 課税標準額　3%
            decimal temp09_Uri = 0;     // 返還等対価　3%

            // 種別ごとの金額　10%
            decimal temp101_Uri = 0;
            decimal temp102_Uri = 0;
            decimal temp103_Uri = 0;
            decimal temp104_Uri = 0;
            decimal temp105_Uri = 0;
            decimal temp106_Uri = 0;
            decimal temp107_Uri = 0;

            // 種別ごとの金額　8%（軽減）
            decimal temp201_Uri = 0;
            decimal temp202_Uri = 0;
            decimal temp203_Uri = 0;
            decimal temp204_Uri = 0;
            decimal temp205_Uri = 0;
            decimal temp206_Uri = 0;
            decimal temp207_Uri = 0;

            // 種別ごとの金額　8%
            decimal temp301_Uri = 0;
            decimal temp302_Uri = 0;
            decimal temp303_Uri = 0;
            decimal temp304_Uri = 0;
            decimal temp305_Uri = 0;
            decimal temp306_Uri = 0;
            decimal temp307_Uri = 0;

            // 種別ごとの金額　5%
            decimal temp401_Uri = 0;
            decimal temp402_Uri = 0;
            decimal temp403_Uri = 0;
            decimal temp404_Uri = 0;
            decimal temp405_Uri = 0;
            decimal temp406_Uri = 0;
            decimal temp407_Uri = 0;

            // 種別ごとの金額　3%
            decimal temp501_Uri = 0;
            decimal temp502_Uri = 0;
            decimal temp503_Uri = 0;
            decimal temp504_Uri = 0;
            decimal temp505_Uri = 0;
            decimal temp506_Uri = 0;
            decimal temp507_Uri = 0;


            // With the retail special case on, urgtokurei is zeroed before SetTokureiKin reads
            // taxInfo, so that value does not enter the special-case amounts.
            if (taxInfo.UseUrgTokureiKouri == true)
            {
                taxInfo.urgtokurei = 0;
            }

            // 二欄目関連　二欄目なし（経過措置含む）
            taxInfo.shirtokurei = 0;

            //특례설정값
            CalcTokureiHelper.SetTokureiKin(taxInfo, SZeiTokureiCalcParam);

            // 10%
            temp101_Uri = GetSyubetuAmount(taxInfo, 0, 3);
            // Argument two picks one of seven amount kinds (0 to 6) and argument three picks the
            // rate, matching the block comments: 3 is 10%, 4 is reduced 8%, 2 is 8%, 1 is 5% and 0
            // is 3%. All 35 amounts are fetched even when IsKeikaSochi is false and the older
            // rates go unused.
            temp102_Uri = GetSyubetuAmount(taxInfo, 1, 3);
            temp103_Uri = GetSyubetuAmount(taxInfo, 2, 3);
            temp104_Uri = GetSyubetuAmount(taxInfo, 3, 3);
            temp105_Uri = GetSyubetuAmount(taxInfo, 4, 3);
            temp106_Uri = GetSyubetuAmount(taxInfo, 5, 3);
            temp107_Uri = GetSyubetuAmount(taxInfo, 6, 3);

            // 8%（軽減）
            temp201_Uri = GetSyubetuAmount(taxInfo, 0, 4);
            temp202_Uri = GetSyubetuAmount(taxInfo, 1, 4);
            temp203_Uri = GetSyubetuAmount(taxInfo, 2, 4);
            temp204_Uri = GetSyubetuAmount(taxInfo, 3, 4);
            temp205_Uri = GetSyubetuAmount(taxInfo, 4, 4);
            temp206_Uri = GetSyubetuAmount(taxInfo, 5, 4);
            temp207_Uri = GetSyubetuAmount(taxInfo, 6, 4);

            // 8%
            temp301_Uri = GetSyubetuAmount(taxInfo, 0, 2);
            temp302_Uri = GetSyubetuAmount(taxInfo, 1, 2);
            temp303_Uri = GetSyubetuAmount(taxInfo, 2, 2);
            temp304_Uri = GetSyubetuAmount(taxInfo, 3, 2);
            temp305_Uri = GetSyubetuAmount(taxInfo, 4, 2);
            temp306_Uri = GetSyubetuAmount(taxInfo, 5, 2);
            temp307_Uri = GetSyubetuAmount(taxInfo, 6, 2);

            // 5%
            temp401_Uri = GetSyubetuAmount(taxInfo, 0, 1);
            temp402_Uri = GetSyubetuAmount(taxInfo, 1, 1);
            temp403_Uri = GetSyubetuAmount(taxInfo, 2, 1);
            temp404_Uri = GetSyubetuAmount(taxInfo, 3, 1);
            temp405_Uri = GetSyubetuAmount(taxInfo, 4, 1);
            temp406_Uri = GetSyubetuAmount(taxInfo, 5, 1);
            temp407_Uri = GetSyubetuAmount(taxInfo, 6, 1);

            // 3%
            temp501_Uri = GetSyubetuAmount(taxInfo, 0, 0);
            temp502_Uri = GetSyubetuAmount(taxInfo, 1, 0);
            temp503_Uri = GetSyubetuAmount(taxInfo, 2, 0);
            temp504_Uri = GetSyubetuAmount(taxInfo, 3, 0);
            temp505_Uri = GetSyubetuAmount(taxInfo, 4, 0);
            temp506_Uri = GetSyubetuAmount(taxInfo, 5, 0);
            temp507_Uri = GetSyubetuAmount(taxInfo, 6, 0);


            // These report flags are cleared on every call, so the schedule calculations that
            // follow start from false and not from a previous run.
            l_bKanben3 = false;
            l_bKanben5 = false;
            l_bKanben8 = false;
            l_bKanben8_Kei = false;
            l_bKanben10 = false;
            l_bKanbenTotal5_1 = false;
            l_bKanbenTotal5_2 = false;
            shinkokuDat.l_bHonhyouKakko17 = false;        // 本表17欄の括弧・カンマ付き表記の不要フラグ





            //帳票エリアをクリアする処理
            ClearReportArea(shinkokuDat);


            // 簡易課税票を計算 / 今月の課税売上高の得及び返還等対価に係る税額の計算
            CorrectReportRowTitleForKani(shinkokuDat as SZeiReport, taxInfo);
            // Must come after ClearReportArea, or the clearing would wipe the schedule it fills.
            // CalcFuhyo4_3 then recomputes the figures without returns, and everything copied
            // below is read from that result.
            CalcFuhyo4(taxInfo, shinkokuDat);

            // 返還を除いた今月の課税売上高及び税額の再計算
            CalcFuhyo4_3(taxInfo, shinkokuDat);


            //=================================================================================
            // 消費税別表へのコピー（値渡し）
            //=================================================================================

            // 今月の課税標準額（返還を含む。）に対する消費税額
            shinkokuDat.KaniAfter2018.details[0].total =
                shinkokuDat.Fuhyo4_1After2018.details[0].total;

            // visibleTotal is copied with total so a row hidden on the schedule stays hidden here.
            // Rows 0 to 6 here take schedule rows 0 and 2 to 7, so schedule row 1 is skipped: for
            // example, row 1 here is schedule row 2.
            shinkokuDat.KaniAfter2018.details[0].visibleTotal =
                shinkokuDat.Fuhyo4_1After2018.details[0].visibleTotal;


            // 今月の返還に係る消費税額
            shinkokuDat.KaniAfter2018.details[1].total =
                shinkokuDat.Fuhyo4_1After2018.details[2].total;

            shinkokuDat.KaniAfter2018.details[1].visibleTotal =
                shinkokuDat.Fuhyo4_1After2018.details[2].visibleTotal;


            // 課税売上に係る消費税額 ＝（（1）欄の合計金額－（2）欄の合計金額）
            shinkokuDat.KaniAfter2018.details[2].total =
                shinkokuDat.Fuhyo4_1After2018.details[3].total;

            shinkokuDat.KaniAfter2018.details[2].visibleTotal =
                shinkokuDat.Fuhyo4_1After2018.details[3].visibleTotal;


            // 今月の課税標準額に対する消費税額　軽減売上げ
            shinkokuDat.KaniAfter2018.details[3].total =
                shinkokuDat.Fuhyo4_1After2018.details[4].total;

            shinkokuDat.KaniAfter2018.details[3].visibleTotal =
                shinkokuDat.Fuhyo4_1After2018.details[4].visibleTotal;


            // 今月の返還に係る消費税額　軽減売上げ
            shinkokuDat.KaniAfter2018.details[4].total =
                shinkokuDat.Fuhyo4_1After2018.details[5].total;

            shinkokuDat.KaniAfter2018.details[4].visibleTotal =
                shinkokuDat.Fuhyo4_1After2018.details[5].visibleTotal;


            // 課税売上に係る消費税額　軽減売上げ
            // （（1）欄の合計金額－（2）欄の合計金額）
            shinkokuDat.KaniAfter2018.details[5].total =
                shinkokuDat.Fuhyo4_1After2018.details[6].total;

            shinkokuDat.KaniAfter2018.details[5].visibleTotal =
                shinkokuDat.Fuhyo4_1After2018.details[6].visibleTotal;


            // 控除不足還付税額　軽減売上げ
            shinkokuDat.KaniAfter2018.details[6].total =
                shinkokuDat.Fuhyo4_1After2018.details[7].total;

            shinkokuDat.KaniAfter2018.details[6].visibleTotal =
                shinkokuDat.Fuhyo4_1After2018.details[7].visibleTotal;


            // 控除不足還付税額　標準
            if (taxInfo.IsKeikaSochi == false)
            {
                // Without transitional measures, the refund row 7 is written only for a positive
                // schedule row 9. Otherwise row 7 keeps whatever ClearReportArea left.
                temp01_Zei = shinkokuDat.Fuhyo4_1After2018.details[9].total;
                if (temp01_Zei > 0)
                {
                    shinkokuDat.KaniAfter2018.details[7].total = temp01_Zei;
                    shinkokuDat.KaniAfter2018.details[7].SetVisibleTotal();
                }

                temp01_Zei = shinkokuDat.Fuhyo4_1After2018.details[10].total;
                // Row 8 (tax due) is filled only when row 7 is not visible, so a return shows
                // either a refund or an amount due. A schedule value of exactly 0 still makes row
                // 8 visible with 0.
                if (temp01_Zei >= 0 && shinkokuDat.KaniAfter2018.details[7].visibleTotal == false)
                {
                    shinkokuDat.KaniAfter2018.details[8].total = temp01_Zei;
                    shinkokuDat.KaniAfter2018.details[8].SetVisibleTotal();
                }
            }
            else
            {
                temp01_Zei = shinkokuDat.Fuhyo4_1After2018.details[11].total;
                // With transitional measures, one signed schedule value decides both rows. For
                // example, -5000 shows 5000 as a refund in row 7 and hides row 8, while 0 or more
                // hides row 7 and shows the rounded value in row 8.
                if (temp01_Zei < 0)
                {
                    shinkokuDat.KaniAfter2018.details[7].total = temp01_Zei * -1;
                    shinkokuDat.KaniAfter2018.details[7].SetVisibleTotal();

                    shinkokuDat.KaniAfter2018.details[8].total = 0;
                    shinkokuDat.KaniAfter2018.details[8].SetInvisibleTotal();
                }
                else
                {
                    shinkokuDat.KaniAfter2018.details[7].total = 0;
                    shinkokuDat.KaniAfter2018.details[7].SetInvisibleTotal();

                    // Only the amount due is passed through SetRound; the refund in the other
                    // branch is stored exactly as negated.
                    temp01_Zei = SetRound(temp01_Zei, 2, -2);

                    shinkokuDat.KaniAfter2018.details[8].total = temp01_Zei;
                    shinkokuDat.KaniAfter2018.details[8].SetVisibleTotal();
                }
            }


            // 控除不足還付税額　経過
            if (taxInfo.IsKeikaSochi == false)
            {
                // Rows 19 and 20 repeat the row 7 and row 8 pattern for the transitional column.
                // The non-transitional branch reads schedule rows 12 and 13; the transitional
                // branch reads row 15.
                temp01_Zei = shinkokuDat.Fuhyo4_1After2018.details[12].total;
                if (temp01_Zei > 0)
                {
                    shinkokuDat.KaniAfter2018.details[19].total = temp01_Zei;
                    shinkokuDat.KaniAfter2018.details[19].SetVisibleTotal();
                }

                temp01_Zei = shinkokuDat.Fuhyo4_1After2018.details[13].total;
                if (temp01_Zei >= 0 && shinkokuDat.KaniAfter2018.details[19].visibleTotal == false)
                {
                    shinkokuDat.KaniAfter2018.details[20].total = temp01_Zei;
                    shinkokuDat.KaniAfter2018.details[20].SetVisibleTotal();
                }
            }
            else
            {
                temp01_Zei = shinkokuDat.Fuhyo4_1After2018.details[15].total;
                if (temp01_Zei < 0)
                {
                    shinkokuDat.KaniAfter2018.details[19].total = temp01_Zei * -1;
                    shinkokuDat.KaniAfter2018.details[19].SetVisibleTotal();

                    shinkokuDat.KaniAfter2018.details[20].total = 0;
                    shinkokuDat.KaniAfter2018.details[20].SetInvisibleTotal();
                }
                else
                {
                    shinkokuDat.KaniAfter2018.details[19].total = 0;
                    shinkokuDat.KaniAfter2018.details[19].SetInvisibleTotal();

                    temp01_Zei = SetRound(temp01_Zei, 2, -2);

                    shinkokuDat.KaniAfter2018.details[20].total = temp01_Zei;
                    shinkokuDat.KaniAfter2018.details[20].SetVisibleTotal();
                }
            }


            // 譲渡割額
            if (taxInfo.IsKeikaSochi == false)
            {
                // Row 21 is the transfer-portion refund and row 22 the transfer portion due.
                // Without transitional measures, row 21 is set from schedule row 15 only when that
                // is positive.
                temp01_Zei = shinkokuDat.Fuhyo4_1After2018.details[15].total;
                if (temp01_Zei > 0)
                {
                    shinkokuDat.KaniAfter2018.details[21].total = temp01_Zei;
                    shinkokuDat.KaniAfter2018.details[21].SetVisibleTotal();
                }

                // The refund amount is derived from schedule row 12 through ZeiCalc and kept in
                // temp07_Zei. A positive result later blocks row 22 and reduces the interim-return
                // total.
                temp01_Zei = ZeiCalc(shinkokuDat.Fuhyo4_1After2018.details[12].total, 22, 78);
                if (temp01_Zei > 0)
                {
                    temp07_Zei = temp01_Zei;
                }


                if (taxInfo.IsChuukanShinkoku == true)
                {
                    // For an interim return with a positive refund, row 21 is shown as 0 and row
                    // 22 is hidden. The refund still lives in temp07_Zei for the total.
                    temp01_Zei = ZeiCalc(shinkokuDat.Fuhyo4_1After2018.details[12].total, 22, 78);
                    if (temp01_Zei > 0)
                    {
                        shinkokuDat.KaniAfter2018.details[21].total = 0;
                        shinkokuDat.KaniAfter2018.details[21].SetVisibleTotal();
                        shinkokuDat.KaniAfter2018.details[22].SetInvisibleTotal();
                    }
                }


                temp01_Zei = shinkokuDat.Fuhyo4_1After2018.details[16].total;
                // Row 22 is filled only when no refund was found above, so rows 21 and 22 do not
                // both carry amounts from this branch.
                if (temp01_Zei >= 0 && temp07_Zei == 0)
                {
                    shinkokuDat.KaniAfter2018.details[22].total = temp01_Zei;
                    shinkokuDat.KaniAfter2018.details[22].SetVisibleTotal();
                }
            }
            else
            {
                // With transitional measures, the signed transfer figure is schedule row 18 minus
                // row 17. Negative means a refund, zero or positive means an amount due.
                temp01_Zei = shinkokuDat.Fuhyo4_1After2018.details[18].total - shinkokuDat.Fuhyo4_1After2018.details[17].total;
                if (temp01_Zei < 0)
                {
                    shinkokuDat.KaniAfter2018.details[21].total = temp01_Zei * -1;
                    shinkokuDat.KaniAfter2018.details[21].SetVisibleTotal();
                    // The refund is stored as a positive number in both row 21 and temp07_Zei. The
                    // interim case below then zeroes only row 21.
                    temp07_Zei = temp01_Zei * -1;
                    shinkokuDat.KaniAfter2018.details[22].total = 0;
                    shinkokuDat.KaniAfter2018.details[22].SetInvisibleTotal();

                    // temp01_Zei is already known to be negative here, so only IsChuukanShinkoku
                    // decides whether row 21 is shown as 0.
                    if (taxInfo.IsChuukanShinkoku == true && temp01_Zei < 0)
                    {
                        shinkokuDat.KaniAfter2018.details[21].total = 0;
                        shinkokuDat.KaniAfter2018.details[21].SetVisibleTotal();
                    }
                }
                else
                {
                    shinkokuDat.KaniAfter2018.details[21].total = 0;
                    shinkokuDat.KaniAfter2018.details[21].SetInvisibleTotal();
                    // As with rows 8 and 20, only the amount due is passed through SetRound.
                    temp01_Zei = SetRound(temp01_Zei, 2, -2);
                    shinkokuDat.KaniAfter2018.details[22].total = temp01_Zei;
                    shinkokuDat.KaniAfter2018.details[22].SetVisibleTotal();
                }
            }


            // 課税売上高
            if (taxInfo.IsUriageTumiage == false)
            {
                // Without the accumulation method, row 16 is built from tax-exclusive totals per
                // rate. The special-case output supplies the 10% and reduced 8% figures when
                // UseUrgTokurei is set.
                var output = new TokureiOutputKani();

                // CalcTokureiForFuhyo.CalcKani fills output from the parameter object that
                // SetTokureiKin received earlier in this method. Returns are taken off the
                // tax-exclusive sales and the mMenzei difference (sales minus returns) is added.
                if (taxInfo.UseUrgTokurei == true)
                {
                    // 特例売上：10% 
                    CalcTokureiForFuhyo.CalcKani(SZeiTokureiCalcParam.TokureiUriage10DaysKani, ref output);

                    // 今月の課税売上高（返還等対価に係る税抜き対価の額を含む。）
                    temp_sum1 = output.JigyoGoukei.Uriage.Hyoujun10.Zeinuki;
                    // 今月の返還等対価に係る税抜き対価の額
                    temp_sum2 = output.JigyoGoukei.UriageHenkan.Hyoujun10.Zeinuki;
                    // 今月の課税売上高（返還等対価に係る税抜き対価の額を除く。）
                    temp_sum1 -= temp_sum2;
                    temp_sum1 += taxInfo.mMenzeiUrg10 - taxInfo.mMenzeiUrgHen10;


                    // 特例売上：8%（軽減）
                    // 今月の課税売上高（返還等対価に係る税抜き対価の額を含む。）
                    temp02_Uri = output.JigyoGoukei.Uriage.Keigen8.Zeinuki;
                    // 今月の返還等対価に係る税抜き対価の額
                    temp05_Uri = output.JigyoGoukei.UriageHenkan.Keigen8.Zeinuki;
                    // 今月の課税売上高（返還等対価に係る税抜き対価の額を除く。）
                    temp02_Uri -= temp05_Uri;
                    temp02_Uri += taxInfo.mMenzeiUrg8K - taxInfo.mMenzeiUrgHen8K;
                }
                else
                {
                    // Kinds 0 to 2 add and kind 3 subtracts before dividing out the tax. For
                    // example, 110,000 of sales gives 100,000 and 11,000 of returns gives 10,000,
                    // so 90,000 plus mMenzeiUrg10 minus mMenzeiUrgHen10 remains. Sales and returns
                    // are each rounded before they are subtracted.
                    temp_sum1 = (temp101_Uri + temp102_Uri + temp103_Uri - temp104_Uri) * 100 / 110;
                    temp_sum1 = SetRound(temp_sum1, 2, 0);
                    temp_sum2 = (temp105_Uri + temp106_Uri + temp107_Uri) * 100 / 110;
                    temp_sum2 = SetRound(temp_sum2, 2, 0);
                    temp_sum1 = temp_sum1 - temp_sum2;
                    temp_sum1 += taxInfo.mMenzeiUrg10 - taxInfo.mMenzeiUrgHen10;

                    // The reduced 8% line follows the same steps with 100/108 and the 8K mMenzei
                    // fields.
                    temp02_Uri = (temp201_Uri + temp202_Uri + temp203_Uri - temp204_Uri) * 100 / 108;
                    temp02_Uri = SetRound(temp02_Uri, 2, 0);
                    temp05_Uri = (temp205_Uri + temp206_Uri + temp207_Uri) * 100 / 108;
                    temp05_Uri = SetRound(temp05_Uri, 2, 0);
                    temp02_Uri = temp02_Uri - temp05_Uri;
                    temp02_Uri += taxInfo.mMenzeiUrg8K - taxInfo.mMenzeiUrgHen8K;
                }

                // The 8%, 5% and 3% rates are computed only under transitional measures. Otherwise
                // they stay 0 and are not added below.
                if (taxInfo.IsKeikaSochi == true)
                {
                    temp03_Uri = (temp301_Uri + temp302_Uri + temp303_Uri - temp304_Uri) * 100 / 108;
                    temp03_Uri = SetRound(temp03_Uri, 2, 0);
                    temp06_Uri = (temp305_Uri + temp306_Uri + temp307_Uri) * 100 / 108;
                    temp06_Uri = SetRound(temp06_Uri, 2, 0);
                    temp03_Uri = temp03_Uri - temp06_Uri;
                    temp03_Uri += taxInfo.mMenzeiUrg8 - taxInfo.mMenzeiUrgHen8;

                    // 5% uses 100/105 and 3% uses 100/103. Each rate rounds its sales and its
                    // returns separately before subtracting them.
                    temp04_Uri = (temp401_Uri + temp402_Uri + temp403_Uri - temp404_Uri) * 100 / 105;
                    temp04_Uri = SetRound(temp04_Uri, 2, 0);
                    temp07_Uri = (temp405_Uri + temp406_Uri + temp407_Uri) * 100 / 105;
                    temp07_Uri = SetRound(temp07_Uri, 2, 0);
                    temp04_Uri = temp04_Uri - temp07_Uri;
                    temp04_Uri += taxInfo.mMenzeiUrg5 - taxInfo.mMenzeiUrgHen5;

                    temp15_Uri = (temp501_Uri + temp502_Uri + temp503_Uri - temp504_Uri) * 100 / 103;
                    temp15_Uri = SetRound(temp15_Uri, 2, 0);
                    temp09_Uri = (temp505_Uri + temp506_Uri + temp507_Uri) * 100 / 103;
                    temp09_Uri = SetRound(temp09_Uri, 2, 0);
                    temp15_Uri = temp15_Uri - temp09_Uri;
                    temp15_Uri += taxInfo.mMenzeiUrg3 - taxInfo.mMenzeiUrgHen3;
                }

                temp_sum1 = temp_sum1 + temp02_Uri;

                if (taxInfo.IsKeikaSochi == true)
                {
                    temp_sum1 += temp03_Uri;
                    temp_sum1 += temp04_Uri;
                    temp_sum1 += temp15_Uri;
                }

                // The combined total is rounded once more before it is stored, because each rate's
                // part already includes unrounded mMenzei amounts.
                temp01_Zei = SetRound(temp_sum1, 2, 0);


                shinkokuDat.KaniAfter2018.details[16].total = temp01_Zei;
                shinkokuDat.KaniAfter2018.details[16].SetVisibleTotal();
            }
            else
            {
                // 積上げ方式
                temp_sum1 = (temp103_Uri - temp104_Uri) * 100 / 110;
                // In the accumulation method, only kind 3 (subtracted from kind 2) and return kind
                // 6 are divided out of tax.
                temp_sum1 = SetRound(temp_sum1, 2, 0);
                temp_sum2 = temp107_Uri * 100 / 110;
                temp_sum2 = SetRound(temp_sum2, 2, 0);
                temp_sum1 = temp_sum1 - temp_sum2;
                // Kind 0 sales and kind 4 returns are added as they stand without conversion.
                // Kinds 1 and 5 are not used in this method.
                temp_sum1 += temp101_Uri - temp105_Uri;
                temp_sum1 += taxInfo.mMenzeiUrg10 - taxInfo.mMenzeiUrgHen10;

                // The reduced 8% line mirrors the 10% line: kinds 2, 3 and 6 are converted with
                // 100/108, and kinds 0 and 4 are added unconverted.
                temp02_Uri = (temp203_Uri - temp204_Uri) * 100 / 108;
                temp02_Uri = SetRound(temp02_Uri, 2, 0);
                temp05_Uri = temp207_Uri * 100 / 108;
                temp05_Uri = SetRound(temp05_Uri, 2, 0);
                temp02_Uri = temp02_Uri - temp05_Uri;
                temp02_Uri += temp201_Uri - temp205_Uri;
                temp02_Uri += taxInfo.mMenzeiUrg8K - taxInfo.mMenzeiUrgHen8K;



                // The transitional rates follow the same converted-plus-unconverted pattern with
                // 100/108, 100/105 and 100/103.
                if (taxInfo.IsKeikaSochi == true)
                {
                    temp03_Uri = (temp303_Uri - temp304_Uri) * 100 / 108;
                    temp03_Uri = SetRound(temp03_Uri, 2, 0);
                    temp06_Uri = temp307_Uri * 100 / 108;
                    temp06_Uri = SetRound(temp06_Uri, 2, 0);
                    temp03_Uri = temp03_Uri - temp06_Uri;
                    temp03_Uri += temp301_Uri - temp305_Uri;
                    temp03_Uri += taxInfo.mMenzeiUrg8 - taxInfo.mMenzeiUrgHen8;

                    temp04_Uri = (temp403_Uri - temp404_Uri) * 100 / 105;
                    temp04_Uri = SetRound(temp04_Uri, 2, 0);
                    temp07_Uri = temp407_Uri * 100 / 105;
                    temp07_Uri = SetRound(temp07_Uri, 2, 0);
                    temp04_Uri = temp04_Uri - temp07_Uri;
                    temp04_Uri += temp401_Uri - temp405_Uri;
                    temp04_Uri += taxInfo.mMenzeiUrg5 - taxInfo.mMenzeiUrgHen5;

                    temp15_Uri = (temp503_Uri - temp504_Uri) * 100 / 103;
                    temp15_Uri = SetRound(temp15_Uri, 2, 0);
                    temp09_Uri = temp507_Uri * 100 / 103;
                    temp09_Uri = SetRound(temp09_Uri, 2, 0);
                    temp15_Uri = temp15_Uri - temp09_Uri;
                    temp15_Uri += temp501_Uri - temp505_Uri;
                    temp15_Uri += taxInfo.mMenzeiUrg3 - taxInfo.mMenzeiUrgHen3;
                }

                temp_sum1 = temp_sum1 + temp02_Uri;

                if (taxInfo.IsKeikaSochi == true)
                {
                    temp_sum1 += temp03_Uri;
                    temp_sum1 += temp04_Uri;
                    temp_sum1 += temp15_Uri;
                }

                // Rounded and stored exactly as in the other branch, so row 16 is shown in both
                // methods.
                temp01_Zei = SetRound(temp_sum1, 2, 0);


                shinkokuDat.KaniAfter2018.details[16].total = temp01_Zei;
                shinkokuDat.KaniAfter2018.details[16].SetVisibleTotal();
            }


            // 中間納付税額
            temp01_Zei = taxInfo.mTyukanNoufu;
            // A rounded interim payment of 0 hides row 9; it is stored as 0 in either case.
            temp01_Zei = SetRound(temp01_Zei, 2, -2);
            if (temp01_Zei == 0)
            {
                shinkokuDat.KaniAfter2018.details[9].total = 0;
                shinkokuDat.KaniAfter2018.details[9].SetInvisibleTotal();
            }
            else
            {
                shinkokuDat.KaniAfter2018.details[9].total = temp01_Zei;
                shinkokuDat.KaniAfter2018.details[9].SetVisibleTotal();
            }

            // 納付税額
            temp01_Zei = shinkokuDat.KaniAfter2018.details[8].total - shinkokuDat.KaniAfter2018.details[9].total;
            // Reads row 8's total even when row 8 is hidden. For example, 300,000 due less a
            // 100,000 interim payment gives 200,000 in row 10. A negative result hides row 10 with
            // 0.
            temp01_Zei = SetRound(temp01_Zei, 2, -2);
            if (temp01_Zei < 0)
            {
                shinkokuDat.KaniAfter2018.details[10].total = 0;
                shinkokuDat.KaniAfter2018.details[10].SetInvisibleTotal();
            }
            else
            {
                shinkokuDat.KaniAfter2018.details[10].total = temp01_Zei;
                shinkokuDat.KaniAfter2018.details[10].SetVisibleTotal();
            }

            // 中間納付還付税額
            temp01_Zei = shinkokuDat.KaniAfter2018.details[9].total - shinkokuDat.KaniAfter2018.details[8].total;
            // The reverse difference gives the interim refund. With the same numbers it is
            // -200,000, so row 11 is hidden; it is shown only when strictly positive.
            temp01_Zei = SetRound(temp01_Zei, 2, -2);
            if (temp01_Zei <= 0)
            {
                shinkokuDat.KaniAfter2018.details[11].total = 0;
                shinkokuDat.KaniAfter2018.details[11].SetInvisibleTotal();
            }
            else
            {
                shinkokuDat.KaniAfter2018.details[11].total = temp01_Zei;
                shinkokuDat.KaniAfter2018.details[11].SetVisibleTotal();
            }


            // 既確定税額
            temp01_Zei = taxInfo.mKiKakkutei;
            // The already-confirmed amount is stored without rounding and hidden when 0.
            if (temp01_Zei == 0)
            {
                shinkokuDat.KaniAfter2018.details[13].total = 0;
                shinkokuDat.KaniAfter2018.details[13].SetInvisibleTotal();
            }
            else
            {
                shinkokuDat.KaniAfter2018.details[13].total = temp01_Zei;
                shinkokuDat.KaniAfter2018.details[13].SetVisibleTotal();
            }

            // 差引納付税額
            if (taxInfo.IsSyuseiShinkoku == false)
            {
                // Row 14 applies only to an amended return; otherwise it is hidden with 0.
                shinkokuDat.KaniAfter2018.details[14].total = 0;
                shinkokuDat.KaniAfter2018.details[14].SetInvisibleTotal();
            }
            else
            {
                // When tax is due, row 14 is row 10 minus row 13 minus row 7. For example, 200,000
                // - 150,000 - 0 gives 50,000.
                if (shinkokuDat.KaniAfter2018.details[10].visibleTotal == true && shinkokuDat.KaniAfter2018.details[10].total >= 0)
                {
                    temp01_Zei = shinkokuDat.KaniAfter2018.details[10].total - shinkokuDat.KaniAfter2018.details[13].total - shinkokuDat.KaniAfter2018.details[7].total;
                    temp01_Zei = SetRound(temp01_Zei, 2, -2);
                    shinkokuDat.KaniAfter2018.details[14].total = temp01_Zei;
                    shinkokuDat.KaniAfter2018.details[14].SetVisibleTotal();
                }

                // When an interim refund is shown, the refund, the confirmed amount and row 7 are
                // all subtracted from 0, so row 14 comes out negative. This block runs after the
                // one above and would overwrite row 14 if both rows were visible.
                if (shinkokuDat.KaniAfter2018.details[11].visibleTotal == true && shinkokuDat.KaniAfter2018.details[11].total >= 0)
                {
                    temp01_Zei = 0;
                    temp01_Zei -= shinkokuDat.KaniAfter2018.details[11].total;
                    temp01_Zei -= shinkokuDat.KaniAfter2018.details[13].total;
                    temp01_Zei -= shinkokuDat.KaniAfter2018.details[7].total;
                    temp01_Zei = SetRound(temp01_Zei, 2, -2);
                    shinkokuDat.KaniAfter2018.details[14].total = temp01_Zei;
                    shinkokuDat.KaniAfter2018.details[14].SetVisibleTotal();
                }
            }


            // 中間納付譲渡割額
            temp01_Zei = taxInfo.mTyukanJoto;
            // Rows 23 to 27 repeat rows 9 to 14 for the transfer portion, using rows 21 and 22 in
            // place of rows 7 and 8.
            temp01_Zei = SetRound(temp01_Zei, 2, -2);
            if (temp01_Zei == 0)
            {
                shinkokuDat.KaniAfter2018.details[23].total = 0;
                shinkokuDat.KaniAfter2018.details[23].SetInvisibleTotal();
            }
            else
            {
                shinkokuDat.KaniAfter2018.details[23].total = temp01_Zei;
                shinkokuDat.KaniAfter2018.details[23].SetVisibleTotal();
            }

            // 納付譲渡割額
            temp01_Zei = shinkokuDat.KaniAfter2018.details[22].total - shinkokuDat.KaniAfter2018.details[23].total;
            // Row 22's total is read even when it is hidden, so a hidden 0 yields minus the
            // interim transfer payment here, which is then hidden as negative.
            temp01_Zei = SetRound(temp01_Zei, 2, -2);
            if (temp01_Zei < 0)
            {
                shinkokuDat.KaniAfter2018.details[24].total = 0;
                shinkokuDat.KaniAfter2018.details[24].SetInvisibleTotal();
            }
            else
            {
                shinkokuDat.KaniAfter2018.details[24].total = temp01_Zei;
                shinkokuDat.KaniAfter2018.details[24].SetVisibleTotal();
            }

            // 中間納付還付譲渡割額
            temp01_Zei = shinkokuDat.KaniAfter2018.details[23].total - shinkokuDat.KaniAfter2018.details[22].total;

            // Unlike row 11, the check uses the unrounded difference, and rounding is applied only
            // when the value is kept.
            if (temp01_Zei <= 0)
            {
                shinkokuDat.KaniAfter2018.details[25].total = 0;
                shinkokuDat.KaniAfter2018.details[25].SetInvisibleTotal();
            }
            else
            {
                temp01_Zei = SetRound(temp01_Zei, 2, -2);
                shinkokuDat.KaniAfter2018.details[25].total = temp01_Zei;
                shinkokuDat.KaniAfter2018.details[25].SetVisibleTotal();
            }


            // 既確定譲渡割額
            temp01_Zei = taxInfo.mKikakuteiJoto;
            // As with row 13, the confirmed transfer amount is not rounded.
            if (temp01_Zei == 0)
            {
                shinkokuDat.KaniAfter2018.details[26].total = 0;
                shinkokuDat.KaniAfter2018.details[26].SetInvisibleTotal();
            }
            else
            {
                shinkokuDat.KaniAfter2018.details[26].total = temp01_Zei;
                shinkokuDat.KaniAfter2018.details[26].SetVisibleTotal();
            }

            // 差引納付譲渡割額
            if (taxInfo.IsSyuseiShinkoku == false)
            {
                shinkokuDat.KaniAfter2018.details[27].total = 0;
                shinkokuDat.KaniAfter2018.details[27].SetInvisibleTotal();
            }
            else
            {
                // An amended return's transfer difference is row 24 minus row 26 minus row 21,
                // rounded.
                if (shinkokuDat.KaniAfter2018.details[24].visibleTotal == true && shinkokuDat.KaniAfter2018.details[24].total >= 0)
                {
                    temp01_Zei = shinkokuDat.KaniAfter2018.details[24].total;
                    temp01_Zei -= shinkokuDat.KaniAfter2018.details[26].total;
                    temp01_Zei -= shinkokuDat.KaniAfter2018.details[21].total;
                    temp01_Zei = SetRound(temp01_Zei, 2, -2);
                    shinkokuDat.KaniAfter2018.details[27].total = temp01_Zei;
                    shinkokuDat.KaniAfter2018.details[27].SetVisibleTotal();
                }

                // This check requires a value above 0, where the tax-side check for row 11 accepts
                // 0. Row 25 is only made visible when positive, so the result is the same.
                if (shinkokuDat.KaniAfter2018.details[25].visibleTotal == true && shinkokuDat.KaniAfter2018.details[25].total > 0)
                {
                    temp01_Zei = 0;
                    temp01_Zei -= shinkokuDat.KaniAfter2018.details[25].total;
                    temp01_Zei -= shinkokuDat.KaniAfter2018.details[26].total;
                    temp01_Zei -= shinkokuDat.KaniAfter2018.details[21].total;
                    temp01_Zei = SetRound(temp01_Zei, 2, -2);
                    shinkokuDat.KaniAfter2018.details[27].total = temp01_Zei;
                    shinkokuDat.KaniAfter2018.details[27].SetVisibleTotal();
                }
            }

            // Row 29 is the grand total. For an original return, it is the amounts due (rows 10
            // and 24) less the refunds (rows 7, 11, 21 and 25), using stored totals whether
            // visible or not.
            if (taxInfo.IsSyuseiShinkoku == false)
            {
                temp01_Zei = shinkokuDat.KaniAfter2018.details[10].total + shinkokuDat.KaniAfter2018.details[24].total;
                temp01_Zei -= shinkokuDat.KaniAfter2018.details[7].total + shinkokuDat.KaniAfter2018.details[11].total + shinkokuDat.KaniAfter2018.details[21].total + shinkokuDat.KaniAfter2018.details[25].total;

                // For an interim return, the total is recomputed from visible rows only. Row 21 is
                // replaced by temp07_Zei, so a refund that row 21 shows as 0 is still subtracted.
                if (taxInfo.IsChuukanShinkoku == true)
                {
                    temp01_Zei = 0;

                    if (shinkokuDat.KaniAfter2018.details[10].visibleTotal == true)
                    {
                        temp01_Zei = temp01_Zei + shinkokuDat.KaniAfter2018.details[10].total;
                    }

                    if (shinkokuDat.KaniAfter2018.details[24].visibleTotal == true)
                    {
                        temp01_Zei = temp01_Zei + shinkokuDat.KaniAfter2018.details[24].total;
                    }

                    if (shinkokuDat.KaniAfter2018.details[7].visibleTotal == true)
                    {
                        temp01_Zei = temp01_Zei - shinkokuDat.KaniAfter2018.details[7].total;
                    }

                    if (shinkokuDat.KaniAfter2018.details[11].visibleTotal == true)
                    {
                        temp01_Zei = temp01_Zei - shinkokuDat.KaniAfter2018.details[11].total;
                    }

                    temp01_Zei = temp01_Zei - temp07_Zei;

                    if (shinkokuDat.KaniAfter2018.details[25].visibleTotal == true)
                    {
                        temp01_Zei = temp01_Zei - shinkokuDat.KaniAfter2018.details[25].total;
                    }

                    // The interim total never goes below 0. For example, 50,000 due against a
                    // 70,000 refund gives 0.
                    if (temp01_Zei < 0)
                    {
                        temp01_Zei = 0;
                    }
                }
            }
            else
            {
                // For an amended return, the total is simply the two signed differences, so it can
                // be negative.
                temp01_Zei = shinkokuDat.KaniAfter2018.details[14].total + shinkokuDat.KaniAfter2018.details[27].total;
            }

            // Row 29 is made visible in every case, including when the total is 0 or negative.
            shinkokuDat.KaniAfter2018.details[29].total = temp01_Zei;
            shinkokuDat.KaniAfter2018.details[29].SetVisibleTotal();


            // 基準期間の課税売上高
            temp01_Zei = taxInfo.mKijunUrg;
            shinkokuDat.KaniAfter2018.details[17].total = temp01_Zei;
            // Base-period sales are always stored, but shown only when they are not 0.
            if (temp01_Zei != 0)
            {
                shinkokuDat.KaniAfter2018.details[17].SetVisibleTotal();
            }
            else
            {
                shinkokuDat.KaniAfter2018.details[17].SetInvisibleTotal();
            }
        }
    }
}
