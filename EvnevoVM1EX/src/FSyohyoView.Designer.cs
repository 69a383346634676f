namespace Evnevo.VM1EX
{
    partial class FSyohyoView
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSyohyoView));
            this.pnl全体 = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnl証憑 = new System.Windows.Forms.Panel();
            this.pnl証憑MAIN = new System.Windows.Forms.Panel();
            this.pnl証憑IMG = new System.Windows.Forms.Panel();
            this.pnl操作パネル_証憑 = new System.Windows.Forms.Panel();
            this.btn操作ライン = new Evnevo.VM1EX.UControl.UcIconButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btn縮小 = new Evnevo.VM1EX.UControl.UcIconButton();
            this.lblSpaceBar_操作_証憑2 = new System.Windows.Forms.Label();
            this.btn拡大 = new Evnevo.VM1EX.UControl.UcIconButton();
            this.lblSpaceBar_操作_証憑1 = new System.Windows.Forms.Label();
            this.btn右回転 = new Evnevo.VM1EX.UControl.UcIconButton();
            this.pnl操作パネル_証憑_Title = new System.Windows.Forms.Panel();
            this.btn操作パネル_証憑_ピン留め = new Evnevo.VM1EX.UControl.UcIconButton();
            this.btn操作パネル_証憑_閉じる = new Evnevo.VM1EX.UControl.UcIconButton();
            this.pnl証憑画像 = new System.Windows.Forms.Panel();
            this.img証憑 = new Evnevo.VM1EX.UControl.UcImage();
            this.tbar証憑ライン = new System.Windows.Forms.TrackBar();
            this.pnl証憑情報 = new System.Windows.Forms.Panel();
            this.lblメモ = new System.Windows.Forms.Label();
            this.lbl証憑番号 = new System.Windows.Forms.Label();
            this.lbl証憑番号Line = new System.Windows.Forms.Label();
            this.spl証憑 = new System.Windows.Forms.Splitter();
            this.pnlサムネイル = new System.Windows.Forms.Panel();
            this.pnl操作パネル_サムネイル = new System.Windows.Forms.Panel();
            this.btnサムネイル領域縮小 = new Evnevo.VM1EX.UControl.UcIconButton();
            this.lblSpaceBar_操作_サムネイル1 = new System.Windows.Forms.Label();
            this.btnサムネイル領域拡大 = new Evnevo.VM1EX.UControl.UcIconButton();
            this.pnl操作パネル_サムネイル_Title = new System.Windows.Forms.Panel();
            this.btn操作パネル_サムネイル_ピン留め = new Evnevo.VM1EX.UControl.UcIconButton();
            this.btn操作パネル_サムネイル_閉じる = new Evnevo.VM1EX.UControl.UcIconButton();
            this.pnlサムネイル_IMG用 = new System.Windows.Forms.Panel();
            this.pnlタイトル = new System.Windows.Forms.Panel();
            this.lblSpaceBar_タイトル5 = new System.Windows.Forms.Label();
            this.btn添付資料 = new Evnevo.VM1EX.UControl.UcTextButton();
            this.lblSpaceBar_タイトル6 = new System.Windows.Forms.Label();
            this.btnHelp = new Evnevo.VM1EX.UControl.UcIconButton();
            this.timGetImage = new System.Windows.Forms.Timer(this.components);
            this.btn前頁 = new Evnevo.VM1EX.UControl.UcIconButton();
            this.btn次頁 = new Evnevo.VM1EX.UControl.UcIconButton();
            this.pnl全体.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnl証憑.SuspendLayout();
            this.pnl証憑MAIN.SuspendLayout();
            this.pnl証憑IMG.SuspendLayout();
            this.pnl操作パネル_証憑.SuspendLayout();
            this.pnl操作パネル_証憑_Title.SuspendLayout();
            this.pnl証憑画像.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbar証憑ライン)).BeginInit();
            this.pnl証憑情報.SuspendLayout();
            this.pnlサムネイル.SuspendLayout();
            this.pnl操作パネル_サムネイル.SuspendLayout();
            this.pnl操作パネル_サムネイル_Title.SuspendLayout();
            this.pnlタイトル.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl全体
            // 
            this.pnl全体.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl全体.Controls.Add(this.pnlMain);
            this.pnl全体.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl全体.Location = new System.Drawing.Point(0, 0);
            this.pnl全体.Name = "pnl全体";
            this.pnl全体.Size = new System.Drawing.Size(793, 514);
            this.pnl全体.TabIndex = 2;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnl証憑);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(791, 512);
            this.pnlMain.TabIndex = 8;
            // 
            // pnl証憑
            // 
            this.pnl証憑.Controls.Add(this.pnl証憑MAIN);
            this.pnl証憑.Controls.Add(this.pnlタイトル);
            this.pnl証憑.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl証憑.Location = new System.Drawing.Point(0, 0);
            this.pnl証憑.Name = "pnl証憑";
            this.pnl証憑.Size = new System.Drawing.Size(791, 512);
            this.pnl証憑.TabIndex = 6;
            // 
            // pnl証憑MAIN
            // 
            this.pnl証憑MAIN.Controls.Add(this.pnl証憑IMG);
            this.pnl証憑MAIN.Controls.Add(this.spl証憑);
            this.pnl証憑MAIN.Controls.Add(this.pnlサムネイル);
            this.pnl証憑MAIN.Location = new System.Drawing.Point(80, 75);
            this.pnl証憑MAIN.Name = "pnl証憑MAIN";
            this.pnl証憑MAIN.Size = new System.Drawing.Size(683, 430);
            this.pnl証憑MAIN.TabIndex = 19;
            // 
            // pnl証憑IMG
            // 
            this.pnl証憑IMG.BackColor = System.Drawing.Color.Transparent;
            this.pnl証憑IMG.Controls.Add(this.pnl操作パネル_証憑);
            this.pnl証憑IMG.Controls.Add(this.pnl証憑画像);
            this.pnl証憑IMG.Controls.Add(this.tbar証憑ライン);
            this.pnl証憑IMG.Controls.Add(this.pnl証憑情報);
            this.pnl証憑IMG.Controls.Add(this.btn前頁);
            this.pnl証憑IMG.Controls.Add(this.btn次頁);
            this.pnl証憑IMG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl証憑IMG.Location = new System.Drawing.Point(185, 0);
            this.pnl証憑IMG.Name = "pnl証憑IMG";
            this.pnl証憑IMG.Size = new System.Drawing.Size(498, 430);
            this.pnl証憑IMG.TabIndex = 23;
            // 
            // pnl操作パネル_証憑
            // 
            this.pnl操作パネル_証憑.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl操作パネル_証憑.BackColor = System.Drawing.Color.LightGray;
            this.pnl操作パネル_証憑.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl操作パネル_証憑.Controls.Add(this.btn操作ライン);
            this.pnl操作パネル_証憑.Controls.Add(this.label1);
            this.pnl操作パネル_証憑.Controls.Add(this.btn縮小);
            this.pnl操作パネル_証憑.Controls.Add(this.lblSpaceBar_操作_証憑2);
            this.pnl操作パネル_証憑.Controls.Add(this.btn拡大);
            this.pnl操作パネル_証憑.Controls.Add(this.lblSpaceBar_操作_証憑1);
            this.pnl操作パネル_証憑.Controls.Add(this.btn右回転);
            this.pnl操作パネル_証憑.Controls.Add(this.pnl操作パネル_証憑_Title);
            this.pnl操作パネル_証憑.Location = new System.Drawing.Point(424, 95);
            this.pnl操作パネル_証憑.Name = "pnl操作パネル_証憑";
            this.pnl操作パネル_証憑.Size = new System.Drawing.Size(71, 225);
            this.pnl操作パネル_証憑.TabIndex = 3;
            // 
            // btn操作ライン
            // 
            this.btn操作ライン.BackColor = System.Drawing.Color.Gray;
            this.btn操作ライン.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn操作ライン.ForeColor = System.Drawing.Color.White;
            this.btn操作ライン.Location = new System.Drawing.Point(0, 173);
            this.btn操作ライン.Margin = new System.Windows.Forms.Padding(5);
            this.btn操作ライン.Name = "btn操作ライン";
            this.btn操作ライン.Padding = new System.Windows.Forms.Padding(3);
            this.btn操作ライン.Size = new System.Drawing.Size(69, 52);
            this.btn操作ライン.TabIndex = 21;
            this.btn操作ライン.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btn操作ライン.UpActForeColor = System.Drawing.Color.White;
            this.btn操作ライン.UpDispFuncKey = true;
            this.btn操作ライン.UpFontSizeFunc = 8;
            this.btn操作ライン.UpFuncKey = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.btn操作ライン.UpIcon = Evnevo.VM1EX.UControl.E_ICON.SLINE;
            this.btn操作ライン.UpIconSize = 16;
            this.btn操作ライン.UpIsActive = false;
            this.btn操作ライン.UpNonActBackColor = System.Drawing.Color.Gray;
            this.btn操作ライン.UpNonActForeColor = System.Drawing.Color.White;
            this.btn操作ライン.UpTipHelp = null;
            this.btn操作ライン.UpTipHelpComment = null;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 172);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 1);
            this.label1.TabIndex = 20;
            // 
            // btn縮小
            // 
            this.btn縮小.BackColor = System.Drawing.Color.Gray;
            this.btn縮小.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn縮小.ForeColor = System.Drawing.Color.White;
            this.btn縮小.Location = new System.Drawing.Point(0, 120);
            this.btn縮小.Margin = new System.Windows.Forms.Padding(5);
            this.btn縮小.Name = "btn縮小";
            this.btn縮小.Padding = new System.Windows.Forms.Padding(3);
            this.btn縮小.Size = new System.Drawing.Size(69, 52);
            this.btn縮小.TabIndex = 19;
            this.btn縮小.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btn縮小.UpActForeColor = System.Drawing.Color.CornflowerBlue;
            this.btn縮小.UpDispFuncKey = true;
            this.btn縮小.UpFontSizeFunc = 8;
            this.btn縮小.UpFuncKey = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.btn縮小.UpIcon = Evnevo.VM1EX.UControl.E_ICON.SIZE_DOWN;
            this.btn縮小.UpIconSize = 16;
            this.btn縮小.UpIsActive = false;
            this.btn縮小.UpNonActBackColor = System.Drawing.Color.Gray;
            this.btn縮小.UpNonActForeColor = System.Drawing.Color.Gray;
            this.btn縮小.UpTipHelp = null;
            this.btn縮小.UpTipHelpComment = null;
            // 
            // lblSpaceBar_操作_証憑2
            // 
            this.lblSpaceBar_操作_証憑2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSpaceBar_操作_証憑2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSpaceBar_操作_証憑2.Location = new System.Drawing.Point(0, 119);
            this.lblSpaceBar_操作_証憑2.Name = "lblSpaceBar_操作_証憑2";
            this.lblSpaceBar_操作_証憑2.Size = new System.Drawing.Size(69, 1);
            this.lblSpaceBar_操作_証憑2.TabIndex = 18;
            // 
            // btn拡大
            // 
            this.btn拡大.BackColor = System.Drawing.Color.Gray;
            this.btn拡大.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn拡大.ForeColor = System.Drawing.Color.White;
            this.btn拡大.Location = new System.Drawing.Point(0, 67);
            this.btn拡大.Margin = new System.Windows.Forms.Padding(5);
            this.btn拡大.Name = "btn拡大";
            this.btn拡大.Padding = new System.Windows.Forms.Padding(3);
            this.btn拡大.Size = new System.Drawing.Size(69, 52);
            this.btn拡大.TabIndex = 17;
            this.btn拡大.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btn拡大.UpActForeColor = System.Drawing.Color.CornflowerBlue;
            this.btn拡大.UpDispFuncKey = true;
            this.btn拡大.UpFontSizeFunc = 8;
            this.btn拡大.UpFuncKey = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.btn拡大.UpIcon = Evnevo.VM1EX.UControl.E_ICON.SIZE_UP;
            this.btn拡大.UpIconSize = 16;
            this.btn拡大.UpIsActive = false;
            this.btn拡大.UpNonActBackColor = System.Drawing.Color.Gray;
            this.btn拡大.UpNonActForeColor = System.Drawing.Color.Gray;
            this.btn拡大.UpTipHelp = null;
            this.btn拡大.UpTipHelpComment = null;
            // 
            // lblSpaceBar_操作_証憑1
            // 
            this.lblSpaceBar_操作_証憑1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSpaceBar_操作_証憑1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSpaceBar_操作_証憑1.Location = new System.Drawing.Point(0, 66);
            this.lblSpaceBar_操作_証憑1.Name = "lblSpaceBar_操作_証憑1";
            this.lblSpaceBar_操作_証憑1.Size = new System.Drawing.Size(69, 1);
            this.lblSpaceBar_操作_証憑1.TabIndex = 16;
            // 
            // btn右回転
            // 
            this.btn右回転.BackColor = System.Drawing.Color.Gray;
            this.btn右回転.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn右回転.ForeColor = System.Drawing.Color.White;
            this.btn右回転.Location = new System.Drawing.Point(0, 14);
            this.btn右回転.Margin = new System.Windows.Forms.Padding(5);
            this.btn右回転.Name = "btn右回転";
            this.btn右回転.Padding = new System.Windows.Forms.Padding(3);
            this.btn右回転.Size = new System.Drawing.Size(69, 52);
            this.btn右回転.TabIndex = 15;
            this.btn右回転.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btn右回転.UpActForeColor = System.Drawing.Color.CornflowerBlue;
            this.btn右回転.UpDispFuncKey = true;
            this.btn右回転.UpFontSizeFunc = 8;
            this.btn右回転.UpFuncKey = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.btn右回転.UpIcon = Evnevo.VM1EX.UControl.E_ICON.ROLL_RIGHT;
            this.btn右回転.UpIconSize = 16;
            this.btn右回転.UpIsActive = false;
            this.btn右回転.UpNonActBackColor = System.Drawing.Color.Gray;
            this.btn右回転.UpNonActForeColor = System.Drawing.Color.Gray;
            this.btn右回転.UpTipHelp = null;
            this.btn右回転.UpTipHelpComment = null;
            // 
            // pnl操作パネル_証憑_Title
            // 
            this.pnl操作パネル_証憑_Title.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl操作パネル_証憑_Title.Controls.Add(this.btn操作パネル_証憑_ピン留め);
            this.pnl操作パネル_証憑_Title.Controls.Add(this.btn操作パネル_証憑_閉じる);
            this.pnl操作パネル_証憑_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl操作パネル_証憑_Title.Location = new System.Drawing.Point(0, 0);
            this.pnl操作パネル_証憑_Title.Name = "pnl操作パネル_証憑_Title";
            this.pnl操作パネル_証憑_Title.Size = new System.Drawing.Size(69, 14);
            this.pnl操作パネル_証憑_Title.TabIndex = 13;
            // 
            // btn操作パネル_証憑_ピン留め
            // 
            this.btn操作パネル_証憑_ピン留め.BackColor = System.Drawing.Color.LightGray;
            this.btn操作パネル_証憑_ピン留め.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn操作パネル_証憑_ピン留め.Location = new System.Drawing.Point(41, 0);
            this.btn操作パネル_証憑_ピン留め.Margin = new System.Windows.Forms.Padding(5);
            this.btn操作パネル_証憑_ピン留め.Name = "btn操作パネル_証憑_ピン留め";
            this.btn操作パネル_証憑_ピン留め.Size = new System.Drawing.Size(14, 14);
            this.btn操作パネル_証憑_ピン留め.TabIndex = 1;
            this.btn操作パネル_証憑_ピン留め.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btn操作パネル_証憑_ピン留め.UpActForeColor = System.Drawing.Color.CornflowerBlue;
            this.btn操作パネル_証憑_ピン留め.UpDispFuncKey = false;
            this.btn操作パネル_証憑_ピン留め.UpFontSizeFunc = 10;
            this.btn操作パネル_証憑_ピン留め.UpFuncKey = System.Windows.Forms.Keys.None;
            this.btn操作パネル_証憑_ピン留め.UpIcon = Evnevo.VM1EX.UControl.E_ICON.PIN_UP;
            this.btn操作パネル_証憑_ピン留め.UpIconSize = 6;
            this.btn操作パネル_証憑_ピン留め.UpIsActive = false;
            this.btn操作パネル_証憑_ピン留め.UpNonActBackColor = System.Drawing.Color.Gray;
            this.btn操作パネル_証憑_ピン留め.UpNonActForeColor = System.Drawing.Color.Gray;
            this.btn操作パネル_証憑_ピン留め.UpTipHelp = null;
            this.btn操作パネル_証憑_ピン留め.UpTipHelpComment = null;
            // 
            // btn操作パネル_証憑_閉じる
            // 
            this.btn操作パネル_証憑_閉じる.BackColor = System.Drawing.Color.LightGray;
            this.btn操作パネル_証憑_閉じる.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn操作パネル_証憑_閉じる.Location = new System.Drawing.Point(55, 0);
            this.btn操作パネル_証憑_閉じる.Margin = new System.Windows.Forms.Padding(5);
            this.btn操作パネル_証憑_閉じる.Name = "btn操作パネル_証憑_閉じる";
            this.btn操作パネル_証憑_閉じる.Size = new System.Drawing.Size(14, 14);
            this.btn操作パネル_証憑_閉じる.TabIndex = 0;
            this.btn操作パネル_証憑_閉じる.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btn操作パネル_証憑_閉じる.UpActForeColor = System.Drawing.Color.CornflowerBlue;
            this.btn操作パネル_証憑_閉じる.UpDispFuncKey = false;
            this.btn操作パネル_証憑_閉じる.UpFontSizeFunc = 10;
            this.btn操作パネル_証憑_閉じる.UpFuncKey = System.Windows.Forms.Keys.None;
            this.btn操作パネル_証憑_閉じる.UpIcon = Evnevo.VM1EX.UControl.E_ICON.CLOSE;
            this.btn操作パネル_証憑_閉じる.UpIconSize = 6;
            this.btn操作パネル_証憑_閉じる.UpIsActive = false;
            this.btn操作パネル_証憑_閉じる.UpNonActBackColor = System.Drawing.Color.Gray;
            this.btn操作パネル_証憑_閉じる.UpNonActForeColor = System.Drawing.Color.Gray;
            this.btn操作パネル_証憑_閉じる.UpTipHelp = null;
            this.btn操作パネル_証憑_閉じる.UpTipHelpComment = null;
            // 
            // pnl証憑画像
            // 
            this.pnl証憑画像.AutoScroll = true;
            this.pnl証憑画像.BackColor = System.Drawing.Color.Transparent;
            this.pnl証憑画像.Controls.Add(this.img証憑);
            this.pnl証憑画像.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl証憑画像.Location = new System.Drawing.Point(21, 0);
            this.pnl証憑画像.Name = "pnl証憑画像";
            this.pnl証憑画像.Size = new System.Drawing.Size(477, 371);
            this.pnl証憑画像.TabIndex = 32;
            // 
            // img証憑
            // 
            this.img証憑.AutoScroll = true;
            this.img証憑.BackColor = System.Drawing.Color.Transparent;
            this.img証憑.DrSyohyo = null;
            this.img証憑.ImageRoll = 0;
            this.img証憑.IsThumb = false;
            this.img証憑.JoinGroup = null;
            this.img証憑.Location = new System.Drawing.Point(173, 142);
            this.img証憑.Margin = new System.Windows.Forms.Padding(0);
            this.img証憑.Name = "img証憑";
            this.img証憑.Size = new System.Drawing.Size(129, 81);
            this.img証憑.SizeRitu = 0;
            this.img証憑.TabIndex = 32;
            this.img証憑.TabStop = false;
            // 
            // tbar証憑ライン
            // 
            this.tbar証憑ライン.AutoSize = false;
            this.tbar証憑ライン.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbar証憑ライン.Location = new System.Drawing.Point(0, 0);
            this.tbar証憑ライン.Margin = new System.Windows.Forms.Padding(0);
            this.tbar証憑ライン.Maximum = 50;
            this.tbar証憑ライン.Name = "tbar証憑ライン";
            this.tbar証憑ライン.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbar証憑ライン.Size = new System.Drawing.Size(21, 371);
            this.tbar証憑ライン.TabIndex = 10;
            this.tbar証憑ライン.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // pnl証憑情報
            // 
            this.pnl証憑情報.Controls.Add(this.lblメモ);
            this.pnl証憑情報.Controls.Add(this.lbl証憑番号);
            this.pnl証憑情報.Controls.Add(this.lbl証憑番号Line);
            this.pnl証憑情報.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl証憑情報.Location = new System.Drawing.Point(0, 371);
            this.pnl証憑情報.Name = "pnl証憑情報";
            this.pnl証憑情報.Size = new System.Drawing.Size(498, 59);
            this.pnl証憑情報.TabIndex = 29;
            // 
            // lblメモ
            // 
            this.lblメモ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblメモ.AutoEllipsis = true;
            this.lblメモ.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblメモ.Location = new System.Drawing.Point(6, 3);
            this.lblメモ.Name = "lblメモ";
            this.lblメモ.Size = new System.Drawing.Size(488, 24);
            this.lblメモ.TabIndex = 10;
            this.lblメモ.Text = "メモ";
            // 
            // lbl証憑番号
            // 
            this.lbl証憑番号.AutoSize = true;
            this.lbl証憑番号.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl証憑番号.Location = new System.Drawing.Point(6, 27);
            this.lbl証憑番号.Name = "lbl証憑番号";
            this.lbl証憑番号.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lbl証憑番号.Size = new System.Drawing.Size(167, 40);
            this.lbl証憑番号.TabIndex = 9;
            this.lbl証憑番号.Text = "190516_001";
            this.lbl証憑番号.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbl証憑番号Line
            // 
            this.lbl証憑番号Line.BackColor = System.Drawing.Color.Black;
            this.lbl証憑番号Line.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl証憑番号Line.Location = new System.Drawing.Point(0, 0);
            this.lbl証憑番号Line.Name = "lbl証憑番号Line";
            this.lbl証憑番号Line.Size = new System.Drawing.Size(498, 1);
            this.lbl証憑番号Line.TabIndex = 0;
            // 
            // spl証憑
            // 
            this.spl証憑.BackColor = System.Drawing.Color.DarkGray;
            this.spl証憑.Location = new System.Drawing.Point(180, 0);
            this.spl証憑.Name = "spl証憑";
            this.spl証憑.Size = new System.Drawing.Size(5, 430);
            this.spl証憑.TabIndex = 20;
            this.spl証憑.TabStop = false;
            // 
            // pnlサムネイル
            // 
            this.pnlサムネイル.AutoScroll = true;
            this.pnlサムネイル.BackColor = System.Drawing.Color.LightGray;
            this.pnlサムネイル.Controls.Add(this.pnl操作パネル_サムネイル);
            this.pnlサムネイル.Controls.Add(this.pnlサムネイル_IMG用);
            this.pnlサムネイル.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlサムネイル.Location = new System.Drawing.Point(0, 0);
            this.pnlサムネイル.Name = "pnlサムネイル";
            this.pnlサムネイル.Size = new System.Drawing.Size(180, 430);
            this.pnlサムネイル.TabIndex = 19;
            // 
            // pnl操作パネル_サムネイル
            // 
            this.pnl操作パネル_サムネイル.BackColor = System.Drawing.Color.LightGray;
            this.pnl操作パネル_サムネイル.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl操作パネル_サムネイル.Controls.Add(this.btnサムネイル領域縮小);
            this.pnl操作パネル_サムネイル.Controls.Add(this.lblSpaceBar_操作_サムネイル1);
            this.pnl操作パネル_サムネイル.Controls.Add(this.btnサムネイル領域拡大);
            this.pnl操作パネル_サムネイル.Controls.Add(this.pnl操作パネル_サムネイル_Title);
            this.pnl操作パネル_サムネイル.Location = new System.Drawing.Point(3, 95);
            this.pnl操作パネル_サムネイル.Name = "pnl操作パネル_サムネイル";
            this.pnl操作パネル_サムネイル.Size = new System.Drawing.Size(71, 120);
            this.pnl操作パネル_サムネイル.TabIndex = 21;
            // 
            // btnサムネイル領域縮小
            // 
            this.btnサムネイル領域縮小.BackColor = System.Drawing.Color.Gray;
            this.btnサムネイル領域縮小.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnサムネイル領域縮小.ForeColor = System.Drawing.Color.White;
            this.btnサムネイル領域縮小.Location = new System.Drawing.Point(0, 67);
            this.btnサムネイル領域縮小.Margin = new System.Windows.Forms.Padding(5);
            this.btnサムネイル領域縮小.Name = "btnサムネイル領域縮小";
            this.btnサムネイル領域縮小.Padding = new System.Windows.Forms.Padding(3);
            this.btnサムネイル領域縮小.Size = new System.Drawing.Size(69, 52);
            this.btnサムネイル領域縮小.TabIndex = 16;
            this.btnサムネイル領域縮小.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btnサムネイル領域縮小.UpActForeColor = System.Drawing.Color.CornflowerBlue;
            this.btnサムネイル領域縮小.UpDispFuncKey = true;
            this.btnサムネイル領域縮小.UpFontSizeFunc = 8;
            this.btnサムネイル領域縮小.UpFuncKey = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.N)));
            this.btnサムネイル領域縮小.UpIcon = Evnevo.VM1EX.UControl.E_ICON.SIZE_DOWN_THUMB;
            this.btnサムネイル領域縮小.UpIconSize = 16;
            this.btnサムネイル領域縮小.UpIsActive = false;
            this.btnサムネイル領域縮小.UpNonActBackColor = System.Drawing.Color.Gray;
            this.btnサムネイル領域縮小.UpNonActForeColor = System.Drawing.Color.Gray;
            this.btnサムネイル領域縮小.UpTipHelp = null;
            this.btnサムネイル領域縮小.UpTipHelpComment = null;
            // 
            // lblSpaceBar_操作_サムネイル1
            // 
            this.lblSpaceBar_操作_サムネイル1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSpaceBar_操作_サムネイル1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSpaceBar_操作_サムネイル1.Location = new System.Drawing.Point(0, 66);
            this.lblSpaceBar_操作_サムネイル1.Name = "lblSpaceBar_操作_サムネイル1";
            this.lblSpaceBar_操作_サムネイル1.Size = new System.Drawing.Size(69, 1);
            this.lblSpaceBar_操作_サムネイル1.TabIndex = 15;
            // 
            // btnサムネイル領域拡大
            // 
            this.btnサムネイル領域拡大.BackColor = System.Drawing.Color.Gray;
            this.btnサムネイル領域拡大.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnサムネイル領域拡大.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnサムネイル領域拡大.ForeColor = System.Drawing.Color.White;
            this.btnサムネイル領域拡大.Location = new System.Drawing.Point(0, 14);
            this.btnサムネイル領域拡大.Margin = new System.Windows.Forms.Padding(5);
            this.btnサムネイル領域拡大.Name = "btnサムネイル領域拡大";
            this.btnサムネイル領域拡大.Padding = new System.Windows.Forms.Padding(3);
            this.btnサムネイル領域拡大.Size = new System.Drawing.Size(69, 52);
            this.btnサムネイル領域拡大.TabIndex = 14;
            this.btnサムネイル領域拡大.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btnサムネイル領域拡大.UpActForeColor = System.Drawing.Color.CornflowerBlue;
            this.btnサムネイル領域拡大.UpDispFuncKey = true;
            this.btnサムネイル領域拡大.UpFontSizeFunc = 7;
            this.btnサムネイル領域拡大.UpFuncKey = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.B)));
            this.btnサムネイル領域拡大.UpIcon = Evnevo.VM1EX.UControl.E_ICON.SIZE_UP_THUMB;
            this.btnサムネイル領域拡大.UpIconSize = 16;
            this.btnサムネイル領域拡大.UpIsActive = false;
            this.btnサムネイル領域拡大.UpNonActBackColor = System.Drawing.Color.Gray;
            this.btnサムネイル領域拡大.UpNonActForeColor = System.Drawing.Color.Gray;
            this.btnサムネイル領域拡大.UpTipHelp = null;
            this.btnサムネイル領域拡大.UpTipHelpComment = null;
            // 
            // pnl操作パネル_サムネイル_Title
            // 
            this.pnl操作パネル_サムネイル_Title.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl操作パネル_サムネイル_Title.Controls.Add(this.btn操作パネル_サムネイル_ピン留め);
            this.pnl操作パネル_サムネイル_Title.Controls.Add(this.btn操作パネル_サムネイル_閉じる);
            this.pnl操作パネル_サムネイル_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl操作パネル_サムネイル_Title.Location = new System.Drawing.Point(0, 0);
            this.pnl操作パネル_サムネイル_Title.Name = "pnl操作パネル_サムネイル_Title";
            this.pnl操作パネル_サムネイル_Title.Size = new System.Drawing.Size(69, 14);
            this.pnl操作パネル_サムネイル_Title.TabIndex = 12;
            // 
            // btn操作パネル_サムネイル_ピン留め
            // 
            this.btn操作パネル_サムネイル_ピン留め.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn操作パネル_サムネイル_ピン留め.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn操作パネル_サムネイル_ピン留め.Location = new System.Drawing.Point(41, 0);
            this.btn操作パネル_サムネイル_ピン留め.Margin = new System.Windows.Forms.Padding(5);
            this.btn操作パネル_サムネイル_ピン留め.Name = "btn操作パネル_サムネイル_ピン留め";
            this.btn操作パネル_サムネイル_ピン留め.Size = new System.Drawing.Size(14, 14);
            this.btn操作パネル_サムネイル_ピン留め.TabIndex = 1;
            this.btn操作パネル_サムネイル_ピン留め.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btn操作パネル_サムネイル_ピン留め.UpActForeColor = System.Drawing.Color.CornflowerBlue;
            this.btn操作パネル_サムネイル_ピン留め.UpDispFuncKey = false;
            this.btn操作パネル_サムネイル_ピン留め.UpFontSizeFunc = 10;
            this.btn操作パネル_サムネイル_ピン留め.UpFuncKey = System.Windows.Forms.Keys.None;
            this.btn操作パネル_サムネイル_ピン留め.UpIcon = Evnevo.VM1EX.UControl.E_ICON.PIN_UP;
            this.btn操作パネル_サムネイル_ピン留め.UpIconSize = 8;
            this.btn操作パネル_サムネイル_ピン留め.UpIsActive = false;
            this.btn操作パネル_サムネイル_ピン留め.UpNonActBackColor = System.Drawing.Color.Gray;
            this.btn操作パネル_サムネイル_ピン留め.UpNonActForeColor = System.Drawing.Color.Gray;
            this.btn操作パネル_サムネイル_ピン留め.UpTipHelp = null;
            this.btn操作パネル_サムネイル_ピン留め.UpTipHelpComment = null;
            // 
            // btn操作パネル_サムネイル_閉じる
            // 
            this.btn操作パネル_サムネイル_閉じる.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn操作パネル_サムネイル_閉じる.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn操作パネル_サムネイル_閉じる.Location = new System.Drawing.Point(55, 0);
            this.btn操作パネル_サムネイル_閉じる.Margin = new System.Windows.Forms.Padding(5);
            this.btn操作パネル_サムネイル_閉じる.Name = "btn操作パネル_サムネイル_閉じる";
            this.btn操作パネル_サムネイル_閉じる.Size = new System.Drawing.Size(14, 14);
            this.btn操作パネル_サムネイル_閉じる.TabIndex = 0;
            this.btn操作パネル_サムネイル_閉じる.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btn操作パネル_サムネイル_閉じる.UpActForeColor = System.Drawing.Color.CornflowerBlue;
            this.btn操作パネル_サムネイル_閉じる.UpDispFuncKey = false;
            this.btn操作パネル_サムネイル_閉じる.UpFontSizeFunc = 10;
            this.btn操作パネル_サムネイル_閉じる.UpFuncKey = System.Windows.Forms.Keys.None;
            this.btn操作パネル_サムネイル_閉じる.UpIcon = Evnevo.VM1EX.UControl.E_ICON.CLOSE;
            this.btn操作パネル_サムネイル_閉じる.UpIconSize = 8;
            this.btn操作パネル_サムネイル_閉じる.UpIsActive = false;
            this.btn操作パネル_サムネイル_閉じる.UpNonActBackColor = System.Drawing.Color.Gray;
            this.btn操作パネル_サムネイル_閉じる.UpNonActForeColor = System.Drawing.Color.Gray;
            this.btn操作パネル_サムネイル_閉じる.UpTipHelp = null;
            this.btn操作パネル_サムネイル_閉じる.UpTipHelpComment = null;
            // 
            // pnlサムネイル_IMG用
            // 
            this.pnlサムネイル_IMG用.AutoScroll = true;
            this.pnlサムネイル_IMG用.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlサムネイル_IMG用.Location = new System.Drawing.Point(0, 0);
            this.pnlサムネイル_IMG用.Name = "pnlサムネイル_IMG用";
            this.pnlサムネイル_IMG用.Size = new System.Drawing.Size(180, 430);
            this.pnlサムネイル_IMG用.TabIndex = 22;
            // 
            // pnlタイトル
            // 
            this.pnlタイトル.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlタイトル.Controls.Add(this.lblSpaceBar_タイトル5);
            this.pnlタイトル.Controls.Add(this.btn添付資料);
            this.pnlタイトル.Controls.Add(this.lblSpaceBar_タイトル6);
            this.pnlタイトル.Controls.Add(this.btnHelp);
            this.pnlタイトル.ForeColor = System.Drawing.Color.White;
            this.pnlタイトル.Location = new System.Drawing.Point(33, 11);
            this.pnlタイトル.Name = "pnlタイトル";
            this.pnlタイトル.Size = new System.Drawing.Size(633, 53);
            this.pnlタイトル.TabIndex = 0;
            // 
            // lblSpaceBar_タイトル5
            // 
            this.lblSpaceBar_タイトル5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSpaceBar_タイトル5.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSpaceBar_タイトル5.Location = new System.Drawing.Point(491, 0);
            this.lblSpaceBar_タイトル5.Name = "lblSpaceBar_タイトル5";
            this.lblSpaceBar_タイトル5.Size = new System.Drawing.Size(1, 53);
            this.lblSpaceBar_タイトル5.TabIndex = 35;
            this.lblSpaceBar_タイトル5.Text = " ";
            // 
            // btn添付資料
            // 
            this.btn添付資料.BackColor = System.Drawing.Color.Gray;
            this.btn添付資料.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn添付資料.Location = new System.Drawing.Point(492, 0);
            this.btn添付資料.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn添付資料.Name = "btn添付資料";
            this.btn添付資料.Padding = new System.Windows.Forms.Padding(3);
            this.btn添付資料.Size = new System.Drawing.Size(80, 53);
            this.btn添付資料.TabIndex = 30;
            this.btn添付資料.UpDispFuncKey = true;
            this.btn添付資料.UpFontSizeFunc = 8;
            this.btn添付資料.UpFontSizeText = 20;
            this.btn添付資料.UpFuncKey = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2)));
            this.btn添付資料.UpText = "添付資料";
            this.btn添付資料.UpTipHelp = null;
            this.btn添付資料.UpTipHelpComment = null;
            // 
            // lblSpaceBar_タイトル6
            // 
            this.lblSpaceBar_タイトル6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSpaceBar_タイトル6.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSpaceBar_タイトル6.Location = new System.Drawing.Point(572, 0);
            this.lblSpaceBar_タイトル6.Name = "lblSpaceBar_タイトル6";
            this.lblSpaceBar_タイトル6.Size = new System.Drawing.Size(1, 53);
            this.lblSpaceBar_タイトル6.TabIndex = 22;
            this.lblSpaceBar_タイトル6.Text = " ";
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.Gray;
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnHelp.Location = new System.Drawing.Point(573, 0);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(5);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Padding = new System.Windows.Forms.Padding(3);
            this.btnHelp.Size = new System.Drawing.Size(60, 53);
            this.btnHelp.TabIndex = 11;
            this.btnHelp.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btnHelp.UpActForeColor = System.Drawing.Color.CornflowerBlue;
            this.btnHelp.UpDispFuncKey = true;
            this.btnHelp.UpFontSizeFunc = 8;
            this.btnHelp.UpFuncKey = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
            this.btnHelp.UpIcon = Evnevo.VM1EX.UControl.E_ICON.HELP;
            this.btnHelp.UpIconSize = 16;
            this.btnHelp.UpIsActive = false;
            this.btnHelp.UpNonActBackColor = System.Drawing.Color.Gray;
            this.btnHelp.UpNonActForeColor = System.Drawing.Color.Gray;
            this.btnHelp.UpTipHelp = null;
            this.btnHelp.UpTipHelpComment = null;
            // 
            // btn前頁
            // 
            this.btn前頁.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn前頁.BackColor = System.Drawing.Color.Gray;
            this.btn前頁.ForeColor = System.Drawing.Color.White;
            this.btn前頁.Location = new System.Drawing.Point(3, 100);
            this.btn前頁.Margin = new System.Windows.Forms.Padding(5);
            this.btn前頁.Name = "btn前頁";
            this.btn前頁.Padding = new System.Windows.Forms.Padding(3);
            this.btn前頁.Size = new System.Drawing.Size(60, 52);
            this.btn前頁.TabIndex = 50;
            this.btn前頁.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btn前頁.UpActForeColor = System.Drawing.Color.White;
            this.btn前頁.UpDispFuncKey = false;
            this.btn前頁.UpFontSizeFunc = 8;
            this.btn前頁.UpIcon = Evnevo.VM1EX.UControl.E_ICON.PAGE_LEFT;
            this.btn前頁.UpIconSize = 16;
            this.btn前頁.UpIsActive = false;
            this.btn前頁.UpNonActBackColor = System.Drawing.Color.LightGray;
            this.btn前頁.UpNonActForeColor = System.Drawing.Color.White;
            this.btn前頁.UpTipHelp = null;
            this.btn前頁.UpTipHelpComment = null;
            this.btn前頁.BringToFront();
            // 
            // btn次頁
            // 
            this.btn次頁.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn次頁.BackColor = System.Drawing.Color.Gray;
            this.btn次頁.ForeColor = System.Drawing.Color.White;
            this.btn次頁.Location = new System.Drawing.Point(437, 100);
            this.btn次頁.Margin = new System.Windows.Forms.Padding(5);
            this.btn次頁.Name = "btn次頁";
            this.btn次頁.Padding = new System.Windows.Forms.Padding(3);
            this.btn次頁.Size = new System.Drawing.Size(60, 52);
            this.btn次頁.TabIndex = 51;
            this.btn次頁.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btn次頁.UpActForeColor = System.Drawing.Color.White;
            this.btn次頁.UpDispFuncKey = false;
            this.btn次頁.UpFontSizeFunc = 8;
            this.btn次頁.UpIcon = Evnevo.VM1EX.UControl.E_ICON.PAGE_RIGHT;
            this.btn次頁.UpIconSize = 16;
            this.btn次頁.UpIsActive = false;
            this.btn次頁.UpNonActBackColor = System.Drawing.Color.LightGray;
            this.btn次頁.UpNonActForeColor = System.Drawing.Color.White;
            this.btn次頁.UpTipHelp = null;
            this.btn次頁.UpTipHelpComment = null;
            this.btn次頁.BringToFront();
            // 
            // FSyohyoView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(793, 514);
            this.Controls.Add(this.pnl全体);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FSyohyoView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "証憑ビューワー";
            this.pnl全体.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnl証憑.ResumeLayout(false);
            this.pnl証憑MAIN.ResumeLayout(false);
            this.pnl証憑IMG.ResumeLayout(false);
            this.pnl操作パネル_証憑.ResumeLayout(false);
            this.pnl操作パネル_証憑_Title.ResumeLayout(false);
            this.pnl証憑画像.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbar証憑ライン)).EndInit();
            this.pnl証憑情報.ResumeLayout(false);
            this.pnl証憑情報.PerformLayout();
            this.pnlサムネイル.ResumeLayout(false);
            this.pnl操作パネル_サムネイル.ResumeLayout(false);
            this.pnl操作パネル_サムネイル_Title.ResumeLayout(false);
            this.pnlタイトル.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnl全体;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnl証憑;
        private System.Windows.Forms.Panel pnlタイトル;
        private System.Windows.Forms.Panel pnl証憑MAIN;
        private System.Windows.Forms.Splitter spl証憑;
        private Evnevo.VM1EX.UControl.UcIconButton btnHelp;
        private System.Windows.Forms.Label lblSpaceBar_タイトル6;
        private System.Windows.Forms.Label lblSpaceBar_タイトル5;
        private Evnevo.VM1EX.UControl.UcTextButton btn添付資料;
        private System.Windows.Forms.Panel pnlサムネイル;
        private System.Windows.Forms.Panel pnl操作パネル_サムネイル;
        private Evnevo.VM1EX.UControl.UcIconButton btnサムネイル領域縮小;
        private System.Windows.Forms.Label lblSpaceBar_操作_サムネイル1;
        private Evnevo.VM1EX.UControl.UcIconButton btnサムネイル領域拡大;
        private System.Windows.Forms.Panel pnl操作パネル_サムネイル_Title;
        private Evnevo.VM1EX.UControl.UcIconButton btn操作パネル_サムネイル_ピン留め;
        private Evnevo.VM1EX.UControl.UcIconButton btn操作パネル_サムネイル_閉じる;
        private System.Windows.Forms.Panel pnlサムネイル_IMG用;
        private System.Windows.Forms.Panel pnl証憑IMG;
        private System.Windows.Forms.Panel pnl操作パネル_証憑;
        private Evnevo.VM1EX.UControl.UcIconButton btn縮小;
        private System.Windows.Forms.Label lblSpaceBar_操作_証憑2;
        private Evnevo.VM1EX.UControl.UcIconButton btn拡大;
        private System.Windows.Forms.Label lblSpaceBar_操作_証憑1;
        private Evnevo.VM1EX.UControl.UcIconButton btn右回転;
        private System.Windows.Forms.Panel pnl操作パネル_証憑_Title;
        private Evnevo.VM1EX.UControl.UcIconButton btn操作パネル_証憑_ピン留め;
        private Evnevo.VM1EX.UControl.UcIconButton btn操作パネル_証憑_閉じる;
        private System.Windows.Forms.Panel pnl証憑情報;
        private System.Windows.Forms.Label lbl証憑番号;
        private System.Windows.Forms.Label lbl証憑番号Line;
        private System.Windows.Forms.TrackBar tbar証憑ライン;
        private System.Windows.Forms.Panel pnl証憑画像;
        private Evnevo.VM1EX.UControl.UcImage img証憑;
        private Evnevo.VM1EX.UControl.UcIconButton btn操作ライン;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblメモ;
        private System.Windows.Forms.Timer timGetImage;
        private Evnevo.VM1EX.UControl.UcIconButton btn前頁;
        private Evnevo.VM1EX.UControl.UcIconButton btn次頁;
    }
}
