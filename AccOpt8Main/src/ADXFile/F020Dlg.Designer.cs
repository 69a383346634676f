namespace AccOpt8Main.ADXFile
{
	partial class F020Dlg
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TreeView trvData;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button CmdButton_2;
		private System.Windows.Forms.Button CmdButton_1;
		private System.Windows.Forms.Button CmdButton_0;

		/// <summary>
		/// 必要なデザイナ変数
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.trvData = new System.Windows.Forms.TreeView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.CmdButton_2 = new System.Windows.Forms.Button();
			this.CmdButton_1 = new System.Windows.Forms.Button();
			this.CmdButton_0 = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 12);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "削除するデータ：(&D)";
			// 
			// trvData
			// 
			this.trvData.HideSelection = false;
			this.trvData.Location = new System.Drawing.Point(16, 30);
			this.trvData.Name = "trvData";
			this.trvData.Size = new System.Drawing.Size(560, 300);
			this.trvData.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.CmdButton_2);
			this.panel1.Controls.Add(this.CmdButton_1);
			this.panel1.Controls.Add(this.CmdButton_0);
			this.panel1.Location = new System.Drawing.Point(582, 27);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(106, 92);
			this.panel1.TabIndex = 2;
			// 
			// CmdButton_2
			// 
			this.CmdButton_2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CmdButton_2.Location = new System.Drawing.Point(3, 63);
			this.CmdButton_2.Name = "CmdButton_2";
			this.CmdButton_2.Size = new System.Drawing.Size(99, 25);
			this.CmdButton_2.TabIndex = 5;
			this.CmdButton_2.Text = "ヘルプ(F1)";
			this.CmdButton_2.Click += new System.EventHandler(this.CmdButton_2_Click);
			this.CmdButton_2.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			// 
			// CmdButton_1
			// 
			this.CmdButton_1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CmdButton_1.Location = new System.Drawing.Point(3, 34);
			this.CmdButton_1.Name = "CmdButton_1";
			this.CmdButton_1.Size = new System.Drawing.Size(99, 25);
			this.CmdButton_1.TabIndex = 4;
			this.CmdButton_1.Text = "キャンセル(Esc)";
			this.CmdButton_1.Click += new System.EventHandler(this.CmdButton_1_Click);
			this.CmdButton_1.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			// 
			// CmdButton_0
			// 
			this.CmdButton_0.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CmdButton_0.Location = new System.Drawing.Point(3, 3);
			this.CmdButton_0.Name = "CmdButton_0";
			this.CmdButton_0.Size = new System.Drawing.Size(99, 25);
			this.CmdButton_0.TabIndex = 3;
			this.CmdButton_0.Text = "実行(F12)";
			this.CmdButton_0.Click += new System.EventHandler(this.CmdButton_0_Click);
			this.CmdButton_0.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			// 
			// F020Dlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(700, 342);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.trvData);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "F020Dlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "データ削除";
			this.Load += new System.EventHandler(this.F020Dlg_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F020Dlg_KeyDown);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
