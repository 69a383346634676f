/*
 * Sends and receives WM_COPYDATA messages between this viewer and another window, and maintains
 * the DaImage and DaLink tables of the shared DsSyohyo data set held by CData.Instance. SendMsg
 * marshals outgoing messages into unmanaged blocks and frees them once the synchronous send
 * returns. GetMessage copies incoming payloads into a block that the caller then owns. MakeDaImage
 * inserts or updates image rows, while MakeLinkData and DeleteLinkData write link rows; each link
 * change recomputes the owning image row's status through GetImageStatus before AcceptChanges
 * commits the data set. The remaining methods are file, thumbnail, string and message-box helpers
 * used alongside these.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Evnevo.VCAM.Web.Result;
using Evnevo.EV1.SyohyoData;
using Evnevo.VCAM.Web;
using Evnevo.VCAM.Model;

namespace Evnevo.EV1
{
    //コンポーネント用のクラス
    public static class CCom
    {
        #region 他プロセス間通信関係
        /// <summary>
        /// Win32 SendMessage blocks until the target window procedure has handled the message,
        /// which is what allows SendMsg to free its unmanaged buffers in its finally block right
        /// after the call.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        // 他プロセスにメッセージを送る
        public static int SendMsg(IntPtr hwnd, int msgId, object data, object data2 = null)
        {
            // pData and pCopyData start as IntPtr.Zero so the finally block can free whatever was
            // actually allocated. rst stays 0 when nothing is sent or an exception is caught.
            IntPtr pData = IntPtr.Zero;
            IntPtr pCopyData = IntPtr.Zero;
            int size = 0;
            int rst = 0;

            try
            {
                // Every known ID is logged first. IDs with a payload marshal their struct into a
                // block sized exactly for that struct. IDs without a payload are sent with size 0
                // and a zero data pointer. data must be the struct type matching msgId, or the
                // cast throws, the catch logs it and 0 is returned.
                switch (msgId)
                {
                    case CComDef.ID_NOTICE_STATUS:              // 状態通知
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        size = Marshal.SizeOf(typeof(DT_NOTICE_STATUS));
                        pData = Marshal.AllocHGlobal(size);
                        // false for the last argument because the block is freshly allocated and
                        // holds no earlier structure whose contents would need releasing.
                        Marshal.StructureToPtr((DT_NOTICE_STATUS)data, pData, false);
                        break;
                    case CComDef.ID_NOTICE_END_JUDGE:           // 画像取り込み完了
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        size = Marshal.SizeOf(typeof(DT_NOTICE_END_JUDGE));
                        pData = Marshal.AllocHGlobal(size);
                        Marshal.StructureToPtr((DT_NOTICE_END_JUDGE)data, pData, false);
                        break;
                    case CComDef.ID_NOTICE_VIEW_END:            // 画面を閉じた
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        break;
                    case CComDef.ID_REQ_PROXY_INFO:             // プロキシ情報要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        break;
                    case CComDef.ID_REQ_KC_CERT:                // KC認証再ログイン要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        break;
                    case CComDef.ID_REQ_LINK_INFO:              // リンク情報要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        break;
                    case CComDef.ID_NOTICE_GEARING:             // かんちがい事項アラーム通知
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        size = Marshal.SizeOf(typeof(DT_NOTICE_GEARING));
                        pData = Marshal.AllocHGlobal(size);
                        Marshal.StructureToPtr((DT_NOTICE_GEARING)data, pData, false);
                        break;
                    case CComDef.ID_NOTICE_AUTO_PASTE:          // AUTO貼付
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        size = Marshal.SizeOf(typeof(DT_NOTICE_AUTO_PASTE));
                        pData = Marshal.AllocHGlobal(size);
                        Marshal.StructureToPtr((DT_NOTICE_AUTO_PASTE)data, pData, false);
                        break;
                    case CComDef.ID_REQ_LINK_TEMP:              // 選択候補証憑情報要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        size = Marshal.SizeOf(typeof(DT_REQ_LINK_TEMP));
                        pData = Marshal.AllocHGlobal(size);
                        Marshal.StructureToPtr((DT_REQ_LINK_TEMP)data, pData, false);
                        break;
                    case CComDef.ID_REQ_LINK_CAN_TEMP:          // 選択候補証憑取消情報要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        size = Marshal.SizeOf(typeof(DT_REQ_LINK_CAN_TEMP));
                        pData = Marshal.AllocHGlobal(size);
                        Marshal.StructureToPtr((DT_REQ_LINK_CAN_TEMP)data, pData, false);
                        break;
                    case CComDef.ID_REQ_SWK_NARROW:             // 証憑状況更新要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        size = Marshal.SizeOf(typeof(DT_REQ_SWK_NARROW));
                        pData = Marshal.AllocHGlobal(size);
                        Marshal.StructureToPtr((DT_REQ_SWK_NARROW)data, pData, false);
                        break;
                    case CComDef.IDW_DELETE:                    // 削除
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        break;
                    // ID_REQ_CUR_SWK carries no payload. IsExecMsgSwk works as an in-flight flag:
                    // while it is true, further requests are dropped and 0 is returned. This
                    // method sets the flag but never clears it, so every later request is skipped
                    // until something resets it.
                    case CComDef.ID_REQ_CUR_SWK:                // 現在証憑状況要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        if(CData.Instance.IsExecMsgSwk)
                        {
                            CLog.Instance.Out("\t処理中なので送らない");
                            return 0;
                        }
                        CData.Instance.IsExecMsgSwk = true;
                        break;
                    case CComDef.ID_NOTICE_STORE_STATUS:        // 仕訳格納状態更新通知
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        size = Marshal.SizeOf(typeof(DT_NOTICE_STORE_STATUS));
                        pData = Marshal.AllocHGlobal(size);
                        Marshal.StructureToPtr((DT_NOTICE_STORE_STATUS)data, pData, false);
                        break;
                    case CComDef.ID_REQ_SHOHYO_LINK_INFO:       // 証憑リンク情報要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        size = Marshal.SizeOf(typeof(DT_REQ_SHOHYO_LINK_INFO));
                        pData = Marshal.AllocHGlobal(size);
                        Marshal.StructureToPtr((DT_REQ_SHOHYO_LINK_INFO)data, pData, false);
                        break;
                    case CComDef.ID_NOTICE_BOX_GET_ID:          // 格納
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        size = Marshal.SizeOf(typeof(DT_NOTICE_BOX_GET_ID));
                        pData = Marshal.AllocHGlobal(size);
                        Marshal.StructureToPtr((DT_NOTICE_BOX_GET_ID)data, pData, false);
                        break;
                    case CComDef.ID_NOTICE_BOX_UPDATE_LINK:     // BOXリンク情報指摘通知
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        size = Marshal.SizeOf(typeof(DT_NOTICE_BOX_UPDATE_LINK));
                        pData = Marshal.AllocHGlobal(size);
                        Marshal.StructureToPtr((DT_NOTICE_BOX_UPDATE_LINK)data, pData, false);
                        break;
                    // Variable-length message: the header is followed directly by ShohyoCount item
                    // structs in one block. For example, with a count of 3, size is sizeHead + 3 *
                    // sizeItem, and the items start at offsets sizeHead, sizeHead + sizeItem and
                    // sizeHead + 2 * sizeItem.
                    case CComDef.ID_NOTICE_BOX_NENDO_LINK_ALL:  // 年度全証憑格納通知
                        CLog.Instance.OutSendMsg(hwnd, msgId, data, data2);
                        var pHead = (DT_NOTICE_BOX_NENDO_LINK_ALL_HEAD)data;
                        int count = pHead.ShohyoCount;
                        int sizeHead = Marshal.SizeOf(typeof(DT_NOTICE_BOX_NENDO_LINK_ALL_HEAD));
                        int sizeItem = Marshal.SizeOf(typeof(DT_NOTICE_BOX_NENDO_LINK_ALL_ITEM));
                        size = sizeHead + sizeItem * count;
                        pData = Marshal.AllocHGlobal(size);
                        Marshal.StructureToPtr((DT_NOTICE_BOX_NENDO_LINK_ALL_HEAD)data, pData, false);
                        // data2 must be a List of the item struct holding at least ShohyoCount
                        // entries. The count in the header, not the list length, bounds the loop.
                        if((data2 != null) && (count > 0))
                        {
                            var items = (List<DT_NOTICE_BOX_NENDO_LINK_ALL_ITEM>)data2;
                            for(int i = 0; i < count; i++)
                            {
                                IntPtr p = new IntPtr((int)pData+ sizeHead + sizeItem * i);
                                Marshal.StructureToPtr(items[i], p, false);
                            }
                        }
                        break;
                    case CComDef.IDW_STORE:                     // 格納
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        break;
                    case CComDef.IDW_GET:                       // 読出
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        break;
                    default:
                        // An ID not handled above is reported with its constant name from
                        // GetMsgIDName and nothing is sent. ShowError only displays in viewer or
                        // refer mode, so in other modes this return is silent.
                        ShowError(null, string.Format(CComDef.C_MSG_ERR_SENDMSG, hwnd, msgId, GetMsgIDName(msgId)));
                        return 0;
                }

                // dwData carries the message ID so the receiver can pick the struct type, cbData
                // the payload byte count and lpData the payload address. GetMessage reads these
                // same three fields back on the receiving side.
                COPYDATASTRUCT cds = new COPYDATASTRUCT();
                cds.dwData = (uint)msgId;
                cds.cbData = (uint)size;
                cds.lpData = (uint)(int)pData;

                pCopyData = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
                Marshal.StructureToPtr(cds, pCopyData, false);

                // wParam carries the viewer's own window handle from CData so the receiver can
                // tell who sent the message. The return value is whatever the receiving window
                // procedure returned.
                rst = SendMessage(hwnd, CComDef.WM_COPYDATA, CData.Instance.HandleViewer, pCopyData);
            }
            catch (Exception ex)
            {
                // Any marshalling or send failure is only logged; rst is then still 0.
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Both frees also run on the early returns, since those are inside the try, and
                // FreeMemory ignores IntPtr.Zero. Because SendMessage has already returned, the
                // receiver has finished reading the payload by this point.
                FreeMemory(pData);
                FreeMemory(pCopyData);
            }
            return rst;
        }

        //メッセージを取得する
        public static MSG GetMessage(Message m)
        {
            // If reading the message fails, msg is returned as newly constructed, with none of the
            // three fields set below.
            MSG msg = new MSG();

            try
            {
                // LParam of a WM_COPYDATA message points to the sender's COPYDATASTRUCT, which is
                // only valid while the message is being handled.
                COPYDATASTRUCT cds = (COPYDATASTRUCT)Marshal.PtrToStructure((IntPtr)m.LParam, typeof(COPYDATASTRUCT));
                // The payload is copied into a block owned by this process so it outlives the
                // message. The caller owns msg.data and must release it, for example with
                // FreeMemory. With cbData 0, CopyMemory copies nothing.
                IntPtr p = Marshal.AllocHGlobal((int)cds.cbData);
                CopyMemory((IntPtr)cds.lpData, p, (int)cds.cbData);

                // dwData and cbData are read back as the message ID and payload size that SendMsg
                // set on the sending side.
                msg.id = (int)cds.dwData;
                msg.size = (int)cds.cbData;
                msg.data = p;
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return msg;
        }

        //キー文字列
        public static string GetKeysString(Keys keys)
        {
            // Builds the modifier names joined by '+', then appends the key name. Ctrl+Shift+Left
            // gives 'Ctrl+Shift', which is longer than 5 characters, so a line break is added and
            // the result is 'Ctrl+Shift\n+←'. Ctrl+A gives 'Ctrl+A', and Shift+A gives 'Shift+A'.
            string rst = "";

            if ((keys & Keys.Control) > 0)
                rst = "Ctrl";
            if ((keys & Keys.Shift) > 0)
            {
                if (rst != "")
                    rst += "+";
                rst += "Shift";
            }
            if ((keys & Keys.Alt) > 0)
            {
                if (rst != "")
                    rst += "+";
                rst += "Alt";
            }
            // The break is added only after two or more modifiers, because a single name is at
            // most 5 characters long ('Shift').
            if (rst.Length > 5)
                rst += "\n";
            if (rst != "")
                rst += "+";

            // The modifier bits are masked off so only the key code is matched. Left and Right
            // become arrows; any other code takes its Keys enum name. Ctrl pressed alone therefore
            // yields 'Ctrl+None'. A code with no enum name appends nothing.
            switch (keys & ~Keys.Control & ~Keys.Shift & ~Keys.Alt)
            {
                case Keys.Left:
                    rst += "←";
                    break;
                case Keys.Right:
                    rst += "→";
                    break;
                default:
                    rst += Enum.GetName(typeof(Keys), (keys & ~Keys.Control & ~Keys.Shift & ~Keys.Alt));
                    break;
            }

            return rst;
        }

        //メッセージID名を取得する
        public static string GetMsgIDName(int id)
        {
            // Maps a message ID to the name of its CComDef constant, as used in SendMsg's error
            // text. An ID not listed falls back to its decimal number, so an unknown 12345 gives
            // '12345'.
            string rst;
            switch (id)
            {
                case CComDef.ID_SEND_KEYS:                  // URLロード
                    rst = "ID_SEND_KEYS";
                    break;
                case CComDef.ID_REQ_STATUS:                 // 状態要求
                    rst = "ID_REQ_STATUS";
                    break;
                case CComDef.ID_NOTICE_STATUS:              // 状態通知
                    rst = "ID_NOTICE_STATUS";
                    break;
                case CComDef.ID_REQ_LINK_INFO:              // リンク情報要求
                    rst = "ID_REQ_LINK_INFO";
                    break;
                case CComDef.ID_NOTICE_LINK_INFO:           // リンク情報通知
                    rst = "ID_NOTICE_LINK_INFO";
                    break;
                case CComDef.ID_REQ_END_JUDGE:              // 取込確定要求
                    rst = "ID_REQ_END_JUDGE";
                    break;
                case CComDef.ID_NOTICE_END_JUDGE:           // 取込確定通知
                    rst = "ID_NOTICE_END_JUDGE";
                    break;
                case CComDef.ID_REQ_END:                    // 終了
                    rst = "ID_REQ_END";
                    break;
                case CComDef.ID_NOTICE_VIEW_END:            // 画面を閉じた通知
                    rst = "ID_NOTICE_VIEW_END";
                    break;
                case CComDef.ID_REQ_LINK_TEMP:              // 選択候補証憑情報要求
                    rst = "ID_REQ_LINK_TEMP";
                    break;
                case CComDef.ID_NOTICE_LINK_TEMP:           // 選択候補証憑情報通知
                    rst = "ID_NOTICE_LINK_TEMP";
                    break;
                case CComDef.ID_REQ_LINK_CAN_TEMP:          // 選択候補証憑取消情報要求
                    rst = "ID_REQ_LINK_CAN_TEMP";
                    break;
                case CComDef.ID_NOTICE_LINK_CAN_TEMP:       // 選択候補証憑取消情報通知
                    rst = "ID_NOTICE_LINK_CAN_TEMP";
                    break;
                case CComDef.ID_NOTICE_DECIDE_LINK:         // リンク情報確定通知
                    rst = "ID_NOTICE_DECIDE_LINK";
                    break;
                case CComDef.ID_NOTICE_DECIDE_CAN:          // リンク情報取消確定通知
                    rst = "ID_NOTICE_DECIDE_CAN";
                    break;
                case CComDef.ID_REQ_KC_CERT:                // KC認証再ログイン要求
                    rst = "ID_REQ_KC_CERT";
                    break;
                case CComDef.ID_NOTICE_KC_CERT:             // KC認証再ログイン通知
                    rst = "ID_NOTICE_KC_CERT";
                    break;
                case CComDef.ID_REQ_PROXY_INFO:             // プロキシ情報要求
                    rst = "ID_REQ_PROXY_INFO";
                    break;
                case CComDef.ID_NOTICE_PROXY_INFO:          // プロキシ情報通知
                    rst = "ID_NOTICE_PROXY_INFO";
                    break;
                case CComDef.ID_NOTICE_SWK:                 // 仕訳情報通知
                    rst = "ID_NOTICE_SWK";
                    break;
                case CComDef.ID_NOTICE_GEARING:             // かんちがい事項アラーム通知
                    rst = "ID_NOTICE_GEARING";
                    break;
                case CComDef.ID_NOTICE_AUTO_PASTE:           // AUTO貼付指示
                    rst = "ID_NOTICE_AUTO_PASTE";
                    break;
                case CComDef.ID_REQ_STORE_STATUS:           // 仕訳格納状態要求
                    rst = "ID_REQ_STORE_STATUS";
                    break;
                case CComDef.ID_NOTICE_STORE_STATUS:        // 仕訳格納状態更新通知
                    rst = "ID_NOTICE_STORE_STATUS";
                    break;
                case CComDef.ID_REQ_UPDATE_LINK_ALL:        // リンク情報全量更新要求
                    rst = "ID_REQ_UPDATE_LINK_ALL";
                    break;
                case CComDef.ID_NOTICE_GET_END:             // 格納要求完了通知
                    rst = "ID_NOTICE_GET_END";
                    break;
                case CComDef.ID_REQ_SWK_NARROW:             // 証憑状況更新要求
                    rst = "ID_REQ_SWK_NARROW";
                    break;
                case CComDef.ID_NOTICE_SWK_NARROW:          // 証憑状況更新通知
                    rst = "ID_NOTICE_SWK_NARROW";
                    break;
                case CComDef.ID_REQ_CUR_SWK:                // 現在証憑状況要求
                    rst = "ID_REQ_CUR_SWK";
                    break;
                case CComDef.ID_NOTICE_CUR_SWK:             // 現在証憑状況通知
                    rst = "ID_NOTICE_CUR_SWK";
                    break;
                case CComDef.ID_NOTICE_REFER:               // 参照通知
                    rst = "ID_NOTICE_REFER";
                    break;
                case CComDef.ID_REQ_SHOHYO_LINK_INFO:       // 証憑リンク情報要求
                    rst = "ID_REQ_SHOHYO_LINK_INFO";
                    break;
                case CComDef.ID_NOTICE_SHOHYO_LINK_INFO:    // 証憑リンク情報通知
                    rst = "ID_NOTICE_SHOHYO_LINK_INFO";
                    break;
                case CComDef.ID_REQ_BOX_GET_ID:             // 格納要求
                    rst = "ID_REQ_BOX_GET_ID";
                    break;
                case CComDef.ID_NOTICE_BOX_GET_ID:          // 格納要求
                    rst = "ID_NOTICE_BOX_GET_ID";
                    break;
                case CComDef.ID_REQ_BOX_UPDATE_LINK:        // BOXリンク情報更新要求
                    rst = "ID_REQ_BOX_UPDATE_LINK";
                    break;
                case CComDef.ID_NOTICE_BOX_UPDATE_LINK:     // BOXリンク情報通知
                    rst = "ID_NOTICE_BOX_UPDATE_LINK";
                    break;
                case CComDef.ID_REQ_BOX_NENDO_LINK_ALL:     // 年度全証憑格納通知
                    rst = "ID_REQ_BOX_NENDO_LINK_ALL";
                    break;
                case CComDef.ID_NOTICE_BOX_NENDO_LINK_ALL:  // 年度全証憑格納通知
                    rst = "ID_NOTICE_BOX_NENDO_LINK_ALL";
                    break;
                case CComDef.IDW_DELETE:                    // 削除
                    rst = "IDW_DELETE";
                    break;
                case CComDef.IDW_STORE:                     // 格納
                    rst = "IDW_STORE";
                    break;
                case CComDef.IDW_GET:                       // 読出
                    rst = "IDW_GET";
                    break;
                default:
                    rst = id.ToString();
                    break;
            }
            return rst;
        }

        /// <summary>
        /// Builds a status notice from the viewer's version and window handle from CData and sends
        /// it to the HandleMa1 window, returning SendMsg's result (0 when nothing was sent).
        /// </summary>
        public static int SendMsgStatus(EV_STATUS sts, string msg)
        {
            DT_NOTICE_STATUS pData = new DT_NOTICE_STATUS();
            pData.nVer = CData.Instance.ViewerVersion;
            pData.hWnd = (int)CData.Instance.HandleViewer;
            pData.nStatus = sts;
            // MidB cuts the comment to its first 100 Shift_JIS bytes. Text shorter than 100 bytes
            // is passed through unchanged.
            pData.StatusComment = MidB(msg, 1, 100);

            return CCom.SendMsg(CData.Instance.HandleMa1, CComDef.ID_NOTICE_STATUS, pData);
        }

        /// <summary>
        /// Sends one link-info request per image that has not been requested before.
        /// HtReqShohyoIinkInfo is the shared record of Uuids already requested.
        /// </summary>
        public static void SendMsgReqShohyoIinkInfo(EvidenceImage[] arrayImage)
        {
            // A null or empty array sends nothing.
            if(arrayImage == null || 0 == arrayImage.Length)
                return;
            CData cdat = CData.Instance;
            foreach(var img in arrayImage)
            {
                // Only images of kind UNIKIND_PAPARENT are requested, and a Uuid already in the
                // table is skipped. As long as the table keeps its entries, each Uuid is requested
                // at most once across calls.
                if(!cdat.HtReqShohyoIinkInfo.ContainsKey(img.Uuid) && img.Kind == CComDef.UNIKIND_PAPARENT)   // 既に含まれていない
                {
                    // The Uuid is recorded before the request goes out, so it stays marked as
                    // requested even if the send fails.
                    cdat.HtReqShohyoIinkInfo.Add(img.Uuid, img);
                    DT_REQ_SHOHYO_LINK_INFO pData = new DT_REQ_SHOHYO_LINK_INFO();
                    // The Uuid string must parse as a Guid, or the constructor throws out of this
                    // method. The key travels as the 16-byte Guid layout, which MakeLinkData turns
                    // back into the 32-digit 'N' string with new Guid(bytes).
                    pData.ShohyoKey = new Guid(img.Uuid).ToByteArray();
                    pData.ShohyoNo = img.EviNo;
                    CCom.SendMsg(CData.Instance.HandleMa1, CComDef.ID_REQ_SHOHYO_LINK_INFO, pData);
                }
            }

        }

        /// <summary>
		/// メモリブロックを転送する
		/// </summary>
		public static void CopyMemory(IntPtr src, IntPtr dst, int size)
        {
            // A zero pointer or zero size does nothing. The bytes pass through a managed array of
            // size bytes, so both blocks must be at least that long.
            if(src == IntPtr.Zero || dst == IntPtr.Zero || size == 0)
                return;

            Byte[] bytData = new Byte[size];

            Marshal.Copy(src, bytData, 0, size);
            Marshal.Copy(bytData, 0, dst, size);
        }

        //仕訳情報をコピーする
        public static void CopyNoticeSwk(DT_NOTICE_SWK_HEAD head, List<DT_NOTICE_SWK_ITEM> items,
                                        DT_NOTICE_CUR_SWK_HEAD curHead, List<DT_NOTICE_CUR_SWK_ITEM> curItems)
        {
            // Copies the header fields one by one, then appends one new current item per source
            // item, carrying ShohyoKey, ShohyoStatus and select. curItems is not cleared first, so
            // any entries it already holds stay ahead of the new ones.
            curHead.SwkSerNo = head.SwkSerNo;
            curHead.Result = head.Result;
            curHead.isEdit = head.isEdit;
            curHead.denno = head.denno;
            curHead.ShohyoKeyCount = head.ShohyoKeyCount;

            foreach(var i in items)
            {
                DT_NOTICE_CUR_SWK_ITEM cit = new DT_NOTICE_CUR_SWK_ITEM();
                cit.ShohyoKey = i.ShohyoKey;
                cit.ShohyoStatus = i.ShohyoStatus;
                cit.select = i.select;
                curItems.Add(cit);
            }
        }

        // 証憑情報を創る・更新
        public static void MakeDaImage(EvidenceImage inf, string imageFileName, string thumbFileName)
        {
            // Upserts one DaImage row keyed by UniKCd and Uuid. A new row gets default values and
            // is added; an existing row is fetched. Both paths then receive the same field
            // updates, so the final values do not depend on whether the row existed.
            try
            {
                DsSyohyo ds = CData.Instance.DsSyohyo;
                DsSyohyo.DaImageDataTable dt = ds.DaImage;
                // Edited equal to 1 marks the image as linked; any other value marks it as not
                // linked. This value overwrites both the -1 placed on new rows and the previous
                // status of an existing row.
                short status = inf.Edited == 1 ? CComDef.C_SYOHYO_STATUS_LINK : CComDef.C_SYOHYO_STATUS_NON;
                var row = dt.NewDaImageRow();

                // The key matches on inf.UniCCd, while DocKbn is filled from inf.UniKCd. These are
                // two separate fields of the input.
                string strFilter = string.Format("UniKCd={0} and Uuid='{1}'", inf.UniCCd, inf.Uuid);
                if(dt.Select(strFilter).Length == 0)
                {
                    row = dt.NewDaImageRow();
                    row.UniKCd = inf.UniCCd;
                    row.Uuid = inf.Uuid;
                    // status -1 and the empty strings only give the new row values before it is
                    // added. Status, memo and join fields are replaced again after the if/else.
                    row.status = -1;
                    row.imageRoll = 0;
                    row.UserMemo = "";
                    row.JoinInfo = "";
                    row.LeadJoin = "";
                    row.DocKbn = inf.UniKCd;
                    dt.Rows.Add(row);
                }
                else
                    row = (DsSyohyo.DaImageRow)dt.Select(strFilter)[0];

                row.GroupNo = inf.GroupNo;
                row.RelationNo = inf.RelationNo;
                row.JunNo = inf.JunNo;
                row.Kind = inf.Kind;
                row.EviNo = inf.EviNo;
                row.Edited = inf.Edited;
                row.FileName = imageFileName;
                row.FileNameThumb = thumbFileName;
                row.UserMemo = inf.Memo;
                row.status = status;
                // JoinInfo records 'PdfJunNo/PdfShoruiCount', so 2 and 5 give '2/5', and LeadJoin
                // takes PdfSentoEviNo. A PdfJunNo of 0 clears both fields.
                if(0 != inf.PdfJunNo)
                {
                    row.JoinInfo = string.Format("{0}/{1}", inf.PdfJunNo, inf.PdfShoruiCount);
                    row.LeadJoin = inf.PdfSentoEviNo;
                }
                else
                {
                    row.JoinInfo = "";
                    row.LeadJoin = "";
                }
                
                row.DocKbn = inf.UniKCd;
                // AcceptChanges commits the whole data set, leaving the row Unchanged. If an
                // exception occurs first, it is logged and the edits already made stay
                // uncommitted.
                ds.AcceptChanges();
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// Same upsert as the EvidenceImage overload, but a newly added row also takes its journal
        /// fields from the first entry of inf.Shiwakes. An existing row keeps the journal fields it
        /// already has.
        /// </summary>
        public static void MakeDaImage(EvidenceImageEx inf, string imageFileName, string thumbFileName)
        {
            try
            {
                DsSyohyo ds = CData.Instance.DsSyohyo;
                DsSyohyo.DaImageDataTable dt = ds.DaImage;
                short status = inf.Edited == 1 ? CComDef.C_SYOHYO_STATUS_LINK : CComDef.C_SYOHYO_STATUS_NON;
                var row = dt.NewDaImageRow();

                string strFilter = string.Format("UniKCd={0} and Uuid='{1}'", inf.UniCCd, inf.Uuid);
                if(dt.Select(strFilter).Length == 0)
                {
                    row = dt.NewDaImageRow();
                    row.UniKCd = inf.UniCCd;
                    row.Uuid = inf.Uuid;
                    row.status = -1;
                    row.imageRoll = 0;
                    row.UserMemo = "";
                    row.JoinInfo = "";
                    row.LeadJoin = "";
                    row.DocKbn = inf.UniKCd;
                    
                    // 仕訳プレ
                    if(inf.Shiwakes.Count > 0)
                    {
                        ShiwakePresume shi = inf.Shiwakes[0];
                        row.dent_no = shi.dent_no;
                        row.gyo_no = shi.gyo_no ;
                        row.dent_date = shi.dent_date;
                        row.dr_kmk_code = shi.dr_kmk_code;
                        row.dr_kmk_name = shi.dr_kmk_name;
                        row.dr_hoj_kmk_code = shi.dr_hoj_kmk_code;
                        row.dr_hoj_kmk_name = shi.dr_hoj_kmk_name;
                        row.dr_bmn_code = shi.dr_bmn_code;
                        row.dr_bmn_name = shi.dr_bmn_name;
                        row.dr_kazei_kubun_code = shi.dr_kazei_kubun_code;
                        row.dr_jigyo_bunrui_code = shi.dr_jigyo_bunrui_code;
                        row.dr_zei_shori_code = shi.dr_zei_shori_code;
                        row.dr_keikasochi_code = shi.dr_keikasochi_code;
                        row.dr_zeiritsu = shi.dr_zeiritsu;
                        row.dr_kingaku = shi.dr_kingaku;
                        row.dr_shohizei = shi.dr_shohizei;
                        
						row.cr_kmk_code = shi.cr_kmk_code;
						row.cr_kmk_name = shi.cr_kmk_name;
						row.cr_hoj_kmk_code = shi.cr_hoj_kmk_code;
						row.cr_hoj_kmk_name = shi.cr_hoj_kmk_name;
						row.cr_bmn_code = shi.cr_bmn_code;
						row.cr_bmn_name = shi.cr_bmn_name;
						row.cr_kazei_kubun_code = shi.cr_kazei_kubun_code;
						row.cr_jigyo_bunrui_code = shi.cr_jigyo_bunrui_code;
						row.cr_zei_shori_code = shi.cr_zei_shori_code;
						row.cr_keikasochi_code = shi.cr_keikasochi_code;
						row.cr_zeiritsu = shi.cr_zeiritsu;
						row.cr_kingaku = shi.cr_kingaku;
						row.cr_shohizei = shi.cr_shohizei;

						row.tekiyo = shi.tekiyo;
						row.hojo_tekiyo = shi.hojo_tekiyo;
						row.memo = shi.memo;
						row.fusen1 = shi.fusen1;
						row.fusen2 = shi.fusen2;
						row.dent_shubetsu = shi.dent_shubetsu;
						row.predict_id = shi.predict_id;
						row.transaction_no = shi.transaction_no;
					}
					dt.Rows.Add(row);
				}
				else
					row = (DsSyohyo.DaImageRow)dt.Select(strFilter)[0];

				row.GroupNo = inf.GroupNo;
				row.RelationNo = inf.RelationNo;
				row.JunNo = inf.JunNo;
				row.Kind = inf.Kind;
				row.EviNo = inf.EviNo;
				row.Edited = inf.Edited;
				row.FileName = imageFileName;
				row.FileNameThumb = thumbFileName;
				row.status = status;
				row.UserMemo = inf.Memo;
				if(0 != inf.PdfJunNo)
				{
					row.JoinInfo = string.Format("{0}/{1}", inf.PdfJunNo, inf.PdfShoruiCount);
					row.LeadJoin = inf.PdfSentoEviNo;
				}
				else
				{
					row.JoinInfo = "";
					row.LeadJoin = "";
				}

				row.DocKbn = inf.UniKCd;

				ds.AcceptChanges();
			}
			catch(Exception ex)
			{
				CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		//証憑情報に削除を登録する
		public static void MakeDaImageDelete(long uniKCd, string uuid)
        {
            // Adds a row with status 9 only when no row with this UniKCd and Uuid exists yet. An
            // existing row is left exactly as it is, including its status, and in that case
            // nothing is committed.
            try
            {
                DsSyohyo ds = CData.Instance.DsSyohyo;
                DsSyohyo.DaImageDataTable dt = ds.DaImage;
                var row = dt.NewDaImageRow();

                string strFilter = string.Format("UniKCd={0} and Uuid='{1}'", uniKCd, uuid);
                if(dt.Select(strFilter).Length == 0)
                {
                    row = dt.NewDaImageRow();
                    row.UniKCd = uniKCd;
                    row.Uuid = uuid;
                    row.status = 9;         // 削除
                    row.imageRoll = 0;
                    row.UserMemo = "";

                    dt.Rows.Add(row);
                    ds.AcceptChanges();
                }
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        //証憑情報を取得する
        public static DsSyohyo.DaImageRow[] GetViewData(E_TAB_KIND kbn)
        {
            // LINK_NONE selects parent images whose status is NON, UPDATE or WITH_TEMP. LINK
            // selects parent images with status LINK. Both sort by GroupNo, then JunNo.
            string strFilter   = "";
            string strSort     = "GroupNo, JunNo";

            switch(kbn)
            {
                case E_TAB_KIND.LINK_NONE:
                    strFilter = string.Format("Kind={0} and status IN ({1}, {2}, {3})", CComDef.UNIKIND_PAPARENT, CComDef.C_SYOHYO_STATUS_NON, CComDef.C_SYOHYO_STATUS_UPDATE, CComDef.C_SYOHYO_STATUS_WITH_TEMP);
                    break;
                case E_TAB_KIND.LINK:
                    strFilter = string.Format("Kind={0} and status IN ({1})", CComDef.UNIKIND_PAPARENT, CComDef.C_SYOHYO_STATUS_LINK);
                    break;
            }
            // For any other tab kind, strFilter stays empty, and DataTable.Select with an empty
            // filter returns every DaImage row of every Kind, in the same sort order.
            return (DsSyohyo.DaImageRow[])CData.Instance.DsSyohyo.DaImage.Select(strFilter, strSort);
        }

        // 証憑情報を取得する
        public static DsSyohyo.DaImageRow[] GetViewDataBySwkSerNo(int SwkSerNo)
        {
            // Finds the current company's links for this journal serial number with status LINK or
            // UPDATE and returns the parent image row of each, in DaLink select order. A link
            // whose image row is missing is skipped. No match yields an empty array; a logged
            // exception yields null.
            try
            {
                DsSyohyo ds = CData.Instance.DsSyohyo;
                var row = ds.DaLink.Select(string.Format("UniKCd={0} and SwkSerNo={1} and status in ({2}, {3})", CData.Instance.Uni_c_code, SwkSerNo, CComDef.C_SYOHYO_STATUS_LINK, CComDef.C_SYOHYO_STATUS_UPDATE));
                var rows = new List<DsSyohyo.DaImageRow>();
                foreach(DsSyohyo.DaLinkRow l in row)
                {
                    DataRow[] iImgs = ds.DaImage.Select(string.Format("Kind={0} and UniKCd={1} and Uuid='{2}'", 
                                                        CComDef.UNIKIND_PAPARENT, CData.Instance.Uni_c_code, l.Uuid));
                    if(iImgs!=null && iImgs.Length>0)
                        rows.Add((DsSyohyo.DaImageRow)iImgs[0]);
				}
                return rows.ToArray();
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return null;
        }

        //証憑情報の画像回転を更新する
        public static void SetImageRoll(string uuid, short imageRoll)
        {
            // Matches by uuid alone, across every UniKCd and Kind, and updates only the first row
            // found. AcceptChanges is applied to that single row, not to the whole data set.
            string strFilter = string.Format("uuid = '{0}'", uuid);
            DsSyohyo.DaImageRow[] rows = (DsSyohyo.DaImageRow[])(CData.Instance.DsSyohyo.DaImage.Select(strFilter));
            if(rows != null && rows.Length > 0)
            {
                rows[0].imageRoll = imageRoll;
                rows[0].AcceptChanges();
            }
        }

        //リンク情報を取得する
        public static DsSyohyo.DaLinkRow GetDaLink(string shohyoKey, int SwkSerNo)
        {
            try
            {
                // Looks up by company, uuid and serial number and returns the first match, or null
                // when there is none or after a logged exception. shohyoKey must be in the
                // 32-digit 'N' form that MakeLinkData writes into DaLink.Uuid.
                string strFilter = string.Format("UniKCd={0} and uuid='{1}' and SwkSerNo={2}", CData.Instance.Uni_c_code, shohyoKey, SwkSerNo);
                DsSyohyo ds = CData.Instance.DsSyohyo;
                DataRow[] rows = ds.DaLink.Select(strFilter);
                if(rows != null && rows.Length > 0)
                    return (DsSyohyo.DaLinkRow)rows[0];
                    
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return null;
        }

        // リンク情報・リンク情報確定中を創る・更新
        public static void MakeLinkData(int SwkSerNo, int denno, byte[] shohyoKey, E_SYOHYO_STATUS status)
        {
            // Creates or updates the DaLink row for one image and journal serial number, then
            // refreshes that image's status from all of its links.
            CData cd = CData.Instance;

            try
            {
                DsSyohyo ds = cd.DsSyohyo;
                DsSyohyo.DaLinkDataTable dt = ds.DaLink;
                // 'N' formats the Guid as 32 hex digits with no hyphens, the form used in the
                // DaImage and DaLink filters. shohyoKey must be exactly 16 bytes, or the
                // constructor throws and the whole call is logged and skipped.
                string sKey = new Guid(shohyoKey).ToString("N");

                // 証憑IDの存在確認
                string strFilter = string.Format("Kind={0} and uuid='{1}'", CComDef.UNIKIND_PAPARENT, sKey);
                DataRow[] rows = CData.Instance.DsSyohyo.DaImage.Select(strFilter);
                // A link is written only when a parent image with this uuid exists. Otherwise no
                // DaLink row changes, but the status refresh and the serial-0 cleanup below still
                // run.
                if(rows!=null && rows.Length > 0)
                {
                    var item = GetDaLink(sKey, SwkSerNo);
                    if(item == null)
                    {
                        // A new row takes the current company code. An existing row keeps its own
                        // code, and only denno and status change.
                        item = dt.NewDaLinkRow();
                        item.Uuid = sKey;
                        item.SwkSerNo = SwkSerNo;
                        item.denno = denno;
                        item.UniKCd = cd.Uni_c_code;
                        item.status = (short)status;
                        dt.Rows.Add(item);
                    }
                    else
                    {
                        item.denno = denno;
                        item.status = (short)status;
                    }
                }

                // GetImageStatus returns the lowest status among all of this uuid's links, so the
                // image row reflects the smallest link status rather than the one just written.
                var imgRow = GetViewDataByUuid(sKey);
                if(imgRow != null)
                    imgRow.status = GetImageStatus(sKey);

                // When a link is confirmed under a nonzero serial number, the link for the same
                // key held under serial number 0 is removed. DeleteLinkData refreshes the image
                // status and commits on its own.
                if(SwkSerNo != 0 && CComDef.C_SYOHYO_STATUS_LINK == (int)status)
                    DeleteLinkData(0, shohyoKey);

                ds.AcceptChanges();
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        // リンク情報・リンク情報確定中を創る・更新
        public static void MakeLinkData(int SwkSerNo, short denno, List<byte[]> shohyoKeys, List<E_SYOHYO_STATUS> statuss)
        {
            // Applies the single-key overload to each key with the status at the same index, so
            // statuss must hold at least as many entries as shohyoKeys. denno is widened from
            // short to int.
            CData cd = CData.Instance;

            try
            { 
                DsSyohyo ds = cd.DsSyohyo;
                DsSyohyo.DaLinkDataTable dt = ds.DaLink;

                // An exception raised directly in this loop, such as a key that is not 16 bytes or
                // a missing status index, is caught outside the loop and ends it. Keys handled
                // earlier keep their committed changes. Exceptions inside the single-key overload
                // are caught there, so the loop continues past them.
                for(int i = 0; i < shohyoKeys.Count; i++)
                {
                    string sKey = new Guid(shohyoKeys[i]).ToString("N");

                    // This check repeats the one in the single-key overload. As a result, keys
                    // without a parent image also skip the status refresh and serial-0 cleanup
                    // that a direct call would still perform.
                    string strFilter = string.Format("Kind={0} and uuid='{1}'", CComDef.UNIKIND_PAPARENT, sKey);

                    DataRow[] rows = CData.Instance.DsSyohyo.DaImage.Select(strFilter);
                    if(rows != null && rows.Length > 0)
                    {
                        MakeLinkData(SwkSerNo, denno, shohyoKeys[i], statuss[i]);
                    }
                }
                ds.AcceptChanges();
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        // リンク情報を削除する
        public static void DeleteLinkData(int SwkSerNo, byte[] shohyoKey)
        {
            // Removes at most one DaLink row: the first one matching the current company, serial
            // number and uuid.
            CData cd = CData.Instance;

            try
            {
                string sKey = new Guid(shohyoKey).ToString("N");
                // The loop breaks immediately after Delete, so enumeration never continues over
                // the changed row collection.
                foreach(DsSyohyo.DaLinkRow row in cd.DsSyohyo.DaLink)
                {
                    if(row.UniKCd == cd.Uni_c_code && row.SwkSerNo == SwkSerNo && row.Uuid == sKey)
                    {
                        row.Delete();
                        break;
                    }
                }

                // Refreshes the image's status from the remaining links. DataTable.Select leaves
                // out rows marked Deleted, so the removed link no longer counts even before
                // AcceptChanges. With no links left, the status becomes -1.
                var imgRow = GetViewDataByUuid(sKey);
                if(imgRow != null)
                    imgRow.status = GetImageStatus(sKey);

                cd.DsSyohyo.AcceptChanges();
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        // リンク情報を削除する
        public static void DeleteLinkData(int SwkSerNo)
        {
            // Removes every DaLink row of the current company with this serial number, then
            // refreshes the status of each image that lost a link.
            CData cd = CData.Instance;

            try
            {
                // uuids collects the image of each removed link. A uuid linked more than once just
                // repeats the same refresh.
                var uuids = new List<string>();
                foreach(DsSyohyo.DaLinkRow row in cd.DsSyohyo.DaLink.Select())
                {
                    if(row.UniKCd == cd.Uni_c_code && row.SwkSerNo == SwkSerNo)
                    {
                        // Every link of this entry is removed; Select gives a snapshot, so the
                        // loop is not affected by the deletes.
                        uuids.Add(row.Uuid);
                        row.Delete();
                    }
                }
                // The status is taken after the rows are deleted, so it no longer includes the
                // removed links.
                foreach(var uuid in uuids)
                {
                    var imgRow = GetViewDataByUuid(uuid);
                    if(imgRow != null)
                        imgRow.status = GetImageStatus(uuid);
                }
                // Rows marked Deleted are skipped by Select until this point, when AcceptChanges
                // removes them from the table.
                cd.DsSyohyo.AcceptChanges();
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        //リンク情報のステータスを取得する
        public static short GetImageStatus(string uuid)
        {
            // Reads the links for this uuid across every company, sorted by status ascending, and
            // returns the first one, which is the lowest. Links with status 3 and 1 give 1; no
            // link at all gives -1.
            CData cd = CData.Instance;

            string strFilter = string.Format("Uuid='{0}'", uuid);
            var iLinks = cd.DsSyohyo.DaLink.Select(strFilter, "status");
            if(iLinks == null || iLinks.Length == 0)
                return -1;
            return ((DsSyohyo.DaLinkRow)iLinks[0]).status;
        }

        // 伝票Noを取得する(複数あれば小さい方)
        public static int GetDenno(string shohyoKey, out int denno)
        {
            // Returns the number of the current company's links for this key and puts the smallest
            // positive denno in the out parameter. Rows are sorted by denno, so the first positive
            // value is the smallest: dennos 0, 12 and 7 give denno 7 and a return value of 3.
            // Without a positive denno, denno stays 0.
            CData cd = CData.Instance;
            denno = 0;
            try
            {
                var rows = cd.DsSyohyo.DaLink.Select(string.Format("UniKCd={0} and uuid='{1}'", cd.Uni_c_code, shohyoKey), "denno");
                foreach(DsSyohyo.DaLinkRow row in rows)
                {
                    if(0 < row.denno)
                    {
                        denno = row.denno;
                        break;
                    }
                }
                return rows.Length;
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            // Reached only after a logged exception. The count is then reported as 0.
            return 0;
        }

        //証憑情報を取得する
        public static DsSyohyo.DaImageRow GetViewDataByUuid(string uuid)
        {
            try
            {
                // Returns the first parent-kind DaImage row of the current company with this uuid,
                // or null when none exists or the select fails.
                CData cd = CData.Instance;
                var rows = cd.DsSyohyo.DaImage.Select(string.Format("Kind={0} and UniKCd={1} and Uuid='{2}'", CComDef.UNIKIND_PAPARENT, cd.Uni_c_code, uuid));
                if(rows != null && rows.Length > 0)
                    return (DsSyohyo.DaImageRow)rows[0];
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return null;
        }
        //証憑情報を取得する
        public static DsSyohyo.DaImageRow[] GetAttachFile()
        {
            try
            {
                // Selects rows whose Kind is one above UNIKIND_PAPARENT, sorted by GroupNo then
                // JunNo. Returns null after a logged exception.
                return (DsSyohyo.DaImageRow[])(CData.Instance.DsSyohyo.DaImage.Select(string.Format("Kind={0}", CComDef.UNIKIND_PAPARENT+1), "GroupNo,JunNo"));
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return null;
        }

        //指定された証憑が存在するかどうか
        public static bool IsExistShohyo(Guid[] uuids)
        {
            // Matches on uuid only, so a row of any Kind or company counts. Returns false at the
            // first Guid with no DaImage row; an empty array gives true.
            try
            {
                foreach(var uid in uuids)
                {
                    string strFilter = string.Format("uuid='{0}'", uid.ToString("N"));
                    DataRow[] rows = CData.Instance.DsSyohyo.DaImage.Select(strFilter);
                    if(rows == null || rows.Length == 0)
                        return false;
                }
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return true;
        }

        //存在しない証憑IDを返す
        public static Guid[] GetNonUuids(Guid[] uuids)
        {
            // Uses the same lookup as IsExistShohyo but collects every missing Guid in input order
            // instead of stopping at the first. An empty result means every Guid has a row.
            // Exceptions are not caught here.
            List<Guid> noExits = new List<Guid>();
            foreach(var uid in uuids)
            {
                string strFilter = string.Format("uuid='{0}'", uid.ToString("N"));
                DataRow[] rows = CData.Instance.DsSyohyo.DaImage.Select(strFilter);
                if(rows == null || rows.Length==0)
                    noExits.Add(uid);
            }
            return noExits.ToArray();
        }

        //指定されたコントロールの子供のコントロールを取得する
        public static Control[] GetAllControls(Control top)
        {
            // Walks the control tree depth-first: each child is added, then all of its
            // descendants, before the next sibling. top itself is not included, and a control with
            // no children yields an empty array.
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            foreach(Control c in top.Controls)
            {
                list.Add(c);
                list.AddRange(GetAllControls(c));
            }
            return (Control[])list.ToArray(typeof(Control));
        }

        //ディレクトリを創る
        public static void CreateDirectory(string path, bool attrHidden = true)
        {
            try
            {
                // Directory.CreateDirectory also creates missing parent directories and returns an
                // existing directory without error. Only the final directory gets the Hidden
                // attribute, whether or not it was newly created. Failures are logged, not thrown.
                DirectoryInfo di = Directory.CreateDirectory(path);
                if(attrHidden)
                {
                    //隠しファイルにする
                    di.Attributes |= FileAttributes.Hidden;
                }
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        //ファイルをコピーする
        public static void CopyFiles(string soucePath, string destPath)
        {
	        // Both directories must already exist; otherwise nothing is copied. Only top-level
	        // files are copied, not subdirectories.
	        if(!Directory.Exists(soucePath))
		        return;

	        if(!Directory.Exists(destPath))
		        return;

	        DirectoryInfo di = new DirectoryInfo(soucePath);
            foreach(FileInfo fi in di.GetFiles())
            {
                try
                {
                    // The target name goes through ChgExt, and a target that already exists is
                    // skipped, so files already in destPath are never replaced. A failure on one
                    // file is logged and the loop moves on to the next.
                    string str = ChgExt(Path.Combine(destPath, fi.Name));
                    if(File.Exists(str))
                        continue;
			        fi.CopyTo(str, true);
				}
				catch(Exception ex)
                {
                    CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                }
            }
        }
        public static void MoveFile(string souceFile, string destFile)
        {
            try
            {
    			// Copy then delete, overwriting any existing destination. If the copy fails, the
    			// source is untouched; if only the delete fails, both files remain. Either failure
    			// is logged.
    			File.Copy(souceFile, destFile, true);
                File.Delete(souceFile);
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        //ディレクトリを削除する
        public static bool DeleteDirectory(string path)
        {
            try
            {
                // Deletes recursively, including all contents. Returns true also when the
                // directory did not exist, and false only when the deletion threw.
                if(Directory.Exists(path))
                    Directory.Delete(path, true);

                return true;
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return false;
            }
        }

        // サムネール作成
        public static void MakeThumb(string imageFile, string thumbFile)
        {
            // Handles only files whose extension, upper-cased, equals C_EXT_JPG_. Other files are
            // ignored without a log entry.
            if(Path.GetExtension(imageFile).ToUpper().CompareTo(CComDef.C_EXT_JPG_) != 0)
                return;         // JPGではない

            // Declared outside the try so the finally block can dispose whichever images were
            // created.
            Image img = null;
            Image imgThumb = null;
            try
            {
                // A missing source file returns without touching thumbFile.
                if(!File.Exists(imageFile))
                    return;

                // 念のためサムネイルあったら削除
                if(File.Exists(thumbFile))
                    File.Delete(thumbFile);

                // 画像をサムネイルのサイズに縮小
                img = Image.FromFile(imageFile);
                // The abort callback always returns false, so thumbnail creation is never
                // cancelled, and the image is scaled to the C_THUMB_SIZE width and height. If
                // loading fails here, the old thumbnail has already been deleted, so no thumbnail
                // remains.
                imgThumb = img.GetThumbnailImage(CComDef.C_THUMB_SIZE.Width, CComDef.C_THUMB_SIZE.Height, new Image.GetThumbnailImageAbort(() => false), IntPtr.Zero);

                // サムネイルを保存する
                imgThumb.Save(thumbFile, ImageFormat.Jpeg);
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Image.FromFile keeps the source file locked until the image is disposed, so both
                // images are disposed even on failure.
                if(img != null) img.Dispose();
                if(imgThumb != null) imgThumb.Dispose();
            }
        }

        /// <summary>
        /// Returns 0 for null, empty, non-numeric or out-of-range text, so a parsed "0" and a
        /// failed parse give the same result.
        /// </summary>
        public static int ToInt(string str)
        {
            int val = 0;
            if(int.TryParse(str, out val))
                return val;
            return 0;
        }
        // パスの拡張子を変換(JPG->jpg)
        public static string ChgExt(string fileName)
        {
            // A '.JPG' extension in any letter case is replaced with C_EXT_JPG_, so C:\dir\A.JPG
            // becomes C:\dir\A followed by C_EXT_JPG_. For any other extension, the full input
            // becomes the second part of Path.Combine, and a rooted path there comes back
            // unchanged.
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
            if(Path.GetExtension(fileName).ToUpper() == ".JPG")
                fileNameWithoutExtension += CComDef.C_EXT_JPG_;     // jpgで登録
            else
                fileNameWithoutExtension = fileName;

            return Path.Combine(Path.GetDirectoryName(fileName), fileNameWithoutExtension);
        }

        /// <summary>
        /// Masks a password for display by keeping its first character and appending three
        /// asterisks, so 'secret' gives 's***'. Null or empty input gives an empty string.
        /// </summary>
        public static string DispPasswd(string pass)
        {
            string str = "";
            if(!string.IsNullOrEmpty(pass))
                str = pass.Substring(0, 1) + "***";
            return str;
        }
        public static void ShowError(IWin32Window owner, string msg)
        {
            // Shows nothing outside the VIEWER and REFER start modes. Errors raised in other
            // modes, such as SendMsg's unknown-ID message, therefore stay silent.
            if(CData.Instance.StartMode != E_START_MODE.VIEWER && 
                CData.Instance.StartMode != E_START_MODE.REFER)
                return;

            // The viewer is activated and restored from minimized first, so the message box
            // appears over a visible viewer window.
            if(CData.Instance.Viewer != null)
            {
                CData.Instance.Viewer.Activate();
                if(CData.Instance.Viewer.WindowState == FormWindowState.Minimized)
                    CData.Instance.Viewer.WindowState = FormWindowState.Normal;
            }
            string cap = "証憑ビューワー";

            // The caption, the single OK button and the Asterisk icon are the same for every
            // message.
            CMsgBox.Show(owner, msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

        // 理由メッセージ表示
        public static void ShowRiyuMessage(int code)
        {
            // Codes 1 to 8 each show their own CComDef message, 0 shows nothing, and any other
            // value shows the generic message. Every box is owned by the viewer form from CData.
            switch(code)
            {
                case 1: ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_1); break;  // 該当証憑なし
                case 2: ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_2); break;  // 編集禁止中
                case 3: ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_3); break;  // あわいめり中
                case 4: ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_4); break;  // 不正証憑Ix
                case 5: ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_5); break;  // 共用上限数エラー
                case 6: ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_6); break;  // ライセンスエラー
                case 7: ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_7); break;  // 他端末エラー
                case 8: ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_8); break;  // 銀行検索結果
                case 0:                                                                     // 正常終了
                    break;
                default:                                                                    // 想定外
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_OTHER); break;
            }
        }

        //証憑ビューワーのベースパス取得
        public static string GetBasePath()
        {
            // Uses the application base directory rather than the current working directory, so
            // the result does not change when the process changes its working directory.
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
		/// 文字列のByte指定でバイト数分文字列取得
		/// </summary>
		/// <param name="stTarget"></param>
		/// <param name="iStart"></param>
		/// <param name="iByteSize"></param>
		/// <returns></returns>
		public static string MidB(string stTarget, int iStart, int iByteSize)
        {
            //文字列を指定したEncodingでbyte配列化
            System.Text.Encoding HEN = System.Text.Encoding.GetEncoding("Shift_JIS");
            //バイト配列に変換
            byte[] bt = HEN.GetBytes(stTarget);

            //任意の位置からバイト数分抽出
            if(bt.Length < iByteSize)
            {
                //範囲外の場合はパラメータをそのまま返す
                return stTarget;
            }
            // Encodes the text as Shift_JIS, then decodes iByteSize bytes starting at the 1-based
            // iStart. Text shorter than iByteSize bytes comes back whole; a 150-byte string with
            // (1, 100) yields its first 100 bytes. With iStart above 1, iStart - 1 + iByteSize
            // must not exceed the byte length, or GetString throws.
            return HEN.GetString(bt, iStart-1, iByteSize);
        }

        // 複製の回避ファイル名を取得する
        public static string GetFileNameInSequence(string fileName)
        {
            try
            {
                // Returns fileName itself if no such file exists; otherwise it tries 'name
                // (2).ext', 'name (3).ext' and so on, always built from the original name. With
                // report.pdf and report (2).pdf present, the result is report (3).pdf. On an
                // exception, the original name is returned.
                string destFileName = fileName;
                int no = 2;
                while(File.Exists(destFileName))
                {
                    string ext = Path.GetExtension(fileName);
                    string name = Path.GetFileNameWithoutExtension(fileName);
                    name = string.Format("{0} ({1})", name, no++) + ext;
                    destFileName = Path.Combine(Path.GetDirectoryName(fileName), name);
                }
                return destFileName;
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return fileName;
            }
        }

        // メッセージ履歴クリア
        public static void ClearBeforMsg()
        {
            // Resets the last link-temp and cancel-temp requests kept in CData to newly
            // constructed, default-valued structs.
            CData.Instance.BeforMsgReqTemp = new DT_REQ_LINK_TEMP();
            CData.Instance.BeforMsgReqCanTemp = new DT_REQ_LINK_CAN_TEMP();
        }
        // アンマネージドメモリの解放
        public static void FreeMemory(IntPtr ptr)
        {
            // Zero pointers are skipped, so callers can pass a pointer that was never allocated.
            // Marshal.FreeHGlobal does not reset the caller's variable, so the same pointer must
            // not be passed here twice.
            if(ptr != IntPtr.Zero)
            {
                try
                {
                    Marshal.FreeHGlobal(ptr);
                }
                catch(Exception ex)
                {
                    CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                }
            }
        }

        // for debug
        private static void SetDebugData(int no, List<ShiwakePresume> shiwakes)
		{
            // Appends one fixed sample journal entry to shiwakes, with dent_no set to no + 1.
            // Every other field has the same literal value on each call.
            CData cd = CData.Instance;

			shiwakes.Add(new ShiwakePresume{dent_no = no + 1,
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
											transaction_no = "00000000000000000000000000000000"});
        }
    }
        #endregion 他プロセス間通信関係
}
