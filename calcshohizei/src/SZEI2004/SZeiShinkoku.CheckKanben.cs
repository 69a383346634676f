/*
 * Decides, for each of six indexes in the condition data, whether the tax on sales stays at or
 * above the tax on the matching returns, with one flag per rate group. CheckKanben_sub copies
 * taxInfo's per-index fields into two 3-D arrays. If UseUrgTokurei is set, it also asks
 * CalcTokureiForFuhyo.CalcKani for precomputed figures. It then loops over the indexes and
 * computes both taxes with ZeiCalc and SetRound. The caller's result arrays are overwritten in
 * place: IsUriageTumiage picks one of two ways of computing, and IsKeikaSochi decides which flags
 * get set.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2004
{
	public partial class SZeiShinkoku : SZeiShinkokuBase
	{
		/// <summary>
		/// Callers pass five bool arrays with at least six elements each, and elements 0 to 5 of
		/// every array are rewritten. Element i of a flag array is true when, for index i and that
		/// rate group, sales tax minus returns tax is zero or more. Unless taxInfo.IsKeikaSochi is
		/// set, only bResult8_Kei and bResult10 can become true.
		/// </summary>
		private void CheckKanben_sub(SZeiCondInfo taxInfo, bool[] bResult3, bool[] bResult5, bool[] bResult8, bool[] bResult8_Kei, bool[] bResult10)
		{
			// These locals are shared by every loop pass and reassigned before use in each one, so
			// no value leaks from one index into the next.
			decimal henkan10Total = default(decimal);
			decimal henkan8Total = default(decimal);
			decimal uriageZei10 = default(decimal);
			decimal henkan8KTotal = default(decimal);
			decimal henkanZei10 = default(decimal);
			decimal henkanZei8K = default(decimal);
			decimal uriageZei8K = default(decimal);
			decimal uriageZei8 = default(decimal);
			decimal uriageZei5 = default(decimal);
			decimal uriageZei3 = default(decimal);
			decimal roundedZei = default(decimal);
			decimal henkanZei8 = default(decimal);
			decimal henkan5Total = default(decimal);
			decimal henkanZei5 = default(decimal);
			decimal henkanZei3 = default(decimal);
			// The first index is the rate group: 0 for the 10 fields, 1 for 8K, 2 for 8, 3 for 5
			// and 4 for 3. The second index is 0 to 5, matching digits 1 to 6 in the field names.
			// The third is the column: 0 Nuki, 1 Zei, 2 Komi and, for uriage only, 3 ItakuTesu.
			// henkan has no fourth column, so nothing is ever subtracted from returns.
			decimal[,,] uriage = new decimal[5, 6, 4];
			decimal[,,] henkan = new decimal[5, 6, 3];
			// Stays unfilled unless UseUrgTokurei is set, and its Jigyo entries are read only in
			// the non-Tumiage branch under that same flag, so an unfilled output is never
			// consulted.
			TokureiOutputKani tokureiOutput = new TokureiOutputKani();
			if (taxInfo.UseUrgTokurei)
			{
				// Fills tokureiOutput by reference. Its Hyoujun10 and Keigen8 Zei values later
				// replace the ZeiCalc results for groups 0 and 1, for both sales and returns.
				CalcTokureiForFuhyo.CalcKani(SZeiTokureiCalcParam.TokureiUriage10DaysKani, ref tokureiOutput);
			}
			// Field digit n goes to second index n-1; each block below copies one index for all
			// five groups, sales first and then returns.
			uriage[0, 0, 0] = taxInfo.mKzUrg1_Nuki10;
			uriage[0, 0, 1] = taxInfo.mKzUrg1_Zei10;
			uriage[0, 0, 2] = taxInfo.mKzUrg1_Komi10;
			uriage[0, 0, 3] = taxInfo.mItakuTesu1_10;
			uriage[1, 0, 0] = taxInfo.mKzUrg1_Nuki8K;
			uriage[1, 0, 1] = taxInfo.mKzUrg1_Zei8K;
			uriage[1, 0, 2] = taxInfo.mKzUrg1_Komi8K;
			uriage[1, 0, 3] = taxInfo.mItakuTesu1_8K;
			uriage[2, 0, 0] = taxInfo.mKzUrg1_Nuki8;
			uriage[2, 0, 1] = taxInfo.mKzUrg1_Zei8;
			uriage[2, 0, 2] = taxInfo.mKzUrg1_Komi8;
			uriage[2, 0, 3] = taxInfo.mItakuTesu1_8;
			uriage[3, 0, 0] = taxInfo.mKzUrg1_Nuki5;
			uriage[3, 0, 1] = taxInfo.mKzUrg1_Zei5;
			uriage[3, 0, 2] = taxInfo.mKzUrg1_Komi5;
			uriage[3, 0, 3] = taxInfo.mItakuTesu1_5;
			uriage[4, 0, 0] = taxInfo.mKzUrg1_Nuki3;
			uriage[4, 0, 1] = taxInfo.mKzUrg1_Zei3;
			uriage[4, 0, 2] = taxInfo.mKzUrg1_Komi3;
			uriage[4, 0, 3] = taxInfo.mItakuTesu1_3;
			henkan[0, 0, 0] = taxInfo.mKzUrgHen1_Nuki10;
			henkan[0, 0, 1] = taxInfo.mKzUrgHen1_Zei10;
			henkan[0, 0, 2] = taxInfo.mKzUrgHen1_Komi10;
			henkan[1, 0, 0] = taxInfo.mKzUrgHen1_Nuki8K;
			henkan[1, 0, 1] = taxInfo.mKzUrgHen1_Zei8K;
			henkan[1, 0, 2] = taxInfo.mKzUrgHen1_Komi8K;
			henkan[2, 0, 0] = taxInfo.mKzUrgHen1_Nuki8;
			henkan[2, 0, 1] = taxInfo.mKzUrgHen1_Zei8;
			henkan[2, 0, 2] = taxInfo.mKzUrgHen1_Komi8;
			henkan[3, 0, 0] = taxInfo.mKzUrgHen1_Nuki5;
			henkan[3, 0, 1] = taxInfo.mKzUrgHen1_Zei5;
			henkan[3, 0, 2] = taxInfo.mKzUrgHen1_Komi5;
			henkan[4, 0, 0] = taxInfo.mKzUrgHen1_Nuki3;
			henkan[4, 0, 1] = taxInfo.mKzUrgHen1_Zei3;
			henkan[4, 0, 2] = taxInfo.mKzUrgHen1_Komi3;
			uriage[0, 1, 0] = taxInfo.mKzUrg2_Nuki10;
			uriage[0, 1, 1] = taxInfo.mKzUrg2_Zei10;
			uriage[0, 1, 2] = taxInfo.mKzUrg2_Komi10;
			uriage[0, 1, 3] = taxInfo.mItakuTesu2_10;
			uriage[1, 1, 0] = taxInfo.mKzUrg2_Nuki8K;
			uriage[1, 1, 1] = taxInfo.mKzUrg2_Zei8K;
			uriage[1, 1, 2] = taxInfo.mKzUrg2_Komi8K;
			uriage[1, 1, 3] = taxInfo.mItakuTesu2_8K;
			uriage[2, 1, 0] = taxInfo.mKzUrg2_Nuki8;
			uriage[2, 1, 1] = taxInfo.mKzUrg2_Zei8;
			uriage[2, 1, 2] = taxInfo.mKzUrg2_Komi8;
			uriage[2, 1, 3] = taxInfo.mItakuTesu2_8;
			uriage[3, 1, 0] = taxInfo.mKzUrg2_Nuki5;
			uriage[3, 1, 1] = taxInfo.mKzUrg2_Zei5;
			uriage[3, 1, 2] = taxInfo.mKzUrg2_Komi5;
			uriage[3, 1, 3] = taxInfo.mItakuTesu2_5;
			uriage[4, 1, 0] = taxInfo.mKzUrg2_Nuki3;
			uriage[4, 1, 1] = taxInfo.mKzUrg2_Zei3;
			uriage[4, 1, 2] = taxInfo.mKzUrg2_Komi3;
			uriage[4, 1, 3] = taxInfo.mItakuTesu2_3;
			henkan[0, 1, 0] = taxInfo.mKzUrgHen2_Nuki10;
			henkan[0, 1, 1] = taxInfo.mKzUrgHen2_Zei10;
			henkan[0, 1, 2] = taxInfo.mKzUrgHen2_Komi10;
			henkan[1, 1, 0] = taxInfo.mKzUrgHen2_Nuki8K;
			henkan[1, 1, 1] = taxInfo.mKzUrgHen2_Zei8K;
			henkan[1, 1, 2] = taxInfo.mKzUrgHen2_Komi8K;
			henkan[2, 1, 0] = taxInfo.mKzUrgHen2_Nuki8;
			henkan[2, 1, 1] = taxInfo.mKzUrgHen2_Zei8;
			henkan[2, 1, 2] = taxInfo.mKzUrgHen2_Komi8;
			henkan[3, 1, 0] = taxInfo.mKzUrgHen2_Nuki5;
			henkan[3, 1, 1] = taxInfo.mKzUrgHen2_Zei5;
			henkan[3, 1, 2] = taxInfo.mKzUrgHen2_Komi5;
			henkan[4, 1, 0] = taxInfo.mKzUrgHen2_Nuki3;
			henkan[4, 1, 1] = taxInfo.mKzUrgHen2_Zei3;
			henkan[4, 1, 2] = taxInfo.mKzUrgHen2_Komi3;
			uriage[0, 2, 0] = taxInfo.mKzUrg3_Nuki10;
			uriage[0, 2, 1] = taxInfo.mKzUrg3_Zei10;
			uriage[0, 2, 2] = taxInfo.mKzUrg3_Komi10;
			uriage[0, 2, 3] = taxInfo.mItakuTesu3_10;
			uriage[1, 2, 0] = taxInfo.mKzUrg3_Nuki8K;
			uriage[1, 2, 1] = taxInfo.mKzUrg3_Zei8K;
			uriage[1, 2, 2] = taxInfo.mKzUrg3_Komi8K;
			uriage[1, 2, 3] = taxInfo.mItakuTesu3_8K;
			uriage[2, 2, 0] = taxInfo.mKzUrg3_Nuki8;
			uriage[2, 2, 1] = taxInfo.mKzUrg3_Zei8;
			uriage[2, 2, 2] = taxInfo.mKzUrg3_Komi8;
			uriage[2, 2, 3] = taxInfo.mItakuTesu3_8;
			uriage[3, 2, 0] = taxInfo.mKzUrg3_Nuki5;
			uriage[3, 2, 1] = taxInfo.mKzUrg3_Zei5;
			uriage[3, 2, 2] = taxInfo.mKzUrg3_Komi5;
			uriage[3, 2, 3] = taxInfo.mItakuTesu3_5;
			uriage[4, 2, 0] = taxInfo.mKzUrg3_Nuki3;
			uriage[4, 2, 1] = taxInfo.mKzUrg3_Zei3;
			uriage[4, 2, 2] = taxInfo.mKzUrg3_Komi3;
			uriage[4, 2, 3] = taxInfo.mItakuTesu3_3;
			henkan[0, 2, 0] = taxInfo.mKzUrgHen3_Nuki10;
			henkan[0, 2, 1] = taxInfo.mKzUrgHen3_Zei10;
			henkan[0, 2, 2] = taxInfo.mKzUrgHen3_Komi10;
			henkan[1, 2, 0] = taxInfo.mKzUrgHen3_Nuki8K;
			henkan[1, 2, 1] = taxInfo.mKzUrgHen3_Zei8K;
			henkan[1, 2, 2] = taxInfo.mKzUrgHen3_Komi8K;
			henkan[2, 2, 0] = taxInfo.mKzUrgHen3_Nuki8;
			henkan[2, 2, 1] = taxInfo.mKzUrgHen3_Zei8;
			henkan[2, 2, 2] = taxInfo.mKzUrgHen3_Komi8;
			henkan[3, 2, 0] = taxInfo.mKzUrgHen3_Nuki5;
			henkan[3, 2, 1] = taxInfo.mKzUrgHen3_Zei5;
			henkan[3, 2, 2] = taxInfo.mKzUrgHen3_Komi5;
			henkan[4, 2, 0] = taxInfo.mKzUrgHen3_Nuki3;
			henkan[4, 2, 1] = taxInfo.mKzUrgHen3_Zei3;
			henkan[4, 2, 2] = taxInfo.mKzUrgHen3_Komi3;
			uriage[0, 3, 0] = taxInfo.mKzUrg4_Nuki10;
			uriage[0, 3, 1] = taxInfo.mKzUrg4_Zei10;
			uriage[0, 3, 2] = taxInfo.mKzUrg4_Komi10;
			uriage[0, 3, 3] = taxInfo.mItakuTesu4_10;
			uriage[1, 3, 0] = taxInfo.mKzUrg4_Nuki8K;
			uriage[1, 3, 1] = taxInfo.mKzUrg4_Zei8K;
			uriage[1, 3, 2] = taxInfo.mKzUrg4_Komi8K;
			uriage[1, 3, 3] = taxInfo.mItakuTesu4_8K;
			uriage[2, 3, 0] = taxInfo.mKzUrg4_Nuki8;
			uriage[2, 3, 1] = taxInfo.mKzUrg4_Zei8;
			uriage[2, 3, 2] = taxInfo.mKzUrg4_Komi8;
			uriage[2, 3, 3] = taxInfo.mItakuTesu4_8;
			uriage[3, 3, 0] = taxInfo.mKzUrg4_Nuki5;
			uriage[3, 3, 1] = taxInfo.mKzUrg4_Zei5;
			uriage[3, 3, 2] = taxInfo.mKzUrg4_Komi5;
			uriage[3, 3, 3] = taxInfo.mItakuTesu4_5;
			uriage[4, 3, 0] = taxInfo.mKzUrg4_Nuki3;
			uriage[4, 3, 1] = taxInfo.mKzUrg4_Zei3;
			uriage[4, 3, 2] = taxInfo.mKzUrg4_Komi3;
			uriage[4, 3, 3] = taxInfo.mItakuTesu4_3;
			henkan[0, 3, 0] = taxInfo.mKzUrgHen4_Nuki10;
			henkan[0, 3, 1] = taxInfo.mKzUrgHen4_Zei10;
			henkan[0, 3, 2] = taxInfo.mKzUrgHen4_Komi10;
			henkan[1, 3, 0] = taxInfo.mKzUrgHen4_Nuki8K;
			henkan[1, 3, 1] = taxInfo.mKzUrgHen4_Zei8K;
			henkan[1, 3, 2] = taxInfo.mKzUrgHen4_Komi8K;
			henkan[2, 3, 0] = taxInfo.mKzUrgHen4_Nuki8;
			henkan[2, 3, 1] = taxInfo.mKzUrgHen4_Zei8;
			henkan[2, 3, 2] = taxInfo.mKzUrgHen4_Komi8;
			henkan[3, 3, 0] = taxInfo.mKzUrgHen4_Nuki5;
			henkan[3, 3, 1] = taxInfo.mKzUrgHen4_Zei5;
			henkan[3, 3, 2] = taxInfo.mKzUrgHen4_Komi5;
			henkan[4, 3, 0] = taxInfo.mKzUrgHen4_Nuki3;
			henkan[4, 3, 1] = taxInfo.mKzUrgHen4_Zei3;
			henkan[4, 3, 2] = taxInfo.mKzUrgHen4_Komi3;
			uriage[0, 4, 0] = taxInfo.mKzUrg5_Nuki10;
			uriage[0, 4, 1] = taxInfo.mKzUrg5_Zei10;
			uriage[0, 4, 2] = taxInfo.mKzUrg5_Komi10;
			uriage[0, 4, 3] = taxInfo.mItakuTesu5_10;
			uriage[1, 4, 0] = taxInfo.mKzUrg5_Nuki8K;
			uriage[1, 4, 1] = taxInfo.mKzUrg5_Zei8K;
			uriage[1, 4, 2] = taxInfo.mKzUrg5_Komi8K;
			uriage[1, 4, 3] = taxInfo.mItakuTesu5_8K;
			uriage[2, 4, 0] = taxInfo.mKzUrg5_Nuki8;
			uriage[2, 4, 1] = taxInfo.mKzUrg5_Zei8;
			uriage[2, 4, 2] = taxInfo.mKzUrg5_Komi8;
			uriage[2, 4, 3] = taxInfo.mItakuTesu5_8;
			uriage[3, 4, 0] = taxInfo.mKzUrg5_Nuki5;
			uriage[3, 4, 1] = taxInfo.mKzUrg5_Zei5;
			uriage[3, 4, 2] = taxInfo.mKzUrg5_Komi5;
			uriage[3, 4, 3] = taxInfo.mItakuTesu5_5;
			uriage[4, 4, 0] = taxInfo.mKzUrg5_Nuki3;
			uriage[4, 4, 1] = taxInfo.mKzUrg5_Zei3;
			uriage[4, 4, 2] = taxInfo.mKzUrg5_Komi3;
			uriage[4, 4, 3] = taxInfo.mItakuTesu5_3;
			henkan[0, 4, 0] = taxInfo.mKzUrgHen5_Nuki10;
			henkan[0, 4, 1] = taxInfo.mKzUrgHen5_Zei10;
			henkan[0, 4, 2] = taxInfo.mKzUrgHen5_Komi10;
			henkan[1, 4, 0] = taxInfo.mKzUrgHen5_Nuki8K;
			henkan[1, 4, 1] = taxInfo.mKzUrgHen5_Zei8K;
			henkan[1, 4, 2] = taxInfo.mKzUrgHen5_Komi8K;
			henkan[2, 4, 0] = taxInfo.mKzUrgHen5_Nuki8;
			henkan[2, 4, 1] = taxInfo.mKzUrgHen5_Zei8;
			henkan[2, 4, 2] = taxInfo.mKzUrgHen5_Komi8;
			henkan[3, 4, 0] = taxInfo.mKzUrgHen5_Nuki5;
			henkan[3, 4, 1] = taxInfo.mKzUrgHen5_Zei5;
			henkan[3, 4, 2] = taxInfo.mKzUrgHen5_Komi5;
			henkan[4, 4, 0] = taxInfo.mKzUrgHen5_Nuki3;
			henkan[4, 4, 1] = taxInfo.mKzUrgHen5_Zei3;
			henkan[4, 4, 2] = taxInfo.mKzUrgHen5_Komi3;
			uriage[0, 5, 0] = taxInfo.mKzUrg6_Nuki10;
			uriage[0, 5, 1] = taxInfo.mKzUrg6_Zei10;
			uriage[0, 5, 2] = taxInfo.mKzUrg6_Komi10;
			uriage[0, 5, 3] = taxInfo.mItakuTesu6_10;
			uriage[1, 5, 0] = taxInfo.mKzUrg6_Nuki8K;
			uriage[1, 5, 1] = taxInfo.mKzUrg6_Zei8K;
			uriage[1, 5, 2] = taxInfo.mKzUrg6_Komi8K;
			uriage[1, 5, 3] = taxInfo.mItakuTesu6_8K;
			uriage[2, 5, 0] = taxInfo.mKzUrg6_Nuki8;
			uriage[2, 5, 1] = taxInfo.mKzUrg6_Zei8;
			uriage[2, 5, 2] = taxInfo.mKzUrg6_Komi8;
			uriage[2, 5, 3] = taxInfo.mItakuTesu6_8;
			uriage[3, 5, 0] = taxInfo.mKzUrg6_Nuki5;
			uriage[3, 5, 1] = taxInfo.mKzUrg6_Zei5;
			uriage[3, 5, 2] = taxInfo.mKzUrg6_Komi5;
			uriage[3, 5, 3] = taxInfo.mItakuTesu6_5;
			uriage[4, 5, 0] = taxInfo.mKzUrg6_Nuki3;
			uriage[4, 5, 1] = taxInfo.mKzUrg6_Zei3;
			uriage[4, 5, 2] = taxInfo.mKzUrg6_Komi3;
			uriage[4, 5, 3] = taxInfo.mItakuTesu6_3;
			henkan[0, 5, 0] = taxInfo.mKzUrgHen6_Nuki10;
			henkan[0, 5, 1] = taxInfo.mKzUrgHen6_Zei10;
			henkan[0, 5, 2] = taxInfo.mKzUrgHen6_Komi10;
			henkan[1, 5, 0] = taxInfo.mKzUrgHen6_Nuki8K;
			henkan[1, 5, 1] = taxInfo.mKzUrgHen6_Zei8K;
			henkan[1, 5, 2] = taxInfo.mKzUrgHen6_Komi8K;
			henkan[2, 5, 0] = taxInfo.mKzUrgHen6_Nuki8;
			henkan[2, 5, 1] = taxInfo.mKzUrgHen6_Zei8;
			henkan[2, 5, 2] = taxInfo.mKzUrgHen6_Komi8;
			henkan[3, 5, 0] = taxInfo.mKzUrgHen6_Nuki5;
			henkan[3, 5, 1] = taxInfo.mKzUrgHen6_Zei5;
			henkan[3, 5, 2] = taxInfo.mKzUrgHen6_Komi5;
			henkan[4, 5, 0] = taxInfo.mKzUrgHen6_Nuki3;
			henkan[4, 5, 1] = taxInfo.mKzUrgHen6_Zei3;
			henkan[4, 5, 2] = taxInfo.mKzUrgHen6_Komi3;
			// Each pass handles one index on its own, and its flags depend only on that index's
			// array slots and the shared taxInfo switches.
			for (short jigyoIndex = 0; jigyoIndex < 6; jigyoIndex++)
			{
				// Cleared first, so that flags this pass does not set read as false instead of
				// keeping the caller's values; bResult3, bResult5 and bResult8 are examples when
				// IsKeikaSochi is false.
				bResult3[jigyoIndex] = false;
				bResult5[jigyoIndex] = false;
				bResult8[jigyoIndex] = false;
				bResult8_Kei[jigyoIndex] = false;
				bResult10[jigyoIndex] = false;
				// Returns total is the sum of all three columns. For example, Nuki 1000, Zei 100
				// and Komi 0 give 1100. Groups 0 and 1 are summed on every pass.
				henkan10Total = henkan[0, jigyoIndex, 0] + henkan[0, jigyoIndex, 1] + henkan[0, jigyoIndex, 2];
				henkan8KTotal = henkan[1, jigyoIndex, 0] + henkan[1, jigyoIndex, 1] + henkan[1, jigyoIndex, 2];
				// Return totals for groups 2 to 4 start at zero and are summed only under
				// IsKeikaSochi, so without it their ZeiCalc inputs in the branch below are zero.
				// henkanZei3 holds a column sum here and becomes a tax amount only after ZeiCalc.
				henkan8Total = (henkanZei8 = default(decimal));
				henkan5Total = (henkanZei5 = default(decimal));
				henkanZei3 = default(decimal);
				if (taxInfo.IsKeikaSochi)
				{
					henkan8Total = henkan[2, jigyoIndex, 0] + henkan[2, jigyoIndex, 1] + henkan[2, jigyoIndex, 2];
					henkan5Total = henkan[3, jigyoIndex, 0] + henkan[3, jigyoIndex, 1] + henkan[3, jigyoIndex, 2];
					henkanZei3 = henkan[4, jigyoIndex, 0] + henkan[4, jigyoIndex, 1] + henkan[4, jigyoIndex, 2];
				}
				// Without IsUriageTumiage, each group's tax comes from one combined total per
				// group. With it, the code after the continue handles the Zei column separately
				// from the Komi column.
				if (!taxInfo.IsUriageTumiage)
				{
					// Sales total is Nuki plus Zei plus Komi minus ItakuTesu. For example, 1000 +
					// 100 + 0 - 50 gives 1050, which ZeiCalc then receives with the pair 78 and
					// 1100.
					uriageZei10 = uriage[0, jigyoIndex, 0] + uriage[0, jigyoIndex, 1] + uriage[0, jigyoIndex, 2] - uriage[0, jigyoIndex, 3];
					// With UseUrgTokurei, the summed total is discarded and this index's
					// precomputed Hyoujun10.Zei is used instead. The same holds for returns, and
					// for group 1 with Keigen8.
					uriageZei10 = ((!taxInfo.UseUrgTokurei) ? ZeiCalc(uriageZei10, new decimal(78), new decimal(1100)) : tokureiOutput.Jigyo[jigyoIndex].Uriage.Hyoujun10.Zei);
					henkanZei10 = ((!taxInfo.UseUrgTokurei) ? ZeiCalc(henkan10Total, new decimal(78), new decimal(1100)) : tokureiOutput.Jigyo[jigyoIndex].UriageHenkan.Hyoujun10.Zei);
					uriageZei8K = uriage[1, jigyoIndex, 0] + uriage[1, jigyoIndex, 1] + uriage[1, jigyoIndex, 2] - uriage[1, jigyoIndex, 3];
					uriageZei8K = ((!taxInfo.UseUrgTokurei) ? ZeiCalc(uriageZei8K, new decimal(624), new decimal(10800)) : tokureiOutput.Jigyo[jigyoIndex].Uriage.Keigen8.Zei);
					henkanZei8K = ((!taxInfo.UseUrgTokurei) ? ZeiCalc(henkan8KTotal, new decimal(624), new decimal(10800)) : tokureiOutput.Jigyo[jigyoIndex].UriageHenkan.Keigen8.Zei);
					uriageZei8 = uriage[2, jigyoIndex, 0] + uriage[2, jigyoIndex, 1] + uriage[2, jigyoIndex, 2] - uriage[2, jigyoIndex, 3];
					// Groups 2 to 4 always go through ZeiCalc, whatever UseUrgTokurei says. They
					// are computed even when IsKeikaSochi is false, although their flags then stay
					// false.
					uriageZei8 = ZeiCalc(uriageZei8, new decimal(63), new decimal(1080));
					henkanZei8 = ZeiCalc(henkan8Total, new decimal(63), new decimal(1080));
					uriageZei5 = uriage[3, jigyoIndex, 0] + uriage[3, jigyoIndex, 1] + uriage[3, jigyoIndex, 2] - uriage[3, jigyoIndex, 3];
					uriageZei5 = ZeiCalc(uriageZei5, new decimal(4), new decimal(105));
					henkanZei5 = ZeiCalc(henkan5Total, new decimal(4), new decimal(105));
					uriageZei3 = uriage[4, jigyoIndex, 0] + uriage[4, jigyoIndex, 1] + uriage[4, jigyoIndex, 2] - uriage[4, jigyoIndex, 3];
					uriageZei3 = ZeiCalc(uriageZei3, new decimal(3), new decimal(103));
					// henkanZei3 is both input and output here: the column sum from above is
					// replaced by its tax.
					henkanZei3 = ZeiCalc(henkanZei3, new decimal(3), new decimal(103));
					if (!taxInfo.IsKeikaSochi)
					{
						// The flag is true when the difference is zero or positive. For example,
						// 500 against 500 gives true, while 499 against 500 gives false.
						bResult8_Kei[jigyoIndex] = ((!(uriageZei8K - henkanZei8K >= 0m)) ? false : true);
						bResult10[jigyoIndex] = ((!(uriageZei10 - henkanZei10 >= 0m)) ? false : true);
					}
					else
					{
						bResult3[jigyoIndex] = ((!(uriageZei3 - henkanZei3 >= 0m)) ? false : true);
						bResult5[jigyoIndex] = ((!(uriageZei5 - henkanZei5 >= 0m)) ? false : true);
						bResult8[jigyoIndex] = ((!(uriageZei8 - henkanZei8 >= 0m)) ? false : true);
						bResult8_Kei[jigyoIndex] = ((!(uriageZei8K - henkanZei8K >= 0m)) ? false : true);
						bResult10[jigyoIndex] = ((!(uriageZei10 - henkanZei10 >= 0m)) ? false : true);
					}
					// Skips the IsUriageTumiage computation below, which would otherwise overwrite
					// the flags just set.
					continue;
				}
				// In this branch the Zei column is handled alone: it is scaled by 78/100 and
				// passed to SetRound with 2 and 0. For example, 100 gives 78 before rounding. The
				// Nuki column is not read anywhere in this branch.
				roundedZei = uriage[0, jigyoIndex, 1] * new decimal(78) / new decimal(100);
				roundedZei = SetRound(roundedZei, 2, 0);
				// Komi minus ItakuTesu goes through ZeiCalc, and the rounded Zei part is added to
				// that result to give the sales tax for group 0.
				uriageZei10 = uriage[0, jigyoIndex, 2] - uriage[0, jigyoIndex, 3];
				uriageZei10 = ZeiCalc(uriageZei10, new decimal(78), new decimal(1100));
				uriageZei10 += roundedZei;
				roundedZei = henkan[0, jigyoIndex, 1] * new decimal(78) / new decimal(100);
				roundedZei = SetRound(roundedZei, 2, 0);
				// Returns follow the same two parts, but Komi is passed to ZeiCalc with nothing
				// subtracted.
				henkanZei10 = ZeiCalc(henkan[0, jigyoIndex, 2], new decimal(78), new decimal(1100));
				henkanZei10 += roundedZei;
				// Group 1 scales the Zei column by 624/800, so a Zei column of 80 gives 62.4
				// before SetRound.
				roundedZei = uriage[1, jigyoIndex, 1] * new decimal(624) / new decimal(800);
				roundedZei = SetRound(roundedZei, 2, 0);
				uriageZei8K = uriage[1, jigyoIndex, 2] - uriage[1, jigyoIndex, 3];
				uriageZei8K = ZeiCalc(uriageZei8K, new decimal(624), new decimal(10800));
				uriageZei8K += roundedZei;
				roundedZei = henkan[1, jigyoIndex, 1] * new decimal(624) / new decimal(800);
				roundedZei = SetRound(roundedZei, 2, 0);
				henkanZei8K = ZeiCalc(henkan[1, jigyoIndex, 2], new decimal(624), new decimal(10800));
				henkanZei8K += roundedZei;
				// Group 2 scales by 63/80. Unlike the other branch, groups 2 to 4 read the returns
				// array directly here rather than totals that stay zero without IsKeikaSochi.
				// Their flags are still set only under IsKeikaSochi.
				roundedZei = uriage[2, jigyoIndex, 1] * new decimal(63) / new decimal(80);
				roundedZei = SetRound(roundedZei, 2, 0);
				uriageZei8 = uriage[2, jigyoIndex, 2] - uriage[2, jigyoIndex, 3];
				uriageZei8 = ZeiCalc(uriageZei8, new decimal(63), new decimal(1080));
				uriageZei8 += roundedZei;
				roundedZei = henkan[2, jigyoIndex, 1] * new decimal(63) / new decimal(80);
				roundedZei = SetRound(roundedZei, 2, 0);
				henkanZei8 = ZeiCalc(henkan[2, jigyoIndex, 2], new decimal(63), new decimal(1080));
				henkanZei8 += roundedZei;
				// Group 3 scales by 80/100, so a Zei column of 50 gives 40 before SetRound. The
				// returns side repeats the same factor.
				roundedZei = uriage[3, jigyoIndex, 1] * new decimal(80) / new decimal(100);
				roundedZei = SetRound(roundedZei, 2, 0);
				uriageZei5 = uriage[3, jigyoIndex, 2] - uriage[3, jigyoIndex, 3];
				uriageZei5 = ZeiCalc(uriageZei5, new decimal(4), new decimal(105));
				uriageZei5 += roundedZei;
				roundedZei = henkan[3, jigyoIndex, 1] * new decimal(80) / new decimal(100);
				roundedZei = SetRound(roundedZei, 2, 0);
				henkanZei5 = ZeiCalc(henkan[3, jigyoIndex, 2], new decimal(4), new decimal(105));
				henkanZei5 += roundedZei;
				// Group 4 takes the sales Zei column unscaled and only passes it through SetRound.
				roundedZei = uriage[4, jigyoIndex, 1];
				roundedZei = SetRound(roundedZei, 2, 0);
				uriageZei3 = uriage[4, jigyoIndex, 2] - uriage[4, jigyoIndex, 3];
				uriageZei3 = ZeiCalc(uriageZei3, new decimal(3), new decimal(103));
				uriageZei3 += roundedZei;
				// The returns Zei column for group 4 is added as it stands, with no SetRound call,
				// after ZeiCalc on its Komi column.
				henkanZei3 = ZeiCalc(henkan[4, jigyoIndex, 2], new decimal(3), new decimal(103));
				henkanZei3 += henkan[4, jigyoIndex, 1];
				// The flag rule matches the other branch: without IsKeikaSochi only the 8K and 10
				// flags are set, and the rest keep the false written at the top of the pass.
				if (!taxInfo.IsKeikaSochi)
				{
					bResult8_Kei[jigyoIndex] = ((!(uriageZei8K - henkanZei8K >= 0m)) ? false : true);
					bResult10[jigyoIndex] = ((!(uriageZei10 - henkanZei10 >= 0m)) ? false : true);
				}
				else
				{
					bResult3[jigyoIndex] = ((!(uriageZei3 - henkanZei3 >= 0m)) ? false : true);
					bResult5[jigyoIndex] = ((!(uriageZei5 - henkanZei5 >= 0m)) ? false : true);
					bResult8[jigyoIndex] = ((!(uriageZei8 - henkanZei8 >= 0m)) ? false : true);
					bResult8_Kei[jigyoIndex] = ((!(uriageZei8K - henkanZei8K >= 0m)) ? false : true);
					bResult10[jigyoIndex] = ((!(uriageZei10 - henkanZei10 >= 0m)) ? false : true);
				}
			}
		}
	}
}
