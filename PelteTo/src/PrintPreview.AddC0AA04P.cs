/*
 * Builds page records for a print preview by pairing two row lists, lstC0AA14P and
 * lstC0AA24P_Convert; the second is prepared by calling AddC0AA24P_Convert before anything is
 * counted. The method works out how many pages each list needs at its own rows per page, and the
 * list with the larger fractional page count sets the total. Both lists are then padded in place
 * with rows built from empty strings until each holds exactly that many whole pages. Finally it
 * walks the pages, copies a fixed run of twelve lstC0AA14P rows and six lstC0AA24P_Convert rows
 * into the flat argument list of one C0AA04P, and appends that record to lstC0AA04P, which is
 * never cleared here.
 */
namespace PelteTo
{
    public partial class PrintPreview : System.Windows.Forms.Form
    {
        /// <summary>
        /// nF11T_MaxLineCnt is the number of lstC0AA14P rows per page and nF12T_MaxLineCnt the
        /// number of lstC0AA24P_Convert rows per page, and both must be positive. Each branch takes
        /// an integer remainder by one of them, which throws DivideByZeroException on zero, while
        /// the float ratios do not throw. The record constructor reads offsets 0 to 11 and 0 to 5
        /// from each page start, so every page start plus those offsets must lie inside the padded
        /// lists. With counts of 12 and 6, the last offsets land exactly on the last padded rows.
        /// </summary>
        public void AddC0AA04P(int nF11T_MaxLineCnt, int nF12T_MaxLineCnt)
        {
            // Runs before the emptiness test and the ratio comparison, so every count below is the
            // count of lstC0AA24P_Convert as this call leaves it. It receives only the second
            // per-page count.
            AddC0AA24P_Convert(nF12T_MaxLineCnt);
            // When both lists are empty, nothing is padded and lstC0AA04P gets no new record. If
            // only one list is empty, the method carries on and fills that list entirely with
            // blank rows to match the other's page count. For example, 0 lstC0AA14P rows against
            // 13 lstC0AA24P_Convert rows, at 12 and 6 per page, gives three pages and 36 blank
            // lstC0AA14P rows.
            if (lstC0AA14P.Count == 0 && lstC0AA24P_Convert.Count == 0) return; // 印刷対象無し
            // Compares fractional page counts rather than rounded ones. Because a larger quotient
            // never rounds up to fewer pages, the list picked here needs at least as many whole
            // pages as the other when both counts are positive, so the other list's padding loop
            // only adds rows. At 12 and 6 per page, 30 against 10 rows gives 2.5 against 1.67 and
            // takes this branch. 5 against 14 rows gives 0.42 against 2.33 and takes the else
            // branch, as does an exact tie, since the test is strictly greater.
            if (((float)lstC0AA14P.Count / (float)nF11T_MaxLineCnt) > ((float)lstC0AA24P_Convert.Count / (float)nF12T_MaxLineCnt))
            {
                // 左右ブロックの行数最大値を基準にする。
                int i = 0;
                // r is the number of rows on the last, partial page of lstC0AA14P; zero means the
                // list already ends on a page boundary. With 30 rows at 12 per page, r is 6.
                int r = lstC0AA14P.Count % nF11T_MaxLineCnt;
                // i is the page count, the row count divided by the page size and rounded up. 30
                // rows at 12 per page is 2 full pages plus a partial one, so i is 3, while 24 rows
                // gives exactly 2. The padding of lstC0AA24P_Convert and the number of records
                // built in this branch both come from i.
                if (r > 0) { i = (lstC0AA14P.Count / nF11T_MaxLineCnt) + 1; } else { i = (lstC0AA14P.Count / nF11T_MaxLineCnt); }

                // Padding is skipped when the rows already fill whole pages, since a loop starting
                // at r of zero would add one entire blank page beyond i.
                if (r != 0)
                {
                    // Adds nF11T_MaxLineCnt minus r blank rows so that lstC0AA14P becomes exactly
                    // i pages long. With 30 rows at 12 per page, j runs from 6 to 11 and adds 6
                    // rows, giving 36.
                    for (int j = r; j < nF11T_MaxLineCnt; j++)
                    {
                        // 貸方仕格切羽との行数が足りない場合に追加
                        C0AA14P eNewC0AA14P = new C0AA14P(string.Empty, string.Empty, string.Empty, string.Empty,
                                                          string.Empty, string.Empty, string.Empty, string.Empty,
                                                          string.Empty, string.Empty, string.Empty, string.Empty,
                                                          string.Empty, string.Empty);
                        // Each filler is a new C0AA14P built from fourteen empty strings and
                        // appended at the end. The real rows keep their indices, and the record
                        // loop finds a row at every offset it reads on the last page.
                        lstC0AA14P.Add(eNewC0AA14P);
                    }
                }

                // 左右ページの行数調整（行数が足りていない場合は、空行を挿入）
                for (int p = lstC0AA24P_Convert.Count; p < (i * nF12T_MaxLineCnt); p++)
                {
                    // Pads lstC0AA24P_Convert from its current count up to i pages of
                    // nF12T_MaxLineCnt rows. With 10 rows, 6 per page and i of 3, p runs from 10
                    // to 17 and adds 8 rows, giving 18. This list needs fewer fractional pages
                    // than i, so its count never starts above the bound, and a list that was empty
                    // gets i whole pages of blanks.
                    C0AA24P_Convert eNewC0AA24P = new C0AA24P_Convert(string.Empty, string.Empty, string.Empty,
                                                                      string.Empty, string.Empty, string.Empty,
                                                                      string.Empty, string.Empty, string.Empty);
                    // Fillers go after the real converted rows, so those rows keep their positions
                    // and order. The blanks occupy only the tail of the last real page and any
                    // pages after it.
                    lstC0AA24P_Convert.Add(eNewC0AA24P);
                }

                // 行数調整させた内容をもとに、C0AA04Pコレクションを作成する。
                for (int q = 0; q < i; q++)
                {
                    // Builds one record per page from a flat positional argument list of 222
                    // values. It takes fourteen fields from each of twelve lstC0AA14P rows
                    // starting at q times nF11T_MaxLineCnt, then nine fields from each of six
                    // lstC0AA24P_Convert rows starting at q times nF12T_MaxLineCnt. With 12 and 6
                    // per page and q of 2, it reads lstC0AA14P rows 24 to 35 and
                    // lstC0AA24P_Convert rows 12 to 17, the last indices after padding to 36 and
                    // 18. Any change to this field order must match the C0AA04P constructor's
                    // parameter order.
                    C0AA04P eReportTmpData = new C0AA04P(
                          lstC0AA14P[q * nF11T_MaxLineCnt].F11T_LineNo
                        , lstC0AA14P[q * nF11T_MaxLineCnt].F11T_Number
                        , lstC0AA14P[q * nF11T_MaxLineCnt].F11T_Total
                        , lstC0AA14P[q * nF11T_MaxLineCnt].F11T_Kind1
                        , lstC0AA14P[q * nF11T_MaxLineCnt].F11T_Kind2
                        , lstC0AA14P[q * nF11T_MaxLineCnt].F11T_Name1
                        , lstC0AA14P[q * nF11T_MaxLineCnt].F11T_Name2
                        , lstC0AA14P[q * nF11T_MaxLineCnt].F11T_Address1
                        , lstC0AA14P[q * nF11T_MaxLineCnt].F11T_Address2
                        , lstC0AA14P[q * nF11T_MaxLineCnt].F11T_Address3
                        , lstC0AA14P[q * nF11T_MaxLineCnt].F11T_Relate
                        , lstC0AA14P[q * nF11T_MaxLineCnt].F11T_Money
                        , lstC0AA14P[q * nF11T_MaxLineCnt].F11T_Deal1
                        , lstC0AA14P[q * nF11T_MaxLineCnt].F11T_Deal2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 1].F11T_LineNo
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 1].F11T_Number
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 1].F11T_Total
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 1].F11T_Kind1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 1].F11T_Kind2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 1].F11T_Name1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 1].F11T_Name2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 1].F11T_Address1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 1].F11T_Address2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 1].F11T_Address3
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 1].F11T_Relate
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 1].F11T_Money
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 1].F11T_Deal1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 1].F11T_Deal2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 2].F11T_LineNo
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 2].F11T_Number
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 2].F11T_Total
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 2].F11T_Kind1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 2].F11T_Kind2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 2].F11T_Name1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 2].F11T_Name2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 2].F11T_Address1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 2].F11T_Address2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 2].F11T_Address3
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 2].F11T_Relate
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 2].F11T_Money
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 2].F11T_Deal1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 2].F11T_Deal2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 3].F11T_LineNo
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 3].F11T_Number
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 3].F11T_Total
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 3].F11T_Kind1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 3].F11T_Kind2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 3].F11T_Name1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 3].F11T_Name2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 3].F11T_Address1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 3].F11T_Address2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 3].F11T_Address3
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 3].F11T_Relate
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 3].F11T_Money
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 3].F11T_Deal1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 3].F11T_Deal2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 4].F11T_LineNo
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 4].F11T_Number
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 4].F11T_Total
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 4].F11T_Kind1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 4].F11T_Kind2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 4].F11T_Name1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 4].F11T_Name2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 4].F11T_Address1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 4].F11T_Address2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 4].F11T_Address3
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 4].F11T_Relate
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 4].F11T_Money
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 4].F11T_Deal1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 4].F11T_Deal2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 5].F11T_LineNo
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 5].F11T_Number
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 5].F11T_Total
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 5].F11T_Kind1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 5].F11T_Kind2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 5].F11T_Name1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 5].F11T_Name2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 5].F11T_Address1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 5].F11T_Address2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 5].F11T_Address3
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 5].F11T_Relate
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 5].F11T_Money
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 5].F11T_Deal1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 5].F11T_Deal2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 6].F11T_LineNo
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 6].F11T_Number
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 6].F11T_Total
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 6].F11T_Kind1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 6].F11T_Kind2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 6].F11T_Name1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 6].F11T_Name2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 6].F11T_Address1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 6].F11T_Address2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 6].F11T_Address3
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 6].F11T_Relate
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 6].F11T_Money
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 6].F11T_Deal1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 6].F11T_Deal2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 7].F11T_LineNo
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 7].F11T_Number
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 7].F11T_Total
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 7].F11T_Kind1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 7].F11T_Kind2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 7].F11T_Name1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 7].F11T_Name2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 7].F11T_Address1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 7].F11T_Address2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 7].F11T_Address3
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 7].F11T_Relate
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 7].F11T_Money
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 7].F11T_Deal1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 7].F11T_Deal2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 8].F11T_LineNo
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 8].F11T_Number
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 8].F11T_Total
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 8].F11T_Kind1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 8].F11T_Kind2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 8].F11T_Name1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 8].F11T_Name2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 8].F11T_Address1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 8].F11T_Address2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 8].F11T_Address3
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 8].F11T_Relate
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 8].F11T_Money
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 8].F11T_Deal1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 8].F11T_Deal2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 9].F11T_LineNo
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 9].F11T_Number
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 9].F11T_Total
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 9].F11T_Kind1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 9].F11T_Kind2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 9].F11T_Name1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 9].F11T_Name2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 9].F11T_Address1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 9].F11T_Address2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 9].F11T_Address3
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 9].F11T_Relate
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 9].F11T_Money
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 9].F11T_Deal1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 9].F11T_Deal2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 10].F11T_LineNo
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 10].F11T_Number
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 10].F11T_Total
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 10].F11T_Kind1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 10].F11T_Kind2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 10].F11T_Name1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 10].F11T_Name2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 10].F11T_Address1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 10].F11T_Address2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 10].F11T_Address3
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 10].F11T_Relate
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 10].F11T_Money
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 10].F11T_Deal1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 10].F11T_Deal2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 11].F11T_LineNo
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 11].F11T_Number
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 11].F11T_Total
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 11].F11T_Kind1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 11].F11T_Kind2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 11].F11T_Name1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 11].F11T_Name2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 11].F11T_Address1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 11].F11T_Address2
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 11].F11T_Address3
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 11].F11T_Relate
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 11].F11T_Money
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 11].F11T_Deal1
                        , lstC0AA14P[q * nF11T_MaxLineCnt + 11].F11T_Deal2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt].F12T_LineNo
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt].F12T_Total1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt].F12T_Date1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt].F12T_Kind1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt].F12T_Money1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt].F12T_Total2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt].F12T_Date2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt].F12T_Kind2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt].F12T_Money2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 1].F12T_LineNo
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 1].F12T_Total1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 1].F12T_Date1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 1].F12T_Kind1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 1].F12T_Money1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 1].F12T_Total2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 1].F12T_Date2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 1].F12T_Kind2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 1].F12T_Money2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 2].F12T_LineNo
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 2].F12T_Total1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 2].F12T_Date1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 2].F12T_Kind1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 2].F12T_Money1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 2].F12T_Total2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 2].F12T_Date2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 2].F12T_Kind2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 2].F12T_Money2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 3].F12T_LineNo
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 3].F12T_Total1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 3].F12T_Date1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 3].F12T_Kind1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 3].F12T_Money1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 3].F12T_Total2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 3].F12T_Date2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 3].F12T_Kind2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 3].F12T_Money2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 4].F12T_LineNo
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 4].F12T_Total1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 4].F12T_Date1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 4].F12T_Kind1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 4].F12T_Money1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 4].F12T_Total2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 4].F12T_Date2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 4].F12T_Kind2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 4].F12T_Money2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 5].F12T_LineNo
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 5].F12T_Total1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 5].F12T_Date1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 5].F12T_Kind1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 5].F12T_Money1
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 5].F12T_Total2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 5].F12T_Date2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 5].F12T_Kind2
                        , lstC0AA24P_Convert[q * nF12T_MaxLineCnt + 5].F12T_Money2
                        );
                    // Records are appended in page order, q from 0 up to i minus 1, after any
                    // records already in lstC0AA04P, which keeps entries from earlier calls ahead
                    // of these.
                    this.lstC0AA04P.Add(eReportTmpData);
                }
            }
            else
            {
                // This branch mirrors the one above with the roles swapped. lstC0AA24P_Convert
                // sets the page count, which is held in iLineCnt, and lstC0AA14P is padded to
                // match.
                int iLineCnt = 0;
                // r is the number of rows on the last, partial page of lstC0AA24P_Convert. With 14
                // rows at 6 per page, r is 2, and with 12 rows it is 0.
                int r = lstC0AA24P_Convert.Count % nF12T_MaxLineCnt;
                // Rounds the page count up: 14 rows at 6 per page is 2 full pages plus 2 rows, so
                // iLineCnt is 3, while 12 rows gives exactly 2. Both the lstC0AA14P padding bound
                // and the number of records built here come from iLineCnt.
                if (r > 0) { iLineCnt = (lstC0AA24P_Convert.Count / nF12T_MaxLineCnt) + 1; } else { iLineCnt = (lstC0AA24P_Convert.Count / nF12T_MaxLineCnt); }

                // Skipped when r is zero, because the list already ends on a page boundary and a
                // loop starting at zero would add one whole blank page beyond iLineCnt.
                if (r != 0)
                {
                    // Adds nF12T_MaxLineCnt minus r blank rows. With r of 2 at 6 per page, j runs
                    // from 2 to 5 and adds 4 rows, bringing 14 rows up to 18, exactly iLineCnt
                    // pages.
                    for (int j = r; j < nF12T_MaxLineCnt; j++)
                    {
                        // 貸方仕格切羽との行数が足りない場合に追加
                        C0AA24P_Convert eNewC0AA24P = new C0AA24P_Convert(string.Empty, string.Empty, string.Empty,
                                                                          string.Empty, string.Empty, string.Empty,
                                                                          string.Empty, string.Empty, string.Empty);
                        // Each filler is built from nine empty strings and added at the end, so
                        // the real converted rows keep their indices and the final page is
                        // completed after them.
                        lstC0AA24P_Convert.Add(eNewC0AA24P);
                    }
                }

                // Pads lstC0AA14P up to iLineCnt pages of nF11T_MaxLineCnt rows. With 5 rows, 12
                // per page and iLineCnt of 3, q runs from 5 to 35 and adds 31 blank rows, giving
                // 36. In this branch the list's fractional page count is no larger than that of
                // lstC0AA24P_Convert, so its count never starts above the bound.
                for (int q = lstC0AA14P.Count; q < (iLineCnt * nF11T_MaxLineCnt); q++)
                {
                    // 左右ブロック分のページ数確保ができていない場合、空ブロックをリストに追加して、ページ数を合せる
                    C0AA14P eNewC0AA14P = new C0AA14P(string.Empty, string.Empty, string.Empty, string.Empty,
                                                      string.Empty, string.Empty, string.Empty, string.Empty,
                                                      string.Empty, string.Empty, string.Empty, string.Empty,
                                                      string.Empty, string.Empty);
                    // The fillers match those the other branch adds to lstC0AA14P. After this
                    // loop, lstC0AA14P holds every offset the record loop reads on every page.
                    lstC0AA14P.Add(eNewC0AA14P);
                }
                // 行数調整させた内容をもとに、C0AA04Pコレクションを作成する。
                for (int p = 0; p < iLineCnt; p++)
                {
                    // Uses the same 222-argument layout as the other branch, indexed by page p:
                    // twelve lstC0AA14P rows from p times nF11T_MaxLineCnt and six
                    // lstC0AA24P_Convert rows from p times nF12T_MaxLineCnt. With 12 and 6 per
                    // page and iLineCnt of 3, the last record reads lstC0AA14P rows 24 to 35 and
                    // lstC0AA24P_Convert rows 12 to 17. Keep both argument lists identical, since
                    // either branch can produce the records for a report.
                    C0AA04P eReportTmpData = new C0AA04P(
                          lstC0AA14P[p * nF11T_MaxLineCnt].F11T_LineNo
                        , lstC0AA14P[p * nF11T_MaxLineCnt].F11T_Number
                        , lstC0AA14P[p * nF11T_MaxLineCnt].F11T_Total
                        , lstC0AA14P[p * nF11T_MaxLineCnt].F11T_Kind1
                        , lstC0AA14P[p * nF11T_MaxLineCnt].F11T_Kind2
                        , lstC0AA14P[p * nF11T_MaxLineCnt].F11T_Name1
                        , lstC0AA14P[p * nF11T_MaxLineCnt].F11T_Name2
                        , lstC0AA14P[p * nF11T_MaxLineCnt].F11T_Address1
                        , lstC0AA14P[p * nF11T_MaxLineCnt].F11T_Address2
                        , lstC0AA14P[p * nF11T_MaxLineCnt].F11T_Address3
                        , lstC0AA14P[p * nF11T_MaxLineCnt].F11T_Relate
                        , lstC0AA14P[p * nF11T_MaxLineCnt].F11T_Money
                        , lstC0AA14P[p * nF11T_MaxLineCnt].F11T_Deal1
                        , lstC0AA14P[p * nF11T_MaxLineCnt].F11T_Deal2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 1].F11T_LineNo
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 1].F11T_Number
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 1].F11T_Total
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 1].F11T_Kind1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 1].F11T_Kind2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 1].F11T_Name1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 1].F11T_Name2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 1].F11T_Address1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 1].F11T_Address2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 1].F11T_Address3
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 1].F11T_Relate
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 1].F11T_Money
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 1].F11T_Deal1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 1].F11T_Deal2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 2].F11T_LineNo
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 2].F11T_Number
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 2].F11T_Total
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 2].F11T_Kind1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 2].F11T_Kind2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 2].F11T_Name1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 2].F11T_Name2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 2].F11T_Address1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 2].F11T_Address2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 2].F11T_Address3
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 2].F11T_Relate
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 2].F11T_Money
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 2].F11T_Deal1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 2].F11T_Deal2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 3].F11T_LineNo
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 3].F11T_Number
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 3].F11T_Total
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 3].F11T_Kind1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 3].F11T_Kind2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 3].F11T_Name1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 3].F11T_Name2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 3].F11T_Address1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 3].F11T_Address2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 3].F11T_Address3
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 3].F11T_Relate
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 3].F11T_Money
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 3].F11T_Deal1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 3].F11T_Deal2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 4].F11T_LineNo
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 4].F11T_Number
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 4].F11T_Total
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 4].F11T_Kind1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 4].F11T_Kind2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 4].F11T_Name1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 4].F11T_Name2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 4].F11T_Address1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 4].F11T_Address2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 4].F11T_Address3
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 4].F11T_Relate
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 4].F11T_Money
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 4].F11T_Deal1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 4].F11T_Deal2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 5].F11T_LineNo
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 5].F11T_Number
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 5].F11T_Total
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 5].F11T_Kind1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 5].F11T_Kind2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 5].F11T_Name1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 5].F11T_Name2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 5].F11T_Address1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 5].F11T_Address2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 5].F11T_Address3
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 5].F11T_Relate
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 5].F11T_Money
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 5].F11T_Deal1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 5].F11T_Deal2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 6].F11T_LineNo
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 6].F11T_Number
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 6].F11T_Total
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 6].F11T_Kind1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 6].F11T_Kind2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 6].F11T_Name1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 6].F11T_Name2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 6].F11T_Address1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 6].F11T_Address2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 6].F11T_Address3
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 6].F11T_Relate
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 6].F11T_Money
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 6].F11T_Deal1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 6].F11T_Deal2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 7].F11T_LineNo
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 7].F11T_Number
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 7].F11T_Total
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 7].F11T_Kind1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 7].F11T_Kind2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 7].F11T_Name1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 7].F11T_Name2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 7].F11T_Address1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 7].F11T_Address2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 7].F11T_Address3
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 7].F11T_Relate
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 7].F11T_Money
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 7].F11T_Deal1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 7].F11T_Deal2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 8].F11T_LineNo
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 8].F11T_Number
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 8].F11T_Total
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 8].F11T_Kind1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 8].F11T_Kind2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 8].F11T_Name1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 8].F11T_Name2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 8].F11T_Address1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 8].F11T_Address2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 8].F11T_Address3
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 8].F11T_Relate
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 8].F11T_Money
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 8].F11T_Deal1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 8].F11T_Deal2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 9].F11T_LineNo
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 9].F11T_Number
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 9].F11T_Total
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 9].F11T_Kind1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 9].F11T_Kind2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 9].F11T_Name1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 9].F11T_Name2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 9].F11T_Address1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 9].F11T_Address2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 9].F11T_Address3
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 9].F11T_Relate
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 9].F11T_Money
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 9].F11T_Deal1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 9].F11T_Deal2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 10].F11T_LineNo
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 10].F11T_Number
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 10].F11T_Total
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 10].F11T_Kind1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 10].F11T_Kind2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 10].F11T_Name1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 10].F11T_Name2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 10].F11T_Address1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 10].F11T_Address2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 10].F11T_Address3
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 10].F11T_Relate
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 10].F11T_Money
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 10].F11T_Deal1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 10].F11T_Deal2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 11].F11T_LineNo
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 11].F11T_Number
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 11].F11T_Total
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 11].F11T_Kind1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 11].F11T_Kind2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 11].F11T_Name1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 11].F11T_Name2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 11].F11T_Address1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 11].F11T_Address2
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 11].F11T_Address3
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 11].F11T_Relate
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 11].F11T_Money
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 11].F11T_Deal1
                        , lstC0AA14P[p * nF11T_MaxLineCnt + 11].F11T_Deal2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt].F12T_LineNo
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt].F12T_Total1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt].F12T_Date1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt].F12T_Kind1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt].F12T_Money1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt].F12T_Total2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt].F12T_Date2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt].F12T_Kind2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt].F12T_Money2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 1].F12T_LineNo
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 1].F12T_Total1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 1].F12T_Date1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 1].F12T_Kind1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 1].F12T_Money1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 1].F12T_Total2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 1].F12T_Date2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 1].F12T_Kind2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 1].F12T_Money2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 2].F12T_LineNo
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 2].F12T_Total1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 2].F12T_Date1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 2].F12T_Kind1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 2].F12T_Money1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 2].F12T_Total2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 2].F12T_Date2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 2].F12T_Kind2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 2].F12T_Money2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 3].F12T_LineNo
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 3].F12T_Total1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 3].F12T_Date1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 3].F12T_Kind1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 3].F12T_Money1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 3].F12T_Total2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 3].F12T_Date2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 3].F12T_Kind2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 3].F12T_Money2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 4].F12T_LineNo
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 4].F12T_Total1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 4].F12T_Date1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 4].F12T_Kind1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 4].F12T_Money1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 4].F12T_Total2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 4].F12T_Date2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 4].F12T_Kind2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 4].F12T_Money2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 5].F12T_LineNo
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 5].F12T_Total1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 5].F12T_Date1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 5].F12T_Kind1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 5].F12T_Money1
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 5].F12T_Total2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 5].F12T_Date2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 5].F12T_Kind2
                        , lstC0AA24P_Convert[p * nF12T_MaxLineCnt + 5].F12T_Money2
                        );
                    // Appends in page order after any records already in lstC0AA04P. lstC0AA14P is
                    // not reset here, so a later call counts it with the blank rows added in this
                    // one.
                    this.lstC0AA04P.Add(eReportTmpData);
                }
            }
        }
    }
}
