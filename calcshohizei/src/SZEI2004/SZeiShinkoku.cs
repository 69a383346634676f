/*
 * Fills the general-method report page (IppanAfter2018) of a consumption tax return. It copies and
 * combines totals from the Fuhyo1_1After2018 and Fuhyo2_1After2018 schedules with the interim,
 * already-assessed and base amounts held in SZeiCondInfo. CalcIppan clears the report, fixes the
 * row titles, applies the tokurei amounts and runs CalcFuhyo1 and CalcFuhyo1_3. It then derives
 * each row in a fixed order, because later rows read the totals and visibility flags of earlier
 * ones. Each row is shown or hidden through SetVisibleTotal/SetInvisibleTotal beside its total,
 * and the branches depend on IsKeikaSochi, IsChuukanShinkoku and IsSyuseiShinkoku.
 */
using calcshohizei.Common;
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2004
{
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        /// <summary>
        /// Index constants in two groups of three (0–2 and 4–6), with 3 between them; CalcIppan
        /// below indexes details with literal numbers rather than these.
        /// </summary>
        private const int KAZ_URI_NUKI = 0;
        private const int KAZ_URI_ZEI = 1;
        private const int KAZ_URI_KOMI = 2;

        private const int ITAKU_TESU = 3;

        private const int KAZ_URI_HEN_NUKI = 4;
        private const int KAZ_URI_HEN_ZEI = 5;
        private const int KAZ_URI_HEN_KOMI = 6;

        public SZeiShinkoku() { }

        /// <summary>
        /// Chains to the parameterless constructor, then keeps tokureiParam in
        /// SZeiTokureiCalcParam. CalcIppan hands it to CalcTokureiHelper.SetTokureiKin before the
        /// schedules are calculated.
        /// </summary>
        internal SZeiShinkoku(SZeiTokureiCalcParameter tokureiParam)
            : this()
        {
            this.SZeiTokureiCalcParam = tokureiParam;
        }

        /// <summary>
        /// A value flagged inputVal is left as entered. Otherwise shire_kojo_zei is recomputed by
        /// GetShiireKojoZei, which also receives this instance's enableShohizeiKanpu flag.
        /// </summary>
        protected override void SetShiireKojo(SZeiCondInfo taxInfo, SZeiReportBase zAdr, S_SHIIREKOJO shiireKojo)
        {
            if (!shiireKojo.inputVal)
                shiireKojo.shire_kojo_zei = GetShiireKojoZei(taxInfo, zAdr, this.enableShohizeiKanpu);
        }

        internal override void CalcIppan(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
        {
            // wSyotoku holds an amount that stands in for row 21 in the interim-return total at
            // the end. When it is nonzero without IsKeikaSochi, it also stops row 22 from being
            // filled. It stays 0 unless the row 21/22 branches set it.
            decimal wSyotoku;
            decimal wZeiGaku;

            wSyotoku = 0;
            wZeiGaku = 0;

            // Set false on every call; nothing below sets it again.
            shinkokuDat.l_bHonhyouKakko17 = false;

            // Runs before any row is set. The visibleTotal tests on rows 7 and 19 below read
            // whatever state is left at that point.
            ClearReportArea(shinkokuDat);
            CorrectReportRowTitleForIppan(shinkokuDat as SZeiReport, taxInfo);

            // Applied before the schedule calculations are called.
            CalcTokureiHelper.SetTokureiKin(taxInfo, this.SZeiTokureiCalcParam);

            // Everything below reads totals from Fuhyo1_1After2018 and Fuhyo2_1After2018, so these
            // two calls come first.
            this.CalcFuhyo1(taxInfo, shinkokuDat);
            this.CalcFuhyo1_3(taxInfo, shinkokuDat); 

            #region 一般用
            // Rows 16 and 17 take Fuhyo2_1After2018 rows 3 and 6 unchanged.
            wZeiGaku = shinkokuDat.Fuhyo2_1After2018.details[3].total;
            shinkokuDat.IppanAfter2018.details[16].total = wZeiGaku;
            shinkokuDat.IppanAfter2018.details[16].SetVisibleTotal();
            wZeiGaku = shinkokuDat.Fuhyo2_1After2018.details[6].total;
            shinkokuDat.IppanAfter2018.details[17].total = wZeiGaku;
            shinkokuDat.IppanAfter2018.details[17].SetVisibleTotal();

            // Rows 0–6 copy Fuhyo1_1After2018 rows 0, 3, 4, 5, 6, 9 and 10 one for one, with no
            // rounding.
            shinkokuDat.IppanAfter2018.details[0].total = shinkokuDat.Fuhyo1_1After2018.details[0].total;
            shinkokuDat.IppanAfter2018.details[0].SetVisibleTotal();

            shinkokuDat.IppanAfter2018.details[1].total = shinkokuDat.Fuhyo1_1After2018.details[3].total;
            shinkokuDat.IppanAfter2018.details[1].SetVisibleTotal();

            shinkokuDat.IppanAfter2018.details[2].total = shinkokuDat.Fuhyo1_1After2018.details[4].total;
            shinkokuDat.IppanAfter2018.details[2].SetVisibleTotal();

            shinkokuDat.IppanAfter2018.details[3].total = shinkokuDat.Fuhyo1_1After2018.details[5].total;
            shinkokuDat.IppanAfter2018.details[3].SetVisibleTotal();

            shinkokuDat.IppanAfter2018.details[4].total = shinkokuDat.Fuhyo1_1After2018.details[6].total;
            shinkokuDat.IppanAfter2018.details[4].SetVisibleTotal();

            shinkokuDat.IppanAfter2018.details[5].total = shinkokuDat.Fuhyo1_1After2018.details[9].total;
            shinkokuDat.IppanAfter2018.details[5].SetVisibleTotal();

            shinkokuDat.IppanAfter2018.details[6].total = shinkokuDat.Fuhyo1_1After2018.details[10].total;
            shinkokuDat.IppanAfter2018.details[6].SetVisibleTotal();

            // Rows 7 and 8 carry a figure on one side only. Without IsKeikaSochi they come from
            // two separate schedule rows, 12 and 13. Row 8 is skipped whenever row 7 is visible,
            // and it is not passed through SetRound in this branch.
            if (!taxInfo.IsKeikaSochi)
            {
                wZeiGaku = shinkokuDat.Fuhyo1_1After2018.details[12].total;
                if (wZeiGaku > 0)
                {
                    shinkokuDat.IppanAfter2018.details[7].total = wZeiGaku;
                    shinkokuDat.IppanAfter2018.details[7].SetVisibleTotal();
                }
                wZeiGaku = shinkokuDat.Fuhyo1_1After2018.details[13].total;
                if (wZeiGaku >= 0 && shinkokuDat.IppanAfter2018.details[7].visibleTotal != true)
                {
                    shinkokuDat.IppanAfter2018.details[8].total = wZeiGaku;
                    shinkokuDat.IppanAfter2018.details[8].SetVisibleTotal();
                }
            }
            else
            {
                // With IsKeikaSochi, one net figure (schedule row 14) is split by sign. For
                // example, -12345 puts 12345 in row 7 (shown) and 0 in row 8 (hidden). A value of
                // 12345 instead hides row 7 and puts SetRound(12345, 2, -2) in row 8.
                wZeiGaku = shinkokuDat.Fuhyo1_1After2018.details[14].total;
                if (wZeiGaku < 0)
                {
                    wZeiGaku = wZeiGaku * -1;
                    shinkokuDat.IppanAfter2018.details[7].total = wZeiGaku;
                    shinkokuDat.IppanAfter2018.details[7].SetVisibleTotal();

                    shinkokuDat.IppanAfter2018.details[8].total = 0;
                    shinkokuDat.IppanAfter2018.details[8].SetInvisibleTotal();
                }
                else
                {
                    shinkokuDat.IppanAfter2018.details[7].total = 0;
                    shinkokuDat.IppanAfter2018.details[7].SetInvisibleTotal();

                    wZeiGaku = SetRound(wZeiGaku, 2, -2);
                    shinkokuDat.IppanAfter2018.details[8].total = wZeiGaku;
                    shinkokuDat.IppanAfter2018.details[8].SetVisibleTotal();
                }
            }

            // Rows 19 and 20 repeat the same pattern from schedule rows 15 and 16, or from the net
            // row 18 with IsKeikaSochi. Unlike row 8, row 20 is passed through SetRound before its
            // sign test.
            if (!taxInfo.IsKeikaSochi)
            {
                wZeiGaku = shinkokuDat.Fuhyo1_1After2018.details[15].total;
                if (wZeiGaku > 0)
                {
                    shinkokuDat.IppanAfter2018.details[19].total = wZeiGaku;
                    shinkokuDat.IppanAfter2018.details[19].SetVisibleTotal();
                }
                wZeiGaku = shinkokuDat.Fuhyo1_1After2018.details[16].total;
                wZeiGaku = SetRound(wZeiGaku, 2, -2);
                if (wZeiGaku >= 0 && shinkokuDat.IppanAfter2018.details[19].visibleTotal != true)
                {
                    shinkokuDat.IppanAfter2018.details[20].total = wZeiGaku;
                    shinkokuDat.IppanAfter2018.details[20].SetVisibleTotal();
                }
            }
            else
            {
                wZeiGaku = shinkokuDat.Fuhyo1_1After2018.details[18].total;
                if (wZeiGaku < 0)
                {
                    shinkokuDat.IppanAfter2018.details[19].total = wZeiGaku * -1;
                    shinkokuDat.IppanAfter2018.details[19].SetVisibleTotal();

                    shinkokuDat.IppanAfter2018.details[20].total = 0;
                    shinkokuDat.IppanAfter2018.details[20].SetInvisibleTotal();
                }
                else
                {
                    shinkokuDat.IppanAfter2018.details[19].total = 0;
                    shinkokuDat.IppanAfter2018.details[19].SetInvisibleTotal();

                    wZeiGaku = SetRound(wZeiGaku, 2, -2);
                    shinkokuDat.IppanAfter2018.details[20].total = wZeiGaku;
                    shinkokuDat.IppanAfter2018.details[20].SetVisibleTotal();
                }
            }

            // Rows 21 and 22 follow the pattern again. Row 21 comes from schedule row 18, and an
            // amount is also kept in wSyotoku for the final total.
            if (!taxInfo.IsKeikaSochi)
            {
                wZeiGaku = shinkokuDat.Fuhyo1_1After2018.details[18].total;
                if (wZeiGaku > 0)
                {
                    shinkokuDat.IppanAfter2018.details[21].total = wZeiGaku;
                    shinkokuDat.IppanAfter2018.details[21].SetVisibleTotal();

                }
                else
                {
                    shinkokuDat.IppanAfter2018.details[21].total = 0;
                    shinkokuDat.IppanAfter2018.details[21].SetInvisibleTotal();
                }
                // A positive ZeiCalc result on schedule row 15 (with 22 and 78) is kept in
                // wSyotoku. It later blocks row 22 and takes row 21's place in the interim-return
                // total.
                var d = ZeiCalc(shinkokuDat.Fuhyo1_1After2018.details[15].total, 22, 78);
                if (d > 0)
                {
                    wSyotoku = d;
                }
                // On an interim return, a positive value of the same ZeiCalc call leaves row 21
                // shown as 0 and hides row 22, so the amount survives only in wSyotoku.
                if (taxInfo.IsChuukanShinkoku == true)
                {
                    d = ZeiCalc(shinkokuDat.Fuhyo1_1After2018.details[15].total, 22, 78);
                    if (d > 0)
                    {
                        shinkokuDat.IppanAfter2018.details[21].total = 0;
                        shinkokuDat.IppanAfter2018.details[21].SetVisibleTotal();
                        shinkokuDat.IppanAfter2018.details[22].SetInvisibleTotal();
                    }

                }
                wZeiGaku = shinkokuDat.Fuhyo1_1After2018.details[19].total;
                wZeiGaku = SetRound(wZeiGaku, 2, -2);
                // Row 22 is filled only when wSyotoku stayed 0, that is, when ZeiCalc gave nothing
                // positive.
                if (wZeiGaku >= 0 && wSyotoku == 0)
                {
                    shinkokuDat.IppanAfter2018.details[22].total = wZeiGaku;
                    shinkokuDat.IppanAfter2018.details[22].SetVisibleTotal();
                }
            }
            else
            {
                // The net is schedule row 21 minus row 20. For example, 3000 - 5000 = -2000 puts
                // 2000 in row 21 and in wSyotoku, and hides row 22.
                wZeiGaku = shinkokuDat.Fuhyo1_1After2018.details[21].total - shinkokuDat.Fuhyo1_1After2018.details[20].total;
                if (wZeiGaku < 0)
                {
                    shinkokuDat.IppanAfter2018.details[21].total = wZeiGaku * -1;
                    shinkokuDat.IppanAfter2018.details[21].SetVisibleTotal();

                    wSyotoku = wZeiGaku * -1;
                    shinkokuDat.IppanAfter2018.details[22].total = 0;
                    shinkokuDat.IppanAfter2018.details[22].SetInvisibleTotal();

                    // On an interim return row 21 is shown as 0, which leaves the amount only in
                    // wSyotoku for the final total.
                    if (taxInfo.IsChuukanShinkoku == true && wZeiGaku < 0)
                    {
                        shinkokuDat.IppanAfter2018.details[21].total = 0;
                        shinkokuDat.IppanAfter2018.details[21].SetVisibleTotal();
                    }
                }
                else
                {
                    shinkokuDat.IppanAfter2018.details[21].total = 0;
                    shinkokuDat.IppanAfter2018.details[21].SetInvisibleTotal();

                    wZeiGaku = SetRound(wZeiGaku, 2, -2);
                    shinkokuDat.IppanAfter2018.details[22].total = wZeiGaku;
                    shinkokuDat.IppanAfter2018.details[22].SetVisibleTotal();
                }
            }
            #endregion 

            #region 中間申告納付税額
            // A zero interim amount hides row 9. The rounded value is what rows 10 and 11
            // subtract.
            wZeiGaku = taxInfo.mTyukanNoufu;
            wZeiGaku = SetRound(wZeiGaku, 2, -2);
            if (wZeiGaku == 0)
            {
                shinkokuDat.IppanAfter2018.details[9].SetInvisibleTotal();
                shinkokuDat.IppanAfter2018.details[9].total = 0;
            }
            else
            {
                shinkokuDat.IppanAfter2018.details[9].SetVisibleTotal();
                shinkokuDat.IppanAfter2018.details[9].total = wZeiGaku;
            }
            #endregion
            #region 差引
            // Rows 10 and 11 split row 8 minus row 9 by sign, after SetRound. For example, row 8 =
            // 300000 and row 9 = 500000 hide row 10 and put 200000 in row 11. When the two are
            // equal, row 10 shows 0 and row 11 is hidden.
            wZeiGaku = shinkokuDat.IppanAfter2018.details[8].total - shinkokuDat.IppanAfter2018.details[9].total;
            wZeiGaku = SetRound(wZeiGaku, 2, -2);
            if (wZeiGaku < 0)
            {
                shinkokuDat.IppanAfter2018.details[10].SetInvisibleTotal();
                shinkokuDat.IppanAfter2018.details[10].total = 0;
            }
            else
            {
                shinkokuDat.IppanAfter2018.details[10].SetVisibleTotal();
                shinkokuDat.IppanAfter2018.details[10].total = wZeiGaku;
            }
            #endregion
            #region 中間申告で納付すべき税額

            wZeiGaku = shinkokuDat.IppanAfter2018.details[9].total - shinkokuDat.IppanAfter2018.details[8].total;
            wZeiGaku = SetRound(wZeiGaku, 2, -2);
            if (wZeiGaku <= 0)
            {
                shinkokuDat.IppanAfter2018.details[11].SetInvisibleTotal();
                shinkokuDat.IppanAfter2018.details[11].total = 0;
            }
            else
            {
                shinkokuDat.IppanAfter2018.details[11].SetVisibleTotal();
                shinkokuDat.IppanAfter2018.details[11].total = wZeiGaku;
            }
            #endregion
            #region 既確定税額
            // Row 13 takes mKiKakkutei without SetRound, and a zero value hides it.
            wZeiGaku = taxInfo.mKiKakkutei;
            if (wZeiGaku == 0)
            {
                shinkokuDat.IppanAfter2018.details[13].SetInvisibleTotal();
                shinkokuDat.IppanAfter2018.details[13].total = 0;
            }
            else
            {
                shinkokuDat.IppanAfter2018.details[13].SetVisibleTotal();
                shinkokuDat.IppanAfter2018.details[13].total = wZeiGaku;
            }
            #endregion
            // Row 14 is filled only for an amended return. From a visible row 10 it is row 10 -
            // row 13 - row 7. From a visible positive row 11 it is -row 11 - row 13 - row 7. The
            // second block overwrites the first if both apply, and the result can be negative.
            if (taxInfo.IsSyuseiShinkoku == false)
            {
                shinkokuDat.IppanAfter2018.details[14].SetInvisibleTotal();
                shinkokuDat.IppanAfter2018.details[14].total = 0;
            }
            else
            {
                if ((shinkokuDat.IppanAfter2018.details[10].visibleTotal == true)
                    && (shinkokuDat.IppanAfter2018.details[10].total >= 0))
                {
                    shinkokuDat.IppanAfter2018.details[14].SetVisibleTotal();
                    wZeiGaku = shinkokuDat.IppanAfter2018.details[10].total - shinkokuDat.IppanAfter2018.details[13].total;
                    wZeiGaku = wZeiGaku - shinkokuDat.IppanAfter2018.details[7].total;
                    wZeiGaku = SetRound(wZeiGaku, 2, -2);
                    shinkokuDat.IppanAfter2018.details[14].total = wZeiGaku;
                    shinkokuDat.IppanAfter2018.details[14].SetVisibleTotal();
                }
                if ((shinkokuDat.IppanAfter2018.details[11].visibleTotal == true)
                    && (shinkokuDat.IppanAfter2018.details[11].total > 0))
                {
                    shinkokuDat.IppanAfter2018.details[14].SetVisibleTotal();
                    wZeiGaku = 0;
                    wZeiGaku = wZeiGaku - shinkokuDat.IppanAfter2018.details[11].total;
                    wZeiGaku = wZeiGaku - shinkokuDat.IppanAfter2018.details[13].total;
                    wZeiGaku = wZeiGaku - shinkokuDat.IppanAfter2018.details[7].total;
                    wZeiGaku = SetRound(wZeiGaku, 2, -2);
                    shinkokuDat.IppanAfter2018.details[14].total = wZeiGaku;
                    shinkokuDat.IppanAfter2018.details[14].SetVisibleTotal();
                }
            }
            #region 中間申告における地方消費税の額
            // Rows 23 to 27 repeat rows 9 to 14 for the local consumption tax side, with row 22 in
            // place of row 8 and row 21 in place of row 7.
            wZeiGaku = taxInfo.mTyukanJoto;
            wZeiGaku = SetRound(wZeiGaku, 2, -2);
            if (wZeiGaku == 0)
            {
                shinkokuDat.IppanAfter2018.details[23].SetInvisibleTotal();
                shinkokuDat.IppanAfter2018.details[23].total = wZeiGaku;
            }
            else
            {
                shinkokuDat.IppanAfter2018.details[23].SetVisibleTotal();
                shinkokuDat.IppanAfter2018.details[23].total = wZeiGaku;
            }
            #endregion
            #region 差引
            // The sign test here comes before SetRound, whereas rows 10 and 11 are passed through
            // SetRound before their test.
            wZeiGaku = shinkokuDat.IppanAfter2018.details[22].total - shinkokuDat.IppanAfter2018.details[23].total;
            if (wZeiGaku < 0)
            {
                shinkokuDat.IppanAfter2018.details[24].SetInvisibleTotal();
                shinkokuDat.IppanAfter2018.details[24].total = 0;
            }
            else
            {
                wZeiGaku = SetRound(wZeiGaku, 2, -2);
                shinkokuDat.IppanAfter2018.details[24].SetVisibleTotal();
                shinkokuDat.IppanAfter2018.details[24].total = wZeiGaku;
            }
            #endregion
            #region 中間申告で納付すべき額
            wZeiGaku = shinkokuDat.IppanAfter2018.details[23].total - shinkokuDat.IppanAfter2018.details[22].total;
            if (wZeiGaku <= 0)
            {
                shinkokuDat.IppanAfter2018.details[25].SetInvisibleTotal();
                shinkokuDat.IppanAfter2018.details[25].total = 0;
            }
            else
            {
                wZeiGaku = SetRound(wZeiGaku, 2, -2);
                shinkokuDat.IppanAfter2018.details[25].SetVisibleTotal();
                shinkokuDat.IppanAfter2018.details[25].total = wZeiGaku;
            }
            #endregion
            #region 既確定地方消費税額

            // Row 26 stores mKikakuteiJoto as it is, even when zero; only its visibility depends
            // on the value.
            wZeiGaku = taxInfo.mKikakuteiJoto;
            shinkokuDat.IppanAfter2018.details[26].total = wZeiGaku;

            if (wZeiGaku == 0)
            {
                shinkokuDat.IppanAfter2018.details[26].SetInvisibleTotal();
            }
            else
            {
                shinkokuDat.IppanAfter2018.details[26].SetVisibleTotal();
            }
            #endregion


            // The amended-return difference for this side mirrors row 14. It is row 24 - row 26 -
            // row 21 from a visible row 24, or -row 25 - row 26 - row 21 from a visible positive
            // row 25.
            if (taxInfo.IsSyuseiShinkoku == false)
            {
                shinkokuDat.IppanAfter2018.details[27].SetInvisibleTotal();
                shinkokuDat.IppanAfter2018.details[27].total = 0;
            }
            else
            {
                if ((shinkokuDat.IppanAfter2018.details[24].visibleTotal == true)
                    && (shinkokuDat.IppanAfter2018.details[24].total >= 0))
                {
                    shinkokuDat.IppanAfter2018.details[27].SetVisibleTotal();
                    wZeiGaku = shinkokuDat.IppanAfter2018.details[24].total - shinkokuDat.IppanAfter2018.details[26].total;
                    wZeiGaku = wZeiGaku - shinkokuDat.IppanAfter2018.details[21].total;
                    wZeiGaku = SetRound(wZeiGaku, 2, -2);
                    shinkokuDat.IppanAfter2018.details[27].total = wZeiGaku;
                    shinkokuDat.IppanAfter2018.details[27].SetVisibleTotal();

                }
                if ((shinkokuDat.IppanAfter2018.details[25].visibleTotal == true)
                    && (shinkokuDat.IppanAfter2018.details[25].total > 0))
                {
                    shinkokuDat.IppanAfter2018.details[27].SetVisibleTotal();

                    wZeiGaku = 0;
                    wZeiGaku = wZeiGaku - shinkokuDat.IppanAfter2018.details[25].total;
                    wZeiGaku = wZeiGaku - shinkokuDat.IppanAfter2018.details[26].total;
                    wZeiGaku = wZeiGaku - shinkokuDat.IppanAfter2018.details[21].total;
                    wZeiGaku = SetRound(wZeiGaku, 2, -2);
                    shinkokuDat.IppanAfter2018.details[27].total = wZeiGaku;
                    shinkokuDat.IppanAfter2018.details[27].SetVisibleTotal();

                }
            }
            // On a non-amended return, row 29 is row 10 + row 24 - row 7 - row 11 - row 21 - row
            // 25, read whatever each row's visibility.
            if (taxInfo.IsSyuseiShinkoku == false)
            {
                wZeiGaku = shinkokuDat.IppanAfter2018.details[10].total + shinkokuDat.IppanAfter2018.details[24].total;
                wZeiGaku = wZeiGaku - shinkokuDat.IppanAfter2018.details[7].total - shinkokuDat.IppanAfter2018.details[11].total - shinkokuDat.IppanAfter2018.details[21].total - shinkokuDat.IppanAfter2018.details[25].total;
                // An interim return rebuilds the total from visible rows only and subtracts
                // wSyotoku in place of row 21, which was zeroed above. It then clamps at 0: row 10
                // = 0, row 24 = 0 and wSyotoku = 5000 give -5000, stored as 0.
                if (taxInfo.IsChuukanShinkoku == true)
                {

                    wZeiGaku = 0;

                    if (shinkokuDat.IppanAfter2018.details[10].visibleTotal == true)
                        wZeiGaku = wZeiGaku + shinkokuDat.IppanAfter2018.details[10].total;
                    if (shinkokuDat.IppanAfter2018.details[24].visibleTotal == true)
                        wZeiGaku = wZeiGaku + shinkokuDat.IppanAfter2018.details[24].total;
                    if (shinkokuDat.IppanAfter2018.details[7].visibleTotal == true)
                        wZeiGaku = wZeiGaku - shinkokuDat.IppanAfter2018.details[7].total;
                    if (shinkokuDat.IppanAfter2018.details[11].visibleTotal == true)
                        wZeiGaku = wZeiGaku - shinkokuDat.IppanAfter2018.details[11].total;

                    wZeiGaku = wZeiGaku - wSyotoku;
                    if (shinkokuDat.IppanAfter2018.details[25].visibleTotal == true)
                        wZeiGaku = wZeiGaku - shinkokuDat.IppanAfter2018.details[25].total;

                    if (wZeiGaku < 0)
                        wZeiGaku = 0;
                }
            }
            else
            {
                // An amended return sums the two difference rows, 14 and 27.
                wZeiGaku = shinkokuDat.IppanAfter2018.details[14].total + shinkokuDat.IppanAfter2018.details[27].total;

            }

            // Row 29 is always shown, even when its total is 0 or negative.
            shinkokuDat.IppanAfter2018.details[29].SetVisibleTotal();
            shinkokuDat.IppanAfter2018.details[29].total = wZeiGaku;
            // Row 31 carries mKijunUrg unchanged and is shown only when that value is nonzero.
            shinkokuDat.IppanAfter2018.details[31].total = taxInfo.mKijunUrg;

            if (taxInfo.mKijunUrg != 0)
                shinkokuDat.IppanAfter2018.details[31].SetVisibleTotal();

            else
                shinkokuDat.IppanAfter2018.details[31].SetInvisibleTotal();
        } 

    }
}
