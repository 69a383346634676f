/*
 * A clickable button made of two labels: a large caption and, below it, a function-key hint that
 * can be hidden. Clicks on either label are raised as the control's ButtonClick event. SetActive
 * switches the background between blue and gray and keeps the text white.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

namespace Evnevo.VM1EX.UControl
{
    /// <summary>
    /// 編集ボタンユーザーコントロール（TEXT表示のみ機能）
    /// </summary>
    public partial class UcTextButton : UcButtonBase
    {
        #region フィールド
        private string _text;
        private Keys _funcKeys;
        /// <summary>
        /// Defaults to showing the hint; the constructor applies it to lblFunc because the setter
        /// has not run yet.
        /// </summary>
        private bool _dispFuncKey = true;
        private int _fontSizeText = 20;
        private int _fontSizeFunc = 20;
        #endregion

        #region プロパティ
        [Browsable(true), Description("テキストを指定します。")]
        public string UpText
        {
            get { return _text; }
            // The caption is copied to the label at once, and reading returns the stored value.
            set { _text = value; lblText.Text = _text; }
        }
        [Browsable(true), Description("ファンクションキーを指定します。[Ctrl+??]")]
        public Keys UpFuncKey
        {
            get { return _funcKeys; }
            // The hint text comes from GetFuncKeyString for the assigned key.
            set { _funcKeys = value; lblFunc.Text = GetFuncKeyString(_funcKeys); }
        }
        [Browsable(true), Description("ファンクションキー表示")]
        public bool UpDispFuncKey
        {
            get { return _dispFuncKey; }
            set { _dispFuncKey = value; lblFunc.Visible = _dispFuncKey; }
        }
        [Browsable(true), Description("アイコンのフォントサイズ")]
        public int UpFontSizeText
        {
            get { return _fontSizeText; }
            set { _fontSizeText = value; }
        }
        [Browsable(true), Description("ファンクションのフォントサイズ")]
        public int UpFontSizeFunc
        {
            get { return _fontSizeFunc; }
            set { _fontSizeFunc = value; }
        }
        #endregion

        #region イベント
        public event System.EventHandler ButtonClick;
        protected virtual void OnButtonClicked(EventArgs e)
        {
            if (ButtonClick != null) ButtonClick(this, e);
        }
        private void BtnFnc_Click(object sender, EventArgs e)
        {
            OnButtonClicked(e);
        }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UcTextButton()
        {
            InitializeComponent();
            // The labels cover the whole control, so their clicks are passed on to raise
            // ButtonClick.
            lblText.Click += BtnFnc_Click;
            lblFunc.Click += BtnFnc_Click;
            AttachAllEvents();
            lblFunc.Visible = _dispFuncKey;
        }
        #endregion

        /// <summary>
        /// アクティブ設定
        /// </summary>
        /// <param name="active"></param>
        public void SetActive(bool active)
        {
            // The labels set no ForeColor of their own, so they take the white text from this
            // control.
            if (active)
            {
                this.BackColor = Color.CornflowerBlue;
                this.ForeColor = Color.White;
            }
            else
            {
                this.BackColor = Color.Gray;
                this.ForeColor = Color.White;
            }
        }
    }
}
