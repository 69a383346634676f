using System.Data;
using static AccOpt8DAL.SqlHelper;

namespace AccOpt8DAL
{
    /// <summary>
    /// コンボリスト項目（CBIT）の1行
    /// </summary>
    public class CBIT
    {
        /// <summary>リストNo</summary>
        public short CBIT_ListNo { get; set; }
        /// <summary>リスト名</summary>
        public string CBIT_ListName { get; set; }
    }

    /// <summary>
    /// コンボリスト項目（CBIT）のデータアクセス
    /// </summary>
    public class CBIT_DAL
    {
        /// <summary>
        /// コンボIDのリストをリストNo順に取得
        /// </summary>
        /// <param name="nKDATNo">データNo</param>
        /// <param name="nCBIT_ID">コンボID</param>
        /// <returns></returns>
        public static DataTable GetCBITDataByCBIT_ID(int nKDATNo, byte nCBIT_ID)
        {
            return Select("SELECT CBIT_ListNo, CBIT_ListName FROM CBIT WHERE CBIT_KDAT_No = @KDAT_No AND CBIT_ID = @ID ORDER BY CBIT_ListNo",
                P("@KDAT_No", nKDATNo), P("@ID", nCBIT_ID));
        }

        /// <summary>
        /// コンボIDのリストを全て削除
        /// </summary>
        /// <param name="nKDATNo">データNo</param>
        /// <param name="nCBIT_ID">コンボID</param>
        /// <returns></returns>
        public static bool DeleteCBITByID(int nKDATNo, byte nCBIT_ID)
        {
            return TryExecute("DELETE FROM CBIT WHERE CBIT_KDAT_No = @KDAT_No AND CBIT_ID = @ID", P("@KDAT_No", nKDATNo), P("@ID", nCBIT_ID));
        }

        /// <summary>
        /// リスト項目の登録（同じリストNoがあれば名前を置き換える）
        /// </summary>
        /// <param name="nKDATNo">データNo</param>
        /// <param name="nCBIT_ID">コンボID</param>
        /// <param name="nListNo">リストNo</param>
        /// <param name="strListName">リスト名</param>
        /// <returns></returns>
        public static bool InsertCBITByID(int nKDATNo, byte nCBIT_ID, byte nListNo, string strListName)
        {
            return TryExecute("INSERT INTO CBIT (CBIT_KDAT_No, CBIT_ID, CBIT_ListNo, CBIT_ListName) VALUES (@KDAT_No, @ID, @ListNo, @ListName) "
                + "ON DUPLICATE KEY UPDATE CBIT_ListName = @ListName",
                P("@KDAT_No", nKDATNo), P("@ID", nCBIT_ID), P("@ListNo", nListNo), P("@ListName", strListName));
        }
    }
}
