namespace AccOpt8Main
{
    partial class N012Dlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(N012Dlg));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mskTxtDate = new AccOpt8Main.ControlHelper.DateTimeTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.CmdButton_1 = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.mskTxtDate1 = new AccOpt8Main.ControlHelper.DateTimeTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.mskTxtDate2 = new AccOpt8Main.ControlHelper.DateTimeTextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.mskTxtDate3 = new AccOpt8Main.ControlHelper.DateTimeTextBox();
            this.monthCalendar = new System.Windows.Forms.MonthCalendar();
            this.pnMonthCalendar = new System.Windows.Forms.Panel();
            this.txtNumber_3 = new AccOpt8Main.ControlHelper.CurrencyTextBox();
            this.txtNumber_2 = new AccOpt8Main.ControlHelper.CurrencyTextBox();
            this.txtNumber_1 = new AccOpt8Main.ControlHelper.CurrencyTextBox();
            this.txtNumber_0 = new AccOpt8Main.ControlHelper.CurrencyTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnMonthCalendar.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 71);
            this.label1.TabIndex = 0;
            this.label1.Text = "未\r\n払\r\n配\r\n当\r\n金";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(40, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 25);
            this.label2.TabIndex = 1;
            this.label2.Text = " 支払確定年月日";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(152, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 25);
            this.label3.TabIndex = 2;
            this.label3.Text = "期末現在高";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(287, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 71);
            this.label4.TabIndex = 6;
            this.label4.Text = "未\r\n払\r\n役\r\n員\r\n賞\r\n与";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(427, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(136, 25);
            this.label5.TabIndex = 8;
            this.label5.Text = "期末現在高";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(315, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(113, 25);
            this.label6.TabIndex = 7;
            this.label6.Text = " 支払確定年月日";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.mskTxtDate);
            this.panel1.Location = new System.Drawing.Point(40, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(113, 24);
            this.panel1.TabIndex = 0;
            // 
            // mskTxtDate
            // 
            this.mskTxtDate.AllowPromptAsInput = false;
            this.mskTxtDate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mskTxtDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mskTxtDate.Font = new System.Drawing.Font("MS PGothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.mskTxtDate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.mskTxtDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.mskTxtDate.Location = new System.Drawing.Point(13, 5);
            this.mskTxtDate.Name = "mskTxtDate";
            this.mskTxtDate.Size = new System.Drawing.Size(85, 13);
            this.mskTxtDate.TabIndex = 0;
            this.mskTxtDate.Tag = "";
            this.mskTxtDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mskTxtDate.TextChanged += new System.EventHandler(this.MaskTextBox_TextChanged);
            this.mskTxtDate.Enter += new System.EventHandler(this.MskTextBox_Enter);
            this.mskTxtDate.Leave += new System.EventHandler(this.MaskTextBox_Leave);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.CmdButton_1);
            this.panel3.Controls.Add(this.btnOk);
            this.panel3.Location = new System.Drawing.Point(579, 12);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(108, 71);
            this.panel3.TabIndex = 8;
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
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.mskTxtDate1);
            this.panel4.Location = new System.Drawing.Point(40, 60);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(113, 24);
            this.panel4.TabIndex = 2;
            // 
            // mskTxtDate1
            // 
            this.mskTxtDate1.AllowPromptAsInput = false;
            this.mskTxtDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mskTxtDate1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mskTxtDate1.Font = new System.Drawing.Font("MS PGothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.mskTxtDate1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.mskTxtDate1.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.mskTxtDate1.Location = new System.Drawing.Point(13, 5);
            this.mskTxtDate1.Name = "mskTxtDate1";
            this.mskTxtDate1.Size = new System.Drawing.Size(85, 13);
            this.mskTxtDate1.TabIndex = 2;
            this.mskTxtDate1.Tag = "";
            this.mskTxtDate1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mskTxtDate1.TextChanged += new System.EventHandler(this.MaskTextBox_TextChanged);
            this.mskTxtDate1.Enter += new System.EventHandler(this.MskTextBox_Enter);
            this.mskTxtDate1.Leave += new System.EventHandler(this.MaskTextBox_Leave);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.mskTxtDate2);
            this.panel2.Location = new System.Drawing.Point(315, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(113, 24);
            this.panel2.TabIndex = 4;
            // 
            // mskTxtDate2
            // 
            this.mskTxtDate2.AllowPromptAsInput = false;
            this.mskTxtDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mskTxtDate2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mskTxtDate2.Font = new System.Drawing.Font("MS PGothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.mskTxtDate2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.mskTxtDate2.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.mskTxtDate2.Location = new System.Drawing.Point(13, 5);
            this.mskTxtDate2.Name = "mskTxtDate2";
            this.mskTxtDate2.Size = new System.Drawing.Size(85, 13);
            this.mskTxtDate2.TabIndex = 4;
            this.mskTxtDate2.Tag = "";
            this.mskTxtDate2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mskTxtDate2.TextChanged += new System.EventHandler(this.MaskTextBox_TextChanged);
            this.mskTxtDate2.Enter += new System.EventHandler(this.MskTextBox_Enter);
            this.mskTxtDate2.Leave += new System.EventHandler(this.MaskTextBox_Leave);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.mskTxtDate3);
            this.panel5.Location = new System.Drawing.Point(315, 60);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(113, 24);
            this.panel5.TabIndex = 6;
            // 
            // mskTxtDate3
            // 
            this.mskTxtDate3.AllowPromptAsInput = false;
            this.mskTxtDate3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mskTxtDate3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mskTxtDate3.Font = new System.Drawing.Font("MS PGothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.mskTxtDate3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.mskTxtDate3.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.mskTxtDate3.Location = new System.Drawing.Point(13, 5);
            this.mskTxtDate3.Name = "mskTxtDate3";
            this.mskTxtDate3.Size = new System.Drawing.Size(85, 13);
            this.mskTxtDate3.TabIndex = 6;
            this.mskTxtDate3.Tag = "";
            this.mskTxtDate3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mskTxtDate3.TextChanged += new System.EventHandler(this.MaskTextBox_TextChanged);
            this.mskTxtDate3.Enter += new System.EventHandler(this.MskTextBox_Enter);
            this.mskTxtDate3.Leave += new System.EventHandler(this.MaskTextBox_Leave);
            // 
            // monthCalendar
            // 
            this.monthCalendar.Location = new System.Drawing.Point(0, 1);
            this.monthCalendar.MaxDate = new System.DateTime(3000, 12, 31, 0, 0, 0, 0);
            this.monthCalendar.MinDate = new System.DateTime(1869, 1, 1, 0, 0, 0, 0);
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.TabIndex = 23;
            this.monthCalendar.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateSelected);
            this.monthCalendar.Leave += new System.EventHandler(this.monthCalendar_Leave);
            this.monthCalendar.LostFocus += new System.EventHandler(this.monthCalendar_LostFocus);
            // 
            // pnMonthCalendar
            // 
            this.pnMonthCalendar.Controls.Add(this.monthCalendar);
            this.pnMonthCalendar.Location = new System.Drawing.Point(265, 95);
            this.pnMonthCalendar.Name = "pnMonthCalendar";
            this.pnMonthCalendar.Size = new System.Drawing.Size(201, 166);
            this.pnMonthCalendar.TabIndex = 78;
            // 
            // txtNumber_3
            // 
            this.txtNumber_3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumber_3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNumber_3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNumber_3.Location = new System.Drawing.Point(3, 4);
            this.txtNumber_3.Name = "txtNumber_3";
            this.txtNumber_3.Size = new System.Drawing.Size(129, 13);
            this.txtNumber_3.TabIndex = 7;
            this.txtNumber_3.Text = "0";
            this.txtNumber_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumber_3.TextChanged += new System.EventHandler(this.CurrencyTextBox_TextChanged);
            this.txtNumber_3.Enter += new System.EventHandler(this.CurrencyTextBox_Enter);
            // 
            // txtNumber_2
            // 
            this.txtNumber_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumber_2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNumber_2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNumber_2.Location = new System.Drawing.Point(3, 4);
            this.txtNumber_2.Name = "txtNumber_2";
            this.txtNumber_2.Size = new System.Drawing.Size(129, 13);
            this.txtNumber_2.TabIndex = 5;
            this.txtNumber_2.Text = "0";
            this.txtNumber_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumber_2.TextChanged += new System.EventHandler(this.CurrencyTextBox_TextChanged);
            this.txtNumber_2.Enter += new System.EventHandler(this.CurrencyTextBox_Enter);
            // 
            // txtNumber_1
            // 
            this.txtNumber_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumber_1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNumber_1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNumber_1.Location = new System.Drawing.Point(155, 65);
            this.txtNumber_1.Name = "txtNumber_1";
            this.txtNumber_1.Size = new System.Drawing.Size(129, 13);
            this.txtNumber_1.TabIndex = 3;
            this.txtNumber_1.Text = "0";
            this.txtNumber_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumber_1.TextChanged += new System.EventHandler(this.CurrencyTextBox_TextChanged);
            this.txtNumber_1.Enter += new System.EventHandler(this.CurrencyTextBox_Enter);
            // 
            // txtNumber_0
            // 
            this.txtNumber_0.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumber_0.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNumber_0.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNumber_0.Location = new System.Drawing.Point(155, 43);
            this.txtNumber_0.Name = "txtNumber_0";
            this.txtNumber_0.Size = new System.Drawing.Size(129, 13);
            this.txtNumber_0.TabIndex = 1;
            this.txtNumber_0.Text = "0";
            this.txtNumber_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumber_0.TextChanged += new System.EventHandler(this.CurrencyTextBox_TextChanged);
            this.txtNumber_0.Enter += new System.EventHandler(this.CurrencyTextBox_Enter);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Location = new System.Drawing.Point(152, 37);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(136, 24);
            this.panel6.TabIndex = 79;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Location = new System.Drawing.Point(152, 60);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(136, 24);
            this.panel7.TabIndex = 80;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.txtNumber_3);
            this.panel8.Location = new System.Drawing.Point(427, 60);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(136, 24);
            this.panel8.TabIndex = 6;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.txtNumber_2);
            this.panel9.Location = new System.Drawing.Point(427, 37);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(136, 24);
            this.panel9.TabIndex = 5;
            // 
            // N012Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(699, 94);
            this.Controls.Add(this.pnMonthCalendar);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtNumber_1);
            this.Controls.Add(this.txtNumber_0);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N012Dlg";
            this.ShowInTaskbar = false;
            this.Text = "未払配当金／未払役員賞与金";
            this.Load += new System.EventHandler(this.N012Dlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.N012Dlg_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnMonthCalendar.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private ControlHelper.CurrencyTextBox txtNumber_0;
        private ControlHelper.CurrencyTextBox txtNumber_1;
        private ControlHelper.CurrencyTextBox txtNumber_3;
        private ControlHelper.CurrencyTextBox txtNumber_2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button CmdButton_1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private ControlHelper.DateTimeTextBox mskTxtDate;
        private ControlHelper.DateTimeTextBox mskTxtDate1;
        private ControlHelper.DateTimeTextBox mskTxtDate2;
        private ControlHelper.DateTimeTextBox mskTxtDate3;
        private System.Windows.Forms.MonthCalendar monthCalendar;
        private System.Windows.Forms.Panel pnMonthCalendar;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
    }
}
