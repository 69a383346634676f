/*
 * Computes the last day of a one-year period from its first day, using a non-leap month-length
 * table that a Gregorian leap-year test corrects for February.
 */
namespace calcshohizei.Common
{
    /// <summary>
    /// 処理概要 : 年月日操作
    /// </summary>
    public static class CYmd
    {
        #region メンバ変数
        public const short REIWA = 4;
        public const short HEISEI = 3;
        public const short SYOUWA = 2;
        public const short TAISYOU = 1;
        public const short MEIJI = 0;
        #endregion

        #region メソッド
        /// <summary>
        /// A period starting at month 1 day 1 ends at month 12 day 31 of the same year. Any other
        /// start ends a year later on the day before it: month 4 day 15 ends at month 4 day 14. The
        /// method always returns true.
        /// </summary>
        public static bool GetEndDate(int yy, int mm, int dd, out int r_yy,
                                       out int r_mm, out int r_dd)
        {
            if ((mm == 1) && (dd == 1))
            {
                r_yy = yy;
                r_mm = 12;
                r_dd = 31;
            }
            else
            {
                r_yy = yy + 1;

                // mm is at least 2 here, because month 1 day 1 is handled above, so r_mm - 1
                // indexes the table safely. For example, month 3 day 1 ends on day 28 of month 2,
                // or day 29 in a leap year.
                if (dd == 1)
                {
                    r_mm = mm - 1;
                    r_dd = l_max_day[r_mm - 1];

                    if (r_mm == 2)
                    {
                        if (UruuCheck((short)r_yy))
                            r_dd = 29;
                    }
                }
                else
                {
                    r_mm = mm;
                    r_dd = dd - 1;
                }
            }

            return true;
        }
        /// <summary>
        /// A year divisible by 4 is a leap year unless it is a century year not divisible by 400,
        /// so 1900 is not and 2000 is.
        /// </summary>
        private static bool UruuCheck(short year)
        {
            if (year % 4 == 0)
            {
                if (year % 100 == 0 && year % 400 != 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 変数
        private static short[] l_max_day = new short[12] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
        #endregion
    }
}
