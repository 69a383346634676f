/*
 * Starts one instance of the EV1 process in one of five modes chosen by command-line switches.
 * VIEWER and REFER run the viewer form in a message loop, while DELETE, STORE and GET queue one
 * job on a CTask and pump messages until RunStatus moves off that job's run state. Main first
 * builds FMsg and the shared CData singleton, then GetComdLine writes StartMode, the MA1 window
 * handle and the versions into that singleton. Four named mutexes coordinate the instances: the
 * viewer mutex blocks a second viewer, viewer starts wait for the delete, store and get mutexes to
 * be free, and DELETE waits until it owns the viewer, store and get mutexes. Status is reported to
 * the MA1 window through CCom, and once the try block is entered its finally block stops the task
 * and releases the viewer mutex when this process took it.
 */
using System;
using System.Windows.Forms;

namespace Evnevo.EV1
{
    using System.Diagnostics;
    using System.Threading;

    using Properties;

    static class Program
    {
        /// <summary>
        ///  アプリケーションのメイン エントリ ポイントです。
        /// </summary>
	    [STAThread]
        static void Main()
        {
            // Shared by every wait loop below; each loop restarts it with StartNew, so one loop's
            // timeout does not eat into the next.
            Stopwatch sw;

            // 電表ビュワー起動
            var mutexViewer = new Mutex(false, CComDef.C_MUTEX_VIEWER);

            // 電表イメージ削除
            var mutexDelete = new Mutex(false, CComDef.C_MUTEX_DELETE);
            // 電表データ格納
            var mutexStore = new Mutex(false, CComDef.C_MUTEX_STORE);
            // 電表データ取得
            var mutexGet = new Mutex(false, CComDef.C_MUTEX_GET);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CData cd = CData.Instance;

            // FMsg is created before the command line is read so that CLog has a message window
            // when startup errors are reported; reading Handle on the next line makes its window
            // handle exist even if the form is never shown.
            var fmsg = new FMsg(cd);

            cd.HandleViewer = fmsg.Handle;
            // ViewerVersion has to be set here, before GetComdLine, because GetComdLine compares
            // it with the /IFV value; it is set again from the same setting after the ini file is
            // read.
            cd.ViewerVersion = Settings.Default.IfVersion;

            // Logメッセージ出力元設定（Handleは、FMsg生成後に設定）
            CLog.Instance.FMsg = fmsg;

            // デバッグモードの場合、ビジュアルスタジオのデバッグを有効にする為メッセージ表示
            if (Settings.Default.Debug)
            {
                MessageBox.Show("デバッグする場合「EV1.exe」プロセスにアタッチして下さい。\nアタッチしたら「OK」をクリックして下さい。");
            }

            // エラーメッセージ表示領域表示
            if (Settings.Default.ShowMsgWindow)
            {
                // 最後に移動して欲しいのでこの場所
                fmsg.Show();
            }

            // コマンドライン解析
            string errMsg;
            short errInf;
            // GetComdLine reports two kinds of failure through errInf: 1 means an
            // interface-version mismatch whose status it has already sent, so Main exits quietly;
            // 0 means a bad switch or a wrong argument count, which is reported here together with
            // the full command line.
            if (!GetComdLine(Environment.GetCommandLineArgs(), out errMsg, out errInf))
            {

                if (errInf == 1)
                {
                    // 終了
                    return;
                }
                else
                {
                    CCom.SendMsgStatus(EV_STATUS.StartErr, errMsg);
                    CCom.ShowError(null, $"{errMsg}\n{Environment.CommandLine}");
                }

                return;
            }
            // ログ出力
            CLog.Instance.Out($"=========================================\n{Environment.CommandLine}");
            // 二重起動防止
            bool ownViewer = mutexViewer.WaitOne(0, false);
            if (!ownViewer)
            {
                // Only the viewer modes are refused when another instance owns the viewer mutex;
                // DELETE, STORE and GET go on and do their own waiting below.
                if (cd.StartMode == E_START_MODE.VIEWER || cd.StartMode == E_START_MODE.REFER)
                {
                    CCom.SendMsgStatus(EV_STATUS.StartErr, "二重起動");
                    return;
                }
            }
            else
            {
                // 起動状態なしに設定
                cd.RunStatus = E_RUN_STATUS.NONE;
            }

            if (cd.StartMode == E_START_MODE.VIEWER || cd.StartMode == E_START_MODE.REFER)
            {
                // 他の起動状態終了する場合は、次の起動を待たせる
                sw = Stopwatch.StartNew();
                // Each mutex is taken only to test it and released at once, so none is held on the
                // next round or after the wait.
                while (!IsAllFree(mutexDelete, mutexStore, mutexGet))
                {
                    Thread.Sleep(100);

                    // Polling every 100 ms with a 30000 ms limit gives about 300 rounds before the
                    // viewer start fails with a timeout status and dialog.
                    if (sw.Elapsed.TotalMilliseconds > 30000)
                    {
                        CCom.SendMsgStatus(EV_STATUS.StartErr, "ステルス処理が完了タイムアウト");
                        CCom.ShowError(null, CComDef.C_MSG_ERR_TIMEOUT_VIEWER);
                        return;
                    }
                }
            }
            else if (cd.StartMode == E_START_MODE.DELETE)
            {
                // 他の起動状態終了する場合は、次の起動を待たせる
                sw = Stopwatch.StartNew();
                // DELETE keeps polling until it owns the viewer, store and get mutexes together.
                // The || stops at the first mutex it cannot take, and the mutexes it does take are
                // kept, so while the delete runs a new viewer start is refused at the viewer-mutex
                // check.
                while (!mutexViewer.WaitOne(0, false) || !mutexStore.WaitOne(0, false) || !mutexGet.WaitOne(0, false))
                {
                    Thread.Sleep(100);

                    if (sw.Elapsed.TotalMilliseconds > 30000)
                    {
                        CCom.SendMsgStatus(EV_STATUS.StartErr, "「イメージ削除」開始待ちタイムアウト");
                        CCom.ShowError(null, CComDef.C_MSG_ERR_TIMEOUT_OTHERRUN);
                        return;
                    }
                }
            }

            // The ini file is read for the MA1 application version taken from /APV, so this step
            // has to come after GetComdLine.
            CEV1Ini ini = CEV1Ini.Instance;

            ini.Read(cd.Ma1APVersion);

            // 本ビューワ I/F バージョン設定
            cd.ViewerVersion = Settings.Default.IfVersion;
            // Only the string "1" turns these modes on; any other value leaves them off.
            cd.Gearing = ini.ModeRendohyoji == "1" ? true : false;
            cd.AutoPaste = ini.ModeJidotenpu == "1" ? true : false;
            cd.ThumbSizeRitu = CCom.ToInt(ini.SizeThumbnail);
            cd.SyohyoSizeRitu = CCom.ToInt(ini.SizeView);
            FSyohyoView viewer0 = null;

            // 証憑ビューワハンドル取得
            if (cd.StartMode == E_START_MODE.VIEWER || cd.StartMode == E_START_MODE.REFER)
            {
                // The viewer form is created only for VIEWER and REFER; in the other modes viewer0
                // stays null and is never run.
                viewer0 = new FSyohyoView(cd);
                cd.Viewer = viewer0;
            }

            // The task is started before any job is queued, because each mode case below hands its
            // work to it with AddTask.
            cd.Task = new CTask();
            cd.Task.Start();

            try
            {
                // 起動成功通知
                CCom.SendMsgStatus(EV_STATUS.StartOk, "起動OK");
                // DELETE skips the MA1 handshake. The other modes send two requests to the window
                // given by /H and return at once unless each request returns 1; the finally block
                // still runs on that return.
                if (cd.StartMode != E_START_MODE.DELETE)
                {
                    // UIパネル処理状態初期化通知（処理状態を出す前に、これを出すと、起動OKでスピードボタン活性状態となる、それへの対策）
                    if (CCom.SendMsg(cd.HandleMa1, MSGID.ID_REQ_PROXY_INFO, null, null) != 1 ||
                        // 起動状態通知
                        CCom.SendMsg(cd.HandleMa1, MSGID.ID_REQ_KC_CERT, null, null) != 1)
                    {
                        return;
                    }
                }

                switch (cd.StartMode)
                {
                    case E_START_MODE.VIEWER:
                    case E_START_MODE.REFER:

                        // RunStatus is set before ID_REQ_LINK_INFO is sent, and Application.Run
                        // blocks until viewer0 closes.
                        cd.RunStatus = E_RUN_STATUS.RUN_VIEW;
                        // 起動状態通知
                        if (CCom.SendMsg(cd.HandleMa1, MSGID.ID_REQ_LINK_INFO, null, null) != 1) return;

                        // メッセージループ
                        Application.Run(viewer0);

                        break;

                    case E_START_MODE.DELETE:

                        try
                        {
                            // Taking the delete mutex makes a viewer start that is waiting in
                            // IsAllFree hold back until this block releases it.
                            mutexDelete.WaitOne(0, false);

                            // 起動状態設定
                            cd.RunStatus = E_RUN_STATUS.RUN_DELETE;

                            // メインスレッドへ自動ore処理を開始させる為の指示要求
                            cd.Task.AddTask(new MSG { id = MSGID.IDW_DELETE });

                            sw = Stopwatch.StartNew();
                            // Nothing in this loop changes RunStatus, so it ends only when other
                            // code moves it off RUN_DELETE, or after 60 seconds; DoEvents keeps
                            // this thread's window messages flowing in the meantime.
                            while (cd.RunStatus == E_RUN_STATUS.RUN_DELETE)
                            {
                                Application.DoEvents();

                                if (sw.Elapsed.TotalSeconds > 60)
                                {
                                    CCom.SendMsgStatus(EV_STATUS.CleanUpEndErr, "「イメージ削除」終了タイムアウト");
                                    return;
                                }
                            }

                        }
                        finally
                        {
                            mutexDelete.ReleaseMutex();
                        }

                        break;

                    case E_START_MODE.STORE:
                        // Another instance may hold the mutex; this mode still goes on, and
                        // releases the mutex only if it took it.
                        bool ownStore = false;
                        try
                        {
                            ownStore = mutexStore.WaitOne(0, false);

                            // 起動状態設定
                            cd.RunStatus = E_RUN_STATUS.RUN_STORE;

                            // メインスレッドへ自動store処理を開始させる為の指示要求
                            cd.Task.AddTask(new MSG { id = MSGID.IDW_STORE });

                            sw = Stopwatch.StartNew();
                            // Same polling as the delete case: the loop waits for RunStatus to
                            // leave RUN_STORE, and a 60-second limit is reported as a sync error.
                            while (cd.RunStatus == E_RUN_STATUS.RUN_STORE)
                            {
                                Application.DoEvents();

                                if (sw.Elapsed.TotalSeconds > 60)
                                {
                                    CCom.SendMsgStatus(EV_STATUS.SyncEndErr, "「データ同期（格納）」終了タイムアウト");
                                    return;
                                }
                            }

                        }
                        finally
                        {
                            if (ownStore)
                                mutexStore.ReleaseMutex();
                        }

                        break;

                    case E_START_MODE.GET:
                        // Another instance may hold the mutex; this mode still goes on, and
                        // releases the mutex only if it took it.
                        bool ownGet = false;
                        try
                        {
                            ownGet = mutexGet.WaitOne(0, false);

                            // 起動状態設定
                            cd.RunStatus = E_RUN_STATUS.RUN_GET;

                            // メインスレッドへ自動set処理を開始させる為の指示要求
                            cd.Task.AddTask(new MSG { id = MSGID.IDW_GET });

                            sw = Stopwatch.StartNew();
                            // Same polling again, waiting for RunStatus to leave RUN_GET within 60
                            // seconds.
                            while (cd.RunStatus == E_RUN_STATUS.RUN_GET)
                            {
                                Application.DoEvents();

                                if (sw.Elapsed.TotalSeconds > 60)
                                {
                                    CCom.SendMsgStatus(EV_STATUS.SyncEndErr, "「データ同期（取得）」終了タイムアウト");
                                    return;
                                }
                            }

                        }
                        finally
                        {
                            if (ownGet)
                                mutexGet.ReleaseMutex();
                        }

                        break;
                }
            }
            finally
            {
                // Settings are saved only in the viewer modes, the ones that show the viewer form.
                if (cd.StartMode == E_START_MODE.VIEWER || cd.StartMode == E_START_MODE.REFER)
                {
                    CEV1Ini.Instance.Save();
                }

                // Stops the task on every exit from the try, including the early returns after a
                // failed handshake or a timeout. Afterwards the viewer mutex is released when this
                // process took it at startup or, in DELETE mode, in the wait loop.
                if (cd != null
                    && cd.Task != null)
                {
                    cd.Task.End();
                    cd.Task = null;
                }
                // ミューテックス開放
                if (ownViewer || cd.StartMode == E_START_MODE.DELETE)
                    mutexViewer.ReleaseMutex();
            }
        }

        // 各ミューテックスが空いているかを確認する（取得したものはすぐに開放）
        private static bool IsAllFree(params Mutex[] mutexes)
        {
            // Returns false at the first mutex another owner holds, with the earlier ones already
            // released again; it returns true only if every mutex could be taken in turn, and also
            // with no arguments.
            foreach (var m in mutexes)
            {
                if (!m.WaitOne(0, false))
                {
                    return false;
                }
                m.ReleaseMutex();
            }
            return true;
        }

        // この処理で cd.StartMode を セット
        static bool GetComdLine(string[] cmd, out string errMsg, out short errInf)
        {
            errMsg = "";
            CData cd = CData.Instance;
            errInf = 0;

            // VIEWER is the default when no mode switch is given, and a later mode switch replaces
            // an earlier one.
            cd.StartMode = E_START_MODE.VIEWER;

            // Index 0 is the program path, so parsing starts at 1. /H, /APV and /IFV are
            // case-sensitive prefixes followed by their value, while a mode switch has to match
            // whole but may use any case.
            for (int i = 1; i < cmd.Length; i++)
            {
                string s = cmd[i];

                if (s.IndexOf("/H") == 0)
                {
                    // /H
                    try
                    {
                        int ret;

                        // A value that does not parse leaves ret at 0, so "/Hx" gives a zero
                        // handle rather than an error.
                        int.TryParse(s.Substring(2), out ret);

                        cd.HandleMa1 = new IntPtr(ret);

                    }
                    catch
                    {
                        errMsg = $"不正なパラメータ:{s}";
                        return false;
                    }
                }
                else if (s.IndexOf("/APV") == 0)
                {
                    // /APV
                    try
                    {
                        cd.Ma1APVersion = s.Substring(4);       // 4文字飛ばしてデータ取得
                    }
                    catch
                    {
                        errMsg = $"不正なパラメータ:{s}";
                        return false;
                    }
                }
                else if (s.IndexOf("/IFV") == 0)
                {
                    // /IFV
                    try
                    {
                        int ret;

                        // For example, "/IFV3" gives Ma1IFVersion 3.
                        int.TryParse(s.Substring(4), out ret);

                        cd.Ma1IFVersion = (short)ret;
                    }
                    catch
                    {
                        errMsg = $"不正なパラメータ:{s}";
                        return false;
                    }
                }
                else if (s.ToUpper().CompareTo("/DFILE") == 0)
                {
                    // /DFILE(停止ダイアログ対応))
                    cd.StartMode = E_START_MODE.DELETE;
                }
                else if (s.ToUpper().CompareTo("/SSTORE") == 0)
                {
                    // /SSTORE(停止ダイアログ対応)
                    cd.StartMode = E_START_MODE.STORE;
                }
                else if (s.ToUpper().CompareTo("/SGET") == 0)
                {
                    // /SGET(開始ダイアログ対応)
                    cd.StartMode = E_START_MODE.GET;
                }
                else if (s.ToUpper().CompareTo("/REFER") == 0)
                {
                    // /REFER
                    cd.StartMode = E_START_MODE.REFER;
                }
                else
                {
                    errMsg = $"不正なパラメータ:{s}";
                    return false;
                }
            }

            // The counts include the program path: VIEWER needs three arguments and the other
            // modes four, the extra one being the mode switch. For example, "EV1.exe /H100 /APV1
            // /IFV3 /SGET" has length 5 and passes as GET. Only the count is checked, not which
            // switches appeared.
            if ((cd.StartMode == E_START_MODE.VIEWER && cmd.Length != 4)
                || (cd.StartMode == E_START_MODE.DELETE && cmd.Length != 5)
                || (cd.StartMode == E_START_MODE.STORE && cmd.Length != 5)
                || (cd.StartMode == E_START_MODE.GET && cmd.Length != 5)
                || (cd.StartMode == E_START_MODE.REFER && cmd.Length != 5))
            {
                errMsg = "引数の数が誤っています。";
                return false;
            }

            // ViewerVersion here is the settings value that Main set before the call; on a
            // mismatch the status is sent from here, and errInf 1 tells Main to exit without a
            // dialog.
            if (cd.Ma1IFVersion != cd.ViewerVersion)
            {
                string work = $"インタフェースバージョン不一致 MA1:{cd.Ma1IFVersion} != Viewer:{cd.ViewerVersion}";

                // 起動結果を通知
                CCom.SendMsgStatus(EV_STATUS.ErrVersion, work);

                errInf = 1;

                return false;
            }

            return true;
        }
    }
}
