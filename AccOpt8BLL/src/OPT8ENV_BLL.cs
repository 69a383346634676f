/*
 * Holds one PRG settings object and exposes its program name, file names, directories and version
 * number as read/write properties. The constructor seeds three file names and a version number
 * before any caller sees the object.
 */
using AccOpt8DAL;

namespace AccOpt8BLL
{
    public class OPT8ENV_BLL
    {
        /// <summary>
        /// Created with the object and shared by every property below, so a set through one
        /// property is read back through the matching get.
        /// </summary>
        public AccOpt8DAL.PRG prg = new PRG();

        public OPT8ENV_BLL()
        {
            // Only these four fields are seeded; PRGNAME, PRGDIR and PRGWORKDIR keep whatever PRG
            // starts with until a caller sets them.
            prg.PRGLOCALFILE = "SACCOPT8LG";
            prg.PRGEXIMFILE = "SACCOPT8TMP";
            prg.PRGIMPORTFILE = "SACCOPT8IMTMP";
            prg.PRGSCMVERNUM = 190000;
        }

        public void PRGLoad(ref AccOpt8DAL.PRG oPRG)
        {
            // Hands this object's prg to the caller through the ref parameter.
            oPRG = prg;
        }

        public string PRGNAME
        {
            get
            {
                return prg.PRGNAME;
            }
            set
            {
                prg.PRGNAME = value;
            }
        }

        public string PRGLOCALFILE
        {
            get
            {
                return prg.PRGLOCALFILE;
            }
            set
            {
                prg.PRGLOCALFILE = value;
            }
        }

        public long PRGSCMVERNUM
        {
            get
            {
                return prg.PRGSCMVERNUM;
            }
            set
            {
                prg.PRGSCMVERNUM = value;
            }
        }

        public string PRGIMPORTFILE
        {
            get
            {
                return prg.PRGIMPORTFILE;
            }
            set
            {
                prg.PRGIMPORTFILE = value;
            }
        }

        public string PRGEXIMFILE
        {
            get
            {
                return prg.PRGEXIMFILE;
            }
            set
            {
                prg.PRGEXIMFILE = value;
            }
        }

        public string PRGDIR
        {
            get
            {
                return prg.PRGDIR;
            }
            set
            {
                prg.PRGDIR = value;
            }
        }

        public string PRGWORKDIR
        {
            get
            {
                return prg.PRGWORKDIR;
            }
            set
            {
                prg.PRGWORKDIR = value;
            }
        }

    }
}
