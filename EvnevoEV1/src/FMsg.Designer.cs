namespace Evnevo.EV1
{
    partial class FMsg
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtLog;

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
            this.txtLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLog.WordWrap = false;
            // 
            // FMsg
            // 
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Controls.Add(this.txtLog);
            this.Name = "FMsg";
            this.ShowInTaskbar = false;
            this.Text = "証憑ビューワー 通信メッセージ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
