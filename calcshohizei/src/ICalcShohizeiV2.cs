/*
 * Extends the plain SumNewTax contract into a dual COM interface. Its overload works on by-ref
 * structs, returns an int and reports text through errorMessage. The interface also adds separate
 * calculation entry points and a set of getters.
 */
using calcshohizei.DataAccess;
using calcshohizei.Structs;
using System;
using System.Runtime.InteropServices;

namespace calcshohizei
{
    [InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true)]
    [Guid("28FC33FE-9C64-4B59-81AE-77477AEB4120")]
    public interface ISZEICalcShohizei : ICalcShohizei
    {
        /// <summary>
        /// Both structs are [In, Out] by ref, so callers get back the updated taxinfo as well as
        /// zShinkoku.
        /// </summary>
        int SumNewTax([In, Out] ref StSaveTaxInfo_DotNet taxinfo, [In, Out] ref StZeiShinkoku_DotNet zShinkoku, int szeiType, out string errorMessage);

        /// <summary>
        /// 一般用計算
        /// </summary>
        int CalcIppan([In] StSaveTaxInfo_DotNet taxinfo, [In, Out] ref StZeiShinkoku_DotNet zShinkoku, int szeiType, out string errorMessage);

        /// <summary>
        /// 簡易用計算
        /// </summary>
        int CalcKani([In] StSaveTaxInfo_DotNet taxinfo, [In, Out] ref StZeiShinkoku_DotNet zShinkoku, int szeiType, out string errorMessage);

        int GetMinashiRate();

        bool GetKanben3();

        bool GetKanben5();

        bool GetKanben8();

        bool GetKanben8Kei();

        bool GetKanben10();

        bool GetKanbenTotal5_1();

        bool GetKanbenTotal5_2();
    }

    public interface ICalcShohizei
    {
        /// <summary>
        /// Returns only a bool and has no error text, unlike the COM overload above.
        /// </summary>
        bool SumNewTax(SZeiCondInfo taxInfo, SZeiReportBase zAdr, int SZeiType);
    }
}
