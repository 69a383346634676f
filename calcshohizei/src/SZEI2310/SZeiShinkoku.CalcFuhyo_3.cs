/*
 * Rebuilds the post-2023 report rows after the main totals exist. CalcFuhyo1_3 and CalcFuhyo4_3
 * shift rows of Fuhyo1_1After2023 and Fuhyo4_1After2023 up inside the same paper, clear the
 * leftovers and rederive a pair of difference rows and a pair of derived rows, setting each row's
 * visibility flag. CalcFuhyo6 copies rows of Fuhyo4_1After2023 and Fuhyo5_1After2023 into
 * Fuhyo6After2023, and two static helpers read totals back. Each Calc step writes into the
 * SZeiReportBase it is given and reads rows it has already rewritten, so running one twice on the
 * same report shifts the rows again.
 */
using System.Data.Common;
using calcshohizei.DataAccess;




namespace calcshohizei.SZEI2310
{
	public partial class SZeiShinkoku : SZeiShinkokuBase
	{



		/// <summary>
		/// 付表１－３の計算
		/// </summary>
		/// <param name="shinkokuDat"></param>
		private void CalcFuhyo1_3(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
		{
			// Under IsKeikaSochi nothing below runs, so Fuhyo1_1After2023 keeps its rows unshifted
			// and rows 12 to 19 keep their per-rate amounts.
			if (taxInfo.IsKeikaSochi)
				return;


			//行先
			int iRownoTo;
			//行元
			int iRownoFrom;

			//合計税額
			decimal zeiTotal;




			//付表１－３の一部を、付表１－１のセルへコピー　⇒　付表１－１の集計
			iRownoFrom = 16;
			// The copies run top-down on purpose: row 16 goes into row 15 before row 17 overwrites
			// row 16, so row 15 receives the original row 16. Reversing the first two pairs would
			// put row 17's data in both rows 15 and 16.
			iRownoTo = 15;
			shinkokuDat.Fuhyo1_1After2023.details[iRownoTo].CopyFrom(shinkokuDat.Fuhyo1_1After2023.details[iRownoFrom]);
			iRownoFrom = 17;
			iRownoTo = 16;
			shinkokuDat.Fuhyo1_1After2023.details[iRownoTo].CopyFrom(shinkokuDat.Fuhyo1_1After2023.details[iRownoFrom]);
			iRownoFrom = 20;
			iRownoTo = 18;
			// Rows 20 and 21 are read here, before the loop below wipes every row from 20 onward;
			// moving these copies after that loop would copy cleared rows.
			shinkokuDat.Fuhyo1_1After2023.details[iRownoTo].CopyFrom(shinkokuDat.Fuhyo1_1After2023.details[iRownoFrom]);
			iRownoFrom = 21;
			iRownoTo = 19;
			shinkokuDat.Fuhyo1_1After2023.details[iRownoTo].CopyFrom(shinkokuDat.Fuhyo1_1After2023.details[iRownoFrom]);


			// Row 17 was the source of the copy into row 16 above, so it may only be cleared after
			// that copy.
			iRownoTo = 14;
			shinkokuDat.Fuhyo1_1After2023.details[iRownoTo].ClearItemValues(false);   // 課税売上高5% ⇒　表示しない（表示は未設計状態になっているため是正が必要）
			iRownoTo = 17;
			shinkokuDat.Fuhyo1_1After2023.details[iRownoTo].ClearItemValues(false);   // 差引税額 ⇒　表示しない（表示は未設計状態になっているため是正が必要）


			//19行目以降を削除（２０行目から、下方向、全部を消す）
			for (iRownoTo = 20; iRownoTo < shinkokuDat.Fuhyo1_1After2023.details.Count; iRownoTo++)
			{
				// The bound is details.Count, so the loop covers however many rows the paper
				// holds; with 20 rows or fewer its body never runs.
				shinkokuDat.Fuhyo1_1After2023.details[iRownoTo].ClearItemValues(false);
			}

			//12行目以降クリア（余分なもの）
			for (iRownoTo = 12; iRownoTo <= 19; iRownoTo++)
			{
				// Only the 8K and 10 rate columns of rows 12 to 19 are zeroed and hidden. Each
				// row's total and its visibility flag are left for the steps below.
				foreach (S_SIWAKE.TaxRate tr in new S_SIWAKE.TaxRate[]
			{
				S_SIWAKE.TaxRate.Percent8K,
				S_SIWAKE.TaxRate.Percent10
			})
				{
					//行の金額（合計）
					shinkokuDat.Fuhyo1_1After2023.details[iRownoTo].kin[(int)tr] = 0;

					//行の金額（合計）
					shinkokuDat.Fuhyo1_1After2023.details[iRownoTo].SetInvisible(tr);

				}
			}




			//19行目です。付けておいて下さい。（19行目＝４％控除対象額）
			zeiTotal = ZeiCalc(shinkokuDat.Fuhyo1_1After2023.details[15].total, 22, 78);

			// This row 18 value, like the row 19 value below, comes from the just-copied rows 15
			// and 16. Both are recomputed later, once rows 15 and 16 hold the results of the
			// difference step.
			shinkokuDat.Fuhyo1_1After2023.details[18].total = zeiTotal;
			shinkokuDat.Fuhyo1_1After2023.details[18].SetVisibleTotal();



			//20行目も付けておいて下さい。
			//他に表示しない行が2行あるので、それらは表示しないようにしてください

			//⇒　現行通りにてやっていただけますか？
			zeiTotal = ZeiCalc(shinkokuDat.Fuhyo1_1After2023.details[16].total, 22, 78);
			zeiTotal = SetRound(zeiTotal, 2, -2);
			shinkokuDat.Fuhyo1_1After2023.details[19].total = zeiTotal;
			shinkokuDat.Fuhyo1_1After2023.details[19].SetVisibleTotal();





			//２）付表１－１（付表一１の14行目、17行目には金額を記載しないでください
			zeiTotal = shinkokuDat.Fuhyo1_1After2023.details[10].total -
								shinkokuDat.Fuhyo1_1After2023.details[3].total -
								shinkokuDat.Fuhyo1_1After2023.details[4].total;


			//①差引計算　⇒　差引税額
			if (zeiTotal > 0)
			{
				// Example: with rows 10, 3 and 4 at 500, 300 and 100 the difference is 100, so row
				// 12 shows 100. At 100, 300 and 100 it is -300, and row 12 becomes a hidden zero.
				shinkokuDat.Fuhyo1_1After2023.details[12].total = zeiTotal;
				shinkokuDat.Fuhyo1_1After2023.details[12].SetVisibleTotal();
			}
			else
			{
				// An exact balance of zero also lands here, so row 12 is hidden, and that lets row
				// 13 show.
				shinkokuDat.Fuhyo1_1After2023.details[12].total = 0;
				shinkokuDat.Fuhyo1_1After2023.details[12].SetInvisibleTotal();
			}



			//②譲渡割額の計算
			zeiTotal = shinkokuDat.Fuhyo1_1After2023.details[3].total +
								shinkokuDat.Fuhyo1_1After2023.details[4].total -
								shinkokuDat.Fuhyo1_1After2023.details[10].total;
			// Row 13 is the reverse difference of the row 12 calculation. It is rounded before the
			// test, so the sign check sees the rounded value.
			zeiTotal = SetRound(zeiTotal, 2, -2);

			//値なし　かつ　行が表示されない
			if (zeiTotal >= 0 && !shinkokuDat.Fuhyo1_1After2023.details[12].visibleTotal)
			{
				// Row 13 only shows when row 12 is hidden, so the two never both show. With rows
				// 10, 3 and 4 at 100, 300 and 100, row 13 gets the rounded 300 and shows; when all
				// three balance it shows zero.
				shinkokuDat.Fuhyo1_1After2023.details[13].total = zeiTotal;
				shinkokuDat.Fuhyo1_1After2023.details[13].SetVisibleTotal();
			}
			else
			{
				shinkokuDat.Fuhyo1_1After2023.details[13].total = 0;
				shinkokuDat.Fuhyo1_1After2023.details[13].SetInvisibleTotal();
			}



			//３）１の結果を数字だけコピーしてください（付表１－１の１５行目・付表１－１の１６行目）
			shinkokuDat.Fuhyo1_1After2023.details[15].total = shinkokuDat.Fuhyo1_1After2023.details[12].total;
			// Only the total and the visibility flag are carried, so rows 15 and 16 mirror rows 12
			// and 13 both in value and in whether they print.
			shinkokuDat.Fuhyo1_1After2023.details[15].visibleTotal = shinkokuDat.Fuhyo1_1After2023.details[12].visibleTotal;

			shinkokuDat.Fuhyo1_1After2023.details[16].total = shinkokuDat.Fuhyo1_1After2023.details[13].total;
			shinkokuDat.Fuhyo1_1After2023.details[16].visibleTotal = shinkokuDat.Fuhyo1_1After2023.details[13].visibleTotal;



			//****************************************************************
			//****************************************************************

			//付表１－１：19行目（付けておく）
			zeiTotal = ZeiCalc(shinkokuDat.Fuhyo1_1After2023.details[15].total, 22, 78);

			// Row 18 is recalculated from the new row 15, replacing the value set earlier from the
			// copied row. zeiTotal now holds this figure and decides the branch below.
			shinkokuDat.Fuhyo1_1After2023.details[18].total = zeiTotal;
			shinkokuDat.Fuhyo1_1After2023.details[18].SetVisibleTotal();





			//◆0表示判定は　ここから　⇒　「差引税額」で判定　⇒　値無　⇒　関係列非表示
			//***************************************************************************
			if (zeiTotal <= 0)
			{
				//０
				zeiTotal = ZeiCalc(shinkokuDat.Fuhyo1_1After2023.details[16].total, 22, 78);
				// When row 18 comes out zero or negative, row 19 is derived from row 16 in the
				// same way as before and shown even at zero. Row 18 is then forced to a hidden
				// zero.
				zeiTotal = SetRound(zeiTotal, 2, -2);
				shinkokuDat.Fuhyo1_1After2023.details[19].total = zeiTotal;
				shinkokuDat.Fuhyo1_1After2023.details[19].SetVisibleTotal();



				//純正コード　現行通りに、いらないので
				shinkokuDat.Fuhyo1_1After2023.details[18].total = 0;
				shinkokuDat.Fuhyo1_1After2023.details[18].SetInvisibleTotal();

			}
			else
			{
				//何もなく　⇒　金額　表示非
				shinkokuDat.Fuhyo1_1After2023.details[19].total = 0;
				// Otherwise row 19 becomes a hidden zero, so exactly one of rows 18 and 19 is
				// visible after this branch.
				shinkokuDat.Fuhyo1_1After2023.details[19].SetInvisibleTotal();

			}


			//中間申告の仕組みなので
			if (taxInfo.IsChuukanShinkoku && (shinkokuDat.Fuhyo1_1After2023.details[18].total > 0))
			{
				// Row 18 can only be above zero after the else branch above. Under
				// IsChuukanShinkoku it becomes a visible zero rather than a hidden one, while row
				// 19 stays hidden.
				zeiTotal = 0;
				shinkokuDat.Fuhyo1_1After2023.details[18].total = zeiTotal;
				shinkokuDat.Fuhyo1_1After2023.details[18].SetVisibleTotal();
			}








		}

		/// <summary>
		/// 付表２－１の３
		/// </summary>
		/// <param name="shinkokuDat"></param>
		private void CalcFuhyo2_3(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
		{
			if (taxInfo.IsKeikaSochi)
				return;




		}

		/// <summary>
		/// 付表４－１の3
		/// </summary>
		/// <param name="shinkokuDat"></param>
		private void CalcFuhyo4_3(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
		{
			// Same pattern as CalcFuhyo1_3 on Fuhyo4_1After2023 with row numbers three lower. Here
			// rows 9 and 10 are taken as they stand instead of being computed from other rows, and
			// rows 12 and 13 carry them forward.
			if (taxInfo.IsKeikaSochi)
				return;



			//行先
			int iRownoTo;
			//行元
			int iRownoFrom;

			//合計税額
			decimal zeiTotal;




		//付表４－３の一部を、付表４－１のセルへコピー　⇒　付表４－１の集計
		iRownoFrom = 13;
			// As in CalcFuhyo1_3, row 13 is copied into row 12 before row 14 overwrites row 13.
			// Rows 17 and 18 are read before the loop below clears row 17 onward.
			iRownoTo = 12;
			shinkokuDat.Fuhyo4_1After2023.details[iRownoTo].CopyFrom(shinkokuDat.Fuhyo4_1After2023.details[iRownoFrom]);
			iRownoFrom = 14;
			iRownoTo = 13;
			shinkokuDat.Fuhyo4_1After2023.details[iRownoTo].CopyFrom(shinkokuDat.Fuhyo4_1After2023.details[iRownoFrom]);
			iRownoFrom = 17;
			iRownoTo = 15;
			shinkokuDat.Fuhyo4_1After2023.details[iRownoTo].CopyFrom(shinkokuDat.Fuhyo4_1After2023.details[iRownoFrom]);
			iRownoFrom = 18;
			iRownoTo = 16;
			shinkokuDat.Fuhyo4_1After2023.details[iRownoTo].CopyFrom(shinkokuDat.Fuhyo4_1After2023.details[iRownoFrom]);


			//11行目（差引計算の一つ上の行）を削除　⇒　現行通り、ここで不要
			iRownoTo = 11;
			shinkokuDat.Fuhyo4_1After2023.details[iRownoTo].ClearItemValues(false);   // 課税売上高5% ⇒　表示しない（表示は未設計状態になっているため是正が必要）
			iRownoTo = 14;
			shinkokuDat.Fuhyo4_1After2023.details[iRownoTo].ClearItemValues(false);   // 差引税額 ⇒　表示しない（表示は未設計状態になっているため是正が必要）


			//17行目以降を削除（１７行目から、下方向、全部を消す）
			for (iRownoTo = 17; iRownoTo < shinkokuDat.Fuhyo4_1After2023.details.Count; iRownoTo++)
			{
				// This loop starts at 17, the source of the row 15 copy, so it must stay after
				// that copy.
				shinkokuDat.Fuhyo4_1After2023.details[iRownoTo].ClearItemValues(false);
			}

			//9行目以降クリア（余分なもの）
			for (iRownoTo = 9; iRownoTo <= 16; iRownoTo++)
			{
				// Rows 9 to 16 lose their 8K and 10 rate amounts, but their totals stay for the
				// row 9 and row 10 checks below.
				foreach (S_SIWAKE.TaxRate tr in new S_SIWAKE.TaxRate[]
			{
				S_SIWAKE.TaxRate.Percent8K,
				S_SIWAKE.TaxRate.Percent10
			})
				{
					//行の金額（合計）
					shinkokuDat.Fuhyo4_1After2023.details[iRownoTo].kin[(int)tr] = 0;

					//行の金額（合計）
					shinkokuDat.Fuhyo4_1After2023.details[iRownoTo].SetInvisible(tr);

				}
			}







			//全部０なら非表示
			zeiTotal = shinkokuDat.Fuhyo4_1After2023.details[9].total;
				// Row 9 keeps its own total and is first marked visible, then hidden when that
				// total is zero or negative. The flag set here decides whether row 10 can show.
				shinkokuDat.Fuhyo4_1After2023.details[9].total = zeiTotal;
				shinkokuDat.Fuhyo4_1After2023.details[9].SetVisibleTotal();
			if (zeiTotal <= 0)
			{
				shinkokuDat.Fuhyo4_1After2023.details[9].SetInvisibleTotal();
			}


			//１０行目
			zeiTotal = shinkokuDat.Fuhyo4_1After2023.details[10].total;
			// Row 10 is rounded in place and shown only when it is not negative and row 9 is
			// hidden. Example: row 9 at 0 with a positive row 10 leaves only row 10 visible, while
			// a positive row 9 hides row 10 whatever its value.
			zeiTotal = SetRound(zeiTotal, 2, -2);
			shinkokuDat.Fuhyo4_1After2023.details[10].total = zeiTotal;
			shinkokuDat.Fuhyo4_1After2023.details[10].SetVisibleTotal();
			if (zeiTotal < 0 || shinkokuDat.Fuhyo4_1After2023.details[9].visibleTotal)
			{
				shinkokuDat.Fuhyo4_1After2023.details[10].SetInvisibleTotal();
			}







			//●１２行目
			//☆
			zeiTotal = shinkokuDat.Fuhyo4_1After2023.details[9].total;
				// Row 12 takes row 9's total, replacing the total copied from row 13, and uses the
				// same hide-when-zero-or-negative rule as row 9.
				shinkokuDat.Fuhyo4_1After2023.details[12].total = zeiTotal;
				shinkokuDat.Fuhyo4_1After2023.details[12].SetVisibleTotal();
			if (zeiTotal <= 0)
			{
				shinkokuDat.Fuhyo4_1After2023.details[12].SetInvisibleTotal();
			}



			//●１３行目 
			//☆
			//１０行目を丸め込み　すると　消える（◆消える条件を　１０行目の色？　⇒　１２行目の色　とする！）
			zeiTotal = shinkokuDat.Fuhyo4_1After2023.details[10].total;
			// Row 13 repeats the row 10 rule but takes its visibility from row 12 instead of row
			// 9. Row 12 has the same total and the same rule as row 9, so the outcome matches.
			zeiTotal = SetRound(zeiTotal, 2, -2);
			shinkokuDat.Fuhyo4_1After2023.details[13].total = zeiTotal;
			shinkokuDat.Fuhyo4_1After2023.details[13].SetVisibleTotal();
			if (zeiTotal < 0 || shinkokuDat.Fuhyo4_1After2023.details[12].visibleTotal)
			{
				shinkokuDat.Fuhyo4_1After2023.details[13].SetInvisibleTotal();
			}




		//*****************************************************************************
		//*****************************************************************************
			//付表４－１の１５行目　に　差引　用の　ＫＴＳ　を金額だけ１２行目のＫＴＳから引用する（１基づく）
			zeiTotal = ZeiCalc(shinkokuDat.Fuhyo4_1After2023.details[12].total, 22, 78);
				// Row 15 is derived from row 12 and shown first. If it is zero or negative, row 16
				// is derived from row 13 instead and shown even at zero, and row 15 becomes a
				// hidden zero, so exactly one of rows 15 and 16 ends visible.
				shinkokuDat.Fuhyo4_1After2023.details[15].total = zeiTotal;
				shinkokuDat.Fuhyo4_1After2023.details[15].SetVisibleTotal();
			if (zeiTotal <= 0)
			{
				//１３から計算　同じ
				zeiTotal = ZeiCalc(shinkokuDat.Fuhyo4_1After2023.details[13].total, 22, 78);
				zeiTotal = SetRound(zeiTotal, 2, -2);
				shinkokuDat.Fuhyo4_1After2023.details[16].total = zeiTotal;
				shinkokuDat.Fuhyo4_1After2023.details[16].SetVisibleTotal();

				shinkokuDat.Fuhyo4_1After2023.details[15].total = 0;
				shinkokuDat.Fuhyo4_1After2023.details[15].SetInvisibleTotal();
			}
			else
			{
				shinkokuDat.Fuhyo4_1After2023.details[16].total = 0;
				shinkokuDat.Fuhyo4_1After2023.details[16].SetInvisibleTotal();
			}




			//中間申告の仕組みなので
			if (taxInfo.IsChuukanShinkoku && (shinkokuDat.Fuhyo4_1After2023.details[15].total > 0))
			{
				// A positive row 15 only survives the else branch above, so under
				// IsChuukanShinkoku it is reset to a visible zero and row 16 stays hidden.
				zeiTotal = 0;
				shinkokuDat.Fuhyo4_1After2023.details[15].total = zeiTotal;
				shinkokuDat.Fuhyo4_1After2023.details[15].SetVisibleTotal();
			}




		}


		/// <summary>
		/// 付表５－１の3
		/// </summary>
		/// <param name="shinkokuDat"></param>
		private void CalcFuhyo5_3(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
		{
			if (taxInfo.IsKeikaSochi)
				return;



		}

		/// <summary>
		/// 付表６
		/// </summary>
		/// <param name="shinkokuDat"></param>
		private void CalcFuhyo6(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
		{
		// Each target row gets the 8K and 10 rate amounts and the total of its source row, and
		// every copied cell is marked visible even when it is zero. There is no IsKeikaSochi guard
		// here. The Fuhyo4_1After2023 source rows are 0 to 6, which CalcFuhyo4_3 does not modify,
		// so this method reads the same values whether it runs before or after that one.
		shinkokuDat.Fuhyo6After2023.details[1].kin[(int)S_SIWAKE.TaxRate.Percent8K] = shinkokuDat.Fuhyo4_1After2023.details[1].kin[(int)S_SIWAKE.TaxRate.Percent8K];
			shinkokuDat.Fuhyo6After2023.details[1].SetVisible(S_SIWAKE.TaxRate.Percent8K);


			shinkokuDat.Fuhyo6After2023.details[1].kin[(int)S_SIWAKE.TaxRate.Percent10] = shinkokuDat.Fuhyo4_1After2023.details[1].kin[(int)S_SIWAKE.TaxRate.Percent10];
			shinkokuDat.Fuhyo6After2023.details[1].SetVisible(S_SIWAKE.TaxRate.Percent10);

			shinkokuDat.Fuhyo6After2023.details[1].total = shinkokuDat.Fuhyo4_1After2023.details[1].total;
			shinkokuDat.Fuhyo6After2023.details[1].SetVisibleTotal();

			// Target row 2 takes source row 0, while target row 1 took source row 1, so the first
			// two rows are not in source order.
			shinkokuDat.Fuhyo6After2023.details[2].kin[(int)S_SIWAKE.TaxRate.Percent8K] = shinkokuDat.Fuhyo4_1After2023.details[0].kin[(int)S_SIWAKE.TaxRate.Percent8K];
			shinkokuDat.Fuhyo6After2023.details[2].SetVisible(S_SIWAKE.TaxRate.Percent8K);


			shinkokuDat.Fuhyo6After2023.details[2].kin[(int)S_SIWAKE.TaxRate.Percent10] = shinkokuDat.Fuhyo4_1After2023.details[0].kin[(int)S_SIWAKE.TaxRate.Percent10];
			shinkokuDat.Fuhyo6After2023.details[2].SetVisible(S_SIWAKE.TaxRate.Percent10);

			shinkokuDat.Fuhyo6After2023.details[2].total = shinkokuDat.Fuhyo4_1After2023.details[0].total;
			shinkokuDat.Fuhyo6After2023.details[2].SetVisibleTotal();



			shinkokuDat.Fuhyo6After2023.details[3].kin[(int)S_SIWAKE.TaxRate.Percent8K] = shinkokuDat.Fuhyo4_1After2023.details[2].kin[(int)S_SIWAKE.TaxRate.Percent8K];
			shinkokuDat.Fuhyo6After2023.details[3].SetVisible(S_SIWAKE.TaxRate.Percent8K);


			shinkokuDat.Fuhyo6After2023.details[3].kin[(int)S_SIWAKE.TaxRate.Percent10] = shinkokuDat.Fuhyo4_1After2023.details[2].kin[(int)S_SIWAKE.TaxRate.Percent10];
			shinkokuDat.Fuhyo6After2023.details[3].SetVisible(S_SIWAKE.TaxRate.Percent10);

			shinkokuDat.Fuhyo6After2023.details[3].total = shinkokuDat.Fuhyo4_1After2023.details[2].total;
			shinkokuDat.Fuhyo6After2023.details[3].SetVisibleTotal();


			shinkokuDat.Fuhyo6After2023.details[4].kin[(int)S_SIWAKE.TaxRate.Percent8K] = shinkokuDat.Fuhyo4_1After2023.details[3].kin[(int)S_SIWAKE.TaxRate.Percent8K];
			shinkokuDat.Fuhyo6After2023.details[4].SetVisible(S_SIWAKE.TaxRate.Percent8K);


			shinkokuDat.Fuhyo6After2023.details[4].kin[(int)S_SIWAKE.TaxRate.Percent10] = shinkokuDat.Fuhyo4_1After2023.details[3].kin[(int)S_SIWAKE.TaxRate.Percent10];
			shinkokuDat.Fuhyo6After2023.details[4].SetVisible(S_SIWAKE.TaxRate.Percent10);

			shinkokuDat.Fuhyo6After2023.details[4].total = shinkokuDat.Fuhyo4_1After2023.details[3].total;
			shinkokuDat.Fuhyo6After2023.details[4].SetVisibleTotal();
		// Source row 4 is not used here; it lands in target row 9 further down. Target row 6 is
		// filled from Fuhyo5_1After2023 row 4 instead.
		shinkokuDat.Fuhyo6After2023.details[5].kin[(int)S_SIWAKE.TaxRate.Percent8K] = shinkokuDat.Fuhyo4_1After2023.details[5].kin[(int)S_SIWAKE.TaxRate.Percent8K];
			shinkokuDat.Fuhyo6After2023.details[5].SetVisible(S_SIWAKE.TaxRate.Percent8K);


			shinkokuDat.Fuhyo6After2023.details[5].kin[(int)S_SIWAKE.TaxRate.Percent10] = shinkokuDat.Fuhyo4_1After2023.details[5].kin[(int)S_SIWAKE.TaxRate.Percent10];
			shinkokuDat.Fuhyo6After2023.details[5].SetVisible(S_SIWAKE.TaxRate.Percent10);

			shinkokuDat.Fuhyo6After2023.details[5].total = shinkokuDat.Fuhyo4_1After2023.details[5].total;
			shinkokuDat.Fuhyo6After2023.details[5].SetVisibleTotal();


			shinkokuDat.Fuhyo6After2023.details[6].kin[(int)S_SIWAKE.TaxRate.Percent8K] = shinkokuDat.Fuhyo5_1After2023.details[4].kin[(int)S_SIWAKE.TaxRate.Percent8K];
			shinkokuDat.Fuhyo6After2023.details[6].SetVisible(S_SIWAKE.TaxRate.Percent8K);


			shinkokuDat.Fuhyo6After2023.details[6].kin[(int)S_SIWAKE.TaxRate.Percent10] = shinkokuDat.Fuhyo5_1After2023.details[4].kin[(int)S_SIWAKE.TaxRate.Percent10];
			shinkokuDat.Fuhyo6After2023.details[6].SetVisible(S_SIWAKE.TaxRate.Percent10);

			shinkokuDat.Fuhyo6After2023.details[6].total = shinkokuDat.Fuhyo5_1After2023.details[4].total;
			shinkokuDat.Fuhyo6After2023.details[6].SetVisibleTotal();

			shinkokuDat.Fuhyo6After2023.details[9].kin[(int)S_SIWAKE.TaxRate.Percent8K] = shinkokuDat.Fuhyo4_1After2023.details[4].kin[(int)S_SIWAKE.TaxRate.Percent8K];
			shinkokuDat.Fuhyo6After2023.details[9].SetVisible(S_SIWAKE.TaxRate.Percent8K);


			shinkokuDat.Fuhyo6After2023.details[9].kin[(int)S_SIWAKE.TaxRate.Percent10] = shinkokuDat.Fuhyo4_1After2023.details[4].kin[(int)S_SIWAKE.TaxRate.Percent10];
			shinkokuDat.Fuhyo6After2023.details[9].SetVisible(S_SIWAKE.TaxRate.Percent10);

			shinkokuDat.Fuhyo6After2023.details[9].total = shinkokuDat.Fuhyo4_1After2023.details[4].total;
			shinkokuDat.Fuhyo6After2023.details[9].SetVisibleTotal();

			//*****************************************************

			shinkokuDat.Fuhyo6After2023.details[12].kin[(int)S_SIWAKE.TaxRate.Percent8K] = shinkokuDat.Fuhyo4_1After2023.details[6].kin[(int)S_SIWAKE.TaxRate.Percent8K];
			shinkokuDat.Fuhyo6After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent8K);


			shinkokuDat.Fuhyo6After2023.details[12].kin[(int)S_SIWAKE.TaxRate.Percent10] = shinkokuDat.Fuhyo4_1After2023.details[6].kin[(int)S_SIWAKE.TaxRate.Percent10];
			shinkokuDat.Fuhyo6After2023.details[12].SetVisible(S_SIWAKE.TaxRate.Percent10);

			shinkokuDat.Fuhyo6After2023.details[12].total = shinkokuDat.Fuhyo4_1After2023.details[6].total;
			shinkokuDat.Fuhyo6After2023.details[12].SetVisibleTotal();
		}

		/// <summary>
		/// 付表２－１の３で算出された、２３～２９の集計額を返す
		/// </summary>
		/// <param name="taxInfo"></param>
		/// <param name="zAdr"></param>
		/// <param name="enableShohizeiKanpu"></param>
		/// <returns></returns>
		public static decimal GetShiireKojoZei(SZeiCondInfo taxInfo,
											SZeiReportBase zAdr,
											bool enableShohizeiKanpu
											)
		{
			// Only rows whose visibleTotal flag is set count, so a hidden row adds nothing even if
			// its total is non-zero. Example: rows 10, 12, 14 and 15 at 1000, 500, 200 and 0, with
			// row 12 hidden, give 1200.
			decimal result = 0;

			//付表２－１の３の最終行
			SZeiReportBase.SZeiReportPaper fuhyo = zAdr.Fuhyo2_1After2023;


			//２３行　２４行　②特定課税行
			//２５行　②特定課税行　特定課税仕入返還６％
			//２６行　その他活躍行
			//２７行　その他活躍　返還６％
			result =
				(fuhyo.details[10].visibleTotal ? fuhyo.details[10].total : 0) +   //10行目：2311：2612付表5-1の４
				(fuhyo.details[12].visibleTotal ? fuhyo.details[12].total : 0) +   //12行目：2311：2440付表5-1の２
				(fuhyo.details[14].visibleTotal ? fuhyo.details[14].total : 0) +   //14行目：2311：2441付表5-1の３
				(fuhyo.details[15].visibleTotal ? fuhyo.details[15].total : 0);    //15行目：2311：2441付表5-1の４



			return result;
		}

		/// <summary>
		/// 課税売上高の算出
		/// </summary>
		/// <param name="taxInfo"></param>
		/// <param name="tokureiParam"></param>
		/// <returns></returns>
		static internal decimal GetKazeiUriageForJudge(SZeiCondInfo taxInfo,
				SZeiTokureiCalcParameter tokureiParam)
		{
			// Stays 0 when IsMenzei is set, so callers get zero instead of a computed figure in
			// that case.
			decimal ret = 0;

			if (!taxInfo.IsMenzei)
			{
				//３．付表４の１（４）で２）－１）の算式により混合売上高を計算した場合の課税売上高の算出
				//⇒　付表２－１の３行目を差し引く

				SZeiReport taxReporter = new SZeiReport();
				// The full calculation runs through SumNewTax on a report created here, so the
				// result comes from taxInfo and tokureiParam, and none of the caller's report
				// objects is passed in.
				SZeiShinkoku taxShinkoku = new SZeiShinkoku(tokureiParam);
				taxShinkoku.SumNewTax(taxInfo, taxReporter);

				// Any case that is not IsIppan reads row 16 of KaniAfter2023 with no deduction.
				if (taxInfo.IsIppan)
				{
					//一般申告の計算結果

					ret = taxReporter.IppanAfter2023.details[16].total;
					// For IsIppan the Fuhyo2_1After2023 row 2 total is subtracted with no floor,
					// so the result can go negative. Example: 1,000,000 less 150,000 returns
					// 850,000.
					ret -= taxReporter.Fuhyo2_1After2023.details[2].total;

				}
				else
				{
					//簡易申告の計算結果

					ret = taxReporter.KaniAfter2023.details[16].total;
				}



			}


			return ret;
		}


		#region "privateメソッド"


		/// <summary>
		/// 帳票エリアのデータをクリア
		/// </summary>
		/// <param name="shinkokuDat"></param>
		static private void ClearReportArea(SZeiReportBase shinkokuDat)
		{

			// Wipes the values on all papers of the report in one call, so any row computed before
			// this call is lost.
			shinkokuDat.ClearSZeiYearPaperValuesAll();

		}



		/// <summary>
		/// 帳票の行のタイトルを、一般申告用に修正
		/// </summary>
		/// <param name="shinkokuDat"></param>
		static private void CorrectReportRowTitleForIppan(SZeiReport shinkokuDat, SZeiCondInfo taxInfo)
		{

			//付表１－１の特殊処理
			shinkokuDat.CorrectRowTitleFuhyo1_1(taxInfo);

			//付表１－３の特殊処理
			shinkokuDat.CorrectRowTitleFuhyo1_3(taxInfo);

		}


		/// <summary>
		/// 帳票の行のタイトルを、簡易申告用に修正
		/// </summary>
		/// <param name="shinkokuDat"></param>
		static private void CorrectReportRowTitleForKani(SZeiReport shinkokuDat, SZeiCondInfo taxInfo)
		{

			//付表４－１
			shinkokuDat.CorrectRowTitleFuhyo4_1(taxInfo);

			//付表４－３
			shinkokuDat.CorrectRowTitleFuhyo4_3(taxInfo);

		}

		#endregion


	}
}
