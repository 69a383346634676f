using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Evnevo.VM1EX.SyohyoData;
using Evnevo.VCAM.Model;
using Evnevo.VCAM.ComDef;
using Evnevo.VCAM.Web.Param;

using ComInterface = Evnevo.VCAM.ComInterface;

namespace Evnevo.VM1EX
{
    /// <summary>
    /// Downloads evidence files for the current ledger (CData.Instance.Uni_k_code) from the
    /// evidence service and records them locally. Call Auth first, because every request passes the
    /// token that Auth stores. Error codes and messages from the last call stay readable through
    /// KcErrCode and KcErrMessage.
    /// </summary>
    public class CImageDownloader
    {
        /// <summary>
        /// One service session per instance. Init and Authenticate in Auth must run before any
        /// request, and DeAuth() ends the session with Term.
        /// </summary>
        private ComInterface.KCAccess _kc = new ComInterface.KCAccess();

        private KCAMErrCode _kcErrCode;
        private string _kcErrMessage;

        /// <summary>
        /// Empty or null means not signed in. The private DeAuth skips the service call in that
        /// case.
        /// </summary>
        private string _token;
        private UserClassification _userClassification;

        CData _data;
        FExecute _execForm;
        EvidenceImageEx[] _arrayImageEx;
        bool _bDownloadEndEx;
        public KCAMErrCode KcErrCode => _kcErrCode;
        public string KcErrMessage => _kcErrMessage;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CImageDownloader()
        {
            _data = CData.Instance;
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CImageDownloader()
        {
        }

        /// <summary>
        /// 認証
        /// </summary>
        /// <returns></returns>
        public KCAMErrCode Auth()
        {
            // Runs Init, then Authenticate. On any failure it returns at once and leaves _token
            // and _userClassification as they were, so a failed re-auth keeps the previous session
            // values.
            KCAMErrCode ret;

            KCAccountProperty prop = new KCAccountProperty();
            prop.KaikeiJimushoCode = _data.JimushoCode;
            prop.UserId = _data.UserId;
            prop.Password = _data.Password;
            prop.JwtToken = _data.JwtToken;

            bool proxyUse = _data.ProxyUse;
            bool IEProxy = _data.ProxyIEProxy;
            string host = _data.ProxyHost;
            int port = 0;
            // A non-numeric or empty proxy port is passed to Init as 0 instead of failing.
            if (int.TryParse(_data.ProxyPort, out int iPort))
            {
                port = iPort;
            }
            string userId = _data.ProxyUserId;
            string password = _data.ProxyPassword;
            string userAgentValue = _data.Ma1APVersion;
            UserClassification userClassification;

            ret = _kc.Init("VM1EX", proxyUse, IEProxy, host, port, userId, password, userAgentValue, out _kcErrMessage);
            if (ret != KCAMErrCode.NORMAL)
            {
                _kcErrCode = ret;
                return ret;
            }
            ret = _kc.Authenticate(ref prop, out string token, out userClassification, out _kcErrMessage);
            if (ret != KCAMErrCode.NORMAL)
            {
                _kcErrCode = ret;
                return ret;
            }
            _token = token;
            _userClassification = userClassification;
            _kcErrCode = ret;

            return ret;
        }

        /// <summary>
        /// 認証解除
        /// </summary>
        /// <returns></returns>
        public KCAMErrCode DeAuth()
        {
            // Term runs even when DeAuthenticate fails or there is no token, so the session is
            // always torn down after this call.
            KCAMErrCode ret = DeAuth(out string msg);
            _kc.Term();
            return ret;
        }

        /// <summary>
        /// ダウンロード要求（Ex版）
        /// </summary>
        /// <param name="patern"></param>
        /// <param name="nendoId"></param>
        /// <param name="uuids"></param>
        /// <param name="parent"></param>
        /// <param name="maxGetFileData"></param>
        /// <param name="arrayImage"></param>
        /// <param name="downloadngMgsg"></param>
        /// <returns></returns>
        public KCAMErrCode DoDownloadPatternEx(E_DOWN_PATTERN patern, Guid nendoId, Guid[] uuids, IWin32Window parent, int maxGetFileData, out EvidenceImageEx[] arrayImage, bool downloadngMgsg = true)
        {
            // The Downloading flag is raised around the call so that DoDownloadPatternEx2 sees a
            // download in progress and does not start another.
            CData.Instance.Downloading = true;

            CLog.Instance.Out(string.Format("[DoDownloadPatternEx]patern={0}, uuids={1}",
                patern, (uuids == null) ? 0 : uuids.Length));

            arrayImage = null;
            _kcErrCode = DownloadListEx(patern, nendoId, uuids, parent, maxGetFileData, out arrayImage, downloadngMgsg);

            CData.Instance.Downloading = false;

            return _kcErrCode;
        }

        /// <summary>
        /// ダウンロード要求（ダウンロードスレッド対応版）
        /// </summary>
        /// <param name="patern"></param>
        /// <param name="nendoId"></param>
        /// <param name="uuids"></param>
        /// <param name="parent"></param>
        /// <param name="maxGetFileData"></param>
        /// <param name="arrayImage"></param>
        /// <param name="downloadngMgsg"></param>
        /// <returns></returns>
        public KCAMErrCode DoDownloadPatternEx2(E_DOWN_PATTERN patern, Guid nendoId, Guid[] uuids, IWin32Window parent, int maxGetFileData, out EvidenceImageEx[] arrayImage, bool downloadngMgsg = true)
        {
            // Callers get an empty array rather than null when nothing is downloaded, including
            // when the call is skipped below.
            arrayImage = new EvidenceImageEx[0];

            // This only checks the flag once. If another download is running, it returns NORMAL
            // with the empty array and downloads nothing, so NORMAL here does not prove that
            // files arrived.
            while (CData.Instance.Downloading)
            {
                return KCAMErrCode.NORMAL;
            }

            CData.Instance.Downloading = true;
            CLog.Instance.Out(string.Format("[DoDownloadPatternEx2]patern={0}, uuids={1}", patern, (uuids == null) ? 0 : uuids.Length));
            try
            {
                // The download runs on its own thread while this UI thread polls every 100 ms and
                // pumps messages. This keeps the window responsive while still returning only
                // after the download ends.
                Thread thread = new Thread(()
                    => DoDownloadPatternEx2Thread(patern, nendoId, uuids, parent, maxGetFileData, downloadngMgsg));

                // Must be reset before Start. The worker sets it to true when DownloadListEx
                // returns, and that ends the loop below.
                _bDownloadEndEx = false;
                thread.Start();
                while (!_bDownloadEndEx)
                {
                    System.Threading.Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            finally
            {
                _bDownloadEndEx = true;
            }

            // The result is copied out of the shared field, so a later call that clears
            // _arrayImageEx does not change the array the caller got.
            if (_arrayImageEx != null)
            {
                arrayImage = new EvidenceImageEx[_arrayImageEx.Length];
                System.Array.Copy(_arrayImageEx, arrayImage, _arrayImageEx.Length);
            }

            CData.Instance.Downloading = false;

            return _kcErrCode;
        }


        /// <summary>
        /// Worker body for DoDownloadPatternEx2. It writes the result into fields the UI thread
        /// reads after _bDownloadEndEx turns true, so the flag must be set last.
        /// </summary>
        public void DoDownloadPatternEx2Thread(E_DOWN_PATTERN patern, Guid nendoId, Guid[] uuids, IWin32Window parent, int maxGetFileData, bool downloadngMgsg)
        {
            _arrayImageEx = null;
            _kcErrCode = DownloadListEx(patern, nendoId, uuids, parent, maxGetFileData, out _arrayImageEx, downloadngMgsg);
            _bDownloadEndEx = true;
        }


        /// <summary>
        /// ダウンロード要求[INVOICE]
        /// </summary>
        /// <param name="result">true：インボイス登録したデータあり、false：なし</param>
        /// <param name="count">インボイス登録したデータの件数</param>
        /// <returns></returns>
        public KCAMErrCode DoRequireInvoice(out bool result, out int count)
        {
            // Marks a download in progress for other callers while the invoice query and its
            // dialog run.
            CData.Instance.Downloading = true;
            _kcErrCode = RequireInvoice(out result, out count);
            CData.Instance.Downloading = false;

            return _kcErrCode;
        }

        /// <summary>
        /// フィードバック仕訳送信
        /// </summary>
        /// <param name="shiwakes">入力された仕訳と会計情報</param>
        /// <param name="count">更新件数</param>
        /// <returns></returns>
        public KCAMErrCode DoFeedbackShiwakeList(List<FBShiwakeWithKaikeiInfo> shiwakes, out int count)
        {
            _kcErrCode = FeedbackShiwakeList(shiwakes, out count);
            return _kcErrCode;
        }

        /// <summary>
        /// 認証解除
        /// </summary>
        /// <param name="msg">エラー時のメッセージ</param>
        /// <returns></returns>
        private KCAMErrCode DeAuth(out string msg)
        {
            KCAMErrCode ret = KCAMErrCode.NORMAL;
            msg = "";

            // Without a token there is no session to end, so the result is NORMAL and nothing is
            // sent.
            if (string.IsNullOrEmpty(_token))
            {
                return ret;
            }
            ret = _kc.DeAuthenticate(_token, out msg);
            _token = "";
            // Clearing the token and the classification together keeps them consistent. Later
            // requests see no session.
            _userClassification = UserClassification.PROHIBITION;

            return ret;
        }

        /// <summary>
        /// UUIDの配列をListにして返します
        /// </summary>
        /// <param name="guids"></param>
        /// <returns></returns>
        private List<string> GetAtringList(Guid[] guids)
        {
            // A null array gives an empty list rather than null. Each Guid becomes 32 hex digits
            // with no hyphens ("N"), the same form compared against Uuid in the PTN3 check.
            List<string> list = new List<string>();

            if (guids == null)
            {
                return list;
            }
            foreach (Guid g in guids)
            {
                list.Add(g.ToString("N"));
            }

            return list;
        }

        /// <summary>
        /// ダウンロードＰＧの作業用ルートパスを返します
        /// </summary>
        /// <returns></returns>
        public string GetDownloadBasePath()
        {
            return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), string.Format(CComDef.C_DOWNLOAD_PATH, _data.Ma1APVersion));
        }

        /// <summary>
        /// ダウンロード先のパスを返します。
        /// </summary>
        /// <param name="basePath">ダウンロード用ルートパス</param>
        /// <returns></returns>
        public string GetDownloadPath(string basePath)
        {
            // One subfolder per ledger, named by Uni_k_code, so ledgers do not share files.
            return System.IO.Path.Combine(basePath, _data.Uni_k_code.ToString());
        }

        /// <summary>
        /// ダウンロード先の一時パスを返します。
        /// </summary>
        /// <param name="basePath">ダウンロード用ルートパス</param>
        /// <returns></returns>
        public string GetDownloadTempPath(string basePath)
        {
            // A new GUID on every call, so concurrent or repeated downloads never share a
            // temporary folder.
            return System.IO.Path.Combine(basePath, Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// 証憑データを保存
        /// </summary>
        /// <param name="ds">DsSyohyo</param>
        public void SaveSyohyoData(DsSyohyo ds)
        {
            try
            {
                string filePath;
                // Written as XML into the per-ledger download folder. Write errors are logged, not
                // thrown.
                filePath = System.IO.Path.Combine(GetDownloadPath(GetDownloadBasePath()), CComDef.C_DOWNLOAD_DSSYOHYO_FILE);
                ds.WriteXml(filePath);
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 証憑データ取得
        /// </summary>
        /// <param name="ds">DsSyohyo</param>
        public void GetSyohyoData(DsSyohyo ds)
        {
        }

        /// <summary>
        /// ダウンロード要求[INVOICE]
        /// </summary>
        /// <param name="result"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private KCAMErrCode RequireInvoice(out bool result, out int count)
        {
            result = false;
            count = 0;
            try
            {
                // ダウンロード中ダイアログの作成
                _execForm = new FExecute(CComDef.C_MSG_DOWNLOADING);
                _execForm.StartPosition = FormStartPosition.Manual;
                Point p;
                p = _data.Viewer.Location;
                p.X += (_data.Viewer.Width / 2 - _execForm.Width / 2);
                p.Y += (_data.Viewer.Height / 2 - _execForm.Height / 2);
                _execForm.Location = p;
                _execForm.TopMost = true;
                _execForm.Show();
                _execForm.Refresh();

                _kcErrCode = _kc.RequireInvoice(_token, _data.Uni_k_code, out result, out count, out _kcErrMessage);
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);

                _kcErrCode = KCAMErrCode.ERROR_WHILE_COMM;
            }
            finally
            {
                // ダウンロード中ダイアログを閉じる
                _execForm.Close();
            }

            return _kcErrCode;
        }

        /// <summary>
        /// フィードバック仕訳送信
        /// </summary>
        /// <param name="shiwakes"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private KCAMErrCode FeedbackShiwakeList(List<FBShiwakeWithKaikeiInfo> shiwakes, out int count)
        {
            count = 0;
            try
            {
                _kcErrCode = _kc.FeedbackShiwakeList(_token, _data.Uni_k_code, shiwakes, out count, out _kcErrMessage);
            }
            catch (Exception ex)
            {
                _kcErrCode = KCAMErrCode.ERROR_WHILE_COMM;
                _kcErrMessage = ex.Message;
            }

            return _kcErrCode;
        }

        //-------Ex-------

        private KCAMErrCode DownloadListEx(E_DOWN_PATTERN pattern, Guid nendoId, Guid[] uuids, IWin32Window parent, int maxGetFileData, out EvidenceImageEx[] arrayImage, bool downloadngMgsg = true)
        {
            EvidenceImageEx[] arrayTemp;
            KCAMErrCode ret = KCAMErrCode.NORMAL;
            arrayImage = null;

            // ダウンロード用ルートの作成
            string basePath;
            basePath = GetDownloadBasePath();
            CCom.CreateDirectory(basePath, true);
            // ダウンロード用パスの作成
            string downloadPath = GetDownloadPath(basePath);
            // Files go to a temporary folder first and reach the ledger folder only on NORMAL.
            // PTN5 has no branch here, so for PTN5 nothing is downloaded and the result is NORMAL
            // with a null array.
            CCom.CreateDirectory(downloadPath, true);

            try
            {
                // ダウンロード中ダイアログの作成
                if (downloadngMgsg == true)
                {
                    _execForm = new FExecute(CComDef.C_MSG_DOWNLOADING);
                    _execForm.StartPosition = FormStartPosition.Manual;
                    Point p;
                    p = _data.Viewer.Location;
                    p.X += (_data.Viewer.Width / 2 - _execForm.Width / 2);
                    p.Y += (_data.Viewer.Height / 2 - _execForm.Height / 2);
                    _execForm.Location = p;
                    _execForm.TopMost = true;
                    if (parent != null)
                    {
                        _execForm.Show(parent);
                    }
                    else
                    {
                        _execForm.Show();
                    }
                    _execForm.Refresh();
                }

                #region 直接メソッドを呼ぶとダイアログが表示されないので別スレッドで呼ぶ
                arrayImage = null;
                arrayTemp = null;
                Thread th = new Thread(() =>
                {
                    try
                    {
                    switch (pattern)
                    {
                        case E_DOWN_PATTERN.PTN1:
                        case E_DOWN_PATTERN.PTN2:
                        case E_DOWN_PATTERN.PTN3:
                        case E_DOWN_PATTERN.PTN4:
                        case E_DOWN_PATTERN.PTN7:
                            // 一時的なダウンロード先の作成
                            string tempPath;
                            tempPath = GetDownloadTempPath(GetDownloadBasePath());
                            CCom.CreateDirectory(tempPath, true);

                            // Downloads into the per-call temporary folder. Files reach the ledger
                            // folder only on NORMAL.
                            ret = _kc.DownloadNotattachImageEx(_token, _data.Uni_k_code, (int)pattern, nendoId.ToString("N"), GetAtringList(uuids), tempPath, maxGetFileData, out arrayTemp, out _kcErrMessage);
                            if (ret == KCAMErrCode.NORMAL)
                            {
                                CCom.CopyFiles(tempPath, downloadPath);
                                SetImageInfo(arrayTemp);      // ダウンロード後のファイルをフォルダに移動・コピー
                                // パターン３：受信したIMAGEがINPUTにない場合は、該当IMAGEのWORKSを削除
                                if (pattern == E_DOWN_PATTERN.PTN3)
                                {
                                    // For PTN3, uuids must not be null. Requested UUIDs missing
                                    // from the response have their image records removed.
                                    for (int i = 0; i < uuids.Length; i++)
                                    {
                                        bool isExist = false;
                                        foreach (EvidenceImageEx image in arrayTemp)
                                        {
                                            if (image.Uuid == uuids[i].ToString("N"))
                                            {
                                                isExist = true;
                                                break;
                                            }
                                        }
                                        if (isExist == false)
                                        {
                                            CCom.MakeDaImageDelete(_data.Uni_k_code, uuids[i].ToString("N"));
                                        }
                                    }
                                }
                            }
                            CCom.DeleteDirectory(tempPath);
                            break;
                    }
                    }
                    catch (Exception ex)
                    {
                        // An exception here would end the process, so it fails the download instead.
                        ret = KCAMErrCode.ERROR_WHILE_COMM;
                        CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                    }
                    CLog.Instance.Out(string.Format("[DownloadNotattachImageEx]pattern={0},ret={1}", (int)pattern, (int)ret));
                });
                th.Start();
                // スレッド処理終了待ち
                while (th.IsAlive)
                {
                    Application.DoEvents();
                }
                #endregion

                arrayImage = arrayTemp;
            }
            catch (Exception ex)
            {
                ret = KCAMErrCode.ERROR_WHILE_COMM;
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // ダウンロード中ダイアログを閉じる
                if (downloadngMgsg == true)
                {
                    _execForm.Close();
                }
            }


            _kcErrCode = ret;

            return ret;
        }

        /// <summary>
        /// 作業用ルートにイメージ情報ファイルを作成します
        /// </summary>
        /// <param name="arrayImage"></param>
        private void SetImageInfo(EvidenceImageEx[] arrayImage)
        {
            try
            {
                DsSyohyo.DaImageDataTable dtImage = _data.DsSyohyo.DaImage;

                string downloadPath;
                downloadPath = GetDownloadPath(GetDownloadBasePath());
                string thumPath;
                thumPath = System.IO.Path.Combine(downloadPath, CComDef.C_DOWNLOAD_PATH_THUMB);
                string attachPath;
                attachPath = System.IO.Path.Combine(downloadPath, CComDef.C_DOWNLOAD_ATTACH_PATH);
                CCom.CreateDirectory(thumPath, true);
                CCom.CreateDirectory(attachPath, true);
                CCom.SetAttributesHidden(thumPath);
                CCom.SetAttributesHidden(attachPath);

                // JPG files get records and thumbnails, and other files move to the hidden
                // attachment folder with the part before the last underscore removed.
                foreach (EvidenceImageEx evi in arrayImage)
                {
                    string filePath;    // 画像ファイルパスファイルパス
                    filePath = System.IO.Path.Combine(downloadPath, evi.FileName);
                    filePath = CCom.ChgExt(filePath);
                    string thumbPath;       // サムネイル
                    thumbPath = System.IO.Path.Combine(thumPath, evi.FileName);
                    thumbPath = CCom.ChgExt(thumbPath);
                    CLog.Instance.Out(String.Format("\tEviNo={0}, Uuid={1}, {2}, ダウンロード：{3}", evi.EviNo, evi.Uuid, evi.FileName, System.IO.File.Exists(filePath) ? "あり" : "なし"));
                    if (System.IO.Path.GetExtension(filePath).ToUpper().CompareTo(CComDef.C_EXT_JPG_) != 0)
                    {
                        // JPG以外は添付ファイルとして扱う
                        string attachName = evi.FileName;

                        // 変直ファイルの場合は先頭の拡張子で判断した文章は削除
                        int index = attachName.LastIndexOf("_");
                        if (index > 0)
                        {
                            attachName = attachName.Substring(index + 1);
                        }

                        string newFilePath;
                        newFilePath = CCom.GetFileNameInSequence(System.IO.Path.Combine(attachPath, attachName));
                        CCom.MoveFile(filePath, newFilePath);
                        CCom.MakeDaImage(evi, newFilePath, "");
                    }
                    else
                    {
                        CCom.MakeDaImage(evi, filePath, thumbPath);
                        CCom.MakeThumb(filePath, thumbPath);
                        if (evi.Edited == 1)
                        {
                            CCom.MakeLinkData(0, 0, new Guid(evi.Uuid).ToByteArray(), E_SYOHYO_STATUS.DECIDE);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
