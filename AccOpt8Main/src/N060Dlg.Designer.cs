namespace AccOpt8Main
{
    partial class N060Dlg
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnF7;
        private System.Windows.Forms.Button btnF12;
        private System.Windows.Forms.Button btnEsc;
        private System.Windows.Forms.Button btnF1;

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnF7 = new System.Windows.Forms.Button();
            this.btnF12 = new System.Windows.Forms.Button();
            this.btnEsc = new System.Windows.Forms.Button();
            this.btnF1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "内訳書 :";
            // 
            // lblTitle
            // 
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitle.Location = new System.Drawing.Point(14, 33);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 20);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnF7
            // 
            this.btnF7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF7.Location = new System.Drawing.Point(330, 9);
            this.btnF7.Name = "btnF7";
            this.btnF7.Size = new System.Drawing.Size(104, 25);
            this.btnF7.TabIndex = 2;
            this.btnF7.Text = "プレビュー(F7)";
            this.btnF7.UseVisualStyleBackColor = true;
            this.btnF7.Click += new System.EventHandler(this.btnF7_Click);
            this.btnF7.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF12
            // 
            this.btnF12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF12.Location = new System.Drawing.Point(330, 37);
            this.btnF12.Name = "btnF12";
            this.btnF12.Size = new System.Drawing.Size(104, 25);
            this.btnF12.TabIndex = 3;
            this.btnF12.Text = "印刷(F12)";
            this.btnF12.UseVisualStyleBackColor = true;
            this.btnF12.Click += new System.EventHandler(this.btnF12_Click);
            this.btnF12.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnEsc
            // 
            this.btnEsc.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnEsc.Location = new System.Drawing.Point(330, 65);
            this.btnEsc.Name = "btnEsc";
            this.btnEsc.Size = new System.Drawing.Size(104, 25);
            this.btnEsc.TabIndex = 4;
            this.btnEsc.Text = "キャンセル(Esc)";
            this.btnEsc.UseVisualStyleBackColor = true;
            this.btnEsc.Click += new System.EventHandler(this.btnEsc_Click);
            this.btnEsc.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF1
            // 
            this.btnF1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF1.Location = new System.Drawing.Point(330, 93);
            this.btnF1.Name = "btnF1";
            this.btnF1.Size = new System.Drawing.Size(104, 25);
            this.btnF1.TabIndex = 5;
            this.btnF1.Text = "ヘルプ(F1)";
            this.btnF1.UseVisualStyleBackColor = true;
            this.btnF1.Click += new System.EventHandler(this.btnF1_Click);
            this.btnF1.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // N060Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 128);
            this.Controls.Add(this.btnF1);
            this.Controls.Add(this.btnEsc);
            this.Controls.Add(this.btnF12);
            this.Controls.Add(this.btnF7);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N060Dlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "印刷";
            this.Load += new System.EventHandler(this.N060Dlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.N060Dlg_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
