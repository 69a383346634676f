/*
 * Declares a dual COM interface whose money arguments and results cross the boundary as COM
 * Currency values. Its three struct-based methods read an input struct and write their results
 * into an output struct that the caller owns.
 */
using System;
using System.Runtime.InteropServices;

namespace calcshohizei
{
    /// <summary>
    /// COM clients bind to this fixed Guid and, through the dual vtable, to the order of the
    /// members, so changing either breaks existing callers.
    /// </summary>
    [Guid("61352FA6-515F-46C4-89FE-284D4F70E340")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true)]
    public interface ICalcDecimal
    {
        /// <summary>
        /// Currency is a 64-bit integer scaled by 10,000, so decimals lose any digits past four
        /// places, and values outside about ±922 trillion cannot be converted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal AkakeruKakkoBwaruCKaakotojiWithRoundDown([MarshalAs(UnmanagedType.Currency)] decimal a, [MarshalAs(UnmanagedType.Currency)] decimal b, [MarshalAs(UnmanagedType.Currency)] decimal c);

        [return: MarshalAs(UnmanagedType.Currency)]
        decimal AkakeruBwaruCWithRoundDown([MarshalAs(UnmanagedType.Currency)] decimal a, [MarshalAs(UnmanagedType.Currency)] decimal b, [MarshalAs(UnmanagedType.Currency)] decimal c);

        [return: MarshalAs(UnmanagedType.Currency)]
        decimal ExTokureiCalcKeigen([MarshalAs(UnmanagedType.Currency)] decimal a, [MarshalAs(UnmanagedType.Currency)] decimal b, [MarshalAs(UnmanagedType.Currency)] decimal c, [MarshalAs(UnmanagedType.Currency)] decimal d, [MarshalAs(UnmanagedType.Currency)] decimal e);

        [return: MarshalAs(UnmanagedType.Currency)]
        decimal ExTokureiCalc([MarshalAs(UnmanagedType.Currency)] decimal a, [MarshalAs(UnmanagedType.Currency)] decimal b, [MarshalAs(UnmanagedType.Currency)] decimal c, [MarshalAs(UnmanagedType.Currency)] decimal d, [MarshalAs(UnmanagedType.Currency)] decimal e);

        /// <summary>
        /// The output struct is passed [In, Out] by ref, so the caller's values are copied in and
        /// the filled struct is copied back.
        /// </summary>
        void CalcTokureiForFuhyoKani([In] ref TokureiKaniInputParam tokureiKaniInput, [In, Out] ref TokureiOutputKani tokureiOutputKani);
        
        void CalcTokureiForFuhyoGensokuKeigenuriagewariai([In] ref TokureiGensokuInputParamKeigenuriagewariai tokureiGensokuInput, [In, Out] ref TokureiOutputGensoku tokureiOutputGensoku);

        void CalcTokureiForFuhyoGensokuKeigenshiirewariai([In] ref TokureiGensokuInputParamKouritoukeigenshiirewariai tokureiGensokuInput, [In, Out] ref TokureiOutputGensoku tokureiOutputGensoku);
    }
}
