/*
 * Lets the user pick an exported account-breakdown file, checks its header, copies it into the
 * work directory and imports it through OPT8FILE. Load proposes a path from the log file. The OK
 * button validates the path into strCabFName and strUsrPName and asks for confirmation unless
 * MAINSTATUS is 2, in which case it first adds and saves new data. It then starts a progress bar;
 * the import itself runs in OkBut, called from KeyDown when it sees PRGBAR_MSG, or directly when
 * the progress bar cannot start. The static OPT8FILE.nFileRet carries the result between handlers:
 * -2 nothing done, -1 error, 0 success, 1 cancelled. FormClosing acts on it by logging the path or
 * deleting new data.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using System.Reflection;
using System.Text;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main;

namespace AccOpt8Main.OBDELIXFile
{
	/// <summary>
	///データインポート(勘定科目内訳書)
	/// </summary>
	public class F040Dlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Log record filled by LogFile on load; it holds the last import and export paths, and the
		/// import path is written back on a successful close.
		/// </summary>
		private ENVLOG.MyLog MyLOG;
		/// <summary>
		/// Performs the add, export, import and delete operations on the current data.
		/// </summary>
		private OPT8FILE FILEOBJ = new OPT8FILE();
        private System.Windows.Forms.Button btnRef;
        private AccOpt8Main.ControlHelper.MaxByteLengthTextBox txtFileName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button CmdButton_2;
		private System.Windows.Forms.Button CmdButton_1;
		private System.Windows.Forms.Button CmdButton_0;
		/// <summary>
		/// Data number copied from OPT8FILE.FILEKDAT.KDAT_No when OK is pressed and passed to both
		/// the restore export and the imports.
		/// </summary>
		long nKaisyano = 0;
		/// <summary>
		/// File-name part of the chosen path, set by FileNameCheck and joined with strUsrPName in
		/// OkBut to form the copy source.
		/// </summary>
		string strCabFName = "";
		/// <summary>
		/// Directory part of the chosen path, set by FileNameCheck.
		/// </summary>
		string strUsrPName = "";
		/// <summary>
		/// Work-file name taken from ENV.PRGEXIMFILE; the chosen file is copied to it inside
		/// PRGWORKDIR before importing.
		/// </summary>
		string strtxtFName = "";
		/// <summary>
		/// Error code shown by Err_Message when OkBut reaches ERROR_EXIT.
		/// </summary>
		short nMyErrno = 0;

		/// <summary>
		/// 必要なデザイナ変数
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		//----------------------------------------------------------------
		/// <summary>
		/// データインポート（勘定科目内訳書）
		/// </summary>
		//----------------------------------------------------------------
		public F040Dlg()
		{

			//この呼び出しは、Windows フォーム デザイナで必要です。

			InitializeComponent();
		}

        //----------------------------------------------------------------
        /// <summary>
        /// ファイル名チェック
        /// </summary>
        /// <param name="strIFileName"></param>
        /// <param name="strIXXX"></param>
        /// <param name="strOFileName"></param>
        /// <param name="strOFileDir"></param>
        /// <returns></returns>
        //----------------------------------------------------------------
        private int FileNameCheck(string strIFileName,string strIXXX,
			ref string strOFileName,ref string strOFileDir)
		{
			bool bRetEx = false;
			string strImportFile = "";
			string strDatas = "";
			// Both outputs are cleared first, so a check that fails early leaves them empty.
			strOFileName = "";
			strOFileDir = "";
			StreamReader oReader;

			try
			{
				if((strIFileName == "") || (string.IsNullOrEmpty(strIFileName)))
				{
					MessageBox.Show(this,"インポートファイルが指定されていません。",
						OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return -2;
				}
				//パスのみの場合
				if(strIFileName.Substring(strIFileName.Length -1,1) == @"\")
				{
					MessageBox.Show(this,"フルパスを指定して下さい。",
						OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return -2;
				}
				// When the file is not found, GetAttributes tells an unreadable or invalid path
				// (open-failure message) from one that is simply absent (does-not-exist message);
				// every branch returns -2.
				bRetEx = File.Exists(strIFileName);
				//ファイルが指定されなかった場合
				if(bRetEx == false)
				{
					//ファイル名にディレクトリが指定された場合
					if(Directory.Exists(strIFileName))
					{
						if(System.IO.Path.GetFileName(strIFileName) == "")
						{
							MessageBox.Show(this,"フルパスで指定してください。",
								OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
							return -2;
						}
					}
					try
					{
						File.GetAttributes(strIFileName);
					}
					catch
					{
						MessageBox.Show(this,"ファイルオープンに失敗しました。\nファイルが存在するか確認してください。",
							OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
						return -2;
					}
					MessageBox.Show(this,"インポートファイルが存在しません。",
						OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return -2;
				}
				////////////////////////////
				strOFileDir = strOFileDir = Path.GetDirectoryName(strIFileName);
				if(strOFileDir == "")
				{
					MessageBox.Show(this,"フルパスで指定してください。",
						OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return -2;
				}
				//パスからの文字列カウント
				if(Regex.Matches(strIFileName, @"\\").Count == 1)
				{
					//ディレクトリ名＋"\"+ファイル名
					strOFileName = strIFileName.Substring(strOFileDir.Length);
				}
				else
				{
					//ディレクトリ名＋ファイル名
					strOFileName = strIFileName.Substring(strOFileDir.Length + 1);
				}
				
				try
				{
					strImportFile = strIFileName;
					//ADXIMPORTファイルオープン
					oReader = new StreamReader(strImportFile ,Encoding.GetEncoding("Shift_JIS"));
					//データ行を読込
					strDatas = oReader.ReadLine();
					// The first line must start with "SAEF" and hold "ADXOPT8 " in characters
					// 6–13. A null or shorter first line throws and lands in the catch below,
					// which shows the open-failure message.
					if((strDatas.Substring(0, 4) != "SAEF") || (strDatas.Substring(6, 8) != "ADXOPT8 "))
					{
						MessageBox.Show(this,"勘定科目内訳書でエクスポートしたファイルではありません。",
							OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return -2;
					}
				}
				catch
				{
					MessageBox.Show(this,"ファイルオープンに失敗しました。\nファイルが存在するか確認してください。",
						OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return -2;
				}
				return 0;
			}
			catch
			{
				// Any other exception also yields -2, without a message.
				return -2;
			}
		}
		//----------------------------------------------------------------
		/// <summary>
		/// Form Load時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		//----------------------------------------------------------------
		private void F040Dlg_Load(object sender, System.EventArgs e)
		{
			int nLogFile = 0;
			string strInFile = "";

			// nFileRet starts at -2, meaning nothing was imported yet, so FormClosing will not log
			// this run unless an import later sets 0.
			try
			{
				// 実行フラグ初期化
				OPT8FILE.nFileRet = -2;

				// ログ内容初期化
				MyLOG.LOGEXPORTFILE = "";
				MyLOG.LOGIMPORTFILE = "";
				MyLOG.LOGEXCELFILE  = "";
				MyLOG.LOGEXPORTREQ  = 0;
				
				// ログファイルチェック
				nLogFile = LogFile.MkLogFile(OPT8FILE.strLogfileFullPass, ref MyLOG);

				// ログファイル読込み
				nLogFile = LogFile.ReLogFile(OPT8FILE.strLogfileFullPass, ref MyLOG);								
				// Prefers the last imported path. If reading the log returned -1 or left the path
				// empty, it falls back to the last exported path.
				strInFile = MyLOG.LOGIMPORTFILE;
				if((nLogFile == -1) || (strInFile == ""))
				{
					if(MyLOG.LOGEXPORTFILE != "")
					{
						strInFile = MyLOG.LOGEXPORTFILE;
					}
				}
				//パス,ファイル名
				this.txtFileName.Text = strInFile;

			}
			catch
			{
				// Error 540 and nFileRet -1 make the Paint handler post a close, so a failed load
				// shuts the dialog through the message queue.
				AccOpt8DAL.OPT8OPT_DAL.Err_Message(540, OPT8FILE.ENV.PRGNAME);
				OPT8FILE.nFileRet = -1;
			}
		}
		//----------------------------------------------------------------
		/// <summary>
		/// Forms Paintイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		//----------------------------------------------------------------
		private void F040Dlg_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			//------------------------------------------------------------
			if(OPT8FILE.nFileRet == -1)
			{
				// Posts WM_CLOSE to this window rather than closing directly inside the paint
				// event.
				OPT8SYS.uPostMessage((int)this.Handle, OPT8SYS.nWM_CLOSE, 0, (System.IntPtr)0);
			}
		}
		//----------------------------------------------------------------
		/// <summary>
		/// OK ボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		//----------------------------------------------------------------
		private void CmdButton_0_Click(object sender, System.EventArgs e)
		{
			long iRet = 0;

			try
			{
				// 介護事業所
				nKaisyano = OPT8FILE.FILEKDAT.KDAT_No;
				// 入力チェック
				iRet = FileNameCheck(txtFileName.Text ,"", ref strCabFName,ref strUsrPName);
				// A failed check has already shown its own message; focus returns to the path box
				// and the dialog stays open.
				if (iRet == -2)
				{
					txtFileName.Focus();
				}
				else
				{
                    // Confirmation is asked only for existing data, with No as the default button.
                    // For new data (status 2) the answer is taken as Yes.
                    if (OPT8FILE.OPT8FILE_BLL.MAINSTATUS != 2)
                    {
                        // インポートを実行しますか
                        DialogResult iRetKey = MessageBox.Show(this,
                            string.Format("{0}ファイルをインポートします。\n" +
                            "現在選択中のデータはすべて置き換わります。\n" +
                            "元に戻すことはできません。\n" +
                            "よろしいですか？", txtFileName.Text),
                            OPT8FILE.ENV.PRGNAME,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                        // The dialog result is stored in iRet so both branches share the
                        // comparison below.
                        iRet = (int)iRetKey;
                    }
                    else
                    {
                        iRet = (int)DialogResult.Yes;
                    }
					if(iRet == (int)DialogResult.Yes)
					{
						//========================================================
						//新規データ時
						//========================================================
                        if (OPT8FILE.OPT8FILE_BLL.MAINSTATUS == 2)
						{
							// New data is added and saved first. If either step returns -1,
							// nFileRet -1 and Close send FormClosing into DeleteCurData.
							iRet = FILEOBJ.ADDCurData();
							if(iRet == -1)
							{
								OPT8FILE.nFileRet = -1;
								Close();
								return;
							}
							OPT8DBIF_BLL ochk = new OPT8DBIF_BLL();							 
							iRet = ochk.UpdateData(true);
							if(iRet == -1)
							{
								OPT8FILE.nFileRet = -1;
								Close();
								return;
							}
						}
						// Set to 0 before the import itself runs; OkBut overwrites it with 1, -2
						// or -1 when the import is cancelled or fails.
						OPT8FILE.nFileRet = 0;//正常
                        // On success the import waits for the PRGBAR_MSG handled in KeyDown. On -1
                        // it runs here at once, without a progress bar, and the dialog closes.
                        iRet = OPT8SYS.PrgBarSet((int)this.Handle,
							0, 0,this.Text,"インポート処理中です");
						if(iRet == -1)
						{
							iRet = OPT8SYS.PrgBarSet(0,2,
								0, "","");//ﾌﾟﾛｸﾞﾚｽﾊﾞｰ
							OkBut(false);
							Close();
							return;
						}
					}					
				}
			}
			catch
			{
			}
		}
		private void F040Dlg_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			long iRet = 0;
			try
			{
				// The progress-bar signal arrives either as an Int32 sender or as the key value.
				// It runs the import with the progress bar, closes the bar (mode 2) and closes the
				// dialog before any shortcut handling.
				if((sender is Int32 && (Int32)sender == OPT8SYS.PRGBAR_MSG) || e.KeyValue == OPT8SYS.PRGBAR_MSG)
				{
					OkBut(true);
					iRet = OPT8SYS.PrgBarSet(0,2,
						0, "","");//ﾌﾟﾛｸﾞﾚｽﾊﾞｰ
					Close();
					return;
				}
			}
			catch
			{
				return;
			}
			// Maps F12 to OK, Esc to close, F5 to browse, and plain F1 to help; F1 with Alt, Shift
			// or Ctrl does nothing.
			switch(e.KeyCode){
				// OK
				case Keys.F12:
					CmdButton_0.PerformClick();
					break;
				// 閉じる
				case Keys.Escape:
					CmdButton_1.PerformClick();
					break;
				case Keys.F5:
					btnRef.PerformClick();
					break;
				// ヘルプ
				case Keys.F1:
					if(e.Alt || e.Shift || e.Control){
					}else{
						CmdButton_2.PerformClick();
					}
					break;
				// フォーカス移動
				case Keys.F: //チェック対象項目
					// F selects the whole path text when the box lacks focus and no Ctrl or Shift
					// is held; Shift+F outside the box is suppressed.
					if(!this.txtFileName.Focused && !e.Control && !e.Shift){
						this.txtFileName.SelectAll();
					}else if(e.Shift && !this.txtFileName.Focused){
						e.SuppressKeyPress = true;
					}
					break;
				default:
					break;

			}
			// Plain Enter moves focus to the next control; ProcessCmdKey swallows Enter with
			// modifiers before it gets here.
			if(e.KeyCode == Keys.Return)
			{
				this.SelectNextControl(this.ActiveControl,true,true,true,true);
			}
		}
		//----------------------------------------------------------------
		/// <summary>
		/// OK ボタン（処理）
		/// </summary>
		/// <param name="lPrgBar"></param>
		//----------------------------------------------------------------
		private void OkBut(bool lPrgBar)
		{

			// True only after a restore copy of the existing data was exported; it decides whether
			// EXIT_SUB re-imports that copy.
			bool lRestore = false;
			string strImportFile = "";
			int nRet = 0;
			
			try
			{
				//------------------------------------------------------------
				strtxtFName = OPT8FILE.ENV.PRGEXIMFILE;
				//テキストファイルの入ったディレクトリ名＋テキストファイル名
				//を同環境ディレクトリへコピー
				try
				{
					// Overwrites any earlier work file. Failure gives error 544 with nothing
					// imported yet.
					File.Copy((strUsrPName + @"\" + strCabFName), (OPT8FILE.ENV.PRGWORKDIR + strtxtFName), true);
				}
				catch
				{
					nMyErrno = 544;//ファイルのコピーに失敗しました。
					goto ERROR_EXIT;
				}
                // For existing data, the current contents are exported to PRGIMPORTFILE first, so
                // they can be re-imported if the import does not complete.
                if (OPT8FILE.OPT8FILE_BLL.MAINSTATUS != 2)
				{
					//既存データにインポート時
					strImportFile = OPT8FILE.ENV.PRGIMPORTFILE;
					//リストア用のデータを抽出
					nRet = FILEOBJ.Exportdata(strImportFile ,nKaisyano,false);
					switch(nRet)
					{
						case 0://成功
							lRestore = true;
							break;
						// Result 4 sets nFileRet to 1 and skips the import.
						case 4://EXPORTデータ０件
							OPT8FILE.nFileRet = 1;
							goto EXIT_SUB;
						case 5://コントロールデータ０件
							//新規の場合はここから続く
                            if (OPT8FILE.OPT8FILE_BLL.MAINSTATUS != 2)
							{
								OPT8FILE.nFileRet = 1;
								goto EXIT_SUB;
							}
							lRestore = false;
							break;
						// Any other export result gives error 532.
						default:
							nMyErrno = 532;//抽出処理に失敗しました。
							goto ERROR_EXIT;
					}
				}
				//データ取込み
				nRet = FILEOBJ.Imdata(strtxtFName,nKaisyano,lPrgBar,false);
				switch(nRet)
				{
					//正常
					case 0:
						break;
					//中止
					case 1:
						OPT8FILE.nFileRet = 1;
						goto EXIT_SUB;
					//エラー
					case -2:
						OPT8FILE.nFileRet = -2;
						goto EXIT_SUB;
					default:
						// Other results give 542 when PackageType is 0. Otherwise they give 801
						// and clear lRestore, so no re-import follows.
						if(OPT8FILE.ADX.PackageType == 0)
						{
							nMyErrno = 542;//インポート処理に失敗しました。
						}
						else
						{
							nMyErrno = 801;//結果形式データ中にあるコードが存在しないため、作業を中止します。
							lRestore = false;
						}
						goto ERROR_EXIT;
				}
				// On success both work files are removed and the method returns at the end of the
				// try block, bypassing EXIT_SUB and its restore.
				OPT8FILE.DB.FileDelete(OPT8FILE.ENV.PRGWORKDIR + strtxtFName);
				OPT8FILE.DB.FileDelete(OPT8FILE.ENV.PRGWORKDIR + strImportFile);
				MessageBox.Show(this,"データを正常にインポートしました。",
					OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
				OPT8FILE.nFileRet = 0;
            }
            catch
            {
                // Unexpected exceptions report error 541, then fall through into EXIT_SUB.
                goto ERROR_EXIT_SAVE;
            }
            return;

    // Marks failure, shows nMyErrno, then runs the same cleanup as cancel.
    ERROR_EXIT:
            OPT8FILE.nFileRet = -1;
            OPT8OPT_DAL.Err_Message(nMyErrno, OPT8FILE.ENV.PRGNAME);
            goto EXIT_SUB;
    ERROR_EXIT_SAVE:
            OPT8FILE.nFileRet = -1;
            nMyErrno = 541;//取込みに失敗しました。
            OPT8OPT_DAL.Err_Message(nMyErrno, OPT8FILE.ENV.PRGNAME);

    // Re-imports the restore copy when one exists and reports only a -1 result. Without a copy,
    // current data is deleted if OPT8FILE.bDeleteDB is set, and the flag is cleared. Work files
    // are removed in both cases.
    EXIT_SUB:
            if (lRestore)
            {
                //リストア用データ取込み
                nRet = FILEOBJ.Imdata(strImportFile, nKaisyano, false, true);
                if (nRet == -1)
                {
                    MessageBox.Show(this,
                        "エラー発生後の、復元が失敗しました。",
                        OPT8FILE.ENV.PRGNAME,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            else
            {
                if (OPT8FILE.bDeleteDB == true)
                {
                    FILEOBJ.DeleteCurData();
                    OPT8FILE.bDeleteDB = false;
                }
            }
            OPT8FILE.DB.FileDelete(OPT8FILE.ENV.PRGWORKDIR + strtxtFName);
            OPT8FILE.DB.FileDelete(OPT8FILE.ENV.PRGWORKDIR + strImportFile);
        }
        //----------------------------------------------------------------
        /// <summary>
        /// 参照 ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //----------------------------------------------------------------
        private void btnRef_Click(object sender, System.EventArgs e)
		{
			string fPath = string.Empty;
			OpenFileDialog fDialog = new OpenFileDialog();

			//初期フォルダの設定方法を変更
			fDialog.InitialDirectory = null;
			try
			{
				//テキストボックスにフルパスが入っている場合は
				if((txtFileName.Text.Length > 1) && (txtFileName.Text.Substring(txtFileName.Text.Length -1,1) == @"\"))
				{
					fPath = txtFileName.Text.Substring(0, txtFileName.Text.Length - 1);
				}
				else
				{
                    if (txtFileName.Text == "")
                    {
                        fPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    }
                    else
                    {
                        fPath = txtFileName.Text;
                    }
				}
				//存在するパスの場合
				if(Directory.Exists(fPath))
				{
					fDialog.InitialDirectory = fPath;
					fDialog.FileName = null;
				}
				
				// When no existing folder was set above, the text is treated as a file path: its
				// directory becomes the start folder and its name is prefilled.
				if(fDialog.InitialDirectory == "")
				{
					fPath = Path.GetDirectoryName(txtFileName.Text);
					fDialog.InitialDirectory = fPath;
					if(Directory.Exists(fDialog.InitialDirectory) || (fDialog.InitialDirectory == ""))
					{
						fDialog.FileName = Path.GetFileName(txtFileName.Text).Trim();
					}
				}

				// All files are listed, and a confirmed choice replaces the text box contents;
				// exceptions are ignored.
				fDialog.Filter = "All Files (*.*)|*.*";
				fDialog.FilterIndex = 1;
				if(fDialog.ShowDialog() == DialogResult.OK)
				{
					txtFileName.Text = fDialog.FileName;
				}
			}
			catch
			{
			}			
		}
		//----------------------------------------------------------------
		/// <summary>
		/// ヘルプ ボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		//----------------------------------------------------------------
		private void CmdButton_2_Click(object sender, System.EventArgs e)
		{
			// Opens the dialog's help page through Common.LoadHelpFile.
			Common.LoadHelpFile(this,@"F\F040Dlg.htm");			
		}
		//----------------------------------------------------------------
		/// <summary>
		/// 中止 ボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		//----------------------------------------------------------------
		private void CmdButton_1_Click(object sender, System.EventArgs e)
		{
			// Closing runs F040Dlg_FormClosing, which acts on OPT8FILE.nFileRet.
			Close();
		}

		private void F040Dlg_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			long iRet = 0;

			//ファイルを取り込んだ時
			if(OPT8FILE.nFileRet == 0)
			{
				//ログファイルチェック
				iRet = LogFile.MkLogFile(OPT8FILE.strLogfileFullPass, ref MyLOG);
				MyLOG.LOGIMPORTFILE = txtFileName.Text;
				//ログファイル書込み
				iRet = LogFile.WrLogFile(OPT8FILE.strLogfileFullPass, ref MyLOG);
			}
			//新規データ時
            if (OPT8FILE.OPT8FILE_BLL.MAINSTATUS == 2)
			{
				if(OPT8FILE.nFileRet != 0)
				{
					DeleteCurData();
				}
			}
		}
		//----------------------------------------------------------------
		/// <summary>
		/// 現在のデータを削除
		/// </summary>
		//----------------------------------------------------------------
		public long  DeleteCurData() 
		{
			long iRet = 0;

			try
			{
				if(OPT8FILE.FILEKDAT.KDAT_No > 0)
				{
					//データ削除
						iRet = OPT8FILE.DB.DeleteData(OPT8FILE.FILEKDAT.KDAT_No,2);
						OPT8FILE.FILEKDAT.KDAT_No = 0;
					OPT8FILE.ADX.DatNo = OPT8FILE.FILEKDAT.KDAT_No;
				}
				return iRet;
			}
			catch
			{
				return iRet;
			}
		}

		/// <summary>
		/// Shared paint handler for all four buttons.
		/// </summary>
		private void Button_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Common.ButtonPaint(e, (Button)sender);
		}
		
		private void txtFileName__Enter(object sender, System.EventArgs e)
		{
			// Posted with BeginInvoke so SelectAll runs after the Enter event's focus handling has
			// finished.
			this.BeginInvoke(new MethodInvoker(delegate {
				((TextBox)sender).SelectAll(); }));
		}
		/// <summary>
		/// Consumes Enter combined with any of Shift, Ctrl or Alt, so only plain Enter reaches
		/// KeyDown's focus move.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch(keyData)
			{
				case Keys.Return | Keys.Shift:
				case Keys.Return | Keys.Control:
				case Keys.Return | Keys.Shift | Keys.Control:
				case Keys.Return | Keys.Alt:
				case Keys.Return | Keys.Shift | Keys.Alt:
				case Keys.Return | Keys.Control | Keys.Alt:
				case Keys.Return | Keys.Shift | Keys.Control | Keys.Alt:
					return true;
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナのサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F040Dlg));
			this.btnRef = new System.Windows.Forms.Button();
			this.txtFileName = new AccOpt8Main.ControlHelper.MaxByteLengthTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.panel1 = new System.Windows.Forms.Panel();
			this.CmdButton_2 = new System.Windows.Forms.Button();
			this.CmdButton_1 = new System.Windows.Forms.Button();
			this.CmdButton_0 = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnRef
			// 
			this.btnRef.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRef.Location = new System.Drawing.Point(394, 39);
			this.btnRef.Name = "btnRef";
			this.btnRef.Size = new System.Drawing.Size(89, 25);
			this.btnRef.TabIndex = 8;
            this.btnRef.Text = "参照(F5)...";
			this.btnRef.UseVisualStyleBackColor = true;
			this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
			this.btnRef.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			// 
			// txtFileName
			// 
			this.txtFileName.Location = new System.Drawing.Point(16, 42);
            this.txtFileName.MaxByteLength = 255;
            this.txtFileName.MaxLength = 255;
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(372, 19);
			this.txtFileName.TabIndex = 7;
			this.txtFileName.Enter += new System.EventHandler(this.txtFileName__Enter);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(84, 12);
			this.label1.TabIndex = 6;
            this.label1.Text = "インポート元：(&F)";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.CmdButton_2);
			this.panel1.Controls.Add(this.CmdButton_1);
			this.panel1.Controls.Add(this.CmdButton_0);
			this.panel1.Location = new System.Drawing.Point(489, 5);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(106, 92);
			this.panel1.TabIndex = 9;
			// 
			// CmdButton_2
			// 
			this.CmdButton_2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CmdButton_2.Location = new System.Drawing.Point(3, 63);
			this.CmdButton_2.Name = "CmdButton_2";
			this.CmdButton_2.Size = new System.Drawing.Size(99, 25);
			this.CmdButton_2.TabIndex = 14;
            this.CmdButton_2.Text = "ヘルプ(F1)";
			this.CmdButton_2.UseVisualStyleBackColor = true;
			this.CmdButton_2.Click += new System.EventHandler(this.CmdButton_2_Click);
			this.CmdButton_2.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			// 
			// CmdButton_1
			// 
			this.CmdButton_1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CmdButton_1.Location = new System.Drawing.Point(3, 34);
			this.CmdButton_1.Name = "CmdButton_1";
			this.CmdButton_1.Size = new System.Drawing.Size(99, 25);
			this.CmdButton_1.TabIndex = 13;
            this.CmdButton_1.Text = "閉じる(Esc)";
			this.CmdButton_1.UseVisualStyleBackColor = true;
			this.CmdButton_1.Click += new System.EventHandler(this.CmdButton_1_Click);
			this.CmdButton_1.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			// 
			// CmdButton_0
			// 
			this.CmdButton_0.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CmdButton_0.Location = new System.Drawing.Point(3, 3);
			this.CmdButton_0.Name = "CmdButton_0";
			this.CmdButton_0.Size = new System.Drawing.Size(99, 25);
			this.CmdButton_0.TabIndex = 12;
            this.CmdButton_0.Text = "OK(F12)";
			this.CmdButton_0.UseVisualStyleBackColor = true;
			this.CmdButton_0.Click += new System.EventHandler(this.CmdButton_0_Click);
			this.CmdButton_0.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			// 
			// F040Dlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(607, 106);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnRef);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "F040Dlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "勘定科目内訳書";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F040Dlg_FormClosing);
			this.Load += new System.EventHandler(this.F040Dlg_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.F040Dlg_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F040Dlg_KeyDown);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
