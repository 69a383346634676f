/*
 * Exposes element 4 of the per-tax-rate deduction arrays as flat decimal properties of
 * SZeiCondInfo, and declares part of the nested per-rate record SZeiCondDetail that holds those
 * arrays. Every property getter and setter goes through details[rate] to the matching _kojo array
 * on that record. The flat property and the array element are therefore the same storage: nothing
 * is cached or copied, and no other field is recalculated on set. The SZeiCondDetail constructor
 * sizes all eighteen _kojo arrays from the ExemptionRate count, so element 4 exists only when that
 * enum has at least five values. The record also derives presence flags from its scalar sale,
 * return and fee fields.
 */
using System;

namespace calcshohizei.DataAccess
{
    public partial class SZeiCondInfo : ICloneable
    {
        #region Properties

        /// <summary>
        /// The only accessor in this file keyed by Percent5. The other _kojo arrays on the Percent5
        /// record have no element-4 property here and must be reached through details directly.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Komi5_kojo30
        {
            // The index 4 is fixed. The array length comes from the ExemptionRate count in the
            // SZeiCondDetail constructor, so with fewer than five enum values this read throws
            // IndexOutOfRangeException instead of returning 0.
            get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Komi_kojo[4]; }
            // Writes straight into the record's array element, so code reading
            // details[Percent5].mKzSirHenKyoUrg_Komi_kojo[4] sees the new value at once. No
            // related Nuki or Zei amount is adjusted.
            set { this.details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Komi_kojo[4] = value; }
        }

        /// <summary>
        /// Start of the Percent8 accessors. Six array families (KzUrg, HKzUrg, KyoUrg and their Hen
        /// counterparts) each get three accessors, Nuki, Zei and Komi, and each maps to element 4
        /// of its own array.
        /// </summary>
        public decimal mKzSirKzUrg_Nuki8_kojo30
        {
            // The value is read at call time, never stored on SZeiCondInfo, so it always reflects
            // the current contents of the Percent8 record.
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Nuki_kojo[4] = value; }
        }

        /// <summary>
        /// The Zei accessor is an independent store. Setting Nuki and Komi does not derive it, and
        /// nothing here checks that the three amounts agree; for example, Nuki 1000, Komi 1100 and
        /// Zei 0 are kept exactly as written.
        /// </summary>
        public decimal mKzSirKzUrg_Zei8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Zei_kojo[4]; }
            // Writing here changes only the Zei array; the Nuki and Komi arrays of the same record
            // keep their values.
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Zei_kojo[4] = value; }
        }

        /// <summary>
        /// Completes the KzUrg triple for Percent8. The Komi value is written as given and is not
        /// checked against Nuki plus Zei.
        /// </summary>
        public decimal mKzSirKzUrg_Komi8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Komi_kojo[4] = value; }
        }

        /// <summary>
        /// The HKzUrg accessors address arrays separate from the KzUrg ones, so the same amount set
        /// through both is held twice rather than shared.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Nuki_kojo[4] = value; }
        }

        /// <summary>
        /// Reads and writes only element 4 of the HKzUrg Zei array; the other elements of that
        /// array are unreachable through this property.
        /// </summary>
        public decimal mKzSirHKzUrg_Zei8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Zei_kojo[4] = value; }
        }

        /// <summary>
        /// Like the other Komi accessors, it stores the value as given, with no rounding or range
        /// check, so negative amounts are kept.
        /// </summary>
        public decimal mKzSirHKzUrg_Komi8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Komi_kojo[4] = value; }
        }

        /// <summary>
        /// The KyoUrg accessors are the third family on the Percent8 record. They map to element 4
        /// of the KyoUrg arrays, apart from the KzUrg and HKzUrg arrays above.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Nuki_kojo[4] = value; }
        }

        /// <summary>
        /// The getter returns 0 until something writes this element, because the constructor's new
        /// decimal arrays start zero-filled.
        /// </summary>
        public decimal mKzSirKyoUrg_Zei8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Zei_kojo[4] = value; }
        }

        /// <summary>
        /// Setting this Komi value does not update the Nuki or Zei KyoUrg accessors beside it.
        /// </summary>
        public decimal mKzSirKyoUrg_Komi8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Komi_kojo[4] = value; }
        }

        /// <summary>
        /// The Hen accessors hold element 4 of the separate ..._Hen..._kojo arrays. Return amounts
        /// are stored apart from the purchase amounts above and are not subtracted from them by
        /// these properties.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Nuki_kojo[4] = value; }
        }

        /// <summary>
        /// Follows the same element-4 mapping as the non-Hen Zei accessor, but on the HenKzUrg
        /// array, so the two never overwrite each other.
        /// </summary>
        public decimal mKzSirHenKzUrg_Zei8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Zei_kojo[4] = value; }
        }

        /// <summary>
        /// Completes the HenKzUrg triple for Percent8.
        /// </summary>
        public decimal mKzSirHenKzUrg_Komi8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Komi_kojo[4] = value; }
        }

        /// <summary>
        /// The HenHKzUrg accessors pair with the HKzUrg accessors above, on their own arrays.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Nuki_kojo[4] = value; }
        }

        /// <summary>
        /// Reads and writes the Zei amount of the HenHKzUrg family at element 4 on the Percent8
        /// record.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Zei8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Zei_kojo[4] = value; }
        }

        /// <summary>
        /// Stored as given; a value set here is not reflected in mKzSirHKzUrg_Komi8_kojo30.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Komi8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Komi_kojo[4] = value; }
        }

        /// <summary>
        /// The HenKyoUrg accessors close the Percent8 group and pair with the KyoUrg accessors on
        /// separate arrays.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Nuki_kojo[4] = value; }
        }

        /// <summary>
        /// As with every accessor here, the index is fixed at 4 and the rate key is fixed at
        /// Percent8.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Zei8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Zei_kojo[4] = value; }
        }

        /// <summary>
        /// The same field name on the Percent5 record is exposed as mKzSirHenKyoUrg_Komi5_kojo30.
        /// The two properties hit different records, so each keeps its own value.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Komi8_kojo30
        {
            get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Komi_kojo[4] = value; }
        }

        //
        // 軽減8%
        //
        public decimal mKzSirKzUrg_Nuki8_kei_kojo30
        {
            // The _kei accessors use the Percent8K key, so they address a different detail record
            // from the Percent8 accessors with the same field name. For example, setting
            // mKzSirKzUrg_Nuki8_kojo30 to 100 leaves mKzSirKzUrg_Nuki8_kei_kojo30 unchanged.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Nuki_kojo[4] = value; }
        }

        public decimal mKzSirKzUrg_Zei8_kei_kojo30
        {
            // Reads element 4 of the KzUrg Zei array on the Percent8K record; it is not derived
            // from the Nuki or Komi values.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Zei_kojo[4] = value; }
        }

        public decimal mKzSirKzUrg_Komi8_kei_kojo30
        {
            // Stored independently of the Nuki and Zei values of the same family and rate.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Komi_kojo[4] = value; }
        }

        public decimal mKzSirHKzUrg_Nuki8_kei_kojo30
        {
            // The HKzUrg family for Percent8K, mapped to element 4 like its Percent8 counterpart.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Nuki_kojo[4] = value; }
        }

        public decimal mKzSirHKzUrg_Zei8_kei_kojo30
        {
            // Setting this value leaves the Percent8 record's HKzUrg Zei array untouched.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Zei_kojo[4] = value; }
        }

        public decimal mKzSirHKzUrg_Komi8_kei_kojo30
        {
            // Completes the HKzUrg triple for Percent8K.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Komi_kojo[4] = value; }
        }

        public decimal mKzSirKyoUrg_Nuki8_kei_kojo30
        {
            // The KyoUrg family for Percent8K begins here.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Nuki_kojo[4] = value; }
        }

        public decimal mKzSirKyoUrg_Zei8_kei_kojo30
        {
            // Returns 0 until written, because the array is created zero-filled by the
            // SZeiCondDetail constructor.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Zei_kojo[4] = value; }
        }

        public decimal mKzSirKyoUrg_Komi8_kei_kojo30
        {
            // Completes the KyoUrg triple for Percent8K.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Komi_kojo[4] = value; }
        }

        public decimal mKzSirHenKzUrg_Nuki8_kei_kojo30
        {
            // The Hen families for Percent8K follow; they hold return amounts separately and are
            // not netted against the purchase accessors above.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Nuki_kojo[4] = value; }
        }

        public decimal mKzSirHenKzUrg_Zei8_kei_kojo30
        {
            // Reads and writes element 4 of the HenKzUrg Zei array on the Percent8K record.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Zei_kojo[4] = value; }
        }

        public decimal mKzSirHenKzUrg_Komi8_kei_kojo30
        {
            // Completes the HenKzUrg triple for Percent8K.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Komi_kojo[4] = value; }
        }

        public decimal mKzSirHenHKzUrg_Nuki8_kei_kojo30
        {
            // The HenHKzUrg family for Percent8K, on arrays separate from the HKzUrg family.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Nuki_kojo[4] = value; }
        }

        public decimal mKzSirHenHKzUrg_Zei8_kei_kojo30
        {
            // Reads and writes only element 4; the rest of this array is left to direct access
            // through details.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Zei_kojo[4] = value; }
        }

        public decimal mKzSirHenHKzUrg_Komi8_kei_kojo30
        {
            // Completes the HenHKzUrg triple for Percent8K.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Komi_kojo[4] = value; }
        }

        public decimal mKzSirHenKyoUrg_Nuki8_kei_kojo30
        {
            // The HenKyoUrg family for Percent8K closes this group.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Nuki_kojo[4] = value; }
        }

        public decimal mKzSirHenKyoUrg_Zei8_kei_kojo30
        {
            // Reads and writes the HenKyoUrg Zei amount at element 4 on the Percent8K record.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Zei_kojo[4] = value; }
        }

        public decimal mKzSirHenKyoUrg_Komi8_kei_kojo30
        {
            // Like every setter here, this writes through with no validation, so negative or zero
            // values are kept as given.
            get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Komi_kojo[4] = value; }
        }

        /// <summary>
        /// Start of the Percent10 accessors, with the same eighteen mappings as the Percent8 and
        /// Percent8K groups but keyed by Percent10. The property names carry 10 in place of 8 or
        /// 8_kei.
        /// </summary>
        public decimal mKzSirKzUrg_Nuki10_kojo30
        {
            // Each rate key resolves to its own detail record, so a value written here is
            // invisible to the Percent8 and Percent8K accessors.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Nuki_kojo[4] = value; }
        }

        public decimal mKzSirKzUrg_Zei10_kojo30
        {
            // Independent of the Nuki and Komi values of the same family; no tax amount is
            // computed from them.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Zei_kojo[4] = value; }
        }

        public decimal mKzSirKzUrg_Komi10_kojo30
        {
            // Completes the KzUrg triple for Percent10.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Komi_kojo[4] = value; }
        }

        public decimal mKzSirHKzUrg_Nuki10_kojo30
        {
            // The HKzUrg family for Percent10 begins here.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Nuki_kojo[4] = value; }
        }

        public decimal mKzSirHKzUrg_Zei10_kojo30
        {
            // Reads and writes element 4 of the HKzUrg Zei array on the Percent10 record.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Zei_kojo[4] = value; }
        }

        public decimal mKzSirHKzUrg_Komi10_kojo30
        {
            // Completes the HKzUrg triple for Percent10.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Komi_kojo[4] = value; }
        }

        public decimal mKzSirKyoUrg_Nuki10_kojo30
        {
            // The KyoUrg family for Percent10 begins here.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Nuki_kojo[4] = value; }
        }

        public decimal mKzSirKyoUrg_Zei10_kojo30
        {
            // Reads and writes element 4 of the KyoUrg Zei array on the Percent10 record.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Zei_kojo[4] = value; }
        }

        public decimal mKzSirKyoUrg_Komi10_kojo30
        {
            // Completes the KyoUrg triple for Percent10.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Komi_kojo[4] = value; }
        }

        public decimal mKzSirHenKzUrg_Nuki10_kojo30
        {
            // The HenKzUrg family for Percent10, holding return amounts on separate arrays.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Nuki_kojo[4] = value; }
        }

        public decimal mKzSirHenKzUrg_Zei10_kojo30
        {
            // Reads and writes element 4 of the HenKzUrg Zei array on the Percent10 record.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Zei_kojo[4] = value; }
        }

        public decimal mKzSirHenKzUrg_Komi10_kojo30
        {
            // Completes the HenKzUrg triple for Percent10.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Komi_kojo[4] = value; }
        }

        public decimal mKzSirHenHKzUrg_Nuki10_kojo30
        {
            // The HenHKzUrg family for Percent10 begins here.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Nuki_kojo[4] = value; }
        }

        public decimal mKzSirHenHKzUrg_Zei10_kojo30
        {
            // Reads and writes element 4 of the HenHKzUrg Zei array on the Percent10 record.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Zei_kojo[4] = value; }
        }

        public decimal mKzSirHenHKzUrg_Komi10_kojo30
        {
            // Completes the HenHKzUrg triple for Percent10.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Komi_kojo[4] = value; }
        }

        public decimal mKzSirHenKyoUrg_Nuki10_kojo30
        {
            // The HenKyoUrg family for Percent10 closes the property region.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Nuki_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Nuki_kojo[4] = value; }
        }

        public decimal mKzSirHenKyoUrg_Zei10_kojo30
        {
            // Reads and writes element 4 of the HenKyoUrg Zei array on the Percent10 record.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Zei_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Zei_kojo[4] = value; }
        }

        public decimal mKzSirHenKyoUrg_Komi10_kojo30
        {
            // As with all accessors in this region, a missing Percent10 entry in details would
            // fail here before the array is reached.
            get { return this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Komi_kojo[4]; }
            set { this.details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Komi_kojo[4] = value; }
        }

        #endregion

        #region "内部クラス"

        public partial class SZeiCondDetail
        {
            public decimal mMemjoAdj; //免税事業者等からの仕入に係る消費税額の調整
            public decimal mMemjoAdj_Hikaz; //免税事業者等からの仕入に係る消費税額の調整（非課税）
            public decimal mMemjoAdj_Kyo; //免税事業者等からの仕入に係る消費税額の調整（共通）
            /// <summary>
            /// Has no initializer, like the other scalar fields, so it starts at 0 until assigned.
            /// </summary>
            public decimal mKoteiAdj;
            public decimal mTenyoAdj;
            public decimal mKyojyuuAdj; //居住用賃貸建物に係る消費税額の調整
            /// <summary>
            /// The three sale columns are separate fields with no stored link between them; any
            /// consistency between Nuki, Zei and Komi is up to whoever fills them.
            /// </summary>
            public decimal mKazeiUrg_Nuki;	//課税売上高（税抜）
            public decimal mKazeiUrg_Zei;	//課税売上高（消費税）
            public decimal mKazeiUrg_Komi;	//課税売上高（税込）
            /// <summary>
            /// Plain decimals with a default of 0.
            /// </summary>
            public decimal mMenzeiUrg;	//免税売上高（対価）
            public decimal mYukaUrg;	//有価売上高（対価）
            public decimal mHikazeiUrg;	//非課税売上（対価）の額
            public decimal mKazeiUrgHen_Nuki;	//課税売上高(売上返還等)（税抜）
            public decimal mKazeiUrgHen_Zei;	//課税売上高(売上返還等)（税額）
            public decimal mKazeiUrgHen_Komi;	//課税売上高(売上返還等)（課税売上高(税込)）
            /// <summary>
            /// Holds a return amount kept alongside mMenzeiUrg rather than pre-subtracted from it.
            /// </summary>
            public decimal mMenzeiUrgHen;	//免税売上高(売上返還等)（対価の返還等の金額）
            public decimal mHikazeiUrgHen;	//非課税売上(売上返還等)（対価の返還等の金額）
            public decimal mYusyutsu;	//輸出取引等に係る対価の額の合計額(課税売上高に含まれるもの)
            public decimal mKzSirKzUrg_Nuki;	//課税売上にかかわる課税仕入れ（一括）（税抜）
            public decimal mKzSirKzUrg_Zei;	//課税売上にかかわる課税仕入れ（一括）（消費税）
            public decimal mKzSirKzUrg_Komi;	//課税売上にかかわる課税仕入れ（一括）（税込）
            public decimal mKzSirHKzUrg_Nuki;	//課税売上にかかわる課税仕入れ（個別）（税抜）
            public decimal mKzSirHKzUrg_Zei;	//課税売上にかかわる課税仕入れ（個別）（消費税）
            public decimal mKzSirHKzUrg_Komi;	//課税売上にかかわる課税仕入れ（個別）（税込）
            public decimal mKzSirKyoUrg_Nuki;    //課税売上にかかわる課税仕入れ（共通）（税抜）
            public decimal mKzSirKyoUrg_Zei;    //課税売上にかかわる課税仕入れ（共通）（消費税）
            public decimal mKzSirKyoUrg_Komi;    //課税売上にかかわる課税仕入れ（共通）（税込）
            public decimal mYuNyuSirKzUrg_Nuki;   //有価課税売上にかかわる課税仕入れ（一括）（税抜）
            public decimal mYuNyuSirKzUrg_Zei;   //有価課税売上にかかわる課税仕入れ（一括）（消費税）
            public decimal mYuNyuSirKzUrg_Komi;   //有価課税売上にかかわる課税仕入れ（一括）（税込）
            public decimal mYuNyuSirHKzUrg_Nuki;   //有価課税売上にかかわる課税仕入れ（個別）（税抜）
            public decimal mYuNyuSirHKzUrg_Zei;   //有価課税売上にかかわる課税仕入れ（個別）（消費税）
            public decimal mYuNyuSirHKzUrg_Komi;   //有価課税売上にかかわる課税仕入れ（個別）（税込）
            public decimal mYuNyuSirKyoUrg_Nuki;	//有価課税売上にかかわる課税仕入れ（共通）（税抜）
            public decimal mYuNyuSirKyoUrg_Zei;	//有価課税売上にかかわる課税仕入れ（共通）（消費税）
            public decimal mYuNyuSirKyoUrg_Komi;	//有価課税売上にかかわる課税仕入れ（共通）（税込）
            public decimal mYuNyuSirTihou_Zei;	//名古屋港内事業場移入貨物課税売上にかかわる課税仕入れ
            public decimal mHikazSir;	//非課税資産の輸出等の課税仕入及び非課税仕入
            public decimal mKzSirHenKzUrg_Nuki;	//課税売上にかかわる課税仕入れ（一括）・売上返還等（税抜）
            public decimal mKzSirHenKzUrg_Zei;	//課税売上にかかわる課税仕入れ（一括）・売上返還等（消費税）
            public decimal mKzSirHenKzUrg_Komi;	//課税売上にかかわる課税仕入れ（一括）・売上返還等（税込）
            public decimal mKzSirHenHKzUrg_Nuki;	//課税売上にかかわる課税仕入れ（個別）・売上返還等（税抜）
            public decimal mKzSirHenHKzUrg_Zei;	//課税売上にかかわる課税仕入れ（個別）・売上返還等（消費税）
            public decimal mKzSirHenHKzUrg_Komi;	//課税売上にかかわる課税仕入れ（個別）・売上返還等（税込）
            public decimal mKzSirHenKyoUrg_Nuki;    //課税売上にかかわる課税仕入れ（共通）・売上返還等（税抜）
            public decimal mKzSirHenKyoUrg_Zei;    //課税売上にかかわる課税仕入れ（共通）・売上返還等（消費税）
            public decimal mKzSirHenKyoUrg_Komi;    //課税売上にかかわる課税仕入れ（共通）・売上返還等（税込）
            public decimal mKzYuNyuSirHen_Nuki;    //有価課税売上にかかわる課税仕入れ・売上返還等（税抜）
            public decimal mKzYuNyuSirHen_Zei;    //有価課税売上にかかわる課税仕入れ・売上返還等（消費税）
            public decimal mKzYuNyuSirHen_Komi;    //有価課税売上にかかわる課税仕入れ・売上返還等（税込）
            public decimal mHiKzYuNyuSirHen_Nuki;	//有価非課税売上にかかわる課税仕入れ・売上返還等（税抜）
            public decimal mHiKzYuNyuSirHen_Zei;	//有価非課税売上にかかわる課税仕入れ・売上返還等（消費税）
            public decimal mHiKzYuNyuSirHen_Komi;	//有価非課税売上にかかわる課税仕入れ・売上返還等（税込）
            public decimal mKyoYuNyuSirHen_Nuki;	//有価共通にかかわる課税仕入れ・売上返還等（税抜）
            public decimal mKyoYuNyuSirHen_Zei;	//有価共通にかかわる課税仕入れ・売上返還等（消費税）
            public decimal mKyoYuNyuSirHen_Komi;	//有価共通にかかわる課税仕入れ・売上返還等（税込）
            public decimal mYuNyuSirHenTihou_Zei;	//名古屋港内事業場移入貨物にかかわる課税仕入れ・売上返還等（消費税）
            public decimal mKasi_Son_Nuki;	//貸倒れに係る税額(損失)（税抜）
            public decimal mKasi_Son_Zei;	//貸倒れに係る税額(損失)（消費税）
            public decimal mKasi_Son_Komi;	//貸倒れに係る税額(損失)（消費税(税込)）
            public decimal mKasi_Kai_Nuki;	//貸倒回収に係る消費税（税抜）
            public decimal mKasi_Kai_Zei;	//貸倒回収に係る消費税（消費税）
            public decimal mKasi_Kai_Komi;	//貸倒回収に係る消費税（消費税(税込)）
            /// <summary>
            /// Each numbered group 1 to 6 (Nuki, Zei, Komi, plus the matching mItakuTesu) is tested
            /// by the HasKazeiUriage and HasItakuTesu flags of the same number.
            /// </summary>
            public decimal mKzUrg1_Nuki;	//個別対応方式出力用課税売上高（税抜）
            public decimal mKzUrg1_Zei;	//個別対応方式出力用課税売上高（消費税）
            public decimal mKzUrg1_Komi;	//個別対応方式出力用課税売上高（課税売上高(税込)）
            public decimal mItakuTesu1;	//委託販売等に係る手数料（消費税）
            public decimal mKzUrg2_Nuki;	//個別対応方式出力用課税売上高（税抜）
            public decimal mKzUrg2_Zei;	//個別対応方式出力用課税売上高（消費税）
            public decimal mKzUrg2_Komi;	//個別対応方式出力用課税売上高（課税売上高(税込)）
            public decimal mItakuTesu2;	//委託販売等に係る手数料（消費税）
            public decimal mKzUrg3_Nuki;	//個別対応方式出力用課税売上高（税抜）
            public decimal mKzUrg3_Zei;	//個別対応方式出力用課税売上高（消費税）
            public decimal mKzUrg3_Komi;	//個別対応方式出力用課税売上高（課税売上高(税込)）
            public decimal mItakuTesu3;	//委託販売等に係る手数料（消費税）
            public decimal mKzUrg4_Nuki;	//個別対応方式出力用課税売上高（税抜）
            public decimal mKzUrg4_Zei;	//個別対応方式出力用課税売上高（消費税）
            public decimal mKzUrg4_Komi;	//個別対応方式出力用課税売上高（課税売上高(税込)）
            public decimal mItakuTesu4;	//委託販売等に係る手数料（消費税）
            public decimal mKzUrg5_Nuki;	//個別対応方式出力用課税売上高（税抜）
            public decimal mKzUrg5_Zei;	//個別対応方式出力用課税売上高（消費税）
            public decimal mKzUrg5_Komi;	//個別対応方式出力用課税売上高（課税売上高(税込)）
            public decimal mItakuTesu5;	//委託販売等に係る手数料（消費税）
            public decimal mKzUrg6_Nuki;	//個別対応方式出力用課税売上高（税抜）
            public decimal mKzUrg6_Zei;	//個別対応方式出力用課税売上高（消費税）
            public decimal mKzUrg6_Komi;	//個別対応方式出力用課税売上高（課税売上高(税込)）
            public decimal mItakuTesu6;	//委託販売等に係る手数料（消費税）
            /// <summary>
            /// The numbered return groups 1 to 6 feed the HasKazeiUriageHenkan flags of the same
            /// number.
            /// </summary>
            public decimal mKzUrgHen1_Nuki;	//個別対応方式出力用課税売上高(売上返還等)（税抜）
            public decimal mKzUrgHen1_Zei;	//個別対応方式出力用課税売上高(売上返還等)（消費税）
            public decimal mKzUrgHen1_Komi;	//個別対応方式出力用課税売上高(売上返還等)（課税売上高(税込)）
            public decimal mKzUrgHen2_Nuki;	//個別対応方式出力用課税売上高(売上返還等)（税抜）
            public decimal mKzUrgHen2_Zei;	//個別対応方式出力用課税売上高(売上返還等)（消費税）
            public decimal mKzUrgHen2_Komi;	//個別対応方式出力用課税売上高(売上返還等)（課税売上高(税込)）
            public decimal mKzUrgHen3_Nuki;	//個別対応方式出力用課税売上高(売上返還等)（税抜）
            public decimal mKzUrgHen3_Zei;	//個別対応方式出力用課税売上高(売上返還等)（消費税）
            public decimal mKzUrgHen3_Komi;	//個別対応方式出力用課税売上高(売上返還等)（課税売上高(税込)）
            public decimal mKzUrgHen4_Nuki;	//個別対応方式出力用課税売上高(売上返還等)（税抜）
            public decimal mKzUrgHen4_Zei;	//個別対応方式出力用課税売上高(売上返還等)（消費税）
            public decimal mKzUrgHen4_Komi;	//個別対応方式出力用課税売上高(売上返還等)（課税売上高(税込)）
            public decimal mKzUrgHen5_Nuki;	//個別対応方式出力用課税売上高(売上返還等)（税抜）
            public decimal mKzUrgHen5_Zei;	//個別対応方式出力用課税売上高(売上返還等)（消費税）
            public decimal mKzUrgHen5_Komi;	//個別対応方式出力用課税売上高(売上返還等)（課税売上高(税込)）
            public decimal mKzUrgHen6_Nuki;	//個別対応方式出力用課税売上高(売上返還等)（税抜）
            public decimal mKzUrgHen6_Zei;	//個別対応方式出力用課税売上高(売上返還等)（消費税）
            public decimal mKzUrgHen6_Komi;	//個別対応方式出力用課税売上高(売上返還等)（課税売上高(税込)）
            /// <summary>
            /// These values start at 0; nothing in this record combines them with the sale fields
            /// above.
            /// </summary>
            public decimal mTokKazUrg;	//課税売上の税込金額（課税売上割合の算出を必要とする特定収入）
            public decimal mTokHikazUrg;	//非課税売上の金額（課税売上割合の算出を必要とする特定収入）
            public decimal mTokKyoUrg;	//課税売上以外の売上の金額（課税売上割合の算出を必要とする特定収入）
            public decimal mTokHenKazUrg;	//課税売上の税込金額 【売上対価の返還等に係る特定収入】（課税売上割合の算出を必要とする特定収入）
            public decimal mTokHenHikazUrg;	//非課税売上の金額 【売上対価の返還等に係る特定収入】（課税売上割合の算出を必要とする特定収入）
            public decimal mTokHenKyoUrg;	//課税売上以外の売上の金額 【売上対価の返還等に係る特定収入】（課税売上割合の算出を必要とする特定収入）
            /// <summary>
            /// Unlike the scalar fields, these arrays hold one amount per ExemptionRate value and
            /// are allocated in the constructor. The outer SZeiCondInfo properties expose only
            /// element 4 of each.
            /// </summary>
            public decimal[] mKzSirKzUrg_Nuki_kojo;	//【軽減】課税売上にかかわる課税仕入れ（一括）（税抜）
            public decimal[] mKzSirKzUrg_Zei_kojo;	//【軽減】課税売上にかかわる課税仕入れ（一括）（消費税）
            public decimal[] mKzSirKzUrg_Komi_kojo;	//【軽減】課税売上にかかわる課税仕入れ（一括）（税込）
            public decimal[] mKzSirHKzUrg_Nuki_kojo;	//【軽減】課税売上にかかわる課税仕入れ（個別）（税抜）
            public decimal[] mKzSirHKzUrg_Zei_kojo;	//【軽減】課税売上にかかわる課税仕入れ（個別）（消費税）
            public decimal[] mKzSirHKzUrg_Komi_kojo;	//【軽減】課税売上にかかわる課税仕入れ（個別）（税込）
            public decimal[] mKzSirKyoUrg_Nuki_kojo;    //【軽減】課税売上にかかわる課税仕入れ（共通）（税抜）
            public decimal[] mKzSirKyoUrg_Zei_kojo;    //【軽減】課税売上にかかわる課税仕入れ（共通）（消費税）
            public decimal[] mKzSirKyoUrg_Komi_kojo;    //【軽減】課税売上にかかわる課税仕入れ（共通）（税込）
            /// <summary>
            /// The Hen arrays mirror the three purchase families above, each with its own storage,
            /// so returns never overwrite purchase amounts.
            /// </summary>
            public decimal[] mKzSirHenKzUrg_Nuki_kojo;	//【軽減】課税売上にかかわる課税仕入れ（一括）・売上返還等（税抜）
            public decimal[] mKzSirHenKzUrg_Zei_kojo;	//【軽減】課税売上にかかわる課税仕入れ（一括）・売上返還等（消費税）
            public decimal[] mKzSirHenKzUrg_Komi_kojo;	//【軽減】課税売上にかかわる課税仕入れ（一括）・売上返還等（税込）
            public decimal[] mKzSirHenHKzUrg_Nuki_kojo;	//【軽減】課税売上にかかわる課税仕入れ（個別）・売上返還等（税抜）
            public decimal[] mKzSirHenHKzUrg_Zei_kojo;	//【軽減】課税売上にかかわる課税仕入れ（個別）・売上返還等（消費税）
            public decimal[] mKzSirHenHKzUrg_Komi_kojo;	//【軽減】課税売上にかかわる課税仕入れ（個別）・売上返還等（税込）
            public decimal[] mKzSirHenKyoUrg_Nuki_kojo;    //【軽減】課税売上にかかわる課税仕入れ（共通）・売上返還等（税抜）
            public decimal[] mKzSirHenKyoUrg_Zei_kojo;    //【軽減】課税売上にかかわる課税仕入れ（共通）・売上返還等（消費税）
            public decimal[] mKzSirHenKyoUrg_Komi_kojo;    //【軽減】課税売上にかかわる課税仕入れ（共通）・売上返還等（税込）

            /// <summary>
            /// Allocates all eighteen _kojo arrays at the same length, zero-filled, so every index
            /// below that length reads 0 until set. The scalar fields need no set-up because
            /// decimal fields already start at 0.
            /// </summary>
            public SZeiCondDetail()
            {
                // Taken once from Enum.GetValues, so every array created below has exactly this
                // many elements. Changing the ExemptionRate members changes all lengths together,
                // and the fixed index 4 used by the outer properties must stay below this count.
                int exemptionKohoCount = System.Enum.GetValues(typeof(ExemptionRate)).Length;

                // Each field gets its own new array, so no two _kojo fields share storage and a
                // write to one never shows in another.
                this.mKzSirKzUrg_Nuki_kojo = new decimal[exemptionKohoCount];
                this.mKzSirKzUrg_Zei_kojo = new decimal[exemptionKohoCount];
                this.mKzSirKzUrg_Komi_kojo = new decimal[exemptionKohoCount];
                this.mKzSirHKzUrg_Nuki_kojo = new decimal[exemptionKohoCount];
                this.mKzSirHKzUrg_Zei_kojo = new decimal[exemptionKohoCount];
                this.mKzSirHKzUrg_Komi_kojo = new decimal[exemptionKohoCount];
                this.mKzSirKyoUrg_Nuki_kojo = new decimal[exemptionKohoCount];
                this.mKzSirKyoUrg_Zei_kojo = new decimal[exemptionKohoCount];
                this.mKzSirKyoUrg_Komi_kojo = new decimal[exemptionKohoCount];
                this.mKzSirHenKzUrg_Nuki_kojo = new decimal[exemptionKohoCount];
                this.mKzSirHenKzUrg_Zei_kojo = new decimal[exemptionKohoCount];
                this.mKzSirHenKzUrg_Komi_kojo = new decimal[exemptionKohoCount];
                this.mKzSirHenHKzUrg_Nuki_kojo = new decimal[exemptionKohoCount];
                this.mKzSirHenHKzUrg_Zei_kojo = new decimal[exemptionKohoCount];
                this.mKzSirHenHKzUrg_Komi_kojo = new decimal[exemptionKohoCount];
                this.mKzSirHenKyoUrg_Nuki_kojo = new decimal[exemptionKohoCount];
                this.mKzSirHenKyoUrg_Zei_kojo = new decimal[exemptionKohoCount];
                this.mKzSirHenKyoUrg_Komi_kojo = new decimal[exemptionKohoCount];
            }

            #region 課税売上の確認用プロパティ

            /// <summary>
            /// True when any of the three amounts is non-zero, including negative ones. For
            /// example, Nuki 0, Zei 0, Komi -10 gives true, and all three at 0 gives false.
            /// </summary>
            public bool HasKazeiUriage1 { get { return this.mKzUrg1_Nuki != 0 || this.mKzUrg1_Zei != 0 || this.mKzUrg1_Komi != 0; } }
            public bool HasKazeiUriage2 { get { return this.mKzUrg2_Nuki != 0 || this.mKzUrg2_Zei != 0 || this.mKzUrg2_Komi != 0; } }
            public bool HasKazeiUriage3 { get { return this.mKzUrg3_Nuki != 0 || this.mKzUrg3_Zei != 0 || this.mKzUrg3_Komi != 0; } }
            public bool HasKazeiUriage4 { get { return this.mKzUrg4_Nuki != 0 || this.mKzUrg4_Zei != 0 || this.mKzUrg4_Komi != 0; } }
            public bool HasKazeiUriage5 { get { return this.mKzUrg5_Nuki != 0 || this.mKzUrg5_Zei != 0 || this.mKzUrg5_Komi != 0; } }
            public bool HasKazeiUriage6 { get { return this.mKzUrg6_Nuki != 0 || this.mKzUrg6_Zei != 0 || this.mKzUrg6_Komi != 0; } }
            /// <summary>
            /// Applies the same any-non-zero rule to the return groups; a group whose amounts
            /// cancel to a zero sum still counts as present if any single field is non-zero.
            /// </summary>
            public bool HasKazeiUriageHenkan1 { get { return this.mKzUrgHen1_Nuki != 0 || this.mKzUrgHen1_Zei != 0 || this.mKzUrgHen1_Komi != 0; } }
            public bool HasKazeiUriageHenkan2 { get { return this.mKzUrgHen2_Nuki != 0 || this.mKzUrgHen2_Zei != 0 || this.mKzUrgHen2_Komi != 0; } }
            public bool HasKazeiUriageHenkan3 { get { return this.mKzUrgHen3_Nuki != 0 || this.mKzUrgHen3_Zei != 0 || this.mKzUrgHen3_Komi != 0; } }
            public bool HasKazeiUriageHenkan4 { get { return this.mKzUrgHen4_Nuki != 0 || this.mKzUrgHen4_Zei != 0 || this.mKzUrgHen4_Komi != 0; } }
            public bool HasKazeiUriageHenkan5 { get { return this.mKzUrgHen5_Nuki != 0 || this.mKzUrgHen5_Zei != 0 || this.mKzUrgHen5_Komi != 0; } }
            public bool HasKazeiUriageHenkan6 { get { return this.mKzUrgHen6_Nuki != 0 || this.mKzUrgHen6_Zei != 0 || this.mKzUrgHen6_Komi != 0; } }

            /// <summary>
            /// A plain non-zero test, so a negative fee also counts as present and exactly 0 counts
            /// as absent.
            /// </summary>
            public bool HasItakuTesu1 { get { return this.mItakuTesu1 != 0; } }
            public bool HasItakuTesu2 { get { return this.mItakuTesu2 != 0; } }
            public bool HasItakuTesu3 { get { return this.mItakuTesu3 != 0; } }
            public bool HasItakuTesu4 { get { return this.mItakuTesu4 != 0; } }
            public bool HasItakuTesu5 { get { return this.mItakuTesu5 != 0; } }
            public bool HasItakuTesu6 { get { return this.mItakuTesu6 != 0; } }

            #endregion

            #region 課税売上の合計用プロパティ

            /// <summary>
            /// 課税売上（合計）の取得
            /// </summary>
            private decimal KazeiUrg_Total { get { return this.mKazeiUrg_Nuki + this.mKazeiUrg_Zei + this.mKazeiUrg_Komi; } }

            /// <summary>
            /// 課税売上にかかる対価の返還（合計）の取得
            /// </summary>
            private decimal KazeiUrgHen_Total { get { return this.mKazeiUrgHen_Nuki + this.mKazeiUrgHen_Zei + this.mKazeiUrgHen_Komi; } }

            /// <summary>
            /// 課税売上高を取得する
            /// </summary>
            /// <remarks>
            /// 課税売上最終行に表示する値　「課税売上高－売上返還等」
            /// ※国税画面上では項目なし
            /// </remarks>
            internal decimal KazeiUriage { get { return this.KazeiUrg_Total - this.KazeiUrgHen_Total; } }

            /// <summary>
            /// 免税売上高を取得する
            /// </summary>
            /// <remarks>
            /// 課税売上最終行に表示する値　「免税売上高－返還等対価に係る税額」
            /// </remarks>
            internal decimal MenzeiUriage { get { return this.mMenzeiUrg - this.mMenzeiUrgHen; } }

            #endregion
        }

        #endregion
    }
}
