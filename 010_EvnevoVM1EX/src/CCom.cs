/*
 * Collects the static helpers the viewer uses for inter-process messaging, the shared voucher
 * dataset, files and dialogs. Outgoing notices and requests are marshaled into unmanaged memory
 * and sent to another window as a COPYDATASTRUCT. GetMessage copies an incoming payload into a
 * fresh buffer, which the receiver must later release with FreeMemory. The DaImage and DaLink
 * tables of CData.Instance.DsSyohyo hold image rows and their links to journal entries. Link edits
 * recompute the image row's status from its DaLink rows, and changes are committed with
 * AcceptChanges. The remaining helpers handle folders, thumbnails, key and password text, and
 * error dialogs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;
using Evnevo.VCAM.Model;
using Evnevo.VM1EX.SyohyoData;

namespace Evnevo.VM1EX
{
    /// <summary>
    /// 共通クラス
    /// </summary>
    public static class CCom
    {
        #region コントロールメソッド

        /// <summary>
        /// ウィンドウにメッセージを送信
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        /// <param name="Msg">ウィンドウメッセージコード</param>
        /// <param name="wParam">追加パラメータ</param>
        /// <param name="lParam">追加パラメータ</param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        #endregion

        #region メソッド

        /// <summary>
        /// メッセージ送信処理
        /// </summary>
        /// <param name="hwnd">送信先ハンドル</param>
        /// <param name="msgId">メッセージID</param>
        /// <param name="data">構造体</param>
        /// <param name="data2">構造体(証憑データ用)</param>
        /// <returns></returns>
        public static int SendMsg(IntPtr hwnd, int msgId, object data, object data2 = null)
        {
            // Both pointers start as Zero so the finally block can pass them to FreeMemory whether
            // or not the switch or the later allocation reached them.
            IntPtr structPtr = System.IntPtr.Zero;
            IntPtr param = System.IntPtr.Zero;

            // Stays 0 for message IDs that carry no payload, so the receiver gets cbData 0 and
            // lpData 0 alongside the ID.
            int msgSize = 0;
            int ret = 0;

            try
            {
                switch (msgId)
                {
                    // Each payload case allocates exactly the marshaled size of its struct and
                    // copies the struct in. If data is not that struct, the cast throws; the catch
                    // logs it, the finally frees what was allocated, and the method returns 0.
                    case CComDef.ID_NOTICE_STATUS:  // ステータス通知
                        // The log entry is written before marshaling, so a message whose payload
                        // fails to marshal is still logged.
                        CLog.Instance.OutSendMsg(hwnd, msgId, data, null);

                        // 構造体をIntPtr領域に書き込む
                        msgSize = Marshal.SizeOf(typeof(DT_NOTICE_STATUS));
                        structPtr = Marshal.AllocHGlobal(msgSize);
                        Marshal.StructureToPtr((DT_NOTICE_STATUS)data, structPtr, false);
                        break;

                    case CComDef.ID_NOTICE_END_JUDGE:  // 終了判定結果通知
                        CLog.Instance.OutSendMsg(hwnd, msgId, data, null);

                        // 構造体をIntPtr領域に書き込む
                        msgSize = Marshal.SizeOf(typeof(DT_NOTICE_END_JUDGE));
                        structPtr = Marshal.AllocHGlobal(msgSize);
                        Marshal.StructureToPtr((DT_NOTICE_END_JUDGE)data, structPtr, false);
                        break;

                    // View-end, proxy, shared-certificate and link-info requests send only the ID,
                    // with no payload buffer.
                    case CComDef.ID_NOTICE_VIEW_END:  // ビューワー終了通知
                        CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                        break;

                    case CComDef.ID_REQ_PROXY_INFO:	// プロキシ情報要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                        break;

                    case CComDef.ID_REQ_KC_CERT:	// 共通認証情報要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                        break;

                    case CComDef.ID_REQ_LINK_INFO:  // 紐付け情報要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                        break;

                    case CComDef.ID_REQ_SWK_NARROW:  // 仕訳絞込要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data, null);

                        // 構造体をIntPtr領域に書き込む
                        msgSize = Marshal.SizeOf(typeof(DT_REQ_SWK_NARROW));
                        structPtr = Marshal.AllocHGlobal(msgSize);
                        Marshal.StructureToPtr((DT_REQ_SWK_NARROW)data, structPtr, false);
                        break;

                    case CComDef.ID_REQ_SEND_AUTO_SWK:  // 自動仕訳送信要求
                        CLog.Instance.OutSendMsg(hwnd, msgId, data, null);
                        // SwkCount from the header decides the buffer size, so the header and the
                        // item list in data2 must agree.
                        int SwkCount = ((DT_REQ_SEND_AUTO_SWK_HEAD)data).SwkCount;

                        int headLen = Marshal.SizeOf(typeof(DT_REQ_SEND_AUTO_SWK_HEAD));
                        int itemLen = Marshal.SizeOf(typeof(DT_REQ_SEND_AUTO_SWK_ITEM));
                        // The items are laid out back to back after the header. For example, a
                        // 12-byte header and 3 items of 40 bytes give 12 + 40 * 3 = 132 bytes,
                        // with items at offsets 12, 52 and 92.
                        msgSize = headLen + itemLen * SwkCount;

                        // 構造体をIntPtr領域に書き込む
                        structPtr = Marshal.AllocHGlobal(msgSize);
                        Marshal.StructureToPtr((DT_REQ_SEND_AUTO_SWK_HEAD)data, structPtr, false);

                        // With no data2 or a zero count only the header is written; otherwise the
                        // list must hold at least SwkCount items.
                        if (data2 != null && SwkCount > 0)
                        {
                            List<DT_REQ_SEND_AUTO_SWK_ITEM> item = (List<DT_REQ_SEND_AUTO_SWK_ITEM>)data2;
                            for (int i = 0; i < SwkCount; i++)
                            {
                                // Each item's address is the buffer start plus the header length
                                // plus i item lengths.
                                IntPtr itemPtr = new IntPtr((int)structPtr + headLen + itemLen * i);
                                Marshal.StructureToPtr(item[i], itemPtr, false);
                            }
                        }
                        break;

                    // Unknown IDs show an error naming the handle, the ID and the ID's name, and
                    // return 0 without sending anything.
                    default:
                        ShowError(null, string.Format(CComDef.C_MSG_ERR_SENDMSG, hwnd, msgId, CCom.GetMsgIDName(msgId)));
                        return 0;
                }

                // コピーデータ書き込み
                COPYDATASTRUCT copyData = new COPYDATASTRUCT();
                // dwData carries the message ID, cbData the payload length and lpData the payload
                // address, so the receiver can tell messages apart before reading the payload.
                copyData.dwData = (uint)msgId;
                copyData.cbData = (uint)msgSize;
                copyData.lpData = (uint)(int)structPtr;

                // コピーデータ要素をIntPtr領域に書き込む
                param = Marshal.AllocHGlobal(Marshal.SizeOf(copyData));
                Marshal.StructureToPtr(copyData, param, false);

                // ウィンドウにメッセージ送信
                ret = SendMessage(hwnd, CComDef.C_WM_COPYDATA, CData.Instance.HandleViewer, param);
            }
            catch (Exception ex)
            {
                // Failures are only logged, and ret then stays 0.
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                FreeMemory(structPtr);
                FreeMemory(param);
            }

            return ret;
        }

        /// <summary>
        /// メッセージ取得処理
        /// </summary>
        /// <param name="m">メッセージデータ</param>
        /// <returns></returns>
        public static MSG GetMessage(Message m)
        {
            // Starts as a default MSG, so a failure returns id 0, size 0 and a Zero data pointer.
            MSG msg = new MSG();
            try
            {
                // IntPtrからCOPYDATASTRUCT型に変換
                COPYDATASTRUCT copyData = (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));

                // メモリー確保
                IntPtr data = Marshal.AllocHGlobal((int)copyData.cbData);

                // データ部のメモリー領域取得
                CopyMemory((IntPtr)(long)copyData.lpData, data, (int)copyData.cbData);
                msg.id = (int)copyData.dwData;
                // msg.size keeps cbData so handlers know how many bytes msg.data holds.
                msg.size = (int)copyData.cbData;
                msg.data = data;
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }

            return msg;
        }

        /// <summary>
        /// キー名称返却処理
        /// </summary>
        /// <param name="keys">キー配列値</param>
        /// <returns></returns>
        public static string GetKeysString(Keys keys)
        {
             // Builds a label from the modifier flags in the order Ctrl, Shift, Alt, joined by
             // "+", then appends the remaining key.
             string ret = "";

            if ((keys & Keys.Control) > 0)
            {
                ret = "Ctrl";
            }
            if ((keys & Keys.Shift) > 0)
            {
                if (ret != "") ret += "+";
                ret += "Shift";
            }
            if ((keys & Keys.Alt) > 0)
            {
                if (ret != "") ret += "+";
                ret += "Alt";
            }
            // Only two or more modifiers exceed five characters ("Shift" alone is exactly five),
            // so only those get a line break before the key. For example, Ctrl+Shift+A yields
            // "Ctrl+Shift", a newline, then "+A".
            if (ret.Length > 5)
            {
                ret += "\n";
            }
            
            if (ret != "")
            {
                ret += "+";
            }

            // Clearing the modifier bits leaves only the key code to name. With modifiers alone
            // this is Keys.None, so Keys.Control gives "Ctrl+None".
            Keys tmp = keys & ~(Keys.Control | Keys.Shift | Keys.Alt);

            switch (tmp)
            {
                // Left and Right are shown as arrows; any other key uses its enum name, so F5
                // becomes "F5".
                case Keys.Left:
                    ret += "←";
                    break;

                case Keys.Right:
                    ret += "→";
                    break;

                default:
                    ret += Enum.GetName(typeof(Keys), tmp);
                    break;

            }

            return ret;
        }

        /// <summary>
        /// メッセージ名称返却処理
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <returns></returns>
        public static string GetMsgIDName(int id)
        {
            // Maps a message ID to its constant's name for logs and error text; unknown IDs fall
            // back to the number itself.
            var msg = "";

            switch (id)
            {
                case CComDef.ID_SEND_KEYS:
                    msg = "ID_SEND_KEYS";
                    break;
                case CComDef.ID_REQ_STATUS:
                    msg = "ID_REQ_STATUS";
                    break;
                case CComDef.ID_NOTICE_STATUS:
                    msg = "ID_NOTICE_STATUS";
                    break;
                case CComDef.ID_REQ_LINK_INFO:
                    msg = "ID_REQ_LINK_INFO";
                    break;
                case CComDef.ID_NOTICE_LINK_INFO:
                    msg = "ID_NOTICE_LINK_INFO";
                    break;
                case CComDef.ID_REQ_END_JUDGE:
                    msg = "ID_REQ_END_JUDGE";
                    break;
                case CComDef.ID_NOTICE_END_JUDGE:
                    msg = "ID_NOTICE_END_JUDGE";
                    break;
                case CComDef.ID_REQ_END:
                    msg = "ID_REQ_END";
                    break;
                case CComDef.ID_NOTICE_VIEW_END:
                    msg = "ID_NOTICE_VIEW_END";
                    break;
                case CComDef.ID_NOTICE_LINK_TEMP:
                    msg = "ID_NOTICE_LINK_TEMP";
                    break;
                case CComDef.ID_NOTICE_LINK_CAN_TEMP:
                    msg = "ID_NOTICE_LINK_CAN_TEMP";
                    break;
                case CComDef.ID_REQ_KC_CERT:
                    msg = "ID_REQ_KC_CERT";
                    break;
                case CComDef.ID_NOTICE_KC_CERT:
                    msg = "ID_NOTICE_KC_CERT";
                    break;
                case CComDef.ID_REQ_PROXY_INFO:
                    msg = "ID_REQ_PROXY_INFO";
                    break;
                case CComDef.ID_NOTICE_PROXY_INFO:
                    msg = "ID_NOTICE_PROXY_INFO";
                    break;
                case CComDef.ID_NOTICE_SWK:
                    msg = "ID_NOTICE_SWK";
                    break;
                case CComDef.ID_REQ_SWK_NARROW:
                    msg = "ID_REQ_SWK_NARROW";
                    break;
                case CComDef.ID_NOTICE_SWK_NARROW:
                    msg = "ID_NOTICE_SWK_NARROW";
                    break;
                case CComDef.ID_REQ_SEND_AUTO_SWK:
                    msg = "ID_REQ_SEND_AUTO_SWK";
                    break;
                case CComDef.ID_NOTICE_SEND_AUTO_SWK:
                    msg = "ID_NOTICE_SEND_AUTO_SWK";
                    break;
                case CComDef.ID_NOTICE_FEEDBACK:
                    msg = "ID_NOTICE_FEEDBACK";
                    break;
                default:
                    msg = id.ToString();
                    break;
            }

            return msg;
        }

        /// <summary>
        /// ステータスメッセージ送信
        /// </summary>
        /// <param name="sts">ステータス区分</param>
        /// <param name="msg">ステータスコメント</param>
        /// <returns></returns>
        public static int SendMsgStatus(EV_STATUS sts, string msg)
        {
            // ステータス情報送信
            DT_NOTICE_STATUS notStatus = new DT_NOTICE_STATUS();
            // The status notice identifies the viewer by its version and window handle.
            notStatus.nVer = CData.Instance.ViewerVersion;
            notStatus.hWnd = (int)CData.Instance.HandleViewer;
            notStatus.nStatus = sts;
            // The comment is cut to at most 100 Shift_JIS bytes before it is marshaled into the
            // fixed struct.
            notStatus.StatusComment = CCom.MidB(msg, 1, 100);

            // Status notices always go to the HandleMa1 window.
            return SendMsg(CData.Instance.HandleMa1, CComDef.ID_NOTICE_STATUS, notStatus);
        }

        /// <summary>
        /// メモリデータのコピー
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dst">コピー先</param>
        /// <param name="size">サイズ</param>
        public static void CopyMemory(IntPtr src, IntPtr dst, int size)
        {
            // Null pointers or a zero size make this a no-op rather than an exception.
            if (src == System.IntPtr.Zero || dst == System.IntPtr.Zero || size == 0)
            {
                return;
            }

            // コピー元のメモリーを配列にコピー
            var buffer = new byte[size];
            // Marshal.Copy only moves data between unmanaged memory and managed arrays, so the
            // bytes pass through a temporary array of the same size.
            System.Runtime.InteropServices.Marshal.Copy(src, buffer, 0, size);

            // 配列からコピー先のメモリーに書き込む
            System.Runtime.InteropServices.Marshal.Copy(buffer, 0, dst, size);
        }

        /// <summary>
        /// 文字列取得処理（バイト指定）
        /// </summary>
        /// <param name="stTarget">対象文字列</param>
        /// <param name="iStart">開始バイト</param>
        /// <param name="iByteSize">取得バイト数</param>
        /// <returns></returns>
        public static string MidB(string stTarget, int iStart, int iByteSize)
        {
            // Byte counts are measured in Shift_JIS, where most Japanese characters take two
            // bytes.
            System.Text.Encoding cs = System.Text.Encoding.GetEncoding("Shift_JIS");

            var bytes = cs.GetBytes(stTarget);
            // A string whose encoded length is below the byte limit is returned unchanged.
            // Otherwise iStart is 1-based, so MidB(s, 1, 100) keeps the first 100 bytes.
            if (bytes.Length < iByteSize)
            {
                return stTarget;
            }

            // A double-byte character cut at the end boundary does not decode back to the original
            // character.
            return cs.GetString(bytes, iStart - 1, iByteSize);
        }

        /// <summary>
        /// 証憑データ作成処理
        /// </summary>
        /// <param name="inf">証憑イメージ情報</param>
        /// <param name="imageFileName">伝票イメージファイル名</param>
        /// <param name="thumbFileName">伝票イメージ縮小版ファイル名</param>
        public static void MakeDaImage(EvidenceImageEx inf, string imageFileName, string thumbFileName)
        {
            try
            {
                var ds = CData.Instance.DsSyohyo;

                var imageTable = ds.DaImage;

                // 編集フラグによるステータス取得
                short status = inf.Edited == 1 ? (short)0 : (short)-1;

                DsSyohyo.DaImageRow row = imageTable.NewDaImageRow();

                // 該当証憑の検索
                DsSyohyo.DaImageRow[] rowSelect
                    = (DsSyohyo.DaImageRow[])imageTable.Select(string.Format("UniKCd={0} and Uuid='{1}'", inf.UniCCd, inf.Uuid));
                // Rows are keyed by company code and Uuid. A new key gets a row with status -1 and
                // no rotation; an existing key keeps its row and its imageRoll. Both then receive
                // the fields below.
                if (rowSelect.Length == 0)
                {
                    row = imageTable.NewDaImageRow();
                    row.UniKCd = inf.UniCCd;
                    row.Uuid = inf.Uuid;
                    row.status = (short)-1;
                    row.imageRoll = 0;
                    imageTable.Rows.Add(row);
                }
                else
                {
                    row = rowSelect[0];
                }

                // 各種フィールドを更新
                row.GroupNo = inf.GroupNo;
                row.RelationNo = inf.RelationNo;
                row.JunNo = inf.JunNo;
                row.Kind = inf.Kind;
                row.EviNo = inf.EviNo;
                row.Edited = inf.Edited;
                row.FileName = imageFileName;
                row.FileNameThumb = thumbFileName;
                // Overwrites the -1 set for a new row, so after this call the stored status
                // follows the Edited flag.
                row.status = status;

                // AcceptChanges commits pending changes in every table of the dataset, not just
                // this row.
                ds.AcceptChanges();
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 証憑データ削除処理
        /// </summary>
        /// <param name="uniKCd">統一企業コード</param>
        /// <param name="uuid">証憑キー</param>
        public static void MakeDaImageDelete(long uniKCd, string uuid)
        {
            try
            {
                var ds = CData.Instance.DsSyohyo;
                var imageTable = ds.DaImage;

                DsSyohyo.DaImageRow row = imageTable.NewDaImageRow();

                // 該当証憑の検索
                DsSyohyo.DaImageRow[] rowSelect
                    = (DsSyohyo.DaImageRow[])imageTable.Select(string.Format("UniKCd={0} and Uuid='{1}'", uniKCd, uuid));
                // A key that is already present is left as it is. Only an unknown key gets a new
                // row with status 9, so it is recorded as deleted.
                if (rowSelect.Length == 0)
                {
                    // 無い場合は削除証憑として追加
                    row = imageTable.NewDaImageRow();
                    row.UniKCd = uniKCd;
                    row.Uuid = uuid;
                    row.status = (short)9;  // 削除
                    row.imageRoll = 0;
                    imageTable.Rows.Add(row);

                    ds.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 証憑ビューワーデータ取得処理
        /// </summary>
        /// <returns></returns>
        public static DsSyohyo.DaImageRow[] GetViewData()
        {
            string filter;
            string sort = "GroupNo, JunNo";

            // ビューワ対象を検索
            filter = string.Format("Kind={0} and status IN ({1}, {2}, {3})", (short)1
                                , (int)E_SYOHYO_STATUS.MAYBE_ATTACH
                                , (int)E_SYOHYO_STATUS.ATTACH
                                , (int)E_SYOHYO_STATUS.ATTACH_EX);

            return (DsSyohyo.DaImageRow[])CData.Instance.DsSyohyo.DaImage.Select(filter, sort);
        }

        /// <summary>
        /// 画像回転状態更新処理
        /// </summary>
        /// <param name="uuid">Uuid</param>
        /// <param name="imageRoll">画像の回転状態(0:0° 1:90° 2:180° 3:270°)</param>
        public static void SetImageRoll(string uuid, short imageRoll)
        {
            // Matches on Uuid alone and updates only the first match; an unknown Uuid changes
            // nothing.
            string filter = string.Format("uuid = '{0}'", uuid);
            DsSyohyo.DaImageRow[] imageSelect = (DsSyohyo.DaImageRow[])CData.Instance.DsSyohyo.DaImage.Select(filter);
            if (imageSelect != null && imageSelect.Length != 0)
            {
                imageSelect[0].imageRoll = imageRoll;
                imageSelect[0].AcceptChanges();
            }
        }

        /// <summary>
        /// 紐付け情報取得
        /// </summary>
        /// <param name="shohyoKey">証憑キー</param>
        /// <param name="SwkSerNo">通番</param>
        /// <returns>DataRow</returns>
        public static DsSyohyo.DaLinkRow GetDaLink(string shohyoKey, int SwkSerNo)
        {
            try
            {
                // The lookup is limited to the current company code and to one entry number, so at
                // most the first matching link is returned.
                DataRow[] rows = CData.Instance.DsSyohyo.DaLink.Select(
                        string.Format("UniKCd={0} and uuid='{1}' and SwkSerNo={2}", CData.Instance.Uni_c_code, shohyoKey, SwkSerNo));
                if (rows != null && rows.Length != 0)
                {
                    return (DsSyohyo.DaLinkRow)rows[0];
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }

            // Null means either no match or a logged failure.
            return null;
        }

        /// <summary>
        /// 紐付け情報作成
        /// </summary>
        /// <param name="SwkSerNo">通番</param>
        /// <param name="denno">データ別伝票番号</param>
        /// <param name="shohyoKey">証憑キー</param>
        /// <param name="status">紐付けステータス</param>
        public static void MakeLinkData(int SwkSerNo, int denno, byte[] shohyoKey, E_SYOHYO_STATUS status)
        {
            var cData = CData.Instance;

            try
            {
                var ds = cData.DsSyohyo;
                var linkTable = ds.DaLink;
                // new Guid requires exactly 16 bytes. The key is stored as 32 hex digits without
                // hyphens ("N" format), the same form used to filter DaImage by Uuid.
                string key = new Guid(shohyoKey).ToString("N");

                // 選択画像であるか検索
                string filter = string.Format("Kind={0} and uuid='{1}'", (int)1, key);

                // ビューワに画像があるか確認する
                DataRow[] selected = CData.Instance.DsSyohyo.DaImage.Select(filter);
                // A link row is only created or updated when a Kind 1 image with this key is in
                // DaImage. An existing link keeps its key and entry number and only gets the new
                // denno and status.
                if (selected != null && selected.Length != 0)
                {
                    DsSyohyo.DaLinkRow linkRow = GetDaLink(key, SwkSerNo);
                    if (linkRow == null)
                    {
                        linkRow = linkTable.NewDaLinkRow();
                        linkRow.Uuid = key;
                        linkRow.SwkSerNo = SwkSerNo;
                        linkRow.denno = denno;
                        linkRow.UniKCd = cData.Uni_c_code;
                        linkRow.status = (short)status;
                        linkTable.Rows.Add(linkRow);
                    }
                    else
                    {
                        linkRow.denno = denno;
                        linkRow.status = (short)status;
                    }
                }

                // The image's status is recomputed from all of its link rows after the edit, so it
                // shows the lowest link status rather than just the one passed in.
                DsSyohyo.DaImageRow viewRow = GetViewDataByUuid(key);
                if (viewRow != null)
                {
                    // 紐付けステータスを更新
                    viewRow.status = GetImageStatus(key);
                }

                // When a real journal entry (SwkSerNo not 0) becomes not attached, the link row
                // kept under SwkSerNo 0, used for calls not made from an entry, is removed as
                // well. DeleteLinkData also recomputes the image status and commits.
                if (SwkSerNo != 0 && status == E_SYOHYO_STATUS.NOT_ATTACH)
                {
                    // 非添付になった場合 ("0" = 仕訳以外の呼出)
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
        /// 紐付け情報削除
        /// </summary>
        /// <param name="SwkSerNo">通番</param>
        /// <param name="shohyoKey">証憑キー</param>
        public static void DeleteLinkData(int SwkSerNo, byte[] shohyoKey)
        {
            var cData = CData.Instance;

            try
            {
                string key = new Guid(shohyoKey).ToString("N");

                // 紐付けデータを削除
                foreach (DsSyohyo.DaLinkRow row in cData.DsSyohyo.DaLink)
                {
                    if (row.UniKCd == cData.Uni_c_code && row.SwkSerNo == SwkSerNo && row.Uuid == key)
                    {
                        // Delete only marks the row until AcceptChanges below removes it. Select
                        // skips deleted rows, so GetImageStatus already ignores it.
                        row.Delete();
                        break;
                    }
                }

                DsSyohyo.DaImageRow viewRow = GetViewDataByUuid(key);
                if (viewRow != null)
                {
                    viewRow.status = GetImageStatus(key);
                }

                cData.DsSyohyo.AcceptChanges();
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 証憑画像ステータス取得
        /// </summary>
        /// <param name="uuid">証憑キー</param>
        /// <returns>ステータス</returns>
        public static short GetImageStatus(string uuid)
        {
            var cData = CData.Instance;

            string filter = string.Format("Uuid='{0}'", uuid);

            // Links are matched on Uuid only and sorted by status ascending, so the lowest status
            // among all links wins; links with status 2 and 1 give 1.
            DataRow[] select = cData.DsSyohyo.DaLink.Select(filter, "status");
            // -1 is returned when the image has no link rows at all.
            if (select == null || select.Length == 0)
            {
                // 該当行がない場合
                return (short)-1;
            }
            else
            {
                DsSyohyo.DaLinkRow row = (DsSyohyo.DaLinkRow)select[0];

                return row.status;
            }
        }

        /// <summary>
        /// 証憑ビューワーデータ取得処理
        /// </summary>
        /// <param name="uuid">証憑キー</param>
        public static DsSyohyo.DaImageRow GetViewDataByUuid(string uuid)
        {
            try
            {
                var cData = CData.Instance;

                // 同一キーが存在するか検索
                string filter = string.Format("Kind={0} and UniKCd={1} and Uuid='{2}'", CComDef.C_KIND_SHOHYO, cData.Uni_c_code, uuid);

                // Restricted to the voucher kind constant and the current company. Returns the
                // first match, or null on no match or a logged failure.
                DataRow[] select = cData.DsSyohyo.DaImage.Select(filter);

                if (select != null && select.Length != 0)
                {
                    return (DsSyohyo.DaImageRow)select[0];
                }

                return null;
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }

            return null;
        }

        /// <summary>
        /// 関連ファイル取得処理
        /// </summary>
        public static DsSyohyo.DaImageRow[] GetAttachFile()
        {
            try
            {
                // Kind 2 rows are returned regardless of status, in the same GroupNo, JunNo order
                // as GetViewData. The result is null only after a logged exception and an empty
                // array when nothing matches.
                string filter = string.Format("Kind={0}", 2);
                string sort = "GroupNo,JunNo";

                return (DsSyohyo.DaImageRow[])CData.Instance.DsSyohyo.DaImage.Select(filter, sort);
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }

            return null;
        }

        /// <summary>
        /// 証憑データ存在チェック
        /// </summary>
        /// <param name="uuids">証憑キー配列</param>
        /// <returns></returns>
        public static bool IsExistShohyo(Guid[] uuids)
        {
            // Returns false at the first Uuid with no DaImage row of any kind or company. An empty
            // array, or an exception that is logged, yields true.
            try
            {
                // 未登録の証憑キーを探す
                foreach (Guid uuid in uuids)
                {
                    string filter = string.Format("uuid='{0}'", uuid.ToString("N"));
                    DataRow[] select = CData.Instance.DsSyohyo.DaImage.Select(filter);
                    if (select == null || select.Length == 0)
                    {
                        // 見つからなかった場合は存在しない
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
        /// 画面のコントロール配列再帰取得処理
        /// </summary>
        /// <param name="top">上位コントロール</param>
        /// <returns></returns>
        public static Control[] GetAllControls(Control top)
        {
            // Depth-first pre-order: each child comes before its own descendants, and top itself
            // is not included, so a panel holding a button gives [panel, button].
            var buf = new ArrayList();
            foreach (Control ctrl in top.Controls)
            {
                buf.Add(ctrl);
                buf.AddRange(GetAllControls(ctrl));
            }
            return (Control[])buf.ToArray(typeof(Control));
        }

        /// <summary>
        /// フォルダ作成処理
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns></returns>
        public static void CreateDirectory(string path, bool attrHidden = true)
        {
            try
            {
                // ディレクトリの作成
                var info = System.IO.Directory.CreateDirectory(path);
                // Directory.CreateDirectory also succeeds for an existing folder, so the hidden
                // attribute is applied either way when attrHidden is true, which is the default.
                if (attrHidden)
                {
                    // ディレクトリの属性を隠し属性にする
                    info.Attributes |= System.IO.FileAttributes.Hidden;
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// フォルダ間コピー
        /// </summary>
        /// <param name="soucePath">ソースパス</param>
        /// <param name="destPath">コピー先パス</param>
        public static void CopyFiles(string soucePath, string destPath)
        {
            // Nothing is copied unless both folders already exist, and subfolders are not
            // descended into.
            if (System.IO.Directory.Exists(soucePath) == false) return;
            if (System.IO.Directory.Exists(destPath) == false) return;

            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(soucePath);
            foreach (var fi in dir.GetFiles())
            {
                // A failure on one file is logged without stopping the remaining files.
                try
                {
                    // The destination name goes through ChgExt, so a .JPG file is copied under the
                    // C_EXT_JPG_ extension, and that renamed path is what the existence check
                    // tests.
                    string pathNm = ChgExt(System.IO.Path.Combine(destPath, fi.Name));

                    // コピー先に既に存在するファイルはコピーしない
                    if (System.IO.File.Exists(pathNm)) continue;

                    // ファイルの上書き
                    fi.CopyTo(pathNm, true);
                }
                catch (Exception ex)
                {
                    CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
                }
            }
        }

        /// <summary>
        /// ファイルの移動
        /// </summary>
        /// <param name="souceFile">コピー元ファイル名</param>
        /// <param name="destFile">コピー先ファイル名</param>
        public static void MoveFile(string souceFile, string destFile)
        {
            try
            {
                // コピー実行
                System.IO.File.Copy(souceFile, destFile, true);

                // The source is deleted only after the copy succeeds, so a failed copy leaves it
                // in place; the copy replaces an existing destination.
                System.IO.File.Delete(souceFile);
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// フォルダ削除処理
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns></returns>
        public static bool DeleteDirectory(string path)
        {
            try
            {
                // Deletes recursively. A folder that does not exist counts as success, and only an
                // exception returns false.
                if (System.IO.Directory.Exists(path)) System.IO.Directory.Delete(path, true);

                return true;
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
                return false;
            }
        }

        /// <summary>
        /// サムネイル画像作成
        /// </summary>
        /// <param name="imageFile">イメージファイル名</param>
        /// <param name="thumbFile">サムネイルファイル名</param>
        public static void MakeThumb(string imageFile, string thumbFile)
        {
            // 拡張子がJPG以外はサムネイルを作成しない
            if (System.IO.Path.GetExtension(imageFile).ToUpper().CompareTo(CComDef.C_EXT_JPG_) != 0)
            {
                return;
            }

            Image loadImage = null;
            Image thumbImage = null;

            try
            {
                if (System.IO.File.Exists(imageFile) == false)
                {
                    return;
                }

                // The old thumbnail is removed before the image is loaded, so a load failure
                // leaves no thumbnail at all.
                if (System.IO.File.Exists(thumbFile))
                {
                    System.IO.File.Delete(thumbFile);
                }

                loadImage = Image.FromFile(imageFile);

                // GetThumbnailImage scales to exactly C_THUMB_SIZE without keeping the aspect
                // ratio, and the abort callback never aborts. The result is then saved as JPEG.
                thumbImage = loadImage.GetThumbnailImage(CComDef.C_THUMB_SIZE.Width, CComDef.C_THUMB_SIZE.Height,
                                       new Image.GetThumbnailImageAbort(() => false), IntPtr.Zero); //サムネイル画像を作成

                thumbImage.Save(thumbFile, System.Drawing.Imaging.ImageFormat.Jpeg); //保存
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Image.FromFile keeps the source file locked until the image is disposed, so both
                // images are released here on every path.
                if (loadImage != null) loadImage.Dispose();
                if (thumbImage != null) thumbImage.Dispose();
            }
        }

        /// <summary>
        /// 文字列を数値型に変換
        /// </summary>
        /// <param name="str">対象文字列</param>
        /// <returns></returns>
        public static int ToInt(string str)
        {
            int iRet;
            // Unparsable, empty, null or out-of-range input all yield 0, which cannot be told
            // apart from a real "0".
            if (int.TryParse(str, out iRet))
            {
                return iRet;
            }

            return 0;
        }

        /// <summary>
        /// 拡張子をＪＰＧに変更
        /// </summary>
        /// <param name="fileName">ファイルパス</param>
        /// <returns></returns>
        public static string ChgExt(string fileName)
        {
            string file = System.IO.Path.GetFileNameWithoutExtension(fileName);

            // The check ignores case. For example, C:\x\a.jpg becomes C:\x\a plus C_EXT_JPG_,
            // while C:\x\a.png comes back unchanged.
            if (System.IO.Path.GetExtension(fileName).ToUpper() == ".JPG")
            {
                file += CComDef.C_EXT_JPG_;
            }
            else
            {
                // JPGじゃない場合はそのまま
                file = fileName;
            }

            return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fileName), file);
        }

        /// <summary>
        /// パスワードマスク処理
        /// </summary>
        /// <param name="pass">パスワード</param>
        /// <returns></returns>
        public static string DispPasswd(string pass)
        {
            string ret = "";
            if (!string.IsNullOrEmpty(pass))
            {
                // Only the first character is kept, followed by three asterisks whatever the
                // length, so "secret" shows as "s***". Null or empty input gives an empty string.
                ret = pass.Substring(0, 1) + "***";
            }

            return ret;
        }

        /// <summary>
        /// エラーメッセージ表示処理
        /// </summary>
        /// <param name="owner">ウィンドウ</param>
        /// <param name="msg">メッセージ</param>
        public static void ShowError(IWin32Window owner, string msg)
        {
            // When the viewer form exists, it is activated and restored from minimized so the
            // dialog is not hidden behind it.
            if (CData.Instance.Viewer != null)
            {
                // 自画面を前面に表示
                CData.Instance.Viewer.Activate();
                if (CData.Instance.Viewer.WindowState == FormWindowState.Minimized)
                {
                    CData.Instance.Viewer.WindowState = FormWindowState.Normal;
                }
            }

            string ttl = "証憑ビューワー";
            // Every message here uses an OK box with the Information icon, titled with the
            // viewer's name.
            CMsgBox.Show(owner, msg, ttl, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 未紐づけ通知要理由メッセージ表示処理
        /// </summary>
        /// <param name="code">要因コード</param>
        public static void ShowRiyuMessage(int code)
        {
            // Codes 1 to 8 each have their own message, 0 shows nothing, and any other code gets
            // the generic message; all use the viewer form as owner.
            switch (code)
            {
                case 1:
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_1);
                    break;

                case 2:
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_2);
                    break;

                case 3:
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_3);
                    break;

                case 4:
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_4);
                    break;

                case 5:
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_5);
                    break;

                case 6:
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_6);
                    break;

                case 7:
                    ShowError(CData.Instance.Viewer, CComDef.C_MSG_ERR_LINK_7);
                    break;

                case 8:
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
        /// 現在のベースパス返却処理
        /// </summary>
        /// <returns></returns>
        public static string GetBasePath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// ファイル名に連番を付けて返却
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns></returns>
        public static string GetFileNameInSequence(string fileName)
        {
            try
            {
                string newFileName = fileName;
                // Numbering starts at 2, so the first free name after a.txt is a (2).txt.
                int index = 2;

                while (System.IO.File.Exists(newFileName))
                {
                    string extName = System.IO.Path.GetExtension(newFileName);
                    string noExtName = System.IO.Path.GetFileNameWithoutExtension(newFileName);

                    // The suffix is appended to the current candidate, not the original name. If
                    // a.txt and a (2).txt both exist, the next try is a (2) (3).txt.
                    noExtName = noExtName + string.Format(" ({0})", index++);

                    newFileName = noExtName + extName;
                    // The folder is always taken from the original path.
                    newFileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fileName), newFileName);
                }

                return newFileName;
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
            }

            // On an exception the original name is returned unchanged.
            return fileName;
        }

        /// <summary>
        /// メモリ開放処理
        /// </summary>
        /// <param name="ptr">アドレスハンドル</param>
        public static void FreeMemory(IntPtr ptr)
        {
            // Zero pointers are skipped, so callers can pass a pointer that was never allocated;
            // any other value must come from AllocHGlobal. The caller's variable is not reset.
            if (ptr != System.IntPtr.Zero)
            {
                try
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
                }
                catch (Exception ex)
                {
                    CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
                }
            }
        }

        #endregion
    }
}
