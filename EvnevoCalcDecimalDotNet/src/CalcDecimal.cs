/*
 * Exposes truncating decimal arithmetic to COM through ICalcDecimal, and uses it to turn grouped
 * input amounts into integer results per bucket. Each of the three struct entry points clears the
 * caller's output struct, then adds input amounts into ZeikomiRaw fields. KonnanColumn amounts are
 * split by a ratio from CalculateKeigenWariai into a Keigen8 share and a Hyoujun10 remainder,
 * while Kanou amounts are added to their bucket as given. Only after every addition does each
 * TokureiOutputKingaku derive its truncated fields from ZeikomiRaw, using 100/108 and 6.24/108 for
 * Keigen8 and 100/110 and 7.8/110 for Hyoujun10. Several methods pass quotients through
 * RoundFloorForDivide before multiplying, so their results can be one lower than multiplying
 * first; arguments and most fields marshal as OLE Currency, which carries four decimal places.
 */
using System;
using System.Runtime.InteropServices;

namespace Evnevo.CalcDecimalDotNet
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach these methods only through ICalcDecimal, so
    /// a public method added here must also be declared on that interface to be callable from COM;
    /// the fixed Guid keeps the registered class identity the same across builds.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("08304F59-09C1-3C97-A250-9F27FC4E11CD")]
    public class CalcDecimal : ICalcDecimal
    {
        /// <summary>
        /// Returns Truncate(a × RoundFloorForDivide(b / c)), which can come out one lower than
        /// AkakeruBwaruCWithRoundDown: for a=1080, b=100, c=108 the quotient is cut to
        /// 0.9259259259259259259259259, the product lands just under 1000, and the result is 999.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Currency)]
        public decimal AkakeruKakkoBwaruCKaakotojiWithRoundDown(
            [MarshalAs(UnmanagedType.Currency)] decimal a,
            [MarshalAs(UnmanagedType.Currency)] decimal b,
            [MarshalAs(UnmanagedType.Currency)] decimal c)
        {
            // A zero a or b returns 0 before dividing, so c may be 0 then; with a and b both
            // non-zero, c = 0 makes the division throw DivideByZeroException.
            if (a == 0 || b == 0)
                return 0;

            return decimal.Truncate(a * RoundFloorForDivide(b / c));
        }

        /// <summary>
        /// Multiplies before dividing, so an exact product such as 1080 × 100 = 108000 divides to
        /// exactly 1000; only the final quotient is truncated toward zero.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Currency)]
        public decimal AkakeruBwaruCWithRoundDown(
            [MarshalAs(UnmanagedType.Currency)] decimal a,
            [MarshalAs(UnmanagedType.Currency)] decimal b,
            [MarshalAs(UnmanagedType.Currency)] decimal c)
        {
            if (a == 0 || b == 0)
                return 0;

            return decimal.Truncate(a * b / c);
        }

        /// <summary>
        /// Scales a by two cut ratios, b/c and d/e, and truncates the product once at the end; for
        /// a=1000, b=1, c=4, d=100, e=110 that is 1000 × 0.25 × 0.9090909090909090909090909 =
        /// 227.27…, giving 227.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Currency)]
        public decimal ExTokureiCalcKeigen(
            [MarshalAs(UnmanagedType.Currency)] decimal a,
            [MarshalAs(UnmanagedType.Currency)] decimal b,
            [MarshalAs(UnmanagedType.Currency)] decimal c,
            [MarshalAs(UnmanagedType.Currency)] decimal d,
            [MarshalAs(UnmanagedType.Currency)] decimal e)
        {
            // Because c is in the guard, c = 0 returns 0 instead of throwing; e = 0 still throws
            // whenever a, b and c are non-zero, and d = 0 gives 0 through the product.
            if (a == 0 || b == 0 || c == 0)
                return 0;

            return decimal.Truncate(a * RoundFloorForDivide(b / c) * RoundFloorForDivide(d / e));
        }

        /// <summary>
        /// Takes the share of a that ExTokureiCalcKeigen starts from out of a, then applies the d/e
        /// ratio to what is left; with a=1000, b=1, c=4, d=100, e=110 the remainder 750 times
        /// 0.9090909090909090909090909 truncates to 681.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Currency)]
        public decimal ExTokureiCalc(
            [MarshalAs(UnmanagedType.Currency)] decimal a,
            [MarshalAs(UnmanagedType.Currency)] decimal b,
            [MarshalAs(UnmanagedType.Currency)] decimal c,
            [MarshalAs(UnmanagedType.Currency)] decimal d,
            [MarshalAs(UnmanagedType.Currency)] decimal e)
        {
            // keigen is left untruncated so a − keigen is the exact remainder; a zero a, b or c
            // makes keigen 0, so all of a goes on to the d/e step, and e = 0 throws there whatever
            // the other arguments are.
            decimal keigen = (a == 0 || b == 0 || c == 0) ? 0 : a * RoundFloorForDivide(b / c);
            return decimal.Truncate((a - keigen) * RoundFloorForDivide(d / e));
        }

        /// <summary>
        /// The output is taken by ref so Clear and Calculate change the caller's struct in place;
        /// Clear must come first because every add step uses +=, so values left in the passed
        /// struct would be summed into the result. Both index Jigyo directly, so a managed caller
        /// must pass a non-null array.
        /// </summary>
        public void CalcTokureiForFuhyoKani(
            [In] ref TokureiKaniInputParam tokureiKaniInput,
            [In, Out] ref TokureiOutputKani tokureiOutputKani)
        {
            tokureiOutputKani.Clear();
            tokureiOutputKani.Calculate(ref tokureiKaniInput);
        }

        /// <summary>
        /// Same clear-then-accumulate sequence as the Kani entry point, for an input carrying three
        /// KonnanColumn entries; overload resolution on the input type picks the matching
        /// Calculate.
        /// </summary>
        public void CalcTokureiForFuhyoGensokuKeigenuriagewariai(
            [In] ref TokureiGensokuInputParamKeigenuriagewariai tokureiGensokuInput,
            [In, Out] ref TokureiOutputGensoku tokureiOutputGensoku)
        {
            tokureiOutputGensoku.Clear();
            tokureiOutputGensoku.Calculate(ref tokureiGensokuInput);
        }

        /// <summary>
        /// Differs from the entry point above only in its input type, whose KonnanColumn array
        /// marshals with two entries instead of three.
        /// </summary>
        public void CalcTokureiForFuhyoGensokuKeigenshiirewariai(
            [In] ref TokureiGensokuInputParamKouritoukeigenshiirewariai tokureiGensokuInput,
            [In, Out] ref TokureiOutputGensoku tokureiOutputGensoku)
        {
            tokureiOutputGensoku.Clear();
            tokureiOutputGensoku.Calculate(ref tokureiGensokuInput);
        }

        /// <summary>
        /// Truncates a quotient whose scale exceeds 15, leaving one fewer place than the scale had
        /// for scales 16 to 25, and 25 places above that. Scales of 15 or less
        /// come back unchanged, so 1/3 (scale 28) becomes 0.3333333333333333333333333 while 0.5
        /// stays 0.5.
        /// </summary>
        [ComVisible(false)]
        public static decimal RoundFloorForDivide(decimal value)
        {
            // 小数点以下が指定桁数より大きいかチェック
            int[] bits = decimal.GetBits(value);
            // GetBits returns four ints: the first three hold the 96-bit integer, and the fourth
            // holds the sign in bit 31 and the scale, the count of decimal places, in bits 16 to
            // 23.
            int flags = bits[3];

            // 指数フィールド (Byte2) を取得 (0～28が指数部)
            byte scale = (byte)((flags >> 16) & 0xFF);

            // 15桁以下の場合は、何もしない
            if (scale <= 15)
            {
                // Short exact quotients such as 1/4 = 0.25 (scale 2) come back here untouched.
                return value;
            }

            // 16桁以上の場合に、大きい桁数によってElseIfに分岐する
            decimal keta;
            if (scale >= 16 && scale <= 25)
            {
                // For scale 20 this multiplies by 10^19, so the truncation below keeps 19 places.
                keta = (decimal)Math.Pow(10, (scale - 1));
            }
            else
            {
                // Scales 26 to 28 are all cut to 25 places; 28 is the largest scale a decimal
                // holds, so a long quotient such as 100/108 = 0.9259259259259259259259259259 lands
                // here.
                keta = (decimal)Math.Pow(10, 25);
            }
            
            // Multiplying moves the kept places left of the point, Truncate drops the rest, and
            // dividing moves them back: 0.9259259259259259259259259259 × 10^25 truncates to
            // 9259259259259259259259259 and returns as 0.9259259259259259259259259.
            return decimal.Truncate(value * keta) / keta;
        }
    }

    /// <summary>
    /// One bucket's results: ZeikomiRaw collects the full-precision sum of everything added to the
    /// bucket, and the Calculate methods fill the other fields from it as truncated integers.
    /// </summary>
    [ComVisible(true)]
    public struct TokureiOutputKingaku
    {
        /// <summary>
        /// Unlike the other fields this has no Currency attribute, so it marshals as a 16-byte
        /// DECIMAL and keeps the long fractions that ratio splits leave, instead of Currency's four
        /// places.
        /// </summary>
        public decimal ZeikomiRaw;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Zeikomi;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Zeinuki;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Zei;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal ZeinukiWariaiJojiru;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal ZeiWariaiJojinai;

        public void Clear()
        {
            ZeikomiRaw = 0;
            Zeikomi = 0;
            Zeinuki = 0;
            Zei = 0;
            ZeinukiWariaiJojiru = 0;
            ZeiWariaiJojinai = 0;
        }

        /// <summary>
        /// Fills three fields from ZeikomiRaw: Zeinuki multiplies before dividing,
        /// ZeinukiWariaiJojiru cuts the quotient through RoundFloorForDivide first, and Zeikomi is
        /// ZeikomiRaw truncated; with ZeikomiRaw 1080 and 100/108 they come out 1000, 999 and 1080.
        /// </summary>
        public void CalculateZeinuki(decimal bunshi, decimal bunbo)
        {
            // A zero raw amount returns without writing, so the fields read 0 only because Clear
            // ran earlier.
            if (ZeikomiRaw == 0)
                return;

            var calcDecimal = new CalcDecimal();
            Zeinuki = calcDecimal.AkakeruBwaruCWithRoundDown(ZeikomiRaw, bunshi, bunbo);
            ZeinukiWariaiJojiru = calcDecimal.AkakeruKakkoBwaruCKaakotojiWithRoundDown(ZeikomiRaw, bunshi, bunbo);
            Zeikomi = decimal.Truncate(ZeikomiRaw);
        }

        /// <summary>
        /// The field pairing is the reverse of CalculateZeinuki: Zei takes the RoundFloorForDivide
        /// path and ZeiWariaiJojinai the multiply-first path; with ZeikomiRaw 1100 and 7.8/110, Zei
        /// is 77 and ZeiWariaiJojinai is 78.
        /// </summary>
        public void CalculateZei(decimal bunshi, decimal bunbo)
        {
            if (ZeikomiRaw == 0)
                return;

            var calcDecimal = new CalcDecimal();
            Zei = calcDecimal.AkakeruKakkoBwaruCKaakotojiWithRoundDown(ZeikomiRaw, bunshi, bunbo);
            ZeiWariaiJojinai = calcDecimal.AkakeruBwaruCWithRoundDown(ZeikomiRaw, bunshi, bunbo);
        }
    }

    /// <summary>
    /// Pairs a Keigen8 and a Hyoujun10 bucket, so every grouped amount is kept as two separately
    /// truncated figures.
    /// </summary>
    [ComVisible(true)]
    public struct TokureiOutputZeiritsubetsuKingaku
    {
        public TokureiOutputKingaku Keigen8;
        public TokureiOutputKingaku Hyoujun10;

        public void Clear()
        {
            Keigen8.Clear();
            Hyoujun10.Clear();
        }

        /// <summary>
        /// Must run after all ZeikomiRaw additions are complete, since it reads each raw sum once
        /// and overwrites the derived fields.
        /// </summary>
        public void CalculateZeinukiAndZei()
        {
            // 軽減8%
            Keigen8.CalculateZeinuki(100, 108);
            // 6.24/108 and 7.8/110 do not divide to short decimals, so the Zei path cuts them to
            // 25 places before multiplying.
            Keigen8.CalculateZei(6.24M, 108);
            // 標準10%
            Hyoujun10.CalculateZeinuki(100, 110);
            Hyoujun10.CalculateZei(7.8M, 110);
        }
    }

    /// <summary>
    /// Holds the Uriage and UriageHenkan figures of one group, each split into both buckets.
    /// </summary>
    [ComVisible(true)]
    public struct TokureiOutputJigyobunruiKingaku
    {
        public TokureiOutputZeiritsubetsuKingaku Uriage;
        public TokureiOutputZeiritsubetsuKingaku UriageHenkan;

        public void Clear()
        {
            Uriage.Clear();
            UriageHenkan.Clear();
        }

        public void CalculateZeinukiAndZei()
        {
            Uriage.CalculateZeinukiAndZei();
            UriageHenkan.CalculateZeinukiAndZei();
        }
    }

    /// <summary>
    /// Keeps per-group figures in Jigyo, their sum in JigyoGoukei, and Kashidaore and
    /// KashidaoreKaisyu for the whole input, which are not split by group.
    /// </summary>
    [ComVisible(true)]
    public struct TokureiOutputKani
    {
        /// <summary>
        /// Marshals as six inline elements; AddKonnnanColumnKani maps JigyoBunrui 1 to 6 onto
        /// indexes 0 to 5.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public TokureiOutputJigyobunruiKingaku[] Jigyo;
        public TokureiOutputJigyobunruiKingaku JigyoGoukei;
        public TokureiOutputZeiritsubetsuKingaku Kashidaore;
        public TokureiOutputZeiritsubetsuKingaku KashidaoreKaisyu;

        /// <summary>
        /// Order matters: both add steps must finish before CalculateJigyouGoukei sums the raw
        /// amounts, and the derived fields come last so every bucket, totals included, works from
        /// final raw sums.
        /// </summary>
        public void Calculate(ref TokureiKaniInputParam tokureiKaniInput)
        {
            for (int i = 0; i < tokureiKaniInput.KonnanColumn.Length; i++)
            {
                AddKonnnanColumnKani(ref tokureiKaniInput.KonnanColumn[i]);
            }
            AddKanouKani(ref tokureiKaniInput.KanouKeigen8, ref tokureiKaniInput.KanouHyoujun10);
            CalculateJigyouGoukei();
            CalculateZeinukiAndZei();
        }

        /// <summary>
        /// Splits one column's four amounts by one ratio: the Keigen8 share is amount × ratio, left
        /// untruncated, and the Hyoujun10 share is the amount minus that share. With 900 and ratio
        /// 0.6666666666666666666666666 the shares are just under 600 and just over 300, whose
        /// Zeikomi later truncate to 599 and 300.
        /// </summary>
        private void AddKonnnanColumnKani(ref TokureiKaniInputParamKonnanColumn konnancol)
        {
            // JigyoBunrui 0 leaves the column out; any other value indexes Jigyo at JigyoBunrui −
            // 1, so with six elements only 1 to 6 work and others throw IndexOutOfRangeException.
            if (konnancol.JigyoBunrui == 0)
                return;

            decimal wariKonma = CalcTokureiForFuhyo.CalculateKeigenWariai(
                konnancol.KeigenWariaiBunshi, konnancol.KeigenWariaiBunbo, konnancol.IsWariaiKeisanKonnan);

            // 軽減8%分
            decimal konnanKeigen8ZeikomiUriage =
                konnancol.KonnanZeikomiUriage * wariKonma;
            decimal konnanKeigen8ZeikomiUriageHenkan =
                konnancol.KonnanZeikomiUriageHenkan * wariKonma;
            decimal konnanKeigen8ZeikomiKashidaore =
                konnancol.KonnanZeikomiKashidaore * wariKonma;
            decimal konnanKeigen8ZeikomiKashidaoreKaisyu =
                konnancol.KonnanZeikomiKashidaoreKaisyu * wariKonma;
            // 標準10%分
            decimal konnanHyoujun10ZeikomiUriage =
                konnancol.KonnanZeikomiUriage - konnanKeigen8ZeikomiUriage;
            decimal konnanHyoujun10ZeikomiUriageHenkan =
                konnancol.KonnanZeikomiUriageHenkan - konnanKeigen8ZeikomiUriageHenkan;
            decimal konnanHyoujun10ZeikomiKashidaore =
                konnancol.KonnanZeikomiKashidaore - konnanKeigen8ZeikomiKashidaore;
            decimal konnanHyoujun10ZeikomiKashidaoreKaisyu =
                konnancol.KonnanZeikomiKashidaoreKaisyu - konnanKeigen8ZeikomiKashidaoreKaisyu;

            Jigyo[konnancol.JigyoBunrui - 1].Uriage.Keigen8.ZeikomiRaw +=
                konnanKeigen8ZeikomiUriage;
            Jigyo[konnancol.JigyoBunrui - 1].UriageHenkan.Keigen8.ZeikomiRaw +=
                konnanKeigen8ZeikomiUriageHenkan;
            // Kashidaore amounts go to the whole-input totals whatever the column's JigyoBunrui.
            Kashidaore.Keigen8.ZeikomiRaw +=
                konnanKeigen8ZeikomiKashidaore;
            KashidaoreKaisyu.Keigen8.ZeikomiRaw +=
                konnanKeigen8ZeikomiKashidaoreKaisyu;

            Jigyo[konnancol.JigyoBunrui - 1].Uriage.Hyoujun10.ZeikomiRaw +=
                konnanHyoujun10ZeikomiUriage;
            Jigyo[konnancol.JigyoBunrui - 1].UriageHenkan.Hyoujun10.ZeikomiRaw +=
                konnanHyoujun10ZeikomiUriageHenkan;
            Kashidaore.Hyoujun10.ZeikomiRaw +=
                konnanHyoujun10ZeikomiKashidaore;
            KashidaoreKaisyu.Hyoujun10.ZeikomiRaw +=
                konnanHyoujun10ZeikomiKashidaoreKaisyu;
        }

        /// <summary>
        /// Adds amounts already given per bucket, with no ratio; it walks Jigyo's length and reads
        /// the same index in both inputs' Jigyo arrays, so those must be at least as long.
        /// </summary>
        private void AddKanouKani(ref TokureiKaniInputParamKanou kanouKeigen8, ref TokureiKaniInputParamKanou kanouHyoujun10)
        {
            for (int i = 0; i < Jigyo.Length; i++)
            {
                Jigyo[i].Uriage.Keigen8.ZeikomiRaw += kanouKeigen8.Jigyo[i].ZeikomiUriage;
                Jigyo[i].UriageHenkan.Keigen8.ZeikomiRaw += kanouKeigen8.Jigyo[i].ZeikomiUriageHenkan;
                Jigyo[i].Uriage.Hyoujun10.ZeikomiRaw += kanouHyoujun10.Jigyo[i].ZeikomiUriage;
                Jigyo[i].UriageHenkan.Hyoujun10.ZeikomiRaw += kanouHyoujun10.Jigyo[i].ZeikomiUriageHenkan;
            }
            Kashidaore.Keigen8.ZeikomiRaw += kanouKeigen8.ZeikomiKashidaore;
            KashidaoreKaisyu.Keigen8.ZeikomiRaw += kanouKeigen8.ZeikomiKashidaoreKaisyu;
            Kashidaore.Hyoujun10.ZeikomiRaw += kanouHyoujun10.ZeikomiKashidaore;
            KashidaoreKaisyu.Hyoujun10.ZeikomiRaw += kanouHyoujun10.ZeikomiKashidaoreKaisyu;
        }

        /// <summary>
        /// Clears the total first, so a second call does not double it, then sums only ZeikomiRaw;
        /// truncation is later applied once to each sum, which can differ from adding the six
        /// groups' truncated figures.
        /// </summary>
        private void CalculateJigyouGoukei()
        {
            JigyoGoukei.Clear();
            for (int i = 0; i < Jigyo.Length; i++)
            {
                JigyoGoukei.Uriage.Keigen8.ZeikomiRaw += Jigyo[i].Uriage.Keigen8.ZeikomiRaw;
                JigyoGoukei.UriageHenkan.Keigen8.ZeikomiRaw += Jigyo[i].UriageHenkan.Keigen8.ZeikomiRaw;
                JigyoGoukei.Uriage.Hyoujun10.ZeikomiRaw += Jigyo[i].Uriage.Hyoujun10.ZeikomiRaw;
                JigyoGoukei.UriageHenkan.Hyoujun10.ZeikomiRaw += Jigyo[i].UriageHenkan.Hyoujun10.ZeikomiRaw;
            }
        }

        private void CalculateZeinukiAndZei()
        {
            for (int i = 0; i < Jigyo.Length; i++)
            {
                Jigyo[i].CalculateZeinukiAndZei();
            }
            JigyoGoukei.CalculateZeinukiAndZei();
            Kashidaore.CalculateZeinukiAndZei();
            KashidaoreKaisyu.CalculateZeinukiAndZei();
        }

        /// <summary>
        /// Resets each Jigyo element in place through the array index; copying an element to a
        /// local first would clear only the copy.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < Jigyo.Length; i++)
            {
                Jigyo[i].Clear();
            }
            JigyoGoukei.Clear();
            Kashidaore.Clear();
            KashidaoreKaisyu.Clear();
        }
    }

    /// <summary>
    /// Same accumulation as TokureiOutputKani but with no per-group array, so every column and
    /// Kanou amount lands in one of four totals.
    /// </summary>
    [ComVisible(true)]
    public struct TokureiOutputGensoku
    {
        public TokureiOutputZeiritsubetsuKingaku Uriage;
        public TokureiOutputZeiritsubetsuKingaku UriageHenkan;
        public TokureiOutputZeiritsubetsuKingaku Kashidaore;
        public TokureiOutputZeiritsubetsuKingaku KashidaoreKaisyu;

        /// <summary>
        /// Both public overloads unpack their input into the shared private Calculate; the two
        /// input types differ only in how many KonnanColumn entries they marshal.
        /// </summary>
        public void Calculate(ref TokureiGensokuInputParamKeigenuriagewariai tokureiGensokuInput)
        {
            Calculate(ref tokureiGensokuInput.KonnanColumn, ref tokureiGensokuInput.KanouKeigen8, ref tokureiGensokuInput.KanouHyoujun10);
        }

        public void Calculate(ref TokureiGensokuInputParamKouritoukeigenshiirewariai tokureiGensokuInput)
        {
            Calculate(ref tokureiGensokuInput.KonnanColumn, ref tokureiGensokuInput.KanouKeigen8, ref tokureiGensokuInput.KanouHyoujun10);
        }

        /// <summary>
        /// Nothing here clears first: the CalcDecimal entry points do that, and each step only adds
        /// to ZeikomiRaw, so two calls on the same struct double the raw sums.
        /// </summary>
        private void Calculate(ref TokureiGensokuInputParamKonnanColumn[] konnanColumn, ref TokureiGensokuInputParamKanou kanouKeigen8, ref TokureiGensokuInputParamKanou kanouHyoujun10)
        {
            for (int i = 0; i < konnanColumn.Length; i++)
            {
                AddKonnnanColumnGensoku(ref konnanColumn[i]);
            }
            AddKanouGensoku(ref kanouKeigen8, ref kanouHyoujun10);
            CalculateZeinukiAndZei();
        }

        /// <summary>
        /// Same split as the Kani version but with no group index and no skip, so an all-zero
        /// column adds 0 to each bucket, and a non-positive KeigenWariaiBunshi sends the whole
        /// amount to Hyoujun10.
        /// </summary>
        private void AddKonnnanColumnGensoku(ref TokureiGensokuInputParamKonnanColumn konnancol)
        {
            decimal wariKonma = CalcTokureiForFuhyo.CalculateKeigenWariai(
                konnancol.KeigenWariaiBunshi, konnancol.KeigenWariaiBunbo, konnancol.IsWariaiKeisanKonnan);

            // 軽減8%分
            decimal konnanKeigen8ZeikomiUriage =
                konnancol.KonnanZeikomiUriage * wariKonma;
            decimal konnanKeigen8ZeikomiUriageHenkan =
                konnancol.KonnanZeikomiUriageHenkan * wariKonma;
            decimal konnanKeigen8ZeikomiKashidaore =
                konnancol.KonnanZeikomiKashidaore * wariKonma;
            decimal konnanKeigen8ZeikomiKashidaoreKaisyu =
                konnancol.KonnanZeikomiKashidaoreKaisyu * wariKonma;
            // 標準10%分
            decimal konnanHyoujun10ZeikomiUriage =
                konnancol.KonnanZeikomiUriage - konnanKeigen8ZeikomiUriage;
            decimal konnanHyoujun10ZeikomiUriageHenkan =
                konnancol.KonnanZeikomiUriageHenkan - konnanKeigen8ZeikomiUriageHenkan;
            decimal konnanHyoujun10ZeikomiKashidaore =
                konnancol.KonnanZeikomiKashidaore - konnanKeigen8ZeikomiKashidaore;
            decimal konnanHyoujun10ZeikomiKashidaoreKaisyu =
                konnancol.KonnanZeikomiKashidaoreKaisyu - konnanKeigen8ZeikomiKashidaoreKaisyu;

            Uriage.Keigen8.ZeikomiRaw +=
                konnanKeigen8ZeikomiUriage;
            UriageHenkan.Keigen8.ZeikomiRaw +=
                konnanKeigen8ZeikomiUriageHenkan;
            Kashidaore.Keigen8.ZeikomiRaw +=
                konnanKeigen8ZeikomiKashidaore;
            KashidaoreKaisyu.Keigen8.ZeikomiRaw +=
                konnanKeigen8ZeikomiKashidaoreKaisyu;

            Uriage.Hyoujun10.ZeikomiRaw +=
                konnanHyoujun10ZeikomiUriage;
            UriageHenkan.Hyoujun10.ZeikomiRaw +=
                konnanHyoujun10ZeikomiUriageHenkan;
            Kashidaore.Hyoujun10.ZeikomiRaw +=
                konnanHyoujun10ZeikomiKashidaore;
            KashidaoreKaisyu.Hyoujun10.ZeikomiRaw +=
                konnanHyoujun10ZeikomiKashidaoreKaisyu;
        }

        /// <summary>
        /// Adds the Keigen8 and Hyoujun10 inputs to their buckets as given, without any ratio.
        /// </summary>
        private void AddKanouGensoku(ref TokureiGensokuInputParamKanou kanouKeigen8, ref TokureiGensokuInputParamKanou kanouHyoujun10)
        {
            Uriage.Keigen8.ZeikomiRaw += kanouKeigen8.ZeikomiUriage;
            UriageHenkan.Keigen8.ZeikomiRaw += kanouKeigen8.ZeikomiUriageHenkan;
            Kashidaore.Keigen8.ZeikomiRaw += kanouKeigen8.ZeikomiKashidaore;
            KashidaoreKaisyu.Keigen8.ZeikomiRaw += kanouKeigen8.ZeikomiKashidaoreKaisyu;

            Uriage.Hyoujun10.ZeikomiRaw += kanouHyoujun10.ZeikomiUriage;
            UriageHenkan.Hyoujun10.ZeikomiRaw += kanouHyoujun10.ZeikomiUriageHenkan;
            Kashidaore.Hyoujun10.ZeikomiRaw += kanouHyoujun10.ZeikomiKashidaore;
            KashidaoreKaisyu.Hyoujun10.ZeikomiRaw += kanouHyoujun10.ZeikomiKashidaoreKaisyu;
        }

        public void CalculateZeinukiAndZei()
        {
            Uriage.CalculateZeinukiAndZei();
            UriageHenkan.CalculateZeinukiAndZei();
            Kashidaore.CalculateZeinukiAndZei();
            KashidaoreKaisyu.CalculateZeinukiAndZei();
        }

        public void Clear()
        {
            Uriage.Clear();
            UriageHenkan.Clear();
            Kashidaore.Clear();
            KashidaoreKaisyu.Clear();
        }
    }

    internal class CalcTokureiForFuhyo
    {
        /// <summary>
        /// Returns the Keigen8 share as a ratio from 0 to 1, checked in order: the
        /// IsWariaiKeisanKonnan flag forces 0.5 whatever the numbers, a non-positive numerator
        /// gives 0, then a non-positive denominator or a numerator above the denominator gives 1;
        /// so 3 over 0 yields 1 without dividing.
        /// </summary>
        public static decimal CalculateKeigenWariai(decimal wariaiBunshi, decimal wariaiBunbo, bool isWariaiKeisanKonnan)
        {
            if (isWariaiKeisanKonnan)
                return 0.5m;
            if (wariaiBunshi <= 0)
                return 0;
            if (wariaiBunbo <= 0)
                return 1;
            if (wariaiBunshi > wariaiBunbo)
                return 1;
            // Only here are both values positive with the numerator no larger, so the quotient is
            // at most 1; 2/3 divides to 0.6666666666666666666666666667 and comes back as
            // 0.6666666666666666666666666.
            return CalcDecimal.RoundFloorForDivide(wariaiBunshi / wariaiBunbo);
        }
    }

    /// <summary>
    /// Dual interface, so COM clients can bind through the vtable or through IDispatch; its method
    /// list is all that CalcDecimal exposes to COM, and RoundFloorForDivide is not on it.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("81CD6F00-8D54-4969-B049-DBAF3BA46343")]
    public interface ICalcDecimal
    {
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal AkakeruKakkoBwaruCKaakotojiWithRoundDown(
            [MarshalAs(UnmanagedType.Currency)] decimal a,
            [MarshalAs(UnmanagedType.Currency)] decimal b,
            [MarshalAs(UnmanagedType.Currency)] decimal c);

        [return: MarshalAs(UnmanagedType.Currency)]
        decimal AkakeruBwaruCWithRoundDown(
            [MarshalAs(UnmanagedType.Currency)] decimal a,
            [MarshalAs(UnmanagedType.Currency)] decimal b,
            [MarshalAs(UnmanagedType.Currency)] decimal c);

        [return: MarshalAs(UnmanagedType.Currency)]
        decimal ExTokureiCalcKeigen(
            [MarshalAs(UnmanagedType.Currency)] decimal a,
            [MarshalAs(UnmanagedType.Currency)] decimal b,
            [MarshalAs(UnmanagedType.Currency)] decimal c,
            [MarshalAs(UnmanagedType.Currency)] decimal d,
            [MarshalAs(UnmanagedType.Currency)] decimal e);

        [return: MarshalAs(UnmanagedType.Currency)]
        decimal ExTokureiCalc(
            [MarshalAs(UnmanagedType.Currency)] decimal a,
            [MarshalAs(UnmanagedType.Currency)] decimal b,
            [MarshalAs(UnmanagedType.Currency)] decimal c,
            [MarshalAs(UnmanagedType.Currency)] decimal d,
            [MarshalAs(UnmanagedType.Currency)] decimal e);

        /// <summary>
        /// [In, Out] on the output copies the caller's struct in and the filled struct back, while
        /// the input is copied in only.
        /// </summary>
        void CalcTokureiForFuhyoKani(
            [In] ref TokureiKaniInputParam tokureiKaniInput,
            [In, Out] ref TokureiOutputKani tokureiOutputKani);

        void CalcTokureiForFuhyoGensokuKeigenuriagewariai(
            [In] ref TokureiGensokuInputParamKeigenuriagewariai tokureiGensokuInput,
            [In, Out] ref TokureiOutputGensoku tokureiOutputGensoku);

        void CalcTokureiForFuhyoGensokuKeigenshiirewariai(
            [In] ref TokureiGensokuInputParamKouritoukeigenshiirewariai tokureiGensokuInput,
            [In, Out] ref TokureiOutputGensoku tokureiOutputGensoku);
    }

    /// <summary>
    /// Amounts already assigned to one bucket; one instance feeds Keigen8 and another Hyoujun10.
    /// </summary>
    [ComVisible(true)]
    public struct TokureiGensokuInputParamKanou
    {
        [MarshalAs(UnmanagedType.Currency)]
        public decimal ZeikomiUriage;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal ZeikomiUriageHenkan;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal ZeikomiKashidaore;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal ZeikomiKashidaoreKaisyu;
    }

    /// <summary>
    /// Three KonnanColumn entries are marshalled inline; the other Gensoku input has two but is
    /// processed the same way.
    /// </summary>
    [ComVisible(true)]
    public struct TokureiGensokuInputParamKeigenuriagewariai
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public TokureiGensokuInputParamKonnanColumn[] KonnanColumn;
        public TokureiGensokuInputParamKanou KanouKeigen8;
        public TokureiGensokuInputParamKanou KanouHyoujun10;
    }

    [ComVisible(true)]
    public struct TokureiGensokuInputParamKonnanColumn
    {
        /// <summary>
        /// A bool in a marshalled struct defaults to a 4-byte Win32 BOOL, which COM callers must
        /// lay out to match; when true, the ratio fields are ignored and the split is half and
        /// half.
        /// </summary>
        public bool IsWariaiKeisanKonnan;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal KonnanZeikomiUriage;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal KonnanZeikomiUriageHenkan;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal KonnanZeikomiKashidaore;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal KonnanZeikomiKashidaoreKaisyu;
        /// <summary>
        /// Numerator and denominator of the Keigen8 share; CalculateKeigenWariai clamps zero,
        /// negative and oversized values to 0 or 1.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal KeigenWariaiBunshi;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal KeigenWariaiBunbo;
    }

    [ComVisible(true)]
    public struct TokureiGensokuInputParamKouritoukeigenshiirewariai
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public TokureiGensokuInputParamKonnanColumn[] KonnanColumn;
        public TokureiGensokuInputParamKanou KanouKeigen8;
        public TokureiGensokuInputParamKanou KanouHyoujun10;
    }

    [ComVisible(true)]
    public struct TokureiKaniInputParam
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public TokureiKaniInputParamKonnanColumn[] KonnanColumn;
        public TokureiKaniInputParamKanou KanouKeigen8;
        public TokureiKaniInputParamKanou KanouHyoujun10;
    }

    /// <summary>
    /// Six inline per-group elements whose index matches Jigyo in TokureiOutputKani, plus amounts
    /// that apply to the whole input.
    /// </summary>
    [ComVisible(true)]
    public struct TokureiKaniInputParamKanou
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public TokureiKaniInputParamKanouJigyoKingaku[] Jigyo;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal ZeikomiKashidaore;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal ZeikomiKashidaoreKaisyu;
    }

    [ComVisible(true)]
    public struct TokureiKaniInputParamKanouJigyoKingaku
    {
        [MarshalAs(UnmanagedType.Currency)]
        public decimal ZeikomiUriage;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal ZeikomiUriageHenkan;
    }

    [ComVisible(true)]
    public struct TokureiKaniInputParamKonnanColumn
    {
        /// <summary>
        /// 1 to 6 picks an output group; 0 leaves the column out.
        /// </summary>
        public int JigyoBunrui;
        public bool IsWariaiKeisanKonnan;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal KonnanZeikomiUriage;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal KonnanZeikomiUriageHenkan;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal KonnanZeikomiKashidaore;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal KonnanZeikomiKashidaoreKaisyu;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal KeigenWariaiBunshi;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal KeigenWariaiBunbo;
    }
}
