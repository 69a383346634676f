using System;
using System.Windows.Forms;
using System.Drawing;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    partial class N031Dlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(N031Dlg));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnF1 = new System.Windows.Forms.Button();
            this.btnEsc = new System.Windows.Forms.Button();
            this.btnF12 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbForm = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtName = new MaxByteLengthTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnF1);
            this.panel1.Controls.Add(this.btnEsc);
            this.panel1.Controls.Add(this.btnF12);
            this.panel1.Location = new System.Drawing.Point(394, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(126, 112);
            this.panel1.TabIndex = 10;
            // 
            // btnF1
            // 
            this.btnF1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF1.Location = new System.Drawing.Point(3, 78);
            this.btnF1.Name = "btnF1";
            this.btnF1.Size = new System.Drawing.Size(117, 28);
            this.btnF1.TabIndex = 6;
            this.btnF1.Text = "ヘルプ(F1)";
            this.btnF1.UseVisualStyleBackColor = true;
            this.btnF1.Click += new System.EventHandler(this.btnF1_Click);
            this.btnF1.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnEsc
            // 
            this.btnEsc.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnEsc.Location = new System.Drawing.Point(3, 47);
            this.btnEsc.Name = "btnEsc";
            this.btnEsc.Size = new System.Drawing.Size(117, 28);
            this.btnEsc.TabIndex = 5;
            this.btnEsc.Text = "キャンセル(Esc)";
            this.btnEsc.UseVisualStyleBackColor = true;
            this.btnEsc.Click += new System.EventHandler(this.btnEsc_Click);
            this.btnEsc.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF12
            // 
            this.btnF12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF12.Location = new System.Drawing.Point(3, 10);
            this.btnF12.Name = "btnF12";
            this.btnF12.Size = new System.Drawing.Size(117, 28);
            this.btnF12.TabIndex = 4;
            this.btnF12.Text = "OK(F12)";
            this.btnF12.UseVisualStyleBackColor = true;
            this.btnF12.Click += new System.EventHandler(this.btnF12_Click);
            this.btnF12.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "内訳書一覧(&L):";
            // 
            // lbForm
            // 
            this.lbForm.FormattingEnabled = true;
            this.lbForm.ItemHeight = 12;
            this.lbForm.Location = new System.Drawing.Point(111, 13);
            this.lbForm.Name = "lbForm";
            this.lbForm.Size = new System.Drawing.Size(277, 160);
            this.lbForm.TabIndex = 1;
            this.lbForm.SelectedIndexChanged += new System.EventHandler(this.lbForm_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 182);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 27);
            this.label2.TabIndex = 2;
            this.label2.Text = "名前(&N):";
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtName.Location = new System.Drawing.Point(111, 180);
            this.txtName.MaxByteLength = 40;
            this.txtName.MaxLength = 40;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(277, 20);
            this.txtName.TabIndex = 3;
            this.txtName.Enter += new System.EventHandler(this.txtName_Enter);
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            this.txtName.MouseUp += new MouseEventHandler(this.txtMaxByteLengthTextBox_MouseUp);
            // 
            // N031Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 214);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N031Dlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "タイトル変更";
            this.Load += new System.EventHandler(this.N031Dlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.N031Dlg_KeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnF1;
        private System.Windows.Forms.Button btnEsc;
        private System.Windows.Forms.Button btnF12;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lbForm;
        private System.Windows.Forms.Label label2;
        private MaxByteLengthTextBox txtName;
    }
}
