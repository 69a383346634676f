/*
 * Exposes flat decimal properties on SZeiCondInfo, each of which reads and writes one element of
 * an indexed member inside the SZeiCondDetail stored in details for one tax rate. No property has
 * storage of its own. Every getter and setter looks up its rate key in details on each call and
 * then indexes the matching member, so the dictionary entries are the only place these values
 * live. Properties whose names end in kojo80 always use index 1, and those ending in kojo50 always
 * use index 3. The number in the name selects the key: 3, 5, 8, 8 followed by _kei, and 10 map to
 * Percent3, Percent5, Percent8, Percent8K and Percent10. Before any property is touched, details
 * must hold the needed rate entries, and each member must have an element at the index used.
 */
using System;
using System.Collections.Generic;

namespace calcshohizei.DataAccess {
    public partial class SZeiCondInfo : ICloneable {
        /// <summary>
        /// Per-rate detail objects keyed by tax rate. Every property below dereferences this field
        /// on each access. A null field therefore throws NullReferenceException, and a missing key
        /// throws KeyNotFoundException from the Dictionary indexer. This happens on set as well as
        /// get, because a setter must fetch the entry before it can write into it.
        /// </summary>
        public Dictionary<S_SIWAKE.TaxRate, SZeiCondDetail> details;

        #region 互換プロパティ

        /// <summary>
        /// The only accessor for the Percent5 entry at index 1. The kojo50 properties further down
        /// reach the same Percent5 detail at index 3, so the two groups share objects but never the
        /// same element.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Komi5_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Komi_kojo[1] = value;
        }
        /// <summary>
        /// Trace: assigning 1000 here stores 1000 in details[Percent8].mKzSirKzUrg_Nuki_kojo[1].
        /// mKzSirKzUrg_Nuki8_kei_kojo80 reads the Percent8K entry instead, so it keeps returning
        /// whatever that entry held before.
        /// </summary>
        public decimal mKzSirKzUrg_Nuki8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Nuki_kojo[1] = value;
        }
        /// <summary>
        /// The Nuki, Zei and Komi accessors of a group are independent. Assigning Zei leaves Nuki
        /// and Komi as they were, and nothing in these properties recomputes one value from
        /// another.
        /// </summary>
        public decimal mKzSirKzUrg_Zei8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Zei_kojo[1] = value;
        }
        /// <summary>
        /// The decimal passes through unchanged in both directions. No rounding, sign check or
        /// range check happens here, so a negative or fractional value is stored exactly as given.
        /// </summary>
        public decimal mKzSirKzUrg_Komi8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// The property name maps directly to the detail member. mKzSir, then the segment before
        /// the underscore with the rate digits removed, then Nuki, Zei or Komi, then _kojo. Here
        /// HKzUrg with Nuki gives mKzSirHKzUrg_Nuki_kojo.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHKzUrg_Zei8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHKzUrg_Komi8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// KyoUrg group for the Percent8 entry. It follows the same name-to-member rule, so it
        /// reads and writes the mKzSirKyoUrg_Nuki_kojo, _Zei_kojo and _Komi_kojo members at index
        /// 1.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirKyoUrg_Zei8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirKyoUrg_Komi8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// The Hen-prefixed segments address their own members (mKzSirHenKzUrg_*). They do not
        /// share elements with the KzUrg members above, even though both sit in the same Percent8
        /// detail and use the same index.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHenKzUrg_Zei8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHenKzUrg_Komi8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// The lookup runs on every access. If details[Percent8] is replaced with another
        /// SZeiCondDetail, this property and every other Percent8 property read the new object's
        /// members from then on. Values set earlier stay with the replaced object.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHenHKzUrg_Zei8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHenHKzUrg_Komi8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// Last Percent8 group. After these, the same six segments repeat for the Percent8K key,
        /// still at index 1.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHenKyoUrg_Zei8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHenKyoUrg_Komi8_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// The _kei in the name selects Percent8K, a dictionary entry separate from Percent8. A
        /// property with _kei and one without, otherwise named the same, hold separate values even
        /// though they use the same member name and index.
        /// </summary>
        public decimal mKzSirKzUrg_Nuki8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirKzUrg_Zei8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirKzUrg_Komi8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// Trace: setting mKzSirHKzUrg_Zei8_kei_kojo80 to 80 changes only
        /// details[Percent8K].mKzSirHKzUrg_Zei_kojo[1]. mKzSirHKzUrg_Zei8_kojo80 still returns the
        /// Percent8 value.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHKzUrg_Zei8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHKzUrg_Komi8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// If the Percent8K key is absent, reading or writing any _kei property throws
        /// KeyNotFoundException. The Percent8 properties keep working, because each key is looked
        /// up on its own.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirKyoUrg_Zei8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirKyoUrg_Komi8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// Hen segment for the Percent8K entry. Like every kojo80 property, it uses index 1, so the
        /// member must have at least two elements.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHenKzUrg_Zei8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHenKzUrg_Komi8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// The setter stores into the member held by the Percent8K detail. The write is visible
        /// through any reference to that same detail object, not only through this property.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHenHKzUrg_Zei8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHenHKzUrg_Komi8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// Last Percent8K group. The pattern then moves to the Percent10 key with the same segments
        /// and index 1.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHenKyoUrg_Zei8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHenKyoUrg_Komi8_kei_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// Percent10 group. The 10 in the name is the only thing that routes it to the Percent10
        /// entry; the member names and index match the Percent8 group exactly.
        /// </summary>
        public decimal mKzSirKzUrg_Nuki10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirKzUrg_Zei10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirKzUrg_Komi10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// Trace: assigning 500 to mKzSirHKzUrg_Nuki10_kojo80 writes
        /// details[Percent10].mKzSirHKzUrg_Nuki_kojo[1] = 500. The Percent8 and Percent8K
        /// properties of the same segment are untouched.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHKzUrg_Zei10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHKzUrg_Komi10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// Each Percent10 property performs its own dictionary lookup. Reading the Nuki, Zei and
        /// Komi trio in a row costs three lookups, and if another thread changes details in
        /// between, the reads are not synchronized.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirKyoUrg_Zei10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirKyoUrg_Komi10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// HenKzUrg for Percent10. It follows the same rules as the Percent8 version: index 1, its
        /// own member, and no link to the non-Hen members.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHenKzUrg_Zei10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHenKzUrg_Komi10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// HenHKzUrg for Percent10. Each of its three properties addresses a separate member of the
        /// Percent10 detail.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHenHKzUrg_Zei10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHenHKzUrg_Komi10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// Last kojo80 group. From the next property on, names end in kojo50 and the index changes
        /// to 3.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Nuki_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Nuki_kojo[1] = value;
        }
        public decimal mKzSirHenKyoUrg_Zei10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Zei_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Zei_kojo[1] = value;
        }
        public decimal mKzSirHenKyoUrg_Komi10_kojo80
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Komi_kojo[1];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Komi_kojo[1] = value;
        }

        /// <summary>
        /// The kojo50 properties use index 3 of the same members. Trace: setting this to 50 writes
        /// details[Percent3].mKzSirKzUrg_Nuki_kojo[3], leaving index 1 of that Percent3 member
        /// unchanged. The member needs at least four elements.
        /// </summary>
        public decimal mKzSirKzUrg_Nuki3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Nuki_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Nuki_kojo[3] = value;
        }
        public decimal mKzSirKzUrg_Zei3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Zei_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Zei_kojo[3] = value;
        }
        public decimal mKzSirKzUrg_Komi3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Komi_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Komi_kojo[3] = value;
        }

        /// <summary>
        /// HKzUrg for Percent3 at index 3. No kojo80 accessor for Percent3 appears among these
        /// properties, so index 1 of these members is not reachable through this group.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Nuki_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Nuki_kojo[3] = value;
        }
        public decimal mKzSirHKzUrg_Zei3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Zei_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Zei_kojo[3] = value;
        }
        public decimal mKzSirHKzUrg_Komi3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Komi_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Komi_kojo[3] = value;
        }

        /// <summary>
        /// KyoUrg for Percent3. An element at index 3 must exist in each of the three members, or
        /// the indexer fails on both get and set.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Nuki_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Nuki_kojo[3] = value;
        }
        public decimal mKzSirKyoUrg_Zei3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Zei_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Zei_kojo[3] = value;
        }
        public decimal mKzSirKyoUrg_Komi3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Komi_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Komi_kojo[3] = value;
        }

        /// <summary>
        /// Hen segments for Percent3 follow the same mapping, using the mKzSirHenKzUrg_* members at
        /// index 3.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Nuki_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Nuki_kojo[3] = value;
        }
        public decimal mKzSirHenKzUrg_Zei3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Zei_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Zei_kojo[3] = value;
        }
        public decimal mKzSirHenKzUrg_Komi3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Komi_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Komi_kojo[3] = value;
        }

        /// <summary>
        /// Trace: reading mKzSirHenHKzUrg_Zei3_kojo50 returns
        /// details[Percent3].mKzSirHenHKzUrg_Zei_kojo[3]. The only inputs are the current Percent3
        /// entry and element 3; no other state is consulted.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Nuki_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Nuki_kojo[3] = value;
        }
        public decimal mKzSirHenHKzUrg_Zei3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Zei_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Zei_kojo[3] = value;
        }
        public decimal mKzSirHenHKzUrg_Komi3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Komi_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Komi_kojo[3] = value;
        }

        /// <summary>
        /// Last Percent3 group. The kojo50 pattern then repeats for the Percent5 key.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Nuki_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Nuki_kojo[3] = value;
        }
        public decimal mKzSirHenKyoUrg_Zei3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Zei_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Zei_kojo[3] = value;
        }
        public decimal mKzSirHenKyoUrg_Komi3_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Komi_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Komi_kojo[3] = value;
        }

        /// <summary>
        /// Percent5 at index 3. This is the same Percent5 detail that the first property in this
        /// class reaches at index 1. Replacing details[Percent5] therefore retargets both that
        /// property and these.
        /// </summary>
        public decimal mKzSirKzUrg_Nuki5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Nuki_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Nuki_kojo[3] = value;
        }
        public decimal mKzSirKzUrg_Zei5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Zei_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Zei_kojo[3] = value;
        }
        public decimal mKzSirKzUrg_Komi5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Komi_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Komi_kojo[3] = value;
        }

        /// <summary>
        /// HKzUrg for Percent5 at index 3. Like the others, it stores the decimal exactly as given
        /// and does not touch the Nuki or Komi siblings.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Nuki_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Nuki_kojo[3] = value;
        }
        public decimal mKzSirHKzUrg_Zei5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Zei_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Zei_kojo[3] = value;
        }
        public decimal mKzSirHKzUrg_Komi5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Komi_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Komi_kojo[3] = value;
        }

        /// <summary>
        /// KyoUrg for Percent5. A missing Percent5 key makes these throw, along with the Percent5
        /// kojo80 property above.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Nuki_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Nuki_kojo[3] = value;
        }
        public decimal mKzSirKyoUrg_Zei5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Zei_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Zei_kojo[3] = value;
        }
        public decimal mKzSirKyoUrg_Komi5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Komi_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Komi_kojo[3] = value;
        }

        /// <summary>
        /// HenKzUrg for Percent5 at index 3. Its members are independent of the KzUrg members of
        /// the same detail.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Nuki_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Nuki_kojo[3] = value;
        }
        public decimal mKzSirHenKzUrg_Zei5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Zei_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Zei_kojo[3] = value;
        }
        public decimal mKzSirHenKzUrg_Komi5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Komi_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Komi_kojo[3] = value;
        }

        /// <summary>
        /// HenHKzUrg for Percent5. Trace: assigning 30 to the Zei property writes
        /// details[Percent5].mKzSirHenHKzUrg_Zei_kojo[3] = 30.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Nuki_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Nuki_kojo[3] = value;
        }
        public decimal mKzSirHenHKzUrg_Zei5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Zei_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Zei_kojo[3] = value;
        }
        public decimal mKzSirHenHKzUrg_Komi5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Komi_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Komi_kojo[3] = value;
        }

        /// <summary>
        /// HenKyoUrg for Percent5 at index 3. It reads and writes the same member that the opening
        /// Percent5 property uses at index 1 for Komi, but through the Nuki and Zei members here.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Nuki_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Nuki_kojo[3] = value;
        }
        public decimal mKzSirHenKyoUrg_Zei5_kojo50
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Zei_kojo[3];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Zei_kojo[3] = value;
        }

        #endregion 互換プロパティ
    }
}
