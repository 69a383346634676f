/*
 * Exposes single cells of per-tax-rate arrays as flat decimal properties on SZeiCondInfo, so
 * callers can name one cell instead of indexing details by rate and then by position. Each getter
 * and setter goes straight to details[rate].<array>[index] and keeps no state of its own, so the
 * underlying array stays the only copy and a write here is seen at once by any code that reads
 * that array. Properties ending in kojo50 use index 3 and those ending in kojo70 use index 2, with
 * the rate key taken from the Percent3, Percent5, Percent8, Percent8K or Percent10 member named in
 * each body.
 */
using System;


namespace calcshohizei.DataAccess
{
    public partial class SZeiCondInfo : ICloneable
    {
        /// <summary>
        /// The one Percent5 property that uses index 3; every later Percent5 property uses index 2.
        /// It needs details to hold a Percent5 entry whose mKzSirHenKyoUrg_Komi_kojo array has at
        /// least four entries, or the access fails.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Komi5_kojo50
        {
            get
            {
                // The getter does no rounding, scaling or range check, so whatever decimal was
                // last stored comes back unchanged, including a negative value or one such as
                // 12.345m.
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Komi_kojo[3];
            }
            set
            {
                // The setter writes the cell in place rather than replacing the array, so entries
                // 0 to 2 of the same array and every other rate's entry keep their values.
                details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Komi_kojo[3] = value;
            }
        }
        /// <summary>
        /// The Percent8 group starts here. Each name maps to its array by dropping the rate digit
        /// and the 50 and keeping _kojo, so mKzSirKzUrg_Nuki8_kojo50 reads mKzSirKzUrg_Nuki_kojo,
        /// and the kojo50 suffix fixes the index at 3.
        /// </summary>
        public decimal mKzSirKzUrg_Nuki8_kojo50
        {
            get
            {
                // No value is cached on this object, so a change made directly to
                // details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Nuki_kojo[3] by other code shows
                // up on the next read here.
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Nuki_kojo[3];
            }
            set
            {
                // Example: assigning 1000m here and then reading
                // details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Nuki_kojo[3] gives 1000m, while
                // mKzSirKzUrg_Nuki_kojo[2] keeps whatever it held before.
                details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Nuki_kojo[3] = value;
            }
        }
        /// <summary>
        /// The Nuki, Zei and Komi variants read three separate arrays; no code here keeps them
        /// consistent with each other, so setting one of the three leaves the other two exactly as
        /// they were.
        /// </summary>
        public decimal mKzSirKzUrg_Zei8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Zei_kojo[3] = value;
            }
        }
        /// <summary>
        /// Completes the Nuki, Zei, Komi triple for mKzSirKzUrg on the Percent8 entry; a caller
        /// that fills the triple has to set all three, since none of them is derived from the
        /// others here.
        /// </summary>
        public decimal mKzSirKzUrg_Komi8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirKzUrg_Komi_kojo[3] = value;
            }
        }

        /// <summary>
        /// Same pattern for the mKzSirHKzUrg arrays on the Percent8 entry, still at index 3; the H
        /// in the name selects a different array from mKzSirKzUrg, not a different index.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Nuki_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Nuki_kojo[3] = value;
            }
        }

        /// <summary>
        /// Reads mKzSirHKzUrg_Zei_kojo, not mKzSirKzUrg_Zei_kojo; the two names differ by one
        /// letter, so when copying a neighbouring accessor the H has to be kept in both the
        /// property name and the array name.
        /// </summary>
        public decimal mKzSirHKzUrg_Zei8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Zei_kojo[3] = value;
            }
        }

        /// <summary>
        /// Setting this changes only mKzSirHKzUrg_Komi_kojo[3]; the Nuki and Zei siblings above are
        /// not recomputed from it.
        /// </summary>
        public decimal mKzSirHKzUrg_Komi8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirHKzUrg_Komi_kojo[3] = value;
            }
        }

        /// <summary>
        /// The mKzSirKyoUrg arrays on the Percent8 entry. The property and its array share the
        /// segment mKzSirKyoUrg, and that shared segment is the only thing tying each accessor to
        /// its storage.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Nuki_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Nuki_kojo[3] = value;
            }
        }

        /// <summary>
        /// Index 3 is fixed by the kojo50 suffix; no Percent8 property in this file reads any other
        /// index of this array.
        /// </summary>
        public decimal mKzSirKyoUrg_Zei8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Zei_kojo[3] = value;
            }
        }

        /// <summary>
        /// Like its siblings it holds no state, so the value an SZeiCondInfo copy or clone reports
        /// here depends only on how its details collection and the arrays inside it were copied.
        /// </summary>
        public decimal mKzSirKyoUrg_Komi8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirKyoUrg_Komi_kojo[3] = value;
            }
        }

        /// <summary>
        /// The mKzSirHenKzUrg arrays on the Percent8 entry. Hen is part of the array name, so these
        /// three properties touch cells separate from the mKzSirKzUrg triple even though the index
        /// is the same.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Nuki_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Nuki_kojo[3] = value;
            }
        }
        /// <summary>
        /// Writes go to mKzSirHenKzUrg_Zei_kojo[3] only; the mKzSirKzUrg_Zei_kojo[3] cell read by
        /// mKzSirKzUrg_Zei8_kojo50 is not affected.
        /// </summary>
        public decimal mKzSirHenKzUrg_Zei8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Zei_kojo[3] = value;
            }
        }
        /// <summary>
        /// Last of the mKzSirHenKzUrg triple; like the others it needs the array to have at least
        /// four entries.
        /// </summary>
        public decimal mKzSirHenKzUrg_Komi8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKzUrg_Komi_kojo[3] = value;
            }
        }

        /// <summary>
        /// The mKzSirHenHKzUrg arrays combine the Hen and H segments; they are distinct from both
        /// the mKzSirHenKzUrg and the mKzSirHKzUrg arrays of the same entry.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Nuki_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Nuki_kojo[3] = value;
            }
        }
        public decimal mKzSirHenHKzUrg_Zei8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Zei_kojo[3] = value;
            }
        }
        /// <summary>
        /// Assigning 0m here stores zero in cell 3; nothing in this accessor tells a stored zero
        /// apart from a cell that no caller has set.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Komi8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirHenHKzUrg_Komi_kojo[3] = value;
            }
        }

        /// <summary>
        /// The mKzSirHenKyoUrg arrays for Percent8, all three at index 3; by contrast the only
        /// Percent5 member of this family that uses index 3 is the Komi one at the top of the file.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Nuki_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Nuki_kojo[3] = value;
            }
        }
        public decimal mKzSirHenKyoUrg_Zei8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Zei_kojo[3] = value;
            }
        }
        /// <summary>
        /// Last Percent8 accessor; every Percent8 property above uses index 3 of the Percent8 entry
        /// and none uses another key.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Komi8_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8].mKzSirHenKyoUrg_Komi_kojo[3] = value;
            }
        }

        //軽減税率

        public decimal mKzSirKzUrg_Nuki8_kei_kojo50
        {
            // This group uses the Percent8K key, a separate entry from Percent8. Its names differ
            // from the Percent8 names only by the _kei segment, so dropping that segment when
            // editing would silently switch the accessor to the Percent8 entry.
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Nuki_kojo[3];
            }
            set
            {
                // Example: setting mKzSirKzUrg_Nuki8_kei_kojo50 to 500m and
                // mKzSirKzUrg_Nuki8_kojo50 to 300m leaves 500m in the Percent8K entry and 300m in
                // the Percent8 entry, because the keys differ even though the array name and index
                // match.
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Nuki_kojo[3] = value;
            }
        }
        /// <summary>
        /// Zei array of the Percent8K entry at index 3; it is independent of the Nuki and Komi
        /// arrays of the same entry.
        /// </summary>
        public decimal mKzSirKzUrg_Zei8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Zei_kojo[3] = value;
            }
        }
        public decimal mKzSirKzUrg_Komi8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Komi_kojo[3] = value;
            }
        }

        /// <summary>
        /// The mKzSirHKzUrg arrays under Percent8K, matching the Percent8 set one for one apart
        /// from the key.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Nuki_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Nuki_kojo[3] = value;
            }
        }

        public decimal mKzSirHKzUrg_Zei8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Zei_kojo[3] = value;
            }
        }

        public decimal mKzSirHKzUrg_Komi8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Komi_kojo[3] = value;
            }
        }

        /// <summary>
        /// The mKzSirKyoUrg arrays under Percent8K; the Percent8K entry has to exist in details,
        /// since the key is fixed here and never falls back to Percent8.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Nuki_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Nuki_kojo[3] = value;
            }
        }

        public decimal mKzSirKyoUrg_Zei8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Zei_kojo[3] = value;
            }
        }

        public decimal mKzSirKyoUrg_Komi8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Komi_kojo[3] = value;
            }
        }

        /// <summary>
        /// The mKzSirHenKzUrg arrays under Percent8K, again at index 3 and again separate from the
        /// Percent8 cells of the same name.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Nuki_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Nuki_kojo[3] = value;
            }
        }
        public decimal mKzSirHenKzUrg_Zei8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Zei_kojo[3] = value;
            }
        }
        public decimal mKzSirHenKzUrg_Komi8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Komi_kojo[3] = value;
            }
        }

        /// <summary>
        /// The mKzSirHenHKzUrg arrays under Percent8K; the same minimum of four array entries
        /// applies.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Nuki_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Nuki_kojo[3] = value;
            }
        }
        public decimal mKzSirHenHKzUrg_Zei8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Zei_kojo[3] = value;
            }
        }
        public decimal mKzSirHenHKzUrg_Komi8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Komi_kojo[3] = value;
            }
        }

        /// <summary>
        /// The mKzSirHenKyoUrg arrays under Percent8K, the last family of this group.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Nuki_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Nuki_kojo[3] = value;
            }
        }
        public decimal mKzSirHenKyoUrg_Zei8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Zei_kojo[3] = value;
            }
        }
        /// <summary>
        /// Last Percent8K accessor; every Percent8K property in this file uses index 3.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Komi8_kei_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Komi_kojo[3] = value;
            }
        }


        /// <summary>
        /// Percent10 group. Array names repeat those of the 8 groups and only the key differs, so a
        /// property copied from the Percent8 block must have both the digit in its name and its key
        /// changed to 10.
        /// </summary>
        public decimal mKzSirKzUrg_Nuki10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Nuki_kojo[3];
            }
            set
            {
                // Example: with 2000m assigned here, mKzSirKzUrg_Nuki8_kojo50 and
                // mKzSirKzUrg_Nuki8_kei_kojo50 still return their own values, since each reads
                // cell 3 of a different rate's array.
                details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Nuki_kojo[3] = value;
            }
        }
        public decimal mKzSirKzUrg_Zei10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Zei_kojo[3] = value;
            }
        }
        public decimal mKzSirKzUrg_Komi10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Komi_kojo[3] = value;
            }
        }

        /// <summary>
        /// The mKzSirHKzUrg arrays on the Percent10 entry, index 3, independent of the Percent8 and
        /// Percent8K cells with the same array name.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Nuki_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Nuki_kojo[3] = value;
            }
        }

        public decimal mKzSirHKzUrg_Zei10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Zei_kojo[3] = value;
            }
        }

        public decimal mKzSirHKzUrg_Komi10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Komi_kojo[3] = value;
            }
        }

        /// <summary>
        /// The mKzSirKyoUrg arrays on the Percent10 entry; the Percent10 entry has to be present in
        /// details for these to work.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Nuki_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Nuki_kojo[3] = value;
            }
        }

        public decimal mKzSirKyoUrg_Zei10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Zei_kojo[3] = value;
            }
        }

        public decimal mKzSirKyoUrg_Komi10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Komi_kojo[3] = value;
            }
        }

        /// <summary>
        /// The mKzSirHenKzUrg arrays on the Percent10 entry; a write here does not touch the
        /// mKzSirKzUrg triple above.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Nuki_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Nuki_kojo[3] = value;
            }
        }
        public decimal mKzSirHenKzUrg_Zei10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Zei_kojo[3] = value;
            }
        }
        public decimal mKzSirHenKzUrg_Komi10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Komi_kojo[3] = value;
            }
        }

        /// <summary>
        /// The mKzSirHenHKzUrg arrays on the Percent10 entry, with the same four-entry minimum as
        /// the other kojo50 accessors.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Nuki_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Nuki_kojo[3] = value;
            }
        }
        public decimal mKzSirHenHKzUrg_Zei10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Zei_kojo[3] = value;
            }
        }
        public decimal mKzSirHenHKzUrg_Komi10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Komi_kojo[3] = value;
            }
        }

        /// <summary>
        /// The mKzSirHenKyoUrg arrays on the Percent10 entry, the last kojo50 family in the file.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Nuki_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Nuki_kojo[3] = value;
            }
        }
        public decimal mKzSirHenKyoUrg_Zei10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Zei_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Zei_kojo[3] = value;
            }
        }
        /// <summary>
        /// Last index-3 accessor in the file; everything after this uses index 2.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Komi10_kojo50
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Komi_kojo[3];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Komi_kojo[3] = value;
            }
        }

        //旧３

        public decimal mKzSirKzUrg_Nuki3_kojo70
        {
            // From here on the kojo70 suffix selects index 2 instead of 3, so these accessors need
            // arrays of at least three entries. In this file the Percent3 entry is reached only
            // through kojo70 properties.
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Nuki_kojo[2];
            }
            set
            {
                // Example: setting this to 700m writes mKzSirKzUrg_Nuki_kojo[2] of the Percent3
                // entry; cell 3 of that array keeps its value and no property here reads it.
                details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Nuki_kojo[2] = value;
            }
        }
        public decimal mKzSirKzUrg_Zei3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Zei_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Zei_kojo[2] = value;
            }
        }
        public decimal mKzSirKzUrg_Komi3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Komi_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Komi_kojo[2] = value;
            }
        }

        /// <summary>
        /// The mKzSirHKzUrg arrays on the Percent3 entry at index 2, separate from the mKzSirKzUrg
        /// triple above.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Nuki_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Nuki_kojo[2] = value;
            }
        }

        public decimal mKzSirHKzUrg_Zei3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Zei_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Zei_kojo[2] = value;
            }
        }

        public decimal mKzSirHKzUrg_Komi3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Komi_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Komi_kojo[2] = value;
            }
        }

        /// <summary>
        /// The mKzSirKyoUrg arrays on the Percent3 entry; as with every accessor here, the stored
        /// value is not checked against the matching Nuki or Komi cell.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Nuki_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Nuki_kojo[2] = value;
            }
        }

        public decimal mKzSirKyoUrg_Zei3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Zei_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Zei_kojo[2] = value;
            }
        }

        public decimal mKzSirKyoUrg_Komi3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Komi_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Komi_kojo[2] = value;
            }
        }

        /// <summary>
        /// The mKzSirHenKzUrg arrays on the Percent3 entry, index 2.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Nuki_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Nuki_kojo[2] = value;
            }
        }
        public decimal mKzSirHenKzUrg_Zei3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Zei_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Zei_kojo[2] = value;
            }
        }
        public decimal mKzSirHenKzUrg_Komi3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Komi_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Komi_kojo[2] = value;
            }
        }

        /// <summary>
        /// The mKzSirHenHKzUrg arrays on the Percent3 entry; the Hen and H segments must both
        /// appear in the array name for the accessor to reach this family.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Nuki_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Nuki_kojo[2] = value;
            }
        }
        public decimal mKzSirHenHKzUrg_Zei3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Zei_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Zei_kojo[2] = value;
            }
        }
        public decimal mKzSirHenHKzUrg_Komi3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Komi_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Komi_kojo[2] = value;
            }
        }

        /// <summary>
        /// The mKzSirHenKyoUrg arrays on the Percent3 entry at index 2.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Nuki_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Nuki_kojo[2] = value;
            }
        }
        public decimal mKzSirHenKyoUrg_Zei3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Zei_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Zei_kojo[2] = value;
            }
        }
        /// <summary>
        /// Last Percent3 accessor; all Percent3 properties in this file use index 2.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Komi3_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Komi_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Komi_kojo[2] = value;
            }
        }

        //旧５
        public decimal mKzSirKzUrg_Nuki5_kojo70
        {
            // These Percent5 kojo70 accessors share the Percent5 entry with
            // mKzSirHenKyoUrg_Komi5_kojo50 at the top; a kojo50 and a kojo70 property on the same
            // array would touch the neighbouring cells 3 and 2, never the same cell.
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Nuki_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Nuki_kojo[2] = value;
            }
        }
        public decimal mKzSirKzUrg_Zei5_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Zei_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Zei_kojo[2] = value;
            }
        }
        public decimal mKzSirKzUrg_Komi5_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Komi_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirKzUrg_Komi_kojo[2] = value;
            }
        }

        /// <summary>
        /// The mKzSirHKzUrg arrays on the Percent5 entry at index 2, distinct from the Percent3
        /// cells with the same array name.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki5_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Nuki_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Nuki_kojo[2] = value;
            }
        }

        public decimal mKzSirHKzUrg_Zei5_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Zei_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Zei_kojo[2] = value;
            }
        }

        public decimal mKzSirHKzUrg_Komi5_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Komi_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirHKzUrg_Komi_kojo[2] = value;
            }
        }

        /// <summary>
        /// The mKzSirKyoUrg arrays on the Percent5 entry; the getter returns the stored decimal as
        /// is and the setter accepts any decimal.
        /// </summary>
        public decimal mKzSirKyoUrg_Nuki5_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Nuki_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Nuki_kojo[2] = value;
            }
        }

        public decimal mKzSirKyoUrg_Zei5_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Zei_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Zei_kojo[2] = value;
            }
        }

        public decimal mKzSirKyoUrg_Komi5_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Komi_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirKyoUrg_Komi_kojo[2] = value;
            }
        }

        /// <summary>
        /// The mKzSirHenKzUrg arrays on the Percent5 entry at index 2.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki5_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Nuki_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Nuki_kojo[2] = value;
            }
        }
        public decimal mKzSirHenKzUrg_Zei5_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Zei_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Zei_kojo[2] = value;
            }
        }
        public decimal mKzSirHenKzUrg_Komi5_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Komi_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Komi_kojo[2] = value;
            }
        }

        /// <summary>
        /// The mKzSirHenHKzUrg arrays on the Percent5 entry; writes stay within index 2 of each
        /// array.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki5_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Nuki_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Nuki_kojo[2] = value;
            }
        }
        public decimal mKzSirHenHKzUrg_Zei5_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Zei_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Zei_kojo[2] = value;
            }
        }
        public decimal mKzSirHenHKzUrg_Komi5_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Komi_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Komi_kojo[2] = value;
            }
        }

        /// <summary>
        /// Reads index 2 of mKzSirHenKyoUrg_Nuki_kojo, a different array from the
        /// mKzSirHenKyoUrg_Komi_kojo cell at index 3 used by mKzSirHenKyoUrg_Komi5_kojo50.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Nuki5_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Nuki_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Nuki_kojo[2] = value;
            }
        }
        /// <summary>
        /// Last accessor in the file; like the rest of the Percent5 kojo70 block it reads and
        /// writes index 2 of the Percent5 entry's array.
        /// </summary>
        public decimal mKzSirHenKyoUrg_Zei5_kojo70
        {
            get
            {
                return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Zei_kojo[2];
            }
            set
            {
                details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Zei_kojo[2] = value;
            }
        }
    }
}
