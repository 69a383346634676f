namespace calcshohizei.SZEI2004
{
    /// <summary>
    /// 付表の行番号（details の index）。No_N は N 行目。
    /// </summary>
    internal enum eRows
    {
        No_0 = 0,
        No_1 = 1,
        No_2 = 2,
        No_3 = 3,
        No_4 = 4,
        No_5 = 5,
        No_6 = 6,
        No_7 = 7,
        No_8 = 8,
        No_9 = 9,
        No_10 = 10,
        No_12 = 12,
        No_13 = 13,
        No_14 = 14,
        No_16 = 16,
        No_17 = 17,
        No_18 = 18,
        No_20 = 20,
        No_21 = 21,
        No_23 = 23,
        No_27 = 27,
        No_28 = 28,
        No_30 = 30
    }
}
