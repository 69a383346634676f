/*
 * Base user control for icon buttons. It picks one of two icon font files from the OS version at
 * construction, loads that file once into a PrivateFontCollection in InitFont, and maps E_ICON
 * values to glyph strings in GetChar; both depend on the chosen file, so subclasses call InitFont
 * before using _fontCollection. It also builds key-combination labels from Keys values and shows a
 * tooltip for the control under the mouse, using the ToolTip and comment that callers set through
 * UpTipHelp and UpTipHelpComment.
 */
using System.Windows.Forms;
using System;
using System.Drawing.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Evnevo.EV1.UControl
{
    using System.Drawing;
    using System.Reflection;

    //================================================================================
    //! @defgroup EpViewerUc ボタン群ビジュアルツールコントロール
    //! EpViewer本体で利用するビジュアルツールコントロール群
    //================================================================================

    // ***********************************************************
    // ユーザーコントロール = ボタン基底クラス (UcButtonBase）==>ボタン用りファレンスクラス
    //
    // 概要：
    // EpViewer本体で利用するビジュアルツールコントロールの続とユーザコントロール。
    //      
    /// @ingroup EpViewerUc
    /// @brief ボタン基底クラス
    /// @details ボタン系、ビジュアルツールコントロール共通処理を実装した基底クラス。<br>
    /// ビジュアルツールコントロールとは、Windows系ユーザーコントロール。
    ///     
    /// @version v1.0 
    public class UcButtonBase : UserControl
    {
        /// @brief アイコン用フォント名（Font Awesome4 ）
        private const string _fontAwesome4 = "fontawesome-webfont.ttf";

        /// @brief アイコン用フォント名（Font Awesome5 ）
        private const string _fontAwesome5 = "Font Awesome 5 Free-Solid-900.otf";

        /// @brief アイコン用フォント名
        private string _fontName;

        /// @brief フォントコレクション
        public PrivateFontCollection _fontCollection;

        /// @brief デザインモード
        public bool _designMode;

        /// @brief ヘルプコメント
        private string _tipHelpComment;

        /// <summary>ヘルプオブジェクト</summary>
        private ToolTip _tipHelp;

        /// <summary>ヘルプ表示対象オブジェクト</summary>
        private Control _ctlTipHelp;

        /// <summary>必要なデザイナー変数です。</summary>
        private IContainer components;

        /// <summary>ヘルプコメント</summary>
        public string UpTipHelpComment
        {
            set { _tipHelpComment = value; }
            get { return _tipHelpComment; }
        }

        /// <summary>ヘルプオブジェクト</summary>
        public ToolTip UpTipHelp
        {
            set { _tipHelp = value; }
            get { return _tipHelp; }
        }

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UcButtonBase()
        {
            // The font file is chosen before InitializeComponent and _fontName is not assigned
            // anywhere else, so GetChar and InitFont always work from the same file.
            _fontName = this.GetFontName();

            InitializeComponent();
        }

        /// <summary>
        /// アイコンコードから、文字列を取得
        /// </summary>
        /// <param name="icon"></param>
        /// <returns></returns>
        public string GetChar(E_ICON icon)
        {
            // Each icon maps to a hex code point in the loaded icon font; DENPYO_FILE and SLINE
            // have different points for the two font files, and NONE or an unlisted value gives an
            // empty string.
            switch (icon)
            {
                case E_ICON.NONE:
                    return "";

                case E_ICON.CLOSE:      // 閉じる
                    return UnicodeToChar("f057");

                case E_ICON.DENPYO_FILE:    // 格納:電表設定
                    if (_fontName == _fontAwesome4)
                    {
                        return UnicodeToChar("f0f6");
                    }
                    else
                    {
                        return UnicodeToChar("f570");
                    }

                case E_ICON.ATTACH_FILE:   // 格納:添付ファイル設定
                    return UnicodeToChar("f0c6");

                case E_ICON.HELP:           // ヘルプ
                    return UnicodeToChar("f1cd");

                case E_ICON.SIZE_UP:        // 拡大
                    return UnicodeToChar("f00e");

                case E_ICON.SIZE_DOWN:      // 縮小
                    return UnicodeToChar("f010");

                case E_ICON.SIZE_UP_THUMB:      // サムネイル拡大
                    return UnicodeToChar("f0fe");

                case E_ICON.SIZE_DOWN_THUMB:    // サムネイル縮小
                    return UnicodeToChar("f146");

                case E_ICON.ROLL_RIGHT:     // 回転:右
                    return UnicodeToChar("f021");

                case E_ICON.PIN_UP:         // ピン止め
                    return UnicodeToChar("f08d");

                case E_ICON.LINK:           // リンク
                    return UnicodeToChar("f0c1");

                case E_ICON.LINK_NONE:           // リンク解除
                    return UnicodeToChar("f127");

                case E_ICON.COMMENT:        // コメント
                    return UnicodeToChar("f075");

                case E_ICON.PAGE_LEFT:      // ページ移動:左
                    return UnicodeToChar("f104");

                case E_ICON.PAGE_RIGHT:     // ページ移動:右
                    return UnicodeToChar("f105");

                case E_ICON.SLINE:          // 直線
                    if (this._fontName == _fontAwesome4)
                    {
                        return UnicodeToChar("f068");
                    }
                    else
                    {
                        return UnicodeToChar("f545");
                    }

                default:
                    return "";
            }
        }

        /// <summary>
        /// フォント関連処理
        /// </summary>
        /// <returns></returns>
        public bool InitFont()
        {
            try
            {
                // In design mode no file is loaded and true is returned, with _fontCollection left
                // as it was.
                if (this._designMode)
                {
                    return true;
                }
                else
                {
                    // The collection is created only once; later calls return true at once.
                    if (this._fontCollection != null)
                    {
                        return true;
                    }

                    this._fontCollection = new PrivateFontCollection();
                    // The font file is looked up under CCom.GetBasePath() by the name chosen in
                    // GetFontName; a missing file is logged and gives false.
                    string fontPath = System.IO.Path.Combine(CCom.GetBasePath(), this._fontName);

                    if (System.IO.File.Exists(fontPath))
                    {
                        this._fontCollection.AddFontFile(fontPath);
                    }
                    else
                    {
                        string buf = "★[ERR]フォントファイルなし。 " + fontPath;
                        CLog.Instance.Out(buf);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// ファンクションキー名取得
        /// </summary>
        /// <param name="funcKey"></param>
        /// <returns></returns>
        public string GetFuncKeyString(System.Windows.Forms.Keys funcKey)
        {
            string ret = "";

            // Modifiers are joined in the fixed order Ctrl, Shift, Alt with "+", then the key
            // itself is added: Control|Shift|Left gives "Ctrl+Shift+←", and Control|S gives
            // "Ctrl+S".
            if ((funcKey & Keys.Control) > 0)
            {
                ret = "Ctrl";
            }

            if ((funcKey & Keys.Shift) > 0)
            {
                if (ret != "") ret += "+";
                ret += "Shift";

            }

            if ((funcKey & Keys.Alt) > 0)
            {
                if (ret != "") ret += "+";
                ret += "Alt";
            }

            if (ret != "") ret += "+";

            // Clearing the three modifier bits leaves the key code; for a value with no name in
            // Keys, Enum.GetName returns null and nothing is added.
            Keys other = funcKey & ~Keys.Control & ~Keys.Shift & ~Keys.Alt;
            switch (other)
            {
                case Keys.Left:
                    ret += "←";
                    break;

                case Keys.Right:
                    ret += "→";
                    break;

                default:
                    ret += Enum.GetName(typeof(Keys), other);
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Unicodeコードを文字列に変換
        /// </summary>
        /// <param name="unicode"></param>
        /// <returns></returns>
        private string UnicodeToChar(string unicode)
        {
            // The text is parsed as hexadecimal, so "f057" becomes 0xF057, and ConvertFromUtf32
            // turns a value below 0x10000 outside the surrogate range into a one-character string.
            return char.ConvertFromUtf32(int.Parse(unicode, System.Globalization.NumberStyles.HexNumber));
        }

        /// <summary>
        /// フォント名取得
        /// </summary>
        /// <returns></returns>
        private string GetFontName()
        {
            var sys = Environment.OSVersion;

            // Major version 6 with a minor of 3 or more, and any major above 6, use the Font
            // Awesome 5 file; all lower versions use Font Awesome 4. For example, 6.1 gives the
            // version 4 file and 10.0 the version 5 file.
            if (sys.Version.Major == 6)
            {
                if (sys.Version.Minor < 3)
                {
                    // Windows 7
                    return _fontAwesome4;
                }
                else
                {
                    // Windows 8.1
                    return _fontAwesome5;
                }
            }
            else if (sys.Version.Major > 6)
            {
                // Windows 10
                return _fontAwesome5;
            }
            else
            {
                // Windows Xp
                return _fontAwesome4;
            }
        }

        /// <summary>
        /// ヘルプコメント表示
        /// </summary>
        public void ShowTipHelp(Control ctl)
        {
            // Nothing is shown without a comment, and entering the same control again is ignored;
            // HideTipHelp does not clear _ctlTipHelp, so the tip shows again only after another
            // control has been entered.
            if (string.IsNullOrEmpty(_tipHelpComment))
            {
                return;
            }

            if (this._ctlTipHelp == ctl)
            {
                return;
            }

            this._ctlTipHelp = ctl;

            var mousePosition = MousePosition;
            // The screen mouse position is turned into this control's client coordinates, because
            // ToolTip.Show places the tip relative to the window passed with it; the tip hides
            // after 5000 ms.
            var pos = this.PointToClient(mousePosition);

            this._tipHelp.Show(_tipHelpComment, this, pos, 5000);
        }

        /// <summary>
        /// ヘルプコメント非表示
        /// </summary>
        public void HideTipHelp()
        {
            // Returns quietly when no ToolTip has been set through UpTipHelp.
            if (this._tipHelp == null)
            {
                return;
            }

            this._tipHelp.Hide(this);
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created parts and is disposed only on an explicit
            // Dispose, not from a finalizer.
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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
