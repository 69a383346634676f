using System;
using System.IO;
using System.Windows.Forms;
using AccOpt8DAL;

namespace AccOpt8Main.ADXFile
{
	/// <summary>
	///データエクスポート(勘定科目内訳書)
	/// </summary>
	public partial class F030Dlg : System.Windows.Forms.Form
	{
		private ENVLOG.MyLog MyLOG;
		private OPT8FILE FILEOBJ = new OPT8FILE();
		/// <summary>エクスポートするデータ(KDAT_No)</summary>
		long nKaisyano = 0;

		//----------------------------------------------------------------
		/// <summary>
		/// データエクスポート（勘定科目内訳書）
		/// </summary>
		//----------------------------------------------------------------
		public F030Dlg()
		{
			InitializeComponent();
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Form Load時
		/// </summary>
		//----------------------------------------------------------------
		private void F030Dlg_Load(object sender, System.EventArgs e)
		{
			string strPrevKey = "";

			// 実行フラグ初期化
			OPT8FILE.nFileRet = -2;
			// データ一覧を決算期の表示で作成し、現在のデータを選択する
			FILEOBJ.MyfuncNO = (int)OPT8FILE.FuncNO.F_fileexport;
			FILEOBJ.MakeDataList(trvData, ref strPrevKey);
			trvData.ExpandAll();
			trvData.SelectedNode = FILEOBJ.FindNodeChild(trvData, FILEOBJ.kKdatKey);
			// 前回のエクスポート先
			LogFile.MkLogFile(OPT8FILE.strLogfileFullPass, ref MyLOG);
			LogFile.ReLogFile(OPT8FILE.strLogfileFullPass, ref MyLOG);
			this.txtFileName.Text = MyLOG.LOGEXPORTFILE;
		}

		//----------------------------------------------------------------
		/// <summary>
		/// OK ボタン押下
		/// </summary>
		//----------------------------------------------------------------
		private void CmdButton_0_Click(object sender, System.EventArgs e)
		{
			long iRet = 0;

			// 会社単位ではエクスポートできない
			if ((trvData.SelectedNode == null) || (trvData.SelectedNode.Tag == null))
			{
				MessageBox.Show(this, Common.MSG_EXPORT_DATA_CANNOT,
					OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
				trvData.Focus();
				return;
			}
			nKaisyano = long.Parse(((string)trvData.SelectedNode.Tag).Substring(OPT8FILE.NODEKEY_DATA.Length));
			// エクスポート先はフルパスで指定する
			if ((txtFileName.Text == "") || !Directory.Exists(Path.GetDirectoryName(txtFileName.Text)) || Directory.Exists(txtFileName.Text))
			{
				MessageBox.Show(this, "エクスポート先をフルパスで指定してください。",
					OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
				txtFileName.Focus();
				return;
			}
			OPT8FILE.nFileRet = 0;
			// エクスポートはプログレスバー表示後に KeyDown で行う
			iRet = OPT8SYS.PrgBarSet((int)this.Handle, 0, 0, this.Text, Common.MSG_EXPORT_IN_PROGRESS);
			if (iRet == -1)
			{
				OPT8SYS.PrgBarSet(0, 2, 0, "", "");
				OkBut(false);
				Close();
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
			string strtxtFName = OPT8FILE.ENV.PRGEXIMFILE;

			// 作業ディレクトリに書き出してからエクスポート先へコピーする
			if (FILEOBJ.Exportdata(strtxtFName, nKaisyano, lPrgBar) != 0)
			{
				OPT8FILE.nFileRet = -1;
				OPT8OPT_DAL.Err_Message(532, OPT8FILE.ENV.PRGNAME);//抽出処理に失敗しました。
				return;
			}
			try
			{
				File.Copy(OPT8FILE.ENV.PRGWORKDIR + strtxtFName, txtFileName.Text, true);
			}
			catch
			{
				OPT8FILE.nFileRet = -1;
				OPT8OPT_DAL.Err_Message(544, OPT8FILE.ENV.PRGNAME);//ファイルのコピーに失敗しました。
				return;
			}
			finally
			{
				OPT8FILE.DB.FileDelete(OPT8FILE.ENV.PRGWORKDIR + strtxtFName);
			}
			MessageBox.Show(this, Common.MSG_EXPORT_DATA_SUCCESS,
				OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void F030Dlg_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// プログレスバーからのメッセージでエクスポートを実行する
			if (e.KeyValue == OPT8SYS.PRGBAR_MSG)
			{
				OkBut(true);
				OPT8SYS.PrgBarSet(0, 2, 0, "", "");
				Close();
				return;
			}
			switch (e.KeyCode)
			{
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
					CmdButton_2.PerformClick();
					break;
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// 参照 ボタン押下
		/// </summary>
		//----------------------------------------------------------------
		private void btnRef_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog fDialog = new SaveFileDialog();

			fDialog.FileName = txtFileName.Text;
			fDialog.Filter = "All Files (*.*)|*.*";
			if (fDialog.ShowDialog() == DialogResult.OK)
			{
				txtFileName.Text = fDialog.FileName;
			}
		}

		private void CmdButton_1_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void CmdButton_2_Click(object sender, System.EventArgs e)
		{
			Common.LoadHelpFile(this, Common.F030_HELP);
		}

		private void F030Dlg_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// エクスポートした時はエクスポート先を記録する
			if (OPT8FILE.nFileRet == 0)
			{
				LogFile.MkLogFile(OPT8FILE.strLogfileFullPass, ref MyLOG);
				MyLOG.LOGEXPORTFILE = txtFileName.Text;
				LogFile.WrLogFile(OPT8FILE.strLogfileFullPass, ref MyLOG);
			}
		}

		private void Button_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Common.ButtonPaint(e, (Button)sender);
		}
	}
}
