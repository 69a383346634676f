namespace Evnevo.EV1
{
    partial class FSyohyoView
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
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
            this.btn操作ライン = new Evnevo.EV1.UControl.UcIconButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btn縮小 = new Evnevo.EV1.UControl.UcIconButton();
            this.lblSpaceBar_操作_証憑2 = new System.Windows.Forms.Label();
            this.btn拡大 = new Evnevo.EV1.UControl.UcIconButton();
            this.lblSpaceBar_操作_証憑1 = new System.Windows.Forms.Label();
            this.btn右回転 = new Evnevo.EV1.UControl.UcIconButton();
            this.pnl操作パネル_証憑_Title = new System.Windows.Forms.Panel();
            this.btn操作パネル_証憑_ピン留め = new Evnevo.EV1.UControl.UcIconButton();
            this.btn操作パネル_証憑_閉じる = new Evnevo.EV1.UControl.UcIconButton();
            this.pnl証憑画像 = new System.Windows.Forms.Panel();
            this.img証憑 = new Evnevo.EV1.UControl.UcImage();
            this.tbar証憑ライン = new System.Windows.Forms.TrackBar();
            this.pnl証憑情報 = new System.Windows.Forms.Panel();
            this.lblメモ = new System.Windows.Forms.Label();
            this.lnk紐付済の証憑キー = new System.Windows.Forms.Label();
            this.lnk紐付済の証憑 = new System.Windows.Forms.LinkLabel();
            this.lbl紐付済の伝票キー = new System.Windows.Forms.Label();
            this.lnk紐付済の伝票 = new System.Windows.Forms.LinkLabel();
            this.lbl紐付伝票ラベル = new System.Windows.Forms.Label();
            this.lbl証憑番号 = new System.Windows.Forms.Label();
            this.lbl紐付伝票 = new System.Windows.Forms.Label();
            this.btn紐付 = new Evnevo.EV1.UControl.UcIconButton();
            this.btnピン留め = new Evnevo.EV1.UControl.UcIconButton();
            this.lbl証憑番号Line = new System.Windows.Forms.Label();
            this.spl証憑 = new System.Windows.Forms.Splitter();
            this.pnlサムネイル = new System.Windows.Forms.Panel();
            this.pnl操作パネル_サムネイル = new System.Windows.Forms.Panel();
            this.btnサムネイル領域縮小 = new Evnevo.EV1.UControl.UcIconButton();
            this.lblSpaceBar_操作_サムネイル1 = new System.Windows.Forms.Label();
            this.btnサムネイル領域拡大 = new Evnevo.EV1.UControl.UcIconButton();
            this.pnl操作パネル_サムネイル_Title = new System.Windows.Forms.Panel();
            this.btn操作パネル_サムネイル_ピン留め = new Evnevo.EV1.UControl.UcIconButton();
            this.btn操作パネル_サムネイル_閉じる = new Evnevo.EV1.UControl.UcIconButton();
            this.pnlサムネイル_IMG用 = new System.Windows.Forms.Panel();
            this.pnlタイトル = new System.Windows.Forms.Panel();
            this.pnlタブBase = new System.Windows.Forms.Panel();
            this.pnlタブ内部 = new System.Windows.Forms.Panel();
            this.lblSpaceBar_タイトル2 = new System.Windows.Forms.Label();
            this.btnタブ右 = new Evnevo.EV1.UControl.UcIconButton();
            this.lblSpaceBar_タイトル3 = new System.Windows.Forms.Label();
            this.btn自動貼付 = new Evnevo.EV1.UControl.UcTextButton();
            this.lblSpaceBar_タイトル4 = new System.Windows.Forms.Label();
            this.btn連動表示 = new Evnevo.EV1.UControl.UcTextButton();
            this.lblSpaceBar_タイトル5 = new System.Windows.Forms.Label();
            this.btn添付資料 = new Evnevo.EV1.UControl.UcTextButton();
            this.lblSpaceBar_タイトル6 = new System.Windows.Forms.Label();
            this.lblSpaceBar_タイトル1 = new System.Windows.Forms.Label();
            this.btnHelp = new Evnevo.EV1.UControl.UcIconButton();
            this.btnタブ左 = new Evnevo.EV1.UControl.UcIconButton();
            this.timGetImage = new System.Windows.Forms.Timer(this.components);
            this.btn前頁 = new Evnevo.EV1.UControl.UcIconButton();
            this.btn次頁 = new Evnevo.EV1.UControl.UcIconButton();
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
            this.pnlタブBase.SuspendLayout();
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
            this.btn操作ライン.UpIcon = Evnevo.EV1.UControl.E_ICON.SLINE;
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
            this.btn縮小.UpIcon = Evnevo.EV1.UControl.E_ICON.SIZE_DOWN;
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
            this.btn拡大.UpIcon = Evnevo.EV1.UControl.E_ICON.SIZE_UP;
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
            this.btn右回転.UpIcon = Evnevo.EV1.UControl.E_ICON.ROLL_RIGHT;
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
            this.btn操作パネル_証憑_ピン留め.UpIcon = Evnevo.EV1.UControl.E_ICON.PIN_UP;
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
            this.btn操作パネル_証憑_閉じる.UpIcon = Evnevo.EV1.UControl.E_ICON.CLOSE;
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
            this.pnl証憑画像.Size = new System.Drawing.Size(477, 344);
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
            this.tbar証憑ライン.Maximum = 200;
            this.tbar証憑ライン.Name = "tbar証憑ライン";
            this.tbar証憑ライン.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbar証憑ライン.Size = new System.Drawing.Size(21, 344);
            this.tbar証憑ライン.TabIndex = 10;
            this.tbar証憑ライン.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // pnl証憑情報
            // 
            this.pnl証憑情報.Controls.Add(this.lblメモ);
            this.pnl証憑情報.Controls.Add(this.lnk紐付済の証憑キー);
            this.pnl証憑情報.Controls.Add(this.lnk紐付済の証憑);
            this.pnl証憑情報.Controls.Add(this.lbl紐付済の伝票キー);
            this.pnl証憑情報.Controls.Add(this.lnk紐付済の伝票);
            this.pnl証憑情報.Controls.Add(this.lbl紐付伝票ラベル);
            this.pnl証憑情報.Controls.Add(this.lbl証憑番号);
            this.pnl証憑情報.Controls.Add(this.lbl紐付伝票);
            this.pnl証憑情報.Controls.Add(this.btn紐付);
            this.pnl証憑情報.Controls.Add(this.btnピン留め);
            this.pnl証憑情報.Controls.Add(this.lbl証憑番号Line);
            this.pnl証憑情報.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl証憑情報.Location = new System.Drawing.Point(0, 344);
            this.pnl証憑情報.Name = "pnl証憑情報";
            this.pnl証憑情報.Size = new System.Drawing.Size(498, 86);
            this.pnl証憑情報.TabIndex = 29;
            // 
            // lblメモ
            // 
            this.lblメモ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblメモ.AutoEllipsis = true;
            this.lblメモ.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblメモ.Location = new System.Drawing.Point(3, 3);
            this.lblメモ.Name = "lblメモ";
            this.lblメモ.Size = new System.Drawing.Size(492, 21);
            this.lblメモ.TabIndex = 13;
            this.lblメモ.Text = "メモ";
            // 
            // lnk紐付済の証憑キー
            // 
            this.lnk紐付済の証憑キー.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnk紐付済の証憑キー.AutoSize = true;
            this.lnk紐付済の証憑キー.ForeColor = System.Drawing.Color.Blue;
            this.lnk紐付済の証憑キー.Location = new System.Drawing.Point(365, 67);
            this.lnk紐付済の証憑キー.Name = "lnk紐付済の証憑キー";
            this.lnk紐付済の証憑キー.Size = new System.Drawing.Size(54, 15);
            this.lnk紐付済の証憑キー.TabIndex = 12;
            this.lnk紐付済の証憑キー.Text = "Ctrl+F9";
            // 
            // lnk紐付済の証憑
            // 
            this.lnk紐付済の証憑.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnk紐付済の証憑.AutoSize = true;
            this.lnk紐付済の証憑.Location = new System.Drawing.Point(283, 67);
            this.lnk紐付済の証憑.Name = "lnk紐付済の証憑";
            this.lnk紐付済の証憑.Size = new System.Drawing.Size(94, 15);
            this.lnk紐付済の証憑.TabIndex = 11;
            this.lnk紐付済の証憑.TabStop = true;
            this.lnk紐付済の証憑.Text = "紐付済の証憑";
            // 
            // lbl紐付済の伝票キー
            // 
            this.lbl紐付済の伝票キー.AutoSize = true;
            this.lbl紐付済の伝票キー.ForeColor = System.Drawing.Color.Blue;
            this.lbl紐付済の伝票キー.Location = new System.Drawing.Point(154, 67);
            this.lbl紐付済の伝票キー.Name = "lbl紐付済の伝票キー";
            this.lbl紐付済の伝票キー.Size = new System.Drawing.Size(54, 15);
            this.lbl紐付済の伝票キー.TabIndex = 12;
            this.lbl紐付済の伝票キー.Text = "Ctrl+F3";
            // 
            // lnk紐付済の伝票
            // 
            this.lnk紐付済の伝票.AutoSize = true;
            this.lnk紐付済の伝票.Location = new System.Drawing.Point(72, 67);
            this.lnk紐付済の伝票.Name = "lnk紐付済の伝票";
            this.lnk紐付済の伝票.Size = new System.Drawing.Size(94, 15);
            this.lnk紐付済の伝票.TabIndex = 11;
            this.lnk紐付済の伝票.TabStop = true;
            this.lnk紐付済の伝票.Text = "紐付済の伝票";
            // 
            // lbl紐付伝票ラベル
            // 
            this.lbl紐付伝票ラベル.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl紐付伝票ラベル.AutoSize = true;
            this.lbl紐付伝票ラベル.Font = new System.Drawing.Font("MS UI Gothic", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl紐付伝票ラベル.Location = new System.Drawing.Point(291, 41);
            this.lbl紐付伝票ラベル.Name = "lbl紐付伝票ラベル";
            this.lbl紐付伝票ラベル.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lbl紐付伝票ラベル.Size = new System.Drawing.Size(63, 20);
            this.lbl紐付伝票ラベル.TabIndex = 10;
            this.lbl紐付伝票ラベル.Text = "紐付中の伝票";
            this.lbl紐付伝票ラベル.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbl証憑番号
            // 
            this.lbl証憑番号.AutoSize = true;
            this.lbl証憑番号.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl証憑番号.Location = new System.Drawing.Point(65, 27);
            this.lbl証憑番号.Name = "lbl証憑番号";
            this.lbl証憑番号.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lbl証憑番号.Size = new System.Drawing.Size(167, 40);
            this.lbl証憑番号.TabIndex = 9;
            this.lbl証憑番号.Text = "190516_001";
            this.lbl証憑番号.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbl紐付伝票
            // 
            this.lbl紐付伝票.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl紐付伝票.AutoSize = true;
            this.lbl紐付伝票.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl紐付伝票.Location = new System.Drawing.Point(348, 27);
            this.lbl紐付伝票.Name = "lbl紐付伝票";
            this.lbl紐付伝票.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lbl紐付伝票.Size = new System.Drawing.Size(72, 37);
            this.lbl紐付伝票.TabIndex = 7;
            this.lbl紐付伝票.Text = "0026";
            this.lbl紐付伝票.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btn紐付
            // 
            this.btn紐付.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn紐付.BackColor = System.Drawing.Color.Gray;
            this.btn紐付.ForeColor = System.Drawing.Color.White;
            this.btn紐付.Location = new System.Drawing.Point(435, 27);
            this.btn紐付.Margin = new System.Windows.Forms.Padding(5);
            this.btn紐付.Name = "btn紐付";
            this.btn紐付.Padding = new System.Windows.Forms.Padding(3);
            this.btn紐付.Size = new System.Drawing.Size(60, 52);
            this.btn紐付.TabIndex = 6;
            this.btn紐付.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btn紐付.UpActForeColor = System.Drawing.Color.CornflowerBlue;
            this.btn紐付.UpDispFuncKey = true;
            this.btn紐付.UpFontSizeFunc = 7;
            this.btn紐付.UpFuncKey = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)));
            this.btn紐付.UpIcon = Evnevo.EV1.UControl.E_ICON.LINK;
            this.btn紐付.UpIconSize = 16;
            this.btn紐付.UpIsActive = false;
            this.btn紐付.UpNonActBackColor = System.Drawing.Color.Gray;
            this.btn紐付.UpNonActForeColor = System.Drawing.Color.Gray;
            this.btn紐付.UpTipHelp = null;
            this.btn紐付.UpTipHelpComment = null;
            // 
            // btnピン留め
            // 
            this.btnピン留め.BackColor = System.Drawing.Color.Gray;
            this.btnピン留め.ForeColor = System.Drawing.Color.White;
            this.btnピン留め.Location = new System.Drawing.Point(3, 27);
            this.btnピン留め.Margin = new System.Windows.Forms.Padding(5);
            this.btnピン留め.Name = "btnピン留め";
            this.btnピン留め.Padding = new System.Windows.Forms.Padding(3);
            this.btnピン留め.Size = new System.Drawing.Size(60, 52);
            this.btnピン留め.TabIndex = 5;
            this.btnピン留め.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btnピン留め.UpActForeColor = System.Drawing.Color.White;
            this.btnピン留め.UpDispFuncKey = true;
            this.btnピン留め.UpFontSizeFunc = 8;
            this.btnピン留め.UpFuncKey = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.btnピン留め.UpIcon = Evnevo.EV1.UControl.E_ICON.PIN_UP;
            this.btnピン留め.UpIconSize = 16;
            this.btnピン留め.UpIsActive = false;
            this.btnピン留め.UpNonActBackColor = System.Drawing.Color.Gray;
            this.btnピン留め.UpNonActForeColor = System.Drawing.Color.White;
            this.btnピン留め.UpTipHelp = null;
            this.btnピン留め.UpTipHelpComment = null;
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
            this.btnサムネイル領域縮小.UpFuncKey = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.N)));
            this.btnサムネイル領域縮小.UpIcon = Evnevo.EV1.UControl.E_ICON.SIZE_DOWN_THUMB;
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
            this.btnサムネイル領域拡大.UpFuncKey = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.B)));
            this.btnサムネイル領域拡大.UpIcon = Evnevo.EV1.UControl.E_ICON.SIZE_UP_THUMB;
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
            this.btn操作パネル_サムネイル_ピン留め.UpIcon = Evnevo.EV1.UControl.E_ICON.PIN_UP;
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
            this.btn操作パネル_サムネイル_閉じる.UpIcon = Evnevo.EV1.UControl.E_ICON.CLOSE;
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
            this.pnlタイトル.Controls.Add(this.pnlタブBase);
            this.pnlタイトル.Controls.Add(this.lblSpaceBar_タイトル2);
            this.pnlタイトル.Controls.Add(this.btnタブ右);
            this.pnlタイトル.Controls.Add(this.lblSpaceBar_タイトル3);
            this.pnlタイトル.Controls.Add(this.btn自動貼付);
            this.pnlタイトル.Controls.Add(this.lblSpaceBar_タイトル4);
            this.pnlタイトル.Controls.Add(this.btn連動表示);
            this.pnlタイトル.Controls.Add(this.lblSpaceBar_タイトル5);
            this.pnlタイトル.Controls.Add(this.btn添付資料);
            this.pnlタイトル.Controls.Add(this.lblSpaceBar_タイトル6);
            this.pnlタイトル.Controls.Add(this.lblSpaceBar_タイトル1);
            this.pnlタイトル.Controls.Add(this.btnHelp);
            this.pnlタイトル.Controls.Add(this.btnタブ左);
            this.pnlタイトル.ForeColor = System.Drawing.Color.White;
            this.pnlタイトル.Location = new System.Drawing.Point(33, 11);
            this.pnlタイトル.Name = "pnlタイトル";
            this.pnlタイトル.Size = new System.Drawing.Size(633, 53);
            this.pnlタイトル.TabIndex = 0;
            // 
            // pnlタブBase
            // 
            this.pnlタブBase.BackColor = System.Drawing.Color.Gray;
            this.pnlタブBase.Controls.Add(this.pnlタブ内部);
            this.pnlタブBase.Location = new System.Drawing.Point(29, 5);
            this.pnlタブBase.Name = "pnlタブBase";
            this.pnlタブBase.Size = new System.Drawing.Size(198, 35);
            this.pnlタブBase.TabIndex = 46;
            // 
            // pnlタブ内部
            // 
            this.pnlタブ内部.Location = new System.Drawing.Point(20, 3);
            this.pnlタブ内部.Name = "pnlタブ内部";
            this.pnlタブ内部.Size = new System.Drawing.Size(134, 28);
            this.pnlタブ内部.TabIndex = 0;
            // 
            // lblSpaceBar_タイトル2
            // 
            this.lblSpaceBar_タイトル2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSpaceBar_タイトル2.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSpaceBar_タイトル2.Location = new System.Drawing.Point(307, 0);
            this.lblSpaceBar_タイトル2.Name = "lblSpaceBar_タイトル2";
            this.lblSpaceBar_タイトル2.Size = new System.Drawing.Size(1, 53);
            this.lblSpaceBar_タイトル2.TabIndex = 45;
            this.lblSpaceBar_タイトル2.Text = " ";
            // 
            // btnタブ右
            // 
            this.btnタブ右.BackColor = System.Drawing.Color.Gray;
            this.btnタブ右.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnタブ右.Location = new System.Drawing.Point(308, 0);
            this.btnタブ右.Margin = new System.Windows.Forms.Padding(5);
            this.btnタブ右.Name = "btnタブ右";
            this.btnタブ右.Padding = new System.Windows.Forms.Padding(3);
            this.btnタブ右.Size = new System.Drawing.Size(21, 53);
            this.btnタブ右.TabIndex = 43;
            this.btnタブ右.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btnタブ右.UpActForeColor = System.Drawing.Color.CornflowerBlue;
            this.btnタブ右.UpDispFuncKey = false;
            this.btnタブ右.UpFontSizeFunc = 20;
            this.btnタブ右.UpFuncKey = System.Windows.Forms.Keys.None;
            this.btnタブ右.UpIcon = Evnevo.EV1.UControl.E_ICON.PAGE_RIGHT;
            this.btnタブ右.UpIconSize = 16;
            this.btnタブ右.UpIsActive = false;
            this.btnタブ右.UpNonActBackColor = System.Drawing.Color.Gray;
            this.btnタブ右.UpNonActForeColor = System.Drawing.Color.Gray;
            this.btnタブ右.UpTipHelp = null;
            this.btnタブ右.UpTipHelpComment = null;
            // 
            // lblSpaceBar_タイトル3
            // 
            this.lblSpaceBar_タイトル3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSpaceBar_タイトル3.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSpaceBar_タイトル3.Location = new System.Drawing.Point(329, 0);
            this.lblSpaceBar_タイトル3.Name = "lblSpaceBar_タイトル3";
            this.lblSpaceBar_タイトル3.Size = new System.Drawing.Size(1, 53);
            this.lblSpaceBar_タイトル3.TabIndex = 42;
            // 
            // btn自動貼付
            // 
            this.btn自動貼付.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btn自動貼付.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn自動貼付.Location = new System.Drawing.Point(330, 0);
            this.btn自動貼付.Margin = new System.Windows.Forms.Padding(5);
            this.btn自動貼付.Name = "btn自動貼付";
            this.btn自動貼付.Padding = new System.Windows.Forms.Padding(3);
            this.btn自動貼付.Size = new System.Drawing.Size(80, 53);
            this.btn自動貼付.TabIndex = 41;
            this.btn自動貼付.UpDispFuncKey = true;
            this.btn自動貼付.UpFontSizeFunc = 8;
            this.btn自動貼付.UpFontSizeText = 20;
            this.btn自動貼付.UpFuncKey = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F11)));
            this.btn自動貼付.UpText = "自動貼付";
            this.btn自動貼付.UpTipHelp = null;
            this.btn自動貼付.UpTipHelpComment = null;
            // 
            // lblSpaceBar_タイトル4
            // 
            this.lblSpaceBar_タイトル4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSpaceBar_タイトル4.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSpaceBar_タイトル4.Location = new System.Drawing.Point(410, 0);
            this.lblSpaceBar_タイトル4.Name = "lblSpaceBar_タイトル4";
            this.lblSpaceBar_タイトル4.Size = new System.Drawing.Size(1, 53);
            this.lblSpaceBar_タイトル4.TabIndex = 39;
            // 
            // btn連動表示
            // 
            this.btn連動表示.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btn連動表示.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn連動表示.Location = new System.Drawing.Point(411, 0);
            this.btn連動表示.Margin = new System.Windows.Forms.Padding(5);
            this.btn連動表示.Name = "btn連動表示";
            this.btn連動表示.Padding = new System.Windows.Forms.Padding(3);
            this.btn連動表示.Size = new System.Drawing.Size(80, 53);
            this.btn連動表示.TabIndex = 38;
            this.btn連動表示.UpDispFuncKey = true;
            this.btn連動表示.UpFontSizeFunc = 8;
            this.btn連動表示.UpFontSizeText = 20;
            this.btn連動表示.UpFuncKey = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F12)));
            this.btn連動表示.UpText = "連動表示";
            this.btn連動表示.UpTipHelp = null;
            this.btn連動表示.UpTipHelpComment = null;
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
            // lblSpaceBar_タイトル1
            // 
            this.lblSpaceBar_タイトル1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSpaceBar_タイトル1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSpaceBar_タイトル1.Location = new System.Drawing.Point(21, 0);
            this.lblSpaceBar_タイトル1.Name = "lblSpaceBar_タイトル1";
            this.lblSpaceBar_タイトル1.Size = new System.Drawing.Size(1, 53);
            this.lblSpaceBar_タイトル1.TabIndex = 21;
            this.lblSpaceBar_タイトル1.Text = " ";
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
            this.btnHelp.UpIcon = Evnevo.EV1.UControl.E_ICON.HELP;
            this.btnHelp.UpIconSize = 16;
            this.btnHelp.UpIsActive = false;
            this.btnHelp.UpNonActBackColor = System.Drawing.Color.Gray;
            this.btnHelp.UpNonActForeColor = System.Drawing.Color.Gray;
            this.btnHelp.UpTipHelp = null;
            this.btnHelp.UpTipHelpComment = null;
            // 
            // btnタブ左
            // 
            this.btnタブ左.BackColor = System.Drawing.Color.Gray;
            this.btnタブ左.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnタブ左.Location = new System.Drawing.Point(0, 0);
            this.btnタブ左.Margin = new System.Windows.Forms.Padding(5);
            this.btnタブ左.Name = "btnタブ左";
            this.btnタブ左.Padding = new System.Windows.Forms.Padding(3);
            this.btnタブ左.Size = new System.Drawing.Size(21, 53);
            this.btnタブ左.TabIndex = 9;
            this.btnタブ左.UpActBackColor = System.Drawing.Color.CornflowerBlue;
            this.btnタブ左.UpActForeColor = System.Drawing.Color.CornflowerBlue;
            this.btnタブ左.UpDispFuncKey = false;
            this.btnタブ左.UpFontSizeFunc = 20;
            this.btnタブ左.UpFuncKey = System.Windows.Forms.Keys.None;
            this.btnタブ左.UpIcon = Evnevo.EV1.UControl.E_ICON.PAGE_LEFT;
            this.btnタブ左.UpIconSize = 16;
            this.btnタブ左.UpIsActive = false;
            this.btnタブ左.UpNonActBackColor = System.Drawing.Color.Gray;
            this.btnタブ左.UpNonActForeColor = System.Drawing.Color.Gray;
            this.btnタブ左.UpTipHelp = null;
            this.btnタブ左.UpTipHelpComment = null;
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
            this.btn前頁.UpIcon = Evnevo.EV1.UControl.E_ICON.PAGE_LEFT;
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
            this.btn次頁.UpIcon = Evnevo.EV1.UControl.E_ICON.PAGE_RIGHT;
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
            this.pnlタブBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl全体;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnl証憑;
        private System.Windows.Forms.Panel pnlタイトル;
        private Evnevo.EV1.UControl.UcIconButton btnタブ左;
        private System.Windows.Forms.Panel pnl証憑MAIN;
        private System.Windows.Forms.Splitter spl証憑;
        private Evnevo.EV1.UControl.UcIconButton btnHelp;
        private System.Windows.Forms.Label lblSpaceBar_タイトル6;
        private System.Windows.Forms.Label lblSpaceBar_タイトル1;
        private System.Windows.Forms.Label lblSpaceBar_タイトル5;
        private Evnevo.EV1.UControl.UcTextButton btn添付資料;
        private Evnevo.EV1.UControl.UcIconButton btnタブ右;
        private System.Windows.Forms.Label lblSpaceBar_タイトル3;
        private Evnevo.EV1.UControl.UcTextButton btn自動貼付;
        private System.Windows.Forms.Label lblSpaceBar_タイトル4;
        private Evnevo.EV1.UControl.UcTextButton btn連動表示;
        private System.Windows.Forms.Panel pnlタブBase;
        private System.Windows.Forms.Panel pnlタブ内部;
        private System.Windows.Forms.Label lblSpaceBar_タイトル2;
        private System.Windows.Forms.Panel pnlサムネイル;
        private System.Windows.Forms.Panel pnl操作パネル_サムネイル;
        private Evnevo.EV1.UControl.UcIconButton btnサムネイル領域縮小;
        private System.Windows.Forms.Label lblSpaceBar_操作_サムネイル1;
        private Evnevo.EV1.UControl.UcIconButton btnサムネイル領域拡大;
        private System.Windows.Forms.Panel pnl操作パネル_サムネイル_Title;
        private Evnevo.EV1.UControl.UcIconButton btn操作パネル_サムネイル_ピン留め;
        private Evnevo.EV1.UControl.UcIconButton btn操作パネル_サムネイル_閉じる;
        private System.Windows.Forms.Panel pnlサムネイル_IMG用;
        private System.Windows.Forms.Panel pnl証憑IMG;
        private System.Windows.Forms.Panel pnl操作パネル_証憑;
        private Evnevo.EV1.UControl.UcIconButton btn縮小;
        private System.Windows.Forms.Label lblSpaceBar_操作_証憑2;
        private Evnevo.EV1.UControl.UcIconButton btn拡大;
        private System.Windows.Forms.Label lblSpaceBar_操作_証憑1;
        private Evnevo.EV1.UControl.UcIconButton btn右回転;
        private System.Windows.Forms.Panel pnl操作パネル_証憑_Title;
        private Evnevo.EV1.UControl.UcIconButton btn操作パネル_証憑_ピン留め;
        private Evnevo.EV1.UControl.UcIconButton btn操作パネル_証憑_閉じる;
        private System.Windows.Forms.Panel pnl証憑情報;
        private System.Windows.Forms.Label lnk紐付済の証憑キー;
        private System.Windows.Forms.LinkLabel lnk紐付済の証憑;
        private System.Windows.Forms.Label lbl紐付済の伝票キー;
        private System.Windows.Forms.LinkLabel lnk紐付済の伝票;
        private System.Windows.Forms.Label lbl紐付伝票ラベル;
        private System.Windows.Forms.Label lbl証憑番号;
        private System.Windows.Forms.Label lbl紐付伝票;
        private Evnevo.EV1.UControl.UcIconButton btn紐付;
        private Evnevo.EV1.UControl.UcIconButton btnピン留め;
        private System.Windows.Forms.Label lbl証憑番号Line;
        private System.Windows.Forms.TrackBar tbar証憑ライン;
        private System.Windows.Forms.Panel pnl証憑画像;
        private Evnevo.EV1.UControl.UcImage img証憑;
        private Evnevo.EV1.UControl.UcIconButton btn操作ライン;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblメモ;
        private System.Windows.Forms.Timer timGetImage;
        private Evnevo.EV1.UControl.UcIconButton btn前頁;
        private Evnevo.EV1.UControl.UcIconButton btn次頁;
    }
}
