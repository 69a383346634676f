using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace AccOpt8Main
{
    /// <summary>
    /// F08TWNDフォーム
    /// </summary>
    public partial class F08TWND : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the form layout. KeyPreview lets the form's KeyDown handle function keys before
        /// the focused control does. The disabled, read-only grdInputControls sits behind the edit
        /// boxes, and both date boxes use a 9999/99/99 mask.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F08TWND));
            this.pnMainFrame = new System.Windows.Forms.Panel();
            this.txtMaxByteLengthSubTextBox = new AccOpt8Main.ControlHelper.MaxByteLengthTextBox();
            this.paneMaxLengthSubTextBox = new System.Windows.Forms.Panel();
            this.pnMonthCalendar = new System.Windows.Forms.Panel();
            this.monthCalendar = new System.Windows.Forms.MonthCalendar();
            this.pnInputFrame = new System.Windows.Forms.Panel();
            this.imText4 = new AccOpt8Main.ControlHelper.MaxByteLengthTextBox();
            this.cTxtMoney = new AccOpt8Main.ControlHelper.CurrencyTextBox();
            this.imMask1 = new AccOpt8Main.ControlHelper.DateTimeTextBox();
            this.imMask0 = new AccOpt8Main.ControlHelper.DateTimeTextBox();
            this.imText1 = new AccOpt8Main.ControlHelper.MaxByteLengthTextBox();
            this.labelImMask1 = new System.Windows.Forms.Label();
            this.fTxtArea = new AccOpt8Main.ControlHelper.FloatTextBox();
            this.cTxtPrice = new AccOpt8Main.ControlHelper.CurrencyTextBox();
            this.cTxtBook = new AccOpt8Main.ControlHelper.CurrencyTextBox();
            this.imText3 = new AccOpt8Main.ControlHelper.MaxByteLengthTextBox();
            this.imText2 = new AccOpt8Main.ControlHelper.MaxByteLengthTextBox();
            this.Combo1 = new System.Windows.Forms.ComboBox();
            this.imText0 = new AccOpt8Main.ControlHelper.MaxByteLengthTextBox();
            this.labelImText1 = new System.Windows.Forms.Label();
            this.labelImText3 = new System.Windows.Forms.Label();
            this.labelImText2 = new System.Windows.Forms.Label();
            this.labelImText4 = new System.Windows.Forms.Label();
            this.labelcTxtBook = new System.Windows.Forms.Label();
            this.labelImMask0 = new System.Windows.Forms.Label();
            this.labelcTxtMoney = new System.Windows.Forms.Label();
            this.labelcTxtPrice = new System.Windows.Forms.Label();
            this.labelfTxtArea = new System.Windows.Forms.Label();
            this.labelImText0 = new System.Windows.Forms.Label();
            this.Combo0 = new System.Windows.Forms.ComboBox();
            this.grdInputControls = new System.Windows.Forms.DataGridView();
            this.InputColumn0 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.InputColumn1 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.InputColumn2 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.InputColumn3 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.InputColumn4 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.InputColumn5 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.InputColumn6 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.grbxTotalFrame = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTotalMoney = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTotalPrice = new System.Windows.Forms.Label();
            this.lblKingaku = new System.Windows.Forms.Label();
            this.lblTotalBook = new System.Windows.Forms.Label();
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
            this.grdTWND = new System.Windows.Forms.DataGridView();
            this.Column0 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.Column1 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.Column2 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.Column3 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.Column4 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.Column5 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.Column6 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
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
            this.cntxtGridRightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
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
            this.Dotimer = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewTextBoxColumnEx1 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx2 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx3 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx4 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx5 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx6 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx7 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx8 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx9 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx10 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx11 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx12 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx13 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.dataGridViewTextBoxColumnEx14 = new AccOpt8Main.ControlHelper.DataGridViewTextBoxColumnEx();
            this.cntxtInputRightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_CbxEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Hoka = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Cancel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_End = new System.Windows.Forms.ToolStripMenuItem();
            this.pnMainFrame.SuspendLayout();
            this.pnMonthCalendar.SuspendLayout();
            this.pnInputFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdInputControls)).BeginInit();
            this.grbxTotalFrame.SuspendLayout();
            this.pnFunctionBarShift.SuspendLayout();
            this.pnFunctionBarInput.SuspendLayout();
            this.pnFunctionBarDisp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTWND)).BeginInit();
            this.cntxtGridRightMenu.SuspendLayout();
            this.cntxtInputRightMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnMainFrame
            // 
            this.pnMainFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnMainFrame.Controls.Add(this.txtMaxByteLengthSubTextBox);
            this.pnMainFrame.Controls.Add(this.paneMaxLengthSubTextBox);
            this.pnMainFrame.Controls.Add(this.pnMonthCalendar);
            this.pnMainFrame.Controls.Add(this.pnInputFrame);
            this.pnMainFrame.Controls.Add(this.grbxTotalFrame);
            this.pnMainFrame.Controls.Add(this.pnFunctionBarShift);
            this.pnMainFrame.Controls.Add(this.pnFunctionBarInput);
            this.pnMainFrame.Controls.Add(this.pnFunctionBarDisp);
            this.pnMainFrame.Controls.Add(this.grdTWND);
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
            this.pnMainFrame.Location = new System.Drawing.Point(0, 0);
            this.pnMainFrame.Name = "pnMainFrame";
            this.pnMainFrame.Size = new System.Drawing.Size(1009, 781);
            this.pnMainFrame.TabIndex = 55;
            this.pnMainFrame.SizeChanged += new System.EventHandler(this.pnMainFrame_SizeChanged);
            // 
            // txtMaxByteLengthSubTextBox
            // 
            this.txtMaxByteLengthSubTextBox.AllowDrop = true;
            this.txtMaxByteLengthSubTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxByteLengthSubTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMaxByteLengthSubTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMaxByteLengthSubTextBox.Location = new System.Drawing.Point(638, 690);
            this.txtMaxByteLengthSubTextBox.Multiline = true;
            this.txtMaxByteLengthSubTextBox.Name = "txtMaxByteLengthSubTextBox";
            this.txtMaxByteLengthSubTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMaxByteLengthSubTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMaxByteLengthSubTextBox.Size = new System.Drawing.Size(112, 22);
            this.txtMaxByteLengthSubTextBox.TabIndex = 127;
            this.txtMaxByteLengthSubTextBox.Visible = false;
            this.txtMaxByteLengthSubTextBox.WordWrap = false;
            this.txtMaxByteLengthSubTextBox.Leave += new System.EventHandler(this.txtMaxByteLengthSubTextBox_Leave);
            this.txtMaxByteLengthSubTextBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtMaxByteLengthTextBox_MouseUp);
            // 
            // paneMaxLengthSubTextBox
            // 
            this.paneMaxLengthSubTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paneMaxLengthSubTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.paneMaxLengthSubTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.paneMaxLengthSubTextBox.Location = new System.Drawing.Point(767, 690);
            this.paneMaxLengthSubTextBox.Name = "paneMaxLengthSubTextBox";
            this.paneMaxLengthSubTextBox.Size = new System.Drawing.Size(110, 30);
            this.paneMaxLengthSubTextBox.TabIndex = 126;
            this.paneMaxLengthSubTextBox.Visible = false;
            // 
            // pnMonthCalendar
            // 
            this.pnMonthCalendar.Controls.Add(this.monthCalendar);
            this.pnMonthCalendar.Location = new System.Drawing.Point(481, 430);
            this.pnMonthCalendar.Name = "pnMonthCalendar";
            this.pnMonthCalendar.Size = new System.Drawing.Size(199, 162);
            this.pnMonthCalendar.TabIndex = 77;
            // 
            // monthCalendar
            // 
            this.monthCalendar.Location = new System.Drawing.Point(0, 0);
            this.monthCalendar.MaxDate = new System.DateTime(3000, 12, 31, 0, 0, 0, 0);
            this.monthCalendar.MinDate = new System.DateTime(1869, 1, 1, 0, 0, 0, 0);
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.TabIndex = 0;
            this.monthCalendar.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateSelected);
            this.monthCalendar.LostFocus += new System.EventHandler(this.monthCalendar_LostFocus);
            // 
            // pnInputFrame
            // 
            this.pnInputFrame.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnInputFrame.BackColor = System.Drawing.Color.Black;
            this.pnInputFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnInputFrame.Controls.Add(this.imText4);
            this.pnInputFrame.Controls.Add(this.cTxtMoney);
            this.pnInputFrame.Controls.Add(this.imMask1);
            this.pnInputFrame.Controls.Add(this.imMask0);
            this.pnInputFrame.Controls.Add(this.imText1);
            this.pnInputFrame.Controls.Add(this.labelImMask1);
            this.pnInputFrame.Controls.Add(this.fTxtArea);
            this.pnInputFrame.Controls.Add(this.cTxtPrice);
            this.pnInputFrame.Controls.Add(this.cTxtBook);
            this.pnInputFrame.Controls.Add(this.imText3);
            this.pnInputFrame.Controls.Add(this.imText2);
            this.pnInputFrame.Controls.Add(this.Combo1);
            this.pnInputFrame.Controls.Add(this.imText0);
            this.pnInputFrame.Controls.Add(this.labelImText1);
            this.pnInputFrame.Controls.Add(this.labelImText3);
            this.pnInputFrame.Controls.Add(this.labelImText2);
            this.pnInputFrame.Controls.Add(this.labelImText4);
            this.pnInputFrame.Controls.Add(this.labelcTxtBook);
            this.pnInputFrame.Controls.Add(this.labelImMask0);
            this.pnInputFrame.Controls.Add(this.labelcTxtMoney);
            this.pnInputFrame.Controls.Add(this.labelcTxtPrice);
            this.pnInputFrame.Controls.Add(this.labelfTxtArea);
            this.pnInputFrame.Controls.Add(this.labelImText0);
            this.pnInputFrame.Controls.Add(this.Combo0);
            this.pnInputFrame.Controls.Add(this.grdInputControls);
            this.pnInputFrame.Location = new System.Drawing.Point(0, 588);
            this.pnInputFrame.Name = "pnInputFrame";
            this.pnInputFrame.Size = new System.Drawing.Size(1005, 99);
            this.pnInputFrame.TabIndex = 76;
            this.pnInputFrame.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnInputFrame_MouseClick);
            // 
            // imText4
            // 
            this.imText4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imText4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.imText4.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.imText4.Location = new System.Drawing.Point(436, 74);
            this.imText4.Name = "imText4";
            this.imText4.Size = new System.Drawing.Size(117, 12);
            this.imText4.TabIndex = 10;
            this.imText4.Tag = "";
            this.imText4.TextChanged += new System.EventHandler(this.txtMaxByteLengthTextBox_TextChanged);
            this.imText4.Enter += new System.EventHandler(this.txtMaxByteLengthTextBox_Enter);
            this.imText4.Leave += new System.EventHandler(this.txtMaxByteLengthTextBox_Leave);
            this.imText4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtMaxByteLengthTextBox_MouseUp);
            // 
            // cTxtMoney
            // 
            this.cTxtMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cTxtMoney.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cTxtMoney.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cTxtMoney.Location = new System.Drawing.Point(708, 42);
            this.cTxtMoney.Name = "cTxtMoney";
            this.cTxtMoney.Size = new System.Drawing.Size(108, 12);
            this.cTxtMoney.TabIndex = 5;
            this.cTxtMoney.Tag = "";
            this.cTxtMoney.Text = "0";
            this.cTxtMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cTxtMoney.TextChanged += new System.EventHandler(this.CurrencyTextBox_TextChanged);
            this.cTxtMoney.Enter += new System.EventHandler(this.CurrencyTextBox_Enter);
            this.cTxtMoney.Leave += new System.EventHandler(this.CurrencyTextBox_Leave);
            // 
            // imMask1
            // 
            this.imMask1.AllowPromptAsInput = false;
            this.imMask1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imMask1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.imMask1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.imMask1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.imMask1.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.imMask1.Location = new System.Drawing.Point(854, 74);
            this.imMask1.Mask = "9999\\/99\\/99";
            this.imMask1.Name = "imMask1";
            this.imMask1.Size = new System.Drawing.Size(125, 12);
            this.imMask1.TabIndex = 13;
            this.imMask1.Tag = "";
            this.imMask1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.imMask1.Click += new System.EventHandler(this.MskTextBox_Click);
            this.imMask1.TextChanged += new System.EventHandler(this.MaskTextBox_TextChanged);
            this.imMask1.Enter += new System.EventHandler(this.MskTextBox_Enter);
            this.imMask1.Leave += new System.EventHandler(this.MaskTextBox_Leave);
            this.imMask1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MaskedTextBox_MouseDown);
            // 
            // imMask0
            // 
            this.imMask0.AllowPromptAsInput = false;
            this.imMask0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imMask0.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.imMask0.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.imMask0.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.imMask0.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.imMask0.Location = new System.Drawing.Point(857, 44);
            this.imMask0.Mask = "9999\\/99\\/99";
            this.imMask0.Name = "imMask0";
            this.imMask0.Size = new System.Drawing.Size(125, 16);
            this.imMask0.TabIndex = 6;
            this.imMask0.Tag = "";
            this.imMask0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.imMask0.Click += new System.EventHandler(this.MskTextBox_Click);
            this.imMask0.TextChanged += new System.EventHandler(this.MaskTextBox_TextChanged);
            this.imMask0.Enter += new System.EventHandler(this.MskTextBox_Enter);
            this.imMask0.Leave += new System.EventHandler(this.MaskTextBox_Leave);
            this.imMask0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MaskedTextBox_MouseDown);
            // 
            // imText1
            // 
            this.imText1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imText1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.imText1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.imText1.Location = new System.Drawing.Point(434, 46);
            this.imText1.Name = "imText1";
            this.imText1.Size = new System.Drawing.Size(221, 12);
            this.imText1.TabIndex = 4;
            this.imText1.Tag = "";
            this.imText1.TextChanged += new System.EventHandler(this.txtMaxByteLengthTextBox_TextChanged);
            this.imText1.Enter += new System.EventHandler(this.txtMaxByteLengthTextBox_Enter);
            this.imText1.Leave += new System.EventHandler(this.txtMaxByteLengthTextBox_Leave);
            this.imText1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtMaxByteLengthTextBox_MouseUp);
            // 
            // labelImMask1
            // 
            this.labelImMask1.BackColor = System.Drawing.SystemColors.Window;
            this.labelImMask1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImMask1.Location = new System.Drawing.Point(838, 71);
            this.labelImMask1.Name = "labelImMask1";
            this.labelImMask1.Size = new System.Drawing.Size(72, 25);
            this.labelImMask1.TabIndex = 141;
            // 
            // fTxtArea
            // 
            this.fTxtArea.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fTxtArea.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.fTxtArea.Location = new System.Drawing.Point(301, 44);
            this.fTxtArea.Name = "fTxtArea";
            this.fTxtArea.Size = new System.Drawing.Size(100, 12);
            this.fTxtArea.TabIndex = 3;
            this.fTxtArea.Text = "0.000";
            this.fTxtArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fTxtArea.TextChanged += new System.EventHandler(this.FloatTextBox_TextChanged);
            this.fTxtArea.Enter += new System.EventHandler(this.FloatTextBox_Enter);
            this.fTxtArea.Leave += new System.EventHandler(this.FloatTextBox_Leave);
            // 
            // cTxtPrice
            // 
            this.cTxtPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cTxtPrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cTxtPrice.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cTxtPrice.Location = new System.Drawing.Point(162, 72);
            this.cTxtPrice.Name = "cTxtPrice";
            this.cTxtPrice.Size = new System.Drawing.Size(108, 12);
            this.cTxtPrice.TabIndex = 8;
            this.cTxtPrice.Tag = "";
            this.cTxtPrice.Text = "0";
            this.cTxtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cTxtPrice.TextChanged += new System.EventHandler(this.CurrencyTextBox_TextChanged);
            this.cTxtPrice.Enter += new System.EventHandler(this.CurrencyTextBox_Enter);
            this.cTxtPrice.Leave += new System.EventHandler(this.CurrencyTextBox_Leave);
            // 
            // cTxtBook
            // 
            this.cTxtBook.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cTxtBook.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cTxtBook.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cTxtBook.Location = new System.Drawing.Point(298, 75);
            this.cTxtBook.Name = "cTxtBook";
            this.cTxtBook.Size = new System.Drawing.Size(108, 12);
            this.cTxtBook.TabIndex = 9;
            this.cTxtBook.Tag = "";
            this.cTxtBook.Text = "0";
            this.cTxtBook.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cTxtBook.TextChanged += new System.EventHandler(this.CurrencyTextBox_TextChanged);
            this.cTxtBook.Enter += new System.EventHandler(this.CurrencyTextBox_Enter);
            this.cTxtBook.Leave += new System.EventHandler(this.CurrencyTextBox_Leave);
            // 
            // imText3
            // 
            this.imText3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imText3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.imText3.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.imText3.Location = new System.Drawing.Point(652, 73);
            this.imText3.Name = "imText3";
            this.imText3.Size = new System.Drawing.Size(164, 12);
            this.imText3.TabIndex = 12;
            this.imText3.Tag = "";
            this.imText3.TextChanged += new System.EventHandler(this.txtMaxByteLengthTextBox_TextChanged);
            this.imText3.Enter += new System.EventHandler(this.txtMaxByteLengthTextBox_Enter);
            this.imText3.Leave += new System.EventHandler(this.txtMaxByteLengthTextBox_Leave);
            this.imText3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtMaxByteLengthTextBox_MouseUp);
            // 
            // imText2
            // 
            this.imText2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imText2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.imText2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.imText2.Location = new System.Drawing.Point(512, 75);
            this.imText2.Name = "imText2";
            this.imText2.Size = new System.Drawing.Size(116, 12);
            this.imText2.TabIndex = 11;
            this.imText2.Tag = "";
            this.imText2.TextChanged += new System.EventHandler(this.txtMaxByteLengthTextBox_TextChanged);
            this.imText2.Enter += new System.EventHandler(this.txtMaxByteLengthTextBox_Enter);
            this.imText2.Leave += new System.EventHandler(this.txtMaxByteLengthTextBox_Leave);
            this.imText2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtMaxByteLengthTextBox_MouseUp);
            // 
            // Combo1
            // 
            this.Combo1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Combo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combo1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Combo1.FormattingEnabled = true;
            this.Combo1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Combo1.IntegralHeight = false;
            this.Combo1.Location = new System.Drawing.Point(11, 72);
            this.Combo1.Name = "Combo1";
            this.Combo1.Size = new System.Drawing.Size(129, 20);
            this.Combo1.TabIndex = 7;
            this.Combo1.Tag = "";
            this.Combo1.DropDown += new System.EventHandler(this.cbxDropDown);
            this.Combo1.Leave += new System.EventHandler(this.Combo1_Leave);
            // 
            // imText0
            // 
            this.imText0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imText0.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.imText0.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.imText0.Location = new System.Drawing.Point(162, 43);
            this.imText0.Name = "imText0";
            this.imText0.Size = new System.Drawing.Size(108, 12);
            this.imText0.TabIndex = 2;
            this.imText0.Tag = "";
            this.imText0.TextChanged += new System.EventHandler(this.txtMaxByteLengthTextBox_TextChanged);
            this.imText0.Enter += new System.EventHandler(this.txtMaxByteLengthTextBox_Enter);
            this.imText0.Leave += new System.EventHandler(this.txtMaxByteLengthTextBox_Leave);
            this.imText0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtMaxByteLengthTextBox_MouseUp);
            // 
            // labelImText1
            // 
            this.labelImText1.BackColor = System.Drawing.SystemColors.Window;
            this.labelImText1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImText1.Location = new System.Drawing.Point(434, 42);
            this.labelImText1.Name = "labelImText1";
            this.labelImText1.Size = new System.Drawing.Size(174, 25);
            this.labelImText1.TabIndex = 140;
            // 
            // labelImText3
            // 
            this.labelImText3.BackColor = System.Drawing.SystemColors.Window;
            this.labelImText3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImText3.Location = new System.Drawing.Point(717, 73);
            this.labelImText3.Name = "labelImText3";
            this.labelImText3.Size = new System.Drawing.Size(72, 25);
            this.labelImText3.TabIndex = 139;
            // 
            // labelImText2
            // 
            this.labelImText2.BackColor = System.Drawing.SystemColors.Window;
            this.labelImText2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImText2.Location = new System.Drawing.Point(512, 67);
            this.labelImText2.Name = "labelImText2";
            this.labelImText2.Size = new System.Drawing.Size(72, 25);
            this.labelImText2.TabIndex = 138;
            // 
            // labelImText4
            // 
            this.labelImText4.BackColor = System.Drawing.SystemColors.Window;
            this.labelImText4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImText4.Location = new System.Drawing.Point(428, 71);
            this.labelImText4.Name = "labelImText4";
            this.labelImText4.Size = new System.Drawing.Size(72, 25);
            this.labelImText4.TabIndex = 143;
            // 
            // labelcTxtBook
            // 
            this.labelcTxtBook.BackColor = System.Drawing.SystemColors.Window;
            this.labelcTxtBook.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelcTxtBook.Location = new System.Drawing.Point(296, 72);
            this.labelcTxtBook.Name = "labelcTxtBook";
            this.labelcTxtBook.Size = new System.Drawing.Size(72, 25);
            this.labelcTxtBook.TabIndex = 137;
            // 
            // labelImMask0
            // 
            this.labelImMask0.BackColor = System.Drawing.SystemColors.Window;
            this.labelImMask0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImMask0.Location = new System.Drawing.Point(838, 39);
            this.labelImMask0.Name = "labelImMask0";
            this.labelImMask0.Size = new System.Drawing.Size(72, 25);
            this.labelImMask0.TabIndex = 135;
            // 
            // labelcTxtMoney
            // 
            this.labelcTxtMoney.BackColor = System.Drawing.SystemColors.Window;
            this.labelcTxtMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelcTxtMoney.Location = new System.Drawing.Point(717, 39);
            this.labelcTxtMoney.Name = "labelcTxtMoney";
            this.labelcTxtMoney.Size = new System.Drawing.Size(72, 25);
            this.labelcTxtMoney.TabIndex = 134;
            // 
            // labelcTxtPrice
            // 
            this.labelcTxtPrice.BackColor = System.Drawing.SystemColors.Window;
            this.labelcTxtPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelcTxtPrice.Location = new System.Drawing.Point(162, 71);
            this.labelcTxtPrice.Name = "labelcTxtPrice";
            this.labelcTxtPrice.Size = new System.Drawing.Size(72, 25);
            this.labelcTxtPrice.TabIndex = 133;
            // 
            // labelfTxtArea
            // 
            this.labelfTxtArea.BackColor = System.Drawing.SystemColors.Window;
            this.labelfTxtArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelfTxtArea.Location = new System.Drawing.Point(301, 42);
            this.labelfTxtArea.Name = "labelfTxtArea";
            this.labelfTxtArea.Size = new System.Drawing.Size(72, 25);
            this.labelfTxtArea.TabIndex = 132;
            // 
            // labelImText0
            // 
            this.labelImText0.BackColor = System.Drawing.SystemColors.Window;
            this.labelImText0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImText0.Location = new System.Drawing.Point(162, 43);
            this.labelImText0.Name = "labelImText0";
            this.labelImText0.Size = new System.Drawing.Size(72, 25);
            this.labelImText0.TabIndex = 131;
            // 
            // Combo0
            // 
            this.Combo0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Combo0.BackColor = System.Drawing.SystemColors.Window;
            this.Combo0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combo0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Combo0.FormattingEnabled = true;
            this.Combo0.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Combo0.IntegralHeight = false;
            this.Combo0.Location = new System.Drawing.Point(11, 46);
            this.Combo0.Name = "Combo0";
            this.Combo0.Size = new System.Drawing.Size(129, 20);
            this.Combo0.TabIndex = 1;
            this.Combo0.Tag = "";
            this.Combo0.DropDown += new System.EventHandler(this.cbxDropDown);
            this.Combo0.Leave += new System.EventHandler(this.Combo0_Leave);
            // 
            // grdInputControls
            // 
            this.grdInputControls.AllowDrop = true;
            this.grdInputControls.AllowUserToAddRows = false;
            this.grdInputControls.AllowUserToDeleteRows = false;
            this.grdInputControls.AllowUserToResizeColumns = false;
            this.grdInputControls.AllowUserToResizeRows = false;
            this.grdInputControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdInputControls.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdInputControls.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.grdInputControls.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdInputControls.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdInputControls.ColumnHeadersHeight = 35;
            this.grdInputControls.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdInputControls.ColumnHeadersVisible = false;
            this.grdInputControls.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InputColumn0,
            this.InputColumn1,
            this.InputColumn2,
            this.InputColumn3,
            this.InputColumn4,
            this.InputColumn5,
            this.InputColumn6});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdInputControls.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdInputControls.Enabled = false;
            this.grdInputControls.EnableHeadersVisualStyles = false;
            this.grdInputControls.GridColor = System.Drawing.Color.Black;
            this.grdInputControls.Location = new System.Drawing.Point(0, 0);
            this.grdInputControls.Name = "grdInputControls";
            this.grdInputControls.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdInputControls.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdInputControls.RowHeadersVisible = false;
            this.grdInputControls.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdInputControls.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.grdInputControls.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grdInputControls.RowTemplate.Height = 23;
            this.grdInputControls.RowTemplate.ReadOnly = true;
            this.grdInputControls.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.grdInputControls.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdInputControls.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.ColumnHeaderSelect;
            this.grdInputControls.Size = new System.Drawing.Size(1003, 36);
            this.grdInputControls.TabIndex = 79;
            // 
            // InputColumn0
            // 
            this.InputColumn0.HeaderText = "";
            this.InputColumn0.Name = "InputColumn0";
            this.InputColumn0.ReadOnly = true;
            this.InputColumn0.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // InputColumn1
            // 
            this.InputColumn1.HeaderText = "";
            this.InputColumn1.Name = "InputColumn1";
            this.InputColumn1.ReadOnly = true;
            this.InputColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // InputColumn2
            // 
            this.InputColumn2.HeaderText = "";
            this.InputColumn2.Name = "InputColumn2";
            this.InputColumn2.ReadOnly = true;
            this.InputColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // InputColumn3
            // 
            this.InputColumn3.HeaderText = "";
            this.InputColumn3.Name = "InputColumn3";
            this.InputColumn3.ReadOnly = true;
            this.InputColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // InputColumn4
            // 
            this.InputColumn4.HeaderText = "";
            this.InputColumn4.Name = "InputColumn4";
            this.InputColumn4.ReadOnly = true;
            this.InputColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // InputColumn5
            // 
            this.InputColumn5.HeaderText = "";
            this.InputColumn5.Name = "InputColumn5";
            this.InputColumn5.ReadOnly = true;
            this.InputColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // InputColumn6
            // 
            this.InputColumn6.HeaderText = "";
            this.InputColumn6.Name = "InputColumn6";
            this.InputColumn6.ReadOnly = true;
            this.InputColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // grbxTotalFrame
            // 
            this.grbxTotalFrame.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbxTotalFrame.Controls.Add(this.label2);
            this.grbxTotalFrame.Controls.Add(this.lblTotalMoney);
            this.grbxTotalFrame.Controls.Add(this.label1);
            this.grbxTotalFrame.Controls.Add(this.lblTotalPrice);
            this.grbxTotalFrame.Controls.Add(this.lblKingaku);
            this.grbxTotalFrame.Controls.Add(this.lblTotalBook);
            this.grbxTotalFrame.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grbxTotalFrame.Location = new System.Drawing.Point(0, 718);
            this.grbxTotalFrame.Name = "grbxTotalFrame";
            this.grbxTotalFrame.Size = new System.Drawing.Size(1009, 53);
            this.grbxTotalFrame.TabIndex = 56;
            this.grbxTotalFrame.TabStop = false;
            this.grbxTotalFrame.Text = "合計";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label2.Location = new System.Drawing.Point(470, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 14);
            this.label2.TabIndex = 15;
            this.label2.Text = "取得（処分）価額";
            // 
            // lblTotalMoney
            // 
            this.lblTotalMoney.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalMoney.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalMoney.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTotalMoney.Location = new System.Drawing.Point(316, 9);
            this.lblTotalMoney.Name = "lblTotalMoney";
            this.lblTotalMoney.Size = new System.Drawing.Size(145, 20);
            this.lblTotalMoney.TabIndex = 14;
            this.lblTotalMoney.Text = "0";
            this.lblTotalMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotalMoney.TextChanged += new System.EventHandler(this.TotalMoney_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label1.Location = new System.Drawing.Point(237, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 13;
            this.label1.Text = "期末現在高";
            // 
            // lblTotalPrice
            // 
            this.lblTotalPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalPrice.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTotalPrice.Location = new System.Drawing.Point(578, 9);
            this.lblTotalPrice.Name = "lblTotalPrice";
            this.lblTotalPrice.Size = new System.Drawing.Size(145, 20);
            this.lblTotalPrice.TabIndex = 12;
            this.lblTotalPrice.Text = "0";
            this.lblTotalPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotalPrice.TextChanged += new System.EventHandler(this.TotalMoney_TextChanged);
            // 
            // lblKingaku
            // 
            this.lblKingaku.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKingaku.AutoSize = true;
            this.lblKingaku.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblKingaku.Location = new System.Drawing.Point(723, 11);
            this.lblKingaku.Name = "lblKingaku";
            this.lblKingaku.Size = new System.Drawing.Size(130, 14);
            this.lblKingaku.TabIndex = 11;
            this.lblKingaku.Text = "異動直前の帳簿価額";
            // 
            // lblTotalBook
            // 
            this.lblTotalBook.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalBook.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalBook.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTotalBook.Location = new System.Drawing.Point(855, 9);
            this.lblTotalBook.Name = "lblTotalBook";
            this.lblTotalBook.Size = new System.Drawing.Size(145, 20);
            this.lblTotalBook.TabIndex = 10;
            this.lblTotalBook.Text = "0";
            this.lblTotalBook.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotalBook.TextChanged += new System.EventHandler(this.TotalMoney_TextChanged);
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
            this.pnFunctionBarShift.Location = new System.Drawing.Point(5, 44);
            this.pnFunctionBarShift.Margin = new System.Windows.Forms.Padding(0);
            this.pnFunctionBarShift.Name = "pnFunctionBarShift";
            this.pnFunctionBarShift.Size = new System.Drawing.Size(856, 23);
            this.pnFunctionBarShift.TabIndex = 0;
            // 
            // btnF11Shift
            // 
            this.btnF11Shift.Enabled = false;
            this.btnF11Shift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF11Shift.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF11Shift.Location = new System.Drawing.Point(721, 1);
            this.btnF11Shift.Name = "btnF11Shift";
            this.btnF11Shift.Size = new System.Drawing.Size(67, 21);
            this.btnF11Shift.TabIndex = 0;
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
            this.btnF10Shift.TabIndex = 0;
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
            this.btnF2Shift.TabIndex = 0;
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
            this.btnF6Shift.TabIndex = 0;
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
            this.btnF7Shift.TabIndex = 0;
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
            this.btnF5Shift.TabIndex = 0;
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
            this.btnF3Shift.TabIndex = 0;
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
            this.btnF4Shift.TabIndex = 0;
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
            this.btnF8Shift.TabIndex = 0;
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
            this.btnF12Shift.TabIndex = 0;
            this.btnF12Shift.TabStop = false;
            this.btnF12Shift.Tag = "";
            this.btnF12Shift.UseVisualStyleBackColor = true;
            this.btnF12Shift.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF1Shift
            // 
            this.btnF1Shift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF1Shift.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF1Shift.Location = new System.Drawing.Point(1, 1);
            this.btnF1Shift.Name = "btnF1Shift";
            this.btnF1Shift.Size = new System.Drawing.Size(67, 21);
            this.btnF1Shift.TabIndex = 0;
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
            this.btnF9Shift.TabIndex = 0;
            this.btnF9Shift.TabStop = false;
            this.btnF9Shift.UseVisualStyleBackColor = true;
            this.btnF9Shift.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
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
            this.pnFunctionBarInput.Location = new System.Drawing.Point(4, 57);
            this.pnFunctionBarInput.Margin = new System.Windows.Forms.Padding(0);
            this.pnFunctionBarInput.Name = "pnFunctionBarInput";
            this.pnFunctionBarInput.Size = new System.Drawing.Size(856, 23);
            this.pnFunctionBarInput.TabIndex = 0;
            // 
            // btnF11Input
            // 
            this.btnF11Input.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF11Input.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF11Input.Location = new System.Drawing.Point(721, 1);
            this.btnF11Input.Name = "btnF11Input";
            this.btnF11Input.Size = new System.Drawing.Size(67, 21);
            this.btnF11Input.TabIndex = 0;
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
            this.btnF6Input.TabIndex = 0;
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
            this.btnF10Input.TabIndex = 0;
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
            this.btnF9Input.TabIndex = 0;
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
            this.btnF2Input.TabIndex = 0;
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
            this.btnF1Input.TabIndex = 0;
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
            this.btnF12Input.TabIndex = 0;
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
            this.btnF7Input.TabIndex = 0;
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
            this.btnF8Input.TabIndex = 0;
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
            this.btnF4Input.TabIndex = 0;
            this.btnF4Input.TabStop = false;
            this.btnF4Input.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnF4Input.UseVisualStyleBackColor = true;
            this.btnF4Input.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // btnF3Input
            // 
            this.btnF3Input.Enabled = false;
            this.btnF3Input.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF3Input.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF3Input.Location = new System.Drawing.Point(135, 1);
            this.btnF3Input.Name = "btnF3Input";
            this.btnF3Input.Size = new System.Drawing.Size(67, 21);
            this.btnF3Input.TabIndex = 0;
            this.btnF3Input.TabStop = false;
            this.btnF3Input.UseVisualStyleBackColor = true;
            this.btnF3Input.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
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
            this.pnFunctionBarDisp.Location = new System.Drawing.Point(2, 2);
            this.pnFunctionBarDisp.Margin = new System.Windows.Forms.Padding(0);
            this.pnFunctionBarDisp.Name = "pnFunctionBarDisp";
            this.pnFunctionBarDisp.Size = new System.Drawing.Size(856, 23);
            this.pnFunctionBarDisp.TabIndex = 0;
            // 
            // btnF11Disp
            // 
            this.btnF11Disp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF11Disp.Font = new System.Drawing.Font("MS UI Gothic", 8.5F);
            this.btnF11Disp.Location = new System.Drawing.Point(721, 1);
            this.btnF11Disp.Name = "btnF11Disp";
            this.btnF11Disp.Size = new System.Drawing.Size(67, 21);
            this.btnF11Disp.TabIndex = 0;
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
            this.btnF7Disp.TabIndex = 0;
            this.btnF7Disp.TabStop = false;
            this.btnF7Disp.Text = "挿入";
            this.btnF7Disp.UseVisualStyleBackColor = true;
            this.btnF7Disp.Click += new System.EventHandler(this.btnF7Disp_Click);
            this.btnF7Disp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnF7Disp.Leave += new System.EventHandler(this.btnF7Disp_Leave);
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
            this.btnF8Disp.TabIndex = 0;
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
            this.btnF1Disp.TabIndex = 0;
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
            this.btnF9Disp.TabIndex = 0;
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
            this.btnF12Disp.TabIndex = 0;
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
            this.btnF5Disp.TabIndex = 0;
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
            this.btnF6Disp.TabIndex = 0;
            this.btnF6Disp.TabStop = false;
            this.btnF6Disp.Text = "移動";
            this.btnF6Disp.UseVisualStyleBackColor = true;
            this.btnF6Disp.Click += new System.EventHandler(this.btnF6Disp_Click);
            this.btnF6Disp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            // 
            // grdTWND
            // 
            this.grdTWND.AllowDrop = true;
            this.grdTWND.AllowUserToAddRows = false;
            this.grdTWND.AllowUserToDeleteRows = false;
            this.grdTWND.AllowUserToResizeColumns = false;
            this.grdTWND.AllowUserToResizeRows = false;
            this.grdTWND.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTWND.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdTWND.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdTWND.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.grdTWND.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdTWND.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.grdTWND.ColumnHeadersHeight = 35;
            this.grdTWND.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdTWND.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column0,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdTWND.DefaultCellStyle = dataGridViewCellStyle6;
            this.grdTWND.EnableHeadersVisualStyles = false;
            this.grdTWND.Location = new System.Drawing.Point(1, 90);
            this.grdTWND.Name = "grdTWND";
            this.grdTWND.ReadOnly = true;
            this.grdTWND.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdTWND.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.grdTWND.RowHeadersVisible = false;
            this.grdTWND.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdTWND.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.grdTWND.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grdTWND.RowTemplate.Height = 23;
            this.grdTWND.RowTemplate.ReadOnly = true;
            this.grdTWND.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.grdTWND.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdTWND.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdTWND.Size = new System.Drawing.Size(1004, 483);
            this.grdTWND.TabIndex = 12;
            this.grdTWND.Tag = "2";
            this.grdTWND.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grdTWND_CellPainting);
            this.grdTWND.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTWND_RowEnter);
            this.grdTWND.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdTWNDRowLine_Scroll);
            this.grdTWND.SelectionChanged += new System.EventHandler(this.grdTWND_SelectionChanged);
            this.grdTWND.Paint += new System.Windows.Forms.PaintEventHandler(this.grdTWND_Paint);
            this.grdTWND.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdTWND_KeyDown);
            this.grdTWND.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdTWND_MouseClick);
            this.grdTWND.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grdTWND_MouseDoubleClick);
            this.grdTWND.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.grdTWND_MouseWheel);
            // 
            // Column0
            // 
            this.Column0.HeaderText = "";
            this.Column0.Name = "Column0";
            this.Column0.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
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
            // cntxtGridRightMenu
            // 
            this.cntxtGridRightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.cntxtGridRightMenu.Name = "cntxtRightMenu";
            this.cntxtGridRightMenu.Size = new System.Drawing.Size(130, 258);
            this.cntxtGridRightMenu.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cntxtGridRightMenu_PreviewKeyDown);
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
            this.mnu_PRINT.Click += new System.EventHandler(this.mnu_PRINT_Click);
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
            this.mnu_MINITOTAL.Click += new System.EventHandler(this.mnu_MINITOTAL_Click);
            // 
            // mnu_SORT
            // 
            this.mnu_SORT.Name = "mnu_SORT";
            this.mnu_SORT.ShowShortcutKeys = false;
            this.mnu_SORT.Size = new System.Drawing.Size(129, 22);
            this.mnu_SORT.Text = "並べ替え(&S)";
            this.mnu_SORT.Click += new System.EventHandler(this.mnu_SORT_Click);
            // 
            // mnu_RESET
            // 
            this.mnu_RESET.Name = "mnu_RESET";
            this.mnu_RESET.ShowShortcutKeys = false;
            this.mnu_RESET.Size = new System.Drawing.Size(129, 22);
            this.mnu_RESET.Text = "元に戻す(&R)";
            this.mnu_RESET.Click += new System.EventHandler(this.mnu_RESET_Click);
            // 
            // Dotimer
            // 
            this.Dotimer.Tick += new System.EventHandler(this.Dotimer_Tick);
            // 
            // dataGridViewTextBoxColumnEx1
            // 
            this.dataGridViewTextBoxColumnEx1.HeaderText = "";
            this.dataGridViewTextBoxColumnEx1.Name = "dataGridViewTextBoxColumnEx1";
            this.dataGridViewTextBoxColumnEx1.ReadOnly = true;
            this.dataGridViewTextBoxColumnEx1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumnEx1.Width = 142;
            // 
            // dataGridViewTextBoxColumnEx2
            // 
            this.dataGridViewTextBoxColumnEx2.HeaderText = "";
            this.dataGridViewTextBoxColumnEx2.Name = "dataGridViewTextBoxColumnEx2";
            this.dataGridViewTextBoxColumnEx2.ReadOnly = true;
            this.dataGridViewTextBoxColumnEx2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumnEx2.Width = 142;
            // 
            // dataGridViewTextBoxColumnEx3
            // 
            this.dataGridViewTextBoxColumnEx3.HeaderText = "";
            this.dataGridViewTextBoxColumnEx3.Name = "dataGridViewTextBoxColumnEx3";
            this.dataGridViewTextBoxColumnEx3.ReadOnly = true;
            this.dataGridViewTextBoxColumnEx3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumnEx3.Width = 142;
            // 
            // dataGridViewTextBoxColumnEx4
            // 
            this.dataGridViewTextBoxColumnEx4.HeaderText = "";
            this.dataGridViewTextBoxColumnEx4.Name = "dataGridViewTextBoxColumnEx4";
            this.dataGridViewTextBoxColumnEx4.ReadOnly = true;
            this.dataGridViewTextBoxColumnEx4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumnEx4.Width = 142;
            // 
            // dataGridViewTextBoxColumnEx5
            // 
            this.dataGridViewTextBoxColumnEx5.HeaderText = "";
            this.dataGridViewTextBoxColumnEx5.Name = "dataGridViewTextBoxColumnEx5";
            this.dataGridViewTextBoxColumnEx5.ReadOnly = true;
            this.dataGridViewTextBoxColumnEx5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumnEx5.Width = 142;
            // 
            // dataGridViewTextBoxColumnEx6
            // 
            this.dataGridViewTextBoxColumnEx6.HeaderText = "";
            this.dataGridViewTextBoxColumnEx6.Name = "dataGridViewTextBoxColumnEx6";
            this.dataGridViewTextBoxColumnEx6.ReadOnly = true;
            this.dataGridViewTextBoxColumnEx6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumnEx6.Width = 142;
            // 
            // dataGridViewTextBoxColumnEx7
            // 
            this.dataGridViewTextBoxColumnEx7.HeaderText = "";
            this.dataGridViewTextBoxColumnEx7.Name = "dataGridViewTextBoxColumnEx7";
            this.dataGridViewTextBoxColumnEx7.ReadOnly = true;
            this.dataGridViewTextBoxColumnEx7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumnEx7.Width = 142;
            // 
            // dataGridViewTextBoxColumnEx8
            // 
            this.dataGridViewTextBoxColumnEx8.HeaderText = "";
            this.dataGridViewTextBoxColumnEx8.Name = "dataGridViewTextBoxColumnEx8";
            this.dataGridViewTextBoxColumnEx8.ReadOnly = true;
            this.dataGridViewTextBoxColumnEx8.Width = 142;
            // 
            // dataGridViewTextBoxColumnEx9
            // 
            this.dataGridViewTextBoxColumnEx9.HeaderText = "";
            this.dataGridViewTextBoxColumnEx9.Name = "dataGridViewTextBoxColumnEx9";
            this.dataGridViewTextBoxColumnEx9.ReadOnly = true;
            this.dataGridViewTextBoxColumnEx9.Width = 143;
            // 
            // dataGridViewTextBoxColumnEx10
            // 
            this.dataGridViewTextBoxColumnEx10.HeaderText = "";
            this.dataGridViewTextBoxColumnEx10.Name = "dataGridViewTextBoxColumnEx10";
            this.dataGridViewTextBoxColumnEx10.ReadOnly = true;
            this.dataGridViewTextBoxColumnEx10.Width = 142;
            // 
            // dataGridViewTextBoxColumnEx11
            // 
            this.dataGridViewTextBoxColumnEx11.HeaderText = "";
            this.dataGridViewTextBoxColumnEx11.Name = "dataGridViewTextBoxColumnEx11";
            this.dataGridViewTextBoxColumnEx11.ReadOnly = true;
            this.dataGridViewTextBoxColumnEx11.Width = 143;
            // 
            // dataGridViewTextBoxColumnEx12
            // 
            this.dataGridViewTextBoxColumnEx12.HeaderText = "";
            this.dataGridViewTextBoxColumnEx12.Name = "dataGridViewTextBoxColumnEx12";
            this.dataGridViewTextBoxColumnEx12.ReadOnly = true;
            this.dataGridViewTextBoxColumnEx12.Width = 142;
            // 
            // dataGridViewTextBoxColumnEx13
            // 
            this.dataGridViewTextBoxColumnEx13.HeaderText = "";
            this.dataGridViewTextBoxColumnEx13.Name = "dataGridViewTextBoxColumnEx13";
            this.dataGridViewTextBoxColumnEx13.ReadOnly = true;
            this.dataGridViewTextBoxColumnEx13.Width = 143;
            // 
            // dataGridViewTextBoxColumnEx14
            // 
            this.dataGridViewTextBoxColumnEx14.HeaderText = "";
            this.dataGridViewTextBoxColumnEx14.Name = "dataGridViewTextBoxColumnEx14";
            this.dataGridViewTextBoxColumnEx14.ReadOnly = true;
            this.dataGridViewTextBoxColumnEx14.Width = 142;
            // 
            // cntxtInputRightMenu
            // 
            this.cntxtInputRightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_CbxEdit,
            this.mnu_Hoka,
            this.mnu_Cancel,
            this.mnu_End});
            this.cntxtInputRightMenu.Name = "cntxtRightMenu";
            this.cntxtInputRightMenu.Size = new System.Drawing.Size(135, 92);
            this.cntxtInputRightMenu.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cntxtInputRightMenu_PreviewKeyDown);
            // 
            // mnu_CbxEdit
            // 
            this.mnu_CbxEdit.Name = "mnu_CbxEdit";
            this.mnu_CbxEdit.ShowShortcutKeys = false;
            this.mnu_CbxEdit.Size = new System.Drawing.Size(134, 22);
            this.mnu_CbxEdit.Text = "項目編集(&I)";
            this.mnu_CbxEdit.Click += new System.EventHandler(this.Mnu_CbxEdit_Click);
            // 
            // mnu_Hoka
            // 
            this.mnu_Hoka.Enabled = false;
            this.mnu_Hoka.Name = "mnu_Hoka";
            this.mnu_Hoka.Size = new System.Drawing.Size(134, 22);
            this.mnu_Hoka.Text = "その他行(&O)";
            // 
            // mnu_Cancel
            // 
            this.mnu_Cancel.Name = "mnu_Cancel";
            this.mnu_Cancel.ShowShortcutKeys = false;
            this.mnu_Cancel.Size = new System.Drawing.Size(134, 22);
            this.mnu_Cancel.Text = "キャンセル(&C)";
            this.mnu_Cancel.Click += new System.EventHandler(this.Mnu_Cancel_Click);
            // 
            // mnu_End
            // 
            this.mnu_End.Name = "mnu_End";
            this.mnu_End.ShowShortcutKeys = false;
            this.mnu_End.Size = new System.Drawing.Size(134, 22);
            this.mnu_End.Text = "登録(&S)";
            this.mnu_End.Click += new System.EventHandler(this.Mnu_End_Click);
            // 
            // F08TWND
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1005, 749);
            this.Controls.Add(this.pnMainFrame);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(871, 539);
            this.Name = "F08TWND";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Deactivate += new System.EventHandler(this.TWND_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TWND_FormClosing);
            this.Load += new System.EventHandler(this.TWND_FormLoading);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TWND_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TWND_KeyUp);
            this.Move += new System.EventHandler(this.TWND_Move);
            this.Resize += new System.EventHandler(this.TWND_Resize);
            this.pnMainFrame.ResumeLayout(false);
            this.pnMainFrame.PerformLayout();
            this.pnMonthCalendar.ResumeLayout(false);
            this.pnInputFrame.ResumeLayout(false);
            this.pnInputFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdInputControls)).EndInit();
            this.grbxTotalFrame.ResumeLayout(false);
            this.grbxTotalFrame.PerformLayout();
            this.pnFunctionBarShift.ResumeLayout(false);
            this.pnFunctionBarInput.ResumeLayout(false);
            this.pnFunctionBarDisp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTWND)).EndInit();
            this.cntxtGridRightMenu.ResumeLayout(false);
            this.cntxtInputRightMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
