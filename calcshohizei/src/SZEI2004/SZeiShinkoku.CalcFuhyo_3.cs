/*
 * Recomputes, in place, the rows of two schedules in the report object (Fuhyo1_1After2018 and
 * Fuhyo4_1After2018). Rows are shifted up, the rest are cleared, and only totals are kept. Each
 * schedule then gets a difference split into a positive and a negative side, and a pair of
 * ZeiCalc(…, 22, 78) results of which exactly one stays visible. The four CalcFuhyo*_3 methods
 * each return at once when taxInfo.IsKeikaSochi is set. GetShiireKojoZei reads Fuhyo2_1After2018
 * without changing it, and the remaining static helpers delegate to the report object.
 */
using calcshohizei.DataAccess;
using static calcshohizei.DataAccess.S_SIWAKE;

namespace calcshohizei.SZEI2004
{
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        /// <summary>
        /// Afterwards at most one of rows 12 and 13 is visible, and exactly one of rows 18 and 19
        /// is visible.
        /// </summary>
        private void CalcFuhyo1_3(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
        {
            if (taxInfo.IsKeikaSochi) {
                return;
            }

            // Copy order matters: row 16 is read into 15 before row 17 is copied over it. Swapping
            // these two copies would put row 17's values into both 15 and 16.
            int fromRow = 16;
            int toRow = 15;
            shinkokuDat.Fuhyo1_1After2018.details[toRow].CopyFrom(shinkokuDat.Fuhyo1_1After2018.details[fromRow]);
            fromRow = 17;
            toRow = 16;
            shinkokuDat.Fuhyo1_1After2018.details[toRow].CopyFrom(shinkokuDat.Fuhyo1_1After2018.details[fromRow]);
            fromRow = 20;
            toRow = 18;
            shinkokuDat.Fuhyo1_1After2018.details[toRow].CopyFrom(shinkokuDat.Fuhyo1_1After2018.details[fromRow]);
            fromRow = 21;
            toRow = 19;
            shinkokuDat.Fuhyo1_1After2018.details[toRow].CopyFrom(shinkokuDat.Fuhyo1_1After2018.details[fromRow]);

            // Clearing runs after the copies, so rows 17, 20 and 21 are emptied only once their
            // values have moved to rows 16, 18 and 19.
            shinkokuDat.Fuhyo1_1After2018.details[14].ClearItemValues(false);
            shinkokuDat.Fuhyo1_1After2018.details[17].ClearItemValues(false);
            for (int i = 20; i < shinkokuDat.Fuhyo1_1After2018.details.Count; i++)
            {
                shinkokuDat.Fuhyo1_1After2018.details[i].ClearItemValues(false);
            }

            // Rows 12 through 19 keep only their total: the 8K and 10 percent column amounts are
            // zeroed and hidden.
            for (int i = 12; i <= 19; i++)
            {
                foreach (TaxRate rate in new TaxRate[] { TaxRate.Percent8K, TaxRate.Percent10 }) {
                    shinkokuDat.Fuhyo1_1After2018.details[i].kin[(int)rate] = 0M;
                    shinkokuDat.Fuhyo1_1After2018.details[i].SetInvisible(rate);
                }
            }

            decimal d = ZeiCalc(shinkokuDat.Fuhyo1_1After2018.details[15].total, 22M, 78M);
            shinkokuDat.Fuhyo1_1After2018.details[18].total = d;
            shinkokuDat.Fuhyo1_1After2018.details[18].SetVisibleTotal();

            d = ZeiCalc(shinkokuDat.Fuhyo1_1After2018.details[16].total, 22M, 78M);
            d = SetRound(d, 2, -2);
            shinkokuDat.Fuhyo1_1After2018.details[19].total = d;
            shinkokuDat.Fuhyo1_1After2018.details[19].SetVisibleTotal();

            // Row 12 is the positive part of row 10 minus rows 3 and 4. For example, 1000 − 300 −
            // 200 = 500 is shown, while 500 − 300 − 250 = −50 gives a hidden zero.
            d = shinkokuDat.Fuhyo1_1After2018.details[10].total
                - shinkokuDat.Fuhyo1_1After2018.details[3].total
                - shinkokuDat.Fuhyo1_1After2018.details[4].total;
            if (d > 0) {
                shinkokuDat.Fuhyo1_1After2018.details[12].total = d;
                shinkokuDat.Fuhyo1_1After2018.details[12].SetVisibleTotal();
            } else {
                shinkokuDat.Fuhyo1_1After2018.details[12].total = 0M;
                shinkokuDat.Fuhyo1_1After2018.details[12].SetInvisibleTotal();
            }

            // Row 13 takes the opposite difference, rounded by SetRound(d, 2, -2), and is shown
            // only when the result is not negative and row 12 is hidden. In the −50 example, row
            // 13 receives SetRound of 50.
            d = shinkokuDat.Fuhyo1_1After2018.details[3].total
                + shinkokuDat.Fuhyo1_1After2018.details[4].total
                - shinkokuDat.Fuhyo1_1After2018.details[10].total;
            d = SetRound(d, 2, -2);
            if (d >= 0 && !shinkokuDat.Fuhyo1_1After2018.details[12].visibleTotal) {
                shinkokuDat.Fuhyo1_1After2018.details[13].total = d;
                shinkokuDat.Fuhyo1_1After2018.details[13].SetVisibleTotal();
            } else {
                shinkokuDat.Fuhyo1_1After2018.details[13].total = 0M;
                shinkokuDat.Fuhyo1_1After2018.details[13].SetInvisibleTotal();
            }

            // Rows 15 and 16 mirror rows 12 and 13 in both total and visibility, so the pair below
            // is derived from whichever side of the difference is shown.
            shinkokuDat.Fuhyo1_1After2018.details[15].total = shinkokuDat.Fuhyo1_1After2018.details[12].total;
            shinkokuDat.Fuhyo1_1After2018.details[15].visibleTotal = shinkokuDat.Fuhyo1_1After2018.details[12].visibleTotal;
            shinkokuDat.Fuhyo1_1After2018.details[16].total = shinkokuDat.Fuhyo1_1After2018.details[13].total;
            shinkokuDat.Fuhyo1_1After2018.details[16].visibleTotal = shinkokuDat.Fuhyo1_1After2018.details[13].visibleTotal;

            // When the row 15 result is zero or negative, row 19 is computed and rounded from row
            // 16 and row 18 is hidden. Otherwise row 19 is hidden, so exactly one of the two stays
            // visible.
            d = ZeiCalc(shinkokuDat.Fuhyo1_1After2018.details[15].total, 22M, 78M);
            shinkokuDat.Fuhyo1_1After2018.details[18].total = d;
            shinkokuDat.Fuhyo1_1After2018.details[18].SetVisibleTotal();

            if (d <= 0) {
                d = ZeiCalc(shinkokuDat.Fuhyo1_1After2018.details[16].total, 22M, 78M);
                d = SetRound(d, 2, -2);
                shinkokuDat.Fuhyo1_1After2018.details[19].total = d;
                shinkokuDat.Fuhyo1_1After2018.details[19].SetVisibleTotal();
                shinkokuDat.Fuhyo1_1After2018.details[18].total = 0;
                shinkokuDat.Fuhyo1_1After2018.details[18].SetInvisibleTotal();
            } else {
                shinkokuDat.Fuhyo1_1After2018.details[19].total = 0;
                shinkokuDat.Fuhyo1_1After2018.details[19].SetInvisibleTotal();
            }

            // For an interim return, a positive row 18 is replaced by 0 but left visible; row 19
            // is already hidden in this case.
            if (taxInfo.IsChuukanShinkoku && shinkokuDat.Fuhyo1_1After2018.details[18].total > 0) {
                var dtTotal = 0m;
                shinkokuDat.Fuhyo1_1After2018.details[18].total = dtTotal;
                shinkokuDat.Fuhyo1_1After2018.details[18].SetVisibleTotal();
            }
        }

        private void CalcFuhyo2_3(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
        {
            if (taxInfo.IsKeikaSochi) {
                return;
            }
        }

        private void CalcFuhyo4_3(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
        {
            if (taxInfo.IsKeikaSochi) {
                return;
            }

            // Same shift as in CalcFuhyo1_3, three rows lower. Row 13 is read into 12 before row
            // 14 overwrites 13, then rows 17 and 18 move to 15 and 16.
            int fromRow = 13;
            int toRow = 12;
            shinkokuDat.Fuhyo4_1After2018.details[toRow].CopyFrom(shinkokuDat.Fuhyo4_1After2018.details[fromRow]);
            fromRow = 14;
            toRow = 13;
            shinkokuDat.Fuhyo4_1After2018.details[toRow].CopyFrom(shinkokuDat.Fuhyo4_1After2018.details[fromRow]);
            fromRow = 17;
            toRow = 15;
            shinkokuDat.Fuhyo4_1After2018.details[toRow].CopyFrom(shinkokuDat.Fuhyo4_1After2018.details[fromRow]);
            fromRow = 18;
            toRow = 16;
            shinkokuDat.Fuhyo4_1After2018.details[toRow].CopyFrom(shinkokuDat.Fuhyo4_1After2018.details[fromRow]);

            // Rows 11, 14 and every row from 17 on are cleared only after the copies have taken
            // their values.
            shinkokuDat.Fuhyo4_1After2018.details[11].ClearItemValues(false);
            shinkokuDat.Fuhyo4_1After2018.details[14].ClearItemValues(false);
            for (int i = 17; i < shinkokuDat.Fuhyo4_1After2018.details.Count; i++)
            {
                shinkokuDat.Fuhyo4_1After2018.details[i].ClearItemValues(false);
            }

            // Rows 9 through 16 keep only their totals; the 8K and 10 percent columns are zeroed
            // and hidden.
            for (int i = 9; i <= 16; i++)
            {
                foreach (TaxRate rate in new TaxRate[] { TaxRate.Percent8K, TaxRate.Percent10 }) {
                    shinkokuDat.Fuhyo4_1After2018.details[i].kin[(int)rate] = 0M;
                    shinkokuDat.Fuhyo4_1After2018.details[i].SetInvisible(rate);
                }
            }

            // Row 9 keeps its own total and is shown only when that total is positive.
            decimal dt = shinkokuDat.Fuhyo4_1After2018.details[9].total;
            shinkokuDat.Fuhyo4_1After2018.details[9].total = dt;
            shinkokuDat.Fuhyo4_1After2018.details[9].SetVisibleTotal();
            if (dt <= 0) {
                shinkokuDat.Fuhyo4_1After2018.details[9].SetInvisibleTotal();
            }

            // Row 10 is rounded and shown only when it is not negative and row 9 is hidden, so
            // rows 9 and 10 are never both visible.
            dt = shinkokuDat.Fuhyo4_1After2018.details[10].total;
            dt = SetRound(dt, 2, -2);
            shinkokuDat.Fuhyo4_1After2018.details[10].total = dt;
            shinkokuDat.Fuhyo4_1After2018.details[10].SetVisibleTotal();
            if (dt < 0 || shinkokuDat.Fuhyo4_1After2018.details[9].visibleTotal) {
                shinkokuDat.Fuhyo4_1After2018.details[10].SetInvisibleTotal();
            }

            // Rows 12 and 13 repeat the rule of rows 9 and 10 with the same totals. Row 13 passes
            // row 10's already rounded total through SetRound again.
            dt = shinkokuDat.Fuhyo4_1After2018.details[9].total;
            shinkokuDat.Fuhyo4_1After2018.details[12].total = dt;
            shinkokuDat.Fuhyo4_1After2018.details[12].SetVisibleTotal();
            if (dt <= 0) {
                shinkokuDat.Fuhyo4_1After2018.details[12].SetInvisibleTotal();
            }

            dt = shinkokuDat.Fuhyo4_1After2018.details[10].total;
            dt = SetRound(dt, 2, -2);
            shinkokuDat.Fuhyo4_1After2018.details[13].total = dt;
            shinkokuDat.Fuhyo4_1After2018.details[13].SetVisibleTotal();
            if (dt < 0 || shinkokuDat.Fuhyo4_1After2018.details[12].visibleTotal) {
                shinkokuDat.Fuhyo4_1After2018.details[13].SetInvisibleTotal();
            }

            // Row 15 is ZeiCalc of row 12. If that is zero or negative, row 16 gets the rounded
            // ZeiCalc of row 13 and row 15 becomes a hidden zero; otherwise row 16 is a hidden
            // zero.
            dt = ZeiCalc(shinkokuDat.Fuhyo4_1After2018.details[12].total, 22, 78);
            shinkokuDat.Fuhyo4_1After2018.details[15].total = dt;
            shinkokuDat.Fuhyo4_1After2018.details[15].SetVisibleTotal();
            if (dt <= 0) {
                dt = ZeiCalc(shinkokuDat.Fuhyo4_1After2018.details[13].total, 22, 78);
                dt = SetRound(dt, 2, -2);
                shinkokuDat.Fuhyo4_1After2018.details[16].total = dt;
                shinkokuDat.Fuhyo4_1After2018.details[16].SetVisibleTotal();
                shinkokuDat.Fuhyo4_1After2018.details[15].total = 0M;
                shinkokuDat.Fuhyo4_1After2018.details[15].SetInvisibleTotal();
            } else {
                shinkokuDat.Fuhyo4_1After2018.details[16].total = 0;
                shinkokuDat.Fuhyo4_1After2018.details[16].SetInvisibleTotal();
            }

            // For an interim return, a positive row 15 becomes a visible 0, while row 16 is
            // already hidden.
            if (taxInfo.IsChuukanShinkoku && shinkokuDat.Fuhyo4_1After2018.details[15].total > 0) {
                var dtTotal = 0m;
                shinkokuDat.Fuhyo4_1After2018.details[15].total = dtTotal;
                shinkokuDat.Fuhyo4_1After2018.details[15].SetVisibleTotal();
            }
        }

        private void CalcFuhyo5_3(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
        {
            if (taxInfo.IsKeikaSochi) {
                return;
            }
        }

        /// <summary>
        /// Returns the deductible purchase tax. When refunds are enabled and the purchase deduction
        /// print option is off, it sums only the visible rows 10, 12 and 13, and hidden rows add
        /// nothing. Otherwise it takes row 27 (差引 控除対象仕入税額) as it stands.
        /// </summary>
        public static decimal GetShiireKojoZei(SZeiCondInfo taxInfo, SZeiReportBase zAdr, bool enableShohizeiKanpu)
        {
            var dtTotal = 0m;
            var shinkokuDat = zAdr.Fuhyo2_1After2018;
            var shinkokuDatIppan = zAdr as SZeiReport;

            // shinkokuDatIppan comes from an as-cast and is read only when UseShirTokureiKouri is
            // set, so that branch needs zAdr to be an SZeiReport.
            if (enableShohizeiKanpu && !taxInfo.UseShiireKojoPrn) {
                if (!taxInfo.UseShirTokureiKouri) {
                    dtTotal = (shinkokuDat.details[10].visibleTotal ?
                                shinkokuDat.details[10].total : 0)
                            + (shinkokuDat.details[12].visibleTotal ?
                                shinkokuDat.details[12].total : 0)
                            + (shinkokuDat.details[13].visibleTotal ?
                                shinkokuDat.details[13].total : 0);
                } else {
                    // The kyuZeiRituTotal values of the visible rows 10, 12 and 13 are summed. The
                    // Detail19 and Detail20 totals of PaperTokureiShiireKouri are added, then
                    // Detail09's 8K tax, Detail10's 10 percent tax and both taxes of Detail16 are
                    // subtracted.
                    dtTotal = (shinkokuDat.details[10].visibleKyuZeiRituTotal ?
                                shinkokuDat.details[10].kyuZeiRituTotal : 0)
                            + (shinkokuDat.details[12].visibleKyuZeiRituTotal ?
                                shinkokuDat.details[12].kyuZeiRituTotal : 0)
                            + (shinkokuDat.details[13].visibleKyuZeiRituTotal ?
                                shinkokuDat.details[13].kyuZeiRituTotal : 0)
                            + shinkokuDatIppan.PaperTokureiShiireKouri.Detail19_Total
                            + shinkokuDatIppan.PaperTokureiShiireKouri.Detail20_Total
                            - shinkokuDatIppan.PaperTokureiShiireKouri.Detail09_Zei8K
                            - shinkokuDatIppan.PaperTokureiShiireKouri.Detail10_Zei10
                            - shinkokuDatIppan.PaperTokureiShiireKouri.Detail16_Zei8K
                            - shinkokuDatIppan.PaperTokureiShiireKouri.Detail16_Zei10;
                }
            } else {
                // Row 27 is returned without checking its visibility.
                dtTotal = shinkokuDat.details[27].total;
            }

            return dtTotal;
        }

        private static void ClearReportArea(SZeiReportBase shinkokuDat)
        {
            shinkokuDat.ClearSZeiYearPaperValuesAll();
        }

        /// <summary>
        /// The row titles of schedules 1-1 and 1-3 are adjusted from taxInfo, in that order.
        /// </summary>
        private static void CorrectReportRowTitleForIppan(SZeiReport shinkokuDat, SZeiCondInfo taxInfo)
        {
            shinkokuDat.CorrectRowTitleFuhyo1_1(taxInfo);
            shinkokuDat.CorrectRowTitleFuhyo1_3(taxInfo);
        }

        /// <summary>
        /// Same as the Ippan variant, but for schedules 4-1 and 4-3.
        /// </summary>
        private static void CorrectReportRowTitleForKani(SZeiReport shinkokuDat, SZeiCondInfo taxInfo)
        {
            shinkokuDat.CorrectRowTitleFuhyo4_1(taxInfo);
            shinkokuDat.CorrectRowTitleFuhyo4_3(taxInfo);
        }
    }
}
