/*
 * Icon button made of two labels: an icon glyph on top and an optional key-combination caption
 * below. The designer-visible properties mostly just store values. The caption, its visibility and
 * its font take effect immediately. The icon size and the active and inactive colors wait until
 * SetFont or SetActive is called. Clicks on either label are raised as one ButtonClick event whose
 * sender is the button itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Evnevo.VM1EX.UControl
{
    public partial class UcIconButton : UcButtonBase
    {
        E_ICON _icon;
        Keys _funcKeys;
        Boolean _isActive;


        [Browsable(true)]
        [Description("アイコンを指定します。")]
        public E_ICON UpIcon
        {
            get
            {
                return _icon;
            }
            set
            {
                _icon = value;

                // Shows the enum name as placeholder text; the glyph is only written by SetFont,
                // so UpIcon should be set before SetFont is called.
                this.lblIcon.Text = _icon.ToString();
            }
        }

        [Browsable(true)]
        [Description("ファンクションキーを指定します。[Ctrl+??]")]
        public Keys UpFuncKey
        {
            get
            {
                return _funcKeys;
            }
            set
            {
                _funcKeys = value;

                // The caption is rebuilt from the key combination each time, for example
                // "Ctrl+F5".
                this.lblFunc.Text = GetFuncKeyString(_funcKeys);
            }

        }
        [Browsable(true)]
        [Description("ファンクションキー表示有無")]
        public Boolean UpDispFuncKey
        {
            get
            {
                return _dispFuncKey;
            }
            set
            {
                _dispFuncKey = value;
                this.lblFunc.Visible = _dispFuncKey;
            }
        }
        [Browsable(true)]
        [Description("アイコンのフォントサイズ")]
        public int UpIconSize
        {
            get
            {
                return _iconSize;
            }
            set
            {
                // Only stored; the new size applies on the next SetFont call.
                _iconSize = value;
            }
        }

        [Browsable(true)]
        [Description("ファンクションのフォントサイズ")]
        public int UpFontSizeFunc
        {
            get
            {
                return _fontSizeFunc;
            }
            set
            {
                _fontSizeFunc = value;
                // Keeps the caption's current font family and changes only the size.
                Font font = new Font(this.lblFunc.Font.FontFamily, _fontSizeFunc, FontStyle.Regular);
                this.lblFunc.Font = font;
            }
        }


        [Browsable(true)]
        [Description("選択状態")]
        public Boolean UpIsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                // Only stores the flag; colors change only through SetActive.
                _isActive = value;
            }
        }

        [Browsable(true)]
        [Description("選択状態の背景色")]
        public Color UpActForeColor
        {
            get
            {
                return _actForeColor;
            }
            set
            {
                _actForeColor = value;
            }
        }


        [Browsable(true)]
        [Description("選択状態の背景色")]
        public Color UpActBackColor
        {
            get
            {
                return _actBackColor;
            }
            set
            {
                _actBackColor = value;
            }
        }

        [Browsable(true)]
        [Description("非選択状態の背景色")]
        public Color UpNonActForeColor
        {
            get
            {
                return _nonActForeColor;
            }
            set
            {
                _nonActForeColor = value;
            }
        }

        [Browsable(true)]
        [Description("非選択状態の背景色")]
        public Color UpNonActBackColor
        {
            get
            {
                return _nonActBackColor;
            }
            set
            {
                _nonActBackColor = value;
            }
        }


        /// <summary>
        /// Default values used until the designer or caller sets the matching Up properties.
        /// </summary>
        Boolean _dispFuncKey = true;
        int _iconSize = 20;
        int _fontSizeFunc = 10;
        Color _actForeColor = Color.CornflowerBlue;
        Color _actBackColor = Color.CornflowerBlue;
        Color _nonActForeColor = Color.Gray;
        Color _nonActBackColor = Color.Gray;


        public UcIconButton()
        {
            InitializeComponent();
            // Both labels fill the control, so forwarding their clicks makes the whole button area
            // clickable.
            this.lblIcon.Click += new EventHandler(this.BtnFnc_Click);
            this.lblFunc.Click += new EventHandler(this.BtnFnc_Click);

        }

        public event EventHandler ButtonClick;
        protected virtual void OnButtonClicked(EventArgs e)
        {
            ButtonClick?.Invoke(this, e);
        }

        private void BtnFnc_Click(object sender, EventArgs e)
        {
            OnButtonClicked(e);
        }



        /// <summary>
        /// Does nothing if the font cannot be loaded; otherwise it builds the icon font from the
        /// first family in the collection at _iconSize and replaces the label text with the glyph.
        /// </summary>
        public void SetFont()
        {
            if (_designMode) return;

            if (InitFont())
            {
                Font font = new Font(_fontCollection.Families[0], _iconSize, FontStyle.Regular);
                this.lblIcon.Font = font;
                this.lblIcon.Text = GetChar(_icon);
            }
        }

        public void SetActive(Boolean active)
        {

            // Applies the stored active or inactive color pair to the whole control and records
            // the state, keeping UpIsActive in step with what is shown.
            if (active)
            {
                this.BackColor = _actBackColor;
                this.ForeColor = _actForeColor;
            }
            else
            {
                this.BackColor = _nonActBackColor;
                this.ForeColor = _nonActForeColor;
            }
            _isActive = active;
        }


    }
}
