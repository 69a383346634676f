/*
 * Icon button made of a panel holding an icon label and a function-key label. Clicks on either
 * label raise ButtonClick with the button itself as sender, and entering the control or either
 * label shows the base tooltip. Until SetFont succeeds, the icon label shows the E_ICON name;
 * SetFont loads the icon font through InitFont and replaces that text with the glyph from GetChar
 * at UpIconSize. The active and inactive colors show only when SetActive is called.
 */
using System.Windows.Forms;
using System;
using System.Drawing.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Evnevo.EV1.UControl
{
    using System.Drawing;

    //================================================================================
    //! @defgroup EpViewerUc ボタン群ビジュアルツールコントロール
    //! EpViewer本体で利用するビジュアルツールコントロール群
    //================================================================================

    // ***********************************************************
    // ユーザーコントロール = アイコン＆ファンクション＆イベントボタン ==> EpViewer新 用
    //
    // 概要：
    // EpViewer本体で利用するビジュアルツールコントロールの続とユーザコントロール。
    //      
    /// @ingroup EpViewerUc
    /// @brief アイコン＆ファンクション＆イベントボタンコントロール
    /// @details アイコン＆ファンクション＆イベントボタンのコントロール<br>
    /// ビジュアルツールコントロールとは、Windows系ユーザーコントロール。
    ///     
    /// @version v1.0 
    public class UcIconButton : UcButtonBase
    {
        // フィールド
        private bool _dispFuncKey = true;
        /// <summary>
        /// Icon font size in points, read only by SetFont, so a change needs another SetFont call.
        /// </summary>
        private int _iconSize = 20;
        private int _fontSizeFunc = 10;
        private Keys _funcKeys;
        /// <summary>
        /// Records the last state; setting it through UpIsActive alone does not recolor the
        /// control.
        /// </summary>
        private bool _isActive;
        private Color _actForeColor = Color.White;
        private Color _actBackColor = Color.CornflowerBlue;
        private Color _nonActForeColor = Color.White;
        private Color _nonActBackColor = Color.Gray;
        private E_ICON _icon;

        // コントロール
        private IContainer components;
        /// <summary>
        /// lblFunc is docked to the bottom and lblIcon fills the rest of pnlMain: at the designed
        /// 57 by 54 size, the 16-pixel key label sits at y 38 and the icon label gets 54 − 16 = 38
        /// pixels.
        /// </summary>
        private Label lblFunc;
        private Panel pnlMain;
        private Label lblIcon;

        /// <summary>
        /// アイコン
        /// </summary>
        [Browsable(true), Description("アイコンを指定します。")]
        public E_ICON UpIcon
        {
            get { return _icon; }
            set
            {
                _icon = value;
                // Before SetFont the label shows the enum name, such as CLOSE; SetFont later
                // replaces it with the glyph.
                this.lblIcon.Text = _icon.ToString();
            }
        }

        /// <summary>
        /// ファンクションキー
        /// </summary>
        [Browsable(true), Description("ファンクションキーを指定します。[Ctrl+??]")]
        public Keys UpFuncKey
        {
            get { return _funcKeys; }
            set
            {
                _funcKeys = value;
                // The label text comes from GetFuncKeyString, so Control|F shows "Ctrl+F".
                this.lblFunc.Text = GetFuncKeyString(_funcKeys);
            }
        }

        /// <summary>
        /// 表示有無
        /// </summary>
        [Browsable(true), Description("ファンクションキー表示有無")]
        public bool UpDispFuncKey
        {
            get { return _dispFuncKey; }
            set
            {
                _dispFuncKey = value;
                this.lblFunc.Visible = _dispFuncKey;
            }
        }

        /// <summary>
        /// アイコンのフォントサイズ
        /// </summary>
        [Browsable(true), Description("アイコンのフォントサイズ")]
        public int UpIconSize
        {
            get { return _iconSize; }
            set { _iconSize = value; }
        }

        /// <summary>
        /// ファンクションのフォントサイズ
        /// </summary>
        [Browsable(true), Description("ファンクションのフォントサイズ")]
        public int UpFontSizeFunc
        {
            get { return _fontSizeFunc; }
            set
            {
                _fontSizeFunc = value;
                // Keeps the label's font family and changes only the size, always in Regular
                // style.
                var funcFont = new Font(this.lblFunc.Font.FontFamily, _fontSizeFunc, FontStyle.Regular);
                this.lblFunc.Font = funcFont;
            }
        }

        /// <summary>
        /// 選択状態
        /// </summary>
        [Browsable(true), Description("選択状態")]
        public bool UpIsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        /// <summary>
        /// 選択状態の前景色
        /// </summary>
        [Browsable(true), Description("選択状態の背景色")]
        public Color UpActForeColor
        {
            get { return _actForeColor; }
            set { _actForeColor = value; }
        }

        /// <summary>
        /// 選択状態の背景色
        /// </summary>
        [Browsable(true), Description("選択状態の背景色")]
        public Color UpActBackColor
        {
            get { return _actBackColor; }
            set { _actBackColor = value; }
        }

        /// <summary>
        /// 非選択状態の前景色
        /// </summary>
        [Browsable(true), Description("非選択状態の背景色")]
        public Color UpNonActForeColor
        {
            get { return _nonActForeColor; }
            set { _nonActForeColor = value; }
        }

        /// <summary>
        /// 非選択状態の背景色
        /// </summary>
        [Browsable(true), Description("非選択状態の背景色")]
        public Color UpNonActBackColor
        {
            get { return _nonActBackColor; }
            set { _nonActBackColor = value; }
        }

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UcIconButton()
        {
            InitializeComponent();

            // The two labels together cover pnlMain, so their click handlers are what make the
            // button respond to clicks.
            this.lblIcon.Click += new System.EventHandler(this.BtnFnc_Click);
            this.lblFunc.Click += new System.EventHandler(this.BtnFnc_Click);

            // Each label passes itself as sender, so moving between the two labels counts as a new
            // control in ShowTipHelp and shows the tip again.
            this.MouseEnter += EV_MouseEnter;
            this.lblIcon.MouseEnter += EV_MouseEnter;

            this.lblFunc.MouseEnter += EV_MouseEnter;
        }

        /// <summary>
        /// クリックされた時のイベント。
        /// </summary>
        public event System.EventHandler ButtonClick;

        /// <summary>
        /// ButtonClickイベントを発生させる
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnButtonClicked(EventArgs e)
        {
            // ButtonClickを起こす
            if (ButtonClick != null)
            {
                // Raised with this button as sender rather than the label that was clicked.
                ButtonClick(this, e);
            }
        }

        /// <summary>
        /// ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFnc_Click(object sender, EventArgs e)
        {
            this.OnButtonClicked(e);
        }

        /// <summary>
        /// マウスオーバー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EV_MouseEnter(object sender, EventArgs e)
        {
            this.ShowTipHelp((Control)sender);
        }

        /// <summary>
        /// アイコンフォント設定
        /// </summary>
        public void SetFont()
        {
            // In design mode the enum name stays as the icon text, and it also stays when InitFont
            // fails.
            if (this._designMode)
            {
                return;
            }
            else
            {
                if (this.InitFont())
                {
                    // Families[0] is the single family that InitFont added from the chosen font
                    // file.
                    var iconFont = new Font(this._fontCollection.Families[0], this._iconSize, FontStyle.Regular);
                    this.lblIcon.Font = iconFont;
                    this.lblIcon.Text = GetChar(this._icon);
                }
            }
        }

        /// <summary>
        /// 選択状態設定
        /// </summary>
        /// <param name="active"></param>
        public void SetActive(bool active)
        {
            // The colors are read at call time, so a later change to the color properties shows
            // only after another SetActive call.
            if (active)
            {
                this.BackColor = this._actBackColor;
                this.ForeColor = this._actForeColor;
            }
            else
            {
                this.BackColor = this._nonActBackColor;
                this.ForeColor = this._nonActForeColor;
            }

            this._isActive = active;
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblIcon = new System.Windows.Forms.Label();
            this.lblFunc = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lblIcon);
            this.pnlMain.Controls.Add(this.lblFunc);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(57, 54);
            this.pnlMain.TabIndex = 0;
            // 
            // lblIcon
            // 
            this.lblIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIcon.Location = new System.Drawing.Point(0, 0);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(57, 38);
            this.lblIcon.TabIndex = 6;
            this.lblIcon.Text = "Icon";
            this.lblIcon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFunc
            // 
            this.lblFunc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblFunc.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFunc.Location = new System.Drawing.Point(0, 38);
            this.lblFunc.Name = "lblFunc";
            this.lblFunc.Size = new System.Drawing.Size(57, 16);
            this.lblFunc.TabIndex = 4;
            this.lblFunc.Text = "Key";
            this.lblFunc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UcIconButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UcIconButton";
            this.Size = new System.Drawing.Size(57, 54);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
