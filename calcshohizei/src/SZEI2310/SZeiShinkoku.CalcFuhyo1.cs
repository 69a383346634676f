/*
 * Fills the sales-side rows of two return schedules: Fuhyo1_1After2023, whose kin[3] and kin[4]
 * cells are the 10% and 8K (reduced) rate columns, and Fuhyo1_2After2023, whose kin[0] to kin[2]
 * are the 3%, 5% and 8% columns and which is written only when IsKeikaSochi is set. Taxable bases
 * in rows 0 and 1 come either from the tokurei helpers or from the taxInfo amounts. CalcFuhyo2 and
 * CalcFuhyo2_3 then run, and their Fuhyo2 rows feed rows 4 and 5. Tax rows 3, 6 to 9 are computed
 * either by rate on the rounded base or, under IsUriageTumiage, from entered tax amounts, and rows
 * 10 to 23 are derived from them. Fuhyo1_2 totals are copied into Fuhyo1_1's kyuZeiRituTotal
 * before the Fuhyo1_1 totals are rebuilt, so the old-rate schedule has to be finished first.
 */
using calcshohizei.DataAccess;
using static calcshohizei.DataAccess.S_SIWAKE;
using static calcshohizei.DataAccess.SZeiCondInfo;

namespace calcshohizei.SZEI2310 {
    public partial class SZeiShinkoku : SZeiShinkokuBase {
        /// <summary>
        /// Works only through side effects on shinkokuDat. Nearly every cell write is paired with
        /// SetVisible or SetInvisible for the same TaxRate, because the total loops near the end
        /// decide from the visible flags alone whether a row gets a total. A new cell written
        /// without its flag is therefore treated as empty there, even if its value is nonzero.
        /// </summary>
        private void CalcFuhyo1(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat) {
            // Scratch amounts, one per rate column. The same variables hold the base, then the
            // tax, then the adjustment figures in turn. Each value only matters until it is stored
            // in a row, so reading one of them after a later stage has reassigned it gives that
            // stage's figure, not the original.
            decimal kin10sincho = 0;
            decimal kin8kkeigen = 0;
            decimal kin8sincho = 0;
            decimal kin5sincho = 0;
            decimal kin3sincho = 0;
            decimal zei = 0;
            // Intermediate bases for the tumiage path: the tax-included part is converted to a net
            // base and rounded before the rate is applied, and that result is added to the tax
            // already entered. kin5kkei and kin3kkei only ever hold ZeiCalc results for returns
            // and bad debts in the 5% and 3% columns.
            decimal kin10kei = 0;
            decimal kin8kkei = 0;
            decimal kin8kei = 0;
            decimal kin5kei = 0;
            decimal kin3kei = 0;
            decimal kin5kkei = 0;
            decimal kin3kkei = 0;

            // kin10_3_ritu and kin8_3_ritu start as the tokurei helper's result. They become that
            // result plus the converted period-end sales, then pass through SetRound with digit
            // argument -3. The _total twins keep the sum from before that last rounding, and those
            // unrounded sums are what row 1 receives when UseUrgTokurei is set.
            decimal kin10_3_ritu = 0;
            decimal kin8_3_ritu = 0;
            decimal kin10_3_total = 0;
            decimal kin8_3_total = 0;

            // Filled by reference by one of the two CalcTokureiForFuhyo calls just below. It is
            // read only in the non-tumiage tokurei branches, for return (UriageHenkan) and
            // bad-debt (Kashidaore) tax. If UseUrgTokurei is set but neither sub-flag is, it stays
            // as freshly constructed.
            TokureiOutputGensoku outTokuGen = new TokureiOutputGensoku();

            // The _ritu copies keep each base as it stood before the -3 rounding. They later get
            // SetRound(..., 2, 0) and go to row 1, while the -3-rounded figure goes to row 0. So
            // row 1 carries the finer base and row 0 the rounded one that the rate is applied to.
            decimal kin8_3sincho_ritu = 0;
            decimal kin5sincho_ritu = 0;
            decimal kin3sincho_ritu = 0;
            decimal kin10sincho_ritu = 0;
            decimal kin8sincho_ritu = 0;

            //売上等の計算
            if (taxInfo.UseUrgTokurei10Days) {
                // The 10-day variant is tested first, so it wins when both UseUrgTokurei10Days and
                // UseUrgTokureiKouri are set. The helper calls below test the flags in the same
                // order, so outTokuGen and the helper results come from the same variant.
                CalcTokureiForFuhyo.CalcGen10ei(SZeiTokureiCalcParam.TokureiUriage10DaysIppan, ref outTokuGen);
            }
            else if (taxInfo.UseUrgTokureiKouri) {
                CalcTokureiForFuhyo.CalcGenShiirewariai(SZeiTokureiCalcParam.TokureiUriageKouri, ref outTokuGen);
            }

            // When UseUrgTokurei is false, kin10_3_ritu and kin8_3_ritu stay zero and are never
            // read. When it is true but neither sub-flag is set, they also stay zero, and the
            // override below writes zero bases into rows 0 and 1.
            if (taxInfo.UseUrgTokurei) {
                decimal uriHalf = 0;
                if (taxInfo.UseUrgTokurei10Days) {
                    // The helper's mKei11 and mKei10 seed the 10% and reduced-rate bases. The same
                    // result object is handed to the detail paper. The `as SZeiReport` casts on
                    // the paper calls mean shinkokuDat must really be an SZeiReport whenever a
                    // tokurei flag is set; otherwise the cast gives null and the member access
                    // throws.
                    ST10Ei st10Ei = CalcTokureiHelper.CalcTokureiUriage10DaysIppan(SZeiTokureiCalcParam);
                    kin10_3_ritu = st10Ei.mKei11;
                    kin8_3_ritu = st10Ei.mKei10;
                    (shinkokuDat as SZeiReport).PaperTokureiUriage10Days.SetDetails(SZeiTokureiCalcParam.TokureiUriage10DaysIppan, st10Ei);
                }
                else if (taxInfo.UseUrgTokureiKouri) {
                    STShireWari stShirewari = CalcTokureiHelper.CalcTokureiUriageKouri(SZeiTokureiCalcParam);
                    kin10_3_ritu = stShirewari.mKei13;
                    kin8_3_ritu = stShirewari.mKei12;
                    (shinkokuDat as SZeiReport).PaperTokureiUriageKouri.SetDetails(SZeiTokureiCalcParam.TokureiUriageKouri, stShirewari);
                }
                // Converts the tax-included period-end sales to a net amount and adds it to the
                // helper base. Example: m_KIGEN_URI = 1,100,000 gives 1,100,000 × 100 / 110 =
                // 1,000,000 before SetRound; with mKei11 = 234,567 the sum is 1,234,567, which is
                // stored in kin10_3_total before the -3 rounding is applied to kin10_3_ritu.
                if (taxInfo.UseUrgTokurei10Days) {
                    //税率7.8%
                    uriHalf = SZeiTokureiCalcParam.TokureiUriage10DaysIppan.m_KIGEN_URI * 100 / 110;
                    // Rounding uriHalf on its own before the addition keeps the fraction of the
                    // converted amount out of the sum. Reordering the two SetRound calls would
                    // change both kin10_3_total and the row 0 base.
                    uriHalf = SetRound(uriHalf, 2, 0);
                    kin10_3_ritu = kin10_3_total = kin10_3_ritu + uriHalf;
                    kin10_3_ritu = SetRound(kin10_3_ritu, 2, -3);
                    //税率6.24%
                    uriHalf = SZeiTokureiCalcParam.TokureiUriage10DaysIppan.m_KIGEN_Keigen_URI * 100 / 108;
                    uriHalf = SetRound(uriHalf, 2, 0);
                    kin8_3_ritu = kin8_3_total = kin8_3_ritu + uriHalf;
                    kin8_3_ritu = SetRound(kin8_3_ritu, 2, -3);
                }
                // Kouri variant. It reads m_KIGEN_SURI and m_KIGEN_Keigen_SURI from
                // TokureiUriageKouri, but otherwise follows the same convert, round, add, round
                // sequence as the 10-day block. This is a separate if, not an else.
                if (taxInfo.UseUrgTokureiKouri) {
                    //税率7.8%
                    uriHalf = SZeiTokureiCalcParam.TokureiUriageKouri.m_KIGEN_SURI * 100 / 110;
                    uriHalf = SetRound(uriHalf, 2, 0);
                    kin10_3_ritu = kin10_3_total = kin10_3_ritu + uriHalf;
                    kin10_3_ritu = SetRound(kin10_3_ritu, 2, -3);
                    //軽減対象資産の税率6.24%
                    uriHalf = SZeiTokureiCalcParam.TokureiUriageKouri.m_KIGEN_Keigen_SURI * 100 / 108;
                    uriHalf = SetRound(uriHalf, 2, 0);
                    kin8_3_ritu = kin8_3_total = kin8_3_ritu + uriHalf;
                    kin8_3_ritu = SetRound(kin8_3_ritu, 2, -3);
                }
            }

            // Non-tumiage path. The excluded, tax and included amounts for a rate are summed and
            // the whole sum is scaled by 100/110. Example: 110,000 + 0 + 220,000 = 330,000, which
            // becomes 300,000 before rounding. The -3 result goes to row 0, and the copy taken
            // before it goes to row 1.
            if (!taxInfo.IsUriageTumiage) {
                kin10sincho = taxInfo.mKazeiUrg_Nuki10 + taxInfo.mKazeiUrg_Zei10 + taxInfo.mKazeiUrg_Komi10; //「税抜」＋「消費税額」＋「税込」税率7.8%
                kin10sincho = kin10sincho * 100 / 110;

                // With UseUrgTokurei, the computed value is discarded and replaced by the tokurei
                // base, so the taxInfo amounts for this rate have no effect on rows 0 and 1.
                if (taxInfo.UseUrgTokurei) {
                    kin10sincho = kin10_3_ritu;
                }
                kin10sincho_ritu = kin10sincho;
                kin10sincho = SetRound(kin10sincho, 2, -3);

                // Row 0 holds the -3-rounded base. Row 3's rate tax in the non-tumiage branch is
                // computed from this cell, so any change to the rounding here flows straight into
                // the tax figure.
                shinkokuDat.Fuhyo1_1After2023.details[0].kin[3] = kin10sincho;   // 課税資産の譲渡等の対価の額
                shinkokuDat.Fuhyo1_1After2023.details[0].SetVisible(TaxRate.Percent10);    // 課税資産の譲渡等の対価の額

                // The reduced-rate column follows the same pattern with divisor 108. Example:
                // 100,000 + 8,000 + 108,000 = 216,000, giving 216,000 × 100 / 108 = 200,000 before
                // rounding.
                kin8kkeigen = taxInfo.mKazeiUrg_Nuki8K + taxInfo.mKazeiUrg_Zei8K + taxInfo.mKazeiUrg_Komi8K; //「税抜き」＋「消費税額」＋「税込み」税率6.24%
                kin8kkeigen = kin8kkeigen * 100 / 108;
                if (taxInfo.UseUrgTokurei) {
                    kin8kkeigen = kin8_3_ritu;
                }

                kin8_3sincho_ritu = kin8kkeigen;
                kin8kkeigen = SetRound(kin8kkeigen, 2, -3);
                shinkokuDat.Fuhyo1_1After2023.details[0].kin[4] = kin8kkeigen;   // 課税資産の譲渡等の対価の額
                shinkokuDat.Fuhyo1_1After2023.details[0].SetVisible(TaxRate.Percent8K);    // 課税資産の譲渡等の対価の額

                // These two copies are rounded only after row 0 has been written, so they are
                // never affected by the -3 rounding. They are the values row 1 gets when
                // UseUrgTokurei is off.
                kin10sincho_ritu = SetRound(kin10sincho_ritu, 2, 0);
                kin8_3sincho_ritu = SetRound(kin8_3sincho_ritu, 2, 0);

                // Old-rate columns of Fuhyo1_2 are filled only with IsKeikaSochi. Without it,
                // those rows keep whatever they held on entry, and the later copy into
                // kyuZeiRituTotal is zeroed anyway.
                if (taxInfo.IsKeikaSochi) {
                    //「税抜き」＋「消費税額」＋「税込み」
                    kin8sincho = taxInfo.mKazeiUrg_Nuki8 + taxInfo.mKazeiUrg_Zei8 + taxInfo.mKazeiUrg_Komi8;
                    kin8sincho = kin8sincho * 100 / 108; //税率8%のケース
                    kin8sincho_ritu = kin8sincho;
                    kin8sincho = SetRound(kin8sincho, 2, -3);
                    shinkokuDat.Fuhyo1_2After2023.details[0].kin[2] = kin8sincho;   // 課税資産の譲渡等の対価の額 経過措置の税率
                    shinkokuDat.Fuhyo1_2After2023.details[0].SetVisible(TaxRate.Percent8);   // 課税資産の譲渡等の対価の額 経過措置の税率

                    kin5sincho = taxInfo.mKazeiUrg_Nuki5 + taxInfo.mKazeiUrg_Zei5 + taxInfo.mKazeiUrg_Komi5; //「税抜き」＋「消費税額」＋「税込み」税率5%
                    // Divisors 105 and 103 give the net base for the 5% and 3% columns. Example:
                    // 210,000 × 100 / 105 = 200,000 and 103,000 × 100 / 103 = 100,000 before
                    // rounding. Both are stored rounded in row 0 and kept in _ritu for row 1.
                    kin5sincho = kin5sincho * 100 / 105;

                    kin5sincho_ritu = kin5sincho;
                    kin5sincho = SetRound(kin5sincho, 2, -3);
                    shinkokuDat.Fuhyo1_2After2023.details[0].kin[1] = kin5sincho;   // 課税資産の譲渡等の対価の額 経過措置の税率
                    shinkokuDat.Fuhyo1_2After2023.details[0].SetVisible(TaxRate.Percent5);

                    kin3sincho = taxInfo.mKazeiUrg_Nuki3 + taxInfo.mKazeiUrg_Zei3 + taxInfo.mKazeiUrg_Komi3; //「税抜き」＋「消費税額」＋「税込み」税率3%
                    kin3sincho = kin3sincho * 100 / 103;

                    kin3sincho_ritu = kin3sincho;
                    kin3sincho = SetRound(kin3sincho, 2, -3);
                    shinkokuDat.Fuhyo1_2After2023.details[0].kin[0] = kin3sincho;   // 課税資産の譲渡等の対価の額 経過措置の税率
                    shinkokuDat.Fuhyo1_2After2023.details[0].SetVisible(TaxRate.Percent3);

                    // 8%経過措置画面の丸め
                    kin8sincho_ritu = SetRound(kin8sincho_ritu, 2, 0);
                    kin5sincho_ritu = SetRound(kin5sincho_ritu, 2, 0);
                    kin3sincho_ritu = SetRound(kin3sincho_ritu, 2, 0);
                }

                // Row 1 gets the unrounded tokurei sums when UseUrgTokurei is set, and the
                // SetRound(..., 2, 0) copies otherwise. Only the tokurei case calls SetVisible;
                // the other case copies row 0's visible flag for each column.
                if (taxInfo.UseUrgTokurei) {
                    shinkokuDat.Fuhyo1_1After2023.details[1].kin[3] = kin10_3_total;
                    shinkokuDat.Fuhyo1_1After2023.details[1].SetVisible(TaxRate.Percent10);   // 課税資産の譲渡等の対価の額

                    shinkokuDat.Fuhyo1_1After2023.details[1].kin[4] = kin8_3_total;
                    shinkokuDat.Fuhyo1_1After2023.details[1].SetVisible(TaxRate.Percent8K);    // 課税資産の譲渡等の対価の額
                }
                else {
                    shinkokuDat.Fuhyo1_1After2023.details[1].kin[3] = kin10sincho_ritu;
                    shinkokuDat.Fuhyo1_1After2023.details[1].visible[3] = shinkokuDat.Fuhyo1_1After2023.details[0].visible[3];

                    shinkokuDat.Fuhyo1_1After2023.details[1].kin[4] = kin8_3sincho_ritu;
                    shinkokuDat.Fuhyo1_1After2023.details[1].visible[4] = shinkokuDat.Fuhyo1_1After2023.details[0].visible[4];
                }

                // Old-rate row 1 mirrors the same _ritu-and-visibility rule for the 8%, 5% and 3%
                // columns. Its values were rounded with SetRound(..., 2, 0) just above, after row
                // 0 was written.
                if (taxInfo.IsKeikaSochi) {
                    shinkokuDat.Fuhyo1_2After2023.details[1].kin[2] = kin8sincho_ritu;
                    shinkokuDat.Fuhyo1_2After2023.details[1].visible[2] = shinkokuDat.Fuhyo1_2After2023.details[0].visible[2];
                    shinkokuDat.Fuhyo1_2After2023.details[1].kin[1] = kin5sincho_ritu;
                    shinkokuDat.Fuhyo1_2After2023.details[1].visible[1] = shinkokuDat.Fuhyo1_2After2023.details[0].visible[1];
                    shinkokuDat.Fuhyo1_2After2023.details[1].kin[0] = kin3sincho_ritu;
                    shinkokuDat.Fuhyo1_2After2023.details[1].visible[0] = shinkokuDat.Fuhyo1_2After2023.details[0].visible[0];
                }
            }
            else {
                // Tumiage path. Only the tax-included amount is converted and rounded, then the
                // tax-excluded amount is added unchanged; the entered tax amount plays no part in
                // the base. Example: Komi 110,000 gives 100,000, and adding Nuki 50,000 gives
                // 150,000 before the -3 rounding.
                kin10sincho = taxInfo.mKazeiUrg_Komi10 * 100 / 110;
                kin10sincho = SetRound(kin10sincho, 2, 0);
                kin10sincho += taxInfo.mKazeiUrg_Nuki10;

                kin10sincho_ritu = kin10sincho;
                kin10sincho = SetRound(kin10sincho, 2, -3);
                shinkokuDat.Fuhyo1_1After2023.details[0].kin[3] = kin10sincho;   // 課税資産の譲渡等の対価の額
                shinkokuDat.Fuhyo1_1After2023.details[0].SetVisible(TaxRate.Percent10);    // 課税資産の譲渡等の対価の額

                kin8kkeigen = taxInfo.mKazeiUrg_Komi8K * 100 / 108;
                kin8kkeigen = SetRound(kin8kkeigen, 2, 0);
                kin8kkeigen += taxInfo.mKazeiUrg_Nuki8K;

                kin8_3sincho_ritu = kin8kkeigen;
                kin8kkeigen = SetRound(kin8kkeigen, 2, -3);
                shinkokuDat.Fuhyo1_1After2023.details[0].kin[4] = kin8kkeigen;   // 課税資産の譲渡等の対価の額
                shinkokuDat.Fuhyo1_1After2023.details[0].SetVisible(TaxRate.Percent8K);    // 課税資産の譲渡等の対価の額

                kin10sincho_ritu = SetRound(kin10sincho_ritu, 2, 0);
                kin8_3sincho_ritu = SetRound(kin8_3sincho_ritu, 2, 0);

                // Same conversion for the old rates: Komi × 100 / 108, 105 or 103, rounded, plus
                // Nuki. The tokurei figures are not consulted anywhere in the tumiage branch.
                if (taxInfo.IsKeikaSochi) {
                    kin8sincho = taxInfo.mKazeiUrg_Komi8 * 100 / 108;
                    kin8sincho = SetRound(kin8sincho, 2, 0);
                    kin8sincho += taxInfo.mKazeiUrg_Nuki8;

                    kin8sincho_ritu = kin8sincho;
                    kin8sincho = SetRound(kin8sincho, 2, -3);
                    shinkokuDat.Fuhyo1_2After2023.details[0].kin[2] = kin8sincho;   // 課税資産の譲渡等の対価の額
                    shinkokuDat.Fuhyo1_2After2023.details[0].SetVisible(TaxRate.Percent8);   // 課税資産の譲渡等の対価の額

                    kin5sincho = taxInfo.mKazeiUrg_Komi5 * 100 / 105;
                    kin5sincho = SetRound(kin5sincho, 2, 0);
                    kin5sincho += taxInfo.mKazeiUrg_Nuki5;

                    kin5sincho_ritu = kin5sincho;
                    kin5sincho = SetRound(kin5sincho, 2, -3);
                    shinkokuDat.Fuhyo1_2After2023.details[0].kin[1] = kin5sincho;   // 課税資産の譲渡等の対価の額
                    shinkokuDat.Fuhyo1_2After2023.details[0].SetVisible(TaxRate.Percent5);   // 課税資産の譲渡等の対価の額

                    kin3sincho = taxInfo.mKazeiUrg_Komi3 * 100 / 103;
                    kin3sincho = SetRound(kin3sincho, 2, 0);
                    kin3sincho += taxInfo.mKazeiUrg_Nuki3;

                    kin3sincho_ritu = kin3sincho;
                    kin3sincho = SetRound(kin3sincho, 2, -3);
                    shinkokuDat.Fuhyo1_2After2023.details[0].kin[0] = kin3sincho;   // 課税資産の譲渡等の対価の額
                    shinkokuDat.Fuhyo1_2After2023.details[0].SetVisible(TaxRate.Percent3);   // 課税資産の譲渡等の対価の額

                    // 8%経過措置画面の丸め
                    kin8sincho_ritu = SetRound(kin8sincho_ritu, 2, 0);
                    kin5sincho_ritu = SetRound(kin5sincho_ritu, 2, 0);
                    kin3sincho_ritu = SetRound(kin3sincho_ritu, 2, 0);
                }

                // In the tumiage branch, row 1 always takes the _ritu copies and row 0's visible
                // flags, whether or not UseUrgTokurei is set.
                shinkokuDat.Fuhyo1_1After2023.details[1].kin[3] = kin10sincho_ritu;
                shinkokuDat.Fuhyo1_1After2023.details[1].visible[3] = shinkokuDat.Fuhyo1_1After2023.details[0].visible[3];

                shinkokuDat.Fuhyo1_1After2023.details[1].kin[4] = kin8_3sincho_ritu;
                shinkokuDat.Fuhyo1_1After2023.details[1].visible[4] = shinkokuDat.Fuhyo1_1After2023.details[0].visible[4];

                if (taxInfo.IsKeikaSochi) {
                    shinkokuDat.Fuhyo1_2After2023.details[1].kin[2] = kin8sincho_ritu;
                    shinkokuDat.Fuhyo1_2After2023.details[1].visible[2] = shinkokuDat.Fuhyo1_2After2023.details[0].visible[2];
                    shinkokuDat.Fuhyo1_2After2023.details[1].kin[1] = kin5sincho_ritu;
                    shinkokuDat.Fuhyo1_2After2023.details[1].visible[1] = shinkokuDat.Fuhyo1_2After2023.details[0].visible[1];
                    shinkokuDat.Fuhyo1_2After2023.details[1].kin[0] = kin3sincho_ritu;
                    shinkokuDat.Fuhyo1_2After2023.details[1].visible[0] = shinkokuDat.Fuhyo1_2After2023.details[0].visible[0];
                }
            }

            // Provisional total for row 0. Row 1's kyuZeiRituTotal is read here before the copy
            // loop near the end assigns it, so this sum uses the value the row holds on entry. Row
            // 0's total is rebuilt again by the loop over rows 0 to 13.
            shinkokuDat.Fuhyo1_1After2023.details[0].total = shinkokuDat.Fuhyo1_1After2023.details[1].kyuZeiRituTotal + shinkokuDat.Fuhyo1_1After2023.details[1].kin[3] + shinkokuDat.Fuhyo1_1After2023.details[1].kin[4];
            shinkokuDat.Fuhyo1_1After2023.details[0].SetVisibleTotal();
            if (taxInfo.IsKeikaSochi) {
                // Old-rate row 0 total is the plain sum of row 1's three columns. It is recomputed
                // later by the visibility-aware loop over rows 0 to 13.
                shinkokuDat.Fuhyo1_2After2023.details[0].total = shinkokuDat.Fuhyo1_2After2023.details[1].kin[0] + shinkokuDat.Fuhyo1_2After2023.details[1].kin[1] + shinkokuDat.Fuhyo1_2After2023.details[1].kin[2]; 
                shinkokuDat.Fuhyo1_2After2023.details[0].SetVisibleTotal();
            }

            // The Fuhyo2_1After2023 and Fuhyo2_2After2023 rows read from here on are read only
            // after these two calls return, so they hold whatever the calls leave there. Moving
            // the calls below the reads would make rows 4 and 5 and both flags use stale data.
            CalcFuhyo2(taxInfo, shinkokuDat);

            // 課税標準額及び消費税額の計算
            CalcFuhyo2_3(taxInfo, shinkokuDat);

            bool mFlagTok;
            decimal result;
            // mFlagTok is true only when the Fuhyo2 row 7 total is below 95 and at least one of
            // the six Tok amounts is nonzero. It changes only the tumiage base for the 10% and 8%
            // columns.
            result = shinkokuDat.Fuhyo2_1After2023.details[7].total;
            mFlagTok = false;
            if (result < 95) {
                if (taxInfo.mTokKazUrg_10 != 0 || taxInfo.mTokHikazUrg_10 != 0 || taxInfo.mTokKyoUrg_10 != 0 ||
                        taxInfo.mTokKazUrg_8 != 0 || taxInfo.mTokHikazUrg_8 != 0 || taxInfo.mTokKyoUrg_8 != 0) {
                    mFlagTok = true;
                }
            }
            // Same test as mFlagTok but on the TokHen amounts. When true, row 8 is filled and
            // added into row 6 for the 10% and 8% columns.
            bool mFlagTokHen;
            mFlagTokHen = false;
            result = shinkokuDat.Fuhyo2_1After2023.details[7].total;
            if (result < 95) {
                if (taxInfo.mTokHenKazUrg_10 != 0 || taxInfo.mTokHenHikazUrg_10 != 0 || taxInfo.mTokHenKyoUrg_10 != 0 ||
                        taxInfo.mTokHenKazUrg_8 != 0 || taxInfo.mTokHenHikazUrg_8 != 0 || taxInfo.mTokHenKyoUrg_8 != 0) {
                    mFlagTokHen = true;
                }
            }

            // Row 4 is the sum of Fuhyo2 rows 30 and 32 in the same column, and row 5 is taken
            // from row 29. They are copied without rounding.
            kin10sincho = (shinkokuDat.Fuhyo2_1After2023.details[30].kin[3] + 
                shinkokuDat.Fuhyo2_1After2023.details[32].kin[3]);
            shinkokuDat.Fuhyo1_1After2023.details[4].kin[3] = kin10sincho;
            shinkokuDat.Fuhyo1_1After2023.details[4].SetVisible(TaxRate.Percent10);

            kin8kkeigen = (shinkokuDat.Fuhyo2_1After2023.details[30].kin[4] + 
                shinkokuDat.Fuhyo2_1After2023.details[32].kin[4]);

            shinkokuDat.Fuhyo1_1After2023.details[4].kin[4] = kin8kkeigen;
            shinkokuDat.Fuhyo1_1After2023.details[4].SetVisible(TaxRate.Percent8K);

            kin10sincho = shinkokuDat.Fuhyo2_1After2023.details[29].kin[3];
            shinkokuDat.Fuhyo1_1After2023.details[5].kin[3] = kin10sincho;    // 課税資産の譲渡等の対価の額
            shinkokuDat.Fuhyo1_1After2023.details[5].SetVisible(TaxRate.Percent10);   // 課税資産の譲渡等の対価の額

            kin8kkeigen = shinkokuDat.Fuhyo2_1After2023.details[29].kin[4];
            shinkokuDat.Fuhyo1_1After2023.details[5].kin[4] = kin8kkeigen;    // 課税資産の譲渡等の対価の額
            shinkokuDat.Fuhyo1_1After2023.details[5].SetVisible(TaxRate.Percent8K);   // 課税資産の譲渡等の対価の額

            // The old-rate rows 4 and 5 take the same Fuhyo2 rows from Fuhyo2_2After2023. Column
            // indexes match: kin[2] is 8%, kin[1] is 5% and kin[0] is 3%.
            if (taxInfo.IsKeikaSochi) {
                // 8%
                kin8sincho = (shinkokuDat.Fuhyo2_2After2023.details[30].kin[2] + 
                    shinkokuDat.Fuhyo2_2After2023.details[32].kin[2]);
                shinkokuDat.Fuhyo1_2After2023.details[4].kin[2] = kin8sincho;    // 課税資産の譲渡等の対価の額
                shinkokuDat.Fuhyo1_2After2023.details[4].SetVisible(TaxRate.Percent8);   // 課税資産の譲渡等の対価の額

                // 5%
                kin5sincho = (shinkokuDat.Fuhyo2_2After2023.details[30].kin[1] + 
                    shinkokuDat.Fuhyo2_2After2023.details[32].kin[1]);
                shinkokuDat.Fuhyo1_2After2023.details[4].kin[1] = kin5sincho;    // 課税資産の譲渡等の対価の額
                shinkokuDat.Fuhyo1_2After2023.details[4].SetVisible(TaxRate.Percent5);   // 課税資産の譲渡等の対価の額

                // 3%
                kin3sincho = (shinkokuDat.Fuhyo2_2After2023.details[30].kin[0] + 
                    shinkokuDat.Fuhyo2_2After2023.details[32].kin[0]);
                shinkokuDat.Fuhyo1_2After2023.details[4].kin[0] = kin3sincho;    // 課税資産の譲渡等の対価の額
                shinkokuDat.Fuhyo1_2After2023.details[4].SetVisible(TaxRate.Percent3);   // 課税資産の譲渡等の対価の額

                kin8sincho = shinkokuDat.Fuhyo2_2After2023.details[29].kin[2];

                shinkokuDat.Fuhyo1_2After2023.details[5].kin[2] = kin8sincho;    // 課税資産の譲渡等の対価の額
                shinkokuDat.Fuhyo1_2After2023.details[5].SetVisible(TaxRate.Percent8);   // 課税資産の譲渡等の対価の額

                kin5sincho = shinkokuDat.Fuhyo2_2After2023.details[29].kin[1];
                shinkokuDat.Fuhyo1_2After2023.details[5].kin[1] = kin5sincho;    // 課税資産の譲渡等の対価の額
                shinkokuDat.Fuhyo1_2After2023.details[5].SetVisible(TaxRate.Percent5);   // 課税資産の譲渡等の対価の額

                kin3sincho = shinkokuDat.Fuhyo2_2After2023.details[29].kin[0];
                shinkokuDat.Fuhyo1_2After2023.details[5].kin[0] = kin3sincho;    // 課税資産の譲渡等の対価の額
                shinkokuDat.Fuhyo1_2After2023.details[5].SetVisible(TaxRate.Percent3);   // 課税資産の譲渡等の対価の額
            }

            if (!taxInfo.IsUriageTumiage) {
                // 以下は税率割合で計算
                kin10sincho = shinkokuDat.Fuhyo1_1After2023.details[0].kin[3] * 78 / 1000;
                kin10sincho = SetRound(kin10sincho, 2, 0);
                shinkokuDat.Fuhyo1_1After2023.details[3].kin[3] = kin10sincho;      // 消費税額
                shinkokuDat.Fuhyo1_1After2023.details[3].SetVisible(TaxRate.Percent10);

                kin8kkeigen = shinkokuDat.Fuhyo1_1After2023.details[0].kin[4] * 624 / 10000;
                kin8kkeigen = SetRound(kin8kkeigen, 2, 0);
                shinkokuDat.Fuhyo1_1After2023.details[3].kin[4] = kin8kkeigen;      // 消費税額
                shinkokuDat.Fuhyo1_1After2023.details[3].SetVisible(TaxRate.Percent8K);

                if (taxInfo.IsKeikaSochi) {
                    // 通常税率８％の計算
                    kin8sincho = shinkokuDat.Fuhyo1_2After2023.details[0].kin[2] * 63 / 1000;
                    kin8sincho = SetRound(kin8sincho, 2, 0);
                    shinkokuDat.Fuhyo1_2After2023.details[3].kin[2] = kin8sincho;      // 消費税額
                    shinkokuDat.Fuhyo1_2After2023.details[3].SetVisible(TaxRate.Percent8);

                    // ５％の計算
                    kin5sincho = shinkokuDat.Fuhyo1_2After2023.details[0].kin[1] * 4 / 100;
                    kin5sincho = SetRound(kin5sincho, 2, 0);
                    shinkokuDat.Fuhyo1_2After2023.details[3].kin[1] = kin5sincho;      // 消費税額
                    shinkokuDat.Fuhyo1_2After2023.details[3].SetVisible(TaxRate.Percent5);

                    // ３％の計算
                    kin3sincho = shinkokuDat.Fuhyo1_2After2023.details[0].kin[0] * 3 / 100;
                    kin3sincho = SetRound(kin3sincho, 2, 0);
                    shinkokuDat.Fuhyo1_2After2023.details[3].kin[0] = kin3sincho;      // 消費税額
                    shinkokuDat.Fuhyo1_2After2023.details[3].SetVisible(TaxRate.Percent3);
                }

                // With UseUrgTokurei, return tax comes straight from outTokuGen, with no rounding
                // here. This depends on the CalcTokureiForFuhyo call at the top having filled it.
                if (taxInfo.UseUrgTokurei) {
                    kin10sincho = outTokuGen.UriageHenkan.Hyoujun10.Zei;
                    shinkokuDat.Fuhyo1_1After2023.details[6].kin[3] = kin10sincho;
                    shinkokuDat.Fuhyo1_1After2023.details[6].SetVisible(TaxRate.Percent10);

                    kin8kkeigen = outTokuGen.UriageHenkan.Keigen8.Zei;
                    shinkokuDat.Fuhyo1_1After2023.details[6].kin[4] = kin8kkeigen; 
                    shinkokuDat.Fuhyo1_1After2023.details[6].SetVisible(TaxRate.Percent8K);
                } else {
                    // Without tokurei, the three return amounts are summed like the sales amounts
                    // and handed to ZeiCalc with 78 and 1100. That pair equals 7.8% applied to the
                    // 100/110 base. Example: 110,000 × 100 / 110 × 7.8% = 7,800. The reduced
                    // column's 624 and 10800 pair matches 6.24% on 100/108.
                    kin10sincho = taxInfo.mKazeiUrgHen_Nuki10 + taxInfo.mKazeiUrgHen_Zei10 + taxInfo.mKazeiUrgHen_Komi10;
                    kin10sincho = ZeiCalc(kin10sincho, 78, 1100);

                    shinkokuDat.Fuhyo1_1After2023.details[6].kin[3] = kin10sincho;
                    shinkokuDat.Fuhyo1_1After2023.details[6].SetVisible(TaxRate.Percent10);
                    
                    kin8kkeigen = taxInfo.mKazeiUrgHen_Nuki8K + taxInfo.mKazeiUrgHen_Zei8K + taxInfo.mKazeiUrgHen_Komi8K;
                    kin8kkeigen = ZeiCalc(kin8kkeigen, 624, 10800);
                    shinkokuDat.Fuhyo1_1After2023.details[6].kin[4] = kin8kkeigen;
                    shinkokuDat.Fuhyo1_1After2023.details[6].SetVisible(TaxRate.Percent8K);
                }

                // Old-rate returns use the pairs 63/1080, 4/105 and 3/103, that is 6.3% on
                // 100/108, 4% on 100/105 and 3% on 100/103. Example: 108,000 × 100 / 108 × 6.3% =
                // 6,300.
                if (taxInfo.IsKeikaSochi) {
                    kin8sincho = taxInfo.mKazeiUrgHen_Nuki8 + taxInfo.mKazeiUrgHen_Zei8 + taxInfo.mKazeiUrgHen_Komi8;
                    kin8sincho = ZeiCalc(kin8sincho, 63, 1080);
                    shinkokuDat.Fuhyo1_2After2023.details[6].kin[2] = kin8sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[6].SetVisible(TaxRate.Percent8);

                    kin5sincho = taxInfo.mKazeiUrgHen_Nuki5 + taxInfo.mKazeiUrgHen_Zei5 + taxInfo.mKazeiUrgHen_Komi5;
                    kin5sincho = ZeiCalc(kin5sincho, 4, 105);
                    shinkokuDat.Fuhyo1_2After2023.details[6].kin[1] = kin5sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[6].SetVisible(TaxRate.Percent5);

                    kin3sincho = taxInfo.mKazeiUrgHen_Nuki3 + taxInfo.mKazeiUrgHen_Zei3 + taxInfo.mKazeiUrgHen_Komi3;
                    kin3sincho = ZeiCalc(kin3sincho, 3, 103);
                    shinkokuDat.Fuhyo1_2After2023.details[6].kin[0] = kin3sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[6].SetVisible(TaxRate.Percent3);
                }

                // Bad-debt tax follows the same choice as returns: outTokuGen.Kashidaore under
                // tokurei, otherwise the summed mKasi_Son amounts through ZeiCalc with the same
                // rate pairs.
                if (taxInfo.UseUrgTokurei) {
                    kin10sincho = outTokuGen.Kashidaore.Hyoujun10.Zei;

                    shinkokuDat.Fuhyo1_1After2023.details[9].kin[3] = kin10sincho; 
                    shinkokuDat.Fuhyo1_1After2023.details[9].SetVisible(TaxRate.Percent10);

                    kin8kkeigen = outTokuGen.Kashidaore.Keigen8.Zei;
                    shinkokuDat.Fuhyo1_1After2023.details[9].kin[4] = kin8kkeigen; 
                    shinkokuDat.Fuhyo1_1After2023.details[9].SetVisible(TaxRate.Percent8K);
                } else {
                    kin10sincho = taxInfo.mKasi_Son_Nuki10 + taxInfo.mKasi_Son_Zei10 + taxInfo.mKasi_Son_Komi10;
                    kin10sincho = ZeiCalc(kin10sincho, 78, 1100);
                    shinkokuDat.Fuhyo1_1After2023.details[9].kin[3] = kin10sincho;
                    shinkokuDat.Fuhyo1_1After2023.details[9].SetVisible(TaxRate.Percent10);

                    kin8kkeigen = taxInfo.mKasi_Son_Nuki8K + taxInfo.mKasi_Son_Zei8K + taxInfo.mKasi_Son_Komi8K;
                    kin8kkeigen = ZeiCalc(kin8kkeigen, 624, 10800);
                    shinkokuDat.Fuhyo1_1After2023.details[9].kin[4] = kin8kkeigen; 
                    shinkokuDat.Fuhyo1_1After2023.details[9].SetVisible(TaxRate.Percent8K);
                }

                if (taxInfo.IsKeikaSochi) {
                    kin8sincho = taxInfo.mKasi_Son_Nuki8 + taxInfo.mKasi_Son_Zei8 + taxInfo.mKasi_Son_Komi8;
                    kin8sincho = ZeiCalc(kin8sincho, 63, 1080);
                    shinkokuDat.Fuhyo1_2After2023.details[9].kin[2] = kin8sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[9].SetVisible(TaxRate.Percent8);

                    kin5sincho = taxInfo.mKasi_Son_Nuki5 + taxInfo.mKasi_Son_Zei5 + taxInfo.mKasi_Son_Komi5;
                    kin5sincho = ZeiCalc(kin5sincho, 4, 105);
                    shinkokuDat.Fuhyo1_2After2023.details[9].kin[1] = kin5sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[9].SetVisible(TaxRate.Percent5);

                    kin3sincho = taxInfo.mKasi_Son_Nuki3 + taxInfo.mKasi_Son_Zei3 + taxInfo.mKasi_Son_Komi3;
                    kin3sincho = ZeiCalc(kin3sincho, 3, 103);
                    shinkokuDat.Fuhyo1_2After2023.details[9].kin[0] = kin3sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[9].SetVisible(TaxRate.Percent3);
                }
            } else {
                // 以下は積上げ計算
                if (mFlagTok) {
                    // The entered 10% tax is scaled by 78/100 to its 7.8 part; for example 10,000
                    // becomes 7,800. Separately, the tax-included amount is converted to a net
                    // base, rounded, and taxed at 78/1000. The two parts are added into row 3.
                    kin10sincho = taxInfo.mKazeiUrg_Zei10 * 78 / 100;
                    kin10sincho = SetRound(kin10sincho, 2, 0);

                    kin10kei = taxInfo.mKazeiUrg_Komi10 * 100 / 110;
                    kin10kei = SetRound(kin10kei, 2, 0);
                    // With mFlagTok, the three Tok amounts are added to the converted base before
                    // the -3 rounding, so they are taxed together with the tax-included sales.
                    // Example: a 100,000 base plus 20,000 of Tok amounts gives 120,000 × 78 / 1000
                    // = 9,360 before SetRound.
                    kin10kei = kin10kei + taxInfo.mTokKazUrg_10 + taxInfo.mTokHikazUrg_10 + taxInfo.mTokKyoUrg_10;
                    kin10kei = SetRound(kin10kei, 2, -3);

                    zei = kin10kei * 78 / 1000;
                    zei = SetRound(zei, 2, 0);
                    kin10sincho += zei;
                } else {
                    kin10sincho = taxInfo.mKazeiUrg_Zei10 * 78 / 100;
                    kin10sincho = SetRound(kin10sincho, 2, 0);

                    kin10kei = taxInfo.mKazeiUrg_Komi10 * 100 / 110;
                    kin10kei = SetRound(kin10kei, 2, -3);

                    zei = kin10kei * 78 / 1000;
                    zei = SetRound(zei, 2, 0);
                    kin10sincho += zei;
                    kin10sincho = SetRound(kin10sincho, 2, 0);
                }
                shinkokuDat.Fuhyo1_1After2023.details[3].kin[3] = kin10sincho;   // 消費税額
                shinkokuDat.Fuhyo1_1After2023.details[3].SetVisible(TaxRate.Percent10);

                // The entered reduced-rate tax is scaled by 624/800, so 8,000 becomes 6,240. The
                // tax-included part goes through 100/108, the -3 rounding and then 624/10000, and
                // the sum is rounded once at the end.
                kin8kkeigen = taxInfo.mKazeiUrg_Zei8K * 624 / 800;
                kin8kkeigen = SetRound(kin8kkeigen, 2, 0);

                kin8kkei = taxInfo.mKazeiUrg_Komi8K * 100 / 108;
                kin8kkei = SetRound(kin8kkei, 2, -3);

                zei = kin8kkei * 624 / 10000;

                kin8kkeigen = zei + kin8kkeigen;
                kin8kkeigen = SetRound(kin8kkeigen, 2, 0);
                shinkokuDat.Fuhyo1_1After2023.details[3].kin[4] = kin8kkeigen;     // 消費税額
                shinkokuDat.Fuhyo1_1After2023.details[3].SetVisible(TaxRate.Percent8K);

                if (taxInfo.IsKeikaSochi) {
                    // Old 8% tax is scaled by 63/80, so 8,000 becomes 6,300. With mFlagTok, the 8%
                    // Tok amounts join the base before the -3 rounding, and the rate is applied
                    // through ZeiCalc with 63 and 1000. Otherwise the rate is applied directly and
                    // rounded.
                    kin8sincho = taxInfo.mKazeiUrg_Zei8 * 63 / 80;
                    kin8sincho = SetRound(kin8sincho, 2, 0);
                    if (mFlagTok) {
                        kin8kei = taxInfo.mKazeiUrg_Komi8 * 100 / 108;
                        kin8kei = SetRound(kin8kei, 2, 0);
                        kin8kei = kin8kei + taxInfo.mTokKazUrg_8 + taxInfo.mTokHikazUrg_8 + taxInfo.mTokKyoUrg_8;
                        kin8kei = SetRound(kin8kei, 2, -3);

                        kin8kei = ZeiCalc(kin8kei, 63, 1000);
                    } else {
                        kin8kei = taxInfo.mKazeiUrg_Komi8 * 100 / 108;
                        kin8kei = SetRound(kin8kei, 2, -3);

                        kin8kei = kin8kei * 63 / 1000;
                        kin8kei = SetRound(kin8kei, 2, 0);
                    }
                    kin8sincho = kin8sincho + kin8kei;

                    shinkokuDat.Fuhyo1_2After2023.details[3].kin[2] = kin8sincho;     // 消費税額
                    shinkokuDat.Fuhyo1_2After2023.details[3].SetVisible(TaxRate.Percent8);

                    // The entered 5% tax is scaled by 80/100 to its 4 part, so 5,000 becomes
                    // 4,000. The converted 5% base is taxed at 4/100 and added before one final
                    // SetRound.
                    kin5sincho = taxInfo.mKazeiUrg_Zei5 * 80 / 100;
                    kin5sincho = SetRound(kin5sincho, 2, 0);

                    kin5kei = taxInfo.mKazeiUrg_Komi5 * 100 / 105;
                    kin5kei = SetRound(kin5kei, 2, -3);
                    kin5kei = kin5kei * 4 / 100;
                    kin5sincho = kin5kei + kin5sincho;
                    kin5sincho = SetRound(kin5sincho, 2, 0);

                    shinkokuDat.Fuhyo1_2After2023.details[3].kin[1] = kin5sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[3].SetVisible(TaxRate.Percent5);

                    kin3kei = taxInfo.mKazeiUrg_Komi3 * 100 / 103;
                    kin3kei = SetRound(kin3kei, 2, -3);
                    kin3kei = kin3kei * 3 / 100;
                    kin3kei = SetRound(kin3kei, 2, 0);
    
                    // In the 3% column, the entered tax is added as it stands, with no scaling.
                    // Only the converted tax-included base is taxed, at 3/100, and rounded.
                    kin3sincho = taxInfo.mKazeiUrg_Zei3 + kin3kei;
                    shinkokuDat.Fuhyo1_2After2023.details[3].kin[0] = kin3sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[3].SetVisible(TaxRate.Percent3);
                }

                // Tumiage returns. The tax-included part goes through ZeiCalc with the same rate
                // pairs as the non-tumiage branch. The entered return tax is scaled the same way
                // as sales tax (78/100, 624/800, 63/80, 80/100, or unchanged for 3%), and the two
                // parts are added.
                kin10kei = ZeiCalc(taxInfo.mKazeiUrgHen_Komi10, 78, 1100);
                kin10sincho = taxInfo.mKazeiUrgHen_Zei10 * 78 / 100;
                kin10sincho = SetRound(kin10sincho, 2, 0);
                kin10sincho = kin10sincho + kin10kei;
                kin10sincho = SetRound(kin10sincho, 2, 0);
                shinkokuDat.Fuhyo1_1After2023.details[6].kin[3] = kin10sincho;     // 貸倒れ回収額に係る消費税額の計算
                shinkokuDat.Fuhyo1_1After2023.details[6].SetVisible(TaxRate.Percent10);

                kin8kkei = ZeiCalc(taxInfo.mKazeiUrgHen_Komi8K, 624, 10800);
                kin8kkeigen = taxInfo.mKazeiUrgHen_Zei8K * 624 / 800;
                kin8kkeigen = SetRound(kin8kkeigen, 2, 0);
                kin8kkeigen = kin8kkeigen + kin8kkei;
                kin8kkeigen = SetRound(kin8kkeigen, 2, 0);
                shinkokuDat.Fuhyo1_1After2023.details[6].kin[4] = kin8kkeigen;     // 貸倒れ回収額に係る消費税額の計算
                shinkokuDat.Fuhyo1_1After2023.details[6].SetVisible(TaxRate.Percent8K);

                if (taxInfo.IsKeikaSochi) {
                    kin8kei = ZeiCalc(taxInfo.mKazeiUrgHen_Komi8, 63, 1080);
                    kin8sincho = taxInfo.mKazeiUrgHen_Zei8 * 63 / 80;
                    kin8sincho = SetRound(kin8sincho, 2, 0);
                    kin8sincho = kin8sincho + kin8kei;

                    shinkokuDat.Fuhyo1_2After2023.details[6].kin[2] = kin8sincho;     // 消費税額の計算
                    shinkokuDat.Fuhyo1_2After2023.details[6].SetVisible(TaxRate.Percent8);

                    kin5kkei = ZeiCalc(taxInfo.mKazeiUrgHen_Komi5, 4, 105);
                    kin5sincho = taxInfo.mKazeiUrgHen_Zei5 * 80 / 100;
                    kin5sincho = SetRound(kin5sincho, 2, 0);
                    kin5sincho = kin5sincho + kin5kkei;
                    kin5sincho = SetRound(kin5sincho, 2, 0);

                    shinkokuDat.Fuhyo1_2After2023.details[6].kin[1] = kin5sincho;     // 消費税額の計算
                    shinkokuDat.Fuhyo1_2After2023.details[6].SetVisible(TaxRate.Percent5);

                    kin3kkei = ZeiCalc(taxInfo.mKazeiUrgHen_Komi3, 3, 103);
                    kin3sincho = taxInfo.mKazeiUrgHen_Zei3 + kin3kkei;
                    shinkokuDat.Fuhyo1_2After2023.details[6].kin[0] = kin3sincho;     // 消費税額の計算
                    shinkokuDat.Fuhyo1_2After2023.details[6].SetVisible(TaxRate.Percent3);
                }

                // Tumiage bad debts use the same two-part sum as returns, on the mKasi_Son
                // amounts. The 10% and reduced-rate sums here are stored without a final SetRound.
                kin10kei = ZeiCalc(taxInfo.mKasi_Son_Komi10, 78, 1100);
                kin10sincho = taxInfo.mKasi_Son_Zei10 * 78 / 100;
                kin10sincho = SetRound(kin10sincho, 2, 0);
                kin10sincho = kin10sincho + kin10kei;

                shinkokuDat.Fuhyo1_1After2023.details[9].kin[3] = kin10sincho;     // 課税売上貸倒れ額に係る消費税額の計算
                shinkokuDat.Fuhyo1_1After2023.details[9].SetVisible(TaxRate.Percent10);

                kin8kkei = ZeiCalc(taxInfo.mKasi_Son_Komi8K, 624, 10800);
                kin8kkeigen = taxInfo.mKasi_Son_Zei8K * 624 / 800;
                kin8kkeigen = SetRound(kin8kkeigen, 2, 0);
                kin8kkeigen = kin8kkeigen + kin8kkei;

                shinkokuDat.Fuhyo1_1After2023.details[9].kin[4] = kin8kkeigen;     // 課税売上貸倒れ額に係る消費税額の計算
                shinkokuDat.Fuhyo1_1After2023.details[9].SetVisible(TaxRate.Percent8K);

                if (taxInfo.IsKeikaSochi) {
                    kin8kei = ZeiCalc(taxInfo.mKasi_Son_Komi8, 63, 1080);
                    kin8sincho = taxInfo.mKasi_Son_Zei8 * 63 / 80;
                    kin8sincho = SetRound(kin8sincho, 2, 0);
                    kin8sincho = kin8sincho + kin8kei;

                    shinkokuDat.Fuhyo1_2After2023.details[9].kin[2] = kin8sincho;     // 課税売上貸倒れ額に係る消費税額の計算
                    shinkokuDat.Fuhyo1_2After2023.details[9].SetVisible(TaxRate.Percent8);

                    kin5kkei = ZeiCalc(taxInfo.mKasi_Son_Komi5, 4, 105);
                    kin5sincho = taxInfo.mKasi_Son_Zei5 * 80 / 100;
                    kin5sincho = SetRound(kin5sincho, 2, 0);
                    kin5sincho = kin5sincho + kin5kkei;
                    kin5sincho = SetRound(kin5sincho, 2, 0);

                    shinkokuDat.Fuhyo1_2After2023.details[9].kin[1] = kin5sincho;     // 課税売上貸倒れ額に係る消費税額の計算
                    shinkokuDat.Fuhyo1_2After2023.details[9].SetVisible(TaxRate.Percent5);

                    kin3kkei = ZeiCalc(taxInfo.mKasi_Son_Komi3, 3, 103);
                    kin3sincho = taxInfo.mKasi_Son_Zei3 + kin3kkei;
                    shinkokuDat.Fuhyo1_2After2023.details[9].kin[0] = kin3sincho;     // 課税売上貸倒れ額に係る消費税額の計算
                    shinkokuDat.Fuhyo1_2After2023.details[9].SetVisible(TaxRate.Percent3);
                }
            }

            // Row 7 is a copy of row 6, taken before row 6 may be raised below by the TokHen
            // amount. That copy is what keeps row 7 as the part of row 6 without row 8.
            shinkokuDat.Fuhyo1_1After2023.details[7].kin[3] = shinkokuDat.Fuhyo1_1After2023.details[6].kin[3];
            shinkokuDat.Fuhyo1_1After2023.details[7].visible[3] = shinkokuDat.Fuhyo1_1After2023.details[6].visible[3];
            shinkokuDat.Fuhyo1_1After2023.details[7].kin[4] = shinkokuDat.Fuhyo1_1After2023.details[6].kin[4];
            shinkokuDat.Fuhyo1_1After2023.details[7].visible[4] = shinkokuDat.Fuhyo1_1After2023.details[6].visible[4];

            if (taxInfo.IsKeikaSochi) {
                shinkokuDat.Fuhyo1_2After2023.details[7].kin[2] = shinkokuDat.Fuhyo1_2After2023.details[6].kin[2];
                shinkokuDat.Fuhyo1_2After2023.details[7].visible[2] = shinkokuDat.Fuhyo1_2After2023.details[6].visible[2];
                shinkokuDat.Fuhyo1_2After2023.details[7].kin[1] = shinkokuDat.Fuhyo1_2After2023.details[6].kin[1];
                shinkokuDat.Fuhyo1_2After2023.details[7].visible[1] = shinkokuDat.Fuhyo1_2After2023.details[6].visible[1];              
                shinkokuDat.Fuhyo1_2After2023.details[7].kin[0] = shinkokuDat.Fuhyo1_2After2023.details[6].kin[0];
                shinkokuDat.Fuhyo1_2After2023.details[7].visible[0] = shinkokuDat.Fuhyo1_2After2023.details[6].visible[0];

            }

            // Row 8 is cleared and hidden on every call, so it only shows a value when mFlagTokHen
            // is true. This prevents a row 8 value from an earlier run from surviving.
            shinkokuDat.Fuhyo1_1After2023.details[8].kin[3] = 0;
            shinkokuDat.Fuhyo1_1After2023.details[8].SetInvisible(TaxRate.Percent10);

            if (mFlagTokHen) {
                kin10sincho = taxInfo.mTokHenKazUrg_10 + taxInfo.mTokHenHikazUrg_10 + taxInfo.mTokHenKyoUrg_10;
                // TokHen amounts are taxed through ZeiCalc with 78 and 1000, a plain 7.8% on an
                // amount with no 100/110 step. Example: 100,000 gives 7,800. Row 6 then becomes
                // row 7 plus row 8.
                kin10sincho = ZeiCalc(kin10sincho, 78, 1000);
                shinkokuDat.Fuhyo1_1After2023.details[8].kin[3] = kin10sincho;
                shinkokuDat.Fuhyo1_1After2023.details[8].SetVisible(TaxRate.Percent10);

                shinkokuDat.Fuhyo1_1After2023.details[6].kin[3] = shinkokuDat.Fuhyo1_1After2023.details[7].kin[3] + shinkokuDat.Fuhyo1_1After2023.details[8].kin[3];
                shinkokuDat.Fuhyo1_1After2023.details[6].SetVisible(TaxRate.Percent10);
            }

            if (taxInfo.IsKeikaSochi) {
                shinkokuDat.Fuhyo1_2After2023.details[8].kin[2] = 0;
                shinkokuDat.Fuhyo1_2After2023.details[8].SetInvisible(TaxRate.Percent8);

                if (mFlagTokHen) {
                    kin8sincho = taxInfo.mTokHenKazUrg_8 + taxInfo.mTokHenHikazUrg_8 + taxInfo.mTokHenKyoUrg_8;
                    kin8sincho = ZeiCalc(kin8sincho, 63, 1000);
                    shinkokuDat.Fuhyo1_2After2023.details[8].kin[2] = kin8sincho;   
                    shinkokuDat.Fuhyo1_2After2023.details[8].SetVisible(TaxRate.Percent8);

                    shinkokuDat.Fuhyo1_2After2023.details[6].kin[2] = shinkokuDat.Fuhyo1_2After2023.details[7].kin[2] + shinkokuDat.Fuhyo1_2After2023.details[8].kin[2];
                    shinkokuDat.Fuhyo1_2After2023.details[6].SetVisible(TaxRate.Percent8);
                }
            }

            // Row 10 sums rows 5, 6 and 9 for each column. Rows 12 and 13 below compare it with
            // rows 3 plus 4.
            kin10sincho = shinkokuDat.Fuhyo1_1After2023.details[5].kin[3] + shinkokuDat.Fuhyo1_1After2023.details[6].kin[3] + shinkokuDat.Fuhyo1_1After2023.details[9].kin[3];

            shinkokuDat.Fuhyo1_1After2023.details[10].kin[3] = kin10sincho;
            shinkokuDat.Fuhyo1_1After2023.details[10].SetVisible(TaxRate.Percent10);

            kin8kkeigen = shinkokuDat.Fuhyo1_1After2023.details[5].kin[4] + shinkokuDat.Fuhyo1_1After2023.details[6].kin[4] + shinkokuDat.Fuhyo1_1After2023.details[9].kin[4];

            shinkokuDat.Fuhyo1_1After2023.details[10].kin[4] = kin8kkeigen;
            shinkokuDat.Fuhyo1_1After2023.details[10].SetVisible(TaxRate.Percent8K);

            if (taxInfo.IsKeikaSochi) {
                kin8sincho = shinkokuDat.Fuhyo1_2After2023.details[5].kin[2] + shinkokuDat.Fuhyo1_2After2023.details[6].kin[2] + shinkokuDat.Fuhyo1_2After2023.details[9].kin[2];
                shinkokuDat.Fuhyo1_2After2023.details[10].kin[2] = kin8sincho;
                shinkokuDat.Fuhyo1_2After2023.details[10].SetVisible(TaxRate.Percent8);

                kin5sincho = shinkokuDat.Fuhyo1_2After2023.details[5].kin[1] + shinkokuDat.Fuhyo1_2After2023.details[6].kin[1] + shinkokuDat.Fuhyo1_2After2023.details[9].kin[1];
                shinkokuDat.Fuhyo1_2After2023.details[10].kin[1] = kin5sincho;
                shinkokuDat.Fuhyo1_2After2023.details[10].SetVisible(TaxRate.Percent5);

                kin3sincho = shinkokuDat.Fuhyo1_2After2023.details[5].kin[0] + shinkokuDat.Fuhyo1_2After2023.details[6].kin[0] + shinkokuDat.Fuhyo1_2After2023.details[9].kin[0];
                shinkokuDat.Fuhyo1_2After2023.details[10].kin[0] = kin3sincho;
                shinkokuDat.Fuhyo1_2After2023.details[10].SetVisible(TaxRate.Percent3);
            }
            // 控除過大調整税額①
            if (taxInfo.IsKeikaSochi) {
                // Rows 12 and 13 are filled only with IsKeikaSochi. Otherwise they keep their
                // values from entry, and row 14 is still computed from their totals. Row 12 holds
                // row 10 minus rows 3 and 4, and only when that difference is positive.
                kin10sincho = shinkokuDat.Fuhyo1_1After2023.details[10].kin[3] - shinkokuDat.Fuhyo1_1After2023.details[3].kin[3] - shinkokuDat.Fuhyo1_1After2023.details[4].kin[3];
                if (kin10sincho > 0) {
                    shinkokuDat.Fuhyo1_1After2023.details[12].kin[3] = kin10sincho;
                    shinkokuDat.Fuhyo1_1After2023.details[12].SetVisible(TaxRate.Percent10);
                }

                kin8kkeigen = shinkokuDat.Fuhyo1_1After2023.details[10].kin[4] - shinkokuDat.Fuhyo1_1After2023.details[3].kin[4] - shinkokuDat.Fuhyo1_1After2023.details[4].kin[4];
                if (kin8kkeigen > 0) {
                    shinkokuDat.Fuhyo1_1After2023.details[12].kin[4] = kin8kkeigen;
                    shinkokuDat.Fuhyo1_1After2023.details[12].SetVisible(TaxRate.Percent8K);
                }
            }

            if (taxInfo.IsKeikaSochi) {
                kin8sincho = shinkokuDat.Fuhyo1_2After2023.details[10].kin[2] - shinkokuDat.Fuhyo1_2After2023.details[3].kin[2] - shinkokuDat.Fuhyo1_2After2023.details[4].kin[2];
                if (kin8sincho > 0) {
                    shinkokuDat.Fuhyo1_2After2023.details[12].kin[2] = kin8sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[12].SetVisible(TaxRate.Percent8);
                }
                kin5sincho = shinkokuDat.Fuhyo1_2After2023.details[10].kin[1] - shinkokuDat.Fuhyo1_2After2023.details[3].kin[1] - shinkokuDat.Fuhyo1_2After2023.details[4].kin[1];
                if (kin5sincho > 0) {
                    shinkokuDat.Fuhyo1_2After2023.details[12].kin[1] = kin5sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[12].SetVisible(TaxRate.Percent5);
                }
                kin3sincho = shinkokuDat.Fuhyo1_2After2023.details[10].kin[0] - shinkokuDat.Fuhyo1_2After2023.details[3].kin[0] - shinkokuDat.Fuhyo1_2After2023.details[4].kin[0];
                if (kin3sincho > 0) {
                    shinkokuDat.Fuhyo1_2After2023.details[12].kin[0] = kin3sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[12].SetVisible(TaxRate.Percent3);
                }

            }
            // 控除過大調整税額②
            if (taxInfo.IsKeikaSochi) {
                // Row 13 is the opposite difference: rows 3 plus 4 minus row 10, kept only when
                // positive. Example: 100,000 + 20,000 − 30,000 = 90,000 goes to row 13, and row 12
                // is left unset because its difference is negative.
                kin10sincho = shinkokuDat.Fuhyo1_1After2023.details[3].kin[3] + shinkokuDat.Fuhyo1_1After2023.details[4].kin[3] - shinkokuDat.Fuhyo1_1After2023.details[10].kin[3];
                if (kin10sincho > 0) {
                    shinkokuDat.Fuhyo1_1After2023.details[13].kin[3] = kin10sincho;
                    shinkokuDat.Fuhyo1_1After2023.details[13].SetVisible(TaxRate.Percent10);
                }

                kin8kkeigen = shinkokuDat.Fuhyo1_1After2023.details[3].kin[4] + shinkokuDat.Fuhyo1_1After2023.details[4].kin[4] - shinkokuDat.Fuhyo1_1After2023.details[10].kin[4];
                if (kin8kkeigen > 0) {
                    shinkokuDat.Fuhyo1_1After2023.details[13].kin[4] = kin8kkeigen;
                    shinkokuDat.Fuhyo1_1After2023.details[13].SetVisible(TaxRate.Percent8K);
                }
            }

            if (taxInfo.IsKeikaSochi) {
                kin8sincho = shinkokuDat.Fuhyo1_2After2023.details[3].kin[2] + shinkokuDat.Fuhyo1_2After2023.details[4].kin[2] - shinkokuDat.Fuhyo1_2After2023.details[10].kin[2];
                if (kin8sincho > 0) {
                    shinkokuDat.Fuhyo1_2After2023.details[13].kin[2] = kin8sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[13].SetVisible(TaxRate.Percent8);
                }
                kin5sincho = shinkokuDat.Fuhyo1_2After2023.details[3].kin[1] + shinkokuDat.Fuhyo1_2After2023.details[4].kin[1] - shinkokuDat.Fuhyo1_2After2023.details[10].kin[1];
                if (kin5sincho > 0) {
                    shinkokuDat.Fuhyo1_2After2023.details[13].kin[1] = kin5sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[13].SetVisible(TaxRate.Percent5);
                }
                kin3sincho = shinkokuDat.Fuhyo1_2After2023.details[3].kin[0] + shinkokuDat.Fuhyo1_2After2023.details[4].kin[0] - shinkokuDat.Fuhyo1_2After2023.details[10].kin[0];
                if (kin3sincho > 0) {
                    shinkokuDat.Fuhyo1_2After2023.details[13].kin[0] = kin3sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[13].SetVisible(TaxRate.Percent3);
                }
                // 控除過大調整税額①②の計算時は、表示／非表示と併せて合計が再計算が必要
                for (int shin8a = 0; shin8a <= 13; shin8a++) {
                    // Any old-rate row from 0 to 13 with no visible column gets a zero, hidden
                    // total. Otherwise its total is the sum of its three columns, counting hidden
                    // columns' values too.
                    if (!shinkokuDat.Fuhyo1_2After2023.details[shin8a].visible[0] &&
                        !shinkokuDat.Fuhyo1_2After2023.details[shin8a].visible[1] &&
                        !shinkokuDat.Fuhyo1_2After2023.details[shin8a].visible[2]) {
                        shinkokuDat.Fuhyo1_2After2023.details[shin8a].total = 0;
                        shinkokuDat.Fuhyo1_2After2023.details[shin8a].SetInvisibleTotal();
                    } else {
                        shinkokuDat.Fuhyo1_2After2023.details[shin8a].total = shinkokuDat.Fuhyo1_2After2023.details[shin8a].kin[0] + shinkokuDat.Fuhyo1_2After2023.details[shin8a].kin[1] + shinkokuDat.Fuhyo1_2After2023.details[shin8a].kin[2];
                        shinkokuDat.Fuhyo1_2After2023.details[shin8a].SetVisibleTotal();
                    }
                }
                // Row 14 of the old-rate schedule is hidden in every column and its total,
                // whatever values it holds.
                shinkokuDat.Fuhyo1_2After2023.details[14].SetInvisible(TaxRate.Percent3);
                shinkokuDat.Fuhyo1_2After2023.details[14].SetInvisible(TaxRate.Percent5);
                shinkokuDat.Fuhyo1_2After2023.details[14].SetInvisible(TaxRate.Percent8);
                shinkokuDat.Fuhyo1_2After2023.details[14].SetInvisibleTotal();
            }

            if (taxInfo.IsKeikaSochi) {
                // Row 16 puts the sum of row 12's 10% and reduced-rate cells into the single 10%
                // column, and it is shown only when that sum is positive. Row 17 does the same
                // from row 13.
                shinkokuDat.Fuhyo1_1After2023.details[16].kin[3] = shinkokuDat.Fuhyo1_1After2023.details[12].kin[4] + shinkokuDat.Fuhyo1_1After2023.details[12].kin[3];
                if (shinkokuDat.Fuhyo1_1After2023.details[16].kin[3] > 0) {
                    shinkokuDat.Fuhyo1_1After2023.details[16].SetVisible(TaxRate.Percent10);
                }
            }
            if (taxInfo.IsKeikaSochi) {
                // Old-rate rows 16 and 17 take their cells from rows 12 and 13 through
                // CopyKinAndTotal with Percent3 passed. The loop below rebuilds their totals from
                // whatever cells and visible flags that call leaves.
                CopyKinAndTotal(shinkokuDat.Fuhyo1_2After2023.details[16], shinkokuDat.Fuhyo1_2After2023.details[12], TaxRate.Percent3);
            }
            if (taxInfo.IsKeikaSochi) {
                shinkokuDat.Fuhyo1_1After2023.details[17].kin[3] = shinkokuDat.Fuhyo1_1After2023.details[13].kin[4] + shinkokuDat.Fuhyo1_1After2023.details[13].kin[3];

                if (shinkokuDat.Fuhyo1_1After2023.details[17].kin[3] > 0) {
                    shinkokuDat.Fuhyo1_1After2023.details[17].SetVisible(TaxRate.Percent10);
                }
            }
            if (taxInfo.IsKeikaSochi) {
                CopyKinAndTotal(shinkokuDat.Fuhyo1_2After2023.details[17], shinkokuDat.Fuhyo1_2After2023.details[13], TaxRate.Percent3);

                // kinの値から合計を再計算する
                for (int i = 16; i <= 17; i++) {
                    if (!shinkokuDat.Fuhyo1_2After2023.details[i].visible[0] &&
                        !shinkokuDat.Fuhyo1_2After2023.details[i].visible[1] &&
                        !shinkokuDat.Fuhyo1_2After2023.details[i].visible[2]) {
                        shinkokuDat.Fuhyo1_2After2023.details[i].total = 0;
                        shinkokuDat.Fuhyo1_2After2023.details[i].SetInvisibleTotal();
                    } else {
                        shinkokuDat.Fuhyo1_2After2023.details[i].total = shinkokuDat.Fuhyo1_2After2023.details[i].kin[0] + shinkokuDat.Fuhyo1_2After2023.details[i].kin[1] + shinkokuDat.Fuhyo1_2After2023.details[i].kin[2];
                        shinkokuDat.Fuhyo1_2After2023.details[i].SetVisibleTotal();
                    }
                }
            }

            if (taxInfo.IsKeikaSochi) {
                // Row 18 is set only if any checked cell is nonzero: the 10% column of rows 0 to
                // 9, or the reduced-rate column of rows 0, 1, 3 to 7 and 9. Row 18 is row 17 minus
                // row 16, and it may be negative.
                if (shinkokuDat.Fuhyo1_1After2023.details[0].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[1].kin[3] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[2].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[3].kin[3] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[4].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[5].kin[3] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[6].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[7].kin[3] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[8].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[9].kin[3] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[0].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[1].kin[4] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[3].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[4].kin[4] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[5].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[6].kin[4] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[7].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[9].kin[4] != 0) {
                    shinkokuDat.Fuhyo1_1After2023.details[18].kin[3] = shinkokuDat.Fuhyo1_1After2023.details[17].kin[3] - shinkokuDat.Fuhyo1_1After2023.details[16].kin[3];
                    shinkokuDat.Fuhyo1_1After2023.details[18].SetVisible(TaxRate.Percent10);
                }
            }


            if (taxInfo.IsKeikaSochi) {
                if (shinkokuDat.Fuhyo1_2After2023.details[0].kin[2] != 0 || shinkokuDat.Fuhyo1_2After2023.details[1].kin[2] != 0 ||
                    shinkokuDat.Fuhyo1_2After2023.details[2].kin[2] != 0 || shinkokuDat.Fuhyo1_2After2023.details[3].kin[2] != 0 ||
                    shinkokuDat.Fuhyo1_2After2023.details[4].kin[2] != 0 || shinkokuDat.Fuhyo1_2After2023.details[5].kin[2] != 0 ||
                    shinkokuDat.Fuhyo1_2After2023.details[6].kin[2] != 0 || shinkokuDat.Fuhyo1_2After2023.details[7].kin[2] != 0 ||
                    shinkokuDat.Fuhyo1_2After2023.details[8].kin[2] != 0 || shinkokuDat.Fuhyo1_2After2023.details[9].kin[2] != 0) {
                    // The old-rate row 18 is computed per column for 8% and 5% only, each gated on
                    // that column having a nonzero cell in rows 0 to 9.
                    shinkokuDat.Fuhyo1_2After2023.details[18].kin[2] = shinkokuDat.Fuhyo1_2After2023.details[17].kin[2] - shinkokuDat.Fuhyo1_2After2023.details[16].kin[2];
                    shinkokuDat.Fuhyo1_2After2023.details[18].SetVisible(TaxRate.Percent8);
                }
                if (shinkokuDat.Fuhyo1_2After2023.details[0].kin[1] != 0 || shinkokuDat.Fuhyo1_2After2023.details[1].kin[1] != 0 ||
                    shinkokuDat.Fuhyo1_2After2023.details[2].kin[1] != 0 || shinkokuDat.Fuhyo1_2After2023.details[3].kin[1] != 0 ||
                    shinkokuDat.Fuhyo1_2After2023.details[4].kin[1] != 0 || shinkokuDat.Fuhyo1_2After2023.details[5].kin[1] != 0 ||
                    shinkokuDat.Fuhyo1_2After2023.details[6].kin[1] != 0 || shinkokuDat.Fuhyo1_2After2023.details[7].kin[1] != 0 ||
                    shinkokuDat.Fuhyo1_2After2023.details[8].kin[1] != 0 || shinkokuDat.Fuhyo1_2After2023.details[9].kin[1] != 0) {
                    shinkokuDat.Fuhyo1_2After2023.details[18].kin[1] = shinkokuDat.Fuhyo1_2After2023.details[17].kin[1] - shinkokuDat.Fuhyo1_2After2023.details[16].kin[1];
                    shinkokuDat.Fuhyo1_2After2023.details[18].SetVisible(TaxRate.Percent5);
                }
                // 3％に値は生じない
            }

            // （20）
            if (taxInfo.IsKeikaSochi) {
                if (shinkokuDat.Fuhyo1_1After2023.details[0].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[1].kin[3] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[2].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[3].kin[3] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[4].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[5].kin[3] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[6].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[7].kin[3] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[8].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[9].kin[3] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[0].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[1].kin[4] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[3].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[4].kin[4] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[5].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[6].kin[4] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[7].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[9].kin[4] != 0) {
                    // Row 20 is ZeiCalc of row 16 with 22 and 78. As arithmetic on the pair,
                    // 78,000 × 22 / 78 = 22,000. It is written and shown only when the result is
                    // positive.
                    kin10sincho = ZeiCalc(shinkokuDat.Fuhyo1_1After2023.details[16].kin[3], 22, 78);
                    if (kin10sincho > 0) {
                        shinkokuDat.Fuhyo1_1After2023.details[20].kin[3] = kin10sincho;
                        shinkokuDat.Fuhyo1_1After2023.details[20].SetVisible(TaxRate.Percent10);
                    }
                }
            }

            if (taxInfo.IsKeikaSochi) {
                // The old-rate pairs are 17/63 for 8% and 25/100 for 5%. As arithmetic, 63,000 ×
                // 17 / 63 = 17,000 and 40,000 × 25 / 100 = 10,000. Only the row 20 5% figure gets
                // an extra SetRound(..., 2, 0).
                kin8sincho = ZeiCalc(shinkokuDat.Fuhyo1_2After2023.details[16].kin[2], 17, 63);
                if (kin8sincho > 0) {
                    shinkokuDat.Fuhyo1_2After2023.details[20].kin[2] = kin8sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[20].SetVisible(TaxRate.Percent8);
                }
                kin5sincho = ZeiCalc(shinkokuDat.Fuhyo1_2After2023.details[16].kin[1], 25, 100);
                kin5sincho = SetRound(kin5sincho, 2, 0);
                if (kin5sincho > 0) {
                    shinkokuDat.Fuhyo1_2After2023.details[20].kin[1] = kin5sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[20].SetVisible(TaxRate.Percent5);
                }
                // 3％を追加しない
            }
            if (taxInfo.IsKeikaSochi) {
                if (shinkokuDat.Fuhyo1_1After2023.details[0].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[1].kin[3] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[2].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[3].kin[3] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[4].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[5].kin[3] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[6].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[7].kin[3] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[8].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[9].kin[3] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[0].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[1].kin[4] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[3].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[4].kin[4] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[5].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[6].kin[4] != 0 ||
                    shinkokuDat.Fuhyo1_1After2023.details[7].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[9].kin[4] != 0) {

                    // Row 21 is ZeiCalc of row 17 with 22 and 78. Unlike row 20, its cell is
                    // written even when the result is not positive, and only its visibility
                    // depends on the sign.
                    kin10sincho = ZeiCalc(shinkokuDat.Fuhyo1_1After2023.details[17].kin[3], 22, 78);
                    shinkokuDat.Fuhyo1_1After2023.details[21].kin[3] = kin10sincho;
                    if (kin10sincho > 0) {
                        shinkokuDat.Fuhyo1_1After2023.details[21].SetVisible(TaxRate.Percent10);
                    }
                }
            }
            if (taxInfo.IsKeikaSochi) {
                kin8sincho = ZeiCalc(shinkokuDat.Fuhyo1_2After2023.details[17].kin[2], 17, 63);
                if (kin8sincho > 0) {
                    shinkokuDat.Fuhyo1_2After2023.details[21].kin[2] = kin8sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[21].SetVisible(TaxRate.Percent8);
                }
                kin5sincho = ZeiCalc(shinkokuDat.Fuhyo1_2After2023.details[17].kin[1], 25, 100);
                if (kin5sincho > 0) {
                    shinkokuDat.Fuhyo1_2After2023.details[21].kin[1] = kin5sincho;
                    shinkokuDat.Fuhyo1_2After2023.details[21].SetVisible(TaxRate.Percent5);
                }
                // kinの値から合計を再計算する
                for (int i = 18; i <= 21; i++) {
                    // Totals of old-rate rows 18 to 21 are rebuilt with the same visible-column
                    // rule as rows 0 to 13, and row 23's total is then hidden.
                    if (!shinkokuDat.Fuhyo1_2After2023.details[i].visible[0] &&
                        !shinkokuDat.Fuhyo1_2After2023.details[i].visible[1] &&
                        !shinkokuDat.Fuhyo1_2After2023.details[i].visible[2]) {
                        shinkokuDat.Fuhyo1_2After2023.details[i].total = 0;
                        shinkokuDat.Fuhyo1_2After2023.details[i].SetInvisibleTotal();
                    } else {
                        shinkokuDat.Fuhyo1_2After2023.details[i].total = shinkokuDat.Fuhyo1_2After2023.details[i].kin[0] + shinkokuDat.Fuhyo1_2After2023.details[i].kin[1] + shinkokuDat.Fuhyo1_2After2023.details[i].kin[2];
                        shinkokuDat.Fuhyo1_2After2023.details[i].SetVisibleTotal();
                    }
                }
                shinkokuDat.Fuhyo1_2After2023.details[23].SetInvisibleTotal();
            }

            // Each Fuhyo1_2 row total and its visible flag are copied into the Fuhyo1_1 row with
            // the same index, for the first l_DataMax[1, 0] rows. This is why every old-rate total
            // has to be final before this point.
            for (int shini = 0; shini < l_DataMax[1, 0]; shini++) {
                shinkokuDat.Fuhyo1_1After2023.details[shini].kyuZeiRituTotal = shinkokuDat.Fuhyo1_2After2023.details[shini].total;
                shinkokuDat.Fuhyo1_1After2023.details[shini].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo1_2After2023.details[shini].visibleTotal;
            }

            // Without IsKeikaSochi, the copied old-rate totals are zeroed and hidden. Whatever the
            // old-rate schedule held on entry therefore cannot reach Fuhyo1_1 totals.
            if (!taxInfo.IsKeikaSochi) {
                for (int shini = 0; shini < l_DataMax[1, 0]; shini++) {
                    shinkokuDat.Fuhyo1_1After2023.details[shini].kyuZeiRituTotal = 0;
                    shinkokuDat.Fuhyo1_1After2023.details[shini].SetInvisibleKyuZeiRituTotal();
                }
            }
            // Rows 0 to 13 of Fuhyo1_1 get a total of kyuZeiRituTotal + kin[3] + kin[4] when any
            // of the three is visible, and zero and hidden otherwise. This replaces the
            // provisional row 0 total set earlier.
            for (int shini = 0; shini <= 13; shini++) {
                if (!shinkokuDat.Fuhyo1_1After2023.details[shini].visibleKyuZeiRituTotal &&
                    !shinkokuDat.Fuhyo1_1After2023.details[shini].visible[3] &&
                    !shinkokuDat.Fuhyo1_1After2023.details[shini].visible[4]) {
                    shinkokuDat.Fuhyo1_1After2023.details[shini].total = 0;
                    shinkokuDat.Fuhyo1_1After2023.details[shini].SetInvisibleTotal();
                } else {
                    shinkokuDat.Fuhyo1_1After2023.details[shini].total = shinkokuDat.Fuhyo1_1After2023.details[shini].kyuZeiRituTotal + shinkokuDat.Fuhyo1_1After2023.details[shini].kin[3] + shinkokuDat.Fuhyo1_1After2023.details[shini].kin[4];
                    shinkokuDat.Fuhyo1_1After2023.details[shini].SetVisibleTotal();
                }
            }
            // Row 14 is row 13's total minus row 12's total, and it is always shown. Example:
            // 90,000 − 0 = 90,000.
            kin10sincho = shinkokuDat.Fuhyo1_1After2023.details[13].total - shinkokuDat.Fuhyo1_1After2023.details[12].total;

            shinkokuDat.Fuhyo1_1After2023.details[14].total = kin10sincho;
            shinkokuDat.Fuhyo1_1After2023.details[14].SetVisibleTotal();

            // mFlagKei is true when any of rows 0 to 23 carries a nonzero, visible old-rate total.
            // It decides which of the two recomputations of rows 18, 20 and 21 below applies.
            bool mFlagKei = false;
            for (int shini = 0; shini < 24; shini++) {
                if (shinkokuDat.Fuhyo1_1After2023.details[shini].kyuZeiRituTotal != 0 &&
                    shinkokuDat.Fuhyo1_1After2023.details[shini].visibleKyuZeiRituTotal == true) {
                    mFlagKei = true;
                }
            }

            // With IsKeikaSochi but no old-rate figures, rows 18, 20 and 21 are first cleared.
            // They are then rebuilt from the sign of row 17 minus row 16; when the difference is
            // zero, all three stay cleared.
            if (taxInfo.IsKeikaSochi && !mFlagKei) {
                shinkokuDat.Fuhyo1_1After2023.details[18].kin[3] = 0;
                shinkokuDat.Fuhyo1_1After2023.details[18].SetInvisible(TaxRate.Percent10);

                shinkokuDat.Fuhyo1_1After2023.details[20].kin[3] = 0;
                shinkokuDat.Fuhyo1_1After2023.details[20].SetInvisible(TaxRate.Percent10);

                shinkokuDat.Fuhyo1_1After2023.details[21].kin[3] = 0;
                shinkokuDat.Fuhyo1_1After2023.details[21].SetInvisible(TaxRate.Percent10);

                // Negative case. Example: row 16 = 50,000 and row 17 = 20,000 gives row 18 =
                // −30,000 when a checked cell is nonzero. Row 20 becomes ZeiCalc(30,000, 22, 78)
                // if row 16's 10% cell is visible, and row 21 is zeroed.
                if (shinkokuDat.Fuhyo1_1After2023.details[17].kin[3] - shinkokuDat.Fuhyo1_1After2023.details[16].kin[3] < 0) {
                    if (shinkokuDat.Fuhyo1_1After2023.details[0].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[1].kin[3] != 0 ||
                        shinkokuDat.Fuhyo1_1After2023.details[2].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[3].kin[3] != 0 ||
                        shinkokuDat.Fuhyo1_1After2023.details[4].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[5].kin[3] != 0 ||
                        shinkokuDat.Fuhyo1_1After2023.details[6].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[7].kin[3] != 0 ||
                        shinkokuDat.Fuhyo1_1After2023.details[8].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[9].kin[3] != 0 ||
                        shinkokuDat.Fuhyo1_1After2023.details[0].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[1].kin[4] != 0 ||
                        shinkokuDat.Fuhyo1_1After2023.details[3].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[4].kin[4] != 0 ||
                        shinkokuDat.Fuhyo1_1After2023.details[5].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[6].kin[4] != 0 ||
                        shinkokuDat.Fuhyo1_1After2023.details[7].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[9].kin[4] != 0) {
                        shinkokuDat.Fuhyo1_1After2023.details[18].kin[3] = shinkokuDat.Fuhyo1_1After2023.details[17].kin[3] - shinkokuDat.Fuhyo1_1After2023.details[16].kin[3];

                        shinkokuDat.Fuhyo1_1After2023.details[18].SetVisible(TaxRate.Percent10);
                    }
                    else {
                        shinkokuDat.Fuhyo1_1After2023.details[18].kin[3] = 0;
                        shinkokuDat.Fuhyo1_1After2023.details[18].SetInvisible(TaxRate.Percent10);
                    }
                    if (shinkokuDat.Fuhyo1_1After2023.details[16].visible[3]) {
                        kin10sincho = ZeiCalc(shinkokuDat.Fuhyo1_1After2023.details[16].kin[3] - shinkokuDat.Fuhyo1_1After2023.details[17].kin[3], 22, 78);

                        shinkokuDat.Fuhyo1_1After2023.details[20].kin[3] = kin10sincho;
                        shinkokuDat.Fuhyo1_1After2023.details[20].SetVisible(TaxRate.Percent10);
                    }
                    else {
                        shinkokuDat.Fuhyo1_1After2023.details[20].kin[3] = 0;
                        shinkokuDat.Fuhyo1_1After2023.details[20].SetInvisible(TaxRate.Percent10);
                    }
                    shinkokuDat.Fuhyo1_1After2023.details[21].kin[3] = 0;
                    shinkokuDat.Fuhyo1_1After2023.details[21].SetInvisible(TaxRate.Percent10);
                }
                // Positive case. The difference goes to row 18 after SetRound with digit argument
                // -2, row 20 is cleared, and row 21 is computed from the rounded row 18, but only
                // when row 18 ended up visible.
                if (shinkokuDat.Fuhyo1_1After2023.details[17].kin[3] - shinkokuDat.Fuhyo1_1After2023.details[16].kin[3] > 0) {
                    if (shinkokuDat.Fuhyo1_1After2023.details[0].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[1].kin[3] != 0 ||
                        shinkokuDat.Fuhyo1_1After2023.details[2].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[3].kin[3] != 0 ||
                        shinkokuDat.Fuhyo1_1After2023.details[4].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[5].kin[3] != 0 ||
                        shinkokuDat.Fuhyo1_1After2023.details[6].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[7].kin[3] != 0 ||
                        shinkokuDat.Fuhyo1_1After2023.details[8].kin[3] != 0 || shinkokuDat.Fuhyo1_1After2023.details[9].kin[3] != 0 ||
                        shinkokuDat.Fuhyo1_1After2023.details[0].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[1].kin[4] != 0 ||
                        shinkokuDat.Fuhyo1_1After2023.details[3].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[4].kin[4] != 0 ||
                        shinkokuDat.Fuhyo1_1After2023.details[5].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[6].kin[4] != 0 ||
                        shinkokuDat.Fuhyo1_1After2023.details[7].kin[4] != 0 || shinkokuDat.Fuhyo1_1After2023.details[9].kin[4] != 0) {
                        kin10sincho = shinkokuDat.Fuhyo1_1After2023.details[17].kin[3] - shinkokuDat.Fuhyo1_1After2023.details[16].kin[3];
                        kin10sincho = SetRound(kin10sincho, 2, -2); // 丸め有
                        shinkokuDat.Fuhyo1_1After2023.details[18].kin[3] = kin10sincho;

                        shinkokuDat.Fuhyo1_1After2023.details[18].SetVisible(TaxRate.Percent10);
                    }
                    else {
                        shinkokuDat.Fuhyo1_1After2023.details[18].kin[3] = 0;
                        shinkokuDat.Fuhyo1_1After2023.details[18].SetInvisible(TaxRate.Percent10);
                    }
                    shinkokuDat.Fuhyo1_1After2023.details[20].kin[3] = 0;
                    shinkokuDat.Fuhyo1_1After2023.details[20].SetInvisible(TaxRate.Percent10);

                    if (shinkokuDat.Fuhyo1_1After2023.details[18].visible[3]) {
                        kin10sincho = ZeiCalc(shinkokuDat.Fuhyo1_1After2023.details[18].kin[3], 22, 78);
                        shinkokuDat.Fuhyo1_1After2023.details[21].kin[3] = kin10sincho;

                        shinkokuDat.Fuhyo1_1After2023.details[21].SetVisible(TaxRate.Percent10);
                    }
                    else {
                        shinkokuDat.Fuhyo1_1After2023.details[21].kin[3] = 0;
                        shinkokuDat.Fuhyo1_1After2023.details[21].SetInvisible(TaxRate.Percent10);
                    }
                }
            }
            // Totals of rows 16 to 21 use the usual visible-part rule. For rows 16, 17, 20 and 21,
            // a total of zero or below is additionally hidden, although the value stays stored.
            // Rows 18 and 19 can show a negative total.
            for (int shin18a = 16; shin18a <= 21; shin18a++) {
                if (!shinkokuDat.Fuhyo1_1After2023.details[shin18a].visibleKyuZeiRituTotal && !shinkokuDat.Fuhyo1_1After2023.details[shin18a].visible[3] && !shinkokuDat.Fuhyo1_1After2023.details[shin18a].visible[4]) {
                    shinkokuDat.Fuhyo1_1After2023.details[shin18a].total = 0;
                    shinkokuDat.Fuhyo1_1After2023.details[shin18a].SetInvisibleTotal();
                } else {
                    shinkokuDat.Fuhyo1_1After2023.details[shin18a].total = shinkokuDat.Fuhyo1_1After2023.details[shin18a].kyuZeiRituTotal + shinkokuDat.Fuhyo1_1After2023.details[shin18a].kin[3] + shinkokuDat.Fuhyo1_1After2023.details[shin18a].kin[4];
                    shinkokuDat.Fuhyo1_1After2023.details[shin18a].SetVisibleTotal();
                    if (shin18a == 16 || shin18a == 17 || shin18a == 20 || shin18a == 21) {
                        if (shinkokuDat.Fuhyo1_1After2023.details[shin18a].total <= 0) {
                            shinkokuDat.Fuhyo1_1After2023.details[shin18a].SetInvisibleTotal();
                        }
                    }
                }
            }

            // kajzei10 is row 18's 10% cell. Without IsKeikaSochi, nothing in this method sets row
            // 18, so it is whatever value the row held on entry. The block runs unless both
            // IsKeikaSochi and mFlagKei are true.
            decimal kajzei10;
            kajzei10 = shinkokuDat.Fuhyo1_1After2023.details[18].kin[3];
            if (!(mFlagKei && taxInfo.IsKeikaSochi)) {
                // Positive row 18: it is rounded with digit argument -2, row 21 becomes ZeiCalc of
                // that value with 22 and 78, and row 20 is cleared. A zero row 18 matches neither
                // branch, so rows 20 and 21 stay as they are.
                if (kajzei10 > 0) {
                    kin10sincho = kajzei10;
                    kin10sincho = SetRound(kin10sincho, 2, -2);
                    shinkokuDat.Fuhyo1_1After2023.details[18].kin[3] = kin10sincho;
                    shinkokuDat.Fuhyo1_1After2023.details[18].SetVisible(TaxRate.Percent10);

                    kin10sincho = ZeiCalc(shinkokuDat.Fuhyo1_1After2023.details[18].kin[3], 22, 78);
                    shinkokuDat.Fuhyo1_1After2023.details[21].kin[3] = kin10sincho;
                    shinkokuDat.Fuhyo1_1After2023.details[21].SetVisible(TaxRate.Percent10);

                    shinkokuDat.Fuhyo1_1After2023.details[20].kin[3] = 0;
                    shinkokuDat.Fuhyo1_1After2023.details[20].SetInvisible(TaxRate.Percent10);
                }
                // Negative row 18: row 20 is taxed on row 16 minus row 17, the positive size of
                // the shortfall, and row 21 is cleared. Example: 50,000 − 20,000 = 30,000 goes to
                // ZeiCalc with 22 and 78.
                if (kajzei10 < 0) {
                    kin10sincho = shinkokuDat.Fuhyo1_1After2023.details[16].kin[3];
                    kin10sincho -= shinkokuDat.Fuhyo1_1After2023.details[17].kin[3];
                    kin10sincho = ZeiCalc(kin10sincho, 22, 78);
                    shinkokuDat.Fuhyo1_1After2023.details[20].kin[3] = kin10sincho;
                    shinkokuDat.Fuhyo1_1After2023.details[20].SetVisible(TaxRate.Percent10);

                    shinkokuDat.Fuhyo1_1After2023.details[21].kin[3] = 0;
                    shinkokuDat.Fuhyo1_1After2023.details[21].SetInvisible(TaxRate.Percent10);
                }
                // Totals of rows 18 to 21 are rebuilt after the changes above. This pass has no
                // extra hiding of totals at zero or below, unlike the earlier loop over rows 16 to
                // 21.
                for (int kaji = 18; kaji <= 21; kaji++) {
                    if (!shinkokuDat.Fuhyo1_1After2023.details[kaji].visibleKyuZeiRituTotal && 
                        !shinkokuDat.Fuhyo1_1After2023.details[kaji].visible[4] && 
                        !shinkokuDat.Fuhyo1_1After2023.details[kaji].visible[3]) {
                        shinkokuDat.Fuhyo1_1After2023.details[kaji].total = 0;
                        shinkokuDat.Fuhyo1_1After2023.details[kaji].SetInvisibleTotal();
                    } else {
                        shinkokuDat.Fuhyo1_1After2023.details[kaji].total = shinkokuDat.Fuhyo1_1After2023.details[kaji].kyuZeiRituTotal + shinkokuDat.Fuhyo1_1After2023.details[kaji].kin[4] + shinkokuDat.Fuhyo1_1After2023.details[kaji].kin[3];
                        shinkokuDat.Fuhyo1_1After2023.details[kaji].SetVisibleTotal();
                    }
                }
            }
            // Row 23 is row 21's total minus row 20's total and is always shown. Example: 5,000 −
            // 8,000 = −3,000.
            shinkokuDat.Fuhyo1_1After2023.details[23].total = shinkokuDat.Fuhyo1_1After2023.details[21].total - shinkokuDat.Fuhyo1_1After2023.details[20].total;

            shinkokuDat.Fuhyo1_1After2023.details[23].SetVisibleTotal();
            // For IsChuukanShinkoku, a negative row 23 total is raised to zero, so the −3,000
            // above would be stored as 0. Its visibility stays set.
            if (taxInfo.IsChuukanShinkoku) {
                if (shinkokuDat.Fuhyo1_1After2023.details[23].total < 0) {
                    shinkokuDat.Fuhyo1_1After2023.details[23].total = 0;
                }
            }
        }
    }
}
