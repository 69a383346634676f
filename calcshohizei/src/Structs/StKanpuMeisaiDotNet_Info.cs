/*
 * Bundles one form's single-byte choices, free text, one money amount and several row tables into
 * a struct that COM can marshal. Each table is a fixed-length inline array of another row struct.
 */
using System.Runtime.InteropServices;

namespace calcshohizei.Structs
{
    [ComVisible(true)]
    public struct StKanpuMeisaiDotNet_Info
    {
        [MarshalAs(UnmanagedType.I1)]
        public byte byKanpuRiyu;                            //１．還付請求の理由                   STZｺﾝﾎﾞ[3]
        /// <summary>
        /// BStr strings carry their own length, so the character limits noted in these trailing
        /// comments are not enforced by the marshaler.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string szKanpuEtc;                            //③ ２．還付請求の理由のその他            STZﾃｷｽﾄﾎﾞｯｸｽ[60],char[120]
        [MarshalAs(UnmanagedType.I1)]
        public byte byKzJoto_Keiri;                             //課税事業者届出書不提出の場合の経理       STZﾗｼﾞｵﾎﾞﾀﾝ
        /// <summary>
        /// ByValArray copies exactly SizeConst elements inline. A default-constructed struct leaves
        /// these arrays null, and an array shorter than 10 makes marshaling throw, so allocate all
        /// ten rows even when fewer are used.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public StKzJotoMeisaiDotNet_Info[] KzJoto_Mei;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public StYusyutuMeisaiDotNet_Info[] Yusyutu_Mei;

        [MarshalAs(UnmanagedType.BStr)]
        public string szBankName;                       //⑤金融機関の名称
        [MarshalAs(UnmanagedType.I1)]
        public byte byBankType;                             //⑤金融機関の種類                     STZﾗｼﾞｵﾎﾞﾀﾝ[3] 1:銀行 2:信金 3:労金
        [MarshalAs(UnmanagedType.BStr)]
        public string szShitenName;                           //    金融機関の支店名                     STZﾃｷｽﾄﾎﾞｯｸｽ[60，char[120]
        [MarshalAs(UnmanagedType.I1)]
        public byte byShitenType;                             //    金融機関の支店の種類                 STZﾗｼﾞｵﾎﾞﾀﾝ[3] 1:本店 2:支店 3:出張所

        [MarshalAs(UnmanagedType.BStr)]
        public string szYokinType;                            //    口座の種類                           STZﾃｷｽﾄﾎﾞｯｸｽ[60],char[120]
        [MarshalAs(UnmanagedType.BStr)]
        public string szKouzaNumber;                          //    口座番号                             STZﾃｷｽﾄﾎﾞｯｸｽ[60],char[120]

        [MarshalAs(UnmanagedType.BStr)]
        public string szTuKanName;                      //⑥ 郵便局等の名称                    STkanpu3tanSZ,char[100]
        [MarshalAs(UnmanagedType.BStr)]
        public string szTukanAddr;                          //    郵便局等の所在地                    STkanpu3tanSZ,char[200]

        [MarshalAs(UnmanagedType.I1)]
        public byte byKeiriHosiki;                    //経理方式
        [MarshalAs(UnmanagedType.I1)]
        public byte bySoneki_Keiri;                             //損益状況書類に係る経理               STZﾗｼﾞｵﾎﾞﾀﾝ
        [MarshalAs(UnmanagedType.I1)]
        public byte byShisan_Keiri;                             //資産負債書類に係る経理               STZﾗｼﾞｵﾎﾞﾀﾝ

        /// <summary>
        /// This table has eight rows, unlike the ten-row tables, so code filling it must stop at
        /// index 7.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public StTorihikiGakuDotNet_Info[] Torihiki_Mei;

        /// <summary>
        /// This is the only money field at this level, and as Currency it keeps at most four
        /// decimal places.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal mShireKojoZei;                       //課税仕入れに係る控除対象仕入税額計算表.仕入控除額 課税仕入れに係る消費税額   

        [MarshalAs(UnmanagedType.I1)]
        public byte bybInputVal;                            //スプレッドに値が入力されているかフラグ

        [MarshalAs(UnmanagedType.BStr)]
        public string szSyotokuType;                      //⑦ 課税所得金額の種類               STZ[008][002],char[5]

        [MarshalAs(UnmanagedType.I1)]
        public byte byTanaoroshi_Keiri;                         //棚卸資産の取得価額の額等の計算明細書の経理方式

        /// <summary>
        /// This table has five rows, so valid indexes run from 0 to 4, and the same inline-array
        /// length rule applies.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public StTanaoroshiDotNet_Info[] Tanoroshi_Mei;

        //固定資産の取得価額の額等の計算明細書
        [MarshalAs(UnmanagedType.I1)]
        public byte byKotei_Keiri;                   //固定資産取得価額等計算明細表の経理方式
        /// <summary>
        /// Uses StKazeiShireMeisaiDotNet_Info as its row type for ten rows, so these rows carry no
        /// byKeizoku field, unlike the rows of KzJoto_Mei.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public StKazeiShireMeisaiDotNet_Info[] Kotei_Mei;          //固定資産取得価額計算明細データ

        [MarshalAs(UnmanagedType.BStr)]
        public string szTokusyuJijo;
    }
}
