/*
 * Holds the data structs and the navigation, key and cleanup handlers of a print preview form that
 * shows a report in a Crystal Reports viewer. Twenty-one nested structs each bundle a fixed set of
 * string values; some keep them in private readonly fields set once by a constructor, while others
 * expose public fields that can be reassigned later. The first-page and last-page handlers move
 * the viewer to nStartPage or nEndPage and then pass that same page to DisableToolStrip. Closing
 * the form, including by a plain Escape press, raises FormClosed, whose handler releases the
 * report document and then the viewer through DisposeMemory. The designer code builds the viewer
 * with several toolbar buttons, the status bar and the tool panel hidden, and wires the load,
 * close, key, paint and enter handlers.
 */
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System;
using System.Windows.Forms;


namespace PelteTo
{
    public partial class PrintPreview : Form
    {
        #region {構造体・プロパティ定義}

        #region 構造体・プロパティ定義
        /// <summary>
        /// 現金収支票、現金支払票第1査収画面データ
        /// </summary>
        private struct C0A104P
        {
            /// <summary>
            /// Every value is kept as a string exactly as passed in, so an amount such as
            /// F01T_Money is not parsed, rounded or range-checked here, and a null or empty
            /// argument is stored unchanged. The fields are private readonly, so they are fixed
            /// once the constructor returns, and default(C0A104P) leaves all eight of them null.
            /// </summary>
            private readonly string F01T_LineNo;
            private readonly string F01T_Bank;
            private readonly string F01T_Branch;
            private readonly string F01T_Kind;
            private readonly string F01T_Number;
            private readonly string F01T_Money;
            private readonly string F01T_Tekiyo1;
            private readonly string F01T_Tekiyo2;


            /// <summary>
            /// Takes the eight values in the same order the fields are declared and assigns each
            /// one. Copying a C0A104P copies its eight string references, and because strings are
            /// immutable, a copy and its source can never affect each other.
            /// </summary>
            public C0A104P(string lineNo, string bank, string branch, string kind, string number,
                            string money, string tekiyo1, string tekiyo2)
            {
                F01T_LineNo = lineNo;
                F01T_Bank = bank;
                F01T_Branch = branch;
                F01T_Kind = kind;
                F01T_Number = number;
                F01T_Money = money;
                F01T_Tekiyo1 = tekiyo1;
                F01T_Tekiyo2 = tekiyo2;
            }
        }

        /// <summary>
        /// 当座小切手第2査収画面データ
        /// </summary>	Start
        private struct C0A204P
        {
            /// <summary>
            /// Fifteen values: a line number, a number, Drawer, Bank, Branch, Other and Tekiyo
            /// pairs, two dates and an amount. Compared with C0A804P, which has a similar drawer,
            /// bank and branch layout, this struct has no Total field but carries the Other1 and
            /// Other2 pair.
            /// </summary>
            private readonly string F02T_LineNo;
            private readonly string F02T_Number;
            private readonly string F02T_Drawer1;
            private readonly string F02T_Drawer2;
            private readonly string F02T_DrawDate;
            private readonly string F02T_PayDate;
            private readonly string F02T_Bank1;
            private readonly string F02T_Bank2;
            private readonly string F02T_Branch1;
            private readonly string F02T_Branch2;
            private readonly string F02T_Money;
            private readonly string F02T_Other1;
            private readonly string F02T_Other2;
            private readonly string F02T_Tekiyo1;
            private readonly string F02T_Tekiyo2;


            /// <summary>
            /// コンストラクター
            /// </summary>
            public C0A204P(string lineNo, string number, string drawer1, string drawer2,
                            string drawDate, string payDate, string bank1, string bank2,
                            string branch1, string branch2, string money,
                            string other1, string other2, string tekiyo1, string tekiyo2)
            {
                // Parameters map to fields one to one in declaration order, with tekiyo2 last.
                // drawDate and payDate are stored as plain strings, so nothing here checks their
                // format or that one date comes before the other.
                F02T_LineNo = lineNo;
                F02T_Number = number;
                F02T_Drawer1 = drawer1;
                F02T_Drawer2 = drawer2;
                F02T_DrawDate = drawDate;
                F02T_PayDate = payDate;
                F02T_Bank1 = bank1;
                F02T_Bank2 = bank2;
                F02T_Branch1 = branch1;
                F02T_Branch2 = branch2;
                F02T_Money = money;
                F02T_Other1 = other1;
                F02T_Other2 = other2;
                F02T_Tekiyo1 = tekiyo1;
                F02T_Tekiyo2 = tekiyo2;
            }
        }	//	End

        /// <summary>
        /// 約束手形第3査収画面データ
        /// </summary>	Start
        private struct C0A304P
        {
            /// <summary>
            /// Thirteen private readonly strings. The layout (line number, number, total, Kind,
            /// Name and Address groups, amount, Tekiyo pair) matches C0A904P field for field. Only
            /// the prefix differs, so a change to one layout usually needs a matching look at the
            /// other.
            /// </summary>
            private readonly string F03T_LineNo;
            private readonly string F03T_Number;
            private readonly string F03T_Total;
            private readonly string F03T_Kind1;
            private readonly string F03T_Kind2;
            private readonly string F03T_Name1;
            private readonly string F03T_Name2;
            private readonly string F03T_Address1;
            private readonly string F03T_Address2;
            private readonly string F03T_Address3;
            private readonly string F03T_Money;
            private readonly string F03T_Tekiyo1;
            private readonly string F03T_Tekiyo2;


            /// <summary>
            /// Arguments are taken in the declared field order, so for example the eleventh
            /// argument, sMoney, ends up in F03T_Money. Nothing is trimmed or checked, so whatever
            /// text the caller builds is what the struct holds.
            /// </summary>
            public C0A304P(string sLineNo, string number, string sTotal, string sKind1, string sKind2,
                            string sName1, string sName2, string sAddress1, string sAddress2, string sAddress3,
                            string sMoney, string sTekiyo1, string sTekiyo2)
            {
                F03T_LineNo = sLineNo;
                F03T_Number = number;
                F03T_Total = sTotal;
                F03T_Kind1 = sKind1;
                F03T_Kind2 = sKind2;
                F03T_Name1 = sName1;
                F03T_Name2 = sName2;
                F03T_Address1 = sAddress1;
                F03T_Address2 = sAddress2;
                F03T_Address3 = sAddress3;
                F03T_Money = sMoney;
                F03T_Tekiyo1 = sTekiyo1;
                F03T_Tekiyo2 = sTekiyo2;
            }
        }

        /// <summary>
        /// 為替手形第4査収画面データ
        /// </summary>	Start
        private struct C0A414P
        {
            /// <summary>
            /// Unlike the readonly structs, these fields are public and writable, so code can
            /// change a value after construction. Because this is a struct, such a change only
            /// affects the copy being written; a value read out of a list or a property and then
            /// modified leaves the stored one as it was.
            /// </summary>
            public string F04T_LineNo;
            public string F04T_Number;
            public string F04T_Total;
            public string F04T_Kind1;
            public string F04T_Kind2;
            public string F04T_Name1;
            public string F04T_Name2;
            public string F04T_Address1;
            public string F04T_Address2;
            public string F04T_Address3;
            public string F04T_Relate;
            public string F04T_Money;
            public string F04T_Deal1;
            public string F04T_Deal2;


            /// <summary>
            /// Fills all fourteen fields in the same order as their declaration. C0AA14P has the
            /// identical fourteen-field layout, so the same argument list fits both constructors
            /// apart from the prefix of the fields they fill.
            /// </summary>
            public C0A414P(string sLineNo, string number, string sTotal, string sKind1, string sKind2, string sName1, string sName2,
                            string sAddress1, string sAddress2, string sAddress3, string sRelate, string sMoney, string sDeal1, string sDeal2)
            {
                F04T_LineNo = sLineNo;
                F04T_Number = number;
                F04T_Total = sTotal;
                F04T_Kind1 = sKind1;
                F04T_Kind2 = sKind2;
                F04T_Name1 = sName1;
                F04T_Name2 = sName2;
                F04T_Address1 = sAddress1;
                F04T_Address2 = sAddress2;
                F04T_Address3 = sAddress3;
                F04T_Relate = sRelate;
                F04T_Money = sMoney;
                F04T_Deal1 = sDeal1;
                F04T_Deal2 = sDeal2;
            }
        }	//	End

        /// <summary>
        /// 借用証第5査収画面データ
        /// </summary>	Start
        private struct C0A424P
        {
            /// <summary>
            /// Fourteen public, writable strings, similar to C0AB04P but with an extra Number
            /// field. Note that the constructor lists its parameters in a different order from
            /// these declarations.
            /// </summary>
            public string F05T_LineNo;
            public string F05T_Number; //為特4 ↔ 為替8
            public string F05T_Total;
            public string F05T_Name1;
            public string F05T_Name2; //為特10 ↔ 為替13
            public string F05T_Address1;
            public string F05T_Address2;
            public string F05T_Address3;
            public string F05T_Relate; //為特13 ↔ 為替17
            public string F05T_Money;
            public string F05T_Interest;
            public string F05T_Rate;
            public string F05T_Tanpo1;
            public string F05T_Tanpo2;


            /// <summary>
            /// Parameter order is not field order: Relate is the sixth argument, ahead of Address1
            /// to Address3, while the fields declare Relate after the addresses. A caller must
            /// follow this parameter list, for example passing the relation text sixth and the
            /// first address line seventh, or the values land in the wrong fields.
            /// </summary>
            public C0A424P(string LineNo, string number, string Total, string Name1, string Name2, string Relate, string Address1, string Address2,
                            string Address3, string Money, string Interest, string Rate, string Tanpo1, string Tanpo2)
            {
                F05T_LineNo = LineNo;
                F05T_Number = number;
                F05T_Total = Total;
                F05T_Name1 = Name1;
                F05T_Name2 = Name2;
                F05T_Address1 = Address1;
                F05T_Address2 = Address2;
                F05T_Address3 = Address3;
                F05T_Relate = Relate;
                F05T_Money = Money;
                F05T_Interest = Interest;
                F05T_Rate = Rate;
                F05T_Tanpo1 = Tanpo1;
                F05T_Tanpo2 = Tanpo2;
            }
        }	//	End

        /// <summary>
        /// 売買契約第6査収画面データ
        /// </summary>	Start
        private struct C0A504P
        {
            /// <summary>
            /// Twelve private readonly strings without a Number field: a line number, a total, a
            /// Kind pair, three Item lines, volume, price, amount and a Tekiyo pair. Volume, price
            /// and amount are separate strings, so no product or sum is worked out inside this
            /// struct.
            /// </summary>
            private readonly string F06T_LineNo;
            private readonly string F06T_Total;
            private readonly string F06T_Kind1;
            private readonly string F06T_Kind2;
            private readonly string F06T_Item1;
            private readonly string F06T_Item2;
            private readonly string F06T_Item3;
            private readonly string F06T_Volume;
            private readonly string F06T_Price;
            private readonly string F06T_Money;
            private readonly string F06T_Tekiyo1;
            private readonly string F06T_Tekiyo2;


            /// <summary>
            /// Assigns all twelve fields in declaration order; sVolume, sPrice and sMoney are
            /// stored as given, so any calculation linking them must be done by the caller before
            /// construction.
            /// </summary>
            public C0A504P(string sLineNo, string sTotal, string sKind1, string sKind2, string sItem1, string sItem2,
                            string sItem3, string sVolume, string sPrice, string sMoney, string sTekiyo1, string sTekiyo2)
            {
                F06T_LineNo = sLineNo;
                F06T_Total = sTotal;
                F06T_Kind1 = sKind1;
                F06T_Kind2 = sKind2;
                F06T_Item1 = sItem1;
                F06T_Item2 = sItem2;
                F06T_Item3 = sItem3;
                F06T_Volume = sVolume;
                F06T_Price = sPrice;
                F06T_Money = sMoney;
                F06T_Tekiyo1 = sTekiyo1;
                F06T_Tekiyo2 = sTekiyo2;
            }
        }	//	End

        /// <summary>
        /// 建値変更第7査収画面データ
        /// </summary>	Start
        private struct C0A604P
        {
            /// <summary>
            /// Eighteen private readonly strings. The existing numeric comments between the field
            /// declarations follow the declaration order, which is not the constructor's parameter
            /// order.
            /// </summary>
            private readonly string F07T_LineNo;
            //6
            private readonly string F07T_Total;
            //7
            private readonly string F07T_Kubun;
            private readonly string F07T_Kind;
            //9
            private readonly string F07T_Brand1;
            private readonly string F07T_Brand2;
            //11
            private readonly string F07T_Name;
            private readonly string F07T_Address1;
            private readonly string F07T_Address2;
            //14
            private readonly string F07T_Tekiyo1;
            private readonly string F07T_Tekiyo2;
            //16
            private readonly string F07T_Money;
            //17 10
            private readonly string F07T_MoveMoney;
            //18 11
            private readonly string F07T_JikaMoney;
            //19 12
            private readonly string F07T_Volume;
            //20 13
            private readonly string F07T_MoveVolume;
            //21 14
            private readonly string F07T_MoveDate;
            //22 15
            private readonly string F07T_Reason;


            /// <summary>
            /// The parameter order differs from the field declaration order. The seventh argument
            /// is Volume, even though Name is the seventh field declared, and Name is only the
            /// fourteenth argument. Callers must pass values in this parameter order; since all
            /// parameters are strings, a mix-up still compiles and silently fills the wrong fields.
            /// </summary>
            public C0A604P(string LineNo, string Total, string Kubun, string Kind, string Brand1, string Brand2, string Volume, string JikaMoney, string Money,
                            string MoveDate, string Reason, string MoveVolume, string MoveMoney, string Name, string Address1, string Address2,
                            string Tekiyo1, string Tekiyo2)
            {
                // Assignment is by name rather than by position, so the order of these statements
                // does not matter; each of the eighteen fields is set exactly once, which a struct
                // constructor needs before it returns.
                F07T_LineNo = LineNo;
                F07T_Total = Total;
                F07T_Name = Name;
                F07T_Address1 = Address1;
                F07T_Address2 = Address2;
                F07T_Kubun = Kubun;
                F07T_Kind = Kind;
                F07T_Reason = Reason;
                F07T_Volume = Volume;
                F07T_JikaMoney = JikaMoney;
                F07T_Money = Money;
                F07T_MoveDate = MoveDate;
                F07T_Brand1 = Brand1;
                F07T_Brand2 = Brand2;
                F07T_MoveVolume = MoveVolume;
                F07T_MoveMoney = MoveMoney;
                F07T_Tekiyo1 = Tekiyo1;
                F07T_Tekiyo2 = Tekiyo2;
            }
        }	//	End

        /// <summary>
        /// 不動産契約第8査収画面データ
        /// </summary>	Start
        private struct C0A704P
        {
            /// <summary>
            /// Nineteen private readonly strings, the widest readonly layout here, with three
            /// date-like values (F08T_MoveDate, F08T_GetDate) and amount values (F08T_Money,
            /// F08T_Price, F08T_Book) all held as text.
            /// </summary>
            private readonly string F08T_LineNo;
            private readonly string F08T_Number;
            private readonly string F08T_Total;
            private readonly string F08T_Kind1;
            private readonly string F08T_Kind2;
            private readonly string F08T_Use1;
            private readonly string F08T_Use2;
            private readonly string F08T_Area;
            private readonly string F08T_Place1;
            private readonly string F08T_Place2;
            private readonly string F08T_Money;
            private readonly string F08T_MoveDate;
            private readonly string F08T_Reason;
            private readonly string F08T_Price;
            private readonly string F08T_Book;
            private readonly string F08T_Name;
            private readonly string F08T_Address1;
            private readonly string F08T_Address2;
            private readonly string F08T_GetDate;


            /// <summary>
            /// Arguments follow the field order exactly, from sLineNo through sGetDate. With
            /// nineteen positional string parameters, a missing or extra argument is caught by the
            /// compiler, but two swapped arguments are not.
            /// </summary>
            public C0A704P(string sLineNo, string number, string sTotal, string sKind1, string sKind2, string sUse1, string sUse2,
                            string sArea, string sPlace1, string sPlace2, string sMoney, string sMoveDate, string sReason,
                            string sPrice, string sBook, string sName, string sAddress1, string sAddress2, string sGetDate)
            {
                F08T_LineNo = sLineNo;
                F08T_Number = number;
                F08T_Total = sTotal;
                F08T_Kind1 = sKind1;
                F08T_Kind2 = sKind2;
                F08T_Use1 = sUse1;
                F08T_Use2 = sUse2;
                F08T_Area = sArea;
                F08T_Place1 = sPlace1;
                F08T_Place2 = sPlace2;
                F08T_Money = sMoney;
                F08T_MoveDate = sMoveDate;
                F08T_Reason = sReason;
                F08T_Price = sPrice;
                F08T_Book = sBook;
                F08T_Name = sName;
                F08T_Address1 = sAddress1;
                F08T_Address2 = sAddress2;
                F08T_GetDate = sGetDate;
            }
        }	//	End

        /// <summary>
        /// 当座勘定振替第9査収画面データ
        /// </summary>	Start
        private struct C0A804P
        {
            /// <summary>
            /// Fourteen private readonly strings. This is the same drawer, bank, branch, dates,
            /// amount and Tekiyo layout as C0A204P, but it has a Total field where C0A204P has the
            /// Other pair.
            /// </summary>
            private readonly string F09T_LineNo;
            private readonly string F09T_Number;
            private readonly string F09T_Total;
            private readonly string F09T_Drawer1;
            private readonly string F09T_Drawer2;
            private readonly string F09T_DrawDate;
            private readonly string F09T_PayDate;
            private readonly string F09T_Bank1;
            private readonly string F09T_Bank2;
            private readonly string F09T_Branch1;
            private readonly string F09T_Branch2;
            private readonly string F09T_Money;
            private readonly string F09T_Tekiyo1;
            private readonly string F09T_Tekiyo2;


            /// <summary>
            /// The parameters map in declaration order; sTotal is third, directly after sNumber, so
            /// callers adapting a C0A204P argument list must insert it there and drop the Other
            /// pair.
            /// </summary>
            public C0A804P(string sLineNo, string sNumber, string sTotal, string sDrawer1, string sDrawer2, string sDrawDate, string sPayDate,
                            string sBank1, string sBank2, string sBranch1, string sBranch2, string sMoney, string sTekiyo1, string sTekiyo2)
            {
                F09T_LineNo = sLineNo;
                F09T_Number = sNumber;
                F09T_Total = sTotal;
                F09T_Drawer1 = sDrawer1;
                F09T_Drawer2 = sDrawer2;
                F09T_DrawDate = sDrawDate;
                F09T_PayDate = sPayDate;
                F09T_Bank1 = sBank1;
                F09T_Bank2 = sBank2;
                F09T_Branch1 = sBranch1;
                F09T_Branch2 = sBranch2;
                F09T_Money = sMoney;
                F09T_Tekiyo1 = sTekiyo1;
                F09T_Tekiyo2 = sTekiyo2;
            }
        }	//	End

        /// <summary>
        /// 定期預金第10査収画面データ
        /// </summary>	Start
        private struct C0A904P
        {
            /// <summary>
            /// Thirteen private readonly strings with exactly the same field sequence as C0A304P,
            /// from line number to the Tekiyo pair.
            /// </summary>
            private readonly string F10T_LineNo;
            private readonly string F10T_Number;
            private readonly string F10T_Total;
            private readonly string F10T_Kind1;
            private readonly string F10T_Kind2;
            private readonly string F10T_Name1;
            private readonly string F10T_Name2;
            private readonly string F10T_Address1;
            private readonly string F10T_Address2;
            private readonly string F10T_Address3;
            private readonly string F10T_Money;
            private readonly string F10T_Tekiyo1;
            private readonly string F10T_Tekiyo2;


            /// <summary>
            /// Copies each of the thirteen arguments into the field of the same position; no value
            /// is derived, so F10T_Total is whatever string the caller passes, not a sum of other
            /// fields.
            /// </summary>
            public C0A904P(string sLineNo, string sNumber, string sTotal, string sKind1, string sKind2, string sName1, string sName2,
                            string sAddress1, string sAddress2, string sAddress3, string sMoney, string sTekiyo1, string sTekiyo2)
            {
                F10T_LineNo = sLineNo;
                F10T_Number = sNumber;
                F10T_Total = sTotal;
                F10T_Kind1 = sKind1;
                F10T_Kind2 = sKind2;
                F10T_Name1 = sName1;
                F10T_Name2 = sName2;
                F10T_Address1 = sAddress1;
                F10T_Address2 = sAddress2;
                F10T_Address3 = sAddress3;
                F10T_Money = sMoney;
                F10T_Tekiyo1 = sTekiyo1;
                F10T_Tekiyo2 = sTekiyo2;
            }
        }	//	End

        /// <summary>
        /// 定期為特第11査収画面データ
        /// </summary>	Start
        private struct C0AA14P
        {
            /// <summary>
            /// Public, writable fields with the same fourteen-field layout as C0A414P, so values
            /// can be adjusted after construction on the copy being written.
            /// </summary>
            public string F11T_LineNo;
            public string F11T_Number;
            public string F11T_Total;
            public string F11T_Kind1;
            public string F11T_Kind2;
            public string F11T_Name1;
            public string F11T_Name2;
            public string F11T_Address1;
            public string F11T_Address2;
            public string F11T_Address3;
            public string F11T_Relate;
            public string F11T_Money;
            public string F11T_Deal1;
            public string F11T_Deal2;


            /// <summary>
            /// Assigns all fourteen fields in declaration order, ending with the Deal pair.
            /// </summary>
            public C0AA14P(string sLineNo, string sNumber, string sTotal, string sKind1, string sKind2, string sName1, string sName2,
                            string sAddress1, string sAddress2, string sAddress3, string sRelate, string sMoney, string sDeal1,
                            string sDeal2)
            {
                F11T_LineNo = sLineNo;
                F11T_Number = sNumber;
                F11T_Total = sTotal;
                F11T_Kind1 = sKind1;
                F11T_Kind2 = sKind2;
                F11T_Name1 = sName1;
                F11T_Name2 = sName2;
                F11T_Address1 = sAddress1;
                F11T_Address2 = sAddress2;
                F11T_Address3 = sAddress3;
                F11T_Relate = sRelate;
                F11T_Money = sMoney;
                F11T_Deal1 = sDeal1;
                F11T_Deal2 = sDeal2;
            }
        }	//	End

        /// <summary>
        /// 定期払出第12査収画面データ
        /// </summary>	Start
        private struct C0AA24P
        {
            /// <summary>
            /// Five public strings, the smallest record here: a line number, a total, a date, a
            /// kind and an amount.
            /// </summary>
            public string F12T_LineNo;
            public string F12T_Total;
            public string F12T_Date;
            public string F12T_Kind;
            public string F12T_Money;


            /// <summary>
            /// Stores the five arguments unchanged. For new C0AA24P() all five fields are null, so
            /// code that reads them must allow for null rather than empty strings.
            /// </summary>
            public C0AA24P(string sLineNo, string sTotal, string sDate, string sKind, string sMoney)
            {
                F12T_LineNo = sLineNo;
                F12T_Total = sTotal;
                F12T_Date = sDate;
                F12T_Kind = sKind;
                F12T_Money = sMoney;
            }
        }	//	End

        /// <summary>
        /// 定期払出第12査収(為特)画面データ
        /// </summary>	Start
        private struct C0AA24P_Convert
        {
            /// <summary>
            /// Holds two sets of the four C0AA24P values, suffixed 1 and 2, under one shared line
            /// number, so two entries fit in a single row.
            /// </summary>
            public string F12T_LineNo;
            public string F12T_Total1;
            public string F12T_Date1;
            public string F12T_Kind1;
            public string F12T_Money1;
            public string F12T_Total2;
            public string F12T_Date2;
            public string F12T_Kind2;
            public string F12T_Money2;

            /// <summary>
            /// The first set is taken in the order total, date, kind, amount, then the second set
            /// in the same order. For example, the sixth argument is sTotal2, not a date.
            /// </summary>
            public C0AA24P_Convert(string sLineNo, string sTotal1, string sDate1, string sKind1, string sMoney1,
                                string sTotal2, string sDate2, string sKind2, string sMoney2)
            {
                F12T_LineNo = sLineNo;
                F12T_Total1 = sTotal1;
                F12T_Date1 = sDate1;
                F12T_Kind1 = sKind1;
                F12T_Money1 = sMoney1;
                F12T_Total2 = sTotal2;
                F12T_Date2 = sDate2;
                F12T_Kind2 = sKind2;
                F12T_Money2 = sMoney2;
            }
        }	//	End

        /// <summary>
        /// 借用証定期為特第13査収画面データ
        /// </summary>	Start
        private struct C0AB04P
        {
            /// <summary>
            /// Thirteen private readonly strings, the C0A424P values without a Number field.
            /// F13T_Interst is the name used for the interest value here.
            /// </summary>
            private readonly string F13T_LineNo;
            private readonly string F13T_Total;
            private readonly string F13T_Name1;
            private readonly string F13T_Name2;
            private readonly string F13T_Address1;
            private readonly string F13T_Address2;
            private readonly string F13T_Address3;
            private readonly string F13T_Relate;
            private readonly string F13T_Money;
            private readonly string F13T_Interst;
            private readonly string F13T_Rate;
            private readonly string F13T_Tanpo1;
            private readonly string F13T_Tanpo2;


            /// <summary>
            /// Unlike C0A424P, the addresses come before sRelate here, matching the field order.
            /// Argument lists therefore cannot be moved between the two constructors unchanged.
            /// </summary>
            public C0AB04P(string sLineNo, string sTotal, string sName1, string sName2, string sAddress1, string sAddress2, string sAddress3,
                            string sRelate, string sMoney, string sInterst, string sRate, string sTanpo1, string sTanpo2)
            {
                F13T_LineNo = sLineNo;
                F13T_Total = sTotal;
                F13T_Name1 = sName1;
                F13T_Name2 = sName2;
                F13T_Address1 = sAddress1;
                F13T_Address2 = sAddress2;
                F13T_Address3 = sAddress3;
                F13T_Relate = sRelate;
                F13T_Money = sMoney;
                F13T_Interst = sInterst;
                F13T_Rate = sRate;
                F13T_Tanpo1 = sTanpo1;
                F13T_Tanpo2 = sTanpo2;
            }
        }	//	End

        /// <summary>
        /// 工事完成引渡第14査収画面データ
        /// </summary>	Start
        private struct C0AC04P
        {
            /// <summary>
            /// Seventeen private readonly strings, with separate area pairs (F14T_AllArea,
            /// F14T_Area) and amount pairs (F14T_Money, F14T_AllMoney); each is stored
            /// independently, so nothing here keeps a part no larger than its whole.
            /// </summary>
            private readonly string F14T_LineNo;
            private readonly string F14T_Number;
            private readonly string F14T_Total;
            private readonly string F14T_Kind;
            private readonly string F14T_Place1;
            private readonly string F14T_Place2;
            private readonly string F14T_Item1;
            private readonly string F14T_Item2;
            private readonly string F14T_AllArea;
            private readonly string F14T_Date;
            private readonly string F14T_Name;
            private readonly string F14T_Address1;
            private readonly string F14T_Address2;
            private readonly string F14T_Area;
            private readonly string F14T_Money;
            private readonly string F14T_AllMoney;
            private readonly string F14T_GetDate;


            /// <summary>
            /// Assigns the seventeen fields in their declared order; sAllArea is the ninth argument
            /// and sArea the fourteenth, which are easy to swap because both are strings.
            /// </summary>
            public C0AC04P(string sLineNo, string sNumber, string sTotal, string sKind, string sPlace1, string sPlace2,
                            string sItem1, string sItem2, string sAllArea, string sDate, string sName, string sAddress1, string sAddress2,
                            string sArea, string sMoney, string sAllMoney, string sGetDate)
            {
                F14T_LineNo = sLineNo;
                F14T_Number = sNumber;
                F14T_Total = sTotal;
                F14T_Kind = sKind;
                F14T_Place1 = sPlace1;
                F14T_Place2 = sPlace2;
                F14T_Item1 = sItem1;
                F14T_Item2 = sItem2;
                F14T_AllArea = sAllArea;
                F14T_Date = sDate;
                F14T_Name = sName;
                F14T_Address1 = sAddress1;
                F14T_Address2 = sAddress2;
                F14T_Area = sArea;
                F14T_Money = sMoney;
                F14T_AllMoney = sAllMoney;
                F14T_GetDate = sGetDate;
            }
        }	//	End

        /// <summary>
        /// 中間通知第15査収画面データ
        /// </summary>	Start
        private struct C0AD04P
        {
            /// <summary>
            /// Sixteen private readonly strings with a single Name but two-line Job, TaxOffice and
            /// Tekiyo pairs.
            /// </summary>
            private readonly string F15T_LineNo;
            private readonly string F15T_Total;
            private readonly string F15T_Name;
            private readonly string F15T_Address1;
            private readonly string F15T_Address2;
            private readonly string F15T_Chief;
            private readonly string F15T_Relate;
            private readonly string F15T_Job1;
            private readonly string F15T_Job2;
            private readonly string F15T_Money;
            private readonly string F15T_Stock;
            private readonly string F15T_Worker;
            private readonly string F15T_TaxOffice1;
            private readonly string F15T_TaxOffice2;
            private readonly string F15T_Tekiyo1;
            private readonly string F15T_Tekiyo2;


            /// <summary>
            /// Takes the values in field order and stores each one as given, so counts such as
            /// sStock and sWorker stay text and are never converted to numbers.
            /// </summary>
            public C0AD04P(string sLineNo, string sTotal, string sName, string sAddress1, string sAddress2, string sChief, string sRelate, string sJob1, string sJob2,
                            string sMoney, string sStock, string sWorker, string sTaxOffice1, string sTaxOffice2, string sTekiyo1, string sTekiyo2)
            {
                F15T_LineNo = sLineNo;
                F15T_Total = sTotal;
                F15T_Name = sName;
                F15T_Address1 = sAddress1;
                F15T_Address2 = sAddress2;
                F15T_Chief = sChief;
                F15T_Relate = sRelate;
                F15T_Job1 = sJob1;
                F15T_Job2 = sJob2;
                F15T_Money = sMoney;
                F15T_Stock = sStock;
                F15T_Worker = sWorker;
                F15T_TaxOffice1 = sTaxOffice1;
                F15T_TaxOffice2 = sTaxOffice2;
                F15T_Tekiyo1 = sTekiyo1;
                F15T_Tekiyo2 = sTekiyo2;
            }
        }	//	End

        /// <summary>
        /// 給与支払報告第16査収画面データ
        /// </summary>	Start
        private struct C0AE04P
        {
            /// <summary>
            /// Twenty-four private readonly strings, the largest record here. Most of the values
            /// come in pairs suffixed 1 and 2, from Money through Taisyoku.
            /// </summary>
            private readonly string F16T_LineNo;
            private readonly string F16T_Total;
            private readonly string F16T_Post;
            private readonly string F16T_Job1;
            private readonly string F16T_Job2;
            private readonly string F16T_Name;
            private readonly string F16T_Address1;
            private readonly string F16T_Address2;
            private readonly string F16T_Relate;
            private readonly string F16T_Work;
            private readonly string F16T_Money1;
            private readonly string F16T_Money2;
            private readonly string F16T_SyoyoCin1;
            private readonly string F16T_SyoyoCin2;
            private readonly string F16T_SyoyoC1;
            private readonly string F16T_SyoyoC2;
            private readonly string F16T_SyoyoR1;
            private readonly string F16T_SyoyoR2;
            private readonly string F16T_Return1;
            private readonly string F16T_Return2;
            private readonly string F16T_TotalOut1;
            private readonly string F16T_TotalOut2;
            private readonly string F16T_Taisyoku1;
            private readonly string F16T_Taisyoku2;


            /// <summary>
            /// Each of the twenty-four parameters feeds the field in the same position. The
            /// thirteenth parameter, spelled sSyoyoCim1, fills F16T_SyoyoCin1, so the names of that
            /// parameter and its field differ by one letter while the position still matches.
            /// </summary>
            public C0AE04P(string sLineNo, string sTotal, string sPost, string sJob1, string sJob2, string sName, string sAddress1, string sAddress2,
                            string sRelate, string sWork, string sMoney1, string sMoney2, string sSyoyoCim1, string sSyoyoCin2, string sSyoyoC1, string sSyoyoC2,
                            string sSyoyoR1, string sSyoyoR2, string sReturn1, string sReturn2, string sTotalOut1, string sTotalOut2, string sTaisyoku1, string sTaisyoku2)
            {
                F16T_LineNo = sLineNo;
                F16T_Total = sTotal;
                F16T_Post = sPost;
                F16T_Job1 = sJob1;
                F16T_Job2 = sJob2;
                F16T_Name = sName;
                F16T_Address1 = sAddress1;
                F16T_Address2 = sAddress2;
                F16T_Relate = sRelate;
                F16T_Work = sWork;
                F16T_Money1 = sMoney1;
                F16T_Money2 = sMoney2;
                F16T_SyoyoCin1 = sSyoyoCim1;
                F16T_SyoyoCin2 = sSyoyoCin2;
                F16T_SyoyoC1 = sSyoyoC1;
                F16T_SyoyoC2 = sSyoyoC2;
                F16T_SyoyoR1 = sSyoyoR1;
                F16T_SyoyoR2 = sSyoyoR2;
                F16T_Return1 = sReturn1;
                F16T_Return2 = sReturn2;
                F16T_TotalOut1 = sTotalOut1;
                F16T_TotalOut2 = sTotalOut2;
                F16T_Taisyoku1 = sTaisyoku1;
                F16T_Taisyoku2 = sTaisyoku2;
            }
        }	//	End

        /// <summary>
        /// 賃貸借契約第17査収画面データ
        /// </summary>	Start
        private struct C0AF14P
        {
            /// <summary>
            /// Sixteen public, writable strings with a period start and end (F17T_P_Start,
            /// F17T_P_End) held as text, so their order is not enforced.
            /// </summary>
            public string F17T_LineNo;
            public string F17T_Number;
            public string F17T_Total;
            public string F17T_Kind1;
            public string F17T_Kind2;
            public string F17T_Use;
            public string F17T_Place1;
            public string F17T_Place2;
            public string F17T_Name;
            public string F17T_Address1;
            public string F17T_Address2;
            public string F17T_P_Start;
            public string F17T_P_End;
            public string F17T_Money;
            public string F17T_Tekiyo1;
            public string F17T_Tekiyo2;

            /// <summary>
            /// Assigns all sixteen fields in declaration order; sUse is a single value, unlike the
            /// Kind pair that comes before it.
            /// </summary>
            public C0AF14P(string sLineNo, string sNumber, string sTotal, string sKind1, string sKind2, string sUse, string sPlace1, string sPlace2,
                            string sName, string sAddress1, string sAddress2, string sP_Start, string sP_End, string sMoney, string sTekiyo1,
                            string sTekiyo2)
            {
                F17T_LineNo = sLineNo;
                F17T_Number = sNumber;
                F17T_Total = sTotal;
                F17T_Kind1 = sKind1;
                F17T_Kind2 = sKind2;
                F17T_Use = sUse;
                F17T_Place1 = sPlace1;
                F17T_Place2 = sPlace2;
                F17T_Name = sName;
                F17T_Address1 = sAddress1;
                F17T_Address2 = sAddress2;
                F17T_P_Start = sP_Start;
                F17T_P_End = sP_End;
                F17T_Money = sMoney;
                F17T_Tekiyo1 = sTekiyo1;
                F17T_Tekiyo2 = sTekiyo2;
            }
        }	//	End

        /// <summary>
        /// 割賦販売契約第18査収画面データ
        /// </summary>	Start
        private struct C0AF24P
        {
            /// <summary>
            /// Twelve public, writable strings combining one name, an address pair, a pay date, an
            /// amount, and Deal and Tekiyo pairs.
            /// </summary>
            public string F18T_LineNo;
            public string F18T_Number;
            public string F18T_Total;
            public string F18T_Name;
            public string F18T_Address1;
            public string F18T_Address2;
            public string F18T_PayDate;
            public string F18T_Money;
            public string F18T_Deal1;
            public string F18T_Deal2;
            public string F18T_Tekiyo1;
            public string F18T_Tekiyo2;

            /// <summary>
            /// Stores each argument unchanged in the field of the same position, with sPayDate
            /// seventh, directly before sMoney.
            /// </summary>
            public C0AF24P(string sLineNo, string sNumber, string sTotal, string sName, string sAddress1, string sAddress2,
                            string sPayDate, string sMoney, string sDeal1, string sDeal2, string sTekiyo1, string sTekiyo2)
            {
                F18T_LineNo = sLineNo;
                F18T_Number = sNumber;
                F18T_Total = sTotal;
                F18T_Name = sName;
                F18T_Address1 = sAddress1;
                F18T_Address2 = sAddress2;
                F18T_PayDate = sPayDate;
                F18T_Money = sMoney;
                F18T_Deal1 = sDeal1;
                F18T_Deal2 = sDeal2;
                F18T_Tekiyo1 = sTekiyo1;
                F18T_Tekiyo2 = sTekiyo2;
            }
        }	//	End

        /// <summary>
        /// 保険金支受取第19査収画面データ
        /// </summary>	Start
        private struct C0AF34P
        {
            /// <summary>
            /// Sixteen public, writable strings with two start and end pairs (K and P) and three
            /// Kind lines. The last period field is named F19T_P_End1 even though there is no
            /// second end field.
            /// </summary>
            public string F19T_LineNo;
            public string F19T_Number;
            public string F19T_Total;
            public string F19T_Kind1;
            public string F19T_Kind2;
            public string F19T_Kind3;
            public string F19T_Name;
            public string F19T_Address1;
            public string F19T_Address2;
            public string F19T_K_Start;
            public string F19T_K_End;
            public string F19T_P_Start;
            public string F19T_P_End1;
            public string F19T_Money;
            public string F19T_Tekiyo1;
            public string F19T_Tekiyo2;

            /// <summary>
            /// Copies all sixteen arguments in declaration order; the two start and end pairs come
            /// in the order K start, K end, P start, P end.
            /// </summary>
            public C0AF34P(string sLineNo, string sNumber, string sTotal, string sKind1, string sKind2, string sKind3, string sName, string sAddress1,
                            string sAddress2, string sK_Start, string sK_End, string sP_Start, string sP_End1, string sMoney, string sTekiyo1,
                            string sTekiyo2)
            {
                F19T_LineNo = sLineNo;
                F19T_Number = sNumber;
                F19T_Total = sTotal;
                F19T_Kind1 = sKind1;
                F19T_Kind2 = sKind2;
                F19T_Kind3 = sKind3;
                F19T_Name = sName;
                F19T_Address1 = sAddress1;
                F19T_Address2 = sAddress2;
                F19T_K_Start = sK_Start;
                F19T_K_End = sK_End;
                F19T_P_Start = sP_Start;
                F19T_P_End1 = sP_End1;
                F19T_Money = sMoney;
                F19T_Tekiyo1 = sTekiyo1;
                F19T_Tekiyo2 = sTekiyo2;
            }
        }	//	End

        /// <summary>
        /// 為替取引第20査収画面データ
        /// </summary>	Start
        private partial struct C0AG14P
        {
            /// <summary>
            /// Fourteen public strings with three-line Deal, Name and Address groups. Because the
            /// fields are public, they can be set one at a time after new C0AG14P(), which starts
            /// with every field null.
            /// </summary>
            public string F20T_LineNo;
            public string F20T_Number;
            public string F20T_Total;
            public string F20T_Kind;
            public string F20T_Deal1;
            public string F20T_Deal2;
            public string F20T_Deal3;
            public string F20T_Name1;
            public string F20T_Name2;
            public string F20T_Name3;
            public string F20T_Address1;
            public string F20T_Address2;
            public string F20T_Address3;
            public string F20T_Money;
        }
        #endregion
        #endregion


        #region {Public Region}

        #region FirstPage_Click
        /// <summary>
        /// 最初ページに移動
        /// </summary>
        private void FirstPage_Click(object sender, EventArgs e)
        {
            // Acts only when the viewer is past the start page. For example, with nStartPage 1 and
            // the viewer on page 4, it jumps to page 1; on page 1 nothing happens, and
            // DisableToolStrip is not called either.
            if (crystalReportViewer1.GetCurrentPageNumber() > nStartPage)
            {
                // ShowNthPage works with the viewer's page numbers, the same numbering that
                // GetCurrentPageNumber returns, so the comparison above and this jump use one
                // scale.
                crystalReportViewer1.ShowNthPage(nStartPage);
                // Passes the page just shown to DisableToolStrip, keeping its argument in step
                // with the page the viewer now displays.
                DisableToolStrip(nStartPage);
            }
        }
        #endregion

        #region LastPage_Click
        /// <summary>
        /// 最終ページに移動
        /// </summary>
        private void LastPage_Click(object sender, EventArgs e)
        {
            // This mirrors FirstPage_Click. With nEndPage 5 and the viewer on page 2, it jumps to
            // page 5; on page 5 or beyond, nothing changes.
            if (crystalReportViewer1.GetCurrentPageNumber() < nEndPage)
            {
                // Moves straight to nEndPage without stepping through the pages in between.
                crystalReportViewer1.ShowNthPage(nEndPage);
                // Reports the new page to DisableToolStrip only after the jump, so it receives the
                // page that is now shown.
                DisableToolStrip(nEndPage);
            }
        }
        #endregion

        #region PrintPreview_FormClosed
        /// <summary>
        /// 印刷プレビューが閉じる時
        /// </summary>
        private void PrintPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            #region 終了処理

            // メモリ開放
            DisposeMemory();

            #endregion
        }
        #endregion

        #region DisposeMemory
        /// <summary>
        /// 報告書と報告書ビュアーのメモリを開放する
        /// </summary>
        public void DisposeMemory()
        {
            // The report document is closed before it is disposed, and the viewer is released
            // last. Because this method is public and also runs from FormClosed, a caller that
            // invokes it directly should not expect the form to still show the report.
            rptDoc.Close();
            // Disposing after Close releases the document object itself; anything that keeps a
            // reference to rptDoc must not use it after this point.
            rptDoc.Dispose();
            // The viewer is disposed after the document it was displaying, so it never outlives
            // the report in a half-released state during this call.
            crystalReportViewer1.Dispose();
        }
        #endregion

        #region Close Form by ESC
        /// <summary>
        /// CancelボタンをESCキーで実行できるようにする
        /// </summary>
        /// <param name="msg">タイプパラメーター</param>
        /// <param name="keyData">フォームのキー</param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 印刷プレビューが「報告書ビュアー」を調整する時
            if (msg.Msg == 0x0100 && keyData == Keys.Escape)
            {
                // ShiftKEYが押されたか？
                bool blShift = (ModifierKeys & Keys.Shift) == Keys.Shift;
                // CtrlKEYが押されたか？
                bool blCtrl = (ModifierKeys & Keys.Control) == Keys.Control;
                // AltKEYが押されたか？
                bool blAlt = (ModifierKeys & Keys.Alt) == Keys.Alt;

                // Shift、Ctrl、Altキーが押されていない状態で処理
                if (!blShift && !blCtrl && !blAlt)
                {
                    // Runs only for Escape with no modifier. keyData carries modifier bits, so
                    // Ctrl+Escape arrives as Escape|Control and already fails the equality test
                    // above; the ModifierKeys checks read the live keyboard state as a further
                    // guard. Close raises FormClosed, unless closing is cancelled, and that
                    // handler releases the report and viewer.
                    Close();
                    // Returning true marks the key as handled, so neither the base form nor the
                    // report viewer processes this Escape press.
                    return true;
                }
            }

            // Every other key, and Escape with Shift, Ctrl or Alt held, goes to the default
            // command-key handling unchanged, so normal shortcuts and the form's KeyDown handling
            // still apply.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #endregion


        #region {System Method}

        /// <summary>
        /// This is the standard designer dispose pattern. With disposing true, managed components
        /// are released; with false, only the base cleanup runs and managed objects are left
        /// untouched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check keeps a form whose components container was never created from
            // throwing here.
            if (disposing && (components != null))
            {
                // This disposes what the designer container holds. The report document is released
                // separately in DisposeMemory when the form closes, not here.
                components.Dispose();
            }
            // The base call always runs, whatever the disposing flag, so the form's own handle and
            // child controls, including the viewer, are released in the usual way.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPreview));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.DisplayStatusBar = false;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCopyButton = false;
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowGroupTreeButton = false;
            this.crystalReportViewer1.ShowParameterPanelButton = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.ShowTextSearchButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(292, 266);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            this.crystalReportViewer1.Paint += new System.Windows.Forms.PaintEventHandler(this.crystalReportViewer1_Paint);
            this.crystalReportViewer1.Enter += new System.EventHandler(this.crystalReportViewer1_Enter);
            // 
            // PrintPreview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.crystalReportViewer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "PrintPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "印刷ﾌﾟﾚﾋﾞｭｰ";
            this.Load += new System.EventHandler(this.PrintPreview_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PrintPreview_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PrintPreview_KeyDown);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion

    }
}
