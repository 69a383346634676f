/*
 * Computes one decimal figure for a single rate case chosen by no. For that rate it works through
 * four percentage groups (kojo80, kojo50, kojo70, kojo30); for each group it takes the mKzSirKzUrg
 * amounts and the matching mKzSirHenKzUrg amounts, converts both sides with ZeiCalc (and SetRound
 * in one branch), and subtracts the Hen side from the base side. The four differences are summed
 * into the result. taxInfo.IsShiireTumiage picks the conversion: when false, all three amount
 * kinds (Nuki, Zei, Komi) are pooled before conversion; when true, Zei and Komi are converted
 * separately and Nuki is never read. Nothing is written back to taxInfo.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2310
{
    //======================================================================
    // SZeiShinkoku2310
    //======================================================================
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        /// <summary>
        /// Returns the sum of four group differences (base minus Hen) for the rate case in no: 4
        /// uses the 10 fields, 3 the 8_kei fields, 2 the 8 fields, 1 the 5 fields and 0 the 3
        /// fields. Any other value of no matches no case, so all four differences stay 0 and the
        /// method returns 0. The result can be negative when a group's Hen side converts to more
        /// than its base side. The method is static and only reads taxInfo, so calling it
        /// repeatedly with the same inputs gives the same value.
        /// </summary>
        private static decimal GetK19ForFuhyo2(SZeiCondInfo taxInfo, int no)
        {
            // Scratch value reused all through each case: it holds a pooled or converted amount
            // for one side of a group, then is overwritten by the next group.
            decimal allKingaku;
            // Second scratch value, also used for one side of a group. No assignment before the
            // switch is needed, because every case writes it before reading it and it is never
            // read after the switch.
            decimal allKazeiKin;
            // This starting 0 is never read: each case assigns allKingaku before using it.
            allKingaku = 0;
            // Despite the 10 in their names, hyoNuki10_1..4 serve every rate case. _4 holds the
            // kojo80 difference, _3 kojo50, _2 kojo70 and _1 kojo30. hyoZei10_1 is used only in
            // the IsShiireTumiage branch, as scratch for the converted Hen side of a group.
            decimal hyoNuki10_1, hyoZei10_1;
            decimal hyoNuki10_2;
            decimal hyoNuki10_3;
            decimal hyoNuki10_4;
            // All four differences start at 0, so an unmatched no adds up to 0 at the return.
            hyoNuki10_1 = 0; hyoZei10_1 = 0;
            hyoNuki10_2 = 0;
            hyoNuki10_3 = 0;
            hyoNuki10_4 = 0;
            // The false branch pools Nuki, Zei and Komi of a group into one amount and runs it
            // through two ZeiCalc steps: first the rate pair, then the group percentage over 100.
            // The else branch handles Zei and Komi separately.
            if (taxInfo.IsShiireTumiage == false)
            {
                // Only the cases 0 through 4 are handled. There is no default, so other values
                // leave every difference at 0.
                switch (no)
                {
                    // Every case in this switch follows the same pattern for each group: pool the
                    // three base fields, apply ZeiCalc with the rate pair 78/1100 and then with
                    // the group percentage over 100, do the same for the three Hen fields, and
                    // store base minus Hen.
                    case 4:
                        //--------------------------------------------
                        // 1.税率１０％分　原単位４
                        //--------------------------------------------
                        allKingaku = taxInfo.mKzSirKzUrg_Nuki10_kojo80
                                   + taxInfo.mKzSirKzUrg_Zei10_kojo80 + taxInfo.mKzSirKzUrg_Komi10_kojo80;

                        // The kojo80 base side is converted in one nested expression. It gives the
                        // same value as the two-step form used for the Hen side below: the inner
                        // ZeiCalc applies the rate pair and the outer one applies 80/100.
                        allKazeiKin = ZeiCalc(ZeiCalc(allKingaku, 78, 1100), 80, 100);

                        // allKingaku is reused here for the Hen side, because the kojo80 base
                        // result is already held in allKazeiKin.
                        allKingaku = taxInfo.mKzSirHenKzUrg_Nuki10_kojo80
                                   + taxInfo.mKzSirHenKzUrg_Zei10_kojo80 + taxInfo.mKzSirHenKzUrg_Komi10_kojo80;
                        // The step order matters: the rate pair is applied first and the group
                        // percentage second, the same as on the base side, so both sides of the
                        // subtraction are converted alike.
                        allKingaku = ZeiCalc(allKingaku, 78, 1100);
                        allKingaku = ZeiCalc(allKingaku, 80, 100);

                        // kojo80 difference, with base in allKazeiKin and Hen in allKingaku. For
                        // example, if the base side converts to 500 and the Hen side to 120,
                        // hyoNuki10_4 is 380; if the Hen side were 620 instead, it would be -120
                        // and would reduce the sum.
                        hyoNuki10_4 = allKazeiKin - allKingaku;

                        // From the kojo50 group onward the roles of the two scratch values swap:
                        // allKingaku now holds the base side and allKazeiKin the Hen side. The
                        // subtraction is still base minus Hen.
                        allKingaku = taxInfo.mKzSirKzUrg_Nuki10_kojo50
                                   + taxInfo.mKzSirKzUrg_Zei10_kojo50 + taxInfo.mKzSirKzUrg_Komi10_kojo50;
                        allKingaku = ZeiCalc(allKingaku, 78, 1100);
                        // The percentage step uses 50/100 here, because this is the kojo50 group.
                        allKingaku = ZeiCalc(allKingaku, 50, 100);

                        allKazeiKin = taxInfo.mKzSirHenKzUrg_Nuki10_kojo50
                                    + taxInfo.mKzSirHenKzUrg_Zei10_kojo50 + taxInfo.mKzSirHenKzUrg_Komi10_kojo50;
                        allKazeiKin = ZeiCalc(allKazeiKin, 78, 1100);
                        allKazeiKin = ZeiCalc(allKazeiKin, 50, 100);

                        // kojo50 difference, stored in hyoNuki10_3.
                        hyoNuki10_3 = allKingaku - allKazeiKin;

                        // The kojo70 group repeats the pattern with 70/100 as the percentage step.
                        allKingaku = taxInfo.mKzSirKzUrg_Nuki10_kojo70
                                   + taxInfo.mKzSirKzUrg_Zei10_kojo70 + taxInfo.mKzSirKzUrg_Komi10_kojo70;
                        allKingaku = ZeiCalc(allKingaku, 78, 1100);
                        allKingaku = ZeiCalc(allKingaku, 70, 100);

                        allKazeiKin = taxInfo.mKzSirHenKzUrg_Nuki10_kojo70
                                    + taxInfo.mKzSirHenKzUrg_Zei10_kojo70 + taxInfo.mKzSirHenKzUrg_Komi10_kojo70;
                        allKazeiKin = ZeiCalc(allKazeiKin, 78, 1100);
                        allKazeiKin = ZeiCalc(allKazeiKin, 70, 100);

                        // kojo70 difference, stored in hyoNuki10_2.
                        hyoNuki10_2 = allKingaku - allKazeiKin;

                        // The kojo30 group repeats the pattern with 30/100 as the percentage step.
                        allKingaku = taxInfo.mKzSirKzUrg_Nuki10_kojo30
                                   + taxInfo.mKzSirKzUrg_Zei10_kojo30 + taxInfo.mKzSirKzUrg_Komi10_kojo30;
                        allKingaku = ZeiCalc(allKingaku, 78, 1100);
                        allKingaku = ZeiCalc(allKingaku, 30, 100);

                        allKazeiKin = taxInfo.mKzSirHenKzUrg_Nuki10_kojo30
                                    + taxInfo.mKzSirHenKzUrg_Zei10_kojo30 + taxInfo.mKzSirHenKzUrg_Komi10_kojo30;
                        allKazeiKin = ZeiCalc(allKazeiKin, 78, 1100);
                        allKazeiKin = ZeiCalc(allKazeiKin, 30, 100);

                        // kojo30 difference, stored in hyoNuki10_1. All four slots are now filled
                        // for this rate.
                        hyoNuki10_1 = allKingaku - allKazeiKin;
                        break;

                    // Same four-group pattern as case 4, but on the 8_kei fields with the rate
                    // pair 624/10800.
                    case 3:
                        //--------------------------------------------
                        // 2.うち軽減税率の対象分 税率8％分 原単位３
                        //--------------------------------------------
                        allKingaku = taxInfo.mKzSirKzUrg_Nuki8_kei_kojo80
                            + taxInfo.mKzSirKzUrg_Zei8_kei_kojo80 + taxInfo.mKzSirKzUrg_Komi8_kei_kojo80;

                        // Nested form for the kojo80 base side: rate pair first, then 80/100, the
                        // same as the Hen side's two steps.
                        allKazeiKin = ZeiCalc(ZeiCalc(allKingaku, 624, 10800), 80, 100);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Nuki8_kei_kojo80
                                   + taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo80 + taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo80;
                        allKingaku = ZeiCalc(allKingaku, 624, 10800);
                        allKingaku = ZeiCalc(allKingaku, 80, 100);

                        // Base minus Hen for kojo80, computed in the same order as in case 4.
                        hyoNuki10_4 = allKazeiKin - allKingaku;

                        allKingaku = taxInfo.mKzSirKzUrg_Nuki8_kei_kojo50
                                   + taxInfo.mKzSirKzUrg_Zei8_kei_kojo50 + taxInfo.mKzSirKzUrg_Komi8_kei_kojo50;
                        allKingaku = ZeiCalc(allKingaku, 624, 10800);
                        allKingaku = ZeiCalc(allKingaku, 50, 100);

                        allKazeiKin = taxInfo.mKzSirHenKzUrg_Nuki8_kei_kojo50
                            + taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo50 + taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo50;
                        allKazeiKin = ZeiCalc(allKazeiKin, 624, 10800);
                        allKazeiKin = ZeiCalc(allKazeiKin, 50, 100);

                        // kojo50 difference for the 8_kei fields.
                        hyoNuki10_3 = allKingaku - allKazeiKin;

                        allKingaku = taxInfo.mKzSirKzUrg_Nuki8_kei_kojo70
                                   + taxInfo.mKzSirKzUrg_Zei8_kei_kojo70 + taxInfo.mKzSirKzUrg_Komi8_kei_kojo70;
                        allKingaku = ZeiCalc(allKingaku, 624, 10800);
                        allKingaku = ZeiCalc(allKingaku, 70, 100);

                        allKazeiKin = taxInfo.mKzSirHenKzUrg_Nuki8_kei_kojo70
                                    + taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo70 + taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo70;
                        allKazeiKin = ZeiCalc(allKazeiKin, 624, 10800);
                        allKazeiKin = ZeiCalc(allKazeiKin, 70, 100);

                        // kojo70 difference for the 8_kei fields.
                        hyoNuki10_2 = allKingaku - allKazeiKin;

                        allKingaku = taxInfo.mKzSirKzUrg_Nuki8_kei_kojo30
                                   + taxInfo.mKzSirKzUrg_Zei8_kei_kojo30 + taxInfo.mKzSirKzUrg_Komi8_kei_kojo30;
                        allKingaku = ZeiCalc(allKingaku, 624, 10800);
                        allKingaku = ZeiCalc(allKingaku, 30, 100);

                        allKazeiKin = taxInfo.mKzSirHenKzUrg_Nuki8_kei_kojo30
                                    + taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo30 + taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo30;
                        allKazeiKin = ZeiCalc(allKazeiKin, 624, 10800);
                        allKazeiKin = ZeiCalc(allKazeiKin, 30, 100);

                        // kojo30 difference for the 8_kei fields.
                        hyoNuki10_1 = allKingaku - allKazeiKin;
                        break;

                    // This case has no heading of its own. It uses the fields suffixed 8 without
                    // _kei and the rate pair 63/1080, with the same four-group pattern and slot
                    // assignment as the cases above.
                    case 2:
                        allKingaku = taxInfo.mKzSirKzUrg_Nuki8_kojo80
                            + taxInfo.mKzSirKzUrg_Zei8_kojo80 + taxInfo.mKzSirKzUrg_Komi8_kojo80;

                        // Nested conversion of the pooled kojo80 base amount: 63/1080, then
                        // 80/100.
                        allKazeiKin = ZeiCalc(ZeiCalc(allKingaku, 63, 1080), 80, 100);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Nuki8_kojo80
                                   + taxInfo.mKzSirHenKzUrg_Zei8_kojo80 + taxInfo.mKzSirHenKzUrg_Komi8_kojo80;
                        allKingaku = ZeiCalc(allKingaku, 63, 1080);
                        allKingaku = ZeiCalc(allKingaku, 80, 100);

                        // kojo80 difference for the 8 fields.
                        hyoNuki10_4 = allKazeiKin - allKingaku;

                        allKingaku = taxInfo.mKzSirKzUrg_Nuki8_kojo50
                                   + taxInfo.mKzSirKzUrg_Zei8_kojo50 + taxInfo.mKzSirKzUrg_Komi8_kojo50;
                        allKingaku = ZeiCalc(allKingaku, 63, 1080);
                        allKingaku = ZeiCalc(allKingaku, 50, 100);

                        allKazeiKin = taxInfo.mKzSirHenKzUrg_Nuki8_kojo50
                            + taxInfo.mKzSirHenKzUrg_Zei8_kojo50 + taxInfo.mKzSirHenKzUrg_Komi8_kojo50;
                        allKazeiKin = ZeiCalc(allKazeiKin, 63, 1080);
                        allKazeiKin = ZeiCalc(allKazeiKin, 50, 100);

                        // kojo50 difference for the 8 fields.
                        hyoNuki10_3 = allKingaku - allKazeiKin;

                        allKingaku = taxInfo.mKzSirKzUrg_Nuki8_kojo70
                                   + taxInfo.mKzSirKzUrg_Zei8_kojo70 + taxInfo.mKzSirKzUrg_Komi8_kojo70;
                        allKingaku = ZeiCalc(allKingaku, 63, 1080);
                        allKingaku = ZeiCalc(allKingaku, 70, 100);

                        allKazeiKin = taxInfo.mKzSirHenKzUrg_Nuki8_kojo70
                                    + taxInfo.mKzSirHenKzUrg_Zei8_kojo70 + taxInfo.mKzSirHenKzUrg_Komi8_kojo70;
                        allKazeiKin = ZeiCalc(allKazeiKin, 63, 1080);
                        allKazeiKin = ZeiCalc(allKazeiKin, 70, 100);

                        // kojo70 difference for the 8 fields.
                        hyoNuki10_2 = allKingaku - allKazeiKin;

                        allKingaku = taxInfo.mKzSirKzUrg_Nuki8_kojo30
                                   + taxInfo.mKzSirKzUrg_Zei8_kojo30 + taxInfo.mKzSirKzUrg_Komi8_kojo30;
                        allKingaku = ZeiCalc(allKingaku, 63, 1080);
                        allKingaku = ZeiCalc(allKingaku, 30, 100);

                        allKazeiKin = taxInfo.mKzSirHenKzUrg_Nuki8_kojo30
                                    + taxInfo.mKzSirHenKzUrg_Zei8_kojo30 + taxInfo.mKzSirHenKzUrg_Komi8_kojo30;
                        allKazeiKin = ZeiCalc(allKazeiKin, 63, 1080);
                        allKazeiKin = ZeiCalc(allKazeiKin, 30, 100);

                        // kojo30 difference for the 8 fields.
                        hyoNuki10_1 = allKingaku - allKazeiKin;
                        break;

                    // This case uses the fields suffixed 5 and the rate pair 4/105, with the same
                    // four groups and slots.
                    case 1:
                        allKingaku = taxInfo.mKzSirKzUrg_Nuki5_kojo80
                            + taxInfo.mKzSirKzUrg_Zei5_kojo80 + taxInfo.mKzSirKzUrg_Komi5_kojo80;

                        // Nested conversion of the pooled kojo80 base amount: 4/105, then 80/100.
                        allKazeiKin = ZeiCalc(ZeiCalc(allKingaku, 4, 105), 80, 100);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Nuki5_kojo80
                                   + taxInfo.mKzSirHenKzUrg_Zei5_kojo80 + taxInfo.mKzSirHenKzUrg_Komi5_kojo80;
                        allKingaku = ZeiCalc(allKingaku, 4, 105);
                        allKingaku = ZeiCalc(allKingaku, 80, 100);

                        // kojo80 difference for the 5 fields.
                        hyoNuki10_4 = allKazeiKin - allKingaku;

                        allKingaku = taxInfo.mKzSirKzUrg_Nuki5_kojo50
                                   + taxInfo.mKzSirKzUrg_Zei5_kojo50 + taxInfo.mKzSirKzUrg_Komi5_kojo50;
                        allKingaku = ZeiCalc(allKingaku, 4, 105);
                        allKingaku = ZeiCalc(allKingaku, 50, 100);

                        allKazeiKin = taxInfo.mKzSirHenKzUrg_Nuki5_kojo50
                            + taxInfo.mKzSirHenKzUrg_Zei5_kojo50 + taxInfo.mKzSirHenKzUrg_Komi5_kojo50;
                        allKazeiKin = ZeiCalc(allKazeiKin, 4, 105);
                        allKazeiKin = ZeiCalc(allKazeiKin, 50, 100);

                        // kojo50 difference for the 5 fields.
                        hyoNuki10_3 = allKingaku - allKazeiKin;

                        allKingaku = taxInfo.mKzSirKzUrg_Nuki5_kojo70
                                   + taxInfo.mKzSirKzUrg_Zei5_kojo70 + taxInfo.mKzSirKzUrg_Komi5_kojo70;
                        allKingaku = ZeiCalc(allKingaku, 4, 105);
                        allKingaku = ZeiCalc(allKingaku, 70, 100);

                        allKazeiKin = taxInfo.mKzSirHenKzUrg_Nuki5_kojo70
                                    + taxInfo.mKzSirHenKzUrg_Zei5_kojo70 + taxInfo.mKzSirHenKzUrg_Komi5_kojo70;
                        allKazeiKin = ZeiCalc(allKazeiKin, 4, 105);
                        allKazeiKin = ZeiCalc(allKazeiKin, 70, 100);

                        // kojo70 difference for the 5 fields.
                        hyoNuki10_2 = allKingaku - allKazeiKin;

                        allKingaku = taxInfo.mKzSirKzUrg_Nuki5_kojo30
                                   + taxInfo.mKzSirKzUrg_Zei5_kojo30 + taxInfo.mKzSirKzUrg_Komi5_kojo30;
                        allKingaku = ZeiCalc(allKingaku, 4, 105);
                        allKingaku = ZeiCalc(allKingaku, 30, 100);

                        allKazeiKin = taxInfo.mKzSirHenKzUrg_Nuki5_kojo30
                                    + taxInfo.mKzSirHenKzUrg_Zei5_kojo30 + taxInfo.mKzSirHenKzUrg_Komi5_kojo30;
                        allKazeiKin = ZeiCalc(allKazeiKin, 4, 105);
                        allKazeiKin = ZeiCalc(allKazeiKin, 30, 100);

                        // kojo30 difference for the 5 fields.
                        hyoNuki10_1 = allKingaku - allKazeiKin;
                        break;

                    // This case uses the fields suffixed 3 and the rate pair 3/103. Apart from the
                    // pair and the fields, it is identical to the other cases.
                    case 0:
                        //--------------------------------------------
                        // 5.うち税率の異なるもの旧税率３％分に係る課税仕入れ等の文税額に割合
                        //--------------------------------------------
                        allKingaku = taxInfo.mKzSirKzUrg_Nuki3_kojo80
                            + taxInfo.mKzSirKzUrg_Zei3_kojo80 + taxInfo.mKzSirKzUrg_Komi3_kojo80;


                        // Nested conversion of the pooled kojo80 base amount: 3/103, then 80/100.
                        allKazeiKin = ZeiCalc(ZeiCalc(allKingaku, 3, 103), 80, 100);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Nuki3_kojo80
                                   + taxInfo.mKzSirHenKzUrg_Zei3_kojo80 + taxInfo.mKzSirHenKzUrg_Komi3_kojo80;
                        allKingaku = ZeiCalc(allKingaku, 3, 103);
                        allKingaku = ZeiCalc(allKingaku, 80, 100);

                        // kojo80 difference for the 3 fields.
                        hyoNuki10_4 = allKazeiKin - allKingaku;

                        allKingaku = taxInfo.mKzSirKzUrg_Nuki3_kojo50
                                   + taxInfo.mKzSirKzUrg_Zei3_kojo50 + taxInfo.mKzSirKzUrg_Komi3_kojo50;
                        allKingaku = ZeiCalc(allKingaku, 3, 103);
                        allKingaku = ZeiCalc(allKingaku, 50, 100);

                        allKazeiKin = taxInfo.mKzSirHenKzUrg_Nuki3_kojo50
                                    + taxInfo.mKzSirHenKzUrg_Zei3_kojo50 + taxInfo.mKzSirHenKzUrg_Komi3_kojo50;
                        allKazeiKin = ZeiCalc(allKazeiKin, 3, 103);
                        allKazeiKin = ZeiCalc(allKazeiKin, 50, 100);

                        // kojo50 difference for the 3 fields.
                        hyoNuki10_3 = allKingaku - allKazeiKin;

                        allKingaku = taxInfo.mKzSirKzUrg_Nuki3_kojo70
                                   + taxInfo.mKzSirKzUrg_Zei3_kojo70 + taxInfo.mKzSirKzUrg_Komi3_kojo70;
                        allKingaku = ZeiCalc(allKingaku, 3, 103);
                        allKingaku = ZeiCalc(allKingaku, 70, 100);

                        allKazeiKin = taxInfo.mKzSirHenKzUrg_Nuki3_kojo70
                                    + taxInfo.mKzSirHenKzUrg_Zei3_kojo70 + taxInfo.mKzSirHenKzUrg_Komi3_kojo70;
                        allKazeiKin = ZeiCalc(allKazeiKin, 3, 103);
                        allKazeiKin = ZeiCalc(allKazeiKin, 70, 100);

                        // kojo70 difference for the 3 fields.
                        hyoNuki10_2 = allKingaku - allKazeiKin;

                        allKingaku = taxInfo.mKzSirKzUrg_Nuki3_kojo30
                                   + taxInfo.mKzSirKzUrg_Zei3_kojo30 + taxInfo.mKzSirKzUrg_Komi3_kojo30;
                        allKingaku = ZeiCalc(allKingaku, 3, 103);
                        allKingaku = ZeiCalc(allKingaku, 30, 100);

                        allKazeiKin = taxInfo.mKzSirHenKzUrg_Nuki3_kojo30
                                    + taxInfo.mKzSirHenKzUrg_Zei3_kojo30 + taxInfo.mKzSirHenKzUrg_Komi3_kojo30;
                        allKazeiKin = ZeiCalc(allKazeiKin, 3, 103);
                        allKazeiKin = ZeiCalc(allKazeiKin, 30, 100);

                        // kojo30 difference for the 3 fields, the last slot of the
                        // non-IsShiireTumiage path.
                        hyoNuki10_1 = allKingaku - allKazeiKin;

                        break;
                }
            }
            else
            {
                // IsShiireTumiage path. Nuki fields are not read here. For each group, the Zei
                // field is scaled by a rate ratio and rounded with SetRound(…, 2, 0). The Komi
                // field goes through the same two ZeiCalc steps as the other branch. The two parts
                // are added, separately for the base side and the Hen side, and base minus Hen is
                // stored in the same slot as before.
                switch (no)
                {
                    // The 10 fields: Zei is scaled by 78/100, and Komi is converted with 78/1100
                    // and then with the group percentage.
                    case 4:
                        // The multiplication happens before the division, and SetRound then rounds
                        // the quotient. For example, a Zei10_kojo80 of 1000 gives 1000*78/100 =
                        // 780 and 1005 gives 783.9 before SetRound. The Zei part is scaled by the
                        // rate ratio only; the 80/100 percentage step is applied only to the Komi
                        // part below.
                        allKazeiKin = SetRound(taxInfo.mKzSirKzUrg_Zei10_kojo80 * 78 / 100, 2, 0);

                        // The Komi part takes the same two ZeiCalc steps as the pooled amount in
                        // the other branch.
                        allKingaku = taxInfo.mKzSirKzUrg_Komi10_kojo80;
                        allKingaku = ZeiCalc(allKingaku, 78, 1100);
                        allKingaku = ZeiCalc(allKingaku, 80, 100);

                        // allKazeiKin now holds the whole kojo80 base side: the rounded Zei part
                        // plus the converted Komi part.
                        allKazeiKin = allKazeiKin + allKingaku;

                        // hyoZei10_1 collects the kojo80 Hen side the same way: the rounded Zei
                        // part first, then the converted Komi part added at the next step.
                        hyoZei10_1 = SetRound(taxInfo.mKzSirHenKzUrg_Zei10_kojo80 * 78 / 100, 2, 0);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi10_kojo80;
                        allKingaku = ZeiCalc(allKingaku, 78, 1100);
                        allKingaku = ZeiCalc(allKingaku, 80, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo80 difference: base (allKazeiKin) minus Hen (hyoZei10_1).
                        hyoNuki10_4 = allKazeiKin - hyoZei10_1;

                        // hyoZei10_1 and allKazeiKin are overwritten for each group, so no total
                        // carries over from the kojo80 group.
                        allKazeiKin = SetRound(taxInfo.mKzSirKzUrg_Zei10_kojo50 * 78 / 100, 2, 0);

                        allKingaku = taxInfo.mKzSirKzUrg_Komi10_kojo50;
                        allKingaku = ZeiCalc(allKingaku, 78, 1100);
                        allKingaku = ZeiCalc(allKingaku, 50, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = SetRound(taxInfo.mKzSirHenKzUrg_Zei10_kojo50 * 78 / 100, 2, 0);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi10_kojo50;
                        allKingaku = ZeiCalc(allKingaku, 78, 1100);
                        allKingaku = ZeiCalc(allKingaku, 50, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo50 difference for the 10 fields.
                        hyoNuki10_3 = allKazeiKin - hyoZei10_1;

                        allKazeiKin = SetRound(taxInfo.mKzSirKzUrg_Zei10_kojo70 * 78 / 100, 2, 0);

                        allKingaku = taxInfo.mKzSirKzUrg_Komi10_kojo70;
                        allKingaku = ZeiCalc(allKingaku, 78, 1100);
                        allKingaku = ZeiCalc(allKingaku, 70, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = SetRound(taxInfo.mKzSirHenKzUrg_Zei10_kojo70 * 78 / 100, 2, 0);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi10_kojo70;
                        allKingaku = ZeiCalc(allKingaku, 78, 1100);
                        allKingaku = ZeiCalc(allKingaku, 70, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo70 difference for the 10 fields.
                        hyoNuki10_2 = allKazeiKin - hyoZei10_1;

                        allKazeiKin = SetRound(taxInfo.mKzSirKzUrg_Zei10_kojo30 * 78 / 100, 2, 0);

                        allKingaku = taxInfo.mKzSirKzUrg_Komi10_kojo30;
                        allKingaku = ZeiCalc(allKingaku, 78, 1100);
                        allKingaku = ZeiCalc(allKingaku, 30, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = SetRound(taxInfo.mKzSirHenKzUrg_Zei10_kojo30 * 78 / 100, 2, 0);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi10_kojo30;
                        allKingaku = ZeiCalc(allKingaku, 78, 1100);
                        allKingaku = ZeiCalc(allKingaku, 30, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo30 difference for the 10 fields.
                        hyoNuki10_1 = allKazeiKin - hyoZei10_1;

                        break;

                    // The 8_kei fields: Zei is scaled by 624/800, and Komi is converted with
                    // 624/10800 and then with the group percentage.
                    case 3:
                        // Worked example: a Zei8_kei_kojo80 of 1000 gives 1000*624 = 624000,
                        // divided by 800 = 780, before SetRound.
                        allKazeiKin = SetRound(taxInfo.mKzSirKzUrg_Zei8_kei_kojo80 * 624 / 800, 2, 0);

                        allKingaku = taxInfo.mKzSirKzUrg_Komi8_kei_kojo80;
                        allKingaku = ZeiCalc(allKingaku, 624, 10800);
                        allKingaku = ZeiCalc(allKingaku, 80, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = SetRound(taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo80 * 624 / 800, 2, 0);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo80;
                        allKingaku = ZeiCalc(allKingaku, 624, 10800);
                        allKingaku = ZeiCalc(allKingaku, 80, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo80 difference for the 8_kei fields.
                        hyoNuki10_4 = allKazeiKin - hyoZei10_1;

                        allKazeiKin = SetRound(taxInfo.mKzSirKzUrg_Zei8_kei_kojo50 * 624 / 800, 2, 0);

                        allKingaku = taxInfo.mKzSirKzUrg_Komi8_kei_kojo50;
                        allKingaku = ZeiCalc(allKingaku, 624, 10800);
                        allKingaku = ZeiCalc(allKingaku, 50, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = SetRound(taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo50 * 624 / 800, 2, 0);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo50;
                        allKingaku = ZeiCalc(allKingaku, 624, 10800);
                        allKingaku = ZeiCalc(allKingaku, 50, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo50 difference for the 8_kei fields.
                        hyoNuki10_3 = allKazeiKin - hyoZei10_1;

                        allKazeiKin = SetRound(taxInfo.mKzSirKzUrg_Zei8_kei_kojo70 * 624 / 800, 2, 0);

                        allKingaku = taxInfo.mKzSirKzUrg_Komi8_kei_kojo70;
                        allKingaku = ZeiCalc(allKingaku, 624, 10800);
                        allKingaku = ZeiCalc(allKingaku, 70, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = SetRound(taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo70 * 624 / 800, 2, 0);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo70;
                        allKingaku = ZeiCalc(allKingaku, 624, 10800);
                        allKingaku = ZeiCalc(allKingaku, 70, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo70 difference for the 8_kei fields.
                        hyoNuki10_2 = allKazeiKin - hyoZei10_1;

                        allKazeiKin = SetRound(taxInfo.mKzSirKzUrg_Zei8_kei_kojo30 * 624 / 800, 2, 0);

                        allKingaku = taxInfo.mKzSirKzUrg_Komi8_kei_kojo30;
                        allKingaku = ZeiCalc(allKingaku, 624, 10800);
                        allKingaku = ZeiCalc(allKingaku, 30, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = SetRound(taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo30 * 624 / 800, 2, 0);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo30;
                        allKingaku = ZeiCalc(allKingaku, 624, 10800);
                        allKingaku = ZeiCalc(allKingaku, 30, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo30 difference for the 8_kei fields.
                        hyoNuki10_1 = allKazeiKin - hyoZei10_1;

                        break;

                    // The 8 fields: Zei is scaled by 63/80, and Komi is converted with 63/1080 and
                    // then with the group percentage.
                    case 2:
                        // Worked example: a Zei8_kojo80 of 1000 gives 63000/80 = 787.5, which
                        // SetRound then rounds. Because the quotient can have a fraction, the
                        // rounding here affects the result.
                        allKazeiKin = SetRound(taxInfo.mKzSirKzUrg_Zei8_kojo80 * 63 / 80, 2, 0);

                        allKingaku = taxInfo.mKzSirKzUrg_Komi8_kojo80;
                        allKingaku = ZeiCalc(allKingaku, 63, 1080);
                        allKingaku = ZeiCalc(allKingaku, 80, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = SetRound(taxInfo.mKzSirHenKzUrg_Zei8_kojo80 * 63 / 80, 2, 0);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi8_kojo80;
                        allKingaku = ZeiCalc(allKingaku, 63, 1080);
                        allKingaku = ZeiCalc(allKingaku, 80, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo80 difference for the 8 fields.
                        hyoNuki10_4 = allKazeiKin - hyoZei10_1;

                        allKazeiKin = SetRound(taxInfo.mKzSirKzUrg_Zei8_kojo50 * 63 / 80, 2, 0);

                        allKingaku = taxInfo.mKzSirKzUrg_Komi8_kojo50;
                        allKingaku = ZeiCalc(allKingaku, 63, 1080);
                        allKingaku = ZeiCalc(allKingaku, 50, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = SetRound(taxInfo.mKzSirHenKzUrg_Zei8_kojo50 * 63 / 80, 2, 0);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi8_kojo50;
                        allKingaku = ZeiCalc(allKingaku, 63, 1080);
                        allKingaku = ZeiCalc(allKingaku, 50, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo50 difference for the 8 fields.
                        hyoNuki10_3 = allKazeiKin - hyoZei10_1;

                        allKazeiKin = SetRound(taxInfo.mKzSirKzUrg_Zei8_kojo70 * 63 / 80, 2, 0);

                        allKingaku = taxInfo.mKzSirKzUrg_Komi8_kojo70;
                        allKingaku = ZeiCalc(allKingaku, 63, 1080);
                        allKingaku = ZeiCalc(allKingaku, 70, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = SetRound(taxInfo.mKzSirHenKzUrg_Zei8_kojo70 * 63 / 80, 2, 0);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi8_kojo70;
                        allKingaku = ZeiCalc(allKingaku, 63, 1080);
                        allKingaku = ZeiCalc(allKingaku, 70, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo70 difference for the 8 fields.
                        hyoNuki10_2 = allKazeiKin - hyoZei10_1;

                        allKazeiKin = SetRound(taxInfo.mKzSirKzUrg_Zei8_kojo30 * 63 / 80, 2, 0);

                        allKingaku = taxInfo.mKzSirKzUrg_Komi8_kojo30;
                        allKingaku = ZeiCalc(allKingaku, 63, 1080);
                        allKingaku = ZeiCalc(allKingaku, 30, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = SetRound(taxInfo.mKzSirHenKzUrg_Zei8_kojo30 * 63 / 80, 2, 0);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi8_kojo30;
                        allKingaku = ZeiCalc(allKingaku, 63, 1080);
                        allKingaku = ZeiCalc(allKingaku, 30, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo30 difference for the 8 fields.
                        hyoNuki10_1 = allKazeiKin - hyoZei10_1;

                        break;

                    // The 5 fields: Zei is scaled by 80/100, and Komi is converted with 4/105 and
                    // then with the group percentage.
                    case 1:
                        // Worked example: a Zei5_kojo80 of 1000 gives 80000/100 = 800 before
                        // SetRound. The ratio here is the same 80/100 in every group, including
                        // kojo50, kojo70 and kojo30.
                        allKazeiKin = SetRound(taxInfo.mKzSirKzUrg_Zei5_kojo80 * 80 / 100, 2, 0);

                        allKingaku = taxInfo.mKzSirKzUrg_Komi5_kojo80;
                        allKingaku = ZeiCalc(allKingaku, 4, 105);
                        allKingaku = ZeiCalc(allKingaku, 80, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = SetRound(taxInfo.mKzSirHenKzUrg_Zei5_kojo80 * 80 / 100, 2, 0);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi5_kojo80;
                        allKingaku = ZeiCalc(allKingaku, 4, 105);
                        allKingaku = ZeiCalc(allKingaku, 80, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo80 difference for the 5 fields.
                        hyoNuki10_4 = allKazeiKin - hyoZei10_1;

                        allKazeiKin = SetRound(taxInfo.mKzSirKzUrg_Zei5_kojo50 * 80 / 100, 2, 0);

                        allKingaku = taxInfo.mKzSirKzUrg_Komi5_kojo50;
                        allKingaku = ZeiCalc(allKingaku, 4, 105);
                        allKingaku = ZeiCalc(allKingaku, 50, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = SetRound(taxInfo.mKzSirHenKzUrg_Zei5_kojo50 * 80 / 100, 2, 0);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi5_kojo50;
                        allKingaku = ZeiCalc(allKingaku, 4, 105);
                        allKingaku = ZeiCalc(allKingaku, 50, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo50 difference for the 5 fields.
                        hyoNuki10_3 = allKazeiKin - hyoZei10_1;

                        allKazeiKin = SetRound(taxInfo.mKzSirKzUrg_Zei5_kojo70 * 80 / 100, 2, 0);

                        allKingaku = taxInfo.mKzSirKzUrg_Komi5_kojo70;
                        allKingaku = ZeiCalc(allKingaku, 4, 105);
                        allKingaku = ZeiCalc(allKingaku, 70, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = SetRound(taxInfo.mKzSirHenKzUrg_Zei5_kojo70 * 80 / 100, 2, 0);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi5_kojo70;
                        allKingaku = ZeiCalc(allKingaku, 4, 105);
                        allKingaku = ZeiCalc(allKingaku, 70, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo70 difference for the 5 fields.
                        hyoNuki10_2 = allKazeiKin - hyoZei10_1;

                        allKazeiKin = SetRound(taxInfo.mKzSirKzUrg_Zei5_kojo30 * 80 / 100, 2, 0);

                        allKingaku = taxInfo.mKzSirKzUrg_Komi5_kojo30;
                        allKingaku = ZeiCalc(allKingaku, 4, 105);
                        allKingaku = ZeiCalc(allKingaku, 30, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = SetRound(taxInfo.mKzSirHenKzUrg_Zei5_kojo30 * 80 / 100, 2, 0);

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi5_kojo30;
                        allKingaku = ZeiCalc(allKingaku, 4, 105);
                        allKingaku = ZeiCalc(allKingaku, 30, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo30 difference for the 5 fields.
                        hyoNuki10_1 = allKazeiKin - hyoZei10_1;

                        break;

                    // The 3 fields: unlike the other rate cases, the Zei field is used as it
                    // stands, with no scaling and no SetRound. Only the Komi part is converted,
                    // with 3/103 and then with the group percentage.
                    case 0:
                        // The raw Zei3 amount starts the base side. If it carries a fraction, that
                        // fraction reaches the result unrounded.
                        allKazeiKin = taxInfo.mKzSirKzUrg_Zei3_kojo80;

                        allKingaku = taxInfo.mKzSirKzUrg_Komi3_kojo80;
                        allKingaku = ZeiCalc(allKingaku, 3, 103);
                        allKingaku = ZeiCalc(allKingaku, 80, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        // The Hen Zei3 amount is also taken as it stands.
                        hyoZei10_1 = taxInfo.mKzSirHenKzUrg_Zei3_kojo80;

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi3_kojo80;
                        allKingaku = ZeiCalc(allKingaku, 3, 103);
                        allKingaku = ZeiCalc(allKingaku, 80, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo80 difference for the 3 fields.
                        hyoNuki10_4 = allKazeiKin - hyoZei10_1;

                        allKazeiKin = taxInfo.mKzSirKzUrg_Zei3_kojo50;

                        allKingaku = taxInfo.mKzSirKzUrg_Komi3_kojo50;
                        allKingaku = ZeiCalc(allKingaku, 3, 103);
                        allKingaku = ZeiCalc(allKingaku, 50, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = taxInfo.mKzSirHenKzUrg_Zei3_kojo50;

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi3_kojo50;
                        allKingaku = ZeiCalc(allKingaku, 3, 103);
                        allKingaku = ZeiCalc(allKingaku, 50, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo50 difference for the 3 fields.
                        hyoNuki10_3 = allKazeiKin - hyoZei10_1;

                        allKazeiKin = taxInfo.mKzSirKzUrg_Zei3_kojo70;

                        allKingaku = taxInfo.mKzSirKzUrg_Komi3_kojo70;
                        allKingaku = ZeiCalc(allKingaku, 3, 103);
                        allKingaku = ZeiCalc(allKingaku, 70, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = taxInfo.mKzSirHenKzUrg_Zei3_kojo70;

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi3_kojo70;
                        allKingaku = ZeiCalc(allKingaku, 3, 103);
                        allKingaku = ZeiCalc(allKingaku, 70, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo70 difference for the 3 fields.
                        hyoNuki10_2 = allKazeiKin - hyoZei10_1;

                        // The last group, kojo30, follows the same raw-Zei pattern.
                        allKazeiKin = taxInfo.mKzSirKzUrg_Zei3_kojo30;

                        allKingaku = taxInfo.mKzSirKzUrg_Komi3_kojo30;
                        allKingaku = ZeiCalc(allKingaku, 3, 103);
                        allKingaku = ZeiCalc(allKingaku, 30, 100);

                        allKazeiKin = allKazeiKin + allKingaku;

                        hyoZei10_1 = taxInfo.mKzSirHenKzUrg_Zei3_kojo30;

                        allKingaku = taxInfo.mKzSirHenKzUrg_Komi3_kojo30;
                        allKingaku = ZeiCalc(allKingaku, 3, 103);
                        allKingaku = ZeiCalc(allKingaku, 30, 100);

                        hyoZei10_1 = hyoZei10_1 + allKingaku;

                        // kojo30 difference for the 3 fields, the last slot of the IsShiireTumiage
                        // path.
                        hyoNuki10_1 = allKazeiKin - hyoZei10_1;

                        break;
                }
            }

            // Both branches and all five cases end here. The four slots are added without further
            // rounding. For example, differences of 380, -20, 0 and 15 return 375. An unmatched no
            // returns 0.
            return hyoNuki10_1 + hyoNuki10_2 + hyoNuki10_3 + hyoNuki10_4;
        }
    }
}
