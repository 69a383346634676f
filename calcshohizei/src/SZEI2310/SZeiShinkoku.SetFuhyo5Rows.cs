/*
 * Fills rows 37 through 51 of the post-2023 Fuhyo5_1 and Fuhyo5_2 papers, where each row pairs two
 * of the six JigyoKbnValue categories, and reports whether the Kanben conditions hold for one
 * TaxRate. SetFuhyo5_22to36 runs in one of two modes. With bGoukei it writes each enabled row's
 * total. Without it, it writes the per-column kin amounts of a single paper. The total mode on
 * Fuhyo5_2 also copies its row totals into Fuhyo5_1's kyuZeiRitu fields. Those Fuhyo5_1 fields
 * therefore hold whatever Fuhyo5_2 contained when that call ran. CheckKanben combines flag arrays
 * from CheckKanben_sub with three taxInfo amounts for the requested rate.
 */
using calcshohizei.DataAccess;
using static calcshohizei.DataAccess.S_SIWAKE;

namespace calcshohizei.SZEI2310 {
    public partial class SZeiShinkoku : SZeiShinkokuBase {

        /// <summary>
        /// b75Ijyou[n] enables row 37 + n, so the array needs at least 15 elements; indices 0 to 14
        /// are read on the total pass and on any per-column pass that finds a visible row-11
        /// column. Rows pair the categories in lexicographic order: One-Two to One-Six for rows
        /// 37–41, then Two-Three onward, ending with Five-Six at row 51. For example, index 7 maps
        /// to row 44 and the pair Two with Five. A false entry leaves that row's existing values as
        /// they were; nothing is cleared.
        /// </summary>
        private void SetFuhyo5_22to36(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat, SZeiReportBase.ReportTypeAfter2023 nFuhyo, bool[] b75Ijyou, bool bGoukei = false, bool bKakko2 = false) {
            // flag stays false unless the total pass loads it from l_bHenkanOoi_Sin or
            // l_bHenkanOoi_Kyu; the per-column path never reads it.
            bool flag = false;
            // Fuhyo5_2 is skipped entirely unless taxInfo.IsKeikaSochi, in both modes. In that
            // case Fuhyo5_2 is not written, and Fuhyo5_1's kyuZeiRituTotal and
            // visibleKyuZeiRituTotal are not overwritten by the copy further down.
            if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2 && !taxInfo.IsKeikaSochi) {
                return;
            }

            // Total mode: sets details[row].total for each enabled row of the chosen paper, then
            // returns without touching any kin or visible column entries.
            if (bGoukei) {
                // Fuhyo5_1 takes its switch from l_bHenkanOoi_Sin and Fuhyo5_2 from
                // l_bHenkanOoi_Kyu. Neither field is assigned in this method, so both must already
                // hold their final values before the total pass runs.
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1) {
                    flag = l_bHenkanOoi_Sin;
                }

                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2) {
                    flag = l_bHenkanOoi_Kyu;
                }

                if (b75Ijyou[0]) {
                    // When flag and bKakko2 are both false, the row total comes from CalTotal5 for
                    // that row. If either is true, GetKeisanKubunMeisai recomputes it for the
                    // row's category pair, with 99 in the argument slot where the per-column path
                    // passes a column index. Rows 38 to 51 below repeat this choice with their own
                    // pair.
                    if (!flag && !bKakko2) {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[37].total = CalTotal5(shinkokuDat, nFuhyo, 37);
                    }
                    else {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[37].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Two, 99);
                    }

                    // SetVisibleTotal is called for every enabled row, whichever of the two
                    // sources produced the total, so the row's display state does not depend on
                    // the branch taken.
                    shinkokuDat.GetPaperAfter2023(nFuhyo).details[37].SetVisibleTotal();
                }

                // Row 38 pairs One with Three; rows 39 to 41 continue One with Four, Five and Six.
                if (b75Ijyou[1]) {
                    if (!flag && !bKakko2) {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[38].total = CalTotal5(shinkokuDat, nFuhyo, 38);
                    }
                    else {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[38].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Three, 99);
                    }

                    shinkokuDat.GetPaperAfter2023(nFuhyo).details[38].SetVisibleTotal();
                }

                if (b75Ijyou[2]) {
                    if (!flag && !bKakko2) {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[39].total = CalTotal5(shinkokuDat, nFuhyo, 39);
                    }
                    else {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[39].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Four, 99);
                    }

                    shinkokuDat.GetPaperAfter2023(nFuhyo).details[39].SetVisibleTotal();
                }

                if (b75Ijyou[3]) {
                    if (!flag && !bKakko2) {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[40].total = CalTotal5(shinkokuDat, nFuhyo, 40);
                    }
                    else {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[40].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Five, 99);
                    }

                    shinkokuDat.GetPaperAfter2023(nFuhyo).details[40].SetVisibleTotal();
                }

                if (b75Ijyou[4]) {
                    if (!flag && !bKakko2) {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[41].total = CalTotal5(shinkokuDat, nFuhyo, 41);
                    }
                    else {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[41].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Six, 99);
                    }

                    shinkokuDat.GetPaperAfter2023(nFuhyo).details[41].SetVisibleTotal();
                }

                // Index 5 is where the first category of the pair moves from One to Two. The
                // fifteen rows split into groups of 5, 4, 3, 2 and 1, starting at One, Two, Three,
                // Four and Five respectively.
                if (b75Ijyou[5]) {
                    if (!flag && !bKakko2) {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[42].total = CalTotal5(shinkokuDat, nFuhyo, 42);
                    }
                    else {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[42].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Three, 99);
                    }

                    shinkokuDat.GetPaperAfter2023(nFuhyo).details[42].SetVisibleTotal();
                }

                if (b75Ijyou[6]) {
                    if (!flag && !bKakko2) {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[43].total = CalTotal5(shinkokuDat, nFuhyo, 43);
                    }
                    else {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[43].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Four, 99);
                    }

                    shinkokuDat.GetPaperAfter2023(nFuhyo).details[43].SetVisibleTotal();
                }

                if (b75Ijyou[7]) {
                    if (!flag && !bKakko2) {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[44].total = CalTotal5(shinkokuDat, nFuhyo, 44);
                    }
                    else {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[44].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Five, 99);
                    }

                    shinkokuDat.GetPaperAfter2023(nFuhyo).details[44].SetVisibleTotal();
                }

                if (b75Ijyou[8]) {
                    if (!flag && !bKakko2) {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[45].total = CalTotal5(shinkokuDat, nFuhyo, 45);
                    }
                    else {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[45].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Six, 99);
                    }

                    shinkokuDat.GetPaperAfter2023(nFuhyo).details[45].SetVisibleTotal();
                }

                // Rows 46 to 48 start at Three, rows 49 and 50 at Four, and row 51 is the only
                // Five pair.
                if (b75Ijyou[9]) {
                    if (!flag && !bKakko2) {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[46].total = CalTotal5(shinkokuDat, nFuhyo, 46);
                    }
                    else {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[46].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Four, 99);
                    }

                    shinkokuDat.GetPaperAfter2023(nFuhyo).details[46].SetVisibleTotal();
                }

                if (b75Ijyou[10]) {
                    if (!flag && !bKakko2) {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[47].total = CalTotal5(shinkokuDat, nFuhyo, 47);
                    }
                    else {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[47].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Five, 99);
                    }

                    shinkokuDat.GetPaperAfter2023(nFuhyo).details[47].SetVisibleTotal();
                }

                if (b75Ijyou[11]) {
                    if (!flag && !bKakko2) {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[48].total = CalTotal5(shinkokuDat, nFuhyo, 48);
                    }
                    else {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[48].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Six, 99);
                    }

                    shinkokuDat.GetPaperAfter2023(nFuhyo).details[48].SetVisibleTotal();
                }

                if (b75Ijyou[12]) {
                    if (!flag && !bKakko2) {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[49].total = CalTotal5(shinkokuDat, nFuhyo, 49);
                    }
                    else {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[49].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Four, SZeiCondInfo.JigyoKbnValue.Five, 99);
                    }

                    shinkokuDat.GetPaperAfter2023(nFuhyo).details[49].SetVisibleTotal();
                }

                if (b75Ijyou[13]) {
                    if (!flag && !bKakko2) {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[50].total = CalTotal5(shinkokuDat, nFuhyo, 50);
                    }
                    else {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[50].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Four, SZeiCondInfo.JigyoKbnValue.Six, 99);
                    }

                    shinkokuDat.GetPaperAfter2023(nFuhyo).details[50].SetVisibleTotal();
                }

                if (b75Ijyou[14]) {
                    if (!flag && !bKakko2) {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[51].total = CalTotal5(shinkokuDat, nFuhyo, 51);
                    }
                    else {
                        shinkokuDat.GetPaperAfter2023(nFuhyo).details[51].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Five, SZeiCondInfo.JigyoKbnValue.Six, 99);
                    }

                    shinkokuDat.GetPaperAfter2023(nFuhyo).details[51].SetVisibleTotal();
                }

                // On the Fuhyo5_2 total pass, rows 37 to 51 are mirrored into Fuhyo5_1's
                // kyuZeiRituTotal and visibleKyuZeiRituTotal. All fifteen rows are copied,
                // including rows whose b75Ijyou entry is false, so those carry whatever total and
                // visibleTotal Fuhyo5_2 already held. Running the Fuhyo5_1 total pass does not
                // refresh these fields; only this copy does.
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2) {
                    for (int j = 37; j <= 51; j++) {
                        // The source is Fuhyo5_2After2023 and the target is Fuhyo5_1After2023,
                        // read through the properties rather than GetPaperAfter2023.
                        shinkokuDat.Fuhyo5_1After2023.details[j].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2023.details[j].total;
                        shinkokuDat.Fuhyo5_1After2023.details[j].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2023.details[j].visibleTotal;
                    }
                }

                // Returning here keeps a total-mode call from also rewriting per-column kin values
                // in the blocks below.
                return;
            }

            // Per-column mode for Fuhyo5_2 covers columns 0, 1 and 2 only. A column is filled only
            // where row 11 is visible in that column, so a hidden row-11 column gets no values in
            // rows 37 to 51.
            if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2) {
                // For example, if details[11].visible is true, false, true for columns 0 to 2,
                // enabled rows get kin[0] and kin[2] and their visible flags set, while column 1
                // is skipped.
                for (int i = 0; i <= 2; i++) {
                    if (shinkokuDat.Fuhyo5_2After2023.details[11].visible[i]) {
                        if (b75Ijyou[0]) {
                            // The column index i is passed to GetKeisanKubunMeisai, so each
                            // column's amount is computed for that column alone, unlike the 99
                            // argument used for totals. visible[i] is set to true right after the
                            // value is stored.
                            shinkokuDat.Fuhyo5_2After2023.details[37].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Two, i);
                            shinkokuDat.Fuhyo5_2After2023.details[37].visible[i] = true;
                        }

                        if (b75Ijyou[1]) {
                            // The fourteen remaining rows follow the same pattern, writing
                            // straight to Fuhyo5_2After2023 with their own category pair.
                            shinkokuDat.Fuhyo5_2After2023.details[38].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Three, i);
                            shinkokuDat.Fuhyo5_2After2023.details[38].visible[i] = true;
                        }

                        if (b75Ijyou[2]) {
                            shinkokuDat.Fuhyo5_2After2023.details[39].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Four, i);
                            shinkokuDat.Fuhyo5_2After2023.details[39].visible[i] = true;
                        }

                        if (b75Ijyou[3]) {
                            shinkokuDat.Fuhyo5_2After2023.details[40].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Five, i);
                            shinkokuDat.Fuhyo5_2After2023.details[40].visible[i] = true;
                        }

                        if (b75Ijyou[4]) {
                            shinkokuDat.Fuhyo5_2After2023.details[41].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Six, i);
                            shinkokuDat.Fuhyo5_2After2023.details[41].visible[i] = true;
                        }

                        if (b75Ijyou[5]) {
                            shinkokuDat.Fuhyo5_2After2023.details[42].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Three, i);
                            shinkokuDat.Fuhyo5_2After2023.details[42].visible[i] = true;
                        }

                        if (b75Ijyou[6]) {
                            shinkokuDat.Fuhyo5_2After2023.details[43].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Four, i);
                            shinkokuDat.Fuhyo5_2After2023.details[43].visible[i] = true;
                        }

                        if (b75Ijyou[7]) {
                            shinkokuDat.Fuhyo5_2After2023.details[44].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Five, i);
                            shinkokuDat.Fuhyo5_2After2023.details[44].visible[i] = true;
                        }

                        if (b75Ijyou[8]) {
                            shinkokuDat.Fuhyo5_2After2023.details[45].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Six, i);
                            shinkokuDat.Fuhyo5_2After2023.details[45].visible[i] = true;
                        }

                        if (b75Ijyou[9]) {
                            shinkokuDat.Fuhyo5_2After2023.details[46].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Four, i);
                            shinkokuDat.Fuhyo5_2After2023.details[46].visible[i] = true;
                        }

                        if (b75Ijyou[10]) {
                            shinkokuDat.Fuhyo5_2After2023.details[47].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Five, i);
                            shinkokuDat.Fuhyo5_2After2023.details[47].visible[i] = true;
                        }

                        if (b75Ijyou[11]) {
                            shinkokuDat.Fuhyo5_2After2023.details[48].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Six, i);
                            shinkokuDat.Fuhyo5_2After2023.details[48].visible[i] = true;
                        }

                        if (b75Ijyou[12]) {
                            shinkokuDat.Fuhyo5_2After2023.details[49].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Four, SZeiCondInfo.JigyoKbnValue.Five, i);
                            shinkokuDat.Fuhyo5_2After2023.details[49].visible[i] = true;
                        }

                        if (b75Ijyou[13]) {
                            shinkokuDat.Fuhyo5_2After2023.details[50].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Four, SZeiCondInfo.JigyoKbnValue.Six, i);
                            shinkokuDat.Fuhyo5_2After2023.details[50].visible[i] = true;
                        }

                        if (b75Ijyou[14]) {
                            shinkokuDat.Fuhyo5_2After2023.details[51].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Five, SZeiCondInfo.JigyoKbnValue.Six, i);
                            shinkokuDat.Fuhyo5_2After2023.details[51].visible[i] = true;
                        }
                    }
                }
            }

            // Per-column mode for Fuhyo5_1 covers columns 3 and 4 only, gated the same way on row
            // 11. Its columns 0 to 2 are not written by this method. The two per-column blocks
            // test different nFuhyo values, so one call fills at most one paper.
            if (nFuhyo == SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1) {
                // For example, with row 11 visible only in column 4 and b75Ijyou[0] true, only
                // details[37].kin[4] receives the One–Two amount and visible[4] becomes true.
                for (int k = 3; k <= 4; k++) {
                    if (shinkokuDat.Fuhyo5_1After2023.details[11].visible[k]) {
                        if (b75Ijyou[0]) {
                            // As on Fuhyo5_2, the column index k itself is passed, and the paper
                            // is reached through Fuhyo5_1After2023 rather than GetPaperAfter2023.
                            shinkokuDat.Fuhyo5_1After2023.details[37].kin[k] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Two, k);
                            shinkokuDat.Fuhyo5_1After2023.details[37].visible[k] = true;
                        }

                        if (b75Ijyou[1]) {
                            shinkokuDat.Fuhyo5_1After2023.details[38].kin[k] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Three, k);
                            shinkokuDat.Fuhyo5_1After2023.details[38].visible[k] = true;
                        }

                        if (b75Ijyou[2]) {
                            shinkokuDat.Fuhyo5_1After2023.details[39].kin[k] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Four, k);
                            shinkokuDat.Fuhyo5_1After2023.details[39].visible[k] = true;
                        }

                        if (b75Ijyou[3]) {
                            shinkokuDat.Fuhyo5_1After2023.details[40].kin[k] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Five, k);
                            shinkokuDat.Fuhyo5_1After2023.details[40].visible[k] = true;
                        }

                        if (b75Ijyou[4]) {
                            shinkokuDat.Fuhyo5_1After2023.details[41].kin[k] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Six, k);
                            shinkokuDat.Fuhyo5_1After2023.details[41].visible[k] = true;
                        }

                        if (b75Ijyou[5]) {
                            shinkokuDat.Fuhyo5_1After2023.details[42].kin[k] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Three, k);
                            shinkokuDat.Fuhyo5_1After2023.details[42].visible[k] = true;
                        }

                        if (b75Ijyou[6]) {
                            shinkokuDat.Fuhyo5_1After2023.details[43].kin[k] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Four, k);
                            shinkokuDat.Fuhyo5_1After2023.details[43].visible[k] = true;
                        }

                        if (b75Ijyou[7]) {
                            shinkokuDat.Fuhyo5_1After2023.details[44].kin[k] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Five, k);
                            shinkokuDat.Fuhyo5_1After2023.details[44].visible[k] = true;
                        }

                        if (b75Ijyou[8]) {
                            shinkokuDat.Fuhyo5_1After2023.details[45].kin[k] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Six, k);
                            shinkokuDat.Fuhyo5_1After2023.details[45].visible[k] = true;
                        }

                        if (b75Ijyou[9]) {
                            shinkokuDat.Fuhyo5_1After2023.details[46].kin[k] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Four, k);
                            shinkokuDat.Fuhyo5_1After2023.details[46].visible[k] = true;
                        }

                        if (b75Ijyou[10]) {
                            shinkokuDat.Fuhyo5_1After2023.details[47].kin[k] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Five, k);
                            shinkokuDat.Fuhyo5_1After2023.details[47].visible[k] = true;
                        }

                        if (b75Ijyou[11]) {
                            shinkokuDat.Fuhyo5_1After2023.details[48].kin[k] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Six, k);
                            shinkokuDat.Fuhyo5_1After2023.details[48].visible[k] = true;
                        }

                        if (b75Ijyou[12]) {
                            shinkokuDat.Fuhyo5_1After2023.details[49].kin[k] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Four, SZeiCondInfo.JigyoKbnValue.Five, k);
                            shinkokuDat.Fuhyo5_1After2023.details[49].visible[k] = true;
                        }

                        if (b75Ijyou[13]) {
                            shinkokuDat.Fuhyo5_1After2023.details[50].kin[k] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Four, SZeiCondInfo.JigyoKbnValue.Six, k);
                            shinkokuDat.Fuhyo5_1After2023.details[50].visible[k] = true;
                        }

                        if (b75Ijyou[14]) {
                            shinkokuDat.Fuhyo5_1After2023.details[51].kin[k] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2023.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Five, SZeiCondInfo.JigyoKbnValue.Six, k);
                            shinkokuDat.Fuhyo5_1After2023.details[51].visible[k] = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns true only when taxInfo.IsKanben is set and the Nuki, Zei and Komi mKasi_Kai
        /// amounts for the requested rate add up to exactly zero. All six flags that
        /// CheckKanben_sub produced for that rate must also be true. A TaxRate value outside the
        /// five handled cases leaves result false.
        /// </summary>
        private bool CheckKanben(SZeiCondInfo taxInfo, TaxRate ksw) {
            // num holds the summed amount for the matched rate only; it is reset in each case and
            // not used after the switch.
            decimal num = default(decimal);
            bool result = false;
            // There is one six-element flag array per handled rate, in switch order. array serves
            // Percent3, array2 Percent5, array3 Percent8, array4 Percent8K and array5 Percent10.
            // Each starts all false, so any element CheckKanben_sub leaves unset makes that rate
            // fail.
            bool[] array = new bool[6];
            bool[] array2 = new bool[6];
            bool[] array3 = new bool[6];
            bool[] array4 = new bool[6];
            bool[] array5 = new bool[6];
            // All five arrays are filled on every call, although only the array for ksw is read
            // afterward.
            CheckKanben_sub(taxInfo, array, array2, array3, array4, array5);
            switch (ksw) {
                case TaxRate.Percent3:
                    // The test is on the net sum, not on each amount. For example, Nuki 1000, Zei
                    // 0 and Komi -1000 sum to zero and pass, while any non-zero net amount makes
                    // the rate fail regardless of the flags.
                    num = taxInfo.mKasi_Kai_Nuki3 + taxInfo.mKasi_Kai_Zei3 + taxInfo.mKasi_Kai_Komi3;
                    // The && chain short-circuits: if IsKanben is false or the sum is non-zero,
                    // the flag array is not read. All six elements, indices 0 to 5, must be true.
                    result = taxInfo.IsKanben && num == decimal.Zero && array[0] && array[1] && array[2] && array[3] && array[4] && array[5];
                    break;
                case TaxRate.Percent5:
                    num = taxInfo.mKasi_Kai_Nuki5 + taxInfo.mKasi_Kai_Zei5 + taxInfo.mKasi_Kai_Komi5;
                    result = taxInfo.IsKanben && num == decimal.Zero && array2[0] && array2[1] && array2[2] && array2[3] && array2[4] && array2[5];
                    break;
                case TaxRate.Percent8:
                    num = taxInfo.mKasi_Kai_Nuki8 + taxInfo.mKasi_Kai_Zei8 + taxInfo.mKasi_Kai_Komi8;
                    result = taxInfo.IsKanben && num == decimal.Zero && array3[0] && array3[1] && array3[2] && array3[3] && array3[4] && array3[5];
                    break;
                // Percent8K uses its own field set, the fields ending in 8K, and array4. It is
                // tested separately from Percent8, so the two rates can give different results for
                // the same taxInfo.
                case TaxRate.Percent8K:
                    num = taxInfo.mKasi_Kai_Nuki8K + taxInfo.mKasi_Kai_Zei8K + taxInfo.mKasi_Kai_Komi8K;
                    result = taxInfo.IsKanben && num == decimal.Zero && array4[0] && array4[1] && array4[2] && array4[3] && array4[4] && array4[5];
                    break;
                case TaxRate.Percent10:
                    num = taxInfo.mKasi_Kai_Nuki10 + taxInfo.mKasi_Kai_Zei10 + taxInfo.mKasi_Kai_Komi10;
                    result = taxInfo.IsKanben && num == decimal.Zero && array5[0] && array5[1] && array5[2] && array5[3] && array5[4] && array5[5];
                    break;
            }

            // result is false unless one of the five cases above set it to true.
            return result;
        }
    }
}
