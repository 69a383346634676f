using System;
using System.Windows.Forms;

namespace AccOpt8Main
{
    /// <summary>
    /// 挿入・貼り付け位置の選択（現在行の上へ／下へ）
    /// </summary>
    public class N014Dlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// 選択結果。0：上へ、1：下へ（Common.NEW_POS_SELECT）、キャンセルは -1
        /// </summary>
        public int nDialogResult = -1;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbPos_1;
        private System.Windows.Forms.RadioButton rdbPos_0;
        private System.Windows.Forms.Button CmdButton_1;
        private System.Windows.Forms.Button CmdButton_0;

        public N014Dlg()
        {
            InitializeComponent();
        }

        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbPos_1 = new System.Windows.Forms.RadioButton();
            this.rdbPos_0 = new System.Windows.Forms.RadioButton();
            this.CmdButton_1 = new System.Windows.Forms.Button();
            this.CmdButton_0 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbPos_1);
            this.groupBox1.Controls.Add(this.rdbPos_0);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(170, 70);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "挿入する位置";
            // 
            // rdbPos_1
            // 
            this.rdbPos_1.AutoSize = true;
            this.rdbPos_1.Location = new System.Drawing.Point(15, 42);
            this.rdbPos_1.Name = "rdbPos_1";
            this.rdbPos_1.Size = new System.Drawing.Size(120, 16);
            this.rdbPos_1.TabIndex = 1;
            this.rdbPos_1.Text = "選択行の下へ(&D)";
            // 
            // rdbPos_0
            // 
            this.rdbPos_0.AutoSize = true;
            this.rdbPos_0.Checked = true;
            this.rdbPos_0.Location = new System.Drawing.Point(15, 20);
            this.rdbPos_0.Name = "rdbPos_0";
            this.rdbPos_0.Size = new System.Drawing.Size(120, 16);
            this.rdbPos_0.TabIndex = 0;
            this.rdbPos_0.TabStop = true;
            this.rdbPos_0.Text = "選択行の上へ(&U)";
            // 
            // CmdButton_1
            // 
            this.CmdButton_1.Location = new System.Drawing.Point(192, 49);
            this.CmdButton_1.Name = "CmdButton_1";
            this.CmdButton_1.Size = new System.Drawing.Size(100, 25);
            this.CmdButton_1.TabIndex = 2;
            this.CmdButton_1.Text = "キャンセル(Esc)";
            this.CmdButton_1.Click += new System.EventHandler(this.CmdButton_1_Click);
            // 
            // CmdButton_0
            // 
            this.CmdButton_0.Location = new System.Drawing.Point(192, 18);
            this.CmdButton_0.Name = "CmdButton_0";
            this.CmdButton_0.Size = new System.Drawing.Size(100, 25);
            this.CmdButton_0.TabIndex = 1;
            this.CmdButton_0.Text = "OK(F12)";
            this.CmdButton_0.Click += new System.EventHandler(this.CmdButton_0_Click);
            // 
            // N014Dlg
            // 
            this.AcceptButton = this.CmdButton_0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 94);
            this.Controls.Add(this.CmdButton_1);
            this.Controls.Add(this.CmdButton_0);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N014Dlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "挿入位置";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.N014Dlg_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// OK：選んだ位置を返す
        /// </summary>
        private void CmdButton_0_Click(object sender, EventArgs e)
        {
            nDialogResult = rdbPos_0.Checked ? (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE : (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// キャンセル：nDialogResult は -1 のまま
        /// </summary>
        private void CmdButton_1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// キー押下（F12：OK、Esc：キャンセル）
        /// </summary>
        private void N014Dlg_KeyDown(object sender, KeyEventArgs e)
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
