namespace AccOpt8Main
{
    /// <summary>
    /// N020Dlg の入力桁数
    /// </summary>
    public static class N020inputRectType
    {
        public const int AccSubject = 16;//科目
    }
}
