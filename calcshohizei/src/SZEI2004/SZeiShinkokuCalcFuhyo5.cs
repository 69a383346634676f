/*
 * Computes the multi-business rows of two linked report sections in shinkokuDat. Fuhyo5_1After2018
 * keeps its amounts in kin columns 3 and 4. Fuhyo5_2After2018 keeps its amounts in columns 0 to 2
 * and is computed only when taxInfo.IsKeikaSochi is set. Row 11 receives net sales per column, and
 * rows 12–17 receive each row's percentage share of row 11's total; the first share of at least 75
 * selects an entry of MinashiRateHelper.MinashiRateTable, which feeds row 34. Rows 21–26 are
 * floored at zero and summed into row 20, and each Fuhyo5_2 row total is mirrored into the
 * matching Fuhyo5_1 row's kyuZeiRituTotal, which the Fuhyo5_1 visibility checks read. The method
 * also sets instance fields such as l_bHenkanOoi_Sin, l_nMinashiRate and the l_bKanben flags, then
 * ranks rows 30, 34 and 37–51 and copies the top row into row 54.
 */
using calcshohizei.Common;
using calcshohizei.DataAccess;
namespace calcshohizei.SZEI2004 {
    public partial class SZeiShinkoku : SZeiShinkokuBase {
        /// <summary>
        /// Reads rows 1–4, 12–17 and 21–26 of both sections as already filled, and never writes the
        /// kin amounts of rows 12–17. When bKakko2_5_1 or l_bHenkanOoi_Sin is set (bKakko2_5_2 or
        /// l_bHenkanOoi_Kyu for Fuhyo5_2), the method takes its alternative path: row 20's total
        /// becomes the plain sum of rows 21–26, row 11 is recomputed on its own, and rows 37–51 are
        /// left to SetFuhyo5_22to36. The l_bKakko4Mainasu flags replace row 34's total with a
        /// figure based on row 4's total.
        /// </summary>
        private void CalcFuhyo5_2(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat, bool l_bKakko4Mainasu5_1, bool l_bKakko4Mainasu5_2, bool bKakko2_5_1, bool bKakko2_5_2) {
            // amount1/number2, number3/number4 and people2/people are scratch pairs for Fuhyo5_2
            // columns 2, 1 and 0. In each pair the first value holds sales and the second holds
            // returns before they are netted.
            var amount1 = new decimal();
            var number2 = new decimal();
            var people = new decimal();
            var people2 = new decimal();
            var number3 = new decimal();
            var number4 = new decimal();
            int num = 0;
            // Holds one flag per row 21–26, indexed by row − 21. A flag turns false when that
            // row's total was negative and was clamped to zero. All six flags must stay true for
            // an l_bKanbenTotal flag to become true.
            bool[] array = new bool[6];
            short jigyoKbn = taxInfo.jigyoKbn;
            decimal number5 = new decimal();
            // Holds one flag for each of the 15 pairs drawn from rows 12–17, set when the pair's
            // combined share of row 11's total reaches 75. The flags are passed to every
            // SetFuhyo5_22to36 call.
            bool[] array2 = new bool[15];
            // Indexed by row − 12, so entries 0 to 5 line up with rows 12 to 17.
            int[] minashiRateTable = MinashiRateHelper.MinashiRateTable;
            decimal number6 = new decimal();
            decimal number7 = new decimal();
            // num gates the pair-share step and every SetFuhyo5_22to36 call at 3 or more. It is
            // also compared against 2 when deciding row 34's columns.
            num = GetJigyoCnt(taxInfo, jigyoKbn);
            number6 = new decimal();
            number5 = number6;
            // Row 11 net sales come from one of two sources. The first source is
            // GetSaleAmount1/GetHenkanAmount1, or CalcTokureiForFuhyo's figures when UseUrgTokurei
            // is set. The second is GetSaleAmount2/GetHenkanAmount2 plus GetSyubetuAmount
            // additions. Either way, columns 3 and 4 of Fuhyo5_1 row 11 are written.
            if (!taxInfo.IsUriageTumiage) {
                TokureiOutputKani tokureiOutputKani = new TokureiOutputKani();
                if (taxInfo.UseUrgTokurei) {
                    // Fills tokureiOutputKani by ref. Its tax-exclusive sales and returns are
                    // netted as they are, without the scaling and SetRound steps of the other
                    // path.
                    CalcTokureiForFuhyo.CalcKani(SZeiTokureiCalcParam.TokureiUriage10DaysKani, ref tokureiOutputKani);
                }
                if (taxInfo.UseUrgTokurei) {
                    number5 = tokureiOutputKani.JigyoGoukei.Uriage.Hyoujun10.Zeinuki;
                    number6 = tokureiOutputKani.JigyoGoukei.UriageHenkan.Hyoujun10.Zeinuki;
                    number5 -= number6;
                } else {
                    // Scaling by 100/110 turns 11,000 into 10,000. Sales and returns are each
                    // rounded with SetRound before the subtraction, and the difference is rounded
                    // again.
                    number5 = GetSaleAmount1(taxInfo, 3);
                    number5 = number5 * new decimal(100) / new decimal(110);
                    number6 = GetHenkanAmount1(taxInfo, 3);
                    number6 = number6 * new decimal(100) / new decimal(110);
                    number5 = SetRound(number5, 2, 0);
                    number6 = SetRound(number6, 2, 0);
                    number5 -= number6;
                    number5 = SetRound(number5, 2, 0);
                }
                // Column 3 is the column whose visibility is switched through TaxRate.Percent10
                // below.
                shinkokuDat.Fuhyo5_1After2018.details[11].kin[3] = number5;
                if (taxInfo.UseUrgTokurei) {
                    number5 = tokureiOutputKani.JigyoGoukei.Uriage.Keigen8.Zeinuki;
                    number6 = tokureiOutputKani.JigyoGoukei.UriageHenkan.Keigen8.Zeinuki;
                    number5 -= number6;
                } else {
                    // Same steps for column 4 with 100/108, so 10,800 becomes 10,000.
                    number5 = GetSaleAmount1(taxInfo, 4);
                    number5 = number5 * new decimal(100) / new decimal(108);
                    number6 = GetHenkanAmount1(taxInfo, 4);
                    number6 = number6 * new decimal(100) / new decimal(108);
                    number5 = SetRound(number5, 2, 0);
                    number6 = SetRound(number6, 2, 0);
                    number5 -= number6;
                    number5 = SetRound(number5, 2, 0);
                }
                // Column 4 is the column switched through TaxRate.Percent8K below.
                shinkokuDat.Fuhyo5_1After2018.details[11].kin[4] = number5;
            } else {
                // Only the scaled GetSaleAmount2/GetHenkanAmount2 figures are rounded.
                // GetSyubetuAmount is then added unscaled: with second argument 0 on the sales
                // side and with 4 on the returns side.
                number5 = GetSaleAmount2(taxInfo, 3);
                number5 = number5 * new decimal(100) / new decimal(110);
                number5 = SetRound(number5, 2, 0);
                number5 += GetSyubetuAmount(taxInfo, 0, 3);
                number6 = GetHenkanAmount2(taxInfo, 3);
                number6 = number6 * new decimal(100) / new decimal(110);
                number6 = SetRound(number6, 2, 0);
                number6 += GetSyubetuAmount(taxInfo, 4, 3);
                number5 -= number6;
                number5 = SetRound(number5, 2, 0);
                shinkokuDat.Fuhyo5_1After2018.details[11].kin[3] = number5;
                number5 = GetSaleAmount2(taxInfo, 4);
                number5 = number5 * new decimal(100) / new decimal(108);
                number5 = SetRound(number5, 2, 0);
                number5 += GetSyubetuAmount(taxInfo, 0, 4);
                number6 = GetHenkanAmount2(taxInfo, 4);
                number6 = number6 * new decimal(100) / new decimal(108);
                number6 = SetRound(number6, 2, 0);
                number6 += GetSyubetuAmount(taxInfo, 4, 4);
                number5 -= number6;
                number5 = SetRound(number5, 2, 0);
                shinkokuDat.Fuhyo5_1After2018.details[11].kin[4] = number5;
            }
            // Row 11 shows a column only when at least one of rows 12–17 shows it. Otherwise the
            // column is hidden, even though an amount was just written into it.
            if (shinkokuDat.Fuhyo5_1After2018.details[12].visible[3] || shinkokuDat.Fuhyo5_1After2018.details[13].visible[3] || shinkokuDat.Fuhyo5_1After2018.details[14].visible[3] || shinkokuDat.Fuhyo5_1After2018.details[15].visible[3] || shinkokuDat.Fuhyo5_1After2018.details[16].visible[3] || shinkokuDat.Fuhyo5_1After2018.details[17].visible[3]) {
                shinkokuDat.Fuhyo5_1After2018.details[11].SetVisible(S_SIWAKE.TaxRate.Percent10);
            } else {
                shinkokuDat.Fuhyo5_1After2018.details[11].SetInvisible(S_SIWAKE.TaxRate.Percent10);
            }
            if (shinkokuDat.Fuhyo5_1After2018.details[12].visible[4] || shinkokuDat.Fuhyo5_1After2018.details[13].visible[4] || shinkokuDat.Fuhyo5_1After2018.details[14].visible[4] || shinkokuDat.Fuhyo5_1After2018.details[15].visible[4] || shinkokuDat.Fuhyo5_1After2018.details[16].visible[4] || shinkokuDat.Fuhyo5_1After2018.details[17].visible[4]) {
                shinkokuDat.Fuhyo5_1After2018.details[11].SetVisible(S_SIWAKE.TaxRate.Percent8K);
            } else {
                shinkokuDat.Fuhyo5_1After2018.details[11].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
            }
            // Fuhyo5_2 row 11 is filled the same way for columns 2, 1 and 0, using divisors 108,
            // 105 and 103. For example, 10,300 in column 0 scales to 10,000.
            if (taxInfo.IsKeikaSochi) {
                // Chained assignments reset all six scratch values to zero before either branch
                // fills them.
                number2 = (amount1 = new decimal());
                number4 = (number3 = new decimal());
                people2 = (people = new decimal());
                if (!taxInfo.IsUriageTumiage) {
                    amount1 = GetSaleAmount1(taxInfo, 2);
                    amount1 = amount1 * new decimal(100) / new decimal(108);
                    number2 = GetHenkanAmount1(taxInfo, 2);
                    number2 = number2 * new decimal(100) / new decimal(108);
                    amount1 = SetRound(amount1, 2, 0);
                    number2 = SetRound(number2, 2, 0);
                    amount1 -= number2;
                    amount1 = SetRound(amount1, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[11].kin[2] = amount1;
                    number3 = GetSaleAmount1(taxInfo, 1);
                    number3 = number3 * new decimal(100) / new decimal(105);
                    number4 = GetHenkanAmount1(taxInfo, 1);
                    number4 = number4 * new decimal(100) / new decimal(105);
                    number3 = SetRound(number3, 2, 0);
                    number4 = SetRound(number4, 2, 0);
                    number3 -= number4;
                    number3 = SetRound(number3, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[11].kin[1] = number3;
                    people2 = GetSaleAmount1(taxInfo, 0);
                    people2 = people2 * new decimal(100) / new decimal(103);
                    people = GetHenkanAmount1(taxInfo, 0);
                    people = people * new decimal(100) / new decimal(103);
                    people2 = SetRound(people2, 2, 0);
                    people = SetRound(people, 2, 0);
                    people2 -= people;
                    people2 = SetRound(people2, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[11].kin[0] = people2;
                } else {
                    amount1 = GetSaleAmount2(taxInfo, 2);
                    amount1 = amount1 * new decimal(100) / new decimal(108);
                    amount1 = SetRound(amount1, 2, 0);
                    amount1 += GetSyubetuAmount(taxInfo, 0, 2);
                    number2 = GetHenkanAmount2(taxInfo, 2);
                    number2 = number2 * new decimal(100) / new decimal(108);
                    number2 = SetRound(number2, 2, 0);
                    number2 += GetSyubetuAmount(taxInfo, 4, 2);
                    amount1 -= number2;
                    amount1 = SetRound(amount1, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[11].kin[2] = amount1;
                    number3 = GetSaleAmount2(taxInfo, 1);
                    number3 = number3 * new decimal(100) / new decimal(105);
                    number3 = SetRound(number3, 2, 0);
                    number3 += GetSyubetuAmount(taxInfo, 0, 1);
                    number4 = GetHenkanAmount2(taxInfo, 1);
                    number4 = number4 * new decimal(100) / new decimal(105);
                    number4 = SetRound(number4, 2, 0);
                    number4 += GetSyubetuAmount(taxInfo, 4, 1);
                    number3 -= number4;
                    number3 = SetRound(number3, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[11].kin[1] = number3;
                    people2 = GetSaleAmount2(taxInfo, 0);
                    people2 = people2 * new decimal(100) / new decimal(103);
                    people2 = SetRound(people2, 2, 0);
                    people2 += GetSyubetuAmount(taxInfo, 0, 0);
                    people = GetHenkanAmount2(taxInfo, 0);
                    people = people * new decimal(100) / new decimal(103);
                    people = SetRound(people, 2, 0);
                    people += GetSyubetuAmount(taxInfo, 4, 0);
                    people2 -= people;
                    people2 = SetRound(people2, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[11].kin[0] = people2;
                }
                // Unlike the Fuhyo5_1 checks above, these only turn a column on. A column already
                // shown on row 11 stays shown even when rows 12–17 all hide it.
                if (shinkokuDat.Fuhyo5_2After2018.details[12].visible[2] || shinkokuDat.Fuhyo5_2After2018.details[13].visible[2] || shinkokuDat.Fuhyo5_2After2018.details[14].visible[2] || shinkokuDat.Fuhyo5_2After2018.details[15].visible[2] || shinkokuDat.Fuhyo5_2After2018.details[16].visible[2] || shinkokuDat.Fuhyo5_2After2018.details[17].visible[2]) {
                    shinkokuDat.Fuhyo5_2After2018.details[11].SetVisible(S_SIWAKE.TaxRate.Percent8);
                }
                if (shinkokuDat.Fuhyo5_2After2018.details[12].visible[1] || shinkokuDat.Fuhyo5_2After2018.details[13].visible[1] || shinkokuDat.Fuhyo5_2After2018.details[14].visible[1] || shinkokuDat.Fuhyo5_2After2018.details[15].visible[1] || shinkokuDat.Fuhyo5_2After2018.details[16].visible[1] || shinkokuDat.Fuhyo5_2After2018.details[17].visible[1]) {
                    shinkokuDat.Fuhyo5_2After2018.details[11].SetVisible(S_SIWAKE.TaxRate.Percent5);
                }
                if (shinkokuDat.Fuhyo5_2After2018.details[12].visible[0] || shinkokuDat.Fuhyo5_2After2018.details[13].visible[0] || shinkokuDat.Fuhyo5_2After2018.details[14].visible[0] || shinkokuDat.Fuhyo5_2After2018.details[15].visible[0] || shinkokuDat.Fuhyo5_2After2018.details[16].visible[0] || shinkokuDat.Fuhyo5_2After2018.details[17].visible[0]) {
                    shinkokuDat.Fuhyo5_2After2018.details[11].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }
            }
            // Adds rows 21–26 onto whatever row 20 already holds in columns 3 and 4. Row 20 is
            // zeroed and re-summed further down, once negative row amounts have been clamped.
            for (int i = 21; i <= 26; i++) {
                shinkokuDat.Fuhyo5_1After2018.details[20].kin[3] += shinkokuDat.Fuhyo5_1After2018.details[i].kin[3];
                shinkokuDat.Fuhyo5_1After2018.details[20].kin[4] += shinkokuDat.Fuhyo5_1After2018.details[i].kin[4];
            }
            // For each rate in NewTaxRateList, the inner loop stops at the first row 21–26 that
            // shows that column. num3 only passes 26 when no row does, so row 20 shows a column
            // when any of its parts show it. The rate's int value serves as the visible index.
            foreach (S_SIWAKE.TaxRate taxRate in NewTaxRateList) {
                int num3;
                for (num3 = 21; num3 <= 26; num3++) {
                    if (shinkokuDat.Fuhyo5_1After2018.details[num3].visible[(int)taxRate]) {
                        break;
                    }
                }
                if (num3 <= 26) {
                    shinkokuDat.Fuhyo5_1After2018.details[20].SetVisible(taxRate);
                }
            }
            if (taxInfo.IsKeikaSochi) {
                for (int j = 21; j <= 26; j++) {
                    // Same summing for Fuhyo5_2 columns 2, 1 and 0, again added onto row 20's
                    // existing values.
                    shinkokuDat.Fuhyo5_2After2018.details[20].kin[2] += shinkokuDat.Fuhyo5_2After2018.details[j].kin[2];
                    shinkokuDat.Fuhyo5_2After2018.details[20].kin[1] += shinkokuDat.Fuhyo5_2After2018.details[j].kin[1];
                    shinkokuDat.Fuhyo5_2After2018.details[20].kin[0] += shinkokuDat.Fuhyo5_2After2018.details[j].kin[0];
                }
                // Sets row 20's visibility per OldTaxRateList rate by the same first-match test
                // used for Fuhyo5_1.
                foreach (S_SIWAKE.TaxRate taxRate2 in OldTaxRateList) {
                    int num4;
                    for (num4 = 21; num4 <= 26; num4++) {
                        if (shinkokuDat.Fuhyo5_2After2018.details[num4].visible[(int)taxRate2]) {
                            break;
                        }
                    }
                    if (num4 <= 26) {
                        shinkokuDat.Fuhyo5_2After2018.details[20].SetVisible(taxRate2);
                    }
                }
                // Fuhyo5_2 rows 11–20 get totals when any column shows. Row 20 is skipped in the
                // alternative path (l_bHenkanOoi_Kyu or bKakko2_5_2), because there it is summed
                // from rows 21–26 later.
                for (int k = 11; k <= 20; k++) {
                    if ((!l_bHenkanOoi_Kyu && !bKakko2_5_2) || k != 20) {
                        if (shinkokuDat.Fuhyo5_2After2018.details[k].visible[0] || shinkokuDat.Fuhyo5_2After2018.details[k].visible[1] || shinkokuDat.Fuhyo5_2After2018.details[k].visible[2]) {
                            shinkokuDat.Fuhyo5_2After2018.details[k].total = CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, k);
                            shinkokuDat.Fuhyo5_2After2018.details[k].SetVisibleTotal();
                            // Mirrors the Fuhyo5_2 total and its visibility into the same Fuhyo5_1
                            // row's kyuZeiRituTotal, which the Fuhyo5_1 total loop below tests.
                            shinkokuDat.Fuhyo5_1After2018.details[k].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[k].total;
                            shinkokuDat.Fuhyo5_1After2018.details[k].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[k].visibleTotal;
                        }
                    }
                }
            }
            // All six row flags start true and are cleared per row when that row's total is
            // clamped.
            array[0] = (array[1] = (array[2] = (array[3] = (array[4] = (array[5] = true)))));
            if (taxInfo.IsKeikaSochi) {
                for (int l = 21; l <= 26; l++) {
                    // The total is computed before the columns are floored at zero. It is then
                    // copied into Fuhyo5_1 before it is floored itself, so the Fuhyo5_1 mirror can
                    // hold a negative total while Fuhyo5_2 shows zero.
                    if (shinkokuDat.Fuhyo5_2After2018.details[l].visible[0] || shinkokuDat.Fuhyo5_2After2018.details[l].visible[1] || shinkokuDat.Fuhyo5_2After2018.details[l].visible[2]) {
                        shinkokuDat.Fuhyo5_2After2018.details[l].total = new decimal();
                        shinkokuDat.Fuhyo5_2After2018.details[l].total += CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, l);
                        if (shinkokuDat.Fuhyo5_2After2018.details[l].kin[0] < decimal.Zero) {
                            shinkokuDat.Fuhyo5_2After2018.details[l].kin[0] = new decimal();
                        }
                        if (shinkokuDat.Fuhyo5_2After2018.details[l].kin[1] < decimal.Zero) {
                            shinkokuDat.Fuhyo5_2After2018.details[l].kin[1] = new decimal();
                        }
                        if (shinkokuDat.Fuhyo5_2After2018.details[l].kin[2] < decimal.Zero) {
                            shinkokuDat.Fuhyo5_2After2018.details[l].kin[2] = new decimal();
                        }
                        shinkokuDat.Fuhyo5_1After2018.details[l].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[l].total;
                        shinkokuDat.Fuhyo5_1After2018.details[l].SetVisibleKyuZeiRituTotal();
                        if (shinkokuDat.Fuhyo5_2After2018.details[l].total < decimal.Zero) {
                            shinkokuDat.Fuhyo5_2After2018.details[l].total = new decimal();
                            // Index l − 21 maps row 21 to flag 0 and row 26 to flag 5.
                            array[l - 21] = false;
                        }
                        shinkokuDat.Fuhyo5_2After2018.details[l].SetVisibleTotal();
                    }
                }
            }
            // Kept in the l_bHenkanOoi_Sin field. Together with bKakko2_5_1, it chooses between
            // the normal and alternative calculations for Fuhyo5_1 rows 11, 20 and 37–51 below.
            l_bHenkanOoi_Sin = IsHenkanOoi(taxInfo, shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1);
            // Fuhyo5_1 rows 11–20 get a total when any of their three parts shows: the mirrored
            // kyuZeiRituTotal, column 4 or column 3. Row 20 is skipped in the alternative path.
            for (int m = 11; m <= 20; m++) {
                if ((!l_bHenkanOoi_Sin && !bKakko2_5_1) || m != 20) {
                    if (shinkokuDat.Fuhyo5_1After2018.details[m].visibleKyuZeiRituTotal || shinkokuDat.Fuhyo5_1After2018.details[m].visible[4] || shinkokuDat.Fuhyo5_1After2018.details[m].visible[3]) {
                        shinkokuDat.Fuhyo5_1After2018.details[m].total = CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, m);
                        // Only rows 11–17 are floored at zero, so rows 18–20 may keep a negative
                        // total.
                        if (m >= 11 && m <= 17 && shinkokuDat.Fuhyo5_1After2018.details[m].total < decimal.Zero) {
                            shinkokuDat.Fuhyo5_1After2018.details[m].total = new decimal();
                        }
                        shinkokuDat.Fuhyo5_1After2018.details[m].SetVisibleTotal();
                    }
                }
            }
            // In the alternative path, row 11's total is recomputed and floored even though the
            // loop above already set it.
            if (l_bHenkanOoi_Sin || bKakko2_5_1) {
                shinkokuDat.Fuhyo5_1After2018.details[11].total = CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, 11);
                if (shinkokuDat.Fuhyo5_1After2018.details[11].total < decimal.Zero) {
                    shinkokuDat.Fuhyo5_1After2018.details[11].total = new decimal();
                }
            }
            // Refreshes and mirrors Fuhyo5_2 row 11's total, then recomputes Fuhyo5_1 row 11 only
            // when the block above did not just do so. That recomputation is not floored.
            if (taxInfo.IsKeikaSochi && (l_bHenkanOoi_Kyu || bKakko2_5_2)) {
                shinkokuDat.Fuhyo5_2After2018.details[11].total = CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, 11);
                shinkokuDat.Fuhyo5_1After2018.details[11].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[11].total;
                if (!l_bHenkanOoi_Sin && !bKakko2_5_1) {
                    shinkokuDat.Fuhyo5_1After2018.details[11].total = CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, 11);
                }
            }
            // Each row 12–17 gets its share of row 11's total as a percentage, capped at 100. For
            // example, 800 out of 1,000 gives 80, and 1,200 out of 1,000 is capped to 100. When
            // row 11's total is zero the whole loop is skipped, so no division by zero happens and
            // old rates stay in place.
            number7 = shinkokuDat.Fuhyo5_1After2018.details[11].total;
            if (number7 != decimal.Zero) {
                for (int n = 12; n <= 17; n++) {
                    number5 = shinkokuDat.Fuhyo5_1After2018.details[n].total * new decimal(100);
                    number5 /= number7;
                    if (number5 > new decimal(100)) {
                        number5 = new decimal(100);
                    }
                    // Two negative totals would give a positive quotient, so the share is forced
                    // to zero instead.
                    if (shinkokuDat.Fuhyo5_1After2018.details[n].total < decimal.Zero && number7 < decimal.Zero) {
                        number5 = new decimal();
                    }
                    number5 = SetRound(number5, 2, 3);
                    shinkokuDat.Fuhyo5_1After2018.details[n].rate = number5;
                    // The rate is stored for every row but shown only for rows whose total is
                    // shown.
                    if (shinkokuDat.Fuhyo5_1After2018.details[n].visibleTotal) {
                        shinkokuDat.Fuhyo5_1After2018.details[n].SetVisibleRate();
                    }
                }
            }
            // A zero, negative or hidden row 11 total hides all six rates and zeroes them. This
            // also clears any rate left behind by the skipped division above.
            if (shinkokuDat.Fuhyo5_1After2018.details[11].total <= decimal.Zero || !shinkokuDat.Fuhyo5_1After2018.details[11].visibleTotal) {
                number5 = new decimal();
                for (int num5 = 12; num5 <= 17; num5++) {
                    shinkokuDat.Fuhyo5_1After2018.details[num5].SetInvisibleRate();
                    shinkokuDat.Fuhyo5_1After2018.details[num5].rate = number5;
                }
            }
            // Picks the first of rows 12–17, in row order, whose share is at least 75, and takes
            // its table entry. num6 stays 0 when no row qualifies.
            int num6 = 0;
            for (int num7 = 12; num7 <= 17; num7++) {
                if (shinkokuDat.Fuhyo5_1After2018.details[num7].rate >= new decimal(75)) {
                    num6 = minashiRateTable[num7 - 12];
                    break;
                }
            }
            if (taxInfo.IsKeikaSochi) {
                // Each of l_bKanben3, l_bKanben5 and l_bKanben8 is switched off when rows 1–3 hold
                // zero in its column (0, 1, 2). A flag that is already off stays off.
                if (shinkokuDat.Fuhyo5_2After2018.details[1].kin[0] == decimal.Zero && shinkokuDat.Fuhyo5_2After2018.details[2].kin[0] == decimal.Zero && shinkokuDat.Fuhyo5_2After2018.details[3].kin[0] == decimal.Zero) {
                    l_bKanben3 = false;
                }
                if (shinkokuDat.Fuhyo5_2After2018.details[1].kin[1] == decimal.Zero && shinkokuDat.Fuhyo5_2After2018.details[2].kin[1] == decimal.Zero && shinkokuDat.Fuhyo5_2After2018.details[3].kin[1] == decimal.Zero) {
                    l_bKanben5 = false;
                }
                if (shinkokuDat.Fuhyo5_2After2018.details[1].kin[2] == decimal.Zero && shinkokuDat.Fuhyo5_2After2018.details[2].kin[2] == decimal.Zero && shinkokuDat.Fuhyo5_2After2018.details[3].kin[2] == decimal.Zero) {
                    l_bKanben8 = false;
                }
                // Can become true only under IsKanben, with a zero row 2 total and at least one
                // column flag off. Even then, it becomes true only if no Fuhyo5_2 row 21–26 total
                // was clamped.
                l_bKanbenTotal5_2 = false;
                if (taxInfo.IsKanben && shinkokuDat.Fuhyo5_2After2018.details[2].total == decimal.Zero && (!l_bKanben3 || !l_bKanben5 || !l_bKanben8)) {
                    l_bKanbenTotal5_2 = (array[0] && array[1] && array[2] && array[3] && array[4] && array[5]);
                }
                // All-zero totals on rows 1–3 override the test above and keep the flag off.
                if (shinkokuDat.Fuhyo5_2After2018.details[1].total == decimal.Zero && shinkokuDat.Fuhyo5_2After2018.details[2].total == decimal.Zero && shinkokuDat.Fuhyo5_2After2018.details[3].total == decimal.Zero) {
                    l_bKanbenTotal5_2 = false;
                }
                // Builds Fuhyo5_2 row 30 through GetFuhyo5_20, then mirrors its total and
                // visibility into Fuhyo5_1 row 30.
                GetFuhyo5_20(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, bKakko2_5_2);
                shinkokuDat.Fuhyo5_1After2018.details[30].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[30].total;
                shinkokuDat.Fuhyo5_1After2018.details[30].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[30].visibleTotal;
                int num8;
                // Repeats the search over the same rates and also sets num6. When no row
                // qualifies, num8 ends at 18, which the num8 <= 17 test detects.
                for (num8 = 12; num8 <= 17; num8++) {
                    if (shinkokuDat.Fuhyo5_1After2018.details[num8].rate >= new decimal(75)) {
                        num6 = minashiRateTable[num8 - 12];
                        break;
                    }
                }
                if (num8 <= 17) {
                    // Row 34 takes CalcMinashiRate of row 4's amount for each column using the
                    // selected entry. Column 0 passes num6, which holds the same entry set by the
                    // loop just above.
                    l_nMinashiRate = minashiRateTable[num8 - 12];
                    amount1 = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_2After2018.details[4].kin[2], minashiRateTable[num8 - 12]);
                    shinkokuDat.Fuhyo5_2After2018.details[34].kin[2] = amount1;
                    // The column is shown when row 11 shows it, or when row 2 holds a positive
                    // amount in it. Otherwise it is hidden, although its amount was still written.
                    if (shinkokuDat.Fuhyo5_2After2018.details[11].visible[2] || (!shinkokuDat.Fuhyo5_2After2018.details[11].visible[2] && shinkokuDat.Fuhyo5_2After2018.details[2].kin[2] > decimal.Zero)) {
                        shinkokuDat.Fuhyo5_2After2018.details[34].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    } else {
                        shinkokuDat.Fuhyo5_2After2018.details[34].SetInvisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    number2 = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_2After2018.details[4].kin[1], minashiRateTable[num8 - 12]);
                    shinkokuDat.Fuhyo5_2After2018.details[34].kin[1] = number2;
                    if (shinkokuDat.Fuhyo5_2After2018.details[11].visible[1] || (!shinkokuDat.Fuhyo5_2After2018.details[11].visible[1] && shinkokuDat.Fuhyo5_2After2018.details[2].kin[1] > decimal.Zero)) {
                        shinkokuDat.Fuhyo5_2After2018.details[34].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    } else {
                        shinkokuDat.Fuhyo5_2After2018.details[34].SetInvisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    people2 = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_2After2018.details[4].kin[0], num6);
                    shinkokuDat.Fuhyo5_2After2018.details[34].kin[0] = people2;
                    if (shinkokuDat.Fuhyo5_2After2018.details[11].visible[0] || (!shinkokuDat.Fuhyo5_2After2018.details[11].visible[0] && shinkokuDat.Fuhyo5_2After2018.details[2].kin[0] > decimal.Zero)) {
                        shinkokuDat.Fuhyo5_2After2018.details[34].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    } else {
                        shinkokuDat.Fuhyo5_2After2018.details[34].SetInvisible(S_SIWAKE.TaxRate.Percent3);
                    }
                    // The total is computed only when some column of row 34 shows. Under
                    // l_bKakko4Mainasu5_2 it is then replaced by CalcMinashiRate applied to row
                    // 4's total.
                    if (shinkokuDat.Fuhyo5_2After2018.details[34].visible[0] || shinkokuDat.Fuhyo5_2After2018.details[34].visible[1] || shinkokuDat.Fuhyo5_2After2018.details[34].visible[2]) {
                        shinkokuDat.Fuhyo5_2After2018.details[34].total = CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, 34);
                        shinkokuDat.Fuhyo5_2After2018.details[34].SetVisibleTotal();
                    }
                    if (l_bKakko4Mainasu5_2) {
                        amount1 = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_2After2018.details[4].total, minashiRateTable[num8 - 12]);
                        shinkokuDat.Fuhyo5_2After2018.details[34].total = amount1;
                        shinkokuDat.Fuhyo5_2After2018.details[34].SetVisibleTotal();
                    }
                }
            }
            // Clears the pair flags. They are set only by the block below, so with num under 3 all
            // fifteen flags reach SetFuhyo5_22to36 as false.
            for (int num9 = 0; num9 < 15; num9++) {
                array2[num9] = false;
            }
            // Tests every pair of shown rows, with the first row in 12–16 and the second after it.
            // The pair's combined total, as a share of row 11's total, is compared with 75. The
            // zero check stops the loop before any division by zero.
            if (num >= 3) {
                for (int num10 = 12; num10 < 17; num10++) {
                    if (shinkokuDat.Fuhyo5_1After2018.details[11].total == decimal.Zero) {
                        break;
                    }
                    if (shinkokuDat.Fuhyo5_1After2018.details[num10].visibleTotal) {
                        for (int num11 = num10 + 1; num11 <= 17; num11++) {
                            if (shinkokuDat.Fuhyo5_1After2018.details[num11].visibleTotal) {
                                number5 = shinkokuDat.Fuhyo5_1After2018.details[num10].total + shinkokuDat.Fuhyo5_1After2018.details[num11].total;
                                number5 *= new decimal(100);
                                number5 /= shinkokuDat.Fuhyo5_1After2018.details[11].total;
                                if (number5 >= new decimal(75)) {
                                    // The offsets number the pairs consecutively. (12,13)…(12,17)
                                    // map to 0–4, (13,14)…(13,17) to 5–8, (14,15)…(14,17) to 9–11,
                                    // (15,16) and (15,17) to 12–13, and (16,17) to 14. Example:
                                    // rows 13 and 15 give 15 − 9 = 6.
                                    if (num10 == 12) {
                                        array2[num11 - 13] = true;
                                    }
                                    if (num10 == 13) {
                                        array2[num11 - 9] = true;
                                    }
                                    if (num10 == 14) {
                                        array2[num11 - 6] = true;
                                    }
                                    if (num10 == 15) {
                                        array2[num11 - 4] = true;
                                    }
                                    if (num10 == 16) {
                                        array2[num11 - 3] = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Passes the pair flags to SetFuhyo5_22to36 for Fuhyo5_2 with both trailing arguments
            // false.
            if (num >= 3) {
                SetFuhyo5_22to36(taxInfo, shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, array2, false, false);
            }
            if (taxInfo.IsKeikaSochi) {
                if (!l_bHenkanOoi_Kyu && !bKakko2_5_2) {
                    // On the normal path, Fuhyo5_2 rows 37–51 get a total only when a column
                    // shows. A row with no visible column gets zero and a hidden total.
                    for (int num12 = 37; num12 <= 51; num12++) {
                        if (!shinkokuDat.Fuhyo5_2After2018.details[num12].visible[0] && !shinkokuDat.Fuhyo5_2After2018.details[num12].visible[1] && !shinkokuDat.Fuhyo5_2After2018.details[num12].visible[2]) {
                            shinkokuDat.Fuhyo5_2After2018.details[num12].total = new decimal();
                            shinkokuDat.Fuhyo5_2After2018.details[num12].SetInvisibleTotal();
                        } else {
                            shinkokuDat.Fuhyo5_2After2018.details[num12].total = CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, num12);
                            shinkokuDat.Fuhyo5_2After2018.details[num12].SetVisibleTotal();
                        }
                    }
                }
                // On the alternative path, these rows go to SetFuhyo5_22to36 with true, and only
                // when row 11's total is shown.
                if ((l_bHenkanOoi_Kyu || bKakko2_5_2) && shinkokuDat.Fuhyo5_2After2018.details[11].visibleTotal) {
                    SetFuhyo5_22to36(taxInfo, shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, array2, true, bKakko2_5_2);
                }
            }
            // Mirrors each Fuhyo5_2 row total into Fuhyo5_1 up to the l_DataMax[8, 0] bound. Rows
            // 21–26 are skipped, so the values copied there before clamping are kept.
            for (int num13 = 0; num13 < l_DataMax[8, 0]; num13++) {
                if (num13 < 21 || num13 > 26) {
                    shinkokuDat.Fuhyo5_1After2018.details[num13].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[num13].total;
                    shinkokuDat.Fuhyo5_1After2018.details[num13].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[num13].visibleTotal;
                }
            }
            // Without IsKeikaSochi, every mirrored value is zeroed and hidden, so Fuhyo5_1 carries
            // no kyuZeiRituTotal from this point.
            if (!taxInfo.IsKeikaSochi) {
                for (int num14 = 0; num14 < l_DataMax[8, 0]; num14++) {
                    shinkokuDat.Fuhyo5_1After2018.details[num14].kyuZeiRituTotal = new decimal();
                    shinkokuDat.Fuhyo5_1After2018.details[num14].SetInvisibleKyuZeiRituTotal();
                }
            }
            // The flags restart at true and from here track clamping of Fuhyo5_1 rows 21–26, which
            // l_bKanbenTotal5_1 needs below.
            array[0] = (array[1] = (array[2] = (array[3] = (array[4] = (array[5] = true)))));
            for (int num15 = 21; num15 <= 26; num15++) {
                // As in Fuhyo5_2, the total is computed from unclamped parts. The mirror, both
                // columns and the total are then floored at zero, and a negative total clears that
                // row's flag.
                if (shinkokuDat.Fuhyo5_1After2018.details[num15].visibleKyuZeiRituTotal || shinkokuDat.Fuhyo5_1After2018.details[num15].visible[4] || shinkokuDat.Fuhyo5_1After2018.details[num15].visible[3]) {
                    shinkokuDat.Fuhyo5_1After2018.details[num15].total = new decimal();
                    shinkokuDat.Fuhyo5_1After2018.details[num15].total += CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, num15);
                    if (shinkokuDat.Fuhyo5_1After2018.details[num15].kyuZeiRituTotal < decimal.Zero) {
                        shinkokuDat.Fuhyo5_1After2018.details[num15].kyuZeiRituTotal = new decimal();
                    }
                    if (shinkokuDat.Fuhyo5_1After2018.details[num15].kin[4] < decimal.Zero) {
                        shinkokuDat.Fuhyo5_1After2018.details[num15].kin[4] = new decimal();
                    }
                    if (shinkokuDat.Fuhyo5_1After2018.details[num15].kin[3] < decimal.Zero) {
                        shinkokuDat.Fuhyo5_1After2018.details[num15].kin[3] = new decimal();
                    }
                    if (shinkokuDat.Fuhyo5_1After2018.details[num15].total < decimal.Zero) {
                        shinkokuDat.Fuhyo5_1After2018.details[num15].total = new decimal();
                        array[num15 - 21] = false;
                    }
                    shinkokuDat.Fuhyo5_1After2018.details[num15].SetVisibleTotal();
                }
            }
            // Row 20 is zeroed and rebuilt from the floored rows 21–26, replacing the unclamped
            // sum added near the start. The floor is repeated here because rows with no visible
            // part skipped the loop above.
            shinkokuDat.Fuhyo5_1After2018.details[20].kin[3] = new decimal();
            shinkokuDat.Fuhyo5_1After2018.details[20].kin[4] = new decimal();
            for (int num16 = 21; num16 <= 26; num16++) {
                if (shinkokuDat.Fuhyo5_1After2018.details[num16].kin[3] < decimal.Zero) {
                    shinkokuDat.Fuhyo5_1After2018.details[num16].kin[3] = new decimal();
                }
                if (shinkokuDat.Fuhyo5_1After2018.details[num16].kin[4] < decimal.Zero) {
                    shinkokuDat.Fuhyo5_1After2018.details[num16].kin[4] = new decimal();
                }
                shinkokuDat.Fuhyo5_1After2018.details[20].kin[3] += shinkokuDat.Fuhyo5_1After2018.details[num16].kin[3];
                shinkokuDat.Fuhyo5_1After2018.details[20].kin[4] += shinkokuDat.Fuhyo5_1After2018.details[num16].kin[4];
            }
            // Rebuilds Fuhyo5_1 row 30 from the new row 20, then runs the SetFuhyo5_22to36 pass
            // with both trailing arguments false.
            GetFuhyo5_20(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, bKakko2_5_1);
            if (num >= 3) {
                SetFuhyo5_22to36(taxInfo, shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, array2, false, false);
            }
            if (taxInfo.IsKeikaSochi) {
                // Zeroes Fuhyo5_2 row 20 and rebuilds it from the floored rows 21–26 in the same
                // way, followed by a fresh row 30, its mirror and both SetFuhyo5_22to36 passes.
                shinkokuDat.Fuhyo5_2After2018.details[20].kin[2] = new decimal();
                shinkokuDat.Fuhyo5_2After2018.details[20].kin[1] = new decimal();
                shinkokuDat.Fuhyo5_2After2018.details[20].kin[0] = new decimal();
                for (int num17 = 21; num17 <= 26; num17++) {
                    if (shinkokuDat.Fuhyo5_2After2018.details[num17].kin[2] < decimal.Zero) {
                        shinkokuDat.Fuhyo5_2After2018.details[num17].kin[2] = new decimal();
                    }
                    if (shinkokuDat.Fuhyo5_2After2018.details[num17].kin[1] < decimal.Zero) {
                        shinkokuDat.Fuhyo5_2After2018.details[num17].kin[1] = new decimal();
                    }
                    if (shinkokuDat.Fuhyo5_2After2018.details[num17].kin[0] < decimal.Zero) {
                        shinkokuDat.Fuhyo5_2After2018.details[num17].kin[0] = new decimal();
                    }
                    shinkokuDat.Fuhyo5_2After2018.details[20].kin[2] += shinkokuDat.Fuhyo5_2After2018.details[num17].kin[2];
                    shinkokuDat.Fuhyo5_2After2018.details[20].kin[1] += shinkokuDat.Fuhyo5_2After2018.details[num17].kin[1];
                    shinkokuDat.Fuhyo5_2After2018.details[20].kin[0] += shinkokuDat.Fuhyo5_2After2018.details[num17].kin[0];
                }
                GetFuhyo5_20(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, bKakko2_5_2);
                shinkokuDat.Fuhyo5_1After2018.details[30].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[30].total;
                shinkokuDat.Fuhyo5_1After2018.details[30].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[30].visibleTotal;
                if (num >= 3) {
                    SetFuhyo5_22to36(taxInfo, shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, array2, false, false);
                    SetFuhyo5_22to36(taxInfo, shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, array2, true, bKakko2_5_2);
                }
                // On the alternative path, row 20's total is the plain sum of the six floored row
                // totals. Otherwise CalTotal5 computes it.
                if (l_bHenkanOoi_Kyu || bKakko2_5_2) {
                    shinkokuDat.Fuhyo5_2After2018.details[20].total = shinkokuDat.Fuhyo5_2After2018.details[21].total + shinkokuDat.Fuhyo5_2After2018.details[22].total + shinkokuDat.Fuhyo5_2After2018.details[23].total + shinkokuDat.Fuhyo5_2After2018.details[24].total + shinkokuDat.Fuhyo5_2After2018.details[25].total + shinkokuDat.Fuhyo5_2After2018.details[26].total;
                } else {
                    shinkokuDat.Fuhyo5_2After2018.details[20].total = CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, 20);
                }
                shinkokuDat.Fuhyo5_2After2018.details[20].SetVisibleTotal();
                shinkokuDat.Fuhyo5_1After2018.details[20].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[20].total;
                shinkokuDat.Fuhyo5_1After2018.details[20].SetVisibleKyuZeiRituTotal();
            }
            // This Fuhyo5_1 row 20 total is provisional and is recomputed below with the same
            // choice of method.
            shinkokuDat.Fuhyo5_1After2018.details[20].total = CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, 20);
            shinkokuDat.Fuhyo5_1After2018.details[20].SetVisibleTotal();
            // Runs whether or not IsKeikaSochi is set. It comes after the clearing above, so row
            // 30's mirror is taken from Fuhyo5_2 in both cases.
            GetFuhyo5_20(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, bKakko2_5_2);
            shinkokuDat.Fuhyo5_1After2018.details[30].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[30].total;
            shinkokuDat.Fuhyo5_1After2018.details[30].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[30].visibleTotal;
            if (num >= 3) {
                SetFuhyo5_22to36(taxInfo, shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, array2, true, bKakko2_5_2);
            }
            // The column 4 and column 3 flags come from CheckKanben and are switched off when rows
            // 1–3 hold zero in that column.
            l_bKanben8_Kei = CheckKanben(taxInfo, S_SIWAKE.TaxRate.Percent8K);
            l_bKanben10 = CheckKanben(taxInfo, S_SIWAKE.TaxRate.Percent10);
            if (shinkokuDat.Fuhyo5_1After2018.details[1].kin[4] == decimal.Zero && shinkokuDat.Fuhyo5_1After2018.details[2].kin[4] == decimal.Zero && shinkokuDat.Fuhyo5_1After2018.details[3].kin[4] == decimal.Zero) {
                l_bKanben8_Kei = false;
            }
            if (shinkokuDat.Fuhyo5_1After2018.details[1].kin[3] == decimal.Zero && shinkokuDat.Fuhyo5_1After2018.details[2].kin[3] == decimal.Zero && shinkokuDat.Fuhyo5_1After2018.details[3].kin[3] == decimal.Zero) {
                l_bKanben10 = false;
            }
            // Becomes true only under IsKanben with a zero row 2 total. It also needs some column
            // shown on row 11 to have its flag off, with Fuhyo5_2 columns counting only under
            // IsKeikaSochi, and no Fuhyo5_1 row 21–26 total clamped.
            l_bKanbenTotal5_1 = false;
            if (taxInfo.IsKanben && shinkokuDat.Fuhyo5_1After2018.details[2].total == decimal.Zero) {
                if ((taxInfo.IsKeikaSochi && ((shinkokuDat.Fuhyo5_2After2018.details[11].visible[0] && !l_bKanben3) || (shinkokuDat.Fuhyo5_2After2018.details[11].visible[1] && !l_bKanben5) || (shinkokuDat.Fuhyo5_2After2018.details[11].visible[2] && !l_bKanben8))) || (shinkokuDat.Fuhyo5_1After2018.details[11].visible[4] && !l_bKanben8_Kei) || (shinkokuDat.Fuhyo5_1After2018.details[11].visible[3] && !l_bKanben10)) {
                    l_bKanbenTotal5_1 = (array[0] && array[1] && array[2] && array[3] && array[4] && array[5]);
                }
                // When row 11 shows only the mirrored total and neither of its own columns, both
                // column flags are cleared and the overall flag copies the Fuhyo5_2 result.
                if (shinkokuDat.Fuhyo5_1After2018.details[11].visibleKyuZeiRituTotal && !shinkokuDat.Fuhyo5_1After2018.details[11].visible[4] && !shinkokuDat.Fuhyo5_1After2018.details[11].visible[3]) {
                    l_bKanben8_Kei = false;
                    l_bKanben10 = false;
                    l_bKanbenTotal5_1 = l_bKanbenTotal5_2;
                }
            }
            // All-zero totals on rows 1–3 keep the flag off regardless of the tests above.
            if (shinkokuDat.Fuhyo5_1After2018.details[1].total == decimal.Zero && shinkokuDat.Fuhyo5_1After2018.details[2].total == decimal.Zero && shinkokuDat.Fuhyo5_1After2018.details[3].total == decimal.Zero) {
                l_bKanbenTotal5_1 = false;
            }
            // Final row 20 total, computed by the same two methods as for Fuhyo5_2.
            if (l_bHenkanOoi_Sin || bKakko2_5_1) {
                shinkokuDat.Fuhyo5_1After2018.details[20].total = shinkokuDat.Fuhyo5_1After2018.details[21].total + shinkokuDat.Fuhyo5_1After2018.details[22].total + shinkokuDat.Fuhyo5_1After2018.details[23].total + shinkokuDat.Fuhyo5_1After2018.details[24].total + shinkokuDat.Fuhyo5_1After2018.details[25].total + shinkokuDat.Fuhyo5_1After2018.details[26].total;
            } else {
                shinkokuDat.Fuhyo5_1After2018.details[20].total = CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, 20);
            }
            shinkokuDat.Fuhyo5_1After2018.details[20].SetVisibleTotal();
            // Row 30 is rebuilt both before and after this SetFuhyo5_22to36 pass.
            GetFuhyo5_20(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, bKakko2_5_1);
            if (num >= 3) {
                SetFuhyo5_22to36(taxInfo, shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, array2, true, bKakko2_5_1);
            }
            GetFuhyo5_20(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, bKakko2_5_1);
            int num18;
            // Same first-qualifying-row search, counted 0–5 from row 12. num18 reaches 6 only when
            // no row qualifies.
            for (num18 = 0; num18 < 6; num18++) {
                if (shinkokuDat.Fuhyo5_1After2018.details[12 + num18].rate >= new decimal(75)) {
                    break;
                }
            }
            if (num18 < 6) {
                l_nMinashiRate = minashiRateTable[num18];
                number5 = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_1After2018.details[4].kin[3], minashiRateTable[num18]);
                // Column 3 of row 34 is filled and shown in two cases. The first is when row 11
                // shows the column, or the CalcMinashiRate result is nonzero and some row 12–17
                // shows it. The second applies when num is at least 2, none of rows 11–17 shows
                // the column, and row 2 holds a nonzero amount there. Otherwise row 34's column 3
                // keeps its earlier value and visibility.
                if (shinkokuDat.Fuhyo5_1After2018.details[11].visible[3] || (!shinkokuDat.Fuhyo5_1After2018.details[11].visible[3] && number5 != decimal.Zero && (shinkokuDat.Fuhyo5_1After2018.details[11].visible[3] || shinkokuDat.Fuhyo5_1After2018.details[12].visible[3] || shinkokuDat.Fuhyo5_1After2018.details[13].visible[3] || shinkokuDat.Fuhyo5_1After2018.details[14].visible[3] || shinkokuDat.Fuhyo5_1After2018.details[15].visible[3] || shinkokuDat.Fuhyo5_1After2018.details[16].visible[3] || shinkokuDat.Fuhyo5_1After2018.details[17].visible[3]))) {
                    shinkokuDat.Fuhyo5_1After2018.details[34].kin[3] = number5;
                    shinkokuDat.Fuhyo5_1After2018.details[34].SetVisible(S_SIWAKE.TaxRate.Percent10);
                } else if (num >= 2 && !shinkokuDat.Fuhyo5_1After2018.details[11].visible[3] && !shinkokuDat.Fuhyo5_1After2018.details[12].visible[3] && !shinkokuDat.Fuhyo5_1After2018.details[13].visible[3] && !shinkokuDat.Fuhyo5_1After2018.details[14].visible[3] && !shinkokuDat.Fuhyo5_1After2018.details[15].visible[3] && !shinkokuDat.Fuhyo5_1After2018.details[16].visible[3] && !shinkokuDat.Fuhyo5_1After2018.details[17].visible[3] && shinkokuDat.Fuhyo5_1After2018.details[2].kin[3] != decimal.Zero) {
                    shinkokuDat.Fuhyo5_1After2018.details[34].kin[3] = number5;
                    shinkokuDat.Fuhyo5_1After2018.details[34].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
            } else {
                // With no qualifying row, the column is zeroed and hidden.
                shinkokuDat.Fuhyo5_1After2018.details[34].kin[3] = new decimal();
                shinkokuDat.Fuhyo5_1After2018.details[34].SetInvisible(S_SIWAKE.TaxRate.Percent10);
            }
            if (num18 < 6) {
                number5 = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_1After2018.details[4].kin[4], minashiRateTable[num18]);
                // Column 4 uses the same two tests, written as separate ifs. When both hold, the
                // same value is written twice.
                if (shinkokuDat.Fuhyo5_1After2018.details[11].visible[4] || (!shinkokuDat.Fuhyo5_1After2018.details[11].visible[4] && number5 != decimal.Zero && (shinkokuDat.Fuhyo5_1After2018.details[11].visible[4] || shinkokuDat.Fuhyo5_1After2018.details[12].visible[4] || shinkokuDat.Fuhyo5_1After2018.details[13].visible[4] || shinkokuDat.Fuhyo5_1After2018.details[14].visible[4] || shinkokuDat.Fuhyo5_1After2018.details[15].visible[4] || shinkokuDat.Fuhyo5_1After2018.details[16].visible[4] || shinkokuDat.Fuhyo5_1After2018.details[17].visible[4]))) {
                    shinkokuDat.Fuhyo5_1After2018.details[34].kin[4] = number5;
                    shinkokuDat.Fuhyo5_1After2018.details[34].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                if (num >= 2 && !shinkokuDat.Fuhyo5_1After2018.details[11].visible[4] && !shinkokuDat.Fuhyo5_1After2018.details[12].visible[4] && !shinkokuDat.Fuhyo5_1After2018.details[13].visible[4] && !shinkokuDat.Fuhyo5_1After2018.details[14].visible[4] && !shinkokuDat.Fuhyo5_1After2018.details[15].visible[4] && !shinkokuDat.Fuhyo5_1After2018.details[16].visible[4] && !shinkokuDat.Fuhyo5_1After2018.details[17].visible[4] && shinkokuDat.Fuhyo5_1After2018.details[2].kin[4] != decimal.Zero) {
                    shinkokuDat.Fuhyo5_1After2018.details[34].kin[4] = number5;
                    shinkokuDat.Fuhyo5_1After2018.details[34].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
            } else {
                shinkokuDat.Fuhyo5_1After2018.details[34].kin[4] = new decimal();
                shinkokuDat.Fuhyo5_1After2018.details[34].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
            }
            // Row 34's total is the sum of its visible parts: mirrored total, column 4 and column
            // 3. For example, 0 + 200 + 500 gives 700. It is set only when at least one part
            // shows.
            if (num18 < 6) {
                number7 = new decimal();
                if (shinkokuDat.Fuhyo5_1After2018.details[34].visibleKyuZeiRituTotal) {
                    number7 += shinkokuDat.Fuhyo5_1After2018.details[34].kyuZeiRituTotal;
                }
                if (shinkokuDat.Fuhyo5_1After2018.details[34].visible[4]) {
                    number7 += shinkokuDat.Fuhyo5_1After2018.details[34].kin[4];
                }
                if (shinkokuDat.Fuhyo5_1After2018.details[34].visible[3]) {
                    number7 += shinkokuDat.Fuhyo5_1After2018.details[34].kin[3];
                }
                if (shinkokuDat.Fuhyo5_1After2018.details[34].visibleKyuZeiRituTotal || shinkokuDat.Fuhyo5_1After2018.details[34].visible[4] || shinkokuDat.Fuhyo5_1After2018.details[34].visible[3]) {
                    shinkokuDat.Fuhyo5_1After2018.details[34].total = number7;
                    shinkokuDat.Fuhyo5_1After2018.details[34].SetVisibleTotal();
                }
                // Under l_bKakko4Mainasu5_1, the total is replaced by CalcMinashiRate of row 4's
                // total with num6, the entry found by the earlier searches over the same rates.
                if (l_bKakko4Mainasu5_1) {
                    amount1 = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_1After2018.details[4].total, num6);
                    shinkokuDat.Fuhyo5_1After2018.details[34].total = amount1;
                    shinkokuDat.Fuhyo5_1After2018.details[34].SetVisibleTotal();
                }
            }
            if (num >= 3) {
                SetFuhyo5_22to36(taxInfo, shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, array2, false, false);
                SetFuhyo5_22to36(taxInfo, shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, array2, true, bKakko2_5_1);
            }
            // Unless the alternative path or l_bKanbenTotal5_1 applies, each of rows 37–51 gets
            // the same visible-part sum as row 34. The total is hidden first and shown again only
            // if a part shows, but it is stored either way.
            if (!l_bHenkanOoi_Sin && !bKakko2_5_1 && !l_bKanbenTotal5_1) {
                for (int num19 = 37; num19 <= 51; num19++) {
                    number7 = new decimal();
                    shinkokuDat.Fuhyo5_1After2018.details[num19].SetInvisibleTotal();
                    if (shinkokuDat.Fuhyo5_1After2018.details[num19].visibleKyuZeiRituTotal) {
                        number7 += shinkokuDat.Fuhyo5_1After2018.details[num19].kyuZeiRituTotal;
                        shinkokuDat.Fuhyo5_1After2018.details[num19].SetVisibleTotal();
                    }
                    if (shinkokuDat.Fuhyo5_1After2018.details[num19].visible[4]) {
                        number7 += shinkokuDat.Fuhyo5_1After2018.details[num19].kin[4];
                        shinkokuDat.Fuhyo5_1After2018.details[num19].SetVisibleTotal();
                    }
                    if (shinkokuDat.Fuhyo5_1After2018.details[num19].visible[3]) {
                        number7 += shinkokuDat.Fuhyo5_1After2018.details[num19].kin[3];
                        shinkokuDat.Fuhyo5_1After2018.details[num19].SetVisibleTotal();
                    }
                    shinkokuDat.Fuhyo5_1After2018.details[num19].total = number7;
                }
            }
            // The alternative path fills rows 37–51 through SetFuhyo5_22to36 instead, and only
            // when row 11's total is shown.
            if ((l_bHenkanOoi_Sin || bKakko2_5_1) && shinkokuDat.Fuhyo5_1After2018.details[11].visibleTotal) {
                SetFuhyo5_22to36(taxInfo, shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, array2, true, bKakko2_5_1);
            }
            int num20 = 0;
            // Elements are filled field by field without being constructed, so Sort_Tag is a value
            // type and every field starts at its default.
            Sort_Tag[] array3 = new Sort_Tag[17];
            int num21 = 0;
            int num22 = 0;
            // Slot 0 tags row 30, slot 1 tags row 34, and slots 2–16 tag rows 37–51.
            for (num22 = 0; num22 < array3.Length; num22++) {
                if (num22 == 0) {
                    array3[num22].no = 30;
                }
                if (num22 == 1) {
                    array3[num22].no = 34;
                }
                if (num22 > 1) {
                    array3[num22].no = 37 + (num22 - 2);
                }
            }
            // Only visible values are loaded. A hidden part keeps its default and so ranks as
            // zero.
            if (shinkokuDat.Fuhyo5_1After2018.details[30].visibleKyuZeiRituTotal) {
                array3[0].a = shinkokuDat.Fuhyo5_1After2018.details[30].kyuZeiRituTotal;
            }
            if (shinkokuDat.Fuhyo5_1After2018.details[30].visible[4]) {
                array3[0].b = shinkokuDat.Fuhyo5_1After2018.details[30].kin[4];
            }
            if (shinkokuDat.Fuhyo5_1After2018.details[30].visible[3]) {
                array3[0].c = shinkokuDat.Fuhyo5_1After2018.details[30].kin[3];
            }
            if (shinkokuDat.Fuhyo5_1After2018.details[30].visibleTotal) {
                array3[0].d = shinkokuDat.Fuhyo5_1After2018.details[30].total;
            }
            if (shinkokuDat.Fuhyo5_1After2018.details[34].visibleKyuZeiRituTotal) {
                array3[1].a = shinkokuDat.Fuhyo5_1After2018.details[34].kyuZeiRituTotal;
            }
            if (shinkokuDat.Fuhyo5_1After2018.details[34].visible[4]) {
                array3[1].b = shinkokuDat.Fuhyo5_1After2018.details[34].kin[4];
            }
            if (shinkokuDat.Fuhyo5_1After2018.details[34].visible[3]) {
                array3[1].c = shinkokuDat.Fuhyo5_1After2018.details[34].kin[3];
            }
            if (shinkokuDat.Fuhyo5_1After2018.details[34].visibleTotal) {
                array3[1].d = shinkokuDat.Fuhyo5_1After2018.details[34].total;
            }
            num21 = 2;
            for (int num23 = 37; num23 <= 51; num23++) {
                if (shinkokuDat.Fuhyo5_1After2018.details[num23].visibleKyuZeiRituTotal) {
                    array3[num21].a = shinkokuDat.Fuhyo5_1After2018.details[num23].kyuZeiRituTotal;
                }
                if (shinkokuDat.Fuhyo5_1After2018.details[num23].visible[4]) {
                    array3[num21].b = shinkokuDat.Fuhyo5_1After2018.details[num23].kin[4];
                }
                if (shinkokuDat.Fuhyo5_1After2018.details[num23].visible[3]) {
                    array3[num21].c = shinkokuDat.Fuhyo5_1After2018.details[num23].kin[3];
                }
                if (shinkokuDat.Fuhyo5_1After2018.details[num23].visibleTotal) {
                    array3[num21].d = shinkokuDat.Fuhyo5_1After2018.details[num23].total;
                }
                num21++;
            }
            // An exchange sort puts the largest total d first. Ties are broken by column 3 (c),
            // then column 4 (b), then the mirrored total (a). Fully equal entries are not swapped,
            // so the earlier slot wins.
            for (int num24 = 0; num24 < array3.Length; num24++) {
                for (int num25 = num24 + 1; num25 < array3.Length; num25++) {
                    if (array3[num24].d < array3[num25].d) {
                        Sort_Tag sort_Tag = array3[num24];
                        array3[num24] = array3[num25];
                        array3[num25] = sort_Tag;
                    } else if (array3[num24].d == array3[num25].d) {
                        if (array3[num24].c < array3[num25].c) {
                            Sort_Tag sort_Tag = array3[num24];
                            array3[num24] = array3[num25];
                            array3[num25] = sort_Tag;
                        } else if (array3[num24].c == array3[num25].c) {
                            if (array3[num24].b < array3[num25].b) {
                                Sort_Tag sort_Tag = array3[num24];
                                array3[num24] = array3[num25];
                                array3[num25] = sort_Tag;
                            } else if (array3[num24].b == array3[num25].b && array3[num24].a < array3[num25].a) {
                                Sort_Tag sort_Tag = array3[num24];
                                array3[num24] = array3[num25];
                                array3[num25] = sort_Tag;
                            }
                        }
                    }
                }
            }
            // num20 is the row number of the top-ranked entry: 30, 34 or one of 37–51.
            num20 = array3[0].no;
            // Under IsKeikaSochi, Fuhyo5_2 row 54 copies all three columns and the total of that
            // row and shows each of them whatever the source's visibility. The total is then
            // mirrored into Fuhyo5_1.
            if (taxInfo.IsKeikaSochi) {
                shinkokuDat.Fuhyo5_2After2018.details[54].kin[0] = shinkokuDat.Fuhyo5_2After2018.details[num20].kin[0];
                shinkokuDat.Fuhyo5_2After2018.details[54].SetVisible(S_SIWAKE.TaxRate.Percent3);
                shinkokuDat.Fuhyo5_2After2018.details[54].kin[1] = shinkokuDat.Fuhyo5_2After2018.details[num20].kin[1];
                shinkokuDat.Fuhyo5_2After2018.details[54].SetVisible(S_SIWAKE.TaxRate.Percent5);
                shinkokuDat.Fuhyo5_2After2018.details[54].kin[2] = shinkokuDat.Fuhyo5_2After2018.details[num20].kin[2];
                shinkokuDat.Fuhyo5_2After2018.details[54].SetVisible(S_SIWAKE.TaxRate.Percent8);
                shinkokuDat.Fuhyo5_2After2018.details[54].total = shinkokuDat.Fuhyo5_2After2018.details[num20].total;
                shinkokuDat.Fuhyo5_2After2018.details[54].SetVisibleTotal();
                shinkokuDat.Fuhyo5_1After2018.details[54].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[54].total;
                shinkokuDat.Fuhyo5_1After2018.details[54].SetVisibleKyuZeiRituTotal();
            }
            // Fuhyo5_1 row 54 copies columns 3 and 4 and the total of the top row, each shown
            // unconditionally.
            shinkokuDat.Fuhyo5_1After2018.details[54].kin[3] = shinkokuDat.Fuhyo5_1After2018.details[num20].kin[3];
            shinkokuDat.Fuhyo5_1After2018.details[54].SetVisible(S_SIWAKE.TaxRate.Percent10);
            shinkokuDat.Fuhyo5_1After2018.details[54].kin[4] = shinkokuDat.Fuhyo5_1After2018.details[num20].kin[4];
            shinkokuDat.Fuhyo5_1After2018.details[54].SetVisible(S_SIWAKE.TaxRate.Percent8K);
            shinkokuDat.Fuhyo5_1After2018.details[54].total = shinkokuDat.Fuhyo5_1After2018.details[num20].total;
            shinkokuDat.Fuhyo5_1After2018.details[54].SetVisibleTotal();
            // Final mirror of every Fuhyo5_2 total into Fuhyo5_1, this time including rows 21–26,
            // so their floored totals replace the unclamped ones copied earlier.
            if (taxInfo.IsKeikaSochi) {
                for (int num26 = 0; num26 < l_DataMax[8, 0]; num26++) {
                    shinkokuDat.Fuhyo5_1After2018.details[num26].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[num26].total;
                    shinkokuDat.Fuhyo5_1After2018.details[num26].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[num26].visibleTotal;
                }
            }
        }
    }
}
