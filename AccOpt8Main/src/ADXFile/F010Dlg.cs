using System;
using System.Windows.Forms;
using AccOpt8BLL;

namespace AccOpt8Main.ADXFile
{
	/// <summary>
	///データコピー(勘定科目内訳書)
	/// </summary>
	public partial class F010Dlg : System.Windows.Forms.Form
	{
		private OPT8FILE FILEOBJ = new OPT8FILE();
		/// <summary>
		/// COPY_NORMAL はすべてのデータを、COPY_INIT はマスターのみをコピーする。
		/// </summary>
		int nCopyMode = 0;
		/// <summary>コピー先のデータ(KDAT_No)</summary>
		long nKaisyano = 0;
		/// <summary>コピー元のデータ(KDAT_No)</summary>
		long nCopyFromNo = 0;

		//----------------------------------------------------------------
		/// <summary>
		/// データコピー（勘定科目内訳書）
		/// </summary>
		/// <param name="copyMode">コピーモード</param>
		/// <param name="kdatNo">コピー先のデータ</param>
		//----------------------------------------------------------------
		public F010Dlg(int copyMode, int kdatNo)
		{
			InitializeComponent();
			nCopyMode = copyMode;
			nKaisyano = kdatNo;
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Form Load時
		/// </summary>
		//----------------------------------------------------------------
		private void F010Dlg_Load(object sender, System.EventArgs e)
		{
			string strPrevKey = "";
			long nDataCount = 0;

			// 実行フラグ初期化
			OPT8FILE.nFileRet = -2;
			// データ一覧を作成し、コピー元の候補を選択する
			FILEOBJ.MakeDataList(trvData, ref strPrevKey);
			trvData.ExpandAll();
			trvData.SelectedNode = FILEOBJ.FindNodeChild(trvData, strPrevKey);
			// コピー先のほかに登録されたデータがなければ終了する
			OPT8FILE.DB.GetDataCount(ref nDataCount);
			if (nDataCount <= (nKaisyano > 0 ? 1 : 0))
			{
				Common.ErrMessage(Common.ERR_LAN_ONLYCURDATA, OPT8FILE.ENV.PRGNAME);
				this.BeginInvoke(new MethodInvoker(Close));
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// 実行 ボタン押下
		/// </summary>
		//----------------------------------------------------------------
		private void CmdButton_0_Click(object sender, System.EventArgs e)
		{
			long iRet = 0;

			// 会社、未登録のデータ(No 0)、またはコピー先のデータが選択された場合
			nCopyFromNo = ((trvData.SelectedNode == null) || (trvData.SelectedNode.Tag == null)) ? 0 :
				long.Parse(((string)trvData.SelectedNode.Tag).Substring(OPT8FILE.NODEKEY_DATA.Length));
			if ((nCopyFromNo == 0) || (nCopyFromNo == nKaisyano))
			{
				trvData.Focus();
				return;
			}
			// 新書式のデータは、期末日が2024年3月1日以降のデータにのみコピーできる
			if ((KDAT_BLL.DetailKDAT((int)nCopyFromNo).KDAT_DATT_KimatuDate >= 20240301) && (OPT8FILE.ADX.DatAtEnd < 20240301))
			{
				MessageBox.Show(this, Common.MSG_COPY_DATA_OVER_R060301,
					OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (OPT8FILE.OPT8FILE_BLL.MAINSTATUS != 2)
			{
				// コピーを実行しますか
				if (MessageBox.Show(this, "選択したデータをコピーします。\n" +
					"現在選択中のデータはすべて置き換わります。\n" +
					"元に戻すことはできません。\n" +
					"よろしいですか？", OPT8FILE.ENV.PRGNAME,
					MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				{
					return;
				}
			}
			else
			{
				// 新規データ時はデータを登録してからコピーする
				if ((FILEOBJ.ADDCurData() == -1) || (new OPT8DBIF_BLL().UpdateData(true) == -1))
				{
					OPT8FILE.nFileRet = -1;
					Close();
					return;
				}
			}
			OPT8FILE.nFileRet = 0;
			// コピーはプログレスバー表示後に KeyDown で行う
			iRet = OPT8SYS.PrgBarSet((int)this.Handle, 0, 0, this.Text, Common.MSG_COPY_IN_PROGRESS);
			if (iRet == -1)
			{
				OPT8SYS.PrgBarSet(0, 2, 0, "", "");
				OkBut(false);
				Close();
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// 実行 ボタン（処理）
		/// </summary>
		/// <param name="lPrgBar"></param>
		//----------------------------------------------------------------
		private void OkBut(bool lPrgBar)
		{
			long lRet = 0;

			if (nCopyMode == OPT8FILE.COPY_INIT)
			{
				lRet = OPT8FILE.DB.masterCopyTable(nCopyFromNo, OPT8FILE.DB.KDAT_No);
			}
			else
			{
				lRet = OPT8FILE.DB.copyTable(nCopyFromNo, OPT8FILE.DB.KDAT_No);
			}
			FILEOBJ.PrgBarCall(lPrgBar, 1, 0, Common.MSG_COPY_IN_PROGRESS);
			if (lRet == 0)
			{
				// 内訳書の書式をコピー先の期末日に合わせる
				OPT8FILE.DB.ConvertKUITJFName(OPT8FILE.DB.KDAT_DATT_DatAtEnd >= 20240301);
			}
			else
			{
				OPT8FILE.nFileRet = -1;
				MessageBox.Show(this, "データのコピーに失敗しました。",
					OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			MessageBox.Show(this, "データを正常にコピーしました。",
				OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void F010Dlg_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// プログレスバーからのメッセージでコピーを実行する
			if (e.KeyValue == OPT8SYS.PRGBAR_MSG)
			{
				OkBut(true);
				OPT8SYS.PrgBarSet(0, 2, 0, "", "");
				Close();
				return;
			}
			switch (e.KeyCode)
			{
				// 実行
				case Keys.F12:
					CmdButton_0.PerformClick();
					break;
				// キャンセル
				case Keys.Escape:
					CmdButton_1.PerformClick();
					break;
				// ヘルプ
				case Keys.F1:
					CmdButton_2.PerformClick();
					break;
			}
		}

		private void CmdButton_1_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void CmdButton_2_Click(object sender, System.EventArgs e)
		{
			Common.LoadHelpFile(this, Common.F010_HELP);
		}

		private void F010Dlg_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// 新規データ時、コピーしなかった場合は登録したデータを削除する
			if ((OPT8FILE.OPT8FILE_BLL.MAINSTATUS == 2) && (OPT8FILE.nFileRet != 0))
			{
				FILEOBJ.DeleteCurData();
			}
		}

		private void Button_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Common.ButtonPaint(e, (Button)sender);
		}
	}
}
