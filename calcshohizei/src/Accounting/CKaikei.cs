/*
 * Maps a date to a zero-based month index within a fiscal year whose start month and day are
 * given; both dates arrive as yyyymmdd integers, and the int overload splits them and delegates to
 * the four-field overload.
 */
using System;

namespace calcshohizei.Accounting
{
    /// <summary>
    /// クラス : CKaikei
    /// 処理概要 : 会計内部月設定
    /// </summary>
    [Serializable]
    public class CKaikei
    {
        #region コンストラクタ

        protected CKaikei()
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 会計内部月取得
        /// </summary>
        /// <param name="targetDate">取得対象 年月日</param>
        /// <param name="kisyuDate">基首起首 年月日</param>
        /// <returns>会計内部月</returns>
        public static int GetNaibuTuki(int targetDate, int kisyuDate)
        {
            // The year is dropped, so a value ending in 0415 yields month 4 and day 15.
            int mon = (targetDate % 10000) / 100;
            int day = (targetDate % 100);
            int kisyuMon = (kisyuDate % 10000) / 100;
            int kisyuDay = (kisyuDate % 100);
            return GetNaibuTuki(mon, day, kisyuMon, kisyuDay);
        }

        /// <summary>
        /// 会計内部月取得
        /// </summary>
        /// <param name="mon">取得 月</param>
        /// <param name="day">取得 日</param>
        /// <param name="kisyuMon">基首起首 月</param>
        /// <param name="kisyuDay">基首起首 日</param>
        /// <returns>会計内部月</returns>
        public static int GetNaibuTuki(int mon, int day, int kisyuMon, int kisyuDay)
        {
            // Month 0 maps to 0 and month 13 maps to 12 before the range check; any other month
            // outside 1 to 12, or a day outside 1 to 31, returns -1.
            if (mon == 0) return 0;
            if (mon == 13) return 12;
            if ((mon < 1) || (mon > 13) || (day < 1) || (day > 31)) return -1;

            // For a year starting mid-month, a day on or after kisyuDay counts toward the next
            // month, and the later decrement shifts it back. With a start of month 4 day 21, month
            // 5 day 10 gives 5-4-1 = 0, and month 5 day 25 gives 6-4-1 = 1.
            if (kisyuDay != 1)
            {
                if (day >= kisyuDay) mon++;
                if (mon > 12) mon -= 12;
            }

            int r = mon - kisyuMon; if (r < 0) r += 12;
            if ((r < 0) || (r > 12)) return -1;

            if (kisyuDay != 1)
            {
                r--; if (r < 0) r += 12;
            }

            return (r);
        }

        #endregion
    }
}
