namespace AccOpt8Main.ADXControl
{
	partial class P021Dlg
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、破棄しない場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナ

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtKugiri = new System.Windows.Forms.TextBox();
            this.txtKakomi = new System.Windows.Forms.TextBox();
            this.CmdButton_0 = new System.Windows.Forms.Button();
            this.CmdButton_1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "区切り文字(&K) :";
            // 
            // txtKugiri
            // 
            this.txtKugiri.Location = new System.Drawing.Point(110, 12);
            this.txtKugiri.MaxLength = 1;
            this.txtKugiri.Name = "txtKugiri";
            this.txtKugiri.Size = new System.Drawing.Size(40, 19);
            this.txtKugiri.TabIndex = 1;
            this.txtKugiri.Text = ",";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "囲み文字(&Q) :";
            // 
            // txtKakomi
            // 
            this.txtKakomi.Location = new System.Drawing.Point(110, 41);
            this.txtKakomi.MaxLength = 1;
            this.txtKakomi.Name = "txtKakomi";
            this.txtKakomi.Size = new System.Drawing.Size(40, 19);
            this.txtKakomi.TabIndex = 3;
            this.txtKakomi.Text = "\"";
            // 
            // CmdButton_0
            // 
            this.CmdButton_0.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdButton_0.Location = new System.Drawing.Point(180, 9);
            this.CmdButton_0.Name = "CmdButton_0";
            this.CmdButton_0.Size = new System.Drawing.Size(104, 25);
            this.CmdButton_0.TabIndex = 4;
            this.CmdButton_0.Text = "OK(F12)";
            this.CmdButton_0.UseVisualStyleBackColor = true;
            this.CmdButton_0.Click += new System.EventHandler(this.CmdButton_0_Click);
            this.CmdButton_0.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // CmdButton_1
            // 
            this.CmdButton_1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdButton_1.Location = new System.Drawing.Point(180, 37);
            this.CmdButton_1.Name = "CmdButton_1";
            this.CmdButton_1.Size = new System.Drawing.Size(104, 25);
            this.CmdButton_1.TabIndex = 5;
            this.CmdButton_1.Text = "キャンセル(Esc)";
            this.CmdButton_1.UseVisualStyleBackColor = true;
            this.CmdButton_1.Click += new System.EventHandler(this.CmdButton_1_Click);
            this.CmdButton_1.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // P021Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 74);
            this.Controls.Add(this.CmdButton_1);
            this.Controls.Add(this.CmdButton_0);
            this.Controls.Add(this.txtKakomi);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtKugiri);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "P021Dlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文字区切値";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.P021Dlg_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtKugiri;
		private System.Windows.Forms.TextBox txtKakomi;
		private System.Windows.Forms.Button CmdButton_0;
		private System.Windows.Forms.Button CmdButton_1;
	}
}
