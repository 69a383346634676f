/*
 * Fills the Fuhyo4_1After2023 and Fuhyo4_2After2023 detail rows of a consumption-tax return from
 * the amounts in taxInfo, setting per-rate amounts in kin slots, their visibility flags and the
 * row totals. Fuhyo41 uses kin[3] for the 10% column and kin[4] for the reduced 8% column. Fuhyo42
 * is written only when IsKeikaSochi is set; it uses kin[0], kin[1] and kin[2] for 3%, 5% and 8%,
 * and its row totals feed Fuhyo41's kyuZeiRituTotal. The base rows 0–1 and tax rows 2, 3, 5 and 6
 * come first, by one of two formula sets chosen by IsUriageTumiage, with UseUrgTokurei
 * substituting special-case figures. CalcFuhyo5 and CalcFuhyo5_3 then run, row 4 is copied back
 * from their results, rows 7 to 20 are derived, and the totals of rows 2, 3 and 5 are pushed into
 * Fuhyo5 rows 1–3.
 */
using calcshohizei.DataAccess;
using System.Xml.Serialization;

namespace calcshohizei.SZEI2310
{
	// 申告書作成のメイン

	public partial class SZeiShinkoku : SZeiShinkokuBase
	{
		/// <summary>
		/// Writes only into shinkokuDat and returns nothing. It reads rows of Fuhyo5_1After2023 and
		/// Fuhyo5_2After2023 after calling CalcFuhyo5 and CalcFuhyo5_3 part-way through, so those
		/// two calls must stay after rows 2, 3 and 5 are filled and before row 4 is read. Row
		/// indexes go up to 20 in Fuhyo41 and 18 in Fuhyo42, so both detail arrays must be at least
		/// that long.
		/// </summary>
		private void CalcFuhyo4(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
		{
			// Scratch values that are reused for every row, one per rate column, so each one holds
			// only the most recent row's figure.
			decimal TmpZei10 = 0, TmpZei8K = 0, TmpZei8 = 0, TmpZei5 = 0, TmpZei3 = 0;
			decimal TmpWork10 = 0, TmpWork8K = 0, TmpWorkKyu = 0;
			// The Kazei pair ends up rounded with SetRound(-3) and goes to row 0; the Taika pair
			// keeps the sum from before that rounding and goes to row 1.
			decimal TokKazeiHyoujun = 0, TokKazeiKeigen = 0, TokTaikaHyoujun = 0, TokTaikaKeigen = 0;
			decimal TmpSum = 0;
			// Set later, once row 4 has been copied from Fuhyo5. It is true when the per-rate
			// amounts of row 4 do not add up to the row 4 total.
			bool KyuzeiDiff = false;

			// Aliases into shinkokuDat, so every write through Fuhyo41 and Fuhyo42 changes the
			// report itself.
			var Fuhyo41 = shinkokuDat.Fuhyo4_1After2023.details;
			var Fuhyo42 = shinkokuDat.Fuhyo4_2After2023.details;

			// Filled by CalcKani only when UseUrgTokurei10Days is true. The UseUrgTokurei branches
			// further down read its KashidaoreKaisyu, JigyoGoukei.UriageHenkan and Kashidaore
			// figures, so whatever those hold is what ends up in rows 3, 5 and 6.
			TokureiOutputKani Tokubetu = new TokureiOutputKani();

			//特例計算
			if (taxInfo.UseUrgTokurei10Days == true)
			{//10営業日
				// Passed by ref so that CalcKani can fill or replace the instance created just
				// above.
				CalcTokureiForFuhyo.CalcKani(SZeiTokureiCalcParam.TokureiUriage10DaysKani, ref Tokubetu);
			}

			// The special case replaces the kind-based sums for both Fuhyo41 base rows (0 and 1)
			// with figures built from the 10-business-day parameters.
			if (taxInfo.UseUrgTokurei)
			{//緊急特例
				decimal TmpTmp = 0;

				//10営業日
				ST10Ei TmpK10 = CalcTokureiHelper.CalcTokureiUriage10DaysKani(SZeiTokureiCalcParam);
				TokKazeiKeigen = TmpK10.mKei10;
				TokKazeiHyoujun = TmpK10.mKei11;
				((object)shinkokuDat as SZeiReport).PaperTokureiUriage10Days.SetDetails(SZeiTokureiCalcParam.TokureiUriage10DaysKani, TmpK10);

				// Adds the six period amounts and then strips tax at 100/110. For example, a sum
				// of 110,000 gives 100,000, which is rounded and added to mKei11. Taika keeps that
				// sum, and Kazei gets it again after SetRound(-3).
				TmpSum = SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU1 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU2 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU3 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU4 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU5 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU6;
				TmpTmp = TmpSum * (100) / (110);
				TmpTmp = SZeiShinkokuBase.SetRound(TmpTmp, 2, 0);
				TokKazeiHyoujun = TokTaikaHyoujun = TokKazeiHyoujun + TmpTmp;
				TokKazeiHyoujun = SZeiShinkokuBase.SetRound(TokKazeiHyoujun, 2, -3);

				// Works the same way for the reduced column, at 100/108. A sum of 108,000 gives
				// 100,000 before rounding.
				TmpSum = SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU1 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU2 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU3 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU4 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU5 + SZeiTokureiCalcParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU6;
				TmpTmp = TmpSum * (100) / (108);
				TmpTmp = SZeiShinkokuBase.SetRound(TmpTmp, 2, 0);
				TokKazeiKeigen = TokTaikaKeigen = TokKazeiKeigen + TmpTmp;
				TokKazeiKeigen = SZeiShinkokuBase.SetRound(TokKazeiKeigen, 2, -3);
			}

			// The second argument picks one of kinds 0–6 and the third picks the rate: 3 for the
			// 10% column, 4 for reduced 8%, 2 for 8%, 1 for 5% and 0 for 3%. Kinds 0–3 feed the
			// base rows, and kinds 4–6 feed row 5.
			decimal Sy10_0 = GetSyubetuAmount(taxInfo, 0, 3);
			decimal Sy10_1 = GetSyubetuAmount(taxInfo, 1, 3);
			decimal Sy10_2 = GetSyubetuAmount(taxInfo, 2, 3);
			decimal Sy10_3 = GetSyubetuAmount(taxInfo, 3, 3);
			decimal Sy10_4 = GetSyubetuAmount(taxInfo, 4, 3);
			decimal Sy10_5 = GetSyubetuAmount(taxInfo, 5, 3);
			decimal Sy10_6 = GetSyubetuAmount(taxInfo, 6, 3);

			// These are the same seven kinds for the reduced 8% column, which lands in Fuhyo41
			// kin[4].
			decimal Sy8K_0 = GetSyubetuAmount(taxInfo, 0, 4);
			decimal Sy8K_1 = GetSyubetuAmount(taxInfo, 1, 4);
			decimal Sy8K_2 = GetSyubetuAmount(taxInfo, 2, 4);
			decimal Sy8K_3 = GetSyubetuAmount(taxInfo, 3, 4);
			decimal Sy8K_4 = GetSyubetuAmount(taxInfo, 4, 4);
			decimal Sy8K_5 = GetSyubetuAmount(taxInfo, 5, 4);
			decimal Sy8K_6 = GetSyubetuAmount(taxInfo, 6, 4);

			// These three blocks (8%, 5% and 3%) are read only inside the IsKeikaSochi branches.
			decimal Sy8_0 = GetSyubetuAmount(taxInfo, 0, 2);
			decimal Sy8_1 = GetSyubetuAmount(taxInfo, 1, 2);
			decimal Sy8_2 = GetSyubetuAmount(taxInfo, 2, 2);
			decimal Sy8_3 = GetSyubetuAmount(taxInfo, 3, 2);
			decimal Sy8_4 = GetSyubetuAmount(taxInfo, 4, 2);
			decimal Sy8_5 = GetSyubetuAmount(taxInfo, 5, 2);
			decimal Sy8_6 = GetSyubetuAmount(taxInfo, 6, 2);

			decimal Sy5_0 = GetSyubetuAmount(taxInfo, 0, 1);
			decimal Sy5_1 = GetSyubetuAmount(taxInfo, 1, 1);
			decimal Sy5_2 = GetSyubetuAmount(taxInfo, 2, 1);
			decimal Sy5_3 = GetSyubetuAmount(taxInfo, 3, 1);
			decimal Sy5_4 = GetSyubetuAmount(taxInfo, 4, 1);
			decimal Sy5_5 = GetSyubetuAmount(taxInfo, 5, 1);
			decimal Sy5_6 = GetSyubetuAmount(taxInfo, 6, 1);

			decimal Sy3_0 = GetSyubetuAmount(taxInfo, 0, 0);
			decimal Sy3_1 = GetSyubetuAmount(taxInfo, 1, 0);
			decimal Sy3_2 = GetSyubetuAmount(taxInfo, 2, 0);
			decimal Sy3_3 = GetSyubetuAmount(taxInfo, 3, 0);
			decimal Sy3_4 = GetSyubetuAmount(taxInfo, 4, 0);
			decimal Sy3_5 = GetSyubetuAmount(taxInfo, 5, 0);
			decimal Sy3_6 = GetSyubetuAmount(taxInfo, 6, 0);

			// This first formula set treats every kind as a tax-inclusive amount. The else branch
			// instead adds kind 0 as it is, and computes tax from kind 1 and kind 5 directly.
			if (taxInfo.IsUriageTumiage == false)
			{
				// Row 1 takes the unrounded special-case sums, and row 0 later takes the rounded
				// ones.
				if (taxInfo.UseUrgTokurei)
				{
					Fuhyo41[1].kin[3] = TokTaikaHyoujun;
					Fuhyo41[1].SetVisible(S_SIWAKE.TaxRate.Percent10);

					Fuhyo41[1].kin[4] = TokTaikaKeigen;
					Fuhyo41[1].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				}
				else
				{
					//１０％
					TmpZei10 = (Sy10_0 + Sy10_1 + Sy10_2 - Sy10_3) * (100) / (110);
					// The base is kinds 0+1+2 minus kind 3, with tax removed. For example,
					// (1,100,000 + 0 + 0 − 110,000) × 100/110 = 900,000.
					TmpZei10 = SZeiShinkokuBase.SetRound(TmpZei10, 2, 0);
					Fuhyo41[1].kin[3] = TmpZei10;
					Fuhyo41[1].SetVisible(S_SIWAKE.TaxRate.Percent10);

					//軽８
					TmpZei8K = (Sy8K_0 + Sy8K_1 + Sy8K_2 - Sy8K_3) * (100) / (108);
					TmpZei8K = SZeiShinkokuBase.SetRound(TmpZei8K, 2, 0);
					Fuhyo41[1].kin[4] = TmpZei8K;
					Fuhyo41[1].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				}

				// The older-rate columns of Fuhyo42 are filled only under IsKeikaSochi, and
				// otherwise they keep whatever they already held.
				if (taxInfo.IsKeikaSochi)
				{
					// Same pattern at each rate's own divisor: 108 for 8%, 105 for 5% and 103 for
					// 3%.
					TmpZei8 = (Sy8_0 + Sy8_1 + Sy8_2 - Sy8_3) * (100) / (108);
					TmpZei8 = SZeiShinkokuBase.SetRound(TmpZei8, 2, 0);
					Fuhyo42[1].kin[2] = TmpZei8;
					Fuhyo42[1].SetVisible(S_SIWAKE.TaxRate.Percent8);

					TmpZei5 = (Sy5_0 + Sy5_1 + Sy5_2 - Sy5_3) * (100) / (105);
					TmpZei5 = SZeiShinkokuBase.SetRound(TmpZei5, 2, 0);
					Fuhyo42[1].kin[1] = TmpZei5;
					Fuhyo42[1].SetVisible(S_SIWAKE.TaxRate.Percent5);

					TmpZei3 = (Sy3_0 + Sy3_1 + Sy3_2 - Sy3_3) * (100) / (103);
					TmpZei3 = SZeiShinkokuBase.SetRound(TmpZei3, 2, 0);
					Fuhyo42[1].kin[0] = TmpZei3;
					Fuhyo42[1].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}

				// Row 0 is the base after the second rounding. In the special case it comes
				// straight from the rounded Kazei figures computed above.
				if (taxInfo.UseUrgTokurei)
				{
					Fuhyo41[0].kin[3] = TokKazeiHyoujun;
					Fuhyo41[0].SetVisible(S_SIWAKE.TaxRate.Percent10);

					Fuhyo41[0].kin[4] = TokKazeiKeigen;
					Fuhyo41[0].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				}
				else
				{
					// Row 0 is derived from row 1 with a second SetRound using -3, so row 1 must
					// be written first.
					TmpZei10 = Fuhyo41[1].kin[3];
					TmpZei10 = SZeiShinkokuBase.SetRound(TmpZei10, 2, -3);
					Fuhyo41[0].kin[3] = TmpZei10;
					Fuhyo41[0].SetVisible(S_SIWAKE.TaxRate.Percent10);

					TmpZei8K = Fuhyo41[1].kin[4];
					TmpZei8K = SZeiShinkokuBase.SetRound(TmpZei8K, 2, -3);
					Fuhyo41[0].kin[4] = TmpZei8K;
					Fuhyo41[0].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				}

				if (taxInfo.IsKeikaSochi)
				{
					TmpZei8 = Fuhyo42[1].kin[2];
					TmpZei8 = SZeiShinkokuBase.SetRound(TmpZei8, 2, -3);
					Fuhyo42[0].kin[2] = TmpZei8;
					Fuhyo42[0].SetVisible(S_SIWAKE.TaxRate.Percent8);

					TmpZei5 = Fuhyo42[1].kin[1];
					TmpZei5 = SZeiShinkokuBase.SetRound(TmpZei5, 2, -3);
					Fuhyo42[0].kin[1] = TmpZei5;
					Fuhyo42[0].SetVisible(S_SIWAKE.TaxRate.Percent5);

					TmpZei3 = Fuhyo42[1].kin[0];
					TmpZei3 = SZeiShinkokuBase.SetRound(TmpZei3, 2, -3);
					Fuhyo42[0].kin[0] = TmpZei3;
					Fuhyo42[0].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}

				// Tax on row 0 at 78/1000. For example, a row 0 value of 900,000 gives 70,200,
				// which is written to row 2.
				TmpZei10 = Fuhyo41[0].kin[3];
				TmpZei10 = TmpZei10 * (78) / (1000);
				TmpZei10 = SZeiShinkokuBase.SetRound(TmpZei10, 2, 0);
				Fuhyo41[2].kin[3] = TmpZei10;
				Fuhyo41[2].SetVisible(S_SIWAKE.TaxRate.Percent10);

				TmpZei8K = Fuhyo41[0].kin[4];
				// The reduced column uses 624/10000. For example, 100,000 gives 6,240.
				TmpZei8K = TmpZei8K * (624) / (10000);
				TmpZei8K = SZeiShinkokuBase.SetRound(TmpZei8K, 2, 0);
				Fuhyo41[2].kin[4] = TmpZei8K;
				Fuhyo41[2].SetVisible(S_SIWAKE.TaxRate.Percent8K);

				if (taxInfo.IsKeikaSochi)
				{
					// Older rates use 63/1000, 4/100 and 3/100 on their row 0 bases. For example,
					// 100,000 gives 6,300, 4,000 and 3,000.
					TmpZei8 = Fuhyo42[0].kin[2];
					TmpZei8 = TmpZei8 * (63) / (1000);
					TmpZei8 = SZeiShinkokuBase.SetRound(TmpZei8, 2, 0);
					Fuhyo42[2].kin[2] = TmpZei8;
					Fuhyo42[2].SetVisible(S_SIWAKE.TaxRate.Percent8);

					TmpZei5 = Fuhyo42[0].kin[1];
					TmpZei5 = TmpZei5 * (4) / (100);
					TmpZei5 = SZeiShinkokuBase.SetRound(TmpZei5, 2, 0);
					Fuhyo42[2].kin[1] = TmpZei5;
					Fuhyo42[2].SetVisible(S_SIWAKE.TaxRate.Percent5);

					TmpZei3 = Fuhyo42[0].kin[0];
					TmpZei3 = TmpZei3 * (3) / (100);
					TmpZei3 = SZeiShinkokuBase.SetRound(TmpZei3, 2, 0);
					Fuhyo42[2].kin[0] = TmpZei3;
					Fuhyo42[2].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}

				// In the special case, row 3 takes the Kashidaore-recovery tax from Tokubetu as it
				// is, and no ZeiCalc call is made.
				if (taxInfo.UseUrgTokurei)
				{
					TmpZei10 = Tokubetu.KashidaoreKaisyu.Hyoujun10.Zei;
				}
				else
				{
					// The Nuki, Zei and Komi amounts are added together and handed to ZeiCalc with
					// the pair 78 and 1100. The other rates use 624/10800, 63/1080, 4/105 and
					// 3/103.
					TmpZei10 = taxInfo.mKasi_Kai_Nuki10 + taxInfo.mKasi_Kai_Zei10 + taxInfo.mKasi_Kai_Komi10;
					TmpZei10 = ZeiCalc(TmpZei10, 78, 1100);
				}
				Fuhyo41[3].kin[3] = TmpZei10;
				Fuhyo41[3].SetVisible(S_SIWAKE.TaxRate.Percent10);

				//軽減８％
				if (taxInfo.UseUrgTokurei)
				{
					TmpZei8K = Tokubetu.KashidaoreKaisyu.Keigen8.Zei;
				}
				else
				{
					TmpZei8K = taxInfo.mKasi_Kai_Nuki8K + taxInfo.mKasi_Kai_Zei8K + taxInfo.mKasi_Kai_Komi8K;
					TmpZei8K = ZeiCalc(TmpZei8K, 624, 10800);
				}
				Fuhyo41[3].kin[4] = TmpZei8K;
				Fuhyo41[3].SetVisible(S_SIWAKE.TaxRate.Percent8K);

				if (taxInfo.IsKeikaSochi)
				{
					//標準８％
					TmpZei8 = taxInfo.mKasi_Kai_Nuki8 + taxInfo.mKasi_Kai_Zei8 + taxInfo.mKasi_Kai_Komi8;
					TmpZei8 = ZeiCalc(TmpZei8, 63, 1080);
					Fuhyo42[3].kin[2] = TmpZei8;
					Fuhyo42[3].SetVisible(S_SIWAKE.TaxRate.Percent8);

					//標準5％
					TmpZei5 = taxInfo.mKasi_Kai_Nuki5 + taxInfo.mKasi_Kai_Zei5 + taxInfo.mKasi_Kai_Komi5;
					TmpZei5 = ZeiCalc(TmpZei5, 4, 105);
					Fuhyo42[3].kin[1] = TmpZei5;
					Fuhyo42[3].SetVisible(S_SIWAKE.TaxRate.Percent5);

					TmpZei3 = taxInfo.mKasi_Kai_Nuki3 + taxInfo.mKasi_Kai_Zei3 + taxInfo.mKasi_Kai_Komi3;
					TmpZei3 = ZeiCalc(TmpZei3, 3, 103);
					Fuhyo42[3].kin[0] = TmpZei3;
					Fuhyo42[3].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}

				// Row 5 in the special case comes from Tokubetu's UriageHenkan figures.
				if (taxInfo.UseUrgTokurei)
				{
					TmpZei10 = Tokubetu.JigyoGoukei.UriageHenkan.Hyoujun10.Zei;
				}
				else
				{
					// Otherwise, row 5 is kinds 4, 5 and 6 together, passed through ZeiCalc with
					// the same ratio pair as row 3.
					TmpZei10 = ZeiCalc((Sy10_4 + Sy10_5 + Sy10_6), 78, 1100);
				}
				Fuhyo41[5].kin[3] = TmpZei10;
				Fuhyo41[5].SetVisible(S_SIWAKE.TaxRate.Percent10);

				if (taxInfo.UseUrgTokurei)
				{
					TmpZei8K = Tokubetu.JigyoGoukei.UriageHenkan.Keigen8.Zei;
				}
				else
				{
					TmpZei8K = ZeiCalc((Sy8K_4 + Sy8K_5 + Sy8K_6), 624, 10800);
				}
				Fuhyo41[5].kin[4] = TmpZei8K;
				Fuhyo41[5].SetVisible(S_SIWAKE.TaxRate.Percent8K);

				if (taxInfo.IsKeikaSochi)
				{
					//標準８％
					TmpZei8 = ZeiCalc((Sy8_4 + Sy8_5 + Sy8_6), 63, 1080);
					Fuhyo42[5].kin[2] = TmpZei8;
					Fuhyo42[5].SetVisible(S_SIWAKE.TaxRate.Percent8);

					//標準5％
					TmpZei5 = ZeiCalc((Sy5_4 + Sy5_5 + Sy5_6), 4, 105);
					Fuhyo42[5].kin[1] = TmpZei5;
					Fuhyo42[5].SetVisible(S_SIWAKE.TaxRate.Percent5);

					TmpZei3 = ZeiCalc((Sy3_4 + Sy3_5 + Sy3_6), 3, 103);
					Fuhyo42[5].kin[0] = TmpZei3;
					Fuhyo42[5].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}

				// Row 6 follows the same layout as row 3, but uses the Kashidaore amounts and the
				// mKasi_Son fields instead of the recovery amounts.
				if (taxInfo.UseUrgTokurei)
				{
					TmpZei10 = Tokubetu.Kashidaore.Hyoujun10.Zei;
				}
				else
				{
					TmpZei10 = taxInfo.mKasi_Son_Nuki10 + taxInfo.mKasi_Son_Zei10 + taxInfo.mKasi_Son_Komi10;
					TmpZei10 = ZeiCalc(TmpZei10, 78, 1100);
				}
				Fuhyo41[6].kin[3] = TmpZei10;
				Fuhyo41[6].SetVisible(S_SIWAKE.TaxRate.Percent10);

				if (taxInfo.UseUrgTokurei)
				{
					TmpZei8K = Tokubetu.Kashidaore.Keigen8.Zei;
				}
				else
				{
					TmpZei8K = taxInfo.mKasi_Son_Nuki8K + taxInfo.mKasi_Son_Zei8K + taxInfo.mKasi_Son_Komi8K;
					TmpZei8K = ZeiCalc(TmpZei8K, 624, 10800);
				}
				Fuhyo41[6].kin[4] = TmpZei8K;
				Fuhyo41[6].SetVisible(S_SIWAKE.TaxRate.Percent8K);

				if (taxInfo.IsKeikaSochi)
				{
					//標準８％
					TmpZei8 = taxInfo.mKasi_Son_Nuki8 + taxInfo.mKasi_Son_Zei8 + taxInfo.mKasi_Son_Komi8;
					TmpZei8 = ZeiCalc(TmpZei8, 63, 1080);
					Fuhyo42[6].kin[2] = TmpZei8;
					Fuhyo42[6].SetVisible(S_SIWAKE.TaxRate.Percent8);

					//標準5％
					TmpZei5 = taxInfo.mKasi_Son_Nuki5 + taxInfo.mKasi_Son_Zei5 + taxInfo.mKasi_Son_Komi5;
					TmpZei5 = ZeiCalc(TmpZei5, 4, 105);
					Fuhyo42[6].kin[1] = TmpZei5;
					Fuhyo42[6].SetVisible(S_SIWAKE.TaxRate.Percent5);

					TmpZei3 = taxInfo.mKasi_Son_Nuki3 + taxInfo.mKasi_Son_Zei3 + taxInfo.mKasi_Son_Komi3;
					TmpZei3 = ZeiCalc(TmpZei3, 3, 103);
					Fuhyo42[6].kin[0] = TmpZei3;
					Fuhyo42[6].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}
			}
			else
			{
				// In this branch, only kinds 2 and 3 are converted from tax-inclusive amounts, and
				// kind 0 is added as it is. For example, (220,000 − 0) × 100/110 = 200,000, plus
				// kind 0 = 50,000, gives 250,000.
				TmpZei10 = (Sy10_2 - Sy10_3) * (100) / (110);
				TmpZei10 = SZeiShinkokuBase.SetRound(TmpZei10, 2, 0);
				TmpZei10 = TmpZei10 + Sy10_0;
				TmpZei10 = SZeiShinkokuBase.SetRound(TmpZei10, 2, 0);
				Fuhyo41[1].kin[3] = TmpZei10;
				Fuhyo41[1].SetVisible(S_SIWAKE.TaxRate.Percent10);

				TmpZei8K = (Sy8K_2 - Sy8K_3) * (100) / (108);
				TmpZei8K = SZeiShinkokuBase.SetRound(TmpZei8K, 2, 0);
				TmpZei8K = TmpZei8K + Sy8K_0;
				TmpZei8K = SZeiShinkokuBase.SetRound(TmpZei8K, 2, 0);
				Fuhyo41[1].kin[4] = TmpZei8K;
				Fuhyo41[1].SetVisible(S_SIWAKE.TaxRate.Percent8K);

				if (taxInfo.IsKeikaSochi)
				{
					TmpZei8 = (Sy8_2 - Sy8_3) * (100) / (108);
					TmpZei8 = SZeiShinkokuBase.SetRound(TmpZei8, 2, 0);
					TmpZei8 = TmpZei8 + Sy8_0;
					TmpZei8 = SZeiShinkokuBase.SetRound(TmpZei8, 2, 0);
					Fuhyo42[1].kin[2] = TmpZei8;
					Fuhyo42[1].SetVisible(S_SIWAKE.TaxRate.Percent8);

					TmpZei5 = (Sy5_2 - Sy5_3) * (100) / (105);
					TmpZei5 = SZeiShinkokuBase.SetRound(TmpZei5, 2, 0);
					TmpZei5 = TmpZei5 + Sy5_0;
					TmpZei5 = SZeiShinkokuBase.SetRound(TmpZei5, 2, 0);
					Fuhyo42[1].kin[1] = TmpZei5;
					Fuhyo42[1].SetVisible(S_SIWAKE.TaxRate.Percent5);

					TmpZei3 = (Sy3_2 - Sy3_3) * (100) / (103);
					TmpZei3 = SZeiShinkokuBase.SetRound(TmpZei3, 2, 0);
					TmpZei3 = TmpZei3 + Sy3_0;
					TmpZei3 = SZeiShinkokuBase.SetRound(TmpZei3, 2, 0);
					Fuhyo42[1].kin[0] = TmpZei3;
					Fuhyo42[1].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}

				// Row 0 is again row 1 rounded with -3, so the order matters here as in the other
				// branch.
				TmpZei10 = Fuhyo41[1].kin[3];
				TmpZei10 = SZeiShinkokuBase.SetRound(TmpZei10, 2, -3);
				Fuhyo41[0].kin[3] = TmpZei10;
				Fuhyo41[0].SetVisible(S_SIWAKE.TaxRate.Percent10);

				TmpZei8K = Fuhyo41[1].kin[4];
				TmpZei8K = SZeiShinkokuBase.SetRound(TmpZei8K, 2, -3);
				Fuhyo41[0].kin[4] = TmpZei8K;
				Fuhyo41[0].SetVisible(S_SIWAKE.TaxRate.Percent8K);

				if (taxInfo.IsKeikaSochi)
				{
					TmpZei8 = Fuhyo42[1].kin[2];
					TmpZei8 = SZeiShinkokuBase.SetRound(TmpZei8, 2, -3);
					Fuhyo42[0].kin[2] = TmpZei8;
					Fuhyo42[0].SetVisible(S_SIWAKE.TaxRate.Percent8);

					TmpZei5 = Fuhyo42[1].kin[1];
					TmpZei5 = SZeiShinkokuBase.SetRound(TmpZei5, 2, -3);
					Fuhyo42[0].kin[1] = TmpZei5;
					Fuhyo42[0].SetVisible(S_SIWAKE.TaxRate.Percent5);

					TmpZei3 = Fuhyo42[1].kin[0];
					TmpZei3 = SZeiShinkokuBase.SetRound(TmpZei3, 2, -3);
					Fuhyo42[0].kin[0] = TmpZei3;
					Fuhyo42[0].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}

				// Row 2 adds two parts. Kind 1 is taken at 78/100; for example, 10,000 gives
				// 7,800.
				TmpZei10 = Sy10_1;
				TmpZei10 = TmpZei10 * (78) / (100);
				TmpZei10 = SZeiShinkokuBase.SetRound(TmpZei10, 2, 0);

				// The second part is the converted kinds 2−3, rounded with -3 and taxed at
				// 78/1000, just as row 2 is in the other branch.
				TmpWork10 = (Sy10_2 - Sy10_3) * (100) / (110);
				TmpWork10 = SZeiShinkokuBase.SetRound(TmpWork10, 2, -3);
				TmpWork10 = TmpWork10 * (78) / (1000);
				TmpWork10 = SZeiShinkokuBase.SetRound(TmpWork10, 2, 0);

				TmpZei10 = TmpZei10 + TmpWork10;
				TmpZei10 = SZeiShinkokuBase.SetRound(TmpZei10, 2, 0);
				Fuhyo41[2].kin[3] = TmpZei10;
				Fuhyo41[2].SetVisible(S_SIWAKE.TaxRate.Percent10);

				TmpZei8K = Sy8K_1;
				// The reduced column scales kind 1 by 624/800. For example, 8,000 gives 6,240.
				TmpZei8K = TmpZei8K * (624) / (800);
				TmpZei8K = SZeiShinkokuBase.SetRound(TmpZei8K, 2, 0);

				TmpWork8K = (Sy8K_2 - Sy8K_3) * (100) / (108);
				TmpWork8K = SZeiShinkokuBase.SetRound(TmpWork8K, 2, -3);
				TmpWork8K = TmpWork8K * (624) / (10000);
				TmpWork8K = SZeiShinkokuBase.SetRound(TmpWork8K, 2, 0);

				TmpZei8K = TmpZei8K + TmpWork8K;
				TmpZei8K = SZeiShinkokuBase.SetRound(TmpZei8K, 2, 0);
				Fuhyo41[2].kin[4] = TmpZei8K;
				Fuhyo41[2].SetVisible(S_SIWAKE.TaxRate.Percent8K);

				if (taxInfo.IsKeikaSochi)
				{
					TmpZei8 = Sy8_1;
					// Kind 1 at 8% scales by 63/80. For example, 8,000 gives 6,300. Unlike the
					// rows above, the sum is not rounded again after the two parts are added.
					TmpZei8 = TmpZei8 * (63) / (80);
					TmpZei8 = SZeiShinkokuBase.SetRound(TmpZei8, 2, 0);
					TmpWorkKyu = (Sy8_2 - Sy8_3) * (100) / (108);
					TmpWorkKyu = SZeiShinkokuBase.SetRound(TmpWorkKyu, 2, -3);
					TmpWorkKyu = TmpWorkKyu * (63) / (1000);
					TmpWorkKyu = SZeiShinkokuBase.SetRound(TmpWorkKyu, 2, 0);
					TmpZei8 = TmpZei8 + TmpWorkKyu;
					Fuhyo42[2].kin[2] = TmpZei8;
					Fuhyo42[2].SetVisible(S_SIWAKE.TaxRate.Percent8);

					// Kind 1 at 5% scales by 80/100. For example, 5,000 gives 4,000.
					TmpZei5 = Sy5_1 * (80) / (100);
					TmpZei5 = SZeiShinkokuBase.SetRound(TmpZei5, 2, 0);
					TmpWorkKyu = (Sy5_2 - Sy5_3) * (100) / (105);
					TmpWorkKyu = SZeiShinkokuBase.SetRound(TmpWorkKyu, 2, -3);
					TmpWorkKyu = TmpWorkKyu * (4) / (100);
					TmpWorkKyu = SZeiShinkokuBase.SetRound(TmpWorkKyu, 2, 0);
					TmpZei5 = TmpZei5 + TmpWorkKyu;
					Fuhyo42[2].kin[1] = TmpZei5;
					Fuhyo42[2].SetVisible(S_SIWAKE.TaxRate.Percent5);

					// Kind 1 at 3% is added with no scaling and no rounding.
					TmpZei3 = Sy3_1;
					TmpWorkKyu = (Sy3_2 - Sy3_3) * (100) / (103);
					TmpWorkKyu = SZeiShinkokuBase.SetRound(TmpWorkKyu, 2, -3);
					TmpWorkKyu = TmpWorkKyu * (3) / (100);
					TmpWorkKyu = SZeiShinkokuBase.SetRound(TmpWorkKyu, 2, 0);
					TmpZei3 = TmpZei3 + TmpWorkKyu;
					Fuhyo42[2].kin[0] = TmpZei3;
					Fuhyo42[2].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}

				// Row 3 in this branch splits the amounts. The Zei amount is scaled the way kind 1
				// is above, and the Komi amount goes through ZeiCalc. The Nuki amount is not used.
				TmpZei10 = taxInfo.mKasi_Kai_Zei10;
				TmpZei10 = TmpZei10 * (78) / (100);
				TmpZei10 = SZeiShinkokuBase.SetRound(TmpZei10, 2, 0);
				TmpZei10 = TmpZei10 + ZeiCalc(taxInfo.mKasi_Kai_Komi10, 78, 1100);
				TmpZei10 = SZeiShinkokuBase.SetRound(TmpZei10, 2, 0);
				Fuhyo41[3].kin[3] = TmpZei10;
				Fuhyo41[3].SetVisible(S_SIWAKE.TaxRate.Percent10);

				TmpZei8K = taxInfo.mKasi_Kai_Zei8K;
				TmpZei8K = TmpZei8K * (624) / (800);
				TmpZei8K = SZeiShinkokuBase.SetRound(TmpZei8K, 2, 0);
				TmpZei8K = TmpZei8K + ZeiCalc(taxInfo.mKasi_Kai_Komi8K, 624, 10800);
				TmpZei8K = SZeiShinkokuBase.SetRound(TmpZei8K, 2, 0);
				Fuhyo41[3].kin[4] = TmpZei8K;
				Fuhyo41[3].SetVisible(S_SIWAKE.TaxRate.Percent8K);

				if (taxInfo.IsKeikaSochi)
				{
					TmpZei8 = taxInfo.mKasi_Kai_Zei8;
					TmpZei8 = TmpZei8 * (63) / (80);
					TmpZei8 = SZeiShinkokuBase.SetRound(TmpZei8, 2, 0);
					TmpZei8 = TmpZei8 + ZeiCalc(taxInfo.mKasi_Kai_Komi8, 63, 1080);
					TmpZei8 = SZeiShinkokuBase.SetRound(TmpZei8, 2, 0);
					Fuhyo42[3].kin[2] = TmpZei8;
					Fuhyo42[3].SetVisible(S_SIWAKE.TaxRate.Percent8);

					TmpZei5 = taxInfo.mKasi_Kai_Zei5;
					TmpZei5 = TmpZei5 * (80) / (100);
					TmpZei5 = SZeiShinkokuBase.SetRound(TmpZei5, 2, 0);
					TmpZei5 = TmpZei5 + ZeiCalc(taxInfo.mKasi_Kai_Komi5, 4, 105);
					TmpZei5 = SZeiShinkokuBase.SetRound(TmpZei5, 2, 0);
					Fuhyo42[3].kin[1] = TmpZei5;
					Fuhyo42[3].SetVisible(S_SIWAKE.TaxRate.Percent5);

					// At 3%, the Zei amount is added unscaled, matching the treatment of kind 1 at
					// this rate.
					TmpZei3 = taxInfo.mKasi_Kai_Zei3;
					TmpZei3 = TmpZei3 + ZeiCalc(taxInfo.mKasi_Kai_Komi3, 3, 103);
					TmpZei3 = SZeiShinkokuBase.SetRound(TmpZei3, 2, 0);
					Fuhyo42[3].kin[0] = TmpZei3;
					Fuhyo42[3].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}

				// Row 5 scales kind 5 the same way and passes kind 6 through ZeiCalc. Kind 4 is
				// not used in this branch.
				TmpZei10 = Sy10_5 * (78) / (100);
				TmpZei10 = SZeiShinkokuBase.SetRound(TmpZei10, 2, 0);
				TmpZei10 = TmpZei10 + ZeiCalc(Sy10_6, 78, 1100);
				TmpZei10 = SZeiShinkokuBase.SetRound(TmpZei10, 2, 0);
				Fuhyo41[5].kin[3] = TmpZei10;
				Fuhyo41[5].SetVisible(S_SIWAKE.TaxRate.Percent10);

				TmpZei8K = Sy8K_5 * (624) / (800);
				TmpZei8K = SZeiShinkokuBase.SetRound(TmpZei8K, 2, 0);
				TmpZei8K = TmpZei8K + ZeiCalc(Sy8K_6, 624, 10800);
				TmpZei8K = SZeiShinkokuBase.SetRound(TmpZei8K, 2, 0);
				Fuhyo41[5].kin[4] = TmpZei8K;
				Fuhyo41[5].SetVisible(S_SIWAKE.TaxRate.Percent8K);

				if (taxInfo.IsKeikaSochi)
				{
					TmpZei8 = Sy8_5 * (63) / (80);
					TmpZei8 = SZeiShinkokuBase.SetRound(TmpZei8, 2, 0);
					TmpZei8 = TmpZei8 + ZeiCalc(Sy8_6, 63, 1080);
					TmpZei8 = SZeiShinkokuBase.SetRound(TmpZei8, 2, 0);
					Fuhyo42[5].kin[2] = TmpZei8;
					Fuhyo42[5].SetVisible(S_SIWAKE.TaxRate.Percent8);

					TmpZei5 = Sy5_5 * (80) / (100);
					TmpZei5 = SZeiShinkokuBase.SetRound(TmpZei5, 2, 0);
					TmpZei5 = TmpZei5 + ZeiCalc(Sy5_6, 4, 105);
					TmpZei5 = SZeiShinkokuBase.SetRound(TmpZei5, 2, 0);
					Fuhyo42[5].kin[1] = TmpZei5;
					Fuhyo42[5].SetVisible(S_SIWAKE.TaxRate.Percent5);

					// At 3%, kind 5 is added unscaled.
					TmpZei3 = Sy3_5;
					TmpZei3 = TmpZei3 + ZeiCalc(Sy3_6, 3, 103);
					TmpZei3 = SZeiShinkokuBase.SetRound(TmpZei3, 2, 0);
					Fuhyo42[5].kin[0] = TmpZei3;
					Fuhyo42[5].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}

				// Row 6 uses the same split as row 3 (Zei scaled, Komi through ZeiCalc), but
				// applied to the mKasi_Son fields.
				TmpZei10 = taxInfo.mKasi_Son_Zei10 * (78) / (100);
				TmpZei10 = SZeiShinkokuBase.SetRound(TmpZei10, 2, 0);
				decimal TmpKomi10 = ZeiCalc(taxInfo.mKasi_Son_Komi10, 78, 1100);
				TmpZei10 = TmpZei10 + TmpKomi10;
				TmpZei10 = SZeiShinkokuBase.SetRound(TmpZei10, 2, 0);
				Fuhyo41[6].kin[3] = TmpZei10;
				Fuhyo41[6].SetVisible(S_SIWAKE.TaxRate.Percent10);

				TmpZei8K = taxInfo.mKasi_Son_Zei8K * (624) / (800);
				TmpZei8K = SZeiShinkokuBase.SetRound(TmpZei8K, 2, 0);
				decimal TmpKomi8K = ZeiCalc(taxInfo.mKasi_Son_Komi8K, 624, 10800);
				TmpZei8K = TmpZei8K + TmpKomi8K;
				TmpZei8K = SZeiShinkokuBase.SetRound(TmpZei8K, 2, 0);
				Fuhyo41[6].kin[4] = TmpZei8K;
				Fuhyo41[6].SetVisible(S_SIWAKE.TaxRate.Percent8K);

				if (taxInfo.IsKeikaSochi)
				{
					TmpZei8 = taxInfo.mKasi_Son_Zei8 * (63) / (80);
					TmpZei8 = SZeiShinkokuBase.SetRound(TmpZei8, 2, 0);
					decimal TmpKomi8 = ZeiCalc(taxInfo.mKasi_Son_Komi8, 63, 1080);
					TmpZei8 = TmpZei8 + TmpKomi8;
					TmpZei8 = SZeiShinkokuBase.SetRound(TmpZei8, 2, 0);
					Fuhyo42[6].kin[2] = TmpZei8;
					Fuhyo42[6].SetVisible(S_SIWAKE.TaxRate.Percent8);

					TmpZei5 = taxInfo.mKasi_Son_Zei5 * (80) / (100);
					TmpZei5 = SZeiShinkokuBase.SetRound(TmpZei5, 2, 0);
					decimal TmpKomi5 = ZeiCalc(taxInfo.mKasi_Son_Komi5, 4, 105);
					TmpZei5 = TmpZei5 + TmpKomi5;
					TmpZei5 = SZeiShinkokuBase.SetRound(TmpZei5, 2, 0);
					Fuhyo42[6].kin[1] = TmpZei5;
					Fuhyo42[6].SetVisible(S_SIWAKE.TaxRate.Percent5);

					// At 3%, the Zei amount is added unscaled after the ZeiCalc of the Komi
					// amount.
					TmpZei3 = ZeiCalc(taxInfo.mKasi_Son_Komi3, 3, 103);
					TmpZei3 = TmpZei3 + taxInfo.mKasi_Son_Zei3;
					TmpZei3 = SZeiShinkokuBase.SetRound(TmpZei3, 2, 0);
					Fuhyo42[6].kin[0] = TmpZei3;
					Fuhyo42[6].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}
			}

			// Row 4 is blanked and hidden here. Its real values are copied in from Fuhyo5 after
			// CalcFuhyo5 has run.
			Fuhyo41[4].kin[4] = 0;
			Fuhyo41[4].SetInvisible(S_SIWAKE.TaxRate.Percent8K);

			Fuhyo41[4].kin[3] = 0;
			Fuhyo41[4].SetInvisible(S_SIWAKE.TaxRate.Percent10);

			Fuhyo41[4].total = 0;
			Fuhyo41[4].SetInvisibleTotal();

			if (taxInfo.IsKeikaSochi)
			{
				Fuhyo42[4].kin[0] = 0;
				Fuhyo42[4].SetInvisible(S_SIWAKE.TaxRate.Percent3);

				Fuhyo42[4].kin[1] = 0;
				Fuhyo42[4].SetInvisible(S_SIWAKE.TaxRate.Percent5);

				Fuhyo42[4].kin[2] = 0;
				Fuhyo42[4].SetInvisible(S_SIWAKE.TaxRate.Percent8);

				Fuhyo42[4].total = 0;
				Fuhyo42[4].SetInvisibleTotal();

				// Builds the Fuhyo42 totals for rows 2, 3 and 5 (row 4 is skipped) from their
				// visible columns only. These totals are copied into Fuhyo41's kyuZeiRituTotal so
				// that the loop below can include them.
				for (int Index_I = 2; Index_I <= 5; Index_I++)
				{
					if (Index_I != 4)
					{
						Fuhyo42[Index_I].total = 0;

						if (Fuhyo42[Index_I].visible[0] == true)
						{
							Fuhyo42[Index_I].total += Fuhyo42[Index_I].kin[0];
							Fuhyo42[Index_I].SetVisibleTotal();
						}
						if (Fuhyo42[Index_I].visible[1] == true)
						{
							Fuhyo42[Index_I].total += Fuhyo42[Index_I].kin[1];
							Fuhyo42[Index_I].SetVisibleTotal();
						}
						if (Fuhyo42[Index_I].visible[2] == true)
						{
							Fuhyo42[Index_I].total += Fuhyo42[Index_I].kin[2];
							Fuhyo42[Index_I].SetVisibleTotal();
						}
						Fuhyo41[Index_I].kyuZeiRituTotal = Fuhyo42[Index_I].total;
						Fuhyo41[Index_I].visibleKyuZeiRituTotal = Fuhyo42[Index_I].visibleTotal;
					}
				}
			}

			// Provisional Fuhyo41 totals for rows 2, 3 and 5 are set here, before CalcFuhyo5 runs.
			// A row with no visible part gets a total of 0 and a hidden total.
			for (int Index_I = 2; Index_I <= 5; Index_I++)
			{
				if (Index_I != 4)
				{
					bool KUniteki = false;
					Fuhyo41[Index_I].total = 0;
					if (Fuhyo41[Index_I].visibleKyuZeiRituTotal == true)
					{
						Fuhyo41[Index_I].total += Fuhyo41[Index_I].kyuZeiRituTotal;
						Fuhyo41[Index_I].SetVisibleTotal();
						KUniteki = true;
					}
					if (Fuhyo41[Index_I].visible[4] == true)
					{
						Fuhyo41[Index_I].total += Fuhyo41[Index_I].kin[4];
						Fuhyo41[Index_I].SetVisibleTotal();
						KUniteki = true;
					}
					if (Fuhyo41[Index_I].visible[3] == true)
					{
						Fuhyo41[Index_I].total += Fuhyo41[Index_I].kin[3];
						Fuhyo41[Index_I].SetVisibleTotal();
						KUniteki = true;
					}
					if (KUniteki == false)
					{
						Fuhyo41[Index_I].total = 0;
						Fuhyo41[Index_I].SetInvisibleTotal();
					}
				}
			}

			// Both calls must run after the row 2, 3 and 5 totals above are set, and before row 4
			// below reads Fuhyo51 and Fuhyo52.
			CalcFuhyo5(taxInfo, shinkokuDat);
			CalcFuhyo5_3(taxInfo, shinkokuDat);

			var Fuhyo51 = shinkokuDat.Fuhyo5_1After2023.details;
			var Fuhyo52 = shinkokuDat.Fuhyo5_2After2023.details;

			// If any part of Fuhyo51 row 7 is visible, that row is copied into row 4; otherwise
			// row 54 is used. The copy brings over both the kin values and the total.
			if (Fuhyo51[7].visible[4] == true || Fuhyo51[7].visible[3] == true || Fuhyo51[7].visibleTotal == true)
			{
				SZeiShinkokuBase.CopyKinAndTotal(Fuhyo41[4], Fuhyo51[7]);
			}
			else
			{
				SZeiShinkokuBase.CopyKinAndTotal(Fuhyo41[4], Fuhyo51[54]);
			}

			if (taxInfo.IsKeikaSochi)
			{
				// For Fuhyo52, only the three older-rate columns decide whether row 7 or row 54 is
				// used; visibleTotal plays no part here.
				if (Fuhyo52[7].visible[0] == true || Fuhyo52[7].visible[1] == true || Fuhyo52[7].visible[2] == true)
				{
					SZeiShinkokuBase.CopyKinAndTotal(Fuhyo42[4], Fuhyo52[7]);
				}
				else
				{
					SZeiShinkokuBase.CopyKinAndTotal(Fuhyo42[4], Fuhyo52[54]);
				}
			}

			// Row 7 is the per-column sum of rows 4, 5 and 6. It is always marked visible, even
			// when the sum is zero.
			Fuhyo41[7].kin[3] = Fuhyo41[4].kin[3] + Fuhyo41[5].kin[3] + Fuhyo41[6].kin[3];
			Fuhyo41[7].kin[4] = Fuhyo41[4].kin[4] + Fuhyo41[5].kin[4] + Fuhyo41[6].kin[4];

			Fuhyo41[7].SetVisible(S_SIWAKE.TaxRate.Percent10);
			Fuhyo41[7].SetVisible(S_SIWAKE.TaxRate.Percent8K);

			if (taxInfo.IsKeikaSochi)
			{
				Fuhyo42[7].kin[2] = Fuhyo42[4].kin[2] + Fuhyo42[5].kin[2] + Fuhyo42[6].kin[2];
				Fuhyo42[7].kin[1] = Fuhyo42[4].kin[1] + Fuhyo42[5].kin[1] + Fuhyo42[6].kin[1];
				Fuhyo42[7].kin[0] = Fuhyo42[4].kin[0] + Fuhyo42[5].kin[0] + Fuhyo42[6].kin[0];

				Fuhyo42[7].SetVisible(S_SIWAKE.TaxRate.Percent8);
				Fuhyo42[7].SetVisible(S_SIWAKE.TaxRate.Percent5);
				Fuhyo42[7].SetVisible(S_SIWAKE.TaxRate.Percent3);
			}

			// Row 9 keeps only a positive result of row 7 − row 2 − row 3. For example, 100,000 −
			// 70,000 − 5,000 gives 25,000. A zero or negative result is stored as 0 and hidden.
			TmpZei10 = Fuhyo41[7].kin[3] - Fuhyo41[2].kin[3] - Fuhyo41[3].kin[3];
			if (TmpZei10 > 0)
			{
				Fuhyo41[9].kin[3] = TmpZei10;
				Fuhyo41[9].SetVisible(S_SIWAKE.TaxRate.Percent10);
			}
			else
			{
				Fuhyo41[9].kin[3] = 0;
				Fuhyo41[9].SetInvisible(S_SIWAKE.TaxRate.Percent10);
			}
			TmpZei8K = Fuhyo41[7].kin[4] - Fuhyo41[2].kin[4] - Fuhyo41[3].kin[4];
			if (TmpZei8K > 0)
			{
				Fuhyo41[9].kin[4] = TmpZei8K;
				Fuhyo41[9].SetVisible(S_SIWAKE.TaxRate.Percent8K);
			}
			else
			{
				Fuhyo41[9].kin[4] = 0;
				Fuhyo41[9].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
			}

			if (taxInfo.IsKeikaSochi)
			{
				TmpZei8 = Fuhyo42[7].kin[2] - Fuhyo42[2].kin[2] - Fuhyo42[3].kin[2];
				if (TmpZei8 > 0)
				{
					Fuhyo42[9].kin[2] = TmpZei8;
					Fuhyo42[9].SetVisible(S_SIWAKE.TaxRate.Percent8);
				}
				else
				{
					Fuhyo42[9].kin[2] = 0;
					Fuhyo42[9].SetInvisible(S_SIWAKE.TaxRate.Percent8);
				}
				TmpZei5 = Fuhyo42[7].kin[1] - Fuhyo42[2].kin[1] - Fuhyo42[3].kin[1];
				if (TmpZei5 > 0)
				{
					Fuhyo42[9].kin[1] = TmpZei5;
					Fuhyo42[9].SetVisible(S_SIWAKE.TaxRate.Percent5);
				}
				else
				{
					Fuhyo42[9].kin[1] = 0;
					Fuhyo42[9].SetInvisible(S_SIWAKE.TaxRate.Percent5);
				}
				TmpZei3 = Fuhyo42[7].kin[0] - Fuhyo42[2].kin[0] - Fuhyo42[3].kin[0];
				if (TmpZei3 > 0)
				{
					Fuhyo42[9].kin[0] = TmpZei3;
					Fuhyo42[9].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}
				else
				{
					Fuhyo42[9].kin[0] = 0;
					Fuhyo42[9].SetInvisible(S_SIWAKE.TaxRate.Percent3);
				}
			}

			// Row 10 is the reverse difference, so in each column at most one of rows 9 and 10 is
			// positive.
			TmpZei10 = Fuhyo41[2].kin[3] + Fuhyo41[3].kin[3] - Fuhyo41[7].kin[3];
			if (TmpZei10 > 0)
			{
				Fuhyo41[10].kin[3] = TmpZei10;
				Fuhyo41[10].SetVisible(S_SIWAKE.TaxRate.Percent10);
			}
			else
			{
				Fuhyo41[10].kin[3] = 0;
				Fuhyo41[10].SetInvisible(S_SIWAKE.TaxRate.Percent10);
			}
			TmpZei8K = Fuhyo41[2].kin[4] + Fuhyo41[3].kin[4] - Fuhyo41[7].kin[4];
			if (TmpZei8K > 0)
			{
				Fuhyo41[10].kin[4] = TmpZei8K;
				Fuhyo41[10].SetVisible(S_SIWAKE.TaxRate.Percent8K);
			}
			else
			{
				Fuhyo41[10].kin[4] = 0;
				Fuhyo41[10].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
			}

			if (taxInfo.IsKeikaSochi)
			{
				TmpZei8 = Fuhyo42[2].kin[2] + Fuhyo42[3].kin[2] - Fuhyo42[7].kin[2];
				if (TmpZei8 > 0)
				{
					Fuhyo42[10].kin[2] = TmpZei8;
					Fuhyo42[10].SetVisible(S_SIWAKE.TaxRate.Percent8);
				}
				else
				{
					Fuhyo42[10].kin[2] = 0;
					Fuhyo42[10].SetInvisible(S_SIWAKE.TaxRate.Percent8);
				}
				TmpZei5 = Fuhyo42[2].kin[1] + Fuhyo42[3].kin[1] - Fuhyo42[7].kin[1];
				if (TmpZei5 > 0)
				{
					Fuhyo42[10].kin[1] = TmpZei5;
					Fuhyo42[10].SetVisible(S_SIWAKE.TaxRate.Percent5);
				}
				else
				{
					Fuhyo42[10].kin[1] = 0;
					Fuhyo42[10].SetInvisible(S_SIWAKE.TaxRate.Percent5);
				}
				TmpZei3 = Fuhyo42[2].kin[0] + Fuhyo42[3].kin[0] - Fuhyo42[7].kin[0];
				if (TmpZei3 > 0)
				{
					Fuhyo42[10].kin[0] = TmpZei3;
					Fuhyo42[10].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}
				else
				{
					Fuhyo42[10].kin[0] = 0;
					Fuhyo42[10].SetInvisible(S_SIWAKE.TaxRate.Percent3);
				}
			}

			// Row 13 puts the 10% and reduced columns of row 9 together into the kin[3] slot. For
			// example, 25,000 + 4,000 gives 29,000. It is shown only if the result is positive.
			Fuhyo41[13].kin[3] = Fuhyo41[9].kin[4] + Fuhyo41[9].kin[3];
			if (Fuhyo41[13].kin[3] > 0)
			{
				Fuhyo41[13].SetVisible(S_SIWAKE.TaxRate.Percent10);
			}
			else
			{
				Fuhyo41[13].SetInvisible(S_SIWAKE.TaxRate.Percent10);
			}
			if (taxInfo.IsKeikaSochi)
			{
				// Only the 8% and 5% columns carry into Fuhyo42 row 13, together with their
				// visibility; the 3% column does not.
				Fuhyo42[13].kin[2] = Fuhyo42[9].kin[2];
				Fuhyo42[13].kin[1] = Fuhyo42[9].kin[1];
				Fuhyo42[13].visible[2] = Fuhyo42[9].visible[2];
				Fuhyo42[13].visible[1] = Fuhyo42[9].visible[1];
			}

			// Row 14 combines the two columns of row 10 the same way, into kin[3].
			Fuhyo41[14].kin[3] = Fuhyo41[10].kin[4] + Fuhyo41[10].kin[3];
			if (Fuhyo41[14].kin[3] > 0)
			{
				Fuhyo41[14].SetVisible(S_SIWAKE.TaxRate.Percent10);
			}
			else
			{
				Fuhyo41[14].SetInvisible(S_SIWAKE.TaxRate.Percent10);
			}
			if (taxInfo.IsKeikaSochi)
			{
				Fuhyo42[14].kin[2] = Fuhyo42[10].kin[2];
				Fuhyo42[14].visible[2] = Fuhyo42[10].visible[2];
				Fuhyo42[14].kin[1] = Fuhyo42[10].kin[1];
				Fuhyo42[14].visible[1] = Fuhyo42[10].visible[1];
			}

			// 行0～7に金額があるか
			bool HasKin41 = false;
			// Checks whether rows 0 to 7 hold any nonzero amount in either Fuhyo41 column. Rows 15
			// and 17 are written only when one does.
			for (int Index_I = 0; Index_I <= 7; Index_I++)
			{
				if (Fuhyo41[Index_I].kin[3] != 0 || Fuhyo41[Index_I].kin[4] != 0)
				{
					HasKin41 = true;
				}
			}
			// Tracked separately for the 8% and 5% columns, so that each column's rows 15, 17 and
			// 18 depend on its own amounts.
			bool HasKin42_8 = false, HasKin42_5 = false;
			if (taxInfo.IsKeikaSochi)
			{
				for (int Index_I = 0; Index_I <= 7; Index_I++)
				{
					if (Fuhyo42[Index_I].kin[2] != 0)
					{
						HasKin42_8 = true;
					}
					if (Fuhyo42[Index_I].kin[1] != 0)
					{
						HasKin42_5 = true;
					}
				}
			}

			if (HasKin41)
			{
				// Row 15 is row 14 − row 13 and can be negative. For example, 0 − 29,000 gives
				// −29,000.
				Fuhyo41[15].kin[3] = Fuhyo41[14].kin[3] - Fuhyo41[13].kin[3];
				Fuhyo41[15].SetVisible(S_SIWAKE.TaxRate.Percent10);
			}
			if (taxInfo.IsKeikaSochi)
			{
				if (HasKin42_8)
				{
					Fuhyo42[15].kin[2] = Fuhyo42[14].kin[2] - Fuhyo42[13].kin[2];
					Fuhyo42[15].SetVisible(S_SIWAKE.TaxRate.Percent8);
				}
				if (HasKin42_5)
				{
					Fuhyo42[15].kin[1] = Fuhyo42[14].kin[1] - Fuhyo42[13].kin[1];
					Fuhyo42[15].SetVisible(S_SIWAKE.TaxRate.Percent5);
				}
			}

			if (HasKin41)
			{
				// Row 17 is ZeiCalc of row 13 with the pair 22 and 78. It is stored even when it
				// is not positive, but shown only when positive. This value may be replaced
				// further down.
				TmpZei10 = ZeiCalc(Fuhyo41[13].kin[3], 22, 78);
				Fuhyo41[17].kin[3] = TmpZei10;
				if (TmpZei10 > 0)
				{
					Fuhyo41[17].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}
			}
			if (taxInfo.IsKeikaSochi)
			{
				if (HasKin42_8)
				{
					// The 8% and 5% columns use the pairs 17/63 and 25/100. Unlike the 10% column,
					// they are stored only when the result is positive.
					TmpZei8 = ZeiCalc(Fuhyo42[13].kin[2], 17, 63);
					if (TmpZei8 > 0)
					{
						Fuhyo42[17].kin[2] = TmpZei8;
						Fuhyo42[17].SetVisible(S_SIWAKE.TaxRate.Percent8);
					}
				}
				if (HasKin42_5)
				{
					TmpZei5 = ZeiCalc(Fuhyo42[13].kin[1], 25, 100);
					if (TmpZei5 > 0)
					{
						Fuhyo42[17].kin[1] = TmpZei5;
						Fuhyo42[17].SetVisible(S_SIWAKE.TaxRate.Percent5);
					}
				}
			}

			// Row 18 is also computed when row 14 is nonzero and rows 0–7 are all empty.
			if (HasKin41 || Fuhyo41[14].kin[3] != 0)
			{
				TmpZei10 = ZeiCalc(Fuhyo41[14].kin[3], 22, 78);
				Fuhyo41[18].kin[3] = TmpZei10;
				if (TmpZei10 > 0)
				{
					Fuhyo41[18].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}
			}
			if (taxInfo.IsKeikaSochi)
			{
				if (HasKin42_8)
				{
					TmpZei8 = ZeiCalc(Fuhyo42[14].kin[2], 17, 63);
					if (TmpZei8 > 0)
					{
						Fuhyo42[18].kin[2] = TmpZei8;
						Fuhyo42[18].SetVisible(S_SIWAKE.TaxRate.Percent8);
					}
				}
				if (HasKin42_5)
				{
					TmpZei5 = ZeiCalc(Fuhyo42[14].kin[1], 25, 100);
					if (TmpZei5 > 0)
					{
						Fuhyo42[18].kin[1] = TmpZei5;
						Fuhyo42[18].SetVisible(S_SIWAKE.TaxRate.Percent5);
					}
				}

				// Rebuilds every Fuhyo42 total from its visible columns, skipping row 4, which
				// keeps the copied total. Row 14's total is hidden when it is zero or less, and
				// row 15's total is always shown, even when it is zero.
				for (int Index_I = 0; Index_I <= 18; Index_I++)
				{
					if (Index_I != 4)
					{
						Fuhyo42[Index_I].total = 0;
						if (Fuhyo42[Index_I].visible[0] == true)
						{
							Fuhyo42[Index_I].total += Fuhyo42[Index_I].kin[0];
							Fuhyo42[Index_I].SetVisibleTotal();
						}
						if (Fuhyo42[Index_I].visible[1] == true)
						{
							Fuhyo42[Index_I].total += Fuhyo42[Index_I].kin[1];
							Fuhyo42[Index_I].SetVisibleTotal();
						}
						if (Fuhyo42[Index_I].visible[2] == true)
						{
							Fuhyo42[Index_I].total += Fuhyo42[Index_I].kin[2];
							Fuhyo42[Index_I].SetVisibleTotal();
						}
						if (Index_I == 14 && Fuhyo42[Index_I].total <= 0)
						{
							Fuhyo42[Index_I].SetInvisibleTotal();
						}
						if (Index_I == 15)
						{
							Fuhyo42[Index_I].SetVisibleTotal();
						}
					}
				}

				// KyuzeiDiff becomes true when the row 4 total copied from Fuhyo5 differs from the
				// sum of row 4's per-rate amounts across both tables. In that case, rows 7, 9 and
				// 10 are rebuilt from totals rather than from columns.
				TmpSum = Fuhyo42[4].kin[0] + Fuhyo42[4].kin[1] + Fuhyo42[4].kin[2] + Fuhyo41[4].kin[4] + Fuhyo41[4].kin[3];
				KyuzeiDiff = false;
				if (TmpSum != Fuhyo41[4].total)
				{
					KyuzeiDiff = true;
				}

				if (KyuzeiDiff)
				{
					// Rows 9 and 10 are recomputed from the totals of rows 2, 3 and 7, again
					// keeping only positive differences and hiding them otherwise.
					Fuhyo42[7].total = Fuhyo42[4].total + Fuhyo42[5].total + Fuhyo42[6].total;
					Fuhyo42[7].SetVisibleTotal();

					TmpSum = Fuhyo42[7].total - Fuhyo42[2].total - Fuhyo42[3].total;
					Fuhyo42[9].total = 0;
					Fuhyo42[9].SetInvisibleTotal();
					if (TmpSum > 0)
					{
						Fuhyo42[9].total = TmpSum;
						Fuhyo42[9].SetVisibleTotal();
					}

					TmpSum = Fuhyo42[2].total + Fuhyo42[3].total - Fuhyo42[7].total;
					Fuhyo42[10].total = 0;
					Fuhyo42[10].SetInvisibleTotal();
					if (TmpSum > 0)
					{
						Fuhyo42[10].total = TmpSum;
						Fuhyo42[10].SetVisibleTotal();
					}
				}
			}
			else
			{
				// Without IsKeikaSochi, the comparison uses only the two Fuhyo41 columns of row 4.
				TmpSum = Fuhyo41[4].kin[4] + Fuhyo41[4].kin[3];
				KyuzeiDiff = false;
				if (TmpSum != Fuhyo41[4].total)
				{
					KyuzeiDiff = true;
				}
			}

			// Copies every Fuhyo42 total and its visibility into the matching Fuhyo41 row, for as
			// many rows as l_DataMax[6, 0] gives.
			for (int Index_I = 0; Index_I < l_DataMax[6, 0]; Index_I++)
			{
				Fuhyo41[Index_I].kyuZeiRituTotal = Fuhyo42[Index_I].total;
				Fuhyo41[Index_I].visibleKyuZeiRituTotal = Fuhyo42[Index_I].visibleTotal;
			}

			// Without IsKeikaSochi, the values just copied are cleared and hidden, so no
			// older-rate amount can reach the Fuhyo41 totals.
			if (!taxInfo.IsKeikaSochi)
			{
				for (int Index_I = 0; Index_I < l_DataMax[6, 0]; Index_I++)
				{
					Fuhyo41[Index_I].kyuZeiRituTotal = 0;
					Fuhyo41[Index_I].SetInvisibleKyuZeiRituTotal();
				}
			}

			// Rebuilds the Fuhyo41 totals for rows 0–20, skipping row 4, from kyuZeiRituTotal,
			// kin[4] and kin[3], using only the parts that are visible. Row 14 is hidden when it
			// is zero or less, rows with nothing visible are set to 0, and row 15's total is
			// always shown.
			for (int Index_I = 0; Index_I <= 20; Index_I++)
			{
				if (Index_I != 4)
				{
					bool KUniteki = false;
					Fuhyo41[Index_I].total = 0;
					if (Fuhyo41[Index_I].visibleKyuZeiRituTotal == true)
					{
						Fuhyo41[Index_I].total += Fuhyo41[Index_I].kyuZeiRituTotal;
						Fuhyo41[Index_I].SetVisibleTotal();
						KUniteki = true;
					}
					if (Fuhyo41[Index_I].visible[4] == true)
					{
						Fuhyo41[Index_I].total += Fuhyo41[Index_I].kin[4];
						Fuhyo41[Index_I].SetVisibleTotal();
						KUniteki = true;
					}
					if (Fuhyo41[Index_I].visible[3] == true)
					{
						Fuhyo41[Index_I].total += Fuhyo41[Index_I].kin[3];
						Fuhyo41[Index_I].SetVisibleTotal();
						KUniteki = true;
					}
					if (Index_I == 14 && Fuhyo41[Index_I].total <= 0)
					{
						Fuhyo41[Index_I].SetInvisibleTotal();
					}
					if (KUniteki == false)
					{
						Fuhyo41[Index_I].total = 0;
						Fuhyo41[Index_I].SetInvisibleTotal();
					}
					if (Index_I == 15)
					{
						Fuhyo41[Index_I].SetVisibleTotal();
					}
				}
			}

			// When row 4 disagrees, row 7's total is the sum of the row 4, 5 and 6 totals rather
			// than of their columns, and rows 9 and 10 follow from it.
			if (KyuzeiDiff)
			{
				Fuhyo41[7].total = Fuhyo41[4].total + Fuhyo41[5].total + Fuhyo41[6].total;
				Fuhyo41[7].SetVisibleTotal();

				TmpSum = Fuhyo41[7].total - Fuhyo41[2].total - Fuhyo41[3].total;
				Fuhyo41[9].total = 0;
				Fuhyo41[9].SetInvisibleTotal();
				if (TmpSum > 0)
				{
					Fuhyo41[9].total = TmpSum;
					Fuhyo41[9].SetVisibleTotal();
				}

				TmpSum = Fuhyo41[2].total + Fuhyo41[3].total - Fuhyo41[7].total;
				Fuhyo41[10].total = 0;
				Fuhyo41[10].SetInvisibleTotal();
				if (TmpSum > 0)
				{
					Fuhyo41[10].total = TmpSum;
					Fuhyo41[10].SetVisibleTotal();
				}
			}

			// Without IsKeikaSochi, rows 9 and 10 are always rebuilt from totals. Here row 10
			// stays visible even at zero, because the test is >= 0, and its total is rounded with
			// SetRound(-2).
			if (!taxInfo.IsKeikaSochi)
			{
				TmpSum = Fuhyo41[7].total - Fuhyo41[2].total - Fuhyo41[3].total;
				Fuhyo41[9].total = 0;
				Fuhyo41[9].SetInvisibleTotal();
				if (TmpSum > 0)
				{
					Fuhyo41[9].total = TmpSum;
					Fuhyo41[9].SetVisibleTotal();
				}

				TmpSum = Fuhyo41[2].total + Fuhyo41[3].total - Fuhyo41[7].total;
				Fuhyo41[10].total = 0;
				Fuhyo41[10].SetInvisibleTotal();
				if (TmpSum >= 0)
				{
					TmpSum = SZeiShinkokuBase.SetRound(TmpSum, 2, -2);
					Fuhyo41[10].total = TmpSum;
					Fuhyo41[10].SetVisibleTotal();
				}
			}

			// Row 11 is row 10 − row 9 and is always shown. For example, 0 − 25,000 gives −25,000.
			Fuhyo41[11].total = Fuhyo41[10].total - Fuhyo41[9].total;
			Fuhyo41[11].SetVisibleTotal();

			// True if any row 0–20 shows a nonzero older-rate total. The blocks below use this
			// flag to decide how rows 15, 17 and 18 are recomputed.
			bool Dummykeisan = false;
			for (int Index_I = 0; Index_I < 21; Index_I++)
			{
				if (Fuhyo41[Index_I].kyuZeiRituTotal != 0 && Fuhyo41[Index_I].visibleKyuZeiRituTotal == true)
				{
					Dummykeisan = true;
				}
			}

			// Applies when there are no visible older-rate totals, or when IsKeikaSochi is off.
			if (!Dummykeisan || !taxInfo.IsKeikaSochi)
			{
				// A positive row 15 is rounded with -2, row 18 becomes ZeiCalc of it with 22/78,
				// and row 17 is cleared. For example, row 15 = 12,345 is rounded first, and row 18
				// is taken from the rounded value.
				if (Fuhyo41[15].kin[3] > 0)
				{
					TmpZei10 = Fuhyo41[15].kin[3];
					TmpZei10 = SZeiShinkokuBase.SetRound(TmpZei10, 2, -2);
					Fuhyo41[15].kin[3] = TmpZei10;
					Fuhyo41[15].SetVisible(S_SIWAKE.TaxRate.Percent10);

					TmpZei10 = ZeiCalc(Fuhyo41[15].kin[3], 22, 78);
					Fuhyo41[18].kin[3] = TmpZei10;
					Fuhyo41[18].SetVisible(S_SIWAKE.TaxRate.Percent10);

					Fuhyo41[17].kin[3] = 0;
					Fuhyo41[17].SetInvisible(S_SIWAKE.TaxRate.Percent10);
				}
				// A negative row 15 makes row 17 equal to ZeiCalc of row 13 − row 14, which is
				// positive here, and row 18 is cleared. When row 15 is exactly zero, neither
				// branch changes anything.
				if (Fuhyo41[15].kin[3] < 0)
				{
					TmpZei10 = Fuhyo41[13].kin[3];
					TmpZei10 = TmpZei10 - Fuhyo41[14].kin[3];
					TmpZei10 = ZeiCalc(TmpZei10, 22, 78);
					Fuhyo41[17].kin[3] = TmpZei10;
					Fuhyo41[17].SetVisible(S_SIWAKE.TaxRate.Percent10);

					Fuhyo41[18].kin[3] = 0;
					Fuhyo41[18].SetInvisible(S_SIWAKE.TaxRate.Percent10);
				}

				// Rows 15–18 totals are rebuilt as plain sums of all three parts, without checking
				// each part's own flag, as long as at least one part is visible.
				for (int Index_I = 15; Index_I <= 18; Index_I++)
				{
					if (!Fuhyo41[Index_I].visibleKyuZeiRituTotal && !Fuhyo41[Index_I].visible[4] && !Fuhyo41[Index_I].visible[3])
					{
						Fuhyo41[Index_I].total = 0;
						Fuhyo41[Index_I].SetInvisibleTotal();
					}
					else
					{
						Fuhyo41[Index_I].total = Fuhyo41[Index_I].kyuZeiRituTotal + Fuhyo41[Index_I].kin[4] + Fuhyo41[Index_I].kin[3];
						Fuhyo41[Index_I].SetVisibleTotal();
					}
				}
			}

			// With IsKeikaSochi, consistent row 4 amounts and no visible older-rate totals, rows
			// 15, 17 and 18 are cleared and then rebuilt from row 14 − row 13.
			if (taxInfo.IsKeikaSochi && !KyuzeiDiff && !Dummykeisan)
			{
				Fuhyo41[15].kin[3] = 0;
				Fuhyo41[15].SetInvisible(S_SIWAKE.TaxRate.Percent10);
				Fuhyo41[17].kin[3] = 0;
				Fuhyo41[17].SetInvisible(S_SIWAKE.TaxRate.Percent10);
				Fuhyo41[18].kin[3] = 0;
				Fuhyo41[18].SetInvisible(S_SIWAKE.TaxRate.Percent10);

				// A negative difference shows in row 15 only when rows 0–7 have amounts. Row 17 is
				// filled only if row 13 is visible.
				if (Fuhyo41[14].kin[3] - Fuhyo41[13].kin[3] < 0)
				{
					if (HasKin41)
					{
						Fuhyo41[15].kin[3] = Fuhyo41[14].kin[3] - Fuhyo41[13].kin[3];
						Fuhyo41[15].SetVisible(S_SIWAKE.TaxRate.Percent10);
					}
					else
					{
						Fuhyo41[15].kin[3] = 0;
						Fuhyo41[15].SetInvisible(S_SIWAKE.TaxRate.Percent10);
					}

					if (Fuhyo41[13].visible[3] == true)
					{
						TmpZei10 = ZeiCalc(Fuhyo41[13].kin[3] - Fuhyo41[14].kin[3], 22, 78);
						Fuhyo41[17].kin[3] = TmpZei10;
						Fuhyo41[17].SetVisible(S_SIWAKE.TaxRate.Percent10);
					}
					else
					{
						Fuhyo41[17].kin[3] = 0;
						Fuhyo41[17].SetInvisible(S_SIWAKE.TaxRate.Percent10);
					}

					Fuhyo41[18].kin[3] = 0;
					Fuhyo41[18].SetInvisible(S_SIWAKE.TaxRate.Percent10);
				}

				// A positive difference is rounded with -2 into row 15, and row 18 is then ZeiCalc
				// of row 15 only if row 15 ended up visible. A difference of zero leaves all three
				// rows cleared.
				if (Fuhyo41[14].kin[3] - Fuhyo41[13].kin[3] > 0)
				{
					if (HasKin41)
					{
						TmpWork10 = Fuhyo41[14].kin[3] - Fuhyo41[13].kin[3];
						TmpWork10 = SZeiShinkokuBase.SetRound(TmpWork10, 2, -2);
						Fuhyo41[15].kin[3] = TmpWork10;
						Fuhyo41[15].SetVisible(S_SIWAKE.TaxRate.Percent10);
					}
					else
					{
						Fuhyo41[15].kin[3] = 0;
						Fuhyo41[15].SetInvisible(S_SIWAKE.TaxRate.Percent10);
					}

					Fuhyo41[17].kin[3] = 0;
					Fuhyo41[17].SetInvisible(S_SIWAKE.TaxRate.Percent10);

					if (Fuhyo41[15].visible[3] == true)
					{
						TmpWork10 = ZeiCalc(Fuhyo41[15].kin[3], 22, 78);
						Fuhyo41[18].kin[3] = TmpWork10;
						Fuhyo41[18].SetVisible(S_SIWAKE.TaxRate.Percent10);
					}
					else
					{
						Fuhyo41[18].kin[3] = 0;
						Fuhyo41[18].SetInvisible(S_SIWAKE.TaxRate.Percent10);
					}
				}
			}

			// When row 4 is inconsistent, rows 13 and 14 are replaced by the total-based rows 9
			// and 10, and rows 15, 17 and 18 are then derived from those replaced values.
			if (taxInfo.IsKeikaSochi && KyuzeiDiff && !Dummykeisan)
			{
				Fuhyo41[13].kin[3] = Fuhyo41[9].total;
				Fuhyo41[13].visible[3] = Fuhyo41[9].visibleTotal;
				Fuhyo41[13].total = Fuhyo41[9].total;
				Fuhyo41[13].visibleTotal = Fuhyo41[9].visibleTotal;

				Fuhyo41[14].kin[3] = Fuhyo41[10].total;
				Fuhyo41[14].visible[3] = Fuhyo41[10].visibleTotal;
				Fuhyo41[14].total = Fuhyo41[10].total;
				Fuhyo41[14].visibleTotal = Fuhyo41[10].visibleTotal;

				if (HasKin41)
				{
					TmpZei10 = Fuhyo41[14].kin[3] - Fuhyo41[13].kin[3];
					// A negative difference goes into row 15 unrounded; only a non-negative one is
					// rounded with -2.
					if (TmpZei10 < 0)
					{
						Fuhyo41[15].kin[3] = TmpZei10;
					}
					else
					{
						TmpZei10 = SZeiShinkokuBase.SetRound(TmpZei10, 2, -2);
						Fuhyo41[15].kin[3] = TmpZei10;
					}
					Fuhyo41[15].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}
				else
				{
					Fuhyo41[15].kin[3] = 0;
					Fuhyo41[15].SetInvisible(S_SIWAKE.TaxRate.Percent10);
				}

				// Row 17 is set only when row 14 is below row 13. For example, row 13 = 29,000 and
				// row 14 = 0 gives ZeiCalc(29,000, 22, 78).
				TmpZei10 = Fuhyo41[14].kin[3] - Fuhyo41[13].kin[3];
				if (TmpZei10 < 0)
				{
					TmpZei10 = Fuhyo41[13].kin[3] - Fuhyo41[14].kin[3];
					TmpZei10 = ZeiCalc(TmpZei10, 22, 78);
					Fuhyo41[17].kin[3] = TmpZei10;
					Fuhyo41[17].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}
				else
				{
					Fuhyo41[17].kin[3] = 0;
					Fuhyo41[17].SetInvisible(S_SIWAKE.TaxRate.Percent10);
				}

				// Row 18 is taken from the rounded row 15, not from the raw difference, so it must
				// come after row 15 is written.
				TmpZei10 = Fuhyo41[14].kin[3] - Fuhyo41[13].kin[3];
				if (TmpZei10 < 0)
				{
					Fuhyo41[18].kin[3] = 0;
					Fuhyo41[18].SetInvisible(S_SIWAKE.TaxRate.Percent10);
				}
				else
				{
					TmpZei10 = Fuhyo41[15].kin[3];
					TmpZei10 = ZeiCalc(TmpZei10, 22, 78);
					Fuhyo41[18].kin[3] = TmpZei10;
					Fuhyo41[18].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}

				// Rows 13–18 need their totals rebuilt here because the steps above changed their
				// kin values and visibility after the 0–20 pass had already run.
				for (int Index_I = 13; Index_I <= 18; Index_I++)
				{
					bool KUniteki = false;
					Fuhyo41[Index_I].total = 0;
					if (Fuhyo41[Index_I].visibleKyuZeiRituTotal == true)
					{
						Fuhyo41[Index_I].total = Fuhyo41[Index_I].total + Fuhyo41[Index_I].kyuZeiRituTotal;
						Fuhyo41[Index_I].SetVisibleTotal();
						KUniteki = true;
					}
					if (Fuhyo41[Index_I].visible[4] == true)
					{
						Fuhyo41[Index_I].total = Fuhyo41[Index_I].total + Fuhyo41[Index_I].kin[4];
						Fuhyo41[Index_I].SetVisibleTotal();
						KUniteki = true;
					}
					if (Fuhyo41[Index_I].visible[3] == true)
					{
						Fuhyo41[Index_I].total = Fuhyo41[Index_I].total + Fuhyo41[Index_I].kin[3];
						Fuhyo41[Index_I].SetVisibleTotal();
						KUniteki = true;
					}
					if (Index_I == 14 && Fuhyo41[Index_I].total <= 0)
					{
						Fuhyo41[Index_I].SetInvisibleTotal();
					}
					if (KUniteki == false)
					{
						Fuhyo41[Index_I].total = 0;
						Fuhyo41[Index_I].SetInvisibleTotal();
					}
					if (Index_I == 15)
					{
						Fuhyo41[Index_I].SetVisibleTotal();
					}
				}
			}

			// Row 20 is row 18 − row 17 and is always shown. For example, 0 − 8,179 gives −8,179.
			Fuhyo41[20].total = Fuhyo41[18].total - Fuhyo41[17].total;
			Fuhyo41[20].SetVisibleTotal();
			// For IsChuukanShinkoku, a negative row 20 is raised to 0, but it stays visible.
			if (taxInfo.IsChuukanShinkoku && Fuhyo41[20].total < 0)
			{
				Fuhyo41[20].total = 0;
			}

			int TmpCount = 0;
			for (int Index_I = 1; Index_I <= 3; Index_I++)
			{
				// Maps Fuhyo5 rows 1, 2 and 3 to Fuhyo4 rows 2, 3 and 5. Row 4 is skipped because
				// its values came from Fuhyo5.
				TmpCount = Index_I + 1;
				if (Index_I == 3)
				{
					TmpCount = Index_I + 2;
				}

				Fuhyo51[Index_I].total = Fuhyo41[TmpCount].total;
				Fuhyo51[Index_I].visibleTotal = Fuhyo41[TmpCount].visibleTotal;
			}

			// Fuhyo52 gets the same mapping from Fuhyo42, but only under IsKeikaSochi.
			if (taxInfo.IsKeikaSochi)
			{
				TmpCount = 0;
				for (int Index_I = 1; Index_I <= 3; Index_I++)
				{
					TmpCount = Index_I + 1;
					if (Index_I == 3)
					{
						TmpCount = Index_I + 2;
					}

					Fuhyo52[Index_I].total = Fuhyo42[TmpCount].total;
					Fuhyo52[Index_I].visibleTotal = Fuhyo42[TmpCount].visibleTotal;
				}
			}
		}
	}
}
