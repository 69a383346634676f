/*
 * For each of six businesses, decides whether the figure computed from sales at each rate is at
 * least the figure computed from sales returns, and writes one flag per business and rate into the
 * five arrays the caller supplies. CheckKanben_sub first copies the per-business amounts from
 * taxInfo into two three-dimensional arrays, one for sales and one for returns, and then loops
 * over the businesses. Each group of amounts is reduced with ZeiCalc using a numerator and
 * denominator specific to its rate. When taxInfo.UseUrgTokurei is set, the 10 and reduced 8
 * figures come instead from a TokureiOutputKani filled by CalcTokureiForFuhyo.CalcKani.
 * taxInfo.IsUriageTumiage chooses between two ways of building each figure, and
 * taxInfo.IsKeikaSochi decides whether the 8, 5 and 3 flags are set at all.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2310
{
	public partial class SZeiShinkoku : SZeiShinkokuBase
	{
		/// <summary>
		/// 簡易課税5％、３％判定
		/// </summary>
		/// <param name="taxInfo">税額情報</param>
		/// <param name="bResult3">判定結果３％</param>
		/// <param name="bResult5">判定結果５％</param>
		/// <param name="bResult8">判定結果８％</param>
		/// <param name="bResult8_Kei">判定結果８％(軽減)</param>
		/// <param name="bResult10">判定結果１０％</param>
		private void CheckKanben_sub(SZeiCondInfo taxInfo, bool[] bResult3, bool[] bResult5, bool[] bResult8, bool[] bResult8_Kei, bool[] bResult10)
		{
			// Working totals for the current business, reset inside the loop for every business.
			// The ...Henkan values hold the returns side and the others hold the sales side.
			// dZei62_5 and dZeiHenkan62_5 feed bResult5, while dZei5 and dZeiHenkan5 feed
			// bResult3.
			decimal dZeiHenkan10 = 0;

			decimal dZeiHenkanKei = 0;
			decimal dZeiHenkan8 = 0;
			decimal dZeiHenkan62_5 = 0;
			decimal dZeiHenkan5 = 0;

			decimal dZei10 = 0;

			decimal dZeiKei = 0;
			decimal dZei8 = 0;
			decimal dZei62_5 = 0;
			decimal dZei5 = 0;
			// r holds the rounded share of the Zei column that is added to each figure, and is
			// used only in the IsUriageTumiage branch.
			decimal r;

			// Zei is indexed [rate, business, column]. Going by the taxInfo member suffixes, rate
			// 0 is 10, 1 is 8K, 2 is 8, 3 is 5 and 4 is 3. Business runs from 0 to 5. Column 0 is
			// Nuki, 1 is Zei, 2 is Komi and 3 is ItakuTesu, which is subtracted rather than added.
			decimal[,,] Zei = new decimal[5, 6, 4];
			// ZeiHenkan has the same first two axes but only the Nuki, Zei and Komi columns, so
			// nothing is deducted from returns.
			decimal[,,] ZeiHenkan = new decimal[5, 6, 3];

			// 特例わく計算
			TokureiOutputKani kani = new TokureiOutputKani();
			// kani is filled only under UseUrgTokurei; otherwise it stays as constructed and is
			// never read, because every read of kani below sits behind the same flag.
			if (taxInfo.UseUrgTokurei)
			{
				// CalcKani fills kani through the ref parameter. The loop later reads
				// kani.Jigyo[i] for i from 0 to 5, so Jigyo must have at least six entries
				// whenever this flag is set.
				CalcTokureiForFuhyo.CalcKani(SZeiTokureiCalcParam.TokureiUriage10DaysKani, ref kani);
			}

			// 事業１の収入データ
			Zei[0, 0, 0] = taxInfo.mKzUrg1_Nuki10;
			// Each business block fills twenty sales cells and fifteen returns cells for its
			// index; a cell left unassigned would keep its default of 0 and add nothing to the
			// sums.
			Zei[0, 0, 1] = taxInfo.mKzUrg1_Zei10;
			Zei[0, 0, 2] = taxInfo.mKzUrg1_Komi10;
			Zei[0, 0, 3] = taxInfo.mItakuTesu1_10;
			Zei[1, 0, 0] = taxInfo.mKzUrg1_Nuki8K;
			Zei[1, 0, 1] = taxInfo.mKzUrg1_Zei8K;
			Zei[1, 0, 2] = taxInfo.mKzUrg1_Komi8K;
			Zei[1, 0, 3] = taxInfo.mItakuTesu1_8K;
			Zei[2, 0, 0] = taxInfo.mKzUrg1_Nuki8;
			Zei[2, 0, 1] = taxInfo.mKzUrg1_Zei8;
			Zei[2, 0, 2] = taxInfo.mKzUrg1_Komi8;
			Zei[2, 0, 3] = taxInfo.mItakuTesu1_8;
			Zei[3, 0, 0] = taxInfo.mKzUrg1_Nuki5;
			Zei[3, 0, 1] = taxInfo.mKzUrg1_Zei5;
			Zei[3, 0, 2] = taxInfo.mKzUrg1_Komi5;
			Zei[3, 0, 3] = taxInfo.mItakuTesu1_5;
			Zei[4, 0, 0] = taxInfo.mKzUrg1_Nuki3;
			Zei[4, 0, 1] = taxInfo.mKzUrg1_Zei3;
			Zei[4, 0, 2] = taxInfo.mKzUrg1_Komi3;
			Zei[4, 0, 3] = taxInfo.mItakuTesu1_3;
			ZeiHenkan[0, 0, 0] = taxInfo.mKzUrgHen1_Nuki10;
			ZeiHenkan[0, 0, 1] = taxInfo.mKzUrgHen1_Zei10;
			ZeiHenkan[0, 0, 2] = taxInfo.mKzUrgHen1_Komi10;
			ZeiHenkan[1, 0, 0] = taxInfo.mKzUrgHen1_Nuki8K;
			ZeiHenkan[1, 0, 1] = taxInfo.mKzUrgHen1_Zei8K;
			ZeiHenkan[1, 0, 2] = taxInfo.mKzUrgHen1_Komi8K;
			ZeiHenkan[2, 0, 0] = taxInfo.mKzUrgHen1_Nuki8;
			ZeiHenkan[2, 0, 1] = taxInfo.mKzUrgHen1_Zei8;
			ZeiHenkan[2, 0, 2] = taxInfo.mKzUrgHen1_Komi8;
			ZeiHenkan[3, 0, 0] = taxInfo.mKzUrgHen1_Nuki5;
			ZeiHenkan[3, 0, 1] = taxInfo.mKzUrgHen1_Zei5;
			ZeiHenkan[3, 0, 2] = taxInfo.mKzUrgHen1_Komi5;
			ZeiHenkan[4, 0, 0] = taxInfo.mKzUrgHen1_Nuki3;
			ZeiHenkan[4, 0, 1] = taxInfo.mKzUrgHen1_Zei3;
			ZeiHenkan[4, 0, 2] = taxInfo.mKzUrgHen1_Komi3;

			// 事業２の収入データ
			Zei[0, 1, 0] = taxInfo.mKzUrg2_Nuki10;
			Zei[0, 1, 1] = taxInfo.mKzUrg2_Zei10;
			Zei[0, 1, 2] = taxInfo.mKzUrg2_Komi10;
			Zei[0, 1, 3] = taxInfo.mItakuTesu2_10;
			Zei[1, 1, 0] = taxInfo.mKzUrg2_Nuki8K;
			Zei[1, 1, 1] = taxInfo.mKzUrg2_Zei8K;
			Zei[1, 1, 2] = taxInfo.mKzUrg2_Komi8K;
			Zei[1, 1, 3] = taxInfo.mItakuTesu2_8K;
			Zei[2, 1, 0] = taxInfo.mKzUrg2_Nuki8;
			Zei[2, 1, 1] = taxInfo.mKzUrg2_Zei8;
			Zei[2, 1, 2] = taxInfo.mKzUrg2_Komi8;
			Zei[2, 1, 3] = taxInfo.mItakuTesu2_8;
			Zei[3, 1, 0] = taxInfo.mKzUrg2_Nuki5;
			Zei[3, 1, 1] = taxInfo.mKzUrg2_Zei5;
			Zei[3, 1, 2] = taxInfo.mKzUrg2_Komi5;
			Zei[3, 1, 3] = taxInfo.mItakuTesu2_5;
			Zei[4, 1, 0] = taxInfo.mKzUrg2_Nuki3;
			Zei[4, 1, 1] = taxInfo.mKzUrg2_Zei3;
			Zei[4, 1, 2] = taxInfo.mKzUrg2_Komi3;
			Zei[4, 1, 3] = taxInfo.mItakuTesu2_3;

			ZeiHenkan[0, 1, 0] = taxInfo.mKzUrgHen2_Nuki10;
			ZeiHenkan[0, 1, 1] = taxInfo.mKzUrgHen2_Zei10;
			ZeiHenkan[0, 1, 2] = taxInfo.mKzUrgHen2_Komi10;
			ZeiHenkan[1, 1, 0] = taxInfo.mKzUrgHen2_Nuki8K;
			ZeiHenkan[1, 1, 1] = taxInfo.mKzUrgHen2_Zei8K;
			ZeiHenkan[1, 1, 2] = taxInfo.mKzUrgHen2_Komi8K;
			ZeiHenkan[2, 1, 0] = taxInfo.mKzUrgHen2_Nuki8;
			ZeiHenkan[2, 1, 1] = taxInfo.mKzUrgHen2_Zei8;
			ZeiHenkan[2, 1, 2] = taxInfo.mKzUrgHen2_Komi8;
			ZeiHenkan[3, 1, 0] = taxInfo.mKzUrgHen2_Nuki5;
			ZeiHenkan[3, 1, 1] = taxInfo.mKzUrgHen2_Zei5;
			ZeiHenkan[3, 1, 2] = taxInfo.mKzUrgHen2_Komi5;
			ZeiHenkan[4, 1, 0] = taxInfo.mKzUrgHen2_Nuki3;
			ZeiHenkan[4, 1, 1] = taxInfo.mKzUrgHen2_Zei3;
			ZeiHenkan[4, 1, 2] = taxInfo.mKzUrgHen2_Komi3;

			// 事業３の収入データ
			Zei[0, 2, 0] = taxInfo.mKzUrg3_Nuki10;
			Zei[0, 2, 1] = taxInfo.mKzUrg3_Zei10;
			Zei[0, 2, 2] = taxInfo.mKzUrg3_Komi10;
			Zei[0, 2, 3] = taxInfo.mItakuTesu3_10;
			Zei[1, 2, 0] = taxInfo.mKzUrg3_Nuki8K;
			Zei[1, 2, 1] = taxInfo.mKzUrg3_Zei8K;
			Zei[1, 2, 2] = taxInfo.mKzUrg3_Komi8K;
			Zei[1, 2, 3] = taxInfo.mItakuTesu3_8K;
			Zei[2, 2, 0] = taxInfo.mKzUrg3_Nuki8;
			Zei[2, 2, 1] = taxInfo.mKzUrg3_Zei8;
			Zei[2, 2, 2] = taxInfo.mKzUrg3_Komi8;
			Zei[2, 2, 3] = taxInfo.mItakuTesu3_8;
			Zei[3, 2, 0] = taxInfo.mKzUrg3_Nuki5;
			Zei[3, 2, 1] = taxInfo.mKzUrg3_Zei5;
			Zei[3, 2, 2] = taxInfo.mKzUrg3_Komi5;
			Zei[3, 2, 3] = taxInfo.mItakuTesu3_5;
			Zei[4, 2, 0] = taxInfo.mKzUrg3_Nuki3;
			Zei[4, 2, 1] = taxInfo.mKzUrg3_Zei3;
			Zei[4, 2, 2] = taxInfo.mKzUrg3_Komi3;
			Zei[4, 2, 3] = taxInfo.mItakuTesu3_3;

			ZeiHenkan[0, 2, 0] = taxInfo.mKzUrgHen3_Nuki10;
			ZeiHenkan[0, 2, 1] = taxInfo.mKzUrgHen3_Zei10;
			ZeiHenkan[0, 2, 2] = taxInfo.mKzUrgHen3_Komi10;
			ZeiHenkan[1, 2, 0] = taxInfo.mKzUrgHen3_Nuki8K;
			ZeiHenkan[1, 2, 1] = taxInfo.mKzUrgHen3_Zei8K;
			ZeiHenkan[1, 2, 2] = taxInfo.mKzUrgHen3_Komi8K;
			ZeiHenkan[2, 2, 0] = taxInfo.mKzUrgHen3_Nuki8;
			ZeiHenkan[2, 2, 1] = taxInfo.mKzUrgHen3_Zei8;
			ZeiHenkan[2, 2, 2] = taxInfo.mKzUrgHen3_Komi8;
			ZeiHenkan[3, 2, 0] = taxInfo.mKzUrgHen3_Nuki5;
			ZeiHenkan[3, 2, 1] = taxInfo.mKzUrgHen3_Zei5;
			ZeiHenkan[3, 2, 2] = taxInfo.mKzUrgHen3_Komi5;
			ZeiHenkan[4, 2, 0] = taxInfo.mKzUrgHen3_Nuki3;
			ZeiHenkan[4, 2, 1] = taxInfo.mKzUrgHen3_Zei3;
			ZeiHenkan[4, 2, 2] = taxInfo.mKzUrgHen3_Komi3;

			// 事業４の収入データ
			Zei[0, 3, 0] = taxInfo.mKzUrg4_Nuki10;
			Zei[0, 3, 1] = taxInfo.mKzUrg4_Zei10;
			Zei[0, 3, 2] = taxInfo.mKzUrg4_Komi10;
			Zei[0, 3, 3] = taxInfo.mItakuTesu4_10;
			Zei[1, 3, 0] = taxInfo.mKzUrg4_Nuki8K;
			Zei[1, 3, 1] = taxInfo.mKzUrg4_Zei8K;
			Zei[1, 3, 2] = taxInfo.mKzUrg4_Komi8K;
			Zei[1, 3, 3] = taxInfo.mItakuTesu4_8K;
			Zei[2, 3, 0] = taxInfo.mKzUrg4_Nuki8;
			Zei[2, 3, 1] = taxInfo.mKzUrg4_Zei8;
			Zei[2, 3, 2] = taxInfo.mKzUrg4_Komi8;
			Zei[2, 3, 3] = taxInfo.mItakuTesu4_8;
			Zei[3, 3, 0] = taxInfo.mKzUrg4_Nuki5;
			Zei[3, 3, 1] = taxInfo.mKzUrg4_Zei5;
			Zei[3, 3, 2] = taxInfo.mKzUrg4_Komi5;
			Zei[3, 3, 3] = taxInfo.mItakuTesu4_5;
			Zei[4, 3, 0] = taxInfo.mKzUrg4_Nuki3;
			Zei[4, 3, 1] = taxInfo.mKzUrg4_Zei3;
			Zei[4, 3, 2] = taxInfo.mKzUrg4_Komi3;
			Zei[4, 3, 3] = taxInfo.mItakuTesu4_3;

			ZeiHenkan[0, 3, 0] = taxInfo.mKzUrgHen4_Nuki10;
			ZeiHenkan[0, 3, 1] = taxInfo.mKzUrgHen4_Zei10;
			ZeiHenkan[0, 3, 2] = taxInfo.mKzUrgHen4_Komi10;
			ZeiHenkan[1, 3, 0] = taxInfo.mKzUrgHen4_Nuki8K;
			ZeiHenkan[1, 3, 1] = taxInfo.mKzUrgHen4_Zei8K;
			ZeiHenkan[1, 3, 2] = taxInfo.mKzUrgHen4_Komi8K;
			ZeiHenkan[2, 3, 0] = taxInfo.mKzUrgHen4_Nuki8;
			ZeiHenkan[2, 3, 1] = taxInfo.mKzUrgHen4_Zei8;
			ZeiHenkan[2, 3, 2] = taxInfo.mKzUrgHen4_Komi8;
			ZeiHenkan[3, 3, 0] = taxInfo.mKzUrgHen4_Nuki5;
			ZeiHenkan[3, 3, 1] = taxInfo.mKzUrgHen4_Zei5;
			ZeiHenkan[3, 3, 2] = taxInfo.mKzUrgHen4_Komi5;
			ZeiHenkan[4, 3, 0] = taxInfo.mKzUrgHen4_Nuki3;
			ZeiHenkan[4, 3, 1] = taxInfo.mKzUrgHen4_Zei3;
			ZeiHenkan[4, 3, 2] = taxInfo.mKzUrgHen4_Komi3;

			// 事業５の収入データ
			Zei[0, 4, 0] = taxInfo.mKzUrg5_Nuki10;
			Zei[0, 4, 1] = taxInfo.mKzUrg5_Zei10;
			Zei[0, 4, 2] = taxInfo.mKzUrg5_Komi10;
			Zei[0, 4, 3] = taxInfo.mItakuTesu5_10;
			Zei[1, 4, 0] = taxInfo.mKzUrg5_Nuki8K;
			Zei[1, 4, 1] = taxInfo.mKzUrg5_Zei8K;
			Zei[1, 4, 2] = taxInfo.mKzUrg5_Komi8K;
			Zei[1, 4, 3] = taxInfo.mItakuTesu5_8K;
			Zei[2, 4, 0] = taxInfo.mKzUrg5_Nuki8;
			Zei[2, 4, 1] = taxInfo.mKzUrg5_Zei8;
			Zei[2, 4, 2] = taxInfo.mKzUrg5_Komi8;
			Zei[2, 4, 3] = taxInfo.mItakuTesu5_8;
			Zei[3, 4, 0] = taxInfo.mKzUrg5_Nuki5;
			Zei[3, 4, 1] = taxInfo.mKzUrg5_Zei5;
			Zei[3, 4, 2] = taxInfo.mKzUrg5_Komi5;
			Zei[3, 4, 3] = taxInfo.mItakuTesu5_5;
			Zei[4, 4, 0] = taxInfo.mKzUrg5_Nuki3;
			Zei[4, 4, 1] = taxInfo.mKzUrg5_Zei3;
			Zei[4, 4, 2] = taxInfo.mKzUrg5_Komi3;
			Zei[4, 4, 3] = taxInfo.mItakuTesu5_3;

			ZeiHenkan[0, 4, 0] = taxInfo.mKzUrgHen5_Nuki10;
			ZeiHenkan[0, 4, 1] = taxInfo.mKzUrgHen5_Zei10;
			ZeiHenkan[0, 4, 2] = taxInfo.mKzUrgHen5_Komi10;
			ZeiHenkan[1, 4, 0] = taxInfo.mKzUrgHen5_Nuki8K;
			ZeiHenkan[1, 4, 1] = taxInfo.mKzUrgHen5_Zei8K;
			ZeiHenkan[1, 4, 2] = taxInfo.mKzUrgHen5_Komi8K;
			ZeiHenkan[2, 4, 0] = taxInfo.mKzUrgHen5_Nuki8;
			ZeiHenkan[2, 4, 1] = taxInfo.mKzUrgHen5_Zei8;
			ZeiHenkan[2, 4, 2] = taxInfo.mKzUrgHen5_Komi8;
			ZeiHenkan[3, 4, 0] = taxInfo.mKzUrgHen5_Nuki5;
			ZeiHenkan[3, 4, 1] = taxInfo.mKzUrgHen5_Zei5;
			ZeiHenkan[3, 4, 2] = taxInfo.mKzUrgHen5_Komi5;
			ZeiHenkan[4, 4, 0] = taxInfo.mKzUrgHen5_Nuki3;
			ZeiHenkan[4, 4, 1] = taxInfo.mKzUrgHen5_Zei3;
			ZeiHenkan[4, 4, 2] = taxInfo.mKzUrgHen5_Komi3;

			// 事業６の収入データ
			Zei[0, 5, 0] = taxInfo.mKzUrg6_Nuki10;
			Zei[0, 5, 1] = taxInfo.mKzUrg6_Zei10;
			Zei[0, 5, 2] = taxInfo.mKzUrg6_Komi10;
			Zei[0, 5, 3] = taxInfo.mItakuTesu6_10;
			Zei[1, 5, 0] = taxInfo.mKzUrg6_Nuki8K;
			Zei[1, 5, 1] = taxInfo.mKzUrg6_Zei8K;
			Zei[1, 5, 2] = taxInfo.mKzUrg6_Komi8K;
			Zei[1, 5, 3] = taxInfo.mItakuTesu6_8K;
			Zei[2, 5, 0] = taxInfo.mKzUrg6_Nuki8;
			Zei[2, 5, 1] = taxInfo.mKzUrg6_Zei8;
			Zei[2, 5, 2] = taxInfo.mKzUrg6_Komi8;
			Zei[2, 5, 3] = taxInfo.mItakuTesu6_8;
			Zei[3, 5, 0] = taxInfo.mKzUrg6_Nuki5;
			Zei[3, 5, 1] = taxInfo.mKzUrg6_Zei5;
			Zei[3, 5, 2] = taxInfo.mKzUrg6_Komi5;
			Zei[3, 5, 3] = taxInfo.mItakuTesu6_5;
			Zei[4, 5, 0] = taxInfo.mKzUrg6_Nuki3;
			Zei[4, 5, 1] = taxInfo.mKzUrg6_Zei3;
			Zei[4, 5, 2] = taxInfo.mKzUrg6_Komi3;
			Zei[4, 5, 3] = taxInfo.mItakuTesu6_3;

			ZeiHenkan[0, 5, 0] = taxInfo.mKzUrgHen6_Nuki10;
			ZeiHenkan[0, 5, 1] = taxInfo.mKzUrgHen6_Zei10;
			ZeiHenkan[0, 5, 2] = taxInfo.mKzUrgHen6_Komi10;
			ZeiHenkan[1, 5, 0] = taxInfo.mKzUrgHen6_Nuki8K;
			ZeiHenkan[1, 5, 1] = taxInfo.mKzUrgHen6_Zei8K;
			ZeiHenkan[1, 5, 2] = taxInfo.mKzUrgHen6_Komi8K;
			ZeiHenkan[2, 5, 0] = taxInfo.mKzUrgHen6_Nuki8;
			ZeiHenkan[2, 5, 1] = taxInfo.mKzUrgHen6_Zei8;
			ZeiHenkan[2, 5, 2] = taxInfo.mKzUrgHen6_Komi8;
			ZeiHenkan[3, 5, 0] = taxInfo.mKzUrgHen6_Nuki5;
			ZeiHenkan[3, 5, 1] = taxInfo.mKzUrgHen6_Zei5;
			ZeiHenkan[3, 5, 2] = taxInfo.mKzUrgHen6_Komi5;
			ZeiHenkan[4, 5, 0] = taxInfo.mKzUrgHen6_Nuki3;
			ZeiHenkan[4, 5, 1] = taxInfo.mKzUrgHen6_Zei3;
			ZeiHenkan[4, 5, 2] = taxInfo.mKzUrgHen6_Komi3;

			// The loop covers exactly six businesses, so all five result arrays need at least six
			// elements. Each call overwrites indexes 0 to 5 and leaves any later elements
			// untouched.
			for (int i = 0; i <= 5; i++)
			{
				// Every flag starts false, so a flag the branches below do not assign is reported
				// as false. This applies to the 3, 5 and 8 flags when IsKeikaSochi is off.
				bResult3[i] = false;
				bResult5[i] = false;
				bResult8[i] = false;
				bResult8_Kei[i] = false;
				bResult10[i] = false;

				// Returns totals add Nuki, Zei and Komi with no deduction. The IsUriageTumiage
				// branch replaces these sums, so they matter only on the other path.
				dZeiHenkan10 = ZeiHenkan[0, i, 0] + ZeiHenkan[0, i, 1] + ZeiHenkan[0, i, 2];

				dZeiHenkanKei = ZeiHenkan[1, i, 0] + ZeiHenkan[1, i, 1] + ZeiHenkan[1, i, 2];

				// The 8, 5 and 3 returns totals are reset here and read from ZeiHenkan only under
				// IsKeikaSochi. Without that flag they stay 0 instead of keeping the previous
				// business's values.
				dZeiHenkan8 = 0;
				dZeiHenkan62_5 = 0;
				dZeiHenkan5 = 0;

				if (taxInfo.IsKeikaSochi)
				{
					dZeiHenkan8 = ZeiHenkan[2, i, 0] + ZeiHenkan[2, i, 1] + ZeiHenkan[2, i, 2];

					dZeiHenkan62_5 = ZeiHenkan[3, i, 0] + ZeiHenkan[3, i, 1] + ZeiHenkan[3, i, 2];

					dZeiHenkan5 = ZeiHenkan[4, i, 0] + ZeiHenkan[4, i, 1] + ZeiHenkan[4, i, 2];
				}
				dZei10 = 0;
				dZeiKei = 0;
				dZei8 = 0;
				dZei62_5 = 0;
				dZei5 = 0;

				// When IsUriageTumiage is false, each sales figure is Nuki + Zei + Komi −
				// ItakuTesu for its rate, passed to ZeiCalc with that rate's constant pair:
				// 78/1100, 624/10800, 63/1080, 4/105 or 3/103. The returns figure uses the same
				// pair.
				if (taxInfo.IsUriageTumiage == false)
				{
					dZei10 = Zei[0, i, 0] + Zei[0, i, 1] + Zei[0, i, 2] - Zei[0, i, 3];

					// Under UseUrgTokurei the sum just computed is discarded and
					// kani.Jigyo[i].Uriage.Hyoujun10.Zei is used as it stands, without ZeiCalc.
					// The same substitution happens for the 10 returns figure and for both reduced
					// 8 figures.
					if (taxInfo.UseUrgTokurei)
					{
						dZei10 = kani.Jigyo[i].Uriage.Hyoujun10.Zei;
					}
					else
					{
						dZei10 = ZeiCalc(dZei10, 78, 1100);
					}

					if (taxInfo.UseUrgTokurei)
					{
						dZeiHenkan10 = kani.Jigyo[i].UriageHenkan.Hyoujun10.Zei;
					}
					else
					{
						dZeiHenkan10 = ZeiCalc(dZeiHenkan10, 78, 1100);
					}

					dZeiKei = Zei[1, i, 0] + Zei[1, i, 1] + Zei[1, i, 2] - Zei[1, i, 3];

					if (taxInfo.UseUrgTokurei)
					{
						dZeiKei = kani.Jigyo[i].Uriage.Keigen8.Zei;
					}
					else
					{
						dZeiKei = ZeiCalc(dZeiKei, 624, 10800);
					}

					if (taxInfo.UseUrgTokurei)
					{
						dZeiHenkanKei = kani.Jigyo[i].UriageHenkan.Keigen8.Zei;
					}
					else
					{
						dZeiHenkanKei = ZeiCalc(dZeiHenkanKei, 624, 10800);
					}

					// The 8, 5 and 3 figures are always computed from the arrays, whatever
					// UseUrgTokurei says. When IsKeikaSochi is off, their returns inputs are 0 and
					// the results are never compared.
					dZei8 = Zei[2, i, 0] + Zei[2, i, 1] + Zei[2, i, 2] - Zei[2, i, 3];

					dZei8 = ZeiCalc(dZei8, 63, 1080);

					dZeiHenkan8 = ZeiCalc(dZeiHenkan8, 63, 1080);

					dZei62_5 = Zei[3, i, 0] + Zei[3, i, 1] + Zei[3, i, 2] - Zei[3, i, 3];

					dZei62_5 = ZeiCalc(dZei62_5, 4, 105);

					dZeiHenkan62_5 = ZeiCalc(dZeiHenkan62_5, 4, 105);

					dZei5 = Zei[4, i, 0] + Zei[4, i, 1] + Zei[4, i, 2] - Zei[4, i, 3];

					dZei5 = ZeiCalc(dZei5, 3, 103);

					dZeiHenkan5 = ZeiCalc(dZeiHenkan5, 3, 103);

					// Without IsKeikaSochi, only the reduced 8 and 10 flags are decided. A flag is
					// true when the sales figure is greater than or equal to the returns figure,
					// so equal figures, for example both 0, give true.
					if (taxInfo.IsKeikaSochi == false)
					{
						bResult8_Kei[i] = dZeiKei - dZeiHenkanKei >= 0;
						bResult10[i] = dZei10 - dZeiHenkan10 >= 0;
					}
					else
					{
						// With IsKeikaSochi, all five flags are set. bResult3 compares the
						// rate-index-4 figures held in dZei5, and bResult5 compares the
						// rate-index-3 figures held in dZei62_5.
						bResult3[i] = dZei5 - dZeiHenkan5 >= 0;
						bResult5[i] = dZei62_5 - dZeiHenkan62_5 >= 0;
						bResult8[i] = dZei8 - dZeiHenkan8 >= 0;
						bResult8_Kei[i] = dZeiKei - dZeiHenkanKei >= 0;
						bResult10[i] = dZei10 - dZeiHenkan10 >= 0;
					}
				}
				else
				{
					// When IsUriageTumiage is true, each figure has two parts. The first is the
					// Zei column times a rate factor, rounded by SetRound(r, 2, 0). The second is
					// ZeiCalc of Komi, minus ItakuTesu on the sales side only. Nuki is not used on
					// this path, and kani is not read even under UseUrgTokurei. For example, a Zei
					// of 1,001 gives 1,001 × 78 / 100 = 780.78 before rounding.
					r = Zei[0, i, 1] * 78 / 100;
					r = SetRound(r, 2, 0);

					dZei10 = Zei[0, i, 2] - Zei[0, i, 3];

					dZei10 = ZeiCalc(dZei10, 78, 1100);

					dZei10 = dZei10 + r;

					// The returns side applies the same factor to its own Zei column and subtracts
					// nothing from its Komi column.
					r = ZeiHenkan[0, i, 1] * 78 / 100;
					r = SetRound(r, 2, 0);

					dZeiHenkan10 = ZeiCalc(ZeiHenkan[0, i, 2], 78, 1100);
					dZeiHenkan10 = dZeiHenkan10 + r;


					// The reduced 8 rate uses the factor 624/800, so a Zei of 800 gives 624 before
					// rounding.
					r = Zei[1, i, 1] * 624 / 800;
					r = SetRound(r, 2, 0);

					dZeiKei = Zei[1, i, 2] - Zei[1, i, 3];

					dZeiKei = ZeiCalc(dZeiKei, 624, 10800);

					dZeiKei = dZeiKei + r;


					r = ZeiHenkan[1, i, 1] * 624 / 800;
					r = SetRound(r, 2, 0);

					dZeiHenkanKei = ZeiCalc(ZeiHenkan[1, i, 2], 624, 10800);
					dZeiHenkanKei = dZeiHenkanKei + r;


					// The 8 rate uses 63/80, so a Zei of 160 gives 126 before rounding.
					r = Zei[2, i, 1] * 63 / 80;
					r = SetRound(r, 2, 0);

					dZei8 = Zei[2, i, 2] - Zei[2, i, 3];

					dZei8 = ZeiCalc(dZei8, 63, 1080);

					dZei8 = dZei8 + r;


					r = ZeiHenkan[2, i, 1] * 63 / 80;
					r = SetRound(r, 2, 0);

					dZeiHenkan8 = ZeiCalc(ZeiHenkan[2, i, 2], 63, 1080);

					dZeiHenkan8 = dZeiHenkan8 + r;


					// Rate index 3 uses 80/100, so a Zei of 500 gives 400 before rounding.
					r = Zei[3, i, 1] * 80 / 100;
					r = SetRound(r, 2, 0);

					dZei62_5 = Zei[3, i, 2] - Zei[3, i, 3];

					dZei62_5 = ZeiCalc(dZei62_5, 4, 105);

					dZei62_5 = dZei62_5 + r;


					r = ZeiHenkan[3, i, 1] * 80 / 100;
					r = SetRound(r, 2, 0);

					dZeiHenkan62_5 = ZeiCalc(ZeiHenkan[3, i, 2], 4, 105);
					dZeiHenkan62_5 = dZeiHenkan62_5 + r;


					// Rate index 4 takes the Zei column at full value and only passes it through
					// SetRound.
					r = Zei[4, i, 1];
					r = SetRound(r, 2, 0);

					dZei5 = Zei[4, i, 2] - Zei[4, i, 3];

					dZei5 = ZeiCalc(dZei5, 3, 103);
					dZei5 = dZei5 + r;

					dZeiHenkan5 = ZeiCalc(ZeiHenkan[4, i, 2], 3, 103);
					// On the returns side of rate index 4, the Zei column is added as it stands,
					// without going through SetRound.
					dZeiHenkan5 = dZeiHenkan5 + ZeiHenkan[4, i, 1];

					// The flag rules match the other path: only 8K and 10 are set without
					// IsKeikaSochi, all five with it, and each is true when the sales figure is at
					// least the returns figure.
					if (taxInfo.IsKeikaSochi == false)
					{
						bResult8_Kei[i] = dZeiKei - dZeiHenkanKei >= 0;
						bResult10[i] = dZei10 - dZeiHenkan10 >= 0;
					}
					else
					{
						bResult3[i] = dZei5 - dZeiHenkan5 >= 0;
						bResult5[i] = dZei62_5 - dZeiHenkan62_5 >= 0;
						bResult8[i] = dZei8 - dZeiHenkan8 >= 0;
						bResult8_Kei[i] = dZeiKei - dZeiHenkanKei >= 0;
						bResult10[i] = dZei10 - dZeiHenkan10 >= 0;
					}
				}
			}
		}
	}
}
