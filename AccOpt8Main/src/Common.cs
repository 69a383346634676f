/*
 * Gathers application-wide constants (message texts, return and error codes, help topic paths,
 * file names) and static helpers shared by the forms. The date helpers pass date text between
 * forms: CheckDateTimeInput validates masked input, ConvertDateStringToNumber packs it into a
 * yyyymmdd integer, and ConvertToDateTime, GetDateValue and GetTimeValue turn such values back
 * into display text or parts, all switching on ADX8Dlg.bWareki and using the shared ADX_DAL. Other
 * helpers lay out grids, panels, menus and windows, open help topics, query LAN use status, build
 * print settings and test 13-digit check numbers. Many read or write static fields on ADX8Dlg, so
 * results depend on that shared state.
 */
using AccOpt8BLL;
using AccOpt8DAL;
using static AccOpt8Main.ENVLOG;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static AccOpt8Main.Define.UtiwakeSho_Define;

namespace AccOpt8Main
{
    /// *************************************************************************
    /// <summary>
    ///		ADXOPT8-CL/SV The main
    /// </summary>
    /// <remarks>
    /// </remarks>
    /// *************************************************************************
    public static class Common
    {
        #region OPTHDR 定義
        private const string OPT_REGNAME = "Name";
        private const string OPT_REGHELP = "HFileName";
        private const string OPT_REGVER = "Version";
        private const string OPT_REGSCMVER = "SchemaVersion";
        #endregion
        #region OPT2 定義
        //バージョン情報の定義
        private const string OPT8_NAME = "勘定科目内訳書";
        private const string OPT8_VER = "1.00.00";  // ﾊﾞｰｼﾞｮﾝ情報 
        private const string OPT8_SCMVER = "1.00.00";  //SCHEMAﾊﾞｰｼﾞｮﾝ情報
        /// <summary>
        /// OPT8_HELP is the help file name that GetHelpFileName returns and LoadHelpFile opens from
        /// the application base directory.
        /// </summary>
        private const string OPT8_HELP = "AprItlst.chm"; // ﾍﾙﾌﾟﾌｧｲﾙ名

        /// <summary>
        /// パスの定義
        /// </summary>
        private const string OPT8_FORMDIR = "Pform";          // 帳表位置定義ﾌｧｲﾙ格納ﾌｫﾙﾀﾞ
        /// <summary>
        /// Base file names for settings and working files; SetPrintInf appends OPT8_LOCALFILE to
        /// the user's temp path to find its print settings file.
        /// </summary>
        public const string OPT8_PRTFILE = "SACCOPT8PT";     // プリンタ関連情報
        public const string OPT8_DATFILE = "SACCOPT8DT";     // データパス情報
        public const string OPT8_EXCELFILE = "saccopt8XS";    // EXCELパス情報
        public const string OPT8_LOCALFILE = "SACCOPT8LG";     // ローカルログ情報
        private const string OPT8_EXIMFILE = "SACCOPT8TMP";    // Excelエクスポート用一時パス情報
        public const string OPT8_IMPORTFILE = "SACCOPT8IMTMP";  // Access取込一時パス情報
        public const string OPT8_PRGTAG = "SAEF";         // ﾌﾟﾛｸﾞﾗﾑﾀｸﾞ
        //[Add] 2011/02/04
        public const string ADXOPT8 = "ADXOPT8 ";
        //[Add] 2012/03/28
        public const string STR_OLD_TITLE = "役員報酬手当等及び人件費の内訳書";
        public const string STR_NEW_TITLE = "役員給与等の内訳書";
        #endregion

        /// <summary>
        /// One DAL instance, created when Common is first used and shared by every date helper
        /// here; ConvertToDateTime and ConvertDateStringToNumber pass it a mode number plus a
        /// packed date and a date text by ref, and read back whichever value it fills.
        /// </summary>
        public static AccOpt8DAL.OPT8ADX_DAL ADX_DAL = new AccOpt8DAL.OPT8ADX_DAL();

        #region 定数
        /// <summary>
        /// ﾌﾟﾛｸﾞﾚｽﾊﾞｰ表示フレーム
        /// </summary>
        public const int nProgressBar_Percent_Csv = 20;
        public const int nProgressBar_Percent = 300;

        /// <summary>
        /// Private result codes of CheckDateTimeInput. There is no constant for -6, which that
        /// method returns as a literal from its catch block, and the public
        /// CheckDateTimeInputErrorCode enum takes its values from these.
        /// </summary>
        private const int nDayErr = -1;
        private const int nMonthErr = -2;
        private const int nEraNameErr = -3;
        private const int nEraNameErr1 = -4;
        private const int nYearErr = -5;
        private const int nEraNameErr2 = -7;
        #endregion

        #region メッセージテキスト定義
        /// <summary>インポートファイルが指定されていません。</summary>
        public const string MSG_FILE_IMPORT_NOT_SPECIFIED = "インポートファイルが指定されていません。";
        /// <summary>ファイルオープンに失敗しました。\nファイルが存在するか確認してください。</summary>
        public const string MSG_FILE_OPEN_FAILED = "ファイルオープンに失敗しました。\nファイルが存在するか確認してください。";
        /// <summary>インポートファイルが存在しません。</summary>
        public const string MSG_FILE_IMPORT_NOT_EXIST = "インポートファイルが存在しません。";
        /// <summary>{0}ファイルをインポートします。\n現在選択中のデータはすべて置き換わります。\n元に戻すことはできません。\nよろしいですか？</summary>
        public const string MSG_FILE_IMPORT_CONFIRM = "{0}ファイルをインポートします。\n現在選択中のデータはすべて置き換わります。\n元に戻すことはできません。\nよろしいですか？";
        /// <summary>インポートファイルをｵｰﾌﾟﾝできません。</summary>
        public const string MSG_FILE_IMPORT_UNABLE_OPEN = "インポートファイルをオープンできません。";
        /// <summary>指定したエクスポートデータは、期末日が2019年4月1日以降用の書式で作成されているため、選択中のデータにインポートできません。\n期末日が2019年4月1日以降の会計データにインポートしてください。</summary>
        public const string MSG_FILE_IMPORT_DATE_OLD = "指定したエクスポートデータは、期末日が2019年4月1日以降用の書式で作成されているため、選択中のデータにインポートできません。\n期末日が2019年4月1日以降の会計データにインポートしてください。";
        /// <summary>指定したエクスポートデータは、期末日が2024年3月1日以降用の書式で作成されているため、選択中のデータにインポートできません。\n期末日が2024年3月1日以降の会計データにインポートしてください。</summary>
        public const string MSG_FILE_IMPORT_OVER_R060301 = "指定したエクスポートデータは、期末日が2024年3月1日以降用の書式で作成されているため、選択中のデータにインポートできません。\n期末日が2024年3月1日以降の会計データにインポートしてください。";
        /// <summary>指定したデータは期末日が2024年3月1日以降用の書式で作成されているため、会計期間の期末日が2024年3月1日以降の会計データに対してでなければコピーできません。</summary>
        public const string MSG_COPY_DATA_OVER_R060301 = "指定したデータは期末日が2024年3月1日以降用の書式で作成されているため、会計期間の期末日が2024年3月1日以降の会計データに対してでなければコピーできません。";

        /// <summary>勘定科目内訳書でエクスポートしたファイルではありません。</summary>
        public const string MSG_NOT_FILE_IMPORT = "勘定科目内訳書でエクスポートしたファイルではありません。";
        /// <summary>データを正常にｲﾝﾎﾟｰﾄしました。</summary>
        public const string MSG_DATA_IMPORT_SUCCESSFULLY = "データを正常にインポートしました。";
        /// <summary>エラー発生後の、復元が失敗しました。</summary>
        public const string MSG_RESTORE_FAIL = "エラー発生後の、復元が失敗しました。";
        /// <summary>インポート処理中です。</summary>
        public const string MSG_IMPORT_IN_PROGRESS = "インポート処理中です";
        /// <summary>会社単位でデータをｴｸｽﾎﾟｰﾄすることはできません。</summary>
        public const string MSG_EXPORT_DATA_CANNOT = "会社単位でデータをエクスポートすることはできません。";
        /// <summary>データを正常にｴｸｽﾎﾟｰﾄしました。</summary>
        public const string MSG_EXPORT_DATA_SUCCESS = "データを正常にエクスポートしました。";
        /// <summary>ｴｸｽﾎﾟｰﾄ処理中です。</summary>
        public const string MSG_EXPORT_IN_PROGRESS = "エクスポート処理中です";

        /// <summary>作成中です。</summary>
        public const string MSG_EXCEL_IN_PROGRESS = "作成中です。";
        /// <summary>EXCEL出力</summary>
        public const string MSG_EXCEL_TITLE_PROGRESS = "EXCEL出力";
        /// <summary>出力が終了しました。</summary>
        public const string MSG_EXCEL_EXPORT_SUCCESS = "出力が終了しました。";

        /// <summary>データコピー処理中です。</summary>
        public const string MSG_COPY_IN_PROGRESS = "データコピー中です";
        /// <summary>データ削除処理中です。</summary>
        public const string MSG_DELETE_IN_PROGRESS = "データ削除中です";

        /// <summary>初期処理中です。</summary>
        public const string INITIAL_PROCESSING = "初期処理中です。";
        /// <summary>指定ファイルを作成できません。</summary>
        public const string MSG_FILE_SPECITIED_CANNOT_CREATED = "指定ファイルを作成できません。";
        /// <summary>フルﾊﾟｽで指定してください。</summary>
        public const string MSG_PLEASE_SPECIFY_FULL_PATH = "フルパスで指定してください。";
        /// <summary>勘定科目内訳書</summary>
        public const string CAPTION_ERROR = "勘定科目内訳書";

        /// <summary>文字区切り値</summary>
        public const string CAPTION_ERROR_CHAR_EMPTY = "文字区切り値";

        /// <summary>テーブル({0})読み込みでエラーが発生しました。</summary>
        public const string MSG_ERROR_LOAD_TABLE = "テーブル({0})読み込みでエラーが発生しました。";

        /// <summary>区切りを半角文字で指定してください。</summary>
        public const string MSG_CHAR_EMPTY = "区切りを半角文字で指定してください。";
        /// <summary>ﾌｧｲﾙ名を指定して下さい。</summary>
        public const string MSG_FILENAME_EMPTY = "ファイル名を指定して下さい。";
        /// <summary>ﾌﾙﾊﾟｽを指定して下さい。</summary>
        public const string MSG_PATH_EMPTY = "フルパスを指定して下さい。";
        /// <summary>ﾌｫﾙﾀﾞｰがありません。作成してよろしいですか？</summary>
        public const string MSG_THERE_IS_NO_FOLDER = "フォルダーがありません。作成してよろしいですか？";
        /// <summary>' - ***** - 'の名前でﾌｧｲﾙが作成されます。\n同名のﾌｧｲﾙはすべて上書きされます。\n\nよろしいですか？</summary>
        public const string MSG_OVERWRITE_ALL_FILES = "' {0} '+ No +' {1} 'の名前でファイルが作成されます。\n同名のファイルはすべて上書きされます。\n\nよろしいですか？";
        /// <summary>{0}\nこのﾌｧｲﾙはすでに存在します。\n\n上書きしますか？</summary>
        public const string MSG_OVERWRITE_FILE = "{0}\nこのﾌｧｲﾙはすでに存在します。\n\n上書きしますか？";
        /// <summary>指定されたﾌｧｲﾙは作成できません。\n同じ名前のﾌｧｲﾙを開いている場合は、ﾌｧｲﾙを閉じてください。</summary>
        public const string MSG_FILE_OPEN = "指定されたファイルを作成できません。\n同じ名前のファイルを開いている場合は、ファイルを閉じてください。";

        /// <summary>キャンセルが選択されました。\n勘定科目内訳書を終了します。</summary>
        public const string MSG_SELECT_CANCEL = "キャンセルが選択されました。\n勘定科目内訳書を終了します。";

        /// <summary>終了する前にﾃﾞｰﾀをｴｸｽﾎﾟｰﾄを行いますか？</summary>
        public const string MSG_EXPORT_BEFORE_EXIT = "終了する前にエクスポートを行いますか？";

        /// <summary>初期化処理中です。</summary>
        public const string Title_Init_Progress = "初期化処理中です";
        /// <summary>現在選択中のﾃﾞｰﾀはすべて置き換わります。\n元に戻すことはできません。\nよろしいですか？</summary>
        public const string MSG_EXCUTE_COPY_OVERWRITE = "現在選択中のデータはすべて置き換わります。\n元に戻すことはできません。\nよろしいですか？";
        /// <summary>選択されたﾃﾞｰﾀを削除します。\n削除すると元に戻すことはできません。\nよろしいですか？</summary>
        public const string MSG_EXCUTE_DELETE = "選択されたデータを削除します。\n削除すると元に戻すことはできません。\nよろしいですか？";
        /// <summary>会社単位でﾃﾞｰﾀを削除することはできません。</summary>
        public const string MSG_DELETE_ERROR = "会社単位でデータを削除することはできません。";
        /// <summary>会社単位でﾃﾞｰﾀをコピーすることはできません。</summary>
        public const string MSG_COPY_ERROR = "会社単位でデータをコピーすることはできません。";
        /// <summary>現在ﾃﾞｰﾀはｺﾋﾟｰ元として選択できません。</summary>
        public const string MSG_COPY_DATACURENT_ERROR = "現在選択中のデータはコピー元として選択できません。";
        /// <summary>ﾃﾞｰﾀを正常に削除しました。</summary>
        public const string MSG_DELETE_SUCCESS = "データを正常に削除しました。";
        /// <summary>ﾃﾞｰﾀを正常にｺﾋﾟｰしました。</summary>
        public const string MSG_COPY_SUCCESS = "データを正常にコピーしました。";
        /// <summary>出力する帳票を選択してください。</summary>
        public const string MSG_PLEASE_SELECT_FORM = "出力する帳票を選択してください。";
        //[Add] 2009/09/08
        /// <summary>選択されたデータは、他のユーザーが現在利用中です。\n処理を続行しますか？</summary>
        public const string MSG_DATA_CURRENT_USED_ANOTHER_USER = "選択されたデータは、他のユーザーが現在利用中です。\n処理を続行しますか？";
        /// <summary>勘定科目内訳書の利用者情報の初期化に失敗しました。</summary>
        public const string MSG_INITIALIZE_USER_INFORMATION_FAIL = "勘定科目内訳書の利用者情報の初期化に失敗しました。";
        /// <summary>勘定科目内訳書の利用者情報の初期化に成功しました。</summary>
        public const string MSG_INITIALIZE_USER_INFORMATION_SUCCESS = "勘定科目内訳書の利用者情報の初期化に成功しました。";
        /// <summary>この処理を行う場合は、勘定科目内訳書を起動している利用者がいないことを確認した上で、\n実行してください。\n勘定科目内訳書の全データの利用者情報の初期化を行いますか？\n「いいえ」を選択すると、現在選択中のデータの利用者情報のみ初期化されます。</summary>
        public const string MSG_INITIALIZE_USER_INFORMATION = "この処理を行う場合は、勘定科目内訳書を起動している利用者がいないことを確認した上で、\n実行してください。\n勘定科目内訳書の全データの利用者情報の初期化を行いますか？\n「いいえ」を選択すると、現在選択中のデータの利用者情報のみ初期化されます。";

        // この機能は単独では起動できない
        /// <summary>この機能は単独では起動できません。</summary>
        public const string MSG_COMMAND_ANALIZE_ERROR = "この機能は単独では起動できません。";
        #endregion

        #region 区切り文字の定義
        /// <summary>Excelﾌｧｲﾙの拡張子</summary>
        public const string FORMAT_XLS = ".xls";
        /// <summary>csvﾌｧｲﾙの拡張子</summary>
        public const string FORMAT_CSV = ".csv";
        /// <summary>tsvﾌｧｲﾙの拡張子</summary>
        public const string FORMAT_TSV = ".tsv";
        /// <summary>文字区切りﾌｧｲﾙの拡張子</summary>
        public const string FORMAT_CHR = ".chr";
        /// <summary>csv区切り文字</summary>
        public const string FORMAT_DATE_CSV = "・";

        /// <summary>
        /// Filter strings in the file dialog "description|pattern" form; several can be joined with
        /// '|' to offer more than one file type in one dialog.
        /// </summary>
        public const string SAVEFILE_DIALOG_FILTER_EXCEL =
                "Excel (*.xls)|*.xls";
        public const string SAVEFILE_DIALOG_FILTER_CSV =
                "カンマ区切り (*.csv)|*.csv";
        public const string SAVEFILE_DIALOG_FILTER_TSV =
                "タブ区切り (*.tsv)|*.tsv";
        public const string SAVEFILE_DIALOG_FILTER_CHR =
                "文字区切り (*.chr)|*.chr";
        public const string SAVEFILE_DIALOG_FILTER_All =
                "All Files (*.*)|*.*";
        public const string NAME_DEFAULT_FILE_EXCEL =
                "data.xls";

        #endregion

        #region Excel出力用ﾌｧｲﾙ定義
        /// <summary>決算書4の一時ﾌｧｲﾙ名</summary>
        public const string NAME_FILEA_TEMPLATE_EXCEL = "adx8xls2.xlt";
        /// <summary>法人住民税納付の一時ﾌｧｲﾙ名</summary>
        public const string NAME_FILEB_TEMPLATE_EXCEL = "adx8xls3.xlt";
        /// <summary>Excel出力ﾌｧｲﾙ名</summary>
        public const string NAME_FILE_OUTPUT_EXCEL = "adx8xls2.xls";
        #endregion

        #region 戻り値定義
        /// <summary>
        /// General result codes: 0 success, -1 failure, -2 check error. The value -2 is shared with
        /// SYSCOMPETE and SYSCANCEL, and -1 with SYSERROR, so a caller cannot tell these apart by
        /// number alone.
        /// </summary>
        public const int SYSOK = 0;
        public const int SYSNG = -1;
        public const int SYSCHKERR = -2;

        public const string SYSNULL = "";

        /// <summary>
        /// Results of GetDataStatus: SYSON when the KDAT row for the data number exists, SYSZERO
        /// when it does not.
        /// </summary>
        public const int SYSON = 1;       //ｵﾝ
        public const int SYSZERO = 0;     //ｵﾌ

        //2007/08/23
        /// <summary>処理を中止します。</summary>
        public const int SYSCOMPETE = -2;
        /// <summary>DBｺﾈｸﾄｴﾗｰを表示します。</summary>
        public const int SYSCNCTERR = -5;

        /// <summary>
        /// Dialog-style results; SYSERROR also appears as a case label in LANCompeteCheck, where it
        /// is handled like any unknown status.
        /// </summary>
        public const int SYSENTER = 0;//Enter
        public const int SYSEND = 1;//End
        public const int SYSCANCEL = -2;//戻り値のキャンセルを定義
        public const int SYSERROR = -1;//戻り値のエラーを定義

        #endregion

        #region ファイル権限エラー用メッセージＩＤ定義
        /// <summary>現在ﾃﾞｰﾀが存在しない</summary>
        public const Int64 FILEERR_CURDATANONE = 1;
        /// <summary>ｺﾋﾟｰ元ﾃﾞｰﾀが存在しない</summary>
        public const Int64 FILEERR_COPYFILENONE = 2;
        /// <summary>削除ﾃﾞｰﾀが利用中</summary>
        public const Int64 FILEERR_DELETEDATAUSE = 1;
        /// <summary>ｴｸｽﾎﾟｰﾄﾃﾞｰﾀなし</summary>
        public const Int64 FILEERR_EXPORTDATANONE = 4;
        /// <summary>ｴｸｽﾎﾟｰﾄﾃﾞｰﾀなし</summary>
        public const Int64 FILEERR_EXPORTKUITNONE = 5;
        #endregion

        #region n090定数
        /// <summary>
        /// 新規作成
        /// </summary>
        public const int N090_Create = 0;
        /// <summary>
        /// 前期勘定科目内訳書をもとに作成
        /// </summary>
        public const int N090_CopyPrev = 1;
        /// <summary>
        /// コピーして作成
        /// </summary>
        public const int N090_Copy = 2;
        /// <summary>
        /// インポートして作成
        /// </summary>
        public const int N090_Import = 3;
        /// <summary>
        /// 元データから作成
        /// </summary>
        public const int N090_Cancel = 4;
        #endregion

        #region ダイヤログヘルプファイル定義
        /// <summary>
        /// Topic paths inside the compiled help file, each a folder and page relative to the help
        /// file's root; callers pass one of these to LoadHelpFile as strTopicName.
        /// </summary>
        public const string G010_HELP = "G\\G010.htm";
        public const string G020_HELP = "G\\G020.htm";
        public const string N010_HELP = "N\\N010Dlg.htm";
        public const string N010_1_HELP = "N\\N010-1Dlg.htm";
        public const string N010_2_HELP = "N\\N010-2Dlg.htm";
        public const string N010_3_HELP = "N\\N010-3Dlg.htm";
        public const string N010_4_HELP = "N\\N010-4Dlg.htm";
        public const string N010_5_HELP = "N\\N010-5Dlg.htm";
        public const string N010_6_HELP = "N\\N010-6Dlg.htm";
        public const string N010_7_HELP = "N\\N010-7Dlg.htm";
        public const string N010_8_HELP = "N\\N010-8Dlg.htm";
        public const string N010_9_HELP = "N\\N010-9Dlg.htm";
        public const string N010_10_HELP = "N\\N010-10Dlg.htm";
        public const string N010_11_HELP = "N\\N010-11Dlg.htm";
        public const string N010_12_HELP = "N\\N010-12Dlg.htm";
        public const string N010_13_HELP = "N\\N010-13Dlg.htm";
        public const string N010_14_HELP = "N\\N010-14Dlg.htm";
        public const string N010_15_HELP = "N\\N010-15Dlg.htm";
        public const string N010_16_HELP = "N\\N010-16Dlg.htm";
        public const string N010_17_HELP = "N\\N010-17Dlg.htm";
        public const string N010_18_HELP = "N\\N010-18Dlg.htm";
        public const string N010_19_HELP = "N\\N010-19Dlg.htm";
        public const string N010_20_HELP = "N\\N010-20Dlg.htm";
        public const string N010_21_HELP = "N\\N010-21Dlg.htm";
        public const string N010_22_HELP = "N\\N010-22Dlg.htm";
        public const string N020_HELP = "N\\N020Dlg.htm";
        /// <summary>
        /// Uses the same topic path as N010_22_HELP, so both constants open the same help page.
        /// </summary>
        public const string N030_HELP = "N\\N010-22Dlg.htm";  // ﾀﾞｳﾝﾛｰﾄﾞ
        public const string N031_HELP = "N\\N031Dlg.htm";  // アップロード
        public const string N040_HELP = "N\\N040Dlg.htm";
        public const string N050_HELP = "N\\N050Dlg.htm";
        public const string N060_HELP = "N\\N060Dlg.htm";
        public const string P010_HELP = "P\\P010.htm";
        public const string P020_HELP = "P\\P020Dlg.htm";
        public const string P030_HELP = "P\\P030.htm";
        public const string ADX8DLG_2_HELP = "P\\ADX8DLG_2.htm";
        public const string ADX8DLG_1_HELP = "P\\ADX8DLG_1.htm";
        public const string ADX8DLG_3_HELP = "F\\ADX8DLG_3.htm";
        public const string F010_HELP = "F\\F010Dlg.htm";
        public const string F020_HELP = "F\\F020Dlg.htm";
        public const string F040_HELP = "F\\F040Dlg.htm";
        public const string F030_HELP = "F\\F030Dlg.htm";
        public const string LIST00_HELP = "list\\list00.htm";
        public const string LIST01_HELP = "list\\list01.htm";
        public const string LIST02_HELP = "list\\list02.htm";
        public const string LIST03_HELP = "list\\list03.htm";
        public const string LIST05_HELP = "list\\list05.htm";
        public const string N061_HELP = "P\\P030Dlg.htm";
        #endregion

        /// <summary>帳表格納ﾌｫﾙﾀﾞ</summary>
        public const string REPORT_PATH = ".\\PForm\\";
        /// <summary>法定書式の最大数</summary>
        public const int OPT8_MAXFORMNO = 26;
        /// <summary>fielldnameの最大数</summary>
        public const int OPT8_MAXFIELDNO = 15;
        /// <summary>"/"ﾏｰｸ</summary>
        public const string PAGESURA = "/";
        /// <summary>"\"ﾏｰｸ</summary>
        public const string PATHSURA = "\\";
        /// <summary>
        /// ConvertToDateTime compares the day part with ZeroDay: a day of "00" means the value
        /// carries only year and month, and the trailing separator and day are cut from the text.
        /// </summary>
        public const string FormatZeroDay = " 00";
        public const string ZeroDay = "00";
        /// <summary>jiveﾌｫｰﾑ数</summary>
        public const int ADX8DLG_MAXJIVEFORM = 22;

        /// <summary>表示ｻﾌﾞ</summary>
        public const string SUB_RPT_NAME = "Sub";
        /// <summary>最大行数</summary>
        public const string MAXLINECNT_NAME = "MaxLineCnt";

        #region 納品ﾊﾟｯｹｰｼﾞ(LAN対応)
        /// <summary>
        /// Values of ADX8Dlg.PackageType. LANCompeteCheck skips the status query only for
        /// PACKAGE_STAND, and NowPackageType sets either PACKAGE_STAND or PACKAGE_CLIENT.
        /// </summary>
        public const int PACKAGE_STAND = 0;         //1PC
        public const int PACKAGE_SERVER = 1;        //ｻｰﾊﾞ
        public const int PACKAGE_CLIENT = 2;        //ｸﾗｲｱﾝﾄ
        #endregion

        #region LAN対応に関する情報
        #region エラー
        /// <summary>他のユーザーが利用中</summary>
        public const int ERR_LAN_CLSERVER = 801;

        /// <summary>他のユーザーが利用中</summary>
        public const string ERR_LAN_CLSERVER_STR = "選択中のデータを他のユーザーも利用しているため、エラーが発生した可能性があります｡ \n先にサーバー側の勘定科目内訳書を起動してデータベースを作成してください。\n勘定科目内訳書を終了します。";


        /// <summary>DBが作成されていない</summary>
        public const int ERR_LAN_CREATEDBEXIST = 802;

        /// <summary>DBが作成されていない</summary>
        public const string ERR_LAN_CREATEDBEXIST_STR = "データベースが作成されていません。\n他のユーザーが利用していないことを確認の上で､再度起動してください。\n勘定科目内訳書を終了します。";

        /// <summary>Tableが作成されていない</summary>
        public const int ERR_LAN_CREATETABLEEXIST = 803;

        /// <summary>KDAT情報がない</summary>
        public const int ERR_LAN_KDATNONE = 804;

        /// <summary>現在選択中のデータがない(選択中のデータが削除された為)</summary> 
        public const int ERR_LAN_CURDATANONE = 805;
        /// <summary>現在選択中のデータが削除された</summary>
        public const string ERR_LAN_CURDATANONE_STR = "現在選択中のデータが削除されました。\nデータ選択で、再度データを選択してください。";

        /// <summary>選択したデータが別ユーザーにより削除されている可能性がある。</summary>
        public const int ERR_LAN_SELECTDATANONE = 806;
        public const string ERR_LAN_SELECTDATANONE_STR = "選択したデータが削除されています。\n他のデータを選択してください。";

        /// <summary>選択したデータを他のユーザーも利用しているため､データ選択をキャンセルしました。</summary>
        public const int ERR_LAN_SELECTDATAUSE = 807;

        /// <summary>選択したデータを他のユーザーも利用しているため､データ選択をキャンセルしました。</summary>
        public const string ERR_LAN_SELECTDATAUSE_STR = "選択されたデータは、他のユーザーが現在利用しているため、使用することはできません。\n他のユーザーが終了してから、再度選択してください。";

        /// <summary>勘定科目内訳書データ新規をっ他のﾕｰｻﾞｰが行った可能性あり</summary>
        public const int ERR_LAN_ADDCOMPETE = 808;

        /// <summary>勘定科目内訳書データ新規をっ他のﾕｰｻﾞｰが行った可能性あり</summary>
        public const string ERR_LAN_ADDCOMPETE_STR = "勘定科目内訳書データ新規登録を他のユーザーが同時に行った可能性があります。\n他のユーザーが利用していないことを確認の上で､再度起動してください。\n勘定科目内訳書を終了します。";

        /// <summary>Boardが作成されていない</summary>
        public const int ERR_LAN_CREATEDBNOEXIST = 809;

        /// <summary>データコピー画面で前ﾃﾞｰﾀのみ選択できる</summary>
        /// <remarks>ﾊﾟﾀｰﾝは扱わないので、前ﾃﾞｰﾀのみを扱う為</remarks>
        public const int ERR_LAN_ONLYCURDATA = 810;

        /// <summary>データコピー画面で前ﾃﾞｰﾀのみ選択できる</summary>
        public const string ERR_LAN_ONLYCURDATA_STR = "コピー元として選択できるデータがありません。データコピーを終了します。";

        /// <summary>現在選択中のﾃﾞｰﾀを他のﾕｰｻﾞｰも利用しているので削除をキャンセル</summary>
        public const int ERR_LAN_SELECTDATAUSEDELETENG = 811;

        /// <summary>現在選択中のﾃﾞｰﾀを他のﾕｰｻﾞｰも利用しているので削除をキャンセル</summary>
        public const string ERR_LAN_SELECTDATAUSEDELETENG_STR = "選択されたデータは、他のユーザーが現在利用しているため、削除することはできません。\n他のユーザーが終了してから、再度選択してください。";

        /// <summary>DBが接続できない</summary>
        public const int ERR_LAN_DBCNCTERR = 812;

        /// <summary>DBが接続できない</summary>
        public const string ERR_LAN_DBCNCTERR_STR = "データベースへの接続に失敗しました。";

        /// <summary>DB作成用のﾃｷｽﾄﾌｧｲﾙ</summary>
        public const int ERR_LAN_DBTEXTFILENONE = 813;
        public const string ERR_LAN_DBTEXTFILENONE_STR = "データベース作成のためのファイルがありません。";

        /// <summary>DBにアクセスできない</summary>
        public const int ERR_LAN_DBACCESSERR = 814;
        public const string ERR_LAN_DBACCESSERR_STR = "データベースアクセスに失敗しました。\n勘定科目内訳書を終了します。";

        #endregion

        #endregion
        /// <summary>
        /// Output style chosen in ConvertToDateTime. EDateTypeRyakugoWareki and
        /// EDateTypeLongSeireki share one branch, and EDateTypeCount, which only counts the
        /// members, falls through to the default slash format.
        /// </summary>
        public enum EDateType
        {
            EDateTypeRyakugoWareki = 0,
            EDateTypeGengoWareki = 1,
            EDateTypeLongSeireki = 2,
            EDateTypeSura = 3,
            EDateTypeCount
        }

        /// <summary>
        /// CheckDateTimeInput の戻り値（空白は元号変換エラーと同じ -7）
        /// </summary>
        public enum CheckDateTimeInputErrorCode
        {
            /// <summary>
            /// Each member takes its value from a private code constant above, so changing a
            /// constant changes the enum. nDayErr (-1), which CheckDateTimeInput returns for day
            /// errors, has no member; DATEERROR_OUTOFDATERANGE is the -6 returned when that method
            /// catches an exception.
            /// </summary>
            DATEERROR_EMPTY = nEraNameErr2,
            DATEERROR_EMPTYERA = nEraNameErr,
            DATEERROR_UNNECESSARYINPUT = nEraNameErr1,
            DATEERROR_NONEFORWESTERNYEAR = nYearErr,
            DATEERROR_INVILIDDATE = nMonthErr,
            DATEERROR_OUTOFDATERANGE = -6
        }

        /// <summary>
        /// N014Dlg の挿入位置（nDialogResult）
        /// </summary>
        public enum NEW_POS_SELECT
        {
            NEW_ROW_POS_BEFORE = 0,//上へ
            NEW_ROW_POS_NEXT = 1//下へ
        }

        #region 和暦／西暦
        /// <summary>
        /// Integer codes for year display kinds; they are a separate numbering from EDateType, so
        /// the two must not be mixed.
        /// </summary>
        public const int TYPE_SEIREIKI_SUCHI = 0; //西暦数値
        public const int TYPE_WAREKI_SUCHI = 1; //和暦数値
        public const int TYPE_SEIREIKI_MOJIRETSU = 2; //西暦文字列
        public const int TYPE_WAREKI_MOJIRETSU = 3; //和暦文字列
        public const int TYPE_SEIREIKI_MOJIRETSU2 = 4;//文字列
        public const int TYPE_WAREKI_GANNEN = 5; //和暦元年
        #endregion

        /// <summary>
        /// ConvertToDateTime method. Chuyển đổi sang kiểu ngày tháng Wareki & Seireki
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="dateType"></param>
        /// <param name="sura"></param>
        /// <returns></returns>
        public static string ConvertToDateTime(string strValue, EDateType dateType = EDateType.EDateTypeSura, string sura = "/")
        {
            // Stays empty unless a branch fills it. Every failure path, including a null argument,
            // ends in the catch and returns an empty string rather than throwing.
            string strReturnDateTime = string.Empty;
            try
            {
                // Slashes are removed first, so "2024/03/15" and "20240315" both become
                // "20240315". A null value throws here and is caught, giving an empty result; an
                // empty one is returned unchanged.
                strValue = strValue.Replace("/", string.Empty);
                if (string.IsNullOrEmpty(strValue))
                {
                    return strValue;
                }

                // Parts are cut from the right: the day is the last two characters, the month the
                // two before it, and the year the first four. For "20240315" this gives 15, 03 and
                // 2024. The Convert.ToInt16 calls only confirm that each part is numeric; a
                // non-digit part throws and the method returns empty, as does input shorter than
                // four characters.
                string strDay = strValue.Substring(strValue.Length - 2, 2);
                int intDay = Convert.ToInt16(strDay);

                string strMonth = strValue.Substring(strValue.Length - 4, 2);
                int intMonth = Convert.ToInt16(strMonth);

                string strYear = strValue.Substring(0, 4);
                int intYear = Convert.ToInt16(strYear);

                // Re-joins the parts into one yyyymmdd number, 20240315 for the example, which the
                // era branches hand to GetADXComGengo by ref.
                string errCode = strYear + strMonth + strDay;
                Int64 longDate = Int64.Parse(errCode);

                switch (dateType)
                {
                    case EDateType.EDateTypeSura:
                        // With ADX8Dlg.bWareki set, the text comes entirely from GetADXComGengo
                        // mode 3 and sura is not used to build it.
                        if (ADX8Dlg.bWareki)
                        {
                            ADX_DAL.GetADXComGengo(3, ref longDate, ref strReturnDateTime);
                            // The DAL text uses '/' separators, so a space separator is applied
                            // afterwards by swapping each '/' for a space.
                            if (sura == " ")
                            {
                                strReturnDateTime = strReturnDateTime.Replace('/', ' ');
                            }
                        }
                        else
                        {
                            // Western text joins the parts with sura: "2024/03/15". A "00" day
                            // marks a month-only value, so the last three characters (separator
                            // and day) are dropped and "20240300" becomes "2024/03".
                            strReturnDateTime = string.Format("{0}{01}{02}{03}{04}", strYear, sura, strMonth, sura, strDay);
                            if (strDay.Equals(ZeroDay))
                            {
                                strReturnDateTime = strReturnDateTime.Substring(0, strReturnDateTime.Length - 3);
                            }
                        }
                        break;
                    case EDateType.EDateTypeRyakugoWareki:
                    case EDateType.EDateTypeLongSeireki:
                        // Kanji-suffixed text in which ReplaceZero turns the leading zero of each
                        // part into a space: "20240305" gives "2024年 3月 5日", keeping each part's
                        // width.
                        strReturnDateTime = string.Format("{0}{01}{02}{03}{04}{05}", ReplaceZero(strYear), "年", ReplaceZero(strMonth), "月", ReplaceZero(strDay), "日");
                        break;
                    case EDateType.EDateTypeGengoWareki:
                        // The era form comes from GetADXComGengo mode 5; without ADX8Dlg.bWareki
                        // the same kanji-suffixed western form as the previous case is built.
                        if (ADX8Dlg.bWareki)
                        {
                            ADX_DAL.GetADXComGengo(5, ref longDate, ref strReturnDateTime);
                        }
                        else
                        {
                            strReturnDateTime = string.Format("{0}{01}{02}{03}{04}{05}", ReplaceZero(strYear), "年", ReplaceZero(strMonth), "月", ReplaceZero(strDay), "日");
                        }
                        break;
                    default:
                        // Reached for EDateTypeCount or any value cast outside the enum; gives the
                        // same result as the western slash branch, including the "00" day
                        // trimming.
                        strReturnDateTime = string.Format("{0}{01}{02}{03}{04}", strYear, sura, strMonth, sura, strDay);
                        if (strDay.Equals(ZeroDay))
                        {
                            strReturnDateTime = strReturnDateTime.Substring(0, strReturnDateTime.Length - 3);
                        }
                        break;
                }
            }
            catch
            {
                strReturnDateTime = string.Empty;
            }
            return strReturnDateTime;
        }

        /// <summary>
        /// Splits a date text into a three-item list of year, month and day, falling back to
        /// today's date whenever the text does not form a real calendar date. A null argument
        /// throws, because the length test runs before the try block.
        /// </summary>
        public static List<int> GetDateValue(string strValue)
        {
            // Pads short input to a full date: "2024" becomes "2024/01/01" and the 7-character
            // "2024/03" becomes "2024/03/01". Texts of eight characters or more are passed on
            // unchanged.
            if (strValue.Length < 6)
            {
                strValue += "/01/01";
            }
            else if (strValue.Length < 8)
            {
                strValue += "/01";
            }

            // ConvertDateStringToNumber returns 0 on failure. "0" is too short for the
            // fixed-position Substring calls below, which throw into the catch and so also yield
            // today's date.
            strValue = ConvertDateStringToNumber(strValue, DateType.YYYYMMDD).ToString();
            List<int> list = new List<int>();
            try
            {
                int day = Convert.ToInt16(strValue.Substring(6, 2));
                int month = Convert.ToInt16(strValue.Substring(4, 2));
                int year = Convert.ToInt32(strValue.Substring(0, 4));
                // Rejects impossible dates such as month 13 or "2023/02/29" (DaysInMonth gives
                // 28), replacing all three parts with today's values rather than only the bad one.
                if (month <= 0 || month > 12 || day <= 0 || DateTime.DaysInMonth(year, month) < day)
                {
                    year = DateTime.Now.Year;
                    month = DateTime.Now.Month;
                    day = DateTime.Now.Day;
                }
                // Order is fixed: index 0 year, 1 month, 2 day. Every path adds exactly three
                // items, so callers can index the list without checking its length.
                list.Add(year);
                list.Add(month);
                list.Add(day);
            }
            catch
            {
                list.Add(DateTime.Now.Year);
                list.Add(DateTime.Now.Month);
                list.Add(DateTime.Now.Day);

            }
            return list;
        }

        /// <summary>
        /// Splits a date text into year, month and day strings without checking that the date
        /// exists. The list always holds three strings, all empty when the input is empty, null or
        /// unparsable.
        /// </summary>
        public static List<string> GetTimeValue(string strValue)
        {
            List<string> list = new List<string>();
            try
            {
                // Slashes and spaces are dropped before slicing, so "2024/03/15" becomes
                // "20240315".
                strValue = strValue.Replace("/", string.Empty);
                strValue = strValue.Replace(" ", string.Empty);
                if (string.IsNullOrEmpty(strValue) || strValue.Contains(" "))
                {
                    list.Add("");
                    list.Add("");
                    list.Add("");
                    return list;
                }
                // Day and month are the last four characters whatever the year's length; the
                // numeric conversions only reject non-digit text, which empties all three results
                // through the catch.
                string strDay = strValue.Substring(strValue.Length - 2, 2);
                int intDay = Convert.ToInt16(strDay);

                string strMonth = strValue.Substring(strValue.Length - 4, 2);
                int intMonth = Convert.ToInt16(strMonth);

                string strYear = string.Empty;
                // Under ADX8Dlg.bWareki the year part is the first three characters, otherwise
                // four; "20240315" gives "2024", "03" and "15".
                if (ADX8Dlg.bWareki)
                {
                    strYear = strValue.Substring(0, 3);
                }
                else
                {
                    strYear = strValue.Substring(0, 4);
                }
                list.Add(strYear);
                list.Add(strMonth);
                list.Add(strDay);
            }
            catch
            {
                list.Add("");
                list.Add("");
                list.Add("");
            }
            return list;
        }

        /// <summary>
        /// Validates date text entered in slash form and returns SYSOK or a negative code. Checks
        /// run in order (era or year, then month unless dateType is YYYY, then day only for
        /// YYYYMMDD) and the first failure is returned. Positions are fixed, month at characters 5
        /// and 6 and day at 8 and 9, so input is expected in a "yyyy/mm/dd" layout with blanks in
        /// empty parts.
        /// </summary>
        public static int CheckDateTimeInput(string strDateInput, DateType dateType = DateType.YYYYMMDD)
        {

            int iCount = 0;
            int iMonth = 0;
            int iDay = 0;
            try
            {
                // A copy stripped of '/' and '.' decides emptiness, so an untouched mask such as "
                // /  /  " counts as no input and is accepted with SYSOK.
                string strDateInput2 = strDateInput;
                strDateInput2 = strDateInput2.Replace("/", string.Empty);
                strDateInput2 = strDateInput2.Replace(".", string.Empty);
                strDateInput2 = strDateInput2.Trim();
                if (string.IsNullOrEmpty(strDateInput2))
                {
                    return SYSOK;
                }
                // Only a 5-character text gets "/01/01", and a 6- or 7-character one gets "/01",
                // so "2024/03" becomes "2024/03/01". Texts of four characters or fewer are not
                // padded.
                if (strDateInput.Length < 6 && strDateInput.Length > 4)
                {
                    strDateInput += "/01/01";
                }
                else if (strDateInput.Length < 8 && strDateInput.Length > 4)
                {
                    strDateInput += "/01";
                }

                if (ADX8Dlg.bWareki)
                {
                    // Era check: a blank first character returns nEraNameErr (-3); characters 2
                    // and 3 blank or zero return nEraNameErr1 (-4). A non-numeric pair throws and
                    // gives -6.
                    strDateInput2 = strDateInput.Substring(0, 1);
                    if (string.IsNullOrEmpty(strDateInput2.Trim()))
                    {
                        return nEraNameErr;
                    }
                    else
                    {
                        strDateInput2 = strDateInput.Substring(2, 2);
                        if (string.IsNullOrEmpty(strDateInput2.Trim()) || Convert.ToInt32(strDateInput2.Trim()) == 0)
                        {
                            return nEraNameErr1;
                        }
                    }
                }
                else
                {
                    // Western check: any whitespace in the first four characters returns nYearErr
                    // (-5), so "20 4/03/15" fails. Non-empty text shorter than four characters
                    // also fails, because its whole length is counted as blanks.
                    if (strDateInput.Length >= 4)
                    {
                        strDateInput2 = strDateInput.Substring(0, 4);
                        iCount = strDateInput2.Count(Char.IsWhiteSpace);
                    }
                    else
                    {
                        iCount = strDateInput.Length;
                    }

                    if (iCount > 0)
                    {
                        return nYearErr;
                    }
                }

                // The month check is skipped for year-only input. Two blanks return nMonthErr
                // (-2), as does a value of 0 or above 12; a single blank is trimmed, so " 3" is
                // read as month 3.
                if (dateType != DateType.YYYY)
                {
                    string strMonthInput = strDateInput.Substring(5, 2);
                    iCount = strMonthInput.Count(Char.IsWhiteSpace);
                    if (iCount == 2)
                    {
                        return nMonthErr;
                    }
                    else
                    {
                        strMonthInput = strMonthInput.Trim();
                        iMonth = Convert.ToInt16(strMonthInput);
                        if (iMonth == 0 || iMonth > 12)
                        {
                            return nMonthErr;
                        }
                    }
                }

                if (dateType == DateType.YYYYMMDD)
                {
                    // Packs the date and formats it back. An empty formatted result means the
                    // packed number could not be split (a failed pack gives 0, which is too
                    // short), and is reported as a day error. A packed value of -1 instead sets
                    // blError, which ends as nEraNameErr2 (-7) once the day field itself passes.
                    string strDateInput1 = ConvertToDateTime(ConvertDateStringToNumber(strDateInput, DateType.YYYYMMDD).ToString());
                    bool blError = false;
                    if (ConvertDateStringToNumber(strDateInput, DateType.YYYYMMDD) == -1)
                    {
                        blError = true;
                    }
                    if ((strDateInput1 == string.Empty) && (!blError))
                    {
                        return nDayErr;
                    }
                    // Day field checks mirror the month: two blanks or a zero day give nDayErr
                    // (-1).
                    string strDayinput = strDateInput.Substring(8, 2);
                    iCount = strDayinput.Count(Char.IsWhiteSpace);
                    if (iCount == 2)
                    {
                        return nDayErr;
                    }
                    else
                    {
                        strDayinput = strDayinput.Trim();
                        iDay = Convert.ToInt16(strDayinput);
                        if (iDay == 0)
                        {
                            return nDayErr;
                        }
                    }
                    if (blError)
                    {
                        return nEraNameErr2;
                    }
                    // The last check uses the packed number's year, so leap years follow the
                    // converted western year: "2023/02/29" packs to 20230229, year 2023,
                    // DaysInMonth(2023, 2) = 28 < 29, so -1 is returned.
                    int year = ConvertDateStringToNumber(strDateInput, DateType.YYYYMMDD) / 10000;
                    if (iDay <= 0 || DateTime.DaysInMonth(year, iMonth) < iDay)
                    {
                        return nDayErr;
                    }
                }
            }
            catch
            {
                // Any exception, such as a non-numeric part or text too short for the fixed
                // positions, returns -6, the value of DATEERROR_OUTOFDATERANGE.
                return -6;
            }
            return SYSOK;  //処理成功
        }

        /// <summary>
        /// ConvertDateStringToNumber method. Chuyển đổi kiểu ngày tháng về kiểu số
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="dateType"></param>
        /// <returns></returns>
        public static int ConvertDateStringToNumber(string strValue, DateType dateType = DateType.YYYYMMDD)
        {
            // Turns "yyyy/mm/dd"-shaped text into a yyyymmdd integer, returning 0 for blank text
            // or on any exception. Day and month are read at fixed positions of the original text
            // and normalised to two digits. Under ADX8Dlg.bWareki the year is replaced by the
            // western year that GetADXComGengo mode 1 derives from the era text.
            try
            {
                string strValueData = strValue;
                JapaneseCalendar jc = new JapaneseCalendar();
                // The stripped copy only tests for blank input; the parts below are cut from the
                // unstripped strValue.
                strValueData = strValueData.Replace("/", string.Empty);
                strValueData = strValueData.Replace(".", string.Empty);
                strValueData = strValueData.Trim();

                if (string.IsNullOrEmpty(strValueData))
                {
                    return 0;
                }

                // Convert.ToInt16 allows leading blanks, so "2024/ 3/ 5" gives month "03" and day
                // "05" after the "D2" formatting.
                string strDay = strValue.Substring(8, 2);
                int intDay = Convert.ToInt16(strDay);
                strDay = intDay.ToString("D2");

                string strMonth = strValue.Substring(5, 2);
                int intMonth = Convert.ToInt16(strMonth);
                strMonth = intMonth.ToString("D2");

                string strYear = strValue.Substring(0, 4);
                strYear = strYear.ToUpper();
                int year = 0;
                // Reads the year digits between the '.' (if any) and the first '/'. For
                // "2024/03/15", IndexOf(".") is -1, so the slice starts at 0 with length 4 - (-1)
                // - 1 = 4, giving 2024; for an era form like "X.06/03/15" it starts at 2 with
                // length 2, giving 6. Text without '/' yields a negative length, throws, and the
                // method returns 0.
                int intYear = Convert.ToInt32(strYear.Substring(strValue.IndexOf(".") + 1, strValue.IndexOf("/") - strValue.IndexOf(".") - 1));

                long longDate = 0;
                if (ADX8Dlg.bWareki)
                {
                    string sNextByMonth = string.Empty;
                    switch (dateType)
                    {
                        case DateType.YYYY:
                            // Year-only input: the era text is sent with its own month and day. If
                            // converting the result back through ConvertToDateTime does not
                            // reproduce the text sent, the conversion is repeated with 12/31, and
                            // those become the month and day of the result.
                            strValue = string.Empty + strYear.Substring(0, strYear.IndexOf(".") + 1) + intYear.ToString("D2") + "/" + strMonth + "/" + strDay;
                            ADX_DAL.GetADXComGengo(1, ref longDate, ref strValue);
                            sNextByMonth = ConvertToDateTime(longDate.ToString());
                            if (!sNextByMonth.Equals(strValue))
                            {
                                strMonth = "12";
                                strDay = "31";
                                strValue = string.Empty + strYear.Substring(0, strYear.IndexOf(".") + 1) + intYear.ToString("D2") + "/" + strMonth + "/" + strDay;
                                ADX_DAL.GetADXComGengo(1, ref longDate, ref strValue);
                            }
                            // Integer division keeps only the year: 20240315 / 10000 = 2024.
                            year = (int)longDate / 10000;
                            break;
                        case DateType.YYYYMM:
                            strValue = string.Empty + strYear.Substring(0, strYear.IndexOf(".") + 1) + intYear.ToString("D2") + "/" + strMonth + "/" + strDay;
                            ADX_DAL.GetADXComGengo(1, ref longDate, ref strValue);
                            // Year-month input: on a mismatch the day becomes the last day of that
                            // month in the western year already obtained (29 for February 2024),
                            // and the conversion is repeated with that day.
                            sNextByMonth = ConvertToDateTime(longDate.ToString());
                            if (!sNextByMonth.Equals(strValue))
                            {
                                year = (int)longDate / 10000;
                                strDay = DateTime.DaysInMonth(year, Convert.ToInt32(strMonth)).ToString();
                                strValue = string.Empty + strYear.Substring(0, strYear.IndexOf(".") + 1) + intYear.ToString("D2") + "/" + strMonth + "/" + strDay;
                                ADX_DAL.GetADXComGengo(1, ref longDate, ref strValue);
                            }
                            year = (int)longDate / 10000;
                            break;
                        default:
                            // Full dates are converted once, with no round-trip comparison.
                            strValue = string.Empty + strYear.Substring(0, strYear.IndexOf(".") + 1) + intYear.ToString("D2") + "/" + strMonth + "/" + strDay;
                            ADX_DAL.GetADXComGengo(1, ref longDate, ref strValue);
                            year = (int)longDate / 10000;
                            break;
                    }

                }
                // The final number is a plain concatenation: year 2024 with "03" and "15" gives
                // "20240315", then 20240315. In western mode the year text is used as typed, not
                // the value parsed into intYear.
                if (ADX8Dlg.bWareki)
                {
                    strYear = string.Format("{0}{1}{2}", year, strMonth, strDay);
                }
                else
                {
                    strYear = string.Format("{0}{1}{2}", strYear, strMonth, strDay);
                }

                year = Convert.ToInt32(strYear);

                return year;
            }
            catch
            {
                // Every failure, including null input, ends here as 0, which GetDateValue and
                // CheckDateTimeInput treat as an unusable date.
                return 0;
            }
        }

        /// <summary>
        /// Normalises date text so that month and day have two digits and, under ADX8Dlg.bWareki,
        /// the year reads era letter, '.', two-digit year. Blank parts are kept as they are. Unlike
        /// the other date helpers it has no try block, so text lacking '/' when dateType is not
        /// YYYY, or non-numeric parts, throw to the caller.
        /// </summary>
        public static string CorrectDateTime(string strValue, DateType dateType = DateType.YYYYMMDD)
        {
            int iDay = 0;
            string strDay = string.Empty;
            int iMonth = 0;
            string strMonth = string.Empty;
            string strYear = string.Empty;

            if (dateType == DateType.YYYY)
            {
                strYear = strValue.Substring(0, strValue.Length);
            }
            else
            {
                // The year part ends at the first '/': "2024/3/5" gives "2024".
                strYear = strValue.Substring(0, strValue.IndexOf("/"));
            }
            strYear.ToUpper();

            // 和暦の場合は強制で"."入りに修正する(元号マスターが1文字か2文字かわからない為)
            if (ADX8Dlg.bWareki && !strYear.Equals(string.Empty))
            {
                // The second character is dropped whatever it is and replaced by '.', and the rest
                // is padded: "X 6" and "X.6" both become "X.06". A year part shorter than two
                // characters throws here.
                string strEra = strYear.Substring(0, 1);
                string strEraYear = strYear.Substring(2, strYear.Length - 2);

                if (!(strEraYear.Trim().Equals(string.Empty)))
                {
                    int yIntValue = Convert.ToInt16(strEraYear);
                    strEraYear = yIntValue.ToString("D2");
                }
                strYear = strEra + "." + strEraYear;
            }

            switch (dateType)
            {
                case DateType.YYYY:
                    strValue = strYear;
                    break;
                case DateType.YYYYMM:
                    // For year-month input the month is everything after the first '/': "2024/3"
                    // becomes "2024/03".
                    strMonth = strValue.Substring(strValue.IndexOf("/") + 1, strValue.Length - strValue.IndexOf("/") - 1);
                    if (!(strMonth.Trim().Equals(string.Empty)))
                    {
                        iMonth = Convert.ToInt16(strMonth);
                        strMonth = iMonth.ToString("D2");
                    }
                    strValue = strYear + "/" + strMonth;
                    break;
                default:
                    //ngay
                    strDay = strValue.Substring(strValue.LastIndexOf("/") + 1, strValue.Length - strValue.LastIndexOf("/") - 1);
                    // The day is the text after the last '/' and the month the text between the
                    // first and last '/', so "2024/3/5" becomes "2024/03/05"; blank parts such as
                    // "  " stay unpadded.
                    if (!(strDay.Trim().Equals(string.Empty)))
                    {
                        iDay = Convert.ToInt16(strDay);
                        strDay = iDay.ToString("D2");
                    }

                    // thang
                    strMonth = strValue.Substring(strValue.IndexOf("/") + 1, strValue.LastIndexOf("/") - strValue.IndexOf("/") - 1);
                    if (!(strMonth.Trim().Equals(string.Empty)))
                    {
                        iMonth = Convert.ToInt16(strMonth);
                        strMonth = iMonth.ToString("D2");
                    }
                    strValue = strYear + "/" + strMonth + "/" + strDay;
                    break;
            }
            return strValue;
        }

        /// <summary>
        /// IsOddRow method. 奇数行を判定
        /// </summary>
        /// <param name="nRowIdx"></param>
        /// <param name="nLineNo"></param>
        /// <returns></returns>
        private static bool IsOddRow(int nRowIdx, int nLineNo)
        {
            // Decides which rows take the first colour. With nLineNo 2 rows go in bands of two:
            // indexes 0 and 1 true, 2 and 3 false, 4 and 5 true (5 % 4 = 1). With nLineNo 1 every
            // even index is true. Any other nLineNo gives false for every row, so the whole grid
            // takes the second colour.
            if (nLineNo == 2)
            {
                if (nRowIdx % 4 == 0 || nRowIdx % 4 == 1)
                {
                    return true;
                }
            }
            if (nLineNo == 1)
            {
                if (nRowIdx % 2 == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// SetGridBackground method. 偶数行の背景色を設定
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="nLineNo"></param>
        public static void SetGridBackground(DataGridView grd, int nLineNo)
        {
            Color color;
            foreach (DataGridViewRow row in grd.Rows)
            {
                // Rows that IsOddRow picks get ADX8Dlg.nColorKisugyo, the rest nColorGusuGyo.
                // Passing the row's current style to the copy constructor keeps its font,
                // alignment and other settings while only BackColor changes.
                if (IsOddRow(row.Index, nLineNo))
                {
                    color = Color.FromArgb(ADX8Dlg.nColorKisugyo);
                }
                else
                {
                    color = Color.FromArgb(ADX8Dlg.nColorGusuGyo);
                }
                // The stored settings are in BGR order (Win32 COLORREF), so R and B are swapped
                // when building the colour. Each row gets its own style (Mono shares the row
                // template's style among the rows made from it).
                row.DefaultCellStyle = new DataGridViewCellStyle(row.DefaultCellStyle) { BackColor = Color.FromArgb(color.B, color.G, color.R) };
            }
        }

        /// <summary>
        /// SetGridCell method. 行のセルを置き換える（Mono の Cells[n] = cell は置き換えずに挿入するので、押し出された元のセルを外す）
        /// </summary>
        public static void SetGridCell(DataGridViewRow row, int nCol, DataGridViewCell cell)
        {
            row.Cells[nCol] = cell;
            // The removal only happens when the assignment grew the row past the grid's column
            // count; when the cell was replaced in place, or the row is not attached to a grid,
            // nothing is removed.
            if (row.DataGridView != null && row.Cells.Count > row.DataGridView.ColumnCount)
            {
                row.Cells.RemoveAt(nCol + 1);
            }
        }

        #region N010　入力・参照モードの切り替え

        /// <summary>
        /// SetInputMode method. 入力モードの設定
        /// </summary>
        /// <param name="pnInputFrame"></param>
        /// <param name="pnFunctionBarInput"></param>
        /// <param name="pnFunctionBarDisp"></param>
        /// <param name="pnFunctionBarShift"></param>
        /// <param name="pnMainFrame"></param>
        /// <param name="grdMainGrid"></param>
        /// <param name="lblF1"></param>
        /// <param name="grbxTotalFrame"></param>
        public static void SetInputMode(
                Panel pnInputFrame,
                Panel pnFunctionBarInput,
                Panel pnFunctionBarDisp,
                Panel pnFunctionBarShift,
                Panel pnMainFrame,
                DataGridView grdMainGrid,
                Label lblF1,
                GroupBox grbxTotalFrame
                )
        {
            // Shows the input frame and its function bar pinned to the top-left and hides the
            // display and shift bars, so exactly one bar is visible.
            pnInputFrame.Visible = true;
            pnFunctionBarInput.Visible = true;
            pnFunctionBarInput.Top = 0;
            pnFunctionBarInput.Left = 0;

            pnFunctionBarDisp.Visible = false;
            pnFunctionBarShift.Visible = false;

            // The grid gets what is left of the main frame after the function bar, the F1 label,
            // the input frame and the total box, minus a 30-pixel margin; for example 600 - 40 -
            // 20 - 120 - 60 - 30 = 330. Because the input frame's height is subtracted, the grid
            // shrinks while input mode is on.
            grdMainGrid.Height = pnMainFrame.Height - pnFunctionBarDisp.Height
                    - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height -30;

            // Disabling the grid stops mouse and key input on it while the input frame is open.
            grdMainGrid.Enabled = false;
            // フォーカスは次のコントロール（入力枠）へ移す（Mono は無効にしたグリッドにフォーカスを残す）
            if (grdMainGrid.Focused) grdMainGrid.FindForm().SelectNextControl(grdMainGrid, true, true, true, true);
        }

        /// <summary>
        /// SetDispMode method. 照会モードの設定
        /// </summary>
        /// <param name="pnInputFrame"></param>
        /// <param name="pnFunctionBarInput"></param>
        /// <param name="pnFunctionBarDisp"></param>
        /// <param name="pnFunctionBarShift"></param>
        /// <param name="pnMainFrame"></param>
        /// <param name="grdMainGrid"></param>
        /// <param name="lblF1"></param>
        /// <param name="grbxTotalFrame"></param>
        public static void SetDispMode(
                Panel pnInputFrame,
                Panel pnFunctionBarInput,
                Panel pnFunctionBarDisp,
                Panel pnFunctionBarShift,
                Panel pnMainFrame,
                DataGridView grdMainGrid,
                Label lblF1,
                GroupBox grbxTotalFrame
                )
        {
            // Reverse of SetInputMode: the input frame is hidden, the display bar is shown at the
            // top-left, and the grid is enabled and focused.
            pnInputFrame.Visible = false;
            pnFunctionBarDisp.Visible = true;
            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;

            pnFunctionBarInput.Visible = false;
            pnFunctionBarShift.Visible = false;
            // Same arithmetic as input mode without the input frame, so the grid gets that height
            // back.
            grdMainGrid.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height -30;
            grdMainGrid.Enabled = true;
            grdMainGrid.Focus();
        }

        /// <summary>
        /// SetDispMode method. 照会モードの設定
        /// </summary>
        /// <param name="pnInputFrame"></param>
        /// <param name="pnFunctionBarInput"></param>
        /// <param name="pnFunctionBarDisp"></param>
        /// <param name="pnFunctionBarShift"></param>
        /// <param name="pnMainFrame"></param>
        /// <param name="grdMainGrid"></param>
        /// <param name="lblF1"></param>
        /// <param name="grbxTotalFrame"></param>
        /// <param name="nHeight"></param>
        public static void SetDispMode(
                Panel pnInputFrame,
                Panel pnFunctionBarInput,
                Panel pnFunctionBarDisp,
                Panel pnFunctionBarShift,
                Panel pnMainFrame,
                DataGridView grdMainGrid,
                Label lblF1,
                GroupBox grbxTotalFrame,
                int nHeight
                )
        {
            pnInputFrame.Visible = false;
            pnFunctionBarDisp.Visible = true;
            pnFunctionBarDisp.Top = 0;
            pnFunctionBarDisp.Left = 0;

            pnFunctionBarInput.Visible = false;
            pnFunctionBarShift.Visible = false;

            // This overload also subtracts the caller-supplied nHeight and uses a 40-pixel margin
            // instead of 30.
            grdMainGrid.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height - nHeight - 40;
            grdMainGrid.Enabled = true;
            grdMainGrid.Focus();
        }

        /// <summary>
        /// SetShiftMode method. Shiftﾓｰﾄﾞの設定
        /// </summary>
        /// <param name="pnInputFrame"></param>
        /// <param name="pnFunctionBarInput"></param>
        /// <param name="pnFunctionBarDisp"></param>
        /// <param name="pnFunctionBarShift"></param>
        /// <param name="btnF5Shift"></param>
        public static void SetShiftMode(
                Panel pnInputFrame,
                Panel pnFunctionBarInput,
                Panel pnFunctionBarDisp,
                Panel pnFunctionBarShift,
                Button btnF5Shift)
        {
            // The shift bar replaces whichever bar was showing; the input frame's visibility is
            // left alone and only decides the F5 button.
            pnFunctionBarShift.Visible = true;
            pnFunctionBarShift.Enabled = true;
            pnFunctionBarShift.Top = 0;
            pnFunctionBarShift.Left = 0;

            pnFunctionBarDisp.Visible = false;
            pnFunctionBarInput.Visible = false;

            // F5 on the shift bar is disabled while the input frame is open and enabled in display
            // mode.
            if (pnInputFrame.Visible)
            {
                btnF5Shift.Enabled = false;
            }
            else
            {
                btnF5Shift.Enabled = true;
            }
        }

        #endregion

        #region 右クリックメニュー設定
        /// <summary>
        /// SetMaskRightMenu method. 右クリックメニューの項目の非表示
        /// </summary>
        /// <param name="cntxtRightMenu"></param>
        /// <param name="mode"></param>
        public static void SetMaskRightMenu(ContextMenuStrip cntxtRightMenu, FuncBarMaskMode mode)
        {
            // Items are addressed by fixed index, so the context menu must have at least 13 items
            // in the expected order or an index throws. Indexes 3 and 9 are never touched, and any
            // other mode value leaves the menu unchanged.
            switch (mode)
            {
                case FuncBarMaskMode.SelectMaskMode:
                    cntxtRightMenu.Items[0].Enabled = false;
                    cntxtRightMenu.Items[1].Enabled = true;
                    cntxtRightMenu.Items[2].Enabled = false;
                    cntxtRightMenu.Items[4].Enabled = false;
                    cntxtRightMenu.Items[5].Enabled = false;
                    cntxtRightMenu.Items[6].Enabled = false;
                    cntxtRightMenu.Items[7].Enabled = false;
                    cntxtRightMenu.Items[8].Enabled = true;		// 統計情報更新
                    cntxtRightMenu.Items[10].Enabled = true;    // DB Setting
                    cntxtRightMenu.Items[11].Enabled = true;
                    cntxtRightMenu.Items[12].Enabled = false;    // 並び替え初期化
                    break;
                case FuncBarMaskMode.SelectUnMaskMode:
                    cntxtRightMenu.Items[0].Enabled = true;
                    cntxtRightMenu.Items[1].Enabled = true;
                    cntxtRightMenu.Items[2].Enabled = true;
                    cntxtRightMenu.Items[4].Enabled = true;
                    cntxtRightMenu.Items[5].Enabled = true;
                    cntxtRightMenu.Items[6].Enabled = false;
                    cntxtRightMenu.Items[7].Enabled = true;
                    cntxtRightMenu.Items[8].Enabled = true;		// 統計情報更新
                    cntxtRightMenu.Items[10].Enabled = true;    // DB Setting
                    cntxtRightMenu.Items[11].Enabled = true;
                    cntxtRightMenu.Items[12].Enabled = false;    // 並び替え初期化
                    break;
                // The copy and move masks are identical: every managed item is disabled except
                // item 6, which is left as the only usable entry.
                case FuncBarMaskMode.CopyMaskMode:
                    cntxtRightMenu.Items[0].Enabled = false;
                    cntxtRightMenu.Items[1].Enabled = false;
                    cntxtRightMenu.Items[2].Enabled = false;
                    cntxtRightMenu.Items[4].Enabled = false;
                    cntxtRightMenu.Items[5].Enabled = false;
                    cntxtRightMenu.Items[7].Enabled = false;
                    cntxtRightMenu.Items[8].Enabled = false;
                    cntxtRightMenu.Items[10].Enabled = false;   // DB Setting
                    cntxtRightMenu.Items[11].Enabled = false;
                    cntxtRightMenu.Items[12].Enabled = false;    // 並び替え初期化

                    cntxtRightMenu.Items[6].Enabled = true;
                    break;
                case FuncBarMaskMode.MoveMaskMode:
                    cntxtRightMenu.Items[0].Enabled = false;
                    cntxtRightMenu.Items[1].Enabled = false;
                    cntxtRightMenu.Items[2].Enabled = false;
                    cntxtRightMenu.Items[4].Enabled = false;
                    cntxtRightMenu.Items[5].Enabled = false;
                    cntxtRightMenu.Items[7].Enabled = false;
                    cntxtRightMenu.Items[8].Enabled = false;
                    cntxtRightMenu.Items[10].Enabled = false;   // DB Setting
                    cntxtRightMenu.Items[11].Enabled = false;
                    cntxtRightMenu.Items[12].Enabled = false;    // 並び替え初期化

                    cntxtRightMenu.Items[6].Enabled = true;
                    break;
                case FuncBarMaskMode.MaskAll:
                    cntxtRightMenu.Items[0].Enabled = false;    //貼り付け
                    cntxtRightMenu.Items[1].Enabled = false;    //新規
                    cntxtRightMenu.Items[2].Enabled = false;
                    cntxtRightMenu.Items[4].Enabled = false;
                    cntxtRightMenu.Items[5].Enabled = false;
                    cntxtRightMenu.Items[6].Enabled = false;
                    cntxtRightMenu.Items[7].Enabled = false;
                    cntxtRightMenu.Items[8].Enabled = false;
                    cntxtRightMenu.Items[10].Enabled = false;   // DB Setting
                    cntxtRightMenu.Items[11].Enabled = false;
                    cntxtRightMenu.Items[12].Enabled = false;    // 並び替え初期化
                    break;
                // Sort-reset mode changes only items 11 and 12, swapping which one is enabled, and
                // leaves the rest as the previous call set them.
                case FuncBarMaskMode.SortResetMaskMode:
                    cntxtRightMenu.Items[11].Enabled = false;
                    cntxtRightMenu.Items[12].Enabled = true;    // 並び替え初期化
                    break;
                // Empty-data mode keeps only items 1 and 8 enabled.
                case FuncBarMaskMode.NullDataMaskMode:
                    cntxtRightMenu.Items[0].Enabled = false;    //貼り付け
                    cntxtRightMenu.Items[1].Enabled = true;    //新規
                    cntxtRightMenu.Items[2].Enabled = false;
                    cntxtRightMenu.Items[4].Enabled = false;
                    cntxtRightMenu.Items[5].Enabled = false;
                    cntxtRightMenu.Items[6].Enabled = false;
                    cntxtRightMenu.Items[7].Enabled = false;
                    cntxtRightMenu.Items[8].Enabled = true;
                    cntxtRightMenu.Items[10].Enabled = false;   // DB Setting
                    cntxtRightMenu.Items[11].Enabled = false;
                    cntxtRightMenu.Items[12].Enabled = false;    // 並び替え初期化
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// InItRightMenu method. 右クリックメニューの項目の表示
        /// </summary>
        /// <param name="cntxtRightMenu"></param>
        public static void InitRightMenu(
                ContextMenuStrip cntxtRightMenu
                )
        {

            // Baseline state: every item this class manages is enabled except 6 and 12, which only
            // the copy/move masks and the sort-reset mask turn on.
            cntxtRightMenu.Items[6].Enabled = false;    //名称設定

            cntxtRightMenu.Items[12].Enabled = false;    // 並び替え初期化

            cntxtRightMenu.Items[0].Enabled = true;
            cntxtRightMenu.Items[1].Enabled = true;
            cntxtRightMenu.Items[2].Enabled = true;
            cntxtRightMenu.Items[4].Enabled = true;
            cntxtRightMenu.Items[5].Enabled = true;
            cntxtRightMenu.Items[7].Enabled = true;
            cntxtRightMenu.Items[8].Enabled = true;
            cntxtRightMenu.Items[10].Enabled = true;    // DB Setting
            cntxtRightMenu.Items[11].Enabled = true;

        }
        #endregion

        #region Show n020DlgDialog

        /// <summary>
        /// Opens N020Dlg for the combo. On OK, the caller's combo variable is replaced (hence ref)
        /// by the dialog's cbxListItem, bound to the CBIT_ListName and CBIT_ListNo columns. On any
        /// other result the item whose text exactly matches strAddAccountRowText is selected, with
        /// the first item as fallback, and focus returns to the combo.
        /// </summary>
        public static void ShowN020Dialog(ref ComboBox objCbx, byte nCbxID, bool isShowAddAcountRow, string strCollumnName, string strAddAccountRowText = "", int txtEditValuelength = 16)
        {
            N020Dlg frmN020 = null;
            frmN020 = new N020Dlg(objCbx, nCbxID, isShowAddAcountRow, strCollumnName, txtEditValuelength);

            if (frmN020.ShowDialog() == DialogResult.OK)
            {
                objCbx = frmN020.cbxListItem;
                objCbx.DisplayMember = "CBIT_ListName";
                objCbx.ValueMember = "CBIT_ListNo";
            }
            else
            {
                objCbx.SelectedIndex = objCbx.FindStringExact(strAddAccountRowText);
                // FindStringExact returns -1 when no item matches, and the first item is then
                // chosen instead.
                if (objCbx.SelectedIndex == -1)
                    objCbx.SelectedIndex = 0;
                objCbx.Focus();
            }
        }

        #endregion

        #region WinHelpファイル用　LoadHelpFile
        /// <summary>
        /// GetHelpFileName method. ヘルプファイル名称の取得
        /// </summary>
        /// <returns></returns>
		private static string GetHelpFileName()
        {
            return OPT8_HELP;
        }

        /// <summary>
        /// GetHelpFileName method. ヘルプファイルディレクトリの取得
        /// </summary>
        /// <returns></returns>
        private static string GetHelpFileDirectory()
        {
            // Returns the help file's full path: the file name from GetHelpFileName joined to the
            // application base directory.
            string strModulePath = GetHelpFileName();
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strModulePath);
        }

        /// <summary>
        /// LoadHelpFile method. ヘルプファイルの呼び出し
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="strTopicName"></param>
        public static void LoadHelpFile(Control parent, string strTopicName)
        {
            string strHelpFile = GetHelpFileDirectory();

            // A temporary form owns the help window and is closed once ShowHelp returns;
            // strTopicName is a page path inside the help file, such as one of the *_HELP
            // constants.
            Form frm = new Form();
            Help.ShowHelp(frm, strHelpFile, HelpNavigator.Topic, strTopicName);
            frm.Close();
        }
        #endregion

        #region キーコード　Comboのインデックスの変更
        /// <summary>
        /// SetComboSelectedByKeyCode method. キーコードを使ってコンボボックスの初期値をセットする
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="cbx"></param>
        public static void SetComboSelectedByKeyCode(Keys keys, ComboBox cbx)
        {
            // Keys other than digits leave nValueResult at 0, so they select the first item
            // whenever the list has at least two items.
            int nValueResult = 0;
            switch (keys)
            {
                case Keys.D0:
                case Keys.NumPad0:
                    nValueResult = 0;
                    break;
                case Keys.D1:
                case Keys.NumPad1:
                    nValueResult = 1;
                    break;
                case Keys.D2:
                case Keys.NumPad2:
                    nValueResult = 2;
                    break;
                case Keys.D3:
                case Keys.NumPad3:
                    nValueResult = 3;
                    break;
                case Keys.D4:
                case Keys.NumPad4:
                    nValueResult = 4;
                    break;
                case Keys.D5:
                case Keys.NumPad5:
                    nValueResult = 5;
                    break;
                case Keys.D6:
                case Keys.NumPad6:
                    nValueResult = 6;
                    break;
                case Keys.D7:
                case Keys.NumPad7:
                    nValueResult = 7;
                    break;
                case Keys.D8:
                case Keys.NumPad8:
                    nValueResult = 8;
                    break;
                case Keys.D9:
                case Keys.NumPad9:
                    nValueResult = 9;
                    break;
            }
            // Digit selection stops short of the last item: with 5 items, keys 0 to 3 select
            // indexes 0 to 3, while 4 and above leave the selection unchanged.
            if (nValueResult < (cbx.Items.Count - 1))
            {
                cbx.SelectedIndex = nValueResult;
            }
            // A, Decimal and Next (Page Down) select the last item; this runs after the digit
            // step, so it overrides the index 0 those keys set above.
            if (keys == Keys.A || keys == Keys.Decimal || keys == Keys.Next)
            {
                cbx.SelectedIndex = cbx.Items.Count - 1;
            }
        }
        #endregion

        #region Button　ロード
        /// <summary>
        /// ButtonPaint method. Buttonを作成
        /// </summary>
        /// <param name="e"></param>
        /// <param name="btn"></param>
        public static void ButtonPaint(PaintEventArgs e, Button btn)
        {
            // Draws a 2-pixel outset border in ControlLightLight on all four sides of the button's
            // client area, using the Graphics from the button's Paint event.
            ControlPaint.DrawBorder(e.Graphics, btn.ClientRectangle,
                         SystemColors.ControlLightLight, 2, ButtonBorderStyle.Outset,
                         SystemColors.ControlLightLight, 2, ButtonBorderStyle.Outset,
                         SystemColors.ControlLightLight, 2, ButtonBorderStyle.Outset,
                         SystemColors.ControlLightLight, 2, ButtonBorderStyle.Outset);
        }
        #endregion

        private static string ReplaceZero(string source)
        {
            // Only the first leading zero becomes a space: "05" gives " 5", "00" gives " 0", and
            // "2024" is unchanged, so each part keeps its length.
            return Regex.Replace(source, "^0", " ");
        }

        /// <summary>
        /// InsertOldCbxData method. Cbxに古いデータを挿入
        /// </summary>
        /// <param name="bCbxID"></param>
        /// <param name="strCurrentCbxData"></param>
        /// <returns></returns>
        public static List<CBIT> InsertOldCbxData(byte bCbxID, string strCurrentCbxData)
        {
            // Loads the combo list for the current ADX8Dlg.nKDATNo, calls UpdateComboData with
            // strCurrentCbxData once for each list number from 1 to Count - 1, then reloads and
            // returns the list. With 4 rows, list numbers 1, 2 and 3 are updated; with 0 or 1 rows
            // nothing is written. GetComboData must not return null, since Count is read directly.
            List<CBIT> cbitList = null;
            cbitList = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, bCbxID);
            int iIndex = 0;
            byte iIndexListNo = 0;
            while (iIndex < cbitList.Count - 1)
            {
                // Convert.ToByte limits list numbers to 255; a larger index throws
                // OverflowException.
                iIndexListNo = Convert.ToByte(iIndex + 1);
                CBIT_BLL.UpdateComboData(ADX8Dlg.nKDATNo, bCbxID, iIndexListNo, strCurrentCbxData);
                iIndex += 1;
            }
            cbitList = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, bCbxID);
            return cbitList;
        }

        /// <summary>
        /// TextWidth method. テキストに応じて、テキストボックスのwidthをセットする
        /// </summary>
        /// <param name="text"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        public static float TextWidth(string text, Font f)
        {
            float nIfFixedValue = 0;
            // Measures with a Graphics taken from a 1x1 bitmap, so no control or window handle is
            // needed. The width is in that Graphics' units and includes the padding MeasureString
            // adds.
            using (Bitmap b = new Bitmap(1, 1))
            {
                using (Graphics graphics = Graphics.FromImage(b))
                {
                    nIfFixedValue = graphics.MeasureString(text, f).Width;
                }
            }
            return nIfFixedValue;
        }

        /// <summary>
        /// InItWindowState method. フォームの初期化状態を設定する
        /// </summary>
        /// <param name="frm"></param>
        public static void InItWindowState(Form frm)
        {
            int nCurScreenWidth = 0;
            //Minimum Form Goes To Weirld Location (2006/12/20)
            frm.MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
            // A saved width of 0 means no stored geometry: the largest standard size whose width
            // is below the screen width and whose height is below the working-area height is used,
            // else 750x540. A 1366-wide screen with a 728-high working area fails 1280x960 and
            // 1024x768 but fits 800x600.
            if (ADX8Dlg.nN010Width == 0)
            {
                nCurScreenWidth = Screen.PrimaryScreen.Bounds.Width;
                if (nCurScreenWidth > 1280 && Screen.PrimaryScreen.WorkingArea.Height > 960)
                {
                    frm.Width = 1280;
                    frm.Height = 960;
                }
                else if (nCurScreenWidth > 1024 && Screen.PrimaryScreen.WorkingArea.Height > 768)
                {
                    frm.Width = 1024;
                    frm.Height = 768;
                }
                else if (nCurScreenWidth > 800 && Screen.PrimaryScreen.WorkingArea.Height > 600)
                {
                    frm.Width = 800;
                    frm.Height = 600;
                }
                else
                {
                    frm.Width = 750;
                    frm.Height = 540;
                }
                // Centres on the full screen bounds, not the working area: on a 1366x768 screen an
                // 800x600 form goes to (283, 84).
                frm.Location = new Point((Screen.PrimaryScreen.Bounds.Width - frm.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - frm.Height) / 2);
            }
            else
            {
                // Applies the saved geometry. Location receives nN010Top as X and nN010Left as Y,
                // but the Top and Left assignments that follow replace it, so the form ends at
                // Left = nN010Left and Top = nN010Top.
                frm.Location = new Point(ADX8Dlg.nN010Top, ADX8Dlg.nN010Left);
                frm.Width = ADX8Dlg.nN010Width;
                frm.Height = ADX8Dlg.nN010Height;
                frm.Top = ADX8Dlg.nN010Top;
                frm.Left = ADX8Dlg.nN010Left;
            }
            // The window state is applied after size and position, so those become the form's
            // normal-state bounds.
            frm.WindowState = ADX8Dlg.formWindowState;
        }

        /// <summary>
        /// GetNumRowFullDisplay method. グリッドの一番に表示可能な行を取得する
        /// </summary>
        /// <param name="nGridHeight"></param>
        /// <param name="nRowHeight"></param>
        /// <returns></returns>
        public static int GetNumRowFullDisplay(float nGridHeight, float nRowHeight)
        {
            // Truncates toward zero and counts only whole rows: a 500-pixel grid with 22-pixel
            // rows gives 22 (500 / 22 = 22.7).
            return (int)(nGridHeight / nRowHeight);
        }

        /// <summary>
        /// IsFullyVisible method. グリッドの行が一倍に表示できるかをチェックする
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="nRowIndex"></param>
        /// <returns></returns>
        public static bool IsFullyVisible(DataGridView grd, int nRowIndex)
        {
            // Compares the row's displayed height with and without clipping; equal and non-zero
            // means nothing is cut off. A row scrolled out of view has zero height and returns
            // false.
            if (grd.GetRowDisplayRectangle(nRowIndex, false).Height == grd.GetRowDisplayRectangle(nRowIndex, true).Height && grd.GetRowDisplayRectangle(nRowIndex, false).Height != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ErrMessage method. エラーメッセージの表示
        /// </summary>
        /// <param name="nErrNo"></param>
        /// <param name="strTitle"></param>
        public static void ErrMessage(int nErrNo, string strTitle)
        {
            // Only codes below 900 are handled, and codes not listed show nothing. Every message
            // uses ADX8Dlg.strPROGRNAME as its caption with an OK button and a warning icon.
            if (nErrNo < 900)
            {
                switch (nErrNo)
                {
                    case ERR_LAN_CLSERVER:
                        MessageBox.Show(ERR_LAN_CLSERVER_STR, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case ERR_LAN_ADDCOMPETE:
                        MessageBox.Show(ERR_LAN_ADDCOMPETE_STR, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case ERR_LAN_CURDATANONE:
                        MessageBox.Show(ERR_LAN_CURDATANONE_STR, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case ERR_LAN_SELECTDATANONE:
                        MessageBox.Show(ERR_LAN_SELECTDATANONE_STR, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case ERR_LAN_SELECTDATAUSE:
                        MessageBox.Show(ERR_LAN_SELECTDATAUSE_STR, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case ERR_LAN_SELECTDATAUSEDELETENG:
                        MessageBox.Show(ERR_LAN_SELECTDATAUSEDELETENG_STR, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case ERR_LAN_ONLYCURDATA:
                        MessageBox.Show(ERR_LAN_ONLYCURDATA_STR, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case ERR_LAN_DBCNCTERR:
                        MessageBox.Show(ERR_LAN_DBCNCTERR_STR, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case ERR_LAN_DBTEXTFILENONE:
                        MessageBox.Show(ERR_LAN_DBTEXTFILENONE_STR, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case ERR_LAN_DBACCESSERR:
                        MessageBox.Show(ERR_LAN_DBACCESSERR_STR, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    // The four codes for a missing database, table, KDAT record or board all share
                    // the message that asks the user to restart after confirming no one else is
                    // using the data.
                    case ERR_LAN_CREATEDBEXIST:
                    case ERR_LAN_CREATETABLEEXIST:
                    case ERR_LAN_KDATNONE:
                    case ERR_LAN_CREATEDBNOEXIST:
                        MessageBox.Show(ERR_LAN_CREATEDBEXIST_STR, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
            }
        }

        /// <summary>
        /// LANCompeteCheck method. 利用者エラーの確認
        /// </summary>
        /// <returns></returns>
        public static int LANCompeteCheck()
        {
            int nRetItem;
            int nUseStatus = 0;
            int nRcd = 0;

            //LANﾊﾟｯｹｰｼﾞの場合のみ
            if (ADX8Dlg.PackageType != PACKAGE_STAND)
            {
                // Standalone packages always return SYSOK. Otherwise both results GetDataStatus
                // produces, SYSON (row found) and SYSZERO (no row), map to SYSCOMPETE; SYSOK would
                // only come from some other return value.
                nRcd = GetDataStatus(ADX8Dlg.nKDATNo, ref nUseStatus);
                switch (nRcd)
                {
                    case SYSON:
                        nRetItem = SYSCOMPETE;
                        break;
                    case SYSZERO:
                        nRetItem = SYSCOMPETE;
                        break;
                    case SYSERROR:
                    default:
                        nRetItem = SYSOK;
                        break;
                }
            }
            else
            {
                nRetItem = SYSOK;
            }
            return nRetItem;
        }

        /// <summary>
        /// GetDataStatus method. データベースのステータスを取得
        /// </summary>
        /// <param name="nKDatno"></param>
        /// <param name="nUseStatus"></param>
        /// <returns></returns>
        public static int GetDataStatus(int nKDatno, ref int nUseStatus)
        {
            // Looks up the data number's row and, when one exists, writes the first row's
            // KDAT_UseStatus to nUseStatus. The (int) cast unboxes, so the column must hold an
            // Int32: DBNull or another numeric type throws InvalidCastException to the caller.
            System.Data.DataTable dtData = KDAT_DAL.GetKDATInfoByKDATNo(nKDatno);
            if (dtData.Rows.Count > 0)
            {
                object objValue = dtData.Rows[0]["KDAT_UseStatus"];
                nUseStatus = (int)(objValue);
                return SYSON;
            }
            return SYSZERO;
        }

        /// <summary>
        /// NowPackageType method. 現在のデータベースのタイプを検討
        /// </summary>
        /// <param name="nCountData"></param>
        /// <param name="nUtiwakeId"></param>
        /// <returns>判定後のパッケージタイプ</returns>
        public static int NowPackageType(int nCountData, int nUtiwakeId)
        {
            // Compares the row count that F01T_BLL or F02T_BLL returns for nUtiwakeId and the
            // current data with nCountData: fewer rows set ADX8Dlg.PackageType to PACKAGE_CLIENT,
            // otherwise PACKAGE_STAND. With nCountData 10 and 7 rows the result is PACKAGE_CLIENT.
            // Other ids leave PackageType as it was, and the shared value is returned in every
            // case.
            switch (nUtiwakeId)
            {
                case (int)e_Tkkotogakari_Index.GaichuKoyou:
                    if (F01T_BLL.GetData(ADX8Dlg.nKDATNo, nUtiwakeId).Count < nCountData)
                    {
                        ADX8Dlg.PackageType = PACKAGE_CLIENT;
                    }
                    else
                    {
                        ADX8Dlg.PackageType = PACKAGE_STAND;
                    }
                    break;
                case (int)e_Tkkotogakari_Index.GaichuKeiri:
                    if (F02T_BLL.GetData(ADX8Dlg.nKDATNo, nUtiwakeId).Count < nCountData)
                    {
                        ADX8Dlg.PackageType = PACKAGE_CLIENT;
                    }
                    else
                    {
                        ADX8Dlg.PackageType = PACKAGE_STAND;
                    }
                    break;
            }
            return ADX8Dlg.PackageType;
        }

        /// <summary>
        /// SetPrintInf method. プリント情報の設定
        /// </summary>
        /// <param name="bInIt"></param>
        public static void SetPrintInf(bool bInIt = true)
        {
            // true builds a new ADX8Dlg.objPrtOption from defaults combined with the settings file
            // and syncs the print dialog to it; false reads back what the user chose in
            // ADX8Dlg.printDialog. objPrtOption is created only by the true branch, so that call
            // must come first.
            if (bInIt)
            {
                MyLog log = new MyLog();
                ADX8Dlg.objPrtOption = new PrintOption();
                string strLogFile;
                int iRet = SYSNG;
                // The record is filled with defaults and passed by ref to the three LogFile calls
                // below; the values it holds afterwards are the ones copied into objPrtOption.
                log.LOGAccountOfficePrint = false;
                log.LOGAccountOffice = string.Empty;
                log.LOGEXPORTREQ = (short)ExportRequire.ExportRequireData;
                log.LOGEXCELEACH = false;
                log.LOGLeftMargin = (float)Define.UtiwakeSho_Define.PrintMargin.LEFT;
                log.LOGTopMargin = (float)Define.UtiwakeSho_Define.PrintMargin.TOP;
                log.LOGDatePrint = 1; // Print=yyyy/mm/dd
                log.LOGPagePrint = true;
                log.LOGKaisyaPrint = true;

                // The settings file sits in the user's temp folder under the fixed name
                // OPT8_LOCALFILE. Path.GetTempPath ends with a separator, so plain concatenation
                // forms the path.
                strLogFile = Path.GetTempPath() + OPT8_LOCALFILE;
                // MkLogFile, ReLogFile and WrLogFile run in that order on the same path and
                // record.
                iRet = LogFile.MkLogFile(strLogFile, ref log);
                iRet = LogFile.ReLogFile(strLogFile, ref log);
                iRet = LogFile.WrLogFile(strLogFile, ref log);

                // The account office and company name are copied only when their print flags are
                // on; otherwise empty text is stored.
                if (log.LOGAccountOfficePrint)
                    ADX8Dlg.objPrtOption.AccoutOffice = log.LOGAccountOffice;
                else
                    ADX8Dlg.objPrtOption.AccoutOffice = string.Empty;
                if (log.LOGKaisyaPrint)
                    ADX8Dlg.objPrtOption.KaishaName = ADX8Dlg.strKAISHANAME;
                else
                    ADX8Dlg.objPrtOption.KaishaName = string.Empty;

                ADX8Dlg.objPrtOption.DateMode = log.LOGDatePrint;
                ADX8Dlg.objPrtOption.PagePrint = log.LOGPagePrint;
                ADX8Dlg.objPrtOption.LeftMargin = log.LOGLeftMargin;
                ADX8Dlg.objPrtOption.TopMargin = log.LOGTopMargin;
                // Fixed starting values: Oriantation and Size 1, RituSmall 100, a page range of 1
                // to 1 with AllPage true, and MaxPage 0 until a page count is set.
                ADX8Dlg.objPrtOption.Oriantation = 1;
                ADX8Dlg.objPrtOption.Size = 1;
                ADX8Dlg.objPrtOption.RituSmall = 100;

                ADX8Dlg.objPrtOption.PrintCollate = false;
                ADX8Dlg.objPrtOption.DatePrint = "";
                ADX8Dlg.objPrtOption.MaxPage = 0;
                ADX8Dlg.objPrtOption.PrintPageNum = 1;
                ADX8Dlg.objPrtOption.StartPage = 1;
                ADX8Dlg.objPrtOption.Endpage = 1;
                ADX8Dlg.objPrtOption.AllPage = true;

                // The dialog's range and collation mirror objPrtOption, so the dialog opens with
                // all pages selected.
                ADX8Dlg.printDialog.PrinterSettings.FromPage = ADX8Dlg.objPrtOption.StartPage;
                ADX8Dlg.printDialog.PrinterSettings.ToPage = ADX8Dlg.objPrtOption.Endpage;
                ADX8Dlg.printDialog.PrinterSettings.PrintRange = PrintRange.AllPages;
                ADX8Dlg.printDialog.PrinterSettings.Collate = ADX8Dlg.objPrtOption.PrintCollate;
            }
            else
            {
                ADX8Dlg.objPrtOption.PrintCollate = ADX8Dlg.printDialog.PrinterSettings.Collate;
                // AllPage follows the dialog's PrintRange. For all pages, StartPage becomes
                // PrintPage.StartPage and Endpage becomes MaxPage, and both are written back into
                // the dialog, so MaxPage must hold the page count before this call. For a chosen
                // range the dialog's From and To pages are copied unchanged.
                ADX8Dlg.objPrtOption.AllPage = (ADX8Dlg.printDialog.PrinterSettings.PrintRange == PrintRange.AllPages);
                if (ADX8Dlg.objPrtOption.AllPage)
                {
                    ADX8Dlg.objPrtOption.StartPage = ADX8Dlg.printDialog.PrinterSettings.FromPage = (int)PrintPage.StartPage;
                    ADX8Dlg.objPrtOption.Endpage = ADX8Dlg.printDialog.PrinterSettings.ToPage = ADX8Dlg.objPrtOption.MaxPage;
                }
                else
                {
                    ADX8Dlg.objPrtOption.StartPage = ADX8Dlg.printDialog.PrinterSettings.FromPage;
                    ADX8Dlg.objPrtOption.Endpage = ADX8Dlg.printDialog.PrinterSettings.ToPage;
                }
            }
        }

        #region  法人チェック
        /**
         ****************************************************************************
         * Notes  : 法人番号のチェックを行う
         ****************************************************************************
         * Param  : strNumber 法人番号
         * Return : true 正常
         *        : false エラー
         ****************************************************************************
         */
        public static Boolean CheckHojinNumber(string strNumber)
        {
            //桁数チェック
            if (strNumber.Length != 13 || (strNumber[0] < '0' || strNumber[0] > '9'))
            {
                // Rejects any text that is not exactly 13 characters or does not start with a
                // digit; a null argument throws on Length.
                return false;
            }
            //チェックディジットの指定
            int check = int.Parse(strNumber[0].ToString());
            // The first digit is the check digit; the digits at indexes 1 to 12 are summed
            // separately by odd and even index.
            int odd = 0;
            int even = 0;
            //チェックディジットの加重値
            for (int i = 12; i >= 1; i--)
            {
                char c = strNumber[i];
                //指定桁チェック
                if ((c < '0' || c > '9'))
                {
                    return false;
                }
                //加重値計算
                if (i % 2 == 0)
                {
                    even = even + int.Parse(c.ToString());
                }
                else
                {
                    odd = odd + int.Parse(c.ToString());
                }
            }

            // Digits at odd indexes weigh 2 and those at even indexes 1; the check digit must
            // equal 9 minus the weighted sum mod 9, so it ranges from 1 to 9 and a leading 0 never
            // passes. For "9111111111111": odd = 6, even = 6, (6 x 2 + 6) % 9 = 0, and 9 - 0 = 9
            // matches.
            int day = (odd * 2 + even) % 9;
            // 入力した法人番号と計算したチェックディジットが一致しない
            if ((9 - day) != check)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region  インボイス番号チェック
        /**
         ****************************************************************************
         * Notes  : インボイス番号のチェックを行う
         ****************************************************************************
         * Param  : strNumber インボイス番号
         * Return : true 正常
         *        : false エラー
         ****************************************************************************
         */
        public static Boolean CheckInvoiceNumber(string strNumber)
        {
            //桁数チェック
            if (strNumber.Length != 14)
            {
                // Length 14 allows an upper-case 'T' followed by exactly 13 digits; a null
                // argument throws on Length.
                return false;
            }
            //先頭チェック
            if (strNumber[0] != 'T')
            {
                return false;
            }

            //法人番号チェック(必須)を行う。
            for (int i = 1; i < 14; i++)
            {
                if (strNumber[i] < '0' || strNumber[i] > '9')
                {
                    return false;
                }
            }

            //チェックディジットの指定
            int check = int.Parse(strNumber[1].ToString());
            // The same check as CheckHojinNumber shifted by one for the 'T': index 1 holds the
            // check digit, and the even indexes here are the odd indexes of the bare 13-digit
            // number, which is why even takes the weight 2.
            int odd = 0;
            int even = 0;
            //チェックディジットの加重値
            for (int i = 13; i >= 2; i--)
            {
                char c = strNumber[i];
                //指定桁チェック
                if ((c < '0' || c > '9'))
                {
                    return false;
                }
                //加重値計算
                if (i % 2 == 0)
                {
                    even = even + int.Parse(c.ToString());
                }
                else
                {
                    odd = odd + int.Parse(c.ToString());
                }
            }

            // For "T9111111111111": even = 6, odd = 6, (6 x 2 + 6) % 9 = 0, and 9 - 0 = 9 equals
            // the check digit, so it passes. A 13-digit number that passes CheckHojinNumber passes
            // here with 'T' in front.
            int day = (even * 2 + odd) % 9;
            // 入力した番号と計算したチェックディジットが一致しない
            if ((9 - day) != check)
            {
                return false;
            }
            return true;
        }
        #endregion



        #region "EditIdA"
        /// <summary>
        /// GetEditIdA method. EditIdAの取得
        /// </summary>
        /// <param name="nEditId"></param>
        /// <returns></returns>
        public static int GetEditIdA(int nEditId)
        {
            // Maps a KID_ROBJ_TAB value to another numbering. Listed ids get fixed numbers from 2
            // to 21 with gaps, and every other id is returned unchanged.
            int nEditIdA = 0;//以下frEditのNoに併せて変更
            switch (nEditId)
            {
                case (int)KID_ROBJ_TAB.KID_eFIRSTFIX:
                    nEditIdA = 2;
                    break;
                case (int)KID_ROBJ_TAB.KID_RYAKUSYO:
                    nEditIdA = 3;
                    break;
                case (int)KID_ROBJ_TAB.KID_eHOJINNO:
                    nEditIdA = 4;
                    break;
                case (int)KID_ROBJ_TAB.KID_eJUUSYO:
                    nEditIdA = 5;
                    break;
                case (int)KID_ROBJ_TAB.KID_JIGYOU:
                    nEditIdA = 8;
                    break;
                case (int)KID_ROBJ_TAB.KID_NENSYU:
                    nEditIdA = 9;
                    break;
                case (int)KID_ROBJ_TAB.KID_KSTART:
                    nEditIdA = 10;
                    break;
                case (int)KID_ROBJ_TAB.KID_KEND:
                    nEditIdA = 11;
                    break;
                case (int)KID_ROBJ_TAB.KID_KMTYU:
                    nEditIdA = 14;
                    break;
                case (int)KID_ROBJ_TAB.KID_ADD1:
                    nEditIdA = 17;
                    break;
                case (int)KID_ROBJ_TAB.KID_ADD2:
                    nEditIdA = 18;
                    break;
                case (int)KID_ROBJ_TAB.KID_ADD3:
                    nEditIdA = 19;
                    break;
                case (int)KID_ROBJ_TAB.KID_TEL1:
                    // nProgressBar_Percent_Csv is 20, which places KID_TEL1 between KID_ADD3 (19)
                    // and KID_TEL2 (21).
                    nEditIdA = nProgressBar_Percent_Csv;
                    break;
                case (int)KID_ROBJ_TAB.KID_TEL2:
                    nEditIdA = 21;
                    break;
                default:
                    nEditIdA = nEditId;
                    break;
            }
            return nEditIdA;
        }
        #endregion
    }
}
