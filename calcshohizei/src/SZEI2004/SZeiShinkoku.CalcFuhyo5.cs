/*
 * Fills two post-2018 worksheet tables in the report: Fuhyo5_1After2018, with the 10% and reduced
 * 8% columns plus an old-rate total, and Fuhyo5_2After2018, with the 3%, 5% and 8% transitional
 * columns. It uses Fuhyo4 rows and the per-category sales figures in SZeiCondInfo. CalcFuhyo5
 * clears both tables, copies rows 1 to 3 from Fuhyo4 and nets them into row 4, clamping negatives
 * to zero and recording each clamp in flags. With one business category or none, it applies the
 * deemed rate from MinashiRateHelper to row 4, writes row 7 and returns early. Otherwise it writes
 * each category's net tax-exclusive sales into rows 12 to 17 and its net tax into rows 21 to 26,
 * using either the per-entry or the accumulated (IsUriageTumiage) formulas, and then passes the
 * flags to CalcFuhyo5_2. Results also leave through the l_ fields of the partial class: the kanben
 * flags, l_nMinashiRate and l_bHenkanOoi_Kyu.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2004
{
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        // 付表５（３，２）、付表５（３の３，２の３）、付表６
        void CalcFuhyo5(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
        {
            // nKubun starts as the taxpayer's business-category code and is passed to GetJigyoCnt.
            // On the single-category path it is read again from taxInfo and then selects the entry
            // in the deemed-rate table.
            short nKubun = taxInfo.jigyoKbn;
            // k is a scratch decimal reused for deemed-rate results, returns amounts and
            // transitional sales. Each block assigns it before reading it, so no value carries
            // over from one block to the next.
            decimal k;
            // Table of deemed-rate values, indexed by business category minus one. Only the
            // single-category path reads it, and it checks the bounds before indexing.
            int[] nMinashi = MinashiRateHelper.MinashiRateTable;
            // dTaxBase and dTaxBase2 are general scratch amounts. dTaxBase2 mostly holds the
            // returns side in the 3% and 4% blocks.
            decimal dTaxBase;
            decimal dTaxBase2;
            // Despite its name, dKeikasochiBase also holds current-rate values, such as the
            // deemed-rate results for the 10% and reduced 8% columns of row 7 and the returns side
            // of several blocks.
            decimal dKeikasochiBase;

            // These local flags are separate from the l_bKanbenTotal5_1 and l_bKanbenTotal5_2
            // fields. They are set only from the contents of row 2 below and are passed to
            // CalcFuhyo5_2 at the end, bKanbenTotal5_2 first and bKanbenTotal5_1 second.
            bool bKanbenTotal5_1 = false;
            bool bKanbenTotal5_2 = false;

            // Becomes true when any transitional column of Fuhyo5_2 row 4 nets below zero and is
            // clamped. It then makes the row 4 and row 7 totals of that table come from the row
            // totals instead of from the sum of the clamped columns.
            bool bKyuzeiRituOoi = false;
            // Becomes true when, under transitional measures, the transitional row totals net
            // negative, or when the 10% or reduced 8% column of Fuhyo5_1 row 4 nets negative. It
            // switches the Fuhyo5_1 row 4 and row 7 totals to the total-based formula and is also
            // passed on to CalcFuhyo5_2.
            bool bBunshi_Bunbo = false;

            // Only output type 0 is used in this method. It is the second index into l_DataMax,
            // which gives the number of detail rows to clear in each table.
            short nOutputType = 0;

            // 課税売上割合で、10/21特例の計算用変数です
            #region
            TokureiOutputKani tokureiOut = new TokureiOutputKani();
            // The special sales calculation fills tokureiOut once, up front. Later, only the 10%
            // and reduced 8% blocks of the per-entry branch read it; the transitional columns and
            // the whole accumulated branch take their figures from taxInfo.
            if (taxInfo.UseUrgTokurei)
            {
                // tokureiOut is passed by ref. When UseUrgTokurei is false it stays as newly
                // constructed, and every later read of it sits behind the same flag.
                CalcTokureiForFuhyo.CalcKani(SZeiTokureiCalcParam.TokureiUriage10DaysKani, ref tokureiOut);
            }
            #endregion

            // Both tables are passed row by row to ClearDetailValues before anything is written,
            // so rows this call does not write start from that cleared state rather than from an
            // earlier calculation. l_DataMax[9, …] is the row count used for Fuhyo5_2, and
            // l_DataMax[8, …] is the one used for Fuhyo5_1 in the next loop.
            for (int i = 0; i < l_DataMax[9, nOutputType]; ++i)
            {
                shinkokuDat.Fuhyo5_2After2018.ClearDetailValues(i, false);
            }

            for (int i = 0; i < l_DataMax[8, nOutputType]; ++i)
            {
                shinkokuDat.Fuhyo5_1After2018.ClearDetailValues(i, false);
            }

            // 付表４（２）経過措置対象課税仕入れより転記
            dTaxBase = 0;
            // Fuhyo5_2 rows 1 to 3 are filled only when transitional measures apply. Without them,
            // those rows stay as cleared, and the later netting, the carried totals and the flags
            // see the cleared values.
            if (taxInfo.IsKeikaSochi)
            {
                short nIdx = 0;
                // Fuhyo5 rows 1, 2 and 3 take Fuhyo4 rows 2, 3 and 5. nIdx is i + 1, except for i
                // = 3, where i + 2 skips Fuhyo4 row 4. For example, i = 1 gives nIdx 2, i = 2
                // gives 3 and i = 3 gives 5.
                for (int i = 1; i <= 3; i++)
                {
                    nIdx = (short)(i + 1);
                    if (i == 3)
                    {
                        nIdx = (short)(i + 2);
                    }
                    // 課税資産の譲渡等の対価の額に係る消費税額の計算表（経過措置対象課税仕入等の税額の計算表）
                    CopyKinAndTotal(shinkokuDat.Fuhyo5_2After2018.details[i], shinkokuDat.Fuhyo4_2After2018.details[nIdx]);
                }

                // Any nonzero transitional amount in the 3%, 5% or 8% column of Fuhyo5_2 row 2
                // raises the local bKanbenTotal5_1 flag. Row 2 is the row taken from Fuhyo4 row 3.
                if (shinkokuDat.Fuhyo5_2After2018.details[2].kin[2] != 0
                    || shinkokuDat.Fuhyo5_2After2018.details[2].kin[1] != 0
                    || shinkokuDat.Fuhyo5_2After2018.details[2].kin[0] != 0)
                {
                    bKanbenTotal5_1 = true;
                }
            }

            // 付表４（１）課税仕入れ等の税額の計算表より転記
            for (int i = 1; i <= 3; i++)
            {
                if (taxInfo.IsKeikaSochi)
                {
                    // Under transitional measures, each Fuhyo5_1 row receives the matching
                    // Fuhyo5_2 row total and its visibility as its old-rate total. This depends on
                    // the Fuhyo5_2 copy above having already run. Without transitional measures,
                    // kyuZeiRituTotal keeps whatever ClearDetailValues left.
                    shinkokuDat.Fuhyo5_1After2018.details[i].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[i].total;
                    shinkokuDat.Fuhyo5_1After2018.details[i].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[i].visibleTotal;
                }

                // Uses the same row mapping as the transitional table: Fuhyo5_1 rows 1, 2 and 3
                // from Fuhyo4_1 rows 2, 3 and 5.
                short nIdx = (short)(i + 1);
                if (i == 3)
                {
                    nIdx = (short)(i + 2);
                }
                // CopyKinAndTotal takes the Fuhyo5 row first and the Fuhyo4 row second. The later
                // code reads the kin columns and total of rows 1 to 3 as filled by this call.
                CopyKinAndTotal(shinkokuDat.Fuhyo5_1After2018.details[i], shinkokuDat.Fuhyo4_1After2018.details[nIdx]);
            }

            // Fuhyo5_1 row 2 raises the local bKanbenTotal5_2 flag if its 10% column (kin[3]), its
            // reduced 8% column (kin[4]) or its carried old-rate total is nonzero.
            if (shinkokuDat.Fuhyo5_1After2018.details[2].kin[3] != 0
                || shinkokuDat.Fuhyo5_1After2018.details[2].kin[4] != 0
                || shinkokuDat.Fuhyo5_1After2018.details[2].kyuZeiRituTotal != 0)
            {
                bKanbenTotal5_2 = true;
            }

            // GetJigyoCnt's result decides the path. One or fewer goes to the deemed-rate branch
            // and its early return; two or more goes to the per-category sales and tax rows.
            int nJigyoCnt = GetJigyoCnt(taxInfo, nKubun);
            // Each CheckKanben result is stored, per rate, in a field of the partial class. The
            // zero checks just below and the single-category path may turn these fields back to
            // false.
            l_bKanben3 = CheckKanben(taxInfo, S_SIWAKE.TaxRate.Percent3);
            l_bKanben5 = CheckKanben(taxInfo, S_SIWAKE.TaxRate.Percent5);
            l_bKanben8 = CheckKanben(taxInfo, S_SIWAKE.TaxRate.Percent8);
            l_bKanben8_Kei = CheckKanben(taxInfo, S_SIWAKE.TaxRate.Percent8K);
            l_bKanben10 = CheckKanben(taxInfo, S_SIWAKE.TaxRate.Percent10);

            // Both total flags start false on every call, and nothing in this method sets them to
            // true.
            l_bKanbenTotal5_1 = false;
            l_bKanbenTotal5_2 = false;

            /*
             * 付表４と付表５の合計額が0以下の場合は
             * 付表５に軽減対象課税売上はないため軽減対象分は0円
             */
            if (shinkokuDat.Fuhyo5_1After2018.details[1].kin[4] == 0
                && shinkokuDat.Fuhyo5_1After2018.details[2].kin[4] == 0
                && shinkokuDat.Fuhyo5_1After2018.details[3].kin[4] == 0)
            {
                // If Fuhyo5_1 rows 1 to 3 all hold zero in the reduced 8% column (kin[4]), the
                // reduced-rate flag from CheckKanben is overridden to false. The next check does
                // the same for the 10% flag using kin[3].
                l_bKanben8_Kei = false;
            }
            if (shinkokuDat.Fuhyo5_1After2018.details[1].kin[3] == 0
                && shinkokuDat.Fuhyo5_1After2018.details[2].kin[3] == 0
                && shinkokuDat.Fuhyo5_1After2018.details[3].kin[3] == 0)
            {
                // The test is for exactly zero in all three rows. A single nonzero row, even a
                // negative one, keeps the CheckKanben result for the 10% flag.
                l_bKanben10 = false;
            }
            if (shinkokuDat.Fuhyo5_1After2018.details[1].total == 0
                && shinkokuDat.Fuhyo5_1After2018.details[2].total == 0
                && shinkokuDat.Fuhyo5_1After2018.details[3].total == 0)
            {
                l_bKanbenTotal5_1 = false;
            }

            // IsHenkanOoi's result for the Fuhyo5_2 table is kept only when transitional measures
            // apply. Otherwise the field is forced to false right after the call.
            l_bHenkanOoi_Kyu = IsHenkanOoi(taxInfo, shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2);
            if (!taxInfo.IsKeikaSochi)
            {
                l_bHenkanOoi_Kyu = false;
            }

            // Row 4 of Fuhyo5_2 is row 1 plus row 2 minus row 3 in each transitional column,
            // clamped at zero. The columns are handled in this order: 8% (kin[2]), then 5%
            // (kin[1]), then 3% (kin[0]).
            if (taxInfo.IsKeikaSochi)
            {
                //付表５(３の3,２の3)	６ 
                dTaxBase = shinkokuDat.Fuhyo5_2After2018.details[1].kin[2]
                    + shinkokuDat.Fuhyo5_2After2018.details[2].kin[2]
                    - shinkokuDat.Fuhyo5_2After2018.details[3].kin[2];
                // A negative 8% net is stored as zero and raises bKyuzeiRituOoi. For example, 100
                // + 0 − 150 = −50 is stored as 0.
                if (dTaxBase < 0)
                {
                    dTaxBase = 0;
                    bKyuzeiRituOoi = true;
                }
                // Row 4 is written and SetVisible is called for the 8% column whatever the value,
                // including zero, so row 4 columns are shown even when empty.
                shinkokuDat.Fuhyo5_2After2018.details[4].kin[2] = dTaxBase;
                shinkokuDat.Fuhyo5_2After2018.details[4].SetVisible(S_SIWAKE.TaxRate.Percent8);

                // Same netting and clamping for the 5% column (kin[1]), reusing dKeikasochiBase. A
                // clamp here also raises bKyuzeiRituOoi.
                dKeikasochiBase = shinkokuDat.Fuhyo5_2After2018.details[1].kin[1]
                                   + shinkokuDat.Fuhyo5_2After2018.details[2].kin[1]
                                   - shinkokuDat.Fuhyo5_2After2018.details[3].kin[1];
                if (dKeikasochiBase < 0)
                {
                    dKeikasochiBase = 0;
                    bKyuzeiRituOoi = true;
                }
                shinkokuDat.Fuhyo5_2After2018.details[4].kin[1] = dKeikasochiBase;
                shinkokuDat.Fuhyo5_2After2018.details[4].SetVisible(S_SIWAKE.TaxRate.Percent5);

                // And the same for the 3% column (kin[0]), the last transitional column of row 4.
                dKeikasochiBase = shinkokuDat.Fuhyo5_2After2018.details[1].kin[0]
                                    + shinkokuDat.Fuhyo5_2After2018.details[2].kin[0]
                                    - shinkokuDat.Fuhyo5_2After2018.details[3].kin[0];
                if (dKeikasochiBase < 0)
                {
                    dKeikasochiBase = 0;
                    bKyuzeiRituOoi = true;
                }
                shinkokuDat.Fuhyo5_2After2018.details[4].kin[0] = dKeikasochiBase;
                shinkokuDat.Fuhyo5_2After2018.details[4].SetVisible(S_SIWAKE.TaxRate.Percent3);

                // The row 4 total is normally the sum of the three clamped columns.
                dTaxBase = shinkokuDat.Fuhyo5_2After2018.details[4].kin[0]
                        + shinkokuDat.Fuhyo5_2After2018.details[4].kin[1]
                        + shinkokuDat.Fuhyo5_2After2018.details[4].kin[2];
                // When any column was clamped, the column sum would leave out the negative part,
                // so the total is recomputed from the row totals and clamped on its own. Example:
                // the 8% column nets 100 + 0 − 150 and clamps to 0, while the 5% column holds 200,
                // so the column sum is 200. The row totals 300 + 0 − 150 give 150, and 150 is what
                // is stored.
                if (bKyuzeiRituOoi)
                {
                    dTaxBase = shinkokuDat.Fuhyo5_2After2018.details[1].total
                                    + shinkokuDat.Fuhyo5_2After2018.details[2].total
                                    - shinkokuDat.Fuhyo5_2After2018.details[3].total;
                    if (dTaxBase < 0)
                    {
                        dTaxBase = 0;
                    }
                }
                // SetVisibleTotal is called unconditionally, so the row 4 total is made visible
                // even when it is zero.
                shinkokuDat.Fuhyo5_2After2018.details[4].total = dTaxBase;
                shinkokuDat.Fuhyo5_2After2018.details[4].SetVisibleTotal();

                // The transitional row 4 total becomes the old-rate total of Fuhyo5_1 row 4, which
                // the current-rate total below adds in when it is visible.
                shinkokuDat.Fuhyo5_1After2018.details[4].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[4].total;
                shinkokuDat.Fuhyo5_1After2018.details[4].SetVisibleKyuZeiRituTotal();
            }

            // Transitional row totals netting below zero also raise bBunshi_Bunbo, but only under
            // transitional measures, and the totals are not clamped here. For example, 100 + 0 −
            // 150 = −50 sets the flag.
            if (shinkokuDat.Fuhyo5_2After2018.details[1].total + shinkokuDat.Fuhyo5_2After2018.details[2].total
                - shinkokuDat.Fuhyo5_2After2018.details[3].total < 0
                && taxInfo.IsKeikaSochi)
            {
                bBunshi_Bunbo = true;
            }

            // Fuhyo5_1 row 4, 10% column: row 1 plus row 2 minus row 3, clamped at zero. Here a
            // clamp raises bBunshi_Bunbo, not bKyuzeiRituOoi.
            dTaxBase = shinkokuDat.Fuhyo5_1After2018.details[1].kin[3]
                + shinkokuDat.Fuhyo5_1After2018.details[2].kin[3]
                - shinkokuDat.Fuhyo5_1After2018.details[3].kin[3];
            // For example, 200 + 0 − 350 = −150 stores 0 in the 10% column and sets bBunshi_Bunbo.
            if (dTaxBase < 0)
            {
                dTaxBase = 0;
                bBunshi_Bunbo = true;
            }
            // The 10% column of row 4 is written and made visible even when it is zero.
            shinkokuDat.Fuhyo5_1After2018.details[4].kin[3] = dTaxBase;
            shinkokuDat.Fuhyo5_1After2018.details[4].SetVisible(S_SIWAKE.TaxRate.Percent10);

            // Same netting for the reduced 8% column in kin[4]. A negative result is again clamped
            // to zero and raises bBunshi_Bunbo.
            dTaxBase = shinkokuDat.Fuhyo5_1After2018.details[1].kin[4]
                + shinkokuDat.Fuhyo5_1After2018.details[2].kin[4]
                - shinkokuDat.Fuhyo5_1After2018.details[3].kin[4];
            if (dTaxBase < 0)
            {
                dTaxBase = 0;
                bBunshi_Bunbo = true;
            }

            shinkokuDat.Fuhyo5_1After2018.details[4].kin[4] = dTaxBase;
            shinkokuDat.Fuhyo5_1After2018.details[4].SetVisible(S_SIWAKE.TaxRate.Percent8K);

            // The Fuhyo5_1 row 4 total adds only the parts whose visibility flag is set: first the
            // carried old-rate total, then the reduced 8% column, then the 10% column. SetVisible
            // was just called for both current-rate columns, so a hidden old-rate total is the
            // part that can be left out.
            dTaxBase = 0;
            if (shinkokuDat.Fuhyo5_1After2018.details[4].visibleKyuZeiRituTotal)
            {
                dTaxBase = shinkokuDat.Fuhyo5_1After2018.details[4].kyuZeiRituTotal;
            }
            // visible[4] is the flag paired with kin[4] and Percent8K, and visible[3] is paired
            // with kin[3] and Percent10. The same pairing of column index and rate holds
            // throughout the method.
            if (shinkokuDat.Fuhyo5_1After2018.details[4].visible[4])
            {
                dTaxBase = dTaxBase + shinkokuDat.Fuhyo5_1After2018.details[4].kin[4];
            }
            if (shinkokuDat.Fuhyo5_1After2018.details[4].visible[3])
            {
                dTaxBase = dTaxBase + shinkokuDat.Fuhyo5_1After2018.details[4].kin[3];
            }
            // When any netting went negative, the column sum would leave out the negative part, so
            // the total comes from the Fuhyo5_1 row totals instead and is clamped at zero.
            // Example: the 10% column nets 500 + 0 − 700 and clamps to 0, the reduced column holds
            // 300, so the column sum is 300. The row totals 800 + 0 − 700 give 100, and 100 is
            // what is stored.
            if (bBunshi_Bunbo)
            {
                dTaxBase = shinkokuDat.Fuhyo5_1After2018.details[1].total
                                + shinkokuDat.Fuhyo5_1After2018.details[2].total
                                - shinkokuDat.Fuhyo5_1After2018.details[3].total;
                if (dTaxBase < 0)
                {
                    dTaxBase = 0;
                }
            }
            // SetVisibleTotal is unconditional here too, so the Fuhyo5_1 row 4 total is made
            // visible whatever its value.
            shinkokuDat.Fuhyo5_1After2018.details[4].total = dTaxBase;
            shinkokuDat.Fuhyo5_1After2018.details[4].SetVisibleTotal();

            // One business category or none: the deemed-rate path fills row 7 of both tables from
            // row 4 and then returns, without writing rows 12 to 26 and without calling
            // CalcFuhyo5_2.
            if (nJigyoCnt <= 1)
            {

                // 見做割合（小規模事業者の特例）
                int nRat = 0;
                // jigyoKbn counts from 1. Values from 1 up to the table length pick
                // nMinashi[jigyoKbn − 1]; any other value leaves nRat at 0. For example, jigyoKbn
                // 3 reads nMinashi[2], and jigyoKbn 0 gives 0.
                nKubun = taxInfo.jigyoKbn;
                if (nKubun >= 1 && nKubun <= nMinashi.Length)
                {
                    nRat = nMinashi[nKubun - 1];
                }
                // The chosen rate is stored in the field even when it is 0 because the category
                // was out of range.
                l_nMinashiRate = nRat;

                // Transitional row 7 passes each clamped row 4 column (8%, 5%, 3%) and nRat to
                // CalcMinashiRate, stores the results unrounded and calls SetVisible for each.
                // With nRat 0 the helper is still called and its result is still written.
                if (taxInfo.IsKeikaSochi)
                {
                    // 付表５(３-３,２-３) 
                    k = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_2After2018.details[4].kin[2], nRat);
                    shinkokuDat.Fuhyo5_2After2018.details[7].kin[2] = k;
                    shinkokuDat.Fuhyo5_2After2018.details[7].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    // dKeikasochiBase carries the 5% result here and the 3% result next, with no
                    // SetRound applied to either, unlike the reduced 8% column of Fuhyo5_1 below.
                    dKeikasochiBase = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_2After2018.details[4].kin[1], nRat);
                    shinkokuDat.Fuhyo5_2After2018.details[7].kin[1] = dKeikasochiBase;
                    shinkokuDat.Fuhyo5_2After2018.details[7].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    dKeikasochiBase = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_2After2018.details[4].kin[0], nRat);
                    shinkokuDat.Fuhyo5_2After2018.details[7].kin[0] = dKeikasochiBase;
                    shinkokuDat.Fuhyo5_2After2018.details[7].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                // On this path every kanben field is forced to false, overriding CheckKanben and
                // the zero checks above. The same fields are cleared once more just before the
                // return, so they are false when the method ends.
                l_bKanben3 = false;
                l_bKanben5 = false;
                l_bKanben8 = false;
                l_bKanben8_Kei = false;
                l_bKanben10 = false;
                l_bKanbenTotal5_1 = false;
                l_bKanbenTotal5_2 = false;

                if (taxInfo.IsKeikaSochi)
                {

                    // The transitional row 7 total is computed only if at least one of its three
                    // columns is visible. Otherwise neither the total nor its visibility is
                    // written here.
                    if (shinkokuDat.Fuhyo5_2After2018.details[7].visible[0]
                        || shinkokuDat.Fuhyo5_2After2018.details[7].visible[1]
                        || shinkokuDat.Fuhyo5_2After2018.details[7].visible[2])
                    {
                        // CalTotal5 is given the Fuhyo5_2 table type and row 7, and its result
                        // becomes the total, which is then made visible.
                        shinkokuDat.Fuhyo5_2After2018.details[7].total = CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, 7);
                        shinkokuDat.Fuhyo5_2After2018.details[7].SetVisibleTotal();

                        // If a row 4 column was clamped, the total becomes the deemed rate applied
                        // to the clamped row 4 total instead. This mirrors the rule used for row 4
                        // itself.
                        if (bKyuzeiRituOoi)
                        {
                            dKeikasochiBase = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_2After2018.details[4].total, nRat);
                            shinkokuDat.Fuhyo5_2After2018.details[7].total = dKeikasochiBase;
                        }
                    }

                    // The transitional row 7 total and its visibility flag become Fuhyo5_1 row 7's
                    // old-rate total. The flag is copied as is, so it may be false, and the sum
                    // below then leaves the total out.
                    shinkokuDat.Fuhyo5_1After2018.details[7].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[7].total;
                    shinkokuDat.Fuhyo5_1After2018.details[7].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[7].visibleTotal;
                }

                // Current-rate row 7, 10% column: CalcMinashiRate of row 4's 10% column, stored as
                // returned.
                dKeikasochiBase = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_1After2018.details[4].kin[3], nRat);
                shinkokuDat.Fuhyo5_1After2018.details[7].kin[3] = dKeikasochiBase;
                shinkokuDat.Fuhyo5_1After2018.details[7].SetVisible(S_SIWAKE.TaxRate.Percent10);

                // The reduced 8% column goes through SetRound after the deemed-rate helper, which
                // the 10% column above does not.
                dKeikasochiBase = MinashiRateHelper.CalcMinashiRate(shinkokuDat.Fuhyo5_1After2018.details[4].kin[4], nRat);
                dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                shinkokuDat.Fuhyo5_1After2018.details[7].kin[4] = dKeikasochiBase;
                shinkokuDat.Fuhyo5_1After2018.details[7].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                // The Fuhyo5_1 row 7 total sums the visible parts in the same order as row 4: the
                // old-rate total, then reduced 8%, then 10%.
                dKeikasochiBase = 0;
                if (shinkokuDat.Fuhyo5_1After2018.details[7].visibleKyuZeiRituTotal)
                {
                    dKeikasochiBase = shinkokuDat.Fuhyo5_1After2018.details[7].kyuZeiRituTotal;
                }
                if (shinkokuDat.Fuhyo5_1After2018.details[7].visible[4])
                {
                    dKeikasochiBase = dKeikasochiBase + shinkokuDat.Fuhyo5_1After2018.details[7].kin[4];
                }
                if (shinkokuDat.Fuhyo5_1After2018.details[7].visible[3])
                {
                    dKeikasochiBase = dKeikasochiBase + shinkokuDat.Fuhyo5_1After2018.details[7].kin[3];
                }
                shinkokuDat.Fuhyo5_1After2018.details[7].total = dKeikasochiBase;
                shinkokuDat.Fuhyo5_1After2018.details[7].SetVisibleTotal();

                // If any current-rate or transitional netting went negative, the total is the
                // deemed rate applied to the already clamped Fuhyo5_1 row 4 total, replacing the
                // sum of the row 7 parts.
                if (bBunshi_Bunbo)
                {
                    // 付表(３-３,２-３)を非転記にすると付表(３)の適用税率列に合計の表記があり非転記となったために見なし仕入れ額の合計が①課税売上額から全部控除のマイナスになった場合は、付表(３)の合計額から計算する。
                    dKeikasochiBase = shinkokuDat.Fuhyo5_1After2018.details[4].total;
                    // The deemed-rate helper gets the combined row 4 total, so any rounding
                    // happens once on the total rather than once per column.
                    dKeikasochiBase = MinashiRateHelper.CalcMinashiRate(dKeikasochiBase, nRat);
                    shinkokuDat.Fuhyo5_1After2018.details[7].total = dKeikasochiBase;
                }

                // The kanben fields are cleared a second time so that all of them are false at the
                // return.
                l_bKanben3 = false;
                l_bKanben5 = false;
                l_bKanben8 = false;
                l_bKanben8_Kei = false;
                l_bKanben10 = false;
                l_bKanbenTotal5_1 = false;
                l_bKanbenTotal5_2 = false;

                // Returns here, so CalcFuhyo5_2 runs only when there are two or more categories.
                // Rows 12 to 26 keep whatever ClearDetailValues left.
                return;
            }

            // Two or more categories: rows 12 to 17 receive the net tax-exclusive sales of
            // categories one to six, and rows 21 to 26 their net tax. This branch handles
            // IsUriageTumiage false and converts each gross (Nuki + Zei + Komi) as a whole. The
            // else branch treats the tax-inclusive, tax-exclusive and tax amounts separately.
            if (taxInfo.IsUriageTumiage == false)
            {
                // The visibility check runs before the amount is computed. A true result from
                // IsMotoAtaiZeroForNotTumiage makes the cell visible after it is written, while
                // false leaves its visibility untouched; the value is written either way.
                bool bZero = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent10);
                // １
                if (taxInfo.UseUrgTokurei)
                {
                    // With the special sales calculation, category one's net is CalcKani's
                    // tax-exclusive sales minus its tax-exclusive returns, with no extra SetRound.
                    // Jigyo[0] to Jigyo[5] correspond to categories one to six.
                    dTaxBase = tokureiOut.Jigyo[0].Uriage.Hyoujun10.Zeinuki;
                    k = tokureiOut.Jigyo[0].UriageHenkan.Hyoujun10.Zeinuki;
                    dTaxBase -= k;
                }
                else
                {
                    // Otherwise the gross for category one at 10% is the sum of its three amounts
                    // less mItakuTesu1_10, converted by × 100 / 110. Returns get the same
                    // conversion with nothing deducted. Each side goes through SetRound before the
                    // subtraction, and the difference goes through it again. Example: gross 1100
                    // gives 1000, returns 110 give 100, net 900.
                    dTaxBase = taxInfo.mKzUrg1_Nuki10 + taxInfo.mKzUrg1_Zei10 + taxInfo.mKzUrg1_Komi10;
                    dTaxBase -= taxInfo.mItakuTesu1_10;
                    // 100m / 110m here and 100 / 110 in the later blocks give the same decimal
                    // quotient, because the integer literals are converted to decimal.
                    dTaxBase = dTaxBase * 100m / 110m;
                    k = taxInfo.mKzUrgHen1_Nuki10 + taxInfo.mKzUrgHen1_Zei10 + taxInfo.mKzUrgHen1_Komi10;
                    k = k * 100 / 110;
                    // Rounding the sales and returns separately before subtracting means each side
                    // is rounded on its own. Rounding only the final difference could give a
                    // different result.
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    k = SetRound(k, 2, 0);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                // Row 12 is category one, and the rows for categories one to six run from 12 to
                // 17. Nothing here clamps the value, so returns larger than sales leave a negative
                // amount in the cell.
                shinkokuDat.Fuhyo5_1After2018.details[12].kin[3] = dTaxBase;
                // If the visibility check was false, the amount is still stored in kin[3] but the
                // cell is not marked visible.
                if (bZero == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[12].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% for category one follows the same pattern with the 8K amounts and ×
                // 100 / 108, written to row 12 kin[4].
                bool bKZero8K = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent8K);
                // 軽減
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[0].Uriage.Keigen8.Zeinuki;
                    k = tokureiOut.Jigyo[0].UriageHenkan.Keigen8.Zeinuki;
                    dTaxBase -= k;
                }
                else
                {
                    dTaxBase = taxInfo.mKzUrg1_Nuki8K + taxInfo.mKzUrg1_Zei8K + taxInfo.mKzUrg1_Komi8K;
                    dTaxBase -= taxInfo.mItakuTesu1_8K;
                    // Example: gross 2160 with commission 0 gives 2000, returns 108 give 100, and
                    // the net is 1900.
                    dTaxBase = dTaxBase * 100 / 108;
                    k = taxInfo.mKzUrgHen1_Nuki8K + taxInfo.mKzUrgHen1_Zei8K + taxInfo.mKzUrgHen1_Komi8K;
                    k = k * 100 / 108;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    k = SetRound(k, 2, 0);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                shinkokuDat.Fuhyo5_1After2018.details[12].kin[4] = dTaxBase;
                if (bKZero8K == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[12].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Category one's transitional columns go to Fuhyo5_2 row 12 only under
                // transitional measures. They always come from taxInfo, even when the special
                // sales calculation is on.
                if (taxInfo.IsKeikaSochi)
                {
                    // 6.3% column: the 8% gross less mItakuTesu1_8 and the 8% returns are both
                    // converted by × 100 / 108, the same divisor as the reduced rate. Each is
                    // rounded, they are subtracted, and the difference is rounded again before it
                    // goes into kin[2].
                    bool bZero8 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg1_Nuki8 + taxInfo.mKzUrg1_Zei8 + taxInfo.mKzUrg1_Komi8;
                    k -= taxInfo.mItakuTesu1_8;
                    k = k * 100 / 108;
                    dKeikasochiBase = taxInfo.mKzUrgHen1_Nuki8 + taxInfo.mKzUrgHen1_Zei8 + taxInfo.mKzUrgHen1_Komi8;
                    dKeikasochiBase = dKeikasochiBase * 100 / 108;
                    // Example: gross 1080 gives 1000, returns 216 give 200, and 800 is stored in
                    // kin[2].
                    k = SetRound(k, 2, 0);
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    k -= dKeikasochiBase;
                    k = SetRound(k, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[12].kin[2] = k;
                    if (bZero8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[12].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    // The 4% column uses the 5% amounts and × 100 / 105 and is stored in kin[1].
                    // Here dKeikasochiBase holds the sales and dTaxBase the returns, the reverse
                    // of the 6.3% block.
                    bool bZero5 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg1_Nuki5 + taxInfo.mKzUrg1_Zei5 + taxInfo.mKzUrg1_Komi5;
                    dKeikasochiBase -= taxInfo.mItakuTesu1_5;
                    // Example: gross 2100 less commission 0 gives 2000; returns of 105 give 100,
                    // so the net is 1900.
                    dKeikasochiBase = dKeikasochiBase * 100 / 105;
                    dTaxBase = taxInfo.mKzUrgHen1_Nuki5 + taxInfo.mKzUrgHen1_Zei5 + taxInfo.mKzUrgHen1_Komi5;
                    dTaxBase = dTaxBase * 100 / 105;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dKeikasochiBase -= dTaxBase;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[12].kin[1] = dKeikasochiBase;
                    if (bZero5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[12].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    // The 3% column uses the 3% amounts and × 100 / 103 and is stored in kin[0],
                    // with dTaxBase2 for the returns.
                    bool bZero3 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg1_Nuki3 + taxInfo.mKzUrg1_Zei3 + taxInfo.mKzUrg1_Komi3;
                    dTaxBase -= taxInfo.mItakuTesu1_3;
                    dTaxBase = dTaxBase * 100 / 103;
                    // Example: gross 1030 gives 1000, returns 103 give 100, and the net is 900.
                    dTaxBase2 = taxInfo.mKzUrgHen1_Nuki3 + taxInfo.mKzUrgHen1_Zei3 + taxInfo.mKzUrgHen1_Komi3;
                    dTaxBase2 = dTaxBase2 * 100 / 103;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase -= dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[12].kin[0] = dTaxBase;
                    if (bZero3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[12].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }

                // Category two repeats category one's steps (10%, reduced 8%, then the
                // transitional columns when they apply) into row 13. It takes Jigyo[1] of the
                // special calculation or the fields numbered 2 of taxInfo.
                bool bKZero10 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent10);
                // ２
                if (taxInfo.UseUrgTokurei)
                {
                    // Special-calculation values for category two come from Jigyo[1],
                    // tax-exclusive sales minus tax-exclusive returns, with no rounding step.
                    dTaxBase = tokureiOut.Jigyo[1].Uriage.Hyoujun10.Zeinuki;
                    k = tokureiOut.Jigyo[1].UriageHenkan.Hyoujun10.Zeinuki;
                    dTaxBase -= k;
                }
                else
                {
                    // The commission mItakuTesu2_10 is deducted from the sales side only; returns
                    // are converted without any deduction.
                    dTaxBase = taxInfo.mKzUrg2_Nuki10 + taxInfo.mKzUrg2_Zei10 + taxInfo.mKzUrg2_Komi10;
                    dTaxBase -= taxInfo.mItakuTesu2_10;
                    dTaxBase = dTaxBase * 100 / 110;
                    k = taxInfo.mKzUrgHen2_Nuki10 + taxInfo.mKzUrgHen2_Zei10 + taxInfo.mKzUrgHen2_Komi10;
                    k = k * 100 / 110;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    k = SetRound(k, 2, 0);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                // Row 13 holds category two's net 10% sales, unclamped, and is made visible only
                // when the check above returned true.
                shinkokuDat.Fuhyo5_1After2018.details[13].kin[3] = dTaxBase;
                if (bKZero10 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[13].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Reduced 8% for category two: × 100 / 108 on gross less mItakuTesu2_8K and on
                // returns, written to row 13 kin[4].
                bool bKZero8K2 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent8K);
                // 軽減
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[1].Uriage.Keigen8.Zeinuki;
                    k = tokureiOut.Jigyo[1].UriageHenkan.Keigen8.Zeinuki;
                    dTaxBase -= k;
                }
                else
                {
                    dTaxBase = taxInfo.mKzUrg2_Nuki8K + taxInfo.mKzUrg2_Zei8K + taxInfo.mKzUrg2_Komi8K;
                    dTaxBase -= taxInfo.mItakuTesu2_8K;
                    dTaxBase = dTaxBase * 100 / 108;
                    k = taxInfo.mKzUrgHen2_Nuki8K + taxInfo.mKzUrgHen2_Zei8K + taxInfo.mKzUrgHen2_Komi8K;
                    k = k * 100 / 108;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    k = SetRound(k, 2, 0);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                shinkokuDat.Fuhyo5_1After2018.details[13].kin[4] = dTaxBase;
                if (bKZero8K2 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[13].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional columns for category two, written to Fuhyo5_2 row 13 in the order
                // 6.3%, 4%, 3%.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bZero8 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg2_Nuki8 + taxInfo.mKzUrg2_Zei8 + taxInfo.mKzUrg2_Komi8;
                    k -= taxInfo.mItakuTesu2_8;
                    k = k * 100 / 108;
                    dKeikasochiBase = taxInfo.mKzUrgHen2_Nuki8 + taxInfo.mKzUrgHen2_Zei8 + taxInfo.mKzUrgHen2_Komi8;
                    // Both sides of the 6.3% column use the divisor 108 and are rounded separately
                    // before the subtraction.
                    dKeikasochiBase = dKeikasochiBase * 100 / 108;
                    k = SetRound(k, 2, 0);
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    k -= dKeikasochiBase;
                    k = SetRound(k, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[13].kin[2] = k;
                    if (bZero8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[13].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    // 4% column for category two: mItakuTesu2_5 is deducted from sales only, and
                    // the result goes to row 13 kin[1].
                    bool bZero5 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg2_Nuki5 + taxInfo.mKzUrg2_Zei5 + taxInfo.mKzUrg2_Komi5;
                    dKeikasochiBase -= taxInfo.mItakuTesu2_5;
                    dKeikasochiBase = dKeikasochiBase * 100 / 105;
                    dTaxBase = taxInfo.mKzUrgHen2_Nuki5 + taxInfo.mKzUrgHen2_Zei5 + taxInfo.mKzUrgHen2_Komi5;
                    dTaxBase = dTaxBase * 100 / 105;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dKeikasochiBase -= dTaxBase;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[13].kin[1] = dKeikasochiBase;
                    if (bZero5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[13].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    // 3% column for category two, into row 13 kin[0], with the returns converted
                    // through dTaxBase2.
                    bool bZero3 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg2_Nuki3 + taxInfo.mKzUrg2_Zei3 + taxInfo.mKzUrg2_Komi3;
                    dTaxBase -= taxInfo.mItakuTesu2_3;
                    dTaxBase = dTaxBase * 100 / 103;
                    dTaxBase2 = taxInfo.mKzUrgHen2_Nuki3 + taxInfo.mKzUrgHen2_Zei3 + taxInfo.mKzUrgHen2_Komi3;
                    dTaxBase2 = dTaxBase2 * 100 / 103;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase -= dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[13].kin[0] = dTaxBase;
                    if (bZero3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[13].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category three goes to row 14, from Jigyo[2] of the special calculation or the
                // fields numbered 3 of taxInfo.
                bool bKZero10_3 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent10);
                // ３
                if (taxInfo.UseUrgTokurei)
                {
                    // Jigyo[2] supplies category three's special-calculation figures for the 10%
                    // column.
                    dTaxBase = tokureiOut.Jigyo[2].Uriage.Hyoujun10.Zeinuki;
                    k = tokureiOut.Jigyo[2].UriageHenkan.Hyoujun10.Zeinuki;
                    dTaxBase -= k;
                }
                else
                {
                    // Example: sales amounts totalling 3300 with commission 0 give 3000; returns
                    // of 330 give 300; the net stored in row 14 is 2700.
                    dTaxBase = taxInfo.mKzUrg3_Nuki10 + taxInfo.mKzUrg3_Zei10 + taxInfo.mKzUrg3_Komi10;
                    dTaxBase -= taxInfo.mItakuTesu3_10;
                    dTaxBase = dTaxBase * 100 / 110;
                    k = taxInfo.mKzUrgHen3_Nuki10 + taxInfo.mKzUrgHen3_Zei10 + taxInfo.mKzUrgHen3_Komi10;
                    k = k * 100 / 110;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    k = SetRound(k, 2, 0);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                // Category three's 10% net goes into row 14 kin[3], unclamped.
                shinkokuDat.Fuhyo5_1After2018.details[14].kin[3] = dTaxBase;
                if (bKZero10_3 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[14].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                //軽減
                bool bKZero8K3 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent8K);
                // Reduced 8% for category three. Its visibility check runs just before this
                // branch, as in the other categories.
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[2].Uriage.Keigen8.Zeinuki;
                    k = tokureiOut.Jigyo[2].UriageHenkan.Keigen8.Zeinuki;
                    dTaxBase -= k;
                }
                else
                {
                    // mItakuTesu3_8K is taken off the sales side before the × 100 / 108
                    // conversion.
                    dTaxBase = taxInfo.mKzUrg3_Nuki8K + taxInfo.mKzUrg3_Zei8K + taxInfo.mKzUrg3_Komi8K;
                    dTaxBase -= taxInfo.mItakuTesu3_8K;
                    dTaxBase = dTaxBase * 100 / 108;
                    k = taxInfo.mKzUrgHen3_Nuki8K + taxInfo.mKzUrgHen3_Zei8K + taxInfo.mKzUrgHen3_Komi8K;
                    k = k * 100 / 108;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    k = SetRound(k, 2, 0);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                shinkokuDat.Fuhyo5_1After2018.details[14].kin[4] = dTaxBase;
                if (bKZero8K3 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[14].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional columns for category three go into Fuhyo5_2 row 14, only under
                // transitional measures.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bZero8 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg3_Nuki8 + taxInfo.mKzUrg3_Zei8 + taxInfo.mKzUrg3_Komi8;
                    k -= taxInfo.mItakuTesu3_8;
                    k = k * 100 / 108;
                    dKeikasochiBase = taxInfo.mKzUrgHen3_Nuki8 + taxInfo.mKzUrgHen3_Zei8 + taxInfo.mKzUrgHen3_Komi8;
                    dKeikasochiBase = dKeikasochiBase * 100 / 108;
                    k = SetRound(k, 2, 0);
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    k -= dKeikasochiBase;
                    k = SetRound(k, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[14].kin[2] = k;
                    if (bZero8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[14].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    // 4% column for category three, into row 14 kin[1].
                    bool bZero5 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg3_Nuki5 + taxInfo.mKzUrg3_Zei5 + taxInfo.mKzUrg3_Komi5;
                    dKeikasochiBase -= taxInfo.mItakuTesu3_5;
                    dKeikasochiBase = dKeikasochiBase * 100 / 105;
                    dTaxBase = taxInfo.mKzUrgHen3_Nuki5 + taxInfo.mKzUrgHen3_Zei5 + taxInfo.mKzUrgHen3_Komi5;
                    dTaxBase = dTaxBase * 100 / 105;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dKeikasochiBase -= dTaxBase;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[14].kin[1] = dKeikasochiBase;
                    if (bZero5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[14].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    // 3% column for category three, into row 14 kin[0].
                    bool bZero3 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg3_Nuki3 + taxInfo.mKzUrg3_Zei3 + taxInfo.mKzUrg3_Komi3;
                    dTaxBase -= taxInfo.mItakuTesu3_3;
                    dTaxBase = dTaxBase * 100 / 103;
                    dTaxBase2 = taxInfo.mKzUrgHen3_Nuki3 + taxInfo.mKzUrgHen3_Zei3 + taxInfo.mKzUrgHen3_Komi3;
                    dTaxBase2 = dTaxBase2 * 100 / 103;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase -= dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[14].kin[0] = dTaxBase;
                    if (bZero3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[14].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category four goes to row 15, from Jigyo[3] or the fields numbered 4 of taxInfo.
                bool bKZero10_4 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent10);
                // ４
                if (taxInfo.UseUrgTokurei)
                {
                    // Jigyo[3] supplies category four's special-calculation figures.
                    dTaxBase = tokureiOut.Jigyo[3].Uriage.Hyoujun10.Zeinuki;
                    k = tokureiOut.Jigyo[3].UriageHenkan.Hyoujun10.Zeinuki;
                    dTaxBase -= k;
                }
                else
                {
                    // Same conversion as the earlier categories: gross less mItakuTesu4_10, × 100
                    // / 110, rounded, minus the rounded returns.
                    dTaxBase = taxInfo.mKzUrg4_Nuki10 + taxInfo.mKzUrg4_Zei10 + taxInfo.mKzUrg4_Komi10;
                    dTaxBase -= taxInfo.mItakuTesu4_10;
                    dTaxBase = dTaxBase * 100 / 110;
                    k = taxInfo.mKzUrgHen4_Nuki10 + taxInfo.mKzUrgHen4_Zei10 + taxInfo.mKzUrgHen4_Komi10;
                    k = k * 100 / 110;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    k = SetRound(k, 2, 0);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                // Category four's 10% net goes into row 15 kin[3].
                shinkokuDat.Fuhyo5_1After2018.details[15].kin[3] = dTaxBase;
                if (bKZero10_4 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Reduced 8% for category four, into row 15 kin[4].
                bool bKZero8K4 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent8K);
                //軽減
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[3].Uriage.Keigen8.Zeinuki;
                    k = tokureiOut.Jigyo[3].UriageHenkan.Keigen8.Zeinuki;
                    dTaxBase -= k;
                }
                else
                {
                    dTaxBase = taxInfo.mKzUrg4_Nuki8K + taxInfo.mKzUrg4_Zei8K + taxInfo.mKzUrg4_Komi8K;
                    dTaxBase -= taxInfo.mItakuTesu4_8K;
                    dTaxBase = dTaxBase * 100 / 108;
                    k = taxInfo.mKzUrgHen4_Nuki8K + taxInfo.mKzUrgHen4_Zei8K + taxInfo.mKzUrgHen4_Komi8K;
                    k = k * 100 / 108;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    k = SetRound(k, 2, 0);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                shinkokuDat.Fuhyo5_1After2018.details[15].kin[4] = dTaxBase;
                if (bKZero8K4 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional columns for category four go into Fuhyo5_2 row 15, in the same
                // order and with the same divisors 108, 105 and 103.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bZero8 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg4_Nuki8 + taxInfo.mKzUrg4_Zei8 + taxInfo.mKzUrg4_Komi8;
                    k -= taxInfo.mItakuTesu4_8;
                    k = k * 100 / 108;
                    dKeikasochiBase = taxInfo.mKzUrgHen4_Nuki8 + taxInfo.mKzUrgHen4_Zei8 + taxInfo.mKzUrgHen4_Komi8;
                    dKeikasochiBase = dKeikasochiBase * 100 / 108;
                    k = SetRound(k, 2, 0);
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    k -= dKeikasochiBase;
                    k = SetRound(k, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[15].kin[2] = k;
                    if (bZero8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bZero5 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg4_Nuki5 + taxInfo.mKzUrg4_Zei5 + taxInfo.mKzUrg4_Komi5;
                    dKeikasochiBase -= taxInfo.mItakuTesu4_5;
                    dKeikasochiBase = dKeikasochiBase * 100 / 105;
                    dTaxBase = taxInfo.mKzUrgHen4_Nuki5 + taxInfo.mKzUrgHen4_Zei5 + taxInfo.mKzUrgHen4_Komi5;
                    dTaxBase = dTaxBase * 100 / 105;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dKeikasochiBase -= dTaxBase;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[15].kin[1] = dKeikasochiBase;
                    if (bZero5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bZero3 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg4_Nuki3 + taxInfo.mKzUrg4_Zei3 + taxInfo.mKzUrg4_Komi3;
                    dTaxBase -= taxInfo.mItakuTesu4_3;
                    dTaxBase = dTaxBase * 100 / 103;
                    dTaxBase2 = taxInfo.mKzUrgHen4_Nuki3 + taxInfo.mKzUrgHen4_Zei3 + taxInfo.mKzUrgHen4_Komi3;
                    dTaxBase2 = dTaxBase2 * 100 / 103;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase -= dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[15].kin[0] = dTaxBase;
                    if (bZero3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }

                // Category five goes to row 16, from Jigyo[4] or the fields numbered 5 of taxInfo.
                bool bKZero10_5 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent10);
                // ５
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[4].Uriage.Hyoujun10.Zeinuki;
                    k = tokureiOut.Jigyo[4].UriageHenkan.Hyoujun10.Zeinuki;
                    dTaxBase -= k;
                }
                else
                {
                    // Gross less mItakuTesu5_10, converted and rounded, minus the rounded returns,
                    // then rounded once more.
                    dTaxBase = taxInfo.mKzUrg5_Nuki10 + taxInfo.mKzUrg5_Zei10 + taxInfo.mKzUrg5_Komi10;
                    dTaxBase -= taxInfo.mItakuTesu5_10;
                    dTaxBase = dTaxBase * 100 / 110;
                    k = taxInfo.mKzUrgHen5_Nuki10 + taxInfo.mKzUrgHen5_Zei10 + taxInfo.mKzUrgHen5_Komi10;
                    k = k * 100 / 110;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    k = SetRound(k, 2, 0);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                // Category five's 10% net goes into row 16 kin[3].
                shinkokuDat.Fuhyo5_1After2018.details[16].kin[3] = dTaxBase;
                if (bKZero10_5 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[16].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                bool bKZero8K5 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent8K);
                //軽減
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[4].Uriage.Keigen8.Zeinuki;
                    k = tokureiOut.Jigyo[4].UriageHenkan.Keigen8.Zeinuki;
                    dTaxBase -= k;
                }
                else
                {
                    dTaxBase = taxInfo.mKzUrg5_Nuki8K + taxInfo.mKzUrg5_Zei8K + taxInfo.mKzUrg5_Komi8K;
                    dTaxBase -= taxInfo.mItakuTesu5_8K;
                    dTaxBase = dTaxBase * 100 / 108;
                    k = taxInfo.mKzUrgHen5_Nuki8K + taxInfo.mKzUrgHen5_Zei8K + taxInfo.mKzUrgHen5_Komi8K;
                    k = k * 100 / 108;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    k = SetRound(k, 2, 0);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                shinkokuDat.Fuhyo5_1After2018.details[16].kin[4] = dTaxBase;
                if (bKZero8K5 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[16].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional columns for category five go into Fuhyo5_2 row 16.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bZero8 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg5_Nuki8 + taxInfo.mKzUrg5_Zei8 + taxInfo.mKzUrg5_Komi8;
                    k -= taxInfo.mItakuTesu5_8;
                    k = k * 100 / 108;
                    dKeikasochiBase = taxInfo.mKzUrgHen5_Nuki8 + taxInfo.mKzUrgHen5_Zei8 + taxInfo.mKzUrgHen5_Komi8;
                    dKeikasochiBase = dKeikasochiBase * 100 / 108;
                    k = SetRound(k, 2, 0);
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    k -= dKeikasochiBase;
                    k = SetRound(k, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[16].kin[2] = k;
                    if (bZero8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[16].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bZero5 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg5_Nuki5 + taxInfo.mKzUrg5_Zei5 + taxInfo.mKzUrg5_Komi5;
                    dKeikasochiBase -= taxInfo.mItakuTesu5_5;
                    dKeikasochiBase = dKeikasochiBase * 100 / 105;
                    dTaxBase = taxInfo.mKzUrgHen5_Nuki5 + taxInfo.mKzUrgHen5_Zei5 + taxInfo.mKzUrgHen5_Komi5;
                    dTaxBase = dTaxBase * 100 / 105;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dKeikasochiBase -= dTaxBase;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[16].kin[1] = dKeikasochiBase;
                    if (bZero5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[16].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bZero3 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg5_Nuki3 + taxInfo.mKzUrg5_Zei3 + taxInfo.mKzUrg5_Komi3;
                    dTaxBase -= taxInfo.mItakuTesu5_3;
                    dTaxBase = dTaxBase * 100 / 103;
                    dTaxBase2 = taxInfo.mKzUrgHen5_Nuki3 + taxInfo.mKzUrgHen5_Zei3 + taxInfo.mKzUrgHen5_Komi3;
                    dTaxBase2 = dTaxBase2 * 100 / 103;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase -= dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[16].kin[0] = dTaxBase;
                    if (bZero3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[16].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }


                // Category six goes to row 17, the last sales row, from Jigyo[5] or the fields
                // numbered 6 of taxInfo.
                bool bKZero10_6 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent10);
                // ６
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[5].Uriage.Hyoujun10.Zeinuki;
                    k = tokureiOut.Jigyo[5].UriageHenkan.Hyoujun10.Zeinuki;
                    dTaxBase -= k;
                }
                else
                {
                    // Gross less mItakuTesu6_10 is converted by × 100 / 110 and rounded, and the
                    // rounded returns are subtracted.
                    dTaxBase = taxInfo.mKzUrg6_Nuki10 + taxInfo.mKzUrg6_Zei10 + taxInfo.mKzUrg6_Komi10;
                    dTaxBase -= taxInfo.mItakuTesu6_10;
                    dTaxBase = dTaxBase * 100 / 110;
                    k = taxInfo.mKzUrgHen6_Nuki10 + taxInfo.mKzUrgHen6_Zei10 + taxInfo.mKzUrgHen6_Komi10;
                    k = k * 100 / 110;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    k = SetRound(k, 2, 0);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                // Category six's 10% net goes into row 17 kin[3].
                shinkokuDat.Fuhyo5_1After2018.details[17].kin[3] = dTaxBase;
                if (bKZero10_6 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% for category six, into row 17 kin[4].
                bool bKZero8K6 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent8K);
                //軽減
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[5].Uriage.Keigen8.Zeinuki;
                    k = tokureiOut.Jigyo[5].UriageHenkan.Keigen8.Zeinuki;
                    dTaxBase -= k;
                }
                else
                {
                    dTaxBase = taxInfo.mKzUrg6_Nuki8K + taxInfo.mKzUrg6_Zei8K + taxInfo.mKzUrg6_Komi8K;
                    dTaxBase -= taxInfo.mItakuTesu6_8K;
                    dTaxBase = dTaxBase * 100 / 108;
                    k = taxInfo.mKzUrgHen6_Nuki8K + taxInfo.mKzUrgHen6_Zei8K + taxInfo.mKzUrgHen6_Komi8K;
                    k = k * 100 / 108;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    k = SetRound(k, 2, 0);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }

                // Category six's reduced 8% net goes into row 17 kin[4], unclamped.
                shinkokuDat.Fuhyo5_1After2018.details[17].kin[4] = dTaxBase;
                if (bKZero8K6 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional columns for category six go into Fuhyo5_2 row 17, which completes
                // the sales rows of this branch.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bZero8 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg6_Nuki8 + taxInfo.mKzUrg6_Zei8 + taxInfo.mKzUrg6_Komi8;
                    k -= taxInfo.mItakuTesu6_8;
                    k = k * 100 / 108;
                    dKeikasochiBase = taxInfo.mKzUrgHen6_Nuki8 + taxInfo.mKzUrgHen6_Zei8 + taxInfo.mKzUrgHen6_Komi8;
                    dKeikasochiBase = dKeikasochiBase * 100 / 108;
                    k = SetRound(k, 2, 0);
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    k -= dKeikasochiBase;
                    k = SetRound(k, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[17].kin[2] = k;
                    if (bZero8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bZero5 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg6_Nuki5 + taxInfo.mKzUrg6_Zei5 + taxInfo.mKzUrg6_Komi5;
                    dKeikasochiBase -= taxInfo.mItakuTesu6_5;
                    dKeikasochiBase = dKeikasochiBase * 100 / 105;
                    dTaxBase = taxInfo.mKzUrgHen6_Nuki5 + taxInfo.mKzUrgHen6_Zei5 + taxInfo.mKzUrgHen6_Komi5;
                    dTaxBase = dTaxBase * 100 / 105;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dKeikasochiBase -= dTaxBase;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[17].kin[1] = dKeikasochiBase;
                    if (bZero5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bZero3 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg6_Nuki3 + taxInfo.mKzUrg6_Zei3 + taxInfo.mKzUrg6_Komi3;
                    dTaxBase -= taxInfo.mItakuTesu6_3;
                    dTaxBase = dTaxBase * 100 / 103;
                    dTaxBase2 = taxInfo.mKzUrgHen6_Nuki3 + taxInfo.mKzUrgHen6_Zei3 + taxInfo.mKzUrgHen6_Komi3;
                    dTaxBase2 = dTaxBase2 * 100 / 103;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase -= dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[17].kin[0] = dTaxBase;
                    if (bZero3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }
                }

                // A second pass over categories one to six writes tax amounts into rows 21 to 26.
                // It recomputes the same visibility checks, and on the special path it takes the
                // Zei values of CalcKani's output instead of Zeinuki.
                bool bOo = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent10);
                // １
                if (taxInfo.UseUrgTokurei)
                {
                    // With the special calculation, category one's tax is the tax on sales minus
                    // the tax on returns from Jigyo[0], with no rounding step.
                    dTaxBase = tokureiOut.Jigyo[0].Uriage.Hyoujun10.Zei;
                    k = tokureiOut.Jigyo[0].UriageHenkan.Hyoujun10.Zei;
                    dTaxBase -= k;
                }
                else
                {
                    // Without it, the same gross less commission is used as in row 12. The gross
                    // and the returns are each passed to ZeiCalc with 78 and 1100, which is the
                    // same ratio as 7.8 / 110.
                    dTaxBase = taxInfo.mKzUrg1_Nuki10 + taxInfo.mKzUrg1_Zei10 + taxInfo.mKzUrg1_Komi10;
                    dTaxBase -= taxInfo.mItakuTesu1_10;
                    // ZeiCalc is applied to each side separately before the subtraction, so each
                    // side gets its own result from ZeiCalc.
                    dTaxBase = ZeiCalc(dTaxBase, 78, 1100);
                    k = taxInfo.mKzUrgHen1_Nuki10 + taxInfo.mKzUrgHen1_Zei10 + taxInfo.mKzUrgHen1_Komi10;
                    k = ZeiCalc(k, 78, 1100);
                    dTaxBase -= k;
                    // Only the difference of the two ZeiCalc results goes through SetRound here.
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                // Row 21 is category one's tax, kin[3] for 10% and kin[4] for reduced 8%, and rows
                // 22 to 26 follow for categories two to six.
                shinkokuDat.Fuhyo5_1After2018.details[21].kin[3] = dTaxBase;
                if (bOo == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[21].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% tax for category one uses ZeiCalc with 624 and 10800, the same ratio
                // as 6.24 / 108.
                bool bOo8K = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent8K);
                // 軽減
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[0].Uriage.Keigen8.Zei;
                    k = tokureiOut.Jigyo[0].UriageHenkan.Keigen8.Zei;
                    dTaxBase -= k;
                }
                else
                {
                    dTaxBase = taxInfo.mKzUrg1_Nuki8K + taxInfo.mKzUrg1_Zei8K + taxInfo.mKzUrg1_Komi8K;
                    dTaxBase -= taxInfo.mItakuTesu1_8K;
                    // The commission mItakuTesu1_8K is removed from the gross before ZeiCalc; the
                    // returns are passed without any deduction.
                    dTaxBase = ZeiCalc(dTaxBase, 624, 10800);
                    k = taxInfo.mKzUrgHen1_Nuki8K + taxInfo.mKzUrgHen1_Zei8K + taxInfo.mKzUrgHen1_Komi8K;
                    k = ZeiCalc(k, 624, 10800);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                // The reduced 8% tax for category one goes into row 21 kin[4], unclamped.
                shinkokuDat.Fuhyo5_1After2018.details[21].kin[4] = dTaxBase;
                if (bOo8K == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[21].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional tax for category one goes into Fuhyo5_2 row 21 and comes only from
                // taxInfo.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg1_Nuki8 + taxInfo.mKzUrg1_Zei8 + taxInfo.mKzUrg1_Komi8;
                    k -= taxInfo.mItakuTesu1_8;
                    // 6.3% tax uses ZeiCalc with 63 and 1080, the same ratio as 6.3 / 108, on
                    // sales less commission and on returns.
                    k = ZeiCalc(k, 63, 1080);
                    dTaxBase = taxInfo.mKzUrgHen1_Nuki8 + taxInfo.mKzUrgHen1_Zei8 + taxInfo.mKzUrgHen1_Komi8;
                    dTaxBase = ZeiCalc(dTaxBase, 63, 1080);
                    k -= dTaxBase;
                    // The 6.3% difference goes through SetRound before it is stored in kin[2].
                    k = SetRound(k, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[21].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[21].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    // 4% tax uses ZeiCalc with 4 and 105 on the 5% sales less mItakuTesu1_5 and on
                    // the 5% returns.
                    bool bOo5 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg1_Nuki5 + taxInfo.mKzUrg1_Zei5 + taxInfo.mKzUrg1_Komi5;
                    dKeikasochiBase -= taxInfo.mItakuTesu1_5;
                    // dKeikasochiBase holds the sales side here and dTaxBase the returns.
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 4, 105);
                    dTaxBase = taxInfo.mKzUrgHen1_Nuki5 + taxInfo.mKzUrgHen1_Zei5 + taxInfo.mKzUrgHen1_Komi5;
                    dTaxBase = ZeiCalc(dTaxBase, 4, 105);
                    // The 4% difference is stored without a SetRound step, unlike the 6.3% column.
                    // The 3% column below is handled the same way.
                    dKeikasochiBase -= dTaxBase;
                    shinkokuDat.Fuhyo5_2After2018.details[21].kin[1] = dKeikasochiBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[21].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    // 3% tax uses ZeiCalc with 3 and 103 on both sides and stores the plain
                    // difference in kin[0].
                    bool bOo3 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg1_Nuki3 + taxInfo.mKzUrg1_Zei3 + taxInfo.mKzUrg1_Komi3;
                    dTaxBase -= taxInfo.mItakuTesu1_3;
                    // dTaxBase2 holds the ZeiCalc result for the 3% returns.
                    dTaxBase = ZeiCalc(dTaxBase, 3, 103);
                    dTaxBase2 = taxInfo.mKzUrgHen1_Nuki3 + taxInfo.mKzUrgHen1_Zei3 + taxInfo.mKzUrgHen1_Komi3;
                    dTaxBase2 = ZeiCalc(dTaxBase2, 3, 103);
                    dTaxBase -= dTaxBase2;
                    shinkokuDat.Fuhyo5_2After2018.details[21].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[21].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category two's tax goes to row 22, from Jigyo[1] or the fields numbered 2 of
                // taxInfo.
                bool bOo10 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent10);
                // ２
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[1].Uriage.Hyoujun10.Zei;
                    k = tokureiOut.Jigyo[1].UriageHenkan.Hyoujun10.Zei;
                    dTaxBase -= k;
                }
                else
                {
                    dTaxBase = taxInfo.mKzUrg2_Nuki10 + taxInfo.mKzUrg2_Zei10 + taxInfo.mKzUrg2_Komi10;
                    dTaxBase -= taxInfo.mItakuTesu2_10;
                    // The same 78 and 1100 pair is applied to category two's gross less
                    // mItakuTesu2_10 and to its returns.
                    dTaxBase = ZeiCalc(dTaxBase, 78, 1100);
                    k = taxInfo.mKzUrgHen2_Nuki10 + taxInfo.mKzUrgHen2_Zei10 + taxInfo.mKzUrgHen2_Komi10;
                    k = ZeiCalc(k, 78, 1100);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                // Category two's 10% tax goes into row 22 kin[3].
                shinkokuDat.Fuhyo5_1After2018.details[22].kin[3] = dTaxBase;
                if (bOo10 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[22].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% tax for category two goes into row 22 kin[4], using 624 and 10800.
                bool bOo10_2 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent8K);
                // 軽減
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[1].Uriage.Keigen8.Zei;
                    k = tokureiOut.Jigyo[1].UriageHenkan.Keigen8.Zei;
                    dTaxBase -= k;
                }
                else
                {
                    dTaxBase = taxInfo.mKzUrg2_Nuki8K + taxInfo.mKzUrg2_Zei8K + taxInfo.mKzUrg2_Komi8K;
                    dTaxBase -= taxInfo.mItakuTesu2_8K;
                    dTaxBase = ZeiCalc(dTaxBase, 624, 10800);
                    k = taxInfo.mKzUrgHen2_Nuki8K + taxInfo.mKzUrgHen2_Zei8K + taxInfo.mKzUrgHen2_Komi8K;
                    k = ZeiCalc(k, 624, 10800);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                shinkokuDat.Fuhyo5_1After2018.details[22].kin[4] = dTaxBase;
                if (bOo10_2 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[22].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional tax for category two goes into Fuhyo5_2 row 22. In the 4% block,
                // dTaxBase holds the sales side and dKeikasochiBase the returns, the reverse of
                // category one.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg2_Nuki8 + taxInfo.mKzUrg2_Zei8 + taxInfo.mKzUrg2_Komi8;
                    k -= taxInfo.mItakuTesu2_8;
                    k = ZeiCalc(k, 63, 1080);
                    dKeikasochiBase = taxInfo.mKzUrgHen2_Nuki8 + taxInfo.mKzUrgHen2_Zei8 + taxInfo.mKzUrgHen2_Komi8;
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 63, 1080);
                    k -= dKeikasochiBase;
                    k = SetRound(k, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[22].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[22].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bOo5 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dTaxBase = taxInfo.mKzUrg2_Nuki5 + taxInfo.mKzUrg2_Zei5 + taxInfo.mKzUrg2_Komi5;
                    dTaxBase -= taxInfo.mItakuTesu2_5;
                    // The 4% sales side for category two goes through ZeiCalc with 4 and 105 after
                    // the commission is removed.
                    dTaxBase = ZeiCalc(dTaxBase, 4, 105);
                    dKeikasochiBase = taxInfo.mKzUrgHen2_Nuki5 + taxInfo.mKzUrgHen2_Zei5 + taxInfo.mKzUrgHen2_Komi5;
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 4, 105);
                    dTaxBase -= dKeikasochiBase;
                    shinkokuDat.Fuhyo5_2After2018.details[22].kin[1] = dTaxBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[22].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bOo3 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg2_Nuki3 + taxInfo.mKzUrg2_Zei3 + taxInfo.mKzUrg2_Komi3;
                    dTaxBase -= taxInfo.mItakuTesu2_3;
                    dTaxBase = ZeiCalc(dTaxBase, 3, 103);
                    dTaxBase2 = taxInfo.mKzUrgHen2_Nuki3 + taxInfo.mKzUrgHen2_Zei3 + taxInfo.mKzUrgHen2_Komi3;
                    dTaxBase2 = ZeiCalc(dTaxBase2, 3, 103);
                    dTaxBase -= dTaxBase2;
                    shinkokuDat.Fuhyo5_2After2018.details[22].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[22].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category three's tax goes to row 23, from Jigyo[2] or the fields numbered 3.
                bool bOo10_3 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent10);
                // ３
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[2].Uriage.Hyoujun10.Zei;
                    k = tokureiOut.Jigyo[2].UriageHenkan.Hyoujun10.Zei;
                    dTaxBase -= k;
                }
                else
                {
                    dTaxBase = taxInfo.mKzUrg3_Nuki10 + taxInfo.mKzUrg3_Zei10 + taxInfo.mKzUrg3_Komi10;
                    dTaxBase -= taxInfo.mItakuTesu3_10;
                    dTaxBase = ZeiCalc(dTaxBase, 78, 1100);
                    k = taxInfo.mKzUrgHen3_Nuki10 + taxInfo.mKzUrgHen3_Zei10 + taxInfo.mKzUrgHen3_Komi10;
                    k = ZeiCalc(k, 78, 1100);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                shinkokuDat.Fuhyo5_1After2018.details[23].kin[3] = dTaxBase;
                if (bOo10_3 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[23].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% tax for category three goes into row 23 kin[4].
                bool bOo10_4 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent8K);
                // 軽減
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[2].Uriage.Keigen8.Zei;
                    k = tokureiOut.Jigyo[2].UriageHenkan.Keigen8.Zei;
                    dTaxBase -= k;
                }
                else
                {
                    dTaxBase = taxInfo.mKzUrg3_Nuki8K + taxInfo.mKzUrg3_Zei8K + taxInfo.mKzUrg3_Komi8K;
                    dTaxBase -= taxInfo.mItakuTesu3_8K;
                    dTaxBase = ZeiCalc(dTaxBase, 624, 10800);
                    k = taxInfo.mKzUrgHen3_Nuki8K + taxInfo.mKzUrgHen3_Zei8K + taxInfo.mKzUrgHen3_Komi8K;
                    k = ZeiCalc(k, 624, 10800);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                shinkokuDat.Fuhyo5_1After2018.details[23].kin[4] = dTaxBase;
                if (bOo10_4 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[23].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional tax for category three goes into Fuhyo5_2 row 23; only the 6.3%
                // column gets a final SetRound.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg3_Nuki8 + taxInfo.mKzUrg3_Zei8 + taxInfo.mKzUrg3_Komi8;
                    k -= taxInfo.mItakuTesu3_8;
                    k = ZeiCalc(k, 63, 1080);
                    dKeikasochiBase = taxInfo.mKzUrgHen3_Nuki8 + taxInfo.mKzUrgHen3_Zei8 + taxInfo.mKzUrgHen3_Komi8;
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 63, 1080);
                    k -= dKeikasochiBase;
                    k = SetRound(k, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[23].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[23].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bOo5 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dTaxBase = taxInfo.mKzUrg3_Nuki5 + taxInfo.mKzUrg3_Zei5 + taxInfo.mKzUrg3_Komi5;
                    dTaxBase -= taxInfo.mItakuTesu3_5;
                    dTaxBase = ZeiCalc(dTaxBase, 4, 105);
                    dKeikasochiBase = taxInfo.mKzUrgHen3_Nuki5 + taxInfo.mKzUrgHen3_Zei5 + taxInfo.mKzUrgHen3_Komi5;
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 4, 105);
                    dTaxBase -= dKeikasochiBase;
                    shinkokuDat.Fuhyo5_2After2018.details[23].kin[1] = dTaxBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[23].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bOo3 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg3_Nuki3 + taxInfo.mKzUrg3_Zei3 + taxInfo.mKzUrg3_Komi3;
                    dTaxBase -= taxInfo.mItakuTesu3_3;
                    dTaxBase = ZeiCalc(dTaxBase, 3, 103);
                    dTaxBase2 = taxInfo.mKzUrgHen3_Nuki3 + taxInfo.mKzUrgHen3_Zei3 + taxInfo.mKzUrgHen3_Komi3;
                    dTaxBase2 = ZeiCalc(dTaxBase2, 3, 103);
                    dTaxBase -= dTaxBase2;
                    shinkokuDat.Fuhyo5_2After2018.details[23].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[23].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category four's tax goes to row 24, from Jigyo[3] or the fields numbered 4.
                bool bOo10_5 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent10);
                // ４
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[3].Uriage.Hyoujun10.Zei;
                    k = tokureiOut.Jigyo[3].UriageHenkan.Hyoujun10.Zei;
                    dTaxBase -= k;
                }
                else
                {
                    dTaxBase = taxInfo.mKzUrg4_Nuki10 + taxInfo.mKzUrg4_Zei10 + taxInfo.mKzUrg4_Komi10;
                    dTaxBase -= taxInfo.mItakuTesu4_10;
                    dTaxBase = ZeiCalc(dTaxBase, 78, 1100);
                    k = taxInfo.mKzUrgHen4_Nuki10 + taxInfo.mKzUrgHen4_Zei10 + taxInfo.mKzUrgHen4_Komi10;
                    k = ZeiCalc(k, 78, 1100);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                shinkokuDat.Fuhyo5_1After2018.details[24].kin[3] = dTaxBase;
                if (bOo10_5 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[24].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% tax for category four goes into row 24 kin[4].
                bool bOo10_6 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent8K);
                // 軽減
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[3].Uriage.Keigen8.Zei;
                    k = tokureiOut.Jigyo[3].UriageHenkan.Keigen8.Zei;
                    dTaxBase -= k;
                }
                else
                {
                    dTaxBase = taxInfo.mKzUrg4_Nuki8K + taxInfo.mKzUrg4_Zei8K + taxInfo.mKzUrg4_Komi8K;
                    dTaxBase -= taxInfo.mItakuTesu4_8K;
                    dTaxBase = ZeiCalc(dTaxBase, 624, 10800);
                    k = taxInfo.mKzUrgHen4_Nuki8K + taxInfo.mKzUrgHen4_Zei8K + taxInfo.mKzUrgHen4_Komi8K;
                    k = ZeiCalc(k, 624, 10800);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                shinkokuDat.Fuhyo5_1After2018.details[24].kin[4] = dTaxBase;
                if (bOo10_6 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[24].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional tax for category four goes into Fuhyo5_2 row 24.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg4_Nuki8 + taxInfo.mKzUrg4_Zei8 + taxInfo.mKzUrg4_Komi8;
                    k -= taxInfo.mItakuTesu4_8;
                    k = ZeiCalc(k, 63, 1080);
                    dKeikasochiBase = taxInfo.mKzUrgHen4_Nuki8 + taxInfo.mKzUrgHen4_Zei8 + taxInfo.mKzUrgHen4_Komi8;
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 63, 1080);
                    k -= dKeikasochiBase;
                    k = SetRound(k, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[24].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[24].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bOo5 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dTaxBase = taxInfo.mKzUrg4_Nuki5 + taxInfo.mKzUrg4_Zei5 + taxInfo.mKzUrg4_Komi5;
                    dTaxBase -= taxInfo.mItakuTesu4_5;
                    dTaxBase = ZeiCalc(dTaxBase, 4, 105);
                    dKeikasochiBase = taxInfo.mKzUrgHen4_Nuki5 + taxInfo.mKzUrgHen4_Zei5 + taxInfo.mKzUrgHen4_Komi5;
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 4, 105);
                    dTaxBase -= dKeikasochiBase;
                    shinkokuDat.Fuhyo5_2After2018.details[24].kin[1] = dTaxBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[24].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bOo3 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg4_Nuki3 + taxInfo.mKzUrg4_Zei3 + taxInfo.mKzUrg4_Komi3;
                    dTaxBase -= taxInfo.mItakuTesu4_3;
                    dTaxBase = ZeiCalc(dTaxBase, 3, 103);
                    dTaxBase2 = taxInfo.mKzUrgHen4_Nuki3 + taxInfo.mKzUrgHen4_Zei3 + taxInfo.mKzUrgHen4_Komi3;
                    dTaxBase2 = ZeiCalc(dTaxBase2, 3, 103);
                    dTaxBase -= dTaxBase2;
                    shinkokuDat.Fuhyo5_2After2018.details[24].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[24].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category five's tax goes to row 25, from Jigyo[4] or the fields numbered 5.
                bool bOo10_7 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent10);
                // ５
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[4].Uriage.Hyoujun10.Zei;
                    k = tokureiOut.Jigyo[4].UriageHenkan.Hyoujun10.Zei;
                    dTaxBase -= k;
                }
                else
                {
                    dTaxBase = taxInfo.mKzUrg5_Nuki10 + taxInfo.mKzUrg5_Zei10 + taxInfo.mKzUrg5_Komi10;
                    dTaxBase -= taxInfo.mItakuTesu5_10;
                    dTaxBase = ZeiCalc(dTaxBase, 78, 1100);
                    k = taxInfo.mKzUrgHen5_Nuki10 + taxInfo.mKzUrgHen5_Zei10 + taxInfo.mKzUrgHen5_Komi10;
                    k = ZeiCalc(k, 78, 1100);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                shinkokuDat.Fuhyo5_1After2018.details[25].kin[3] = dTaxBase;
                if (bOo10_7 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[25].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% tax for category five goes into row 25 kin[4].
                bool bOo10_8 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent8K);
                //軽減
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[4].Uriage.Keigen8.Zei;
                    k = tokureiOut.Jigyo[4].UriageHenkan.Keigen8.Zei;
                    dTaxBase -= k;
                }
                else
                {
                    dTaxBase = taxInfo.mKzUrg5_Nuki8K + taxInfo.mKzUrg5_Zei8K + taxInfo.mKzUrg5_Komi8K;
                    dTaxBase -= taxInfo.mItakuTesu5_8K;
                    dTaxBase = ZeiCalc(dTaxBase, 624, 10800);
                    k = taxInfo.mKzUrgHen5_Nuki8K + taxInfo.mKzUrgHen5_Zei8K + taxInfo.mKzUrgHen5_Komi8K;
                    k = ZeiCalc(k, 624, 10800);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                shinkokuDat.Fuhyo5_1After2018.details[25].kin[4] = dTaxBase;
                if (bOo10_8 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[25].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional tax for category five goes into Fuhyo5_2 row 25.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg5_Nuki8 + taxInfo.mKzUrg5_Zei8 + taxInfo.mKzUrg5_Komi8;
                    k -= taxInfo.mItakuTesu5_8;
                    k = ZeiCalc(k, 63, 1080);
                    dKeikasochiBase = taxInfo.mKzUrgHen5_Nuki8 + taxInfo.mKzUrgHen5_Zei8 + taxInfo.mKzUrgHen5_Komi8;
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 63, 1080);
                    k -= dKeikasochiBase;
                    k = SetRound(k, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[25].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[25].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bOo5 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dTaxBase = taxInfo.mKzUrg5_Nuki5 + taxInfo.mKzUrg5_Zei5 + taxInfo.mKzUrg5_Komi5;
                    dTaxBase -= taxInfo.mItakuTesu5_5;
                    dTaxBase = ZeiCalc(dTaxBase, 4, 105);
                    dKeikasochiBase = taxInfo.mKzUrgHen5_Nuki5 + taxInfo.mKzUrgHen5_Zei5 + taxInfo.mKzUrgHen5_Komi5;
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 4, 105);
                    dTaxBase -= dKeikasochiBase;
                    shinkokuDat.Fuhyo5_2After2018.details[25].kin[1] = dTaxBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[25].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bOo3 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg5_Nuki3 + taxInfo.mKzUrg5_Zei3 + taxInfo.mKzUrg5_Komi3;
                    dTaxBase -= taxInfo.mItakuTesu5_3;
                    dTaxBase = ZeiCalc(dTaxBase, 3, 103);
                    dTaxBase2 = taxInfo.mKzUrgHen5_Nuki3 + taxInfo.mKzUrgHen5_Zei3 + taxInfo.mKzUrgHen5_Komi3;
                    dTaxBase2 = ZeiCalc(dTaxBase2, 3, 103);
                    dTaxBase -= dTaxBase2;
                    shinkokuDat.Fuhyo5_2After2018.details[25].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[25].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category six's tax goes to row 26, the last row this branch writes, from
                // Jigyo[5] or the fields numbered 6.
                bool bOo10_9 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent10);
                // ６
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[5].Uriage.Hyoujun10.Zei;
                    k = tokureiOut.Jigyo[5].UriageHenkan.Hyoujun10.Zei;
                    dTaxBase -= k;
                }
                else
                {
                    dTaxBase = taxInfo.mKzUrg6_Nuki10 + taxInfo.mKzUrg6_Zei10 + taxInfo.mKzUrg6_Komi10;
                    dTaxBase -= taxInfo.mItakuTesu6_10;
                    dTaxBase = ZeiCalc(dTaxBase, 78, 1100);
                    k = taxInfo.mKzUrgHen6_Nuki10 + taxInfo.mKzUrgHen6_Zei10 + taxInfo.mKzUrgHen6_Komi10;
                    k = ZeiCalc(k, 78, 1100);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                shinkokuDat.Fuhyo5_1After2018.details[26].kin[3] = dTaxBase;
                if (bOo10_9 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[26].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% tax for category six goes into row 26 kin[4].
                bool bOo10_10 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent8K);
                //軽減
                if (taxInfo.UseUrgTokurei)
                {
                    dTaxBase = tokureiOut.Jigyo[5].Uriage.Keigen8.Zei;
                    k = tokureiOut.Jigyo[5].UriageHenkan.Keigen8.Zei;
                    dTaxBase -= k;
                }
                else
                {
                    dTaxBase = taxInfo.mKzUrg6_Nuki8K + taxInfo.mKzUrg6_Zei8K + taxInfo.mKzUrg6_Komi8K;
                    dTaxBase -= taxInfo.mItakuTesu6_8K;
                    dTaxBase = ZeiCalc(dTaxBase, 624, 10800);
                    k = taxInfo.mKzUrgHen6_Nuki8K + taxInfo.mKzUrgHen6_Zei8K + taxInfo.mKzUrgHen6_Komi8K;
                    k = ZeiCalc(k, 624, 10800);
                    dTaxBase -= k;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                }
                shinkokuDat.Fuhyo5_1After2018.details[26].kin[4] = dTaxBase;
                if (bOo10_10 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[26].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional tax for category six goes into Fuhyo5_2 row 26, ending this branch.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg6_Nuki8 + taxInfo.mKzUrg6_Zei8 + taxInfo.mKzUrg6_Komi8;
                    k -= taxInfo.mItakuTesu6_8;
                    k = ZeiCalc(k, 63, 1080);
                    dKeikasochiBase = taxInfo.mKzUrgHen6_Nuki8 + taxInfo.mKzUrgHen6_Zei8 + taxInfo.mKzUrgHen6_Komi8;
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 63, 1080);
                    k -= dKeikasochiBase;
                    k = SetRound(k, 2, 0);
                    shinkokuDat.Fuhyo5_2After2018.details[26].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[26].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bOo5 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dTaxBase = taxInfo.mKzUrg6_Nuki5 + taxInfo.mKzUrg6_Zei5 + taxInfo.mKzUrg6_Komi5;
                    dTaxBase -= taxInfo.mItakuTesu6_5;
                    dTaxBase = ZeiCalc(dTaxBase, 4, 105);
                    dKeikasochiBase = taxInfo.mKzUrgHen6_Nuki5 + taxInfo.mKzUrgHen6_Zei5 + taxInfo.mKzUrgHen6_Komi5;
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 4, 105);
                    dTaxBase -= dKeikasochiBase;
                    shinkokuDat.Fuhyo5_2After2018.details[26].kin[1] = dTaxBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[26].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bOo3 = IsMotoAtaiZeroForNotTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg6_Nuki3 + taxInfo.mKzUrg6_Zei3 + taxInfo.mKzUrg6_Komi3;
                    dTaxBase -= taxInfo.mItakuTesu6_3;
                    dTaxBase = ZeiCalc(dTaxBase, 3, 103);
                    dTaxBase2 = taxInfo.mKzUrgHen6_Nuki3 + taxInfo.mKzUrgHen6_Zei3 + taxInfo.mKzUrgHen6_Komi3;
                    dTaxBase2 = ZeiCalc(dTaxBase2, 3, 103);
                    dTaxBase -= dTaxBase2;
                    shinkokuDat.Fuhyo5_2After2018.details[26].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[26].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

            }
            else
            {
                // Accumulated branch (IsUriageTumiage true). The special sales calculation is
                // never consulted here. Sales rows convert only the tax-inclusive amount less
                // commission by × 100 / 110, round it, and then add the tax-exclusive amount as
                // is; the Zei amount plays no part in the sales rows.
                bool bOo = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent10);
                //１
                dTaxBase = taxInfo.mKzUrg1_Komi10 - taxInfo.mItakuTesu1_10;
                // The commission is taken off the tax-inclusive amount only, before the
                // conversion.
                dTaxBase = dTaxBase * 100 / 110;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                // Example: Komi 1100, commission 0 and Nuki 500 give 1000 + 500 = 1500.
                dTaxBase = dTaxBase + taxInfo.mKzUrg1_Nuki10;
                // Returns are the tax-inclusive returns converted and rounded, plus the
                // tax-exclusive returns. With HenKomi 220 and HenNuki 0 that is 200, so the net is
                // 1300 after the final SetRound.
                k = taxInfo.mKzUrgHen1_Komi10 * 100 / 110;
                k = SetRound(k, 2, 0);
                k = k + taxInfo.mKzUrgHen1_Nuki10;
                // The difference is rounded again, as in the per-entry branch.
                dTaxBase = dTaxBase - k;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                // Category one's 10% sales go into row 12 kin[3], unclamped.
                shinkokuDat.Fuhyo5_1After2018.details[12].kin[3] = dTaxBase;
                if (bOo == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[12].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // IsMotoAtaiZeroForTumiage is this branch's visibility check. Its result is used
                // the same way: true makes the cell visible after writing.
                bool bOo2 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent8K);
                //軽減

                dTaxBase = taxInfo.mKzUrg1_Komi8K - taxInfo.mItakuTesu1_8K;
                // Reduced 8% follows the same structure with 108. Example: Komi8K 1080 gives 1000,
                // plus Nuki8K 200, gives 1200 before the returns.
                dTaxBase = dTaxBase * 100 / 108;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                dTaxBase = dTaxBase + taxInfo.mKzUrg1_Nuki8K;
                k = taxInfo.mKzUrgHen1_Komi8K * 100 / 108;
                k = SetRound(k, 2, 0);
                k = k + taxInfo.mKzUrgHen1_Nuki8K;
                dTaxBase = dTaxBase - k;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[12].kin[4] = dTaxBase;
                if (bOo2 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[12].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional sales for category one go into Fuhyo5_2 row 12, only under
                // transitional measures.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg1_Komi8 - taxInfo.mItakuTesu1_8;
                    // The 6.3% sales divide the 8% tax-inclusive amount less commission by 108,
                    // like the reduced rate.
                    k = k * 100 / 108;
                    k = SetRound(k, 2, 0);
                    // The tax-exclusive 8% amount is added after rounding, so it is never
                    // converted.
                    k = k + taxInfo.mKzUrg1_Nuki8;

                    // The 8% returns get the same treatment: tax-inclusive converted and rounded,
                    // tax-exclusive added.
                    dKeikasochiBase = taxInfo.mKzUrgHen1_Komi8 * 100 / 108;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dKeikasochiBase = dKeikasochiBase + taxInfo.mKzUrgHen1_Nuki8;

                    k = k - dKeikasochiBase;
                    k = SetRound(k, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[12].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[12].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    // The 4% sales use 105 and the 5% amounts. dTaxBase2 holds the returns side.
                    bool bOo5 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg1_Komi5 - taxInfo.mItakuTesu1_5;
                    dKeikasochiBase = dKeikasochiBase * 100 / 105;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dKeikasochiBase = dKeikasochiBase + taxInfo.mKzUrg1_Nuki5;

                    // Example: HenKomi5 210 gives 200; with HenNuki5 50 the returns side is 250.
                    dTaxBase2 = taxInfo.mKzUrgHen1_Komi5 * 100 / 105;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen1_Nuki5;

                    dKeikasochiBase = dKeikasochiBase - dTaxBase2;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[12].kin[1] = dKeikasochiBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[12].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    // The 3% sales use 103 and the 3% amounts and are stored in kin[0].
                    bool bOo3 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg1_Komi3 - taxInfo.mItakuTesu1_3;
                    dTaxBase = dTaxBase * 100 / 103;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dTaxBase = dTaxBase + taxInfo.mKzUrg1_Nuki3;

                    dTaxBase2 = taxInfo.mKzUrgHen1_Komi3 * 100 / 103;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen1_Nuki3;

                    dTaxBase = dTaxBase - dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[12].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[12].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category two, row 13: same steps as category one with the fields numbered 2.
                bool bOo10 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent10);

                // ２
                dTaxBase = taxInfo.mKzUrg2_Komi10 - taxInfo.mItakuTesu2_10;
                // Only Komi less mItakuTesu2_10 is converted; Nuki10 is added after rounding.
                dTaxBase = dTaxBase * 100 / 110;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                dTaxBase = dTaxBase + taxInfo.mKzUrg2_Nuki10;
                k = taxInfo.mKzUrgHen2_Komi10 * 100 / 110;
                k = SetRound(k, 2, 0);
                k = k + taxInfo.mKzUrgHen2_Nuki10;
                dTaxBase = dTaxBase - k;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[13].kin[3] = dTaxBase;
                if (bOo10 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[13].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% for category two goes into row 13 kin[4].
                bool bOo10_2 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent8K);
                //軽減

                dTaxBase = taxInfo.mKzUrg2_Komi8K - taxInfo.mItakuTesu2_8K;
                dTaxBase = dTaxBase * 100 / 108;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                dTaxBase = dTaxBase + taxInfo.mKzUrg2_Nuki8K;
                k = taxInfo.mKzUrgHen2_Komi8K * 100 / 108;
                k = SetRound(k, 2, 0);
                k = k + taxInfo.mKzUrgHen2_Nuki8K;
                dTaxBase = dTaxBase - k;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[13].kin[4] = dTaxBase;
                if (bOo10_2 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[13].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional sales for category two go into Fuhyo5_2 row 13.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg2_Komi8 - taxInfo.mItakuTesu2_8;
                    k = k * 100 / 108;
                    k = SetRound(k, 2, 0);
                    k = k + taxInfo.mKzUrg2_Nuki8;

                    dKeikasochiBase = taxInfo.mKzUrgHen2_Komi8 * 100 / 108;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dKeikasochiBase = dKeikasochiBase + taxInfo.mKzUrgHen2_Nuki8;

                    k = k - dKeikasochiBase;
                    k = SetRound(k, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[13].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[13].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bOo5 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg2_Komi5 - taxInfo.mItakuTesu2_5;
                    dKeikasochiBase = dKeikasochiBase * 100 / 105;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dKeikasochiBase = dKeikasochiBase + taxInfo.mKzUrg2_Nuki5;

                    dTaxBase2 = taxInfo.mKzUrgHen2_Komi5 * 100 / 105;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen2_Nuki5;

                    dKeikasochiBase = dKeikasochiBase - dTaxBase2;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[13].kin[1] = dKeikasochiBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[13].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bOo3 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg2_Komi3 - taxInfo.mItakuTesu2_3;
                    dTaxBase = dTaxBase * 100 / 103;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dTaxBase = dTaxBase + taxInfo.mKzUrg2_Nuki3;

                    dTaxBase2 = taxInfo.mKzUrgHen2_Komi3 * 100 / 103;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen2_Nuki3;

                    dTaxBase = dTaxBase - dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[13].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[13].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category three, row 14, with the fields numbered 3.
                bool bOo10_3 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent10);
                // ３
                dTaxBase = taxInfo.mKzUrg3_Komi10 - taxInfo.mItakuTesu3_10;
                dTaxBase = dTaxBase * 100 / 110;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                dTaxBase = dTaxBase + taxInfo.mKzUrg3_Nuki10;
                k = taxInfo.mKzUrgHen3_Komi10 * 100 / 110;
                k = SetRound(k, 2, 0);
                k = k + taxInfo.mKzUrgHen3_Nuki10;
                dTaxBase = dTaxBase - k;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[14].kin[3] = dTaxBase;
                if (bOo10_3 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[14].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% for category three goes into row 14 kin[4].
                bool bOo10_4 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent8K);
                //軽減

                dTaxBase = taxInfo.mKzUrg3_Komi8K - taxInfo.mItakuTesu3_8K;
                dTaxBase = dTaxBase * 100 / 108;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                dTaxBase = dTaxBase + taxInfo.mKzUrg3_Nuki8K;
                k = taxInfo.mKzUrgHen3_Komi8K * 100 / 108;
                k = SetRound(k, 2, 0);
                k = k + taxInfo.mKzUrgHen3_Nuki8K;
                dTaxBase = dTaxBase - k;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[14].kin[4] = dTaxBase;
                if (bOo10_4 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[14].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional sales for category three go into Fuhyo5_2 row 14.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg3_Komi8 - taxInfo.mItakuTesu3_8;
                    k = k * 100 / 108;
                    k = SetRound(k, 2, 0);
                    k = k + taxInfo.mKzUrg3_Nuki8;

                    dKeikasochiBase = taxInfo.mKzUrgHen3_Komi8 * 100 / 108;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dKeikasochiBase = dKeikasochiBase + taxInfo.mKzUrgHen3_Nuki8;

                    k = k - dKeikasochiBase;
                    k = SetRound(k, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[14].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[14].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bOo5 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg3_Komi5 - taxInfo.mItakuTesu3_5;
                    dKeikasochiBase = dKeikasochiBase * 100 / 105;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dKeikasochiBase = dKeikasochiBase + taxInfo.mKzUrg3_Nuki5;

                    dTaxBase2 = taxInfo.mKzUrgHen3_Komi5 * 100 / 105;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen3_Nuki5;

                    dKeikasochiBase = dKeikasochiBase - dTaxBase2;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[14].kin[1] = dKeikasochiBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[14].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bOo3 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg3_Komi3 - taxInfo.mItakuTesu3_3;
                    dTaxBase = dTaxBase * 100 / 103;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dTaxBase = dTaxBase + taxInfo.mKzUrg3_Nuki3;

                    dTaxBase2 = taxInfo.mKzUrgHen3_Komi3 * 100 / 103;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen3_Nuki3;

                    dTaxBase = dTaxBase - dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[14].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[14].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category four, row 15, with the fields numbered 4.
                bool bOo10_5 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent10);
                // ４
                dTaxBase = taxInfo.mKzUrg4_Komi10 - taxInfo.mItakuTesu4_10;
                dTaxBase = dTaxBase * 100 / 110;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                dTaxBase = dTaxBase + taxInfo.mKzUrg4_Nuki10;
                k = taxInfo.mKzUrgHen4_Komi10 * 100 / 110;
                k = SetRound(k, 2, 0);
                k = k + taxInfo.mKzUrgHen4_Nuki10;
                dTaxBase = dTaxBase - k;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[15].kin[3] = dTaxBase;
                if (bOo10_5 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% for category four goes into row 15 kin[4].
                bool bOo10_6 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent8K);
                //軽減

                dTaxBase = taxInfo.mKzUrg4_Komi8K - taxInfo.mItakuTesu4_8K;
                dTaxBase = dTaxBase * 100 / 108;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                dTaxBase = dTaxBase + taxInfo.mKzUrg4_Nuki8K;
                k = taxInfo.mKzUrgHen4_Komi8K * 100 / 108;
                k = SetRound(k, 2, 0);
                k = k + taxInfo.mKzUrgHen4_Nuki8K;
                dTaxBase = dTaxBase - k;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[15].kin[4] = dTaxBase;
                if (bOo10_6 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional sales for category four go into Fuhyo5_2 row 15.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg4_Komi8 - taxInfo.mItakuTesu4_8;
                    k = k * 100 / 108;
                    k = SetRound(k, 2, 0);
                    k = k + taxInfo.mKzUrg4_Nuki8;

                    dKeikasochiBase = taxInfo.mKzUrgHen4_Komi8 * 100 / 108;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dKeikasochiBase = dKeikasochiBase + taxInfo.mKzUrgHen4_Nuki8;

                    k = k - dKeikasochiBase;
                    k = SetRound(k, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[15].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bOo5 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg4_Komi5 - taxInfo.mItakuTesu4_5;
                    dKeikasochiBase = dKeikasochiBase * 100 / 105;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dKeikasochiBase = dKeikasochiBase + taxInfo.mKzUrg4_Nuki5;

                    dTaxBase2 = taxInfo.mKzUrgHen4_Komi5 * 100 / 105;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen4_Nuki5;

                    dKeikasochiBase = dKeikasochiBase - dTaxBase2;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[15].kin[1] = dKeikasochiBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bOo3 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg4_Komi3 - taxInfo.mItakuTesu4_3;
                    dTaxBase = dTaxBase * 100 / 103;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dTaxBase = dTaxBase + taxInfo.mKzUrg4_Nuki3;

                    dTaxBase2 = taxInfo.mKzUrgHen4_Komi3 * 100 / 103;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen4_Nuki3;

                    dTaxBase = dTaxBase - dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[15].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category five, row 16, with the fields numbered 5.
                bool bOo10_7 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent10);
                // ５
                dTaxBase = taxInfo.mKzUrg5_Komi10 - taxInfo.mItakuTesu5_10;
                dTaxBase = dTaxBase * 100 / 110;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                dTaxBase = dTaxBase + taxInfo.mKzUrg5_Nuki10;
                k = taxInfo.mKzUrgHen5_Komi10 * 100 / 110;
                k = SetRound(k, 2, 0);
                k = k + taxInfo.mKzUrgHen5_Nuki10;
                dTaxBase = dTaxBase - k;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[16].kin[3] = dTaxBase;
                if (bOo10_7 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[16].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% for category five goes into row 16 kin[4].
                bool bOo10_8 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent8K);
                //軽減

                dTaxBase = taxInfo.mKzUrg5_Komi8K - taxInfo.mItakuTesu5_8K;
                dTaxBase = dTaxBase * 100 / 108;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                dTaxBase = dTaxBase + taxInfo.mKzUrg5_Nuki8K;
                k = taxInfo.mKzUrgHen5_Komi8K * 100 / 108;
                k = SetRound(k, 2, 0);
                k = k + taxInfo.mKzUrgHen5_Nuki8K;
                dTaxBase = dTaxBase - k;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[16].kin[4] = dTaxBase;
                if (bOo10_8 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[16].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional sales for category five go into Fuhyo5_2 row 16.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg5_Komi8 - taxInfo.mItakuTesu5_8;
                    k = k * 100 / 108;
                    k = SetRound(k, 2, 0);
                    k = k + taxInfo.mKzUrg5_Nuki8;

                    dKeikasochiBase = taxInfo.mKzUrgHen5_Komi8 * 100 / 108;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dKeikasochiBase = dKeikasochiBase + taxInfo.mKzUrgHen5_Nuki8;

                    k = k - dKeikasochiBase;
                    k = SetRound(k, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[16].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[16].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bOo5 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg5_Komi5 - taxInfo.mItakuTesu5_5;
                    dKeikasochiBase = dKeikasochiBase * 100 / 105;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dKeikasochiBase = dKeikasochiBase + taxInfo.mKzUrg5_Nuki5;

                    dTaxBase2 = taxInfo.mKzUrgHen5_Komi5 * 100 / 105;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen5_Nuki5;

                    dKeikasochiBase = dKeikasochiBase - dTaxBase2;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[16].kin[1] = dKeikasochiBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[16].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bOo3 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg5_Komi3 - taxInfo.mItakuTesu5_3;
                    dTaxBase = dTaxBase * 100 / 103;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dTaxBase = dTaxBase + taxInfo.mKzUrg5_Nuki3;

                    dTaxBase2 = taxInfo.mKzUrgHen5_Komi3 * 100 / 103;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen5_Nuki3;

                    dTaxBase = dTaxBase - dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[16].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[16].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category six, row 17, with the fields numbered 6, the last sales row.
                bool bOo10_9 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent10);
                // ６
                dTaxBase = taxInfo.mKzUrg6_Komi10 - taxInfo.mItakuTesu6_10;
                dTaxBase = dTaxBase * 100 / 110;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                dTaxBase = dTaxBase + taxInfo.mKzUrg6_Nuki10;
                k = taxInfo.mKzUrgHen6_Komi10 * 100 / 110;
                k = SetRound(k, 2, 0);
                k = k + taxInfo.mKzUrgHen6_Nuki10;
                dTaxBase = dTaxBase - k;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[17].kin[3] = dTaxBase;
                if (bOo10_9 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% for category six goes into row 17 kin[4].
                bool bOo10_10 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent8K);
                //軽減

                dTaxBase = taxInfo.mKzUrg6_Komi8K - taxInfo.mItakuTesu6_8K;
                dTaxBase = dTaxBase * 100 / 108;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                dTaxBase = dTaxBase + taxInfo.mKzUrg6_Nuki8K;
                k = taxInfo.mKzUrgHen6_Komi8K * 100 / 108;
                k = SetRound(k, 2, 0);
                k = k + taxInfo.mKzUrgHen6_Nuki8K;
                dTaxBase = dTaxBase - k;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[17].kin[4] = dTaxBase;
                if (bOo10_10 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional sales for category six go into Fuhyo5_2 row 17.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg6_Komi8 - taxInfo.mItakuTesu6_8;
                    k = k * 100 / 108;
                    k = SetRound(k, 2, 0);
                    k = k + taxInfo.mKzUrg6_Nuki8;

                    dKeikasochiBase = taxInfo.mKzUrgHen6_Komi8 * 100 / 108;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dKeikasochiBase = dKeikasochiBase + taxInfo.mKzUrgHen6_Nuki8;

                    k = k - dKeikasochiBase;
                    k = SetRound(k, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[17].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bOo5 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg6_Komi5 - taxInfo.mItakuTesu6_5;
                    dKeikasochiBase = dKeikasochiBase * 100 / 105;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);
                    dKeikasochiBase = dKeikasochiBase + taxInfo.mKzUrg6_Nuki5;

                    dTaxBase2 = taxInfo.mKzUrgHen6_Komi5 * 100 / 105;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen6_Nuki5;

                    dKeikasochiBase = dKeikasochiBase - dTaxBase2;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[17].kin[1] = dKeikasochiBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bOo3 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg6_Komi3 - taxInfo.mItakuTesu6_3;
                    dTaxBase = dTaxBase * 100 / 103;
                    dTaxBase = SetRound(dTaxBase, 2, 0);
                    dTaxBase = dTaxBase + taxInfo.mKzUrg6_Nuki3;

                    dTaxBase2 = taxInfo.mKzUrgHen6_Komi3 * 100 / 103;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen6_Nuki3;

                    dTaxBase = dTaxBase - dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[17].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Tax rows of the accumulated branch, rows 21 to 26. The recorded tax is scaled by
                // 78 / 100 and rounded, and the tax-inclusive amount less commission goes through
                // ZeiCalc with 78 and 1100. Returns are treated the same way and subtracted. The
                // tax-exclusive amount plays no part.
                bOo = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent10);
                //１
                dTaxBase = taxInfo.mKzUrg1_Zei10 * 78m / 100m;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                // The commission comes off the tax-inclusive amount only, before ZeiCalc.
                k = taxInfo.mKzUrg1_Komi10 - taxInfo.mItakuTesu1_10;
                k = ZeiCalc(k, 78, 1100);
                dTaxBase = dTaxBase + k;
                // The tax on returns is scaled by 78 / 100 and rounded on its own before it is
                // subtracted.
                k = taxInfo.mKzUrgHen1_Zei10 * 78m / 100m;
                k = SetRound(k, 2, 0);
                dTaxBase = dTaxBase - k;

                // The ZeiCalc of the tax-inclusive returns is subtracted separately, and only the
                // final result goes through SetRound again.
                dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen1_Komi10, 78, 1100);

                // The final difference is rounded and stored unclamped in row 21 kin[3].
                dTaxBase = dTaxBase - dTaxBase2;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[21].kin[3] = dTaxBase;
                if (bOo == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[21].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% tax for category one, into row 21 kin[4].
                bool bOo2_Zei = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent8K);
                // 軽減

                dTaxBase = taxInfo.mKzUrg1_Zei8K * 624m / 800m;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                // The tax-inclusive amount less mItakuTesu1_8K goes through ZeiCalc with 624 and
                // 10800.
                k = taxInfo.mKzUrg1_Komi8K - taxInfo.mItakuTesu1_8K;
                k = ZeiCalc(k, 624, 10800);
                dTaxBase = dTaxBase + k;
                k = taxInfo.mKzUrgHen1_Zei8K * 624m / 800m;
                k = SetRound(k, 2, 0);
                dTaxBase = dTaxBase - k;

                dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen1_Komi8K, 624, 10800);

                dTaxBase = dTaxBase - dTaxBase2;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[21].kin[4] = dTaxBase;
                if (bOo2_Zei == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[21].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional tax for category one goes into Fuhyo5_2 row 21.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg1_Zei8 * 63m / 80m;
                    k = SetRound(k, 2, 0);

                    // The 8% tax-inclusive sales less commission go through ZeiCalc with 63 and
                    // 1080 and are added.
                    dKeikasochiBase = taxInfo.mKzUrg1_Komi8 - taxInfo.mItakuTesu1_8;
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 63, 1080);
                    k = k + dKeikasochiBase;

                    // Returns: the scaled and rounded tax on returns, plus ZeiCalc of the
                    // tax-inclusive returns, subtracted as one amount.
                    dKeikasochiBase = taxInfo.mKzUrgHen1_Zei8 * 63m / 80m;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    // The ZeiCalc result for the returns is added straight into the returns total,
                    // without a separate SetRound.
                    dKeikasochiBase = dKeikasochiBase + ZeiCalc(taxInfo.mKzUrgHen1_Komi8, 63, 1080);

                    k = k - dKeikasochiBase;
                    k = SetRound(k, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[21].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[21].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bOo5 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg1_Zei5 * 80m / 100m;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    // dTaxBase2 first carries the ZeiCalc of the sales and is then reused for the
                    // returns side.
                    dTaxBase2 = taxInfo.mKzUrg1_Komi5 - taxInfo.mItakuTesu1_5;
                    dTaxBase2 = ZeiCalc(dTaxBase2, 4, 105);
                    dKeikasochiBase = dKeikasochiBase + dTaxBase2;

                    // The 5% tax on returns is scaled by 80 / 100 and rounded like the sales side.
                    dTaxBase2 = taxInfo.mKzUrgHen1_Zei5 * 80m / 100m;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);

                    dTaxBase2 = dTaxBase2 + ZeiCalc(taxInfo.mKzUrgHen1_Komi5, 4, 105);

                    dKeikasochiBase = dKeikasochiBase - dTaxBase2;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[21].kin[1] = dKeikasochiBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[21].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    // 3%: unlike the other columns, the recorded 3% tax is added in full, with no
                    // scaling and no separate rounding.
                    bool bOo3 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.One, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg1_Komi3 - taxInfo.mItakuTesu1_3;
                    // The 3% tax-inclusive sales less commission go through ZeiCalc with 3 and
                    // 103.
                    dTaxBase = ZeiCalc(dTaxBase, 3, 103);
                    // Example: with ZeiCalc giving 30 and a recorded tax of 15, the sales side is
                    // 45.
                    dTaxBase = dTaxBase + taxInfo.mKzUrg1_Zei3;

                    // Returns: ZeiCalc of the tax-inclusive 3% returns, plus the recorded tax on
                    // returns, also unscaled.
                    dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen1_Komi3, 3, 103);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen1_Zei3;

                    dTaxBase = dTaxBase - dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[21].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[21].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category two's tax goes to row 22, with the same formulas and the fields
                // numbered 2.
                bool bOo10_3_Zei = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent10);
                // ２
                dTaxBase = taxInfo.mKzUrg2_Zei10 * 78m / 100m;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                k = taxInfo.mKzUrg2_Komi10 - taxInfo.mItakuTesu2_10;
                k = ZeiCalc(k, 78, 1100);
                dTaxBase = dTaxBase + k;
                k = taxInfo.mKzUrgHen2_Zei10 * 78m / 100m;
                k = SetRound(k, 2, 0);
                dTaxBase = dTaxBase - k;

                dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen2_Komi10, 78, 1100);

                dTaxBase = dTaxBase - dTaxBase2;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[22].kin[3] = dTaxBase;
                if (bOo10_3_Zei == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[22].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% tax for category two goes into row 22 kin[4].
                bool bOo10_4_Zei = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent8K);
                // 軽減

                dTaxBase = taxInfo.mKzUrg2_Zei8K * 624m / 800m;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                k = taxInfo.mKzUrg2_Komi8K - taxInfo.mItakuTesu2_8K;
                k = ZeiCalc(k, 624, 10800);
                dTaxBase = dTaxBase + k;
                k = taxInfo.mKzUrgHen2_Zei8K * 624m / 800m;
                k = SetRound(k, 2, 0);
                dTaxBase = dTaxBase - k;

                dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen2_Komi8K, 624, 10800);

                dTaxBase = dTaxBase - dTaxBase2;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[22].kin[4] = dTaxBase;
                if (bOo10_4_Zei == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[22].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional tax for category two goes into Fuhyo5_2 row 22.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg2_Zei8 * 63m / 80m;
                    k = SetRound(k, 2, 0);

                    dKeikasochiBase = taxInfo.mKzUrg2_Komi8 - taxInfo.mItakuTesu2_8;
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 63, 1080);
                    k = k + dKeikasochiBase;

                    dKeikasochiBase = taxInfo.mKzUrgHen2_Zei8 * 63m / 80m;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    dKeikasochiBase = dKeikasochiBase + ZeiCalc(taxInfo.mKzUrgHen2_Komi8, 63, 1080);

                    k = k - dKeikasochiBase;
                    k = SetRound(k, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[22].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[22].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bOo5 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg2_Zei5 * 80m / 100m;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    dTaxBase2 = taxInfo.mKzUrg2_Komi5 - taxInfo.mItakuTesu2_5;
                    dTaxBase2 = ZeiCalc(dTaxBase2, 4, 105);
                    dKeikasochiBase = dKeikasochiBase + dTaxBase2;

                    dTaxBase2 = taxInfo.mKzUrgHen2_Zei5 * 80m / 100m;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);

                    dTaxBase2 = dTaxBase2 + ZeiCalc(taxInfo.mKzUrgHen2_Komi5, 4, 105);

                    dKeikasochiBase = dKeikasochiBase - dTaxBase2;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[22].kin[1] = dKeikasochiBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[22].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bOo3 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Two, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg2_Komi3 - taxInfo.mItakuTesu2_3;
                    dTaxBase = ZeiCalc(dTaxBase, 3, 103);
                    dTaxBase = dTaxBase + taxInfo.mKzUrg2_Zei3;

                    dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen2_Komi3, 3, 103);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen2_Zei3;

                    dTaxBase = dTaxBase - dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[22].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[22].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category three's tax goes to row 23.
                bool bOo10_5_Zei = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent10);
                // ３
                dTaxBase = taxInfo.mKzUrg3_Zei10 * 78m / 100m;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                k = taxInfo.mKzUrg3_Komi10 - taxInfo.mItakuTesu3_10;
                k = ZeiCalc(k, 78, 1100);
                dTaxBase = dTaxBase + k;
                k = taxInfo.mKzUrgHen3_Zei10 * 78m / 100m;
                k = SetRound(k, 2, 0);
                dTaxBase = dTaxBase - k;

                dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen3_Komi10, 78, 1100);

                dTaxBase = dTaxBase - dTaxBase2;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[23].kin[3] = dTaxBase;
                if (bOo10_5_Zei == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[23].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% tax for category three goes into row 23 kin[4].
                bool bOo10_6_Zei = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent8K);
                // 軽減

                dTaxBase = taxInfo.mKzUrg3_Zei8K * 624m / 800m;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                k = taxInfo.mKzUrg3_Komi8K - taxInfo.mItakuTesu3_8K;
                k = ZeiCalc(k, 624, 10800);
                dTaxBase = dTaxBase + k;
                k = taxInfo.mKzUrgHen3_Zei8K * 624m / 800m;
                k = SetRound(k, 2, 0);
                dTaxBase = dTaxBase - k;

                dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen3_Komi8K, 624, 10800);

                dTaxBase = dTaxBase - dTaxBase2;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[23].kin[4] = dTaxBase;
                if (bOo10_6_Zei == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[23].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional tax for category three goes into Fuhyo5_2 row 23.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg3_Zei8 * 63m / 80m;
                    k = SetRound(k, 2, 0);

                    dKeikasochiBase = taxInfo.mKzUrg3_Komi8 - taxInfo.mItakuTesu3_8;
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 63, 1080);
                    k = k + dKeikasochiBase;

                    dKeikasochiBase = taxInfo.mKzUrgHen3_Zei8 * 63m / 80m;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    dKeikasochiBase = dKeikasochiBase + ZeiCalc(taxInfo.mKzUrgHen3_Komi8, 63, 1080);

                    k = k - dKeikasochiBase;
                    k = SetRound(k, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[23].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[23].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bOo5 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg3_Zei5 * 80m / 100m;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    dTaxBase2 = taxInfo.mKzUrg3_Komi5 - taxInfo.mItakuTesu3_5;
                    dTaxBase2 = ZeiCalc(dTaxBase2, 4, 105);
                    dKeikasochiBase = dKeikasochiBase + dTaxBase2;

                    dTaxBase2 = taxInfo.mKzUrgHen3_Zei5 * 80m / 100m;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);

                    dTaxBase2 = dTaxBase2 + ZeiCalc(taxInfo.mKzUrgHen3_Komi5, 4, 105);

                    dKeikasochiBase = dKeikasochiBase - dTaxBase2;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[23].kin[1] = dKeikasochiBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[23].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bOo3 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Three, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg3_Komi3 - taxInfo.mItakuTesu3_3;
                    dTaxBase = ZeiCalc(dTaxBase, 3, 103);
                    dTaxBase = dTaxBase + taxInfo.mKzUrg3_Zei3;

                    dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen3_Komi3, 3, 103);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen3_Zei3;

                    dTaxBase = dTaxBase - dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[23].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[23].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category four's tax goes to row 24.
                bool bOo10_7_Zei = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent10);
                // ４
                dTaxBase = taxInfo.mKzUrg4_Zei10 * 78m / 100m;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                k = taxInfo.mKzUrg4_Komi10 - taxInfo.mItakuTesu4_10;
                k = ZeiCalc(k, 78, 1100);
                dTaxBase = dTaxBase + k;
                k = taxInfo.mKzUrgHen4_Zei10 * 78m / 100m;
                k = SetRound(k, 2, 0);
                dTaxBase = dTaxBase - k;

                dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen4_Komi10, 78, 1100);

                dTaxBase = dTaxBase - dTaxBase2;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[24].kin[3] = dTaxBase;
                if (bOo10_7_Zei == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[24].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% tax for category four goes into row 24 kin[4].
                bool bOo10_8_Zei = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent8K);
                // 軽減

                dTaxBase = taxInfo.mKzUrg4_Zei8K * 624m / 800m;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                k = taxInfo.mKzUrg4_Komi8K - taxInfo.mItakuTesu4_8K;
                k = ZeiCalc(k, 624, 10800);
                dTaxBase = dTaxBase + k;
                k = taxInfo.mKzUrgHen4_Zei8K * 624m / 800m;
                k = SetRound(k, 2, 0);
                dTaxBase = dTaxBase - k;

                dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen4_Komi8K, 624, 10800);

                dTaxBase = dTaxBase - dTaxBase2;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[24].kin[4] = dTaxBase;
                if (bOo10_8_Zei == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[24].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional tax for category four goes into Fuhyo5_2 row 24.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg4_Zei8 * 63m / 80m;
                    k = SetRound(k, 2, 0);

                    dKeikasochiBase = taxInfo.mKzUrg4_Komi8 - taxInfo.mItakuTesu4_8;
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 63, 1080);
                    k = k + dKeikasochiBase;

                    dKeikasochiBase = taxInfo.mKzUrgHen4_Zei8 * 63m / 80m;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    dKeikasochiBase = dKeikasochiBase + ZeiCalc(taxInfo.mKzUrgHen4_Komi8, 63, 1080);

                    k = k - dKeikasochiBase;
                    k = SetRound(k, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[24].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[24].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bOo5 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg4_Zei5 * 80m / 100m;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    dTaxBase2 = taxInfo.mKzUrg4_Komi5 - taxInfo.mItakuTesu4_5;
                    dTaxBase2 = ZeiCalc(dTaxBase2, 4, 105);
                    dKeikasochiBase = dKeikasochiBase + dTaxBase2;

                    dTaxBase2 = taxInfo.mKzUrgHen4_Zei5 * 80m / 100m;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);

                    dTaxBase2 = dTaxBase2 + ZeiCalc(taxInfo.mKzUrgHen4_Komi5, 4, 105);

                    dKeikasochiBase = dKeikasochiBase - dTaxBase2;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[24].kin[1] = dKeikasochiBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[24].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bOo3 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Four, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg4_Komi3 - taxInfo.mItakuTesu4_3;
                    dTaxBase = ZeiCalc(dTaxBase, 3, 103);
                    dTaxBase = dTaxBase + taxInfo.mKzUrg4_Zei3;

                    dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen4_Komi3, 3, 103);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen4_Zei3;

                    dTaxBase = dTaxBase - dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[24].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[24].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category five's tax goes to row 25.
                bool bOo10_9_Zei = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent10);
                // ５
                dTaxBase = taxInfo.mKzUrg5_Zei10 * 78m / 100m;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                k = taxInfo.mKzUrg5_Komi10 - taxInfo.mItakuTesu5_10;
                k = ZeiCalc(k, 78, 1100);
                dTaxBase = dTaxBase + k;
                k = taxInfo.mKzUrgHen5_Zei10 * 78m / 100m;
                k = SetRound(k, 2, 0);
                dTaxBase = dTaxBase - k;

                dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen5_Komi10, 78, 1100);

                dTaxBase = dTaxBase - dTaxBase2;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[25].kin[3] = dTaxBase;
                if (bOo10_9_Zei == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[25].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% tax for category five goes into row 25 kin[4].
                bool bOo10_10_Zei = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent8K);
                // 軽減

                dTaxBase = taxInfo.mKzUrg5_Zei8K * 624m / 800m;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                k = taxInfo.mKzUrg5_Komi8K - taxInfo.mItakuTesu5_8K;
                k = ZeiCalc(k, 624, 10800);
                dTaxBase = dTaxBase + k;
                k = taxInfo.mKzUrgHen5_Zei8K * 624m / 800m;
                k = SetRound(k, 2, 0);
                dTaxBase = dTaxBase - k;

                dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen5_Komi8K, 624, 10800);

                dTaxBase = dTaxBase - dTaxBase2;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[25].kin[4] = dTaxBase;
                if (bOo10_10_Zei == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[25].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional tax for category five goes into Fuhyo5_2 row 25.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg5_Zei8 * 63m / 80m;
                    k = SetRound(k, 2, 0);

                    dKeikasochiBase = taxInfo.mKzUrg5_Komi8 - taxInfo.mItakuTesu5_8;
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 63, 1080);
                    k = k + dKeikasochiBase;

                    dKeikasochiBase = taxInfo.mKzUrgHen5_Zei8 * 63m / 80m;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    dKeikasochiBase = dKeikasochiBase + ZeiCalc(taxInfo.mKzUrgHen5_Komi8, 63, 1080);

                    k = k - dKeikasochiBase;
                    k = SetRound(k, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[25].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[25].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bOo5 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg5_Zei5 * 80m / 100m;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    dTaxBase2 = taxInfo.mKzUrg5_Komi5 - taxInfo.mItakuTesu5_5;
                    dTaxBase2 = ZeiCalc(dTaxBase2, 4, 105);
                    dKeikasochiBase = dKeikasochiBase + dTaxBase2;

                    dTaxBase2 = taxInfo.mKzUrgHen5_Zei5 * 80m / 100m;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);

                    dTaxBase2 = dTaxBase2 + ZeiCalc(taxInfo.mKzUrgHen5_Komi5, 4, 105);

                    dKeikasochiBase = dKeikasochiBase - dTaxBase2;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[25].kin[1] = dKeikasochiBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[25].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bOo3 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Five, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg5_Komi3 - taxInfo.mItakuTesu5_3;
                    dTaxBase = ZeiCalc(dTaxBase, 3, 103);
                    dTaxBase = dTaxBase + taxInfo.mKzUrg5_Zei3;

                    dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen5_Komi3, 3, 103);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen5_Zei3;

                    dTaxBase = dTaxBase - dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[25].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[25].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

                // Category six's tax goes to row 26, the last row written by this branch.
                bool bOo10_11 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent10);
                // ６
                dTaxBase = taxInfo.mKzUrg6_Zei10 * 78m / 100m;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                k = taxInfo.mKzUrg6_Komi10 - taxInfo.mItakuTesu6_10;
                k = ZeiCalc(k, 78, 1100);
                dTaxBase = dTaxBase + k;
                k = taxInfo.mKzUrgHen6_Zei10 * 78m / 100m;
                k = SetRound(k, 2, 0);
                dTaxBase = dTaxBase - k;

                dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen6_Komi10, 78, 1100);

                dTaxBase = dTaxBase - dTaxBase2;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[26].kin[3] = dTaxBase;
                if (bOo10_11 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[26].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Reduced 8% tax for category six goes into row 26 kin[4].
                bool bOo10_12 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent8K);
                // 軽減

                dTaxBase = taxInfo.mKzUrg6_Zei8K * 624m / 800m;
                dTaxBase = SetRound(dTaxBase, 2, 0);
                k = taxInfo.mKzUrg6_Komi8K - taxInfo.mItakuTesu6_8K;
                k = ZeiCalc(k, 624, 10800);
                dTaxBase = dTaxBase + k;
                k = taxInfo.mKzUrgHen6_Zei8K * 624m / 800m;
                k = SetRound(k, 2, 0);
                dTaxBase = dTaxBase - k;

                dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen6_Komi8K, 624, 10800);

                dTaxBase = dTaxBase - dTaxBase2;
                dTaxBase = SetRound(dTaxBase, 2, 0);

                shinkokuDat.Fuhyo5_1After2018.details[26].kin[4] = dTaxBase;
                if (bOo10_12 == true)
                {
                    shinkokuDat.Fuhyo5_1After2018.details[26].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // Transitional tax for category six goes into Fuhyo5_2 row 26.
                if (taxInfo.IsKeikaSochi)
                {
                    bool bOo8 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent8);
                    // 経過措置6.3%
                    k = taxInfo.mKzUrg6_Zei8 * 63m / 80m;
                    k = SetRound(k, 2, 0);

                    dKeikasochiBase = taxInfo.mKzUrg6_Komi8 - taxInfo.mItakuTesu6_8;
                    dKeikasochiBase = ZeiCalc(dKeikasochiBase, 63, 1080);
                    k = k + dKeikasochiBase;

                    dKeikasochiBase = taxInfo.mKzUrgHen6_Zei8 * 63m / 80m;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    dKeikasochiBase = dKeikasochiBase + ZeiCalc(taxInfo.mKzUrgHen6_Komi8, 63, 1080);

                    k = k - dKeikasochiBase;
                    k = SetRound(k, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[26].kin[2] = k;
                    if (bOo8 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[26].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }

                    bool bOo5 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent5);
                    // 経過措置4%
                    dKeikasochiBase = taxInfo.mKzUrg6_Zei5 * 80m / 100m;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    dTaxBase2 = taxInfo.mKzUrg6_Komi5 - taxInfo.mItakuTesu6_5;
                    dTaxBase2 = ZeiCalc(dTaxBase2, 4, 105);
                    dKeikasochiBase = dKeikasochiBase + dTaxBase2;

                    dTaxBase2 = taxInfo.mKzUrgHen6_Zei5 * 80m / 100m;
                    dTaxBase2 = SetRound(dTaxBase2, 2, 0);

                    dTaxBase2 = dTaxBase2 + ZeiCalc(taxInfo.mKzUrgHen6_Komi5, 4, 105);

                    dKeikasochiBase = dKeikasochiBase - dTaxBase2;
                    dKeikasochiBase = SetRound(dKeikasochiBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[26].kin[1] = dKeikasochiBase;
                    if (bOo5 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[26].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }

                    bool bOo3 = IsMotoAtaiZeroForTumiage(taxInfo, SZeiCondInfo.JigyoKbnValue.Six, S_SIWAKE.TaxRate.Percent3);
                    // 経過措置3%
                    dTaxBase = taxInfo.mKzUrg6_Komi3 - taxInfo.mItakuTesu6_3;
                    dTaxBase = ZeiCalc(dTaxBase, 3, 103);
                    dTaxBase = dTaxBase + taxInfo.mKzUrg6_Zei3;

                    dTaxBase2 = ZeiCalc(taxInfo.mKzUrgHen6_Komi3, 3, 103);
                    dTaxBase2 = dTaxBase2 + taxInfo.mKzUrgHen6_Zei3;

                    dTaxBase = dTaxBase - dTaxBase2;
                    dTaxBase = SetRound(dTaxBase, 2, 0);

                    shinkokuDat.Fuhyo5_2After2018.details[26].kin[0] = dTaxBase;
                    if (bOo3 == true)
                    {
                        shinkokuDat.Fuhyo5_2After2018.details[26].SetVisible(S_SIWAKE.TaxRate.Percent3);
                    }

                }

            }

            // Only the multi-category paths reach this call. It receives bBunshi_Bunbo and
            // bKyuzeiRituOoi from the row 4 netting, then the local bKanbenTotal5_2 and
            // bKanbenTotal5_1 flags in that order.
            CalcFuhyo5_2(taxInfo, shinkokuDat, bBunshi_Bunbo, bKyuzeiRituOoi, bKanbenTotal5_2, bKanbenTotal5_1);
        }
    }
}
