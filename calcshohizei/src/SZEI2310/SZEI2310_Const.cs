namespace calcshohizei.SZEI2310
{
    /// <summary>
    /// 2023年以後の計算で使う定数
    /// </summary>
    internal static class SZEI2310_Const
    {
        /// <summary>
        /// 税率（kin の列と同じ番号）
        /// </summary>
        internal enum ZEIRITU
        {
            ZEIRITU_ZERO = 0,               // 3%
            ZEIRITU_GO = 1,                 // 5%
            ZEIRITU_HACHI_KEIKASOTI = 2,    // 8%（経過措置）
            ZEIRITU_JYU = 3,                // 10%
            ZEIRITU_HACHI_KEIGEN = 4,       // 8%（軽減）
        }

        /// <summary>
        /// 売上細目表の項目
        /// </summary>
        internal enum URIAGE
        {
            KINGAKU_NUKI = 0,               // 課税売上額（税抜）
            TAXAMOUNT = 1,                  // 消費税額
            KINGAKU_KOMI = 2,               // 課税売上額（税込）
            ITAKU_TESU = 3,                 // 委託販売手数料
            KINGAKU_NUKI_HEN = 4,           // 売上返還等（税抜）
            TAXAMOUNT_HEN = 5,              // 売上返還等の消費税額
            KINGAKU_KOMI_HEN = 6,           // 売上返還等（税込）
        }

        /// <summary>
        /// 事業区分（第一種～第六種）
        /// </summary>
        internal enum JIGYOUSYU
        {
            TSDO1 = 1,
            TSDO2 = 2,
            TSDO3 = 3,
            TSDO4 = 4,
            TSDO5 = 5,
            TSDO6 = 6,
        }
    }
}
