/*
 * Routes a caller's setup, data-file settings and display settings to one OPT8ADX_DAL object, so
 * this class holds no state of its own beyond the ADX_DAL field. Each method calls the DAL method
 * of the same name and hands its result back. Each property reads or writes one DAL member,
 * usually of the same name; BASENAME maps to BaseName, PrevDataCnt to pPrevDATACnt, and both
 * ADXUSERID and User map to User. Because ADX_DAL is created in its field initializer, every
 * OPT8ADX_BLL instance starts with its own DAL object, and settings made on one instance are not
 * seen by another unless the field is shared.
 */
using AccOpt8DAL;

namespace AccOpt8BLL
{
    /// <summary>
    /// Facade over one OPT8ADX_DAL instance. Every member reads or writes that instance, and the
    /// methods return its status codes unchanged.
    /// </summary>
    public class OPT8ADX_BLL
    {
        /// <summary>
        /// The int result is not checked or translated here, so callers must read the DAL's status
        /// code themselves. The same holds for the four other int methods below.
        /// </summary>
        public int ADXCreate()
        {
            return ADX_DAL.ADXCreate();
        }

        public int ADXLoad()
        {
            return ADX_DAL.ADXLoad();
        }

        public int ADXGetGengoCreate()
        {
            return ADX_DAL.ADXGetGengoCreate();
        }

        public int ADXGetGengoRelease()
        {
            return ADX_DAL.ADXGetGengoRelease();
        }
        public int ADXLANINFO()
        {
            return ADX_DAL.ADXLANINFO();
        }

        /// <summary>
        /// sGUID is passed by ref, so the string the DAL produces is written straight into the
        /// caller's variable. pGUID is forwarded as it is, with no null or length check in this
        /// class.
        /// </summary>
        public void GUIDConvert(byte[] pGUID, ref string sGUID)
        {
            ADX_DAL.GUIDConvert(pGUID, ref sGUID);
        }

        /// <summary>
        /// Write-only. The value goes straight to the data layer and cannot be read back here.
        /// </summary>
        public string PRGDIR
        {
            set
            {
                ADX_DAL.PRGDIR = value;
            }
        }

        /// <summary>
        /// Like PRGDIR, this property has only a setter, so the working directory cannot be read
        /// back through this class.
        /// </summary>
        public string PRGWORKDIR
        {
            set
            {
                ADX_DAL.PRGWORKDIR = value;
            }
        }

        /// <summary>
        /// ADXUSERID reads and writes the database user, as User does.
        /// </summary>
        public string ADXUSERID
        {
            get
            {
                return ADX_DAL.User;
            }
            set
            {
                ADX_DAL.User = value;
            }
        }

        /// <summary>
        /// DatNo and the Dat properties after it keep no copy here. A value set through them is
        /// read back only through the DAL getter, so the getter returns whatever the DAL holds when
        /// it is called.
        /// </summary>
        public int DatNo
        {
            get
            {
                return ADX_DAL.DatNo;
            }
            set
            {
                ADX_DAL.DatNo = value;
            }
        }

        public string DatDataIDStr
        {
            get
            {
                return ADX_DAL.DatDataIDStr;
            }
            set
            {
                ADX_DAL.DatDataIDStr = value;
            }
        }

        public string DatSaishinName
        {
            get
            {
                return ADX_DAL.DatSaishinName;
            }
            set
            {
                ADX_DAL.DatSaishinName = value;
            }
        }

        public string DatkaishaName
        {
            get
            {
                return ADX_DAL.DatkaishaName;
            }
            set
            {
                ADX_DAL.DatkaishaName = value;
            }
        }

        public int DatAtStart
        {
            get
            {
                return ADX_DAL.DatAtStart;
            }
            set
            {
                ADX_DAL.DatAtStart = value;
            }
        }

        public int DatAtEnd
        {
            get
            {
                return ADX_DAL.DatAtEnd;
            }
            set
            {
                ADX_DAL.DatAtEnd = value;
            }
        }

        public string DatBiko
        {
            get
            {
                return ADX_DAL.DatBiko;
            }
            set
            {
                ADX_DAL.DatBiko = value;
            }
        }

        /// <summary>
        /// Datkessanki is typed short, not int like DatAtStart and DatAtEnd, so an int value must
        /// be cast before it is assigned.
        /// </summary>
        public short Datkessanki
        {
            get
            {
                return ADX_DAL.Datkessanki;
            }
            set
            {
                ADX_DAL.Datkessanki = value;
            }
        }

        public string SQLServer
        {
            get
            {
                return ADX_DAL.SQLServer;
            }
            set
            {
                ADX_DAL.SQLServer = value;
            }
        }

        /// <summary>
        /// User and ADXUSERID read and write the same DAL member. Setting either one changes what
        /// both of them return.
        /// </summary>
        public string User
        {
            get
            {
                return ADX_DAL.User;
            }
            set
            {
                ADX_DAL.User = value;
            }
        }

        /// <summary>
        /// The getter hands back the DAL's current value. Nothing is cached or changed in this
        /// class.
        /// </summary>
        public string PassWord
        {
            get
            {
                return ADX_DAL.PassWord;
            }
            set
            {
                ADX_DAL.PassWord = value;
            }
        }

        public string DataPath
        {
            get
            {
                return ADX_DAL.DataPath;
            }
            set
            {
                ADX_DAL.DataPath = value;
            }
        }

        public int PackageType
        {
            get
            {
                return ADX_DAL.PackageType;
            }
            set
            {
                ADX_DAL.PackageType = value;
            }
        }

        public int ADXTOWMMSG
        {
            get
            {
                return ADX_DAL.ADXTOWMMSG;
            }
            set
            {
                ADX_DAL.ADXTOWMMSG = value;
            }
        }

        public int ADXCurSrvNo
        {
            get
            {
                return ADX_DAL.ADXCurSrvNo;
            }
            set
            {
                ADX_DAL.ADXCurSrvNo = value;
            }
        }

        /// <summary>
        /// The public name BASENAME differs in case from the DAL member BaseName. A rename has to
        /// change this mapping and must not add a second member.
        /// </summary>
        public string BASENAME
        {
            get
            {
                return ADX_DAL.BaseName;
            }
            set
            {
                ADX_DAL.BaseName = value;
            }
        }

        /// <summary>
        /// The field is public and InitDB in OPT8DBIF_BLL receives it by ref. Replacing it changes
        /// what every property here reads and writes.
        /// </summary>
        public AccOpt8DAL.OPT8ADX_DAL ADX_DAL = new OPT8ADX_DAL();

        /// <summary>
        /// The display settings from here down to ADXGengoHyoji forward to the DAL in the same way
        /// as the Dat properties, with no range check in this class.
        /// </summary>
        public int ADXWinColorKisugyo
        {
            get
            {
                return ADX_DAL.ADXWinColorKisugyo;
            }
            set
            {
                ADX_DAL.ADXWinColorKisugyo = value;
            }
        }

        public int ADXWinColorGusuGyo
        {
            get
            {
                return ADX_DAL.ADXWinColorGusuGyo;
            }
            set
            {
                ADX_DAL.ADXWinColorGusuGyo = value;
            }
        }

        public int ADXFontSize
        {
            get
            {
                return ADX_DAL.ADXFontSize;
            }
            set
            {
                ADX_DAL.ADXFontSize = value;
            }
        }

        public string ADXFontName
        {
            get
            {
                return ADX_DAL.ADXFontName;
            }
            set
            {
                ADX_DAL.ADXFontName = value;
            }
        }

        public int ADXFontBold
        {
            get
            {
                return ADX_DAL.ADXFontBold;
            }
            set
            {
                ADX_DAL.ADXFontBold = value;
            }
        }

        public int ADXFontItalic
        {
            get
            {
                return ADX_DAL.ADXFontItalic;
            }
            set
            {
                ADX_DAL.ADXFontItalic = value;
            }
        }

        public int ADXGengoHyoji
        {
            get
            {
                return ADX_DAL.ADXGengoHyoji;
            }
            set
            {
                ADX_DAL.ADXGengoHyoji = value;

            }
        }

        /// <summary>
        /// Read-only. The count comes from the data layer's pPrevDATACnt.
        /// </summary>
        public long PrevDataCnt
        {
            // There is no setter, so this count can change only through the DAL object or through
            // a replaced ADX_DAL.
            get
            {
                return ADX_DAL.pPrevDATACnt;
            }
        }

    }
}
