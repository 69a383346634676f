/*
 * Fills rows 9 to 30 of two sheets of a report, Fuhyo2_1After2018 and Fuhyo2_2After2018, from the
 * adjustment amounts in an SZeiCondInfo. Fuhyo2_1After2018 carries two rate columns: kin[3] for
 * Percent10 and kin[4] for Percent8K. Fuhyo2_2After2018 carries three: kin[2] for Percent8, kin[1]
 * for Percent5 and kin[0] for Percent3, and it is filled only when IsKeikaSochi is set. The method
 * works down the sheets in order: row 14 inputs, row 15 subtotals, one of three exclusive ways to
 * fill rows 17 to 21, rows 23 to 25 from more inputs, a signed result split between rows 27 and
 * 28, and finally the row totals. Most written cells also have their visible flag set to match, so
 * a zero cell usually ends up hidden. Rows 7, 10, 12, 13, 18 and 19 must already hold values,
 * because they are read here but not written.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2004
{
	public partial class SZeiShinkoku : SZeiShinkokuBase
	{
		/// <summary>
		/// mWariai is the multiplier for the two non-copy branches. enable95Rule, together with row
		/// 7's total, decides whether the copy branch is taken. Nothing is returned; all results
		/// are written into shinkokuDat.
		/// </summary>
		private void CalcFuhyo2_sub(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat, decimal mWariai, bool enable95Rule)
		{
			// Each amountX is reused at several stages: row 14 input, row 15 sum, branch result,
			// row 23 input and final sum. deductX keeps the branch result and tenyoX keeps the row
			// 24 input, so the final sum can still add them after amountX has been overwritten.
			decimal amount10 = default(decimal);
			decimal deduct10 = default(decimal);
			decimal deduct8K = default(decimal);
			decimal amount8K = default(decimal);
			decimal amount8 = default(decimal);
			decimal deduct8 = default(decimal);
			decimal tenyo8K = default(decimal);
			decimal tenyo8 = default(decimal);
			decimal deduct5 = default(decimal);
			decimal tenyo10 = default(decimal);
			decimal amount5 = default(decimal);
			decimal tenyo5 = default(decimal);
			decimal deduct3 = default(decimal);
			decimal amount3 = default(decimal);
			decimal tenyo3 = default(decimal);
			// These are filled only on the UseShirTokureiKouri path and stay zero otherwise.
			decimal tokureiKei8K = default(decimal);
			decimal tokureiKei10 = default(decimal);
			// When UseShirTokureiKouri is set, row 15 comes from the helper's result instead of a
			// sum of rows. The cast below requires shinkokuDat to be an SZeiReport at run time;
			// otherwise it throws InvalidCastException.
			if (taxInfo.UseShirTokureiKouri)
			{
				// The helper works from SZeiTokureiCalcParam, not from taxInfo. mKei20 later
				// becomes row 15's Percent10 value and mKei19 its Percent8K value.
				STUriWari uriWari = CalcTokureiHelper.CalcTokureiShiireKouri(SZeiTokureiCalcParam);
				tokureiKei8K = uriWari.mKei19;
				tokureiKei10 = uriWari.mKei20;
				((SZeiReport)shinkokuDat).PaperTokureiShiireKouri.SetDetails(SZeiTokureiCalcParam.TokureiShiireKouri, uriWari);
			}
			// The row 14 Percent10 input is the sum of three taxInfo fields, so 1000 + 0 + 200
			// gives 1200. On the UseShirTokureiKouri path it is computed but not written, and it
			// is replaced at row 15.
			amount10 = taxInfo.mMemjoAdj_10 + taxInfo.mMemjoAdj_Hikaz_10 + taxInfo.mMemjoAdj_Kyo_10;
			if (!taxInfo.UseShirTokureiKouri)
			{
				// Visibility follows the value: a zero hides the cell and a non-zero value shows
				// it.
				shinkokuDat.Fuhyo2_1After2018.details[14].kin[3] = amount10;
				if (amount10 == decimal.Zero)
				{
					shinkokuDat.Fuhyo2_1After2018.details[14].SetInvisible(S_SIWAKE.TaxRate.Percent10);
				}
				else
				{
					shinkokuDat.Fuhyo2_1After2018.details[14].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}
			}
			// Same step as for Percent10, applied to the Percent8K column kin[4].
			amount8K = taxInfo.mMemjoAdj_8K + taxInfo.mMemjoAdj_Hikaz_8K + taxInfo.mMemjoAdj_Kyo_8K;
			if (!taxInfo.UseShirTokureiKouri)
			{
				shinkokuDat.Fuhyo2_1After2018.details[14].kin[4] = amount8K;
				if (amount8K == decimal.Zero)
				{
					shinkokuDat.Fuhyo2_1After2018.details[14].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
				}
				else
				{
					shinkokuDat.Fuhyo2_1After2018.details[14].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				}
			}
			// The three older-rate columns are filled only when IsKeikaSochi is set. Each cell is
			// hidden first and shown again only when non-zero, which ends in the same state as the
			// if/else above. Unlike Fuhyo2_1, row 14 here is written even when UseShirTokureiKouri
			// is set.
			if (taxInfo.IsKeikaSochi)
			{
				amount8 = taxInfo.mMemjoAdj_8 + taxInfo.mMemjoAdj_Hikaz_8 + taxInfo.mMemjoAdj_Kyo_8;
				shinkokuDat.Fuhyo2_2After2018.details[14].kin[2] = amount8;
				shinkokuDat.Fuhyo2_2After2018.details[14].SetInvisible(S_SIWAKE.TaxRate.Percent8);
				if (amount8 != decimal.Zero)
				{
					shinkokuDat.Fuhyo2_2After2018.details[14].SetVisible(S_SIWAKE.TaxRate.Percent8);
				}
				amount5 = taxInfo.mMemjoAdj_5 + taxInfo.mMemjoAdj_Hikaz_5 + taxInfo.mMemjoAdj_Kyo_5;
				shinkokuDat.Fuhyo2_2After2018.details[14].kin[1] = amount5;
				shinkokuDat.Fuhyo2_2After2018.details[14].SetInvisible(S_SIWAKE.TaxRate.Percent5);
				if (amount5 != decimal.Zero)
				{
					shinkokuDat.Fuhyo2_2After2018.details[14].SetVisible(S_SIWAKE.TaxRate.Percent5);
				}
				amount3 = taxInfo.mMemjoAdj_3 + taxInfo.mMemjoAdj_Hikaz_3 + taxInfo.mMemjoAdj_Kyo_3;
				shinkokuDat.Fuhyo2_2After2018.details[14].kin[0] = amount3;
				shinkokuDat.Fuhyo2_2After2018.details[14].SetInvisible(S_SIWAKE.TaxRate.Percent3);
				if (amount3 != decimal.Zero)
				{
					shinkokuDat.Fuhyo2_2After2018.details[14].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}
			}
			// Row 15 holds the per-rate subtotal that every branch below reads. It is shown even
			// when zero.
			if (taxInfo.UseShirTokureiKouri)
			{
				shinkokuDat.Fuhyo2_1After2018.details[15].kin[3] = tokureiKei10;
				shinkokuDat.Fuhyo2_1After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent10);
				// amount10 and amount8K are kept equal to row 15, so the copy branch can reuse
				// them as its deduct values.
				amount10 = tokureiKei10;
				shinkokuDat.Fuhyo2_1After2018.details[15].kin[4] = tokureiKei8K;
				shinkokuDat.Fuhyo2_1After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				amount8K = tokureiKei8K;
			}
			else
			{
				// Percent10 sums rows 14, 10, 12 and 13, while the Percent8K sum below leaves out
				// row 12. For example, rows 14, 10, 12 and 13 holding 1200, 300, 0 and 50 give
				// 1550.
				amount10 = shinkokuDat.Fuhyo2_1After2018.details[14].kin[3] + shinkokuDat.Fuhyo2_1After2018.details[10].kin[3] + shinkokuDat.Fuhyo2_1After2018.details[12].kin[3] + shinkokuDat.Fuhyo2_1After2018.details[13].kin[3];
				shinkokuDat.Fuhyo2_1After2018.details[15].kin[3] = amount10;
				shinkokuDat.Fuhyo2_1After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent10);
				amount8K = shinkokuDat.Fuhyo2_1After2018.details[14].kin[4] + shinkokuDat.Fuhyo2_1After2018.details[10].kin[4] + shinkokuDat.Fuhyo2_1After2018.details[13].kin[4];
				shinkokuDat.Fuhyo2_1After2018.details[15].kin[4] = amount8K;
				shinkokuDat.Fuhyo2_1After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent8K);
			}
			if (taxInfo.IsKeikaSochi)
			{
				// Percent8 sums rows 10, 12, 13 and 14, but Percent5 and Percent3 sum only rows 10
				// and 14.
				amount8 = shinkokuDat.Fuhyo2_2After2018.details[10].kin[2] + shinkokuDat.Fuhyo2_2After2018.details[12].kin[2] + shinkokuDat.Fuhyo2_2After2018.details[13].kin[2] + shinkokuDat.Fuhyo2_2After2018.details[14].kin[2];
				shinkokuDat.Fuhyo2_2After2018.details[15].kin[2] = amount8;
				shinkokuDat.Fuhyo2_2After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent8);
				amount5 = shinkokuDat.Fuhyo2_2After2018.details[10].kin[1] + shinkokuDat.Fuhyo2_2After2018.details[14].kin[1];
				shinkokuDat.Fuhyo2_2After2018.details[15].kin[1] = amount5;
				shinkokuDat.Fuhyo2_2After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent5);
				amount3 = shinkokuDat.Fuhyo2_2After2018.details[10].kin[0] + shinkokuDat.Fuhyo2_2After2018.details[14].kin[0];
				shinkokuDat.Fuhyo2_2After2018.details[15].kin[0] = amount3;
				shinkokuDat.Fuhyo2_2After2018.details[15].SetVisible(S_SIWAKE.TaxRate.Percent3);
			}
			// Rows 17 to 21 are first hidden on every rate column. After the branch below runs,
			// only the cells it explicitly shows stay visible.
			for (int i = 17; i <= 21; i++)
			{
				shinkokuDat.Fuhyo2_1After2018.details[i].SetInvisible(S_SIWAKE.TaxRate.Percent10);
				shinkokuDat.Fuhyo2_1After2018.details[i].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
			}
			if (taxInfo.IsKeikaSochi)
			{
				for (int j = 17; j <= 21; j++)
				{
					shinkokuDat.Fuhyo2_2After2018.details[j].SetInvisible(S_SIWAKE.TaxRate.Percent8);
					shinkokuDat.Fuhyo2_2After2018.details[j].SetInvisible(S_SIWAKE.TaxRate.Percent5);
					shinkokuDat.Fuhyo2_2After2018.details[j].SetInvisible(S_SIWAKE.TaxRate.Percent3);
				}
			}
			// Exactly one of three branches fills rows 17 to 21. This one runs when row 7's total
			// is 95 or more (95 itself qualifies) and enable95Rule is true. Here row 17 takes row
			// 15 unchanged, and mWariai is not used.
			if (shinkokuDat.Fuhyo2_1After2018.details[7].total >= 95 && enable95Rule)
			{
				// Rows 18 to 21 are cleared. Row 17 is not, because both of its rate columns are
				// overwritten next.
				for (int k = 18; k <= 21; k++)
				{
					shinkokuDat.Fuhyo2_1After2018.ClearDetailValues(k, legacyDetailClear: true);
				}
				shinkokuDat.Fuhyo2_1After2018.details[17].kin[3] = shinkokuDat.Fuhyo2_1After2018.details[15].kin[3];
				if (shinkokuDat.Fuhyo2_1After2018.details[17].kin[3] != decimal.Zero)
				{
					shinkokuDat.Fuhyo2_1After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}
				// amount10 still equals row 15's Percent10 value on either row 15 path, so
				// deduct10 matches row 17.
				deduct10 = amount10;
				shinkokuDat.Fuhyo2_1After2018.details[17].kin[4] = shinkokuDat.Fuhyo2_1After2018.details[15].kin[4];
				if (shinkokuDat.Fuhyo2_1After2018.details[17].kin[4] != decimal.Zero)
				{
					shinkokuDat.Fuhyo2_1After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				}
				deduct8K = amount8K;
				if (taxInfo.IsKeikaSochi)
				{
					// The older-rate sheet follows the same copy rule, clearing rows 18 to 21 with
					// legacyDetailClear false.
					for (int l = 18; l <= 21; l++)
					{
						shinkokuDat.Fuhyo2_2After2018.ClearDetailValues(l, legacyDetailClear: false);
					}
					amount8 = shinkokuDat.Fuhyo2_2After2018.details[15].kin[2];
					shinkokuDat.Fuhyo2_2After2018.details[17].kin[2] = amount8;
					if (shinkokuDat.Fuhyo2_2After2018.details[17].kin[2] != decimal.Zero)
					{
						shinkokuDat.Fuhyo2_2After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent8);
					}
					deduct8 = amount8;
					amount5 = shinkokuDat.Fuhyo2_2After2018.details[15].kin[1];
					shinkokuDat.Fuhyo2_2After2018.details[17].kin[1] = amount5;
					if (shinkokuDat.Fuhyo2_2After2018.details[17].kin[1] != decimal.Zero)
					{
						shinkokuDat.Fuhyo2_2After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent5);
					}
					deduct5 = amount5;
					amount3 = shinkokuDat.Fuhyo2_2After2018.details[15].kin[0];
					shinkokuDat.Fuhyo2_2After2018.details[17].kin[0] = amount3;
					if (shinkokuDat.Fuhyo2_2After2018.details[17].kin[0] != decimal.Zero)
					{
						shinkokuDat.Fuhyo2_2After2018.details[17].SetVisible(S_SIWAKE.TaxRate.Percent3);
					}
					deduct3 = amount3;
				}
			}
			else if (taxInfo.IsKobetu)
			{
				// This branch runs when the copy condition fails and IsKobetu is set. For each
				// rate, row 20 = SetRound(row 19 × mWariai, 2, 0) + row 18. Rows 18 and 19 are
				// inputs, so only rows 17 and 21 are cleared. For example, row 19 of 1000 and
				// mWariai 0.8 give 800 before SetRound, and row 18 is then added.
				amount10 = 0m;
				amount8K = 0m;
				shinkokuDat.Fuhyo2_1After2018.ClearDetailValues(17, legacyDetailClear: true);
				shinkokuDat.Fuhyo2_1After2018.ClearDetailValues(21, legacyDetailClear: false);
				amount10 = shinkokuDat.Fuhyo2_1After2018.details[19].kin[3] * mWariai;
				amount10 = SetRound(amount10, 2, 0);
				// Row 18 is added after rounding, so it never passes through SetRound.
				amount10 += shinkokuDat.Fuhyo2_1After2018.details[18].kin[3];
				shinkokuDat.Fuhyo2_1After2018.details[20].kin[3] = amount10;
				deduct10 = amount10;
				// Rows 18 and 19 are shown only when non-zero, because the earlier loop hid them.
				if (shinkokuDat.Fuhyo2_1After2018.details[18].kin[3] != decimal.Zero)
				{
					shinkokuDat.Fuhyo2_1After2018.details[18].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}
				if (shinkokuDat.Fuhyo2_1After2018.details[19].kin[3] != decimal.Zero)
				{
					shinkokuDat.Fuhyo2_1After2018.details[19].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}
				if (shinkokuDat.Fuhyo2_1After2018.details[20].kin[3] != decimal.Zero)
				{
					shinkokuDat.Fuhyo2_1After2018.details[20].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}
				amount8K = shinkokuDat.Fuhyo2_1After2018.details[19].kin[4] * mWariai;
				amount8K = SetRound(amount8K, 2, 0);
				amount8K += shinkokuDat.Fuhyo2_1After2018.details[18].kin[4];
				shinkokuDat.Fuhyo2_1After2018.details[20].kin[4] = amount8K;
				deduct8K = amount8K;
				if (shinkokuDat.Fuhyo2_1After2018.details[18].kin[4] != decimal.Zero)
				{
					shinkokuDat.Fuhyo2_1After2018.details[18].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				}
				if (shinkokuDat.Fuhyo2_1After2018.details[19].kin[4] != decimal.Zero)
				{
					shinkokuDat.Fuhyo2_1After2018.details[19].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				}
				if (shinkokuDat.Fuhyo2_1After2018.details[20].kin[4] != decimal.Zero)
				{
					shinkokuDat.Fuhyo2_1After2018.details[20].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				}
				// The same formula is applied to the three older-rate columns of Fuhyo2_2.
				if (taxInfo.IsKeikaSochi)
				{
					shinkokuDat.Fuhyo2_2After2018.ClearDetailValues(17, legacyDetailClear: false);
					shinkokuDat.Fuhyo2_2After2018.ClearDetailValues(21, legacyDetailClear: false);
					amount8 = 0m;
					amount8 = shinkokuDat.Fuhyo2_2After2018.details[19].kin[2] * mWariai;
					amount8 = SetRound(amount8, 2, 0);
					amount8 += shinkokuDat.Fuhyo2_2After2018.details[18].kin[2];
					shinkokuDat.Fuhyo2_2After2018.details[20].kin[2] = amount8;
					deduct8 = amount8;
					if (shinkokuDat.Fuhyo2_2After2018.details[18].kin[2] != decimal.Zero)
					{
						shinkokuDat.Fuhyo2_2After2018.details[18].SetVisible(S_SIWAKE.TaxRate.Percent8);
					}
					if (shinkokuDat.Fuhyo2_2After2018.details[19].kin[2] != decimal.Zero)
					{
						shinkokuDat.Fuhyo2_2After2018.details[19].SetVisible(S_SIWAKE.TaxRate.Percent8);
					}
					if (shinkokuDat.Fuhyo2_2After2018.details[20].kin[2] != decimal.Zero)
					{
						shinkokuDat.Fuhyo2_2After2018.details[20].SetVisible(S_SIWAKE.TaxRate.Percent8);
					}
					amount5 = 0m;
					amount5 = shinkokuDat.Fuhyo2_2After2018.details[19].kin[1] * mWariai;
					amount5 = SetRound(amount5, 2, 0);
					amount5 += shinkokuDat.Fuhyo2_2After2018.details[18].kin[1];
					shinkokuDat.Fuhyo2_2After2018.details[20].kin[1] = amount5;
					deduct5 = amount5;
					if (shinkokuDat.Fuhyo2_2After2018.details[18].kin[1] != decimal.Zero)
					{
						shinkokuDat.Fuhyo2_2After2018.details[18].SetVisible(S_SIWAKE.TaxRate.Percent5);
					}
					if (shinkokuDat.Fuhyo2_2After2018.details[19].kin[1] != decimal.Zero)
					{
						shinkokuDat.Fuhyo2_2After2018.details[19].SetVisible(S_SIWAKE.TaxRate.Percent5);
					}
					if (shinkokuDat.Fuhyo2_2After2018.details[20].kin[1] != decimal.Zero)
					{
						shinkokuDat.Fuhyo2_2After2018.details[20].SetVisible(S_SIWAKE.TaxRate.Percent5);
					}
					amount3 = 0m;
					amount3 = shinkokuDat.Fuhyo2_2After2018.details[19].kin[0] * mWariai;
					amount3 = SetRound(amount3, 2, 0);
					amount3 += shinkokuDat.Fuhyo2_2After2018.details[18].kin[0];
					shinkokuDat.Fuhyo2_2After2018.details[20].kin[0] = amount3;
					if (shinkokuDat.Fuhyo2_2After2018.details[18].kin[0] != decimal.Zero)
					{
						shinkokuDat.Fuhyo2_2After2018.details[18].SetVisible(S_SIWAKE.TaxRate.Percent3);
					}
					if (shinkokuDat.Fuhyo2_2After2018.details[19].kin[0] != decimal.Zero)
					{
						shinkokuDat.Fuhyo2_2After2018.details[19].SetVisible(S_SIWAKE.TaxRate.Percent3);
					}
					if (shinkokuDat.Fuhyo2_2After2018.details[20].kin[0] != decimal.Zero)
					{
						shinkokuDat.Fuhyo2_2After2018.details[20].SetVisible(S_SIWAKE.TaxRate.Percent3);
					}
					deduct3 = amount3;
				}
			}
			else
			{
				// This is the remaining case, where neither the copy condition nor IsKobetu holds.
				// Rows 17 to 20 are cleared, and for each rate row 21 = SetRound(row 15 × mWariai,
				// 2, 0), with nothing from row 18 added. For example, row 15 of 1550 and mWariai
				// 0.5 give 775 before SetRound.
				for (short row = 17; row <= 20; row++)
				{
					shinkokuDat.Fuhyo2_1After2018.ClearDetailValues(row, legacyDetailClear: true);
				}
				amount10 = shinkokuDat.Fuhyo2_1After2018.details[15].kin[3] * mWariai;
				amount10 = SetRound(amount10, 2, 0);
				shinkokuDat.Fuhyo2_1After2018.details[21].kin[3] = amount10;
				if (shinkokuDat.Fuhyo2_1After2018.details[21].kin[3] != decimal.Zero)
				{
					shinkokuDat.Fuhyo2_1After2018.details[21].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}
				deduct10 = amount10;
				amount8K = 0m;
				amount8K = shinkokuDat.Fuhyo2_1After2018.details[15].kin[4] * mWariai;
				amount8K = SetRound(amount8K, 2, 0);
				shinkokuDat.Fuhyo2_1After2018.details[21].kin[4] = amount8K;
				if (shinkokuDat.Fuhyo2_1After2018.details[21].kin[4] != decimal.Zero)
				{
					shinkokuDat.Fuhyo2_1After2018.details[21].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				}
				deduct8K = amount8K;
				if (taxInfo.IsKeikaSochi)
				{
					// The same rule is applied to the older-rate columns.
					for (int m = 17; m <= 20; m++)
					{
						shinkokuDat.Fuhyo2_2After2018.ClearDetailValues(m, legacyDetailClear: false);
					}
					amount8 = 0m;
					amount8 = shinkokuDat.Fuhyo2_2After2018.details[15].kin[2] * mWariai;
					amount8 = SetRound(amount8, 2, 0);
					shinkokuDat.Fuhyo2_2After2018.details[21].kin[2] = amount8;
					deduct8 = amount8;
					if (shinkokuDat.Fuhyo2_2After2018.details[21].kin[2] != decimal.Zero)
					{
						shinkokuDat.Fuhyo2_2After2018.details[21].SetVisible(S_SIWAKE.TaxRate.Percent8);
					}
					amount5 = 0m;
					amount5 = shinkokuDat.Fuhyo2_2After2018.details[15].kin[1] * mWariai;
					amount5 = SetRound(amount5, 2, 0);
					shinkokuDat.Fuhyo2_2After2018.details[21].kin[1] = amount5;
					deduct5 = amount5;
					if (shinkokuDat.Fuhyo2_2After2018.details[21].kin[1] != decimal.Zero)
					{
						shinkokuDat.Fuhyo2_2After2018.details[21].SetVisible(S_SIWAKE.TaxRate.Percent5);
					}
					amount3 = 0m;
					amount3 = shinkokuDat.Fuhyo2_2After2018.details[15].kin[0] * mWariai;
					amount3 = SetRound(amount3, 2, 0);
					shinkokuDat.Fuhyo2_2After2018.details[21].kin[0] = amount3;
					deduct3 = amount3;
					if (shinkokuDat.Fuhyo2_2After2018.details[21].kin[0] != decimal.Zero)
					{
						shinkokuDat.Fuhyo2_2After2018.details[21].SetVisible(S_SIWAKE.TaxRate.Percent3);
					}
				}
			}
			// From here on, amountX holds the row 23 input rather than the branch result, which
			// survives in deductX. Row 23 is shown and then hidden again if zero, so its final
			// state depends only on its value.
			amount10 = taxInfo.mKoteiAdj_10;
			shinkokuDat.Fuhyo2_1After2018.details[23].kin[3] = amount10;
			shinkokuDat.Fuhyo2_1After2018.details[23].SetVisible(S_SIWAKE.TaxRate.Percent10);
			if (amount10 == decimal.Zero)
			{
				shinkokuDat.Fuhyo2_1After2018.details[23].SetInvisible(S_SIWAKE.TaxRate.Percent10);
			}
			amount8K = taxInfo.mKoteiAdj_8K;
			shinkokuDat.Fuhyo2_1After2018.details[23].kin[4] = amount8K;
			shinkokuDat.Fuhyo2_1After2018.details[23].SetVisible(S_SIWAKE.TaxRate.Percent8K);
			if (amount8K == decimal.Zero)
			{
				shinkokuDat.Fuhyo2_1After2018.details[23].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
			}
			if (taxInfo.IsKeikaSochi)
			{
				amount8 = taxInfo.mKoteiAdj_8;
				shinkokuDat.Fuhyo2_2After2018.details[23].kin[2] = amount8;
				shinkokuDat.Fuhyo2_2After2018.details[23].SetVisible(S_SIWAKE.TaxRate.Percent8);
				if (amount8 == decimal.Zero)
				{
					shinkokuDat.Fuhyo2_2After2018.details[23].SetInvisible(S_SIWAKE.TaxRate.Percent8);
				}
				amount5 = taxInfo.mKoteiAdj_5;
				shinkokuDat.Fuhyo2_2After2018.details[23].kin[1] = amount5;
				shinkokuDat.Fuhyo2_2After2018.details[23].SetVisible(S_SIWAKE.TaxRate.Percent5);
				if (amount5 == decimal.Zero)
				{
					shinkokuDat.Fuhyo2_2After2018.details[23].SetInvisible(S_SIWAKE.TaxRate.Percent5);
				}
				amount3 = taxInfo.mKoteiAdj_3;
				shinkokuDat.Fuhyo2_2After2018.details[23].kin[0] = amount3;
				shinkokuDat.Fuhyo2_2After2018.details[23].SetVisible(S_SIWAKE.TaxRate.Percent3);
				if (amount3 == decimal.Zero)
				{
					shinkokuDat.Fuhyo2_2After2018.details[23].SetInvisible(S_SIWAKE.TaxRate.Percent3);
				}
			}
			// The row 24 input is kept in tenyoX because it is added into the row 27 or 28 result.
			tenyo10 = taxInfo.mTenyoAdj_10;
			shinkokuDat.Fuhyo2_1After2018.details[24].kin[3] = tenyo10;
			shinkokuDat.Fuhyo2_1After2018.details[24].SetVisible(S_SIWAKE.TaxRate.Percent10);
			if (tenyo10 == decimal.Zero)
			{
				shinkokuDat.Fuhyo2_1After2018.details[24].SetInvisible(S_SIWAKE.TaxRate.Percent10);
			}
			tenyo8K = taxInfo.mTenyoAdj_8K;
			shinkokuDat.Fuhyo2_1After2018.details[24].kin[4] = tenyo8K;
			shinkokuDat.Fuhyo2_1After2018.details[24].SetVisible(S_SIWAKE.TaxRate.Percent8K);
			if (tenyo8K == decimal.Zero)
			{
				shinkokuDat.Fuhyo2_1After2018.details[24].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
			}
			if (taxInfo.IsKeikaSochi)
			{
				tenyo8 = taxInfo.mTenyoAdj_8;
				shinkokuDat.Fuhyo2_2After2018.details[24].kin[2] = tenyo8;
				shinkokuDat.Fuhyo2_2After2018.details[24].SetVisible(S_SIWAKE.TaxRate.Percent8);
				if (tenyo8 == decimal.Zero)
				{
					shinkokuDat.Fuhyo2_2After2018.details[24].SetInvisible(S_SIWAKE.TaxRate.Percent8);
				}
				tenyo5 = taxInfo.mTenyoAdj_5;
				shinkokuDat.Fuhyo2_2After2018.details[24].kin[1] = tenyo5;
				shinkokuDat.Fuhyo2_2After2018.details[24].SetVisible(S_SIWAKE.TaxRate.Percent5);
				if (tenyo5 == decimal.Zero)
				{
					shinkokuDat.Fuhyo2_2After2018.details[24].SetInvisible(S_SIWAKE.TaxRate.Percent5);
				}
				tenyo3 = taxInfo.mTenyoAdj_3;
				shinkokuDat.Fuhyo2_2After2018.details[24].kin[0] = tenyo3;
				shinkokuDat.Fuhyo2_2After2018.details[24].SetVisible(S_SIWAKE.TaxRate.Percent3);
				if (tenyo3 == decimal.Zero)
				{
					shinkokuDat.Fuhyo2_2After2018.details[24].SetInvisible(S_SIWAKE.TaxRate.Percent3);
				}
			}
			// Row 25 is written straight from taxInfo, and the final sum reads it from taxInfo
			// again instead of from a local.
			shinkokuDat.Fuhyo2_1After2018.details[25].kin[3] = taxInfo.mKyojyuuAdj_10;
			shinkokuDat.Fuhyo2_1After2018.details[25].SetVisible(S_SIWAKE.TaxRate.Percent10);
			if (taxInfo.mKyojyuuAdj_10 == decimal.Zero)
			{
				shinkokuDat.Fuhyo2_1After2018.details[25].SetInvisible(S_SIWAKE.TaxRate.Percent10);
			}
			shinkokuDat.Fuhyo2_1After2018.details[25].kin[4] = taxInfo.mKyojyuuAdj_8K;
			shinkokuDat.Fuhyo2_1After2018.details[25].SetVisible(S_SIWAKE.TaxRate.Percent8K);
			if (taxInfo.mKyojyuuAdj_8K == decimal.Zero)
			{
				shinkokuDat.Fuhyo2_1After2018.details[25].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
			}
			if (taxInfo.IsKeikaSochi)
			{
				shinkokuDat.Fuhyo2_2After2018.details[25].kin[2] = taxInfo.mKyojyuuAdj_8;
				shinkokuDat.Fuhyo2_2After2018.details[25].SetVisible(S_SIWAKE.TaxRate.Percent8);
				if (taxInfo.mKyojyuuAdj_8 == decimal.Zero)
				{
					shinkokuDat.Fuhyo2_2After2018.details[25].SetInvisible(S_SIWAKE.TaxRate.Percent8);
				}
				shinkokuDat.Fuhyo2_2After2018.details[25].kin[1] = taxInfo.mKyojyuuAdj_5;
				shinkokuDat.Fuhyo2_2After2018.details[25].SetVisible(S_SIWAKE.TaxRate.Percent5);
				if (taxInfo.mKyojyuuAdj_5 == decimal.Zero)
				{
					shinkokuDat.Fuhyo2_2After2018.details[25].SetInvisible(S_SIWAKE.TaxRate.Percent5);
				}
				shinkokuDat.Fuhyo2_2After2018.details[25].kin[0] = taxInfo.mKyojyuuAdj_3;
				shinkokuDat.Fuhyo2_2After2018.details[25].SetVisible(S_SIWAKE.TaxRate.Percent3);
				if (taxInfo.mKyojyuuAdj_3 == decimal.Zero)
				{
					shinkokuDat.Fuhyo2_2After2018.details[25].SetInvisible(S_SIWAKE.TaxRate.Percent3);
				}
			}
			// For each rate, the result is the branch result (deduct) plus rows 23, 24 and 25. A
			// result of zero or more goes to row 27, and row 28 is zeroed and hidden. A negative
			// result zeroes and hides row 27 and puts its magnitude in row 28. For example, 500 +
			// 100 − 900 + 0 = −300 puts 300 in row 28. A zero result shows 0 in row 27.
			amount10 = deduct10 + amount10 + tenyo10;
			amount10 += taxInfo.mKyojyuuAdj_10;
			if (amount10 >= decimal.Zero)
			{
				shinkokuDat.Fuhyo2_1After2018.details[27].kin[3] = amount10;
				shinkokuDat.Fuhyo2_1After2018.details[27].SetVisible(S_SIWAKE.TaxRate.Percent10);
				shinkokuDat.Fuhyo2_1After2018.details[28].SetInvisible(S_SIWAKE.TaxRate.Percent10);
				shinkokuDat.Fuhyo2_1After2018.details[28].kin[3] = default(decimal);
			}
			else
			{
				shinkokuDat.Fuhyo2_1After2018.details[27].SetInvisible(S_SIWAKE.TaxRate.Percent10);
				shinkokuDat.Fuhyo2_1After2018.details[27].kin[3] = default(decimal);
				shinkokuDat.Fuhyo2_1After2018.details[28].SetVisible(S_SIWAKE.TaxRate.Percent10);
				shinkokuDat.Fuhyo2_1After2018.details[28].kin[3] = amount10 * decimal.MinusOne;
			}
			// Same split for the Percent8K column.
			amount8K = deduct8K + amount8K + tenyo8K;
			amount8K += taxInfo.mKyojyuuAdj_8K;
			if (amount8K >= decimal.Zero)
			{
				shinkokuDat.Fuhyo2_1After2018.details[27].kin[4] = amount8K;
				shinkokuDat.Fuhyo2_1After2018.details[27].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				shinkokuDat.Fuhyo2_1After2018.details[28].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
				shinkokuDat.Fuhyo2_1After2018.details[28].kin[4] = default(decimal);
			}
			else
			{
				shinkokuDat.Fuhyo2_1After2018.details[27].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
				shinkokuDat.Fuhyo2_1After2018.details[27].kin[4] = default(decimal);
				shinkokuDat.Fuhyo2_1After2018.details[28].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				shinkokuDat.Fuhyo2_1After2018.details[28].kin[4] = amount8K * decimal.MinusOne;
			}
			// The same sums and split apply to the three older-rate columns, each decided by its
			// own sign.
			if (taxInfo.IsKeikaSochi)
			{
				amount8 = deduct8 + amount8 + tenyo8;
				amount8 += taxInfo.mKyojyuuAdj_8;
				amount5 = deduct5 + amount5 + tenyo5;
				amount5 += taxInfo.mKyojyuuAdj_5;
				amount3 = deduct3 + amount3 + tenyo3;
				amount3 += taxInfo.mKyojyuuAdj_3;
				if (amount8 >= decimal.Zero)
				{
					shinkokuDat.Fuhyo2_2After2018.details[27].kin[2] = amount8;
					shinkokuDat.Fuhyo2_2After2018.details[28].kin[2] = default(decimal);
					shinkokuDat.Fuhyo2_2After2018.details[27].SetVisible(S_SIWAKE.TaxRate.Percent8);
					shinkokuDat.Fuhyo2_2After2018.details[28].SetInvisible(S_SIWAKE.TaxRate.Percent8);
				}
				else
				{
					shinkokuDat.Fuhyo2_2After2018.details[27].kin[2] = default(decimal);
					shinkokuDat.Fuhyo2_2After2018.details[28].kin[2] = amount8 * decimal.MinusOne;
					shinkokuDat.Fuhyo2_2After2018.details[27].SetInvisible(S_SIWAKE.TaxRate.Percent8);
					shinkokuDat.Fuhyo2_2After2018.details[28].SetVisible(S_SIWAKE.TaxRate.Percent8);
				}
				if (amount5 >= decimal.Zero)
				{
					shinkokuDat.Fuhyo2_2After2018.details[27].kin[1] = amount5;
					shinkokuDat.Fuhyo2_2After2018.details[28].kin[1] = default(decimal);
					shinkokuDat.Fuhyo2_2After2018.details[27].SetVisible(S_SIWAKE.TaxRate.Percent5);
					shinkokuDat.Fuhyo2_2After2018.details[28].SetInvisible(S_SIWAKE.TaxRate.Percent5);
				}
				else
				{
					shinkokuDat.Fuhyo2_2After2018.details[27].kin[1] = default(decimal);
					shinkokuDat.Fuhyo2_2After2018.details[28].kin[1] = amount5 * decimal.MinusOne;
					shinkokuDat.Fuhyo2_2After2018.details[27].SetInvisible(S_SIWAKE.TaxRate.Percent5);
					shinkokuDat.Fuhyo2_2After2018.details[28].SetVisible(S_SIWAKE.TaxRate.Percent5);
				}
				if (amount3 >= decimal.Zero)
				{
					shinkokuDat.Fuhyo2_2After2018.details[27].kin[0] = amount3;
					shinkokuDat.Fuhyo2_2After2018.details[28].kin[0] = default(decimal);
					shinkokuDat.Fuhyo2_2After2018.details[27].SetVisible(S_SIWAKE.TaxRate.Percent3);
					shinkokuDat.Fuhyo2_2After2018.details[28].SetInvisible(S_SIWAKE.TaxRate.Percent3);
				}
				else
				{
					shinkokuDat.Fuhyo2_2After2018.details[27].kin[0] = default(decimal);
					shinkokuDat.Fuhyo2_2After2018.details[28].kin[0] = amount3 * decimal.MinusOne;
					shinkokuDat.Fuhyo2_2After2018.details[27].SetInvisible(S_SIWAKE.TaxRate.Percent3);
					shinkokuDat.Fuhyo2_2After2018.details[28].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}
				// These are the Fuhyo2_2 row totals for rows 9 to 30. A row with none of
				// visible[0] to visible[2] set gets a total of 0 that is hidden. Otherwise its
				// total is kin[0] + kin[1] + kin[2] and is shown. The visible indices match the
				// kin columns written above.
				for (int n = 9; n <= 30; n++)
				{
					if (!shinkokuDat.Fuhyo2_2After2018.details[n].visible[0] && !shinkokuDat.Fuhyo2_2After2018.details[n].visible[1] && !shinkokuDat.Fuhyo2_2After2018.details[n].visible[2])
					{
						shinkokuDat.Fuhyo2_2After2018.details[n].total = 0m;
						shinkokuDat.Fuhyo2_2After2018.details[n].SetInvisibleTotal();
					}
					else
					{
						shinkokuDat.Fuhyo2_2After2018.details[n].total = shinkokuDat.Fuhyo2_2After2018.details[n].kin[0] + shinkokuDat.Fuhyo2_2After2018.details[n].kin[1] + shinkokuDat.Fuhyo2_2After2018.details[n].kin[2];
						shinkokuDat.Fuhyo2_2After2018.details[n].SetVisibleTotal();
						// For rows 23 to 25, the total is also hidden when all three cells are
						// zero, even if a visible flag is set.
						if (n == 23 || n == 24 || n == 25)
						{
							if (shinkokuDat.Fuhyo2_2After2018.details[n].kin[0] == decimal.Zero && shinkokuDat.Fuhyo2_2After2018.details[n].kin[1] == decimal.Zero && shinkokuDat.Fuhyo2_2After2018.details[n].kin[2] == decimal.Zero)
							{
								shinkokuDat.Fuhyo2_2After2018.details[n].SetInvisibleTotal();
							}
						}
					}
				}
				// Each Fuhyo2_2 total and its visibility are copied into the kyuZeiRituTotal
				// fields of the same Fuhyo2_1 row, which the next loop adds in. Without
				// IsKeikaSochi, this method does not write these fields, and they keep whatever
				// they already hold.
				for (int row = 9; row <= 30; row++)
				{
					shinkokuDat.Fuhyo2_1After2018.details[row].kyuZeiRituTotal = shinkokuDat.Fuhyo2_2After2018.details[row].total;
					shinkokuDat.Fuhyo2_1After2018.details[row].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo2_2After2018.details[row].visibleTotal;
				}
			}
			// For each Fuhyo2_1 row, the total is a hidden 0 when neither the copied older-rate
			// total nor the Percent10 cell (visible[3]) nor the Percent8K cell (visible[4]) is
			// visible. Otherwise it is kyuZeiRituTotal + kin[4] + kin[3], so 300 + 50 + 1550 gives
			// 1900.
			for (int row = 9; row <= 30; row++)
			{
				if (!shinkokuDat.Fuhyo2_1After2018.details[row].visibleKyuZeiRituTotal && !shinkokuDat.Fuhyo2_1After2018.details[row].visible[4] && !shinkokuDat.Fuhyo2_1After2018.details[row].visible[3])
				{
					shinkokuDat.Fuhyo2_1After2018.details[row].total = 0m;
					shinkokuDat.Fuhyo2_1After2018.details[row].SetInvisibleTotal();
				}
				else if (taxInfo.UseShirTokureiKouri && row >= 9 && row <= 14)
				{
					// On the UseShirTokureiKouri path, rows 9 to 14 always get a hidden zero
					// total, since row 15 then comes from the helper rather than from a sum of
					// those rows.
					shinkokuDat.Fuhyo2_1After2018.details[row].total = 0m;
					shinkokuDat.Fuhyo2_1After2018.details[row].SetInvisibleTotal();
				}
				else
				{
					shinkokuDat.Fuhyo2_1After2018.details[row].total = shinkokuDat.Fuhyo2_1After2018.details[row].kyuZeiRituTotal + shinkokuDat.Fuhyo2_1After2018.details[row].kin[4] + shinkokuDat.Fuhyo2_1After2018.details[row].kin[3];
					shinkokuDat.Fuhyo2_1After2018.details[row].SetVisibleTotal();
				}
			}
		}
	}
}
