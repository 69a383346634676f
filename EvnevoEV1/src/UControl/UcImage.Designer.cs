namespace Evnevo.EV1.UControl
{
  partial class UcImage
  {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region コンポーネント デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。
    /// </summary>
    private void InitializeComponent() {
      this.pnlMain = new System.Windows.Forms.Panel();
      this.picImage = new System.Windows.Forms.PictureBox();
      this.pnlMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlMain
      // 
      this.pnlMain.AutoScroll = true;
      this.pnlMain.Controls.Add(this.picImage);
      this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlMain.Location = new System.Drawing.Point(0, 0);
      this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
      this.pnlMain.Name = "pnlMain";
      this.pnlMain.Size = new System.Drawing.Size(100, 100);
      this.pnlMain.TabIndex = 0;
      this.pnlMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseMove);
      // 
      // picImage
      // 
      this.picImage.BackColor = System.Drawing.Color.Transparent;
      this.picImage.Location = new System.Drawing.Point(16, 14);
      this.picImage.Margin = new System.Windows.Forms.Padding(0);
      this.picImage.Name = "picImage";
      this.picImage.Size = new System.Drawing.Size(71, 67);
      this.picImage.TabIndex = 1;
      this.picImage.TabStop = false;
      this.picImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseDown);
      this.picImage.MouseHover += new System.EventHandler(this.PicImage_MouseHover);
      this.picImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseMove);
      this.picImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseUp);
      // 
      // UcImage
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlMain);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "UcImage";
      this.Size = new System.Drawing.Size(100, 100);
      this.Resize += new System.EventHandler(this.UcImage_Resize);
      this.pnlMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    internal System.Windows.Forms.PictureBox picImage;
    internal System.Windows.Forms.Panel pnlMain;
  }
}
