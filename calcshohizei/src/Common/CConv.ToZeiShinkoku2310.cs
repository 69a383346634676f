/*
 * Converts a consumption tax report held in SZeiReportBase into the StZeiShinkoku_DotNet
 * structure. Each form's detail rows are copied into a two-by-six grid of forms, with up to 60
 * rows per form. A second step flattens that grid into a one-dimensional array in a layout chosen
 * by a type code. Each copied row holds its parsed title number in mKin[0], its amounts by
 * tax-rate column in the following mKin slots, a visibility flag per amount in flg, and its title
 * text in name. The grid's first index separates the general method from the simplified method,
 * and IsIppan chooses which sources are read.
 */
using System;
using System.Linq;
using calcshohizei.Structs;

namespace calcshohizei.Common
{
    public static partial class CConv
    {
        /// <summary>
        /// Walks every grid cell with three nested loops over method i, form j and row k, and tests
        /// which source detail list, if any, feeds that cell. A row is copied only when k is below
        /// that list's Count. Details past index 59 are dropped, and grid rows past a list's end
        /// keep whatever the new structure starts with.
        /// </summary>
        private static void _ConvSZeiReportBaseToZeiShinkoku_2310(
            SZeiReportBase clSZeiReportBase,
            out StZeiShinkoku_DotNet zeiSinkoku_New, bool IsIppan)
        {
            // The out parameter is assigned a new structure before its yousi array is indexed
            // below.
            zeiSinkoku_New = new StZeiShinkoku_DotNet();

            // Receives each parsed title number. short.TryParse overwrites it on every call and
            // sets it to zero when parsing fails, so no number carries over from an earlier row.
            short shortTemp = 0;
            // The loops visit all 720 cells no matter how many details the source lists hold. The
            // branches are separate if statements, but each one tests a distinct (i, j) pair, so
            // at most one of them writes a given cell.
            for (short i = 0; i < 2; i++) // 0(一般)、1(簡易)
            {
                // 様式
                for (short j = 0; j < 6; j++) // 0(消計算)、1(付1_1)、2(付1_2)、3(付2_1)、4(付2_2)、5(付6)
                {
                    // 明細項目
                    for (short k = 0; k < 60; k++)
                    {
                        #region 一般課税 基幹番号, 金額、名称

                        // Column 0 of the general row takes the main calculation list, which has
                        // one amount per row. Its total goes to mKin[1] and its visibility to
                        // flg[1]; slots 2 to 4 stay untouched.
                        if ((i == 0)
                            && j == 0
                            && (k < clSZeiReportBase.IppanAfter2023.details.Count) && IsIppan)
                        {

                            // Parentheses are stripped before parsing, so a title number written
                            // as "(12)" becomes 12. A number containing any other character, or
                            // one beyond the short range, becomes 0.
                            short.TryParse(
                                clSZeiReportBase.IppanAfter2023.details[k].titleNumber.Replace(
                                    "(", string.Empty).Replace(")", string.Empty), out shortTemp);

                            // The row number fills amount slot 0 in every branch, so amount
                            // columns start at slot 1.
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[0] = shortTemp;
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[1] =
                                clSZeiReportBase.IppanAfter2023.details[k].total; // 合計
                            // The visibility value, passed through CnvFlg, is stored at the same
                            // index as the amount it governs; flg[0] is never set in this method.
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[1] =
                                CnvFlg(clSZeiReportBase.IppanAfter2023.details[k].visibleTotal); // 合計

                            zeiSinkoku_New.yousi[i, j].mei[k].name =
                                clSZeiReportBase.IppanAfter2023.details[k].title;
                        }

                        // Column 1 uses the layout that the Fuhyo2_1, Fuhyo4_1 and Fuhyo5_1
                        // branches repeat. The old-rate total goes in slot 1, two rate columns in
                        // slots 2 and 3, and the total in slot 4.
                        if ((i == 0)
                            && j == 1
                            && (k < clSZeiReportBase.Fuhyo1_1After2023.details.Count) && IsIppan)
                        {

                            short.TryParse(
                                clSZeiReportBase.Fuhyo1_1After2023.details[k].titleNumber.Replace(
                                    "(", string.Empty).Replace(")", string.Empty), out shortTemp);

                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[0] = shortTemp;
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[1] =
                                clSZeiReportBase.Fuhyo1_1After2023.details[k].kyuZeiRituTotal; // 旧税率
                            // Source index 4 lands in slot 2 and index 3 in slot 3, so the two
                            // rate columns swap order between source and target.
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[2] =
                                clSZeiReportBase.Fuhyo1_1After2023.details[k].kin[4]; // 8％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[3] =
                                clSZeiReportBase.Fuhyo1_1After2023.details[k].kin[3]; // 6.24％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[4] =
                                clSZeiReportBase.Fuhyo1_1After2023.details[k].total; // 合計

                            // The flags follow the same reordering: visible[4] goes with slot 2
                            // and visible[3] with slot 3, matching the amounts they control.
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[1] =
                                CnvFlg(clSZeiReportBase.Fuhyo1_1After2023.details[k].visibleKyuZeiRituTotal);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[2] =
                                CnvFlg(clSZeiReportBase.Fuhyo1_1After2023.details[k].visible[4]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[3] =
                                CnvFlg(clSZeiReportBase.Fuhyo1_1After2023.details[k].visible[3]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[4] =
                                CnvFlg(clSZeiReportBase.Fuhyo1_1After2023.details[k].visibleTotal);

                            zeiSinkoku_New.yousi[i, j].mei[k].name =
                                clSZeiReportBase.Fuhyo1_1After2023.details[k].title;

                        }

                        // Column 2 uses the layout that the Fuhyo2_2, Fuhyo4_2 and Fuhyo5_2
                        // branches repeat. kin[0], kin[1] and kin[2] map in order to slots 1 to 3,
                        // with the total in slot 4.
                        if ((i == 0)
                        && j == 2 //付1_2
                        && (k < clSZeiReportBase.Fuhyo1_2After2023.details.Count) && IsIppan)
                        {
                            short.TryParse(clSZeiReportBase.Fuhyo1_2After2023.details[k].titleNumber.Replace(
                                    "(", string.Empty).Replace(")", string.Empty), out shortTemp);

                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[0] = shortTemp;
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[1] =
                                clSZeiReportBase.Fuhyo1_2After2023.details[k].kin[0]; // 6.3％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[2] =
                                clSZeiReportBase.Fuhyo1_2After2023.details[k].kin[1]; // 6.24％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[3] =
                                clSZeiReportBase.Fuhyo1_2After2023.details[k].kin[2]; // 7.8％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[4] =
                                clSZeiReportBase.Fuhyo1_2After2023.details[k].total; // 合計

                            // Here flag index matches source index plus one, so flg[n] governs
                            // mKin[n] for n from 1 to 4.
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[1] =
                                CnvFlg(clSZeiReportBase.Fuhyo1_2After2023.details[k].visible[0]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[2] =
                                CnvFlg(clSZeiReportBase.Fuhyo1_2After2023.details[k].visible[1]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[3] =
                                CnvFlg(clSZeiReportBase.Fuhyo1_2After2023.details[k].visible[2]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[4] =
                                CnvFlg(clSZeiReportBase.Fuhyo1_2After2023.details[k].visibleTotal);

                            zeiSinkoku_New.yousi[i, j].mei[k].name =
                                clSZeiReportBase.Fuhyo1_2After2023.details[k].title;
                        }

                        // Same slot and flag mapping as the Fuhyo1_1 branch, fed from the Fuhyo2_1
                        // list.
                        if ((i == 0)
                        && j == 3 //付2_1
                        && (k < clSZeiReportBase.Fuhyo2_1After2023.details.Count) && IsIppan)
                        {
                            short.TryParse(clSZeiReportBase.Fuhyo2_1After2023.details[k].titleNumber.Replace(
                                        "(", string.Empty).Replace(")", string.Empty), out shortTemp);

                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[0] = shortTemp;
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[1] =
                                clSZeiReportBase.Fuhyo2_1After2023.details[k].kyuZeiRituTotal; // 旧税率
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[2] =
                                clSZeiReportBase.Fuhyo2_1After2023.details[k].kin[4]; // 8％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[3] =
                                clSZeiReportBase.Fuhyo2_1After2023.details[k].kin[3]; // 6.24％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[4] =
                                clSZeiReportBase.Fuhyo2_1After2023.details[k].total; // 合計

                            zeiSinkoku_New.yousi[i, j].mei[k].flg[1] =
                                CnvFlg(clSZeiReportBase.Fuhyo2_1After2023.details[k].visibleKyuZeiRituTotal);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[2] =
                                CnvFlg(clSZeiReportBase.Fuhyo2_1After2023.details[k].visible[4]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[3] =
                                CnvFlg(clSZeiReportBase.Fuhyo2_1After2023.details[k].visible[3]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[4] =
                                CnvFlg(clSZeiReportBase.Fuhyo2_1After2023.details[k].visibleTotal);

                            zeiSinkoku_New.yousi[i, j].mei[k].name =
                                clSZeiReportBase.Fuhyo2_1After2023.details[k].title;
                        }

                        // Same slot and flag mapping as the Fuhyo1_2 branch, fed from the Fuhyo2_2
                        // list.
                        if ((i == 0)
                        && j == 4  //付2_2
                        && (k < clSZeiReportBase.Fuhyo2_2After2023.details.Count) && IsIppan)
                        {
                            short.TryParse(clSZeiReportBase.Fuhyo2_2After2023.details[k].titleNumber.Replace(
                                        "(", string.Empty).Replace(")", string.Empty), out shortTemp);

                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[0] = shortTemp;
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[1] =
                                clSZeiReportBase.Fuhyo2_2After2023.details[k].kin[0]; // 6.3％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[2] =
                                clSZeiReportBase.Fuhyo2_2After2023.details[k].kin[1]; // 6.24％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[3] =
                                clSZeiReportBase.Fuhyo2_2After2023.details[k].kin[2]; // 7.8％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[4] =
                                clSZeiReportBase.Fuhyo2_2After2023.details[k].total; // 合計

                            zeiSinkoku_New.yousi[i, j].mei[k].flg[1] =
                                CnvFlg(clSZeiReportBase.Fuhyo2_2After2023.details[k].visible[0]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[2] =
                                CnvFlg(clSZeiReportBase.Fuhyo2_2After2023.details[k].visible[1]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[3] =
                                CnvFlg(clSZeiReportBase.Fuhyo2_2After2023.details[k].visible[2]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[4] =
                                CnvFlg(clSZeiReportBase.Fuhyo2_2After2023.details[k].visibleTotal);

                            zeiSinkoku_New.yousi[i, j].mei[k].name =
                                clSZeiReportBase.Fuhyo2_2After2023.details[k].title;
                        }

                        #endregion

                        #region 簡易課税 基幹番号, 金額、名称

                        // Column 0 of the simplified row mirrors the general main-calculation
                        // branch, reading KaniAfter2023 and setting only slots 0 and 1, flg[1] and
                        // the name.
                        if (i == 1
                            && j == 0
                            && (k < clSZeiReportBase.KaniAfter2023.details.Count) && !IsIppan)
                        {

                            short.TryParse(
                                clSZeiReportBase.KaniAfter2023.details[k].titleNumber.Replace(
                                    "(", string.Empty).Replace(")", string.Empty), out shortTemp);

                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[0] = shortTemp;
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[1] =
                                clSZeiReportBase.KaniAfter2023.details[k].total; // 合計
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[1] =
                                CnvFlg(clSZeiReportBase.KaniAfter2023.details[k].visibleTotal); // 合計

                            zeiSinkoku_New.yousi[i, j].mei[k].name =
                                clSZeiReportBase.KaniAfter2023.details[k].title;
                        }

                        // Copies Fuhyo4_1 with the same slot and flag mapping as the Fuhyo1_1
                        // branch.
                        if (i == 1
                            && j == 1
                            && (k < clSZeiReportBase.Fuhyo4_1After2023.details.Count))
                        {

                            short.TryParse(
                                clSZeiReportBase.Fuhyo4_1After2023.details[k].titleNumber.Replace(
                                    "(", string.Empty).Replace(")", string.Empty), out shortTemp);

                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[0] = shortTemp;
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[1] =
                                clSZeiReportBase.Fuhyo4_1After2023.details[k].kyuZeiRituTotal; // 旧税率
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[2] =
                                clSZeiReportBase.Fuhyo4_1After2023.details[k].kin[4]; // 8％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[3] =
                                clSZeiReportBase.Fuhyo4_1After2023.details[k].kin[3]; // 6.24％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[4] =
                                clSZeiReportBase.Fuhyo4_1After2023.details[k].total; // 合計

                            zeiSinkoku_New.yousi[i, j].mei[k].flg[1] =
                                CnvFlg(clSZeiReportBase.Fuhyo4_1After2023.details[k].visibleKyuZeiRituTotal);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[2] =
                                CnvFlg(clSZeiReportBase.Fuhyo4_1After2023.details[k].visible[4]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[3] =
                                CnvFlg(clSZeiReportBase.Fuhyo4_1After2023.details[k].visible[3]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[4] =
                                CnvFlg(clSZeiReportBase.Fuhyo4_1After2023.details[k].visibleTotal);

                            zeiSinkoku_New.yousi[i, j].mei[k].name =
                                clSZeiReportBase.Fuhyo4_1After2023.details[k].title;
                        }

                        // Copies Fuhyo4_2 with the same slot and flag mapping as the Fuhyo1_2
                        // branch.
                        if (i == 1
                        && j == 2
                        && (k < clSZeiReportBase.Fuhyo4_2After2023.details.Count) && !IsIppan)
                        {

                            short.TryParse(
                                clSZeiReportBase.Fuhyo4_2After2023.details[k].titleNumber.Replace(
                                        "(", string.Empty).Replace(")", string.Empty), out shortTemp);

                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[0] = shortTemp;
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[1] =
                                clSZeiReportBase.Fuhyo4_2After2023.details[k].kin[0]; // 6.3％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[2] =
                                clSZeiReportBase.Fuhyo4_2After2023.details[k].kin[1]; // 6.24％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[3] =
                                clSZeiReportBase.Fuhyo4_2After2023.details[k].kin[2]; // 7.8％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[4] =
                                clSZeiReportBase.Fuhyo4_2After2023.details[k].total; // 合計

                            zeiSinkoku_New.yousi[i, j].mei[k].flg[1] =
                                CnvFlg(clSZeiReportBase.Fuhyo4_2After2023.details[k].visible[0]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[2] =
                                CnvFlg(clSZeiReportBase.Fuhyo4_2After2023.details[k].visible[1]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[3] =
                                CnvFlg(clSZeiReportBase.Fuhyo4_2After2023.details[k].visible[2]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[4] =
                                CnvFlg(clSZeiReportBase.Fuhyo4_2After2023.details[k].visibleTotal);

                            zeiSinkoku_New.yousi[i, j].mei[k].name =
                                clSZeiReportBase.Fuhyo4_2After2023.details[k].title;
                        }

                        // Copies Fuhyo5_1 with the Fuhyo1_1 mapping plus one extra column: the
                        // rate field goes to mKin[5] and its visibility to flg[5].
                        if (i == 1
                        && j == 3
                        && (k < clSZeiReportBase.Fuhyo5_1After2023.details.Count) && !IsIppan)
                        {
                            short.TryParse(
                                clSZeiReportBase.Fuhyo5_1After2023.details[k].titleNumber.Replace(
                                        "(", string.Empty).Replace(")", string.Empty), out shortTemp);

                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[0] = shortTemp;
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[1] =
                                clSZeiReportBase.Fuhyo5_1After2023.details[k].kyuZeiRituTotal; // 旧税率
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[2] =
                                clSZeiReportBase.Fuhyo5_1After2023.details[k].kin[4]; // 7.8％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[3] =
                                clSZeiReportBase.Fuhyo5_1After2023.details[k].kin[3]; // 6.24％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[4] =
                                clSZeiReportBase.Fuhyo5_1After2023.details[k].total; // 合計
                            // Slot 5 is written only in this branch; every other form leaves it
                            // unset.
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[5] =
                                clSZeiReportBase.Fuhyo5_1After2023.details[k].rate; // みなし仕入れ率

                            zeiSinkoku_New.yousi[i, j].mei[k].flg[1] =
                                CnvFlg(clSZeiReportBase.Fuhyo5_1After2023.details[k].visibleKyuZeiRituTotal);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[2] =
                                CnvFlg(clSZeiReportBase.Fuhyo5_1After2023.details[k].visible[4]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[3] =
                                CnvFlg(clSZeiReportBase.Fuhyo5_1After2023.details[k].visible[3]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[4] =
                                CnvFlg(clSZeiReportBase.Fuhyo5_1After2023.details[k].visibleTotal);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[5] =
                                CnvFlg(clSZeiReportBase.Fuhyo5_1After2023.details[k].visibleRate);

                            zeiSinkoku_New.yousi[i, j].mei[k].name =
                                clSZeiReportBase.Fuhyo5_1After2023.details[k].title;
                        }

                        // Copies Fuhyo5_2 with the same slot and flag mapping as the Fuhyo1_2
                        // branch.
                        if (i == 1
                        && j == 4
                        && (k < clSZeiReportBase.Fuhyo5_2After2023.details.Count) && !IsIppan)
                        {
                            short.TryParse(
                                clSZeiReportBase.Fuhyo5_2After2023.details[k].titleNumber.Replace(
                                        "(", string.Empty).Replace(")", string.Empty), out shortTemp);

                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[0] = shortTemp;
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[1] =
                                clSZeiReportBase.Fuhyo5_2After2023.details[k].kin[0]; // 6.3％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[2] =
                                clSZeiReportBase.Fuhyo5_2After2023.details[k].kin[1]; // 6.24％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[3] =
                                clSZeiReportBase.Fuhyo5_2After2023.details[k].kin[2]; // 7.8％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[4] =
                                clSZeiReportBase.Fuhyo5_2After2023.details[k].total; // 合計

                            zeiSinkoku_New.yousi[i, j].mei[k].flg[1] =
                                CnvFlg(clSZeiReportBase.Fuhyo5_2After2023.details[k].visible[0]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[2] =
                                CnvFlg(clSZeiReportBase.Fuhyo5_2After2023.details[k].visible[1]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[3] =
                                CnvFlg(clSZeiReportBase.Fuhyo5_2After2023.details[k].visible[2]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[4] =
                                CnvFlg(clSZeiReportBase.Fuhyo5_2After2023.details[k].visibleTotal);

                            zeiSinkoku_New.yousi[i, j].mei[k].name =
                                clSZeiReportBase.Fuhyo5_2After2023.details[k].title;
                        }

                        // Both methods share the Fuhyo6 list. It lands in column 5 of row 0 when
                        // IsIppan is true and of row 1 when it is false, so each detail is written
                        // once per call.
                        if ((i == 1 && j == 5 //付6
                            && (k < clSZeiReportBase.Fuhyo6After2023.details.Count) && !IsIppan)
                            || (i == 0 && j == 5 //付6
                            && (k < clSZeiReportBase.Fuhyo6After2023.details.Count) && IsIppan))
                        {
                            short.TryParse(
                                clSZeiReportBase.Fuhyo6After2023.details[k].titleNumber.Replace(
                                        "(", string.Empty).Replace(")", string.Empty), out shortTemp);


                            // Slot 1 and flg[1] are not set here, so this form carries only the
                            // kin[4], kin[3] and total columns in slots 2 to 4.
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[0] = shortTemp;
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[2] =
                                clSZeiReportBase.Fuhyo6After2023.details[k].kin[4]; // 7.8％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[3] =
                                clSZeiReportBase.Fuhyo6After2023.details[k].kin[3]; // 6.24％
                            zeiSinkoku_New.yousi[i, j].mei[k].mKin[4] =
                                clSZeiReportBase.Fuhyo6After2023.details[k].total; // 合計

                            zeiSinkoku_New.yousi[i, j].mei[k].flg[2] =
                                CnvFlg(clSZeiReportBase.Fuhyo6After2023.details[k].visible[4]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[3] =
                                CnvFlg(clSZeiReportBase.Fuhyo6After2023.details[k].visible[3]);
                            zeiSinkoku_New.yousi[i, j].mei[k].flg[4] =
                                CnvFlg(clSZeiReportBase.Fuhyo6After2023.details[k].visibleTotal);

                            zeiSinkoku_New.yousi[i, j].mei[k].name =
                                clSZeiReportBase.Fuhyo6After2023.details[k].title;
                        }

                        #endregion
                    }
                }
            }
        }

        /// <summary>消費税様式型の変換 様式→様式型 </summary>
        public static void ConvYoushi(StZeiShinkoku_DotNet.Youshi[,] youshi, ref StZeiShinkoku_DotNet.Youshi[] youshi2, int szeiType)
        {
            // Code 2004 copies ten forms into youshi2 and code 2310 copies twelve. With any other
            // code, youshi2 is returned unchanged.
            switch (szeiType)
            {
                case 2004:
                    _ConvYoushi_2004(youshi, ref youshi2);
                    break;

                case 2310:
                    _ConvYoushi_2310(youshi, ref youshi2);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Flattens the first five columns of both rows in row-major order, so cell [k, m] goes to
        /// index k*5 + m and indexes 0 to 9 are written; for example, [1, 2] lands at 7. youshi
        /// needs at least two rows of five and youshi2 at least ten elements, or the indexing
        /// throws.
        /// </summary>
        private static void _ConvYoushi_2004(StZeiShinkoku_DotNet.Youshi[,] youshi, ref StZeiShinkoku_DotNet.Youshi[] youshi2)
        {
            int iCounter = 0;
            for (int k = 0; k < 2; k++)
            {
                for (int m = 0; m < 5; m++) // 付６相当の項目を除外
                {
                    youshi2[iCounter] = youshi[k, m];
                    iCounter++;
                }
            }
        }

        /// <summary>
        /// Flattens all six columns the same way, so [k, m] goes to k*6 + m and indexes 0 to 11 are
        /// written; [1, 2] lands at 8, and youshi2 needs at least twelve elements.
        /// </summary>
        private static void _ConvYoushi_2310(StZeiShinkoku_DotNet.Youshi[,] youshi, ref StZeiShinkoku_DotNet.Youshi[] youshi2)
        {
            int iCounter = 0;
            for (int k = 0; k < 2; k++)
            {
                for (int m = 0; m < 6; m++)
                {
                    // iCounter advances once per copy, which matches k*6 + m because the inner
                    // loop always completes six passes before k advances.
                    youshi2[iCounter] = youshi[k, m];
                    iCounter++;
                }
            }
        }
    }
}
