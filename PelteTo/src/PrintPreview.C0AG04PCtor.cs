/*
 * Holds the row records that the PrintPreview form builds for three printed lists, each a value
 * type nested in the form whose members are all strings. C0AG04P takes 280 positional arguments
 * and stores each in the field of the same name: two tables tagged F20T and F21T, each ten rows of
 * 14 values. C09H04P does the same for a single nine-value F22T row, and C0A404P declares 252
 * private readonly fields, eleven F04T rows and seven F05T rows of 14 values each. Nothing here
 * parses, checks or formats a value, so text passes through exactly as given, nulls included.
 * Because every member is a string, a caller that swaps two arguments still compiles, so argument
 * order is the whole contract.
 */
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace PelteTo
{
    public partial class PrintPreview : Form
    {
        #region 割引手形　一覧表印刷

        partial struct C0AG04P
        {
            /// <summary>
            /// Parameters run row by row: F20T rows 1 to 10, then F21T rows 1 to 10. Each row keeps
            /// the fixed order LineNo, Number, Total, Kind, Deal 1-3, Name 1-3, Address 1-3, Money.
            /// Row n of F20T therefore sits at positions 14(n-1)+1 to 14n, so row 10 covers 127 to
            /// 140. F21T row n starts at 140 + 14(n-1) + 1, which makes F21T_Money10 the 280th
            /// argument. No parameter has a default value, so a row with no data still needs all 14
            /// arguments.
            /// </summary>
            public C0AG04P(string F20T_LineNo1, string F20T_Number1, string F20T_Total1, string F20T_Kind1,
                            string F20T_Deal11, string F20T_Deal12, string F20T_Deal13, string F20T_Name11,
                            string F20T_Name12, string F20T_Name13, string F20T_Address11, string F20T_Address12,
                            string F20T_Address13, string F20T_Money1, string F20T_LineNo2, string F20T_Number2,
                            string F20T_Total2, string F20T_Kind2, string F20T_Deal21, string F20T_Deal22,
                            string F20T_Deal23, string F20T_Name21, string F20T_Name22, string F20T_Name23,
                            string F20T_Address21, string F20T_Address22, string F20T_Address23, string F20T_Money2,
                            string F20T_LineNo3, string F20T_Number3, string F20T_Total3, string F20T_Kind3,
                            string F20T_Deal31, string F20T_Deal32, string F20T_Deal33, string F20T_Name31,
                            string F20T_Name32, string F20T_Name33, string F20T_Address31, string F20T_Address32,
                            string F20T_Address33, string F20T_Money3, string F20T_LineNo4, string F20T_Number4,
                            string F20T_Total4, string F20T_Kind4, string F20T_Deal41, string F20T_Deal42,
                            string F20T_Deal43, string F20T_Name41, string F20T_Name42, string F20T_Name43,
                            string F20T_Address41, string F20T_Address42, string F20T_Address43, string F20T_Money4,
                            string F20T_LineNo5, string F20T_Number5, string F20T_Total5, string F20T_Kind5,
                            string F20T_Deal51, string F20T_Deal52, string F20T_Deal53, string F20T_Name51,
                            string F20T_Name52, string F20T_Name53, string F20T_Address51, string F20T_Address52,
                            string F20T_Address53, string F20T_Money5, string F20T_LineNo6, string F20T_Number6,
                            string F20T_Total6, string F20T_Kind6, string F20T_Deal61, string F20T_Deal62,
                            string F20T_Deal63, string F20T_Name61, string F20T_Name62, string F20T_Name63,
                            string F20T_Address61, string F20T_Address62, string F20T_Address63, string F20T_Money6,
                            string F20T_LineNo7, string F20T_Number7, string F20T_Total7, string F20T_Kind7,
                            string F20T_Deal71, string F20T_Deal72, string F20T_Deal73, string F20T_Name71,
                            string F20T_Name72, string F20T_Name73, string F20T_Address71, string F20T_Address72,
                            string F20T_Address73, string F20T_Money7, string F20T_LineNo8, string F20T_Number8,
                            string F20T_Total8, string F20T_Kind8, string F20T_Deal81, string F20T_Deal82,
                            string F20T_Deal83, string F20T_Name81, string F20T_Name82, string F20T_Name83,
                            string F20T_Address81, string F20T_Address82, string F20T_Address83, string F20T_Money8,
                            string F20T_LineNo9, string F20T_Number9, string F20T_Total9, string F20T_Kind9,
                            string F20T_Deal91, string F20T_Deal92, string F20T_Deal93, string F20T_Name91,
                            string F20T_Name92, string F20T_Name93, string F20T_Address91, string F20T_Address92,
                            string F20T_Address93, string F20T_Money9, string F20T_LineNo10, string F20T_Number10,
                            string F20T_Total10, string F20T_Kind10, string F20T_Deal101, string F20T_Deal102,
                            string F20T_Deal103, string F20T_Name101, string F20T_Name102, string F20T_Name103,
                            string F20T_Address101, string F20T_Address102, string F20T_Address103,
                            string F20T_Money10,
                            string F21T_LineNo1, string F21T_Number1, string F21T_Total1, string F21T_Kind1,
                            string F21T_Deal11, string F21T_Deal12, string F21T_Deal13, string F21T_Name11,
                            string F21T_Name12, string F21T_Name13, string F21T_Address11, string F21T_Address12,
                            string F21T_Address13, string F21T_Money1, string F21T_LineNo2, string F21T_Number2,
                            string F21T_Total2, string F21T_Kind2, string F21T_Deal21, string F21T_Deal22,
                            string F21T_Deal23, string F21T_Name21, string F21T_Name22, string F21T_Name23,
                            string F21T_Address21, string F21T_Address22, string F21T_Address23, string F21T_Money2,
                            string F21T_LineNo3, string F21T_Number3, string F21T_Total3, string F21T_Kind3,
                            string F21T_Deal31, string F21T_Deal32, string F21T_Deal33, string F21T_Name31,
                            string F21T_Name32, string F21T_Name33, string F21T_Address31, string F21T_Address32,
                            string F21T_Address33, string F21T_Money3, string F21T_LineNo4, string F21T_Number4,
                            string F21T_Total4, string F21T_Kind4, string F21T_Deal41, string F21T_Deal42,
                            string F21T_Deal43, string F21T_Name41, string F21T_Name42, string F21T_Name43,
                            string F21T_Address41, string F21T_Address42, string F21T_Address43, string F21T_Money4,
                            string F21T_LineNo5, string F21T_Number5, string F21T_Total5, string F21T_Kind5,
                            string F21T_Deal51, string F21T_Deal52, string F21T_Deal53, string F21T_Name51,
                            string F21T_Name52, string F21T_Name53, string F21T_Address51, string F21T_Address52,
                            string F21T_Address53, string F21T_Money5, string F21T_LineNo6, string F21T_Number6,
                            string F21T_Total6, string F21T_Kind6, string F21T_Deal61, string F21T_Deal62,
                            string F21T_Deal63, string F21T_Name61, string F21T_Name62, string F21T_Name63,
                            string F21T_Address61, string F21T_Address62, string F21T_Address63, string F21T_Money6,
                            string F21T_LineNo7, string F21T_Number7, string F21T_Total7, string F21T_Kind7,
                            string F21T_Deal71, string F21T_Deal72, string F21T_Deal73, string F21T_Name71,
                            string F21T_Name72, string F21T_Name73, string F21T_Address71, string F21T_Address72,
                            string F21T_Address73, string F21T_Money7, string F21T_LineNo8, string F21T_Number8,
                            string F21T_Total8, string F21T_Kind8, string F21T_Deal81, string F21T_Deal82,
                            string F21T_Deal83, string F21T_Name81, string F21T_Name82, string F21T_Name83,
                            string F21T_Address81, string F21T_Address82, string F21T_Address83, string F21T_Money8,
                            string F21T_LineNo9, string F21T_Number9, string F21T_Total9, string F21T_Kind9,
                            string F21T_Deal91, string F21T_Deal92, string F21T_Deal93, string F21T_Name91,
                            string F21T_Name92, string F21T_Name93, string F21T_Address91, string F21T_Address92,
                            string F21T_Address93, string F21T_Money9, string F21T_LineNo10, string F21T_Number10,
                            string F21T_Total10, string F21T_Kind10, string F21T_Deal101, string F21T_Deal102,
                            string F21T_Deal103, string F21T_Name101, string F21T_Name102, string F21T_Name103,
                            string F21T_Address101, string F21T_Address102, string F21T_Address103,
                            string F21T_Money10)
            {
                #region 割引手形

                // Every assignment needs the this. prefix because each parameter has exactly the
                // same name as its field and hides it. Without the prefix the parameter would be
                // assigned to itself and the field would keep its default. No assignment reads
                // another field, so their order inside the constructor carries no meaning.
                this.F20T_LineNo1 = F20T_LineNo1;
                // A null argument is stored as null; no empty string or other value is put in its
                // place.
                this.F20T_Number1 = F20T_Number1;
                this.F20T_Total1 = F20T_Total1;
                this.F20T_Kind1 = F20T_Kind1;
                // Trailing digits join the row number to the position inside the group: Deal11 is
                // row 1 part 1 and Deal12 is row 1 part 2. Once rows reach two figures the digits
                // alone are ambiguous. Deal101 is row 10 part 1, and only its place in the
                // sequence shows that.
                this.F20T_Deal11 = F20T_Deal11;
                this.F20T_Deal12 = F20T_Deal12;
                this.F20T_Deal13 = F20T_Deal13;
                // Name follows the same row-then-part scheme as Deal, with three parts per row.
                this.F20T_Name11 = F20T_Name11;
                this.F20T_Name12 = F20T_Name12;
                this.F20T_Name13 = F20T_Name13;
                // Address also has three parts per row, assigned in part order 1, 2, 3.
                this.F20T_Address11 = F20T_Address11;
                this.F20T_Address12 = F20T_Address12;
                this.F20T_Address13 = F20T_Address13;
                // Money closes each 14-value row. It is stored as the caller's string, so any
                // number formatting, digit separators or blank for zero must be applied before the
                // call.
                this.F20T_Money1 = F20T_Money1;
                // Row 2 starts here and repeats the row 1 layout field for field. Rows 3 to 10
                // below do the same, so each row is exactly 14 consecutive assignments.
                this.F20T_LineNo2 = F20T_LineNo2;
                this.F20T_Number2 = F20T_Number2;
                this.F20T_Total2 = F20T_Total2;
                this.F20T_Kind2 = F20T_Kind2;
                this.F20T_Deal21 = F20T_Deal21;
                this.F20T_Deal22 = F20T_Deal22;
                this.F20T_Deal23 = F20T_Deal23;
                this.F20T_Name21 = F20T_Name21;
                this.F20T_Name22 = F20T_Name22;
                this.F20T_Name23 = F20T_Name23;
                this.F20T_Address21 = F20T_Address21;
                this.F20T_Address22 = F20T_Address22;
                this.F20T_Address23 = F20T_Address23;
                this.F20T_Money2 = F20T_Money2;
                this.F20T_LineNo3 = F20T_LineNo3;
                this.F20T_Number3 = F20T_Number3;
                this.F20T_Total3 = F20T_Total3;
                this.F20T_Kind3 = F20T_Kind3;
                this.F20T_Deal31 = F20T_Deal31;
                this.F20T_Deal32 = F20T_Deal32;
                this.F20T_Deal33 = F20T_Deal33;
                this.F20T_Name31 = F20T_Name31;
                this.F20T_Name32 = F20T_Name32;
                this.F20T_Name33 = F20T_Name33;
                this.F20T_Address31 = F20T_Address31;
                this.F20T_Address32 = F20T_Address32;
                this.F20T_Address33 = F20T_Address33;
                this.F20T_Money3 = F20T_Money3;
                this.F20T_LineNo4 = F20T_LineNo4;
                this.F20T_Number4 = F20T_Number4;
                this.F20T_Total4 = F20T_Total4;
                this.F20T_Kind4 = F20T_Kind4;
                this.F20T_Deal41 = F20T_Deal41;
                this.F20T_Deal42 = F20T_Deal42;
                this.F20T_Deal43 = F20T_Deal43;
                this.F20T_Name41 = F20T_Name41;
                this.F20T_Name42 = F20T_Name42;
                this.F20T_Name43 = F20T_Name43;
                this.F20T_Address41 = F20T_Address41;
                this.F20T_Address42 = F20T_Address42;
                this.F20T_Address43 = F20T_Address43;
                this.F20T_Money4 = F20T_Money4;
                this.F20T_LineNo5 = F20T_LineNo5;
                this.F20T_Number5 = F20T_Number5;
                this.F20T_Total5 = F20T_Total5;
                this.F20T_Kind5 = F20T_Kind5;
                this.F20T_Deal51 = F20T_Deal51;
                this.F20T_Deal52 = F20T_Deal52;
                this.F20T_Deal53 = F20T_Deal53;
                this.F20T_Name51 = F20T_Name51;
                this.F20T_Name52 = F20T_Name52;
                this.F20T_Name53 = F20T_Name53;
                this.F20T_Address51 = F20T_Address51;
                this.F20T_Address52 = F20T_Address52;
                this.F20T_Address53 = F20T_Address53;
                this.F20T_Money5 = F20T_Money5;
                this.F20T_LineNo6 = F20T_LineNo6;
                this.F20T_Number6 = F20T_Number6;
                this.F20T_Total6 = F20T_Total6;
                this.F20T_Kind6 = F20T_Kind6;
                this.F20T_Deal61 = F20T_Deal61;
                this.F20T_Deal62 = F20T_Deal62;
                this.F20T_Deal63 = F20T_Deal63;
                this.F20T_Name61 = F20T_Name61;
                this.F20T_Name62 = F20T_Name62;
                this.F20T_Name63 = F20T_Name63;
                this.F20T_Address61 = F20T_Address61;
                this.F20T_Address62 = F20T_Address62;
                this.F20T_Address63 = F20T_Address63;
                this.F20T_Money6 = F20T_Money6;
                this.F20T_LineNo7 = F20T_LineNo7;
                this.F20T_Number7 = F20T_Number7;
                this.F20T_Total7 = F20T_Total7;
                this.F20T_Kind7 = F20T_Kind7;
                this.F20T_Deal71 = F20T_Deal71;
                this.F20T_Deal72 = F20T_Deal72;
                this.F20T_Deal73 = F20T_Deal73;
                this.F20T_Name71 = F20T_Name71;
                this.F20T_Name72 = F20T_Name72;
                this.F20T_Name73 = F20T_Name73;
                this.F20T_Address71 = F20T_Address71;
                this.F20T_Address72 = F20T_Address72;
                this.F20T_Address73 = F20T_Address73;
                this.F20T_Money7 = F20T_Money7;
                this.F20T_LineNo8 = F20T_LineNo8;
                this.F20T_Number8 = F20T_Number8;
                this.F20T_Total8 = F20T_Total8;
                this.F20T_Kind8 = F20T_Kind8;
                this.F20T_Deal81 = F20T_Deal81;
                this.F20T_Deal82 = F20T_Deal82;
                this.F20T_Deal83 = F20T_Deal83;
                this.F20T_Name81 = F20T_Name81;
                this.F20T_Name82 = F20T_Name82;
                this.F20T_Name83 = F20T_Name83;
                this.F20T_Address81 = F20T_Address81;
                this.F20T_Address82 = F20T_Address82;
                this.F20T_Address83 = F20T_Address83;
                this.F20T_Money8 = F20T_Money8;
                // Row 9 of F20T is fed from arguments 113 to 126, that is 14 times 8 plus 1
                // through 14 times 9.
                this.F20T_LineNo9 = F20T_LineNo9;
                this.F20T_Number9 = F20T_Number9;
                this.F20T_Total9 = F20T_Total9;
                this.F20T_Kind9 = F20T_Kind9;
                this.F20T_Deal91 = F20T_Deal91;
                this.F20T_Deal92 = F20T_Deal92;
                this.F20T_Deal93 = F20T_Deal93;
                this.F20T_Name91 = F20T_Name91;
                this.F20T_Name92 = F20T_Name92;
                this.F20T_Name93 = F20T_Name93;
                this.F20T_Address91 = F20T_Address91;
                this.F20T_Address92 = F20T_Address92;
                this.F20T_Address93 = F20T_Address93;
                this.F20T_Money9 = F20T_Money9;
                // Row 10 is the last F20T row. Its part-numbered names gain a third digit, as in
                // Deal101 to Deal103.
                this.F20T_LineNo10 = F20T_LineNo10;
                this.F20T_Number10 = F20T_Number10;
                this.F20T_Total10 = F20T_Total10;
                this.F20T_Kind10 = F20T_Kind10;
                this.F20T_Deal101 = F20T_Deal101;
                this.F20T_Deal102 = F20T_Deal102;
                this.F20T_Deal103 = F20T_Deal103;
                this.F20T_Name101 = F20T_Name101;
                this.F20T_Name102 = F20T_Name102;
                this.F20T_Name103 = F20T_Name103;
                this.F20T_Address101 = F20T_Address101;
                this.F20T_Address102 = F20T_Address102;
                this.F20T_Address103 = F20T_Address103;
                // After this line all 140 F20T fields are set. The block that follows uses the
                // same 14-field layout under the F21T prefix.
                this.F20T_Money10 = F20T_Money10;

                #endregion

                #region 売却可能有価証券

                // The F21T table holds another ten rows, fed from arguments 141 to 280. Names that
                // differ only in prefix, such as F21T_Money1 and F20T_Money1, belong to different
                // tables. When copying a row block, every prefix must be changed, or the value
                // lands in the other table.
                this.F21T_LineNo1 = F21T_LineNo1;
                this.F21T_Number1 = F21T_Number1;
                this.F21T_Total1 = F21T_Total1;
                this.F21T_Kind1 = F21T_Kind1;
                this.F21T_Deal11 = F21T_Deal11;
                this.F21T_Deal12 = F21T_Deal12;
                this.F21T_Deal13 = F21T_Deal13;
                this.F21T_Name11 = F21T_Name11;
                this.F21T_Name12 = F21T_Name12;
                this.F21T_Name13 = F21T_Name13;
                this.F21T_Address11 = F21T_Address11;
                this.F21T_Address12 = F21T_Address12;
                this.F21T_Address13 = F21T_Address13;
                this.F21T_Money1 = F21T_Money1;
                // F21T row 2 covers arguments 155 to 168: the 140 F20T arguments plus the 14 of
                // F21T row 1 come first.
                this.F21T_LineNo2 = F21T_LineNo2;
                this.F21T_Number2 = F21T_Number2;
                this.F21T_Total2 = F21T_Total2;
                this.F21T_Kind2 = F21T_Kind2;
                this.F21T_Deal21 = F21T_Deal21;
                this.F21T_Deal22 = F21T_Deal22;
                this.F21T_Deal23 = F21T_Deal23;
                this.F21T_Name21 = F21T_Name21;
                this.F21T_Name22 = F21T_Name22;
                this.F21T_Name23 = F21T_Name23;
                this.F21T_Address21 = F21T_Address21;
                this.F21T_Address22 = F21T_Address22;
                this.F21T_Address23 = F21T_Address23;
                this.F21T_Money2 = F21T_Money2;
                this.F21T_LineNo3 = F21T_LineNo3;
                this.F21T_Number3 = F21T_Number3;
                this.F21T_Total3 = F21T_Total3;
                this.F21T_Kind3 = F21T_Kind3;
                this.F21T_Deal31 = F21T_Deal31;
                this.F21T_Deal32 = F21T_Deal32;
                this.F21T_Deal33 = F21T_Deal33;
                this.F21T_Name31 = F21T_Name31;
                this.F21T_Name32 = F21T_Name32;
                this.F21T_Name33 = F21T_Name33;
                this.F21T_Address31 = F21T_Address31;
                this.F21T_Address32 = F21T_Address32;
                this.F21T_Address33 = F21T_Address33;
                this.F21T_Money3 = F21T_Money3;
                this.F21T_LineNo4 = F21T_LineNo4;
                this.F21T_Number4 = F21T_Number4;
                this.F21T_Total4 = F21T_Total4;
                this.F21T_Kind4 = F21T_Kind4;
                this.F21T_Deal41 = F21T_Deal41;
                this.F21T_Deal42 = F21T_Deal42;
                this.F21T_Deal43 = F21T_Deal43;
                this.F21T_Name41 = F21T_Name41;
                this.F21T_Name42 = F21T_Name42;
                this.F21T_Name43 = F21T_Name43;
                this.F21T_Address41 = F21T_Address41;
                this.F21T_Address42 = F21T_Address42;
                this.F21T_Address43 = F21T_Address43;
                this.F21T_Money4 = F21T_Money4;
                this.F21T_LineNo5 = F21T_LineNo5;
                this.F21T_Number5 = F21T_Number5;
                this.F21T_Total5 = F21T_Total5;
                this.F21T_Kind5 = F21T_Kind5;
                this.F21T_Deal51 = F21T_Deal51;
                this.F21T_Deal52 = F21T_Deal52;
                this.F21T_Deal53 = F21T_Deal53;
                this.F21T_Name51 = F21T_Name51;
                this.F21T_Name52 = F21T_Name52;
                this.F21T_Name53 = F21T_Name53;
                this.F21T_Address51 = F21T_Address51;
                this.F21T_Address52 = F21T_Address52;
                this.F21T_Address53 = F21T_Address53;
                this.F21T_Money5 = F21T_Money5;
                this.F21T_LineNo6 = F21T_LineNo6;
                this.F21T_Number6 = F21T_Number6;
                this.F21T_Total6 = F21T_Total6;
                this.F21T_Kind6 = F21T_Kind6;
                this.F21T_Deal61 = F21T_Deal61;
                this.F21T_Deal62 = F21T_Deal62;
                this.F21T_Deal63 = F21T_Deal63;
                this.F21T_Name61 = F21T_Name61;
                this.F21T_Name62 = F21T_Name62;
                this.F21T_Name63 = F21T_Name63;
                this.F21T_Address61 = F21T_Address61;
                this.F21T_Address62 = F21T_Address62;
                this.F21T_Address63 = F21T_Address63;
                this.F21T_Money6 = F21T_Money6;
                this.F21T_LineNo7 = F21T_LineNo7;
                this.F21T_Number7 = F21T_Number7;
                this.F21T_Total7 = F21T_Total7;
                this.F21T_Kind7 = F21T_Kind7;
                this.F21T_Deal71 = F21T_Deal71;
                this.F21T_Deal72 = F21T_Deal72;
                this.F21T_Deal73 = F21T_Deal73;
                this.F21T_Name71 = F21T_Name71;
                this.F21T_Name72 = F21T_Name72;
                this.F21T_Name73 = F21T_Name73;
                this.F21T_Address71 = F21T_Address71;
                this.F21T_Address72 = F21T_Address72;
                this.F21T_Address73 = F21T_Address73;
                this.F21T_Money7 = F21T_Money7;
                this.F21T_LineNo8 = F21T_LineNo8;
                this.F21T_Number8 = F21T_Number8;
                this.F21T_Total8 = F21T_Total8;
                this.F21T_Kind8 = F21T_Kind8;
                this.F21T_Deal81 = F21T_Deal81;
                this.F21T_Deal82 = F21T_Deal82;
                this.F21T_Deal83 = F21T_Deal83;
                this.F21T_Name81 = F21T_Name81;
                this.F21T_Name82 = F21T_Name82;
                this.F21T_Name83 = F21T_Name83;
                this.F21T_Address81 = F21T_Address81;
                this.F21T_Address82 = F21T_Address82;
                this.F21T_Address83 = F21T_Address83;
                this.F21T_Money8 = F21T_Money8;
                this.F21T_LineNo9 = F21T_LineNo9;
                this.F21T_Number9 = F21T_Number9;
                this.F21T_Total9 = F21T_Total9;
                this.F21T_Kind9 = F21T_Kind9;
                this.F21T_Deal91 = F21T_Deal91;
                this.F21T_Deal92 = F21T_Deal92;
                this.F21T_Deal93 = F21T_Deal93;
                this.F21T_Name91 = F21T_Name91;
                this.F21T_Name92 = F21T_Name92;
                this.F21T_Name93 = F21T_Name93;
                this.F21T_Address91 = F21T_Address91;
                this.F21T_Address92 = F21T_Address92;
                this.F21T_Address93 = F21T_Address93;
                this.F21T_Money9 = F21T_Money9;
                // Row 10 of F21T, arguments 267 to 280, is the last input the constructor takes.
                this.F21T_LineNo10 = F21T_LineNo10;
                this.F21T_Number10 = F21T_Number10;
                this.F21T_Total10 = F21T_Total10;
                this.F21T_Kind10 = F21T_Kind10;
                this.F21T_Deal101 = F21T_Deal101;
                this.F21T_Deal102 = F21T_Deal102;
                this.F21T_Deal103 = F21T_Deal103;
                this.F21T_Name101 = F21T_Name101;
                this.F21T_Name102 = F21T_Name102;
                this.F21T_Name103 = F21T_Name103;
                this.F21T_Address101 = F21T_Address101;
                this.F21T_Address102 = F21T_Address102;
                this.F21T_Address103 = F21T_Address103;
                // Before C# 11, a struct constructor must assign every field before it returns.
                // Leaving out any of these assignments, or adding a field to the struct without
                // one, stops the build. From C# 11 on, a field left unassigned quietly stays null.
                this.F21T_Money10 = F21T_Money10;

                #endregion
            }
        }
        #endregion

        #region 証拠金明細表印刷

        /// <summary>
        /// Holds one row of the F22T list in nine string fields. Unlike the other two types it is
        /// not partial, so the fields and constructor here are all it has. The fields are public
        /// and writable, so a caller can also fill a default instance one field at a time, where
        /// every field starts as null.
        /// </summary>
        struct C09H04P
        {
            /// <summary>
            /// Arguments map one-to-one and in order onto the fields declared below, from sLineNo
            /// to F22T_LineNo through sTekiyo2 to F22T_Tekiyo2. All nine fields are assigned, which
            /// meets the struct rule that a constructor sets every field.
            /// </summary>
            public C09H04P(string sLineNo, string sTotal, string sKind, string sItem1,
                                string sItem2, string sItem3, string sMoney, string sTekiyo1,
                                string sTekiyo2)
            {
                // Parameters carry an s prefix and fields an F22T prefix, so no name is hidden and
                // this. is optional here.
                this.F22T_LineNo = sLineNo;
                this.F22T_Total = sTotal;
                this.F22T_Kind = sKind;
                // The three Item parts stay separate strings in order 1 to 3; nothing joins or
                // trims them.
                this.F22T_Item1 = sItem1;
                this.F22T_Item2 = sItem2;
                this.F22T_Item3 = sItem3;
                // Money stays text and sits seventh in both parameter and field order, between
                // Item3 and Tekiyo1.
                this.F22T_Money = sMoney;
                // The two Tekiyo parts are the last two arguments. Passing them swapped would
                // still compile and store them the other way round.
                this.F22T_Tekiyo1 = sTekiyo1;
                this.F22T_Tekiyo2 = sTekiyo2;
            }
            /// <summary>
            /// The fields are declared after the constructor, which C# allows because member order
            /// within a type does not matter.
            /// </summary>
            public string F22T_LineNo;
            public string F22T_Total;
            public string F22T_Kind;
            public string F22T_Item1;
            public string F22T_Item2;
            public string F22T_Item3;
            public string F22T_Money;
            public string F22T_Tekiyo1;
            public string F22T_Tekiyo2;
        }

        #endregion

        #region 差入有価証券一覧表

        partial struct C0A404P
        {
            /// <summary>
            /// C0A404P keeps its values in private readonly fields. Code outside the struct cannot
            /// read them, and only a constructor or field initializer of the struct can set them.
            /// F04T rows hold 14 values each in the order LineNo, Number, Total, Kind 1-2, Name
            /// 1-2, Address 1-3, Relate, Money, Deal 1-2. Row n therefore spans declared fields
            /// 14(n-1)+1 to 14n.
            /// </summary>
            private readonly string F04T_LineNo1;
            private readonly string F04T_Number1;
            private readonly string F04T_Total1;
            /// <summary>
            /// Unlike F20T, an F04T row has two Kind parts, only two Deal parts and an extra Relate
            /// value, and its width is still 14.
            /// </summary>
            private readonly string F04T_Kind11;
            private readonly string F04T_Kind12;
            /// <summary>
            /// There are two Name parts per row here, not three as in F20T and F21T.
            /// </summary>
            private readonly string F04T_Name11;
            private readonly string F04T_Name12;
            /// <summary>
            /// Address keeps three parts, the same as in the F20T and F21T tables.
            /// </summary>
            private readonly string F04T_Address11;
            private readonly string F04T_Address12;
            private readonly string F04T_Address13;
            /// <summary>
            /// Relate is a single value per row and sits between the third Address part and Money.
            /// </summary>
            private readonly string F04T_Relate1;
            private readonly string F04T_Money1;
            /// <summary>
            /// The Deal parts end each F04T row after Money. In the F20T layout, Deal comes before
            /// Name instead.
            /// </summary>
            private readonly string F04T_Deal11;
            private readonly string F04T_Deal12;
            private readonly string F04T_LineNo2;
            private readonly string F04T_Number2;
            private readonly string F04T_Total2;
            private readonly string F04T_Kind21;
            private readonly string F04T_Kind22;
            private readonly string F04T_Name21;
            private readonly string F04T_Name22;
            private readonly string F04T_Address21;
            private readonly string F04T_Address22;
            private readonly string F04T_Address23;
            private readonly string F04T_Relate2;
            private readonly string F04T_Money2;
            private readonly string F04T_Deal21;
            private readonly string F04T_Deal22;
            private readonly string F04T_LineNo3;
            private readonly string F04T_Number3;
            private readonly string F04T_Total3;
            private readonly string F04T_Kind31;
            private readonly string F04T_Kind32;
            private readonly string F04T_Name31;
            private readonly string F04T_Name32;
            private readonly string F04T_Address31;
            private readonly string F04T_Address32;
            private readonly string F04T_Address33;
            private readonly string F04T_Relate3;
            private readonly string F04T_Money3;
            private readonly string F04T_Deal31;
            private readonly string F04T_Deal32;
            private readonly string F04T_LineNo4;
            private readonly string F04T_Number4;
            private readonly string F04T_Total4;
            private readonly string F04T_Kind41;
            private readonly string F04T_Kind42;
            private readonly string F04T_Name41;
            private readonly string F04T_Name42;
            private readonly string F04T_Address41;
            private readonly string F04T_Address42;
            private readonly string F04T_Address43;
            private readonly string F04T_Relate4;
            private readonly string F04T_Money4;
            private readonly string F04T_Deal41;
            private readonly string F04T_Deal42;
            private readonly string F04T_LineNo5;
            private readonly string F04T_Number5;
            private readonly string F04T_Total5;
            private readonly string F04T_Kind51;
            private readonly string F04T_Kind52;
            private readonly string F04T_Name51;
            private readonly string F04T_Name52;
            private readonly string F04T_Address51;
            private readonly string F04T_Address52;
            private readonly string F04T_Address53;
            private readonly string F04T_Relate5;
            private readonly string F04T_Money5;
            private readonly string F04T_Deal51;
            private readonly string F04T_Deal52;
            private readonly string F04T_LineNo6;
            private readonly string F04T_Number6;
            private readonly string F04T_Total6;
            private readonly string F04T_Kind61;
            private readonly string F04T_Kind62;
            private readonly string F04T_Name61;
            private readonly string F04T_Name62;
            private readonly string F04T_Address61;
            private readonly string F04T_Address62;
            private readonly string F04T_Address63;
            private readonly string F04T_Relate6;
            private readonly string F04T_Money6;
            private readonly string F04T_Deal61;
            private readonly string F04T_Deal62;
            private readonly string F04T_LineNo7;
            private readonly string F04T_Number7;
            private readonly string F04T_Total7;
            private readonly string F04T_Kind71;
            private readonly string F04T_Kind72;
            private readonly string F04T_Name71;
            private readonly string F04T_Name72;
            private readonly string F04T_Address71;
            private readonly string F04T_Address72;
            private readonly string F04T_Address73;
            private readonly string F04T_Relate7;
            private readonly string F04T_Money7;
            private readonly string F04T_Deal71;
            private readonly string F04T_Deal72;
            private readonly string F04T_LineNo8;
            private readonly string F04T_Number8;
            private readonly string F04T_Total8;
            private readonly string F04T_Kind81;
            private readonly string F04T_Kind82;
            private readonly string F04T_Name81;
            private readonly string F04T_Name82;
            private readonly string F04T_Address81;
            private readonly string F04T_Address82;
            private readonly string F04T_Address83;
            private readonly string F04T_Relate8;
            private readonly string F04T_Money8;
            private readonly string F04T_Deal81;
            private readonly string F04T_Deal82;
            private readonly string F04T_LineNo9;
            private readonly string F04T_Number9;
            private readonly string F04T_Total9;
            private readonly string F04T_Kind91;
            private readonly string F04T_Kind92;
            private readonly string F04T_Name91;
            private readonly string F04T_Name92;
            private readonly string F04T_Address91;
            private readonly string F04T_Address92;
            private readonly string F04T_Address93;
            private readonly string F04T_Relate9;
            private readonly string F04T_Money9;
            private readonly string F04T_Deal91;
            private readonly string F04T_Deal92;
            /// <summary>
            /// Row 10 begins at declared field 127, and from here the part digits grow to three
            /// figures, as in Kind101.
            /// </summary>
            private readonly string F04T_LineNo10;
            private readonly string F04T_Number10;
            private readonly string F04T_Total10;
            private readonly string F04T_Kind101;
            private readonly string F04T_Kind102;
            private readonly string F04T_Name101;
            private readonly string F04T_Name102;
            private readonly string F04T_Address101;
            private readonly string F04T_Address102;
            private readonly string F04T_Address103;
            private readonly string F04T_Relate10;
            private readonly string F04T_Money10;
            private readonly string F04T_Deal101;
            private readonly string F04T_Deal102;
            /// <summary>
            /// Row 11 is the last F04T row, fields 141 to 154, one row more than the F20T and F21T
            /// tables have.
            /// </summary>
            private readonly string F04T_LineNo11;
            private readonly string F04T_Number11;
            private readonly string F04T_Total11;
            /// <summary>
            /// Kind111 reads as row 11 part 1 and Kind112 as row 11 part 2; only the row layout
            /// tells these apart from a row 1 reading.
            /// </summary>
            private readonly string F04T_Kind111;
            private readonly string F04T_Kind112;
            private readonly string F04T_Name111;
            private readonly string F04T_Name112;
            private readonly string F04T_Address111;
            private readonly string F04T_Address112;
            private readonly string F04T_Address113;
            private readonly string F04T_Relate11;
            private readonly string F04T_Money11;
            private readonly string F04T_Deal111;
            private readonly string F04T_Deal112;
            /// <summary>
            /// The F05T table starts at declared field 155 and holds seven rows of 14, ending at
            /// field 252. Its row layout is LineNo, Number, Total, Name 1-2, Address 1-3, Relate,
            /// Money, Interest, Rate, Tanpo 1-2, with no Kind or Deal values.
            /// </summary>
            private readonly string F05T_LineNo1;
            private readonly string F05T_Number1;
            private readonly string F05T_Total1;
            /// <summary>
            /// F05T keeps two Name parts and three Address parts, the same as F04T.
            /// </summary>
            private readonly string F05T_Name11;
            private readonly string F05T_Name12;
            private readonly string F05T_Address11;
            private readonly string F05T_Address12;
            private readonly string F05T_Address13;
            private readonly string F05T_Relate1;
            private readonly string F05T_Money1;
            /// <summary>
            /// Interest and Rate are strings like every other field, so they hold whatever text was
            /// supplied, and this struct does no arithmetic on them.
            /// </summary>
            private readonly string F05T_Interest1;
            private readonly string F05T_Rate1;
            /// <summary>
            /// Two Tanpo parts close each F05T row, in the place the Deal parts hold in an F04T
            /// row.
            /// </summary>
            private readonly string F05T_Tanpo11;
            private readonly string F05T_Tanpo12;
            /// <summary>
            /// Row 2 repeats the row 1 layout, and rows 3 to 7 follow 14 fields apart, so row n
            /// begins at field 155 + 14(n-1).
            /// </summary>
            private readonly string F05T_LineNo2;
            private readonly string F05T_Number2;
            private readonly string F05T_Total2;
            private readonly string F05T_Name21;
            private readonly string F05T_Name22;
            private readonly string F05T_Address21;
            private readonly string F05T_Address22;
            private readonly string F05T_Address23;
            private readonly string F05T_Relate2;
            private readonly string F05T_Money2;
            private readonly string F05T_Interest2;
            private readonly string F05T_Rate2;
            private readonly string F05T_Tanpo21;
            private readonly string F05T_Tanpo22;
            private readonly string F05T_LineNo3;
            private readonly string F05T_Number3;
            private readonly string F05T_Total3;
            private readonly string F05T_Name31;
            private readonly string F05T_Name32;
            private readonly string F05T_Address31;
            private readonly string F05T_Address32;
            private readonly string F05T_Address33;
            private readonly string F05T_Relate3;
            private readonly string F05T_Money3;
            private readonly string F05T_Interest3;
            private readonly string F05T_Rate3;
            private readonly string F05T_Tanpo31;
            private readonly string F05T_Tanpo32;
            private readonly string F05T_LineNo4;
            private readonly string F05T_Number4;
            private readonly string F05T_Total4;
            private readonly string F05T_Name41;
            private readonly string F05T_Name42;
            private readonly string F05T_Address41;
            private readonly string F05T_Address42;
            private readonly string F05T_Address43;
            private readonly string F05T_Relate4;
            private readonly string F05T_Money4;
            private readonly string F05T_Interest4;
            private readonly string F05T_Rate4;
            private readonly string F05T_Tanpo41;
            private readonly string F05T_Tanpo42;
            private readonly string F05T_LineNo5;
            private readonly string F05T_Number5;
            private readonly string F05T_Total5;
            private readonly string F05T_Name51;
            private readonly string F05T_Name52;
            private readonly string F05T_Address51;
            private readonly string F05T_Address52;
            private readonly string F05T_Address53;
            private readonly string F05T_Relate5;
            private readonly string F05T_Money5;
            private readonly string F05T_Interest5;
            private readonly string F05T_Rate5;
            private readonly string F05T_Tanpo51;
            private readonly string F05T_Tanpo52;
            private readonly string F05T_LineNo6;
            private readonly string F05T_Number6;
            private readonly string F05T_Total6;
            private readonly string F05T_Name61;
            private readonly string F05T_Name62;
            private readonly string F05T_Address61;
            private readonly string F05T_Address62;
            private readonly string F05T_Address63;
            private readonly string F05T_Relate6;
            private readonly string F05T_Money6;
            private readonly string F05T_Interest6;
            private readonly string F05T_Rate6;
            private readonly string F05T_Tanpo61;
            private readonly string F05T_Tanpo62;
            /// <summary>
            /// Row 7 is the last F05T row, covering fields 239 to 252 by the rule 155 + 14 × 6 =
            /// 239.
            /// </summary>
            private readonly string F05T_LineNo7;
            private readonly string F05T_Number7;
            private readonly string F05T_Total7;
            private readonly string F05T_Name71;
            private readonly string F05T_Name72;
            private readonly string F05T_Address71;
            private readonly string F05T_Address72;
            private readonly string F05T_Address73;
            private readonly string F05T_Relate7;
            private readonly string F05T_Money7;
            private readonly string F05T_Interest7;
            private readonly string F05T_Rate7;
            private readonly string F05T_Tanpo71;
            /// <summary>
            /// This is the last field of the struct. Like every field of a value type, it is copied
            /// with the whole struct each time an instance is assigned or passed by value.
            /// </summary>
            private readonly string F05T_Tanpo72;
        }
        #endregion
    }
}
