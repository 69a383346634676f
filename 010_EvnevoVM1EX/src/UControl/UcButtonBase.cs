/*
 * Base class for icon buttons that draw their icons as glyphs from a Font Awesome font file. At
 * construction it picks the version 4 or version 5 font file from the OS version. That choice
 * decides two things: which file InitFont loads into a private font collection, and which code
 * point GetChar returns for two icons whose glyph differs between the fonts. GetFuncKeyString
 * turns a key combination into the label shown under the icon. Derived controls call InitFont and
 * then read _fontCollection to build the icon font.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Evnevo.VM1EX.UControl
{
    public partial class UcButtonBase : UserControl
    {
        /// <summary>
        /// Set once in the constructor; compared against the two constants by both GetChar and
        /// InitFont.
        /// </summary>
        private string _fontName;

        private const string _fontAwesome4 = "fontawesome-webfont.ttf";
        private const string _fontAwesome5 = "Font Awesome 5 Free-Solid-900.otf";

        /// <summary>
        /// Held per instance, created by InitFont and read by derived classes when they build the
        /// icon font.
        /// </summary>
        public System.Drawing.Text.PrivateFontCollection _fontCollection;


        /// <summary>
        /// When true, InitFont reports success without loading any file.
        /// </summary>
        public Boolean _designMode = false;

        public UcButtonBase()
        {
            _fontName = GetFontName();

            InitializeComponent();
            
        }


        /// <summary>
        /// Returns a one-character string holding the icon's glyph; NONE and any unlisted value
        /// give an empty string.
        /// </summary>
        public string GetChar(E_ICON icon)
        {
            switch (icon)
            {
                case E_ICON.NONE: return "";
                case E_ICON.CLOSE: return UnicodeToChar("f057");
                case E_ICON.DENPYO_FILE:
                    // DENPYO_FILE and SLINE are the only icons whose code point depends on which
                    // font file GetFontName chose.
                    if (_fontName == _fontAwesome4)
                        return UnicodeToChar("f0f6");
                    else
                        return UnicodeToChar("f570");
                case E_ICON.ATTACH_FILE: return UnicodeToChar("f0c6");
                case E_ICON.HELP: return UnicodeToChar("f1cd");
                case E_ICON.SIZE_UP: return UnicodeToChar("f00e");
                case E_ICON.SIZE_DOWN: return UnicodeToChar("f010");
                case E_ICON.SIZE_UP_THUMB: return UnicodeToChar("f0fe");
                case E_ICON.SIZE_DOWN_THUMB: return UnicodeToChar("f146");
                case E_ICON.ROLL_RIGHT: return UnicodeToChar("f021");
                case E_ICON.PIN_UP: return UnicodeToChar("f08d");
                case E_ICON.LINK: return UnicodeToChar("f0c1");
                case E_ICON.LINK_NONE: return UnicodeToChar("f127");
                case E_ICON.COMMENT: return UnicodeToChar("f075");
                case E_ICON.PAGE_LEFT: return UnicodeToChar("f104");
                case E_ICON.PAGE_RIGHT: return UnicodeToChar("f105");
                case E_ICON.SLINE:
                    if (_fontName == _fontAwesome4)
                        return UnicodeToChar("f068");
                    else
                        return UnicodeToChar("f545");
                default: return "";
            }
        }


        /// <summary>
        /// フォント使用用準備（プライベートコレクション生成）
        /// </summary>
        public Boolean InitFont()
        {

            try
            {
                if (_designMode) return true;

                // A collection that already exists is reused instead of loading the file again.
                if (_fontCollection != null) return true;

                _fontCollection = new System.Drawing.Text.PrivateFontCollection();



                // The font file is looked up in the folder returned by GetBasePath; a missing file
                // is logged and the method returns false, so the caller keeps its current label
                // font.
                string fname = System.IO.Path.Combine(CCom.GetBasePath(), _fontName);
                if (System.IO.File.Exists(fname)) _fontCollection.AddFontFile(fname);
                else
                {
                    string msg = "★[ERR]フォントファイルなし。 " + fname;
                    CLog.Instance.Out(msg);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with this method's name and reported as false rather
                // than thrown.
                CLog.Instance.OutErrorMsg(MethodInfo.GetCurrentMethod().Name, ex);
                return false;
            }

            return true;

        }



        /// <summary>
        /// ファンクションキー名称を得る
        /// </summary>
        public string GetFuncKeyString(Keys funcKey)
        {
            // Builds the modifiers in the fixed order Ctrl, Shift, Alt, joined by "+", then
            // appends the key. For example, Control|Shift|F5 gives "Ctrl+Shift+F5", and Keys.Left
            // alone gives "←".
            string keys = "";

            if ((funcKey & Keys.Control) > 0)
                keys = "Ctrl";
            if ((funcKey & Keys.Shift) > 0)
            {
                if (keys != "") keys += "+";
                keys += "Shift";
            }
            if ((funcKey & Keys.Alt) > 0)
            {
                if (keys != "") keys += "+";
                keys += "Alt";
            }

            if (keys != "")
                keys += "+";

            // Clearing the modifier bits leaves only the key code, so the switch and Enum.GetName
            // see a plain key value.
            Keys normalKey = (funcKey & ~Keys.Control & ~Keys.Shift & ~Keys.Alt);
            switch (normalKey)
            {
                case Keys.Left: keys += "←";break;
                case Keys.Right: keys += "→"; break;
                default: keys += Enum.GetName(typeof(Keys),normalKey); break;
            }
            return keys;
        }


        private string UnicodeToChar(string unicode)
        {
            // Parses the text as hexadecimal, so "f104" becomes 0xF104. A value below 0x10000
            // converts to a single UTF-16 character.
            int asciiCode = int.Parse(unicode, System.Globalization.NumberStyles.HexNumber);

            return char.ConvertFromUtf32(asciiCode);
        }

        /// <summary>
        /// 利用するアイコンフォント名称を得る。
        /// OSのバージョンで使い分け
        /// </summary>
        private string GetFontName()
        {
            // Version 6 with minor below 3 gives the version 4 file and 6.3 or above gives version
            // 5. For example, 6.1 selects fontawesome-webfont.ttf and 10.0 selects the version 5
            // file. Any major version below 6 falls back to version 4.
            OperatingSystem os = Environment.OSVersion;
            if (os.Version.Major == 6)
            {
                //Win7
                if (os.Version.Minor < 3)
                    return _fontAwesome4;
                else
                    return _fontAwesome5;

            }
            else if(os.Version.Major > 6)
            {
                //Win10:10.0
                return _fontAwesome5;
            }
            else
            {
                return _fontAwesome4;
            }

        }


    }
}
