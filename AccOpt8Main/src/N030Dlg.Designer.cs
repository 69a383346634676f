using System;
using System.Windows.Forms;
using System.Drawing;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    partial class N030Dlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(N030Dlg));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnEsc = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lbForm = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtName = new MaxByteLengthTextBox();
            this.labelTxtTekiyo = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnEsc);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Location = new System.Drawing.Point(394, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(123, 105);
            this.panel1.TabIndex = 5;
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(3, 71);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(117, 28);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "ヘルプ(F1)";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnHelp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnEsc
            // 
            this.btnEsc.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnEsc.Location = new System.Drawing.Point(3, 37);
            this.btnEsc.Name = "btnEsc";
            this.btnEsc.Size = new System.Drawing.Size(117, 28);
            this.btnEsc.TabIndex = 1;
            this.btnEsc.Text = "キャンセル(Esc)";
            this.btnEsc.UseVisualStyleBackColor = true;
            this.btnEsc.Click += new System.EventHandler(this.btnEsc_Click);
            this.btnEsc.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnOk
            // 
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(3, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(117, 28);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK(F12)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // lbForm
            // 
            this.lbForm.FormattingEnabled = true;
            this.lbForm.ItemHeight = 12;
            this.lbForm.Location = new System.Drawing.Point(111, 58);
            this.lbForm.Name = "lbForm";
            this.lbForm.Size = new System.Drawing.Size(277, 160);
            this.lbForm.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "内訳書の形式(&L):";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "名前(&N):";
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtName.Location = new System.Drawing.Point(114, 31);
            this.txtName.MaxByteLength = 40;
            this.txtName.MaxLength = 40;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(271, 13);
            this.txtName.TabIndex = 1;
            this.txtName.Enter += new System.EventHandler(this.txtName_Enter);
            this.txtName.MouseUp += new MouseEventHandler(this.txtMaxByteLengthTextBox_MouseUp);
            // 
            // labelTxtTekiyo
            // 
            this.labelTxtTekiyo.BackColor = System.Drawing.SystemColors.Window;
            this.labelTxtTekiyo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTxtTekiyo.Location = new System.Drawing.Point(111, 25);
            this.labelTxtTekiyo.Name = "labelTxtTekiyo";
            this.labelTxtTekiyo.Size = new System.Drawing.Size(277, 25);
            this.labelTxtTekiyo.TabIndex = 10;
            // 
            // N030Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 229);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbForm);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelTxtTekiyo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N030Dlg";
            this.ShowInTaskbar = false;
            this.Text = "形式選択";
            this.Load += new System.EventHandler(this.N030Dlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.N030Dlg_KeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnEsc;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ListBox lbForm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private MaxByteLengthTextBox txtName;
        private Label labelTxtTekiyo;
    }
}
