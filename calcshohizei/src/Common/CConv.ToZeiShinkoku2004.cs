/*
 * Converts an SZeiReportBase, a set of report tables each holding a list of detail rows, into the
 * fixed-grid StZeiShinkoku_DotNet struct. The public entry point uses the szeiType code to pick a
 * converter. The 2004 converter builds a fresh struct and copies each table's rows into one cell
 * of the yousi grid, one table per cell. In each cell, a row fills one mei entry: its mKin slots
 * take the parsed row number and the amounts, and its flg slots take display flags made by CnvFlg.
 * IsIppan decides whether grid row h 0 or h 1 is filled; the other row is left as the new struct
 * created it.
 */
using System;

namespace calcshohizei.Common
{
	public static partial class CConv
	{

		/// <summary>
		/// Turns a visibility boolean into the byte stored in flg. True gives 0 and false gives 1,
		/// so the stored flag is the inverse of the bool.
		/// </summary>
		public static byte CnvFlg(bool pr)
		{
			if (pr) return 0;

			return 1;
		}

		/// <summary>
		/// Dispatches on szeiType. The codes 2004 and 2310 each select a converter that replaces
		/// zeiSinkoku_New through its out parameter. Any other code matches no case, so the
		/// caller's struct comes back unchanged. IsIppan is passed through as given.
		/// </summary>
		public static void ConvSZeiReportBaseToZeiShinkoku(SZeiReportBase clSZeiReportBase, ref Structs.StZeiShinkoku_DotNet zeiSinkoku_New, bool IsIppan, int szeiType)
		{
			switch (szeiType)
			{
				case 2004:
					// Passing the ref argument as out lets the converter replace the caller's
					// struct outright rather than edit it.
					_ConvSZeiReportBaseToZeiShinkoku_2004(clSZeiReportBase, out zeiSinkoku_New, IsIppan);
					break;
				case 2310:
					_ConvSZeiReportBaseToZeiShinkoku_2310(clSZeiReportBase, out zeiSinkoku_New, IsIppan);
					break;
			}
		}

		/// <summary>
		/// Builds a new struct and visits every h, i, j position of a 2 x 5 x 60 walk. At each
		/// position at most one of the ten guarded blocks matches, because each block tests a
		/// distinct (h, i) pair. A table's rows beyond the 60th are never copied.
		/// </summary>
		private static void _ConvSZeiReportBaseToZeiShinkoku_2004(SZeiReportBase clSZeiReportBase, out Structs.StZeiShinkoku_DotNet zeiSinkoku_New, bool IsIppan)
		{
			// Assigning the out value first means nothing from the caller's struct survives. Every
			// cell not written below keeps what this construction gives it.
			zeiSinkoku_New = new Structs.StZeiShinkoku_DotNet();
			// number is reused for every row, but short.TryParse overwrites it each time and sets
			// 0 when the parse fails. A value therefore never carries over from an earlier row.
			short number = 0;
			for (short h = 0; h < 2; h++)
			{
				for (short i = 0; i < 5; i++)
				{
					// j indexes both the source details list and the target mei array, so row j of
					// a table always lands in mei[j]. With a table of 3 rows, j = 0 to 2 are
					// copied, and mei[3] to mei[59] keep their initial values.
					for (short j = 0; j < 60; j++)
					{
						// Cell [0,0] takes the IppanAfter2018 table, and only when IsIppan is
						// true. The j bound check keeps a shorter table from being read past its
						// end. This table has one amount column, placed in mKin[1].
						if (h == 0 && i == 0 && j < clSZeiReportBase.IppanAfter2018.details.Count && IsIppan)
						{
							// Parentheses are stripped before parsing, so a titleNumber of "(12)"
							// becomes "12" and mKin[0] gets 12. Text that still is not a whole
							// number in short range, such as "12a", leaves 0.
							short.TryParse(clSZeiReportBase.IppanAfter2018.details[j].titleNumber.Replace("(", string.Empty).Replace(")", string.Empty), out number);
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[0] = number;
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[1] = clSZeiReportBase.IppanAfter2018.details[j].total;
							// flg index k pairs with mKin index k, so flg[1] governs the amount in
							// mKin[1]. flg[0] is never set in this method, since slot 0 carries
							// the row number.
							zeiSinkoku_New.yousi[h, i].mei[j].flg[1] = CnvFlg(clSZeiReportBase.IppanAfter2018.details[j].visibleTotal); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].name = clSZeiReportBase.IppanAfter2018.details[j].title;
						}
						// Cell [0,1] takes Fuhyo1_1After2018. Tables with a kyuZeiRituTotal column
						// (this one and cells [0,3], [1,1] and [1,3]) put it in mKin[1]. They then
						// put kin[4] in mKin[2] and kin[3] in mKin[3], in that descending order,
						// and total in mKin[4].
						if (h == 0 && i == 1 && j < clSZeiReportBase.Fuhyo1_1After2018.details.Count && IsIppan)
						{
							short.TryParse(clSZeiReportBase.Fuhyo1_1After2018.details[j].titleNumber.Replace("(", string.Empty).Replace(")", string.Empty), out number);
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[0] = number;
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[1] = clSZeiReportBase.Fuhyo1_1After2018.details[j].kyuZeiRituTotal;
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[2] = clSZeiReportBase.Fuhyo1_1After2018.details[j].kin[4];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[3] = clSZeiReportBase.Fuhyo1_1After2018.details[j].kin[3];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[4] = clSZeiReportBase.Fuhyo1_1After2018.details[j].total;
							zeiSinkoku_New.yousi[h, i].mei[j].flg[1] = CnvFlg(clSZeiReportBase.Fuhyo1_1After2018.details[j].visibleKyuZeiRituTotal); // 0:のとき表示
							// Each flag comes from the visible entry with the same kin index that
							// fed the matching mKin slot, for example visible[4] with kin[4] in
							// slot 2.
							zeiSinkoku_New.yousi[h, i].mei[j].flg[2] = CnvFlg(clSZeiReportBase.Fuhyo1_1After2018.details[j].visible[4]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[3] = CnvFlg(clSZeiReportBase.Fuhyo1_1After2018.details[j].visible[3]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[4] = CnvFlg(clSZeiReportBase.Fuhyo1_1After2018.details[j].visibleTotal); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].name = clSZeiReportBase.Fuhyo1_1After2018.details[j].title;
						}
						// Cell [0,2] takes Fuhyo1_2After2018. Tables of this shape (this one and
						// cells [0,4], [1,2] and [1,4]) copy kin[0], kin[1] and kin[2] into
						// mKin[1] to mKin[3] in ascending order, with total in mKin[4].
						if (h == 0 && i == 2 && j < clSZeiReportBase.Fuhyo1_2After2018.details.Count && IsIppan)
						{
							short.TryParse(clSZeiReportBase.Fuhyo1_2After2018.details[j].titleNumber.Replace("(", string.Empty).Replace(")", string.Empty), out number);
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[0] = number;
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[1] = clSZeiReportBase.Fuhyo1_2After2018.details[j].kin[0];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[2] = clSZeiReportBase.Fuhyo1_2After2018.details[j].kin[1];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[3] = clSZeiReportBase.Fuhyo1_2After2018.details[j].kin[2];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[4] = clSZeiReportBase.Fuhyo1_2After2018.details[j].total;
							// Here the visible indexes run 0 to 2 in step with the kin indexes,
							// unlike the descending kyuZeiRituTotal layout.
							zeiSinkoku_New.yousi[h, i].mei[j].flg[1] = CnvFlg(clSZeiReportBase.Fuhyo1_2After2018.details[j].visible[0]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[2] = CnvFlg(clSZeiReportBase.Fuhyo1_2After2018.details[j].visible[1]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[3] = CnvFlg(clSZeiReportBase.Fuhyo1_2After2018.details[j].visible[2]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[4] = CnvFlg(clSZeiReportBase.Fuhyo1_2After2018.details[j].visibleTotal); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].name = clSZeiReportBase.Fuhyo1_2After2018.details[j].title;
						}
						// Cell [0,3] takes Fuhyo2_1After2018, laid out like cell [0,1].
						if (h == 0 && i == 3 && j < clSZeiReportBase.Fuhyo2_1After2018.details.Count && IsIppan)
						{
							short.TryParse(clSZeiReportBase.Fuhyo2_1After2018.details[j].titleNumber.Replace("(", string.Empty).Replace(")", string.Empty), out number);
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[0] = number;
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[1] = clSZeiReportBase.Fuhyo2_1After2018.details[j].kyuZeiRituTotal;
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[2] = clSZeiReportBase.Fuhyo2_1After2018.details[j].kin[4];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[3] = clSZeiReportBase.Fuhyo2_1After2018.details[j].kin[3];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[4] = clSZeiReportBase.Fuhyo2_1After2018.details[j].total;
							zeiSinkoku_New.yousi[h, i].mei[j].flg[1] = CnvFlg(clSZeiReportBase.Fuhyo2_1After2018.details[j].visibleKyuZeiRituTotal); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[2] = CnvFlg(clSZeiReportBase.Fuhyo2_1After2018.details[j].visible[4]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[3] = CnvFlg(clSZeiReportBase.Fuhyo2_1After2018.details[j].visible[3]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[4] = CnvFlg(clSZeiReportBase.Fuhyo2_1After2018.details[j].visibleTotal); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].name = clSZeiReportBase.Fuhyo2_1After2018.details[j].title;
						}
						// Cell [0,4] takes Fuhyo2_2After2018, laid out like cell [0,2].
						if (h == 0 && i == 4 && j < clSZeiReportBase.Fuhyo2_2After2018.details.Count && IsIppan)
						{
							short.TryParse(clSZeiReportBase.Fuhyo2_2After2018.details[j].titleNumber.Replace("(", string.Empty).Replace(")", string.Empty), out number);
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[0] = number;
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[1] = clSZeiReportBase.Fuhyo2_2After2018.details[j].kin[0];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[2] = clSZeiReportBase.Fuhyo2_2After2018.details[j].kin[1];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[3] = clSZeiReportBase.Fuhyo2_2After2018.details[j].kin[2];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[4] = clSZeiReportBase.Fuhyo2_2After2018.details[j].total;
							zeiSinkoku_New.yousi[h, i].mei[j].flg[1] = CnvFlg(clSZeiReportBase.Fuhyo2_2After2018.details[j].visible[0]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[2] = CnvFlg(clSZeiReportBase.Fuhyo2_2After2018.details[j].visible[1]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[3] = CnvFlg(clSZeiReportBase.Fuhyo2_2After2018.details[j].visible[2]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[4] = CnvFlg(clSZeiReportBase.Fuhyo2_2After2018.details[j].visibleTotal); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].name = clSZeiReportBase.Fuhyo2_2After2018.details[j].title;
						}
						// Cell [1,0] and the blocks after it require !IsIppan, so one call fills
						// either grid row 0 or grid row 1, never both. KaniAfter2018 has a single
						// amount, placed in mKin[1] as in cell [0,0].
						if (h == 1 && i == 0 && j < clSZeiReportBase.KaniAfter2018.details.Count && !IsIppan)
						{
							short.TryParse(clSZeiReportBase.KaniAfter2018.details[j].titleNumber.Replace("(", string.Empty).Replace(")", string.Empty), out number);
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[0] = number;
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[1] = clSZeiReportBase.KaniAfter2018.details[j].total;
							zeiSinkoku_New.yousi[h, i].mei[j].flg[1] = CnvFlg(clSZeiReportBase.KaniAfter2018.details[j].visibleTotal); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].name = clSZeiReportBase.KaniAfter2018.details[j].title;
						}
						// Cell [1,1] takes Fuhyo4_1After2018 with the kyuZeiRituTotal layout:
						// kyuZeiRituTotal, kin[4], kin[3], then total.
						if (h == 1 && i == 1 && j < clSZeiReportBase.Fuhyo4_1After2018.details.Count && !IsIppan)
						{
							short.TryParse(clSZeiReportBase.Fuhyo4_1After2018.details[j].titleNumber.Replace("(", string.Empty).Replace(")", string.Empty), out number);
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[0] = number;
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[1] = clSZeiReportBase.Fuhyo4_1After2018.details[j].kyuZeiRituTotal;
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[2] = clSZeiReportBase.Fuhyo4_1After2018.details[j].kin[4];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[3] = clSZeiReportBase.Fuhyo4_1After2018.details[j].kin[3];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[4] = clSZeiReportBase.Fuhyo4_1After2018.details[j].total;
							zeiSinkoku_New.yousi[h, i].mei[j].flg[1] = CnvFlg(clSZeiReportBase.Fuhyo4_1After2018.details[j].visibleKyuZeiRituTotal); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[2] = CnvFlg(clSZeiReportBase.Fuhyo4_1After2018.details[j].visible[4]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[3] = CnvFlg(clSZeiReportBase.Fuhyo4_1After2018.details[j].visible[3]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[4] = CnvFlg(clSZeiReportBase.Fuhyo4_1After2018.details[j].visibleTotal); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].name = clSZeiReportBase.Fuhyo4_1After2018.details[j].title;
						}
						// Cell [1,2] takes Fuhyo4_2After2018 with the kin[0] to kin[2] layout.
						if (h == 1 && i == 2 && j < clSZeiReportBase.Fuhyo4_2After2018.details.Count && !IsIppan)
						{
							short.TryParse(clSZeiReportBase.Fuhyo4_2After2018.details[j].titleNumber.Replace("(", string.Empty).Replace(")", string.Empty), out number);
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[0] = number;
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[1] = clSZeiReportBase.Fuhyo4_2After2018.details[j].kin[0];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[2] = clSZeiReportBase.Fuhyo4_2After2018.details[j].kin[1];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[3] = clSZeiReportBase.Fuhyo4_2After2018.details[j].kin[2];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[4] = clSZeiReportBase.Fuhyo4_2After2018.details[j].total;
							zeiSinkoku_New.yousi[h, i].mei[j].flg[1] = CnvFlg(clSZeiReportBase.Fuhyo4_2After2018.details[j].visible[0]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[2] = CnvFlg(clSZeiReportBase.Fuhyo4_2After2018.details[j].visible[1]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[3] = CnvFlg(clSZeiReportBase.Fuhyo4_2After2018.details[j].visible[2]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[4] = CnvFlg(clSZeiReportBase.Fuhyo4_2After2018.details[j].visibleTotal); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].name = clSZeiReportBase.Fuhyo4_2After2018.details[j].title;
						}
						// Cell [1,3] takes Fuhyo5_1After2018 with the kyuZeiRituTotal layout. It
						// is the only table here that also fills a sixth slot, with rate in
						// mKin[5] and its flag in flg[5].
						if (h == 1 && i == 3 && j < clSZeiReportBase.Fuhyo5_1After2018.details.Count && !IsIppan)
						{
							short.TryParse(clSZeiReportBase.Fuhyo5_1After2018.details[j].titleNumber.Replace("(", string.Empty).Replace(")", string.Empty), out number);
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[0] = number;
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[1] = clSZeiReportBase.Fuhyo5_1After2018.details[j].kyuZeiRituTotal;
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[2] = clSZeiReportBase.Fuhyo5_1After2018.details[j].kin[4];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[3] = clSZeiReportBase.Fuhyo5_1After2018.details[j].kin[3];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[4] = clSZeiReportBase.Fuhyo5_1After2018.details[j].total;
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[5] = clSZeiReportBase.Fuhyo5_1After2018.details[j].rate;
							zeiSinkoku_New.yousi[h, i].mei[j].flg[1] = CnvFlg(clSZeiReportBase.Fuhyo5_1After2018.details[j].visibleKyuZeiRituTotal); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[2] = CnvFlg(clSZeiReportBase.Fuhyo5_1After2018.details[j].visible[4]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[3] = CnvFlg(clSZeiReportBase.Fuhyo5_1After2018.details[j].visible[3]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[4] = CnvFlg(clSZeiReportBase.Fuhyo5_1After2018.details[j].visibleTotal); // 0:のとき表示
							// visibleRate follows the same inversion as the other flags, so a
							// visible rate stores 0 in flg[5].
							zeiSinkoku_New.yousi[h, i].mei[j].flg[5] = CnvFlg(clSZeiReportBase.Fuhyo5_1After2018.details[j].visibleRate); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].name = clSZeiReportBase.Fuhyo5_1After2018.details[j].title;
						}
						// Cell [1,4] takes Fuhyo5_2After2018 with the kin[0] to kin[2] layout. It
						// is the last table copied, so after the walk both grid rows are complete
						// for whichever form IsIppan chose.
						if (h == 1 && i == 4 && j < clSZeiReportBase.Fuhyo5_2After2018.details.Count && !IsIppan)
						{
							short.TryParse(clSZeiReportBase.Fuhyo5_2After2018.details[j].titleNumber.Replace("(", string.Empty).Replace(")", string.Empty), out number);
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[0] = number;
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[1] = clSZeiReportBase.Fuhyo5_2After2018.details[j].kin[0];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[2] = clSZeiReportBase.Fuhyo5_2After2018.details[j].kin[1];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[3] = clSZeiReportBase.Fuhyo5_2After2018.details[j].kin[2];
							zeiSinkoku_New.yousi[h, i].mei[j].mKin[4] = clSZeiReportBase.Fuhyo5_2After2018.details[j].total;
							zeiSinkoku_New.yousi[h, i].mei[j].flg[1] = CnvFlg(clSZeiReportBase.Fuhyo5_2After2018.details[j].visible[0]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[2] = CnvFlg(clSZeiReportBase.Fuhyo5_2After2018.details[j].visible[1]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[3] = CnvFlg(clSZeiReportBase.Fuhyo5_2After2018.details[j].visible[2]); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].flg[4] = CnvFlg(clSZeiReportBase.Fuhyo5_2After2018.details[j].visibleTotal); // 0:のとき表示
							zeiSinkoku_New.yousi[h, i].mei[j].name = clSZeiReportBase.Fuhyo5_2After2018.details[j].title;
						}
					}
				}
			}
		}
	}
}
