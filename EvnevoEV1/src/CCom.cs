/*
 * Passes fixed-layout structs to another window through WM_COPYDATA and keeps the in-memory
 * evidence dataset in step with the links that window reports. SendMsg marshals a struct, or a
 * header followed by items, into unmanaged memory, wraps it in a COPYDATASTRUCT, sends it and
 * frees both buffers. GetMessage does the reverse into a buffer that the caller then owns. The
 * DaImage and DaLink helpers read and write CData.Instance.DsSyohyo. Every link change recomputes
 * the owning image row's status through GetImageStatus, and every dataset change ends with
 * AcceptChanges. The file, thumbnail, key-label and error-dialog helpers share the same CData
 * singleton for paths, handles and start mode.
 */
using Evnevo.EV1.Properties;
using Evnevo.EV1.SyohyoData;
using Evnevo.VCAM.Enum;
using Evnevo.VCAM.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Evnevo.EV1
{
    /// <summary>
    /// Declares no state of its own beyond the imported SendMessage. Every member that remembers
    /// anything reads or writes CData.Instance, so the window handles, flags and dataset used here
    /// are the same ones the rest of the program sees.
    /// </summary>
    public static class CCom
    {
        /// <summary>
        ///メッセージ送信
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="Msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        ///メッセージ送信
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msgId"></param>
        /// <param name="data"></param>
        /// <param name="data2"></param>
        /// <returns></returns>
        public static int SendMsg(IntPtr hwnd, int msgId, object data, object data2 = null)
        {
            // ptr holds the payload and ptrCopy holds the COPYDATASTRUCT. Both start as
            // IntPtr.Zero so that the finally block can pass them to FreeMemory even when a branch
            // never allocated them, because FreeMemory ignores zero pointers.
            IntPtr ptr = IntPtr.Zero;
            IntPtr ptrCopy = IntPtr.Zero;
            // Stays 0 for message IDs that carry no payload. Those messages are sent with cbData 0
            // and lpData IntPtr.Zero, so the receiver sees only the ID in dwData.
            int cbData = 0;
            // Keeps 0 when the send is skipped, the ID is unknown or an exception is caught, so
            // callers cannot tell those cases apart from a receiver that itself returned 0.
            int result = 0;
            try
            {
                // Each known ID is logged first. IDs that carry a struct then get a buffer of
                // exactly Marshal.SizeOf bytes for that struct. If data is not the expected type,
                // the cast throws InvalidCastException, which the catch below logs, and nothing is
                // sent.
                switch (msgId)
                {
                    case (int)MSG_ID.ID_NOTICE_STATUS:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                            cbData = Marshal.SizeOf(typeof(DT_NOTICE_STATUS));
                            ptr = Marshal.AllocHGlobal(cbData);
                            // fDeleteOld is false because the block comes straight from
                            // AllocHGlobal and holds no earlier marshaled structure whose
                            // references would need releasing first.
                            Marshal.StructureToPtr((DT_NOTICE_STATUS)data, ptr, false);
                        }
                        break;
                    case (int)MSG_ID.ID_NOTICE_END_JUDGE:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                            cbData = Marshal.SizeOf(typeof(DT_NOTICE_END_JUDGE));
                            ptr = Marshal.AllocHGlobal(cbData);
                            Marshal.StructureToPtr((DT_NOTICE_END_JUDGE)data, ptr, false);
                        }
                        break;
                    // Sent with only the ID; data is written to the log but is not marshaled.
                    case (int)MSG_ID.ID_NOTICE_VIEW_END:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                        }
                        break;
                    case (int)MSG_ID.ID_REQ_PROXY_INFO:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                        }
                        break;
                    case (int)MSG_ID.ID_REQ_KC_CERT:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                        }
                        break;
                    case (int)MSG_ID.ID_REQ_LINK_INFO:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                        }
                        break;
                    case (int)MSG_ID.ID_NOTICE_GEARING:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                            cbData = Marshal.SizeOf(typeof(DT_NOTICE_GEARING));
                            ptr = Marshal.AllocHGlobal(cbData);
                            Marshal.StructureToPtr((DT_NOTICE_GEARING)data, ptr, false);
                        }
                        break;
                    case (int)MSG_ID.ID_NOTICE_AUTO_PASTE:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                            cbData = Marshal.SizeOf(typeof(DT_NOTICE_AUTO_PASTE));
                            ptr = Marshal.AllocHGlobal(cbData);
                            Marshal.StructureToPtr((DT_NOTICE_AUTO_PASTE)data, ptr, false);
                        }
                        break;
                    case (int)MSG_ID.ID_REQ_LINK_TEMP:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                            cbData = Marshal.SizeOf(typeof(DT_REQ_LINK_TEMP));
                            ptr = Marshal.AllocHGlobal(cbData);
                            Marshal.StructureToPtr((DT_REQ_LINK_TEMP)data, ptr, false);
                        }
                        break;
                    case (int)MSG_ID.ID_REQ_LINK_CAN_TEMP:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                            cbData = Marshal.SizeOf(typeof(DT_REQ_LINK_CAN_TEMP));
                            ptr = Marshal.AllocHGlobal(cbData);
                            Marshal.StructureToPtr((DT_REQ_LINK_CAN_TEMP)data, ptr, false);
                        }
                        break;
                    case (int)MSG_ID.ID_REQ_SWK_NARROW:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                            cbData = Marshal.SizeOf(typeof(DT_REQ_SWK_NARROW));
                            ptr = Marshal.AllocHGlobal(cbData);
                            Marshal.StructureToPtr((DT_REQ_SWK_NARROW)data, ptr, false);
                        }
                        break;
                    case (int)MSG_ID.IDW_STORE:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                        }
                        break;
                    case (int)MSG_ID.ID_REQ_CUR_SWK:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                            // IsExecMsgSwk works as an in-flight guard. While it is true, each
                            // further ID_REQ_CUR_SWK request is logged as skipped and the method
                            // returns 0 without sending. Nothing in this class sets it back to
                            // false.
                            if (CData.Instance.IsExecMsgSwk)
                            {
                                CLog.Instance.Out("\t処理中なので送らない");
                                // Returning here still runs the finally block, but ptr and ptrCopy
                                // are still zero at this point, so FreeMemory does nothing.
                                return 0;
                            }
                            // The flag is raised before the message goes out. A reply handled
                            // while SendMessage is still running therefore already sees the
                            // request as pending.
                            CData.Instance.IsExecMsgSwk = true;
                        }
                        break;
                    case (int)MSG_ID.ID_NOTICE_STORE_STATUS:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                            cbData = Marshal.SizeOf(typeof(DT_NOTICE_STORE_STATUS));
                            ptr = Marshal.AllocHGlobal(cbData);
                            Marshal.StructureToPtr((DT_NOTICE_STORE_STATUS)data, ptr, false);
                        }
                        break;
                    case (int)MSG_ID.ID_REQ_SHOHYO_LINK_INFO:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                            cbData = Marshal.SizeOf(typeof(DT_REQ_SHOHYO_LINK_INFO));
                            ptr = Marshal.AllocHGlobal(cbData);
                            Marshal.StructureToPtr((DT_REQ_SHOHYO_LINK_INFO)data, ptr, false);
                        }
                        break;

                    case (int)MSG_ID.ID_REQ_LINK_TEMP_MULTI:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, data2);
                            int shohyoCount = ((DT_REQ_LINK_TEMP_MULTI_HEAD)data).ShohyoCount;
                            int headSize = Marshal.SizeOf(typeof(DT_REQ_LINK_TEMP_MULTI_HEAD));
                            int itemSize = Marshal.SizeOf(typeof(DT_REQ_LINK_TEMP_MULTI_ITEM));
                            cbData = Marshal.SizeOf(typeof(DT_REQ_LINK_TEMP_MULTI_HEAD)) + (itemSize * shohyoCount);
                            ptr = Marshal.AllocHGlobal(cbData);
                            Marshal.StructureToPtr((DT_REQ_LINK_TEMP_MULTI_HEAD)data, ptr, false);
                            // When data2 is null or the count is 0, only the header is marshaled.
                            // The buffer still has the size computed from the count.
                            if (data2 != null && shohyoCount > 0)
                            {
                                // The list must hold at least ShohyoCount entries. A shorter list
                                // makes list[i] throw ArgumentOutOfRangeException, which is caught
                                // and logged, and the message is not sent.
                                List<DT_REQ_LINK_TEMP_MULTI_ITEM> list = ((List<DT_REQ_LINK_TEMP_MULTI_ITEM>)data2);
                                for (int i = 0; i < shohyoCount; i++)
                                {
                                    // The address is computed through a long, so the offset
                                    // arithmetic keeps the full pointer width in a 64-bit process.
                                    IntPtr ptrItem = new IntPtr((long)ptr + headSize + (itemSize * i));
                                    Marshal.StructureToPtr(list[i], ptrItem, false);
                                }
                            }
                        }
                        break;

                    case (int)MSG_ID.ID_REQ_LINK_CAN_TEMP_MULTI:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, data2);
                            // Uses the same head-then-items layout as ID_REQ_LINK_TEMP_MULTI, only
                            // with the cancel header and item types.
                            int shohyoCount = ((DT_REQ_LINK_CAN_TEMP_MULTI_HEAD)data).ShohyoCount;
                            int headSize = Marshal.SizeOf(typeof(DT_REQ_LINK_CAN_TEMP_MULTI_HEAD));
                            int itemSize = Marshal.SizeOf(typeof(DT_REQ_LINK_CAN_TEMP_MULTI_ITEM));
                            cbData = Marshal.SizeOf(typeof(DT_REQ_LINK_CAN_TEMP_MULTI_HEAD)) + (itemSize * shohyoCount);
                            ptr = Marshal.AllocHGlobal(cbData);
                            Marshal.StructureToPtr((DT_REQ_LINK_CAN_TEMP_MULTI_HEAD)data, ptr, false);
                            if (data2 != null && shohyoCount > 0)
                            {
                                List<DT_REQ_LINK_CAN_TEMP_MULTI_ITEM> list = ((List<DT_REQ_LINK_CAN_TEMP_MULTI_ITEM>)data2);
                                for (int i = 0; i < shohyoCount; i++)
                                {
                                    IntPtr ptrItem = new IntPtr((long)ptr + headSize + (itemSize * i));
                                    Marshal.StructureToPtr(list[i], ptrItem, false);
                                }
                            }

                        }
                        break;

                    case (int)MSG_ID.IDW_DELETE:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                        }
                        break;
                    case (int)MSG_ID.IDW_GET:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                        }
                        break;
                    case (int)MSG_ID.IDW_DISCARD:
                        {
                            CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                        }
                        break;
                    // Unknown IDs are never sent. The user sees an error built from the handle,
                    // the numeric ID and its GetMsgIDName text, but only in the start modes where
                    // ShowError displays anything.
                    default:
                        ShowError(null, string.Format(CComDef.C_MSG_ERR_SENDMSG, hwnd, msgId, GetMsgIDName(msgId)));
                        return 0;
                }
                // The receiver reads these three fields back in GetMessage. dwData carries the
                // message ID, cbData the payload size and lpData the payload address.
                COPYDATASTRUCT wk = new COPYDATASTRUCT();
                wk.dwData = (uint)msgId;
                wk.cbData = (uint)cbData;
                wk.lpData = ptr;
                // WM_COPYDATA takes a pointer to the COPYDATASTRUCT in lParam, so the struct
                // itself has to be copied to unmanaged memory as well.
                ptrCopy = Marshal.AllocHGlobal(Marshal.SizeOf(wk));
                Marshal.StructureToPtr(wk, ptrCopy, false);
                // wParam carries this side's viewer handle, which the receiving GetMessage stores
                // as the sender handle. SendMessage blocks until the target window has handled the
                // message, so both buffers can be freed in the finally block right after it
                // returns.
                result = SendMessage(hwnd, WM.WM_COPYDATA, CData.Instance.HandleViewer, ptrCopy);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; the caller only sees the result stay 0.
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs on every path: after a normal send, after the early return for a pending
                // ID_REQ_CUR_SWK and after an exception, so each buffer allocated above is
                // released exactly once.
                FreeMemory(ptr);
                FreeMemory(ptrCopy);
            }
            return result;
        }

        /// <summary>
        ///メッセージ送信（MSG_IDをuintで渡す呼び出し用）
        /// </summary>
        public static int SendMsg(IntPtr hwnd, uint msgId, object data, object data2 = null)
        {
            // The uint is cast to int unchecked, so an ID above int.MaxValue becomes negative and
            // reaches the unknown-ID branch unless an enum value matches it.
            return SendMsg(hwnd, (int)msgId, data, data2);
        }

        /// <summary>
        /// メッセージを取得する
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public static MSG GetMessage(System.Windows.Forms.Message m)
        {
            // If reading lParam fails, this default MSG is returned with id, size, data and hwnd
            // all zero.
            MSG msg = new MSG();
            try
            {
                // The COPYDATASTRUCT and its payload belong to the sender and are only valid while
                // the sender's SendMessage call lasts. The payload is therefore copied into memory
                // this process owns.
                COPYDATASTRUCT wkSt = (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));
                // The caller owns msg.data and has to release it, for example with FreeMemory.
                // This method keeps no reference to it.
                IntPtr ptr = Marshal.AllocHGlobal((Int32)wkSt.cbData);
                // When the sender passed no payload, lpData is zero and cbData 0, so CopyMemory
                // copies nothing and msg.size ends up 0.
                CopyMemory(wkSt.lpData, ptr, (int)wkSt.cbData);
                msg.id = (int)wkSt.dwData;
                msg.size = (int)wkSt.cbData;
                msg.data = ptr;
                msg.hwnd = m.WParam;
                // The latest sender becomes HandleMa1, the handle that SendMsgStatus and
                // SendMsgReqShohyoIinkInfo later address their messages to.
                CData.Instance.HandleMa1 = msg.hwnd;
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            return msg;
        }

        /// <summary>
        /// Keysを文字列に変換する
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static string GetKeysString(Keys keys)
        {
            // Builds a label such as "Ctrl+S". Tracing Control|Shift|A: "Ctrl", then "Ctrl+Shift",
            // then a newline is added because the length 10 is over 5, then "+", then "A", giving
            // "Ctrl+Shift\n+A".
            string skeys = "";
            if ((keys & Keys.Control) > 0)
            {
                skeys = "Ctrl";
            }
            if ((keys & Keys.Shift) > 0)
            {
                if (skeys != "")
                {
                    skeys += "+";
                }
                skeys +="Shift";
            }
            if ((keys & Keys.Alt) > 0)
            {
                if (skeys != "")
                {
                    skeys += "+";
                }
                skeys+= "Alt";
            }
            // A single modifier name is at most five characters ("Shift"), so the line break is
            // only inserted when two or three modifiers are combined, e.g. "Ctrl+Alt".
            if (skeys.Length > 5)
            {
                skeys += "\n";
            }
            if (skeys != "")
            {
                skeys += "+";
            }
            // Clears the three modifier bits so that only the key code is left to name.
            Keys skey = keys & ~Keys.Control & ~Keys.Shift & ~Keys.Alt;
            if (skey == Keys.Left)
            {
                skeys += "←";
            }
            else if (skey == Keys.Right)
            {
                skeys += "→";
            }
            else
            {
                // A key with only modifiers leaves Keys.None, so Ctrl alone gives "Ctrl+None". A
                // code with no enum name makes GetName return null, which adds nothing, leaving a
                // trailing "+".
                skeys += Enum.GetName(typeof(Keys), skey);
            }
            return skeys;
        }

        /// <summary>
        /// MSG_IDの名前を取得する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetMsgIDName(int id)
        {
            // Maps a message ID to its enum name for log and error text. SendMsg uses it for the
            // unknown-ID error.
            string name;
            switch (id)
            {
                case (int)MSG_ID.ID_SEND_KEYS:
                    name = "ID_SEND_KEYS";
                    break;
                case (int)MSG_ID.ID_REQ_STATUS:
                    name = "ID_REQ_STATUS";
                    break;
                case (int)MSG_ID.ID_NOTICE_STATUS:
                    name = "ID_NOTICE_STATUS";
                    break;
                case (int)MSG_ID.ID_REQ_LINK_INFO:
                    name = "ID_REQ_LINK_INFO";
                    break;
                case (int)MSG_ID.ID_NOTICE_LINK_INFO:
                    name = "ID_NOTICE_LINK_INFO";
                    break;
                case (int)MSG_ID.ID_REQ_END_JUDGE:
                    name = "ID_REQ_END_JUDGE";
                    break;
                case (int)MSG_ID.ID_NOTICE_END_JUDGE:
                    name = "ID_NOTICE_END_JUDGE";
                    break;
                case (int)MSG_ID.ID_REQ_END:
                    name = "ID_REQ_END";
                    break;
                case (int)MSG_ID.ID_NOTICE_VIEW_END:
                    name = "ID_NOTICE_VIEW_END";
                    break;
                case (int)MSG_ID.ID_REQ_LINK_TEMP:
                    name = "ID_REQ_LINK_TEMP";
                    break;
                case (int)MSG_ID.ID_NOTICE_LINK_TEMP:
                    name = "ID_NOTICE_LINK_TEMP";
                    break;
                case (int)MSG_ID.ID_REQ_LINK_CAN_TEMP:
                    name = "ID_REQ_LINK_CAN_TEMP"; break;
                case (int)MSG_ID.ID_NOTICE_LINK_CAN_TEMP:
                    name = "ID_NOTICE_LINK_CAN_TEMP"; break;
                case (int)MSG_ID.ID_NOTICE_DECIDE_LINK:
                    name = "ID_NOTICE_DECIDE_LINK"; break;
                case (int)MSG_ID.ID_NOTICE_DECIDE_CAN:
                    name = "ID_NOTICE_DECIDE_CAN"; break;
                case (int)MSG_ID.ID_REQ_KC_CERT:
                    name = "ID_REQ_KC_CERT"; break;
                case (int)MSG_ID.ID_NOTICE_KC_CERT:
                    name = "ID_NOTICE_KC_CERT"; break;
                case (int)MSG_ID.ID_REQ_PROXY_INFO:
                    name = "ID_REQ_PROXY_INFO"; break;
                case (int)MSG_ID.ID_NOTICE_PROXY_INFO:
                    name = "ID_NOTICE_PROXY_INFO"; break;
                case (int)MSG_ID.ID_NOTICE_SWK:
                    name = "ID_NOTICE_SWK"; break;
                case (int)MSG_ID.ID_NOTICE_GEARING:
                    name = "ID_NOTICE_GEARING"; break;
                case (int)MSG_ID.ID_NOTICE_AUTO_PASTE:
                    name = "ID_NOTICE_AUTO_PASTE"; break;
                case (int)MSG_ID.ID_REQ_STORE_STATUS:
                    name = "ID_REQ_STORE_STATUS"; break;
                case (int)MSG_ID.ID_NOTICE_STORE_STATUS:
                    name = "ID_NOTICE_STORE_STATUS"; break;
                case (int)MSG_ID.ID_REQ_UPDATE_LINK_ALL:
                    name = "ID_REQ_UPDATE_LINK_ALL"; break;
                case (int)MSG_ID.ID_NOTICE_GET_END:
                    name = "ID_NOTICE_GET_END"; break;
                case (int)MSG_ID.ID_REQ_SWK_NARROW:
                    name = "ID_REQ_SWK_NARROW"; break;
                case (int)MSG_ID.ID_NOTICE_SWK_NARROW:
                    name = "ID_NOTICE_SWK_NARROW"; break;
                case (int)MSG_ID.ID_REQ_CUR_SWK:
                    name = "ID_REQ_CUR_SWK"; break;
                case (int)MSG_ID.ID_NOTICE_CUR_SWK:
                    name = "ID_NOTICE_CUR_SWK"; break;
                case (int)MSG_ID.ID_NOTICE_REFER:
                    name = "ID_NOTICE_REFER"; break;
                case (int)MSG_ID.ID_REQ_SHOHYO_LINK_INFO:
                    name = "ID_REQ_SHOHYO_LINK_INFO"; break;
                case (int)MSG_ID.ID_NOTICE_SHOHYO_LINK_INFO:
                    name = "ID_NOTICE_SHOHYO_LINK_INFO"; break;
                case (int)MSG_ID.ID_REQ_LINK_TEMP_MULTI:
                    name = "ID_REQ_LINK_TEMP_MULTI"; break;
                case (int)MSG_ID.ID_NOTICE_LINK_TEMP_MULTI:
                    name = "ID_NOTICE_LINK_TEMP_MULTI"; break;
                case (int)MSG_ID.ID_REQ_LINK_CAN_TEMP_MULTI:
                    name = "ID_REQ_LINK_CAN_TEMP_MULTI"; break;
                case (int)MSG_ID.ID_NOTICE_LINK_CAN_TEMP_MULTI:
                    name = "ID_NOTICE_LINK_CAN_TEMP_MULTI"; break;
                case (int)MSG_ID.IDW_DELETE:
                    name = "IDW_DELETE"; break;
                case (int)MSG_ID.IDW_STORE:
                    name = "IDW_STORE"; break;
                case (int)MSG_ID.IDW_GET:
                    name = "IDW_GET"; break;
                case (int)MSG_ID.IDW_DOWNLOAD_IMG:
                    name = "IDW_DOWNLOAD_IMG"; break;
                case (int)MSG_ID.ID_REQ_DISCARD:
                    name = "ID_REQ_DISCARD"; break;
                case (int)MSG_ID.IDW_DISCARD:
                    name = "IDW_DISCARD"; break;
                default:
                    // Unlisted IDs fall back to their decimal text, so 9999 becomes "9999".
                    name = id.ToString(); break;
            }
            return name;
        }

        /// <summary>
        /// メッセージ送信（ステータス）
        /// </summary>
        /// <param name="sts">ステータス</param>
        /// <param name="msg">テキスト</param>
        /// <returns></returns>
        public static int SendMsgStatus(EV_STATUS sts, string msg)
        {
            // Fills a status notice with the viewer version, the viewer handle as an int, the
            // status and the comment text. It sends the notice to HandleMa1, the handle GetMessage
            // last recorded, and returns SendMsg's result.
            DT_NOTICE_STATUS wk = new DT_NOTICE_STATUS();
            wk.nVer = CData.Instance.ViewerVersion;
            wk.hWnd = (int)CData.Instance.HandleViewer;
            wk.nStatus = sts;
            wk.StatusComment = msg;
            return SendMsg(CData.Instance.HandleMa1, (int)MSG_ID.ID_NOTICE_STATUS, wk);
        }

        /// <summary>
        /// リンク依頼情報を取得する
        /// </summary>
        /// <param name="arrayImage"></param>
        public static void SendMsgReqShohyoIinkInfo(EvidenceImage[] arrayImage)
        {
            // A null or empty array sends nothing.
            if (arrayImage == null || arrayImage.Length == 0)
            {
                return;
            }
            CData cd = CData.Instance;
            foreach (VCAM.Model.EvidenceImage img in arrayImage)
            {
                // HtReqShohyoIinkInfo records each uuid already requested, so a given uuid is
                // requested at most once while its entry stays in the table. Images of other kinds
                // are not recorded, so they are checked again on every call and skipped again.
                if (!cd.HtReqShohyoIinkInfo.ContainsKey(img.Uuid))
                {
                    if (img.Kind == (int)E_EVIDENCE_KIND.IMAGE)
                    {
                        cd.HtReqShohyoIinkInfo.Add(img.Uuid, img);
                        DT_REQ_SHOHYO_LINK_INFO wk = new DT_REQ_SHOHYO_LINK_INFO();
                        // The key is sent as the 16-byte Guid form. MakeLinkData and
                        // DeleteLinkData turn such keys back into the 32-hex-digit "N" string that
                        // the Uuid columns hold.
                        wk.ShohyoKey = new Guid(img.Uuid).ToByteArray();
                        wk.ShohyoNo = img.EviNo;
                        SendMsg(CData.Instance.HandleMa1, (int)MSG_ID.ID_REQ_SHOHYO_LINK_INFO, wk);
                    }
                }
            }
        }

        /// <summary>
        /// メモリーのコピー
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="size"></param>
        public static void CopyMemory(IntPtr src, IntPtr dst, int size)
        {
            // Does nothing when either pointer is zero or size is 0. A negative size makes the
            // array allocation throw OverflowException.
            if (src == IntPtr.Zero || dst == IntPtr.Zero || size == 0)
            {
                return;
            }
            // The bytes go through a managed array because Marshal.Copy only copies between
            // managed arrays and unmanaged memory, not from pointer to pointer.
            byte[] array = new byte[size];
            Marshal.Copy(src, array, 0, size);
            Marshal.Copy(array, 0, dst, size);
        }

        /// <summary>
        /// 即行判定メッセージからリンク依頼メッセージへ変更
        /// </summary>
        /// <param name="head"></param>
        /// <param name="items"></param>
        /// <param name="curHead"></param>
        /// <param name="curItems"></param>
        public static void CopyNoticeSwk(DT_NOTICE_SWK_HEAD head, List<DT_NOTICE_SWK_ITEM> items, DT_NOTICE_CUR_SWK_HEAD curHead, List<DT_NOTICE_CUR_SWK_ITEM> curItems)
        {
            // ShohyoKeyCount is copied from the source header as is, not recomputed from the
            // number of items.
            curHead.SwkSerNo = head.SwkSerNo;
            curHead.Result = head.Result;
            curHead.isEdit = head.isEdit;
            curHead.denno = head.denno;
            curHead.ShohyoKeyCount = head.ShohyoKeyCount;
            // Each source item becomes a new entry appended to curItems in the same order.
            // curItems is not cleared first, so entries already in it stay ahead of the new ones.
            foreach (DT_NOTICE_SWK_ITEM item in items)
            {
                DT_NOTICE_CUR_SWK_ITEM wk = new DT_NOTICE_CUR_SWK_ITEM();
                wk.ShohyoKey = item.ShohyoKey;
                wk.ShohyoStatus = item.ShohyoStatus;
                wk.select = item.select;
                curItems.Add(wk);
            }
        }

        /// <summary>
        /// Da_Imageを作成する
        /// </summary>
        /// <param name="inf"></param>
        /// <param name="imageFileName"></param>
        /// <param name="thumbFileName"></param>
        public static void MakeDaImage(EvidenceImage inf, string imageFileName, string thumbFileName)
        {
            try
            {
                DsSyohyo ds = CData.Instance.DsSyohyo;
                DsSyohyo.DaImageDataTable dtDaImg = ds.DaImage;
                // An edited image gets status 0, the same value that GetViewData's LINK tab
                // selects. Any other image gets E_IMAGE_STATUS.NULL.
                short status = (short)(inf.Edited == (int)E_EDIT_STATUS.EDITED ? 0 : (int)E_IMAGE_STATUS.NULL);
                DsSyohyo.DaImageRow wk = dtDaImg.NewDaImageRow();
                // The lookup is by company code plus uuid, and only the first matching row is
                // used.
                DsSyohyo.DaImageRow[] rows = (DsSyohyo.DaImageRow[])dtDaImg.Select(string.Format("UniKCd={0} and Uuid='{1}'", inf.UniKCd, inf.Uuid));
                // The grouping, order, memo and PDF-join fields are filled only when the row is
                // first created. For an existing row, only the fields assigned after this branch
                // are refreshed.
                if (rows.Length == 0)
                {
                    wk = dtDaImg.NewDaImageRow();
                    wk.UniKCd = inf.UniKCd;
                    wk.Uuid = inf.Uuid;
                    wk.status = (short)E_IMAGE_STATUS.NULL;
                    wk.imageRoll = 0;
                    wk.GroupNo = inf.GroupNo;
                    wk.RelationNo = inf.RelationNo;
                    wk.JunNo = inf.JunNo;
                    wk.UserMemo = inf.Memo;
                    // A non-zero PdfJunNo marks one page of a PDF. With PdfJunNo 2 and
                    // PdfShoruiCount 5, JoinInfo is "2/5", and LeadJoin stores PdfSentoEviNo, the
                    // value GetPdfRowList groups pages by.
                    if (inf.PdfJunNo != 0)
                    {
                        wk.JoinInfo = string.Format("{0}/{1}", inf.PdfJunNo, inf.PdfShoruiCount);
                        wk.LeadJoin = inf.PdfSentoEviNo;
                    }
                    else
                    {
                        wk.JoinInfo = "";
                        wk.LeadJoin = "";
                    }
                    wk.expand = false;
                    dtDaImg.Rows.Add(wk);
                }
                else
                {
                    wk = rows[0];
                }
                wk.Kind = inf.Kind;
                wk.EviNo = inf.EviNo;
                wk.Edited = inf.Edited;
                wk.FileName = imageFileName;
                wk.FileNameThumb = thumbFileName;
                // Overwrites the status set when the row was created, so a new row ends up with
                // the edited-based value computed at the top.
                wk.status = status;
                // Committing straight away leaves every row Unchanged. This is also what lets the
                // link deletes elsewhere remove rows without leaving deleted rows behind.
                ds.AcceptChanges();
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Da_Imageを作成する
        /// </summary>
        /// <param name="inf"></param>
        /// <param name="imageFileName"></param>
        /// <param name="thumbFileName"></param>
        public static void MakeDaImage(EvidenceImageEx inf, string imageFileName, string thumbFileName)
        {
            try
            {
                DsSyohyo ds = CData.Instance.DsSyohyo;
                DsSyohyo.DaImageDataTable dtDaImg = ds.DaImage;
                // Works like the EvidenceImage overload, but a newly created row also receives the
                // first journal prediction when one is present.
                short status = (short)(inf.Edited == (int)E_EDIT_STATUS.EDITED ? 0 : (int)E_IMAGE_STATUS.NULL);
                DsSyohyo.DaImageRow wk = dtDaImg.NewDaImageRow();
                DsSyohyo.DaImageRow[] rows = (DsSyohyo.DaImageRow[])dtDaImg.Select(string.Format("UniKCd={0} and Uuid='{1}'", inf.UniKCd, inf.Uuid));
                if (rows.Length == 0)
                {
                    wk = dtDaImg.NewDaImageRow();
                    wk.UniKCd = inf.UniKCd;
                    wk.Uuid = inf.Uuid;
                    wk.status = (short)E_IMAGE_STATUS.NULL;
                    wk.imageRoll = 0;
                    wk.GroupNo = inf.GroupNo;
                    wk.RelationNo = inf.RelationNo;
                    wk.JunNo = inf.JunNo;
                    wk.UserMemo = inf.Memo;
                    if (inf.PdfJunNo != 0)
                    {
                        wk.JoinInfo = string.Format("{0}/{1}", inf.PdfJunNo, inf.PdfShoruiCount);
                        wk.LeadJoin = inf.PdfSentoEviNo;
                    }
                    else
                    {
                        wk.JoinInfo = "";
                        wk.LeadJoin = "";
                    }
                    //仕訳予測が取れていたら設定する
                    if (inf.Shiwakes.Count > 0)
                    {
                        ShiwakePresume shiwake = inf.Shiwakes[0];
                        wk.dent_no = shiwake.dent_no;
                        wk.gyo_no = shiwake.gyo_no;
                        wk.dent_date = shiwake.dent_date;
                        wk.dr_kmk_code = shiwake.dr_kmk_code;
                        wk.dr_kmk_name = shiwake.dr_kmk_name;
                        wk.dr_hoj_kmk_code = shiwake.dr_hoj_kmk_code;
                        wk.dr_hoj_kmk_name = shiwake.dr_hoj_kmk_name;
                        wk.dr_bmn_code = shiwake.dr_bmn_code;
                        wk.dr_bmn_name = shiwake.dr_bmn_name;
                        wk.dr_kazei_kubun_code = shiwake.dr_kazei_kubun_code;
                        wk.dr_jigyo_bunrui_code = shiwake.dr_jigyo_bunrui_code;
                        wk.dr_zei_shori_code = shiwake.dr_zei_shori_code;
                        wk.dr_keikasochi_code = shiwake.dr_keikasochi_code;
                        wk.dr_zeiritsu = shiwake.dr_zeiritsu;
                        wk.dr_kingaku = shiwake.dr_kingaku;
                        wk.dr_shohizei = shiwake.dr_shohizei;
                        wk.cr_kmk_code = shiwake.cr_kmk_code;
                        wk.cr_kmk_name = shiwake.cr_kmk_name;
                        wk.cr_hoj_kmk_code = shiwake.cr_hoj_kmk_code;
                        wk.cr_hoj_kmk_name = shiwake.cr_hoj_kmk_name;
                        wk.cr_bmn_code = shiwake.cr_bmn_code;
                        wk.cr_bmn_name = shiwake.cr_bmn_name;
                        wk.cr_kazei_kubun_code = shiwake.cr_kazei_kubun_code;
                        wk.cr_jigyo_bunrui_code = shiwake.cr_jigyo_bunrui_code;
                        wk.cr_zei_shori_code = shiwake.cr_zei_shori_code;
                        wk.cr_keikasochi_code = shiwake.cr_keikasochi_code;
                        wk.cr_zeiritsu = shiwake.cr_zeiritsu;
                        wk.cr_kingaku = shiwake.cr_kingaku;
                        wk.cr_shohizei = shiwake.cr_shohizei;
                        wk.tekiyo = shiwake.tekiyo;
                        wk.hojo_tekiyo = shiwake.hojo_tekiyo;
                        wk.memo = shiwake.memo;
                        wk.fusen1 = shiwake.fusen1;
                        wk.fusen2 = shiwake.fusen2;
                        wk.dent_shubetsu = shiwake.dent_shubetsu;
                        wk.predict_id = shiwake.predict_id;
                        wk.transaction_no = shiwake.transaction_no;
                    }
                    wk.expand = false;
                    dtDaImg.Rows.Add(wk);
                }
                else
                {
                    wk = rows[0];
                }
                wk.Kind = inf.Kind;
                wk.EviNo = inf.EviNo;
                wk.Edited = inf.Edited;
                wk.FileName = imageFileName;
                wk.FileNameThumb = thumbFileName;
                wk.status = status;
                ds.AcceptChanges();
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Da_Imageの削除対象を作る
        /// </summary>
        /// <param name="uniKCd"></param>
        /// <param name="uuid"></param>
        public static void MakeDaImageDelete(long uniKCd, string uuid)
        {
            try
            {
                DsSyohyo ds = CData.Instance.DsSyohyo;
                DsSyohyo.DaImageDataTable dt = ds.DaImage;
                DsSyohyo.DaImageRow wk = dt.NewDaImageRow();
                DsSyohyo.DaImageRow[] rows = (DsSyohyo.DaImageRow[])dt.Select(string.Format("UniKCd={0} and Uuid='{1}'", uniKCd, uuid));
                // A placeholder row with DEL status is added only when no row exists yet for this
                // company and uuid. If a row already exists, it is left unchanged.
                if (rows.Length == 0)
                {
                    wk = dt.NewDaImageRow();
                    wk.UniKCd = uniKCd;
                    wk.Uuid = uuid;
                    wk.status = (short)E_IMAGE_STATUS.DEL;
                    wk.imageRoll = 0;
                    wk.UserMemo = "";
                    dt.Rows.Add(wk);
                    ds.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// リンク先を表示するためのデータ取得
        /// </summary>
        /// <param name="kbn">取得区分</param>
        /// <returns></returns>
        public static DsSyohyo.DaImageRow[] GetViewData(E_TAB_KIND kbn)
        {
            // NOLINK and LINK are raw status values that sit alongside the E_IMAGE_STATUS members
            // in the same status column.
            const short NOLINK = -1;
            const short LINK = 0;
            string filter = "";
            string sort = "GroupNo, JunNo";
            // LINK_NONE selects image rows (Kind=1) whose status is -1, VIEWR or UPLOADED. LINK
            // selects image rows with status 0. Any other tab leaves the filter empty, which
            // returns every row of every kind.
            switch (kbn)
            {
                case E_TAB_KIND.LINK_NONE:
                    filter = string.Format("Kind=1 and status IN ({0}, {1}, {2})", NOLINK, (short)E_IMAGE_STATUS.VIEWR, (short)E_IMAGE_STATUS.UPLOADED);
                    break;
                case E_TAB_KIND.LINK:
                    filter = string.Format("Kind=1 and status IN ({0})", LINK);
                    break;
            }
            // The cast to the row array works because a typed table's Select builds its result
            // array with the table's own row type.
            return (DsSyohyo.DaImageRow[])CData.Instance.DsSyohyo.DaImage.Select(filter, sort);
        }

        /// <summary>
        /// リンク先を表示するためのデータ取得
        /// </summary>
        /// <param name="SwkSerNo">処理番号</param>
        /// <returns></returns>
        public static DsSyohyo.DaImageRow[] GetViewDataBySwkSerNo(int SwkSerNo)
        {
            try
            {
                CData cd = CData.Instance;
                DsSyohyo ds = cd.DsSyohyo;
                // Takes the current company's links for this processing number with status 0 or 1,
                // ordered like the image list. Each link is then mapped to its image row.
                DataRow[] rows = ds.DaLink.Select(string.Format("UniKCd={0} and SwkSerNo={1} and status in ({2}, {3})",
                    new object[] { cd.Uni_k_code, SwkSerNo, 0, 1 }), "GroupNo,JunNo");
                List<DsSyohyo.DaImageRow> list = new List<DsSyohyo.DaImageRow>();
                foreach (DsSyohyo.DaLinkRow row in rows)
                {
                    DataRow[] rowTmps = ds.DaImage.Select(string.Format("Kind=1 and UniKCd={0} and Uuid='{1}'", cd.Uni_k_code, row.Uuid));
                    // A link whose uuid has no image row of Kind 1 is skipped, so the result can
                    // be shorter than the number of links.
                    if (rowTmps != null && rowTmps.Length > 0)
                    {
                        list.Add((DsSyohyo.DaImageRow)rowTmps[0]);
                    }
                }
                return list.ToArray();
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            // Reached only after an exception. Callers therefore get null on failure and an empty
            // array when nothing matches.
            return null;
        }

        /// <summary>
        /// 証憑データの回転状態を設定する
        /// </summary>
        /// <param name="uuid"></param>
        /// <param name="imageRoll"></param>
        public static void SetImageRoll(string uuid, short imageRoll)
        {
            // Matches on uuid alone, across companies, and updates only the first row found.
            string filter = string.Format("uuid = '{0}'", uuid);
            DsSyohyo.DaImageRow[] rows = (DsSyohyo.DaImageRow[])CData.Instance.DsSyohyo.DaImage.Select(filter);
            if (rows != null && rows.Length > 0)
            {
                rows[0].imageRoll = imageRoll;
                // Only this row is committed, so the rotation does not show as a pending change.
                rows[0].AcceptChanges();
            }
        }

        /// <summary>
        /// Da_Linkを取得する（UUID＋SwkSerNo）
        /// </summary>
        /// <param name="shohyoKey"></param>
        /// <param name="SwkSerNo"></param>
        /// <returns></returns>
        public static DsSyohyo.DaLinkRow GetDaLink(string shohyoKey, int SwkSerNo)
        {
            try
            {
                CData cd = CData.Instance;
                DsSyohyo ds = CData.Instance.DsSyohyo;
                // Expects shohyoKey in the "N" string form, which is the form MakeLinkData passes.
                // Returns the first link for this company, uuid and processing number, or null
                // when there is none or on error.
                DataRow[] rows = ds.DaLink.Select(string.Format("UniKCd={0} and uuid='{1}' and SwkSerNo={2}",
                    cd.Uni_k_code, shohyoKey, SwkSerNo));
                if (rows != null && rows.Length > 0)
                {
                    return (DsSyohyo.DaLinkRow)rows[0];
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            return null;
        }

        /// <summary>
        /// Da_Linkを作成する
        /// </summary>
        /// <param name="SwkSerNo"></param>
        /// <param name="denno"></param>
        /// <param name="shohyoKey"></param>
        /// <param name="status"></param>
        public static void MakeLinkData(int SwkSerNo, int denno, byte[] shohyoKey, E_SYOHYO_STATUS status)
        {
            CData cd = CData.Instance;
            try
            {
                DsSyohyo ds = cd.DsSyohyo;
                DsSyohyo.DaLinkDataTable dt = ds.DaLink;
                // A key that is not 16 bytes makes the Guid constructor throw ArgumentException,
                // which is caught and logged, and nothing is changed.
                string uuidShohyo = new Guid(shohyoKey).ToString("N");
                string filter = string.Format("Kind=1 and uuid='{0}'", uuidShohyo);
                DataRow[] rows = CData.Instance.DsSyohyo.DaImage.Select(filter);
                // A link is created or updated only when an image row of Kind 1 with this uuid
                // exists, for any company.
                if (rows != null && rows.Length > 0)
                {
                    // An existing link for the same uuid and processing number is updated in
                    // place, so each such pair has at most one link row.
                    DsSyohyo.DaLinkRow row = GetDaLink(uuidShohyo, SwkSerNo);
                    if (row == null)
                    {
                        row = dt.NewDaLinkRow();
                        row.Uuid = uuidShohyo;
                        row.SwkSerNo = SwkSerNo;
                        row.denno = denno;
                        row.UniKCd = cd.Uni_k_code;
                        row.status = (short)status;
                        // GroupNo and JunNo are copied from the image so that link queries sort in
                        // the same order as the images. The casts require the columns to hold
                        // exactly long and short, otherwise unboxing throws.
                        row.GroupNo = (long)rows[0]["GroupNo"];
                        row.JunNo = (short)rows[0]["JunNo"];
                        dt.Rows.Add(row);
                    }
                    else
                    {
                        row.denno = denno;
                        row.status = (short)status;
                    }
                }
                // The image status is recomputed after the change. Because GetImageStatus takes
                // the lowest status among the uuid's links, the new link can lower the image's
                // status but never hide a lower one.
                DsSyohyo.DaImageRow rowView = GetViewDataByUuid(uuidShohyo);
                if (rowView != null)
                {
                    rowView.status = GetImageStatus(uuidShohyo);
                }
                // Deciding a link under a non-zero processing number removes the link stored under
                // number 0 for the same key. DeleteLinkData recomputes the status and commits
                // again. For example, MakeLinkData(15, 3, key, DECIDE) leaves only the link under
                // 15.
                if (SwkSerNo != 0 && status == E_SYOHYO_STATUS.DECIDE)
                {
                    DeleteLinkData(0, shohyoKey);
                }
                ds.AcceptChanges();
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Da_Linkを作成する
        /// </summary>
        /// <param name="SwkSerNo"></param>
        /// <param name="denno"></param>
        /// <param name="shohyoKeys"></param>
        /// <param name="statuss"></param>
        public static void MakeLinkData(int SwkSerNo, short denno, List<byte[]> shohyoKeys, List<E_SYOHYO_STATUS> statuss)
        {
            CData cd = CData.Instance;
            try
            {
                DsSyohyo ds = cd.DsSyohyo;
                DsSyohyo.DaLinkDataTable dt = ds.DaLink;
                // statuss is paired with shohyoKeys by index and needs at least as many entries.
                // The inner overload catches its own errors, but a bad key length throws here in
                // the Guid constructor and stops the loop for the keys after it.
                for(int i=0; i<shohyoKeys.Count; i++)
                {
                    string uuidShohyo = new Guid(shohyoKeys[i]).ToString("N");
                    string filter = string.Format("Kind=1 and uuid='{0}'", uuidShohyo);
                    DataRow[] rows = CData.Instance.DsSyohyo.DaImage.Select(filter);
                    if (rows != null && rows.Length > 0)
                    {
                        // denno is widened from short to int for the single-key overload, which
                        // repeats the image check and performs the actual create or update.
                        MakeLinkData(SwkSerNo, denno, shohyoKeys[i], statuss[i]);
                    }
                }
                ds.AcceptChanges();
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Da_Linkを削除する
        /// </summary>
        /// <param name="SwkSerNo">処理番号</param>
        /// <param name="shohyoKey">証憑キー</param>
        public static void DeleteLinkData(int SwkSerNo, byte[] shohyoKey)
        {
            CData cd = CData.Instance;
            try
            {
                string uuid = new Guid(shohyoKey).ToString("N");
                // Only the first link matching company, processing number and uuid is removed. The
                // break also ends the enumeration right after Delete, which may change the table's
                // row collection.
                foreach (DsSyohyo.DaLinkRow row in cd.DsSyohyo.DaLink)
                {
                    if (row.UniKCd == cd.Uni_k_code && row.SwkSerNo == SwkSerNo && row.Uuid == uuid)
                    {
                        row.Delete();
                        break;
                    }
                }
                // Select skips rows marked deleted, so the recomputed status reflects only the
                // links that remain.
                DsSyohyo.DaImageRow rowView = GetViewDataByUuid(uuid);
                if (rowView != null)
                {
                    rowView.status = GetImageStatus(uuid);
                }
                // Commits the removal, so the deleted link leaves the table.
                cd.DsSyohyo.AcceptChanges();
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Da_Linkをすべて削除する
        /// </summary>
        /// <param name="SwkSerNo">処理番号</param>
        public static void DeleteLinkData(int SwkSerNo)
        {
            CData cd = CData.Instance;
            try
            {
                // Every link found for this processing number is removed.
                List<string> uuids = new List<string>();
                // Select() returns a separate array, so rows can be deleted inside this loop
                // without disturbing the enumeration.
                foreach (DsSyohyo.DaLinkRow row in cd.DsSyohyo.DaLink.Select())
                {
                    if (row.UniKCd == cd.Uni_k_code && row.SwkSerNo == SwkSerNo)
                    {
                        // The uuid is read before Delete because reading a field of a deleted row
                        // throws DeletedRowInaccessibleException.
                        uuids.Add(row.Uuid);
                        row.Delete();
                    }
                }
                // The image status is recalculated after Delete, so only the remaining links count.
                foreach (string uuid in uuids)
                {
                    DsSyohyo.DaImageRow rowView = GetViewDataByUuid(uuid);
                    if (rowView != null)
                    {
                        rowView.status = GetImageStatus(uuid);
                    }
                }
                cd.DsSyohyo.AcceptChanges();
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// UUIDでリンク状態を取得する
        /// </summary>
        /// <param name="uuid">UUID</param>
        /// <returns>リンク状態</returns>
        public static short GetImageStatus(string uuid)
        {
            CData cd = CData.Instance;
            string filter = string.Format("Uuid='{0}'", uuid);
            // Links are sorted by status ascending, so the first row gives the lowest status among
            // all links for the uuid, for every company. With links at 1 and 0, the result is 0;
            // with no links, it is E_IMAGE_STATUS.NULL.
            DataRow[] rows = cd.DsSyohyo.DaLink.Select(filter, "status");
            if (rows == null || rows.Length == 0)
            {
                return (short)E_IMAGE_STATUS.NULL;
            }
            else
            {
                return ((DsSyohyo.DaLinkRow)rows[0]).status;
            }
        }

        /// <summary>
        ///UUIDで伝票番号を取得する
        /// </summary>
        /// <param name="shohyoKey">UUID</param>
        /// <returns>伝票番号</returns>
        public static int GetDenno(string shohyoKey, out int denno)
        {
            CData cd = CData.Instance;
            denno = 0;
            try
            {
                // Rows are ordered by denno ascending, and the first positive value is written to
                // denno. The return value is the number of links, including those with denno 0.
                // For links with 0, 4 and 7, denno is 4 and the method returns 3.
                DataRow[] rows = cd.DsSyohyo.DaLink.Select(string.Format("UniKCd={0} and uuid='{1}'", cd.Uni_k_code, shohyoKey), "denno");
                foreach (DsSyohyo.DaLinkRow row in rows)
                {
                    if (row.denno > 0)
                    {
                        denno = row.denno;
                        break;
                    }
                }
                return rows.Length;
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            // Reached only after an exception, with denno left at 0.
            return 0;
        }

        /// <summary>
        /// UUIDで１行取得する
        /// </summary>
        /// <param name="uuid">UUID</param>
        /// <returns>Da_Imageの行</returns>
        public static DsSyohyo.DaImageRow GetViewDataByUuid(string uuid)
        {
            try
            {
                CData cd = CData.Instance;
                // Only image rows (Kind 1) of the current company are searched. The first match is
                // returned, or null when there is none.
                DataRow[] rows = cd.DsSyohyo.DaImage.Select(string.Format("Kind=1 and UniKCd={0} and Uuid='{1}'", cd.Uni_k_code, uuid));
                if (rows != null && rows.Length > 0)
                {
                    return (DsSyohyo.DaImageRow)rows[0];
                }

            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            return null;
        }

        /// <summary>
        /// 添付ﾌｧｲﾙ取得
        /// </summary>
        /// <returns></returns>
        public static DsSyohyo.DaImageRow[] GetAttachFile()
        {
            try
            {
                // Returns attachment rows (Kind 2) for every company in display order, or null if
                // the query fails.
                return (DsSyohyo.DaImageRow[])CData.Instance.DsSyohyo.DaImage.Select("Kind=2", "GroupNo,JunNo");
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            return null;
        }

        /// <summary>
        /// 証憑データに該当のGUIDが存在するかを判定する
        /// </summary>
        /// <param name="uuids"></param>
        /// <returns></returns>
        public static bool IsExistShohyo(Guid[] uuids)
        {
            try
            {
                // Returns false as soon as one uuid has no DaImage row of any kind or company. An
                // empty array gives true. If an exception is logged, the method also falls through
                // to true.
                foreach (Guid uuid in uuids)
                {
                    string filter = string.Format("uuid='{0}'", uuid.ToString("N"));
                    DataRow[] rows = CData.Instance.DsSyohyo.DaImage.Select(filter);
                    if (rows == null || rows.Length == 0)
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            return true;
        }

        /// <summary>
        /// 証憑データに存在しないGUIDを取得する
        /// </summary>
        /// <param name="uuids"></param>
        /// <returns></returns>
        public static Guid[] GetNonUuids(Guid[] uuids)
        {
            List<Guid> ls = new List<Guid>();
            // Keeps the input order and any duplicates. Unlike the neighbouring lookups, this one
            // does not catch errors.
            foreach (Guid uuid in uuids)
            {
                string filter = string.Format("uuid='{0}'", uuid.ToString("N"));
                DataRow[] rows = CData.Instance.DsSyohyo.DaImage.Select(filter);
                if (rows == null || rows.Length == 0)
                {
                    ls.Add(uuid);
                }
            }
            return ls.ToArray();
        }

        /// <summary>
        /// 画面のコントロールをすべて取得する
        /// </summary>
        /// <param name="top"></param>
        /// <returns></returns>
        public static Control[] GetAllControls(Control top)
        {
            // Depth-first, with each control immediately followed by all of its descendants. A
            // form holding a Panel, which holds a Button, and then a Label gives Panel, Button,
            // Label.
            ArrayList alLcontrols = new ArrayList();
            foreach (Control c in top.Controls)
            {
                alLcontrols.Add(c);
                alLcontrols.AddRange(GetAllControls(c));
            }
            return (Control[])alLcontrols.ToArray(typeof(Control));
        }

        /// <summary>
        /// フォルダー作成
        /// </summary>
        /// <param name="path"></param>
        public static void CreateDirectory(string path, bool attrHidden = true)
        {
            try
            {
                // Directory.CreateDirectory also creates missing parent folders and does not fail
                // if the folder already exists. Only the last folder in the path is marked hidden.
                DirectoryInfo di = Directory.CreateDirectory(path);
                if (attrHidden)
                {
                    di.Attributes |= FileAttributes.Hidden;
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// フォルダーをコピーする
        /// </summary>
        /// <param name="soucePath"></param>
        /// <param name="destPath"></param>
        public static void CopyFiles(string soucePath, string destPath)
        {
            // Nothing is created when either folder is missing; the method simply returns.
            if (!Directory.Exists(soucePath))
            {
                return;
            }
            if (!Directory.Exists(destPath))
            {
                return;
            }
            DirectoryInfo di = new DirectoryInfo(soucePath);
            // Only files directly in the source folder are copied, not subfolders.
            foreach (FileInfo fi in di.GetFiles())
            {
                try
                {
                    // Each destination name goes through ChgExt, and an existing file of that name
                    // is overwritten. A failure on one file is logged and the loop continues with
                    // the next file.
                    var destFile = ChgExt(Path.Combine(destPath, fi.Name));
                    fi.CopyTo(destFile, true);
                }
                catch (Exception ex)
                {
                    CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
                }
            }
        }

        /// <summary>
        /// ファイルを移動する。
        /// 元ファイルは削除されます
        /// </summary>
        /// <param name="souceFile"></param>
        /// <param name="destFile"></param>
        public static void MoveFile(string souceFile, string destFile)
        {
            try
            {
                // Copies with overwrite and then deletes. If the copy fails, the source remains;
                // if only the delete fails, both files remain. Both cases are logged.
                File.Copy(souceFile, destFile, true);
                File.Delete(souceFile);
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ディレクトリ削除
        /// </summary>
        /// <param name="path"></param>
        public static bool DeleteDirectory(string path)
        {
            try
            {
                // A path that does not exist counts as success and returns true.
                if (Directory.Exists(path))
                {
                    // Clears the read-only attribute on the folder tree before the recursive
                    // delete. The attributes of files inside are not changed.
                    UpdateDirectoryAttributes(new DirectoryInfo(path));
                    Directory.Delete(path, true);
                }
                return true;
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
                return false;
            }
        }

        /// <summary>
        /// 対象フォルダー内のすべての属性の読み取り専用を解除する
        /// </summary>
        /// <param name="dinfo"></param>
        private static void UpdateDirectoryAttributes(DirectoryInfo dinfo)
        {
            dinfo.Attributes &= ~FileAttributes.ReadOnly;
            foreach (DirectoryInfo subDirectory in dinfo.GetDirectories())
            {
                UpdateDirectoryAttributes(subDirectory);
            }
        }

        /// <summary>
        /// "証憑イメージなし.jpg" ファイル名を取得する
        /// </summary>
        /// <returns></returns>
        public static string GetNoImageFileName()
        {
            // Builds the path under the user's Personal folder, using the C_DOWNLOAD_PATH pattern
            // filled with Ma1APVersion, then ensures the image file exists at that path. The
            // folder must already exist, because saving the image does not create it.
            var imageFile = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), string.Format(CComDef.C_DOWNLOAD_PATH, CData.Instance.Ma1APVersion)), CComDef.C_NOIMAGE_FILE);
            MakeNoImageFile(imageFile);
            return imageFile;
        }

        /// <summary>
        /// "証憑イメージなし.jpg" ファイルを作る
        /// </summary>
        /// <param name="fileName"></param>
        private static void MakeNoImageFile(string fileName)
        {
            // An existing file is reused as it is, so the resource is written at most once per
            // path.
            if (!File.Exists(fileName))
            {
                Resources.NoImage.Save(fileName, ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// サムネイルファイルの作成
        /// </summary>
        /// <param name="imageFile"></param>
        /// <param name="thumbFile"></param>
        public static void MakeThumb(string imageFile, string thumbFile)
        {
            // Only files whose upper-cased extension equals C_EXT_JPG_, the extension ChgExt gives
            // copied JPGs, get a thumbnail. Anything else returns immediately.
            if (Path.GetExtension(imageFile).ToUpper().CompareTo(CComDef.C_EXT_JPG_) != 0)
            {
                return;
            }
            try
            {
                if (!File.Exists(imageFile))
                {
                    return;
                }
                // An existing thumbnail is never regenerated, even if the image has changed.
                if (File.Exists(thumbFile))
                {
                    return;
                }
                // The thumbnail always has the fixed C_THUMB_SIZE dimensions, whatever the source
                // aspect ratio. The using blocks dispose both images, which releases the hold that
                // Image.FromFile keeps on the source file.
                using (Image img = Image.FromFile(imageFile))
                using (Image thum = img.GetThumbnailImage(CComDef.C_THUMB_SIZE.Width, CComDef.C_THUMB_SIZE.Height, () => false, IntPtr.Zero))
                {
                    thum.Save(thumbFile, ImageFormat.Jpeg);
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
        }

        /// <summary>
        /// 文字列を整数に変換する。変換できなければ 0 を返す
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int ToInt(string str)
        {
            // Returns 12 for "12", -7 for " -7 " (surrounding spaces and a sign are accepted), and
            // 0 for null, "abc" or a value outside the int range.
            if (int.TryParse(str, out int ret))
            {
                return ret;
            }
            return 0;
        }

        /// <summary>
        /// 拡張子を変更する(重複ファイル対応)
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string ChgExt(string fileName)
        {
            string baseName = Path.GetFileNameWithoutExtension(fileName);
            // Only a ".jpg" extension in any letter case is replaced with C_EXT_JPG_. For
            // "dir\a.jpg", the result is "dir\a" followed by that extension.
            if (Path.GetExtension(fileName).ToUpper() == ".JPG")
            {
                baseName = baseName + CComDef.C_EXT_JPG_;
            }
            else
            {
                // For any other extension, the full path becomes the second argument to
                // Path.Combine. A rooted path then comes back unchanged, because Path.Combine
                // returns its second argument when that argument is rooted.
                baseName = fileName;
            }
            return Path.Combine(Path.GetDirectoryName(fileName), baseName);
        }

        /// <summary>
        /// パスワードを表示用に加工する
        /// </summary>
        /// <param name="pass"></param>
        /// <returns></returns>
        public static string DispPasswd(string pass)
        {
            string ret = "";
            if (!string.IsNullOrEmpty(pass))
            {
                // Shows only the first character followed by a fixed "***", whatever the length,
                // so "abcd" becomes "a***". Null or empty gives "".
                ret = pass.Substring(0, 1) + "***";
            }
            return ret;
        }

        /// <summary>
        /// メッセージボックスを表示する
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="msg"></param>
        public static void ShowError(IWin32Window owner, string msg)
        {
            // Outside the VIEWER and REFER start modes, the message is neither shown nor logged.
            if (CData.Instance.StartMode != E_START_MODE.VIEWER && CData.Instance.StartMode != E_START_MODE.REFER)
            {
                return;
            }
            // The viewer is activated and restored from minimized first, so the message box does
            // not open behind a hidden window.
            if (CData.Instance.Viewer != null)
            {
                CData.Instance.Viewer.Activate();
                if (CData.Instance.Viewer.WindowState == FormWindowState.Minimized)
                {
                    CData.Instance.Viewer.WindowState = FormWindowState.Normal;
                }
            }
            string caption = "証憑ビューワー";
            CMsgBox.Show(owner, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        ///リンク理由メッセージを表示する
        /// </summary>
        /// <param name="code"></param>
        public static void ShowRiyuMessage(int code)
        {
            // Code 0 shows nothing, codes 1 to 8 each show their own text, and any other code
            // shows the generic link message. All messages are owned by the viewer window.
            switch (code)
            {
                case 1:
                    //証憑ビューワーが稼働していない状態で、リンクの設定または解除がされた場合
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_1);
                    break;
                case 2:
                    //選択可能な証憑一覧から、リンクしている証憑を選択した場合
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_2);
                    break;
                case 3:
                    //保留一覧から、リンクしている証憑を選択した場合
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_3);
                    break;
                case 4:
                    //回収済み判定用のリンクとしている証憑を、保留一覧に格納した場合
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_4);
                    break;
                case 5:
                    //会社が切り替わった場合
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_5);
                    break;
                case 6:
                    //自動貼付が動作している場合
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_6);
                    break;
                case 7:
                    //按分消去を実行した場合
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_7);
                    break;
                case 8:
                    //添付ファイルが存在しない場合
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_8);
                    break;
                case 0:
                    break;
                default:
                    //その他
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_OTHER);
                    break;
            }
        }

        /// <summary>
        /// ベースディレクトリの取得
        /// </summary>
        /// <returns></returns>
        public static string GetBasePath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// ファイル名に連番を付ける
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetFileNameInSequence(string fileName)
        {
            try
            {
                // Numbering starts at 2 and is always applied to the original name, so if "a.pdf"
                // and "a (2).pdf" both exist, the result is "a (3).pdf" rather than "a (2)
                // (2).pdf". A name that is not taken is returned unchanged.
                string ret = fileName;
                int no = 2;
                while (File.Exists(ret))
                {
                    string ext = Path.GetExtension(fileName);
                    string file = Path.GetFileNameWithoutExtension(fileName);
                    file = string.Format("{0} ({1})", file, no++) + ext;
                    ret = Path.Combine(Path.GetDirectoryName(fileName), file);
                }
                return ret;
            }
            catch(Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            // Reached only after an exception, in which case the original name is returned as it
            // is.
            return fileName;
        }

        /// <summary>
        /// 前回送ったメッセージをクリアする
        /// </summary>
        public static void ClearBeforMsg()
        {
            // Replaces both remembered request values with freshly constructed default instances.
            CData.Instance.BeforMsgReqTemp = new DT_REQ_LINK_TEMP();
            CData.Instance.BeforMsgReqCanTemp = new DT_REQ_LINK_CAN_TEMP();
        }

        /// <summary>
        /// ポインタの解放
        /// </summary>
        /// <param name="ptr"></param>
        public static void FreeMemory(IntPtr ptr)
        {
            // A zero pointer is ignored, so callers may pass buffers they never allocated. The
            // same non-zero pointer must not be freed twice.
            if (ptr != IntPtr.Zero)
            {
                try
                {
                    Marshal.FreeHGlobal(ptr);
                }
                catch (Exception ex)
                {
                    CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
                }
            }
        }

        /// <summary>
        /// 属性を隠しに設定する
        /// </summary>
        /// <param name="path"></param>
        public static void SetAttributesHidden(string path)
        {
            // A directory is checked first, then a file. A path that is neither changes nothing.
            if (Directory.Exists(path))
            {
                var di = new DirectoryInfo(path);
                di.Attributes |= FileAttributes.Hidden;
            }
            else if (File.Exists(path))
            {
                var fi = new FileInfo(path);
                fi.Attributes |= FileAttributes.Hidden;
            }
        }

        /// <summary>
        ///同一PDFファイルのListを返す
        /// </summary>
        /// <param name="row"></param>
        public static List<DsSyohyo.DaImageRow> GetPdfRowList(DsSyohyo.DaImageRow row)
        {
            List<DsSyohyo.DaImageRow> ret = new List<DsSyohyo.DaImageRow>();
            string sort = "GroupNo, JunNo";
            // All rows of every kind and company are scanned in display order. Every row whose
            // LeadJoin equals the given row's is returned, including the row itself. Rows that
            // MakeDaImage created outside a PDF have LeadJoin "", so they all match one another.
            var rows = CData.Instance.DsSyohyo.DaImage.Select("", sort);
            foreach (DsSyohyo.DaImageRow r in rows)
            {
                if (r.LeadJoin == row.LeadJoin)
                {
                    ret.Add(r);
                }
            }
            return ret;
        }

        /// <summary>
        /// Appends one ShiwakePresume filled with fixed sample values. Only dent_no depends on the
        /// argument, as no + 1, so no 4 gives dent_no 5.
        /// </summary>
        private static void SetDebugData(int no, List<ShiwakePresume> shiwakes)
        {
            CData cd = CData.Instance;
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
        }
    }
}
