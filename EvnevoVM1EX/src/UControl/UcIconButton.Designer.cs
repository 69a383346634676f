namespace Evnevo.VM1EX.UControl {
    partial class UcIconButton {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード
        private void InitializeComponent() {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblIcon = new System.Windows.Forms.Label();
            this.lblFunc = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lblIcon);
            this.pnlMain.Controls.Add(this.lblFunc);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(57, 54);
            this.pnlMain.TabIndex = 0;
            // 
            // lblIcon
            // 
            this.lblIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIcon.Location = new System.Drawing.Point(0, 0);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(57, 38);
            this.lblIcon.TabIndex = 6;
            this.lblIcon.Text = "Icon";
            this.lblIcon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFunc
            // 
            this.lblFunc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblFunc.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFunc.Location = new System.Drawing.Point(0, 38);
            this.lblFunc.Name = "lblFunc";
            this.lblFunc.Size = new System.Drawing.Size(57, 16);
            this.lblFunc.TabIndex = 4;
            this.lblFunc.Text = "Key";
            this.lblFunc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UcIconButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UcIconButton";
            this.Size = new System.Drawing.Size(57, 54);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label lblFunc;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label lblIcon;
    }
}
