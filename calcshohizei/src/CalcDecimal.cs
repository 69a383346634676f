/*
 * Exposes the decimal arithmetic and the 特例 calculations to COM callers. Each method hands its
 * arguments unchanged to the CalcDecimalUtil method of the same name and returns, or fills in,
 * what that method produces. Decimal arguments and results cross the boundary as COM CURRENCY
 * values, which hold four decimal places. The struct methods take the input by reference as [In]
 * and the output as [In, Out], so the filled output travels back to the caller.
 */
using System.Runtime.InteropServices;

namespace calcshohizei
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients reach these members only through ICalcDecimal. The
    /// fixed Guid keeps the class identifier the same from build to build.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("75125EB6-1558-4A1E-8CAB-C3E92A3DAB16")]
    public class CalcDecimal : ICalcDecimal
    {
        /// <summary>
        /// Because of the Currency marshalling, inputs arrive with at most four decimal places,
        /// although CalcDecimalUtil itself works at full decimal precision.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Currency)]
        public decimal AkakeruBwaruCWithRoundDown([MarshalAs(UnmanagedType.Currency)] decimal a, [MarshalAs(UnmanagedType.Currency)] decimal b, [MarshalAs(UnmanagedType.Currency)] decimal c)
        {
            return CalcDecimalUtil.AkakeruBwaruCWithRoundDown(a, b, c);
        }

        [return: MarshalAs(UnmanagedType.Currency)]
        public decimal AkakeruKakkoBwaruCKaakotojiWithRoundDown([MarshalAs(UnmanagedType.Currency)] decimal a, [MarshalAs(UnmanagedType.Currency)] decimal b, [MarshalAs(UnmanagedType.Currency)] decimal c)
        {
            return CalcDecimalUtil.AkakeruKakkoBwaruCKaakotojiWithRoundDown(a, b, c);
        }

        /// <summary>
        /// The output struct is marshalled back after the call, so the caller sees whatever
        /// CalcDecimalUtil wrote into it.
        /// </summary>
        public void CalcTokureiForFuhyoGensokuKeigenshiirewariai([In] ref TokureiGensokuInputParamKouritoukeigenshiirewariai tokureiGensokuInput, [In, Out] ref TokureiOutputGensoku tokureiOutputGensoku)
        {
            CalcDecimalUtil.CalcTokureiForFuhyoGensokuKeigenshiirewariai(ref tokureiGensokuInput, ref tokureiOutputGensoku);
        }

        public void CalcTokureiForFuhyoGensokuKeigenuriagewariai([In] ref TokureiGensokuInputParamKeigenuriagewariai tokureiGensokuInput, [In, Out] ref TokureiOutputGensoku tokureiOutputGensoku)
        {
            CalcDecimalUtil.CalcTokureiForFuhyoGensokuKeigenuriagewariai(ref tokureiGensokuInput, ref tokureiOutputGensoku);
        }

        public void CalcTokureiForFuhyoKani([In] ref TokureiKaniInputParam tokureiKaniInput, [In, Out] ref TokureiOutputKani tokureiOutputKani)
        {
            CalcDecimalUtil.CalcTokureiForFuhyoKani(ref tokureiKaniInput, ref tokureiOutputKani);
        }

        [return: MarshalAs(UnmanagedType.Currency)]
        public decimal ExTokureiCalc([MarshalAs(UnmanagedType.Currency)] decimal a, [MarshalAs(UnmanagedType.Currency)] decimal b, [MarshalAs(UnmanagedType.Currency)] decimal c, [MarshalAs(UnmanagedType.Currency)] decimal d, [MarshalAs(UnmanagedType.Currency)] decimal e)
        {
            return CalcDecimalUtil.ExTokureiCalc(a, b, c, d, e);
        }

        [return: MarshalAs(UnmanagedType.Currency)]
        public decimal ExTokureiCalcKeigen([MarshalAs(UnmanagedType.Currency)] decimal a, [MarshalAs(UnmanagedType.Currency)] decimal b, [MarshalAs(UnmanagedType.Currency)] decimal c, [MarshalAs(UnmanagedType.Currency)] decimal d, [MarshalAs(UnmanagedType.Currency)] decimal e)
        {
            return CalcDecimalUtil.ExTokureiCalcKeigen(a, b, c, d, e);
        }
    }
}
