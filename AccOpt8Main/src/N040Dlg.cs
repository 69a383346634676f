using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    /// <summary>
    /// 並べ替え条件の指定。編集No の並べ替え条件（STMT）から選び、現在の内訳書の KUIT に登録する
    /// </summary>
    public class N040Dlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// OK：条件を登録した、Cancel：キャンセル
        /// </summary>
        public DialogResult dlgResult = DialogResult.Cancel;

        /// <summary>
        /// 並べ替え条件を読む編集No（KUIT_EditID）
        /// </summary>
        private int nEditID;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lbSort;
        private System.Windows.Forms.CheckBox chkMoneySort;
        private System.Windows.Forms.Button CmdButton_2;
        private System.Windows.Forms.Button CmdButton_1;
        private System.Windows.Forms.Button CmdButton_0;

        public N040Dlg(int nEditID)
        {
            this.nEditID = nEditID;
            InitializeComponent();
        }

        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lbSort = new System.Windows.Forms.ListBox();
            this.chkMoneySort = new System.Windows.Forms.CheckBox();
            this.CmdButton_2 = new System.Windows.Forms.Button();
            this.CmdButton_1 = new System.Windows.Forms.Button();
            this.CmdButton_0 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "並べ替え条件(&L):";
            // 
            // lbSort
            // 
            this.lbSort.ItemHeight = 12;
            this.lbSort.Location = new System.Drawing.Point(12, 30);
            this.lbSort.Name = "lbSort";
            this.lbSort.Size = new System.Drawing.Size(260, 136);
            this.lbSort.TabIndex = 1;
            this.lbSort.DoubleClick += new System.EventHandler(this.CmdButton_0_Click);
            // 
            // chkMoneySort
            // 
            this.chkMoneySort.AutoSize = true;
            this.chkMoneySort.Location = new System.Drawing.Point(14, 176);
            this.chkMoneySort.Name = "chkMoneySort";
            this.chkMoneySort.Size = new System.Drawing.Size(160, 16);
            this.chkMoneySort.TabIndex = 2;
            this.chkMoneySort.Text = "金額の大きい順に並べる(&M)";
            // 
            // CmdButton_2
            // 
            this.CmdButton_2.Location = new System.Drawing.Point(282, 92);
            this.CmdButton_2.Name = "CmdButton_2";
            this.CmdButton_2.Size = new System.Drawing.Size(100, 25);
            this.CmdButton_2.TabIndex = 5;
            this.CmdButton_2.Text = "ヘルプ(F1)";
            this.CmdButton_2.Click += new System.EventHandler(this.CmdButton_2_Click);
            // 
            // CmdButton_1
            // 
            this.CmdButton_1.Location = new System.Drawing.Point(282, 61);
            this.CmdButton_1.Name = "CmdButton_1";
            this.CmdButton_1.Size = new System.Drawing.Size(100, 25);
            this.CmdButton_1.TabIndex = 4;
            this.CmdButton_1.Text = "キャンセル(Esc)";
            this.CmdButton_1.Click += new System.EventHandler(this.CmdButton_1_Click);
            // 
            // CmdButton_0
            // 
            this.CmdButton_0.Location = new System.Drawing.Point(282, 30);
            this.CmdButton_0.Name = "CmdButton_0";
            this.CmdButton_0.Size = new System.Drawing.Size(100, 25);
            this.CmdButton_0.TabIndex = 3;
            this.CmdButton_0.Text = "OK(F12)";
            this.CmdButton_0.Click += new System.EventHandler(this.CmdButton_0_Click);
            // 
            // N040Dlg
            // 
            this.AcceptButton = this.CmdButton_0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 204);
            this.Controls.Add(this.CmdButton_2);
            this.Controls.Add(this.CmdButton_1);
            this.Controls.Add(this.CmdButton_0);
            this.Controls.Add(this.chkMoneySort);
            this.Controls.Add(this.lbSort);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N040Dlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "並べ替え";
            this.Load += new System.EventHandler(this.N040Dlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.N040Dlg_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// フォームロード：並べ替え条件を「出力順位＋名称」で一覧にし、現在の条件を選択する
        /// </summary>
        private void N040Dlg_Load(object sender, EventArgs e)
        {
            KUIT objKUIT = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1];
            List<STMT> lstSTMT = STMT_BLL.GetAllSTMTInfo(this.nEditID) ?? new List<STMT>();
            foreach (STMT objSTMT in lstSTMT)
            {
                objSTMT.STMT_SortTitle = objSTMT.STMT_SortNo + N040Dlg_Define.CHARLINKED_SORTTITLE + objSTMT.STMT_SortTitle;
            }
            this.lbSort.DisplayMember = N040Dlg_Define.DISPLAYNAME_STMT;
            this.lbSort.DataSource = lstSTMT;
            this.lbSort.SelectedIndex = Math.Max(lstSTMT.FindIndex(s => s.STMT_SortNo == objKUIT.KUIT_STMT_No), lstSTMT.Count > 0 ? 0 : -1);
            this.chkMoneySort.Checked = objKUIT.KUIT_MoneySort;
        }

        /// <summary>
        /// OK：選んだ条件を現在の内訳書の KUIT に書き込む
        /// </summary>
        private void CmdButton_0_Click(object sender, EventArgs e)
        {
            KUIT objKUIT = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1];
            STMT objSTMT = this.lbSort.SelectedItem as STMT;
            objKUIT.KUIT_STMT_No = objSTMT != null ? objSTMT.STMT_SortNo : (short)0;
            objKUIT.KUIT_MoneySort = this.chkMoneySort.Checked;
            KUIT_BLL.UpdateKUIT(objKUIT);
            this.dlgResult = DialogResult.OK;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        private void CmdButton_1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// ヘルプ
        /// </summary>
        private void CmdButton_2_Click(object sender, EventArgs e)
        {
            Common.LoadHelpFile(this, Common.N040_HELP);
        }

        /// <summary>
        /// キー押下（F12：OK、Esc：キャンセル、F1：ヘルプ）
        /// </summary>
        private void N040Dlg_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                    this.CmdButton_0.PerformClick();
                    break;
                case Keys.Escape:
                    this.CmdButton_1.PerformClick();
                    break;
                case Keys.F1:
                    this.CmdButton_2.PerformClick();
                    break;
            }
        }
    }
}
