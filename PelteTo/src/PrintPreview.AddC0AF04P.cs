/*
 * Splits the rows held in lstC0AF14P, lstC0AF24P and lstC0AF34P into pages and appends one C0AF04P
 * per page to lstC0AF04P. The page count comes from whichever list needs the most pages at its own
 * rows-per-page limit. Before any page is built, each of the three lists is padded with rows whose
 * fields are all empty strings, until it holds exactly pages × its limit rows. Each page then
 * copies fields from eight rows of the first list and three rows each of the other two. The
 * padding stays in the source lists, and lstC0AF04P is only appended to here.
 */
using System.Windows.Forms;

namespace PelteTo
{
    public partial class PrintPreview : Form
    {
        #region │ Add C0AF04T │
        /// <summary>
        /// The three arguments are the rows-per-page limits of lstC0AF14P, lstC0AF24P and
        /// lstC0AF34P, in that order, and each one is used as a divisor. A zero limit throws
        /// DivideByZeroException at the integer divisions just below. Those divisions run before
        /// the empty-data check, so it throws even when all three lists are empty. Limits below 8,
        /// 3 and 3 let the fixed row offsets of the last page run past the padded end of a list,
        /// because the page reads below always take eight, three and three rows.
        /// </summary>
        public void AddC0AF04P(int nF17T_MaxLineCnt, int nF18T_MaxLineCnt, int nF19T_MaxLineCnt)
        {
            //ページ数
            int count17 = lstC0AF14P.Count / nF17T_MaxLineCnt;
            // Floor for lstC0AF24P. Branch two adds one when a partial page is left: 7 rows at a
            // limit of 3 give 2 here and 3 there.
            int count18 = lstC0AF24P.Count / nF18T_MaxLineCnt;
            // Floor for lstC0AF34P. For example, 4 rows at a limit of 3 give 1 here, and the final
            // branch raises that to 2.
            int count19 = lstC0AF34P.Count / nF19T_MaxLineCnt;

            //データが無い場合は処理しない
            if (lstC0AF14P.Count == 0 && lstC0AF24P.Count == 0 && lstC0AF34P.Count == 0)
            {
                // Nothing is appended to any list on this path. When only some lists are empty,
                // processing continues. Each empty list is later filled entirely with blank rows
                // up to the chosen page count, so every page still finds all the rows it reads.
                return;
            }


            //破線用ページ数
            if ((float)lstC0AF14P.Count / (float)nF17T_MaxLineCnt >= (float)lstC0AF24P.Count / (float)nF18T_MaxLineCnt &&
                (float)lstC0AF14P.Count / (float)nF17T_MaxLineCnt >= (float)lstC0AF34P.Count / (float)nF19T_MaxLineCnt)
            {
                // Reached when lstC0AF14P has the highest rows-to-limit ratio, ties included, so
                // it sets the page count. Floats are compared because integer division would rank
                // 9 rows and 15 rows at a limit of 8 equally, as one page each. Example with
                // limits 8, 3, 3 and counts 17, 5, 4: the ratios 2.125, 1.67 and 1.33 pick this
                // branch. Here div, the number of rows on the partial last page, is 17 % 8 = 1.
                int div = lstC0AF14P.Count % nF17T_MaxLineCnt;
                if (div > 0)
                {
                    // Rounds up to cover the partial page: 17 / 8 + 1 = 3. When div is 0 the rows
                    // fill whole pages exactly. For example, 16 rows stay at 2 pages, and count17
                    // keeps the value computed at the top.
                    count17 = lstC0AF14P.Count / nF17T_MaxLineCnt + 1;
                }
                // Counts are never negative, so div is never negative and this test matches the
                // one above. It skips padding when the last page is already full, which leaves the
                // list length at count17 × limit unchanged.
                if (div != 0)
                {

                    // Adds limit − div blank rows so the list length becomes count17 × limit. With
                    // 17 rows at a limit of 8, i runs from 1 to 7 and adds 7 rows, for 24 = 3 × 8.
                    // The bound does not depend on the list, so appending inside the loop cannot
                    // lengthen it.
                    for (int i = div; i < nF17T_MaxLineCnt; i++)
                    {
                        // Sixteen empty-string arguments, the same count as the sixteen fields
                        // read from each lstC0AF14P row when pages are built. Padded slots
                        // therefore hand the page constructor empty strings instead of indexing
                        // past the list.
                        C0AF14P uc = new C0AF14P("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                        lstC0AF14P.Add(uc);
                    }
                }
                // Pads lstC0AF24P to exactly count17 × nF18T_MaxLineCnt. The loop variable starts
                // at the size before padding and the bound is fixed. count17 is the rounded-up top
                // ratio, so the target is never below the list's current size and the loop only
                // adds rows. Example: 5 rows at a limit of 3 with count17 = 3 grow to 9, and an
                // empty list gets 9 blank rows.
                for (int i = lstC0AF24P.Count; i < count17 * nF18T_MaxLineCnt; i++)
                {
                    // Twelve empty-string arguments, the same count as the twelve fields read from
                    // each lstC0AF24P row below.
                    C0AF24P uc = new C0AF24P("", "", "", "", "", "", "", "", "", "", "", "");
                    lstC0AF24P.Add(uc);
                }
                // Same padding for lstC0AF34P, toward count17 × nF19T_MaxLineCnt. In the example,
                // 4 rows at a limit of 3 gain 5 blank rows to reach 9. Page 2 (zero-based) then
                // reads only blank rows from this list, and page 1 reads one real row followed by
                // two blank ones.
                for (int i = lstC0AF34P.Count; i < count17 * nF19T_MaxLineCnt; i++)
                {
                    // Sixteen empty-string arguments, matching the sixteen fields read from each
                    // lstC0AF34P row below.
                    C0AF34P uc = new C0AF34P("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                    lstC0AF34P.Add(uc);
                }
                //印刷ページ数分ループ
                for (int p = 0; p < count17; p++)
                {
                    // Builds page p from fixed offsets. It reads rows p × nF17T_MaxLineCnt + 0 to
                    // 7 of lstC0AF14P, then p × limit + 0 to 2 of lstC0AF24P and of lstC0AF34P,
                    // passing each row's fields in the order listed. With limits 8, 3, 3, page 1
                    // reads rows 8–15, 3–5 and 3–5. The final page's last read of lstC0AF14P is
                    // (count17 − 1) × limit + 7. That stays inside the count17 × limit padded rows
                    // only when the limit is at least 8, and likewise 3 for the other two lists.
                    C0AF04P ucPage = new C0AF04P(
                        lstC0AF14P[p * nF17T_MaxLineCnt].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Tekiyo2,
                        lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Tekiyo2,
                        lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Tekiyo2,
                        lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Tekiyo2,
                        lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Tekiyo2,
                        lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Tekiyo2,
                        lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Tekiyo2,
                        lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Tekiyo2,
                        lstC0AF24P[p * nF18T_MaxLineCnt].F18T_LineNo, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Number, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Total, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Name, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Address1, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Address2, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_PayDate, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Money, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Deal1, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Deal2, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Tekiyo1, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Tekiyo2,
                        lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_LineNo, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Number, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Total, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Name, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Address1, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Address2, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_PayDate, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Money, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Deal1, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Deal2, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Tekiyo1, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Tekiyo2,
                        lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_LineNo, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Number, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Total, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Name, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Address1, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Address2, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_PayDate, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Money, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Deal1, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Deal2, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Tekiyo1, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Tekiyo2,
                        lstC0AF34P[p * nF19T_MaxLineCnt].F19T_LineNo, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Number, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Total, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Kind1, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Kind2, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Kind3, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Name, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Address1, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Address2, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_K_Start, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_K_End, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_P_Start, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_P_End1, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Money, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Tekiyo1, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Tekiyo2,
                        lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_LineNo, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Number, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Total, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Kind1, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Kind2, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Kind3, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Name, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Address1, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Address2, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_K_Start, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_K_End, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_P_Start, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_P_End1, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Money, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Tekiyo1, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Tekiyo2,
                        lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_LineNo, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Number, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Total, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Kind1, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Kind2, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Kind3, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Name, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Address1, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Address2, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_K_Start, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_K_End, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_P_Start, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_P_End1, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Money, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Tekiyo1, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Tekiyo2
                        );
                    //表示用リストへ追加
                    lstC0AF04P.Add(ucPage);
                }
                //処理を抜ける
                return;
            }

            //派線用ページ数
            if ((float)lstC0AF24P.Count / (float)nF18T_MaxLineCnt >= (float)lstC0AF14P.Count / (float)nF17T_MaxLineCnt &&
                (float)lstC0AF24P.Count / (float)nF18T_MaxLineCnt >= (float)lstC0AF34P.Count / (float)nF19T_MaxLineCnt)
            {
                // Reached when lstC0AF14P's ratio is below at least one of the others and
                // lstC0AF24P's ratio is at least that of both, so lstC0AF24P sets the page count.
                // Example with limits 8, 3, 3 and counts 8, 7, 6: the ratios 1, 2.33 and 2 fail
                // the first test and pass this one. Here div = 7 % 3 = 1.
                int div = lstC0AF24P.Count % nF18T_MaxLineCnt;
                if (div > 0)
                {
                    // Rounds up: 7 / 3 + 1 = 3 pages. With 6 rows, div would be 0 and count18
                    // would stay at 6 / 3 = 2.
                    count18 = lstC0AF24P.Count / nF18T_MaxLineCnt + 1;
                }
                if (div != 0)
                {

                    // Adds nF18T_MaxLineCnt − div blank rows. Here i takes the values 1 and 2,
                    // taking the list from 7 to 9 = 3 × 3 rows, so the last page reads row 6 and
                    // then two blank rows.
                    for (int i = div; i < nF18T_MaxLineCnt; i++)
                    {
                        C0AF24P uc = new C0AF24P("", "", "", "", "", "", "", "", "", "", "", "");
                        lstC0AF24P.Add(uc);
                    }
                }
                // Pads lstC0AF14P to count18 × nF17T_MaxLineCnt. count18 is the rounded-up top
                // ratio, so this only ever adds rows. In the example, 8 rows grow to 24, so pages
                // 1 and 2 (zero-based) read nothing but blank rows from this list.
                for (int i = lstC0AF14P.Count; i < count18 * nF17T_MaxLineCnt; i++)
                {
                    C0AF14P uc = new C0AF14P("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                    lstC0AF14P.Add(uc);
                }
                // lstC0AF34P grows from 6 to 9 rows in the example. Its three blank rows are
                // exactly the ones page 2 reads from it.
                for (int i = lstC0AF34P.Count; i < count18 * nF19T_MaxLineCnt; i++)
                {
                    C0AF34P uc = new C0AF34P("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                    lstC0AF34P.Add(uc);
                }
                //印刷ページ数分ループ
                for (int p = 0; p < count18; p++)
                {
                    // Same page assembly as in the first branch, now for count18 pages. The
                    // offsets still step by each list's own limit. In the example, page 2 reads
                    // lstC0AF14P rows 16–23, lstC0AF24P rows 6–8 and lstC0AF34P rows 6–8.
                    C0AF04P ucPage = new C0AF04P(
                        lstC0AF14P[p * nF17T_MaxLineCnt].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Tekiyo2,
                        lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Tekiyo2,
                        lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Tekiyo2,
                        lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Tekiyo2,
                        lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Tekiyo2,
                        lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Tekiyo2,
                        lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Tekiyo2,
                        lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Tekiyo2,
                        lstC0AF24P[p * nF18T_MaxLineCnt].F18T_LineNo, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Number, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Total, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Name, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Address1, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Address2, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_PayDate, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Money, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Deal1, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Deal2, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Tekiyo1, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Tekiyo2,
                        lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_LineNo, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Number, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Total, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Name, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Address1, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Address2, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_PayDate, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Money, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Deal1, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Deal2, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Tekiyo1, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Tekiyo2,
                        lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_LineNo, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Number, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Total, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Name, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Address1, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Address2, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_PayDate, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Money, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Deal1, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Deal2, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Tekiyo1, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Tekiyo2,
                        lstC0AF34P[p * nF19T_MaxLineCnt].F19T_LineNo, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Number, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Total, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Kind1, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Kind2, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Kind3, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Name, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Address1, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Address2, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_K_Start, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_K_End, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_P_Start, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_P_End1, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Money, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Tekiyo1, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Tekiyo2,
                        lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_LineNo, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Number, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Total, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Kind1, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Kind2, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Kind3, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Name, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Address1, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Address2, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_K_Start, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_K_End, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_P_Start, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_P_End1, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Money, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Tekiyo1, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Tekiyo2,
                        lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_LineNo, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Number, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Total, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Kind1, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Kind2, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Kind3, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Name, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Address1, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Address2, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_K_Start, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_K_End, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_P_Start, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_P_End1, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Money, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Tekiyo1, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Tekiyo2
                        );
                    //表示用リストへ追加
                    lstC0AF04P.Add(ucPage);
                }
                //処理を抜ける
                return;
            }

            // Reached only when lstC0AF34P's ratio is strictly above both others, because a tie
            // with either would have sent control into a branch above. Unlike those branches, this
            // one ends the method without a return. Example with limits 8, 3, 3 and counts 10, 2,
            // 4: the ratios 1.25, 0.67 and 1.33 land here, and div19 = 4 % 3 = 1.
            int div19 = lstC0AF34P.Count % nF19T_MaxLineCnt;
            if (div19 > 0)
            {
                // Rounds up: 4 / 3 + 1 = 2 pages. With 3 or 6 rows, div19 is 0 and count19 keeps
                // its floor of 1 or 2.
                count19 = lstC0AF34P.Count / nF19T_MaxLineCnt + 1;
            }
            if (div19 != 0)
            {
                // Adds 3 − 1 = 2 blank rows (i = 1 and 2), taking lstC0AF34P from 4 to 6 rows.
                // Page 1 then reads real row 3 followed by two blank rows.
                for (int i = div19; i < nF19T_MaxLineCnt; i++)
                {
                    C0AF34P uc = new C0AF34P("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                    lstC0AF34P.Add(uc);
                }
            }
            // lstC0AF14P grows from 10 to 2 × 8 = 16 rows. Page 1 reads real rows 8 and 9 followed
            // by six blank rows. The target is never below the current size, since count19 comes
            // from the largest ratio.
            for (int i = lstC0AF14P.Count; i < count19 * nF17T_MaxLineCnt; i++)
            {
                C0AF14P uc = new C0AF14P("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                lstC0AF14P.Add(uc);
            }
            // lstC0AF24P grows from 2 to 2 × 3 = 6 rows. Page 0 reads rows 0 and 1 plus blank row
            // 2, and page 1 reads only blank rows 3–5.
            for (int i = lstC0AF24P.Count; i < count19 * nF18T_MaxLineCnt; i++)
            {
                C0AF24P uc = new C0AF24P("", "", "", "", "", "", "", "", "", "", "", "");
                lstC0AF24P.Add(uc);
            }
            //印刷ページ数分ループ
            for (int p = 0; p < count19; p++)
            {
                // Page p reads lstC0AF14P from p × nF17T_MaxLineCnt and the other two lists from p
                // times their own limits. In the example, page 0 reads rows 0–7, 0–2 and 0–2, and
                // page 1 reads rows 8–15, 3–5 and 3–5. Two entries are then appended to
                // lstC0AF04P, after any it already held.
                C0AF04P ucPage = new C0AF04P(
                    lstC0AF14P[p * nF17T_MaxLineCnt].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt].F17T_Tekiyo2,
                    lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 1].F17T_Tekiyo2,
                    lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 2].F17T_Tekiyo2,
                    lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 3].F17T_Tekiyo2,
                    lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 4].F17T_Tekiyo2,
                    lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 5].F17T_Tekiyo2,
                    lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 6].F17T_Tekiyo2,
                    lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_LineNo, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Number, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Total, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Kind1, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Kind2, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Use, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Place1, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Place2, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Name, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Address1, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Address2, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_P_Start, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_P_End, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Money, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Tekiyo1, lstC0AF14P[p * nF17T_MaxLineCnt + 7].F17T_Tekiyo2,
                    lstC0AF24P[p * nF18T_MaxLineCnt].F18T_LineNo, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Number, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Total, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Name, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Address1, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Address2, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_PayDate, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Money, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Deal1, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Deal2, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Tekiyo1, lstC0AF24P[p * nF18T_MaxLineCnt].F18T_Tekiyo2,
                    lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_LineNo, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Number, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Total, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Name, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Address1, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Address2, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_PayDate, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Money, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Deal1, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Deal2, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Tekiyo1, lstC0AF24P[p * nF18T_MaxLineCnt + 1].F18T_Tekiyo2,
                    lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_LineNo, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Number, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Total, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Name, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Address1, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Address2, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_PayDate, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Money, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Deal1, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Deal2, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Tekiyo1, lstC0AF24P[p * nF18T_MaxLineCnt + 2].F18T_Tekiyo2,
                    lstC0AF34P[p * nF19T_MaxLineCnt].F19T_LineNo, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Number, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Total, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Kind1, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Kind2, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Kind3, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Name, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Address1, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Address2, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_K_Start, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_K_End, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_P_Start, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_P_End1, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Money, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Tekiyo1, lstC0AF34P[p * nF19T_MaxLineCnt].F19T_Tekiyo2,
                    lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_LineNo, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Number, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Total, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Kind1, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Kind2, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Kind3, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Name, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Address1, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Address2, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_K_Start, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_K_End, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_P_Start, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_P_End1, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Money, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Tekiyo1, lstC0AF34P[p * nF19T_MaxLineCnt + 1].F19T_Tekiyo2,
                    lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_LineNo, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Number, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Total, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Kind1, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Kind2, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Kind3, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Name, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Address1, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Address2, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_K_Start, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_K_End, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_P_Start, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_P_End1, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Money, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Tekiyo1, lstC0AF34P[p * nF19T_MaxLineCnt + 2].F19T_Tekiyo2
                    );
                //表示用リストへ追加
                lstC0AF04P.Add(ucPage);
            }
        }
        #endregion
    }
}
