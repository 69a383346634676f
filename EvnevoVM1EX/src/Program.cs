/*
 * Starts the viewer process. It builds the shared CData singleton and the message window, then
 * parses the command line sent by the launching window. It takes a named mutex so only one viewer
 * runs, reads the ini settings and starts a CTask. It then asks the launcher for gateway,
 * certificate and link information and runs FSyohyoView as the main form. Startup results go back
 * through CCom.SendMsgStatus. Once the try block is entered, its finally block saves the ini, ends
 * the task and releases the mutex on every exit.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Evnevo.VCAM;
using Evnevo.VM1EX.Properties;

namespace Evnevo.VM1EX {
    static class Program {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main() {
            // 二重起動防止
            Mutex mutex = new Mutex(false, CComDef.C_MUTEX_VIEWER);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // ------------------------
            CData cData = CData.Instance;

            // The message window is created before the command line is read, so its handle and the
            // interface version are already in CData when GetComdLine compares Ma1IFVersion
            // against ViewerVersion.
            FMsg msg = new FMsg(cData);
            cData.HandleViewer = msg.Handle;
            cData.ViewerVersion = Settings.Default.IfVersion;

            CLog.Instance.FMsg = msg;
            if (Settings.Default.Debug) {
                MessageBox.Show("デバッグする場合\n" + Environment.GetCommandLineArgs()[0] + "\nプロセスにアタッチして下さい。\nアタッチしたら「OK」をクリックして下さい。");
            }

            if (Settings.Default.ShowMsgWindow) {
                msg.Show();
            }
            // ------------------------
            // コマンドライン取得
            if (!GetComdLine(Environment.GetCommandLineArgs(), out string errMsg, out short errInf)) {
                // A version mismatch (errInf 1) was already reported by GetComdLine with
                // EV_STATUS.ErrVersion, so Main exits quietly. Any other failure sends StartErr
                // and shows the message together with the full command line.
                if (errInf == 1) {
                    // バージョン不一致
                    return;
                }
                CCom.SendMsgStatus(EV_STATUS.StartErr, errMsg);
                CCom.ShowError(null, String.Format("{0}\n{1}", errMsg, Environment.CommandLine));
                return;
            }
            CLog.Instance.Out("=========================================\n" + Environment.CommandLine);

            // 二重起動防止
            if (!mutex.WaitOne(0, false)) {
                // WaitOne with a zero timeout returns false at once when another process holds the
                // named mutex. The check runs after argument parsing, so a bad command line is
                // reported even while another viewer is open.
                CCom.SendMsgStatus(EV_STATUS.StartErr, "二重起動");
                return;
            }
            // -------------------

            CEV1Ini ini = CEV1Ini.Instance;
            // Reading the ini needs Ma1APVersion, which is only known once the /APV argument has
            // been parsed.
            ini.Read(cData.Ma1APVersion);

            cData.ViewerVersion = Settings.Default.IfVersion;

            cData.ThumbSizeRitu = CCom.ToInt(ini.SizeThumbnail);
            cData.SyohyoSizeRitu = CCom.ToInt(ini.SizeView);

            // 伝票表示画面インスタンス化
            FSyohyoView fSyohyoView = new FSyohyoView(cData);

            // ビューワーウィンドウのインスタンス設定
            cData.Viewer = fSyohyoView;

            // タスク起動
            cData.Task = new CTask();
            // The task is started just before the try, so its finally block has a task to end.
            cData.Task.Start();
            try {
                // Each of the three requests below must return 1. Otherwise Main returns without
                // showing the form, and the finally block still saves the ini, ends the task and
                // releases the mutex.
                CCom.SendMsgStatus(EV_STATUS.StartOk, "起動OK");
                // GW情報取得要求
                if (CCom.SendMsg(cData.HandleMa1, EV_ORDER.REQ_PROXY_INFO, null) != 1) {
                    return;
                }
                // 証明書情報取得要求
                if (CCom.SendMsg(cData.HandleMa1, EV_ORDER.REQ_KC_CERT, null) != 1) {
                    return;
                }
                // 一覧取得の要求コマンド送信
                if (CCom.SendMsg(cData.HandleMa1, EV_ORDER.REQ_LINK_INFO, null) != 1) {
                    return;
                }
                // Blocks until the main form closes; cleanup in finally runs after that.
                Application.Run(fSyohyoView);

            }
            finally {
                CEV1Ini.Instance.Save();

                if (cData != null) {
                    if (cData.Task != null) {
                        cData.Task.End();
                        cData.Task = null;
                    }
                }

                mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// コマンドライン取得
        /// /HからはwindowのHANDLEが入ってきます。
        /// </summary>
        private static bool GetComdLine(string[] cmd, out string errMsg, out short errInf) {
            // Arguments start at index 1 because index 0 is the executable path. Each argument is
            // matched by its prefix and the rest is stored: /H1234 sets HandleMa1 to 1234, /APVxyz
            // sets Ma1APVersion to xyz, /IFV3 sets Ma1IFVersion to 3. Arguments with other
            // prefixes are ignored.
            errMsg = "";
            CData cData = CData.Instance;
            errInf = 0;

            for (int cnt = 1; cnt < cmd.Length; cnt++) {
                string tmpCmd = cmd[cnt];

                if (tmpCmd.IndexOf("/H") == 0) {
                    try {
                        int.TryParse(tmpCmd.Substring(2), out int hndl);
                        cData.HandleMa1 = (IntPtr)hndl;
                    }
                    catch {
                        errMsg = String.Format("不正なパラメータ:{0}", tmpCmd);
                        return false;
                    }
                }
                else if (tmpCmd.IndexOf("/APV") == 0) {
                    try {
                        cData.Ma1APVersion = tmpCmd.Substring(4);
                    }
                    catch {
                        errMsg = String.Format("不正なパラメータ:{0}", tmpCmd);
                        return false;
                    }
                }
                else if (tmpCmd.IndexOf("/IFV") == 0) {
                    try {
                        int.TryParse(tmpCmd.Substring(4), out int iVer);
                        cData.Ma1IFVersion = (short)iVer;
                    }
                    catch {
                        errMsg = String.Format("不正なパラメータ:{0}", tmpCmd);
                        return false;
                    }
                }
            }
            // Exactly four elements are required: the executable path plus the three arguments.
            if (cmd.Length != 4) {
                errMsg = "引数の数が誤っています。";
                return false;
            }
            // On a mismatch the status is sent here and errInf is set to 1, which tells Main to
            // skip its own error dialog.
            if (cData.Ma1IFVersion != cData.ViewerVersion) {
                string msg = String.Format("インタフェースバージョン不一致 MA1:{0} != Viewer:{1}",
                    cData.Ma1IFVersion, cData.ViewerVersion);
                CCom.SendMsgStatus(EV_STATUS.ErrVersion, msg);
                errInf = 1;
                return false;
            }
            cData.IsKantaro = cData.Ma1APVersion.StartsWith("KANTARO_JACLOUD");
            return true;
        }
    }
}
