/*
 * Fills the IppanAfter2023 report rows in shinkokuDat from values that other calculations leave in
 * taxInfo and in the Fuhyo1_1After2023 and Fuhyo2_1After2023 areas. When IsNiwari is set,
 * CalcIppan reuses CalcKani with temporarily overridden flags and copies its rows across.
 * Otherwise it runs CalcFuhyo1 and CalcFuhyo1_3 first, then maps their totals into rows, splitting
 * signed amounts into paired show-or-hide rows and deriving differences and a final total in row
 * 29. The optional SZeiTokureiCalcParam comes from the internal constructor and is used only on
 * the second path. SetShiireKojo fills shire_kojo_zei only when it was not entered by hand.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2310
{
	public partial class SZeiShinkoku : SZeiShinkokuBase
	{
		/// <summary>
		/// Seven named integer codes, numbered 0 to 6 in declaration order.
		/// </summary>
		private const int KAZ_URI_NUKI = 0;
		private const int KAZ_URI_ZEI = 1;
		private const int KAZ_URI_KOMI = 2;
		private const int ITAKU_TESU = 3;
		private const int KAZ_URI_HEN_NUKI = 4;
		private const int KAZ_URI_HEN_ZEI = 5;
		private const int KAZ_URI_HEN_KOMI = 6;

		/// <summary>
		/// Set only by the internal constructor; after the public constructor it stays null, and
		/// CalcIppan passes it as it is to CalcTokureiHelper.SetTokureiKin.
		/// </summary>
		private SZeiTokureiCalcParameter SZeiTokureiCalcParam { get; set; }

		public SZeiShinkoku()
		{
		}

		/// <summary>
		/// Chains to the parameterless constructor first, then keeps the parameter for later
		/// CalcIppan calls.
		/// </summary>
		internal SZeiShinkoku(SZeiTokureiCalcParameter tokureiParam)
			: this()
		{
			SZeiTokureiCalcParam = tokureiParam;
		}

		/// <summary>
		/// When inputVal is true, the existing shire_kojo_zei is left untouched. Otherwise
		/// GetShiireKojoZei computes it, using the inherited enableShohizeiKanpu setting.
		/// </summary>
		protected override void SetShiireKojo(SZeiCondInfo taxInfo, SZeiReportBase zAdr, S_SHIIREKOJO shiireKojo)
		{
			if (!shiireKojo.inputVal)
			{
				shiireKojo.shire_kojo_zei = GetShiireKojoZei(taxInfo, zAdr, enableShohizeiKanpu);
			}
		}

		/// <summary>
		/// Each row is set through total plus a visibility call. Later steps read both the totals
		/// and visibleTotal of rows filled earlier, so the order of the blocks matters. The local
		/// d2 carries an amount from the rows 21/22 step into the row 29 total.
		/// </summary>
		internal override void CalcIppan(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
		{
			decimal d;
			decimal d2;
			if (taxInfo.IsNiwari)
			{
				// The caller's kazeiKbn and keikaFlg are saved so they can be written back after
				// CalcKani. They are restored only if CalcKani returns normally.
				short kazeiKbn = taxInfo.kazeiKbn;
				short keikaFlg = taxInfo.keikaFlg;
				taxInfo.kazeiKbn = 2;
				taxInfo.keikaFlg = 0;
				CalcKani(taxInfo, shinkokuDat);
				// Copies detail rows index by index, so IppanAfter2023 and KaniAfter2023 must each
				// hold at least l_DataMax[5, 0] entries.
				for (int i = 0; i < l_DataMax[5, 0]; i++)
				{
					shinkokuDat.IppanAfter2023.details[i].CopyFrom(shinkokuDat.KaniAfter2023.details[i]);
				}
				taxInfo.kazeiKbn = kazeiKbn;
				taxInfo.keikaFlg = keikaFlg;
				// Rows 16 and 17 are zeroed and hidden after the copy, so whatever CalcKani put
				// there does not show in this path.
				shinkokuDat.IppanAfter2023.details[16].total = default(decimal);
				shinkokuDat.IppanAfter2023.details[16].SetInvisibleTotal();
				shinkokuDat.IppanAfter2023.details[17].total = default(decimal);
				shinkokuDat.IppanAfter2023.details[17].SetInvisibleTotal();
				// Row 31 holds mKijunUrg and is shown only when it is non-zero. The other path
				// ends with the same rule.
				shinkokuDat.IppanAfter2023.details[31].total = taxInfo.mKijunUrg;
				if (taxInfo.mKijunUrg != decimal.Zero)
				{
					shinkokuDat.IppanAfter2023.details[31].SetVisibleTotal();
				}
				else
				{
					shinkokuDat.IppanAfter2023.details[31].SetInvisibleTotal();
				}
				return;
			}
			d = default(decimal);
			d2 = default(decimal);
			// The report area is cleared and row titles are corrected before any row is filled.
			// CalcFuhyo1 and CalcFuhyo1_3 must run before the reads below, because every later
			// value comes from the areas they fill.
			shinkokuDat.l_bHonhyouKakko17 = false;
			ClearReportArea(shinkokuDat);
			CorrectReportRowTitleForIppan(shinkokuDat as SZeiReport, taxInfo);
			CalcTokureiHelper.SetTokureiKin(taxInfo, SZeiTokureiCalcParam);
			CalcFuhyo1(taxInfo, shinkokuDat);
			CalcFuhyo1_3(taxInfo, shinkokuDat);
			d = shinkokuDat.Fuhyo2_1After2023.details[3].total;
			shinkokuDat.IppanAfter2023.details[16].total = d;
			shinkokuDat.IppanAfter2023.details[16].SetVisibleTotal();
			d = shinkokuDat.Fuhyo2_1After2023.details[6].total;
			shinkokuDat.IppanAfter2023.details[17].total = d;
			shinkokuDat.IppanAfter2023.details[17].SetVisibleTotal();
			shinkokuDat.IppanAfter2023.details[0].total = shinkokuDat.Fuhyo1_1After2023.details[0].total;
			shinkokuDat.IppanAfter2023.details[0].SetVisibleTotal();
			shinkokuDat.IppanAfter2023.details[1].total = shinkokuDat.Fuhyo1_1After2023.details[3].total;
			shinkokuDat.IppanAfter2023.details[1].SetVisibleTotal();
			shinkokuDat.IppanAfter2023.details[2].total = shinkokuDat.Fuhyo1_1After2023.details[4].total;
			shinkokuDat.IppanAfter2023.details[2].SetVisibleTotal();
			shinkokuDat.IppanAfter2023.details[3].total = shinkokuDat.Fuhyo1_1After2023.details[5].total;
			shinkokuDat.IppanAfter2023.details[3].SetVisibleTotal();
			shinkokuDat.IppanAfter2023.details[4].total = shinkokuDat.Fuhyo1_1After2023.details[6].total;
			shinkokuDat.IppanAfter2023.details[4].SetVisibleTotal();
			shinkokuDat.IppanAfter2023.details[5].total = shinkokuDat.Fuhyo1_1After2023.details[9].total;
			shinkokuDat.IppanAfter2023.details[5].SetVisibleTotal();
			shinkokuDat.IppanAfter2023.details[6].total = shinkokuDat.Fuhyo1_1After2023.details[10].total;
			shinkokuDat.IppanAfter2023.details[6].SetVisibleTotal();
			// Rows 7 and 8 form a pair. Without IsKeikaSochi, each row is taken from its own
			// source row: row 7 only when its source is positive, and row 8 only when its source
			// is non-negative and row 7 did not become visible.
			if (!taxInfo.IsKeikaSochi)
			{
				d = shinkokuDat.Fuhyo1_1After2023.details[12].total;
				if (d > decimal.Zero)
				{
					shinkokuDat.IppanAfter2023.details[7].total = d;
					shinkokuDat.IppanAfter2023.details[7].SetVisibleTotal();
				}
				d = shinkokuDat.Fuhyo1_1After2023.details[13].total;
				if (d >= decimal.Zero && !shinkokuDat.IppanAfter2023.details[7].visibleTotal)
				{
					shinkokuDat.IppanAfter2023.details[8].total = d;
					shinkokuDat.IppanAfter2023.details[8].SetVisibleTotal();
				}
			}
			else
			{
				// Under IsKeikaSochi, one signed source is split between the pair. For example,
				// -3000 makes row 7 equal 3000 and hides row 8 at 0, while 4000 hides row 7 and
				// puts SetRound(4000, 2, -2) into row 8.
				d = shinkokuDat.Fuhyo1_1After2023.details[14].total;
				if (d < decimal.Zero)
				{
					d *= decimal.MinusOne;
					shinkokuDat.IppanAfter2023.details[7].total = d;
					shinkokuDat.IppanAfter2023.details[7].SetVisibleTotal();
					shinkokuDat.IppanAfter2023.details[8].total = default(decimal);
					shinkokuDat.IppanAfter2023.details[8].SetInvisibleTotal();
				}
				else
				{
					shinkokuDat.IppanAfter2023.details[7].total = default(decimal);
					shinkokuDat.IppanAfter2023.details[7].SetInvisibleTotal();
					d = SZeiShinkokuBase.SetRound(d, 2, -2);
					shinkokuDat.IppanAfter2023.details[8].total = d;
					shinkokuDat.IppanAfter2023.details[8].SetVisibleTotal();
				}
			}
			// Rows 19 and 20 follow the same pair rule as rows 7 and 8. In the non-IsKeikaSochi
			// branch, row 20's source passes through SetRound before its sign is tested.
			if (!taxInfo.IsKeikaSochi)
			{
				d = shinkokuDat.Fuhyo1_1After2023.details[15].total;
				if (d > decimal.Zero)
				{
					shinkokuDat.IppanAfter2023.details[19].total = d;
					shinkokuDat.IppanAfter2023.details[19].SetVisibleTotal();
				}
				d = shinkokuDat.Fuhyo1_1After2023.details[16].total;
				d = SZeiShinkokuBase.SetRound(d, 2, -2);
				if (d >= decimal.Zero && !shinkokuDat.IppanAfter2023.details[19].visibleTotal)
				{
					shinkokuDat.IppanAfter2023.details[20].total = d;
					shinkokuDat.IppanAfter2023.details[20].SetVisibleTotal();
				}
			}
			else
			{
				d = shinkokuDat.Fuhyo1_1After2023.details[18].total;
				if (d < decimal.Zero)
				{
					shinkokuDat.IppanAfter2023.details[19].total = d * decimal.MinusOne;
					shinkokuDat.IppanAfter2023.details[19].SetVisibleTotal();
					shinkokuDat.IppanAfter2023.details[20].total = default(decimal);
					shinkokuDat.IppanAfter2023.details[20].SetInvisibleTotal();
				}
				else
				{
					shinkokuDat.IppanAfter2023.details[19].total = default(decimal);
					shinkokuDat.IppanAfter2023.details[19].SetInvisibleTotal();
					d = SZeiShinkokuBase.SetRound(d, 2, -2);
					shinkokuDat.IppanAfter2023.details[20].total = d;
					shinkokuDat.IppanAfter2023.details[20].SetVisibleTotal();
				}
			}
			// Rows 21 and 22 are the third pair. Here row 21 is explicitly hidden at zero when its
			// source is not positive.
			if (!taxInfo.IsKeikaSochi)
			{
				d = shinkokuDat.Fuhyo1_1After2023.details[18].total;
				if (d > decimal.Zero)
				{
					shinkokuDat.IppanAfter2023.details[21].total = d;
					shinkokuDat.IppanAfter2023.details[21].SetVisibleTotal();
				}
				else
				{
					shinkokuDat.IppanAfter2023.details[21].total = default(decimal);
					shinkokuDat.IppanAfter2023.details[21].SetInvisibleTotal();
				}
				// d2 records the ZeiCalc result on Fuhyo1_1 row 15 only when it is positive. While
				// d2 is non-zero, row 22 is not filled, and d2 stands in for row 21 in the interim
				// total.
				d = ZeiCalc(shinkokuDat.Fuhyo1_1After2023.details[15].total, new decimal(22), new decimal(78));
				if (d > decimal.Zero)
				{
					d2 = d;
				}
				// In an interim return, a positive ZeiCalc result shows row 21 at zero and hides
				// row 22. Because the same positive value is already in d2, the check below then
				// leaves row 22 hidden.
				if (taxInfo.IsChuukanShinkoku)
				{
					d = ZeiCalc(shinkokuDat.Fuhyo1_1After2023.details[15].total, new decimal(22), new decimal(78));
					if (d > decimal.Zero)
					{
						shinkokuDat.IppanAfter2023.details[21].total = default(decimal);
						shinkokuDat.IppanAfter2023.details[21].SetVisibleTotal();
						shinkokuDat.IppanAfter2023.details[22].SetInvisibleTotal();
					}
				}
				d = shinkokuDat.Fuhyo1_1After2023.details[19].total;
				d = SZeiShinkokuBase.SetRound(d, 2, -2);
				if (d >= decimal.Zero && d2 == decimal.Zero)
				{
					shinkokuDat.IppanAfter2023.details[22].total = d;
					shinkokuDat.IppanAfter2023.details[22].SetVisibleTotal();
				}
			}
			else
			{
				// Under IsKeikaSochi, the pair is driven by the difference between Fuhyo1_1 rows
				// 21 and 20. A negative difference puts its magnitude in both row 21 and d2 and
				// hides row 22.
				d = shinkokuDat.Fuhyo1_1After2023.details[21].total - shinkokuDat.Fuhyo1_1After2023.details[20].total;
				if (d < decimal.Zero)
				{
					shinkokuDat.IppanAfter2023.details[21].total = d * decimal.MinusOne;
					shinkokuDat.IppanAfter2023.details[21].SetVisibleTotal();
					d2 = d * decimal.MinusOne;
					shinkokuDat.IppanAfter2023.details[22].total = default(decimal);
					shinkokuDat.IppanAfter2023.details[22].SetInvisibleTotal();
					// For an interim return, row 21 is shown as zero, but d2 keeps the magnitude
					// for the row 29 total.
					if (taxInfo.IsChuukanShinkoku && d < decimal.Zero)
					{
						shinkokuDat.IppanAfter2023.details[21].total = default(decimal);
						shinkokuDat.IppanAfter2023.details[21].SetVisibleTotal();
					}
				}
				else
				{
					shinkokuDat.IppanAfter2023.details[21].total = default(decimal);
					shinkokuDat.IppanAfter2023.details[21].SetInvisibleTotal();
					d = SZeiShinkokuBase.SetRound(d, 2, -2);
					shinkokuDat.IppanAfter2023.details[22].total = d;
					shinkokuDat.IppanAfter2023.details[22].SetVisibleTotal();
				}
			}
			// Row 9 is the rounded mTyukanNoufu and is hidden when that value is zero.
			d = taxInfo.mTyukanNoufu;
			d = SZeiShinkokuBase.SetRound(d, 2, -2);
			if (d == decimal.Zero)
			{
				shinkokuDat.IppanAfter2023.details[9].SetInvisibleTotal();
				shinkokuDat.IppanAfter2023.details[9].total = default(decimal);
			}
			else
			{
				shinkokuDat.IppanAfter2023.details[9].SetVisibleTotal();
				shinkokuDat.IppanAfter2023.details[9].total = d;
			}
			// Rows 10 and 11 split row 8 minus row 9 by sign. For example, 50000 minus 70000 hides
			// row 10 and sets row 11 to 20000 after SetRound. An equal pair shows row 10 at 0 and
			// hides row 11.
			d = shinkokuDat.IppanAfter2023.details[8].total - shinkokuDat.IppanAfter2023.details[9].total;
			d = SZeiShinkokuBase.SetRound(d, 2, -2);
			if (d < decimal.Zero)
			{
				shinkokuDat.IppanAfter2023.details[10].SetInvisibleTotal();
				shinkokuDat.IppanAfter2023.details[10].total = default(decimal);
			}
			else
			{
				shinkokuDat.IppanAfter2023.details[10].SetVisibleTotal();
				shinkokuDat.IppanAfter2023.details[10].total = d;
			}
			d = shinkokuDat.IppanAfter2023.details[9].total - shinkokuDat.IppanAfter2023.details[8].total;
			d = SZeiShinkokuBase.SetRound(d, 2, -2);
			if (d <= decimal.Zero)
			{
				shinkokuDat.IppanAfter2023.details[11].SetInvisibleTotal();
				shinkokuDat.IppanAfter2023.details[11].total = default(decimal);
			}
			else
			{
				shinkokuDat.IppanAfter2023.details[11].SetVisibleTotal();
				shinkokuDat.IppanAfter2023.details[11].total = d;
			}
			// Row 13 takes mKiKakkutei without SetRound and is hidden when it is zero.
			d = taxInfo.mKiKakkutei;
			if (d == decimal.Zero)
			{
				shinkokuDat.IppanAfter2023.details[13].SetInvisibleTotal();
				shinkokuDat.IppanAfter2023.details[13].total = default(decimal);
			}
			else
			{
				shinkokuDat.IppanAfter2023.details[13].SetVisibleTotal();
				shinkokuDat.IppanAfter2023.details[13].total = d;
			}
			// Row 14 is filled only for IsSyuseiShinkoku. It is row 10 minus rows 13 and 7, or,
			// when row 11 is visible and positive, the negative of row 11 minus rows 13 and 7. If
			// both conditions hold, the second assignment wins.
			if (!taxInfo.IsSyuseiShinkoku)
			{
				shinkokuDat.IppanAfter2023.details[14].SetInvisibleTotal();
				shinkokuDat.IppanAfter2023.details[14].total = default(decimal);
			}
			else
			{
				if (shinkokuDat.IppanAfter2023.details[10].visibleTotal && shinkokuDat.IppanAfter2023.details[10].total >= decimal.Zero)
				{
					shinkokuDat.IppanAfter2023.details[14].SetVisibleTotal();
					d = shinkokuDat.IppanAfter2023.details[10].total - shinkokuDat.IppanAfter2023.details[13].total - shinkokuDat.IppanAfter2023.details[7].total;
					d = SZeiShinkokuBase.SetRound(d, 2, -2);
					shinkokuDat.IppanAfter2023.details[14].total = d;
					shinkokuDat.IppanAfter2023.details[14].SetVisibleTotal();
				}
				if (shinkokuDat.IppanAfter2023.details[11].visibleTotal && shinkokuDat.IppanAfter2023.details[11].total > decimal.Zero)
				{
					shinkokuDat.IppanAfter2023.details[14].SetVisibleTotal();
					d = default(decimal);
					d -= shinkokuDat.IppanAfter2023.details[11].total;
					d -= shinkokuDat.IppanAfter2023.details[13].total;
					d -= shinkokuDat.IppanAfter2023.details[7].total;
					d = SZeiShinkokuBase.SetRound(d, 2, -2);
					shinkokuDat.IppanAfter2023.details[14].total = d;
					shinkokuDat.IppanAfter2023.details[14].SetVisibleTotal();
				}
			}
			// Row 23 is the rounded mTyukanJoto. Rows 24 and 25 below split row 22 minus row 23
			// the way rows 10 and 11 split rows 8 and 9, except that SetRound is applied after the
			// sign test.
			d = taxInfo.mTyukanJoto;
			d = SZeiShinkokuBase.SetRound(d, 2, -2);
			if (d == decimal.Zero)
			{
				shinkokuDat.IppanAfter2023.details[23].SetInvisibleTotal();
				shinkokuDat.IppanAfter2023.details[23].total = d;
			}
			else
			{
				shinkokuDat.IppanAfter2023.details[23].SetVisibleTotal();
				shinkokuDat.IppanAfter2023.details[23].total = d;
			}
			d = shinkokuDat.IppanAfter2023.details[22].total - shinkokuDat.IppanAfter2023.details[23].total;
			if (d < decimal.Zero)
			{
				shinkokuDat.IppanAfter2023.details[24].SetInvisibleTotal();
				shinkokuDat.IppanAfter2023.details[24].total = default(decimal);
			}
			else
			{
				d = SZeiShinkokuBase.SetRound(d, 2, -2);
				shinkokuDat.IppanAfter2023.details[24].SetVisibleTotal();
				shinkokuDat.IppanAfter2023.details[24].total = d;
			}
			d = shinkokuDat.IppanAfter2023.details[23].total - shinkokuDat.IppanAfter2023.details[22].total;
			if (d <= decimal.Zero)
			{
				shinkokuDat.IppanAfter2023.details[25].SetInvisibleTotal();
				shinkokuDat.IppanAfter2023.details[25].total = default(decimal);
			}
			else
			{
				d = SZeiShinkokuBase.SetRound(d, 2, -2);
				shinkokuDat.IppanAfter2023.details[25].SetVisibleTotal();
				shinkokuDat.IppanAfter2023.details[25].total = d;
			}
			// Row 26 takes mKikakuteiJoto without SetRound. Its total is written even when it is
			// zero and hidden.
			d = taxInfo.mKikakuteiJoto;
			shinkokuDat.IppanAfter2023.details[26].total = d;
			if (d == decimal.Zero)
			{
				shinkokuDat.IppanAfter2023.details[26].SetInvisibleTotal();
			}
			else
			{
				shinkokuDat.IppanAfter2023.details[26].SetVisibleTotal();
			}
			// Row 27 mirrors row 14 for the second group, using rows 24, 25, 26 and 21 in place of
			// rows 10, 11, 13 and 7.
			if (!taxInfo.IsSyuseiShinkoku)
			{
				shinkokuDat.IppanAfter2023.details[27].SetInvisibleTotal();
				shinkokuDat.IppanAfter2023.details[27].total = default(decimal);
			}
			else
			{
				if (shinkokuDat.IppanAfter2023.details[24].visibleTotal && shinkokuDat.IppanAfter2023.details[24].total >= decimal.Zero)
				{
					shinkokuDat.IppanAfter2023.details[27].SetVisibleTotal();
					d = shinkokuDat.IppanAfter2023.details[24].total - shinkokuDat.IppanAfter2023.details[26].total - shinkokuDat.IppanAfter2023.details[21].total;
					d = SZeiShinkokuBase.SetRound(d, 2, -2);
					shinkokuDat.IppanAfter2023.details[27].total = d;
					shinkokuDat.IppanAfter2023.details[27].SetVisibleTotal();
				}
				if (shinkokuDat.IppanAfter2023.details[25].visibleTotal && shinkokuDat.IppanAfter2023.details[25].total > decimal.Zero)
				{
					shinkokuDat.IppanAfter2023.details[27].SetVisibleTotal();
					d = default(decimal);
					d -= shinkokuDat.IppanAfter2023.details[25].total;
					d -= shinkokuDat.IppanAfter2023.details[26].total;
					d -= shinkokuDat.IppanAfter2023.details[21].total;
					d = SZeiShinkokuBase.SetRound(d, 2, -2);
					shinkokuDat.IppanAfter2023.details[27].total = d;
					shinkokuDat.IppanAfter2023.details[27].SetVisibleTotal();
				}
			}
			// Without IsSyuseiShinkoku, the total is rows 10 and 24 minus rows 7, 11, 21 and 25,
			// read whether or not those rows are visible.
			if (!taxInfo.IsSyuseiShinkoku)
			{
				d = shinkokuDat.IppanAfter2023.details[10].total + shinkokuDat.IppanAfter2023.details[24].total;
				d -= shinkokuDat.IppanAfter2023.details[7].total + shinkokuDat.IppanAfter2023.details[11].total + shinkokuDat.IppanAfter2023.details[21].total + shinkokuDat.IppanAfter2023.details[25].total;
				// For an interim return, the total is rebuilt from visible rows only, with d2
				// subtracted in place of row 21, and is floored at zero. For example, row 10 at
				// 100000, row 24 at 30000 and d2 at 5000, with the other rows hidden, gives
				// 125000.
				if (taxInfo.IsChuukanShinkoku)
				{
					d = default(decimal);
					if (shinkokuDat.IppanAfter2023.details[10].visibleTotal)
					{
						d += shinkokuDat.IppanAfter2023.details[10].total;
					}
					if (shinkokuDat.IppanAfter2023.details[24].visibleTotal)
					{
						d += shinkokuDat.IppanAfter2023.details[24].total;
					}
					if (shinkokuDat.IppanAfter2023.details[7].visibleTotal)
					{
						d -= shinkokuDat.IppanAfter2023.details[7].total;
					}
					if (shinkokuDat.IppanAfter2023.details[11].visibleTotal)
					{
						d -= shinkokuDat.IppanAfter2023.details[11].total;
					}
					d -= d2;
					if (shinkokuDat.IppanAfter2023.details[25].visibleTotal)
					{
						d -= shinkokuDat.IppanAfter2023.details[25].total;
					}
					if (d < decimal.Zero)
					{
						d = default(decimal);
					}
				}
			}
			else
			{
				// An amended return totals rows 14 and 27 instead.
				d = shinkokuDat.IppanAfter2023.details[14].total + shinkokuDat.IppanAfter2023.details[27].total;
			}
			// Row 29 is always made visible, even when its total is zero or negative.
			shinkokuDat.IppanAfter2023.details[29].SetVisibleTotal();
			shinkokuDat.IppanAfter2023.details[29].total = d;
			shinkokuDat.IppanAfter2023.details[31].total = taxInfo.mKijunUrg;
			if (taxInfo.mKijunUrg != decimal.Zero)
			{
				shinkokuDat.IppanAfter2023.details[31].SetVisibleTotal();
			}
			else
			{
				shinkokuDat.IppanAfter2023.details[31].SetInvisibleTotal();
			}
		}
	}
}
