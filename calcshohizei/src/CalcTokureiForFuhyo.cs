/*
 * Copies numbered form fields from a tax-info record into the input structure the calculation
 * expects. It then passes that structure, with the caller's output structure, to CalcDecimalUtil,
 * which clears the output and fills it. There are three entry points: CalcKani for 簡易課税,
 * CalcGen10ei for 原則課税 with a 売上割合, and CalcGenShiirewariai for 原則課税 with a 仕入割合. Each one fills
 * its KonnanColumn entries first, then the 10% and 8% amount blocks, where every amount is the sum
 * of a 10EI field and its KIGEN counterpart; the calculation is called only after all of this.
 * CalculateKeigenWariai separately turns a numerator and a denominator into a ratio between 0 and
 * 1.
 */
using calcshohizei;

namespace calcshohizei
{
    internal static class CalcTokureiForFuhyo
    {
        /// <summary>
        /// The checks run in order. A numerator of 0 or below returns 0 even when the denominator
        /// is also 0, so 0/0 gives 0. A positive numerator over a denominator of 0 or below returns
        /// 1 without dividing.
        /// </summary>
        internal static decimal CalculateKeigenWariai(decimal wariaiBunshi, decimal wariaiBunbo, bool isWariaiKeisanKonnan)
        {
            // 割合の計算が困難な場合は50%とする
            if (isWariaiKeisanKonnan)
            {
                return 0.5m;
            }

            if (wariaiBunshi <= 0)
            {
                return 0;
            }
            if (wariaiBunbo <= 0)
            {
                return 1;
            }
            // A numerator larger than the denominator is capped at 1, so the ratio never goes
            // above 1.
            if (wariaiBunshi > wariaiBunbo)
            {
                return 1;
            }
            // Example: 300/900 is 1/3 at scale 28 and comes back as 0.3333333333333333333333333,
            // cut toward zero by RoundFloorForDivide.
            return CalcDecimalUtil.RoundFloorForDivide(wariaiBunshi / wariaiBunbo);
        }

        /// <summary>
        /// 簡易課税特例計算
        /// </summary>
        internal static void CalcKani(SZeiTokureiUriage10DaysKani pTaxInfo, ref TokureiOutputKani pTokureiOutputKani)
        {
            // 計算用構造体に入力情報を設定
            TokureiKaniInputParam kani = new TokureiKaniInputParam();

            // 簡易課税事業区分別の経過措置計算対象金額
            kani.KonnanColumn[0].JigyoBunrui = pTaxInfo.m_10EI_KANI_Jigyo1;
            // KonnanColumn entries 0 to 2 each take their own numbered fields. KonnanZeikomiUriage
            // comes from EDIT4 to EDIT6, KeigenWariaiBunshi from EDIT28 to EDIT30, and
            // KeigenWariaiBunbo from EDIT25 to EDIT27. The Hen, Son and Kai amounts come from the
            // JIGYOU field with the same number. Because of these indexes, KonnanColumn must hold
            // at least three entries.
            kani.KonnanColumn[0].IsWariaiKeisanKonnan = pTaxInfo.m_10EI_KANI_KeisanKonnanFlg1;
            kani.KonnanColumn[0].KonnanZeikomiUriage = pTaxInfo.m_10EI_KANI_EDIT4;
            kani.KonnanColumn[0].KonnanZeikomiUriageHenkan = pTaxInfo.m_10EI_KON_Hen_JIGYOU_1;
            kani.KonnanColumn[0].KonnanZeikomiKashidaore = pTaxInfo.m_10EI_KON_Son_JIGYOU_1;
            kani.KonnanColumn[0].KonnanZeikomiKashidaoreKaisyu = pTaxInfo.m_10EI_KON_Kai_JIGYOU_1;
            // KeigenWariaiBunshi and KeigenWariaiBunbo are stored as two separate amounts; no
            // ratio is formed here.
            kani.KonnanColumn[0].KeigenWariaiBunshi = pTaxInfo.m_10EI_KANI_EDIT28;
            kani.KonnanColumn[0].KeigenWariaiBunbo = pTaxInfo.m_10EI_KANI_EDIT25;

            // Entry 1 follows the same pattern as entry 0, using suffix 2, EDIT5, EDIT29 and
            // EDIT26.
            kani.KonnanColumn[1].JigyoBunrui = pTaxInfo.m_10EI_KANI_Jigyo2;
            kani.KonnanColumn[1].IsWariaiKeisanKonnan = pTaxInfo.m_10EI_KANI_KeisanKonnanFlg2;
            kani.KonnanColumn[1].KonnanZeikomiUriage = pTaxInfo.m_10EI_KANI_EDIT5;
            kani.KonnanColumn[1].KonnanZeikomiUriageHenkan = pTaxInfo.m_10EI_KON_Hen_JIGYOU_2;
            kani.KonnanColumn[1].KonnanZeikomiKashidaore = pTaxInfo.m_10EI_KON_Son_JIGYOU_2;
            kani.KonnanColumn[1].KonnanZeikomiKashidaoreKaisyu = pTaxInfo.m_10EI_KON_Kai_JIGYOU_2;
            kani.KonnanColumn[1].KeigenWariaiBunshi = pTaxInfo.m_10EI_KANI_EDIT29;
            kani.KonnanColumn[1].KeigenWariaiBunbo = pTaxInfo.m_10EI_KANI_EDIT26;

            kani.KonnanColumn[2].JigyoBunrui = pTaxInfo.m_10EI_KANI_Jigyo3;
            kani.KonnanColumn[2].IsWariaiKeisanKonnan = pTaxInfo.m_10EI_KANI_KeisanKonnanFlg3;
            kani.KonnanColumn[2].KonnanZeikomiUriage = pTaxInfo.m_10EI_KANI_EDIT6;
            kani.KonnanColumn[2].KonnanZeikomiUriageHenkan = pTaxInfo.m_10EI_KON_Hen_JIGYOU_3;
            kani.KonnanColumn[2].KonnanZeikomiKashidaore = pTaxInfo.m_10EI_KON_Son_JIGYOU_3;
            kani.KonnanColumn[2].KonnanZeikomiKashidaoreKaisyu = pTaxInfo.m_10EI_KON_Kai_JIGYOU_3;
            kani.KonnanColumn[2].KeigenWariaiBunshi = pTaxInfo.m_10EI_KANI_EDIT30;
            kani.KonnanColumn[2].KeigenWariaiBunbo = pTaxInfo.m_10EI_KANI_EDIT27;

            // 10%簡易課税の入力情報セット
            kani.KanouHyoujun10.Jigyo[0].ZeikomiUriage = pTaxInfo.m_10EI_JIGYOU1 + pTaxInfo.m_KIGEN_JIGYOU1;
            // Each of the six Jigyo entries adds the 10EI field and the KIGEN field of the same
            // number; entry index k uses the fields numbered k+1. The index 5 used here means
            // Jigyo must hold at least six entries.
            kani.KanouHyoujun10.Jigyo[1].ZeikomiUriage = pTaxInfo.m_10EI_JIGYOU2 + pTaxInfo.m_KIGEN_JIGYOU2;
            kani.KanouHyoujun10.Jigyo[2].ZeikomiUriage = pTaxInfo.m_10EI_JIGYOU3 + pTaxInfo.m_KIGEN_JIGYOU3;
            kani.KanouHyoujun10.Jigyo[3].ZeikomiUriage = pTaxInfo.m_10EI_JIGYOU4 + pTaxInfo.m_KIGEN_JIGYOU4;
            kani.KanouHyoujun10.Jigyo[4].ZeikomiUriage = pTaxInfo.m_10EI_JIGYOU5 + pTaxInfo.m_KIGEN_JIGYOU5;
            kani.KanouHyoujun10.Jigyo[5].ZeikomiUriage = pTaxInfo.m_10EI_JIGYOU6 + pTaxInfo.m_KIGEN_JIGYOU6;
            // The Henkan amounts pair 10EI and KIGEN fields per Jigyo entry, the same way as
            // ZeikomiUriage above.
            kani.KanouHyoujun10.Jigyo[0].ZeikomiUriageHenkan = pTaxInfo.m_10EI_HenJIGYOU1 + pTaxInfo.m_KIGEN_HenJIGYOU1;
            kani.KanouHyoujun10.Jigyo[1].ZeikomiUriageHenkan = pTaxInfo.m_10EI_HenJIGYOU2 + pTaxInfo.m_KIGEN_HenJIGYOU2;
            kani.KanouHyoujun10.Jigyo[2].ZeikomiUriageHenkan = pTaxInfo.m_10EI_HenJIGYOU3 + pTaxInfo.m_KIGEN_HenJIGYOU3;
            kani.KanouHyoujun10.Jigyo[3].ZeikomiUriageHenkan = pTaxInfo.m_10EI_HenJIGYOU4 + pTaxInfo.m_KIGEN_HenJIGYOU4;
            kani.KanouHyoujun10.Jigyo[4].ZeikomiUriageHenkan = pTaxInfo.m_10EI_HenJIGYOU5 + pTaxInfo.m_KIGEN_HenJIGYOU5;
            kani.KanouHyoujun10.Jigyo[5].ZeikomiUriageHenkan = pTaxInfo.m_10EI_HenJIGYOU6 + pTaxInfo.m_KIGEN_HenJIGYOU6;

            // Kashidaore and KashidaoreKaisyu are single totals for the whole 10% block, not split
            // per Jigyo entry.
            kani.KanouHyoujun10.ZeikomiKashidaore = pTaxInfo.m_10EI_KasiSon + pTaxInfo.m_KIGEN_KasiSon;
            kani.KanouHyoujun10.ZeikomiKashidaoreKaisyu = pTaxInfo.m_10EI_KasiKai + pTaxInfo.m_KIGEN_KasiKai;

            // 8%簡易課税の入力情報セット
            kani.KanouKeigen8.Jigyo[0].ZeikomiUriage = pTaxInfo.m_10EI_Keigen_JIGYOU1 + pTaxInfo.m_KIGEN_Keigen_JIGYOU1;
            // The 8% block mirrors the 10% block, using the Keigen variants of the same 10EI and
            // KIGEN fields.
            kani.KanouKeigen8.Jigyo[1].ZeikomiUriage = pTaxInfo.m_10EI_Keigen_JIGYOU2 + pTaxInfo.m_KIGEN_Keigen_JIGYOU2;
            kani.KanouKeigen8.Jigyo[2].ZeikomiUriage = pTaxInfo.m_10EI_Keigen_JIGYOU3 + pTaxInfo.m_KIGEN_Keigen_JIGYOU3;
            kani.KanouKeigen8.Jigyo[3].ZeikomiUriage = pTaxInfo.m_10EI_Keigen_JIGYOU4 + pTaxInfo.m_KIGEN_Keigen_JIGYOU4;
            kani.KanouKeigen8.Jigyo[4].ZeikomiUriage = pTaxInfo.m_10EI_Keigen_JIGYOU5 + pTaxInfo.m_KIGEN_Keigen_JIGYOU5;
            kani.KanouKeigen8.Jigyo[5].ZeikomiUriage = pTaxInfo.m_10EI_Keigen_JIGYOU6 + pTaxInfo.m_KIGEN_Keigen_JIGYOU6;
            kani.KanouKeigen8.Jigyo[0].ZeikomiUriageHenkan = pTaxInfo.m_10EI_Keigen_HenJIGYOU1 + pTaxInfo.m_KIGEN_Keigen_HenJIGYOU1;
            kani.KanouKeigen8.Jigyo[1].ZeikomiUriageHenkan = pTaxInfo.m_10EI_Keigen_HenJIGYOU2 + pTaxInfo.m_KIGEN_Keigen_HenJIGYOU2;
            kani.KanouKeigen8.Jigyo[2].ZeikomiUriageHenkan = pTaxInfo.m_10EI_Keigen_HenJIGYOU3 + pTaxInfo.m_KIGEN_Keigen_HenJIGYOU3;
            kani.KanouKeigen8.Jigyo[3].ZeikomiUriageHenkan = pTaxInfo.m_10EI_Keigen_HenJIGYOU4 + pTaxInfo.m_KIGEN_Keigen_HenJIGYOU4;
            kani.KanouKeigen8.Jigyo[4].ZeikomiUriageHenkan = pTaxInfo.m_10EI_Keigen_HenJIGYOU5 + pTaxInfo.m_KIGEN_Keigen_HenJIGYOU5;
            kani.KanouKeigen8.Jigyo[5].ZeikomiUriageHenkan = pTaxInfo.m_10EI_Keigen_HenJIGYOU6 + pTaxInfo.m_KIGEN_Keigen_HenJIGYOU6;

            // As in the 10% block, these two amounts are totals for the whole block.
            kani.KanouKeigen8.ZeikomiKashidaore = pTaxInfo.m_10EI_Keigen_KasiSon + pTaxInfo.m_KIGEN_Keigen_KasiSon;
            kani.KanouKeigen8.ZeikomiKashidaoreKaisyu = pTaxInfo.m_10EI_Keigen_KasiKai + pTaxInfo.m_KIGEN_Keigen_KasiKai;

            // The call comes only after every input field is set. The caller's output is then
            // cleared and filled by the calculation.
            CalcDecimalUtil.CalcTokureiForFuhyoKani(ref kani, ref pTokureiOutputKani);
        }

        /// <summary>
        /// 原則課税売上割合版消費税特例計算
        /// </summary>
        internal static void CalcGen10ei(SZeiTokureiUriage10DaysIppan pTaxInfo, ref TokureiOutputGensoku pTokureiOutputGensoku)
        {
            // 計算用構造体に入力情報を設定
            TokureiGensokuInputParamKeigenuriagewariai genzei = new TokureiGensokuInputParamKeigenuriagewariai();

            // Unlike CalcKani, these entries set no JigyoBunrui. The amounts come from the GEN
            // fields EDIT4 to EDIT6, EDIT28 to EDIT30 and EDIT25 to EDIT27.
            genzei.KonnanColumn[0].IsWariaiKeisanKonnan = pTaxInfo.m_10EI_GEN_KeisanKonnanFlg1;
            genzei.KonnanColumn[0].KonnanZeikomiUriage = pTaxInfo.m_10EI_GEN_EDIT4;
            genzei.KonnanColumn[0].KonnanZeikomiUriageHenkan = pTaxInfo.m_10EI_KON_Hen1;
            genzei.KonnanColumn[0].KonnanZeikomiKashidaore = pTaxInfo.m_10EI_KON_Son1;
            genzei.KonnanColumn[0].KonnanZeikomiKashidaoreKaisyu = pTaxInfo.m_10EI_KON_Kai1;
            genzei.KonnanColumn[0].KeigenWariaiBunshi = pTaxInfo.m_10EI_GEN_EDIT28;
            genzei.KonnanColumn[0].KeigenWariaiBunbo = pTaxInfo.m_10EI_GEN_EDIT25;

            genzei.KonnanColumn[1].IsWariaiKeisanKonnan = pTaxInfo.m_10EI_GEN_KeisanKonnanFlg2;
            genzei.KonnanColumn[1].KonnanZeikomiUriage = pTaxInfo.m_10EI_GEN_EDIT5;
            genzei.KonnanColumn[1].KonnanZeikomiUriageHenkan = pTaxInfo.m_10EI_KON_Hen2;
            genzei.KonnanColumn[1].KonnanZeikomiKashidaore = pTaxInfo.m_10EI_KON_Son2;
            genzei.KonnanColumn[1].KonnanZeikomiKashidaoreKaisyu = pTaxInfo.m_10EI_KON_Kai2;
            genzei.KonnanColumn[1].KeigenWariaiBunshi = pTaxInfo.m_10EI_GEN_EDIT29;
            genzei.KonnanColumn[1].KeigenWariaiBunbo = pTaxInfo.m_10EI_GEN_EDIT26;

            genzei.KonnanColumn[2].IsWariaiKeisanKonnan = pTaxInfo.m_10EI_GEN_KeisanKonnanFlg3;
            genzei.KonnanColumn[2].KonnanZeikomiUriage = pTaxInfo.m_10EI_GEN_EDIT6;
            genzei.KonnanColumn[2].KonnanZeikomiUriageHenkan = pTaxInfo.m_10EI_KON_Hen3;
            genzei.KonnanColumn[2].KonnanZeikomiKashidaore = pTaxInfo.m_10EI_KON_Son3;
            genzei.KonnanColumn[2].KonnanZeikomiKashidaoreKaisyu = pTaxInfo.m_10EI_KON_Kai3;
            genzei.KonnanColumn[2].KeigenWariaiBunshi = pTaxInfo.m_10EI_GEN_EDIT30;
            genzei.KonnanColumn[2].KeigenWariaiBunbo = pTaxInfo.m_10EI_GEN_EDIT27;

            // 計算用構造体に入力情報を設定
            genzei.KanouHyoujun10.ZeikomiUriage = pTaxInfo.m_10EI_URI + pTaxInfo.m_KIGEN_URI;
            // Each block takes one total per amount type, with no split per Jigyo entry; each
            // total is again the sum of a 10EI field and its KIGEN field.
            genzei.KanouHyoujun10.ZeikomiUriageHenkan = pTaxInfo.m_10EI_HEN + pTaxInfo.m_KIGEN_HEN;
            genzei.KanouHyoujun10.ZeikomiKashidaore = pTaxInfo.m_10EI_KASI + pTaxInfo.m_KIGEN_KASI;
            genzei.KanouHyoujun10.ZeikomiKashidaoreKaisyu = pTaxInfo.m_10EI_KAI + pTaxInfo.m_KIGEN_KAI;
            genzei.KanouKeigen8.ZeikomiUriage = pTaxInfo.m_10EI_Keigen_URI + pTaxInfo.m_KIGEN_Keigen_URI;
            genzei.KanouKeigen8.ZeikomiUriageHenkan = pTaxInfo.m_10EI_Keigen_HEN + pTaxInfo.m_KIGEN_Keigen_HEN;
            genzei.KanouKeigen8.ZeikomiKashidaore = pTaxInfo.m_10EI_Keigen_KASI + pTaxInfo.m_KIGEN_Keigen_KASI;
            genzei.KanouKeigen8.ZeikomiKashidaoreKaisyu = pTaxInfo.m_10EI_Keigen_KAI + pTaxInfo.m_KIGEN_Keigen_KAI;

            // The 売上割合 input type selects the CalcDecimalUtil overload for that variant. That
            // overload writes into the same TokureiOutputGensoku type that CalcGenShiirewariai
            // uses.
            CalcDecimalUtil.CalcTokureiForFuhyoGensokuKeigenuriagewariai(ref genzei, ref pTokureiOutputGensoku);
        }

        /// <summary>
        /// 原則課税仕入割合版消費税特例計算
        /// </summary>
        internal static void CalcGenShiirewariai(SZeiTokureiUriageKouri pTaxInfo, ref TokureiOutputGensoku pTokureiOutputGensoku)
        {
            // 計算用構造体に入力情報を設定
            TokureiGensokuInputParamKouritoukeigenshiirewariai genzei = new TokureiGensokuInputParamKouritoukeigenshiirewariai();

            // Only KonnanColumn entries 0 and 1 are set here; entry 2 keeps whatever the newly
            // constructed input holds.
            genzei.KonnanColumn[0].IsWariaiKeisanKonnan = pTaxInfo.m_KOURI_SIIRE_KeisanKonnanFlg1;
            genzei.KonnanColumn[0].KonnanZeikomiUriage = pTaxInfo.m_KOURI_SIIRE_EDIT11;
            genzei.KonnanColumn[0].KonnanZeikomiUriageHenkan = pTaxInfo.m_10EI_KON_SHen1;
            genzei.KonnanColumn[0].KonnanZeikomiKashidaore = pTaxInfo.m_10EI_KON_SSon1;
            genzei.KonnanColumn[0].KonnanZeikomiKashidaoreKaisyu = pTaxInfo.m_10EI_KON_SKai1;
            genzei.KonnanColumn[0].KeigenWariaiBunshi = pTaxInfo.m_KOURI_SIIRE_EDIT9;
            // KeigenWariaiBunbo is the sum of three fields: EDIT3, EDIT5 and EDIT7 here, and
            // EDIT4, EDIT6 and EDIT8 for entry 1. KeigenWariaiBunshi is a single field, EDIT9 or
            // EDIT10.
            genzei.KonnanColumn[0].KeigenWariaiBunbo = pTaxInfo.m_KOURI_SIIRE_EDIT3 + pTaxInfo.m_KOURI_SIIRE_EDIT5 + pTaxInfo.m_KOURI_SIIRE_EDIT7;

            genzei.KonnanColumn[1].IsWariaiKeisanKonnan = pTaxInfo.m_KOURI_SIIRE_KeisanKonnanFlg2;
            genzei.KonnanColumn[1].KonnanZeikomiUriage = pTaxInfo.m_KOURI_SIIRE_EDIT12;
            genzei.KonnanColumn[1].KonnanZeikomiUriageHenkan = pTaxInfo.m_10EI_KON_SHen2;
            genzei.KonnanColumn[1].KonnanZeikomiKashidaore = pTaxInfo.m_10EI_KON_SSon2;
            genzei.KonnanColumn[1].KonnanZeikomiKashidaoreKaisyu = pTaxInfo.m_10EI_KON_SKai2;
            genzei.KonnanColumn[1].KeigenWariaiBunshi = pTaxInfo.m_KOURI_SIIRE_EDIT10;
            genzei.KonnanColumn[1].KeigenWariaiBunbo = pTaxInfo.m_KOURI_SIIRE_EDIT4 + pTaxInfo.m_KOURI_SIIRE_EDIT6 + pTaxInfo.m_KOURI_SIIRE_EDIT8;

            // The amounts use the S-prefixed fields SURI, SHEN, SKASI and SKAI, again adding the
            // 10EI and KIGEN parts together.
            genzei.KanouHyoujun10.ZeikomiUriage = pTaxInfo.m_10EI_SURI + pTaxInfo.m_KIGEN_SURI;
            genzei.KanouHyoujun10.ZeikomiUriageHenkan = pTaxInfo.m_10EI_SHEN + pTaxInfo.m_KIGEN_SHEN;
            genzei.KanouHyoujun10.ZeikomiKashidaore = pTaxInfo.m_10EI_SKASI + pTaxInfo.m_KIGEN_SKASI;
            genzei.KanouHyoujun10.ZeikomiKashidaoreKaisyu = pTaxInfo.m_10EI_SKAI + pTaxInfo.m_KIGEN_SKAI;
            genzei.KanouKeigen8.ZeikomiUriage = pTaxInfo.m_10EI_Keigen_SURI + pTaxInfo.m_KIGEN_Keigen_SURI;
            genzei.KanouKeigen8.ZeikomiUriageHenkan = pTaxInfo.m_10EI_Keigen_SHEN + pTaxInfo.m_KIGEN_Keigen_SHEN;
            genzei.KanouKeigen8.ZeikomiKashidaore = pTaxInfo.m_10EI_Keigen_SKASI + pTaxInfo.m_KIGEN_Keigen_SKASI;
            genzei.KanouKeigen8.ZeikomiKashidaoreKaisyu = pTaxInfo.m_10EI_Keigen_SKAI + pTaxInfo.m_KIGEN_Keigen_SKAI;

            // The 仕入割合 input type routes to its own overload. That overload clears the shared
            // output type before calculating.
            CalcDecimalUtil.CalcTokureiForFuhyoGensokuKeigenshiirewariai(ref genzei, ref pTokureiOutputGensoku);
        }
    }
}
