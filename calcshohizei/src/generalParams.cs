/*
 * Holds the COM-visible input and output structs for splitting tax-inclusive amounts between the
 * 8% reduced rate and the 10% standard rate, for the simplified method (TokureiOutputKani) and the
 * general method (TokureiOutputGensoku). Calculate on either output struct first adds each
 * KonnanColumn amount, split by the ratio from CalcTokureiForFuhyo.CalculateKeigenWariai. It then
 * adds the Kanou amounts, which arrive already separated by rate, and last derives Zeikomi,
 * Zeinuki and Zei from each accumulated ZeikomiRaw. The Add methods accumulate with +=, so Clear
 * has to run before a fresh calculation on a reused output. Array fields carry fixed SizeConst
 * values for marshalling, and the constructors allocate arrays of the same sizes.
 */
using System.Runtime.InteropServices;

namespace calcshohizei
{
    #region 中小企業者の特例計算

    /// <summary>
    /// 中小企業者の特例の課税資産の譲渡等の対価の額入力データ
    /// </summary>
    [ComVisible(true)]
    public struct TokureiKaniInputParam
    {
        /// <summary>
        /// Sets the length of KonnanColumn allocated by the constructor. It must stay equal to
        /// SizeConst = 3 on the MarshalAs attribute below, because the marshaller expects exactly
        /// that many elements. Being static, it is not part of the marshalled layout.
        /// </summary>
        private static readonly int _konnanColumnSize = 3;

        /// <summary>
        /// 困難な課税資産の譲渡等割合入力データ(軽減、標準分)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public TokureiKaniInputParamKonnanColumn[] KonnanColumn;

        /// <summary>
        /// 簡易課税計算の課税資産以外金額(軽減分)
        /// </summary>
        public TokureiKaniInputParamKanou KanouKeigen8;

        /// <summary>
        /// 困難な課税資産の譲渡等計算の課税資産以外金額(標準分)
        /// </summary>
        public TokureiKaniInputParamKanou KanouHyoujun10;

        /// <summary>
        /// 初期化
        /// </summary>
        public TokureiKaniInputParam()
        {
            // Only this parameterless constructor allocates the array. A
            // default(TokureiKaniInputParam) leaves KonnanColumn null, and
            // TokureiOutputKani.Calculate would then throw NullReferenceException on
            // KonnanColumn.Length.
            KonnanColumn = new TokureiKaniInputParamKonnanColumn[_konnanColumnSize];

            for (int i = 0; i < KonnanColumn.Length; i++)
            {
                // Each slot gets a constructed column, so Calculate reads initialised columns
                // rather than default slots.
                KonnanColumn[i] = new TokureiKaniInputParamKonnanColumn();
            }

            // Both Kanou inputs are constructed here as well, so AddKanouKani can read their Jigyo
            // and Kashidaore values straight away.
            KanouKeigen8 = new TokureiKaniInputParamKanou();
            KanouHyoujun10 = new TokureiKaniInputParamKanou();
        }
    }

    #endregion

    #region 経過措置計算
    /// <summary>
    /// 比例配分法又は個別対応方式の困難な課税資産の譲渡等の計算
    /// </summary>
    [ComVisible(true)]
    public struct TokureiGensokuInputParamKeigenuriagewariai
    {
        /// <summary>
        /// Same rule as the Kani input: this value must match SizeConst = 3 below.
        /// </summary>
        private static readonly int _konnanColumnSize = 3;

        /// <summary>
        /// 困難な課税資産の譲渡等割合入力データ(軽減、標準分)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public TokureiGensokuInputParamKonnanColumn[] KonnanColumn;

        /// <summary>
        /// 簡易課税計算の課税資産以外金額(軽減分)
        /// </summary>
        public TokureiGensokuInputParamKanou KanouKeigen8;

        /// <summary>
        /// 困難な課税資産の譲渡等計算の課税資産以外金額(標準分)
        /// </summary>
        public TokureiGensokuInputParamKanou KanouHyoujun10;

        /// <summary>
        /// 初期化
        /// </summary>
        public TokureiGensokuInputParamKeigenuriagewariai()
        {
            // Only the constructor allocates the array. With default(...) the field stays null,
            // and TokureiOutputGensoku.Calculate fails on konnanColumn.Length.
            KonnanColumn = new TokureiGensokuInputParamKonnanColumn[_konnanColumnSize];

            for (int i = 0; i < KonnanColumn.Length; i++)
            {
                KonnanColumn[i] = new TokureiGensokuInputParamKonnanColumn();
            }

            KanouKeigen8 = new TokureiGensokuInputParamKanou();
            KanouHyoujun10 = new TokureiGensokuInputParamKanou();
        }
    }
    /// <summary>
    /// 比例配分法又は個別対応方式の困難な課税資産の譲渡等の計算
    /// </summary>
    [ComVisible(true)]
    public struct TokureiGensokuInputParamKouritoukeigenshiirewariai
    {
        /// <summary>
        /// This input has two columns, unlike the three of
        /// TokureiGensokuInputParamKeigenuriagewariai. The value must stay equal to SizeConst = 2
        /// below.
        /// </summary>
        private static readonly int _konnanColumnSize = 2;

        /// <summary>
        /// 困難な課税資産の譲渡等割合入力データ(軽減、標準分)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public TokureiGensokuInputParamKonnanColumn[] KonnanColumn;

        /// <summary>
        /// 簡易課税計算の課税資産以外金額(軽減分)
        /// </summary>
        public TokureiGensokuInputParamKanou KanouKeigen8;

        /// <summary>
        /// 困難な課税資産の譲渡等計算の課税資産以外金額(標準分)
        /// </summary>
        public TokureiGensokuInputParamKanou KanouHyoujun10;

        /// <summary>
        /// 初期化
        /// </summary>
        public TokureiGensokuInputParamKouritoukeigenshiirewariai()
        {
            // Allocates two columns. Both Gensoku input shapes are later handled by the same array
            // overload of TokureiOutputGensoku.Calculate, which loops over whatever length it
            // gets.
            KonnanColumn = new TokureiGensokuInputParamKonnanColumn[_konnanColumnSize];

            for (int i = 0; i < KonnanColumn.Length; i++)
            {
                KonnanColumn[i] = new TokureiGensokuInputParamKonnanColumn();
            }

            KanouKeigen8 = new TokureiGensokuInputParamKanou();
            KanouHyoujun10 = new TokureiGensokuInputParamKanou();
        }
    }



    #endregion

    #region 金額

    /// <summary>
    /// 出力金額
    /// </summary>
    [ComVisible(true)]
    public struct TokureiOutputKingaku
    {
        /// <summary>
        /// 特例制度(軽減・標準)計算用の消費税額と地方消費税額を含む金額
        /// </summary>
        public decimal ZeikomiRaw;

        /// <summary>
        /// 消費税額と地方消費税額を含む金額
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Zeikomi;

        /// <summary>
        /// 消費税額と地方消費税額を含まない金額(課税売上割合が95%以上の用途で使用)
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Zeinuki;

        /// <summary>
        /// 消費税額と地方消費税額の合算額(課税売上割合が95%以上の用途で使用)
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Zei;

        /// <summary>
        /// 課税売上割合が95%以上の用途で消費税額と地方消費税額を含まない金額
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal ZeinukiWariaiJojiru;

        /// <summary>
        /// 課税売上割合が95%以上の用途で消費税額と地方消費税額の合算額
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal ZeiWariaiJojinai;

        /// <summary>
        /// 出力金額の全てのメンバの値を０に変更します
        /// </summary>
        internal void Clear()
        {
            // Resets ZeikomiRaw along with the derived fields. The += accumulation in the Add
            // methods therefore starts from zero, and a zero ZeikomiRaw leaves zeros behind when
            // the Calculate methods return early.
            ZeikomiRaw = 0m;
            Zeikomi = 0m;
            Zeinuki = 0m;
            Zei = 0m;
            ZeinukiWariaiJojiru = 0m;
            ZeiWariaiJojinai = 0m;
        }

        /// <summary>
        /// Derives Zeikomi, Zeinuki and ZeinukiWariaiJojiru from ZeikomiRaw with the bunshi and
        /// bunbo passed by TokureiOutputZeiritsubetsuKingaku.CalculateZeinukiAndZei: 100 and 108
        /// for Keigen8, 100 and 110 for Hyoujun10. ZeikomiRaw must already hold the full
        /// accumulated amount, so this runs after all Add methods. ZeikomiRaw has no MarshalAs
        /// attribute and keeps its fraction digits, whereas the Currency fields marshal with at
        /// most four decimal places.
        /// </summary>
        internal void CalculateZeinuki(decimal bunshi, decimal bunbo)
        {
            // ZeikomiがZeikomiRawから計算されるときは必ずゼロ以上なのでここで判定してよい
            if (ZeikomiRaw == 0m)
            {
                // Returning here leaves Zeikomi, Zeinuki and ZeinukiWariaiJojiru at whatever they
                // held before. They read zero only if Clear ran before accumulation.
                return;
            }

            // 税抜の計算（税抜額から税額を計算する場合）
            Zeinuki = CalcDecimalUtil.AkakeruBwaruCWithRoundDown(ZeikomiRaw, bunshi, bunbo);
            // 税抜の計算（割合が95%以上の場合）
            ZeinukiWariaiJojiru = CalcDecimalUtil.AkakeruKakkoBwaruCKaakotojiWithRoundDown(ZeikomiRaw, bunshi, bunbo);

            // 特例制度(軽減・標準)計算用の金額は小数点以下を切り捨てて消費税額・地方消費税額と同じ桁数に変更する
            Zeikomi = decimal.Truncate(ZeikomiRaw);
        }

        /// <summary>
        /// Fills Zei and ZeiWariaiJojinai from ZeikomiRaw, with 6.24 over 108 for Keigen8 and 7.8
        /// over 110 for Hyoujun10. The two CalcDecimalUtil helpers are paired the opposite way from
        /// CalculateZeinuki: here Zei uses AkakeruKakkoBwaruCKaakotojiWithRoundDown and
        /// ZeiWariaiJojinai uses AkakeruBwaruCWithRoundDown. Zeikomi is not touched here.
        /// </summary>
        internal void CalculateZei(decimal bunshi, decimal bunbo)
        {
            // ZeikomiがZeikomiRawから計算されるときは必ずゼロ以上なのでここで判定してよい
            if (ZeikomiRaw == 0m)
            {
                // A zero ZeikomiRaw leaves Zei and ZeiWariaiJojinai unchanged, the same as in
                // CalculateZeinuki.
                return;
            }

            // 消費税・地方消費税の計算
            Zei = CalcDecimalUtil.AkakeruKakkoBwaruCKaakotojiWithRoundDown(ZeikomiRaw, bunshi, bunbo);
            // 消費税・地方消費税の計算（割合が95%以上の場合）
            ZeiWariaiJojinai = CalcDecimalUtil.AkakeruBwaruCWithRoundDown(ZeikomiRaw, bunshi, bunbo);
        }
    }

    /// <summary>
    /// 税率種別を含む出力金額
    /// </summary>
    [ComVisible(true)]
    public struct TokureiOutputZeiritsubetsuKingaku
    {
        /// <summary>
        /// 8%の軽減税率を表す金額
        /// </summary>
        public TokureiOutputKingaku Keigen8;

        /// <summary>
        /// 10％の標準税率を表す金額
        /// </summary>
        public TokureiOutputKingaku Hyoujun10;

        /// <summary>
        /// Both rate buckets start with all fields zero, because the plain struct creation of
        /// TokureiOutputKingaku zero-initialises them.
        /// </summary>
        public TokureiOutputZeiritsubetsuKingaku()
        {
            Keigen8 = new TokureiOutputKingaku();
            Hyoujun10 = new TokureiOutputKingaku();
        }

        /// <summary>
        /// 出力金額の全てのメンバの値を０に変更します
        /// </summary>
        internal void Clear()
        {
            // Clears both rate buckets in place. Keigen8 and Hyoujun10 are fields of this struct,
            // so the calls act on them directly and not on copies.
            Keigen8.Clear();
            Hyoujun10.Clear();
        }

        /// <summary>
        /// 売上高税抜金額、税額算定、消費税額計算(割合が95%以上の場合)
        /// </summary>
        internal void CalculateZeinukiAndZei()
        {
            // 売上高税抜金額
            Keigen8.CalculateZeinuki(100m, 100m + 8m);
            // 消費税, 地方消費税
            Keigen8.CalculateZei(6.24m, 100m + 8m);

            // 売上高税抜金額
            Hyoujun10.CalculateZeinuki(100m, 100m + 10m);
            // 消費税, 地方消費税
            Hyoujun10.CalculateZei(7.8m, 100m + 10m);
        }
    }

    /// <summary>
    /// 事業者区分ごと、税率毎の出力金額
    /// </summary>
    [ComVisible(true)]
    public struct TokureiOutputJigyobunruiKingaku
    {
        /// <summary>
        /// 売上高
        /// </summary>
        public TokureiOutputZeiritsubetsuKingaku Uriage;

        /// <summary>
        /// 売上返還対価
        /// </summary>
        public TokureiOutputZeiritsubetsuKingaku UriageHenkan;

        /// <summary>
        /// Builds both amount groups through their constructors, so every nested bucket starts at
        /// zero.
        /// </summary>
        public TokureiOutputJigyobunruiKingaku()
        {
            Uriage = new TokureiOutputZeiritsubetsuKingaku();
            UriageHenkan = new TokureiOutputZeiritsubetsuKingaku();
        }

        /// <summary>
        /// 出力金額の全てのメンバの値を０に変更します
        /// </summary>
        internal void Clear()
        {
            // Resets sales and sales-return amounts at both rates, including ZeikomiRaw.
            Uriage.Clear();
            UriageHenkan.Clear();
        }

        /// <summary>
        /// 売上高税抜金額、税額算定、消費税額計算(割合が95%以上の場合)
        /// </summary>
        internal void CalculateZeinukiAndZei()
        {
            // Each group runs its own Keigen8 and Hyoujun10 derivation from its own ZeikomiRaw.
            // The two calls do not depend on each other.
            Uriage.CalculateZeinukiAndZei();
            UriageHenkan.CalculateZeinukiAndZei();
        }
    }

    /// <summary>
    /// 簡易課税の出力金額。附表4
    /// </summary>
    [ComVisible(true)]
    public struct TokureiOutputKani
    {
        /// <summary>
        /// 第一種～第六種事業の出力金額
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public TokureiOutputJigyobunruiKingaku[] Jigyo;

        /// <summary>
        /// 第一種～第六種事業の合計
        /// </summary>
        public TokureiOutputJigyobunruiKingaku JigyoGoukei;

        /// <summary>
        /// 回収できない簡易課税分の売掛金等
        /// </summary>
        public TokureiOutputZeiritsubetsuKingaku Kashidaore;

        /// <summary>
        /// 回収できなくなった簡易課税分の売掛金等
        /// </summary>
        public TokureiOutputZeiritsubetsuKingaku KashidaoreKaisyu;

        /// <summary>
        /// Creates six Jigyo entries, one per business category. The count must stay equal to
        /// SizeConst = 6, and both the JigyoBunrui - 1 index in AddKonnnanColumnKani and the loop
        /// in AddKanouKani rely on it.
        /// </summary>
        public TokureiOutputKani()
        {
            Jigyo = new TokureiOutputJigyobunruiKingaku[6];
            for (int i = 0; i < Jigyo.Length; i++)
            {
                Jigyo[i] = new TokureiOutputJigyobunruiKingaku();
            }

            // JigyoGoukei starts zeroed, but CalculateJigyouGoukei rebuilds it on each call
            // anyway. Kashidaore and KashidaoreKaisyu are only ever added to, so they depend on
            // Clear.
            JigyoGoukei = new TokureiOutputJigyobunruiKingaku();
            Kashidaore = new TokureiOutputZeiritsubetsuKingaku();
            KashidaoreKaisyu = new TokureiOutputZeiritsubetsuKingaku();
        }

        /// <summary>
        /// 困難な課税資産の譲渡等の出力金額計算を行う
        /// </summary>
        /// <param name="tokureiKaniInput">入力情報（事業区分・課税売上割合情報など）</param>
        internal void Calculate(ref TokureiKaniInputParam tokureiKaniInput)
        {
            // 困難な税抜金額、税率毎の額計算
            for (int i = 0; i < tokureiKaniInput.KonnanColumn.Length; i++)
            {
                // Several columns with the same JigyoBunrui add into one entry. Order matters: the
                // totalling and tax derivation that follow read ZeikomiRaw, so every addition must
                // finish first. Nothing in Calculate resets earlier amounts, so calling it twice
                // without Clear doubles the Jigyo and Kashidaore amounts.
                this.AddKonnnanColumnKani(ref tokureiKaniInput.KonnanColumn[i]);
            }

            // その他税額、金額を含んだ税率毎の税込金額を算出
            this.AddKanouKani(ref tokureiKaniInput.KanouKeigen8, ref tokureiKaniInput.KanouHyoujun10);

            // 第1種～第6種事業の合計を算出
            this.CalculateJigyouGoukei();

            // 税抜額、税額算定、消費税額を算出（割合が95%以上の場合）
            this.CalculateZeinukiAndZei();
        }

        /// <summary>
        /// [簡易課税用]調整対象税込額欄の税抜金額・税額算定処理
        /// </summary>
        /// <param name="konnancol">呼出し元の困難な課税資産の譲渡等の割合のデータ</param>
        internal void AddKonnnanColumnKani(ref TokureiKaniInputParamKonnanColumn konnancol)
        {
            // 事業区分が選択されていない場合は処理しない
            if (konnancol.IsNonSelectJigyoBunrui)
            {
                // A skipped column adds nothing anywhere, including the Kashidaore totals, which
                // do not depend on the business category.
                return;
            }

            // keisanmoto is the reduced-rate share returned by
            // CalcTokureiForFuhyo.CalculateKeigenWariai from the column's numerator, denominator
            // and IsWariaiKeisanKonnan flag. All four amounts of the column are multiplied by the
            // same value.
            decimal keisanmoto = CalcTokureiForFuhyo.CalculateKeigenWariai(konnancol.KeigenWariaiBunshi, konnancol.KeigenWariaiBunbo, konnancol.IsWariaiKeisanKonnan);

            // Worked example: with KonnanZeikomiUriage 10000 and keisanmoto 0.6, the reduced part
            // is 6000, and the standard part computed below is 10000 - 6000 = 4000.
            decimal konnanZeikomiUriage = konnancol.KonnanZeikomiUriage * keisanmoto;
            decimal konnanZeikomiUriageHenkan = konnancol.KonnanZeikomiUriageHenkan * keisanmoto;
            decimal konnanZeikomiKashidaore = konnancol.KonnanZeikomiKashidaore * keisanmoto;
            decimal konnanZeikomiKashidaoreKaisyu = konnancol.KonnanZeikomiKashidaoreKaisyu * keisanmoto;

            // 軽減計算用ではない方は逆向きの割合にして計算する
            decimal konnanZeikomiUriageHyoujun = konnancol.KonnanZeikomiUriage - konnanZeikomiUriage;
            // Taking the standard share as the remainder makes the reduced and standard parts add
            // back to the entered amount, so no fraction is left unallocated.
            decimal konnanZeikomiUriageHenkanHyoujun = konnancol.KonnanZeikomiUriageHenkan - konnanZeikomiUriageHenkan;
            decimal konnanZeikomiKashidaoreHyoujun = konnancol.KonnanZeikomiKashidaore - konnanZeikomiKashidaore;
            decimal konnanZeikomiKashidaoreKaisyuHyoujun = konnancol.KonnanZeikomiKashidaoreKaisyu - konnanZeikomiKashidaoreKaisyu;

            // JigyoBunrui is 1-based: 1 maps to Jigyo[0] and 6 to Jigyo[5]. Any value outside 1 to
            // 6 throws IndexOutOfRangeException here.
            this.Jigyo[konnancol.JigyoBunrui - 1].Uriage.Keigen8.ZeikomiRaw += konnanZeikomiUriage;
            this.Jigyo[konnancol.JigyoBunrui - 1].UriageHenkan.Keigen8.ZeikomiRaw += konnanZeikomiUriageHenkan;
            // Bad-debt amounts are not kept per category, so every selected column adds into the
            // same Kashidaore and KashidaoreKaisyu buckets.
            this.Kashidaore.Keigen8.ZeikomiRaw += konnanZeikomiKashidaore;
            this.KashidaoreKaisyu.Keigen8.ZeikomiRaw += konnanZeikomiKashidaoreKaisyu;

            // The standard shares go to the same targets as the reduced shares, but into their
            // Hyoujun10 buckets.
            this.Jigyo[konnancol.JigyoBunrui - 1].Uriage.Hyoujun10.ZeikomiRaw += konnanZeikomiUriageHyoujun;
            this.Jigyo[konnancol.JigyoBunrui - 1].UriageHenkan.Hyoujun10.ZeikomiRaw += konnanZeikomiUriageHenkanHyoujun;
            this.Kashidaore.Hyoujun10.ZeikomiRaw += konnanZeikomiKashidaoreHyoujun;
            this.KashidaoreKaisyu.Hyoujun10.ZeikomiRaw += konnanZeikomiKashidaoreKaisyuHyoujun;
        }

        /// <summary>
        /// [簡易課税用]調整対象外金額欄の税率毎の額の計算処理
        /// </summary>
        /// <param name="kanouKeigen8">調整対象外金額欄(軽減分)の入力値データ</param>
        /// <param name="kanouHyoujun10">調整対象外金額欄(標準分)の入力値データ</param>
        internal void AddKanouKani(ref TokureiKaniInputParamKanou kanouKeigen8, ref TokureiKaniInputParamKanou kanouHyoujun10)
        {
            // Kanou amounts are already split by rate and are added as they are, with no ratio
            // applied. Input Jigyo[i] maps directly to output Jigyo[i], so kanouKeigen8.Jigyo and
            // kanouHyoujun10.Jigyo each need at least six entries.
            for (int i = 0; i < Jigyo.Length; i++)
            {
                this.Jigyo[i].Uriage.Keigen8.ZeikomiRaw += kanouKeigen8.Jigyo[i].ZeikomiUriage;
                this.Jigyo[i].UriageHenkan.Keigen8.ZeikomiRaw += kanouKeigen8.Jigyo[i].ZeikomiUriageHenkan;

                this.Jigyo[i].Uriage.Hyoujun10.ZeikomiRaw += kanouHyoujun10.Jigyo[i].ZeikomiUriage;
                this.Jigyo[i].UriageHenkan.Hyoujun10.ZeikomiRaw += kanouHyoujun10.Jigyo[i].ZeikomiUriageHenkan;
            }

            // The bad-debt inputs are one value per rate, so they are added once, outside the
            // category loop.
            this.Kashidaore.Keigen8.ZeikomiRaw += kanouKeigen8.ZeikomiKashidaore;
            this.KashidaoreKaisyu.Keigen8.ZeikomiRaw += kanouKeigen8.ZeikomiKashidaoreKaisyu;

            this.Kashidaore.Hyoujun10.ZeikomiRaw += kanouHyoujun10.ZeikomiKashidaore;
            this.KashidaoreKaisyu.Hyoujun10.ZeikomiRaw += kanouHyoujun10.ZeikomiKashidaoreKaisyu;
        }

        /// <summary>
        /// 第1種～第6種事業の合計を算出する
        /// </summary>
        internal void CalculateJigyouGoukei()
        {
            // Clearing first makes the total a fresh sum of the six entries on each call, unlike
            // the += buckets elsewhere. It also zeroes the derived fields of JigyoGoukei, which
            // CalculateZeinukiAndZei refills afterwards.
            this.JigyoGoukei.Clear();

            for (int i = 0; i < Jigyo.Length; i++)
            {
                // Only Uriage and UriageHenkan are summed. Kashidaore and KashidaoreKaisyu stay
                // outside JigyoGoukei.
                this.JigyoGoukei.Uriage.Keigen8.ZeikomiRaw += this.Jigyo[i].Uriage.Keigen8.ZeikomiRaw;
                this.JigyoGoukei.UriageHenkan.Keigen8.ZeikomiRaw += this.Jigyo[i].UriageHenkan.Keigen8.ZeikomiRaw;
                this.JigyoGoukei.Uriage.Hyoujun10.ZeikomiRaw += this.Jigyo[i].Uriage.Hyoujun10.ZeikomiRaw;
                this.JigyoGoukei.UriageHenkan.Hyoujun10.ZeikomiRaw += this.Jigyo[i].UriageHenkan.Hyoujun10.ZeikomiRaw;
            }
        }

        /// <summary>
        /// 税抜額、税額算定、消費税額計算(割合が95%以上の場合)
        /// </summary>
        internal void CalculateZeinukiAndZei()
        {
            // 事業区分
            for (int i = 0; i < this.Jigyo.Length; i++)
            {
                // Each category, the total and the bad-debt pair derive their values from their
                // own ZeikomiRaw. JigyoGoukei's Zeinuki and Zei are therefore computed from the
                // summed raw amount, not by adding the rounded results of each category.
                this.Jigyo[i].CalculateZeinukiAndZei();
            }

            // 事業区分 合計
            this.JigyoGoukei.CalculateZeinukiAndZei();

            // 貸倒れ回収
            this.Kashidaore.CalculateZeinukiAndZei();
            this.KashidaoreKaisyu.CalculateZeinukiAndZei();
        }

        /// <summary>
        /// 出力金額の全てのメンバの値を０に変更します
        /// </summary>
        internal void Clear()
        {
            // 事業区分
            for (int i = 0; i < this.Jigyo.Length; i++)
            {
                // Clears every category. Clear must run before reusing this struct for a new
                // Calculate, because the Add methods accumulate.
                this.Jigyo[i].Clear();
            }

            // 事業区分 合計
            this.JigyoGoukei.Clear();

            // 貸倒れ回収
            this.Kashidaore.Clear();
            this.KashidaoreKaisyu.Clear();
        }
    }

    /// <summary>
    /// 原則課税用の出力金額。附表1～附表3
    /// </summary>
    [ComVisible(true)]
    public struct TokureiOutputGensoku
    {
        /// <summary>
        /// 軽減率適用対象の課税資産の譲渡等の対価の額（税込、税抜）
        /// </summary>
        public TokureiOutputZeiritsubetsuKingaku Uriage;

        /// <summary>
        /// 調整対象「売上返還等対価」の額（税込、税抜）
        /// </summary>
        public TokureiOutputZeiritsubetsuKingaku UriageHenkan;

        /// <summary>
        /// 回収できない売掛金等の額（税込、税抜）
        /// </summary>
        public TokureiOutputZeiritsubetsuKingaku Kashidaore;

        /// <summary>
        /// 困難な課税資産の譲渡等の割合を用いて按分した回収できない売掛金等の額（税込、税抜）
        /// </summary>
        public TokureiOutputZeiritsubetsuKingaku KashidaoreKaisyu;

        /// <summary>
        /// All four groups start zeroed through their constructors.
        /// </summary>
        public TokureiOutputGensoku()
        {
            Uriage = new TokureiOutputZeiritsubetsuKingaku();
            UriageHenkan = new TokureiOutputZeiritsubetsuKingaku();
            Kashidaore = new TokureiOutputZeiritsubetsuKingaku();
            KashidaoreKaisyu = new TokureiOutputZeiritsubetsuKingaku();
        }

        /// <summary>
        /// 軽減税率の適用対象の課税資産の算定の出力金額計算を行う
        /// </summary>
        /// <param name="tokureiGensokuInput">入力情報（事業区分・課税売上割合情報等）</param>
        internal void Calculate(ref TokureiGensokuInputParamKeigenuriagewariai tokureiGensokuInput)
        {
            // Both Gensoku input shapes go through the shared array overload. They differ only in
            // KonnanColumn length: three here, two for
            // TokureiGensokuInputParamKouritoukeigenshiirewariai.
            this.Calculate(ref tokureiGensokuInput.KonnanColumn, ref tokureiGensokuInput.KanouKeigen8, ref tokureiGensokuInput.KanouHyoujun10);
        }

        internal void Calculate(ref TokureiGensokuInputParamKouritoukeigenshiirewariai tokureiGensokuInput)
        {
            this.Calculate(ref tokureiGensokuInput.KonnanColumn, ref tokureiGensokuInput.KanouKeigen8, ref tokureiGensokuInput.KanouHyoujun10);
        }

        /// <summary>
        /// Unlike the Kani path, every column is processed without a business-category check, and
        /// all amounts go into the single Uriage, UriageHenkan, Kashidaore and KashidaoreKaisyu
        /// set. No Clear runs here, so repeated calls add onto earlier totals.
        /// </summary>
        internal void Calculate(ref TokureiGensokuInputParamKonnanColumn[] konnanColumn, ref TokureiGensokuInputParamKanou kanouKeigen8, ref TokureiGensokuInputParamKanou kanouHyoujun10)
        {
            // 税率毎の金額算出
            for (int i = 0; i < konnanColumn.Length; i++)
            {
                this.AddKonnnanColumnGensoku(konnanColumn[i]);
            }

            // The column additions and the Kanou additions only add into ZeikomiRaw, so their
            // relative order does not change the sums. Both must precede CalculateZeinukiAndZei.
            this.AddKanouGensoku(kanouKeigen8, kanouHyoujun10);

            // 税抜、消費税額を算出
            this.CalculateZeinukiAndZei();
        }

        /// <summary>
        /// [原則課税用]調整対象税込額欄の税抜金額・税額算定処理
        /// </summary>
        /// <param name="konnancol">呼出し元の困難な課税資産の譲渡等の割合のデータ</param>
        internal void AddKonnnanColumnGensoku(TokureiGensokuInputParamKonnanColumn konnancol)
        {
            // The split works as in the Kani version. The reduced share is the amount times
            // keisanmoto, and the standard share is the remainder: 5000 at 0.3 gives 1500 and
            // 3500.
            decimal keisanmoto = CalcTokureiForFuhyo.CalculateKeigenWariai(konnancol.KeigenWariaiBunshi, konnancol.KeigenWariaiBunbo, konnancol.IsWariaiKeisanKonnan);

            decimal konnanZeikomiUriage = konnancol.KonnanZeikomiUriage * keisanmoto;
            decimal konnanZeikomiUriageHenkan = konnancol.KonnanZeikomiUriageHenkan * keisanmoto;
            decimal konnanZeikomiKashidaore = konnancol.KonnanZeikomiKashidaore * keisanmoto;
            decimal konnanZeikomiKashidaoreKaisyu = konnancol.KonnanZeikomiKashidaoreKaisyu * keisanmoto;

            // 軽減計算用ではない方は逆向きの割合にして計算する
            decimal konnanZeikomiUriageHyoujun = konnancol.KonnanZeikomiUriage - konnanZeikomiUriage;
            decimal konnanZeikomiUriageHenkanHyoujun = konnancol.KonnanZeikomiUriageHenkan - konnanZeikomiUriageHenkan;
            decimal konnanZeikomiKashidaoreHyoujun = konnancol.KonnanZeikomiKashidaore - konnanZeikomiKashidaore;
            decimal konnanZeikomiKashidaoreKaisyuHyoujun = konnancol.KonnanZeikomiKashidaoreKaisyu - konnanZeikomiKashidaoreKaisyu;

            // All four kinds of amount go into one set of totals, because the general method keeps
            // no per-category breakdown.
            this.Uriage.Keigen8.ZeikomiRaw += konnanZeikomiUriage;
            this.UriageHenkan.Keigen8.ZeikomiRaw += konnanZeikomiUriageHenkan;
            this.Kashidaore.Keigen8.ZeikomiRaw += konnanZeikomiKashidaore;
            this.KashidaoreKaisyu.Keigen8.ZeikomiRaw += konnanZeikomiKashidaoreKaisyu;

            this.Uriage.Hyoujun10.ZeikomiRaw += konnanZeikomiUriageHyoujun;
            this.UriageHenkan.Hyoujun10.ZeikomiRaw += konnanZeikomiUriageHenkanHyoujun;
            this.Kashidaore.Hyoujun10.ZeikomiRaw += konnanZeikomiKashidaoreHyoujun;
            this.KashidaoreKaisyu.Hyoujun10.ZeikomiRaw += konnanZeikomiKashidaoreKaisyuHyoujun;
        }

        /// <summary>
        /// [原則課税用]調整対象外金額欄の税率毎の額の計算処理
        /// </summary>
        /// <param name="kanouKeigen8">調整対象外金額欄(軽減分)の入力値データ</param>
        /// <param name="kanouHyoujun10">調整対象外金額欄(標準分)の入力値データ</param>
        internal void AddKanouGensoku(
            TokureiGensokuInputParamKanou kanouKeigen8,
            TokureiGensokuInputParamKanou kanouHyoujun10)
        {
            // Kanou amounts are already separated by rate, so each is added straight into the
            // matching bucket.
            this.Uriage.Keigen8.ZeikomiRaw += kanouKeigen8.ZeikomiUriage;
            this.UriageHenkan.Keigen8.ZeikomiRaw += kanouKeigen8.ZeikomiUriageHenkan;
            this.Kashidaore.Keigen8.ZeikomiRaw += kanouKeigen8.ZeikomiKashidaore;
            this.KashidaoreKaisyu.Keigen8.ZeikomiRaw += kanouKeigen8.ZeikomiKashidaoreKaisyu;

            this.Uriage.Hyoujun10.ZeikomiRaw += kanouHyoujun10.ZeikomiUriage;
            this.UriageHenkan.Hyoujun10.ZeikomiRaw += kanouHyoujun10.ZeikomiUriageHenkan;
            this.Kashidaore.Hyoujun10.ZeikomiRaw += kanouHyoujun10.ZeikomiKashidaore;
            this.KashidaoreKaisyu.Hyoujun10.ZeikomiRaw += kanouHyoujun10.ZeikomiKashidaoreKaisyu;
        }

        /// <summary>
        /// 税抜額、税額算定、消費税額計算(割合が95%以上の場合)
        /// </summary>
        internal void CalculateZeinukiAndZei()
        {
            // 売上
            this.Uriage.CalculateZeinukiAndZei();

            // 返品
            this.UriageHenkan.CalculateZeinukiAndZei();

            // 貸倒れ
            this.Kashidaore.CalculateZeinukiAndZei();
            this.KashidaoreKaisyu.CalculateZeinukiAndZei();
        }

        /// <summary>
        /// 出力金額の全てのメンバの値を０に変更します
        /// </summary>
        internal void Clear()
        {
            // Resets all four groups, including ZeikomiRaw, before a new accumulation.
            this.Uriage.Clear();
            this.UriageHenkan.Clear();
            this.Kashidaore.Clear();
            this.KashidaoreKaisyu.Clear();
        }
    }

    #endregion
}
