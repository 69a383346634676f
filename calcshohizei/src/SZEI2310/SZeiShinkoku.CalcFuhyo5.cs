/*
 * Fills the detail rows of shinkokuDat.Fuhyo5_1After2023 and Fuhyo5_2After2023 from Fuhyo4 rows
 * and from taxInfo's per-business sales fields. Both forms are cleared first. Rows 1 to 3 are then
 * taken from Fuhyo4 rows 2, 3 and 5, and row 4 nets them per rate column. With at most one
 * business, row 7 is derived from a table rate and the method returns. Otherwise rows 12 to 17 and
 * 21 to 26 are filled for JigyoKbnValue One to Six, and CalcFuhyo5_2 finishes with the collected
 * flags. Fuhyo5_2 is written past clearing only under IsKeikaSochi, and its totals reach Fuhyo5_1
 * as kyuZeiRituTotal.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2310
{
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        /// <summary>
        /// Writes into shinkokuDat and into the instance fields l_bKanben*, l_bKanbenTotal5_*,
        /// l_bHenkanOoi_Kyu and l_nMinashiRate; nothing is returned. The Fuhyo4_1After2023 rows
        /// must already hold their values, and so must the Fuhyo4_2After2023 rows when IsKeikaSochi
        /// is set, because rows 1 to 3 here are filled from them and later rows build on those.
        /// Column indexes follow the SetVisible calls: on Fuhyo5_1, kin[3] is Percent10 and kin[4]
        /// is Percent8K; on Fuhyo5_2, kin[0], kin[1] and kin[2] are Percent3, Percent5 and
        /// Percent8.
        /// </summary>
        private void CalcFuhyo5(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
        {
            // Read here for GetJigyoCnt, and read again from taxInfo in the single-business path
            // just before it is used as a position in the rate table.
            short jigyoKbn = taxInfo.jigyoKbn;
            // kingaku, henkanKingaku and total are scratch values shared by every block below.
            // Each block assigns them before reading them, so nothing computed for one row, rate
            // or business leaks into the next.
            decimal kingaku = 0m;
            decimal henkanKingaku = 0m;
            decimal total = 0m;
            // Fetched once. It is indexed only in the jigyoCnt <= 1 path, at position jigyoKbn -
            // 1, and only after a range check.
            int[] minashiRateTable = MinashiRateHelper.MinashiRateTable;
            // Scratch pairs for the Percent8, Percent5 and Percent3 columns of Fuhyo5_2. Every
            // assignment to them sits inside an IsKeikaSochi block, so without that flag they stay
            // 0 and are never stored.
            decimal kingaku8 = 0m;
            decimal henkanKingaku8 = 0m;
            decimal kingaku5 = 0m;
            decimal henkanKingaku5 = 0m;
            decimal kingaku3 = 0m;
            decimal henkanKingaku3 = 0m;
            // These flags record whether row 2 of Fuhyo5_1, or of Fuhyo5_2, holds any non-zero
            // value. Nothing in this method reads them; they are only handed to CalcFuhyo5_2 at
            // the end.
            bool hasDetail2Amount = false;
            bool hasKyuDetail2Amount = false;
            // isMinus and isKyuMinus become true when a row 4 net goes below zero and is clamped.
            // They switch the row 4 and row 7 totals from a sum of columns to a net of row totals,
            // and in the multi-business path they are also passed to CalcFuhyo5_2.
            bool isMinus = false;
            bool isKyuMinus = false;
            // Always constructed, but filled by CalcKani only when UseUrgTokurei is set. Its
            // Jigyo[0] to Jigyo[5] entries are read only in the non-Tumiage branch under that same
            // flag, and only for the Percent10 and Percent8K columns of businesses One to Six.
            TokureiOutputKani kaniTokureiData = new TokureiOutputKani();
            if (taxInfo.UseUrgTokurei)
            {
                // CalcKani fills kaniTokureiData through ref using the TokureiUriage10DaysKani
                // parameter. It runs before any block that reads Jigyo[n].Uriage or
                // Jigyo[n].UriageHenkan, so those reads see the filled data.
                CalcTokureiForFuhyo.CalcKani(SZeiTokureiCalcParam.TokureiUriage10DaysKani, ref kaniTokureiData);
            }
            // ClearDetailValues is called for every Fuhyo5_2 index below l_DataMax[9, 0] before
            // anything is written, and the next loop does the same for Fuhyo5_1 below l_DataMax[8,
            // 0]. Some rows are not written again in this call: rows 12 to 26 in the
            // single-business path, and every Fuhyo5_2 row when IsKeikaSochi is false. Those rows
            // keep exactly what clearing left.
            for (int i = 0; i < l_DataMax[9, 0]; i++)
            {
                shinkokuDat.Fuhyo5_2After2023.ClearDetailValues(i);
            }
            for (int j = 0; j < l_DataMax[8, 0]; j++)
            {
                shinkokuDat.Fuhyo5_1After2023.ClearDetailValues(j);
            }
            // Maps this form's rows 1, 2 and 3 onto Fuhyo4 rows 2, 3 and 5. For k = 1 and 2 the
            // index is k + 1; k == 3 adds 2 instead, so Fuhyo4 row 4 is skipped. The Fuhyo5_1 loop
            // below repeats the same mapping.
            int fuhyo4Index = 0;
            // Fuhyo5_2 rows are filled only under IsKeikaSochi. Without it they keep their cleared
            // state, and the kyuZeiRituTotal copies in the next loop are skipped as well.
            if (taxInfo.IsKeikaSochi)
            {
                for (int k = 1; k <= 3; k++)
                {
                    fuhyo4Index = k + 1;
                    if (k == 3)
                    {
                        fuhyo4Index = k + 2;
                    }
                    // CopyKinAndTotal receives Fuhyo5_2 row k first and Fuhyo4_2 row fuhyo4Index
                    // second. The row 2 check and the kyuZeiRituTotal copies that follow read the
                    // Fuhyo5_2 side, so these three rows must be complete before the Fuhyo5_1 loop
                    // runs.
                    SZeiShinkokuBase.CopyKinAndTotal(shinkokuDat.Fuhyo5_2After2023.details[k], shinkokuDat.Fuhyo4_2After2023.details[fuhyo4Index]);
                }
                // Any non-zero Percent3, Percent5 or Percent8 amount in row 2 of Fuhyo5_2 sets
                // hasKyuDetail2Amount. The check sits inside the IsKeikaSochi block, so the flag
                // stays false otherwise.
                if (shinkokuDat.Fuhyo5_2After2023.details[2].kin[2] != 0 || shinkokuDat.Fuhyo5_2After2023.details[2].kin[1] != 0 || shinkokuDat.Fuhyo5_2After2023.details[2].kin[0] != 0)
                {
                    hasKyuDetail2Amount = true;
                }
            }
            // Fills Fuhyo5_1 rows 1 to 3 with the same row mapping as above. This loop runs
            // whether or not IsKeikaSochi is set; only the old-rate carry inside it depends on
            // that flag.
            for (int l = 1; l <= 3; l++)
            {
                if (taxInfo.IsKeikaSochi)
                {
                    // The old-rate total of Fuhyo5_2 row l, and its visibility, become
                    // kyuZeiRituTotal on Fuhyo5_1 row l. This is why the Fuhyo5_2 loop above has
                    // to run first.
                    shinkokuDat.Fuhyo5_1After2023.details[l].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2023.details[l].total;
                    shinkokuDat.Fuhyo5_1After2023.details[l].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2023.details[l].visibleTotal;
                }
                fuhyo4Index = l + 1;
                if (l == 3)
                {
                    fuhyo4Index = l + 2;
                }
                SZeiShinkokuBase.CopyKinAndTotal(shinkokuDat.Fuhyo5_1After2023.details[l], shinkokuDat.Fuhyo4_1After2023.details[fuhyo4Index]);
            }
            // Row 2 of Fuhyo5_1 counts as having an amount when any of three values is non-zero:
            // the Percent10 column kin[3], the Percent8K column kin[4], or the carried old-rate
            // total. Without IsKeikaSochi, the old-rate total is whatever clearing left.
            if (shinkokuDat.Fuhyo5_1After2023.details[2].kin[3] != 0 || shinkokuDat.Fuhyo5_1After2023.details[2].kin[4] != 0 || shinkokuDat.Fuhyo5_1After2023.details[2].kyuZeiRituTotal != 0)
            {
                hasDetail2Amount = true;
            }
            // The count decides the path further down. A count of 0 or 1 takes the row 7 path and
            // returns early; any higher count fills the per-business rows 12 to 26 and calls
            // CalcFuhyo5_2.
            int jigyoCnt = GetJigyoCnt(taxInfo, jigyoKbn);
            // CheckKanben sets one l_bKanben flag per rate. In the single-business path every one
            // of them is reset to false before returning, so these values survive only when more
            // than one business is counted.
            l_bKanben3 = CheckKanben(taxInfo, S_SIWAKE.TaxRate.Percent3);
            l_bKanben5 = CheckKanben(taxInfo, S_SIWAKE.TaxRate.Percent5);
            l_bKanben8 = CheckKanben(taxInfo, S_SIWAKE.TaxRate.Percent8);
            l_bKanben8_Kei = CheckKanben(taxInfo, S_SIWAKE.TaxRate.Percent8K);
            l_bKanben10 = CheckKanben(taxInfo, S_SIWAKE.TaxRate.Percent10);
            // Both total flags start false on every call, whatever an earlier call left in them.
            l_bKanbenTotal5_1 = false;
            l_bKanbenTotal5_2 = false;
            // If rows 1, 2 and 3 all hold zero in the Percent8K column kin[4], l_bKanben8_Kei is
            // forced to false, whatever CheckKanben returned. The next check does the same for
            // l_bKanben10 and the Percent10 column kin[3].
            if (shinkokuDat.Fuhyo5_1After2023.details[1].kin[4] == 0 && shinkokuDat.Fuhyo5_1After2023.details[2].kin[4] == 0 && shinkokuDat.Fuhyo5_1After2023.details[3].kin[4] == 0)
            {
                l_bKanben8_Kei = false;
            }
            if (shinkokuDat.Fuhyo5_1After2023.details[1].kin[3] == 0 && shinkokuDat.Fuhyo5_1After2023.details[2].kin[3] == 0 && shinkokuDat.Fuhyo5_1After2023.details[3].kin[3] == 0)
            {
                l_bKanben10 = false;
            }
            if (shinkokuDat.Fuhyo5_1After2023.details[1].total == 0 && shinkokuDat.Fuhyo5_1After2023.details[2].total == 0 && shinkokuDat.Fuhyo5_1After2023.details[3].total == 0)
            {
                l_bKanbenTotal5_1 = false;
            }
            // IsHenkanOoi is evaluated for Fuhyo5_2 on every call. Its result is discarded when
            // IsKeikaSochi is false, so l_bHenkanOoi_Kyu can only be true under IsKeikaSochi.
            l_bHenkanOoi_Kyu = IsHenkanOoi(taxInfo, shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2);
            if (!taxInfo.IsKeikaSochi)
            {
                l_bHenkanOoi_Kyu = false;
            }
            // Each column of Fuhyo5_2 row 4 is row 1 plus row 2 minus row 3. A negative result is
            // clamped to 0, and isKyuMinus records that a clamp happened.
            if (taxInfo.IsKeikaSochi)
            {
                // Example: Percent8 amounts of 500, 0 and 700 in rows 1, 2 and 3 give -200. That
                // is stored as 0, and isKyuMinus is set.
                kingaku8 = shinkokuDat.Fuhyo5_2After2023.details[1].kin[2] + shinkokuDat.Fuhyo5_2After2023.details[2].kin[2] - shinkokuDat.Fuhyo5_2After2023.details[3].kin[2];
                if (kingaku8 < 0)
                {
                    kingaku8 = 0m;
                    isKyuMinus = true;
                }
                shinkokuDat.Fuhyo5_2After2023.details[4].kin[2] = kingaku8;
                // SetVisible is called for each column right after its value is stored. This
                // method places no condition on that call, so the clamped 0 goes through the same
                // step.
                shinkokuDat.Fuhyo5_2After2023.details[4].SetVisible(S_SIWAKE.TaxRate.Percent8);
                // The Percent5 column kin[1] follows the same net-and-clamp rule. A clamp here
                // also sets isKyuMinus, so one flag covers all three old-rate columns.
                kingaku5 = shinkokuDat.Fuhyo5_2After2023.details[1].kin[1] + shinkokuDat.Fuhyo5_2After2023.details[2].kin[1] - shinkokuDat.Fuhyo5_2After2023.details[3].kin[1];
                if (kingaku5 < 0)
                {
                    kingaku5 = 0m;
                    isKyuMinus = true;
                }
                shinkokuDat.Fuhyo5_2After2023.details[4].kin[1] = kingaku5;
                shinkokuDat.Fuhyo5_2After2023.details[4].SetVisible(S_SIWAKE.TaxRate.Percent5);
                kingaku3 = shinkokuDat.Fuhyo5_2After2023.details[1].kin[0] + shinkokuDat.Fuhyo5_2After2023.details[2].kin[0] - shinkokuDat.Fuhyo5_2After2023.details[3].kin[0];
                if (kingaku3 < 0)
                {
                    kingaku3 = 0m;
                    isKyuMinus = true;
                }
                shinkokuDat.Fuhyo5_2After2023.details[4].kin[0] = kingaku3;
                shinkokuDat.Fuhyo5_2After2023.details[4].SetVisible(S_SIWAKE.TaxRate.Percent3);
                // When no column was clamped, the row 4 total is simply the sum of the three
                // stored columns.
                kingaku = shinkokuDat.Fuhyo5_2After2023.details[4].kin[0] + shinkokuDat.Fuhyo5_2After2023.details[4].kin[1] + shinkokuDat.Fuhyo5_2After2023.details[4].kin[2];
                // After a clamp, the column sum is at least the true net, so the total is
                // recomputed as row 1 total plus row 2 total minus row 3 total, clamped at 0.
                // Example: Percent8 gives 500 + 0 - 700, clamped to 0, and Percent5 gives 300 + 0
                // - 100 = 200. The column sum would be 200, but with row totals of 800, 0 and 800
                // the stored total is 0.
                if (isKyuMinus)
                {
                    kingaku = shinkokuDat.Fuhyo5_2After2023.details[1].total + shinkokuDat.Fuhyo5_2After2023.details[2].total - shinkokuDat.Fuhyo5_2After2023.details[3].total;
                    if (kingaku < 0)
                    {
                        kingaku = 0m;
                    }
                }
                shinkokuDat.Fuhyo5_2After2023.details[4].total = kingaku;
                shinkokuDat.Fuhyo5_2After2023.details[4].SetVisibleTotal();
                // The Fuhyo5_2 row 4 total is carried to Fuhyo5_1 row 4 as kyuZeiRituTotal. There
                // it becomes one of the parts summed into the Fuhyo5_1 row 4 total below.
                shinkokuDat.Fuhyo5_1After2023.details[4].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2023.details[4].total;
                shinkokuDat.Fuhyo5_1After2023.details[4].SetVisibleKyuZeiRituTotal();
            }
            // isMinus is also set when the unclamped old-rate net of row totals is negative under
            // IsKeikaSochi. A negative Fuhyo5_2 net therefore changes how the Fuhyo5_1 row 4 and
            // row 7 totals are formed, even when both Fuhyo5_1 columns net to positive values.
            if (shinkokuDat.Fuhyo5_2After2023.details[1].total + shinkokuDat.Fuhyo5_2After2023.details[2].total - shinkokuDat.Fuhyo5_2After2023.details[3].total < 0 && taxInfo.IsKeikaSochi)
            {
                isMinus = true;
            }
            // The Percent10 net for Fuhyo5_1 row 4 is clamped like the old-rate columns. Example:
            // 1000 + 200 - 1500 = -300 is stored as 0 and sets isMinus.
            kingaku = shinkokuDat.Fuhyo5_1After2023.details[1].kin[3] + shinkokuDat.Fuhyo5_1After2023.details[2].kin[3] - shinkokuDat.Fuhyo5_1After2023.details[3].kin[3];
            if (kingaku < 0)
            {
                kingaku = 0m;
                isMinus = true;
            }
            shinkokuDat.Fuhyo5_1After2023.details[4].kin[3] = kingaku;
            shinkokuDat.Fuhyo5_1After2023.details[4].SetVisible(S_SIWAKE.TaxRate.Percent10);
            // The Percent8K column kin[4] uses the same net-and-clamp rule, and a clamp here also
            // sets isMinus.
            kingaku = shinkokuDat.Fuhyo5_1After2023.details[1].kin[4] + shinkokuDat.Fuhyo5_1After2023.details[2].kin[4] - shinkokuDat.Fuhyo5_1After2023.details[3].kin[4];
            if (kingaku < 0)
            {
                kingaku = 0m;
                isMinus = true;
            }
            shinkokuDat.Fuhyo5_1After2023.details[4].kin[4] = kingaku;
            shinkokuDat.Fuhyo5_1After2023.details[4].SetVisible(S_SIWAKE.TaxRate.Percent8K);
            // The row 4 total adds only the parts whose visibility flags are set: the carried
            // old-rate total, Percent8K and Percent10. A part that is not visible is left out of
            // the total even if its stored value is non-zero.
            total = 0m;
            if (shinkokuDat.Fuhyo5_1After2023.details[4].visibleKyuZeiRituTotal)
            {
                total += shinkokuDat.Fuhyo5_1After2023.details[4].kyuZeiRituTotal;
            }
            if (shinkokuDat.Fuhyo5_1After2023.details[4].visible[4])
            {
                total += shinkokuDat.Fuhyo5_1After2023.details[4].kin[4];
            }
            if (shinkokuDat.Fuhyo5_1After2023.details[4].visible[3])
            {
                total += shinkokuDat.Fuhyo5_1After2023.details[4].kin[3];
            }
            // When a clamp happened, or the old-rate net was negative, the visible-part sum is
            // replaced by row 1 total plus row 2 total minus row 3 total, clamped at 0. Example:
            // totals of 1200, 0 and 1500 give -300, so 0 is stored.
            if (isMinus)
            {
                total = shinkokuDat.Fuhyo5_1After2023.details[1].total + shinkokuDat.Fuhyo5_1After2023.details[2].total - shinkokuDat.Fuhyo5_1After2023.details[3].total;
                if (total < 0)
                {
                    total = 0m;
                }
            }
            shinkokuDat.Fuhyo5_1After2023.details[4].total = total;
            shinkokuDat.Fuhyo5_1After2023.details[4].SetVisibleTotal();
            // Single-business path. Only row 7 is derived, from row 4 with one rate, and the
            // method returns without filling rows 12 to 26 or calling CalcFuhyo5_2.
            if (jigyoCnt <= 1)
            {
                int minashiRate = 0;
                jigyoKbn = taxInfo.jigyoKbn;
                // jigyoKbn is used as a 1-based index into the table. A value of 0 or above the
                // table length leaves the rate at 0, so every deemed amount below is computed with
                // rate 0.
                if (jigyoKbn >= 1 && jigyoKbn <= minashiRateTable.Length)
                {
                    // The table is read through jigyoKbn as a 1-based position, so a jigyoKbn of 3
                    // reads minashiRateTable[2].
                    minashiRate = minashiRateTable[jigyoKbn - 1];
                }
                // The chosen rate, or 0 when jigyoKbn is out of range, stays in l_nMinashiRate
                // after this method returns.
                l_nMinashiRate = minashiRate;
                if (taxInfo.IsKeikaSochi)
                {
                    // Each Fuhyo5_2 row 7 column is CalcMinashiRate applied to the matching
                    // clamped row 4 column with the same rate. This only runs under IsKeikaSochi.
                    kingaku8 = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_2After2023.details[4].kin[2], minashiRate);
                    shinkokuDat.Fuhyo5_2After2023.details[7].kin[2] = kingaku8;
                    shinkokuDat.Fuhyo5_2After2023.details[7].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    kingaku5 = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_2After2023.details[4].kin[1], minashiRate);
                    shinkokuDat.Fuhyo5_2After2023.details[7].kin[1] = kingaku5;
                    shinkokuDat.Fuhyo5_2After2023.details[7].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    kingaku3 = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_2After2023.details[4].kin[0], minashiRate);
                    shinkokuDat.Fuhyo5_2After2023.details[7].kin[0] = kingaku3;
                    shinkokuDat.Fuhyo5_2After2023.details[7].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }
                // Every l_bKanben flag and both total flags are cleared in this path, overriding
                // the CheckKanben results computed earlier. They are cleared once more just before
                // the return.
                l_bKanben3 = false;
                l_bKanben5 = false;
                l_bKanben8 = false;
                l_bKanben8_Kei = false;
                l_bKanben10 = false;
                l_bKanbenTotal5_1 = false;
                l_bKanbenTotal5_2 = false;
                if (taxInfo.IsKeikaSochi)
                {
                    // CalTotal5 forms the row 7 old-rate total only when at least one of the three
                    // columns was marked visible. Otherwise the total is not written here and
                    // stays as clearing left it.
                    if (shinkokuDat.Fuhyo5_2After2023.details[7].visible[0] || shinkokuDat.Fuhyo5_2After2023.details[7].visible[1] || shinkokuDat.Fuhyo5_2After2023.details[7].visible[2])
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[7].total = CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, 7);
                        shinkokuDat.Fuhyo5_2After2023.details[7].SetVisibleTotal();
                        // When a row 4 column was clamped, the CalTotal5 result is replaced with
                        // CalcMinashiRate of the row 4 total. Row 4's total was itself rebuilt
                        // from row totals in that case, so row 7 follows the same net that row 4
                        // shows rather than the clamped columns.
                        if (isKyuMinus)
                        {
                            kingaku = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_2After2023.details[4].total, minashiRate);
                            shinkokuDat.Fuhyo5_2After2023.details[7].total = kingaku;
                        }
                    }
                    // The row 7 old-rate total and its visibility are carried into Fuhyo5_1 row 7,
                    // as was done for row 4, so that Fuhyo5_1 row 7 can add them into its own
                    // total.
                    shinkokuDat.Fuhyo5_1After2023.details[7].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2023.details[7].total;
                    shinkokuDat.Fuhyo5_1After2023.details[7].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2023.details[7].visibleTotal;
                }
                // The Percent10 and Percent8K row 7 columns apply the same rate to the Fuhyo5_1
                // row 4 columns. Only the Percent8K result goes through SetRound before it is
                // stored.
                kingaku = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_1After2023.details[4].kin[3], minashiRate);
                shinkokuDat.Fuhyo5_1After2023.details[7].kin[3] = kingaku;
                shinkokuDat.Fuhyo5_1After2023.details[7].SetVisible(S_SIWAKE.TaxRate.Percent10);
                kingaku = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_1After2023.details[4].kin[4], minashiRate);
                kingaku = SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[7].kin[4] = kingaku;
                shinkokuDat.Fuhyo5_1After2023.details[7].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                // The Fuhyo5_1 row 7 total is the sum of its visible parts, built the same way as
                // the row 4 total.
                total = 0m;
                if (shinkokuDat.Fuhyo5_1After2023.details[7].visibleKyuZeiRituTotal)
                {
                    total += shinkokuDat.Fuhyo5_1After2023.details[7].kyuZeiRituTotal;
                }
                if (shinkokuDat.Fuhyo5_1After2023.details[7].visible[4])
                {
                    total += shinkokuDat.Fuhyo5_1After2023.details[7].kin[4];
                }
                if (shinkokuDat.Fuhyo5_1After2023.details[7].visible[3])
                {
                    total += shinkokuDat.Fuhyo5_1After2023.details[7].kin[3];
                }
                shinkokuDat.Fuhyo5_1After2023.details[7].total = total;
                shinkokuDat.Fuhyo5_1After2023.details[7].SetVisibleTotal();
                // With isMinus set, the row 7 total becomes CalcMinashiRate of the row 4 total
                // instead. At this point row 4's total already holds the net of row totals.
                if (isMinus)
                {
                    kingaku = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_1After2023.details[4].total, minashiRate);
                    shinkokuDat.Fuhyo5_1After2023.details[7].total = kingaku;
                }
                l_bKanben3 = false;
                l_bKanben5 = false;
                l_bKanben8 = false;
                l_bKanben8_Kei = false;
                l_bKanben10 = false;
                l_bKanbenTotal5_1 = false;
                l_bKanbenTotal5_2 = false;
                // Returning here means isMinus, isKyuMinus and the two row 2 flags are never
                // passed on, and the per-business rows keep their cleared state.
                return;
            }
            // Both branches fill rows 12 to 17 and 21 to 26, for JigyoKbnValue One to Six in that
            // order, but with different formulas. This branch sums the Nuki, Zei and Komi fields
            // before scaling. The IsUriageTumiage branch below scales only Komi and then adds Nuki
            // or a scaled Zei separately.
            if (!taxInfo.IsUriageTumiage)
            {
                // Each block first asks IsMotoAtaiZeroForNotTumiage about its business and rate.
                // The computed value is stored either way; the flag only decides whether
                // SetVisible is called for that column.
                bool motoAtaiZeroForNotTumiage = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent10);
                // With UseUrgTokurei, the Percent10 value for business One comes from
                // kaniTokureiData.Jigyo[0]: Uriage Zeinuki minus UriageHenkan Zeinuki. SetRound is
                // not applied to it here.
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[0].Uriage.Hyoujun10.Zeinuki;
                    henkanKingaku = kaniTokureiData.Jigyo[0].UriageHenkan.Hyoujun10.Zeinuki;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    // Without the tokurei data, the three sales fields are summed, mItakuTesu1_10
                    // is taken off, and the result is multiplied by 100 and divided by 110.
                    // Example: Nuki 0, Zei 0, Komi 11000 and ItakuTesu 0 give 10000 before
                    // rounding. Decimal division keeps any fraction until SetRound.
                    kingaku = taxInfo.mKzUrg1_Nuki10 + taxInfo.mKzUrg1_Zei10 + taxInfo.mKzUrg1_Komi10;
                    kingaku -= taxInfo.mItakuTesu1_10;
                    kingaku = kingaku * 100 / 110;
                    // The henkan side has no ItakuTesu deduction. Example: a henkan Komi of 1100
                    // scales to 1000, so the figures above leave 10000 - 1000 = 9000.
                    henkanKingaku = taxInfo.mKzUrgHen1_Nuki10 + taxInfo.mKzUrgHen1_Zei10 + taxInfo.mKzUrgHen1_Komi10;
                    henkanKingaku = henkanKingaku * 100 / 110;
                    // Each side is rounded before the subtraction, and the difference is rounded
                    // again, so rounding happens at three points rather than once on the net.
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                    henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                // Row 12 holds business One, with Percent10 in kin[3]. The value is written even
                // when the visibility flag is false.
                shinkokuDat.Fuhyo5_1After2023.details[12].kin[3] = kingaku;
                if (motoAtaiZeroForNotTumiage)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business One repeats the same steps with divisor 108 and stores
                // the result in kin[4] of row 12.
                bool motoAtaiZeroForNotTumiage2 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent8K);
                if (taxInfo.UseUrgTokurei)
                {
                    // The tokurei path reads the Keigen8 entries instead of Hyoujun10, still using
                    // Zeinuki minus the UriageHenkan Zeinuki.
                    kingaku = kaniTokureiData.Jigyo[0].Uriage.Keigen8.Zeinuki;
                    henkanKingaku = kaniTokureiData.Jigyo[0].UriageHenkan.Keigen8.Zeinuki;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    // Example: a Komi of 10800, with Nuki, Zei and ItakuTesu all 0, scales to
                    // 10000 before SetRound.
                    kingaku = taxInfo.mKzUrg1_Nuki8K + taxInfo.mKzUrg1_Zei8K + taxInfo.mKzUrg1_Komi8K;
                    kingaku -= taxInfo.mItakuTesu1_8K;
                    kingaku = kingaku * 100 / 108;
                    henkanKingaku = taxInfo.mKzUrgHen1_Nuki8K + taxInfo.mKzUrgHen1_Zei8K + taxInfo.mKzUrgHen1_Komi8K;
                    henkanKingaku = henkanKingaku * 100 / 108;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                    henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                shinkokuDat.Fuhyo5_1After2023.details[12].kin[4] = kingaku;
                if (motoAtaiZeroForNotTumiage2)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // The Percent8, Percent5 and Percent3 columns go to Fuhyo5_2 and are computed only
                // under IsKeikaSochi. They always use the taxInfo fields, even when UseUrgTokurei
                // is set, because no kaniTokureiData value is read for these rates.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForNotTumiage3 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 divides by 108 like Percent8K, but it reads the fields without the
                    // K suffix and writes kin[2] of Fuhyo5_2 row 12.
                    kingaku8 = taxInfo.mKzUrg1_Nuki8 + taxInfo.mKzUrg1_Zei8 + taxInfo.mKzUrg1_Komi8;
                    kingaku8 -= taxInfo.mItakuTesu1_8;
                    kingaku8 = kingaku8 * 100 / 108;
                    henkanKingaku8 = taxInfo.mKzUrgHen1_Nuki8 + taxInfo.mKzUrgHen1_Zei8 + taxInfo.mKzUrgHen1_Komi8;
                    henkanKingaku8 = henkanKingaku8 * 100 / 108;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[12].kin[2] = kingaku8;
                    if (motoAtaiZeroForNotTumiage3)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForNotTumiage4 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 uses divisor 105: a Komi of 10500 scales to 10000 before SetRound.
                    // The result goes into kin[1].
                    kingaku5 = taxInfo.mKzUrg1_Nuki5 + taxInfo.mKzUrg1_Zei5 + taxInfo.mKzUrg1_Komi5;
                    kingaku5 -= taxInfo.mItakuTesu1_5;
                    kingaku5 = kingaku5 * 100 / 105;
                    henkanKingaku5 = taxInfo.mKzUrgHen1_Nuki5 + taxInfo.mKzUrgHen1_Zei5 + taxInfo.mKzUrgHen1_Komi5;
                    henkanKingaku5 = henkanKingaku5 * 100 / 105;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[12].kin[1] = kingaku5;
                    if (motoAtaiZeroForNotTumiage4)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForNotTumiage5 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 uses divisor 103: a Komi of 1030 scales to 1000 before SetRound.
                    // The result goes into kin[0].
                    kingaku3 = taxInfo.mKzUrg1_Nuki3 + taxInfo.mKzUrg1_Zei3 + taxInfo.mKzUrg1_Komi3;
                    kingaku3 -= taxInfo.mItakuTesu1_3;
                    kingaku3 = kingaku3 * 100 / 103;
                    henkanKingaku3 = taxInfo.mKzUrgHen1_Nuki3 + taxInfo.mKzUrgHen1_Zei3 + taxInfo.mKzUrgHen1_Komi3;
                    henkanKingaku3 = henkanKingaku3 * 100 / 103;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    henkanKingaku3 = SZeiShinkokuBase.SetRound(henkanKingaku3);
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[12].kin[0] = kingaku3;
                    if (motoAtaiZeroForNotTumiage5)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Two repeats the business One steps. It uses the mKzUrg2 and mKzUrgHen2
                // fields, kaniTokureiData.Jigyo[1] and row 13.
                bool motoAtaiZeroForNotTumiage6 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent10);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[1].Uriage.Hyoujun10.Zeinuki;
                    henkanKingaku = kaniTokureiData.Jigyo[1].UriageHenkan.Hyoujun10.Zeinuki;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    // Example for business Two: Nuki 1000, Zei 100, Komi 0 and mItakuTesu2_10 of
                    // 100 come to 1000. That scales to 909.0909..., which SetRound then reduces.
                    kingaku = taxInfo.mKzUrg2_Nuki10 + taxInfo.mKzUrg2_Zei10 + taxInfo.mKzUrg2_Komi10;
                    kingaku -= taxInfo.mItakuTesu2_10;
                    kingaku = kingaku * 100 / 110;
                    henkanKingaku = taxInfo.mKzUrgHen2_Nuki10 + taxInfo.mKzUrgHen2_Zei10 + taxInfo.mKzUrgHen2_Komi10;
                    henkanKingaku = henkanKingaku * 100 / 110;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                    henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                // kin[3] is written even when motoAtaiZeroForNotTumiage6 is false; only the
                // SetVisible call is conditional.
                shinkokuDat.Fuhyo5_1After2023.details[13].kin[3] = kingaku;
                if (motoAtaiZeroForNotTumiage6)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[13].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Two: Keigen8 entries of Jigyo[1] under tokurei, otherwise
                // the 8K fields divided by 108, stored in row 13 kin[4].
                bool motoAtaiZeroForNotTumiage7 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent8K);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[1].Uriage.Keigen8.Zeinuki;
                    henkanKingaku = kaniTokureiData.Jigyo[1].UriageHenkan.Keigen8.Zeinuki;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    // Example: Nuki 5400 with the other fields and ItakuTesu at 0 gives 5000
                    // before SetRound.
                    kingaku = taxInfo.mKzUrg2_Nuki8K + taxInfo.mKzUrg2_Zei8K + taxInfo.mKzUrg2_Komi8K;
                    kingaku -= taxInfo.mItakuTesu2_8K;
                    kingaku = kingaku * 100 / 108;
                    henkanKingaku = taxInfo.mKzUrgHen2_Nuki8K + taxInfo.mKzUrgHen2_Zei8K + taxInfo.mKzUrgHen2_Komi8K;
                    henkanKingaku = henkanKingaku * 100 / 108;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                    henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                shinkokuDat.Fuhyo5_1After2023.details[13].kin[4] = kingaku;
                if (motoAtaiZeroForNotTumiage7)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[13].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Two's old-rate columns go into Fuhyo5_2 row 13 and are written only
                // under IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForNotTumiage8 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Two, divisor 108. As with the new-rate columns, the
                    // sales side is rounded, then the henkan side, then the difference.
                    kingaku8 = taxInfo.mKzUrg2_Nuki8 + taxInfo.mKzUrg2_Zei8 + taxInfo.mKzUrg2_Komi8;
                    kingaku8 -= taxInfo.mItakuTesu2_8;
                    kingaku8 = kingaku8 * 100 / 108;
                    henkanKingaku8 = taxInfo.mKzUrgHen2_Nuki8 + taxInfo.mKzUrgHen2_Zei8 + taxInfo.mKzUrgHen2_Komi8;
                    henkanKingaku8 = henkanKingaku8 * 100 / 108;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[13].kin[2] = kingaku8;
                    if (motoAtaiZeroForNotTumiage8)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[13].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForNotTumiage9 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Two, divisor 105, written to row 13 kin[1]. Example:
                    // Zei 210 alone gives 200 before SetRound.
                    kingaku5 = taxInfo.mKzUrg2_Nuki5 + taxInfo.mKzUrg2_Zei5 + taxInfo.mKzUrg2_Komi5;
                    kingaku5 -= taxInfo.mItakuTesu2_5;
                    kingaku5 = kingaku5 * 100 / 105;
                    henkanKingaku5 = taxInfo.mKzUrgHen2_Nuki5 + taxInfo.mKzUrgHen2_Zei5 + taxInfo.mKzUrgHen2_Komi5;
                    henkanKingaku5 = henkanKingaku5 * 100 / 105;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[13].kin[1] = kingaku5;
                    if (motoAtaiZeroForNotTumiage9)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[13].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForNotTumiage10 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Two, divisor 103, written to row 13 kin[0]. Example:
                    // Komi 515 alone gives 500 before SetRound.
                    kingaku3 = taxInfo.mKzUrg2_Nuki3 + taxInfo.mKzUrg2_Zei3 + taxInfo.mKzUrg2_Komi3;
                    kingaku3 -= taxInfo.mItakuTesu2_3;
                    kingaku3 = kingaku3 * 100 / 103;
                    henkanKingaku3 = taxInfo.mKzUrgHen2_Nuki3 + taxInfo.mKzUrgHen2_Zei3 + taxInfo.mKzUrgHen2_Komi3;
                    henkanKingaku3 = henkanKingaku3 * 100 / 103;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    henkanKingaku3 = SZeiShinkokuBase.SetRound(henkanKingaku3);
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[13].kin[0] = kingaku3;
                    if (motoAtaiZeroForNotTumiage10)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[13].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Three: the mKzUrg3 and mKzUrgHen3 fields, kaniTokureiData.Jigyo[2] and
                // row 14.
                bool motoAtaiZeroForNotTumiage11 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent10);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[2].Uriage.Hyoujun10.Zeinuki;
                    henkanKingaku = kaniTokureiData.Jigyo[2].UriageHenkan.Hyoujun10.Zeinuki;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    // Nothing in these rows clamps a negative result, unlike row 4. Example: zero
                    // sales with a henkan Komi of 1100 gives 0 - 1000 = -1000 before the final
                    // SetRound.
                    kingaku = taxInfo.mKzUrg3_Nuki10 + taxInfo.mKzUrg3_Zei10 + taxInfo.mKzUrg3_Komi10;
                    kingaku -= taxInfo.mItakuTesu3_10;
                    kingaku = kingaku * 100 / 110;
                    henkanKingaku = taxInfo.mKzUrgHen3_Nuki10 + taxInfo.mKzUrgHen3_Zei10 + taxInfo.mKzUrgHen3_Komi10;
                    henkanKingaku = henkanKingaku * 100 / 110;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                    henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                // Business Three's Percent10 value lands in row 14 kin[3], visible only when
                // motoAtaiZeroForNotTumiage11 is true.
                shinkokuDat.Fuhyo5_1After2023.details[14].kin[3] = kingaku;
                if (motoAtaiZeroForNotTumiage11)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[14].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Three uses Jigyo[2].Uriage.Keigen8 under tokurei and the
                // mKzUrg3 8K fields otherwise.
                bool motoAtaiZeroForNotTumiage12 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent8K);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[2].Uriage.Keigen8.Zeinuki;
                    henkanKingaku = kaniTokureiData.Jigyo[2].UriageHenkan.Keigen8.Zeinuki;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    // Example: a Komi of 216 gives 200 before SetRound, and a henkan Komi of 108
                    // gives 100, leaving 100.
                    kingaku = taxInfo.mKzUrg3_Nuki8K + taxInfo.mKzUrg3_Zei8K + taxInfo.mKzUrg3_Komi8K;
                    kingaku -= taxInfo.mItakuTesu3_8K;
                    kingaku = kingaku * 100 / 108;
                    henkanKingaku = taxInfo.mKzUrgHen3_Nuki8K + taxInfo.mKzUrgHen3_Zei8K + taxInfo.mKzUrgHen3_Komi8K;
                    henkanKingaku = henkanKingaku * 100 / 108;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                    henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                shinkokuDat.Fuhyo5_1After2023.details[14].kin[4] = kingaku;
                if (motoAtaiZeroForNotTumiage12)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[14].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Three's old-rate columns go into Fuhyo5_2 row 14, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForNotTumiage13 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Three: the three fields less mItakuTesu3_8, times 100,
                    // divided by 108.
                    kingaku8 = taxInfo.mKzUrg3_Nuki8 + taxInfo.mKzUrg3_Zei8 + taxInfo.mKzUrg3_Komi8;
                    kingaku8 -= taxInfo.mItakuTesu3_8;
                    kingaku8 = kingaku8 * 100 / 108;
                    henkanKingaku8 = taxInfo.mKzUrgHen3_Nuki8 + taxInfo.mKzUrgHen3_Zei8 + taxInfo.mKzUrgHen3_Komi8;
                    henkanKingaku8 = henkanKingaku8 * 100 / 108;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[14].kin[2] = kingaku8;
                    if (motoAtaiZeroForNotTumiage13)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[14].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForNotTumiage14 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Three into row 14 kin[1]. Example: Nuki 1050 alone
                    // gives 1000 before SetRound.
                    kingaku5 = taxInfo.mKzUrg3_Nuki5 + taxInfo.mKzUrg3_Zei5 + taxInfo.mKzUrg3_Komi5;
                    kingaku5 -= taxInfo.mItakuTesu3_5;
                    kingaku5 = kingaku5 * 100 / 105;
                    henkanKingaku5 = taxInfo.mKzUrgHen3_Nuki5 + taxInfo.mKzUrgHen3_Zei5 + taxInfo.mKzUrgHen3_Komi5;
                    henkanKingaku5 = henkanKingaku5 * 100 / 105;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[14].kin[1] = kingaku5;
                    if (motoAtaiZeroForNotTumiage14)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[14].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForNotTumiage15 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Three into row 14 kin[0]. Example: a henkan Nuki of
                    // 206 alone gives -200 before the final SetRound.
                    kingaku3 = taxInfo.mKzUrg3_Nuki3 + taxInfo.mKzUrg3_Zei3 + taxInfo.mKzUrg3_Komi3;
                    kingaku3 -= taxInfo.mItakuTesu3_3;
                    kingaku3 = kingaku3 * 100 / 103;
                    henkanKingaku3 = taxInfo.mKzUrgHen3_Nuki3 + taxInfo.mKzUrgHen3_Zei3 + taxInfo.mKzUrgHen3_Komi3;
                    henkanKingaku3 = henkanKingaku3 * 100 / 103;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    henkanKingaku3 = SZeiShinkokuBase.SetRound(henkanKingaku3);
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[14].kin[0] = kingaku3;
                    if (motoAtaiZeroForNotTumiage15)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[14].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Four: the mKzUrg4 and mKzUrgHen4 fields, kaniTokureiData.Jigyo[3] and
                // row 15.
                bool motoAtaiZeroForNotTumiage16 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent10);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[3].Uriage.Hyoujun10.Zeinuki;
                    henkanKingaku = kaniTokureiData.Jigyo[3].UriageHenkan.Hyoujun10.Zeinuki;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    // mItakuTesu4_10 is taken off before scaling, so it can push the value below
                    // zero. Example: sales of 1100 against an ItakuTesu of 2200 give -1100, which
                    // scales to -1000.
                    kingaku = taxInfo.mKzUrg4_Nuki10 + taxInfo.mKzUrg4_Zei10 + taxInfo.mKzUrg4_Komi10;
                    kingaku -= taxInfo.mItakuTesu4_10;
                    kingaku = kingaku * 100 / 110;
                    henkanKingaku = taxInfo.mKzUrgHen4_Nuki10 + taxInfo.mKzUrgHen4_Zei10 + taxInfo.mKzUrgHen4_Komi10;
                    henkanKingaku = henkanKingaku * 100 / 110;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                    henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                // Business Four's Percent10 value goes into row 15 kin[3].
                shinkokuDat.Fuhyo5_1After2023.details[15].kin[3] = kingaku;
                if (motoAtaiZeroForNotTumiage16)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[15].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Four: Jigyo[3] Keigen8 under tokurei, otherwise the 8K
                // fields with divisor 108.
                bool motoAtaiZeroForNotTumiage17 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent8K);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[3].Uriage.Keigen8.Zeinuki;
                    henkanKingaku = kaniTokureiData.Jigyo[3].UriageHenkan.Keigen8.Zeinuki;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    // Example: a Zei of 1080 with an ItakuTesu of 1080 and nothing else gives 0 on
                    // the sales side.
                    kingaku = taxInfo.mKzUrg4_Nuki8K + taxInfo.mKzUrg4_Zei8K + taxInfo.mKzUrg4_Komi8K;
                    kingaku -= taxInfo.mItakuTesu4_8K;
                    kingaku = kingaku * 100 / 108;
                    henkanKingaku = taxInfo.mKzUrgHen4_Nuki8K + taxInfo.mKzUrgHen4_Zei8K + taxInfo.mKzUrgHen4_Komi8K;
                    henkanKingaku = henkanKingaku * 100 / 108;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                    henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                shinkokuDat.Fuhyo5_1After2023.details[15].kin[4] = kingaku;
                if (motoAtaiZeroForNotTumiage17)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[15].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Four's old-rate columns go into Fuhyo5_2 row 15, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForNotTumiage18 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Four, divisor 108, written to row 15 kin[2].
                    kingaku8 = taxInfo.mKzUrg4_Nuki8 + taxInfo.mKzUrg4_Zei8 + taxInfo.mKzUrg4_Komi8;
                    kingaku8 -= taxInfo.mItakuTesu4_8;
                    kingaku8 = kingaku8 * 100 / 108;
                    henkanKingaku8 = taxInfo.mKzUrgHen4_Nuki8 + taxInfo.mKzUrgHen4_Zei8 + taxInfo.mKzUrgHen4_Komi8;
                    henkanKingaku8 = henkanKingaku8 * 100 / 108;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[15].kin[2] = kingaku8;
                    if (motoAtaiZeroForNotTumiage18)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[15].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForNotTumiage19 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Four, divisor 105, written to row 15 kin[1].
                    kingaku5 = taxInfo.mKzUrg4_Nuki5 + taxInfo.mKzUrg4_Zei5 + taxInfo.mKzUrg4_Komi5;
                    kingaku5 -= taxInfo.mItakuTesu4_5;
                    kingaku5 = kingaku5 * 100 / 105;
                    henkanKingaku5 = taxInfo.mKzUrgHen4_Nuki5 + taxInfo.mKzUrgHen4_Zei5 + taxInfo.mKzUrgHen4_Komi5;
                    henkanKingaku5 = henkanKingaku5 * 100 / 105;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[15].kin[1] = kingaku5;
                    if (motoAtaiZeroForNotTumiage19)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[15].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForNotTumiage20 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Four, divisor 103, written to row 15 kin[0].
                    kingaku3 = taxInfo.mKzUrg4_Nuki3 + taxInfo.mKzUrg4_Zei3 + taxInfo.mKzUrg4_Komi3;
                    kingaku3 -= taxInfo.mItakuTesu4_3;
                    kingaku3 = kingaku3 * 100 / 103;
                    henkanKingaku3 = taxInfo.mKzUrgHen4_Nuki3 + taxInfo.mKzUrgHen4_Zei3 + taxInfo.mKzUrgHen4_Komi3;
                    henkanKingaku3 = henkanKingaku3 * 100 / 103;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    henkanKingaku3 = SZeiShinkokuBase.SetRound(henkanKingaku3);
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[15].kin[0] = kingaku3;
                    if (motoAtaiZeroForNotTumiage20)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[15].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Five: the mKzUrg5 and mKzUrgHen5 fields, kaniTokureiData.Jigyo[4] and
                // row 16.
                bool motoAtaiZeroForNotTumiage21 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent10);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[4].Uriage.Hyoujun10.Zeinuki;
                    henkanKingaku = kaniTokureiData.Jigyo[4].UriageHenkan.Hyoujun10.Zeinuki;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    // Example: a Nuki of 22000 alone gives 20000 before SetRound. Nuki, Zei and
                    // Komi are treated alike in this branch because they are summed before the
                    // division.
                    kingaku = taxInfo.mKzUrg5_Nuki10 + taxInfo.mKzUrg5_Zei10 + taxInfo.mKzUrg5_Komi10;
                    kingaku -= taxInfo.mItakuTesu5_10;
                    kingaku = kingaku * 100 / 110;
                    henkanKingaku = taxInfo.mKzUrgHen5_Nuki10 + taxInfo.mKzUrgHen5_Zei10 + taxInfo.mKzUrgHen5_Komi10;
                    henkanKingaku = henkanKingaku * 100 / 110;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                    henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                // Business Five's Percent10 value goes into row 16 kin[3].
                shinkokuDat.Fuhyo5_1After2023.details[16].kin[3] = kingaku;
                if (motoAtaiZeroForNotTumiage21)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[16].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Five: Jigyo[4] Keigen8 under tokurei, otherwise the 8K
                // fields with divisor 108.
                bool motoAtaiZeroForNotTumiage22 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent8K);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[4].Uriage.Keigen8.Zeinuki;
                    henkanKingaku = kaniTokureiData.Jigyo[4].UriageHenkan.Keigen8.Zeinuki;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    // Example: a henkan Komi of 540 gives 500 on the henkan side before SetRound.
                    kingaku = taxInfo.mKzUrg5_Nuki8K + taxInfo.mKzUrg5_Zei8K + taxInfo.mKzUrg5_Komi8K;
                    kingaku -= taxInfo.mItakuTesu5_8K;
                    kingaku = kingaku * 100 / 108;
                    henkanKingaku = taxInfo.mKzUrgHen5_Nuki8K + taxInfo.mKzUrgHen5_Zei8K + taxInfo.mKzUrgHen5_Komi8K;
                    henkanKingaku = henkanKingaku * 100 / 108;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                    henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                shinkokuDat.Fuhyo5_1After2023.details[16].kin[4] = kingaku;
                if (motoAtaiZeroForNotTumiage22)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[16].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Five's old-rate columns go into Fuhyo5_2 row 16, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForNotTumiage23 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Five, divisor 108, written to row 16 kin[2].
                    kingaku8 = taxInfo.mKzUrg5_Nuki8 + taxInfo.mKzUrg5_Zei8 + taxInfo.mKzUrg5_Komi8;
                    kingaku8 -= taxInfo.mItakuTesu5_8;
                    kingaku8 = kingaku8 * 100 / 108;
                    henkanKingaku8 = taxInfo.mKzUrgHen5_Nuki8 + taxInfo.mKzUrgHen5_Zei8 + taxInfo.mKzUrgHen5_Komi8;
                    henkanKingaku8 = henkanKingaku8 * 100 / 108;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[16].kin[2] = kingaku8;
                    if (motoAtaiZeroForNotTumiage23)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[16].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForNotTumiage24 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Five, divisor 105, written to row 16 kin[1].
                    kingaku5 = taxInfo.mKzUrg5_Nuki5 + taxInfo.mKzUrg5_Zei5 + taxInfo.mKzUrg5_Komi5;
                    kingaku5 -= taxInfo.mItakuTesu5_5;
                    kingaku5 = kingaku5 * 100 / 105;
                    henkanKingaku5 = taxInfo.mKzUrgHen5_Nuki5 + taxInfo.mKzUrgHen5_Zei5 + taxInfo.mKzUrgHen5_Komi5;
                    henkanKingaku5 = henkanKingaku5 * 100 / 105;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[16].kin[1] = kingaku5;
                    if (motoAtaiZeroForNotTumiage24)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[16].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForNotTumiage25 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Five, divisor 103, written to row 16 kin[0].
                    kingaku3 = taxInfo.mKzUrg5_Nuki3 + taxInfo.mKzUrg5_Zei3 + taxInfo.mKzUrg5_Komi3;
                    kingaku3 -= taxInfo.mItakuTesu5_3;
                    kingaku3 = kingaku3 * 100 / 103;
                    henkanKingaku3 = taxInfo.mKzUrgHen5_Nuki3 + taxInfo.mKzUrgHen5_Zei3 + taxInfo.mKzUrgHen5_Komi3;
                    henkanKingaku3 = henkanKingaku3 * 100 / 103;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    henkanKingaku3 = SZeiShinkokuBase.SetRound(henkanKingaku3);
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[16].kin[0] = kingaku3;
                    if (motoAtaiZeroForNotTumiage25)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[16].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Six: the mKzUrg6 and mKzUrgHen6 fields, kaniTokureiData.Jigyo[5] and
                // row 17, the last row of this group.
                bool motoAtaiZeroForNotTumiage26 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent10);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[5].Uriage.Hyoujun10.Zeinuki;
                    henkanKingaku = kaniTokureiData.Jigyo[5].UriageHenkan.Hyoujun10.Zeinuki;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    // Example: a Zei of 550 alone gives 500 before SetRound.
                    kingaku = taxInfo.mKzUrg6_Nuki10 + taxInfo.mKzUrg6_Zei10 + taxInfo.mKzUrg6_Komi10;
                    kingaku -= taxInfo.mItakuTesu6_10;
                    kingaku = kingaku * 100 / 110;
                    henkanKingaku = taxInfo.mKzUrgHen6_Nuki10 + taxInfo.mKzUrgHen6_Zei10 + taxInfo.mKzUrgHen6_Komi10;
                    henkanKingaku = henkanKingaku * 100 / 110;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                    henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                // Business Six's Percent10 value goes into row 17 kin[3].
                shinkokuDat.Fuhyo5_1After2023.details[17].kin[3] = kingaku;
                if (motoAtaiZeroForNotTumiage26)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Six: Jigyo[5] Keigen8 under tokurei, otherwise the 8K
                // fields with divisor 108.
                bool motoAtaiZeroForNotTumiage27 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent8K);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[5].Uriage.Keigen8.Zeinuki;
                    henkanKingaku = kaniTokureiData.Jigyo[5].UriageHenkan.Keigen8.Zeinuki;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    // Example: Nuki 108 and Komi 108 sum to 216, which gives 200 before SetRound.
                    kingaku = taxInfo.mKzUrg6_Nuki8K + taxInfo.mKzUrg6_Zei8K + taxInfo.mKzUrg6_Komi8K;
                    kingaku -= taxInfo.mItakuTesu6_8K;
                    kingaku = kingaku * 100 / 108;
                    henkanKingaku = taxInfo.mKzUrgHen6_Nuki8K + taxInfo.mKzUrgHen6_Zei8K + taxInfo.mKzUrgHen6_Komi8K;
                    henkanKingaku = henkanKingaku * 100 / 108;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                    henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                shinkokuDat.Fuhyo5_1After2023.details[17].kin[4] = kingaku;
                if (motoAtaiZeroForNotTumiage27)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Six's old-rate columns go into Fuhyo5_2 row 17, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForNotTumiage28 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Six, divisor 108, written to row 17 kin[2].
                    kingaku8 = taxInfo.mKzUrg6_Nuki8 + taxInfo.mKzUrg6_Zei8 + taxInfo.mKzUrg6_Komi8;
                    kingaku8 -= taxInfo.mItakuTesu6_8;
                    kingaku8 = kingaku8 * 100 / 108;
                    henkanKingaku8 = taxInfo.mKzUrgHen6_Nuki8 + taxInfo.mKzUrgHen6_Zei8 + taxInfo.mKzUrgHen6_Komi8;
                    henkanKingaku8 = henkanKingaku8 * 100 / 108;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[17].kin[2] = kingaku8;
                    if (motoAtaiZeroForNotTumiage28)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForNotTumiage29 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Six, divisor 105, written to row 17 kin[1].
                    kingaku5 = taxInfo.mKzUrg6_Nuki5 + taxInfo.mKzUrg6_Zei5 + taxInfo.mKzUrg6_Komi5;
                    kingaku5 -= taxInfo.mItakuTesu6_5;
                    kingaku5 = kingaku5 * 100 / 105;
                    henkanKingaku5 = taxInfo.mKzUrgHen6_Nuki5 + taxInfo.mKzUrgHen6_Zei5 + taxInfo.mKzUrgHen6_Komi5;
                    henkanKingaku5 = henkanKingaku5 * 100 / 105;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[17].kin[1] = kingaku5;
                    if (motoAtaiZeroForNotTumiage29)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForNotTumiage30 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Six, divisor 103, written to row 17 kin[0].
                    kingaku3 = taxInfo.mKzUrg6_Nuki3 + taxInfo.mKzUrg6_Zei3 + taxInfo.mKzUrg6_Komi3;
                    kingaku3 -= taxInfo.mItakuTesu6_3;
                    kingaku3 = kingaku3 * 100 / 103;
                    henkanKingaku3 = taxInfo.mKzUrgHen6_Nuki3 + taxInfo.mKzUrgHen6_Zei3 + taxInfo.mKzUrgHen6_Komi3;
                    henkanKingaku3 = henkanKingaku3 * 100 / 103;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    henkanKingaku3 = SZeiShinkokuBase.SetRound(henkanKingaku3);
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[17].kin[0] = kingaku3;
                    if (motoAtaiZeroForNotTumiage30)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Rows 21 to 26 take the same per-business inputs as rows 12 to 17, but each side
                // goes through ZeiCalc with a pair of arguments per rate instead of being
                // multiplied by 100 over a divisor. Row 21 is business One, and the visibility
                // checks are repeated per column.
                bool motoAtaiZeroForNotTumiage31 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent10);
                // Under tokurei this row reads the Zei entries of Jigyo[0] Hyoujun10, not the
                // Zeinuki entries used for row 12.
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[0].Uriage.Hyoujun10.Zei;
                    henkanKingaku = kaniTokureiData.Jigyo[0].UriageHenkan.Hyoujun10.Zei;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    // The input to ZeiCalc is the same sum used for row 12: Nuki, Zei and Komi
                    // less mItakuTesu1_10. Example: Komi 5500 less ItakuTesu 500 gives 5000.
                    kingaku = taxInfo.mKzUrg1_Nuki10 + taxInfo.mKzUrg1_Zei10 + taxInfo.mKzUrg1_Komi10;
                    kingaku -= taxInfo.mItakuTesu1_10;
                    // ZeiCalc receives 78 and 1100 for Percent10. Sales and henkan each go through
                    // it separately, and only their difference is passed through SetRound; nothing
                    // is rounded between ZeiCalc and the subtraction.
                    kingaku = ZeiCalc(kingaku, 78, 1100);
                    henkanKingaku = taxInfo.mKzUrgHen1_Nuki10 + taxInfo.mKzUrgHen1_Zei10 + taxInfo.mKzUrgHen1_Komi10;
                    henkanKingaku = ZeiCalc(henkanKingaku, 78, 1100);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                // Business One's Percent10 value goes into row 21 kin[3].
                shinkokuDat.Fuhyo5_1After2023.details[21].kin[3] = kingaku;
                if (motoAtaiZeroForNotTumiage31)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business One: Jigyo[0] Keigen8 Zei under tokurei.
                bool motoAtaiZeroForNotTumiage32 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent8K);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[0].Uriage.Keigen8.Zei;
                    henkanKingaku = kaniTokureiData.Jigyo[0].UriageHenkan.Keigen8.Zei;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    kingaku = taxInfo.mKzUrg1_Nuki8K + taxInfo.mKzUrg1_Zei8K + taxInfo.mKzUrg1_Komi8K;
                    kingaku -= taxInfo.mItakuTesu1_8K;
                    // Percent8K uses ZeiCalc arguments 624 and 10800, applied to the sales and
                    // henkan sums in turn.
                    kingaku = ZeiCalc(kingaku, 624, 10800);
                    henkanKingaku = taxInfo.mKzUrgHen1_Nuki8K + taxInfo.mKzUrgHen1_Zei8K + taxInfo.mKzUrgHen1_Komi8K;
                    henkanKingaku = ZeiCalc(henkanKingaku, 624, 10800);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                shinkokuDat.Fuhyo5_1After2023.details[21].kin[4] = kingaku;
                if (motoAtaiZeroForNotTumiage32)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Row 21's old-rate columns use ZeiCalc arguments 63 and 1080 for Percent8, 4 and
                // 105 for Percent5, and 3 and 103 for Percent3. They are computed only under
                // IsKeikaSochi and never read kaniTokureiData.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForNotTumiage33 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent8);
                    kingaku8 = taxInfo.mKzUrg1_Nuki8 + taxInfo.mKzUrg1_Zei8 + taxInfo.mKzUrg1_Komi8;
                    kingaku8 -= taxInfo.mItakuTesu1_8;
                    // Example input: Komi 1080 less ItakuTesu 80 gives 1000 going into ZeiCalc.
                    kingaku8 = ZeiCalc(kingaku8, 63, 1080);
                    henkanKingaku8 = taxInfo.mKzUrgHen1_Nuki8 + taxInfo.mKzUrgHen1_Zei8 + taxInfo.mKzUrgHen1_Komi8;
                    henkanKingaku8 = ZeiCalc(henkanKingaku8, 63, 1080);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[21].kin[2] = kingaku8;
                    if (motoAtaiZeroForNotTumiage33)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForNotTumiage34 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent5);
                    kingaku5 = taxInfo.mKzUrg1_Nuki5 + taxInfo.mKzUrg1_Zei5 + taxInfo.mKzUrg1_Komi5;
                    kingaku5 -= taxInfo.mItakuTesu1_5;
                    // Percent5 for business One: ZeiCalc with 4 and 105 on each side, written to
                    // row 21 kin[1].
                    kingaku5 = ZeiCalc(kingaku5, 4, 105);
                    henkanKingaku5 = taxInfo.mKzUrgHen1_Nuki5 + taxInfo.mKzUrgHen1_Zei5 + taxInfo.mKzUrgHen1_Komi5;
                    henkanKingaku5 = ZeiCalc(henkanKingaku5, 4, 105);
                    kingaku5 -= henkanKingaku5;
                    shinkokuDat.Fuhyo5_2After2023.details[21].kin[1] = kingaku5;
                    if (motoAtaiZeroForNotTumiage34)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForNotTumiage35 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent3);
                    kingaku3 = taxInfo.mKzUrg1_Nuki3 + taxInfo.mKzUrg1_Zei3 + taxInfo.mKzUrg1_Komi3;
                    kingaku3 -= taxInfo.mItakuTesu1_3;
                    // Percent3 for business One: ZeiCalc with 3 and 103 on each side, written to
                    // row 21 kin[0].
                    kingaku3 = ZeiCalc(kingaku3, 3, 103);
                    henkanKingaku3 = taxInfo.mKzUrgHen1_Nuki3 + taxInfo.mKzUrgHen1_Zei3 + taxInfo.mKzUrgHen1_Komi3;
                    henkanKingaku3 = ZeiCalc(henkanKingaku3, 3, 103);
                    kingaku3 -= henkanKingaku3;
                    shinkokuDat.Fuhyo5_2After2023.details[21].kin[0] = kingaku3;
                    if (motoAtaiZeroForNotTumiage35)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Two in this group: Jigyo[1] Zei entries under tokurei, the mKzUrg2
                // fields otherwise, and row 22.
                bool motoAtaiZeroForNotTumiage36 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent10);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[1].Uriage.Hyoujun10.Zei;
                    henkanKingaku = kaniTokureiData.Jigyo[1].UriageHenkan.Hyoujun10.Zei;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    // The same combined sum as row 13, less mItakuTesu2_10, goes into ZeiCalc with
                    // 78 and 1100.
                    kingaku = taxInfo.mKzUrg2_Nuki10 + taxInfo.mKzUrg2_Zei10 + taxInfo.mKzUrg2_Komi10;
                    kingaku -= taxInfo.mItakuTesu2_10;
                    kingaku = ZeiCalc(kingaku, 78, 1100);
                    henkanKingaku = taxInfo.mKzUrgHen2_Nuki10 + taxInfo.mKzUrgHen2_Zei10 + taxInfo.mKzUrgHen2_Komi10;
                    henkanKingaku = ZeiCalc(henkanKingaku, 78, 1100);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                // Business Two's Percent10 value goes into row 22 kin[3].
                shinkokuDat.Fuhyo5_1After2023.details[22].kin[3] = kingaku;
                if (motoAtaiZeroForNotTumiage36)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[22].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Two: Keigen8 Zei of Jigyo[1] under tokurei, otherwise
                // ZeiCalc with 624 and 10800.
                bool motoAtaiZeroForNotTumiage37 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent8K);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[1].Uriage.Keigen8.Zei;
                    henkanKingaku = kaniTokureiData.Jigyo[1].UriageHenkan.Keigen8.Zei;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    kingaku = taxInfo.mKzUrg2_Nuki8K + taxInfo.mKzUrg2_Zei8K + taxInfo.mKzUrg2_Komi8K;
                    kingaku -= taxInfo.mItakuTesu2_8K;
                    kingaku = ZeiCalc(kingaku, 624, 10800);
                    henkanKingaku = taxInfo.mKzUrgHen2_Nuki8K + taxInfo.mKzUrgHen2_Zei8K + taxInfo.mKzUrgHen2_Komi8K;
                    henkanKingaku = ZeiCalc(henkanKingaku, 624, 10800);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                shinkokuDat.Fuhyo5_1After2023.details[22].kin[4] = kingaku;
                if (motoAtaiZeroForNotTumiage37)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[22].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Two's old-rate columns go into Fuhyo5_2 row 22, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForNotTumiage38 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Two: ZeiCalc with 63 and 1080 on the sales and henkan
                    // sums, then SetRound on the difference.
                    kingaku8 = taxInfo.mKzUrg2_Nuki8 + taxInfo.mKzUrg2_Zei8 + taxInfo.mKzUrg2_Komi8;
                    kingaku8 -= taxInfo.mItakuTesu2_8;
                    kingaku8 = ZeiCalc(kingaku8, 63, 1080);
                    henkanKingaku8 = taxInfo.mKzUrgHen2_Nuki8 + taxInfo.mKzUrgHen2_Zei8 + taxInfo.mKzUrgHen2_Komi8;
                    henkanKingaku8 = ZeiCalc(henkanKingaku8, 63, 1080);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[22].kin[2] = kingaku8;
                    if (motoAtaiZeroForNotTumiage38)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[22].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForNotTumiage39 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Two, ZeiCalc with 4 and 105, written to row 22 kin[1].
                    kingaku5 = taxInfo.mKzUrg2_Nuki5 + taxInfo.mKzUrg2_Zei5 + taxInfo.mKzUrg2_Komi5;
                    kingaku5 -= taxInfo.mItakuTesu2_5;
                    kingaku5 = ZeiCalc(kingaku5, 4, 105);
                    henkanKingaku5 = taxInfo.mKzUrgHen2_Nuki5 + taxInfo.mKzUrgHen2_Zei5 + taxInfo.mKzUrgHen2_Komi5;
                    henkanKingaku5 = ZeiCalc(henkanKingaku5, 4, 105);
                    kingaku5 -= henkanKingaku5;
                    shinkokuDat.Fuhyo5_2After2023.details[22].kin[1] = kingaku5;
                    if (motoAtaiZeroForNotTumiage39)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[22].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForNotTumiage40 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Two, ZeiCalc with 3 and 103, written to row 22 kin[0].
                    kingaku3 = taxInfo.mKzUrg2_Nuki3 + taxInfo.mKzUrg2_Zei3 + taxInfo.mKzUrg2_Komi3;
                    kingaku3 -= taxInfo.mItakuTesu2_3;
                    kingaku3 = ZeiCalc(kingaku3, 3, 103);
                    henkanKingaku3 = taxInfo.mKzUrgHen2_Nuki3 + taxInfo.mKzUrgHen2_Zei3 + taxInfo.mKzUrgHen2_Komi3;
                    henkanKingaku3 = ZeiCalc(henkanKingaku3, 3, 103);
                    kingaku3 -= henkanKingaku3;
                    shinkokuDat.Fuhyo5_2After2023.details[22].kin[0] = kingaku3;
                    if (motoAtaiZeroForNotTumiage40)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[22].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Three in this group: Jigyo[2] Zei entries under tokurei, the mKzUrg3
                // fields otherwise, and row 23.
                bool motoAtaiZeroForNotTumiage41 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent10);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[2].Uriage.Hyoujun10.Zei;
                    henkanKingaku = kaniTokureiData.Jigyo[2].UriageHenkan.Hyoujun10.Zei;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    // Example input: Nuki 2200 and ItakuTesu 0 give 2200 going into ZeiCalc with
                    // 78 and 1100.
                    kingaku = taxInfo.mKzUrg3_Nuki10 + taxInfo.mKzUrg3_Zei10 + taxInfo.mKzUrg3_Komi10;
                    kingaku -= taxInfo.mItakuTesu3_10;
                    kingaku = ZeiCalc(kingaku, 78, 1100);
                    henkanKingaku = taxInfo.mKzUrgHen3_Nuki10 + taxInfo.mKzUrgHen3_Zei10 + taxInfo.mKzUrgHen3_Komi10;
                    henkanKingaku = ZeiCalc(henkanKingaku, 78, 1100);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                // Business Three's Percent10 value goes into row 23 kin[3].
                shinkokuDat.Fuhyo5_1After2023.details[23].kin[3] = kingaku;
                if (motoAtaiZeroForNotTumiage41)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[23].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Three: Keigen8 Zei of Jigyo[2] under tokurei, otherwise
                // ZeiCalc with 624 and 10800.
                bool motoAtaiZeroForNotTumiage42 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent8K);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[2].Uriage.Keigen8.Zei;
                    henkanKingaku = kaniTokureiData.Jigyo[2].UriageHenkan.Keigen8.Zei;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    kingaku = taxInfo.mKzUrg3_Nuki8K + taxInfo.mKzUrg3_Zei8K + taxInfo.mKzUrg3_Komi8K;
                    kingaku -= taxInfo.mItakuTesu3_8K;
                    kingaku = ZeiCalc(kingaku, 624, 10800);
                    henkanKingaku = taxInfo.mKzUrgHen3_Nuki8K + taxInfo.mKzUrgHen3_Zei8K + taxInfo.mKzUrgHen3_Komi8K;
                    henkanKingaku = ZeiCalc(henkanKingaku, 624, 10800);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                shinkokuDat.Fuhyo5_1After2023.details[23].kin[4] = kingaku;
                if (motoAtaiZeroForNotTumiage42)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[23].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Three's old-rate columns go into Fuhyo5_2 row 23, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForNotTumiage43 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Three, ZeiCalc with 63 and 1080, written to row 23
                    // kin[2].
                    kingaku8 = taxInfo.mKzUrg3_Nuki8 + taxInfo.mKzUrg3_Zei8 + taxInfo.mKzUrg3_Komi8;
                    kingaku8 -= taxInfo.mItakuTesu3_8;
                    kingaku8 = ZeiCalc(kingaku8, 63, 1080);
                    henkanKingaku8 = taxInfo.mKzUrgHen3_Nuki8 + taxInfo.mKzUrgHen3_Zei8 + taxInfo.mKzUrgHen3_Komi8;
                    henkanKingaku8 = ZeiCalc(henkanKingaku8, 63, 1080);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[23].kin[2] = kingaku8;
                    if (motoAtaiZeroForNotTumiage43)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[23].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForNotTumiage44 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Three, ZeiCalc with 4 and 105, written to row 23
                    // kin[1].
                    kingaku5 = taxInfo.mKzUrg3_Nuki5 + taxInfo.mKzUrg3_Zei5 + taxInfo.mKzUrg3_Komi5;
                    kingaku5 -= taxInfo.mItakuTesu3_5;
                    kingaku5 = ZeiCalc(kingaku5, 4, 105);
                    henkanKingaku5 = taxInfo.mKzUrgHen3_Nuki5 + taxInfo.mKzUrgHen3_Zei5 + taxInfo.mKzUrgHen3_Komi5;
                    henkanKingaku5 = ZeiCalc(henkanKingaku5, 4, 105);
                    kingaku5 -= henkanKingaku5;
                    shinkokuDat.Fuhyo5_2After2023.details[23].kin[1] = kingaku5;
                    if (motoAtaiZeroForNotTumiage44)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[23].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForNotTumiage45 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Three, ZeiCalc with 3 and 103, written to row 23
                    // kin[0].
                    kingaku3 = taxInfo.mKzUrg3_Nuki3 + taxInfo.mKzUrg3_Zei3 + taxInfo.mKzUrg3_Komi3;
                    kingaku3 -= taxInfo.mItakuTesu3_3;
                    kingaku3 = ZeiCalc(kingaku3, 3, 103);
                    henkanKingaku3 = taxInfo.mKzUrgHen3_Nuki3 + taxInfo.mKzUrgHen3_Zei3 + taxInfo.mKzUrgHen3_Komi3;
                    henkanKingaku3 = ZeiCalc(henkanKingaku3, 3, 103);
                    kingaku3 -= henkanKingaku3;
                    shinkokuDat.Fuhyo5_2After2023.details[23].kin[0] = kingaku3;
                    if (motoAtaiZeroForNotTumiage45)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[23].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Four in this group: Jigyo[3] Zei entries under tokurei, the mKzUrg4
                // fields otherwise, and row 24.
                bool motoAtaiZeroForNotTumiage46 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent10);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[3].Uriage.Hyoujun10.Zei;
                    henkanKingaku = kaniTokureiData.Jigyo[3].UriageHenkan.Hyoujun10.Zei;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    // mItakuTesu4_10 is taken off before ZeiCalc. A larger henkan sum than sales
                    // sum leaves a negative value, and nothing here clamps it.
                    kingaku = taxInfo.mKzUrg4_Nuki10 + taxInfo.mKzUrg4_Zei10 + taxInfo.mKzUrg4_Komi10;
                    kingaku -= taxInfo.mItakuTesu4_10;
                    kingaku = ZeiCalc(kingaku, 78, 1100);
                    henkanKingaku = taxInfo.mKzUrgHen4_Nuki10 + taxInfo.mKzUrgHen4_Zei10 + taxInfo.mKzUrgHen4_Komi10;
                    henkanKingaku = ZeiCalc(henkanKingaku, 78, 1100);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                // Business Four's Percent10 value goes into row 24 kin[3].
                shinkokuDat.Fuhyo5_1After2023.details[24].kin[3] = kingaku;
                if (motoAtaiZeroForNotTumiage46)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[24].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Four: Keigen8 Zei of Jigyo[3] under tokurei, otherwise
                // ZeiCalc with 624 and 10800.
                bool motoAtaiZeroForNotTumiage47 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent8K);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[3].Uriage.Keigen8.Zei;
                    henkanKingaku = kaniTokureiData.Jigyo[3].UriageHenkan.Keigen8.Zei;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    kingaku = taxInfo.mKzUrg4_Nuki8K + taxInfo.mKzUrg4_Zei8K + taxInfo.mKzUrg4_Komi8K;
                    kingaku -= taxInfo.mItakuTesu4_8K;
                    kingaku = ZeiCalc(kingaku, 624, 10800);
                    henkanKingaku = taxInfo.mKzUrgHen4_Nuki8K + taxInfo.mKzUrgHen4_Zei8K + taxInfo.mKzUrgHen4_Komi8K;
                    henkanKingaku = ZeiCalc(henkanKingaku, 624, 10800);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                shinkokuDat.Fuhyo5_1After2023.details[24].kin[4] = kingaku;
                if (motoAtaiZeroForNotTumiage47)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[24].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Four's old-rate columns go into Fuhyo5_2 row 24, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForNotTumiage48 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Four, ZeiCalc with 63 and 1080, written to row 24
                    // kin[2].
                    kingaku8 = taxInfo.mKzUrg4_Nuki8 + taxInfo.mKzUrg4_Zei8 + taxInfo.mKzUrg4_Komi8;
                    kingaku8 -= taxInfo.mItakuTesu4_8;
                    kingaku8 = ZeiCalc(kingaku8, 63, 1080);
                    henkanKingaku8 = taxInfo.mKzUrgHen4_Nuki8 + taxInfo.mKzUrgHen4_Zei8 + taxInfo.mKzUrgHen4_Komi8;
                    henkanKingaku8 = ZeiCalc(henkanKingaku8, 63, 1080);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[24].kin[2] = kingaku8;
                    if (motoAtaiZeroForNotTumiage48)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[24].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForNotTumiage49 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Four, ZeiCalc with 4 and 105, written to row 24
                    // kin[1].
                    kingaku5 = taxInfo.mKzUrg4_Nuki5 + taxInfo.mKzUrg4_Zei5 + taxInfo.mKzUrg4_Komi5;
                    kingaku5 -= taxInfo.mItakuTesu4_5;
                    kingaku5 = ZeiCalc(kingaku5, 4, 105);
                    henkanKingaku5 = taxInfo.mKzUrgHen4_Nuki5 + taxInfo.mKzUrgHen4_Zei5 + taxInfo.mKzUrgHen4_Komi5;
                    henkanKingaku5 = ZeiCalc(henkanKingaku5, 4, 105);
                    kingaku5 -= henkanKingaku5;
                    shinkokuDat.Fuhyo5_2After2023.details[24].kin[1] = kingaku5;
                    if (motoAtaiZeroForNotTumiage49)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[24].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForNotTumiage50 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Four, ZeiCalc with 3 and 103, written to row 24
                    // kin[0].
                    kingaku3 = taxInfo.mKzUrg4_Nuki3 + taxInfo.mKzUrg4_Zei3 + taxInfo.mKzUrg4_Komi3;
                    kingaku3 -= taxInfo.mItakuTesu4_3;
                    kingaku3 = ZeiCalc(kingaku3, 3, 103);
                    henkanKingaku3 = taxInfo.mKzUrgHen4_Nuki3 + taxInfo.mKzUrgHen4_Zei3 + taxInfo.mKzUrgHen4_Komi3;
                    henkanKingaku3 = ZeiCalc(henkanKingaku3, 3, 103);
                    kingaku3 -= henkanKingaku3;
                    shinkokuDat.Fuhyo5_2After2023.details[24].kin[0] = kingaku3;
                    if (motoAtaiZeroForNotTumiage50)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[24].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Five in this group: Jigyo[4] Zei entries under tokurei, the mKzUrg5
                // fields otherwise, and row 25.
                bool motoAtaiZeroForNotTumiage51 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent10);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[4].Uriage.Hyoujun10.Zei;
                    henkanKingaku = kaniTokureiData.Jigyo[4].UriageHenkan.Hyoujun10.Zei;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    kingaku = taxInfo.mKzUrg5_Nuki10 + taxInfo.mKzUrg5_Zei10 + taxInfo.mKzUrg5_Komi10;
                    kingaku -= taxInfo.mItakuTesu5_10;
                    kingaku = ZeiCalc(kingaku, 78, 1100);
                    henkanKingaku = taxInfo.mKzUrgHen5_Nuki10 + taxInfo.mKzUrgHen5_Zei10 + taxInfo.mKzUrgHen5_Komi10;
                    henkanKingaku = ZeiCalc(henkanKingaku, 78, 1100);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                // Business Five's Percent10 value goes into row 25 kin[3].
                shinkokuDat.Fuhyo5_1After2023.details[25].kin[3] = kingaku;
                if (motoAtaiZeroForNotTumiage51)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[25].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Five: Keigen8 Zei of Jigyo[4] under tokurei, otherwise
                // ZeiCalc with 624 and 10800.
                bool motoAtaiZeroForNotTumiage52 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent8K);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[4].Uriage.Keigen8.Zei;
                    henkanKingaku = kaniTokureiData.Jigyo[4].UriageHenkan.Keigen8.Zei;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    kingaku = taxInfo.mKzUrg5_Nuki8K + taxInfo.mKzUrg5_Zei8K + taxInfo.mKzUrg5_Komi8K;
                    kingaku -= taxInfo.mItakuTesu5_8K;
                    kingaku = ZeiCalc(kingaku, 624, 10800);
                    henkanKingaku = taxInfo.mKzUrgHen5_Nuki8K + taxInfo.mKzUrgHen5_Zei8K + taxInfo.mKzUrgHen5_Komi8K;
                    henkanKingaku = ZeiCalc(henkanKingaku, 624, 10800);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                shinkokuDat.Fuhyo5_1After2023.details[25].kin[4] = kingaku;
                if (motoAtaiZeroForNotTumiage52)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[25].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Five's old-rate columns go into Fuhyo5_2 row 25, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForNotTumiage53 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Five, ZeiCalc with 63 and 1080, written to row 25
                    // kin[2].
                    kingaku8 = taxInfo.mKzUrg5_Nuki8 + taxInfo.mKzUrg5_Zei8 + taxInfo.mKzUrg5_Komi8;
                    kingaku8 -= taxInfo.mItakuTesu5_8;
                    kingaku8 = ZeiCalc(kingaku8, 63, 1080);
                    henkanKingaku8 = taxInfo.mKzUrgHen5_Nuki8 + taxInfo.mKzUrgHen5_Zei8 + taxInfo.mKzUrgHen5_Komi8;
                    henkanKingaku8 = ZeiCalc(henkanKingaku8, 63, 1080);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[25].kin[2] = kingaku8;
                    if (motoAtaiZeroForNotTumiage53)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[25].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForNotTumiage54 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Five, ZeiCalc with 4 and 105, written to row 25
                    // kin[1].
                    kingaku5 = taxInfo.mKzUrg5_Nuki5 + taxInfo.mKzUrg5_Zei5 + taxInfo.mKzUrg5_Komi5;
                    kingaku5 -= taxInfo.mItakuTesu5_5;
                    kingaku5 = ZeiCalc(kingaku5, 4, 105);
                    henkanKingaku5 = taxInfo.mKzUrgHen5_Nuki5 + taxInfo.mKzUrgHen5_Zei5 + taxInfo.mKzUrgHen5_Komi5;
                    henkanKingaku5 = ZeiCalc(henkanKingaku5, 4, 105);
                    kingaku5 -= henkanKingaku5;
                    shinkokuDat.Fuhyo5_2After2023.details[25].kin[1] = kingaku5;
                    if (motoAtaiZeroForNotTumiage54)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[25].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForNotTumiage55 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Five, ZeiCalc with 3 and 103, written to row 25
                    // kin[0].
                    kingaku3 = taxInfo.mKzUrg5_Nuki3 + taxInfo.mKzUrg5_Zei3 + taxInfo.mKzUrg5_Komi3;
                    kingaku3 -= taxInfo.mItakuTesu5_3;
                    kingaku3 = ZeiCalc(kingaku3, 3, 103);
                    henkanKingaku3 = taxInfo.mKzUrgHen5_Nuki3 + taxInfo.mKzUrgHen5_Zei3 + taxInfo.mKzUrgHen5_Komi3;
                    henkanKingaku3 = ZeiCalc(henkanKingaku3, 3, 103);
                    kingaku3 -= henkanKingaku3;
                    shinkokuDat.Fuhyo5_2After2023.details[25].kin[0] = kingaku3;
                    if (motoAtaiZeroForNotTumiage55)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[25].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Six in this group: Jigyo[5] Zei entries under tokurei, the mKzUrg6
                // fields otherwise, and row 26, the last row this method writes in the non-Tumiage
                // branch.
                bool motoAtaiZeroForNotTumiage56 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent10);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[5].Uriage.Hyoujun10.Zei;
                    henkanKingaku = kaniTokureiData.Jigyo[5].UriageHenkan.Hyoujun10.Zei;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    kingaku = taxInfo.mKzUrg6_Nuki10 + taxInfo.mKzUrg6_Zei10 + taxInfo.mKzUrg6_Komi10;
                    kingaku -= taxInfo.mItakuTesu6_10;
                    kingaku = ZeiCalc(kingaku, 78, 1100);
                    henkanKingaku = taxInfo.mKzUrgHen6_Nuki10 + taxInfo.mKzUrgHen6_Zei10 + taxInfo.mKzUrgHen6_Komi10;
                    henkanKingaku = ZeiCalc(henkanKingaku, 78, 1100);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                // Business Six's Percent10 value goes into row 26 kin[3].
                shinkokuDat.Fuhyo5_1After2023.details[26].kin[3] = kingaku;
                if (motoAtaiZeroForNotTumiage56)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[26].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Six: Keigen8 Zei of Jigyo[5] under tokurei, otherwise
                // ZeiCalc with 624 and 10800.
                bool motoAtaiZeroForNotTumiage57 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent8K);
                if (taxInfo.UseUrgTokurei)
                {
                    kingaku = kaniTokureiData.Jigyo[5].Uriage.Keigen8.Zei;
                    henkanKingaku = kaniTokureiData.Jigyo[5].UriageHenkan.Keigen8.Zei;
                    kingaku -= henkanKingaku;
                }
                else
                {
                    kingaku = taxInfo.mKzUrg6_Nuki8K + taxInfo.mKzUrg6_Zei8K + taxInfo.mKzUrg6_Komi8K;
                    kingaku -= taxInfo.mItakuTesu6_8K;
                    kingaku = ZeiCalc(kingaku, 624, 10800);
                    henkanKingaku = taxInfo.mKzUrgHen6_Nuki8K + taxInfo.mKzUrgHen6_Zei8K + taxInfo.mKzUrgHen6_Komi8K;
                    henkanKingaku = ZeiCalc(henkanKingaku, 624, 10800);
                    kingaku -= henkanKingaku;
                    kingaku = SZeiShinkokuBase.SetRound(kingaku);
                }
                shinkokuDat.Fuhyo5_1After2023.details[26].kin[4] = kingaku;
                if (motoAtaiZeroForNotTumiage57)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[26].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Six's old-rate columns go into Fuhyo5_2 row 26, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForNotTumiage58 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Six, ZeiCalc with 63 and 1080, written to row 26
                    // kin[2].
                    kingaku8 = taxInfo.mKzUrg6_Nuki8 + taxInfo.mKzUrg6_Zei8 + taxInfo.mKzUrg6_Komi8;
                    kingaku8 -= taxInfo.mItakuTesu6_8;
                    kingaku8 = ZeiCalc(kingaku8, 63, 1080);
                    henkanKingaku8 = taxInfo.mKzUrgHen6_Nuki8 + taxInfo.mKzUrgHen6_Zei8 + taxInfo.mKzUrgHen6_Komi8;
                    henkanKingaku8 = ZeiCalc(henkanKingaku8, 63, 1080);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[26].kin[2] = kingaku8;
                    if (motoAtaiZeroForNotTumiage58)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[26].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForNotTumiage59 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Six, ZeiCalc with 4 and 105, written to row 26 kin[1].
                    kingaku5 = taxInfo.mKzUrg6_Nuki5 + taxInfo.mKzUrg6_Zei5 + taxInfo.mKzUrg6_Komi5;
                    kingaku5 -= taxInfo.mItakuTesu6_5;
                    kingaku5 = ZeiCalc(kingaku5, 4, 105);
                    henkanKingaku5 = taxInfo.mKzUrgHen6_Nuki5 + taxInfo.mKzUrgHen6_Zei5 + taxInfo.mKzUrgHen6_Komi5;
                    henkanKingaku5 = ZeiCalc(henkanKingaku5, 4, 105);
                    kingaku5 -= henkanKingaku5;
                    shinkokuDat.Fuhyo5_2After2023.details[26].kin[1] = kingaku5;
                    if (motoAtaiZeroForNotTumiage59)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[26].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForNotTumiage60 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Six, ZeiCalc with 3 and 103, written to row 26 kin[0].
                    kingaku3 = taxInfo.mKzUrg6_Nuki3 + taxInfo.mKzUrg6_Zei3 + taxInfo.mKzUrg6_Komi3;
                    kingaku3 -= taxInfo.mItakuTesu6_3;
                    kingaku3 = ZeiCalc(kingaku3, 3, 103);
                    henkanKingaku3 = taxInfo.mKzUrgHen6_Nuki3 + taxInfo.mKzUrgHen6_Zei3 + taxInfo.mKzUrgHen6_Komi3;
                    henkanKingaku3 = ZeiCalc(henkanKingaku3, 3, 103);
                    kingaku3 -= henkanKingaku3;
                    shinkokuDat.Fuhyo5_2After2023.details[26].kin[0] = kingaku3;
                    if (motoAtaiZeroForNotTumiage60)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[26].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
            }
            else
            {
                // In the IsUriageTumiage branch, visibility comes from IsMotoAtaiZeroForTumiage
                // instead, and kaniTokureiData is never read. UseUrgTokurei therefore has no
                // effect on rows 12 to 26 here.
                bool motoAtaiZeroForTumiage = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent10);
                // Only Komi less mItakuTesu1_10 is scaled by 100/110 and rounded. Nuki is added
                // afterwards without scaling, and the Zei field is not used for row 12. Example:
                // Komi 11000, ItakuTesu 0 and Nuki 5000 give 10000 + 5000 = 15000.
                kingaku = taxInfo.mKzUrg1_Komi10 - taxInfo.mItakuTesu1_10;
                kingaku = kingaku * 100 / 110;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                kingaku += taxInfo.mKzUrg1_Nuki10;
                // The henkan side mirrors this without ItakuTesu. A henkan Komi of 2200 scales to
                // 2000; with a henkan Nuki of 0, the example leaves 15000 - 2000 = 13000 before
                // the last SetRound.
                henkanKingaku = taxInfo.mKzUrgHen1_Komi10 * 100 / 110;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                henkanKingaku += taxInfo.mKzUrgHen1_Nuki10;
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                // Business One's Percent10 value goes into row 12 kin[3], the same cell the other
                // branch fills.
                shinkokuDat.Fuhyo5_1After2023.details[12].kin[3] = kingaku;
                if (motoAtaiZeroForTumiage)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                bool motoAtaiZeroForTumiage2 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent8K);
                // Percent8K for business One: Komi less ItakuTesu over 108, plus Nuki. Example:
                // Komi 10800 gives 10000 before Nuki is added.
                kingaku = taxInfo.mKzUrg1_Komi8K - taxInfo.mItakuTesu1_8K;
                kingaku = kingaku * 100 / 108;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                kingaku += taxInfo.mKzUrg1_Nuki8K;
                henkanKingaku = taxInfo.mKzUrgHen1_Komi8K * 100 / 108;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                henkanKingaku += taxInfo.mKzUrgHen1_Nuki8K;
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[12].kin[4] = kingaku;
                if (motoAtaiZeroForTumiage2)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business One's old-rate columns go into Fuhyo5_2 row 12, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForTumiage3 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent8);
                    // Percent8: Komi 1080 less ItakuTesu 0 gives 1000 before the Percent8 Nuki is
                    // added.
                    kingaku8 = taxInfo.mKzUrg1_Komi8 - taxInfo.mItakuTesu1_8;
                    kingaku8 = kingaku8 * 100 / 108;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    kingaku8 += taxInfo.mKzUrg1_Nuki8;
                    henkanKingaku8 = taxInfo.mKzUrgHen1_Komi8 * 100 / 108;
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    henkanKingaku8 += taxInfo.mKzUrgHen1_Nuki8;
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[12].kin[2] = kingaku8;
                    if (motoAtaiZeroForTumiage3)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForTumiage4 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business One: divisor 105, so a Komi of 2100 gives 2000 before
                    // Nuki is added.
                    kingaku5 = taxInfo.mKzUrg1_Komi5 - taxInfo.mItakuTesu1_5;
                    kingaku5 = kingaku5 * 100 / 105;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    kingaku5 += taxInfo.mKzUrg1_Nuki5;
                    henkanKingaku5 = taxInfo.mKzUrgHen1_Komi5 * 100 / 105;
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    henkanKingaku5 += taxInfo.mKzUrgHen1_Nuki5;
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[12].kin[1] = kingaku5;
                    if (motoAtaiZeroForTumiage4)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForTumiage5 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business One: divisor 103, so a Komi of 2060 gives 2000 before
                    // Nuki is added.
                    kingaku3 = taxInfo.mKzUrg1_Komi3 - taxInfo.mItakuTesu1_3;
                    kingaku3 = kingaku3 * 100 / 103;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    kingaku3 += taxInfo.mKzUrg1_Nuki3;
                    henkanKingaku3 = taxInfo.mKzUrgHen1_Komi3 * 100 / 103;
                    henkanKingaku3 = SZeiShinkokuBase.SetRound(henkanKingaku3);
                    henkanKingaku3 += taxInfo.mKzUrgHen1_Nuki3;
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[12].kin[0] = kingaku3;
                    if (motoAtaiZeroForTumiage5)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Two, row 13, with the mKzUrg2 and mKzUrgHen2 fields and the Tumiage
                // visibility check.
                bool motoAtaiZeroForTumiage6 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent10);
                // Example: Komi 5500 less ItakuTesu 550 is 4950, which scales to 4500; adding a
                // Nuki of 1000 gives 5500.
                kingaku = taxInfo.mKzUrg2_Komi10 - taxInfo.mItakuTesu2_10;
                kingaku = kingaku * 100 / 110;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                kingaku += taxInfo.mKzUrg2_Nuki10;
                henkanKingaku = taxInfo.mKzUrgHen2_Komi10 * 100 / 110;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                henkanKingaku += taxInfo.mKzUrgHen2_Nuki10;
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[13].kin[3] = kingaku;
                if (motoAtaiZeroForTumiage6)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[13].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Two: Komi less ItakuTesu over 108, rounded, plus Nuki.
                // Example: Komi 2160 gives 2000.
                bool motoAtaiZeroForTumiage7 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent8K);
                kingaku = taxInfo.mKzUrg2_Komi8K - taxInfo.mItakuTesu2_8K;
                kingaku = kingaku * 100 / 108;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                kingaku += taxInfo.mKzUrg2_Nuki8K;
                henkanKingaku = taxInfo.mKzUrgHen2_Komi8K * 100 / 108;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                henkanKingaku += taxInfo.mKzUrgHen2_Nuki8K;
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[13].kin[4] = kingaku;
                if (motoAtaiZeroForTumiage7)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[13].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Two's old-rate columns go into Fuhyo5_2 row 13, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForTumiage8 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Two: Komi 540 less ItakuTesu 0 gives 500 before Nuki
                    // is added.
                    kingaku8 = taxInfo.mKzUrg2_Komi8 - taxInfo.mItakuTesu2_8;
                    kingaku8 = kingaku8 * 100 / 108;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    kingaku8 += taxInfo.mKzUrg2_Nuki8;
                    henkanKingaku8 = taxInfo.mKzUrgHen2_Komi8 * 100 / 108;
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    henkanKingaku8 += taxInfo.mKzUrgHen2_Nuki8;
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[13].kin[2] = kingaku8;
                    if (motoAtaiZeroForTumiage8)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[13].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForTumiage9 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Two, divisor 105, written to row 13 kin[1].
                    kingaku5 = taxInfo.mKzUrg2_Komi5 - taxInfo.mItakuTesu2_5;
                    kingaku5 = kingaku5 * 100 / 105;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    kingaku5 += taxInfo.mKzUrg2_Nuki5;
                    henkanKingaku5 = taxInfo.mKzUrgHen2_Komi5 * 100 / 105;
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    henkanKingaku5 += taxInfo.mKzUrgHen2_Nuki5;
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[13].kin[1] = kingaku5;
                    if (motoAtaiZeroForTumiage9)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[13].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForTumiage10 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Two, divisor 103, written to row 13 kin[0].
                    kingaku3 = taxInfo.mKzUrg2_Komi3 - taxInfo.mItakuTesu2_3;
                    kingaku3 = kingaku3 * 100 / 103;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    kingaku3 += taxInfo.mKzUrg2_Nuki3;
                    henkanKingaku3 = taxInfo.mKzUrgHen2_Komi3 * 100 / 103;
                    henkanKingaku3 = SZeiShinkokuBase.SetRound(henkanKingaku3);
                    henkanKingaku3 += taxInfo.mKzUrgHen2_Nuki3;
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[13].kin[0] = kingaku3;
                    if (motoAtaiZeroForTumiage10)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[13].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Three, row 14, with the mKzUrg3 and mKzUrgHen3 fields.
                bool motoAtaiZeroForTumiage11 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent10);
                // Example with no Komi: Nuki 3000 against a henkan Nuki of 500 gives 3000 - 500 =
                // 2500, because the Nuki parts pass through unscaled.
                kingaku = taxInfo.mKzUrg3_Komi10 - taxInfo.mItakuTesu3_10;
                kingaku = kingaku * 100 / 110;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                kingaku += taxInfo.mKzUrg3_Nuki10;
                henkanKingaku = taxInfo.mKzUrgHen3_Komi10 * 100 / 110;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                henkanKingaku += taxInfo.mKzUrgHen3_Nuki10;
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[14].kin[3] = kingaku;
                if (motoAtaiZeroForTumiage11)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[14].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Three, divisor 108, written to row 14 kin[4].
                bool motoAtaiZeroForTumiage12 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent8K);
                kingaku = taxInfo.mKzUrg3_Komi8K - taxInfo.mItakuTesu3_8K;
                kingaku = kingaku * 100 / 108;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                kingaku += taxInfo.mKzUrg3_Nuki8K;
                henkanKingaku = taxInfo.mKzUrgHen3_Komi8K * 100 / 108;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                henkanKingaku += taxInfo.mKzUrgHen3_Nuki8K;
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[14].kin[4] = kingaku;
                if (motoAtaiZeroForTumiage12)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[14].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Three's old-rate columns go into Fuhyo5_2 row 14, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForTumiage13 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Three, divisor 108, written to row 14 kin[2].
                    kingaku8 = taxInfo.mKzUrg3_Komi8 - taxInfo.mItakuTesu3_8;
                    kingaku8 = kingaku8 * 100 / 108;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    kingaku8 += taxInfo.mKzUrg3_Nuki8;
                    henkanKingaku8 = taxInfo.mKzUrgHen3_Komi8 * 100 / 108;
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    henkanKingaku8 += taxInfo.mKzUrgHen3_Nuki8;
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[14].kin[2] = kingaku8;
                    if (motoAtaiZeroForTumiage13)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[14].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForTumiage14 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Three, divisor 105, written to row 14 kin[1].
                    kingaku5 = taxInfo.mKzUrg3_Komi5 - taxInfo.mItakuTesu3_5;
                    kingaku5 = kingaku5 * 100 / 105;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    kingaku5 += taxInfo.mKzUrg3_Nuki5;
                    henkanKingaku5 = taxInfo.mKzUrgHen3_Komi5 * 100 / 105;
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    henkanKingaku5 += taxInfo.mKzUrgHen3_Nuki5;
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[14].kin[1] = kingaku5;
                    if (motoAtaiZeroForTumiage14)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[14].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForTumiage15 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Three, divisor 103, written to row 14 kin[0].
                    kingaku3 = taxInfo.mKzUrg3_Komi3 - taxInfo.mItakuTesu3_3;
                    kingaku3 = kingaku3 * 100 / 103;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    kingaku3 += taxInfo.mKzUrg3_Nuki3;
                    henkanKingaku3 = taxInfo.mKzUrgHen3_Komi3 * 100 / 103;
                    henkanKingaku3 = SZeiShinkokuBase.SetRound(henkanKingaku3);
                    henkanKingaku3 += taxInfo.mKzUrgHen3_Nuki3;
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[14].kin[0] = kingaku3;
                    if (motoAtaiZeroForTumiage15)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[14].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Four, row 15, with the mKzUrg4 and mKzUrgHen4 fields.
                bool motoAtaiZeroForTumiage16 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent10);
                // Example: Komi 110 with ItakuTesu 0 scales to 100; with no Nuki and no henkan,
                // 100 is stored.
                kingaku = taxInfo.mKzUrg4_Komi10 - taxInfo.mItakuTesu4_10;
                kingaku = kingaku * 100 / 110;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                kingaku += taxInfo.mKzUrg4_Nuki10;
                henkanKingaku = taxInfo.mKzUrgHen4_Komi10 * 100 / 110;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                henkanKingaku += taxInfo.mKzUrgHen4_Nuki10;
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[15].kin[3] = kingaku;
                if (motoAtaiZeroForTumiage16)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[15].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Four, divisor 108, written to row 15 kin[4].
                bool motoAtaiZeroForTumiage17 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent8K);
                kingaku = taxInfo.mKzUrg4_Komi8K - taxInfo.mItakuTesu4_8K;
                kingaku = kingaku * 100 / 108;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                kingaku += taxInfo.mKzUrg4_Nuki8K;
                henkanKingaku = taxInfo.mKzUrgHen4_Komi8K * 100 / 108;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                henkanKingaku += taxInfo.mKzUrgHen4_Nuki8K;
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[15].kin[4] = kingaku;
                if (motoAtaiZeroForTumiage17)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[15].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Four's old-rate columns go into Fuhyo5_2 row 15, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForTumiage18 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Four, divisor 108, written to row 15 kin[2].
                    kingaku8 = taxInfo.mKzUrg4_Komi8 - taxInfo.mItakuTesu4_8;
                    kingaku8 = kingaku8 * 100 / 108;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    kingaku8 += taxInfo.mKzUrg4_Nuki8;
                    henkanKingaku8 = taxInfo.mKzUrgHen4_Komi8 * 100 / 108;
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    henkanKingaku8 += taxInfo.mKzUrgHen4_Nuki8;
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[15].kin[2] = kingaku8;
                    if (motoAtaiZeroForTumiage18)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[15].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForTumiage19 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Four, divisor 105, written to row 15 kin[1].
                    kingaku5 = taxInfo.mKzUrg4_Komi5 - taxInfo.mItakuTesu4_5;
                    kingaku5 = kingaku5 * 100 / 105;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    kingaku5 += taxInfo.mKzUrg4_Nuki5;
                    henkanKingaku5 = taxInfo.mKzUrgHen4_Komi5 * 100 / 105;
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    henkanKingaku5 += taxInfo.mKzUrgHen4_Nuki5;
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[15].kin[1] = kingaku5;
                    if (motoAtaiZeroForTumiage19)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[15].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForTumiage20 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Four, divisor 103, written to row 15 kin[0].
                    kingaku3 = taxInfo.mKzUrg4_Komi3 - taxInfo.mItakuTesu4_3;
                    kingaku3 = kingaku3 * 100 / 103;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    kingaku3 += taxInfo.mKzUrg4_Nuki3;
                    henkanKingaku3 = taxInfo.mKzUrgHen4_Komi3 * 100 / 103;
                    henkanKingaku3 = SZeiShinkokuBase.SetRound(henkanKingaku3);
                    henkanKingaku3 += taxInfo.mKzUrgHen4_Nuki3;
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[15].kin[0] = kingaku3;
                    if (motoAtaiZeroForTumiage20)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[15].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Five, row 16, with the mKzUrg5 and mKzUrgHen5 fields.
                bool motoAtaiZeroForTumiage21 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent10);
                kingaku = taxInfo.mKzUrg5_Komi10 - taxInfo.mItakuTesu5_10;
                kingaku = kingaku * 100 / 110;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                kingaku += taxInfo.mKzUrg5_Nuki10;
                // Example: a henkan Komi of 330 scales to 300 and is rounded before the henkan
                // Nuki is added.
                henkanKingaku = taxInfo.mKzUrgHen5_Komi10 * 100 / 110;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                henkanKingaku += taxInfo.mKzUrgHen5_Nuki10;
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[16].kin[3] = kingaku;
                if (motoAtaiZeroForTumiage21)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[16].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Five, divisor 108, written to row 16 kin[4].
                bool motoAtaiZeroForTumiage22 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent8K);
                kingaku = taxInfo.mKzUrg5_Komi8K - taxInfo.mItakuTesu5_8K;
                kingaku = kingaku * 100 / 108;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                kingaku += taxInfo.mKzUrg5_Nuki8K;
                henkanKingaku = taxInfo.mKzUrgHen5_Komi8K * 100 / 108;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                henkanKingaku += taxInfo.mKzUrgHen5_Nuki8K;
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[16].kin[4] = kingaku;
                if (motoAtaiZeroForTumiage22)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[16].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Five's old-rate columns go into Fuhyo5_2 row 16, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForTumiage23 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Five, divisor 108, written to row 16 kin[2].
                    kingaku8 = taxInfo.mKzUrg5_Komi8 - taxInfo.mItakuTesu5_8;
                    kingaku8 = kingaku8 * 100 / 108;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    kingaku8 += taxInfo.mKzUrg5_Nuki8;
                    henkanKingaku8 = taxInfo.mKzUrgHen5_Komi8 * 100 / 108;
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    henkanKingaku8 += taxInfo.mKzUrgHen5_Nuki8;
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[16].kin[2] = kingaku8;
                    if (motoAtaiZeroForTumiage23)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[16].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForTumiage24 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Five, divisor 105, written to row 16 kin[1].
                    kingaku5 = taxInfo.mKzUrg5_Komi5 - taxInfo.mItakuTesu5_5;
                    kingaku5 = kingaku5 * 100 / 105;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    kingaku5 += taxInfo.mKzUrg5_Nuki5;
                    henkanKingaku5 = taxInfo.mKzUrgHen5_Komi5 * 100 / 105;
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    henkanKingaku5 += taxInfo.mKzUrgHen5_Nuki5;
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[16].kin[1] = kingaku5;
                    if (motoAtaiZeroForTumiage24)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[16].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForTumiage25 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Five, divisor 103, written to row 16 kin[0].
                    kingaku3 = taxInfo.mKzUrg5_Komi3 - taxInfo.mItakuTesu5_3;
                    kingaku3 = kingaku3 * 100 / 103;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    kingaku3 += taxInfo.mKzUrg5_Nuki3;
                    henkanKingaku3 = taxInfo.mKzUrgHen5_Komi3 * 100 / 103;
                    henkanKingaku3 = SZeiShinkokuBase.SetRound(henkanKingaku3);
                    henkanKingaku3 += taxInfo.mKzUrgHen5_Nuki3;
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[16].kin[0] = kingaku3;
                    if (motoAtaiZeroForTumiage25)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[16].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Six, row 17, with the mKzUrg6 and mKzUrgHen6 fields.
                bool motoAtaiZeroForTumiage26 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent10);
                kingaku = taxInfo.mKzUrg6_Komi10 - taxInfo.mItakuTesu6_10;
                kingaku = kingaku * 100 / 110;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                kingaku += taxInfo.mKzUrg6_Nuki10;
                henkanKingaku = taxInfo.mKzUrgHen6_Komi10 * 100 / 110;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                henkanKingaku += taxInfo.mKzUrgHen6_Nuki10;
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[17].kin[3] = kingaku;
                if (motoAtaiZeroForTumiage26)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Six, divisor 108, written to row 17 kin[4].
                bool motoAtaiZeroForTumiage27 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent8K);
                kingaku = taxInfo.mKzUrg6_Komi8K - taxInfo.mItakuTesu6_8K;
                kingaku = kingaku * 100 / 108;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                kingaku += taxInfo.mKzUrg6_Nuki8K;
                henkanKingaku = taxInfo.mKzUrgHen6_Komi8K * 100 / 108;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                henkanKingaku += taxInfo.mKzUrgHen6_Nuki8K;
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[17].kin[4] = kingaku;
                if (motoAtaiZeroForTumiage27)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Six's old-rate columns go into Fuhyo5_2 row 17, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForTumiage28 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Six, divisor 108, written to row 17 kin[2].
                    kingaku8 = taxInfo.mKzUrg6_Komi8 - taxInfo.mItakuTesu6_8;
                    kingaku8 = kingaku8 * 100 / 108;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    kingaku8 += taxInfo.mKzUrg6_Nuki8;
                    henkanKingaku8 = taxInfo.mKzUrgHen6_Komi8 * 100 / 108;
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    henkanKingaku8 += taxInfo.mKzUrgHen6_Nuki8;
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[17].kin[2] = kingaku8;
                    if (motoAtaiZeroForTumiage28)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForTumiage29 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Six, divisor 105, written to row 17 kin[1].
                    kingaku5 = taxInfo.mKzUrg6_Komi5 - taxInfo.mItakuTesu6_5;
                    kingaku5 = kingaku5 * 100 / 105;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    kingaku5 += taxInfo.mKzUrg6_Nuki5;
                    henkanKingaku5 = taxInfo.mKzUrgHen6_Komi5 * 100 / 105;
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    henkanKingaku5 += taxInfo.mKzUrgHen6_Nuki5;
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[17].kin[1] = kingaku5;
                    if (motoAtaiZeroForTumiage29)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForTumiage30 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Six, divisor 103, written to row 17 kin[0].
                    kingaku3 = taxInfo.mKzUrg6_Komi3 - taxInfo.mItakuTesu6_3;
                    kingaku3 = kingaku3 * 100 / 103;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    kingaku3 += taxInfo.mKzUrg6_Nuki3;
                    henkanKingaku3 = taxInfo.mKzUrgHen6_Komi3 * 100 / 103;
                    henkanKingaku3 = SZeiShinkokuBase.SetRound(henkanKingaku3);
                    henkanKingaku3 += taxInfo.mKzUrgHen6_Nuki3;
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[17].kin[0] = kingaku3;
                    if (motoAtaiZeroForTumiage30)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[17].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // In this branch, rows 21 to 26 combine two parts: the Zei field times 78/100,
                // rounded, and ZeiCalc of Komi less ItakuTesu. The Nuki field is not read.
                // Example: a Zei10 of 1000 gives 780 before SetRound.
                bool motoAtaiZeroForTumiage31 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent10);
                kingaku = taxInfo.mKzUrg1_Zei10 * 78 / 100;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                henkanKingaku = taxInfo.mKzUrg1_Komi10 - taxInfo.mItakuTesu1_10;
                henkanKingaku = ZeiCalc(henkanKingaku, 78, 1100);
                kingaku += henkanKingaku;
                // The henkan Zei part is rounded and subtracted first; ZeiCalc of the henkan Komi
                // is subtracted after it. The ZeiCalc parts stay unrounded until the final
                // SetRound.
                henkanKingaku = taxInfo.mKzUrgHen1_Zei10 * 78 / 100;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                kingaku -= henkanKingaku;
                henkanKingaku = ZeiCalc(taxInfo.mKzUrgHen1_Komi10, 78, 1100);
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[21].kin[3] = kingaku;
                if (motoAtaiZeroForTumiage31)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                bool motoAtaiZeroForTumiage32 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent8K);
                // Percent8K scales Zei by 624/800: a Zei8K of 800 gives 624 before SetRound, and
                // the Komi part uses ZeiCalc with 624 and 10800.
                kingaku = taxInfo.mKzUrg1_Zei8K * 624 / 800;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                henkanKingaku = taxInfo.mKzUrg1_Komi8K - taxInfo.mItakuTesu1_8K;
                henkanKingaku = ZeiCalc(henkanKingaku, 624, 10800);
                kingaku += henkanKingaku;
                henkanKingaku = taxInfo.mKzUrgHen1_Zei8K * 624 / 800;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                kingaku -= henkanKingaku;
                henkanKingaku = ZeiCalc(taxInfo.mKzUrgHen1_Komi8K, 624, 10800);
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[21].kin[4] = kingaku;
                if (motoAtaiZeroForTumiage32)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Row 21's old-rate columns are computed only under IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForTumiage33 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 scales Zei by 63/80, so a Zei8 of 800 gives 630. Here the two
                    // henkan parts are added together before a single subtraction, which comes to
                    // the same amount as subtracting them one at a time.
                    kingaku8 = taxInfo.mKzUrg1_Zei8 * 63 / 80;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    henkanKingaku8 = taxInfo.mKzUrg1_Komi8 - taxInfo.mItakuTesu1_8;
                    henkanKingaku8 = ZeiCalc(henkanKingaku8, 63, 1080);
                    kingaku8 += henkanKingaku8;
                    henkanKingaku8 = taxInfo.mKzUrgHen1_Zei8 * 63 / 80;
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    henkanKingaku8 += ZeiCalc(taxInfo.mKzUrgHen1_Komi8, 63, 1080);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[21].kin[2] = kingaku8;
                    if (motoAtaiZeroForTumiage33)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForTumiage34 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 scales Zei by 80/100, so 500 gives 400, and uses ZeiCalc arguments
                    // 4 and 105 for the Komi part.
                    kingaku5 = taxInfo.mKzUrg1_Zei5 * 80 / 100;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    henkanKingaku5 = taxInfo.mKzUrg1_Komi5 - taxInfo.mItakuTesu1_5;
                    henkanKingaku5 = ZeiCalc(henkanKingaku5, 4, 105);
                    kingaku5 += henkanKingaku5;
                    henkanKingaku5 = taxInfo.mKzUrgHen1_Zei5 * 80 / 100;
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    henkanKingaku5 += ZeiCalc(taxInfo.mKzUrgHen1_Komi5, 4, 105);
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[21].kin[1] = kingaku5;
                    if (motoAtaiZeroForTumiage34)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForTumiage35 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 adds the Zei field unscaled to ZeiCalc of Komi less ItakuTesu, with
                    // arguments 3 and 103; the henkan side is built the same way.
                    kingaku3 = taxInfo.mKzUrg1_Komi3 - taxInfo.mItakuTesu1_3;
                    kingaku3 = ZeiCalc(kingaku3, 3, 103);
                    kingaku3 += taxInfo.mKzUrg1_Zei3;
                    henkanKingaku3 = ZeiCalc(taxInfo.mKzUrgHen1_Komi3, 3, 103);
                    henkanKingaku3 += taxInfo.mKzUrgHen1_Zei3;
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[21].kin[0] = kingaku3;
                    if (motoAtaiZeroForTumiage35)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Two, row 22: Zei10 times 78/100 plus ZeiCalc of Komi less ItakuTesu.
                // Example: Zei 500 gives 390 before SetRound.
                bool motoAtaiZeroForTumiage36 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent10);
                kingaku = taxInfo.mKzUrg2_Zei10 * 78 / 100;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                henkanKingaku = taxInfo.mKzUrg2_Komi10 - taxInfo.mItakuTesu2_10;
                henkanKingaku = ZeiCalc(henkanKingaku, 78, 1100);
                kingaku += henkanKingaku;
                henkanKingaku = taxInfo.mKzUrgHen2_Zei10 * 78 / 100;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                kingaku -= henkanKingaku;
                henkanKingaku = ZeiCalc(taxInfo.mKzUrgHen2_Komi10, 78, 1100);
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[22].kin[3] = kingaku;
                if (motoAtaiZeroForTumiage36)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[22].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Two: a Zei8K of 400 gives 312 before SetRound.
                bool motoAtaiZeroForTumiage37 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent8K);
                kingaku = taxInfo.mKzUrg2_Zei8K * 624 / 800;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                henkanKingaku = taxInfo.mKzUrg2_Komi8K - taxInfo.mItakuTesu2_8K;
                henkanKingaku = ZeiCalc(henkanKingaku, 624, 10800);
                kingaku += henkanKingaku;
                henkanKingaku = taxInfo.mKzUrgHen2_Zei8K * 624 / 800;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                kingaku -= henkanKingaku;
                henkanKingaku = ZeiCalc(taxInfo.mKzUrgHen2_Komi8K, 624, 10800);
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[22].kin[4] = kingaku;
                if (motoAtaiZeroForTumiage37)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[22].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Two's old-rate columns go into Fuhyo5_2 row 22, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForTumiage38 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Two: a Zei8 of 160 gives 126 before SetRound.
                    kingaku8 = taxInfo.mKzUrg2_Zei8 * 63 / 80;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    henkanKingaku8 = taxInfo.mKzUrg2_Komi8 - taxInfo.mItakuTesu2_8;
                    henkanKingaku8 = ZeiCalc(henkanKingaku8, 63, 1080);
                    kingaku8 += henkanKingaku8;
                    henkanKingaku8 = taxInfo.mKzUrgHen2_Zei8 * 63 / 80;
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    henkanKingaku8 += ZeiCalc(taxInfo.mKzUrgHen2_Komi8, 63, 1080);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[22].kin[2] = kingaku8;
                    if (motoAtaiZeroForTumiage38)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[22].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForTumiage39 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Two: a Zei5 of 250 gives 200 before SetRound.
                    kingaku5 = taxInfo.mKzUrg2_Zei5 * 80 / 100;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    henkanKingaku5 = taxInfo.mKzUrg2_Komi5 - taxInfo.mItakuTesu2_5;
                    henkanKingaku5 = ZeiCalc(henkanKingaku5, 4, 105);
                    kingaku5 += henkanKingaku5;
                    henkanKingaku5 = taxInfo.mKzUrgHen2_Zei5 * 80 / 100;
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    henkanKingaku5 += ZeiCalc(taxInfo.mKzUrgHen2_Komi5, 4, 105);
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[22].kin[1] = kingaku5;
                    if (motoAtaiZeroForTumiage39)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[22].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForTumiage40 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Two: the Zei part is added as it stands, written to
                    // row 22 kin[0].
                    kingaku3 = taxInfo.mKzUrg2_Komi3 - taxInfo.mItakuTesu2_3;
                    kingaku3 = ZeiCalc(kingaku3, 3, 103);
                    kingaku3 += taxInfo.mKzUrg2_Zei3;
                    henkanKingaku3 = ZeiCalc(taxInfo.mKzUrgHen2_Komi3, 3, 103);
                    henkanKingaku3 += taxInfo.mKzUrgHen2_Zei3;
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[22].kin[0] = kingaku3;
                    if (motoAtaiZeroForTumiage40)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[22].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Three, row 23. Example: a Zei10 of 250 gives 195 before SetRound.
                bool motoAtaiZeroForTumiage41 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent10);
                kingaku = taxInfo.mKzUrg3_Zei10 * 78 / 100;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                henkanKingaku = taxInfo.mKzUrg3_Komi10 - taxInfo.mItakuTesu3_10;
                henkanKingaku = ZeiCalc(henkanKingaku, 78, 1100);
                kingaku += henkanKingaku;
                henkanKingaku = taxInfo.mKzUrgHen3_Zei10 * 78 / 100;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                kingaku -= henkanKingaku;
                henkanKingaku = ZeiCalc(taxInfo.mKzUrgHen3_Komi10, 78, 1100);
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[23].kin[3] = kingaku;
                if (motoAtaiZeroForTumiage41)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[23].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Three: a Zei8K of 1600 gives 1248 before SetRound.
                bool motoAtaiZeroForTumiage42 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent8K);
                kingaku = taxInfo.mKzUrg3_Zei8K * 624 / 800;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                henkanKingaku = taxInfo.mKzUrg3_Komi8K - taxInfo.mItakuTesu3_8K;
                henkanKingaku = ZeiCalc(henkanKingaku, 624, 10800);
                kingaku += henkanKingaku;
                henkanKingaku = taxInfo.mKzUrgHen3_Zei8K * 624 / 800;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                kingaku -= henkanKingaku;
                henkanKingaku = ZeiCalc(taxInfo.mKzUrgHen3_Komi8K, 624, 10800);
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[23].kin[4] = kingaku;
                if (motoAtaiZeroForTumiage42)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[23].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Three's old-rate columns go into Fuhyo5_2 row 23, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForTumiage43 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Three: a Zei8 of 40 gives 31.5, and decimal keeps the
                    // half until SetRound.
                    kingaku8 = taxInfo.mKzUrg3_Zei8 * 63 / 80;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    henkanKingaku8 = taxInfo.mKzUrg3_Komi8 - taxInfo.mItakuTesu3_8;
                    henkanKingaku8 = ZeiCalc(henkanKingaku8, 63, 1080);
                    kingaku8 += henkanKingaku8;
                    henkanKingaku8 = taxInfo.mKzUrgHen3_Zei8 * 63 / 80;
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    henkanKingaku8 += ZeiCalc(taxInfo.mKzUrgHen3_Komi8, 63, 1080);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[23].kin[2] = kingaku8;
                    if (motoAtaiZeroForTumiage43)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[23].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForTumiage44 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Three: a Zei5 of 10 gives 8 before SetRound.
                    kingaku5 = taxInfo.mKzUrg3_Zei5 * 80 / 100;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    henkanKingaku5 = taxInfo.mKzUrg3_Komi5 - taxInfo.mItakuTesu3_5;
                    henkanKingaku5 = ZeiCalc(henkanKingaku5, 4, 105);
                    kingaku5 += henkanKingaku5;
                    henkanKingaku5 = taxInfo.mKzUrgHen3_Zei5 * 80 / 100;
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    henkanKingaku5 += ZeiCalc(taxInfo.mKzUrgHen3_Komi5, 4, 105);
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[23].kin[1] = kingaku5;
                    if (motoAtaiZeroForTumiage44)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[23].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForTumiage45 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Three: ZeiCalc with 3 and 103 plus the unscaled Zei,
                    // written to row 23 kin[0].
                    kingaku3 = taxInfo.mKzUrg3_Komi3 - taxInfo.mItakuTesu3_3;
                    kingaku3 = ZeiCalc(kingaku3, 3, 103);
                    kingaku3 += taxInfo.mKzUrg3_Zei3;
                    henkanKingaku3 = ZeiCalc(taxInfo.mKzUrgHen3_Komi3, 3, 103);
                    henkanKingaku3 += taxInfo.mKzUrgHen3_Zei3;
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[23].kin[0] = kingaku3;
                    if (motoAtaiZeroForTumiage45)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[23].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Four, row 24. Example: a Zei10 of 100 gives 78 before SetRound.
                bool motoAtaiZeroForTumiage46 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent10);
                kingaku = taxInfo.mKzUrg4_Zei10 * 78 / 100;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                henkanKingaku = taxInfo.mKzUrg4_Komi10 - taxInfo.mItakuTesu4_10;
                henkanKingaku = ZeiCalc(henkanKingaku, 78, 1100);
                kingaku += henkanKingaku;
                henkanKingaku = taxInfo.mKzUrgHen4_Zei10 * 78 / 100;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                kingaku -= henkanKingaku;
                henkanKingaku = ZeiCalc(taxInfo.mKzUrgHen4_Komi10, 78, 1100);
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[24].kin[3] = kingaku;
                if (motoAtaiZeroForTumiage46)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[24].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Four: a Zei8K of 80 gives 62.4, which SetRound then
                // reduces.
                bool motoAtaiZeroForTumiage47 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent8K);
                kingaku = taxInfo.mKzUrg4_Zei8K * 624 / 800;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                henkanKingaku = taxInfo.mKzUrg4_Komi8K - taxInfo.mItakuTesu4_8K;
                henkanKingaku = ZeiCalc(henkanKingaku, 624, 10800);
                kingaku += henkanKingaku;
                henkanKingaku = taxInfo.mKzUrgHen4_Zei8K * 624 / 800;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                kingaku -= henkanKingaku;
                henkanKingaku = ZeiCalc(taxInfo.mKzUrgHen4_Komi8K, 624, 10800);
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[24].kin[4] = kingaku;
                if (motoAtaiZeroForTumiage47)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[24].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Four's old-rate columns go into Fuhyo5_2 row 24, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForTumiage48 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Four, Zei times 63/80 plus ZeiCalc with 63 and 1080,
                    // written to row 24 kin[2].
                    kingaku8 = taxInfo.mKzUrg4_Zei8 * 63 / 80;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    henkanKingaku8 = taxInfo.mKzUrg4_Komi8 - taxInfo.mItakuTesu4_8;
                    henkanKingaku8 = ZeiCalc(henkanKingaku8, 63, 1080);
                    kingaku8 += henkanKingaku8;
                    henkanKingaku8 = taxInfo.mKzUrgHen4_Zei8 * 63 / 80;
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    henkanKingaku8 += ZeiCalc(taxInfo.mKzUrgHen4_Komi8, 63, 1080);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[24].kin[2] = kingaku8;
                    if (motoAtaiZeroForTumiage48)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[24].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForTumiage49 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Four, Zei times 80/100 plus ZeiCalc with 4 and 105,
                    // written to row 24 kin[1].
                    kingaku5 = taxInfo.mKzUrg4_Zei5 * 80 / 100;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    henkanKingaku5 = taxInfo.mKzUrg4_Komi5 - taxInfo.mItakuTesu4_5;
                    henkanKingaku5 = ZeiCalc(henkanKingaku5, 4, 105);
                    kingaku5 += henkanKingaku5;
                    henkanKingaku5 = taxInfo.mKzUrgHen4_Zei5 * 80 / 100;
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    henkanKingaku5 += ZeiCalc(taxInfo.mKzUrgHen4_Komi5, 4, 105);
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[24].kin[1] = kingaku5;
                    if (motoAtaiZeroForTumiage49)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[24].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForTumiage50 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Four, written to row 24 kin[0].
                    kingaku3 = taxInfo.mKzUrg4_Komi3 - taxInfo.mItakuTesu4_3;
                    kingaku3 = ZeiCalc(kingaku3, 3, 103);
                    kingaku3 += taxInfo.mKzUrg4_Zei3;
                    henkanKingaku3 = ZeiCalc(taxInfo.mKzUrgHen4_Komi3, 3, 103);
                    henkanKingaku3 += taxInfo.mKzUrgHen4_Zei3;
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[24].kin[0] = kingaku3;
                    if (motoAtaiZeroForTumiage50)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[24].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Five, row 25. Example: a Zei10 of 2000 gives 1560 before SetRound.
                bool motoAtaiZeroForTumiage51 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent10);
                kingaku = taxInfo.mKzUrg5_Zei10 * 78 / 100;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                henkanKingaku = taxInfo.mKzUrg5_Komi10 - taxInfo.mItakuTesu5_10;
                henkanKingaku = ZeiCalc(henkanKingaku, 78, 1100);
                kingaku += henkanKingaku;
                henkanKingaku = taxInfo.mKzUrgHen5_Zei10 * 78 / 100;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                kingaku -= henkanKingaku;
                henkanKingaku = ZeiCalc(taxInfo.mKzUrgHen5_Komi10, 78, 1100);
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[25].kin[3] = kingaku;
                if (motoAtaiZeroForTumiage51)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[25].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Five, Zei times 624/800 plus ZeiCalc with 624 and 10800,
                // written to row 25 kin[4].
                bool motoAtaiZeroForTumiage52 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent8K);
                kingaku = taxInfo.mKzUrg5_Zei8K * 624 / 800;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                henkanKingaku = taxInfo.mKzUrg5_Komi8K - taxInfo.mItakuTesu5_8K;
                henkanKingaku = ZeiCalc(henkanKingaku, 624, 10800);
                kingaku += henkanKingaku;
                henkanKingaku = taxInfo.mKzUrgHen5_Zei8K * 624 / 800;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                kingaku -= henkanKingaku;
                henkanKingaku = ZeiCalc(taxInfo.mKzUrgHen5_Komi8K, 624, 10800);
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[25].kin[4] = kingaku;
                if (motoAtaiZeroForTumiage52)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[25].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Five's old-rate columns go into Fuhyo5_2 row 25, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForTumiage53 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Five, written to row 25 kin[2].
                    kingaku8 = taxInfo.mKzUrg5_Zei8 * 63 / 80;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    henkanKingaku8 = taxInfo.mKzUrg5_Komi8 - taxInfo.mItakuTesu5_8;
                    henkanKingaku8 = ZeiCalc(henkanKingaku8, 63, 1080);
                    kingaku8 += henkanKingaku8;
                    henkanKingaku8 = taxInfo.mKzUrgHen5_Zei8 * 63 / 80;
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    henkanKingaku8 += ZeiCalc(taxInfo.mKzUrgHen5_Komi8, 63, 1080);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[25].kin[2] = kingaku8;
                    if (motoAtaiZeroForTumiage53)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[25].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForTumiage54 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Five, written to row 25 kin[1].
                    kingaku5 = taxInfo.mKzUrg5_Zei5 * 80 / 100;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    henkanKingaku5 = taxInfo.mKzUrg5_Komi5 - taxInfo.mItakuTesu5_5;
                    henkanKingaku5 = ZeiCalc(henkanKingaku5, 4, 105);
                    kingaku5 += henkanKingaku5;
                    henkanKingaku5 = taxInfo.mKzUrgHen5_Zei5 * 80 / 100;
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    henkanKingaku5 += ZeiCalc(taxInfo.mKzUrgHen5_Komi5, 4, 105);
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[25].kin[1] = kingaku5;
                    if (motoAtaiZeroForTumiage54)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[25].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForTumiage55 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Five, written to row 25 kin[0].
                    kingaku3 = taxInfo.mKzUrg5_Komi3 - taxInfo.mItakuTesu5_3;
                    kingaku3 = ZeiCalc(kingaku3, 3, 103);
                    kingaku3 += taxInfo.mKzUrg5_Zei3;
                    henkanKingaku3 = ZeiCalc(taxInfo.mKzUrgHen5_Komi3, 3, 103);
                    henkanKingaku3 += taxInfo.mKzUrgHen5_Zei3;
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[25].kin[0] = kingaku3;
                    if (motoAtaiZeroForTumiage55)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[25].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
                // Business Six, row 26, the last row in this branch. Example: a Zei10 of 50 gives
                // 39 before SetRound.
                bool motoAtaiZeroForTumiage56 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent10);
                kingaku = taxInfo.mKzUrg6_Zei10 * 78 / 100;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                henkanKingaku = taxInfo.mKzUrg6_Komi10 - taxInfo.mItakuTesu6_10;
                henkanKingaku = ZeiCalc(henkanKingaku, 78, 1100);
                kingaku += henkanKingaku;
                henkanKingaku = taxInfo.mKzUrgHen6_Zei10 * 78 / 100;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                kingaku -= henkanKingaku;
                henkanKingaku = ZeiCalc(taxInfo.mKzUrgHen6_Komi10, 78, 1100);
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[26].kin[3] = kingaku;
                if (motoAtaiZeroForTumiage56)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[26].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Percent8K for business Six, Zei times 624/800 plus ZeiCalc with 624 and 10800,
                // written to row 26 kin[4].
                bool motoAtaiZeroForTumiage57 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent8K);
                kingaku = taxInfo.mKzUrg6_Zei8K * 624 / 800;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                henkanKingaku = taxInfo.mKzUrg6_Komi8K - taxInfo.mItakuTesu6_8K;
                henkanKingaku = ZeiCalc(henkanKingaku, 624, 10800);
                kingaku += henkanKingaku;
                henkanKingaku = taxInfo.mKzUrgHen6_Zei8K * 624 / 800;
                henkanKingaku = SZeiShinkokuBase.SetRound(henkanKingaku);
                kingaku -= henkanKingaku;
                henkanKingaku = ZeiCalc(taxInfo.mKzUrgHen6_Komi8K, 624, 10800);
                kingaku -= henkanKingaku;
                kingaku = SZeiShinkokuBase.SetRound(kingaku);
                shinkokuDat.Fuhyo5_1After2023.details[26].kin[4] = kingaku;
                if (motoAtaiZeroForTumiage57)
                {
                    shinkokuDat.Fuhyo5_1After2023.details[26].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                // Business Six's old-rate columns go into Fuhyo5_2 row 26, only under
                // IsKeikaSochi.
                if (taxInfo.IsKeikaSochi)
                {
                    bool motoAtaiZeroForTumiage58 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent8);
                    // Percent8 for business Six, written to row 26 kin[2].
                    kingaku8 = taxInfo.mKzUrg6_Zei8 * 63 / 80;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    henkanKingaku8 = taxInfo.mKzUrg6_Komi8 - taxInfo.mItakuTesu6_8;
                    henkanKingaku8 = ZeiCalc(henkanKingaku8, 63, 1080);
                    kingaku8 += henkanKingaku8;
                    henkanKingaku8 = taxInfo.mKzUrgHen6_Zei8 * 63 / 80;
                    henkanKingaku8 = SZeiShinkokuBase.SetRound(henkanKingaku8);
                    henkanKingaku8 += ZeiCalc(taxInfo.mKzUrgHen6_Komi8, 63, 1080);
                    kingaku8 -= henkanKingaku8;
                    kingaku8 = SZeiShinkokuBase.SetRound(kingaku8);
                    shinkokuDat.Fuhyo5_2After2023.details[26].kin[2] = kingaku8;
                    if (motoAtaiZeroForTumiage58)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[26].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                    bool motoAtaiZeroForTumiage59 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent5);
                    // Percent5 for business Six, written to row 26 kin[1].
                    kingaku5 = taxInfo.mKzUrg6_Zei5 * 80 / 100;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    henkanKingaku5 = taxInfo.mKzUrg6_Komi5 - taxInfo.mItakuTesu6_5;
                    henkanKingaku5 = ZeiCalc(henkanKingaku5, 4, 105);
                    kingaku5 += henkanKingaku5;
                    henkanKingaku5 = taxInfo.mKzUrgHen6_Zei5 * 80 / 100;
                    henkanKingaku5 = SZeiShinkokuBase.SetRound(henkanKingaku5);
                    henkanKingaku5 += ZeiCalc(taxInfo.mKzUrgHen6_Komi5, 4, 105);
                    kingaku5 -= henkanKingaku5;
                    kingaku5 = SZeiShinkokuBase.SetRound(kingaku5);
                    shinkokuDat.Fuhyo5_2After2023.details[26].kin[1] = kingaku5;
                    if (motoAtaiZeroForTumiage59)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[26].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                    bool motoAtaiZeroForTumiage60 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent3);
                    // Percent3 for business Six, written to row 26 kin[0].
                    kingaku3 = taxInfo.mKzUrg6_Komi3 - taxInfo.mItakuTesu6_3;
                    kingaku3 = ZeiCalc(kingaku3, 3, 103);
                    kingaku3 += taxInfo.mKzUrg6_Zei3;
                    henkanKingaku3 = ZeiCalc(taxInfo.mKzUrgHen6_Komi3, 3, 103);
                    henkanKingaku3 += taxInfo.mKzUrgHen6_Zei3;
                    kingaku3 -= henkanKingaku3;
                    kingaku3 = SZeiShinkokuBase.SetRound(kingaku3);
                    shinkokuDat.Fuhyo5_2After2023.details[26].kin[0] = kingaku3;
                    if (motoAtaiZeroForTumiage60)
                    {
                        shinkokuDat.Fuhyo5_2After2023.details[26].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }
            }
            // Only the multi-business path reaches this call; the single-business path returned
            // earlier. It passes on the two clamp flags from the row 4 nets and the two row 2
            // amount flags. Rows 12 to 26 are already filled when it runs.
            CalcFuhyo5_2(taxInfo, shinkokuDat, isMinus, isKyuMinus, hasDetail2Amount, hasKyuDetail2Amount);
        }
    }
}
