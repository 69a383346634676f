/*
 * Defines two COM-visible structs laid out for passing across COM. One is a column describing a
 * business category whose split may be hard to calculate. The other carries six per-category
 * amounts plus bad-debt totals. Their decimals are marshalled as OLE Currency.
 */
using System.Runtime.InteropServices;

namespace calcshohizei
{
    [ComVisible(true)]
    public struct TokureiKaniInputParamKonnanColumn
    {
        public int JigyoBunrui;
        public bool IsWariaiKeisanKonnan;
        /// <summary>
        /// Currency marshalling carries a 64-bit integer scaled to four decimal places, so finer
        /// fractions do not survive the trip.
        /// </summary>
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
        /// <summary>事業の区分が未選択であるか否かを取得します</summary>
        public bool IsNonSelectJigyoBunrui
        {
            get
            {
                // A zero category counts as unselected, so a default-initialised column reports
                // true.
                return JigyoBunrui == 0;
            }
        }
    }
    [ComVisible(true)]
    public struct TokureiKaniInputParamKanou
    {
        /// <summary>
        /// The marshaller expects exactly six elements. The constructor allocates six, but
        /// default(TokureiKaniInputParamKanou) or a fresh array of these structs skips the
        /// constructor and leaves Jigyo null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public TokureiKaniInputParamKanouJigyoKingaku[] Jigyo;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal ZeikomiKashidaore;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal ZeikomiKashidaoreKaisyu;
        //struct配列初期化のため、コンストラクタ定義必須
        public TokureiKaniInputParamKanou()
        {
            ZeikomiKashidaore = default(decimal);
            ZeikomiKashidaoreKaisyu = default(decimal);
            Jigyo = new TokureiKaniInputParamKanouJigyoKingaku[6];
            for (int i = 0; i < Jigyo.Length; i++)
            {
                Jigyo[i] = default(TokureiKaniInputParamKanouJigyoKingaku);
            }
        }
    }
}
