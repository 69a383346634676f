/*
 * Handles the messages the evidence viewer receives from its peer window. Each message becomes
 * viewer actions, downloads through CImageDownloader, reply messages to CData.HandleMa1, or status
 * notices. Action reads each payload from unmanaged memory with Marshal.PtrToStructure: first a
 * fixed head structure and, for variable-length messages, a run of item structures packed right
 * after it. State is shared through the CData singleton. Proxy settings, credentials, the shop
 * code and the year GUID arrive in earlier messages and are used by later downloads, while Pin,
 * Gearing, AutoPaste and the request mode decide which branch a journal notice takes. Every
 * network call sits between Auth and DeAuth, and an Auth failure closes the application;
 * DoKeyAction turns forwarded key presses into viewer actions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Evnevo.VCAM.ComDef;
using Evnevo.VCAM.Model;
using Evnevo.VCAM.Web.Param;
using Evnevo.EV1.SyohyoData;

using System.Reflection;
using System.IO;

namespace Evnevo.EV1
{
    /// <summary>
    /// MSGに対する動作クラス
    /// </summary>
    public class CViewerAction
    {
        /// <summary>
        /// Every DoAction and ShowError in this class goes to this form reference, so all UI work
        /// from message handling ends up on the single viewer held by CData.
        /// </summary>
        private FSyohyoView _viewer;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CViewerAction()
        {
            // Read once at construction rather than per message. If CData.Instance.Viewer is
            // replaced later, this instance keeps the form that was current when it was built.
            _viewer = CData.Instance.Viewer;

        }
        #endregion

        #region メソッド

        /// <summary>
        /// MSGに対する動作を決定する
        /// 
        /// メニューに関わるショートカットキーにはここでコールバックを設定する
        /// </summary>
        /// <param name="msg">MSG</param>
        public void Action(MSG msg)
        {
            // The lock object is static, so calls to Action from any number of CViewerAction
            // instances run strictly one at a time. A message that arrives during a long download
            // waits here until the previous message has finished. DoKeyAction has no lock of its
            // own and is serialized only when it is reached through this method.
            lock (_lockObj)
            {
            // Starts as ERR_NONE, so a branch in which no download runs at all (every key already
            // present locally and none returned by GetNonUuids) passes the later success checks.
            // Each download call overwrites it, so the value always reflects the last call that
            // ran.
            KCAMErrCode kcErrCode = KCAMErrCode.ERR_NONE;

            string msgName = CCom.GetMsgIDName(msg.id);

            CLog log = CLog.Instance;
            // A new downloader is made for every message. Its KcErrCode and KcErrMessage
            // properties describe the last call made on it, and several branches read those
            // properties rather than the returned kcErrCode when building error text or choosing a
            // path.
            CImageDownloader dload = new CImageDownloader();

            CData data = CData.Instance;

            // Any exception thrown inside the switch is caught below and only logged, with no
            // reply or status message sent to the peer for that message. This includes a JoinInfo
            // value without a slash reaching int.Parse, or an index beyond a key array.
            try
            {
                switch(msg.id)
                {
                    // Only logs and reports StartOk with a fixed text. No CData or viewer state is
                    // touched.
                    case CComDef.C_MSG_CONNECT_OUNCE:                  //110:正常ダウンロード用起動完了
                        log.Out(string.Format("[ACT ]{0}", msgName));
                        CCom.SendMsgStatus(EV_STATUS.StartOk, "起動処理完了");
                        break;
                    // The branch taken depends first on head.Result, then on AutoPaste, Pin and
                    // Gearing in CData. With Result 1 and auto-paste on, three cases apply: a
                    // pinned viewer with no keys re-requests a temporary link for the leading
                    // joined image; an unpinned viewer with no keys switches link targets; an
                    // unpinned, geared viewer with keys downloads missing evidence and moves the
                    // selection. With any other Result, only Gearing plus at least one key leads
                    // to the download-and-move sequence.
                    case CComDef.C_MSG_NOTICE_SWK:                     //128:仕訳選択：起動要求
                        {
                            EvidenceImage[] outInfo = null;
                            System.Guid[] uuids = null;
                            List<DT_NOTICE_SWK_ITEM> it = new List<DT_NOTICE_SWK_ITEM>();
                            DT_NOTICE_SWK_HEAD head = new DT_NOTICE_SWK_HEAD();

                            // 先に通知されたMSGを普通にマーシャリング（head部）
                            Marshal.PtrToStructure( msg.data, head );
                            // Sized from the head's count before the items are read. The loop
                            // below fills uuids and appends to it in step, so both always end up
                            // with ShohyoKeyCount entries. A count of zero gives empty collections
                            // and skips the loop.
                            uuids = new Guid[(int)head.ShohyoKeyCount];

                            string dataLog = string.Format( "[ACT ]{0} : SwkSerNo={1}, Result={2}, isEdit={3}, denno={4}, ShohyoKeyCount={5}", msgName, head.SwkSerNo, head.Result, head.isEdit, head.denno, head.ShohyoKeyCount );
                            log.Out(dataLog);

                            // 前回のを退避
                            List<DT_NOTICE_SWK_ITEM> preIts = _viewer.CurSwkItems;

                            // The viewer gets the new head before the items are unpacked, and the
                            // items right after. Both are in place before any DoAction call below
                            // reads them.
                            _viewer.CurSwkHead = head;

                            // 可変部をマーシャリング（it部）
                            int headSize = Marshal.SizeOf( typeof( DT_NOTICE_SWK_HEAD ));
                            int itSize = Marshal.SizeOf( typeof( DT_NOTICE_SWK_ITEM ));
                            // Items sit back to back after the head in one buffer, so item i is
                            // read at msg.data + headSize + itSize * i. For example, with a
                            // 40-byte head and 24-byte items, item 0 would start at offset 40 and
                            // item 2 at 40 + 48 = 88. The count comes from the sender, so the
                            // buffer must hold that many items.
                            for ( int i = 0; i < head.ShohyoKeyCount; i++ )
                            {
                                DT_NOTICE_SWK_ITEM item = new DT_NOTICE_SWK_ITEM();
                                Marshal.PtrToStructure( ( IntPtr )msg.data + headSize + ( itSize * i ), item );
                                it.Add( item );
                                // ShohyoKey is taken as the 16-byte form that the Guid byte-array
                                // constructor requires. Any other length makes the constructor
                                // throw, and the message ends in the outer catch.
                                uuids[i] = new Guid(item.ShohyoKey);
                            }

                            _viewer.CurSwkItems = it;
                            CCom.AssertLog( "" );
                            // Runs for every journal-selection notice, before any Result,
                            // AutoPaste or Pin check, so it also runs on the paths that later
                            // return early.
                            _viewer.DoAction( E_ACTION.STOP_CHECH_REQ_SWK_LSIT, null );

                            // せりふ有、結果コードが通常の時
                            if (head.Result == 1)
                            {
                                // 起動オプションの自動格納許可時

                                if (data.AutoPaste)
                                {
                                    // Pinned viewer under auto-paste. Only the keyless notice with
                                    // a remembered PinDaImage re-requests a link here. A pinned
                                    // notice that carries keys, or one with no PinDaImage, falls
                                    // to the else and is handled like the unpinned keyless case.
                                    if( data.Pin )
                                    {
                                        if (head.ShohyoKeyCount == 0 && data.PinDaImage != null)
                                        {
                                            //ピンの場合に一番左の連携済みに張替える
                                            DsSyohyo.DaImageRow dr = data.PinDaImage.DrSyohyo;
                                            // 連携済みと分割元を含むかどうかのチェック
                                            if (dr.LeadJoin != "")
                                            {
                                                // グループ分類情報(主従区分含む)、順位分類情報の順にソート
                                                string strSort = "GroupNo, JunNo";
                                                // Walks all image rows ordered by GroupNo then JunNo
                                                // and keeps in dr the row with the lowest join order
                                                // that shares the pinned row's LeadJoin and DocKbn.
                                                // The pinned order is recomputed from the current dr
                                                // on every pass, so each candidate is compared with
                                                // the best so far. With the pinned row at "3/5", a
                                                // "2/5" row replaces it, and a later "1/5" row is
                                                // then compared against 2 and replaces it again.
                                                foreach (DsSyohyo.DaImageRow drSosu in CData.Instance.DsSyohyo.DaImage.Select("",strSort))  //ソートして先頭を取る
                                                {
                                                    if (drSosu.LeadJoin != "")
                                                    {
                                                        // 表示中の連携の順序を取得(X/X)
                                                        int intPinSort = int.Parse(dr.JoinInfo.Substring(0, dr.JoinInfo.IndexOf("/")).ToString());
                                                        // 比較元の連携順序を取得(X/X)
                                                        int intSosuSort = int.Parse(drSosu.JoinInfo.Substring(0, drSosu.JoinInfo.IndexOf("/")).ToString());
                                                        // グループ番号、主従区分が同じで順序番号が表示中のよりも小さいものを探す
                                                        if (drSosu.LeadJoin == dr.LeadJoin && drSosu.DocKbn == dr.DocKbn 
                                                            && intSosuSort < intPinSort)
                                                        {
                                                            intPinSort = intSosuSort;
                                                            dr = drSosu;
                                                        }
                                                    }
                                                }
                                            }
                                            // Asks the peer to link the chosen row temporarily,
                                            // with PasteKbn 1 and the row's stored UUID string
                                            // turned back into GUID bytes. If the pinned row has
                                            // no LeadJoin, or no row in its group has a lower
                                            // order, the pinned row itself is requested.
                                            DT_REQ_LINK_TEMP uuid = new DT_REQ_LINK_TEMP()
                                            {
                                                PasteKbn = 1,
                                                ShohyoKey = new System.Guid(dr.Uuid).ToByteArray(),
                                                ShohyoNo = dr.EviNo
                                            };

                                            CCom.SendMsg(data.HandleMa1, CComDef.C_MSG_REQ_LINK_TEMP, uuid, null);

                                            // 待機中の場合もあるので、通常のSwkの場合は処理を抜ける
                                            if (data.Mode_ReqCurSwk_AutoPaste > 0)
                                                data.Mode_ReqCurSwk_AutoPaste--;

                                            // This return and the others inside the switch leave
                                            // the lock and the try, so the closing "End" log line
                                            // is written only for messages that reach a break.
                                            return;
                                        }
                                        else
                                        {
                                            // Reached when pinned with keys, or pinned with no
                                            // remembered image. The journal selection is marked as
                                            // not finished before any link change.
                                            _viewer.DoAction( E_ACTION.SELECT_SWK_NOTEND, null );
                                            if (head.ShohyoKeyCount == 0)
                                            {
                                                //通常のSwkの場合はカウントアップ
                                                data.Mode_ReqCurSwk_AutoPaste++;

                                                DT_NOTICE_CUR_SWK_HEAD curHead = new DT_NOTICE_CUR_SWK_HEAD();
                                                List<DT_NOTICE_CUR_SWK_ITEM> curItems = new List<DT_NOTICE_CUR_SWK_ITEM>();
                                                CCom.CopyNoticeSwk( head, it, curHead, curItems );
                                                object[] param = { curHead, curItems};
                                                _viewer.DoAction( E_ACTION.SYOHYO_LINK_CHANGE, param );
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Unpinned viewer under auto-paste: the same not-finished
                                        // marking as above. A keyless notice then goes through the
                                        // same counter and link-change steps as the pinned
                                        // fallback.
                                        _viewer.DoAction( E_ACTION.SELECT_SWK_NOTEND, null );
                                        if (head.ShohyoKeyCount == 0)
                                        {
                                            data.Mode_ReqCurSwk_AutoPaste++;

                                            DT_NOTICE_CUR_SWK_HEAD curHead = new DT_NOTICE_CUR_SWK_HEAD();
                                            List<DT_NOTICE_CUR_SWK_ITEM> curItems = new List<DT_NOTICE_CUR_SWK_ITEM>();
                                            CCom.CopyNoticeSwk( head, it, curHead, curItems );
                                            object[] param = { curHead, curItems};
                                            _viewer.DoAction( E_ACTION.SYOHYO_LINK_CHANGE, param );
                                        }
                                        else
                                        {
                                            //ピン止めがない場合は選択した証憑の移動
                                            if (data.Gearing)
                                            {
                                                EvidenceImage[] outInfos = null;
                                                try
                                                {
                                                    // PTN4 runs only when at least one key lacks local
                                                    // evidence according to IsExistShohyo.
                                                    // Authentication happens only on that path, so a
                                                    // notice whose evidence is all present never
                                                    // authenticates, although the finally still calls
                                                    // DeAuth.
                                                    if ( uuids.Length > 0  && !CCom.IsExistShohyo( uuids ) )//Saki情報が存在しない場合
                                                    {
                                                        // Auth has already shut the application down when it
                                                        // returns false. The return still passes through the
                                                        // finally, so DeAuth runs.
                                                        if (Auth( dload ) == false)
                                                        {
                                                            return;
                                                        }

                                                        kcErrCode = dload.DoDownloadPattern( E_DOWN_PATTERN.PTN4, data.NendoGuid, uuids, null, 0, _viewer, out outInfos );
                                                        if (kcErrCode == KCAMErrCode.ERR_NONE)
                                                        {
                                                            // The evidence info from a successful PTN4 is sent
                                                            // at once. outInfos is then cleared, so the send
                                                            // after the downloads carries only what PTN3
                                                            // returns, or null if PTN3 does not run.
                                                            CCom.SendMsgReqShohyoIinkInfo( outInfos );
                                                            outInfos = null;
                                                        }

                                                    }

                                                    //一時格納中のものを確認
                                                    Guid[] aaId = CCom.GetNonUuids(uuids);
                                                    if (aaId.Length > 0)
                                                    {
                                                        // PTN3 runs for the keys that GetNonUuids returns
                                                        // from uuids. Its result replaces kcErrCode, so a
                                                        // failed PTN4 followed by a successful PTN3 takes
                                                        // the success path below.
                                                        kcErrCode = dload.DoDownloadPattern(E_DOWN_PATTERN.PTN3, data.NendoGuid, aaId, null, 0, _viewer, out outInfos);
                                                    }
                                                }
                                                finally
                                                {
                                                    // Runs after either download, after a failed Auth,
                                                    // and when an exception leaves the try. This
                                                    // balances every Auth on this path.
                                                    dload.DeAuth();
                                                }
                                                if (kcErrCode == KCAMErrCode.ERR_NONE)
                                                {
                                                    // Always true on this path, because the enclosing
                                                    // branch requires a non-zero key count. One link
                                                    // record is built per item from the head's serial
                                                    // and slip numbers and the item's key and status.
                                                    if (uuids.Length > 0)
                                                    {
                                                        for (int i = 0; i < it.Count; i++)
                                                        {
                                                            DT_NOTICE_SWK_ITEM item = it[i];
                                                            CCom.MakeLinkData( head.SwkSerNo, head.denno, item.ShohyoKey, ( E_SYOHYO_STATUS )item.ShohyoStatus );
                                                        }
                                                        // Pins when there was no earlier selection, or when
                                                        // the new first key differs from the earlier first
                                                        // key, compared as 32-digit "N" strings. A matching
                                                        // first key leaves Pin unchanged. it[0] exists
                                                        // because the key count is non-zero here.
                                                        if (preIts.Count != 0)
	                                                    {
	                                                        if (new Guid(preIts[0].ShohyoKey).ToString("N") != new Guid(it[0].ShohyoKey).ToString("N"))
	                                                        {
	                                                            data.Pin = true;
	                                                            _viewer.DoAction( E_ACTION.SYOHYO_PIN, null );
	                                                        }
	                                                    }
	                                                    else
	                                                    {
	                                                        data.Pin = true;
	                                                        _viewer.DoAction( E_ACTION.SYOHYO_PIN, null );
	                                                    }
                                                        // DATA_READ runs before MOVE_SELECT so that the move
                                                        // works on data reloaded after the MakeLinkData
                                                        // calls above.
                                                        _viewer.DoAction(E_ACTION.DATA_READ, null);
                                                        object[] param = { head, it };
                                                        _viewer.DoAction(E_ACTION.MOVE_SELECT, param);
                                                    }

                                                    CCom.SendMsgReqShohyoIinkInfo( outInfos );
                                                    return;
                                                }
                                                else
                                                {
                                                    // For this error code, the first item whose status
                                                    // is NONE or TEMP gets a cancel-temporary-link
                                                    // request and the method returns. At most one item
                                                    // is detached per notice. When no item has either
                                                    // status, the viewer is pinned instead.
                                                    if ((int)dload.KcErrCode == 20073 )//証憑が存在しなかった時
                                                    {
                                                        //該当の証憑がない場合「該当証憑データがありません。」のエラーを表示して、該当証憑を切り離す。
                                                        CCom.ShowError( _viewer, CComDef.C_MSG_NO_SHOHYODATA );
                                                        foreach (DT_NOTICE_SWK_ITEM a in it)
                                                        {
                                                            if (a.ShohyoStatus == CComDef.C_SYOHYO_STATUS_NONE || a.ShohyoStatus == CComDef.C_SYOHYO_STATUS_TEMP)
                                                            {
                                                                DT_REQ_LINK_CAN_TEMP link = new DT_REQ_LINK_CAN_TEMP()
                                                                {
                                                                    PasteKbn = 0,
                                                                    ShohyoKey = a.ShohyoKey,
                                                                    ShohyoNo = "",
                                                                };
                                                                CCom.SendMsg(data.HandleMa1, CComDef.C_MSG_REQ_LINK_CAN_TEMP, link, null);
                                                                return;
                                                            }
                                                        }
                                                        data.Pin = true;
                                                        _viewer.DoAction( E_ACTION.SYOHYO_PIN, null );
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        // 認証エラー
                                                        string errMsg = string.Format(CComDef.C_MSG_ERR, "証憑データダウンロード", dload.KcErrCode, dload.KcErrMessage);
                                                        CCom.ShowError(_viewer, errMsg);
                                                        data.Pin = true;
                                                        _viewer.DoAction( E_ACTION.SYOHYO_PIN, null );
                                                        return;
                                                    }
                                                }
                                            }
                                        }

                                        return;
                                    }
                                }
                                else
                                {
                                    // Auto-paste off with Result 1: a pinned viewer ignores the
                                    // notice. An unpinned one clears the evidence display when
                                    // geared, and otherwise only marks the journal as not
                                    // finished.
                                    if( data.Pin )
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        if (data.Gearing)
                                        {
                                            _viewer.DoAction( E_ACTION.SYOHYO_CLEAR, null );
                                        } else {
                                            _viewer.DoAction( E_ACTION.SELECT_SWK_NOTEND, null );
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // 仕訳の紐付け処理をしないときは何もしない
                                if (data.Gearing == false)
                                {
                                    return;
                                }

                                // 証憑が０件の場合
                                if (head.ShohyoKeyCount == 0)
                                {
                                    // 証憑を表示しない
                                    return;
                                }

                                try
                                { 
                                    // Same lazy authentication as the auto-paste branch: Auth runs
                                    // only when some key lacks local evidence, and DeAuth in the
                                    // finally runs in every case.
                                    if (uuids.Length > 0 && !CCom.IsExistShohyo(uuids))//Saki情報が存在しない場合
                                    {
                                        if (Auth( dload ) == false)
                                        {
                                            return;
                                        }
                                            kcErrCode = dload.DoDownloadPattern(E_DOWN_PATTERN.PTN4, data.NendoGuid, uuids, null, 0, _viewer, out outInfo);
                                            if (kcErrCode == KCAMErrCode.ERR_NONE)
                                            {
                                                CCom.SendMsgReqShohyoIinkInfo( outInfo );
                                            }
                                    }

                                    //一時格納中のものを確認
                                    Guid[] aaId = CCom.GetNonUuids(uuids);
                                    if (aaId.Length > 0)
                                    {
                                        // Here outInfo from a successful PTN4 is not cleared
                                        // before PTN3, so when PTN3 does not run, the final send
                                        // after the downloads uses the PTN4 result.
                                        kcErrCode = dload.DoDownloadPattern(E_DOWN_PATTERN.PTN3, data.NendoGuid, aaId, null, 0, _viewer, out outInfo);
                                    }
                                }
                                finally
                                {
                                    dload.DeAuth();
                                }
                                // Success is judged from the last download that ran, or from the
                                // initial ERR_NONE when neither ran.
                                if (kcErrCode == KCAMErrCode.ERR_NONE)                              //正常終了時
                                {
                                    //元画面表示処理
                                    if (uuids.Length > 0)
                                    {
                                        for (int i = 0; i < it.Count; i++)
                                        {
                                            DT_NOTICE_SWK_ITEM item = it[i];
                                            CCom.MakeLinkData(head.SwkSerNo, head.denno, item.ShohyoKey, (E_SYOHYO_STATUS)item.ShohyoStatus);
                                        }
                                        // The same pinning rule as before: pin when there was no
                                        // earlier selection or the first key has changed.
                                        if (preIts.Count != 0)
	                                    {
	                                        if (new Guid(preIts[0].ShohyoKey).ToString("N") != new Guid(it[0].ShohyoKey).ToString("N"))
	                                        {
	                                            data.Pin = true;
	                                            _viewer.DoAction( E_ACTION.SYOHYO_PIN, null );
	                                        }
	                                    }
	                                    else
	                                    {
	                                        data.Pin = true;
	                                        _viewer.DoAction( E_ACTION.SYOHYO_PIN, null );
	                                    }
                                        _viewer.DoAction(E_ACTION.DATA_READ, null);
                                        object[] param = { head, it };
                                        _viewer.DoAction(E_ACTION.MOVE_SELECT, param);
                                    }

                                    CCom.SendMsgReqShohyoIinkInfo( outInfo );
                                    return;
                                }
                                else
                                {
                                    // Same detach rule as the auto-paste branch: only the first
                                    // NONE or TEMP item is cancelled before returning, and the
                                    // viewer is pinned when none qualifies.
                                    if ((int)dload.KcErrCode == 20073)//証憑が存在しなかった時
                                    {
                                        //該当の証憑がない場合「該当証憑データがありません。」のエラーを表示して、該当証憑を切り離す。
                                        CCom.ShowError(_viewer, CComDef.C_MSG_NO_SHOHYODATA);
                                        foreach (DT_NOTICE_SWK_ITEM a in it)
                                        {
                                            if (a.ShohyoStatus == CComDef.C_SYOHYO_STATUS_NONE || a.ShohyoStatus == CComDef.C_SYOHYO_STATUS_TEMP)
                                            {
                                                DT_REQ_LINK_CAN_TEMP link = new DT_REQ_LINK_CAN_TEMP()
                                                {
                                                    PasteKbn = 0,
                                                    ShohyoKey = a.ShohyoKey,
                                                    ShohyoNo = "",
                                                };
                                                CCom.SendMsg(data.HandleMa1, CComDef.C_MSG_REQ_LINK_CAN_TEMP, link, null);
                                                return;
                                            }
                                        }
                                        data.Pin = true;
                                        _viewer.DoAction( E_ACTION.SYOHYO_PIN, null );

                                        return;
                                    }
                                    else
                                    {
                                        // 認証エラー
                                        string errMsg = string.Format(CComDef.C_MSG_ERR, "証憑データダウンロード", dload.KcErrCode, dload.KcErrMessage);
                                        CCom.ShowError(_viewer, errMsg);
                                        data.Pin = true;
                                        _viewer.DoAction( E_ACTION.SYOHYO_PIN, null );
                                        return;
                                    }
                                }

                            }
                        }
                        break;
                    case CComDef.C_MSG_NOTICE_CUR_SWK:                 //139 起動Swk通知
                    // Messages 139 and 140 share one body. Full processing runs when the request
                    // mode is DECIDE, or for every 140 whatever the mode. A 139 in PASTE mode only
                    // forwards the unpacked head and items to SYOHYO_LINK_CHANGE, and a 139 in any
                    // other mode does nothing after logging.
                    case CComDef.C_MSG_NOTICE_CUR_SWK_FROM_OTHER:      //140 他端末就業起動Swk通知（仕訳:処理２、証憑:再取得）
                        {
                            EvidenceImage[] outInfo = null;
                            List<DT_NOTICE_CUR_SWK_ITEM> it = new List<DT_NOTICE_CUR_SWK_ITEM>();
                            DT_NOTICE_CUR_SWK_HEAD head = new DT_NOTICE_CUR_SWK_HEAD();
                            // 先に通知されたMSGを普通にマーシャリング（head部）
                            Marshal.PtrToStructure(msg.data, head);
                            // Unpacked the same way as message 128, with the head followed by
                            // ShohyoKeyCount current-journal items at headSize + itSize * i, and
                            // one GUID collected per item.
                            Guid[] uuids = new Guid[(int)head.ShohyoKeyCount];
                            // 可変部をマーシャリング（it部）
                            int headSize = Marshal.SizeOf(typeof(DT_NOTICE_CUR_SWK_HEAD));
                            int itSize = Marshal.SizeOf(typeof(DT_NOTICE_CUR_SWK_ITEM));
                            for (int i = 0; i < head.ShohyoKeyCount; i++)
                            {
                                DT_NOTICE_CUR_SWK_ITEM item = new DT_NOTICE_CUR_SWK_ITEM();
                                Marshal.PtrToStructure((IntPtr)msg.data + headSize + (itSize * i), item);
                                it.Add(item);
                                uuids[i] = new Guid(item.ShohyoKey);
                            }

                            string dataLog = string.Format("[ACT ]{0} : SwkSerNo={1}, Result={2}, isEdit={3}, denno={4}, ShohyoKeyCount={5}", msgName, head.SwkSerNo, head.Result, head.isEdit, head.denno, head.ShohyoKeyCount);
                            log.Out(dataLog);
                        
                            //分割元の考慮が必要　分割元に紐付いていないと差替が起こらない
                            if (data.Mode_ReqCurSwk == CComDef.C_MODE_REQ_CUR_SWK_DECIDE || msg.id == CComDef.C_MSG_NOTICE_CUR_SWK_FROM_OTHER)
                            {
                                try
                                { 
                                    // Lazy authentication as in message 128. Unlike there, each
                                    // successful download's evidence info is sent as soon as that
                                    // download returns.
                                    if ( uuids.Length > 0  && !CCom.IsExistShohyo( uuids ) )//Saki情報が存在しない場合
                                    {
                                        if (Auth( dload ) == false)
                                        {
                                            return;
                                        }
                                        kcErrCode = dload.DoDownloadPattern( E_DOWN_PATTERN.PTN4, data.NendoGuid, uuids, null, 0, _viewer, out outInfo );
                                    
                                        if (kcErrCode == KCAMErrCode.ERR_NONE)
                                        {
                                            CCom.SendMsgReqShohyoIinkInfo( outInfo );
                                        }
                                    }

                                    //一時格納中のものを確認
                                    Guid[] aaId = CCom.GetNonUuids(uuids);
                                    if (aaId.Length > 0)
                                    {
                                        kcErrCode = dload.DoDownloadPattern(E_DOWN_PATTERN.PTN3, data.NendoGuid, aaId, null, 0, _viewer, out outInfo);
                                        if (kcErrCode == KCAMErrCode.ERR_NONE)
                                        {
                                            CCom.SendMsgReqShohyoIinkInfo( outInfo );
                                        }
                                    }
                                }
                                finally
                                {
                                    dload.DeAuth();
                                }
                                if (kcErrCode == KCAMErrCode.ERR_NONE)                              //正常終了時
                                {
                                    // On success, and only when keys are present, the journal's
                                    // link records are removed by serial number before one is made
                                    // per item. SYOHYO_REFINE_SHOW follows only in DECIDE mode, so
                                    // a 140 in another mode rebuilds the link data without
                                    // changing the display.
                                    if (head.ShohyoKeyCount > 0)
                                    {
                                        CCom.DeleteLinkData(head.SwkSerNo);
                                        for (int i = 0; i < it.Count; i++)
                                        {
                                            DT_NOTICE_CUR_SWK_ITEM item = it[i];
                                            CCom.MakeLinkData(head.SwkSerNo, head.denno, item.ShohyoKey, (E_SYOHYO_STATUS)item.ShohyoStatus);
                                        }
                                        if (data.Mode_ReqCurSwk == CComDef.C_MODE_REQ_CUR_SWK_DECIDE)
                                        {
                                            _viewer.DoAction(E_ACTION.DATA_READ, null);
                                            object[] param = { head, it };
                                            _viewer.DoAction(E_ACTION.SYOHYO_REFINE_SHOW, param);       //証憑絞込み動作処理を追加
                                        }

                                    }
                                }
                                else
                                {
                                    // Unlike message 128, every item with status NONE or TEMP gets
                                    // its own cancel request, and the viewer is not pinned
                                    // afterwards.
                                    if ((int)dload.KcErrCode == 20073)//証憑が存在しなかった時
                                    {
                                        //該当の証憑がない場合「該当証憑データがありません。」のエラーを表示して、該当証憑を切り離す。
                                        CCom.ShowError(_viewer, CComDef.C_MSG_NO_SHOHYODATA);
                                        foreach (DT_NOTICE_CUR_SWK_ITEM a in it)
                                        {
                                            if (a.ShohyoStatus == CComDef.C_SYOHYO_STATUS_NONE || a.ShohyoStatus == CComDef.C_SYOHYO_STATUS_TEMP)
                                            {
                                                DT_REQ_LINK_CAN_TEMP link = new DT_REQ_LINK_CAN_TEMP()
                                                {
                                                    PasteKbn = 0,
                                                    ShohyoKey = a.ShohyoKey,
                                                    ShohyoNo = "",
                                                };
                                                CCom.SendMsg(data.HandleMa1, CComDef.C_MSG_REQ_LINK_CAN_TEMP, link, null);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // 認証エラー
                                        string errMsg = string.Format(CComDef.C_MSG_ERR, "証憑データダウンロード", dload.KcErrCode, dload.KcErrMessage);
                                        CCom.ShowError(_viewer, errMsg);

                                    }
                                }

                            // Cleared after both success and failure on this branch. It is not
                            // cleared when Auth fails, because that path returns before reaching
                            // this line, and the PASTE-mode branch never touches it.
                            CData.Instance.IsExecMsgSwk = false;
                            }
                            else if (data.Mode_ReqCurSwk == CComDef.C_MODE_REQ_CUR_SWK_PASTE)
                            {
                                object[] param = { head, it };
                                _viewer.DoAction(E_ACTION.SYOHYO_LINK_CHANGE, param);
                            }
                        }
                        break;
                    // On a normal result, the viewer updates the matching link to DECIDE, with
                    // denno narrowed to short for PRM_LINK_UPDATE. On failure, only the reason
                    // code is shown to the user.
                    case CComDef.C_MSG_NOTICE_DECIDE_LINK:             //122:紐付確定通知
                        {
                            log.Out(string.Format("[ACT ]{0}", msgName));

                            DT_NOTICE_DECIDE_LINK link = new DT_NOTICE_DECIDE_LINK();
                            Marshal.PtrToStructure(msg.data, link);
                            if (link.Result == CComDef.C_RTN_NORMAL)
                            {
                                PRM_LINK_UPDATE linkUpdate = new PRM_LINK_UPDATE()
                                {
                                    swkSerNo = link.SwkSerNo,
                                    denno = (short)link.denno,
                                    shohyoKey = link.ShohyoKey,
                                    status = E_SYOHYO_STATUS.DECIDE
                                };

                                // ImageDataのLinkInfoをE_SYOHYO_STATUS.DECIDEに置き換える。
                                _viewer.DoAction( E_ACTION.LINK_DECIDE_UPDATE, linkUpdate );
                                log.Out(string.Format("\t[成功]Result={0}, SwkSerNo={1}, denno={2}, ShohyoKey={3}", link.Result, link.SwkSerNo, link.denno, new System.Guid(link.ShohyoKey).ToString("N")));
                            }
                            else
                            {
                                log.Out(string.Format("\t[失敗]{0}, {1}, {2}", link.Result, link.RiyuCode, link.Riyu??""));
                                string errMsg = string.Format( CComDef.C_MSG_ERR, "紐付確定", link.RiyuCode, link.Riyu ?? "" );
                                CCom.ShowRiyuMessage(link.RiyuCode);
                            }
                            // Runs after both outcomes, so the stored earlier message is cleared
                            // whether or not the confirmation succeeded.
                            CCom.ClearBeforMsg();
                        }
                        break;

                    // Mirrors message 122, but a successful cancellation sets the link status to
                    // NONE instead of DECIDE.
                    case CComDef.C_MSG_NOTICE_DECIDE_LINK_CAN:         //123:紐付解除確定通知
                        {
                            log.Out(string.Format("[ACT ]{0}", msgName));
                            DT_NOTICE_DECIDE_CAN can = new DT_NOTICE_DECIDE_CAN();
                            Marshal.PtrToStructure(msg.data, can);
                            if (can.Result == CComDef.C_RTN_NORMAL)
                            {
                                PRM_LINK_UPDATE linkUpdate = new PRM_LINK_UPDATE()
                                {
                                    swkSerNo = can.SwkSerNo,
                                    denno = (short)can.denno,
                                    shohyoKey = can.ShohyoKey,
                                    status = E_SYOHYO_STATUS.NONE
                                };

                                _viewer.DoAction( E_ACTION.LINK_DECIDE_UPDATE, linkUpdate );
                                log.Out(string.Format("\t[成功]{0}, SwkSerNo={1}, denno={2}, ShohyoKey={3}", can.Result, can.SwkSerNo, can.denno, new System.Guid(can.ShohyoKey).ToString("N")));
                            }
                            else
                            {
                                log.Out(string.Format("\t[失敗]{0}, {1}, {2}", can.Result, can.RiyuCode, can.Riyu ?? ""));
                                string errMsg = string.Format( CComDef.C_MSG_ERR, "紐付解除確定", can.RiyuCode, can.Riyu ?? "" );
                                CCom.ShowRiyuMessage(can.RiyuCode);
                            }
                            CCom.ClearBeforMsg();
                        }
                        break;	
                    // Always answers END_JUDGE with a normal result and no reason, without
                    // checking viewer state. The application itself is closed only by
                    // ApplicationExit, which is called for ID_REQ_END, image clean-up, sync
                    // completion and authentication failure.
                    case CComDef.C_MSG_END_REQ:                        //114:終了要求
                        log.Out( string.Format( "[ACT ]{0}", msgName ) );
                        DT_NOTICE_END_JUDGE endSt = new DT_NOTICE_END_JUDGE() 
                        {
                           Result = CComDef.C_RTN_NORMAL,
                           RiyuCode = (int)KCAMErrCode.ERR_NONE,
                           Riyu = ""
                        };
                        CCom.SendMsg( data.HandleMa1, CComDef.C_MSG_END_JUDGE, endSt, null );

                        break;

                    case MSGID.ID_REQ_END: //画面終了通知を受け取る
                        log.Out(string.Format( "[ACT ]{0}", msgName ) );
                        ApplicationExit();
                        break;
                    case CComDef.C_MSG_SEND_KEYS:                      //100 キー押下通知
                        {
                            DT_SEND_KEYS data1 = new DT_SEND_KEYS();
                            Marshal.PtrToStructure(msg.data, data1);
                            // The payload's keys field is cast to Keys with its modifier bits
                            // intact, so DoKeyAction can tell Control, Shift and Alt combinations
                            // apart.
                            Keys keys = (Keys)data1.keys;

                            string keysMsg = CCom.GetKeysString(keys);

                            log.Out(string.Format("[ACT ]{0}:{1}", msgName, keysMsg));

                            // キー動作を行う
                            DoKeyAction(keys);
                        }
                        break;
                    case CComDef.C_MSG_REQ_STORE_INFO:                 // 131 格納指示要求
                        {
                            log.Out(string.Format("[ACT ]{0}", msgName));

                            DT_REQ_STORE_STATUS reqStatus = new DT_REQ_STORE_STATUS();
                            Marshal.PtrToStructure(msg.data, reqStatus);

                            try
                            {
                                // Reached before any download, so this message always
                                // authenticates. A failed Auth has already started shutdown.
                                if (Auth(dload) == false)
                                {
                                    return;
                                }
                                int stataus;
                                string getTime;
                                kcErrCode = dload.DoRequireStoreState(reqStatus.Uni_c_code, E_REQUIRE.REQ, out stataus ,out getTime);
                                if (kcErrCode == KCAMErrCode.ERR_NONE)
                                {
                                    // On success, the store status is narrowed to short and sent
                                    // back with the time string from DoRequireStoreState.
                                    DT_NOTICE_STORE_STATUS st = new DT_NOTICE_STORE_STATUS() 
                                    {
                                        StoreStatus = (short)stataus,
                                        GetTime = getTime
                                    };
                                    CCom.SendMsg(data.HandleMa1, CComDef.C_MSG_NOTICE_STORE_INFO, st, null);
                                }
                                else
                                {
                                    // On failure, the peer gets a SyncEndErr status and the user
                                    // sees a dialog, and no STORE_INFO reply is sent.
                                    CCom.SendMsgStatus(EV_STATUS.SyncEndErr, string.Format("格納状況取得エラー {0}:{1}", dload.KcErrCode, dload.KcErrMessage));
                                    string errMsg = string.Format(CComDef.C_MSG_ERR, "格納状況取得", dload.KcErrCode, dload.KcErrMessage);
                                    CCom.ShowError(_viewer, errMsg);
                                    return;
                                }
                            }
                            finally
                            {
                                dload.DeAuth();
                            }
                        }
                        break;
                    case CComDef.C_MSG_DOWNLOAD_ALLIMAGE:              // 133 データ同期要求
                        {
                            log.Out(string.Format("[ACT ]{0}", msgName));

                            EvidenceImage[] outInfo = null;
                            DT_REQ_UPDATE_LINK_ALL_HEAD reqStatus = new DT_REQ_UPDATE_LINK_ALL_HEAD();
                            Marshal.PtrToStructure(msg.data, reqStatus);

                            // 店コードを覚えておく
                            data.Uni_c_code = reqStatus.Uni_c_code;

                            int headSize = Marshal.SizeOf(typeof(DT_REQ_UPDATE_LINK_ALL_HEAD));
                            int itSize = Marshal.SizeOf(typeof(DT_REQ_UPDATE_LINK_ALL_ITEM));

                            List<NendoUuid> nendoUuids = new List<NendoUuid>();
                            // Each item carries its own year GUID, evidence key and journal
                            // serial. Both GUIDs are converted to 32-digit "N" strings for the
                            // download request.
                            for (int i = 0; i < reqStatus.ShohyoKeyCount; i++)
                            {
                                DT_REQ_UPDATE_LINK_ALL_ITEM item = new DT_REQ_UPDATE_LINK_ALL_ITEM();
                                Marshal.PtrToStructure((IntPtr)msg.data + headSize + (itSize * i), item);

                                NendoUuid nu = new NendoUuid()
                                {
                                    NendoId     = new Guid( item.NendoGuid ).ToString("N"),
                                    Uuid        = new Guid( item.ShohyoKey ).ToString("N"),
                                    SiwakeSerNo = item.SwkSerNo,
                                };

                                nendoUuids.Add(nu);
                            }
                            // 証憑情報件数が0件の場合は、DammyのNendoIDとUUIDを1件分
                            if (nendoUuids.Count == 0)
                            {
                                NendoUuid nu = new NendoUuid();
                                nu.NendoId      = Guid.NewGuid().ToString("N");
                                nu.Uuid         = Guid.NewGuid().ToString("N");
                                nu.SiwakeSerNo  = 0;
                                nendoUuids.Add(nu);
                            }

                            // Kind 1 is labelled 格納 and any other value 取得. The same Kind is
                            // passed to the download call below.
                            string statusMsg = string.Format("データ同期（{0}:{1}）", reqStatus.Uni_c_code, (reqStatus.Kind == 1 ? "格納" : "取得"));

                            try
                            {
                                if (Auth(dload) == false)
                                {
                                    return;
                                }
                                // The sync pattern is driven by the nendoUuids list, with no key
                                // array. A new Guid() is passed as the year argument instead of
                                // data.NendoGuid.
                                kcErrCode = dload.DoDownloadPattern( E_DOWN_PATTERN.PTN_WEB_SYNC , new Guid() , null, nendoUuids, reqStatus.Kind, _viewer, out outInfo);
                            }
                            finally
                            {
                                dload.DeAuth();
                            }

                            if (kcErrCode == KCAMErrCode.ERR_NONE)                              //正常終了時
                            {
                                CCom.SendMsgStatus(EV_STATUS.SyncEndOk, statusMsg + "正常終了");
                            }
                            else
                            {
                                log.Out(string.Format("\t[失敗]{0}:{1}", dload.KcErrCode, dload.KcErrMessage));
                                CCom.SendMsgStatus(EV_STATUS.SyncEndErr, string.Format(statusMsg + "異常終了 {0}:{1}", dload.KcErrCode, dload.KcErrMessage));
                            }
                            // A store run always closes after sync, whatever the outcome. A view
                            // run closes only when the sync failed. Any other run status keeps the
                            // application open.
                            if (CData.Instance.RunStatus == E_RUN_STATUS.RUN_STORE ||
                                (CData.Instance.RunStatus == E_RUN_STATUS.RUN_VIEW && kcErrCode != KCAMErrCode.ERR_NONE))
                            {
                                ApplicationExit();
                            }
                        }
                        break;
                    case CComDef.C_MSG_GET_END:                        // 135 取得終了要求
                        {
                            log.Out(string.Format("[ACT ]{0}", msgName));
                            DT_NOTICE_GET_END reqStatus = new DT_NOTICE_GET_END();
                            Marshal.PtrToStructure(msg.data, reqStatus);

                            try
                            {
                                if (Auth(dload) == false)
                                {
                                    return;
                                }
                                int stataus;
                                string getTime;
                                // Sends the NOTICE form of the store-state call. Only a failure
                                // produces anything visible, an error dialog, and no reply message
                                // is sent either way.
                                kcErrCode = dload.DoRequireStoreState(reqStatus.Uni_c_code, E_REQUIRE.NOTICE, out stataus, out getTime);
                                if (kcErrCode != KCAMErrCode.ERR_NONE)
                                {
                                    string errMsg = string.Format(CComDef.C_MSG_ERR, "取得通知", dload.KcErrCode, dload.KcErrMessage);
                                    CCom.ShowError(_viewer, errMsg);
                                }
                            }
                            finally
                            {
                                dload.DeAuth();
                            }
                        }
                        break;
                    case CComDef.C_MSG_NOTICE_LINKINFO:                // 113 証憑ダウンロード起動要求
                        {
                            log.Out(string.Format("[ACT ]{0}", msgName));

                            EvidenceImageEx[] outInfo = null;

                            DT_NOTICE_LINK_INFO_HEAD head = new DT_NOTICE_LINK_INFO_HEAD();
                            Marshal.PtrToStructure(msg.data, head);
                            //店コード退避
                            data.Uni_c_code = head.Uni_c_code;
                            // The shop code and year GUID saved here are what later PTN3 and PTN4
                            // downloads in messages 128 and 139 use.
                            data.NendoGuid = new System.Guid(head.NendoGuid);

                            Guid[] shohyoKeys = new Guid[(int)head.ShohyoKeyCount];

                            int headSize = Marshal.SizeOf(typeof(DT_NOTICE_LINK_INFO_HEAD));
                            int itSize = Marshal.SizeOf(typeof(DT_NOTICE_LINK_INFO_ITEM));
                            for (int i = 0; i < head.ShohyoKeyCount; i++)
                            {
                                DT_NOTICE_LINK_INFO_ITEM item = new DT_NOTICE_LINK_INFO_ITEM();
                                Marshal.PtrToStructure((IntPtr)msg.data + headSize + (itSize * i), item);
                                shohyoKeys[i] = new Guid(item.ShohyoKey);
                            }
                            //既存データ退避
                            dload.GetSyohyoData( data.DsSyohyo );
                            //既存の証憑添付ファイル削除
                           CCom.DeleteDirectory(Path.Combine(dload.GetDownloadPath(dload.GetDownloadBasePath()), CComDef.C_DOWNLOAD_ATTACH_PATH));
                            try
                            {
                                if (Auth(dload) == false)
                                {
                                    return;
                                }
                                bool isActivate;
                                int dispMsgCount;
                                //請求書判定の要求を投げる
                                kcErrCode = dload.DoRequireInvoice(out isActivate, out dispMsgCount);
                                if (kcErrCode != KCAMErrCode.ERR_NONE)
                                {
                                    log.Out(string.Format("\t[RequireInvoice error]{0}:{1}", dload.KcErrCode, dload.KcErrMessage));
                                }
                                else
                                {
                                    log.Out(string.Format("\t[RequireInvoice success]count={0}", dispMsgCount));
                                }

                                //画像データ取得
                                kcErrCode = dload.DoDownloadPatternEx(E_DOWN_PATTERN.PTN1, data.NendoGuid, shohyoKeys, _viewer, out outInfo);
                            }
                            finally
                            {
                                dload.DeAuth();
                            }

                            // Decided from dload.KcErrCode rather than kcErrCode, and code 20073
                            // is accepted as well as ERR_NONE. Initial display, the gearing state
                            // and the auto-paste state are then applied to the viewer in that
                            // order.
                            if (dload.KcErrCode == KCAMErrCode.ERR_NONE || (int)dload.KcErrCode == 20073)     //正常終了時
                            {
                                //初期表示処理
                                _viewer.DoAction( E_ACTION.INIT_SHOW, null );

                                _viewer.DoAction( E_ACTION.SYOHYO_GEARING, null );

                                //証憑の信号処理
                                _viewer.DoAction( E_ACTION.SYOHYO_AUTO_PASTE, null );
                            }
                            else
                            {
                                log.Out(string.Format("\t[失敗]{0}:{1}", dload.KcErrCode, dload.KcErrMessage));
                                string errMsg = string.Format( CComDef.C_MSG_ERR, "証憑データダウンロード", dload.KcErrCode, dload.KcErrMessage );
                                CCom.ShowError( _viewer, errMsg );

                                // Besides the dialog, the peer is told ErrOther with the
                                // downloader's message.
                                CCom.SendMsgStatus(EV_STATUS.ErrOther, dload.KcErrMessage);
                            }

                        }
                        break;
                    case CComDef.C_MSG_NOTICE_LINK_TEMP:               // 119 保留紐付情報通知（可変電文）
                        {
                            log.Out(string.Format("[ACT ]{0}", msgName));

                            DT_NOTICE_LINK_TEMP can = new DT_NOTICE_LINK_TEMP();
                            Marshal.PtrToStructure(msg.data, can);

                            // 証憑推論をうる
                            Guid uuid = new System.Guid(can.ShohyoKey);
                            // The row is looked up by the 32-digit "N" form of the key, the same
                            // format in which rows hold their UUIDs. Both the condition below and
                            // the search read LeadJoin from this row.
                            DsSyohyo.DaImageRow Dr = CCom.GetViewDataByUuid(uuid.ToString("N"));

                            // Goes on when the result is normal, or when the reason code is 6 and
                            // the row belongs to a join group. The viewer is told about the
                            // temporary link only in the normal case, while the next-row request
                            // can be sent in either case.
                            if(can.Result == CComDef.C_RTN_NORMAL || (can.RiyuCode == 6 && Dr.LeadJoin != "" ))
                            {
                                if (can.Result == CComDef.C_RTN_NORMAL)
                                {
                                    _viewer.DoAction( E_ACTION.DECIDE_LINK_TEMP, can );
                                }
                                // 連携済みと分割元を含むかどうかのチェック
                                if (Dr.LeadJoin != "")
                                {
                                    // グループ分類情報(主従区分含む)、順位分類情報の順にソート
                                    string strSort = "GroupNo, JunNo";
                                    // 表示中行の分割情報
                                    DataRow[] Drs = CData.Instance.DsSyohyo.DaImage.Select("",strSort);
                                    DsSyohyo.DaImageRow targetDr = Dr;

                                    // 仮推論でない証憑の中から探すので最初の初期と大きくしておく(最小値探索)
                                    int sortInit = 256;
                                    // Finds the row in the same LeadJoin and DocKbn group with the
                                    // smallest order greater than the current row's. For a current
                                    // row at "2/4" with siblings "1/4", "3/4" and "4/4", "1/4" is
                                    // rejected, "3/4" sets sortInit to 3, and "4/4" fails 4 < 3,
                                    // so the "3/4" row is requested next.
                                    foreach (DsSyohyo.DaImageRow image in Drs)
                                    {
                                        // 連携済みと分割元の場合のみ対象とする
                                        if (image.LeadJoin != "")
                                        {
                                            // 比較行の連携順序を取得(X/X)
                                            int targetSort = int.Parse(image.JoinInfo.Substring(0, image.JoinInfo.IndexOf("/")).ToString());
                                            // グループ番号、主従区分が同じで順序番号が表示中のよりも大きく、現状の探索中の最小値よりも小さい場合
                                            if (image.LeadJoin == Dr.LeadJoin && image.DocKbn == Dr.DocKbn 
                                                && targetSort > int.Parse(Dr.JoinInfo.Substring(0, Dr.JoinInfo.IndexOf("/")).ToString()) 
                                                && targetSort < sortInit )
                                            {
                                                sortInit = targetSort;
                                                targetDr = image;
                                            }
                                        }
                                    }
                                    // 値に変化があれば
                                    if (sortInit != 256)
                                    {
                                        DT_REQ_LINK_TEMP tempLink = new DT_REQ_LINK_TEMP()
                                        {
                                            PasteKbn = 0,
                                            ShohyoKey = new System.Guid(targetDr.Uuid).ToByteArray(),
                                            ShohyoNo = targetDr.EviNo
                                        };
                                        // Requests a temporary link for the next row with PasteKbn
                                        // 0. When the current row is the last in its group,
                                        // nothing is sent.
                                        CCom.SendMsg(data.HandleMa1, CComDef.C_MSG_REQ_LINK_TEMP, tempLink, null);
                                    }
                                }
                            }
                            else
                            {
                                // The reason message is shown only when Result is non-zero.
                                // ClearBeforMsg runs after every outcome of this message.
                                if (can.Result != 0)
                                {
                                    log.Out(string.Format("→[失敗]{0}:{1}", can.RiyuCode, can.Riyu??""));
                                    CCom.ShowRiyuMessage(can.RiyuCode);
                                }
                            }
                            CCom.ClearBeforMsg();
                        }
                        break;

                    case CComDef.C_MSG_NOTICE_LINK_CAN_TEMP:           // 121 保留紐付解除情報通知（可変電文）
                        {
                            log.Out(string.Format("[ACT ]{0}", msgName));

                            DT_NOTICE_LINK_TEMP can = new DT_NOTICE_LINK_TEMP();
                            Marshal.PtrToStructure(msg.data, can);

                            // 証憑推論をうる
                            Guid uuid = new System.Guid(can.ShohyoKey);
                            DsSyohyo.DaImageRow Dr = CCom.GetViewDataByUuid(uuid.ToString("N"));

                            // Same acceptance rule and next-in-group search as message 119. Here
                            // the viewer is told about a cancelled temporary link, and a cancel
                            // request goes to the next row.
                            if (can.Result == CComDef.C_RTN_NORMAL || (can.RiyuCode == 6 && Dr.LeadJoin != ""))
                            {
                                if (can.Result == CComDef.C_RTN_NORMAL)
                                {
                                    _viewer.DoAction( E_ACTION.DECIDE_LINK_TEMP_CAN, can );
                                }
                                // 連携済みと分割元を含むかどうかのチェック
                                if (Dr.LeadJoin != "")
                                {
                                    // グループ分類情報(主従区分含む)、順位分類情報の順にソート
                                    string strSort = "GroupNo, JunNo";
                                    // 表示中行の分割情報
                                    DataRow[] Drs = CData.Instance.DsSyohyo.DaImage.Select("", strSort);
                                    DsSyohyo.DaImageRow targetDr = Dr;

                                    // 仮推論でない証憑の中から探すので最初の初期と大きくしておく(最小値探索)
                                    int sortInit = 256;
                                    foreach (DsSyohyo.DaImageRow image in Drs)
                                    {
                                        // 連携済みと分割元の場合のみ対象とする
                                        if (image.LeadJoin != "")
                                        {
                                            // 比較行の連携順序を取得(X/X)
                                            int targetSort = int.Parse(image.JoinInfo.Substring(0, image.JoinInfo.IndexOf("/")).ToString());
                                            // グループ番号、主従区分が同じで順序番号が表示中のよりも大きく、現状の探索中の最小値よりも小さい場合
                                            if (image.LeadJoin == Dr.LeadJoin && image.DocKbn == Dr.DocKbn
                                                && targetSort > int.Parse(Dr.JoinInfo.Substring(0, Dr.JoinInfo.IndexOf("/")).ToString())
                                                && targetSort < sortInit)
                                            {
                                                sortInit = targetSort;
                                                targetDr = image;
                                            }
                                        }
                                    }
                                    // 値に変化があれば
                                    if (sortInit != 256)
                                    {
                                        DT_REQ_LINK_CAN_TEMP tempLink = new DT_REQ_LINK_CAN_TEMP()
                                        {
                                            PasteKbn = 0,
                                            ShohyoKey = new System.Guid(targetDr.Uuid).ToByteArray(),
                                            ShohyoNo = targetDr.EviNo
                                        };
                                        CCom.SendMsg(data.HandleMa1, CComDef.C_MSG_REQ_LINK_CAN_TEMP, tempLink, null);
                                    }
                                }
                            }
                            else
                            {
                                // Every rejected cancel is logged and its reason shown, whatever
                                // its Result value. This message does not call ClearBeforMsg.
                                log.Out(string.Format("→[失敗]{0}:{1}", can.RiyuCode, can.Riyu ?? ""));
                                CCom.ShowRiyuMessage(can.RiyuCode);
                            }
                        }
                        break;

                    case CComDef.C_MSG_NOTICE_PROXY_INFO:              // 125 プロキシ設定情報通知
                        {
                            log.Out(string.Format("[ACT ]{0}", msgName));
                            DT_NOTICE_PROXY_INFO proxy = new DT_NOTICE_PROXY_INFO();
                            Marshal.PtrToStructure(msg.data, proxy);

                            //最初に必ず呼ばれるから。退避しかしない。
                            data.ProxyUse = ((proxy.Use == 1) ? true : false);
                            data.ProxyIEProxy = ((proxy.IEProxy == 1) ? true : false);
                            // With IEProxy set, the host, port, user and password are stored as
                            // empty strings even if the payload carries them. Otherwise, null
                            // fields are stored as empty strings.
                            if (proxy.IEProxy == 1)
                            {
                                //IEProxy設定ならIEProxyを使うので指示データの情報は使わない
                                data.ProxyHost = "";
                                data.ProxyPort = "";
                                data.ProxyUserId = "";
                                data.ProxyPassword = "";
                            }
                            else
                            {
                                //アプリ側指示のプロキシサーバーを使うので、それを退避
                                data.ProxyHost = proxy.Address ?? "";
                                data.ProxyPort = proxy.Port ?? "";
                                data.ProxyUserId = proxy.UserId ?? "";
                                data.ProxyPassword = proxy.Password ?? "";
                            }
                            // The password is logged only through DispPasswd. The host, port and
                            // user ID are logged as stored.
                            log.Out(string.Format("\t[成功]Use={0}, IEProxy={1}, Address='{2}', Port='{3}', UserId='{4}', Password='{5}'",
                                proxy.Use, proxy.IEProxy, data.ProxyHost, data.ProxyPort, data.ProxyUserId, CCom.DispPasswd(data.ProxyPassword)));
                        }
                        break;
                    case CComDef.C_MSG_NOTICE_KC_CERT:                 //127:Kc認証情報通知
                        {
                            log.Out(string.Format("[ACT ]{0}", msgName));
                            DT_NOTICE_KC_CERT cert = new DT_NOTICE_KC_CERT();
                            Marshal.PtrToStructure(msg.data, cert);
                            // A successful notice replaces the stored credentials, with null
                            // fields turned into empty strings. A failed one clears both fields
                            // instead of keeping values from an earlier notice.
                            if (cert.Result == CComDef.C_RTN_NORMAL)
                            {
                                data.UserId = cert.UserId ?? "";
                                data.Password = cert.Password ?? "";
                                log.Out(string.Format("\t[成功]Result{0}, UserId={1}, Password={2}", cert.Result, cert.UserId ?? "", CCom.DispPasswd(cert.Password ?? "")));
                            }
                            else
                            {
                                data.UserId = "";
                                data.Password = "";
                                log.Out(string.Format("\t[失敗]{0}:{1}", cert.RiyuCode, cert.Riyu ?? ""));
                            }
                        }
                        break;
                    case CComDef.C_MSG_NOTICE_SWK_NARROW:              //137 絞込み結果連携通知
                        {
                            log.Out(string.Format("[ACT ]{0}", msgName));
                            DT_NOTICE_SWK_NARROW link = new DT_NOTICE_SWK_NARROW();
                            Marshal.PtrToStructure(msg.data, link);
                            // Result 0 is logged as no journal and 1 as narrowed. Any other value
                            // is logged as failure, but the reason message is shown only when
                            // Result is -1.
                            log.Out(string.Format("→{0}", (link.Result == 0 ? "0:仕訳なし" : (link.Result == 1 ? "1:絞り込み成功" : "[失敗]エラー"))));
                            if (link.Result == -1)
                            {
                                CCom.ShowRiyuMessage(link.RiyuCode);
                            }
                        }
                        break;
                    case CComDef.C_MSG_NOTICE_LINKINFO_FROM_OTHER:     //142 他端末就業紐付情報登録通知
                        {
                            log.Out(string.Format("[ACT ]{0}", msgName));

                            // 証憑キー
                            DT_NOTICE_SHOHYO_LINK_INFO_HEAD head = new DT_NOTICE_SHOHYO_LINK_INFO_HEAD();

                            // 連携仕訳情報
                            List<DT_NOTICE_SHOHYO_LINK_INFO_ITEM> items = new List<DT_NOTICE_SHOHYO_LINK_INFO_ITEM>();

                            Marshal.PtrToStructure(msg.data, head);
                            
                            int headSize = Marshal.SizeOf(typeof(DT_NOTICE_SHOHYO_LINK_INFO_HEAD));
                            int itemSize = Marshal.SizeOf(typeof(DT_NOTICE_SHOHYO_LINK_INFO_ITEM));

                            // Items are read using LinkSwkCount, not a ShohyoKeyCount, at the same
                            // back-to-back offsets as the other variable messages. Every item
                            // refers to the single evidence key in the head.
                            for (int i = 0; i < head.LinkSwkCount; i++)
                            {
                                DT_NOTICE_SHOHYO_LINK_INFO_ITEM item = new DT_NOTICE_SHOHYO_LINK_INFO_ITEM();
                                Marshal.PtrToStructure((IntPtr)msg.data + headSize + (itemSize * i), item);
                                items.Add(item);
                            }

                            // 証憑キー、仕訳連番、伝票№以下のデータが空の場合は処理を飛ばす
                            if (items.Count > 0)
                            {
                                // 既存の同証憑キーの連携情報は削除する
                                foreach (DT_NOTICE_SHOHYO_LINK_INFO_ITEM item in items)
                                {
                                    // For each item, a link record is made from the item's serial,
                                    // slip number and status with the head's key, and
                                    // DeleteLinkData is called with serial 0 for that key. The key
                                    // is then removed from HtReqShohyoIinkInfo. Because the key
                                    // never changes, only the first pass can remove an entry.
                                    CCom.MakeLinkData(item.SwkSerNo, item.denno, head.ShohyoKey, (E_SYOHYO_STATUS)item.ShohyoStatus);
                                    CCom.DeleteLinkData(0, head.ShohyoKey);
                                    var uuid = new Guid(head.ShohyoKey).ToString("N");
                                    if (data.HtReqShohyoIinkInfo.ContainsKey(uuid))
                                    {
                                        data.HtReqShohyoIinkInfo.Remove(uuid);
                                    }
                                }
                            }

                            // ハッシュテーブルが空だった場合
                            if (data.HtReqShohyoIinkInfo.Count == 0)
                            {
                                // 証憑紐付Tableデータ更新
                                _viewer.DoAction(E_ACTION.DATA_READ, null);
                                // 申込み名義人を１件目に設定しておく
                                // ピンが解除されてなければスルー
                                if ( !data.Pin)
                                {
                                    _viewer.DoAction(E_ACTION.SELECT_ACTTAB_FIRST_SWK, null);
                                }

                            }

                        }
                        break;
                    case CComDef.C_MSG_REQ_BOX_GET_ID:                 //145 電子帳簿保存BOX連携用情報要求
                        {
                            log.Out(string.Format("[ACT ]{0}", msgName));

                            DT_REQ_BOX_GET_ID req = new DT_REQ_BOX_GET_ID();
                            Marshal.PtrToStructure(msg.data, req);

                            try 
                            { 
                            if (Auth(dload) == false)
                            {
                                return;
                            }
                            int uni_s_code;     //会社コード
                            int status;          
                            // The shop code and company code from the request go to DoConnectID
                            // with the check flag. The company code and status it returns are sent
                            // back in DT_NOTICE_BOX_GET_ID.
                            kcErrCode = dload.DoConnectID( req.Uni_c_code, req.Uni_s_code, req.Check, out uni_s_code, out status );

                            if (kcErrCode == KCAMErrCode.ERR_NONE)                              //正常終了時
                            {
                                DT_NOTICE_BOX_GET_ID uuid = new DT_NOTICE_BOX_GET_ID() 
                                { 
                                    Uni_c_code = uni_s_code,
                                    Status = status
                                };
                                CCom.SendMsg(data.HandleMa1, CComDef.C_MSG_NOTICE_BOX_GET_ID, uuid, null);
                            }
                            else
                            {
                                // On failure, no NOTICE_BOX_GET_ID reply is sent; only a
                                // ConnectIDErr status is sent.
                                CCom.SendMsgStatus( EV_STATUS.ConnectIDErr, string.Format( "電子帳簿保存BOX連携用情報要求エラー {0}:{1}", dload.KcErrCode, dload.KcErrMessage ) );
                            }
                            }
                            finally
                            {
                                dload.DeAuth();
                            }
                        }
                        break;
                    case CComDef.C_MSG_REQ_BOX_UPDATE_LINK:            //147 電子帳簿保存BOX帳簿間紐付情報更新要求
                        {
                            log.Out(string.Format("[ACT ]{0}", msgName));

                            DT_REQ_BOX_UPDATE_LINK req = new DT_REQ_BOX_UPDATE_LINK();
                            Marshal.PtrToStructure(msg.data, req);

                            try 
                            { 
                            if (Auth(dload) == false)
                            {
                                return;
                            }
                            int updateCont;
                            // The source and target year GUIDs are turned into 32-digit "N"
                            // strings before the call. The number of updated records returned is
                            // sent back as UpdateCount.
                            kcErrCode = dload.DoReplaceNendoID(req.Uni_c_code, new Guid(req.SrcNendoId).ToString("N"), new Guid(req.DstNendoId).ToString("N"), out updateCont);
                            if (kcErrCode == KCAMErrCode.ERR_NONE)                              //正常終了時
                            {
                                DT_NOTICE_BOX_UPDATE_LINK uuid = new DT_NOTICE_BOX_UPDATE_LINK() 
                                { 
                                    UpdateCount = updateCont
                                };
                                CCom.SendMsg(data.HandleMa1, CComDef.C_MSG_NOTICE_BOX_UPDATE_LINK, uuid, null);
                            }
                            else
                            {
                                CCom.SendMsgStatus(EV_STATUS.ReplaceNendoID, string.Format("電子帳簿保存BOX紐付情報引継ぎ要求エラー {0}:{1}", dload.KcErrCode, dload.KcErrMessage));
                            }
                            }
                            finally
                            {
                                dload.DeAuth();
                            }
                        }
                        break;
                    case CComDef.C_MSG_REQ_BOX_NENDO_LINK_ALL:              //149 電子帳簿保存BOX帳簿間紐付情報取得要求（全年度）
                        {
                            log.Out(string.Format("[ACT ]{0}", msgName));

                            NendoLinkImage[] nendoImage = null;

                            DT_REQ_BOX_NENDO_LINK_ALL req = new DT_REQ_BOX_NENDO_LINK_ALL();
                            Marshal.PtrToStructure(msg.data, req);

                            try 
                            { 
                            if (Auth(dload) == false)
                            {
                                return;
                            }
                            kcErrCode = dload.GetNendoLinkList(req.Uni_c_code, out nendoImage);
                            if (kcErrCode == KCAMErrCode.ERR_NONE)                              //正常終了時
                            {
                                DT_NOTICE_BOX_NENDO_LINK_ALL_HEAD head = new DT_NOTICE_BOX_NENDO_LINK_ALL_HEAD() 
                                { 
                                    ShohyoCount = 0
                                };
                                List<DT_NOTICE_BOX_NENDO_LINK_ALL_ITEM> items = new List<DT_NOTICE_BOX_NENDO_LINK_ALL_ITEM>();
                                // A null or empty result still sends a reply, with ShohyoCount 0
                                // and no items. Otherwise, each year ID and UUID string is turned
                                // back into GUID bytes and the count is set to the number of items
                                // built.
                                if (nendoImage != null && nendoImage.Length > 0)
                                {
                                    foreach (NendoLinkImage image in nendoImage)
                                    {
                                        DT_NOTICE_BOX_NENDO_LINK_ALL_ITEM item = new DT_NOTICE_BOX_NENDO_LINK_ALL_ITEM()
                                        {
                                            NendoGuid = new Guid(image.NendoId).ToByteArray(),
                                            ShohyoKey = new Guid(image.Uuid).ToByteArray()
                                        };
                                        items.Add(item);
                                    }
                                    head.ShohyoCount = items.Count;
                                }


                                // The items list is passed as the variable part after the head, so
                                // the receiver reads ShohyoCount items following the head.
                                CCom.SendMsg(data.HandleMa1, CComDef.C_MSG_NOTICE_BOX_NENDO_LINK_ALL, head, items);
                            }
                            else
                            {
                                // A failure here uses the same ReplaceNendoID status as message
                                // 147 and differs only in the text.
                                CCom.SendMsgStatus(EV_STATUS.ReplaceNendoID, string.Format("電子帳簿保存BOX紐付情報取得要求(全年度)エラー {0}:{1}", dload.KcErrCode, dload.KcErrMessage));
                            }
                            }
                            finally
                            {
                                dload.DeAuth();
                            }
                        }
                        break;
                    // ここからWebのみが受け取るメッセージ
                    case CComDef.C_MSG_IMAGE_CLEAN_UP:          // 901 イメージ削除要求
                        log.Out( string.Format( "[ACT ]{0}", msgName ) );
                        CCom.SendMsgStatus( EV_STATUS.CleanUpStart , "「イメージ削除」開始" );
                        // Deletes files without authenticating. The result decides only which
                        // status is sent, and the application exits either way.
                        if ( dload.DeleteFile() )
                        {
                            CCom.SendMsgStatus( EV_STATUS.CleanUpEndOk , "「イメージ削除」終了" );
                        }
                        else
                        {
                            CCom.SendMsgStatus( EV_STATUS.CleanUpEndErr , "「イメージ削除」失敗" );
                        }
                        ApplicationExit();
                        break;
                    case CComDef.C_MSG_SYNC_STORE:              // 902 データ同期（格納）
                        log.Out( string.Format( "[ACT ]{0}", msgName ) );
                        // Only announces the start of a store sync. The sync work itself is done
                        // for message 133.
                        CCom.SendMsgStatus( EV_STATUS.SyncStart , "「データ同期（格納）」開始" );
                        break;
                    case CComDef.C_MSG_SYNC_GET:                // 903 データ同期（取得）
                        log.Out( string.Format( "[ACT ]{0}", msgName ) );
                        // Only announces the start of a get sync, like the store case above.
                        CCom.SendMsgStatus( EV_STATUS.SyncStart , "「データ同期（取得）」開始" );
                        break;

                    // ここまでWebのみが受け取るメッセージ

                    //スキャン証憑の画像を画像へ渡す
                    case CComDef.C_MSG_NOTICE_SCANLINKINFO:
                        {
                        // Ignored while no image rows are loaded, so the payload is not read at
                        // all.
                        if (CData.Instance.DsSyohyo.DaImage.Rows.Count == 0)
                        {
                            return;
                        }
                        DT_NOTICE_LINK_INFO_HEAD scanHead = new DT_NOTICE_LINK_INFO_HEAD();
                        Marshal.PtrToStructure(msg.data, scanHead);
                        Guid[] scanUuids = new Guid[(int)scanHead.ShohyoKeyCount];

                        int scanHeadSize = Marshal.SizeOf(typeof(DT_NOTICE_LINK_INFO_HEAD));
                        int scanItSize = Marshal.SizeOf(typeof(DT_NOTICE_LINK_INFO_ITEM));
                        for (int i = 0; i < scanHead.ShohyoKeyCount; i++)
                        {
                            DT_NOTICE_LINK_INFO_ITEM item = new DT_NOTICE_LINK_INFO_ITEM();
                            Marshal.PtrToStructure((IntPtr)msg.data + scanHeadSize + (scanItSize * i), item);
                            scanUuids[i] = new Guid(item.ShohyoKey);
                        }

                        // Only the first key is used, even when several are sent. A payload with
                        // zero keys makes this index throw into the outer catch. A key with no
                        // matching row does nothing.
                        DsSyohyo.DaImageRow targetDr = CCom.GetViewDataByUuid(scanUuids[0].ToString("N"));

                        if (targetDr != null)
                        {
                            _viewer.DoAction(E_ACTION.IMAGE_GET_SCAN, targetDr);
                        }
                        }
                        break;

                    case CComDef.C_MSG_STORAGE_CONFIG:
                        // All searching and replying for this message happens in
                        // CCom.SendStorageConfig.
                        CCom.SendStorageConfig();                                       //顧問先環境情報の検索処理と返答処理を実施するメソッドをコールする
                        break;

                    default:
                        // Unknown message IDs are logged only by the End line below.
                        break;
                }
            }
            catch ( Exception ex )
            {
                // The exception is logged with this method's name and not rethrown, so the caller
                // of Action never sees handler failures and the lock is released normally.
                log.OutErrorMsg( MethodBase.GetCurrentMethod().Name, ex );
            }
                log.Out( string.Format( "[ACT ]End" ) );
            }
        }


        /// <summary>
        /// キーを押下してキー操作を行う
        /// </summary>
        /// <param name="keys">キーコード</param>
        public void DoKeyAction( Keys keys )
        {
            // Clears the three modifier bits so the switches can compare against plain keys. For
            // example, Control | Right becomes Right, while the modifier tests below still use the
            // original keys value.
            Keys key = keys & (~Keys.Shift) & (~Keys.Control) & (~Keys.Alt);

            string funcName = string.Format("[DoKeyAction]{0}", CCom.GetKeysString(keys));

            //Controlのみ有り
            if ((((int)keys & (int)Keys.Control) > 0) && ((keys & Keys.Alt) == 0) && ((keys & Keys.Shift) == 0))
            {
                switch (key)
                {
                    case Keys.Right:        // C-> 次の証憑
                        CLog.Instance.Out(funcName);
                        // Control with an arrow moves one item, while Control+Shift with an arrow
                        // below moves ten. Up and Down pass 0 to jump to the first or last
                        // journal.
                        _viewer.DoAction(E_ACTION.MOVE_NEXT, 1);

                        break;
                    case Keys.Left:         // C<- 前の証憑
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.MOVE_BACK, 1);

                        break;
                    case Keys.Up:           // C↑ 最初の仕訳
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.MOVE_FIRST, 0);

                        break;
                    case Keys.Down:          // C↓ 最後の仕訳
                        _viewer.DoAction(E_ACTION.MOVE_LAST, 0);

                        break;

                    case Keys.Space:        //Space
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.SYOHYO_LINK_CHANGE_ASK, null);

                        break;
                    case Keys.Delete:       //フォルダ削除
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.FOLDER_CLOSE, null);

                        break;
                    case Keys.F1:           //HELP
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.HELP, null);

                        break;
                    case Keys.F3:           // 絞込み実行
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.MA1_SWK_NARROW, null);

                        break;
                    // These function keys are handled with no action, so they end here without
                    // reaching any other branch.
                    case Keys.F2:
                    case Keys.F4:
                    case Keys.F5:
                    case Keys.F6:
                    case Keys.F10:
                        break;
                    case Keys.F7:
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.SELECT_SWK_NOTEND, null);

                        break;
                    case Keys.F8:           // 最終行
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.SELECT_SWK_END, null);

                        break;
                    case Keys.F9:           //絞込み証憑表示
                        CLog.Instance.Out(funcName);                    
                        _viewer.DoAction(E_ACTION.SYOHYO_REFINE, null);

                        break;
                    case Keys.F11:          //自動格納切り替え
                        CLog.Instance.Out(funcName);                    
						// The flag is flipped in CData first, then the viewer is asked to apply
						// it. That order lets the viewer read the new value.
						CData.Instance.AutoPaste = !CData.Instance.AutoPaste;
                        _viewer.DoAction(E_ACTION.SYOHYO_AUTO_PASTE, null);
                        break;

                    case Keys.F12:          //ギアリング切り替え
                        CLog.Instance.Out(funcName);
						// Same pattern for gearing: toggle in CData, then the viewer applies it.
						// Message 128 reads this flag to decide whether to download and move the
						// selection.
						CData.Instance.Gearing = !CData.Instance.Gearing;
                        _viewer.DoAction(E_ACTION.SYOHYO_GEARING, null);	
                        break;

                    case Keys.B:
                        CLog.Instance.Out(funcName);
                        // B and N zoom the main image by the C_UP_RITU step, and M rotates it
                        // right by 90 degrees.
                        _viewer.DoAction(E_ACTION.IMAGE_SIZE_UP, CComDef.C_UP_RITU);
                        break;                    
                    
                    case Keys.N:
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.IMAGE_SIZE_DOWN, CComDef.C_UP_RITU);
                        break;

                    case Keys.M:
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.IMAGE_ROLL_RIGHT, 90);
                        break;

                    case Keys.Q:
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.SYOHYO_PIN, null);
                        break;
                        
                    case Keys.T:
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.FOLDER_CHANGE_LOOP, null);
                        break;

                    case Keys.L:
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.SLINE_DISP, null);
                        break;

                    case Keys.U:
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.SLINE_UP, null);
                        break;

                    case Keys.J:
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.SLINE_DOWN, null);
                        break;
                }
                return;
            }

            //Control,SHIFT有り
            if ((((int)keys & (int)Keys.Control) > 0) && ((keys & Keys.Alt) == 0) && (((int)keys & (int)Keys.Shift) > 0))
            {
                switch (key)
                {
                    case Keys.Right:        // 次のページ
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.MOVE_NEXT, 10);

                        break;
                    case Keys.Left:         // 前のページ
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.MOVE_BACK, 10);

                        break;
                    case Keys.B:
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.TUM_IMAGE_SIZE_UP, CComDef.C_UP_RITU_THUMB);

                        break;
                    case Keys.N:
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.TUM_IMAGE_SIZE_DOWN, CComDef.C_UP_RITU_THUMB);

                        break;
                }
                return;
            }

            //ALTのみ有り
            if (((keys & Keys.Control) == 0) && (((int)keys & (int)Keys.Alt) > 0) && ((keys & Keys.Shift) == 0))
            {
                switch (key)
                {
                    case Keys.Right:        // A-> 左へ移動（左へスクロールしていくように見せる）
                    case Keys.Left:         // A<- 右へ移動（右へスクロールしていくように見せる）
                    case Keys.Up:           // A↑ 上へ移動（上へスクロールしていくように見せる）
                    case Keys.Down:         // A↓ 下へ移動（下へスクロールしていくように見せる）
                        CLog.Instance.Out(funcName);
                        _viewer.DoAction(E_ACTION.IMAGE_POTITION, key);

                        break;                           
                }
            }
        }
        #endregion

        /// <summary>
        /// Ends the run once. It returns early when RunStatus is already NONE, so later calls after
        /// a completed shutdown send nothing.
        /// </summary>
        private void ApplicationExit()
        {
            CData data = CData.Instance;

            if ( data.RunStatus == E_RUN_STATUS.NONE )
            {
                return;
            }

            //終了通知
            CCom.SendMsg( data.HandleMa1 , MSGID.ID_NOTICE_VIEW_END , IntPtr.Zero , null );

            if ( data != null && data.Task != null )
            {
                data.Task.End();
                // RunStatus is reset only when a Task exists. Without a Task, a later call would
                // send the end notice again.
                data.RunStatus = E_RUN_STATUS.NONE;
            }

            // 終了
            Application.Exit();
        }

        /// <summary>
        /// Sends the formatted auth error to the log and to the peer as ErrOther. The dialog is
        /// shown only during a view run.
        /// </summary>
        private void AuthError( CImageDownloader dload )
        {
            string errMsg = string.Format( "認証エラー {0}:{1}" , dload.KcErrCode , dload.KcErrMessage );
            CLog.Instance.Out(string.Format("\t[失敗]{0}", errMsg));
            CCom.SendMsgStatus( EV_STATUS.ErrOther , errMsg );

            if ( CData.Instance.RunStatus == E_RUN_STATUS.RUN_VIEW )
            {
                CCom.ShowError( _viewer , errMsg );
            }
        }

        /// <summary>
        /// Every network branch calls this at the start of its try. On failure, it reports the
        /// error and closes the application before returning false, and the caller's return still
        /// runs its finally with DeAuth.
        /// </summary>
        private bool Auth(CImageDownloader dload)
        {
            if ( dload.Auth() != KCAMErrCode.ERR_NONE )
            {
                AuthError( dload );
                ApplicationExit();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Static so that a single lock covers every CViewerAction instance.
        /// </summary>
        private static object _lockObj = new object();
    }
}
