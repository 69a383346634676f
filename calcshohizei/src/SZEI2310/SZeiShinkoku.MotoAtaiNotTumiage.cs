/*
 * Determines, for one business category and one tax rate, whether the condition data holds any
 * nonzero amount among that category's sales, commission and returns fields. Per its summary, the
 * answer decides whether the upper tax-exclusive amount is set to zero.
 * IsMotoAtaiZeroForNotTumiage first picks a block by zeiritu, then a test by jigyou, and reads
 * only the seven fields carrying that category's digit and that rate's suffix (10, 8K, 8, 5 or 3).
 * It only reads taxInfo, so calls can come in any order, and a rate or category outside the
 * checked values gives false.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2310
{
	/// <summary>
	/// 申告処理ロジック
	/// </summary>
	public partial class SZeiShinkoku : SZeiShinkokuBase
	{
		// 20140508 2014年度改正対応 ここから
		/// <summary>
		///  税抜上段を０円とするかどうかのメソッド
		/// </summary>
		private static bool IsMotoAtaiZeroForNotTumiage(SZeiCondInfo taxInfo, SZeiCondInfo.JigyoKbnValue jigyou, S_SIWAKE.TaxRate zeiritu)
		{	// 20140515 Start

			// 消費税10%の場合
			if (zeiritu == S_SIWAKE.TaxRate.Percent10)
			{
				// 事業１の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.One)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg1_Nuki10 != 0 || taxInfo.mKzUrg1_Komi10 != 0 || taxInfo.mItakuTesu1_10 != 0 || taxInfo.mKzUrg1_Zei10 != 0 ||
						taxInfo.mKzUrgHen1_Zei10 != 0 || taxInfo.mKzUrgHen1_Nuki10 != 0 || taxInfo.mKzUrgHen1_Komi10 != 0)
					{	// 対象値あり
						// Category 1 at 10%: any nonzero operand counts, negatives included. For
						// example, mKzUrgHen1_Komi10 = -1,000 with every other field at 0 still
						// returns true, and the || chain stops evaluating at the first nonzero
						// operand.
						return true;
					}
				}
				// 事業２の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Two)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg2_Nuki10 != 0 || taxInfo.mKzUrg2_Komi10 != 0 || taxInfo.mItakuTesu2_10 != 0 || taxInfo.mKzUrg2_Zei10 != 0 ||
						taxInfo.mKzUrgHen2_Zei10 != 0 || taxInfo.mKzUrgHen2_Nuki10 != 0 || taxInfo.mKzUrgHen2_Komi10 != 0)
					{	// 対象値あり
						// Category 2 at 10%: the category checks are plain ifs rather than
						// else-ifs, but at most one can pass because jigyou equals a single enum
						// value.
						return true;
					}
				}
				// 事業３の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Three)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg3_Nuki10 != 0 || taxInfo.mKzUrg3_Komi10 != 0 || taxInfo.mItakuTesu3_10 != 0 || taxInfo.mKzUrg3_Zei10 != 0 ||
						taxInfo.mKzUrgHen3_Zei10 != 0 || taxInfo.mKzUrgHen3_Nuki10 != 0 || taxInfo.mKzUrgHen3_Komi10 != 0)
					{	// 対象値あり
						// Category 3 at 10%: the fields are tested one by one and never summed, so
						// sales of 500 with returns of -500 still give true.
						return true;
					}
				}
				// 事業４の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Four)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg4_Nuki10 != 0 || taxInfo.mKzUrg4_Komi10 != 0 || taxInfo.mItakuTesu4_10 != 0 || taxInfo.mKzUrg4_Zei10 != 0 ||
						taxInfo.mKzUrgHen4_Zei10 != 0 || taxInfo.mKzUrgHen4_Nuki10 != 0 || taxInfo.mKzUrgHen4_Komi10 != 0)
					{	// 対象値あり
						// Category 4 at 10%: only fields ending in 10 are read, so category-4
						// amounts stored under 8K, 8, 5 or 3 do not affect this answer.
						return true;
					}
				}
				// 事業５の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Five)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg5_Nuki10 != 0 || taxInfo.mKzUrg5_Komi10 != 0 || taxInfo.mItakuTesu5_10 != 0 || taxInfo.mKzUrg5_Zei10 != 0 ||
						taxInfo.mKzUrgHen5_Zei10 != 0 || taxInfo.mKzUrgHen5_Nuki10 != 0 || taxInfo.mKzUrgHen5_Komi10 != 0)
					{	// 対象値あり
						// Category 5 at 10%: the tax field mKzUrg5_Zei10 is tested alongside the
						// Nuki and Komi amounts, so tax entered with both base amounts at zero
						// still gives true.
						return true;
					}
				}
				// 事業６の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Six)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg6_Nuki10 != 0 || taxInfo.mKzUrg6_Komi10 != 0 || taxInfo.mItakuTesu6_10 != 0 || taxInfo.mKzUrg6_Zei10 != 0 ||
						taxInfo.mKzUrgHen6_Zei10 != 0 || taxInfo.mKzUrgHen6_Nuki10 != 0 || taxInfo.mKzUrgHen6_Komi10 != 0)
					{	// 対象値あり
						// Category 6 at 10%: if jigyou is none of One to Six, every category test
						// in this block is skipped and the block's closing return false answers.
						return true;
					}
				}

				// どの事業でも対象なしの場合
				return false;
			}

			// 消費税8%(軽減)の場合
			if (zeiritu == S_SIWAKE.TaxRate.Percent8K)
			{
				// 事業１の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.One)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg1_Nuki8K != 0 || taxInfo.mKzUrg1_Komi8K != 0 || taxInfo.mItakuTesu1_8K != 0 || taxInfo.mKzUrg1_Zei8K != 0 ||
						taxInfo.mKzUrgHen1_Zei8K != 0 || taxInfo.mKzUrgHen1_Nuki8K != 0 || taxInfo.mKzUrgHen1_Komi8K != 0)
					{	// 対象値あり
						// Category 1 at 8K: this block mirrors the 10% block field for field with
						// the suffix 8K. Once a rate block matches, control never reaches the
						// later rates because the block ends with its own return.
						return true;
					}
				}
				// 事業２の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Two)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg2_Nuki8K != 0 || taxInfo.mKzUrg2_Komi8K != 0 || taxInfo.mItakuTesu2_8K != 0 || taxInfo.mKzUrg2_Zei8K != 0 ||
						taxInfo.mKzUrgHen2_Zei8K != 0 || taxInfo.mKzUrgHen2_Nuki8K != 0 || taxInfo.mKzUrgHen2_Komi8K != 0)
					{	// 対象値あり
						// Category 2 at 8K: with zeiritu Percent8K, jigyou Two and mKzUrg2_Nuki8K
						// = 20,000, the first operand is nonzero, the rest are not read, and the
						// method returns true.
						return true;
					}
				}
				// 事業３の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Three)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg3_Nuki8K != 0 || taxInfo.mKzUrg3_Komi8K != 0 || taxInfo.mItakuTesu3_8K != 0 || taxInfo.mKzUrg3_Zei8K != 0 ||
						taxInfo.mKzUrgHen3_Zei8K != 0 || taxInfo.mKzUrgHen3_Nuki8K != 0 || taxInfo.mKzUrgHen3_Komi8K != 0)
					{	// 対象値あり
						// Category 3 at 8K: each of the thirty tests (five rates by six
						// categories) uses the same seven kinds of field, so adding an amount kind
						// means extending all thirty alike.
						return true;
					}
				}
				// 事業４の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Four)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg4_Nuki8K != 0 || taxInfo.mKzUrg4_Komi8K != 0 || taxInfo.mItakuTesu4_8K != 0 || taxInfo.mKzUrg4_Zei8K != 0 ||
						taxInfo.mKzUrgHen4_Zei8K != 0 || taxInfo.mKzUrgHen4_Nuki8K != 0 || taxInfo.mKzUrgHen4_Komi8K != 0)
					{	// 対象値あり
						// Category 4 at 8K: Percent8K and Percent8 are separate enum values with
						// separate fields, so amounts under the plain 8 suffix never count here.
						return true;
					}
				}
				// 事業５の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Five)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg5_Nuki8K != 0 || taxInfo.mKzUrg5_Komi8K != 0 || taxInfo.mItakuTesu5_8K != 0 || taxInfo.mKzUrg5_Zei8K != 0 ||
						taxInfo.mKzUrgHen5_Zei8K != 0 || taxInfo.mKzUrgHen5_Nuki8K != 0 || taxInfo.mKzUrgHen5_Komi8K != 0)
					{	// 対象値あり
						// Category 5 at 8K: a nonzero mItakuTesu5_8K alone is enough for true,
						// even when no sales or returns are entered.
						return true;
					}
				}
				// 事業６の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Six)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg6_Nuki8K != 0 || taxInfo.mKzUrg6_Komi8K != 0 || taxInfo.mItakuTesu6_8K != 0 || taxInfo.mKzUrg6_Zei8K != 0 ||
						taxInfo.mKzUrgHen6_Zei8K != 0 || taxInfo.mKzUrgHen6_Nuki8K != 0 || taxInfo.mKzUrgHen6_Komi8K != 0)
					{	// 対象値あり
						// Category 6 at 8K: falling past this test means the chosen category had
						// all seven 8K fields at zero.
						return true;
					}
				}

				// どの事業でも対象なしの場合
				return false;
			}

			// 消費税8%の場合
			if (zeiritu == S_SIWAKE.TaxRate.Percent8)
			{
				// 事業１の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.One)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg1_Nuki8 != 0 || taxInfo.mKzUrg1_Komi8 != 0 || taxInfo.mItakuTesu1_8 != 0 || taxInfo.mKzUrg1_Zei8 != 0 ||
						taxInfo.mKzUrgHen1_Zei8 != 0 || taxInfo.mKzUrgHen1_Nuki8 != 0 || taxInfo.mKzUrgHen1_Komi8 != 0)
					{	// 対象値あり
						// Category 1 at 8%: this is reached only when zeiritu matched neither
						// Percent10 nor Percent8K.
						return true;
					}
				}
				// 事業２の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Two)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg2_Nuki8 != 0 || taxInfo.mKzUrg2_Komi8 != 0 || taxInfo.mItakuTesu2_8 != 0 || taxInfo.mKzUrg2_Zei8 != 0 ||
						taxInfo.mKzUrgHen2_Zei8 != 0 || taxInfo.mKzUrgHen2_Nuki8 != 0 || taxInfo.mKzUrgHen2_Komi8 != 0)
					{	// 対象値あり
						// Category 2 at 8%: with jigyou Two and all seven suffix-8 fields at 0,
						// this test fails, the later category tests cannot match, and the block
						// returns false.
						return true;
					}
				}
				// 事業３の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Three)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg3_Nuki8 != 0 || taxInfo.mKzUrg3_Komi8 != 0 || taxInfo.mItakuTesu3_8 != 0 || taxInfo.mKzUrg3_Zei8 != 0 ||
						taxInfo.mKzUrgHen3_Zei8 != 0 || taxInfo.mKzUrgHen3_Nuki8 != 0 || taxInfo.mKzUrgHen3_Komi8 != 0)
					{	// 対象値あり
						// Category 3 at 8%: the three returns fields (mKzUrgHen3_*) are enough on
						// their own, so no sales amount is needed for true.
						return true;
					}
				}
				// 事業４の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Four)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg4_Nuki8 != 0 || taxInfo.mKzUrg4_Komi8 != 0 || taxInfo.mItakuTesu4_8 != 0 || taxInfo.mKzUrg4_Zei8 != 0 ||
						taxInfo.mKzUrgHen4_Zei8 != 0 || taxInfo.mKzUrgHen4_Nuki8 != 0 || taxInfo.mKzUrgHen4_Komi8 != 0)
					{	// 対象値あり
						// Category 4 at 8%: nothing in taxInfo is written, so repeated calls with
						// the same inputs give the same answer.
						return true;
					}
				}
				// 事業５の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Five)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg5_Nuki8 != 0 || taxInfo.mKzUrg5_Komi8 != 0 || taxInfo.mItakuTesu5_8 != 0 || taxInfo.mKzUrg5_Zei8 != 0 ||
						taxInfo.mKzUrgHen5_Zei8 != 0 || taxInfo.mKzUrgHen5_Nuki8 != 0 || taxInfo.mKzUrgHen5_Komi8 != 0)
					{	// 対象値あり
						// Category 5 at 8%: the result only says that something was entered, not
						// which field or how much.
						return true;
					}
				}
				// 事業６の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Six)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg6_Nuki8 != 0 || taxInfo.mKzUrg6_Komi8 != 0 || taxInfo.mItakuTesu6_8 != 0 || taxInfo.mKzUrg6_Zei8 != 0 ||
						taxInfo.mKzUrgHen6_Zei8 != 0 || taxInfo.mKzUrgHen6_Nuki8 != 0 || taxInfo.mKzUrgHen6_Komi8 != 0)
					{	// 対象値あり
						// Category 6 at 8%: this is the last test for this rate before the block's
						// return false.
						return true;
					}
				}

				// どの事業でも対象なしの場合
				return false;
			}

			// 消費税5%の場合
			if (zeiritu == S_SIWAKE.TaxRate.Percent5)
			{
				// 事業１の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.One)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg1_Nuki5 != 0 || taxInfo.mKzUrg1_Komi5 != 0 || taxInfo.mItakuTesu1_5 != 0 || taxInfo.mKzUrg1_Zei5 != 0 ||
						taxInfo.mKzUrgHen1_Zei5 != 0 || taxInfo.mKzUrgHen1_Nuki5 != 0 || taxInfo.mKzUrgHen1_Komi5 != 0)
					{	// 対象値あり
						// Category 1 at 5%: this block comes after the 10%, 8K and 8 blocks, but
						// every block compares zeiritu for equality, so that order does not change
						// the outcome.
						return true;
					}
				}
				// 事業２の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Two)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg2_Nuki5 != 0 || taxInfo.mKzUrg2_Komi5 != 0 || taxInfo.mItakuTesu2_5 != 0 || taxInfo.mKzUrg2_Zei5 != 0 ||
						taxInfo.mKzUrgHen2_Zei5 != 0 || taxInfo.mKzUrgHen2_Nuki5 != 0 || taxInfo.mKzUrgHen2_Komi5 != 0)
					{	// 対象値あり
						// Category 2 at 5%: mKzUrgHen2_Zei5 = 250 with every other field at zero
						// returns true here.
						return true;
					}
				}
				// 事業３の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Three)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg3_Nuki5 != 0 || taxInfo.mKzUrg3_Komi5 != 0 || taxInfo.mItakuTesu3_5 != 0 || taxInfo.mKzUrg3_Zei5 != 0 ||
						taxInfo.mKzUrgHen3_Zei5 != 0 || taxInfo.mKzUrgHen3_Nuki5 != 0 || taxInfo.mKzUrgHen3_Komi5 != 0)
					{	// 対象値あり
						// Category 3 at 5%: this uses the same seven-field test as the other
						// rates, differing only in the suffix 5.
						return true;
					}
				}
				// 事業４の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Four)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg4_Nuki5 != 0 || taxInfo.mKzUrg4_Komi5 != 0 || taxInfo.mItakuTesu4_5 != 0 || taxInfo.mKzUrg4_Zei5 != 0 ||
						taxInfo.mKzUrgHen4_Zei5 != 0 || taxInfo.mKzUrgHen4_Nuki5 != 0 || taxInfo.mKzUrgHen4_Komi5 != 0)
					{	// 対象値あり
						// Category 4 at 5%: only the suffix-5 fields of category 4 decide this
						// case.
						return true;
					}
				}
				// 事業５の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Five)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg5_Nuki5 != 0 || taxInfo.mKzUrg5_Komi5 != 0 || taxInfo.mItakuTesu5_5 != 0 || taxInfo.mKzUrg5_Zei5 != 0 ||
						taxInfo.mKzUrgHen5_Zei5 != 0 || taxInfo.mKzUrgHen5_Nuki5 != 0 || taxInfo.mKzUrgHen5_Komi5 != 0)
					{	// 対象値あり
						// Category 5 at 5%: any nonzero value among the seven fields gives true.
						return true;
					}
				}
				// 事業６の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Six)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg6_Nuki5 != 0 || taxInfo.mKzUrg6_Komi5 != 0 || taxInfo.mItakuTesu6_5 != 0 || taxInfo.mKzUrg6_Zei5 != 0 ||
						taxInfo.mKzUrgHen6_Zei5 != 0 || taxInfo.mKzUrgHen6_Nuki5 != 0 || taxInfo.mKzUrgHen6_Komi5 != 0)
					{	// 対象値あり
						// Category 6 at 5%: this is the last test before the 5% block returns
						// false.
						return true;
					}
				}

				// どの事業でも対象なしの場合
				return false;
			}

			// 消費税3%の場合
			if (zeiritu == S_SIWAKE.TaxRate.Percent3)
			{
				// 事業１の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.One)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg1_Nuki3 != 0 || taxInfo.mKzUrg1_Komi3 != 0 || taxInfo.mItakuTesu1_3 != 0 || taxInfo.mKzUrg1_Zei3 != 0 ||
						taxInfo.mKzUrgHen1_Zei3 != 0 || taxInfo.mKzUrgHen1_Nuki3 != 0 || taxInfo.mKzUrgHen1_Komi3 != 0)
					{	// 対象値あり
						// Category 1 at 3%: this is the last rate block, reached only when zeiritu
						// matched none of the four earlier rates.
						return true;
					}
				}
				// 事業２の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Two)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg2_Nuki3 != 0 || taxInfo.mKzUrg2_Komi3 != 0 || taxInfo.mItakuTesu2_3 != 0 || taxInfo.mKzUrg2_Zei3 != 0 ||
						taxInfo.mKzUrgHen2_Zei3 != 0 || taxInfo.mKzUrgHen2_Nuki3 != 0 || taxInfo.mKzUrgHen2_Komi3 != 0)
					{	// 対象値あり
						// Category 2 at 3%: this uses the same seven kinds of field with the
						// suffix 3.
						return true;
					}
				}
				// 事業３の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Three)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg3_Nuki3 != 0 || taxInfo.mKzUrg3_Komi3 != 0 || taxInfo.mItakuTesu3_3 != 0 || taxInfo.mKzUrg3_Zei3 != 0 ||
						taxInfo.mKzUrgHen3_Zei3 != 0 || taxInfo.mKzUrgHen3_Nuki3 != 0 || taxInfo.mKzUrgHen3_Komi3 != 0)
					{	// 対象値あり
						// Category 3 at 3%: a nonzero value in sales, commission, tax or returns
						// alone gives true.
						return true;
					}
				}
				// 事業４の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Four)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg4_Nuki3 != 0 || taxInfo.mKzUrg4_Komi3 != 0 || taxInfo.mItakuTesu4_3 != 0 || taxInfo.mKzUrg4_Zei3 != 0 ||
						taxInfo.mKzUrgHen4_Zei3 != 0 || taxInfo.mKzUrgHen4_Nuki3 != 0 || taxInfo.mKzUrgHen4_Komi3 != 0)
					{	// 対象値あり
						// Category 4 at 3%: amounts under other suffixes are ignored here.
						return true;
					}
				}
				// 事業５の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Five)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg5_Nuki3 != 0 || taxInfo.mKzUrg5_Komi3 != 0 || taxInfo.mItakuTesu5_3 != 0 || taxInfo.mKzUrg5_Zei3 != 0 ||
						taxInfo.mKzUrgHen5_Zei3 != 0 || taxInfo.mKzUrgHen5_Nuki3 != 0 || taxInfo.mKzUrgHen5_Komi3 != 0)
					{	// 対象値あり
						// Category 5 at 3%: any single nonzero field is enough for true.
						return true;
					}
				}
				// 事業６の場合
				if (jigyou == SZeiCondInfo.JigyoKbnValue.Six)
				{
					// 課税売上・返品等対価に係る税額を控除しない事業区分の税抜・税額が入力されているかどうか
					if (taxInfo.mKzUrg6_Nuki3 != 0 || taxInfo.mKzUrg6_Komi3 != 0 || taxInfo.mItakuTesu6_3 != 0 || taxInfo.mKzUrg6_Zei3 != 0 ||
						taxInfo.mKzUrgHen6_Zei3 != 0 || taxInfo.mKzUrgHen6_Nuki3 != 0 || taxInfo.mKzUrgHen6_Komi3 != 0)
					{	// 対象値あり
						// Category 6 at 3%: this is the last category test of the last rate.
						return true;
					}
				}

				// どの事業でも対象なしの場合
				return false;
			}

			// This line is reached only when zeiritu is none of Percent10, Percent8K, Percent8,
			// Percent5 or Percent3. Such a rate gives false whatever taxInfo holds, and no field
			// is read.
			return false;
		}

		// 20140508 2014年度改正対応 ここまで
	}
}
