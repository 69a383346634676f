/*
 * Receives messages posted by a peer process, reads the raw memory each one carries into
 * marshalled structures, and turns them into viewer actions, updates of the shared CData
 * singleton, server downloads and reply messages. Action is the entry point: a static lock runs
 * messages one at a time, and a switch on the message id picks the branch. Branches that reach the
 * server call Auth, then a CImageDownloader method, then DeAuth in a finally block. Replies go out
 * through CCom.SendMsg to CData.HandleMa1, forwarded keystrokes go to DoKeyAction, and a failed
 * login ends the application through ApplicationExit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Evnevo.VCAM;
using Evnevo.VCAM.ComDef;
using Evnevo.VCAM.Model;
using Evnevo.VCAM.Web;
using Evnevo.VCAM.Web.Param;
using Evnevo.VM1EX.SyohyoData;

namespace Evnevo.VM1EX
{
    /// <summary>
    /// 分階会計双方向通信クラス
    /// </summary>
    public class CViewerAction
    {
        /// <summary>
        /// The lock object is static, so even when several CViewerAction objects exist, only one
        /// message is handled at a time across all of them.
        /// </summary>
        private static readonly object _lockObj = new object();

        #region --- 変数宣言 ---

        /// <summary>
        /// Set once in the constructor. Every viewer action and error dialog in this class goes to
        /// this form, so CData.Instance.Viewer must already be assigned when the object is created.
        /// </summary>
        private FSyohyoView _viewer = null;

        #endregion

        #region === コンストラクタ・デストラクタ ===

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CViewerAction()
        {
            // The reference is copied here. If CData.Instance.Viewer is replaced later, this
            // object keeps using the form it captured.
            _viewer = CData.Instance.Viewer;
        }

        #endregion //=== コンストラクタ・デストラクタ ===

        #region === メイン処理 ===

        /// <summary>
        /// ポストメッセージ受信アクション
        /// </summary>
        /// <param name="msg"></param> 
        public void Action( MSG msg )
        {
            // ロック
            lock ( _lockObj )
            {
                // The result starts as NORMAL. Only the link-info, feedback and non-image branches
                // overwrite it, and only the feedback branch reads it afterwards to choose its
                // status reply.
                KCAMErrCode result = KCAMErrCode.NORMAL;

                // The readable name of the message id is used only in log lines.
                string name = CCom.GetMsgIDName( msg.id );

                CLog cLog = CLog.Instance;
                // A new downloader is made for each message. The login that Auth sets up therefore
                // lasts only for this call, and each branch that logs in releases it with DeAuth
                // in a finally block.
                CImageDownloader dload = new CImageDownloader();
                CData cd = CData.Instance;

                // An exception thrown in any branch is caught below and only logged. In that case
                // the peer gets no reply for this message.
                try
                {
                    switch ( msg.id )
                    {
                        // A status request is answered at once with StartOk. It carries no
                        // payload.
                        case CComDef.ID_REQ_STATUS:
                        {
                            cLog.Out( $"[ACT ]{name}" );

                            // 証憑画面初期化正常終了
                            CCom.SendMsgStatus( EV_STATUS.StartOk, "起動処理完了" );
                            break;
                        }
                        // The payload is one DT_NOTICE_SWK_HEAD followed by ShohyoKeyCount
                        // DT_NOTICE_SWK_ITEM structures packed back to back. For example, with a
                        // 16-byte head and 24-byte items, item 2 starts 16 + 24 × 2 = 64 bytes
                        // past msg.data.
                        case CComDef.ID_NOTICE_SWK:
                        {
                            cLog.Out( $"[ACT ]{name}" );

                            // 仕訳選択通知
                            DT_NOTICE_SWK_HEAD head = new DT_NOTICE_SWK_HEAD();
                            Marshal.PtrToStructure( msg.data, head );
                            List<DT_NOTICE_SWK_ITEM> items = new List<DT_NOTICE_SWK_ITEM>();
                            Guid[] keys = new Guid[head.ShohyoKeyCount];
                            // Marshal.SizeOf gives the unmanaged size of each structure, so the
                            // offsets match the packed layout the sender wrote, not the managed
                            // object size.
                            int headSize = Marshal.SizeOf( typeof ( DT_NOTICE_SWK_HEAD ) );
                            int itemSize = Marshal.SizeOf( typeof ( DT_NOTICE_SWK_ITEM ) );

                            for ( int i = 0; i < head.ShohyoKeyCount; i++ )
                            {
                                DT_NOTICE_SWK_ITEM item = new DT_NOTICE_SWK_ITEM();

                                // IntPtr.Add moves the read position to item i. When
                                // ShohyoKeyCount is zero the loop does not run, and the viewer
                                // gets an empty item list.
                                Marshal.PtrToStructure( IntPtr.Add( msg.data, headSize + itemSize * i ), item );
                                items.Add( item );

                                // The Guid(byte[]) constructor needs exactly 16 bytes. Any other
                                // length throws, and the outer catch only logs it.
                                keys[ i ] = new Guid( item.ShohyoKey );
                            }

                            cLog.Out( $"[ACT ]{name} : SwkSerNo={head.SwkSerNo}, Result={head.Result}, isEdit={head.isEdit}, denno={head.denno}, ShohyoKeyCount={head.ShohyoKeyCount}" );

                            // Viewerへアクション通知
                            object [ ] param = { head, items };
                            // MOVE_SELECT receives an object array with the head at index 0 and
                            // the List of items at index 1. The viewer's handler must unpack it in
                            // that order.
                            _viewer.DoAction( E_ACTION.MOVE_SELECT, param );
                            break;
                        }
                        // This branch always answers the end-judge request with Result 1 and an
                        // empty reason, so the viewer never holds back the close.
                        case CComDef.ID_REQ_END_JUDGE:
                        {
                            cLog.Out( $"[ACT ]{name}" );
                            DT_NOTICE_END_JUDGE send = new DT_NOTICE_END_JUDGE();
                            send.Result = 1;	// 1:正常
                            send.RiyuCode = 0;
                            send.Riyu = "";

                            // SendMsg takes a head structure and five optional list or array
                            // payloads. Here only the head is sent, and the other five are null.
                            CCom.SendMsg( cd.HandleMa1, CComDef.ID_NOTICE_END_JUDGE, send, null, null, null, null, null );
                            break;
                        }
                        case CComDef.ID_REQ_END:
                        {
                            cLog.Out( $"[ACT ]{name}" );

                            // The end request runs the full shutdown sequence: stop the timer,
                            // notify the peer, end the task, and exit.
                            ApplicationExit();
                            break;
                        }
                        // The key payload is not logged through the generic name line. It is
                        // logged below together with its readable key text.
                        case CComDef.ID_SEND_KEYS:
                        {
                            DT_SEND_KEYS send = new DT_SEND_KEYS();
                            Marshal.PtrToStructure( msg.data, send );

                            // The integer is cast straight to Keys, so modifier bits such as
                            // Control or Shift arrive in the same value as the key code.
                            // DoKeyAction separates them again.
                            Keys keys = (Keys)send.keys;
                            string keysStr = CCom.GetKeysString( keys );

                            cLog.Out( $"[ACT ]{name}:{keysStr}" );
                            DoKeyAction( keys );
                            break;
                        }
                        #region ----- 証憑リンク情報通知 -----
                        // The link-info branch is the initial load. It stores the context values,
                        // fetches the table data, clears cached attachments, logs in, optionally
                        // fetches invoices, downloads the evidence, logs out and restarts the
                        // background timer. It then shows the viewer and sends the auto-journal
                        // request back to the peer.
                        case CComDef.ID_NOTICE_LINK_INFO:
                        {
                            cLog.Out( $"[ACT ]{name}" );

                            EvidenceImageEx[] evis = null;

                            DT_NOTICE_LINK_INFO_HEAD head = new DT_NOTICE_LINK_INFO_HEAD();
                            Marshal.PtrToStructure( msg.data, head );

                            // Uni_k_code and NendoGuid are written to the shared CData before any
                            // download. The download below and the later non-image request both
                            // pass this NendoGuid to the server.
                            cd.Uni_k_code = head.Uni_k_code;
                            cd.NendoGuid = new Guid( head.NendoGuid );

                            // The keys are decoded from the same head-then-items layout as the
                            // journal-selection notice. The Guid array is then handed to
                            // DoDownloadPatternEx as the records to fetch.
                            Guid[] keys = new Guid[head.ShohyoKeyCount];
                            int headSize = Marshal.SizeOf( typeof ( DT_NOTICE_LINK_INFO_HEAD ) );
                            int itemSize = Marshal.SizeOf( typeof ( DT_NOTICE_LINK_INFO_ITEM ) );

                            for ( int i = 0; i < head.ShohyoKeyCount; i++ )
                            {
                                DT_NOTICE_LINK_INFO_ITEM item = new DT_NOTICE_LINK_INFO_ITEM();

                                Marshal.PtrToStructure( IntPtr.Add( msg.data, headSize + itemSize * i ), item );

                                keys[ i ] = new Guid( item.ShohyoKey );
                            }

                            // 最優先で証憑タブ用のデータを取得する
                            dload.GetSyohyoData( cd.DsSyohyo );

                            // 更新日をチェックしてキャッシュデータを消去
                            CCom.DeleteDirectory( Path.Combine( dload.GetDownloadPath( dload.GetDownloadBasePath(  ) ), CComDef.C_DOWNLOAD_ATTACH_PATH ) );

                            // The try/finally makes DeAuth and the timer restart run on every
                            // exit. That includes a failed Auth, whose return leaves Action only
                            // after this finally block has run.
                            try
                            {
                                // A failed Auth has already shown the error, sent ErrOther and
                                // requested application exit. Returning here skips the viewer
                                // display and the auto-journal request.
                                if ( Auth( dload ) == false ) return;

                                // 請求書情報をリンク通知に先行して取得
                                if ( Properties.Settings.Default.LinkInvoice )
                                {
                                    // The invoice fetch runs only when the LinkInvoice setting is
                                    // on. A failure is logged and nothing more. The download that
                                    // follows still runs and overwrites result.
                                    result = dload.DoRequireInvoice(out var without, out var count );

                                    if ( result != KCAMErrCode.NORMAL)
                                    {
                                        cLog.Out( $"\t[RequireInvoice error]{dload.KcErrCode}:{dload.KcErrMessage}" );
                                    }
                                    else
                                    {
                                        cLog.Out( $"\t[RequireInvoice success]count={count}" );
                                    }
                                }

                                // ログインして証憑データを取得
                                result = dload.DoDownloadPatternEx( E_DOWN_PATTERN.PTN1, cd.NendoGuid, keys, _viewer, Properties.Settings.Default.FirstGetFileCount, out evis, true );
                            }
                            finally {
                                // Logout happens before the timer restart, so the background
                                // download the timer starts later has to log in again on its own.
                                dload.DeAuth( );

                                // 証憑データの完全ダウンロード用のタイマーを再始動する
                                _viewer.StartDownloadTimerStart( );
                            }

                            // 取得成功もしくは証憑データが0件だったらViewerの表示をさせる
                            if ( ( dload.KcErrCode == KCAMErrCode.NORMAL )
                              || ( dload.KcErrCode == KCAMErrCode.KCVS_E_SHOHYO_NOT_EXIST ) )
                            {
                                // Success is judged from dload.KcErrCode, which holds the
                                // downloader's last outcome. KCVS_E_SHOHYO_NOT_EXIST counts as
                                // success, so when no evidence exists the viewer is still shown
                                // and an empty request is still sent.
                                _viewer.DoAction( E_ACTION.INIT_SHOW, null );

                                // SwkCount starts at zero and is summed from the kept records
                                // below. When evis is null or empty, the request goes out with a
                                // count of zero and five empty lists.
                                DT_REQ_SEND_AUTO_SWK_HEAD sendHead = new DT_REQ_SEND_AUTO_SWK_HEAD();
                                sendHead.SwkCount = 0;

                                // The five lists run in parallel, with one entry per journal in
                                // the same order. Index n in every list describes the same
                                // journal, and SendMsg writes them out as count, keys, number
                                // count, numbers and item.
                                List<DT_REQ_SEND_AUTO_SWK_KEY_COUNT> sendHeadCounts   = new List<DT_REQ_SEND_AUTO_SWK_KEY_COUNT>(  );
                                List<DT_REQ_SEND_AUTO_SWK_KEY[]>     sendKeyArrays    = new List<DT_REQ_SEND_AUTO_SWK_KEY[]>(    );
                                List<DT_REQ_SEND_AUTO_SWK_NO_COUNT>  sendNoCounts     = new List<DT_REQ_SEND_AUTO_SWK_NO_COUNT>( );
                                List<DT_REQ_SEND_AUTO_SWK_NO[]>      sendNoArrays     = new List<DT_REQ_SEND_AUTO_SWK_NO[]>(     );
                                List<DT_REQ_SEND_AUTO_SWK_ITEM>      sendSwkItems     = new List<DT_REQ_SEND_AUTO_SWK_ITEM>(     );

                                // evis can be null when the download produced no records, so both
                                // null and empty skip the building step.
                                if ( evis != null && evis.Count() > 0 )
                                {
                                    // Records that share a non-empty PdfSentoEviNo are reduced to
                                    // the first one seen, while records with an empty value are
                                    // all kept. For example, A(P1), B(P1), C("") gives A and C, so
                                    // a multi-page PDF group sends its journals only once.
                                    List<string> pdfSendoNos = new List<string>(  );
                                    EvidenceImageEx[] targetEvis = new EvidenceImageEx[0];

                                    #region ----- 証憑レコード単位のデータから、明細レコード単位のデータ配列を作成する（サイドPDF複数対応） -----
                                    foreach ( EvidenceImageEx evi in evis )
                                    {
                                        if ( evi.PdfSentoEviNo != "" )
                                        {
                                            if ( pdfSendoNos.Contains( evi.PdfSentoEviNo ) == false )
                                            {
                                                pdfSendoNos.Add( evi.PdfSentoEviNo );

                                                Array.Resize( ref targetEvis, targetEvis.Length + 1 );
                                                targetEvis[ targetEvis.Length - 1 ] = evi;
                                            }
                                        }
                                        else
                                        {
                                            Array.Resize( ref targetEvis, targetEvis.Length + 1 );
                                            targetEvis[ targetEvis.Length - 1 ] = evi;
                                        }
                                    }
                                    #endregion

                                    #region ----- 通知先で必要となる件数情報を作成 -----
                                    // The total is kept as a short. In the default unchecked
                                    // context, a sum past 32767 wraps around to a negative value.
                                    foreach ( EvidenceImageEx evi in targetEvis )
                                    {
                                        sendHead.SwkCount += (short)evi.Shiwakes.Count();
                                    }
                                    #endregion

                                    #region ----- 通知先で必要となる各配列を作成 -----
                                    // Each journal of each kept record produces one entry in all
                                    // five lists. A record with no journals adds nothing.
                                    foreach ( EvidenceImageEx evi in targetEvis )
                                    {
                                        foreach ( ShiwakePresume item in evi.Shiwakes )
                                        {
                                            DT_REQ_SEND_AUTO_SWK_KEY_COUNT countItem = new DT_REQ_SEND_AUTO_SWK_KEY_COUNT(  );
                                            DT_REQ_SEND_AUTO_SWK_KEY[]     keyItems  = new DT_REQ_SEND_AUTO_SWK_KEY[0];

                                            DT_REQ_SEND_AUTO_SWK_NO_COUNT noCountItem = new DT_REQ_SEND_AUTO_SWK_NO_COUNT(   );
                                            DT_REQ_SEND_AUTO_SWK_NO[]     noItems     = new DT_REQ_SEND_AUTO_SWK_NO[0];

                                            DT_REQ_SEND_AUTO_SWK_ITEM item_send = new DT_REQ_SEND_AUTO_SWK_ITEM(  );

                                            // For a PDF group, every image row whose LeadJoin
                                            // equals the group number is linked to this journal. A
                                            // stand-alone record links only its own key and
                                            // number.
                                            if ( evi.PdfSentoEviNo != "" )
                                            {
                                                string sort = "GroupNo, JunNo";

                                                // An empty filter makes DataTable.Select return
                                                // every row, sorted by GroupNo and then JunNo. The
                                                // keys and numbers therefore follow the group order
                                                // of the pages.
                                                foreach ( DsSyohyo.DaImageRow row in CData.Instance.DsSyohyo.DaImage.Select( "", sort ) )
                                                {
                                                    if ( evi.PdfSentoEviNo == row.LeadJoin )
                                                    {
                                                        Array.Resize( ref keyItems, keyItems.Length + 1 );
                                                        Array.Resize( ref noItems , noItems.Length  + 1 );

                                                        // The row's Uuid text is parsed into a Guid and sent
                                                        // as 16 bytes. Text that is not a valid Guid throws,
                                                        // and the outer catch logs it.
                                                        keyItems[ keyItems.Length - 1 ] = new DT_REQ_SEND_AUTO_SWK_KEY() { ShohyoKey = new Guid( row.Uuid ).ToByteArray() };
                                                        // Keys and numbers are appended together, so
                                                        // position k in both arrays refers to the same image
                                                        // row.
                                                        noItems[ noItems.Length - 1 ] = new DT_REQ_SEND_AUTO_SWK_NO() { ShohyoNo = row.EviNo    };
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                Array.Resize( ref keyItems, keyItems.Length + 1 );
                                                Array.Resize( ref noItems , noItems.Length  + 1 );

                                                keyItems[ keyItems.Length - 1 ] = new DT_REQ_SEND_AUTO_SWK_KEY() { ShohyoKey = new Guid( evi.Uuid ).ToByteArray() };
                                                noItems[ noItems.Length - 1 ] = new DT_REQ_SEND_AUTO_SWK_NO() { ShohyoNo = evi.EviNo    };
                                            }

                                            // The counts are the array lengths, cast to short. The
                                            // receiver relies on them to know how many key and
                                            // number structures follow each count.
                                            countItem.ShohyoKeyCount = (short)keyItems.Count();
                                            noCountItem.ShohyoNoCount = (short)noItems.Count();

                                            #region ----- 明細項目をマッピング -----
                                            // The same set of journal fields is read back in the
                                            // feedback branch from DT_NOTICE_FEEDBACK_ITEM. A
                                            // field added here usually needs the matching field
                                            // there too.
                                            item_send.dent_no                  = item.dent_no;
                                            item_send.gyo_no                   = item.gyo_no;
                                            item_send.dent_date                = item.dent_date;
                                            item_send.dr_kmk_code              = item.dr_kmk_code;
                                            item_send.dr_kmk_name              = item.dr_kmk_name;
                                            item_send.dr_hoj_kmk_code          = item.dr_hoj_kmk_code;
                                            item_send.dr_hoj_kmk_name          = item.dr_hoj_kmk_name;
                                            item_send.dr_bmn_code              = item.dr_bmn_code;
                                            item_send.dr_bmn_name              = item.dr_bmn_name;
                                            item_send.dr_kazei_kubun_code      = item.dr_kazei_kubun_code;
                                            item_send.dr_jigyo_bunrui_code     = item.dr_jigyo_bunrui_code;
                                            item_send.dr_zei_shori_code        = item.dr_zei_shori_code;
                                            item_send.dr_keikasochi_code       = item.dr_keikasochi_code;
                                            item_send.dr_zeiritsu              = item.dr_zeiritsu;
                                            item_send.dr_kingaku               = item.dr_kingaku;
                                            item_send.dr_shohizei              = item.dr_shohizei;
                                            item_send.cr_kmk_code              = item.cr_kmk_code;
                                            item_send.cr_kmk_name              = item.cr_kmk_name;
                                            item_send.cr_hoj_kmk_code          = item.cr_hoj_kmk_code;
                                            item_send.cr_hoj_kmk_name          = item.cr_hoj_kmk_name;
                                            item_send.cr_bmn_code              = item.cr_bmn_code;
                                            item_send.cr_bmn_name              = item.cr_bmn_name;
                                            item_send.cr_kazei_kubun_code      = item.cr_kazei_kubun_code;
                                            item_send.cr_jigyo_bunrui_code     = item.cr_jigyo_bunrui_code;
                                            item_send.cr_zei_shori_code        = item.cr_zei_shori_code;
                                            item_send.cr_keikasochi_code       = item.cr_keikasochi_code;
                                            item_send.cr_zeiritsu              = item.cr_zeiritsu;
                                            item_send.cr_kingaku               = item.cr_kingaku;
                                            item_send.cr_shohizei              = item.cr_shohizei;
                                            item_send.tekiyo                   = item.tekiyo;
                                            item_send.hojo_tekiyo              = item.hojo_tekiyo;
                                            item_send.memo                     = item.memo;
                                            item_send.fusen1                   = item.fusen1;
                                            item_send.fusen2                   = item.fusen2;
                                            item_send.dent_shubetsu            = item.dent_shubetsu;
                                            item_send.predict_id               = item.predict_id;
                                            item_send.transaction_no           = item.transaction_no;
                                            #endregion

                                            // The five Add calls stay together so that the lists
                                            // remain aligned by index.
                                            sendHeadCounts.Add(  countItem  );
                                            sendKeyArrays .Add(  keyItems   );
                                            sendNoCounts  .Add(  noCountItem );
                                            sendNoArrays  .Add(  noItems     );
                                            sendSwkItems  .Add(  item_send  );
                                        }
                                    }
                                }
                                #endregion

                                // The request is sent after INIT_SHOW even when there are no
                                // journals. In that case the peer gets SwkCount zero and empty
                                // lists.
                                CCom.SendMsg( cd.HandleMa1, CComDef.ID_REQ_SEND_AUTO_SWK, sendHead, sendHeadCounts, sendKeyArrays, sendNoCounts, sendNoArrays, sendSwkItems );
                            }
                            else   // 異常
                            {
                                // On a download failure the code logs the error, shows a dialog
                                // over the viewer and sends ErrOther to the peer. The viewer is
                                // not told to show its initial screen.
                                cLog.Out( $"\t[失敗]{dload.KcErrCode}:{dload.KcErrMessage}" );

                                // The arguments fill C_MSG_ERR in this order: the operation label,
                                // the error code, and the error message.
                                string message = string.Format( CComDef.C_MSG_ERR, "証憑データダウンロード", dload.KcErrCode, dload.KcErrMessage );
                                CCom.ShowError( _viewer, message );
                                CCom.SendMsgStatus( EV_STATUS.ErrOther, dload.KcErrMessage);
                            }

                            break;
                        }
                        #endregion
                        #region ----- 仕訳リンク情報通知 -----
                        // Result 1 confirms the provisional link in the viewer. Result 0 does
                        // nothing. Any other value is logged and its reason code is shown to the
                        // user.
                        case CComDef.ID_NOTICE_LINK_TEMP:
                        {
                            cLog.Out( $"[ACT ]{name}" );
                            DT_NOTICE_LINK_TEMP resv = new DT_NOTICE_LINK_TEMP();
                            Marshal.PtrToStructure( msg.data, resv );

                            // 結果確認
                            if ( resv.Result == 1 )
                            {
                                // The decoded structure is passed to the viewer as it stands. The
                                // viewer reads SwkSerNo, denno and ShohyoKey from it to find the
                                // link.
                                _viewer.DoAction( E_ACTION.DECIDE_LINK_TEMP, resv );
                            }
                            else if ( resv.Result != 0 )
                            {
                                cLog.Out( $"→[失敗]{resv.RiyuCode}:{resv.Riyu}" );
                                CCom.ShowRiyuMessage( resv.RiyuCode );
                            }

                            break;
                        }
                        #endregion
                        #region ----- リンク仮申請確定通知⇒状態変化 -----
                        // This notice uses the same DT_NOTICE_LINK_TEMP layout as the link notice.
                        // Unlike that branch, every result other than 1, including 0, shows the
                        // reason message.
                        case CComDef.ID_NOTICE_LINK_CAN_TEMP:
                        {
                            cLog.Out( $"[ACT ]{name}" );
                            DT_NOTICE_LINK_TEMP resv = new DT_NOTICE_LINK_TEMP();
                            Marshal.PtrToStructure( msg.data, resv );

                            // 結果確認
                            if ( resv.Result == 1 )
                            {
                                _viewer.DoAction( E_ACTION.DECIDE_LINK_TEMP_CAN, resv ); }
                            else
                            {
                                cLog.Out( $"→[失敗]{resv.RiyuCode}:{resv.Riyu}" );
                                CCom.ShowRiyuMessage( resv.RiyuCode );
                            }

                            break;
                        }
                        #endregion
                        #region ----- プロキシ情報通知 -----
                        // The proxy notice only stores values in CData. Nothing is sent back to
                        // the peer.
                        case CComDef.ID_NOTICE_PROXY_INFO:
                        {
                            cLog.Out( $"[ACT ]{name}" );

                            DT_NOTICE_PROXY_INFO resv = new DT_NOTICE_PROXY_INFO();
                            Marshal.PtrToStructure( msg.data, resv );

                            // Both flags are true only for the value 1. Any other value counts as
                            // off.
                            cd.ProxyUse      = resv.Use      == 1;
                            cd.ProxyIEProxy  = resv.IEProxy  == 1;

                            // When the system proxy setting is chosen, the explicit host, port and
                            // credentials are cleared, so values from an earlier notice do not
                            // remain.
                            if ( resv.IEProxy == 1 )
                            {
                                cd.ProxyHost     = "";
                                cd.ProxyPort     = "";
                                cd.ProxyUserId   = "";
                                cd.ProxyPassword = "";
                            }
                            else
                            {
                                // Null strings from the marshalled structure are stored as empty
                                // strings, so later code in CData sees "" rather than null.
                                cd.ProxyHost     = resv.Address  ?? "";
                                cd.ProxyPort     = resv.Port     ?? "";
                                cd.ProxyUserId   = resv.UserId   ?? "";
                                cd.ProxyPassword = resv.Password ?? "";
                            }

                            // The password goes through CCom.DispPasswd before it is written to
                            // the log.
                            cLog.Out( $"\t[成功]Use={resv.Use}, IEProxy={resv.IEProxy}, Address='{cd.ProxyHost}', Port='{cd.ProxyPort}', UserId='{cd.ProxyUserId}', Password='{CCom.DispPasswd( cd.ProxyPassword )}'" );

                            break;
                        }
                        #endregion

                        #region ----- KC認証情報通知 -----
                        // The same payload is read as DT_NOTICE_JACLOUD_CERT or DT_NOTICE_KC_CERT
                        // depending on cd.IsKantaro, so the peer must send the layout that matches
                        // that flag.
                        case CComDef.ID_NOTICE_KC_CERT:
                        {
                            cLog.Out( $"[ACT ]{name}" );

                            if ( cd.IsKantaro )
                            {
                                DT_NOTICE_JACLOUD_CERT resv = new DT_NOTICE_JACLOUD_CERT();
                                Marshal.PtrToStructure( msg.data, resv );

                                if ( resv.Result == 1 )
                                {
                                    // In token mode only JwtToken is kept, and the office code,
                                    // user and password are cleared. On failure all four are
                                    // cleared, so no earlier credentials remain.
                                    cd.JimushoCode = 0;
                                    cd.UserId      = "";
                                    cd.Password    = "";
                                    cd.JwtToken    = resv.JwtToken ?? "";

                                    // At most the first 10 characters of the token are logged. For
                                    // example, a 25-character token appears as its first 10
                                    // characters followed by "...", while a 6-character token
                                    // appears whole.
                                    cLog.Out( $"\t[成功]KANTARO JwtToken={(cd.JwtToken.Length > 10 ? cd.JwtToken.Substring(0, 10) : cd.JwtToken)}..." );
                                }
                                else
                                {
                                    cd.JimushoCode = 0;
                                    cd.UserId      = "";
                                    cd.Password    = "";
                                    cd.JwtToken    = "";

                                    cLog.Out( $"\t[失敗]{resv.RiyuCode}:{resv.Riyu ?? ""}" );
                                }
                            }
                            else
                            {
                                DT_NOTICE_KC_CERT resv = new DT_NOTICE_KC_CERT();
                                Marshal.PtrToStructure( msg.data, resv );

                                if ( resv.Result == 1 )
                                {
                                    // In ID mode the office code, user and password come from the
                                    // notice and the token is cleared. CData therefore holds only
                                    // one kind of credential at a time.
                                    cd.JimushoCode = resv.JimushoCode;
                                    cd.UserId      = resv.UserId    ?? "";
                                    cd.Password    = resv.Password  ?? "";
                                    cd.JwtToken    = "";

                                    cLog.Out( $"\t[成功]Result{resv.Result}, JimushoCode={resv.JimushoCode}, UserId={resv.UserId ?? ""}, Password={CCom.DispPasswd( resv.Password ?? "" )}" );
                                }
                                else
                                {
                                    cd.JimushoCode = 0;
                                    cd.UserId      = "";
                                    cd.Password    = "";
                                    cd.JwtToken    = "";

                                    cLog.Out( $"\t[失敗]{resv.RiyuCode}:{resv.Riyu ?? ""}" );
                                }
                            }

                            break;
                        }
                        #endregion

                        #region ----- 仕訳絞り込み完了通知 -----
                        // The narrowing notice logs 0 as no journals and 1 as success. Only -1
                        // shows the reason message, and every other value, including 0, notifies
                        // the viewer.
                        case CComDef.ID_NOTICE_SWK_NARROW:
                        {
                            cLog.Out( $"[ACT ]{name}" );

                            DT_NOTICE_SWK_NARROW resv = new DT_NOTICE_SWK_NARROW();
                            Marshal.PtrToStructure( msg.data, resv );

                            cLog.Out( $"→{( resv.Result == 0 ? "0:仕訳なし" : ( resv.Result == 1 ? "1:絞り込み成功" : "[失敗]エラー" ) )}" );

                            if ( resv.Result != -1 )
                            {
                                _viewer.DoAction( E_ACTION.NOTICE_SWK_NARROW, null );
                            }
                            else
                            {
                                CCom.ShowRiyuMessage( resv.RiyuCode );
                            }

                            break;
                        }
                        #endregion

                        #region ----- リンク仮申請確定（複数件）通知⇒状態変化 -----
                        // The reply uses the request layout: a head, then for each journal a key
                        // count, its keys, a number count, its numbers and one item. No structure
                        // stores its offset, so every position is rebuilt from counts and
                        // unmanaged sizes.
                        case CComDef.ID_NOTICE_SEND_AUTO_SWK:
                        {
                            cLog.Out( $"[ACT ]{name}" );
                            DT_NOTICE_SEND_AUTO_SWK_HEAD resv = new DT_NOTICE_SEND_AUTO_SWK_HEAD();
                            Marshal.PtrToStructure( msg.data, resv );

                            // keyChkNo is the total number of keys in the journals already read.
                            // Numbers are read with the same count, so it also counts the number
                            // structures before journal i.
                            int keyChkNo = 0;
                            int headCountSize      = Marshal.SizeOf( typeof ( DT_REQ_SEND_AUTO_SWK_KEY_COUNT ) );
                            int keySize            = Marshal.SizeOf( typeof ( DT_REQ_SEND_AUTO_SWK_KEY       ) );
                            int noCountSize        = Marshal.SizeOf( typeof ( DT_REQ_SEND_AUTO_SWK_NO_COUNT  ) );
                            int noSize             = Marshal.SizeOf( typeof ( DT_REQ_SEND_AUTO_SWK_NO        ) );

                            int headSize = Marshal.SizeOf( typeof ( DT_NOTICE_SEND_AUTO_SWK_HEAD ) );
                            int itemSize = Marshal.SizeOf( typeof ( DT_NOTICE_SEND_AUTO_SWK_ITEM ) );

                            IntPtr status = msg.data;

                            for ( int i = 0; i < resv.SwkCount; i++ )
                            {
                                DT_REQ_SEND_AUTO_SWK_KEY_COUNT itemCnt = new DT_REQ_SEND_AUTO_SWK_KEY_COUNT(   );
                                DT_REQ_SEND_AUTO_SWK_KEY[]     keys    = new DT_REQ_SEND_AUTO_SWK_KEY[0];

                                DT_REQ_SEND_AUTO_SWK_NO_COUNT noCount  = new DT_REQ_SEND_AUTO_SWK_NO_COUNT(   );
                                DT_REQ_SEND_AUTO_SWK_NO[]     noItems  = new DT_REQ_SEND_AUTO_SWK_NO[0];

                                DT_NOTICE_SEND_AUTO_SWK_ITEM item = new DT_NOTICE_SEND_AUTO_SWK_ITEM(  );

                                // This is the offset of journal i's key count: the head, i of each
                                // fixed structure, and keyChkNo keys and numbers. For example,
                                // with head 4, counts 2, key 16, number 20 and item 100 bytes,
                                // journal 1 after two keys starts at 4+2+32+2+40+100 = 180.
                                int curPos = headSize + ( headCountSize * i ) + ( keySize * keyChkNo ) + ( noCountSize * i ) + ( noSize * keyChkNo ) + ( itemSize * i );

                                Marshal.PtrToStructure( IntPtr.Add( status, curPos ), itemCnt );

                                for ( int j = 0; j < itemCnt.ShohyoKeyCount; j++ )
                                {
                                    // Key j lies past this journal's own key count, which is why
                                    // the count term uses i + 1, and keyChkNo + j keys from the
                                    // start of the key area.
                                    curPos = headSize + ( headCountSize * ( i + 1 ) ) + ( keySize * ( keyChkNo + j ) ) + ( noCountSize * i ) + ( noSize * keyChkNo ) + ( itemSize * i );

                                    IntPtr data = IntPtr.Add( status, curPos );

                                    DT_REQ_SEND_AUTO_SWK_KEY key = new DT_REQ_SEND_AUTO_SWK_KEY(  );

                                    Marshal.PtrToStructure( data, key );

                                    Array.Resize( ref keys, keys.Length + 1 );
                                    // The array grows by one before each write, so index j is
                                    // always its last slot.
                                    keys[ j ] = key;
                                }

                                // The number count sits right after all of this journal's keys, so
                                // the key term adds the full ShohyoKeyCount.
                                curPos = headSize + ( headCountSize * ( i + 1 ) ) + ( keySize * ( keyChkNo + itemCnt.ShohyoKeyCount ) ) + ( noCountSize * i ) + ( noSize * keyChkNo ) + ( itemSize * i );

                                Marshal.PtrToStructure( IntPtr.Add( status, curPos ), noCount );

                                // The number loop runs ShohyoKeyCount times, so the layout depends
                                // on each journal carrying as many numbers as keys.
                                for ( int j = 0; j < itemCnt.ShohyoKeyCount; j++ )
                                {
                                    curPos = headSize + ( headCountSize * ( i + 1 ) ) + ( keySize * ( keyChkNo + itemCnt.ShohyoKeyCount ) ) + ( noCountSize * ( i + 1 ) ) + ( noSize * ( keyChkNo + j ) ) + ( itemSize * i );

                                    IntPtr data = IntPtr.Add( status, curPos );

                                    DT_REQ_SEND_AUTO_SWK_NO noItem = new DT_REQ_SEND_AUTO_SWK_NO(  );

                                    Marshal.PtrToStructure( data, noItem );

                                    Array.Resize( ref noItems, noItems.Length + 1 );
                                    noItems[ j ] = noItem;
                                }

                                // The running total moves forward only after both arrays are read,
                                // because the offsets above use the value from before this
                                // journal.
                                keyChkNo = keyChkNo + itemCnt.ShohyoKeyCount;

                                // The item follows this journal's number array. Both count terms
                                // now use i + 1 and the updated keyChkNo, while the item term
                                // still counts only the i earlier items.
                                curPos = headSize + ( headCountSize * ( i + 1 ) ) + ( keySize * keyChkNo ) + ( noCountSize * ( i + 1 ) ) + ( noSize * keyChkNo ) + ( itemSize * i );

                                Marshal.PtrToStructure( IntPtr.Add( status, curPos ), item );

                                // A linked journal is sent to the viewer as one single-link
                                // confirmation per key, built like a LINK_TEMP notice with Result
                                // 1. Other LinkStatus values send nothing.
                                if ( item.LinkStatus == 1 )
                                {
                                    for ( short j = 0; j < itemCnt.ShohyoKeyCount; j++ )
                                    {
                                        DT_NOTICE_LINK_TEMP send = new DT_NOTICE_LINK_TEMP()
                                        {
                                            Result      = 1,
                                            SwkSerNo    = item.SwkSerNo,
                                            denno       = item.denno,
                                            ShohyoKey   = keys[ j ].ShohyoKey,
                                            RiyuCode    = 0,
                                            Riyu        = ""
                                        };

                                        _viewer.DoAction( E_ACTION.DECIDE_LINK_TEMP, send );
                                    }
                                }
                            }

                            break;
                        }
                        #endregion

                        #region ----- フィードバック仕訳通知 -----
                        // Only FuncCall 0 is handled. For any other value the branch ends without
                        // a server call or a status reply.
                        case CComDef.ID_NOTICE_FEEDBACK:
                        {
                            cLog.Out( $"[ACT ]{name}" );
                            DT_NOTICE_FEEDBACK_HEAD head = new DT_NOTICE_FEEDBACK_HEAD();
                            Marshal.PtrToStructure( msg.data, head );

                            if ( head.FuncCall == 0 ) // 0:仕訳情報
                            {
                                // SEND用データ(FBShiwakeWithKaikeiInfo) 作成
                                List<FBShiwakeWithKaikeiInfo> pis = new List<FBShiwakeWithKaikeiInfo>();
                                int headSize = Marshal.SizeOf( typeof ( DT_NOTICE_FEEDBACK_HEAD ) );
                                int itemSize = Marshal.SizeOf( typeof ( DT_NOTICE_FEEDBACK_ITEM ) );

                                // The feedback items follow the head packed back to back, and
                                // FbSwkCount of them are read.
                                for ( int i = 0; i < head.FbSwkCount; i++ )
                                {
                                    DT_NOTICE_FEEDBACK_ITEM item = new DT_NOTICE_FEEDBACK_ITEM();
                                    Marshal.PtrToStructure( IntPtr.Add( msg.data, headSize + itemSize * i ), item );

                                    // Each item becomes one request entry. It holds the journal
                                    // fields plus the accounting fields the peer adds, copied one
                                    // to one.
                                    FBShiwakeWithKaikeiInfo pi = new FBShiwakeWithKaikeiInfo();

                                    #region ----- 入力された明細情報 -----
                                    pi.dent_no              = item.dent_no;
                                    pi.gyo_no               = item.gyo_no;
                                    pi.dent_date            = item.dent_date;
                                    pi.dr_kmk_code          = item.dr_kmk_code;
                                    pi.dr_kmk_name          = item.dr_kmk_name;
                                    pi.dr_hoj_kmk_code      = item.dr_hoj_kmk_code;
                                    pi.dr_hoj_kmk_name      = item.dr_hoj_kmk_name;
                                    pi.dr_bmn_code          = item.dr_bmn_code;
                                    pi.dr_bmn_name          = item.dr_bmn_name;
                                    pi.dr_kazei_kubun_code  = item.dr_kazei_kubun_code;
                                    pi.dr_jigyo_bunrui_code = item.dr_jigyo_bunrui_code;
                                    pi.dr_zei_shori_code    = item.dr_zei_shori_code;
                                    pi.dr_keikasochi_code   = item.dr_keikasochi_code;
                                    pi.dr_zeiritsu          = item.dr_zeiritsu;
                                    pi.dr_kingaku           = item.dr_kingaku;
                                    pi.dr_shohizei          = item.dr_shohizei;
                                    pi.cr_kmk_code          = item.cr_kmk_code;
                                    pi.cr_kmk_name          = item.cr_kmk_name;
                                    pi.cr_hoj_kmk_code      = item.cr_hoj_kmk_code;
                                    pi.cr_hoj_kmk_name      = item.cr_hoj_kmk_name;
                                    pi.cr_bmn_code          = item.cr_bmn_code;
                                    pi.cr_bmn_name          = item.cr_bmn_name;
                                    pi.cr_kazei_kubun_code  = item.cr_kazei_kubun_code;
                                    pi.cr_jigyo_bunrui_code = item.cr_jigyo_bunrui_code;
                                    pi.cr_zei_shori_code    = item.cr_zei_shori_code;
                                    pi.cr_keikasochi_code   = item.cr_keikasochi_code;
                                    pi.cr_zeiritsu          = item.cr_zeiritsu;
                                    pi.cr_kingaku           = item.cr_kingaku;
                                    pi.cr_shohizei          = item.cr_shohizei;
                                    pi.tekiyo               = item.tekiyo;
                                    pi.hojo_tekiyo          = item.hojo_tekiyo;
                                    pi.memo                 = item.memo;
                                    pi.fusen1               = item.fusen1;
                                    pi.fusen2               = item.fusen2;
                                    pi.dent_shubetsu        = item.dent_shubetsu;
                                    pi.predict_id           = item.predict_id;
                                    pi.transaction_no       = item.transaction_no;
                                    #endregion

                                    #region ----- 追加された会計情報 -----
                                    pi.KishuDate             = item.KishuDate;
                                    pi.KimatsuDate           = item.KimatsuDate;
                                    pi.Kessanki              = item.Kessanki;
                                    pi.CostKomokuYN          = item.CostKomokuYN;
                                    pi.ChukanKessan          = item.ChukanKessan;
                                    pi.Gyoshu                = item.Gyoshu;
                                    pi.HojinKojinKubun       = item.HojinKojinKubun;
                                    pi.KaishahouTaiou        = item.KaishahouTaiou;
                                    pi.KojinSinkokuType      = item.KojinSinkokuType;
                                    pi.NpoDataType           = item.NpoDataType;
                                    pi.CarDataType           = item.CarDataType;
                                    pi.SaishinPostcode       = item.SaishinPostcode;
                                    pi.KaishaSetsuritsuDate  = item.KaishaSetsuritsuDate;
                                    pi.ShinkokuKubun         = item.ShinkokuKubun;
                                    pi.JigyoBunrui           = item.JigyoBunrui;
                                    pi.Zeishori              = item.Zeishori;
                                    pi.HasuShori             = item.HasuShori;
                                    pi.KazeiShiireKojo       = item.KazeiShiireKojo;
                                    pi.KeiriHoshiki          = item.KeiriHoshiki;
                                    #endregion

                                    pis.Add( pi );
                                }

                                #region ----- リクエストを送信 -----
                                // updateCount stays zero if Auth fails, but that path returns
                                // before the status is sent.
                                int updateCount = 0;

                                try
                                {
                                    // ログインしてから更新する
                                    if ( Auth( dload ) == false ) return;

                                    // The whole list goes to the server in one call, and the
                                    // number of updated rows comes back through updateCount.
                                    result = dload.DoFeedbackShiwakeList( pis, out updateCount );
                                }
                                finally
                                {
                                    dload.DeAuth();
                                }

                                // The peer always gets a status reply after the call:
                                // FeedbackEndOk with the update count, or FeedbackEndErr with the
                                // downloader's code and message.
                                if ( result == KCAMErrCode.NORMAL )
                                {
                                    CCom.SendMsgStatus( EV_STATUS.FeedbackEndOk, $"フィードバック仕訳正常終了 更新件数={updateCount:d}" );
                                }
                                else
                                {
                                    cLog.Out( $"\t[失敗]{dload.KcErrCode}:{dload.KcErrMessage}" );
                                    CCom.SendMsgStatus( EV_STATUS.FeedbackEndErr, $"フィードバック仕訳異常終了 {dload.KcErrCode}:{dload.KcErrMessage}" );
                                }
                                #endregion
                            }

                            break;
                        }
                        #endregion

                        #region ----- 非画像データ要求（バックグラウンドでの非画像データ取得処理） -----
                        // The viewer supplies the keys still lacking image data. When the list is
                        // empty nothing happens, not even a log line.
                        case 904:
                        {
                            List<Guid> noImages = _viewer.GetNonImageList();

                            if ( noImages.Count() > 0 )
                            {
                                cLog.Out($"[ACT ]{name}");

                                try
                                {
                                    if ( Auth( dload ) == false ) return;

                                    // ログインして証憑データを取得
                                    EvidenceImageEx[] evis = null;
                                    // This download uses PTN7 with a first-fetch count of zero and
                                    // the final flag false. Unlike the link-info branch, no timer
                                    // is restarted afterwards.
                                    result = dload.DoDownloadPatternEx2( E_DOWN_PATTERN.PTN7, cd.NendoGuid, noImages.ToArray(), _viewer, 0, out evis, false );

                                    if ( evis.Count() > 0 )
                                    {
                                        // The viewer refreshes its image files only when at least
                                        // one record came back.
                                        _viewer.RestImgFile();
                                    }
                                }
                                finally {
                                    dload.DeAuth( );
                                }
                            }
                            break;
                        }
                        #endregion

                        // An id with no branch raises an error dialog that shows the numeric id,
                        // and the message is not acknowledged.
                        default:
                        {
                            CCom.ShowError( _viewer, $"Action ID:{msg.id} 実装なし" );
                            break;
                        }
                    }
                }
                catch ( Exception e ) {
                    // The logged name comes from reflection on the running method, so it reads as
                    // Action.
                    CLog.Instance.OutErrorMsg( System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                }
            }
        }

        /// <summary>
        /// キーアクションを実行する
        /// </summary>
        /// <param name="keys"></param>
        public void DoKeyAction( Keys keys )
        {
            // Clearing the modifier bits leaves the bare key. For example, Ctrl+Shift+Right
            // becomes Right, and the modifier tests below use the full value.
            Keys key = keys & ~( Keys.Control | Keys.Shift | Keys.Alt );

            // The text is built once. Only the branches that act write it to the log.
            string buf = $"[DoKeyAction]{CCom.GetKeysString( keys )}";

            #region ----- Ctrl -----

            // The Control branch splits into Ctrl alone and Ctrl+Shift without Alt. Any
            // combination that includes Alt together with Ctrl does nothing.
            if ( ( ( int )( keys ) & ( int )Keys.Control ) > 0 )
            {
                if ( ( keys & Keys.Alt   ) == 0 &&
                     ( keys & Keys.Shift ) == 0 )
                {
                    switch ( key )
                    {
                        // Ctrl+K and Ctrl+F3 through F12 are matched only so they end quietly,
                        // with no action and no log.
                        case Keys.K:
                        {
                            break;
                        }
                        case Keys.F3:
                        case Keys.F4:
                        case Keys.F5:
                        case Keys.F6:
                        case Keys.F7:
                        case Keys.F8:
                        case Keys.F9:
                        case Keys.F10:
                        case Keys.F11:
                        case Keys.F12:
                        {
                            break;
                        }
                        // Nothing follows the switch in this method, so return and break end the
                        // method in the same way here.
                        case Keys.F1:
                        {
                            CLog.Instance.Out( buf );
                            _viewer.DoAction( E_ACTION.HELP, null );
                            return;
                        }
                        case Keys.F2:
                        {
                            CLog.Instance.Out( buf );
                            _viewer.DoAction( E_ACTION.ATTACH_SHOW, null );
                            return;
                        }
                        // Ctrl+Right and Ctrl+Left move one record. Ctrl+Shift with the same
                        // arrows moves ten records.
                        case Keys.Right:
                        {
                            CLog.Instance.Out( buf );
                            _viewer.DoAction( E_ACTION.MOVE_NEXT, 1 );
                            return;
                        }
                        case Keys.Left:
                        {
                            CLog.Instance.Out( buf );
                            _viewer.DoAction( E_ACTION.MOVE_BACK, 1 );
                            return;
                        }
                        // Up and Down jump to the first and last record. The argument 0 is passed
                        // because no step size applies.
                        case Keys.Up:
                        {
                            CLog.Instance.Out( buf );
                            _viewer.DoAction( E_ACTION.MOVE_FIRST, 0 );
                            return;
                        }
                        case Keys.Down:
                        {
                            _viewer.DoAction( E_ACTION.MOVE_LAST, 0 );
                            return;
                        }
                        // B and N zoom the main image in and out by the same C_UP_RITU ratio. M
                        // rotates it right by 90.
                        case Keys.B:
                        {
                            CLog.Instance.Out( buf );
                            _viewer.DoAction( E_ACTION.IMAGE_SIZE_UP, CComDef.C_UP_RITU );
                            break;
                        }
                        case Keys.N:
                        {
                            CLog.Instance.Out( buf );
                            _viewer.DoAction( E_ACTION.IMAGE_SIZE_DOWN, CComDef.C_UP_RITU );
                            break;
                        }
                        case Keys.M:
                        {
                            CLog.Instance.Out( buf );
                            _viewer.DoAction( E_ACTION.IMAGE_ROLL_RIGHT, 90 );
                            break;
                        }
                        case Keys.L:
                        {
                            CLog.Instance.Out( buf );
                            _viewer.DoAction( E_ACTION.SLINE_DISP, null );
                            break;
                        }
                        // L, U and J send the SLINE display, up and down actions with no argument.
                        case Keys.U:
                        {
                            CLog.Instance.Out( buf );
                            _viewer.DoAction( E_ACTION.SLINE_UP, null );
                            break;
                        }
                        case Keys.J:
                        {
                            CLog.Instance.Out( buf );
                            _viewer.DoAction( E_ACTION.SLINE_DOWN, null );
                            break;
                        }
                    }
                }
                else if ( ( keys & Keys.Alt ) == 0 &&
                          ( ( int )( keys ) & ( int )Keys.Shift ) > 0 )
                {
                    // With Ctrl+Shift, B and N resize the thumbnails by C_UP_RITU_THUMB instead of
                    // the main image.
                    switch ( key )
                    {
                        case Keys.Right:
                        {
                            CLog.Instance.Out( buf );
                            _viewer.DoAction( E_ACTION.MOVE_NEXT, 10 );
                            break;
                        }
                        case Keys.Left:
                        {
                            CLog.Instance.Out( buf );
                            _viewer.DoAction( E_ACTION.MOVE_BACK, 10 );
                            break;
                        }
                        case Keys.B:
                        {
                            CLog.Instance.Out( buf );
                            _viewer.DoAction( E_ACTION.TUM_IMAGE_SIZE_UP, CComDef.C_UP_RITU_THUMB );
                            break;
                        }
                        case Keys.N:
                        {
                            CLog.Instance.Out( buf );
                            _viewer.DoAction( E_ACTION.TUM_IMAGE_SIZE_DOWN, CComDef.C_UP_RITU_THUMB );
                            break;
                        }
                    }
                }
            }

            #endregion

            #region ----- Alt -----

            else if ( ( keys & Keys.Control ) == 0 &&
                      ( (int )( keys ) & ( int )Keys.Alt ) > 0 &&
                      ( keys & Keys.Shift ) == 0 )
            {
                // Alt alone with an arrow passes the bare arrow key to IMAGE_POTITION. Keys with
                // no modifier or with Shift alone do nothing in this method.
                switch ( key )
                {
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Left:
                    case Keys.Right:
                    {
                        CLog.Instance.Out( buf );
                        _viewer.DoAction( E_ACTION.IMAGE_POTITION, key );
                        break;
                    }
                }
            }

            #endregion
        }

        #endregion

        #region === 分類毎処理実装エリア ===

        /// <summary>
        /// アプリケーション終了
        /// </summary>
        private void ApplicationExit()
        {
            // The order matters: stop the download timer, tell the peer the viewer is ending, end
            // the task, then call Application.Exit. That call returns to its caller, which
            // continues until it returns.
            CData cd = CData.Instance;

            if ( _viewer != null )
            {
                // Stopping the timer first prevents a background download from starting while the
                // application shuts down.
                _viewer.StopDownloadTimer();
            }

            // 保持メモリ開放指示
            CCom.SendMsg( cd.HandleMa1, CComDef.ID_NOTICE_VIEW_END, IntPtr.Zero, null, null, null, null, null );

            // タスクトレイ削除
            if ( cd != null && cd.Task != null )
            {
                cd.Task.End();
            }
            // アプリケーションの終了
            Application.Exit();
        }

        /// <summary>
        /// 認証エラー時の処理
        /// </summary>
        /// <param name="dload">認証情報</param>
        private void AuthError( CImageDownloader dload )
        {
            // The message comes from the downloader's last error code and text. It is sent to the
            // peer as ErrOther before the dialog is shown.
            string msg = $"認証エラー {dload.KcErrCode}:{dload.KcErrMessage}";
            CLog.Instance.Out( $"\t[失敗]{msg}" );

            // 証憑初期化エラー
            CCom.SendMsgStatus( EV_STATUS.ErrOther, msg );

            // エラー終了
            CCom.ShowError( _viewer, msg );
        }

        /// <summary>
        /// 認証設定
        /// </summary>
        /// <param name="dload">データダウンロードクラス</param>
        /// <returns>正:成功 偽:失敗</returns>
        private bool Auth( CImageDownloader dload  )
        {
            // On failure this reports the error, requests application exit and returns false.
            // Every caller returns at once, leaving its finally block to call DeAuth.
            if ( dload.Auth(  ) != KCAMErrCode.NORMAL )
            {
                // 認証エラー時の処理
                AuthError( dload );

                // 終了
                ApplicationExit();

                return false;
            }

            return true;
        }

        /// <summary>
        /// デバッグ用のテストデータをリストに追加する
        /// </summary>
        /// <param name="shiwakes"></param>
        private void SetDebugData( int no, List<ShiwakePresume> shiwakes )
        {
            // Appends one sample journal, chosen by no % 3, with dent_no set to no + 1. For
            // example, no = 4 gives 4 % 3 = 1 and dent_no 5.
            CData cd = CData.Instance;

            // When Uni_k_code equals either of these two values, nothing is added and the list is
            // left as it was.
            if ( cd.Uni_k_code == 50888 || cd.Uni_k_code == 50889 )
            {
                return;
            }

            // In C# a negative no gives a negative remainder, such as -1 % 3 = -1. That matches no
            // case, so nothing is added.
            switch ( no % 3 )
            {
                // Cases 0 and 1 add the same sample values. Case 2 differs in gyo_no, the names,
                // the amounts and the summary text.
                case 0:
                    shiwakes.Add( new ShiwakePresume()
                    {
                        dent_no                 = no + 1, 
                        gyo_no                  = 3, 
                        dent_date               = 20220426, 
                        dr_kmk_code             = 21, 
                        dr_kmk_name             = "テスト名１", 
                        dr_hoj_kmk_code         = 12, 
                        dr_hoj_kmk_name         = "テスト名２", 
                        dr_bmn_code             = 1, 
                        dr_bmn_name             = "テスト名３", 
                        dr_kazei_kubun_code     = 5, 
                        dr_jigyo_bunrui_code    = 2, 
                        dr_zei_shori_code       = 111, 
                        dr_keikasochi_code      = "", 
                        dr_zeiritsu             = "8%軽", 
                        dr_kingaku              = 3450, 
                        dr_shohizei             = 3420,
                        cr_kmk_code             = 7, 
                        cr_kmk_name             = "テスト名４", 
                        cr_hoj_kmk_code         = 1, 
                        cr_hoj_kmk_name         = "テスト名５", 
                        cr_bmn_code             = 99, 
                        cr_bmn_name             = "テスト名６", 
                        cr_kazei_kubun_code     = 12, 
                        cr_jigyo_bunrui_code    = 3, 
                        cr_zei_shori_code       = 2,
                        cr_keikasochi_code      = "", 
                        cr_zeiritsu             = "0%", 
                        cr_kingaku              = 3500, 
                        cr_shohizei             = 42, 
                        tekiyo                  = "てきよ", 
                        hojo_tekiyo             = "ほじょ　てきよ",
                        memo                    = "めも",
                        fusen1                  = 0, 
                        fusen2                  = 1, 
                        dent_shubetsu           = 0, 
                        predict_id              = "00000000000000000000000000000000", 
                        transaction_no          = "00000000000000000000000000000000"
                    } );
                    break;
                case 1:
                    shiwakes.Add( new ShiwakePresume()
                    {
                        dent_no                 = no + 1, 
                        gyo_no                  = 3, 
                        dent_date               = 20220426, 
                        dr_kmk_code             = 21, 
                        dr_kmk_name             = "テスト名１", 
                        dr_hoj_kmk_code         = 12, 
                        dr_hoj_kmk_name         = "テスト名２", 
                        dr_bmn_code             = 1, 
                        dr_bmn_name             = "テスト名３", 
                        dr_kazei_kubun_code     = 5, 
                        dr_jigyo_bunrui_code    = 2, 
                        dr_zei_shori_code       = 111, 
                        dr_keikasochi_code      = "", 
                        dr_zeiritsu             = "8%軽", 
                        dr_kingaku              = 3450, 
                        dr_shohizei             = 3420,
                        cr_kmk_code             = 7, 
                        cr_kmk_name             = "テスト名４", 
                        cr_hoj_kmk_code         = 1, 
                        cr_hoj_kmk_name         = "テスト名５", 
                        cr_bmn_code             = 99, 
                        cr_bmn_name             = "テスト名６", 
                        cr_kazei_kubun_code     = 12, 
                        cr_jigyo_bunrui_code    = 3, 
                        cr_zei_shori_code       = 2,
                        cr_keikasochi_code      = "", 
                        cr_zeiritsu             = "0%", 
                        cr_kingaku              = 3500, 
                        cr_shohizei             = 42, 
                        tekiyo                  = "てきよ", 
                        hojo_tekiyo             = "ほじょ　てきよ",
                        memo                    = "めも",
                        fusen1                  = 0, 
                        fusen2                  = 1, 
                        dent_shubetsu           = 0, 
                        predict_id              = "00000000000000000000000000000000", 
                        transaction_no          = "00000000000000000000000000000000"
                    } );
                    break;
                case 2:
                    shiwakes.Add( new ShiwakePresume()
                    {
                        dent_no                 = no + 1,
                        gyo_no                  = 6, 
                        dent_date               = 20220425, 
                        dr_kmk_code             = 21, 
                        dr_kmk_name             = "テスト名１１１１１", 
                        dr_hoj_kmk_code         = 12, 
                        dr_hoj_kmk_name         = "テスト名２２２２２", 
                        dr_bmn_code             = 1, 
                        dr_bmn_name             = "テスト名３３３３３", 
                        dr_kazei_kubun_code     = 5, 
                        dr_jigyo_bunrui_code    = 2, 
                        dr_zei_shori_code       = 111, 
                        dr_keikasochi_code      = "", 
                        dr_zeiritsu             = "8%軽", 
                        dr_kingaku              = 3420, 
                        dr_shohizei             = 3400,
                        cr_kmk_code             = 7, 
                        cr_kmk_name             = "テスト名４４４４４", 
                        cr_hoj_kmk_code         = 1, 
                        cr_hoj_kmk_name         = "テスト名５５５５５", 
                        cr_bmn_code             = 99, 
                        cr_bmn_name             = "テスト名６６６６６", 
                        cr_kazei_kubun_code     = 12, 
                        cr_jigyo_bunrui_code    = 3, 
                        cr_zei_shori_code       = 2,
                        cr_keikasochi_code      = "", 
                        cr_zeiritsu             = "0%", 
                        cr_kingaku              = 3500, 
                        cr_shohizei             = 42, 
                        tekiyo                  = "てきよ３",
                        hojo_tekiyo             = "ほじょ　てきよ３",
                        memo                    = "めも",
                        fusen1                  = 0, 
                        fusen2                  = 1, 
                        dent_shubetsu           = 0, 
                        predict_id              = "00000000000000000000000000000000", 
                        transaction_no          = "00000000000000000000000000000000"
                    } );
                    break;
            }
        }

        #endregion //== 分類毎処理実装エリア ===
    }
}
