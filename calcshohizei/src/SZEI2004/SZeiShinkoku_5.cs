/*
 * Fills in business-class figures for the after-2018 Fuhyo5_1 and Fuhyo5_2 papers from the amounts
 * in detail rows 4, 20 and 21 to 26. GetKeisanKubunMeisai returns one figure for a pair of
 * business classes in one column. GetFuhyo5_20 writes row 30 of the chosen paper, column by column
 * and then its total, and sets which of its cells are visible. Both methods sum results from
 * MinashiRateHelper and apply CalcGensokuMinashiRate with rows 4 and 20 only when the matching
 * l_bKanben flag is false and row 20 is nonzero. Neither method writes those flags, so they must
 * hold their final values before either is called.
 */
using calcshohizei.DataAccess;
using static System.Decimal;

namespace calcshohizei.SZEI2004
{
	public partial class SZeiShinkoku : SZeiShinkokuBase
	{
		/// <summary>
		/// 事業区分別の値を、仕入控除税額計算表１（４）の値から算出
		/// </summary>
		/// <param name="pShinkoku"></param>
		/// <param name="nFuhyo"></param>
		/// <param name="syu1"></param>
		/// <param name="syu2"></param>
		/// <param name="zei"></param>
		/// <returns></returns>
		private decimal GetKeisanKubunMeisai(SZeiReportBase pShinkoku, SZeiReportBase.ReportTypeAfter2018 nFuhyo,
			SZeiCondInfo.JigyoKbnValue syu1, SZeiCondInfo.JigyoKbnValue syu2, int zei)
		{
			// Returns a figure for the split of row 20 between class syu1 and class syu2 in one
			// column. Row d (21 to 25, chosen by syu1) goes through CalcMinashiRate with s1, and
			// the rest of row 20 goes through it with s2. For example, with syu1 Three and syu2
			// Five, row 20 at 1,000,000 and row 23 at 700,000, the 700,000 uses
			// MINASI_JIGYOBUNRUI3 and the remaining 300,000 uses MINASI_JIGYOBUNRUI5, and the two
			// results are added. An unlisted zei, syu1 or syu2 returns 0 without reading the
			// paper.
			decimal w, w1;
			int dt, d, s1, s2;
			bool bKanben = false;
			// zei picks the column dt and the l_bKanben flag that governs it; for zei 0 to 4 the
			// column index is zei itself.
			switch (zei)
			{
				case 3:
					dt = 3;
					bKanben = l_bKanben10;
					break;
				case 4:
					dt = 4;
					bKanben = l_bKanben8_Kei;
					break;
				case 2:
					dt = 2;
					bKanben = l_bKanben8;
					break;
				case 1:
					dt = 1;
					bKanben = l_bKanben5;
					break;
				case 0:
					dt = 0;
					bKanben = l_bKanben3;
					break;
				case 99:
					// zei 99 reads the column one past S_SIWAKE.TaxRateLength and takes its flag
					// from the total flag of the paper being read. Any nFuhyo other than Fuhyo5_1
					// or Fuhyo5_2 leaves bKanben false, so the later adjustment can still run.
					dt = S_SIWAKE.TaxRateLength + 1;
					if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1) bKanben = l_bKanbenTotal5_1;
					if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2) bKanben = l_bKanbenTotal5_2;
					break;
				default:
					return 0;
			}
			// syu1 may be One to Five, which sets both the row d read for that class and its
			// constant s1; a Six in syu1 returns 0.
			switch (syu1)
			{
				case SZeiCondInfo.JigyoKbnValue.One:
					d = 21; s1 = MinashiRateHelper.MINASI_JIGYOBUNRUI1;
					break;
				case SZeiCondInfo.JigyoKbnValue.Two:
					d = 22; s1 = MinashiRateHelper.MINASI_JIGYOBUNRUI2;
					break;
				case SZeiCondInfo.JigyoKbnValue.Three:
					d = 23; s1 = MinashiRateHelper.MINASI_JIGYOBUNRUI3;
					break;
				case SZeiCondInfo.JigyoKbnValue.Four:
					d = 24; s1 = MinashiRateHelper.MINASI_JIGYOBUNRUI4;
					break;
				case SZeiCondInfo.JigyoKbnValue.Five:
					d = 25; s1 = MinashiRateHelper.MINASI_JIGYOBUNRUI5;
					break;
				default:
					return 0;
			}
			// syu2 covers Two to Six and only picks a constant, because its amount is not read
			// from its own row but taken as what row 20 holds beyond row d.
			switch (syu2)
			{
				case SZeiCondInfo.JigyoKbnValue.Two:
					s2 = MinashiRateHelper.MINASI_JIGYOBUNRUI2; break;
				case SZeiCondInfo.JigyoKbnValue.Three:
					s2 = MinashiRateHelper.MINASI_JIGYOBUNRUI3; break;
				case SZeiCondInfo.JigyoKbnValue.Four:
					s2 = MinashiRateHelper.MINASI_JIGYOBUNRUI4; break;
				case SZeiCondInfo.JigyoKbnValue.Five:
					s2 = MinashiRateHelper.MINASI_JIGYOBUNRUI5; break;
				case SZeiCondInfo.JigyoKbnValue.Six:
					s2 = MinashiRateHelper.MINASI_JIGYOBUNRUI6; break;
				default:
					return 0;
			}
			//特例
			w = MinashiRateHelper.CalcMinashiRate(pShinkoku.GetPaperAfter2018(nFuhyo).details[d].GetColumKin(dt), s1);
			// If row d is larger than row 20, the difference passed here is negative.
			w1 = MinashiRateHelper.CalcMinashiRate(pShinkoku.GetPaperAfter2018(nFuhyo).details[20].GetColumKin(dt) - pShinkoku.GetPaperAfter2018(nFuhyo).details[d].GetColumKin(dt), s2);
			w += w1;
			// The adjustment with rows 4 and 20 runs only when the flag is false and row 20 is
			// nonzero, so a zero row 20 leaves the summed figure unadjusted.
			if (bKanben == false && pShinkoku.GetPaperAfter2018(nFuhyo).details[20].GetColumKin(dt) != Zero)
			{
				w = MinashiRateHelper.CalcGensokuMinashiRate(w, pShinkoku.GetPaperAfter2018(nFuhyo).details[4].GetColumKin(dt), pShinkoku.GetPaperAfter2018(nFuhyo).details[20].GetColumKin(dt));
			}
			// Every result that reaches this point goes through SetRound with 2 and 0, even when
			// the adjustment was skipped. GetFuhyo5_20 on Fuhyo5_2 differs: it rounds a column
			// only when row 20 is nonzero.
			w = SZeiShinkokuBase.SetRound(w, 2, 0);
			return w;
		}
		/// <summary>
		/// 事業区分合計を、仕入控除税額計算表１（４）の値から算出
		/// </summary>
		/// <param name="shinkokuDat"></param>
		/// <param name="nFuhyo"></param>
		/// <param name="bKakko2"></param>
		private void GetFuhyo5_20(SZeiReportBase shinkokuDat, SZeiReportBase.ReportTypeAfter2018 nFuhyo, bool bKakko2)
		{
			// Running sums per column: wKei, w10 and w5 serve the three Fuhyo5_2 columns, w8 and w
			// serve Fuhyo5_1, and wKei and w8 are reused for the totals.
			var wKei = Zero;
			var w10 = Zero;
			var w8 = Zero;
			var w5 = Zero;
			var w = Zero;

			// The Fuhyo5_2 and Fuhyo5_1 branches are separate, and any other nFuhyo writes
			// nothing. On Fuhyo5_2, columns 2, 1 and 0 are handled the same way: rows 21 to 26
			// each pass through their own CalcMinashiRateJigyo function and are summed into row 30
			// of that column.
			if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2)
			{
				//８％
				wKei += MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_2After2018.details[21].kin[2]);
				wKei += MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_2After2018.details[22].kin[2]);
				wKei += MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_2After2018.details[23].kin[2]);
				wKei += MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_2After2018.details[24].kin[2]);
				wKei += MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_2After2018.details[25].kin[2]);
				wKei += MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_2After2018.details[26].kin[2]);
				// With row 20 nonzero, the sum is adjusted by rows 4 and 20 unless l_bKanben8 is
				// set, and then rounded. With row 20 zero, it is stored as summed, neither
				// adjusted nor rounded.
				if (shinkokuDat.Fuhyo5_2After2018.details[20].kin[2] != Zero)
				{
					if (l_bKanben8 == false)
					{
						wKei = MinashiRateHelper.CalcGensokuMinashiRate(wKei, shinkokuDat.Fuhyo5_2After2018.details[4].kin[2], shinkokuDat.Fuhyo5_2After2018.details[20].kin[2]);
					}
					wKei = SetRound(wKei, 2, 0);
				}

				shinkokuDat.Fuhyo5_2After2018.details[30].kin[2] = wKei;
				if (wKei != Zero) shinkokuDat.Fuhyo5_2After2018.details[30].SetVisible(S_SIWAKE.TaxRate.Percent8);

				// Row 30's visibility in column 2 follows rows 21 to 26: visible if any of them is
				// visible in that column, otherwise hidden.
				if (shinkokuDat.Fuhyo5_2After2018.details[21].visible[2] || shinkokuDat.Fuhyo5_2After2018.details[22].visible[2] || shinkokuDat.Fuhyo5_2After2018.details[23].visible[2]
					|| shinkokuDat.Fuhyo5_2After2018.details[24].visible[2] || shinkokuDat.Fuhyo5_2After2018.details[25].visible[2] || shinkokuDat.Fuhyo5_2After2018.details[26].visible[2])
				{
					shinkokuDat.Fuhyo5_2After2018.details[30].SetVisible(S_SIWAKE.TaxRate.Percent8);
				}
				else
				{
					shinkokuDat.Fuhyo5_2After2018.details[30].SetInvisible(S_SIWAKE.TaxRate.Percent8);
				}
				//５％
				w10 += MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_2After2018.details[21].kin[1]);
				w10 += MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_2After2018.details[22].kin[1]);
				w10 += MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_2After2018.details[23].kin[1]);
				w10 += MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_2After2018.details[24].kin[1]);
				w10 += MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_2After2018.details[25].kin[1]);
				w10 += MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_2After2018.details[26].kin[1]);
				if (shinkokuDat.Fuhyo5_2After2018.details[20].kin[1] != Zero)
				{
					if (l_bKanben5 == false)
					{
						w10 = MinashiRateHelper.CalcGensokuMinashiRate(w10, shinkokuDat.Fuhyo5_2After2018.details[4].kin[1], shinkokuDat.Fuhyo5_2After2018.details[20].kin[1]);
					}
					w10 = SetRound(w10, 2, 0);
				}

				shinkokuDat.Fuhyo5_2After2018.details[30].kin[1] = w10;
				if (w10 != Zero) shinkokuDat.Fuhyo5_2After2018.details[30].SetVisible(S_SIWAKE.TaxRate.Percent5);

				if (shinkokuDat.Fuhyo5_2After2018.details[21].visible[1] || shinkokuDat.Fuhyo5_2After2018.details[22].visible[1] || shinkokuDat.Fuhyo5_2After2018.details[23].visible[1]
					|| shinkokuDat.Fuhyo5_2After2018.details[24].visible[1] || shinkokuDat.Fuhyo5_2After2018.details[25].visible[1] || shinkokuDat.Fuhyo5_2After2018.details[26].visible[1])
				{
					shinkokuDat.Fuhyo5_2After2018.details[30].SetVisible(S_SIWAKE.TaxRate.Percent5);
				}
				else
				{
					shinkokuDat.Fuhyo5_2After2018.details[30].SetInvisible(S_SIWAKE.TaxRate.Percent5);
				}
				//３％
				w5 += MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_2After2018.details[21].kin[0]);
				w5 += MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_2After2018.details[22].kin[0]);
				w5 += MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_2After2018.details[23].kin[0]);
				w5 += MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_2After2018.details[24].kin[0]);
				w5 += MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_2After2018.details[25].kin[0]);
				w5 += MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_2After2018.details[26].kin[0]);
				if (shinkokuDat.Fuhyo5_2After2018.details[20].kin[0] != Zero)
				{
					if (l_bKanben3 == false)
					{
						w5 = MinashiRateHelper.CalcGensokuMinashiRate(w5, shinkokuDat.Fuhyo5_2After2018.details[4].kin[0], shinkokuDat.Fuhyo5_2After2018.details[20].kin[0]);
					}
					w5 = SetRound(w5, 2, 0);
				}

				shinkokuDat.Fuhyo5_2After2018.details[30].kin[0] = w5;
				if (w5 != Zero) shinkokuDat.Fuhyo5_2After2018.details[30].SetVisible(S_SIWAKE.TaxRate.Percent3);

				if (shinkokuDat.Fuhyo5_2After2018.details[21].visible[0] || shinkokuDat.Fuhyo5_2After2018.details[22].visible[0] || shinkokuDat.Fuhyo5_2After2018.details[23].visible[0]
					|| shinkokuDat.Fuhyo5_2After2018.details[24].visible[0] || shinkokuDat.Fuhyo5_2After2018.details[25].visible[0] || shinkokuDat.Fuhyo5_2After2018.details[26].visible[0])
				{
					shinkokuDat.Fuhyo5_2After2018.details[30].SetVisible(S_SIWAKE.TaxRate.Percent3);
				}
				else
				{
					shinkokuDat.Fuhyo5_2After2018.details[30].SetInvisible(S_SIWAKE.TaxRate.Percent3);
				}
				//合計欄
				if (shinkokuDat.Fuhyo5_2After2018.details[30].visible[0] || shinkokuDat.Fuhyo5_2After2018.details[30].visible[1] || shinkokuDat.Fuhyo5_2After2018.details[30].visible[2])
				{
					shinkokuDat.Fuhyo5_2After2018.details[30].total = CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, 30);
					if (shinkokuDat.Fuhyo5_2After2018.details[20].total != Zero && l_bKanbenTotal5_2)
					{
						wKei = Zero;
						wKei += MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_2After2018.details[21].total);
						wKei += MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_2After2018.details[22].total);
						wKei += MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_2After2018.details[23].total);
						wKei += MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_2After2018.details[24].total);
						wKei += MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_2After2018.details[25].total);
						wKei += MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_2After2018.details[26].total);
						shinkokuDat.Fuhyo5_2After2018.details[30].total = wKei;
					}
					shinkokuDat.Fuhyo5_2After2018.details[30].SetVisibleTotal();
				}
				// When l_bKanbenTotal5_2 is false and either l_bHenkanOoi_Kyu or bKakko2 is set,
				// the total is recomputed from the row totals whatever the visibility and
				// overwrites any CalTotal5 value. It is adjusted and rounded only when row 20's
				// total is nonzero.
				if (l_bKanbenTotal5_2 == false && (l_bHenkanOoi_Kyu | bKakko2))
				{
					wKei = Zero;
					wKei += MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_2After2018.details[21].total);
					wKei += MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_2After2018.details[22].total);
					wKei += MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_2After2018.details[23].total);
					wKei += MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_2After2018.details[24].total);
					wKei += MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_2After2018.details[25].total);
					wKei += MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_2After2018.details[26].total);
					if (shinkokuDat.Fuhyo5_2After2018.details[20].total != Zero)
					{
						if (l_bKanbenTotal5_2 == false)
						{
							wKei = MinashiRateHelper.CalcGensokuMinashiRate(wKei, shinkokuDat.Fuhyo5_2After2018.details[4].total, shinkokuDat.Fuhyo5_2After2018.details[20].total);
						}
						wKei = SetRound(wKei, 2, 0);
					}

					shinkokuDat.Fuhyo5_2After2018.details[30].total = wKei;
				}
			}

			// On Fuhyo5_1, columns 3 and 4 are computed only when row 20 is nonzero in that
			// column; otherwise row 30 is set to zero. So unlike Fuhyo5_2, a zero row 20 never
			// leaves an unrounded sum here.
			if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1)
			{
				//７．８％
				w8 = Zero;
				if (shinkokuDat.Fuhyo5_1After2018.details[20].kin[3] != Zero)
				{
					//特例
					w8 += MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_1After2018.details[21].kin[3]);
					w8 += MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_1After2018.details[22].kin[3]);
					w8 += MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_1After2018.details[23].kin[3]);
					w8 += MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_1After2018.details[24].kin[3]);
					w8 += MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_1After2018.details[25].kin[3]);
					w8 += MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_1After2018.details[26].kin[3]);
					// l_bKanben10 governs column 3, the same flag GetKeisanKubunMeisai uses for
					// zei 3.
					if (l_bKanben10 == false)
					{
						w8 = MinashiRateHelper.CalcGensokuMinashiRate(w8, shinkokuDat.Fuhyo5_1After2018.details[4].kin[3], shinkokuDat.Fuhyo5_1After2018.details[20].kin[3]);
					}
					w8 = SetRound(w8, 2, 0);
					shinkokuDat.Fuhyo5_1After2018.details[30].kin[3] = w8;
				}
				else
				{
					shinkokuDat.Fuhyo5_1After2018.details[30].kin[3] = Zero;
				}
				//７．８％表示
				if (shinkokuDat.Fuhyo5_1After2018.details[30].kin[3] != Zero) shinkokuDat.Fuhyo5_1After2018.details[30].SetVisible(S_SIWAKE.TaxRate.Percent10);
				//マスターにより特例非表示
				if (shinkokuDat.Fuhyo5_1After2018.details[20].visible[3])
				{
					shinkokuDat.Fuhyo5_1After2018.details[30].SetVisible(S_SIWAKE.TaxRate.Percent10);
				}
				else
				{
					shinkokuDat.Fuhyo5_1After2018.details[30].SetInvisible(S_SIWAKE.TaxRate.Percent10);
				}
				//６．２４％
				w8 = Zero;
				// Column 4 follows the same steps under l_bKanben8_Kei, the flag used for zei 4
				// above; w holds each class result before it is added.
				if (shinkokuDat.Fuhyo5_1After2018.details[20].kin[4] != Zero)
				{
					//特例
					w = MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_1After2018.details[21].kin[4]);
					w8 += w;
					w = MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_1After2018.details[22].kin[4]);
					w8 += w;
					w = MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_1After2018.details[23].kin[4]);
					w8 += w;
					w = MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_1After2018.details[24].kin[4]);
					w8 += w;
					w = MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_1After2018.details[25].kin[4]);
					w8 += w;
					w = MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_1After2018.details[26].kin[4]);
					w8 += w;
					if (l_bKanben8_Kei == false)
					{
						w8 = MinashiRateHelper.CalcGensokuMinashiRate(w8, shinkokuDat.Fuhyo5_1After2018.details[4].kin[4], shinkokuDat.Fuhyo5_1After2018.details[20].kin[4]);
					}
					w8 = SetRound(w8, 2, 0);
					shinkokuDat.Fuhyo5_1After2018.details[30].kin[4] = w8;
				}
				else
				{
					shinkokuDat.Fuhyo5_1After2018.details[30].kin[4] = Zero;
				}
				//６．２４％表示
				if (shinkokuDat.Fuhyo5_1After2018.details[30].kin[4] != Zero) shinkokuDat.Fuhyo5_1After2018.details[30].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				//マスターにより特例非表示
				if (shinkokuDat.Fuhyo5_1After2018.details[20].visible[4])
				{
					shinkokuDat.Fuhyo5_1After2018.details[30].SetVisible(S_SIWAKE.TaxRate.Percent8K);
				}
				else
				{
					shinkokuDat.Fuhyo5_1After2018.details[30].SetInvisible(S_SIWAKE.TaxRate.Percent8K);
				}

				//合計欄
				if (shinkokuDat.Fuhyo5_1After2018.details[30].visibleKyuZeiRituTotal || shinkokuDat.Fuhyo5_1After2018.details[30].visible[4] || shinkokuDat.Fuhyo5_1After2018.details[30].visible[3])
				{
					shinkokuDat.Fuhyo5_1After2018.details[30].total = CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, 30);
					if (shinkokuDat.Fuhyo5_1After2018.details[20].total != Zero && l_bKanbenTotal5_1)
					{
						w8 = Zero;
						w = MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_1After2018.details[21].total);
						w8 += w;
						w = MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_1After2018.details[22].total);
						w8 += w;
						w = MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_1After2018.details[23].total);
						w8 += w;
						w = MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_1After2018.details[24].total);
						w8 += w;
						w = MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_1After2018.details[25].total);
						w8 += w;
						w = MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_1After2018.details[26].total);
						w8 += w;
						shinkokuDat.Fuhyo5_1After2018.details[30].total = w8;
					}
					shinkokuDat.Fuhyo5_1After2018.details[30].SetVisibleTotal();
				}
				// With l_bKanbenTotal5_1 false, the total is set from CalTotal5 even when no cell
				// of row 30 is visible, and SetVisibleTotal is not called on this path.
				if (l_bKanbenTotal5_1 == false)
				{
					shinkokuDat.Fuhyo5_1After2018.details[30].total = CalTotal5(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, 30);
				}
				// This is the same recomputation as on Fuhyo5_2, but triggered by l_bHenkanOoi_Sin
				// or bKakko2. It overwrites the CalTotal5 value just stored and adjusts with the
				// row 4 and row 20 totals when row 20's total is nonzero.
				if (l_bKanbenTotal5_1 == false && (l_bHenkanOoi_Sin | bKakko2))
				{
					w8 = Zero;
					w = MinashiRateHelper.CalcMinashiRateJigyo1(shinkokuDat.Fuhyo5_1After2018.details[21].total);
					w8 += w;
					w = MinashiRateHelper.CalcMinashiRateJigyo2(shinkokuDat.Fuhyo5_1After2018.details[22].total);
					w8 += w;
					w = MinashiRateHelper.CalcMinashiRateJigyo3(shinkokuDat.Fuhyo5_1After2018.details[23].total);
					w8 += w;
					w = MinashiRateHelper.CalcMinashiRateJigyo4(shinkokuDat.Fuhyo5_1After2018.details[24].total);
					w8 += w;
					w = MinashiRateHelper.CalcMinashiRateJigyo5(shinkokuDat.Fuhyo5_1After2018.details[25].total);
					w8 += w;
					w = MinashiRateHelper.CalcMinashiRateJigyo6(shinkokuDat.Fuhyo5_1After2018.details[26].total);
					w8 += w;
					if (shinkokuDat.Fuhyo5_1After2018.details[20].total != Zero)
					{
						if (l_bKanbenTotal5_1 == false)
						{
							w8 = MinashiRateHelper.CalcGensokuMinashiRate(w8, shinkokuDat.Fuhyo5_1After2018.details[4].total, shinkokuDat.Fuhyo5_1After2018.details[20].total);
						}
						w8 = SetRound(w8, 2, 0);
					}

					shinkokuDat.Fuhyo5_1After2018.details[30].total = w8;
				}
			}
		}
	}
}
