/*
 * Describes one row of KzJoto_Mei. It matches StKazeiShireMeisaiDotNet_Info field for field except
 * for the extra byKeizoku byte, so the two row types cannot be swapped in the parent's arrays.
 */
using System.Runtime.InteropServices;

namespace calcshohizei.Structs
{
    [ComVisible(true)]
    public struct StKzJotoMeisaiDotNet_Info
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string szShisanType;                             //042 金額            char[3]      資産の種類STZ[008][002],char[128]
        [MarshalAs(UnmanagedType.U8)]
        public ulong lSyutokuDate;                              //043 交付を受けた資産の引渡し等を受けた日STZ[008][003],STZ[008][002],1サブ2サブは...,STZ[008][003]date/*年月日分割分付き*/
        /// <summary>
        /// This byte sits between the date and the amount, so every later field lands at a
        /// different native offset than in the sibling row struct.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public byte byKeizoku;                                  //044経費か繰延資産の区分
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mSyutokuKagaku;                          //045 資産の取得価額       STpre[:][=],STZ[008][004],STZ[008][027,003,002],STZ[008][032,003,002],char[10],incom[8],デフォルトゼロ充て
        [MarshalAs(UnmanagedType.BStr)]
        public string szTorihikiName;                           //046 取引先の氏名又は名称   char[3(20)]  STZ[008][007],char[32]
        [MarshalAs(UnmanagedType.BStr)]
        public string szTorhikiAddr;                            //047 取引先の所在地       char[3(50)]  STZ[008][008],char[32]
    }
}
