/*
 * Defines two private structs nested in the PrintPreview form, so only code inside PrintPreview
 * can create or read them. Each struct is a flat, fixed-size bundle of text values, with every
 * value stored as a string and nothing converted. C0AA04P gets a constructor that takes 222
 * strings in a fixed order (twelve F11T rows of fourteen values, then six F12T blocks of nine) and
 * copies each one into the field of the same name. C0AF04P declares 212 readonly string fields in
 * three groups: eight F17T rows of sixteen, three F18T rows of twelve, and three F19T rows of
 * sixteen. Because those fields are readonly, they can only be given values while an instance is
 * being constructed.
 */
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace PelteTo
{
    public partial class PrintPreview : Form
    {
        private partial struct C0AA04P
        {
            /// <summary>
            /// Takes every value as a separate positional string parameter. Since all 222 share the
            /// same type, the compiler cannot catch two arguments passed in swapped order, and a
            /// caller that is off by one position shifts every later value into the wrong field.
            /// Naming the arguments at the call site avoids this. The order is fixed. F11T row n
            /// occupies positions 14(n-1)+1 through 14n, so row 1 is 1–14, row 10 is 127–140 and
            /// row 12 ends at 168. F12T block k occupies 168+9(k-1)+1 through 168+9k, so block 1 is
            /// 169–177 and block 6 is 214–222.
            /// </summary>
            public C0AA04P
            (
                string sF11T_LineNo1,
                string sF11T_Number1,
                string sF11T_Total1,
                string sF11T_Kind11,
                string sF11T_Kind12,
                string sF11T_Name11,
                string sF11T_Name12,
                string sF11T_Address11,
                string sF11T_Address12,
                string sF11T_Address13,
                string sF11T_Relate1,
                string sF11T_Money1,
                string sF11T_Deal11,
                string sF11T_Deal12,
                string sF11T_LineNo2,
                string sF11T_Number2,
                string sF11T_Total2,
                string sF11T_Kind21,
                string sF11T_Kind22,
                string sF11T_Name21,
                string sF11T_Name22,
                string sF11T_Address21,
                string sF11T_Address22,
                string sF11T_Address23,
                string sF11T_Relate2,
                string sF11T_Money2,
                string sF11T_Deal21,
                string sF11T_Deal22,
                string sF11T_LineNo3,
                string sF11T_Number3,
                string sF11T_Total3,
                string sF11T_Kind31,
                string sF11T_Kind32,
                string sF11T_Name31,
                string sF11T_Name32,
                string sF11T_Address31,
                string sF11T_Address32,
                string sF11T_Address33,
                string sF11T_Relate3,
                string sF11T_Money3,
                string sF11T_Deal31,
                string sF11T_Deal32,
                string sF11T_LineNo4,
                string sF11T_Number4,
                string sF11T_Total4,
                string sF11T_Kind41,
                string sF11T_Kind42,
                string sF11T_Name41,
                string sF11T_Name42,
                string sF11T_Address41,
                string sF11T_Address42,
                string sF11T_Address43,
                string sF11T_Relate4,
                string sF11T_Money4,
                string sF11T_Deal41,
                string sF11T_Deal42,
                string sF11T_LineNo5,
                string sF11T_Number5,
                string sF11T_Total5,
                string sF11T_Kind51,
                string sF11T_Kind52,
                string sF11T_Name51,
                string sF11T_Name52,
                string sF11T_Address51,
                string sF11T_Address52,
                string sF11T_Address53,
                string sF11T_Relate5,
                string sF11T_Money5,
                string sF11T_Deal51,
                string sF11T_Deal52,
                string sF11T_LineNo6,
                string sF11T_Number6,
                string sF11T_Total6,
                string sF11T_Kind61,
                string sF11T_Kind62,
                string sF11T_Name61,
                string sF11T_Name62,
                string sF11T_Address61,
                string sF11T_Address62,
                string sF11T_Address63,
                string sF11T_Relate6,
                string sF11T_Money6,
                string sF11T_Deal61,
                string sF11T_Deal62,
                string sF11T_LineNo7,
                string sF11T_Number7,
                string sF11T_Total7,
                string sF11T_Kind71,
                string sF11T_Kind72,
                string sF11T_Name71,
                string sF11T_Name72,
                string sF11T_Address71,
                string sF11T_Address72,
                string sF11T_Address73,
                string sF11T_Relate7,
                string sF11T_Money7,
                string sF11T_Deal71,
                string sF11T_Deal72,
                string sF11T_LineNo8,
                string sF11T_Number8,
                string sF11T_Total8,
                string sF11T_Kind81,
                string sF11T_Kind82,
                string sF11T_Name81,
                string sF11T_Name82,
                string sF11T_Address81,
                string sF11T_Address82,
                string sF11T_Address83,
                string sF11T_Relate8,
                string sF11T_Money8,
                string sF11T_Deal81,
                string sF11T_Deal82,
                string sF11T_LineNo9,
                string sF11T_Number9,
                string sF11T_Total9,
                string sF11T_Kind91,
                string sF11T_Kind92,
                string sF11T_Name91,
                string sF11T_Name92,
                string sF11T_Address91,
                string sF11T_Address92,
                string sF11T_Address93,
                string sF11T_Relate9,
                string sF11T_Money9,
                string sF11T_Deal91,
                string sF11T_Deal92,
                string sF11T_LineNo10,
                string sF11T_Number10,
                string sF11T_Total10,
                string sF11T_Kind101,
                string sF11T_Kind102,
                string sF11T_Name101,
                string sF11T_Name102,
                string sF11T_Address101,
                string sF11T_Address102,
                string sF11T_Address103,
                string sF11T_Relate10,
                string sF11T_Money10,
                string sF11T_Deal101,
                string sF11T_Deal102,
                string sF11T_LineNo11,
                string sF11T_Number11,
                string sF11T_Total11,
                string sF11T_Kind111,
                string sF11T_Kind112,
                string sF11T_Name111,
                string sF11T_Name112,
                string sF11T_Address111,
                string sF11T_Address112,
                string sF11T_Address113,
                string sF11T_Relate11,
                string sF11T_Money11,
                string sF11T_Deal111,
                string sF11T_Deal112,
                string sF11T_LineNo12,
                string sF11T_Number12,
                string sF11T_Total12,
                string sF11T_Kind121,
                string sF11T_Kind122,
                string sF11T_Name121,
                string sF11T_Name122,
                string sF11T_Address121,
                string sF11T_Address122,
                string sF11T_Address123,
                string sF11T_Relate12,
                string sF11T_Money12,
                string sF11T_Deal121,
                string sF11T_Deal122,
                string sF12T_LineNo1,
                string sF12T_Total11,
                string sF12T_Date11,
                string sF12T_Kind11,
                string sF12T_Money11,
                string sF12T_Total12,
                string sF12T_Date12,
                string sF12T_Kind12,
                string sF12T_Money12,
                string sF12T_LineNo2,
                string sF12T_Total21,
                string sF12T_Date21,
                string sF12T_Kind21,
                string sF12T_Money21,
                string sF12T_Total22,
                string sF12T_Date22,
                string sF12T_Kind22,
                string sF12T_Money22,
                string sF12T_LineNo3,
                string sF12T_Total31,
                string sF12T_Date31,
                string sF12T_Kind31,
                string sF12T_Money31,
                string sF12T_Total32,
                string sF12T_Date32,
                string sF12T_Kind32,
                string sF12T_Money32,
                string sF12T_LineNo4,
                string sF12T_Total41,
                string sF12T_Date41,
                string sF12T_Kind41,
                string sF12T_Money41,
                string sF12T_Total42,
                string sF12T_Date42,
                string sF12T_Kind42,
                string sF12T_Money42,
                string sF12T_LineNo5,
                string sF12T_Total51,
                string sF12T_Date51,
                string sF12T_Kind51,
                string sF12T_Money51,
                string sF12T_Total52,
                string sF12T_Date52,
                string sF12T_Kind52,
                string sF12T_Money52,
                string sF12T_LineNo6,
                string sF12T_Total61,
                string sF12T_Date61,
                string sF12T_Kind61,
                string sF12T_Money61,
                string sF12T_Total62,
                string sF12T_Date62,
                string sF12T_Kind62,
                string sF12T_Money62
            )
            {
                // Each assignment stores the string reference exactly as passed. There is no
                // trimming, no formatting and no null check, so a null or empty argument ends up
                // in the field unchanged. A struct constructor must leave the struct's fields
                // definitely assigned. Depending on the language version, a field missing from
                // this list is therefore either a compile error or silently left null. Adding a
                // field means adding both a parameter in the matching position and an assignment
                // here.
                this.F11T_LineNo1 = sF11T_LineNo1;
                this.F11T_Number1 = sF11T_Number1;
                this.F11T_Total1 = sF11T_Total1;
                this.F11T_Kind11 = sF11T_Kind11;
                this.F11T_Kind12 = sF11T_Kind12;
                this.F11T_Name11 = sF11T_Name11;
                this.F11T_Name12 = sF11T_Name12;
                this.F11T_Address11 = sF11T_Address11;
                this.F11T_Address12 = sF11T_Address12;
                this.F11T_Address13 = sF11T_Address13;
                this.F11T_Relate1 = sF11T_Relate1;
                this.F11T_Money1 = sF11T_Money1;
                this.F11T_Deal11 = sF11T_Deal11;
                this.F11T_Deal12 = sF11T_Deal12;

                // Row 2 repeats row 1's fourteen names. A single-digit suffix is the row (LineNo2,
                // Number2, Total2, Relate2, Money2). A two-digit suffix is the row followed by a
                // part index (Kind21 and Kind22, Name21 and Name22, Address21 to Address23, Deal21
                // and Deal22).
                this.F11T_LineNo2 = sF11T_LineNo2;
                this.F11T_Number2 = sF11T_Number2;
                this.F11T_Total2 = sF11T_Total2;
                this.F11T_Kind21 = sF11T_Kind21;
                this.F11T_Kind22 = sF11T_Kind22;
                this.F11T_Name21 = sF11T_Name21;
                this.F11T_Name22 = sF11T_Name22;
                this.F11T_Address21 = sF11T_Address21;
                this.F11T_Address22 = sF11T_Address22;
                this.F11T_Address23 = sF11T_Address23;
                this.F11T_Relate2 = sF11T_Relate2;
                this.F11T_Money2 = sF11T_Money2;
                this.F11T_Deal21 = sF11T_Deal21;
                this.F11T_Deal22 = sF11T_Deal22;

                // Row 3 takes parameters 29 through 42: LineNo3 is position 29 (14×2+1) and Deal32
                // is position 42.
                this.F11T_LineNo3 = sF11T_LineNo3;
                this.F11T_Number3 = sF11T_Number3;
                this.F11T_Total3 = sF11T_Total3;
                this.F11T_Kind31 = sF11T_Kind31;
                this.F11T_Kind32 = sF11T_Kind32;
                this.F11T_Name31 = sF11T_Name31;
                this.F11T_Name32 = sF11T_Name32;
                this.F11T_Address31 = sF11T_Address31;
                this.F11T_Address32 = sF11T_Address32;
                this.F11T_Address33 = sF11T_Address33;
                this.F11T_Relate3 = sF11T_Relate3;
                this.F11T_Money3 = sF11T_Money3;
                this.F11T_Deal31 = sF11T_Deal31;
                this.F11T_Deal32 = sF11T_Deal32;

                // Row 4 takes parameters 43 through 56, keeping the same order of LineNo, Number,
                // Total, two Kind parts, two Name parts, three Address parts, Relate, Money and
                // two Deal parts.
                this.F11T_LineNo4 = sF11T_LineNo4;
                this.F11T_Number4 = sF11T_Number4;
                this.F11T_Total4 = sF11T_Total4;
                this.F11T_Kind41 = sF11T_Kind41;
                this.F11T_Kind42 = sF11T_Kind42;
                this.F11T_Name41 = sF11T_Name41;
                this.F11T_Name42 = sF11T_Name42;
                this.F11T_Address41 = sF11T_Address41;
                this.F11T_Address42 = sF11T_Address42;
                this.F11T_Address43 = sF11T_Address43;
                this.F11T_Relate4 = sF11T_Relate4;
                this.F11T_Money4 = sF11T_Money4;
                this.F11T_Deal41 = sF11T_Deal41;
                this.F11T_Deal42 = sF11T_Deal42;

                // Row 5 takes parameters 57 through 70. Its multi-part names follow the
                // row-then-part scheme, so Address53 is the third address part of row 5.
                this.F11T_LineNo5 = sF11T_LineNo5;
                this.F11T_Number5 = sF11T_Number5;
                this.F11T_Total5 = sF11T_Total5;
                this.F11T_Kind51 = sF11T_Kind51;
                this.F11T_Kind52 = sF11T_Kind52;
                this.F11T_Name51 = sF11T_Name51;
                this.F11T_Name52 = sF11T_Name52;
                this.F11T_Address51 = sF11T_Address51;
                this.F11T_Address52 = sF11T_Address52;
                this.F11T_Address53 = sF11T_Address53;
                this.F11T_Relate5 = sF11T_Relate5;
                this.F11T_Money5 = sF11T_Money5;
                this.F11T_Deal51 = sF11T_Deal51;
                this.F11T_Deal52 = sF11T_Deal52;

                // Row 6 takes parameters 71 through 84.
                this.F11T_LineNo6 = sF11T_LineNo6;
                this.F11T_Number6 = sF11T_Number6;
                this.F11T_Total6 = sF11T_Total6;
                this.F11T_Kind61 = sF11T_Kind61;
                this.F11T_Kind62 = sF11T_Kind62;
                this.F11T_Name61 = sF11T_Name61;
                this.F11T_Name62 = sF11T_Name62;
                this.F11T_Address61 = sF11T_Address61;
                this.F11T_Address62 = sF11T_Address62;
                this.F11T_Address63 = sF11T_Address63;
                this.F11T_Relate6 = sF11T_Relate6;
                this.F11T_Money6 = sF11T_Money6;
                this.F11T_Deal61 = sF11T_Deal61;
                this.F11T_Deal62 = sF11T_Deal62;

                // Row 7 takes parameters 85 through 98.
                this.F11T_LineNo7 = sF11T_LineNo7;
                this.F11T_Number7 = sF11T_Number7;
                this.F11T_Total7 = sF11T_Total7;
                this.F11T_Kind71 = sF11T_Kind71;
                this.F11T_Kind72 = sF11T_Kind72;
                this.F11T_Name71 = sF11T_Name71;
                this.F11T_Name72 = sF11T_Name72;
                this.F11T_Address71 = sF11T_Address71;
                this.F11T_Address72 = sF11T_Address72;
                this.F11T_Address73 = sF11T_Address73;
                this.F11T_Relate7 = sF11T_Relate7;
                this.F11T_Money7 = sF11T_Money7;
                this.F11T_Deal71 = sF11T_Deal71;
                this.F11T_Deal72 = sF11T_Deal72;

                // Row 8 takes parameters 99 through 112.
                this.F11T_LineNo8 = sF11T_LineNo8;
                this.F11T_Number8 = sF11T_Number8;
                this.F11T_Total8 = sF11T_Total8;
                this.F11T_Kind81 = sF11T_Kind81;
                this.F11T_Kind82 = sF11T_Kind82;
                this.F11T_Name81 = sF11T_Name81;
                this.F11T_Name82 = sF11T_Name82;
                this.F11T_Address81 = sF11T_Address81;
                this.F11T_Address82 = sF11T_Address82;
                this.F11T_Address83 = sF11T_Address83;
                this.F11T_Relate8 = sF11T_Relate8;
                this.F11T_Money8 = sF11T_Money8;
                this.F11T_Deal81 = sF11T_Deal81;
                this.F11T_Deal82 = sF11T_Deal82;

                // Row 9 takes parameters 113 through 126. This is the last row whose multi-part
                // names have exactly two digits (Kind91, Address93, Deal92).
                this.F11T_LineNo9 = sF11T_LineNo9;
                this.F11T_Number9 = sF11T_Number9;
                this.F11T_Total9 = sF11T_Total9;
                this.F11T_Kind91 = sF11T_Kind91;
                this.F11T_Kind92 = sF11T_Kind92;
                this.F11T_Name91 = sF11T_Name91;
                this.F11T_Name92 = sF11T_Name92;
                this.F11T_Address91 = sF11T_Address91;
                this.F11T_Address92 = sF11T_Address92;
                this.F11T_Address93 = sF11T_Address93;
                this.F11T_Relate9 = sF11T_Relate9;
                this.F11T_Money9 = sF11T_Money9;
                this.F11T_Deal91 = sF11T_Deal91;
                this.F11T_Deal92 = sF11T_Deal92;

                // From row 10 onward the row number has two digits, so part names get three.
                // Kind101 is row 10 part 1, and Address103 is row 10 part 3. The single-value
                // names simply end in 10 (LineNo10, Total10, Money10). Row 10 takes parameters 127
                // through 140.
                this.F11T_LineNo10 = sF11T_LineNo10;
                this.F11T_Number10 = sF11T_Number10;
                this.F11T_Total10 = sF11T_Total10;
                this.F11T_Kind101 = sF11T_Kind101;
                this.F11T_Kind102 = sF11T_Kind102;
                this.F11T_Name101 = sF11T_Name101;
                this.F11T_Name102 = sF11T_Name102;
                this.F11T_Address101 = sF11T_Address101;
                this.F11T_Address102 = sF11T_Address102;
                this.F11T_Address103 = sF11T_Address103;
                this.F11T_Relate10 = sF11T_Relate10;
                this.F11T_Money10 = sF11T_Money10;
                this.F11T_Deal101 = sF11T_Deal101;
                this.F11T_Deal102 = sF11T_Deal102;

                // In row 11, Total11, LineNo11, Number11, Relate11 and Money11 are this row's
                // single values. They look like row 1's Kind11, Name11 and Address11, which are
                // row 1's first parts. Only the base name tells the two schemes apart. For
                // example, Address11 belongs to row 1, while Address111 belongs to row 11. Row 11
                // takes parameters 141 through 154.
                this.F11T_LineNo11 = sF11T_LineNo11;
                this.F11T_Number11 = sF11T_Number11;
                this.F11T_Total11 = sF11T_Total11;
                this.F11T_Kind111 = sF11T_Kind111;
                this.F11T_Kind112 = sF11T_Kind112;
                this.F11T_Name111 = sF11T_Name111;
                this.F11T_Name112 = sF11T_Name112;
                this.F11T_Address111 = sF11T_Address111;
                this.F11T_Address112 = sF11T_Address112;
                this.F11T_Address113 = sF11T_Address113;
                this.F11T_Relate11 = sF11T_Relate11;
                this.F11T_Money11 = sF11T_Money11;
                this.F11T_Deal111 = sF11T_Deal111;
                this.F11T_Deal112 = sF11T_Deal112;

                // Row 12 is the last F11T row and takes parameters 155 through 168. Deal122 is the
                // final F11T value, and the next parameter begins the F12T blocks.
                this.F11T_LineNo12 = sF11T_LineNo12;
                this.F11T_Number12 = sF11T_Number12;
                this.F11T_Total12 = sF11T_Total12;
                this.F11T_Kind121 = sF11T_Kind121;
                this.F11T_Kind122 = sF11T_Kind122;
                this.F11T_Name121 = sF11T_Name121;
                this.F11T_Name122 = sF11T_Name122;
                this.F11T_Address121 = sF11T_Address121;
                this.F11T_Address122 = sF11T_Address122;
                this.F11T_Address123 = sF11T_Address123;
                this.F11T_Relate12 = sF11T_Relate12;
                this.F11T_Money12 = sF11T_Money12;
                this.F11T_Deal121 = sF11T_Deal121;
                this.F11T_Deal122 = sF11T_Deal122;


                // The F12T values use a different shape. Each block has one LineNo followed by two
                // quartets of Total, Date, Kind and Money, nine values in all. The suffix is the
                // block number followed by the quartet index: Total11, Date11, Kind11 and Money11
                // form quartet 1 of block 1, and Total12 through Money12 form quartet 2.
                // F12T_Total11 is therefore not the same kind of slot as F11T_Total11, which is
                // row 11's total. Block 1 takes parameters 169 through 177.
                this.F12T_LineNo1 = sF12T_LineNo1;
                this.F12T_Total11 = sF12T_Total11;
                this.F12T_Date11 = sF12T_Date11;
                this.F12T_Kind11 = sF12T_Kind11;
                this.F12T_Money11 = sF12T_Money11;
                this.F12T_Total12 = sF12T_Total12;
                this.F12T_Date12 = sF12T_Date12;
                this.F12T_Kind12 = sF12T_Kind12;
                this.F12T_Money12 = sF12T_Money12;

                // Block 2 takes parameters 178 through 186. Its two quartets are
                // Total21/Date21/Kind21/Money21 and Total22/Date22/Kind22/Money22.
                this.F12T_LineNo2 = sF12T_LineNo2;
                this.F12T_Total21 = sF12T_Total21;
                this.F12T_Date21 = sF12T_Date21;
                this.F12T_Kind21 = sF12T_Kind21;
                this.F12T_Money21 = sF12T_Money21;
                this.F12T_Total22 = sF12T_Total22;
                this.F12T_Date22 = sF12T_Date22;
                this.F12T_Kind22 = sF12T_Kind22;
                this.F12T_Money22 = sF12T_Money22;

                // Block 3 takes parameters 187 through 195.
                this.F12T_LineNo3 = sF12T_LineNo3;
                this.F12T_Total31 = sF12T_Total31;
                this.F12T_Date31 = sF12T_Date31;
                this.F12T_Kind31 = sF12T_Kind31;
                this.F12T_Money31 = sF12T_Money31;
                this.F12T_Total32 = sF12T_Total32;
                this.F12T_Date32 = sF12T_Date32;
                this.F12T_Kind32 = sF12T_Kind32;
                this.F12T_Money32 = sF12T_Money32;

                // Block 4 takes parameters 196 through 204.
                this.F12T_LineNo4 = sF12T_LineNo4;
                this.F12T_Total41 = sF12T_Total41;
                this.F12T_Date41 = sF12T_Date41;
                this.F12T_Kind41 = sF12T_Kind41;
                this.F12T_Money41 = sF12T_Money41;
                this.F12T_Total42 = sF12T_Total42;
                this.F12T_Date42 = sF12T_Date42;
                this.F12T_Kind42 = sF12T_Kind42;
                this.F12T_Money42 = sF12T_Money42;

                // Block 5 takes parameters 205 through 213.
                this.F12T_LineNo5 = sF12T_LineNo5;
                this.F12T_Total51 = sF12T_Total51;
                this.F12T_Date51 = sF12T_Date51;
                this.F12T_Kind51 = sF12T_Kind51;
                this.F12T_Money51 = sF12T_Money51;
                this.F12T_Total52 = sF12T_Total52;
                this.F12T_Date52 = sF12T_Date52;
                this.F12T_Kind52 = sF12T_Kind52;
                this.F12T_Money52 = sF12T_Money52;

                // Block 6 is the last and takes parameters 214 through 222. Money62 is the final
                // parameter, so a call must supply exactly 222 arguments.
                this.F12T_LineNo6 = sF12T_LineNo6;
                this.F12T_Total61 = sF12T_Total61;
                this.F12T_Date61 = sF12T_Date61;
                this.F12T_Kind61 = sF12T_Kind61;
                this.F12T_Money61 = sF12T_Money61;
                this.F12T_Total62 = sF12T_Total62;
                this.F12T_Date62 = sF12T_Date62;
                this.F12T_Kind62 = sF12T_Kind62;
                this.F12T_Money62 = sF12T_Money62;
            }
        }

        private partial struct C0AF04P
        {
            /// <summary>
            /// Every field of this struct is a readonly string. Each one can be set only by a field
            /// initializer or inside a constructor of C0AF04P, and its value cannot be reassigned
            /// after construction. An instance made with default(C0AF04P) holds null in every
            /// field. The F17T group has sixteen values per row. The single values are LineNo,
            /// Number, Total, Use, Name, P_Start, P_End and Money. The values split into numbered
            /// parts are two Kind, two Place, two Address and two Tekiyo parts. Their suffix is the
            /// row followed by the part index: Kind11 and Kind12 belong to row 1.
            /// </summary>
            private readonly string F17T_LineNo1;
            private readonly string F17T_Number1;
            private readonly string F17T_Total1;
            private readonly string F17T_Kind11;
            private readonly string F17T_Kind12;
            private readonly string F17T_Use1;
            private readonly string F17T_Place11;
            private readonly string F17T_Place12;
            private readonly string F17T_Name1;
            private readonly string F17T_Address11;
            private readonly string F17T_Address12;
            private readonly string F17T_P_Start1;
            private readonly string F17T_P_End1;
            private readonly string F17T_Money1;
            private readonly string F17T_Tekiyo11;
            private readonly string F17T_Tekiyo12;
            /// <summary>
            /// Row 2 starts here and repeats row 1's sixteen names with row digit 2. For example,
            /// Place21 and Place22 are its two Place parts, and Tekiyo22 is its second Tekiyo part.
            /// </summary>
            private readonly string F17T_LineNo2;
            private readonly string F17T_Number2;
            private readonly string F17T_Total2;
            private readonly string F17T_Kind21;
            private readonly string F17T_Kind22;
            private readonly string F17T_Use2;
            private readonly string F17T_Place21;
            private readonly string F17T_Place22;
            private readonly string F17T_Name2;
            private readonly string F17T_Address21;
            private readonly string F17T_Address22;
            private readonly string F17T_P_Start2;
            private readonly string F17T_P_End2;
            private readonly string F17T_Money2;
            private readonly string F17T_Tekiyo21;
            private readonly string F17T_Tekiyo22;
            /// <summary>
            /// Row 3 of the F17T group follows the same sixteen-field layout.
            /// </summary>
            private readonly string F17T_LineNo3;
            private readonly string F17T_Number3;
            private readonly string F17T_Total3;
            private readonly string F17T_Kind31;
            private readonly string F17T_Kind32;
            private readonly string F17T_Use3;
            private readonly string F17T_Place31;
            private readonly string F17T_Place32;
            private readonly string F17T_Name3;
            private readonly string F17T_Address31;
            private readonly string F17T_Address32;
            private readonly string F17T_P_Start3;
            private readonly string F17T_P_End3;
            private readonly string F17T_Money3;
            private readonly string F17T_Tekiyo31;
            private readonly string F17T_Tekiyo32;
            /// <summary>
            /// Row 4 of the F17T group. Unlike the F11T rows, it has only two Address parts
            /// (Address41, Address42), a single Name and a single Use.
            /// </summary>
            private readonly string F17T_LineNo4;
            private readonly string F17T_Number4;
            private readonly string F17T_Total4;
            private readonly string F17T_Kind41;
            private readonly string F17T_Kind42;
            private readonly string F17T_Use4;
            private readonly string F17T_Place41;
            private readonly string F17T_Place42;
            private readonly string F17T_Name4;
            private readonly string F17T_Address41;
            private readonly string F17T_Address42;
            private readonly string F17T_P_Start4;
            private readonly string F17T_P_End4;
            private readonly string F17T_Money4;
            private readonly string F17T_Tekiyo41;
            private readonly string F17T_Tekiyo42;
            /// <summary>
            /// Row 5 of the F17T group.
            /// </summary>
            private readonly string F17T_LineNo5;
            private readonly string F17T_Number5;
            private readonly string F17T_Total5;
            private readonly string F17T_Kind51;
            private readonly string F17T_Kind52;
            private readonly string F17T_Use5;
            private readonly string F17T_Place51;
            private readonly string F17T_Place52;
            private readonly string F17T_Name5;
            private readonly string F17T_Address51;
            private readonly string F17T_Address52;
            private readonly string F17T_P_Start5;
            private readonly string F17T_P_End5;
            private readonly string F17T_Money5;
            private readonly string F17T_Tekiyo51;
            private readonly string F17T_Tekiyo52;
            /// <summary>
            /// Row 6 of the F17T group.
            /// </summary>
            private readonly string F17T_LineNo6;
            private readonly string F17T_Number6;
            private readonly string F17T_Total6;
            private readonly string F17T_Kind61;
            private readonly string F17T_Kind62;
            private readonly string F17T_Use6;
            private readonly string F17T_Place61;
            private readonly string F17T_Place62;
            private readonly string F17T_Name6;
            private readonly string F17T_Address61;
            private readonly string F17T_Address62;
            private readonly string F17T_P_Start6;
            private readonly string F17T_P_End6;
            private readonly string F17T_Money6;
            private readonly string F17T_Tekiyo61;
            private readonly string F17T_Tekiyo62;
            /// <summary>
            /// Row 7 of the F17T group.
            /// </summary>
            private readonly string F17T_LineNo7;
            private readonly string F17T_Number7;
            private readonly string F17T_Total7;
            private readonly string F17T_Kind71;
            private readonly string F17T_Kind72;
            private readonly string F17T_Use7;
            private readonly string F17T_Place71;
            private readonly string F17T_Place72;
            private readonly string F17T_Name7;
            private readonly string F17T_Address71;
            private readonly string F17T_Address72;
            private readonly string F17T_P_Start7;
            private readonly string F17T_P_End7;
            private readonly string F17T_Money7;
            private readonly string F17T_Tekiyo71;
            private readonly string F17T_Tekiyo72;
            /// <summary>
            /// Row 8 is the last F17T row. Eight rows of sixteen make 128 F17T fields.
            /// </summary>
            private readonly string F17T_LineNo8;
            private readonly string F17T_Number8;
            private readonly string F17T_Total8;
            private readonly string F17T_Kind81;
            private readonly string F17T_Kind82;
            private readonly string F17T_Use8;
            private readonly string F17T_Place81;
            private readonly string F17T_Place82;
            private readonly string F17T_Name8;
            private readonly string F17T_Address81;
            private readonly string F17T_Address82;
            private readonly string F17T_P_Start8;
            private readonly string F17T_P_End8;
            private readonly string F17T_Money8;
            private readonly string F17T_Tekiyo81;
            private readonly string F17T_Tekiyo82;

            /// <summary>
            /// The F18T group has twelve values per row across three rows, 36 fields in all. It has
            /// no Kind, Use or Place values. Its single values are LineNo, Number, Total, Name,
            /// PayDate and Money, and it has two Address, two Deal and two Tekiyo parts. The suffix
            /// scheme is the same: Deal11 and Deal12 belong to row 1.
            /// </summary>
            private readonly string F18T_LineNo1;
            private readonly string F18T_Number1;
            private readonly string F18T_Total1;
            private readonly string F18T_Name1;
            private readonly string F18T_Address11;
            private readonly string F18T_Address12;
            private readonly string F18T_PayDate1;
            private readonly string F18T_Money1;
            private readonly string F18T_Deal11;
            private readonly string F18T_Deal12;
            private readonly string F18T_Tekiyo11;
            private readonly string F18T_Tekiyo12;
            /// <summary>
            /// Row 2 of the F18T group. PayDate2 and Money2 take the row digit alone, while
            /// Address21, Deal21 and Tekiyo21 add a part index.
            /// </summary>
            private readonly string F18T_LineNo2;
            private readonly string F18T_Number2;
            private readonly string F18T_Total2;
            private readonly string F18T_Name2;
            private readonly string F18T_Address21;
            private readonly string F18T_Address22;
            private readonly string F18T_PayDate2;
            private readonly string F18T_Money2;
            private readonly string F18T_Deal21;
            private readonly string F18T_Deal22;
            private readonly string F18T_Tekiyo21;
            private readonly string F18T_Tekiyo22;
            /// <summary>
            /// Row 3 is the last F18T row.
            /// </summary>
            private readonly string F18T_LineNo3;
            private readonly string F18T_Number3;
            private readonly string F18T_Total3;
            private readonly string F18T_Name3;
            private readonly string F18T_Address31;
            private readonly string F18T_Address32;
            private readonly string F18T_PayDate3;
            private readonly string F18T_Money3;
            private readonly string F18T_Deal31;
            private readonly string F18T_Deal32;
            private readonly string F18T_Tekiyo31;
            private readonly string F18T_Tekiyo32;

            /// <summary>
            /// The F19T group has sixteen values per row across three rows, 48 fields in all. Each
            /// row has three Kind parts (Kind11 to Kind13 in row 1), where the other groups have at
            /// most two. It also carries two start/end pairs, K_Start with K_End and P_Start with
            /// P_End, alongside Name, two Address parts, Money and two Tekiyo parts.
            /// </summary>
            private readonly string F19T_LineNo1;
            private readonly string F19T_Number1;
            private readonly string F19T_Total1;
            private readonly string F19T_Kind11;
            private readonly string F19T_Kind12;
            private readonly string F19T_Kind13;
            private readonly string F19T_Name1;
            private readonly string F19T_Address11;
            private readonly string F19T_Address12;
            private readonly string F19T_K_Start1;
            private readonly string F19T_K_End1;
            private readonly string F19T_P_Start1;
            /// <summary>
            /// The P_End name in each F19T row carries two digits, even though its partner P_Start
            /// carries one. The first row has P_Start1 with P_End11, the second P_Start2 with
            /// P_End12, and the third P_Start3 with P_End13. Anything that builds these names from
            /// a pattern has to use these exact spellings.
            /// </summary>
            private readonly string F19T_P_End11;
            private readonly string F19T_Money1;
            private readonly string F19T_Tekiyo11;
            private readonly string F19T_Tekiyo12;
            /// <summary>
            /// Row 2 of the F19T group, with Kind21 to Kind23 and the pair P_Start2/P_End12.
            /// </summary>
            private readonly string F19T_LineNo2;
            private readonly string F19T_Number2;
            private readonly string F19T_Total2;
            private readonly string F19T_Kind21;
            private readonly string F19T_Kind22;
            private readonly string F19T_Kind23;
            private readonly string F19T_Name2;
            private readonly string F19T_Address21;
            private readonly string F19T_Address22;
            private readonly string F19T_K_Start2;
            private readonly string F19T_K_End2;
            private readonly string F19T_P_Start2;
            private readonly string F19T_P_End12;
            private readonly string F19T_Money2;
            private readonly string F19T_Tekiyo21;
            private readonly string F19T_Tekiyo22;
            /// <summary>
            /// Row 3 is the last F19T row, with Kind31 to Kind33 and the pair P_Start3/P_End13. It
            /// closes the struct at 128 + 36 + 48 = 212 readonly fields.
            /// </summary>
            private readonly string F19T_LineNo3;
            private readonly string F19T_Number3;
            private readonly string F19T_Total3;
            private readonly string F19T_Kind31;
            private readonly string F19T_Kind32;
            private readonly string F19T_Kind33;
            private readonly string F19T_Name3;
            private readonly string F19T_Address31;
            private readonly string F19T_Address32;
            private readonly string F19T_K_Start3;
            private readonly string F19T_K_End3;
            private readonly string F19T_P_Start3;
            private readonly string F19T_P_End13;
            private readonly string F19T_Money3;
            private readonly string F19T_Tekiyo31;
            private readonly string F19T_Tekiyo32;
        }
    }
}
