/*
 * Holds plain string data for PrintPreview as three nested structs, with no logic beyond copying
 * values in. C0AG14P and C0AG24P each take the same 14 values in the same order (line number,
 * number, total, kind, three deal lines, three name lines, three address lines and money) and
 * store them unchanged, with no checks, parsing or formatting. C0AG04P holds ten numbered sets of
 * those 14 values under the F20T prefix and ten more under the F21T prefix, all readonly, 280
 * fields in total. Nothing here draws, prints or touches the form.
 */
using System.Windows.Forms;

namespace PelteTo
{
    public partial class PrintPreview : Form
    {
        partial struct C0AG14P
        {
            /// <summary>
            /// Copies each of the 14 arguments into the F20T field of the same name, one to one. A
            /// null or empty argument is stored exactly as given, since nothing here checks, trims
            /// or replaces it. The parameters have the same names as the fields, so the this.
            /// prefix on each left side is what makes the assignment reach the field instead of
            /// reassigning the parameter to itself.
            /// </summary>
            public C0AG14P(string F20T_LineNo,
                        string F20T_Number,
                        string F20T_Total,
                        string F20T_Kind,
                        string F20T_Deal1,
                        string F20T_Deal2,
                        string F20T_Deal3,
                        string F20T_Name1,
                        string F20T_Name2,
                        string F20T_Name3,
                        string F20T_Address1,
                        string F20T_Address2,
                        string F20T_Address3,
                        string F20T_Money)
            {
                // The assignments follow parameter order. A new value added to the parameter list
                // needs its own line here as well.
                this.F20T_LineNo = F20T_LineNo;
                this.F20T_Number = F20T_Number;
                this.F20T_Total = F20T_Total;
                this.F20T_Kind = F20T_Kind;
                this.F20T_Deal1 = F20T_Deal1;
                this.F20T_Deal2 = F20T_Deal2;
                this.F20T_Deal3 = F20T_Deal3;
                this.F20T_Name1 = F20T_Name1;
                this.F20T_Name2 = F20T_Name2;
                this.F20T_Name3 = F20T_Name3;
                this.F20T_Address1 = F20T_Address1;
                this.F20T_Address2 = F20T_Address2;
                this.F20T_Address3 = F20T_Address3;
                this.F20T_Money = F20T_Money;
            }
        }
        /// <summary>
        /// Unlike C0AG14P, this struct declares its 14 fields itself, all public and writable, with
        /// the F21T prefix in place of F20T. As a struct it is copied by value. Assigning it to
        /// another variable or passing it to a method copies all 14 string references, so changing
        /// a field on the copy leaves the original unchanged.
        /// </summary>
        struct C0AG24P
        {
            /// <summary>
            /// The fields follow the constructor's parameter order. A default C0AG24P made without
            /// the constructor has every field null.
            /// </summary>
            public string F21T_LineNo;
            public string F21T_Number;
            public string F21T_Total;
            public string F21T_Kind;
            /// <summary>
            /// Deal, Name and Address each come as three numbered slots, 1 to 3, rather than an
            /// array, so code that fills or reads them names each slot directly.
            /// </summary>
            public string F21T_Deal1;
            public string F21T_Deal2;
            public string F21T_Deal3;
            public string F21T_Name1;
            public string F21T_Name2;
            public string F21T_Name3;
            public string F21T_Address1;
            public string F21T_Address2;
            public string F21T_Address3;
            /// <summary>
            /// Money is kept as text like every other field. Nothing here converts it to a number
            /// or checks its format.
            /// </summary>
            public string F21T_Money;

            /// <summary>
            /// Assigns every one of the 14 fields, so a value built this way holds null only where
            /// a null argument was passed.
            /// </summary>
            public C0AG24P(string F21T_LineNo,
                        string F21T_Number,
                        string F21T_Total,
                        string F21T_Kind,
                        string F21T_Deal1,
                        string F21T_Deal2,
                        string F21T_Deal3,
                        string F21T_Name1,
                        string F21T_Name2,
                        string F21T_Name3,
                        string F21T_Address1,
                        string F21T_Address2,
                        string F21T_Address3,
                        string F21T_Money)
            {
                // All 14 parameters are strings, so swapping two arguments at a call site still
                // compiles and silently stores each value in the wrong field. Callers must keep
                // the exact order.
                this.F21T_LineNo = F21T_LineNo;
                this.F21T_Number = F21T_Number;
                this.F21T_Total = F21T_Total;
                this.F21T_Kind = F21T_Kind;
                this.F21T_Deal1 = F21T_Deal1;
                this.F21T_Deal2 = F21T_Deal2;
                this.F21T_Deal3 = F21T_Deal3;
                this.F21T_Name1 = F21T_Name1;
                this.F21T_Name2 = F21T_Name2;
                this.F21T_Name3 = F21T_Name3;
                this.F21T_Address1 = F21T_Address1;
                this.F21T_Address2 = F21T_Address2;
                this.F21T_Address3 = F21T_Address3;
                this.F21T_Money = F21T_Money;
            }
        }
        partial struct C0AG04P
        {
            /// <summary>
            /// Readonly fields can be set only inside a constructor of C0AG04P or by a field
            /// initializer, and after that they cannot change. A default(C0AG04P) holds null in all
            /// 280. Each name ends in its set number. LineNo, Number, Total, Kind and Money take
            /// that number directly, while Deal, Name and Address add a slot digit 1 to 3 after it.
            /// For example, F20T_Deal13 is set 1, third deal line.
            /// </summary>
            readonly string F20T_LineNo1;
            readonly string F20T_Number1;
            readonly string F20T_Total1;
            readonly string F20T_Kind1;
            readonly string F20T_Deal11;
            readonly string F20T_Deal12;
            readonly string F20T_Deal13;
            readonly string F20T_Name11;
            readonly string F20T_Name12;
            readonly string F20T_Name13;
            readonly string F20T_Address11;
            readonly string F20T_Address12;
            readonly string F20T_Address13;
            /// <summary>
            /// Money closes each set, matching its last place in the 14-value constructors.
            /// </summary>
            readonly string F20T_Money1;

            readonly string F20T_LineNo2;
            readonly string F20T_Number2;
            readonly string F20T_Total2;
            readonly string F20T_Kind2;
            readonly string F20T_Deal21;
            readonly string F20T_Deal22;
            readonly string F20T_Deal23;
            readonly string F20T_Name21;
            readonly string F20T_Name22;
            readonly string F20T_Name23;
            readonly string F20T_Address21;
            readonly string F20T_Address22;
            readonly string F20T_Address23;
            readonly string F20T_Money2;

            readonly string F20T_LineNo3;
            readonly string F20T_Number3;
            readonly string F20T_Total3;
            readonly string F20T_Kind3;
            readonly string F20T_Deal31;
            readonly string F20T_Deal32;
            readonly string F20T_Deal33;
            readonly string F20T_Name31;
            readonly string F20T_Name32;
            readonly string F20T_Name33;
            readonly string F20T_Address31;
            readonly string F20T_Address32;
            readonly string F20T_Address33;
            readonly string F20T_Money3;

            readonly string F20T_LineNo4;
            readonly string F20T_Number4;
            readonly string F20T_Total4;
            readonly string F20T_Kind4;
            readonly string F20T_Deal41;
            readonly string F20T_Deal42;
            readonly string F20T_Deal43;
            readonly string F20T_Name41;
            readonly string F20T_Name42;
            readonly string F20T_Name43;
            readonly string F20T_Address41;
            readonly string F20T_Address42;
            readonly string F20T_Address43;
            readonly string F20T_Money4;

            /// <summary>
            /// Sets 3 to 9 keep the same pattern. F20T_Address52 is set 5, second address line.
            /// </summary>
            readonly string F20T_LineNo5;
            readonly string F20T_Number5;
            readonly string F20T_Total5;
            readonly string F20T_Kind5;
            readonly string F20T_Deal51;
            readonly string F20T_Deal52;
            readonly string F20T_Deal53;
            readonly string F20T_Name51;
            readonly string F20T_Name52;
            readonly string F20T_Name53;
            readonly string F20T_Address51;
            readonly string F20T_Address52;
            readonly string F20T_Address53;
            readonly string F20T_Money5;

            readonly string F20T_LineNo6;
            readonly string F20T_Number6;
            readonly string F20T_Total6;
            readonly string F20T_Kind6;
            readonly string F20T_Deal61;
            readonly string F20T_Deal62;
            readonly string F20T_Deal63;
            readonly string F20T_Name61;
            readonly string F20T_Name62;
            readonly string F20T_Name63;
            readonly string F20T_Address61;
            readonly string F20T_Address62;
            readonly string F20T_Address63;
            readonly string F20T_Money6;

            readonly string F20T_LineNo7;
            readonly string F20T_Number7;
            readonly string F20T_Total7;
            readonly string F20T_Kind7;
            readonly string F20T_Deal71;
            readonly string F20T_Deal72;
            readonly string F20T_Deal73;
            readonly string F20T_Name71;
            readonly string F20T_Name72;
            readonly string F20T_Name73;
            readonly string F20T_Address71;
            readonly string F20T_Address72;
            readonly string F20T_Address73;
            readonly string F20T_Money7;

            readonly string F20T_LineNo8;
            readonly string F20T_Number8;
            readonly string F20T_Total8;
            readonly string F20T_Kind8;
            readonly string F20T_Deal81;
            readonly string F20T_Deal82;
            readonly string F20T_Deal83;
            readonly string F20T_Name81;
            readonly string F20T_Name82;
            readonly string F20T_Name83;
            readonly string F20T_Address81;
            readonly string F20T_Address82;
            readonly string F20T_Address83;
            readonly string F20T_Money8;

            readonly string F20T_LineNo9;
            readonly string F20T_Number9;
            readonly string F20T_Total9;
            readonly string F20T_Kind9;
            readonly string F20T_Deal91;
            readonly string F20T_Deal92;
            readonly string F20T_Deal93;
            readonly string F20T_Name91;
            readonly string F20T_Name92;
            readonly string F20T_Name93;
            readonly string F20T_Address91;
            readonly string F20T_Address92;
            readonly string F20T_Address93;
            readonly string F20T_Money9;

            /// <summary>
            /// In set 10 the grouped names get three-digit suffixes. F20T_Name103 reads as set 10,
            /// third name line, and F20T_Address101 as set 10, first address line. Take the last
            /// digit as the slot and the digits before it as the set; the same reading works for
            /// sets 1 to 9.
            /// </summary>
            readonly string F20T_LineNo10;
            readonly string F20T_Number10;
            readonly string F20T_Total10;
            readonly string F20T_Kind10;
            readonly string F20T_Deal101;
            readonly string F20T_Deal102;
            readonly string F20T_Deal103;
            readonly string F20T_Name101;
            readonly string F20T_Name102;
            readonly string F20T_Name103;
            readonly string F20T_Address101;
            readonly string F20T_Address102;
            readonly string F20T_Address103;
            readonly string F20T_Money10;

            /// <summary>
            /// The F21T block repeats the same ten sets of 14 under the prefix that C0AG24P uses.
            /// Each name here is a C0AG24P field name plus a set suffix, for example F21T_Kind1 for
            /// the Kind of set 1.
            /// </summary>
            readonly string F21T_LineNo1;
            readonly string F21T_Number1;
            readonly string F21T_Total1;
            readonly string F21T_Kind1;
            readonly string F21T_Deal11;
            readonly string F21T_Deal12;
            readonly string F21T_Deal13;
            readonly string F21T_Name11;
            readonly string F21T_Name12;
            readonly string F21T_Name13;
            readonly string F21T_Address11;
            readonly string F21T_Address12;
            readonly string F21T_Address13;
            readonly string F21T_Money1;

            readonly string F21T_LineNo2;
            readonly string F21T_Number2;
            readonly string F21T_Total2;
            readonly string F21T_Kind2;
            readonly string F21T_Deal21;
            readonly string F21T_Deal22;
            readonly string F21T_Deal23;
            readonly string F21T_Name21;
            readonly string F21T_Name22;
            readonly string F21T_Name23;
            readonly string F21T_Address21;
            readonly string F21T_Address22;
            readonly string F21T_Address23;
            readonly string F21T_Money2;

            readonly string F21T_LineNo3;
            readonly string F21T_Number3;
            readonly string F21T_Total3;
            readonly string F21T_Kind3;
            readonly string F21T_Deal31;
            readonly string F21T_Deal32;
            readonly string F21T_Deal33;
            readonly string F21T_Name31;
            readonly string F21T_Name32;
            readonly string F21T_Name33;
            readonly string F21T_Address31;
            readonly string F21T_Address32;
            readonly string F21T_Address33;
            readonly string F21T_Money3;

            /// <summary>
            /// The suffix rule still holds here. F21T_Deal43 is set 4, third deal line, and
            /// F21T_Money4 is set 4's money.
            /// </summary>
            readonly string F21T_LineNo4;
            readonly string F21T_Number4;
            readonly string F21T_Total4;
            readonly string F21T_Kind4;
            readonly string F21T_Deal41;
            readonly string F21T_Deal42;
            readonly string F21T_Deal43;
            readonly string F21T_Name41;
            readonly string F21T_Name42;
            readonly string F21T_Name43;
            readonly string F21T_Address41;
            readonly string F21T_Address42;
            readonly string F21T_Address43;
            readonly string F21T_Money4;

            readonly string F21T_LineNo5;
            readonly string F21T_Number5;
            readonly string F21T_Total5;
            readonly string F21T_Kind5;
            readonly string F21T_Deal51;
            readonly string F21T_Deal52;
            readonly string F21T_Deal53;
            readonly string F21T_Name51;
            readonly string F21T_Name52;
            readonly string F21T_Name53;
            readonly string F21T_Address51;
            readonly string F21T_Address52;
            readonly string F21T_Address53;
            readonly string F21T_Money5;

            readonly string F21T_LineNo6;
            readonly string F21T_Number6;
            readonly string F21T_Total6;
            readonly string F21T_Kind6;
            readonly string F21T_Deal61;
            readonly string F21T_Deal62;
            readonly string F21T_Deal63;
            readonly string F21T_Name61;
            readonly string F21T_Name62;
            readonly string F21T_Name63;
            readonly string F21T_Address61;
            readonly string F21T_Address62;
            readonly string F21T_Address63;
            readonly string F21T_Money6;

            readonly string F21T_LineNo7;
            readonly string F21T_Number7;
            readonly string F21T_Total7;
            readonly string F21T_Kind7;
            readonly string F21T_Deal71;
            readonly string F21T_Deal72;
            readonly string F21T_Deal73;
            readonly string F21T_Name71;
            readonly string F21T_Name72;
            readonly string F21T_Name73;
            readonly string F21T_Address71;
            readonly string F21T_Address72;
            readonly string F21T_Address73;
            readonly string F21T_Money7;

            readonly string F21T_LineNo8;
            readonly string F21T_Number8;
            readonly string F21T_Total8;
            readonly string F21T_Kind8;
            readonly string F21T_Deal81;
            readonly string F21T_Deal82;
            readonly string F21T_Deal83;
            readonly string F21T_Name81;
            readonly string F21T_Name82;
            readonly string F21T_Name83;
            readonly string F21T_Address81;
            readonly string F21T_Address82;
            readonly string F21T_Address83;
            readonly string F21T_Money8;

            readonly string F21T_LineNo9;
            readonly string F21T_Number9;
            readonly string F21T_Total9;
            readonly string F21T_Kind9;
            readonly string F21T_Deal91;
            readonly string F21T_Deal92;
            readonly string F21T_Deal93;
            readonly string F21T_Name91;
            readonly string F21T_Name92;
            readonly string F21T_Name93;
            readonly string F21T_Address91;
            readonly string F21T_Address92;
            readonly string F21T_Address93;
            readonly string F21T_Money9;

            /// <summary>
            /// Set 10 closes the F21T block and the struct: 2 prefixes times 10 sets times 14
            /// values gives the 280 fields. Because C0AG04P is a value type, copying it or passing
            /// it by value copies all 280 string references at once, far more than either 14-field
            /// struct.
            /// </summary>
            readonly string F21T_LineNo10;
            readonly string F21T_Number10;
            readonly string F21T_Total10;
            readonly string F21T_Kind10;
            readonly string F21T_Deal101;
            readonly string F21T_Deal102;
            readonly string F21T_Deal103;
            readonly string F21T_Name101;
            readonly string F21T_Name102;
            readonly string F21T_Name103;
            readonly string F21T_Address101;
            readonly string F21T_Address102;
            readonly string F21T_Address103;
            readonly string F21T_Money10;

        }
    }
}
