/*
 * Fills the tax rows of the Fuhyo4_1After2018 sheet in shinkokuDat and, only when IsKeikaSochi is
 * set, those of Fuhyo4_2After2018, then copies three row totals into the Fuhyo5 sheets. Per-rate
 * amounts come from GetSyubetuAmount, taxInfo fields or the special-case helpers and become base,
 * tax and adjustment rows. Their columns are then summed into row totals, with each Fuhyo4_2 total
 * carried into Fuhyo4_1 as kyuZeiRituTotal. CalcFuhyo5 and CalcFuhyo5_3 run partway through, and
 * CopyKinAndTotal pairs row 4 with a Fuhyo5 row only after them, so the difference, refund and
 * ratio rows that read row 4 must stay below those calls.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2004
{
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        #region Fuhyo4_CalcNormal
        /// <summary>
        /// Writes straight into the details arrays of shinkokuDat and returns nothing. Rows are
        /// addressed by fixed indexes. Within a row, kin[0] to kin[4] hold the 3, 5, 8, 10 and 8K
        /// columns, as the SetVisible call after each write shows. Fuhyo4_1 fills kin[3] and
        /// kin[4], and Fuhyo4_2 fills kin[0] to kin[2]. The steps must keep their order because
        /// later rows read earlier rows back out of shinkokuDat rather than from locals.
        /// </summary>
        private void CalcFuhyo4(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
        {
            // Scratch accumulators reused from row to row. While the rows are built,
            // kin_Komidehanbai_Kei carries the 10 column (kin[3]), kin_zei_uriage_Keigen_num the
            // 8K column (kin[4]), kin_zei_4 the 8 column (kin[2]), kin_zei_3 the 5 column (kin[1])
            // and kin_zei_5 the 3 column (kin[0]). Later steps reuse them more loosely, for
            // example kin_zei_uriage_Keigen_num for row 15 of the 10 column, so read each one only
            // as its latest assignment.
            var kin_Komidehanbai_Kei = 0m;
            var kin_zei_uriage_Keigen_num = 0m;
            var kin_zei_4 = 0m;
            var kin_zei_3 = 0m;
            var kin_zei_5 = 0m;
            // kin_Komidehanbai_Standard and kin_uriage_Keigen hold the Komi-derived second part of
            // row 2 in the IsUriageTumiage branch. kin_Taika_10 and kin_Taika_8K keep the
            // special-case base sums before their last rounding.
            var kin_Komidehanbai_Standard = 0m;
            var kin_uriage_Keigen = 0m;
            var kin_Kazeihyojun_10 = 0m;
            var kin_Kazeihyojun_8K = 0m;
            var kin_Taika_10 = 0m;
            var kin_Taika_8K = 0m;

            // Seven amounts per rate, fetched in this order by the second GetSyubetuAmount
            // argument 0 to 6: the three Uri kinds, Uri_Jogai, then the three Hen kinds. The
            // suffix names the rate group: 10, 8K, 8, 5 and 3.
            var kin_Uri_Nuki10 = 0m;
            var kin_Uri_Zei10 = 0m;
            var kin_Uri_Komi10 = 0m;
            var kin_Uri_Jogai10 = 0m;
            var kin_Hen_Nuki10 = 0m;
            var kin_Hen_Zei10 = 0m;
            var kin_Hen_Komi10 = 0m;

            var kin_Uri_Nuki8K = 0m;
            var kin_Uri_Zei8K = 0m;
            var kin_Uri_Komi8K = 0m;
            var kin_Uri_Jogai8K = 0m;
            var kin_Hen_Nuki8K = 0m;
            var kin_Hen_Zei8K = 0m;
            var kin_Hen_Komi8K = 0m;

            var kin_Uri_Nuki8 = 0m;
            var kin_Uri_Zei8 = 0m;
            var kin_Uri_Komi8 = 0m;
            var kin_Uri_Jogai8 = 0m;
            var kin_Hen_Nuki8 = 0m;
            var kin_Hen_Zei8 = 0m;
            var kin_Hen_Komi8 = 0m;

            var kin_Uri_Nuki5 = 0m;
            var kin_Uri_Zei5 = 0m;
            var kin_Uri_Komi5 = 0m;
            var kin_Uri_Jogai5 = 0m;
            var kin_Hen_Nuki5 = 0m;
            var kin_Hen_Zei5 = 0m;
            var kin_Hen_Komi5 = 0m;

            var kin_Uri_Nuki3 = 0m;
            var kin_Uri_Zei3 = 0m;
            var kin_Uri_Komi3 = 0m;
            var kin_Uri_Jogai3 = 0m;
            var kin_Hen_Nuki3 = 0m;
            var kin_Hen_Zei3 = 0m;
            var kin_Hen_Komi3 = 0m;

            // k_hyou4_sagaku is set once row 4 is known and decides how rows 7, 9, 10 and 13 to 18
            // are rebuilt. wari_1 to wari_3 hold the second part of a tax amount before it is
            // added to the first.
            var k_hyou4_sagaku = false;
            var k_hyou5_1 = false;
            var k_hyou5_2 = false;
            var wari_1 = 0m;
            var wari_2 = 0m;
            var wari_3 = 0m;

            // dat is passed by ref so CalcKani can fill or replace it. It is read later only in
            // the UseUrgTokurei branches, for the 10 and 8K figures of rows 3, 5 and 6.
            var dat = new TokureiOutputKani();
            if (taxInfo.UseUrgTokurei10Days)
            {
                CalcTokureiForFuhyo.CalcKani(SZeiTokureiCalcParam.TokureiUriage10DaysKani, ref dat);
            }

            // Declared here but first assigned near the end, where it records whether any Fuhyo4_1
            // row carries a nonzero, visible kyuZeiRituTotal.
            bool bSpecialCase;
            if (taxInfo.UseUrgTokurei)
            {
                // keisan supplies the starting base amounts. mKei10 seeds the 8K base and mKei11
                // the 10 base, and the six-part sums below are added on top of them.
                var keisan = CalcTokureiHelper.CalcTokureiUriage10DaysKani(SZeiTokureiCalcParam);
                kin_Kazeihyojun_8K = keisan.mKei10;
                kin_Kazeihyojun_10 = keisan.mKei11;

                // 第４号様式に記載
                (shinkokuDat as SZeiReport).PaperTokureiUriage10Days.SetDetails(SZeiTokureiCalcParam.TokureiUriage10DaysKani, keisan);

                // Sums the six m_KIGEN_JIGYOU fields as one tax-included figure and divides it by
                // 1.10 before adding it to the keisan base. Example: six fields totalling 110,000
                // give 100,000, and with mKei11 of 50,000 the sum is 150,000.
                kin_Komidehanbai_Kei = SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU1 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU2 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU3 +
                                       SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU4 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU5 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU6;
                kin_Komidehanbai_Kei = kin_Komidehanbai_Kei * 100 / 110;
                // SetRound with 0 is applied to the divided amount before it is added, so the
                // addition works on the already-rounded share and not on a long decimal fraction.
                kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, 0);
                // The chained assignment keeps the sum in kin_Taika_10 before the SetRound call
                // with -3 changes kin_Kazeihyojun_10, so the sheet later gets both forms.
                // kin_Taika_10 goes to row 1 and the rounded kin_Kazeihyojun_10 to row 0 of the 10
                // column. Swapping these two lines would put the rounded figure in both rows.
                kin_Kazeihyojun_10 = kin_Taika_10 = kin_Kazeihyojun_10 + kin_Komidehanbai_Kei;
                kin_Kazeihyojun_10 = SetRound(kin_Kazeihyojun_10, 2, -3);


                // Same steps for the m_KIGEN_Keigen_JIGYOU fields with a 1.08 divisor, feeding the
                // 8K column: 108,000 in these fields becomes 100,000 before mKei10 is added.
                kin_Komidehanbai_Kei = SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU1 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU2 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU3 +
                                       SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU4 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU5 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU6;

                kin_Komidehanbai_Kei = kin_Komidehanbai_Kei * 100 / 108;
                kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, 0);


                // As above, kin_Taika_8K keeps the unrounded sum for row 1, and kin_Kazeihyojun_8K
                // gets the -3 rounding for row 0.
                kin_Kazeihyojun_8K = kin_Taika_8K = kin_Kazeihyojun_8K + kin_Komidehanbai_Kei;
                kin_Kazeihyojun_8K = SetRound(kin_Kazeihyojun_8K, 2, -3);


            }

            // The third argument selects the rate and equals the kin column that rate is written
            // to: 3 for 10, 4 for 8K, 2 for 8, 1 for 5 and 0 for 3. All thirty-five reads happen
            // before the IsUriageTumiage split, so both branches share the same inputs.
            kin_Uri_Nuki10 = GetSyubetuAmount(taxInfo, 0, 3);
            kin_Uri_Zei10 = GetSyubetuAmount(taxInfo, 1, 3);
            kin_Uri_Komi10 = GetSyubetuAmount(taxInfo, 2, 3);
            kin_Uri_Jogai10 = GetSyubetuAmount(taxInfo, 3, 3);
            kin_Hen_Nuki10 = GetSyubetuAmount(taxInfo, 4, 3);
            kin_Hen_Zei10 = GetSyubetuAmount(taxInfo, 5, 3);
            kin_Hen_Komi10 = GetSyubetuAmount(taxInfo, 6, 3);


            kin_Uri_Nuki8K = GetSyubetuAmount(taxInfo, 0, 4);
            kin_Uri_Zei8K = GetSyubetuAmount(taxInfo, 1, 4);
            kin_Uri_Komi8K = GetSyubetuAmount(taxInfo, 2, 4);
            kin_Uri_Jogai8K = GetSyubetuAmount(taxInfo, 3, 4);
            kin_Hen_Nuki8K = GetSyubetuAmount(taxInfo, 4, 4);
            kin_Hen_Zei8K = GetSyubetuAmount(taxInfo, 5, 4);
            kin_Hen_Komi8K = GetSyubetuAmount(taxInfo, 6, 4);


            kin_Uri_Nuki8 = GetSyubetuAmount(taxInfo, 0, 2);
            kin_Uri_Zei8 = GetSyubetuAmount(taxInfo, 1, 2);
            kin_Uri_Komi8 = GetSyubetuAmount(taxInfo, 2, 2);
            kin_Uri_Jogai8 = GetSyubetuAmount(taxInfo, 3, 2);
            kin_Hen_Nuki8 = GetSyubetuAmount(taxInfo, 4, 2);
            kin_Hen_Zei8 = GetSyubetuAmount(taxInfo, 5, 2);
            kin_Hen_Komi8 = GetSyubetuAmount(taxInfo, 6, 2);


            kin_Uri_Nuki5 = GetSyubetuAmount(taxInfo, 0, 1);
            kin_Uri_Zei5 = GetSyubetuAmount(taxInfo, 1, 1);
            kin_Uri_Komi5 = GetSyubetuAmount(taxInfo, 2, 1);
            kin_Uri_Jogai5 = GetSyubetuAmount(taxInfo, 3, 1);
            kin_Hen_Nuki5 = GetSyubetuAmount(taxInfo, 4, 1);
            kin_Hen_Zei5 = GetSyubetuAmount(taxInfo, 5, 1);
            kin_Hen_Komi5 = GetSyubetuAmount(taxInfo, 6, 1);


            kin_Uri_Nuki3 = GetSyubetuAmount(taxInfo, 0, 0);
            kin_Uri_Zei3 = GetSyubetuAmount(taxInfo, 1, 0);
            kin_Uri_Komi3 = GetSyubetuAmount(taxInfo, 2, 0);
            kin_Uri_Jogai3 = GetSyubetuAmount(taxInfo, 3, 0);
            kin_Hen_Nuki3 = GetSyubetuAmount(taxInfo, 4, 0);
            kin_Hen_Zei3 = GetSyubetuAmount(taxInfo, 5, 0);
            kin_Hen_Komi3 = GetSyubetuAmount(taxInfo, 6, 0);

            // The rows are built in one of two ways. When IsUriageTumiage is false, every sales
            // amount is treated as tax-included and divided down by its rate. When it is true, Zei
            // amounts are scaled by a fixed ratio, only Komi amounts are divided down, and Nuki is
            // added as it stands.
            if (taxInfo.IsUriageTumiage == false)
            {
                // With the special case, row 1 takes the Taika sums from the top of the method
                // rather than recomputing them from GetSyubetuAmount.
                if (taxInfo.UseUrgTokurei)
                {
                    shinkokuDat.Fuhyo4_1After2018.details[1].kin[3] = kin_Taika_10;
                    shinkokuDat.Fuhyo4_1After2018.details[1].SetVisible(S_SIWAKE.TaxRate.Percent10);
                    shinkokuDat.Fuhyo4_1After2018.details[1].kin[4] = kin_Taika_8K;
                    shinkokuDat.Fuhyo4_1After2018.details[1].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                else
                {
                    // Row 1 of the 10 column: Nuki, Zei and Komi are added, Jogai is taken away,
                    // and the result is divided by 1.10. Example: 50,000 + 5,000 + 55,000 − 0 =
                    // 110,000, giving 100,000 before SetRound with 0.
                    kin_Komidehanbai_Kei = (kin_Uri_Nuki10 + kin_Uri_Zei10 + kin_Uri_Komi10 - kin_Uri_Jogai10) * 100 / 110;
                    kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, 0);
                    shinkokuDat.Fuhyo4_1After2018.details[1].kin[3] = kin_Komidehanbai_Kei;
                    shinkokuDat.Fuhyo4_1After2018.details[1].SetVisible(S_SIWAKE.TaxRate.Percent10);

                    // Same for the 8K column with 1.08: 108,000 after the Jogai subtraction
                    // becomes 100,000.
                    kin_zei_uriage_Keigen_num = (kin_Uri_Nuki8K + kin_Uri_Zei8K + kin_Uri_Komi8K - kin_Uri_Jogai8K) * 100 / 108;
                    kin_zei_uriage_Keigen_num = SetRound(kin_zei_uriage_Keigen_num, 2, 0);

                    shinkokuDat.Fuhyo4_1After2018.details[1].kin[4] = kin_zei_uriage_Keigen_num;
                    shinkokuDat.Fuhyo4_1After2018.details[1].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                // The old-rate columns exist only on Fuhyo4_2After2018, so each of their rows is
                // gated on IsKeikaSochi. This method never writes Fuhyo4_2 without it.
                if (taxInfo.IsKeikaSochi)
                {
                    // Divisors follow the column: 108 for the 8 column (kin[2]), 105 for 5
                    // (kin[1]) and 103 for 3 (kin[0]). Example: 105,000 in the 5 group gives
                    // 100,000.
                    kin_zei_4 = (kin_Uri_Nuki8 + kin_Uri_Zei8 + kin_Uri_Komi8 - kin_Uri_Jogai8) * 100 / 108;
                    kin_zei_4 = SetRound(kin_zei_4, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[1].kin[2] = kin_zei_4;
                    shinkokuDat.Fuhyo4_2After2018.details[1].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    kin_zei_3 = (kin_Uri_Nuki5 + kin_Uri_Zei5 + kin_Uri_Komi5 - kin_Uri_Jogai5) * 100 / 105;
                    kin_zei_3 = SetRound(kin_zei_3, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[1].kin[1] = kin_zei_3;
                    shinkokuDat.Fuhyo4_2After2018.details[1].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    kin_zei_5 = (kin_Uri_Nuki3 + kin_Uri_Zei3 + kin_Uri_Komi3 - kin_Uri_Jogai3) * 100 / 103;
                    kin_zei_5 = SetRound(kin_zei_5, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[1].kin[0] = kin_zei_5;
                    shinkokuDat.Fuhyo4_2After2018.details[1].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                // Row 0 is the base row. In the special case it takes the values already rounded
                // with -3 at the top; otherwise it is derived from row 1 on the sheet.
                if (taxInfo.UseUrgTokurei)
                {
                    shinkokuDat.Fuhyo4_1After2018.details[0].kin[3] = kin_Kazeihyojun_10;
                    shinkokuDat.Fuhyo4_1After2018.details[0].SetVisible(S_SIWAKE.TaxRate.Percent10);
                    shinkokuDat.Fuhyo4_1After2018.details[0].kin[4] = kin_Kazeihyojun_8K;
                    shinkokuDat.Fuhyo4_1After2018.details[0].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
                else
                {
                    // Reads row 1 back from the sheet instead of a local, so row 1 must already be
                    // written, and a change to how row 1 is stored changes row 0 as well.
                    kin_Komidehanbai_Kei = shinkokuDat.Fuhyo4_1After2018.details[1].kin[3];
                    kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, -3);
                    shinkokuDat.Fuhyo4_1After2018.details[0].kin[3] = kin_Komidehanbai_Kei;
                    shinkokuDat.Fuhyo4_1After2018.details[0].SetVisible(S_SIWAKE.TaxRate.Percent10);

                    kin_zei_uriage_Keigen_num = shinkokuDat.Fuhyo4_1After2018.details[1].kin[4];
                    kin_zei_uriage_Keigen_num = SetRound(kin_zei_uriage_Keigen_num, 2, -3);
                    shinkokuDat.Fuhyo4_1After2018.details[0].kin[4] = kin_zei_uriage_Keigen_num;
                    shinkokuDat.Fuhyo4_1After2018.details[0].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }

                if (taxInfo.IsKeikaSochi)
                {
                    // Each old-rate row 0 also comes from its own row 1 through SetRound with -3,
                    // one column at a time.
                    kin_zei_4 = shinkokuDat.Fuhyo4_2After2018.details[1].kin[2];
                    kin_zei_4 = SetRound(kin_zei_4, 2, -3);
                    shinkokuDat.Fuhyo4_2After2018.details[0].kin[2] = kin_zei_4;
                    shinkokuDat.Fuhyo4_2After2018.details[0].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    kin_zei_3 = shinkokuDat.Fuhyo4_2After2018.details[1].kin[1];
                    kin_zei_3 = SetRound(kin_zei_3, 2, -3);
                    shinkokuDat.Fuhyo4_2After2018.details[0].kin[1] = kin_zei_3;
                    shinkokuDat.Fuhyo4_2After2018.details[0].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    kin_zei_5 = shinkokuDat.Fuhyo4_2After2018.details[1].kin[0];
                    kin_zei_5 = SetRound(kin_zei_5, 2, -3);
                    shinkokuDat.Fuhyo4_2After2018.details[0].kin[0] = kin_zei_5;
                    shinkokuDat.Fuhyo4_2After2018.details[0].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                // 消費税額
                // 4号2行目 
                kin_Komidehanbai_Kei = shinkokuDat.Fuhyo4_1After2018.details[0].kin[3];
                // Row 2 is row 0 times a fixed factor: 78/1000 for the 10 column, and 624/10000
                // for 8K below. Example: a row 0 base of 150,000 gives 11,700, and 100,000 in the
                // 8K column gives 6,240. Because the factor is applied to the rounded row 0, row 2
                // depends on the -3 rounding above.
                kin_Komidehanbai_Kei = kin_Komidehanbai_Kei * 78 / 1000;
                kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, 0);

                shinkokuDat.Fuhyo4_1After2018.details[2].kin[3] = kin_Komidehanbai_Kei;
                shinkokuDat.Fuhyo4_1After2018.details[2].SetVisible(S_SIWAKE.TaxRate.Percent10);

                kin_zei_uriage_Keigen_num = shinkokuDat.Fuhyo4_1After2018.details[0].kin[4];
                kin_zei_uriage_Keigen_num = kin_zei_uriage_Keigen_num * 624 / 10000;
                kin_zei_uriage_Keigen_num = SetRound(kin_zei_uriage_Keigen_num, 2, 0);


                shinkokuDat.Fuhyo4_1After2018.details[2].kin[4] = kin_zei_uriage_Keigen_num;
                shinkokuDat.Fuhyo4_1After2018.details[2].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                if (taxInfo.IsKeikaSochi)
                {
                    kin_zei_4 = shinkokuDat.Fuhyo4_2After2018.details[0].kin[2];
                    // Old-rate factors on row 0 are 63/1000 for 8, 4/100 for 5 and 3/100 for 3.
                    // Example: 100,000 gives 6,300, 4,000 and 3,000 respectively.
                    kin_zei_4 = kin_zei_4 * 63 / 1000;
                    kin_zei_4 = SetRound(kin_zei_4, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[2].kin[2] = kin_zei_4;
                    shinkokuDat.Fuhyo4_2After2018.details[2].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    kin_zei_3 = shinkokuDat.Fuhyo4_2After2018.details[0].kin[1];
                    kin_zei_3 = kin_zei_3 * 4 / 100;
                    kin_zei_3 = SetRound(kin_zei_3, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[2].kin[1] = kin_zei_3;
                    shinkokuDat.Fuhyo4_2After2018.details[2].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    kin_zei_5 = shinkokuDat.Fuhyo4_2After2018.details[0].kin[0];
                    kin_zei_5 = kin_zei_5 * 3 / 100;
                    kin_zei_5 = SetRound(kin_zei_5, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[2].kin[0] = kin_zei_5;
                    shinkokuDat.Fuhyo4_2After2018.details[2].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                // 控除過大調整税額
                // 4号3行目 

                if (taxInfo.UseUrgTokurei)
                {
                    // In the special case, rows 3, 5 and 6 of the 10 and 8K columns take the Zei
                    // figures already held in dat, with no further scaling here.
                    kin_Komidehanbai_Kei = dat.KashidaoreKaisyu.Hyoujun10.Zei;
                }
                else
                {
                    // Otherwise the three mKasi_Kai amounts are summed and passed to ZeiCalc with
                    // 78 and 1100. As a ratio, 78/1100 equals 100/110 times 78/1000, the two
                    // factors that rows 1 and 2 apply one after the other, but here the pair goes
                    // to ZeiCalc in one step.
                    kin_Komidehanbai_Kei = taxInfo.mKasi_Kai_Nuki10 + taxInfo.mKasi_Kai_Zei10 + taxInfo.mKasi_Kai_Komi10;
                    kin_Komidehanbai_Kei = ZeiCalc(kin_Komidehanbai_Kei, 78, 1100);
                }
                shinkokuDat.Fuhyo4_1After2018.details[3].kin[3] = kin_Komidehanbai_Kei;
                shinkokuDat.Fuhyo4_1After2018.details[3].SetVisible(S_SIWAKE.TaxRate.Percent10);

                if (taxInfo.UseUrgTokurei)
                {
                    kin_zei_uriage_Keigen_num = dat.KashidaoreKaisyu.Keigen8.Zei;
                }
                else
                {
                    // The 8K pair 624 and 10800 likewise equals 100/108 times 624/10000.
                    kin_zei_uriage_Keigen_num = taxInfo.mKasi_Kai_Nuki8K + taxInfo.mKasi_Kai_Zei8K + taxInfo.mKasi_Kai_Komi8K;
                    kin_zei_uriage_Keigen_num = ZeiCalc(kin_zei_uriage_Keigen_num, 624, 10800);
                }
                shinkokuDat.Fuhyo4_1After2018.details[3].kin[4] = kin_zei_uriage_Keigen_num;
                shinkokuDat.Fuhyo4_1After2018.details[3].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                if (taxInfo.IsKeikaSochi)
                {
                    // The old-rate columns have no special-case source and read taxInfo whatever
                    // UseUrgTokurei says. Their pairs 63/1080, 4/105 and 3/103 match 100/108 times
                    // 63/1000, 100/105 times 4/100 and 100/103 times 3/100.
                    kin_zei_4 = taxInfo.mKasi_Kai_Nuki8 + taxInfo.mKasi_Kai_Zei8 + taxInfo.mKasi_Kai_Komi8;
                    kin_zei_4 = ZeiCalc(kin_zei_4, 63, 1080);
                    shinkokuDat.Fuhyo4_2After2018.details[3].kin[2] = kin_zei_4;
                    shinkokuDat.Fuhyo4_2After2018.details[3].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    kin_zei_3 = taxInfo.mKasi_Kai_Nuki5 + taxInfo.mKasi_Kai_Zei5 + taxInfo.mKasi_Kai_Komi5;
                    kin_zei_3 = ZeiCalc(kin_zei_3, 4, 105);
                    shinkokuDat.Fuhyo4_2After2018.details[3].kin[1] = kin_zei_3;
                    shinkokuDat.Fuhyo4_2After2018.details[3].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    kin_zei_5 = taxInfo.mKasi_Kai_Nuki3 + taxInfo.mKasi_Kai_Zei3 + taxInfo.mKasi_Kai_Komi3;
                    kin_zei_5 = ZeiCalc(kin_zei_5, 3, 103);
                    shinkokuDat.Fuhyo4_2After2018.details[3].kin[0] = kin_zei_5;
                    shinkokuDat.Fuhyo4_2After2018.details[3].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                // 返還等対価に係る税額
                // 4号5行目
                if (taxInfo.UseUrgTokurei)
                {
                    // Row 5 follows the row 3 pattern. In the non-special case its source is the
                    // three Hen amounts from GetSyubetuAmount instead of taxInfo fields.
                    kin_Komidehanbai_Kei = dat.JigyoGoukei.UriageHenkan.Hyoujun10.Zei;
                }
                else
                {
                    kin_Komidehanbai_Kei = ZeiCalc(kin_Hen_Nuki10 + kin_Hen_Zei10 + kin_Hen_Komi10, 78, 1100);
                }
                shinkokuDat.Fuhyo4_1After2018.details[5].kin[3] = kin_Komidehanbai_Kei;
                shinkokuDat.Fuhyo4_1After2018.details[5].SetVisible(S_SIWAKE.TaxRate.Percent10);

                if (taxInfo.UseUrgTokurei)
                {
                    kin_zei_uriage_Keigen_num = dat.JigyoGoukei.UriageHenkan.Keigen8.Zei;
                }
                else
                {
                    kin_zei_uriage_Keigen_num = ZeiCalc(kin_Hen_Nuki8K + kin_Hen_Zei8K + kin_Hen_Komi8K, 624, 10800);
                }
                shinkokuDat.Fuhyo4_1After2018.details[5].kin[4] = kin_zei_uriage_Keigen_num;
                shinkokuDat.Fuhyo4_1After2018.details[5].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                if (taxInfo.IsKeikaSochi)
                {
                    // Old-rate row 5 sums the three Hen amounts of each group and uses the same
                    // ZeiCalc pairs as row 3.
                    kin_zei_4 = ZeiCalc(kin_Hen_Nuki8 + kin_Hen_Zei8 + kin_Hen_Komi8, 63, 1080);
                    shinkokuDat.Fuhyo4_2After2018.details[5].kin[2] = kin_zei_4;
                    shinkokuDat.Fuhyo4_2After2018.details[5].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    kin_zei_3 = ZeiCalc(kin_Hen_Nuki5 + kin_Hen_Zei5 + kin_Hen_Komi5, 4, 105);
                    shinkokuDat.Fuhyo4_2After2018.details[5].kin[1] = kin_zei_3;
                    shinkokuDat.Fuhyo4_2After2018.details[5].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    kin_zei_5 = ZeiCalc(kin_Hen_Nuki3 + kin_Hen_Zei3 + kin_Hen_Komi3, 3, 103);
                    shinkokuDat.Fuhyo4_2After2018.details[5].kin[0] = kin_zei_5;
                    shinkokuDat.Fuhyo4_2After2018.details[5].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                // 貸倒れに係る消費税額
                // 4号6行目 
                if (taxInfo.UseUrgTokurei)
                {
                    // Row 6 repeats the row 3 pattern with the Kashidaore figures of dat and the
                    // mKasi_Son amounts of taxInfo.
                    kin_Komidehanbai_Kei = dat.Kashidaore.Hyoujun10.Zei;
                }
                else
                {
                    kin_Komidehanbai_Kei = taxInfo.mKasi_Son_Nuki10 + taxInfo.mKasi_Son_Zei10 + taxInfo.mKasi_Son_Komi10;
                    kin_Komidehanbai_Kei = ZeiCalc(kin_Komidehanbai_Kei, 78, 1100);
                }
                shinkokuDat.Fuhyo4_1After2018.details[6].kin[3] = kin_Komidehanbai_Kei;
                shinkokuDat.Fuhyo4_1After2018.details[6].SetVisible(S_SIWAKE.TaxRate.Percent10);

                if (taxInfo.UseUrgTokurei)
                {
                    kin_zei_uriage_Keigen_num = dat.Kashidaore.Keigen8.Zei;
                }
                else
                {
                    kin_zei_uriage_Keigen_num = taxInfo.mKasi_Son_Nuki8K + taxInfo.mKasi_Son_Zei8K + taxInfo.mKasi_Son_Komi8K;
                    kin_zei_uriage_Keigen_num = ZeiCalc(kin_zei_uriage_Keigen_num, 624, 10800);
                }
                shinkokuDat.Fuhyo4_1After2018.details[6].kin[4] = kin_zei_uriage_Keigen_num;
                shinkokuDat.Fuhyo4_1After2018.details[6].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                if (taxInfo.IsKeikaSochi)
                {
                    // Old-rate row 6 from the mKasi_Son groups, with the same three ZeiCalc pairs.
                    kin_zei_4 = taxInfo.mKasi_Son_Nuki8 + taxInfo.mKasi_Son_Zei8 + taxInfo.mKasi_Son_Komi8;
                    kin_zei_4 = ZeiCalc(kin_zei_4, 63, 1080);
                    shinkokuDat.Fuhyo4_2After2018.details[6].kin[2] = kin_zei_4;
                    shinkokuDat.Fuhyo4_2After2018.details[6].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    kin_zei_3 = taxInfo.mKasi_Son_Nuki5 + taxInfo.mKasi_Son_Zei5 + taxInfo.mKasi_Son_Komi5;
                    kin_zei_3 = ZeiCalc(kin_zei_3, 4, 105);
                    shinkokuDat.Fuhyo4_2After2018.details[6].kin[1] = kin_zei_3;
                    shinkokuDat.Fuhyo4_2After2018.details[6].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    kin_zei_5 = taxInfo.mKasi_Son_Nuki3 + taxInfo.mKasi_Son_Zei3 + taxInfo.mKasi_Son_Komi3;
                    kin_zei_5 = ZeiCalc(kin_zei_5, 3, 103);
                    shinkokuDat.Fuhyo4_2After2018.details[6].kin[0] = kin_zei_5;
                    shinkokuDat.Fuhyo4_2After2018.details[6].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }
            }
            else
            {
                // With IsUriageTumiage, only Komi minus Jogai is divided by 1.10; Nuki is added as
                // it stands, and Zei is not part of the base. Example: Komi 110,000, Jogai 0 and
                // Nuki 200,000 give 100,000 + 200,000 = 300,000, with SetRound and 0 after each
                // step. The special-case values are not read in this branch.
                kin_Komidehanbai_Kei = (kin_Uri_Komi10 - kin_Uri_Jogai10) * 100 / 110;
                kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, 0);
                kin_Komidehanbai_Kei = kin_Komidehanbai_Kei + kin_Uri_Nuki10;
                kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, 0);

                shinkokuDat.Fuhyo4_1After2018.details[1].kin[3] = kin_Komidehanbai_Kei;
                shinkokuDat.Fuhyo4_1After2018.details[1].SetVisible(S_SIWAKE.TaxRate.Percent10);

                // Same pattern for the 8K column with 1.08: Komi 108,000 and Nuki 50,000 give
                // 150,000.
                kin_zei_uriage_Keigen_num = (kin_Uri_Komi8K - kin_Uri_Jogai8K) * 100 / 108;
                kin_zei_uriage_Keigen_num = SetRound(kin_zei_uriage_Keigen_num, 2, 0);
                kin_zei_uriage_Keigen_num = kin_zei_uriage_Keigen_num + kin_Uri_Nuki8K;
                kin_zei_uriage_Keigen_num = SetRound(kin_zei_uriage_Keigen_num, 2, 0);

                shinkokuDat.Fuhyo4_1After2018.details[1].kin[4] = kin_zei_uriage_Keigen_num;
                shinkokuDat.Fuhyo4_1After2018.details[1].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                if (taxInfo.IsKeikaSochi)
                {
                    // The old-rate columns repeat the pattern with divisors 108, 105 and 103.
                    kin_zei_4 = (kin_Uri_Komi8 - kin_Uri_Jogai8) * 100 / 108;
                    kin_zei_4 = SetRound(kin_zei_4, 2, 0);
                    kin_zei_4 = kin_zei_4 + kin_Uri_Nuki8;
                    kin_zei_4 = SetRound(kin_zei_4, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[1].kin[2] = kin_zei_4;
                    shinkokuDat.Fuhyo4_2After2018.details[1].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    kin_zei_3 = (kin_Uri_Komi5 - kin_Uri_Jogai5) * 100 / 105;
                    kin_zei_3 = SetRound(kin_zei_3, 2, 0);
                    kin_zei_3 = kin_zei_3 + kin_Uri_Nuki5;
                    kin_zei_3 = SetRound(kin_zei_3, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[1].kin[1] = kin_zei_3;
                    shinkokuDat.Fuhyo4_2After2018.details[1].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    kin_zei_5 = (kin_Uri_Komi3 - kin_Uri_Jogai3) * 100 / 103;
                    kin_zei_5 = SetRound(kin_zei_5, 2, 0);
                    kin_zei_5 = kin_zei_5 + kin_Uri_Nuki3;
                    kin_zei_5 = SetRound(kin_zei_5, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[1].kin[0] = kin_zei_5;
                    shinkokuDat.Fuhyo4_2After2018.details[1].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                // Row 0 is again row 1 after SetRound with -3, exactly as in the other branch, so
                // it also needs row 1 written first.
                kin_Komidehanbai_Kei = shinkokuDat.Fuhyo4_1After2018.details[1].kin[3];
                kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, -3);
                shinkokuDat.Fuhyo4_1After2018.details[0].kin[3] = kin_Komidehanbai_Kei;
                shinkokuDat.Fuhyo4_1After2018.details[0].SetVisible(S_SIWAKE.TaxRate.Percent10);

                kin_zei_uriage_Keigen_num = shinkokuDat.Fuhyo4_1After2018.details[1].kin[4];
                kin_zei_uriage_Keigen_num = SetRound(kin_zei_uriage_Keigen_num, 2, -3);
                shinkokuDat.Fuhyo4_1After2018.details[0].kin[4] = kin_zei_uriage_Keigen_num;
                shinkokuDat.Fuhyo4_1After2018.details[0].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                if (taxInfo.IsKeikaSochi)
                {
                    kin_zei_4 = shinkokuDat.Fuhyo4_2After2018.details[1].kin[2];
                    kin_zei_4 = SetRound(kin_zei_4, 2, -3);
                    shinkokuDat.Fuhyo4_2After2018.details[0].kin[2] = kin_zei_4;
                    shinkokuDat.Fuhyo4_2After2018.details[0].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    kin_zei_3 = shinkokuDat.Fuhyo4_2After2018.details[1].kin[1];
                    kin_zei_3 = SetRound(kin_zei_3, 2, -3);
                    shinkokuDat.Fuhyo4_2After2018.details[0].kin[1] = kin_zei_3;
                    shinkokuDat.Fuhyo4_2After2018.details[0].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    kin_zei_5 = shinkokuDat.Fuhyo4_2After2018.details[1].kin[0];
                    kin_zei_5 = SetRound(kin_zei_5, 2, -3);
                    shinkokuDat.Fuhyo4_2After2018.details[0].kin[0] = kin_zei_5;
                    shinkokuDat.Fuhyo4_2After2018.details[0].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                // 消費税額
                // 4号2行目 
                kin_Komidehanbai_Kei = kin_Uri_Zei10;
                // Row 2 here has two parts. The Zei amount is scaled by 78/100. The Komi part is
                // rebuilt from Komi minus Jogai divided by 1.10, rounded with -3, then multiplied
                // by 78/1000. Nuki is not read for this row. Example: Zei 20,000 gives 15,600, and
                // Komi 110,000 gives 100,000 and then 7,800, so row 2 is 23,400.
                kin_Komidehanbai_Kei = kin_Komidehanbai_Kei * 78 / 100;
                kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, 0);

                kin_Komidehanbai_Standard = (kin_Uri_Komi10 - kin_Uri_Jogai10) * 100 / 110;
                kin_Komidehanbai_Standard = SetRound(kin_Komidehanbai_Standard, 2, -3);
                kin_Komidehanbai_Standard = kin_Komidehanbai_Standard * 78 / 1000;
                kin_Komidehanbai_Standard = SetRound(kin_Komidehanbai_Standard, 2, 0);

                kin_Komidehanbai_Kei = kin_Komidehanbai_Kei + kin_Komidehanbai_Standard;
                kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, 0);
                shinkokuDat.Fuhyo4_1After2018.details[2].kin[3] = kin_Komidehanbai_Kei;
                shinkokuDat.Fuhyo4_1After2018.details[2].SetVisible(S_SIWAKE.TaxRate.Percent10);

                kin_zei_uriage_Keigen_num = kin_Uri_Zei8K;
                // For 8K, Zei is scaled by 624/800, and the Komi part by 100/108 and then
                // 624/10000. Example: Zei 8,000 gives 6,240, and Komi 108,000 gives 100,000 and
                // then 6,240, for a sum of 12,480.
                kin_zei_uriage_Keigen_num = kin_zei_uriage_Keigen_num * 624 / 800;
                kin_zei_uriage_Keigen_num = SetRound(kin_zei_uriage_Keigen_num, 2, 0);

                kin_uriage_Keigen = (kin_Uri_Komi8K - kin_Uri_Jogai8K) * 100 / 108;
                kin_uriage_Keigen = SetRound(kin_uriage_Keigen, 2, -3);
                kin_uriage_Keigen = kin_uriage_Keigen * 624 / 10000;
                kin_uriage_Keigen = SetRound(kin_uriage_Keigen, 2, 0);

                kin_zei_uriage_Keigen_num = kin_zei_uriage_Keigen_num + kin_uriage_Keigen;
                kin_zei_uriage_Keigen_num = SetRound(kin_zei_uriage_Keigen_num, 2, 0);


                shinkokuDat.Fuhyo4_1After2018.details[2].kin[4] = kin_zei_uriage_Keigen_num;
                shinkokuDat.Fuhyo4_1After2018.details[2].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                if (taxInfo.IsKeikaSochi)
                {
                    // The Zei factors for the old-rate columns are 63/80 for 8 and 80/100 for 5,
                    // while the 3 column adds Zei unscaled. The Komi part uses the row 0 style
                    // factors 63/1000, 4/100 and 3/100. Example for 8: Zei 8,000 gives 6,300.
                    kin_zei_4 = kin_Uri_Zei8;
                    kin_zei_4 = kin_zei_4 * 63 / 80;
                    kin_zei_4 = SetRound(kin_zei_4, 2, 0);

                    // wari_1 to wari_3 each hold one column's Komi part, so the three columns
                    // never share a scratch value in this block.
                    wari_1 = (kin_Uri_Komi8 - kin_Uri_Jogai8) * 100 / 108;
                    wari_1 = SetRound(wari_1, 2, -3);
                    wari_1 = wari_1 * 63 / 1000;
                    wari_1 = SetRound(wari_1, 2, 0);

                    kin_zei_4 = kin_zei_4 + wari_1;
                    shinkokuDat.Fuhyo4_2After2018.details[2].kin[2] = kin_zei_4;
                    shinkokuDat.Fuhyo4_2After2018.details[2].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    kin_zei_3 = kin_Uri_Zei5;
                    // Example for the 5 column: Zei 5,000 gives 4,000, and Komi 105,000 gives
                    // 100,000 and then 4,000, for a total of 8,000.
                    kin_zei_3 = kin_zei_3 * 80 / 100;
                    kin_zei_3 = SetRound(kin_zei_3, 2, 0);

                    wari_2 = (kin_Uri_Komi5 - kin_Uri_Jogai5) * 100 / 105;
                    wari_2 = SetRound(wari_2, 2, -3);
                    wari_2 = wari_2 * 4 / 100;
                    wari_2 = SetRound(wari_2, 2, 0);

                    kin_zei_3 = kin_zei_3 + wari_2;
                    shinkokuDat.Fuhyo4_2After2018.details[2].kin[1] = kin_zei_3;
                    shinkokuDat.Fuhyo4_2After2018.details[2].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    // The 3 column takes its Zei amount with no scaling, so only the Komi part of
                    // this column goes through a rate factor.
                    kin_zei_5 = kin_Uri_Zei3;

                    wari_3 = (kin_Uri_Komi3 - kin_Uri_Jogai3) * 100 / 103;
                    wari_3 = SetRound(wari_3, 2, -3);
                    wari_3 = wari_3 * 3 / 100;
                    wari_3 = SetRound(wari_3, 2, 0);

                    kin_zei_5 = kin_zei_5 + wari_3;
                    shinkokuDat.Fuhyo4_2After2018.details[2].kin[0] = kin_zei_5;
                    shinkokuDat.Fuhyo4_2After2018.details[2].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                // 控除過大調整税額
                // 4号3行目 
                kin_Komidehanbai_Kei = taxInfo.mKasi_Kai_Zei10;
                // Row 3 splits mKasi_Kai the same way as row 2. The Zei field is scaled by 78/100,
                // the Komi field goes through ZeiCalc with 78 and 1100, and the two are added; the
                // Nuki field is not read in this branch. Example: a Zei field of 1,000 gives 780.
                kin_Komidehanbai_Kei = kin_Komidehanbai_Kei * 78 / 100;
                kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, 0);

                wari_1 = ZeiCalc(taxInfo.mKasi_Kai_Komi10, 78, 1100);
                kin_Komidehanbai_Kei = kin_Komidehanbai_Kei + wari_1;
                kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, 0);

                shinkokuDat.Fuhyo4_1After2018.details[3].kin[3] = kin_Komidehanbai_Kei;
                shinkokuDat.Fuhyo4_1After2018.details[3].SetVisible(S_SIWAKE.TaxRate.Percent10);

                kin_zei_uriage_Keigen_num = taxInfo.mKasi_Kai_Zei8K;
                // For 8K, the Zei field is scaled by 624/800 and the Komi field goes through
                // ZeiCalc with 624 and 10800, the same pair as the other branch.
                kin_zei_uriage_Keigen_num = kin_zei_uriage_Keigen_num * 624 / 800;
                kin_zei_uriage_Keigen_num = SetRound(kin_zei_uriage_Keigen_num, 2, 0);

                wari_1 = ZeiCalc(taxInfo.mKasi_Kai_Komi8K, 624, 10800);
                kin_zei_uriage_Keigen_num = kin_zei_uriage_Keigen_num + wari_1;
                kin_zei_uriage_Keigen_num = SetRound(kin_zei_uriage_Keigen_num, 2, 0);

                shinkokuDat.Fuhyo4_1After2018.details[3].kin[4] = kin_zei_uriage_Keigen_num;
                shinkokuDat.Fuhyo4_1After2018.details[3].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                if (taxInfo.IsKeikaSochi)
                {
                    // Old-rate row 3: Zei is scaled by 63/80 or 80/100, or taken unscaled for the
                    // 3 column, plus ZeiCalc on the Komi field with the same pairs used in the
                    // other branch.
                    kin_zei_4 = taxInfo.mKasi_Kai_Zei8;
                    kin_zei_4 = kin_zei_4 * 63 / 80;
                    kin_zei_4 = SetRound(kin_zei_4, 2, 0);

                    wari_1 = ZeiCalc(taxInfo.mKasi_Kai_Komi8, 63, 1080);

                    kin_zei_4 = kin_zei_4 + wari_1;
                    kin_zei_4 = SetRound(kin_zei_4, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[3].kin[2] = kin_zei_4;
                    shinkokuDat.Fuhyo4_2After2018.details[3].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    kin_zei_3 = taxInfo.mKasi_Kai_Zei5;
                    kin_zei_3 = kin_zei_3 * 80 / 100;
                    kin_zei_3 = SetRound(kin_zei_3, 2, 0);

                    wari_1 = ZeiCalc(taxInfo.mKasi_Kai_Komi5, 4, 105);
                    kin_zei_3 = kin_zei_3 + wari_1;
                    kin_zei_3 = SetRound(kin_zei_3, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[3].kin[1] = kin_zei_3;
                    shinkokuDat.Fuhyo4_2After2018.details[3].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    kin_zei_5 = taxInfo.mKasi_Kai_Zei3;

                    wari_1 = ZeiCalc(taxInfo.mKasi_Kai_Komi3, 3, 103);

                    kin_zei_5 = kin_zei_5 + wari_1;
                    kin_zei_5 = SetRound(kin_zei_5, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[3].kin[0] = kin_zei_5;
                    shinkokuDat.Fuhyo4_2After2018.details[3].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                // 返還等対価に係る税額
                // 4号5行目
                kin_Komidehanbai_Kei = kin_Hen_Zei10;
                // Row 5 uses the Hen amounts with the same Zei scaling plus ZeiCalc pattern; Hen
                // Nuki is not read.
                kin_Komidehanbai_Kei = kin_Komidehanbai_Kei * 78 / 100;
                kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, 0);


                wari_1 = ZeiCalc(kin_Hen_Komi10, 78, 1100);
                kin_Komidehanbai_Kei = kin_Komidehanbai_Kei + wari_1;
                kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, 0);

                shinkokuDat.Fuhyo4_1After2018.details[5].kin[3] = kin_Komidehanbai_Kei;
                shinkokuDat.Fuhyo4_1After2018.details[5].SetVisible(S_SIWAKE.TaxRate.Percent10);

                kin_zei_uriage_Keigen_num = kin_Hen_Zei8K;
                kin_zei_uriage_Keigen_num = kin_zei_uriage_Keigen_num * 624 / 800;
                kin_zei_uriage_Keigen_num = SetRound(kin_zei_uriage_Keigen_num, 2, 0);

                wari_1 = ZeiCalc(kin_Hen_Komi8K, 624, 10800);
                kin_zei_uriage_Keigen_num = kin_zei_uriage_Keigen_num + wari_1;
                kin_zei_uriage_Keigen_num = SetRound(kin_zei_uriage_Keigen_num, 2, 0);

                shinkokuDat.Fuhyo4_1After2018.details[5].kin[4] = kin_zei_uriage_Keigen_num;
                shinkokuDat.Fuhyo4_1After2018.details[5].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                if (taxInfo.IsKeikaSochi)
                {
                    // Old-rate row 5 repeats the old-rate row 3 steps on the Hen amounts of groups
                    // 8, 5 and 3.
                    kin_zei_4 = kin_Hen_Zei8;
                    kin_zei_4 = kin_zei_4 * 63 / 80;
                    kin_zei_4 = SetRound(kin_zei_4, 2, 0);

                    wari_1 = ZeiCalc(kin_Hen_Komi8, 63, 1080);

                    kin_zei_4 = kin_zei_4 + wari_1;
                    kin_zei_4 = SetRound(kin_zei_4, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[5].kin[2] = kin_zei_4;
                    shinkokuDat.Fuhyo4_2After2018.details[5].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    kin_zei_3 = kin_Hen_Zei5;
                    kin_zei_3 = kin_zei_3 * 80 / 100;
                    kin_zei_3 = SetRound(kin_zei_3, 2, 0);

                    wari_1 = ZeiCalc(kin_Hen_Komi5, 4, 105);
                    kin_zei_3 = kin_zei_3 + wari_1;
                    kin_zei_3 = SetRound(kin_zei_3, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[5].kin[1] = kin_zei_3;
                    shinkokuDat.Fuhyo4_2After2018.details[5].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    kin_zei_5 = kin_Hen_Zei3;

                    wari_1 = ZeiCalc(kin_Hen_Komi3, 3, 103);

                    kin_zei_5 = kin_zei_5 + wari_1;
                    kin_zei_5 = SetRound(kin_zei_5, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[5].kin[0] = kin_zei_5;
                    shinkokuDat.Fuhyo4_2After2018.details[5].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                // 貸倒れに係る消費税額
                // 4号6行目 
                kin_Komidehanbai_Kei = taxInfo.mKasi_Son_Zei10;
                // Row 6 applies the same Zei scaling plus ZeiCalc pattern to mKasi_Son.
                kin_Komidehanbai_Kei = kin_Komidehanbai_Kei * 78 / 100;
                kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, 0);

                wari_1 = ZeiCalc(taxInfo.mKasi_Son_Komi10, 78, 1100);
                kin_Komidehanbai_Kei = kin_Komidehanbai_Kei + wari_1;
                kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, 0);

                shinkokuDat.Fuhyo4_1After2018.details[6].kin[3] = kin_Komidehanbai_Kei;
                shinkokuDat.Fuhyo4_1After2018.details[6].SetVisible(S_SIWAKE.TaxRate.Percent10);

                kin_zei_uriage_Keigen_num = taxInfo.mKasi_Son_Zei8K;
                kin_zei_uriage_Keigen_num = kin_zei_uriage_Keigen_num * 624 / 800;
                kin_zei_uriage_Keigen_num = SetRound(kin_zei_uriage_Keigen_num, 2, 0);

                wari_1 = ZeiCalc(taxInfo.mKasi_Son_Komi8K, 624, 10800);
                kin_zei_uriage_Keigen_num = kin_zei_uriage_Keigen_num + wari_1;
                kin_zei_uriage_Keigen_num = SetRound(kin_zei_uriage_Keigen_num, 2, 0);

                shinkokuDat.Fuhyo4_1After2018.details[6].kin[4] = kin_zei_uriage_Keigen_num;
                shinkokuDat.Fuhyo4_1After2018.details[6].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                if (taxInfo.IsKeikaSochi)
                {
                    kin_zei_4 = taxInfo.mKasi_Son_Zei8;
                    kin_zei_4 = kin_zei_4 * 63 / 80;
                    kin_zei_4 = SetRound(kin_zei_4, 2, 0);

                    wari_1 = ZeiCalc(taxInfo.mKasi_Son_Komi8, 63, 1080);
                    kin_zei_4 = kin_zei_4 + wari_1;
                    kin_zei_4 = SetRound(kin_zei_4, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[6].kin[2] = kin_zei_4;
                    shinkokuDat.Fuhyo4_2After2018.details[6].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    kin_zei_3 = taxInfo.mKasi_Son_Zei5;
                    kin_zei_3 = kin_zei_3 * 80 / 100;
                    kin_zei_3 = SetRound(kin_zei_3, 2, 0);

                    wari_1 = ZeiCalc(taxInfo.mKasi_Son_Komi5, 4, 105);
                    kin_zei_3 = kin_zei_3 + wari_1;
                    kin_zei_3 = SetRound(kin_zei_3, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[6].kin[1] = kin_zei_3;
                    shinkokuDat.Fuhyo4_2After2018.details[6].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    // The 3 column adds the Zei field unscaled to the ZeiCalc result, as it does
                    // for rows 3 and 5.
                    wari_1 = ZeiCalc(taxInfo.mKasi_Son_Komi3, 3, 103);
                    kin_zei_5 = wari_1 + taxInfo.mKasi_Son_Zei3;
                    kin_zei_5 = SetRound(kin_zei_5, 2, 0);
                    shinkokuDat.Fuhyo4_2After2018.details[6].kin[0] = kin_zei_5;
                    shinkokuDat.Fuhyo4_2After2018.details[6].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }
            }

            // 控除対象仕入税額
            // 4号4行目
            shinkokuDat.Fuhyo4_1After2018.details[4].kin[4] = 0;
            shinkokuDat.Fuhyo4_1After2018.details[4].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
            shinkokuDat.Fuhyo4_1After2018.details[4].kin[3] = 0;
            shinkokuDat.Fuhyo4_1After2018.details[4].SetInvisible(S_SIWAKE.TaxRate.Percent10);
            shinkokuDat.Fuhyo4_1After2018.details[4].total = 0;
            shinkokuDat.Fuhyo4_1After2018.details[4].SetInvisibleTotal();

            if (taxInfo.IsKeikaSochi)
            {
                shinkokuDat.Fuhyo4_2After2018.details[4].kin[0] = 0;
                shinkokuDat.Fuhyo4_2After2018.details[4].SetInvisible(S_SIWAKE.TaxRate.Percent3);
                shinkokuDat.Fuhyo4_2After2018.details[4].kin[1] = 0;
                shinkokuDat.Fuhyo4_2After2018.details[4].SetInvisible(S_SIWAKE.TaxRate.Percent5);
                shinkokuDat.Fuhyo4_2After2018.details[4].kin[2] = 0;
                shinkokuDat.Fuhyo4_2After2018.details[4].SetInvisible(S_SIWAKE.TaxRate.Percent8);
                shinkokuDat.Fuhyo4_2After2018.details[4].total = 0;
                shinkokuDat.Fuhyo4_2After2018.details[4].SetInvisibleTotal();

                // Totals for Fuhyo4_2 rows 2, 3 and 5, with row 4 skipped. Each visible column is
                // added, so a hidden column never counts even if kin holds a value. Example:
                // kin[0] 300 and kin[1] 400 visible with kin[2] hidden give 700. The total and its
                // visibility are then carried into Fuhyo4_1 as kyuZeiRituTotal.
                for (var i = 2; i <= 5; i++)
                {
                    if (i != 4)
                    {
                        shinkokuDat.Fuhyo4_2After2018.details[i].total = 0;
                        if (shinkokuDat.Fuhyo4_2After2018.details[i].visible[0])
                        {
                            shinkokuDat.Fuhyo4_2After2018.details[i].total = shinkokuDat.Fuhyo4_2After2018.details[i].total + shinkokuDat.Fuhyo4_2After2018.details[i].kin[0];
                            shinkokuDat.Fuhyo4_2After2018.details[i].SetVisibleTotal();
                        }
                        if (shinkokuDat.Fuhyo4_2After2018.details[i].visible[1])
                        {
                            shinkokuDat.Fuhyo4_2After2018.details[i].total = shinkokuDat.Fuhyo4_2After2018.details[i].total + shinkokuDat.Fuhyo4_2After2018.details[i].kin[1];
                            shinkokuDat.Fuhyo4_2After2018.details[i].SetVisibleTotal();
                        }
                        if (shinkokuDat.Fuhyo4_2After2018.details[i].visible[2])
                        {
                            shinkokuDat.Fuhyo4_2After2018.details[i].total = shinkokuDat.Fuhyo4_2After2018.details[i].total + shinkokuDat.Fuhyo4_2After2018.details[i].kin[2];
                            shinkokuDat.Fuhyo4_2After2018.details[i].SetVisibleTotal();
                        }
                        shinkokuDat.Fuhyo4_1After2018.details[i].kyuZeiRituTotal = shinkokuDat.Fuhyo4_2After2018.details[i].total;
                        shinkokuDat.Fuhyo4_1After2018.details[i].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo4_2After2018.details[i].visibleTotal;
                    }
                }
            }

            // Fuhyo4_1 totals for rows 2, 3 and 5 add kyuZeiRituTotal, the 8K column and the 10
            // column, each only if visible. k_zei10 records whether anything counted; if nothing
            // did, the total is zeroed and hidden. These totals are on the sheet before CalcFuhyo5
            // runs.
            for (var i = 2; i <= 5; i++)
            {
                if (i != 4)
                {
                    var k_zei10 = false;
                    shinkokuDat.Fuhyo4_1After2018.details[i].total = 0;
                    if (shinkokuDat.Fuhyo4_1After2018.details[i].visibleKyuZeiRituTotal)
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].total = shinkokuDat.Fuhyo4_1After2018.details[i].total + shinkokuDat.Fuhyo4_1After2018.details[i].kyuZeiRituTotal;
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetVisibleTotal();
                        k_zei10 = true;
                    }
                    if (shinkokuDat.Fuhyo4_1After2018.details[i].visible[4])
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].total = shinkokuDat.Fuhyo4_1After2018.details[i].total + shinkokuDat.Fuhyo4_1After2018.details[i].kin[4];
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetVisibleTotal();
                        k_zei10 = true;
                    }
                    if (shinkokuDat.Fuhyo4_1After2018.details[i].visible[3])
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].total = shinkokuDat.Fuhyo4_1After2018.details[i].total + shinkokuDat.Fuhyo4_1After2018.details[i].kin[3];
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetVisibleTotal();
                        k_zei10 = true;
                    }
                    if (!k_zei10)
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].total = 0;
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetInvisibleTotal();
                    }
                }
            }
            #endregion

            // CalcFuhyo5 and CalcFuhyo5_3 receive the whole shinkokuDat, so everything written
            // above is there for them, and their Fuhyo5 rows are tested right after.
            CalcFuhyo5(taxInfo, shinkokuDat);

            CalcFuhyo5_3(taxInfo, shinkokuDat);

            // Row 4 is paired with Fuhyo5 row 7 when that row shows its 10 or 8K column or its
            // total, and with row 54 otherwise. The choice rests on visibility flags only, not on
            // whether the amounts are zero.
            if (shinkokuDat.Fuhyo5_1After2018.details[7].visible[4] || shinkokuDat.Fuhyo5_1After2018.details[7].visible[3] || shinkokuDat.Fuhyo5_1After2018.details[7].visibleTotal)
            {
                CopyKinAndTotal(shinkokuDat.Fuhyo4_1After2018.details[4], shinkokuDat.Fuhyo5_1After2018.details[7]);
            }
            else
            {
                CopyKinAndTotal(shinkokuDat.Fuhyo4_1After2018.details[4], shinkokuDat.Fuhyo5_1After2018.details[54]);
            }

            if (taxInfo.IsKeikaSochi)
            {
                // The same choice for Fuhyo4_2 row 4 tests only the 3, 5 and 8 columns of Fuhyo5_2
                // row 7, not its total.
                if (shinkokuDat.Fuhyo5_2After2018.details[7].visible[0] || shinkokuDat.Fuhyo5_2After2018.details[7].visible[1] || shinkokuDat.Fuhyo5_2After2018.details[7].visible[2])
                {
                    CopyKinAndTotal(shinkokuDat.Fuhyo4_2After2018.details[4], shinkokuDat.Fuhyo5_2After2018.details[7]);
                }
                else
                {
                    CopyKinAndTotal(shinkokuDat.Fuhyo4_2After2018.details[4], shinkokuDat.Fuhyo5_2After2018.details[54]);
                }
            }

            // Row 7 is the column sum of rows 4, 5 and 6, and both columns are made visible even
            // when all three are zero. Example: 1,000 + 200 + 0 = 1,200.
            shinkokuDat.Fuhyo4_1After2018.details[7].kin[3] = shinkokuDat.Fuhyo4_1After2018.details[4].kin[3] + shinkokuDat.Fuhyo4_1After2018.details[5].kin[3] + shinkokuDat.Fuhyo4_1After2018.details[6].kin[3];
            shinkokuDat.Fuhyo4_1After2018.details[7].kin[4] = shinkokuDat.Fuhyo4_1After2018.details[4].kin[4] + shinkokuDat.Fuhyo4_1After2018.details[5].kin[4] + shinkokuDat.Fuhyo4_1After2018.details[6].kin[4];
            shinkokuDat.Fuhyo4_1After2018.details[7].SetVisible(S_SIWAKE.TaxRate.Percent10);
            shinkokuDat.Fuhyo4_1After2018.details[7].SetVisible(S_SIWAKE.TaxRate.Percent8K);

            if (taxInfo.IsKeikaSochi)
            {
                // Old-rate row 7 is the same per-column sum of rows 4, 5 and 6 for the 8, 5 and 3
                // columns.
                shinkokuDat.Fuhyo4_2After2018.details[7].kin[2] = shinkokuDat.Fuhyo4_2After2018.details[4].kin[2] + shinkokuDat.Fuhyo4_2After2018.details[5].kin[2] + shinkokuDat.Fuhyo4_2After2018.details[6].kin[2];
                shinkokuDat.Fuhyo4_2After2018.details[7].kin[1] = shinkokuDat.Fuhyo4_2After2018.details[4].kin[1] + shinkokuDat.Fuhyo4_2After2018.details[5].kin[1] + shinkokuDat.Fuhyo4_2After2018.details[6].kin[1];
                shinkokuDat.Fuhyo4_2After2018.details[7].kin[0] = shinkokuDat.Fuhyo4_2After2018.details[4].kin[0] + shinkokuDat.Fuhyo4_2After2018.details[5].kin[0] + shinkokuDat.Fuhyo4_2After2018.details[6].kin[0];
                shinkokuDat.Fuhyo4_2After2018.details[7].SetVisible(S_SIWAKE.TaxRate.Percent8);
                shinkokuDat.Fuhyo4_2After2018.details[7].SetVisible(S_SIWAKE.TaxRate.Percent5);
                shinkokuDat.Fuhyo4_2After2018.details[7].SetVisible(S_SIWAKE.TaxRate.Percent3);
            }

            // Rows 9 and 10 split the gap between row 7 and rows 2 plus 3. Row 9 takes row 7 − row
            // 2 − row 3 when positive, and row 10 takes row 2 + row 3 − row 7 when positive. So
            // per column at most one of them is nonzero, and both are zero and hidden when the
            // sides match. Example: row 7 5,000, row 2 3,000 and row 3 0 give row 9 2,000 and row
            // 10 0.
            kin_Komidehanbai_Kei = shinkokuDat.Fuhyo4_1After2018.details[7].kin[3] - shinkokuDat.Fuhyo4_1After2018.details[2].kin[3] - shinkokuDat.Fuhyo4_1After2018.details[3].kin[3];
            if (kin_Komidehanbai_Kei > 0)
            {
                shinkokuDat.Fuhyo4_1After2018.details[9].kin[3] = kin_Komidehanbai_Kei;
                shinkokuDat.Fuhyo4_1After2018.details[9].SetVisible(S_SIWAKE.TaxRate.Percent10);
            }
            else
            {
                shinkokuDat.Fuhyo4_1After2018.details[9].kin[3] = 0;
                shinkokuDat.Fuhyo4_1After2018.details[9].SetInvisible(S_SIWAKE.TaxRate.Percent10);
            }
            kin_zei_uriage_Keigen_num = shinkokuDat.Fuhyo4_1After2018.details[7].kin[4] - shinkokuDat.Fuhyo4_1After2018.details[2].kin[4] - shinkokuDat.Fuhyo4_1After2018.details[3].kin[4];
            if (kin_zei_uriage_Keigen_num > 0)
            {
                shinkokuDat.Fuhyo4_1After2018.details[9].kin[4] = kin_zei_uriage_Keigen_num;
                shinkokuDat.Fuhyo4_1After2018.details[9].SetVisible(S_SIWAKE.TaxRate.Percent8K);
            }
            else
            {
                shinkokuDat.Fuhyo4_1After2018.details[9].kin[4] = 0;
                shinkokuDat.Fuhyo4_1After2018.details[9].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
            }
            if (taxInfo.IsKeikaSochi)
            {
                // The old-rate columns get the same positive-only row 9 split, each column decided
                // on its own.
                kin_zei_4 = shinkokuDat.Fuhyo4_2After2018.details[7].kin[2] - shinkokuDat.Fuhyo4_2After2018.details[2].kin[2] - shinkokuDat.Fuhyo4_2After2018.details[3].kin[2];
                if (kin_zei_4 > 0)
                {
                    shinkokuDat.Fuhyo4_2After2018.details[9].kin[2] = kin_zei_4;
                    shinkokuDat.Fuhyo4_2After2018.details[9].SetVisible(S_SIWAKE.TaxRate.Percent8);
                }
                else
                {
                    shinkokuDat.Fuhyo4_2After2018.details[9].kin[2] = 0;
                    shinkokuDat.Fuhyo4_2After2018.details[9].SetInvisible(S_SIWAKE.TaxRate.Percent8);
                }
                kin_zei_3 = shinkokuDat.Fuhyo4_2After2018.details[7].kin[1] - shinkokuDat.Fuhyo4_2After2018.details[2].kin[1] - shinkokuDat.Fuhyo4_2After2018.details[3].kin[1];
                if (kin_zei_3 > 0)
                {
                    shinkokuDat.Fuhyo4_2After2018.details[9].kin[1] = kin_zei_3;
                    shinkokuDat.Fuhyo4_2After2018.details[9].SetVisible(S_SIWAKE.TaxRate.Percent5);
                }
                else
                {
                    shinkokuDat.Fuhyo4_2After2018.details[9].kin[1] = 0;
                    shinkokuDat.Fuhyo4_2After2018.details[9].SetInvisible(S_SIWAKE.TaxRate.Percent5);
                }
                kin_zei_5 = shinkokuDat.Fuhyo4_2After2018.details[7].kin[0] - shinkokuDat.Fuhyo4_2After2018.details[2].kin[0] - shinkokuDat.Fuhyo4_2After2018.details[3].kin[0];
                if (kin_zei_5 > 0)
                {
                    shinkokuDat.Fuhyo4_2After2018.details[9].kin[0] = kin_zei_5;
                    shinkokuDat.Fuhyo4_2After2018.details[9].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }
                else
                {
                    shinkokuDat.Fuhyo4_2After2018.details[9].kin[0] = 0;
                    shinkokuDat.Fuhyo4_2After2018.details[9].SetInvisible(S_SIWAKE.TaxRate.Percent3);
                }
            }

            // Row 10 is the mirror of row 9: row 2 23,400 and row 3 0 against row 7 8,000 give
            // 15,400.
            kin_Komidehanbai_Kei = shinkokuDat.Fuhyo4_1After2018.details[2].kin[3] + shinkokuDat.Fuhyo4_1After2018.details[3].kin[3] - shinkokuDat.Fuhyo4_1After2018.details[7].kin[3];
            if (kin_Komidehanbai_Kei > 0)
            {
                shinkokuDat.Fuhyo4_1After2018.details[10].kin[3] = kin_Komidehanbai_Kei;
                shinkokuDat.Fuhyo4_1After2018.details[10].SetVisible(S_SIWAKE.TaxRate.Percent10);
            }
            else
            {
                shinkokuDat.Fuhyo4_1After2018.details[10].kin[3] = 0;
                shinkokuDat.Fuhyo4_1After2018.details[10].SetInvisible(S_SIWAKE.TaxRate.Percent10);
            }

            kin_zei_uriage_Keigen_num = shinkokuDat.Fuhyo4_1After2018.details[2].kin[4] + shinkokuDat.Fuhyo4_1After2018.details[3].kin[4] - shinkokuDat.Fuhyo4_1After2018.details[7].kin[4];
            if (kin_zei_uriage_Keigen_num > 0)
            {
                shinkokuDat.Fuhyo4_1After2018.details[10].kin[4] = kin_zei_uriage_Keigen_num;
                shinkokuDat.Fuhyo4_1After2018.details[10].SetVisible(S_SIWAKE.TaxRate.Percent8K);
            }
            else
            {
                shinkokuDat.Fuhyo4_1After2018.details[10].kin[4] = 0;
                shinkokuDat.Fuhyo4_1After2018.details[10].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
            }

            if (taxInfo.IsKeikaSochi)
            {
                kin_zei_4 = shinkokuDat.Fuhyo4_2After2018.details[2].kin[2] + shinkokuDat.Fuhyo4_2After2018.details[3].kin[2] - shinkokuDat.Fuhyo4_2After2018.details[7].kin[2];
                if (kin_zei_4 > 0)
                {
                    shinkokuDat.Fuhyo4_2After2018.details[10].kin[2] = kin_zei_4;
                    shinkokuDat.Fuhyo4_2After2018.details[10].SetVisible(S_SIWAKE.TaxRate.Percent8);
                }
                else
                {
                    shinkokuDat.Fuhyo4_2After2018.details[10].kin[2] = 0;
                    shinkokuDat.Fuhyo4_2After2018.details[10].SetInvisible(S_SIWAKE.TaxRate.Percent8);
                }
                kin_zei_3 = shinkokuDat.Fuhyo4_2After2018.details[2].kin[1] + shinkokuDat.Fuhyo4_2After2018.details[3].kin[1] - shinkokuDat.Fuhyo4_2After2018.details[7].kin[1];
                if (kin_zei_3 > 0)
                {
                    shinkokuDat.Fuhyo4_2After2018.details[10].kin[1] = kin_zei_3;
                    shinkokuDat.Fuhyo4_2After2018.details[10].SetVisible(S_SIWAKE.TaxRate.Percent5);
                }
                else
                {
                    shinkokuDat.Fuhyo4_2After2018.details[10].kin[1] = 0;
                    shinkokuDat.Fuhyo4_2After2018.details[10].SetInvisible(S_SIWAKE.TaxRate.Percent5);
                }
                kin_zei_5 = shinkokuDat.Fuhyo4_2After2018.details[2].kin[0] + shinkokuDat.Fuhyo4_2After2018.details[3].kin[0] - shinkokuDat.Fuhyo4_2After2018.details[7].kin[0];
                if (kin_zei_5 > 0)
                {
                    shinkokuDat.Fuhyo4_2After2018.details[10].kin[0] = kin_zei_5;
                    shinkokuDat.Fuhyo4_2After2018.details[10].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }
                else
                {
                    shinkokuDat.Fuhyo4_2After2018.details[10].kin[0] = 0;
                    shinkokuDat.Fuhyo4_2After2018.details[10].SetInvisible(S_SIWAKE.TaxRate.Percent3);
                }
            }

            // Row 13 folds both columns of row 9 into its kin[3]: 2,000 in the 10 column and 500
            // in 8K give 2,500. It is shown only when the sum is positive, and kin[4] of row 13 is
            // not written here.
            shinkokuDat.Fuhyo4_1After2018.details[13].kin[3] = shinkokuDat.Fuhyo4_1After2018.details[9].kin[4] + shinkokuDat.Fuhyo4_1After2018.details[9].kin[3];
            if (shinkokuDat.Fuhyo4_1After2018.details[13].kin[3] > 0)
            {
                shinkokuDat.Fuhyo4_1After2018.details[13].SetVisible(S_SIWAKE.TaxRate.Percent10);
            }
            else
            {
                shinkokuDat.Fuhyo4_1After2018.details[13].SetInvisible(S_SIWAKE.TaxRate.Percent10);
            }
            if (taxInfo.IsKeikaSochi)
            {
                // Fuhyo4_2 row 13 copies kin[2] and kin[1] and their visibility from row 9
                // unchanged.
                shinkokuDat.Fuhyo4_2After2018.details[13].kin[2] = shinkokuDat.Fuhyo4_2After2018.details[9].kin[2];
                shinkokuDat.Fuhyo4_2After2018.details[13].kin[1] = shinkokuDat.Fuhyo4_2After2018.details[9].kin[1];
                shinkokuDat.Fuhyo4_2After2018.details[13].visible[2] = shinkokuDat.Fuhyo4_2After2018.details[9].visible[2];
                shinkokuDat.Fuhyo4_2After2018.details[13].visible[1] = shinkokuDat.Fuhyo4_2After2018.details[9].visible[1];
            }

            // Row 14 folds row 10 the same way, and Fuhyo4_2 row 14 copies its 8 and 5 columns
            // from row 10.
            shinkokuDat.Fuhyo4_1After2018.details[14].kin[3] = shinkokuDat.Fuhyo4_1After2018.details[10].kin[4] + shinkokuDat.Fuhyo4_1After2018.details[10].kin[3];
            if (shinkokuDat.Fuhyo4_1After2018.details[14].kin[3] > 0)
            {
                shinkokuDat.Fuhyo4_1After2018.details[14].SetVisible(S_SIWAKE.TaxRate.Percent10);
            }
            else
            {
                shinkokuDat.Fuhyo4_1After2018.details[14].SetInvisible(S_SIWAKE.TaxRate.Percent10);
            }
            if (taxInfo.IsKeikaSochi)
            {
                shinkokuDat.Fuhyo4_2After2018.details[14].kin[2] = shinkokuDat.Fuhyo4_2After2018.details[10].kin[2];
                shinkokuDat.Fuhyo4_2After2018.details[14].visible[2] = shinkokuDat.Fuhyo4_2After2018.details[10].visible[2];
                shinkokuDat.Fuhyo4_2After2018.details[14].kin[1] = shinkokuDat.Fuhyo4_2After2018.details[10].kin[1];
                shinkokuDat.Fuhyo4_2After2018.details[14].visible[1] = shinkokuDat.Fuhyo4_2After2018.details[10].visible[1];
            }

            // Row 15 = row 14 − row 13 is set only when some amount in rows 0 to 7 of the 10 or 8K
            // column is nonzero; otherwise it keeps whatever the sheet held. It can be negative:
            // row 13 2,500 with row 14 0 gives −2,500.
            if (   shinkokuDat.Fuhyo4_1After2018.details[0].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[1].kin[3] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[2].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[3].kin[3] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[4].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[5].kin[3] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[6].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[7].kin[3] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[0].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[1].kin[4] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[2].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[3].kin[4] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[4].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[5].kin[4] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[6].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[7].kin[4] != 0)
            {
                shinkokuDat.Fuhyo4_1After2018.details[15].kin[3] = shinkokuDat.Fuhyo4_1After2018.details[14].kin[3] - shinkokuDat.Fuhyo4_1After2018.details[13].kin[3];
                shinkokuDat.Fuhyo4_1After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent10);
            }

            if (taxInfo.IsKeikaSochi)
            {
                if (shinkokuDat.Fuhyo4_2After2018.details[0].kin[2] != 0 || shinkokuDat.Fuhyo4_2After2018.details[1].kin[2] != 0 || shinkokuDat.Fuhyo4_2After2018.details[2].kin[2] != 0
                    || shinkokuDat.Fuhyo4_2After2018.details[3].kin[2] != 0 || shinkokuDat.Fuhyo4_2After2018.details[4].kin[2] != 0 || shinkokuDat.Fuhyo4_2After2018.details[5].kin[2] != 0
                    || shinkokuDat.Fuhyo4_2After2018.details[6].kin[2] != 0 || shinkokuDat.Fuhyo4_2After2018.details[7].kin[2] != 0)
                {
                    // Old-rate row 15 for the 8 and 5 columns, each gated on its own column being
                    // nonzero somewhere in rows 0 to 7.
                    shinkokuDat.Fuhyo4_2After2018.details[15].kin[2] = shinkokuDat.Fuhyo4_2After2018.details[14].kin[2] - shinkokuDat.Fuhyo4_2After2018.details[13].kin[2];
                    shinkokuDat.Fuhyo4_2After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent8);
                }

                if (shinkokuDat.Fuhyo4_2After2018.details[0].kin[1] != 0 || shinkokuDat.Fuhyo4_2After2018.details[1].kin[1] != 0 || shinkokuDat.Fuhyo4_2After2018.details[2].kin[1] != 0
                    || shinkokuDat.Fuhyo4_2After2018.details[3].kin[1] != 0 || shinkokuDat.Fuhyo4_2After2018.details[4].kin[1] != 0 || shinkokuDat.Fuhyo4_2After2018.details[5].kin[1] != 0
                    || shinkokuDat.Fuhyo4_2After2018.details[6].kin[1] != 0 || shinkokuDat.Fuhyo4_2After2018.details[7].kin[1] != 0)
                {
                    shinkokuDat.Fuhyo4_2After2018.details[15].kin[1] = shinkokuDat.Fuhyo4_2After2018.details[14].kin[1] - shinkokuDat.Fuhyo4_2After2018.details[13].kin[1];
                    shinkokuDat.Fuhyo4_2After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent5);
                }
            }

            if (shinkokuDat.Fuhyo4_1After2018.details[0].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[1].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[2].kin[3] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[3].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[4].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[5].kin[3] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[6].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[7].kin[3] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[0].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[1].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[2].kin[4] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[3].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[4].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[5].kin[4] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[6].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[7].kin[4] != 0)
            {
                // Row 17 comes from row 13 through ZeiCalc with 22 and 78; as a ratio, 22/78 turns
                // 7,800 into 2,200. The amount is stored whatever its sign, but the column is made
                // visible only when it is positive.
                kin_Komidehanbai_Kei = ZeiCalc(shinkokuDat.Fuhyo4_1After2018.details[13].kin[3], 22, 78);

                shinkokuDat.Fuhyo4_1After2018.details[17].kin[3] = kin_Komidehanbai_Kei;
                if (kin_Komidehanbai_Kei > 0)
                {
                    shinkokuDat.Fuhyo4_1After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
            }
            if (taxInfo.IsKeikaSochi)
            {
                if (shinkokuDat.Fuhyo4_2After2018.details[0].kin[2] != 0 || shinkokuDat.Fuhyo4_2After2018.details[1].kin[2] != 0 || shinkokuDat.Fuhyo4_2After2018.details[2].kin[2] != 0
                    || shinkokuDat.Fuhyo4_2After2018.details[3].kin[2] != 0 || shinkokuDat.Fuhyo4_2After2018.details[4].kin[2] != 0 || shinkokuDat.Fuhyo4_2After2018.details[5].kin[2] != 0
                    || shinkokuDat.Fuhyo4_2After2018.details[6].kin[2] != 0 || shinkokuDat.Fuhyo4_2After2018.details[7].kin[2] != 0)
                {
                    // Old-rate ratios are 17/63 for the 8 column and 25/100 for the 5 column, so
                    // 6,300 gives 1,700 and 4,000 gives 1,000. Unlike the 10 column, a
                    // non-positive result is not stored.
                    kin_zei_4 = ZeiCalc(shinkokuDat.Fuhyo4_2After2018.details[13].kin[2], 17, 63);
                    if (kin_zei_4 > 0)
                    {
                        shinkokuDat.Fuhyo4_2After2018.details[17].kin[2] = kin_zei_4;
                        shinkokuDat.Fuhyo4_2After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                }
                if (shinkokuDat.Fuhyo4_2After2018.details[0].kin[1] != 0 || shinkokuDat.Fuhyo4_2After2018.details[1].kin[1] != 0 || shinkokuDat.Fuhyo4_2After2018.details[2].kin[1] != 0
                    || shinkokuDat.Fuhyo4_2After2018.details[3].kin[1] != 0 || shinkokuDat.Fuhyo4_2After2018.details[4].kin[1] != 0 || shinkokuDat.Fuhyo4_2After2018.details[5].kin[1] != 0
                    || shinkokuDat.Fuhyo4_2After2018.details[6].kin[1] != 0 || shinkokuDat.Fuhyo4_2After2018.details[7].kin[1] != 0)
                {
                    kin_zei_3 = ZeiCalc(shinkokuDat.Fuhyo4_2After2018.details[13].kin[1], 25, 100);
                    if (kin_zei_3 > 0)
                    {
                        shinkokuDat.Fuhyo4_2After2018.details[17].kin[1] = kin_zei_3;
                        shinkokuDat.Fuhyo4_2After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                }
            }

            // Row 18 is built from row 14 the same way row 17 is built from row 13; this gate also
            // lets a nonzero row 14 through on its own.
            if (   shinkokuDat.Fuhyo4_1After2018.details[0].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[1].kin[3] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[2].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[3].kin[3] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[4].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[5].kin[3] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[6].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[7].kin[3] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[0].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[1].kin[4] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[2].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[3].kin[4] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[4].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[5].kin[4] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[6].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[7].kin[4] != 0
                || shinkokuDat.Fuhyo4_1After2018.details[14].kin[3] != 0)
            {
                kin_Komidehanbai_Kei = ZeiCalc(shinkokuDat.Fuhyo4_1After2018.details[14].kin[3], 22, 78);

                shinkokuDat.Fuhyo4_1After2018.details[18].kin[3] = kin_Komidehanbai_Kei;
                if (kin_Komidehanbai_Kei > 0)
                {
                    shinkokuDat.Fuhyo4_1After2018.details[18].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
            }

            if (taxInfo.IsKeikaSochi)
            {
                if (shinkokuDat.Fuhyo4_2After2018.details[0].kin[2] != 0 || shinkokuDat.Fuhyo4_2After2018.details[1].kin[2] != 0 || shinkokuDat.Fuhyo4_2After2018.details[2].kin[2] != 0
                    || shinkokuDat.Fuhyo4_2After2018.details[3].kin[2] != 0 || shinkokuDat.Fuhyo4_2After2018.details[4].kin[2] != 0 || shinkokuDat.Fuhyo4_2After2018.details[5].kin[2] != 0
                    || shinkokuDat.Fuhyo4_2After2018.details[6].kin[2] != 0 || shinkokuDat.Fuhyo4_2After2018.details[7].kin[2] != 0)
                {
                    kin_zei_4 = ZeiCalc(shinkokuDat.Fuhyo4_2After2018.details[14].kin[2], 17, 63);

                    if (kin_zei_4 > 0)
                    {
                        shinkokuDat.Fuhyo4_2After2018.details[18].kin[2] = kin_zei_4;
                        shinkokuDat.Fuhyo4_2After2018.details[18].SetVisible(S_SIWAKE.TaxRate.Percent8);
                    }
                } // if (shinkokuDat.Fuhyo4_2After2018.details[0].kin[2]


                if (shinkokuDat.Fuhyo4_2After2018.details[0].kin[1] != 0 || shinkokuDat.Fuhyo4_2After2018.details[1].kin[1] != 0 || shinkokuDat.Fuhyo4_2After2018.details[2].kin[1] != 0
                    || shinkokuDat.Fuhyo4_2After2018.details[3].kin[1] != 0 || shinkokuDat.Fuhyo4_2After2018.details[4].kin[1] != 0 || shinkokuDat.Fuhyo4_2After2018.details[5].kin[1] != 0
                    || shinkokuDat.Fuhyo4_2After2018.details[6].kin[1] != 0 || shinkokuDat.Fuhyo4_2After2018.details[7].kin[1] != 0)
                {
                    kin_zei_3 = ZeiCalc(shinkokuDat.Fuhyo4_2After2018.details[14].kin[1], 25, 100);
                    if (kin_zei_3 > 0)
                    {
                        shinkokuDat.Fuhyo4_2After2018.details[18].kin[1] = kin_zei_3;
                        shinkokuDat.Fuhyo4_2After2018.details[18].SetVisible(S_SIWAKE.TaxRate.Percent5);
                    }
                } // if (shinkokuDat.Fuhyo4_2After2018.details[0].kin[1]


                // Fuhyo4_2 totals for rows 0 to 18, except 4, sum the visible columns as before.
                // Row 14's total is hidden when not positive. Row 15's total is made visible last,
                // so it shows even when it is zero or negative.
                for (var i = 0; i <= 18; i++)
                {
                    if (i != 4)
                    {
                        shinkokuDat.Fuhyo4_2After2018.details[i].total = 0;
                        if (shinkokuDat.Fuhyo4_2After2018.details[i].visible[0])
                        {
                            shinkokuDat.Fuhyo4_2After2018.details[i].total = shinkokuDat.Fuhyo4_2After2018.details[i].total + shinkokuDat.Fuhyo4_2After2018.details[i].kin[0];
                            shinkokuDat.Fuhyo4_2After2018.details[i].SetVisibleTotal();
                        }
                        if (shinkokuDat.Fuhyo4_2After2018.details[i].visible[1])
                        {
                            shinkokuDat.Fuhyo4_2After2018.details[i].total = shinkokuDat.Fuhyo4_2After2018.details[i].total + shinkokuDat.Fuhyo4_2After2018.details[i].kin[1];
                            shinkokuDat.Fuhyo4_2After2018.details[i].SetVisibleTotal();
                        }
                        if (shinkokuDat.Fuhyo4_2After2018.details[i].visible[2])
                        {
                            shinkokuDat.Fuhyo4_2After2018.details[i].total = shinkokuDat.Fuhyo4_2After2018.details[i].total + shinkokuDat.Fuhyo4_2After2018.details[i].kin[2];
                            shinkokuDat.Fuhyo4_2After2018.details[i].SetVisibleTotal();
                        }
                        if (i == 14 && shinkokuDat.Fuhyo4_2After2018.details[i].total <= 0)
                        {
                            shinkokuDat.Fuhyo4_2After2018.details[i].SetInvisibleTotal();
                        }
                        if (i == 15)
                        {
                            shinkokuDat.Fuhyo4_2After2018.details[i].SetVisibleTotal();
                        }
                    } // if(i != 4
                } // for (int

                // k_hyou4_sagaku flags a row 4 whose stored total disagrees with the sum of its
                // columns: the three Fuhyo4_2 columns plus the 8K and 10 columns of Fuhyo4_1,
                // compared with the total of Fuhyo4_1 row 4. Example: columns summing to 10,000
                // against a total of 10,500 set the flag.
                kin_Komidehanbai_Kei = shinkokuDat.Fuhyo4_2After2018.details[4].kin[0] + shinkokuDat.Fuhyo4_2After2018.details[4].kin[1] + shinkokuDat.Fuhyo4_2After2018.details[4].kin[2] + shinkokuDat.Fuhyo4_1After2018.details[4].kin[4] + shinkokuDat.Fuhyo4_1After2018.details[4].kin[3];
                k_hyou4_sagaku = false;
                if (kin_Komidehanbai_Kei != shinkokuDat.Fuhyo4_1After2018.details[4].total)
                {
                    k_hyou4_sagaku = true;
                }

                if (k_hyou4_sagaku)
                {
                    // When flagged, Fuhyo4_2 rows 7, 9 and 10 are rebuilt from row totals instead
                    // of columns, using the same positive-only split as before.
                    shinkokuDat.Fuhyo4_2After2018.details[7].total = shinkokuDat.Fuhyo4_2After2018.details[4].total + shinkokuDat.Fuhyo4_2After2018.details[5].total + shinkokuDat.Fuhyo4_2After2018.details[6].total;
                    shinkokuDat.Fuhyo4_2After2018.details[7].SetVisibleTotal();

                    kin_Komidehanbai_Kei = shinkokuDat.Fuhyo4_2After2018.details[7].total - shinkokuDat.Fuhyo4_2After2018.details[2].total - shinkokuDat.Fuhyo4_2After2018.details[3].total;

                    shinkokuDat.Fuhyo4_2After2018.details[9].total = 0;
                    shinkokuDat.Fuhyo4_2After2018.details[9].SetInvisibleTotal();
                    if (kin_Komidehanbai_Kei > 0)
                    {
                        shinkokuDat.Fuhyo4_2After2018.details[9].total = kin_Komidehanbai_Kei;
                        shinkokuDat.Fuhyo4_2After2018.details[9].SetVisibleTotal();
                    }
                    kin_Komidehanbai_Kei = shinkokuDat.Fuhyo4_2After2018.details[2].total + shinkokuDat.Fuhyo4_2After2018.details[3].total - shinkokuDat.Fuhyo4_2After2018.details[7].total;

                    shinkokuDat.Fuhyo4_2After2018.details[10].total = 0;
                    shinkokuDat.Fuhyo4_2After2018.details[10].SetInvisibleTotal();
                    if (kin_Komidehanbai_Kei > 0)
                    {
                        shinkokuDat.Fuhyo4_2After2018.details[10].total = kin_Komidehanbai_Kei;
                        shinkokuDat.Fuhyo4_2After2018.details[10].SetVisibleTotal();
                    }
                }
            }
            else
            {
                // Without old rates, only the 8K and 10 columns of row 4 are compared with its
                // total.
                kin_Komidehanbai_Kei = shinkokuDat.Fuhyo4_1After2018.details[4].kin[4] + shinkokuDat.Fuhyo4_1After2018.details[4].kin[3];
                k_hyou4_sagaku = false;
                if (kin_Komidehanbai_Kei != shinkokuDat.Fuhyo4_1After2018.details[4].total)
                {
                    k_hyou4_sagaku = true;
                }
            }


            // Copies every Fuhyo4_2 row total and its visibility into Fuhyo4_1 as kyuZeiRituTotal
            // for row indexes below l_DataMax[6, 0]. Without IsKeikaSochi the next loop clears
            // them again, so no old-rate total reaches Fuhyo4_1 in that case.
            for (var i = 0; i < l_DataMax[6, 0]; i++)
            {
                shinkokuDat.Fuhyo4_1After2018.details[i].kyuZeiRituTotal = shinkokuDat.Fuhyo4_2After2018.details[i].total;
                shinkokuDat.Fuhyo4_1After2018.details[i].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo4_2After2018.details[i].visibleTotal;
            }

            if (taxInfo.IsKeikaSochi == false)
            {
                for (var i = 0; i < l_DataMax[6, 0]; i++)
                {
                    shinkokuDat.Fuhyo4_1After2018.details[i].kyuZeiRituTotal = 0;
                    shinkokuDat.Fuhyo4_1After2018.details[i].SetInvisibleKyuZeiRituTotal();
                }
            }

            // Rebuilds Fuhyo4_1 totals for rows 0 to 20, except 4, with the rule used for rows 2,
            // 3 and 5 above, plus two overrides. Row 14 is hidden when not positive, and row 15 is
            // made visible last, even after the nothing-counted reset. Example: kyuZeiRituTotal
            // 700 hidden, with kin[4] 500 and kin[3] 2,000 visible, gives 2,500.
            for (var i = 0; i <= 20; i++)
            {
                if (i != 4)
                {
                    var k_zei10 = false;
                    shinkokuDat.Fuhyo4_1After2018.details[i].total = 0;

                    if (shinkokuDat.Fuhyo4_1After2018.details[i].visibleKyuZeiRituTotal)
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].total = shinkokuDat.Fuhyo4_1After2018.details[i].total + shinkokuDat.Fuhyo4_1After2018.details[i].kyuZeiRituTotal;
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetVisibleTotal();
                        k_zei10 = true;
                    }
                    if (shinkokuDat.Fuhyo4_1After2018.details[i].visible[4])
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].total = shinkokuDat.Fuhyo4_1After2018.details[i].total + shinkokuDat.Fuhyo4_1After2018.details[i].kin[4];
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetVisibleTotal();
                        k_zei10 = true;
                    }
                    if (shinkokuDat.Fuhyo4_1After2018.details[i].visible[3])
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].total = shinkokuDat.Fuhyo4_1After2018.details[i].total + shinkokuDat.Fuhyo4_1After2018.details[i].kin[3];
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetVisibleTotal();
                        k_zei10 = true;
                    }
                    if (i == 14 && shinkokuDat.Fuhyo4_1After2018.details[i].total <= 0)
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetInvisibleTotal();
                    }
                    if (!k_zei10)
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].total = 0;
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetInvisibleTotal();
                    }
                    if (i == 15)
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetVisibleTotal();
                    }
                } // if(i != 4
            } // for (int i;i<=20;i

            // When row 4 disagreed with its columns, Fuhyo4_1 rows 7, 9 and 10 are recomputed from
            // the totals just built, which include kyuZeiRituTotal, and replace the column-based
            // totals.
            if (k_hyou4_sagaku)
            {
                shinkokuDat.Fuhyo4_1After2018.details[7].total = shinkokuDat.Fuhyo4_1After2018.details[4].total + shinkokuDat.Fuhyo4_1After2018.details[5].total + shinkokuDat.Fuhyo4_1After2018.details[6].total;
                shinkokuDat.Fuhyo4_1After2018.details[7].SetVisibleTotal();

                kin_Komidehanbai_Kei = shinkokuDat.Fuhyo4_1After2018.details[7].total - shinkokuDat.Fuhyo4_1After2018.details[2].total - shinkokuDat.Fuhyo4_1After2018.details[3].total;
                shinkokuDat.Fuhyo4_1After2018.details[9].total = 0;
                shinkokuDat.Fuhyo4_1After2018.details[9].SetInvisibleTotal();
                if (kin_Komidehanbai_Kei > 0)
                {
                    shinkokuDat.Fuhyo4_1After2018.details[9].total = kin_Komidehanbai_Kei;
                    shinkokuDat.Fuhyo4_1After2018.details[9].SetVisibleTotal();
                }
                kin_Komidehanbai_Kei = shinkokuDat.Fuhyo4_1After2018.details[2].total + shinkokuDat.Fuhyo4_1After2018.details[3].total - shinkokuDat.Fuhyo4_1After2018.details[7].total;
                shinkokuDat.Fuhyo4_1After2018.details[10].total = 0;
                shinkokuDat.Fuhyo4_1After2018.details[10].SetInvisibleTotal();
                if (kin_Komidehanbai_Kei > 0)
                {
                    shinkokuDat.Fuhyo4_1After2018.details[10].total = kin_Komidehanbai_Kei;
                    shinkokuDat.Fuhyo4_1After2018.details[10].SetVisibleTotal();
                }
            }

            // Without old rates, rows 9 and 10 are recomputed from totals again. Here row 10 also
            // accepts a difference of exactly zero and shows a zero total, and the value goes
            // through SetRound with -2, the same call used for row 15 further down. Example: row 2
            // 23,400 + row 3 0 − row 7 8,000 gives 15,400.
            if (taxInfo.IsKeikaSochi == false)
            {
                kin_Komidehanbai_Kei = shinkokuDat.Fuhyo4_1After2018.details[7].total - shinkokuDat.Fuhyo4_1After2018.details[2].total - shinkokuDat.Fuhyo4_1After2018.details[3].total;
                shinkokuDat.Fuhyo4_1After2018.details[9].total = 0;
                shinkokuDat.Fuhyo4_1After2018.details[9].SetInvisibleTotal();
                if (kin_Komidehanbai_Kei > 0)
                {
                    shinkokuDat.Fuhyo4_1After2018.details[9].total = kin_Komidehanbai_Kei;
                    shinkokuDat.Fuhyo4_1After2018.details[9].SetVisibleTotal();
                }
                kin_Komidehanbai_Kei = shinkokuDat.Fuhyo4_1After2018.details[2].total + shinkokuDat.Fuhyo4_1After2018.details[3].total - shinkokuDat.Fuhyo4_1After2018.details[7].total;
                shinkokuDat.Fuhyo4_1After2018.details[10].total = 0;
                shinkokuDat.Fuhyo4_1After2018.details[10].SetInvisibleTotal();
                if (kin_Komidehanbai_Kei >= 0)
                {
                    kin_Komidehanbai_Kei = SetRound(kin_Komidehanbai_Kei, 2, -2);
                    shinkokuDat.Fuhyo4_1After2018.details[10].total = kin_Komidehanbai_Kei;
                    shinkokuDat.Fuhyo4_1After2018.details[10].SetVisibleTotal();
                }
            }

            // 差引税額 − 控除不足還付税額
            shinkokuDat.Fuhyo4_1After2018.details[11].total = shinkokuDat.Fuhyo4_1After2018.details[10].total - shinkokuDat.Fuhyo4_1After2018.details[9].total;
            shinkokuDat.Fuhyo4_1After2018.details[11].SetVisibleTotal();

            // bSpecialCase records whether any of rows 0 to 20 carries a nonzero, visible
            // kyuZeiRituTotal, that is, whether an old-rate total reached Fuhyo4_1. Together with
            // IsKeikaSochi and k_hyou4_sagaku, it picks which rebuild of rows 15 to 18 runs below.
            bSpecialCase = false;
            for (var i = 0; i < 21; i++)
            {
                if (shinkokuDat.Fuhyo4_1After2018.details[i].kyuZeiRituTotal != 0 && shinkokuDat.Fuhyo4_1After2018.details[i].visibleKyuZeiRituTotal)
                {
                    bSpecialCase = true;
                }
            }

            // Runs when no old-rate total reached Fuhyo4_1 or old rates are off. A positive row 15
            // goes through SetRound with -2, row 18 is derived again from it with ZeiCalc and 22
            // and 78, and row 17 is cleared. A negative row 15 derives row 17 again from row 13 −
            // row 14 and clears row 18. When row 15 is exactly zero, rows 17 and 18 keep their
            // earlier values.
            if ((bSpecialCase == false) || (taxInfo.IsKeikaSochi == false))
            {
                if (shinkokuDat.Fuhyo4_1After2018.details[15].kin[3] > 0)
                {
                    kin_zei_uriage_Keigen_num = shinkokuDat.Fuhyo4_1After2018.details[15].kin[3];
                    kin_zei_uriage_Keigen_num = SetRound(kin_zei_uriage_Keigen_num, 2, -2);
                    shinkokuDat.Fuhyo4_1After2018.details[15].kin[3] = kin_zei_uriage_Keigen_num;
                    shinkokuDat.Fuhyo4_1After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent10);

                    kin_zei_uriage_Keigen_num = ZeiCalc(shinkokuDat.Fuhyo4_1After2018.details[15].kin[3], 22, 78);
                    shinkokuDat.Fuhyo4_1After2018.details[18].kin[3] = kin_zei_uriage_Keigen_num;
                    shinkokuDat.Fuhyo4_1After2018.details[18].SetVisible(S_SIWAKE.TaxRate.Percent10);

                    shinkokuDat.Fuhyo4_1After2018.details[17].kin[3] = 0;
                    shinkokuDat.Fuhyo4_1After2018.details[17].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                }
                if (shinkokuDat.Fuhyo4_1After2018.details[15].kin[3] < 0)
                {
                    kin_zei_uriage_Keigen_num = shinkokuDat.Fuhyo4_1After2018.details[13].kin[3];
                    kin_zei_uriage_Keigen_num = kin_zei_uriage_Keigen_num - shinkokuDat.Fuhyo4_1After2018.details[14].kin[3];
                    kin_zei_uriage_Keigen_num = ZeiCalc(kin_zei_uriage_Keigen_num, 22, 78);
                    shinkokuDat.Fuhyo4_1After2018.details[17].kin[3] = kin_zei_uriage_Keigen_num;
                    shinkokuDat.Fuhyo4_1After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent10);

                    shinkokuDat.Fuhyo4_1After2018.details[18].kin[3] = 0;
                    shinkokuDat.Fuhyo4_1After2018.details[18].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Totals for rows 15 to 18: if none of kyuZeiRituTotal, 8K or 10 is visible, the
                // total is zeroed and hidden; otherwise all three fields are added whatever their
                // own visibility.
                for (var i = 15; i <= 18; i++)
                {
                    if ((shinkokuDat.Fuhyo4_1After2018.details[i].visibleKyuZeiRituTotal == false) && (shinkokuDat.Fuhyo4_1After2018.details[i].visible[4] == false) && (shinkokuDat.Fuhyo4_1After2018.details[i].visible[3] == false))
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].total = 0;
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetInvisibleTotal();
                    }
                    else
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].total = shinkokuDat.Fuhyo4_1After2018.details[i].kyuZeiRituTotal + shinkokuDat.Fuhyo4_1After2018.details[i].kin[4] + shinkokuDat.Fuhyo4_1After2018.details[i].kin[3];
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetVisibleTotal();
                    }
                }
            } // if (bSpecialCase == false)

            // Old rates on, row 4 consistent and no old-rate total in Fuhyo4_1: rows 15, 17 and 18
            // of the 10 column are cleared and rebuilt from the sign of row 14 − row 13. If that
            // difference is exactly zero, all three stay cleared.
            if (taxInfo.IsKeikaSochi && (k_hyou4_sagaku == false) && (bSpecialCase == false))
            {
                shinkokuDat.Fuhyo4_1After2018.details[15].kin[3] = 0;
                shinkokuDat.Fuhyo4_1After2018.details[15].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                shinkokuDat.Fuhyo4_1After2018.details[17].kin[3] = 0;
                shinkokuDat.Fuhyo4_1After2018.details[17].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                shinkokuDat.Fuhyo4_1After2018.details[18].kin[3] = 0;
                shinkokuDat.Fuhyo4_1After2018.details[18].SetInvisible(S_SIWAKE.TaxRate.Percent10);

                // Negative difference: row 15 takes it unrounded when rows 0 to 7 hold any nonzero
                // 10 or 8K amount. Row 17 takes ZeiCalc of the positive row 13 − row 14 when row
                // 13's 10 column is visible, and row 18 stays cleared. Example: row 13 2,500 and
                // row 14 0 give row 15 −2,500.
                if (shinkokuDat.Fuhyo4_1After2018.details[14].kin[3] - shinkokuDat.Fuhyo4_1After2018.details[13].kin[3] < 0)
                {
                    if (   shinkokuDat.Fuhyo4_1After2018.details[0].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[1].kin[3] != 0
                        || shinkokuDat.Fuhyo4_1After2018.details[2].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[3].kin[3] != 0
                        || shinkokuDat.Fuhyo4_1After2018.details[4].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[5].kin[3] != 0
                        || shinkokuDat.Fuhyo4_1After2018.details[6].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[7].kin[3] != 0
                        || shinkokuDat.Fuhyo4_1After2018.details[0].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[1].kin[4] != 0
                        || shinkokuDat.Fuhyo4_1After2018.details[2].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[3].kin[4] != 0
                        || shinkokuDat.Fuhyo4_1After2018.details[4].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[5].kin[4] != 0
                        || shinkokuDat.Fuhyo4_1After2018.details[6].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[7].kin[4] != 0)
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[15].kin[3] = shinkokuDat.Fuhyo4_1After2018.details[14].kin[3] - shinkokuDat.Fuhyo4_1After2018.details[13].kin[3];
                        shinkokuDat.Fuhyo4_1After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent10);
                    }
                    else
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[15].kin[3] = 0;
                        shinkokuDat.Fuhyo4_1After2018.details[15].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                    }

                    if (shinkokuDat.Fuhyo4_1After2018.details[13].visible[3])
                    {
                        kin_zei_uriage_Keigen_num = ZeiCalc(shinkokuDat.Fuhyo4_1After2018.details[13].kin[3] - shinkokuDat.Fuhyo4_1After2018.details[14].kin[3], 22, 78);

                        shinkokuDat.Fuhyo4_1After2018.details[17].kin[3] = kin_zei_uriage_Keigen_num;
                        shinkokuDat.Fuhyo4_1After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent10);
                    }
                    else
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[17].kin[3] = 0;
                        shinkokuDat.Fuhyo4_1After2018.details[17].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                    }

                    shinkokuDat.Fuhyo4_1After2018.details[18].kin[3] = 0;
                    shinkokuDat.Fuhyo4_1After2018.details[18].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Positive difference: row 15 is the difference after SetRound with -2, row 17
                // stays cleared, and row 18 is ZeiCalc with 22 and 78 of row 15 when row 15 is
                // visible.
                if (shinkokuDat.Fuhyo4_1After2018.details[14].kin[3] - shinkokuDat.Fuhyo4_1After2018.details[13].kin[3] > 0)
                {
                    if (   shinkokuDat.Fuhyo4_1After2018.details[0].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[1].kin[3] != 0
                        || shinkokuDat.Fuhyo4_1After2018.details[2].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[3].kin[3] != 0
                        || shinkokuDat.Fuhyo4_1After2018.details[4].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[5].kin[3] != 0
                        || shinkokuDat.Fuhyo4_1After2018.details[6].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[7].kin[3] != 0
                        || shinkokuDat.Fuhyo4_1After2018.details[0].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[1].kin[4] != 0
                        || shinkokuDat.Fuhyo4_1After2018.details[2].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[3].kin[4] != 0
                        || shinkokuDat.Fuhyo4_1After2018.details[4].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[5].kin[4] != 0
                        || shinkokuDat.Fuhyo4_1After2018.details[6].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[7].kin[4] != 0)
                    {
                        wari_1 = shinkokuDat.Fuhyo4_1After2018.details[14].kin[3] - shinkokuDat.Fuhyo4_1After2018.details[13].kin[3];
                        wari_1 = SetRound(wari_1, 2, -2);
                        shinkokuDat.Fuhyo4_1After2018.details[15].kin[3] = wari_1;
                        shinkokuDat.Fuhyo4_1After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent10);
                    }
                    else
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[15].kin[3] = 0;
                        shinkokuDat.Fuhyo4_1After2018.details[15].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                    }

                    shinkokuDat.Fuhyo4_1After2018.details[17].kin[3] = 0;
                    shinkokuDat.Fuhyo4_1After2018.details[17].SetInvisible(S_SIWAKE.TaxRate.Percent10);

                    if (shinkokuDat.Fuhyo4_1After2018.details[15].visible[3])
                    {
                        wari_1 = ZeiCalc(shinkokuDat.Fuhyo4_1After2018.details[15].kin[3], 22, 78);
                        shinkokuDat.Fuhyo4_1After2018.details[18].kin[3] = wari_1;
                        shinkokuDat.Fuhyo4_1After2018.details[18].SetVisible(S_SIWAKE.TaxRate.Percent10);
                    }
                    else
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[18].kin[3] = 0;
                        shinkokuDat.Fuhyo4_1After2018.details[18].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                    }

                }
            } // if (taxInfo.IsKeikaSochi

            // Old rates on and row 4 inconsistent: rows 13 and 14 of the 10 column, with their
            // totals and visibility, are replaced by the total-based rows 9 and 10, so the ratio
            // rows below follow the recomputed totals rather than the column sums.
            if (taxInfo.IsKeikaSochi && k_hyou4_sagaku && (bSpecialCase == false))
            {
                shinkokuDat.Fuhyo4_1After2018.details[13].kin[3] = shinkokuDat.Fuhyo4_1After2018.details[9].total;
                shinkokuDat.Fuhyo4_1After2018.details[13].visible[3] = shinkokuDat.Fuhyo4_1After2018.details[9].visibleTotal;
                shinkokuDat.Fuhyo4_1After2018.details[13].total = shinkokuDat.Fuhyo4_1After2018.details[9].total;
                shinkokuDat.Fuhyo4_1After2018.details[13].visibleTotal = shinkokuDat.Fuhyo4_1After2018.details[9].visibleTotal;

                shinkokuDat.Fuhyo4_1After2018.details[14].kin[3] = shinkokuDat.Fuhyo4_1After2018.details[10].total;
                shinkokuDat.Fuhyo4_1After2018.details[14].visible[3] = shinkokuDat.Fuhyo4_1After2018.details[10].visibleTotal;
                shinkokuDat.Fuhyo4_1After2018.details[14].total = shinkokuDat.Fuhyo4_1After2018.details[10].total;
                shinkokuDat.Fuhyo4_1After2018.details[14].visibleTotal = shinkokuDat.Fuhyo4_1After2018.details[10].visibleTotal;

                if (   shinkokuDat.Fuhyo4_1After2018.details[0].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[1].kin[3] != 0
                    || shinkokuDat.Fuhyo4_1After2018.details[2].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[3].kin[3] != 0
                    || shinkokuDat.Fuhyo4_1After2018.details[4].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[5].kin[3] != 0
                    || shinkokuDat.Fuhyo4_1After2018.details[6].kin[3] != 0 || shinkokuDat.Fuhyo4_1After2018.details[7].kin[3] != 0
                    || shinkokuDat.Fuhyo4_1After2018.details[0].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[1].kin[4] != 0
                    || shinkokuDat.Fuhyo4_1After2018.details[2].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[3].kin[4] != 0
                    || shinkokuDat.Fuhyo4_1After2018.details[4].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[5].kin[4] != 0
                    || shinkokuDat.Fuhyo4_1After2018.details[6].kin[4] != 0 || shinkokuDat.Fuhyo4_1After2018.details[7].kin[4] != 0)
                {
                    // Row 15 keeps a negative difference as it is, but a zero or positive one goes
                    // through SetRound with -2.
                    kin_zei_uriage_Keigen_num = shinkokuDat.Fuhyo4_1After2018.details[14].kin[3] - shinkokuDat.Fuhyo4_1After2018.details[13].kin[3];
                    if (kin_zei_uriage_Keigen_num < 0)
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[15].kin[3] = kin_zei_uriage_Keigen_num;
                    }
                    else
                    {
                        kin_zei_uriage_Keigen_num = SetRound(kin_zei_uriage_Keigen_num, 2, -2);
                        shinkokuDat.Fuhyo4_1After2018.details[15].kin[3] = kin_zei_uriage_Keigen_num;
                    }
                    shinkokuDat.Fuhyo4_1After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                else
                {
                    shinkokuDat.Fuhyo4_1After2018.details[15].kin[3] = 0;
                    shinkokuDat.Fuhyo4_1After2018.details[15].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                }
                // Row 17 is set only for a negative difference, from its positive counterpart row
                // 13 − row 14.
                kin_zei_uriage_Keigen_num = shinkokuDat.Fuhyo4_1After2018.details[14].kin[3] - shinkokuDat.Fuhyo4_1After2018.details[13].kin[3];
                if (kin_zei_uriage_Keigen_num < 0)
                {
                    kin_zei_uriage_Keigen_num = shinkokuDat.Fuhyo4_1After2018.details[13].kin[3] - shinkokuDat.Fuhyo4_1After2018.details[14].kin[3];
                    kin_zei_uriage_Keigen_num = ZeiCalc(kin_zei_uriage_Keigen_num, 22, 78);
                    shinkokuDat.Fuhyo4_1After2018.details[17].kin[3] = kin_zei_uriage_Keigen_num;
                    shinkokuDat.Fuhyo4_1After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
                else
                {
                    shinkokuDat.Fuhyo4_1After2018.details[17].kin[3] = 0;
                    shinkokuDat.Fuhyo4_1After2018.details[17].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Row 18 is set for a zero or positive difference from the already rounded row 15,
                // so row 15 must be written first.
                kin_zei_uriage_Keigen_num = shinkokuDat.Fuhyo4_1After2018.details[14].kin[3] - shinkokuDat.Fuhyo4_1After2018.details[13].kin[3];
                if (kin_zei_uriage_Keigen_num < 0)
                {
                    shinkokuDat.Fuhyo4_1After2018.details[18].kin[3] = 0;
                    shinkokuDat.Fuhyo4_1After2018.details[18].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                }
                else
                {
                    kin_zei_uriage_Keigen_num = shinkokuDat.Fuhyo4_1After2018.details[15].kin[3];
                    kin_zei_uriage_Keigen_num = ZeiCalc(kin_zei_uriage_Keigen_num, 22, 78);
                    shinkokuDat.Fuhyo4_1After2018.details[18].kin[3] = kin_zei_uriage_Keigen_num;
                    shinkokuDat.Fuhyo4_1After2018.details[18].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Totals for rows 13 to 18 follow the same rule and overrides as the rebuild of
                // rows 0 to 20.
                for (var i = 13; i <= 18; i++)
                {
                    bool k_zei10;
                    k_zei10 = false;
                    shinkokuDat.Fuhyo4_1After2018.details[i].total = 0;

                    if (shinkokuDat.Fuhyo4_1After2018.details[i].visibleKyuZeiRituTotal)
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].total = shinkokuDat.Fuhyo4_1After2018.details[i].total + shinkokuDat.Fuhyo4_1After2018.details[i].kyuZeiRituTotal;
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetVisibleTotal();
                        k_zei10 = true;
                    }
                    if (shinkokuDat.Fuhyo4_1After2018.details[i].visible[4])
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].total = shinkokuDat.Fuhyo4_1After2018.details[i].total + shinkokuDat.Fuhyo4_1After2018.details[i].kin[4];
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetVisibleTotal();
                        k_zei10 = true;
                    }
                    if (shinkokuDat.Fuhyo4_1After2018.details[i].visible[3])
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].total = shinkokuDat.Fuhyo4_1After2018.details[i].total + shinkokuDat.Fuhyo4_1After2018.details[i].kin[3];
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetVisibleTotal();
                        k_zei10 = true;
                    }
                    if (i == 14 && shinkokuDat.Fuhyo4_1After2018.details[i].total <= 0)
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetInvisibleTotal();
                    }
                    if (!k_zei10)
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].total = 0;
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetInvisibleTotal();
                    }
                    if (i == 15)
                    {
                        shinkokuDat.Fuhyo4_1After2018.details[i].SetVisibleTotal();
                    }
                } // for (int i = 13
            } // if (taxInfo.IsKeikaSochi

            // 地方消費税納付額
            shinkokuDat.Fuhyo4_1After2018.details[20].total = shinkokuDat.Fuhyo4_1After2018.details[18].total - shinkokuDat.Fuhyo4_1After2018.details[17].total;
            shinkokuDat.Fuhyo4_1After2018.details[20].SetVisibleTotal();
            if (taxInfo.IsChuukanShinkoku && shinkokuDat.Fuhyo4_1After2018.details[20].total < 0)
            {
                shinkokuDat.Fuhyo4_1After2018.details[20].total = 0;
            }

            // 付表5への転記
            if (k_hyou5_1 == false)
            {
                int cnt_ref01;

                cnt_ref01 = 0;
                for (var i = 1; i <= 3; i++)
                {
                    // cnt_ref01 is i + 1 except for i = 3, where i + 2 gives 5.
                    cnt_ref01 = i + 1;
                    if (i == 3)
                    {
                        cnt_ref01 = i + 2;
                    }
                    shinkokuDat.Fuhyo5_1After2018.details[i].total = shinkokuDat.Fuhyo4_1After2018.details[cnt_ref01].total;
                    shinkokuDat.Fuhyo5_1After2018.details[i].visibleTotal = shinkokuDat.Fuhyo4_1After2018.details[cnt_ref01].visibleTotal;
                }
            }

            // The same transfer from Fuhyo4_2 into Fuhyo5_2, done only when old rates are on.
            if (taxInfo.IsKeikaSochi && k_hyou5_2 == false)
            {
                int cnt_ref01;

                cnt_ref01 = 0;
                for (var i = 1; i <= 3; i++)
                {
                    cnt_ref01 = i + 1;
                    if (i == 3)
                    {
                        cnt_ref01 = i + 2;
                    }
                    shinkokuDat.Fuhyo5_2After2018.details[i].total = shinkokuDat.Fuhyo4_2After2018.details[cnt_ref01].total;
                    shinkokuDat.Fuhyo5_2After2018.details[i].visibleTotal = shinkokuDat.Fuhyo4_2After2018.details[cnt_ref01].visibleTotal;
                }
            }
        }
    }
}
