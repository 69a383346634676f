/*
 * Builds the Fuhyo2_1After2018 and Fuhyo2_2After2018 tables of a consumption tax return from the
 * summed amounts in an SZeiCondInfo, then carries a few results onto the Fuhyo1 tables. CalcFuhyo2
 * works top to bottom in this order: sales tax bases by rate, exempt, export and non-taxable
 * sales, the taxable sales ratio, purchase amounts and their tax, and finally the
 * specified-purchase rows. Each amount lands in a row's kin array by rate slot (kin[0] 3%, kin[1]
 * 5%, kin[2] 8%, kin[3] 10%, kin[4] reduced 8%) and is flagged with the matching TaxRate.
 * CalcFuhyo2_sub then runs two or four times. Between those runs, 2-2 row totals are copied into
 * the 2-1 kyuZeiRituTotal fields, so later totals see the copied values. The ratio fraction in
 * kinMae and the Enable95Rule result are worked out once here and passed to every CalcFuhyo2_sub
 * call.
 */
using calcshohizei.Common;
using calcshohizei.DataAccess;
using TaxRate = calcshohizei.DataAccess.S_SIWAKE.TaxRate;

namespace calcshohizei.SZEI2004
{
    /// <summary>
    /// 消費税申告書(平成16年4月1日以後開始事業年度)
    /// </summary>
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
     
        /// <summary>
        /// Reads only from taxInfo and the special-calculation helper output, and writes into
        /// shinkokuDat; it returns nothing. It indexes detail rows up to 30 and kin slots up to 4
        /// without checks, so the caller must supply tables of that size. Flags steer whole
        /// sections. IsUriageTumiage and IsShiireTumiage choose per-total or accumulated
        /// conversion, IsKeikaSochi turns on the 2-2 columns, and IsKobetu with the 95 condition
        /// turns on rows 18 and 19. UseShirTokureiKouri stops writes to the 2-1 purchase rows.
        /// </summary>
        private void CalcFuhyo2(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
        {
            // KzUri is the main scratch value and is reused for unrelated quantities: a sales tax
            // base, exempt sales, export sales, the ratio percentage and purchase tax. Each
            // section assigns it before reading it.
            decimal KzUri = 0m;
            // In the accumulated sales branch this holds the returns side for one rate. Later it
            // keeps the unclamped sum of taxable, exempt and export sales that row 4 receives.
            decimal KzUriMae = 0m;
            // Holds the returns-side sum of purchase amounts, or a ZeiCalc result on them, before
            // it is subtracted from tot.
            decimal KzTmp = 0m;
            // Returns-side sales amount in the per-total branch, converted and rounded separately
            // before it is subtracted from KzUri.
            decimal HenKzUri = 0m;

            // Scratch value for partial tax results that are added onto or subtracted from tot or
            // KzUri.
            decimal kin = 0m;
            // Taxable sales ratio as a plain fraction (0.95 rather than 95), without SetRound. It
            // is set only in the ratio section and is passed unchanged to every CalcFuhyo2_sub
            // call at the end.
            decimal kinMae = 0m;

            // 割合非適用用変数
            var tknr_Kakeme100 = new TokureiOutputGensoku();

            // 売上税額

            if (taxInfo.UseUrgTokurei10Days)
            {
                // Both special-sales calculations fill tknr_Kakeme100 through ref. When
                // UseUrgTokurei10Days is set, the retail variant does not run even if
                // UseUrgTokureiKouri is also set. When neither flag is set, the object keeps its
                // constructed values, and the UseUrgTokurei branches below read those values.
                CalcTokureiForFuhyo.CalcGen10ei(SZeiTokureiCalcParam.TokureiUriage10DaysIppan, ref tknr_Kakeme100);
            }
            else if (taxInfo.UseUrgTokureiKouri)
            {
                // Uses the retail special parameter set. Only the Uriage, UriageHenkan and
                // KashidaoreKaisyu parts of the output are read later in this method.
                CalcTokureiForFuhyo.CalcGenShiirewariai(SZeiTokureiCalcParam.TokureiUriageKouri, ref tknr_Kakeme100);
            }

            // In the per-total branch, each rate's three entry forms (excluded, tax and inclusive)
            // are summed and scaled once. The accumulated branch below scales only the inclusive
            // part and adds the excluded part unchanged.
            if (!taxInfo.IsUriageTumiage)
            {
                // 売上税額の割戻し計算

                // 10％のもの
                if (taxInfo.UseUrgTokurei)
                {
                    // 売上特例
                    KzUri = tknr_Kakeme100.Uriage.Hyoujun10.Zeinuki;
                    // Special-calculation values are used as stored, with no extra SetRound.
                    // Returns are subtracted so that row 0 holds net taxable sales for the 10%
                    // slot.
                    HenKzUri = tknr_Kakeme100.UriageHenkan.Hyoujun10.Zeinuki;
                    KzUri -= HenKzUri;
                }
                else
                {
                    // 通常取引
                    KzUri = taxInfo.mKazeiUrg_Nuki10 + taxInfo.mKazeiUrg_Zei10 + taxInfo.mKazeiUrg_Komi10;
                    // Example: fields summing to 110,000 become 100,000 here. The base and the
                    // returns are each passed through SetRound(…, 2, 0) before subtraction, so
                    // each side is rounded on its own.
                    KzUri = KzUri * 100 / 110;
                    KzUri = SetRound(KzUri, 2, 0);
                    HenKzUri = taxInfo.mKazeiUrgHen_Nuki10 + taxInfo.mKazeiUrgHen_Zei10 + taxInfo.mKazeiUrgHen_Komi10;
                    HenKzUri = HenKzUri * 100 / 110;
                    HenKzUri = SetRound(HenKzUri, 2, 0);
                    // Subtracting after both sides are rounded, then rounding again, keeps the
                    // stored net on the same rounding as its parts.
                    KzUri -= HenKzUri;
                    KzUri = SetRound(KzUri, 2, 0);
                }
                // Row 0 is the taxable sales base. SetVisible marks the 10% slot, and the total
                // logic after the branches checks that flag.
                shinkokuDat.Fuhyo2_1After2018.details[0].kin[3] = KzUri;
                shinkokuDat.Fuhyo2_1After2018.details[0].SetVisible(TaxRate.Percent10);
                
                // 8%軽減のもの

                if (taxInfo.UseUrgTokurei)
                {
                    // 売上特例
                    KzUri = tknr_Kakeme100.Uriage.Keigen8.Zeinuki;
                    // The reduced-rate special value also comes from the Zeinuki field, so the
                    // stored figures are already excluded amounts.
                    HenKzUri = tknr_Kakeme100.UriageHenkan.Keigen8.Zeinuki;
                    KzUri -= HenKzUri;
                }
                else
                {
                    // 通常取引
                    KzUri = taxInfo.mKazeiUrg_Nuki8K + taxInfo.mKazeiUrg_Zei8K + taxInfo.mKazeiUrg_Komi8K;
                    // Same steps as the 10% case with 108 as divisor: 108,000 summed becomes
                    // 100,000.
                    KzUri = KzUri * 100 / 108;
                    KzUri = SetRound(KzUri, 2, 0);
                    HenKzUri = taxInfo.mKazeiUrgHen_Nuki8K + taxInfo.mKazeiUrgHen_Zei8K + taxInfo.mKazeiUrgHen_Komi8K;
                    HenKzUri = HenKzUri * 100 / 108;
                    HenKzUri = SetRound(HenKzUri, 2, 0);
                    KzUri -= HenKzUri;
                    KzUri = SetRound(KzUri, 2, 0);
                }
                shinkokuDat.Fuhyo2_1After2018.details[0].kin[4] = KzUri;
                // Marks the reduced slot so that the 2-1 row 0 total counts it.
                shinkokuDat.Fuhyo2_1After2018.details[0].SetVisible(TaxRate.Percent8K);

                // 経過措置8％のもの
                if (taxInfo.IsKeikaSochi)
                {
                    // 経過措置8%
                    // 通常経過措置
                    KzUri = taxInfo.mKazeiUrg_Nuki8 + taxInfo.mKazeiUrg_Zei8 + taxInfo.mKazeiUrg_Komi8;
                    // Transitional rates live only on the 2-2 table. These rows are always
                    // computed from taxInfo, even when UseUrgTokurei is set, because the
                    // special-calculation output is not consulted for them.
                    KzUri = KzUri * 100 / 108;
                    KzUri = SetRound(KzUri, 2, 0);
                    HenKzUri = taxInfo.mKazeiUrgHen_Nuki8 + taxInfo.mKazeiUrgHen_Zei8 + taxInfo.mKazeiUrgHen_Komi8;
                    HenKzUri = HenKzUri * 100 / 108;
                    HenKzUri = SetRound(HenKzUri, 2, 0);
                    KzUri -= HenKzUri;
                    KzUri = SetRound(KzUri, 2, 0);
                    // kin[2] is the 8% slot of the 2-2 row 0.
                    shinkokuDat.Fuhyo2_2After2018.details[0].kin[2] = KzUri;
                    shinkokuDat.Fuhyo2_2After2018.details[0].SetVisible(TaxRate.Percent8);

                    // 経過措置5％のもの
                    KzUri = taxInfo.mKazeiUrg_Nuki5 + taxInfo.mKazeiUrg_Zei5 + taxInfo.mKazeiUrg_Komi5;
                    // 5% case: 105,000 summed becomes 100,000 before rounding and the returns
                    // deduction.
                    KzUri = KzUri * 100 / 105;
                    KzUri = SetRound(KzUri, 2, 0);
                    HenKzUri = taxInfo.mKazeiUrgHen_Nuki5 + taxInfo.mKazeiUrgHen_Zei5 + taxInfo.mKazeiUrgHen_Komi5;
                    HenKzUri = HenKzUri * 100 / 105;
                    HenKzUri = SetRound(HenKzUri, 2, 0);
                    KzUri -= HenKzUri;
                    KzUri = SetRound(KzUri, 2, 0);
                    // kin[1] is the 5% slot of the 2-2 row 0.
                    shinkokuDat.Fuhyo2_2After2018.details[0].kin[1] = KzUri;
                    shinkokuDat.Fuhyo2_2After2018.details[0].SetVisible(TaxRate.Percent5);

                    // 経過措置3%のもの
                    KzUri = taxInfo.mKazeiUrg_Nuki3 + taxInfo.mKazeiUrg_Zei3 + taxInfo.mKazeiUrg_Komi3;
                    // 3% case: 103,000 summed becomes 100,000.
                    KzUri = KzUri * 100 / 103;
                    KzUri = SetRound(KzUri, 2, 0);
                    HenKzUri = taxInfo.mKazeiUrgHen_Nuki3 + taxInfo.mKazeiUrgHen_Zei3 + taxInfo.mKazeiUrgHen_Komi3;
                    HenKzUri = HenKzUri * 100 / 103;
                    HenKzUri = SetRound(HenKzUri, 2, 0);
                    KzUri -= HenKzUri;
                    KzUri = SetRound(KzUri, 2, 0);
                    // kin[0] is the 3% slot, the last of the three that the 2-2 row 0 total adds
                    // later.
                    shinkokuDat.Fuhyo2_2After2018.details[0].kin[0] = KzUri;
                    shinkokuDat.Fuhyo2_2After2018.details[0].SetVisible(TaxRate.Percent3);
                }

                // 貸倒回収に係る消費税額
                if (taxInfo.UseUrgTokurei)
                {
                    // 売上特例
                    KzUri = tknr_Kakeme100.KashidaoreKaisyu.Hyoujun10.Zei;
                }
                else
                {
                    // 通常取引
                    KzUri = taxInfo.mKasi_Kai_Nuki10 + taxInfo.mKasi_Kai_Zei10 + taxInfo.mKasi_Kai_Komi10;
                    // Row 30 holds tax on recovered bad debts rather than a sales base, so the sum
                    // goes through ZeiCalc with 78 and 1100. 78/1100 equals 78/100 × 10/110, which
                    // matches the 78/100 applied to tax amounts in the accumulated branch. The
                    // special branch takes the Zei field of its output directly.
                    KzUri = ZeiCalc(KzUri, 78, 1100);
                }
                // Bad-debt recovery tax for 10% sits in the 2-1 row 30, kin[3].
                shinkokuDat.Fuhyo2_1After2018.details[30].kin[3] = KzUri;
                shinkokuDat.Fuhyo2_1After2018.details[30].SetVisible(TaxRate.Percent10);

                if (taxInfo.UseUrgTokurei)
                {
                    // 売上特例
                    KzUri = tknr_Kakeme100.KashidaoreKaisyu.Keigen8.Zei;
                }
                else
                {
                    // 通常取引
                    KzUri = taxInfo.mKasi_Kai_Nuki8K + taxInfo.mKasi_Kai_Zei8K + taxInfo.mKasi_Kai_Komi8K;
                    // 624/10800 is the reduced-rate counterpart, equal to 624/800 × 8/108. The
                    // accumulated branch uses 624/800 on tax amounts.
                    KzUri = ZeiCalc(KzUri, 624, 10800);
                }
                shinkokuDat.Fuhyo2_1After2018.details[30].kin[4] = KzUri;
                shinkokuDat.Fuhyo2_1After2018.details[30].SetVisible(TaxRate.Percent8K);
                // Transitional bad-debt rows ignore UseUrgTokurei, as the transitional sales rows
                // do.
                if (taxInfo.IsKeikaSochi)
                {
                    // 経過措置8%
                    KzUri = taxInfo.mKasi_Kai_Nuki8 + taxInfo.mKasi_Kai_Zei8 + taxInfo.mKasi_Kai_Komi8;
                    // The transitional ratios are 63/1080 for 8%, 4/105 for 5% and 3/103 for 3%,
                    // each applied to the summed three entry forms.
                    KzUri = ZeiCalc(KzUri, 63, 1080);
                    shinkokuDat.Fuhyo2_2After2018.details[30].kin[2] = KzUri;
                    shinkokuDat.Fuhyo2_2After2018.details[30].SetVisible(TaxRate.Percent8);

                    // 経過措置5％
                    KzUri = taxInfo.mKasi_Kai_Nuki5 + taxInfo.mKasi_Kai_Zei5 + taxInfo.mKasi_Kai_Komi5;
                    // 4/105 applied to 105,000 is 4,000.
                    KzUri = ZeiCalc(KzUri, 4, 105);
                    shinkokuDat.Fuhyo2_2After2018.details[30].kin[1] = KzUri;
                    shinkokuDat.Fuhyo2_2After2018.details[30].SetVisible(TaxRate.Percent5);

                    // 経過措置3％
                    KzUri = taxInfo.mKasi_Kai_Nuki3 + taxInfo.mKasi_Kai_Zei3 + taxInfo.mKasi_Kai_Komi3;
                    // 3/103 applied to 103,000 is 3,000.
                    KzUri = ZeiCalc(KzUri, 3, 103);
                    shinkokuDat.Fuhyo2_2After2018.details[30].kin[0] = KzUri;
                    shinkokuDat.Fuhyo2_2After2018.details[30].SetVisible(TaxRate.Percent3);
                }
            }
            else
            {
                // 売上税額の積上げ計算

                // 10％のもの
                KzUri = taxInfo.mKazeiUrg_Komi10;
                // Only the inclusive field is scaled by 100/110 and rounded. The excluded field is
                // added unchanged, and the Zei field is not used in this branch. Example: Komi
                // 11,000 and Nuki 5,000 give 10,000 + 5,000 = 15,000.
                KzUri = KzUri * 100 / 110;
                KzUri = SetRound(KzUri, 2, 0);
                KzUri += taxInfo.mKazeiUrg_Nuki10;

                // Returns are built in KzUriMae the same way, so both sides get identical
                // treatment before they are subtracted.
                KzUriMae = taxInfo.mKazeiUrgHen_Komi10;
                KzUriMae = KzUriMae * 100 / 110;
                KzUriMae = SetRound(KzUriMae, 2, 0);
                KzUriMae += taxInfo.mKazeiUrgHen_Nuki10;

                // The net is rounded once more after the subtraction, then stored in the same 10%
                // slot that the per-total branch uses.
                KzUri = KzUri - KzUriMae;
                KzUri = SetRound(KzUri, 2, 0);
                shinkokuDat.Fuhyo2_1After2018.details[0].kin[3] = KzUri;
                shinkokuDat.Fuhyo2_1After2018.details[0].SetVisible(TaxRate.Percent10);

                // 8%軽減のもの
                KzUri = taxInfo.mKazeiUrg_Komi8K;
                // Reduced rate: an inclusive 10,800 becomes 10,000 before the excluded amount is
                // added.
                KzUri = KzUri * 100 / 108;
                KzUri = SetRound(KzUri, 2, 0);
                KzUri += taxInfo.mKazeiUrg_Nuki8K;

                KzUriMae = taxInfo.mKazeiUrgHen_Komi8K;
                KzUriMae = KzUriMae * 100 / 108;
                KzUriMae = SetRound(KzUriMae, 2, 0);
                KzUriMae += taxInfo.mKazeiUrgHen_Nuki8K;

                // Net reduced-rate base goes to kin[4] of row 0.
                KzUri = KzUri - KzUriMae;
                KzUri = SetRound(KzUri, 2, 0);
                shinkokuDat.Fuhyo2_1After2018.details[0].kin[4] = KzUri;
                shinkokuDat.Fuhyo2_1After2018.details[0].SetVisible(TaxRate.Percent8K);

                if (taxInfo.IsKeikaSochi)
                {
                    // 経過措置8％のもの
                    KzUri = taxInfo.mKazeiUrg_Komi8;
                    // Transitional 8% follows the reduced-rate steps but writes to the 2-2 table.
                    KzUri = KzUri * 100 / 108;
                    KzUri = SetRound(KzUri, 2, 0);
                    KzUri += taxInfo.mKazeiUrg_Nuki8;

                    KzUriMae = taxInfo.mKazeiUrgHen_Komi8;
                    KzUriMae = KzUriMae * 100 / 108;
                    KzUriMae = SetRound(KzUriMae, 2, 0);
                    KzUriMae += taxInfo.mKazeiUrgHen_Nuki8;

                    KzUri = KzUri - KzUriMae;
                    KzUri = SetRound(KzUri, 2, 0);
                    shinkokuDat.Fuhyo2_2After2018.details[0].kin[2] = KzUri;
                    shinkokuDat.Fuhyo2_2After2018.details[0].SetVisible(TaxRate.Percent8);

                    //五％のもの
                    KzUri = taxInfo.mKazeiUrg_Komi5;
                    // 5% inclusive amounts scale by 100/105.
                    KzUri = KzUri * 100 / 105;
                    KzUri = SetRound(KzUri, 2, 0);
                    KzUri += taxInfo.mKazeiUrg_Nuki5;

                    KzUriMae = taxInfo.mKazeiUrgHen_Komi5;
                    KzUriMae = KzUriMae * 100 / 105;
                    KzUriMae = SetRound(KzUriMae, 2, 0);
                    KzUriMae += taxInfo.mKazeiUrgHen_Nuki5;

                    KzUri = KzUri - KzUriMae;
                    KzUri = SetRound(KzUri, 2, 0);
                    shinkokuDat.Fuhyo2_2After2018.details[0].kin[1] = KzUri;
                    shinkokuDat.Fuhyo2_2After2018.details[0].SetVisible(TaxRate.Percent5);

                    //三％のもの
                    KzUri = taxInfo.mKazeiUrg_Komi3;
                    // 3% inclusive amounts scale by 100/103.
                    KzUri = KzUri * 100 / 103;
                    KzUri = SetRound(KzUri, 2, 0);
                    KzUri += taxInfo.mKazeiUrg_Nuki3;

                    KzUriMae = taxInfo.mKazeiUrgHen_Komi3;
                    KzUriMae = KzUriMae * 100 / 103;
                    KzUriMae = SetRound(KzUriMae, 2, 0);
                    KzUriMae += taxInfo.mKazeiUrgHen_Nuki3;

                    KzUri = KzUri - KzUriMae;
                    KzUri = SetRound(KzUri, 2, 0);
                    shinkokuDat.Fuhyo2_2After2018.details[0].kin[0] = KzUri;
                    shinkokuDat.Fuhyo2_2After2018.details[0].SetVisible(TaxRate.Percent3);
                }

                // 貸倒回収に係る消費税額
                // 10％のもの
                KzUri = taxInfo.mKasi_Kai_Zei10;
                // Accumulated bad-debt tax has two parts. The first is the entered tax amount
                // scaled by 78/100 and rounded, so 1,000 of tax gives 780. The second is ZeiCalc
                // over the inclusive amount. The excluded field does not feed this sum.
                KzUri = KzUri * 78 / 100;
                KzUri = SetRound(KzUri, 2, 0);
                kin = taxInfo.mKasi_Kai_Komi10;
                kin = ZeiCalc(kin, 78, 1100);
                KzUri += kin;

                // The combined tax is rounded once more before it is stored.
                KzUri = SetRound(KzUri, 2, 0);
                shinkokuDat.Fuhyo2_1After2018.details[30].kin[3] = KzUri;
                shinkokuDat.Fuhyo2_1After2018.details[30].SetVisible(TaxRate.Percent10);

                // 8%軽減のもの
                KzUri = taxInfo.mKasi_Kai_Zei8K;
                // 624/800 is the 6.24-of-8 share of a reduced-rate tax amount: 800 of tax gives
                // 624.
                KzUri = KzUri * 624 / 800;
                KzUri = SetRound(KzUri, 2, 0);
                kin = taxInfo.mKasi_Kai_Komi8K;
                kin = ZeiCalc(kin, 624, 10800);
                KzUri += kin;
                KzUri = SetRound(KzUri, 2, 0);
                shinkokuDat.Fuhyo2_1After2018.details[30].kin[4] = KzUri;
                shinkokuDat.Fuhyo2_1After2018.details[30].SetVisible(TaxRate.Percent8K);

                // 経過措置
                if (taxInfo.IsKeikaSochi)
                {
                    // 経過措置８％
                    KzUri = taxInfo.mKasi_Kai_Zei8 * 63 / 80;
                    // 63/80 gives the 6.3-of-8 share of a transitional 8% tax amount: 800 of tax
                    // gives 630 before rounding.
                    KzUri = SetRound(KzUri, 2, 0);
                    kin = ZeiCalc(taxInfo.mKasi_Kai_Komi8, 63, 1080);
                    KzUri += kin;
                    KzUri = SetRound(KzUri, 2, 0);
                    shinkokuDat.Fuhyo2_2After2018.details[30].kin[2] = KzUri;
                    shinkokuDat.Fuhyo2_2After2018.details[30].SetVisible(TaxRate.Percent8);

                    // 経過措置５％
                    KzUri = taxInfo.mKasi_Kai_Zei5 * 8 / 10;
                    // 8/10 turns a 5% tax amount into its 4-point share: 500 becomes 400.
                    KzUri = SetRound(KzUri, 2, 0);

                    // The inclusive 5% amount uses 4/105 through ZeiCalc, which is consistent with
                    // 8/10 on the tax itself.
                    kin = ZeiCalc(taxInfo.mKasi_Kai_Komi5, 4, 105);
                    KzUri += kin;
                    KzUri = SetRound(KzUri, 2, 0);
                    shinkokuDat.Fuhyo2_2After2018.details[30].kin[1] = KzUri;
                    shinkokuDat.Fuhyo2_2After2018.details[30].SetVisible(TaxRate.Percent5);

                    // 経過措置３％
                    KzUri = ZeiCalc(taxInfo.mKasi_Kai_Komi3, 3, 103);

                    // The 3% tax amount is added in full, with no scaling and no final SetRound.
                    // The inclusive amount goes through ZeiCalc with 3/103.
                    KzUri += taxInfo.mKasi_Kai_Zei3;
                    shinkokuDat.Fuhyo2_2After2018.details[30].kin[0] = KzUri;
                    shinkokuDat.Fuhyo2_2After2018.details[30].SetVisible(TaxRate.Percent3);
                }
            }

            // 経過措置集計
            if (taxInfo.IsKeikaSochi)
            {
                // The 2-2 row 0 total is built only from the three transitional slots. When none
                // of them is flagged visible, the total is forced to 0 and hidden instead of being
                // summed.
                if (!shinkokuDat.Fuhyo2_2After2018.details[0].visible[2] &&
                    !shinkokuDat.Fuhyo2_2After2018.details[0].visible[1] &&
                    !shinkokuDat.Fuhyo2_2After2018.details[0].visible[0])
                {
                    shinkokuDat.Fuhyo2_2After2018.details[0].total = 0;
                    shinkokuDat.Fuhyo2_2After2018.details[0].SetInvisibleTotal();
                }
                else
                {
                    // Sums the 8%, 5% and 3% slots, as written by whichever sales branch ran.
                    shinkokuDat.Fuhyo2_2After2018.details[0].total =
                        shinkokuDat.Fuhyo2_2After2018.details[0].kin[2] +
                        shinkokuDat.Fuhyo2_2After2018.details[0].kin[1] +
                        shinkokuDat.Fuhyo2_2After2018.details[0].kin[0];
                    shinkokuDat.Fuhyo2_2After2018.details[0].SetVisibleTotal();
                }
            }

            // 旧税率分の売上税額を確定
            if (taxInfo.IsKeikaSochi)
            {
                // Carries the transitional total into the 2-1 row 0 so that the 2-1 total below
                // includes old-rate sales. Without IsKeikaSochi this field is not written here and
                // its visibility is not set.
                shinkokuDat.Fuhyo2_1After2018.details[0].kyuZeiRituTotal = shinkokuDat.Fuhyo2_2After2018.details[0].total;
                shinkokuDat.Fuhyo2_1After2018.details[0].SetVisibleKyuZeiRituTotal();
            }

            // 売上対価税額
            if (!shinkokuDat.Fuhyo2_1After2018.details[0].visibleKyuZeiRituTotal &&
                !shinkokuDat.Fuhyo2_1After2018.details[0].visible[3] &&
                !shinkokuDat.Fuhyo2_1After2018.details[0].visible[4])
            {
                // The 2-1 row 0 total is zeroed and hidden only when the old-rate total, the 10%
                // slot and the reduced slot are all hidden. Otherwise the three values are added
                // regardless of which of them is visible.
                shinkokuDat.Fuhyo2_1After2018.details[0].total = 0;
                shinkokuDat.Fuhyo2_1After2018.details[0].SetInvisibleTotal();
            }
            else
            {

                // Example: 100,000 at 10%, 50,000 reduced and 20,000 old-rate give a row 0 total
                // of 170,000.
                shinkokuDat.Fuhyo2_1After2018.details[0].total =
                    shinkokuDat.Fuhyo2_1After2018.details[0].kyuZeiRituTotal +
                    shinkokuDat.Fuhyo2_1After2018.details[0].kin[4] + shinkokuDat.Fuhyo2_1After2018.details[0].kin[3];
                shinkokuDat.Fuhyo2_1After2018.details[0].SetVisibleTotal();
            }


            // 免税売上額
            decimal tot = shinkokuDat.Fuhyo2_1After2018.details[0].total;
            // tot starts from the net taxable sales total and collects exempt and export sales
            // below. The result then becomes rows 3 and 4.
            if (taxInfo.IsKeikaSochi)
            {
                // With transitional columns, exempt sales are summed over all five rates with
                // their returns subtracted. Otherwise only 10% and reduced 8% count. The result
                // may be negative and is stored as it stands in row 1.
                KzUri = taxInfo.mMenzeiUrg3 + taxInfo.mMenzeiUrg5 + taxInfo.mMenzeiUrg8 + taxInfo.mMenzeiUrg8K + taxInfo.mMenzeiUrg10
                    - taxInfo.mMenzeiUrgHen3 - taxInfo.mMenzeiUrgHen5 - taxInfo.mMenzeiUrgHen8 - taxInfo.mMenzeiUrgHen8K - taxInfo.mMenzeiUrgHen10;
            }
            else
            {
                KzUri = taxInfo.mMenzeiUrg8K + taxInfo.mMenzeiUrg10
                    - taxInfo.mMenzeiUrgHen8K - taxInfo.mMenzeiUrgHen10;
            }
            // Row 1 is always shown on the 2-1 table, even when zero.
            shinkokuDat.Fuhyo2_1After2018.details[1].total = KzUri;
            shinkokuDat.Fuhyo2_1After2018.details[1].SetVisibleTotal();
            
            // tot now holds taxable plus exempt sales. The Enable95Rule call that follows receives
            // rows 0 and 1 directly, not tot.
            tot += KzUri;

            if (taxInfo.IsKeikaSochi)
            {
                // Rows 1 and 2 of the 2-2 table are zeroed and hidden, so exempt and export sales
                // appear only once, on the 2-1 table.
                shinkokuDat.Fuhyo2_2After2018.details[1].total = 0;
                shinkokuDat.Fuhyo2_2After2018.details[1].SetInvisibleTotal();
            }

            // 95%ルールの適用判定
            bool Is95Rule = Enable95Rule(shinkokuDat.Fuhyo2_1After2018.details[0].total + shinkokuDat.Fuhyo2_1After2018.details[1].total, taxInfo);

            // 非課税資産の輸出等の金額
            if (taxInfo.IsKeikaSochi)
            {
                // Non-taxable asset exports are summed without any returns deduction. The
                // transitional rates join only when IsKeikaSochi is set.
                KzUri = taxInfo.mYusyutsu3 + taxInfo.mYusyutsu5 + taxInfo.mYusyutsu8 + taxInfo.mYusyutsu8K + taxInfo.mYusyutsu10;
            }
            else
            {
                KzUri = taxInfo.mYusyutsu8K + taxInfo.mYusyutsu10;
            }
            shinkokuDat.Fuhyo2_1After2018.details[2].total = KzUri;
            shinkokuDat.Fuhyo2_1After2018.details[2].SetVisibleTotal();
            
            // After this addition, tot = taxable sales + exempt sales + exports.
            tot += KzUri;
            if (taxInfo.IsKeikaSochi)
            {
                shinkokuDat.Fuhyo2_2After2018.details[2].total = 0;
                shinkokuDat.Fuhyo2_2After2018.details[2].SetInvisibleTotal();
            }

            // The unclamped sum is saved for row 4 before tot is floored at zero for row 3. Row 3
            // therefore never goes negative, while row 4 can.
            KzUriMae = tot;

            // 課税資産の譲渡等の対価の額
            if (tot < 0)
            {
                tot = 0;
            }

            // Example: taxable 8,000,000 plus exempt 0 plus exports 0 puts 8,000,000 in both rows
            // 3 and 4. A net of -50,000 puts 0 in row 3 and -50,000 in row 4.
            shinkokuDat.Fuhyo2_1After2018.details[3].total = tot;
            shinkokuDat.Fuhyo2_1After2018.details[3].SetVisibleTotal();

            if (taxInfo.IsKeikaSochi)
            {
                // Rows 3, 6 and 7 are mirrored onto the 2-2 table when transitional columns are
                // active, whereas rows 1, 2 and 5 are zeroed there.
                shinkokuDat.Fuhyo2_2After2018.details[3].total = shinkokuDat.Fuhyo2_1After2018.details[3].total;
                shinkokuDat.Fuhyo2_2After2018.details[3].SetVisibleTotal();
            }

            shinkokuDat.Fuhyo2_1After2018.details[4].total = KzUriMae;
            shinkokuDat.Fuhyo2_1After2018.details[4].SetVisibleTotal();

            // 非課税売上額
            if (taxInfo.IsKeikaSochi)
            {
                // Non-taxable sales add the mYukaUrg and mHikazeiUrg groups and subtract only the
                // mHikazeiUrgHen returns. The result goes unclamped into row 5.
                KzUri = taxInfo.mYukaUrg3 + taxInfo.mYukaUrg5 + taxInfo.mYukaUrg8 + taxInfo.mYukaUrg8K + taxInfo.mYukaUrg10
                    + taxInfo.mHikazeiUrg3 + taxInfo.mHikazeiUrg5 + taxInfo.mHikazeiUrg8 + taxInfo.mHikazeiUrg8K + taxInfo.mHikazeiUrg10
                    - taxInfo.mHikazeiUrgHen3 - taxInfo.mHikazeiUrgHen5 - taxInfo.mHikazeiUrgHen8 - taxInfo.mHikazeiUrgHen8K - taxInfo.mHikazeiUrgHen10;
            }
            else
            {
                KzUri = taxInfo.mYukaUrg8K + taxInfo.mYukaUrg10
                    + taxInfo.mHikazeiUrg8K + taxInfo.mHikazeiUrg10
                    - taxInfo.mHikazeiUrgHen8K - taxInfo.mHikazeiUrgHen10;
            }
            shinkokuDat.Fuhyo2_1After2018.details[5].total = KzUri;
            shinkokuDat.Fuhyo2_1After2018.details[5].SetVisibleTotal();
            if (taxInfo.IsKeikaSochi)
            {
                shinkokuDat.Fuhyo2_2After2018.details[5].total = 0;
                shinkokuDat.Fuhyo2_2After2018.details[5].SetInvisibleTotal();
            }

            // 資産の譲渡等の対価の額
            KzUri = shinkokuDat.Fuhyo2_1After2018.details[4].total + shinkokuDat.Fuhyo2_1After2018.details[5].total;
            // Row 6 is the unclamped row 4 plus row 5, floored at zero.
            if (KzUri < 0)
            {
                KzUri = 0;
            }
            shinkokuDat.Fuhyo2_1After2018.details[6].total = KzUri;
            shinkokuDat.Fuhyo2_1After2018.details[6].SetVisibleTotal();
            if (taxInfo.IsKeikaSochi)
            {
                shinkokuDat.Fuhyo2_2After2018.details[6].total = shinkokuDat.Fuhyo2_1After2018.details[6].total;
                shinkokuDat.Fuhyo2_2After2018.details[6].SetVisibleTotal();
            }

            // 課税売上割合
            KzUri = 0;
            // Row 7 is row 3 / row 6 × 100, passed through SetRound(…, 2, 3). kinMae gets the same
            // quotient as a fraction, without ×100 and without SetRound. Example: 9,500,000 /
            // 10,000,000 gives 95 in row 7 and 0.95 in kinMae.
            if (shinkokuDat.Fuhyo2_1After2018.details[6].total != 0)
            {
                KzUri = shinkokuDat.Fuhyo2_1After2018.details[3].total;
                KzUri *= 100;
                KzUri = KzUri / shinkokuDat.Fuhyo2_1After2018.details[6].total;
                kinMae = shinkokuDat.Fuhyo2_1After2018.details[3].total;
                kinMae = kinMae / shinkokuDat.Fuhyo2_1After2018.details[6].total;
                KzUri = SetRound(KzUri, 2, 3);

            }
            else
            {
                // When row 6 is zero the ratio cannot be divided out. It becomes 0 if row 3 is
                // also zero and 100 otherwise, and kinMae follows as 0 or 1.
                if (shinkokuDat.Fuhyo2_1After2018.details[3].total == 0)
                {
                    KzUri = 0;
                }
                else
                {
                    KzUri = 100;
                }
                kinMae = KzUri;
                kinMae /= 100;
            }

            // Row 3 can exceed row 6 only when row 5 is negative, since row 3 ≤ row 4 ≤ row 4 +
            // row 5 otherwise. The percentage is then capped at 100 and kinMae reset to 1.
            if (KzUri > 100)
            {
                KzUri = 100;
                kinMae = KzUri;
                kinMae /= 100;
            }
            // Row 7 is the value that the later "< 95" tests read. Those tests see the rounded and
            // capped percentage, not kinMae.
            shinkokuDat.Fuhyo2_1After2018.details[7].total = KzUri;
            shinkokuDat.Fuhyo2_1After2018.details[7].SetVisibleTotal();

            if (taxInfo.IsKeikaSochi)
            {
                shinkokuDat.Fuhyo2_2After2018.details[7].total = shinkokuDat.Fuhyo2_1After2018.details[7].total;
                shinkokuDat.Fuhyo2_2After2018.details[7].SetVisibleTotal();
            }

            // 課税仕入れに係る支払対価の額
            tot = taxInfo.mKzSirKzUrg_Nuki10 + taxInfo.mKzSirKzUrg_Zei10 + taxInfo.mKzSirKzUrg_Komi10
                + taxInfo.mKzSirHKzUrg_Nuki10 + taxInfo.mKzSirHKzUrg_Zei10 + taxInfo.mKzSirHKzUrg_Komi10
                + taxInfo.mKzSirKyoUrg_Nuki10 + taxInfo.mKzSirKyoUrg_Zei10 + taxInfo.mKzSirKyoUrg_Komi10;

            // Row 9 purchase consideration combines the three purchase categories (mKzSirKzUrg,
            // mKzSirHKzUrg, mKzSirKyoUrg) and all three entry forms, with the returns in KzTmp
            // subtracted. No tax conversion or rounding is applied.
            KzTmp = taxInfo.mKzSirHenKzUrg_Nuki10 + taxInfo.mKzSirHenKzUrg_Zei10 + taxInfo.mKzSirHenKzUrg_Komi10
                + taxInfo.mKzSirHenHKzUrg_Nuki10 + taxInfo.mKzSirHenHKzUrg_Zei10 + taxInfo.mKzSirHenHKzUrg_Komi10
                + taxInfo.mKzSirHenKyoUrg_Nuki10 + taxInfo.mKzSirHenKyoUrg_Zei10 + taxInfo.mKzSirHenKyoUrg_Komi10;

            kin = tot - KzTmp;
            // With UseShirTokureiKouri set, the 2-1 purchase rows 9, 10 and 13 are not written in
            // this method at all. The 2-2 transitional rows are written either way.
            if (!taxInfo.UseShirTokureiKouri)
            {
                shinkokuDat.Fuhyo2_1After2018.details[9].kin[3] = kin;
                shinkokuDat.Fuhyo2_1After2018.details[9].SetVisible(TaxRate.Percent10);
            }

            tot = taxInfo.mKzSirKzUrg_Nuki8K + taxInfo.mKzSirKzUrg_Zei8K + taxInfo.mKzSirKzUrg_Komi8K
                + taxInfo.mKzSirHKzUrg_Nuki8K + taxInfo.mKzSirHKzUrg_Zei8K + taxInfo.mKzSirHKzUrg_Komi8K
                + taxInfo.mKzSirKyoUrg_Nuki8K + taxInfo.mKzSirKyoUrg_Zei8K + taxInfo.mKzSirKyoUrg_Komi8K;

            KzTmp = taxInfo.mKzSirHenKzUrg_Nuki8K + taxInfo.mKzSirHenKzUrg_Zei8K + taxInfo.mKzSirHenKzUrg_Komi8K
                + taxInfo.mKzSirHenHKzUrg_Nuki8K + taxInfo.mKzSirHenHKzUrg_Zei8K + taxInfo.mKzSirHenHKzUrg_Komi8K
                + taxInfo.mKzSirHenKyoUrg_Nuki8K + taxInfo.mKzSirHenKyoUrg_Zei8K + taxInfo.mKzSirHenKyoUrg_Komi8K;
            // Reduced-rate consideration is built the same way over the 8K fields.
            kin = tot - KzTmp;

            if (!taxInfo.UseShirTokureiKouri)
            {
                shinkokuDat.Fuhyo2_1After2018.details[9].kin[4] = kin;
                shinkokuDat.Fuhyo2_1After2018.details[9].SetVisible(TaxRate.Percent8K);
            }

            if (taxInfo.IsKeikaSochi)
            {
                // 経過措置8%

                tot = taxInfo.mKzSirKzUrg_Nuki8 + taxInfo.mKzSirKzUrg_Zei8 + taxInfo.mKzSirKzUrg_Komi8
                    + taxInfo.mKzSirHKzUrg_Nuki8 + taxInfo.mKzSirHKzUrg_Zei8 + taxInfo.mKzSirHKzUrg_Komi8
                    + taxInfo.mKzSirKyoUrg_Nuki8 + taxInfo.mKzSirKyoUrg_Zei8 + taxInfo.mKzSirKyoUrg_Komi8;

                KzTmp = taxInfo.mKzSirHenKzUrg_Nuki8 + taxInfo.mKzSirHenKzUrg_Zei8 + taxInfo.mKzSirHenKzUrg_Komi8
                    + taxInfo.mKzSirHenHKzUrg_Nuki8 + taxInfo.mKzSirHenHKzUrg_Zei8 + taxInfo.mKzSirHenHKzUrg_Komi8
                    + taxInfo.mKzSirHenKyoUrg_Nuki8 + taxInfo.mKzSirHenKyoUrg_Zei8 + taxInfo.mKzSirHenKyoUrg_Komi8;
                // Transitional 8% consideration goes to the 2-2 row 9 slot with no
                // UseShirTokureiKouri check.
                kin = tot - KzTmp;

                shinkokuDat.Fuhyo2_2After2018.details[9].kin[2] = kin;
                shinkokuDat.Fuhyo2_2After2018.details[9].SetVisible(TaxRate.Percent8);

                // 経過措置5%

                tot = taxInfo.mKzSirKzUrg_Nuki5 + taxInfo.mKzSirKzUrg_Zei5 + taxInfo.mKzSirKzUrg_Komi5
                    + taxInfo.mKzSirHKzUrg_Nuki5 + taxInfo.mKzSirHKzUrg_Zei5 + taxInfo.mKzSirHKzUrg_Komi5
                    + taxInfo.mKzSirKyoUrg_Nuki5 + taxInfo.mKzSirKyoUrg_Zei5 + taxInfo.mKzSirKyoUrg_Komi5;

                KzTmp = taxInfo.mKzSirHenKzUrg_Nuki5 + taxInfo.mKzSirHenKzUrg_Zei5 + taxInfo.mKzSirHenKzUrg_Komi5
                    + taxInfo.mKzSirHenHKzUrg_Nuki5 + taxInfo.mKzSirHenHKzUrg_Zei5 + taxInfo.mKzSirHenHKzUrg_Komi5
                    + taxInfo.mKzSirHenKyoUrg_Nuki5 + taxInfo.mKzSirHenKyoUrg_Zei5 + taxInfo.mKzSirHenKyoUrg_Komi5;
                // Same sum over the 5% fields.
                kin = tot - KzTmp;

                shinkokuDat.Fuhyo2_2After2018.details[9].kin[1] = kin;
                shinkokuDat.Fuhyo2_2After2018.details[9].SetVisible(TaxRate.Percent5);

                // 経過措置3%

                tot = taxInfo.mKzSirKzUrg_Nuki3 + taxInfo.mKzSirKzUrg_Zei3 + taxInfo.mKzSirKzUrg_Komi3
                    + taxInfo.mKzSirHKzUrg_Nuki3 + taxInfo.mKzSirHKzUrg_Zei3 + taxInfo.mKzSirHKzUrg_Komi3
                    + taxInfo.mKzSirKyoUrg_Nuki3 + taxInfo.mKzSirKyoUrg_Zei3 + taxInfo.mKzSirKyoUrg_Komi3;

                KzTmp = taxInfo.mKzSirHenKzUrg_Nuki3 + taxInfo.mKzSirHenKzUrg_Zei3 + taxInfo.mKzSirHenKzUrg_Komi3
                    + taxInfo.mKzSirHenHKzUrg_Nuki3 + taxInfo.mKzSirHenHKzUrg_Zei3 + taxInfo.mKzSirHenHKzUrg_Komi3
                    + taxInfo.mKzSirHenKyoUrg_Nuki3 + taxInfo.mKzSirHenKyoUrg_Zei3 + taxInfo.mKzSirHenKyoUrg_Komi3;
                // Same sum over the 3% fields.
                kin = tot - KzTmp;

                shinkokuDat.Fuhyo2_2After2018.details[9].kin[0] = kin;
                shinkokuDat.Fuhyo2_2After2018.details[9].SetVisible(TaxRate.Percent3);
            }

            // 課税貨物に係る消費税額

            // １０％
            tot = taxInfo.mYuNyuSirKzUrg_Zei10 + taxInfo.mYuNyuSirHKzUrg_Zei10
                + taxInfo.mYuNyuSirKyoUrg_Zei10;
            // Row 13 uses only the import tax fields of the three categories, less the matching
            // import return tax. These are already tax amounts, so no ZeiCalc is applied.
            KzUri = taxInfo.mKzYuNyuSirHen_Zei10 + taxInfo.mHiKzYuNyuSirHen_Zei10 + taxInfo.mKyoYuNyuSirHen_Zei10;

            KzUri = tot - KzUri;
            if (!taxInfo.UseShirTokureiKouri)
            {
                shinkokuDat.Fuhyo2_1After2018.details[13].kin[3] = KzUri;
                shinkokuDat.Fuhyo2_1After2018.details[13].SetVisible(TaxRate.Percent10);
            }

            // 軽減
            tot = taxInfo.mYuNyuSirKzUrg_Zei8K + taxInfo.mYuNyuSirHKzUrg_Zei8K
                + taxInfo.mYuNyuSirKyoUrg_Zei8K;
            // Reduced-rate import tax is handled the same way.
            KzUri = taxInfo.mKzYuNyuSirHen_Zei8K + taxInfo.mHiKzYuNyuSirHen_Zei8K + taxInfo.mKyoYuNyuSirHen_Zei8K;

            KzUri = tot - KzUri;
            if (!taxInfo.UseShirTokureiKouri)
            {
                shinkokuDat.Fuhyo2_1After2018.details[13].kin[4] = KzUri;
                shinkokuDat.Fuhyo2_1After2018.details[13].SetVisible(TaxRate.Percent8K);
            }

            if (taxInfo.IsKeikaSochi)
            {

                // 経過措置8%
                tot = taxInfo.mYuNyuSirKzUrg_Zei8 + taxInfo.mYuNyuSirHKzUrg_Zei8
                    + taxInfo.mYuNyuSirKyoUrg_Zei8;
                // Only transitional 8% carries import tax on the 2-2 row 13.
                KzUri = taxInfo.mKzYuNyuSirHen_Zei8 + taxInfo.mHiKzYuNyuSirHen_Zei8 + taxInfo.mKyoYuNyuSirHen_Zei8;

                KzUri = tot - KzUri;
                shinkokuDat.Fuhyo2_2After2018.details[13].kin[2] = KzUri;
                shinkokuDat.Fuhyo2_2After2018.details[13].SetVisible(TaxRate.Percent8);

                // 経過措置5%
                shinkokuDat.Fuhyo2_2After2018.details[13].kin[1] = 0;
                // The 5% and 3% import slots are zeroed and hidden rather than computed.
                shinkokuDat.Fuhyo2_2After2018.details[13].SetInvisible(TaxRate.Percent5);

                // 経過措置3%
                shinkokuDat.Fuhyo2_2After2018.details[13].kin[0] = 0;
                shinkokuDat.Fuhyo2_2After2018.details[13].SetInvisible(TaxRate.Percent3);
            }

            // 仕入税額の割戻し計算の場合
            if (!taxInfo.IsShiireTumiage)
            {
                // In the per-total purchase branch, the row 9 sum is rebuilt here. It and its
                // returns each go through ZeiCalc separately, and the two results are then
                // subtracted.
                tot = taxInfo.mKzSirKzUrg_Nuki10 + taxInfo.mKzSirKzUrg_Zei10 + taxInfo.mKzSirKzUrg_Komi10
                        + taxInfo.mKzSirHKzUrg_Nuki10 + taxInfo.mKzSirHKzUrg_Zei10 + taxInfo.mKzSirHKzUrg_Komi10
                        + taxInfo.mKzSirKyoUrg_Nuki10 + taxInfo.mKzSirKyoUrg_Zei10 + taxInfo.mKzSirKyoUrg_Komi10;
                KzTmp = taxInfo.mKzSirHenKzUrg_Nuki10 + taxInfo.mKzSirHenKzUrg_Zei10 + taxInfo.mKzSirHenKzUrg_Komi10
                    + taxInfo.mKzSirHenHKzUrg_Nuki10 + taxInfo.mKzSirHenHKzUrg_Zei10 + taxInfo.mKzSirHenHKzUrg_Komi10
                    + taxInfo.mKzSirHenKyoUrg_Nuki10 + taxInfo.mKzSirHenKyoUrg_Zei10 + taxInfo.mKzSirHenKyoUrg_Komi10;
                // The ratio 78/1100 applied to 1,100,000 of summed purchases is 78,000.
                KzUri = ZeiCalc(tot, 78, 1100);
                KzUri -= ZeiCalc(KzTmp, 78, 1100);

                if (!taxInfo.UseShirTokureiKouri)
                {
                    // Row 10 holds tax on purchases by rate, written under the same
                    // UseShirTokureiKouri rule as row 9.
                    shinkokuDat.Fuhyo2_1After2018.details[10].kin[3] = KzUri;
                    shinkokuDat.Fuhyo2_1After2018.details[10].SetVisible(TaxRate.Percent10);
                }

                tot = taxInfo.mKzSirKzUrg_Nuki8K + taxInfo.mKzSirKzUrg_Zei8K + taxInfo.mKzSirKzUrg_Komi8K
                        + taxInfo.mKzSirHKzUrg_Nuki8K + taxInfo.mKzSirHKzUrg_Zei8K + taxInfo.mKzSirHKzUrg_Komi8K
                        + taxInfo.mKzSirKyoUrg_Nuki8K + taxInfo.mKzSirKyoUrg_Zei8K + taxInfo.mKzSirKyoUrg_Komi8K;
                KzTmp = taxInfo.mKzSirHenKzUrg_Nuki8K + taxInfo.mKzSirHenKzUrg_Zei8K + taxInfo.mKzSirHenKzUrg_Komi8K
                    + taxInfo.mKzSirHenHKzUrg_Nuki8K + taxInfo.mKzSirHenHKzUrg_Zei8K + taxInfo.mKzSirHenHKzUrg_Komi8K
                    + taxInfo.mKzSirHenKyoUrg_Nuki8K + taxInfo.mKzSirHenKyoUrg_Zei8K + taxInfo.mKzSirHenKyoUrg_Komi8K;
                // Reduced rate uses 624/10800: applied to 1,080,000 that is 62,400.
                KzUri = ZeiCalc(tot, 624, 10800);
                KzUri -= ZeiCalc(KzTmp, 624, 10800);

                if (!taxInfo.UseShirTokureiKouri)
                {
                    shinkokuDat.Fuhyo2_1After2018.details[10].kin[4] = KzUri;
                    shinkokuDat.Fuhyo2_1After2018.details[10].SetVisible(TaxRate.Percent8K);
                }

                if (taxInfo.IsKeikaSochi)
                {
                    // 経過措置8％
                    tot = taxInfo.mKzSirKzUrg_Nuki8 + taxInfo.mKzSirKzUrg_Zei8 + taxInfo.mKzSirKzUrg_Komi8
                            + taxInfo.mKzSirHKzUrg_Nuki8 + taxInfo.mKzSirHKzUrg_Zei8 + taxInfo.mKzSirHKzUrg_Komi8
                            + taxInfo.mKzSirKyoUrg_Nuki8 + taxInfo.mKzSirKyoUrg_Zei8 + taxInfo.mKzSirKyoUrg_Komi8;
                    // Transitional sums are converted into tot and KzTmp before subtracting, in
                    // the same way as the 10% and reduced rates.
                    tot = ZeiCalc(tot, 63, 1080);
                    KzTmp = taxInfo.mKzSirHenKzUrg_Nuki8 + taxInfo.mKzSirHenKzUrg_Zei8 + taxInfo.mKzSirHenKzUrg_Komi8
                        + taxInfo.mKzSirHenHKzUrg_Nuki8 + taxInfo.mKzSirHenHKzUrg_Zei8 + taxInfo.mKzSirHenHKzUrg_Komi8
                        + taxInfo.mKzSirHenKyoUrg_Nuki8 + taxInfo.mKzSirHenKyoUrg_Zei8 + taxInfo.mKzSirHenKyoUrg_Komi8;
                    KzTmp = ZeiCalc(KzTmp, 63, 1080);

                    KzUri = tot - KzTmp;

                    shinkokuDat.Fuhyo2_2After2018.details[10].kin[2] = KzUri;
                    shinkokuDat.Fuhyo2_2After2018.details[10].SetVisible(TaxRate.Percent8);


                    // 経過措置5％
                    tot = taxInfo.mKzSirKzUrg_Nuki5 + taxInfo.mKzSirKzUrg_Zei5 + taxInfo.mKzSirKzUrg_Komi5
                            + taxInfo.mKzSirHKzUrg_Nuki5 + taxInfo.mKzSirHKzUrg_Zei5 + taxInfo.mKzSirHKzUrg_Komi5
                            + taxInfo.mKzSirKyoUrg_Nuki5 + taxInfo.mKzSirKyoUrg_Zei5 + taxInfo.mKzSirKyoUrg_Komi5;
                    // 5% uses 4/105 on the summed purchases and returns.
                    tot = ZeiCalc(tot, 4, 105);
                    KzTmp = taxInfo.mKzSirHenKzUrg_Nuki5 + taxInfo.mKzSirHenKzUrg_Zei5 + taxInfo.mKzSirHenKzUrg_Komi5
                        + taxInfo.mKzSirHenHKzUrg_Nuki5 + taxInfo.mKzSirHenHKzUrg_Zei5 + taxInfo.mKzSirHenHKzUrg_Komi5
                        + taxInfo.mKzSirHenKyoUrg_Nuki5 + taxInfo.mKzSirHenKyoUrg_Zei5 + taxInfo.mKzSirHenKyoUrg_Komi5;
                    KzTmp = ZeiCalc(KzTmp, 4, 105);
                    KzUri = tot - KzTmp;

                    shinkokuDat.Fuhyo2_2After2018.details[10].kin[1] = KzUri;
                    shinkokuDat.Fuhyo2_2After2018.details[10].SetVisible(TaxRate.Percent5);


                    // 経過措置3％
                    tot = taxInfo.mKzSirKzUrg_Nuki3 + taxInfo.mKzSirKzUrg_Zei3 + taxInfo.mKzSirKzUrg_Komi3
                            + taxInfo.mKzSirHKzUrg_Nuki3 + taxInfo.mKzSirHKzUrg_Zei3 + taxInfo.mKzSirHKzUrg_Komi3
                            + taxInfo.mKzSirKyoUrg_Nuki3 + taxInfo.mKzSirKyoUrg_Zei3 + taxInfo.mKzSirKyoUrg_Komi3;
                    // 3% uses 3/103 on the summed purchases and returns.
                    tot = ZeiCalc(tot, 3, 103);
                    KzTmp = taxInfo.mKzSirHenKzUrg_Nuki3 + taxInfo.mKzSirHenKzUrg_Zei3 + taxInfo.mKzSirHenKzUrg_Komi3
                        + taxInfo.mKzSirHenHKzUrg_Nuki3 + taxInfo.mKzSirHenHKzUrg_Zei3 + taxInfo.mKzSirHenHKzUrg_Komi3
                        + taxInfo.mKzSirHenKyoUrg_Nuki3 + taxInfo.mKzSirHenKyoUrg_Zei3 + taxInfo.mKzSirHenKyoUrg_Komi3;
                    KzTmp = ZeiCalc(KzTmp, 3, 103);
                    KzUri = tot - KzTmp;

                    shinkokuDat.Fuhyo2_2After2018.details[10].kin[0] = KzUri;
                    shinkokuDat.Fuhyo2_2After2018.details[10].SetVisible(TaxRate.Percent3);

                }

                // Rows 18 and 19 are filled only for individual allocation (IsKobetu). They also
                // require either a row 7 ratio under 95 or a false Is95Rule, the Enable95Rule
                // result for rows 0 plus 1. At 95 or above with Is95Rule true these rows are not
                // touched.
                if (shinkokuDat.Fuhyo2_1After2018.details[7].total < 95 || !Is95Rule)
                {
                    if (taxInfo.IsKobetu)
                    {
                        // Row 18 covers the mKzSirKzUrg category. The summed purchases go through
                        // ZeiCalc with 78/1100, and the specified purchases mTokKazUrg_10 with
                        // 78/1000.
                        tot = ZeiCalc(
                                taxInfo.mKzSirKzUrg_Nuki10 + taxInfo.mKzSirKzUrg_Zei10 + taxInfo.mKzSirKzUrg_Komi10
                                , 78, 1100);

                        KzUri = ZeiCalc(taxInfo.mTokKazUrg_10, 78, 1000);
                        // Import tax for this category is added as it stands.
                        KzUri = tot + KzUri + taxInfo.mYuNyuSirKzUrg_Zei10;

                        kin = taxInfo.mKzSirHenKzUrg_Nuki10 + taxInfo.mKzSirHenKzUrg_Zei10 + taxInfo.mKzSirHenKzUrg_Komi10;
                        kin = ZeiCalc(kin, 78, 1100);
                        KzTmp = ZeiCalc(taxInfo.mTokHenKazUrg_10, 78, 1000);

                        kin += KzTmp;
                        kin += taxInfo.mKzYuNyuSirHen_Zei10;
                        // Returns, specified returns and import return tax are subtracted
                        // together. The mMemjoAdj_10 adjustment is applied last, after the net.
                        kin = KzUri - kin;
                        kin += taxInfo.mMemjoAdj_10;

                        shinkokuDat.Fuhyo2_1After2018.details[18].kin[3] = kin;

                        shinkokuDat.Fuhyo2_1After2018.details[18].SetVisible(TaxRate.Percent10);

                        // The reduced-rate row 18 slot has no specified-purchase term. Only
                        // purchases, import tax, returns and mMemjoAdj_8K feed it.
                        tot = taxInfo.mKzSirKzUrg_Nuki8K + taxInfo.mKzSirKzUrg_Zei8K + taxInfo.mKzSirKzUrg_Komi8K;
                        tot = ZeiCalc(tot, 624, 10800);
                        tot += taxInfo.mYuNyuSirKzUrg_Zei8K;

                        kin = taxInfo.mKzSirHenKzUrg_Nuki8K + taxInfo.mKzSirHenKzUrg_Zei8K + taxInfo.mKzSirHenKzUrg_Komi8K;
                        kin = ZeiCalc(kin, 624, 10800);
                        kin += taxInfo.mKzYuNyuSirHen_Zei8K;
                        kin = tot - kin;
                        kin += taxInfo.mMemjoAdj_8K;

                        shinkokuDat.Fuhyo2_1After2018.details[18].kin[4] = kin;

                        shinkokuDat.Fuhyo2_1After2018.details[18].SetVisible(TaxRate.Percent8K);


                        // Row 19 repeats the row 18 steps for the common category mKzSirKyoUrg,
                        // with mTokKyoUrg_10 as its specified purchases and mMemjoAdj_Kyo_10 as
                        // its adjustment.
                        tot = ZeiCalc(
                                taxInfo.mKzSirKyoUrg_Nuki10 + taxInfo.mKzSirKyoUrg_Zei10 + taxInfo.mKzSirKyoUrg_Komi10
                                , 78, 1100);

                        KzUri = ZeiCalc(taxInfo.mTokKyoUrg_10, 78, 1000);
                        tot += KzUri;
                        tot += taxInfo.mYuNyuSirKyoUrg_Zei10;

                        kin = taxInfo.mKzSirHenKyoUrg_Nuki10 + taxInfo.mKzSirHenKyoUrg_Zei10 + taxInfo.mKzSirHenKyoUrg_Komi10;
                        kin = ZeiCalc(kin, 78, 1100);
                        KzTmp = ZeiCalc(taxInfo.mTokHenKyoUrg_10, 78, 1000);
                        kin += KzTmp;
                        kin += taxInfo.mKyoYuNyuSirHen_Zei10;
                        kin = tot - kin;
                        kin += taxInfo.mMemjoAdj_Kyo_10;

                        shinkokuDat.Fuhyo2_1After2018.details[19].kin[3] = kin;

                        shinkokuDat.Fuhyo2_1After2018.details[19].SetVisible(TaxRate.Percent10);

                        // Row 21 is hidden for the 10% slot whenever row 19 is filled here. The
                        // reduced slot gets the same treatment below.
                        shinkokuDat.Fuhyo2_1After2018.details[21].SetInvisible(TaxRate.Percent10);


                        // 課税仕入れ等の税額の計算表（軽減）（課税売上げと非課税売上げに共通して要するもの）

                        tot = taxInfo.mKzSirKyoUrg_Nuki8K + taxInfo.mKzSirKyoUrg_Zei8K + taxInfo.mKzSirKyoUrg_Komi8K;
                        // Reduced-rate common purchases: 624/10800 on the summed amounts, then
                        // import tax added.
                        tot = ZeiCalc(tot, 624, 10800);
                        tot += taxInfo.mYuNyuSirKyoUrg_Zei8K;

                        kin = taxInfo.mKzSirHenKyoUrg_Nuki8K + taxInfo.mKzSirHenKyoUrg_Zei8K + taxInfo.mKzSirHenKyoUrg_Komi8K;
                        kin = ZeiCalc(kin, 624, 10800);
                        kin += taxInfo.mKyoYuNyuSirHen_Zei8K;
                        kin = tot - kin;
                        kin += taxInfo.mMemjoAdj_Kyo_8K;

                        shinkokuDat.Fuhyo2_1After2018.details[19].kin[4] = kin;

                        shinkokuDat.Fuhyo2_1After2018.details[19].SetVisible(TaxRate.Percent8K);

                        shinkokuDat.Fuhyo2_1After2018.details[21].SetInvisible(TaxRate.Percent8K);
                    }
                }

                // The transitional rows 18 and 19 on the 2-2 table use the same ratio and IsKobetu
                // test, plus IsKeikaSochi. Each slot is stored whatever its sign but flagged
                // visible only when positive. A zero or negative result leaves the flag as it was.
                if ((shinkokuDat.Fuhyo2_1After2018.details[7].total < 95 || !Is95Rule) && taxInfo.IsKobetu && taxInfo.IsKeikaSochi)
                {
                    tot = taxInfo.mKzSirKzUrg_Nuki8 + taxInfo.mKzSirKzUrg_Zei8 + taxInfo.mKzSirKzUrg_Komi8;
                    tot = ZeiCalc(tot, 63, 1080);
                    // Specified purchases exist for 8% but not for 5% or 3%. They use 63/1000,
                    // while the summed purchases use 63/1080.
                    tot += ZeiCalc(taxInfo.mTokKazUrg_8, 63, 1000);
                    tot += taxInfo.mYuNyuSirKzUrg_Zei8;

                    kin = taxInfo.mKzSirHenKzUrg_Nuki8 + taxInfo.mKzSirHenKzUrg_Zei8 + taxInfo.mKzSirHenKzUrg_Komi8;
                    kin = ZeiCalc(kin, 63, 1080);
                    kin += ZeiCalc(taxInfo.mTokHenKazUrg_8, 63, 1000);
                    kin += taxInfo.mKzYuNyuSirHen_Zei8;

                    kin = tot - kin;
                    kin += taxInfo.mMemjoAdj_8;
                    shinkokuDat.Fuhyo2_2After2018.details[18].kin[2] = kin;
                    if (shinkokuDat.Fuhyo2_2After2018.details[18].kin[2] > 0)
                    {
                        shinkokuDat.Fuhyo2_2After2018.details[18].SetVisible(TaxRate.Percent8);
                    }

                    kin = taxInfo.mKzSirKzUrg_Nuki5 + taxInfo.mKzSirKzUrg_Zei5 + taxInfo.mKzSirKzUrg_Komi5;
                    // 5% purchases for taxable-only use: ZeiCalc with 4/105 plus import tax, less
                    // returns built the same way, plus mMemjoAdj_5.
                    kin = ZeiCalc(kin, 4, 105);
                    kin += taxInfo.mYuNyuSirKzUrg_Zei5;

                    KzTmp = taxInfo.mKzSirHenKzUrg_Nuki5 + taxInfo.mKzSirHenKzUrg_Zei5 + taxInfo.mKzSirHenKzUrg_Komi5;
                    KzTmp = ZeiCalc(KzTmp, 4, 105);
                    KzTmp += taxInfo.mKzYuNyuSirHen_Zei5;
                    KzUri = kin - KzTmp;
                    KzUri += taxInfo.mMemjoAdj_5;

                    shinkokuDat.Fuhyo2_2After2018.details[18].kin[1] = KzUri;

                    if (shinkokuDat.Fuhyo2_2After2018.details[18].kin[1] > 0)
                    {
                        shinkokuDat.Fuhyo2_2After2018.details[18].SetVisible(TaxRate.Percent5);
                    }

                    kin = taxInfo.mKzSirKzUrg_Nuki3 + taxInfo.mKzSirKzUrg_Zei3 + taxInfo.mKzSirKzUrg_Komi3;
                    // 3% follows the 5% pattern with 3/103.
                    kin = ZeiCalc(kin, 3, 103);
                    kin += taxInfo.mYuNyuSirKzUrg_Zei3;

                    KzTmp = taxInfo.mKzSirHenKzUrg_Nuki3 + taxInfo.mKzSirHenKzUrg_Zei3 + taxInfo.mKzSirHenKzUrg_Komi3;
                    KzTmp = ZeiCalc(KzTmp, 3, 103);
                    KzTmp += taxInfo.mKzYuNyuSirHen_Zei3;
                    KzUri = kin - KzTmp;
                    KzUri += taxInfo.mMemjoAdj_3;
                    shinkokuDat.Fuhyo2_2After2018.details[18].kin[0] = KzUri;
                    if (shinkokuDat.Fuhyo2_2After2018.details[18].kin[0] > 0)
                    {
                        shinkokuDat.Fuhyo2_2After2018.details[18].SetVisible(TaxRate.Percent3);
                    }

                    // 経過措置

                    // 課税仕入れ等の税額の計算表（経過措置８％）（課税売上げと非課税売上げに共通して要するもの）
                    tot = taxInfo.mKzSirKyoUrg_Nuki8 + taxInfo.mKzSirKyoUrg_Zei8 + taxInfo.mKzSirKyoUrg_Komi8;
                    // Common-category transitional 8% mirrors the row 18 block, using the Kyo
                    // fields and mMemjoAdj_Kyo_8.
                    tot = ZeiCalc(tot, 63, 1080);
                    tot += ZeiCalc(taxInfo.mTokKyoUrg_8, 63, 1000);
                    tot += taxInfo.mYuNyuSirKyoUrg_Zei8;

                    kin = taxInfo.mKzSirHenKyoUrg_Nuki8 + taxInfo.mKzSirHenKyoUrg_Zei8 + taxInfo.mKzSirHenKyoUrg_Komi8;
                    kin = ZeiCalc(kin, 63, 1080);
                    kin += ZeiCalc(taxInfo.mTokHenKyoUrg_8, 63, 1000);
                    kin += taxInfo.mKyoYuNyuSirHen_Zei8;

                    kin = tot - kin;
                    kin += taxInfo.mMemjoAdj_Kyo_8;

                    shinkokuDat.Fuhyo2_2After2018.details[19].kin[2] = kin;
                    if (shinkokuDat.Fuhyo2_2After2018.details[19].kin[2] > 0)
                    {
                        shinkokuDat.Fuhyo2_2After2018.details[19].SetVisible(TaxRate.Percent8);
                    }
                    // 課税仕入れ等の税額の計算表（経過措置５％）（課税売上げと非課税売上げに共通して要するもの）
                    kin = taxInfo.mKzSirKyoUrg_Nuki5 + taxInfo.mKzSirKyoUrg_Zei5 + taxInfo.mKzSirKyoUrg_Komi5;
                    // Common 5% has no specified-purchase term.
                    kin = ZeiCalc(kin, 4, 105);
                    kin += taxInfo.mYuNyuSirKyoUrg_Zei5;

                    KzTmp = taxInfo.mKzSirHenKyoUrg_Nuki5 + taxInfo.mKzSirHenKyoUrg_Zei5 + taxInfo.mKzSirHenKyoUrg_Komi5;
                    KzTmp = ZeiCalc(KzTmp, 4, 105);
                    KzTmp += taxInfo.mKyoYuNyuSirHen_Zei5;
                    KzUri = kin - KzTmp;
                    KzUri += taxInfo.mMemjoAdj_Kyo_5;

                    shinkokuDat.Fuhyo2_2After2018.details[19].kin[1] = KzUri;

                    if (shinkokuDat.Fuhyo2_2After2018.details[19].kin[1] > 0)
                    {
                        shinkokuDat.Fuhyo2_2After2018.details[19].SetVisible(TaxRate.Percent5);
                    }
                    // 課税仕入れ等の税額の計算表（経過措置３％）（課税売上げと非課税売上げに共通して要するもの）
                    kin = taxInfo.mKzSirKyoUrg_Nuki3 + taxInfo.mKzSirKyoUrg_Zei3 + taxInfo.mKzSirKyoUrg_Komi3;
                    // Common 3% has no specified-purchase term.
                    kin = ZeiCalc(kin, 3, 103);
                    kin += taxInfo.mYuNyuSirKyoUrg_Zei3;

                    KzTmp = taxInfo.mKzSirHenKyoUrg_Nuki3 + taxInfo.mKzSirHenKyoUrg_Zei3 + taxInfo.mKzSirHenKyoUrg_Komi3;
                    KzTmp = ZeiCalc(KzTmp, 3, 103);
                    KzTmp += taxInfo.mKyoYuNyuSirHen_Zei3;
                    KzUri = kin - KzTmp;
                    KzUri += taxInfo.mMemjoAdj_Kyo_3;
                    shinkokuDat.Fuhyo2_2After2018.details[19].kin[0] = KzUri;

                    if (shinkokuDat.Fuhyo2_2After2018.details[19].kin[0] > 0)
                    {
                        shinkokuDat.Fuhyo2_2After2018.details[19].SetVisible(TaxRate.Percent3);
                    }

                }
            }
            else
            {
                // 仕入税額の積上げ計算の場合
                tot = taxInfo.mKzSirKzUrg_Zei10 + taxInfo.mKzSirHKzUrg_Zei10 + taxInfo.mKzSirKyoUrg_Zei10;
                // In the accumulated branch, entered tax amounts are scaled by 78/100 and rounded,
                // and inclusive amounts go through ZeiCalc. Excluded fields are not used. Example:
                // 10,000 of tax gives 7,800 before the ZeiCalc part is added.
                tot = tot * 78 / 100;
                tot = SetRound(tot, 2, 0);
                kin = taxInfo.mKzSirKzUrg_Komi10 + taxInfo.mKzSirHKzUrg_Komi10 + taxInfo.mKzSirKyoUrg_Komi10;
                kin = ZeiCalc(kin, 78, 1100);
                tot += kin;
                tot = SetRound(tot, 2, 0);

                // The returns side is built the same way and rounded before the subtraction.
                KzTmp = taxInfo.mKzSirHenKzUrg_Zei10 + taxInfo.mKzSirHenHKzUrg_Zei10 + taxInfo.mKzSirHenKyoUrg_Zei10;
                KzTmp = KzTmp * 78 / 100;
                KzTmp = SetRound(KzTmp, 2, 0);
                kin = taxInfo.mKzSirHenKzUrg_Komi10 + taxInfo.mKzSirHenHKzUrg_Komi10 + taxInfo.mKzSirHenKyoUrg_Komi10;
                kin = ZeiCalc(kin, 78, 1100);
                KzTmp += kin;
                KzTmp = SetRound(KzTmp, 2, 0);

                tot -= KzTmp;
                if (!taxInfo.UseShirTokureiKouri)
                {
                    shinkokuDat.Fuhyo2_1After2018.details[10].kin[3] = tot;
                    shinkokuDat.Fuhyo2_1After2018.details[10].SetVisible(TaxRate.Percent10);
                }

                tot = taxInfo.mKzSirKzUrg_Zei8K + taxInfo.mKzSirHKzUrg_Zei8K + taxInfo.mKzSirKyoUrg_Zei8K;
                // 624/800 on 8,000 of reduced-rate tax gives 6,240.
                tot = tot * 624 / 800;
                tot = SetRound(tot, 2, 0);
                kin = taxInfo.mKzSirKzUrg_Komi8K + taxInfo.mKzSirHKzUrg_Komi8K + taxInfo.mKzSirKyoUrg_Komi8K;
                kin = ZeiCalc(kin, 624, 10800);
                tot += kin;
                tot = SetRound(tot, 2, 0);

                KzTmp = taxInfo.mKzSirHenKzUrg_Zei8K + taxInfo.mKzSirHenHKzUrg_Zei8K + taxInfo.mKzSirHenKyoUrg_Zei8K;
                KzTmp = KzTmp * 624 / 800;
                KzTmp = SetRound(KzTmp, 2, 0);
                kin = taxInfo.mKzSirHenKzUrg_Komi8K + taxInfo.mKzSirHenHKzUrg_Komi8K + taxInfo.mKzSirHenKyoUrg_Komi8K;
                kin = ZeiCalc(kin, 624, 10800);
                KzTmp += kin;
                KzTmp = SetRound(KzTmp, 2, 0);

                tot -= KzTmp;
                if (!taxInfo.UseShirTokureiKouri)
                {
                    shinkokuDat.Fuhyo2_1After2018.details[10].kin[4] = tot;
                    shinkokuDat.Fuhyo2_1After2018.details[10].SetVisible(TaxRate.Percent8K);
                }

                if (taxInfo.IsKeikaSochi)
                {
                    // 経過措置8％のもの
                    tot = taxInfo.mKzSirKzUrg_Zei8 + taxInfo.mKzSirHKzUrg_Zei8 + taxInfo.mKzSirKyoUrg_Zei8;
                    // For transitional 8% and 5%, the sums are not rounded again after the ZeiCalc
                    // part is added, unlike the 10% and reduced rows.
                    tot = tot * 63 / 80;
                    tot = SetRound(tot, 2, 0);
                    kin = taxInfo.mKzSirKzUrg_Komi8 + taxInfo.mKzSirHKzUrg_Komi8 + taxInfo.mKzSirKyoUrg_Komi8;
                    kin = ZeiCalc(kin, 63, 1080);
                    tot += kin;

                    KzTmp = taxInfo.mKzSirHenKzUrg_Zei8 + taxInfo.mKzSirHenHKzUrg_Zei8 + taxInfo.mKzSirHenKyoUrg_Zei8;
                    KzTmp = KzTmp * 63 / 80;
                    KzTmp = SetRound(KzTmp, 2, 0);
                    kin = taxInfo.mKzSirHenKzUrg_Komi8 + taxInfo.mKzSirHenHKzUrg_Komi8 + taxInfo.mKzSirHenKyoUrg_Komi8;
                    kin = ZeiCalc(kin, 63, 1080);
                    KzTmp += kin;
                    tot -= KzTmp;

                    shinkokuDat.Fuhyo2_2After2018.details[10].kin[2] = tot;
                    shinkokuDat.Fuhyo2_2After2018.details[10].SetVisible(TaxRate.Percent8);


                    // 経過措置5％のもの
                    tot = taxInfo.mKzSirKzUrg_Zei5 + taxInfo.mKzSirHKzUrg_Zei5 + taxInfo.mKzSirKyoUrg_Zei5;
                    // 8/10 on 5% tax amounts: 5,000 gives 4,000.
                    tot = tot * 8 / 10;
                    tot = SetRound(tot, 2, 0);
                    kin = taxInfo.mKzSirKzUrg_Komi5 + taxInfo.mKzSirHKzUrg_Komi5 + taxInfo.mKzSirKyoUrg_Komi5;
                    kin = ZeiCalc(kin, 4, 105);
                    tot += kin;

                    KzTmp = taxInfo.mKzSirHenKzUrg_Zei5 + taxInfo.mKzSirHenHKzUrg_Zei5 + taxInfo.mKzSirHenKyoUrg_Zei5;
                    KzTmp = KzTmp * 8 / 10;
                    KzTmp = SetRound(KzTmp, 2, 0);
                    kin = taxInfo.mKzSirHenKzUrg_Komi5 + taxInfo.mKzSirHenHKzUrg_Komi5 + taxInfo.mKzSirHenKyoUrg_Komi5;
                    kin = ZeiCalc(kin, 4, 105);
                    KzTmp += kin;
                    tot -= KzTmp;
                    shinkokuDat.Fuhyo2_2After2018.details[10].kin[1] = tot;
                    shinkokuDat.Fuhyo2_2After2018.details[10].SetVisible(TaxRate.Percent5);

                    // 経過措置3％のもの
                    tot = taxInfo.mKzSirKzUrg_Zei3 + taxInfo.mKzSirHKzUrg_Zei3 + taxInfo.mKzSirKyoUrg_Zei3;
                    // The 3% tax amounts are taken in full, with no scaling or SetRound, as in the
                    // accumulated bad-debt 3% row.
                    kin = taxInfo.mKzSirKzUrg_Komi3 + taxInfo.mKzSirHKzUrg_Komi3 + taxInfo.mKzSirKyoUrg_Komi3;
                    kin = ZeiCalc(kin, 3, 103);
                    tot += kin;

                    KzTmp = taxInfo.mKzSirHenKzUrg_Zei3 + taxInfo.mKzSirHenHKzUrg_Zei3 + taxInfo.mKzSirHenKyoUrg_Zei3;
                    kin = taxInfo.mKzSirHenKzUrg_Komi3 + taxInfo.mKzSirHenHKzUrg_Komi3 + taxInfo.mKzSirHenKyoUrg_Komi3;
                    kin = ZeiCalc(kin, 3, 103);
                    KzTmp += kin;
                    tot -= KzTmp;

                    shinkokuDat.Fuhyo2_2After2018.details[10].kin[0] = tot;
                    shinkokuDat.Fuhyo2_2After2018.details[10].SetVisible(TaxRate.Percent3);

                }

                // Same row 18 and 19 gate as in the per-total branch, but the tax fields here are
                // scaled directly rather than summed with the excluded and inclusive fields.
                if (shinkokuDat.Fuhyo2_1After2018.details[7].total < 95 || !Is95Rule)
                {
                    if (taxInfo.IsKobetu)
                    {
                        // 課税仕入れ等の税額の計算表（課税売上げにのみ要するもの）
                        tot = taxInfo.mKzSirKzUrg_Zei10;
                        // Only the taxable-only category's tax field feeds this part: 1,000 of tax
                        // gives 780.
                        tot = tot * 78 / 100;
                        tot = SetRound(tot, 2, 0);
                        kin = taxInfo.mKzSirKzUrg_Komi10;
                        kin = ZeiCalc(kin, 78, 1100);
                        KzTmp = taxInfo.mTokKazUrg_10;
                        KzTmp = ZeiCalc(KzTmp, 78, 1000);
                        // Specified purchases mTokKazUrg_10 are added through ZeiCalc with
                        // 78/1000, and import tax as it stands.
                        tot = tot + kin + KzTmp;
                        tot += taxInfo.mYuNyuSirKzUrg_Zei10;

                        kin = taxInfo.mKzSirHenKzUrg_Zei10;
                        kin = kin * 78 / 100;
                        kin = SetRound(kin, 2, 0);
                        KzTmp = taxInfo.mKzSirHenKzUrg_Komi10;
                        KzTmp = ZeiCalc(KzTmp, 78, 1100);
                        kin += KzTmp;
                        KzTmp = taxInfo.mTokHenKazUrg_10;
                        KzTmp = ZeiCalc(KzTmp, 78, 1000);
                        kin += KzTmp;
                        kin += taxInfo.mKzYuNyuSirHen_Zei10;
                        // Returns are subtracted first and mMemjoAdj_10 is added after, matching
                        // the order in the per-total branch.
                        tot -= kin;
                        tot += taxInfo.mMemjoAdj_10;

                        shinkokuDat.Fuhyo2_1After2018.details[18].kin[3] = tot;

                        shinkokuDat.Fuhyo2_1After2018.details[18].SetVisible(TaxRate.Percent10);

                        tot = taxInfo.mKzSirKzUrg_Zei8K;
                        tot = tot * 624 / 800;
                        tot = SetRound(tot, 2, 0);
                        // Import tax is added before the inclusive-amount ZeiCalc term. The order
                        // of addition does not change the sum.
                        tot += taxInfo.mYuNyuSirKzUrg_Zei8K;
                        kin = taxInfo.mKzSirKzUrg_Komi8K;
                        kin = ZeiCalc(kin, 624, 10800);
                        tot += kin;

                        kin = taxInfo.mKzSirHenKzUrg_Zei8K;
                        kin = kin * 624 / 800;
                        kin = SetRound(kin, 2, 0);
                        kin += taxInfo.mKzYuNyuSirHen_Zei8K;
                        KzTmp = taxInfo.mKzSirHenKzUrg_Komi8K;
                        KzTmp = ZeiCalc(KzTmp, 624, 10800);
                        kin += KzTmp;

                        tot -= kin;
                        tot += taxInfo.mMemjoAdj_8K;

                        shinkokuDat.Fuhyo2_1After2018.details[18].kin[4] = tot;

                        shinkokuDat.Fuhyo2_1After2018.details[18].SetVisible(TaxRate.Percent8K);

                        // 課税仕入れ等の税額の計算表（課税売上げと非課税売上げに共通して要するもの）
                        tot = taxInfo.mKzSirKyoUrg_Zei10;
                        // Common category for 10%: tax field scaled and rounded, then specified
                        // purchases, inclusive purchases and import tax added.
                        tot = tot * 78 / 100;
                        tot = SetRound(tot, 2, 0);
                        KzTmp = taxInfo.mTokKyoUrg_10;
                        KzTmp = ZeiCalc(KzTmp, 78, 1000);
                        tot += KzTmp;
                        kin = taxInfo.mKzSirKyoUrg_Komi10;
                        kin = ZeiCalc(kin, 78, 1100);
                        tot += kin;
                        tot += taxInfo.mYuNyuSirKyoUrg_Zei10;

                        kin = taxInfo.mKzSirHenKyoUrg_Zei10;
                        kin = kin * 78 / 100;
                        kin = SetRound(kin, 2, 0);
                        KzTmp = taxInfo.mKzSirHenKyoUrg_Komi10;
                        KzTmp = ZeiCalc(KzTmp, 78, 1100);
                        kin += KzTmp;
                        kin += taxInfo.mKyoYuNyuSirHen_Zei10;
                        KzTmp = taxInfo.mTokHenKyoUrg_10;
                        KzTmp = ZeiCalc(KzTmp, 78, 1000);
                        kin += KzTmp;

                        tot -= kin;
                        tot += taxInfo.mMemjoAdj_Kyo_10;

                        shinkokuDat.Fuhyo2_1After2018.details[19].kin[3] = tot;

                        shinkokuDat.Fuhyo2_1After2018.details[19].SetVisible(TaxRate.Percent10);

                        // Hides row 21 for 10% once row 19 is filled, as in the per-total branch.
                        shinkokuDat.Fuhyo2_1After2018.details[21].SetInvisible(TaxRate.Percent10);

                        // 課税仕入れ等の税額の計算表（軽減）（課税売上げと非課税売上げに共通して要するもの）
                        tot = taxInfo.mKzSirKyoUrg_Zei8K;
                        // Common reduced-rate category: 624/800 on the tax field, then ZeiCalc on
                        // the inclusive amount.
                        tot = tot * 624 / 800;
                        tot = SetRound(tot, 2, 0);
                        KzTmp = taxInfo.mKzSirKyoUrg_Komi8K;
                        KzTmp = ZeiCalc(KzTmp, 624, 10800);
                        tot += KzTmp;

                        tot += taxInfo.mYuNyuSirKyoUrg_Zei8K;

                        kin = taxInfo.mKzSirHenKyoUrg_Zei8K;
                        kin = kin * 624 / 800;
                        kin = SetRound(kin, 2, 0);
                        KzTmp = taxInfo.mKzSirHenKyoUrg_Komi8K;
                        KzTmp = ZeiCalc(KzTmp, 624, 10800);
                        kin += KzTmp;

                        kin += taxInfo.mKyoYuNyuSirHen_Zei8K;

                        tot -= kin;
                        tot += taxInfo.mMemjoAdj_Kyo_8K;

                        shinkokuDat.Fuhyo2_1After2018.details[19].kin[4] = tot;

                        shinkokuDat.Fuhyo2_1After2018.details[19].SetVisible(TaxRate.Percent8K);

                        // Hides row 21 for the reduced slot.
                        shinkokuDat.Fuhyo2_1After2018.details[21].SetInvisible(TaxRate.Percent8K);
                    }
                }

                if (shinkokuDat.Fuhyo2_1After2018.details[7].total < 95 || !Is95Rule)
                {
                    // Transitional rows use a separate block so that the 10% and reduced rows
                    // above do not depend on IsKeikaSochi.
                    if (taxInfo.IsKobetu && taxInfo.IsKeikaSochi)
                    {
                        // 経過措置

                        // 課税仕入れ等の税額の計算表（経過措置８％）
                        tot = taxInfo.mKzSirKzUrg_Zei8;
                        // 63/80 on transitional 8% tax amounts, rounded, before import tax is
                        // added.
                        tot = tot * 63 / 80;
                        tot = SetRound(tot, 2, 0);
                        tot += taxInfo.mYuNyuSirKzUrg_Zei8;
                        // Here the inclusive and specified amounts go through ZeiCalc, as in the
                        // other rows.
                        tot += ZeiCalc(taxInfo.mKzSirKzUrg_Komi8, 63, 1080);
                        tot += ZeiCalc(taxInfo.mTokKazUrg_8, 63, 1000);

                        kin = taxInfo.mKzSirHenKzUrg_Zei8;
                        kin = kin * 63 / 80;
                        kin = SetRound(kin, 2, 0);
                        kin += taxInfo.mKzYuNyuSirHen_Zei8;
                        kin += ZeiCalc(taxInfo.mKzSirHenKzUrg_Komi8, 63, 1080);
                        kin += ZeiCalc(taxInfo.mTokHenKazUrg_8, 63, 1000);

                        tot -= kin;
                        tot += taxInfo.mMemjoAdj_8;

                        // As in the per-total branch, the value is always stored, but the slot is
                        // flagged only when it is positive.
                        shinkokuDat.Fuhyo2_2After2018.details[18].kin[2] = tot;
                        if (shinkokuDat.Fuhyo2_2After2018.details[18].kin[2] > 0)
                        {
                            shinkokuDat.Fuhyo2_2After2018.details[18].SetVisible(TaxRate.Percent8);
                        }

                        tot = taxInfo.mKzSirKzUrg_Zei5;
                        // 8/10 on 5% tax amounts, with no specified-purchase term at 5%.
                        tot = tot * 8 / 10;
                        tot = SetRound(tot, 2, 0);
                        tot += taxInfo.mYuNyuSirKzUrg_Zei5;
                        tot += ZeiCalc(taxInfo.mKzSirKzUrg_Komi5, 4, 105);

                        kin = taxInfo.mKzSirHenKzUrg_Zei5;
                        kin = kin * 8 / 10;
                        kin = SetRound(kin, 2, 0);
                        kin += taxInfo.mKzYuNyuSirHen_Zei5;
                        kin += ZeiCalc(taxInfo.mKzSirHenKzUrg_Komi5, 4, 105);

                        tot -= kin;
                        tot += taxInfo.mMemjoAdj_5;

                        shinkokuDat.Fuhyo2_2After2018.details[18].kin[1] = tot;

                        if (shinkokuDat.Fuhyo2_2After2018.details[18].kin[1] > 0)
                        {
                            shinkokuDat.Fuhyo2_2After2018.details[18].SetVisible(TaxRate.Percent5);
                        }

                        // At 3% the tax and import tax fields are added in full, and only the
                        // inclusive amount goes through ZeiCalc.
                        tot = taxInfo.mKzSirKzUrg_Zei3 + taxInfo.mYuNyuSirKzUrg_Zei3;
                        tot += ZeiCalc(taxInfo.mKzSirKzUrg_Komi3, 3, 103);

                        kin = taxInfo.mKzSirHenKzUrg_Zei3 + taxInfo.mKzYuNyuSirHen_Zei3;
                        kin += ZeiCalc(taxInfo.mKzSirHenKzUrg_Komi3, 3, 103);

                        tot -= kin;
                        tot += taxInfo.mMemjoAdj_3;
                        shinkokuDat.Fuhyo2_2After2018.details[18].kin[0] = tot;

                        if (shinkokuDat.Fuhyo2_2After2018.details[18].kin[0] > 0)
                        {
                            shinkokuDat.Fuhyo2_2After2018.details[18].SetVisible(TaxRate.Percent3);
                        }

                        // Common-category transitional 8% repeats the row 18 steps with the Kyo
                        // fields and both specified-purchase terms.
                        tot = taxInfo.mKzSirKyoUrg_Zei8;
                        tot = tot * 63 / 80;
                        tot = SetRound(tot, 2, 0);
                        tot += taxInfo.mYuNyuSirKyoUrg_Zei8;
                        tot += ZeiCalc(taxInfo.mKzSirKyoUrg_Komi8, 63, 1080);
                        tot += ZeiCalc(taxInfo.mTokKyoUrg_8, 63, 1000);

                        kin = taxInfo.mKzSirHenKyoUrg_Zei8;
                        kin = kin * 63 / 80;
                        kin = SetRound(kin, 2, 0);
                        kin += taxInfo.mKyoYuNyuSirHen_Zei8;
                        kin += ZeiCalc(taxInfo.mKzSirHenKyoUrg_Komi8, 63, 1080);
                        kin += ZeiCalc(taxInfo.mTokHenKyoUrg_8, 63, 1000);

                        tot -= kin;
                        tot += taxInfo.mMemjoAdj_Kyo_8;

                        shinkokuDat.Fuhyo2_2After2018.details[19].kin[2] = tot;
                        if (shinkokuDat.Fuhyo2_2After2018.details[19].kin[2] > 0)
                        {
                            shinkokuDat.Fuhyo2_2After2018.details[19].SetVisible(TaxRate.Percent8);
                        }



                        // Common 5%: scaled tax field, import tax and the 4/105 ZeiCalc term.
                        tot = taxInfo.mKzSirKyoUrg_Zei5;
                        tot = tot * 8 / 10;
                        tot = SetRound(tot, 2, 0);
                        tot += taxInfo.mYuNyuSirKyoUrg_Zei5;
                        tot += ZeiCalc(taxInfo.mKzSirKyoUrg_Komi5, 4, 105);

                        kin = taxInfo.mKzSirHenKyoUrg_Zei5;
                        kin = kin * 8 / 10;
                        kin = SetRound(kin, 2, 0);
                        kin += taxInfo.mKyoYuNyuSirHen_Zei5;
                        kin += ZeiCalc(taxInfo.mKzSirHenKyoUrg_Komi5, 4, 105);

                        tot -= kin;
                        tot += taxInfo.mMemjoAdj_Kyo_5;
                        shinkokuDat.Fuhyo2_2After2018.details[19].kin[1] = tot;

                        if (shinkokuDat.Fuhyo2_2After2018.details[19].kin[1] > 0)
                        {
                            shinkokuDat.Fuhyo2_2After2018.details[19].SetVisible(TaxRate.Percent5);
                        }


                        // Common 3%: unscaled tax and import fields plus the 3/103 ZeiCalc term.
                        tot = taxInfo.mKzSirKyoUrg_Zei3 + taxInfo.mYuNyuSirKyoUrg_Zei3;
                        tot += ZeiCalc(taxInfo.mKzSirKyoUrg_Komi3, 3, 103);

                        kin = taxInfo.mKzSirHenKyoUrg_Zei3 + taxInfo.mKyoYuNyuSirHen_Zei3;
                        kin += ZeiCalc(taxInfo.mKzSirHenKyoUrg_Komi3, 3, 103);

                        tot -= kin;
                        tot += taxInfo.mMemjoAdj_Kyo_3;
                        shinkokuDat.Fuhyo2_2After2018.details[19].kin[0] = tot;

                        if (shinkokuDat.Fuhyo2_2After2018.details[19].kin[0] > 0)
                        {
                            shinkokuDat.Fuhyo2_2After2018.details[19].SetVisible(TaxRate.Percent3);
                        }
                    }
                }
            }

            #region "特例計算の控除対象仕入れ税額に合計金額を再設定"

            // shiire_use_tokurei is true only when the row 7 ratio is below 95 and at least one of
            // the twelve specified-purchase fields, returns included, is non-zero. Is95Rule is not
            // consulted here, unlike the row 18 and 19 sections.
            var shiire_use_tokurei = false;
            if (shinkokuDat.Fuhyo2_1After2018.details[7].total < 95)
            {
                if (taxInfo.mTokKazUrg_10 != 0 || taxInfo.mTokHikazUrg_10 != 0 || taxInfo.mTokKyoUrg_10 != 0 ||
                    taxInfo.mTokKazUrg_8 != 0 || taxInfo.mTokHikazUrg_8 != 0 || taxInfo.mTokKyoUrg_8 != 0 ||
                    taxInfo.mTokHenKazUrg_10 != 0 || taxInfo.mTokHenHikazUrg_10 != 0 || taxInfo.mTokHenKyoUrg_10 != 0 ||
                    taxInfo.mTokHenKazUrg_8 != 0 || taxInfo.mTokHenHikazUrg_8 != 0 || taxInfo.mTokHenKyoUrg_8 != 0)
                {
                    shiire_use_tokurei = true;
                }
            }
            if (shiire_use_tokurei)
            {
                // 特定課税仕入れに係る支払対価の額
                tot = taxInfo.mTokKazUrg_10 + taxInfo.mTokHikazUrg_10 + taxInfo.mTokKyoUrg_10
                    - taxInfo.mTokHenKazUrg_10 - taxInfo.mTokHenHikazUrg_10 - taxInfo.mTokHenKyoUrg_10;
                // Row 11 holds the net specified-purchase consideration: the three 10% categories
                // minus their returns, with no tax conversion.
                if (!taxInfo.UseShirTokureiKouri)
                {
                    shinkokuDat.Fuhyo2_1After2018.details[11].kin[3] = tot;
                    shinkokuDat.Fuhyo2_1After2018.details[11].SetVisible(TaxRate.Percent10);
                }

                if (taxInfo.IsKeikaSochi)
                {
                    // Only transitional 8% has specified purchases on the 2-2 table.
                    tot = taxInfo.mTokKazUrg_8 + taxInfo.mTokHikazUrg_8 + taxInfo.mTokKyoUrg_8
                        - taxInfo.mTokHenKazUrg_8 - taxInfo.mTokHenHikazUrg_8 - taxInfo.mTokHenKyoUrg_8;
                    shinkokuDat.Fuhyo2_2After2018.details[11].kin[2] = tot;
                    shinkokuDat.Fuhyo2_2After2018.details[11].SetVisible(TaxRate.Percent8);
                }
            }
            else
            {
                // With no specified purchases, rows 11 and 12 are zeroed and hidden. The 2-1 slots
                // again follow the UseShirTokureiKouri rule.
                if (!taxInfo.UseShirTokureiKouri)
                {
                    shinkokuDat.Fuhyo2_1After2018.details[11].kin[3] = 0;
                    shinkokuDat.Fuhyo2_1After2018.details[11].SetInvisible(TaxRate.Percent10);
                }
                if (taxInfo.IsKeikaSochi)
                {
                    shinkokuDat.Fuhyo2_2After2018.details[11].kin[2] = 0;
                    shinkokuDat.Fuhyo2_2After2018.details[11].SetInvisible(TaxRate.Percent8);
                }
            }

            // 特定課税仕入れに係る消費税額
            if (shiire_use_tokurei)
            {
                // Row 12 is derived from the row 11 value just stored, so the row 11 block must
                // run first. 78/1000 applied to 1,000,000 is 78,000.
                tot = ZeiCalc(shinkokuDat.Fuhyo2_1After2018.details[11].kin[3], 78, 1000);
                if (!taxInfo.UseShirTokureiKouri)
                {
                    shinkokuDat.Fuhyo2_1After2018.details[12].kin[3] = tot;
                    shinkokuDat.Fuhyo2_1After2018.details[12].SetVisible(TaxRate.Percent10);
                }
                if (taxInfo.IsKeikaSochi)
                {
                    // 63/1000 applied to 1,000,000 is 63,000.
                    tot = ZeiCalc(shinkokuDat.Fuhyo2_2After2018.details[11].kin[2], 63, 1000);
                    shinkokuDat.Fuhyo2_2After2018.details[12].kin[2] = tot;
                    shinkokuDat.Fuhyo2_2After2018.details[12].SetVisible(TaxRate.Percent8);
                }
            }
            else
            {
                if (!taxInfo.UseShirTokureiKouri)
                {
                    shinkokuDat.Fuhyo2_1After2018.details[12].kin[3] = 0;
                    shinkokuDat.Fuhyo2_1After2018.details[12].SetInvisible(TaxRate.Percent10);
                }
                if (taxInfo.IsKeikaSochi)
                {
                    shinkokuDat.Fuhyo2_2After2018.details[12].kin[2] = 0;
                    shinkokuDat.Fuhyo2_2After2018.details[12].SetInvisible(TaxRate.Percent8);
                }

            }

            #endregion


            // First CalcFuhyo2_sub pass, with the ratio fraction and Is95Rule. The 2-2 totals it
            // leaves are copied into the 2-1 table below, and then it runs again.
            CalcFuhyo2_sub(taxInfo, shinkokuDat, kinMae, Is95Rule);

            // Copies each 2-2 row total and its visibility into the matching 2-1 kyuZeiRituTotal
            // for rows 0 and 8 up to the l_DataMax[3, 0] bound. Rows 1 to 7 are skipped because
            // they were set above. Row 0 is refreshed with the 2-2 total as it stands after the
            // first pass.
            for (int I = 0; I < l_DataMax[3, 0]; I++)
            {
                if (I < 1 || I > 7)
                {
                    shinkokuDat.Fuhyo2_1After2018.details[I].kyuZeiRituTotal = shinkokuDat.Fuhyo2_2After2018.details[I].total;
                    shinkokuDat.Fuhyo2_1After2018.details[I].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo2_2After2018.details[I].visibleTotal;
                }
            }

            // Without transitional columns, every kyuZeiRituTotal is zeroed and hidden, undoing
            // the copy just made.
            if (!taxInfo.IsKeikaSochi)
            {
                for (int I = 0; I < l_DataMax[3, 0]; I++)
                {
                    shinkokuDat.Fuhyo2_1After2018.details[I].kyuZeiRituTotal = 0;
                    shinkokuDat.Fuhyo2_1After2018.details[I].SetInvisibleKyuZeiRituTotal();
                }
            }

            // Second pass, so that totals computed in CalcFuhyo2_sub include the kyuZeiRituTotal
            // values set by the loops.
            CalcFuhyo2_sub(taxInfo, shinkokuDat, kinMae, Is95Rule);

            // 第一表反映
            if (shinkokuDat.Fuhyo2_1After2018.details[7].total < 95)
            {

                // Fuhyo1 is touched only when the ratio is under 95 and one of the six
                // specified-purchase amounts is non-zero. Returns are not part of this test.
                if (taxInfo.mTokKazUrg_10 != 0 || taxInfo.mTokHikazUrg_10 != 0 || taxInfo.mTokKyoUrg_10 != 0
                    || taxInfo.mTokKazUrg_8 != 0 || taxInfo.mTokHikazUrg_8 != 0 || taxInfo.mTokKyoUrg_8 != 0)
                {

                    // Row 2 of Fuhyo1_1 gets the gross 10% specified purchases, without
                    // subtracting returns. Row 0 is then row 1 plus row 2 through SetRound(…, 2,
                    // -3). Example: 5,123,456 and 200,000 are added to 5,323,456 before that
                    // SetRound.
                    shinkokuDat.Fuhyo1_1After2018.details[2].kin[3] = taxInfo.mTokKazUrg_10 + taxInfo.mTokHikazUrg_10 + taxInfo.mTokKyoUrg_10;
                    shinkokuDat.Fuhyo1_1After2018.details[2].SetVisible(TaxRate.Percent10);


                    kin = shinkokuDat.Fuhyo1_1After2018.details[1].kin[3] + shinkokuDat.Fuhyo1_1After2018.details[2].kin[3];
                    kin = SetRound(kin, 2, -3);
                    shinkokuDat.Fuhyo1_1After2018.details[0].kin[3] = kin;

                    if (taxInfo.IsKeikaSochi)
                    {
                        shinkokuDat.Fuhyo1_2After2018.details[2].kin[2] = taxInfo.mTokKazUrg_8 + taxInfo.mTokHikazUrg_8 + taxInfo.mTokKyoUrg_8;
                        shinkokuDat.Fuhyo1_2After2018.details[2].SetVisible(TaxRate.Percent8);

                        // Transitional 8% gets the same row 1 plus row 2 step on Fuhyo1_2, using
                        // the gross 8% specified purchases.
                        KzTmp = shinkokuDat.Fuhyo1_2After2018.details[1].kin[2] + shinkokuDat.Fuhyo1_2After2018.details[2].kin[2];
                        KzTmp = SetRound(KzTmp, 2, -3);
                        shinkokuDat.Fuhyo1_2After2018.details[0].kin[2] = KzTmp;

                        // The Fuhyo1_2 row 0 total adds its 8%, 5% and 3% slots, using whatever
                        // the 5% and 3% slots already hold.
                        shinkokuDat.Fuhyo1_2After2018.details[0].total =
                            shinkokuDat.Fuhyo1_2After2018.details[0].kin[2] + shinkokuDat.Fuhyo1_2After2018.details[0].kin[1] + shinkokuDat.Fuhyo1_2After2018.details[0].kin[0];

                    }

                    // This copy into the Fuhyo1_1 old-rate total runs outside the IsKeikaSochi
                    // check.
                    shinkokuDat.Fuhyo1_1After2018.details[0].kyuZeiRituTotal = shinkokuDat.Fuhyo1_2After2018.details[0].total;

                    // Fuhyo1_1 row 0 total is the 10% slot plus the reduced slot plus the old-rate
                    // total.
                    shinkokuDat.Fuhyo1_1After2018.details[0].total =
                        shinkokuDat.Fuhyo1_1After2018.details[0].kin[3] + shinkokuDat.Fuhyo1_1After2018.details[0].kin[4] + shinkokuDat.Fuhyo1_1After2018.details[0].kyuZeiRituTotal;

                }
            }

            if (taxInfo.IsKeikaSochi)
            {
                // With transitional columns active, this block runs when Fuhyo1_1 row 0 and 2-1
                // rows 10, 13, 14, 23 and 24 all total zero. The 2-2 row 12 8% slot is then set to
                // 0 but flagged visible, and the sub-calculation and copy loop are repeated.
                if (shinkokuDat.Fuhyo1_1After2018.details[0].total == 0 && shinkokuDat.Fuhyo2_1After2018.details[10].total == 0 && shinkokuDat.Fuhyo2_1After2018.details[13].total == 0
                && shinkokuDat.Fuhyo2_1After2018.details[14].total == 0 && shinkokuDat.Fuhyo2_1After2018.details[23].total == 0 && shinkokuDat.Fuhyo2_1After2018.details[24].total == 0)
                {
                    shinkokuDat.Fuhyo2_2After2018.details[12].kin[2] = 0;
                    shinkokuDat.Fuhyo2_2After2018.details[12].SetVisible(TaxRate.Percent8);

                    // Third pass after the row 12 change, followed by a fresh copy of the 2-2
                    // totals for rows outside 1 to 7.
                    CalcFuhyo2_sub(taxInfo, shinkokuDat, kinMae, Is95Rule);

                    for (int I = 0; I < l_DataMax[3, 0]; I++)
                    {
                        if (I < 1 || I > 7)
                        {
                            shinkokuDat.Fuhyo2_1After2018.details[I].kyuZeiRituTotal = shinkokuDat.Fuhyo2_2After2018.details[I].total;
                            shinkokuDat.Fuhyo2_1After2018.details[I].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo2_2After2018.details[I].visibleTotal;
                        }
                    }

                    // The 2-1 row 12 10% slot is set to 0 and shown unless UseShirTokureiKouri is
                    // set.
                    if (!taxInfo.UseShirTokureiKouri)
                    {
                        shinkokuDat.Fuhyo2_1After2018.details[12].kin[3] = 0;
                        shinkokuDat.Fuhyo2_1After2018.details[12].SetVisible(TaxRate.Percent10);
                    }

                    // Final pass, so that the zeroed row 12 slots feed into the totals
                    // CalcFuhyo2_sub produces.
                    CalcFuhyo2_sub(taxInfo, shinkokuDat, kinMae, Is95Rule);
                }
            }
        }
    }
}
