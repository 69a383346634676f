/*
 * Fills the Fuhyo2_1After2023 and Fuhyo2_2After2023 schedules of a report from the per-rate
 * amounts in an SZeiCondInfo. It also rebuilds row 0 of the Fuhyo1 schedules in some cases. Sales
 * rows come first. They feed the ratio in row 7, and the purchase, credit and adjustment rows then
 * test that ratio against 95. Flags on taxInfo pick the formula for each block: IsUriageTumiage,
 * IsShiireTumiage, UseUrgTokurei, IsKobetu and IsKeikaSochi, the last of which alone opens the
 * older-rate slots. After the rows are written, CalcFuhyo2_sub is called with the ratio and the
 * 95-rule flag. Between its passes, totals from Fuhyo2_2 are copied into the kyuZeiRituTotal
 * fields of Fuhyo2_1, so the order of these calls matters.
 */
using calcshohizei.DataAccess;
namespace calcshohizei.SZEI2310
{
	public partial class SZeiShinkoku : SZeiShinkokuBase
	{
		/// <summary>
		/// Writes its results straight into shinkokuDat instead of returning them, and later rows
		/// read earlier cells back from shinkokuDat. Fuhyo2_1After2023 holds the kin[3] (Percent10)
		/// and kin[4] (Percent8K) cells. Fuhyo2_2After2023 holds kin[2] (Percent8), kin[1]
		/// (Percent5) and kin[0] (Percent3), and is written only in blocks guarded by IsKeikaSochi.
		/// The same index order, 4 to 0, is the second argument to GetK19ForFuhyo2,
		/// GetK20ForFuhyo2, GetInvoiceKojoTotal and GetInvoiceKojoZeiTotal.
		/// </summary>
		private void CalcFuhyo2(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
		{
			// Scratch accumulators shared by every section. value, subA, subB, subC and temp are
			// reassigned many times, so each block sets them before reading them, and a new block
			// must not rely on a leftover value. ratio is the only local that is carried to the
			// end, where every CalcFuhyo2_sub call receives it.
			decimal temp = default(decimal);
			decimal value10 = default(decimal);
			decimal value8K = default(decimal);
			decimal sub8K = default(decimal);
			decimal value8 = default(decimal);
			decimal sub8 = default(decimal);
			decimal diff8 = default(decimal);
			decimal value5 = default(decimal);
			decimal sub5 = default(decimal);
			decimal diff5 = default(decimal);
			decimal value3 = default(decimal);
			decimal sub3 = default(decimal);
			decimal diff3 = default(decimal);
			decimal ratioPercent = default(decimal);
			decimal taxableSalesRaw = default(decimal);
			decimal taxableSales = default(decimal);
			decimal value = default(decimal);
			decimal subA = default(decimal);
			decimal subB = default(decimal);
			decimal subC = default(decimal);
			decimal ratio = default(decimal);
			// Receives the figures from whichever CalcTokureiForFuhyo routine runs next. Its
			// Uriage, UriageHenkan and KashidaoreKaisyu parts are read only in the branch where
			// IsUriageTumiage is off and UseUrgTokurei is on.
			TokureiOutputGensoku output = new TokureiOutputGensoku();
			// UseUrgTokurei10Days is tested before UseUrgTokureiKouri. If both are set, only
			// CalcGen10ei fills output, with the TokureiUriage10DaysIppan parameter.
			if (taxInfo.UseUrgTokurei10Days)
			{
				CalcTokureiForFuhyo.CalcGen10ei(SZeiTokureiCalcParam.TokureiUriage10DaysIppan, ref output);
			}
			else if (taxInfo.UseUrgTokureiKouri)
			{
				CalcTokureiForFuhyo.CalcGenShiirewariai(SZeiTokureiCalcParam.TokureiUriageKouri, ref output);
			}
			// The sales rows have two formulas. In this branch the Nuki, Zei and Komi amounts of a
			// rate are added, and the whole sum is scaled by 100/(100+rate) and rounded. In the
			// else branch only the Komi amount is scaled, the Nuki amount is added unscaled, and
			// the Zei amount is not read for row 0.
			if (!taxInfo.IsUriageTumiage)
			{
				if (taxInfo.UseUrgTokurei)
				{
					// With UseUrgTokurei, the Percent10 cell of row 0 is the Hyoujun10 Zeinuki
					// figure of Uriage less that of UriageHenkan, taken from output with no
					// rounding here.
					value = output.Uriage.Hyoujun10.Zeinuki;
					subA = output.UriageHenkan.Hyoujun10.Zeinuki;
					value -= subA;
				}
				else
				{
					// The gross side and the Hen side are each scaled and rounded on their own,
					// then subtracted. Example: Nuki10+Zei10+Komi10 = 110,000 gives 110,000 × 100
					// / 110 = 100,000, Hen amounts of 11,000 give 10,000, and kin[3] becomes
					// 90,000. Because each side is rounded before the subtraction, the result can
					// differ slightly from scaling the net amount once.
					value = taxInfo.mKazeiUrg_Nuki10 + taxInfo.mKazeiUrg_Zei10 + taxInfo.mKazeiUrg_Komi10;
					value = value * 100m / 110m;
					value = SetRound(value, 2, 0);
					subA = taxInfo.mKazeiUrgHen_Nuki10 + taxInfo.mKazeiUrgHen_Zei10 + taxInfo.mKazeiUrgHen_Komi10;
					subA = subA * 100m / 110m;
					subA = SetRound(subA, 2, 0);
					value -= subA;
					value = SetRound(value, 2, 0);
				}
				// The row 0 Percent10 cell is flagged visible even when it is zero. This matters
				// for the row 0 total below, which checks only the visible flags.
				shinkokuDat.Fuhyo2_1After2023.details[0].kin[3] = value;
				shinkokuDat.Fuhyo2_1After2023.details[0].SetVisible(S_SIWAKE.TaxRate.Percent10);
				if (taxInfo.UseUrgTokurei)
				{
					// Percent8K counterpart from the Keigen8 parts of the output, again with no
					// rounding.
					value = output.Uriage.Keigen8.Zeinuki;
					subA = output.UriageHenkan.Keigen8.Zeinuki;
					value -= subA;
				}
				else
				{
					// Same formula for the Percent8K slot with divisor 108. Example: 108,000 gross
					// less 10,800 of Hen amounts gives 100,000 − 10,000 = 90,000 in kin[4].
					value = taxInfo.mKazeiUrg_Nuki8K + taxInfo.mKazeiUrg_Zei8K + taxInfo.mKazeiUrg_Komi8K;
					value = value * 100m / 108m;
					value = SetRound(value, 2, 0);
					subA = taxInfo.mKazeiUrgHen_Nuki8K + taxInfo.mKazeiUrgHen_Zei8K + taxInfo.mKazeiUrgHen_Komi8K;
					subA = subA * 100m / 108m;
					subA = SetRound(subA, 2, 0);
					value -= subA;
					value = SetRound(value, 2, 0);
				}
				shinkokuDat.Fuhyo2_1After2023.details[0].kin[4] = value;
				shinkokuDat.Fuhyo2_1After2023.details[0].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				// The Percent8, Percent5 and Percent3 slots exist only in Fuhyo2_2 and are filled
				// only under IsKeikaSochi, with divisors 108, 105 and 103. These slots never read
				// the CalcTokureiForFuhyo output, even when UseUrgTokurei is set.
				if (taxInfo.IsKeikaSochi)
				{
					value8 = taxInfo.mKazeiUrg_Nuki8 + taxInfo.mKazeiUrg_Zei8 + taxInfo.mKazeiUrg_Komi8;
					value8 = value8 * 100m / 108m;
					value8 = SetRound(value8, 2, 0);
					sub8 = taxInfo.mKazeiUrgHen_Nuki8 + taxInfo.mKazeiUrgHen_Zei8 + taxInfo.mKazeiUrgHen_Komi8;
					sub8 = sub8 * 100m / 108m;
					sub8 = SetRound(sub8, 2, 0);
					value8 -= sub8;
					value8 = SetRound(value8, 2, 0);
					shinkokuDat.Fuhyo2_2After2023.details[0].kin[2] = value8;
					shinkokuDat.Fuhyo2_2After2023.details[0].SetVisible(S_SIWAKE.TaxRate.Percent8);
					value5 = taxInfo.mKazeiUrg_Nuki5 + taxInfo.mKazeiUrg_Zei5 + taxInfo.mKazeiUrg_Komi5;
					value5 = value5 * 100m / 105m;
					value5 = SetRound(value5, 2, 0);
					sub5 = taxInfo.mKazeiUrgHen_Nuki5 + taxInfo.mKazeiUrgHen_Zei5 + taxInfo.mKazeiUrgHen_Komi5;
					sub5 = sub5 * 100m / 105m;
					sub5 = SetRound(sub5, 2, 0);
					value5 -= sub5;
					value5 = SetRound(value5, 2, 0);
					shinkokuDat.Fuhyo2_2After2023.details[0].kin[1] = value5;
					shinkokuDat.Fuhyo2_2After2023.details[0].SetVisible(S_SIWAKE.TaxRate.Percent5);
					value3 = taxInfo.mKazeiUrg_Nuki3 + taxInfo.mKazeiUrg_Zei3 + taxInfo.mKazeiUrg_Komi3;
					value3 = value3 * 100m / 103m;
					value3 = SetRound(value3, 2, 0);
					sub3 = taxInfo.mKazeiUrgHen_Nuki3 + taxInfo.mKazeiUrgHen_Zei3 + taxInfo.mKazeiUrgHen_Komi3;
					sub3 = sub3 * 100m / 103m;
					sub3 = SetRound(sub3, 2, 0);
					value3 -= sub3;
					value3 = SetRound(value3, 2, 0);
					shinkokuDat.Fuhyo2_2After2023.details[0].kin[0] = value3;
					shinkokuDat.Fuhyo2_2After2023.details[0].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}
				// Row 32 takes the mKasi_Kai amounts. Under UseUrgTokurei the Zei part of
				// output.KashidaoreKaisyu is used as is. Otherwise Nuki, Zei and Komi are summed
				// and passed once to ZeiCalc with the pair 78/1100, and the result is not rounded
				// again here.
				if (taxInfo.UseUrgTokurei)
				{
					value = output.KashidaoreKaisyu.Hyoujun10.Zei;
				}
				else
				{
					value = taxInfo.mKasi_Kai_Nuki10 + taxInfo.mKasi_Kai_Zei10 + taxInfo.mKasi_Kai_Komi10;
					value = ZeiCalc(value, 78m, 1100m);
				}
				shinkokuDat.Fuhyo2_1After2023.details[32].kin[3] = value;
				shinkokuDat.Fuhyo2_1After2023.details[32].SetVisible(S_SIWAKE.TaxRate.Percent10);
				if (taxInfo.UseUrgTokurei)
				{
					value = output.KashidaoreKaisyu.Keigen8.Zei;
				}
				else
				{
					// Percent8K of row 32 uses the pair 624/10800 on the summed mKasi_Kai amounts.
					value = taxInfo.mKasi_Kai_Nuki8K + taxInfo.mKasi_Kai_Zei8K + taxInfo.mKasi_Kai_Komi8K;
					value = ZeiCalc(value, 624m, 10800m);
				}
				shinkokuDat.Fuhyo2_1After2023.details[32].kin[4] = value;
				shinkokuDat.Fuhyo2_1After2023.details[32].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				// Older-rate slots of row 32 use the pairs 63/1080, 4/105 and 3/103 under
				// IsKeikaSochi. Here sub8 and sub5 hold final cell values, not amounts to
				// subtract.
				if (taxInfo.IsKeikaSochi)
				{
					sub8 = taxInfo.mKasi_Kai_Nuki8 + taxInfo.mKasi_Kai_Zei8 + taxInfo.mKasi_Kai_Komi8;
					sub8 = ZeiCalc(sub8, 63m, 1080m);
					shinkokuDat.Fuhyo2_2After2023.details[32].kin[2] = sub8;
					shinkokuDat.Fuhyo2_2After2023.details[32].SetVisible(S_SIWAKE.TaxRate.Percent8);
					sub5 = taxInfo.mKasi_Kai_Nuki5 + taxInfo.mKasi_Kai_Zei5 + taxInfo.mKasi_Kai_Komi5;
					sub5 = ZeiCalc(sub5, 4m, 105m);
					shinkokuDat.Fuhyo2_2After2023.details[32].kin[1] = sub5;
					shinkokuDat.Fuhyo2_2After2023.details[32].SetVisible(S_SIWAKE.TaxRate.Percent5);
					value3 = taxInfo.mKasi_Kai_Nuki3 + taxInfo.mKasi_Kai_Zei3 + taxInfo.mKasi_Kai_Komi3;
					value3 = ZeiCalc(value3, 3m, 103m);
					shinkokuDat.Fuhyo2_2After2023.details[32].kin[0] = value3;
					shinkokuDat.Fuhyo2_2After2023.details[32].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}
			}
			else
			{
				// IsUriageTumiage branch. Only Komi10 is scaled by 100/110 and rounded, then
				// Nuki10 is added as is. Example: Komi10 = 110,000 and Nuki10 = 50,000 give
				// 100,000 + 50,000 = 150,000. The Hen side is built the same way and subtracted,
				// and the result is rounded once more.
				value = taxInfo.mKazeiUrg_Komi10;
				value = value * 100m / 110m;
				value = SetRound(value, 2, 0);
				value += taxInfo.mKazeiUrg_Nuki10;
				subA = taxInfo.mKazeiUrgHen_Komi10;
				subA = subA * 100m / 110m;
				subA = SetRound(subA, 2, 0);
				subA += taxInfo.mKazeiUrgHen_Nuki10;
				value -= subA;
				value = SetRound(value, 2, 0);
				shinkokuDat.Fuhyo2_1After2023.details[0].kin[3] = value;
				shinkokuDat.Fuhyo2_1After2023.details[0].SetVisible(S_SIWAKE.TaxRate.Percent10);
				// Percent8K version with divisor 108. Example: Komi8K of 54,000 becomes 50,000
				// before Nuki8K is added.
				value = taxInfo.mKazeiUrg_Komi8K;
				value = value * 100m / 108m;
				value = SetRound(value, 2, 0);
				value += taxInfo.mKazeiUrg_Nuki8K;
				subA = taxInfo.mKazeiUrgHen_Komi8K;
				subA = subA * 100m / 108m;
				subA = SetRound(subA, 2, 0);
				subA += taxInfo.mKazeiUrgHen_Nuki8K;
				value -= subA;
				value = SetRound(value, 2, 0);
				shinkokuDat.Fuhyo2_1After2023.details[0].kin[4] = value;
				shinkokuDat.Fuhyo2_1After2023.details[0].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				// Older-rate slots follow the same Komi-scaled-plus-Nuki rule with divisors 108,
				// 105 and 103, still without reading any Zei field.
				if (taxInfo.IsKeikaSochi)
				{
					value8 = taxInfo.mKazeiUrg_Komi8;
					value8 = value8 * 100m / 108m;
					value8 = SetRound(value8, 2, 0);
					value8 += taxInfo.mKazeiUrg_Nuki8;
					sub8 = taxInfo.mKazeiUrgHen_Komi8;
					sub8 = sub8 * 100m / 108m;
					sub8 = SetRound(sub8, 2, 0);
					sub8 += taxInfo.mKazeiUrgHen_Nuki8;
					value8 -= sub8;
					value8 = SetRound(value8, 2, 0);
					shinkokuDat.Fuhyo2_2After2023.details[0].kin[2] = value8;
					shinkokuDat.Fuhyo2_2After2023.details[0].SetVisible(S_SIWAKE.TaxRate.Percent8);
					value5 = taxInfo.mKazeiUrg_Komi5;
					value5 = value5 * 100m / 105m;
					value5 = SetRound(value5, 2, 0);
					value5 += taxInfo.mKazeiUrg_Nuki5;
					sub5 = taxInfo.mKazeiUrgHen_Komi5;
					sub5 = sub5 * 100m / 105m;
					sub5 = SetRound(sub5, 2, 0);
					sub5 += taxInfo.mKazeiUrgHen_Nuki5;
					value5 -= sub5;
					value5 = SetRound(value5, 2, 0);
					shinkokuDat.Fuhyo2_2After2023.details[0].kin[1] = value5;
					shinkokuDat.Fuhyo2_2After2023.details[0].SetVisible(S_SIWAKE.TaxRate.Percent5);
					value3 = taxInfo.mKazeiUrg_Komi3;
					value3 = value3 * 100m / 103m;
					value3 = SetRound(value3, 2, 0);
					value3 += taxInfo.mKazeiUrg_Nuki3;
					sub3 = taxInfo.mKazeiUrgHen_Komi3;
					sub3 = sub3 * 100m / 103m;
					sub3 = SetRound(sub3, 2, 0);
					sub3 += taxInfo.mKazeiUrgHen_Nuki3;
					value3 -= sub3;
					value3 = SetRound(value3, 2, 0);
					shinkokuDat.Fuhyo2_2After2023.details[0].kin[0] = value3;
					shinkokuDat.Fuhyo2_2After2023.details[0].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}
				// In this branch row 32 splits the mKasi_Kai amounts. The Zei part is multiplied
				// by 78/100 and rounded, the Komi part goes through ZeiCalc with 78/1100, and Nuki
				// is not used. Example: Zei10 = 10,000 contributes 7,800 before the Komi share is
				// added.
				value = taxInfo.mKasi_Kai_Zei10;
				value = value * 78m / 100m;
				value = SetRound(value, 2, 0);
				subA = taxInfo.mKasi_Kai_Komi10;
				subA = ZeiCalc(subA, 78m, 1100m);
				value += subA;
				value = SetRound(value, 2, 0);
				shinkokuDat.Fuhyo2_1After2023.details[32].kin[3] = value;
				shinkokuDat.Fuhyo2_1After2023.details[32].SetVisible(S_SIWAKE.TaxRate.Percent10);
				// Percent8K uses 624/800 on the Zei part, so 8,000 of mKasi_Kai_Zei8K gives 6,240,
				// and 624/10800 on the Komi part through ZeiCalc.
				value = taxInfo.mKasi_Kai_Zei8K;
				value = value * 624m / 800m;
				value = SetRound(value, 2, 0);
				subA = taxInfo.mKasi_Kai_Komi8K;
				subA = ZeiCalc(subA, 624m, 10800m);
				value += subA;
				value = SetRound(value, 2, 0);
				shinkokuDat.Fuhyo2_1After2023.details[32].kin[4] = value;
				shinkokuDat.Fuhyo2_1After2023.details[32].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				if (taxInfo.IsKeikaSochi)
				{
					// Older slots: Zei8 is scaled by 63/80 (8,000 gives 6,300) and Zei5 by 8/10
					// (5,000 gives 4,000). Zei3 is added with no scaling or rounding. Each Komi
					// part goes through ZeiCalc with the pair for its rate.
					value8 = taxInfo.mKasi_Kai_Zei8 * 63m / 80m;
					value8 = SetRound(value8, 2, 0);
					sub8 = ZeiCalc(taxInfo.mKasi_Kai_Komi8, 63m, 1080m);
					value8 += sub8;
					value8 = SetRound(value8, 2, 0);
					shinkokuDat.Fuhyo2_2After2023.details[32].kin[2] = value8;
					shinkokuDat.Fuhyo2_2After2023.details[32].SetVisible(S_SIWAKE.TaxRate.Percent8);
					value5 = taxInfo.mKasi_Kai_Zei5 * 8m / 10m;
					value5 = SetRound(value5, 2, 0);
					sub5 = ZeiCalc(taxInfo.mKasi_Kai_Komi5, 4m, 105m);
					value5 += sub5;
					value5 = SetRound(value5, 2, 0);
					shinkokuDat.Fuhyo2_2After2023.details[32].kin[1] = value5;
					shinkokuDat.Fuhyo2_2After2023.details[32].SetVisible(S_SIWAKE.TaxRate.Percent5);
					value3 = ZeiCalc(taxInfo.mKasi_Kai_Komi3, 3m, 103m);
					value3 += taxInfo.mKasi_Kai_Zei3;
					shinkokuDat.Fuhyo2_2After2023.details[32].kin[0] = value3;
					shinkokuDat.Fuhyo2_2After2023.details[32].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}
			}
			if (taxInfo.IsKeikaSochi)
			{
				// The Fuhyo2_2 row 0 total adds slots 2, 1 and 0 only when at least one of
				// visible[0], visible[1] or visible[2] is set. Otherwise the total is forced to
				// zero and hidden.
				if (!shinkokuDat.Fuhyo2_2After2023.details[0].visible[2] && !shinkokuDat.Fuhyo2_2After2023.details[0].visible[1] && !shinkokuDat.Fuhyo2_2After2023.details[0].visible[0])
				{
					shinkokuDat.Fuhyo2_2After2023.details[0].total = default(decimal);
					shinkokuDat.Fuhyo2_2After2023.details[0].SetInvisibleTotal();
				}
				else
				{
					shinkokuDat.Fuhyo2_2After2023.details[0].total = (shinkokuDat.Fuhyo2_2After2023.details[0].kin[2] + shinkokuDat.Fuhyo2_2After2023.details[0].kin[1]) + shinkokuDat.Fuhyo2_2After2023.details[0].kin[0];
					shinkokuDat.Fuhyo2_2After2023.details[0].SetVisibleTotal();
				}
			}
			if (taxInfo.IsKeikaSochi)
			{
				// The Fuhyo2_2 row 0 total is carried into kyuZeiRituTotal of Fuhyo2_1 row 0, so
				// the Fuhyo2_1 total below includes the older-rate sales. Without IsKeikaSochi
				// this field is not written here.
				shinkokuDat.Fuhyo2_1After2023.details[0].kyuZeiRituTotal = shinkokuDat.Fuhyo2_2After2023.details[0].total;
				shinkokuDat.Fuhyo2_1After2023.details[0].SetVisibleKyuZeiRituTotal();
			}
			// The Fuhyo2_1 row 0 total is kyuZeiRituTotal + kin[4] + kin[3]. It is computed only
			// when at least one of those three parts is flagged visible; with none visible, the
			// total is zeroed and hidden.
			if (!shinkokuDat.Fuhyo2_1After2023.details[0].visibleKyuZeiRituTotal && !shinkokuDat.Fuhyo2_1After2023.details[0].visible[3] && !shinkokuDat.Fuhyo2_1After2023.details[0].visible[4])
			{
				shinkokuDat.Fuhyo2_1After2023.details[0].total = default(decimal);
				shinkokuDat.Fuhyo2_1After2023.details[0].SetInvisibleTotal();
			}
			else
			{
				shinkokuDat.Fuhyo2_1After2023.details[0].total = (shinkokuDat.Fuhyo2_1After2023.details[0].kyuZeiRituTotal + shinkokuDat.Fuhyo2_1After2023.details[0].kin[4]) + shinkokuDat.Fuhyo2_1After2023.details[0].kin[3];
				shinkokuDat.Fuhyo2_1After2023.details[0].SetVisibleTotal();
			}
			// taxableSales accumulates the totals of rows 0, 1 and 2. Row 0 contributes the total
			// just set, which is zero when that total was hidden.
			taxableSales = shinkokuDat.Fuhyo2_1After2023.details[0].total;
			if (taxInfo.IsKeikaSochi)
			{
				// Row 1 is the mMenzeiUrg amounts less their mMenzeiUrgHen counterparts. It covers
				// all five rate slots under IsKeikaSochi and only the 8K and 10 slots otherwise,
				// and it is written as a single total with no per-rate kin cells.
				value = taxInfo.mMenzeiUrg3 + taxInfo.mMenzeiUrg5 + taxInfo.mMenzeiUrg8 + taxInfo.mMenzeiUrg8K + taxInfo.mMenzeiUrg10 - taxInfo.mMenzeiUrgHen3 - taxInfo.mMenzeiUrgHen5 - taxInfo.mMenzeiUrgHen8 - taxInfo.mMenzeiUrgHen8K - taxInfo.mMenzeiUrgHen10;
			}
			else
			{
				value = taxInfo.mMenzeiUrg8K + taxInfo.mMenzeiUrg10 - taxInfo.mMenzeiUrgHen8K - taxInfo.mMenzeiUrgHen10;
			}
			shinkokuDat.Fuhyo2_1After2023.details[1].total = value;
			shinkokuDat.Fuhyo2_1After2023.details[1].SetVisibleTotal();
			taxableSales += value;
			if (taxInfo.IsKeikaSochi)
			{
				// Rows 1, 2 and 5 of Fuhyo2_2 are zeroed and hidden, because those figures are
				// kept only as single totals in Fuhyo2_1.
				shinkokuDat.Fuhyo2_2After2023.details[1].total = default(decimal);
				shinkokuDat.Fuhyo2_2After2023.details[1].SetInvisibleTotal();
			}
			// Enable95Rule receives only the sum of the row 0 and row 1 totals. The row 2 amounts
			// are added to taxableSales later and do not affect this flag. The flag and the row 7
			// ratio together decide whether rows 20 and 21 are filled.
			bool isEnable95Rule = SZeiShinkokuBase.Enable95Rule(shinkokuDat.Fuhyo2_1After2023.details[0].total + shinkokuDat.Fuhyo2_1After2023.details[1].total, taxInfo);
			if (taxInfo.IsKeikaSochi)
			{
				// Row 2 sums the mYusyutsu amounts with no Hen fields subtracted: five slots under
				// IsKeikaSochi, two otherwise.
				value = taxInfo.mYusyutsu3 + taxInfo.mYusyutsu5 + taxInfo.mYusyutsu8 + taxInfo.mYusyutsu8K + taxInfo.mYusyutsu10;
			}
			else
			{
				value = taxInfo.mYusyutsu8K + taxInfo.mYusyutsu10;
			}
			shinkokuDat.Fuhyo2_1After2023.details[2].total = value;
			shinkokuDat.Fuhyo2_1After2023.details[2].SetVisibleTotal();
			taxableSales += value;
			if (taxInfo.IsKeikaSochi)
			{
				shinkokuDat.Fuhyo2_2After2023.details[2].total = default(decimal);
				shinkokuDat.Fuhyo2_2After2023.details[2].SetInvisibleTotal();
			}
			// Row 4 keeps the raw sum of rows 0 to 2, which may be negative, while row 3 clamps it
			// at zero, and Fuhyo2_2 row 3 mirrors the clamped figure. Example: a sum of −20,000
			// gives row 3 = 0 and row 4 = −20,000.
			taxableSalesRaw = taxableSales;
			if (taxableSales < 0m)
			{
				taxableSales = default(decimal);
			}
			shinkokuDat.Fuhyo2_1After2023.details[3].total = taxableSales;
			shinkokuDat.Fuhyo2_1After2023.details[3].SetVisibleTotal();
			if (taxInfo.IsKeikaSochi)
			{
				shinkokuDat.Fuhyo2_2After2023.details[3].total = shinkokuDat.Fuhyo2_1After2023.details[3].total;
				shinkokuDat.Fuhyo2_2After2023.details[3].SetVisibleTotal();
			}
			shinkokuDat.Fuhyo2_1After2023.details[4].total = taxableSalesRaw;
			shinkokuDat.Fuhyo2_1After2023.details[4].SetVisibleTotal();
			value = default(decimal);
			if (taxInfo.IsKeikaSochi)
			{
				// Row 5 combines the mYukaUrg and mHikazeiUrg amounts and subtracts only the
				// mHikazeiUrgHen fields; no Hen field is taken from the mYukaUrg amounts.
				value = taxInfo.mYukaUrg3 + taxInfo.mYukaUrg5 + taxInfo.mYukaUrg8 + taxInfo.mYukaUrg8K + taxInfo.mYukaUrg10 + taxInfo.mHikazeiUrg3 + taxInfo.mHikazeiUrg5 + taxInfo.mHikazeiUrg8 + taxInfo.mHikazeiUrg8K + taxInfo.mHikazeiUrg10 - taxInfo.mHikazeiUrgHen3 - taxInfo.mHikazeiUrgHen5 - taxInfo.mHikazeiUrgHen8 - taxInfo.mHikazeiUrgHen8K - taxInfo.mHikazeiUrgHen10;
			}
			else
			{
				value = taxInfo.mYukaUrg8K + taxInfo.mYukaUrg10 + taxInfo.mHikazeiUrg8K + taxInfo.mHikazeiUrg10 - taxInfo.mHikazeiUrgHen8K - taxInfo.mHikazeiUrgHen10;
			}
			shinkokuDat.Fuhyo2_1After2023.details[5].total = value;
			shinkokuDat.Fuhyo2_1After2023.details[5].SetVisibleTotal();
			if (taxInfo.IsKeikaSochi)
			{
				shinkokuDat.Fuhyo2_2After2023.details[5].total = default(decimal);
				shinkokuDat.Fuhyo2_2After2023.details[5].SetInvisibleTotal();
			}
			// Row 6 is the raw row 4 plus row 5, clamped at zero. Because row 4 is used rather
			// than row 3, a negative sales sum lowers row 6. Example: row 4 = −20,000 and row 5 =
			// 100,000 give 80,000.
			value = shinkokuDat.Fuhyo2_1After2023.details[4].total + shinkokuDat.Fuhyo2_1After2023.details[5].total;
			if (value < 0m)
			{
				value = default(decimal);
			}
			shinkokuDat.Fuhyo2_1After2023.details[6].total = value;
			shinkokuDat.Fuhyo2_1After2023.details[6].SetVisibleTotal();
			if (taxInfo.IsKeikaSochi)
			{
				shinkokuDat.Fuhyo2_2After2023.details[6].total = shinkokuDat.Fuhyo2_1After2023.details[6].total;
				shinkokuDat.Fuhyo2_2After2023.details[6].SetVisibleTotal();
			}
			ratioPercent = default(decimal);
			// Row 7 is row 3 as a percentage of row 6. ratioPercent goes through SetRound(…, 2,
			// 3), but ratio is the unrounded quotient, and ratio is what CalcFuhyo2_sub receives.
			// Example: row 3 = 950,000 and row 6 = 1,000,000 give ratioPercent 95 and ratio 0.95.
			if (shinkokuDat.Fuhyo2_1After2023.details[6].total != 0m)
			{
				ratioPercent = shinkokuDat.Fuhyo2_1After2023.details[3].total;
				ratioPercent *= 100m;
				ratioPercent /= shinkokuDat.Fuhyo2_1After2023.details[6].total;
				ratio = shinkokuDat.Fuhyo2_1After2023.details[3].total;
				ratio /= shinkokuDat.Fuhyo2_1After2023.details[6].total;
				ratioPercent = SetRound(ratioPercent, 2, 3);
			}
			else
			{
				// When row 6 is zero, no division is done. The percentage is 0 if row 3 is also
				// zero and 100 otherwise, and ratio is that figure divided by 100.
				if (shinkokuDat.Fuhyo2_1After2023.details[3].total == 0m)
				{
					ratioPercent = default(decimal);
				}
				else
				{
					ratioPercent = 100m;
				}
				ratio = ratioPercent;
				ratio /= 100m;
			}
			// The ratio is capped at 100%. This case can occur because a negative row 5 can leave
			// row 6 below row 3. Example: row 3 = 1,200,000 and row 6 = 1,000,000 give 120, which
			// is cut to 100 with ratio 1. No lower cap is needed, since rows 3 and 6 are both
			// clamped at zero.
			if (ratioPercent > 100m)
			{
				ratioPercent = 100m;
				ratio = ratioPercent;
				ratio /= 100m;
			}
			// The tests against 95 further down read this stored row 7 total, not the local, so it
			// must be written before them.
			shinkokuDat.Fuhyo2_1After2023.details[7].total = ratioPercent;
			shinkokuDat.Fuhyo2_1After2023.details[7].SetVisibleTotal();
			if (taxInfo.IsKeikaSochi)
			{
				shinkokuDat.Fuhyo2_2After2023.details[7].total = shinkokuDat.Fuhyo2_1After2023.details[7].total;
				shinkokuDat.Fuhyo2_2After2023.details[7].SetVisibleTotal();
			}
			// Row 9 adds the Nuki, Zei and Komi amounts of the three mKzSir groups (KzUrg, HKzUrg,
			// KyoUrg) for a rate and subtracts the matching mKzSirHen groups, with no scaling or
			// rounding.
			decimal purchase10 = taxInfo.mKzSirKzUrg_Nuki10 + taxInfo.mKzSirKzUrg_Zei10 + taxInfo.mKzSirKzUrg_Komi10 + (taxInfo.mKzSirHKzUrg_Nuki10 + taxInfo.mKzSirHKzUrg_Zei10 + taxInfo.mKzSirHKzUrg_Komi10) + (taxInfo.mKzSirKyoUrg_Nuki10 + taxInfo.mKzSirKyoUrg_Zei10 + taxInfo.mKzSirKyoUrg_Komi10);
			temp = taxInfo.mKzSirHenKzUrg_Nuki10 + taxInfo.mKzSirHenKzUrg_Zei10 + taxInfo.mKzSirHenKzUrg_Komi10;
			temp += taxInfo.mKzSirHenHKzUrg_Nuki10 + taxInfo.mKzSirHenHKzUrg_Zei10 + taxInfo.mKzSirHenHKzUrg_Komi10;
			temp += taxInfo.mKzSirHenKyoUrg_Nuki10 + taxInfo.mKzSirHenKyoUrg_Zei10 + taxInfo.mKzSirHenKyoUrg_Komi10;
			value10 = purchase10 - temp;
			// The Fuhyo2_1 cells of rows 9, 10, 13, 14 and 15 are written only when
			// UseShirTokureiKouri is off or IsAfterR04SZeiseiDay is set; otherwise those cells
			// keep their previous contents. The Fuhyo2_2 slots written under IsKeikaSochi have no
			// such gate.
			if (!taxInfo.UseShirTokureiKouri || taxInfo.IsAfterR04SZeiseiDay)
			{
				shinkokuDat.Fuhyo2_1After2023.details[9].kin[3] = value10;
				shinkokuDat.Fuhyo2_1After2023.details[9].SetVisible(S_SIWAKE.TaxRate.Percent10);
			}
			// Percent8K counterpart of row 9, written to kin[4]. value8K ends up net of sub8K
			// here, which is why the row 10 code below rebuilds both from the fields.
			value8K = taxInfo.mKzSirKzUrg_Nuki8K + taxInfo.mKzSirKzUrg_Zei8K + taxInfo.mKzSirKzUrg_Komi8K;
			value8K += taxInfo.mKzSirHKzUrg_Nuki8K + taxInfo.mKzSirHKzUrg_Zei8K + taxInfo.mKzSirHKzUrg_Komi8K;
			value8K += taxInfo.mKzSirKyoUrg_Nuki8K + taxInfo.mKzSirKyoUrg_Zei8K + taxInfo.mKzSirKyoUrg_Komi8K;
			sub8K = taxInfo.mKzSirHenKzUrg_Nuki8K + taxInfo.mKzSirHenKzUrg_Zei8K + taxInfo.mKzSirHenKzUrg_Komi8K;
			sub8K += taxInfo.mKzSirHenHKzUrg_Nuki8K + taxInfo.mKzSirHenHKzUrg_Zei8K + taxInfo.mKzSirHenHKzUrg_Komi8K;
			sub8K += taxInfo.mKzSirHenKyoUrg_Nuki8K + taxInfo.mKzSirHenKyoUrg_Zei8K + taxInfo.mKzSirHenKyoUrg_Komi8K;
			value8K -= sub8K;
			if (!taxInfo.UseShirTokureiKouri || taxInfo.IsAfterR04SZeiseiDay)
			{
				shinkokuDat.Fuhyo2_1After2023.details[9].kin[4] = value8K;
				shinkokuDat.Fuhyo2_1After2023.details[9].SetVisible(S_SIWAKE.TaxRate.Percent8K);
			}
			// Older-rate slots of row 9 are built from the same three groups, less their Hen
			// groups.
			if (taxInfo.IsKeikaSochi)
			{
				value8 = taxInfo.mKzSirKzUrg_Nuki8 + taxInfo.mKzSirKzUrg_Zei8 + taxInfo.mKzSirKzUrg_Komi8;
				value8 += taxInfo.mKzSirHKzUrg_Nuki8 + taxInfo.mKzSirHKzUrg_Zei8 + taxInfo.mKzSirHKzUrg_Komi8;
				value8 += taxInfo.mKzSirKyoUrg_Nuki8 + taxInfo.mKzSirKyoUrg_Zei8 + taxInfo.mKzSirKyoUrg_Komi8;
				sub8 = taxInfo.mKzSirHenKzUrg_Nuki8 + taxInfo.mKzSirHenKzUrg_Zei8 + taxInfo.mKzSirHenKzUrg_Komi8;
				sub8 += taxInfo.mKzSirHenHKzUrg_Nuki8 + taxInfo.mKzSirHenHKzUrg_Zei8 + taxInfo.mKzSirHenHKzUrg_Komi8;
				sub8 += taxInfo.mKzSirHenKyoUrg_Nuki8 + taxInfo.mKzSirHenKyoUrg_Zei8 + taxInfo.mKzSirHenKyoUrg_Komi8;
				value8 -= sub8;
				shinkokuDat.Fuhyo2_2After2023.details[9].kin[2] = value8;
				shinkokuDat.Fuhyo2_2After2023.details[9].SetVisible(S_SIWAKE.TaxRate.Percent8);
				value5 = taxInfo.mKzSirKzUrg_Nuki5 + taxInfo.mKzSirKzUrg_Zei5 + taxInfo.mKzSirKzUrg_Komi5;
				value5 += taxInfo.mKzSirHKzUrg_Nuki5 + taxInfo.mKzSirHKzUrg_Zei5 + taxInfo.mKzSirHKzUrg_Komi5;
				value5 += taxInfo.mKzSirKyoUrg_Nuki5 + taxInfo.mKzSirKyoUrg_Zei5 + taxInfo.mKzSirKyoUrg_Komi5;
				sub5 = taxInfo.mKzSirHenKzUrg_Nuki5 + taxInfo.mKzSirHenKzUrg_Zei5 + taxInfo.mKzSirHenKzUrg_Komi5;
				sub5 += taxInfo.mKzSirHenHKzUrg_Nuki5 + taxInfo.mKzSirHenHKzUrg_Zei5 + taxInfo.mKzSirHenHKzUrg_Komi5;
				sub5 += taxInfo.mKzSirHenKyoUrg_Nuki5 + taxInfo.mKzSirHenKyoUrg_Zei5 + taxInfo.mKzSirHenKyoUrg_Komi5;
				value5 -= sub5;
				shinkokuDat.Fuhyo2_2After2023.details[9].kin[1] = value5;
				shinkokuDat.Fuhyo2_2After2023.details[9].SetVisible(S_SIWAKE.TaxRate.Percent5);
				value3 = taxInfo.mKzSirKzUrg_Nuki3 + taxInfo.mKzSirKzUrg_Zei3 + taxInfo.mKzSirKzUrg_Komi3;
				value3 += taxInfo.mKzSirHKzUrg_Nuki3 + taxInfo.mKzSirHKzUrg_Zei3 + taxInfo.mKzSirHKzUrg_Komi3;
				value3 += taxInfo.mKzSirKyoUrg_Nuki3 + taxInfo.mKzSirKyoUrg_Zei3 + taxInfo.mKzSirKyoUrg_Komi3;
				sub3 = taxInfo.mKzSirHenKzUrg_Nuki3 + taxInfo.mKzSirHenKzUrg_Zei3 + taxInfo.mKzSirHenKzUrg_Komi3;
				sub3 += taxInfo.mKzSirHenHKzUrg_Nuki3 + taxInfo.mKzSirHenHKzUrg_Zei3 + taxInfo.mKzSirHenHKzUrg_Komi3;
				sub3 += taxInfo.mKzSirHenKyoUrg_Nuki3 + taxInfo.mKzSirHenKyoUrg_Zei3 + taxInfo.mKzSirHenKyoUrg_Komi3;
				value3 -= sub3;
				shinkokuDat.Fuhyo2_2After2023.details[9].kin[0] = value3;
				shinkokuDat.Fuhyo2_2After2023.details[9].SetVisible(S_SIWAKE.TaxRate.Percent3);
			}
			// Row 15 uses only the mYuNyuSir Zei amounts of the three groups, less the three
			// matching Hen amounts. No Nuki or Komi fields are read and nothing is scaled.
			value = taxInfo.mYuNyuSirKzUrg_Zei10 + taxInfo.mYuNyuSirHKzUrg_Zei10 + taxInfo.mYuNyuSirKyoUrg_Zei10;
			subA = taxInfo.mKzYuNyuSirHen_Zei10 + taxInfo.mHiKzYuNyuSirHen_Zei10 + taxInfo.mKyoYuNyuSirHen_Zei10;
			value -= subA;
			if (!taxInfo.UseShirTokureiKouri || taxInfo.IsAfterR04SZeiseiDay)
			{
				shinkokuDat.Fuhyo2_1After2023.details[15].kin[3] = value;
				shinkokuDat.Fuhyo2_1After2023.details[15].SetVisible(S_SIWAKE.TaxRate.Percent10);
			}
			value = taxInfo.mYuNyuSirKzUrg_Zei8K + taxInfo.mYuNyuSirHKzUrg_Zei8K + taxInfo.mYuNyuSirKyoUrg_Zei8K;
			subA = taxInfo.mKzYuNyuSirHen_Zei8K + taxInfo.mHiKzYuNyuSirHen_Zei8K + taxInfo.mKyoYuNyuSirHen_Zei8K;
			value -= subA;
			if (!taxInfo.UseShirTokureiKouri || taxInfo.IsAfterR04SZeiseiDay)
			{
				shinkokuDat.Fuhyo2_1After2023.details[15].kin[4] = value;
				shinkokuDat.Fuhyo2_1After2023.details[15].SetVisible(S_SIWAKE.TaxRate.Percent8K);
			}
			if (taxInfo.IsKeikaSochi)
			{
				// In Fuhyo2_2 row 15 only the Percent8 slot gets an amount. The Percent5 and
				// Percent3 slots are explicitly zeroed and hidden.
				value8 = taxInfo.mYuNyuSirKzUrg_Zei8 + taxInfo.mYuNyuSirHKzUrg_Zei8 + taxInfo.mYuNyuSirKyoUrg_Zei8;
				sub8 = taxInfo.mKzYuNyuSirHen_Zei8 + taxInfo.mHiKzYuNyuSirHen_Zei8 + taxInfo.mKyoYuNyuSirHen_Zei8;
				value8 -= sub8;
				shinkokuDat.Fuhyo2_2After2023.details[15].kin[2] = value8;
				shinkokuDat.Fuhyo2_2After2023.details[15].SetVisible(S_SIWAKE.TaxRate.Percent8);
				shinkokuDat.Fuhyo2_2After2023.details[15].kin[1] = default(decimal);
				shinkokuDat.Fuhyo2_2After2023.details[15].SetInvisible(S_SIWAKE.TaxRate.Percent5);
				shinkokuDat.Fuhyo2_2After2023.details[15].kin[0] = default(decimal);
				shinkokuDat.Fuhyo2_2After2023.details[15].SetInvisible(S_SIWAKE.TaxRate.Percent3);
			}
			// Row 10 also has two formulas. With IsShiireTumiage off, the gross total and the Hen
			// total each go through ZeiCalc with the rate's pair and the two results are
			// subtracted. The else branch scales the Zei parts by a plain multiply and passes only
			// the Komi parts to ZeiCalc.
			if (!taxInfo.IsShiireTumiage)
			{
				decimal purchaseAll10 = taxInfo.mKzSirKzUrg_Nuki10 + taxInfo.mKzSirKzUrg_Zei10 + taxInfo.mKzSirKzUrg_Komi10 + (taxInfo.mKzSirHKzUrg_Nuki10 + taxInfo.mKzSirHKzUrg_Zei10 + taxInfo.mKzSirHKzUrg_Komi10) + (taxInfo.mKzSirKyoUrg_Nuki10 + taxInfo.mKzSirKyoUrg_Zei10 + taxInfo.mKzSirKyoUrg_Komi10);
				temp = taxInfo.mKzSirHenKzUrg_Nuki10 + taxInfo.mKzSirHenKzUrg_Zei10 + taxInfo.mKzSirHenKzUrg_Komi10;
				temp += taxInfo.mKzSirHenHKzUrg_Nuki10 + taxInfo.mKzSirHenHKzUrg_Zei10 + taxInfo.mKzSirHenHKzUrg_Komi10;
				temp += taxInfo.mKzSirHenKyoUrg_Nuki10 + taxInfo.mKzSirHenKyoUrg_Zei10 + taxInfo.mKzSirHenKyoUrg_Komi10;
				// Gross and Hen sums go to ZeiCalc separately with 78/1100, so ZeiCalc sees each
				// side on its own rather than their difference.
				value = ZeiCalc(purchaseAll10, 78m, 1100m);
				value -= ZeiCalc(temp, 78m, 1100m);
				if (!taxInfo.UseShirTokureiKouri || taxInfo.IsAfterR04SZeiseiDay)
				{
					shinkokuDat.Fuhyo2_1After2023.details[10].kin[3] = value;
					shinkokuDat.Fuhyo2_1After2023.details[10].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}
				value8K = taxInfo.mKzSirKzUrg_Nuki8K + taxInfo.mKzSirKzUrg_Zei8K + taxInfo.mKzSirKzUrg_Komi8K;
				value8K += taxInfo.mKzSirHKzUrg_Nuki8K + taxInfo.mKzSirHKzUrg_Zei8K + taxInfo.mKzSirHKzUrg_Komi8K;
				value8K += taxInfo.mKzSirKyoUrg_Nuki8K + taxInfo.mKzSirKyoUrg_Zei8K + taxInfo.mKzSirKyoUrg_Komi8K;
				sub8K = taxInfo.mKzSirHenKzUrg_Nuki8K + taxInfo.mKzSirHenKzUrg_Zei8K + taxInfo.mKzSirHenKzUrg_Komi8K;
				sub8K += taxInfo.mKzSirHenHKzUrg_Nuki8K + taxInfo.mKzSirHenHKzUrg_Zei8K + taxInfo.mKzSirHenHKzUrg_Komi8K;
				sub8K += taxInfo.mKzSirHenKyoUrg_Nuki8K + taxInfo.mKzSirHenKyoUrg_Zei8K + taxInfo.mKzSirHenKyoUrg_Komi8K;
				// Percent8K of row 10 uses 624/10800 on the gross and Hen sums just rebuilt.
				value = ZeiCalc(value8K, 624m, 10800m);
				value -= ZeiCalc(sub8K, 624m, 10800m);
				if (!taxInfo.UseShirTokureiKouri || taxInfo.IsAfterR04SZeiseiDay)
				{
					shinkokuDat.Fuhyo2_1After2023.details[10].kin[4] = value;
					shinkokuDat.Fuhyo2_1After2023.details[10].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				}
				// Older-rate slots of row 10 use the pairs 63/1080, 4/105 and 3/103, each applied
				// to gross and Hen sides separately.
				if (taxInfo.IsKeikaSochi)
				{
					value8 = taxInfo.mKzSirKzUrg_Nuki8 + taxInfo.mKzSirKzUrg_Zei8 + taxInfo.mKzSirKzUrg_Komi8;
					value8 += taxInfo.mKzSirHKzUrg_Nuki8 + taxInfo.mKzSirHKzUrg_Zei8 + taxInfo.mKzSirHKzUrg_Komi8;
					value8 += taxInfo.mKzSirKyoUrg_Nuki8 + taxInfo.mKzSirKyoUrg_Zei8 + taxInfo.mKzSirKyoUrg_Komi8;
					value8 = ZeiCalc(value8, 63m, 1080m);
					sub8 = taxInfo.mKzSirHenKzUrg_Nuki8 + taxInfo.mKzSirHenKzUrg_Zei8 + taxInfo.mKzSirHenKzUrg_Komi8;
					sub8 += taxInfo.mKzSirHenHKzUrg_Nuki8 + taxInfo.mKzSirHenHKzUrg_Zei8 + taxInfo.mKzSirHenHKzUrg_Komi8;
					sub8 += taxInfo.mKzSirHenKyoUrg_Nuki8 + taxInfo.mKzSirHenKyoUrg_Zei8 + taxInfo.mKzSirHenKyoUrg_Komi8;
					sub8 = ZeiCalc(sub8, 63m, 1080m);
					value8 -= sub8;
					shinkokuDat.Fuhyo2_2After2023.details[10].kin[2] = value8;
					shinkokuDat.Fuhyo2_2After2023.details[10].SetVisible(S_SIWAKE.TaxRate.Percent8);
					value5 = taxInfo.mKzSirKzUrg_Nuki5 + taxInfo.mKzSirKzUrg_Zei5 + taxInfo.mKzSirKzUrg_Komi5;
					value5 += taxInfo.mKzSirHKzUrg_Nuki5 + taxInfo.mKzSirHKzUrg_Zei5 + taxInfo.mKzSirHKzUrg_Komi5;
					value5 += taxInfo.mKzSirKyoUrg_Nuki5 + taxInfo.mKzSirKyoUrg_Zei5 + taxInfo.mKzSirKyoUrg_Komi5;
					value5 = ZeiCalc(value5, 4m, 105m);
					sub5 = taxInfo.mKzSirHenKzUrg_Nuki5 + taxInfo.mKzSirHenKzUrg_Zei5 + taxInfo.mKzSirHenKzUrg_Komi5;
					sub5 += taxInfo.mKzSirHenHKzUrg_Nuki5 + taxInfo.mKzSirHenHKzUrg_Zei5 + taxInfo.mKzSirHenHKzUrg_Komi5;
					sub5 += taxInfo.mKzSirHenKyoUrg_Nuki5 + taxInfo.mKzSirHenKyoUrg_Zei5 + taxInfo.mKzSirHenKyoUrg_Komi5;
					sub5 = ZeiCalc(sub5, 4m, 105m);
					value5 -= sub5;
					shinkokuDat.Fuhyo2_2After2023.details[10].kin[1] = value5;
					shinkokuDat.Fuhyo2_2After2023.details[10].SetVisible(S_SIWAKE.TaxRate.Percent5);
					value3 = taxInfo.mKzSirKzUrg_Nuki3 + taxInfo.mKzSirKzUrg_Zei3 + taxInfo.mKzSirKzUrg_Komi3;
					value3 += taxInfo.mKzSirHKzUrg_Nuki3 + taxInfo.mKzSirHKzUrg_Zei3 + taxInfo.mKzSirHKzUrg_Komi3;
					value3 += taxInfo.mKzSirKyoUrg_Nuki3 + taxInfo.mKzSirKyoUrg_Zei3 + taxInfo.mKzSirKyoUrg_Komi3;
					value3 = ZeiCalc(value3, 3m, 103m);
					sub3 = taxInfo.mKzSirHenKzUrg_Nuki3 + taxInfo.mKzSirHenKzUrg_Zei3 + taxInfo.mKzSirHenKzUrg_Komi3;
					sub3 += taxInfo.mKzSirHenHKzUrg_Nuki3 + taxInfo.mKzSirHenHKzUrg_Zei3 + taxInfo.mKzSirHenHKzUrg_Komi3;
					sub3 += taxInfo.mKzSirHenKyoUrg_Nuki3 + taxInfo.mKzSirHenKyoUrg_Zei3 + taxInfo.mKzSirHenKyoUrg_Komi3;
					sub3 = ZeiCalc(sub3, 3m, 103m);
					value3 -= sub3;
					shinkokuDat.Fuhyo2_2After2023.details[10].kin[0] = value3;
					shinkokuDat.Fuhyo2_2After2023.details[10].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}
				// Rows 20 and 21 are filled only when IsKobetu is set and either the stored ratio
				// is below 95 or Enable95Rule returned false. Example: a ratio of 96 with the rule
				// enabled skips them, and the same ratio with the rule disabled fills them.
				if (shinkokuDat.Fuhyo2_1After2023.details[7].total < 95.0m || !isEnable95Rule)
				{
					if (taxInfo.IsKobetu)
					{
						// Row 20 at 10% is built from three parts. The first is ZeiCalc of the
						// KzUrg group with 78/1100. The second is ZeiCalc of mTokKazUrg_10 with
						// 78/1000. The third is mYuNyuSirKzUrg_Zei10. The same three parts on the
						// Hen side are subtracted, then mMemjoAdj_10 and GetK19ForFuhyo2(taxInfo,
						// 4) are added.
						decimal purchaseTax10 = ZeiCalc(taxInfo.mKzSirKzUrg_Nuki10 + taxInfo.mKzSirKzUrg_Zei10 + taxInfo.mKzSirKzUrg_Komi10, 78m, 1100m);
						temp = taxInfo.mTokKazUrg_10;
						temp = ZeiCalc(temp, 78m, 1000m);
						decimal purchaseTotal10 = purchaseTax10 + temp + taxInfo.mYuNyuSirKzUrg_Zei10;
						temp = taxInfo.mKzSirHenKzUrg_Nuki10 + taxInfo.mKzSirHenKzUrg_Zei10 + taxInfo.mKzSirHenKzUrg_Komi10;
						temp = ZeiCalc(temp, 78m, 1100m);
						value10 = taxInfo.mTokHenKazUrg_10;
						value10 = ZeiCalc(value10, 78m, 1000m);
						temp += value10;
						temp += taxInfo.mKzYuNyuSirHen_Zei10;
						value10 = purchaseTotal10 - temp;
						value10 += taxInfo.mMemjoAdj_10;
						value10 += GetK19ForFuhyo2(taxInfo, 4);
						shinkokuDat.Fuhyo2_1After2023.details[20].kin[3] = value10;
						shinkokuDat.Fuhyo2_1After2023.details[20].SetVisible(S_SIWAKE.TaxRate.Percent10);
						// Row 20 at Percent8K has no mTok part. It is ZeiCalc of the KzUrg group
						// with 624/10800 plus mYuNyuSirKzUrg_Zei8K, less the same on the Hen side.
						// mMemjoAdj_8K and GetK19ForFuhyo2(taxInfo, 3) are then added.
						value = taxInfo.mKzSirKzUrg_Nuki8K + taxInfo.mKzSirKzUrg_Zei8K + taxInfo.mKzSirKzUrg_Komi8K;
						value = ZeiCalc(value, 624m, 10800m);
						value += taxInfo.mYuNyuSirKzUrg_Zei8K;
						subA = taxInfo.mKzSirHenKzUrg_Nuki8K + taxInfo.mKzSirHenKzUrg_Zei8K + taxInfo.mKzSirHenKzUrg_Komi8K;
						subA = ZeiCalc(subA, 624m, 10800m);
						subA += taxInfo.mKzYuNyuSirHen_Zei8K;
						subB = value - subA;
						subB += taxInfo.mMemjoAdj_8K;
						subB += GetK19ForFuhyo2(taxInfo, 3);
						shinkokuDat.Fuhyo2_1After2023.details[20].kin[4] = subB;
						shinkokuDat.Fuhyo2_1After2023.details[20].SetVisible(S_SIWAKE.TaxRate.Percent8K);
						// Row 21 repeats the row 20 recipe for the KyoUrg group and its Kyo
						// fields, with GetK20ForFuhyo2 in place of GetK19ForFuhyo2. Whenever row
						// 21 is filled, the Percent10 slot of row 23 is hidden.
						value = taxInfo.mKzSirKyoUrg_Nuki10 + taxInfo.mKzSirKyoUrg_Zei10 + taxInfo.mKzSirKyoUrg_Komi10;
						value = ZeiCalc(value, 78m, 1100m);
						subA = taxInfo.mTokKyoUrg_10;
						subA = ZeiCalc(subA, 78m, 1000m);
						value += subA;
						value += taxInfo.mYuNyuSirKyoUrg_Zei10;
						subA = taxInfo.mKzSirHenKyoUrg_Nuki10 + taxInfo.mKzSirHenKyoUrg_Zei10 + taxInfo.mKzSirHenKyoUrg_Komi10;
						subA = ZeiCalc(subA, 78m, 1100m);
						subB = taxInfo.mTokHenKyoUrg_10;
						subB = ZeiCalc(subB, 78m, 1000m);
						subA += subB;
						subA += taxInfo.mKyoYuNyuSirHen_Zei10;
						subB = value - subA;
						subB += taxInfo.mMemjoAdj_Kyo_10;
						subB += GetK20ForFuhyo2(taxInfo, 4);
						shinkokuDat.Fuhyo2_1After2023.details[21].kin[3] = subB;
						shinkokuDat.Fuhyo2_1After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent10);
						shinkokuDat.Fuhyo2_1After2023.details[23].SetInvisible(S_SIWAKE.TaxRate.Percent10);
						// Percent8K of row 21 again has no mTok part, and row 23's Percent8K slot
						// is hidden alongside it.
						value = taxInfo.mKzSirKyoUrg_Nuki8K + taxInfo.mKzSirKyoUrg_Zei8K + taxInfo.mKzSirKyoUrg_Komi8K;
						value = ZeiCalc(value, 624m, 10800m);
						value += taxInfo.mYuNyuSirKyoUrg_Zei8K;
						subA = taxInfo.mKzSirHenKyoUrg_Nuki8K + taxInfo.mKzSirHenKyoUrg_Zei8K + taxInfo.mKzSirHenKyoUrg_Komi8K;
						subA = ZeiCalc(subA, 624m, 10800m);
						subA += taxInfo.mKyoYuNyuSirHen_Zei8K;
						subB = value - subA;
						subB += taxInfo.mMemjoAdj_Kyo_8K;
						subB += GetK20ForFuhyo2(taxInfo, 3);
						shinkokuDat.Fuhyo2_1After2023.details[21].kin[4] = subB;
						shinkokuDat.Fuhyo2_1After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent8K);
						shinkokuDat.Fuhyo2_1After2023.details[23].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
					}
				}
				// The Fuhyo2_2 slots of rows 20 and 21 use the same ratio test plus IsKobetu and
				// IsKeikaSochi. Unlike the Fuhyo2_1 cells, each older-rate slot is flagged visible
				// only when its amount is above zero; a zero or negative amount is still written
				// but left unflagged.
				if ((shinkokuDat.Fuhyo2_1After2023.details[7].total < 95.0m || !isEnable95Rule) && taxInfo.IsKobetu && taxInfo.IsKeikaSochi)
				{
					// The Percent8 slot of row 20 includes mTokKazUrg_8 and its Hen counterpart
					// through ZeiCalc with 63/1000. The Percent5 and Percent3 slots below have no
					// mTok part.
					value8 = taxInfo.mKzSirKzUrg_Nuki8 + taxInfo.mKzSirKzUrg_Zei8 + taxInfo.mKzSirKzUrg_Komi8;
					value8 = ZeiCalc(value8, 63m, 1080m);
					value8 += ZeiCalc(taxInfo.mTokKazUrg_8, 63m, 1000m);
					value8 += taxInfo.mYuNyuSirKzUrg_Zei8;
					sub8 = taxInfo.mKzSirHenKzUrg_Nuki8 + taxInfo.mKzSirHenKzUrg_Zei8 + taxInfo.mKzSirHenKzUrg_Komi8;
					sub8 = ZeiCalc(sub8, 63m, 1080m);
					sub8 += ZeiCalc(taxInfo.mTokHenKazUrg_8, 63m, 1000m);
					sub8 += taxInfo.mKzYuNyuSirHen_Zei8;
					diff8 = value8 - sub8;
					diff8 += taxInfo.mMemjoAdj_8;
					diff8 += GetK19ForFuhyo2(taxInfo, 2);
					shinkokuDat.Fuhyo2_2After2023.details[20].kin[2] = diff8;
					if (shinkokuDat.Fuhyo2_2After2023.details[20].kin[2] > 0m)
					{
						shinkokuDat.Fuhyo2_2After2023.details[20].SetVisible(S_SIWAKE.TaxRate.Percent8);
					}
					// Percent5 and Percent3 use the pairs 4/105 and 3/103, with mMemjoAdj_5 or
					// mMemjoAdj_3 and GetK19ForFuhyo2 indices 1 or 0 added last.
					value5 = taxInfo.mKzSirKzUrg_Nuki5 + taxInfo.mKzSirKzUrg_Zei5 + taxInfo.mKzSirKzUrg_Komi5;
					value5 = ZeiCalc(value5, 4m, 105m);
					value5 += taxInfo.mYuNyuSirKzUrg_Zei5;
					sub5 = taxInfo.mKzSirHenKzUrg_Nuki5 + taxInfo.mKzSirHenKzUrg_Zei5 + taxInfo.mKzSirHenKzUrg_Komi5;
					sub5 = ZeiCalc(sub5, 4m, 105m);
					sub5 += taxInfo.mKzYuNyuSirHen_Zei5;
					diff5 = value5 - sub5;
					diff5 += taxInfo.mMemjoAdj_5;
					diff5 += GetK19ForFuhyo2(taxInfo, 1);
					shinkokuDat.Fuhyo2_2After2023.details[20].kin[1] = diff5;
					if (shinkokuDat.Fuhyo2_2After2023.details[20].kin[1] > 0m)
					{
						shinkokuDat.Fuhyo2_2After2023.details[20].SetVisible(S_SIWAKE.TaxRate.Percent5);
					}
					value3 = taxInfo.mKzSirKzUrg_Nuki3 + taxInfo.mKzSirKzUrg_Zei3 + taxInfo.mKzSirKzUrg_Komi3;
					value3 = ZeiCalc(value3, 3m, 103m);
					value3 += taxInfo.mYuNyuSirKzUrg_Zei3;
					sub3 = taxInfo.mKzSirHenKzUrg_Nuki3 + taxInfo.mKzSirHenKzUrg_Zei3 + taxInfo.mKzSirHenKzUrg_Komi3;
					sub3 = ZeiCalc(sub3, 3m, 103m);
					sub3 += taxInfo.mKzYuNyuSirHen_Zei3;
					diff3 = value3 - sub3;
					diff3 += taxInfo.mMemjoAdj_3;
					diff3 += GetK19ForFuhyo2(taxInfo, 0);
					shinkokuDat.Fuhyo2_2After2023.details[20].kin[0] = diff3;
					if (shinkokuDat.Fuhyo2_2After2023.details[20].kin[0] > 0m)
					{
						shinkokuDat.Fuhyo2_2After2023.details[20].SetVisible(S_SIWAKE.TaxRate.Percent3);
					}
					// The older slots of row 21 mirror row 20 with the Kyo fields, the
					// mMemjoAdj_Kyo adjustments and GetK20ForFuhyo2 indices 2, 1 and 0.
					value8 = taxInfo.mKzSirKyoUrg_Nuki8 + taxInfo.mKzSirKyoUrg_Zei8 + taxInfo.mKzSirKyoUrg_Komi8;
					value8 = ZeiCalc(value8, 63m, 1080m);
					value8 += ZeiCalc(taxInfo.mTokKyoUrg_8, 63m, 1000m);
					value8 += taxInfo.mYuNyuSirKyoUrg_Zei8;
					sub8 = taxInfo.mKzSirHenKyoUrg_Nuki8 + taxInfo.mKzSirHenKyoUrg_Zei8 + taxInfo.mKzSirHenKyoUrg_Komi8;
					sub8 = ZeiCalc(sub8, 63m, 1080m);
					sub8 += ZeiCalc(taxInfo.mTokHenKyoUrg_8, 63m, 1000m);
					sub8 += taxInfo.mKyoYuNyuSirHen_Zei8;
					diff8 = value8 - sub8;
					diff8 += taxInfo.mMemjoAdj_Kyo_8;
					diff8 += GetK20ForFuhyo2(taxInfo, 2);
					shinkokuDat.Fuhyo2_2After2023.details[21].kin[2] = diff8;
					if (shinkokuDat.Fuhyo2_2After2023.details[21].kin[2] > 0m)
					{
						shinkokuDat.Fuhyo2_2After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent8);
					}
					value5 = taxInfo.mKzSirKyoUrg_Nuki5 + taxInfo.mKzSirKyoUrg_Zei5 + taxInfo.mKzSirKyoUrg_Komi5;
					value5 = ZeiCalc(value5, 4m, 105m);
					value5 += taxInfo.mYuNyuSirKyoUrg_Zei5;
					sub5 = taxInfo.mKzSirHenKyoUrg_Nuki5 + taxInfo.mKzSirHenKyoUrg_Zei5 + taxInfo.mKzSirHenKyoUrg_Komi5;
					sub5 = ZeiCalc(sub5, 4m, 105m);
					sub5 += taxInfo.mKyoYuNyuSirHen_Zei5;
					diff5 = value5 - sub5;
					diff5 += taxInfo.mMemjoAdj_Kyo_5;
					diff5 += GetK20ForFuhyo2(taxInfo, 1);
					shinkokuDat.Fuhyo2_2After2023.details[21].kin[1] = diff5;
					if (shinkokuDat.Fuhyo2_2After2023.details[21].kin[1] > 0m)
					{
						shinkokuDat.Fuhyo2_2After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent5);
					}
					value3 = taxInfo.mKzSirKyoUrg_Nuki3 + taxInfo.mKzSirKyoUrg_Zei3 + taxInfo.mKzSirKyoUrg_Komi3;
					value3 = ZeiCalc(value3, 3m, 103m);
					value3 += taxInfo.mYuNyuSirKyoUrg_Zei3;
					sub3 = taxInfo.mKzSirHenKyoUrg_Nuki3 + taxInfo.mKzSirHenKyoUrg_Zei3 + taxInfo.mKzSirHenKyoUrg_Komi3;
					sub3 = ZeiCalc(sub3, 3m, 103m);
					sub3 += taxInfo.mKyoYuNyuSirHen_Zei3;
					diff3 = value3 - sub3;
					diff3 += taxInfo.mMemjoAdj_Kyo_3;
					diff3 += GetK20ForFuhyo2(taxInfo, 0);
					shinkokuDat.Fuhyo2_2After2023.details[21].kin[0] = diff3;
					if (shinkokuDat.Fuhyo2_2After2023.details[21].kin[0] > 0m)
					{
						shinkokuDat.Fuhyo2_2After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent3);
					}
				}
			}
			else
			{
				// IsShiireTumiage branch for row 10. The Zei amounts of the three groups are
				// multiplied by 78/100 and rounded, the Komi amounts go through ZeiCalc with
				// 78/1100, and Nuki is not read. Example: Zei of 10,000 contributes 7,800 before
				// the Komi share is added. The Hen side is built the same way and subtracted.
				value = taxInfo.mKzSirKzUrg_Zei10 + taxInfo.mKzSirHKzUrg_Zei10 + taxInfo.mKzSirKyoUrg_Zei10;
				value = value * 78m / 100m;
				value = SetRound(value, 2, 0);
				subA = taxInfo.mKzSirKzUrg_Komi10 + taxInfo.mKzSirHKzUrg_Komi10 + taxInfo.mKzSirKyoUrg_Komi10;
				subA = ZeiCalc(subA, 78m, 1100m);
				value += subA;
				value = SetRound(value, 2, 0);
				subB = taxInfo.mKzSirHenKzUrg_Zei10 + taxInfo.mKzSirHenHKzUrg_Zei10 + taxInfo.mKzSirHenKyoUrg_Zei10;
				subB = subB * 78m / 100m;
				subB = SetRound(subB, 2, 0);
				subA = taxInfo.mKzSirHenKzUrg_Komi10 + taxInfo.mKzSirHenHKzUrg_Komi10 + taxInfo.mKzSirHenKyoUrg_Komi10;
				subA = ZeiCalc(subA, 78m, 1100m);
				subB += subA;
				subB = SetRound(subB, 2, 0);
				value -= subB;
				if (!taxInfo.UseShirTokureiKouri || taxInfo.IsAfterR04SZeiseiDay)
				{
					shinkokuDat.Fuhyo2_1After2023.details[10].kin[3] = value;
					shinkokuDat.Fuhyo2_1After2023.details[10].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}
				// Percent8K uses 624/800 on the Zei part (8,000 gives 6,240) and 624/10800 on the
				// Komi part.
				value = taxInfo.mKzSirKzUrg_Zei8K + taxInfo.mKzSirHKzUrg_Zei8K + taxInfo.mKzSirKyoUrg_Zei8K;
				value = value * 624m / 800m;
				value = SetRound(value, 2, 0);
				subA = taxInfo.mKzSirKzUrg_Komi8K + taxInfo.mKzSirHKzUrg_Komi8K + taxInfo.mKzSirKyoUrg_Komi8K;
				subA = ZeiCalc(subA, 624m, 10800m);
				value += subA;
				value = SetRound(value, 2, 0);
				subB = taxInfo.mKzSirHenKzUrg_Zei8K + taxInfo.mKzSirHenHKzUrg_Zei8K + taxInfo.mKzSirHenKyoUrg_Zei8K;
				subB = subB * 624m / 800m;
				subB = SetRound(subB, 2, 0);
				subA = taxInfo.mKzSirHenKzUrg_Komi8K + taxInfo.mKzSirHenHKzUrg_Komi8K + taxInfo.mKzSirHenKyoUrg_Komi8K;
				subA = ZeiCalc(subA, 624m, 10800m);
				subB += subA;
				subB = SetRound(subB, 2, 0);
				value -= subB;
				if (!taxInfo.UseShirTokureiKouri || taxInfo.IsAfterR04SZeiseiDay)
				{
					shinkokuDat.Fuhyo2_1After2023.details[10].kin[4] = value;
					shinkokuDat.Fuhyo2_1After2023.details[10].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				}
				if (taxInfo.IsKeikaSochi)
				{
					// Older slots scale the Zei parts by 63/80 and 8/10 with rounding, but take
					// the Percent3 Zei amounts unscaled. In this block diff8, diff5 and diff3 hold
					// the Hen side.
					value8 = taxInfo.mKzSirKzUrg_Zei8 + taxInfo.mKzSirHKzUrg_Zei8 + taxInfo.mKzSirKyoUrg_Zei8;
					value8 = value8 * 63m / 80m;
					value8 = SetRound(value8, 2, 0);
					sub8 = taxInfo.mKzSirKzUrg_Komi8 + taxInfo.mKzSirHKzUrg_Komi8 + taxInfo.mKzSirKyoUrg_Komi8;
					sub8 = ZeiCalc(sub8, 63m, 1080m);
					value8 += sub8;
					diff8 = taxInfo.mKzSirHenKzUrg_Zei8 + taxInfo.mKzSirHenHKzUrg_Zei8 + taxInfo.mKzSirHenKyoUrg_Zei8;
					diff8 = diff8 * 63m / 80m;
					diff8 = SetRound(diff8, 2, 0);
					sub8 = taxInfo.mKzSirHenKzUrg_Komi8 + taxInfo.mKzSirHenHKzUrg_Komi8 + taxInfo.mKzSirHenKyoUrg_Komi8;
					sub8 = ZeiCalc(sub8, 63m, 1080m);
					diff8 += sub8;
					value8 -= diff8;
					shinkokuDat.Fuhyo2_2After2023.details[10].kin[2] = value8;
					shinkokuDat.Fuhyo2_2After2023.details[10].SetVisible(S_SIWAKE.TaxRate.Percent8);
					value5 = taxInfo.mKzSirKzUrg_Zei5 + taxInfo.mKzSirHKzUrg_Zei5 + taxInfo.mKzSirKyoUrg_Zei5;
					value5 = value5 * 8m / 10m;
					value5 = SetRound(value5, 2, 0);
					sub5 = taxInfo.mKzSirKzUrg_Komi5 + taxInfo.mKzSirHKzUrg_Komi5 + taxInfo.mKzSirKyoUrg_Komi5;
					sub5 = ZeiCalc(sub5, 4m, 105m);
					value5 += sub5;
					diff5 = taxInfo.mKzSirHenKzUrg_Zei5 + taxInfo.mKzSirHenHKzUrg_Zei5 + taxInfo.mKzSirHenKyoUrg_Zei5;
					diff5 = diff5 * 8m / 10m;
					diff5 = SetRound(diff5, 2, 0);
					sub5 = taxInfo.mKzSirHenKzUrg_Komi5 + taxInfo.mKzSirHenHKzUrg_Komi5 + taxInfo.mKzSirHenKyoUrg_Komi5;
					sub5 = ZeiCalc(sub5, 4m, 105m);
					diff5 += sub5;
					value5 -= diff5;
					shinkokuDat.Fuhyo2_2After2023.details[10].kin[1] = value5;
					shinkokuDat.Fuhyo2_2After2023.details[10].SetVisible(S_SIWAKE.TaxRate.Percent5);
					value3 = taxInfo.mKzSirKzUrg_Zei3 + taxInfo.mKzSirHKzUrg_Zei3 + taxInfo.mKzSirKyoUrg_Zei3;
					sub3 = taxInfo.mKzSirKzUrg_Komi3 + taxInfo.mKzSirHKzUrg_Komi3 + taxInfo.mKzSirKyoUrg_Komi3;
					sub3 = ZeiCalc(sub3, 3m, 103m);
					value3 += sub3;
					diff3 = taxInfo.mKzSirHenKzUrg_Zei3 + taxInfo.mKzSirHenHKzUrg_Zei3 + taxInfo.mKzSirHenKyoUrg_Zei3;
					sub3 = taxInfo.mKzSirHenKzUrg_Komi3 + taxInfo.mKzSirHenHKzUrg_Komi3 + taxInfo.mKzSirHenKyoUrg_Komi3;
					sub3 = ZeiCalc(sub3, 3m, 103m);
					diff3 += sub3;
					value3 -= diff3;
					shinkokuDat.Fuhyo2_2After2023.details[10].kin[0] = value3;
					shinkokuDat.Fuhyo2_2After2023.details[10].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}
				// Same gate as in the other branch. Here rows 20 and 21 apply the Zei-times-ratio
				// rule to the mKzSir Zei amounts, and keep ZeiCalc for the Komi parts and the mTok
				// amounts.
				if (shinkokuDat.Fuhyo2_1After2023.details[7].total < 95.0m || !isEnable95Rule)
				{
					if (taxInfo.IsKobetu)
					{
						// Row 20 at 10% adds four parts: the rounded Zei10 × 78/100, ZeiCalc of
						// Komi10 with 78/1100, ZeiCalc of mTokKazUrg_10 with 78/1000, and
						// mYuNyuSirKzUrg_Zei10. The Hen side is built the same way and subtracted,
						// then mMemjoAdj_10 and GetK19ForFuhyo2(taxInfo, 4) are added.
						value = taxInfo.mKzSirKzUrg_Zei10;
						value = value * 78m / 100m;
						value = SetRound(value, 2, 0);
						subA = taxInfo.mKzSirKzUrg_Komi10;
						subA = ZeiCalc(subA, 78m, 1100m);
						subB = taxInfo.mTokKazUrg_10;
						subB = ZeiCalc(subB, 78m, 1000m);
						value = value + subA + subB;
						value += taxInfo.mYuNyuSirKzUrg_Zei10;
						subA = taxInfo.mKzSirHenKzUrg_Zei10;
						subA = subA * 78m / 100m;
						subA = SetRound(subA, 2, 0);
						subB = taxInfo.mKzSirHenKzUrg_Komi10;
						subB = ZeiCalc(subB, 78m, 1100m);
						subA += subB;
						subB = taxInfo.mTokHenKazUrg_10;
						subB = ZeiCalc(subB, 78m, 1000m);
						subA += subB;
						subA += taxInfo.mKzYuNyuSirHen_Zei10;
						value -= subA;
						value += taxInfo.mMemjoAdj_10;
						value += GetK19ForFuhyo2(taxInfo, 4);
						shinkokuDat.Fuhyo2_1After2023.details[20].kin[3] = value;
						shinkokuDat.Fuhyo2_1After2023.details[20].SetVisible(S_SIWAKE.TaxRate.Percent10);
						// Percent8K of row 20 uses 624/800 on the Zei part and 624/10800 on Komi,
						// with no mTok part.
						value = taxInfo.mKzSirKzUrg_Zei8K;
						value = value * 624m / 800m;
						value = SetRound(value, 2, 0);
						value += taxInfo.mYuNyuSirKzUrg_Zei8K;
						subB = taxInfo.mKzSirKzUrg_Komi8K;
						subB = ZeiCalc(subB, 624m, 10800m);
						value += subB;
						subA = taxInfo.mKzSirHenKzUrg_Zei8K;
						subA = subA * 624m / 800m;
						subA = SetRound(subA, 2, 0);
						subA += taxInfo.mKzYuNyuSirHen_Zei8K;
						subB = taxInfo.mKzSirHenKzUrg_Komi8K;
						subB = ZeiCalc(subB, 624m, 10800m);
						subA += subB;
						value -= subA;
						value += taxInfo.mMemjoAdj_8K;
						value += GetK19ForFuhyo2(taxInfo, 3);
						shinkokuDat.Fuhyo2_1After2023.details[20].kin[4] = value;
						shinkokuDat.Fuhyo2_1After2023.details[20].SetVisible(S_SIWAKE.TaxRate.Percent8K);
						// Row 21 at 10% uses the Kyo fields. The parts are added in a different
						// order from row 20, which does not change the sum. Row 23's Percent10
						// slot is hidden as in the other branch.
						value = taxInfo.mKzSirKyoUrg_Zei10;
						value = value * 78m / 100m;
						value = SetRound(value, 2, 0);
						subB = taxInfo.mTokKyoUrg_10;
						subB = ZeiCalc(subB, 78m, 1000m);
						value += subB;
						subA = taxInfo.mKzSirKyoUrg_Komi10;
						subA = ZeiCalc(subA, 78m, 1100m);
						value += subA;
						value += taxInfo.mYuNyuSirKyoUrg_Zei10;
						subA = taxInfo.mKzSirHenKyoUrg_Zei10;
						subA = subA * 78m / 100m;
						subA = SetRound(subA, 2, 0);
						subB = taxInfo.mKzSirHenKyoUrg_Komi10;
						subB = ZeiCalc(subB, 78m, 1100m);
						subA += subB;
						subA += taxInfo.mKyoYuNyuSirHen_Zei10;
						subB = taxInfo.mTokHenKyoUrg_10;
						subB = ZeiCalc(subB, 78m, 1000m);
						subA += subB;
						value -= subA;
						value += taxInfo.mMemjoAdj_Kyo_10;
						value += GetK20ForFuhyo2(taxInfo, 4);
						shinkokuDat.Fuhyo2_1After2023.details[21].kin[3] = value;
						shinkokuDat.Fuhyo2_1After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent10);
						shinkokuDat.Fuhyo2_1After2023.details[23].SetInvisible(S_SIWAKE.TaxRate.Percent10);
						// Percent8K of row 21 uses 624/800 and 624/10800, and row 23's Percent8K
						// slot is hidden too.
						value = taxInfo.mKzSirKyoUrg_Zei8K;
						value = value * 624m / 800m;
						value = SetRound(value, 2, 0);
						subA = taxInfo.mKzSirKyoUrg_Komi8K;
						subA = ZeiCalc(subA, 624m, 10800m);
						value += subA;
						value += taxInfo.mYuNyuSirKyoUrg_Zei8K;
						subA = taxInfo.mKzSirHenKyoUrg_Zei8K;
						subA = subA * 624m / 800m;
						subA = SetRound(subA, 2, 0);
						subB = taxInfo.mKzSirHenKyoUrg_Komi8K;
						subB = ZeiCalc(subB, 624m, 10800m);
						subA += subB;
						subA += taxInfo.mKyoYuNyuSirHen_Zei8K;
						value -= subA;
						value += taxInfo.mMemjoAdj_Kyo_8K;
						value += GetK20ForFuhyo2(taxInfo, 3);
						shinkokuDat.Fuhyo2_1After2023.details[21].kin[4] = value;
						shinkokuDat.Fuhyo2_1After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent8K);
						shinkokuDat.Fuhyo2_1After2023.details[23].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
					}
				}
				// The older-rate slots of rows 20 and 21 sit in their own block, with the same
				// ratio test plus IsKobetu and IsKeikaSochi. Each slot is flagged visible only
				// when positive.
				if (shinkokuDat.Fuhyo2_1After2023.details[7].total < 95.0m || !isEnable95Rule)
				{
					if (taxInfo.IsKobetu && taxInfo.IsKeikaSochi)
					{
						// Percent8 of row 20 adds four parts: Zei8 × 63/80 rounded,
						// mYuNyuSirKzUrg_Zei8, ZeiCalc of Komi8 with 63/1080, and ZeiCalc of
						// mTokKazUrg_8 with 63/1000. Example: Zei8 of 8,000 contributes 6,300.
						value8 = taxInfo.mKzSirKzUrg_Zei8;
						value8 = value8 * 63m / 80m;
						value8 = SetRound(value8, 2, 0);
						value8 += taxInfo.mYuNyuSirKzUrg_Zei8;
						value8 += ZeiCalc(taxInfo.mKzSirKzUrg_Komi8, 63m, 1080m);
						value8 += ZeiCalc(taxInfo.mTokKazUrg_8, 63m, 1000m);
						sub8 = taxInfo.mKzSirHenKzUrg_Zei8;
						sub8 = sub8 * 63m / 80m;
						sub8 = SetRound(sub8, 2, 0);
						sub8 += taxInfo.mKzYuNyuSirHen_Zei8;
						sub8 += ZeiCalc(taxInfo.mKzSirHenKzUrg_Komi8, 63m, 1080m);
						sub8 += ZeiCalc(taxInfo.mTokHenKazUrg_8, 63m, 1000m);
						value8 -= sub8;
						value8 += taxInfo.mMemjoAdj_8;
						value8 += GetK19ForFuhyo2(taxInfo, 2);
						shinkokuDat.Fuhyo2_2After2023.details[20].kin[2] = value8;
						if (shinkokuDat.Fuhyo2_2After2023.details[20].kin[2] > 0m)
						{
							shinkokuDat.Fuhyo2_2After2023.details[20].SetVisible(S_SIWAKE.TaxRate.Percent8);
						}
						// Percent5 adds Zei5 × 8/10 rounded (5,000 gives 4,000), the mYuNyuSir
						// Zei5 amount, and ZeiCalc of Komi5 with 4/105.
						value5 = taxInfo.mKzSirKzUrg_Zei5;
						value5 = value5 * 8m / 10m;
						value5 = SetRound(value5, 2, 0);
						value5 += taxInfo.mYuNyuSirKzUrg_Zei5;
						value5 += ZeiCalc(taxInfo.mKzSirKzUrg_Komi5, 4m, 105m);
						sub5 = taxInfo.mKzSirHenKzUrg_Zei5;
						sub5 = sub5 * 8m / 10m;
						sub5 = SetRound(sub5, 2, 0);
						sub5 += taxInfo.mKzYuNyuSirHen_Zei5;
						sub5 += ZeiCalc(taxInfo.mKzSirHenKzUrg_Komi5, 4m, 105m);
						value5 -= sub5;
						value5 += taxInfo.mMemjoAdj_5;
						value5 += GetK19ForFuhyo2(taxInfo, 1);
						shinkokuDat.Fuhyo2_2After2023.details[20].kin[1] = value5;
						if (shinkokuDat.Fuhyo2_2After2023.details[20].kin[1] > 0m)
						{
							shinkokuDat.Fuhyo2_2After2023.details[20].SetVisible(S_SIWAKE.TaxRate.Percent5);
						}
						// Percent3 takes Zei3 and the mYuNyuSir Zei3 amount unscaled, and only
						// Komi3 goes through ZeiCalc with 3/103.
						value3 = taxInfo.mKzSirKzUrg_Zei3 + taxInfo.mYuNyuSirKzUrg_Zei3;
						value3 += ZeiCalc(taxInfo.mKzSirKzUrg_Komi3, 3m, 103m);
						sub3 = taxInfo.mKzSirHenKzUrg_Zei3 + taxInfo.mKzYuNyuSirHen_Zei3;
						sub3 += ZeiCalc(taxInfo.mKzSirHenKzUrg_Komi3, 3m, 103m);
						value3 -= sub3;
						value3 += taxInfo.mMemjoAdj_3;
						value3 += GetK19ForFuhyo2(taxInfo, 0);
						shinkokuDat.Fuhyo2_2After2023.details[20].kin[0] = value3;
						if (shinkokuDat.Fuhyo2_2After2023.details[20].kin[0] > 0m)
						{
							shinkokuDat.Fuhyo2_2After2023.details[20].SetVisible(S_SIWAKE.TaxRate.Percent3);
						}
						// The older slots of row 21 mirror the row 20 formulas with the Kyo
						// fields, the mMemjoAdj_Kyo adjustments and GetK20ForFuhyo2.
						value8 = taxInfo.mKzSirKyoUrg_Zei8;
						value8 = value8 * 63m / 80m;
						value8 = SetRound(value8, 2, 0);
						value8 += taxInfo.mYuNyuSirKyoUrg_Zei8;
						value8 += ZeiCalc(taxInfo.mKzSirKyoUrg_Komi8, 63m, 1080m);
						value8 += ZeiCalc(taxInfo.mTokKyoUrg_8, 63m, 1000m);
						sub8 = taxInfo.mKzSirHenKyoUrg_Zei8;
						sub8 = sub8 * 63m / 80m;
						sub8 = SetRound(sub8, 2, 0);
						sub8 += taxInfo.mKyoYuNyuSirHen_Zei8;
						sub8 += ZeiCalc(taxInfo.mKzSirHenKyoUrg_Komi8, 63m, 1080m);
						sub8 += ZeiCalc(taxInfo.mTokHenKyoUrg_8, 63m, 1000m);
						value8 -= sub8;
						value8 += taxInfo.mMemjoAdj_Kyo_8;
						value8 += GetK20ForFuhyo2(taxInfo, 2);
						shinkokuDat.Fuhyo2_2After2023.details[21].kin[2] = value8;
						if (shinkokuDat.Fuhyo2_2After2023.details[21].kin[2] > 0m)
						{
							shinkokuDat.Fuhyo2_2After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent8);
						}
						value5 = taxInfo.mKzSirKyoUrg_Zei5;
						value5 = value5 * 8m / 10m;
						value5 = SetRound(value5, 2, 0);
						value5 += taxInfo.mYuNyuSirKyoUrg_Zei5;
						value5 += ZeiCalc(taxInfo.mKzSirKyoUrg_Komi5, 4m, 105m);
						sub5 = taxInfo.mKzSirHenKyoUrg_Zei5;
						sub5 = sub5 * 8m / 10m;
						sub5 = SetRound(sub5, 2, 0);
						sub5 += taxInfo.mKyoYuNyuSirHen_Zei5;
						sub5 += ZeiCalc(taxInfo.mKzSirHenKyoUrg_Komi5, 4m, 105m);
						value5 -= sub5;
						value5 += taxInfo.mMemjoAdj_Kyo_5;
						value5 += GetK20ForFuhyo2(taxInfo, 1);
						shinkokuDat.Fuhyo2_2After2023.details[21].kin[1] = value5;
						if (shinkokuDat.Fuhyo2_2After2023.details[21].kin[1] > 0m)
						{
							shinkokuDat.Fuhyo2_2After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent5);
						}
						value3 = taxInfo.mKzSirKyoUrg_Zei3 + taxInfo.mYuNyuSirKyoUrg_Zei3;
						value3 += ZeiCalc(taxInfo.mKzSirKyoUrg_Komi3, 3m, 103m);
						sub3 = taxInfo.mKzSirHenKyoUrg_Zei3 + taxInfo.mKyoYuNyuSirHen_Zei3;
						sub3 += ZeiCalc(taxInfo.mKzSirHenKyoUrg_Komi3, 3m, 103m);
						value3 -= sub3;
						value3 += taxInfo.mMemjoAdj_Kyo_3;
						value3 += GetK20ForFuhyo2(taxInfo, 0);
						shinkokuDat.Fuhyo2_2After2023.details[21].kin[0] = value3;
						if (shinkokuDat.Fuhyo2_2After2023.details[21].kin[0] > 0m)
						{
							shinkokuDat.Fuhyo2_2After2023.details[21].SetVisible(S_SIWAKE.TaxRate.Percent3);
						}
					}
				}
			}
			bool hasSpecificIncome = false;
			// hasSpecificIncome needs the row 7 ratio below 95 and at least one of the twelve mTok
			// fields, Hen fields included, to be non-zero. Enable95Rule is not consulted here. The
			// flag decides whether rows 13 and 14 carry amounts or are cleared.
			if (shinkokuDat.Fuhyo2_1After2023.details[7].total < 95m && (taxInfo.mTokKazUrg_10 != 0m || taxInfo.mTokHikazUrg_10 != 0m || taxInfo.mTokKyoUrg_10 != 0m || taxInfo.mTokKazUrg_8 != 0m || taxInfo.mTokHikazUrg_8 != 0m || taxInfo.mTokKyoUrg_8 != 0m || taxInfo.mTokHenKazUrg_10 != 0m || taxInfo.mTokHenHikazUrg_10 != 0m || taxInfo.mTokHenKyoUrg_10 != 0m || taxInfo.mTokHenKazUrg_8 != 0m || taxInfo.mTokHenHikazUrg_8 != 0m || taxInfo.mTokHenKyoUrg_8 != 0m))
			{
				hasSpecificIncome = true;
			}
			// Row 11 takes each slot from GetInvoiceKojoTotal in every case. Unlike the purchase
			// rows, it is not gated by UseShirTokureiKouri.
			shinkokuDat.Fuhyo2_1After2023.details[11].kin[3] = GetInvoiceKojoTotal(taxInfo, 4);
			shinkokuDat.Fuhyo2_1After2023.details[11].SetVisible(S_SIWAKE.TaxRate.Percent10);
			shinkokuDat.Fuhyo2_1After2023.details[11].kin[4] = GetInvoiceKojoTotal(taxInfo, 3);
			shinkokuDat.Fuhyo2_1After2023.details[11].SetVisible(S_SIWAKE.TaxRate.Percent8K);
			if (taxInfo.IsKeikaSochi)
			{
				shinkokuDat.Fuhyo2_2After2023.details[11].kin[2] = GetInvoiceKojoTotal(taxInfo, 2);
				shinkokuDat.Fuhyo2_2After2023.details[11].SetVisible(S_SIWAKE.TaxRate.Percent8);
				shinkokuDat.Fuhyo2_2After2023.details[11].kin[1] = GetInvoiceKojoTotal(taxInfo, 1);
				shinkokuDat.Fuhyo2_2After2023.details[11].SetVisible(S_SIWAKE.TaxRate.Percent5);
				shinkokuDat.Fuhyo2_2After2023.details[11].kin[0] = GetInvoiceKojoTotal(taxInfo, 0);
				shinkokuDat.Fuhyo2_2After2023.details[11].SetVisible(S_SIWAKE.TaxRate.Percent3);
			}
			// Row 12 without IsShiireTumiage splits purchases into four buckets by the field
			// suffixes kojo80, kojo50, kojo70 and kojo30. For each bucket, the gross and Hen sums
			// go through ZeiCalc with the rate's pair and then through ZeiCalc again with 80/100,
			// 50/100, 70/100 or 30/100. The four net figures are added into one cell.
			if (!taxInfo.IsShiireTumiage)
			{
				decimal kojo80Base10 = taxInfo.mKzSirKzUrg_Nuki10_kojo80 + taxInfo.mKzSirKzUrg_Zei10_kojo80 + taxInfo.mKzSirKzUrg_Komi10_kojo80 + (taxInfo.mKzSirHKzUrg_Nuki10_kojo80 + taxInfo.mKzSirHKzUrg_Zei10_kojo80 + taxInfo.mKzSirHKzUrg_Komi10_kojo80) + (taxInfo.mKzSirKyoUrg_Nuki10_kojo80 + taxInfo.mKzSirKyoUrg_Zei10_kojo80 + taxInfo.mKzSirKyoUrg_Komi10_kojo80);
				temp = taxInfo.mKzSirHenKzUrg_Nuki10_kojo80 + taxInfo.mKzSirHenKzUrg_Zei10_kojo80 + taxInfo.mKzSirHenKzUrg_Komi10_kojo80;
				temp += taxInfo.mKzSirHenHKzUrg_Nuki10_kojo80 + taxInfo.mKzSirHenHKzUrg_Zei10_kojo80 + taxInfo.mKzSirHenHKzUrg_Komi10_kojo80;
				temp += taxInfo.mKzSirHenKyoUrg_Nuki10_kojo80 + taxInfo.mKzSirHenKyoUrg_Zei10_kojo80 + taxInfo.mKzSirHenKyoUrg_Komi10_kojo80;
				// The rate pair is applied first and the bucket share second, on gross and Hen
				// separately; only then are the two subtracted. value ends up holding the kojo80
				// net.
				decimal kojo80Tax10 = ZeiCalc(ZeiCalc(kojo80Base10, 78m, 1100m), 80m, 100m);
				temp = ZeiCalc(temp, 78m, 1100m);
				temp = ZeiCalc(temp, 80m, 100m);
				value = kojo80Tax10 - temp;
				decimal kojo50Base10 = taxInfo.mKzSirKzUrg_Nuki10_kojo50 + taxInfo.mKzSirKzUrg_Zei10_kojo50 + taxInfo.mKzSirKzUrg_Komi10_kojo50 + (taxInfo.mKzSirHKzUrg_Nuki10_kojo50 + taxInfo.mKzSirHKzUrg_Zei10_kojo50 + taxInfo.mKzSirHKzUrg_Komi10_kojo50) + (taxInfo.mKzSirKyoUrg_Nuki10_kojo50 + taxInfo.mKzSirKyoUrg_Zei10_kojo50 + taxInfo.mKzSirKyoUrg_Komi10_kojo50);
				temp = taxInfo.mKzSirHenKzUrg_Nuki10_kojo50 + taxInfo.mKzSirHenKzUrg_Zei10_kojo50 + taxInfo.mKzSirHenKzUrg_Komi10_kojo50;
				temp += taxInfo.mKzSirHenHKzUrg_Nuki10_kojo50 + taxInfo.mKzSirHenHKzUrg_Zei10_kojo50 + taxInfo.mKzSirHenHKzUrg_Komi10_kojo50;
				temp += taxInfo.mKzSirHenKyoUrg_Nuki10_kojo50 + taxInfo.mKzSirHenKyoUrg_Zei10_kojo50 + taxInfo.mKzSirHenKyoUrg_Komi10_kojo50;
				decimal kojo50Tax10 = ZeiCalc(ZeiCalc(kojo50Base10, 78m, 1100m), 50m, 100m);
				temp = ZeiCalc(temp, 78m, 1100m);
				temp = ZeiCalc(temp, 50m, 100m);
				subA = kojo50Tax10 - temp;
				decimal kojo70Base10 = taxInfo.mKzSirKzUrg_Nuki10_kojo70 + taxInfo.mKzSirKzUrg_Zei10_kojo70 + taxInfo.mKzSirKzUrg_Komi10_kojo70 + (taxInfo.mKzSirHKzUrg_Nuki10_kojo70 + taxInfo.mKzSirHKzUrg_Zei10_kojo70 + taxInfo.mKzSirHKzUrg_Komi10_kojo70) + (taxInfo.mKzSirKyoUrg_Nuki10_kojo70 + taxInfo.mKzSirKyoUrg_Zei10_kojo70 + taxInfo.mKzSirKyoUrg_Komi10_kojo70);
				temp = taxInfo.mKzSirHenKzUrg_Nuki10_kojo70 + taxInfo.mKzSirHenKzUrg_Zei10_kojo70 + taxInfo.mKzSirHenKzUrg_Komi10_kojo70;
				temp += taxInfo.mKzSirHenHKzUrg_Nuki10_kojo70 + taxInfo.mKzSirHenHKzUrg_Zei10_kojo70 + taxInfo.mKzSirHenHKzUrg_Komi10_kojo70;
				temp += taxInfo.mKzSirHenKyoUrg_Nuki10_kojo70 + taxInfo.mKzSirHenKyoUrg_Zei10_kojo70 + taxInfo.mKzSirHenKyoUrg_Komi10_kojo70;
				decimal kojo70Tax10 = ZeiCalc(ZeiCalc(kojo70Base10, 78m, 1100m), 70m, 100m);
				temp = ZeiCalc(temp, 78m, 1100m);
				temp = ZeiCalc(temp, 70m, 100m);
				subB = kojo70Tax10 - temp;
				decimal kojo30Base10 = taxInfo.mKzSirKzUrg_Nuki10_kojo30 + taxInfo.mKzSirKzUrg_Zei10_kojo30 + taxInfo.mKzSirKzUrg_Komi10_kojo30 + (taxInfo.mKzSirHKzUrg_Nuki10_kojo30 + taxInfo.mKzSirHKzUrg_Zei10_kojo30 + taxInfo.mKzSirHKzUrg_Komi10_kojo30) + (taxInfo.mKzSirKyoUrg_Nuki10_kojo30 + taxInfo.mKzSirKyoUrg_Zei10_kojo30 + taxInfo.mKzSirKyoUrg_Komi10_kojo30);
				temp = taxInfo.mKzSirHenKzUrg_Nuki10_kojo30 + taxInfo.mKzSirHenKzUrg_Zei10_kojo30 + taxInfo.mKzSirHenKzUrg_Komi10_kojo30;
				temp += taxInfo.mKzSirHenHKzUrg_Nuki10_kojo30 + taxInfo.mKzSirHenHKzUrg_Zei10_kojo30 + taxInfo.mKzSirHenHKzUrg_Komi10_kojo30;
				temp += taxInfo.mKzSirHenKyoUrg_Nuki10_kojo30 + taxInfo.mKzSirHenKyoUrg_Zei10_kojo30 + taxInfo.mKzSirHenKyoUrg_Komi10_kojo30;
				decimal kojo30Tax10 = ZeiCalc(ZeiCalc(kojo30Base10, 78m, 1100m), 30m, 100m);
				temp = ZeiCalc(temp, 78m, 1100m);
				temp = ZeiCalc(temp, 30m, 100m);
				subC = kojo30Tax10 - temp;
				// At this point value, subA, subB and subC hold the kojo80, kojo50, kojo70 and
				// kojo30 nets, and their sum is the Percent10 cell.
				shinkokuDat.Fuhyo2_1After2023.details[12].kin[3] = value + subA + subB + subC;
				shinkokuDat.Fuhyo2_1After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent10);
				// Percent8K reads the fields with the _kei_ infix and the pair 624/10800. The
				// Percent8 slot further down reads the plain 8 fields, so the two 8% slots draw on
				// different field sets.
				decimal kojo80Base8K = taxInfo.mKzSirKzUrg_Nuki8_kei_kojo80 + taxInfo.mKzSirKzUrg_Zei8_kei_kojo80 + taxInfo.mKzSirKzUrg_Komi8_kei_kojo80 + (taxInfo.mKzSirHKzUrg_Nuki8_kei_kojo80 + taxInfo.mKzSirHKzUrg_Zei8_kei_kojo80 + taxInfo.mKzSirHKzUrg_Komi8_kei_kojo80) + (taxInfo.mKzSirKyoUrg_Nuki8_kei_kojo80 + taxInfo.mKzSirKyoUrg_Zei8_kei_kojo80 + taxInfo.mKzSirKyoUrg_Komi8_kei_kojo80);
				temp = taxInfo.mKzSirHenKzUrg_Nuki8_kei_kojo80 + taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo80 + taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo80;
				temp += taxInfo.mKzSirHenHKzUrg_Nuki8_kei_kojo80 + taxInfo.mKzSirHenHKzUrg_Zei8_kei_kojo80 + taxInfo.mKzSirHenHKzUrg_Komi8_kei_kojo80;
				temp += taxInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo80 + taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo80 + taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo80;
				decimal kojo80Tax8K = ZeiCalc(ZeiCalc(kojo80Base8K, 624m, 10800m), 80m, 100m);
				temp = ZeiCalc(temp, 624m, 10800m);
				temp = ZeiCalc(temp, 80m, 100m);
				value = kojo80Tax8K - temp;
				decimal kojo50Base8K = taxInfo.mKzSirKzUrg_Nuki8_kei_kojo50 + taxInfo.mKzSirKzUrg_Zei8_kei_kojo50 + taxInfo.mKzSirKzUrg_Komi8_kei_kojo50 + (taxInfo.mKzSirHKzUrg_Nuki8_kei_kojo50 + taxInfo.mKzSirHKzUrg_Zei8_kei_kojo50 + taxInfo.mKzSirHKzUrg_Komi8_kei_kojo50) + (taxInfo.mKzSirKyoUrg_Nuki8_kei_kojo50 + taxInfo.mKzSirKyoUrg_Zei8_kei_kojo50 + taxInfo.mKzSirKyoUrg_Komi8_kei_kojo50);
				temp = taxInfo.mKzSirHenKzUrg_Nuki8_kei_kojo50 + taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo50 + taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo50;
				temp += taxInfo.mKzSirHenHKzUrg_Nuki8_kei_kojo50 + taxInfo.mKzSirHenHKzUrg_Zei8_kei_kojo50 + taxInfo.mKzSirHenHKzUrg_Komi8_kei_kojo50;
				temp += taxInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo50 + taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo50 + taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo50;
				decimal kojo50Tax8K = ZeiCalc(ZeiCalc(kojo50Base8K, 624m, 10800m), 50m, 100m);
				temp = ZeiCalc(temp, 624m, 10800m);
				temp = ZeiCalc(temp, 50m, 100m);
				subA = kojo50Tax8K - temp;
				decimal kojo70Base8K = taxInfo.mKzSirKzUrg_Nuki8_kei_kojo70 + taxInfo.mKzSirKzUrg_Zei8_kei_kojo70 + taxInfo.mKzSirKzUrg_Komi8_kei_kojo70 + (taxInfo.mKzSirHKzUrg_Nuki8_kei_kojo70 + taxInfo.mKzSirHKzUrg_Zei8_kei_kojo70 + taxInfo.mKzSirHKzUrg_Komi8_kei_kojo70) + (taxInfo.mKzSirKyoUrg_Nuki8_kei_kojo70 + taxInfo.mKzSirKyoUrg_Zei8_kei_kojo70 + taxInfo.mKzSirKyoUrg_Komi8_kei_kojo70);
				temp = taxInfo.mKzSirHenKzUrg_Nuki8_kei_kojo70 + taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo70 + taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo70;
				temp += taxInfo.mKzSirHenHKzUrg_Nuki8_kei_kojo70 + taxInfo.mKzSirHenHKzUrg_Zei8_kei_kojo70 + taxInfo.mKzSirHenHKzUrg_Komi8_kei_kojo70;
				temp += taxInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo70 + taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo70 + taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo70;
				decimal kojo70Tax8K = ZeiCalc(ZeiCalc(kojo70Base8K, 624m, 10800m), 70m, 100m);
				temp = ZeiCalc(temp, 624m, 10800m);
				temp = ZeiCalc(temp, 70m, 100m);
				subB = kojo70Tax8K - temp;
				decimal kojo30Base8K = taxInfo.mKzSirKzUrg_Nuki8_kei_kojo30 + taxInfo.mKzSirKzUrg_Zei8_kei_kojo30 + taxInfo.mKzSirKzUrg_Komi8_kei_kojo30 + (taxInfo.mKzSirHKzUrg_Nuki8_kei_kojo30 + taxInfo.mKzSirHKzUrg_Zei8_kei_kojo30 + taxInfo.mKzSirHKzUrg_Komi8_kei_kojo30) + (taxInfo.mKzSirKyoUrg_Nuki8_kei_kojo30 + taxInfo.mKzSirKyoUrg_Zei8_kei_kojo30 + taxInfo.mKzSirKyoUrg_Komi8_kei_kojo30);
				temp = taxInfo.mKzSirHenKzUrg_Nuki8_kei_kojo30 + taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo30 + taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo30;
				temp += taxInfo.mKzSirHenHKzUrg_Nuki8_kei_kojo30 + taxInfo.mKzSirHenHKzUrg_Zei8_kei_kojo30 + taxInfo.mKzSirHenHKzUrg_Komi8_kei_kojo30;
				temp += taxInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo30 + taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo30 + taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo30;
				decimal kojo30Tax8K = ZeiCalc(ZeiCalc(kojo30Base8K, 624m, 10800m), 30m, 100m);
				temp = ZeiCalc(temp, 624m, 10800m);
				temp = ZeiCalc(temp, 30m, 100m);
				subC = kojo30Tax8K - temp;
				shinkokuDat.Fuhyo2_1After2023.details[12].kin[4] = value + subA + subB + subC;
				shinkokuDat.Fuhyo2_1After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				// The older slots repeat the four-bucket calculation into Fuhyo2_2 row 12 with the
				// pairs 63/1080, 4/105 and 3/103.
				if (taxInfo.IsKeikaSochi)
				{
					decimal kojo80Base8 = taxInfo.mKzSirKzUrg_Nuki8_kojo80 + taxInfo.mKzSirKzUrg_Zei8_kojo80 + taxInfo.mKzSirKzUrg_Komi8_kojo80 + (taxInfo.mKzSirHKzUrg_Nuki8_kojo80 + taxInfo.mKzSirHKzUrg_Zei8_kojo80 + taxInfo.mKzSirHKzUrg_Komi8_kojo80) + (taxInfo.mKzSirKyoUrg_Nuki8_kojo80 + taxInfo.mKzSirKyoUrg_Zei8_kojo80 + taxInfo.mKzSirKyoUrg_Komi8_kojo80);
					temp = taxInfo.mKzSirHenKzUrg_Nuki8_kojo80 + taxInfo.mKzSirHenKzUrg_Zei8_kojo80 + taxInfo.mKzSirHenKzUrg_Komi8_kojo80;
					temp += taxInfo.mKzSirHenHKzUrg_Nuki8_kojo80 + taxInfo.mKzSirHenHKzUrg_Zei8_kojo80 + taxInfo.mKzSirHenHKzUrg_Komi8_kojo80;
					temp += taxInfo.mKzSirHenKyoUrg_Nuki8_kojo80 + taxInfo.mKzSirHenKyoUrg_Zei8_kojo80 + taxInfo.mKzSirHenKyoUrg_Komi8_kojo80;
					decimal kojo80Tax8 = ZeiCalc(ZeiCalc(kojo80Base8, 63m, 1080m), 80m, 100m);
					temp = ZeiCalc(temp, 63m, 1080m);
					temp = ZeiCalc(temp, 80m, 100m);
					value = kojo80Tax8 - temp;
					decimal kojo50Base8 = taxInfo.mKzSirKzUrg_Nuki8_kojo50 + taxInfo.mKzSirKzUrg_Zei8_kojo50 + taxInfo.mKzSirKzUrg_Komi8_kojo50 + (taxInfo.mKzSirHKzUrg_Nuki8_kojo50 + taxInfo.mKzSirHKzUrg_Zei8_kojo50 + taxInfo.mKzSirHKzUrg_Komi8_kojo50) + (taxInfo.mKzSirKyoUrg_Nuki8_kojo50 + taxInfo.mKzSirKyoUrg_Zei8_kojo50 + taxInfo.mKzSirKyoUrg_Komi8_kojo50);
					temp = taxInfo.mKzSirHenKzUrg_Nuki8_kojo50 + taxInfo.mKzSirHenKzUrg_Zei8_kojo50 + taxInfo.mKzSirHenKzUrg_Komi8_kojo50;
					temp += taxInfo.mKzSirHenHKzUrg_Nuki8_kojo50 + taxInfo.mKzSirHenHKzUrg_Zei8_kojo50 + taxInfo.mKzSirHenHKzUrg_Komi8_kojo50;
					temp += taxInfo.mKzSirHenKyoUrg_Nuki8_kojo50 + taxInfo.mKzSirHenKyoUrg_Zei8_kojo50 + taxInfo.mKzSirHenKyoUrg_Komi8_kojo50;
					decimal kojo50Tax8 = ZeiCalc(ZeiCalc(kojo50Base8, 63m, 1080m), 50m, 100m);
					temp = ZeiCalc(temp, 63m, 1080m);
					temp = ZeiCalc(temp, 50m, 100m);
					subA = kojo50Tax8 - temp;
					decimal kojo70Base8 = taxInfo.mKzSirKzUrg_Nuki8_kojo70 + taxInfo.mKzSirKzUrg_Zei8_kojo70 + taxInfo.mKzSirKzUrg_Komi8_kojo70 + (taxInfo.mKzSirHKzUrg_Nuki8_kojo70 + taxInfo.mKzSirHKzUrg_Zei8_kojo70 + taxInfo.mKzSirHKzUrg_Komi8_kojo70) + (taxInfo.mKzSirKyoUrg_Nuki8_kojo70 + taxInfo.mKzSirKyoUrg_Zei8_kojo70 + taxInfo.mKzSirKyoUrg_Komi8_kojo70);
					temp = taxInfo.mKzSirHenKzUrg_Nuki8_kojo70 + taxInfo.mKzSirHenKzUrg_Zei8_kojo70 + taxInfo.mKzSirHenKzUrg_Komi8_kojo70;
					temp += taxInfo.mKzSirHenHKzUrg_Nuki8_kojo70 + taxInfo.mKzSirHenHKzUrg_Zei8_kojo70 + taxInfo.mKzSirHenHKzUrg_Komi8_kojo70;
					temp += taxInfo.mKzSirHenKyoUrg_Nuki8_kojo70 + taxInfo.mKzSirHenKyoUrg_Zei8_kojo70 + taxInfo.mKzSirHenKyoUrg_Komi8_kojo70;
					decimal kojo70Tax8 = ZeiCalc(ZeiCalc(kojo70Base8, 63m, 1080m), 70m, 100m);
					temp = ZeiCalc(temp, 63m, 1080m);
					temp = ZeiCalc(temp, 70m, 100m);
					subB = kojo70Tax8 - temp;
					decimal kojo30Base8 = taxInfo.mKzSirKzUrg_Nuki8_kojo30 + taxInfo.mKzSirKzUrg_Zei8_kojo30 + taxInfo.mKzSirKzUrg_Komi8_kojo30 + (taxInfo.mKzSirHKzUrg_Nuki8_kojo30 + taxInfo.mKzSirHKzUrg_Zei8_kojo30 + taxInfo.mKzSirHKzUrg_Komi8_kojo30) + (taxInfo.mKzSirKyoUrg_Nuki8_kojo30 + taxInfo.mKzSirKyoUrg_Zei8_kojo30 + taxInfo.mKzSirKyoUrg_Komi8_kojo30);
					temp = taxInfo.mKzSirHenKzUrg_Nuki8_kojo30 + taxInfo.mKzSirHenKzUrg_Zei8_kojo30 + taxInfo.mKzSirHenKzUrg_Komi8_kojo30;
					temp += taxInfo.mKzSirHenHKzUrg_Nuki8_kojo30 + taxInfo.mKzSirHenHKzUrg_Zei8_kojo30 + taxInfo.mKzSirHenHKzUrg_Komi8_kojo30;
					temp += taxInfo.mKzSirHenKyoUrg_Nuki8_kojo30 + taxInfo.mKzSirHenKyoUrg_Zei8_kojo30 + taxInfo.mKzSirHenKyoUrg_Komi8_kojo30;
					decimal kojo30Tax8 = ZeiCalc(ZeiCalc(kojo30Base8, 63m, 1080m), 30m, 100m);
					temp = ZeiCalc(temp, 63m, 1080m);
					temp = ZeiCalc(temp, 30m, 100m);
					subC = kojo30Tax8 - temp;
					shinkokuDat.Fuhyo2_2After2023.details[12].kin[2] = value + subA + subB + subC;
					shinkokuDat.Fuhyo2_2After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent8);
					decimal kojo80Base5 = taxInfo.mKzSirKzUrg_Nuki5_kojo80 + taxInfo.mKzSirKzUrg_Zei5_kojo80 + taxInfo.mKzSirKzUrg_Komi5_kojo80 + (taxInfo.mKzSirHKzUrg_Nuki5_kojo80 + taxInfo.mKzSirHKzUrg_Zei5_kojo80 + taxInfo.mKzSirHKzUrg_Komi5_kojo80) + (taxInfo.mKzSirKyoUrg_Nuki5_kojo80 + taxInfo.mKzSirKyoUrg_Zei5_kojo80 + taxInfo.mKzSirKyoUrg_Komi5_kojo80);
					temp = taxInfo.mKzSirHenKzUrg_Nuki5_kojo80 + taxInfo.mKzSirHenKzUrg_Zei5_kojo80 + taxInfo.mKzSirHenKzUrg_Komi5_kojo80;
					temp += taxInfo.mKzSirHenHKzUrg_Nuki5_kojo80 + taxInfo.mKzSirHenHKzUrg_Zei5_kojo80 + taxInfo.mKzSirHenHKzUrg_Komi5_kojo80;
					temp += taxInfo.mKzSirHenKyoUrg_Nuki5_kojo80 + taxInfo.mKzSirHenKyoUrg_Zei5_kojo80 + taxInfo.mKzSirHenKyoUrg_Komi5_kojo80;
					decimal kojo80Tax5 = ZeiCalc(ZeiCalc(kojo80Base5, 4m, 105m), 80m, 100m);
					temp = ZeiCalc(temp, 4m, 105m);
					temp = ZeiCalc(temp, 80m, 100m);
					value = kojo80Tax5 - temp;
					decimal kojo50Base5 = taxInfo.mKzSirKzUrg_Nuki5_kojo50 + taxInfo.mKzSirKzUrg_Zei5_kojo50 + taxInfo.mKzSirKzUrg_Komi5_kojo50 + (taxInfo.mKzSirHKzUrg_Nuki5_kojo50 + taxInfo.mKzSirHKzUrg_Zei5_kojo50 + taxInfo.mKzSirHKzUrg_Komi5_kojo50) + (taxInfo.mKzSirKyoUrg_Nuki5_kojo50 + taxInfo.mKzSirKyoUrg_Zei5_kojo50 + taxInfo.mKzSirKyoUrg_Komi5_kojo50);
					temp = taxInfo.mKzSirHenKzUrg_Nuki5_kojo50 + taxInfo.mKzSirHenKzUrg_Zei5_kojo50 + taxInfo.mKzSirHenKzUrg_Komi5_kojo50;
					temp += taxInfo.mKzSirHenHKzUrg_Nuki5_kojo50 + taxInfo.mKzSirHenHKzUrg_Zei5_kojo50 + taxInfo.mKzSirHenHKzUrg_Komi5_kojo50;
					temp += taxInfo.mKzSirHenKyoUrg_Nuki5_kojo50 + taxInfo.mKzSirHenKyoUrg_Zei5_kojo50 + taxInfo.mKzSirHenKyoUrg_Komi5_kojo50;
					decimal kojo50Tax5 = ZeiCalc(ZeiCalc(kojo50Base5, 4m, 105m), 50m, 100m);
					temp = ZeiCalc(temp, 4m, 105m);
					temp = ZeiCalc(temp, 50m, 100m);
					subA = kojo50Tax5 - temp;
					decimal kojo70Base5 = taxInfo.mKzSirKzUrg_Nuki5_kojo70 + taxInfo.mKzSirKzUrg_Zei5_kojo70 + taxInfo.mKzSirKzUrg_Komi5_kojo70 + (taxInfo.mKzSirHKzUrg_Nuki5_kojo70 + taxInfo.mKzSirHKzUrg_Zei5_kojo70 + taxInfo.mKzSirHKzUrg_Komi5_kojo70) + (taxInfo.mKzSirKyoUrg_Nuki5_kojo70 + taxInfo.mKzSirKyoUrg_Zei5_kojo70 + taxInfo.mKzSirKyoUrg_Komi5_kojo70);
					temp = taxInfo.mKzSirHenKzUrg_Nuki5_kojo70 + taxInfo.mKzSirHenKzUrg_Zei5_kojo70 + taxInfo.mKzSirHenKzUrg_Komi5_kojo70;
					temp += taxInfo.mKzSirHenHKzUrg_Nuki5_kojo70 + taxInfo.mKzSirHenHKzUrg_Zei5_kojo70 + taxInfo.mKzSirHenHKzUrg_Komi5_kojo70;
					temp += taxInfo.mKzSirHenKyoUrg_Nuki5_kojo70 + taxInfo.mKzSirHenKyoUrg_Zei5_kojo70 + taxInfo.mKzSirHenKyoUrg_Komi5_kojo70;
					decimal kojo70Tax5 = ZeiCalc(ZeiCalc(kojo70Base5, 4m, 105m), 70m, 100m);
					temp = ZeiCalc(temp, 4m, 105m);
					temp = ZeiCalc(temp, 70m, 100m);
					subB = kojo70Tax5 - temp;
					decimal kojo30Base5 = taxInfo.mKzSirKzUrg_Nuki5_kojo30 + taxInfo.mKzSirKzUrg_Zei5_kojo30 + taxInfo.mKzSirKzUrg_Komi5_kojo30 + (taxInfo.mKzSirHKzUrg_Nuki5_kojo30 + taxInfo.mKzSirHKzUrg_Zei5_kojo30 + taxInfo.mKzSirHKzUrg_Komi5_kojo30) + (taxInfo.mKzSirKyoUrg_Nuki5_kojo30 + taxInfo.mKzSirKyoUrg_Zei5_kojo30 + taxInfo.mKzSirKyoUrg_Komi5_kojo30);
					temp = taxInfo.mKzSirHenKzUrg_Nuki5_kojo30 + taxInfo.mKzSirHenKzUrg_Zei5_kojo30 + taxInfo.mKzSirHenKzUrg_Komi5_kojo30;
					temp += taxInfo.mKzSirHenHKzUrg_Nuki5_kojo30 + taxInfo.mKzSirHenHKzUrg_Zei5_kojo30 + taxInfo.mKzSirHenHKzUrg_Komi5_kojo30;
					temp += taxInfo.mKzSirHenKyoUrg_Nuki5_kojo30 + taxInfo.mKzSirHenKyoUrg_Zei5_kojo30 + taxInfo.mKzSirHenKyoUrg_Komi5_kojo30;
					decimal kojo30Tax5 = ZeiCalc(ZeiCalc(kojo30Base5, 4m, 105m), 30m, 100m);
					temp = ZeiCalc(temp, 4m, 105m);
					temp = ZeiCalc(temp, 30m, 100m);
					subC = kojo30Tax5 - temp;
					shinkokuDat.Fuhyo2_2After2023.details[12].kin[1] = value + subA + subB + subC;
					shinkokuDat.Fuhyo2_2After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent5);
					decimal kojo80Base3 = taxInfo.mKzSirKzUrg_Nuki3_kojo80 + taxInfo.mKzSirKzUrg_Zei3_kojo80 + taxInfo.mKzSirKzUrg_Komi3_kojo80 + (taxInfo.mKzSirHKzUrg_Nuki3_kojo80 + taxInfo.mKzSirHKzUrg_Zei3_kojo80 + taxInfo.mKzSirHKzUrg_Komi3_kojo80) + (taxInfo.mKzSirKyoUrg_Nuki3_kojo80 + taxInfo.mKzSirKyoUrg_Zei3_kojo80 + taxInfo.mKzSirKyoUrg_Komi3_kojo80);
					temp = taxInfo.mKzSirHenKzUrg_Nuki3_kojo80 + taxInfo.mKzSirHenKzUrg_Zei3_kojo80 + taxInfo.mKzSirHenKzUrg_Komi3_kojo80;
					temp += taxInfo.mKzSirHenHKzUrg_Nuki3_kojo80 + taxInfo.mKzSirHenHKzUrg_Zei3_kojo80 + taxInfo.mKzSirHenHKzUrg_Komi3_kojo80;
					temp += taxInfo.mKzSirHenKyoUrg_Nuki3_kojo80 + taxInfo.mKzSirHenKyoUrg_Zei3_kojo80 + taxInfo.mKzSirHenKyoUrg_Komi3_kojo80;
					decimal kojo80Tax3 = ZeiCalc(ZeiCalc(kojo80Base3, 3m, 103m), 80m, 100m);
					temp = ZeiCalc(temp, 3m, 103m);
					temp = ZeiCalc(temp, 80m, 100m);
					value = kojo80Tax3 - temp;
					decimal kojo50Base3 = taxInfo.mKzSirKzUrg_Nuki3_kojo50 + taxInfo.mKzSirKzUrg_Zei3_kojo50 + taxInfo.mKzSirKzUrg_Komi3_kojo50 + (taxInfo.mKzSirHKzUrg_Nuki3_kojo50 + taxInfo.mKzSirHKzUrg_Zei3_kojo50 + taxInfo.mKzSirHKzUrg_Komi3_kojo50) + (taxInfo.mKzSirKyoUrg_Nuki3_kojo50 + taxInfo.mKzSirKyoUrg_Zei3_kojo50 + taxInfo.mKzSirKyoUrg_Komi3_kojo50);
					temp = taxInfo.mKzSirHenKzUrg_Nuki3_kojo50 + taxInfo.mKzSirHenKzUrg_Zei3_kojo50 + taxInfo.mKzSirHenKzUrg_Komi3_kojo50;
					temp += taxInfo.mKzSirHenHKzUrg_Nuki3_kojo50 + taxInfo.mKzSirHenHKzUrg_Zei3_kojo50 + taxInfo.mKzSirHenHKzUrg_Komi3_kojo50;
					temp += taxInfo.mKzSirHenKyoUrg_Nuki3_kojo50 + taxInfo.mKzSirHenKyoUrg_Zei3_kojo50 + taxInfo.mKzSirHenKyoUrg_Komi3_kojo50;
					decimal kojo50Tax3 = ZeiCalc(ZeiCalc(kojo50Base3, 3m, 103m), 50m, 100m);
					temp = ZeiCalc(temp, 3m, 103m);
					temp = ZeiCalc(temp, 50m, 100m);
					subA = kojo50Tax3 - temp;
					decimal kojo70Base3 = taxInfo.mKzSirKzUrg_Nuki3_kojo70 + taxInfo.mKzSirKzUrg_Zei3_kojo70 + taxInfo.mKzSirKzUrg_Komi3_kojo70 + (taxInfo.mKzSirHKzUrg_Nuki3_kojo70 + taxInfo.mKzSirHKzUrg_Zei3_kojo70 + taxInfo.mKzSirHKzUrg_Komi3_kojo70) + (taxInfo.mKzSirKyoUrg_Nuki3_kojo70 + taxInfo.mKzSirKyoUrg_Zei3_kojo70 + taxInfo.mKzSirKyoUrg_Komi3_kojo70);
					temp = taxInfo.mKzSirHenKzUrg_Nuki3_kojo70 + taxInfo.mKzSirHenKzUrg_Zei3_kojo70 + taxInfo.mKzSirHenKzUrg_Komi3_kojo70;
					temp += taxInfo.mKzSirHenHKzUrg_Nuki3_kojo70 + taxInfo.mKzSirHenHKzUrg_Zei3_kojo70 + taxInfo.mKzSirHenHKzUrg_Komi3_kojo70;
					temp += taxInfo.mKzSirHenKyoUrg_Nuki3_kojo70 + taxInfo.mKzSirHenKyoUrg_Zei3_kojo70 + taxInfo.mKzSirHenKyoUrg_Komi3_kojo70;
					decimal kojo70Tax3 = ZeiCalc(ZeiCalc(kojo70Base3, 3m, 103m), 70m, 100m);
					temp = ZeiCalc(temp, 3m, 103m);
					temp = ZeiCalc(temp, 70m, 100m);
					subB = kojo70Tax3 - temp;
					decimal kojo30Base3 = taxInfo.mKzSirKzUrg_Nuki3_kojo30 + taxInfo.mKzSirKzUrg_Zei3_kojo30 + taxInfo.mKzSirKzUrg_Komi3_kojo30 + (taxInfo.mKzSirHKzUrg_Nuki3_kojo30 + taxInfo.mKzSirHKzUrg_Zei3_kojo30 + taxInfo.mKzSirHKzUrg_Komi3_kojo30) + (taxInfo.mKzSirKyoUrg_Nuki3_kojo30 + taxInfo.mKzSirKyoUrg_Zei3_kojo30 + taxInfo.mKzSirKyoUrg_Komi3_kojo30);
					temp = taxInfo.mKzSirHenKzUrg_Nuki3_kojo30 + taxInfo.mKzSirHenKzUrg_Zei3_kojo30 + taxInfo.mKzSirHenKzUrg_Komi3_kojo30;
					temp += taxInfo.mKzSirHenHKzUrg_Nuki3_kojo30 + taxInfo.mKzSirHenHKzUrg_Zei3_kojo30 + taxInfo.mKzSirHenHKzUrg_Komi3_kojo30;
					temp += taxInfo.mKzSirHenKyoUrg_Nuki3_kojo30 + taxInfo.mKzSirHenKyoUrg_Zei3_kojo30 + taxInfo.mKzSirHenKyoUrg_Komi3_kojo30;
					decimal kojo30Tax3 = ZeiCalc(ZeiCalc(kojo30Base3, 3m, 103m), 30m, 100m);
					temp = ZeiCalc(temp, 3m, 103m);
					temp = ZeiCalc(temp, 30m, 100m);
					subC = kojo30Tax3 - temp;
					shinkokuDat.Fuhyo2_2After2023.details[12].kin[0] = value + subA + subB + subC;
					shinkokuDat.Fuhyo2_2After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}
			}
			else
			{
				// With IsShiireTumiage, each slot of row 12 comes from GetInvoiceKojoZeiTotal,
				// using the same 4-to-0 index order as the other helpers.
				shinkokuDat.Fuhyo2_1After2023.details[12].kin[3] = GetInvoiceKojoZeiTotal(taxInfo, 4);
				shinkokuDat.Fuhyo2_1After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent10);
				shinkokuDat.Fuhyo2_1After2023.details[12].kin[4] = GetInvoiceKojoZeiTotal(taxInfo, 3);
				shinkokuDat.Fuhyo2_1After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				if (taxInfo.IsKeikaSochi)
				{
					shinkokuDat.Fuhyo2_2After2023.details[12].kin[2] = GetInvoiceKojoZeiTotal(taxInfo, 2);
					shinkokuDat.Fuhyo2_2After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent8);
					shinkokuDat.Fuhyo2_2After2023.details[12].kin[1] = GetInvoiceKojoZeiTotal(taxInfo, 1);
					shinkokuDat.Fuhyo2_2After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent5);
					shinkokuDat.Fuhyo2_2After2023.details[12].kin[0] = GetInvoiceKojoZeiTotal(taxInfo, 0);
					shinkokuDat.Fuhyo2_2After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}
			}
			// When hasSpecificIncome is set, row 13 holds the mTok amounts less their mTokHen
			// counterparts. Only the Percent10 and Percent8 slots exist. Otherwise both cells are
			// zeroed and hidden, under the same gates.
			value = default(decimal);
			if (hasSpecificIncome)
			{
				value = taxInfo.mTokKazUrg_10 + taxInfo.mTokHikazUrg_10 + taxInfo.mTokKyoUrg_10 - taxInfo.mTokHenKazUrg_10 - taxInfo.mTokHenHikazUrg_10 - taxInfo.mTokHenKyoUrg_10;
				if (!taxInfo.UseShirTokureiKouri || taxInfo.IsAfterR04SZeiseiDay)
				{
					shinkokuDat.Fuhyo2_1After2023.details[13].kin[3] = value;
					shinkokuDat.Fuhyo2_1After2023.details[13].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}
				if (taxInfo.IsKeikaSochi)
				{
					value = taxInfo.mTokKazUrg_8 + taxInfo.mTokHikazUrg_8 + taxInfo.mTokKyoUrg_8 - taxInfo.mTokHenKazUrg_8 - taxInfo.mTokHenHikazUrg_8 - taxInfo.mTokHenKyoUrg_8;
					shinkokuDat.Fuhyo2_2After2023.details[13].kin[2] = value;
					shinkokuDat.Fuhyo2_2After2023.details[13].SetVisible(S_SIWAKE.TaxRate.Percent8);
				}
			}
			else
			{
				if (!taxInfo.UseShirTokureiKouri || taxInfo.IsAfterR04SZeiseiDay)
				{
					shinkokuDat.Fuhyo2_1After2023.details[13].kin[3] = default(decimal);
					shinkokuDat.Fuhyo2_1After2023.details[13].SetInvisible(S_SIWAKE.TaxRate.Percent10);
				}
				if (taxInfo.IsKeikaSochi)
				{
					shinkokuDat.Fuhyo2_2After2023.details[13].kin[2] = default(decimal);
					shinkokuDat.Fuhyo2_2After2023.details[13].SetInvisible(S_SIWAKE.TaxRate.Percent8);
				}
			}
			if (hasSpecificIncome)
			{
				// Row 14 is derived from the row 13 cells already in shinkokuDat, through ZeiCalc
				// with 78/1000 and 63/1000. These are the same pairs applied to the mTok fields in
				// row 20.
				value = ZeiCalc(shinkokuDat.Fuhyo2_1After2023.details[13].kin[3], 78m, 1000m);
				if (!taxInfo.UseShirTokureiKouri || taxInfo.IsAfterR04SZeiseiDay)
				{
					shinkokuDat.Fuhyo2_1After2023.details[14].kin[3] = value;
					shinkokuDat.Fuhyo2_1After2023.details[14].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}
				if (taxInfo.IsKeikaSochi)
				{
					value = ZeiCalc(shinkokuDat.Fuhyo2_2After2023.details[13].kin[2], 63m, 1000m);
					shinkokuDat.Fuhyo2_2After2023.details[14].kin[2] = value;
					shinkokuDat.Fuhyo2_2After2023.details[14].SetVisible(S_SIWAKE.TaxRate.Percent8);
				}
			}
			else
			{
				if (!taxInfo.UseShirTokureiKouri || taxInfo.IsAfterR04SZeiseiDay)
				{
					shinkokuDat.Fuhyo2_1After2023.details[14].kin[3] = default(decimal);
					shinkokuDat.Fuhyo2_1After2023.details[14].SetInvisible(S_SIWAKE.TaxRate.Percent10);
				}
				if (taxInfo.IsKeikaSochi)
				{
					shinkokuDat.Fuhyo2_2After2023.details[14].kin[2] = default(decimal);
					shinkokuDat.Fuhyo2_2After2023.details[14].SetInvisible(S_SIWAKE.TaxRate.Percent8);
				}
			}
			// First pass of CalcFuhyo2_sub, given the unrounded ratio and the 95-rule flag
			// computed above.
			CalcFuhyo2_sub(taxInfo, shinkokuDat, ratio, isEnable95Rule);
			// Copies each Fuhyo2_2 row total and its visibility into kyuZeiRituTotal of the same
			// Fuhyo2_1 row. Rows 1 to 7 are skipped; their Fuhyo2_2 totals were zeroed or mirrored
			// from Fuhyo2_1 above. Row 0 is copied again, overwriting the value set earlier.
			for (int i = 0; i < l_DataMax[3, 0]; i++)
			{
				if (i < 1 || i > 7)
				{
					shinkokuDat.Fuhyo2_1After2023.details[i].kyuZeiRituTotal = shinkokuDat.Fuhyo2_2After2023.details[i].total;
					shinkokuDat.Fuhyo2_1After2023.details[i].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo2_2After2023.details[i].visibleTotal;
				}
			}
			// Without IsKeikaSochi, every kyuZeiRituTotal of Fuhyo2_1 is cleared and hidden, which
			// discards the copy just made.
			if (!taxInfo.IsKeikaSochi)
			{
				for (int j = 0; j < l_DataMax[3, 0]; j++)
				{
					shinkokuDat.Fuhyo2_1After2023.details[j].kyuZeiRituTotal = default(decimal);
					shinkokuDat.Fuhyo2_1After2023.details[j].SetInvisibleKyuZeiRituTotal();
				}
			}
			// Second pass of CalcFuhyo2_sub, run after kyuZeiRituTotal values have been copied or
			// cleared, so this pass works from them.
			CalcFuhyo2_sub(taxInfo, shinkokuDat, ratio, isEnable95Rule);
			// This test checks only the six non-Hen mTok fields. When it passes and the ratio is
			// below 95, Fuhyo1_1 row 2 receives the gross mTok sum, with no Hen fields subtracted,
			// unlike row 13. Row 0 is then rebuilt from rows 1 and 2 through SetRound(…, 2, -3).
			if (shinkokuDat.Fuhyo2_1After2023.details[7].total < 95m && (taxInfo.mTokKazUrg_10 != 0m || taxInfo.mTokHikazUrg_10 != 0m || taxInfo.mTokKyoUrg_10 != 0m || taxInfo.mTokKazUrg_8 != 0m || taxInfo.mTokHikazUrg_8 != 0m || taxInfo.mTokKyoUrg_8 != 0m))
			{
				shinkokuDat.Fuhyo1_1After2023.details[2].kin[3] = (taxInfo.mTokKazUrg_10 + taxInfo.mTokHikazUrg_10) + taxInfo.mTokKyoUrg_10;
				shinkokuDat.Fuhyo1_1After2023.details[2].SetVisible(S_SIWAKE.TaxRate.Percent10);
				value = shinkokuDat.Fuhyo1_1After2023.details[1].kin[3] + shinkokuDat.Fuhyo1_1After2023.details[2].kin[3];
				value = SetRound(value, 2, -3);
				shinkokuDat.Fuhyo1_1After2023.details[0].kin[3] = value;
				if (taxInfo.IsKeikaSochi)
				{
					// Under IsKeikaSochi, the Percent8 slot of Fuhyo1_2 is rebuilt the same way,
					// and its row 0 total is re-summed from slots 2, 1 and 0.
					shinkokuDat.Fuhyo1_2After2023.details[2].kin[2] = (taxInfo.mTokKazUrg_8 + taxInfo.mTokHikazUrg_8) + taxInfo.mTokKyoUrg_8;
					shinkokuDat.Fuhyo1_2After2023.details[2].SetVisible(S_SIWAKE.TaxRate.Percent8);
					subA = shinkokuDat.Fuhyo1_2After2023.details[1].kin[2] + shinkokuDat.Fuhyo1_2After2023.details[2].kin[2];
					subA = SetRound(subA, 2, -3);
					shinkokuDat.Fuhyo1_2After2023.details[0].kin[2] = subA;
					shinkokuDat.Fuhyo1_2After2023.details[0].total = (shinkokuDat.Fuhyo1_2After2023.details[0].kin[2] + shinkokuDat.Fuhyo1_2After2023.details[0].kin[1]) + shinkokuDat.Fuhyo1_2After2023.details[0].kin[0];
				}
				// The Fuhyo1_1 row 0 total becomes kin[3] + kin[4] + the Fuhyo1_2 row 0 total.
				// Outside IsKeikaSochi, the Fuhyo1_2 total is read as it already stood.
				shinkokuDat.Fuhyo1_1After2023.details[0].kyuZeiRituTotal = shinkokuDat.Fuhyo1_2After2023.details[0].total;
				shinkokuDat.Fuhyo1_1After2023.details[0].total = (shinkokuDat.Fuhyo1_1After2023.details[0].kin[3] + shinkokuDat.Fuhyo1_1After2023.details[0].kin[4]) + shinkokuDat.Fuhyo1_1After2023.details[0].kyuZeiRituTotal;
			}
			// The Fuhyo1_1 row 0 total goes through SetRound(…, 2, -3). If the result is zero, and
			// the Fuhyo2_1 totals of rows 10, 12, 15, 16, 25, 26 and 27 are all zero, row 14 is
			// reset and the sub-calculation runs again.
			value = shinkokuDat.Fuhyo1_1After2023.details[0].total;
			value = SetRound(value, 2, -3);
			if (value == 0m && shinkokuDat.Fuhyo2_1After2023.details[10].total == 0m && shinkokuDat.Fuhyo2_1After2023.details[12].total == 0m && shinkokuDat.Fuhyo2_1After2023.details[15].total == 0m && shinkokuDat.Fuhyo2_1After2023.details[16].total == 0m && shinkokuDat.Fuhyo2_1After2023.details[25].total == 0m && shinkokuDat.Fuhyo2_1After2023.details[26].total == 0m && shinkokuDat.Fuhyo2_1After2023.details[27].total == 0m)
			{
				// The Percent8 slot of row 14 is zeroed first but flagged visible. CalcFuhyo2_sub
				// then reruns, and the totals are copied again.
				shinkokuDat.Fuhyo2_2After2023.details[14].kin[2] = default(decimal);
				shinkokuDat.Fuhyo2_2After2023.details[14].SetVisible(S_SIWAKE.TaxRate.Percent8);
				CalcFuhyo2_sub(taxInfo, shinkokuDat, ratio, isEnable95Rule);
				// Same copy as before, skipping rows 1 to 7. This one is not followed by a
				// clearing loop for the case without IsKeikaSochi.
				for (int k = 0; k < l_DataMax[3, 0]; k++)
				{
					if (k < 1 || k > 7)
					{
						shinkokuDat.Fuhyo2_1After2023.details[k].kyuZeiRituTotal = shinkokuDat.Fuhyo2_2After2023.details[k].total;
						shinkokuDat.Fuhyo2_1After2023.details[k].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo2_2After2023.details[k].visibleTotal;
					}
				}
				// The Percent10 slot is reset under the same UseShirTokureiKouri gate as the other
				// row 14 writes, and left visible with a zero amount.
				if (!taxInfo.UseShirTokureiKouri || taxInfo.IsAfterR04SZeiseiDay)
				{
					shinkokuDat.Fuhyo2_1After2023.details[14].kin[3] = default(decimal);
					shinkokuDat.Fuhyo2_1After2023.details[14].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}
				// Final pass of CalcFuhyo2_sub, so the results reflect both zeroed row 14 slots.
				CalcFuhyo2_sub(taxInfo, shinkokuDat, ratio, isEnable95Rule);
			}
		}
	}
}
