namespace AccOpt8Main
{
    partial class N090Dlg
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button SelectButton_0;
        private System.Windows.Forms.Button SelectButton_1;
        private System.Windows.Forms.Button SelectButton_2;
        private System.Windows.Forms.Button SelectButton_3;
        private System.Windows.Forms.Button SelectButton_4;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(N090Dlg));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SelectButton_0 = new System.Windows.Forms.Button();
            this.SelectButton_1 = new System.Windows.Forms.Button();
            this.SelectButton_2 = new System.Windows.Forms.Button();
            this.SelectButton_3 = new System.Windows.Forms.Button();
            this.SelectButton_4 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(32, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(412, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "勘定科目内訳書にデータが登録されていません。";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(22, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(422, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "新規にデータを作成するか、既存のデータを利用するときはそのデータを指定してください。";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 235);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(420, 21);
            this.label3.TabIndex = 2;
            this.label3.Text = "通常、インストール直後は、「新規データを作成する」を選択してください。";
            // 
            // SelectButton_0
            // 
            this.SelectButton_0.BackColor = System.Drawing.SystemColors.Control;
            this.SelectButton_0.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.SelectButton_0.Location = new System.Drawing.Point(86, 65);
            this.SelectButton_0.Name = "SelectButton_0";
            this.SelectButton_0.Size = new System.Drawing.Size(288, 25);
            this.SelectButton_0.TabIndex = 3;
            this.SelectButton_0.Text = "新規にデータを作成する";
            this.SelectButton_0.UseVisualStyleBackColor = false;
            this.SelectButton_0.Click += new System.EventHandler(this.SelectButton_0_Click);
            this.SelectButton_0.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // SelectButton_1
            // 
            this.SelectButton_1.BackColor = System.Drawing.SystemColors.Control;
            this.SelectButton_1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.SelectButton_1.Location = new System.Drawing.Point(86, 96);
            this.SelectButton_1.Name = "SelectButton_1";
            this.SelectButton_1.Size = new System.Drawing.Size(288, 25);
            this.SelectButton_1.TabIndex = 4;
            this.SelectButton_1.Text = "前年度のデータをコピーする";
            this.SelectButton_1.UseVisualStyleBackColor = false;
            this.SelectButton_1.Click += new System.EventHandler(this.SelectButton_1_Click);
            this.SelectButton_1.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // SelectButton_2
            // 
            this.SelectButton_2.BackColor = System.Drawing.SystemColors.Control;
            this.SelectButton_2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.SelectButton_2.Location = new System.Drawing.Point(86, 127);
            this.SelectButton_2.Name = "SelectButton_2";
            this.SelectButton_2.Size = new System.Drawing.Size(288, 25);
            this.SelectButton_2.TabIndex = 5;
            this.SelectButton_2.Text = "登録済みの他の会社をコピーする";
            this.SelectButton_2.UseVisualStyleBackColor = false;
            this.SelectButton_2.Click += new System.EventHandler(this.SelectButton_2_Click);
            this.SelectButton_2.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // SelectButton_3
            // 
            this.SelectButton_3.BackColor = System.Drawing.SystemColors.Control;
            this.SelectButton_3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.SelectButton_3.Location = new System.Drawing.Point(86, 158);
            this.SelectButton_3.Name = "SelectButton_3";
            this.SelectButton_3.Size = new System.Drawing.Size(288, 25);
            this.SelectButton_3.TabIndex = 6;
            this.SelectButton_3.Text = "エクスポートしたファイルをインポートする";
            this.SelectButton_3.UseVisualStyleBackColor = false;
            this.SelectButton_3.Click += new System.EventHandler(this.SelectButton_3_Click);
            this.SelectButton_3.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // SelectButton_4
            // 
            this.SelectButton_4.BackColor = System.Drawing.SystemColors.Control;
            this.SelectButton_4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.SelectButton_4.Location = new System.Drawing.Point(86, 189);
            this.SelectButton_4.Name = "SelectButton_4";
            this.SelectButton_4.Size = new System.Drawing.Size(288, 25);
            this.SelectButton_4.TabIndex = 7;
            this.SelectButton_4.Text = "キャンセル";
            this.SelectButton_4.UseVisualStyleBackColor = false;
            this.SelectButton_4.Click += new System.EventHandler(this.SelectButton_4_Click);
            this.SelectButton_4.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // N090Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 264);
            this.Controls.Add(this.SelectButton_4);
            this.Controls.Add(this.SelectButton_3);
            this.Controls.Add(this.SelectButton_2);
            this.Controls.Add(this.SelectButton_1);
            this.Controls.Add(this.SelectButton_0);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N090Dlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "勘定科目内訳書";
            this.Load += new System.EventHandler(this.N090Dlg_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
