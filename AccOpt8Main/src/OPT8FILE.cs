/*
 * Builds the data list shown in the file dialogs and moves one data set's tables to and from a
 * Shift_JIS text file. FormShow must run first: it stores the environment, ADX and DB objects in
 * static fields, records the function number and current KDAT number, then opens the modal dialog
 * for that function. MakeDataList reads the ADX records into company nodes with one child per data
 * set and picks the current and neighbouring keys. Exportdata writes a fixed header line, then one
 * tab-separated line per row for 28 tables. Imdata deletes the target's rows and inserts each line
 * back through generated SQL.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using AccOpt8BLL;							//業務層
using AccOpt8DAL;							//データアクセス層
using AccOpt8Main.ADXFile;					//ファイル関係

namespace AccOpt8Main
{
	///==============================================================================
	/// <summary>
	///	データ層ファイルメインクラス
	///		データ一覧の作成、ファイルコピー・削除・エクスポート・インポートを行う。
	/// </summary>
	/// <remarks>
	///	データ層ファイルメインクラス。<br></br>
	/// </remarks>
	///==============================================================================
	public class OPT8FILE
	{
		#region 共通定義

		/// <summary>ボタン名称定義</summary>
		public const int CMDBUTTON_EXCUTE = 0;		/*実行							*/
		public const int CMDBUTTON_CANCEL = 1;		/*キャンセル					*/
		public const int CMDBUTTON_HELP = 2;		/*ヘルプ						*/
		public const int CMDBUTTON_MASTERCOPY = 4;	/*初期コピー					*/
		public const int CMDBUTTON_NEWVIEW = 3;     /*新規作成                      */

		/// <summary>ファンクションキーの処理定義</summary>
		public const int CMDKEY_EXCUTE = 123;		/*実行(F12)						*/
		public const int CMDKEY_CANCEL = 27;		/*キャンセル(ESC)				*/
		public const int CMDKEY_HELP = 112;			/*ヘルプ(F1)					*/
		public const int CMDKEY_MASTERCOPY = 118;	/*初期コピー(F7)				*/
		public const int CMDKEY_NEWVIEW = 117;      /*新規作成(F6)					*/
		public const int CMDKEY_REF = 116;			/*再表示(F5)					*/

		/// Acc入力コード定義（管理系は同じものを直接使用）
		public const int AccKey_pData = 68;			/*データ入力					*/
		public const int AccKey_pFileName = 70;		/*ファイル名入力				*/
		public const int AccKey_pExport = 69;		/*エクスポート入力				*/

		/// <summary>
		/// Passed as the mode argument to F010Dlg: FormShow uses COPY_NORMAL for F_filecopy and
		/// COPY_INIT for F_filecopyinit, which otherwise open the same dialog.
		/// </summary>
		public const int COPY_NORMAL = 1;
		public const int COPY_INIT = 2;

		/// <summary>
		/// These statics are assigned in FormShow and shared by every instance, so ADDCurData,
		/// Exportdata, Imdata and DeleteCurData need FormShow to have run at least once.
		/// </summary>
		public static OPT8ENV_BLL ENV;						// 環境情報
		public static AccOpt8DAL.ADX ADX_DALL;				// ADX
		public static OPT8ADX_BLL ADX;						// ADX
		public static OPT8DBIF_BLL DB;						// DB
		/// <summary>
		/// Holds the KDAT number of the data set currently in use, where 0 means none. FormShow,
		/// ADDCurData and DeleteCurData set it, and MakeDataList compares each record's DatNo
		/// against it to find the node to select.
		/// </summary>
		public static AccOpt8DAL.KDAT FILEKDAT = default(AccOpt8DAL.KDAT);	// KDAT

		#endregion

		#region 内部変数宣言

		/// <summary>
		/// Created only when null at the start of Exportdata and reset to null on every exit path,
		/// so the next export opens a new file.
		/// </summary>
		FileStream fileStream = null;
		/// <summary>
		/// MAINSTATUS on this shared object is written by ProcStatus and read by MakeDataList and
		/// FormShow, where the value 2 changes their behaviour.
		/// </summary>
		public static OPT8FILE_BLL OPT8FILE_BLL = new OPT8FILE_BLL();

		/// <summary>
		/// Set by FormShow to COPY_NORMAL or COPY_INIT just before it builds F010Dlg with it; the
		/// other functions leave it unchanged.
		/// </summary>
		public int lFileCopyMode = 0;
		public string MyCurDir = string.Empty;
		public int MyfuncNO = 0;

		public string LogfileFullPass = string.Empty;

		public AccOpt8DAL.ADXDATA wData = new AccOpt8DAL.ADXDATA();

		public long lKaisya = 0L;
		public long lBunsyo = 0L;
		public string fName = string.Empty;

		public float fTime = 0.0F;

		public static long nFileRet = 0;

		public static string strLogfileFullPass = "";
		public static string strMyCurDir = "";
		public static bool bDeleteDB = false;

		/// <summary>
		/// Node keys ("D" plus a data number) filled in by MakeDataList: kKdatKey is the current
		/// data set and kPrevKey is a neighbouring one to select instead.
		/// </summary>
		public String kPrevKey;
		public String kKdatKey;

		#endregion

		/// <summary>ファイル適用機能定義</summary>
		public enum FuncNO
		{
			/// <summary>
			/// The enum values 0 to 4 are compared as ints with MyfuncNO and FormShow's
			/// nFunctionNo, so the member order fixes the function numbers.
			/// </summary>
			F_filecopy,       /*ファイルコピー			          */
			F_filedelete,     /*ファイル削除			          */
			F_fileexport,     /*ファイルエクスポート	          */
			F_fileimport,     /*ファイルインポート	          */
			F_filecopyinit    /*マスターコピー			          */
		}

		/// <summary>
		/// データ一覧をツリーに作成する
		/// </summary>
		/// <param name="oTreeView">表示先ツリー</param>
		/// <param name="kPrevKeyList">選択候補のノードキー</param>
		/// <returns>0:選択データなし -1:作成終了</returns>
		public long MakeDataList(TreeView oTreeView, ref String kPrevKeyList)
		{
			// lRet holds the DAL return codes; MAXDAT only sizes the empty array handed to
			// ADXDATAFileOutPut.
			long lRet = 0,
				n,
				MAXDAT = 0;
			string txtName;
			OPT8ADX_DAL ADX_DAL = new OPT8ADX_DAL();
			// The DAL writes the ADX records to this temporary file and returns them in ADXData;
			// the length of that array after the call becomes the record count n.
			txtName = System.IO.Path.GetTempPath() + "SACCOPT8DT";
			TreeNode t = new TreeNode();
			TreeNode[] RootNode = new TreeNode[1];
			AccOpt8DAL.ADXDATA[] ADXData = new AccOpt8DAL.ADXDATA[MAXDAT];
			int lp = 0;
			string[] parent;
			String dispName = String.Empty;
			bool bodyF = false;
			string LParent = String.Empty;
			string[] valuename = new string[7];
			String DaishoNo = String.Empty;
			System.Text.Encoding enc = System.Text.Encoding.GetEncoding("shift_JIS");

            int popIndex;


            // Both keys are cleared so that a pass with no matching record leaves kKdatKey empty,
            // which gives the return value 0 below.
            kKdatKey = "";
            kPrevKey = "";

            lp = 0;
            MAXDAT = 1;
            lRet = ADX_DAL.ADXDATAFileOutPut(txtName, ref ADXData);
            if (lRet == -1)
            {
                return -1;
            }
            else
            {
                n = ADXData.Length;
                parent = new string[n];
                while (true)
                {
                    if (lp == n)
                        break;

                    // reStrParent left-pads with zeros to four characters, so head and branch
                    // numbers 12 and 3 show as "0012－0003 ".
                    string hontenNo = ADXData[lp].DatKshtHontenNo.ToString();
                    reStrParent(ref hontenNo);
                    string sitenNo = ADXData[lp].DatKshtSitenNo.ToString();
                    reStrParent(ref sitenNo);

                    dispName = hontenNo + "－" + sitenNo + " ";

                    string kmNoHyouji = "";

                    // getChartoByte counts two for Japanese and full-width characters and one for
                    // the rest. A name over 16 such bytes is cut to getBytetoLengh(mode 1) + 1
                    // characters and ends with "…". For 20 kanji (40 bytes), mode 1 uses a 10-byte
                    // budget, which gives 5, so 6 characters are kept.
                    Byte[] kubun = Encoding.ASCII.GetBytes(ADXData[lp].DatSaishinName);
                    int tokushuMojiCount1 = getChartoByte(ADXData[lp].DatSaishinName);
                    int hyoujiKubun1 = getBytetoLengh(ADXData[lp].DatSaishinName, tokushuMojiCount1, 1);
                    if (tokushuMojiCount1 > 16)
                    {
                        dispName += ADXData[lp].DatSaishinName.Substring(0, hyoujiKubun1 + 1);
                        dispName += "…";
                    }
                    else
                    {
                        dispName += ADXData[lp].DatSaishinName;
                    }

                    // Copy, delete and master copy show a row of padded columns. Export and import
                    // show only the fiscal year end. The seven parts go into valuename and are
                    // joined into the child node's text.
                    if (MyfuncNO == (int)FuncNO.F_filecopy || MyfuncNO == (int)FuncNO.F_filedelete || MyfuncNO == (int)FuncNO.F_filecopyinit)
                    {
                        kubun = Encoding.Unicode.GetBytes(ADXData[lp].DatkaishaName);
                        int tokushuMojiCount = getChartoByte(ADXData[lp].DatkaishaName);
                        int hyoujiKubun = getBytetoLengh(ADXData[lp].DatkaishaName, tokushuMojiCount, 0);
                        // A company name over 23 bytes is cut to the characters that fit 23 bytes,
                        // plus "…", followed by 15 spaces. A shorter name is padded to 23 bytes by
                        // getStrbyLengh and followed by 16 spaces.
                        if (tokushuMojiCount > 23)
                        {
                            valuename[0] = ADXData[lp].DatkaishaName.Substring(0, hyoujiKubun);
                            valuename[0] += "…";
                            valuename[1] = new string(' ', 15);
                        }
                        else
                        {
                            valuename[0] = ADXData[lp].DatkaishaName;
                            valuename[0] += getStrbyLengh(23 - tokushuMojiCount);
                            valuename[1] = new string(' ', 16);
                        }
						// Right-aligns the fiscal period number to two characters, then pads to 7.
						// ASCII encoding gives one byte per character, so kubun.Length is the
						// digit count; for 3 the column is " 3" plus 6 spaces.
						if(ADXData[lp].Datkessanki.ToString().Length == 1 )
							valuename[2] = " " + ADXData[lp].Datkessanki.ToString();
						else
							valuename[2] = ADXData[lp].Datkessanki.ToString();
						kubun = Encoding.ASCII.GetBytes(ADXData[lp].Datkessanki.ToString());
                        valuename[3] = new string(' ', 7 - kubun.Length);
                        long ADXDate = ADXData[lp].DatAtStart;
                        // GetADXComGengo with 2 converts the start date into kmNoHyouji. After "～"
                        // is added, the text is padded with spaces to 15 characters.
                        lRet = ADX_DAL.GetADXComGengo(2, ref ADXDate, ref kmNoHyouji);
                        valuename[4] = kmNoHyouji + "～";
                        kubun = Encoding.ASCII.GetBytes(valuename[4]);
                        valuename[5] = new string(' ', 15 - kubun.Length);
                        tokushuMojiCount = getChartoByte(ADXData[lp].DatBiko);
                        hyoujiKubun = getBytetoLengh(ADXData[lp].DatBiko, tokushuMojiCount, 2);
                        // The remark gets a 28-byte budget (mode 2) and is truncated with "…" only
                        // when it exceeds 28 bytes.
                        if (tokushuMojiCount > 28)
                        {
                            valuename[6] = ADXData[lp].DatBiko.Substring(0, hyoujiKubun);
                            valuename[6] += "…";
                        }
                        else
                        {
                            valuename[6] = ADXData[lp].DatBiko;
                        }
                    }
                    else
                    {
                        // For export and import, only the converted end date is shown. Characters
                        // 0–3 and 5–6 of kmNoHyouji give the year and month of the "年…月決算" label,
                        // so the converted text must be at least 7 characters long.
                        long ADXDate = ADXData[lp].DatAtEnd;
                        lRet = ADX_DAL.GetADXComGengo(2, ref ADXDate, ref kmNoHyouji);
                        valuename[0] = kmNoHyouji.Substring(0, 4) + "年" + kmNoHyouji.Substring(5, 2) + "月決算";
                        valuename[1] = "";
                        valuename[2] = "";
                        valuename[3] = "";
                        valuename[4] = "";
                        valuename[5] = "";
                        valuename[6] = "";
                    }
                    // DaishoNo only joins the parts; the node text below is built again from
                    // valuename with nulls replaced by "".
                    DaishoNo = String.Join("", valuename);
                    // The company key "K" + server number + company number groups records under
                    // one parent. The data key "D" + data number becomes the child node's Tag,
                    // which FindNodeChild later matches.
                    parent[lp] = NODEKEY_KAISYA + ADXData[lp].DatSrvNo.ToString() + ADXData[lp].DatKshtNo.ToString();
                    LParent = NODEKEY_DATA + ADXData[lp].DatNo.ToString();
                    // When this record is the current data set, kPrevKey chooses a neighbour. It
                    // takes the previous record if this is not the first and its period is above
                    // 1. Otherwise it takes the next record if one exists, then the previous one,
                    // and falls back to the current key.
                    if (ADXData[lp].DatNo == FILEKDAT.KDAT_No)
                    {
                        kKdatKey = LParent;
                        if (lp > 0 && ADXData[lp].Datkessanki > 1)
                        {
                            kPrevKey = NODEKEY_DATA + ADXData[lp - 1].DatNo.ToString();
                        }
                        else if (lp >= 0 && ADXData[lp].Datkessanki >= 1)
                        {
                            // Example with three records where the current one is at index 2 with
                            // period 1: lp + 1 equals the length, so the previous record's key at
                            // index 1 is used.
                            if ((ADXData.Length >= lp + 1)  &&  (lp >= 0))
                            {
                                if (lp + 1 < ADXData.Length)
                                    kPrevKey = NODEKEY_DATA + ADXData[lp + 1].DatNo.ToString();
                                else if (lp + 1 == ADXData.Length && lp > 0)
                                    kPrevKey = NODEKEY_DATA + ADXData[lp - 1].DatNo.ToString();
                                else 
                                    kPrevKey = kKdatKey;
                            }
                            else
                                kPrevKey = kKdatKey;
                        }
                    }
                    lp++;
                    // lp now counts the records handled, so case 1 is the first record, which
                    // always starts a new company node.
                    switch (lp)
                    {
                        case 1:
                            t = new TreeNode((valuename[0] ?? "") + (valuename[1] ?? "") + (valuename[2] ?? "") + (valuename[3] ?? "") + (valuename[4] ?? "") + (valuename[5] ?? "") + (valuename[6] ?? ""), IMAGE_OPEN, IMAGE_OPEN);
                            t.Tag = LParent;
                            TreeNode[] firstNodes = new TreeNode[] { t };
                            t = new TreeNode(dispName, firstNodes);
                            oTreeView.Nodes.Add(t);
                            break;
                        default:
                            // Compares this record's company key with every earlier record's key.
                            // On the first match, the child is added to t, the company node
                            // created most recently, and the search stops.
                            for (int k = 0; k < lp - 1; k++)
                            {
                                if (parent[lp - 1] == parent[k])
                                {
                                    TreeNode t1 = new TreeNode((valuename[0] ?? "") + (valuename[1] ?? "") + (valuename[2] ?? "") + (valuename[3] ?? "") + (valuename[4] ?? "") + (valuename[5] ?? "") + (valuename[6] ?? ""), IMAGE_OPEN, IMAGE_OPEN);
                                    t1.Tag = LParent;
                                    // RootNode grows to lp - 1 slots only so the new child can be
                                    // stored at index lp - 2 before it is attached to t.
                                    Array.Resize(ref RootNode, lp - 1);
                                    RootNode[lp - 2] = t1;
                                    t.Nodes.Add(RootNode[lp - 2]);
                                    TreeNode t2 = t;
                                    // Removing t and adding it again moves the company node to the
                                    // end of the tree's top-level nodes.
                                    oTreeView.Nodes.Remove(t);
                                    oTreeView.Nodes.Add(t2);
                                    bodyF = true;
                                    break;
                                }
                            }
                            // No earlier record had this company key, so a new company node is
                            // created with this record as its only child.
                            if (!bodyF)
                            {
                                //1行目
                                TreeNode t1 = new TreeNode((valuename[0] ?? "") + (valuename[1] ?? "") + (valuename[2] ?? "") + (valuename[3] ?? "") + (valuename[4] ?? "") + (valuename[5] ?? "") + (valuename[6] ?? ""), IMAGE_OPEN, IMAGE_OPEN);
                                t1.Tag = LParent;
                                RootNode = new TreeNode[] { t1 };
                                t = new TreeNode(dispName, RootNode);
                                oTreeView.Nodes.Add(t);
                            }
                            bodyF = false;
                            break;
                    }

                }
                // With no current data set (KDAT_No 0), both keys point at the first record, so
                // the first data node becomes the selection.
                if (FILEKDAT.KDAT_No == 0)
                {
                    kPrevKey = kKdatKey = NODEKEY_DATA + ADXData[0].DatNo.ToString();
                }

                //クリアされた時に、何処を指しているかを表示する
                if (kKdatKey == "")
                {
                    return 0;
                }
                // Looks only at the second level for the node whose Tag equals kKdatKey.
                TreeNode t2_last = FindNodeChild(oTreeView, kKdatKey);


                // When MAINSTATUS is not 2, dispName is cleared and the node's index is read. The
                // method then returns -1 with kPrevKey copied to the caller, meaning the list was
                // built.
                if (OPT8FILE_BLL.MAINSTATUS != 2)
                {
					dispName = "";
                    popIndex = t2_last.Index;
				}
                kPrevKeyList = kPrevKey;
                return -1;
            }
        }

        /// <summary>
        /// the procstatus.
        /// </summary>
        /// <param name="nExport"></param>
        public void ProcStatus(int nExport)
		{
			// Stores the status shared with MakeDataList and FormShow, where 2 makes FormShow
			// reload the KDAT number after its dialog closes.
			OPT8FILE_BLL.MAINSTATUS = nExport;
		}

		/// <summary>
		///	指定された機能の画面を表示する。
		/// </summary>
		/// <param name="nFunctionNo">ファイル機能番号</param>
		/// <returns>処理結果</returns>
		public long FormShow(int nFunctionNo, OPT8ADX_BLL iADX, OPT8ENV_BLL iENV, OPT8DBIF_BLL iDB)
		{
			// Saves the three business objects into the static fields that the other methods of
			// this class use.
			DB = iDB;
			ADX = iADX;
			ENV = iENV;

			// FILEKDAT is replaced with a new structure on each call, holding only the DB's
			// current KDAT number.
			FILEKDAT = new AccOpt8DAL.KDAT();
			FILEKDAT.KDAT_No = (int)DB.KDAT_No;

			strMyCurDir = ENV.PRGDIR;
			strLogfileFullPass = ENV.PRGWORKDIR + ENV.PRGLOCALFILE;

			MyfuncNO = nFunctionNo;
			// Each case opens its dialog modally, so FormShow returns only after the dialog
			// closes. Unknown numbers open nothing.
			switch (nFunctionNo)
			{
				case (int)FuncNO.F_filecopy:
					lFileCopyMode = COPY_NORMAL;
					AccOpt8Main.ADXFile.F010Dlg f010 = new AccOpt8Main.ADXFile.F010Dlg(lFileCopyMode, FILEKDAT.KDAT_No);
					f010.StartPosition = FormStartPosition.CenterParent;
					f010.ShowDialog();
					break;
				case (int)FuncNO.F_filedelete:
					AccOpt8Main.ADXFile.F020Dlg f020 = new AccOpt8Main.ADXFile.F020Dlg();
					f020.StartPosition = FormStartPosition.CenterParent;
					f020.ShowDialog();
					break;
				case (int)FuncNO.F_fileexport:
                    AccOpt8Main.ADXFile.F030Dlg f030 = new AccOpt8Main.ADXFile.F030Dlg();
                    // When the main dialog is not visible, the export dialog is shown in the
                    // taskbar so it can still be reached.
                    if (ADX8Dlg.bVisible == false)
                    {
                        f030.ShowInTaskbar = true;
                    }
					f030.ShowDialog();
					break;
				case (int)FuncNO.F_fileimport:
					AccOpt8Main.OBDELIXFile.F040Dlg f040 = new AccOpt8Main.OBDELIXFile.F040Dlg();
					f040.ShowDialog();
					break;
				case (int)FuncNO.F_filecopyinit:
					lFileCopyMode = COPY_INIT;
					AccOpt8Main.ADXFile.F010Dlg f010_2 = new AccOpt8Main.ADXFile.F010Dlg(lFileCopyMode, FILEKDAT.KDAT_No);
					f010_2.StartPosition = FormStartPosition.CenterParent;
					f010_2.ShowDialog();
					break;
				default: break;
			}
			// Status 2 means the DB's current KDAT number may have changed during the dialog, so
			// it is copied into FILEKDAT again.
			if (OPT8FILE_BLL.MAINSTATUS == 2)
			{
				FILEKDAT.KDAT_No = (int)DB.KDAT_No;
			}
			// Returns the static nFileRet as it stands when the dialog has closed.
			return nFileRet;
		}

		/// <summary>
		/// KDATデータ登録関数
		/// </summary>
		/// <returns>0:OK -1：異常</returns>
		public long ADDCurData()
		{
			long ret = 0;
			long lRet = 0;
			long kdatGuid = 0;
			long status = 0;
			try
			{
				// A new KDAT row is added only when no data set is current. Otherwise the method
				// returns 0 and changes nothing.
				if (FILEKDAT.KDAT_No == 0)
				{
					// The package type picks the value passed to AddData: SinkokuData 0, Kessan 1,
					// TenninData 2. Any other type keeps 0.
					switch (ADX.PackageType)
					{
						case AccOpt8DAL.MyDefine.AccFolderType.SinkokuData:
							kdatGuid = 0;
							break;
						case AccOpt8DAL.MyDefine.AccFolderType.TenninData:
							kdatGuid = 2;
							break;
						case AccOpt8DAL.MyDefine.AccFolderType.Kessan:
							kdatGuid = 1;
							break;
					}

					lRet = DB.AddData(DB.KDAT_DATT_ID, FILEKDAT.KDAT_No, kdatGuid, ref status);
					// On 0 the new number from DB.KDAT_No becomes current in both FILEKDAT and
					// ADX.DatNo. -2 shows message 808 and returns -1, as do other codes and any
					// exception.
					switch (lRet)
					{
						case 0:
							FILEKDAT.KDAT_No = (int)DB.KDAT_No;
							ADX.DatNo = FILEKDAT.KDAT_No;
							ret = 0;
							break;
						case -2:
							OPT8OPT_DAL.Err_Message(808, ENV.prg.PRGNAME);
							ret = -1;
							break;
						default:
							ret = -1;
							break;
					}
				}
				else
				{
					ret = 0;//作成中のデータが確定しているので新規追加操作は何もしない
				}
				return ret;
			}
			catch
			{
				return -1;
			}
		}

		#region エクスポート関数

		/// <summary>
		/// Image index used for every data node in MakeDataList, and the prefixes of the company
		/// and data node keys.
		/// </summary>
		public const int IMAGE_OPEN = 2;
		public const int IMAGE_CLOSE = 1;
		public const int IMAGE_DOC = 3;
		public const string NODEKEY_KAISYA = "K";
		public const string NODEKEY_DATA = "D";

		public const int VIEWLEN_KAISYA = 26;
		public const int VIEWLEN_KESSAN = 6;
		public const int VIEWLEN_STARTDATE = 14;
		public const int VIEWLEN_BIKO = 30;

		/// <summary>勘定科目内訳書書式判定日</summary>
		public const long D_KAZEIKIKAN = 20190401L;

		/// <summary>
		/// エクスポートファイル構造体
		/// </summary>
		public struct Exdata
		{
			/// <summary>
			/// The fields are joined in declaration order into the export header line. Imdata reads
			/// them back at fixed character offsets, so their widths must stay in step with those
			/// offsets.
			/// </summary>
			[MarshalAs(UnmanagedType.LPStr)]
			public string ExTag;
			public long ExLength;
			[MarshalAs(UnmanagedType.LPStr)]
			public string ExDist;
			[MarshalAs(UnmanagedType.LPStr)]
			public string ExYear;
			[MarshalAs(UnmanagedType.LPStr)]
			public string ExMonth;
			[MarshalAs(UnmanagedType.LPStr)]
			public string ExDay;
			public long ExVer;
			[MarshalAs(UnmanagedType.LPStr)]
			public string ExFrag;
			[MarshalAs(UnmanagedType.LPStr)]
			public string ExOrder;
			[MarshalAs(UnmanagedType.LPStr)]
			public string ExYobi;
			/// <summary>データID </summary>
			[MarshalAs(UnmanagedType.LPStr)]
			public string ExDistDate;

		} ;
		/// <summary>
		/// ConvertKUITTitle is given these two titles after an import so that the old statement
		/// title is replaced by the new one.
		/// </summary>
		public const string STR_OLD_TITLE = "役員報酬手当等及び人件費の内訳書";
		public const string STR_NEW_TITLE = "役員給与等の内訳書";
		/// <summary>
		/// エクスポートファイル作成
		/// </summary>
		/// <param name="itxtName">ファイル名</param>
		/// <param name="iKaisyaNo">会社番号</param>
		/// <param name="iPrgBar">プログレスバー表示ﾌﾗｸﾞ</param>
		/// <returns>ret 0:OK -1:NG 4:KDATなし 5:KUITなし</returns>
		public Int32 Exportdata(String itxtName, long iKaisyaNo, bool iPrgBar)
		{
			// TBLlist receives the 28 four-character table codes cut out of tablelist below.
			string tablelist = "";

			string[] TBLlist = new string[28];

			Exdata wExdata = new Exdata();

			string qStr = "";
			string buff = "";
			string buff1 = "";

			int lenW = 0;

			Boolean prgbar = false;
			long lprgbar = 0;

			long API_RET = 0;

			//ｴｸｽﾎﾟｰﾄﾌｧｲﾙを作成する
			DataTable dt = new DataTable();

			try
			{
				prgbar = iPrgBar;
				// The scheme version number from the environment is written into the header as
				// ExVer.
				lprgbar = ENV.PRGSCMVERNUM;

				//ファイルストリームを開く
				if (fileStream == null)
				{
					// The export file is created in the work folder and overwrites any existing
					// file of the same name.
					fileStream = new FileStream(ENV.PRGWORKDIR + itxtName, FileMode.Create);
				}

				//ヘッダデータ設定
				wExdata.ExTag = "SAEF";
				// The header starts with "SAEF", the text "48" and "ADXOPT8 ", then the date and
				// version, the padded flags and the data ID. Imdata checks the tag and the kind at
				// offsets 0 and 6.
				wExdata.ExLength = 48;              //ヘッダレングス(固定)
				wExdata.ExDist = "ADXOPT8 ";          //データ区分(固定)
				wExdata.ExYear = System.DateTime.Now.ToString("yyyy", System.Globalization.CultureInfo.InvariantCulture);
				wExdata.ExMonth = System.DateTime.Now.ToString("MM");     //ｴｸｽﾎﾟｰﾄﾃﾞｰﾀの日付
				wExdata.ExDay = System.DateTime.Now.ToString("dd");         //〃
				wExdata.ExVer = lprgbar;        //バージョン
				wExdata.ExFrag = "    1       ";//ﾌﾗｸﾞ(ﾌｧｲﾙ分割ﾌﾗｸﾞ)
				wExdata.ExOrder = "1";              //順位ﾌﾗｸﾞ
				wExdata.ExYobi = "        ";        //ﾊﾞｲﾄ予備
				wExdata.ExDistDate = ADX.DatDataIDStr; //ﾃﾞｰﾀ区分ﾃﾞｰﾀ(ADXﾃﾞｰﾀID)

				// The using block disposes the stream even when a return leaves from inside the
				// table loop.
				using (fileStream)
				{
					//ヘッダを書き出す
					buff = wExdata.ExTag + wExdata.ExLength + wExdata.ExDist + wExdata.ExYear +
						wExdata.ExMonth + wExdata.ExDay + wExdata.ExVer + wExdata.ExFrag +
						wExdata.ExOrder + wExdata.ExYobi + wExdata.ExDistDate + "\r\n";
					// EncodeStringData returns the Shift_JIS bytes and sets lenW to their count,
					// so exactly those bytes are written.
					fileStream.Write(EncodeStringData(buff, ref lenW), 0, lenW);

					// 28 codes of 4 characters each: KDAT, KUIT, CBIT, F01T–F22T and F80T–F82T.
					// Export order follows this string, so KDAT is always the first data line,
					// which Imdata's format check reads.
					tablelist = "KDATKUITCBITF01TF02TF03TF04TF05TF06TF07TF08TF09TF10TF11TF12TF13TF14TF15TF16TF17TF18TF19TF20TF21TF22TF80TF81TF82T";

					for (int i = 0; i <= TBLlist.Length - 1; i++)
					{
						prgbar = PrgBarCall(prgbar, 1, 35, "エクスポート処理中です");
						// Example: i = 3 gives tablelist.Substring(12, 4) = "F01T".
						TBLlist[i] = tablelist.Substring(i * 4, 4);
						qStr = TableRead(TBLlist[i], iKaisyaNo);
						// -1 from ExecuteDB stops the export with a warning and returns -1. A
						// result of 0 for KDAT or KUIT returns 4 or 5, the codes for missing KDAT
						// or KUIT data. For the other tables, 0 goes on to the row loop.
						API_RET = DB.ExecuteDB(qStr, ref dt);
						if (API_RET == -1)
						{
							dt = null;
							MessageBox.Show(string.Format("テーブル({0})読み込みでエラーが発生しました。", TBLlist[i])
											, "勘定科目内訳書", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							fileStream.Close();
							fileStream = null;
							return -1;
						}
						if (API_RET == 0)
						{
							if (TBLlist[i] == "KDAT")
							{
								dt = null;
								fileStream.Close();
								fileStream = null;
								return 4;
							}
							else if (TBLlist[i] == "KUIT")
							{
								dt = null;
								fileStream.Close();
								fileStream = null;
								return 5;
							}
						}

						// Each row becomes the column values joined by tabs, with empty values
						// written as nothing. The binary KDAT_DATT_ID column is turned into text
						// by ADX.GUIDConvert.
						foreach (DataRow dr in dt.Rows)
						{
							buff = "";

							for (int j = 0; j <= dt.Columns.Count - 1; j++)
							{
								if (string.IsNullOrEmpty(dr[j].ToString()))
								{
									buff1 = "";
								}
								else
								{
									if (dt.Columns[j].ToString() == "KDAT_DATT_ID")
									{
										ADX.GUIDConvert((byte[])dr[j], ref buff1);
									}
									else
									{
										buff1 = dr[j].ToString();
									}
								}
								buff += buff1 + "\t";
							}

							// Drops the tab left after the last column.
							buff = buff.Substring(0, buff.Length - 1);

							// A line is the table code, the Shift_JIS (code page 932) byte count
							// of the joined values, then the values. Values "A" and "あ" give
							// "KDAT\t4\tA\tあ", because "あ" counts two bytes.
							buff = TBLlist[i] + "\t" + Encoding.GetEncoding(932).GetByteCount(buff).ToString() + "\t" + buff + "\r\n";

							//改行を加える
							fileStream.Write(EncodeStringData(buff, ref lenW), 0, lenW);

						}
					}
					fileStream.Close();
					fileStream = null;
				}
				// Called with 0 after all tables are written, and only when the progress flag is
				// still true.
				prgbar = PrgBarCall(prgbar, 1, 0, "エクスポート処理中です");
				return 0;
			}
			catch
			{
				// Any exception closes the stream if it is open, clears the field and returns -1.
				if (fileStream != null)
				{
					fileStream.Close();
				}
				fileStream = null;
				return -1;
			}
		}

		/// <summary>
		/// SQL文字列作成関数
		/// ※チェックに集中したかったためパブリックにしてます。
		/// </summary>
		/// <param name="TableName"></param>
		/// <param name="kaisyano"></param>
		/// <returns>SQLstatus</returns>
		public String TableRead(String TableName, long kaisyano)
		{
			// KDAT is filtered by its own KDAT_No, every other table by its "<table>_KDAT_No"
			// column. "F01T" with 5 gives "SELECT * FROM F01T WHERE F01T_KDAT_No= 5 ;".
			if (TableName == "KDAT")
			{
				return string.Format("SELECT * FROM {0} WHERE KDAT_No= {1} ;", TableName, kaisyano);
			}
			return string.Format("SELECT * FROM {0} WHERE {1}_KDAT_No= {2} ;", TableName,TableName, kaisyano);
		}

		/// <summary>
		/// SQL文字列作成関数
		/// ※チェックに集中したかったためパブリックにしてます。
		/// </summary>
		/// <param name="TableName"></param>
		/// <param name="kaisyano"></param>
		/// <returns>SQLstatus</returns>
		public String TableRead1(String TableName, long kaisyano)
		{
			// Same as TableRead, but KDAT is limited to one row. Imdata uses this query to get
			// each table's column layout.
			if (TableName == "KDAT")
			{
				return string.Format("SELECT * FROM {0} WHERE KDAT_No= {1} LIMIT 1 ;", TableName, kaisyano);
			}
			return string.Format("SELECT * FROM {0} WHERE {1}_KDAT_No= {2} ;", TableName, TableName, kaisyano);
		}
		/// <summary>
		/// 文字をコード化してファイルに書き込むメソッド
		/// </summary>
		/// <param name="strData"></param>
		/// <param name="length"></param>
		/// <returns></returns>
		private Byte[] EncodeStringData(string strData, ref int length)
		{
			//文字コードを取得する
			System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

			//バイト型配列に変換する
			Byte[] dataBytes = enc.GetBytes(strData);
			// The byte count goes back through the ref argument so the caller can pass it to
			// Write.
			length = dataBytes.Length;
			return dataBytes;
		}

		#endregion エクスポート関数

		#region インポート関数

		/// <summary>
		/// 勘定科目内訳書エクスポートファイルのデータをインポートする関数
		/// </summary>
		/// <param name="itxtName">インポートファイル</param>
		/// <param name="iKaisyaNo">インポート先会社No</param>
		/// <param name="iPrgBar">プログレスバー表示ﾌﾗｸﾞ</param>
		/// <param name="RestoreDB">復元処理かどうか</param>
		/// <returns>0:OK 1:KDAT読み込み異常 -1：異常 
		/// -2：ファイルをオープンできない、またはインポートできない書式
		/// </returns>
		public Int32 Imdata(String itxtName, long iKaisyaNo, bool iPrgBar, bool RestoreDB = false)
		{
			int ret = 0;
			int nJINFO_BASItem = 0;//会社情報項目
			int cnt = 0;//カウント
			int lp = 0;
			int i = 0;
			int n = 0;
			bool prgbar = false;
			long API_RET = 0;
			Exdata wExdata = new Exdata();
			string importFilePath = "";
			String qStr = "";
			String upDt = "";
			string buff = "";
			string str = "";
			string dataStr = "";//ファイル内部の改行したデータ格納用
			string evDatTable = "";//改行したデータ内部のテーブルコード
			string prevDatTable = "";//一つ前の改行したデータ内部のテーブルコード
			string kuit = "";//ヘッダ行
			string kuitKind = "";

			bool bOldData = false;
			bool isNewFormat = false;
			StreamReader importFileReader = null;

			try
			{
				// ret stays -1 until the whole file has been processed, so the early return after
				// a failed delete gives -1.
				ret = -1;
				prgbar = iPrgBar;

				importFilePath = ENV.PRGWORKDIR + itxtName;
				importFileReader = new StreamReader(importFilePath, System.Text.Encoding.GetEncoding("Shift_JIS"));
				// Whether the target data uses the new layout depends on its end date compared
				// with 20240301. A file made for that layout cannot be imported into older data.
				isNewFormat = AccOpt8DAL.KDATDB.KDAT_DATT_DatAtEnd >= 20240301L;
			}
			catch
			{
				if (importFileReader != null)
				{
					importFileReader.Close();
				}
				MessageBox.Show("インポートファイルをオープンできません。", ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return -2;
			}

			// The reader is disposed on every path out of this block, including the early returns.
			using (importFileReader)
			{
				try
				{
					// The first line is the header written by Exportdata; a tag other than "SAEF"
					// or a kind other than "ADXOPT8 " rejects the file with -2.
					kuit += importFileReader.ReadLine();

					wExdata.ExTag = kuit.Substring(0, 4);
					wExdata.ExDist = kuit.Substring(6, 8);

					if (wExdata.ExTag != "SAEF" || wExdata.ExDist != "ADXOPT8 ")
					{
						MessageBox.Show("勘定科目内訳書でエクスポートしたファイルではありません。" ,
							ENV.PRGNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

						importFileReader.Close();
						return -2;
					}
					// The remaining header fields are read at fixed offsets. A shorter header line
					// or a non-numeric version throws, and the catch below returns -1.
					wExdata.ExLength = long.Parse(kuit.Substring(4, 2));
					wExdata.ExYear = kuit.Substring(14, 4);
					wExdata.ExMonth = kuit.Substring(18, 2);
					wExdata.ExDay = kuit.Substring(20, 2);
					wExdata.ExVer = long.Parse(kuit.Substring(22, 10));
					wExdata.ExFrag = kuit.Substring(32, 8);
					wExdata.ExOrder = kuit.Substring(40, 1);
					wExdata.ExYobi = kuit.Substring(41, 1);
					wExdata.ExDistDate = kuit.Substring(49, 34);

					// For older targets, a second reader fetches the first data line. It must be a
					// KDAT line, and a non-empty end date from split index 8 that is 20240301 or
					// later rejects the file with a warning.
					if (!isNewFormat)
					{
						//インポートファイルの期末日が新書式の対象かを確認する
						StreamReader checkReader = new StreamReader(importFilePath, System.Text.Encoding.GetEncoding("Shift_JIS"));
						checkReader.ReadLine();
						dataStr = checkReader.ReadLine();
						checkReader.Close();
						string[] v_ArrEvCheck = dataStr.Split('\t');
						if (v_ArrEvCheck[0] == "KDAT")
						{
							string sDatAtEnd = v_ArrEvCheck[8];
							if (sDatAtEnd != "")
							{
								if (int.Parse(sDatAtEnd) >= 20240301)
								{
									System.Windows.Forms.MessageBox.Show("指定したエクスポートデータは、期末日が2024年3月1日以降用の書式で作成されているため、選択中のデータにインポートできません。\n期末日が2024年3月1日以降の会計データにインポートしてください。", ENV.PRGNAME, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
									importFileReader.Close();
									return -2;
								}
							}
						}
						else
						{
							// A first data line that is not KDAT returns -2 without a message.
							return -2;
						}
					}

					DataTable dt2 = new DataTable();
					// All existing rows of the target data set are deleted with mode 0 before any
					// insert. Later failures return with part of the file already inserted.
					API_RET = DB.DeleteData(iKaisyaNo, 0);
					if(API_RET == -1)
					{
						return ret;
					}

					while ((dataStr = importFileReader.ReadLine()) != null && dataStr != "")
					{
						//テーブルコードを取得
						evDatTable = dataStr.Substring(0, 4);
						// Each line must begin with four letters or digits, or the import stops
						// with -1. Reading ends at end of file or at the first empty line.
						if (!System.Text.RegularExpressions.Regex.IsMatch(evDatTable, "^[0-9A-Za-z]{4}$"))
						{
							return -1;
						}

						//ファイルに記載されているテーブルが異なったらテーブル定義を読み直す
						if (evDatTable != prevDatTable)
						{
							// When the table code changes, TableRead1 reloads the table into dt2.
							// Its column count and column types then drive how each field is
							// parsed and quoted. A read failure on KDAT returns 1; on any other
							// table it returns -1.
							prgbar = PrgBarCall(prgbar, 1, 35, "インポート処理中です");
							qStr = TableRead1(evDatTable, iKaisyaNo);
							API_RET = DB.ExecuteDB(qStr, ref dt2);
							if(API_RET == -1)
							{
								dt2 = null;
								if (evDatTable == "KDAT")
								{
									importFileReader.Close();
									ret = 1;
									return ret;
								}
								return -1;
							}
						}

						if (evDatTable == "KUIT")
						{
							String[] v_ArrEvData = dataStr.Split('\t');
							// Split index 22 is data column 20, because indexes 0 and 1 hold the
							// table code and the byte count. A value starting "C0A" marks old
							// data.
							kuitKind = v_ArrEvData[22].Substring(0, 3);

							if (kuitKind == "C0A")
							{
								bOldData = true;

								if (RestoreDB == false)
								{
									// Outside restore mode, old data cannot go into a target whose
									// end date is before D_KAZEIKIKAN. The import returns -2 and
									// sets bDeleteDB.
									if (DB.KDAT_DATT_DatAtEnd < D_KAZEIKIKAN)
									{
										System.Windows.Forms.MessageBox.Show("指定したエクスポートデータは、期末日が2019年4月1日以降用の書式で作成されているため、選択中のデータにインポートできません。\n期末日が2019年4月1日以降の会計データにインポートしてください。", ENV.PRGNAME, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

										importFileReader.Close();
										ret = -2;
										bDeleteDB = true;
										return ret;
									}
								}
							}
						}

						i = 0;
						// cnt = 5 starts the tab search just after the tab that follows the table
						// code, so the first tab found ends the byte count and field 0 is the
						// first value.
						cnt = 5;
						lp = dataStr.Length;

						var isF16TFile = false;
						if (evDatTable == "F16T")
						{
							string[] v_ArrEvData = dataStr.Split('\t');
							// An F16T line with fewer than 19 tab-separated parts is short. Its
							// columns from index 10 on are written as Null below.
							if (v_ArrEvData.GetUpperBound(0) < 18)
							{
								isF16TFile = true;
							}
						}
						// Walks the fields by tab position. cnt points at the tab that ends the
						// previous field, so IndexOf from cnt finds it. Example "KUIT\t9\tA\t\tB":
						// field 0 is "A", field 1 is empty (cnt steps one place to the next tab),
						// field 2 is "B".
						for (i = 0; i <= dt2.Columns.Count - 1; i++)
						{
							n = cnt == -1 ? -1 : dataStr.IndexOf("\t", cnt);

							if(n> -1)
							{
								//タブの次の文字もタブの場合は空の項目とする
								if (n + 1 > dataStr.Length - 1 || dataStr.Substring(n + 1, 1) == "\t")
								{
									str = null;
									cnt += 1;
								}
								else
								{
									// The field runs to the next tab. The last field has no
									// closing tab and runs to the end of the line.
									cnt = dataStr.IndexOf("\t", n + 1);
									if (cnt == -1)
									{
										str = dataStr.Substring(n + 1, dataStr.Length - 1 - n);
									}
									else
									{
										//次のTABまでの文字列を切り出す
										str = dataStr.Substring(n + 1, cnt - n - 1);
									}
								}
							}
							else
							{
								str = null;
							}
							// Field 20 of a KUIT line is rewritten by this fixed table from the
							// older codes to the newer ones; values not listed are kept.
							if (evDatTable == "KUIT" && i == 20)
							{
								switch (str)
								{
									case "F000T": str = "C09004P"; break;
									case "F010T": str = "C09104P"; break;
									case "F020T": str = "C09204P"; break;
									case "F030T": str = "C09304P"; break;
									case "F040T": str = "C09414P"; break;
									case "F050T": str = "C09424P"; break;
									case "F060T": str = "C09504P"; break;
									case "F070T": str = "C09604P"; break;
									case "F080T": str = "C09704P"; break;
									case "F090T": str = "C09804P"; break;
									case "F100T": str = "C09904P"; break;
									case "F110T": str = "C09A14P"; break;
									case "F120T": str = "C09A24P"; break;
									case "F130T": str = "C09B04P"; break;
									case "F140T": str = "C09C04P"; break;
									case "F150T": str = "C09D04P"; break;
									case "F160T": str = "C09E04P"; break;
									case "F170T": str = "C09F14P"; break;
									case "F180T": str = "C09F24P"; break;
									case "F190T": str = "C09F34P"; break;
									case "F200T": str = "C09G14P"; break;
									case "F210T": str = "C09G24P"; break;
									case "F220T": str = "C09H04P"; break;
									case "F04XT": str = "C09404P"; break;
									case "F11XT": str = "C09A04P"; break;
									case "F17XT": str = "C09F04P"; break;
									case "F20XT": str = "C09G04P"; break;
									default: break;
								}
							}
							// Field 0 is never added to the value list. The statement begins with
							// the current DB.KDAT_No instead, so the rows go to the target data
							// set.
							if (i != 0 )
							{
								if (evDatTable == "F16T")
								{
									if (isF16TFile && i >= 10)
									{
										str = null;
									}
								}
								// Empty or missing fields become SQL Null. "True" and "False" are
								// turned into -1 and 0 before quoting.
								if (string.IsNullOrEmpty(str))
								{
									buff += ",Null";
								}
								else
								{
									//trueという文字が入った場合は-1に変換
									switch (str)
									{
										case "True": str = "-1"; break;
										case "False": str = "0"; break;
									}
									// Text columns are quoted, with each single quote doubled:
									// it's becomes 'it''s'.
									if (dt2.Columns[i].DataType == typeof(string))
									{
										//シングルクォートをエスケープする
										var value = "";
										for (var k = 1; k <= str.Length; k++)
										{
											value += str.Substring(k - 1,1);
											if (str.Substring(k - 1, 1) == "'")
											{
												value += "'";
											}
										}
										str = value;
										buff += ",'" + str + "'";
									}
									else
									{
										// A non-text value outside KDAT must parse as an
										// invariant-culture number, or the import stops with -1.
										if (evDatTable != "KDAT" && !double.TryParse(str, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double numValue))
										{
											return -1;
										}
										if (evDatTable == "KDAT")
										{
											//KDATの値は文字列リテラルとして使用するためシングルクォートをエスケープする
											str = str.Replace("'", "''");
										}
										buff += "," + str;
									}
								}
							}
						}

						// No KDAT row is inserted. The only change is to KDAT_AccountOffice of the
						// current KDAT, which takes the value left in str from the last column.
						if (evDatTable == "KDAT")
						{
							buff = null;
							upDt = 
								string.Format("UPDATE KDAT SET KDAT_AccountOffice ='{0}' WHERE KDAT_No = {1} ;", str, DB.KDAT_No);
						}
                        else
                        {
							// Example: KDAT_No 7 and a value list ",'A',Null" give "INSERT INTO
							// F01T VALUES (7,'A',Null) ;".
							buff = DB.KDAT_No.ToString() + buff;
							upDt = TableRead2(evDatTable, iKaisyaNo, buff);
						}
						DataTable resultTable = null;
						// A failed statement stops the import with -1; rows already inserted stay
						// in place.
						API_RET = DB.ExecuteDB(upDt, ref resultTable);
						if(API_RET == -1)
						{
							dt2 = null;
							return -1;
						}

						// Remembers the table code so the column layout is reloaded only when the
						// next line belongs to another table.
						prevDatTable = evDatTable;
						buff = null;
					}
					prgbar = PrgBarCall(prgbar, 1, 0, "インポート処理中です");
					importFileReader.Close();
					ret = 0;

					nJINFO_BASItem = 16;
					// Follow-up conversions run after all lines: KUIT names for the target layout,
					// UpdateF17T when no "C0A" record was seen, the statement title change on item
					// 16, and removal of duplicate CBIT rows.
					DB.ConvertKUITJFName(isNewFormat);
					if (false == bOldData)
					{
						DB.UpdateF17T(true);
					}

					//勘定科目内訳書タイトル変更
					DB.ConvertKUITTitle(nJINFO_BASItem, STR_OLD_TITLE, STR_NEW_TITLE);
					DB.CBIT_DeleteDuplicate();
					return ret;
				}
				catch
				{
					return -1;
				}
			}	//using 
		}

		/// <summary>
		/// SQL作成
		/// </summary>
		/// <param name="TableName"></param>
		/// <param name="kaisyano"></param>
		/// <param name="LenData"></param>
		/// <returns>SQL</returns>
		public String TableRead2(String TableName, long kaisyano, String LenData)
		{
			// Builds an INSERT with the values in column order. For KDAT it returns an empty
			// string, because KDAT is handled by an UPDATE instead.
			if (TableName != "KDAT")
			{
				return string.Format("INSERT INTO {0} VALUES ({1}) ;", TableName, LenData);
			}
			return "";
		}

		#endregion インポート関数

		/// <summary>
		/// プログレスバー表示関数
		/// </summary>
		/// <param name="iPrgbar">プログレスバー表示ﾌﾗｸﾞ</param>
		/// <param name="iCmd">表示コマンド 2:閉じる それ以外:表示</param>
		/// <param name="iValue">表示マックスの指定数</param>
		/// <param name="iTitle">メッセージ</param>
		/// <returns>プログレスバー表示ﾌﾗｸﾞ</returns>
		public bool PrgBarCall(Boolean iPrgbar,int iCmd, long iValue, String iTitle)
		{
			long RetVal = 0;
			Boolean PrgBar = false;
			try
			{
				// With the flag false, nothing is shown and false comes back, so callers that pass
				// the result on stop all later calls.
				if (iPrgbar == true)
				{
					switch (iCmd)
					{
						// Command 2 closes the bar. Any other command shows it with iValue and
						// iTitle, and a failure (-1) closes it and returns false.
						case 2:
							RetVal = OPT8SYS.PrgBarSet(0, MyDefine.progressbar.CLOSE, 0, "", "");
							PrgBar = false;
							break;
						default:
							RetVal = OPT8SYS.PrgBarSet(0, MyDefine.progressbar.CALL, iValue, "", iTitle);
							if (RetVal == -1)
							{
								RetVal = OPT8SYS.PrgBarSet(0, MyDefine.progressbar.CLOSE, 0, "", "");
								PrgBar = false;
							}
							else
							{
								PrgBar = true;
							}
							break;
					}

				}
				else
				{
					PrgBar = false;
				}
				return PrgBar;
			}
			catch
			{
				// An exception returns the flag as set so far, which is false unless the show call
				// had already succeeded.
				return PrgBar;
			}
		}


		private void reStrParent(ref String strParent)
		{
			// Pads to four characters with zeros, so "12" becomes "0012"; the input is expected to
			// be at most four characters long.
			String myValue = "0000";
			strParent = myValue.Substring(0, 4 - strParent.Length) + strParent;
		}

		public TreeNode FindNodeChild(TreeView tvSelection, string matchText)
		{
			// Searches only the children of top-level nodes, which is where MakeDataList puts the
			// data nodes with their Tag keys; it returns null when none matches.
			foreach (TreeNode tnParent in tvSelection.Nodes)
			{
				foreach (TreeNode tnChildren in tnParent.Nodes)
				{
					if (tnChildren.Tag.ToString() == matchText)
					{
						return tnChildren;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// 現在表示しているデータを削除するメソッド
		/// </summary>
		/// <returns>0:OK -1：異常</returns>
		public long DeleteCurData()
		{
			long lRet = 0;

			// With no current data set, nothing is deleted and lRet stays 0, so the method returns
			// 0. Otherwise the current data set is deleted with mode 2 and the KDAT number is
			// cleared in FILEKDAT, ADX and DB.
			if (DB.KDAT_No > 0)
			{
				lRet = DB.DeleteData(DB.KDAT_No, 2);
				FILEKDAT.KDAT_No = 0;
				ADX.DatNo = FILEKDAT.KDAT_No;
				DB.KDAT_No = 0;
			}

			if (lRet == 0)
			{
				return 0;
			}
			return -1;
		}

		private int getChartoByte(String kDatName)
		{
			int lByteCnt = 0;
			for (int i = 0; i < kDatName.Length; i++)
			{
				// Hiragana, katakana, CJK ideographs 4E00–9FBF and characters from FF00 up count
				// two; all others count one. "ABあ" gives 4.
				if ((kDatName[i] >= 0x3040 && kDatName[i] <= 0x309F) ||
					(kDatName[i] >= 0x30A0 && kDatName[i] <= 0x30FF) ||
					(kDatName[i] >= 0x4E00 && kDatName[i] <= 0x9FBF) ||
					(kDatName[i] >= 0xFF00))
				{
					lByteCnt += 2;
				}
				else
				{
					lByteCnt++;
				}
			}

			return lByteCnt;
		}

		private int getBytetoLengh(String kDatName, int lenghByte, int mode)
		{
			int lByteCnt;
			int moji = 0;
			int byteCnt = 0;

			// Mode 0 caps the budget at 23 when over 23, mode 1 at 10 when over 12, and mode 2 at
			// 28 when over 23; otherwise the full byte count is the budget.
			if (lenghByte > 23 && mode == 0)
			{
				lByteCnt = 23;
			}
			else if (lenghByte > 12 && mode == 1)
			{
				lByteCnt = 10;
			}
			else if (lenghByte > 23 && mode == 2)
			{
				lByteCnt = 28;
			}
			else
			{
				lByteCnt = lenghByte;
			}
			//表示できるバイト数に収まる文字数を求める
			while ((lByteCnt > 0) && (moji < kDatName.Length))
			{
				// Counts characters until the budget reaches zero or less. With a 23-byte budget
				// and all kanji, eleven characters leave 1 and the twelfth makes it -1, so 12 is
				// returned.
				if ((kDatName[moji] >= 0x3040 && kDatName[moji] <= 0x309F) ||
					(kDatName[moji] >= 0x30A0 && kDatName[moji] <= 0x30FF) ||
					(kDatName[moji] >= 0x4E00 && kDatName[moji] <= 0x9FBF) ||
					(kDatName[moji] >= 0xFF00))
				{
					byteCnt++;
					lByteCnt -= 2;
				}
				else
				{
					byteCnt++;
					lByteCnt--;
				}
				moji++;
			}
			return byteCnt;
		}

		private string getStrbyLengh(int lenghByte)
		{
			string strbuff = "";

			// Builds lenghByte / 2 + 1 full-width spaces, plus one ASCII space when the count is
			// odd: 5 gives three full-width spaces and a space, and 4 gives three full-width
			// spaces.
			strbuff = new string('　', lenghByte/2 + 1);
			if (lenghByte % 2 != 0)
			{
				strbuff += " ";
			}
			return strbuff;
		}


	}
}
