/*
 * Copies values from a saved StSaveTaxInfo_DotNet record into the sub-objects of an
 * SZeiTokureiCalcParameter, one field at a time, with no arithmetic. The record's nKazeiKbn picks
 * the path: a value of 2 fills only TokureiUriage10DaysKani and returns at once, while any other
 * value fills TokureiUriage10DaysIppan and then goes on to fill TokureiUriageKouri and
 * TokureiShiireKouri. Writes go through a ref parameter, so they land in the caller's own
 * variable. Sub-objects that a path does not touch keep whatever the caller put there before. The
 * only conversions are explicit int casts on some source fields; every other value is assigned as
 * it is.
 */
namespace calcshohizei.Common
{
    public static partial class CConv
    {
        /// <summary>
        /// Takes the record by value and the target by ref, returns nothing and reports no failure,
        /// so the caller sees the result only in tokureiParam. No record field is checked or
        /// range-tested, and no target field is cleared first: each assignment overwrites one
        /// destination field. No line reads a value that another line wrote, so the order of the
        /// assignments does not change the result.
        /// </summary>
        public static void ConvSaveTaxInfoToSZeiTokureiCalcParam(Structs.StSaveTaxInfo_DotNet stSaveTaxInfo, ref SZeiTokureiCalcParameter tokureiParam)
        {
            // Only the exact value 2 takes the Kani path; every other value, including 0, 1 or a
            // negative number, goes to the else branch. For example, nKazeiKbn = 2 fills
            // TokureiUriage10DaysKani and stops. nKazeiKbn = 1 fills TokureiUriage10DaysIppan,
            // TokureiUriageKouri and TokureiShiireKouri.
            if (stSaveTaxInfo.nKazeiKbn == 2)
            {
                // Source fields on this path carry a KANI infix that the destination drops, so
                // m_10EI_KANI_EDIT4 lands in m_10EI_EDIT4. The Ippan path fills fields with the
                // same names in a different sub-object, reading from GEN-infixed sources. The
                // three JigyoKbnKeisan values are indexed 1 to 3, like the three KeisanKonnanFlg
                // values and the three KON triplets further down.
                tokureiParam.TokureiUriage10DaysKani.m_10EI_JigyoKbnKeisan1 = stSaveTaxInfo.m_10EI_KANI_JigyoKbnKeisan1;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_JigyoKbnKeisan2 = stSaveTaxInfo.m_10EI_KANI_JigyoKbnKeisan2;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_JigyoKbnKeisan3 = stSaveTaxInfo.m_10EI_KANI_JigyoKbnKeisan3;
                // Here the destination keeps the KANI infix, unlike the EDIT fields below. All
                // three Jigyo values pass through an explicit int cast that follows C#'s
                // conversion rules for the source type. If that type is floating or decimal, the
                // fraction is cut toward zero, and a value outside int range cannot arrive
                // unchanged.
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KANI_Jigyo1 = (int)stSaveTaxInfo.m_10EI_KANI_Jigyo1;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KANI_Jigyo2 = (int)stSaveTaxInfo.m_10EI_KANI_Jigyo2;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KANI_Jigyo3 = (int)stSaveTaxInfo.m_10EI_KANI_Jigyo3;
                // EDIT4 to EDIT7 are copied without conversion. From EDIT7 to EDIT24 the fields
                // run in triples: one uncast field followed by two that are cast to int (7 then 8
                // and 9, 10 then 11 and 12, and so on up to 22 then 23 and 24). Whether a cast is
                // needed depends on the destination field's type, so an added or moved EDIT field
                // must be checked against that type.
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT4 = stSaveTaxInfo.m_10EI_KANI_EDIT4;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT5 = stSaveTaxInfo.m_10EI_KANI_EDIT5;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT6 = stSaveTaxInfo.m_10EI_KANI_EDIT6;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT7 = stSaveTaxInfo.m_10EI_KANI_EDIT7;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT8 = (int)stSaveTaxInfo.m_10EI_KANI_EDIT8;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT9 = (int)stSaveTaxInfo.m_10EI_KANI_EDIT9;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT10 = stSaveTaxInfo.m_10EI_KANI_EDIT10;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT11 = (int)stSaveTaxInfo.m_10EI_KANI_EDIT11;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT12 = (int)stSaveTaxInfo.m_10EI_KANI_EDIT12;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT13 = stSaveTaxInfo.m_10EI_KANI_EDIT13;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT14 = (int)stSaveTaxInfo.m_10EI_KANI_EDIT14;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT15 = (int)stSaveTaxInfo.m_10EI_KANI_EDIT15;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT16 = stSaveTaxInfo.m_10EI_KANI_EDIT16;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT17 = (int)stSaveTaxInfo.m_10EI_KANI_EDIT17;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT18 = (int)stSaveTaxInfo.m_10EI_KANI_EDIT18;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT19 = stSaveTaxInfo.m_10EI_KANI_EDIT19;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT20 = (int)stSaveTaxInfo.m_10EI_KANI_EDIT20;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT21 = (int)stSaveTaxInfo.m_10EI_KANI_EDIT21;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT22 = stSaveTaxInfo.m_10EI_KANI_EDIT22;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT23 = (int)stSaveTaxInfo.m_10EI_KANI_EDIT23;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT24 = (int)stSaveTaxInfo.m_10EI_KANI_EDIT24;
                // EDIT25 to EDIT30 break the triple pattern: all six are copied without a cast.
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT25 = stSaveTaxInfo.m_10EI_KANI_EDIT25;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT26 = stSaveTaxInfo.m_10EI_KANI_EDIT26;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT27 = stSaveTaxInfo.m_10EI_KANI_EDIT27;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT28 = stSaveTaxInfo.m_10EI_KANI_EDIT28;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT29 = stSaveTaxInfo.m_10EI_KANI_EDIT29;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_EDIT30 = stSaveTaxInfo.m_10EI_KANI_EDIT30;
                // The three KeisanKonnanFlg flags are copied as they are, and no branch in this
                // method depends on them.
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KeisanKonnanFlg1 = stSaveTaxInfo.m_10EI_KANI_KeisanKonnanFlg1;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KeisanKonnanFlg2 = stSaveTaxInfo.m_10EI_KANI_KeisanKonnanFlg2;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KeisanKonnanFlg3 = stSaveTaxInfo.m_10EI_KANI_KeisanKonnanFlg3;
                // From here the Kani path copies four groups of fourteen fields each, in the order
                // 10EI Keigen, plain 10EI, KIGEN Keigen and plain KIGEN. Each group holds JIGYOU1
                // to JIGYOU6, then HenJIGYOU1 to HenJIGYOU6, then KasiSon and KasiKai. Names match
                // one to one on both sides, with no cast.
                tokureiParam.TokureiUriage10DaysKani.m_10EI_Keigen_JIGYOU1 = stSaveTaxInfo.m_10EI_Keigen_JIGYOU1;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_Keigen_JIGYOU2 = stSaveTaxInfo.m_10EI_Keigen_JIGYOU2;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_Keigen_JIGYOU3 = stSaveTaxInfo.m_10EI_Keigen_JIGYOU3;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_Keigen_JIGYOU4 = stSaveTaxInfo.m_10EI_Keigen_JIGYOU4;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_Keigen_JIGYOU5 = stSaveTaxInfo.m_10EI_Keigen_JIGYOU5;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_Keigen_JIGYOU6 = stSaveTaxInfo.m_10EI_Keigen_JIGYOU6;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_Keigen_HenJIGYOU1 = stSaveTaxInfo.m_10EI_Keigen_HenJIGYOU1;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_Keigen_HenJIGYOU2 = stSaveTaxInfo.m_10EI_Keigen_HenJIGYOU2;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_Keigen_HenJIGYOU3 = stSaveTaxInfo.m_10EI_Keigen_HenJIGYOU3;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_Keigen_HenJIGYOU4 = stSaveTaxInfo.m_10EI_Keigen_HenJIGYOU4;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_Keigen_HenJIGYOU5 = stSaveTaxInfo.m_10EI_Keigen_HenJIGYOU5;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_Keigen_HenJIGYOU6 = stSaveTaxInfo.m_10EI_Keigen_HenJIGYOU6;
                // KasiSon and KasiKai close each fourteen-field group and carry no index.
                tokureiParam.TokureiUriage10DaysKani.m_10EI_Keigen_KasiSon = stSaveTaxInfo.m_10EI_Keigen_KasiSon;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_Keigen_KasiKai = stSaveTaxInfo.m_10EI_Keigen_KasiKai;
                // The plain 10EI group uses the same fourteen names as the Keigen group above,
                // read from record fields that have no Keigen in their names.
                tokureiParam.TokureiUriage10DaysKani.m_10EI_JIGYOU1 = stSaveTaxInfo.m_10EI_JIGYOU1;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_JIGYOU2 = stSaveTaxInfo.m_10EI_JIGYOU2;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_JIGYOU3 = stSaveTaxInfo.m_10EI_JIGYOU3;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_JIGYOU4 = stSaveTaxInfo.m_10EI_JIGYOU4;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_JIGYOU5 = stSaveTaxInfo.m_10EI_JIGYOU5;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_JIGYOU6 = stSaveTaxInfo.m_10EI_JIGYOU6;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_HenJIGYOU1 = stSaveTaxInfo.m_10EI_HenJIGYOU1;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_HenJIGYOU2 = stSaveTaxInfo.m_10EI_HenJIGYOU2;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_HenJIGYOU3 = stSaveTaxInfo.m_10EI_HenJIGYOU3;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_HenJIGYOU4 = stSaveTaxInfo.m_10EI_HenJIGYOU4;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_HenJIGYOU5 = stSaveTaxInfo.m_10EI_HenJIGYOU5;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_HenJIGYOU6 = stSaveTaxInfo.m_10EI_HenJIGYOU6;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KasiSon = stSaveTaxInfo.m_10EI_KasiSon;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KasiKai = stSaveTaxInfo.m_10EI_KasiKai;
                // Nine KON fields follow, as Hen, Son and Kai triplets for indices 1 to 3. Their
                // source names already lack the KANI infix, and they are copied under the same
                // names.
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KON_Hen_JIGYOU_1 = stSaveTaxInfo.m_10EI_KON_Hen_JIGYOU_1;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KON_Son_JIGYOU_1 = stSaveTaxInfo.m_10EI_KON_Son_JIGYOU_1;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KON_Kai_JIGYOU_1 = stSaveTaxInfo.m_10EI_KON_Kai_JIGYOU_1;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KON_Hen_JIGYOU_2 = stSaveTaxInfo.m_10EI_KON_Hen_JIGYOU_2;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KON_Son_JIGYOU_2 = stSaveTaxInfo.m_10EI_KON_Son_JIGYOU_2;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KON_Kai_JIGYOU_2 = stSaveTaxInfo.m_10EI_KON_Kai_JIGYOU_2;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KON_Hen_JIGYOU_3 = stSaveTaxInfo.m_10EI_KON_Hen_JIGYOU_3;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KON_Son_JIGYOU_3 = stSaveTaxInfo.m_10EI_KON_Son_JIGYOU_3;
                tokureiParam.TokureiUriage10DaysKani.m_10EI_KON_Kai_JIGYOU_3 = stSaveTaxInfo.m_10EI_KON_Kai_JIGYOU_3;
                // The KIGEN groups repeat the 10EI layout, Keigen first and then plain, with
                // fourteen fields each, so all four groups of the Kani path stay parallel.
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU1 = stSaveTaxInfo.m_KIGEN_Keigen_JIGYOU1;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU2 = stSaveTaxInfo.m_KIGEN_Keigen_JIGYOU2;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU3 = stSaveTaxInfo.m_KIGEN_Keigen_JIGYOU3;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU4 = stSaveTaxInfo.m_KIGEN_Keigen_JIGYOU4;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU5 = stSaveTaxInfo.m_KIGEN_Keigen_JIGYOU5;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_JIGYOU6 = stSaveTaxInfo.m_KIGEN_Keigen_JIGYOU6;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_HenJIGYOU1 = stSaveTaxInfo.m_KIGEN_Keigen_HenJIGYOU1;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_HenJIGYOU2 = stSaveTaxInfo.m_KIGEN_Keigen_HenJIGYOU2;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_HenJIGYOU3 = stSaveTaxInfo.m_KIGEN_Keigen_HenJIGYOU3;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_HenJIGYOU4 = stSaveTaxInfo.m_KIGEN_Keigen_HenJIGYOU4;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_HenJIGYOU5 = stSaveTaxInfo.m_KIGEN_Keigen_HenJIGYOU5;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_HenJIGYOU6 = stSaveTaxInfo.m_KIGEN_Keigen_HenJIGYOU6;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_KasiSon = stSaveTaxInfo.m_KIGEN_Keigen_KasiSon;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_Keigen_KasiKai = stSaveTaxInfo.m_KIGEN_Keigen_KasiKai;
                // The plain KIGEN group is the last block of the Kani path.
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU1 = stSaveTaxInfo.m_KIGEN_JIGYOU1;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU2 = stSaveTaxInfo.m_KIGEN_JIGYOU2;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU3 = stSaveTaxInfo.m_KIGEN_JIGYOU3;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU4 = stSaveTaxInfo.m_KIGEN_JIGYOU4;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU5 = stSaveTaxInfo.m_KIGEN_JIGYOU5;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_JIGYOU6 = stSaveTaxInfo.m_KIGEN_JIGYOU6;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_HenJIGYOU1 = stSaveTaxInfo.m_KIGEN_HenJIGYOU1;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_HenJIGYOU2 = stSaveTaxInfo.m_KIGEN_HenJIGYOU2;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_HenJIGYOU3 = stSaveTaxInfo.m_KIGEN_HenJIGYOU3;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_HenJIGYOU4 = stSaveTaxInfo.m_KIGEN_HenJIGYOU4;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_HenJIGYOU5 = stSaveTaxInfo.m_KIGEN_HenJIGYOU5;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_HenJIGYOU6 = stSaveTaxInfo.m_KIGEN_HenJIGYOU6;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_KasiSon = stSaveTaxInfo.m_KIGEN_KasiSon;
                tokureiParam.TokureiUriage10DaysKani.m_KIGEN_KasiKai = stSaveTaxInfo.m_KIGEN_KasiKai;
                // Returning here keeps the Kani path away from the TokureiUriageKouri and
                // TokureiShiireKouri assignments below. Those sub-objects, like
                // TokureiUriage10DaysIppan, keep whatever values the caller left in them. Without
                // this return, the Kouri blocks would also run when nKazeiKbn is 2.
                return;
            }
            else
            { // 一般
                // The Ippan path reads GEN-infixed source fields and writes them without the
                // infix, for example m_10EI_GEN_EDIT4 into m_10EI_EDIT4. It leaves
                // TokureiUriage10DaysKani untouched. Unlike the Kani path, it copies no Jigyo1 to
                // Jigyo3 values and goes straight from the JigyoKbnKeisan triple to EDIT4.
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_JigyoKbnKeisan1 = stSaveTaxInfo.m_10EI_GEN_JigyoKbnKeisan1;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_JigyoKbnKeisan2 = stSaveTaxInfo.m_10EI_GEN_JigyoKbnKeisan2;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_JigyoKbnKeisan3 = stSaveTaxInfo.m_10EI_GEN_JigyoKbnKeisan3;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT4 = stSaveTaxInfo.m_10EI_GEN_EDIT4;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT5 = stSaveTaxInfo.m_10EI_GEN_EDIT5;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT6 = stSaveTaxInfo.m_10EI_GEN_EDIT6;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT7 = stSaveTaxInfo.m_10EI_GEN_EDIT7;
                // This follows the same cast pattern as the Kani path: EDIT8 and EDIT9 are cast to
                // int, EDIT10 is not, and the uncast-then-two-cast triple repeats up to EDIT24.
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT8 = (int)stSaveTaxInfo.m_10EI_GEN_EDIT8;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT9 = (int)stSaveTaxInfo.m_10EI_GEN_EDIT9;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT10 = stSaveTaxInfo.m_10EI_GEN_EDIT10;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT11 = (int)stSaveTaxInfo.m_10EI_GEN_EDIT11;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT12 = (int)stSaveTaxInfo.m_10EI_GEN_EDIT12;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT13 = stSaveTaxInfo.m_10EI_GEN_EDIT13;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT14 = (int)stSaveTaxInfo.m_10EI_GEN_EDIT14;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT15 = (int)stSaveTaxInfo.m_10EI_GEN_EDIT15;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT16 = stSaveTaxInfo.m_10EI_GEN_EDIT16;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT17 = (int)stSaveTaxInfo.m_10EI_GEN_EDIT17;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT18 = (int)stSaveTaxInfo.m_10EI_GEN_EDIT18;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT19 = stSaveTaxInfo.m_10EI_GEN_EDIT19;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT20 = (int)stSaveTaxInfo.m_10EI_GEN_EDIT20;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT21 = (int)stSaveTaxInfo.m_10EI_GEN_EDIT21;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT22 = stSaveTaxInfo.m_10EI_GEN_EDIT22;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT23 = (int)stSaveTaxInfo.m_10EI_GEN_EDIT23;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT24 = (int)stSaveTaxInfo.m_10EI_GEN_EDIT24;
                // EDIT25 to EDIT30 are copied without a cast, as on the Kani path.
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT25 = stSaveTaxInfo.m_10EI_GEN_EDIT25;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT26 = stSaveTaxInfo.m_10EI_GEN_EDIT26;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT27 = stSaveTaxInfo.m_10EI_GEN_EDIT27;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT28 = stSaveTaxInfo.m_10EI_GEN_EDIT28;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT29 = stSaveTaxInfo.m_10EI_GEN_EDIT29;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_EDIT30 = stSaveTaxInfo.m_10EI_GEN_EDIT30;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_KeisanKonnanFlg1 = stSaveTaxInfo.m_10EI_GEN_KeisanKonnanFlg1;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_KeisanKonnanFlg2 = stSaveTaxInfo.m_10EI_GEN_KeisanKonnanFlg2;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_KeisanKonnanFlg3 = stSaveTaxInfo.m_10EI_GEN_KeisanKonnanFlg3;
                // The Kani path keeps six JIGYOU slots per group, but the Ippan path keeps one
                // field per kind: URI, HEN, KASI and KAI. Four groups of four follow in the order
                // KIGEN Keigen, plain KIGEN, 10EI Keigen, plain 10EI, sixteen fields in all, each
                // copied under its own name.
                tokureiParam.TokureiUriage10DaysIppan.m_KIGEN_Keigen_URI = stSaveTaxInfo.m_KIGEN_Keigen_URI;
                tokureiParam.TokureiUriage10DaysIppan.m_KIGEN_Keigen_HEN = stSaveTaxInfo.m_KIGEN_Keigen_HEN;
                tokureiParam.TokureiUriage10DaysIppan.m_KIGEN_Keigen_KASI = stSaveTaxInfo.m_KIGEN_Keigen_KASI;
                tokureiParam.TokureiUriage10DaysIppan.m_KIGEN_Keigen_KAI = stSaveTaxInfo.m_KIGEN_Keigen_KAI;
                tokureiParam.TokureiUriage10DaysIppan.m_KIGEN_URI = stSaveTaxInfo.m_KIGEN_URI;
                tokureiParam.TokureiUriage10DaysIppan.m_KIGEN_HEN = stSaveTaxInfo.m_KIGEN_HEN;
                tokureiParam.TokureiUriage10DaysIppan.m_KIGEN_KASI = stSaveTaxInfo.m_KIGEN_KASI;
                tokureiParam.TokureiUriage10DaysIppan.m_KIGEN_KAI = stSaveTaxInfo.m_KIGEN_KAI;
                // The 10EI groups come after the KIGEN groups here, the reverse of the Kani path's
                // order. No assignment reads another, so this order has no effect on the result.
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_Keigen_URI = stSaveTaxInfo.m_10EI_Keigen_URI;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_Keigen_HEN = stSaveTaxInfo.m_10EI_Keigen_HEN;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_Keigen_KASI = stSaveTaxInfo.m_10EI_Keigen_KASI;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_Keigen_KAI = stSaveTaxInfo.m_10EI_Keigen_KAI;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_URI = stSaveTaxInfo.m_10EI_URI;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_HEN = stSaveTaxInfo.m_10EI_HEN;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_KASI = stSaveTaxInfo.m_10EI_KASI;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_KAI = stSaveTaxInfo.m_10EI_KAI;
                // Three KON triplets (Hen, Son and Kai for indices 1 to 3) end the Ippan block.
                // The method then falls through to the Kouri sections instead of returning.
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_KON_Hen1 = stSaveTaxInfo.m_10EI_KON_Hen1;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_KON_Son1 = stSaveTaxInfo.m_10EI_KON_Son1;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_KON_Kai1 = stSaveTaxInfo.m_10EI_KON_Kai1;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_KON_Hen2 = stSaveTaxInfo.m_10EI_KON_Hen2;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_KON_Son2 = stSaveTaxInfo.m_10EI_KON_Son2;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_KON_Kai2 = stSaveTaxInfo.m_10EI_KON_Kai2;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_KON_Hen3 = stSaveTaxInfo.m_10EI_KON_Hen3;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_KON_Son3 = stSaveTaxInfo.m_10EI_KON_Son3;
                tokureiParam.TokureiUriage10DaysIppan.m_10EI_KON_Kai3 = stSaveTaxInfo.m_10EI_KON_Kai3;
            }

            // This point is reached on every path except nKazeiKbn == 2. TokureiUriageKouri is
            // filled from the record's KOURI_SIIRE group, while TokureiShiireKouri below is filled
            // from the KOURI_URI1, KOURI_URI2 and KIGEN_GEN groups. Code that reads either
            // sub-object depends on this pairing.
            tokureiParam.TokureiUriageKouri.m_KOURI_SIIRE_JigyoKbnKeisan1 = stSaveTaxInfo.m_KOURI_SIIRE_JigyoKbnKeisan1;
            tokureiParam.TokureiUriageKouri.m_KOURI_SIIRE_JigyoKbnKeisan2 = stSaveTaxInfo.m_KOURI_SIIRE_JigyoKbnKeisan2;
            // Unlike the 10EI EDIT fields, EDIT3 to EDIT12 here are all copied without a cast.
            tokureiParam.TokureiUriageKouri.m_KOURI_SIIRE_EDIT3 = stSaveTaxInfo.m_KOURI_SIIRE_EDIT3;
            tokureiParam.TokureiUriageKouri.m_KOURI_SIIRE_EDIT4 = stSaveTaxInfo.m_KOURI_SIIRE_EDIT4;
            tokureiParam.TokureiUriageKouri.m_KOURI_SIIRE_EDIT5 = stSaveTaxInfo.m_KOURI_SIIRE_EDIT5;
            tokureiParam.TokureiUriageKouri.m_KOURI_SIIRE_EDIT6 = stSaveTaxInfo.m_KOURI_SIIRE_EDIT6;
            tokureiParam.TokureiUriageKouri.m_KOURI_SIIRE_EDIT7 = stSaveTaxInfo.m_KOURI_SIIRE_EDIT7;
            tokureiParam.TokureiUriageKouri.m_KOURI_SIIRE_EDIT8 = stSaveTaxInfo.m_KOURI_SIIRE_EDIT8;
            tokureiParam.TokureiUriageKouri.m_KOURI_SIIRE_EDIT9 = stSaveTaxInfo.m_KOURI_SIIRE_EDIT9;
            tokureiParam.TokureiUriageKouri.m_KOURI_SIIRE_EDIT10 = stSaveTaxInfo.m_KOURI_SIIRE_EDIT10;
            tokureiParam.TokureiUriageKouri.m_KOURI_SIIRE_EDIT11 = stSaveTaxInfo.m_KOURI_SIIRE_EDIT11;
            tokureiParam.TokureiUriageKouri.m_KOURI_SIIRE_EDIT12 = stSaveTaxInfo.m_KOURI_SIIRE_EDIT12;
            // There are two KeisanKonnanFlg values here, the same count as the two JigyoKbnKeisan
            // values at the start of this block.
            tokureiParam.TokureiUriageKouri.m_KOURI_SIIRE_KeisanKonnanFlg1 = stSaveTaxInfo.m_KOURI_SIIRE_KeisanKonnanFlg1;
            tokureiParam.TokureiUriageKouri.m_KOURI_SIIRE_KeisanKonnanFlg2 = stSaveTaxInfo.m_KOURI_SIIRE_KeisanKonnanFlg2;
            // Each kind carries an S prefix here (SURI, SHEN, SKASI, SKAI). The order is 10EI
            // Keigen, plain 10EI, two KON triplets, KIGEN Keigen and plain KIGEN.
            tokureiParam.TokureiUriageKouri.m_10EI_Keigen_SURI = stSaveTaxInfo.m_10EI_Keigen_SURI;
            tokureiParam.TokureiUriageKouri.m_10EI_Keigen_SHEN = stSaveTaxInfo.m_10EI_Keigen_SHEN;
            tokureiParam.TokureiUriageKouri.m_10EI_Keigen_SKASI = stSaveTaxInfo.m_10EI_Keigen_SKASI;
            tokureiParam.TokureiUriageKouri.m_10EI_Keigen_SKAI = stSaveTaxInfo.m_10EI_Keigen_SKAI;
            tokureiParam.TokureiUriageKouri.m_10EI_SURI = stSaveTaxInfo.m_10EI_SURI;
            tokureiParam.TokureiUriageKouri.m_10EI_SHEN = stSaveTaxInfo.m_10EI_SHEN;
            tokureiParam.TokureiUriageKouri.m_10EI_SKASI = stSaveTaxInfo.m_10EI_SKASI;
            tokureiParam.TokureiUriageKouri.m_10EI_SKAI = stSaveTaxInfo.m_10EI_SKAI;
            // This block has only two KON triplets, for indices 1 and 2, against three in each
            // 10EI block above.
            tokureiParam.TokureiUriageKouri.m_10EI_KON_SHen1 = stSaveTaxInfo.m_10EI_KON_SHen1;
            tokureiParam.TokureiUriageKouri.m_10EI_KON_SSon1 = stSaveTaxInfo.m_10EI_KON_SSon1;
            tokureiParam.TokureiUriageKouri.m_10EI_KON_SKai1 = stSaveTaxInfo.m_10EI_KON_SKai1;
            tokureiParam.TokureiUriageKouri.m_10EI_KON_SHen2 = stSaveTaxInfo.m_10EI_KON_SHen2;
            tokureiParam.TokureiUriageKouri.m_10EI_KON_SSon2 = stSaveTaxInfo.m_10EI_KON_SSon2;
            tokureiParam.TokureiUriageKouri.m_10EI_KON_SKai2 = stSaveTaxInfo.m_10EI_KON_SKai2;
            // The KIGEN groups for the S kinds are the last assignments into TokureiUriageKouri.
            tokureiParam.TokureiUriageKouri.m_KIGEN_Keigen_SURI = stSaveTaxInfo.m_KIGEN_Keigen_SURI;
            tokureiParam.TokureiUriageKouri.m_KIGEN_Keigen_SHEN = stSaveTaxInfo.m_KIGEN_Keigen_SHEN;
            tokureiParam.TokureiUriageKouri.m_KIGEN_Keigen_SKASI = stSaveTaxInfo.m_KIGEN_Keigen_SKASI;
            tokureiParam.TokureiUriageKouri.m_KIGEN_Keigen_SKAI = stSaveTaxInfo.m_KIGEN_Keigen_SKAI;
            tokureiParam.TokureiUriageKouri.m_KIGEN_SURI = stSaveTaxInfo.m_KIGEN_SURI;
            tokureiParam.TokureiUriageKouri.m_KIGEN_SHEN = stSaveTaxInfo.m_KIGEN_SHEN;
            tokureiParam.TokureiUriageKouri.m_KIGEN_SKASI = stSaveTaxInfo.m_KIGEN_SKASI;
            tokureiParam.TokureiUriageKouri.m_KIGEN_SKAI = stSaveTaxInfo.m_KIGEN_SKAI;

            // From here the destination names differ from the source names, so the mapping must be
            // read line by line. The two JigyoKbnKeisan values go to jigyoKbnName1 and
            // jigyoKbnName2. KOURI_URI1 EDIT3 to EDIT10 pair off into fields suffixed 1 and 2:
            // each odd EDIT number goes to the 1 field and the next even one to the 2 field. For
            // example, EDIT7 goes into taikaKomi1 and EDIT8 into taikaKomi2.
            tokureiParam.TokureiShiireKouri.jigyoKbnName1 = stSaveTaxInfo.m_KOURI_URI1_JigyoKbnKeisan1;
            tokureiParam.TokureiShiireKouri.jigyoKbnName2 = stSaveTaxInfo.m_KOURI_URI1_JigyoKbnKeisan2;
            tokureiParam.TokureiShiireKouri.kazeiJotoTotal1 = stSaveTaxInfo.m_KOURI_URI1_EDIT3;
            tokureiParam.TokureiShiireKouri.kazeiJotoTotal2 = stSaveTaxInfo.m_KOURI_URI1_EDIT4;
            tokureiParam.TokureiShiireKouri.kazeiJoto8KTotal1 = stSaveTaxInfo.m_KOURI_URI1_EDIT5;
            tokureiParam.TokureiShiireKouri.kazeiJoto8KTotal2 = stSaveTaxInfo.m_KOURI_URI1_EDIT6;
            tokureiParam.TokureiShiireKouri.taikaKomi1 = stSaveTaxInfo.m_KOURI_URI1_EDIT7;
            tokureiParam.TokureiShiireKouri.taikaKomi2 = stSaveTaxInfo.m_KOURI_URI1_EDIT8;
            tokureiParam.TokureiShiireKouri.hikitoriKomi1 = stSaveTaxInfo.m_KOURI_URI1_EDIT9;
            tokureiParam.TokureiShiireKouri.hikitoriKomi2 = stSaveTaxInfo.m_KOURI_URI1_EDIT10;
            // EDIT11 and EDIT12 switch from the 1 and 2 suffixes to 8K and 10 suffixes: EDIT11
            // goes to zeiAdjustKouri8K and EDIT12 to zeiAdjustKouri10.
            tokureiParam.TokureiShiireKouri.zeiAdjustKouri8K = stSaveTaxInfo.m_KOURI_URI1_EDIT11;
            tokureiParam.TokureiShiireKouri.zeiAdjustKouri10 = stSaveTaxInfo.m_KOURI_URI1_EDIT12;

            // The KOURI_URI2 group is read from EDIT4 to EDIT7, alternating 8K and 10 targets:
            // EDIT4 and EDIT6 feed the 8K fields, and EDIT5 and EDIT7 feed the 10 fields.
            tokureiParam.TokureiShiireKouri.zeiKamotsu8K = stSaveTaxInfo.m_KOURI_URI2_EDIT4;
            tokureiParam.TokureiShiireKouri.zeiKamotsu10 = stSaveTaxInfo.m_KOURI_URI2_EDIT5;
            tokureiParam.TokureiShiireKouri.zeiAdjustKouriIgai8K = stSaveTaxInfo.m_KOURI_URI2_EDIT6;
            tokureiParam.TokureiShiireKouri.zeiAdjustKouriIgai10 = stSaveTaxInfo.m_KOURI_URI2_EDIT7;

            // The KIGEN_GEN_HEN group maps by its two indices. The first index picks the 1 or 2
            // suffix of the destination, and the second picks Kon, 8K or 10, in that order. For
            // example, m_KIGEN_GEN_HEN2_3 lands in kazeiShiireHen10Komi2.
            tokureiParam.TokureiShiireKouri.kazeiShiireHenKonKomi1 = stSaveTaxInfo.m_KIGEN_GEN_HEN1_1;
            tokureiParam.TokureiShiireKouri.kazeiShiireHen8KKomi1 = stSaveTaxInfo.m_KIGEN_GEN_HEN1_2;
            tokureiParam.TokureiShiireKouri.kazeiShiireHen10Komi1 = stSaveTaxInfo.m_KIGEN_GEN_HEN1_3;
            tokureiParam.TokureiShiireKouri.kazeiShiireHenKonKomi2 = stSaveTaxInfo.m_KIGEN_GEN_HEN2_1;
            tokureiParam.TokureiShiireKouri.kazeiShiireHen8KKomi2 = stSaveTaxInfo.m_KIGEN_GEN_HEN2_2;
            tokureiParam.TokureiShiireKouri.kazeiShiireHen10Komi2 = stSaveTaxInfo.m_KIGEN_GEN_HEN2_3;
            // The TAIKA fields map the other way round. The first index picks the 8K or 10 family,
            // and the second picks the plain or Hen field, so m_KIGEN_GEN_TAIKA2_2 goes to
            // kazeiTaikaShiireHen10Komi.
            tokureiParam.TokureiShiireKouri.kazeiTaikaShiire8KKomi = stSaveTaxInfo.m_KIGEN_GEN_TAIKA1_1;
            tokureiParam.TokureiShiireKouri.kazeiTaikaShiireHen8KKomi = stSaveTaxInfo.m_KIGEN_GEN_TAIKA1_2;
            tokureiParam.TokureiShiireKouri.kazeiTaikaShiire10Komi = stSaveTaxInfo.m_KIGEN_GEN_TAIKA2_1;
            tokureiParam.TokureiShiireKouri.kazeiTaikaShiireHen10Komi = stSaveTaxInfo.m_KIGEN_GEN_TAIKA2_2;
        }
    }
}
