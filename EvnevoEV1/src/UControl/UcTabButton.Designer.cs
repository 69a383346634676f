namespace Evnevo.EV1.UControl
{
  partial class UcTabButton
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
      this.panel1 = new System.Windows.Forms.Panel();
      this.lblTitle = new System.Windows.Forms.Label();
      this.lblFunc = new System.Windows.Forms.Label();
      this.lbl閉じる = new System.Windows.Forms.Label();
      this.lblIcon = new System.Windows.Forms.Label();
      this.lblSpacer2 = new System.Windows.Forms.Label();
      this.lblSpacer1 = new System.Windows.Forms.Label();
      this.pnlMain.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlMain
      // 
      this.pnlMain.BackColor = System.Drawing.Color.Transparent;
      this.pnlMain.Controls.Add(this.panel1);
      this.pnlMain.Controls.Add(this.lbl閉じる);
      this.pnlMain.Controls.Add(this.lblIcon);
      this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlMain.Location = new System.Drawing.Point(1, 0);
      this.pnlMain.Name = "pnlMain";
      this.pnlMain.Size = new System.Drawing.Size(148, 54);
      this.pnlMain.TabIndex = 2;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.lblTitle);
      this.panel1.Controls.Add(this.lblFunc);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(27, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(100, 54);
      this.panel1.TabIndex = 4;
      // 
      // lblTitle
      // 
      this.lblTitle.BackColor = System.Drawing.Color.Transparent;
      this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lblTitle.Location = new System.Drawing.Point(0, 0);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(100, 36);
      this.lblTitle.TabIndex = 10;
      this.lblTitle.Text = "未紐付";
      this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblFunc
      // 
      this.lblFunc.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.lblFunc.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lblFunc.Location = new System.Drawing.Point(0, 36);
      this.lblFunc.Name = "lblFunc";
      this.lblFunc.Size = new System.Drawing.Size(100, 18);
      this.lblFunc.TabIndex = 9;
      this.lblFunc.Text = "Ctrl+Fx";
      this.lblFunc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lbl閉じる
      // 
      this.lbl閉じる.Dock = System.Windows.Forms.DockStyle.Right;
      this.lbl閉じる.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lbl閉じる.Location = new System.Drawing.Point(127, 0);
      this.lbl閉じる.Name = "lbl閉じる";
      this.lbl閉じる.Size = new System.Drawing.Size(21, 54);
      this.lbl閉じる.TabIndex = 3;
      this.lbl閉じる.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblIcon
      // 
      this.lblIcon.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblIcon.Location = new System.Drawing.Point(0, 0);
      this.lblIcon.Name = "lblIcon";
      this.lblIcon.Size = new System.Drawing.Size(27, 54);
      this.lblIcon.TabIndex = 0;
      this.lblIcon.Text = "Icon";
      this.lblIcon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblSpacer2
      // 
      this.lblSpacer2.BackColor = System.Drawing.Color.LightGray;
      this.lblSpacer2.Dock = System.Windows.Forms.DockStyle.Right;
      this.lblSpacer2.Location = new System.Drawing.Point(149, 0);
      this.lblSpacer2.Name = "lblSpacer2";
      this.lblSpacer2.Size = new System.Drawing.Size(1, 54);
      this.lblSpacer2.TabIndex = 1;
      // 
      // lblSpacer1
      // 
      this.lblSpacer1.BackColor = System.Drawing.Color.LightGray;
      this.lblSpacer1.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblSpacer1.Location = new System.Drawing.Point(0, 0);
      this.lblSpacer1.Name = "lblSpacer1";
      this.lblSpacer1.Size = new System.Drawing.Size(1, 54);
      this.lblSpacer1.TabIndex = 0;
      // 
      // UcTabButton
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.pnlMain);
      this.Controls.Add(this.lblSpacer2);
      this.Controls.Add(this.lblSpacer1);
      this.Name = "UcTabButton";
      this.Size = new System.Drawing.Size(150, 54);
      this.pnlMain.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label lblSpacer1;
    private System.Windows.Forms.Label lblSpacer2;
    private System.Windows.Forms.Panel pnlMain;
    private System.Windows.Forms.Label lbl閉じる;
    private System.Windows.Forms.Label lblIcon;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Label lblFunc;
  }
}
