/*
 * Fills detail rows 37 through 51 of the Fuhyo5_1 and Fuhyo5_2 report forms. Each row stands for
 * one pair of the six JigyoKbnValue categories and is switched on by one entry of the b75Ijyou
 * flag array. In totals mode each enabled row gets a single total, either from CalTotal5 or from
 * GetKeisanKubunMeisai. Otherwise per-column amounts are written into kin[], and only in columns
 * that row 11 already marks as visible. Fuhyo5_2 totals are then copied into Fuhyo5_1's kyuZeiRitu
 * fields, so the Fuhyo5_2 totals pass must run before Fuhyo5_1 reads those fields. CheckKanben
 * separately tests one tax rate against taxInfo amounts and the flags filled by CheckKanben_sub.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2004
{
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        /// <summary>
        /// b75Ijyou index k drives row 37 + k, and the rows follow the category pairs in order:
        /// 0→(One,Two) row 37, 1→(One,Three) … 4→(One,Six) row 41, 5→(Two,Three) row 42 …
        /// 14→(Five,Six) row 51. For example, b75Ijyou[9] is row 46 with (Three,Four). Any path
        /// that reaches the row code reads all fifteen indexes, so the array needs at least 15
        /// entries. Rows whose flag is false are not touched at all, so they keep whatever values
        /// earlier steps left in them.
        /// </summary>
        private void SetFuhyo5_22to36(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat, SZeiReportBase.ReportTypeAfter2018 nFuhyo, bool[] b75Ijyou, bool bGoukei = false, bool bKakko2 = false)
        {
            // Only the totals branch assigns this. In per-column mode it stays false and is never
            // read.
            bool bHenkan = false;
            // Fuhyo5_2 is skipped entirely unless IsKeikaSochi is set. Fuhyo5_1 always continues.
            // Any other form value also continues, but in per-column mode it matches neither form
            // block further down, so nothing is written.
            if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2 && !taxInfo.IsKeikaSochi)
            {
                return;
            }

            // Totals mode fills each enabled row's single total instead of its per-column kin[]
            // values, then returns before the per-column code.
            if (bGoukei)
            {
                // The choice between CalTotal5 and GetKeisanKubunMeisai depends on class fields,
                // one per form, so l_bHenkanOoi_Sin and l_bHenkanOoi_Kyu must already hold their
                // values before this call. For any other form, bHenkan stays false.
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1) bHenkan = l_bHenkanOoi_Sin;
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2) bHenkan = l_bHenkanOoi_Kyu;


                // This pattern repeats for every row. When neither bHenkan nor bKakko2 is set, the
                // row total comes from CalTotal5 keyed by the row number. Otherwise it comes from
                // GetKeisanKubunMeisai with the row's category pair and 99 as its last argument.
                // The per-column branch further down passes a column index there instead.
                if (b75Ijyou[0])
                {
                    if (!bHenkan && !bKakko2)
                    {
                        // CalTotal5 gets only the form and the row number (37 here), not the
                        // category pair. The pair is used only in the other branch.
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[37].total = CalTotal5(shinkokuDat, nFuhyo, 37);
                    }
                    else
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[37].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Two, 99);
                    }
                    // Visibility is set only for enabled rows, after the total has been assigned.
                    // A disabled row's visible total is left as it was.
                    shinkokuDat.GetPaperAfter2018(nFuhyo).details[37].SetVisibleTotal();
                }

                // Index 1 maps to row 38 with the pair (One,Three). Index and row advance
                // together, always 37 apart.
                if (b75Ijyou[1])
                {
                    if (!bHenkan && !bKakko2)
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[38].total = CalTotal5(shinkokuDat, nFuhyo, 38);
                    }
                    else
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[38].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Three, 99);
                    }
                    shinkokuDat.GetPaperAfter2018(nFuhyo).details[38].SetVisibleTotal();
                }

                if (b75Ijyou[2])
                {
                    if (!bHenkan && !bKakko2)
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[39].total = CalTotal5(shinkokuDat, nFuhyo, 39);
                    }
                    else
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[39].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Four, 99);
                    }
                    shinkokuDat.GetPaperAfter2018(nFuhyo).details[39].SetVisibleTotal();
                }

                if (b75Ijyou[3])
                {
                    if (!bHenkan && !bKakko2)
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[40].total = CalTotal5(shinkokuDat, nFuhyo, 40);
                    }
                    else
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[40].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Five, 99);
                    }
                    shinkokuDat.GetPaperAfter2018(nFuhyo).details[40].SetVisibleTotal();
                }

                if (b75Ijyou[4])
                {
                    if (!bHenkan && !bKakko2)
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[41].total = CalTotal5(shinkokuDat, nFuhyo, 41);
                    }
                    else
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[41].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Six, 99);
                    }
                    shinkokuDat.GetPaperAfter2018(nFuhyo).details[41].SetVisibleTotal();
                }

                // From index 5 on, the first category moves to Two: (Two,Three) row 42, up through
                // (Two,Six) row 45.
                if (b75Ijyou[5])
                {
                    if (!bHenkan && !bKakko2)
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[42].total = CalTotal5(shinkokuDat, nFuhyo, 42);
                    }
                    else
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[42].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Three, 99);
                    }
                    shinkokuDat.GetPaperAfter2018(nFuhyo).details[42].SetVisibleTotal();
                }

                if (b75Ijyou[6])
                {
                    if (!bHenkan && !bKakko2)
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[43].total = CalTotal5(shinkokuDat, nFuhyo, 43);
                    }
                    else
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[43].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Four, 99);
                    }
                    shinkokuDat.GetPaperAfter2018(nFuhyo).details[43].SetVisibleTotal();
                }

                if (b75Ijyou[7])
                {
                    if (!bHenkan && !bKakko2)
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[44].total = CalTotal5(shinkokuDat, nFuhyo, 44);
                    }
                    else
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[44].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Five, 99);
                    }
                    shinkokuDat.GetPaperAfter2018(nFuhyo).details[44].SetVisibleTotal();
                }

                if (b75Ijyou[8])
                {
                    if (!bHenkan && !bKakko2)
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[45].total = CalTotal5(shinkokuDat, nFuhyo, 45);
                    }
                    else
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[45].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Six, 99);
                    }
                    shinkokuDat.GetPaperAfter2018(nFuhyo).details[45].SetVisibleTotal();
                }

                // Indexes 9–11 pair Three with Four, Five and Six in rows 46–48.
                if (b75Ijyou[9])
                {
                    if (!bHenkan && !bKakko2)
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[46].total = CalTotal5(shinkokuDat, nFuhyo, 46);
                    }
                    else
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[46].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Four, 99);
                    }
                    shinkokuDat.GetPaperAfter2018(nFuhyo).details[46].SetVisibleTotal();
                }

                if (b75Ijyou[10])
                {
                    if (!bHenkan && !bKakko2)
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[47].total = CalTotal5(shinkokuDat, nFuhyo, 47);
                    }
                    else
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[47].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Five, 99);
                    }
                    shinkokuDat.GetPaperAfter2018(nFuhyo).details[47].SetVisibleTotal();
                }

                if (b75Ijyou[11])
                {
                    if (!bHenkan && !bKakko2)
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[48].total = CalTotal5(shinkokuDat, nFuhyo, 48);
                    }
                    else
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[48].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Six, 99);
                    }
                    shinkokuDat.GetPaperAfter2018(nFuhyo).details[48].SetVisibleTotal();
                }

                // Indexes 12–13 pair Four with Five and Six in rows 49–50. The last index, 14,
                // pairs Five with Six in row 51.
                if (b75Ijyou[12])
                {
                    if (!bHenkan && !bKakko2)
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[49].total = CalTotal5(shinkokuDat, nFuhyo, 49);
                    }
                    else
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[49].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Four, SZeiCondInfo.JigyoKbnValue.Five, 99);
                    }
                    shinkokuDat.GetPaperAfter2018(nFuhyo).details[49].SetVisibleTotal();
                }

                if (b75Ijyou[13])
                {
                    if (!bHenkan && !bKakko2)
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[50].total = CalTotal5(shinkokuDat, nFuhyo, 50);
                    }
                    else
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[50].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Four, SZeiCondInfo.JigyoKbnValue.Six, 99);
                    }
                    shinkokuDat.GetPaperAfter2018(nFuhyo).details[50].SetVisibleTotal();
                }

                if (b75Ijyou[14])
                {
                    if (!bHenkan && !bKakko2)
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[51].total = CalTotal5(shinkokuDat, nFuhyo, 51);
                    }
                    else
                    {
                        shinkokuDat.GetPaperAfter2018(nFuhyo).details[51].total = GetKeisanKubunMeisai(shinkokuDat, nFuhyo, SZeiCondInfo.JigyoKbnValue.Five, SZeiCondInfo.JigyoKbnValue.Six, 99);
                    }
                    shinkokuDat.GetPaperAfter2018(nFuhyo).details[51].SetVisibleTotal();
                }

                // After the Fuhyo5_2 totals are done, each row's total and visibility flag is
                // copied into Fuhyo5_1's kyuZeiRituTotal fields. The loop covers all fifteen rows
                // whatever b75Ijyou holds, so a disabled row copies whatever Fuhyo5_2 already had
                // in it. The copy must come after the assignments above, or it would copy stale
                // totals.
                if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2)
                {
                    for (int i = 37; i <= 51; i++)
                    {
                        // Reads Fuhyo5_2After2018 and writes Fuhyo5_1After2018 directly, not
                        // through GetPaperAfter2018.
                        shinkokuDat.Fuhyo5_1After2018.details[i].kyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[i].total;
                        shinkokuDat.Fuhyo5_1After2018.details[i].visibleKyuZeiRituTotal = shinkokuDat.Fuhyo5_2After2018.details[i].visibleTotal;
                    }
                }
                // Stops here so totals mode never falls through into the per-column writes below.
                return;
            }

            // ５－（２）
            if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2)
            {
                // Columns 0, 1 and 2 are tried in turn. The same fifteen flags apply to each
                // column, so one enabled row can be filled in up to three columns.
                for (int i = 0; i <= 2; i++)
                {
                    // Row 11's visibility for this column must already be set by an earlier step.
                    // A column that row 11 hides gets no amounts in rows 37–51, even for enabled
                    // rows.
                    if (shinkokuDat.Fuhyo5_2After2018.details[11].visible[i])
                    {
                        if (b75Ijyou[0])
                        {
                            // Same index-to-pair mapping as in totals mode, but the column index i
                            // is passed to GetKeisanKubunMeisai, and the result goes into kin[i]
                            // rather than total.
                            shinkokuDat.Fuhyo5_2After2018.details[37].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Two, i);
                            // Visibility is only ever set to true here, never cleared. A column
                            // that was visible from an earlier call stays visible even when this
                            // call skips it.
                            shinkokuDat.Fuhyo5_2After2018.details[37].visible[i] = true;
                        }

                        if (b75Ijyou[1])
                        {
                            shinkokuDat.Fuhyo5_2After2018.details[38].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Three, i);
                            shinkokuDat.Fuhyo5_2After2018.details[38].visible[i] = true;
                        }

                        if (b75Ijyou[2])
                        {
                            shinkokuDat.Fuhyo5_2After2018.details[39].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Four, i);
                            shinkokuDat.Fuhyo5_2After2018.details[39].visible[i] = true;
                        }

                        if (b75Ijyou[3])
                        {
                            shinkokuDat.Fuhyo5_2After2018.details[40].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Five, i);
                            shinkokuDat.Fuhyo5_2After2018.details[40].visible[i] = true;
                        }

                        if (b75Ijyou[4])
                        {
                            shinkokuDat.Fuhyo5_2After2018.details[41].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Six, i);
                            shinkokuDat.Fuhyo5_2After2018.details[41].visible[i] = true;
                        }

                        if (b75Ijyou[5])
                        {
                            // Index 5 starts the pairs led by Two, matching row 42 in totals mode.
                            shinkokuDat.Fuhyo5_2After2018.details[42].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Three, i);
                            shinkokuDat.Fuhyo5_2After2018.details[42].visible[i] = true;
                        }

                        if (b75Ijyou[6])
                        {
                            shinkokuDat.Fuhyo5_2After2018.details[43].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Four, i);
                            shinkokuDat.Fuhyo5_2After2018.details[43].visible[i] = true;
                        }

                        if (b75Ijyou[7])
                        {
                            shinkokuDat.Fuhyo5_2After2018.details[44].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Five, i);
                            shinkokuDat.Fuhyo5_2After2018.details[44].visible[i] = true;
                        }

                        if (b75Ijyou[8])
                        {
                            shinkokuDat.Fuhyo5_2After2018.details[45].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Six, i);
                            shinkokuDat.Fuhyo5_2After2018.details[45].visible[i] = true;
                        }

                        if (b75Ijyou[9])
                        {
                            // Index 9 starts the pairs led by Three, rows 46–48.
                            shinkokuDat.Fuhyo5_2After2018.details[46].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Four, i);
                            shinkokuDat.Fuhyo5_2After2018.details[46].visible[i] = true;
                        }

                        if (b75Ijyou[10])
                        {
                            shinkokuDat.Fuhyo5_2After2018.details[47].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Five, i);
                            shinkokuDat.Fuhyo5_2After2018.details[47].visible[i] = true;
                        }

                        if (b75Ijyou[11])
                        {
                            shinkokuDat.Fuhyo5_2After2018.details[48].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Six, i);
                            shinkokuDat.Fuhyo5_2After2018.details[48].visible[i] = true;
                        }

                        if (b75Ijyou[12])
                        {
                            shinkokuDat.Fuhyo5_2After2018.details[49].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Four, SZeiCondInfo.JigyoKbnValue.Five, i);
                            shinkokuDat.Fuhyo5_2After2018.details[49].visible[i] = true;
                        }

                        if (b75Ijyou[13])
                        {
                            shinkokuDat.Fuhyo5_2After2018.details[50].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Four, SZeiCondInfo.JigyoKbnValue.Six, i);
                            shinkokuDat.Fuhyo5_2After2018.details[50].visible[i] = true;
                        }

                        if (b75Ijyou[14])
                        {
                            // The last pair, (Five,Six), goes into row 51 for the current column.
                            shinkokuDat.Fuhyo5_2After2018.details[51].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_2, SZeiCondInfo.JigyoKbnValue.Five, SZeiCondInfo.JigyoKbnValue.Six, i);
                            shinkokuDat.Fuhyo5_2After2018.details[51].visible[i] = true;
                        }
                    }
                }
            }

            // Fuhyo5_1 gets only columns 3 and 4 in this mode. Its columns 0–2 are never written
            // here.
            if (nFuhyo == SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1)
            {
                for (int i = 3; i <= 4; i++)
                {
                    // Gated on Fuhyo5_1's own row 11, not Fuhyo5_2's, so each form's column
                    // visibility is decided separately.
                    if (shinkokuDat.Fuhyo5_1After2018.details[11].visible[i])
                    {
                        if (b75Ijyou[0])
                        {
                            // Row mapping and arguments match the Fuhyo5_2 block; only the form
                            // passed to GetKeisanKubunMeisai and the column range differ.
                            shinkokuDat.Fuhyo5_1After2018.details[37].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Two, i);
                            shinkokuDat.Fuhyo5_1After2018.details[37].visible[i] = true;
                        }

                        if (b75Ijyou[1])
                        {
                            shinkokuDat.Fuhyo5_1After2018.details[38].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Three, i);
                            shinkokuDat.Fuhyo5_1After2018.details[38].visible[i] = true;
                        }

                        if (b75Ijyou[2])
                        {
                            shinkokuDat.Fuhyo5_1After2018.details[39].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Four, i);
                            shinkokuDat.Fuhyo5_1After2018.details[39].visible[i] = true;
                        }

                        if (b75Ijyou[3])
                        {
                            shinkokuDat.Fuhyo5_1After2018.details[40].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Five, i);
                            shinkokuDat.Fuhyo5_1After2018.details[40].visible[i] = true;
                        }

                        if (b75Ijyou[4])
                        {
                            shinkokuDat.Fuhyo5_1After2018.details[41].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.One, SZeiCondInfo.JigyoKbnValue.Six, i);
                            shinkokuDat.Fuhyo5_1After2018.details[41].visible[i] = true;
                        }

                        if (b75Ijyou[5])
                        {
                            shinkokuDat.Fuhyo5_1After2018.details[42].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Three, i);
                            shinkokuDat.Fuhyo5_1After2018.details[42].visible[i] = true;
                        }

                        if (b75Ijyou[6])
                        {
                            shinkokuDat.Fuhyo5_1After2018.details[43].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Four, i);
                            shinkokuDat.Fuhyo5_1After2018.details[43].visible[i] = true;
                        }

                        if (b75Ijyou[7])
                        {
                            shinkokuDat.Fuhyo5_1After2018.details[44].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Five, i);
                            shinkokuDat.Fuhyo5_1After2018.details[44].visible[i] = true;
                        }

                        if (b75Ijyou[8])
                        {
                            shinkokuDat.Fuhyo5_1After2018.details[45].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Two, SZeiCondInfo.JigyoKbnValue.Six, i);
                            shinkokuDat.Fuhyo5_1After2018.details[45].visible[i] = true;
                        }

                        if (b75Ijyou[9])
                        {
                            // Index 9 → row 46 → (Three,Four), for column 3 and then column 4.
                            shinkokuDat.Fuhyo5_1After2018.details[46].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Four, i);
                            shinkokuDat.Fuhyo5_1After2018.details[46].visible[i] = true;
                        }

                        if (b75Ijyou[10])
                        {
                            shinkokuDat.Fuhyo5_1After2018.details[47].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Five, i);
                            shinkokuDat.Fuhyo5_1After2018.details[47].visible[i] = true;
                        }

                        if (b75Ijyou[11])
                        {
                            shinkokuDat.Fuhyo5_1After2018.details[48].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Three, SZeiCondInfo.JigyoKbnValue.Six, i);
                            shinkokuDat.Fuhyo5_1After2018.details[48].visible[i] = true;
                        }

                        if (b75Ijyou[12])
                        {
                            shinkokuDat.Fuhyo5_1After2018.details[49].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Four, SZeiCondInfo.JigyoKbnValue.Five, i);
                            shinkokuDat.Fuhyo5_1After2018.details[49].visible[i] = true;
                        }

                        if (b75Ijyou[13])
                        {
                            shinkokuDat.Fuhyo5_1After2018.details[50].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Four, SZeiCondInfo.JigyoKbnValue.Six, i);
                            shinkokuDat.Fuhyo5_1After2018.details[50].visible[i] = true;
                        }

                        if (b75Ijyou[14])
                        {
                            // Row 51 (Five,Six) is the last one written for each Fuhyo5_1 column.
                            shinkokuDat.Fuhyo5_1After2018.details[51].kin[i] = GetKeisanKubunMeisai(shinkokuDat, SZeiReportBase.ReportTypeAfter2018.Fuhyo5_1, SZeiCondInfo.JigyoKbnValue.Five, SZeiCondInfo.JigyoKbnValue.Six, i);
                            shinkokuDat.Fuhyo5_1After2018.details[51].visible[i] = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns true for one tax rate only when all three hold: taxInfo.IsKanben is set, the
        /// three mKasi_Kai amounts for that rate sum to zero, and all six flags that
        /// CheckKanben_sub produced for that rate are true. A rate value with no case in the switch
        /// returns false.
        /// </summary>
        private bool CheckKanben(SZeiCondInfo taxInfo, S_SIWAKE.TaxRate ksw)
        {
            // Starts false so any unmatched rate falls through to a false result.
            bool result = false;
            decimal total;
            total = 0;
            // There is one six-entry array per rate, with every entry false when created.
            // CheckKanben_sub fills all five arrays, though only the array for the requested rate
            // is read.
            bool[] bKanben3 = new bool[6];
            bool[] bKanben5 = new bool[6];
            bool[] bKanben8 = new bool[6];
            bool[] bKanben8K = new bool[6];
            bool[] bKanben10 = new bool[6];
            // Must run before the switch, since every case reads the arrays it fills. If it leaves
            // an entry false, that rate's result is false.
            CheckKanben_sub(taxInfo,bKanben3,bKanben5,bKanben8,bKanben8K,bKanben10);
            switch (ksw)
            {
                case S_SIWAKE.TaxRate.Percent3:
                    // The amounts are tested as a sum, not one by one. For example, Nuki3 = 0,
                    // Zei3 = 0, Komi3 = 0 gives 0 and passes. Nuki3 = 100, Zei3 = 0, Komi3 = -100
                    // also sums to 0 and passes. Nuki3 = 100 alone gives 100 and fails.
                    total = taxInfo.mKasi_Kai_Nuki3 + taxInfo.mKasi_Kai_Zei3 + taxInfo.mKasi_Kai_Komi3;
                    // The && chain short-circuits: when IsKanben is false or the total is nonzero,
                    // the flags are never inspected, and all six must be true for a true result.
                    result = taxInfo.IsKanben && total == 0
                        && bKanben3[0] && bKanben3[1]
                        && bKanben3[2] && bKanben3[3]
                        && bKanben3[4] && bKanben3[5];
                    break;
                case S_SIWAKE.TaxRate.Percent5:
                    // Same rule at the 5 percent rate, with the amounts ending in 5 and the
                    // bKanben5 flags.
                    total = taxInfo.mKasi_Kai_Nuki5 + taxInfo.mKasi_Kai_Zei5 + taxInfo.mKasi_Kai_Komi5;
                    result = taxInfo.IsKanben && total == 0
                        && bKanben5[0] && bKanben5[1]
                        && bKanben5[2] && bKanben5[3]
                        && bKanben5[4] && bKanben5[5];
                    break;
                case S_SIWAKE.TaxRate.Percent8:
                    // Same rule at the 8 percent rate, with the amounts ending in 8 and the
                    // bKanben8 flags.
                    total = taxInfo.mKasi_Kai_Nuki8 + taxInfo.mKasi_Kai_Zei8 + taxInfo.mKasi_Kai_Komi8;
                    result = taxInfo.IsKanben && total == 0
                        && bKanben8[0] && bKanben8[1]
                        && bKanben8[2] && bKanben8[3]
                        && bKanben8[4] && bKanben8[5];
                    break;
                case S_SIWAKE.TaxRate.Percent8K:
                    // The 8K rate has its own amounts and its own flag array, kept apart from the
                    // plain 8 percent ones.
                    total = taxInfo.mKasi_Kai_Nuki8K + taxInfo.mKasi_Kai_Zei8K + taxInfo.mKasi_Kai_Komi8K;
                    result = taxInfo.IsKanben && total == 0
                        && bKanben8K[0] && bKanben8K[1]
                        && bKanben8K[2] && bKanben8K[3]
                        && bKanben8K[4] && bKanben8K[5];
                    break;
                case S_SIWAKE.TaxRate.Percent10:
                    // Same rule at the 10 percent rate, with the amounts ending in 10 and the
                    // bKanben10 flags.
                    total = taxInfo.mKasi_Kai_Nuki10 + taxInfo.mKasi_Kai_Zei10 + taxInfo.mKasi_Kai_Komi10;
                    result = taxInfo.IsKanben && total == 0
                        && bKanben10[0] && bKanben10[1]
                        && bKanben10[2] && bKanben10[3]
                        && bKanben10[4] && bKanben10[5];
                    break;
            }
            // Only the case matching ksw assigns the result, so exactly one rate's test decides
            // it, or it stays false.
            return result;
        }
    }
}
