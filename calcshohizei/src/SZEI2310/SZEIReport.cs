/*
 * Builds a set of consumption-tax report sheets and exposes their row titles and values. The
 * constructor creates one SZeiReportPaper per report slot, seeding each slot from the
 * position-based RowTitleList. It also creates three special-case sheets whose getters read
 * through to an input record and a calculation result given to them by SetDetails. The
 * CorrectRowTitle methods later overwrite the titles of the Fuhyo1_1After2023 and
 * Fuhyo4_1After2023 sheets, based on the IsIppan, IsKani and IsKeikaSochi flags of SZeiCondInfo.
 * They choose between a RowTitleList entry and the ReportTypeAfter2023-keyed
 * RowTitleListAfter2023. ClearSZeiYearPaperValuesAll resets detail values on every paper reachable
 * through a ReportTypeAfter2023 value.
 */
using calcshohizei.DataAccess;
using System;
using System.Collections.Generic;

namespace calcshohizei.SZEI2310
{
    /// <summary>
    /// Adds to the base report the title tables, the title-correction steps and three detail sheets
    /// with side-by-side columns. The class is not partial and does not declare the paper array or
    /// the Fuhyo*After2023 and GetPaperAfter2023 members it uses, so these come from
    /// SZeiReportBase.
    /// </summary>
    public class SZeiReport
        : SZeiReportBase
    {
        /// <summary>
        /// Slot i of the paper array takes the title set at RowTitleList[i], so the position of a
        /// set inside RowTitleList decides which sheet it labels.
        /// </summary>
        public SZeiReport()
            : base()
        {
            // RowTitleList holds 11 title sets, and the loop below reads RowTitleList[i] for every
            // slot, so it only stays in range while ReportTypeLengthAfter2023 is 11 or less. A new
            // report slot needs its title set added at the matching position.
            this.paper = new SZeiReportPaper[ReportTypeLengthAfter2023];
            // The loop runs over the array just allocated, so every slot gets a paper and none is
            // left null.
            for (int i = 0; i < this.paper.Length; i++)
            {
                // These titles are only the defaults: the CorrectRowTitle methods may later copy
                // another set over the sheets reached through Fuhyo1_1After2023 and
                // Fuhyo4_1After2023.
                this.paper[i] = new SZeiReportPaper(RowTitleList[i]);
            }

            // The three special-case sheets start empty. Their getters read only through
            // references that SetDetails fills, so SetDetails has to run on each sheet before any
            // of its values or visibility flags are read.
            this.PaperTokureiUriage10Days = new SZeiTokureiUriage10DaysReportPaper();
            this.PaperTokureiUriageKouri = new SZeiTokureiUriageKouriReportPaper();
            this.PaperTokureiShiireKouri = new SZeiTokureiShiireKouriReportPaper();
        }

        /// <summary>
        /// Clears detail values on each paper that GetPaperAfter2023 returns for a value of
        /// ReportTypeAfter2023. The three PaperTokurei* sheets are not reached by this loop; they
        /// keep the input and result last passed to their SetDetails.
        /// </summary>
        internal override void ClearSZeiYearPaperValuesAll()
        {
            // Enum.GetValues yields each defined value, so adding a value to ReportTypeAfter2023
            // brings its paper into this reset with no change here.
            foreach (ReportTypeAfter2023 reportType in Enum.GetValues(typeof(ReportTypeAfter2023)))
            {
                // The returned paper is used directly, so GetPaperAfter2023 has to return a paper
                // for every defined value for this call to succeed.
                this.GetPaperAfter2023(reportType).ClearDetailValuesAll();
            }
        }

        /// <summary>
        /// Relabels the sheet behind Fuhyo1_1After2023 with RowTitleList[1] when both IsIppan and
        /// IsKeikaSochi are true; with any other flags, its titles stay as they were. That set
        /// keeps the 合計差引 summary rows labelled (10), (13) and (16).
        /// </summary>
        internal void CorrectRowTitleFuhyo1_1(SZeiCondInfo szeiCondInfo)
        {
            // Both flags must be true. IsIppan with IsKeikaSochi false is the case handled by
            // CorrectRowTitleFuhyo1_3.
            if (szeiCondInfo.IsIppan && szeiCondInfo.IsKeikaSochi)
            {
                // RowTitleList[1] and RowTitleListAfter2023[Fuhyo1_1] both have 24 rows, so
                // whichever set is copied, each title falls on the same row position.
                this.Fuhyo1_1After2023.CopyDetailTitlesAll(RowTitleList[1]);
            }
        }

        /// <summary>
        /// Counterpart of CorrectRowTitleFuhyo1_1 for IsIppan with IsKeikaSochi false, writing to
        /// the same Fuhyo1_1After2023 sheet. The two conditions exclude each other, so for one
        /// SZeiCondInfo at most one of the pair changes the titles. When IsIppan is false, neither
        /// does.
        /// </summary>
        internal void CorrectRowTitleFuhyo1_3(SZeiCondInfo iSzeiCondInfo)
        {
            if (iSzeiCondInfo.IsIppan && !iSzeiCondInfo.IsKeikaSochi)
            {
                // This set drops the 合計差引 summary rows, renumbers the local-tax rows as (10) to
                // (13), and ends with four blank pairs, which keeps it at 24 rows. The dictionary
                // indexer throws KeyNotFoundException for a key it lacks; Fuhyo1_1 is one of its
                // four keys.
                this.Fuhyo1_1After2023.CopyDetailTitlesAll(RowTitleListAfter2023[ReportTypeAfter2023.Fuhyo1_1]);
            }
        }

        /// <summary>
        /// Relabels the sheet behind Fuhyo4_1After2023 with RowTitleList[6] when IsKani and
        /// IsKeikaSochi are both true; with any other flags, its titles stay unchanged.
        /// </summary>
        internal void CorrectRowTitleFuhyo4_1(SZeiCondInfo szeiCondInfo)
        {
            // IsKani with IsKeikaSochi false is the case handled by CorrectRowTitleFuhyo4_3.
            if (szeiCondInfo.IsKani && szeiCondInfo.IsKeikaSochi)
            {
                // RowTitleList[6] and RowTitleListAfter2023[Fuhyo4_1] both hold 21 rows. Set 6
                // carries the (10), (13) and (16) summary rows; the other set replaces them with
                // renumbered rows and blank padding.
                this.Fuhyo4_1After2023.CopyDetailTitlesAll(RowTitleList[6]);
            }
        }

        /// <summary>
        /// Counterpart of CorrectRowTitleFuhyo4_1 for IsKani with IsKeikaSochi false, writing to
        /// the same Fuhyo4_1After2023 sheet. At most one of the pair acts for a given SZeiCondInfo,
        /// and neither acts when IsKani is false.
        /// </summary>
        internal void CorrectRowTitleFuhyo4_3(SZeiCondInfo szeiCondInfo)
        {
            if (szeiCondInfo.IsKani && !szeiCondInfo.IsKeikaSochi)
            {
                // Looks the title set up by enum key rather than by position; Fuhyo4_1 is one of
                // the four keys present in RowTitleListAfter2023.
                this.Fuhyo4_1After2023.CopyDetailTitlesAll(RowTitleListAfter2023[ReportTypeAfter2023.Fuhyo4_1]);
            }
        }

        /// <summary>
        /// Same as calling the constructor. Each call returns a fresh report whose papers carry
        /// default titles, since no CorrectRowTitle method has run on it yet.
        /// </summary>
        public static SZeiReport Create()
        {
            // No caching or sharing: every call builds new papers and new special-case sheets.
            return new SZeiReport();
        }

        /// <summary>
        /// Assigned in the constructor. The internal setter lets code in the same assembly swap the
        /// sheet, while callers outside it can only read it.
        /// </summary>
        public SZeiTokureiUriage10DaysReportPaper PaperTokureiUriage10Days
        {
            get;
            internal set;
        }

        /// <summary>
        /// Same access pattern as PaperTokureiUriage10Days: built in the constructor and
        /// replaceable only from inside the assembly.
        /// </summary>
        public SZeiTokureiUriageKouriReportPaper PaperTokureiUriageKouri
        {
            get;
            internal set;
        }

        /// <summary>
        /// Same access pattern as the other two special-case sheets; holds the sheet built over
        /// S_TOKUREISHIIREKOURI and STUriWari.
        /// </summary>
        public SZeiTokureiShiireKouriReportPaper PaperTokureiShiireKouri
        {
            get;
            internal set;
        }

        /// <summary>
        /// Read-only view of a three-column sheet (Left, Center, Right). Input lines come from
        /// InputData and computed lines from CalcResult; this class stores no values of its own.
        /// Detail02 is split into year, month and day parts for a from date and a to date per
        /// column. The year is a string; month and day are ints.
        /// </summary>
        public class SZeiTokureiUriage10DaysReportPaper
        {
            /// <summary>
            /// Only SetDetails assigns these two references. Every public getter reads through one
            /// of them, so nothing on this sheet can be read before SetDetails has run.
            /// </summary>
            private SZeiTokureiUriage10DaysBase InputData { get; set; }
            private ST10Ei CalcResult { get; set; }

            /// <summary>
            /// Column names come from the m_10EI_JigyoKbnKeisan fields. The VisibleDetail getters
            /// call Trim on them, so each name must be non-null when visibility is checked.
            /// </summary>
            public String JigyoName_Left { get { return this.InputData.m_10EI_JigyoKbnKeisan1; } }
            public String JigyoName_Center { get { return this.InputData.m_10EI_JigyoKbnKeisan2; } }
            public String JigyoName_Right { get { return this.InputData.m_10EI_JigyoKbnKeisan3; } }
            /// <summary>
            /// Detail01 maps to EDIT4 to EDIT6, one per column. Detail02 maps to EDIT7 to EDIT24:
            /// six fields per column in the order year, month, day from, then year, month, day to.
            /// </summary>
            public decimal Detail01_Left { get { return this.InputData.m_10EI_EDIT4; } }
            public decimal Detail01_Center { get { return this.InputData.m_10EI_EDIT5; } }
            public decimal Detail01_Right { get { return this.InputData.m_10EI_EDIT6; } }
            public String Detail02_Left_YearFrom { get { return this.InputData.m_10EI_EDIT7; } }
            public int Detail02_Left_MonthFrom { get { return this.InputData.m_10EI_EDIT8; } }
            public int Detail02_Left_DayFrom { get { return this.InputData.m_10EI_EDIT9; } }
            public String Detail02_Left_YearTo { get { return this.InputData.m_10EI_EDIT10; } }
            public int Detail02_Left_MonthTo { get { return this.InputData.m_10EI_EDIT11; } }
            public int Detail02_Left_DayTo { get { return this.InputData.m_10EI_EDIT12; } }
            public String Detail02_Center_YearFrom { get { return this.InputData.m_10EI_EDIT13; } }
            public int Detail02_Center_MonthFrom { get { return this.InputData.m_10EI_EDIT14; } }
            public int Detail02_Center_DayFrom { get { return this.InputData.m_10EI_EDIT15; } }
            public String Detail02_Center_YearTo { get { return this.InputData.m_10EI_EDIT16; } }
            public int Detail02_Center_MonthTo { get { return this.InputData.m_10EI_EDIT17; } }
            public int Detail02_Center_DayTo { get { return this.InputData.m_10EI_EDIT18; } }
            public String Detail02_Right_YearFrom { get { return this.InputData.m_10EI_EDIT19; } }
            public int Detail02_Right_MonthFrom { get { return this.InputData.m_10EI_EDIT20; } }
            public int Detail02_Right_DayFrom { get { return this.InputData.m_10EI_EDIT21; } }
            public String Detail02_Right_YearTo { get { return this.InputData.m_10EI_EDIT22; } }
            public int Detail02_Right_MonthTo { get { return this.InputData.m_10EI_EDIT23; } }
            public int Detail02_Right_DayTo { get { return this.InputData.m_10EI_EDIT24; } }
            /// <summary>
            /// Detail03 and Detail04 are further input amounts from EDIT25 to EDIT30; from Detail05
            /// onward, lines come from CalcResult.
            /// </summary>
            public decimal Detail03_Left { get { return this.InputData.m_10EI_EDIT25; } }
            public decimal Detail03_Center { get { return this.InputData.m_10EI_EDIT26; } }
            public decimal Detail03_Right { get { return this.InputData.m_10EI_EDIT27; } }
            public decimal Detail04_Left { get { return this.InputData.m_10EI_EDIT28; } }
            public decimal Detail04_Center { get { return this.InputData.m_10EI_EDIT29; } }
            public decimal Detail04_Right { get { return this.InputData.m_10EI_EDIT30; } }
            /// <summary>
            /// These mKei5 to mKei7 values are computed per column, and none of them takes part in
            /// the visibility tests below.
            /// </summary>
            public decimal Detail05_Left { get { return this.CalcResult.mKei5_1; } }
            public decimal Detail05_Center { get { return this.CalcResult.mKei5_2; } }
            public decimal Detail05_Right { get { return this.CalcResult.mKei5_3; } }
            public decimal Detail06_Left { get { return this.CalcResult.mKei6_1; } }
            public decimal Detail06_Center { get { return this.CalcResult.mKei6_2; } }
            public decimal Detail06_Right { get { return this.CalcResult.mKei6_3; } }
            /// <summary>
            /// Sums the three computed column values; for example, 1,000 + 2,500 + 0 gives 3,500.
            /// Detail07_Total works the same way, while Detail08 to Detail11 exist only as totals
            /// taken straight from CalcResult.
            /// </summary>
            public decimal Detail06_Total { get { return this.Detail06_Left + this.Detail06_Center + this.Detail06_Right; } }
            public decimal Detail07_Left { get { return this.CalcResult.mKei7_1; } }
            public decimal Detail07_Center { get { return this.CalcResult.mKei7_2; } }
            public decimal Detail07_Right { get { return this.CalcResult.mKei7_3; } }
            public decimal Detail07_Total { get { return this.Detail07_Left + this.Detail07_Center + this.Detail07_Right; } }
            public decimal Detail08_Total { get { return this.CalcResult.mKei8; } }
            public decimal Detail09_Total { get { return this.CalcResult.mKei9; } }
            public decimal Detail10_Total { get { return this.CalcResult.mKei10; } }
            public decimal Detail11_Total { get { return this.CalcResult.mKei11; } }
            /// <summary>
            /// Per-column flags passed through unchanged from the input record; no other getter in
            /// this class reads them.
            /// </summary>
            public bool IsKeisanKonnan_Left { get { return this.InputData.m_10EI_KeisanKonnanFlg1; } }
            public bool IsKeisanKonnan_Center { get { return this.InputData.m_10EI_KeisanKonnanFlg2; } }
            public bool IsKeisanKonnan_Right { get { return this.InputData.m_10EI_KeisanKonnanFlg3; } }

            /// <summary>
            /// A column shows when any input in it is set: a name that is not blank after trimming,
            /// a nonzero Detail01, Detail03 or Detail04, or any part of either Detail02 date.
            /// Example: a name of two spaces, Detail01 0, all date parts blank or 0 and Detail03
            /// 500 gives true through Detail03. With Detail03 also 0, it gives false.
            /// </summary>
            public bool VisibleDetail_Left { get { return (!string.IsNullOrEmpty(this.JigyoName_Left.Trim())) || this.Detail01_Left != decimal.Zero || this.VisibleDetail_Left_DateFrom || this.VisibleDetail_Left_DateTo || this.Detail03_Left != decimal.Zero || this.Detail04_Left != decimal.Zero; } }
            /// <summary>
            /// A date counts as entered if its year string is non-blank after trimming or its month
            /// or day is nonzero, so a month of 4 with blank year and zero day is enough.
            /// </summary>
            public bool VisibleDetail_Left_DateFrom { get { return (!string.IsNullOrEmpty(this.Detail02_Left_YearFrom.Trim())) || this.Detail02_Left_MonthFrom != 0 || this.Detail02_Left_DayFrom != 0; } }
            public bool VisibleDetail_Left_DateTo { get { return (!string.IsNullOrEmpty(this.Detail02_Left_YearTo.Trim())) || this.Detail02_Left_MonthTo != 0 || this.Detail02_Left_DayTo != 0; } }
            /// <summary>
            /// Same test as VisibleDetail_Left, applied to the center column's name, Detail01,
            /// Detail03, Detail04 and both Detail02 dates.
            /// </summary>
            public bool VisibleDetail_Center { get { return (!string.IsNullOrEmpty(this.JigyoName_Center.Trim())) || this.Detail01_Center != decimal.Zero || this.VisibleDetail_Center_DateFrom || this.VisibleDetail_Center_DateTo || this.Detail03_Center != decimal.Zero || this.Detail04_Center != decimal.Zero; } }
            /// <summary>
            /// Same rule as VisibleDetail_Left_DateFrom, using the center column's from-date parts
            /// EDIT13 to EDIT15.
            /// </summary>
            public bool VisibleDetail_Center_DateFrom { get { return (!string.IsNullOrEmpty(this.Detail02_Center_YearFrom.Trim())) || this.Detail02_Center_MonthFrom != 0 || this.Detail02_Center_DayFrom != 0; } }
            public bool VisibleDetail_Center_DateTo { get { return (!string.IsNullOrEmpty(this.Detail02_Center_YearTo.Trim())) || this.Detail02_Center_MonthTo != 0 || this.Detail02_Center_DayTo != 0; } }
            /// <summary>
            /// Same test as VisibleDetail_Left, applied to the right column's fields.
            /// </summary>
            public bool VisibleDetail_Right { get { return (!string.IsNullOrEmpty(this.JigyoName_Right.Trim())) || this.Detail01_Right != decimal.Zero || this.VisibleDetail_Right_DateFrom || this.VisibleDetail_Right_DateTo || this.Detail03_Right != decimal.Zero || this.Detail04_Right != decimal.Zero; } }
            /// <summary>
            /// Same rule as the other date checks, using the right column's from-date parts EDIT19
            /// to EDIT21.
            /// </summary>
            public bool VisibleDetail_Right_DateFrom { get { return (!string.IsNullOrEmpty(this.Detail02_Right_YearFrom.Trim())) || this.Detail02_Right_MonthFrom != 0 || this.Detail02_Right_DayFrom != 0; } }
            public bool VisibleDetail_Right_DateTo { get { return (!string.IsNullOrEmpty(this.Detail02_Right_YearTo.Trim())) || this.Detail02_Right_MonthTo != 0 || this.Detail02_Right_DayTo != 0; } }
            /// <summary>
            /// True when at least one column would show; false only when all three columns are
            /// empty.
            /// </summary>
            public bool VisibleDetail_Total { get { return this.VisibleDetail_Left || this.VisibleDetail_Center || this.VisibleDetail_Right; } }

            /// <summary>
            /// Calling this again replaces both references together, so the input record and the
            /// calculation result are always swapped as a pair.
            /// </summary>
            internal void SetDetails(SZeiTokureiUriage10DaysBase inputData, ST10Ei calcResult)
            {
                this.InputData = inputData;
                this.CalcResult = calcResult;
            }
        }

        /// <summary>
        /// Two-column read-only view (Left, Right) over a SZeiTokureiUriageKouri input and an
        /// STShireWari result. Detail01 to Detail03, Detail05 and Detail07 come from input fields
        /// EDIT3 to EDIT12. Detail04, Detail06 and Detail08 to Detail13 come from CalcResult.
        /// </summary>
        public class SZeiTokureiUriageKouriReportPaper
        {
            /// <summary>
            /// Assigned only by SetDetails; each getter reads through one of these two references.
            /// </summary>
            private SZeiTokureiUriageKouri InputData { get; set; }
            private STShireWari CalcResult { get; set; }

            public String JigyoName_Left { get { return this.InputData.m_KOURI_SIIRE_JigyoKbnKeisan1; } }
            public String JigyoName_Right { get { return this.InputData.m_KOURI_SIIRE_JigyoKbnKeisan2; } }
            public decimal Detail01_Left { get { return this.InputData.m_KOURI_SIIRE_EDIT3; } }
            public decimal Detail01_Right { get { return this.InputData.m_KOURI_SIIRE_EDIT4; } }
            public decimal Detail02_Left { get { return this.InputData.m_KOURI_SIIRE_EDIT5; } }
            public decimal Detail02_Right { get { return this.InputData.m_KOURI_SIIRE_EDIT6; } }
            public decimal Detail03_Left { get { return this.InputData.m_KOURI_SIIRE_EDIT7; } }
            public decimal Detail03_Right { get { return this.InputData.m_KOURI_SIIRE_EDIT8; } }
            /// <summary>
            /// Detail04 is a computed value placed between input lines, and unlike the other
            /// computed lines it counts in the visibility test below.
            /// </summary>
            public decimal Detail04_Left { get { return this.CalcResult.mKei4_1; } }
            public decimal Detail04_Right { get { return this.CalcResult.mKei4_2; } }
            public decimal Detail05_Left { get { return this.InputData.m_KOURI_SIIRE_EDIT9; } }
            public decimal Detail05_Right { get { return this.InputData.m_KOURI_SIIRE_EDIT10; } }
            public decimal Detail06_Left { get { return this.CalcResult.mKei6_1; } }
            public decimal Detail06_Right { get { return this.CalcResult.mKei6_2; } }
            public decimal Detail07_Left { get { return this.InputData.m_KOURI_SIIRE_EDIT11; } }
            public decimal Detail07_Right { get { return this.InputData.m_KOURI_SIIRE_EDIT12; } }
            public decimal Detail08_Left { get { return this.CalcResult.mKei8_1; } }
            public decimal Detail08_Right { get { return this.CalcResult.mKei8_2; } }
            /// <summary>
            /// Left plus right; for example, 400 + 600 gives 1,000. Detail09_Total sums the same
            /// way, and Detail10 to Detail13 exist only as totals read from CalcResult.
            /// </summary>
            public decimal Detail08_Total { get { return this.Detail08_Left + this.Detail08_Right; } }
            public decimal Detail09_Left { get { return this.CalcResult.mKei9_1; } }
            public decimal Detail09_Right { get { return this.CalcResult.mKei9_2; } }
            public decimal Detail09_Total { get { return this.Detail09_Left + this.Detail09_Right; } }
            public decimal Detail10_Total { get { return this.CalcResult.mKei10; } }
            public decimal Detail11_Total { get { return this.CalcResult.mKei11; } }
            public decimal Detail12_Total { get { return this.CalcResult.mKei12; } }
            public decimal Detail13_Total { get { return this.CalcResult.mKei13; } }
            /// <summary>
            /// Per-column flags passed through unchanged from the input record.
            /// </summary>
            public bool IsKeisanKonnan_Left { get { return this.InputData.m_KOURI_SIIRE_KeisanKonnanFlg1; } }
            public bool IsKeisanKonnan_Right { get { return this.InputData.m_KOURI_SIIRE_KeisanKonnanFlg2; } }

            /// <summary>
            /// The name is not trimmed here, so a name of only spaces already makes the column
            /// visible, and a null name counts as empty. The test covers inputs Detail01, 02, 03,
            /// 05 and 07 plus the computed Detail04, but not the computed Detail06, 08 or 09.
            /// Example: all inputs 0 with Detail04 equal to 12 still shows the column.
            /// </summary>
            public bool VisibleDetail_Left { get { return (!String.IsNullOrEmpty(this.JigyoName_Left)) || this.Detail01_Left != decimal.Zero || this.Detail02_Left != decimal.Zero || this.Detail03_Left != decimal.Zero || this.Detail04_Left != decimal.Zero || this.Detail05_Left != decimal.Zero || this.Detail07_Left != decimal.Zero; } }
            public bool VisibleDetail_Right { get { return (!String.IsNullOrEmpty(this.JigyoName_Right)) || this.Detail01_Right != decimal.Zero || this.Detail02_Right != decimal.Zero || this.Detail03_Right != decimal.Zero || this.Detail04_Right != decimal.Zero || this.Detail05_Right != decimal.Zero || this.Detail07_Right != decimal.Zero; } }
            /// <summary>
            /// True when either column shows.
            /// </summary>
            public bool VisibleDetail_Total { get { return this.VisibleDetail_Left || this.VisibleDetail_Right; } }

            /// <summary>
            /// Replaces both references as a pair; no getter on this sheet can be read before this
            /// has run.
            /// </summary>
            internal void SetDetails(SZeiTokureiUriageKouri inputData, STShireWari calcResult)
            {
                this.InputData = inputData;
                this.CalcResult = calcResult;
            }
        }

        /// <summary>
        /// Two-column view over an S_TOKUREISHIIREKOURI input and an STUriWari result. Detail01 to
        /// Detail08 have Left and Right columns. From Detail09 on, the columns switch to a pair
        /// named Zei8K and Zei10, and Detail17 to Detail20 are single totals from CalcResult.
        /// </summary>
        public class SZeiTokureiShiireKouriReportPaper
        {
            /// <summary>
            /// Assigned only by SetDetails; every getter below reads through one of them.
            /// </summary>
            private S_TOKUREISHIIREKOURI InputData { get; set; }
            private STUriWari CalcResult { get; set; }

            public String JigyoName_Left { get { return this.InputData.jigyoKbnName1; } }
            public String JigyoName_Right { get { return this.InputData.jigyoKbnName2; } }
            /// <summary>
            /// Detail01, 02, 04 and 05 are input fields; Detail03, 06, 07 and 08 are computed
            /// values from CalcResult.
            /// </summary>
            public decimal Detail01_Left { get { return this.InputData.kazeiJotoTotal1; } }
            public decimal Detail01_Right { get { return this.InputData.kazeiJotoTotal2; } }
            public decimal Detail02_Left { get { return this.InputData.kazeiJoto8KTotal1; } }
            public decimal Detail02_Right { get { return this.InputData.kazeiJoto8KTotal2; } }
            public decimal Detail03_Left { get { return this.CalcResult.mKei3_1; } }
            public decimal Detail03_Right { get { return this.CalcResult.mKei3_2; } }
            public decimal Detail04_Left { get { return this.InputData.taikaKomi1; } }
            public decimal Detail04_Right { get { return this.InputData.taikaKomi2; } }
            public decimal Detail05_Left { get { return this.InputData.hikitoriKomi1; } }
            public decimal Detail05_Right { get { return this.InputData.hikitoriKomi2; } }
            public decimal Detail06_Left { get { return this.CalcResult.mKei6_1; } }
            public decimal Detail06_Right { get { return this.CalcResult.mKei6_2; } }
            public decimal Detail07_Left { get { return this.CalcResult.mKei7_1; } }
            public decimal Detail07_Right { get { return this.CalcResult.mKei7_2; } }
            /// <summary>
            /// Left plus right; for example, 300 + 0 gives 300. Detail08_Total follows the same
            /// rule.
            /// </summary>
            public decimal Detail07_Total { get { return this.Detail07_Left + this.Detail07_Right; } }
            public decimal Detail08_Left { get { return this.CalcResult.mKei8_1; } }
            public decimal Detail08_Right { get { return this.CalcResult.mKei8_2; } }
            public decimal Detail08_Total { get { return this.Detail08_Left + this.Detail08_Right; } }
            /// <summary>
            /// Detail09 has only a Zei8K value and Detail10 only a Zei10 value, both read from the
            /// zeiAdjustKouri input fields.
            /// </summary>
            public decimal Detail09_Zei8K { get { return this.InputData.zeiAdjustKouri8K; } }
            public decimal Detail10_Zei10 { get { return this.InputData.zeiAdjustKouri10; } }
            /// <summary>
            /// Detail11 and Detail12 are computed for both Zei8K and Zei10 from CalcResult.
            /// </summary>
            public decimal Detail11_Zei8K { get { return this.CalcResult.mKei11_1; } }
            public decimal Detail11_Zei10 { get { return this.CalcResult.mKei11_2; } }
            public decimal Detail12_Zei8K { get { return this.CalcResult.mKei12_1; } }
            public decimal Detail12_Zei10 { get { return this.CalcResult.mKei12_2; } }
            /// <summary>
            /// Detail13_Zei10 and Detail14_Zei10 return zero whatever the input or result holds;
            /// neither has a Zei8K counterpart.
            /// </summary>
            public decimal Detail13_Zei10 { get { return decimal.Zero; } }
            public decimal Detail14_Zei10 { get { return decimal.Zero; } }
            /// <summary>
            /// Detail15 and Detail16 come straight from input, one field for each of the Zei8K and
            /// Zei10 columns.
            /// </summary>
            public decimal Detail15_Zei8K { get { return this.InputData.zeiKamotsu8K; } }
            public decimal Detail15_Zei10 { get { return this.InputData.zeiKamotsu10; } }
            public decimal Detail16_Zei8K { get { return this.InputData.zeiAdjustKouriIgai8K; } }
            public decimal Detail16_Zei10 { get { return this.InputData.zeiAdjustKouriIgai10; } }
            /// <summary>
            /// Single totals read from CalcResult; no summing happens in these getters.
            /// </summary>
            public decimal Detail17_Total { get { return this.CalcResult.mKei17; } }
            public decimal Detail18_Total { get { return this.CalcResult.mKei18; } }
            public decimal Detail19_Total { get { return this.CalcResult.mKei19; } }
            public decimal Detail20_Total { get { return this.CalcResult.mKei20; } }

            /// <summary>
            /// A column shows when its name is non-null and non-empty (no trim) or any of the
            /// inputs Detail01, 02, 04 or 05 is nonzero. Computed lines and the Zei8K/Zei10 lines
            /// play no part. Example: null name with Detail01, 02 and 04 all 0 and Detail05 equal
            /// to -50 gives true, since a negative value is nonzero too.
            /// </summary>
            public bool VisibleDetail_Left { get { return (!String.IsNullOrEmpty(this.JigyoName_Left)) || this.Detail01_Left != decimal.Zero || this.Detail02_Left != decimal.Zero || this.Detail04_Left != decimal.Zero || this.Detail05_Left != decimal.Zero; } }
            public bool VisibleDetail_Right { get { return (!String.IsNullOrEmpty(this.JigyoName_Right)) || this.Detail01_Right != decimal.Zero || this.Detail02_Right != decimal.Zero || this.Detail04_Right != decimal.Zero || this.Detail05_Right != decimal.Zero; } }
            /// <summary>
            /// True when either column shows.
            /// </summary>
            public bool VisibleDetail_Total { get { return this.VisibleDetail_Left || this.VisibleDetail_Right; } }

            /// <summary>
            /// Replaces the input record and calculation result together; the getters read whatever
            /// pair was set last.
            /// </summary>
            internal void SetDetails(S_TOKUREISHIIREKOURI inputData, STUriWari calcResult)
            {
                this.InputData = inputData;
                this.CalcResult = calcResult;
            }
        }

        /// <summary>
        /// Title sets by position: entry i labels paper i in the constructor, and entries 1 and 6
        /// are also copied by CorrectRowTitleFuhyo1_1 and CorrectRowTitleFuhyo4_1, so inserting or
        /// reordering entries changes which sheet each set lands on. Each row is a pair of title
        /// and line label, and a pair of two empty strings is a spacer row. Entries 1 and 2 hold
        /// identical rows, as do 3 and 4, 6 and 7, and 8 and 9. Titles such as 差引税額(2)+(3)-(7) name
        /// other rows by label, so renumbering rows means editing those titles too.
        /// </summary>
        private static readonly String[][][] RowTitleList = new String[][][] {
            new String[][] {
                new string[]{ "課税標準額", "(1)" },
                new string[]{ "消費税額", "(2)" },
                new string[]{ "控除過大調整税額", "(3)" },
                new string[]{ "控除税額　控除対象仕入税額", "(4)" },
                new string[]{ "控除税額　返還等対価に係る税額", "(5)" },
                new string[]{ "控除税額　貸倒れに係る税額", "(6)" },
                new string[]{ "控除税額　控除税額小計(4)+(5)+(6)", "(7)" },
                new string[]{ "控除不足還付税額(7)-(2)-(3)", "(8)" },
                new string[]{ "差引税額(2)+(3)-(7)", "(9)" },
                new string[]{ "中間納付税額", "(10)" },
                new string[]{ "納付税額(9)-(10)", "(11)" },
                new string[]{ "中間納付還付税額(10)-(9)", "(12)" },
                new string[]{ "", "" },
                new string[]{ "修正申告　既確定税額", "(13)" },
                new string[]{ "修正申告　差引納付税額", "(14)" },
                new string[]{ "", "" },
                new string[]{ "課税売上割合　課税資産譲渡等の対価の額", "(15)" },
                new string[]{ "課税売上割合　資産譲渡等の対価の額", "(16)" },
                new string[]{ "", "" },
                new string[]{ "地方消費税　控除不足還付税額", "(17)" },
                new string[]{ "地方消費税　差引税額", "(18)" },
                new string[]{ "地方消費税　譲渡割額　還付額", "(19)" },
                new string[]{ "地方消費税　譲渡割額　納税額", "(20)" },
                new string[]{ "地方消費税　中間納付譲渡割額", "(21)" },
                new string[]{ "地方消費税　納付譲渡割額(20)-(21)", "(22)" },
                new string[]{ "地方消費税　中間納付還付譲渡割額(21)-(20)", "(23)" },
                new string[]{ "地方消費税　修正申告　既確定譲渡割額", "(24)" },
                new string[]{ "地方消費税　修正申告　差引納付譲渡割額", "(25)" },
                new string[]{ "", "" },
                new string[]{ "消費税及び地方消費税の合計", "(26)" },
                new string[]{ "", "" },
                new string[]{ "基準期間の課税売上高", "" },
            },

            new String[][] {
                new string[]{ "課税標準額", "(1)" },
                new string[]{ "　課税資産の譲渡等の対価の額", "(1-1)" },
                new string[]{ "　特定課税仕入れに係る支払対価の額", "(1-2)" },
                new string[]{ "消費税額", "(2)" },
                new string[]{ "控除過大調整税額", "(3)" },
                new string[]{ "控除税額　控除対象仕入税額", "(4)" },
                new string[]{ "控除税額　返還等対価に係る税額", "(5)" },
                new string[]{ "　売上げの返還等対価に係る税額", "(5-1)" },
                new string[]{ "　特定課税仕入れの返還等対価に係る税額", "(5-2)" },
                new string[]{ "控除税額　貸倒れに係る税額", "(6)" },
                new string[]{ "控除税額　小計(4)+(5)+(6)", "(7)" },
                new string[]{ "", "" },
                new string[]{ "控除不足還付税額(7)-(2)-(3)", "(8)" },
                new string[]{ "差引税額(2)+(3)-(7)", "(9)" },
                new string[]{ "合計差引税額(9)-(8)", "(10)" },
                new string[]{ "", "" },
                new string[]{ "地方消費税　控除不足還付税額", "(11)" },
                new string[]{ "地方消費税　差引税額", "(12)" },
                new string[]{ "合計差引地方消費税(12)-(11)", "(13)" },
                new string[]{ "", "" },
                new string[]{ "譲渡割額　還付額", "(14)" },
                new string[]{ "譲渡割額　納税額", "(15)" },
                new string[]{ "", "" },
                new string[]{ "合計差引譲渡割額(15)-(14)", "(16)" },
            },

            new String[][] {
                new string[]{ "課税標準額", "(1)" },
                new string[]{ "　課税資産の譲渡等の対価の額", "(1-1)" },
                new string[]{ "　特定課税仕入れに係る支払対価の額", "(1-2)" },
                new string[]{ "消費税額", "(2)" },
                new string[]{ "控除過大調整税額", "(3)" },
                new string[]{ "控除税額　控除対象仕入税額", "(4)" },
                new string[]{ "控除税額　返還等対価に係る税額", "(5)" },
                new string[]{ "　売上げの返還等対価に係る税額", "(5-1)" },
                new string[]{ "　特定課税仕入れの返還等対価に係る税額", "(5-2)" },
                new string[]{ "控除税額　貸倒れに係る税額", "(6)" },
                new string[]{ "控除税額　小計(4)+(5)+(6)", "(7)" },
                new string[]{ "", "" },
                new string[]{ "控除不足還付税額(7)-(2)-(3)", "(8)" },
                new string[]{ "差引税額(2)+(3)-(7)", "(9)" },
                new string[]{ "合計差引税額(9)-(8)", "(10)" },
                new string[]{ "", "" },
                new string[]{ "地方消費税　控除不足還付税額", "(11)" },
                new string[]{ "地方消費税　差引税額", "(12)" },
                new string[]{ "合計差引地方消費税(12)-(11)", "(13)" },
                new string[]{ "", "" },
                new string[]{ "譲渡割額　還付額", "(14)" },
                new string[]{ "譲渡割額　納税額", "(15)" },
                new string[]{ "", "" },
                new string[]{ "合計差引譲渡割額(15)-(14)", "(16)" },
            },

            new String[][] {
                new string[]{ "課税売上額(税抜き)", "(1)" },
                new string[]{ "免税売上額", "(2)" },
                new string[]{ "非課税資産の輸出等の金額", "(3)" },
                new string[]{ "課税資産の譲渡等の対価の金額", "(4)" },
                new string[]{ "課税資産の譲渡等の対価の金額", "(5)" },
                new string[]{ "非課税売上額", "(6)" },
                new string[]{ "資産の譲渡対価の額", "(7)" },
                new string[]{ "課税売上割合", "(8)" },
                new string[]{ "", "" },
                new string[]{ "課税仕入に係る支払対価の額(税込み)", "(9)" },
                new string[]{ "課税仕入に係る消費税額", "(10)" },
                new string[]{ "適格請求書発行事業者以外の者から行った課税仕入れに係る経過措置の適用を受ける課税仕入れに係る支払対価の額(税込み)", "(11)" },
                new string[]{ "適格請求書発行事業者以外の者から行った課税仕入れに係る経過措置により課税仕入れに係る消費税額とみなされる額", "(12)" },
                new string[]{ "特定課税仕入れに係る支払対価の額", "(13)" },
                new string[]{ "特定課税仕入れに係る消費税額", "(14)" },
                new string[]{ "課税貨物に係る消費税額", "(15)" },
                new string[]{ "納税義務の免除を受けない...調整額", "(16)" },
                new string[]{ "課税仕入れ等の税額の合計額", "(17)" },
                new string[]{ "", "" },
                new string[]{ "課税売上割合が95％以上の場合(17)", "(18)" },
                new string[]{ "95％未満　個別対応　仕入(課税売上)", "(19)" },
                new string[]{ "95％未満　個別対応　仕入(共通売上)", "(20)" },
                new string[]{ "95％未満　個別対応　課税仕入等税額", "(21)" },
                new string[]{ "95％未満　一括比例　課税仕入等税額", "(22)" },
                new string[]{ "", "" },
                new string[]{ "控除税額調整　課税売上割合変動時...", "(23)" },
                new string[]{ "控除税額調整　調整対象固定資産を...", "(24)" },
                new string[]{ "控除税額調整　居住用賃貸建物を...", "(25)" },
                new string[]{ "", "" },
                new string[]{ "差引　控除対象仕入税額", "(26)" },
                new string[]{ "差引　控除過大調整税額", "(27)" },
                new string[]{ "", "" },
                new string[]{ "貸倒回収に係る消費税額", "(28)" },
            },

            new String[][] {
                new string[]{ "課税売上額(税抜き)", "(1)" },
                new string[]{ "免税売上額", "(2)" },
                new string[]{ "非課税資産の輸出等の金額", "(3)" },
                new string[]{ "課税資産の譲渡等の対価の金額", "(4)" },
                new string[]{ "課税資産の譲渡等の対価の金額", "(5)" },
                new string[]{ "非課税売上額", "(6)" },
                new string[]{ "資産の譲渡対価の額", "(7)" },
                new string[]{ "課税売上割合", "(8)" },
                new string[]{ "", "" },
                new string[]{ "課税仕入に係る支払対価の額(税込み)", "(9)" },
                new string[]{ "課税仕入に係る消費税額", "(10)" },
                new string[]{ "適格請求書発行事業者以外の者から行った課税仕入れに係る経過措置の適用を受ける課税仕入れに係る支払対価の額(税込み)", "(11)" },
                new string[]{ "適格請求書発行事業者以外の者から行った課税仕入れに係る経過措置により課税仕入れに係る消費税額とみなされる額", "(12)" },
                new string[]{ "特定課税仕入れに係る支払対価の額", "(13)" },
                new string[]{ "特定課税仕入れに係る消費税額", "(14)" },
                new string[]{ "課税貨物に係る消費税額", "(15)" },
                new string[]{ "納税義務の免除を受けない...調整額", "(16)" },
                new string[]{ "課税仕入れ等の税額の合計額", "(17)" },
                new string[]{ "", "" },
                new string[]{ "課税売上割合が95％以上の場合(17)", "(18)" },
                new string[]{ "95％未満　個別対応　仕入(課税売上)", "(19)" },
                new string[]{ "95％未満　個別対応　仕入(共通売上)", "(20)" },
                new string[]{ "95％未満　個別対応　課税仕入等税額", "(21)" },
                new string[]{ "95％未満　一括比例　課税仕入等税額", "(22)" },
                new string[]{ "", "" },
                new string[]{ "控除税額調整　課税売上割合変動時...", "(23)" },
                new string[]{ "控除税額調整　調整対象固定資産を...", "(24)" },
                new string[]{ "控除税額調整　居住用賃貸建物を...", "(25)" },
                new string[]{ "", "" },
                new string[]{ "差引　控除対象仕入税額", "(26)" },
                new string[]{ "差引　控除過大調整税額", "(27)" },
                new string[]{ "", "" },
                new string[]{ "貸倒回収に係る消費税額", "(28)" },
            },

            new String[][] {
                new string[]{ "課税標準額", "(1)" },
                new string[]{ "消費税額", "(2)" },
                new string[]{ "貸倒回収に係る消費税額", "(3)" },
                new string[]{ "控除税額　控除対象仕入税額", "(4)" },
                new string[]{ "控除税額　返還等対価に係る税額", "(5)" },
                new string[]{ "控除税額　貸倒れに係る税額", "(6)" },
                new string[]{ "控除税額　控除税額小計(4)+(5)+(6)", "(7)" },
                new string[]{ "控除不足還付税額(7)-(2)-(3)", "(8)" },
                new string[]{ "差引税額(2)+(3)-(7)", "(9)" },
                new string[]{ "中間納付税額", "(10)" },
                new string[]{ "納付税額(9)-(10)", "(11)" },
                new string[]{ "中間納付還付税額(10)-(9)", "(12)" },
                new string[]{ "", "" },
                new string[]{ "修正申告　既確定税額", "(13)" },
                new string[]{ "修正申告　差引納付税額", "(14)" },
                new string[]{ "", "" },
                new string[]{ "この課税期間の課税売上高", "(15)" },
                new string[]{ "基準期間の課税売上高", "(16)" },
                new string[]{ "", "" },
                new string[]{ "地方消費税　控除不足還付税額", "(17)" },
                new string[]{ "地方消費税　差引税額", "(18)" },
                new string[]{ "地方消費税　譲渡割額　還付額", "(19)" },
                new string[]{ "地方消費税　譲渡割額　納税額", "(20)" },
                new string[]{ "地方消費税　中間納付譲渡割額", "(21)" },
                new string[]{ "地方消費税　納付譲渡割額(20)-(21)", "(22)" },
                new string[]{ "地方消費税　中間納付還付譲渡割額(21)-(20)", "(23)" },
                new string[]{ "地方消費税　修正申告　既確定譲渡割額", "(24)" },
                new string[]{ "地方消費税　修正申告　差引納付譲渡割額", "(25)" },
                new string[]{ "", "" },
                new string[]{ "消費税及び地方消費税の合計", "(26)" },
            },

            new String[][] {
                new string[]{ "課税標準額", "(1)" },
                new string[]{ "課税資産の譲渡等の対価の額", "(1-1)" },
                new string[]{ "消費税額", "(2)" },
                new string[]{ "貸倒回収に係る消費税額", "(3)" },
                new string[]{ "控除税額　控除対象仕入税額", "(4)" },
                new string[]{ "控除税額　返還等対価に係る税額", "(5)" },
                new string[]{ "控除税額　貸倒れに係る税額", "(6)" },
                new string[]{ "控除税額　小計(4)+(5)+(6)", "(7)" },
                new string[]{ "", "" },
                new string[]{ "控除不足還付税額(7)-(2)-(3)", "(8)" },
                new string[]{ "差引税額(2)+(3)-(7)", "(9)" },
                new string[]{ "合計差引税額(9)-(8)", "(10)" },
                new string[]{ "", "" },
                new string[]{ "地方消費税　控除不足還付税額", "(11)" },
                new string[]{ "地方消費税　差引税額", "(12)" },
                new string[]{ "合計差引地方消費税(12)-(11)", "(13)" },
                new string[]{ "", "" },
                new string[]{ "譲渡割額　還付額", "(14)" },
                new string[]{ "譲渡割額　納税額", "(15)" },
                new string[]{ "", "" },
                new string[]{ "合計差引譲渡割額(15)-(14)", "(16)" },
            },

            new String[][] {
                new string[]{ "課税標準額", "(1)" },
                new string[]{ "課税資産の譲渡等の対価の額", "(1-1)" },
                new string[]{ "消費税額", "(2)" },
                new string[]{ "貸倒回収に係る消費税額", "(3)" },
                new string[]{ "控除税額　控除対象仕入税額", "(4)" },
                new string[]{ "控除税額　返還等対価に係る税額", "(5)" },
                new string[]{ "控除税額　貸倒れに係る税額", "(6)" },
                new string[]{ "控除税額　小計(4)+(5)+(6)", "(7)" },
                new string[]{ "", "" },
                new string[]{ "控除不足還付税額(7)-(2)-(3)", "(8)" },
                new string[]{ "差引税額(2)+(3)-(7)", "(9)" },
                new string[]{ "合計差引税額(9)-(8)", "(10)" },
                new string[]{ "", "" },
                new string[]{ "地方消費税　控除不足還付税額", "(11)" },
                new string[]{ "地方消費税　差引税額", "(12)" },
                new string[]{ "合計差引地方消費税(12)-(11)", "(13)" },
                new string[]{ "", "" },
                new string[]{ "譲渡割額　還付額", "(14)" },
                new string[]{ "譲渡割額　納税額", "(15)" },
                new string[]{ "", "" },
                new string[]{ "合計差引譲渡割額(15)-(14)", "(16)" },
            },

            new String[][] {
                new string[]{ "Ⅰ　控除対象仕入税額の計算の基礎となる消費税額", "" },
                new string[]{ "　課税標準額に対する消費税額", "(1)" },
                new string[]{ "　貸倒回収に係る消費税額", "(2)" },
                new string[]{ "　売上対価の返還等に係る消費税額", "(3)" },
                new string[]{ "　控除対象仕入税額の計算基礎消費税額(1)+(2)-(3)", "(4)" },
                new string[]{ "", "" },
                new string[]{ "Ⅱ　１種類の事業専業者の控除対象仕入税額", "" },
                new string[]{ "　(4)×みなし仕入率(90%・80%・70%・60%・50%・40%)", "(5)" },
                new string[]{ "", "" },
                new string[]{ "Ⅲ　２種類以上の事業者の控除対象仕入税額", "" },
                new string[]{ "　１　事業区分別の課税売上高(税抜き)の明細", "" },
                new string[]{ "　　事業区分別の合計額", "(6)" },
                new string[]{ "　　第一種事業(卸売業)", "(7)" },
                new string[]{ "　　第二種事業(小売業等)", "(8)" },
                new string[]{ "　　第三種事業(製造業等)", "(9)" },
                new string[]{ "　　第四種事業(その他)", "(10)" },
                new string[]{ "　　第五種事業(サービス業等)", "(11)" },
                new string[]{ "　　第六種事業(不動産業)", "(12)" },
                new string[]{ "", "" },
                new string[]{ "　２　１の課税売上高に係る消費税額の明細", "" },
                new string[]{ "　　事業区分別の合計額", "(13)" },
                new string[]{ "　　第一種事業(卸売業)", "(14)" },
                new string[]{ "　　第二種事業(小売業等)", "(15)" },
                new string[]{ "　　第三種事業(製造業等)", "(16)" },
                new string[]{ "　　第四種事業(その他)", "(17)" },
                new string[]{ "　　第五種事業(サービス業等)", "(18)" },
                new string[]{ "　　第六種事業(不動産業)", "(19)" },
                new string[]{ "", "" },
                new string[]{ "　３　控除対象仕入税額の計算式区分の明細", "" },
                new string[]{ "　　イ　原則計算を適用する場合", "" },
                new string[]{ "　　　(4)×みなし仕入率", "(20)" },
                new string[]{ "", "" },
                new string[]{ "　　ロ　特例計算を適用する場合", "" },
                new string[]{ "　　　(イ)　１種類の事業で75％以上", "" },
                new string[]{ "　　　　(4)×みなし仕入率", "(21)" },
                new string[]{ "", "" },
                new string[]{ "　　　(ロ)　２種類の事業で75％以上", "" },
                new string[]{ "　　　　第一種事業及び第二種事業", "(22)" },
                new string[]{ "　　　　第一種事業及び第三種事業", "(23)" },
                new string[]{ "　　　　第一種事業及び第四種事業", "(24)" },
                new string[]{ "　　　　第一種事業及び第五種事業", "(25)" },
                new string[]{ "　　　　第一種事業及び第六種事業", "(26)" },
                new string[]{ "　　　　第二種事業及び第三種事業", "(27)" },
                new string[]{ "　　　　第二種事業及び第四種事業", "(28)" },
                new string[]{ "　　　　第二種事業及び第五種事業", "(29)" },
                new string[]{ "　　　　第二種事業及び第六種事業", "(30)" },
                new string[]{ "　　　　第三種事業及び第四種事業", "(31)" },
                new string[]{ "　　　　第三種事業及び第五種事業", "(32)" },
                new string[]{ "　　　　第三種事業及び第六種事業", "(33)" },
                new string[]{ "　　　　第四種事業及び第五種事業", "(34)" },
                new string[]{ "　　　　第四種事業及び第六種事業", "(35)" },
                new string[]{ "　　　　第五種事業及び第六種事業", "(36)" },
                new string[]{ "", "" },
                new string[]{ "　　ハ　上記の区分から選択した控除対象仕入税額", "" },
                new string[]{ "　　　計算式区分(20)～(36)の内から選択した金額", "(37)" },
            },

            new String[][] {
                new string[]{ "Ⅰ　控除対象仕入税額の計算の基礎となる消費税額", "" },
                new string[]{ "　課税標準額に対する消費税額", "(1)" },
                new string[]{ "　貸倒回収に係る消費税額", "(2)" },
                new string[]{ "　売上対価の返還等に係る消費税額", "(3)" },
                new string[]{ "　控除対象仕入税額の計算基礎消費税額(1)+(2)-(3)", "(4)" },
                new string[]{ "", "" },
                new string[]{ "Ⅱ　１種類の事業専業者の控除対象仕入税額", "" },
                new string[]{ "　(4)×みなし仕入率(90%・80%・70%・60%・50%・40%)", "(5)" },
                new string[]{ "", "" },
                new string[]{ "Ⅲ　２種類以上の事業者の控除対象仕入税額", "" },
                new string[]{ "　１　事業区分別の課税売上高(税抜き)の明細", "" },
                new string[]{ "　　事業区分別の合計額", "(6)" },
                new string[]{ "　　第一種事業(卸売業)", "(7)" },
                new string[]{ "　　第二種事業(小売業等)", "(8)" },
                new string[]{ "　　第三種事業(製造業等)", "(9)" },
                new string[]{ "　　第四種事業(その他)", "(10)" },
                new string[]{ "　　第五種事業(サービス業等)", "(11)" },
                new string[]{ "　　第六種事業(不動産業)", "(12)" },
                new string[]{ "", "" },
                new string[]{ "　２　１の課税売上高に係る消費税額の明細", "" },
                new string[]{ "　　事業区分別の合計額", "(13)" },
                new string[]{ "　　第一種事業(卸売業)", "(14)" },
                new string[]{ "　　第二種事業(小売業等)", "(15)" },
                new string[]{ "　　第三種事業(製造業等)", "(16)" },
                new string[]{ "　　第四種事業(その他)", "(17)" },
                new string[]{ "　　第五種事業(サービス業等)", "(18)" },
                new string[]{ "　　第六種事業(不動産業)", "(19)" },
                new string[]{ "", "" },
                new string[]{ "　３　控除対象仕入税額の計算式区分の明細", "" },
                new string[]{ "　　イ　原則計算を適用する場合", "" },
                new string[]{ "　　　(4)×みなし仕入率", "(20)" },
                new string[]{ "", "" },
                new string[]{ "　　ロ　特例計算を適用する場合", "" },
                new string[]{ "　　　(イ)　１種類の事業で75％以上", "" },
                new string[]{ "　　　　(4)×みなし仕入率", "(21)" },
                new string[]{ "", "" },
                new string[]{ "　　　(ロ)　２種類の事業で75％以上", "" },
                new string[]{ "　　　　第一種事業及び第二種事業", "(22)" },
                new string[]{ "　　　　第一種事業及び第三種事業", "(23)" },
                new string[]{ "　　　　第一種事業及び第四種事業", "(24)" },
                new string[]{ "　　　　第一種事業及び第五種事業", "(25)" },
                new string[]{ "　　　　第一種事業及び第六種事業", "(26)" },
                new string[]{ "　　　　第二種事業及び第三種事業", "(27)" },
                new string[]{ "　　　　第二種事業及び第四種事業", "(28)" },
                new string[]{ "　　　　第二種事業及び第五種事業", "(29)" },
                new string[]{ "　　　　第二種事業及び第六種事業", "(30)" },
                new string[]{ "　　　　第三種事業及び第四種事業", "(31)" },
                new string[]{ "　　　　第三種事業及び第五種事業", "(32)" },
                new string[]{ "　　　　第三種事業及び第六種事業", "(33)" },
                new string[]{ "　　　　第四種事業及び第五種事業", "(34)" },
                new string[]{ "　　　　第四種事業及び第六種事業", "(35)" },
                new string[]{ "　　　　第五種事業及び第六種事業", "(36)" },
                new string[]{ "", "" },
                new string[]{ "　　ハ　上記の区分から選択した控除対象仕入税額", "" },
                new string[]{ "　　　計算式区分(20)～(36)の内から選択した金額", "(37)" },
            },

            new String[][] {
                new string[]{ "Ⅰ　課税標準額に対する消費税額及び控除対象仕入税額の計算の基礎となる消費税額", "" },
                new string[]{ "　課税資産の譲渡等の対価の額", "(1)" },
                new string[]{ "　課税標準額", "(2)" },
                new string[]{ "　課税標準額に対する消費税額", "(3)" },
                new string[]{ "　貸倒回収に係る消費税額", "(4)" },
                new string[]{ "　売上対価の返還等に係る消費税額", "(5)" },
                new string[]{ "　控除対象仕入税額の計算の基礎となる消費税額(3)+(4)-(5)", "(6)" },
                new string[]{ "", "" },
                new string[]{ "Ⅱ　控除対象仕入税額とみなされる特別控除税額", "" },
                new string[]{ "　特別控除税額(6)×80%", "(7)" },
                new string[]{ "", "" },
                new string[]{ "Ⅲ　貸倒れに係る税額", "" },
                new string[]{ "　貸倒れに係る税額", "(8)" },
            },

        };

        /// <summary>
        /// Title sets keyed by ReportTypeAfter2023, with four keys: Fuhyo1_1, Fuhyo2_1, Fuhyo4_1
        /// and Fuhyo5_1. The Fuhyo1_1 and Fuhyo4_1 sets match the row counts of RowTitleList
        /// entries 1 and 6, which they replace in the CorrectRowTitle methods, and are padded with
        /// blank pairs where summary rows were removed. The Fuhyo2_1 set matches RowTitleList entry
        /// 3 row for row, and the Fuhyo5_1 set matches entry 8.
        /// </summary>
        private static readonly IDictionary<ReportTypeAfter2023, string[][]> RowTitleListAfter2023 = new Dictionary<ReportTypeAfter2023, string[][]>
        {
            [ReportTypeAfter2023.Fuhyo1_1] = new String[][]
            {
                new string[]{ "課税標準額", "(1)" },
                new string[]{ "　課税資産の譲渡等の対価の額", "(1-1)" },
                new string[]{ "　特定課税仕入れに係る支払対価の額", "(1-2)" },
                new string[]{ "消費税額", "(2)" },
                new string[]{ "控除過大調整税額", "(3)" },
                new string[]{ "控除税額　控除対象仕入税額", "(4)" },
                new string[]{ "控除税額　返還等対価に係る税額", "(5)" },
                new string[]{ "　売上げの返還等対価に係る税額", "(5-1)" },
                new string[]{ "　特定課税仕入れの返還等対価に係る税額", "(5-2)" },
                new string[]{ "控除税額　貸倒れに係る税額", "(6)" },
                new string[]{ "控除税額　小計(4)+(5)+(6)", "(7)" },
                new string[]{ "", "" },
                new string[]{ "控除不足還付税額(7)-(2)-(3)", "(8)" },
                new string[]{ "差引税額(2)+(3)-(7)", "(9)" },
                new string[]{ "", "" },
                new string[]{ "地方消費税　控除不足還付税額", "(10)" },
                new string[]{ "地方消費税　差引税額", "(11)" },
                new string[]{ "", "" },
                new string[]{ "譲渡割額　還付額", "(12)" },
                new string[]{ "譲渡割額　納税額", "(13)" },
                new string[]{ "", "" },
                new string[]{ "", "" },
                new string[]{ "", "" },
                new string[]{ "", "" },
            },
            [ReportTypeAfter2023.Fuhyo2_1] = new String[][]
            {
                new string[]{ "課税売上額(税抜き)", "(1)" },
                new string[]{ "免税売上額", "(2)" },
                new string[]{ "非課税資産の輸出等の金額", "(3)" },
                new string[]{ "課税資産の譲渡等の対価の金額", "(4)" },
                new string[]{ "課税資産の譲渡等の対価の金額", "(5)" },
                new string[]{ "非課税売上額", "(6)" },
                new string[]{ "資産の譲渡対価の額", "(7)" },
                new string[]{ "課税売上割合", "(8)" },
                new string[]{ "", "" },
                new string[]{ "課税仕入に係る支払対価の額(税込み)", "(9)" },
                new string[]{ "課税仕入に係る消費税額", "(10)" },
                new string[]{ "適格請求書発行事業者以外の者から行った課税仕入れに係る経過措置の適用を受ける課税仕入れに係る支払対価の額(税込み)", "(11)" },
                new string[]{ "適格請求書発行事業者以外の者から行った課税仕入れに係る経過措置により課税仕入れに係る消費税額とみなされる額", "(12)" },
                new string[]{ "特定課税仕入れに係る支払対価の額", "(13)" },
                new string[]{ "特定課税仕入れに係る消費税額", "(14)" },
                new string[]{ "課税貨物に係る消費税額", "(15)" },
                new string[]{ "納税義務の免除を受けない...調整額", "(16)" },
                new string[]{ "課税仕入れ等の税額の合計額", "(17)" },
                new string[]{ "", "" },
                new string[]{ "課税売上割合が95％以上の場合(17)", "(18)" },
                new string[]{ "95％未満　個別対応　仕入(課税売上)", "(19)" },
                new string[]{ "95％未満　個別対応　仕入(共通売上)", "(20)" },
                new string[]{ "95％未満　個別対応　課税仕入等税額", "(21)" },
                new string[]{ "95％未満　一括比例　課税仕入等税額", "(22)" },
                new string[]{ "", "" },
                new string[]{ "控除税額調整　課税売上割合変動時...", "(23)" },
                new string[]{ "控除税額調整　調整対象固定資産を...", "(24)" },
                new string[]{ "控除税額調整　居住用賃貸建物を...", "(25)" },
                new string[]{ "", "" },
                new string[]{ "差引　控除対象仕入税額", "(26)" },
                new string[]{ "差引　控除過大調整税額", "(27)" },
                new string[]{ "", "" },
                new string[]{ "貸倒回収に係る消費税額", "(28)" },
            },
            [ReportTypeAfter2023.Fuhyo4_1] = new String[][]
            {
                new string[]{ "課税標準額", "(1)" },
                new string[]{ "課税資産の譲渡等の対価の額", "(1-1)" },
                new string[]{ "消費税額", "(2)" },
                new string[]{ "貸倒回収に係る消費税額", "(3)" },
                new string[]{ "控除税額　控除対象仕入税額", "(4)" },
                new string[]{ "控除税額　返還等対価に係る税額", "(5)" },
                new string[]{ "控除税額　貸倒れに係る税額", "(6)" },
                new string[]{ "控除税額　小計(4)+(5)+(6)", "(7)" },
                new string[]{ "", "" },
                new string[]{ "控除不足還付税額(7)-(2)-(3)", "(8)" },
                new string[]{ "差引税額(2)+(3)-(7)", "(9)" },
                new string[]{ "", "" },
                new string[]{ "地方消費税　控除不足還付税額", "(10)" },
                new string[]{ "地方消費税　差引税額", "(11)" },
                new string[]{ "", "" },
                new string[]{ "譲渡割額　還付額", "(12)" },
                new string[]{ "譲渡割額　納税額", "(13)" },
                new string[]{ "", "" },
                new string[]{ "", "" },
                new string[]{ "", "" },
                new string[]{ "", "" },
            },
            [ReportTypeAfter2023.Fuhyo5_1] = new String[][]
            {
                new string[]{ "Ⅰ　控除対象仕入税額の計算の基礎となる消費税額", "" },
                new string[]{ "　課税標準額に対する消費税額", "(1)" },
                new string[]{ "　貸倒回収に係る消費税額", "(2)" },
                new string[]{ "　売上対価の返還等に係る消費税額", "(3)" },
                new string[]{ "　控除対象仕入税額の計算基礎消費税額(1)+(2)-(3)", "(4)" },
                new string[]{ "", "" },
                new string[]{ "Ⅱ　１種類の事業専業者の控除対象仕入税額", "" },
                new string[]{ "　(4)×みなし仕入率(90%・80%・70%・60%・50%・40%)", "(5)" },
                new string[]{ "", "" },
                new string[]{ "Ⅲ　２種類以上の事業者の控除対象仕入税額", "" },
                new string[]{ "　１　事業区分別の課税売上高(税抜き)の明細", "" },
                new string[]{ "　　事業区分別の合計額", "(6)" },
                new string[]{ "　　第一種事業(卸売業)", "(7)" },
                new string[]{ "　　第二種事業(小売業等)", "(8)" },
                new string[]{ "　　第三種事業(製造業等)", "(9)" },
                new string[]{ "　　第四種事業(その他)", "(10)" },
                new string[]{ "　　第五種事業(サービス業等)", "(11)" },
                new string[]{ "　　第六種事業(不動産業)", "(12)" },
                new string[]{ "", "" },
                new string[]{ "　２　１の課税売上高に係る消費税額の明細", "" },
                new string[]{ "　　事業区分別の合計額", "(13)" },
                new string[]{ "　　第一種事業(卸売業)", "(14)" },
                new string[]{ "　　第二種事業(小売業等)", "(15)" },
                new string[]{ "　　第三種事業(製造業等)", "(16)" },
                new string[]{ "　　第四種事業(その他)", "(17)" },
                new string[]{ "　　第五種事業(サービス業等)", "(18)" },
                new string[]{ "　　第六種事業(不動産業)", "(19)" },
                new string[]{ "", "" },
                new string[]{ "　３　控除対象仕入税額の計算式区分の明細", "" },
                new string[]{ "　　イ　原則計算を適用する場合", "" },
                new string[]{ "　　　(4)×みなし仕入率", "(20)" },
                new string[]{ "", "" },
                new string[]{ "　　ロ　特例計算を適用する場合", "" },
                new string[]{ "　　　(イ)　１種類の事業で75％以上", "" },
                new string[]{ "　　　　(4)×みなし仕入率", "(21)" },
                new string[]{ "", "" },
                new string[]{ "　　　(ロ)　２種類の事業で75％以上", "" },
                new string[]{ "　　　　第一種事業及び第二種事業", "(22)" },
                new string[]{ "　　　　第一種事業及び第三種事業", "(23)" },
                new string[]{ "　　　　第一種事業及び第四種事業", "(24)" },
                new string[]{ "　　　　第一種事業及び第五種事業", "(25)" },
                new string[]{ "　　　　第一種事業及び第六種事業", "(26)" },
                new string[]{ "　　　　第二種事業及び第三種事業", "(27)" },
                new string[]{ "　　　　第二種事業及び第四種事業", "(28)" },
                new string[]{ "　　　　第二種事業及び第五種事業", "(29)" },
                new string[]{ "　　　　第二種事業及び第六種事業", "(30)" },
                new string[]{ "　　　　第三種事業及び第四種事業", "(31)" },
                new string[]{ "　　　　第三種事業及び第五種事業", "(32)" },
                new string[]{ "　　　　第三種事業及び第六種事業", "(33)" },
                new string[]{ "　　　　第四種事業及び第五種事業", "(34)" },
                new string[]{ "　　　　第四種事業及び第六種事業", "(35)" },
                new string[]{ "　　　　第五種事業及び第六種事業", "(36)" },
                new string[]{ "", "" },
                new string[]{ "　　ハ　上記の区分から選択した控除対象仕入税額", "" },
                new string[]{ "　　　計算式区分(20)～(36)の内から選択した金額", "(37)" },
            },
        };
    }
}
