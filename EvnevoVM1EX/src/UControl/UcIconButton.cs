/*
 * Clickable button built on UcButtonBase that shows an icon glyph above an optional shortcut-key
 * caption. Property setters update the labels at once. The icon label shows the enum name until
 * SetFont loads the icon font and replaces it with the glyph from GetChar. Clicks on either label
 * raise ButtonClick with this button as sender, and SetActive switches between the active and
 * inactive colour pairs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Evnevo.VM1EX.UControl {
    /// <summary>
    /// アイコン付ボタンコントロール
    /// </summary>
    public partial class UcIconButton : UcButtonBase {
        private E_ICON _icon;
        private Keys _funcKeys;
        private bool _isActive;

        #region プロパティ
        /// <summary>
        /// アイコンコード設定[ｱｲｺﾝ]
        /// </summary>
        [Browsable(true), Description("アイコンを指定します。")]
        public E_ICON UpIcon {
            get { return _icon; }
            set {
                _icon = value;
                // The enum name is a placeholder; SetFont replaces it with the glyph.
                lblIcon.Text = _icon.ToString();
            }
        }

        private bool _dispFuncKey = true;
        /// <summary>
        /// ファンクションキー表示有無
        /// </summary>
        [Browsable(true), Description("ファンクションキー表示有無")]
        public bool UpDispFuncKey {
            get { return _dispFuncKey; }
            set {
                _dispFuncKey = value;
                lblFunc.Visible = _dispFuncKey;
            }
        }

        /// <summary>
        /// ファンクションキー設定[ﾌｧﾝｸｼｮﾝｷｰ]
        /// </summary>
        [Browsable(true), Description("ファンクションキーを指定します。[Ctrl+??]")]
        public Keys UpFuncKey {
            get { return _funcKeys; }
            set {
                _funcKeys = value;
                // Caption text comes from GetFuncKeyString, for example Control|F3 becomes
                // Ctrl+F3.
                lblFunc.Text = GetFuncKeyString(_funcKeys);
            }
        }

        private int _iconSize = 20;
        /// <summary>
        /// アイコンのフォントサイズ
        /// </summary>
        [Browsable(true), Description("アイコンのフォントサイズ")]
        public int UpIconSize {
            get { return _iconSize; }
            set {
                // Only stored; the icon font is rebuilt with this size at the next SetFont call.
                _iconSize = value;
            }
        }

        private int _fontSizeFunc = 10;
        /// <summary>
        /// ファンクションのフォントサイズ
        /// </summary>
        [Browsable(true), Description("ファンクションのフォントサイズ")]
        public int UpFontSizeFunc {
            get { return _fontSizeFunc; }
            set {
                _fontSizeFunc = value;
                // The new font keeps the caption's family and uses the value as its size in
                // points.
                Font fontFunc = new Font(lblFunc.Font.FontFamily, _fontSizeFunc, FontStyle.Regular);
                lblFunc.Font = fontFunc;
            }
        }

        /// <summary>
        /// 選択状態[SetActive()]
        /// </summary>
        [Browsable(true), Description("選択状態")]
        public bool UpIsActive {
            get { return _isActive; }
            set {
                // Only records the flag; colours change through SetActive, which also sets this
                // field.
                _isActive = value;
            }
        }

        private Color _actForeColor = Color.White;
        /// <summary>
        /// 選択状態の背景色
        /// </summary>
        [Browsable(true), Description("選択状態の背景色")]
        public Color UpActForeColor {
            get { return _actForeColor; }
            set { _actForeColor = value; }
        }
        private Color _actBackColor = Color.CornflowerBlue;
        /// <summary>
        /// 選択状態の背景色
        /// </summary>
        [Browsable(true), Description("選択状態の背景色")]
        public Color UpActBackColor {
            get { return _actBackColor; }
            set { _actBackColor = value; }
        }
        private Color _nonActForeColor = Color.White;
        /// <summary>
        /// 非選択状態の背景色
        /// </summary>
        [Browsable(true), Description("非選択状態の背景色")]
        public Color UpNonActForeColor {
            get { return _nonActForeColor; }
            set { _nonActForeColor = value; }
        }
        private Color _nonActBackColor = Color.Gray;
        /// <summary>
        /// 非選択状態の背景色
        /// </summary>
        [Browsable(true), Description("非選択状態の背景色")]
        public Color UpNonActBackColor {
            get { return _nonActBackColor; }
            set { _nonActBackColor = value; }
        }
        #endregion

        public UcIconButton() {
            InitializeComponent();
            // The labels fill the panel, which fills the control, so these two handlers cover
            // clicks on the button face.
            lblIcon.Click += new EventHandler(BtnFnc_Click);
            lblFunc.Click += new EventHandler(BtnFnc_Click);
            // Runs after InitializeComponent, so the panel and labels created there get the base
            // class hover tooltip handlers.
            AttachAllEvents();
        }

        /// <summary>
        ///  ユーザ定義イベント
        /// </summary>
        public event EventHandler ButtonClick;
        /// <summary>
        /// イベント発生用メソッド
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnButtonClicked(EventArgs e) {
            // Nothing is raised when no handler is subscribed.
            ButtonClick?.Invoke(this, e);
        }

        /// <summary>
        /// ボタンがクリックされたらイベント発火
        /// </summary>
        private void BtnFnc_Click(object sender, EventArgs e) {
            OnButtonClicked(e);
        }

        /// <summary>
        /// フォント設定
        /// </summary>
        public void SetFont() {
            if (_designMode) { return; }
            // When InitFont returns false the icon keeps its earlier text and font. Families[0] is
            // the first family loaded from the file, sized by UpIconSize in points.
            if (base.InitFont()) {
                Font font = new Font(_fontCollection.Families[0], _iconSize, FontStyle.Regular);
                lblIcon.Font = font;
                lblIcon.Text = GetChar(_icon);
            }
        }

        /// <summary>
        /// 選択状態の切り替え
        /// </summary>
        /// <param name="active"></param>
        public void SetActive(bool active) {
            if (active) {
                // Both colour pairs come from the Up*Color properties, so changes to those show at
                // the next SetActive call.
                this.BackColor = _actBackColor;
                this.ForeColor = _actForeColor;
            }
            else {
                this.BackColor = _nonActBackColor;
                this.ForeColor = _nonActForeColor;
            }
            _isActive = active;
        }
    }
}
