/*
 * Starts the viewer process, started by a host window called MA1 that passes its handle and
 * version through the command line. It creates the message window first so its handle exists for
 * status reports. It then validates the arguments and refuses to run twice, using a named mutex.
 * Next it loads the ini settings and the status task and asks MA1 for three pieces of startup
 * data. Only if all three requests succeed does it run the main view form. Cleanup in the finally
 * block saves the ini, stops the task and releases the mutex.
 */
using Evnevo.VCAM_Acc;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Evnevo.VM1EX
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The mutex is created without ownership; ownership is only tried after the command
            // line is validated, so a rejected launch never holds it.
            Mutex mutex = new Mutex(false, CComDef.C_MUTEX_VIEWER);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CData CD = CData.Instance;

            FMsg FMsg = new FMsg(CD);
            // Reading FMsg.Handle forces the window handle to be created, so CD.HandleViewer is
            // valid before any status message is sent.
            CD.HandleViewer = FMsg.Handle;
            // Must be set before GetComdLine, which compares the /IFV value against it.
            CD.ViewerVersion = Properties.Settings.Default.IfVersion;

            CLog.Instance.FMsg = FMsg;

            
            if (Properties.Settings.Default.Debug)
            {
                MessageBox.Show("デバッグする場合\n" +
                    System.Environment.GetCommandLineArgs()[0] + "\n"
                   + "プロセスにアタッチして下さい。\n"
                   + "アタッチしたら「OK」をクリックして下さい。"
               );
            }

            if (Properties.Settings.Default.ShowMsgWindow)
            {
                FMsg.Show();
            }

            String errMsg; Int16 errInf;
            if (!GetComdLine(Environment.GetCommandLineArgs(), out errMsg, out errInf))
            {
                // errInf 1 means an interface version mismatch, for which GetComdLine has already
                // sent ErrVersion, so the process exits without a StartErr status or a dialog.
                if (errInf == 1) return;
                CCom.SendMsgStatus(EV_STATUS.StartErr, errMsg);
                CCom.ShowError(null, errMsg + "\n" + System.Environment.CommandLine);
                return;
            }
            CLog.Instance.Out("=========================================\n" + System.Environment.CommandLine);

            // A zero timeout fails at once if another instance owns the mutex; this return comes
            // before the try, so the finally never releases a mutex that was not acquired.
            if (!mutex.WaitOne(0, false))
            {
                CCom.SendMsgStatus(EV_STATUS.StartErr, "二重起動");
                return;
            }

            CEV1Ini ev1Ini = CEV1Ini.Instance;
            // Read takes the AP version parsed from /APV, so it has to follow GetComdLine.
            ev1Ini.Read(CD.Ma1APVersion);

            CD.ViewerVersion = Properties.Settings.Default.IfVersion;
            CD.ThumbSizeRitu = CCom.ToInt(ev1Ini.SizeThumbnail);
            CD.SyohyoSizeRitu = CCom.ToInt(ev1Ini.SizeView);

            var fView = new FSyohyoView(CD);
            CD.Viewer = fView;
            //ステータス受信待ち
            CD.Task = new CTask();
            CD.Task.Start();


            try
            {
                // The do/while(false) lets each failed request break past Application.Run while
                // the finally block still runs.
                do
                {
                    CCom.SendMsgStatus(EV_STATUS.StartOk, "起動OK");
                    // The three requests go to MA1 in this order, and any result other than NORMAL
                    // ends startup without showing the view.
                    var rtn = CCom.SendMsg(CD.HandleMa1, (Int32)LM_MESSAGE.C_MSG_CMD_Que_Setqrpunitinfo, null, null);
                    if (rtn != CMSG_STAT.NORMAL) break;


                    rtn = CCom.SendMsg(CD.HandleMa1, (Int32)LM_MESSAGE.C_MSG_CMD_Que_Getimg, null, null);
                    if (rtn != CMSG_STAT.NORMAL) break;

                    rtn = CCom.SendMsg(CD.HandleMa1, (Int32)LM_MESSAGE.C_MSG_CMD_CNT_Getslipquedata, null, null);
                    if (rtn != CMSG_STAT.NORMAL) break;


                    Application.Run(fView);
                } while (false);

            }
            finally
            {
                // Reached only after the mutex was acquired; the task is set to null after End so
                // the shared CData no longer refers to it.
                CEV1Ini.Instance.Save();
                if (CD != null && CD.Task != null)
                {
                    CD.Task.End();
                    CD.Task = null;
                }
                mutex.ReleaseMutex();
            }
        }


        /// <summary>
        /// Scans the arguments from index 1, because index 0 is the program path, matching /H, /APV
        /// and /IFV at the start of each and ignoring anything else; for example "/H1234" sets
        /// HandleMa1 to 1234 and "/IFV3" sets Ma1IFVersion to 3. It returns false with errInf 0 for
        /// a wrong count and errInf 1 for a version mismatch.
        /// </summary>
        static Boolean GetComdLine(string[] cmd, out string errMsg, out Int16 errInf)
        {
            errMsg = "";
            CData CD = CData.Instance;
            errInf = 0;

            for (int ii = 1; ii < cmd.Length; ii++)
            {
                string s = cmd[ii];
                if (s.IndexOf("/H") == 0)
                {
                    // TryParse leaves 0 when the text is not a number, so a bad /H value yields a
                    // zero handle rather than an error.
                    try { Int32 handle; Int32.TryParse(s.Substring(2), out handle); CD.HandleMa1 = (IntPtr)handle; }
                    catch { errMsg = string.Format("不正なパラメータ:{0}", s); return false; }
                }
                else if (s.IndexOf("/APV") == 0)
                {//Ver1EX004
                    try { CD.Ma1APVersion = s.Substring(4); }
                    catch { errMsg = string.Format("不正なパラメータ:{0}", s); return false; }
                }
                else if (s.IndexOf("/IFV") == 0)
                {//Ver1EX004
                    try { Int32 ver; Int32.TryParse(s.Substring(4), out ver); CD.Ma1IFVersion = (Int16)ver; }
                    catch { errMsg = string.Format("不正なパラメータ:{0}", s); return false; }
                }

            }
            // Exactly four entries are required: the program path plus three arguments. The loop
            // does not check that each flag appears once, so any three arguments pass this test.
            if (cmd.Length != 4)
            {
                errMsg = "引数の数が誤っています。"; return false;
            }
            if (CD.Ma1IFVersion != CD.ViewerVersion)
            {
                string wk = string.Format("インタフェースバージョン不一致 MA1:{0} != Viewer:{1}", CD.Ma1IFVersion, CD.ViewerVersion);
                CCom.SendMsgStatus(EV_STATUS.ErrVersion, wk);
                errInf = 1; //Ver1EZ004 インタフェースバージョン不一致は１
                return false;
            }
            return true;
        }

    }



}
