#pragma warning disable CS0108
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace PelteTo
{
	// * 注意事項：参照設定の追加必要

	/// <summary>
	/// プレビュー画面のメッセージ
	/// </summary>
	public partial class PrintPreview : Form
	{
		/// <summary>
		/// コールバック関数
		/// </summary>
		/// <param name="strDlgName">ダイアログNAME項目</param>
		public delegate void CallbackDelegate(string strDlgName);

		/// <summary>
		/// 様式17件名CB
		/// </summary>
		/// <param name = "sF17T_LineNo1">F17T行番号1</param>
		/// <param name = "sF17T_Number1">F17T番号1</param>
		/// <param name = "sF17T_Total1">F17TTotal1</param>
		/// <param name = "sF17T_Kind11">F17T区分11</param>
		/// <param name = "sF17T_Kind12">F17T区分12</param>
		/// <param name = "sF17T_Use1">F17T用途1</param>
		/// <param name = "sF17T_Place11">F17T施設所在地11</param>
		/// <param name = "sF17T_Place12">F17T施設所在地12</param>
		/// <param name = "sF17T_Name1">F17T氏名1</param>
		/// <param name = "sF17T_Address11">F17T住所11</param>
		/// <param name = "sF17T_Address12">F17T住所12</param>
		/// <param name = "sF17T_P_Start1">F17T実績開始1</param>
		/// <param name = "sF17T_P_End1">F17T実績終了1</param>
		/// <param name = "sF17T_Money1">F17T金額1</param>
		/// <param name = "sF17T_Tekiyo11">F17T摘要11</param>
		/// <param name = "sF17T_Tekiyo12">F17T摘要12</param>
		/// <param name = "sF17T_LineNo2">F17T行番号2</param>
		/// <param name = "sF17T_Number2">F17T番号2</param>
		/// <param name = "sF17T_Total2">F17TTotal2</param>
		/// <param name = "sF17T_Kind21">F17T区分21</param>
		/// <param name = "sF17T_Kind22">F17T区分22</param>
		/// <param name = "sF17T_Use2">F17T用途2</param>
		/// <param name = "sF17T_Place21">F17T施設所在地21</param>
		/// <param name = "sF17T_Place22">F17T施設所在地22</param>
		/// <param name = "sF17T_Name2">F17T氏名2</param>
		/// <param name = "sF17T_Address21">F17T住所21</param>
		/// <param name = "sF17T_Address22">F17T住所22</param>
		/// <param name = "sF17T_P_Start2">F17T実績開始2</param>
		/// <param name = "sF17T_P_End2">F17T実績終了2</param>
		/// <param name = "sF17T_Money2">F17T金額2</param>
		/// <param name = "sF17T_Tekiyo21">F17T摘要21</param>
		/// <param name = "sF17T_Tekiyo22">F17T摘要22</param>
		/// <param name = "sF17T_LineNo3">F17T行番号3</param>
		/// <param name = "sF17T_Number3">F17T番号3</param>
		/// <param name = "sF17T_Total3">F17TTotal3</param>
		/// <param name = "sF17T_Kind31">F17T区分31</param>
		/// <param name = "sF17T_Kind32">F17T区分32</param>
		/// <param name = "sF17T_Use3">F17T用途3</param>
		/// <param name = "sF17T_Place31">F17T施設所在地31</param>
		/// <param name = "sF17T_Place32">F17T施設所在地32</param>
		/// <param name = "sF17T_Name3">F17T氏名3</param>
		/// <param name = "sF17T_Address31">F17T住所31</param>
		/// <param name = "sF17T_Address32">F17T住所32</param>
		/// <param name = "sF17T_P_Start3">F17T実績開始3</param>
		/// <param name = "sF17T_P_End3">F17T実績終了3</param>
		/// <param name = "sF17T_Money3">F17T金額3</param>
		/// <param name = "sF17T_Tekiyo31">F17T摘要31</param>
		/// <param name = "sF17T_Tekiyo32">F17T摘要32</param>
		/// <param name = "sF17T_LineNo4">F17T行番号4</param>
		/// <param name = "sF17T_Number4">F17T番号4</param>
		/// <param name = "sF17T_Total4">F17TTotal4</param>
		/// <param name = "sF17T_Kind41">F17T区分41</param>
		/// <param name = "sF17T_Kind42">F17T区分42</param>
		/// <param name = "sF17T_Use4">F17T用途4</param>
		/// <param name = "sF17T_Place41">F17T施設所在地41</param>
		/// <param name = "sF17T_Place42">F17T施設所在地42</param>
		/// <param name = "sF17T_Name4">F17T氏名4</param>
		/// <param name = "sF17T_Address41">F17T住所41</param>
		/// <param name = "sF17T_Address42">F17T住所42</param>
		/// <param name = "sF17T_P_Start4">F17T実績開始4</param>
		/// <param name = "sF17T_P_End4">F17T実績終了4</param>
		/// <param name = "sF17T_Money4">F17T金額4</param>
		/// <param name = "sF17T_Tekiyo41">F17T摘要41</param>
		/// <param name = "sF17T_Tekiyo42">F17T摘要42</param>
		/// <param name = "sF17T_LineNo5">F17T行番号5</param>
		/// <param name = "sF17T_Number5">F17T番号5</param>
		/// <param name = "sF17T_Total5">F17TTotal5</param>
		/// <param name = "sF17T_Kind51">F17T区分51</param>
		/// <param name = "sF17T_Kind52">F17T区分52</param>
		/// <param name = "sF17T_Use5">F17T用途5</param>
		/// <param name = "sF17T_Place51">F17T施設所在地51</param>
		/// <param name = "sF17T_Place52">F17T施設所在地52</param>
		/// <param name = "sF17T_Name5">F17T氏名5</param>
		/// <param name = "sF17T_Address51">F17T住所51</param>
		/// <param name = "sF17T_Address52">F17T住所52</param>
		/// <param name = "sF17T_P_Start5">F17T実績開始5</param>
		/// <param name = "sF17T_P_End5">F17T実績終了5</param>
		/// <param name = "sF17T_Money5">F17T金額5</param>
		/// <param name = "sF17T_Tekiyo51">F17T摘要51</param>
		/// <param name = "sF17T_Tekiyo52">F17T摘要52</param>
		/// <param name = "sF17T_LineNo6">F17T行番号6</param>
		/// <param name = "sF17T_Number6">F17T番号6</param>
		/// <param name = "sF17T_Total6">F17TTotal6</param>
		/// <param name = "sF17T_Kind61">F17T区分61</param>
		/// <param name = "sF17T_Kind62">F17T区分62</param>
		/// <param name = "sF17T_Use6">F17T用途6</param>
		/// <param name = "sF17T_Place61">F17T施設所在地61</param>
		/// <param name = "sF17T_Place62">F17T施設所在地62</param>
		/// <param name = "sF17T_Name6">F17T氏名6</param>
		/// <param name = "sF17T_Address61">F17T住所61</param>
		/// <param name = "sF17T_Address62">F17T住所62</param>
		/// <param name = "sF17T_P_Start6">F17T実績開始6</param>
		/// <param name = "sF17T_P_End6">F17T実績終了6</param>
		/// <param name = "sF17T_Money6">F17T金額6</param>
		/// <param name = "sF17T_Tekiyo61">F17T摘要61</param>
		/// <param name = "sF17T_Tekiyo62">F17T摘要62</param>
		/// <param name = "sF17T_LineNo7">F17T行番号7</param>
		/// <param name = "sF17T_Number7">F17T番号7</param>
		/// <param name = "sF17T_Total7">F17TTotal7</param>
		/// <param name = "sF17T_Kind71">F17T区分71</param>
		/// <param name = "sF17T_Kind72">F17T区分72</param>
		/// <param name = "sF17T_Use7">F17T用途7</param>
		/// <param name = "sF17T_Place71">F17T施設所在地71</param>
		/// <param name = "sF17T_Place72">F17T施設所在地72</param>
		/// <param name = "sF17T_Name7">F17T氏名7</param>
		/// <param name = "sF17T_Address71">F17T住所71</param>
		/// <param name = "sF17T_Address72">F17T住所72</param>
		/// <param name = "sF17T_P_Start7">F17T実績開始7</param>
		/// <param name = "sF17T_P_End7">F17T実績終了7</param>
		/// <param name = "sF17T_Money7">F17T金額7</param>
		/// <param name = "sF17T_Tekiyo71">F17T摘要71</param>
		/// <param name = "sF17T_Tekiyo72">F17T摘要72</param>
		/// <param name = "sF17T_LineNo8">F17T行番号8</param>
		/// <param name = "sF17T_Number8">F17T番号8</param>
		/// <param name = "sF17T_Total8">F17TTotal8</param>
		/// <param name = "sF17T_Kind81">F17T区分81</param>
		/// <param name = "sF17T_Kind82">F17T区分82</param>
		/// <param name = "sF17T_Use8">F17T用途8</param>
		/// <param name = "sF17T_Place81">F17T施設所在地81</param>
		/// <param name = "sF17T_Place82">F17T施設所在地82</param>
		/// <param name = "sF17T_Name8">F17T氏名8</param>
		/// <param name = "sF17T_Address81">F17T住所81</param>
		/// <param name = "sF17T_Address82">F17T住所82</param>
		/// <param name = "sF17T_P_Start8">F17T実績開始8</param>
		/// <param name = "sF17T_P_End8">F17T実績終了8</param>
		/// <param name = "sF17T_Money8">F17T金額8</param>
		/// <param name = "sF17T_Tekiyo81">F17T摘要81</param>
		/// <param name = "sF17T_Tekiyo82">F17T摘要82</param>
		/// <param name = "sF18T_LineNo1">F18T行番号1</param>
		/// <param name = "sF18T_Number1">F18T番号1</param>
		/// <param name = "sF18T_Total1">F18TTotal1</param>
		/// <param name = "sF18T_Name1">F18T氏名1</param>
		/// <param name = "sF18T_Address11">F18T住所11</param>
		/// <param name = "sF18T_Address12">F18T住所12</param>
		/// <param name = "sF18T_PayDate1">F18T支払予定日1</param>
		/// <param name = "sF18T_Money1">F18T金額1</param>
		/// <param name = "sF18T_Deal11">F18T取引先11</param>
		/// <param name = "sF18T_Deal12">F18T取引先12</param>
		/// <param name = "sF18T_Tekiyo11">F18T摘要11</param>
		/// <param name = "sF18T_Tekiyo12">F18T摘要12</param>
		/// <param name = "sF18T_LineNo2">F18T行番号2</param>
		/// <param name = "sF18T_Number2">F18T番号2</param>
		/// <param name = "sF18T_Total2">F18TTotal2</param>
		/// <param name = "sF18T_Name2">F18T氏名2</param>
		/// <param name = "sF18T_Address21">F18T住所21</param>
		/// <param name = "sF18T_Address22">F18T住所22</param>
		/// <param name = "sF18T_PayDate2">F18T支払予定日2</param>
		/// <param name = "sF18T_Money2">F18T金額2</param>
		/// <param name = "sF18T_Deal21">F18T取引先21</param>
		/// <param name = "sF18T_Deal22">F18T取引先22</param>
		/// <param name = "sF18T_Tekiyo21">F18T摘要21</param>
		/// <param name = "sF18T_Tekiyo22">F18T摘要22</param>
		/// <param name = "sF18T_LineNo3">F18T行番号3</param>
		/// <param name = "sF18T_Number3">F18T番号3</param>
		/// <param name = "sF18T_Total3">F18TTotal3</param>
		/// <param name = "sF18T_Name3">F18T氏名3</param>
		/// <param name = "sF18T_Address31">F18T住所31</param>
		/// <param name = "sF18T_Address32">F18T住所32</param>
		/// <param name = "sF18T_PayDate3">F18T支払予定日3</param>
		/// <param name = "sF18T_Money3">F18T金額3</param>
		/// <param name = "sF18T_Deal31">F18T取引先31</param>
		/// <param name = "sF18T_Deal32">F18T取引先32</param>
		/// <param name = "sF18T_Tekiyo31">F18T摘要31</param>
		/// <param name = "sF18T_Tekiyo32">F18T摘要32</param>
		/// <param name = "sF19T_LineNo1">F19T行番号1</param>
		/// <param name = "sF19T_Number1">F19T番号1</param>
		/// <param name = "sF19T_Total1">F19TTotal1</param>
		/// <param name = "sF19T_Kind11">F19T区分11</param>
		/// <param name = "sF19T_Kind12">F19T区分12</param>
		/// <param name = "sF19T_Kind13">F19T区分13</param>
		/// <param name = "sF19T_Name1">F19T氏名1</param>
		/// <param name = "sF19T_Address11">F19T住所11</param>
		/// <param name = "sF19T_Address12">F19T住所12</param>
		/// <param name = "sF19T_K_Start1">F19T契約開始1</param>
		/// <param name = "sF19T_K_End1">F19T契約終了1</param>
		/// <param name = "sF19T_P_Start1">F19T実績開始1</param>
		/// <param name = "sF19T_P_End11">F19T実績終了11</param>
		/// <param name = "sF19T_Money1">F19T金額1</param>
		/// <param name = "sF19T_Tekiyo11">F19T摘要11</param>
		/// <param name = "sF19T_Tekiyo12">F19T摘要12</param>
		/// <param name = "sF19T_LineNo2">F19T行番号2</param>
		/// <param name = "sF19T_Number2">F19T番号2</param>
		/// <param name = "sF19T_Total2">F19TTotal2</param>
		/// <param name = "sF19T_Kind21">F19T区分21</param>
		/// <param name = "sF19T_Kind22">F19T区分22</param>
		/// <param name = "sF19T_Kind23">F19T区分23</param>
		/// <param name = "sF19T_Name2">F19T氏名2</param>
		/// <param name = "sF19T_Address21">F19T住所21</param>
		/// <param name = "sF19T_Address22">F19T住所22</param>
		/// <param name = "sF19T_K_Start2">F19T契約開始2</param>
		/// <param name = "sF19T_K_End2">F19T契約終了2</param>
		/// <param name = "sF19T_P_Start2">F19T実績開始2</param>
		/// <param name = "sF19T_P_End12">F19T実績終了12</param>
		/// <param name = "sF19T_Money2">F19T金額2</param>
		/// <param name = "sF19T_Tekiyo21">F19T摘要21</param>
		/// <param name = "sF19T_Tekiyo22">F19T摘要22</param>
		/// <param name = "sF19T_LineNo3">F19T行番号3</param>
		/// <param name = "sF19T_Number3">F19T番号3</param>
		/// <param name = "sF19T_Total3">F19TTotal3</param>
		/// <param name = "sF19T_Kind31">F19T区分31</param>
		/// <param name = "sF19T_Kind32">F19T区分32</param>
		/// <param name = "sF19T_Kind33">F19T区分33</param>
		/// <param name = "sF19T_Name3">F19T氏名3</param>
		/// <param name = "sF19T_Address31">F19T住所31</param>
		/// <param name = "sF19T_Address32">F19T住所32</param>
		/// <param name = "sF19T_K_Start3">F19T契約開始3</param>
		/// <param name = "sF19T_K_End3">F19T契約終了3</param>
		/// <param name = "sF19T_P_Start3">F19T実績開始3</param>
		/// <param name = "sF19T_P_End13">F19T実績終了13</param>
		/// <param name = "sF19T_Money3">F19T金額3</param>
		/// <param name = "sF19T_Tekiyo31">F19T摘要31</param>
		/// <param name = "sF19T_Tekiyo32">F19T摘要32</param>
		private partial struct C0AF04P
		{
			/// <summary>
			/// Takes 212 strings by position: 8 rows of 16 values for form 17 (128), 3 rows of 12
			/// for form 18 (36) and 3 rows of 16 for form 19 (48). Every parameter is a string, so
			/// swapping two arguments at the call site still compiles and only shows up as a value
			/// printed in the wrong box. Keep the parameter order, the field order and the row
			/// grouping in step when adding or removing an item.
			/// </summary>
			public C0AF04P(
				string sF17T_LineNo1,
				string sF17T_Number1,
				string sF17T_Total1,
				string sF17T_Kind11,
				string sF17T_Kind12,
				string sF17T_Use1,
				string sF17T_Place11,
				string sF17T_Place12,
				string sF17T_Name1,
				string sF17T_Address11,
				string sF17T_Address12,
				string sF17T_P_Start1,
				string sF17T_P_End1,
				string sF17T_Money1,
				string sF17T_Tekiyo11,
				string sF17T_Tekiyo12,

				string sF17T_LineNo2,
				string sF17T_Number2,
				string sF17T_Total2,
				string sF17T_Kind21,
				string sF17T_Kind22,
				string sF17T_Use2,
				string sF17T_Place21,
				string sF17T_Place22,
				string sF17T_Name2,
				string sF17T_Address21,
				string sF17T_Address22,
				string sF17T_P_Start2,
				string sF17T_P_End2,
				string sF17T_Money2,
				string sF17T_Tekiyo21,
				string sF17T_Tekiyo22,

				string sF17T_LineNo3,
				string sF17T_Number3,
				string sF17T_Total3,
				string sF17T_Kind31,
				string sF17T_Kind32,
				string sF17T_Use3,
				string sF17T_Place31,
				string sF17T_Place32,
				string sF17T_Name3,
				string sF17T_Address31,
				string sF17T_Address32,
				string sF17T_P_Start3,
				string sF17T_P_End3,
				string sF17T_Money3,
				string sF17T_Tekiyo31,
				string sF17T_Tekiyo32,

				string sF17T_LineNo4,
				string sF17T_Number4,
				string sF17T_Total4,
				string sF17T_Kind41,
				string sF17T_Kind42,
				string sF17T_Use4,
				string sF17T_Place41,
				string sF17T_Place42,
				string sF17T_Name4,
				string sF17T_Address41,
				string sF17T_Address42,
				string sF17T_P_Start4,
				string sF17T_P_End4,
				string sF17T_Money4,
				string sF17T_Tekiyo41,
				string sF17T_Tekiyo42,

				string sF17T_LineNo5,
				string sF17T_Number5,
				string sF17T_Total5,
				string sF17T_Kind51,
				string sF17T_Kind52,
				string sF17T_Use5,
				string sF17T_Place51,
				string sF17T_Place52,
				string sF17T_Name5,
				string sF17T_Address51,
				string sF17T_Address52,
				string sF17T_P_Start5,
				string sF17T_P_End5,
				string sF17T_Money5,
				string sF17T_Tekiyo51,
				string sF17T_Tekiyo52,

				string sF17T_LineNo6,
				string sF17T_Number6,
				string sF17T_Total6,
				string sF17T_Kind61,
				string sF17T_Kind62,
				string sF17T_Use6,
				string sF17T_Place61,
				string sF17T_Place62,
				string sF17T_Name6,
				string sF17T_Address61,
				string sF17T_Address62,
				string sF17T_P_Start6,
				string sF17T_P_End6,
				string sF17T_Money6,
				string sF17T_Tekiyo61,
				string sF17T_Tekiyo62,

				string sF17T_LineNo7,
				string sF17T_Number7,
				string sF17T_Total7,
				string sF17T_Kind71,
				string sF17T_Kind72,
				string sF17T_Use7,
				string sF17T_Place71,
				string sF17T_Place72,
				string sF17T_Name7,
				string sF17T_Address71,
				string sF17T_Address72,
				string sF17T_P_Start7,
				string sF17T_P_End7,
				string sF17T_Money7,
				string sF17T_Tekiyo71,
				string sF17T_Tekiyo72,

				string sF17T_LineNo8,
				string sF17T_Number8,
				string sF17T_Total8,
				string sF17T_Kind81,
				string sF17T_Kind82,
				string sF17T_Use8,
				string sF17T_Place81,
				string sF17T_Place82,
				string sF17T_Name8,
				string sF17T_Address81,
				string sF17T_Address82,
				string sF17T_P_Start8,
				string sF17T_P_End8,
				string sF17T_Money8,
				string sF17T_Tekiyo81,
				string sF17T_Tekiyo82,

				string sF18T_LineNo1,
				string sF18T_Number1,
				string sF18T_Total1,
				string sF18T_Name1,
				string sF18T_Address11,
				string sF18T_Address12,
				string sF18T_PayDate1,
				string sF18T_Money1,
				string sF18T_Deal11,
				string sF18T_Deal12,
				string sF18T_Tekiyo11,
				string sF18T_Tekiyo12,

				string sF18T_LineNo2,
				string sF18T_Number2,
				string sF18T_Total2,
				string sF18T_Name2,
				string sF18T_Address21,
				string sF18T_Address22,
				string sF18T_PayDate2,
				string sF18T_Money2,
				string sF18T_Deal21,
				string sF18T_Deal22,
				string sF18T_Tekiyo21,
				string sF18T_Tekiyo22,

				string sF18T_LineNo3,
				string sF18T_Number3,
				string sF18T_Total3,
				string sF18T_Name3,
				string sF18T_Address31,
				string sF18T_Address32,
				string sF18T_PayDate3,
				string sF18T_Money3,
				string sF18T_Deal31,
				string sF18T_Deal32,
				string sF18T_Tekiyo31,
				string sF18T_Tekiyo32,

				string sF19T_LineNo1,
				string sF19T_Number1,
				string sF19T_Total1,
				string sF19T_Kind11,
				string sF19T_Kind12,
				string sF19T_Kind13,
				string sF19T_Name1,
				string sF19T_Address11,
				string sF19T_Address12,
				string sF19T_K_Start1,
				string sF19T_K_End1,
				string sF19T_P_Start1,
				string sF19T_P_End11,
				string sF19T_Money1,
				string sF19T_Tekiyo11,
				string sF19T_Tekiyo12,

				string sF19T_LineNo2,
				string sF19T_Number2,
				string sF19T_Total2,
				string sF19T_Kind21,
				string sF19T_Kind22,
				string sF19T_Kind23,
				string sF19T_Name2,
				string sF19T_Address21,
				string sF19T_Address22,
				string sF19T_K_Start2,
				string sF19T_K_End2,
				string sF19T_P_Start2,
				string sF19T_P_End12,
				string sF19T_Money2,
				string sF19T_Tekiyo21,
				string sF19T_Tekiyo22,

				string sF19T_LineNo3,
				string sF19T_Number3,
				string sF19T_Total3,
				string sF19T_Kind31,
				string sF19T_Kind32,
				string sF19T_Kind33,
				string sF19T_Name3,
				string sF19T_Address31,
				string sF19T_Address32,
				string sF19T_K_Start3,
				string sF19T_K_End3,
				string sF19T_P_Start3,
				string sF19T_P_End13,
				string sF19T_Money3,
				string sF19T_Tekiyo31,
				string sF19T_Tekiyo32
			)
			{
				// As a struct constructor, this body must assign every instance field before it
				// returns, or the build fails. Removing any of these assignments, or adding a
				// field without assigning it here, is a compile error rather than a silent blank.
				// Values are stored exactly as passed, with no trimming, formatting or null check,
				// so a null argument stays null in the field.
				F17T_LineNo1 = sF17T_LineNo1;
				F17T_Number1 = sF17T_Number1;
				F17T_Total1 = sF17T_Total1;
				F17T_Kind11 = sF17T_Kind11;
				F17T_Kind12 = sF17T_Kind12;
				F17T_Use1 = sF17T_Use1;
				F17T_Place11 = sF17T_Place11;
				F17T_Place12 = sF17T_Place12;
				F17T_Name1 = sF17T_Name1;
				F17T_Address11 = sF17T_Address11;
				F17T_Address12 = sF17T_Address12;
				F17T_P_Start1 = sF17T_P_Start1;
				F17T_P_End1 = sF17T_P_End1;
				F17T_Money1 = sF17T_Money1;
				F17T_Tekiyo11 = sF17T_Tekiyo11;
				F17T_Tekiyo12 = sF17T_Tekiyo12;

				// Form 17, row 2. The same 16 items as row 1, with the row digit first in the
				// two-part names (21 and 22).
				F17T_LineNo2 = sF17T_LineNo2;
				F17T_Number2 = sF17T_Number2;
				F17T_Total2 = sF17T_Total2;
				F17T_Kind21 = sF17T_Kind21;
				F17T_Kind22 = sF17T_Kind22;
				F17T_Use2 = sF17T_Use2;
				F17T_Place21 = sF17T_Place21;
				F17T_Place22 = sF17T_Place22;
				F17T_Name2 = sF17T_Name2;
				F17T_Address21 = sF17T_Address21;
				F17T_Address22 = sF17T_Address22;
				F17T_P_Start2 = sF17T_P_Start2;
				F17T_P_End2 = sF17T_P_End2;
				F17T_Money2 = sF17T_Money2;
				F17T_Tekiyo21 = sF17T_Tekiyo21;
				F17T_Tekiyo22 = sF17T_Tekiyo22;

				// Form 17, row 3. Items ending 31 and 32 belong to this row.
				F17T_LineNo3 = sF17T_LineNo3;
				F17T_Number3 = sF17T_Number3;
				F17T_Total3 = sF17T_Total3;
				F17T_Kind31 = sF17T_Kind31;
				F17T_Kind32 = sF17T_Kind32;
				F17T_Use3 = sF17T_Use3;
				F17T_Place31 = sF17T_Place31;
				F17T_Place32 = sF17T_Place32;
				F17T_Name3 = sF17T_Name3;
				F17T_Address31 = sF17T_Address31;
				F17T_Address32 = sF17T_Address32;
				F17T_P_Start3 = sF17T_P_Start3;
				F17T_P_End3 = sF17T_P_End3;
				F17T_Money3 = sF17T_Money3;
				F17T_Tekiyo31 = sF17T_Tekiyo31;
				F17T_Tekiyo32 = sF17T_Tekiyo32;

				// Form 17, row 4. Items ending 41 and 42 belong to this row.
				F17T_LineNo4 = sF17T_LineNo4;
				F17T_Number4 = sF17T_Number4;
				F17T_Total4 = sF17T_Total4;
				F17T_Kind41 = sF17T_Kind41;
				F17T_Kind42 = sF17T_Kind42;
				F17T_Use4 = sF17T_Use4;
				F17T_Place41 = sF17T_Place41;
				F17T_Place42 = sF17T_Place42;
				F17T_Name4 = sF17T_Name4;
				F17T_Address41 = sF17T_Address41;
				F17T_Address42 = sF17T_Address42;
				F17T_P_Start4 = sF17T_P_Start4;
				F17T_P_End4 = sF17T_P_End4;
				F17T_Money4 = sF17T_Money4;
				F17T_Tekiyo41 = sF17T_Tekiyo41;
				F17T_Tekiyo42 = sF17T_Tekiyo42;

				// Form 17, row 5. Items ending 51 and 52 belong to this row.
				F17T_LineNo5 = sF17T_LineNo5;
				F17T_Number5 = sF17T_Number5;
				F17T_Total5 = sF17T_Total5;
				F17T_Kind51 = sF17T_Kind51;
				F17T_Kind52 = sF17T_Kind52;
				F17T_Use5 = sF17T_Use5;
				F17T_Place51 = sF17T_Place51;
				F17T_Place52 = sF17T_Place52;
				F17T_Name5 = sF17T_Name5;
				F17T_Address51 = sF17T_Address51;
				F17T_Address52 = sF17T_Address52;
				F17T_P_Start5 = sF17T_P_Start5;
				F17T_P_End5 = sF17T_P_End5;
				F17T_Money5 = sF17T_Money5;
				F17T_Tekiyo51 = sF17T_Tekiyo51;
				F17T_Tekiyo52 = sF17T_Tekiyo52;

				// Form 17, row 6. Items ending 61 and 62 belong to this row.
				F17T_LineNo6 = sF17T_LineNo6;
				F17T_Number6 = sF17T_Number6;
				F17T_Total6 = sF17T_Total6;
				F17T_Kind61 = sF17T_Kind61;
				F17T_Kind62 = sF17T_Kind62;
				F17T_Use6 = sF17T_Use6;
				F17T_Place61 = sF17T_Place61;
				F17T_Place62 = sF17T_Place62;
				F17T_Name6 = sF17T_Name6;
				F17T_Address61 = sF17T_Address61;
				F17T_Address62 = sF17T_Address62;
				F17T_P_Start6 = sF17T_P_Start6;
				F17T_P_End6 = sF17T_P_End6;
				F17T_Money6 = sF17T_Money6;
				F17T_Tekiyo61 = sF17T_Tekiyo61;
				F17T_Tekiyo62 = sF17T_Tekiyo62;

				// Form 17, row 7. Items ending 71 and 72 belong to this row.
				F17T_LineNo7 = sF17T_LineNo7;
				F17T_Number7 = sF17T_Number7;
				F17T_Total7 = sF17T_Total7;
				F17T_Kind71 = sF17T_Kind71;
				F17T_Kind72 = sF17T_Kind72;
				F17T_Use7 = sF17T_Use7;
				F17T_Place71 = sF17T_Place71;
				F17T_Place72 = sF17T_Place72;
				F17T_Name7 = sF17T_Name7;
				F17T_Address71 = sF17T_Address71;
				F17T_Address72 = sF17T_Address72;
				F17T_P_Start7 = sF17T_P_Start7;
				F17T_P_End7 = sF17T_P_End7;
				F17T_Money7 = sF17T_Money7;
				F17T_Tekiyo71 = sF17T_Tekiyo71;
				F17T_Tekiyo72 = sF17T_Tekiyo72;

				// Form 17, row 8, the last row this struct holds for form 17. A ninth row would
				// need new parameters, fields and assignments; it cannot be added through these.
				F17T_LineNo8 = sF17T_LineNo8;
				F17T_Number8 = sF17T_Number8;
				F17T_Total8 = sF17T_Total8;
				F17T_Kind81 = sF17T_Kind81;
				F17T_Kind82 = sF17T_Kind82;
				F17T_Use8 = sF17T_Use8;
				F17T_Place81 = sF17T_Place81;
				F17T_Place82 = sF17T_Place82;
				F17T_Name8 = sF17T_Name8;
				F17T_Address81 = sF17T_Address81;
				F17T_Address82 = sF17T_Address82;
				F17T_P_Start8 = sF17T_P_Start8;
				F17T_P_End8 = sF17T_P_End8;
				F17T_Money8 = sF17T_Money8;
				F17T_Tekiyo81 = sF17T_Tekiyo81;
				F17T_Tekiyo82 = sF17T_Tekiyo82;

				// Form 18, row 1. This form has 12 items per row: it has no Kind, Use or Place
				// items, and it has a single PayDate instead of a start and end pair. Deal and
				// Tekiyo come in two parts, 11 and 12.
				F18T_LineNo1 = sF18T_LineNo1;
				F18T_Number1 = sF18T_Number1;
				F18T_Total1 = sF18T_Total1;
				F18T_Name1 = sF18T_Name1;
				F18T_Address11 = sF18T_Address11;
				F18T_Address12 = sF18T_Address12;
				F18T_PayDate1 = sF18T_PayDate1;
				F18T_Money1 = sF18T_Money1;
				F18T_Deal11 = sF18T_Deal11;
				F18T_Deal12 = sF18T_Deal12;
				F18T_Tekiyo11 = sF18T_Tekiyo11;
				F18T_Tekiyo12 = sF18T_Tekiyo12;

				// Form 18, row 2. Two-part items end in 21 and 22.
				F18T_LineNo2 = sF18T_LineNo2;
				F18T_Number2 = sF18T_Number2;
				F18T_Total2 = sF18T_Total2;
				F18T_Name2 = sF18T_Name2;
				F18T_Address21 = sF18T_Address21;
				F18T_Address22 = sF18T_Address22;
				F18T_PayDate2 = sF18T_PayDate2;
				F18T_Money2 = sF18T_Money2;
				F18T_Deal21 = sF18T_Deal21;
				F18T_Deal22 = sF18T_Deal22;
				F18T_Tekiyo21 = sF18T_Tekiyo21;
				F18T_Tekiyo22 = sF18T_Tekiyo22;

				// Form 18, row 3, the last of the three rows this struct holds for form 18.
				F18T_LineNo3 = sF18T_LineNo3;
				F18T_Number3 = sF18T_Number3;
				F18T_Total3 = sF18T_Total3;
				F18T_Name3 = sF18T_Name3;
				F18T_Address31 = sF18T_Address31;
				F18T_Address32 = sF18T_Address32;
				F18T_PayDate3 = sF18T_PayDate3;
				F18T_Money3 = sF18T_Money3;
				F18T_Deal31 = sF18T_Deal31;
				F18T_Deal32 = sF18T_Deal32;
				F18T_Tekiyo31 = sF18T_Tekiyo31;
				F18T_Tekiyo32 = sF18T_Tekiyo32;

				// Form 19, row 1. Kind has three parts here (11 to 13), and two date pairs are
				// kept: K_Start and K_End, then P_Start and P_End. The end item for this row is
				// named P_End11, not P_End1, so it does not follow the row-number pattern of
				// P_Start1.
				F19T_LineNo1 = sF19T_LineNo1;
				F19T_Number1 = sF19T_Number1;
				F19T_Total1 = sF19T_Total1;
				F19T_Kind11 = sF19T_Kind11;
				F19T_Kind12 = sF19T_Kind12;
				F19T_Kind13 = sF19T_Kind13;
				F19T_Name1 = sF19T_Name1;
				F19T_Address11 = sF19T_Address11;
				F19T_Address12 = sF19T_Address12;
				F19T_K_Start1 = sF19T_K_Start1;
				F19T_K_End1 = sF19T_K_End1;
				F19T_P_Start1 = sF19T_P_Start1;
				F19T_P_End11 = sF19T_P_End11;
				F19T_Money1 = sF19T_Money1;
				F19T_Tekiyo11 = sF19T_Tekiyo11;
				F19T_Tekiyo12 = sF19T_Tekiyo12;

				// Form 19, row 2. The P end item for this row is P_End12, while the other items
				// use the plain row digit 2.
				F19T_LineNo2 = sF19T_LineNo2;
				F19T_Number2 = sF19T_Number2;
				F19T_Total2 = sF19T_Total2;
				F19T_Kind21 = sF19T_Kind21;
				F19T_Kind22 = sF19T_Kind22;
				F19T_Kind23 = sF19T_Kind23;
				F19T_Name2 = sF19T_Name2;
				F19T_Address21 = sF19T_Address21;
				F19T_Address22 = sF19T_Address22;
				F19T_K_Start2 = sF19T_K_Start2;
				F19T_K_End2 = sF19T_K_End2;
				F19T_P_Start2 = sF19T_P_Start2;
				F19T_P_End12 = sF19T_P_End12;
				F19T_Money2 = sF19T_Money2;
				F19T_Tekiyo21 = sF19T_Tekiyo21;
				F19T_Tekiyo22 = sF19T_Tekiyo22;

				// Form 19, row 3, the last row of the struct. The P end item is P_End13, matching
				// the naming of rows 1 and 2 rather than the P_Start3 pattern.
				F19T_LineNo3 = sF19T_LineNo3;
				F19T_Number3 = sF19T_Number3;
				F19T_Total3 = sF19T_Total3;
				F19T_Kind31 = sF19T_Kind31;
				F19T_Kind32 = sF19T_Kind32;
				F19T_Kind33 = sF19T_Kind33;
				F19T_Name3 = sF19T_Name3;
				F19T_Address31 = sF19T_Address31;
				F19T_Address32 = sF19T_Address32;
				F19T_K_Start3 = sF19T_K_Start3;
				F19T_K_End3 = sF19T_K_End3;
				F19T_P_Start3 = sF19T_P_Start3;
				F19T_P_End13 = sF19T_P_End13;
				F19T_Money3 = sF19T_Money3;
				F19T_Tekiyo31 = sF19T_Tekiyo31;
				F19T_Tekiyo32 = sF19T_Tekiyo32;
			}
		}
	}
}
#pragma warning restore CS0108
