using System.Data;
using static AccOpt8DAL.SqlHelper;

namespace AccOpt8DAL
{
    /// <summary>
    /// データ（KDAT）の1行
    /// </summary>
    public class KDAT
    {
        /// <summary>データNo</summary>
        public int KDAT_No { get; set; }
        /// <summary>利用状態</summary>
        public int KDAT_UseStatus { get; set; }
        /// <summary>ADXデータID</summary>
        public byte[] KDAT_DATT_ID { get; set; }
        /// <summary>最新名</summary>
        public string KDAT_KSHT_SaishinName { get; set; }
        /// <summary>会社名</summary>
        public string KDAT_DATT_KaisyaName { get; set; }
        /// <summary>期首日</summary>
        public int KDAT_DATT_KishuDate { get; set; }
        /// <summary>期末日</summary>
        public int KDAT_DATT_KimatuDate { get; set; }
        /// <summary>決算期</summary>
        public short KDAT_DATT_Kessanki { get; set; }
        /// <summary>備考</summary>
        public string KDAT_DATT_Biko { get; set; }
        /// <summary>会計事務所名</summary>
        public string KDAT_AccountOffice { get; set; }
    }

    /// <summary>
    /// 選択中データの情報
    /// </summary>
    public static class KDATDB
    {
        /// <summary>データNo</summary>
        public static long KDAT_No;
        /// <summary>利用状態</summary>
        public static long KDAT_UseStatus;
        /// <summary>ADXデータID（文字列）</summary>
        public static string KDAT_DATT_ID = string.Empty;
        /// <summary>最新名</summary>
        public static string KDAT_KSHT_DatSaishinName = string.Empty;
        /// <summary>会社名</summary>
        public static string KDAT_DATT_DatkaishaName = string.Empty;
        /// <summary>期首日</summary>
        public static long KDAT_DATT_DatAtStart;
        /// <summary>期末日</summary>
        public static long KDAT_DATT_DatAtEnd;
        /// <summary>備考</summary>
        public static string KDAT_DATT_DatBiko = string.Empty;
        /// <summary>決算期</summary>
        public static int KDAT_DATT_Datkessanki;
        /// <summary>会計事務所名</summary>
        public static string KDAT_AccountOffice = string.Empty;
    }

    /// <summary>
    /// データ（KDAT）のデータアクセス
    /// </summary>
    public class KDAT_DAL
    {
        /// <summary>
        /// データNoの行を取得
        /// </summary>
        /// <param name="nKDATNo">データNo</param>
        /// <returns></returns>
        public static DataTable GetKDATInfoByKDATNo(int nKDATNo)
        {
            return Select("SELECT * FROM KDAT WHERE KDAT_No = @KDAT_No", P("@KDAT_No", nKDATNo));
        }
    }
}
