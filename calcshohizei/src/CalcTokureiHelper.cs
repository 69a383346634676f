/*
 * Turns the inputs held in SZeiTokureiCalcParameter into computed tokurei amounts, either written
 * into an SZeiCondInfo or returned as result structs. SetTokureiKin writes into an SZeiCondInfo.
 * It clears that object's sums, has CalcTokureiForFuhyo fill an output object for the IsKani route
 * or the other route, and copies the Zeikomi figures from that object through one of two private
 * mappers. The four Calc... methods each build a fresh result struct. They work out percentages
 * from numerator and denominator fields and clamp them to 0–100, or fix them at 50 when a
 * KeisanKonnanFlg is set. They also feed the same raw pairs to WariaiKakeru to derive amounts. The
 * class keeps no state, and each method reads only its arguments.
 */
using calcshohizei.DataAccess;

namespace calcshohizei
{
    internal static class CalcTokureiHelper
    {
        /// <summary>
        /// Returns true on every path, including the early return, so a caller cannot use the
        /// result to detect failure. Only the sales flags choose what happens below. With IsKani
        /// set, only UseUrgTokurei10Days leads to a calculation. Otherwise UseUrgTokurei10Days and
        /// UseUrgTokureiKouri each run one calculation.
        /// </summary>
        internal static bool SetTokureiKin(SZeiCondInfo pTaxInfo, SZeiTokureiCalcParameter tokureiParam)
        {
            // 特例を利用していない場合は何もしない
            if (!pTaxInfo.UseUrgTokurei && !pTaxInfo.UseShirTokureiKouri)
            {
                // Leaves before ClearSumValueForTokureiCalc, so when neither flag is set the
                // existing sums in pTaxInfo are not touched.
                return true;
            }

            // Runs as soon as either flag is set. When UseUrgTokurei10Days and UseUrgTokureiKouri
            // are both false, this clear is the only change made to pTaxInfo.
            pTaxInfo.ClearSumValueForTokureiCalc();

            if (pTaxInfo.IsKani)
            {
                // 簡易課税
                if (pTaxInfo.UseUrgTokurei10Days)
                {
                    // Created here and filled by CalcKani through ref before
                    // SetTokureiKinUriageKani reads its six Jigyo entries.
                    TokureiOutputKani stTokureiOutputKani = new TokureiOutputKani();
                    CalcTokureiForFuhyo.CalcKani(tokureiParam.TokureiUriage10DaysKani, ref stTokureiOutputKani);
                    SetTokureiKinUriageKani(pTaxInfo, stTokureiOutputKani);
                }
            }
            else
            {
                // One output object serves both calculations below. When both flags are set,
                // CalcGenShiirewariai receives it after CalcGen10ei has filled it. The second
                // SetTokureiKinUriageIppan call then writes every field the first call wrote, so
                // the UseUrgTokureiKouri result is what remains in pTaxInfo.
                TokureiOutputGensoku stTokureiOutputGensoku = new TokureiOutputGensoku();

                // 原則課税
                if (pTaxInfo.UseUrgTokurei10Days)
                {
                    // 売上
                    CalcTokureiForFuhyo.CalcGen10ei(tokureiParam.TokureiUriage10DaysIppan, ref stTokureiOutputGensoku);
                    SetTokureiKinUriageIppan(pTaxInfo, stTokureiOutputGensoku);
                }

                if (pTaxInfo.UseUrgTokureiKouri)
                {
                    // 売上
                    CalcTokureiForFuhyo.CalcGenShiirewariai(tokureiParam.TokureiUriageKouri, ref stTokureiOutputGensoku);
                    SetTokureiKinUriageIppan(pTaxInfo, stTokureiOutputGensoku);
                }
            }

            return true;
        }

        /// <summary>
        /// Copies only Zeikomi values. Jigyo[0] through Jigyo[5] go to the fields numbered 1
        /// through 6, for Uriage and UriageHenkan at both Keigen8 and Hyoujun10. Jigyo must
        /// therefore hold at least six entries, or the indexing throws.
        /// </summary>
        private static void SetTokureiKinUriageKani(SZeiCondInfo pTaxInfo, TokureiOutputKani stTokureiOutputKani)
        {
            pTaxInfo.mKzUrg1_Komi8K = stTokureiOutputKani.Jigyo[0].Uriage.Keigen8.Zeikomi;
            pTaxInfo.mKzUrg2_Komi8K = stTokureiOutputKani.Jigyo[1].Uriage.Keigen8.Zeikomi;
            pTaxInfo.mKzUrg3_Komi8K = stTokureiOutputKani.Jigyo[2].Uriage.Keigen8.Zeikomi;
            pTaxInfo.mKzUrg4_Komi8K = stTokureiOutputKani.Jigyo[3].Uriage.Keigen8.Zeikomi;
            pTaxInfo.mKzUrg5_Komi8K = stTokureiOutputKani.Jigyo[4].Uriage.Keigen8.Zeikomi;
            pTaxInfo.mKzUrg6_Komi8K = stTokureiOutputKani.Jigyo[5].Uriage.Keigen8.Zeikomi;
            pTaxInfo.mKzUrg1_Komi10 = stTokureiOutputKani.Jigyo[0].Uriage.Hyoujun10.Zeikomi;
            pTaxInfo.mKzUrg2_Komi10 = stTokureiOutputKani.Jigyo[1].Uriage.Hyoujun10.Zeikomi;
            pTaxInfo.mKzUrg3_Komi10 = stTokureiOutputKani.Jigyo[2].Uriage.Hyoujun10.Zeikomi;
            pTaxInfo.mKzUrg4_Komi10 = stTokureiOutputKani.Jigyo[3].Uriage.Hyoujun10.Zeikomi;
            pTaxInfo.mKzUrg5_Komi10 = stTokureiOutputKani.Jigyo[4].Uriage.Hyoujun10.Zeikomi;
            pTaxInfo.mKzUrg6_Komi10 = stTokureiOutputKani.Jigyo[5].Uriage.Hyoujun10.Zeikomi;

            pTaxInfo.mKzUrgHen1_Komi8K = stTokureiOutputKani.Jigyo[0].UriageHenkan.Keigen8.Zeikomi;
            pTaxInfo.mKzUrgHen2_Komi8K = stTokureiOutputKani.Jigyo[1].UriageHenkan.Keigen8.Zeikomi;
            pTaxInfo.mKzUrgHen3_Komi8K = stTokureiOutputKani.Jigyo[2].UriageHenkan.Keigen8.Zeikomi;
            pTaxInfo.mKzUrgHen4_Komi8K = stTokureiOutputKani.Jigyo[3].UriageHenkan.Keigen8.Zeikomi;
            pTaxInfo.mKzUrgHen5_Komi8K = stTokureiOutputKani.Jigyo[4].UriageHenkan.Keigen8.Zeikomi;
            pTaxInfo.mKzUrgHen6_Komi8K = stTokureiOutputKani.Jigyo[5].UriageHenkan.Keigen8.Zeikomi;
            pTaxInfo.mKzUrgHen1_Komi10 = stTokureiOutputKani.Jigyo[0].UriageHenkan.Hyoujun10.Zeikomi;
            pTaxInfo.mKzUrgHen2_Komi10 = stTokureiOutputKani.Jigyo[1].UriageHenkan.Hyoujun10.Zeikomi;
            pTaxInfo.mKzUrgHen3_Komi10 = stTokureiOutputKani.Jigyo[2].UriageHenkan.Hyoujun10.Zeikomi;
            pTaxInfo.mKzUrgHen4_Komi10 = stTokureiOutputKani.Jigyo[3].UriageHenkan.Hyoujun10.Zeikomi;
            pTaxInfo.mKzUrgHen5_Komi10 = stTokureiOutputKani.Jigyo[4].UriageHenkan.Hyoujun10.Zeikomi;
            pTaxInfo.mKzUrgHen6_Komi10 = stTokureiOutputKani.Jigyo[5].UriageHenkan.Hyoujun10.Zeikomi;

            // These four mKasi fields are also written by SetTokureiKinUriageIppan, so whichever
            // mapper runs last decides their values.
            pTaxInfo.mKasi_Son_Komi8K = stTokureiOutputKani.Kashidaore.Keigen8.Zeikomi;
            pTaxInfo.mKasi_Son_Komi10 = stTokureiOutputKani.Kashidaore.Hyoujun10.Zeikomi;
            pTaxInfo.mKasi_Kai_Komi8K = stTokureiOutputKani.KashidaoreKaisyu.Keigen8.Zeikomi;
            pTaxInfo.mKasi_Kai_Komi10 = stTokureiOutputKani.KashidaoreKaisyu.Hyoujun10.Zeikomi;
        }

        /// <summary>
        /// Writes single totals rather than per-Jigyo values: the Zeikomi of Uriage, UriageHenkan,
        /// Kashidaore and KashidaoreKaisyu at Keigen8 and Hyoujun10.
        /// </summary>
        private static void SetTokureiKinUriageIppan(SZeiCondInfo pTaxInfo, TokureiOutputGensoku stTokureiOutputGensoku)
        {
            pTaxInfo.mKazeiUrg_Komi8K = stTokureiOutputGensoku.Uriage.Keigen8.Zeikomi;
            pTaxInfo.mKazeiUrg_Komi10 = stTokureiOutputGensoku.Uriage.Hyoujun10.Zeikomi;

            pTaxInfo.mKazeiUrgHen_Komi8K = stTokureiOutputGensoku.UriageHenkan.Keigen8.Zeikomi;
            pTaxInfo.mKazeiUrgHen_Komi10 = stTokureiOutputGensoku.UriageHenkan.Hyoujun10.Zeikomi;

            pTaxInfo.mKasi_Son_Komi8K = stTokureiOutputGensoku.Kashidaore.Keigen8.Zeikomi;
            pTaxInfo.mKasi_Son_Komi10 = stTokureiOutputGensoku.Kashidaore.Hyoujun10.Zeikomi;
            pTaxInfo.mKasi_Kai_Komi8K = stTokureiOutputGensoku.KashidaoreKaisyu.Keigen8.Zeikomi;
            pTaxInfo.mKasi_Kai_Komi10 = stTokureiOutputGensoku.KashidaoreKaisyu.Hyoujun10.Zeikomi;
        }

        /// <summary>
        /// Fills an ST10Ei in three stages. First come the percentages mKei5_1 to mKei5_3. Next
        /// come the WariaiKakeru amounts: mKei6_x with 100/108 and mode false, and mKei7_x with
        /// 100/110 and mode true. Last come the converted totals mKei8 and mKei9 and the sums
        /// mKei10 and mKei11. Pair n (1 to 3) always uses EDIT(27+n) as numerator, EDIT(24+n) as
        /// denominator, EDIT(3+n) as amount and KeisanKonnanFlg n.
        /// </summary>
        internal static ST10Ei CalcTokureiUriage10DaysKani(SZeiTokureiCalcParameter tokureiParam)
        {
            // Kei1 and Kei2 are reused. They first hold the first two percentages and later hold
            // mKei8 and mKei9, which are the values 計10 and 計11 add.
            decimal Gokei;
            decimal Kei1;
            decimal Kei2;
            decimal Kei3;
            decimal Kei4;
            decimal Kei5;
            decimal Kei6;
            decimal Kei7;
            decimal Kei8;
            decimal Kei9;

            SZeiTokureiUriage10DaysKani stEi = tokureiParam.TokureiUriage10DaysKani;
            ST10Ei ret = new ST10Ei();

            // 【計5①】
            if (stEi.m_10EI_KANI_KeisanKonnanFlg1 != true)
            {
                // Ａ（２８）Ｅ－３４欄に直接入力している（「０」は除く）場合には、（２６）Ａ欄×１００÷（２６）Ｅ－３４欄で計算して小数点以下第３位を四捨五入して小数点以下第２位まで求めます。
                Gokei = stEi.m_10EI_KANI_EDIT25;

                // A zero denominator skips the division. Example: EDIT28 = 3000 and EDIT25 = 8000
                // give 3000 × 100 ÷ 8000 = 37.5, kept to two places by SetRound.
                if (Gokei != 0)
                {
                    Kei1 = stEi.m_10EI_KANI_EDIT28; // (28) Ａ－３４
                    Kei1 *= 100;
                    Kei1 /= Gokei;
                    Kei1 = SZeiShinkokuBase.SetRound(Kei1, 2, 0);

                    // 小数点以下第２位まで算出した結果が「０」未満の場合は「０」とし、「１００」を超えている場合は「１００」とみなします。
                    if (Kei1 == 0)
                    {
                        Kei1 = 0;
                    }

                    // The clamp acts on the rounded value. Example: -500 over 1000 gives -50,
                    // clamped to 0, and 1500 over 1000 gives 150, clamped to 100.
                    if (Kei1 < 0)
                    {
                        Kei1 = 0;
                    }
                    else if (Kei1 > 100)
                    {
                        Kei1 = 100;
                    }                        
                }
                else
                {
                    // （課税資産の譲渡等の対価の額の合計額）が「０」の場合にはその割合は「０」として計算します。
                    Kei1 = 0;
                }

                // （課税資産の譲渡等の対価の額以外の対価の額があり、Ａ欄～Ｃ欄の金額がない場合は、（２８）Ｅ－３４欄に金額を記載しているので、「１００％」が適用されます。）
                if (stEi.m_10EI_KANI_EDIT28 > 0 && Gokei <= 0)
                {
                    // Overrides the clamp result. A numerator of 500 over a denominator of -200
                    // first clamps -250 to 0, and this check turns it into 100. With a denominator
                    // of 0 the ratio was 0, and it also becomes 100.
                    Kei1 = 100;
                }

                // （課税資産の譲渡等の対価の額がマイナスの金額があるが、Ａ欄～Ｃ欄の合計額、（課税資産の譲渡等の対価の額の合計額）がプラスの金額となる場合は、（２８）Ｅ－３４欄に金額を記載しているので、「０％」が適用されます。）
                if (stEi.m_10EI_KANI_EDIT28 < 0 && Gokei < 0)
                {
                    // Two negatives would divide to a positive ratio: -500 over -1000 gives 50,
                    // which this check forces back to 0.
                    Kei1 = 0;
                }
            }
            else
            {
                // （Ａ欄～Ｃ欄に金額が記載され、かつ（Ａ欄～Ｃ欄の合計額の１００／１０８＋Ｅ－３４欄）が０よりも大きくなる場合は、Ａ欄～３欄の金額の合計額が０よりも大きく、かつ（Ａ～Ｃ欄の合計額の１００／１０８＋Ｅ３４欄）が０よりも小さくなる場合は、「５０％」として適用されます。）
                Kei1 = 50;
            }

            // mKei5_1 is only this percentage. WariaiKakeru below is fed the raw EDIT28 and EDIT25
            // with the same flag, not this rounded value, and applies its own normalisation.
            ret.mKei5_1 = Kei1;

            // 【計５②】
            if (stEi.m_10EI_KANI_KeisanKonnanFlg2 != true)
            {
                // Ａ（２９）Ｅ－３６欄に直接入力している（「０」は除く）場合には、（２６）Ａ欄×１００÷（２６）Ｅ－３６欄で計算して小数点以下第３位を四捨五入して小数点以下第２位まで求めます。
                Gokei = stEi.m_10EI_KANI_EDIT26;

                // Same rules as the first percentage, using EDIT29 over EDIT26 and
                // KeisanKonnanFlg2.
                if (Gokei != 0)
                {
                    Kei2 = stEi.m_10EI_KANI_EDIT29; // (29) Ａ－３６
                    Kei2 *= 100;
                    Kei2 /= Gokei;
                    Kei2 = SZeiShinkokuBase.SetRound(Kei2, 2, 0);

                    // 小数点以下第２位まで算出した結果が「０」未満の場合は「０」とし、「１００」を超えている場合は「１００」とみなします。
                    if (Kei2 == 0)
                    {
                        Kei2 = 0;
                    }

                    if (Kei2 < 0)
                    {
                        Kei2 = 0;
                    }
                    else if (Kei2 > 100)
                    {
                        Kei2 = 100;
                    }                        
                }
                else
                {
                    // （課税資産の譲渡等の対価の額の合計額）が「０」の場合にはその割合は「０」として計算します。
                    Kei2 = 0;
                }

                // （課税資産の譲渡等の対価の額以外の対価の額があり、Ａ欄～Ｃ欄の金額がない場合は、（２８）Ｅ－３４欄に金額を記載しているので、「１００％」が適用されます。）
                if (stEi.m_10EI_KANI_EDIT29 > 0 && Gokei <= 0)
                {
                    Kei2 = 100;
                }

                // （課税資産の譲渡等の対価の額がマイナスの金額があるが、Ａ欄～Ｃ欄の合計額、（課税資産の譲渡等の対価の額の合計額）がプラスの金額となる場合は、（２８）Ｅ－３４欄に金額を記載しているので、「０％」が適用されます。）
                if (stEi.m_10EI_KANI_EDIT29 < 0 && Gokei < 0)
                {
                    Kei2 = 0;
                }
            }
            else
            {
                // （Ａ欄～Ｃ欄に金額が記載され、かつ（Ａ欄～Ｃ欄の合計額の１００／１０８＋Ｅ－３４欄）が０よりも大きくなる場合は、Ａ欄～３欄の金額の合計額が０よりも大きく、かつ（Ａ～Ｃ欄の合計額の１００／１０８＋Ｅ３４欄）が０よりも小さくなる場合は、「５０％」として適用されます。）
                Kei2 = 50;
            }

            ret.mKei5_2 = Kei2;

            // 【計５③】
            if (stEi.m_10EI_KANI_KeisanKonnanFlg3 != true)
            {
                // Ａ（３０）Ｅ－３８欄に直接入力している（「０」は除く）場合には、（２６）Ａ欄×１００÷（２６）Ｅ－３８欄で計算して小数点以下第３位を四捨五入して小数点以下第２位まで求めます。
                Gokei = stEi.m_10EI_KANI_EDIT27;

                // Same rules again, using EDIT30 over EDIT27 and KeisanKonnanFlg3.
                if (Gokei != 0)
                {
                    Kei3 = stEi.m_10EI_KANI_EDIT30; // (30) Ａ－３８
                    Kei3 *= 100;
                    Kei3 /= Gokei;
                    Kei3 = SZeiShinkokuBase.SetRound(Kei3, 2, 0);

                    // 小数点以下第２位まで算出した結果が「０」未満の場合は「０」とし、「１００」を超えている場合は「１００」とみなします。
                    if (Kei3 == 0)
                    {
                        Kei3 = 0;
                    }

                    if (Kei3 < 0)
                    {
                        Kei3 = 0;
                    }
                    else if (Kei3 > 100)
                    {
                        Kei3 = 100;
                    }
                }
                else
                {
                    // （課税資産の譲渡等の対価の額の合計額）が「０」の場合にはその割合は「０」として計算します。
                    Kei3 = 0;
                }

                // （課税資産の譲渡等の対価の額以外の対価の額があり、Ａ欄～Ｃ欄の金額がない場合は、（２８）Ｅ－３４欄に金額を記載しているので、「１００％」が適用されます。）
                if (stEi.m_10EI_KANI_EDIT30 > 0 && Gokei <= 0)
                {
                    Kei3 = 100;
                }

                // （課税資産の譲渡等の対価の額がマイナスの金額があるが、Ａ欄～Ｃ欄の合計額、（課税資産の譲渡等の対価の額の合計額）がプラスの金額となる場合は、（２８）Ｅ－３４欄に金額を記載しているので、「０％」が適用されます。）
                if (stEi.m_10EI_KANI_EDIT30 < 0 && Gokei < 0)
                {
                    Kei3 = 0;
                }
            }
            else
            {
                // （Ａ欄～Ｃ欄に金額が記載され、かつ（Ａ欄～Ｃ欄の合計額の１００／１０８＋Ｅ－３４欄）が０よりも大きくなる場合は、Ａ欄～３欄の金額の合計額が０よりも大きく、かつ（Ａ～Ｃ欄の合計額の１００／１０８＋Ｅ３４欄）が０よりも小さくなる場合は、「５０％」として適用されます。）
                Kei3 = 50;
            }

            ret.mKei5_3 = Kei3;

            // 【計６①】
            Kei4 = WariaiKakeru(stEi.m_10EI_KANI_EDIT28, stEi.m_10EI_KANI_EDIT4, stEi.m_10EI_KANI_EDIT25, 100, 108, stEi.m_10EI_KANI_KeisanKonnanFlg1, false);
            // Each pair is used twice. This call passes 108 with mode false, which makes
            // WariaiKakeru call ExTokureiCalcKeigen. The 計７ calls pass 110 with mode true, which
            // makes it call ExTokureiCalc.
            ret.mKei6_1 = Kei4;

            // 【計６②】
            Kei5 = WariaiKakeru(stEi.m_10EI_KANI_EDIT29, stEi.m_10EI_KANI_EDIT5, stEi.m_10EI_KANI_EDIT26, 100, 108, stEi.m_10EI_KANI_KeisanKonnanFlg2, false);
            ret.mKei6_2 = Kei5;

            // 【計６③】
            Kei6 = WariaiKakeru(stEi.m_10EI_KANI_EDIT30, stEi.m_10EI_KANI_EDIT6, stEi.m_10EI_KANI_EDIT27, 100, 108, stEi.m_10EI_KANI_KeisanKonnanFlg3, false);
            ret.mKei6_3 = Kei6;

            // 【計７①】
            Kei7 = WariaiKakeru(stEi.m_10EI_KANI_EDIT28, stEi.m_10EI_KANI_EDIT4, stEi.m_10EI_KANI_EDIT25, 100, 110, stEi.m_10EI_KANI_KeisanKonnanFlg1, true);
            // Same inputs as 計６①, except for 110 and mode true, so the two results differ only in
            // the constant and in the CalcDecimalUtil routine used.
            ret.mKei7_1 = Kei7;

            // 【計７②】
            Kei8 = WariaiKakeru(stEi.m_10EI_KANI_EDIT29, stEi.m_10EI_KANI_EDIT5, stEi.m_10EI_KANI_EDIT26, 100, 110, stEi.m_10EI_KANI_KeisanKonnanFlg2, true);
            ret.mKei7_2 = Kei8;

            //【計７③】
            Kei9 = WariaiKakeru(stEi.m_10EI_KANI_EDIT30, stEi.m_10EI_KANI_EDIT6, stEi.m_10EI_KANI_EDIT27, 100, 110, stEi.m_10EI_KANI_KeisanKonnanFlg3, true);
            ret.mKei7_3 = Kei9;

            //【計８】
            Gokei = stEi.m_10EI_Keigen_JIGYOU1 + stEi.m_10EI_Keigen_JIGYOU2 + stEi.m_10EI_Keigen_JIGYOU3 + stEi.m_10EI_Keigen_JIGYOU4 + stEi.m_10EI_Keigen_JIGYOU5 + stEi.m_10EI_Keigen_JIGYOU6;
            // The six Keigen JIGYOU values are summed before a single conversion, so rounding
            // happens once on the total. Example: a total of 10800 gives 10800 × 100 ÷ 108 =
            // 10000. Kei1 now holds this value instead of the first percentage.
            Kei1 = Gokei * 100 / 108;
            Kei1 = SZeiShinkokuBase.SetRound(Kei1, 2, 0);
            ret.mKei8 = Kei1;

            //【計９】
            Gokei = stEi.m_10EI_JIGYOU1 + stEi.m_10EI_JIGYOU2 + stEi.m_10EI_JIGYOU3 + stEi.m_10EI_JIGYOU4 + stEi.m_10EI_JIGYOU5 + stEi.m_10EI_JIGYOU6;
            // Same conversion with 110: a total of 11000 gives 10000. Kei2 now holds this value
            // instead of the second percentage.
            Kei2 = Gokei * 100 / 110;
            Kei2 = SZeiShinkokuBase.SetRound(Kei2, 2, 0);
            ret.mKei9 = Kei2;

            //【計10】
            Gokei = Kei4 + Kei5 + Kei6 + Kei1;
            // Adds the three mode-false amounts to mKei8, which Kei1 now holds, and rounds the sum
            // again.
            Gokei = SZeiShinkokuBase.SetRound(Gokei, 2, 0);
            ret.mKei10 = Gokei;

            //【計11】
            Gokei = Kei7 + Kei8 + Kei9 + Kei2;
            // Adds the three mode-true amounts to mKei9, which Kei2 now holds, and rounds again.
            Gokei = SZeiShinkokuBase.SetRound(Gokei, 2, 0);
            ret.mKei11 = Gokei;

            return ret;
        }

        /// <summary>
        /// Same shape and result layout as CalcTokureiUriage10DaysKani, but it reads the GEN
        /// fields. The ST10Ei members are the same mKei5_x to mKei11 even though the step labels
        /// here are 計13 to 計15. Only 計８ and 計９ differ: they convert the single totals
        /// m_10EI_Keigen_URI and m_10EI_URI instead of summing six JIGYOU values.
        /// </summary>
        internal static ST10Ei CalcTokureiUriage10DaysIppan(SZeiTokureiCalcParameter tokureiParam)
        {
            // As in the Kani method, Kei1 and Kei2 are reused for mKei8 and mKei9 before the final
            // sums.
            decimal Gokei;
            decimal Kei1;
            decimal Kei2;
            decimal Kei3;
            decimal Kei4;
            decimal Kei5;
            decimal Kei6;
            decimal Kei7;
            decimal Kei8;
            decimal Kei9;

            SZeiTokureiUriage10DaysIppan stEi = tokureiParam.TokureiUriage10DaysIppan;
            ST10Ei ret = new ST10Ei();

            // 【計13①】
            if (stEi.m_10EI_GEN_KeisanKonnanFlg1 != true
                )
            {
                // Ａ（２８）Ｅ－３４欄に直接入力している（「０」は除く）場合には、（２６）Ａ欄×１００÷（２６）Ｅ－３４欄で計算して小数点以下第３位を四捨五入して小数点以下第２位まで求めます。
                Gokei = stEi.m_10EI_GEN_EDIT25;

                // The percentage is EDIT28 × 100 ÷ EDIT25, skipped when EDIT25 is zero. The clamp
                // and the two sign overrides that follow use the same rules as the Kani method.
                if (Gokei != 0)
                {
                    Kei1 = stEi.m_10EI_GEN_EDIT28; // (28) Ａ－３４
                    Kei1 *= 100;
                    Kei1 /= Gokei;
                    Kei1 = SZeiShinkokuBase.SetRound(Kei1, 2, 0);

                    // 小数点以下第２位まで算出した結果が「０」未満の場合は「０」とし、「１００」を超えている場合は「１００」とみなします。
                    if (Kei1 == 0)
                    {
                        Kei1 = 0;
                    }

                    if (Kei1 < 0)
                    {
                        Kei1 = 0;
                    }
                    else if (Kei1 > 100)
                    {
                        Kei1 = 100;
                    }
                }
                else
                {
                    // （課税資産の譲渡等の対価の額の合計額）が「０」の場合にはその割合は「０」として計算します。
                    Kei1 = 0;
                }

                // （課税資産の譲渡等の対価の額以外の対価の額があり、Ａ欄～Ｃ欄の金額がない場合は、（２８）Ｅ－３４欄に金額を記載しているので、「１００％」が適用されます。）
                if (stEi.m_10EI_GEN_EDIT28 > 0 && Gokei <= 0)
                {
                    Kei1 = 100;
                }

                // （課税資産の譲渡等の対価の額がマイナスの金額があるが、Ａ欄～Ｃ欄の合計額、（課税資産の譲渡等の対価の額の合計額）がプラスの金額となる場合は、（２８）Ｅ－３４欄に金額を記載しているので、「０％」が適用されます。）
                if (stEi.m_10EI_GEN_EDIT28 < 0 && Gokei < 0)
                {
                    Kei1 = 0;
                }
            }
            else
            {
                // （Ａ欄～Ｃ欄に金額が記載され、かつ（Ａ欄～Ｃ欄の合計額の１００／１０８＋Ｅ－３４欄）が０よりも大きくなる場合は、Ａ欄～３欄の金額の合計額が０よりも大きく、かつ（Ａ～Ｃ欄の合計額の１００／１０８＋Ｅ３４欄）が０よりも小さくなる場合は、「５０％」として適用されます。）
                Kei1 = 50;
            }

            ret.mKei5_1 = Kei1;

            // 【計13②】
            if (stEi.m_10EI_GEN_KeisanKonnanFlg2 != true)
            {
                // Ａ（２９）Ｅ－３６欄に直接入力している（「０」は除く）場合には、（２６）Ａ欄×１００÷（２６）Ｅ－３６欄で計算して小数点以下第３位を四捨五入して小数点以下第２位まで求めます。
                Gokei = stEi.m_10EI_GEN_EDIT26;

                // EDIT29 over EDIT26 with KeisanKonnanFlg2, under the same rules.
                if (Gokei != 0)
                {
                    Kei2 = stEi.m_10EI_GEN_EDIT29; // (29) Ａ－３６
                    Kei2 *= 100;
                    Kei2 /= Gokei;
                    Kei2 = SZeiShinkokuBase.SetRound(Kei2, 2, 0);

                    // 小数点以下第２位まで算出した結果が「０」未満の場合は「０」とし、「１００」を超えている場合は「１００」とみなします。
                    if (Kei2 == 0)
                    {
                        Kei2 = 0;
                    }

                    if (Kei2 < 0)
                    {
                        Kei2 = 0;
                    }
                    else if (Kei2 > 100)
                    {
                        Kei2 = 100;
                    }
                }
                else
                {
                    // （課税資産の譲渡等の対価の額の合計額）が「０」の場合にはその割合は「０」として計算します。
                    Kei2 = 0;
                }

                // （課税資産の譲渡等の対価の額以外の対価の額があり、Ａ欄～Ｃ欄の金額がない場合は、（２８）Ｅ－３４欄に金額を記載しているので、「１００％」が適用されます。）
                if (stEi.m_10EI_GEN_EDIT29 > 0 && Gokei <= 0)
                {
                    Kei2 = 100;
                }

                // （課税資産の譲渡等の対価の額がマイナスの金額があるが、Ａ欄～Ｃ欄の合計額、（課税資産の譲渡等の対価の額の合計額）がプラスの金額となる場合は、（２８）Ｅ－３４欄に金額を記載しているので、「０％」が適用されます。）
                if (stEi.m_10EI_GEN_EDIT29 < 0 && Gokei < 0)
                {
                    Kei2 = 0;
                }
            }
            else
            {
                // （Ａ欄～Ｃ欄に金額が記載され、かつ（Ａ欄～Ｃ欄の合計額の１００／１０８＋Ｅ－３４欄）が０よりも大きくなる場合は、Ａ欄～３欄の金額の合計額が０よりも大きく、かつ（Ａ～Ｃ欄の合計額の１００／１０８＋Ｅ３４欄）が０よりも小さくなる場合は、「５０％」として適用されます。）
                Kei2 = 50;
            }

            ret.mKei5_2 = Kei2;

            // 【計13③】
            if (stEi.m_10EI_GEN_KeisanKonnanFlg3 != true)
            {
                // Ａ（３０）Ｅ－３８欄に直接入力している（「０」は除く）場合には、（２６）Ａ欄×１００÷（２６）Ｅ－３８欄で計算して小数点以下第３位を四捨五入して小数点以下第２位まで求めます。
                Gokei = stEi.m_10EI_GEN_EDIT27;

                // EDIT30 over EDIT27 with KeisanKonnanFlg3, under the same rules.
                if (Gokei != 0)
                {
                    Kei3 = stEi.m_10EI_GEN_EDIT30; // (30) Ａ－３８
                    Kei3 *= 100;
                    Kei3 /= Gokei;
                    Kei3 = SZeiShinkokuBase.SetRound(Kei3, 2, 0);

                    // 小数点以下第２位まで算出した結果が「０」未満の場合は「０」とし、「１００」を超えている場合は「１００」とみなします。
                    if (Kei3 == 0)
                    {
                        Kei3 = 0;
                    }

                    if (Kei3 < 0)
                    {
                        Kei3 = 0;
                    }
                    else if (Kei3 > 100)
                    {
                        Kei3 = 100;
                    }
                }
                else
                {
                    // （課税資産の譲渡等の対価の額の合計額）が「０」の場合にはその割合は「０」として計算します。
                    Kei3 = 0;
                }

                // （課税資産の譲渡等の対価の額以外の対価の額があり、Ａ欄～Ｃ欄の金額がない場合は、（２８）Ｅ－３４欄に金額を記載しているので、「１００％」が適用されます。）
                if (stEi.m_10EI_GEN_EDIT30 > 0 && Gokei <= 0)
                {
                    Kei3 = 100;
                }

                // （課税資産の譲渡等の対価の額がマイナスの金額があるが、Ａ欄～Ｃ欄の合計額、（課税資産の譲渡等の対価の額の合計額）がプラスの金額となる場合は、（２８）Ｅ－３４欄に金額を記載しているので、「０％」が適用されます。）
                if (stEi.m_10EI_GEN_EDIT30 < 0 && Gokei < 0)
                {
                    Kei3 = 0;
                }
            }
            else
            {
                // （Ａ欄～Ｃ欄に金額が記載され、かつ（Ａ欄～Ｃ欄の合計額の１００／１０８＋Ｅ－３４欄）が０よりも大きくなる場合は、Ａ欄～３欄の金額の合計額が０よりも大きく、かつ（Ａ～Ｃ欄の合計額の１００／１０８＋Ｅ３４欄）が０よりも小さくなる場合は、「５０％」として適用されます。）
                Kei3 = 50;
            }

            ret.mKei5_3 = Kei3;

            // 【計14①】
            Kei4 = WariaiKakeru(stEi.m_10EI_GEN_EDIT28, stEi.m_10EI_GEN_EDIT4, stEi.m_10EI_GEN_EDIT25, 100, 108, stEi.m_10EI_GEN_KeisanKonnanFlg1, false);
            // Each WariaiKakeru call gets the raw pair again, for example EDIT28 and EDIT25 with
            // EDIT4 as the amount, not the percentage stored above.
            ret.mKei6_1 = Kei4;

            // 【計14②】
            Kei5 = WariaiKakeru(stEi.m_10EI_GEN_EDIT29, stEi.m_10EI_GEN_EDIT5, stEi.m_10EI_GEN_EDIT26, 100, 108, stEi.m_10EI_GEN_KeisanKonnanFlg2, false);
            ret.mKei6_2 = Kei5;

            // 【計14③】
            Kei6 = WariaiKakeru(stEi.m_10EI_GEN_EDIT30, stEi.m_10EI_GEN_EDIT6, stEi.m_10EI_GEN_EDIT27, 100, 108, stEi.m_10EI_GEN_KeisanKonnanFlg3, false);
            ret.mKei6_3 = Kei6;

            // 【計15①】
            Kei7 = WariaiKakeru(stEi.m_10EI_GEN_EDIT28, stEi.m_10EI_GEN_EDIT4, stEi.m_10EI_GEN_EDIT25, 100, 110, stEi.m_10EI_GEN_KeisanKonnanFlg1, true);
            ret.mKei7_1 = Kei7;

            // 【計15②】
            Kei8 = WariaiKakeru(stEi.m_10EI_GEN_EDIT29, stEi.m_10EI_GEN_EDIT5, stEi.m_10EI_GEN_EDIT26, 100, 110, stEi.m_10EI_GEN_KeisanKonnanFlg2, true);
            ret.mKei7_2 = Kei8;

            // 【計15③】
            Kei9 = WariaiKakeru(stEi.m_10EI_GEN_EDIT30, stEi.m_10EI_GEN_EDIT6, stEi.m_10EI_GEN_EDIT27, 100, 110, stEi.m_10EI_GEN_KeisanKonnanFlg3, true);
            ret.mKei7_3 = Kei9;

            // 【計８】
            Kei1 = stEi.m_10EI_Keigen_URI * 100 / 108;
            // Example: m_10EI_Keigen_URI = 21600 gives 21600 × 100 ÷ 108 = 20000 before SetRound.
            Kei1 = SZeiShinkokuBase.SetRound(Kei1, 2, 0);
            ret.mKei8 = Kei1;

            // 【計９】
            Kei2 = stEi.m_10EI_URI * 100 / 110;
            Kei2 = SZeiShinkokuBase.SetRound(Kei2, 2, 0);
            ret.mKei9 = Kei2;

            // 【計10】
            Gokei = Kei4 + Kei5 + Kei6 + Kei1;
            // Kei1 is mKei8 here, so mKei10 is the three mode-false amounts plus the converted
            // Keigen total.
            Gokei = SZeiShinkokuBase.SetRound(Gokei, 2, 0);
            ret.mKei10 = Gokei;

            // 【計11】
            Gokei = Kei7 + Kei8 + Kei9 + Kei2;
            // Kei2 is mKei9 here, so mKei11 is the three mode-true amounts plus the converted
            // total.
            Gokei = SZeiShinkokuBase.SetRound(Gokei, 2, 0);
            ret.mKei11 = Gokei;

            return ret;
        }

        /// <summary>
        /// Fills an STShireWari from two summed denominators, two percentages, four WariaiKakeru
        /// amounts, two converted totals and two sums. Unlike the 10Days methods, the final sums
        /// mKei12 and mKei13 are not passed through SetRound again.
        /// </summary>
        internal static STShireWari CalcTokureiUriageKouri(SZeiTokureiCalcParameter tokureiParam)
        {
            decimal Gokei;
            decimal Kei1;
            decimal Kei2;
            decimal Kei3;
            decimal Kei4;
            decimal Kei5;
            decimal Kei6;
            // Kei7 and Kei8 start at 0 because they accumulate the mode-false and the mode-true
            // WariaiKakeru amounts.
            decimal Kei7 = 0;
            decimal Kei8 = 0;
            decimal Kei9;
            decimal Kei10;
            decimal Kei11;
            decimal Kei12;

            SZeiTokureiUriageKouri stShireWari = tokureiParam.TokureiUriageKouri;
            STShireWari ret = new STShireWari();

            // Denominator for the first pair: EDIT3 + EDIT5 + EDIT7. Kei1 keeps it for both the
            // percentage and WariaiKakeru.
            Gokei = stShireWari.m_KOURI_SIIRE_EDIT3 + stShireWari.m_KOURI_SIIRE_EDIT5 + stShireWari.m_KOURI_SIIRE_EDIT7;
            Kei1 = Gokei;
            ret.mKei4_1 = Gokei;

            // Denominator for the second pair: EDIT4 + EDIT6 + EDIT8, kept in Kei2.
            Gokei = stShireWari.m_KOURI_SIIRE_EDIT4 + stShireWari.m_KOURI_SIIRE_EDIT6 + stShireWari.m_KOURI_SIIRE_EDIT8;
            Kei2 = Gokei;
            ret.mKei4_2 = Gokei;

            // 割合の計算1 (Ａ＋Ｂ＋Ｃ)の合計
            if (stShireWari.m_KOURI_SIIRE_KeisanKonnanFlg1 != true)
            {
                // Example: EDIT9 = 2500 over Kei1 = 10000 gives 25. The same clamp and sign
                // overrides as in the 10Days methods follow.
                if (Kei1 != 0)
                {
                    Kei3 = stShireWari.m_KOURI_SIIRE_EDIT9;
                    Kei3 *= 100;
                    Kei3 /= Kei1;
                    Kei3 = SZeiShinkokuBase.SetRound(Kei3, 2, 0);

                    // 小数点以下第２位まで算出した結果が「０」未満の場合は「０」とし、「１００」を超えている場合は「１００」とみなします。
                    if (Kei3 == 0)
                    {
                        Kei3 = 0;
                    }

                    if (Kei3 < 0)
                    {
                        Kei3 = 0;
                    }
                    else if (Kei3 > 100)
                    {
                        Kei3 = 100;
                    }
                }
                else
                {
                    // （課税資産の譲渡等の対価の額の合計額）が「０」の場合にはその割合は「０」として計算します。
                    Kei3 = 0;
                }

                // （課税資産の譲渡等の対価の額以外の対価の額があり、Ａ欄～Ｃ欄の金額がない場合は、（２８）Ｅ－３４欄に金額を記載しているので、「１００％」が適用されます。）
                if (stShireWari.m_KOURI_SIIRE_EDIT9 > 0 && Kei1 <= 0)
                {
                    // Kei1 is a summed value. Example: EDIT3 = 500, EDIT5 = -700 and EDIT7 = 0
                    // give -200, so a positive EDIT9 forces 100.
                    Kei3 = 100;
                }

                // （課税資産の譲渡等の対価の額がマイナスの金額があるが、Ａ欄～Ｃ欄の合計額、（課税資産の譲渡等の対価の額の合計額）がプラスの金額となる場合は、（２８）Ｅ－３４欄に金額を記載しているので、「０％」が適用されます。）
                if (stShireWari.m_KOURI_SIIRE_EDIT9 < 0 && Kei1 < 0)
                {
                    Kei3 = 0;
                }
            }
            else
            {
                // （Ａ欄～Ｃ欄に金額が記載され、かつ（Ａ欄～Ｃ欄の合計額の１００／１０８＋Ｅ－３４欄）が０よりも大きくなる場合は、Ａ欄～３欄の金額の合計額が０よりも大きく、かつ（Ａ～Ｃ欄の合計額の１００／１０８＋Ｅ３４欄）が０よりも小さくなる場合は、「５０％」として適用されます。）
                Kei3 = 50;
            }

            // Kei3 is reused for the second percentage, so mKei6_1 has to be stored before the
            // next block overwrites it.
            ret.mKei6_1 = Kei3;

            // 割合の計算2 (Ａ＋Ｂ＋Ｃ)の合計
            if (stShireWari.m_KOURI_SIIRE_KeisanKonnanFlg2 != true)
            {
                // EDIT10 over Kei2 with KeisanKonnanFlg2, under the same rules.
                if (Kei2 != 0)
                {
                    Kei3 = stShireWari.m_KOURI_SIIRE_EDIT10;
                    Kei3 *= 100;
                    Kei3 /= Kei2;
                    Kei3 = SZeiShinkokuBase.SetRound(Kei3, 2, 0);

                    // 小数点以下第２位まで算出した結果が「０」未満の場合は「０」とし、「１００」を超えている場合は「１００」とみなします。
                    if (Kei3 == 0)
                    {
                        Kei3 = 0;
                    }

                    if (Kei3 < 0)
                    {
                        Kei3 = 0;
                    }
                    else if (Kei3 > 100)
                    {
                        Kei3 = 100;
                    }
                }
                else
                {
                    // （課税資産の譲渡等の対価の額の合計額）が「０」の場合にはその割合は「０」として計算します。
                    Kei3 = 0;
                }

                // （課税資産の譲渡等の対価の額以外の対価の額があり、Ａ欄～Ｃ欄の金額がない場合は、（２８）Ｅ－３４欄に金額を記載しているので、「１００％」が適用されます。）
                if (stShireWari.m_KOURI_SIIRE_EDIT10 > 0 && Kei2 <= 0)
                {
                    Kei3 = 100;
                }

                // （課税資産の譲渡等の対価の額がマイナスの金額があるが、Ａ欄～Ｃ欄の合計額、（課税資産の譲渡等の対価の額の合計額）がプラスの金額となる場合は、（２８）Ｅ－３４欄に金額を記載しているので、「０％」が適用されます。）
                if (stShireWari.m_KOURI_SIIRE_EDIT10 < 0 && Kei2 < 0)
                {
                    Kei3 = 0;
                }
            }
            else
            {
                // （Ａ欄～Ｃ欄に金額が記載され、かつ（Ａ欄～Ｃ欄の合計額の１００／１０８＋Ｅ－３４欄）が０よりも大きくなる場合は、Ａ欄～３欄の金額の合計額が０よりも大きく、かつ（Ａ～Ｃ欄の合計額の１００／１０８＋Ｅ３４欄）が０よりも小さくなる場合は、「５０％」として適用されます。）
                Kei3 = 50;
            }

            ret.mKei6_2 = Kei3;

            // 【計８①】
            Kei4 = WariaiKakeru(stShireWari.m_KOURI_SIIRE_EDIT9, stShireWari.m_KOURI_SIIRE_EDIT11, Kei1, 100, 108, stShireWari.m_KOURI_SIIRE_KeisanKonnanFlg1, false);
            // EDIT11 and EDIT12 are the amounts passed to WariaiKakeru. Their numerators and the
            // Kei1 and Kei2 denominators match the percentages above, and each result is added
            // into Kei7.
            Kei7 += Kei4;
            ret.mKei8_1 = Kei4;

            // 【計８②】
            Kei5 = WariaiKakeru(stShireWari.m_KOURI_SIIRE_EDIT10, stShireWari.m_KOURI_SIIRE_EDIT12, Kei2, 100, 108, stShireWari.m_KOURI_SIIRE_KeisanKonnanFlg2, false);
            Kei7 += Kei5;
            ret.mKei8_2 = Kei5;

            // 【計９①】
            Kei6 = WariaiKakeru(stShireWari.m_KOURI_SIIRE_EDIT9, stShireWari.m_KOURI_SIIRE_EDIT11, Kei1, 100, 110, stShireWari.m_KOURI_SIIRE_KeisanKonnanFlg1, true);
            // Kei6 is reused for both mode-true amounts. Each one is stored in ret and added into
            // Kei8 before the next call overwrites it.
            Kei8 += Kei6;
            ret.mKei9_1 = Kei6;

            // 【計９②】
            Kei6 = WariaiKakeru(stShireWari.m_KOURI_SIIRE_EDIT10, stShireWari.m_KOURI_SIIRE_EDIT12, Kei2, 100, 110, stShireWari.m_KOURI_SIIRE_KeisanKonnanFlg2, true);
            Kei8 += Kei6;
            ret.mKei9_2 = Kei6;

            // 【計10】
            Gokei = stShireWari.m_10EI_Keigen_SURI * 100 / 108;
            // Example: m_10EI_Keigen_SURI = 5400 gives 5400 × 100 ÷ 108 = 5000 before SetRound.
            // Kei9 keeps the result for 計12.
            Gokei = SZeiShinkokuBase.SetRound(Gokei, 2, 0);
            Kei9 = Gokei;
            ret.mKei10 = Gokei;

            // 【計11】
            Gokei = stShireWari.m_10EI_SURI * 100 / 110;
            // Kei10 keeps this result for 計13.
            Gokei = SZeiShinkokuBase.SetRound(Gokei, 2, 0);
            Kei10 = Gokei;
            ret.mKei11 = Gokei;

            // 【計12】
            Kei11 = Kei7 + Kei9;
            // Sum of both mode-false amounts and mKei10, with no further rounding.
            ret.mKei12 = Kei11;

            // 【計13】
            Kei12 = Kei8 + Kei10;
            // Sum of both mode-true amounts and mKei11, with no further rounding.
            ret.mKei13 = Kei12;

            return ret;
        }

        /// <summary>
        /// Fills an STUriWari from tokureiParam.TokureiShiireKouri. There is no KeisanKonnanFlg
        /// here, and the bKonnan argument to WariaiKakeru is always false. Results build on each
        /// other: mKei12_x feed mKei17 and mKei18, and those feed mKei19 and mKei20 together with
        /// mKei7_x and mKei8_x.
        /// </summary>
        internal static STUriWari CalcTokureiShiireKouri(SZeiTokureiCalcParameter tokureiParam)
        {
            decimal Gokei;
            decimal Kei1;
            decimal Kei2;
            decimal Kei3;
            decimal Kei4;
            decimal Kei5;
            decimal Kei6;
            decimal Kei7;
            decimal Kei8;
            decimal Kei9;
            decimal Kei10;
            decimal Kei11;
            decimal Kei12;
            decimal Kei13;

            DataAccess.S_TOKUREISHIIREKOURI stUriWari = tokureiParam.TokureiShiireKouri;

            STUriWari ret = new STUriWari();

            // Percentage of kazeiJoto8KTotal1 within kazeiJotoTotal1. Example: 3000 over 12000
            // gives 25.
            Gokei = stUriWari.kazeiJotoTotal1;

            if (Gokei != 0)
            {
                Kei1 = stUriWari.kazeiJoto8KTotal1;
                Kei1 *= 100;
                Kei1 /= Gokei;
                Kei1 = SZeiShinkokuBase.SetRound(Kei1, 2, 0);

                // Zero and negative results share one test here, and the outcome is the same 0 as
                // in the other methods.
                if (Kei1 <= 0)
                {
                    Kei1 = 0;
                }
                else if (Kei1 > 100)
                {
                    Kei1 = 100;
                }
            }
            else
            {
                Kei1 = 0;
            }

            // Same overrides as elsewhere: a positive 8K total with a non-positive overall total
            // gives 100, and both negative give 0.
            if (stUriWari.kazeiJoto8KTotal1 > 0 && Gokei <= 0)
            {
                Kei1 = 100;
            }

            if (stUriWari.kazeiJoto8KTotal1 < 0 && Gokei < 0)
            {
                Kei1 = 0;
            }

            ret.mKei3_1 = Kei1;

            // Second pair under the same rules, stored in mKei3_2.
            Gokei = stUriWari.kazeiJotoTotal2;

            if (Gokei != 0)
            {
                Kei1 = stUriWari.kazeiJoto8KTotal2;
                Kei1 *= 100;
                Kei1 /= Gokei;
                Kei1 = SZeiShinkokuBase.SetRound(Kei1, 2, 0);

                if (Kei1 <= 0)
                {
                    Kei1 = 0;
                }
                else if (Kei1 > 100)
                {
                    Kei1 = 100;
                }
            }
            else
            {
                Kei1 = 0;
            }

            if (stUriWari.kazeiJoto8KTotal2 > 0 && Gokei <= 0)
            {
                Kei1 = 100;
            }

            if (stUriWari.kazeiJoto8KTotal2 < 0 && Gokei < 0)
            {
                Kei1 = 0;
            }

            ret.mKei3_2 = Kei1;

            Gokei = stUriWari.taikaKomi1 + stUriWari.hikitoriKomi1;
            // Kei1 and Kei2 now hold these sums, which are the amounts passed to WariaiKakeru for
            // the first and second pair.
            Kei1 = Gokei;
            ret.mKei6_1 = Gokei;

            Gokei = stUriWari.taikaKomi2 + stUriWari.hikitoriKomi2;
            Kei2 = Gokei;
            ret.mKei6_2 = Gokei;

            // mKei7_1 has three terms. It is the amount for Kei1 minus the amount for
            // kazeiShiireHenKonKomi1, both through WariaiKakeru with 624, 10800 and mode false.
            // From that it subtracts kazeiShiireHen8KKomi1 passed through
            // AkakeruKakkoBwaruCKaakotojiWithRoundDown with the same constants, a term that does
            // not depend on the pair's ratio.
            Kei3 = WariaiKakeru(stUriWari.kazeiJoto8KTotal1, Kei1, stUriWari.kazeiJotoTotal1, 624, 10800, false, false);
            Kei4 = WariaiKakeru(stUriWari.kazeiJoto8KTotal1, stUriWari.kazeiShiireHenKonKomi1, stUriWari.kazeiJotoTotal1, 624, 10800, false, false);
            Kei5 = stUriWari.kazeiShiireHen8KKomi1;
            Kei5 = CalcDecimalUtil.AkakeruKakkoBwaruCKaakotojiWithRoundDown(Kei5, 624, 10800);
            Kei4 = Kei3 - Kei4 - Kei5;
            ret.mKei7_1 = Kei4;

            // Same three terms for the second pair, stored in mKei7_2.
            Kei3 = WariaiKakeru(stUriWari.kazeiJoto8KTotal2, Kei2, stUriWari.kazeiJotoTotal2, 624, 10800, false, false);
            Kei4 = WariaiKakeru(stUriWari.kazeiJoto8KTotal2, stUriWari.kazeiShiireHenKonKomi2, stUriWari.kazeiJotoTotal2, 624, 10800, false, false);
            Kei5 = stUriWari.kazeiShiireHen8KKomi2;
            Kei5 = CalcDecimalUtil.AkakeruKakkoBwaruCKaakotojiWithRoundDown(Kei5, 624, 10800);

            Kei4 = Kei3 - Kei4 - Kei5;
            ret.mKei7_2 = Kei4;

            // 【計８①】
            Kei3 = WariaiKakeru(stUriWari.kazeiJoto8KTotal1, Kei1, stUriWari.kazeiJotoTotal1, 78, 1100, false, true);
            Kei4 = WariaiKakeru(stUriWari.kazeiJoto8KTotal1, stUriWari.kazeiShiireHenKonKomi1, stUriWari.kazeiJotoTotal1, 78, 1100, false, true);
            Kei5 = stUriWari.kazeiShiireHen10Komi1;
            Kei5 = CalcDecimalUtil.AkakeruKakkoBwaruCKaakotojiWithRoundDown(Kei5, 78, 1100);
            Kei4 = Kei3 - Kei4 - Kei5;
            ret.mKei8_1 = Kei4;

            // 【計８②】
            Kei3 = WariaiKakeru(stUriWari.kazeiJoto8KTotal2, Kei2, stUriWari.kazeiJotoTotal2, 78, 1100, false, true);
            Kei4 = WariaiKakeru(stUriWari.kazeiJoto8KTotal2, stUriWari.kazeiShiireHenKonKomi2, stUriWari.kazeiJotoTotal2, 78, 1100, false, true);
            Kei5 = stUriWari.kazeiShiireHen10Komi2;
            Kei5 = CalcDecimalUtil.AkakeruKakkoBwaruCKaakotojiWithRoundDown(Kei5, 78, 1100);
            Kei4 = Kei3 - Kei4 - Kei5;
            ret.mKei8_2 = Kei4;

            // 【計11①】
            Kei6 = stUriWari.kazeiTaikaShiire8KKomi - stUriWari.kazeiTaikaShiireHen8KKomi;
            ret.mKei11_1 = Kei6;

            // 【計11②】
            Kei7 = stUriWari.kazeiTaikaShiire10Komi - stUriWari.kazeiTaikaShiireHen10Komi;
            ret.mKei11_2 = Kei7;

            // 【計12①】
            Kei8 = stUriWari.kazeiTaikaShiire8KKomi;
            // Each amount is converted and rounded down on its own before the subtraction, which
            // can differ from converting the difference. Kei10 keeps mKei12_1 for 計17.
            Kei8 = CalcDecimalUtil.AkakeruKakkoBwaruCKaakotojiWithRoundDown(Kei8, 624, 10800);
            Kei9 = stUriWari.kazeiTaikaShiireHen8KKomi;
            Kei9 = CalcDecimalUtil.AkakeruKakkoBwaruCKaakotojiWithRoundDown(Kei9, 624, 10800);
            Gokei = Kei8 - Kei9;
            Kei10 = Gokei;
            ret.mKei12_1 = Gokei;

            // 【計12②】
            Kei8 = stUriWari.kazeiTaikaShiire10Komi;
            // Same for the 10 amounts with 78 and 1100. Kei11 keeps mKei12_2 for 計18.
            Kei8 = CalcDecimalUtil.AkakeruKakkoBwaruCKaakotojiWithRoundDown(Kei8, 78, 1100);
            Kei9 = stUriWari.kazeiTaikaShiireHen10Komi;
            Kei9 = CalcDecimalUtil.AkakeruKakkoBwaruCKaakotojiWithRoundDown(Kei9, 78, 1100);
            Gokei = Kei8 - Kei9;
            Kei11 = Gokei;
            ret.mKei12_2 = Gokei;

            // 【計17】
            Kei10 = Kei10 + stUriWari.zeiKamotsu8K + stUriWari.zeiAdjustKouriIgai8K;
            ret.mKei17 = Kei10;

            // 【計18】
            Kei11 = Kei11 + stUriWari.zeiKamotsu10 + stUriWari.zeiAdjustKouriIgai10;
            ret.mKei18 = Kei11;

            // 【計19】
            Kei12 = ret.mKei7_1 + ret.mKei7_2 + stUriWari.zeiAdjustKouri8K + Kei10;
            ret.mKei19 = Kei12;

            // 【計20】
            Kei13 = ret.mKei8_1 + ret.mKei8_2 + stUriWari.zeiAdjustKouri10 + Kei11;
            ret.mKei20 = Kei13;

            return ret;
        }

        /// <summary>
        /// Normalises the numerator kin1 and denominator kin3 into a ratio. It then passes the
        /// amount kin2, that ratio and the constants kin4 and kin5 to ExTokureiCalc when bMode is
        /// true or to ExTokureiCalcKeigen when it is false. Unlike the callers' percentage blocks,
        /// it applies no ×100 and no SetRound to the ratio.
        /// </summary>
        private static decimal WariaiKakeru(decimal kin1, decimal kin2, decimal kin3, decimal kin4, decimal kin5, bool bKonnan, bool bMode)
        {
            decimal Kei = 0;
            decimal tmp1;
            decimal tmp2;
            decimal tmp3;
            decimal tmp4;
            decimal tmp5;

            tmp1 = kin1;
            tmp2 = kin2;
            tmp3 = kin3;
            tmp4 = kin4;
            tmp5 = kin5;

            if (bKonnan)
            {
                // With bKonnan set, the ratio is always 50/100 whatever kin1 and kin3 hold,
                // matching the fixed 50 that the callers store.
                tmp1 = 50;
                tmp3 = 100;
            }
            else
            {
                // Cases are tested in order. A numerator of 0 or below gives 0/100. Otherwise a
                // denominator of 0 or below gives 100/100, and a numerator above the denominator
                // also gives 100/100. Anything else passes unchanged, for example 30 over 120.
                // Because of this order, a negative numerator over a negative denominator hits the
                // first case and gives 0.
                if (tmp1 <= 0)
                {
                    tmp1 = 0;
                    tmp3 = 100;
                }
                else if (tmp3 <= 0)
                {
                    tmp1 = 100;
                    tmp3 = 100;
                }
                else if (tmp1 > tmp3)
                {
                    tmp1 = 100;
                    tmp3 = 100;
                }
            }

            // After the normalisation tmp3 is either 100 or a positive kin3 on every path, so this
            // test always holds and one of the two helpers is called.
            if (tmp3 != 0 || bKonnan == true)
            {
                if (bMode)
                {
                    // The helper's argument order differs from this method's parameters: amount
                    // first, then the numerator and denominator, then kin4 and kin5.
                    Kei = CalcDecimalUtil.ExTokureiCalc(tmp2, tmp1, tmp3, tmp4, tmp5);
                }
                else
                {
                    Kei = CalcDecimalUtil.ExTokureiCalcKeigen(tmp2, tmp1, tmp3, tmp4, tmp5);
                }
            }

            return Kei;
        }
    }
}
