using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;

namespace AccOpt8Main
{
    /// <summary>
    /// 小計単位の変更（TLMT の一覧から選択する）
    /// </summary>
    public class N051Dlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// 選択した小計単位（一覧の0から始まる番号。TLMT_No は +1）
        /// </summary>
        public int nModeFilter = 0;

        /// <summary>
        /// 選択した小計単位の名称
        /// </summary>
        public string strModeFilter = string.Empty;

        private System.Windows.Forms.ListBox lbMode;
        private System.Windows.Forms.Button CmdButton_1;
        private System.Windows.Forms.Button CmdButton_0;

        public N051Dlg()
        {
            InitializeComponent();
        }

        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.lbMode = new System.Windows.Forms.ListBox();
            this.CmdButton_1 = new System.Windows.Forms.Button();
            this.CmdButton_0 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbMode
            // 
            this.lbMode.ItemHeight = 12;
            this.lbMode.Location = new System.Drawing.Point(12, 12);
            this.lbMode.Name = "lbMode";
            this.lbMode.Size = new System.Drawing.Size(220, 112);
            this.lbMode.TabIndex = 0;
            this.lbMode.DoubleClick += new System.EventHandler(this.CmdButton_0_Click);
            // 
            // CmdButton_1
            // 
            this.CmdButton_1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdButton_1.Location = new System.Drawing.Point(242, 43);
            this.CmdButton_1.Name = "CmdButton_1";
            this.CmdButton_1.Size = new System.Drawing.Size(100, 25);
            this.CmdButton_1.TabIndex = 2;
            this.CmdButton_1.Text = "キャンセル(Esc)";
            // 
            // CmdButton_0
            // 
            this.CmdButton_0.Location = new System.Drawing.Point(242, 12);
            this.CmdButton_0.Name = "CmdButton_0";
            this.CmdButton_0.Size = new System.Drawing.Size(100, 25);
            this.CmdButton_0.TabIndex = 1;
            this.CmdButton_0.Text = "OK(F12)";
            this.CmdButton_0.Click += new System.EventHandler(this.CmdButton_0_Click);
            // 
            // N051Dlg
            // 
            this.AcceptButton = this.CmdButton_0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CmdButton_1;
            this.ClientSize = new System.Drawing.Size(354, 136);
            this.Controls.Add(this.CmdButton_1);
            this.Controls.Add(this.CmdButton_0);
            this.Controls.Add(this.lbMode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N051Dlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "小計単位変更";
            this.Load += new System.EventHandler(this.N051Dlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.N051Dlg_KeyDown);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// フォームロード：現在の内訳書の小計単位を一覧にし、今の単位を選択する
        /// </summary>
        private void N051Dlg_Load(object sender, EventArgs e)
        {
            KUIT objKUIT = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1];
            List<TLMT> lstTLMT = TLMT_BLL.LoadTLMT(objKUIT.KUIT_EditID) ?? new List<TLMT>();
            foreach (TLMT objTLMT in lstTLMT)
            {
                this.lbMode.Items.Add(objTLMT.TLMT_ListName);
            }
            if (objKUIT.KUIT_TLMT_No > 0 && objKUIT.KUIT_TLMT_No <= this.lbMode.Items.Count)
            {
                this.lbMode.SelectedIndex = objKUIT.KUIT_TLMT_No - 1;
            }
            else if (this.lbMode.Items.Count > 0)
            {
                this.lbMode.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// OK：選んだ小計単位を返す
        /// </summary>
        private void CmdButton_0_Click(object sender, EventArgs e)
        {
            if (this.lbMode.SelectedIndex < 0)
            {
                return;
            }
            this.nModeFilter = this.lbMode.SelectedIndex;
            this.strModeFilter = this.lbMode.SelectedItem.ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キー押下（F12：OK）
        /// </summary>
        private void N051Dlg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                this.CmdButton_0.PerformClick();
            }
        }
    }
}
