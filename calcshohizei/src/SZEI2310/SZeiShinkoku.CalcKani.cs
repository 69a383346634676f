/*
 * Fills the KaniAfter2023 report area of a consumption-tax return from taxInfo and from the
 * Fuhyo4_1After2023 worksheet. CalcKani first adjusts taxInfo: the IsNiwari case switches kazeiKbn
 * and keikaFlg, and the special-case amounts are cleared and recomputed by CalcTokureiHelper. It
 * then reads per-rate amounts through GetSyubetuAmount, clears the report, runs CalcFuhyo4 and
 * CalcFuhyo4_3, and copies or derives rows into KaniAfter2023.details by fixed index. Later rows
 * are computed from earlier rows of the same array, so the order of the blocks matters: rows 7 to
 * 11, 13, 14 and 21 to 27 all feed row 29. The saved taxInfo settings are written back only at the
 * end of the IsNiwari path, after CalcFuhyo6 has run.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2310
{
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        /// <summary>
        /// Changes taxInfo (kazeiKbn, keikaFlg, urgtokurei, shirtokurei) as well as shinkokuDat.
        /// shinkokuDat reaches CorrectReportRowTitleForKani through an as cast to SZeiReport, so
        /// any other SZeiReportBase subtype arrives there as null.
        /// </summary>
        internal override void CalcKani(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
        {
            // These hold the caller's kazeiKbn and keikaFlg so the IsNiwari path can restore them
            // after CalcFuhyo6. Outside that path they stay 0 and are never written back.
            short wk_KazeiKbnSave = 0;
            short wk_KeikaFlg = 0;
            // Under IsNiwari every call that follows, including CalcFuhyo4, CalcFuhyo4_3 and
            // CalcFuhyo6, sees kazeiKbn 2 and keikaFlg 0 instead of the caller's values.
            if (taxInfo.IsNiwari)
            {
                wk_KazeiKbnSave = taxInfo.kazeiKbn;
                wk_KeikaFlg = taxInfo.keikaFlg;
                // 簡易課税二割特例計算時は簡易で計算
                taxInfo.kazeiKbn = 2;
                taxInfo.keikaFlg = 0;
            }

            // Scratch values shared by all blocks below. Each block assigns _Sub before reading
            // it, so nothing passes between blocks except through report rows and w_Sub.
            decimal _Sub = 0;
            decimal _Sub2 = 0;
            decimal _Sub3 = 0;
            decimal _Sub4 = 0;
            decimal _Sub5 = 0;
            decimal _Sub6 = 0;
            decimal _Sub7 = 0;
            decimal _Sub8 = 0;
            decimal _Sub9 = 0;
            decimal _Sub10 = 0;

            // 10%
            decimal w_Kauri10_1 = 0;
            decimal w_Kauri10_2 = 0;
            decimal w_Kauri10_3 = 0;
            decimal w_KauriSub10 = 0;
            decimal w_Urauri10_1 = 0;
            decimal w_Urauri10_2 = 0;
            decimal w_Urauri10_3 = 0;

            // 8%軽減
            decimal w_Kauri8K_1 = 0;
            decimal w_Kauri8K_2 = 0;
            decimal w_Kauri8K_3 = 0;
            decimal w_KauriSub8K = 0;
            decimal w_Urauri8K_1 = 0;
            decimal w_Urauri8K_2 = 0;
            decimal w_Urauri8K_3 = 0;

            // 8%
            decimal w_Kauri8_1 = 0;
            decimal w_Kauri8_2 = 0;
            decimal w_Kauri8_3 = 0;
            decimal w_KauriSub8 = 0;
            decimal w_Urauri8_1 = 0;
            decimal w_Urauri8_2 = 0;
            decimal w_Urauri8_3 = 0;

            // 5%
            decimal w_Kauri5_1 = 0;
            decimal w_Kauri5_2 = 0;
            decimal w_Kauri5_3 = 0;
            decimal w_KauriSub5 = 0;
            decimal w_Urauri5_1 = 0;
            decimal w_Urauri5_2 = 0;
            decimal w_Urauri5_3 = 0;

            // 3%
            decimal w_Kauri3_1 = 0;
            decimal w_Kauri3_2 = 0;
            decimal w_Kauri3_3 = 0;
            decimal w_KauriSub3 = 0;
            decimal w_Urauri3_1 = 0;
            decimal w_Urauri3_2 = 0;
            decimal w_Urauri3_3 = 0;


            // 小売の売上特例を使う場合は0でクリアする
            if (taxInfo.UseUrgTokureiKouri)
            {
                // urgtokurei is zeroed only when the retail sales special case is used, while
                // shirtokurei below is zeroed on every call. Both are cleared before
                // SetTokureiKin, so it starts from zero.
                taxInfo.urgtokurei = 0;
            }

            // 仕入の特例を0でクリアする
            taxInfo.shirtokurei = 0;

            // Recomputes the special-case amounts into taxInfo from SZeiTokureiCalcParam. It runs
            // after the clearing above and before GetSyubetuAmount reads taxInfo.
            CalcTokureiHelper.SetTokureiKin(taxInfo, SZeiTokureiCalcParam);

            // GetSyubetuAmount takes a column index from 0 to 6 and a rate code; the blocks below
            // pair code 3 with 10%, 4 with reduced 8%, 2 with 8%, 1 with 5% and 0 with 3%. Indices
            // 0 to 2 fill the Kauri values, 3 fills the KauriSub value subtracted from them, and 4
            // to 6 fill the Urauri values.
            w_Kauri10_1 = GetSyubetuAmount(taxInfo, 0, 3);
            w_Kauri10_2 = GetSyubetuAmount(taxInfo, 1, 3);
            w_Kauri10_3 = GetSyubetuAmount(taxInfo, 2, 3);
            w_KauriSub10 = GetSyubetuAmount(taxInfo, 3, 3);
            w_Urauri10_1 = GetSyubetuAmount(taxInfo, 4, 3);
            w_Urauri10_2 = GetSyubetuAmount(taxInfo, 5, 3);
            w_Urauri10_3 = GetSyubetuAmount(taxInfo, 6, 3);

            w_Kauri8K_1 = GetSyubetuAmount(taxInfo, 0, 4);
            w_Kauri8K_2 = GetSyubetuAmount(taxInfo, 1, 4);
            w_Kauri8K_3 = GetSyubetuAmount(taxInfo, 2, 4);
            w_KauriSub8K = GetSyubetuAmount(taxInfo, 3, 4);
            w_Urauri8K_1 = GetSyubetuAmount(taxInfo, 4, 4);
            w_Urauri8K_2 = GetSyubetuAmount(taxInfo, 5, 4);
            w_Urauri8K_3 = GetSyubetuAmount(taxInfo, 6, 4);

            w_Kauri8_1 = GetSyubetuAmount(taxInfo, 0, 2);
            w_Kauri8_2 = GetSyubetuAmount(taxInfo, 1, 2);
            w_Kauri8_3 = GetSyubetuAmount(taxInfo, 2, 2);
            w_KauriSub8 = GetSyubetuAmount(taxInfo, 3, 2);
            w_Urauri8_1 = GetSyubetuAmount(taxInfo, 4, 2);
            w_Urauri8_2 = GetSyubetuAmount(taxInfo, 5, 2);
            w_Urauri8_3 = GetSyubetuAmount(taxInfo, 6, 2);

            w_Kauri5_1 = GetSyubetuAmount(taxInfo, 0, 1);
            w_Kauri5_2 = GetSyubetuAmount(taxInfo, 1, 1);
            w_Kauri5_3 = GetSyubetuAmount(taxInfo, 2, 1);
            w_KauriSub5 = GetSyubetuAmount(taxInfo, 3, 1);
            w_Urauri5_1 = GetSyubetuAmount(taxInfo, 4, 1);
            w_Urauri5_2 = GetSyubetuAmount(taxInfo, 5, 1);
            w_Urauri5_3 = GetSyubetuAmount(taxInfo, 6, 1);

            w_Kauri3_1 = GetSyubetuAmount(taxInfo, 0, 0);
            w_Kauri3_2 = GetSyubetuAmount(taxInfo, 1, 0);
            w_Kauri3_3 = GetSyubetuAmount(taxInfo, 2, 0);
            w_KauriSub3 = GetSyubetuAmount(taxInfo, 3, 0);
            w_Urauri3_1 = GetSyubetuAmount(taxInfo, 4, 0);
            w_Urauri3_2 = GetSyubetuAmount(taxInfo, 5, 0);
            w_Urauri3_3 = GetSyubetuAmount(taxInfo, 6, 0);

            // Keeps the positive amount found for row 21: the ZeiCalc result without transitional
            // measures, or the negated negative difference with them. A nonzero value blocks row
            // 22 and is subtracted in the interim branch of row 29.
            decimal w_Sub = 0;

            // These flags and l_bHonhyouKakko17 are reset on every call before the report is
            // cleared and the worksheets are calculated, so no value from an earlier call survives
            // into this one.
            l_bKanben3 = false;
            l_bKanben5 = false;
            l_bKanben8 = false;
            l_bKanben8_Kei = false;
            l_bKanben10 = false;
            l_bKanbenTotal5_1 = false;
            l_bKanbenTotal5_2 = false;
            shinkokuDat.l_bHonhyouKakko17 = false;
            // The visibleTotal checks on rows 7 and 19 below see the state these calls leave
            // whenever the preceding branch does not set that row.
            ClearReportArea(shinkokuDat);
            CorrectReportRowTitleForKani(shinkokuDat as SZeiReport, taxInfo);

            // The copying below reads Fuhyo4_1After2023 as these two calls leave it, so they must
            // run first and in this order.
            CalcFuhyo4(taxInfo, shinkokuDat);
            CalcFuhyo4_3(taxInfo, shinkokuDat);

            // Rows 0 to 6 take their total and visibility from worksheet rows 0, 2, 3, 4, 5, 6 and
            // 7. Worksheet row 1 is not copied, so from row 1 on the target index is one less than
            // the source index.
            shinkokuDat.KaniAfter2023.details[0].total = shinkokuDat.Fuhyo4_1After2023.details[0].total;
            shinkokuDat.KaniAfter2023.details[0].visibleTotal = shinkokuDat.Fuhyo4_1After2023.details[0].visibleTotal;

            shinkokuDat.KaniAfter2023.details[1].total = shinkokuDat.Fuhyo4_1After2023.details[2].total;
            shinkokuDat.KaniAfter2023.details[1].visibleTotal = shinkokuDat.Fuhyo4_1After2023.details[2].visibleTotal;

            shinkokuDat.KaniAfter2023.details[2].total = shinkokuDat.Fuhyo4_1After2023.details[3].total;
            shinkokuDat.KaniAfter2023.details[2].visibleTotal = shinkokuDat.Fuhyo4_1After2023.details[3].visibleTotal;

            shinkokuDat.KaniAfter2023.details[3].total = shinkokuDat.Fuhyo4_1After2023.details[4].total;
            shinkokuDat.KaniAfter2023.details[3].visibleTotal = shinkokuDat.Fuhyo4_1After2023.details[4].visibleTotal;

            shinkokuDat.KaniAfter2023.details[4].total = shinkokuDat.Fuhyo4_1After2023.details[5].total;
            shinkokuDat.KaniAfter2023.details[4].visibleTotal = shinkokuDat.Fuhyo4_1After2023.details[5].visibleTotal;

            shinkokuDat.KaniAfter2023.details[5].total = shinkokuDat.Fuhyo4_1After2023.details[6].total;
            shinkokuDat.KaniAfter2023.details[5].visibleTotal = shinkokuDat.Fuhyo4_1After2023.details[6].visibleTotal;

            shinkokuDat.KaniAfter2023.details[6].total = shinkokuDat.Fuhyo4_1After2023.details[7].total;
            shinkokuDat.KaniAfter2023.details[6].visibleTotal = shinkokuDat.Fuhyo4_1After2023.details[7].visibleTotal;

            // Without transitional measures, worksheet row 9 fills row 7 when positive. Worksheet
            // row 10 fills row 8 only when it is zero or more and row 7 is not visible. With
            // transitional measures the sign of worksheet row 11 decides: a negative value goes to
            // row 7 as its absolute value (-5,000 becomes 5,000) and row 8 is zeroed and hidden;
            // otherwise row 8 gets the value after SetRound and row 7 is zeroed and hidden.
            if (!taxInfo.IsKeikaSochi)
            {
                _Sub = shinkokuDat.Fuhyo4_1After2023.details[9].total;
                if (_Sub > 0)
                {
                    shinkokuDat.KaniAfter2023.details[7].total = _Sub;
                    shinkokuDat.KaniAfter2023.details[7].SetVisibleTotal();
                }

                _Sub = shinkokuDat.Fuhyo4_1After2023.details[10].total;
                if (_Sub >= 0 && shinkokuDat.KaniAfter2023.details[7].visibleTotal == false)
                {
                    shinkokuDat.KaniAfter2023.details[8].total = _Sub;
                    shinkokuDat.KaniAfter2023.details[8].SetVisibleTotal();
                }
            }
            else
            {
                _Sub = shinkokuDat.Fuhyo4_1After2023.details[11].total;
                if (_Sub < 0)
                {
                    shinkokuDat.KaniAfter2023.details[7].total = _Sub * -1;
                    shinkokuDat.KaniAfter2023.details[7].SetVisibleTotal();
                    shinkokuDat.KaniAfter2023.details[8].total = 0;
                    shinkokuDat.KaniAfter2023.details[8].SetInvisibleTotal();
                }
                else
                {
                    shinkokuDat.KaniAfter2023.details[7].total = 0;
                    shinkokuDat.KaniAfter2023.details[7].SetInvisibleTotal();
                    _Sub = SetRound(_Sub, 2, -2);
                    shinkokuDat.KaniAfter2023.details[8].total = _Sub;
                    shinkokuDat.KaniAfter2023.details[8].SetVisibleTotal();
                }
            }

            // Rows 19 and 20 follow the same pattern as rows 7 and 8. They use worksheet rows 12
            // and 13 without transitional measures and worksheet row 15 with them.
            if (!taxInfo.IsKeikaSochi)
            {
                _Sub = shinkokuDat.Fuhyo4_1After2023.details[12].total;
                if (_Sub > 0)
                {
                    shinkokuDat.KaniAfter2023.details[19].total = _Sub;
                    shinkokuDat.KaniAfter2023.details[19].SetVisibleTotal();
                }

                _Sub = shinkokuDat.Fuhyo4_1After2023.details[13].total;
                if (_Sub >= 0 && shinkokuDat.KaniAfter2023.details[19].visibleTotal == false)
                {
                    shinkokuDat.KaniAfter2023.details[20].total = _Sub;
                    shinkokuDat.KaniAfter2023.details[20].SetVisibleTotal();
                }
            }
            else
            {
                _Sub = shinkokuDat.Fuhyo4_1After2023.details[15].total;
                if (_Sub < 0)
                {
                    shinkokuDat.KaniAfter2023.details[19].total = _Sub * -1;
                    shinkokuDat.KaniAfter2023.details[19].SetVisibleTotal();
                    shinkokuDat.KaniAfter2023.details[20].total = 0;
                    shinkokuDat.KaniAfter2023.details[20].SetInvisibleTotal();
                }
                else
                {
                    shinkokuDat.KaniAfter2023.details[19].total = 0;
                    shinkokuDat.KaniAfter2023.details[19].SetInvisibleTotal();
                    _Sub = SetRound(_Sub, 2, -2);
                    shinkokuDat.KaniAfter2023.details[20].total = _Sub;
                    shinkokuDat.KaniAfter2023.details[20].SetVisibleTotal();
                }
            }


            // Rows 21 and 22 repeat the pattern, with extra handling for interim returns and for
            // w_Sub.
            if (!taxInfo.IsKeikaSochi)
            {
                _Sub = shinkokuDat.Fuhyo4_1After2023.details[15].total;
                if (_Sub > 0)
                {
                    shinkokuDat.KaniAfter2023.details[21].total = _Sub;
                    shinkokuDat.KaniAfter2023.details[21].SetVisibleTotal();
                }

                // Without transitional measures, w_Sub comes from ZeiCalc on worksheet row 12, not
                // from row 21. When that result is positive, row 22 below stays unfilled even if
                // worksheet row 16 is zero or more.
                _Sub2 = shinkokuDat.Fuhyo4_1After2023.details[12].total;
                _Sub3 = ZeiCalc(_Sub2, 22, 78);
                if (_Sub3 > 0)
                {
                    w_Sub = _Sub3;
                }

                // For an interim return, a positive ZeiCalc result forces row 21 to a visible zero
                // and hides row 22. w_Sub still holds the ZeiCalc amount, which the interim
                // payable total subtracts later.
                if (taxInfo.IsChuukanShinkoku)
                {
                    _Sub2 = shinkokuDat.Fuhyo4_1After2023.details[12].total;
                    _Sub3 = ZeiCalc(_Sub2, 22, 78);
                    if (_Sub3 > 0)
                    {
                        shinkokuDat.KaniAfter2023.details[21].total = 0;
                        shinkokuDat.KaniAfter2023.details[21].SetVisibleTotal();
                        shinkokuDat.KaniAfter2023.details[22].SetInvisibleTotal();
                    }
                }

                _Sub = shinkokuDat.Fuhyo4_1After2023.details[16].total;
                if (_Sub >= 0 && w_Sub == 0)
                {
                    shinkokuDat.KaniAfter2023.details[22].total = _Sub;
                    shinkokuDat.KaniAfter2023.details[22].SetVisibleTotal();
                }
            }
            else
            {
                // With transitional measures, the sign of worksheet row 18 minus row 17 decides.
                // For example, 40,000 minus 50,000 gives -10,000, so row 21 and w_Sub both become
                // 10,000 and row 22 is zeroed and hidden.
                _Sub = shinkokuDat.Fuhyo4_1After2023.details[18].total - shinkokuDat.Fuhyo4_1After2023.details[17].total;
                if (_Sub < 0)
                {
                    shinkokuDat.KaniAfter2023.details[21].total = _Sub * -1;
                    shinkokuDat.KaniAfter2023.details[21].SetVisibleTotal();
                    w_Sub = _Sub * -1;

                    shinkokuDat.KaniAfter2023.details[22].total = 0;
                    shinkokuDat.KaniAfter2023.details[22].SetInvisibleTotal();

                    // For an interim return row 21 is shown as zero, but w_Sub keeps the amount
                    // for the payable total.
                    if (taxInfo.IsChuukanShinkoku)
                    {
                        if (_Sub < 0)
                        {
                            shinkokuDat.KaniAfter2023.details[21].total = 0;
                            shinkokuDat.KaniAfter2023.details[21].SetVisibleTotal();
                        }
                    }
                }
                else
                {
                    // A zero or positive difference goes through SetRound into row 22, and w_Sub
                    // stays 0.
                    shinkokuDat.KaniAfter2023.details[21].total = 0;
                    shinkokuDat.KaniAfter2023.details[21].SetInvisibleTotal();

                    _Sub = SetRound(_Sub, 2, -2);
                    shinkokuDat.KaniAfter2023.details[22].total = _Sub;
                    shinkokuDat.KaniAfter2023.details[22].SetVisibleTotal();
                }
            }


            // 税抜課税売上額
            if (taxInfo.IsUriageTumiage == false)
            {
                // Row 16 is built per rate and then summed. Here, when UseUrgTokurei is set, the
                // excluding-tax figures for 10% and reduced 8% come from CalcTokureiForFuhyo.
                // Otherwise, for each rate the Kauri values are summed, KauriSub is subtracted,
                // and the result is multiplied by 100 and divided by 110 or 108, then passed to
                // SetRound.
                TokureiOutputKani tokuKani = new TokureiOutputKani();
                if (taxInfo.UseUrgTokurei)
                {
                    // tokuKani is filled by reference. Only the Zeinuki figures of JigyoGoukei for
                    // 10% and reduced 8% are read, with UriageHenkan subtracted from Uriage.
                    CalcTokureiForFuhyo.CalcKani(this.SZeiTokureiCalcParam.TokureiUriage10DaysKani, ref tokuKani);
                    _Sub = tokuKani.JigyoGoukei.Uriage.Hyoujun10.Zeinuki;
                    _Sub2 = tokuKani.JigyoGoukei.UriageHenkan.Hyoujun10.Zeinuki;
                    _Sub -= _Sub2;

                    // For each rate, the mMenzeiUrg amount is added and the mMenzeiUrgHen amount
                    // subtracted after the conversion, so these amounts enter without the 100/110
                    // scaling.
                    _Sub += taxInfo.mMenzeiUrg10;
                    _Sub -= taxInfo.mMenzeiUrgHen10;

                    _Sub3 = tokuKani.JigyoGoukei.Uriage.Keigen8.Zeinuki;
                    _Sub4 = tokuKani.JigyoGoukei.UriageHenkan.Keigen8.Zeinuki;
                    _Sub3 -= _Sub4;

                    _Sub3 += taxInfo.mMenzeiUrg8K;
                    _Sub3 -= taxInfo.mMenzeiUrgHen8K;

                }
                else
                {
                    // Example: Kauri values of 55,000, 33,000 and 22,000 with KauriSub 0 give
                    // 110,000, and 110,000 × 100 / 110 = 100,000. Urauri values totalling 11,000
                    // give 10,000, which leaves 90,000 before the mMenzei adjustments. SetRound is
                    // applied to each converted total separately before they are combined.
                    _Sub = w_Kauri10_1 + w_Kauri10_2 + w_Kauri10_3 - w_KauriSub10;
                    _Sub = _Sub * 100 / 110;
                    _Sub = SetRound(_Sub, 2, 0);

                    _Sub2 = w_Urauri10_1 + w_Urauri10_2 + w_Urauri10_3;
                    _Sub2 = _Sub2 * 100 / 110;
                    _Sub2 = SetRound(_Sub2, 2, 0);
                    _Sub -= _Sub2;

                    _Sub += taxInfo.mMenzeiUrg10;
                    _Sub -= taxInfo.mMenzeiUrgHen10;

                    _Sub3 = w_Kauri8K_1 + w_Kauri8K_2 + w_Kauri8K_3 - w_KauriSub8K;
                    _Sub3 = _Sub3 * 100 / 108;
                    _Sub3 = SetRound(_Sub3, 2, 0);

                    _Sub4 = w_Urauri8K_1 + w_Urauri8K_2 + w_Urauri8K_3;
                    _Sub4 = _Sub4 * 100 / 108;
                    _Sub4 = SetRound(_Sub4, 2, 0);
                    _Sub3 -= _Sub4;

                    _Sub3 += taxInfo.mMenzeiUrg8K;
                    _Sub3 -= taxInfo.mMenzeiUrgHen8K;
                }

                // The 8%, 5% and 3% groups are converted only under transitional measures,
                // dividing by 108, 105 and 103. Otherwise _Sub5, _Sub7 and _Sub9 stay 0 and are
                // not added.
                if (taxInfo.IsKeikaSochi)
                {
                    _Sub5 = w_Kauri8_1 + w_Kauri8_2 + w_Kauri8_3 - w_KauriSub8;
                    _Sub5 = _Sub5 * 100 / 108;
                    _Sub5 = SetRound(_Sub5, 2, 0);

                    _Sub6 = w_Urauri8_1 + w_Urauri8_2 + w_Urauri8_3;
                    _Sub6 = _Sub6 * 100 / 108;
                    _Sub6 = SetRound(_Sub6, 2, 0);
                    _Sub5 -= _Sub6;

                    _Sub5 += taxInfo.mMenzeiUrg8;
                    _Sub5 -= taxInfo.mMenzeiUrgHen8;

                    _Sub7 = w_Kauri5_1 + w_Kauri5_2 + w_Kauri5_3 - w_KauriSub5;
                    _Sub7 = _Sub7 * 100 / 105;
                    _Sub7 = SetRound(_Sub7, 2, 0);

                    _Sub8 = w_Urauri5_1 + w_Urauri5_2 + w_Urauri5_3;
                    _Sub8 = _Sub8 * 100 / 105;
                    _Sub8 = SetRound(_Sub8, 2, 0);
                    _Sub7 -= _Sub8;

                    _Sub7 += taxInfo.mMenzeiUrg5;
                    _Sub7 -= taxInfo.mMenzeiUrgHen5;

                    _Sub9 = w_Kauri3_1 + w_Kauri3_2 + w_Kauri3_3 - w_KauriSub3;
                    _Sub9 = _Sub9 * 100 / 103;
                    _Sub9 = SetRound(_Sub9, 2, 0);

                    _Sub10 = w_Urauri3_1 + w_Urauri3_2 + w_Urauri3_3;
                    _Sub10 = _Sub10 * 100 / 103;
                    _Sub10 = SetRound(_Sub10, 2, 0);
                    _Sub9 -= _Sub10;

                    _Sub9 += taxInfo.mMenzeiUrg3;
                    _Sub9 -= taxInfo.mMenzeiUrgHen3;
                }

                // 課税売上額
                _Sub += _Sub3;
                if (taxInfo.IsKeikaSochi)
                {
                    _Sub += _Sub5;
                    _Sub += _Sub7;
                    _Sub += _Sub9;
                }

                // The per-rate results are summed and passed through SetRound once more, and
                // menzeikikanurg is added after that rounding.
                _Sub = SetRound(_Sub, 2, 0);
                _Sub += taxInfo.menzeikikanurg;

                shinkokuDat.KaniAfter2023.details[16].total = _Sub;
                shinkokuDat.KaniAfter2023.details[16].SetVisibleTotal();
            }
            else
            {
                // 課税売上額
                _Sub = (w_Kauri10_3 - w_KauriSub10) * 100 / 110;
                _Sub = SetRound(_Sub, 2, 0);

                _Sub2 = (w_Urauri10_3) * 100 / 110;
                _Sub2 = SetRound(_Sub2, 2, 0);
                _Sub -= _Sub2;
                // With IsUriageTumiage, only the third Kauri value minus KauriSub, and the third
                // Urauri value, are converted by 100/rate; the first Kauri and Urauri values are
                // added unconverted. For example, w_Kauri10_3 of 110,000 and w_Urauri10_3 of
                // 11,000 convert to 100,000 and 10,000. Then w_Kauri10_1 of 50,000 minus
                // w_Urauri10_1 of 5,000 adds 45,000, giving 135,000.
                _Sub += w_Kauri10_1 - w_Urauri10_1;

                _Sub += taxInfo.mMenzeiUrg10;
                _Sub -= taxInfo.mMenzeiUrgHen10;

                _Sub3 = (w_Kauri8K_3 - w_KauriSub8K) * 100 / 108;
                _Sub3 = SetRound(_Sub3, 2, 0);

                _Sub4 = (w_Urauri8K_3) * 100 / 108;
                _Sub4 = SetRound(_Sub4, 2, 0);
                _Sub3 -= _Sub4;
                // Reduced 8% is split the same way, dividing only the third values by 108.
                _Sub3 += w_Kauri8K_1 - w_Urauri8K_1;

                _Sub3 += taxInfo.mMenzeiUrg8K;
                _Sub3 -= taxInfo.mMenzeiUrgHen8K;

                // Under transitional measures the 8%, 5% and 3% groups follow the same split
                // between converted third values and unconverted first values.
                if (taxInfo.IsKeikaSochi)
                {
                    _Sub5 = (w_Kauri8_3 - w_KauriSub8) * 100 / 108;
                    _Sub5 = SetRound(_Sub5, 2, 0);

                    _Sub6 = (w_Urauri8_3) * 100 / 108;
                    _Sub6 = SetRound(_Sub6, 2, 0);
                    _Sub5 -= _Sub6;
                    _Sub5 += w_Kauri8_1 - w_Urauri8_1;

                    _Sub5 += taxInfo.mMenzeiUrg8;
                    _Sub5 -= taxInfo.mMenzeiUrgHen8;

                    _Sub7 = (w_Kauri5_3 - w_KauriSub5) * 100 / 105;
                    _Sub7 = SetRound(_Sub7, 2, 0);

                    _Sub8 = (w_Urauri5_3) * 100 / 105;
                    _Sub8 = SetRound(_Sub8, 2, 0);
                    _Sub7 -= _Sub8;
                    _Sub7 += w_Kauri5_1 - w_Urauri5_1;

                    _Sub7 += taxInfo.mMenzeiUrg5;
                    _Sub7 -= taxInfo.mMenzeiUrgHen5;

                    _Sub9 = (w_Kauri3_3 - w_KauriSub3) * 100 / 103;
                    _Sub9 = SetRound(_Sub9, 2, 0);

                    _Sub10 = (w_Urauri3_3) * 100 / 103;
                    _Sub10 = SetRound(_Sub10, 2, 0);
                    _Sub9 -= _Sub10;
                    _Sub9 += w_Kauri3_1 - w_Urauri3_1;

                    _Sub9 += taxInfo.mMenzeiUrg3;
                    _Sub9 -= taxInfo.mMenzeiUrgHen3;
                }

                // 課税売上額
                _Sub += _Sub3;
                if (taxInfo.IsKeikaSochi)
                {
                    _Sub += _Sub5;
                    _Sub += _Sub7;
                    _Sub += _Sub9;
                }

                // As in the other branch, the sum is rounded before menzeikikanurg is added, and
                // row 16 is shown even when the result is zero.
                _Sub = SetRound(_Sub, 2, 0);
                _Sub += taxInfo.menzeikikanurg;

                shinkokuDat.KaniAfter2023.details[16].total = _Sub;
                shinkokuDat.KaniAfter2023.details[16].SetVisibleTotal();
            }


            // 中間納付税額
            _Sub = taxInfo.mTyukanNoufu;
            // Row 9 shows the interim payment after SetRound and is hidden when that is zero. Rows
            // 10 and 11 below both read its total, which is 0 when hidden.
            _Sub = SetRound(_Sub, 2, -2);
            if (_Sub == 0)
            {
                shinkokuDat.KaniAfter2023.details[9].total = 0;
                shinkokuDat.KaniAfter2023.details[9].SetInvisibleTotal();
            }
            else
            {
                shinkokuDat.KaniAfter2023.details[9].total = _Sub;
                shinkokuDat.KaniAfter2023.details[9].SetVisibleTotal();
            }

            // 差引税額
            _Sub = shinkokuDat.KaniAfter2023.details[8].total - shinkokuDat.KaniAfter2023.details[9].total;
            // Rows 10 and 11 split row 8 minus row 9 by sign. With row 8 at 300,000 and row 9 at
            // 100,000, the difference of 200,000 goes through SetRound into row 10, and the
            // reversed difference of -200,000 hides row 11. A negative rounded difference hides
            // row 10 instead.
            _Sub = SetRound(_Sub, 2, -2);
            if (_Sub < 0)
            {
                shinkokuDat.KaniAfter2023.details[10].total = 0;
                shinkokuDat.KaniAfter2023.details[10].SetInvisibleTotal();
            }
            else
            {
                shinkokuDat.KaniAfter2023.details[10].total = _Sub;
                shinkokuDat.KaniAfter2023.details[10].SetVisibleTotal();
            }

            // 中間納付還付税額
            _Sub = shinkokuDat.KaniAfter2023.details[9].total - shinkokuDat.KaniAfter2023.details[8].total;
            // Row 11 is hidden at zero as well as below it, so when both rounded differences are
            // zero, row 10 is a visible zero and row 11 is hidden.
            _Sub = SetRound(_Sub, 2, -2);
            if (_Sub <= 0)
            {
                shinkokuDat.KaniAfter2023.details[11].total = 0;
                shinkokuDat.KaniAfter2023.details[11].SetInvisibleTotal();
            }
            else
            {
                shinkokuDat.KaniAfter2023.details[11].total = _Sub;
                shinkokuDat.KaniAfter2023.details[11].SetVisibleTotal();
            }


            // 既確定税額
            _Sub = taxInfo.mKiKakkutei;
            // Row 13 takes mKiKakkutei without rounding and is hidden when it is zero.
            if (_Sub == 0)
            {
                shinkokuDat.KaniAfter2023.details[13].total = 0;
                shinkokuDat.KaniAfter2023.details[13].SetInvisibleTotal();
            }
            else
            {
                shinkokuDat.KaniAfter2023.details[13].total = _Sub;
                shinkokuDat.KaniAfter2023.details[13].SetVisibleTotal();
            }

            // Row 14 is filled only for an amended return. When row 10 is visible, it is row 10
            // minus rows 13 and 7; when row 11 is visible, it is the negated row 11 minus rows 13
            // and 7. The second block overwrites the first if both conditions hold. For example,
            // row 10 at 500,000, row 13 at 400,000 and row 7 at 0 give 100,000 before SetRound.
            if (taxInfo.IsSyuseiShinkoku == false)
            {
                shinkokuDat.KaniAfter2023.details[14].total = 0;
                shinkokuDat.KaniAfter2023.details[14].SetInvisibleTotal();
            }
            else
            {
                if (shinkokuDat.KaniAfter2023.details[10].visibleTotal && shinkokuDat.KaniAfter2023.details[10].total >= 0)
                {
                    _Sub = shinkokuDat.KaniAfter2023.details[10].total;
                    _Sub -= shinkokuDat.KaniAfter2023.details[13].total;
                    _Sub -= shinkokuDat.KaniAfter2023.details[7].total;

                    _Sub = SetRound(_Sub, 2, -2);

                    shinkokuDat.KaniAfter2023.details[14].total = _Sub;
                    shinkokuDat.KaniAfter2023.details[14].SetVisibleTotal();
                }

                if (shinkokuDat.KaniAfter2023.details[11].visibleTotal && shinkokuDat.KaniAfter2023.details[11].total >= 0)
                {
                    _Sub = 0;
                    _Sub -= shinkokuDat.KaniAfter2023.details[11].total;
                    _Sub -= shinkokuDat.KaniAfter2023.details[13].total;
                    _Sub -= shinkokuDat.KaniAfter2023.details[7].total;

                    _Sub = SetRound(_Sub, 2, -2);

                    shinkokuDat.KaniAfter2023.details[14].total = _Sub;
                    shinkokuDat.KaniAfter2023.details[14].SetVisibleTotal();
                }
            }

            // 中間納付譲渡割額
            _Sub = taxInfo.mTyukanJoto;
            // Rows 23 to 27 mirror rows 9 to 14 for the transfer amount, with row 22 in place of
            // row 8 and row 21 in place of row 7.
            _Sub = SetRound(_Sub, 2, -2);
            if (_Sub == 0)
            {
                shinkokuDat.KaniAfter2023.details[23].total = 0;
                shinkokuDat.KaniAfter2023.details[23].SetInvisibleTotal();
            }
            else
            {
                shinkokuDat.KaniAfter2023.details[23].total = _Sub;
                shinkokuDat.KaniAfter2023.details[23].SetVisibleTotal();
            }

            // 納付譲渡割額
            _Sub = shinkokuDat.KaniAfter2023.details[22].total - shinkokuDat.KaniAfter2023.details[23].total;
            _Sub = SetRound(_Sub, 2, -2);
            if (_Sub < 0)
            {
                shinkokuDat.KaniAfter2023.details[24].total = 0;
                shinkokuDat.KaniAfter2023.details[24].SetInvisibleTotal();
            }
            else
            {
                shinkokuDat.KaniAfter2023.details[24].total = _Sub;
                shinkokuDat.KaniAfter2023.details[24].SetVisibleTotal();
            }

            // 中間納付還付譲渡割額
            _Sub = shinkokuDat.KaniAfter2023.details[23].total - shinkokuDat.KaniAfter2023.details[22].total;
            // Unlike row 11, the sign test for row 25 is made on the unrounded difference, and
            // SetRound is applied only when that difference is positive.
            if (_Sub <= 0)
            {
                shinkokuDat.KaniAfter2023.details[25].total = 0;
                shinkokuDat.KaniAfter2023.details[25].SetInvisibleTotal();
            }
            else
            {
                _Sub = SetRound(_Sub, 2, -2);
                shinkokuDat.KaniAfter2023.details[25].total = _Sub;
                shinkokuDat.KaniAfter2023.details[25].SetVisibleTotal();
            }

            // 既確定譲渡割額
            _Sub = taxInfo.mKikakuteiJoto;
            if (_Sub == 0)
            {
                shinkokuDat.KaniAfter2023.details[26].total = 0;
                shinkokuDat.KaniAfter2023.details[26].SetInvisibleTotal();
            }
            else
            {
                shinkokuDat.KaniAfter2023.details[26].total = _Sub;
                shinkokuDat.KaniAfter2023.details[26].SetVisibleTotal();
            }


            if (taxInfo.IsSyuseiShinkoku == false)
            {
                shinkokuDat.KaniAfter2023.details[27].total = 0;
                shinkokuDat.KaniAfter2023.details[27].SetInvisibleTotal();
            }
            else
            {
                if (shinkokuDat.KaniAfter2023.details[24].visibleTotal && shinkokuDat.KaniAfter2023.details[24].total >= 0)
                {
                    _Sub = shinkokuDat.KaniAfter2023.details[24].total;
                    _Sub -= shinkokuDat.KaniAfter2023.details[26].total;
                    _Sub -= shinkokuDat.KaniAfter2023.details[21].total;

                    _Sub = SetRound(_Sub, 2, -2);

                    shinkokuDat.KaniAfter2023.details[27].total = _Sub;
                    shinkokuDat.KaniAfter2023.details[27].SetVisibleTotal();
                }

                // The refund case of row 27 requires row 25 to be strictly positive, while the
                // matching case of row 14 accepts row 11 at zero or more.
                if (shinkokuDat.KaniAfter2023.details[25].visibleTotal && shinkokuDat.KaniAfter2023.details[25].total > 0)
                {
                    _Sub = 0;
                    _Sub -= shinkokuDat.KaniAfter2023.details[25].total;
                    _Sub -= shinkokuDat.KaniAfter2023.details[26].total;
                    _Sub -= shinkokuDat.KaniAfter2023.details[21].total;

                    _Sub = SetRound(_Sub, 2, -2);

                    shinkokuDat.KaniAfter2023.details[27].total = _Sub;
                    shinkokuDat.KaniAfter2023.details[27].SetVisibleTotal();
                }
            }


            // 納付対象額
            if (taxInfo.IsSyuseiShinkoku == false)
            {
                // For an original return, row 29 is rows 10 and 24 minus rows 7, 11, 21 and 25,
                // with hidden rows counted at their stored totals. For example, 200,000 + 50,000 −
                // 0 gives 250,000, and no lower limit applies.
                _Sub = shinkokuDat.KaniAfter2023.details[10].total + shinkokuDat.KaniAfter2023.details[24].total;
                _Sub -= shinkokuDat.KaniAfter2023.details[7].total + shinkokuDat.KaniAfter2023.details[11].total + shinkokuDat.KaniAfter2023.details[21].total + shinkokuDat.KaniAfter2023.details[25].total;
                // An interim return recomputes the amount from visible rows only. It subtracts
                // w_Sub in place of row 21, which the interim handling above may have set to zero,
                // and floors the result at 0.
                if (taxInfo.IsChuukanShinkoku)
                {
                    _Sub = 0;
                    if (shinkokuDat.KaniAfter2023.details[10].visibleTotal)
                    {
                        _Sub += shinkokuDat.KaniAfter2023.details[10].total;
                    }
                    if (shinkokuDat.KaniAfter2023.details[24].visibleTotal)
                    {
                        _Sub += shinkokuDat.KaniAfter2023.details[24].total;
                    }
                    if (shinkokuDat.KaniAfter2023.details[7].visibleTotal)
                    {
                        _Sub -= shinkokuDat.KaniAfter2023.details[7].total;
                    }
                    if (shinkokuDat.KaniAfter2023.details[11].visibleTotal)
                    {
                        _Sub -= shinkokuDat.KaniAfter2023.details[11].total;
                    }
                    _Sub -= w_Sub;
                    if (shinkokuDat.KaniAfter2023.details[25].visibleTotal)
                    {
                        _Sub -= shinkokuDat.KaniAfter2023.details[25].total;
                    }
                    if (_Sub < 0)
                    {
                        _Sub = 0;
                    }
                }
            }
            else
            {
                // For an amended return, row 29 is the sum of the amended differences in rows 14
                // and 27.
                _Sub = shinkokuDat.KaniAfter2023.details[14].total + shinkokuDat.KaniAfter2023.details[27].total;
            }

            shinkokuDat.KaniAfter2023.details[29].total = _Sub;
            shinkokuDat.KaniAfter2023.details[29].SetVisibleTotal();

            // Row 17 always stores mKijunUrg but is shown only when that value is nonzero.
            _Sub = taxInfo.mKijunUrg;
            shinkokuDat.KaniAfter2023.details[17].total = _Sub;
            if (_Sub != 0)
            {
                shinkokuDat.KaniAfter2023.details[17].SetVisibleTotal();
            }
            else
            {
                shinkokuDat.KaniAfter2023.details[17].SetInvisibleTotal();
            }

            // 2割特例による納付税額計算
            if (taxInfo.IsNiwari)
            {
                // CalcFuhyo6 runs while kazeiKbn is still 2 and keikaFlg is 0. The saved values
                // are restored only afterwards, and row 16 computed above is then zeroed and
                // hidden.
                CalcFuhyo6(taxInfo, shinkokuDat);
                // 簡易課税二割特例計算の設定を元に戻す
                taxInfo.kazeiKbn = wk_KazeiKbnSave;
                taxInfo.keikaFlg = wk_KeikaFlg;

                shinkokuDat.KaniAfter2023.details[16].total = 0;
                shinkokuDat.KaniAfter2023.details[16].SetInvisibleTotal();
            }
        }
    }
}
