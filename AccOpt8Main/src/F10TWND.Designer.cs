using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    partial class F10TWND
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F10TWND));
            this.pnFunctionBarDisp = new System.Windows.Forms.Panel();
            this.btnF11Disp = new System.Windows.Forms.Button();
            this.btnF2Disp = new System.Windows.Forms.Button();
            this.btnF7Disp = new System.Windows.Forms.Button();
            this.btnF3Disp = new System.Windows.Forms.Button();
            this.btnF8Disp = new System.Windows.Forms.Button();
            this.btnF1Disp = new System.Windows.Forms.Button();
            this.btnF9Disp = new System.Windows.Forms.Button();
            this.btnF12Disp = new System.Windows.Forms.Button();
            this.btnF10Disp = new System.Windows.Forms.Button();
            this.btnF4Disp = new System.Windows.Forms.Button();
            this.btnF5Disp = new System.Windows.Forms.Button();
            this.btnF6Disp = new System.Windows.Forms.Button();
            this.pnFunctionBarInput = new System.Windows.Forms.Panel();
            this.btnF11Input = new System.Windows.Forms.Button();
            this.btnF6Input = new System.Windows.Forms.Button();
            this.btnF10Input = new System.Windows.Forms.Button();
            this.btnF9Input = new System.Windows.Forms.Button();
            this.btnF2Input = new System.Windows.Forms.Button();
            this.btnF1Input = new System.Windows.Forms.Button();
            this.btnF12Input = new System.Windows.Forms.Button();
            this.btnF7Input = new System.Windows.Forms.Button();
            this.btnF8Input = new System.Windows.Forms.Button();
            this.btnF5Input = new System.Windows.Forms.Button();
            this.btnF4Input = new System.Windows.Forms.Button();
            this.btnF3Input = new System.Windows.Forms.Button();
            this.pnFunctionBarShift = new System.Windows.Forms.Panel();
            this.btnF11Shift = new System.Windows.Forms.Button();
            this.btnF10Shift = new System.Windows.Forms.Button();
            this.btnF2Shift = new System.Windows.Forms.Button();
            this.btnF6Shift = new System.Windows.Forms.Button();
            this.btnF7Shift = new System.Windows.Forms.Button();
            this.btnF5Shift = new System.Windows.Forms.Button();
            this.btnF3Shift = new System.Windows.Forms.Button();
            this.btnF4Shift = new System.Windows.Forms.Button();
            this.btnF8Shift = new System.Windows.Forms.Button();
            this.btnF12Shift = new System.Windows.Forms.Button();
            this.btnF1Shift = new System.Windows.Forms.Button();
            this.btnF9Shift = new System.Windows.Forms.Button();
            this.pnMainFrame = new System.Windows.Forms.Panel();
            this.CmdBnName_F81T = new System.Windows.Forms.Button();
            this.paneMaxLengthSubTextBox = new System.Windows.Forms.Panel();
            this.txtMaxByteLengthSubTextBox = new AccOpt8Main.ControlHelper.MaxByteLengthTextBox();
            this.grdTWND = new System.Windows.Forms.DataGridView();
            this.pnInputFrame = new System.Windows.Forms.Panel();
            this.labelImText3 = new System.Windows.Forms.Label();
            this.imText3 = new AccOpt8Main.ControlHelper.MaxByteLengthTextBox();
            this.imText1 = new AccOpt8Main.ControlHelper.MaxByteLengthTextBox();
            this.imText0 = new AccOpt8Main.ControlHelper.MaxByteLengthTextBox();
            this.labelImText0 = new System.Windows.Forms.Label();
            this.ptbxHoka = new System.Windows.Forms.PictureBox();
            this.imText2 = new AccOpt8Main.ControlHelper.MaxByteLengthTextBox();
            this.cTxtMoney = new AccOpt8Main.ControlHelper.CurrencyTextBox();
            this.labelImText2 = new System.Windows.Forms.Label();
            this.labelImText1 = new System.Windows.Forms.Label();
            this.labelcTxtMoney = new System.Windows.Forms.Label();
            this.Combo0 = new System.Windows.Forms.ComboBox();
            this.grdInputControls = new System.Windows.Forms.DataGridView();
            this.grbxTotalFrame = new System.Windows.Forms.GroupBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.LTotal0 = new System.Windows.Forms.Label();
            this.lblF12 = new System.Windows.Forms.Label();
            this.lblF11 = new System.Windows.Forms.Label();
            this.lblF10 = new System.Windows.Forms.Label();
            this.lblF9 = new System.Windows.Forms.Label();
            this.lblF8 = new System.Windows.Forms.Label();
            this.lblF7 = new System.Windows.Forms.Label();
            this.lblF5 = new System.Windows.Forms.Label();
            this.lblF6 = new System.Windows.Forms.Label();
            this.lblF4 = new System.Windows.Forms.Label();
            this.lblF3 = new System.Windows.Forms.Label();
            this.lblF2 = new System.Windows.Forms.Label();
            this.lblF1 = new System.Windows.Forms.Label();
            this.Dotimer = new System.Windows.Forms.Timer(this.components);
            this.cntxtRightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_UPDATE = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_ADD = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_DELETE = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_COPY = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_MOVE = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_SET = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_INSERT = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_PRINT = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_MINITOTAL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_SORT = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_RESET = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_CANCEL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_CHECK = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_SAVE = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_INITCB20 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Hoka = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxtInputRightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtF10THoka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtF10TKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtF10TNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtF10TName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtF10TAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtF10TMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtF10TTekiyo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ptbxInputHoka = new System.Windows.Forms.DataGridViewImageColumn();
            this.cbxInputKind = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.txtInputNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtInputName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtInputAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtInputMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtInputTekiyo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnFunctionBarDisp.SuspendLayout();
            this.pnFunctionBarInput.SuspendLayout();
            this.pnFunctionBarShift.SuspendLayout();
            this.pnMainFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTWND)).BeginInit();
            this.pnInputFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbxHoka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInputControls)).BeginInit();
            this.grbxTotalFrame.SuspendLayout();
            this.cntxtRightMenu.SuspendLayout();
            this.cntxtInputRightMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnFunctionBarDisp
            // 
            this.pnFunctionBarDisp.Controls.Add(this.btnF11Disp);
            this.pnFunctionBarDisp.Controls.Add(this.btnF2Disp);
            this.pnFunctionBarDisp.Controls.Add(this.btnF7Disp);
            this.pnFunctionBarDisp.Controls.Add(this.btnF3Disp);
            this.pnFunctionBarDisp.Controls.Add(this.btnF8Disp);
            this.pnFunctionBarDisp.Controls.Add(this.btnF1Disp);
            this.pnFunctionBarDisp.Controls.Add(this.btnF9Disp);
            this.pnFunctionBarDisp.Controls.Add(this.btnF12Disp);
            this.pnFunctionBarDisp.Controls.Add(this.btnF10Disp);
            this.pnFunctionBarDisp.Controls.Add(this.btnF4Disp);
            this.pnFunctionBarDisp.Controls.Add(this.btnF5Disp);
            this.pnFunctionBarDisp.Controls.Add(this.btnF6Disp);
            this.pnFunctionBarDisp.Location = new System.Drawing.Point(2, 1);
            this.pnFunctionBarDisp.Margin = new System.Windows.Forms.Padding(0);
            this.pnFunctionBarDisp.Name = "pnFunctionBarDisp";
            this.pnFunctionBarDisp.Size = new System.Drawing.Size(856, 23);
            this.pnFunctionBarDisp.TabIndex = 76;
            // 
            // btnF11Disp
            // 
            this.btnF11Disp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF11Disp.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF11Disp.Location = new System.Drawing.Point(721, 1);
            this.btnF11Disp.Name = "btnF11Disp";
            this.btnF11Disp.Size = new System.Drawing.Size(67, 21);
            this.btnF11Disp.TabIndex = 84;
            this.btnF11Disp.TabStop = false;
            this.btnF11Disp.Text = "並べ替え";
            this.btnF11Disp.UseVisualStyleBackColor = true;
            this.btnF11Disp.Click += new System.EventHandler(this.btnF11Disp_Click);
            this.btnF11Disp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF2Disp
            // 
            this.btnF2Disp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF2Disp.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF2Disp.Location = new System.Drawing.Point(68, 1);
            this.btnF2Disp.Name = "btnF2Disp";
            this.btnF2Disp.Size = new System.Drawing.Size(67, 21);
            this.btnF2Disp.TabIndex = 0;
            this.btnF2Disp.TabStop = false;
            this.btnF2Disp.Text = "訂正";
            this.btnF2Disp.UseVisualStyleBackColor = true;
            this.btnF2Disp.Click += new System.EventHandler(this.btnF2Disp_Click);
            this.btnF2Disp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF7Disp
            // 
            this.btnF7Disp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF7Disp.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF7Disp.Location = new System.Drawing.Point(429, 1);
            this.btnF7Disp.Name = "btnF7Disp";
            this.btnF7Disp.Size = new System.Drawing.Size(67, 21);
            this.btnF7Disp.TabIndex = 80;
            this.btnF7Disp.TabStop = false;
            this.btnF7Disp.Text = "挿入";
            this.btnF7Disp.UseVisualStyleBackColor = true;
            this.btnF7Disp.Click += new System.EventHandler(this.btnF7Disp_Click);
            this.btnF7Disp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnF7Disp.Leave += new System.EventHandler(this.BtnF7Disp_Leave);
            // 
            // btnF3Disp
            // 
            this.btnF3Disp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF3Disp.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF3Disp.Location = new System.Drawing.Point(135, 1);
            this.btnF3Disp.Name = "btnF3Disp";
            this.btnF3Disp.Size = new System.Drawing.Size(67, 21);
            this.btnF3Disp.TabIndex = 0;
            this.btnF3Disp.TabStop = false;
            this.btnF3Disp.Text = "追加";
            this.btnF3Disp.UseVisualStyleBackColor = true;
            this.btnF3Disp.Click += new System.EventHandler(this.btnF3Disp_Click);
            this.btnF3Disp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF8Disp
            // 
            this.btnF8Disp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF8Disp.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF8Disp.Location = new System.Drawing.Point(496, 1);
            this.btnF8Disp.Name = "btnF8Disp";
            this.btnF8Disp.Size = new System.Drawing.Size(67, 21);
            this.btnF8Disp.TabIndex = 81;
            this.btnF8Disp.TabStop = false;
            this.btnF8Disp.Text = "印刷";
            this.btnF8Disp.UseVisualStyleBackColor = true;
            this.btnF8Disp.Click += new System.EventHandler(this.btnF8Disp_Click);
            this.btnF8Disp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF1Disp
            // 
            this.btnF1Disp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF1Disp.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF1Disp.Location = new System.Drawing.Point(1, 1);
            this.btnF1Disp.Name = "btnF1Disp";
            this.btnF1Disp.Size = new System.Drawing.Size(67, 21);
            this.btnF1Disp.TabIndex = 74;
            this.btnF1Disp.TabStop = false;
            this.btnF1Disp.Text = "ヘルプ";
            this.btnF1Disp.UseVisualStyleBackColor = true;
            this.btnF1Disp.Click += new System.EventHandler(this.btnF1Disp_Click);
            this.btnF1Disp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF9Disp
            // 
            this.btnF9Disp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF9Disp.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF9Disp.Location = new System.Drawing.Point(587, 1);
            this.btnF9Disp.Name = "btnF9Disp";
            this.btnF9Disp.Size = new System.Drawing.Size(67, 21);
            this.btnF9Disp.TabIndex = 82;
            this.btnF9Disp.TabStop = false;
            this.btnF9Disp.Text = "小計表示";
            this.btnF9Disp.UseVisualStyleBackColor = true;
            this.btnF9Disp.Click += new System.EventHandler(this.btnF9Disp_Click);
            this.btnF9Disp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF12Disp
            // 
            this.btnF12Disp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF12Disp.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF12Disp.Location = new System.Drawing.Point(788, 1);
            this.btnF12Disp.Margin = new System.Windows.Forms.Padding(0);
            this.btnF12Disp.Name = "btnF12Disp";
            this.btnF12Disp.Size = new System.Drawing.Size(67, 21);
            this.btnF12Disp.TabIndex = 85;
            this.btnF12Disp.TabStop = false;
            this.btnF12Disp.Tag = "";
            this.btnF12Disp.Text = "終了";
            this.btnF12Disp.UseVisualStyleBackColor = true;
            this.btnF12Disp.Click += new System.EventHandler(this.btnF12Disp_Click);
            this.btnF12Disp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF10Disp
            // 
            this.btnF10Disp.Enabled = false;
            this.btnF10Disp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF10Disp.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF10Disp.Location = new System.Drawing.Point(654, 1);
            this.btnF10Disp.Name = "btnF10Disp";
            this.btnF10Disp.Size = new System.Drawing.Size(67, 21);
            this.btnF10Disp.TabIndex = 0;
            this.btnF10Disp.TabStop = false;
            this.btnF10Disp.UseVisualStyleBackColor = true;
            this.btnF10Disp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF4Disp
            // 
            this.btnF4Disp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF4Disp.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF4Disp.Location = new System.Drawing.Point(202, 1);
            this.btnF4Disp.Name = "btnF4Disp";
            this.btnF4Disp.Size = new System.Drawing.Size(67, 21);
            this.btnF4Disp.TabIndex = 0;
            this.btnF4Disp.TabStop = false;
            this.btnF4Disp.Text = "削除";
            this.btnF4Disp.UseVisualStyleBackColor = true;
            this.btnF4Disp.Click += new System.EventHandler(this.btnF4Disp_Click);
            this.btnF4Disp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF5Disp
            // 
            this.btnF5Disp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF5Disp.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF5Disp.Location = new System.Drawing.Point(295, 1);
            this.btnF5Disp.Name = "btnF5Disp";
            this.btnF5Disp.Size = new System.Drawing.Size(67, 21);
            this.btnF5Disp.TabIndex = 78;
            this.btnF5Disp.TabStop = false;
            this.btnF5Disp.Text = "コピー";
            this.btnF5Disp.UseVisualStyleBackColor = true;
            this.btnF5Disp.Click += new System.EventHandler(this.btnF5Disp_Click);
            this.btnF5Disp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF6Disp
            // 
            this.btnF6Disp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF6Disp.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF6Disp.Location = new System.Drawing.Point(362, 1);
            this.btnF6Disp.Name = "btnF6Disp";
            this.btnF6Disp.Size = new System.Drawing.Size(67, 21);
            this.btnF6Disp.TabIndex = 79;
            this.btnF6Disp.TabStop = false;
            this.btnF6Disp.Text = "移動";
            this.btnF6Disp.UseVisualStyleBackColor = true;
            this.btnF6Disp.Click += new System.EventHandler(this.btnF6Disp_Click);
            this.btnF6Disp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // pnFunctionBarInput
            // 
            this.pnFunctionBarInput.Controls.Add(this.btnF11Input);
            this.pnFunctionBarInput.Controls.Add(this.btnF6Input);
            this.pnFunctionBarInput.Controls.Add(this.btnF10Input);
            this.pnFunctionBarInput.Controls.Add(this.btnF9Input);
            this.pnFunctionBarInput.Controls.Add(this.btnF2Input);
            this.pnFunctionBarInput.Controls.Add(this.btnF1Input);
            this.pnFunctionBarInput.Controls.Add(this.btnF12Input);
            this.pnFunctionBarInput.Controls.Add(this.btnF7Input);
            this.pnFunctionBarInput.Controls.Add(this.btnF8Input);
            this.pnFunctionBarInput.Controls.Add(this.btnF5Input);
            this.pnFunctionBarInput.Controls.Add(this.btnF4Input);
            this.pnFunctionBarInput.Controls.Add(this.btnF3Input);
            this.pnFunctionBarInput.Location = new System.Drawing.Point(2, 1);
            this.pnFunctionBarInput.Margin = new System.Windows.Forms.Padding(0);
            this.pnFunctionBarInput.Name = "pnFunctionBarInput";
            this.pnFunctionBarInput.Size = new System.Drawing.Size(856, 23);
            this.pnFunctionBarInput.TabIndex = 77;
            // 
            // btnF11Input
            // 
            this.btnF11Input.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF11Input.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF11Input.Location = new System.Drawing.Point(721, 1);
            this.btnF11Input.Name = "btnF11Input";
            this.btnF11Input.Size = new System.Drawing.Size(67, 21);
            this.btnF11Input.TabIndex = 108;
            this.btnF11Input.TabStop = false;
            this.btnF11Input.Text = "キャンセル";
            this.btnF11Input.UseVisualStyleBackColor = true;
            this.btnF11Input.Click += new System.EventHandler(this.btnF11Input_Click);
            this.btnF11Input.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF6Input
            // 
            this.btnF6Input.Enabled = false;
            this.btnF6Input.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF6Input.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF6Input.Location = new System.Drawing.Point(362, 1);
            this.btnF6Input.Name = "btnF6Input";
            this.btnF6Input.Size = new System.Drawing.Size(67, 21);
            this.btnF6Input.TabIndex = 103;
            this.btnF6Input.TabStop = false;
            this.btnF6Input.UseVisualStyleBackColor = true;
            this.btnF6Input.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF10Input
            // 
            this.btnF10Input.Enabled = false;
            this.btnF10Input.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF10Input.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF10Input.Location = new System.Drawing.Point(654, 1);
            this.btnF10Input.Name = "btnF10Input";
            this.btnF10Input.Size = new System.Drawing.Size(67, 21);
            this.btnF10Input.TabIndex = 107;
            this.btnF10Input.TabStop = false;
            this.btnF10Input.UseVisualStyleBackColor = true;
            this.btnF10Input.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF9Input
            // 
            this.btnF9Input.Enabled = false;
            this.btnF9Input.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF9Input.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF9Input.Location = new System.Drawing.Point(587, 1);
            this.btnF9Input.Name = "btnF9Input";
            this.btnF9Input.Size = new System.Drawing.Size(67, 21);
            this.btnF9Input.TabIndex = 106;
            this.btnF9Input.TabStop = false;
            this.btnF9Input.UseVisualStyleBackColor = true;
            this.btnF9Input.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF2Input
            // 
            this.btnF2Input.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF2Input.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF2Input.Location = new System.Drawing.Point(68, 1);
            this.btnF2Input.Name = "btnF2Input";
            this.btnF2Input.Size = new System.Drawing.Size(67, 21);
            this.btnF2Input.TabIndex = 99;
            this.btnF2Input.TabStop = false;
            this.btnF2Input.Text = "項目編集";
            this.btnF2Input.UseVisualStyleBackColor = true;
            this.btnF2Input.Click += new System.EventHandler(this.btnF2Input_Click);
            this.btnF2Input.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF1Input
            // 
            this.btnF1Input.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF1Input.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF1Input.Location = new System.Drawing.Point(1, 1);
            this.btnF1Input.Name = "btnF1Input";
            this.btnF1Input.Size = new System.Drawing.Size(67, 21);
            this.btnF1Input.TabIndex = 98;
            this.btnF1Input.TabStop = false;
            this.btnF1Input.Text = "ヘルプ";
            this.btnF1Input.UseVisualStyleBackColor = true;
            this.btnF1Input.Click += new System.EventHandler(this.btnF1Input_Click);
            this.btnF1Input.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF12Input
            // 
            this.btnF12Input.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF12Input.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF12Input.Location = new System.Drawing.Point(788, 1);
            this.btnF12Input.Margin = new System.Windows.Forms.Padding(0);
            this.btnF12Input.Name = "btnF12Input";
            this.btnF12Input.Size = new System.Drawing.Size(67, 21);
            this.btnF12Input.TabIndex = 109;
            this.btnF12Input.TabStop = false;
            this.btnF12Input.Tag = "";
            this.btnF12Input.Text = "登録";
            this.btnF12Input.UseVisualStyleBackColor = true;
            this.btnF12Input.Click += new System.EventHandler(this.btnF12Input_Click);
            this.btnF12Input.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF7Input
            // 
            this.btnF7Input.Enabled = false;
            this.btnF7Input.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF7Input.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF7Input.Location = new System.Drawing.Point(429, 1);
            this.btnF7Input.Name = "btnF7Input";
            this.btnF7Input.Size = new System.Drawing.Size(67, 21);
            this.btnF7Input.TabIndex = 104;
            this.btnF7Input.TabStop = false;
            this.btnF7Input.UseVisualStyleBackColor = true;
            this.btnF7Input.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF8Input
            // 
            this.btnF8Input.Enabled = false;
            this.btnF8Input.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF8Input.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF8Input.Location = new System.Drawing.Point(496, 1);
            this.btnF8Input.Name = "btnF8Input";
            this.btnF8Input.Size = new System.Drawing.Size(67, 21);
            this.btnF8Input.TabIndex = 105;
            this.btnF8Input.TabStop = false;
            this.btnF8Input.UseVisualStyleBackColor = true;
            this.btnF8Input.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF5Input
            // 
            this.btnF5Input.Enabled = false;
            this.btnF5Input.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF5Input.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF5Input.Location = new System.Drawing.Point(295, 1);
            this.btnF5Input.Name = "btnF5Input";
            this.btnF5Input.Size = new System.Drawing.Size(67, 21);
            this.btnF5Input.TabIndex = 102;
            this.btnF5Input.TabStop = false;
            this.btnF5Input.UseVisualStyleBackColor = true;
            this.btnF5Input.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF4Input
            // 
            this.btnF4Input.Enabled = false;
            this.btnF4Input.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF4Input.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF4Input.Location = new System.Drawing.Point(202, 1);
            this.btnF4Input.Name = "btnF4Input";
            this.btnF4Input.Size = new System.Drawing.Size(67, 21);
            this.btnF4Input.TabIndex = 101;
            this.btnF4Input.TabStop = false;
            this.btnF4Input.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnF4Input.UseVisualStyleBackColor = true;
            this.btnF4Input.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF3Input
            // 
            this.btnF3Input.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF3Input.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF3Input.Location = new System.Drawing.Point(135, 1);
            this.btnF3Input.Name = "btnF3Input";
            this.btnF3Input.Size = new System.Drawing.Size(67, 21);
            this.btnF3Input.TabIndex = 100;
            this.btnF3Input.TabStop = false;
            this.btnF3Input.Text = "その他行";
            this.btnF3Input.UseVisualStyleBackColor = true;
            this.btnF3Input.Click += new System.EventHandler(this.btnF3Input_Click);
            this.btnF3Input.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // pnFunctionBarShift
            // 
            this.pnFunctionBarShift.Controls.Add(this.btnF11Shift);
            this.pnFunctionBarShift.Controls.Add(this.btnF10Shift);
            this.pnFunctionBarShift.Controls.Add(this.btnF2Shift);
            this.pnFunctionBarShift.Controls.Add(this.btnF6Shift);
            this.pnFunctionBarShift.Controls.Add(this.btnF7Shift);
            this.pnFunctionBarShift.Controls.Add(this.btnF5Shift);
            this.pnFunctionBarShift.Controls.Add(this.btnF3Shift);
            this.pnFunctionBarShift.Controls.Add(this.btnF4Shift);
            this.pnFunctionBarShift.Controls.Add(this.btnF8Shift);
            this.pnFunctionBarShift.Controls.Add(this.btnF12Shift);
            this.pnFunctionBarShift.Controls.Add(this.btnF1Shift);
            this.pnFunctionBarShift.Controls.Add(this.btnF9Shift);
            this.pnFunctionBarShift.Enabled = false;
            this.pnFunctionBarShift.Location = new System.Drawing.Point(2, 1);
            this.pnFunctionBarShift.Margin = new System.Windows.Forms.Padding(0);
            this.pnFunctionBarShift.Name = "pnFunctionBarShift";
            this.pnFunctionBarShift.Size = new System.Drawing.Size(856, 23);
            this.pnFunctionBarShift.TabIndex = 78;
            // 
            // btnF11Shift
            // 
            this.btnF11Shift.Enabled = false;
            this.btnF11Shift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF11Shift.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF11Shift.Location = new System.Drawing.Point(721, 1);
            this.btnF11Shift.Name = "btnF11Shift";
            this.btnF11Shift.Size = new System.Drawing.Size(67, 21);
            this.btnF11Shift.TabIndex = 96;
            this.btnF11Shift.TabStop = false;
            this.btnF11Shift.UseVisualStyleBackColor = true;
            this.btnF11Shift.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF10Shift
            // 
            this.btnF10Shift.Enabled = false;
            this.btnF10Shift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF10Shift.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF10Shift.Location = new System.Drawing.Point(654, 1);
            this.btnF10Shift.Name = "btnF10Shift";
            this.btnF10Shift.Size = new System.Drawing.Size(67, 21);
            this.btnF10Shift.TabIndex = 95;
            this.btnF10Shift.TabStop = false;
            this.btnF10Shift.UseVisualStyleBackColor = true;
            this.btnF10Shift.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF2Shift
            // 
            this.btnF2Shift.Enabled = false;
            this.btnF2Shift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF2Shift.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF2Shift.Location = new System.Drawing.Point(68, 1);
            this.btnF2Shift.Name = "btnF2Shift";
            this.btnF2Shift.Size = new System.Drawing.Size(67, 21);
            this.btnF2Shift.TabIndex = 87;
            this.btnF2Shift.TabStop = false;
            this.btnF2Shift.UseVisualStyleBackColor = true;
            this.btnF2Shift.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF6Shift
            // 
            this.btnF6Shift.Enabled = false;
            this.btnF6Shift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF6Shift.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF6Shift.Location = new System.Drawing.Point(362, 1);
            this.btnF6Shift.Name = "btnF6Shift";
            this.btnF6Shift.Size = new System.Drawing.Size(67, 21);
            this.btnF6Shift.TabIndex = 91;
            this.btnF6Shift.TabStop = false;
            this.btnF6Shift.UseVisualStyleBackColor = true;
            this.btnF6Shift.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF7Shift
            // 
            this.btnF7Shift.Enabled = false;
            this.btnF7Shift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF7Shift.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF7Shift.Location = new System.Drawing.Point(429, 1);
            this.btnF7Shift.Name = "btnF7Shift";
            this.btnF7Shift.Size = new System.Drawing.Size(67, 21);
            this.btnF7Shift.TabIndex = 92;
            this.btnF7Shift.TabStop = false;
            this.btnF7Shift.UseVisualStyleBackColor = true;
            this.btnF7Shift.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF5Shift
            // 
            this.btnF5Shift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF5Shift.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF5Shift.Location = new System.Drawing.Point(295, 1);
            this.btnF5Shift.Name = "btnF5Shift";
            this.btnF5Shift.Size = new System.Drawing.Size(67, 21);
            this.btnF5Shift.TabIndex = 90;
            this.btnF5Shift.TabStop = false;
            this.btnF5Shift.Text = "最新表示";
            this.btnF5Shift.UseVisualStyleBackColor = true;
            this.btnF5Shift.Click += new System.EventHandler(this.btnF5Shift_Click);
            this.btnF5Shift.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF3Shift
            // 
            this.btnF3Shift.Enabled = false;
            this.btnF3Shift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF3Shift.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF3Shift.Location = new System.Drawing.Point(135, 1);
            this.btnF3Shift.Name = "btnF3Shift";
            this.btnF3Shift.Size = new System.Drawing.Size(67, 21);
            this.btnF3Shift.TabIndex = 88;
            this.btnF3Shift.TabStop = false;
            this.btnF3Shift.UseVisualStyleBackColor = true;
            this.btnF3Shift.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF4Shift
            // 
            this.btnF4Shift.Enabled = false;
            this.btnF4Shift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF4Shift.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF4Shift.Location = new System.Drawing.Point(202, 1);
            this.btnF4Shift.Name = "btnF4Shift";
            this.btnF4Shift.Size = new System.Drawing.Size(67, 21);
            this.btnF4Shift.TabIndex = 89;
            this.btnF4Shift.TabStop = false;
            this.btnF4Shift.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnF4Shift.UseVisualStyleBackColor = true;
            this.btnF4Shift.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF8Shift
            // 
            this.btnF8Shift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF8Shift.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF8Shift.Location = new System.Drawing.Point(496, 1);
            this.btnF8Shift.Name = "btnF8Shift";
            this.btnF8Shift.Size = new System.Drawing.Size(67, 21);
            this.btnF8Shift.TabIndex = 93;
            this.btnF8Shift.TabStop = false;
            this.btnF8Shift.Text = "電卓";
            this.btnF8Shift.UseVisualStyleBackColor = true;
            this.btnF8Shift.Click += new System.EventHandler(this.btnF8Shift_Click);
            this.btnF8Shift.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF12Shift
            // 
            this.btnF12Shift.Enabled = false;
            this.btnF12Shift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF12Shift.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF12Shift.Location = new System.Drawing.Point(788, 1);
            this.btnF12Shift.Margin = new System.Windows.Forms.Padding(0);
            this.btnF12Shift.Name = "btnF12Shift";
            this.btnF12Shift.Size = new System.Drawing.Size(67, 21);
            this.btnF12Shift.TabIndex = 97;
            this.btnF12Shift.TabStop = false;
            this.btnF12Shift.Tag = "";
            this.btnF12Shift.UseVisualStyleBackColor = true;
            this.btnF12Shift.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF1Shift
            // 
            this.btnF1Shift.Enabled = false;
            this.btnF1Shift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF1Shift.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF1Shift.Location = new System.Drawing.Point(1, 1);
            this.btnF1Shift.Name = "btnF1Shift";
            this.btnF1Shift.Size = new System.Drawing.Size(67, 21);
            this.btnF1Shift.TabIndex = 86;
            this.btnF1Shift.TabStop = false;
            this.btnF1Shift.UseVisualStyleBackColor = true;
            this.btnF1Shift.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF9Shift
            // 
            this.btnF9Shift.Enabled = false;
            this.btnF9Shift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF9Shift.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF9Shift.Location = new System.Drawing.Point(587, 1);
            this.btnF9Shift.Name = "btnF9Shift";
            this.btnF9Shift.Size = new System.Drawing.Size(67, 21);
            this.btnF9Shift.TabIndex = 94;
            this.btnF9Shift.TabStop = false;
            this.btnF9Shift.UseVisualStyleBackColor = true;
            this.btnF9Shift.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // pnMainFrame
            // 
            this.pnMainFrame.BackColor = System.Drawing.SystemColors.Control;
            this.pnMainFrame.Controls.Add(this.CmdBnName_F81T);
            this.pnMainFrame.Controls.Add(this.paneMaxLengthSubTextBox);
            this.pnMainFrame.Controls.Add(this.txtMaxByteLengthSubTextBox);
            this.pnMainFrame.Controls.Add(this.grdTWND);
            this.pnMainFrame.Controls.Add(this.pnInputFrame);
            this.pnMainFrame.Controls.Add(this.grbxTotalFrame);
            this.pnMainFrame.Controls.Add(this.pnFunctionBarDisp);
            this.pnMainFrame.Controls.Add(this.pnFunctionBarInput);
            this.pnMainFrame.Controls.Add(this.pnFunctionBarShift);
            this.pnMainFrame.Controls.Add(this.lblF12);
            this.pnMainFrame.Controls.Add(this.lblF11);
            this.pnMainFrame.Controls.Add(this.lblF10);
            this.pnMainFrame.Controls.Add(this.lblF9);
            this.pnMainFrame.Controls.Add(this.lblF8);
            this.pnMainFrame.Controls.Add(this.lblF7);
            this.pnMainFrame.Controls.Add(this.lblF5);
            this.pnMainFrame.Controls.Add(this.lblF6);
            this.pnMainFrame.Controls.Add(this.lblF4);
            this.pnMainFrame.Controls.Add(this.lblF3);
            this.pnMainFrame.Controls.Add(this.lblF2);
            this.pnMainFrame.Controls.Add(this.lblF1);
            this.pnMainFrame.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnMainFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMainFrame.Location = new System.Drawing.Point(0, 0);
            this.pnMainFrame.Name = "pnMainFrame";
            this.pnMainFrame.Size = new System.Drawing.Size(1090, 688);
            this.pnMainFrame.TabIndex = 80;
            // 
            // CmdBnName_F81T
            // 
            this.CmdBnName_F81T.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdBnName_F81T.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.CmdBnName_F81T.Location = new System.Drawing.Point(3, 47);
            this.CmdBnName_F81T.Margin = new System.Windows.Forms.Padding(0);
            this.CmdBnName_F81T.Name = "CmdBnName_F81T";
            this.CmdBnName_F81T.Size = new System.Drawing.Size(268, 21);
            this.CmdBnName_F81T.TabIndex = 86;
            this.CmdBnName_F81T.TabStop = false;
            this.CmdBnName_F81T.Tag = "";
            this.CmdBnName_F81T.Text = "未払配当金／未払役員賞与(&M)";
            this.CmdBnName_F81T.UseVisualStyleBackColor = true;
            this.CmdBnName_F81T.Click += new System.EventHandler(this.CmdBnName_F81T_Click);
            this.CmdBnName_F81T.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // paneMaxLengthSubTextBox
            // 
            this.paneMaxLengthSubTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paneMaxLengthSubTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.paneMaxLengthSubTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.paneMaxLengthSubTextBox.Location = new System.Drawing.Point(815, 638);
            this.paneMaxLengthSubTextBox.Name = "paneMaxLengthSubTextBox";
            this.paneMaxLengthSubTextBox.Size = new System.Drawing.Size(110, 30);
            this.paneMaxLengthSubTextBox.TabIndex = 0;
            this.paneMaxLengthSubTextBox.Visible = false;
            // 
            // txtMaxByteLengthSubTextBox
            // 
            this.txtMaxByteLengthSubTextBox.AllowDrop = true;
            this.txtMaxByteLengthSubTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxByteLengthSubTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMaxByteLengthSubTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMaxByteLengthSubTextBox.Location = new System.Drawing.Point(690, 640);
            this.txtMaxByteLengthSubTextBox.Multiline = true;
            this.txtMaxByteLengthSubTextBox.Name = "txtMaxByteLengthSubTextBox";
            this.txtMaxByteLengthSubTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMaxByteLengthSubTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMaxByteLengthSubTextBox.Size = new System.Drawing.Size(93, 25);
            this.txtMaxByteLengthSubTextBox.TabIndex = 1;
            this.txtMaxByteLengthSubTextBox.Visible = false;
            this.txtMaxByteLengthSubTextBox.WordWrap = false;
            this.txtMaxByteLengthSubTextBox.Leave += new System.EventHandler(this.txtMaxByteLengthSubTextBox_Leave);
            this.txtMaxByteLengthSubTextBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtMaxByteLengthTextBox_MouseUp);
            // 
            // grdTWND
            // 
            this.grdTWND.AllowUserToDeleteRows = false;
            this.grdTWND.AllowUserToResizeRows = false;
            this.grdTWND.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTWND.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdTWND.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdTWND.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.grdTWND.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTWND.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtF10THoka,
            this.txtF10TKind,
            this.txtF10TNumber,
            this.txtF10TName,
            this.txtF10TAddress,
            this.txtF10TMoney,
            this.txtF10TTekiyo});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdTWND.DefaultCellStyle = dataGridViewCellStyle1;
            this.grdTWND.Location = new System.Drawing.Point(1, 90);
            this.grdTWND.MultiSelect = false;
            this.grdTWND.Name = "grdTWND";
            this.grdTWND.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdTWND.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdTWND.RowHeadersVisible = false;
            this.grdTWND.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Black;
            this.grdTWND.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdTWND.RowTemplate.Height = 21;
            this.grdTWND.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdTWND.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdTWND.Size = new System.Drawing.Size(1085, 100);
            this.grdTWND.TabIndex = 0;
            this.grdTWND.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grdTWND_CellPainting);
            this.grdTWND.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdTWND_KeyDown);
            this.grdTWND.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdTWND_MouseClick);
            this.grdTWND.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grdTWND_MouseDoubleClick);
            this.grdTWND.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.grdTWND_MouseWheel);
            // 
            // pnInputFrame
            // 
            this.pnInputFrame.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnInputFrame.BackColor = System.Drawing.Color.Black;
            this.pnInputFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnInputFrame.Controls.Add(this.imText3);
            this.pnInputFrame.Controls.Add(this.imText1);
            this.pnInputFrame.Controls.Add(this.imText0);
            this.pnInputFrame.Controls.Add(this.labelImText0);
            this.pnInputFrame.Controls.Add(this.ptbxHoka);
            this.pnInputFrame.Controls.Add(this.imText2);
            this.pnInputFrame.Controls.Add(this.cTxtMoney);
            this.pnInputFrame.Controls.Add(this.labelImText3);
            this.pnInputFrame.Controls.Add(this.labelImText2);
            this.pnInputFrame.Controls.Add(this.labelImText1);
            this.pnInputFrame.Controls.Add(this.labelcTxtMoney);
            this.pnInputFrame.Controls.Add(this.Combo0);
            this.pnInputFrame.Controls.Add(this.grdInputControls);
            this.pnInputFrame.ForeColor = System.Drawing.SystemColors.WindowText;
            this.pnInputFrame.Location = new System.Drawing.Point(1, 564);
            this.pnInputFrame.Name = "pnInputFrame";
            this.pnInputFrame.Size = new System.Drawing.Size(1092, 70);
            this.pnInputFrame.TabIndex = 81;
            this.pnInputFrame.Visible = false;
            this.pnInputFrame.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnInputFrame_MouseClick);
            this.pnInputFrame.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnInputFrame_MouseMove);
            // 
            // labelImText3
            // 
            this.labelImText3.BackColor = System.Drawing.SystemColors.Window;
            this.labelImText3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImText3.Location = new System.Drawing.Point(681, 34);
            this.labelImText3.Name = "labelImText3";
            this.labelImText3.Size = new System.Drawing.Size(100, 25);
            this.labelImText3.TabIndex = 127;
            // 
            // imText3
            // 
            this.imText3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imText3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.imText3.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.imText3.Location = new System.Drawing.Point(688, 47);
            this.imText3.Name = "imText3";
            this.imText3.Size = new System.Drawing.Size(112, 12);
            this.imText3.TabIndex = 2;
            this.imText3.TextChanged += new System.EventHandler(this.txtMaxByteLengthTextBox_TextChanged);
            this.imText3.Enter += new System.EventHandler(this.txtMaxByteLengthTextBox_Enter);
            this.imText3.Leave += new System.EventHandler(this.txtMaxByteLengthTextBox_Leave);
            this.imText3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtMaxByteLengthTextBox_MouseUp);
            // 
            // imText1
            // 
            this.imText1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imText1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.imText1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.imText1.Location = new System.Drawing.Point(321, 40);
            this.imText1.Name = "imText1";
            this.imText1.Size = new System.Drawing.Size(108, 12);
            this.imText1.TabIndex = 4;
            this.imText1.TextChanged += new System.EventHandler(this.txtMaxByteLengthTextBox_TextChanged);
            this.imText1.Enter += new System.EventHandler(this.txtMaxByteLengthTextBox_Enter);
            this.imText1.Leave += new System.EventHandler(this.txtMaxByteLengthTextBox_Leave);
            this.imText1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtMaxByteLengthTextBox_MouseUp);
            // 
            // imText0
            // 
            this.imText0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imText0.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.imText0.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.imText0.Location = new System.Drawing.Point(203, 41);
            this.imText0.Name = "imText0";
            this.imText0.Size = new System.Drawing.Size(112, 12);
            this.imText0.TabIndex = 3;
            this.imText0.TextChanged += new System.EventHandler(this.txtMaxByteLengthTextBox_TextChanged);
            this.imText0.Enter += new System.EventHandler(this.txtMaxByteLengthTextBox_Enter);
            this.imText0.Leave += new System.EventHandler(this.txtMaxByteLengthTextBox_Leave);
            this.imText0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtMaxByteLengthTextBox_MouseUp);
            // 
            // labelImText0
            // 
            this.labelImText0.BackColor = System.Drawing.SystemColors.Window;
            this.labelImText0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImText0.Location = new System.Drawing.Point(203, 34);
            this.labelImText0.Name = "labelImText0";
            this.labelImText0.Size = new System.Drawing.Size(100, 25);
            this.labelImText0.TabIndex = 8;
            // 
            // ptbxHoka
            // 
            this.ptbxHoka.BackColor = System.Drawing.SystemColors.Window;
            this.ptbxHoka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ptbxHoka.Location = new System.Drawing.Point(8, 37);
            this.ptbxHoka.Margin = new System.Windows.Forms.Padding(0);
            this.ptbxHoka.Name = "ptbxHoka";
            this.ptbxHoka.Size = new System.Drawing.Size(39, 22);
            this.ptbxHoka.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbxHoka.TabIndex = 125;
            this.ptbxHoka.TabStop = false;
            this.ptbxHoka.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ptbxHoka_MouseClick);
            this.ptbxHoka.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ptbxHoka_MouseMove);
            // 
            // imText2
            // 
            this.imText2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imText2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.imText2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.imText2.Location = new System.Drawing.Point(551, 40);
            this.imText2.Name = "imText2";
            this.imText2.Size = new System.Drawing.Size(98, 12);
            this.imText2.TabIndex = 7;
            this.imText2.WordWrap = false;
            this.imText2.TextChanged += new System.EventHandler(this.txtMaxByteLengthTextBox_TextChanged);
            this.imText2.Enter += new System.EventHandler(this.txtMaxByteLengthTextBox_Enter);
            this.imText2.Leave += new System.EventHandler(this.txtMaxByteLengthTextBox_Leave);
            this.imText2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtMaxByteLengthTextBox_MouseUp);
            // 
            // cTxtMoney
            // 
            this.cTxtMoney.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cTxtMoney.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cTxtMoney.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cTxtMoney.Location = new System.Drawing.Point(436, 40);
            this.cTxtMoney.Name = "cTxtMoney";
            this.cTxtMoney.Size = new System.Drawing.Size(98, 12);
            this.cTxtMoney.TabIndex = 5;
            this.cTxtMoney.Text = "0";
            this.cTxtMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cTxtMoney.TextChanged += new System.EventHandler(this.CurrencyTextBox_TextChanged);
            this.cTxtMoney.Enter += new System.EventHandler(this.CurrencyTextBox_Enter);
            this.cTxtMoney.Leave += new System.EventHandler(this.CurrencyTextBox_Leave);
            // 
            // labelImText2
            // 
            this.labelImText2.BackColor = System.Drawing.SystemColors.Window;
            this.labelImText2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImText2.Location = new System.Drawing.Point(551, 34);
            this.labelImText2.Name = "labelImText2";
            this.labelImText2.Size = new System.Drawing.Size(100, 25);
            this.labelImText2.TabIndex = 10;
            // 
            // labelImText1
            // 
            this.labelImText1.BackColor = System.Drawing.SystemColors.Window;
            this.labelImText1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImText1.Location = new System.Drawing.Point(321, 34);
            this.labelImText1.Name = "labelImText1";
            this.labelImText1.Size = new System.Drawing.Size(100, 25);
            this.labelImText1.TabIndex = 7;
            // 
            // labelcTxtMoney
            // 
            this.labelcTxtMoney.BackColor = System.Drawing.SystemColors.Window;
            this.labelcTxtMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelcTxtMoney.Location = new System.Drawing.Point(436, 34);
            this.labelcTxtMoney.Name = "labelcTxtMoney";
            this.labelcTxtMoney.Size = new System.Drawing.Size(100, 25);
            this.labelcTxtMoney.TabIndex = 9;
            // 
            // Combo0
            // 
            this.Combo0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Combo0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combo0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Combo0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Combo0.FormattingEnabled = true;
            this.Combo0.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Combo0.IntegralHeight = false;
            this.Combo0.Location = new System.Drawing.Point(69, 38);
            this.Combo0.Name = "Combo0";
            this.Combo0.Size = new System.Drawing.Size(119, 20);
            this.Combo0.TabIndex = 1;
            this.Combo0.Enter += new System.EventHandler(this.cbx_Enter);
            this.Combo0.Leave += new System.EventHandler(this.Combo0_Leave);
            // 
            // grdInputControls
            // 
            this.grdInputControls.AllowUserToAddRows = false;
            this.grdInputControls.AllowUserToResizeRows = false;
            this.grdInputControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdInputControls.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdInputControls.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.grdInputControls.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdInputControls.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ptbxInputHoka,
            this.cbxInputKind,
            this.txtInputNumber,
            this.txtInputName,
            this.txtInputAddress,
            this.txtInputMoney,
            this.txtInputTekiyo});
            this.grdInputControls.Enabled = false;
            this.grdInputControls.EnableHeadersVisualStyles = false;
            this.grdInputControls.GridColor = System.Drawing.Color.Black;
            this.grdInputControls.Location = new System.Drawing.Point(0, 0);
            this.grdInputControls.Name = "grdInputControls";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdInputControls.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.grdInputControls.RowHeadersVisible = false;
            this.grdInputControls.RowTemplate.Height = 21;
            this.grdInputControls.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdInputControls.Size = new System.Drawing.Size(1090, 34);
            this.grdInputControls.TabIndex = 0;
            this.grdInputControls.TabStop = false;
            // 
            // grbxTotalFrame
            // 
            this.grbxTotalFrame.Controls.Add(this.lblTotal);
            this.grbxTotalFrame.Controls.Add(this.LTotal0);
            this.grbxTotalFrame.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grbxTotalFrame.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grbxTotalFrame.Location = new System.Drawing.Point(0, 655);
            this.grbxTotalFrame.Name = "grbxTotalFrame";
            this.grbxTotalFrame.Size = new System.Drawing.Size(1090, 33);
            this.grbxTotalFrame.TabIndex = 80;
            this.grbxTotalFrame.TabStop = false;
            this.grbxTotalFrame.Text = "合計";
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotal.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTotal.Location = new System.Drawing.Point(935, 11);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(145, 18);
            this.lblTotal.TabIndex = 13;
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotal.TextChanged += new System.EventHandler(this.lblTotal_TextChanged);
            // 
            // LTotal0
            // 
            this.LTotal0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LTotal0.AutoSize = true;
            this.LTotal0.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.LTotal0.Location = new System.Drawing.Point(860, 12);
            this.LTotal0.Name = "LTotal0";
            this.LTotal0.Size = new System.Drawing.Size(77, 14);
            this.LTotal0.TabIndex = 6;
            this.LTotal0.Text = "期末現在高";
            // 
            // lblF12
            // 
            this.lblF12.AutoSize = true;
            this.lblF12.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.lblF12.Location = new System.Drawing.Point(794, 27);
            this.lblF12.Name = "lblF12";
            this.lblF12.Size = new System.Drawing.Size(23, 11);
            this.lblF12.TabIndex = 72;
            this.lblF12.Text = "F12";
            // 
            // lblF11
            // 
            this.lblF11.AutoSize = true;
            this.lblF11.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.lblF11.Location = new System.Drawing.Point(727, 27);
            this.lblF11.Name = "lblF11";
            this.lblF11.Size = new System.Drawing.Size(23, 11);
            this.lblF11.TabIndex = 71;
            this.lblF11.Text = "F11";
            // 
            // lblF10
            // 
            this.lblF10.AutoSize = true;
            this.lblF10.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.lblF10.Location = new System.Drawing.Point(659, 27);
            this.lblF10.Name = "lblF10";
            this.lblF10.Size = new System.Drawing.Size(23, 11);
            this.lblF10.TabIndex = 70;
            this.lblF10.Text = "F10";
            // 
            // lblF9
            // 
            this.lblF9.AutoSize = true;
            this.lblF9.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.lblF9.Location = new System.Drawing.Point(592, 27);
            this.lblF9.Name = "lblF9";
            this.lblF9.Size = new System.Drawing.Size(17, 11);
            this.lblF9.TabIndex = 69;
            this.lblF9.Text = "F9";
            // 
            // lblF8
            // 
            this.lblF8.AutoSize = true;
            this.lblF8.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.lblF8.Location = new System.Drawing.Point(501, 27);
            this.lblF8.Name = "lblF8";
            this.lblF8.Size = new System.Drawing.Size(17, 11);
            this.lblF8.TabIndex = 68;
            this.lblF8.Text = "F8";
            // 
            // lblF7
            // 
            this.lblF7.AutoSize = true;
            this.lblF7.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.lblF7.Location = new System.Drawing.Point(435, 27);
            this.lblF7.Name = "lblF7";
            this.lblF7.Size = new System.Drawing.Size(17, 11);
            this.lblF7.TabIndex = 67;
            this.lblF7.Text = "F7";
            // 
            // lblF5
            // 
            this.lblF5.AutoSize = true;
            this.lblF5.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.lblF5.Location = new System.Drawing.Point(300, 27);
            this.lblF5.Name = "lblF5";
            this.lblF5.Size = new System.Drawing.Size(17, 11);
            this.lblF5.TabIndex = 66;
            this.lblF5.Text = "F5";
            // 
            // lblF6
            // 
            this.lblF6.AutoSize = true;
            this.lblF6.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.lblF6.Location = new System.Drawing.Point(368, 27);
            this.lblF6.Name = "lblF6";
            this.lblF6.Size = new System.Drawing.Size(17, 11);
            this.lblF6.TabIndex = 65;
            this.lblF6.Text = "F6";
            // 
            // lblF4
            // 
            this.lblF4.AutoSize = true;
            this.lblF4.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.lblF4.Location = new System.Drawing.Point(207, 27);
            this.lblF4.Name = "lblF4";
            this.lblF4.Size = new System.Drawing.Size(17, 11);
            this.lblF4.TabIndex = 64;
            this.lblF4.Text = "F4";
            // 
            // lblF3
            // 
            this.lblF3.AutoSize = true;
            this.lblF3.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.lblF3.Location = new System.Drawing.Point(140, 27);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new System.Drawing.Size(17, 11);
            this.lblF3.TabIndex = 63;
            this.lblF3.Text = "F3";
            // 
            // lblF2
            // 
            this.lblF2.AutoSize = true;
            this.lblF2.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.lblF2.Location = new System.Drawing.Point(73, 27);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(17, 11);
            this.lblF2.TabIndex = 62;
            this.lblF2.Text = "F2";
            // 
            // lblF1
            // 
            this.lblF1.AutoSize = true;
            this.lblF1.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.lblF1.Location = new System.Drawing.Point(7, 27);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(17, 11);
            this.lblF1.TabIndex = 61;
            this.lblF1.Text = "F1";
            // 
            // Dotimer
            // 
            this.Dotimer.Tick += new System.EventHandler(this.Dotimer_Tick);
            // 
            // cntxtRightMenu
            // 
            this.cntxtRightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_UPDATE,
            this.mnu_ADD,
            this.mnu_DELETE,
            this.ToolStripSeparator1,
            this.mnu_COPY,
            this.mnu_MOVE,
            this.mnu_SET,
            this.mnu_INSERT,
            this.mnu_PRINT,
            this.ToolStripSeparator2,
            this.mnu_MINITOTAL,
            this.mnu_SORT,
            this.mnu_RESET});
            this.cntxtRightMenu.Name = "contextMenuStrip1";
            this.cntxtRightMenu.Size = new System.Drawing.Size(130, 258);
            this.cntxtRightMenu.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cntxtRightMenu_PreviewKeyDown);
            // 
            // mnu_UPDATE
            // 
            this.mnu_UPDATE.Name = "mnu_UPDATE";
            this.mnu_UPDATE.ShowShortcutKeys = false;
            this.mnu_UPDATE.Size = new System.Drawing.Size(129, 22);
            this.mnu_UPDATE.Text = "訂正(&E)";
            this.mnu_UPDATE.Click += new System.EventHandler(this.mnu_UPDATE_Click);
            // 
            // mnu_ADD
            // 
            this.mnu_ADD.Name = "mnu_ADD";
            this.mnu_ADD.ShowShortcutKeys = false;
            this.mnu_ADD.Size = new System.Drawing.Size(129, 22);
            this.mnu_ADD.Text = "追加(&A)";
            this.mnu_ADD.Click += new System.EventHandler(this.mnu_ADD_Click);
            // 
            // mnu_DELETE
            // 
            this.mnu_DELETE.Name = "mnu_DELETE";
            this.mnu_DELETE.ShowShortcutKeys = false;
            this.mnu_DELETE.Size = new System.Drawing.Size(129, 22);
            this.mnu_DELETE.Text = "削除(&D)";
            this.mnu_DELETE.Click += new System.EventHandler(this.mnu_DELETE_Click);
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(126, 6);
            // 
            // mnu_COPY
            // 
            this.mnu_COPY.Name = "mnu_COPY";
            this.mnu_COPY.ShowShortcutKeys = false;
            this.mnu_COPY.Size = new System.Drawing.Size(129, 22);
            this.mnu_COPY.Text = "コピー(&C)";
            this.mnu_COPY.Click += new System.EventHandler(this.mnu_COPY_Click);
            // 
            // mnu_MOVE
            // 
            this.mnu_MOVE.Name = "mnu_MOVE";
            this.mnu_MOVE.ShowShortcutKeys = false;
            this.mnu_MOVE.Size = new System.Drawing.Size(129, 22);
            this.mnu_MOVE.Text = "移動(&M)";
            this.mnu_MOVE.Click += new System.EventHandler(this.mnu_MOVE_Click);
            // 
            // mnu_SET
            // 
            this.mnu_SET.Name = "mnu_SET";
            this.mnu_SET.ShowShortcutKeys = false;
            this.mnu_SET.Size = new System.Drawing.Size(129, 22);
            this.mnu_SET.Text = "貼り付け(&V)";
            this.mnu_SET.Click += new System.EventHandler(this.mnu_SET_Click);
            // 
            // mnu_INSERT
            // 
            this.mnu_INSERT.Name = "mnu_INSERT";
            this.mnu_INSERT.ShowShortcutKeys = false;
            this.mnu_INSERT.Size = new System.Drawing.Size(129, 22);
            this.mnu_INSERT.Text = "挿入(&I)";
            this.mnu_INSERT.Click += new System.EventHandler(this.mnu_INSERT_Click);
            // 
            // mnu_PRINT
            // 
            this.mnu_PRINT.Name = "mnu_PRINT";
            this.mnu_PRINT.ShowShortcutKeys = false;
            this.mnu_PRINT.Size = new System.Drawing.Size(129, 22);
            this.mnu_PRINT.Text = "印刷(&P)";
            this.mnu_PRINT.Click += new System.EventHandler(this.Mnu_PRINT_Click);
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(126, 6);
            // 
            // mnu_MINITOTAL
            // 
            this.mnu_MINITOTAL.Name = "mnu_MINITOTAL";
            this.mnu_MINITOTAL.ShowShortcutKeys = false;
            this.mnu_MINITOTAL.Size = new System.Drawing.Size(129, 22);
            this.mnu_MINITOTAL.Text = "小計表示(&T)";
            this.mnu_MINITOTAL.Click += new System.EventHandler(this.Mnu_MINITOTAL_Click);
            // 
            // mnu_SORT
            // 
            this.mnu_SORT.Name = "mnu_SORT";
            this.mnu_SORT.ShowShortcutKeys = false;
            this.mnu_SORT.Size = new System.Drawing.Size(129, 22);
            this.mnu_SORT.Text = "並べ替え(&S)";
            this.mnu_SORT.Click += new System.EventHandler(this.Mnu_SORT_Click);
            // 
            // mnu_RESET
            // 
            this.mnu_RESET.Name = "mnu_RESET";
            this.mnu_RESET.ShowShortcutKeys = false;
            this.mnu_RESET.Size = new System.Drawing.Size(129, 22);
            this.mnu_RESET.Text = "元に戻す(&R)";
            this.mnu_RESET.Click += new System.EventHandler(this.Mnu_RESET_Click);
            // 
            // mnu_CANCEL
            // 
            this.mnu_CANCEL.Name = "mnu_CANCEL";
            this.mnu_CANCEL.ShowShortcutKeys = false;
            this.mnu_CANCEL.Size = new System.Drawing.Size(128, 22);
            this.mnu_CANCEL.Text = "キャンセル(&C)";
            this.mnu_CANCEL.Click += new System.EventHandler(this.mnu_CANCEL_Click);
            // 
            // mnu_CHECK
            // 
            this.mnu_CHECK.Enabled = false;
            this.mnu_CHECK.Name = "mnu_CHECK";
            this.mnu_CHECK.ShowShortcutKeys = false;
            this.mnu_CHECK.Size = new System.Drawing.Size(135, 22);
            this.mnu_CHECK.Text = "その他行(&O)";
            // 
            // mnu_SAVE
            // 
            this.mnu_SAVE.Name = "mnu_SAVE";
            this.mnu_SAVE.ShowShortcutKeys = false;
            this.mnu_SAVE.Size = new System.Drawing.Size(128, 22);
            this.mnu_SAVE.Text = "登録(&S)";
            this.mnu_SAVE.Click += new System.EventHandler(this.mnu_SAVE_Click);
            // 
            // mnu_INITCB20
            // 
            this.mnu_INITCB20.Name = "mnu_INITCB20";
            this.mnu_INITCB20.ShowShortcutKeys = false;
            this.mnu_INITCB20.Size = new System.Drawing.Size(128, 22);
            this.mnu_INITCB20.Text = "項目編集(&I)";
            this.mnu_INITCB20.Click += new System.EventHandler(this.mnu_INITCB20_Click);
            // 
            // mnu_Hoka
            // 
            this.mnu_Hoka.Name = "mnu_Hoka";
            this.mnu_Hoka.ShowShortcutKeys = false;
            this.mnu_Hoka.Size = new System.Drawing.Size(128, 22);
            this.mnu_Hoka.Text = "その他行(&O)";
            this.mnu_Hoka.Click += new System.EventHandler(this.Mnu_Hoka_Click);
            // 
            // cntxtInputRightMenu
            // 
            this.cntxtInputRightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_INITCB20,
            this.mnu_Hoka,
            this.mnu_CANCEL,
            this.mnu_SAVE});
            this.cntxtInputRightMenu.Name = "cntxtInputRightMenu";
            this.cntxtInputRightMenu.Size = new System.Drawing.Size(129, 92);
            this.cntxtInputRightMenu.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cntxtInputRightMenu_PreviewKeyDown);
            // 
            // toolTip1
            // 
            this.toolTip1.BackColor = System.Drawing.Color.White;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 175;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.Width = 175;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.Width = 175;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.Width = 181;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn5.Width = 180;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn6.Width = 181;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn7.Width = 181;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn8.Width = 180;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn9.Width = 181;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn10.Width = 181;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.HeaderText = "";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            // 
            // txtF10THoka
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.txtF10THoka.DefaultCellStyle = dataGridViewCellStyle8;
            this.txtF10THoka.HeaderText = "";
            this.txtF10THoka.Name = "txtF10THoka";
            this.txtF10THoka.ReadOnly = true;
            this.txtF10THoka.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txtF10THoka.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // txtF10TKind
            // 
            this.txtF10TKind.HeaderText = "";
            this.txtF10TKind.Name = "txtF10TKind";
            this.txtF10TKind.ReadOnly = true;
            this.txtF10TKind.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // txtF10TNumber
            // 
            this.txtF10TNumber.HeaderText = "";
            this.txtF10TNumber.Name = "txtF10TNumber";
            this.txtF10TNumber.ReadOnly = true;
            this.txtF10TNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // txtF10TName
            // 
            this.txtF10TName.HeaderText = "";
            this.txtF10TName.Name = "txtF10TName";
            this.txtF10TName.ReadOnly = true;
            this.txtF10TName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // txtF10TAddress
            // 
            this.txtF10TAddress.HeaderText = "";
            this.txtF10TAddress.Name = "txtF10TAddress";
            this.txtF10TAddress.ReadOnly = true;
            this.txtF10TAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // txtF10TMoney
            // 
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.txtF10TMoney.DefaultCellStyle = dataGridViewCellStyle36;
            this.txtF10TMoney.HeaderText = "";
            this.txtF10TMoney.Name = "txtF10TMoney";
            this.txtF10TMoney.ReadOnly = true;
            this.txtF10TMoney.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // txtF10TTekiyo
            // 
            this.txtF10TTekiyo.HeaderText = "";
            this.txtF10TTekiyo.Name = "txtF10TTekiyo";
            this.txtF10TTekiyo.ReadOnly = true;
            this.txtF10TTekiyo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ptbxInputHoka
            // 
            this.ptbxInputHoka.HeaderText = "";
            this.ptbxInputHoka.Name = "ptbxInputHoka";
            this.ptbxInputHoka.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ptbxInputHoka.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // cbxInputKind
            // 
            this.cbxInputKind.HeaderText = "";
            this.cbxInputKind.Name = "cbxInputKind";
            this.cbxInputKind.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cbxInputKind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // txtInputNumber
            // 
            this.txtInputNumber.HeaderText = "";
            this.txtInputNumber.Name = "txtInputNumber";
            this.txtInputNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // txtInputName
            // 
            this.txtInputName.HeaderText = "";
            this.txtInputName.Name = "txtInputName";
            this.txtInputName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // txtInputAddress
            // 
            this.txtInputAddress.HeaderText = "";
            this.txtInputAddress.Name = "txtInputAddress";
            this.txtInputAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // txtInputMoney
            // 
            this.txtInputMoney.HeaderText = "";
            this.txtInputMoney.Name = "txtInputMoney";
            this.txtInputMoney.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // txtInputTekiyo
            // 
            this.txtInputTekiyo.HeaderText = "";
            this.txtInputTekiyo.Name = "txtInputTekiyo";
            this.txtInputTekiyo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // F10TWND
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 688);
            this.Controls.Add(this.pnMainFrame);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(871, 539);
            this.Name = "F10TWND";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "F10TWND";
            this.Activated += new System.EventHandler(this.TWND_Activated);
            this.Deactivate += new System.EventHandler(this.TWND_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TWND_FormClosing);
            this.Load += new System.EventHandler(this.TWND_FormLoading);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TWND_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TWND_KeyUp);
            this.Move += new System.EventHandler(this.TWND_Move);
            this.Resize += new System.EventHandler(this.TWND_Resize);
            this.pnFunctionBarDisp.ResumeLayout(false);
            this.pnFunctionBarInput.ResumeLayout(false);
            this.pnFunctionBarShift.ResumeLayout(false);
            this.pnMainFrame.ResumeLayout(false);
            this.pnMainFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTWND)).EndInit();
            this.pnInputFrame.ResumeLayout(false);
            this.pnInputFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbxHoka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInputControls)).EndInit();
            this.grbxTotalFrame.ResumeLayout(false);
            this.grbxTotalFrame.PerformLayout();
            this.cntxtRightMenu.ResumeLayout(false);
            this.cntxtInputRightMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
