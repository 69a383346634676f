using System;
using System.Windows.Forms;

namespace AccOpt8Main
{
    /// <summary>
    /// 並べ替え後の操作の選択（元に戻す／並べ替えた順で確定／再度並べ替え）
    /// </summary>
    public class N041Dlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// 選択結果。Yes：元の順序に戻す、No：並べ替えた順序で確定、Retry：並べ替え条件を変更、キャンセルは Cancel
        /// </summary>
        public DialogResult dlgResult = DialogResult.Cancel;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbPos_2;
        private System.Windows.Forms.RadioButton rdbPos_1;
        private System.Windows.Forms.RadioButton rdbPos_0;
        private System.Windows.Forms.Button CmdButton_1;
        private System.Windows.Forms.Button CmdButton_0;

        public N041Dlg()
        {
            InitializeComponent();
        }

        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbPos_2 = new System.Windows.Forms.RadioButton();
            this.rdbPos_1 = new System.Windows.Forms.RadioButton();
            this.rdbPos_0 = new System.Windows.Forms.RadioButton();
            this.CmdButton_1 = new System.Windows.Forms.Button();
            this.CmdButton_0 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbPos_2);
            this.groupBox1.Controls.Add(this.rdbPos_1);
            this.groupBox1.Controls.Add(this.rdbPos_0);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 92);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "並べ替えた明細";
            // 
            // rdbPos_2
            // 
            this.rdbPos_2.AutoSize = true;
            this.rdbPos_2.Location = new System.Drawing.Point(15, 64);
            this.rdbPos_2.Name = "rdbPos_2";
            this.rdbPos_2.Size = new System.Drawing.Size(180, 16);
            this.rdbPos_2.TabIndex = 2;
            this.rdbPos_2.Text = "並べ替え条件を変更する(&C)";
            // 
            // rdbPos_1
            // 
            this.rdbPos_1.AutoSize = true;
            this.rdbPos_1.Location = new System.Drawing.Point(15, 42);
            this.rdbPos_1.Name = "rdbPos_1";
            this.rdbPos_1.Size = new System.Drawing.Size(180, 16);
            this.rdbPos_1.TabIndex = 1;
            this.rdbPos_1.Text = "並べ替えた順序で確定する(&S)";
            // 
            // rdbPos_0
            // 
            this.rdbPos_0.AutoSize = true;
            this.rdbPos_0.Checked = true;
            this.rdbPos_0.Location = new System.Drawing.Point(15, 20);
            this.rdbPos_0.Name = "rdbPos_0";
            this.rdbPos_0.Size = new System.Drawing.Size(180, 16);
            this.rdbPos_0.TabIndex = 0;
            this.rdbPos_0.TabStop = true;
            this.rdbPos_0.Text = "元の順序に戻す(&R)";
            // 
            // CmdButton_1
            // 
            this.CmdButton_1.Location = new System.Drawing.Point(252, 49);
            this.CmdButton_1.Name = "CmdButton_1";
            this.CmdButton_1.Size = new System.Drawing.Size(100, 25);
            this.CmdButton_1.TabIndex = 2;
            this.CmdButton_1.Text = "キャンセル(Esc)";
            this.CmdButton_1.Click += new System.EventHandler(this.CmdButton_1_Click);
            // 
            // CmdButton_0
            // 
            this.CmdButton_0.Location = new System.Drawing.Point(252, 18);
            this.CmdButton_0.Name = "CmdButton_0";
            this.CmdButton_0.Size = new System.Drawing.Size(100, 25);
            this.CmdButton_0.TabIndex = 1;
            this.CmdButton_0.Text = "OK(F12)";
            this.CmdButton_0.Click += new System.EventHandler(this.CmdButton_0_Click);
            // 
            // N041Dlg
            // 
            this.AcceptButton = this.CmdButton_0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 116);
            this.Controls.Add(this.CmdButton_1);
            this.Controls.Add(this.CmdButton_0);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N041Dlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "並べ替え";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.N041Dlg_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// OK：選んだ操作を返す
        /// </summary>
        private void CmdButton_0_Click(object sender, EventArgs e)
        {
            dlgResult = rdbPos_0.Checked ? DialogResult.Yes : (rdbPos_1.Checked ? DialogResult.No : DialogResult.Retry);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// キャンセル：dlgResult は Cancel のまま
        /// </summary>
        private void CmdButton_1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// キー押下（F12：OK、Esc：キャンセル）
        /// </summary>
        private void N041Dlg_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                    CmdButton_0.PerformClick();
                    break;
                case Keys.Escape:
                    CmdButton_1.PerformClick();
                    break;
            }
        }
    }
}
