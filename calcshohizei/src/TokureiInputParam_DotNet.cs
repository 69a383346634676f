/*
 * Defines three COM-visible input structs, each grouping tax-included Currency amounts; one of
 * them also adds a bool flag and two more Currency values.
 */
using System.Runtime.InteropServices;

namespace calcshohizei
{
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

    [ComVisible(true)]
    public struct TokureiGensokuInputParamKonnanColumn
    {
        /// <summary>
        /// With no MarshalAs, a bool field in a marshaled struct defaults to a 4-byte Win32 BOOL,
        /// not a one-byte value.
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
        [MarshalAs(UnmanagedType.Currency)]
        public decimal KeigenWariaiBunshi;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal KeigenWariaiBunbo;
    }

    [ComVisible(true)]
    public struct TokureiKaniInputParamKanouJigyoKingaku
    {
        /// <summary>
        /// Holds only the first two amounts of TokureiGensokuInputParamKanou, without its two
        /// Kashidaore fields.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal ZeikomiUriage;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal ZeikomiUriageHenkan;
    }


}
