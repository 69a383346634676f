/*
 * Exposes flat decimal properties on SZeiCondInfo, each of which reads and writes one field of a
 * per-rate entry in details, chosen by an S_SIWAKE.TaxRate value. The suffix in each property name
 * picks the rate: 10, 8K, 8, 5 and 3 map to Percent10, Percent8K, Percent8, Percent5 and Percent3.
 * No property keeps storage of its own, so a value set here is the same value that other code sees
 * through details, and the reverse also holds. The kojo80 properties reach one level deeper, into
 * slot 1 of an indexed member of the rate entry. Callers need details to hold an entry for each
 * rate they touch before using any of these properties.
 */
using System;

namespace calcshohizei.DataAccess
{
    public partial class SZeiCondInfo : ICloneable
    {
        #region プロパティ

        /// <summary>
        /// Starts the Percent10 properties for the mKzUrgHen fields. This accessor adds no check,
        /// rounding or conversion of its own. Any decimal, including zero or a negative amount, is
        /// passed straight to details[Percent10], and whatever that entry's member does with it is
        /// all that happens.
        /// </summary>
        public decimal mKzUrgHen4_Komi10
        {
            // Reads from details on every call rather than caching. The result therefore follows
            // any later write to the same field, whether that write came through this property or
            // was made directly on the Percent10 entry.
            get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen4_Komi;
            // Example: after setting 1100 here, reading
            // details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen4_Komi yields 1100. No other Percent10
            // field is changed by this assignment.
            set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen4_Komi = value;
        }
        /// <summary>
        /// Nuki, Zei and Komi for each numbered field are three separate values. Nothing here
        /// derives one from the other two, so a caller that changes one must update the others
        /// itself.
        /// </summary>
        public decimal mKzUrgHen5_Nuki10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen5_Nuki;
            set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen5_Nuki = value;
        }
        public decimal mKzUrgHen5_Zei10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen5_Zei;
            set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen5_Zei = value;
        }
        public decimal mKzUrgHen5_Komi10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen5_Komi;
            set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen5_Komi = value;
        }
        /// <summary>
        /// The Hen6 trio for Percent10 follows the same pass-through pattern and also writes to
        /// details[Percent10], not to a separate entry.
        /// </summary>
        public decimal mKzUrgHen6_Nuki10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen6_Nuki;
            set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen6_Nuki = value;
        }
        public decimal mKzUrgHen6_Zei10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen6_Zei;
            set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen6_Zei = value;
        }
        public decimal mKzUrgHen6_Komi10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen6_Komi;
            set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen6_Komi = value;
        }

        /// <summary>
        /// Switches to the Percent8K entry using the same field names as the Percent10 group above,
        /// covering Hen1 to Hen6, each with Nuki, Zei and Komi. The 8K suffix is the only thing
        /// that separates the two sets, so a wrong suffix writes into the other rate's entry
        /// without raising any error.
        /// </summary>
        public decimal mKzUrgHen1_Nuki8K
        {
            // Example: reading mKzUrgHen1_Nuki8K returns details[Percent8K].mKzUrgHen1_Nuki and
            // leaves every Percent10 field as it was.
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen1_Nuki;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen1_Nuki = value;
        }
        /// <summary>
        /// The Zei member sits beside Nuki in the same Percent8K entry, and this property neither
        /// computes it from Nuki nor checks it against Nuki.
        /// </summary>
        public decimal mKzUrgHen1_Zei8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen1_Zei;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen1_Zei = value;
        }
        public decimal mKzUrgHen1_Komi8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen1_Komi;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen1_Komi = value;
        }
        public decimal mKzUrgHen2_Nuki8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen2_Nuki;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen2_Nuki = value;
        }
        public decimal mKzUrgHen2_Zei8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen2_Zei;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen2_Zei = value;
        }
        public decimal mKzUrgHen2_Komi8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen2_Komi;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen2_Komi = value;
        }
        public decimal mKzUrgHen3_Nuki8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen3_Nuki;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen3_Nuki = value;
        }
        public decimal mKzUrgHen3_Zei8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen3_Zei;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen3_Zei = value;
        }
        public decimal mKzUrgHen3_Komi8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen3_Komi;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen3_Komi = value;
        }
        /// <summary>
        /// Hen4 for Percent8K lives in a different entry from mKzUrgHen4_Komi10 above, even though
        /// the member name is identical.
        /// </summary>
        public decimal mKzUrgHen4_Nuki8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen4_Nuki;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen4_Nuki = value;
        }
        public decimal mKzUrgHen4_Zei8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen4_Zei;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen4_Zei = value;
        }
        public decimal mKzUrgHen4_Komi8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen4_Komi;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen4_Komi = value;
        }
        public decimal mKzUrgHen5_Nuki8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen5_Nuki;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen5_Nuki = value;
        }
        public decimal mKzUrgHen5_Zei8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen5_Zei;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen5_Zei = value;
        }
        public decimal mKzUrgHen5_Komi8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen5_Komi;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen5_Komi = value;
        }
        /// <summary>
        /// The Hen6 trio closes the Percent8K mKzUrgHen group. Like the others, it holds no copy of
        /// its own.
        /// </summary>
        public decimal mKzUrgHen6_Nuki8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen6_Nuki;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen6_Nuki = value;
        }
        public decimal mKzUrgHen6_Zei8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen6_Zei;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen6_Zei = value;
        }
        public decimal mKzUrgHen6_Komi8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen6_Komi;
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrgHen6_Komi = value;
        }

        /// <summary>
        /// The fields mItakuTesu1 to mItakuTesu6 repeat across five rate entries: Percent8 here,
        /// then Percent5, Percent3, Percent10 and Percent8K below. Each group has six properties,
        /// one per numbered field, which gives thirty accessors in all.
        /// </summary>
        public decimal mItakuTesu1_8
        {
            // Example: setting mItakuTesu1_8 to 500 stores 500 in details[Percent8].mItakuTesu1
            // only. mItakuTesu1_8K reads details[Percent8K].mItakuTesu1, which is a separate
            // entry, so it keeps whatever it held before.
            get => details[S_SIWAKE.TaxRate.Percent8].mItakuTesu1;
            set => details[S_SIWAKE.TaxRate.Percent8].mItakuTesu1 = value;
        }
        public decimal mItakuTesu2_8
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mItakuTesu2;
            set => details[S_SIWAKE.TaxRate.Percent8].mItakuTesu2 = value;
        }
        public decimal mItakuTesu3_8
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mItakuTesu3;
            set => details[S_SIWAKE.TaxRate.Percent8].mItakuTesu3 = value;
        }
        public decimal mItakuTesu4_8
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mItakuTesu4;
            set => details[S_SIWAKE.TaxRate.Percent8].mItakuTesu4 = value;
        }
        public decimal mItakuTesu5_8
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mItakuTesu5;
            set => details[S_SIWAKE.TaxRate.Percent8].mItakuTesu5 = value;
        }
        public decimal mItakuTesu6_8
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mItakuTesu6;
            set => details[S_SIWAKE.TaxRate.Percent8].mItakuTesu6 = value;
        }
        /// <summary>
        /// The Percent5 group of mItakuTesu fields. Its properties have the same numbering as the
        /// Percent8 group above but point at a different entry.
        /// </summary>
        public decimal mItakuTesu1_5
        {
            // A value of 0 written here stays 0, because nothing here substitutes a default or
            // skips zero amounts.
            get => details[S_SIWAKE.TaxRate.Percent5].mItakuTesu1;
            set => details[S_SIWAKE.TaxRate.Percent5].mItakuTesu1 = value;
        }
        public decimal mItakuTesu2_5
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mItakuTesu2;
            set => details[S_SIWAKE.TaxRate.Percent5].mItakuTesu2 = value;
        }
        public decimal mItakuTesu3_5
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mItakuTesu3;
            set => details[S_SIWAKE.TaxRate.Percent5].mItakuTesu3 = value;
        }
        public decimal mItakuTesu4_5
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mItakuTesu4;
            set => details[S_SIWAKE.TaxRate.Percent5].mItakuTesu4 = value;
        }
        public decimal mItakuTesu5_5
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mItakuTesu5;
            set => details[S_SIWAKE.TaxRate.Percent5].mItakuTesu5 = value;
        }
        public decimal mItakuTesu6_5
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mItakuTesu6;
            set => details[S_SIWAKE.TaxRate.Percent5].mItakuTesu6 = value;
        }

        /// <summary>
        /// The Percent3 group of mItakuTesu fields, following the same six-field layout.
        /// </summary>
        public decimal mItakuTesu1_3
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mItakuTesu1;
            set => details[S_SIWAKE.TaxRate.Percent3].mItakuTesu1 = value;
        }
        public decimal mItakuTesu2_3
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mItakuTesu2;
            set => details[S_SIWAKE.TaxRate.Percent3].mItakuTesu2 = value;
        }
        public decimal mItakuTesu3_3
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mItakuTesu3;
            set => details[S_SIWAKE.TaxRate.Percent3].mItakuTesu3 = value;
        }
        public decimal mItakuTesu4_3
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mItakuTesu4;
            set => details[S_SIWAKE.TaxRate.Percent3].mItakuTesu4 = value;
        }
        public decimal mItakuTesu5_3
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mItakuTesu5;
            set => details[S_SIWAKE.TaxRate.Percent3].mItakuTesu5 = value;
        }
        public decimal mItakuTesu6_3
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mItakuTesu6;
            set => details[S_SIWAKE.TaxRate.Percent3].mItakuTesu6 = value;
        }

        /// <summary>
        /// The Percent10 group of mItakuTesu fields. Its suffix is 10, so it must not be confused
        /// with 1_0 style names; the digit before the underscore is the field number and the part
        /// after it is the rate.
        /// </summary>
        public decimal mItakuTesu1_10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mItakuTesu1;
            set => details[S_SIWAKE.TaxRate.Percent10].mItakuTesu1 = value;
        }
        public decimal mItakuTesu2_10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mItakuTesu2;
            set => details[S_SIWAKE.TaxRate.Percent10].mItakuTesu2 = value;
        }
        public decimal mItakuTesu3_10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mItakuTesu3;
            set => details[S_SIWAKE.TaxRate.Percent10].mItakuTesu3 = value;
        }
        public decimal mItakuTesu4_10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mItakuTesu4;
            set => details[S_SIWAKE.TaxRate.Percent10].mItakuTesu4 = value;
        }
        public decimal mItakuTesu5_10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mItakuTesu5;
            set => details[S_SIWAKE.TaxRate.Percent10].mItakuTesu5 = value;
        }
        public decimal mItakuTesu6_10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mItakuTesu6;
            set => details[S_SIWAKE.TaxRate.Percent10].mItakuTesu6 = value;
        }

        /// <summary>
        /// The Percent8K group of mItakuTesu fields. Percent8 and Percent8K are distinct keys, so
        /// mItakuTesu1_8 and mItakuTesu1_8K never share a value.
        /// </summary>
        public decimal mItakuTesu1_8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mItakuTesu1;
            set => details[S_SIWAKE.TaxRate.Percent8K].mItakuTesu1 = value;
        }
        public decimal mItakuTesu2_8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mItakuTesu2;
            set => details[S_SIWAKE.TaxRate.Percent8K].mItakuTesu2 = value;
        }
        public decimal mItakuTesu3_8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mItakuTesu3;
            set => details[S_SIWAKE.TaxRate.Percent8K].mItakuTesu3 = value;
        }
        public decimal mItakuTesu4_8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mItakuTesu4;
            set => details[S_SIWAKE.TaxRate.Percent8K].mItakuTesu4 = value;
        }
        public decimal mItakuTesu5_8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mItakuTesu5;
            set => details[S_SIWAKE.TaxRate.Percent8K].mItakuTesu5 = value;
        }
        public decimal mItakuTesu6_8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mItakuTesu6;
            set => details[S_SIWAKE.TaxRate.Percent8K].mItakuTesu6 = value;
        }

        /// <summary>
        /// Each mTok triple has mTokKazUrg, mTokHikazUrg and mTokKyoUrg, and there is a matching
        /// triple with Hen inserted into each name. Both triples are exposed for Percent8,
        /// Percent10 and Percent8K. The Percent8 Hen triple follows directly after the plain one,
        /// while the Percent10 and Percent8K Hen triples come after all the plain triples.
        /// </summary>
        public decimal mTokKazUrg_8
        {
            // Example: if details[Percent8].mTokKazUrg holds 3000, this returns 3000, and setting
            // mTokKazUrg_10 afterwards does not change it.
            get => details[S_SIWAKE.TaxRate.Percent8].mTokKazUrg;
            set => details[S_SIWAKE.TaxRate.Percent8].mTokKazUrg = value;
        }
        public decimal mTokHikazUrg_8
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mTokHikazUrg;
            set => details[S_SIWAKE.TaxRate.Percent8].mTokHikazUrg = value;
        }
        public decimal mTokKyoUrg_8
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mTokKyoUrg;
            set => details[S_SIWAKE.TaxRate.Percent8].mTokKyoUrg = value;
        }

        /// <summary>
        /// The Hen triple for Percent8 consists of separate members from the plain triple above.
        /// Nothing here nets one against the other or keeps them in step.
        /// </summary>
        public decimal mTokHenKazUrg_8
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mTokHenKazUrg;
            set => details[S_SIWAKE.TaxRate.Percent8].mTokHenKazUrg = value;
        }
        public decimal mTokHenHikazUrg_8
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mTokHenHikazUrg;
            set => details[S_SIWAKE.TaxRate.Percent8].mTokHenHikazUrg = value;
        }
        public decimal mTokHenKyoUrg_8
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mTokHenKyoUrg;
            set => details[S_SIWAKE.TaxRate.Percent8].mTokHenKyoUrg = value;
        }

        /// <summary>
        /// The plain mTok triple for Percent10 has the same three member names as the Percent8
        /// triple, read from the Percent10 entry.
        /// </summary>
        public decimal mTokKazUrg_10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mTokKazUrg;
            set => details[S_SIWAKE.TaxRate.Percent10].mTokKazUrg = value;
        }
        public decimal mTokHikazUrg_10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mTokHikazUrg;
            set => details[S_SIWAKE.TaxRate.Percent10].mTokHikazUrg = value;
        }
        public decimal mTokKyoUrg_10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mTokKyoUrg;
            set => details[S_SIWAKE.TaxRate.Percent10].mTokKyoUrg = value;
        }

        /// <summary>
        /// The plain mTok triple for Percent8K.
        /// </summary>
        public decimal mTokKazUrg_8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mTokKazUrg;
            set => details[S_SIWAKE.TaxRate.Percent8K].mTokKazUrg = value;
        }
        public decimal mTokHikazUrg_8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mTokHikazUrg;
            set => details[S_SIWAKE.TaxRate.Percent8K].mTokHikazUrg = value;
        }
        public decimal mTokKyoUrg_8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mTokKyoUrg;
            set => details[S_SIWAKE.TaxRate.Percent8K].mTokKyoUrg = value;
        }

        /// <summary>
        /// The Hen triple for Percent10. It pairs with mTokKazUrg_10 and its two siblings by name
        /// only; no code here links the two triples.
        /// </summary>
        public decimal mTokHenKazUrg_10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mTokHenKazUrg;
            set => details[S_SIWAKE.TaxRate.Percent10].mTokHenKazUrg = value;
        }
        public decimal mTokHenHikazUrg_10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mTokHenHikazUrg;
            set => details[S_SIWAKE.TaxRate.Percent10].mTokHenHikazUrg = value;
        }
        public decimal mTokHenKyoUrg_10
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mTokHenKyoUrg;
            set => details[S_SIWAKE.TaxRate.Percent10].mTokHenKyoUrg = value;
        }

        /// <summary>
        /// The Hen triple for Percent8K. It is the last group before the kojo80 properties.
        /// </summary>
        public decimal mTokHenKazUrg_8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mTokHenKazUrg;
            set => details[S_SIWAKE.TaxRate.Percent8K].mTokHenKazUrg = value;
        }
        public decimal mTokHenHikazUrg_8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mTokHenHikazUrg;
            set => details[S_SIWAKE.TaxRate.Percent8K].mTokHenHikazUrg = value;
        }
        public decimal mTokHenKyoUrg_8K
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mTokHenKyoUrg;
            set => details[S_SIWAKE.TaxRate.Percent8K].mTokHenKyoUrg = value;
        }

        // 経過措置対応

        public decimal mKzSirKzUrg_Nuki3_kojo80
        {
            // Unlike the properties above, the value sits one level deeper. The Percent3 entry's
            // mKzSirKzUrg_Nuki_kojo member is indexed at 1, and only that slot is read or written
            // here. No property in this class reaches the other slots of that member.
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Nuki_kojo[1];
            // This code allocates nothing, so the member must already exist and have at least two
            // slots before the first write; the setter assigns only into slot 1 of what is there.
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Nuki_kojo[1] = value;
        }
        /// <summary>
        /// The Zei counterpart uses the same slot 1 but in a different member,
        /// mKzSirKzUrg_Zei_kojo, so it is independent of the Nuki value above.
        /// </summary>
        public decimal mKzSirKzUrg_Zei3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Zei_kojo[1] = value;
        }
        /// <summary>
        /// Komi also uses slot 1. All the kojo80 accessors share that index, so moving the slot
        /// would require changing every one of them together.
        /// </summary>
        public decimal mKzSirKzUrg_Komi3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Komi_kojo[1] = value;
        }
        /// <summary>
        /// The HKzUrg trio for Percent3 follows the same slot-1 pattern through its own three
        /// members.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHKzUrg_Zei3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHKzUrg_Komi3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Komi_kojo[1] = value;
        }
        /// <summary>
        /// The KyoUrg trio for Percent3.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirKyoUrg_Zei3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirKyoUrg_Komi3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Komi_kojo[1] = value;
        }
        /// <summary>
        /// The Hen variants begin here. Each one reads slot 1 of a member whose name includes Hen,
        /// which is separate from the plain mKzSirKzUrg members above.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHenKzUrg_Zei3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHenKzUrg_Komi3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Komi_kojo[1] = value;
        }
        /// <summary>
        /// The HenHKzUrg trio for Percent3.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHenHKzUrg_Zei3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHenHKzUrg_Komi3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Komi_kojo[1] = value;
        }
        /// <summary>
        /// The HenKyoUrg trio for Percent3, the last of the Percent3 kojo80 properties.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHenKyoUrg_Zei3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHenKyoUrg_Komi3_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// The Percent5 kojo80 properties use the same member names and the same slot 1 as the
        /// Percent3 group, but read from details[Percent5].
        /// </summary>
        public decimal mKzSirKzUrg_Nuki5_kojo80
        {
            // Example: setting mKzSirKzUrg_Nuki5_kojo80 to 2000 stores 2000 at
            // details[Percent5].mKzSirKzUrg_Nuki_kojo[1]. mKzSirKzUrg_Nuki3_kojo80 reads slot 1 of
            // the Percent3 entry's member and is left unchanged.
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirKzUrg_Zei5_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirKzUrg_Komi5_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Komi_kojo[1] = value;
        }
        /// <summary>
        /// The HKzUrg members for Percent5 also use slot 1.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki5_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHKzUrg_Zei5_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHKzUrg_Komi5_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Komi_kojo[1] = value;
        }
        /// <summary>
        /// The KyoUrg members for Percent5.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki5_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirKyoUrg_Zei5_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirKyoUrg_Komi5_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Komi_kojo[1] = value;
        }
        /// <summary>
        /// The Hen variants for Percent5, each reading slot 1 of its own Hen-named member.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki5_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHenKzUrg_Zei5_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHenKzUrg_Komi5_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Komi_kojo[1] = value;
        }
        public decimal mKzSirHenHKzUrg_Nuki5_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHenHKzUrg_Zei5_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHenHKzUrg_Komi5_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Komi_kojo[1] = value;
        }
        /// <summary>
        /// The HenKyoUrg members for Percent5.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki5_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHenKyoUrg_Zei5_kojo80
        {
            // Like every kojo80 accessor, this setter writes into an element of a member held by
            // the rate entry. The new value is therefore seen by any other code holding that same
            // member, not just through this property.
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Zei_kojo[1] = value;
        }
        #endregion
    }
}
