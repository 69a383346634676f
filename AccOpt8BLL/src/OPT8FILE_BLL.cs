/*
 * Exposes MAINSTATUS as an instance property backed by static OPT8FILE_DAL.MAINSTATUS, so every
 * instance and the DAL share one status value.
 */
using AccOpt8DAL;

namespace AccOpt8BLL
{
    public class OPT8FILE_BLL
    {
        /// <summary>
        /// メインステータス
        /// </summary>
        public int MAINSTATUS
        {
            get
            {
                return AccOpt8DAL.OPT8FILE_DAL.MAINSTATUS;
            }
            set
            {
                AccOpt8DAL.OPT8FILE_DAL.MAINSTATUS = value;
            }
        }
    }
}
