using System;
using System.Windows.Forms;

namespace AccOpt8Main.ADXFile
{
	/// <summary>
	///データ削除(勘定科目内訳書)
	/// </summary>
	public partial class F020Dlg : System.Windows.Forms.Form
	{
		private OPT8FILE FILEOBJ = new OPT8FILE();
		/// <summary>削除するデータ(KDAT_No)</summary>
		long nKaisyano = 0;

		//----------------------------------------------------------------
		/// <summary>
		/// データ削除（勘定科目内訳書）
		/// </summary>
		//----------------------------------------------------------------
		public F020Dlg()
		{
			InitializeComponent();
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Form Load時
		/// </summary>
		//----------------------------------------------------------------
		private void F020Dlg_Load(object sender, System.EventArgs e)
		{
			string strPrevKey = "";

			// 実行フラグ初期化
			OPT8FILE.nFileRet = -2;
			// データ一覧を作成する
			FILEOBJ.MakeDataList(trvData, ref strPrevKey);
			trvData.ExpandAll();
			trvData.SelectedNode = FILEOBJ.FindNodeChild(trvData, strPrevKey);
		}

		//----------------------------------------------------------------
		/// <summary>
		/// 実行 ボタン押下
		/// </summary>
		//----------------------------------------------------------------
		private void CmdButton_0_Click(object sender, System.EventArgs e)
		{
			long iRet = 0;

			// 会社、または未登録のデータ(No 0)が選択された場合
			nKaisyano = ((trvData.SelectedNode == null) || (trvData.SelectedNode.Tag == null)) ? 0 :
				long.Parse(((string)trvData.SelectedNode.Tag).Substring(OPT8FILE.NODEKEY_DATA.Length));
			if (nKaisyano == 0)
			{
				trvData.Focus();
				return;
			}
			// 削除を実行しますか
			if (MessageBox.Show(this, "選択したデータを削除します。\n" +
				"元に戻すことはできません。\n" +
				"よろしいですか？", OPT8FILE.ENV.PRGNAME,
				MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			{
				return;
			}
			OPT8FILE.nFileRet = 0;
			// 削除はプログレスバー表示後に KeyDown で行う
			iRet = OPT8SYS.PrgBarSet((int)this.Handle, 0, 0, this.Text, Common.MSG_DELETE_IN_PROGRESS);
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

			// 現在選択中のデータを削除した場合は選択を解除する
			if (nKaisyano == OPT8FILE.DB.KDAT_No)
			{
				lRet = FILEOBJ.DeleteCurData();
			}
			else
			{
				lRet = OPT8FILE.DB.DeleteData(nKaisyano, 2);
			}
			FILEOBJ.PrgBarCall(lPrgBar, 1, 0, Common.MSG_DELETE_IN_PROGRESS);
			if (lRet != 0)
			{
				OPT8FILE.nFileRet = -1;
				MessageBox.Show(this, "データの削除に失敗しました。",
					OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			MessageBox.Show(this, "データを正常に削除しました。",
				OPT8FILE.ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void F020Dlg_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// プログレスバーからのメッセージで削除を実行する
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
			Common.LoadHelpFile(this, Common.F020_HELP);
		}

		private void Button_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Common.ButtonPaint(e, (Button)sender);
		}
	}
}
