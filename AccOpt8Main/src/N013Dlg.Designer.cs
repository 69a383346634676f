namespace AccOpt8Main
{
    partial class N013Dlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(N013Dlg));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtNumber_0 = new AccOpt8Main.ControlHelper.CurrencyTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtNumber_1 = new AccOpt8Main.ControlHelper.CurrencyTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtNumber_2 = new AccOpt8Main.ControlHelper.CurrencyTextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtNumber_3 = new AccOpt8Main.ControlHelper.CurrencyTextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtNumber_4 = new AccOpt8Main.ControlHelper.CurrencyTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtNumber_5 = new AccOpt8Main.ControlHelper.CurrencyTextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.txtNumber_6 = new AccOpt8Main.ControlHelper.CurrencyTextBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.txtNumber_7 = new AccOpt8Main.ControlHelper.CurrencyTextBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.CmdButton_1 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 25);
            this.label1.TabIndex = 20;
            this.label1.Text = "区分";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(124, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 25);
            this.label2.TabIndex = 21;
            this.label2.Text = "総額";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(259, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 25);
            this.label3.TabIndex = 22;
            this.label3.Text = "総額のうち代表者及びその家族分";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(12, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 24);
            this.label4.TabIndex = 23;
            this.label4.Text = "役員報酬手当";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(12, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(113, 24);
            this.label5.TabIndex = 24;
            this.label5.Text = "従業員給料手当";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(12, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(113, 24);
            this.label6.TabIndex = 25;
            this.label6.Text = "従業員賃金手当";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point(12, 106);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 24);
            this.label7.TabIndex = 26;
            this.label7.Text = "計";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtNumber_0);
            this.panel1.Location = new System.Drawing.Point(124, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(136, 24);
            this.panel1.TabIndex = 0;
            // 
            // txtNumber_0
            // 
            this.txtNumber_0.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumber_0.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNumber_0.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNumber_0.Location = new System.Drawing.Point(3, 4);
            this.txtNumber_0.Name = "txtNumber_0";
            this.txtNumber_0.Size = new System.Drawing.Size(129, 13);
            this.txtNumber_0.TabIndex = 0;
            this.txtNumber_0.Text = "0";
            this.txtNumber_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumber_0.TextChanged += new System.EventHandler(this.CurrencyTextBox_TextChanged);
            this.txtNumber_0.Enter += new System.EventHandler(this.CurrencyTextBox_Enter);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.txtNumber_1);
            this.panel2.Location = new System.Drawing.Point(259, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 24);
            this.panel2.TabIndex = 1;
            // 
            // txtNumber_1
            // 
            this.txtNumber_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumber_1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNumber_1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNumber_1.Location = new System.Drawing.Point(3, 4);
            this.txtNumber_1.Name = "txtNumber_1";
            this.txtNumber_1.Size = new System.Drawing.Size(193, 13);
            this.txtNumber_1.TabIndex = 0;
            this.txtNumber_1.Text = "0";
            this.txtNumber_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumber_1.TextChanged += new System.EventHandler(this.CurrencyTextBox_TextChanged);
            this.txtNumber_1.Enter += new System.EventHandler(this.CurrencyTextBox_Enter);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.txtNumber_2);
            this.panel3.Location = new System.Drawing.Point(124, 60);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(136, 24);
            this.panel3.TabIndex = 2;
            // 
            // txtNumber_2
            // 
            this.txtNumber_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumber_2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNumber_2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNumber_2.Location = new System.Drawing.Point(3, 4);
            this.txtNumber_2.Name = "txtNumber_2";
            this.txtNumber_2.Size = new System.Drawing.Size(129, 13);
            this.txtNumber_2.TabIndex = 0;
            this.txtNumber_2.Text = "0";
            this.txtNumber_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumber_2.TextChanged += new System.EventHandler(this.CurrencyTextBox_TextChanged);
            this.txtNumber_2.Enter += new System.EventHandler(this.CurrencyTextBox_Enter);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.txtNumber_3);
            this.panel4.Location = new System.Drawing.Point(259, 60);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 24);
            this.panel4.TabIndex = 3;
            // 
            // txtNumber_3
            // 
            this.txtNumber_3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumber_3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNumber_3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNumber_3.Location = new System.Drawing.Point(3, 4);
            this.txtNumber_3.Name = "txtNumber_3";
            this.txtNumber_3.Size = new System.Drawing.Size(193, 13);
            this.txtNumber_3.TabIndex = 0;
            this.txtNumber_3.Text = "0";
            this.txtNumber_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumber_3.TextChanged += new System.EventHandler(this.CurrencyTextBox_TextChanged);
            this.txtNumber_3.Enter += new System.EventHandler(this.CurrencyTextBox_Enter);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.txtNumber_4);
            this.panel5.Location = new System.Drawing.Point(124, 83);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(136, 24);
            this.panel5.TabIndex = 4;
            // 
            // txtNumber_4
            // 
            this.txtNumber_4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumber_4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNumber_4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNumber_4.Location = new System.Drawing.Point(3, 4);
            this.txtNumber_4.Name = "txtNumber_4";
            this.txtNumber_4.Size = new System.Drawing.Size(129, 13);
            this.txtNumber_4.TabIndex = 0;
            this.txtNumber_4.Text = "0";
            this.txtNumber_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumber_4.TextChanged += new System.EventHandler(this.CurrencyTextBox_TextChanged);
            this.txtNumber_4.Enter += new System.EventHandler(this.CurrencyTextBox_Enter);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.txtNumber_5);
            this.panel6.Location = new System.Drawing.Point(259, 83);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(200, 24);
            this.panel6.TabIndex = 5;
            // 
            // txtNumber_5
            // 
            this.txtNumber_5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumber_5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNumber_5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNumber_5.Location = new System.Drawing.Point(3, 4);
            this.txtNumber_5.Name = "txtNumber_5";
            this.txtNumber_5.Size = new System.Drawing.Size(193, 13);
            this.txtNumber_5.TabIndex = 0;
            this.txtNumber_5.Text = "0";
            this.txtNumber_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumber_5.TextChanged += new System.EventHandler(this.CurrencyTextBox_TextChanged);
            this.txtNumber_5.Enter += new System.EventHandler(this.CurrencyTextBox_Enter);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.Control;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.txtNumber_6);
            this.panel7.Location = new System.Drawing.Point(124, 106);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(136, 24);
            this.panel7.TabIndex = 6;
            // 
            // txtNumber_6
            // 
            this.txtNumber_6.BackColor = System.Drawing.SystemColors.Control;
            this.txtNumber_6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumber_6.Enabled = false;
            this.txtNumber_6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNumber_6.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNumber_6.Location = new System.Drawing.Point(3, 4);
            this.txtNumber_6.Name = "txtNumber_6";
            this.txtNumber_6.Size = new System.Drawing.Size(129, 13);
            this.txtNumber_6.TabIndex = 0;
            this.txtNumber_6.Text = "0";
            this.txtNumber_6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumber_6.TextChanged += new System.EventHandler(this.CurrencyTextBox_TextChanged);
            this.txtNumber_6.Enter += new System.EventHandler(this.CurrencyTextBox_Enter);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.Control;
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.txtNumber_7);
            this.panel8.Location = new System.Drawing.Point(259, 106);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(200, 24);
            this.panel8.TabIndex = 7;
            // 
            // txtNumber_7
            // 
            this.txtNumber_7.BackColor = System.Drawing.SystemColors.Control;
            this.txtNumber_7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumber_7.Enabled = false;
            this.txtNumber_7.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNumber_7.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNumber_7.Location = new System.Drawing.Point(3, 4);
            this.txtNumber_7.Name = "txtNumber_7";
            this.txtNumber_7.Size = new System.Drawing.Size(193, 13);
            this.txtNumber_7.TabIndex = 0;
            this.txtNumber_7.Text = "0";
            this.txtNumber_7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumber_7.TextChanged += new System.EventHandler(this.CurrencyTextBox_TextChanged);
            this.txtNumber_7.Enter += new System.EventHandler(this.CurrencyTextBox_Enter);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.CmdButton_1);
            this.panel9.Controls.Add(this.btnOk);
            this.panel9.Location = new System.Drawing.Point(475, 12);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(108, 71);
            this.panel9.TabIndex = 8;
            // 
            // CmdButton_1
            // 
            this.CmdButton_1.Location = new System.Drawing.Point(3, 34);
            this.CmdButton_1.Name = "CmdButton_1";
            this.CmdButton_1.Size = new System.Drawing.Size(102, 25);
            this.CmdButton_1.TabIndex = 1;
            this.CmdButton_1.Text = "キャンセル(Esc)";
            this.CmdButton_1.UseVisualStyleBackColor = true;
            this.CmdButton_1.Click += new System.EventHandler(this.CmdButton_1_Click);
            this.CmdButton_1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdButton_1.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(3, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(102, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK(F12)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // N013Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(595, 142);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N013Dlg";
            this.ShowInTaskbar = false;
            this.Text = "人件費の内訳";
            this.Load += new System.EventHandler(this.N013Dlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.N013Dlg_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel1;
        private ControlHelper.CurrencyTextBox txtNumber_0;
        private System.Windows.Forms.Panel panel2;
        private ControlHelper.CurrencyTextBox txtNumber_1;
        private System.Windows.Forms.Panel panel3;
        private ControlHelper.CurrencyTextBox txtNumber_2;
        private System.Windows.Forms.Panel panel4;
        private ControlHelper.CurrencyTextBox txtNumber_3;
        private System.Windows.Forms.Panel panel5;
        private ControlHelper.CurrencyTextBox txtNumber_4;
        private System.Windows.Forms.Panel panel6;
        private ControlHelper.CurrencyTextBox txtNumber_5;
        private System.Windows.Forms.Panel panel7;
        private ControlHelper.CurrencyTextBox txtNumber_6;
        private System.Windows.Forms.Panel panel8;
        private ControlHelper.CurrencyTextBox txtNumber_7;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button CmdButton_1;
    }
}
