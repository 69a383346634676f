/*
 * Builds a fixed-size dialog for choosing the year-end inventory method. It has three radio
 * buttons (A physical count, B book inventory, C both combined), a date picker for when the count
 * was taken, and OK and Cancel buttons in a side panel. Only the layout is built here; the
 * constructor just runs InitializeComponent.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace AccOpt8Main
{
    public class N011Dlg : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Because the three radio buttons share one group box, checking one unchecks the others.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbCrlf_2;
        private System.Windows.Forms.RadioButton rdbCrlf_1;
        private System.Windows.Forms.RadioButton rdbCrlf_0;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button CmdButton_1;
        private System.Windows.Forms.Button CmdButton_0;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public N011Dlg()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-held components are released only on explicit disposal, not from the
            // finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpDate;

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(N011Dlg));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbCrlf_2 = new System.Windows.Forms.RadioButton();
            this.rdbCrlf_1 = new System.Windows.Forms.RadioButton();
            this.rdbCrlf_0 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CmdButton_1 = new System.Windows.Forms.Button();
            this.CmdButton_0 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbCrlf_2);
            this.groupBox1.Controls.Add(this.rdbCrlf_1);
            this.groupBox1.Controls.Add(this.rdbCrlf_0);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 97);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "期末棚卸の方法";
            // 
            // rdbCrlf_2
            // 
            this.rdbCrlf_2.AutoSize = true;
            this.rdbCrlf_2.Location = new System.Drawing.Point(15, 62);
            this.rdbCrlf_2.Name = "rdbCrlf_2";
            this.rdbCrlf_2.Size = new System.Drawing.Size(109, 16);
            this.rdbCrlf_2.TabIndex = 2;
            this.rdbCrlf_2.TabStop = true;
            this.rdbCrlf_2.Text = "C AとBの併用(&C)";
            this.rdbCrlf_2.UseVisualStyleBackColor = true;
            // 
            // rdbCrlf_1
            // 
            this.rdbCrlf_1.AutoSize = true;
            this.rdbCrlf_1.Location = new System.Drawing.Point(15, 40);
            this.rdbCrlf_1.Name = "rdbCrlf_1";
            this.rdbCrlf_1.Size = new System.Drawing.Size(99, 16);
            this.rdbCrlf_1.TabIndex = 1;
            this.rdbCrlf_1.TabStop = true;
            this.rdbCrlf_1.Text = "B 帳簿棚卸(&B)";
            this.rdbCrlf_1.UseVisualStyleBackColor = true;
            // 
            // rdbCrlf_0
            // 
            this.rdbCrlf_0.AutoSize = true;
            this.rdbCrlf_0.Location = new System.Drawing.Point(15, 18);
            this.rdbCrlf_0.Name = "rdbCrlf_0";
            this.rdbCrlf_0.Size = new System.Drawing.Size(99, 16);
            this.rdbCrlf_0.TabIndex = 0;
            this.rdbCrlf_0.TabStop = true;
            this.rdbCrlf_0.Text = "A 実施棚卸(&A)";
            this.rdbCrlf_0.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CmdButton_1);
            this.panel1.Controls.Add(this.CmdButton_0);
            this.panel1.Location = new System.Drawing.Point(288, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(106, 97);
            this.panel1.TabIndex = 1;
            // 
            // CmdButton_1
            // 
            this.CmdButton_1.Location = new System.Drawing.Point(4, 34);
            this.CmdButton_1.Name = "CmdButton_1";
            this.CmdButton_1.Size = new System.Drawing.Size(100, 25);
            this.CmdButton_1.TabIndex = 1;
            this.CmdButton_1.Text = "キャンセル(Esc)";
            this.CmdButton_1.UseVisualStyleBackColor = true;
            // 
            // CmdButton_0
            // 
            this.CmdButton_0.Location = new System.Drawing.Point(4, 3);
            this.CmdButton_0.Name = "CmdButton_0";
            this.CmdButton_0.Size = new System.Drawing.Size(100, 25);
            this.CmdButton_0.TabIndex = 0;
            this.CmdButton_0.Text = "OK(F12)";
            this.CmdButton_0.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "棚卸を行った時期(&D):";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(132, 128);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(128, 19);
            this.dtpDate.TabIndex = 3;
            // 
            // N011Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(406, 176);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "N011Dlg";
            this.Text = "期末棚卸の方法";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
