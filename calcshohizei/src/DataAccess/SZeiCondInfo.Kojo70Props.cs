/*
 * Gives named decimal properties that each read and write one element of an array held in the
 * details entry for an S_SIWAKE.TaxRate key. Callers can then reach a single slot by name instead
 * of giving a rate key, an array field and an index. Every property ending in _kojo70 uses element
 * 2, and every one ending in _kojo30 uses element 4. The rate keys used are Percent5, Percent8,
 * Percent8K, Percent10 and Percent3. Nothing is cached here, and each get or set goes back through
 * details on every call. So details must already hold an entry for the rate, with arrays long
 * enough for the index, before any accessor runs.
 */
using System;

namespace calcshohizei.DataAccess
{
    public partial class SZeiCondInfo : ICloneable
    {
        /// <summary>
        /// This 5% property uses element 2 of a Percent5 array, while every later 5% property uses
        /// element 4. So values written through the two suffixes land in different slots and never
        /// overwrite each other.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Komi5_kojo70
        {
            // Each call looks up details by the Percent5 key and returns element 2 of that entry's
            // array. If the array has fewer than three elements, the index throws instead of
            // yielding zero.
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Komi_kojo[2];
            // The write goes in place into the array held by the Percent5 entry. A later read
            // through the getter returns the new value, because both accessors go through the same
            // lookup and index.
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Komi_kojo[2] = value;
        }

        /// <summary>
        /// The Percent8 group starts here, all at element 2. For each stem, the Nuki, Zei and Komi
        /// properties map to three separate arrays of the same entry. For example, this one reads
        /// mKzSirKzUrg_Nuki_kojo[2], while the next two read mKzSirKzUrg_Zei_kojo[2] and
        /// mKzSirKzUrg_Komi_kojo[2].
        /// </summary>
        public decimal mKzSirKzUrg_Nuki8_kojo70
        {
            // Worked path: if details[Percent8].mKzSirKzUrg_Nuki_kojo holds {0, 0, 1200, 0, 0},
            // this getter returns 1200. Index 2 is the third element because arrays count from
            // zero.
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Nuki_kojo[2];
            // Assigning 500 here replaces only that third element, giving {0, 0, 500, 0, 0}. The
            // Zei and Komi arrays are left as they were, so any relation between the three amounts
            // has to be kept by whoever sets them.
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Nuki_kojo[2] = value;
        }
        /// <summary>
        /// Same rate key and index as the property above, but a different array field, so the two
        /// properties never share a slot.
        /// </summary>
        public decimal mKzSirKzUrg_Zei8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Zei_kojo[2] = value;
        }
        /// <summary>
        /// Completes the KzUrg trio for Percent8. The Komi value is stored on its own and is not
        /// computed from the Nuki and Zei values by this accessor.
        /// </summary>
        public decimal mKzSirKzUrg_Komi8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Komi_kojo[2] = value;
        }
        /// <summary>
        /// The HKzUrg stem follows the same rule with its own three arrays in the Percent8 entry,
        /// element 2 of each. The property name plays no part in which array is touched; only the
        /// expression inside the accessors decides that.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Nuki_kojo[2] = value;
        }
        public decimal mKzSirHKzUrg_Zei8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Zei_kojo[2] = value;
        }
        public decimal mKzSirHKzUrg_Komi8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Komi_kojo[2] = value;
        }
        /// <summary>
        /// KyoUrg properties for Percent8 also use element 2. A new stem added here needs both the
        /// matching array field and index 2 to fit the _kojo70 pattern.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Nuki_kojo[2] = value;
        }
        public decimal mKzSirKyoUrg_Zei8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Zei_kojo[2] = value;
        }
        public decimal mKzSirKyoUrg_Komi8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Komi_kojo[2] = value;
        }

        /// <summary>
        /// Hen-prefixed stems reach separate arrays from their plain counterparts, such as
        /// mKzSirHenKzUrg_Nuki_kojo rather than mKzSirKzUrg_Nuki_kojo. A write to one is therefore
        /// not seen through the other.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Nuki_kojo[2] = value;
        }
        public decimal mKzSirHenKzUrg_Zei8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Zei_kojo[2] = value;
        }
        public decimal mKzSirHenKzUrg_Komi8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Komi_kojo[2] = value;
        }
        /// <summary>
        /// HenHKzUrg uses three more arrays of the Percent8 entry, again at element 2, separate
        /// from the HKzUrg arrays above.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Nuki_kojo[2] = value;
        }
        public decimal mKzSirHenHKzUrg_Zei8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Zei_kojo[2] = value;
        }
        public decimal mKzSirHenHKzUrg_Komi8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Komi_kojo[2] = value;
        }
        /// <summary>
        /// The HenKyoUrg trio closes the Percent8 group: six stems times Nuki, Zei and Komi gives
        /// eighteen properties, all bound to element 2.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Nuki_kojo[2] = value;
        }
        public decimal mKzSirHenKyoUrg_Zei8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Zei_kojo[2] = value;
        }
        /// <summary>
        /// Getting the index wrong in only one accessor of a pair would make this property read one
        /// slot and write another. Each get and set here names the same element.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Komi8_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Komi_kojo[2] = value;
        }

        //軽減8%
        public decimal mKzSirKzUrg_Nuki8_kei_kojo70
        {
            // This group selects the details entry by the Percent8K key instead of Percent8. The
            // array names and element 2 match the group above, so only the rate key in the
            // accessor tells the two groups apart.
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Nuki_kojo[2] = value;
        }
        /// <summary>
        /// Zei slot of the KzUrg stem under Percent8K, element 2. It is stored apart from the Nuki
        /// and Komi values beside it.
        /// </summary>
        public decimal mKzSirKzUrg_Zei8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Zei_kojo[2] = value;
        }
        public decimal mKzSirKzUrg_Komi8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Komi_kojo[2] = value;
        }
        /// <summary>
        /// The HKzUrg trio under Percent8K follows the same array-per-suffix layout as in Percent8,
        /// at element 2.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Nuki_kojo[2] = value;
        }
        public decimal mKzSirHKzUrg_Zei8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Zei_kojo[2] = value;
        }
        public decimal mKzSirHKzUrg_Komi8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Komi_kojo[2] = value;
        }
        /// <summary>
        /// KyoUrg under Percent8K. Like every property here, it holds no value of its own and
        /// reflects whatever the Percent8K entry's array contains at the time of the call.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Nuki_kojo[2] = value;
        }
        public decimal mKzSirKyoUrg_Zei8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Zei_kojo[2] = value;
        }
        public decimal mKzSirKyoUrg_Komi8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Komi_kojo[2] = value;
        }

        /// <summary>
        /// The Hen-prefixed stems under Percent8K start here, each reaching its own array at
        /// element 2.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Nuki_kojo[2] = value;
        }
        public decimal mKzSirHenKzUrg_Zei8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Zei_kojo[2] = value;
        }
        public decimal mKzSirHenKzUrg_Komi8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Komi_kojo[2] = value;
        }
        /// <summary>
        /// HenHKzUrg under Percent8K. The Nuki, Zei and Komi amounts are independent slots, and
        /// none is recomputed when another changes.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Nuki_kojo[2] = value;
        }
        public decimal mKzSirHenHKzUrg_Zei8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Zei_kojo[2] = value;
        }
        public decimal mKzSirHenHKzUrg_Komi8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Komi_kojo[2] = value;
        }
        /// <summary>
        /// The HenKyoUrg trio under Percent8K ends this group, which has the same eighteen-property
        /// shape as the Percent8 group.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Nuki_kojo[2] = value;
        }
        public decimal mKzSirHenKyoUrg_Zei8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Zei_kojo[2] = value;
        }
        /// <summary>
        /// Last Percent8K property. Like every accessor in this file it does no validation, so
        /// zero, negative or large decimal values are stored exactly as given.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Komi8_kei_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Komi_kojo[2] = value;
        }

        //10%
        public decimal mKzSirKzUrg_Nuki10_kojo70
        {
            // The Percent10 group repeats the eighteen-property layout keyed by Percent10, always
            // at element 2 of each array.
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Nuki_kojo[2] = value;
        }
        /// <summary>
        /// For example, with details[Percent10].mKzSirKzUrg_Zei_kojo = {5, 6, 7, 8, 9}, this getter
        /// returns 7, and setting it to 70 changes only that element.
        /// </summary>
        public decimal mKzSirKzUrg_Zei10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Zei_kojo[2] = value;
        }
        public decimal mKzSirKzUrg_Komi10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Komi_kojo[2] = value;
        }
        /// <summary>
        /// HKzUrg under Percent10 reaches its own three arrays, separate from the KzUrg ones above.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Nuki_kojo[2] = value;
        }
        public decimal mKzSirHKzUrg_Zei10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Zei_kojo[2] = value;
        }
        public decimal mKzSirHKzUrg_Komi10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Komi_kojo[2] = value;
        }
        /// <summary>
        /// KyoUrg under Percent10. Each call repeats the details lookup, so replacing the Percent10
        /// entry's array elsewhere changes what these properties see.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Nuki_kojo[2] = value;
        }
        public decimal mKzSirKyoUrg_Zei10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Zei_kojo[2] = value;
        }
        public decimal mKzSirKyoUrg_Komi10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Komi_kojo[2] = value;
        }

        /// <summary>
        /// Hen-prefixed stems under Percent10 use separate arrays from the plain KzUrg stems at the
        /// same rate.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Nuki_kojo[2] = value;
        }
        public decimal mKzSirHenKzUrg_Zei10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Zei_kojo[2] = value;
        }
        public decimal mKzSirHenKzUrg_Komi10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Komi_kojo[2] = value;
        }
        /// <summary>
        /// HenHKzUrg under Percent10, element 2 of each of its three arrays.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Nuki_kojo[2] = value;
        }
        public decimal mKzSirHenHKzUrg_Zei10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Zei_kojo[2] = value;
        }
        public decimal mKzSirHenHKzUrg_Komi10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Komi_kojo[2] = value;
        }
        /// <summary>
        /// HenKyoUrg under Percent10. These are the last properties in the file bound to element 2.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Nuki_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Nuki_kojo[2] = value;
        }
        public decimal mKzSirHenKyoUrg_Zei10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Zei_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Zei_kojo[2] = value;
        }
        /// <summary>
        /// Closes the Percent10 group. A reader expecting kojo70 and kojo30 values to sit side by
        /// side should note that the index alone separates them, as the groups below show.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Komi10_kojo70
        {
            get => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Komi_kojo[2];
            set => details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Komi_kojo[2] = value;
        }

        //3%
        public decimal mKzSirKzUrg_Nuki3_kojo30
        {
            // From here on the suffix is _kojo30 and the index is 4, the fifth element, so each
            // array reached needs at least five elements. With {10, 20, 30, 40, 50} this getter
            // returns 50, while a _kojo70 property on the same array would return 30.
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Nuki_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Nuki_kojo[4] = value;
        }
        /// <summary>
        /// Zei slot of the KzUrg stem for Percent3, at element 4.
        /// </summary>
        public decimal mKzSirKzUrg_Zei3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Zei_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Zei_kojo[4] = value;
        }
        public decimal mKzSirKzUrg_Komi3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Komi_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Komi_kojo[4] = value;
        }
        /// <summary>
        /// HKzUrg under Percent3 uses element 4 of its own three arrays. A short array here throws
        /// on both get and set.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Nuki_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Nuki_kojo[4] = value;
        }
        public decimal mKzSirHKzUrg_Zei3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Zei_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Zei_kojo[4] = value;
        }
        public decimal mKzSirHKzUrg_Komi3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Komi_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Komi_kojo[4] = value;
        }
        /// <summary>
        /// KyoUrg under Percent3, element 4. It is independent of its Nuki, Zei and Komi
        /// neighbours.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Nuki_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Nuki_kojo[4] = value;
        }
        public decimal mKzSirKyoUrg_Zei3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Zei_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Zei_kojo[4] = value;
        }
        public decimal mKzSirKyoUrg_Komi3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Komi_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Komi_kojo[4] = value;
        }

        /// <summary>
        /// Hen-prefixed stems under Percent3 are kept apart from the plain stems by their array
        /// fields, all at element 4.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Nuki_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Nuki_kojo[4] = value;
        }
        public decimal mKzSirHenKzUrg_Zei3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Zei_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Zei_kojo[4] = value;
        }
        public decimal mKzSirHenKzUrg_Komi3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Komi_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Komi_kojo[4] = value;
        }
        /// <summary>
        /// HenHKzUrg under Percent3, element 4 of each of its three arrays.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Nuki_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Nuki_kojo[4] = value;
        }
        public decimal mKzSirHenHKzUrg_Zei3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Zei_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Zei_kojo[4] = value;
        }
        public decimal mKzSirHenHKzUrg_Komi3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Komi_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Komi_kojo[4] = value;
        }
        /// <summary>
        /// HenKyoUrg under Percent3. This closes the eighteen-property Percent3 group.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Nuki_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Nuki_kojo[4] = value;
        }
        public decimal mKzSirHenKyoUrg_Zei3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Zei_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Zei_kojo[4] = value;
        }
        /// <summary>
        /// Last Percent3 property. Setting it changes only element 4 of the Komi array, leaving
        /// element 2 of the same array as it was.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Komi3_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Komi_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Komi_kojo[4] = value;
        }

        //5%
        public decimal mKzSirKzUrg_Nuki5_kojo30
        {
            // The Percent5 group for _kojo30 uses element 4 of the Percent5 entry's arrays. The 5%
            // property at the top of the file uses element 2, so the two suffixes never collide on
            // one slot.
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Nuki_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Nuki_kojo[4] = value;
        }
        /// <summary>
        /// Zei slot of the KzUrg stem for Percent5, element 4, separate from the Nuki and Komi
        /// arrays beside it.
        /// </summary>
        public decimal mKzSirKzUrg_Zei5_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Zei_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Zei_kojo[4] = value;
        }
        public decimal mKzSirKzUrg_Komi5_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Komi_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Komi_kojo[4] = value;
        }
        /// <summary>
        /// HKzUrg under Percent5. These reach three further arrays of the same entry, at element 4.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki5_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Nuki_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Nuki_kojo[4] = value;
        }
        public decimal mKzSirHKzUrg_Zei5_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Zei_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Zei_kojo[4] = value;
        }
        public decimal mKzSirHKzUrg_Komi5_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Komi_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Komi_kojo[4] = value;
        }
        /// <summary>
        /// KyoUrg under Percent5, element 4. Zero is a valid stored value and is not treated as
        /// empty.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki5_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Nuki_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Nuki_kojo[4] = value;
        }
        public decimal mKzSirKyoUrg_Zei5_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Zei_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Zei_kojo[4] = value;
        }
        public decimal mKzSirKyoUrg_Komi5_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Komi_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Komi_kojo[4] = value;
        }

        /// <summary>
        /// Hen-prefixed stems under Percent5, each reaching its own array at element 4.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki5_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Nuki_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Nuki_kojo[4] = value;
        }
        public decimal mKzSirHenKzUrg_Zei5_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Zei_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Zei_kojo[4] = value;
        }
        public decimal mKzSirHenKzUrg_Komi5_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Komi_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Komi_kojo[4] = value;
        }
        /// <summary>
        /// HenHKzUrg under Percent5, element 4 of each of its three arrays.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki5_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Nuki_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Nuki_kojo[4] = value;
        }
        public decimal mKzSirHenHKzUrg_Zei5_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Zei_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Zei_kojo[4] = value;
        }
        public decimal mKzSirHenHKzUrg_Komi5_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Komi_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Komi_kojo[4] = value;
        }
        /// <summary>
        /// HenKyoUrg under Percent5. Like the others, its get and set both name element 4 of the
        /// same array.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki5_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Nuki_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Nuki_kojo[4] = value;
        }
        /// <summary>
        /// Last property in the file. Its Zei slot sits in a different array from the Nuki slot
        /// above, so writing one leaves the other unchanged.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Zei5_kojo30
        {
            get => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Zei_kojo[4];
            set => details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Zei_kojo[4] = value;
        }
    }
}
