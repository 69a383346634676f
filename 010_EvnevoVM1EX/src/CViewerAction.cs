/*
 * Receives messages from another application and turns each one into a viewer action, a download,
 * a reply or a status notice. Action handles every message under one static lock and picks its
 * branch by message ID. Each branch reads its payload from unmanaged memory as a fixed header
 * followed by back-to-back item records. Branches that call the document server create a
 * downloader, authenticate, do the work and de-authenticate in a finally block; a failed
 * authentication reports the error and shuts the application down. Replies go back through CCom
 * using the window handle held in the shared CData singleton, and screen changes go to the viewer
 * form through DoAction.
 */
using Evnevo.VCAM;
using Evnevo.VCAM.ComDef;
using Evnevo.VCAM.Model;
using Evnevo.VCAM.Web;
using Evnevo.VCAM.Web.Data;
using Evnevo.VCAM.Web.Param;
using Evnevo.VCAM.Web.Result;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Evnevo.VCAM.Data.DataProxyDef;

namespace Evnevo.VM1EX
{
    /// <summary>
    /// Dispatcher that connects incoming messages to the viewer form, the image downloader and the
    /// reply channel held in CData.
    /// </summary>
    public class CViewerAction
    {
        #region フィールド
        /// <summary>
        /// Static, so every CViewerAction instance shares it, and Action calls run one at a time
        /// across all instances and threads.
        /// </summary>
        private static Object _lockObj = new Object();
        /// <summary>
        /// The viewer form that receives every DoAction call from this class, both from message
        /// handling and from key handling.
        /// </summary>
        private FSyohyoView _viewer;
        #endregion


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CViewerAction()
        {
            // Copies the reference once, so an instance keeps the viewer that CData held when it
            // was constructed, even if CData.Instance.Viewer is later replaced.
            _viewer = CData.Instance.Viewer;
        }
        #endregion

        #region パブリック メソッド
        /// <summary>
        /// アクションの処理
        /// </summary>
        /// <param name="msg">呼び出しに渡された情報</param>
        public void Action(MSG msg)
        {
            // The whole dispatch runs inside the lock, including downloads, message boxes and the
            // early returns after a failed authentication, so a second message waits until the
            // first one is fully handled.
            lock (_lockObj)
            {
                // Starts at 0, the value the branches below treat as success.
                KCAMErrCode kcErrCode = 0;
                string strMsgName = CCom.GetMsgIDName(msg.id);
                CLog log = CLog.Instance;
                // A new downloader is created for every message, even for branches that never use
                // it, so authentication state never carries over from one message to the next.
                CImageDownloader dload = new CImageDownloader();
                CData cdata = CData.Instance;

                try
                {
                    // Each case reads msg.data only as the layout its message ID implies; a
                    // payload with a different layout is read as garbage or throws, and the outer
                    // catch then logs it.
                    switch (msg.id)
                    {
                        // Start request: the only work is to report a successful start back
                        // through the status channel.
                        case CMsg.TRAN_MAIN_APP_START_REQ:
                            log.Out(string.Format("[ACT ]{0}", strMsgName));

                            //アプリケーションに起動完了を通知
                            CCom.SendMsgStatus(EV_STATUS.StartOk, "起動処理完了");
                            break;
                        // Move request: reads a header and ShohyoKeyCount items, then hands both
                        // to the viewer so it can select the matching evidence.
                        case CMsg.SENDKEY_ACTION_SWK_MOVE:
                            //仕訳伝票への移動とデータの受け渡し
                            List<DT_NOTICE_SWK_ITEM> listSD = new List<DT_NOTICE_SWK_ITEM>();
                            DT_NOTICE_SWK_HEAD head = new DT_NOTICE_SWK_HEAD();
                            // This PtrToStructure overload fills an existing object in place, so
                            // each DT_ type used this way has to be a class with a fixed layout.
                            Marshal.PtrToStructure(msg.data, head);
                            Guid[] shohyos = new Guid[head.ShohyoKeyCount];
                            int iHeadSize = Marshal.SizeOf(typeof(DT_NOTICE_SWK_HEAD));
                            int iItemSize = Marshal.SizeOf(typeof(DT_NOTICE_SWK_ITEM));

                            // A ShohyoKeyCount of 0 or less reads no items, leaving the list and
                            // the key array empty.
                            for (int i = 0; i < head.ShohyoKeyCount; i++)
                            {
                                DT_NOTICE_SWK_ITEM item = new DT_NOTICE_SWK_ITEM();
                                // Items sit directly after the header. For example, with a 16-byte
                                // header and 20-byte items, item i=2 starts at 16 + 20*2 = 56
                                // bytes past msg.data.
                                Marshal.PtrToStructure(IntPtr.Add(msg.data, iHeadSize + iItemSize * i), item);
                                listSD.Add(item);
                                // new Guid(byte[]) throws if the key is not exactly 16 bytes; the
                                // outer catch logs the exception, and nothing is passed to the
                                // viewer for this message.
                                shohyos[i] = new Guid(item.ShohyoKey);
                            }
                            String strLog = string.Format("[ACT ]{0} : SwkSerNo={1}, Result={2}, isEdit={3}, denno={4}, ShohyoKeyCount={5}",
                                strMsgName, head.SwkSerNo, head.Result, head.isEdit, head.denno, head.ShohyoKeyCount);
                            log.Out(strLog);

                            // The viewer receives a two-element array, with the header at index 0
                            // and the item list at index 1, so it has to unpack them in that
                            // order.
                            object[] objTemp = { head, listSD };
                            _viewer.DoAction(E_ACTION.MOVE_SELECT, objTemp);
                            break;
                        // Save/end-judgement request: always answers with permission, without
                        // checking any state.
                        case CMsg.TRAN_SAVE_DT_172_REQ:
                            log.Out(string.Format("[ACT ]{0}", strMsgName));
                            //アプリケーションに終了判定OKを返す
                            DT_NOTICE_END_JUDGE endjudge = new DT_NOTICE_END_JUDGE();
                            // Result 1 is the permission value; a reason code of 0 and an empty
                            // reason go with it.
                            endjudge.Result = 1;  //1:許可
                            endjudge.RiyuCode = 0;
                            endjudge.Riyu = "";
                            CCom.SendMsg(cdata.HandleMa1, CMsg.TRAN_SAVE_DT_172_RES, endjudge);
                            break;
                        // Close request: ApplicationExit sends the close response before anything
                        // is shut down.
                        case CMsg.TRAN_CLOSE_DT_172_REQ:
                            log.Out(string.Format("[ACT ]{0}", strMsgName));
                            //仕訳入力中では、ここでは処理を行わない。	delete 2007/07/18
                            //アプリケーションからここへ処理が流れてきたときには遅いので、
                            //あらかじめ、終了判定要求で処理する。
                            //データは、仕訳入力側から情報提供待ち
                            ApplicationExit();
                            break;
                        // Key message: the sender passes a raw key code, which is forwarded to
                        // DoKeyAction.
                        case CMsg.SENDKEY_ACTION_TWODISP:
                            //アクション送信
                            DT_SEND_KEYS sendKey = new DT_SEND_KEYS();
                            Marshal.PtrToStructure(msg.data, sendKey);
                            // The integer is cast straight to Keys, so the modifier bits (Control,
                            // Shift, Alt) stay in the value and DoKeyAction splits them out.
                            Keys keys = (Keys)sendKey.keys;
                            var sKeyName = CCom.GetKeysString(keys);  //空の場合もあり得る
                            log.Out(string.Format("[ACT ]{0}:{1}", strMsgName, sKeyName));

                            DoKeyAction(keys);
                            break;
                        // Download request: records the company code and year GUID, collects the
                        // evidence keys, downloads the images, and returns the suggested journal
                        // entries to the caller.
                        case CMsg.TRAN_DOWNLOAD_LINK_INFO_REQ:
                            log.Out(string.Format("[ACT ]{0}", strMsgName));

                            EvidenceImageEx[] dtImgs = null;

                            DT_NOTICE_LINK_INFO_HEAD info = new DT_NOTICE_LINK_INFO_HEAD();
                            Marshal.PtrToStructure(msg.data, info);
                            // Stored in the shared CData before the download runs, so later code
                            // that reads CData sees this request's company and year.
                            cdata.Uni_c_code = info.Uni_c_code;
                            cdata.NendoGuid = new Guid(info.NendoGuid);

                            shohyos = new Guid[info.ShohyoKeyCount];
                            iHeadSize = Marshal.SizeOf(typeof(DT_NOTICE_LINK_INFO_HEAD));
                            iItemSize = Marshal.SizeOf(typeof(DT_NOTICE_LINK_INFO_ITEM));

                            // Same header-plus-items layout as the move request, but with this
                            // message's own header and item sizes.
                            for (int i = 0; i < info.ShohyoKeyCount; i++)
                            {
                                DT_NOTICE_LINK_INFO_ITEM item = new DT_NOTICE_LINK_INFO_ITEM();
                                Marshal.PtrToStructure(IntPtr.Add(msg.data, iHeadSize + iItemSize * i), item);
                                shohyos[i] = new Guid(item.ShohyoKey);
                            }

                            // Loads the evidence data into cdata.DsSyohyo before the download. The
                            // attachment download folder is deleted next, so files from an earlier
                            // request are not reused.
                            dload.GetSyohyoData(cdata.DsSyohyo);
                            CCom.DeleteDirectory(Path.Combine(dload.GetDownloadPath(dload.GetDownloadBasePath()), CComDef.C_DOWNLOAD_ATTACH_PATH));

                            //認証
                            try
                            {
                                // Auth has already shown the error and started shutting the
                                // application down on failure; the return still runs the finally
                                // below, so DeAuth is called either way.
                                if (Auth(dload) == false)
                                {
                                    return;
                                }

                                bool bRequireInvoice;
                                int invoiceCount;
                                // A failed invoice check is only logged. The download below still
                                // runs, and its result decides success or failure.
                                kcErrCode = dload.DoRequireInvoice(out bRequireInvoice, out invoiceCount);
                                if (kcErrCode != 0)
                                {
                                    log.Out(string.Format("\t[RequireInvoice error]{0}:{1}", dload.KcErrCode, dload.KcErrMessage));
                                }
                                else
                                {
                                    log.Out(string.Format("\t[RequireInvoice success]count={0}", invoiceCount));
                                }

                                //データダウンロード
                                kcErrCode = dload.DoDownloadPatternEx(E_DOWN_PATTERN.PTN1, cdata.NendoGuid, shohyos, _viewer, out dtImgs);
                            }
                            finally
                            {
                                // Runs on the normal path, on the early return after a failed
                                // Auth, and when an exception escapes, so the session is always
                                // released.
                                dload.DeAuth();
                            }

                            // No data found counts as success as well: the viewer is still reset,
                            // and a response with a count of 0 and an empty list is sent.
                            if (dload.KcErrCode == 0 || dload.KcErrCode == KCAMErrCode.E_20073_DOWNLOAD_END_DOWNLOAD_DATA_NOT_FOUND)
                            {
                                // Resets the viewer display before the entries are reported back.
                                _viewer.DoAction(E_ACTION.INIT_SHOW, null);

                                DT_REQ_SEND_AUTO_SWK_HEAD swk = new DT_REQ_SEND_AUTO_SWK_HEAD();
                                swk.SwkCount = 0;
                                List<DT_REQ_SEND_AUTO_SWK_ITEM> listSAK = new List<DT_REQ_SEND_AUTO_SWK_ITEM>();
                                // A null or empty result skips both loops, so SwkCount stays 0 and
                                // listSAK stays empty.
                                if (dtImgs != null && dtImgs.Count() > 0)
                                {
                                    foreach (var img in dtImgs)
                                    {
                                        // The total is summed in a separate first pass, so the
                                        // header already holds the full count of entries across
                                        // all images before any item is built. For example, images
                                        // with 2 and 3 entries give 5.
                                        swk.SwkCount += (Int16)img.Shiwakes.Count();
                                    }

                                    // Second pass: one item for each suggested entry, in image
                                    // order and then entry order, matching the count summed above.
                                    foreach (var img in dtImgs)
                                    {
                                        foreach (var presume in img.Shiwakes)
                                        {
                                            DT_REQ_SEND_AUTO_SWK_ITEM sak = new DT_REQ_SEND_AUTO_SWK_ITEM();
                                            // The image Uuid string is parsed back into 16 bytes;
                                            // a string that does not parse throws, and the outer
                                            // catch then stops the response from being sent.
                                            sak.ShohyoKey = new Guid(img.Uuid).ToByteArray();  //ここでは証憑キーそのもので返却する。
                                            sak.ShohyoNo = img.EviNo;
                                            sak.dent_no = presume.dent_no;
                                            sak.gyo_no = presume.gyo_no;
                                            sak.dent_date = presume.dent_date;
                                            sak.dr_kmk_code = presume.dr_kmk_code;
                                            sak.dr_kmk_name = presume.dr_kmk_name;
                                            sak.dr_hoj_kmk_code = presume.dr_hoj_kmk_code;
                                            sak.dr_hoj_kmk_name = presume.dr_hoj_kmk_name;
                                            sak.dr_bmn_code = presume.dr_bmn_code;
                                            sak.dr_bmn_name = presume.dr_bmn_name;
                                            sak.dr_kazei_kubun_code = presume.dr_kazei_kubun_code;
                                            sak.dr_jigyo_bunrui_code = presume.dr_jigyo_bunrui_code;
                                            sak.dr_zei_shori_code = presume.dr_zei_shori_code;
                                            sak.dr_keikasochi_code = presume.dr_keikasochi_code;
                                            sak.dr_zeiritsu = presume.dr_zeiritsu;
                                            sak.dr_kingaku = presume.dr_kingaku;
                                            sak.dr_shohizei = presume.dr_shohizei;
                                            sak.cr_kmk_code = presume.cr_kmk_code;
                                            sak.cr_kmk_name = presume.cr_kmk_name;
                                            sak.cr_hoj_kmk_code = presume.cr_hoj_kmk_code;
                                            sak.cr_hoj_kmk_name = presume.cr_hoj_kmk_name;
                                            sak.cr_bmn_code = presume.cr_bmn_code;
                                            sak.cr_bmn_name = presume.cr_bmn_name;
                                            sak.cr_kazei_kubun_code = presume.cr_kazei_kubun_code;
                                            sak.cr_jigyo_bunrui_code = presume.cr_jigyo_bunrui_code;
                                            sak.cr_zei_shori_code = presume.cr_zei_shori_code;
                                            sak.cr_keikasochi_code = presume.cr_keikasochi_code;
                                            sak.cr_zeiritsu = presume.cr_zeiritsu;
                                            sak.cr_kingaku = presume.cr_kingaku;
                                            sak.cr_shohizei = presume.cr_shohizei;
                                            sak.tekiyo = presume.tekiyo;
                                            sak.hojo_tekiyo = presume.hojo_tekiyo;
                                            sak.memo = presume.memo;
                                            sak.fusen1 = presume.fusen1;
                                            sak.fusen2 = presume.fusen2;
                                            sak.dent_shubetsu = presume.dent_shubetsu;
                                            sak.predict_id = presume.predict_id;
                                            sak.transaction_no = presume.transaction_no;
                                            listSAK.Add(sak);
                                        }
                                    }
                                }

                                // Header and items go to the window handle stored in CData; the
                                // items are sent in the order they were added.
                                CCom.SendMsg(cdata.HandleMa1, CMsg.TRAN_SEND_AUTO_SWK_REQ, swk, listSAK);
                            }
                            else
                            {
                                // On failure the error is shown three ways: written to the log,
                                // shown to the user over the viewer, and reported as an ErrOther
                                // status with the downloader's message.
                                log.Out(string.Format("\t[失敗]{0}:{1}", dload.KcErrCode, dload.KcErrMessage));

                                string strMsg = string.Format(CComDef.C_MSG_ERR, "証憑データダウンロード", dload.KcErrCode, dload.KcErrMessage);
                                CCom.ShowError(_viewer, strMsg);
                                CCom.SendMsgStatus(EV_STATUS.ErrOther, dload.KcErrMessage);
                            }
                            break;

                        case CMsg.TRAN_LINK_STATUS_TEMP_REQ:
                            log.Out(string.Format("[ACT ]{0}", strMsgName));
                            DT_NOTICE_LINK_TEMP linkTempImage = new DT_NOTICE_LINK_TEMP();
                            Marshal.PtrToStructure(msg.data, linkTempImage);
                            // Only Result 1 confirms the link. Result 0 is ignored silently, and
                            // any other value is logged with its reason and shown to the user.
                            if (linkTempImage.Result == 1)
                            {
                                _viewer.DoAction(E_ACTION.DECIDE_LINK_TEMP, linkTempImage);
                            }
                            else if (linkTempImage.Result != 0)
                            {
                                log.Out(string.Format("→[失敗]{0}:{1}", linkTempImage.RiyuCode, linkTempImage.Riyu));
                                CCom.ShowRiyuMessage(linkTempImage.RiyuCode);
                            }
                            break;

                        case CMsg.TRAN_LINK_STATUS_TEMP_CANCEL_REQ:
                            log.Out(string.Format("[ACT ]{0}", strMsgName));
                            DT_NOTICE_LINK_TEMP linkTempImageCancel = new DT_NOTICE_LINK_TEMP();
                            Marshal.PtrToStructure(msg.data, linkTempImageCancel);
                            // Unlike the confirm case, every result other than 1, including 0, is
                            // treated as a failure here.
                            if (linkTempImageCancel.Result == 1)
                            {
                                _viewer.DoAction(E_ACTION.DECIDE_LINK_TEMP_CAN, linkTempImageCancel);
                            }
                            else
                            {
                                log.Out(string.Format("→[失敗]{0}:{1}", linkTempImageCancel.RiyuCode, linkTempImageCancel.Riyu));
                                CCom.ShowRiyuMessage(linkTempImageCancel.RiyuCode);
                            }
                            break;

                        // Proxy settings message: copies the sender's proxy configuration into
                        // CData for later connections.
                        case CMsg.TRAN_INFORMATION_PROXY_INFO_REQ:
                            log.Out(string.Format("[ACT ]{0}", strMsgName));
                            DT_NOTICE_PROXY_INFO proxy = new DT_NOTICE_PROXY_INFO();
                            Marshal.PtrToStructure(msg.data, proxy);

                            // Only the value 1 counts as true, so any other value turns the flag
                            // off.
                            cdata.ProxyUse = (proxy.Use == 1) ? true : false;
                            cdata.ProxyIEProxy = (proxy.IEProxy == 1) ? true : false;
                            // When the system proxy is used, the explicit host, port and
                            // credentials are cleared, so values from an earlier message cannot
                            // remain in CData.
                            if (proxy.IEProxy == 1)
                            {
                                //IEProxy使用の場合は格納しない
                                cdata.ProxyHost = "";
                                cdata.ProxyPort = "";
                                cdata.ProxyUserId = "";
                                cdata.ProxyPassword = "";
                            }
                            else
                            {
                                // Null strings from the unmanaged structure are stored as empty
                                // strings, so readers of CData never see null in these fields.
                                cdata.ProxyHost = (proxy.Address is null) ? "" : proxy.Address;
                                cdata.ProxyPort = (proxy.Port is null) ? "" : proxy.Port;
                                cdata.ProxyUserId = (proxy.UserId is null) ? "" : proxy.UserId;
                                cdata.ProxyPassword = (proxy.Password is null) ? "" : proxy.Password;
                            }
                            // The password is passed through CCom.DispPasswd before it goes into
                            // the log line.
                            log.Out(string.Format("\t[成功]Use={0}, IEProxy={1}, Address='{2}', Port='{3}', UserId='{4}', Password='{5}'",
                                            proxy.Use, proxy.IEProxy, cdata.ProxyHost, cdata.ProxyPort, cdata.ProxyUserId, CCom.DispPasswd(cdata.ProxyPassword)));
                            break;
                        case CMsg.TRAN_CERTIFICATE_PROPERTIES_KC_INFO_REQ:
                            log.Out(string.Format("[ACT ]{0}", strMsgName));
                            DT_NOTICE_KC_CERT kcData = new DT_NOTICE_KC_CERT();
                            Marshal.PtrToStructure(msg.data, kcData);
                            // Result 1 stores the credentials for later authentication; any other
                            // result clears them, so earlier credentials are not kept.
                            if (kcData.Result == 1)
                            {
                                cdata.UserId = (kcData.UserId is null) ? "" : kcData.UserId;
                                cdata.Password = (kcData.Password is null) ? "" : kcData.Password;
                                log.Out(string.Format("\t[成功]Result{0}, UserId={1}, Password={2}", kcData.Result, (kcData.UserId != null) ? kcData.UserId : "", CCom.DispPasswd((kcData.Password != null) ? kcData.Password : "")));
                            }
                            else
                            {
                                cdata.UserId = "";
                                cdata.Password = "";
                                log.Out(string.Format("\t[失敗]{0}:{1}", kcData.RiyuCode, (kcData.Riyu != null) ? kcData.Riyu : ""));
                            }
                            break;
                        // Narrowing result: logged only. Result 0 means no entries, 1 means
                        // success, and anything else is logged as an error; only -1 also shows a
                        // reason message.
                        case CMsg.TRAN_SWK_NARROW_CHECK_REQ:
                            log.Out(string.Format("[ACT ]{0}", strMsgName));
                            DT_NOTICE_SWK_NARROW narrow = new DT_NOTICE_SWK_NARROW();
                            Marshal.PtrToStructure(msg.data, narrow);
                            log.Out(string.Format("→{0}", (narrow.Result == 0 ? "0:仕訳なし" : (narrow.Result == 1 ? "1:絞り込み成功" : "[失敗]エラー"))));
                            if (narrow.Result == -1)
                            {
                                CCom.ShowRiyuMessage(narrow.RiyuCode);
                            }
                            break;
                        // Reply to the suggested entries sent earlier: each item marked as linked
                        // becomes a link confirmation for the viewer.
                        case CMsg.TRAN_SEND_AUTO_RESULT_REQ:
                            log.Out(string.Format("[ACT ]{0}", strMsgName));
                            DT_NOTICE_SEND_AUTO_SWK_HEAD swkResult = new DT_NOTICE_SEND_AUTO_SWK_HEAD();
                            Marshal.PtrToStructure((System.IntPtr)msg.data, swkResult);

                            iHeadSize = Marshal.SizeOf(typeof(DT_NOTICE_SEND_AUTO_SWK_HEAD));
                            iItemSize = Marshal.SizeOf(typeof(DT_NOTICE_SEND_AUTO_SWK_ITEM));

                            // Items follow the header in the same back-to-back layout; a count of
                            // 0 reads nothing, so nothing changes.
                            for (int i = 0; i < swkResult.SwkCount; i++)
                            {
                                DT_NOTICE_SEND_AUTO_SWK_ITEM item = new DT_NOTICE_SEND_AUTO_SWK_ITEM();
                                Marshal.PtrToStructure(IntPtr.Add(msg.data, iHeadSize + iItemSize * i), item);
                                // Items with any other LinkStatus are skipped.
                                if (item.LinkStatus == 1)  //1:自動仕訳でデータ連携（上書き）された場合
                                {
                                    // 結果返信で、リンク状態フラグを1つでも返却していれば、
                                    // 成功時のみで返信いただけてる前提で進める。

                                    DT_NOTICE_LINK_TEMP link = new DT_NOTICE_LINK_TEMP();
                                    link.Result = 1;
                                    link.SwkSerNo = item.SwkSerNo;
                                    link.denno = item.denno;
                                    link.ShohyoKey = item.ShohyoKey;
                                    link.RiyuCode = 0;
                                    link.Riyu = "";
                                    // Goes through the same viewer action as a successful link
                                    // confirmation message, so the viewer treats a linked entry
                                    // and a confirmed link the same way.
                                    _viewer.DoAction(E_ACTION.DECIDE_LINK_TEMP, link);
                                }
                            }

                            break;
                        // Feedback message: when FuncCall is 0, sends the received journal
                        // entries, with their company settings, to the server.
                        case CMsg.TRAN_FEEDBACK_REQ:
                            log.Out(string.Format("[ACT ]{0}", strMsgName));
                            DT_NOTICE_FEEDBACK_HEAD fb = new DT_NOTICE_FEEDBACK_HEAD();
                            Marshal.PtrToStructure((System.IntPtr)msg.data, fb);
                            iHeadSize = Marshal.SizeOf(typeof(DT_NOTICE_FEEDBACK_HEAD));
                            iItemSize = Marshal.SizeOf(typeof(DT_NOTICE_FEEDBACK_ITEM));
                            // Any FuncCall other than 0 reads no items and sends no status.
                            if (fb.FuncCall == 0)
                            {
                                List<FBShiwakeWithKaikeiInfo> list = new List<FBShiwakeWithKaikeiInfo>();
                                // Each item is copied field by field into the server's feedback
                                // type, keeping the order in which the items were received.
                                for (int i = 0; i < fb.FbSwkCount; i++)
                                {
                                    DT_NOTICE_FEEDBACK_ITEM item = new DT_NOTICE_FEEDBACK_ITEM();
                                    Marshal.PtrToStructure(IntPtr.Add(msg.data, iHeadSize + iItemSize * i), item);
                                    FBShiwakeWithKaikeiInfo fbs = new FBShiwakeWithKaikeiInfo();
                                    fbs.dent_no = item.dent_no;
                                    fbs.gyo_no = item.gyo_no;
                                    fbs.dent_date = item.dent_date;
                                    fbs.dr_kmk_code = item.dr_kmk_code;
                                    fbs.dr_kmk_name = item.dr_kmk_name;
                                    fbs.dr_hoj_kmk_code = item.dr_hoj_kmk_code;
                                    fbs.dr_hoj_kmk_name = item.dr_hoj_kmk_name;
                                    fbs.dr_bmn_code = item.dr_bmn_code;
                                    fbs.dr_bmn_name = item.dr_bmn_name;
                                    fbs.dr_kazei_kubun_code = item.dr_kazei_kubun_code;
                                    fbs.dr_jigyo_bunrui_code = item.dr_jigyo_bunrui_code;
                                    fbs.dr_zei_shori_code = item.dr_zei_shori_code;
                                    fbs.dr_keikasochi_code = item.dr_keikasochi_code;
                                    fbs.dr_zeiritsu = item.dr_zeiritsu;
                                    fbs.dr_kingaku = item.dr_kingaku;
                                    fbs.dr_shohizei = item.dr_shohizei;
                                    fbs.cr_kmk_code = item.cr_kmk_code;
                                    fbs.cr_kmk_name = item.cr_kmk_name;
                                    fbs.cr_hoj_kmk_code = item.cr_hoj_kmk_code;
                                    fbs.cr_hoj_kmk_name = item.cr_hoj_kmk_name;
                                    fbs.cr_bmn_code = item.cr_bmn_code;
                                    fbs.cr_bmn_name = item.cr_bmn_name;
                                    fbs.cr_kazei_kubun_code = item.cr_kazei_kubun_code;
                                    fbs.cr_jigyo_bunrui_code = item.cr_jigyo_bunrui_code;
                                    fbs.cr_zei_shori_code = item.cr_zei_shori_code;
                                    fbs.cr_keikasochi_code = item.cr_keikasochi_code;
                                    fbs.cr_zeiritsu = item.cr_zeiritsu;
                                    fbs.cr_kingaku = item.cr_kingaku;
                                    fbs.cr_shohizei = item.cr_shohizei;
                                    fbs.tekiyo = item.tekiyo;
                                    fbs.hojo_tekiyo = item.hojo_tekiyo;
                                    fbs.memo = item.memo;
                                    fbs.fusen1 = item.fusen1;
                                    fbs.fusen2 = item.fusen2;
                                    fbs.dent_shubetsu = item.dent_shubetsu;
                                    fbs.predict_id = item.predict_id;
                                    fbs.transaction_no = item.transaction_no;
                                    fbs.KishuDate = item.KishuDate;
                                    fbs.KimatsuDate = item.KimatsuDate;
                                    fbs.Kessanki = item.Kessanki;
                                    fbs.CostKomokuYN = item.CostKomokuYN;
                                    fbs.ChukanKessan = item.ChukanKessan;
                                    fbs.Gyoshu = item.Gyoshu;
                                    fbs.HojinKojinKubun = item.HojinKojinKubun;
                                    fbs.KaishahouTaiou = item.KaishahouTaiou;
                                    fbs.KojinSinkokuType = item.KojinSinkokuType;
                                    fbs.NpoDataType = item.NpoDataType;
                                    fbs.CarDataType = item.CarDataType;
                                    fbs.SaishinPostcode = item.SaishinPostcode;
                                    fbs.KaishaSetsuritsuDate = item.KaishaSetsuritsuDate;
                                    fbs.ShinkokuKubun = item.ShinkokuKubun;
                                    fbs.JigyoBunrui = item.JigyoBunrui;
                                    fbs.Zeishori = item.Zeishori;
                                    fbs.HasuShori = item.HasuShori;
                                    fbs.KazeiShiireKojo = item.KazeiShiireKojo;
                                    fbs.KeiriHoshiki = item.KeiriHoshiki;
                                    list.Add(fbs);
                                }

                                int updasu = 0;
                                try
                                {
                                    // Same authentication pattern as the download: on failure,
                                    // Auth has already reported the error and started the
                                    // shutdown, and the finally still calls DeAuth.
                                    if (Auth(dload) == false)
                                    {
                                        return;
                                    }

                                    // updasu receives the number of entries the server updated and
                                    // is reported in the success status.
                                    kcErrCode = dload.DoFeedbackShiwakeList(list, out updasu);
                                }
                                finally
                                {
                                    dload.DeAuth();
                                }

                                // Success is judged here by the returned code, while the failure
                                // text reads the downloader's stored code and message.
                                if (kcErrCode == 0)
                                {
                                    CCom.SendMsgStatus(EV_STATUS.FeedbackEndOk, string.Format("フィードバック仕訳正常終了 更新件数={0:d}", updasu));
                                }
                                else
                                {
                                    log.Out(string.Format("\t[失敗]{0}:{1}", dload.KcErrCode, dload.KcErrMessage));
                                    CCom.SendMsgStatus(EV_STATUS.FeedbackEndErr, string.Format("フィードバック仕訳異常終了 {0}:{1}", dload.KcErrCode, dload.KcErrMessage));
                                }
                            }
                            break;
                        // An unknown message ID is shown to the user as an error, and no reply is
                        // sent.
                        default:
                            CCom.ShowError(_viewer, string.Format("Action ID:{0} 実装なし", msg.id));
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in a branch is logged under the method's name; the branch
                    // stops where it failed and sends no reply or status of its own.
                    CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
                }
            }
        }

        #endregion

        #region プライベート メソッド
        /// <summary>
        /// Appends one sample suggested entry to shiwakes, chosen by the remainder of no divided by
        /// 3, with dent_no set to no + 1.
        /// </summary>
        private void SetDebugData(int no, List<ShiwakePresume> shiwakes)
        {
            CData cdata = CData.Instance;

            // For example, no = 4 gives 4 % 3 = 1, which adds the case 1 entry with dent_no 5. A
            // negative no gives a negative remainder (-1 % 3 = -1), which matches no case, so
            // nothing is added.
            switch (no % 3)
            {
                case 0:
                    // Cases 0 and 1 add entries with the same field values, apart from dent_no,
                    // which follows no.
                    shiwakes.Add(new ShiwakePresume()
                    {
                        dent_no = no + 1,
                        gyo_no = 3,
                        dent_date = 20220426,
                        dr_kmk_code = 21,
                        dr_kmk_name = "テスト名１",
                        dr_hoj_kmk_code = 12,
                        dr_hoj_kmk_name = "テスト名２",
                        dr_bmn_code = 1,
                        dr_bmn_name = "テスト名３",
                        dr_kazei_kubun_code = 5,
                        dr_jigyo_bunrui_code = 2,
                        dr_zei_shori_code = 111,
                        dr_keikasochi_code = "",
                        dr_zeiritsu = "8%軽",
                        dr_kingaku = 3450,
                        dr_shohizei = 3420,
                        cr_kmk_code = 7,
                        cr_kmk_name = "テスト名４",
                        cr_hoj_kmk_code = 1,
                        cr_hoj_kmk_name = "テスト名５",
                        cr_bmn_code = 99,
                        cr_bmn_name = "テスト名６",
                        cr_kazei_kubun_code = 12,
                        cr_jigyo_bunrui_code = 3,
                        cr_zei_shori_code = 2,
                        cr_keikasochi_code = "",
                        cr_zeiritsu = "0%",
                        cr_kingaku = 3500,
                        cr_shohizei = 42,
                        tekiyo = "てきよ",
                        hojo_tekiyo = "ほじょ　てきよ",
                        memo = "めも",
                        fusen1 = 0,
                        fusen2 = 1,
                        dent_shubetsu = 0,
                        predict_id = "00000000000000000000000000000000",
                        transaction_no = "00000000000000000000000000000000"
                    });
                    break;
                case 1:
                    shiwakes.Add(new ShiwakePresume()
                    {
                        dent_no = no + 1,
                        gyo_no = 3,
                        dent_date = 20220426,
                        dr_kmk_code = 21,
                        dr_kmk_name = "テスト名１",
                        dr_hoj_kmk_code = 12,
                        dr_hoj_kmk_name = "テスト名２",
                        dr_bmn_code = 1,
                        dr_bmn_name = "テスト名３",
                        dr_kazei_kubun_code = 5,
                        dr_jigyo_bunrui_code = 2,
                        dr_zei_shori_code = 111,
                        dr_keikasochi_code = "",
                        dr_zeiritsu = "8%軽",
                        dr_kingaku = 3450,
                        dr_shohizei = 3420,
                        cr_kmk_code = 7,
                        cr_kmk_name = "テスト名４",
                        cr_hoj_kmk_code = 1,
                        cr_hoj_kmk_name = "テスト名５",
                        cr_bmn_code = 99,
                        cr_bmn_name = "テスト名６",
                        cr_kazei_kubun_code = 12,
                        cr_jigyo_bunrui_code = 3,
                        cr_zei_shori_code = 2,
                        cr_keikasochi_code = "",
                        cr_zeiritsu = "0%",
                        cr_kingaku = 3500,
                        cr_shohizei = 42,
                        tekiyo = "てきよ",
                        hojo_tekiyo = "ほじょ　てきよ",
                        memo = "めも",
                        fusen1 = 0,
                        fusen2 = 1,
                        dent_shubetsu = 0,
                        predict_id = "00000000000000000000000000000000",
                        transaction_no = "00000000000000000000000000000000"
                    });
                    break;
                case 2:
                    // Case 2 differs from the other two in its line number, date, amounts and name
                    // and description texts.
                    shiwakes.Add(new ShiwakePresume()
                    {
                        dent_no = no + 1,
                        gyo_no = 6,
                        dent_date = 20220425,
                        dr_kmk_code = 21,
                        dr_kmk_name = "テスト名１１１１１",
                        dr_hoj_kmk_code = 12,
                        dr_hoj_kmk_name = "テスト名２２２２２",
                        dr_bmn_code = 1,
                        dr_bmn_name = "テスト名３３３３３",
                        dr_kazei_kubun_code = 5,
                        dr_jigyo_bunrui_code = 2,
                        dr_zei_shori_code = 111,
                        dr_keikasochi_code = "",
                        dr_zeiritsu = "8%軽",
                        dr_kingaku = 3420,
                        dr_shohizei = 3400,
                        cr_kmk_code = 7,
                        cr_kmk_name = "テスト名４４４４４",
                        cr_hoj_kmk_code = 1,
                        cr_hoj_kmk_name = "テスト名５５５５５",
                        cr_bmn_code = 99,
                        cr_bmn_name = "テスト名６６６６６",
                        cr_kazei_kubun_code = 12,
                        cr_jigyo_bunrui_code = 3,
                        cr_zei_shori_code = 2,
                        cr_keikasochi_code = "",
                        cr_zeiritsu = "0%",
                        cr_kingaku = 3500,
                        cr_shohizei = 42,
                        tekiyo = "てきよ３",
                        hojo_tekiyo = "ほじょ　てきよ３",
                        memo = "めも",
                        fusen1 = 0,
                        fusen2 = 1,
                        dent_shubetsu = 0,
                        predict_id = "00000000000000000000000000000000",
                        transaction_no = "00000000000000000000000000000000"
                    });
                    break;
            }
        }

        /// <summary>
        /// 画像ビューワへのキー発送
        /// </summary>
        /// <param name="keys">送信されたキー</param>
        public void DoKeyAction(Keys keys)
        {
            // Removes the modifier bits and keeps only the key itself. For example,
            // Ctrl+Shift+Right becomes Right, while the branches below test the modifiers on the
            // original value.
            var eventKey = keys & ~Keys.Control & ~Keys.Alt & ~Keys.Shift;
            var log = CLog.Instance;
            var keysName = CCom.GetKeysString(keys);

            // Ctrl alone: moves by one or to either end, zooms the main image, rotates it by 90,
            // and toggles or moves the line display. Keys not listed do nothing.
            if (((Int32)keys & (Int32)Keys.Control) > 0 && 
                (keys & Keys.Alt) == 0 && 
                (keys & Keys.Shift) == 0)
            {
                switch (eventKey)
                {
                    case Keys.Right:
                        log.Out($"[DoKeyAction]{keysName}");
                        _viewer.DoAction(E_ACTION.MOVE_NEXT, 1);
                        break;
                    case Keys.Left:
                        log.Out($"[DoKeyAction]{keysName}");
                        _viewer.DoAction(E_ACTION.MOVE_BACK, 1);
                        break;
                    case Keys.Up:
                        log.Out($"[DoKeyAction]{keysName}");
                        _viewer.DoAction(E_ACTION.MOVE_FIRST, 0);
                        break;
                    case Keys.Down:
                        _viewer.DoAction(E_ACTION.MOVE_LAST, 0);
                        break;
                    case Keys.B:
                        log.Out($"[DoKeyAction]{keysName}");
                        _viewer.DoAction(E_ACTION.IMAGE_SIZE_UP, CComDef.C_UP_RITU);
                        break;
                    case Keys.N:
                        log.Out($"[DoKeyAction]{keysName}");
                        _viewer.DoAction(E_ACTION.IMAGE_SIZE_DOWN, CComDef.C_UP_RITU);
                        break;
                    case Keys.M:
                        log.Out($"[DoKeyAction]{keysName}");
                        _viewer.DoAction(E_ACTION.IMAGE_ROLL_RIGHT, 90);
                        break;
                    case Keys.L:
                        log.Out($"[DoKeyAction]{keysName}");
                        _viewer.DoAction(E_ACTION.SLINE_DISP, null);
                        break;
                    case Keys.J:
                        log.Out($"[DoKeyAction]{keysName}");
                        _viewer.DoAction(E_ACTION.SLINE_DOWN, null);
                        break;
                    case Keys.U:
                        log.Out($"[DoKeyAction]{keysName}");
                        _viewer.DoAction(E_ACTION.SLINE_UP, null);
                        break;
                    case Keys.F1:
                        log.Out($"[DoKeyAction]{keysName}");
                        _viewer.DoAction(E_ACTION.HELP, null);
                        break;
                }
            }
            else if (((Int32)keys & (Int32)Keys.Control) > 0 && 
                     (keys & Keys.Alt) == 0 && 
                     ((Int32)keys & (Int32)Keys.Shift) > 0)
            {
                // Ctrl+Shift: moves 10 at a time, and B/N zoom the thumbnails instead of the main
                // image. For example, Ctrl+Shift+Left sends MOVE_BACK with 10.
                switch (eventKey)
                {
                    case Keys.Right:
                        log.Out($"[DoKeyAction]{keysName}");
                        _viewer.DoAction(E_ACTION.MOVE_NEXT, 10);
                        break;
                    case Keys.Left:
                        log.Out($"[DoKeyAction]{keysName}");
                        _viewer.DoAction(E_ACTION.MOVE_BACK, 10);
                        break;
                    case Keys.B:
                        log.Out($"[DoKeyAction]{keysName}");
                        _viewer.DoAction(E_ACTION.TUM_IMAGE_SIZE_UP, CComDef.C_UP_RITU_THUMB);
                        break;
                    case Keys.N:
                        log.Out($"[DoKeyAction]{keysName}");
                        _viewer.DoAction(E_ACTION.TUM_IMAGE_SIZE_DOWN, CComDef.C_UP_RITU_THUMB);
                        break;
                }
            }
            else if ((keys & Keys.Control) == 0 && 
                     ((Int32)keys & (Int32)Keys.Alt) > 0 && 
                     (keys & Keys.Shift) == 0 &&
                     (eventKey == Keys.Up || eventKey == Keys.Down || eventKey == Keys.Left || eventKey == Keys.Right))
            {
                // Alt alone with an arrow key passes the arrow itself, so the viewer decides the
                // direction to move the image. Other Alt keys, Ctrl+Alt combinations and
                // unmodified keys do nothing.
                log.Out($"[DoKeyAction]{keysName}");
                _viewer.DoAction(E_ACTION.IMAGE_POTITION, eventKey);
            }

        }

        /// <summary>
        /// アプリケーションの終了処理
        /// </summary>
        private void ApplicationExit()
        {
            // Shutdown sequence: reply to the close request, end the background task if there is
            // one, then ask WinForms to exit.
            CData cdata = CData.Instance;
            // The reply is sent first and carries no payload, so the sender gets its answer before
            // the task and the message loop are stopped.
            CCom.SendMsg(cdata.HandleMa1, CMsg.TRAN_CLOSE_DT_172_RES, IntPtr.Zero);

            // The task is ended only when one has been set up, because CData may not have one.
            if (cdata != null && cdata.Task != null)
            {
                cdata.Task.End();
            }

            // Application.Exit asks the message loops to finish; the code after the caller's call
            // still runs, which is why callers such as Auth still return afterwards.
            Application.Exit();
        }

        /// <summary>
        /// 証憑Downloader認証エラー
        /// </summary>
        private void AuthError(CImageDownloader dload)
        {

            // The downloader's last error code and message are included in the text used for the
            // log, the status and the dialog.
            string strMsg = string.Format("認証エラー {0}:{1}", dload.KcErrCode, dload.KcErrMessage);
            CLog.Instance.Out(string.Format("\t[失敗]{0}", strMsg));
            // The status goes to the other application before the dialog is shown, so the sender
            // is told even while the message box waits for the user.
            CCom.SendMsgStatus(EV_STATUS.ErrOther, strMsg);
            CCom.ShowError(_viewer, strMsg);
        }

        /// <summary>
        /// 証憑Downloader認証
        /// </summary>
        private Boolean Auth(CImageDownloader dload)
        {
            // Any nonzero return is a failure: the error is reported, the application is shut
            // down, and the caller gets false and must stop its work.
            if (dload.Auth() != 0)
            {
                AuthError(dload);
                ApplicationExit();
                return false;
            }
            // On success the caller must still call DeAuth; both callers in Action do this in a
            // finally block.
            return true;
        }

        #endregion

    }
}
