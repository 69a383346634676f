/*
 * Computes one decimal total from a tax condition record, using an index to pick one of five field
 * sets and a flag to pick one of two calculation paths. The single method, GetK20ForFuhyo2, reads
 * fields of DataAccess.SZeiCondInfo and combines them with the SetRound and ZeiCalc helpers
 * reachable from the partial class SZeiShinkoku; no state is kept between calls. For each of four
 * field groups, suffixed kojo80, kojo50, kojo70 and kojo30, it computes an amount from the KyoUrg
 * fields, subtracts the matching amount computed from the HenKyoUrg fields, and returns the sum of
 * the four differences.
 */
namespace calcshohizei.SZEI2310
{
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        /// <summary>
        /// Returns k1 + k2 + k3 + k4, where k1 to k4 come from the kojo80, kojo50, kojo70 and
        /// kojo30 groups. The value of no selects the field set and its number pair: 4 uses the 10
        /// fields with 78 and 1100, 3 the 8_kei fields with 624 and 10800, 2 the 8 fields with 63
        /// and 1080, 1 the 5 fields with 4 and 105, and 0 the 3 fields with 3 and 103. Any other
        /// value matches no case, and the result is 0. taxInfo must not be null, because
        /// IsShiireTumiage is read before anything else.
        /// </summary>
        private static decimal GetK20ForFuhyo2(DataAccess.SZeiCondInfo taxInfo, int no)
        {
            // work1 and work2 are scratch values shared by all groups and cases. Every block
            // assigns them before reading them, so a value left over from one group never enters
            // the next.
            decimal work1, work2, k1, k2, k3, k4;
            // Zeroing all four is required: the return reads every one, and a value of no outside
            // 0 to 4 assigns none of them. The compiler also demands definite assignment here, and
            // the zeros make an unknown index yield 0 instead of failing.
            k1 = k2 = k3 = k4 = 0;

            // When IsShiireTumiage is true, the Zei fields are scaled directly by a fixed ratio
            // and only the Komi fields go through ZeiCalc. Otherwise the Nuki, Zei and Komi fields
            // of a group are added first and the sum goes through ZeiCalc once.
            if (taxInfo.IsShiireTumiage)
            {
                // Each case fills k1 to k4 from its own field set and then breaks. There is no
                // default, so unmatched values leave the zeros set above.
                switch (no)
                {
                    // Each group here follows the same five steps: scale the KyoUrg Zei field by
                    // 78/100 and pass it to SetRound(…, 2, 0); pass the KyoUrg Komi field through
                    // ZeiCalc with (78, 1100) and then with the group pair; add the two; compute
                    // the HenKyoUrg side the same way; subtract. Example: Zei10_kojo80 = 1000
                    // gives 1000 * 78 / 100 = 780 before SetRound.
                    case 4:
                        // The Zei term is multiplied by 78/100 only and is not passed through the
                        // group pair (80, 100), unlike the Komi term below. Decimal multiplication
                        // runs before division, so 1001 gives 78078 / 100 = 780.78 going into
                        // SetRound.
                        k1 = SetRound(taxInfo.mKzSirKyoUrg_Zei10_kojo80 * 78 / 100, 2, 0);
                        work1 = taxInfo.mKzSirKyoUrg_Komi10_kojo80;
                        // ZeiCalc is called with the rate pair (78, 1100) first. Its result is
                        // then passed through the group pair on the next line, so the group share
                        // applies to the converted amount and not to the raw Komi field.
                        work1 = ZeiCalc(work1, 78, 1100);
                        // The 80 here matches the kojo80 suffix of the fields. Each group later in
                        // this case uses its own suffix value (50, 70, 30) in this position.
                        work1 = ZeiCalc(work1, 80, 100);
                        k1 += work1;
                        // The HenKyoUrg side repeats the KyoUrg steps on its own fields, so both
                        // sides use the same scaling and rounding before they are compared.
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei10_kojo80;
                        work1 = work1 * 78 / 100;
                        work1 = SetRound(work1, 2, 0);
                        // work2 holds the Komi part separately, because work1 already holds the
                        // rounded Zei part that it is about to be added to.
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi10_kojo80;
                        work2 = ZeiCalc(work2, 78, 1100);
                        work2 = ZeiCalc(work2, 80, 100);
                        work1 += work2;
                        // k1 is the KyoUrg amount minus the HenKyoUrg amount. It is negative when
                        // the HenKyoUrg side is larger, and the negative value is carried into the
                        // total unchanged.
                        k1 = k1 - work1;

                        // Same steps for the kojo50 fields into k2. The Zei part still uses
                        // 78/100, and only the second ZeiCalc uses 50 instead of 80.
                        k2 = SetRound(taxInfo.mKzSirKyoUrg_Zei10_kojo50 * 78 / 100, 2, 0);
                        work1 = taxInfo.mKzSirKyoUrg_Komi10_kojo50;
                        work1 = ZeiCalc(work1, 78, 1100);
                        work1 = ZeiCalc(work1, 50, 100);
                        k2 += work1;
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei10_kojo50;
                        work1 = work1 * 78 / 100;
                        work1 = SetRound(work1, 2, 0);
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi10_kojo50;
                        work2 = ZeiCalc(work2, 78, 1100);
                        work2 = ZeiCalc(work2, 50, 100);
                        work1 += work2;
                        k2 = k2 - work1;

                        // Same steps for the kojo70 fields into k3, with 70 as the group value in
                        // the second ZeiCalc.
                        k3 = SetRound(taxInfo.mKzSirKyoUrg_Zei10_kojo70 * 78 / 100, 2, 0);
                        work1 = taxInfo.mKzSirKyoUrg_Komi10_kojo70;
                        work1 = ZeiCalc(work1, 78, 1100);
                        work1 = ZeiCalc(work1, 70, 100);
                        k3 += work1;
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei10_kojo70;
                        work1 = work1 * 78 / 100;
                        work1 = SetRound(work1, 2, 0);
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi10_kojo70;
                        work2 = ZeiCalc(work2, 78, 1100);
                        work2 = ZeiCalc(work2, 70, 100);
                        work1 += work2;
                        k3 = k3 - work1;

                        // Same steps for the kojo30 fields into k4, with 30 as the group value.
                        // After this block, break leaves k1 to k4 set for the return.
                        k4 = SetRound(taxInfo.mKzSirKyoUrg_Zei10_kojo30 * 78 / 100, 2, 0);
                        work1 = taxInfo.mKzSirKyoUrg_Komi10_kojo30;
                        work1 = ZeiCalc(work1, 78, 1100);
                        work1 = ZeiCalc(work1, 30, 100);
                        k4 += work1;
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei10_kojo30;
                        work1 = work1 * 78 / 100;
                        work1 = SetRound(work1, 2, 0);
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi10_kojo30;
                        work2 = ZeiCalc(work2, 78, 1100);
                        work2 = ZeiCalc(work2, 30, 100);
                        work1 += work2;
                        k4 = k4 - work1;
                        break;
                    // The 8_kei field set uses 624/800 for the Zei part and ZeiCalc with (624,
                    // 10800) for the Komi part. Example: Zei8_kei_kojo80 = 800 gives 800 * 624 /
                    // 800 = 624 before SetRound, and 1000 gives 780 exactly.
                    case 3:
                        k1 = SetRound(taxInfo.mKzSirKyoUrg_Zei8_kei_kojo80 * 624 / 800, 2, 0);
                        work1 = taxInfo.mKzSirKyoUrg_Komi8_kei_kojo80;
                        // The first ZeiCalc uses (624, 10800), a different pair from the 624/800
                        // multiplier used for the Zei part two lines up.
                        work1 = ZeiCalc(work1, 624, 10800);
                        work1 = ZeiCalc(work1, 80, 100);
                        k1 += work1;
                        // HenKyoUrg Zei is scaled by the same 624/800 and rounded before the Komi
                        // part is added. The sum is then subtracted from k1 as in the other cases.
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo80;
                        work1 = work1 * 624 / 800;
                        work1 = SetRound(work1, 2, 0);
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo80;
                        work2 = ZeiCalc(work2, 624, 10800);
                        work2 = ZeiCalc(work2, 80, 100);
                        work1 += work2;
                        k1 = k1 - work1;

                        // kojo50 fields into k2. The Zei multiplier stays 624/800, and only the
                        // second ZeiCalc switches to (50, 100).
                        k2 = SetRound(taxInfo.mKzSirKyoUrg_Zei8_kei_kojo50 * 624 / 800, 2, 0);
                        work1 = taxInfo.mKzSirKyoUrg_Komi8_kei_kojo50;
                        work1 = ZeiCalc(work1, 624, 10800);
                        work1 = ZeiCalc(work1, 50, 100);
                        k2 += work1;
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo50;
                        work1 = work1 * 624 / 800;
                        work1 = SetRound(work1, 2, 0);
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo50;
                        work2 = ZeiCalc(work2, 624, 10800);
                        work2 = ZeiCalc(work2, 50, 100);
                        work1 += work2;
                        k2 = k2 - work1;

                        // kojo70 fields into k3, with (70, 100) as the group pair in the Komi
                        // path.
                        k3 = SetRound(taxInfo.mKzSirKyoUrg_Zei8_kei_kojo70 * 624 / 800, 2, 0);
                        work1 = taxInfo.mKzSirKyoUrg_Komi8_kei_kojo70;
                        work1 = ZeiCalc(work1, 624, 10800);
                        work1 = ZeiCalc(work1, 70, 100);
                        k3 += work1;
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo70;
                        work1 = work1 * 624 / 800;
                        work1 = SetRound(work1, 2, 0);
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo70;
                        work2 = ZeiCalc(work2, 624, 10800);
                        work2 = ZeiCalc(work2, 70, 100);
                        work1 += work2;
                        k3 = k3 - work1;

                        // kojo30 fields into k4, with (30, 100) as the group pair. This completes
                        // case 3.
                        k4 = SetRound(taxInfo.mKzSirKyoUrg_Zei8_kei_kojo30 * 624 / 800, 2, 0);
                        work1 = taxInfo.mKzSirKyoUrg_Komi8_kei_kojo30;
                        work1 = ZeiCalc(work1, 624, 10800);
                        work1 = ZeiCalc(work1, 30, 100);
                        k4 += work1;
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo30;
                        work1 = work1 * 624 / 800;
                        work1 = SetRound(work1, 2, 0);
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo30;
                        work2 = ZeiCalc(work2, 624, 10800);
                        work2 = ZeiCalc(work2, 30, 100);
                        work1 += work2;
                        k4 = k4 - work1;
                        break;
                    // The 8 field set (without _kei) uses 63/80 for the Zei part and ZeiCalc with
                    // (63, 1080) for the Komi part. Example: Zei8_kojo80 = 80 gives 80 * 63 / 80 =
                    // 63, and 100 gives 6300 / 80 = 78.75 going into SetRound.
                    case 2:
                        k1 = SetRound(taxInfo.mKzSirKyoUrg_Zei8_kojo80 * 63 / 80, 2, 0);
                        work1 = taxInfo.mKzSirKyoUrg_Komi8_kojo80;
                        work1 = ZeiCalc(work1, 63, 1080);
                        work1 = ZeiCalc(work1, 80, 100);
                        k1 += work1;
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei8_kojo80;
                        // Multiplying before dividing keeps the decimal intermediate exact for
                        // whole inputs. SetRound on the next line then works on the full fraction,
                        // such as 78.75 from 100.
                        work1 = work1 * 63 / 80;
                        work1 = SetRound(work1, 2, 0);
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi8_kojo80;
                        work2 = ZeiCalc(work2, 63, 1080);
                        work2 = ZeiCalc(work2, 80, 100);
                        work1 += work2;
                        k1 = k1 - work1;

                        // kojo50 fields into k2, with the Zei multiplier unchanged at 63/80 and
                        // (50, 100) as the group pair.
                        k2 = SetRound(taxInfo.mKzSirKyoUrg_Zei8_kojo50 * 63 / 80, 2, 0);
                        work1 = taxInfo.mKzSirKyoUrg_Komi8_kojo50;
                        work1 = ZeiCalc(work1, 63, 1080);
                        work1 = ZeiCalc(work1, 50, 100);
                        k2 += work1;
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei8_kojo50;
                        work1 = work1 * 63 / 80;
                        work1 = SetRound(work1, 2, 0);
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi8_kojo50;
                        work2 = ZeiCalc(work2, 63, 1080);
                        work2 = ZeiCalc(work2, 50, 100);
                        work1 += work2;
                        k2 = k2 - work1;

                        // kojo70 fields into k3, with (70, 100) as the group pair.
                        k3 = SetRound(taxInfo.mKzSirKyoUrg_Zei8_kojo70 * 63 / 80, 2, 0);
                        work1 = taxInfo.mKzSirKyoUrg_Komi8_kojo70;
                        work1 = ZeiCalc(work1, 63, 1080);
                        work1 = ZeiCalc(work1, 70, 100);
                        k3 += work1;
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei8_kojo70;
                        work1 = work1 * 63 / 80;
                        work1 = SetRound(work1, 2, 0);
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi8_kojo70;
                        work2 = ZeiCalc(work2, 63, 1080);
                        work2 = ZeiCalc(work2, 70, 100);
                        work1 += work2;
                        k3 = k3 - work1;

                        // kojo30 fields into k4, with (30, 100) as the group pair. This completes
                        // case 2.
                        k4 = SetRound(taxInfo.mKzSirKyoUrg_Zei8_kojo30 * 63 / 80, 2, 0);
                        work1 = taxInfo.mKzSirKyoUrg_Komi8_kojo30;
                        work1 = ZeiCalc(work1, 63, 1080);
                        work1 = ZeiCalc(work1, 30, 100);
                        k4 += work1;
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei8_kojo30;
                        work1 = work1 * 63 / 80;
                        work1 = SetRound(work1, 2, 0);
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi8_kojo30;
                        work2 = ZeiCalc(work2, 63, 1080);
                        work2 = ZeiCalc(work2, 30, 100);
                        work1 += work2;
                        k4 = k4 - work1;
                        break;
                    // The 5 field set scales the Zei part by 80/100 and sends the Komi part
                    // through ZeiCalc with (4, 105). The 80 in this multiplier is the same in all
                    // four groups of this case and does not follow the kojo suffix. Example:
                    // Zei5_kojo80 = 100 gives 100 * 80 / 100 = 80 before SetRound.
                    case 1:
                        k1 = SetRound(taxInfo.mKzSirKyoUrg_Zei5_kojo80 * 80 / 100, 2, 0);
                        work1 = taxInfo.mKzSirKyoUrg_Komi5_kojo80;
                        // The pair (4, 105) is used here, while the Zei part above uses 80/100.
                        // The two paths in this case do not share a ratio.
                        work1 = ZeiCalc(work1, 4, 105);
                        work1 = ZeiCalc(work1, 80, 100);
                        k1 += work1;
                        // HenKyoUrg Zei uses the same 80/100 scaling and SetRound, so both sides
                        // of the subtraction are treated alike.
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei5_kojo80;
                        work1 = work1 * 80 / 100;
                        work1 = SetRound(work1, 2, 0);
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi5_kojo80;
                        work2 = ZeiCalc(work2, 4, 105);
                        work2 = ZeiCalc(work2, 80, 100);
                        work1 += work2;
                        k1 = k1 - work1;

                        // kojo50 fields into k2. The Zei multiplier is still 80/100, not 50/100.
                        // Only the second ZeiCalc uses (50, 100).
                        k2 = SetRound(taxInfo.mKzSirKyoUrg_Zei5_kojo50 * 80 / 100, 2, 0);
                        work1 = taxInfo.mKzSirKyoUrg_Komi5_kojo50;
                        work1 = ZeiCalc(work1, 4, 105);
                        work1 = ZeiCalc(work1, 50, 100);
                        k2 += work1;
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei5_kojo50;
                        work1 = work1 * 80 / 100;
                        work1 = SetRound(work1, 2, 0);
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi5_kojo50;
                        work2 = ZeiCalc(work2, 4, 105);
                        work2 = ZeiCalc(work2, 50, 100);
                        work1 += work2;
                        k2 = k2 - work1;

                        // kojo70 fields into k3. The Zei part again uses 80/100, and the Komi
                        // group pair is (70, 100).
                        k3 = SetRound(taxInfo.mKzSirKyoUrg_Zei5_kojo70 * 80 / 100, 2, 0);
                        work1 = taxInfo.mKzSirKyoUrg_Komi5_kojo70;
                        work1 = ZeiCalc(work1, 4, 105);
                        work1 = ZeiCalc(work1, 70, 100);
                        k3 += work1;
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei5_kojo70;
                        work1 = work1 * 80 / 100;
                        work1 = SetRound(work1, 2, 0);
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi5_kojo70;
                        work2 = ZeiCalc(work2, 4, 105);
                        work2 = ZeiCalc(work2, 70, 100);
                        work1 += work2;
                        k3 = k3 - work1;

                        // kojo30 fields into k4. The Zei part uses 80/100, and the Komi group pair
                        // is (30, 100). This completes case 1.
                        k4 = SetRound(taxInfo.mKzSirKyoUrg_Zei5_kojo30 * 80 / 100, 2, 0);
                        work1 = taxInfo.mKzSirKyoUrg_Komi5_kojo30;
                        work1 = ZeiCalc(work1, 4, 105);
                        work1 = ZeiCalc(work1, 30, 100);
                        k4 += work1;
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei5_kojo30;
                        work1 = work1 * 80 / 100;
                        work1 = SetRound(work1, 2, 0);
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi5_kojo30;
                        work2 = ZeiCalc(work2, 4, 105);
                        work2 = ZeiCalc(work2, 30, 100);
                        work1 += work2;
                        k4 = k4 - work1;
                        break;
                    // The 3 field set takes the Zei fields as stored, with no multiplier and no
                    // SetRound. Only the Komi fields are converted, through ZeiCalc with (3, 103)
                    // and then the group pair. Example: Zei3_kojo80 = 500 contributes exactly 500
                    // to k1.
                    case 0:
                        k1 = taxInfo.mKzSirKyoUrg_Zei3_kojo80;
                        work1 = taxInfo.mKzSirKyoUrg_Komi3_kojo80;
                        work1 = ZeiCalc(work1, 3, 103);
                        work1 = ZeiCalc(work1, 80, 100);
                        k1 += work1;
                        // The HenKyoUrg Zei value is also used as stored and is added to the
                        // converted HenKyoUrg Komi value before subtraction.
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei3_kojo80;
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi3_kojo80;
                        work2 = ZeiCalc(work2, 3, 103);
                        work2 = ZeiCalc(work2, 80, 100);
                        work1 += work2;
                        k1 = k1 - work1;

                        // kojo50 fields into k2. The Zei value is used unchanged, and the Komi
                        // path uses (3, 103) and then (50, 100).
                        k2 = taxInfo.mKzSirKyoUrg_Zei3_kojo50;
                        work1 = taxInfo.mKzSirKyoUrg_Komi3_kojo50;
                        work1 = ZeiCalc(work1, 3, 103);
                        work1 = ZeiCalc(work1, 50, 100);
                        k2 += work1;
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei3_kojo50;
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi3_kojo50;
                        work2 = ZeiCalc(work2, 3, 103);
                        work2 = ZeiCalc(work2, 50, 100);
                        work1 += work2;
                        k2 = k2 - work1;

                        // kojo70 fields into k3. The Zei value is used unchanged, and the Komi
                        // group pair is (70, 100).
                        k3 = taxInfo.mKzSirKyoUrg_Zei3_kojo70;
                        work1 = taxInfo.mKzSirKyoUrg_Komi3_kojo70;
                        work1 = ZeiCalc(work1, 3, 103);
                        work1 = ZeiCalc(work1, 70, 100);
                        k3 += work1;
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei3_kojo70;
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi3_kojo70;
                        work2 = ZeiCalc(work2, 3, 103);
                        work2 = ZeiCalc(work2, 70, 100);
                        work1 += work2;
                        k3 = k3 - work1;

                        // kojo30 fields into k4. The Zei value is used unchanged, and the Komi
                        // group pair is (30, 100). This completes the IsShiireTumiage branch.
                        k4 = taxInfo.mKzSirKyoUrg_Zei3_kojo30;
                        work1 = taxInfo.mKzSirKyoUrg_Komi3_kojo30;
                        work1 = ZeiCalc(work1, 3, 103);
                        work1 = ZeiCalc(work1, 30, 100);
                        k4 += work1;
                        work1 = taxInfo.mKzSirHenKyoUrg_Zei3_kojo30;
                        work2 = taxInfo.mKzSirHenKyoUrg_Komi3_kojo30;
                        work2 = ZeiCalc(work2, 3, 103);
                        work2 = ZeiCalc(work2, 30, 100);
                        work1 += work2;
                        k4 = k4 - work1;
                        break;
                }
            }
            else
            {
                // In this branch every group adds Nuki, Zei and Komi first and applies ZeiCalc to
                // the sum, so the Zei fields are converted along with the rest instead of being
                // scaled separately. The field sets and rate pairs match the other branch case by
                // case.
                switch (no)
                {
                    case 4:
                        // Example: Nuki10_kojo80 = 1000, Zei10_kojo80 = 100 and Komi10_kojo80 =
                        // 1100 give 2200 as the first argument of ZeiCalc(…, 78, 1100). ZeiCalc
                        // runs once on the total rather than once per field, so the result can
                        // differ from per-field calls only if ZeiCalc is not linear.
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki10_kojo80 +
                                        taxInfo.mKzSirKyoUrg_Zei10_kojo80 +
                                        taxInfo.mKzSirKyoUrg_Komi10_kojo80, 78, 1100);
                        // The group pair (80, 100) is applied to the converted sum, in the same
                        // order as the Komi path of the other branch: rate pair first, group pair
                        // second.
                        k1 = ZeiCalc(work1, 80, 100);
                        // The HenKyoUrg side adds its three fields and runs through the same two
                        // ZeiCalc calls, so both sides get the same treatment before the
                        // subtraction.
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki10_kojo80 +
                                taxInfo.mKzSirHenKyoUrg_Zei10_kojo80 +
                                taxInfo.mKzSirHenKyoUrg_Komi10_kojo80;
                        work2 = ZeiCalc(work2, 78, 1100);
                        work2 = ZeiCalc(work2, 80, 100);
                        // k1 may be negative when the HenKyoUrg total is larger. It is kept
                        // signed.
                        k1 = k1 - work2;

                        // kojo50 fields into k2, with the same sum-then-convert steps and (50,
                        // 100) as the group pair.
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki10_kojo50 +
                                        taxInfo.mKzSirKyoUrg_Zei10_kojo50 +
                                        taxInfo.mKzSirKyoUrg_Komi10_kojo50, 78, 1100);
                        k2 = ZeiCalc(work1, 50, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki10_kojo50 +
                                taxInfo.mKzSirHenKyoUrg_Zei10_kojo50 +
                                taxInfo.mKzSirHenKyoUrg_Komi10_kojo50;
                        work2 = ZeiCalc(work2, 78, 1100);
                        work2 = ZeiCalc(work2, 50, 100);
                        k2 = k2 - work2;

                        // kojo70 fields into k3, with (70, 100) as the group pair.
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki10_kojo70 +
                                        taxInfo.mKzSirKyoUrg_Zei10_kojo70 +
                                        taxInfo.mKzSirKyoUrg_Komi10_kojo70, 78, 1100);
                        k3 = ZeiCalc(work1, 70, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki10_kojo70 +
                                taxInfo.mKzSirHenKyoUrg_Zei10_kojo70 +
                                taxInfo.mKzSirHenKyoUrg_Komi10_kojo70;
                        work2 = ZeiCalc(work2, 78, 1100);
                        work2 = ZeiCalc(work2, 70, 100);
                        k3 = k3 - work2;

                        // kojo30 fields into k4, with (30, 100) as the group pair. This completes
                        // case 4.
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki10_kojo30 +
                                        taxInfo.mKzSirKyoUrg_Zei10_kojo30 +
                                        taxInfo.mKzSirKyoUrg_Komi10_kojo30, 78, 1100);
                        k4 = ZeiCalc(work1, 30, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki10_kojo30 +
                                taxInfo.mKzSirHenKyoUrg_Zei10_kojo30 +
                                taxInfo.mKzSirHenKyoUrg_Komi10_kojo30;
                        work2 = ZeiCalc(work2, 78, 1100);
                        work2 = ZeiCalc(work2, 30, 100);
                        k4 = k4 - work2;
                        break;
                    // The 8_kei field sets are summed and passed to ZeiCalc with (624, 10800),
                    // then the group pair. Here, unlike the other branch, there is no separate
                    // 624/800 multiplier for the Zei fields.
                    case 3:
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki8_kei_kojo80 +
                                        taxInfo.mKzSirKyoUrg_Zei8_kei_kojo80 +
                                        taxInfo.mKzSirKyoUrg_Komi8_kei_kojo80, 624, 10800);
                        k1 = ZeiCalc(work1, 80, 100);
                        // The HenKyoUrg 8_kei fields are summed and converted the same way, then
                        // subtracted from k1.
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo80 +
                                taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo80 +
                                taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo80;
                        work2 = ZeiCalc(work2, 624, 10800);
                        work2 = ZeiCalc(work2, 80, 100);
                        k1 = k1 - work2;

                        // kojo50 fields into k2, with (50, 100) as the group pair.
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki8_kei_kojo50 +
                                        taxInfo.mKzSirKyoUrg_Zei8_kei_kojo50 +
                                        taxInfo.mKzSirKyoUrg_Komi8_kei_kojo50, 624, 10800);
                        k2 = ZeiCalc(work1, 50, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo50 +
                                taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo50 +
                                taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo50;
                        work2 = ZeiCalc(work2, 624, 10800);
                        work2 = ZeiCalc(work2, 50, 100);
                        k2 = k2 - work2;

                        // kojo70 fields into k3, with (70, 100) as the group pair.
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki8_kei_kojo70 +
                                        taxInfo.mKzSirKyoUrg_Zei8_kei_kojo70 +
                                        taxInfo.mKzSirKyoUrg_Komi8_kei_kojo70, 624, 10800);
                        k3 = ZeiCalc(work1, 70, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo70 +
                                taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo70 +
                                taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo70;
                        work2 = ZeiCalc(work2, 624, 10800);
                        work2 = ZeiCalc(work2, 70, 100);
                        k3 = k3 - work2;

                        // kojo30 fields into k4, with (30, 100) as the group pair. This completes
                        // case 3.
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki8_kei_kojo30 +
                                        taxInfo.mKzSirKyoUrg_Zei8_kei_kojo30 +
                                        taxInfo.mKzSirKyoUrg_Komi8_kei_kojo30, 624, 10800);
                        k4 = ZeiCalc(work1, 30, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo30 +
                                taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo30 +
                                taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo30;
                        work2 = ZeiCalc(work2, 624, 10800);
                        work2 = ZeiCalc(work2, 30, 100);
                        k4 = k4 - work2;
                        break;
                    // The 8 field sets are summed and passed to ZeiCalc with (63, 1080), then the
                    // group pair, for both KyoUrg and HenKyoUrg.
                    case 2:
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki8_kojo80 +
                                        taxInfo.mKzSirKyoUrg_Zei8_kojo80 +
                                        taxInfo.mKzSirKyoUrg_Komi8_kojo80, 63, 1080);
                        k1 = ZeiCalc(work1, 80, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki8_kojo80 +
                                taxInfo.mKzSirHenKyoUrg_Zei8_kojo80 +
                                taxInfo.mKzSirHenKyoUrg_Komi8_kojo80;
                        work2 = ZeiCalc(work2, 63, 1080);
                        work2 = ZeiCalc(work2, 80, 100);
                        k1 = k1 - work2;

                        // kojo50 fields into k2, with (50, 100) as the group pair.
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki8_kojo50 +
                                        taxInfo.mKzSirKyoUrg_Zei8_kojo50 +
                                        taxInfo.mKzSirKyoUrg_Komi8_kojo50, 63, 1080);
                        k2 = ZeiCalc(work1, 50, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki8_kojo50 +
                                taxInfo.mKzSirHenKyoUrg_Zei8_kojo50 +
                                taxInfo.mKzSirHenKyoUrg_Komi8_kojo50;
                        work2 = ZeiCalc(work2, 63, 1080);
                        work2 = ZeiCalc(work2, 50, 100);
                        k2 = k2 - work2;

                        // kojo70 fields into k3, with (70, 100) as the group pair.
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki8_kojo70 +
                                        taxInfo.mKzSirKyoUrg_Zei8_kojo70 +
                                        taxInfo.mKzSirKyoUrg_Komi8_kojo70, 63, 1080);
                        k3 = ZeiCalc(work1, 70, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki8_kojo70 +
                                taxInfo.mKzSirHenKyoUrg_Zei8_kojo70 +
                                taxInfo.mKzSirHenKyoUrg_Komi8_kojo70;
                        work2 = ZeiCalc(work2, 63, 1080);
                        work2 = ZeiCalc(work2, 70, 100);
                        k3 = k3 - work2;

                        // kojo30 fields into k4, with (30, 100) as the group pair. This completes
                        // case 2.
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki8_kojo30 +
                                        taxInfo.mKzSirKyoUrg_Zei8_kojo30 +
                                        taxInfo.mKzSirKyoUrg_Komi8_kojo30, 63, 1080);
                        k4 = ZeiCalc(work1, 30, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki8_kojo30 +
                                taxInfo.mKzSirHenKyoUrg_Zei8_kojo30 +
                                taxInfo.mKzSirHenKyoUrg_Komi8_kojo30;
                        work2 = ZeiCalc(work2, 63, 1080);
                        work2 = ZeiCalc(work2, 30, 100);
                        k4 = k4 - work2;
                        break;
                    // The 5 field sets are summed and passed to ZeiCalc with (4, 105). Unlike the
                    // other branch, no 80/100 multiplier is used here. The only 80 is the group
                    // value of the kojo80 fields.
                    case 1:
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki5_kojo80 +
                                        taxInfo.mKzSirKyoUrg_Zei5_kojo80 +
                                        taxInfo.mKzSirKyoUrg_Komi5_kojo80, 4, 105);
                        k1 = ZeiCalc(work1, 80, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki5_kojo80 +
                                taxInfo.mKzSirHenKyoUrg_Zei5_kojo80 +
                                taxInfo.mKzSirHenKyoUrg_Komi5_kojo80;
                        work2 = ZeiCalc(work2, 4, 105);
                        work2 = ZeiCalc(work2, 80, 100);
                        k1 = k1 - work2;

                        // kojo50 fields into k2, with (50, 100) as the group pair after the (4,
                        // 105) conversion.
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki5_kojo50 +
                                        taxInfo.mKzSirKyoUrg_Zei5_kojo50 +
                                        taxInfo.mKzSirKyoUrg_Komi5_kojo50, 4, 105);
                        k2 = ZeiCalc(work1, 50, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki5_kojo50 +
                                taxInfo.mKzSirHenKyoUrg_Zei5_kojo50 +
                                taxInfo.mKzSirHenKyoUrg_Komi5_kojo50;
                        work2 = ZeiCalc(work2, 4, 105);
                        work2 = ZeiCalc(work2, 50, 100);
                        k2 = k2 - work2;

                        // kojo70 fields into k3, with (70, 100) as the group pair.
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki5_kojo70 +
                                        taxInfo.mKzSirKyoUrg_Zei5_kojo70 +
                                        taxInfo.mKzSirKyoUrg_Komi5_kojo70, 4, 105);
                        k3 = ZeiCalc(work1, 70, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki5_kojo70 +
                                taxInfo.mKzSirHenKyoUrg_Zei5_kojo70 +
                                taxInfo.mKzSirHenKyoUrg_Komi5_kojo70;
                        work2 = ZeiCalc(work2, 4, 105);
                        work2 = ZeiCalc(work2, 70, 100);
                        k3 = k3 - work2;

                        // kojo30 fields into k4, with (30, 100) as the group pair. This completes
                        // case 1.
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki5_kojo30 +
                                        taxInfo.mKzSirKyoUrg_Zei5_kojo30 +
                                        taxInfo.mKzSirKyoUrg_Komi5_kojo30, 4, 105);
                        k4 = ZeiCalc(work1, 30, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki5_kojo30 +
                                taxInfo.mKzSirHenKyoUrg_Zei5_kojo30 +
                                taxInfo.mKzSirHenKyoUrg_Komi5_kojo30;
                        work2 = ZeiCalc(work2, 4, 105);
                        work2 = ZeiCalc(work2, 30, 100);
                        k4 = k4 - work2;
                        break;
                    // The 3 field sets are summed and passed to ZeiCalc with (3, 103). Here the
                    // Zei fields are converted with the rest, whereas the other branch used them
                    // unchanged.
                    case 0:
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki3_kojo80 +
                                        taxInfo.mKzSirKyoUrg_Zei3_kojo80 +
                                        taxInfo.mKzSirKyoUrg_Komi3_kojo80, 3, 103);
                        k1 = ZeiCalc(work1, 80, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki3_kojo80 +
                                taxInfo.mKzSirHenKyoUrg_Zei3_kojo80 +
                                taxInfo.mKzSirHenKyoUrg_Komi3_kojo80;
                        work2 = ZeiCalc(work2, 3, 103);
                        work2 = ZeiCalc(work2, 80, 100);
                        k1 = k1 - work2;

                        // kojo50 fields into k2, with (50, 100) as the group pair.
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki3_kojo50 +
                                        taxInfo.mKzSirKyoUrg_Zei3_kojo50 +
                                        taxInfo.mKzSirKyoUrg_Komi3_kojo50, 3, 103);
                        k2 = ZeiCalc(work1, 50, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki3_kojo50 +
                                taxInfo.mKzSirHenKyoUrg_Zei3_kojo50 +
                                taxInfo.mKzSirHenKyoUrg_Komi3_kojo50;
                        work2 = ZeiCalc(work2, 3, 103);
                        work2 = ZeiCalc(work2, 50, 100);
                        k2 = k2 - work2;

                        // kojo70 fields into k3, with (70, 100) as the group pair.
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki3_kojo70 +
                                        taxInfo.mKzSirKyoUrg_Zei3_kojo70 +
                                        taxInfo.mKzSirKyoUrg_Komi3_kojo70, 3, 103);
                        k3 = ZeiCalc(work1, 70, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki3_kojo70 +
                                taxInfo.mKzSirHenKyoUrg_Zei3_kojo70 +
                                taxInfo.mKzSirHenKyoUrg_Komi3_kojo70;
                        work2 = ZeiCalc(work2, 3, 103);
                        work2 = ZeiCalc(work2, 70, 100);
                        k3 = k3 - work2;

                        // kojo30 fields into k4, with (30, 100) as the group pair. This completes
                        // the last case of the second branch.
                        work1 = ZeiCalc(taxInfo.mKzSirKyoUrg_Nuki3_kojo30 +
                                        taxInfo.mKzSirKyoUrg_Zei3_kojo30 +
                                        taxInfo.mKzSirKyoUrg_Komi3_kojo30, 3, 103);
                        k4 = ZeiCalc(work1, 30, 100);
                        work2 = taxInfo.mKzSirHenKyoUrg_Nuki3_kojo30 +
                                taxInfo.mKzSirHenKyoUrg_Zei3_kojo30 +
                                taxInfo.mKzSirHenKyoUrg_Komi3_kojo30;
                        work2 = ZeiCalc(work2, 3, 103);
                        work2 = ZeiCalc(work2, 30, 100);
                        k4 = k4 - work2;
                        break;
                }
            }

            // Adds the four group differences. Any of them can be negative, so the total can be
            // negative too. It is exactly 0 when no matched no case, because the four values keep
            // the zeros set at the start.
            return k2 + k1 + k3 + k4;
        }
    }
}
