/*
 * Fills rows 16 to 30 of two rate-split sheets on a report from amounts held in a condition
 * object, then works out per-row totals for rows 9 to 32. Fuhyo2_1After2023 uses columns kin[3]
 * and kin[4] for the Percent10 and Percent8K rates. Fuhyo2_2After2023 is touched only when
 * IsKeikaSochi holds, and uses kin[2], kin[1] and kin[0] for Percent8, Percent5 and Percent3. Each
 * rate column follows the same path: row 16 plus a sum of earlier rows gives row 17; row 17, or
 * rows 20 and 21, gives one of rows 19, 22 or 23 depending on the branch taken; rows 25 to 27 come
 * from adjustments; and a final signed sum is split into row 29 or row 30. Visibility flags are
 * switched per column along the way, and the closing loops turn them into row totals, with the
 * Fuhyo2_2 totals carried into Fuhyo2_1 so that its total spans all five columns.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2310
{
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {

        /// <summary>
        /// mWariai scales the row 17 or row 21 amounts in the two non-95% branches. enable95Rule,
        /// together with a row 7 total of at least 95, selects the branch that copies row 17 into
        /// row 19 unscaled. shinkokuDat is cast to SZeiReport on the special purchase path, so that
        /// path needs the concrete type. Rows 7, 10, 12, 14, 15, 20 and 21 are read here but not
        /// written by this method.
        /// </summary>
        private void CalcFuhyo2_sub(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat, decimal mWariai, bool enable95Rule)
        {
            // Per-rate working amounts, each reused in turn for the row 16 input, the row 17 sum,
            // the branch result and then the row 25 adjustment before the final sum.
            decimal macc10 = 0;
            decimal macc8K = 0;
            decimal macc8 = 0;
            decimal macc5 = 0;
            decimal macc3 = 0;

            // Branch results per rate (mKei21 and mKei22 for Percent10 and Percent8K; mKei21_2,
            // mKei21_1 and mKei21_0 for Percent8, 5 and 3). They are kept apart because the
            // accumulators are overwritten with row 25 values before the final sum.
            decimal mKei21 = 0;
            decimal mKei22 = 0;
            decimal mKei21_2 = 0;
            decimal mKei21_1 = 0;
            decimal mKei21_0 = 0;

            // Row 26 amounts per rate, held until the final sum.
            decimal mKei26_3 = 0;
            decimal mKei26_4 = 0;
            decimal mKei26_2 = 0;
            decimal mKei26_1 = 0;
            decimal mKei26_0 = 0;

            // Set only by the special purchase calculation: mKei30 ends up in the Percent10 column
            // and mKei25 in the Percent8K column of row 17.
            decimal mKei25 = 0;
            decimal mKei30 = 0;

            // UseShirTokureiKouri true with IsAfterR04SZeiseiDay false is tested several times in
            // this method. Under that pairing row 16 is not written, row 17 comes from the
            // helper's result instead of a row sum, and rows 9 to 14 lose their totals at the end.
            if (taxInfo.UseShirTokureiKouri && taxInfo.IsAfterR04SZeiseiDay == false)
            {
                // The helper reads SZeiTokureiCalcParam rather than taxInfo. Its mKei19 and mKei20
                // become row 17's Percent8K and Percent10 amounts, and the whole result is also
                // passed to the report's PaperTokureiShiireKouri details.
                STUriWari shiireUriwari = CalcTokureiHelper.CalcTokureiShiireKouri(SZeiTokureiCalcParam);
                mKei25 = shiireUriwari.mKei19;
                mKei30 = shiireUriwari.mKei20;

                ((SZeiReport)shinkokuDat).PaperTokureiShiireKouri.SetDetails(SZeiTokureiCalcParam.TokureiShiireKouri, shiireUriwari);
            }

            //（課税資産の譲渡等）
            macc10 = taxInfo.mMemjoAdj_10 + taxInfo.mMemjoAdj_Hikaz_10 + taxInfo.mMemjoAdj_Kyo_10;
            // Row 16 is written only off the special purchase path. On that path the three-part
            // sum is computed but not stored, and row 17 ignores it.
            if (taxInfo.UseShirTokureiKouri == false || taxInfo.IsAfterR04SZeiseiDay == true)
            {
                // Row 16 Percent10 takes the sum of the three mMemjoAdj 10% amounts. The column is
                // shown only when that sum is non-zero, so a 0 sum leaves a hidden 0.
                shinkokuDat.Fuhyo2_1After2023.details[16].kin[3] = macc10;
                if (macc10 == 0)
                {
                    shinkokuDat.Fuhyo2_1After2023.details[16].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                }
                else
                {
                    shinkokuDat.Fuhyo2_1After2023.details[16].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
            }

            // Same pattern for the Percent8K column of row 16, built from the three mMemjoAdj 8K
            // amounts.
            macc8K = taxInfo.mMemjoAdj_8K + taxInfo.mMemjoAdj_Hikaz_8K + taxInfo.mMemjoAdj_Kyo_8K;
            if (taxInfo.UseShirTokureiKouri == false || taxInfo.IsAfterR04SZeiseiDay == true)
            {
                shinkokuDat.Fuhyo2_1After2023.details[16].kin[4] = macc8K;
                if (macc8K == 0)
                {
                    shinkokuDat.Fuhyo2_1After2023.details[16].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
                }
                else
                {
                    shinkokuDat.Fuhyo2_1After2023.details[16].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
            }

            // Without IsKeikaSochi every Fuhyo2_2 write in this method is skipped, and macc8,
            // macc5 and macc3 stay 0.
            if (taxInfo.IsKeikaSochi)
            {
                //（課税資産の譲渡等）
                macc8 = taxInfo.mMemjoAdj_8 + taxInfo.mMemjoAdj_Hikaz_8 + taxInfo.mMemjoAdj_Kyo_8;
                // Each Fuhyo2_2 row 16 column is hidden first and then shown if non-zero, so it
                // ends visible exactly when its three-part sum is non-zero.
                shinkokuDat.Fuhyo2_2After2023.details[16].kin[2] = macc8;
                {
                    shinkokuDat.Fuhyo2_2After2023.details[16].SetInvisible(S_SIWAKE.TaxRate.Percent8);
                    if (macc8 != 0)
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[16].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                }

                macc5 = taxInfo.mMemjoAdj_5 + taxInfo.mMemjoAdj_Hikaz_5 + taxInfo.mMemjoAdj_Kyo_5;
                shinkokuDat.Fuhyo2_2After2023.details[16].kin[1] = macc5;
                {
                    shinkokuDat.Fuhyo2_2After2023.details[16].SetInvisible(S_SIWAKE.TaxRate.Percent5);
                    if (macc5 != 0)
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[16].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                }

                macc3 = taxInfo.mMemjoAdj_3 + taxInfo.mMemjoAdj_Hikaz_3 + taxInfo.mMemjoAdj_Kyo_3;
                shinkokuDat.Fuhyo2_2After2023.details[16].kin[0] = macc3;
                {
                    shinkokuDat.Fuhyo2_2After2023.details[16].SetInvisible(S_SIWAKE.TaxRate.Percent3);
                    if (macc3 != 0)
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[16].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
            }

            // On the special purchase path both row 17 columns are shown even when the helper
            // returned 0. The accumulators take the same values so the 95% branch can copy them.
            if (taxInfo.UseShirTokureiKouri && taxInfo.IsAfterR04SZeiseiDay == false)//特例
            {
                shinkokuDat.Fuhyo2_1After2023.details[17].kin[3] = mKei30;
                shinkokuDat.Fuhyo2_1After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent10);
                macc10 = mKei30;
                shinkokuDat.Fuhyo2_1After2023.details[17].kin[4] = mKei25;
                shinkokuDat.Fuhyo2_1After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                macc8K = mKei25;
            }
            else
            {

                // Row 17 Percent10 is rows 16 + 10 + 14 + 15 + 12. For example, 100, 20, 5, 0 and
                // 3 give 128. The Percent8K sum in the next step omits row 14. Row 17 is shown
                // whatever its value.
                macc10 = shinkokuDat.Fuhyo2_1After2023.details[16].kin[3] + shinkokuDat.Fuhyo2_1After2023.details[10].kin[3] + shinkokuDat.Fuhyo2_1After2023.details[14].kin[3] + shinkokuDat.Fuhyo2_1After2023.details[15].kin[3] + shinkokuDat.Fuhyo2_1After2023.details[12].kin[3];
                shinkokuDat.Fuhyo2_1After2023.details[17].kin[3] = macc10;
                {
                    shinkokuDat.Fuhyo2_1After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent10);

                }

                // Percent8K adds rows 16, 10, 15 and 12 only.
                macc8K = shinkokuDat.Fuhyo2_1After2023.details[16].kin[4] + shinkokuDat.Fuhyo2_1After2023.details[10].kin[4] + shinkokuDat.Fuhyo2_1After2023.details[15].kin[4] + shinkokuDat.Fuhyo2_1After2023.details[12].kin[4];
                shinkokuDat.Fuhyo2_1After2023.details[17].kin[4] = macc8K;
                {
                    shinkokuDat.Fuhyo2_1After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                }

            }
            if (taxInfo.IsKeikaSochi)
            {

                // Percent8 adds the same five rows as Percent10. Percent5 and Percent3 below add
                // only rows 10, 16 and 12.
                macc8 = shinkokuDat.Fuhyo2_2After2023.details[10].kin[2] + shinkokuDat.Fuhyo2_2After2023.details[14].kin[2] + shinkokuDat.Fuhyo2_2After2023.details[15].kin[2] + shinkokuDat.Fuhyo2_2After2023.details[16].kin[2] + shinkokuDat.Fuhyo2_2After2023.details[12].kin[2];
                shinkokuDat.Fuhyo2_2After2023.details[17].kin[2] = macc8;
                {
                    shinkokuDat.Fuhyo2_2After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent8);

                }

                macc5 = shinkokuDat.Fuhyo2_2After2023.details[10].kin[1] + shinkokuDat.Fuhyo2_2After2023.details[16].kin[1] + shinkokuDat.Fuhyo2_2After2023.details[12].kin[1];
                shinkokuDat.Fuhyo2_2After2023.details[17].kin[1] = macc5;
                {
                    shinkokuDat.Fuhyo2_2After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent5);

                }

                macc3 = shinkokuDat.Fuhyo2_2After2023.details[10].kin[0] + shinkokuDat.Fuhyo2_2After2023.details[16].kin[0] + shinkokuDat.Fuhyo2_2After2023.details[12].kin[0];
                shinkokuDat.Fuhyo2_2After2023.details[17].kin[0] = macc3;
                {
                    shinkokuDat.Fuhyo2_2After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent3);

                }

            }

            // Rows 19 to 23 start hidden in both columns so that each branch below shows only the
            // rows it fills with non-zero values. Amounts already in rows 20 and 21 are left in
            // place for the per-item branch to read.
            for (int i = 19; i <= 23; i++)
            {
                shinkokuDat.Fuhyo2_1After2023.details[i].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                shinkokuDat.Fuhyo2_1After2023.details[i].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
            }

            if (taxInfo.IsKeikaSochi)
            {
                // On Fuhyo2_2 the hiding also covers row 18.
                for (int i = 18; i <= 23; i++)
                {
                    shinkokuDat.Fuhyo2_2After2023.details[i].SetInvisible(S_SIWAKE.TaxRate.Percent8);
                    shinkokuDat.Fuhyo2_2After2023.details[i].SetInvisible(S_SIWAKE.TaxRate.Percent5);
                    shinkokuDat.Fuhyo2_2After2023.details[i].SetInvisible(S_SIWAKE.TaxRate.Percent3);
                }
            }

            // 課税売上割合95％以上かつ95％ルール適用の場合
            if (shinkokuDat.Fuhyo2_1After2023.details[7].total >= 95 & enable95Rule)
            {
                // This branch runs when row 7's total is at least 95 and enable95Rule is true.
                // Rows 20 to 23 are cleared so that only row 19 carries the amount.
                for (int i = 20; i <= 23; i++)
                {
                    shinkokuDat.Fuhyo2_1After2023.ClearDetailValues(i, true);
                }
                // Row 19 copies row 17 with no mWariai scaling. For example, a row 17 of 128 puts
                // 128 into row 19 and into mKei21.
                shinkokuDat.Fuhyo2_1After2023.details[19].kin[3] = shinkokuDat.Fuhyo2_1After2023.details[17].kin[3];
                if ((shinkokuDat.Fuhyo2_1After2023.details[19].kin[3] != 0))
                {
                    shinkokuDat.Fuhyo2_1After2023.details[19].SetVisible(S_SIWAKE.TaxRate.Percent10);

                }
                // macc10 still equals row 17 Percent10 on either row 17 path, so mKei21 matches
                // row 19.
                mKei21 = macc10;
                shinkokuDat.Fuhyo2_1After2023.details[19].kin[4] = shinkokuDat.Fuhyo2_1After2023.details[17].kin[4];
                if ((shinkokuDat.Fuhyo2_1After2023.details[19].kin[4] != 0))
                {
                    shinkokuDat.Fuhyo2_1After2023.details[19].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                }
                mKei22 = macc8K;

                if (taxInfo.IsKeikaSochi)
                {
                    // Fuhyo2_2 rows are cleared with false as the second argument, where Fuhyo2_1
                    // used true.
                    for (int i = 20; i <= 23; i++)
                    {
                        shinkokuDat.Fuhyo2_2After2023.ClearDetailValues(i, false);
                    }

                    // Each old-rate column copies its row 17 amount into row 19 and keeps the same
                    // value for the final sum.
                    macc8 = shinkokuDat.Fuhyo2_2After2023.details[17].kin[2];
                    shinkokuDat.Fuhyo2_2After2023.details[19].kin[2] = macc8;
                    if ((shinkokuDat.Fuhyo2_2After2023.details[19].kin[2] != 0))
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[19].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    }
                    mKei21_2 = macc8;
                    macc5 = shinkokuDat.Fuhyo2_2After2023.details[17].kin[1];
                    shinkokuDat.Fuhyo2_2After2023.details[19].kin[1] = macc5;
                    if ((shinkokuDat.Fuhyo2_2After2023.details[19].kin[1] != 0))
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[19].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    }
                    mKei21_1 = macc5;
                    macc3 = shinkokuDat.Fuhyo2_2After2023.details[17].kin[0];
                    shinkokuDat.Fuhyo2_2After2023.details[19].kin[0] = macc3;
                    if ((shinkokuDat.Fuhyo2_2After2023.details[19].kin[0] != 0))
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[19].SetVisible(S_SIWAKE.TaxRate.Percent3);

                    }
                    mKei21_0 = macc3;
                }

            }
            else if (taxInfo.IsKobetu)
            {
                // 個別対応方式
                macc10 = 0;
                macc8K = 0;

                // Only rows 19 and 23 are cleared. Rows 20 and 21 keep the amounts they already
                // hold and feed the calculation below.
                shinkokuDat.Fuhyo2_1After2023.ClearDetailValues(19, true);
                shinkokuDat.Fuhyo2_1After2023.ClearDetailValues(23, false);
                //10%
                macc10 = shinkokuDat.Fuhyo2_1After2023.details[21].kin[3] * mWariai;
                // Rounding is applied to the scaled part alone, before row 20 is added.
                macc10 = SetRound(macc10, 2, 0);
                macc10 += shinkokuDat.Fuhyo2_1After2023.details[20].kin[3];
                shinkokuDat.Fuhyo2_1After2023.details[22].kin[3] = macc10;
                mKei21 = macc10;
                // Rows 20, 21 and 22 were hidden earlier. Each is shown again only when its own
                // Percent10 value is non-zero.
                if ((shinkokuDat.Fuhyo2_1After2023.details[20].kin[3] != 0))
                {
                    shinkokuDat.Fuhyo2_1After2023.details[20].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                if ((shinkokuDat.Fuhyo2_1After2023.details[21].kin[3] != 0))
                {
                    shinkokuDat.Fuhyo2_1After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                if ((shinkokuDat.Fuhyo2_1After2023.details[22].kin[3] != 0))
                {
                    shinkokuDat.Fuhyo2_1After2023.details[22].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Same formula and visibility rules for the Percent8K column, stored in mKei22.
                macc8K = shinkokuDat.Fuhyo2_1After2023.details[21].kin[4] * mWariai;
                macc8K = SetRound(macc8K, 2, 0);
                macc8K += shinkokuDat.Fuhyo2_1After2023.details[20].kin[4];
                shinkokuDat.Fuhyo2_1After2023.details[22].kin[4] = macc8K;
                mKei22 = macc8K;
                if ((shinkokuDat.Fuhyo2_1After2023.details[20].kin[4] != 0))
                {
                    shinkokuDat.Fuhyo2_1After2023.details[20].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                if ((shinkokuDat.Fuhyo2_1After2023.details[21].kin[4] != 0))
                {
                    shinkokuDat.Fuhyo2_1After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                if ((shinkokuDat.Fuhyo2_1After2023.details[22].kin[4] != 0))
                {
                    shinkokuDat.Fuhyo2_1After2023.details[22].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                if (taxInfo.IsKeikaSochi)
                {
                    // Fuhyo2_2 clears rows 19 and 23 only, with false as the second argument,
                    // leaving rows 20 and 21 as inputs.
                    shinkokuDat.Fuhyo2_2After2023.ClearDetailValues(19, false);
                    shinkokuDat.Fuhyo2_2After2023.ClearDetailValues(23, false);
                    //8%
                    macc8 = 0;
                    // Percent8: row 22 = SetRound(row 21 × mWariai, 2, 0) + row 20, kept in
                    // mKei21_2.
                    macc8 = shinkokuDat.Fuhyo2_2After2023.details[21].kin[2] * mWariai;
                    macc8 = SetRound(macc8, 2, 0);
                    macc8 += shinkokuDat.Fuhyo2_2After2023.details[20].kin[2];
                    shinkokuDat.Fuhyo2_2After2023.details[22].kin[2] = macc8;
                    mKei21_2 = macc8;
                    if ((shinkokuDat.Fuhyo2_2After2023.details[20].kin[2] != 0))
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[20].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    if ((shinkokuDat.Fuhyo2_2After2023.details[21].kin[2] != 0))
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    if ((shinkokuDat.Fuhyo2_2After2023.details[22].kin[2] != 0))
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[22].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    //5%
                    macc5 = 0;
                    // Percent5 uses the same formula, kept in mKei21_1.
                    macc5 = shinkokuDat.Fuhyo2_2After2023.details[21].kin[1] * mWariai;
                    macc5 = SetRound(macc5, 2, 0);
                    macc5 += shinkokuDat.Fuhyo2_2After2023.details[20].kin[1];
                    shinkokuDat.Fuhyo2_2After2023.details[22].kin[1] = macc5;
                    mKei21_1 = macc5;
                    if ((shinkokuDat.Fuhyo2_2After2023.details[20].kin[1] != 0))
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[20].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    if ((shinkokuDat.Fuhyo2_2After2023.details[21].kin[1] != 0))
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    if ((shinkokuDat.Fuhyo2_2After2023.details[22].kin[1] != 0))
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[22].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    //3%
                    macc3 = 0;
                    // Percent3 uses the same formula. mKei21_0 is assigned after the visibility
                    // checks here, which does not change its value.
                    macc3 = shinkokuDat.Fuhyo2_2After2023.details[21].kin[0] * mWariai;
                    macc3 = SetRound(macc3, 2, 0);
                    macc3 += shinkokuDat.Fuhyo2_2After2023.details[20].kin[0];
                    shinkokuDat.Fuhyo2_2After2023.details[22].kin[0] = macc3;
                    if ((shinkokuDat.Fuhyo2_2After2023.details[20].kin[0] != 0))
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[20].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                    if ((shinkokuDat.Fuhyo2_2After2023.details[21].kin[0] != 0))
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                    if ((shinkokuDat.Fuhyo2_2After2023.details[22].kin[0] != 0))
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[22].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                    mKei21_0 = macc3;
                }
            }
            else
            {
                // 一括比例配分方式
                for (short i = 19; i <= 22; i++)
                {
                    // In the remaining branch, rows 19 to 22 are cleared and each column's row 23
                    // becomes SetRound(row 17 × mWariai, 2, 0). For example, a row 17 of 128 with
                    // mWariai 0.5 gives 64 before rounding.
                    shinkokuDat.Fuhyo2_1After2023.ClearDetailValues(i, true);
                }
                macc10 = shinkokuDat.Fuhyo2_1After2023.details[17].kin[3] * mWariai;
                macc10 = SetRound(macc10, 2, 0);
                shinkokuDat.Fuhyo2_1After2023.details[23].kin[3] = macc10;
                if ((shinkokuDat.Fuhyo2_1After2023.details[23].kin[3] != 0))
                {
                    shinkokuDat.Fuhyo2_1After2023.details[23].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                mKei21 = macc10;
                macc8K = 0;
                // Same scaling for the Percent8K column of row 17, stored in mKei22.
                macc8K = shinkokuDat.Fuhyo2_1After2023.details[17].kin[4] * mWariai;
                macc8K = SetRound(macc8K, 2, 0);
                shinkokuDat.Fuhyo2_1After2023.details[23].kin[4] = macc8K;
                if ((shinkokuDat.Fuhyo2_1After2023.details[23].kin[4] != 0))
                {
                    shinkokuDat.Fuhyo2_1After2023.details[23].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                mKei22 = macc8K;

                if (taxInfo.IsKeikaSochi)
                {
                    // Fuhyo2_2 clears rows 19 to 22 with false, then scales each old-rate row 17
                    // column into row 23.
                    for (int i = 19; i <= 22; i++)
                    {
                        shinkokuDat.Fuhyo2_2After2023.ClearDetailValues(i, false);
                    }

                    macc8 = 0;
                    macc8 = shinkokuDat.Fuhyo2_2After2023.details[17].kin[2] * mWariai;
                    macc8 = SetRound(macc8, 2, 0);
                    shinkokuDat.Fuhyo2_2After2023.details[23].kin[2] = macc8;
                    mKei21_2 = macc8;
                    if ((shinkokuDat.Fuhyo2_2After2023.details[23].kin[2] != 0))
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[23].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    macc5 = 0;
                    macc5 = shinkokuDat.Fuhyo2_2After2023.details[17].kin[1] * mWariai;
                    macc5 = SetRound(macc5, 2, 0);
                    shinkokuDat.Fuhyo2_2After2023.details[23].kin[1] = macc5;
                    mKei21_1 = macc5;
                    if ((shinkokuDat.Fuhyo2_2After2023.details[23].kin[1] != 0))
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[23].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    macc3 = 0;
                    macc3 = shinkokuDat.Fuhyo2_2After2023.details[17].kin[0] * mWariai;
                    macc3 = SetRound(macc3, 2, 0);
                    shinkokuDat.Fuhyo2_2After2023.details[23].kin[0] = macc3;
                    mKei21_0 = macc3;
                    if ((shinkokuDat.Fuhyo2_2After2023.details[23].kin[0] != 0))
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[23].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }
            }

            // From here the accumulators hold row 25 adjustment amounts, not branch results. The
            // branch results survive only in mKei21 and its siblings, which is why the final sum
            // adds both.
            macc10 = taxInfo.mKoteiAdj_10;
            shinkokuDat.Fuhyo2_1After2023.details[25].kin[3] = macc10;
            {
                {
                    // The column is shown first and then hidden if the amount is 0, so it ends
                    // visible exactly when non-zero. The same two steps repeat for every column of
                    // rows 25, 26 and 27.
                    shinkokuDat.Fuhyo2_1After2023.details[25].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                if ((macc10 == 0))
                {
                    shinkokuDat.Fuhyo2_1After2023.details[25].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                }
            }

            macc8K = taxInfo.mKoteiAdj_8K;
            shinkokuDat.Fuhyo2_1After2023.details[25].kin[4] = macc8K;
            {
                {
                    shinkokuDat.Fuhyo2_1After2023.details[25].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                if ((macc8K == 0))
                {
                    shinkokuDat.Fuhyo2_1After2023.details[25].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
                }
            }


            if (taxInfo.IsKeikaSochi)
            {

                // Old-rate row 25 columns take their mKoteiAdj amounts, with the same visibility
                // rule.
                macc8 = taxInfo.mKoteiAdj_8;
                shinkokuDat.Fuhyo2_2After2023.details[25].kin[2] = macc8;
                {
                    shinkokuDat.Fuhyo2_2After2023.details[25].SetVisible(S_SIWAKE.TaxRate.Percent8);
                }
                if ((macc8 == 0))
                {
                    shinkokuDat.Fuhyo2_2After2023.details[25].SetInvisible(S_SIWAKE.TaxRate.Percent8);
                }

                macc5 = taxInfo.mKoteiAdj_5;
                shinkokuDat.Fuhyo2_2After2023.details[25].kin[1] = macc5;
                {
                    shinkokuDat.Fuhyo2_2After2023.details[25].SetVisible(S_SIWAKE.TaxRate.Percent5);
                }
                if ((macc5 == 0))
                {
                    shinkokuDat.Fuhyo2_2After2023.details[25].SetInvisible(S_SIWAKE.TaxRate.Percent5);
                }

                macc3 = taxInfo.mKoteiAdj_3;
                shinkokuDat.Fuhyo2_2After2023.details[25].kin[0] = macc3;
                {
                    shinkokuDat.Fuhyo2_2After2023.details[25].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }
                if ((macc3 == 0))
                {
                    shinkokuDat.Fuhyo2_2After2023.details[25].SetInvisible(S_SIWAKE.TaxRate.Percent3);
                }

            }

            // Row 26 amounts go both to the sheet and into mKei26_3 and its siblings for the final
            // sum.
            mKei26_3 = taxInfo.mTenyoAdj_10;
            shinkokuDat.Fuhyo2_1After2023.details[26].kin[3] = mKei26_3;
            {
                {
                    shinkokuDat.Fuhyo2_1After2023.details[26].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                if ((mKei26_3 == 0))
                {
                    shinkokuDat.Fuhyo2_1After2023.details[26].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                }
            }

            mKei26_4 = taxInfo.mTenyoAdj_8K;
            shinkokuDat.Fuhyo2_1After2023.details[26].kin[4] = mKei26_4;
            {
                {
                    shinkokuDat.Fuhyo2_1After2023.details[26].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                if ((mKei26_4 == 0))
                {
                    shinkokuDat.Fuhyo2_1After2023.details[26].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
                }
            }


            if (taxInfo.IsKeikaSochi)
            {
                // Old-rate row 26 columns take their mTenyoAdj amounts.
                mKei26_2 = taxInfo.mTenyoAdj_8;
                shinkokuDat.Fuhyo2_2After2023.details[26].kin[2] = mKei26_2;
                {
                    shinkokuDat.Fuhyo2_2After2023.details[26].SetVisible(S_SIWAKE.TaxRate.Percent8);
                }
                if ((mKei26_2 == 0))
                {
                    shinkokuDat.Fuhyo2_2After2023.details[26].SetInvisible(S_SIWAKE.TaxRate.Percent8);
                }

                mKei26_1 = taxInfo.mTenyoAdj_5;
                shinkokuDat.Fuhyo2_2After2023.details[26].kin[1] = mKei26_1;
                {
                    shinkokuDat.Fuhyo2_2After2023.details[26].SetVisible(S_SIWAKE.TaxRate.Percent5);
                }
                if ((mKei26_1 == 0))
                {
                    shinkokuDat.Fuhyo2_2After2023.details[26].SetInvisible(S_SIWAKE.TaxRate.Percent5);
                }

                mKei26_0 = taxInfo.mTenyoAdj_3;
                shinkokuDat.Fuhyo2_2After2023.details[26].kin[0] = mKei26_0;
                {
                    shinkokuDat.Fuhyo2_2After2023.details[26].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }
                if ((mKei26_0 == 0))
                {
                    shinkokuDat.Fuhyo2_2After2023.details[26].SetInvisible(S_SIWAKE.TaxRate.Percent3);
                }

            }
            // Row 27 takes the mKyojyuuAdj amounts directly. The final sum reads them again from
            // taxInfo rather than from the sheet.
            shinkokuDat.Fuhyo2_1After2023.details[27].kin[3] = taxInfo.mKyojyuuAdj_10;
            {
                {
                    shinkokuDat.Fuhyo2_1After2023.details[27].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                if ((taxInfo.mKyojyuuAdj_10 == 0))
                {
                    shinkokuDat.Fuhyo2_1After2023.details[27].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                }
            }

            shinkokuDat.Fuhyo2_1After2023.details[27].kin[4] = taxInfo.mKyojyuuAdj_8K;
            {
                {
                    shinkokuDat.Fuhyo2_1After2023.details[27].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                if ((taxInfo.mKyojyuuAdj_8K == 0))
                {
                    shinkokuDat.Fuhyo2_1After2023.details[27].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
                }
            }

            if (taxInfo.IsKeikaSochi)
            {
                // Old-rate row 27 columns take their mKyojyuuAdj amounts.
                shinkokuDat.Fuhyo2_2After2023.details[27].kin[2] = taxInfo.mKyojyuuAdj_8;
                {
                    shinkokuDat.Fuhyo2_2After2023.details[27].SetVisible(S_SIWAKE.TaxRate.Percent8);
                }
                if ((taxInfo.mKyojyuuAdj_8 == 0))
                {
                    shinkokuDat.Fuhyo2_2After2023.details[27].SetInvisible(S_SIWAKE.TaxRate.Percent8);
                }

                shinkokuDat.Fuhyo2_2After2023.details[27].kin[1] = taxInfo.mKyojyuuAdj_5;
                {
                    shinkokuDat.Fuhyo2_2After2023.details[27].SetVisible(S_SIWAKE.TaxRate.Percent5);
                }
                if ((taxInfo.mKyojyuuAdj_5 == 0))
                {
                    shinkokuDat.Fuhyo2_2After2023.details[27].SetInvisible(S_SIWAKE.TaxRate.Percent5);
                }

                shinkokuDat.Fuhyo2_2After2023.details[27].kin[0] = taxInfo.mKyojyuuAdj_3;
                {
                    shinkokuDat.Fuhyo2_2After2023.details[27].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }
                if ((taxInfo.mKyojyuuAdj_3 == 0))
                {
                    shinkokuDat.Fuhyo2_2After2023.details[27].SetInvisible(S_SIWAKE.TaxRate.Percent3);
                }
            }

            // Final Percent10 amount = branch result (row 19, 22 or 23) + row 25 + row 26 + row
            // 27.
            macc10 = mKei21 + macc10 + mKei26_3;
            macc10 += taxInfo.mKyojyuuAdj_10;

            // A non-negative sum goes to row 29, and row 30 is zeroed and hidden. A negative sum
            // puts its absolute value in row 30 and zeroes row 29. For example, 500 + (−800) + 0 +
            // 0 = −300 gives row 29 = 0 hidden and row 30 = 300 shown. A sum of exactly 0 lands in
            // row 29 and is shown.
            if (macc10 >= 0)
            {
                shinkokuDat.Fuhyo2_1After2023.details[29].kin[3] = macc10;
                shinkokuDat.Fuhyo2_1After2023.details[29].SetVisible(S_SIWAKE.TaxRate.Percent10);
                shinkokuDat.Fuhyo2_1After2023.details[30].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                shinkokuDat.Fuhyo2_1After2023.details[30].kin[3] = 0;
            }
            else
            {
                shinkokuDat.Fuhyo2_1After2023.details[29].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                shinkokuDat.Fuhyo2_1After2023.details[29].kin[3] = 0;
                shinkokuDat.Fuhyo2_1After2023.details[30].SetVisible(S_SIWAKE.TaxRate.Percent10);
                shinkokuDat.Fuhyo2_1After2023.details[30].kin[3] = -1 * macc10;
            }

            // Same sum and sign split for the Percent8K column.
            macc8K = mKei22 + macc8K + mKei26_4;
            macc8K += taxInfo.mKyojyuuAdj_8K;

            if (macc8K >= 0)
            {
                shinkokuDat.Fuhyo2_1After2023.details[29].kin[4] = macc8K;
                shinkokuDat.Fuhyo2_1After2023.details[29].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                shinkokuDat.Fuhyo2_1After2023.details[30].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
                shinkokuDat.Fuhyo2_1After2023.details[30].kin[4] = 0;
            }
            else
            {
                shinkokuDat.Fuhyo2_1After2023.details[29].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
                shinkokuDat.Fuhyo2_1After2023.details[29].kin[4] = 0;
                shinkokuDat.Fuhyo2_1After2023.details[30].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                shinkokuDat.Fuhyo2_1After2023.details[30].kin[4] = -1 * macc8K;
            }

            if (taxInfo.IsKeikaSochi)
            {
                // Old-rate columns use the same formula with their own branch result, row 25
                // amount, mKei26 amount and mKyojyuuAdj value.
                macc8 = mKei21_2 + macc8 + mKei26_2;
                macc8 += taxInfo.mKyojyuuAdj_8;
                macc5 = mKei21_1 + macc5 + mKei26_1;
                macc5 += taxInfo.mKyojyuuAdj_5;
                macc3 = mKei21_0 + macc3 + mKei26_0;
                macc3 += taxInfo.mKyojyuuAdj_3;

                // Each column is split on its own sign, so rows 29 and 30 can both have visible
                // columns when the rates differ in sign.
                if (macc8 >= 0)
                {
                    shinkokuDat.Fuhyo2_2After2023.details[29].kin[2] = macc8;
                    shinkokuDat.Fuhyo2_2After2023.details[30].kin[2] = 0;
                    shinkokuDat.Fuhyo2_2After2023.details[29].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    shinkokuDat.Fuhyo2_2After2023.details[30].SetInvisible(S_SIWAKE.TaxRate.Percent8);
                }
                else
                {
                    shinkokuDat.Fuhyo2_2After2023.details[29].kin[2] = 0;
                    shinkokuDat.Fuhyo2_2After2023.details[30].kin[2] = -1 * macc8;
                    shinkokuDat.Fuhyo2_2After2023.details[29].SetInvisible(S_SIWAKE.TaxRate.Percent8);
                    shinkokuDat.Fuhyo2_2After2023.details[30].SetVisible(S_SIWAKE.TaxRate.Percent8);
                }
                if (macc5 >= 0)
                {
                    shinkokuDat.Fuhyo2_2After2023.details[29].kin[1] = macc5;
                    shinkokuDat.Fuhyo2_2After2023.details[30].kin[1] = 0;
                    shinkokuDat.Fuhyo2_2After2023.details[29].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    shinkokuDat.Fuhyo2_2After2023.details[30].SetInvisible(S_SIWAKE.TaxRate.Percent5);
                }
                else
                {
                    shinkokuDat.Fuhyo2_2After2023.details[29].kin[1] = 0;
                    shinkokuDat.Fuhyo2_2After2023.details[30].kin[1] = -1 * macc5;
                    shinkokuDat.Fuhyo2_2After2023.details[29].SetInvisible(S_SIWAKE.TaxRate.Percent5);
                    shinkokuDat.Fuhyo2_2After2023.details[30].SetVisible(S_SIWAKE.TaxRate.Percent5);
                }
                if (macc3 >= 0)
                {
                    shinkokuDat.Fuhyo2_2After2023.details[29].kin[0] = macc3;
                    shinkokuDat.Fuhyo2_2After2023.details[30].kin[0] = 0;
                    shinkokuDat.Fuhyo2_2After2023.details[29].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    shinkokuDat.Fuhyo2_2After2023.details[30].SetInvisible(S_SIWAKE.TaxRate.Percent3);
                }
                else
                {
                    shinkokuDat.Fuhyo2_2After2023.details[29].kin[0] = 0;
                    shinkokuDat.Fuhyo2_2After2023.details[30].kin[0] = -1 * macc3;
                    shinkokuDat.Fuhyo2_2After2023.details[29].SetInvisible(S_SIWAKE.TaxRate.Percent3);
                    shinkokuDat.Fuhyo2_2After2023.details[30].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                // Fuhyo2_2 totals for rows 9 to 32: a row with no visible column gets a hidden 0
                // total; otherwise total = kin[0] + kin[1] + kin[2] and is shown. Visibility
                // decides, not value, so a visible column holding 0 still gives a shown 0 total,
                // except in rows 23 to 25, whose total is hidden again when all three columns are
                // 0.
                for (int i = 9; i <= 32; i++)
                {
                    if (!(shinkokuDat.Fuhyo2_2After2023.details[i].visible[0] | shinkokuDat.Fuhyo2_2After2023.details[i].visible[1] | shinkokuDat.Fuhyo2_2After2023.details[i].visible[2]))
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[i].total = 0;
                        shinkokuDat.Fuhyo2_2After2023.details[i].SetInvisibleTotal();
                    }
                    else
                    {
                        shinkokuDat.Fuhyo2_2After2023.details[i].total = shinkokuDat.Fuhyo2_2After2023.details[i].kin[0] + shinkokuDat.Fuhyo2_2After2023.details[i].kin[1] + shinkokuDat.Fuhyo2_2After2023.details[i].kin[2];
                        shinkokuDat.Fuhyo2_2After2023.details[i].SetVisibleTotal();
                        if ((i == 23 || i == 24 || i == 25))
                        {
                            if ((shinkokuDat.Fuhyo2_2After2023.details[i].kin[0] == 0 && shinkokuDat.Fuhyo2_2After2023.details[i].kin[1] == 0 && shinkokuDat.Fuhyo2_2After2023.details[i].kin[2] == 0))
                            {
                                shinkokuDat.Fuhyo2_2After2023.details[i].SetInvisibleTotal();
                            }
                        }
                    }
                }

                // Each Fuhyo2_2 total and its visibility are copied into the matching Fuhyo2_1
                // kyuZeiRituTotal fields, which the next loop adds in. Without IsKeikaSochi this
                // copy is skipped and those fields keep whatever they already held.
                for (int i = 9; i <= 32; i++)
                {
                    shinkokuDat.Fuhyo2_1After2023.details[i].kyuZeiRituTotal = shinkokuDat.Fuhyo2_2After2023.details[i].total;
                    shinkokuDat.Fuhyo2_1After2023.details[i].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo2_2After2023.details[i].visibleTotal;
                }
            }

            // Fuhyo2_1 totals for rows 9 to 32 = kyuZeiRituTotal + kin[4] + kin[3]; for example,
            // 50 + 200 + 1,000 = 1,250. A row gets a hidden 0 total when neither its own two
            // columns nor the copied total is visible.
            for (int i = 9; i <= 32; i++)
            {
                if (!shinkokuDat.Fuhyo2_1After2023.details[i].visibleKyuZeiRituTotal && !shinkokuDat.Fuhyo2_1After2023.details[i].visible[4] && !shinkokuDat.Fuhyo2_1After2023.details[i].visible[3])
                {
                    shinkokuDat.Fuhyo2_1After2023.details[i].total = 0;
                    shinkokuDat.Fuhyo2_1After2023.details[i].SetInvisibleTotal();
                }
                else if ((taxInfo.UseShirTokureiKouri && taxInfo.IsAfterR04SZeiseiDay == false) && (i >= 9 && i <= 14))
                {
                    // On the special purchase path rows 9 to 14 get a hidden 0 total even when
                    // some column is visible.
                    shinkokuDat.Fuhyo2_1After2023.details[i].total = 0;
                    shinkokuDat.Fuhyo2_1After2023.details[i].SetInvisibleTotal();
                }
                else
                {
                    shinkokuDat.Fuhyo2_1After2023.details[i].total = shinkokuDat.Fuhyo2_1After2023.details[i].kyuZeiRituTotal + shinkokuDat.Fuhyo2_1After2023.details[i].kin[4] + shinkokuDat.Fuhyo2_1After2023.details[i].kin[3];
                    shinkokuDat.Fuhyo2_1After2023.details[i].SetVisibleTotal();
                }
            }
        }
    }
}
