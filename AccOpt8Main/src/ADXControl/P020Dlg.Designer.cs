using AccOpt8Main.ADXControl;
namespace AccOpt8Main.ADXControl
{
	partial class P020Dlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccOpt8Main.ADXControl.P020Dlg));
            this.chbxOutputOpt = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CmdButton_2 = new System.Windows.Forms.Button();
            this.CmdButton_1 = new System.Windows.Forms.Button();
            this.CmdButton_0 = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.cmbForm = new System.Windows.Forms.ComboBox();
            this.btRef = new System.Windows.Forms.Button();
            this.txtFilePath = new AccOpt8Main.ControlHelper.MaxByteLengthTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbxOutputOpt
            // 
            this.chbxOutputOpt.AutoSize = true;
            this.chbxOutputOpt.Enabled = false;
            this.chbxOutputOpt.Location = new System.Drawing.Point(14, 103);
            this.chbxOutputOpt.Name = "chbxOutputOpt";
            this.chbxOutputOpt.Size = new System.Drawing.Size(279, 16);
            this.chbxOutputOpt.TabIndex = 5;
            this.chbxOutputOpt.Text = "複数の帳票がある場合、別々のファイルに出力する(&D)";
            this.chbxOutputOpt.UseVisualStyleBackColor = true;
            this.chbxOutputOpt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chbxOutputOpt_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "出力先(&F) :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "形式(&E) :";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CmdButton_2);
            this.panel1.Controls.Add(this.CmdButton_1);
            this.panel1.Controls.Add(this.CmdButton_0);
            this.panel1.Location = new System.Drawing.Point(437, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(121, 122);
            this.panel1.TabIndex = 16;
            // 
            // CmdButton_2
            // 
            this.CmdButton_2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdButton_2.Location = new System.Drawing.Point(8, 65);
            this.CmdButton_2.Name = "CmdButton_2";
            this.CmdButton_2.Size = new System.Drawing.Size(104, 25);
            this.CmdButton_2.TabIndex = 8;
            this.CmdButton_2.Text = "ヘルプ(F1)";
            this.CmdButton_2.UseVisualStyleBackColor = true;
            this.CmdButton_2.Click += new System.EventHandler(this.CmdButton_2_Click);
            this.CmdButton_2.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // CmdButton_1
            // 
            this.CmdButton_1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdButton_1.Location = new System.Drawing.Point(8, 37);
            this.CmdButton_1.Name = "CmdButton_1";
            this.CmdButton_1.Size = new System.Drawing.Size(104, 25);
            this.CmdButton_1.TabIndex = 7;
            this.CmdButton_1.Text = "キャンセル(Esc)";
            this.CmdButton_1.UseVisualStyleBackColor = true;
            this.CmdButton_1.Click += new System.EventHandler(this.CmdButton_1_Click);
            this.CmdButton_1.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // CmdButton_0
            // 
            this.CmdButton_0.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdButton_0.Location = new System.Drawing.Point(8, 3);
            this.CmdButton_0.Name = "CmdButton_0";
            this.CmdButton_0.Size = new System.Drawing.Size(104, 25);
            this.CmdButton_0.TabIndex = 6;
            this.CmdButton_0.Text = "OK(F12)";
            this.CmdButton_0.UseVisualStyleBackColor = true;
            this.CmdButton_0.Click += new System.EventHandler(this.CmdButton_0_Click);
            this.CmdButton_0.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // cmbForm
            // 
            this.cmbForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbForm.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbForm.FormattingEnabled = true;
            this.cmbForm.Items.AddRange(new object[] {
            "EXCEL形式",
            "カンマ区切値(CSV)",
            "タブ区切値",
            "文字区切値"});
            this.cmbForm.Location = new System.Drawing.Point(14, 25);
            this.cmbForm.Name = "cmbForm";
            this.cmbForm.Size = new System.Drawing.Size(225, 20);
            this.cmbForm.TabIndex = 1;
            this.cmbForm.SelectedIndexChanged += new System.EventHandler(this.cmbForm_SelectedIndexChanged);
            // 
            // btRef
            // 
            this.btRef.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btRef.Location = new System.Drawing.Point(341, 65);
            this.btRef.Name = "btRef";
            this.btRef.Size = new System.Drawing.Size(79, 25);
            this.btRef.TabIndex = 4;
            this.btRef.Text = "参照(F5)...";
            this.btRef.UseVisualStyleBackColor = true;
            this.btRef.Click += new System.EventHandler(this.btRef_Click);
            this.btRef.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(14, 68);
            this.txtFilePath.MaxByteLength = 255;
            this.txtFilePath.MaxLength = 255;
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(321, 19);
            this.txtFilePath.TabIndex = 3;
            this.txtFilePath.TextChanged += new System.EventHandler(this.txtFilePath_TextChanged);
            this.txtFilePath.Enter += new System.EventHandler(this.txtFilePath_Enter);
            this.txtFilePath.Leave += new System.EventHandler(this.txtFilePath_Leave);
            // 
            // P020Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 134);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btRef);
            this.Controls.Add(this.chbxOutputOpt);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbForm);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "P020Dlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EXCEL出力";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.P020Dlg_FormClosed);
            this.Load += new System.EventHandler(this.P020Dlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.P020Dlg_KeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.CheckBox chbxOutputOpt;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button CmdButton_2;
		private System.Windows.Forms.Button CmdButton_1;
		private System.Windows.Forms.Button CmdButton_0;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ComboBox cmbForm;
		private AccOpt8Main.ControlHelper.MaxByteLengthTextBox txtFilePath;
		private System.Windows.Forms.Button btRef;
	}
}
