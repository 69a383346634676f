/*
 * Describes one row of the Kotei_Mei table: a text field, an unsigned 64-bit date value, a
 * Currency amount and two more text fields, laid out for COM marshaling.
 */
using System.Runtime.InteropServices;

namespace calcshohizei.Structs
{
    [ComVisible(true)]
    public struct StKazeiShireMeisaiDotNet_Info
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string szShisanType;                             //042 金額            char[3]      資産の種類STZ[008][002],char[128]
        /// <summary>
        /// U8 passes the full unsigned 64-bit value across unchanged, with no date conversion by
        /// the marshaler.
        /// </summary>
        [MarshalAs(UnmanagedType.U8)]
        public ulong lSyutokuDate;                              //043 交付を受けた資産の引渡し等を受けた日STZ[008][003],STZ[008][002],1サブ2サブは...,STZ[008][003]date/*年月日分割分付き*/
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mSyutokuKagaku;                          //044 資産の取得価額       STpre[:][=],STZ[008][004],STZ[008][027,003,002],STZ[008][032,003,002],char[10],incom[8],デフォルトゼロ充て
        [MarshalAs(UnmanagedType.BStr)]
        public string szTorihikiName;                           //045+ 取引先の氏名又は名称   char[3(20)]  STZ[008][007],char[32]
        [MarshalAs(UnmanagedType.BStr)]
        public string szTorhikiAddr;                            //取引先の所在地 char[3(50)]          STZ[008][008],char[32]
    }
}
