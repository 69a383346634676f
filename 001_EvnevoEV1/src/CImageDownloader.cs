/*
 * Wraps a KCAccess session with the server so the application can sign in, download evidence
 * images with their metadata into a per-user folder under the Personal folder, and run server
 * queries and updates on link codes and year IDs. Auth must run first: it stores the token and
 * user code in the shared CData singleton, and every later call reads them from there; DeAuth
 * clears them and ends the KCAccess session. A download goes into a temporary folder, is copied
 * into the folder named by Uni_c_code, and is then handed to SetImageInfo, which files each image
 * as a main image with a thumbnail or as an attachment. Each public wrapper stores its result code
 * in _kcErrCode, and KCAccess calls write their message into _kcErrMessage, so the two properties
 * describe the most recent call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Evnevo.EV1;
using Evnevo.EV1.SyohyoData;
using Evnevo.VCAM.ComDef;
using Evnevo.VCAM.ComInterface;
using Evnevo.VCAM.Model;
using Evnevo.VCAM.Web.Param;

namespace Evnevo.EV1
{
	/// <summary>
	/// KCAccess(VCAM.ComInterface)の骨組み
	/// 基本的にKCAccessのメソッドはここを経由してアクセスされます
	/// </summary>
	public class CImageDownloader
	{
		#region I/O プロパティ
		/// <summary>
		/// Result of the most recent call; every public Do... wrapper and Auth overwrite it.
		/// </summary>
		private KCAMErrCode _kcErrCode;
		public KCAMErrCode KcErrCode
		{
			get { return _kcErrCode; }
		}

		/// <summary>
		/// Filled through the out parameter of each KCAccess call, so it holds the message from the
		/// last server call made, even when that call succeeded.
		/// </summary>
		private string _kcErrMessage;
		public string KcErrMessage
		{
			get { return _kcErrMessage; }
		}
		#endregion

		#region メンバー
		private KCAccess _kc = new KCAccess();
		private CData _data;
		/// <summary>
		/// Progress window shared by DownloadList, DownloadListEx and RequireInvoice; whichever
		/// method creates it also closes it in its finally block.
		/// </summary>
		private FExecute _execForm;
		#endregion

		#region Constructor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CImageDownloader()
		{
			_data = CData.Instance;
		}
		~CImageDownloader()
		{
		}
		#endregion

		#region 認証/認証解除メソッド
		/// <summary>
		/// 認証要求処理
		/// </summary>
		/// <returns>エラーコード</returns>
		public KCAMErrCode Auth()
		{
			// Init must succeed before Authenticate; on the first failing step the code is stored
			// and returned, and CData is left unchanged.
			KCAMErrCode ret = KCAMErrCode.NoErr;
			KCAccountProperty actProp;

			//認証に必要な情報を取得
			actProp.UserId = _data.UserId;
			actProp.Password = _data.Password;

			//プロキシ情報（プロキシ牽制画面に入力された情報を適応している）
			bool proxy = _data.ProxyUse;
			bool ieProxy = _data.ProxyIEProxy;
			string proxyHost = _data.ProxyHost;
			int proxyPort = 0;
			int ii;
			// A port that does not parse as an integer, including an empty one, leaves proxyPort
			// at 0 rather than failing.
			if (int.TryParse(_data.ProxyPort, out ii))
			{
				proxyPort = ii;
			}
			string proxyUser = _data.ProxyUserId;
			string proxyPass = _data.ProxyPassword;
			long unicd = 0;

			//KC初期化
			ret = _kc.Init("Ev1", proxy, ieProxy, proxyHost, proxyPort, proxyUser, proxyPass, out _kcErrMessage);
			if (ret != KCAMErrCode.NoErr)
			{
				_kcErrCode = ret;
				return ret;
			}

			//認証要求
			string token;
			// unicd goes in as 0 by ref and comes back as the server's user code, which is stored
			// in CData alongside the token only after success.
			ret = _kc.Authenticate(ref actProp, out token, ref unicd, out _kcErrMessage);
			if (ret != KCAMErrCode.NoErr)
			{
				_kcErrCode = ret;
				return ret;
			}
			_data.Token = token;
			_data.UserUniCd = unicd;

			//return
			_kcErrCode = ret;
			return ret;
		}

		/// <summary>
		/// 認証解除処理
		/// </summary>
		/// <returns>エラーコード</returns>
		public KCAMErrCode DeAuth()
		{
			string msg;
			// The private overload skips the server call when no token is held; Term runs
			// afterwards either way, so the session is ended even if DeAuthenticate reports an
			// error.
			KCAMErrCode ret = DeAuth(out msg);
			//KC終了
			_kc.Term();
			return ret;
		}
		#endregion

		#region ダウンロードメソッド
		/// <summary>
		/// ダウンロード
		/// </summary>
		/// <param name="pattern">ダウンロードパターン</param>
		/// <param name="nendoId">年度ID</param>
		/// <param name="EviIds">証憑IDリスト</param>
		/// <returns>エラーコード</returns>
		public KCAMErrCode DoDownloadPattern(E_DOWN_PATTERN patern, Guid nendoId, Guid[] uuids, List<NendoUuid> nendoUuids, int kakunoFlag, IWin32Window parent, out EvidenceImage[] arrayImage)
		{
			// Null lists are logged as a count of 0, so the log line cannot throw on a missing
			// argument.
			CLog.Instance.Out(string.Format("[DoDownloadPattern]patern={0}, uuids={1}, nendoUuids={2}, kakunoFlag={3}", patern, uuids == null ? 0 : uuids.Length, nendoUuids == null ? 0 : nendoUuids.Count, kakunoFlag));
			arrayImage = null;
			_kcErrCode = DownloadList(patern, nendoId, uuids, nendoUuids, kakunoFlag, parent, out arrayImage);
			return _kcErrCode;
		}

		/// <summary>
		/// ダウンロード
		/// </summary>
		/// <param name="pattern">ダウンロードパターン</param>
		/// <param name="nendoId">年度ID</param>
		/// <param name="EviIds">証憑IDリスト</param>
		/// <returns>エラーコード</returns>
		public KCAMErrCode DoDownloadPatternEx(E_DOWN_PATTERN patern, Guid nendoId, Guid[] uuids, IWin32Window parent, out EvidenceImageEx[] arrayImage)
		{
			CLog.Instance.Out(string.Format("[DoDownloadPatternEx]patern={0}, uuids={1}", patern, uuids == null ? 0 : uuids.Length));
			arrayImage = null;
			_kcErrCode = DownloadListEx(patern, nendoId, uuids, parent, out arrayImage);
			return _kcErrCode;
		}
		#endregion

		#region 連携コード一覧チェック
		public KCAMErrCode DoRequireStoreState(int renkeiInternalCode, E_REQUIRE require, out int StoreStatus, out string GetTime)
		{
			_kcErrCode = RequireStoreState(renkeiInternalCode, (int)require, out StoreStatus, out GetTime);
			return _kcErrCode;
		}
		#endregion

		#region 電帳印ファイル削除
		public bool DeleteFile()
		{
			// Builds the same path as GetDownloadBasePath, so the deletion covers the folders of
			// every Uni_c_code under it, not only the current user's.
			string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), string.Format(CComDef.C_DOWNLOAD_PATH, _data.Ma1APVersion));
			return CCom.DeleteDirectory(path);
		}
		#endregion

		#region 対応する複数の証憑IDを1つにします
		/// <summary>
		/// 対応する複数の証憑IDを1つにします
		/// </summary>
		/// <param name="renkeiInternalCode1">連携コード1</param>
		/// <param name="renkeiInternalCode2">連携コード2</param>
		/// <param name="renkeiCheck">連携チェック</param>
		/// <param name="result">結果</param>
		/// <param name="status">昇華ステータス</param>
		/// <returns>エラーコード</returns>
		public KCAMErrCode DoConnectID(int renkeiInternalCode1, int renkeiInternalCode2, int renkeiCheck ,out int result, out int status)
		{
			_kcErrCode = RequireConnectID(renkeiInternalCode1, renkeiInternalCode2, renkeiCheck, out result, out status);
			return _kcErrCode;
		}
		#endregion

		#region 年度ＩＤ一括更新
		/// <summary>
		/// 年度ＩＤ一括更新
		/// </summary>
		/// <param name="renkeiInternalCode">連携コード</param>
		/// <param name="srcNendoId">旧年度ＩＤ</param>
		/// <param name="dstNendoId">新年度ＩＤ</param>
		/// <param name="result">結果</param>
		/// <returns>エラーコード</returns>
		public KCAMErrCode DoReplaceNendoID(int renkeiInternalCode, string srcNendoId, string dstNendoId, out int result)
		{
			_kcErrCode = ReplaceNendoID(renkeiInternalCode, srcNendoId, dstNendoId, out result);
			return _kcErrCode;
		}
		#endregion

		#region 連携請求書有無
		public KCAMErrCode DoRequireInvoice(out bool result, out int count)
		{
			_kcErrCode = RequireInvoice(out result, out count);
			return _kcErrCode;
		}
		#endregion

		#region Privateメソッド
		/// <summary>
		/// Clears the token and user code even when DeAuthenticate fails, so a second call returns
		/// NoErr without contacting the server.
		/// </summary>
		private KCAMErrCode DeAuth(out string msg)
		{
			KCAMErrCode ret = KCAMErrCode.NoErr;
			msg = "";

			if (string.IsNullOrEmpty(_data.Token))
				return ret;

			//認証解除処理
			ret = _kc.DeAuthenticate(_data.Token, out msg);
			_data.Token = "";
			_data.UserUniCd = 0;

			return ret;
		}

		/// <summary>
		/// 証憑イメージ(JPG)とメタデータ(XML)のダウンロード
		/// </summary>
		/// <param name="pattern">ダウンロードパターン</param>
		/// <param name="nendoId">年度ID</param>
		/// <param name="EviIds">証憑IDリスト</param>
		/// <returns>エラーコード</returns>
		private KCAMErrCode DownloadList(E_DOWN_PATTERN pattern, Guid nendoId, Guid[] uuids, List<NendoUuid> nendoUuids, int kakunoFlag, IWin32Window parent, out EvidenceImage[] arrayImage)
		{
			KCAMErrCode ret = KCAMErrCode.NoErr;
			arrayImage = null;

			//「証憑番号.jpg」「DSSyohyoData.xml」を格納するフォルダを作成
			string basePath = GetDownloadBasePath();
			// The base folder and the Uni_c_code folder are created before any download, so the
			// later copy from the temporary folder always has a target.
			CCom.CreateDirectory(basePath, true);
			string downloadPath = GetDownloadPath(basePath);
			CCom.CreateDirectory(downloadPath, true);

			try
			{
				// The progress window appears only in VIEWER and REFER modes, and the finally
				// block tests the same condition so Close is called only on a window that was
				// created.
				if (CData.Instance.StartMode == E_START_MODE.VIEWER || CData.Instance.StartMode == E_START_MODE.REFER)
				{
                    _execForm = new FExecute(CComDef.C_MSG_DOWNLOADING);
                    _execForm.StartPosition = FormStartPosition.Manual;
                    Point pt = _data.Viewer.Location;
                    // Centers the window over the viewer; for a viewer at (100,50) sized 800x600
                    // and a 300x100 window: X = 100 + 400 - 150 = 350, Y = 50 + 300 - 50 = 300.
                    pt.X += (_data.Viewer.Width / 2) - (_execForm.Width / 2);
                    pt.Y += (_data.Viewer.Height / 2) - (_execForm.Height / 2);
                    _execForm.Location = pt;
                    _execForm.TopMost = true;
                    _execForm.Show(parent);
					_execForm.Refresh();
				}

				//ダウンロード処理
				arrayImage = null;
				switch (pattern)
				{
					case E_DOWN_PATTERN.PTN1:
					case E_DOWN_PATTERN.PTN2:
					case E_DOWN_PATTERN.PTN3:
					case E_DOWN_PATTERN.PTN4:
						{
							//一時フォルダ
							string pathTemp = GetDownloadTempPath(GetDownloadBasePath());
							CCom.CreateDirectory(pathTemp, true);

							//実行
							ret = _kc.DownloadNotattachImage(_data.Token, _data.Uni_c_code, (int)pattern, nendoId.ToString("N"), GetAtringList(uuids), new List<NendoUuid>(), 0, pathTemp, out arrayImage, out _kcErrMessage);
							if (ret == KCAMErrCode.NoErr)
							{
								//フォルダコピー
								CCom.CopyFiles(pathTemp, downloadPath);

								//画像ファイルコピー
								SetImageInfo(arrayImage);

								//削除の場合、ci_da_imageを物理削除する
								if (pattern == E_DOWN_PATTERN.PTN3)
								{
									// Any requested uuid that the server did not return gets its
									// ci_da_image entry removed through MakeDaImageDelete; uuids
									// that did come back are kept.
									foreach (Guid uuid in uuids)
									{
										bool hit = false;
										foreach (EvidenceImage img in arrayImage)
										{
											if (img.Uuid == uuid.ToString("N"))
											{
												hit = true;
												break;
											}
										}
										if (!hit)
										{
											CCom.MakeDaImageDelete(_data.Uni_c_code, uuid.ToString("N"));
										}
									}
								}
							}
							// The temporary folder is deleted whether the download succeeded or
							// not.
							CCom.DeleteDirectory(pathTemp);

							break;
						}
					case E_DOWN_PATTERN.PTN5:
						// PTN5 downloads straight into downloadPath, with no temporary folder, and
						// does not run SetImageInfo.
						ret = _kc.DownloadNotattachImage(_data.Token, _data.Uni_c_code, (int)pattern, nendoId.ToString("N"), GetAtringList(uuids), nendoUuids, kakunoFlag, downloadPath, out arrayImage, out _kcErrMessage);
						break;
				}

				if (ret != KCAMErrCode.NoErr)
				{
					CLog.Instance.Out(string.Format("[DownloadNotattachImage]{0}", ret));
				}
			}
			catch (Exception ex)
			{
				// An exception from the download or the file handling becomes SystemErr;
				// arrayImage keeps whatever the KCAccess call had already set.
				ret = KCAMErrCode.SystemErr;
				CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				if (CData.Instance.StartMode == E_START_MODE.VIEWER || CData.Instance.StartMode == E_START_MODE.REFER)
				{
					_execForm.Close();
				}
			}

			//return
			_kcErrCode = ret;
			return ret;
		}

		private KCAMErrCode RequireStoreState(int renkeiInternalCode, int require, out int StoreStatus, out string GetTime)
		{
			string storeState = string.Empty;
			StoreStatus = 0;
			// These defaults are returned unchanged when the call fails, when require is non-zero,
			// or when the reply has no second field.
			GetTime = "00000000000000";
			try
			{
				_kcErrCode = _kc.RequireStoreState(_data.Token, renkeiInternalCode, require, out storeState, out _kcErrMessage);
				if (_kcErrCode == KCAMErrCode.NoErr && require == 0)
				{
					// The reply is comma-separated: "3,X" gives StoreStatus 3 and GetTime "X", and
					// "3" alone gives StoreStatus 3 with the default GetTime; a first field that
					// is not a number throws, and the catch turns that into SystemErr with the
					// exception message.
					string[] buf = storeState.Split(new char[] { ',' });
					StoreStatus = Int32.Parse(buf[0]);
					if (buf.Length >= 2)
					{
						GetTime = buf[1];
					}
				}
			}
			catch (Exception e)
			{
				_kcErrCode = KCAMErrCode.SystemErr;
				_kcErrMessage = e.Message;
			}

			return _kcErrCode;
		}

		/// <summary>
		/// 証憑IDLisを検索条件用のリストに変換
		/// </summary>
		/// <param name="EviIds">証憑IDリスト</param>
		/// <returns>検索条件用リスト</returns>
		private List<string> GetAtringList(Guid[] guids)
		{
			// A null array yields an empty list, not null, so KCAccess always receives a list.
			List<string> list = new List<string>();
			if (guids == null)
				return list;

			foreach (Guid id in guids)
			{
				// The "N" format writes the 32 hex digits with no hyphens, the same form that is
				// compared against EvidenceImage.Uuid elsewhere in this class.
				list.Add(id.ToString("N"));
			}
			return list;
		}

		/// <summary>
		/// 「証憑番号.jpg」、「メタデータ.xlm」を格納するフォルダ(親階層)を取得
		/// </summary>
		/// <returns>フォルダパス</returns>
		public string GetDownloadBasePath()
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), string.Format(CComDef.C_DOWNLOAD_PATH, _data.Ma1APVersion));
		}

		/// <summary>
		/// 「証憑番号.jpg」、「メタデータ.xlm」を格納するフォルダ(実際に格納するフォルダ)を取得
		/// </summary>
		/// <param name="basePath">Const C_DOWNLOAD_PATHで定義されているパスを含む階層(親階層)</param>
		/// <returns>フォルダパス</returns>
		public string GetDownloadPath(string basePath)
		{
			// Puts each user's files in a subfolder named by Uni_c_code under the shared base
			// path.
			return Path.Combine(basePath, _data.Uni_c_code.ToString());	//UnicCdが正。
		}

		/// <summary>
		/// 一時的なダウンロードフォルダパスを取得
		/// </summary>
		/// <param name="basePath"></param>
		/// <returns></returns>
		public string GetDownloadTempPath(string basePath)
		{
			// A new GUID on each call, so two calls never return the same folder.
			return Path.Combine(basePath, Guid.NewGuid().ToString("N"));
		}

		/// <summary>
		/// 証憑画像ファイルをコピーしてる。
		/// </summary>
		private void SetImageInfo(EvidenceImage[] arrayImage)
		{
			try
			{
				DataTable dt = _data.DsSyohyo.DaImage;

				//添付画像ディレクトリを作成
				string downloadPath = GetDownloadPath(GetDownloadBasePath());
				// The thumbnail and attachment folders sit inside the user folder and are created
				// before the loop, so MakeThumb and MoveFile have somewhere to write.
				string pathThumb = Path.Combine(downloadPath, CComDef.C_DOWNLOAD_PATH_THUMB);
				string pathAttach = Path.Combine(downloadPath, CComDef.C_DOWNLOAD_ATTACH_PATH);
				CCom.CreateDirectory(pathThumb, true);
				CCom.CreateDirectory(pathAttach, true);

				foreach (EvidenceImage img in arrayImage)
				{
					//証憑画像、サムネイル
					string eviName = CCom.ChgExt(Path.Combine(downloadPath, img.FileName));
					string eviThumb = CCom.ChgExt(Path.Combine(pathThumb, img.FileName));
					CLog.Instance.Out(string.Format("\tEviNo={0}, Uuid={1}, {2}", img.EviNo, img.Uuid, img.FileName));

					//すでに登録済み
					if (CCom.IsExistShohyo(new Guid[] { new Guid(img.Uuid) }))
					{
						continue;
					}

					//PDFという設計だが、Ma1必ずのファイル分類に合わせて、ここに実装している。
					if (Path.GetExtension(eviName).ToUpper().CompareTo(CComDef.C_EXT_JPG_) != 0)
					{
						//元ファイル名抽出（接頭年月を外す）
						string orgName = img.FileName;
						// The name is cut after the last underscore only when that underscore is
						// not the first character: "ab_cd.pdf" becomes "cd.pdf", while "_cd.pdf"
						// stays as it is.
						int pstion = orgName.LastIndexOf("_");
						if (pstion > 0)
						{
							orgName = orgName.Substring(pstion + 1);        //yyyymm_XXXXX.pdf -> XXXXX.pdf
						}
						string newFileName = CCom.GetFileNameInSequence(Path.Combine(pathAttach, orgName));

						//ファイルコピー
						CCom.MoveFile(eviName, newFileName);

						//常に新規作成されるキーを作成
						CCom.MakeDaImage(img, newFileName, "");
					}
					else
					{
						//画像をサムネイルにコピー
						CCom.MakeDaImage(img, eviName, eviThumb);

						//サムネイル作成
						CCom.MakeThumb(eviName, eviThumb);
						
						//確定の場合
						if (img.Edited == 1)
						{
							CCom.MakeLinkData(0, 0, new Guid(img.Uuid).ToByteArray(), E_SYOHYO_STATUS.DECIDE);
						}
					}
				}
			}
			catch (Exception er)
			{
				// An exception stops the loop at the current image; images already handled stay
				// registered, and the caller still sees the download's own result code.
				CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, er);
			}
		}

		public void SaveSyohyoData(DsSyohyo ds)
		{
			try
			{
				string xmlPath = Path.Combine(GetDownloadPath(GetDownloadBasePath()), CComDef.C_DOWNLOAD_DSSYOHYO_FILE);
				// Writes the dataset as XML into the current user's download folder, and any write
				// failure is only logged.
				ds.WriteXml(xmlPath);
			}
			catch (Exception ex)
			{
				CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		public void GetSyohyoData(DsSyohyo ds)
		{
			return;
		}

		/// <summary>
		/// 2つの連携コードを変換し、昇華の実施を行います。
		/// 連携コードを使用する運用の場合、証憑IDを使用するメソッドを臨時検索で誤って使用しないように
		/// 連携コードを使用しない運用の場合は、0を指定してください。
		/// </summary>
		/// <param name="renkeiInternalCode1">連携コード１</param>
		/// <param name="renkeiInternalCode2">連携コード２</param>
		/// <param name="renkeiCheck">連携チェック</param>
		/// <param name="result">結果</param>
		/// <param name="status">昇華ステータス(1:昇華中、2:昇華済)</param>
		/// <returns>エラーコード</returns>
		private KCAMErrCode RequireConnectID(int renkeiInternalCode1, int renkeiInternalCode2, int renkeiCheck, out int result, out int status)
		{
			// Unlike the other calls, this one also sends the stored user code, so it needs the
			// value Auth placed in CData.UserUniCd.
			_kcErrCode = _kc.RequireConnectID(_data.Token, _data.UserUniCd, renkeiInternalCode1, renkeiInternalCode2, renkeiCheck, out result, out status, out _kcErrMessage);
			return _kcErrCode;
		}

		/// <summary>
		/// 年度ＩＤ一括更新
		/// </summary>
		/// <param name="renkeiInternalCode">連携コード</param>
		/// <param name="srcNendoId">旧年度ＩＤ</param>
		/// <param name="dstNendoId">新年度ＩＤ</param>
		/// <param name="result">結果</param>
		/// <returns>エラーコード</returns>
		public KCAMErrCode ReplaceNendoID(int renkeiInternalCode, string srcNendoId, string dstNendoId, out int result)
		{
			_kcErrCode = _kc.ReplaceNendoID(_data.Token, renkeiInternalCode, srcNendoId, dstNendoId, out result, out _kcErrMessage);
			return _kcErrCode;
		}

		/// <summary>
		/// 年度ＩＤ一包多リスト取得
		/// </summary>
		/// <param name="renkeiInternalCode">連携コード</param>
		/// <param name="arrayNendo">年度ＩＤ一包多リスト</param>
		/// <returns>エラーコード</returns>
		public KCAMErrCode GetNendoLinkList(int renkeiInternalCode, out NendoLinkImage[] arrayNendo)
		{
			// Returns the server's result directly; arrayNendo is whatever KCAccess sets.
			_kcErrCode = _kc.GetNendoLinkList(_data.Token, renkeiInternalCode, out arrayNendo, out _kcErrMessage);
			return _kcErrCode;
		}

		/// <summary>
		/// 連携請求書有無
		/// </summary>
		/// <param name="result">有無</param>
		/// <param name="count">件数</param>
		/// <returns></returns>
		private KCAMErrCode RequireInvoice(out bool result, out int count)
		{
			result = false;
			count = 0;

			try
			{
				// The progress window is created in every start mode here, not only VIEWER and
				// REFER, so the finally block can always close it.
				_execForm = new FExecute(CComDef.C_MSG_DOWNLOADING);
                _execForm.StartPosition = FormStartPosition.Manual;
                Point pt = _data.Viewer.Location;
                pt.X += (_data.Viewer.Width / 2) - (_execForm.Width / 2);
                pt.Y += (_data.Viewer.Height / 2) - (_execForm.Height / 2);
                _execForm.Location = pt;
                _execForm.TopMost = true;
                // Shown without an owner, unlike the download methods, which pass the caller's
                // parent window.
                _execForm.Show();
				_execForm.Refresh();

				_kcErrCode = _kc.RequireInvoice(_data.Token, _data.Uni_c_code, out result, out count, out _kcErrMessage);
			}
			catch (Exception er)
			{
				CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, er);
				_kcErrCode = KCAMErrCode.SystemErr;
			}
			finally
			{
				_execForm.Close();
			}

			return _kcErrCode;
		}

		/// <summary>
		/// 証憑イメージ(JPG)とメタデータ(XML)のダウンロード
		/// </summary>
		/// <param name="pattern">ダウンロードパターン</param>
		/// <param name="nendoId">年度ID</param>
		/// <param name="uuids">UUIDリスト</param>
		/// <returns>エラーコード</returns>
		private KCAMErrCode DownloadListEx(E_DOWN_PATTERN pattern, Guid nendoId, Guid[] uuids, IWin32Window parent, out EvidenceImageEx[] arrayImage)
		{
			KCAMErrCode ret = KCAMErrCode.NoErr;
			arrayImage = null;

			//「証憑番号.jpg」「DSSyohyoData.xml」を格納するフォルダを作成
			string basePath = GetDownloadBasePath();
			CCom.CreateDirectory(basePath, true);
			string downloadPath = GetDownloadPath(basePath);
			CCom.CreateDirectory(downloadPath, true);

			try
			{
				if (CData.Instance.StartMode == E_START_MODE.VIEWER || CData.Instance.StartMode == E_START_MODE.REFER)
				{
                    _execForm = new FExecute(CComDef.C_MSG_DOWNLOADING);
                    _execForm.StartPosition = FormStartPosition.Manual;
                    Point pt = _data.Viewer.Location;
                    pt.X += (_data.Viewer.Width / 2) - (_execForm.Width / 2);
                    pt.Y += (_data.Viewer.Height / 2) - (_execForm.Height / 2);
                    _execForm.Location = pt;
                    _execForm.TopMost = true;
                    _execForm.Show(parent);
					_execForm.Refresh();
				}

				//ダウンロード処理
				arrayImage = null;
				// The worker thread cannot assign the out parameter, because C# does not allow out
				// parameters inside a lambda, so it fills this local, which is copied to
				// arrayImage only when the worker threw nothing.
				EvidenceImageEx[] arrayTemp = null;
				// Exceptions on the worker thread would not reach this method's catch block, so
				// the worker stores them here and they are logged after it ends.
				Exception workerEx = null;
				Thread exec = new Thread(() =>
				{
					try
					{
					// Only PTN1 to PTN4 are handled; for any other pattern the worker does
					// nothing, ret stays NoErr and arrayImage ends up null.
					switch (pattern)
					{
						case E_DOWN_PATTERN.PTN1:
						case E_DOWN_PATTERN.PTN2:
						case E_DOWN_PATTERN.PTN3:
						case E_DOWN_PATTERN.PTN4:
							{
								//一時フォルダ
								string pathTemp = GetDownloadTempPath(GetDownloadBasePath());
								CCom.CreateDirectory(pathTemp, true);

								//実行
								ret = _kc.DownloadNotattachImageEx(_data.Token, _data.Uni_c_code, (int)pattern, nendoId.ToString("N"), GetAtringList(uuids), pathTemp, out arrayTemp, out _kcErrMessage);
								if (ret == KCAMErrCode.NoErr)
								{
									//フォルダコピー
									CCom.CopyFiles(pathTemp, downloadPath);

									//画像ファイルコピー
									SetImageInfo(arrayTemp);

									//削除の場合、ci_da_imageを物理削除する
									if (pattern == E_DOWN_PATTERN.PTN3)
									{
										foreach (Guid uuid in uuids)
										{
											bool hit = false;
											foreach (EvidenceImageEx img in arrayTemp)
											{
												if (img.Uuid == uuid.ToString("N"))
												{
													hit = true;
													break;
												}
											}
											if (!hit)
											{
												CCom.MakeDaImageDelete(_data.Uni_c_code, uuid.ToString("N"));
											}
										}
									}
								}
								CCom.DeleteDirectory(pathTemp);

								break;
							}
					}
					if (ret != KCAMErrCode.NoErr)
					{
						CLog.Instance.Out(string.Format("[DownloadNotattachImage]{0}", ret));
					}
					}
					catch (Exception wex)
					{
						workerEx = wex;
					}
				}
				);
				exec.Start();
				// The UI thread busy-waits on DoEvents until the worker ends, so the progress
				// window keeps repainting, and ret and arrayTemp are read only after the worker
				// has finished writing them.
				while (exec.IsAlive)
				{
					Application.DoEvents();
				}
				if (workerEx != null)
				{
					ret = KCAMErrCode.SystemErr;
					CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, workerEx);
				}
				else
				{
					arrayImage = arrayTemp;
				}
			}
			catch (Exception ex)
			{
				ret = KCAMErrCode.SystemErr;
				CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				if (CData.Instance.StartMode == E_START_MODE.VIEWER || CData.Instance.StartMode == E_START_MODE.REFER)
				{
					_execForm.Close();
				}
				// In REFER mode the REFER_EXEC message goes to HandleMa1 after the progress window
				// closes, whether the download succeeded or failed.
				if (CData.Instance.StartMode == E_START_MODE.REFER)
				{
					CCom.SendMsg(_data.HandleMa1, (int)E_MA1_SENDMSG.REFER_EXEC, null, null);
				}
			}

			//return
			_kcErrCode = ret;
			return ret;
		}

		/// <summary>
		/// 証憑画像ファイルをコピーしてる。
		/// </summary>
		private void SetImageInfo(EvidenceImageEx[] arrayImage)
		{
			try
			{
				DataTable dt = _data.DsSyohyo.DaImage;

				//添付画像ディレクトリを作成
				string downloadPath = GetDownloadPath(GetDownloadBasePath());
				string pathThumb = Path.Combine(downloadPath, CComDef.C_DOWNLOAD_PATH_THUMB);
				string pathAttach = Path.Combine(downloadPath, CComDef.C_DOWNLOAD_ATTACH_PATH);
				CCom.CreateDirectory(pathThumb, true);
				CCom.CreateDirectory(pathAttach, true);

				foreach (EvidenceImageEx img in arrayImage)
				{
					//証憑画像、サムネイル
					string eviName = CCom.ChgExt(Path.Combine(downloadPath, img.FileName));
					string eviThumb = CCom.ChgExt(Path.Combine(pathThumb, img.FileName));
					CLog.Instance.Out(string.Format("\tEviNo={0}, Uuid={1}, {2}", img.EviNo, img.Uuid, img.FileName));

					//すでに登録済み
					if (CCom.IsExistShohyo(new Guid[] { new Guid(img.Uuid) }))
						continue;

					//PDFという設計だが、Ma1必ずのファイル分類に合わせて、ここに実装している。
					if (Path.GetExtension(eviName).ToUpper().CompareTo(CComDef.C_EXT_JPG_) != 0)
					{
						//元ファイル名抽出（接頭年月を外す）
						string orgName = img.FileName;
						// The prefix is removed only when an underscore appears after position 0,
						// for example "ab_cd.pdf" becomes "cd.pdf".
						int pstion = orgName.LastIndexOf("_");
						if (pstion > 0)
						{
							orgName = orgName.Substring(pstion + 1);        //yyyymm_XXXXX.pdf -> XXXXX.pdf
						}
						string newFileName = CCom.GetFileNameInSequence(Path.Combine(pathAttach, orgName));

						//ファイルコピー
						CCom.MoveFile(eviName, newFileName);

						//常に新規作成されるキーを作成
						CCom.MakeDaImage(img, newFileName, "");
					}
					else
					{
						//画像をサムネイルにコピー
						CCom.MakeDaImage(img, eviName, eviThumb);

						//サムネイル作成
						CCom.MakeThumb(eviName, eviThumb);

						//確定の場合
						if (img.Edited == 1)
						{
							// Images with Edited == 1 are also linked with status DECIDE, using
							// the uuid's byte form as the key.
							CCom.MakeLinkData(0, 0, new Guid(img.Uuid).ToByteArray(), E_SYOHYO_STATUS.DECIDE);
						}
					}
				}
			}
			catch (Exception er)
			{
				CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, er);
			}
		}
		#endregion
	}
}
