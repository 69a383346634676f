/*
 * Holds truncating decimal arithmetic and the entry points for the 特例 calculations. The four
 * formula methods multiply and divide decimals, pass intermediate quotients through
 * RoundFloorForDivide, and truncate the final result toward zero. The three Calc methods call
 * Clear on the caller's output struct and then run its Calculate with the given input, in that
 * order.
 */
using System;

namespace calcshohizei
{
    internal static class CalcDecimalUtil
    {
        internal static decimal AkakeruKakkoBwaruCKaakotojiWithRoundDown(decimal a, decimal b, decimal c)
        {
            // A zero a or b returns 0 before any division, so c can be 0 only in that case.
            // Otherwise a zero c throws DivideByZeroException.
            if (a == 0 || b == 0)
            {
                return 0;
            }

            // The quotient is cut first and then multiplied. Example: a=1000, b=1, c=3 gives 1000
            // × 0.3333333333333333333333333 = 333.33…, which truncates to 333.
            return decimal.Truncate(a * RoundFloorForDivide(b / c));
        }

        internal static decimal AkakeruBwaruCWithRoundDown(decimal a, decimal b, decimal c)
        {
            if (a == 0 || b == 0)
            {
                return 0;
            }

            // Here the product comes before the division, so no intermediate quotient is cut.
            // Example: a=1000, b=8, c=108 gives 8000/108 = 74.07…, returned as 74.
            return decimal.Truncate(a * b / c);
        }

        internal static decimal ExTokureiCalcKeigen(decimal a, decimal b, decimal c, decimal d, decimal e)
        {
            // d and e are not checked, so a zero e throws once a, b and c are all non-zero.
            if (a == 0 || b == 0 || c == 0)
            {
                return 0;
            }

            return decimal.Truncate(a * RoundFloorForDivide(b / c) * RoundFloorForDivide(d / e));
        }

        internal static decimal ExTokureiCalc(decimal a, decimal b, decimal c, decimal d, decimal e)
        {
            // f is not truncated before the subtraction. Example: a=1000, b=1, c=2, d=1, e=2 makes
            // f 500, and the result is 500 × 0.5 = 250. A zero a, b or c sets f to 0, so the whole
            // of a is scaled by d/e.
            var f = a == 0 || b == 0 || c == 0 ? 0 : a * RoundFloorForDivide(b / c);
            return decimal.Truncate((a - f) * RoundFloorForDivide(d / e));
        }

        /// <summary>
        /// 簡易課税用 特例計算用メソッド
        /// </summary>
        internal static void CalcTokureiForFuhyoKani(ref TokureiKaniInputParam tokureiKaniInput, ref TokureiOutputKani tokureiOutputKani)
        {
            tokureiOutputKani.Clear();
            tokureiOutputKani.Calculate(ref tokureiKaniInput);
        }

        /// <summary>
        /// 原則課税用 特例計算用メソッド
        /// </summary>
        internal static void CalcTokureiForFuhyoGensokuKeigenuriagewariai(ref TokureiGensokuInputParamKeigenuriagewariai tokureiGensokuInput, ref TokureiOutputGensoku tokureiOutputGensoku)
        {
            tokureiOutputGensoku.Clear();
            tokureiOutputGensoku.Calculate(ref tokureiGensokuInput);
        }

        /// <summary>
        /// 原則課税用 特例計算用メソッド
        /// </summary>
        internal static void CalcTokureiForFuhyoGensokuKeigenshiirewariai(ref TokureiGensokuInputParamKouritoukeigenshiirewariai tokureiGensokuInput, ref TokureiOutputGensoku tokureiOutputGensoku)
        {
            tokureiOutputGensoku.Clear();
            tokureiOutputGensoku.Calculate(ref tokureiGensokuInput);
        }

        /// <summary>
        /// Truncates a quotient whose scale is above 15, never rounding up: scales 16 to 25 lose
        /// their last place, higher scales are cut to 25 places. A value that already has 15 or
        /// fewer places is returned unchanged. Example: 1/3 has scale 28 and becomes
        /// 0.3333333333333333333333333.
        /// </summary>
        internal static decimal RoundFloorForDivide(decimal value)
        {
            const int max = 15;
            int[] bit = decimal.GetBits(value);
            // Bits 16 to 23 of the fourth GetBits element hold the scale, which is the count of
            // digits after the decimal point.
            byte flags = (byte)((bit[3] >> 16) & 0xFF);
            if (flags <= max)
            {
                return value;
            }

            decimal decimalA;
            if (flags >= 16 && flags <= 25)
            {
                decimalA = (decimal)Math.Pow(10.0, flags - 1);
            }
            else
            {
                decimalA = (decimal)Math.Pow(10.0, 25);
            }

            return decimal.Truncate(value * decimalA) / decimalA;
        }
    }
}
