/*
 * Computes the row 30 amounts of the Fuhyo5_1 and Fuhyo5_2 business-category schedules with
 * MinashiRateHelper, reading and writing the detail rows of the report object passed in.
 * GetKeisanKubunMeisai returns one rounded amount for a schedule, a rate code and two business
 * categories: the first category's row is converted at its rate and the rest of row 20 at the
 * second category's rate. GetFuhyo5_20 sums the six category rows 21 to 26 per column, writes the
 * result into row 30 of Fuhyo5_2After2023 (columns 0 to 2) or Fuhyo5_1After2023 (columns 3 and 4),
 * then sets cell visibility and the row 30 total. Both read the class's l_bKanben*,
 * l_bKanbenTotal* and l_bHenkanOoi_* fields, and expect rows 4 and 20 to 26 to hold amounts
 * already.
 */
using System;
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2310
{
    /// <summary>
    /// 消費税申告書用データクラス
    /// 
    ///  消費税の申告書用データ作成クラス
    /// </summary>
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        /// <summary>
        /// 課税売り上げにかかる消費税率換算(10,8,3)を求める
        /// （ここに出てくる行番号はすべて申告書行番号に合わせる必要あり）
        /// </summary>
        private Decimal GetKeisanKubunMeisai(SZeiReportBase pShinkoku, SZeiReportBase.ReportTypeAfter2023 nFuhyo, SZeiCondInfo.JigyoKbnValue syu1, SZeiCondInfo.JigyoKbnValue syu2, int zei)
        {
            // nGojoKbn1 is the details row read for the first category (21 to 25) and nGojoKbn2
            // the rate constant passed with it to CalcMinashiRate.
            int nGojoKbn1, nGojoKbn2;                 // 五条数値
            Decimal dTax;               // 計算された税額
            int nColum;
            bool bKeisanMenodoku = false;       // 端数処理をするか

            // zei chooses both the column read from every details row and which l_bKanben* flag
            // applies; codes 0 to 4 use the same number as the column, so zei 3 reads column 3
            // with l_bKanben10.
            switch (zei)
            {
                case 3:     // 10%
                    nColum = 3;
                    bKeisanMenodoku = l_bKanben10;
                    break;
                case 2:     // 8%
                    nColum = 2;
                    bKeisanMenodoku = l_bKanben8;
                    break;
                case 4:     // 8%(軽減)
                    nColum = 4;
                    bKeisanMenodoku = l_bKanben8_Kei;
                    break;
                case 1:     // 5%
                    nColum = 1;
                    bKeisanMenodoku = l_bKanben5;
                    break;
                case 0:     // 3%
                    nColum = 0;
                    bKeisanMenodoku = l_bKanben3;
                    break;
                case 99:    // 合計
                    // The total code uses a column derived from S_SIWAKE.TaxRateLength, and its
                    // flag comes from l_bKanbenTotal5_1 or l_bKanbenTotal5_2 by schedule; for any
                    // other nFuhyo the flag stays false, so the row 4/row 20 step below can still
                    // run.
                    nColum = S_SIWAKE.TaxRateLength + 1;
                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1)
                    {
                        bKeisanMenodoku = l_bKanbenTotal5_1;
                    }

                    if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2)
                    {
                        bKeisanMenodoku = l_bKanbenTotal5_2;
                    }
                    break;
                default:
                    // An unknown rate code returns 0 without reading the report.
                    return 0;
            }

            // syu1 takes categories One to Five only, mapped in order to rows 21 to 25; Six or any
            // other value makes the method return 0.
            switch (syu1)
            {
                /// 第1種事業
                case SZeiCondInfo.JigyoKbnValue.One:
                    nGojoKbn1 = 21;
                    nGojoKbn2 = MinashiRateHelper.MINASI_JIGYOBUNRUI1;
                    break;
                /// 第2種事業
                case SZeiCondInfo.JigyoKbnValue.Two:
                    nGojoKbn1 = 22;
                    nGojoKbn2 = MinashiRateHelper.MINASI_JIGYOBUNRUI2;
                    break;
                /// 第3種事業
                case SZeiCondInfo.JigyoKbnValue.Three:
                    nGojoKbn1 = 23;
                    nGojoKbn2 = MinashiRateHelper.MINASI_JIGYOBUNRUI3;
                    break;
                /// 第4種事業
                case SZeiCondInfo.JigyoKbnValue.Four:
                    nGojoKbn1 = 24;
                    nGojoKbn2 = MinashiRateHelper.MINASI_JIGYOBUNRUI4;
                    break;
                /// 第5種事業
                case SZeiCondInfo.JigyoKbnValue.Five:
                    nGojoKbn1 = 25;
                    nGojoKbn2 = MinashiRateHelper.MINASI_JIGYOBUNRUI5;
                    break;
                default:
                    return 0;
            }

            // syu2 takes Two to Six; One or any other value returns 0, so syu1 and syu2 must both
            // match for a nonzero result.
            int nGensokuRate2 = 0;
            switch (syu2)
            {
                /// 第2種事業
                case SZeiCondInfo.JigyoKbnValue.Two:
                    nGensokuRate2 = MinashiRateHelper.MINASI_JIGYOBUNRUI2;
                    break;
                /// 第3種事業
                case SZeiCondInfo.JigyoKbnValue.Three:
                    nGensokuRate2 = MinashiRateHelper.MINASI_JIGYOBUNRUI3;
                    break;
                /// 第4種事業
                case SZeiCondInfo.JigyoKbnValue.Four:
                    nGensokuRate2 = MinashiRateHelper.MINASI_JIGYOBUNRUI4;
                    break;
                /// 第5種事業
                case SZeiCondInfo.JigyoKbnValue.Five:
                    nGensokuRate2 = MinashiRateHelper.MINASI_JIGYOBUNRUI5;
                    break;
                /// 第6種事業
                case SZeiCondInfo.JigyoKbnValue.Six:
                    nGensokuRate2 = MinashiRateHelper.MINASI_JIGYOBUNRUI6;
                    break;
                default:
                    return 0;
            }

            // The first category's own row is converted at its rate, and the remainder of row 20
            // at the second category's rate. Example: row 20 = 1000, syu1 = One with row 21 = 600,
            // syu2 = Two gives CalcMinashiRate(600, MINASI_JIGYOBUNRUI1) + CalcMinashiRate(400,
            // MINASI_JIGYOBUNRUI2).
            Decimal tmpTax = MinashiRateHelper.CalcMinashiRate(
                pShinkoku.GetPaperAfter2023(nFuhyo).details[nGojoKbn1].GetColumKin(nColum),
                nGojoKbn2);

            // If the first category's row is larger than row 20, the remainder passed here is
            // negative and goes to CalcMinashiRate as is.
            Decimal gensokuTax = MinashiRateHelper.CalcMinashiRate(
                pShinkoku.GetPaperAfter2023(nFuhyo).details[20].GetColumKin(nColum) -
                pShinkoku.GetPaperAfter2023(nFuhyo).details[nGojoKbn1].GetColumKin(nColum),
                nGensokuRate2);

            dTax = tmpTax + gensokuTax;

            // Only with a false flag and a nonzero row 20 is the combined amount passed with row 4
            // and row 20 of the same column to CalcGensokuMinashiRate; otherwise the plain sum is
            // kept.
            if (bKeisanMenodoku == false && pShinkoku.GetPaperAfter2023(nFuhyo).details[20].GetColumKin(nColum) != 0)
            {
                dTax = MinashiRateHelper.CalcGensokuMinashiRate(
                    dTax,
                    pShinkoku.GetPaperAfter2023(nFuhyo).details[4].GetColumKin(nColum),  // 課税期間中における課税標準額に対する消費税額
                    pShinkoku.GetPaperAfter2023(nFuhyo).details[20].GetColumKin(nColum)  // 課税期間中における課税標準額の合計額
                );
            }

            // 計算後の端数処理
            dTax = SetRound(dTax, 2, 0);

            // Unlike the Fuhyo5_2 columns in GetFuhyo5_20, rounding here runs whether or not the
            // row 20 step ran, so a zero row 20 still yields a rounded amount.
            return dTax;
        }

        /// <summary>
        /// 5-2付表の消費税額の計算
        /// </summary>
        private void GetFuhyo5_20(SZeiReportBase shinkokuDat, SZeiReportBase.ReportTypeAfter2023 nFuhyo, bool bKakko2)
        {
            // dTax, zei10 and zei8 collect columns 2, 1 and 0 of Fuhyo5_2; zei10 is reused for
            // column 3 of Fuhyo5_1 and zeiLocalKei for column 4. The two branches test nFuhyo for
            // different values, so at most one runs and zei10 still starts at 0 in the Fuhyo5_1
            // branch; any other nFuhyo leaves the report unchanged.
            Decimal dTax = 0;
            Decimal zei10 = 0;
            Decimal zei8 = 0;
            Decimal zeiLocalKei = 0;

            // nTax holds the rebuilt row 30 totals and, for Fuhyo5_1 column 4, each single
            // category term before it is added.
            Decimal nTax;
            // Columns are handled in the order 2, 1, 0, paired with l_bKanben8, l_bKanben5 and
            // l_bKanben3, the same pairing GetKeisanKubunMeisai uses for zei 2, 1 and 0.
            if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2)
            {
                /// 8. 付表6(5-2)の「消費税額」の合計額  -  付表６(5-2)の３−（８）、４−（１）及び５−（１）欄
                /// 9. 付表６(5-2)の「地方消費税額」の合計額  -  付表６(5-2)の７−（８）、８−（１）及び９−（１）欄
                dTax += MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_2After2023.details[21].kin[2]);
                dTax += MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_2After2023.details[22].kin[2]);
                dTax += MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_2After2023.details[23].kin[2]);
                dTax += MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_2After2023.details[24].kin[2]);
                dTax += MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_2After2023.details[25].kin[2]);
                dTax += MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_2After2023.details[26].kin[2]);

                // Only when row 20 of this column is nonzero is the sum adjusted and rounded; with
                // row 20 at zero the unrounded sum of the six category terms goes straight into
                // row 30.
                if (shinkokuDat.Fuhyo5_2After2023.details[20].kin[2] != 0)
                {
                    // A false flag passes the sum with row 4 and row 20 of the same column to
                    // CalcGensokuMinashiRate; a true flag keeps the plain sum, which is still
                    // rounded.
                    if (l_bKanben8 == false)
                    {
                        dTax = MinashiRateHelper.CalcGensokuMinashiRate(dTax,
                            shinkokuDat.Fuhyo5_2After2023.details[4].kin[2],
                            shinkokuDat.Fuhyo5_2After2023.details[20].kin[2]);

                    }
                    dTax = SetRound(dTax, 2, 0);
                }
                shinkokuDat.Fuhyo5_2After2023.details[30].kin[2] = dTax;

                // A nonzero amount makes the cell visible, but the if/else that follows sets the
                // state again from the column 2 visibility of rows 21 to 26, and that result is
                // what remains.
                if (dTax != 0)
                {
                    shinkokuDat.Fuhyo5_2After2023.details[30].SetVisible(S_SIWAKE.TaxRate.Percent8);
                }

                if (shinkokuDat.Fuhyo5_2After2023.details[21].visible[2] ||
                    shinkokuDat.Fuhyo5_2After2023.details[22].visible[2] ||
                    shinkokuDat.Fuhyo5_2After2023.details[23].visible[2] ||
                    shinkokuDat.Fuhyo5_2After2023.details[24].visible[2] ||
                    shinkokuDat.Fuhyo5_2After2023.details[25].visible[2] ||
                    shinkokuDat.Fuhyo5_2After2023.details[26].visible[2])
                {
                    shinkokuDat.Fuhyo5_2After2023.details[30].SetVisible(S_SIWAKE.TaxRate.Percent8);
                }
                else
                {
                    shinkokuDat.Fuhyo5_2After2023.details[30].SetInvisible(S_SIWAKE.TaxRate.Percent8);
                }

                // Column 1 repeats the same steps with l_bKanben5, writing row 30 column 1 and
                // setting the Percent5 cell.
                zei10 += MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_2After2023.details[21].kin[1]);
                zei10 += MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_2After2023.details[22].kin[1]);
                zei10 += MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_2After2023.details[23].kin[1]);
                zei10 += MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_2After2023.details[24].kin[1]);
                zei10 += MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_2After2023.details[25].kin[1]);
                zei10 += MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_2After2023.details[26].kin[1]);

                if (shinkokuDat.Fuhyo5_2After2023.details[20].kin[1] != 0)
                {
                    if (l_bKanben5 == false)
                    {
                        zei10 = MinashiRateHelper.CalcGensokuMinashiRate(zei10,
                            shinkokuDat.Fuhyo5_2After2023.details[4].kin[1],
                            shinkokuDat.Fuhyo5_2After2023.details[20].kin[1]);
                    }
                    zei10 = SetRound(zei10, 2, 0);
                }
                shinkokuDat.Fuhyo5_2After2023.details[30].kin[1] = zei10;

                if (zei10 != 0)
                {
                    shinkokuDat.Fuhyo5_2After2023.details[30].SetVisible(S_SIWAKE.TaxRate.Percent5);
                }

                if (shinkokuDat.Fuhyo5_2After2023.details[21].visible[1] ||
                    shinkokuDat.Fuhyo5_2After2023.details[22].visible[1] ||
                    shinkokuDat.Fuhyo5_2After2023.details[23].visible[1] ||
                    shinkokuDat.Fuhyo5_2After2023.details[24].visible[1] ||
                    shinkokuDat.Fuhyo5_2After2023.details[25].visible[1] ||
                    shinkokuDat.Fuhyo5_2After2023.details[26].visible[1])
                {
                    shinkokuDat.Fuhyo5_2After2023.details[30].SetVisible(S_SIWAKE.TaxRate.Percent5);
                }
                else
                {
                    shinkokuDat.Fuhyo5_2After2023.details[30].SetInvisible(S_SIWAKE.TaxRate.Percent5);
                }

                // Column 0 repeats them with l_bKanben3, writing row 30 column 0 and setting the
                // Percent3 cell.
                zei8 += MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_2After2023.details[21].kin[0]);
                zei8 += MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_2After2023.details[22].kin[0]);
                zei8 += MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_2After2023.details[23].kin[0]);
                zei8 += MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_2After2023.details[24].kin[0]);
                zei8 += MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_2After2023.details[25].kin[0]);
                zei8 += MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_2After2023.details[26].kin[0]);

                if (shinkokuDat.Fuhyo5_2After2023.details[20].kin[0] != 0)
                {
                    if (l_bKanben3 == false)
                    {
                        zei8 = MinashiRateHelper.CalcGensokuMinashiRate(zei8,
                            shinkokuDat.Fuhyo5_2After2023.details[4].kin[0],
                            shinkokuDat.Fuhyo5_2After2023.details[20].kin[0]);
                    }
                    zei8 = SetRound(zei8, 2, 0);
                }
                shinkokuDat.Fuhyo5_2After2023.details[30].kin[0] = zei8;

                if (zei8 != 0)
                {
                    shinkokuDat.Fuhyo5_2After2023.details[30].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                if (shinkokuDat.Fuhyo5_2After2023.details[21].visible[0] ||
                    shinkokuDat.Fuhyo5_2After2023.details[22].visible[0] ||
                    shinkokuDat.Fuhyo5_2After2023.details[23].visible[0] ||
                    shinkokuDat.Fuhyo5_2After2023.details[24].visible[0] ||
                    shinkokuDat.Fuhyo5_2After2023.details[25].visible[0] ||
                    shinkokuDat.Fuhyo5_2After2023.details[26].visible[0])
                {
                    shinkokuDat.Fuhyo5_2After2023.details[30].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }
                else
                {
                    shinkokuDat.Fuhyo5_2After2023.details[30].SetInvisible(S_SIWAKE.TaxRate.Percent3);
                }

                /// 10. 付表6(5-2)の４欄

                /// 11. 付表6(5-2)の４欄を付表6(5-2)の１６欄に記載します。

                if (shinkokuDat.Fuhyo5_2After2023.details[30].visible[0]
                    || shinkokuDat.Fuhyo5_2After2023.details[30].visible[1]
                    || shinkokuDat.Fuhyo5_2After2023.details[30].visible[2])
                {
                    // When any of the three columns ended up visible, the total starts as
                    // CalTotal5 over row 30 of this schedule.
                    shinkokuDat.Fuhyo5_2After2023.details[30].total =
                        CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, 30);

                    // With a nonzero row 20 total and l_bKanbenTotal5_2 set, the CalTotal5 value
                    // is replaced by the six category conversions of the row totals, with no
                    // CalcGensokuMinashiRate step and no rounding.
                    if (shinkokuDat.Fuhyo5_2After2023.details[20].total != 0 && l_bKanbenTotal5_2 == true)
                    {
                        nTax = 0;

                        nTax += MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_2After2023.details[21].total);
                        nTax += MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_2After2023.details[22].total);
                        nTax += MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_2After2023.details[23].total);
                        nTax += MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_2After2023.details[24].total);
                        nTax += MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_2After2023.details[25].total);
                        nTax += MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_2After2023.details[26].total);

                        shinkokuDat.Fuhyo5_2After2023.details[30].total = nTax;
                    }
                    // SetVisibleTotal is called only inside this branch; when no column is
                    // visible, no visibility call is made for the total.
                    shinkokuDat.Fuhyo5_2After2023.details[30].SetVisibleTotal();
                }

                /// 10. 付表６(5-2)の８、９、16欄  -  簡易計算で無い かつ 売上割合 = 0

                if (l_bKanbenTotal5_2 == false && (l_bHenkanOoi_Kyu == true || bKakko2 == true))
                {
                    // With l_bKanbenTotal5_2 false and l_bHenkanOoi_Kyu or bKakko2 set, the total
                    // is rebuilt from the row totals and overwrites whatever the block above
                    // stored, even when no column was visible.
                    nTax = 0;

                    nTax += MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_2After2023.details[21].total);
                    nTax += MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_2After2023.details[22].total);
                    nTax += MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_2After2023.details[23].total);
                    nTax += MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_2After2023.details[24].total);
                    nTax += MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_2After2023.details[25].total);
                    nTax += MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_2After2023.details[26].total);

                    // A zero row 20 total skips both the row 4/row 20 step and the rounding, so
                    // the plain sum is stored.
                    if (shinkokuDat.Fuhyo5_2After2023.details[20].total != 0)
                    {
                        if (l_bKanbenTotal5_2 == false)
                        {
                            nTax = MinashiRateHelper.CalcGensokuMinashiRate(nTax,
                                shinkokuDat.Fuhyo5_2After2023.details[4].total,
                                shinkokuDat.Fuhyo5_2After2023.details[20].total);
                        }
                        nTax = SetRound(nTax, 2, 0);
                    }
                    // This is the last write to the Fuhyo5_2 total in the call, so it wins over
                    // the CalTotal5 value.
                    shinkokuDat.Fuhyo5_2After2023.details[30].total = nTax;
                }
            }


            // Fuhyo5_1 handles column 3 (Percent10, l_bKanben10) and column 4 (Percent8K,
            // l_bKanben8_Kei). Unlike Fuhyo5_2, a zero row 20 in a column sets row 30 of that
            // column to 0 instead of storing the sum.
            if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1)
            {
                zeiLocalKei = 0;
                // When row 20 column 3 is nonzero, the six terms are summed, passed through
                // CalcGensokuMinashiRate unless l_bKanben10 is set, and always rounded before
                // being stored.
                if (shinkokuDat.Fuhyo5_1After2023.details[20].kin[3] != 0)
                {
                    zei10 += MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_1After2023.details[21].kin[3]);
                    zei10 += MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_1After2023.details[22].kin[3]);
                    zei10 += MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_1After2023.details[23].kin[3]);
                    zei10 += MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_1After2023.details[24].kin[3]);
                    zei10 += MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_1After2023.details[25].kin[3]);
                    zei10 += MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_1After2023.details[26].kin[3]);

                    if (l_bKanben10 == false)
                    {
                        zei10 = MinashiRateHelper.CalcGensokuMinashiRate(zei10,
                            shinkokuDat.Fuhyo5_1After2023.details[4].kin[3],
                            shinkokuDat.Fuhyo5_1After2023.details[20].kin[3]);

                    }
                    zei10 = SetRound(zei10, 2, 0);
                    shinkokuDat.Fuhyo5_1After2023.details[30].kin[3] = zei10;
                }
                else
                {
                    // Row 30 column 3 is set to 0 here, so the nonzero check below leaves
                    // visibility to the row 20 test alone.
                    shinkokuDat.Fuhyo5_1After2023.details[30].kin[3] = 0;
                }

                // A nonzero result makes the cell visible, then the if/else after it sets the
                // final state from row 20's own column 3 visibility, not from rows 21 to 26 as in
                // Fuhyo5_2.
                if (shinkokuDat.Fuhyo5_1After2023.details[30].kin[3] != 0)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[30].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                if (shinkokuDat.Fuhyo5_1After2023.details[20].visible[3])
                {
                    shinkokuDat.Fuhyo5_1After2023.details[30].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                else
                {
                    shinkokuDat.Fuhyo5_1After2023.details[30].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Column 4 follows the same steps as column 3, adding each category term through
                // nTax into zeiLocalKei, with l_bKanben8_Kei deciding the row 4/row 20 step.
                zeiLocalKei = 0;
                if (shinkokuDat.Fuhyo5_1After2023.details[20].kin[4] != 0)
                {
                    nTax = MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_1After2023.details[21].kin[4]);
                    zeiLocalKei += nTax;
                    nTax = MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_1After2023.details[22].kin[4]);
                    zeiLocalKei += nTax;
                    nTax = MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_1After2023.details[23].kin[4]);
                    zeiLocalKei += nTax;
                    nTax = MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_1After2023.details[24].kin[4]);
                    zeiLocalKei += nTax;
                    nTax = MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_1After2023.details[25].kin[4]);
                    zeiLocalKei += nTax;
                    nTax = MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_1After2023.details[26].kin[4]);
                    zeiLocalKei += nTax;
                    if (l_bKanben8_Kei == false)
                    {
                        zeiLocalKei = MinashiRateHelper.CalcGensokuMinashiRate(zeiLocalKei,
                            shinkokuDat.Fuhyo5_1After2023.details[4].kin[4],
                            shinkokuDat.Fuhyo5_1After2023.details[20].kin[4]);
                    }
                    zeiLocalKei = SetRound(zeiLocalKei, 2, 0);
                    shinkokuDat.Fuhyo5_1After2023.details[30].kin[4] = zeiLocalKei;
                }
                else
                {
                    shinkokuDat.Fuhyo5_1After2023.details[30].kin[4] = 0;
                }

                if (shinkokuDat.Fuhyo5_1After2023.details[30].kin[4] != 0)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[30].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // As for column 3, row 20's visibility in column 4 gives the final state of the
                // Percent8K cell.
                if (shinkokuDat.Fuhyo5_1After2023.details[20].visible[4])
                {
                    shinkokuDat.Fuhyo5_1After2023.details[30].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                else
                {
                    shinkokuDat.Fuhyo5_1After2023.details[30].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // The total is computed when visibleKyuZeiRituTotal or either column is visible;
                // CalTotal5 supplies it, and with a nonzero row 20 total and l_bKanbenTotal5_1 set
                // it is replaced by the plain category conversions of the row totals, as for
                // Fuhyo5_2.
                if (shinkokuDat.Fuhyo5_1After2023.details[30].visibleKyuZeiRituTotal || shinkokuDat.Fuhyo5_1After2023.details[30].visible[4] || shinkokuDat.Fuhyo5_1After2023.details[30].visible[3])
                {
                    shinkokuDat.Fuhyo5_1After2023.details[30].total =
                        CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, 30);

                    if (shinkokuDat.Fuhyo5_1After2023.details[20].total != 0 && l_bKanbenTotal5_1 == true)
                    {
                        nTax = 0;

                        nTax += MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_1After2023.details[21].total);
                        nTax += MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_1After2023.details[22].total);
                        nTax += MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_1After2023.details[23].total);
                        nTax += MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_1After2023.details[24].total);
                        nTax += MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_1After2023.details[25].total);
                        nTax += MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_1After2023.details[26].total);

                        shinkokuDat.Fuhyo5_1After2023.details[30].total = nTax;
                    }
                    shinkokuDat.Fuhyo5_1After2023.details[30].SetVisibleTotal();
                }

                // With l_bKanbenTotal5_1 false the total is set from CalTotal5 whatever the
                // visibility, so it is filled even when the block above was skipped.
                if (l_bKanbenTotal5_1 == false)
                {
                    //税額計 
                    //税額計を自動計算にする。
                    shinkokuDat.Fuhyo5_1After2023.details[30].total = CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, 30);
                }

                /// 10. 付表６(5-1)の９、10、17欄  -  簡易計算で無い かつ 売上割合 = 0

                if (l_bKanbenTotal5_1 == false && (l_bHenkanOoi_Sin == true || bKakko2 == true))
                {
                    // When l_bHenkanOoi_Sin or bKakko2 is also set, that CalTotal5 value is
                    // overwritten by the summed category conversions of the row totals, passed
                    // with the row 4 and row 20 totals to CalcGensokuMinashiRate and rounded when
                    // the row 20 total is nonzero, stored plain otherwise.
                    nTax = 0;

                    nTax += MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_1After2023.details[21].total);
                    nTax += MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_1After2023.details[22].total);
                    nTax += MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_1After2023.details[23].total);
                    nTax += MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_1After2023.details[24].total);
                    nTax += MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_1After2023.details[25].total);
                    nTax += MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_1After2023.details[26].total);

                    if (shinkokuDat.Fuhyo5_1After2023.details[20].total != 0)
                    {
                        if (l_bKanbenTotal5_1 == false)
                        {
                            nTax = MinashiRateHelper.CalcGensokuMinashiRate(nTax,
                               shinkokuDat.Fuhyo5_1After2023.details[4].total,
                               shinkokuDat.Fuhyo5_1After2023.details[20].total);
                        }
                        nTax = SetRound(nTax, 2, 0);
                    }
                    // This is the last write to the Fuhyo5_1 total, so it wins over both CalTotal5
                    // results above.
                    shinkokuDat.Fuhyo5_1After2023.details[30].total = nTax;
                }
            }
        }

    }
}
