/*
 * Holds two blocks of string values inside the PrintPreview form, grouped into numbered rows.
 * C0A404P receives 252 strings through one positional constructor and stores each one in the field
 * whose name is the parameter name without its leading s. C0AA04P declares 222 private readonly
 * string fields: F11T rows 1 to 12 hold fourteen values each, and F12T rows 1 to 6 hold nine each.
 * No value is parsed, trimmed or checked, so every string, null and empty included, is kept
 * exactly as given. Because both types are structs, copying one copies every field, and only
 * parameter position ties a caller's argument to its field.
 */
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace PelteTo
{
    public partial class PrintPreview : Form
    {
        private partial struct C0A404P
        {
            /// <summary>
            /// Every value is passed by position, and all 252 parameters are strings, so the
            /// compiler cannot catch two swapped arguments; callers must follow this exact order.
            /// Each F04T row is LineNo, Number, Total, two Kind, two Name, three Address, Relate,
            /// Money, two Deal. Each F05T row is LineNo, Number, Total, two Name, Relate, three
            /// Address, Money, Interest, Rate, two Tanpo. Relate therefore moves ahead of the
            /// Address values from the F04T group to the F05T group.
            /// </summary>
            public C0A404P(string sF04T_LineNo1, string sF04T_Number1, string sF04T_Total1, string sF04T_Kind11, string sF04T_Kind12, string sF04T_Name11, string sF04T_Name12, string sF04T_Address11, string sF04T_Address12, string sF04T_Address13, string sF04T_Relate1, string sF04T_Money1, string sF04T_Deal11, string sF04T_Deal12, string sF04T_LineNo2, string sF04T_Number2, string sF04T_Total2, string sF04T_Kind21, string sF04T_Kind22, string sF04T_Name21, string sF04T_Name22, string sF04T_Address21, string sF04T_Address22, string sF04T_Address23, string sF04T_Relate2, string sF04T_Money2, string sF04T_Deal21, string sF04T_Deal22, string sF04T_LineNo3, string sF04T_Number3, string sF04T_Total3, string sF04T_Kind31, string sF04T_Kind32, string sF04T_Name31, string sF04T_Name32, string sF04T_Address31, string sF04T_Address32, string sF04T_Address33, string sF04T_Relate3, string sF04T_Money3, string sF04T_Deal31, string sF04T_Deal32, string sF04T_LineNo4, string sF04T_Number4, string sF04T_Total4, string sF04T_Kind41, string sF04T_Kind42, string sF04T_Name41, string sF04T_Name42, string sF04T_Address41, string sF04T_Address42, string sF04T_Address43, string sF04T_Relate4, string sF04T_Money4, string sF04T_Deal41, string sF04T_Deal42, string sF04T_LineNo5, string sF04T_Number5, string sF04T_Total5, string sF04T_Kind51, string sF04T_Kind52, string sF04T_Name51, string sF04T_Name52, string sF04T_Address51, string sF04T_Address52, string sF04T_Address53, string sF04T_Relate5, string sF04T_Money5, string sF04T_Deal51, string sF04T_Deal52, string sF04T_LineNo6, string sF04T_Number6, string sF04T_Total6, string sF04T_Kind61, string sF04T_Kind62, string sF04T_Name61, string sF04T_Name62, string sF04T_Address61, string sF04T_Address62, string sF04T_Address63, string sF04T_Relate6, string sF04T_Money6, string sF04T_Deal61, string sF04T_Deal62, string sF04T_LineNo7, string sF04T_Number7, string sF04T_Total7, string sF04T_Kind71, string sF04T_Kind72, string sF04T_Name71, string sF04T_Name72, string sF04T_Address71, string sF04T_Address72, string sF04T_Address73, string sF04T_Relate7, string sF04T_Money7, string sF04T_Deal71, string sF04T_Deal72, string sF04T_LineNo8, string sF04T_Number8, string sF04T_Total8, string sF04T_Kind81, string sF04T_Kind82, string sF04T_Name81, string sF04T_Name82, string sF04T_Address81, string sF04T_Address82, string sF04T_Address83, string sF04T_Relate8, string sF04T_Money8, string sF04T_Deal81, string sF04T_Deal82, string sF04T_LineNo9, string sF04T_Number9, string sF04T_Total9, string sF04T_Kind91, string sF04T_Kind92, string sF04T_Name91, string sF04T_Name92, string sF04T_Address91, string sF04T_Address92, string sF04T_Address93, string sF04T_Relate9, string sF04T_Money9, string sF04T_Deal91, string sF04T_Deal92, string sF04T_LineNo10, string sF04T_Number10, string sF04T_Total10, string sF04T_Kind101, string sF04T_Kind102, string sF04T_Name101, string sF04T_Name102, string sF04T_Address101, string sF04T_Address102, string sF04T_Address103, string sF04T_Relate10, string sF04T_Money10, string sF04T_Deal101, string sF04T_Deal102, string sF04T_LineNo11, string sF04T_Number11, string sF04T_Total11, string sF04T_Kind111, string sF04T_Kind112, string sF04T_Name111, string sF04T_Name112, string sF04T_Address111, string sF04T_Address112, string sF04T_Address113, string sF04T_Relate11, string sF04T_Money11, string sF04T_Deal111, string sF04T_Deal112, string sF05T_LineNo1, string sF05T_Number1, string sF05T_Total1, string sF05T_Name11, string sF05T_Name12, string sF05T_Relate1, string sF05T_Address11, string sF05T_Address12, string sF05T_Address13, string sF05T_Money1, string sF05T_Interest1, string sF05T_Rate1, string sF05T_Tanpo11, string sF05T_Tanpo12, string sF05T_LineNo2, string sF05T_Number2, string sF05T_Total2, string sF05T_Name21, string sF05T_Name22, string sF05T_Relate2, string sF05T_Address21, string sF05T_Address22, string sF05T_Address23, string sF05T_Money2, string sF05T_Interest2, string sF05T_Rate2, string sF05T_Tanpo21, string sF05T_Tanpo22, string sF05T_LineNo3, string sF05T_Number3, string sF05T_Total3, string sF05T_Name31, string sF05T_Name32, string sF05T_Relate3, string sF05T_Address31, string sF05T_Address32, string sF05T_Address33, string sF05T_Money3, string sF05T_Interest3, string sF05T_Rate3, string sF05T_Tanpo31, string sF05T_Tanpo32, string sF05T_LineNo4, string sF05T_Number4, string sF05T_Total4, string sF05T_Name41, string sF05T_Name42, string sF05T_Relate4, string sF05T_Address41, string sF05T_Address42, string sF05T_Address43, string sF05T_Money4, string sF05T_Interest4, string sF05T_Rate4, string sF05T_Tanpo41, string sF05T_Tanpo42, string sF05T_LineNo5, string sF05T_Number5, string sF05T_Total5, string sF05T_Name51, string sF05T_Name52, string sF05T_Relate5, string sF05T_Address51, string sF05T_Address52, string sF05T_Address53, string sF05T_Money5, string sF05T_Interest5, string sF05T_Rate5, string sF05T_Tanpo51, string sF05T_Tanpo52, string sF05T_LineNo6, string sF05T_Number6, string sF05T_Total6, string sF05T_Name61, string sF05T_Name62, string sF05T_Relate6, string sF05T_Address61, string sF05T_Address62, string sF05T_Address63, string sF05T_Money6, string sF05T_Interest6, string sF05T_Rate6, string sF05T_Tanpo61, string sF05T_Tanpo62, string sF05T_LineNo7, string sF05T_Number7, string sF05T_Total7, string sF05T_Name71, string sF05T_Name72, string sF05T_Relate7, string sF05T_Address71, string sF05T_Address72, string sF05T_Address73, string sF05T_Money7, string sF05T_Interest7, string sF05T_Rate7, string sF05T_Tanpo71, string sF05T_Tanpo72)
            {
                // In these names the trailing digits give row, then slot. Kind12 is row 1's second
                // Kind value, while Kind112 further down is row 11, slot 2, not row 1, slot 12.
                // The position of each assignment inside its row block confirms this reading.
                F04T_LineNo1 = sF04T_LineNo1;
                F04T_Number1 = sF04T_Number1;
                // Total, Number and Money are kept as text, not numbers, so nothing here can fail
                // on a malformed figure. Any arithmetic on them would first need parsing.
                F04T_Total1 = sF04T_Total1;
                F04T_Kind11 = sF04T_Kind11;
                F04T_Kind12 = sF04T_Kind12;
                F04T_Name11 = sF04T_Name11;
                F04T_Name12 = sF04T_Name12;
                // The three Address values of a row stay separate strings that the constructor
                // never joins, so Address11, Address12 and Address13 are independent and any of
                // them may be empty or null.
                F04T_Address11 = sF04T_Address11;
                F04T_Address12 = sF04T_Address12;
                F04T_Address13 = sF04T_Address13;
                F04T_Relate1 = sF04T_Relate1;
                F04T_Money1 = sF04T_Money1;
                // The two Deal values close each F04T row. Deal12 is the fourteenth and last value
                // of row 1, so the next statement begins row 2.
                F04T_Deal11 = sF04T_Deal11;
                F04T_Deal12 = sF04T_Deal12;
                // Row 2 repeats row 1's fourteen-value layout, and every later F04T row does the
                // same. Row n therefore starts 14 × (n − 1) assignments after row 1; for example,
                // row 5 starts 56 assignments in.
                F04T_LineNo2 = sF04T_LineNo2;
                F04T_Number2 = sF04T_Number2;
                F04T_Total2 = sF04T_Total2;
                F04T_Kind21 = sF04T_Kind21;
                F04T_Kind22 = sF04T_Kind22;
                F04T_Name21 = sF04T_Name21;
                F04T_Name22 = sF04T_Name22;
                F04T_Address21 = sF04T_Address21;
                F04T_Address22 = sF04T_Address22;
                F04T_Address23 = sF04T_Address23;
                F04T_Relate2 = sF04T_Relate2;
                F04T_Money2 = sF04T_Money2;
                F04T_Deal21 = sF04T_Deal21;
                F04T_Deal22 = sF04T_Deal22;
                F04T_LineNo3 = sF04T_LineNo3;
                F04T_Number3 = sF04T_Number3;
                F04T_Total3 = sF04T_Total3;
                F04T_Kind31 = sF04T_Kind31;
                F04T_Kind32 = sF04T_Kind32;
                F04T_Name31 = sF04T_Name31;
                F04T_Name32 = sF04T_Name32;
                F04T_Address31 = sF04T_Address31;
                F04T_Address32 = sF04T_Address32;
                F04T_Address33 = sF04T_Address33;
                F04T_Relate3 = sF04T_Relate3;
                F04T_Money3 = sF04T_Money3;
                F04T_Deal31 = sF04T_Deal31;
                F04T_Deal32 = sF04T_Deal32;
                F04T_LineNo4 = sF04T_LineNo4;
                F04T_Number4 = sF04T_Number4;
                F04T_Total4 = sF04T_Total4;
                F04T_Kind41 = sF04T_Kind41;
                F04T_Kind42 = sF04T_Kind42;
                F04T_Name41 = sF04T_Name41;
                F04T_Name42 = sF04T_Name42;
                F04T_Address41 = sF04T_Address41;
                F04T_Address42 = sF04T_Address42;
                F04T_Address43 = sF04T_Address43;
                F04T_Relate4 = sF04T_Relate4;
                F04T_Money4 = sF04T_Money4;
                F04T_Deal41 = sF04T_Deal41;
                F04T_Deal42 = sF04T_Deal42;
                // Row 5's LineNo is the 57th parameter, 14 × 4 + 1, and that is also its position
                // in the full list, because the F04T group comes first.
                F04T_LineNo5 = sF04T_LineNo5;
                F04T_Number5 = sF04T_Number5;
                F04T_Total5 = sF04T_Total5;
                F04T_Kind51 = sF04T_Kind51;
                F04T_Kind52 = sF04T_Kind52;
                F04T_Name51 = sF04T_Name51;
                F04T_Name52 = sF04T_Name52;
                F04T_Address51 = sF04T_Address51;
                F04T_Address52 = sF04T_Address52;
                F04T_Address53 = sF04T_Address53;
                F04T_Relate5 = sF04T_Relate5;
                F04T_Money5 = sF04T_Money5;
                F04T_Deal51 = sF04T_Deal51;
                F04T_Deal52 = sF04T_Deal52;
                F04T_LineNo6 = sF04T_LineNo6;
                F04T_Number6 = sF04T_Number6;
                F04T_Total6 = sF04T_Total6;
                F04T_Kind61 = sF04T_Kind61;
                F04T_Kind62 = sF04T_Kind62;
                F04T_Name61 = sF04T_Name61;
                F04T_Name62 = sF04T_Name62;
                F04T_Address61 = sF04T_Address61;
                F04T_Address62 = sF04T_Address62;
                F04T_Address63 = sF04T_Address63;
                F04T_Relate6 = sF04T_Relate6;
                F04T_Money6 = sF04T_Money6;
                F04T_Deal61 = sF04T_Deal61;
                F04T_Deal62 = sF04T_Deal62;
                F04T_LineNo7 = sF04T_LineNo7;
                F04T_Number7 = sF04T_Number7;
                F04T_Total7 = sF04T_Total7;
                F04T_Kind71 = sF04T_Kind71;
                F04T_Kind72 = sF04T_Kind72;
                F04T_Name71 = sF04T_Name71;
                F04T_Name72 = sF04T_Name72;
                F04T_Address71 = sF04T_Address71;
                F04T_Address72 = sF04T_Address72;
                F04T_Address73 = sF04T_Address73;
                F04T_Relate7 = sF04T_Relate7;
                F04T_Money7 = sF04T_Money7;
                F04T_Deal71 = sF04T_Deal71;
                F04T_Deal72 = sF04T_Deal72;
                // Rows 8 and 9 follow unchanged. A caller with fewer than eleven rows must still
                // supply an argument for every slot, for example null or an empty string, because
                // no parameter has a default value.
                F04T_LineNo8 = sF04T_LineNo8;
                F04T_Number8 = sF04T_Number8;
                F04T_Total8 = sF04T_Total8;
                F04T_Kind81 = sF04T_Kind81;
                F04T_Kind82 = sF04T_Kind82;
                F04T_Name81 = sF04T_Name81;
                F04T_Name82 = sF04T_Name82;
                F04T_Address81 = sF04T_Address81;
                F04T_Address82 = sF04T_Address82;
                F04T_Address83 = sF04T_Address83;
                F04T_Relate8 = sF04T_Relate8;
                F04T_Money8 = sF04T_Money8;
                F04T_Deal81 = sF04T_Deal81;
                F04T_Deal82 = sF04T_Deal82;
                F04T_LineNo9 = sF04T_LineNo9;
                F04T_Number9 = sF04T_Number9;
                F04T_Total9 = sF04T_Total9;
                F04T_Kind91 = sF04T_Kind91;
                F04T_Kind92 = sF04T_Kind92;
                F04T_Name91 = sF04T_Name91;
                F04T_Name92 = sF04T_Name92;
                F04T_Address91 = sF04T_Address91;
                F04T_Address92 = sF04T_Address92;
                F04T_Address93 = sF04T_Address93;
                F04T_Relate9 = sF04T_Relate9;
                F04T_Money9 = sF04T_Money9;
                F04T_Deal91 = sF04T_Deal91;
                F04T_Deal92 = sF04T_Deal92;
                // From row 10 on, the row number takes two digits. Address101 is row 10, address
                // 1, and Address103 is row 10, address 3. These names cannot clash with row-1
                // names such as Address11, which carry only two digits in total.
                F04T_LineNo10 = sF04T_LineNo10;
                F04T_Number10 = sF04T_Number10;
                F04T_Total10 = sF04T_Total10;
                F04T_Kind101 = sF04T_Kind101;
                F04T_Kind102 = sF04T_Kind102;
                F04T_Name101 = sF04T_Name101;
                F04T_Name102 = sF04T_Name102;
                F04T_Address101 = sF04T_Address101;
                F04T_Address102 = sF04T_Address102;
                F04T_Address103 = sF04T_Address103;
                F04T_Relate10 = sF04T_Relate10;
                F04T_Money10 = sF04T_Money10;
                F04T_Deal101 = sF04T_Deal101;
                F04T_Deal102 = sF04T_Deal102;
                // Row 11 is the last F04T row, so the F04T group stores 11 × 14 = 154 values.
                // Adding a row would need fourteen new parameters at the matching position in the
                // list and fourteen more assignments here.
                F04T_LineNo11 = sF04T_LineNo11;
                F04T_Number11 = sF04T_Number11;
                F04T_Total11 = sF04T_Total11;
                F04T_Kind111 = sF04T_Kind111;
                F04T_Kind112 = sF04T_Kind112;
                F04T_Name111 = sF04T_Name111;
                F04T_Name112 = sF04T_Name112;
                F04T_Address111 = sF04T_Address111;
                F04T_Address112 = sF04T_Address112;
                F04T_Address113 = sF04T_Address113;
                F04T_Relate11 = sF04T_Relate11;
                F04T_Money11 = sF04T_Money11;
                F04T_Deal111 = sF04T_Deal111;
                F04T_Deal112 = sF04T_Deal112;
                // The F05T rows start here: seven rows of fourteen values, 98 in all, which brings
                // the constructor to 154 + 98 = 252 parameters. These rows have no Kind or Deal
                // values and carry Interest, Rate and two Tanpo values instead.
                F05T_LineNo1 = sF05T_LineNo1;
                F05T_Number1 = sF05T_Number1;
                F05T_Total1 = sF05T_Total1;
                F05T_Name11 = sF05T_Name11;
                F05T_Name12 = sF05T_Name12;
                F05T_Address11 = sF05T_Address11;
                F05T_Address12 = sF05T_Address12;
                F05T_Address13 = sF05T_Address13;
                // These statements assign Address before Relate, the reverse of the F05T parameter
                // order. Each statement targets its own field, so statement order has no effect
                // here, but a caller must still pass Relate before the three Address arguments.
                F05T_Relate1 = sF05T_Relate1;
                F05T_Money1 = sF05T_Money1;
                // Interest and Rate are strings like every other value, so their number format is
                // whatever the caller produced, and no rounding or conversion happens in this
                // constructor.
                F05T_Interest1 = sF05T_Interest1;
                F05T_Rate1 = sF05T_Rate1;
                // The two Tanpo values fill slots 13 and 14 of each F05T row, the same slots Deal
                // holds in F04T rows, so both groups keep a row width of fourteen.
                F05T_Tanpo11 = sF05T_Tanpo11;
                F05T_Tanpo12 = sF05T_Tanpo12;
                // F05T row 2 begins at parameter 169 of the full list. The 154 F04T parameters
                // come first, so F05T row n begins at 154 + 14 × (n − 1) + 1; for n = 2 that is
                // 169.
                F05T_LineNo2 = sF05T_LineNo2;
                F05T_Number2 = sF05T_Number2;
                F05T_Total2 = sF05T_Total2;
                F05T_Name21 = sF05T_Name21;
                F05T_Name22 = sF05T_Name22;
                F05T_Address21 = sF05T_Address21;
                F05T_Address22 = sF05T_Address22;
                F05T_Address23 = sF05T_Address23;
                F05T_Relate2 = sF05T_Relate2;
                F05T_Money2 = sF05T_Money2;
                F05T_Interest2 = sF05T_Interest2;
                F05T_Rate2 = sF05T_Rate2;
                F05T_Tanpo21 = sF05T_Tanpo21;
                F05T_Tanpo22 = sF05T_Tanpo22;
                F05T_LineNo3 = sF05T_LineNo3;
                F05T_Number3 = sF05T_Number3;
                F05T_Total3 = sF05T_Total3;
                F05T_Name31 = sF05T_Name31;
                F05T_Name32 = sF05T_Name32;
                F05T_Address31 = sF05T_Address31;
                F05T_Address32 = sF05T_Address32;
                F05T_Address33 = sF05T_Address33;
                F05T_Relate3 = sF05T_Relate3;
                F05T_Money3 = sF05T_Money3;
                F05T_Interest3 = sF05T_Interest3;
                F05T_Rate3 = sF05T_Rate3;
                F05T_Tanpo31 = sF05T_Tanpo31;
                F05T_Tanpo32 = sF05T_Tanpo32;
                F05T_LineNo4 = sF05T_LineNo4;
                F05T_Number4 = sF05T_Number4;
                F05T_Total4 = sF05T_Total4;
                F05T_Name41 = sF05T_Name41;
                F05T_Name42 = sF05T_Name42;
                F05T_Address41 = sF05T_Address41;
                F05T_Address42 = sF05T_Address42;
                F05T_Address43 = sF05T_Address43;
                F05T_Relate4 = sF05T_Relate4;
                F05T_Money4 = sF05T_Money4;
                F05T_Interest4 = sF05T_Interest4;
                F05T_Rate4 = sF05T_Rate4;
                F05T_Tanpo41 = sF05T_Tanpo41;
                F05T_Tanpo42 = sF05T_Tanpo42;
                F05T_LineNo5 = sF05T_LineNo5;
                F05T_Number5 = sF05T_Number5;
                F05T_Total5 = sF05T_Total5;
                F05T_Name51 = sF05T_Name51;
                F05T_Name52 = sF05T_Name52;
                F05T_Address51 = sF05T_Address51;
                F05T_Address52 = sF05T_Address52;
                F05T_Address53 = sF05T_Address53;
                F05T_Relate5 = sF05T_Relate5;
                F05T_Money5 = sF05T_Money5;
                F05T_Interest5 = sF05T_Interest5;
                F05T_Rate5 = sF05T_Rate5;
                F05T_Tanpo51 = sF05T_Tanpo51;
                F05T_Tanpo52 = sF05T_Tanpo52;
                F05T_LineNo6 = sF05T_LineNo6;
                F05T_Number6 = sF05T_Number6;
                F05T_Total6 = sF05T_Total6;
                F05T_Name61 = sF05T_Name61;
                F05T_Name62 = sF05T_Name62;
                F05T_Address61 = sF05T_Address61;
                F05T_Address62 = sF05T_Address62;
                F05T_Address63 = sF05T_Address63;
                F05T_Relate6 = sF05T_Relate6;
                F05T_Money6 = sF05T_Money6;
                F05T_Interest6 = sF05T_Interest6;
                F05T_Rate6 = sF05T_Rate6;
                F05T_Tanpo61 = sF05T_Tanpo61;
                F05T_Tanpo62 = sF05T_Tanpo62;
                // Row 7 is the last F05T row. There is no field for an eighth F05T row, so any
                // further row a caller holds cannot be carried by this struct.
                F05T_LineNo7 = sF05T_LineNo7;
                F05T_Number7 = sF05T_Number7;
                F05T_Total7 = sF05T_Total7;
                F05T_Name71 = sF05T_Name71;
                F05T_Name72 = sF05T_Name72;
                F05T_Address71 = sF05T_Address71;
                F05T_Address72 = sF05T_Address72;
                F05T_Address73 = sF05T_Address73;
                F05T_Relate7 = sF05T_Relate7;
                F05T_Money7 = sF05T_Money7;
                F05T_Interest7 = sF05T_Interest7;
                F05T_Rate7 = sF05T_Rate7;
                F05T_Tanpo71 = sF05T_Tanpo71;
                // With this assignment the last of the 252 values is stored. A default(C0A404P)
                // value skips this constructor and leaves every field at its type's default.
                F05T_Tanpo72 = sF05T_Tanpo72;
            }
        }
        private partial struct C0AA04P
        {
            /// <summary>
            /// These fields are private and readonly, so only a constructor or initializer of
            /// C0AA04P can set them, and only members of this struct can read them. An existing
            /// value's fields cannot change afterwards; a variable can only be given a whole new
            /// value. F11T rows use the same fourteen-value order as F04T rows: LineNo, Number,
            /// Total, two Kind, two Name, three Address, Relate, Money, two Deal.
            /// </summary>
            private readonly string F11T_LineNo1;
            private readonly string F11T_Number1;
            private readonly string F11T_Total1;
            private readonly string F11T_Kind11;
            private readonly string F11T_Kind12;
            private readonly string F11T_Name11;
            private readonly string F11T_Name12;
            private readonly string F11T_Address11;
            private readonly string F11T_Address12;
            private readonly string F11T_Address13;
            /// <summary>
            /// Relate comes before Money here, as in the F04T rows, not before the Address values
            /// as in the F05T parameter order.
            /// </summary>
            private readonly string F11T_Relate1;
            private readonly string F11T_Money1;
            private readonly string F11T_Deal11;
            private readonly string F11T_Deal12;
            /// <summary>
            /// Each F11T row n begins 14 × (n − 1) fields after F11T_LineNo1, so row 2 starts at
            /// the fifteenth field.
            /// </summary>
            private readonly string F11T_LineNo2;
            private readonly string F11T_Number2;
            private readonly string F11T_Total2;
            private readonly string F11T_Kind21;
            private readonly string F11T_Kind22;
            private readonly string F11T_Name21;
            private readonly string F11T_Name22;
            private readonly string F11T_Address21;
            private readonly string F11T_Address22;
            private readonly string F11T_Address23;
            private readonly string F11T_Relate2;
            private readonly string F11T_Money2;
            private readonly string F11T_Deal21;
            private readonly string F11T_Deal22;
            private readonly string F11T_LineNo3;
            private readonly string F11T_Number3;
            private readonly string F11T_Total3;
            private readonly string F11T_Kind31;
            private readonly string F11T_Kind32;
            private readonly string F11T_Name31;
            private readonly string F11T_Name32;
            private readonly string F11T_Address31;
            private readonly string F11T_Address32;
            private readonly string F11T_Address33;
            private readonly string F11T_Relate3;
            private readonly string F11T_Money3;
            private readonly string F11T_Deal31;
            private readonly string F11T_Deal32;
            private readonly string F11T_LineNo4;
            private readonly string F11T_Number4;
            private readonly string F11T_Total4;
            private readonly string F11T_Kind41;
            private readonly string F11T_Kind42;
            private readonly string F11T_Name41;
            private readonly string F11T_Name42;
            private readonly string F11T_Address41;
            private readonly string F11T_Address42;
            private readonly string F11T_Address43;
            private readonly string F11T_Relate4;
            private readonly string F11T_Money4;
            private readonly string F11T_Deal41;
            private readonly string F11T_Deal42;
            private readonly string F11T_LineNo5;
            private readonly string F11T_Number5;
            private readonly string F11T_Total5;
            private readonly string F11T_Kind51;
            private readonly string F11T_Kind52;
            private readonly string F11T_Name51;
            private readonly string F11T_Name52;
            private readonly string F11T_Address51;
            private readonly string F11T_Address52;
            private readonly string F11T_Address53;
            private readonly string F11T_Relate5;
            private readonly string F11T_Money5;
            private readonly string F11T_Deal51;
            private readonly string F11T_Deal52;
            private readonly string F11T_LineNo6;
            private readonly string F11T_Number6;
            private readonly string F11T_Total6;
            private readonly string F11T_Kind61;
            private readonly string F11T_Kind62;
            private readonly string F11T_Name61;
            private readonly string F11T_Name62;
            private readonly string F11T_Address61;
            private readonly string F11T_Address62;
            private readonly string F11T_Address63;
            private readonly string F11T_Relate6;
            private readonly string F11T_Money6;
            private readonly string F11T_Deal61;
            private readonly string F11T_Deal62;
            private readonly string F11T_LineNo7;
            private readonly string F11T_Number7;
            private readonly string F11T_Total7;
            private readonly string F11T_Kind71;
            private readonly string F11T_Kind72;
            private readonly string F11T_Name71;
            private readonly string F11T_Name72;
            private readonly string F11T_Address71;
            private readonly string F11T_Address72;
            private readonly string F11T_Address73;
            private readonly string F11T_Relate7;
            private readonly string F11T_Money7;
            private readonly string F11T_Deal71;
            private readonly string F11T_Deal72;
            private readonly string F11T_LineNo8;
            private readonly string F11T_Number8;
            private readonly string F11T_Total8;
            private readonly string F11T_Kind81;
            private readonly string F11T_Kind82;
            private readonly string F11T_Name81;
            private readonly string F11T_Name82;
            private readonly string F11T_Address81;
            private readonly string F11T_Address82;
            private readonly string F11T_Address83;
            private readonly string F11T_Relate8;
            private readonly string F11T_Money8;
            private readonly string F11T_Deal81;
            private readonly string F11T_Deal82;
            private readonly string F11T_LineNo9;
            private readonly string F11T_Number9;
            private readonly string F11T_Total9;
            private readonly string F11T_Kind91;
            private readonly string F11T_Kind92;
            private readonly string F11T_Name91;
            private readonly string F11T_Name92;
            private readonly string F11T_Address91;
            private readonly string F11T_Address92;
            private readonly string F11T_Address93;
            private readonly string F11T_Relate9;
            private readonly string F11T_Money9;
            private readonly string F11T_Deal91;
            private readonly string F11T_Deal92;
            /// <summary>
            /// From row 10 the row number takes two digits, so Deal101 is row 10, slot 1, and
            /// Deal112 is row 11, slot 2.
            /// </summary>
            private readonly string F11T_LineNo10;
            private readonly string F11T_Number10;
            private readonly string F11T_Total10;
            private readonly string F11T_Kind101;
            private readonly string F11T_Kind102;
            private readonly string F11T_Name101;
            private readonly string F11T_Name102;
            private readonly string F11T_Address101;
            private readonly string F11T_Address102;
            private readonly string F11T_Address103;
            private readonly string F11T_Relate10;
            private readonly string F11T_Money10;
            private readonly string F11T_Deal101;
            private readonly string F11T_Deal102;
            private readonly string F11T_LineNo11;
            private readonly string F11T_Number11;
            private readonly string F11T_Total11;
            private readonly string F11T_Kind111;
            private readonly string F11T_Kind112;
            private readonly string F11T_Name111;
            private readonly string F11T_Name112;
            private readonly string F11T_Address111;
            private readonly string F11T_Address112;
            private readonly string F11T_Address113;
            private readonly string F11T_Relate11;
            private readonly string F11T_Money11;
            private readonly string F11T_Deal111;
            private readonly string F11T_Deal112;
            /// <summary>
            /// C0A404P's F04T group stops at row 11, but F11T has a row 12. F11T therefore holds 12
            /// × 14 = 168 values against 154 there.
            /// </summary>
            private readonly string F11T_LineNo12;
            private readonly string F11T_Number12;
            private readonly string F11T_Total12;
            private readonly string F11T_Kind121;
            private readonly string F11T_Kind122;
            private readonly string F11T_Name121;
            private readonly string F11T_Name122;
            private readonly string F11T_Address121;
            private readonly string F11T_Address122;
            private readonly string F11T_Address123;
            private readonly string F11T_Relate12;
            private readonly string F11T_Money12;
            private readonly string F11T_Deal121;
            private readonly string F11T_Deal122;
            /// <summary>
            /// F12T rows are shorter: a LineNo followed by two sets of Total, Date, Kind and Money.
            /// That is nine values per row across six rows, 54 fields in all.
            /// </summary>
            private readonly string F12T_LineNo1;
            /// <summary>
            /// Here the two digits give row, then set. Total11 and Total12 are row 1's two Total
            /// values, and Date52 is row 5's second Date.
            /// </summary>
            private readonly string F12T_Total11;
            /// <summary>
            /// Dates are strings as well, so no calendar or culture parsing takes place in this
            /// struct, and the field holds exactly the text it was given.
            /// </summary>
            private readonly string F12T_Date11;
            private readonly string F12T_Kind11;
            private readonly string F12T_Money11;
            /// <summary>
            /// The second set of row 1 repeats the first in the order Total, Date, Kind, Money.
            /// </summary>
            private readonly string F12T_Total12;
            private readonly string F12T_Date12;
            private readonly string F12T_Kind12;
            private readonly string F12T_Money12;
            /// <summary>
            /// Row 2 starts nine fields after row 1. Row n's LineNo is therefore field 9 × (n − 1)
            /// + 1 of this group; for example, row 4's is field 28.
            /// </summary>
            private readonly string F12T_LineNo2;
            private readonly string F12T_Total21;
            private readonly string F12T_Date21;
            private readonly string F12T_Kind21;
            private readonly string F12T_Money21;
            private readonly string F12T_Total22;
            private readonly string F12T_Date22;
            private readonly string F12T_Kind22;
            private readonly string F12T_Money22;
            private readonly string F12T_LineNo3;
            private readonly string F12T_Total31;
            private readonly string F12T_Date31;
            private readonly string F12T_Kind31;
            private readonly string F12T_Money31;
            private readonly string F12T_Total32;
            private readonly string F12T_Date32;
            private readonly string F12T_Kind32;
            private readonly string F12T_Money32;
            private readonly string F12T_LineNo4;
            private readonly string F12T_Total41;
            private readonly string F12T_Date41;
            private readonly string F12T_Kind41;
            private readonly string F12T_Money41;
            private readonly string F12T_Total42;
            private readonly string F12T_Date42;
            private readonly string F12T_Kind42;
            private readonly string F12T_Money42;
            private readonly string F12T_LineNo5;
            private readonly string F12T_Total51;
            private readonly string F12T_Date51;
            private readonly string F12T_Kind51;
            private readonly string F12T_Money51;
            private readonly string F12T_Total52;
            private readonly string F12T_Date52;
            private readonly string F12T_Kind52;
            private readonly string F12T_Money52;
            /// <summary>
            /// Row 6 ends the struct, so C0AA04P holds 168 + 54 = 222 string fields.
            /// </summary>
            private readonly string F12T_LineNo6;
            private readonly string F12T_Total61;
            private readonly string F12T_Date61;
            private readonly string F12T_Kind61;
            private readonly string F12T_Money61;
            private readonly string F12T_Total62;
            private readonly string F12T_Date62;
            private readonly string F12T_Kind62;
            private readonly string F12T_Money62;
        }
    }
}
