using System;

namespace calcshohizei.Common
{
    // #Region "共通の定数・変数の宣言"
    /// <summary>
    /// コンバートクラス
    /// </summary>
    public static partial class CConv
    {
        /// <summary>
        /// 各様式の最大の付表 (平成16年改正)
        /// </summary>
        public const short SHINKOKU_MAX_2004 = 2; // 申告書数
        public const short YOUSI_MAX_2004 = 5; // 様式数
        public const short MEISAI_MAX_2004 = 60; // 明細書の行数
        public const short COLUM_MAX_2004 = 6; // 明細書の列数
        /// <summary>
        /// 各様式の最大の付表 (平成23年改正)
        /// </summary>
        public const short SHINKOKU_MAX_2310 = 2; // 申告書数
        public const short YOUSI_MAX_2310 = 6; // 様式数
        public const short MEISAI_MAX_2310 = 60; // 明細書の行数
        public const short COLUM_MAX_2310 = 6; // 明細書の列数

        /// <summary>
        /// 申告書の種類
        /// </summary>
        public const short SHINKOKU_IPPAN = 0; // 一般申告書式
        public const short SHINKOKU_KANI = 1; // 簡易申告書式

        /// <summary>
        /// 申告書/付表番号
        /// </summary>
        public const short REP_SHINKOKUSYO = 0;
        /// <summary>
        /// 付表１―１
        /// </summary>
        public const short FUHYO_1_1 = 1;
        /// <summary>
        /// 付表１―２
        /// </summary>
        public const short FUHYO_1_2 = 2;
        /// <summary>
        /// 付表２―１
        /// </summary>
        public const short FUHYO_2_1 = 3;
        /// <summary>
        /// 付表２―２
        /// </summary>
        public const short FUHYO_2_2 = 4;

        /// <summary>
        /// 付表４―１
        /// </summary>
        public const short FUHYO_4_1 = 1;
        /// <summary>
        /// 付表４―２
        /// </summary>
        public const short FUHYO_4_2 = 2;
        /// <summary>
        /// 付表５―１
        /// </summary>
        public const short FUHYO_5_1 = 3;
        /// <summary>
        /// 付表５―２
        /// </summary>
        public const short FUHYO_5_2 = 4;
        /// <summary>
        /// 付表６
        /// </summary>
        public const short FUHYO_6 = 5;
        /// <summary>
        /// 丸め処理
        /// </summary>
        /// <param name="sw">[入力]1：四捨五入,2：切捨て,3：切上げ</param>
        /// <param name="keta">[入力]丸め桁(1:整数)</param>
        /// <param name="suu">[入力]数値</param>
        /// <returns>丸め後の数値</returns>
        public static decimal SuuConv(short sw, short keta, decimal suu)
        {
            // The first keta digits give the scale factor for half-up rounding: keta 1 gives 1
            // (integer), keta 3 gives 100 (two decimal places).
            string str11 = "1000000000000000000000000000000";
            decimal dec;


            // Capping keta at 10 keeps the scale at most 1000000000, so half-up rounding keeps no
            // more than nine decimal places.
            if (keta > 10)
            {
                keta = 10;
            }

            short n = 0;
            dec = 0.0M;
            // Rounding works on the magnitude and the sign is restored at the end, so each mode
            // acts symmetrically about zero.
            if (suu < 0)
            {
                n = 1;
                suu = suu * -1;
            }

            // A sw other than 1, 2 or 3 matches no case and returns 0.
            switch (sw)
            {
                case 1:
                    // 丸め（四捨五入）
                    keta = (short)(keta - 1);
                    dec = decimal.Parse(str11.Substring(0, keta + 1));

                    // Example with keta 3: 2.345 * 100 = 234.5, plus 0.5 floors to 235, giving
                    // 2.35; with the sign restored, -2.345 gives -2.35.
                    dec = Math.Floor(suu * dec + 0.5M) / dec;

                    break;
                // On the magnitude this truncates toward zero: -2.7 gives -2.
                case 2:
                    // 切捨て
                    dec = Math.Floor(suu);
                    break;
                // On the magnitude this rounds away from zero: -2.1 gives -3.
                case 3:
                    // 切上げ
                    dec = Math.Ceiling(suu);
                    break;
            }

            if (n != 0)
            {
                dec = dec * -1;
            }

            return dec;
        }

        /// <summary>
        /// 切捨処理
        /// </summary>
        /// <param name="suu">[入力]数値</param>
        /// <returns>切捨て後の数値</returns>
        public static decimal Floor(decimal suu)
        {
            // Truncation ignores keta, so 0 here has no effect and the result is always a whole
            // number.
            return SuuConv(2, 0, suu);
        }



    }
    // #End Region
}
