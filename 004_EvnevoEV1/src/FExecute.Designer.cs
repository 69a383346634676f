namespace Evnevo.EV1
{
    partial class FExecute
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ProgressBar prgExecute;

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
            this.lblMessage = new System.Windows.Forms.Label();
            this.prgExecute = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblMessage.Location = new System.Drawing.Point(12, 15);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(296, 24);
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // prgExecute
            // 
            this.prgExecute.Location = new System.Drawing.Point(12, 50);
            this.prgExecute.Name = "prgExecute";
            this.prgExecute.Size = new System.Drawing.Size(296, 18);
            this.prgExecute.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // FExecute
            // 
            this.ClientSize = new System.Drawing.Size(320, 84);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.prgExecute);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FExecute";
            this.ShowInTaskbar = false;
            this.Text = "証憑ビューワー";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
