/*
 * Turns each MSG received from another window into viewer work. Action reads the message's
 * unmanaged payload with Marshal.PtrToStructure, updates the shared CData singleton and its link
 * data through CCom, calls CImageDownloader for server requests and downloads, and then passes the
 * result on, either to FSyohyoView.DoAction or back to the sender window through CCom.SendMsg and
 * SendMsgStatus. Server work always runs in the order Auth, then the request, then DeAuth in a
 * finally block, and a failed Auth ends the application through ApplicationExit. All handling runs
 * under one static lock, so two messages are never processed at the same time, even by different
 * instances. SEND_KEYS messages are passed to DoKeyAction, which maps Ctrl, Ctrl+Shift and Alt
 * combinations to viewer actions.
 */
using Evnevo.VCAM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Evnevo.EV1.SyohyoData;

namespace Evnevo.EV1
{
    /// <summary>
    /// [ビューワー] 操作イベント
    /// </summary>
    public class CViewerAction
    {
        /// <summary>
        /// Static, so every CViewerAction instance locks the same object; Action holds it for the
        /// entire handling of one message, so CData, the link data and the viewer are never changed
        /// by two messages at once.
        /// </summary>
        private static object _lockObj = new object();
        /// <summary>
        /// Process-wide flag used only in REFER start mode. It starts true; while it is true,
        /// NOTICE_SWK skips its syncing branch and NOTICE_CUR_SWK_LINK_0 is dropped. The first
        /// NOTICE_CUR_SWK_LINK_1 sets it to false, and no code here ever sets it back.
        /// </summary>
        private static bool isBeforeREFER = true;
        /// <summary>
        /// Viewer form read from CData.Instance.Viewer once, in the constructor; every DoAction,
        /// timer and error-dialog call in this class goes to that reference, so a later change to
        /// CData.Instance.Viewer is not seen by an existing instance.
        /// </summary>
        private FSyohyoView _viewer;

        public CViewerAction()
        {
            _viewer = CData.Instance.Viewer;
        }

        /// <summary>
        /// 操作アクション
        /// </summary>
        /// <param name="msg"></param>
        public void Action(MSG msg)
        {
            // The whole handler runs inside the lock, including downloads, early returns and
            // finally blocks, so a slow server call holds back the next message until it
            // completes.
            lock(_lockObj)
            { 
                // Starts as KC_OK so that a path where neither download condition holds still
                // reaches the success branch; each download call overwrites it with its own
                // result.
                VCAM.ComDef.KCAMErrCode errCode = VCAM.ComDef.KCAMErrCode.KC_OK;
                string name = CCom.GetMsgIDName(msg.id);
                CLog log = CLog.Instance;
                // A fresh downloader for each message. Its KcErrCode and KcErrMessage describe its
                // last call, and several branches classify a failure by dload.KcErrCode rather
                // than by errCode.
                CImageDownloader dload = new CImageDownloader();
                CData data = CData.Instance;

                // Any exception raised by a handler, for example by new Guid on a key that is not
                // 16 bytes, is caught by the catch at the end and logged, so Action never throws
                // to its caller.
                try
                {
                    // msg.id is compared with MSG_ID values cast to int; an id with no case
                    // reaches default and is ignored without logging.
                    switch (msg.id)
                    {
                        case (int)MSG_ID.START_OK:  //起動完了
                            log.Out(string.Format("[ACT ]{0}", name));
                            // Start completion is only logged and reported to the host as StartOk;
                            // no viewer action runs.
                            CCom.SendMsgStatus(EV_STATUS.StartOk, "起動処理完了");
                            break;

                        case (int)MSG_ID.NOTICE_SWK: //証憑紐付仕訳情報通知
                            VCAM.Model.EvidenceImage[] imgs = null;
                            List<DT_NOTICE_SWK_ITEM> items = new List<DT_NOTICE_SWK_ITEM>();
                            DT_NOTICE_SWK_HEAD head = new DT_NOTICE_SWK_HEAD();
                            // The payload is a head struct followed directly by ShohyoKeyCount
                            // item structs. The head is read first because its count sizes the
                            // uuids array and the item loop.
                            Marshal.PtrToStructure(msg.data, head);
                            Guid[] uuids = new Guid[head.ShohyoKeyCount];
                            int offset = Marshal.SizeOf(typeof(DT_NOTICE_SWK_HEAD));
                            // Item i is read at msg.data + head size + item size × i. For example,
                            // with a 40-byte head and 24-byte items, item 2 starts 88 bytes in.
                            // The sum is done in long so the whole pointer value is kept.
                            int offset_item = Marshal.SizeOf(typeof(DT_NOTICE_SWK_ITEM));
                            for (int i = 0; i < head.ShohyoKeyCount; i++)
                            {
                                DT_NOTICE_SWK_ITEM item = new DT_NOTICE_SWK_ITEM();
                                Marshal.PtrToStructure(new IntPtr((long)msg.data + offset + offset_item * i), item);
                                items.Add(item);
                                // uuids and items are filled at the same index, so uuids[i] is
                                // always the key of items[i].
                                uuids[i] = new Guid(item.ShohyoKey);
                            }
                            // Logged before any branching, so every NOTICE_SWK leaves its row
                            // number, Result, key count and sender handle in the log, even when a
                            // later check returns early.
                            string format_msg = string.Format("[ACT ]{0} : SwkSerNo={1}, Result={2}, isEdit={3}, denno={4}, ShohyoKeyCount={5}, hwnd={6}", name, head.SwkSerNo, head.Result, head.isEdit, head.denno, head.ShohyoKeyCount, msg.hwnd);
                            log.Out(format_msg);
                            // The previous items and row number are saved before CurSwkHead and
                            // CurSwkItems are replaced. The same-row check and the auto-pin
                            // comparison further down need the old values, and would compare the
                            // new row with itself if the order were reversed.
                            List<DT_NOTICE_SWK_ITEM> before_items = _viewer.CurSwkItems;
                            int beforeSwkSerNo = _viewer.CurSwkHead.SwkSerNo;
                            _viewer.CurSwkHead = head;
                            _viewer.CurSwkItems = items;
                            //以下、外部コールが同期しているので応答で処理。外部コールの中で処理を行うと処理が詰まる可能性がある

                            if (head.Result == 1)
                            {
                                //貼付中コール（証憑未選択）
                                if (data.AutoPaste)
                                {
                                    //自動貼付
                                    if (data.Pin)
                                    {
                                        //ピン止め中は証憑紐付仕訳表示させて証憑紐付（貼付中）を送信する
                                        if (head.ShohyoKeyCount == 0 && data.PinDaImage != null)
                                        {
                                            // The pinned evidence becomes the paste target. When
                                            // its LeadJoin is not empty, one multi-item request is
                                            // built from the rows GetPdfRowList returns. Otherwise
                                            // a single REQ_LINK_TEMP carries the pinned row's own
                                            // key and number.
                                            DsSyohyo.DaImageRow pinRow = data.PinDaImage.DrSyohyo;
                                            if (pinRow.LeadJoin != "")
                                            {
                                                List<DsSyohyo.DaImageRow> rowWithPdfs = CCom.GetPdfRowList(pinRow);

                                                // PasteKbn 1 is used on both the multi and the
                                                // single request. ShohyoCount is the row count cast
                                                // to short, and reqItems gets exactly one entry per
                                                // row in the same order, so the count and the items
                                                // agree.
                                                DT_REQ_LINK_TEMP_MULTI_HEAD reqHead = new DT_REQ_LINK_TEMP_MULTI_HEAD
                                                {
                                                    PasteKbn = 1,
                                                    ShohyoCount = (short)rowWithPdfs.Count
                                                };
                                                List<DT_REQ_LINK_TEMP_MULTI_ITEM> reqItems = new List<DT_REQ_LINK_TEMP_MULTI_ITEM>();
                                                foreach (DsSyohyo.DaImageRow eviRow in rowWithPdfs)
                                                {
                                                    // Each row's Uuid string is parsed into a Guid and
                                                    // sent as its 16-byte array. ToByteArray is the
                                                    // inverse of the new Guid(byte[]) used to read the
                                                    // notices, so keys go back in the same byte form
                                                    // they arrive in.
                                                    DT_REQ_LINK_TEMP_MULTI_ITEM reqItem = new DT_REQ_LINK_TEMP_MULTI_ITEM()
                                                    {
                                                        ShohyoKey = new Guid(eviRow.Uuid).ToByteArray(),
                                                        ShohyoNo = eviRow.EviNo
                                                    };
                                                    reqItems.Add(reqItem);
                                                }
                                                CCom.SendMsg(msg.hwnd, (uint)MSG_ID.REQ_LINK_TEMP_MULTI, reqHead, reqItems);
                                                // The counter raised for rows without evidence is
                                                // lowered by one for each pinned paste request and
                                                // is never taken below zero here. The return then
                                                // skips the rest of the auto-paste flow.
                                                if (data.Mode_ReqCurSwk_AutoPaste > 0) data.Mode_ReqCurSwk_AutoPaste--;
                                                return;
                                            }

                                            DT_REQ_LINK_TEMP reqLink_Pin = new DT_REQ_LINK_TEMP
                                            {
                                                PasteKbn = 1,
                                                ShohyoKey = new Guid(pinRow.Uuid).ToByteArray(),
                                                ShohyoNo = pinRow.EviNo
                                            };

                                            // Single-image variant of the pinned paste request. It
                                            // is sent to the notice's sender, and the counter is
                                            // handled in the same way as for the multi request.
                                            CCom.SendMsg(msg.hwnd, (uint)MSG_ID.REQ_LINK_TEMP, reqLink_Pin);
                                            if (data.Mode_ReqCurSwk_AutoPaste > 0) data.Mode_ReqCurSwk_AutoPaste--;
                                            return;
                                        }

                                        // Pinned, but either the row already has keys or nothing
                                        // is pinned. No viewer action follows, although CurSwkHead
                                        // and CurSwkItems were already replaced above.
                                        return;
                                    }
                                    else
                                    {
                                        // Not pinned: the viewer first moves to the next
                                        // unfinished row. The key-count test that follows then
                                        // decides whether the notice is handed over for linking or
                                        // the selection is moved to the existing evidence.
                                        _viewer.DoAction(E_ACTION.SELECT_SWK_NOTEND);
                                    }

                                    if (head.ShohyoKeyCount == 0) //紐付仕訳が無い場合
                                    {
                                        // A row with no linked evidence raises
                                        // Mode_ReqCurSwk_AutoPaste by one. That value is lowered
                                        // again only by the pinned paste branch above.
                                        data.Mode_ReqCurSwk_AutoPaste++;

                                        DT_NOTICE_CUR_SWK_HEAD noticeCurSwkHead = new DT_NOTICE_CUR_SWK_HEAD();
                                        List<DT_NOTICE_CUR_SWK_ITEM> noticeCurSwkItems = new List<DT_NOTICE_CUR_SWK_ITEM>();
                                        // CopyNoticeSwk fills CUR_SWK-shaped copies of head and
                                        // items, so SYOHYO_LINK_CHANGE receives the same pair of
                                        // types it gets from the NOTICE_CUR_SWK_LINK handler, as
                                        // an object array of head then list.
                                        CCom.CopyNoticeSwk(head, items, noticeCurSwkHead, noticeCurSwkItems);
                                        object[] prms = { noticeCurSwkHead, noticeCurSwkItems };
                                        _viewer.DoAction(E_ACTION.SYOHYO_LINK_CHANGE, prms);
                                    }
                                    else
                                    {
                                        //貼付対象ファイルを移動して表示
                                        if (data.Gearing)
                                        {
                                            // With gearing on, a row that already has evidence
                                            // moves the viewer selection to it. With gearing off,
                                            // nothing more happens for this notice.
                                            object[] prms = { head, items };
                                            _viewer.DoAction(E_ACTION.MOVE_SELECT, prms);
                                        }
                                    }
                                }
                                else
                                {
                                    //非自動貼付
                                    if (data.Pin)
                                    {
                                        // Manual paste while pinned: the pinned image stays as it
                                        // is and no viewer action is sent.
                                        return;
                                    }

                                    if (data.Gearing)
                                    {
                                        // Manual paste: with gearing on, the shown evidence is
                                        // cleared. With gearing off, the viewer moves to the next
                                        // unfinished row instead.
                                        _viewer.DoAction(E_ACTION.SYOHYO_CLEAR);
                                    }
                                    else
                                    {
                                        _viewer.DoAction(E_ACTION.SELECT_SWK_NOTEND);
                                    }
                                }

                            }
                            else //貼付中（証憑選択）：紐付後と操作 仕訳行選択・クリア支店科目
                            {
                                //歯車ON状態でのみ、仕訳連動
                                if (!data.Gearing)
                                {
                                    // The checks in this branch run in order, and each one ends
                                    // the notice. Gearing must be on, the row must have keys, the
                                    // REFER first pass must be over, and the row must differ from
                                    // the previous one.
                                    return;
                                }

                                //紐付情報がなければ処理しない
                                if (head.ShohyoKeyCount == 0)
                                {
                                    return;
                                }

                                //REFERモードの場合初回はスルーする
                                if (CData.Instance.StartMode == E_START_MODE.REFER
                                     && isBeforeREFER)
                                {
                                    return;
                                }

                                //連動先と貼付中の選択行が同一の場合処理しない
                                if (beforeSwkSerNo == _viewer.CurSwkHead.SwkSerNo)
                                {
                                    // beforeSwkSerNo was read before CurSwkHead was replaced, so
                                    // this compares the previous row with the new one; a repeat
                                    // notice for the same row causes no download.
                                    return;
                                }

                                try
                                {
                                    // Keys that IsExistShohyo does not report as present are
                                    // fetched with PTN4 after authenticating, and a successful
                                    // fetch is reported to the host. Auth is called only in this
                                    // branch, while the DeAuth in the finally runs on every way
                                    // out of the try.
                                    if (uuids.Length > 0 && !CCom.IsExistShohyo(uuids))
                                    {
                                        if (!Auth(dload))
                                        {
                                            return;
                                        }
                                        errCode = dload.DoDownloadPattern(E_DOWN_PATTERN.PTN4, data.NendoGuid, uuids, null, 0, _viewer, 0, out imgs, true);

                                        //証憑連動情報外部通知
                                        if (errCode == VCAM.ComDef.KCAMErrCode.KC_OK)
                                        {
                                            CCom.SendMsgReqShohyoIinkInfo(imgs);
                                        }
                                    }

                                    // GetNonUuids picks a set of keys for a second, PTN3 download.
                                    // When that download runs, its result replaces both errCode
                                    // and imgs from the PTN4 call, so only the last call decides
                                    // the outcome checked below.
                                    Guid[] NonUuids = CCom.GetNonUuids(uuids);
                                    if (NonUuids.Length > 0)
                                    {
                                        errCode = dload.DoDownloadPattern(E_DOWN_PATTERN.PTN3, data.NendoGuid, NonUuids, null, 0, _viewer, 0, out imgs, true);
                                    }
                                }
                                finally
                                {
                                    dload.DeAuth();
                                }

                                // This success branch also runs when neither download ran, because
                                // errCode still holds its KC_OK start value.
                                if (errCode == VCAM.ComDef.KCAMErrCode.KC_OK)
                                {
                                    // uuids is never empty at this point, because a zero
                                    // ShohyoKeyCount already returned earlier in this branch.
                                    if (uuids.Length > 0)
                                    {
                                        //ダウンロード成功時：紐付情報作成
                                        for (int i = 0; i < items.Count; i++)
                                        {
                                            DT_NOTICE_SWK_ITEM item = items[i];
                                            // One link record is made per item from the row
                                            // number, denno, the item's key and its status cast to
                                            // E_SYOHYO_STATUS, keeping the order of the notice.
                                            CCom.MakeLinkData(head.SwkSerNo, head.denno, item.ShohyoKey, (E_SYOHYO_STATUS)item.ShohyoStatus);
                                        }

                                        //自動ピン止めをする場合は『単一貼付中』に設定
                                        if (before_items.Count != 0)
                                        {
                                            // Auto-pin rule: pin when there were no previous
                                            // items, or when the first key differs from the
                                            // previous first key. Keys are compared as 32-digit N
                                            // strings, so a notice that keeps the same first key
                                            // leaves the pin state as it is.
                                            if (new Guid(before_items[0].ShohyoKey).ToString("N") != new Guid(items[0].ShohyoKey).ToString("N"))
                                            {
                                                //※貼付更新
                                                data.Pin = true;
                                                _viewer.DoAction(E_ACTION.SYOHYO_PIN);
                                            }
                                        }
                                        else
                                        {
                                            //※貼付更新
                                            data.Pin = true;
                                            // With no previous items there is nothing to compare,
                                            // so the view is always pinned. data.Pin is set to
                                            // true before SYOHYO_PIN is dispatched, in both
                                            // branches.
                                            _viewer.DoAction(E_ACTION.SYOHYO_PIN);
                                        }

                                        //データ読み直し
                                        _viewer.DoAction(E_ACTION.DATA_READ);
                                        // MOVE_SELECT is sent after DATA_READ with the same head
                                        // and items pair used by the auto-paste path.
                                        object[] prms = { head, items };
                                        _viewer.DoAction(E_ACTION.MOVE_SELECT, prms);
                                    }

                                    //証憑連動修正者（監事）取得依頼送信
                                    CCom.SendMsgReqShohyoIinkInfo(imgs);
                                }
                                else
                                {
                                    // The failure kind is taken from dload.KcErrCode, the code
                                    // from the downloader's most recent call, not from errCode.
                                    if (dload.KcErrCode == VCAM.ComDef.KCAMErrCode.KCVS_E_SHOHYO_NOT_EXIST)
                                    {
                                        CCom.ShowError(_viewer, CComDef.C_MSG_NO_SHOHYODATA);
                                        //仕訳行に表示対象の証憑UUIDが見つからない場合は、仕訳行の証憑UUIDを解除する
                                        foreach (DT_NOTICE_SWK_ITEM item in items)
                                        {
                                            // Only the first item whose status is NONE or
                                            // KARI_DECIDE gets a cancel request, and the return
                                            // then also skips the pin that follows the loop.
                                            if (item.ShohyoStatus == (int)E_SYOHYO_STATUS.NONE
                                                || item.ShohyoStatus == (int)E_SYOHYO_STATUS.KARI_DECIDE)
                                            {
                                                DT_REQ_LINK_CAN_TEMP reqLinkCan = new DT_REQ_LINK_CAN_TEMP();
                                                // The cancel carries PasteKbn 0 and an empty
                                                // ShohyoNo, so the key alone identifies the link
                                                // being removed. It goes back to the window that
                                                // sent the notice.
                                                reqLinkCan.PasteKbn = 0; //先行
                                                reqLinkCan.ShohyoKey = item.ShohyoKey;
                                                reqLinkCan.ShohyoNo = "";
                                                CCom.SendMsg(msg.hwnd, (uint)MSG_ID.REQ_LINK_TEMP_CAN, reqLinkCan);
                                                return;
                                            }
                                        }
                                        // Reached only when no item was NONE or KARI_DECIDE; the
                                        // view is then pinned so it stays put.
                                        data.Pin = true;
                                        _viewer.DoAction(E_ACTION.SYOHYO_PIN);
                                    }
                                    else
                                    {
                                        ////状態異常となるため、形式を変更してだしている
                                        string sErr = string.Format(CComDef.C_MSG_ERR, "証憑データダウンロード", dload.KcErrCode, dload.KcErrMessage);
                                        // Any other download error shows its code and message,
                                        // then pins the view in the same way the not-found case
                                        // does when no cancel was sent.
                                        CCom.ShowError(_viewer, sErr);
                                        data.Pin = true;
                                        _viewer.DoAction(E_ACTION.SYOHYO_PIN);
                                    }
                                }
                            }
                            break;

                        //操作パターン2通知、操作パターン3通知
                        case (int)MSG_ID.NOTICE_CUR_SWK_LINK_0:
                        // Both notices share one handler. LINK_1 differs in three ways: it passes
                        // the REFER first-pass gate, it stops a running download timer, and it is
                        // always processed, whatever Mode_ReqCurSwk holds.
                        case (int)MSG_ID.NOTICE_CUR_SWK_LINK_1:
                            //紐付解除モードの場合はスルーする
                            if (CData.Instance.StartMode == E_START_MODE.REFER
                                && isBeforeREFER)
                            {
                                // In REFER mode, LINK_0 is dropped until the first LINK_1 arrives.
                                // That LINK_1 clears isBeforeREFER, which also opens the REFER
                                // gate in the NOTICE_SWK handler.
                                if (msg.id == (int)MSG_ID.NOTICE_CUR_SWK_LINK_0)
                                {
                                    return;
                                }
                                else
                                {
                                    isBeforeREFER = false;
                                }
                            }

                            if (msg.id == (int)MSG_ID.NOTICE_CUR_SWK_LINK_1
                                && _viewer.IsEnabledTimer())
                            {
                                // The timer is stopped and downloadTimerStop is set together, in
                                // the same way as in ApplicationExit.
                                _viewer.StopDownloadTimer();
                                _viewer.downloadTimerStop = true;
                            }

                            VCAM.Model.EvidenceImage[] imgs_l = null; ;
                            List<DT_NOTICE_CUR_SWK_ITEM> items_l = new List<DT_NOTICE_CUR_SWK_ITEM>();
                            DT_NOTICE_CUR_SWK_HEAD head_l = new DT_NOTICE_CUR_SWK_HEAD();
                            // Same head-then-items layout and offset arithmetic as NOTICE_SWK, but
                            // with the CUR_SWK structs. uuids_l[i] again matches items_l[i].
                            Marshal.PtrToStructure(msg.data, head_l);
                            Guid[] uuids_l = new Guid[head_l.ShohyoKeyCount];
                            int offset_l = Marshal.SizeOf(typeof(DT_NOTICE_CUR_SWK_HEAD));
                            int offset_item_l = Marshal.SizeOf(typeof(DT_NOTICE_CUR_SWK_ITEM));
                            for (int i = 0; i < head_l.ShohyoKeyCount; i++)
                            {
                                DT_NOTICE_CUR_SWK_ITEM item = new DT_NOTICE_CUR_SWK_ITEM();
                                Marshal.PtrToStructure(new IntPtr((long)msg.data + offset_l + offset_item_l * i), item);
                                items_l.Add(item);
                                uuids_l[i] = new Guid(item.ShohyoKey);
                            }
                            string format_msg_l = string.Format("[ACT ]{0} : SwkSerNo={1}, Result={2}, isEdit={3}, denno={4}, ShohyoKeyCount={5}",
                                name, head_l.SwkSerNo, head_l.Result, head_l.isEdit, head_l.denno, head_l.ShohyoKeyCount);
                            log.Out(format_msg_l);

                            // Mode_ReqCurSwk 0, or any LINK_1, downloads and rebuilds the links.
                            // Mode 1 with LINK_0 only forwards the notice. Any other mode with
                            // LINK_0 does nothing after logging.
                            if (data.Mode_ReqCurSwk == 0 || msg.id == (int)MSG_ID.NOTICE_CUR_SWK_LINK_1)
                            {
                                try
                                {
                                    // Same two-step PTN4 then PTN3 download as NOTICE_SWK, except
                                    // that a successful PTN3 call is reported to the host as well.
                                    if (uuids_l.Length > 0 && !CCom.IsExistShohyo(uuids_l))
                                    {
                                        if (!Auth(dload))
                                        {
                                            return;
                                        }
                                        // A PTN4 result that is not KC_OK can still be overwritten
                                        // if the PTN3 call that follows succeeds, because both
                                        // calls write errCode.
                                        errCode = dload.DoDownloadPattern(E_DOWN_PATTERN.PTN4, data.NendoGuid, uuids_l, null, 0, _viewer, 0, out imgs_l, true);

                                        //証憑連動情報外部通知
                                        if (errCode == VCAM.ComDef.KCAMErrCode.KC_OK)
                                        {
                                            CCom.SendMsgReqShohyoIinkInfo(imgs_l);
                                        }
                                    }
                                    Guid[] NonUuids = CCom.GetNonUuids(uuids_l);
                                    if (NonUuids.Length > 0)
                                    {
                                        errCode = dload.DoDownloadPattern(E_DOWN_PATTERN.PTN3, data.NendoGuid, NonUuids, null, 0, _viewer, 0, out imgs_l, true);

                                        //証憑連動情報外部通知
                                        if (errCode == VCAM.ComDef.KCAMErrCode.KC_OK)
                                        {
                                            CCom.SendMsgReqShohyoIinkInfo(imgs_l);
                                        }
                                    }

                                }
                                finally
                                {
                                    dload.DeAuth();
                                }

                                // As in NOTICE_SWK, this branch also runs when neither download
                                // ran, because errCode still holds KC_OK.
                                if (errCode == VCAM.ComDef.KCAMErrCode.KC_OK)
                                {
                                    // A row with no keys skips relinking and the redraw.
                                    // IsExecMsgSwk is still cleared at the end of this branch.
                                    if (head_l.ShohyoKeyCount > 0)
                                    {
                                        //紐付を作り直す為、ツリーからデータを外す
                                        CCom.DeleteLinkData(head_l.SwkSerNo);

                                        //ダウンロード成功時：紐付情報作成
                                        for (int i = 0; i < items_l.Count; i++)
                                        {
                                            DT_NOTICE_CUR_SWK_ITEM item = items_l[i];
                                            // The row's existing links were removed just before
                                            // this loop, so afterwards the row holds exactly the
                                            // keys in this notice, and a key the host no longer
                                            // lists is gone from the link data.
                                            CCom.MakeLinkData(head_l.SwkSerNo, head_l.denno, item.ShohyoKey, (E_SYOHYO_STATUS)item.ShohyoStatus);
                                        }

                                        //データ読み直し
                                        _viewer.DoAction(E_ACTION.DATA_READ);

                                        // SYOHYO_REFINE_SHOW is sent after DATA_READ with head_l
                                        // and items_l as an object array, in that order.
                                        object[] prms = { head_l, items_l };
                                        _viewer.DoAction(E_ACTION.SYOHYO_REFINE_SHOW, prms);
                                    }
                                }
                                else
                                {
                                    if (dload.KcErrCode == VCAM.ComDef.KCAMErrCode.KCVS_E_SHOHYO_NOT_EXIST)
                                    {
                                        // The not-found case shows the no-data message and sends
                                        // cancels, but does not pin the view as the NOTICE_SWK
                                        // handler does.
                                        CCom.ShowError(_viewer, CComDef.C_MSG_NO_SHOHYODATA);

                                        //仕訳行に表示対象の証憑UUIDが見つからない場合は、仕訳行の証憑UUIDを解除する
                                        foreach (DT_NOTICE_CUR_SWK_ITEM item in items_l)
                                        {
                                            // Unlike the NOTICE_SWK path, every NONE or KARI_DECIDE
                                            // key gets its own cancel request.
                                            if (item.ShohyoStatus == (int)E_SYOHYO_STATUS.NONE
                                                || item.ShohyoStatus == (int)E_SYOHYO_STATUS.KARI_DECIDE)
                                            {
                                                DT_REQ_LINK_CAN_TEMP reqLinkCan = new DT_REQ_LINK_CAN_TEMP();
                                                reqLinkCan.PasteKbn = 0; //先行
                                                reqLinkCan.ShohyoKey = item.ShohyoKey;
                                                // Each cancel goes to the notice's sender with
                                                // PasteKbn 0 and an empty ShohyoNo, so the key alone
                                                // identifies the link being removed.
                                                reqLinkCan.ShohyoNo = "";
                                                CCom.SendMsg(msg.hwnd, (uint)MSG_ID.REQ_LINK_TEMP_CAN, reqLinkCan);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ////状態異常となるため、形式を変更してだしている
                                        string sErr = string.Format(CComDef.C_MSG_ERR, "証憑データダウンロード", dload.KcErrCode, dload.KcErrMessage);
                                        // Other download errors only show a dialog with the code
                                        // and message; the pin state is not changed by this
                                        // handler.
                                        CCom.ShowError(_viewer, sErr);
                                    }
                                }

                                // Cleared after each pass through the download branch, on success
                                // or failure. It is not cleared when a failed Auth returns early.
                                CData.Instance.IsExecMsgSwk = false;
                            }
                            else if (data.Mode_ReqCurSwk == 1)
                            {
                                // Mode_ReqCurSwk 1 with LINK_0 hands the parsed notice to
                                // SYOHYO_LINK_CHANGE without any download.
                                object[] prms = { head_l, items_l };
                                _viewer.DoAction(E_ACTION.SYOHYO_LINK_CHANGE, prms);
                            }

                            break;

                        case (int)MSG_ID.NOTICE_DECIDE_LINK:    //紐付確定通知
                            log.Out(string.Format("[ACT ]{0}", name));
                            DT_NOTICE_DECIDE_LINK noticeDecideLink = new DT_NOTICE_DECIDE_LINK();
                            // Result 1 marks the row's link as DECIDE in the viewer and logs the
                            // key as an N string. Any other Result logs the reason and shows the
                            // message chosen by RiyuCode.
                            Marshal.PtrToStructure(msg.data, noticeDecideLink);

                            if (noticeDecideLink.Result == 1)
                            {
                                PRM_LINK_UPDATE link_upd = new PRM_LINK_UPDATE
                                {
                                    swkSerNo = noticeDecideLink.SwkSerNo,
                                    denno = (short)noticeDecideLink.denno,
                                    shohyoKey = noticeDecideLink.ShohyoKey,
                                    status = E_SYOHYO_STATUS.DECIDE
                                };
                                // denno is narrowed to short to fit PRM_LINK_UPDATE.
                                // LINK_DECIDE_UPDATE receives the parameter object alone, with
                                // status DECIDE here and NONE in the cancel-decide notice.
                                _viewer.DoAction(E_ACTION.LINK_DECIDE_UPDATE, link_upd);

                                log.Out(string.Format("\t[成功]Result={0}, SwkSerNo={1}, denno={2}, ShohyoKey={3}",
                                    noticeDecideLink.Result,
                                    noticeDecideLink.SwkSerNo,
                                    noticeDecideLink.denno,
                                    new Guid(noticeDecideLink.ShohyoKey).ToString("N")));
                            }
                            else
                            {
                                log.Out(string.Format("\t[失敗]{0}, {1}, {2}", noticeDecideLink.Result, noticeDecideLink.RiyuCode, noticeDecideLink.Riyu));
                                string sErr = string.Format(CComDef.C_MSG_ERR, "紐付確定", noticeDecideLink.RiyuCode, noticeDecideLink.Riyu);
                                CCom.ShowRiyuMessage(noticeDecideLink.RiyuCode);
                            }
                            // ClearBeforMsg runs on both success and failure, so the next notice
                            // starts with a cleared previous-message state.
                            CCom.ClearBeforMsg(); //0313
                            break;

                        case (int)MSG_ID.NOTICE_DECIDE_LINK_CAN:    //紐付解除確定通知
                            log.Out(string.Format("[ACT ]{0}", name));
                            DT_NOTICE_DECIDE_CAN noticeDecideCan = new DT_NOTICE_DECIDE_CAN();
                            // Mirrors the decide notice with the cancel struct. The only
                            // difference on success is that the link status is set to NONE.
                            Marshal.PtrToStructure(msg.data, noticeDecideCan);

                            if (noticeDecideCan.Result == 1)
                            {
                                PRM_LINK_UPDATE link_upd = new PRM_LINK_UPDATE
                                {
                                    swkSerNo = noticeDecideCan.SwkSerNo,
                                    denno = (short)noticeDecideCan.denno,
                                    shohyoKey = noticeDecideCan.ShohyoKey,
                                    status = E_SYOHYO_STATUS.NONE
                                };
                                _viewer.DoAction(E_ACTION.LINK_DECIDE_UPDATE, link_upd);

                                log.Out(string.Format("\t[成功]{0}, SwkSerNo={1}, denno={2}, ShohyoKey={3}",
                                    noticeDecideCan.Result,
                                    noticeDecideCan.SwkSerNo,
                                    noticeDecideCan.denno,
                                    new Guid(noticeDecideCan.ShohyoKey).ToString("N")));
                            }
                            else
                            {
                                log.Out(string.Format("\t[失敗]{0}, {1}, {2}", noticeDecideCan.Result, noticeDecideCan.RiyuCode, noticeDecideCan.Riyu));
                                string sErr = string.Format(CComDef.C_MSG_ERR, "紐付解除確定", noticeDecideCan.RiyuCode, noticeDecideCan.Riyu);
                                CCom.ShowRiyuMessage(noticeDecideCan.RiyuCode);
                            }
                            CCom.ClearBeforMsg(); //0313
                            break;

                        case (int)MSG_ID.REQ_END_JUDGE: //終了判定要求
                            log.Out(string.Format("[ACT ]{0}", name));
                            DT_NOTICE_END_JUDGE info = new DT_NOTICE_END_JUDGE();
                            // The end-judge reply is always Result 1 with RiyuCode 0 and an empty
                            // reason, so this code never refuses an end request.
                            info.Result = 1;
                            info.RiyuCode = 0;
                            info.Riyu = "";
                            CCom.SendMsg(msg.hwnd, (uint)MSG_ID.NOTICE_END_JUDGE, info);
                            break;

                        case (int)MSG_ID.REQ_END: //終了依頼
                            log.Out(string.Format("[ACT ]{0}", name));
                            // ApplicationExit returns at once when RunStatus is already NONE, so a
                            // repeated end request has no further effect.
                            ApplicationExit();
                            break;

                        case (int)MSG_ID.SEND_KEYS: // アクティブになっていないアプリケーションでキー入力送信
                            DT_SEND_KEYS data_keys = new DT_SEND_KEYS();
                            Marshal.PtrToStructure(msg.data, data_keys);
                            // The integer is cast directly to Keys, modifier bits included.
                            // DoKeyAction runs inside the lock, like every other handler.
                            Keys keys = (Keys)data_keys.keys;
                            string key_name = CCom.GetKeysString(keys);
                            log.Out(string.Format("[ACT ]{0}:{1}", name, key_name));
                            DoKeyAction(keys);
                            break;

                        case (int)MSG_ID.REQ_STORE_STATUS:    //格納状況確認依頼（予備）
                            log.Out(string.Format("[ACT ]{0}", name));
                            DT_REQ_STORE_STATUS info_store = new DT_REQ_STORE_STATUS();
                            Marshal.PtrToStructure(msg.data, info_store);

                            try
                            {
                                if (!Auth(dload))
                                {
                                    return;
                                }

                                int status;
                                string gettime;
                                // Asks for the store state of the given Uni_k_code with
                                // E_REQUIRE.REQ, which fills status and gettime.
                                errCode = dload.DoRequireStoreState(info_store.Uni_k_code, E_REQUIRE.REQ, out status, out gettime);
                                if (errCode == VCAM.ComDef.KCAMErrCode.KC_OK)
                                {
                                    DT_NOTICE_STORE_STATUS noticeInfo = new DT_NOTICE_STORE_STATUS();
                                    // status is narrowed to short for the reply struct, and the
                                    // reply goes back to the window that made the request.
                                    noticeInfo.StoreStatus = (short)status;
                                    noticeInfo.GetTime = gettime;
                                    CCom.SendMsg(msg.hwnd, (uint)MSG_ID.NOTICE_STORE_STATUS, noticeInfo);
                                }
                                else
                                {
                                    // On failure the host gets a SyncEndErr status with the
                                    // downloader's code and message, and an error dialog is shown
                                    // as well.
                                    CCom.SendMsgStatus(EV_STATUS.SyncEndErr, string.Format("格納状況取得エラー {0}:{1}", dload.KcErrCode, dload.KcErrMessage));

                                    string sErr = string.Format(CComDef.C_MSG_ERR, "格納状況取得", dload.KcErrCode, dload.KcErrMessage);
                                    CCom.ShowError(_viewer, sErr);
                                }
                            }
                            finally
                            {
                                dload.DeAuth();
                            }

                            break;

                        case (int)MSG_ID.REQ_UPD_LINK_STATE_ALL:    //格納状況一括更新依頼
                            log.Out(string.Format("[ACT ]{0}", name));
                            VCAM.Model.EvidenceImage[] imgs_h = null;     //今回は使わないので、擬似変数

                            DT_REQ_UPDATE_LINK_ALL_HEAD upd_head = new DT_REQ_UPDATE_LINK_ALL_HEAD();
                            Marshal.PtrToStructure(msg.data, upd_head);
                            // Replaced before the sync runs, so CData keeps the newest Uni_k_code
                            // even when the sync fails.
                            data.Uni_k_code = upd_head.Uni_k_code;  //証憑管理番号を最新のものと差し替える

                            List<VCAM.Web.Param.NendoUuid> updeuids = new List<VCAM.Web.Param.NendoUuid>();
                            int offset_h = Marshal.SizeOf(typeof(DT_REQ_UPDATE_LINK_ALL_HEAD));
                            int offset_item_h = Marshal.SizeOf(typeof(DT_REQ_UPDATE_LINK_ALL_ITEM));
                            // Each item becomes one NendoUuid: the year GUID and the key as
                            // 32-digit N strings, plus the row number.
                            for (int i = 0; i < upd_head.ShohyoKeyCount; i++)
                            {
                                DT_REQ_UPDATE_LINK_ALL_ITEM updItem = new DT_REQ_UPDATE_LINK_ALL_ITEM();
                                Marshal.PtrToStructure(new IntPtr((long)msg.data + offset_h + offset_item_h * i), updItem);
                                VCAM.Web.Param.NendoUuid nUuid = new VCAM.Web.Param.NendoUuid
                                {
                                    NendoId = new Guid(updItem.NendoGuid).ToString("N"),
                                    Uuid = new Guid(updItem.ShohyoKey).ToString("N"),
                                    SiwakeSerNo = updItem.SwkSerNo
                                };
                                updeuids.Add(nUuid);
                            }

                            // An empty notice still produces one entry, made from two new random
                            // GUIDs with SiwakeSerNo 0, so the PTN5 call always receives a list
                            // with at least one item.
                            if (updeuids.Count == 0)
                            {
                                VCAM.Web.Param.NendoUuid nUuid = new VCAM.Web.Param.NendoUuid
                                {
                                    NendoId = Guid.NewGuid().ToString("N"),
                                    Uuid = Guid.NewGuid().ToString("N"),
                                    SiwakeSerNo = 0
                                };
                                updeuids.Add(nUuid);
                            }

                            //ログ用
                            string kinds = string.Format("データ同期（{0}:{1}）", upd_head.Uni_k_code, upd_head.Kind == 1 ? "格納" : "取得");

                            try
                            {
                                if (!Auth(dload))
                                {
                                    return;
                                }

                                // PTN5 works from updeuids and upd_head.Kind. The year GUID is
                                // Guid.Empty and the key array is null, unlike the PTN3 and PTN4
                                // calls.
                                errCode = dload.DoDownloadPattern(E_DOWN_PATTERN.PTN5, Guid.Empty, null, updeuids, upd_head.Kind, _viewer, 1, out imgs_h, true);
                            }
                            finally
                            {
                                dload.DeAuth();
                            }

                            if (errCode == VCAM.ComDef.KCAMErrCode.KC_OK)
                            {
                                // Statuses carry the text prefix built from kinds. For example,
                                // Uni_k_code 5 with Kind 1 sends "データ同期（5:格納）正常終了"; any Kind other
                                // than 1 shows 取得.
                                CCom.SendMsgStatus(EV_STATUS.SyncEndOk, kinds + "正常終了");
                            }
                            else
                            {
                                log.Out(string.Format("\t[失敗]{0}:{1}", dload.KcErrCode, dload.KcErrMessage));
                                CCom.SendMsgStatus(EV_STATUS.SyncEndErr, string.Format(kinds + "異常終了 {0}:{1}", dload.KcErrCode, dload.KcErrMessage));
                            }

                            // Exit rule: a RUN_STORE run always ends after the sync. A RUN_VIEW
                            // run ends only when the sync failed. Any other run state keeps
                            // running.
                            if (data.RunStatus == E_RUN_STATUS.RUN_STORE ||
                                (data.RunStatus == E_RUN_STATUS.RUN_VIEW && errCode != VCAM.ComDef.KCAMErrCode.KC_OK))
                            { //格納モードまたはVIEWモード動作中でエラー時は、格納でバイナリが終了されないので、終了させる
                                ApplicationExit();
                            }
                            break;

                        case (int)MSG_ID.NOTICE_END: //格納完了通知（予備）
                            log.Out(string.Format("[ACT ]{0}", name));
                            DT_NOTICE_GET_END notice_get = new DT_NOTICE_GET_END();
                            // The end notice sends E_REQUIRE.NOTICE for its Uni_k_code. Only a
                            // failure is acted on, by showing an error dialog.
                            Marshal.PtrToStructure(msg.data, notice_get);

                            try
                            {
                                if (!Auth(dload))
                                {
                                    return;
                                }

                                int status;
                                string gettime;
                                errCode = dload.DoRequireStoreState(notice_get.Uni_k_code, E_REQUIRE.NOTICE, out status, out gettime);
                                if (errCode != VCAM.ComDef.KCAMErrCode.KC_OK)
                                {
                                    string sErr = string.Format(CComDef.C_MSG_ERR, "取得通知", dload.KcErrCode, dload.KcErrMessage);
                                    CCom.ShowError(_viewer, sErr);
                                }
                            }
                            finally
                            {
                                dload.DeAuth();
                            }

                            break;

                        case (int)MSG_ID.NOTICE_LINK_INFO:   //紐付情報通知
                            log.Out(string.Format("[ACT ]{0}", name));
                            VCAM.Model.EvidenceImageEx[] imgs_n = null;
                            DT_NOTICE_LINK_INFO_HEAD noticeLinkInfo = new DT_NOTICE_LINK_INFO_HEAD();
                            Marshal.PtrToStructure(msg.data, noticeLinkInfo);
                            // Uni_k_code and NendoGuid in CData are replaced from the head first,
                            // because the PTN1 download below reads data.NendoGuid.
                            data.Uni_k_code = noticeLinkInfo.Uni_k_code;  //証憑管理番号を最新のものと差し替える
                            data.NendoGuid = new Guid(noticeLinkInfo.NendoGuid);

                            Guid[] uuids_n = new Guid[noticeLinkInfo.ShohyoKeyCount];
                            int offset_n = Marshal.SizeOf(typeof(DT_NOTICE_LINK_INFO_HEAD));
                            int offset_item_n = Marshal.SizeOf(typeof(DT_NOTICE_LINK_INFO_ITEM));
                            for (int i = 0; i < noticeLinkInfo.ShohyoKeyCount; i++)
                            {
                                DT_NOTICE_LINK_INFO_ITEM item = new DT_NOTICE_LINK_INFO_ITEM();
                                Marshal.PtrToStructure(new IntPtr((long)msg.data + offset_n + offset_item_n * i), item);
                                // Only the keys are kept from each item; they go into uuids_n in
                                // payload order.
                                uuids_n[i] = new Guid(item.ShohyoKey);
                            }

                            // Loading data.DsSyohyo and deleting the attachment download folder
                            // both happen before Auth, so they run even when authentication then
                            // fails.
                            dload.GetSyohyoData(data.DsSyohyo);

                            CCom.DeleteDirectory(System.IO.Path.Combine(dload.GetDownloadPath(dload.GetDownloadBasePath()), CComDef.C_DOWNLOAD_ATTACH_PATH));
                            try
                            {
                                if (!Auth(dload))
                                {
                                    return;
                                }

                                // With LinkInvoice on, DoRequireInvoice runs first. Its result is
                                // only logged, since errCode is overwritten by the download that
                                // follows.
                                if (Properties.Settings.Default.LinkInvoice)
                                {
                                    bool invoiceFlag;
                                    int linkInvoiceCount;
                                    errCode = dload.DoRequireInvoice(out invoiceFlag, out linkInvoiceCount);
                                    if (errCode != VCAM.ComDef.KCAMErrCode.KC_OK)
                                    {
                                        log.Out(string.Format("\t[RequireInvoice error]{0}:{1}", dload.KcErrCode, dload.KcErrMessage));
                                    }
                                    else
                                    {
                                        log.Out(string.Format("\t[RequireInvoice success]count={0}", linkInvoiceCount));
                                    }
                                }
                                // PTN1 downloads the list part. The first batch size comes from
                                // FirstGetFileCountREFER in REFER mode and from FirstGetFileCount
                                // otherwise.
                                errCode = dload.DoDownloadPatternEx(
                                    E_DOWN_PATTERN.PTN1,
                                    data.NendoGuid,
                                    uuids_n,
                                    _viewer,
                                    (CData.Instance.StartMode == E_START_MODE.REFER ? Properties.Settings.Default.FirstGetFileCountREFER : Properties.Settings.Default.FirstGetFileCount),
                                    out imgs_n,
                                    true); //一覧表示部分ダウンロード
                            }
                            finally
                            {
                                dload.DeAuth();
                                // In VIEWER start mode the download timer is started after DeAuth
                                // on every way out of the try, including the return after a failed
                                // Auth.
                                if (CData.Instance.StartMode == E_START_MODE.VIEWER)
                                {
                                    _viewer.StartDownloadTimer();
                                }
                            }

                            //取得件数=0の場合でも、ここを通る
                            if (dload.KcErrCode == VCAM.ComDef.KCAMErrCode.KC_OK || dload.KcErrCode == VCAM.ComDef.KCAMErrCode.KCVS_E_SHOHYO_NOT_EXIST)
                            {
                                //表示準備
                                _viewer.DoAction(E_ACTION.INIT_SHOW);

                                //画面サイズ変更イベント起因で、ツリー表示
                                _viewer.DoAction(E_ACTION.SYOHYO_GEARING);
                                // On success, INIT_SHOW, SYOHYO_GEARING and SYOHYO_AUTO_PASTE are
                                // dispatched in that order. The check uses dload.KcErrCode, so
                                // KCVS_E_SHOHYO_NOT_EXIST is treated as success.
                                _viewer.DoAction(E_ACTION.SYOHYO_AUTO_PASTE);

                                //REFERモードの場合紐付確認応答送信
                                if (CData.Instance.StartMode == E_START_MODE.REFER)
                                {
                                    // In REFER mode, REQ_CHK_LINK_INFO is sent to the sender with
                                    // no payload once the list is ready.
                                    CCom.SendMsg(msg.hwnd, (uint)MSG_ID.REQ_CHK_LINK_INFO, null);
                                }
                            }
                            else
                            {
                                log.Out(string.Format("\t[失敗]{0}:{1}", dload.KcErrCode, dload.KcErrMessage));

                                //状態異常となるため、形式を変更してだしている
                                string sErr = string.Format(CComDef.C_MSG_ERR, "証憑データダウンロード", dload.KcErrCode, dload.KcErrMessage);
                                // On failure the error is shown and the host gets ErrOther with
                                // the downloader's message.
                                CCom.ShowError(_viewer, sErr);
                                //エラー発生時はステータス送信失敗を通知
                                CCom.SendMsgStatus(EV_STATUS.ErrOther, dload.KcErrMessage);
                            }
                            break;

                        case (int)MSG_ID.NOTICE_LINK_TEMP:   //仮紐付通知
                            log.Out(string.Format("[ACT ]{0}", name));
                            DT_NOTICE_LINK_TEMP nListTemp = new DT_NOTICE_LINK_TEMP();
                            Marshal.PtrToStructure(msg.data, nListTemp);
                            Guid nListSK = new Guid(nListTemp.ShohyoKey);
                            // GetViewDataByUuid is called with the key's N string before Result is
                            // examined. Result 1 passes the whole notice to DECIDE_LINK_TEMP, 0 is
                            // accepted silently, and any other value logs and shows the RiyuCode
                            // message.
                            CCom.GetViewDataByUuid(nListSK.ToString("N"));

                            if (nListTemp.Result == 1)
                            {
                                //紐付確認あり
                                _viewer.DoAction(E_ACTION.DECIDE_LINK_TEMP, nListTemp);
                            }
                            else if (nListTemp.Result == 0)
                            {
                                //紐付確認なし
                            }
                            else
                            {
                                log.Out(string.Format("→[失敗]{0}:{1}", nListTemp.RiyuCode, nListTemp.Riyu));
                                CCom.ShowRiyuMessage(nListTemp.RiyuCode);
                            }
                            CCom.ClearBeforMsg(); //0313
                            break;

                        case (int)MSG_ID.NOTICE_LINK_CAN_TEMP:   //仮紐付解除通知
                            log.Out(string.Format("[ACT ]{0}", name));
                            DT_NOTICE_LINK_TEMP nListCanTemp = new DT_NOTICE_LINK_TEMP();
                            // Reuses the DT_NOTICE_LINK_TEMP layout. Unlike the link notice, every
                            // Result other than 1 is a failure, and ClearBeforMsg is not called.
                            Marshal.PtrToStructure(msg.data, nListCanTemp);
                            Guid nListCanSK = new Guid(nListCanTemp.ShohyoKey);
                            CCom.GetViewDataByUuid(nListCanSK.ToString("N"));

                            if (nListCanTemp.Result == 1)
                            {
                                _viewer.DoAction(E_ACTION.DECIDE_LINK_TEMP_CAN, nListCanTemp);
                            }
                            else
                            {
                                log.Out(string.Format("→[失敗]{0}:{1}", nListCanTemp.RiyuCode, nListCanTemp.Riyu));
                                CCom.ShowRiyuMessage(nListCanTemp.RiyuCode);
                            }
                            break;

                        case (int)MSG_ID.NOTICE_PROXY_INFO:        //プロキシ情報通知
                            log.Out(string.Format("[ACT ]{0}", name));
                            DT_NOTICE_PROXY_INFO varProxy = new DT_NOTICE_PROXY_INFO();
                            Marshal.PtrToStructure(msg.data, varProxy);

                            // Use and IEProxy are stored as booleans from 1/0 flags. With IEProxy
                            // set, the host, port, user and password are blanked. Otherwise they
                            // are copied with null turned into an empty string, so this handler
                            // never stores null in them.
                            data.ProxyUse = (varProxy.Use == 1);
                            data.ProxyIEProxy = (varProxy.IEProxy == 1);
                            if (varProxy.IEProxy == 1)
                            {
                                data.ProxyHost = "";
                                data.ProxyPort = "";
                                data.ProxyUserId = "";
                                data.ProxyPassword = "";
                            }
                            else
                            {
                                data.ProxyHost = varProxy.Address ?? "";
                                data.ProxyPort = varProxy.Port ?? "";
                                data.ProxyUserId = varProxy.UserId ?? "";
                                data.ProxyPassword = varProxy.Password ?? "";
                            }

                            // The log shows the values as stored in CData, with the password
                            // passed through DispPasswd.
                            log.Out(string.Format("\t[成功]Use={0}, IEProxy={1}, Address='{2}', Port='{3}', UserId='{4}', Password='{5}'",
                                varProxy.Use,
                                varProxy.IEProxy,
                                data.ProxyHost,
                                data.ProxyPort,
                                data.ProxyUserId,
                                CCom.DispPasswd(data.ProxyPassword)));
                            break;

                        case (int)MSG_ID.NOTICE_KC_CERT:       //Ver1.03：認証情報通知
                            log.Out(string.Format("[ACT ]{0}", name));
                            // The payload struct depends on data.IsKantaro. On success, that mode
                            // stores only JwtToken and blanks JimushoCode, UserId and Password.
                            // The other mode stores those three and blanks the token. Any failure
                            // blanks all four, so at most one kind of credential is kept at a
                            // time.
                            if (data.IsKantaro)
                            {
                                //KANTARO：JWTtokenをデータ格納
                                DT_NOTICE_JACLOUD_CERT varCert = new DT_NOTICE_JACLOUD_CERT();
                                Marshal.PtrToStructure(msg.data, varCert);
                                if (varCert.Result == 1)
                                {
                                    data.JimushoCode = 0;
                                    data.UserId = "";
                                    data.Password = "";
                                    data.JwtToken = varCert.JwtToken ?? "";

                                    // At most the first 10 characters are logged: a 25-character
                                    // token logs its first 10, and a 6-character token logs in
                                    // full.
                                    log.Out(string.Format("\t[成功]KANTARO JwtToken={0}...",
                                        (data.JwtToken.Length > 10 ? data.JwtToken.Substring(0, 10) : data.JwtToken)));
                                }
                                else
                                {
                                    data.JimushoCode = 0;
                                    data.UserId = "";
                                    data.Password = "";
                                    data.JwtToken = "";

                                    log.Out(string.Format("\t[失敗]{0}:{1}",
                                        varCert.RiyuCode,
                                        (varCert.Riyu ?? "")));
                                }
                            }
                            else
                            {
                                //KC：ユーザ情報をデータ格納
                                DT_NOTICE_KC_CERT varCert = new DT_NOTICE_KC_CERT();
                                Marshal.PtrToStructure(msg.data, varCert);
                                if (varCert.Result == 1)
                                {
                                    // A null UserId or Password becomes an empty string before it
                                    // is stored.
                                    data.JimushoCode = varCert.JimushoCode;
                                    data.UserId = varCert.UserId ?? "";
                                    data.Password = varCert.Password ?? "";
                                    data.JwtToken = "";

                                    log.Out(string.Format("\t[成功]Result{0}, JimushoCode={1}, UserId={2}, Password={3}",
                                        varCert.Result,
                                        varCert.JimushoCode,
                                        varCert.UserId ?? "",
                                        CCom.DispPasswd(varCert.Password ?? "")));
                                }
                                else
                                {
                                    data.JimushoCode = 0;
                                    data.UserId = "";
                                    data.Password = "";
                                    data.JwtToken = "";

                                    log.Out(string.Format("\t[失敗]{0}:{1}",
                                        varCert.RiyuCode,
                                        (varCert.Riyu ?? "")));
                                }
                            }
                            break;

                        case (int)MSG_ID.NOTICE_SWK_NARROW: //証憑紐付仕訳情報絞り込み通知
                            log.Out(string.Format("[ACT ]{0}", name));
                            DT_NOTICE_SWK_NARROW noticeSwkNarrow = new DT_NOTICE_SWK_NARROW();
                            Marshal.PtrToStructure(msg.data, noticeSwkNarrow);
                            // 0 and 1 are logged by name and any other value as an error, but only
                            // -1 shows the RiyuCode message.
                            log.Out(string.Format("→{0}", noticeSwkNarrow.Result == 0 ? "0:仕訳なし" :
                                                           noticeSwkNarrow.Result == 1 ? "1:絞り込み成功" : "[失敗]エラー"));

                            if (noticeSwkNarrow.Result == -1)
                            {
                                CCom.ShowRiyuMessage(noticeSwkNarrow.RiyuCode);
                            }
                            break;

                        case (int)MSG_ID.NOTICE_LINK_INFO_SHOHYO:
                            log.Out(string.Format("[ACT ]{0}", name));
                            DT_NOTICE_SHOHYO_LINK_INFO_HEAD head_noticeSyohyo = new DT_NOTICE_SHOHYO_LINK_INFO_HEAD();
                            List<DT_NOTICE_SHOHYO_LINK_INFO_ITEM> items_noticeSyohyo = new List<DT_NOTICE_SHOHYO_LINK_INFO_ITEM>();
                            // The head names one evidence key and LinkSwkCount rows; the row items
                            // follow the head in memory, as in the other notices.
                            Marshal.PtrToStructure(msg.data, head_noticeSyohyo);

                            int offset_noticeSyohyo_h = Marshal.SizeOf(typeof(DT_NOTICE_SHOHYO_LINK_INFO_HEAD));
                            int offset_noticeSyohyo_i = Marshal.SizeOf(typeof(DT_NOTICE_SHOHYO_LINK_INFO_ITEM));
                            for (int i = 0; i < head_noticeSyohyo.LinkSwkCount; i++)
                            {
                                DT_NOTICE_SHOHYO_LINK_INFO_ITEM item = new DT_NOTICE_SHOHYO_LINK_INFO_ITEM();
                                Marshal.PtrToStructure(new IntPtr((long)msg.data + offset_noticeSyohyo_h + offset_noticeSyohyo_i * i), item);
                                items_noticeSyohyo.Add(item);
                            }

                            //紐付作成
                            foreach (DT_NOTICE_SHOHYO_LINK_INFO_ITEM item in items_noticeSyohyo)
                            {
                                // Each row gets a link record for the head's key. After that,
                                // DeleteLinkData is called with row 0 and the same key.
                                CCom.MakeLinkData(item.SwkSerNo, item.denno, head_noticeSyohyo.ShohyoKey, (E_SYOHYO_STATUS)item.ShohyoStatus);
                                CCom.DeleteLinkData(0, head_noticeSyohyo.ShohyoKey); //証憑連動情報から外す

                                //未ダウンロード判定から外す為、TIMERで行われる判定から外してあげる
                                string guid = new Guid(head_noticeSyohyo.ShohyoKey).ToString("N");
                                // HtReqShohyoIinkInfo is keyed by the N string. The key is the
                                // same for every row, so only the first pass finds and removes it.
                                if (data.HtReqShohyoIinkInfo.ContainsKey(guid))
                                {
                                    data.HtReqShohyoIinkInfo.Remove(guid);
                                }
                            }

                            //仕訳紐付確認済のリスト数が0になった場合はデータ読み直し
                            if (data.HtReqShohyoIinkInfo.Count == 0)
                            {
                                // DATA_READ runs when the table is empty after this notice. That
                                // also happens when LinkSwkCount is 0 and the table was already
                                // empty.
                                _viewer.DoAction(E_ACTION.DATA_READ);
                            }

                            break;

                        case (int)MSG_ID.NOTICE_LINK_TEMP_MULTI:   //複数仮紐付通知
                            log.Out(string.Format("[ACT ]{0}", name));

                            int offset_multi_head = Marshal.SizeOf(typeof(DT_NOTICE_LINK_TEMP_MULTI_HEAD));
                            int offset_multi_item = Marshal.SizeOf(typeof(DT_NOTICE_LINK_TEMP_MULTI_ITEM));

                            DT_NOTICE_LINK_TEMP_MULTI_HEAD head_multi = new DT_NOTICE_LINK_TEMP_MULTI_HEAD();
                            List<DT_NOTICE_LINK_TEMP_MULTI_ITEM> items_multi = new List<DT_NOTICE_LINK_TEMP_MULTI_ITEM>();
                            Marshal.PtrToStructure(msg.data, head_multi);
                            // Items are read only when Result is 1, and are then passed with the
                            // head as two separate arguments to DECIDE_LINK_TEMP_MULTI. 0 is
                            // accepted silently; other values show the RiyuCode message.
                            if (head_multi.Result == 1)
                            {
                                for (int i = 0; i < head_multi.ShohyoCount; i++)
                                {
                                    DT_NOTICE_LINK_TEMP_MULTI_ITEM item = new DT_NOTICE_LINK_TEMP_MULTI_ITEM();
                                    Marshal.PtrToStructure(new IntPtr((long)msg.data + offset_multi_head + offset_multi_item * i), item);
                                    items_multi.Add(item);
                                }

                                //紐付確認あり
                                _viewer.DoAction(E_ACTION.DECIDE_LINK_TEMP_MULTI, head_multi, items_multi);
                            }
                            else if (head_multi.Result == 0)
                            {
                                //紐付確認なし
                            }
                            else
                            {
                                log.Out(string.Format("→[失敗]{0}:{1}", head_multi.RiyuCode, head_multi.Riyu));
                                CCom.ShowRiyuMessage(head_multi.RiyuCode);
                            }

                            break;

                        case (int)MSG_ID.NOTICE_LINK_CAN_TEMP_MULTI:   //複数仮紐付解除通知
                            log.Out(string.Format("[ACT ]{0}", name));

                            int offset_multi_h = Marshal.SizeOf(typeof(DT_NOTICE_LINK_CAN_TEMP_MULTI_HEAD));
                            int offset_multi_i = Marshal.SizeOf(typeof(DT_NOTICE_LINK_CAN_TEMP_MULTI_ITEM));

                            DT_NOTICE_LINK_CAN_TEMP_MULTI_HEAD multi_head_noticeCan = new DT_NOTICE_LINK_CAN_TEMP_MULTI_HEAD();
                            Marshal.PtrToStructure(msg.data, multi_head_noticeCan);

                            // Result 1 reads ShohyoCount items and hands the head and the list to
                            // DECIDE_LINK_TEMP_CAN_MULTI. Any other value, including 0, is treated
                            // as a failure.
                            if (multi_head_noticeCan.Result == 1)
                            {
                                List<DT_NOTICE_LINK_CAN_TEMP_MULTI_ITEM> items_noticeCanTmp = new List<DT_NOTICE_LINK_CAN_TEMP_MULTI_ITEM>();
                                offset_multi_i = Marshal.SizeOf(typeof(DT_NOTICE_LINK_CAN_TEMP_MULTI_ITEM));
                                for (int i = 0; i < multi_head_noticeCan.ShohyoCount; i++)
                                {
                                    DT_NOTICE_LINK_CAN_TEMP_MULTI_ITEM item = new DT_NOTICE_LINK_CAN_TEMP_MULTI_ITEM();
                                    Marshal.PtrToStructure(new IntPtr((long)msg.data + offset_multi_h + offset_multi_i * i), item);
                                    items_noticeCanTmp.Add(item);
                                }
                                _viewer.DoAction(E_ACTION.DECIDE_LINK_TEMP_CAN_MULTI, multi_head_noticeCan, items_noticeCanTmp);
                            }
                            else
                            {
                                log.Out(string.Format("→[失敗]{0}:{1}", multi_head_noticeCan.RiyuCode, multi_head_noticeCan.Riyu));
                                CCom.ShowRiyuMessage(multi_head_noticeCan.RiyuCode);
                            }
                            break;

                        case (int)MSG_ID.CLEAN_UP: //キャッシュ削除
                            log.Out(string.Format("[ACT ]{0}", name));
                            CCom.SendMsgStatus(EV_STATUS.CleanUpStart, "「イメージ削除」開始");
                            // The host gets CleanUpStart first, then CleanUpEndOk or CleanUpEndErr
                            // depending on DeleteFile's result.
                            if (dload.DeleteFile())
                            {
                                CCom.SendMsgStatus(EV_STATUS.CleanUpEndOk, "「イメージ削除」終了");
                            }
                            else
                            {
                                CCom.SendMsgStatus(EV_STATUS.CleanUpEndErr, "「イメージ削除」失敗");
                            }

                            // The application exits after a cleanup whether the deletion succeeded
                            // or not.
                            ApplicationExit();
                            break;

                        case (int)MSG_ID.SYNC_STORE: //データ同期（格納）開始ステータス送信
                            log.Out(string.Format("[ACT ]{0}", name));
                            // The sync and discard start messages only send a SyncStart or
                            // DiscardStart status, with the kind given in the text.
                            CCom.SendMsgStatus(EV_STATUS.SyncStart, "「データ同期（格納）」開始");
                            break;

                        case (int)MSG_ID.SYNC_GET: //データ同期（取得）開始ステータス送信
                            log.Out(string.Format("[ACT ]{0}", name));
                            CCom.SendMsgStatus(EV_STATUS.SyncStart, "「データ同期（取得）」開始");
                            break;
                        case (int)MSG_ID.TIMER_NOIMAGE_CHECK: //未ダウンロード証憑チェック送信
                            // Skipped while CData.Downloading is true. When the viewer's
                            // GetNonImageList is empty nothing is logged, so idle timer ticks
                            // leave no log line.
                            if (CData.Instance.Downloading == false)
                            {
                                List<Guid> noImgList = _viewer.GetNonImageList();
                                if (noImgList.Count() > 0)
                                {
                                    log.Out(string.Format("[ACT ]{0}", name));

                                    // A separate downloader instance is authenticated and released
                                    // here; the dload made at the start of Action is not used.
                                    CImageDownloader cImageDownloader = new CImageDownloader();
                                    try
                                    {
                                        if (!Auth(cImageDownloader))
                                        {
                                            return;
                                        }

                                        Evnevo.VCAM.Model.EvidenceImageEx[] excludedImgs_2 = null;
                                        // PTN7 fetches the keys in the list. When the call returns
                                        // any excluded images, RestImgFile is called on the
                                        // viewer.
                                        errCode = cImageDownloader.DoDownloadPatternEx2(E_DOWN_PATTERN.PTN7, data.NendoGuid, noImgList.ToArray(), _viewer, 0, out excludedImgs_2, false);
                                        if (excludedImgs_2.Count() > 0)
                                        {
                                            _viewer.RestImgFile();
                                        }
                                    }
                                    finally
                                    {
                                        cImageDownloader.DeAuth();
                                    }
                                }
                            }
                            break;
                        case (int)MSG_ID.SYNC_DISCARD: //データ同期（破棄）開始ステータス送信
                            log.Out(string.Format("[ACT ]{0}", name));
                            CCom.SendMsgStatus(EV_STATUS.DiscardStart, "「データ同期（破棄）」開始");
                            break;
                        case (int)MSG_ID.REQ_DISACARD_IMG:
                            //証憑管理番号送信（破棄リクエスト）
                            log.Out(string.Format("[ACT ]{0}", name));
                            DT_REQ_STORE_STATUS info_store_discard = new DT_REQ_STORE_STATUS();
                            // The discard request reuses the store-status struct only to read
                            // Uni_k_code.
                            Marshal.PtrToStructure(msg.data, info_store_discard);

                            try
                            {
                                if (!Auth(dload))
                                {
                                    return;
                                }

                                // The result goes to the host as DiscardEndOk, or as DiscardEndErr
                                // with the downloader's code and message.
                                errCode = dload.DoRequireDiscard(info_store_discard.Uni_k_code);
                                if (errCode == VCAM.ComDef.KCAMErrCode.KC_OK)
                                {
                                    CCom.SendMsgStatus(EV_STATUS.DiscardEndOk, "正常終了");
                                }
                                else
                                {
                                    log.Out(string.Format("\t[失敗]{0}:{1}", dload.KcErrCode, dload.KcErrMessage));
                                    CCom.SendMsgStatus(EV_STATUS.DiscardEndErr, string.Format("異常終了 {0}:{1}", dload.KcErrCode, dload.KcErrMessage));
                                }
                            }
                            finally
                            {
                                dload.DeAuth();
                            }
                            break;

                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Logged under the name from GetCurrentMethod. No status is sent and no dialog
                    // is shown for an exception.
                    CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                }
            }
        }

        /// <summary>
        /// キー操作アクション
        /// </summary>
        /// <param name="keys">キー名</param>
        public void DoKeyAction(Keys keys)
        {
            // keydata is the key with Alt, Control and Shift removed. Ctrl+Right is Keys.Control
            // (0x20000) | Keys.Right (0x27); masking with ~0x70000 leaves 0x27, which matches case
            // Keys.Right.
            Keys keydata = keys & ~(Keys.Alt | Keys.Control | Keys.Shift);
            // strLog is built from the full combination including modifiers, and is written only
            // inside the matching cases.
            string strLog = string.Format("[DoKeyAction]{0}", CCom.GetKeysString(keys));

            //Ctrlのみ版
            if ((keys & Keys.Control) > 0 &&
                (keys & Keys.Alt) == 0 &&
                (keys & Keys.Shift) == 0)
            {
                //通常ショートカットキー
                switch (keydata)
                {
                    case Keys.Right:
                        CLog.Instance.Out(strLog);
                        // Ctrl+Right and Ctrl+Left move by 1. The Ctrl+Shift block moves by 10.
                        // Ctrl+Up and Ctrl+Down go to the first and last item with parameter 0.
                        _viewer.DoAction(E_ACTION.MOVE_NEXT, 1); //次
                        break;
                    case Keys.Left:
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.MOVE_BACK, 1);  //前
                        break;
                    case Keys.Up:
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.MOVE_FIRST, 0); //最初
                        break;
                    case Keys.Down:
                        _viewer.DoAction(E_ACTION.MOVE_LAST, 0); //最後
                        break;
                    case Keys.Space: //仕訳行変更
                        CLog.Instance.Out(strLog);
                        // Ctrl+Space asks for a row change through SYOHYO_LINK_CHANGE_ASK, not
                        // through the direct SYOHYO_LINK_CHANGE that notices use.
                        _viewer.DoAction(E_ACTION.SYOHYO_LINK_CHANGE_ASK);
                        break;
                    case Keys.Delete: //証憑クリア
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.FOLDER_CLOSE);
                        break;
                    case Keys.F1: //ヘルプ
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.HELP);
                        break;
                    case Keys.F2: //添付表示
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.ATTACH_SHOW);
                        break;
                    case Keys.F3: //証憑仕訳紐付絞込
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.MA1_SWK_NARROW);
                        break;
                    case Keys.F7: //未確定の仕訳へ移動
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.SELECT_SWK_NOTEND);
                        break;
                    case Keys.F8: //確定済の仕訳へ移動
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.SELECT_SWK_END);
                        break;
                    case Keys.F9: //証憑絞込
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.SYOHYO_REFINE);
                        break;
                    case Keys.F11: //自動貼付切替
                        CLog.Instance.Out(strLog);
                        // AutoPaste is flipped before SYOHYO_AUTO_PASTE is dispatched, so the
                        // action runs with the new value. F12 does the same for Gearing.
                        CData.Instance.AutoPaste = !CData.Instance.AutoPaste;
                        _viewer.DoAction(E_ACTION.SYOHYO_AUTO_PASTE);
                        break;
                    case Keys.F12: //歯車切替
                        CLog.Instance.Out(strLog);
                        //CData.Instance.Gearingを反転
                        CData.Instance.Gearing = !CData.Instance.Gearing;
                        _viewer.DoAction(E_ACTION.SYOHYO_GEARING);
                        break;
                    //一覧フォーカス時に動く
                    case Keys.B: //画像拡大
                        CLog.Instance.Out(strLog);
                        // The main image zooms by C_UP_RITU, and thumbnails in the Ctrl+Shift
                        // block zoom by C_UP_RITU_THUMB. Rotation always uses 90.
                        _viewer.DoAction(E_ACTION.IMAGE_SIZE_UP, CComDef.C_UP_RITU);
                        break;
                    case Keys.N: //画像縮小
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.IMAGE_SIZE_DOWN, CComDef.C_UP_RITU);
                        break;
                    case Keys.M: //画像回転
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.IMAGE_ROLL_RIGHT, 90);
                        break;
                    case Keys.Q: //証憑ピン止め切替
                        CLog.Instance.Out(strLog);
                        // Ctrl+Q dispatches SYOHYO_PIN without changing data.Pin here, unlike the
                        // auto-pin code in Action, which sets data.Pin to true first.
                        _viewer.DoAction(E_ACTION.SYOHYO_PIN);
                        break;
                    case Keys.T: //フォルダ表示
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.FOLDER_CHANGE_LOOP);
                        break;
                    case Keys.L: //スライドショー
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.SLINE_DISP);
                        break;
                    case Keys.U: //スライドショー拡大
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.SLINE_UP);
                        break;
                    case Keys.J: //スライドショー縮小
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.SLINE_DOWN);
                        break;
                    case Keys.K: //[取消・差戻]フォーカス
                    case Keys.O: //一覧全表示
                    case Keys.P: //証憑連動情報か
                    case Keys.R: //[承認]フォーカス
                    case Keys.S: //スライドショー再生
                    case Keys.F4: //現在フォーカスあたっているコントロールに対する、Ctrl+TABの通常動作
                    case Keys.F5: //現在フォーカスあたっているコントロールに対する、Shift+Ctrl+TABの通常動作
                    case Keys.F6: //処理未実装キー
                    case Keys.F10: //処理未実装キー
                        // These listed keys take no action here, the same as any unlisted key.
                        break;
                    default:
                        break;
                }
            }
            //Ctrl + Shift版
            else if ((keys & Keys.Control) > 0 &&
                     (keys & Keys.Alt) == 0 &&
                     (keys & Keys.Shift) > 0)
            {
                // Reached only with Ctrl and Shift held without Alt. A combination that includes
                // both Ctrl and Alt, or no modifier at all, matches none of the three blocks and
                // is ignored.
                switch (keydata)
                {
                    case Keys.Right: //次 サムネイル
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.MOVE_NEXT, 10);
                        break;
                    case Keys.Left: //前 サムネイル
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.MOVE_BACK, 10);
                        break;
                    case Keys.B: //サムネイル画像拡大
                        CLog.Instance.Out(strLog);
                        // Thumbnail zoom uses its own TUM_ actions and the C_UP_RITU_THUMB step.
                        _viewer.DoAction(E_ACTION.TUM_IMAGE_SIZE_UP, CComDef.C_UP_RITU_THUMB);
                        break;
                    case Keys.N: //サムネイル画像縮小
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.TUM_IMAGE_SIZE_DOWN, CComDef.C_UP_RITU_THUMB);
                        break;
                    default:
                        break;
                }
            }
            //Alt版
            else if ((keys & Keys.Control) == 0 &&
                     (keys & Keys.Alt) > 0 &&
                     (keys & Keys.Shift) == 0)
            {
                switch (keydata)
                {
                    case Keys.Up: //画像移動（上）
                                  //ビューワー送信キー
                        CLog.Instance.Out(strLog);
                        // Alt+arrow passes the masked arrow key as the parameter, so the viewer
                        // receives Keys.Up rather than Keys.Alt | Keys.Up.
                        _viewer.DoAction(E_ACTION.IMAGE_POTITION, keydata);
                        break;
                    case Keys.Down: //画像移動（下）
                                    //ビューワー送信キー
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.IMAGE_POTITION, keydata);
                        break;
                    case Keys.Left: //画像移動（左）
                                    //ビューワー送信キー
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.IMAGE_POTITION, keydata);
                        break;
                    case Keys.Right: //画像移動（右）
                                     //ビューワー送信キー
                        CLog.Instance.Out(strLog);
                        _viewer.DoAction(E_ACTION.IMAGE_POTITION, keydata);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// アプリケーション終了
        /// </summary>
        private void ApplicationExit()
        {
            CData data = CData.Instance;

            // RunStatus NONE means an exit has already gone through. Only the branch that ends
            // data.Task sets it, so this guard takes effect once a task has been ended.
            if (data.RunStatus == E_RUN_STATUS.NONE)
            {
                return; //二重で終了要求が発行された場合はスルー
            }

            if (_viewer != null && _viewer.IsEnabledTimer())
            {
                // The download timer is stopped before the end message and the task shutdown.
                _viewer.StopDownloadTimer();
                _viewer.downloadTimerStop = true;
            }

            //画面終了命令を送信
            CCom.SendMsg(data.HandleMa1, (uint)MSG_ID.ACK_END, IntPtr.Zero);

            //タスク破棄
            if (data != null && data.Task != null)
            {
                data.Task.End();
                // The task is ended and RunStatus set to NONE together, which enables the guard
                // above. Application.Exit follows in every call that gets past the guard.
                data.RunStatus = E_RUN_STATUS.NONE;
            }

            //終了
            Application.Exit();
        }

        /// <summary>
        /// 認証エラー時にエラーメッセージ送信後、終了する
        /// </summary>
        /// <param name="dload">VCAMDownloaderインスタンス</param>
        private void AuthError(CImageDownloader dload)
        {
            // The text comes from the downloader's last code and message. It is logged and sent to
            // the host as ErrOther.
            string err = string.Format("認証エラー {0}:{1}", dload.KcErrCode, dload.KcErrMessage);
            CLog.Instance.Out(string.Format("\t[失敗]{0}", err));
            CCom.SendMsgStatus(EV_STATUS.ErrOther, err);

            if (CData.Instance.RunStatus == E_RUN_STATUS.RUN_VIEW) //ビューワーモードの場合のみ、エラー表示
            {
                // The dialog is shown only in RUN_VIEW, so runs in any other state fail without a
                // dialog.
                CCom.ShowError(_viewer, err);
            }
        }

        /// <summary>
        /// 認証APIを呼ぶ
        /// </summary>
        /// <param name="dload">VCAMDownloaderのインスタンス</param>
        private bool Auth(CImageDownloader dload)
        {
            // On failure the error is reported and the application is asked to exit before false
            // is returned. Callers return at once, and their finally blocks still call DeAuth.
            if (dload.Auth() != VCAM.ComDef.KCAMErrCode.KC_OK)
            {
                AuthError(dload); //認証エラー時の終了処理
                ApplicationExit(); //認証エラーなので終了処理
                return false; //終了要求がかかっているので、後続処理をしない
            }
            // true only when dload.Auth returned KC_OK, and only then does the caller continue to
            // its request.
            return true;
        }
    }
}
