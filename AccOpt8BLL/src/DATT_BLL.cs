/*
 * Static insert, update, delete and detail methods keyed by a DATT_DAL object or an id string. As
 * written, the bool methods return false and DetailDATT returns null.
 */
using AccOpt8DAL;
namespace AccOpt8BLL
{
    public class DATT_BLL
    {
        public static bool InsertDATT(DATT_DAL dATT)
        {
            return false;
        }
        public static bool UpdateDATT(DATT_DAL dATT)
        {
           return false;
        }

        public static bool DeleteDATT(string sDATT_Id)
        {
           return false;
        }

        public static DATT_DAL DetailDATT(string sDATT_Id)
        {
            return null;
        }
    }
}
