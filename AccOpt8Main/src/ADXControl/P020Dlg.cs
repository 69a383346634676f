/*
 * Dialog that chooses an export format and a full destination path, checks and normalizes that
 * path, then hands the export to the OPT8PRT passed to the constructor. Load restores the last
 * path from a log file in the temp folder and picks the format from its extension. Changing the
 * format rewrites the extension. The OK click sets the separator characters and calls
 * FileNameCheck. Excel output is written at once; the other formats are written by the PRGBAR_MSG
 * branch of P020Dlg_KeyDown, which reads the fields the click left behind. When an export returns
 * true, FormClosed writes the path back to the log file.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main.ADXControl
{
    public partial class P020Dlg : Form
    {
        /// <summary>
        /// These indices follow the item order of cmbForm in the designer: Excel, CSV, tab, custom
        /// character. Every switch on SelectedIndex relies on that order.
        /// </summary>
        private const int COMBO_EXCEL = 0;
        private const int COMBO_CSV = 1;
        private const int COMBO_TAB = 2;
        private const int COMBO_CHAR = 3;
        /// <summary>
        /// ASCII codes turned into one-character strings with Convert.ToChar in CmdButton_0_Click:
        /// 44 is a comma, 34 a double quote and 9 a tab.
        /// </summary>
        private const int CHAR_CANMA = 44;
        private const int CHAR_DBLQS = 34;
        private const int CHAR_TAB = 9;
        /// <summary>
        /// Shift_JIS byte limit for the path, enforced in txtFilePath_TextChanged and StrCut; the
        /// designer also gives the text box the same MaxByteLength.
        /// </summary>
        private const int MAXBYTELENGTH = 255;
        /// <summary>
        /// Guards CmdButton_0_Click against running again while it is already running, for example
        /// after a second F12 press that calls PerformClick.
        /// </summary>
        private bool ExcelProcessing = false;
        /// <summary>
        /// Set only when the log holds no earlier path; it is the user's Personal folder, used to
        /// build the default data.xls path.
        /// </summary>
        private string MyDefaultDir = string.Empty;
        /// <summary>
        /// The full output path built by CmdButton_0_Click from FileNameCheck's results, later read
        /// by the PRGBAR_MSG branch of P020Dlg_KeyDown.
        /// </summary>
        private string MyFileName = string.Empty;
        /// <summary>
        /// Separator and enclosing characters passed to ExcuteExcel; set by the format switch in
        /// CmdButton_0_Click, or taken from P021Dlg for the custom-character format.
        /// </summary>
        private string MyKugiriChar = string.Empty;
        private string MyKakomiChar = string.Empty;
        /// <summary>
        /// True only while Load sets the first SelectedIndex, so that the SelectedIndexChanged it
        /// raises does not rewrite the restored path's extension.
        /// </summary>
        private bool bFirstLoadForm = false;
        /// <summary>
        /// Set when ExcuteExcel returns true; FormClosed writes the log only when this is set, so a
        /// cancelled or failed dialog leaves the saved path unchanged.
        /// </summary>
        private bool bLogFileFormClosed = false;
        /// <summary>
        /// Set by FileNameCheck when the separate-files option was confirmed, passed to ExcuteExcel
        /// in P020Dlg_KeyDown, and reset there after the export.
        /// </summary>
        private bool bSeparateFile = false;
        public OPT8PRT opt8Prt = null;
        /// <summary>
        /// Filled from the log file in Load; FormClosed stores the current path in it and writes it
        /// back.
        /// </summary>
        ENVLOG.MyLog MyLOG;               // 処理ログ構造体
        #region " Public 宣言 "
        public OPT8PRT.SPrintParam prt8Param;// 印刷パラメータ構造体
        #endregion

        /// <summary>
        /// Load reads opt8Prt.lstUtiwake without a null check, so the dialog needs a non-null
        /// OPT8PRT before it is shown.
        /// </summary>
        public P020Dlg(OPT8PRT opt8Prt)
        {
            InitializeComponent();
            this.opt8Prt = opt8Prt;
        }
        #region "コントロールイベント処理メソッド"
        private void P020Dlg_Load(object sender, EventArgs e)
        {
            // ***** 初期値セット *****
            string strFilePath = string.Empty;
            string strExt = string.Empty;
            string strDir = string.Empty;
            int ret = 0;
            // Must be set before any SelectedIndex assignment below; cmbForm_SelectedIndexChanged
            // clears it after its first call.
            bFirstLoadForm = true;
            // === ログ構造体初期化 =========
            MyLOG.LOGEXPORTFILE = "";
            MyLOG.LOGIMPORTFILE = "";
            MyLOG.LOGEXCELFILE = "";
            MyLOG.LOGEXPORTREQ = 0;
            // === ログファイル作成 =========
            strDir = Path.GetTempPath() + "SACCOPT8LG";
            ret = LogFile.MkLogFile(strDir, ref MyLOG);
            // === ログファイル参照 =========
            ret = LogFile.ReLogFile(strDir, ref MyLOG);
            strFilePath = MyLOG.LOGEXCELFILE;
            if ((strFilePath == null) || (strFilePath == ""))
            {
                // With no saved path, the default becomes Personal folder plus data.xls, which
                // then selects the Excel format below.
                MyDefaultDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (MyDefaultDir.Length > 0)
                {
                    strFilePath = MyDefaultDir + "\\" + "data.xls";
                }
                else
                {
                    // A null path shows as an empty text box, and the extension switch then falls
                    // to its default case.
                    strFilePath = null;
                }
            }
            txtFilePath.Text = strFilePath;
            // Paths shorter than four characters are compared whole, so they match a case only if
            // they equal an extension exactly.
            if ((strFilePath == null) || (strFilePath.Length < 4))
            {
                strExt = strFilePath;
            }
            else
            {
                // The last four characters pick the format, e.g. C:\work\out.tsv gives .tsv and
                // selects the tab format. The comparison is case-sensitive, so .CSV falls to
                // Excel.
                strExt = strFilePath.Substring(strFilePath.Length - 4);
            }
            // The first assignment moves SelectedIndex from -1, which raises
            // cmbForm_SelectedIndexChanged while bFirstLoadForm is still true.
            switch (strExt)
            {
                case ".xls":
                    cmbForm.SelectedIndex = COMBO_EXCEL;
                    break;
                case ".csv":
                    cmbForm.SelectedIndex = COMBO_CSV;
                    break;
                case ".tsv":
                    cmbForm.SelectedIndex = COMBO_TAB;
                    break;
                case ".chr":
                    cmbForm.SelectedIndex = COMBO_CHAR;
                    break;
                default:
                    cmbForm.SelectedIndex = COMBO_EXCEL;
                    break;
            }
            // Same rule as in cmbForm_SelectedIndexChanged: the separate-files option is offered
            // only for text formats and only when lstUtiwake has more than one entry.
            if (cmbForm.SelectedIndex == COMBO_EXCEL)
            {
                chbxOutputOpt.Enabled = false;
            }
            else
            {
                if (opt8Prt.lstUtiwake.Count > 1)
                {
                    chbxOutputOpt.Enabled = true;
                }
                else
                {
                    chbxOutputOpt.Enabled = false;
                }
            }
        }

        private void cmbForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped for the change made during Load, so the path from the log keeps its own
            // extension. Later changes swap the extension to match the new format.
            if (!bFirstLoadForm)
            {
                FileNameAddxxx();
            }
            if (cmbForm.SelectedIndex == COMBO_EXCEL)
            {
                chbxOutputOpt.Enabled = false;
            }
            else
            {
                if (opt8Prt.lstUtiwake.Count > 1)
                {
                    chbxOutputOpt.Enabled = true;
                }
                else
                {
                    chbxOutputOpt.Enabled = false;
                }
            }
            // Cleared unconditionally, so only the very first change is treated as the load-time
            // one.
            bFirstLoadForm = false;
        }

        private void P020Dlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            int ret = 0;
            string FilePath = string.Empty;
            // Only an export that reported true through ExcuteExcel causes the path to be saved
            // for the next time the dialog opens.
            if (bLogFileFormClosed)
            {
                // === ログファイル作成 =========
                FilePath = Path.GetTempPath() + "SACCOPT8LG";
                // The log file is created before it is written, so the write works even if the
                // temp file was removed while the dialog was open.
                ret = LogFile.MkLogFile(FilePath, ref MyLOG);
                // === ログファイル書込み =========
                MyLOG.LOGEXCELFILE = txtFilePath.Text;
                ret = LogFile.WrLogFile(FilePath, ref MyLOG);
                bLogFileFormClosed = false;
            }
        }

        private void CmdButton_0_Click(object sender, EventArgs e)
        {
            // A repeated click while the flag is set does nothing at all.
            if (!ExcelProcessing)
            {
                ExcelProcessing = true;
                // ===========================================================================
                // <<< Excelエクスポート処理 >>>
                // ===========================================================================
                int pRET = 0;
                string strIXXX = string.Empty;
                string strOFileNAme = string.Empty;
                string strOFileDir = string.Empty;
                // --- ファイルの拡張子により、処理分岐 ---
                switch (cmbForm.SelectedIndex)
                {
                    case COMBO_EXCEL:            // EXCEL形式
                        {
                            strIXXX = ".xls";
                            // Excel output also receives tab and double quote, so ExcuteExcel gets
                            // the same kind of arguments for every format.
                            MyKugiriChar = Convert.ToChar(CHAR_TAB).ToString();
                            MyKakomiChar = Convert.ToChar(CHAR_DBLQS).ToString();
                            break;
                        }
                    case COMBO_CSV:            // カンマ区切
                        {
                            strIXXX = ".csv";
                            MyKugiriChar = Convert.ToChar(CHAR_CANMA).ToString();
                            MyKakomiChar = Convert.ToChar(CHAR_DBLQS).ToString();
                            break;
                        }
                    case COMBO_TAB:            // TAB区切
                        {
                            strIXXX = ".tsv";
                            MyKugiriChar = Convert.ToChar(CHAR_TAB).ToString();
                            MyKakomiChar = Convert.ToChar(CHAR_DBLQS).ToString();
                            break;
                        }
                    case COMBO_CHAR:           // 文字区切
                        {
                            // === 文字選択ダイアログの表示 ===============
                            strIXXX = ".chr";
                            // The custom-character format asks for its two characters each time OK
                            // is pressed. Cancelling it clears the guard and leaves the dialog
                            // open with nothing changed.
                            P021Dlg frmP021 = new P021Dlg();
                            frmP021.ShowDialog();
                            if (frmP021.dlgResult == DialogResult.OK)
                            {
                                MyKugiriChar = frmP021.MyKugiriChar;
                                MyKakomiChar = frmP021.MyKakomiChar;
                            }
                            else
                            {
                                ExcelProcessing = false;
                                return;
                            }
                            break;
                        }
                }
                // ===========================================================================
                // ***** ファイル名作成処理 *****
                pRET = FileNameCheck(txtFilePath.Text, strIXXX, ref strOFileNAme, ref strOFileDir);
                // FileNameCheck has already shown its message for -2. Either failure leaves the
                // dialog open with focus on the path box for correction.
                if ((pRET == -2) || (pRET == -1))
                {
                    txtFilePath.Focus();
                }
                else
                {
                    bool bClose = false;
                    if (strOFileDir.Substring(strOFileDir.Length - 1) == "\\")
                    {
                        MyFileName = strOFileDir + strOFileNAme;
                    }
                    else
                    {
                        MyFileName = strOFileDir + Path.DirectorySeparatorChar + strOFileNAme;
                    }
                    // ===========================================================================
                    // <<< Excelエクスポート処理 >>>
                    // ===========================================================================
                    switch (cmbForm.SelectedIndex)
                    {
                        // --------------------------------------------------------
                        // === EXCEL形式出力 ======================================
                        // --------------------------------------------------------
                        case COMBO_EXCEL:        // EXCEL形式
                            {
                                // Excel output is written right away with a second argument of 0
                                // and bSeparateFile false. The dialog then closes, and FormClosed
                                // saves the path if ExcuteExcel returned true.
                                if (opt8Prt != null)
                                {
                                    bClose = opt8Prt.ExcuteExcel(1, 0, MyKugiriChar, MyKakomiChar, MyFileName, false);
                                    Close();
                                    break;
                                }
                                else
                                {
                                    return;
                                }
                            }
                        case COMBO_CSV:           // カンマ区切 
                        case COMBO_TAB:           // TAB区切 
                        case COMBO_CHAR:          // 文字区切 
                            {
                                // The text formats only start the progress bar here, with this
                                // form's handle. The write itself happens in the PRGBAR_MSG branch
                                // of P020Dlg_KeyDown, which uses MyKugiriChar, MyKakomiChar,
                                // MyFileName and bSeparateFile.
                                if (opt8Prt != null)
                                {
                                    // ***** 進捗状況バー *****
                                    OPT8SYS.PrgBarSet(Handle.ToInt32(), 0, 0, this.Text, "");
                                    Close();
                                    break;
                                }
                                else
                                {
                                    return;
                                }
                            }
                    }

                    // bClose stays false on the text-format path, so for those formats only
                    // P020Dlg_KeyDown can set bLogFileFormClosed.
                    if (bClose)
                    {
                        bLogFileFormClosed = true;
                    }

                }
                // ===========================================================================
                ExcelProcessing = false;
            }
        }

        /// <summary>
        /// Returns 0 when the path is usable, -2 when a check fails or the user declines (a message
        /// has already been shown), and -1 for any other exception. On success strOFileDir and
        /// strOFileName are filled, and txtFilePath may be rewritten with the corrected extension.
        /// </summary>
        private int FileNameCheck(string strIFileName, string strIXXX, ref string strOFileName, ref string strOFileDir)
        {
            bool bRetVal = false;
            string strFullPath = string.Empty;
            string strWk = string.Empty;
            try
            {
                // ***** フォーム上のファイル名称チェック *****
                if (strIFileName == "" || string.IsNullOrEmpty(strIFileName))
                {
                    // strIFileName cannot be null here, because the caller passes TextBox.Text.
                    MessageBox.Show(this, "ファイル名を指定して下さい。", "勘定科目内訳書", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -2;
                }
                // ***** フルパス確認 *****
                if (strIFileName.Length > 1 && (strIFileName.Length > 2 && strIFileName.Substring(1, 2) == ":\\" || strIFileName.Substring(0, 2) == "\\\\" || strIFileName[0] == Path.DirectorySeparatorChar))
                {
                    // A path is accepted as full when it has a drive and root (X:\), starts with
                    // \\ (a network path), or starts with the directory separator. Relative names
                    // such as data.csv get the message below.
                    strOFileDir = Path.GetDirectoryName(strIFileName);
                    strFullPath = strIFileName;
                }
                else
                {
                    MessageBox.Show(this, "フルパスを指定して下さい。", "勘定科目内訳書", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -2;
                }

                // A path ending in a separator names a folder rather than a file, so it is
                // rejected even when the folder exists.
                if (strIFileName.Substring(strIFileName.Length - 1, 1) == "\\")
                {
                    MessageBox.Show(this, "フルパスを指定して下さい。", "勘定科目内訳書", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -2;
                }

                // ***** フォルダーの有無チェック *****
                // === フォルダーの存在なし ========
                if (!Directory.Exists(strOFileDir))
                {
                    // The default button is Cancel, so pressing Enter on this prompt does not
                    // create the folder.
                    if (MessageBox.Show(this, strOFileDir + "フォルダーがありません。作成してよろしいですか？",
                        "勘定科目内訳書", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        try
                        {
                            Directory.CreateDirectory(strOFileDir);
                        }
                        catch
                        {
                            MessageBox.Show(this, "指定ファイルを作成できません。",
                                "勘定科目内訳書", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return -2;
                        }
                    }
                    else
                    {
                        return -2;
                    }
                }

                // *** ODBC識別子追加 ***
                strWk = strFullPath.Substring(strFullPath.Length - 4);
                strWk = strWk.ToLower();
                if (strWk.Substring(0, 1) == ".")
                {
                    if (strWk != strIXXX)     // --- 別の識別子があった場合
                    {
                        strFullPath = strFullPath.Substring(0, strFullPath.Length - strIXXX.Length) + strIXXX;
                        // ***** ファイル名表示 *****
                        txtFilePath.Text = strFullPath;
                    }
                }
                else
                {
                    // --- ファイル名が無い場合 ---
                    strFullPath += strIXXX;
                    // ***** ファイル名表示 *****
                    txtFilePath.Text = strFullPath;
                }

                // Separate-file output skips the overwrite and in-use checks below, because many
                // numbered files will be written. The prompt instead warns that files with that
                // base name will all be overwritten.
                if (cmbForm.SelectedIndex != COMBO_EXCEL && chbxOutputOpt.Checked)
                {
                    // === 上書註意 ================
                    strWk = strFullPath.Substring(strOFileDir.Length, (strFullPath.Length - strOFileDir.Length) - strIXXX.Length);
                    if (MessageBox.Show(this, "' " + Path.GetFileName(strWk) + " '+ No +' "
                            + strIXXX + " 'の名前でファイルが作成されます。" + "\n"
                            + "同名のファイルはすべて上書きされます。" + "\n\n"
                            + "よろしいですか？",
                        "勘定科目内訳書", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return -2;
                    }
                    bSeparateFile = true;
                    // Takes everything after the directory part, including the extension. The
                    // separator is part of the result unless the directory itself ends in one.
                    strOFileName = strFullPath.Substring(strOFileDir.Length, (strFullPath.Length - strOFileDir.Length));// 識別子を付けない

                }
                else
                {
                    // ***** 上書き確認 *****
                    strWk = Path.GetFullPath(strFullPath);
                    // The overwrite prompt defaults to No; declining returns -2 and leaves the
                    // dialog open.
                    if (File.Exists(strWk))
                    {
                        if (MessageBox.Show(this, strFullPath + "\n" + "このﾌｧｲﾙはすでに存在します。" + "\n\n"
                            + "上書きしますか？",
                            "勘定科目内訳書", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return -2;
                        }
                    }

                    // ***** ファイルＯｐｅｎ確認（すでに開かれているか） *****
                    FileStream fStream;
                    try            // エラーが発生した場合、ファイルストリームをクローズ状態にして次に移る
                    {
                        // FileMode.Create makes or truncates the file, which tests that it can be
                        // written. Only an error whose message contains "is denied" stops the
                        // check here; any other error is ignored and the check continues.
                        fStream = new FileStream(strFullPath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                        fStream.Close();
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("is denied"))
                        {
                            MessageBox.Show(this, "指定されたファイルを作成できません。" + "\n" + "同じ名前のファイルを開いている場合は、" + "ファイルを閉じてください。",
                                Application.OpenForms["P020Dlg"].Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return -2;
                        }
                    }

                    // The empty file from the probe above is checked for an exclusive open and
                    // then deleted, so the export starts with no file at that path.
                    FileInfo fInfo = new FileInfo(strFullPath);
                    if (fInfo.Exists)
                    {
                        bRetVal = IsFileInUse(fInfo);
                        if (bRetVal == true)
                        {
                            MessageBox.Show(this, "指定されたファイルを作成できません。" + "\n" + "同じ名前のファイルを開いている場合は、" + "ファイルを閉じてください。",
                                Application.OpenForms["P020Dlg"].Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return -2;
                        }
                        File.Delete(strFullPath);
                    }

                    // With one backslash the folder is a root such as C:\, which already ends in
                    // the separator. For example, dir C:\ (3 chars) gives data.csv from
                    // C:\data.csv, and dir C:\w (4 chars) plus one gives data.csv from
                    // C:\w\data.csv.
                    if (Regex.Matches(strFullPath, "\\\\").Count == 1)
                    {
                        strOFileName = strFullPath.Substring(strOFileDir.Length);
                    }
                    else
                    {
                        strOFileName = strFullPath.Substring(strOFileDir.Length + 1);
                    }
                }

                // ***** 達成可能戻り値 *****
                return 0;//ファイルＯｐｅｎ確認完了
            }
            catch (Exception ex)
            {
                // === ファイルが他のプロセスで指定されている ===
                if (ex.Message.Contains("Illegal"))
                {
                    MessageBox.Show(this, "指定されたファイルを作成できません。" + "\n" + "同じ名前のファイルを開いている場合は、" + "ファイルを閉じてください。",
                        Application.OpenForms["P020Dlg"].Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -2;
                }
                return -1;
            }
        }

        /// <summary>
        /// Tries an open that allows no sharing. An IOException, such as a sharing violation,
        /// counts as in use. Other exception types are not caught here and reach the caller's catch
        /// block.
        /// </summary>
        protected virtual bool IsFileInUse(FileInfo file)
        {
            // 戻値 True：ファイルが開かれている/False：ファイルが開かれていない
            FileStream stream = null;
            try
            {
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return false;
        }

        /// <summary>
        /// Runs when the format changes (after load) and when the path box loses focus. It swaps or
        /// adds the extension for the selected format: C:\w\data.xls with CSV selected becomes
        /// C:\w\data.csv, and C:\w\data becomes C:\w\data.csv.
        /// </summary>
        private void FileNameAddxxx()
        {
            // --- フォーム上のファイル名称で作る ---
            string strIXXX = string.Empty;
            string strWk = string.Empty;
            strWk = txtFilePath.Text;
            // --- ファイル名が有る場合  ---
            if ((strWk.Length > 4) && (strWk.Substring(strWk.Length - 1, 1) != "\\"))
            {
                switch (cmbForm.SelectedIndex)
                {
                    case COMBO_EXCEL:            // EXCEL形式
                        strIXXX = ".xls";
                        break;
                    case COMBO_CSV:            // カンマ区切
                        strIXXX = ".csv";
                        break;
                    case COMBO_TAB:            // TAB区切
                        strIXXX = ".tsv";
                        break;
                    case COMBO_CHAR:           // 文字区切
                        strIXXX = ".chr";
                        break;
                }
                // An old extension is recognised only when a dot sits exactly four characters from
                // the end, the length of each extension used here.
                if (strWk.Substring(strWk.Length - strIXXX.Length, 1) == ".")
                {
                    strWk = strWk.Substring(0, strWk.Length - strIXXX.Length);
                }
                txtFilePath.Text = strWk + strIXXX;
            }
        }

        private void txtFilePath_Leave(object sender, EventArgs e)
        {
            FileNameAddxxx();
        }

        private void btRef_Click(object sender, EventArgs e)
        {
            // === ファイル保存ダイアログの表示 ====
            string strIXXX = string.Empty;
            // This local dialog hides the designer's saveFileDialog1 field, so the designer
            // instance is never shown.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = null;
            try
            {
                // A trailing separator is removed so that Directory.Exists can test the folder
                // itself.
                if (txtFilePath.Text.Length > 1 && txtFilePath.Text.Substring(txtFilePath.Text.Length - 1, 1) == "\\")
                {
                    strIXXX = txtFilePath.Text.Substring(0, txtFilePath.Text.Length - 1);
                }
                else
                {
                    if (txtFilePath.Text == "")
                    {
                        strIXXX = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    }
                    else
                    {
                        strIXXX = txtFilePath.Text;
                    }
                }
                // When the text is an existing folder, the dialog opens there with no file name
                // filled in.
                if (Directory.Exists(strIXXX))
                {
                    // === 指定されたパスの取得 ============
                    saveFileDialog1.InitialDirectory = strIXXX;
                    saveFileDialog1.FileName = null;
                }
                // When no existing folder was set above, the directory part of the typed path is
                // used, and its file name is filled in if that directory exists or is empty.
                if (saveFileDialog1.InitialDirectory == "")
                {
                    // ***** 指定されたフォルダが無ければ *****
                    strIXXX = Path.GetDirectoryName(txtFilePath.Text);
                    saveFileDialog1.InitialDirectory = strIXXX;
                    if (Directory.Exists(saveFileDialog1.InitialDirectory) || saveFileDialog1.InitialDirectory == "")
                    {
                        // === 指定されたファイル名の取得 ======
                        saveFileDialog1.FileName = Path.GetFileName(txtFilePath.Text).Trim();
                    }
                }
                // The filter shows only the selected format's extension, so the chosen file name
                // matches what FileNameAddxxx and FileNameCheck expect.
                switch (cmbForm.SelectedIndex)
                {
                    case COMBO_EXCEL:            // EXCEL形式
                        saveFileDialog1.Filter = "Excel (*.xls)|*.xls";
                        break;
                    case COMBO_CSV:            // カンマ区切
                        saveFileDialog1.Filter = "カンマ区切り (*.csv)|*.csv";
                        break;
                    case COMBO_TAB:            // TAB区切
                        saveFileDialog1.Filter = "タブ区切り (*.tsv)|*.tsv";
                        break;
                    case COMBO_CHAR:           // 文字区切
                        saveFileDialog1.Filter = "文字区切り (*.chr)|*.chr";
                        break;
                }
                // Any exception above, for example from GetDirectoryName on invalid path
                // characters, is swallowed, so the text box keeps its previous value.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    txtFilePath.Text = saveFileDialog1.FileName;
                }
            }
            catch (Exception)
            {
            }
        }

        private void chbxOutputOpt_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the checkbox moves focus to OK rather than pressing it. Shift+Enter and the
            // other modified Enter presses are stopped earlier by ProcessCmdKey.
            if (e.KeyCode == Keys.Return && e.Shift == false)
            {
                CmdButton_0.Focus();
            }
        }

        private void txtFilePath_TextChanged(object sender, EventArgs e)
        {
            long Max_length = 0;
            // Counting is in Shift_JIS bytes, so a full-width character counts as 2 toward the 255
            // limit.
            System.Text.Encoding gEncode = System.Text.Encoding.GetEncoding("Shift_JIS");
            Max_length = gEncode.GetByteCount(txtFilePath.Text);//入力された文字数を記録する
            // Trimming only when the caret is at position 0 limits it to text replaced as a whole,
            // such as a value set from code. The caret is then put at the end of the trimmed text.
            if (Max_length > MAXBYTELENGTH && txtFilePath.SelectionStart == 0)//文字数が定めた最大値以上ならば,入力された文字を文字最大値で設定した文字数で裁断する　ControlEventでやらないと前回の文字列で戻ってしまう為
            {
                txtFilePath.Text = StrCut(txtFilePath.Text);
                txtFilePath.SelectionStart = txtFilePath.Text.Length;
            }
        }

        /// <summary>
        /// Walks back from the full length and returns the longest prefix of at most 255 Shift_JIS
        /// bytes. For example, 130 full-width characters are 260 bytes; 128 would be 256, so 127
        /// characters (254 bytes) are kept. The loop always returns by index 0, so the final return
        /// is never reached.
        /// </summary>
        private string StrCut(string strFilePath)
        {
            System.Text.Encoding gEncode = System.Text.Encoding.GetEncoding("Shift_JIS");
            for (int tempindex = strFilePath.Length; tempindex >= 0; tempindex--)
            {
                if (gEncode.GetByteCount(strFilePath.Substring(0, tempindex)) <= MAXBYTELENGTH)
                {
                    return strFilePath.Substring(0, tempindex);
                }
            }
            return "";
        }

        private void P020Dlg_KeyDown(object sender, KeyEventArgs e)
        {
            // The export branch runs when the sender is the PRGBAR_MSG value or the key value
            // equals it. It completes the export that CmdButton_0_Click started for the text
            // formats, using the fields that click and FileNameCheck set.
            if (((sender is Int32) && ((int)sender == OPT8SYS.PRGBAR_MSG)) || (e.KeyValue == OPT8SYS.PRGBAR_MSG))
            {
                bool bClose = false;
                // === ファイル保存ダイアログの表示 ====
                // *** 進捗状況バー ***
                OPT8SYS.PrgBarSet(Handle.ToInt32(), 1, 20, this.Text, "");
                // *** 出力 ***
                bClose = opt8Prt.ExcuteExcel(1, 1, MyKugiriChar, MyKakomiChar, MyFileName, bSeparateFile);
                // *** 進捗状況バー ***
                OPT8SYS.PrgBarSet(0, 2, 0, "", "");
                // The completion message is shown whatever ExcuteExcel returned; only a true
                // result causes FormClosed to save the path.
                MessageBox.Show(this, "出力が終了しました。", "勘定科目内訳書", MessageBoxButtons.OK, MessageBoxIcon.Information);
                bSeparateFile = false;
                if (bClose)
                {
                    bLogFileFormClosed = true;
                }
            }
            else
            {
                // KeyPreview is on, so these shortcuts reach the form before the focused control.
                switch (e.KeyCode)
                {
                    case Keys.Space:
                        // Space opens or closes the drop-down list only while the combo box has
                        // focus.
                        if (cmbForm.Focused)
                        {
                            if (!cmbForm.DroppedDown)
                            {
                                cmbForm.DroppedDown = true;
                            }
                            else
                            {
                                cmbForm.DroppedDown = false;
                            }
                        }
                        break;
                    // F12, Esc, F5 and F1 with no modifier press OK, Cancel, Browse and Help in
                    // turn, matching the key names in the button captions.
                    case Keys.F12:          //Enterキー→F12キー
                        if (!e.Alt && !e.Control && !e.Shift)
                        {
                            CmdButton_0.PerformClick();
                        }
                        break;
                    case Keys.Escape:       //Escキー
                        if (!e.Alt && !e.Control && !e.Shift)
                        {
                            CmdButton_1.PerformClick();
                        }
                        break;
                    case Keys.F5:          //F5キー
                        if (!e.Alt && !e.Control && !e.Shift)
                        {
                            btRef.PerformClick();
                        }
                        break;
                    case Keys.F1:          //F1キー
                        if (!e.Alt && !e.Control && !e.Shift)
                        {
                            CmdButton_2.PerformClick();
                        }
                        break;
                    case Keys.Return:       //エンターキー
                        // Enter moves focus forward and wraps around, including nested controls
                        // and only tab stops.
                        SelectNextControl(ActiveControl, true, true, true, true);
                        break;
                    case Keys.D:       //Dキー
                        // D (the checkbox mnemonic) is taken only when the path box lacks focus,
                        // so the letter can still be typed in a path. The checked state is
                        // assigned its own value, so it stays unchanged, and the key press is
                        // suppressed.
                        if (!e.Alt && !e.Control && !e.Shift && !txtFilePath.Focused)
                        {
                            chbxOutputOpt.Focus();
                            if (chbxOutputOpt.Checked == true)
                            {
                                chbxOutputOpt.Checked = true;
                            }
                            else
                            {
                                chbxOutputOpt.Checked = false;
                            }
                            e.SuppressKeyPress = true;
                        }
                        break;
                    case Keys.F:       //Fキー
                        // Shift+F or Ctrl+F outside the path box is swallowed; otherwise F focuses
                        // the path box, the target of the F mnemonic.
                        if ((e.Shift || e.Control) && !txtFilePath.Focused)
                        {
                            e.SuppressKeyPress = true;
                        }
                        else
                        {
                            txtFilePath.Focus();
                        }
                        break;
                    case Keys.E:      //Eキー
                        // Shift+E and Ctrl+E outside the path box are swallowed; a plain E is left
                        // to its default handling.
                        if ((e.Shift || e.Control) && !txtFilePath.Focused)
                        {
                            e.SuppressKeyPress = true;
                        }
                        break;
                }
            }
        }

        private void CmdButton_1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CmdButton_2_Click(object sender, EventArgs e)
        {
            Common.LoadHelpFile(this, @"P\P020Dlg.htm");
        }

        private void txtFilePath_Enter(object sender, EventArgs e)
        {
            // The select-all is deferred with BeginInvoke so it runs after the focus change
            // finishes, and a mouse click that moved focus here does not undo the selection.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                ((TextBox)sender).SelectAll();
            }));
        }
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Common.ButtonPaint(e, (Button)sender);
        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 右クリックとフォーカス・Tabキー＆Shift＆Ctrl＆Alt抑止
            switch (keyData)
            {
                // LButton|MButton|Back is 1|4|8 = 13, the value of Keys.Return. These cases
                // therefore swallow Enter with any mix of Shift, Ctrl and Alt, so P020Dlg_KeyDown
                // never sees those combinations; plain Enter goes on to the base handling.
                case Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift:
                case Keys.LButton | Keys.MButton | Keys.Back | Keys.Control:
                case Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift | Keys.Control:
                case Keys.LButton | Keys.MButton | Keys.Back | Keys.Alt:
                case Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift | Keys.Alt:
                case Keys.LButton | Keys.MButton | Keys.Back | Keys.Control | Keys.Alt:
                case Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift | Keys.Control | Keys.Alt:
                    return true;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }
}
