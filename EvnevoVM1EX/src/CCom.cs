/*
 * Gathers shared helpers for the viewer. It packs outgoing messages into unmanaged memory and
 * sends them with WM_COPYDATA, and it copies incoming WM_COPYDATA payloads into memory that the
 * caller then owns. It keeps the DaImage and DaLink tables of the dataset held by CData.Instance
 * in step: image rows are upserted by UniKCd and Uuid, and link rows by uuid and SwkSerNo. After
 * each link change, the matching image row's status is reset to the lowest status among its links,
 * or to -1 when it has none. The rest are file, folder, thumbnail and dialog helpers, and most
 * methods log exceptions through CLog and return a default instead of throwing.
 */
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
using Evnevo.VCAM.Model;
using Evnevo.VM1EX.Properties;
using Evnevo.VM1EX.SyohyoData;

namespace Evnevo.VM1EX
{
    /// <summary>
    /// 共通モジュールクラス
    /// </summary>
    public static class CCom
    {
        /// <summary>
        /// メッセージ送信API
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="Msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// メッセージ送信
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msgId"></param>
        /// <param name="data"></param>
        /// <param name="data2"></param>
        /// <param name="data3"></param>
        /// <param name="data4"></param>
        /// <param name="data5"></param>
        /// <param name="data6"></param>
        /// <returns></returns>
        public static int SendMsg(IntPtr hwnd,
            int msgId,
            object data,
            object data2 = null,
            object data3 = null,
            object data4 = null,
            object data5 = null,
            object data6 = null)
        {
            // Both pointers start at zero so the finally block can pass them to FreeMemory
            // whatever branch ran, since FreeMemory skips a zero pointer. size stays 0 for the
            // messages that carry no payload.
            IntPtr pData = IntPtr.Zero;
            IntPtr pMemory = IntPtr.Zero;
            int size = 0;
            // ret stays 0 when the message id is unknown or when an exception is thrown before
            // SendMessage returns.
            int ret = 0;
            try
            {
                // Each known id decides how much unmanaged memory the payload needs. data must be
                // the struct type that matches the id, because StructureToPtr copies it into a
                // block sized for that type. data2 to data6 are read only for
                // ID_REQ_SEND_AUTO_SWK.
                switch (msgId)
                {
                    case CComDef.ID_NOTICE_STATUS: //ステータス通知
                        // The message is logged before it is packed, so it appears in the log even
                        // if marshalling later throws.
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        // A fixed-size struct payload allocates exactly Marshal.SizeOf of the
                        // struct and copies data into it. The end-judge notice and the narrowing
                        // request below follow the same pattern.
                        size = Marshal.SizeOf(typeof(DT_NOTICE_STATUS));
                        pData = Marshal.AllocHGlobal(size);
                        // fDeleteOld is false because the block was just allocated and holds no
                        // earlier structure to release.
                        Marshal.StructureToPtr(data, pData, false);
                        break;

                    case CComDef.ID_NOTICE_END_JUDGE: //終了許可通知
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        size = Marshal.SizeOf(typeof(DT_NOTICE_END_JUDGE));
                        pData = Marshal.AllocHGlobal(size);
                        Marshal.StructureToPtr(data, pData, false);
                        break;

                    // This end notice and the three requests after it send no body: pData stays
                    // zero and cbData becomes 0.
                    case CComDef.ID_NOTICE_VIEW_END: //終了通知
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        break;

                    case CComDef.ID_REQ_PROXY_INFO: //簿記認証要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        break;

                    case CComDef.ID_REQ_KC_CERT: //PDF認証要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        break;

                    case CComDef.ID_REQ_LINK_INFO: //リンク情報要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        break;

                    case CComDef.ID_REQ_SWK_NARROW: //仕訳絞り込み要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        size = Marshal.SizeOf(typeof(DT_REQ_SWK_NARROW));
                        pData = Marshal.AllocHGlobal(size);
                        Marshal.StructureToPtr(data, pData, false);
                        break;

                    case CComDef.ID_REQ_SEND_AUTO_SWK: //仕訳自動連携送信要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data);
                        // data is the head struct, and its SwkCount gives the number of entries
                        // (nShogo) that follow it in the buffer.
                        int nShogo = ((DT_REQ_SEND_AUTO_SWK_HEAD)data).SwkCount;
                        int headSize = Marshal.SizeOf(typeof(DT_REQ_SEND_AUTO_SWK_HEAD));
                        int itemSize = Marshal.SizeOf(typeof(DT_REQ_SEND_AUTO_SWK_ITEM));
                        // data2 holds one key-count struct per entry and is indexed here for
                        // entries 0 to nShogo-1, so it needs at least nShogo elements.
                        List<DT_REQ_SEND_AUTO_SWK_KEY_COUNT> listKeyCount = (List<DT_REQ_SEND_AUTO_SWK_KEY_COUNT>)data2;
                        ////総キー数
                        int keyCountAll = 0;
                        // Sums the key counts of all entries, because keys and numbers are
                        // variable-length arrays whose total length sets the buffer size.
                        for (int ii = 0; ii < nShogo; ii++)
                        {
                            keyCountAll += listKeyCount[ii].ShohyoKeyCount;
                        }
                        int keyCountSize = Marshal.SizeOf(typeof(DT_REQ_SEND_AUTO_SWK_KEY_COUNT));
                        int keySize = Marshal.SizeOf(typeof(DT_REQ_SEND_AUTO_SWK_KEY));
                        int NoCountSize = Marshal.SizeOf(typeof(DT_REQ_SEND_AUTO_SWK_NO_COUNT));
                        int NoSize = Marshal.SizeOf(typeof(DT_REQ_SEND_AUTO_SWK_NO));
                        // Buffer layout is the head, then for each entry its key count, its keys,
                        // its number count, its numbers (one per key) and its item, all back to
                        // back. Example: nShogo 2 with key counts 1 and 2 gives keyCountAll 3, so
                        // size = headSize + 2 × (keyCountSize + NoCountSize + itemSize) + 3 ×
                        // (keySize + NoSize).
                        size = headSize + (keyCountSize + NoCountSize + itemSize) * nShogo + (keySize + NoSize) * keyCountAll;
                        pData = Marshal.AllocHGlobal(size);
                        // The head is copied to offset 0. The per-entry blocks are written after
                        // it only when all five lists are given and nShogo is positive; otherwise
                        // the rest of the block is left as allocated.
                        Marshal.StructureToPtr(data, pData, false);

                        if (data2 != null && data3 != null && data4 != null && data5 != null && data6 != null && nShogo > 0)
                        {
                            List<DT_REQ_SEND_AUTO_SWK_KEY_COUNT> listKeyCount2 = (List<DT_REQ_SEND_AUTO_SWK_KEY_COUNT>)data2;
                            List<DT_REQ_SEND_AUTO_SWK_KEY[]> listKey = (List<DT_REQ_SEND_AUTO_SWK_KEY[]>)data3;
                            List<DT_REQ_SEND_AUTO_SWK_NO_COUNT> listNoCount = (List<DT_REQ_SEND_AUTO_SWK_NO_COUNT>)data4;
                            List<DT_REQ_SEND_AUTO_SWK_NO[]> listNo = (List<DT_REQ_SEND_AUTO_SWK_NO[]>)data5;
                            List<DT_REQ_SEND_AUTO_SWK_ITEM> listItem = (List<DT_REQ_SEND_AUTO_SWK_ITEM>)data6;
                            // j is the running total of keys in earlier entries. Each earlier
                            // entry also contributed one number per key, so keySize × j plus
                            // NoSize × j is the space those arrays took before entry ii.
                            int j = 0;
                            for (int ii = 0; ii < nShogo; ii++)
                            {
                                // 証憑キーの個数
                                IntPtr pKeyCount = new IntPtr(
                                ((long)pData + headSize + keyCountSize * ii) + keySize * j + NoCountSize * ii + NoSize * j + itemSize * ii);
                                // The offset of entry ii's key count is the head, plus ii key
                                // counts, number counts and items, plus j keys and j numbers.
                                // Example: for ii 1 after an entry with 1 key, that is headSize +
                                // keyCountSize + keySize + NoCountSize + NoSize + itemSize.
                                Marshal.StructureToPtr(listKeyCount2[ii], pKeyCount, false);

                                // 証憑キーの個数分ループ
                                for (int jj = 0; jj < listKeyCount2[ii].ShohyoKeyCount; jj++)
                                {
                                    // 証憑キー
                                    pKeyCount = new IntPtr(
                                        ((long)pData + headSize + keyCountSize * (ii + 1)) + keySize * (j + jj) + NoCountSize * ii + NoSize * j + itemSize * ii);
                                    // Key jj of entry ii sits right after this entry's own key
                                    // count (hence ii + 1 key counts) and after j + jj earlier
                                    // keys.
                                    Marshal.StructureToPtr(listKey[ii][jj], pKeyCount, false);
                                }
                                // 証憑Noの個数
                                pKeyCount = new IntPtr(
                                ((long)pData + headSize + keyCountSize * (ii + 1)) + keySize * (j + listKeyCount2[ii].ShohyoKeyCount) + NoCountSize * ii + NoSize * j + itemSize * ii);
                                // The number count follows all keys of this entry, so keySize is
                                // multiplied by j plus this entry's full key count.
                                Marshal.StructureToPtr(listNoCount[ii], pKeyCount, false);

                                // 証憑Noの個数分ループ
                                for (int jj = 0; jj < listKeyCount2[ii].ShohyoKeyCount; jj++)
                                {
                                    // 証憑Noアイテム
                                    pKeyCount = new IntPtr(
                                        ((long)pData + headSize + keyCountSize * (ii + 1)) + keySize * (j + listKeyCount2[ii].ShohyoKeyCount) + NoCountSize * (ii + 1) + NoSize * (j + jj) + itemSize * ii);
                                    // This loop also runs ShohyoKeyCount times, so listNo[ii]
                                    // needs at least as many elements as the entry has keys,
                                    // matching the NoSize × keyCountAll reserved above.
                                    Marshal.StructureToPtr(listNo[ii][jj], pKeyCount, false);
                                }
                                // Advancing j before the item offset makes keySize × j and NoSize
                                // × j cover this entry's arrays as well.
                                j += listKeyCount2[ii].ShohyoKeyCount;

                                // アイテム
                                pKeyCount = new IntPtr(
                                    ((long)pData + headSize + keyCountSize * (ii + 1)) + keySize * j + NoCountSize * (ii + 1) + NoSize * j + itemSize * ii);
                                // The item closes the entry and follows ii + 1 key counts and
                                // number counts but only ii earlier items. The next entry's key
                                // count starts right after it, which is where the offset at the
                                // top of the loop lands for ii + 1.
                                Marshal.StructureToPtr(listItem[ii], pKeyCount, false);
                            }
                        }
                        break;

                    // An unknown id is reported to the user with its name from GetMsgIDName, and
                    // nothing is sent. The finally block still runs, with both pointers at zero.
                    default:
                        ShowError(null, string.Format(CComDef.C_MSG_ERR_SENDMSG, hwnd, msgId, GetMsgIDName(msgId)));
                        return 0;
                }

                // lpData carries the full address of pData, so the receiver must read
                // it from the same address space while SendMessage blocks; both blocks are freed
                // in finally right after the call returns.
                COPYDATASTRUCT cds;
                // dwData carries the message id and cbData the payload length, so the receiver can
                // tell which struct follows; for body-less messages cbData is 0.
                cds.dwData = (uint)msgId;
                cds.cbData = (uint)size;
                cds.lpData = pData;

                //構造体を、アンマネージドメモリに確保
                pMemory = Marshal.AllocHGlobal(Marshal.SizeOf(cds));

                //上で取得したメモリアドレスに構造体の内容を割り当て
                Marshal.StructureToPtr(cds, pMemory, false);
                // wParam is the viewer's own window handle from CData, the usual sender argument
                // of WM_COPYDATA, and lParam points to the COPYDATASTRUCT. The result is whatever
                // the receiving window procedure returned.
                ret = SendMessage(hwnd, WM.WM_COPYDATA, CData.Instance.HandleViewer, pMemory);
            }
            catch (Exception e)
            {
                // Marshalling or send failures are logged and swallowed, so callers get ret 0
                // rather than an exception.
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
            finally
            {
                FreeMemory(pData);
                FreeMemory(pMemory);
            }
            return ret;
        }

        /// <summary>
        /// Message →　メッセージデータ変換
        /// </summary>
        /// <param name="m">メッセージ情報</param>
        /// <returns>メッセージデータ</returns>
        public static MSG GetMessage(Message m)
        {
            MSG data = new MSG();

            // lParam points to the sender's COPYDATASTRUCT. The payload it references is copied
            // into a fresh AllocHGlobal block, because the sender's memory is valid only while
            // this message is handled. When cbData is 0, CopyMemory returns without copying.
            try
            {
                //コピーデータ（構造体定義部）を取得
                COPYDATASTRUCT cds = (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));
                //メッセージデータ取得用のメモリを確保する
                IntPtr pDataColl = Marshal.AllocHGlobal((int)cds.cbData);
                //コピーデータ（構造体定義部）からメッセージ本文を取得する
                CopyMemory(cds.lpData, pDataColl, (int)cds.cbData);

                // dwData carries the message id that the sender set, as SendMsg does above.
                data.id = (int)cds.dwData;

                //データ取得
                data.size = (int)cds.cbData;
                // data.data is the freshly allocated copy and is not freed here, so the caller
                // must release it, for example with FreeMemory, after reading it.
                data.data = pDataColl;
            }
            catch (Exception e)
            {
                // On failure the returned MSG keeps only the fields that were set before the
                // exception.
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
            return data;
        }

        /// <summary>
        /// ショートカットキーの取得
        /// </summary>
        /// <param name="keys">ショートカットキー</param>
        /// <returns>キー情報</returns>
        public static string GetKeysString(Keys keys)
        {
            // Builds text such as "Ctrl+S" from a Keys value. Modifier names come first, joined by
            // "+", and then the key name.
            string strKeys = "";
            // Keys packs modifier flags into bits above the key code, so each modifier is tested
            // by masking.
            if (((int)keys & (int)Keys.Control) > 0)
            {
                strKeys = "Ctrl";
            }
            if (((int)keys & (int)Keys.Shift) > 0)
            {
                if (strKeys != "") strKeys += "+";
                strKeys += "Shift";
            }
            if (((int)keys & (int)Keys.Alt) > 0)
            {
                if (strKeys != "") strKeys += "+";
                strKeys += "Alt";
            }
            // Only a prefix longer than five characters, meaning two or more modifiers, gets a
            // line break. "Ctrl", "Shift" and "Alt" alone stay on one line. Example: Ctrl+Shift+S
            // yields "Ctrl+Shift\n+S", while Ctrl+S yields "Ctrl+S".
            if (strKeys.Length > 5)
            {
                strKeys += "\n";
            }
            // The joining plus is added only when some modifier was found, so a bare key such as
            // F5 returns just "F5".
            if (strKeys != "") strKeys += "+";
            // Clearing the three modifier bits leaves only the key code to name.
            Keys keyCode = keys & ~Keys.Control & ~Keys.Shift & ~Keys.Alt;
            switch (keyCode)
            {
                case Keys.Left: strKeys += "←"; break;
                case Keys.Right: strKeys += "→"; break;
                default:
                    // Enum.GetName returns null for a value with no named member, and appending
                    // null leaves the string unchanged, ending in its plus sign.
                    strKeys += Enum.GetName(typeof(Keys), keyCode);
                    break;
            }
            return strKeys;
        }

        /// <summary>
        /// MSGIDに対応するメッセージ名称取得
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetMsgIDName(int id)
        {
            string retName;
            // Used to make log and error text readable. Ids that are not listed fall through to
            // their decimal text, so the result is never null.
            switch (id)
            {
            case CComDef.ID_SEND_KEYS: retName = "ID_SEND_KEYS"; break;
            case CComDef.ID_REQ_STATUS: retName = "ID_REQ_STATUS"; break;
            case CComDef.ID_NOTICE_STATUS: retName = "ID_NOTICE_STATUS"; break;
            case CComDef.ID_REQ_LINK_INFO: retName = "ID_REQ_LINK_INFO"; break;
            case CComDef.ID_NOTICE_LINK_INFO: retName = "ID_NOTICE_LINK_INFO"; break;
            case CComDef.ID_REQ_END_JUDGE: retName = "ID_REQ_END_JUDGE"; break;
            case CComDef.ID_NOTICE_END_JUDGE: retName = "ID_NOTICE_END_JUDGE"; break;
            case CComDef.ID_REQ_END: retName = "ID_REQ_END"; break;
            case CComDef.ID_NOTICE_VIEW_END: retName = "ID_NOTICE_VIEW_END"; break;
            case CComDef.ID_NOTICE_LINK_CAN_TEMP: retName = "ID_NOTICE_LINK_CAN_TEMP"; break;
            case CComDef.ID_NOTICE_LINK_TEMP: retName = "ID_NOTICE_LINK_TEMP"; break;
            case CComDef.ID_REQ_KC_CERT: retName = "ID_REQ_KC_CERT"; break;
            case CComDef.ID_NOTICE_KC_CERT: retName = "ID_NOTICE_KC_CERT"; break;
            case CComDef.ID_REQ_PROXY_INFO: retName = "ID_REQ_PROXY_INFO"; break;
            case CComDef.ID_NOTICE_PROXY_INFO: retName = "ID_NOTICE_PROXY_INFO"; break;
            case CComDef.ID_NOTICE_SWK: retName = "ID_NOTICE_SWK"; break;
            case CComDef.ID_REQ_SWK_NARROW: retName = "ID_REQ_SWK_NARROW"; break;
            case CComDef.ID_NOTICE_SWK_NARROW: retName = "ID_NOTICE_SWK_NARROW"; break;
            case CComDef.ID_REQ_SEND_AUTO_SWK: retName = "ID_REQ_SEND_AUTO_SWK"; break;
            case CComDef.ID_NOTICE_SEND_AUTO_SWK: retName = "ID_NOTICE_SEND_AUTO_SWK"; break;
            case CComDef.ID_NOTICE_FEEDBACK: retName = "ID_NOTICE_FEEDBACK"; break;
            case 904: retName = "IDW_DOWNLOAD_IMG"; break;
            default: retName = id.ToString(); break;
            }
            return retName;
        }

        /// <summary>
        /// ステータスを送信
        /// </summary>
        /// <param name="sts"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static int SendMsgStatus(EV_STATUS sts, string msg)
        {
            // ステータス通知
            // A_BRWS（証憑ビューア）→A_MA1（証憑サーバ管理サーバ）
            DT_NOTICE_STATUS def = new DT_NOTICE_STATUS()
            {
                nVer = CData.Instance.ViewerVersion,
                hWnd = (int)CData.Instance.HandleViewer,
                nStatus = sts,
                StatusComment = msg
            };
            // The struct carries the viewer's version and its window handle narrowed to int. The
            // return value is SendMsg's result, which is 0 on failure.
            return SendMsg(CData.Instance.HandleMa1, CComDef.ID_NOTICE_STATUS, def);
        }

        /// <summary>
        /// メモリコピー
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="size"></param>
        public static void CopyMemory(IntPtr src, IntPtr dst, int size)
        {
            // A size of 0 or a zero pointer on either side makes this a no-op. A negative size
            // makes the byte array allocation throw.
            if (src == IntPtr.Zero || dst == IntPtr.Zero || size == 0) return;
            // The bytes pass through a managed buffer because Marshal.Copy copies only between
            // managed arrays and pointers, not from pointer to pointer.
            byte[] buf = new byte[size];
            Marshal.Copy(src, buf, 0, size);
            Marshal.Copy(buf, 0, dst, size);
        }

        /// <summary>
        /// 仕訳イメージ情報登録
        /// </summary>
        /// <param name="inf"></param>
        /// <param name="imageFileName"></param>
        /// <param name="thumbFileName"></param>
        public static void MakeDaImage(EvidenceImageEx inf, string imageFileName, string thumbFileName)
        {
            try
            {
                // Upserts the image row for inf, keyed by UniKCd and Uuid. Identity, grouping,
                // order, memo and PDF join fields are set only when the row is created, while
                // kind, evidence number, edit flag, file names and status are overwritten on every
                // call.
                DsSyohyo ds = CData.Instance.DsSyohyo;
                DsSyohyo.DaImageDataTable tbl = ds.DaImage;
                // Edited 1 maps to status 0, and any other value maps to -1, a status that
                // GetViewData also accepts.
                short status = (inf.Edited == 1) ? (short)0 : (short)-1;
                DsSyohyo.DaImageRow row = tbl.NewDaImageRow();
                DsSyohyo.DaImageRow[] rows = (DsSyohyo.DaImageRow[])(tbl.Select(
                                                string.Format("UniKCd={0} and Uuid='{1}'", inf.UniKCd, inf.Uuid)));
                if (rows.Length == 0)
                {
                    row = tbl.NewDaImageRow();
                    row.UniKCd = inf.UniKCd;
                    row.Uuid = inf.Uuid;
                    row.status = -1;
                    row.imageRoll = 0;
                    row.GroupNo = inf.GroupNo;
                    row.RelationNo = inf.RelationNo;
                    row.JunNo = inf.JunNo;
                    // メモは画面イメージ→マネージャーの  CScannerImage._frame_ についていたメモ
                    row.UserMemo = inf.Memo;
                    // JoinInfo stores PdfJunNo and PdfShoruiCount as "2/5" for values 2 and 5. A
                    // PdfJunNo of 0 stores JoinInfo and LeadJoin as empty strings.
                    if (inf.PdfJunNo != 0)
                    {
                        row.JoinInfo = string.Format("{0}/{1}", inf.PdfJunNo, inf.PdfShoruiCount);
                        row.LeadJoin = inf.PdfSentoEviNo;
                    }
                    else
                    {
                        row.JoinInfo = "";
                        row.LeadJoin = "";
                    }
                    row.expand = false;
                    tbl.Rows.Add(row);
                }
                else
                {
                    row = rows[0];
                }
                // These fields are written for both new and existing rows, so registering an image
                // again refreshes its files and status.
                row.Kind = inf.Kind;
                row.EviNo = inf.EviNo;
                row.Edited = inf.Edited;
                row.FileName = imageFileName;
                row.FileNameThumb = thumbFileName;
                row.status = status;
                // AcceptChanges commits every pending edit in the whole dataset, so no changed-row
                // tracking survives this call.
                ds.AcceptChanges();
            }
            catch (Exception e)
            {
                // Errors are only logged and are not reported to the caller.
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
        }

        /// <summary>
        /// 仕訳イメージ情報削除
        /// </summary>
        /// <param name="uniKCd"></param>
        /// <param name="uuid"></param>
        public static void MakeDaImageDelete(long uniKCd, string uuid)
        {
            try
            {
                DsSyohyo ds = CData.Instance.DsSyohyo;
                DsSyohyo.DaImageDataTable tbl = ds.DaImage;
                // A row is added only when no row exists for the key, with status SS_DELETE and no
                // file names. An existing row is left exactly as it is.
                DsSyohyo.DaImageRow row = tbl.NewDaImageRow();
                DsSyohyo.DaImageRow[] rows = (DsSyohyo.DaImageRow[])(tbl.Select(
                                                string.Format("UniKCd={0} and Uuid='{1}'", uniKCd, uuid)));
                if (rows.Length == 0)
                {
                    row = tbl.NewDaImageRow();
                    row.UniKCd = uniKCd;
                    row.Uuid = uuid;
                    row.status = (short)E_SYOHYO_STATUS.SS_DELETE;
                    row.imageRoll = 0;
                    row.UserMemo = "";
                    tbl.Rows.Add(row);
                    // AcceptChanges runs only in the add branch, since nothing changes otherwise.
                    ds.AcceptChanges();
                }
            }
            catch (Exception e)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
        }

        /// <summary>
        /// ビュー用データ取得
        /// </summary>
        /// <returns></returns>
        public static DsSyohyo.DaImageRow[] GetViewData()
        {
            string expr;
            string sort = "GroupNo, JunNo";

            // Selects evidence-kind rows whose status is -1 (no link, see GetImageStatus and
            // MakeDaImage), SS_GET or SS_NEW, ordered by GroupNo and then JunNo.
            expr = string.Format("Kind={0} and status IN ({1}, {2}, {3})",
                        CComDef.C_KIND_SHOHYO,
                        -1, (int)E_SYOHYO_STATUS.SS_GET, (int)E_SYOHYO_STATUS.SS_NEW);
            return (DsSyohyo.DaImageRow[])(CData.Instance.DsSyohyo.DaImage.Select(expr, sort));
        }

        /// <summary>
        /// 回転情報設定
        /// </summary>
        /// <param name="uuid"></param>
        /// <param name="imageRoll"></param>
        public static void SetImageRoll(string uuid, short imageRoll)
        {
            // Matches on uuid alone, without UniKCd or Kind, and changes only the first match.
            // When nothing matches, the data is left untouched.
            string expr = string.Format("uuid = '{0}'", uuid);
            DsSyohyo.DaImageRow[] rows = (DsSyohyo.DaImageRow[])CData.Instance.DsSyohyo.DaImage.Select(expr);
            if (rows != null && rows.Length > 0)
            {
                rows[0].imageRoll = imageRoll;
                // AcceptChanges on the single row commits just this change, not the rest of the
                // dataset.
                rows[0].AcceptChanges();
            }
        }

        /// <summary>
        /// 連携情報取得
        /// </summary>
        /// <param name="shohyoKey"></param>
        /// <param name="SwkSerNo"></param>
        /// <returns></returns>
        public static DsSyohyo.DaLinkRow GetDaLink(string shohyoKey, int SwkSerNo)
        {
            try
            {
                // The lookup is restricted to the current Uni_k_code from CData. The first match
                // is returned, or null when there is none or the query throws.
                DataRow[] rows = CData.Instance.DsSyohyo.DaLink.Select(
                    string.Format("UniKCd={0} and uuid='{1}' and SwkSerNo={2}", CData.Instance.Uni_k_code, shohyoKey, SwkSerNo));
                if (rows != null && rows.Length > 0)
                {
                    return (Evnevo.VM1EX.SyohyoData.DsSyohyo.DaLinkRow)rows[0];
                }
            }
            catch (Exception e)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
            return null;
        }

        /// <summary>
        /// 仕訳証憑情報登録
        /// </summary>
        /// <param name="SwkSerNo"></param>
        /// <param name="denno"></param>
        /// <param name="shohyoKey"></param>
        /// <param name="status"></param>
        public static void MakeLinkData(int SwkSerNo, int denno, byte[] shohyoKey, E_SYOHYO_STATUS status)
        {
            CData cData = CData.Instance;
            try
            {
                DsSyohyo ds = cData.DsSyohyo;
                DsSyohyo.DaLinkDataTable tbl = ds.DaLink;
                // The 16-byte key becomes the 32-hex-digit form without hyphens that the Uuid
                // columns hold. A key of any other length makes the Guid constructor throw, which
                // is logged, and nothing is changed.
                string uuid = new Guid(shohyoKey).ToString("N");
                // 仕訳証憑ビューにデータあり？
                string expr = string.Format("Kind={0} and uuid='{1}'", CComDef.C_KIND_SHOHYO, uuid);
                // A link row is written only when an evidence-kind image row with this uuid
                // exists, under any UniKCd.
                DataRow[] rows = CData.Instance.DsSyohyo.DaImage.Select(expr);
                if (rows != null && rows.Length > 0)
                {
                    // 仕訳NoのGUIDで存在するか
                    Evnevo.VM1EX.SyohyoData.DsSyohyo.DaLinkRow dsLink = GetDaLink(uuid, SwkSerNo);
                    if (dsLink == null)
                    {
                        // 登録
                        dsLink = tbl.NewDaLinkRow();
                        dsLink.Uuid = uuid;
                        dsLink.SwkSerNo = SwkSerNo;         // 仕訳SEQ_NO
                        dsLink.denno = denno;
                        dsLink.UniKCd = cData.Uni_k_code;   // プロキシ経由時はほかで上書きしている
                        dsLink.status = (short)status;
                        tbl.Rows.Add(dsLink);
                    }
                    else
                    {
                        // 更新
                        dsLink.denno = denno;
                        dsLink.status = (short)status;
                    }
                }
                // After the link change, the view row's status is recomputed as the lowest status
                // among all links for the uuid.
                DsSyohyo.DaImageRow rowView = GetViewDataByUuid(uuid);
                if (rowView != null)
                {
                    rowView.status = GetImageStatus(uuid);
                }
                // When a link to a nonzero SwkSerNo is saved with status 0, the link row kept
                // under SwkSerNo 0 for the same key is removed. DeleteLinkData then recomputes the
                // view status and commits on its own.
                if (SwkSerNo != 0 && status == 0)
                {
                    DeleteLinkData(0, shohyoKey);
                }
                // Commits added, updated and deleted rows, which also physically removes rows
                // marked by Delete.
                ds.AcceptChanges();
            }
            catch (Exception e)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
        }

        /// <summary>
        /// 仕訳証憑情報削除
        /// </summary>
        /// <param name="SwkSerNo"></param>
        /// <param name="shohyoKey"></param>
        public static void DeleteLinkData(int SwkSerNo, byte[] shohyoKey)
        {
            CData cData = CData.Instance;
            try
            {
                string uuid = new Guid(shohyoKey).ToString("N");
                // Finds the first link row for the current Uni_k_code, SwkSerNo and uuid. The loop
                // stops right after Delete, so enumeration does not continue over the changed
                // collection.
                foreach (Evnevo.VM1EX.SyohyoData.DsSyohyo.DaLinkRow row in cData.DsSyohyo.DaLink)
                {
                    if (row.UniKCd == cData.Uni_k_code && row.SwkSerNo == SwkSerNo && row.Uuid == uuid)
                    {
                        row.Delete();
                        break;
                    }
                }
                // Select skips rows marked as deleted, so the view status comes from the remaining
                // links and becomes -1 when none is left.
                DsSyohyo.DaImageRow rowView = GetViewDataByUuid(uuid);
                if (rowView != null)
                {
                    rowView.status = GetImageStatus(uuid);
                }
                // AcceptChanges turns the Deleted mark into an actual removal from the table.
                cData.DsSyohyo.AcceptChanges();
            }
            catch (Exception e)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
        }

        /// <summary>
        /// 仕訳証憑ビューのステータス取得
        /// </summary>
        /// <param name="uuid"></param>
        /// <returns></returns>
        public static short GetImageStatus(string uuid)
        {
            CData cData = CData.Instance;
            string expr = string.Format("Uuid='{0}'", uuid);
            // Gets the links for the uuid across all UniKCd values, sorted by status ascending, so
            // rows[0] holds the smallest status. Example: links with status 3 and 1 give 1, and no
            // links give -1.
            DataRow[] rows = cData.DsSyohyo.DaLink.Select(expr, "status");
            if (rows == null || rows.Length == 0)
            {
                return -1;
            }
            Evnevo.VM1EX.SyohyoData.DsSyohyo.DaLinkRow link
                = (Evnevo.VM1EX.SyohyoData.DsSyohyo.DaLinkRow)rows[0];
            return link.status;
        }

        /// <summary>
        /// uuidより仕訳証憑ビューの行を取得
        /// </summary>
        /// <param name="uuid">uuid</param>
        /// <returns></returns>
        public static Evnevo.VM1EX.SyohyoData.DsSyohyo.DaImageRow GetViewDataByUuid(string uuid)
        {
            try
            {
                CData cData = CData.Instance;
                // Only evidence-kind rows of the current Uni_k_code are searched, and the result
                // is the first match or null.
                string expr = string.Format("Kind={0} and UniKCd={1} and Uuid='{2}'",
                    CComDef.C_KIND_SHOHYO, cData.Uni_k_code, uuid);
                DataRow[] rows = cData.DsSyohyo.DaImage.Select(expr);
                if (rows != null && rows.Length > 0)
                {
                    return (Evnevo.VM1EX.SyohyoData.DsSyohyo.DaImageRow)rows[0];
                }
                return null;
            }
            catch (Exception e)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
            return null;
        }

        /// <summary>
        /// 添付ファイル情報取得
        /// </summary>
        /// <returns></returns>
        public static Evnevo.VM1EX.SyohyoData.DsSyohyo.DaImageRow[] GetAttachFile()
        {
            try
            {
                string expr;
                string sort = "GroupNo,JunNo";

                // Returns attachment rows of any status and UniKCd, in GroupNo then JunNo order,
                // or null when the query throws.
                expr = string.Format("Kind={0}", CComDef.C_KIND_ATTACH);

                return (DsSyohyo.DaImageRow[])(CData.Instance.DsSyohyo.DaImage.Select(expr, sort));
            }
            catch (Exception e)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
            return null;
        }

        /// <summary>
        /// 証憑データが存在するかをチェック
        /// </summary>
        /// <param name="uuids"></param>
        /// <returns></returns>
        public static bool IsExistShohyo(Guid[] uuids)
        {
            try
            {
                // Returns false at the first uuid that has no DaImage row of any kind. An empty
                // array returns true.
                foreach (Guid uuid in uuids)
                {
                    string strUuid = uuid.ToString("N");
                    string expr = string.Format("uuid='{0}'", strUuid);
                    DataRow[] rows = CData.Instance.DsSyohyo.DaImage.Select(expr);
                    if (rows == null || rows.Length == 0)
                    {
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
            return true;
        }

        /// <summary>
        /// コントロールのすべてを取得する
        /// </summary>
        /// <param name="top">取得対象のフォーム</param>
        /// <returns>フォームコントロール</returns>
        public static Control[] GetAllControls(Control top)
        {
            ArrayList buff = new ArrayList();

            // Collects depth-first in pre-order, so each control is followed by all of its
            // descendants. Example: a form holding a panel with one button yields [panel, button];
            // top itself is not included.
            foreach (Control control in top.Controls)
            {
                buff.Add(control);
                buff.AddRange(GetAllControls(control));
            }
            return (Control[])buff.ToArray(typeof(Control));
        }

        /// <summary>
        /// パスの作成
        /// </summary>
        /// <param name="path"></param>
        /// <param name="attrHidden"></param>
        public static void CreateDirectory(string path, bool attrHidden = true)
        {
            try
            {
                // Creates any missing parent folders and does nothing if the folder already
                // exists. The hidden flag is then set on the last folder only, whether it is new
                // or existing.
                DirectoryInfo di = Directory.CreateDirectory(path);
                if (attrHidden)
                {
                    di.Attributes |= FileAttributes.Hidden;       // 隠しフォルダに設定する
                }
            }
            catch (Exception e)
            {
                // Errors such as an invalid path are logged and not rethrown.
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
        }

        /// <summary>
        /// フォルダのファイルをコピー
        /// </summary>
        /// <param name="soucePath"></param>
        /// <param name="destPath"></param>
        public static void CopyFiles(string soucePath, string destPath)
        {
            // Both folders must already exist, otherwise nothing is copied. Only files directly in
            // the source folder are copied, not subfolders.
            if (!Directory.Exists(soucePath)) return;
            if (!Directory.Exists(destPath)) return;
            DirectoryInfo dir = new DirectoryInfo(soucePath);
            FileInfo[] fiArr = dir.GetFiles();
            foreach (FileInfo fi in fiArr)
            {
                try
                {
                    // Each file is copied under a name passed through ChgExt. A failure on one
                    // file is logged, and the loop goes on with the next.
                    string destFile = Path.Combine(destPath, fi.Name);
                    // SVFファイル名の拡張子判定
                    // A target file with the same name is overwritten.
                    fi.CopyTo(ChgExt(destFile), true);
                }
                catch (Exception e)
                {
                    CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
                }
            }
        }

        /// <summary>
        /// フォルダのファイルを移動
        /// </summary>
        /// <param name="souceFile"></param>
        /// <param name="destFile"></param>
        public static void MoveFile(string souceFile, string destFile)
        {
            try
            {
                // Copies and then deletes instead of calling File.Move, with overwrite so an
                // existing destFile is replaced. If the delete throws, both files remain and the
                // error is logged.
                File.Copy(souceFile, destFile, true);
                File.Delete(souceFile);
            }
            catch (Exception e)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
        }

        /// <summary>
        /// 下位も削除
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool DeleteDirectory(string path)
        {
            try
            {
                // A path that does not exist counts as success and returns true. false is returned
                // only when clearing attributes or deleting throws.
                if (Directory.Exists(path))
                {
                    // Read-only flags are cleared on the folder and all its subfolders before the
                    // recursive delete.
                    UpdateDirectoryAttributes(new DirectoryInfo(path));
                    Directory.Delete(path, true);           // サブフォルダまで削除
                }
                return true;
            }
            catch (Exception e)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
            return false;
        }

        /// <summary>
        /// ディレクトリ属性を更新
        /// </summary>
        /// <param name="dinfo"></param>
        private static void UpdateDirectoryAttributes(DirectoryInfo dinfo)
        {
            // flag isReadonly changed to 0
            dinfo.Attributes &= ~FileAttributes.ReadOnly;
            // Recurses into every subfolder; files keep their attributes.
            foreach (DirectoryInfo d in dinfo.GetDirectories())
            {
                UpdateDirectoryAttributes(d);
            }
        }

        /// <summary>
        /// No Imageパスの取得
        /// </summary>
        /// <returns></returns>
        public static string GetNoImageFileName()
        {
            // The path is the Documents folder, then C_DOWNLOAD_PATH formatted with the Ma1
            // application version, then C_NOIMAGE_FILE. The image is written on first request when
            // it is missing.
            string dir = Path.Combine(
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                             string.Format(CComDef.C_DOWNLOAD_PATH, CData.Instance.Ma1APVersion)),
                CComDef.C_NOIMAGE_FILE);
            MakeNoImageFile(dir);
            return dir;
        }

        /// <summary>
        /// No Imageを作成
        /// </summary>
        /// <param name="fileName"></param>
        private static void MakeNoImageFile(string fileName)
        {
            // An existing file is kept as is and never refreshed from the resource. There is no
            // catch here, so a save error reaches the caller of GetNoImageFileName.
            if (!File.Exists(fileName))
            {
                Resources.NoImage.Save(fileName, ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// サムネイル作成
        /// </summary>
        /// <param name="imageFile"></param>
        /// <param name="thumbFile"></param>
        public static void MakeThumb(string imageFile, string thumbFile)
        {
            // Only files whose upper-cased extension equals C_EXT_JPG_, the extension ChgExt
            // appends, are handled; anything else returns at once.
            if (Path.GetExtension(imageFile).ToUpper().CompareTo(CComDef.C_EXT_JPG_) != 0)
                    return;
            System.Drawing.Image img = null;
            System.Drawing.Image image = null;
            try
            {
                // A missing source or an already existing thumbnail ends the call, so thumbnails
                // are never regenerated.
                if (!File.Exists(imageFile)) return;
                if (File.Exists(thumbFile)) return;
                img = System.Drawing.Image.FromFile(imageFile);
                // The abort callback is required by the API but always returns false. The result
                // is drawn at C_THUMB_SIZE width and height.
                image = img.GetThumbnailImage(CComDef.C_THUMB_SIZE.Width, CComDef.C_THUMB_SIZE.Height,
                       new System.Drawing.Image.GetThumbnailImageAbort(() => { return false; }),
                       IntPtr.Zero);
                image.Save(thumbFile, System.Drawing.Imaging.ImageFormat.Jpeg);
                return;
            }
            catch (Exception e)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
            finally
            {
                // Both images are disposed here on every path, including the return inside try,
                // which releases the lock that FromFile holds on imageFile.
                if (img != null)
                {
                    img.Dispose();
                }
                if (image != null)
                {
                    image.Dispose();
                }
            }
            return;
        }

        /// <summary>
        /// 文字列→数値変換
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int ToInt(string str)
        {
            int i;
            // Null, empty, non-numeric and out-of-range text all give 0, so "0" and "abc" look the
            // same to callers.
            if (int.TryParse(str, out i))
            {
                return i;
            }
            return 0;
        }

        /// <summary>
        /// 拡張子をチェックして .JPG は変換後の拡張子に置き換え
        /// </summary>
        /// <param name="fileName"></param>
        public static string ChgExt(string fileName)
        {
            string fnanme = Path.GetFileNameWithoutExtension(fileName);
            // A name whose upper-cased extension equals C_EXT_JPG gets that extension replaced
            // with C_EXT_JPG_ in the same folder.
            if (Path.GetExtension(fileName).ToUpper() == CComDef.C_EXT_JPG)
            {
                fnanme += CComDef.C_EXT_JPG_;
            }
            else
            {
                // In this branch the whole input becomes the second argument of Path.Combine,
                // which returns it unchanged when it is an absolute path.
                fnanme = fileName;
            }
            return Path.Combine(Path.GetDirectoryName(fileName), fnanme);
        }

        /// <summary>
        /// パスワード表示用文字列取得
        /// </summary>
        /// <param name="pass">パスワード</param>
        /// <returns>表示用文字列</returns>
        public static string DispPasswd(string pass)
        {
            string rtn = "";
            // Only the first character is shown, followed by three asterisks whatever the length,
            // so "secret" becomes "s***". Null or empty input gives an empty string.
            if (!string.IsNullOrEmpty(pass))
            {
                rtn = pass.Substring(0, 1) + "***";
            }
            return rtn;
        }

        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="msg"></param>
        public static void ShowError(IWin32Window owner, string msg)
        {
            // Before the box appears, the viewer window is activated and restored if minimized.
            // With no viewer, the box is shown without that step.
            if (CData.Instance.Viewer != null)
            {
                CData.Instance.Viewer.Activate();
                if (CData.Instance.Viewer.WindowState == FormWindowState.Minimized)
                {
                    CData.Instance.Viewer.WindowState = FormWindowState.Normal;
                }
            }
            string progName = "証憑ビューワー";
            // owner may be null, as SendMsg passes it. The title is fixed and the icon is
            // Asterisk.
            CMsgBox.Show(owner, msg, progName,
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 連携要求エラーメッセージ表示
        /// </summary>
        /// <param name="code"></param>
        public static void ShowRiyuMessage(int code)
        {
            // Code 0 shows nothing, and codes 1 to 8 each show their own text. Every other value
            // shows the generic link error, and all of these are owned by the viewer window.
            switch (code)
            {
                case 1:// [1]1：既に連携済みです。　　　　　　　　　　：赤
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_1);
                    break;
                case 2:// [2]2：証憑キー情報が指定の仕訳に含まれていません。：赤
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_2);
                    break;
                case 3:// [3]3：証票キー・伝票IDが不正です。：赤
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_3);
                    break;
                case 4:// [4]4：証票キー情報を指定（複数指定は不可）　　：FW09：同一の伝票が含まれています。
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_4);
                    break;
                case 5:// [5]5：指定された仕訳は連携不可能状態です。　　：想定外のエラー
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_5);
                    break;
                case 6:// [6]6：伝票IDが不正です。　　　　　　　　　　　：想定外のエラー
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_6);
                    break;
                case 7:// [7]7：指定の証憑が仕訳に連携不可能な状態です。：SW10
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_7);
                    break;
                case 8:// [8]8：連携時にエラーが発生（参照資産エラー）　：想定外のエラー
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_8);
                    break;
                case 0:
                    break;
                default:
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_OTHER);
                    break;
            }
        }

        /// <summary>
        /// 現在のパスを返す
        /// </summary>
        /// <returns></returns>
        public static string GetBasePath()
        {
            // Returns the application base folder, not the process's current working directory.
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// ファイル名(N)形式の文字列返却
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetFileNameInSequence(string fileName)
        {
            try
            {
                string destFile = fileName;
                // The first alternative name gets number 2.
                int iCount = 2;

                // Example: with dir\report.pdf present, the result is dir\report (2).pdf. If that
                // also exists, the next candidate is built from the current one, so another " (n)"
                // is appended with n counting up from 3. The folder always comes from the original
                // fileName.
                while (File.Exists(destFile))
                {
                    string fileExt = System.IO.Path.GetExtension(destFile);
                    string onlyFileName = System.IO.Path.GetFileNameWithoutExtension(destFile);
                    onlyFileName = string.Format("{0} ({1})", onlyFileName, iCount++) + fileExt;
                    destFile = Path.Combine(Path.GetDirectoryName(fileName), onlyFileName);
                }
                return destFile;
            }
            catch (Exception e)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
            // Only an exception, such as one from an invalid path, falls back to the unchanged
            // name.
            return fileName;
        }

        /// <summary>
        /// メモリ解放
        /// </summary>
        /// <param name="ptr"></param>
        public static void FreeMemory(IntPtr ptr)
        {
            // Zero pointers are skipped so callers can free unconditionally, and a failing free is
            // logged, not thrown. Pass only pointers that came from AllocHGlobal, as FreeHGlobal
            // expects.
            if (ptr != IntPtr.Zero)
            {
                try
                {
                    Marshal.FreeHGlobal(ptr);
                }
                catch (Exception e)
                {
                    CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
                }
            }
        }

        /// <summary>
        /// 指定のファイル/フォルダのみ[FileAttributes.Hidden](隠しフォルダ)属性をセットします
        /// </summary>
        /// <param name="path"></param>
        public static void SetAttributesHidden(string path)
        {
            // A folder is checked first, then a file, and a path that is neither is left alone.
            // Only the named item gets the flag, not its contents.
            if (Directory.Exists(path))
            {
                DirectoryInfo dir = new DirectoryInfo(path);
                dir.Attributes |= FileAttributes.Hidden;
            }
            else if (File.Exists(path))
            {
                FileInfo file = new FileInfo(path);
                file.Attributes |= FileAttributes.Hidden;
            }
        }
    }
}
