using System.IO;
using System.Windows.Forms;
using AccOpt8Main.ADXControl;

namespace AccOpt8Main
{
    public class OPT8ADX
    {
        public OPT8ADX()
        {
        }

        /// <summary>
        /// Returns 0 when the file can be opened in the requested mode, and SYSERROR (-1) when it
        /// exists but cannot be opened in that mode.
        /// </summary>
        public int ADXDataFileOpen(int nAccess)
        {
            string sRd = string.Empty;
            string sPath = Path.GetTempPath() + "SACCOPT8DT";


            int nRtn = 0;
            // Opens the file for reading before the mode is checked, so a missing file throws
            // here, outside the try, and reaches the caller.
            FileStream fs = new FileStream(sPath, FileMode.Open, FileAccess.Read);



            try
            {
                fs.Close();
                //accessMode: 1:Read 2:Write 3:Read/Write
                switch (nAccess) //accessMode
                {
                    // Each case replaces fs after the stream opened above has been closed; the new
                    // stream is closed below.
                    case 1:
                        fs = new FileStream(sPath, FileMode.Open, FileAccess.Read);
                        break;
                    case 2:
                        fs = new FileStream(sPath, FileMode.Open, FileAccess.Write);
                        break;
                    case 3:
                        fs = new FileStream(sPath, FileMode.Open, FileAccess.ReadWrite);
                        break;
                }

                // The file is opened only to test access and is closed straight away.
                fs.Close();

                return nRtn;
            }
            catch
            {
                fs.Close();
                return Common.SYSERROR;
            }

        }

    }
}
