namespace AccOpt8Main
{
    partial class ADX8Dlg
    {
        private System.Windows.Forms.Label lblKaisha;
        private System.Windows.Forms.Label lblKikan;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button SelectButton_0;
        private System.Windows.Forms.Button SelectButton_1;
        private System.Windows.Forms.Button SelectButton_2;
        private System.Windows.Forms.Button SelectButton_3;
        private System.Windows.Forms.Button SelectButton_4;
        private System.Windows.Forms.Button SelectButton_5;
        private System.Windows.Forms.Button SelectButton_6;
        private System.Windows.Forms.Button SelectButton_7;
        private System.Windows.Forms.Button SelectButton_8;
        private System.Windows.Forms.Button SelectButton_9;
        private System.Windows.Forms.Button SelectButton_10;
        private System.Windows.Forms.Button SelectButton_11;
        private System.Windows.Forms.Button SelectButton_12;
        private System.Windows.Forms.Button SelectButton_13;
        private System.Windows.Forms.Button SelectButton_14;
        private System.Windows.Forms.Button SelectButton_15;
        private System.Windows.Forms.Button SelectButton_16;
        private System.Windows.Forms.Button SelectButton_17;
        private System.Windows.Forms.Button SelectButton_18;
        private System.Windows.Forms.Button SelectButton_19;
        private System.Windows.Forms.Button SelectButton_20;
        private System.Windows.Forms.Button SelectButton_21;
        private System.Windows.Forms.Button SelectButton_22;
        private System.Windows.Forms.Button SelectButton_23;
        private System.Windows.Forms.Button SelectButton_24;
        private System.Windows.Forms.Button SelectButton_25;
        private System.Windows.Forms.DataGridView grdPrint;
        private System.Windows.Forms.DataGridViewCheckBoxColumn PColPrint;
        private System.Windows.Forms.DataGridViewTextBoxColumn PColNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn PColZeiformDisp;
        private System.Windows.Forms.DataGridViewTextBoxColumn PColPrintTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn PColMiniTotalOPT;
        private System.Windows.Forms.DataGridViewTextBoxColumn PColCrlfOPT;
        private System.Windows.Forms.DataGridViewTextBoxColumn PColAllTotalOPT;
        private System.Windows.Forms.DataGridViewTextBoxColumn PColZeroLineOPT;
        private System.Windows.Forms.DataGridViewTextBoxColumn PColSameLineOPT;
        private System.Windows.Forms.TreeView tvData;
        private System.Windows.Forms.Button FileButton_0;
        private System.Windows.Forms.Button FileButton_1;
        private System.Windows.Forms.Button FileButton_2;
        private System.Windows.Forms.Button FileButton_3;
        private System.Windows.Forms.Button FileButton_4;
        private System.Windows.Forms.Button CmnButton1_0;
        private System.Windows.Forms.Button CmnButton1_1;
        private System.Windows.Forms.Button CmnButton1_2;
        private System.Windows.Forms.Button CmnButton1_3;
        private System.Windows.Forms.Button CmnButton1_4;
        private System.Windows.Forms.Button CmnButton1_5;
        private System.Windows.Forms.Button CmnButton1_6;
        private System.Windows.Forms.Button CmnButton2_0;
        private System.Windows.Forms.Button CmnButton2_1;
        private System.Windows.Forms.Button CmnButton2_2;
        private System.Windows.Forms.Button CmnButton2_3;
        private System.Windows.Forms.Button CmnButton2_4;
        private System.Windows.Forms.Button CmnButton2_5;
        private System.Windows.Forms.Button CmnButton2_6;
        private System.Windows.Forms.Button CmnButton3_0;
        private System.Windows.Forms.Button CmnButton3_1;
        private System.Windows.Forms.Button CmnButton3_2;
        private System.Windows.Forms.Button CmnButton3_3;
        private System.Windows.Forms.Button CmnButton3_4;
        private System.Windows.Forms.Button CmnButton3_5;
        private System.Windows.Forms.Button CmnButton3_6;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ADX8Dlg));
            this.lblKaisha = new System.Windows.Forms.Label();
            this.lblKikan = new System.Windows.Forms.Label();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.SelectButton_0 = new System.Windows.Forms.Button();
            this.SelectButton_1 = new System.Windows.Forms.Button();
            this.SelectButton_2 = new System.Windows.Forms.Button();
            this.SelectButton_3 = new System.Windows.Forms.Button();
            this.SelectButton_4 = new System.Windows.Forms.Button();
            this.SelectButton_5 = new System.Windows.Forms.Button();
            this.SelectButton_6 = new System.Windows.Forms.Button();
            this.SelectButton_7 = new System.Windows.Forms.Button();
            this.SelectButton_8 = new System.Windows.Forms.Button();
            this.SelectButton_9 = new System.Windows.Forms.Button();
            this.SelectButton_10 = new System.Windows.Forms.Button();
            this.SelectButton_11 = new System.Windows.Forms.Button();
            this.SelectButton_12 = new System.Windows.Forms.Button();
            this.SelectButton_13 = new System.Windows.Forms.Button();
            this.SelectButton_14 = new System.Windows.Forms.Button();
            this.SelectButton_15 = new System.Windows.Forms.Button();
            this.SelectButton_16 = new System.Windows.Forms.Button();
            this.SelectButton_17 = new System.Windows.Forms.Button();
            this.SelectButton_18 = new System.Windows.Forms.Button();
            this.SelectButton_19 = new System.Windows.Forms.Button();
            this.SelectButton_20 = new System.Windows.Forms.Button();
            this.SelectButton_21 = new System.Windows.Forms.Button();
            this.SelectButton_22 = new System.Windows.Forms.Button();
            this.SelectButton_23 = new System.Windows.Forms.Button();
            this.SelectButton_24 = new System.Windows.Forms.Button();
            this.SelectButton_25 = new System.Windows.Forms.Button();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.PColPrint = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PColNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PColZeiformDisp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PColPrintTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PColMiniTotalOPT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PColCrlfOPT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PColAllTotalOPT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PColZeroLineOPT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PColSameLineOPT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tvData = new System.Windows.Forms.TreeView();
            this.FileButton_0 = new System.Windows.Forms.Button();
            this.FileButton_1 = new System.Windows.Forms.Button();
            this.FileButton_2 = new System.Windows.Forms.Button();
            this.FileButton_3 = new System.Windows.Forms.Button();
            this.FileButton_4 = new System.Windows.Forms.Button();
            this.CmnButton1_0 = new System.Windows.Forms.Button();
            this.CmnButton1_1 = new System.Windows.Forms.Button();
            this.CmnButton1_2 = new System.Windows.Forms.Button();
            this.CmnButton1_3 = new System.Windows.Forms.Button();
            this.CmnButton1_4 = new System.Windows.Forms.Button();
            this.CmnButton1_5 = new System.Windows.Forms.Button();
            this.CmnButton1_6 = new System.Windows.Forms.Button();
            this.CmnButton2_0 = new System.Windows.Forms.Button();
            this.CmnButton2_1 = new System.Windows.Forms.Button();
            this.CmnButton2_2 = new System.Windows.Forms.Button();
            this.CmnButton2_3 = new System.Windows.Forms.Button();
            this.CmnButton2_4 = new System.Windows.Forms.Button();
            this.CmnButton2_5 = new System.Windows.Forms.Button();
            this.CmnButton2_6 = new System.Windows.Forms.Button();
            this.CmnButton3_0 = new System.Windows.Forms.Button();
            this.CmnButton3_1 = new System.Windows.Forms.Button();
            this.CmnButton3_2 = new System.Windows.Forms.Button();
            this.CmnButton3_3 = new System.Windows.Forms.Button();
            this.CmnButton3_4 = new System.Windows.Forms.Button();
            this.CmnButton3_5 = new System.Windows.Forms.Button();
            this.CmnButton3_6 = new System.Windows.Forms.Button();
            this.tabMain.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // lblKaisha
            // 
            this.lblKaisha.AutoSize = true;
            this.lblKaisha.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.lblKaisha.Location = new System.Drawing.Point(12, 9);
            this.lblKaisha.TabIndex = 0;
            this.lblKaisha.Name = "lblKaisha";
            // 
            // lblKikan
            // 
            this.lblKikan.AutoSize = true;
            this.lblKikan.Location = new System.Drawing.Point(14, 32);
            this.lblKikan.TabIndex = 1;
            this.lblKikan.Name = "lblKikan";
            // 
            // tabMain
            // 
            this.tabMain.Location = new System.Drawing.Point(12, 52);
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(744, 492);
            this.tabMain.TabIndex = 2;
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(736, 466);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "内訳書の入力";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Name = "tabPage1";
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(736, 466);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "印刷";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Name = "tabPage2";
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(736, 466);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "データ管理";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Name = "tabPage3";
            // 
            // SelectButton_0
            // 
            this.SelectButton_0.Location = new System.Drawing.Point(12, 8);
            this.SelectButton_0.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_0.TabIndex = 0;
            this.SelectButton_0.Tag = 0;
            this.SelectButton_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_0.UseVisualStyleBackColor = true;
            this.SelectButton_0.Name = "SelectButton_0";
            this.SelectButton_0.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_0.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_1
            // 
            this.SelectButton_1.Location = new System.Drawing.Point(12, 38);
            this.SelectButton_1.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_1.TabIndex = 1;
            this.SelectButton_1.Tag = 1;
            this.SelectButton_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_1.UseVisualStyleBackColor = true;
            this.SelectButton_1.Name = "SelectButton_1";
            this.SelectButton_1.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_1.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_2
            // 
            this.SelectButton_2.Location = new System.Drawing.Point(12, 68);
            this.SelectButton_2.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_2.TabIndex = 2;
            this.SelectButton_2.Tag = 2;
            this.SelectButton_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_2.UseVisualStyleBackColor = true;
            this.SelectButton_2.Name = "SelectButton_2";
            this.SelectButton_2.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_2.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_3
            // 
            this.SelectButton_3.Location = new System.Drawing.Point(12, 98);
            this.SelectButton_3.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_3.TabIndex = 3;
            this.SelectButton_3.Tag = 3;
            this.SelectButton_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_3.UseVisualStyleBackColor = true;
            this.SelectButton_3.Name = "SelectButton_3";
            this.SelectButton_3.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_3.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_4
            // 
            this.SelectButton_4.Location = new System.Drawing.Point(12, 128);
            this.SelectButton_4.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_4.TabIndex = 4;
            this.SelectButton_4.Tag = 4;
            this.SelectButton_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_4.UseVisualStyleBackColor = true;
            this.SelectButton_4.Name = "SelectButton_4";
            this.SelectButton_4.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_4.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_5
            // 
            this.SelectButton_5.Location = new System.Drawing.Point(12, 158);
            this.SelectButton_5.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_5.TabIndex = 5;
            this.SelectButton_5.Tag = 5;
            this.SelectButton_5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_5.UseVisualStyleBackColor = true;
            this.SelectButton_5.Name = "SelectButton_5";
            this.SelectButton_5.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_5.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_6
            // 
            this.SelectButton_6.Location = new System.Drawing.Point(12, 188);
            this.SelectButton_6.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_6.TabIndex = 6;
            this.SelectButton_6.Tag = 6;
            this.SelectButton_6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_6.UseVisualStyleBackColor = true;
            this.SelectButton_6.Name = "SelectButton_6";
            this.SelectButton_6.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_6.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_7
            // 
            this.SelectButton_7.Location = new System.Drawing.Point(12, 218);
            this.SelectButton_7.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_7.TabIndex = 7;
            this.SelectButton_7.Tag = 7;
            this.SelectButton_7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_7.UseVisualStyleBackColor = true;
            this.SelectButton_7.Name = "SelectButton_7";
            this.SelectButton_7.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_7.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_8
            // 
            this.SelectButton_8.Location = new System.Drawing.Point(12, 248);
            this.SelectButton_8.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_8.TabIndex = 8;
            this.SelectButton_8.Tag = 8;
            this.SelectButton_8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_8.UseVisualStyleBackColor = true;
            this.SelectButton_8.Name = "SelectButton_8";
            this.SelectButton_8.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_8.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_9
            // 
            this.SelectButton_9.Location = new System.Drawing.Point(12, 278);
            this.SelectButton_9.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_9.TabIndex = 9;
            this.SelectButton_9.Tag = 9;
            this.SelectButton_9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_9.UseVisualStyleBackColor = true;
            this.SelectButton_9.Name = "SelectButton_9";
            this.SelectButton_9.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_9.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_10
            // 
            this.SelectButton_10.Location = new System.Drawing.Point(12, 308);
            this.SelectButton_10.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_10.TabIndex = 10;
            this.SelectButton_10.Tag = 10;
            this.SelectButton_10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_10.UseVisualStyleBackColor = true;
            this.SelectButton_10.Name = "SelectButton_10";
            this.SelectButton_10.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_10.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_11
            // 
            this.SelectButton_11.Location = new System.Drawing.Point(12, 338);
            this.SelectButton_11.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_11.TabIndex = 11;
            this.SelectButton_11.Tag = 11;
            this.SelectButton_11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_11.UseVisualStyleBackColor = true;
            this.SelectButton_11.Name = "SelectButton_11";
            this.SelectButton_11.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_11.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_12
            // 
            this.SelectButton_12.Location = new System.Drawing.Point(12, 368);
            this.SelectButton_12.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_12.TabIndex = 12;
            this.SelectButton_12.Tag = 12;
            this.SelectButton_12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_12.UseVisualStyleBackColor = true;
            this.SelectButton_12.Name = "SelectButton_12";
            this.SelectButton_12.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_12.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_13
            // 
            this.SelectButton_13.Location = new System.Drawing.Point(370, 8);
            this.SelectButton_13.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_13.TabIndex = 13;
            this.SelectButton_13.Tag = 13;
            this.SelectButton_13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_13.UseVisualStyleBackColor = true;
            this.SelectButton_13.Name = "SelectButton_13";
            this.SelectButton_13.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_13.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_14
            // 
            this.SelectButton_14.Location = new System.Drawing.Point(370, 38);
            this.SelectButton_14.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_14.TabIndex = 14;
            this.SelectButton_14.Tag = 14;
            this.SelectButton_14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_14.UseVisualStyleBackColor = true;
            this.SelectButton_14.Name = "SelectButton_14";
            this.SelectButton_14.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_14.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_15
            // 
            this.SelectButton_15.Location = new System.Drawing.Point(370, 68);
            this.SelectButton_15.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_15.TabIndex = 15;
            this.SelectButton_15.Tag = 15;
            this.SelectButton_15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_15.UseVisualStyleBackColor = true;
            this.SelectButton_15.Name = "SelectButton_15";
            this.SelectButton_15.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_15.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_16
            // 
            this.SelectButton_16.Location = new System.Drawing.Point(370, 98);
            this.SelectButton_16.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_16.TabIndex = 16;
            this.SelectButton_16.Tag = 16;
            this.SelectButton_16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_16.UseVisualStyleBackColor = true;
            this.SelectButton_16.Name = "SelectButton_16";
            this.SelectButton_16.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_16.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_17
            // 
            this.SelectButton_17.Location = new System.Drawing.Point(370, 128);
            this.SelectButton_17.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_17.TabIndex = 17;
            this.SelectButton_17.Tag = 17;
            this.SelectButton_17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_17.UseVisualStyleBackColor = true;
            this.SelectButton_17.Name = "SelectButton_17";
            this.SelectButton_17.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_17.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_18
            // 
            this.SelectButton_18.Location = new System.Drawing.Point(370, 158);
            this.SelectButton_18.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_18.TabIndex = 18;
            this.SelectButton_18.Tag = 18;
            this.SelectButton_18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_18.UseVisualStyleBackColor = true;
            this.SelectButton_18.Name = "SelectButton_18";
            this.SelectButton_18.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_18.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_19
            // 
            this.SelectButton_19.Location = new System.Drawing.Point(370, 188);
            this.SelectButton_19.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_19.TabIndex = 19;
            this.SelectButton_19.Tag = 19;
            this.SelectButton_19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_19.UseVisualStyleBackColor = true;
            this.SelectButton_19.Name = "SelectButton_19";
            this.SelectButton_19.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_19.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_20
            // 
            this.SelectButton_20.Location = new System.Drawing.Point(370, 218);
            this.SelectButton_20.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_20.TabIndex = 20;
            this.SelectButton_20.Tag = 20;
            this.SelectButton_20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_20.UseVisualStyleBackColor = true;
            this.SelectButton_20.Name = "SelectButton_20";
            this.SelectButton_20.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_20.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_21
            // 
            this.SelectButton_21.Location = new System.Drawing.Point(370, 248);
            this.SelectButton_21.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_21.TabIndex = 21;
            this.SelectButton_21.Tag = 21;
            this.SelectButton_21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_21.UseVisualStyleBackColor = true;
            this.SelectButton_21.Name = "SelectButton_21";
            this.SelectButton_21.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_21.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_22
            // 
            this.SelectButton_22.Location = new System.Drawing.Point(370, 278);
            this.SelectButton_22.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_22.TabIndex = 22;
            this.SelectButton_22.Tag = 22;
            this.SelectButton_22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_22.UseVisualStyleBackColor = true;
            this.SelectButton_22.Name = "SelectButton_22";
            this.SelectButton_22.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_22.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_23
            // 
            this.SelectButton_23.Location = new System.Drawing.Point(370, 308);
            this.SelectButton_23.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_23.TabIndex = 23;
            this.SelectButton_23.Tag = 23;
            this.SelectButton_23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_23.UseVisualStyleBackColor = true;
            this.SelectButton_23.Name = "SelectButton_23";
            this.SelectButton_23.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_23.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_24
            // 
            this.SelectButton_24.Location = new System.Drawing.Point(370, 338);
            this.SelectButton_24.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_24.TabIndex = 24;
            this.SelectButton_24.Tag = 24;
            this.SelectButton_24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_24.UseVisualStyleBackColor = true;
            this.SelectButton_24.Name = "SelectButton_24";
            this.SelectButton_24.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_24.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // SelectButton_25
            // 
            this.SelectButton_25.Location = new System.Drawing.Point(370, 368);
            this.SelectButton_25.Size = new System.Drawing.Size(350, 27);
            this.SelectButton_25.TabIndex = 25;
            this.SelectButton_25.Tag = 25;
            this.SelectButton_25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton_25.UseVisualStyleBackColor = true;
            this.SelectButton_25.Name = "SelectButton_25";
            this.SelectButton_25.Click += new System.EventHandler(this.SelectButton_Click);
            this.SelectButton_25.Enter += new System.EventHandler(this.SelectButton_Enter);
            // 
            // grdPrint
            // 
            this.grdPrint.AllowUserToAddRows = false;
            this.grdPrint.AllowUserToDeleteRows = false;
            this.grdPrint.AllowUserToResizeRows = false;
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(8, 8);
            this.grdPrint.MultiSelect = false;
            this.grdPrint.RowHeadersVisible = false;
            this.grdPrint.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdPrint.Size = new System.Drawing.Size(720, 404);
            this.grdPrint.TabIndex = 0;
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPrint_CellClick);
            this.grdPrint.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPrint_CellEndEdit);
            this.grdPrint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdPrint_KeyDown);
            this.grdPrint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PColPrint,
            this.PColNo,
            this.PColZeiformDisp,
            this.PColPrintTitle,
            this.PColMiniTotalOPT,
            this.PColCrlfOPT,
            this.PColAllTotalOPT,
            this.PColZeroLineOPT,
            this.PColSameLineOPT});
            // 
            // PColPrint
            // 
            this.PColPrint.HeaderText = "印刷";
            this.PColPrint.Name = "PColPrint";
            this.PColPrint.ReadOnly = true;
            this.PColPrint.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PColPrint.ToolTipText = AccOpt8Main.Define.ADX8Dlg_Define.STR_ToolTip_Change;
            this.PColPrint.Width = 40;
            // 
            // PColNo
            // 
            this.PColNo.HeaderText = "No";
            this.PColNo.Name = "PColNo";
            this.PColNo.ReadOnly = true;
            this.PColNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PColNo.Width = 36;
            // 
            // PColZeiformDisp
            // 
            this.PColZeiformDisp.HeaderText = "様式";
            this.PColZeiformDisp.Name = "PColZeiformDisp";
            this.PColZeiformDisp.ReadOnly = true;
            this.PColZeiformDisp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PColZeiformDisp.Width = 56;
            // 
            // PColPrintTitle
            // 
            this.PColPrintTitle.HeaderText = "出力時の表題";
            this.PColPrintTitle.Name = "PColPrintTitle";
            this.PColPrintTitle.ReadOnly = false;
            this.PColPrintTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PColPrintTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PColPrintTitle.Width = 236;
            // 
            // PColMiniTotalOPT
            // 
            this.PColMiniTotalOPT.HeaderText = "小計";
            this.PColMiniTotalOPT.Name = "PColMiniTotalOPT";
            this.PColMiniTotalOPT.ReadOnly = true;
            this.PColMiniTotalOPT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PColMiniTotalOPT.ToolTipText = AccOpt8Main.Define.ADX8Dlg_Define.STR_ToolTip_Change;
            this.PColMiniTotalOPT.Width = 56;
            // 
            // PColCrlfOPT
            // 
            this.PColCrlfOPT.HeaderText = "改ページ";
            this.PColCrlfOPT.Name = "PColCrlfOPT";
            this.PColCrlfOPT.ReadOnly = true;
            this.PColCrlfOPT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PColCrlfOPT.ToolTipText = AccOpt8Main.Define.ADX8Dlg_Define.STR_ToolTip_Change;
            this.PColCrlfOPT.Width = 76;
            // 
            // PColAllTotalOPT
            // 
            this.PColAllTotalOPT.HeaderText = "合計";
            this.PColAllTotalOPT.Name = "PColAllTotalOPT";
            this.PColAllTotalOPT.ReadOnly = true;
            this.PColAllTotalOPT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PColAllTotalOPT.ToolTipText = AccOpt8Main.Define.ADX8Dlg_Define.STR_ToolTip_Change;
            this.PColAllTotalOPT.Width = 56;
            // 
            // PColZeroLineOPT
            // 
            this.PColZeroLineOPT.HeaderText = "０円・空白";
            this.PColZeroLineOPT.Name = "PColZeroLineOPT";
            this.PColZeroLineOPT.ReadOnly = true;
            this.PColZeroLineOPT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PColZeroLineOPT.ToolTipText = AccOpt8Main.Define.ADX8Dlg_Define.STR_ToolTip_Change;
            this.PColZeroLineOPT.Width = 76;
            // 
            // PColSameLineOPT
            // 
            this.PColSameLineOPT.HeaderText = "同上・〃";
            this.PColSameLineOPT.Name = "PColSameLineOPT";
            this.PColSameLineOPT.ReadOnly = true;
            this.PColSameLineOPT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PColSameLineOPT.ToolTipText = AccOpt8Main.Define.ADX8Dlg_Define.STR_ToolTip_Change;
            this.PColSameLineOPT.Width = 70;
            // 
            // tvData
            // 
            this.tvData.HideSelection = false;
            this.tvData.Location = new System.Drawing.Point(8, 8);
            this.tvData.Size = new System.Drawing.Size(560, 404);
            this.tvData.TabIndex = 0;
            this.tvData.Name = "tvData";
            // 
            // FileButton_0
            // 
            this.FileButton_0.Location = new System.Drawing.Point(580, 8);
            this.FileButton_0.Size = new System.Drawing.Size(148, 28);
            this.FileButton_0.TabIndex = 1;
            this.FileButton_0.Tag = 0;
            this.FileButton_0.Text = "データのコピー";
            this.FileButton_0.UseVisualStyleBackColor = true;
            this.FileButton_0.Name = "FileButton_0";
            this.FileButton_0.Click += new System.EventHandler(this.FileButton_Click);
            // 
            // FileButton_1
            // 
            this.FileButton_1.Location = new System.Drawing.Point(580, 42);
            this.FileButton_1.Size = new System.Drawing.Size(148, 28);
            this.FileButton_1.TabIndex = 2;
            this.FileButton_1.Tag = 1;
            this.FileButton_1.Text = "データの削除";
            this.FileButton_1.UseVisualStyleBackColor = true;
            this.FileButton_1.Name = "FileButton_1";
            this.FileButton_1.Click += new System.EventHandler(this.FileButton_Click);
            // 
            // FileButton_2
            // 
            this.FileButton_2.Location = new System.Drawing.Point(580, 76);
            this.FileButton_2.Size = new System.Drawing.Size(148, 28);
            this.FileButton_2.TabIndex = 3;
            this.FileButton_2.Tag = 2;
            this.FileButton_2.Text = "エクスポート";
            this.FileButton_2.UseVisualStyleBackColor = true;
            this.FileButton_2.Name = "FileButton_2";
            this.FileButton_2.Click += new System.EventHandler(this.FileButton_Click);
            // 
            // FileButton_3
            // 
            this.FileButton_3.Location = new System.Drawing.Point(580, 110);
            this.FileButton_3.Size = new System.Drawing.Size(148, 28);
            this.FileButton_3.TabIndex = 4;
            this.FileButton_3.Tag = 3;
            this.FileButton_3.Text = "インポート";
            this.FileButton_3.UseVisualStyleBackColor = true;
            this.FileButton_3.Name = "FileButton_3";
            this.FileButton_3.Click += new System.EventHandler(this.FileButton_Click);
            // 
            // FileButton_4
            // 
            this.FileButton_4.Location = new System.Drawing.Point(580, 144);
            this.FileButton_4.Size = new System.Drawing.Size(148, 28);
            this.FileButton_4.TabIndex = 5;
            this.FileButton_4.Tag = 4;
            this.FileButton_4.Text = "初期コピー";
            this.FileButton_4.UseVisualStyleBackColor = true;
            this.FileButton_4.Name = "FileButton_4";
            this.FileButton_4.Click += new System.EventHandler(this.FileButton_Click);
            // 
            // CmnButton1_0
            // 
            this.CmnButton1_0.Location = new System.Drawing.Point(8, 428);
            this.CmnButton1_0.Size = new System.Drawing.Size(99, 28);
            this.CmnButton1_0.TabIndex = 40;
            this.CmnButton1_0.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB1_CMNBUTTON0;
            this.CmnButton1_0.UseVisualStyleBackColor = true;
            this.CmnButton1_0.Name = "CmnButton1_0";
            this.CmnButton1_0.Click += new System.EventHandler(this.CmnButton1_0_Click);
            // 
            // CmnButton1_1
            // 
            this.CmnButton1_1.Enabled = false;
            this.CmnButton1_1.Location = new System.Drawing.Point(111, 428);
            this.CmnButton1_1.Size = new System.Drawing.Size(99, 28);
            this.CmnButton1_1.TabIndex = 41;
            this.CmnButton1_1.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB1_CMNBUTTON1;
            this.CmnButton1_1.UseVisualStyleBackColor = true;
            this.CmnButton1_1.Name = "CmnButton1_1";
            // 
            // CmnButton1_2
            // 
            this.CmnButton1_2.Enabled = false;
            this.CmnButton1_2.Location = new System.Drawing.Point(214, 428);
            this.CmnButton1_2.Size = new System.Drawing.Size(99, 28);
            this.CmnButton1_2.TabIndex = 42;
            this.CmnButton1_2.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB1_CMNBUTTON2;
            this.CmnButton1_2.UseVisualStyleBackColor = true;
            this.CmnButton1_2.Name = "CmnButton1_2";
            // 
            // CmnButton1_3
            // 
            this.CmnButton1_3.Enabled = false;
            this.CmnButton1_3.Location = new System.Drawing.Point(317, 428);
            this.CmnButton1_3.Size = new System.Drawing.Size(99, 28);
            this.CmnButton1_3.TabIndex = 43;
            this.CmnButton1_3.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB1_CMNBUTTON3;
            this.CmnButton1_3.UseVisualStyleBackColor = true;
            this.CmnButton1_3.Name = "CmnButton1_3";
            // 
            // CmnButton1_4
            // 
            this.CmnButton1_4.Enabled = false;
            this.CmnButton1_4.Location = new System.Drawing.Point(420, 428);
            this.CmnButton1_4.Size = new System.Drawing.Size(99, 28);
            this.CmnButton1_4.TabIndex = 44;
            this.CmnButton1_4.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB1_CMNBUTTON4;
            this.CmnButton1_4.UseVisualStyleBackColor = true;
            this.CmnButton1_4.Name = "CmnButton1_4";
            // 
            // CmnButton1_5
            // 
            this.CmnButton1_5.Location = new System.Drawing.Point(523, 428);
            this.CmnButton1_5.Size = new System.Drawing.Size(99, 28);
            this.CmnButton1_5.TabIndex = 45;
            this.CmnButton1_5.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB1_CMNBUTTON5;
            this.CmnButton1_5.UseVisualStyleBackColor = true;
            this.CmnButton1_5.Name = "CmnButton1_5";
            this.CmnButton1_5.Click += new System.EventHandler(this.CmnButtonEnd_Click);
            // 
            // CmnButton1_6
            // 
            this.CmnButton1_6.Location = new System.Drawing.Point(626, 428);
            this.CmnButton1_6.Size = new System.Drawing.Size(99, 28);
            this.CmnButton1_6.TabIndex = 46;
            this.CmnButton1_6.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB1_CMNBUTTON6;
            this.CmnButton1_6.UseVisualStyleBackColor = true;
            this.CmnButton1_6.Name = "CmnButton1_6";
            this.CmnButton1_6.Click += new System.EventHandler(this.CmnButtonHelp_Click);
            // 
            // CmnButton2_0
            // 
            this.CmnButton2_0.Location = new System.Drawing.Point(8, 428);
            this.CmnButton2_0.Size = new System.Drawing.Size(99, 28);
            this.CmnButton2_0.TabIndex = 40;
            this.CmnButton2_0.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB2_CMNBUTTON0;
            this.CmnButton2_0.UseVisualStyleBackColor = true;
            this.CmnButton2_0.Name = "CmnButton2_0";
            this.CmnButton2_0.Click += new System.EventHandler(this.CmnButton2_0_Click);
            // 
            // CmnButton2_1
            // 
            this.CmnButton2_1.Location = new System.Drawing.Point(111, 428);
            this.CmnButton2_1.Size = new System.Drawing.Size(99, 28);
            this.CmnButton2_1.TabIndex = 41;
            this.CmnButton2_1.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB2_CMNBUTTON1;
            this.CmnButton2_1.UseVisualStyleBackColor = true;
            this.CmnButton2_1.Name = "CmnButton2_1";
            this.CmnButton2_1.Click += new System.EventHandler(this.CmnButton2_1_Click);
            // 
            // CmnButton2_2
            // 
            this.CmnButton2_2.Location = new System.Drawing.Point(214, 428);
            this.CmnButton2_2.Size = new System.Drawing.Size(99, 28);
            this.CmnButton2_2.TabIndex = 42;
            this.CmnButton2_2.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB2_CMNBUTTON2;
            this.CmnButton2_2.UseVisualStyleBackColor = true;
            this.CmnButton2_2.Name = "CmnButton2_2";
            this.CmnButton2_2.Click += new System.EventHandler(this.CmnButton2_2_Click);
            // 
            // CmnButton2_3
            // 
            this.CmnButton2_3.Location = new System.Drawing.Point(317, 428);
            this.CmnButton2_3.Size = new System.Drawing.Size(99, 28);
            this.CmnButton2_3.TabIndex = 43;
            this.CmnButton2_3.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB2_CMNBUTTON3SET;
            this.CmnButton2_3.UseVisualStyleBackColor = true;
            this.CmnButton2_3.Name = "CmnButton2_3";
            this.CmnButton2_3.Click += new System.EventHandler(this.CmnButton2_3_Click);
            // 
            // CmnButton2_4
            // 
            this.CmnButton2_4.Location = new System.Drawing.Point(420, 428);
            this.CmnButton2_4.Size = new System.Drawing.Size(99, 28);
            this.CmnButton2_4.TabIndex = 44;
            this.CmnButton2_4.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB2_CMNBUTTON4;
            this.CmnButton2_4.UseVisualStyleBackColor = true;
            this.CmnButton2_4.Name = "CmnButton2_4";
            this.CmnButton2_4.Click += new System.EventHandler(this.CmnButton2_4_Click);
            // 
            // CmnButton2_5
            // 
            this.CmnButton2_5.Location = new System.Drawing.Point(523, 428);
            this.CmnButton2_5.Size = new System.Drawing.Size(99, 28);
            this.CmnButton2_5.TabIndex = 45;
            this.CmnButton2_5.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB2_CMNBUTTON5;
            this.CmnButton2_5.UseVisualStyleBackColor = true;
            this.CmnButton2_5.Name = "CmnButton2_5";
            this.CmnButton2_5.Click += new System.EventHandler(this.CmnButtonEnd_Click);
            // 
            // CmnButton2_6
            // 
            this.CmnButton2_6.Location = new System.Drawing.Point(626, 428);
            this.CmnButton2_6.Size = new System.Drawing.Size(99, 28);
            this.CmnButton2_6.TabIndex = 46;
            this.CmnButton2_6.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB2_CMNBUTTON6;
            this.CmnButton2_6.UseVisualStyleBackColor = true;
            this.CmnButton2_6.Name = "CmnButton2_6";
            this.CmnButton2_6.Click += new System.EventHandler(this.CmnButtonHelp_Click);
            // 
            // CmnButton3_0
            // 
            this.CmnButton3_0.Enabled = false;
            this.CmnButton3_0.Location = new System.Drawing.Point(8, 428);
            this.CmnButton3_0.Size = new System.Drawing.Size(99, 28);
            this.CmnButton3_0.TabIndex = 40;
            this.CmnButton3_0.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB3_CMNBUTTON0;
            this.CmnButton3_0.UseVisualStyleBackColor = true;
            this.CmnButton3_0.Name = "CmnButton3_0";
            // 
            // CmnButton3_1
            // 
            this.CmnButton3_1.Enabled = false;
            this.CmnButton3_1.Location = new System.Drawing.Point(111, 428);
            this.CmnButton3_1.Size = new System.Drawing.Size(99, 28);
            this.CmnButton3_1.TabIndex = 41;
            this.CmnButton3_1.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB3_CMNBUTTON1;
            this.CmnButton3_1.UseVisualStyleBackColor = true;
            this.CmnButton3_1.Name = "CmnButton3_1";
            // 
            // CmnButton3_2
            // 
            this.CmnButton3_2.Enabled = false;
            this.CmnButton3_2.Location = new System.Drawing.Point(214, 428);
            this.CmnButton3_2.Size = new System.Drawing.Size(99, 28);
            this.CmnButton3_2.TabIndex = 42;
            this.CmnButton3_2.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB3_CMNBUTTON2;
            this.CmnButton3_2.UseVisualStyleBackColor = true;
            this.CmnButton3_2.Name = "CmnButton3_2";
            // 
            // CmnButton3_3
            // 
            this.CmnButton3_3.Enabled = false;
            this.CmnButton3_3.Location = new System.Drawing.Point(317, 428);
            this.CmnButton3_3.Size = new System.Drawing.Size(99, 28);
            this.CmnButton3_3.TabIndex = 43;
            this.CmnButton3_3.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB3_CMNBUTTON3;
            this.CmnButton3_3.UseVisualStyleBackColor = true;
            this.CmnButton3_3.Name = "CmnButton3_3";
            // 
            // CmnButton3_4
            // 
            this.CmnButton3_4.Enabled = false;
            this.CmnButton3_4.Location = new System.Drawing.Point(420, 428);
            this.CmnButton3_4.Size = new System.Drawing.Size(99, 28);
            this.CmnButton3_4.TabIndex = 44;
            this.CmnButton3_4.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB3_CMNBUTTON4;
            this.CmnButton3_4.UseVisualStyleBackColor = true;
            this.CmnButton3_4.Name = "CmnButton3_4";
            // 
            // CmnButton3_5
            // 
            this.CmnButton3_5.Location = new System.Drawing.Point(523, 428);
            this.CmnButton3_5.Size = new System.Drawing.Size(99, 28);
            this.CmnButton3_5.TabIndex = 45;
            this.CmnButton3_5.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB3_CMNBUTTON5;
            this.CmnButton3_5.UseVisualStyleBackColor = true;
            this.CmnButton3_5.Name = "CmnButton3_5";
            this.CmnButton3_5.Click += new System.EventHandler(this.CmnButtonEnd_Click);
            // 
            // CmnButton3_6
            // 
            this.CmnButton3_6.Location = new System.Drawing.Point(626, 428);
            this.CmnButton3_6.Size = new System.Drawing.Size(99, 28);
            this.CmnButton3_6.TabIndex = 46;
            this.CmnButton3_6.Text = AccOpt8Main.Define.ADX8Dlg_Define.TAB3_CMNBUTTON6;
            this.CmnButton3_6.UseVisualStyleBackColor = true;
            this.CmnButton3_6.Name = "CmnButton3_6";
            this.CmnButton3_6.Click += new System.EventHandler(this.CmnButtonHelp_Click);
            this.tabMain.Controls.Add(this.tabPage1);
            this.tabMain.Controls.Add(this.tabPage2);
            this.tabMain.Controls.Add(this.tabPage3);
            this.tabPage1.Controls.Add(this.CmnButton1_6);
            this.tabPage1.Controls.Add(this.CmnButton1_5);
            this.tabPage1.Controls.Add(this.CmnButton1_4);
            this.tabPage1.Controls.Add(this.CmnButton1_3);
            this.tabPage1.Controls.Add(this.CmnButton1_2);
            this.tabPage1.Controls.Add(this.CmnButton1_1);
            this.tabPage1.Controls.Add(this.CmnButton1_0);
            this.tabPage1.Controls.Add(this.SelectButton_25);
            this.tabPage1.Controls.Add(this.SelectButton_24);
            this.tabPage1.Controls.Add(this.SelectButton_23);
            this.tabPage1.Controls.Add(this.SelectButton_22);
            this.tabPage1.Controls.Add(this.SelectButton_21);
            this.tabPage1.Controls.Add(this.SelectButton_20);
            this.tabPage1.Controls.Add(this.SelectButton_19);
            this.tabPage1.Controls.Add(this.SelectButton_18);
            this.tabPage1.Controls.Add(this.SelectButton_17);
            this.tabPage1.Controls.Add(this.SelectButton_16);
            this.tabPage1.Controls.Add(this.SelectButton_15);
            this.tabPage1.Controls.Add(this.SelectButton_14);
            this.tabPage1.Controls.Add(this.SelectButton_13);
            this.tabPage1.Controls.Add(this.SelectButton_12);
            this.tabPage1.Controls.Add(this.SelectButton_11);
            this.tabPage1.Controls.Add(this.SelectButton_10);
            this.tabPage1.Controls.Add(this.SelectButton_9);
            this.tabPage1.Controls.Add(this.SelectButton_8);
            this.tabPage1.Controls.Add(this.SelectButton_7);
            this.tabPage1.Controls.Add(this.SelectButton_6);
            this.tabPage1.Controls.Add(this.SelectButton_5);
            this.tabPage1.Controls.Add(this.SelectButton_4);
            this.tabPage1.Controls.Add(this.SelectButton_3);
            this.tabPage1.Controls.Add(this.SelectButton_2);
            this.tabPage1.Controls.Add(this.SelectButton_1);
            this.tabPage1.Controls.Add(this.SelectButton_0);
            this.tabPage2.Controls.Add(this.CmnButton2_6);
            this.tabPage2.Controls.Add(this.CmnButton2_5);
            this.tabPage2.Controls.Add(this.CmnButton2_4);
            this.tabPage2.Controls.Add(this.CmnButton2_3);
            this.tabPage2.Controls.Add(this.CmnButton2_2);
            this.tabPage2.Controls.Add(this.CmnButton2_1);
            this.tabPage2.Controls.Add(this.CmnButton2_0);
            this.tabPage2.Controls.Add(this.grdPrint);
            this.tabPage3.Controls.Add(this.CmnButton3_6);
            this.tabPage3.Controls.Add(this.CmnButton3_5);
            this.tabPage3.Controls.Add(this.CmnButton3_4);
            this.tabPage3.Controls.Add(this.CmnButton3_3);
            this.tabPage3.Controls.Add(this.CmnButton3_2);
            this.tabPage3.Controls.Add(this.CmnButton3_1);
            this.tabPage3.Controls.Add(this.CmnButton3_0);
            this.tabPage3.Controls.Add(this.FileButton_4);
            this.tabPage3.Controls.Add(this.FileButton_3);
            this.tabPage3.Controls.Add(this.FileButton_2);
            this.tabPage3.Controls.Add(this.FileButton_1);
            this.tabPage3.Controls.Add(this.FileButton_0);
            this.tabPage3.Controls.Add(this.tvData);
            // 
            // ADX8Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 556);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.lblKikan);
            this.Controls.Add(this.lblKaisha);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ADX8Dlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "勘定科目内訳書";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ADX8Dlg_FormClosed);
            this.Load += new System.EventHandler(this.ADX8Dlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ADX8Dlg_KeyDown);
            this.tabMain.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
