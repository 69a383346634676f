/*
 * Base user control for the viewer's buttons, supplying an icon font, glyph lookup, shortcut-key
 * text and a delayed help tooltip. The constructor picks the font file from the OS version and
 * sets up a one-shot tooltip timer. InitFont later loads that file from the application base path
 * into _fontCollection, which derived controls read to build their icon font. GetChar returns the
 * glyph for an E_ICON in that font. Mouse enter, leave and move on the control and on all its
 * children go to the same tooltip handlers, so hovering anywhere over the button behaves alike.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Evnevo.VM1EX.UControl {
    /// <summary>
    ///  伝票表示ビューワ用ボタンベース
    /// </summary>
    public class UcButtonBase : UserControl {
        /// <summary>
        /// The two icon font files use different code points for some icons, so GetChar checks
        /// which file _fontName holds.
        /// </summary>
        const string _fontAwesome4 = "fontawesome-webfont.ttf";         // for Windows 7
        const string _fontAwesome5 = "Font Awesome 5 Free-Solid-900.otf"; // for Windows 8以降

        private string _fontName;                                       // フォントファイル名

        /// <summary>
        /// Created by InitFont and read by derived classes; null until InitFont has run outside
        /// design mode.
        /// </summary>
        public PrivateFontCollection _fontCollection;                   // フォントコレクション
        /// <summary>
        /// When true, InitFont returns without loading anything and the derived SetFont skips font
        /// setup.
        /// </summary>
        public bool _designMode = false;                                // デザインモード
        private string _tipHelpComment = null;                          // ポップアップの表示文
        private ToolTip _tipHelp = null;                                // 親画面のExtToolTipオブジェクト
        /// <summary>
        /// Hover delay for the tooltip: started on mouse enter, stopped on tick or on leaving the
        /// control.
        /// </summary>
        private Timer _tipTimer;
        private Point _lastMousePos;
        /// <summary>
        /// Set after the timer fires and cleared on each mouse enter, so one hover shows the tip at
        /// most once.
        /// </summary>
        private bool _mouseStopped = false;
        private IContainer components;

        public UcButtonBase() {
            _fontName = GetFontName();
            InitializeComponent();

            // The timer is added to components, so Dispose releases it together with the control.
            _tipTimer = new Timer(components);
            _tipTimer.Interval = 5000; // 5秒
            _tipTimer.Tick += TipTimer_Tick;

            // Only the base control exists at this point. Derived controls that add children in
            // their own InitializeComponent call AttachAllEvents afterwards, so those children are
            // hooked too.
            AttachEvents(this);  // 全コントロールにイベントを付加
        }

        /// <summary>
        /// コントロールのマウスイベントを付加
        /// </summary>
        /// <param name="parent"></param>
        private void AttachEvents(Control parent) {
            // Every handler passes this as sender, whichever child raised the event. The recursion
            // reaches nested children, so hovering over a label inside a panel counts as hovering
            // over the button.
            parent.MouseEnter += (s, e) => OnMouseEnterControl(this, EventArgs.Empty);
            parent.MouseLeave += (s, e) => OnMouseLeaveControl(this, e);
            parent.MouseMove += (s, e) => OnMouseMoveControl(this, e);

            foreach (Control child in parent.Controls) {
                AttachEvents(child);
            }
        }

        #region プロパティ
        /// <summary>
        /// ポップアップの表示文
        /// </summary>
        public string UpTipHelpComment {
            get { return _tipHelpComment; }
            set { _tipHelpComment = value; }
        }

        /// <summary>
        /// 親画面のExtToolTipオブジェクト
        /// </summary>
        public ToolTip UpTipHelp {
            get { return _tipHelp; }
            set { _tipHelp = value; }
        }
        #endregion

        /// <summary>
        /// 指定した文字コードの文字列を返す
        /// </summary>
        /// <param name="icon"></param>
        /// <returns></returns>
        public string GetChar(E_ICON icon) {
            // NONE and unlisted values give an empty string. DENPYO_FILE and SLINE pick a
            // different code point when the version 4 font file is in use.
            switch (icon) {
                // NONE
                case E_ICON.NONE:
                    return "";
                // ×閉じる
                case E_ICON.CLOSE:
                    return UnicodeToChar("f057");
                // OCR伝票ファイル
                case E_ICON.DENPYO_FILE:
                    if (_fontName == _fontAwesome4) {
                        return UnicodeToChar("f0f6");
                    }
                    else {
                        return UnicodeToChar("f570");
                    }
                // 関連伝票ファイル
                case E_ICON.ATTACH_FILE:
                    return UnicodeToChar("f0c6");
                // ?ヘルプ
                case E_ICON.HELP:
                    return UnicodeToChar("f059");
                // 拡大
                case E_ICON.SIZE_UP:
                    return UnicodeToChar("f00e");
                // 縮小
                case E_ICON.SIZE_DOWN:
                    return UnicodeToChar("f010");
                // サムネイル拡大＝プラス
                case E_ICON.SIZE_UP_THUMB:
                    return UnicodeToChar("f0fe");
                // サムネイル縮小＝マイナス
                case E_ICON.SIZE_DOWN_THUMB:
                    return UnicodeToChar("f146");
                // 回転
                case E_ICON.ROLL_RIGHT:
                    return UnicodeToChar("f021");
                // ピン留め
                case E_ICON.PIN_UP:
                    return UnicodeToChar("f08d");
                // リンク
                case E_ICON.LINK:
                    return UnicodeToChar("f0c1");
                // リンクなし
                case E_ICON.LINK_NONE:
                    return UnicodeToChar("f127");
                case E_ICON.COMMENT:
                    return UnicodeToChar("f075");
                // ページ送り/戻り
                case E_ICON.PAGE_LEFT:
                    return UnicodeToChar("f104");
                case E_ICON.PAGE_RIGHT:
                    return UnicodeToChar("f105");
                // 横軸線
                case E_ICON.SLINE:
                    if (_fontName == _fontAwesome4) {
                        return UnicodeToChar("f068");
                    } else {
                        return UnicodeToChar("f545");
                    }
                default:
                    return "";
            }
        }

        /// <summary>
        /// フォント初期値
        /// </summary>
        /// <returns></returns>
        public bool InitFont() {
            // Returns true without loading in design mode or once _fontCollection exists;
            // otherwise it loads the file named by _fontName from CCom.GetBasePath. A missing file
            // is logged and gives false. Any exception is logged with this method's name and also
            // gives false.
            try {
                if (_designMode) { return true; }
                if (_fontCollection != null) { return true; }
                _fontCollection = new PrivateFontCollection();
                string basePath = CCom.GetBasePath();
                string fontPath = Path.Combine(basePath, _fontName);
                if (File.Exists(fontPath)) {
                    _fontCollection.AddFontFile(fontPath);
                }
                else {
                    string msg = "★[ERR]フォントファイルなし。 " + fontPath;
                    CLog.Instance.Out(msg);
                    return false;
                }
            }
            catch (Exception ex) {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファンクションキーの文字列取得
        /// </summary>
        /// <param name="funcKey"></param>
        /// <returns></returns>
        public string GetFuncKeyString(Keys funcKey) {
            // Builds the modifiers in the fixed order Ctrl, Shift, Alt joined by +, then appends
            // the key. For example, Control|Shift|Left gives Ctrl+Shift+←, Control|F5 gives
            // Ctrl+F5, and F1 alone gives F1 with no leading part.
            string key = "";
            // ShiftとCtrlが押されているか
            if ((funcKey & Keys.Control) > 0) {
                key = "Ctrl";
            }
            if ((funcKey & Keys.Shift) > 0) {
                if (key != "") { key += "+"; }
                key += "Shift";
            }
            if ((funcKey & Keys.Alt) > 0) {
                if (key != "") { key += "+"; }
                key += "Alt";
            }
            if (key != "") {
                key += "+";
            }

            // Masking off the modifier bits leaves only the key itself for the switch.
            Keys tmpKey = funcKey & ~Keys.Control & ~Keys.Shift & ~Keys.Alt;
            switch (tmpKey) {
                case Keys.Left:
                    key += "←";
                    break;
                case Keys.Right:
                    key += "→";
                    break;
                default:
                    // Any other key uses its Keys enum name, so Keys.None yields None. For values
                    // that have several names, GetName may return any one of them.
                    key += Enum.GetName(typeof(Keys), tmpKey);
                    break;
            }

            return key;
        }

        /// <summary>
        /// 子コントロール全てにイベント付加
        /// </summary>
        public void AttachAllEvents() {
            // Public so derived controls can hook children created after the base constructor has
            // run.
            AttachEvents(this);
        }

        #region プライベートメソッド
        #region フォント関連メソッド
        /// <summary>
        /// ユニコードよりサロゲートペアの文字コードに直す
        /// </summary>
        /// <param name="unicode"></param>
        /// <returns></returns>
        private string UnicodeToChar(string unicode) {
            // Parses the text as a hexadecimal code point and converts it with
            // char.ConvertFromUtf32. That returns one char for values up to 0xFFFF and a two-char
            // surrogate pair above that; text that is not hex throws FormatException.
            return char.ConvertFromUtf32(Int32.Parse(unicode, System.Globalization.NumberStyles.HexNumber));
        }

        /// <summary>
        /// OSのバージョンを見て、使うフォントを変える
        /// </summary>
        /// <returns></returns>
        private string GetFontName() {
            // Version 6.1 has a minor below 3 and gets the version 4 font. Versions 6.3 and 10.0
            // get the version 5 font, and any major below 6 gets the version 4 font.
            OperatingSystem os = Environment.OSVersion;

            // Windows 7は、Win6.1
            if (os.Version.Major == 6) {
                // For Windows 7 and Earlier
                if (os.Version.Minor < 3) {
                    return _fontAwesome4;
                }
                else {
                    // For Windows 8 and Later
                    return _fontAwesome5;
                }
            }
            else if (os.Version.Major > 6) {
                // For Windows 8 and Later
                return _fontAwesome5;
            }
            else {
                // For Win 7未満
                return _fontAwesome4;
            }
        }
        #endregion
        #region ポップアップ表示関連メソッド
        private void OnMouseEnterControl(object sender, EventArgs e) {
            // Nothing happens unless both a ToolTip and a comment are set. Stop then Start
            // restarts the 5-second countdown from zero on each entry, including entries into
            // child controls.
            if (_tipHelp == null || string.IsNullOrEmpty(_tipHelpComment))
                return;

            _mouseStopped = false;
            _lastMousePos = this.PointToClient(Cursor.Position); // 自身のクライアント座標
            _tipTimer.Stop();
            _tipTimer.Start();
        }

        private void OnMouseMoveControl(object sender, MouseEventArgs e) {
            // Keeps _lastMousePos current while the pointer moves over the control or any of its
            // children.
            _lastMousePos = this.PointToClient(Cursor.Position);
        }

        private void OnMouseLeaveControl(object sender, EventArgs e) {
            // Leave also fires when the pointer moves from the control onto one of its children.
            // Testing the cursor against ClientRectangle ignores those cases, so the countdown and
            // tip are only cancelled when the pointer is outside.
            Point mousePolicy = this.PointToClient(Cursor.Position);
            if (this.ClientRectangle.Contains(mousePolicy))
                return;

            _tipTimer.Stop();
            _tipHelp?.Hide(this);
        }

        private void TipTimer_Tick(object sender, EventArgs e) {
            // Stopping first makes each countdown fire only once.
            _tipTimer.Stop();
            if (_mouseStopped)
                return; // ← ここで多重発火ガード

            _mouseStopped = true;

            if (_tipHelp != null && !string.IsNullOrEmpty(_tipHelpComment)) {
                // The tip appears 10 pixels right of and below the cursor, in this control's
                // client coordinates, and hides after 3000 ms.
                Point screenPos = this.PointToClient(Cursor.Position);
                _tipHelp.Show(_tipHelpComment, this, screenPos.X + 10, screenPos.Y + 10, 3000);
            }
        }
        #endregion
        #endregion

        protected override void Dispose(bool disposing) {
            // components holds the tooltip timer, so disposing it releases the timer as well.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Must run before the constructor creates the timer, because the timer is added to this
        /// container.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
