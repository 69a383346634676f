/*
 * Opens the data the host hands over, then lets the user pick an input form (tab 1), set print
 * options (tab 2) and manage data (tab 3). At load time, InitADX8 reads the host info through ADX
 * and opens the database. It then finds or creates the current data record, and loads the form
 * definitions into lstKUIT, where slot ID − 1 holds form ID. State shared with the dialogs this
 * window opens lives in public static fields; SelectN090 and AddSonota show the order this needs:
 * values are set before ShowDialog and results are read after it returns. Tab 2 edits the KUIT
 * objects in lstKUIT directly, and the handlers here don't write those edits to the database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    /// <summary>
    /// 勘定科目内訳書のメイン画面。ホスト（ADX）から引き継いだデータを開き、
    /// 内訳書の選択（タブ１）、印刷（タブ２）、データ管理（タブ３）を行う。
    /// </summary>
    public partial class ADX8Dlg : Form
    {
        #region 各画面と共有する情報

        /// <summary>現在の内訳書ID（1から。lstKUIT[nUtiwakeID - 1] が現在の内訳書）</summary>
        public static int nUtiwakeID = 1;
        /// <summary>現在のデータNo（KDAT_No）</summary>
        public static int nKDATNo;
        /// <summary>内訳書の定義（26件。未登録の内訳書は KUIT_UtiwakeID が 0）</summary>
        public static List<KUIT> lstKUIT = new List<KUIT>();
        /// <summary>画面のフォント</summary>
        public static Font objSysFont;
        /// <summary>プログラム名（メッセージの見出し）</summary>
        public static string strPROGRNAME;
        /// <summary>true：日付を和暦で表示する</summary>
        public static bool bWareki;
        /// <summary>内訳書画面が閉じた時に明細があった</summary>
        public static bool bChangeTable;
        /// <summary>内訳書画面を閉じるのがキャンセルされた</summary>
        public static bool bClosed;
        /// <summary>内訳書画面が閉じた</summary>
        public static bool bClosedForm;
        /// <summary>内訳書画面の前回の状態・位置・大きさ（幅 0 は保存なし）</summary>
        public static FormWindowState formWindowState = FormWindowState.Normal;
        public static int nN010Top;
        public static int nN010Left;
        public static int nN010Width;
        public static int nN010Height;
        /// <summary>印刷オプション</summary>
        public static PrintOption objPrtOption;
        /// <summary>印刷ダイアログ</summary>
        public static PrintDialog printDialog;
        /// <summary>納品パッケージ（Common.PACKAGE_STAND / SERVER / CLIENT）</summary>
        public static int PackageType;
        /// <summary>N090Dlg の選択結果（Common.N090_Create ～ N090_Cancel）</summary>
        public static int nN090Proc;
        /// <summary>登録済みのデータ数</summary>
        public static long nN090DatCnt;
        /// <summary>前年度のデータ数（0 は前年度のデータなし）</summary>
        public static long nN090PrevDatNo;
        /// <summary>データベース</summary>
        public static OPT8DBIF_BLL DB;
        /// <summary>会社名</summary>
        public static string strKAISHANAME;
        /// <summary>グリッドの奇数行・偶数行の背景色</summary>
        public static int nColorKisugyo;
        public static int nColorGusuGyo;
        /// <summary>false：メイン画面を表示しないで動いている</summary>
        public static bool bVisible = true;
        /// <summary>N030Dlg で選んだ書式（0 はデフォルト、k は lstKUIT[k - 1] の書式）と名称</summary>
        public static int nUtiwakeID_Shonota;
        /// <summary>
        /// AddSonota uses strNameTable as both the name and the print title when the default format
        /// is chosen.
        /// </summary>
        public static string strNameTable;

        #endregion

        /// <summary>ホスト（ADX）から引き継いだ情報</summary>
        private static OPT8ADX_BLL ADX;
        /// <summary>プログラムの環境情報</summary>
        private static OPT8ENV_BLL ENV;

        /// <summary>その他の内訳書（書式と名称を N030Dlg で決める）の最初の内訳書ID</summary>
        private const int UTIWAKEID_SONOTA = 22;

        public ADX8Dlg()
        {
            InitializeComponent();
        }

        #region 起動・終了

        /// <summary>
        /// フォームロード：データを開けなければ終了する
        /// </summary>
        private void ADX8Dlg_Load(object sender, EventArgs e)
        {
            // The labels and grid filled below read DB and lstKUIT, which hold usable values only
            // after InitADX8 returns SYSOK.
            if (InitADX8() != Common.SYSOK)
            {
                // ロード中に閉じると表示処理が破棄されたフォームを使うため、ロードの後で閉じる
                BeginInvoke(new MethodInvoker(Close));
                return;
            }
            this.Text = strPROGRNAME;
            lblKaisha.Text = strKAISHANAME;
            // Term label: the period number, then the start and end dates, each converted from its
            // stored numeric value through its string form.
            lblKikan.Text = string.Format("第{0}期　{1} ～ {2}", DB.KDAT_DATT_Datkessanki,
                Common.ConvertToDateTime(DB.KDAT_DATT_DatAtStart.ToString()), Common.ConvertToDateTime(DB.KDAT_DATT_DatAtEnd.ToString()));
            SetSelectButtons();
            SetPrintGrid();
        }

        /// <summary>
        /// 起動処理。ホストの情報、データベース、現在のデータ（未登録なら N090Dlg で作成）、内訳書の定義を読む
        /// </summary>
        /// <returns>SYSOK：開いた、それ以外：終了する</returns>
        private int InitADX8()
        {
            PRG objPRG = null;
            ENV = new OPT8ENV_BLL();
            // PRGLoad fills objPRG. The name is then taken from the designer title, the directory
            // from the application base, and the work folder from the user's temp path.
            ENV.PRGLoad(ref objPRG);
            objPRG.PRGNAME = this.Text;
            objPRG.PRGDIR = AppDomain.CurrentDomain.BaseDirectory;
            objPRG.PRGWORKDIR = Path.GetTempPath();
            strPROGRNAME = objPRG.PRGNAME;

            // ホストの情報（データ、接続先、フォント、色、元号）
            ADX = new OPT8ADX_BLL();
            ADX.PRGDIR = objPRG.PRGDIR;
            ADX.PRGWORKDIR = objPRG.PRGWORKDIR;
            // || short-circuits, so ADXLoad runs only after ADXCreate succeeds; a failure in
            // either is reported as the same command-analysis warning.
            if (ADX.ADXCreate() != Common.SYSOK || ADX.ADXLoad() != Common.SYSOK)
            {
                MessageBox.Show(Common.MSG_COMMAND_ANALIZE_ERROR, strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return Common.SYSNG;
            }
            ADX.ADXGetGengoCreate();
            ADX.ADXLANINFO();

            // データベース
            DB = new OPT8DBIF_BLL();
            DB.PRGDIR = objPRG.PRGDIR;
            // InitDB gets the host info by ref. OpenDB is attempted only when InitDB succeeded, so
            // one check below covers both steps.
            int nRet = DB.InitDB(ref ADX);
            if (nRet == Common.SYSOK)
            {
                nRet = DB.OpenDB();
            }
            if (nRet != Common.SYSOK)
            {
                // Failure codes above 800 are passed to ErrMessage as they are; any other code is
                // shown as the generic connection error. The raw code is still returned, so the
                // load handler closes the window.
                Common.ErrMessage(nRet > 800 ? nRet : Common.ERR_LAN_DBCNCTERR, strPROGRNAME);
                return nRet;
            }

            // ホストで開いているデータ。未登録なら作成方法を選ぶ
            long lUse = 0;
            // SelectN090 runs only when SelectData fails. If the user then creates nothing,
            // startup ends with SYSCANCEL.
            if (DB.SelectData(ADX.DatDataIDStr, true, 0, string.Empty, ADX.PackageType, ref lUse) != Common.SYSOK && !SelectN090())
            {
                return Common.SYSCANCEL;
            }
            // nKDATNo must be set before LoadKUIT, which queries and stamps the definitions with
            // it.
            nKDATNo = (int)DB.KDAT_No;
            LoadKUIT();

            // FontStyle.Regular is zero, so OR-ing the two picks yields Regular, Bold, Italic or
            // Bold|Italic from the host's two flags.
            objSysFont = new Font(ADX.ADXFontName, ADX.ADXFontSize,
                (ADX.ADXFontBold != 0 ? FontStyle.Bold : FontStyle.Regular) | (ADX.ADXFontItalic != 0 ? FontStyle.Italic : FontStyle.Regular));
            nColorKisugyo = ADX.ADXWinColorKisugyo;
            nColorGusuGyo = ADX.ADXWinColorGusuGyo;
            bWareki = ADX.ADXGengoHyoji != 0;
            strKAISHANAME = ADX.DatkaishaName;
            PackageType = ADX.PackageType;
            printDialog = new PrintDialog();
            Common.SetPrintInf();
            return Common.SYSOK;
        }

        /// <summary>
        /// データが未登録の時、作成方法を N090Dlg で選ぶ（コピー・インポートはデータ管理の処理）
        /// </summary>
        /// <returns>true：データを作成した</returns>
        private bool SelectN090()
        {
            // The data count and the previous-year count go into shared fields before N090Dlg is
            // shown. The user's choice comes back in nN090Proc after the dialog closes.
            long lCount = 0;
            DB.GetDataCount(ref lCount);
            nN090DatCnt = lCount;
            nN090PrevDatNo = ADX.PrevDataCnt;
            using (N090Dlg dlg = new N090Dlg())
            {
                dlg.ShowDialog();
            }
            switch (nN090Proc)
            {
                case Common.N090_Create:
                    long lUse = 0;
                    // AddTable runs under the new KDAT_No only if AddData succeeded. SYSCOMPETE
                    // gets its own message; any other failure gets the database-access message.
                    long lRet = DB.AddData(ADX.DatDataIDStr, 0, ADX.PackageType, ref lUse);
                    if (lRet == Common.SYSOK)
                    {
                        lRet = DB.AddTable(DB.KDAT_No);
                    }
                    if (lRet != Common.SYSOK)
                    {
                        Common.ErrMessage(lRet == Common.SYSCOMPETE ? Common.ERR_LAN_ADDCOMPETE : Common.ERR_LAN_DBACCESSERR, strPROGRNAME);
                        return false;
                    }
                    return true;
                case Common.N090_CopyPrev:
                case Common.N090_Copy:
                case Common.N090_Import:
                    // Success here needs both N090FileProc returning true and a data number now
                    // being set; a KDAT_No of 0 counts as failure.
                    return N090FileProc(nN090Proc) && DB.KDAT_No != 0;
                // Any other value, including the cancel choice, ends startup after an information
                // message.
                default:
                    MessageBox.Show(Common.MSG_SELECT_CANCEL, strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
            }
        }

        /// <summary>
        /// 内訳書の定義を読み、内訳書IDの位置に並べる（空きは未登録の内訳書）
        /// </summary>
        private static void LoadKUIT()
        {
            // One slot per form ID; the array length fixes how many entries lstKUIT has.
            KUIT[] arrKUIT = new KUIT[ADX8Dlg_Define.ACCOPT8_MAXFORMNO];
            // A null result is treated as an empty list, which leaves every slot to the
            // placeholder loop.
            foreach (KUIT objKUIT in KUIT_BLL.GetAllKUITInfo(nKDATNo) ?? new List<KUIT>())
            {
                // IDs outside 1..length are dropped, and a duplicate ID overwrites the earlier
                // entry. Example: ID 3 lands in arrKUIT[2].
                if (objKUIT.KUIT_UtiwakeID >= 1 && objKUIT.KUIT_UtiwakeID <= arrKUIT.Length)
                {
                    arrKUIT[objKUIT.KUIT_UtiwakeID - 1] = objKUIT;
                }
            }
            for (int i = 0; i < arrKUIT.Length; i++)
            {
                // Empty slots get a placeholder with empty strings, so the button and grid code
                // can join names without null checks. Its UtiwakeID is left unset, which the rest
                // of the window reads as unregistered.
                if (arrKUIT[i] == null)
                {
                    arrKUIT[i] = new KUIT { KUIT_KDAT_No = nKDATNo, KUIT_UtiwakeName = string.Empty, KUIT_PrintTitle = string.Empty, KUIT_ZeiFormDisp = string.Empty };
                }
            }
            lstKUIT = new List<KUIT>(arrKUIT);
        }

        /// <summary>
        /// 終了：元号情報を解放する
        /// </summary>
        private void ADX8Dlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Guards the case where startup stopped before ADX was created.
            if (ADX != null)
            {
                ADX.ADXGetGengoRelease();
            }
        }

        /// <summary>
        /// キー押下（Esc：終了、F1：ヘルプ、各タブのファンクションキー）
        /// </summary>
        private void ADX8Dlg_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys with modifiers, and keys typed while a grid cell is being edited, are left to
            // the control so they don't trigger buttons.
            if (e.Alt || e.Control || e.Shift || grdPrint.IsCurrentCellInEditMode)
            {
                return;
            }
            // Each key maps to the button with the same action; tab-specific keys map to null on
            // other tabs and do nothing there. Handled is set only when a button was clicked.
            Button btn = null;
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    btn = CmnButton1_5;
                    break;
                case Keys.F1:
                    btn = CmnButton1_6;
                    break;
                case Keys.F5:
                    btn = tabMain.SelectedTab == tabPage1 ? CmnButton1_0 : null;
                    break;
                case Keys.F6:
                    btn = tabMain.SelectedTab == tabPage2 ? CmnButton2_0 : null;
                    break;
                case Keys.F7:
                    btn = tabMain.SelectedTab == tabPage2 ? CmnButton2_1 : null;
                    break;
                case Keys.F12:
                    btn = tabMain.SelectedTab == tabPage2 ? CmnButton2_2 : null;
                    break;
                case Keys.F9:
                    btn = tabMain.SelectedTab == tabPage2 ? CmnButton2_3 : null;
                    break;
                case Keys.F11:
                    btn = tabMain.SelectedTab == tabPage2 ? CmnButton2_4 : null;
                    break;
            }
            if (btn != null)
            {
                btn.PerformClick();
                e.Handled = true;
            }
        }

        /// <summary>
        /// 終了(Esc)
        /// </summary>
        private void CmnButtonEnd_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// ヘルプ(F1)：表示中のタブのヘルプ
        /// </summary>
        private void CmnButtonHelp_Click(object sender, EventArgs e)
        {
            // Topic order must follow the tab order, since SelectedIndex picks the entry.
            string[] strTopics = { Common.ADX8DLG_1_HELP, Common.ADX8DLG_2_HELP, Common.ADX8DLG_3_HELP };
            Common.LoadHelpFile(this, strTopics[tabMain.SelectedIndex]);
        }

        /// <summary>
        /// タブの切り替え：データ管理ではデータ一覧を表示する
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The data list is rebuilt every time tab 3 becomes the selected tab.
            if (tabMain.SelectedTab == tabPage3)
            {
                ShowDataList();
            }
        }

        #endregion

        #region タブ１　内訳書の選択

        /// <summary>
        /// 内訳書ボタンに内訳書名を表示する。開く画面のない内訳書は押せない
        /// </summary>
        private void SetSelectButtons()
        {
            for (int i = 0; i < lstKUIT.Count; i++)
            {
                // Buttons are found by the name SelectButton_i, so tab 1 needs one such button for
                // each lstKUIT slot; its Tag is read as the slot index.
                Button btn = (Button)tabPage1.Controls["SelectButton_" + i];
                KUIT objKUIT = lstKUIT[i];
                // Unregistered slots show no text; registered ones show the form label and name.
                btn.Text = objKUIT.KUIT_UtiwakeID == 0 ? string.Empty : objKUIT.KUIT_ZeiFormDisp + " " + objKUIT.KUIT_UtiwakeName;
                // 未登録のその他の内訳書は N030Dlg で書式を選んで登録する
                btn.Enabled = objKUIT.KUIT_UtiwakeID == 0 ? i + 1 >= UTIWAKEID_SONOTA : GetFormType(objKUIT) != null;
                // Bold marks forms whose RecordNo is above 0.
                btn.Font = new Font(btn.Font, objKUIT.KUIT_RecordNo > 0 ? FontStyle.Bold : FontStyle.Regular);
            }
        }

        /// <summary>
        /// 内訳書の入力画面。内訳書ID 1～21 はその番号の画面、その他の内訳書は編集No
        /// （n または 2024年3月1日以降の書式の 2200 + 100n）の画面。ビルドにない画面は null
        /// </summary>
        private static Type GetFormType(KUIT objKUIT)
        {
            // IDs below 22 use their own number as the form number.
            int nFormNo = objKUIT.KUIT_UtiwakeID;
            if (nFormNo >= UTIWAKEID_SONOTA)
            {
                // Integer division maps large edit numbers back. For EditID 2500, (2500 − 2200) /
                // 100 = 3, so the class looked up is AccOpt8Main.F03TWND; an EditID of 5 gives
                // F05TWND directly.
                nFormNo = objKUIT.KUIT_EditID >= 2200 ? (objKUIT.KUIT_EditID - 2200) / 100 : objKUIT.KUIT_EditID;
            }
            // Type.GetType with a namespace-qualified name searches the calling assembly and the
            // core library. It returns null, not an exception, when no such class exists.
            return Type.GetType(string.Format("AccOpt8Main.F{0:00}TWND", nFormNo));
        }

        /// <summary>
        /// 内訳書ボタンのフォーカス：タイトル変更の初期選択にする
        /// </summary>
        private void SelectButton_Enter(object sender, EventArgs e)
        {
            // Tag is the zero-based slot index, so the ID is index + 1.
            nUtiwakeID = (int)((Button)sender).Tag + 1;
        }

        /// <summary>
        /// 内訳書ボタン：内訳書の入力画面を開く（未登録のその他の内訳書は書式と名称を決めてから）
        /// </summary>
        private void SelectButton_Click(object sender, EventArgs e)
        {
            int nIdx = (int)((Button)sender).Tag;
            nUtiwakeID = nIdx + 1;
            // The shared selection fields are refreshed before any dialog opens.
            nKDATNo = (int)DB.KDAT_No;
            // An unregistered slot must first be registered through AddSonota; cancelling there
            // opens nothing.
            if (lstKUIT[nIdx].KUIT_UtiwakeID == 0 && !AddSonota(nIdx))
            {
                return;
            }
            Type formType = GetFormType(lstKUIT[nIdx]);
            // The definition has no form class: the click does nothing.
            if (formType == null)
            {
                return;
            }
            // Both flags are cleared so that afterwards only what the input form set during this
            // session is seen.
            bClosedForm = false;
            bChangeTable = false;
            // The form is created by reflection, which needs a public parameterless constructor,
            // and it is disposed after the modal session.
            using (Form frm = (Form)Activator.CreateInstance(formType))
            {
                frm.ShowDialog(this);
            }
            // Buttons are redrawn only when the form reports that it closed, for example to pick
            // up a change in bold state.
            if (bClosedForm)
            {
                SetSelectButtons();
            }
        }

        /// <summary>
        /// その他の内訳書の書式と名称を N030Dlg で決めて登録する
        /// </summary>
        /// <returns>true：登録した</returns>
        private bool AddSonota(int nIdx)
        {
            using (N030Dlg dlg = new N030Dlg())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
            }
            KUIT objKUIT = lstKUIT[nIdx];
            // 0 means the default format was chosen in N030Dlg.
            if (nUtiwakeID_Shonota == 0)
            {
                // デフォルト：その他（汎用）の内訳書の既定値
                objKUIT.KUIT_UtiwakeID = UTIWAKEID_SONOTA;
                // The ID is 22 only while GetUtiwakeDefault fills in the defaults for the generic
                // form. It is then reset to this slot's ID (index + 1), so the record is saved
                // under its own slot.
                DB.GetUtiwakeDefault(ref objKUIT);
                objKUIT.KUIT_UtiwakeID = nIdx + 1;
                objKUIT.KUIT_UtiwakeName = objKUIT.KUIT_PrintTitle = strNameTable;
            }
            // The object in lstKUIT is saved in place. Both views are then rebuilt so the new form
            // appears in tab 1 and tab 2.
            KUIT_BLL.UpdateKUIT(objKUIT);
            SetSelectButtons();
            SetPrintGrid();
            return true;
        }

        /// <summary>
        /// タイトル変更(F5)：N031Dlg で変えた内訳書名・印刷タイトルを登録する
        /// </summary>
        private void CmnButton1_0_Click(object sender, EventArgs e)
        {
            // Snapshot of each slot's name and title, joined with a tab so that different splits
            // such as "ab"+"c" and "a"+"bc" don't compare equal.
            List<string> lstOld = new List<string>();
            foreach (KUIT objKUIT in lstKUIT)
            {
                lstOld.Add(objKUIT.KUIT_UtiwakeName + "\t" + objKUIT.KUIT_PrintTitle);
            }
            using (N031Dlg dlg = new N031Dlg())
            {
                dlg.ShowDialog(this);
            }
            for (int i = 0; i < lstKUIT.Count; i++)
            {
                // Only registered slots whose text differs from the snapshot are saved. The
                // comparison is by index, so lstKUIT must keep its order and length across the
                // dialog.
                if (lstKUIT[i].KUIT_UtiwakeID != 0 && lstOld[i] != lstKUIT[i].KUIT_UtiwakeName + "\t" + lstKUIT[i].KUIT_PrintTitle)
                {
                    KUIT_BLL.UpdateKUIT(lstKUIT[i]);
                }
            }
            SetSelectButtons();
            SetPrintGrid();
        }

        #endregion

        #region タブ２　印刷する内訳書の選択

        /// <summary>改ページ・０円行・同上の選択肢（KUIT の値の順）</summary>
        private static readonly string[] strCrlfOPT = { ADX8Dlg_Define.STR_CTRLOPT_NONE, ADX8Dlg_Define.STR_CTRLOPT_CTRL, ADX8Dlg_Define.STR_CTRLOPT_PAGE };
        private static readonly string[] strZeroLineOPT = { ADX8Dlg_Define.STR_ZEROLINEOPT_NONE, ADX8Dlg_Define.STR_ZEROLINEOPT_ZERO, ADX8Dlg_Define.STR_ZEROLINEOPT_SPACE };
        private static readonly string[] strSameLineOPT = { ADX8Dlg_Define.STR_SAMELINEOPT_NONE, ADX8Dlg_Define.STR_SAMELINEOPT_SAME, ADX8Dlg_Define.STR_SAMELINEOPT_TEN };

        /// <summary>
        /// 表紙の行（印刷するかだけを選ぶ。内訳書情報には登録しない）
        /// </summary>
        private readonly KUIT objHyosi = new KUIT { KUIT_UtiwakeID = ADX8Dlg_Define.UTIWAKEID_HYOSI, KUIT_ZeiFormDisp = ADX8Dlg_Define.STR_HYOSI, KUIT_PrintTitle = ADX8Dlg_Define.STR_HYOSI };

        /// <summary>
        /// 表紙と登録済みの内訳書を１行ずつ表示する（行の Tag はその KUIT）
        /// </summary>
        private void SetPrintGrid()
        {
            // Row 0 is always the cover, followed by registered forms in ID order. Each row's Tag
            // is the same KUIT object lstKUIT holds, so grid edits change lstKUIT.
            grdPrint.Rows.Clear();
            foreach (KUIT objKUIT in new[] { objHyosi }.Concat(lstKUIT.Where(k => k.KUIT_UtiwakeID != 0)))
            {
                DataGridViewRow row = grdPrint.Rows[grdPrint.Rows.Add()];
                row.Tag = objKUIT;
                SetPrintRow(row);
            }
            // The button offers "select all" while any registered form is unticked, otherwise
            // "clear all"; the cover row plays no part in this choice.
            CmnButton2_3.Text = lstKUIT.Exists(k => k.KUIT_UtiwakeID != 0 && !k.KUIT_Print) ? ADX8Dlg_Define.TAB2_CMNBUTTON3SET : ADX8Dlg_Define.TAB2_CMNBUTTON3RESET;
        }

        /// <summary>
        /// １行に内訳書の印刷オプションを表示する
        /// </summary>
        private void SetPrintRow(DataGridViewRow row)
        {
            KUIT objKUIT = (KUIT)row.Tag;
            row.Cells[ADX8Dlg_Define.PCol_Print].Value = objKUIT.KUIT_Print;
            // The number shown is the 1-based row position, so the cover is always 1.
            row.Cells[ADX8Dlg_Define.PCol_No].Value = row.Index + 1;
            row.Cells[ADX8Dlg_Define.PCol_ZeiformDisp].Value = objKUIT.KUIT_ZeiFormDisp;
            row.Cells[ADX8Dlg_Define.PCol_PrintTitle].Value = objKUIT.KUIT_PrintTitle;
            // The cover shows only its print flag, number and labels; its title is locked and its
            // option cells stay empty.
            if (objKUIT == objHyosi)
            {
                row.Cells[ADX8Dlg_Define.PCol_PrintTitle].ReadOnly = true;
                return;
            }
            row.Cells[ADX8Dlg_Define.PCol_MiniTotalOPT].Value = objKUIT.KUIT_MiniTotalOPT ? ADX8Dlg_Define.STR_ARI : ADX8Dlg_Define.STR_NONE;
            // % keeps an out-of-range stored value inside the array: a stored 4 shows entry 1.
            row.Cells[ADX8Dlg_Define.PCol_CrlfOPT].Value = strCrlfOPT[objKUIT.KUIT_CrlfOPT % strCrlfOPT.Length];
            row.Cells[ADX8Dlg_Define.PCol_AllTotalOPT].Value = objKUIT.KUIT_AllTotalOPT ? ADX8Dlg_Define.STR_ARI : ADX8Dlg_Define.STR_NONE;
            row.Cells[ADX8Dlg_Define.PCol_ZeroLineOPT].Value = strZeroLineOPT[objKUIT.KUIT_ZeroLineOPT % strZeroLineOPT.Length];
            row.Cells[ADX8Dlg_Define.PCol_SameLineOPT].Value = strSameLineOPT[objKUIT.KUIT_SameLineOPT % strSameLineOPT.Length];
        }

        /// <summary>
        /// 印刷・オプションのセルを次の選択肢に切り替える（登録は書式設定で行う）
        /// </summary>
        private void TogglePrintOption(int nRow, int nCol)
        {
            // Header clicks arrive with row −1.
            if (nRow < 0)
            {
                return;
            }
            KUIT objKUIT = (KUIT)grdPrint.Rows[nRow].Tag;
            // On the cover row, only the print column toggles.
            if (objKUIT == objHyosi && nCol != ADX8Dlg_Define.PCol_Print)
            {
                return;
            }
            switch (nCol)
            {
                case ADX8Dlg_Define.PCol_Print:
                    objKUIT.KUIT_Print = !objKUIT.KUIT_Print;
                    break;
                case ADX8Dlg_Define.PCol_MiniTotalOPT:
                    objKUIT.KUIT_MiniTotalOPT = !objKUIT.KUIT_MiniTotalOPT;
                    break;
                case ADX8Dlg_Define.PCol_CrlfOPT:
                    // Three-way options cycle 0→1→2→0, since (2 + 1) % 3 = 0.
                    objKUIT.KUIT_CrlfOPT = (byte)((objKUIT.KUIT_CrlfOPT + 1) % strCrlfOPT.Length);
                    break;
                case ADX8Dlg_Define.PCol_AllTotalOPT:
                    objKUIT.KUIT_AllTotalOPT = !objKUIT.KUIT_AllTotalOPT;
                    break;
                case ADX8Dlg_Define.PCol_ZeroLineOPT:
                    objKUIT.KUIT_ZeroLineOPT = (byte)((objKUIT.KUIT_ZeroLineOPT + 1) % strZeroLineOPT.Length);
                    break;
                case ADX8Dlg_Define.PCol_SameLineOPT:
                    objKUIT.KUIT_SameLineOPT = (byte)((objKUIT.KUIT_SameLineOPT + 1) % strSameLineOPT.Length);
                    break;
                default:
                    // Columns without an option, such as the number, labels and title, are ignored
                    // without a redraw.
                    return;
            }
            SetPrintRow(grdPrint.Rows[nRow]);
        }

        /// <summary>
        /// A mouse click on a cell toggles it; TogglePrintOption decides which cells react.
        /// </summary>
        private void grdPrint_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            TogglePrintOption(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Space キーでトグル操作する（印刷のチェックボックスは Space でグリッド自身が CellClick を起こすので除く）
        /// </summary>
        private void grdPrint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && grdPrint.CurrentCell != null && grdPrint.CurrentCell.ColumnIndex != ADX8Dlg_Define.PCol_Print)
            {
                TogglePrintOption(grdPrint.CurrentCell.RowIndex, grdPrint.CurrentCell.ColumnIndex);
                e.Handled = true;
            }
        }

        /// <summary>
        /// 出力時の表題の入力
        /// </summary>
        private void grdPrint_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only the title column is copied back, and Convert.ToString turns a cleared (null)
            // cell into an empty string. The cover's title cell is read-only, so editing never
            // reaches here for it.
            if (e.ColumnIndex == ADX8Dlg_Define.PCol_PrintTitle)
            {
                ((KUIT)grdPrint.Rows[e.RowIndex].Tag).KUIT_PrintTitle = Convert.ToString(grdPrint[e.ColumnIndex, e.RowIndex].Value);
            }
        }

        /// <summary>
        /// すべて選択／すべて解除(F9)
        /// </summary>
        private void CmnButton2_3_Click(object sender, EventArgs e)
        {
            // The button's current text decides the direction. The value is applied to every row,
            // cover included, and then the text flips.
            bool bPrint = CmnButton2_3.Text == ADX8Dlg_Define.TAB2_CMNBUTTON3SET;
            foreach (DataGridViewRow row in grdPrint.Rows)
            {
                ((KUIT)row.Tag).KUIT_Print = bPrint;
                SetPrintRow(row);
            }
            CmnButton2_3.Text = bPrint ? ADX8Dlg_Define.TAB2_CMNBUTTON3RESET : ADX8Dlg_Define.TAB2_CMNBUTTON3SET;
        }

        #endregion
    }
}
