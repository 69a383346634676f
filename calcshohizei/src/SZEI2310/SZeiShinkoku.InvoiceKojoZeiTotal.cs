/*
 * Computes one deductible purchase-tax total for a tax-rate bracket chosen by no (0 to 4), from
 * the many purchase amounts held on a SZeiCondInfo. Each branch repeats one pattern four times,
 * once per deduction percentage (80, 50, 70, 30). Zei amounts are scaled by a fixed ratio and
 * passed to SetRound. Komi amounts go through ZeiCalc twice, first with the bracket's rate pair
 * and then with the percentage over 100. The matching Hen amounts, built the same way, are
 * subtracted, and the four nets are added and returned; taxInfo is only read and no state is kept.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2310
{
    /// <summary>
    /// 消費税申告書
    /// </summary>
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        #region <<控除対象仕入税額計>>

        /// <summary>
        /// <<控除対象仕入税額計>>の値を返します
        /// </summary>
        /// <returns>控除対象仕入税額計</returns>
        private static decimal GetInvoiceKojoZeiTotal(SZeiCondInfo taxInfo, int no)
        {
            // All four accumulators start at zero, so a no value outside 0 to 4 matches no branch
            // and the method returns 0. In every branch they are filled by percentage: targetZei
            // gets the 80 group, invoiceTargetZei the 50, genzeiKojoTotal the 70 and
            // fukuyouTargetZei the 30.
            decimal targetZei = 0;
            decimal invoiceTargetZei = 0;
            decimal fukuyouTargetZei = 0;
            decimal genzeiKojoTotal = 0;

            // Scratch values reused by every block: tmpVal2 ends as the purchase side, tmpVal1 as
            // the Hen side, and tmpVal3 carries the Komi part before it is added into tmpVal2.
            decimal tmpVal1;
            decimal tmpVal2;
            decimal tmpVal3;

            // Each branch reads only fields with its own rate tag: Zei10/Komi10 for 4,
            // Zei8_kei/Komi8_kei for 3, Zei8/Komi8 for 2, Zei5/Komi5 for 1, Zei3/Komi3 for 0.
            // Fields of other rates never affect the result.
            if (no == 4)
            {
                // The three Zei10 kojo80 amounts are summed, multiplied by 78 and then divided by
                // 100 in decimal before SetRound with 2. For example, a sum of 1,000 gives 780
                // going into SetRound. On this side the kojo percentage is not applied; only the
                // Komi side below applies it.
                var tmpVal4 = SetRound((taxInfo.mKzSirKzUrg_Zei10_kojo80 + taxInfo.mKzSirHKzUrg_Zei10_kojo80 + taxInfo.mKzSirKyoUrg_Zei10_kojo80) * 78 / 100, 2);
                // The three Komi counterparts are summed into tmpVal3 for the two-stage ZeiCalc
                // that follows.
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi10_kojo80 + taxInfo.mKzSirHKzUrg_Komi10_kojo80 + taxInfo.mKzSirKyoUrg_Komi10_kojo80;
                // The first stage passes the 10-rate pair 78 and 1100, and the second passes the
                // kojo percentage as 80 over 100. Every block in the method calls the stages in
                // this order.
                tmpVal3 = ZeiCalc(tmpVal3, 78m, 1100m);
                tmpVal3 = ZeiCalc(tmpVal3, 80m, 100m);
                // tmpVal2 must be formed here, because tmpVal4 is reused for the Hen amounts a few
                // lines down and its current value would otherwise be lost.
                tmpVal2 = tmpVal4 + tmpVal3;

                // The Hen side mirrors the purchase side field for field, written as separate
                // statements: sum, multiply by 78, divide by 100, then SetRound with 2.
                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei10_kojo80 + taxInfo.mKzSirHenHKzUrg_Zei10_kojo80 + taxInfo.mKzSirHenKyoUrg_Zei10_kojo80;
                tmpVal1 = tmpVal1 * 78 / 100;
                tmpVal1 = SetRound(tmpVal1, 2);
                // tmpVal4 is overwritten with the Hen Komi sum only after tmpVal2 has taken its
                // earlier value.
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi10_kojo80 + taxInfo.mKzSirHenHKzUrg_Komi10_kojo80 + taxInfo.mKzSirHenKyoUrg_Komi10_kojo80;
                tmpVal4 = ZeiCalc(tmpVal4, 78m, 1100m);
                tmpVal4 = ZeiCalc(tmpVal4, 80m, 100m);
                // tmpVal1 now holds the full Hen side: the rounded Zei part plus the two-stage
                // ZeiCalc result.
                tmpVal1 += tmpVal4;

                // This is the 80 percent net: purchases minus Hen amounts. If the Hen amounts
                // exceed purchases it is negative and lowers the final total. targetZei is zero on
                // entry, so the += behaves like a plain assignment.
                targetZei += tmpVal2 - tmpVal1;

                // The kojo50 fields follow the same pattern. Only the second ZeiCalc stage
                // changes, to 50 over 100; the Zei side still uses 78/100 alone.
                tmpVal4 = SetRound((taxInfo.mKzSirKzUrg_Zei10_kojo50 + taxInfo.mKzSirHKzUrg_Zei10_kojo50 + taxInfo.mKzSirKyoUrg_Zei10_kojo50) * 78 / 100, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi10_kojo50 + taxInfo.mKzSirHKzUrg_Komi10_kojo50 + taxInfo.mKzSirKyoUrg_Komi10_kojo50;
                tmpVal3 = ZeiCalc(tmpVal3, 78m, 1100m);
                tmpVal3 = ZeiCalc(tmpVal3, 50m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei10_kojo50 + taxInfo.mKzSirHenHKzUrg_Zei10_kojo50 + taxInfo.mKzSirHenKyoUrg_Zei10_kojo50;
                tmpVal1 = tmpVal1 * 78 / 100;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi10_kojo50 + taxInfo.mKzSirHenHKzUrg_Komi10_kojo50 + taxInfo.mKzSirHenKyoUrg_Komi10_kojo50;
                tmpVal4 = ZeiCalc(tmpVal4, 78m, 1100m);
                tmpVal4 = ZeiCalc(tmpVal4, 50m, 100m);
                tmpVal1 += tmpVal4;

                // The 50 percent net is stored in invoiceTargetZei.
                invoiceTargetZei = tmpVal2 - tmpVal1;

                // The kojo70 fields use 70 over 100 in the second ZeiCalc stage.
                tmpVal4 = SetRound((taxInfo.mKzSirKzUrg_Zei10_kojo70 + taxInfo.mKzSirHKzUrg_Zei10_kojo70 + taxInfo.mKzSirKyoUrg_Zei10_kojo70) * 78 / 100, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi10_kojo70 + taxInfo.mKzSirHKzUrg_Komi10_kojo70 + taxInfo.mKzSirKyoUrg_Komi10_kojo70;
                tmpVal3 = ZeiCalc(tmpVal3, 78m, 1100m);
                tmpVal3 = ZeiCalc(tmpVal3, 70m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei10_kojo70 + taxInfo.mKzSirHenHKzUrg_Zei10_kojo70 + taxInfo.mKzSirHenKyoUrg_Zei10_kojo70;
                tmpVal1 = tmpVal1 * 78 / 100;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi10_kojo70 + taxInfo.mKzSirHenHKzUrg_Komi10_kojo70 + taxInfo.mKzSirHenKyoUrg_Komi10_kojo70;
                tmpVal4 = ZeiCalc(tmpVal4, 78m, 1100m);
                tmpVal4 = ZeiCalc(tmpVal4, 70m, 100m);
                tmpVal1 += tmpVal4;

                // The 70 percent net is stored in genzeiKojoTotal.
                genzeiKojoTotal = tmpVal2 - tmpVal1;

                // The kojo30 fields use 30 over 100 in the second ZeiCalc stage.
                tmpVal4 = SetRound((taxInfo.mKzSirKzUrg_Zei10_kojo30 + taxInfo.mKzSirHKzUrg_Zei10_kojo30 + taxInfo.mKzSirKyoUrg_Zei10_kojo30) * 78 / 100, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi10_kojo30 + taxInfo.mKzSirHKzUrg_Komi10_kojo30 + taxInfo.mKzSirKyoUrg_Komi10_kojo30;
                tmpVal3 = ZeiCalc(tmpVal3, 78m, 1100m);
                tmpVal3 = ZeiCalc(tmpVal3, 30m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei10_kojo30 + taxInfo.mKzSirHenHKzUrg_Zei10_kojo30 + taxInfo.mKzSirHenKyoUrg_Zei10_kojo30;
                tmpVal1 = tmpVal1 * 78 / 100;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi10_kojo30 + taxInfo.mKzSirHenHKzUrg_Komi10_kojo30 + taxInfo.mKzSirHenKyoUrg_Komi10_kojo30;
                tmpVal4 = ZeiCalc(tmpVal4, 78m, 1100m);
                tmpVal4 = ZeiCalc(tmpVal4, 30m, 100m);
                tmpVal1 += tmpVal4;

                // The 30 percent net is stored in fukuyouTargetZei, which completes the four
                // groups for this branch.
                fukuyouTargetZei = tmpVal2 - tmpVal1;
            }
            else if (no == 3)
            {
                // Zei8_kei fields use 624/800, which is exactly 0.78, so a sum of 1,000 also
                // becomes 780 before SetRound. The Komi side uses 624 and 10800 in its first
                // ZeiCalc stage.
                var tmpVal4 = SetRound((taxInfo.mKzSirKzUrg_Zei8_kei_kojo80 + taxInfo.mKzSirHKzUrg_Zei8_kei_kojo80 + taxInfo.mKzSirKyoUrg_Zei8_kei_kojo80) * 624 / 800, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi8_kei_kojo80 + taxInfo.mKzSirHKzUrg_Komi8_kei_kojo80 + taxInfo.mKzSirKyoUrg_Komi8_kei_kojo80;
                tmpVal3 = ZeiCalc(tmpVal3, 624m, 10800m);
                tmpVal3 = ZeiCalc(tmpVal3, 80m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo80 + taxInfo.mKzSirHenHKzUrg_Zei8_kei_kojo80 + taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo80;
                // The multiplication runs before the division, so for example 500 * 624 / 800
                // gives 390 in decimal before SetRound.
                tmpVal1 = tmpVal1 * 624 / 800;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo80 + taxInfo.mKzSirHenHKzUrg_Komi8_kei_kojo80 + taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo80;
                tmpVal4 = ZeiCalc(tmpVal4, 624m, 10800m);
                tmpVal4 = ZeiCalc(tmpVal4, 80m, 100m);
                tmpVal1 += tmpVal4;

                // This is the same subtract-and-accumulate step as in branch 4, for the 80 percent
                // group of Zei8_kei and Komi8_kei fields.
                targetZei += tmpVal2 - tmpVal1;

                // The kojo50 fields are handled with the same ratios, and the second stage uses 50
                // over 100.
                tmpVal4 = SetRound((taxInfo.mKzSirKzUrg_Zei8_kei_kojo50 + taxInfo.mKzSirHKzUrg_Zei8_kei_kojo50 + taxInfo.mKzSirKyoUrg_Zei8_kei_kojo50) * 624 / 800, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi8_kei_kojo50 + taxInfo.mKzSirHKzUrg_Komi8_kei_kojo50 + taxInfo.mKzSirKyoUrg_Komi8_kei_kojo50;
                tmpVal3 = ZeiCalc(tmpVal3, 624m, 10800m);
                tmpVal3 = ZeiCalc(tmpVal3, 50m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo50 + taxInfo.mKzSirHenHKzUrg_Zei8_kei_kojo50 + taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo50;
                tmpVal1 = tmpVal1 * 624 / 800;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo50 + taxInfo.mKzSirHenHKzUrg_Komi8_kei_kojo50 + taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo50;
                tmpVal4 = ZeiCalc(tmpVal4, 624m, 10800m);
                tmpVal4 = ZeiCalc(tmpVal4, 50m, 100m);
                tmpVal1 += tmpVal4;

                // The 50 percent net for this bracket is stored in invoiceTargetZei.
                invoiceTargetZei = tmpVal2 - tmpVal1;

                // The kojo70 fields are handled with the same ratios, and the second stage uses 70
                // over 100.
                tmpVal4 = SetRound((taxInfo.mKzSirKzUrg_Zei8_kei_kojo70 + taxInfo.mKzSirHKzUrg_Zei8_kei_kojo70 + taxInfo.mKzSirKyoUrg_Zei8_kei_kojo70) * 624 / 800, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi8_kei_kojo70 + taxInfo.mKzSirHKzUrg_Komi8_kei_kojo70 + taxInfo.mKzSirKyoUrg_Komi8_kei_kojo70;
                tmpVal3 = ZeiCalc(tmpVal3, 624m, 10800m);
                tmpVal3 = ZeiCalc(tmpVal3, 70m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo70 + taxInfo.mKzSirHenHKzUrg_Zei8_kei_kojo70 + taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo70;
                tmpVal1 = tmpVal1 * 624 / 800;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo70 + taxInfo.mKzSirHenHKzUrg_Komi8_kei_kojo70 + taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo70;
                tmpVal4 = ZeiCalc(tmpVal4, 624m, 10800m);
                tmpVal4 = ZeiCalc(tmpVal4, 70m, 100m);
                tmpVal1 += tmpVal4;

                genzeiKojoTotal = tmpVal2 - tmpVal1;

                // The kojo30 fields are handled with the same ratios, and the second stage uses 30
                // over 100.
                tmpVal4 = SetRound((taxInfo.mKzSirKzUrg_Zei8_kei_kojo30 + taxInfo.mKzSirHKzUrg_Zei8_kei_kojo30 + taxInfo.mKzSirKyoUrg_Zei8_kei_kojo30) * 624 / 800, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi8_kei_kojo30 + taxInfo.mKzSirHKzUrg_Komi8_kei_kojo30 + taxInfo.mKzSirKyoUrg_Komi8_kei_kojo30;
                tmpVal3 = ZeiCalc(tmpVal3, 624m, 10800m);
                tmpVal3 = ZeiCalc(tmpVal3, 30m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo30 + taxInfo.mKzSirHenHKzUrg_Zei8_kei_kojo30 + taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo30;
                tmpVal1 = tmpVal1 * 624 / 800;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo30 + taxInfo.mKzSirHenHKzUrg_Komi8_kei_kojo30 + taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo30;
                tmpVal4 = ZeiCalc(tmpVal4, 624m, 10800m);
                tmpVal4 = ZeiCalc(tmpVal4, 30m, 100m);
                tmpVal1 += tmpVal4;

                // The last group net for this bracket is stored in fukuyouTargetZei.
                fukuyouTargetZei = tmpVal2 - tmpVal1;
            }
            else if (no == 2)
            {
                // Zei8 fields use 63/80, which is 0.7875, so a sum of 1,000 becomes 787.5 and
                // SetRound then handles the fraction. The Komi side uses 63 and 1080.
                var tmpVal4 = SetRound((taxInfo.mKzSirKzUrg_Zei8_kojo80 + taxInfo.mKzSirHKzUrg_Zei8_kojo80 + taxInfo.mKzSirKyoUrg_Zei8_kojo80) * 63 / 80, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi8_kojo80 + taxInfo.mKzSirHKzUrg_Komi8_kojo80 + taxInfo.mKzSirKyoUrg_Komi8_kojo80;
                tmpVal3 = ZeiCalc(tmpVal3, 63m, 1080m);
                tmpVal3 = ZeiCalc(tmpVal3, 80m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei8_kojo80 + taxInfo.mKzSirHenHKzUrg_Zei8_kojo80 + taxInfo.mKzSirHenKyoUrg_Zei8_kojo80;
                // For example, a Hen sum of 800 * 63 / 80 gives 630 before SetRound.
                tmpVal1 = tmpVal1 * 63 / 80;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi8_kojo80 + taxInfo.mKzSirHenHKzUrg_Komi8_kojo80 + taxInfo.mKzSirHenKyoUrg_Komi8_kojo80;
                tmpVal4 = ZeiCalc(tmpVal4, 63m, 1080m);
                tmpVal4 = ZeiCalc(tmpVal4, 80m, 100m);
                tmpVal1 += tmpVal4;

                // The 80 percent net for Zei8 and Komi8 fields is stored in targetZei.
                targetZei += tmpVal2 - tmpVal1;

                // The kojo50 fields use the 63/80 ratios, with 50 over 100 in the second stage.
                tmpVal4 = SetRound((taxInfo.mKzSirKzUrg_Zei8_kojo50 + taxInfo.mKzSirHKzUrg_Zei8_kojo50 + taxInfo.mKzSirKyoUrg_Zei8_kojo50) * 63 / 80, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi8_kojo50 + taxInfo.mKzSirHKzUrg_Komi8_kojo50 + taxInfo.mKzSirKyoUrg_Komi8_kojo50;
                tmpVal3 = ZeiCalc(tmpVal3, 63m, 1080m);
                tmpVal3 = ZeiCalc(tmpVal3, 50m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei8_kojo50 + taxInfo.mKzSirHenHKzUrg_Zei8_kojo50 + taxInfo.mKzSirHenKyoUrg_Zei8_kojo50;
                tmpVal1 = tmpVal1 * 63 / 80;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi8_kojo50 + taxInfo.mKzSirHenHKzUrg_Komi8_kojo50 + taxInfo.mKzSirHenKyoUrg_Komi8_kojo50;
                tmpVal4 = ZeiCalc(tmpVal4, 63m, 1080m);
                tmpVal4 = ZeiCalc(tmpVal4, 50m, 100m);
                tmpVal1 += tmpVal4;

                invoiceTargetZei = tmpVal2 - tmpVal1;

                // The kojo70 fields use the 63/80 ratios, with 70 over 100 in the second stage.
                tmpVal4 = SetRound((taxInfo.mKzSirKzUrg_Zei8_kojo70 + taxInfo.mKzSirHKzUrg_Zei8_kojo70 + taxInfo.mKzSirKyoUrg_Zei8_kojo70) * 63 / 80, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi8_kojo70 + taxInfo.mKzSirHKzUrg_Komi8_kojo70 + taxInfo.mKzSirKyoUrg_Komi8_kojo70;
                tmpVal3 = ZeiCalc(tmpVal3, 63m, 1080m);
                tmpVal3 = ZeiCalc(tmpVal3, 70m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei8_kojo70 + taxInfo.mKzSirHenHKzUrg_Zei8_kojo70 + taxInfo.mKzSirHenKyoUrg_Zei8_kojo70;
                tmpVal1 = tmpVal1 * 63 / 80;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi8_kojo70 + taxInfo.mKzSirHenHKzUrg_Komi8_kojo70 + taxInfo.mKzSirHenKyoUrg_Komi8_kojo70;
                tmpVal4 = ZeiCalc(tmpVal4, 63m, 1080m);
                tmpVal4 = ZeiCalc(tmpVal4, 70m, 100m);
                tmpVal1 += tmpVal4;

                genzeiKojoTotal = tmpVal2 - tmpVal1;

                // The kojo30 fields use the 63/80 ratios, with 30 over 100 in the second stage.
                tmpVal4 = SetRound((taxInfo.mKzSirKzUrg_Zei8_kojo30 + taxInfo.mKzSirHKzUrg_Zei8_kojo30 + taxInfo.mKzSirKyoUrg_Zei8_kojo30) * 63 / 80, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi8_kojo30 + taxInfo.mKzSirHKzUrg_Komi8_kojo30 + taxInfo.mKzSirKyoUrg_Komi8_kojo30;
                tmpVal3 = ZeiCalc(tmpVal3, 63m, 1080m);
                tmpVal3 = ZeiCalc(tmpVal3, 30m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei8_kojo30 + taxInfo.mKzSirHenHKzUrg_Zei8_kojo30 + taxInfo.mKzSirHenKyoUrg_Zei8_kojo30;
                tmpVal1 = tmpVal1 * 63 / 80;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi8_kojo30 + taxInfo.mKzSirHenHKzUrg_Komi8_kojo30 + taxInfo.mKzSirHenKyoUrg_Komi8_kojo30;
                tmpVal4 = ZeiCalc(tmpVal4, 63m, 1080m);
                tmpVal4 = ZeiCalc(tmpVal4, 30m, 100m);
                tmpVal1 += tmpVal4;

                fukuyouTargetZei = tmpVal2 - tmpVal1;
            }
            else if (no == 1)
            {
                // Zei5 fields scale by 80/100 on the Zei side, so 1,000 becomes 800, while the
                // Komi side uses 4 and 105 in its first stage. This 80 is the rate scaling and is
                // separate from the kojo 80 passed in the second ZeiCalc below.
                var tmpVal4 = SetRound((taxInfo.mKzSirKzUrg_Zei5_kojo80 + taxInfo.mKzSirHKzUrg_Zei5_kojo80 + taxInfo.mKzSirKyoUrg_Zei5_kojo80) * 80 / 100, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi5_kojo80 + taxInfo.mKzSirHKzUrg_Komi5_kojo80 + taxInfo.mKzSirKyoUrg_Komi5_kojo80;
                tmpVal3 = ZeiCalc(tmpVal3, 4m, 105m);
                tmpVal3 = ZeiCalc(tmpVal3, 80m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei5_kojo80 + taxInfo.mKzSirHenHKzUrg_Zei5_kojo80 + taxInfo.mKzSirHenKyoUrg_Zei5_kojo80;
                // On the Hen side the same 80/100 is applied, so a Hen sum of 250 enters SetRound
                // as 200.
                tmpVal1 = tmpVal1 * 80 / 100;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi5_kojo80 + taxInfo.mKzSirHenHKzUrg_Komi5_kojo80 + taxInfo.mKzSirHenKyoUrg_Komi5_kojo80;
                tmpVal4 = ZeiCalc(tmpVal4, 4m, 105m);
                tmpVal4 = ZeiCalc(tmpVal4, 80m, 100m);
                tmpVal1 += tmpVal4;

                targetZei += tmpVal2 - tmpVal1;

                // In this branch the Zei side keeps 80/100 for every group, including kojo50, 70
                // and 30; only the second ZeiCalc stage varies.
                tmpVal4 = SetRound((taxInfo.mKzSirKzUrg_Zei5_kojo50 + taxInfo.mKzSirHKzUrg_Zei5_kojo50 + taxInfo.mKzSirKyoUrg_Zei5_kojo50) * 80 / 100, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi5_kojo50 + taxInfo.mKzSirHKzUrg_Komi5_kojo50 + taxInfo.mKzSirKyoUrg_Komi5_kojo50;
                tmpVal3 = ZeiCalc(tmpVal3, 4m, 105m);
                tmpVal3 = ZeiCalc(tmpVal3, 50m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei5_kojo50 + taxInfo.mKzSirHenHKzUrg_Zei5_kojo50 + taxInfo.mKzSirHenKyoUrg_Zei5_kojo50;
                tmpVal1 = tmpVal1 * 80 / 100;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi5_kojo50 + taxInfo.mKzSirHenHKzUrg_Komi5_kojo50 + taxInfo.mKzSirHenKyoUrg_Komi5_kojo50;
                tmpVal4 = ZeiCalc(tmpVal4, 4m, 105m);
                tmpVal4 = ZeiCalc(tmpVal4, 50m, 100m);
                tmpVal1 += tmpVal4;

                // The 50 percent net for Zei5 and Komi5 fields is stored in invoiceTargetZei.
                invoiceTargetZei = tmpVal2 - tmpVal1;

                // The kojo70 fields use the 4 and 105 pair, then 70 over 100.
                tmpVal4 = SetRound((taxInfo.mKzSirKzUrg_Zei5_kojo70 + taxInfo.mKzSirHKzUrg_Zei5_kojo70 + taxInfo.mKzSirKyoUrg_Zei5_kojo70) * 80 / 100, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi5_kojo70 + taxInfo.mKzSirHKzUrg_Komi5_kojo70 + taxInfo.mKzSirKyoUrg_Komi5_kojo70;
                tmpVal3 = ZeiCalc(tmpVal3, 4m, 105m);
                tmpVal3 = ZeiCalc(tmpVal3, 70m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei5_kojo70 + taxInfo.mKzSirHenHKzUrg_Zei5_kojo70 + taxInfo.mKzSirHenKyoUrg_Zei5_kojo70;
                tmpVal1 = tmpVal1 * 80 / 100;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi5_kojo70 + taxInfo.mKzSirHenHKzUrg_Komi5_kojo70 + taxInfo.mKzSirHenKyoUrg_Komi5_kojo70;
                tmpVal4 = ZeiCalc(tmpVal4, 4m, 105m);
                tmpVal4 = ZeiCalc(tmpVal4, 70m, 100m);
                tmpVal1 += tmpVal4;

                genzeiKojoTotal = tmpVal2 - tmpVal1;

                // The kojo30 fields use the 4 and 105 pair, then 30 over 100.
                tmpVal4 = SetRound((taxInfo.mKzSirKzUrg_Zei5_kojo30 + taxInfo.mKzSirHKzUrg_Zei5_kojo30 + taxInfo.mKzSirKyoUrg_Zei5_kojo30) * 80 / 100, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi5_kojo30 + taxInfo.mKzSirHKzUrg_Komi5_kojo30 + taxInfo.mKzSirKyoUrg_Komi5_kojo30;
                tmpVal3 = ZeiCalc(tmpVal3, 4m, 105m);
                tmpVal3 = ZeiCalc(tmpVal3, 30m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei5_kojo30 + taxInfo.mKzSirHenHKzUrg_Zei5_kojo30 + taxInfo.mKzSirHenKyoUrg_Zei5_kojo30;
                tmpVal1 = tmpVal1 * 80 / 100;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi5_kojo30 + taxInfo.mKzSirHenHKzUrg_Komi5_kojo30 + taxInfo.mKzSirHenKyoUrg_Komi5_kojo30;
                tmpVal4 = ZeiCalc(tmpVal4, 4m, 105m);
                tmpVal4 = ZeiCalc(tmpVal4, 30m, 100m);
                tmpVal1 += tmpVal4;

                // The 30 percent net for this bracket is stored in fukuyouTargetZei.
                fukuyouTargetZei = tmpVal2 - tmpVal1;
            }
            else if (no == 0)
            {
                // Zei3 amounts are not scaled at all: their sum goes straight to SetRound. Only
                // the Komi side applies a rate pair, 3 and 103.
                var tmpVal4 = SetRound(taxInfo.mKzSirKzUrg_Zei3_kojo80 + taxInfo.mKzSirHKzUrg_Zei3_kojo80 + taxInfo.mKzSirKyoUrg_Zei3_kojo80, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi3_kojo80 + taxInfo.mKzSirHKzUrg_Komi3_kojo80 + taxInfo.mKzSirKyoUrg_Komi3_kojo80;
                tmpVal3 = ZeiCalc(tmpVal3, 3m, 103m);
                tmpVal3 = ZeiCalc(tmpVal3, 80m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei3_kojo80 + taxInfo.mKzSirHenHKzUrg_Zei3_kojo80 + taxInfo.mKzSirHenKyoUrg_Zei3_kojo80;
                // The Hen Zei3 sum is also rounded without scaling, so a Hen sum of 1,000 enters
                // SetRound unchanged.
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi3_kojo80 + taxInfo.mKzSirHenHKzUrg_Komi3_kojo80 + taxInfo.mKzSirHenKyoUrg_Komi3_kojo80;
                tmpVal4 = ZeiCalc(tmpVal4, 3m, 103m);
                tmpVal4 = ZeiCalc(tmpVal4, 80m, 100m);
                tmpVal1 += tmpVal4;

                // The 80 percent net for Zei3 and Komi3 fields is stored in targetZei, as in the
                // other branches.
                targetZei += tmpVal2 - tmpVal1;

                // The kojo50 fields follow the same unscaled Zei rule, with 50 over 100 in the
                // second ZeiCalc stage.
                tmpVal4 = SetRound(taxInfo.mKzSirKzUrg_Zei3_kojo50 + taxInfo.mKzSirHKzUrg_Zei3_kojo50 + taxInfo.mKzSirKyoUrg_Zei3_kojo50, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi3_kojo50 + taxInfo.mKzSirHKzUrg_Komi3_kojo50 + taxInfo.mKzSirKyoUrg_Komi3_kojo50;
                tmpVal3 = ZeiCalc(tmpVal3, 3m, 103m);
                tmpVal3 = ZeiCalc(tmpVal3, 50m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei3_kojo50 + taxInfo.mKzSirHenHKzUrg_Zei3_kojo50 + taxInfo.mKzSirHenKyoUrg_Zei3_kojo50;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi3_kojo50 + taxInfo.mKzSirHenHKzUrg_Komi3_kojo50 + taxInfo.mKzSirHenKyoUrg_Komi3_kojo50;
                tmpVal4 = ZeiCalc(tmpVal4, 3m, 103m);
                tmpVal4 = ZeiCalc(tmpVal4, 50m, 100m);
                tmpVal1 += tmpVal4;

                invoiceTargetZei = tmpVal2 - tmpVal1;

                // The kojo70 fields follow the same unscaled Zei rule, with 70 over 100 in the
                // second stage.
                tmpVal4 = SetRound(taxInfo.mKzSirKzUrg_Zei3_kojo70 + taxInfo.mKzSirHKzUrg_Zei3_kojo70 + taxInfo.mKzSirKyoUrg_Zei3_kojo70, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi3_kojo70 + taxInfo.mKzSirHKzUrg_Komi3_kojo70 + taxInfo.mKzSirKyoUrg_Komi3_kojo70;
                tmpVal3 = ZeiCalc(tmpVal3, 3m, 103m);
                tmpVal3 = ZeiCalc(tmpVal3, 70m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei3_kojo70 + taxInfo.mKzSirHenHKzUrg_Zei3_kojo70 + taxInfo.mKzSirHenKyoUrg_Zei3_kojo70;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi3_kojo70 + taxInfo.mKzSirHenHKzUrg_Komi3_kojo70 + taxInfo.mKzSirHenKyoUrg_Komi3_kojo70;
                tmpVal4 = ZeiCalc(tmpVal4, 3m, 103m);
                tmpVal4 = ZeiCalc(tmpVal4, 70m, 100m);
                tmpVal1 += tmpVal4;

                genzeiKojoTotal = tmpVal2 - tmpVal1;

                // The kojo30 fields follow the same unscaled Zei rule, with 30 over 100 in the
                // second stage.
                tmpVal4 = SetRound(taxInfo.mKzSirKzUrg_Zei3_kojo30 + taxInfo.mKzSirHKzUrg_Zei3_kojo30 + taxInfo.mKzSirKyoUrg_Zei3_kojo30, 2);
                tmpVal3 = taxInfo.mKzSirKzUrg_Komi3_kojo30 + taxInfo.mKzSirHKzUrg_Komi3_kojo30 + taxInfo.mKzSirKyoUrg_Komi3_kojo30;
                tmpVal3 = ZeiCalc(tmpVal3, 3m, 103m);
                tmpVal3 = ZeiCalc(tmpVal3, 30m, 100m);
                tmpVal2 = tmpVal4 + tmpVal3;

                tmpVal1 = taxInfo.mKzSirHenKzUrg_Zei3_kojo30 + taxInfo.mKzSirHenHKzUrg_Zei3_kojo30 + taxInfo.mKzSirHenKyoUrg_Zei3_kojo30;
                tmpVal1 = SetRound(tmpVal1, 2);
                tmpVal4 = taxInfo.mKzSirHenKzUrg_Komi3_kojo30 + taxInfo.mKzSirHenHKzUrg_Komi3_kojo30 + taxInfo.mKzSirHenKyoUrg_Komi3_kojo30;
                tmpVal4 = ZeiCalc(tmpVal4, 3m, 103m);
                tmpVal4 = ZeiCalc(tmpVal4, 30m, 100m);
                tmpVal1 += tmpVal4;

                // The 30 percent net for this bracket is stored in fukuyouTargetZei.
                fukuyouTargetZei = tmpVal2 - tmpVal1;
            }

            // The result is the sum of the four group nets for the chosen bracket. Each net is
            // purchases minus Hen amounts, so the total can be negative. It is 0 when no is
            // outside 0 to 4 or when every field read is zero.
            return invoiceTargetZei + targetZei + genzeiKojoTotal + fukuyouTargetZei;
        }
        #endregion <<控除対象仕入税額計>>
    }
}
