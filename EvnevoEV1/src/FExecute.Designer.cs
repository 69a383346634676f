namespace Evnevo.EV1
{
    partial class FExecute
    {
        private System.ComponentModel.IContainer components = null;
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
            this.prgExecute = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // prgExecute
            // 
            this.prgExecute.Location = new System.Drawing.Point(12, 12);
            this.prgExecute.Name = "prgExecute";
            this.prgExecute.Size = new System.Drawing.Size(296, 18);
            this.prgExecute.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // FExecute
            // 
            this.ClientSize = new System.Drawing.Size(320, 42);
            this.ControlBox = false;
            this.Controls.Add(this.prgExecute);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FExecute";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
