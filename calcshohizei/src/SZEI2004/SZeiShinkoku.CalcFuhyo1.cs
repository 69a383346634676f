/*
 * Fills the two sheets of 付表1 from the rate-split sales, returns and bad-debt amounts in
 * SZeiCondInfo. Fuhyo1_1After2018 holds the 10% column in kin[3] and the reduced 8% column in
 * kin[4]. Fuhyo1_2After2018 holds the transitional 3%, 5% and 8% columns in kin[0], kin[1] and
 * kin[2], and is filled only when IsKeikaSochi is set. CalcFuhyo1 first builds each column's tax
 * base, computes the tax on it and the returns and bad-debt tax, then runs the sheet-2
 * calculations whose rows it transfers back. It then nets credits against tax and derives the
 * local-tax rows. Written cells are paired with visibility flags, row totals add the columns whose
 * flags are on, and the Fuhyo1_2 totals are carried into Fuhyo1_1 as kyuZeiRituTotal.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2004
{
    /// <summary>
    /// 申告データを管理するクラス
    /// </summary>
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        /// <summary>
        /// 帳票 1 ( 内訳書) 入力計算
        /// </summary>
        /// <param name="taxInfo"></param>
        private void CalcFuhyo1(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
        {
            // Scratch amounts reused section after section. kinA/kinB mostly hold 10% figures,
            // kinC/kinD 8% ones, kinE/kinF 5% and kinH 3%, though the transfer block also uses
            // kinE for the reduced 8% column. A value must be written to the form before its
            // variable is reused for the next section.
            decimal kinA;
            decimal kinB;
            decimal kinC;
            decimal kinD;
            decimal kinE;
            decimal kinF;
            decimal kinH;
            kinA = 0;
            kinB = 0;
            kinC = 0;
            kinD = 0;
            kinE = 0;
            kinF = 0;
            kinH = 0;
            // Less-rounded copies of the tax bases kept for row 1: kinAA for 10%, kinCA for
            // reduced 8%, kinCB for old 8%, kinEB for 5% and kinHB for 3%. Each is taken before
            // the SetRound(…, 2, -3) step that produces the row 0 value.
            decimal kinAA = 0;
            decimal kinCA = 0;
            decimal kinCB = 0;
            decimal kinEB = 0;
            decimal kinHB = 0;
            // Special-rule bases before the SetRound(…, 2, -3) step. They go to row 1 when
            // UseUrgTokurei is set, while kin10Day10 and kin10Day8K carry the rounded forms that
            // replace the summed bases in row 0.
            decimal kinSaiyoTujo10 = 0;
            decimal kinSaiyoKeigen8 = 0;
            decimal kin10Day10 = 0;
            decimal kin10Day8K = 0;

            // Receives the special-rule split of returned sales and bad debts. Its UriageHenkan
            // and Kashidaore Zei values are read in the non-stacked branch when UseUrgTokurei is
            // set. If neither special-rule variant flag is on, it stays as constructed.
            TokureiOutputGensoku kzUriHen_keisanKekka = new TokureiOutputGensoku();
            
            // The 10-day variant takes precedence over the retail (Kouri) variant, so only one of
            // the two split calculations runs; the detail calculation inside the special-rule
            // block uses the same precedence.
            if (taxInfo.UseUrgTokurei10Days)
                CalcTokureiForFuhyo.CalcGen10ei(SZeiTokureiCalcParam.TokureiUriage10DaysIppan, ref kzUriHen_keisanKekka);
            else if (taxInfo.UseUrgTokureiKouri)
                CalcTokureiForFuhyo.CalcGenShiirewariai(SZeiTokureiCalcParam.TokureiUriageKouri, ref kzUriHen_keisanKekka);

            // blnHantei and blnHantei2 are decided only after CalcFuhyo2 has run, because they
            // depend on the taxable-sales ratio it leaves in Fuhyo2_1. blnHantei3 is decided after
            // the old-rate totals are carried into Fuhyo1_1.
            bool blnHantei;
            bool blnHantei2;
            bool blnHantei3;

            // Under the sales special rule, the 10% and reduced 8% bases come from the
            // special-rule helper results plus the converted KIGEN sales amounts, instead of from
            // the summed sales inputs in taxInfo.
            if (taxInfo.UseUrgTokurei) //特例
            {
                // Holds one converted KIGEN amount at a time before it is added to the running
                // special-rule base.
                decimal wk;
                wk = 0;

                // shinkokuDat is cast with as to SZeiReport to reach the detail sheets. If it is
                // another SZeiReportBase type, the cast yields null and the member access throws,
                // so callers taking this path must pass an SZeiReport.
                if (taxInfo.UseUrgTokurei10Days)
                {
                    //１０日
                    ST10Ei taxResult = CalcTokureiHelper.CalcTokureiUriage10DaysIppan(SZeiTokureiCalcParam);

                    // The 10-day result maps mKei10 to the reduced 8% base and mKei11 to the 10%
                    // base. SetDetails then stores the same result on the 10-day detail sheet.
                    kin10Day8K = taxResult.mKei10;
                    kin10Day10 = taxResult.mKei11;

                    //明細の計算値
                    (shinkokuDat as SZeiReport).PaperTokureiUriage10Days.SetDetails(SZeiTokureiCalcParam.TokureiUriage10DaysIppan, taxResult);
                }
                else if (taxInfo.UseUrgTokureiKouri)
                {
                    //小売
                    STShireWari taxResult = CalcTokureiHelper.CalcTokureiUriageKouri(SZeiTokureiCalcParam);
                    // The retail result maps mKei12 to the reduced 8% base and mKei13 to the 10%
                    // base, which is a different field pair from the 10-day result.
                    kin10Day8K = taxResult.mKei12;
                    kin10Day10 = taxResult.mKei13;

                    //明細の計算値
                    (shinkokuDat as SZeiReport).PaperTokureiUriageKouri.SetDetails(SZeiTokureiCalcParam.TokureiUriageKouri, taxResult);
                }

                // Adds the 10-day variant's KIGEN sales to the helper totals after converting them
                // from tax-inclusive form. For example, m_KIGEN_URI of 220,000 gives 220,000 × 100
                // / 110 = 200,000 before SetRound.
                if (taxInfo.UseUrgTokurei10Days)
                {
                    //10%対象分を100/110
                    wk = SZeiTokureiCalcParam.TokureiUriage10DaysIppan.m_KIGEN_URI;
                    wk = wk * 100 / 110; //国税＋地方税
                    wk = SetRound(wk, 2, 0);

                    // The chained assignment stores the unrounded sum in kinSaiyoTujo10 first,
                    // then rounds only kin10Day10 with SetRound(…, 2, -3). Row 1 later shows the
                    // first value and row 0 the second.
                    kin10Day10 = kinSaiyoTujo10 = kin10Day10 + wk;  //国税＋地方税
                    kin10Day10 = SetRound(kin10Day10, 2, -3); //国税＋地方税

                    //軽減対象を100/108
                    wk = SZeiTokureiCalcParam.TokureiUriage10DaysIppan.m_KIGEN_Keigen_URI;
                    // Reduced-rate KIGEN sales use 100/108. For example, 108,000 becomes 100,000
                    // before SetRound and is added to kin10Day8K.
                    wk = wk * 100 / 108; //国税＋地方税
                    wk = SetRound(wk, 2, 0);

                    // Same split as the 10% line: kinSaiyoKeigen8 keeps the sum for row 1, and
                    // kin10Day8K is rounded for row 0.
                    kin10Day8K = kinSaiyoKeigen8 = kin10Day8K + wk;  //国税＋地方税
                    kin10Day8K = SetRound(kin10Day8K, 2, -3); //国税＋地方税
                }

                // This check is a separate if rather than an else branch of the 10-day check. The
                // retail variant reads the m_KIGEN_SURI fields instead of the m_KIGEN_URI fields,
                // but converts them the same way.
                if (taxInfo.UseUrgTokureiKouri)
                {
                    //10%対象分を100/110
                    wk = SZeiTokureiCalcParam.TokureiUriageKouri.m_KIGEN_SURI;
                    // For example, m_KIGEN_SURI of 330,000 gives 330,000 × 100 / 110 = 300,000
                    // before SetRound.
                    wk = wk * 100 / 110; //国税＋地方税
                    wk = SetRound(wk, 2, 0);

                    kin10Day10 = kinSaiyoTujo10 = kin10Day10 + wk;  //国税＋地方税
                    kin10Day10 = SetRound(kin10Day10, 2, -3); //国税＋地方税

                    //軽減対象を100/108
                    wk = SZeiTokureiCalcParam.TokureiUriageKouri.m_KIGEN_Keigen_SURI;
                    // Reduced-rate retail KIGEN sales use 100/108, the same as in the 10-day
                    // block.
                    wk = wk * 100 / 108; //国税＋地方税
                    wk = SetRound(wk, 2, 0);

                    kin10Day8K = kinSaiyoKeigen8 = kin10Day8K + wk;  //国税＋地方税
                    kin10Day8K = SetRound(kin10Day8K, 2, -3); //国税＋地方税
                }
            }

            //課税標準額
            if (!taxInfo.IsUriageTumiage)
            {
                //10.0%
                kinA = taxInfo.mKazeiUrg_Nuki10
                    + taxInfo.mKazeiUrg_Zei10
                    + taxInfo.mKazeiUrg_Komi10;   //国税・地方税

                // The three 10% inputs are summed first and the sum is scaled once by 100/110. For
                // example, 55,000 + 0 + 55,000 = 110,000 becomes 100,000.
                kinA = kinA * 100 / 110;	//国税・地方税

                // Under the special rule, the summed figure is discarded in favour of kin10Day10,
                // which was already passed through SetRound(…, 2, -3) above.
                if (taxInfo.UseUrgTokurei)
                {
                    kinA = kin10Day10;
                }

                // kinAA keeps the base before the -3 rounding for row 1; it gets its own 0-digit
                // rounding only after both current-rate columns are done.
                kinAA = kinA;

                kinA = SetRound(kinA, 2, -3);

                // Row 0 kin[3] is the 10% tax base. The row 3 tax is later computed from this
                // rounded cell, not from kinAA.
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].kin[3] = kinA;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].SetVisible(S_SIWAKE.TaxRate.Percent10);

                //8.0% 軽減
                kinC = taxInfo.mKazeiUrg_Nuki8K
                    + taxInfo.mKazeiUrg_Zei8K
                    + taxInfo.mKazeiUrg_Komi8K;//国税地方税

                // For example, reduced-rate inputs summing to 216,000 give 216,000 × 100 / 108 =
                // 200,000.
                kinC = kinC * 100 / 108; //国税・地方税

                if (taxInfo.UseUrgTokurei)
                {
                    kinC = kin10Day8K;
                }

                // kinCA plays the same role for the reduced 8% column that kinAA plays for 10%.
                kinCA = kinC;

                kinC = SetRound(kinC, 2, -3);

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].kin[4] = kinC;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                // Row 1 values take the 0-digit rounding, while row 0 values were taken with -3,
                // so the two rows of one column can differ.
                kinAA = SetRound(kinAA, 2, 0);
                kinCA = SetRound(kinCA, 2, 0);

                //経過措置
                if (taxInfo.IsKeikaSochi)
                {
                    //8.0%
                    kinC = taxInfo.mKazeiUrg_Nuki8
                        + taxInfo.mKazeiUrg_Zei8
                        + taxInfo.mKazeiUrg_Komi8;  //国税地方税

                    // Old 8% base: the sum is scaled by 100/108 into kin[2] of Fuhyo1_2, and kinCB
                    // keeps the value before the -3 rounding.
                    kinC = kinC * 100 / 108; //国税・地方税

                    kinCB = kinC;
                    kinC = SetRound(kinC, 2, -3);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].kin[2] = kinC;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    //5.0%
                    kinE = taxInfo.mKazeiUrg_Nuki5
                        + taxInfo.mKazeiUrg_Zei5
                        + taxInfo.mKazeiUrg_Komi5; //国税・地方税

                    // 5% base uses 100/105 and goes to kin[1]. For example, 105,000 becomes
                    // 100,000.
                    kinE = kinE * 100 / 105;	//国税・地方税

                    kinEB = kinE;
                    kinE = SetRound(kinE, 2, -3);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].kin[1] = kinE;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    //3.0%
                    kinH = taxInfo.mKazeiUrg_Nuki3
                        + taxInfo.mKazeiUrg_Zei3
                        + taxInfo.mKazeiUrg_Komi3; //国税・地方税

                    // 3% base uses 100/103 and goes to kin[0]. For example, 103,000 becomes
                    // 100,000.
                    kinH = kinH * 100 / 103;	//国税・地方税

                    kinHB = kinH;
                    kinH = SetRound(kinH, 2, -3);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].kin[0] = kinH;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].SetVisible(S_SIWAKE.TaxRate.Percent3);

                    //rounding
                    kinCB = SetRound(kinCB, 2, 0);
                    kinEB = SetRound(kinEB, 2, 0);
                    kinHB = SetRound(kinHB, 2, 0);
                }

                if (taxInfo.UseUrgTokurei)
                {
                    // With the special rule, row 1 shows the special-rule sums before rounding.
                    // Its flags are set outright instead of being copied from row 0.
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[3] = kinSaiyoTujo10;
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].SetVisible(S_SIWAKE.TaxRate.Percent10);

                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[4] = kinSaiyoKeigen8;
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                }
                else
                {
                    //10.0%
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[3] = kinAA;
                    // Row 1 takes row 0's flag for the same column, so both rows print or hide
                    // together.
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].visible[(int)S_SIWAKE.TaxRate.Percent10] = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].visible[(int)S_SIWAKE.TaxRate.Percent10];

                    //8.0% 軽減
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[4] = kinCA;
                    // Same flag copy for the reduced 8% column.
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].visible[(int)S_SIWAKE.TaxRate.Percent8K] = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].visible[(int)S_SIWAKE.TaxRate.Percent8K];

                }

                //経過措置
                if (taxInfo.IsKeikaSochi)
                {
                    //8.0%
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].kin[2] = kinCB;
                    // Old-rate row 1 cells mirror row 0's flags column by column, with the
                    // less-rounded bases as values.
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].visible[(int)S_SIWAKE.TaxRate.Percent8] = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].visible[(int)S_SIWAKE.TaxRate.Percent8];

                    //5.0%
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].kin[1] = kinEB;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].visible[(int)S_SIWAKE.TaxRate.Percent5] = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].visible[(int)S_SIWAKE.TaxRate.Percent5];

                    //3.0%
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].kin[0] = kinHB;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].visible[(int)S_SIWAKE.TaxRate.Percent3] = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].visible[(int)S_SIWAKE.TaxRate.Percent3];
                }

            }
            else
            {
                //10.0%
                kinA = taxInfo.mKazeiUrg_Komi10 * 100 / 110;	  //国税・地方税
                // Stacked method (IsUriageTumiage): only the Komi amount is scaled by 100/110 and
                // rounded. Nuki is then added without scaling, and Zei10 does not enter the base.
                // For example, Komi 110,000 and Nuki 50,000 give 100,000 + 50,000 = 150,000.
                kinA = SetRound(kinA, 2, 0);

                kinA = kinA + taxInfo.mKazeiUrg_Nuki10;   //国税＋地方税

                kinAA = kinA;
                // kinAA again keeps the pre-(-3) value for row 1.
                kinA = SetRound(kinA, 2, -3);

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].kin[3] = kinA;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].SetVisible(S_SIWAKE.TaxRate.Percent10);

                //8.0% 軽減
                kinC = taxInfo.mKazeiUrg_Komi8K * 100 / 108; //国税・地方税
                // Reduced 8%: Komi8K × 100 / 108 is rounded before Nuki8K is added. For example,
                // 108,000 and 20,000 give 120,000.
                kinC = SetRound(kinC, 2, 0);

                // Nuki8K is added unscaled, matching the 10% column.
                kinC = kinC + taxInfo.mKazeiUrg_Nuki8K;     //国税＋地方税

                kinCA = kinC;
                kinC = SetRound(kinC, 2, -3);

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].kin[4] = kinC;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                //rounding
                kinAA = SetRound(kinAA, 2, 0);
                kinCA = SetRound(kinCA, 2, 0);

                //経過措置期間用
                if (taxInfo.IsKeikaSochi)
                {
                    //8.0%
                    kinC = taxInfo.mKazeiUrg_Komi8 * 100 / 108; //国税・地方税
                    // Old 8%: Komi8 × 100 / 108 is rounded, then Nuki8 is added without scaling.
                    kinC = SetRound(kinC, 2, 0);

                    kinC = kinC + taxInfo.mKazeiUrg_Nuki8;   //国税＋地方税

                    kinCB = kinC;
                    kinC = SetRound(kinC, 2, -3);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].kin[2] = kinC;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    //5.0%
                    kinE = taxInfo.mKazeiUrg_Komi5 * 100 / 105;	//国税・地方税
                    // 5%: Komi5 × 100 / 105 is rounded, then Nuki5 is added without scaling.
                    kinE = SetRound(kinE, 2, 0);

                    kinE = kinE + taxInfo.mKazeiUrg_Nuki5;	//国税＋地方税

                    kinEB = kinE;
                    kinE = SetRound(kinE, 2, -3);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].kin[1] = kinE;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    //3.0%
                    kinH = taxInfo.mKazeiUrg_Komi3 * 100 / 103;	  //国税・地方税
                    // 3%: Komi3 × 100 / 103 is rounded, then Nuki3 is added without scaling.
                    kinH = SetRound(kinH, 2, 0);

                    kinH = kinH + taxInfo.mKazeiUrg_Nuki3;	//国税＋地方税

                    kinHB = kinH;
                    kinH = SetRound(kinH, 2, -3);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].kin[0] = kinH;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].SetVisible(S_SIWAKE.TaxRate.Percent3);

                    //rounding
                    kinCB = SetRound(kinCB, 2, 0);
                    kinEB = SetRound(kinEB, 2, 0);
                    kinHB = SetRound(kinHB, 2, 0);
                }

                //10.0%
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[3] = kinAA;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].visible[(int)S_SIWAKE.TaxRate.Percent10] = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].visible[(int)S_SIWAKE.TaxRate.Percent10];

                //8.0% 軽減
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[4] = kinCA;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].visible[(int)S_SIWAKE.TaxRate.Percent8K] = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].visible[(int)S_SIWAKE.TaxRate.Percent8K];

                //経過措置
                if (taxInfo.IsKeikaSochi)
                {
                    // Old-rate row 1 cells receive the less-rounded bases and mirror row 0's
                    // flags.
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].kin[2] = kinCB;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].visible[(int)S_SIWAKE.TaxRate.Percent8] = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].visible[(int)S_SIWAKE.TaxRate.Percent8];

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].kin[1] = kinEB;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].visible[(int)S_SIWAKE.TaxRate.Percent5] = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].visible[(int)S_SIWAKE.TaxRate.Percent5];

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].kin[0] = kinHB;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].visible[(int)S_SIWAKE.TaxRate.Percent3] = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].visible[(int)S_SIWAKE.TaxRate.Percent3];
                }
            }

            //total
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].total = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kyuZeiRituTotal
                + shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[3]
                + shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[4];
            // The row 0 total adds row 1's kyuZeiRituTotal as it currently stands, because the
            // copy from Fuhyo1_2 happens near the end of the method. The loop over rows 0–13 there
            // recomputes this total.
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].SetVisibleTotal();

            if (taxInfo.IsKeikaSochi)
            {
                // The old-rate row 0 total here comes from row 1's columns. The later loop over
                // Fuhyo1_2 rows 0–13 recomputes it from row 0's own columns.
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].total = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].kin[0]
                    + shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].kin[1]
                    + shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].kin[2];
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].SetVisibleTotal();
            }

            // The sheet-2 calculations run between the tax-base rows and the reads of Fuhyo2_1 and
            // Fuhyo2_2 below. Moving these calls would change which values those reads see.
            CalcFuhyo2(taxInfo, shinkokuDat);
            CalcFuhyo2_3(taxInfo, shinkokuDat);

            //課税売上割合
            decimal kazeiUriageWariai = shinkokuDat.Fuhyo2_1After2018.details[(int)eRows.No_7].total;

            // blnHantei is true only when the ratio in Fuhyo2_1 row 7 is below 95 and at least one
            // of the six mTok* amounts is non-zero. A ratio of exactly 95 leaves it false. It is
            // used only in the stacked branch, where it adds those amounts to the 10% and old 8%
            // bases.
            blnHantei = false;
            if (kazeiUriageWariai < 95)
            {
                if (taxInfo.mTokKazUrg_10 != decimal.Zero || taxInfo.mTokHikazUrg_10 != decimal.Zero || taxInfo.mTokKyoUrg_10 != decimal.Zero ||
                    taxInfo.mTokKazUrg_8 != decimal.Zero || taxInfo.mTokHikazUrg_8 != decimal.Zero || taxInfo.mTokKyoUrg_8 != decimal.Zero)
                {
                    blnHantei = true;
                }
            }

            // blnHantei2 uses the same ratio test on the six mTokHen* amounts. It decides whether
            // row 8 is filled and added into row 6.
            blnHantei2 = false;
            if (kazeiUriageWariai < 95)
            {
                if (taxInfo.mTokHenKazUrg_10 != decimal.Zero || taxInfo.mTokHenHikazUrg_10 != decimal.Zero || taxInfo.mTokHenKyoUrg_10 != decimal.Zero ||
                    taxInfo.mTokHenKazUrg_8 != decimal.Zero || taxInfo.mTokHenHikazUrg_8 != decimal.Zero || taxInfo.mTokHenKyoUrg_8 != decimal.Zero)
                {
                    blnHantei2 = true;
                }
            }

            //付表2からの転記
            kinC = shinkokuDat.Fuhyo2_1After2018.details[(int)eRows.No_28].kin[3] + shinkokuDat.Fuhyo2_1After2018.details[(int)eRows.No_30].kin[3];
            // Row 4 takes, per column, the sum of Fuhyo2_1 rows 28 and 30. kinC and kinE only
            // carry the values across. For example, 5,000 + 1,000 = 6,000 in kin[3].
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].kin[3] = kinC;
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].SetVisible(S_SIWAKE.TaxRate.Percent10);

            kinE = shinkokuDat.Fuhyo2_1After2018.details[(int)eRows.No_28].kin[4] + shinkokuDat.Fuhyo2_1After2018.details[(int)eRows.No_30].kin[4];
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].kin[4] = kinE;
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].SetVisible(S_SIWAKE.TaxRate.Percent8K);

            // Row 5 takes Fuhyo2_1 row 27 for both current-rate columns. It later enters the row
            // 10 credit subtotal.
            kinC = shinkokuDat.Fuhyo2_1After2018.details[(int)eRows.No_27].kin[3];
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_5].kin[3] = kinC;
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_5].SetVisible(S_SIWAKE.TaxRate.Percent10);

            kinE = shinkokuDat.Fuhyo2_1After2018.details[(int)eRows.No_27].kin[4];
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_5].kin[4] = kinE;
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_5].SetVisible(S_SIWAKE.TaxRate.Percent8K);

            //経過措置
            if (taxInfo.IsKeikaSochi)
            {
                // The old-rate rows 4 and 5 are taken from the same rows of Fuhyo2_2, column for
                // column (kin[2] 8%, kin[1] 5%, kin[0] 3%).
                kinC = shinkokuDat.Fuhyo2_2After2018.details[(int)eRows.No_28].kin[2] + shinkokuDat.Fuhyo2_2After2018.details[(int)eRows.No_30].kin[2];
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_4].kin[2] = kinC;
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_4].SetVisible(S_SIWAKE.TaxRate.Percent8);

                kinE = shinkokuDat.Fuhyo2_2After2018.details[(int)eRows.No_28].kin[1] + shinkokuDat.Fuhyo2_2After2018.details[(int)eRows.No_30].kin[1];
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_4].kin[1] = kinE;
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_4].SetVisible(S_SIWAKE.TaxRate.Percent5);

                kinH = shinkokuDat.Fuhyo2_2After2018.details[(int)eRows.No_28].kin[0] + shinkokuDat.Fuhyo2_2After2018.details[(int)eRows.No_30].kin[0];
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_4].kin[0] = kinH;
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_4].SetVisible(S_SIWAKE.TaxRate.Percent3);

                kinC = shinkokuDat.Fuhyo2_2After2018.details[(int)eRows.No_27].kin[2];
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_5].kin[2] = kinC;
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_5].SetVisible(S_SIWAKE.TaxRate.Percent8);

                kinE = shinkokuDat.Fuhyo2_2After2018.details[(int)eRows.No_27].kin[1];
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_5].kin[1] = kinE;
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_5].SetVisible(S_SIWAKE.TaxRate.Percent5);

                kinH = shinkokuDat.Fuhyo2_2After2018.details[(int)eRows.No_27].kin[0];
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_5].kin[0] = kinH;
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_5].SetVisible(S_SIWAKE.TaxRate.Percent3);
            }

            //消費税額
            if (!taxInfo.IsUriageTumiage)
            {
                //課税標準額の78/1000
                kinA = (shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].kin[3] * 78 / 1000);  //国税・地方税
                // Tax on the 10% base is 78/1000 of row 0 kin[3]. For example, 1,000,000 gives
                // 78,000. It reads the -3 rounded row 0 cell, not kinAA.
                kinA = SetRound(kinA, 2, 0);

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[3] = kinA;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].SetVisible(S_SIWAKE.TaxRate.Percent10);

                //課税標準額の624/10000
                kinC = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].kin[4] * 624 / 10000;
                // Reduced 8% tax is 624/10000 of row 0 kin[4]. For example, 1,000,000 gives
                // 62,400.
                kinC = SetRound(kinC, 2, 0);

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[4] = kinC;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                //経過措置
                if (taxInfo.IsKeikaSochi)
                {
                    //8%	課税標準額の63/1000
                    kinC = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].kin[2] * 63 / 1000;
                    // Old 8% tax is 63/1000 of the base. For example, 1,000,000 gives 63,000.
                    kinC = SetRound(kinC, 2, 0);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].kin[2] = kinC;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    //5%	課税標準額の4/100
                    kinE = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].kin[1] * 4 / 100;
                    // 5% tax is 4/100 of the base. For example, 1,000,000 gives 40,000.
                    kinE = SetRound(kinE, 2, 0);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].kin[1] = kinE;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    //3%	課税標準額の3/100
                    kinH = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].kin[0] * 3 / 100;
                    // 3% tax is 3/100 of the base. For example, 1,000,000 gives 30,000.
                    kinH = SetRound(kinH, 2, 0);
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].kin[0] = kinH;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                //売上対価の返還等
                if (taxInfo.UseUrgTokurei)
                {
                    // Under the special rule, the returned-sales tax is taken ready-made from the
                    // split result, so the three return inputs in taxInfo are not read.
                    kinA = kzUriHen_keisanKekka.UriageHenkan.Hyoujun10.Zei;
                }
                else
                {
                    kinA = taxInfo.mKazeiUrgHen_Nuki10
                        + taxInfo.mKazeiUrgHen_Zei10
                        + taxInfo.mKazeiUrgHen_Komi10; //国税＋地方税
                    // 78/1100 equals 100/110 × 78/1000, so the base conversion and the
                    // 7.8/1000-per-unit share are folded into one ZeiCalc call. For example,
                    // 110,000 × 78 / 1100 = 7,800.
                    kinA = ZeiCalc(kinA, 78, 1100);
                }

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[3] = kinA;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].SetVisible(S_SIWAKE.TaxRate.Percent10);

                if (taxInfo.UseUrgTokurei)
                {
                    // The reduced-rate returns tax also comes from the special-rule split when
                    // UseUrgTokurei is set.
                    kinC = kzUriHen_keisanKekka.UriageHenkan.Keigen8.Zei;
                }
                else
                {
                    kinC = taxInfo.mKazeiUrgHen_Nuki8K
                        + taxInfo.mKazeiUrgHen_Zei8K
                        + taxInfo.mKazeiUrgHen_Komi8K; //国税＋地方税
                    // 624/10800 equals 100/108 × 624/10000. For example, 108,000 × 624 / 10800 =
                    // 6,240.
                    kinC = ZeiCalc(kinC, 624, 10800);
                }

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[4] = kinC;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                //経過措置
                if (taxInfo.IsKeikaSochi)
                {
                    kinC = taxInfo.mKazeiUrgHen_Nuki8
                        + taxInfo.mKazeiUrgHen_Zei8
                        + taxInfo.mKazeiUrgHen_Komi8; //国税＋地方税
                    // Old 8% returns use 63/1080, which equals 100/108 × 63/1000. For example,
                    // 108,000 gives 6,300.
                    kinC = ZeiCalc(kinC, 63, 1080);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].kin[2] = kinC;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    kinE = taxInfo.mKazeiUrgHen_Nuki5
                        + taxInfo.mKazeiUrgHen_Zei5
                        + taxInfo.mKazeiUrgHen_Komi5;       //国税＋地方税
                    // 5% returns use 4/105, which equals 100/105 × 4/100. For example, 105,000
                    // gives 4,000.
                    kinE = ZeiCalc(kinE, 4, 105);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].kin[1] = kinE;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    kinH = taxInfo.mKazeiUrgHen_Nuki3
                        + taxInfo.mKazeiUrgHen_Zei3
                        + taxInfo.mKazeiUrgHen_Komi3;       //国税＋地方税
                    // 3% returns use 3/103. For example, 103,000 gives 3,000.
                    kinH = ZeiCalc(kinH, 3, 103);
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].kin[0] = kinH;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                //貸倒れに係る税額
                if (taxInfo.UseUrgTokurei)
                {
                    // Bad-debt tax follows the same pattern as returns. Under the special rule it
                    // comes from the Kashidaore part of the split.
                    kinA = kzUriHen_keisanKekka.Kashidaore.Hyoujun10.Zei;
                }
                else
                {
                    kinA = taxInfo.mKasi_Son_Nuki10
                        + taxInfo.mKasi_Son_Zei10
                        + taxInfo.mKasi_Son_Komi10; //国税＋地方税
                    // Same 78/1100 ratio as the 10% returns. For example, 11,000 of bad debts
                    // gives 780.
                    kinA = ZeiCalc(kinA, 78, 1100);
                }

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].kin[3] = kinA;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].SetVisible(S_SIWAKE.TaxRate.Percent10);

                if (taxInfo.UseUrgTokurei)
                {
                    // The reduced-rate bad-debt tax comes from the special-rule split when
                    // UseUrgTokurei is set.
                    kinC = kzUriHen_keisanKekka.Kashidaore.Keigen8.Zei;
                }
                else
                {
                    kinC = taxInfo.mKasi_Son_Nuki8K
                        + taxInfo.mKasi_Son_Zei8K
                        + taxInfo.mKasi_Son_Komi8K; //国税＋地方税
                    // Same 624/10800 ratio as the reduced-rate returns.
                    kinC = ZeiCalc(kinC, 624, 10800);
                }

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].kin[4] = kinC;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                //経過措置
                if (taxInfo.IsKeikaSochi)
                {
                    kinC = taxInfo.mKasi_Son_Nuki8
                        + taxInfo.mKasi_Son_Zei8
                        + taxInfo.mKasi_Son_Komi8; //国税＋地方税
                    // Old-rate bad debts use 63/1080, 4/105 and 3/103, as the old-rate returns do.
                    kinC = ZeiCalc(kinC, 63, 1080);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].kin[2] = kinC;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    kinE = taxInfo.mKasi_Son_Nuki5
                        + taxInfo.mKasi_Son_Zei5
                        + taxInfo.mKasi_Son_Komi5;       //国税＋地方税

                    kinE = ZeiCalc(kinE, 4, 105);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].kin[1] = kinE;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    kinH = taxInfo.mKasi_Son_Nuki3
                        + taxInfo.mKasi_Son_Zei3
                        + taxInfo.mKasi_Son_Komi3;  //国税＋地方税
                    kinH = ZeiCalc(kinH, 3, 103);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].kin[0] = kinH;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

            }
            else
            {
                //積上げ計算
                if (blnHantei)
                {
                    // Stacked 10% tax: recorded tax in Zei10 contributes 78/100 of itself. For
                    // example, 10,000 gives 7,800. The Komi10 part is first converted to a base
                    // and then taxed at 78/1000.
                    kinA = taxInfo.mKazeiUrg_Zei10 * 78 / 100;
                    kinA = SetRound(kinA, 2, 0);

                    kinB = taxInfo.mKazeiUrg_Komi10 * 100 / 110;	//国税・地方税
                    kinB = SetRound(kinB, 2, 0);

                    // With blnHantei, the three mTok* 10% amounts are added to the converted base
                    // before the -3 rounding, so they are taxed at 78/1000 together with it.
                    kinB = kinB + taxInfo.mTokKazUrg_10 + taxInfo.mTokHikazUrg_10 + taxInfo.mTokKyoUrg_10;
                    kinB = SetRound(kinB, 2, -3);

                    // For example, a base of 1,000,000 gives 78,000, which is added to the part
                    // derived from recorded tax.
                    kinB = kinB * 78 / 1000;
                    kinB = SetRound(kinB, 2, 0);

                    kinA = kinA + kinB;
                }
                else
                {
                    // Without blnHantei, the mTok* amounts are left out. The Komi base is rounded
                    // straight with -3, and the final sum gets one more 0-digit rounding.
                    kinA = taxInfo.mKazeiUrg_Zei10 * 78 / 100;
                    kinA = SetRound(kinA, 2, 0);

                    kinB = taxInfo.mKazeiUrg_Komi10 * 100 / 110;	//国税・地方税
                    kinB = SetRound(kinB, 2, -3);

                    kinB = kinB * 78 / 1000;
                    kinB = SetRound(kinB, 2, 0);

                    kinA = kinA + kinB;
                    kinA = SetRound(kinA, 2, 0);
                }

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[3] = kinA;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].SetVisible(S_SIWAKE.TaxRate.Percent10);

                //6.24%
                kinC = taxInfo.mKazeiUrg_Zei8K * 624 / 800;
                // Reduced 8%: Zei8K × 624 / 800 keeps 6.24 of every 8 of recorded tax. For
                // example, 8,000 gives 6,240.
                kinC = SetRound(kinC, 2, 0);

                // Komi8K goes through 100/108, the -3 rounding and 624/10000. It is added to kinC
                // before the single final rounding.
                kinD = taxInfo.mKazeiUrg_Komi8K * 100 / 108;	//国税・地方税
                kinD = SetRound(kinD, 2, -3);
                kinD = kinD * 624 / 10000;

                kinD = kinD + kinC;
                kinD = SetRound(kinD, 2, 0);

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[4] = kinD;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                //経過措置
                if (taxInfo.IsKeikaSochi)
                {
                    //6.3%
                    kinC = taxInfo.mKazeiUrg_Zei8 * 63 / 80;
                    // Old 8%: Zei8 × 63 / 80 keeps 6.3 of every 8. For example, 8,000 gives 6,300.
                    kinC = SetRound(kinC, 2, 0);

                    if (blnHantei)
                    {
                        // With blnHantei, the mTok* 8% amounts join the converted base before the
                        // -3 rounding, and ZeiCalc applies the 63/1000 share.
                        kinD = taxInfo.mKazeiUrg_Komi8 * 100 / 108;	//国税・地方税
                        kinD = SetRound(kinD, 2, 0);

                        kinD = kinD + taxInfo.mTokKazUrg_8 + taxInfo.mTokHikazUrg_8 + taxInfo.mTokKyoUrg_8;
                        kinD = SetRound(kinD, 2, -3);

                        kinD = ZeiCalc(kinD, 63, 1000);
                    }
                    else
                    {
                        // Without blnHantei, only the Komi8 base is used: rounded with -3,
                        // multiplied by 63/1000 and rounded.
                        kinD = taxInfo.mKazeiUrg_Komi8 * 100 / 108;	//国税・地方税
                        kinD = SetRound(kinD, 2, -3);

                        kinD = kinD * 63 / 1000;
                        kinD = SetRound(kinD, 2, 0);
                    }

                    // The recorded-tax part and the base-derived part are added without a further
                    // rounding.
                    kinC = kinC + kinD;

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].kin[2] = kinC;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    //4%
                    kinE = taxInfo.mKazeiUrg_Zei5 * 80 / 100;
                    // 5%: Zei5 × 80 / 100 keeps 4 of every 5. For example, 5,000 gives 4,000.
                    // Komi5 goes through 100/105, -3 rounding and 4/100.
                    kinE = SetRound(kinE, 2, 0);

                    kinF = taxInfo.mKazeiUrg_Komi5 * 100 / 105;	//国税・地方税
                    kinF = SetRound(kinF, 2, -3);
                    kinF = kinF * 4 / 100;

                    kinE = kinE + kinF;
                    kinE = SetRound(kinE, 2, 0);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].kin[1] = kinE;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    //3%
                    kinH = taxInfo.mKazeiUrg_Komi3 * 100 / 103;	//国税・地方税
                    // 3%: Komi3 goes through 100/103, -3 rounding, 3/100 and rounding. The
                    // recorded 3% tax Zei3 is then added in full, unlike the other columns, which
                    // take a fraction of their recorded tax.
                    kinH = SetRound(kinH, 2, -3);
                    kinH = kinH * 3 / 100;
                    kinH = SetRound(kinH, 2, 0);
                    kinH = kinH + taxInfo.mKazeiUrg_Zei3;

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].kin[0] = kinH;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                //売上対価の返還等
                kinA = ZeiCalc(taxInfo.mKazeiUrgHen_Komi10, 78, 1100);
                // Stacked returns at 10%: the Komi part takes ZeiCalc at 78/1100 and the recorded
                // tax part takes 78/100. For example, Komi 110,000 gives 7,800 and Zei 1,000 gives
                // 780, for 8,580.
                kinB = taxInfo.mKazeiUrgHen_Zei10 * 78 / 100;
                kinB = SetRound(kinB, 2, 0);
                kinA = kinA + kinB;
                kinA = SetRound(kinA, 2, 0);

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[3] = kinA;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].SetVisible(S_SIWAKE.TaxRate.Percent10);

                kinC = ZeiCalc(taxInfo.mKazeiUrgHen_Komi8K, 624, 10800);
                // Reduced-rate returns: Komi at 624/10800 plus recorded tax at 624/800. For
                // example, 108,000 and 800 give 6,240 + 624.
                kinD = taxInfo.mKazeiUrgHen_Zei8K * 624 / 800;
                kinD = SetRound(kinD, 2, 0);
                kinC = kinC + kinD;
                kinC = SetRound(kinC, 2, 0);

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[4] = kinC;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                //経過措置
                if (taxInfo.IsKeikaSochi)
                {
                    kinC = ZeiCalc(taxInfo.mKazeiUrgHen_Komi8, 63, 1080);
                    // Old 8% returns: Komi at 63/1080 plus recorded tax at 63/80. Unlike the 10%
                    // and 5% lines, the sum is not rounded again.
                    kinD = taxInfo.mKazeiUrgHen_Zei8 * 63 / 80;
                    kinD = SetRound(kinD, 2, 0);
                    kinC = kinC + kinD;

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].kin[2] = kinC;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    kinE = ZeiCalc(taxInfo.mKazeiUrgHen_Komi5, 4, 105);
                    // 5% returns: Komi at 4/105 plus recorded tax at 80/100, then rounded.
                    kinF = taxInfo.mKazeiUrgHen_Zei5 * 80 / 100;
                    kinF = SetRound(kinF, 2, 0);

                    kinE = kinE + kinF;
                    kinE = SetRound(kinE, 2, 0);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].kin[1] = kinE;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    kinH = ZeiCalc(taxInfo.mKazeiUrgHen_Komi3, 3, 103);
                    // 3% returns: recorded tax Zei3 is added unscaled to the Komi part.
                    kinH = kinH + taxInfo.mKazeiUrgHen_Zei3;

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].kin[0] = kinH;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                //貸倒れに係る税額
                kinA = ZeiCalc(taxInfo.mKasi_Son_Komi10, 78, 1100);
                // Stacked bad debts mirror the stacked returns: Komi through ZeiCalc, and recorded
                // tax at 78/100 for 10%.
                kinB = taxInfo.mKasi_Son_Zei10 * 78 / 100;
                kinB = SetRound(kinB, 2, 0);
                kinA = kinA + kinB;

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].kin[3] = kinA;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].SetVisible(S_SIWAKE.TaxRate.Percent10);

                kinC = ZeiCalc(taxInfo.mKasi_Son_Komi8K, 624, 10800);
                // Reduced-rate bad debts: Komi at 624/10800 plus recorded tax at 624/800.
                kinD = taxInfo.mKasi_Son_Zei8K * 624 / 800;
                kinD = SetRound(kinD, 2, 0);
                kinC = kinC + kinD;

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].kin[4] = kinC;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].SetVisible(S_SIWAKE.TaxRate.Percent8K);

                //経過措置
                if (taxInfo.IsKeikaSochi)
                {
                    kinC = ZeiCalc(taxInfo.mKasi_Son_Komi8, 63, 1080);
                    // Old-rate bad debts use 63/1080 with 63/80, 4/105 with 80/100, and 3/103 with
                    // the recorded tax added unscaled.
                    kinD = taxInfo.mKasi_Son_Zei8 * 63 / 80;
                    kinD = SetRound(kinD, 2, 0);
                    kinC = kinC + kinD;

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].kin[2] = kinC;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    kinE = ZeiCalc(taxInfo.mKasi_Son_Komi5, 4, 105);
                    kinF = taxInfo.mKasi_Son_Zei5 * 80 / 100;
                    kinF = SetRound(kinF, 2, 0);
                    kinE = kinE + kinF;
                    kinE = SetRound(kinE, 2, 0);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].kin[1] = kinE;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].SetVisible(S_SIWAKE.TaxRate.Percent5);

                    kinH = ZeiCalc(taxInfo.mKasi_Son_Komi3, 3, 103);
                    kinH = kinH + taxInfo.mKasi_Son_Zei3;

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].kin[0] = kinH;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }
            }

            //返還等対価に係る税額
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_7].kin[3] = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[3];
            // Row 7 copies row 6 before row 8 may be added back into row 6, so row 7 keeps the
            // returns tax alone and row 6 becomes the combined figure.
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_7].visible[(int)S_SIWAKE.TaxRate.Percent10] = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].visible[(int)S_SIWAKE.TaxRate.Percent10];
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_7].kin[4] = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[4];
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_7].visible[(int)S_SIWAKE.TaxRate.Percent8K] = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].visible[(int)S_SIWAKE.TaxRate.Percent8K];

            if (taxInfo.IsKeikaSochi)
            {
                // The old-rate columns get the same row 6 to row 7 copy, including flags.
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_7].kin[2] = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].kin[2];
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_7].visible[(int)S_SIWAKE.TaxRate.Percent8] = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].visible[(int)S_SIWAKE.TaxRate.Percent8];
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_7].kin[1] = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].kin[1];
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_7].visible[(int)S_SIWAKE.TaxRate.Percent5] = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].visible[(int)S_SIWAKE.TaxRate.Percent5];
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_7].kin[0] = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].kin[0];
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_7].visible[(int)S_SIWAKE.TaxRate.Percent3] = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].visible[(int)S_SIWAKE.TaxRate.Percent3];
            }

            // Row 8 is cleared and hidden first, so a value from an earlier run does not survive
            // when blnHantei2 is false.
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_8].kin[3] = 0;
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_8].SetInvisible(S_SIWAKE.TaxRate.Percent10);
            //95%未満
            if (blnHantei2)
            {
                kinA = taxInfo.mTokHenKazUrg_10
                    + taxInfo.mTokHenHikazUrg_10
                    + taxInfo.mTokHenKyoUrg_10;
                // Row 8 at 10% is 78/1000 of the three mTokHen 10% amounts. For example, 100,000
                // gives 7,800. Row 6 is then rebuilt as row 7 + row 8.
                kinA = ZeiCalc(kinA, 78, 1000);

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_8].kin[3] = kinA;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_8].SetVisible(S_SIWAKE.TaxRate.Percent10);

                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[3] = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_7].kin[3] + shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_8].kin[3];
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].SetVisible(S_SIWAKE.TaxRate.Percent10);
            }

            if (taxInfo.IsKeikaSochi)
            {

                // The old 8% row 8 is reset the same way, then filled at 63/1000 of the mTokHen 8%
                // amounts when blnHantei2 is set. For example, 100,000 gives 6,300.
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_8].kin[2] = 0;
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_8].SetInvisible(S_SIWAKE.TaxRate.Percent8);

                if (blnHantei2)
                {
                    kinC = taxInfo.mTokHenKazUrg_8
                        + taxInfo.mTokHenHikazUrg_8
                        + taxInfo.mTokHenKyoUrg_8;
                    kinC = ZeiCalc(kinC, 63, 1000);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_8].kin[2] = kinC;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_8].SetVisible(S_SIWAKE.TaxRate.Percent8);

                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].kin[2] = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_7].kin[2] + shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_8].kin[2];
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].SetVisible(S_SIWAKE.TaxRate.Percent8);
                }
            }

            //控除税額小計
            kinA = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_5].kin[3] + shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[3] + shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].kin[3];
            // Row 10 sums the credit rows 5, 6 and 9 per column. Row 6 already includes any row 8
            // amount. Row 4 is not part of this subtotal.
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_10].kin[3] = kinA;
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_10].SetVisible(S_SIWAKE.TaxRate.Percent10);

            kinC = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_5].kin[4] + shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[4] + shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].kin[4];
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_10].kin[4] = kinC;
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_10].SetVisible(S_SIWAKE.TaxRate.Percent8K);

            //経過措置
            if (taxInfo.IsKeikaSochi)
            {
                // The old-rate row 10 cells sum rows 5, 6 and 9 column by column.
                kinC = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_5].kin[2] + shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].kin[2] + shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].kin[2];
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_10].kin[2] = kinC;
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_10].SetVisible(S_SIWAKE.TaxRate.Percent8);

                kinE = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_5].kin[1] + shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].kin[1] + shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].kin[1];
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_10].kin[1] = kinE;
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_10].SetVisible(S_SIWAKE.TaxRate.Percent5);

                kinH = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_5].kin[0] + shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].kin[0] + shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].kin[0];
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_10].kin[0] = kinH;
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_10].SetVisible(S_SIWAKE.TaxRate.Percent3);
            }

            //控除不足還付税額
            if (taxInfo.IsKeikaSochi)
            {
                // Row 12 is row 10 − row 3 − row 4 per column, written only when positive. For
                // example, credits of 100,000 against tax of 70,000 and a row 4 of 10,000 give
                // 20,000. This block and the row 13 block run only under IsKeikaSochi; a
                // non-positive result leaves the cell as it was.
                kinA = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_10].kin[3] - shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[3] - shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].kin[3];

                if (kinA > 0)
                {
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_12].kin[3] = kinA;
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_12].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                kinC = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_10].kin[4] - shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[4] - shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].kin[4];

                if (kinC > 0)
                {
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_12].kin[4] = kinC;
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_12].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
            }

            if (taxInfo.IsKeikaSochi)
            {
                // The old-rate row 12 cells use the same difference for 8%, 5% and 3%, each
                // written only when positive.
                kinC = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_10].kin[2] - shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].kin[2] - shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_4].kin[2];

                if (kinC > 0)
                {
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_12].kin[2] = kinC;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_12].SetVisible(S_SIWAKE.TaxRate.Percent8);
                }

                kinE = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_10].kin[1] - shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].kin[1] - shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_4].kin[1];

                if (kinE > 0)
                {
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_12].kin[1] = kinE;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_12].SetVisible(S_SIWAKE.TaxRate.Percent5);
                }

                kinH = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_10].kin[0] - shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].kin[0] - shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_4].kin[0];

                if (kinH > 0)
                {
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_12].kin[0] = kinH;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_12].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }
            }

            //差引税額
            if (taxInfo.IsKeikaSochi)
            {
                // Row 13 is the mirror: row 3 + row 4 − row 10, written only when positive. This
                // call therefore writes at most one of rows 12 and 13 per column.
                kinA = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[3] + shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].kin[3] - shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_10].kin[3];

                if (kinA > 0)
                {
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_13].kin[3] = kinA;
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_13].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }

                kinC = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[4] + shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].kin[4] - shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_10].kin[4];

                if (kinC > 0)
                {
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_13].kin[4] = kinC;
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_13].SetVisible(S_SIWAKE.TaxRate.Percent8K);
                }
            }

            if (taxInfo.IsKeikaSochi)
            {
                // Old-rate row 13 cells use the same positive-only difference for each of the
                // three columns.
                kinC = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].kin[2] + shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_4].kin[2] - shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_10].kin[2];

                if (kinC > 0)
                {
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_13].kin[2] = kinC;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_13].SetVisible(S_SIWAKE.TaxRate.Percent8);
                }

                kinE = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].kin[1] + shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_4].kin[1] - shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_10].kin[1];

                if (kinE > 0)
                {
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_13].kin[1] = kinE;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_13].SetVisible(S_SIWAKE.TaxRate.Percent5);
                }

                kinH = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].kin[0] + shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_4].kin[0] - shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_10].kin[0];

                if (kinH > 0)
                {
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_13].kin[0] = kinH;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_13].SetVisible(S_SIWAKE.TaxRate.Percent3);
                }

                // Old-rate totals for rows 0–13 are the sum of kin[0], kin[1] and kin[2] when any
                // of the three flags is on. Otherwise the total is zeroed and hidden.
                for (int i = 0; i <= (int)eRows.No_13; i++)
                {
                    if (!shinkokuDat.Fuhyo1_2After2018.details[i].visible[0] && !shinkokuDat.Fuhyo1_2After2018.details[i].visible[1] && !shinkokuDat.Fuhyo1_2After2018.details[i].visible[2])
                    {
                        shinkokuDat.Fuhyo1_2After2018.details[i].total = 0;
                        shinkokuDat.Fuhyo1_2After2018.details[i].SetInvisibleTotal();
                    }
                    else
                    {
                        shinkokuDat.Fuhyo1_2After2018.details[i].total = shinkokuDat.Fuhyo1_2After2018.details[i].kin[0]
                                                + shinkokuDat.Fuhyo1_2After2018.details[i].kin[1]
                                                + shinkokuDat.Fuhyo1_2After2018.details[i].kin[2];

                        shinkokuDat.Fuhyo1_2After2018.details[i].SetVisibleTotal();
                    }
                }
                // Row 14 of the old-rate sheet is hidden in all three columns and in its total.
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_14].SetInvisible(S_SIWAKE.TaxRate.Percent3);
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_14].SetInvisible(S_SIWAKE.TaxRate.Percent5);
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_14].SetInvisible(S_SIWAKE.TaxRate.Percent8);
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_14].SetInvisibleTotal();
            }

            if (taxInfo.IsKeikaSochi)
            {
                //地方消費税の課税標準となる控除不足還付税額
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_16].kin[3] = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_12].kin[4] + shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_12].kin[3];
                // Row 16 kin[3] combines both current-rate columns of row 12 into one figure. For
                // example, 20,000 + 5,000 = 25,000. Row 16 kin[4] is not written, and the row
                // becomes visible only when positive.
                if (shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_16].kin[3] > 0)
                {
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_16].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
            }

            if (taxInfo.IsKeikaSochi)
            {
                // CopyKinAndTotal is called with row 16 as target, row 12 as source and Percent3.
                // The old-rate row 16 total is rebuilt by the loop after row 17.
                CopyKinAndTotal(shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_16], shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_12], S_SIWAKE.TaxRate.Percent3);
            }

            if (taxInfo.IsKeikaSochi)
            {
                //地方消費税の課税標準となる差引税額
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_17].kin[3] = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_13].kin[4] + shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_13].kin[3];

                // Row 17 kin[3] combines both current-rate columns of row 13 the same way. It is
                // visible only when positive.
                if (shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_17].kin[3] > 0)
                {
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_17].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
            }

            if (taxInfo.IsKeikaSochi)
            {
                // The old-rate row 17 comes from row 13 by the same call. The loop that follows
                // recomputes the totals of rows 16 and 17 from their three columns.
                CopyKinAndTotal(shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_17], shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_13], S_SIWAKE.TaxRate.Percent3);

                for (int i = (int)eRows.No_16; i <= (int)eRows.No_17; i++)
                {
                    if (!shinkokuDat.Fuhyo1_2After2018.details[i].visible[0] && !shinkokuDat.Fuhyo1_2After2018.details[i].visible[1] && !shinkokuDat.Fuhyo1_2After2018.details[i].visible[2])
                    {
                        shinkokuDat.Fuhyo1_2After2018.details[i].total = 0;
                        shinkokuDat.Fuhyo1_2After2018.details[i].SetInvisibleTotal();
                    }
                    else
                    {
                        shinkokuDat.Fuhyo1_2After2018.details[i].total = shinkokuDat.Fuhyo1_2After2018.details[i].kin[0]
                                                + shinkokuDat.Fuhyo1_2After2018.details[i].kin[1]
                                                + shinkokuDat.Fuhyo1_2After2018.details[i].kin[2];

                        shinkokuDat.Fuhyo1_2After2018.details[i].SetVisibleTotal();
                    }
                }

            }
            if (taxInfo.IsKeikaSochi)
            {
                // Row 18 at 10% is filled only if at least one listed cell in rows 0–9 is
                // non-zero, so a return with no amounts leaves it blank. Row 18 = row 17 − row 16,
                // which may be negative. For example, 0 − 25,000 = −25,000.
                if (shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[3] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_2].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[3] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_5].kin[3] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_7].kin[3] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_8].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].kin[3] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[4] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].kin[4] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_5].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[4] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_7].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].kin[4] != decimal.Zero)
                {
                    //10.0% 地方消費税の課税標準となる消費税額
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].kin[3] = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_17].kin[3] - shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_16].kin[3];
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].SetVisible(S_SIWAKE.TaxRate.Percent10);
                }
            }
            if (taxInfo.IsKeikaSochi)
            {
                // Old 8% row 18 follows the same rule on kin[2] of rows 0–9. The 3% column gets no
                // row 18 value.
                if (shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].kin[2] != decimal.Zero || shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].kin[2] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_2].kin[2] != decimal.Zero || shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].kin[2] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_4].kin[2] != decimal.Zero || shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_5].kin[2] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].kin[2] != decimal.Zero || shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_7].kin[2] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_8].kin[2] != decimal.Zero || shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].kin[2] != decimal.Zero)
                {
                    //8%
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_18].kin[2] = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_17].kin[2] - shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_16].kin[2];
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_18].SetVisible(S_SIWAKE.TaxRate.Percent8);
                }

                // 5% row 18 uses kin[1] of rows 0–9 as the presence test.
                if (shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_0].kin[1] != decimal.Zero || shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_1].kin[1] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_2].kin[1] != decimal.Zero || shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_3].kin[1] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_4].kin[1] != decimal.Zero || shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_5].kin[1] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_6].kin[1] != decimal.Zero || shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_7].kin[1] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_8].kin[1] != decimal.Zero || shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_9].kin[1] != decimal.Zero)
                {
                    //5%
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_18].kin[1] = shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_17].kin[1] - shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_16].kin[1];
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_18].SetVisible(S_SIWAKE.TaxRate.Percent5);
                }
            }

            if (taxInfo.IsKeikaSochi)
            {
                if (shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[3] != decimal.Zero ||
                     shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_2].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[3] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_5].kin[3] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_7].kin[3] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_8].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].kin[3] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[4] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].kin[4] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_5].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[4] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_7].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].kin[4] != decimal.Zero)
                {
                    //還付額(22/78)
                    kinA = ZeiCalc(shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_16].kin[3], 22, 78);
                    // Row 20 at 10% is 22/78 of row 16 kin[3], set only when positive. For
                    // example, 78,000 × 22 / 78 = 22,000.
                    if (kinA > 0)
                    {
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_20].kin[3] = kinA;
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_20].SetVisible(S_SIWAKE.TaxRate.Percent10);
                    }
                }
            }

            //8%
            if (taxInfo.IsKeikaSochi)
            {
                //還付額(17/63)
                kinC = ZeiCalc(shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_16].kin[2], 17, 63);

                // Old 8% refund uses 17/63. For example, 63,000 gives 17,000.
                if (kinC > 0)
                {
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_20].kin[2] = kinC;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_20].SetVisible(S_SIWAKE.TaxRate.Percent8);
                }

                //5%
                //還付額(25/100)
                kinE = ZeiCalc(shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_16].kin[1], 25, 100);
                // 5% refund uses 25/100 followed by an extra 0-digit SetRound. For example, 40,000
                // gives 10,000. The 3% column gets no row 20 value.
                kinE = SetRound(kinE, 2, 0);

                if (kinE > 0)
                {
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_20].kin[1] = kinE;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_20].SetVisible(S_SIWAKE.TaxRate.Percent5);
                }
            }

            if (taxInfo.IsKeikaSochi)
            {
                if (shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[3] != decimal.Zero ||
                     shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_2].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[3] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_5].kin[3] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_7].kin[3] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_8].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].kin[3] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[4] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].kin[4] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_5].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[4] != decimal.Zero ||
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_7].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].kin[4] != decimal.Zero)
                {
                    //納税額(22/78)
                    kinA = ZeiCalc(shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_17].kin[3], 22, 78);
                    // Unlike row 20, row 21 kin[3] is written even when the result is zero or
                    // negative; only its flag depends on the sign. For example, 156,000 × 22 / 78
                    // = 44,000.
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_21].kin[3] = kinA;
                    if (kinA > 0)
                    {
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_21].SetVisible(S_SIWAKE.TaxRate.Percent10);
                    }
                }
            }

            //8%
            if (taxInfo.IsKeikaSochi)
            {
                //納税額(17/63)
                kinC = ZeiCalc(shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_17].kin[2], 17, 63);
                // Old 8% and 5% row 21 cells use 17/63 and 25/100 of row 17 and are written only
                // when positive.
                if (kinC > 0)
                {
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_21].kin[2] = kinC;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_21].SetVisible(S_SIWAKE.TaxRate.Percent8);
                }

                //5%
                kinE = ZeiCalc(shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_17].kin[1], 25, 100);
                if (kinE > 0)
                {
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_21].kin[1] = kinE;
                    shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_21].SetVisible(S_SIWAKE.TaxRate.Percent5);
                }

                // Totals of old-rate rows 18–21 follow the same flag rule as the earlier rows. The
                // old-rate row 23 total is then hidden.
                for (int i = (int)eRows.No_18; i <= (int)eRows.No_21; i++)
                {
                    if (!shinkokuDat.Fuhyo1_2After2018.details[i].visible[0] && !shinkokuDat.Fuhyo1_2After2018.details[i].visible[1] && !shinkokuDat.Fuhyo1_2After2018.details[i].visible[2])
                    {
                        shinkokuDat.Fuhyo1_2After2018.details[i].total = 0;
                        shinkokuDat.Fuhyo1_2After2018.details[i].SetInvisibleTotal();
                    }
                    else
                    {
                        shinkokuDat.Fuhyo1_2After2018.details[i].total = shinkokuDat.Fuhyo1_2After2018.details[i].kin[0]
                                    + shinkokuDat.Fuhyo1_2After2018.details[i].kin[1]
                                    + shinkokuDat.Fuhyo1_2After2018.details[i].kin[2];

                        shinkokuDat.Fuhyo1_2After2018.details[i].SetVisibleTotal();
                    }
                }
                shinkokuDat.Fuhyo1_2After2018.details[(int)eRows.No_23].SetInvisibleTotal();
            }
            // Carries each Fuhyo1_2 row total and its flag into the same row of Fuhyo1_1 as
            // kyuZeiRituTotal, for rows up to l_DataMax[1, 0]. The loop runs whether or not
            // IsKeikaSochi is set, and the next block wipes the values when it is not.
            for (int i = 0; i < l_DataMax[1, 0]; i++)
            {
                //経過措置対象計
                shinkokuDat.Fuhyo1_1After2018.details[i].kyuZeiRituTotal = shinkokuDat.Fuhyo1_2After2018.details[i].total;
                //印刷有無
                shinkokuDat.Fuhyo1_1After2018.details[i].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo1_2After2018.details[i].visibleTotal;
            }
            if (!taxInfo.IsKeikaSochi)
            {
                // Without the transitional flag, every carried old-rate total is set to zero and
                // hidden, so it adds nothing to the current-sheet totals.
                for (int i = 0; i < l_DataMax[1, 0]; i++)
                {
                    //経過措置対象計
                    shinkokuDat.Fuhyo1_1After2018.details[i].kyuZeiRituTotal = 0;
                    //印刷有無
                    shinkokuDat.Fuhyo1_1After2018.details[i].SetInvisibleKyuZeiRituTotal();
                }
            }

            // Current-sheet totals for rows 0–13 are the old-rate total + 10% + reduced 8%. For
            // example, 30,000 + 78,000 + 62,400 = 170,400. Rows with none of the three flags on
            // are zeroed and hidden.
            for (int i = (int)eRows.No_0; i <= (int)eRows.No_13; i++)
            {
                if ((!shinkokuDat.Fuhyo1_1After2018.details[i].visibleKyuZeiRituTotal) && !shinkokuDat.Fuhyo1_1After2018.details[i].visible[3] && !shinkokuDat.Fuhyo1_1After2018.details[i].visible[4])
                {
                    shinkokuDat.Fuhyo1_1After2018.details[i].total = 0;
                    shinkokuDat.Fuhyo1_1After2018.details[i].SetInvisibleTotal();
                }
                else
                {
                    shinkokuDat.Fuhyo1_1After2018.details[i].total = shinkokuDat.Fuhyo1_1After2018.details[i].kyuZeiRituTotal
                        + shinkokuDat.Fuhyo1_1After2018.details[i].kin[3]
                        + shinkokuDat.Fuhyo1_1After2018.details[i].kin[4];

                    shinkokuDat.Fuhyo1_1After2018.details[i].SetVisibleTotal();
                }
            }

            // Row 14 total is row 13 total − row 12 total and is always shown. A shortfall
            // therefore appears as a negative figure, for example 0 − 25,000 = −25,000.
            kinA = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_13].total - shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_12].total;

            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_14].total = kinA;
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_14].SetVisibleTotal();

            //経過措置対象計の有無
            blnHantei3 = false;
            // blnHantei3 becomes true if any of rows 0–23 carries an old-rate total that is both
            // non-zero and visible.
            for (int i = 0; i < 24; i++)
            {
                if (shinkokuDat.Fuhyo1_1After2018.details[i].kyuZeiRituTotal != decimal.Zero && shinkokuDat.Fuhyo1_1After2018.details[i].visibleKyuZeiRituTotal)
                {
                    blnHantei3 = true;
                }
            }

            // When the transitional flag is set but no old-rate amount is present, rows 18, 20 and
            // 21 of the 10% column are cleared and rebuilt from rows 16 and 17 alone, overriding
            // the values computed above.
            if (taxInfo.IsKeikaSochi && !blnHantei3)
            {
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].kin[3] = 0;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_20].kin[3] = 0;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_20].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_21].kin[3] = 0;
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_21].SetInvisible(S_SIWAKE.TaxRate.Percent10);

                // If row 17 is below row 16, row 18 takes the negative difference when any listed
                // cell is non-zero. Row 20 takes (row 16 − row 17) × 22/78 when row 16 is visible,
                // and row 21 stays zero. For example, row 16 of 78,000 and row 17 of 0 give
                // −78,000 and 22,000.
                if (shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_17].kin[3] - shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_16].kin[3] < 0)
                {
                    if (shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[3] != decimal.Zero ||
                         shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_2].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[3] != decimal.Zero ||
                         shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_5].kin[3] != decimal.Zero ||
                         shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_7].kin[3] != decimal.Zero ||
                         shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_8].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].kin[3] != decimal.Zero ||
                         shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[4] != decimal.Zero ||
                         shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].kin[4] != decimal.Zero ||
                         shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_5].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[4] != decimal.Zero ||
                         shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_7].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].kin[4] != decimal.Zero)
                    {
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].kin[3] = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_17].kin[3] - shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_16].kin[3];
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].SetVisible(S_SIWAKE.TaxRate.Percent10);
                    }
                    else
                    {
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].kin[3] = 0;
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                    }

                    if (shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_16].visible[3])
                    {
                        kinA = ZeiCalc(shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_16].kin[3] - shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_17].kin[3], 22, 78);
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_20].kin[3] = kinA;
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_20].SetVisible(S_SIWAKE.TaxRate.Percent10);
                    }
                    else
                    {
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_20].kin[3] = 0;
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_20].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                    }

                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_21].kin[3] = 0;
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_21].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                }

                // If row 17 exceeds row 16, row 18 takes the difference through SetRound(…, 2,
                // -2), row 20 is cleared, and row 21 gets 22/78 of row 18 when it is visible. A
                // zero difference matches neither branch, so the three cells stay cleared.
                if (shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_17].kin[3] - shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_16].kin[3] > 0)
                {
                    if (shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[3] != decimal.Zero ||
                         shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_2].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[3] != decimal.Zero ||
                         shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_5].kin[3] != decimal.Zero ||
                         shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_7].kin[3] != decimal.Zero ||
                         shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_8].kin[3] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].kin[3] != decimal.Zero ||
                         shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_0].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_1].kin[4] != decimal.Zero ||
                         shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_3].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_4].kin[4] != decimal.Zero ||
                         shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_5].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_6].kin[4] != decimal.Zero ||
                         shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_7].kin[4] != decimal.Zero || shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_9].kin[4] != decimal.Zero)
                    {
                        kinA = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_17].kin[3] - shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_16].kin[3];
                        kinA = SetRound(kinA, 2, -2);

                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].kin[3] = kinA;
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].SetVisible(S_SIWAKE.TaxRate.Percent10);
                    }
                    else
                    {
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].kin[3] = 0;
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                    }

                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_20].kin[3] = 0;
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_20].SetInvisible(S_SIWAKE.TaxRate.Percent10);

                    if (shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].visible[3])
                    {
                        // For example, row 18 of 156,000 gives 156,000 × 22 / 78 = 44,000 in row
                        // 21.
                        kinA = ZeiCalc(shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].kin[3], 22, 78);

                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_21].kin[3] = kinA;
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_21].SetVisible(S_SIWAKE.TaxRate.Percent10);
                    }
                    else
                    {
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_21].kin[3] = 0;
                        shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_21].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                    }
                }
            }

            // Totals for rows 16–21 add the old-rate total and both current-rate columns. For rows
            // 16, 17, 20 and 21, a total of zero or less keeps its value but has its flag turned
            // off, while row 18 can show a negative total.
            for (int i = (int)eRows.No_16; i <= (int)eRows.No_21; i++)
            {
                if (!shinkokuDat.Fuhyo1_1After2018.details[i].visibleKyuZeiRituTotal && !shinkokuDat.Fuhyo1_1After2018.details[i].visible[3] && !shinkokuDat.Fuhyo1_1After2018.details[i].visible[4])
                {
                    shinkokuDat.Fuhyo1_1After2018.details[i].total = 0;
                    shinkokuDat.Fuhyo1_1After2018.details[i].SetInvisibleTotal();
                }
                else
                {
                    shinkokuDat.Fuhyo1_1After2018.details[i].total = shinkokuDat.Fuhyo1_1After2018.details[i].kyuZeiRituTotal
                        + shinkokuDat.Fuhyo1_1After2018.details[i].kin[3]
                        + shinkokuDat.Fuhyo1_1After2018.details[i].kin[4];

                    shinkokuDat.Fuhyo1_1After2018.details[i].SetVisibleTotal();

                    if (i == (int)eRows.No_16 || i == (int)eRows.No_17 || i == (int)eRows.No_20 || i == (int)eRows.No_21)
                    {
                        if (shinkokuDat.Fuhyo1_1After2018.details[i].total <= 0)
                        {
                            shinkokuDat.Fuhyo1_1After2018.details[i].SetInvisibleTotal();
                        }
                    }
                }
            }

            // Runs when there are no old-rate amounts or the transitional flag is off. Without
            // IsKeikaSochi, nothing earlier in this method writes rows 16–18, so this block works
            // on the values those cells already hold.
            if (!blnHantei3 || !taxInfo.IsKeikaSochi)
            {
                if (shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].kin[3] > 0)
                {
                    kinA = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].kin[3];
                    // A positive row 18 is passed through SetRound(…, 2, -2) before it is written
                    // back and used for row 21.
                    kinA = SetRound(kinA, 2, -2);

                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].kin[3] = kinA;
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].SetVisible(S_SIWAKE.TaxRate.Percent10);

                    //電子申告では下２桁を足切りして取り込んでいますが、税務署で以下で計算された値の下２桁を足切りして取り込
                    kinA = ZeiCalc(shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].kin[3], 22, 78);
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_21].kin[3] = kinA;
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_21].SetVisible(S_SIWAKE.TaxRate.Percent10);

                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_20].kin[3] = 0;
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_20].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                }

                if (shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_18].kin[3] < 0)
                {
                    // When row 18 is negative, row 20 is 22/78 of row 16 − row 17, for example
                    // 78,000 − 0 gives 22,000, and row 21 is cleared.
                    kinA = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_16].kin[3];
                    kinA = kinA - shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_17].kin[3];

                    kinA = ZeiCalc(kinA, 22, 78);
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_20].kin[3] = kinA;
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_20].SetVisible(S_SIWAKE.TaxRate.Percent10);

                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_21].kin[3] = 0;
                    shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_21].SetInvisible(S_SIWAKE.TaxRate.Percent10);
                }

                // Rows 18–21 totals are rebuilt after those changes, using the same flag rule as
                // the earlier loops.
                for (int i = (int)eRows.No_18; i <= (int)eRows.No_21; i++)
                {
                    if (!shinkokuDat.Fuhyo1_1After2018.details[i].visibleKyuZeiRituTotal && !shinkokuDat.Fuhyo1_1After2018.details[i].visible[4] && !shinkokuDat.Fuhyo1_1After2018.details[i].visible[3])
                    {
                        shinkokuDat.Fuhyo1_1After2018.details[i].total = 0;
                        shinkokuDat.Fuhyo1_1After2018.details[i].SetInvisibleTotal();
                    }
                    else
                    {
                        shinkokuDat.Fuhyo1_1After2018.details[i].total = shinkokuDat.Fuhyo1_1After2018.details[i].kyuZeiRituTotal
                            + shinkokuDat.Fuhyo1_1After2018.details[i].kin[4]
                            + shinkokuDat.Fuhyo1_1After2018.details[i].kin[3];

                        shinkokuDat.Fuhyo1_1After2018.details[i].SetVisibleTotal();
                    }
                }
            }

            //合計差引税額
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_23].total = shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_21].total - shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_20].total;
            // Row 23 total is row 21 total − row 20 total. For example, 44,000 − 0 = 44,000, or 0
            // − 22,000 = −22,000 for a refund.
            shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_23].SetVisibleTotal();

            // For an interim return (IsChuukanShinkoku), a negative row 23 total is clamped to
            // zero. For other returns, the negative figure stays.
            if (taxInfo.IsChuukanShinkoku && shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_23].total < 0)
            {
                shinkokuDat.Fuhyo1_1After2018.details[(int)eRows.No_23].total = 0;
            }
        }
    }

}
