/*
 * Gives flat decimal access to amounts kept per tax rate: each property reads or writes one member
 * of one entry in details, and the entry is picked by the TaxRate key that matches the suffix of
 * the property name (8, 5, 3, 10 or 8K). None of the properties keeps a value of its own, so
 * details is the only state they share. A write through a property is seen by any code that reads
 * the same entry directly, and the reverse also holds. No arithmetic, rounding or checking happens
 * here, and no call order is needed beyond details giving back an entry for each key used.
 */
using System;
using static calcshohizei.DataAccess.S_SIWAKE;
namespace calcshohizei.DataAccess
{
	public partial class SZeiCondInfo : ICloneable
	{
		/// <summary>
		/// First block on the Percent8 entry. Example: setting mYukaUrg8 to 1000m stores 1000 in
		/// the mYukaUrg member of that entry. mYukaUrg5, mYukaUrg3, mYukaUrg10 and mYukaUrg8K name
		/// the same member but index their own keys, so they stay as they were.
		/// </summary>
		public decimal mYukaUrg8
		{
			// Reads the live member on each call, so a change made directly on
			// details[TaxRate.Percent8] shows up here at once.
			get
			{
				return details[TaxRate.Percent8].mYukaUrg;
			}
			// Stores value exactly as given, with no rounding and no sign or range check; zero and
			// negative amounts are kept as they are.
			set
			{
				details[TaxRate.Percent8].mYukaUrg = value;
			}
		}

		/// <summary>
		/// Kept apart from mYukaUrg8 even though both use the Percent8 entry; writing one never
		/// changes the other.
		/// </summary>
		public decimal mHikazeiUrg8
		{
			get
			{
				return details[TaxRate.Percent8].mHikazeiUrg;
			}
			set
			{
				details[TaxRate.Percent8].mHikazeiUrg = value;
			}
		}

		/// <summary>
		/// The _Nuki, _Zei and _Komi members of a stem are written one at a time and are never
		/// derived from each other in this code. A caller that changes one must set the other two
		/// itself if all three are meant to agree.
		/// </summary>
		public decimal mKazeiUrgHen_Nuki8
		{
			get
			{
				return details[TaxRate.Percent8].mKazeiUrgHen_Nuki;
			}
			set
			{
				details[TaxRate.Percent8].mKazeiUrgHen_Nuki = value;
			}
		}

		/// <summary>
		/// Holds whatever was last written to it; it is not computed from mKazeiUrgHen_Nuki8 or
		/// from any rate.
		/// </summary>
		public decimal mKazeiUrgHen_Zei8
		{
			get
			{
				return details[TaxRate.Percent8].mKazeiUrgHen_Zei;
			}
			set
			{
				details[TaxRate.Percent8].mKazeiUrgHen_Zei = value;
			}
		}

		/// <summary>
		/// Example: setting mKazeiUrgHen_Nuki8 to 500m and then reading this property still returns
		/// the earlier value of the _Komi member, because nothing here adds the _Nuki and _Zei
		/// amounts together.
		/// </summary>
		public decimal mKazeiUrgHen_Komi8
		{
			get
			{
				return details[TaxRate.Percent8].mKazeiUrgHen_Komi;
			}
			set
			{
				details[TaxRate.Percent8].mKazeiUrgHen_Komi = value;
			}
		}

		public decimal mMenzeiUrgHen8
		{
			get
			{
				return details[TaxRate.Percent8].mMenzeiUrgHen;
			}
			set
			{
				details[TaxRate.Percent8].mMenzeiUrgHen = value;
			}
		}

		public decimal mHikazeiUrgHen8
		{
			get
			{
				return details[TaxRate.Percent8].mHikazeiUrgHen;
			}
			set
			{
				details[TaxRate.Percent8].mHikazeiUrgHen = value;
			}
		}

		/// <summary>
		/// Ends the first Percent8 block. The next block moves to the Percent5 key and begins with
		/// _Nuki, _Zei and _Komi members for the plain stem mKazeiUrg and with mMenzeiUrg, which
		/// come before the members seen above.
		/// </summary>
		public decimal mYusyutsu8
		{
			get
			{
				return details[TaxRate.Percent8].mYusyutsu;
			}
			set
			{
				details[TaxRate.Percent8].mYusyutsu = value;
			}
		}

		/// <summary>
		/// The Percent5 block has thirteen properties: the mKazeiUrg triple, mMenzeiUrg, mYukaUrg,
		/// mHikazeiUrg, the mKazeiUrgHen triple, mMenzeiUrgHen, mHikazeiUrgHen and mYusyutsu. The
		/// Percent3, Percent10 and Percent8K blocks repeat this set in the same order.
		/// </summary>
		public decimal mKazeiUrg_Nuki5
		{
			get
			{
				return details[TaxRate.Percent5].mKazeiUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent5].mKazeiUrg_Nuki = value;
			}
		}

		/// <summary>
		/// Like its _Nuki and _Komi partners at this rate, this is a stored value rather than a
		/// figure worked out from them.
		/// </summary>
		public decimal mKazeiUrg_Zei5
		{
			get
			{
				return details[TaxRate.Percent5].mKazeiUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent5].mKazeiUrg_Zei = value;
			}
		}

		public decimal mKazeiUrg_Komi5
		{
			get
			{
				return details[TaxRate.Percent5].mKazeiUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent5].mKazeiUrg_Komi = value;
			}
		}

		public decimal mMenzeiUrg5
		{
			get
			{
				return details[TaxRate.Percent5].mMenzeiUrg;
			}
			set
			{
				details[TaxRate.Percent5].mMenzeiUrg = value;
			}
		}

		/// <summary>
		/// Same member name as mYukaUrg8 but on the Percent5 entry, so the two can hold different
		/// amounts at the same time.
		/// </summary>
		public decimal mYukaUrg5
		{
			get
			{
				return details[TaxRate.Percent5].mYukaUrg;
			}
			set
			{
				details[TaxRate.Percent5].mYukaUrg = value;
			}
		}

		public decimal mHikazeiUrg5
		{
			get
			{
				return details[TaxRate.Percent5].mHikazeiUrg;
			}
			set
			{
				details[TaxRate.Percent5].mHikazeiUrg = value;
			}
		}

		/// <summary>
		/// Example: writing 200m here changes only details[TaxRate.Percent5].mKazeiUrgHen_Nuki.
		/// mKazeiUrgHen_Nuki8 and mKazeiUrgHen_Nuki3 still return their own values.
		/// </summary>
		public decimal mKazeiUrgHen_Nuki5
		{
			get
			{
				return details[TaxRate.Percent5].mKazeiUrgHen_Nuki;
			}
			set
			{
				details[TaxRate.Percent5].mKazeiUrgHen_Nuki = value;
			}
		}

		public decimal mKazeiUrgHen_Zei5
		{
			get
			{
				return details[TaxRate.Percent5].mKazeiUrgHen_Zei;
			}
			set
			{
				details[TaxRate.Percent5].mKazeiUrgHen_Zei = value;
			}
		}

		public decimal mKazeiUrgHen_Komi5
		{
			get
			{
				return details[TaxRate.Percent5].mKazeiUrgHen_Komi;
			}
			set
			{
				details[TaxRate.Percent5].mKazeiUrgHen_Komi = value;
			}
		}

		public decimal mMenzeiUrgHen5
		{
			get
			{
				return details[TaxRate.Percent5].mMenzeiUrgHen;
			}
			set
			{
				details[TaxRate.Percent5].mMenzeiUrgHen = value;
			}
		}

		public decimal mHikazeiUrgHen5
		{
			get
			{
				return details[TaxRate.Percent5].mHikazeiUrgHen;
			}
			set
			{
				details[TaxRate.Percent5].mHikazeiUrgHen = value;
			}
		}

		/// <summary>
		/// Ends the Percent5 block. Each of its getters and setters uses the same key, so moving a
		/// property between rate blocks means changing the key in both accessors.
		/// </summary>
		public decimal mYusyutsu5
		{
			get
			{
				return details[TaxRate.Percent5].mYusyutsu;
			}
			set
			{
				details[TaxRate.Percent5].mYusyutsu = value;
			}
		}

		/// <summary>
		/// Percent3 block, mapped onto details[TaxRate.Percent3] with the same thirteen member
		/// names as the Percent5 block.
		/// </summary>
		public decimal mKazeiUrg_Nuki3
		{
			get
			{
				return details[TaxRate.Percent3].mKazeiUrg_Nuki;
			}
			// As in the other blocks, the getter and the setter each spell out the key and member
			// separately. Editing only one of them would make reads and writes reach different
			// places.
			set
			{
				details[TaxRate.Percent3].mKazeiUrg_Nuki = value;
			}
		}

		public decimal mKazeiUrg_Zei3
		{
			get
			{
				return details[TaxRate.Percent3].mKazeiUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent3].mKazeiUrg_Zei = value;
			}
		}

		public decimal mKazeiUrg_Komi3
		{
			get
			{
				return details[TaxRate.Percent3].mKazeiUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent3].mKazeiUrg_Komi = value;
			}
		}

		public decimal mMenzeiUrg3
		{
			get
			{
				return details[TaxRate.Percent3].mMenzeiUrg;
			}
			set
			{
				details[TaxRate.Percent3].mMenzeiUrg = value;
			}
		}

		/// <summary>
		/// Reads and writes the mYukaUrg member of the Percent3 entry; no amount from another rate
		/// takes part.
		/// </summary>
		public decimal mYukaUrg3
		{
			get
			{
				return details[TaxRate.Percent3].mYukaUrg;
			}
			set
			{
				details[TaxRate.Percent3].mYukaUrg = value;
			}
		}

		public decimal mHikazeiUrg3
		{
			get
			{
				return details[TaxRate.Percent3].mHikazeiUrg;
			}
			set
			{
				details[TaxRate.Percent3].mHikazeiUrg = value;
			}
		}

		public decimal mKazeiUrgHen_Nuki3
		{
			get
			{
				return details[TaxRate.Percent3].mKazeiUrgHen_Nuki;
			}
			set
			{
				details[TaxRate.Percent3].mKazeiUrgHen_Nuki = value;
			}
		}

		public decimal mKazeiUrgHen_Zei3
		{
			get
			{
				return details[TaxRate.Percent3].mKazeiUrgHen_Zei;
			}
			set
			{
				details[TaxRate.Percent3].mKazeiUrgHen_Zei = value;
			}
		}

		public decimal mKazeiUrgHen_Komi3
		{
			get
			{
				return details[TaxRate.Percent3].mKazeiUrgHen_Komi;
			}
			set
			{
				details[TaxRate.Percent3].mKazeiUrgHen_Komi = value;
			}
		}

		public decimal mMenzeiUrgHen3
		{
			get
			{
				return details[TaxRate.Percent3].mMenzeiUrgHen;
			}
			set
			{
				details[TaxRate.Percent3].mMenzeiUrgHen = value;
			}
		}

		public decimal mHikazeiUrgHen3
		{
			get
			{
				return details[TaxRate.Percent3].mHikazeiUrgHen;
			}
			set
			{
				details[TaxRate.Percent3].mHikazeiUrgHen = value;
			}
		}

		/// <summary>
		/// Ends the Percent3 block. Any total across rates has to be summed by the caller, because
		/// no property here combines entries.
		/// </summary>
		public decimal mYusyutsu3
		{
			get
			{
				return details[TaxRate.Percent3].mYusyutsu;
			}
			set
			{
				details[TaxRate.Percent3].mYusyutsu = value;
			}
		}

		/// <summary>
		/// Percent10 block, mapped onto details[TaxRate.Percent10] in the same member order as the
		/// two blocks before it.
		/// </summary>
		public decimal mKazeiUrg_Nuki10
		{
			get
			{
				return details[TaxRate.Percent10].mKazeiUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent10].mKazeiUrg_Nuki = value;
			}
		}

		/// <summary>
		/// Example: after setting mKazeiUrg_Nuki10 to 1000m, this property still returns its own
		/// stored value. No tax amount is produced from the _Nuki figure.
		/// </summary>
		public decimal mKazeiUrg_Zei10
		{
			get
			{
				return details[TaxRate.Percent10].mKazeiUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent10].mKazeiUrg_Zei = value;
			}
		}

		public decimal mKazeiUrg_Komi10
		{
			get
			{
				return details[TaxRate.Percent10].mKazeiUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent10].mKazeiUrg_Komi = value;
			}
		}

		public decimal mMenzeiUrg10
		{
			get
			{
				return details[TaxRate.Percent10].mMenzeiUrg;
			}
			set
			{
				details[TaxRate.Percent10].mMenzeiUrg = value;
			}
		}

		/// <summary>
		/// Reads and writes only the Percent10 entry. A value written through mYukaUrg8 or
		/// mYukaUrg8K is never seen here.
		/// </summary>
		public decimal mYukaUrg10
		{
			get
			{
				return details[TaxRate.Percent10].mYukaUrg;
			}
			set
			{
				details[TaxRate.Percent10].mYukaUrg = value;
			}
		}

		public decimal mHikazeiUrg10
		{
			get
			{
				return details[TaxRate.Percent10].mHikazeiUrg;
			}
			set
			{
				details[TaxRate.Percent10].mHikazeiUrg = value;
			}
		}

		public decimal mKazeiUrgHen_Nuki10
		{
			get
			{
				return details[TaxRate.Percent10].mKazeiUrgHen_Nuki;
			}
			set
			{
				details[TaxRate.Percent10].mKazeiUrgHen_Nuki = value;
			}
		}

		public decimal mKazeiUrgHen_Zei10
		{
			get
			{
				return details[TaxRate.Percent10].mKazeiUrgHen_Zei;
			}
			set
			{
				details[TaxRate.Percent10].mKazeiUrgHen_Zei = value;
			}
		}

		public decimal mKazeiUrgHen_Komi10
		{
			get
			{
				return details[TaxRate.Percent10].mKazeiUrgHen_Komi;
			}
			set
			{
				details[TaxRate.Percent10].mKazeiUrgHen_Komi = value;
			}
		}

		public decimal mMenzeiUrgHen10
		{
			get
			{
				return details[TaxRate.Percent10].mMenzeiUrgHen;
			}
			set
			{
				details[TaxRate.Percent10].mMenzeiUrgHen = value;
			}
		}

		public decimal mHikazeiUrgHen10
		{
			get
			{
				return details[TaxRate.Percent10].mHikazeiUrgHen;
			}
			set
			{
				details[TaxRate.Percent10].mHikazeiUrgHen = value;
			}
		}

		/// <summary>
		/// Ends the Percent10 block.
		/// </summary>
		public decimal mYusyutsu10
		{
			get
			{
				return details[TaxRate.Percent10].mYusyutsu;
			}
			set
			{
				details[TaxRate.Percent10].mYusyutsu = value;
			}
		}

		/// <summary>
		/// Percent8K is its own key, separate from Percent8. Writing mKazeiUrg_Nuki8K leaves
		/// everything reached through Percent8 unchanged, since the two keys select different
		/// entries.
		/// </summary>
		public decimal mKazeiUrg_Nuki8K
		{
			get
			{
				return details[TaxRate.Percent8K].mKazeiUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent8K].mKazeiUrg_Nuki = value;
			}
		}

		public decimal mKazeiUrg_Zei8K
		{
			get
			{
				return details[TaxRate.Percent8K].mKazeiUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent8K].mKazeiUrg_Zei = value;
			}
		}

		public decimal mKazeiUrg_Komi8K
		{
			get
			{
				return details[TaxRate.Percent8K].mKazeiUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent8K].mKazeiUrg_Komi = value;
			}
		}

		public decimal mMenzeiUrg8K
		{
			get
			{
				return details[TaxRate.Percent8K].mMenzeiUrg;
			}
			set
			{
				details[TaxRate.Percent8K].mMenzeiUrg = value;
			}
		}

		/// <summary>
		/// Example: setting mYukaUrg8K to 300m while mYukaUrg8 holds 1000m leaves mYukaUrg8 at
		/// 1000m, because each property indexes its own key.
		/// </summary>
		public decimal mYukaUrg8K
		{
			get
			{
				return details[TaxRate.Percent8K].mYukaUrg;
			}
			set
			{
				details[TaxRate.Percent8K].mYukaUrg = value;
			}
		}

		public decimal mHikazeiUrg8K
		{
			get
			{
				return details[TaxRate.Percent8K].mHikazeiUrg;
			}
			set
			{
				details[TaxRate.Percent8K].mHikazeiUrg = value;
			}
		}

		public decimal mKazeiUrgHen_Nuki8K
		{
			get
			{
				return details[TaxRate.Percent8K].mKazeiUrgHen_Nuki;
			}
			set
			{
				details[TaxRate.Percent8K].mKazeiUrgHen_Nuki = value;
			}
		}

		public decimal mKazeiUrgHen_Zei8K
		{
			get
			{
				return details[TaxRate.Percent8K].mKazeiUrgHen_Zei;
			}
			set
			{
				details[TaxRate.Percent8K].mKazeiUrgHen_Zei = value;
			}
		}

		public decimal mKazeiUrgHen_Komi8K
		{
			get
			{
				return details[TaxRate.Percent8K].mKazeiUrgHen_Komi;
			}
			set
			{
				details[TaxRate.Percent8K].mKazeiUrgHen_Komi = value;
			}
		}

		public decimal mMenzeiUrgHen8K
		{
			get
			{
				return details[TaxRate.Percent8K].mMenzeiUrgHen;
			}
			set
			{
				details[TaxRate.Percent8K].mMenzeiUrgHen = value;
			}
		}

		public decimal mHikazeiUrgHen8K
		{
			get
			{
				return details[TaxRate.Percent8K].mHikazeiUrgHen;
			}
			set
			{
				details[TaxRate.Percent8K].mHikazeiUrgHen = value;
			}
		}

		/// <summary>
		/// Ends the Percent8K block; the following properties go back to the Percent8 key.
		/// </summary>
		public decimal mYusyutsu8K
		{
			get
			{
				return details[TaxRate.Percent8K].mYusyutsu;
			}
			set
			{
				details[TaxRate.Percent8K].mYusyutsu = value;
			}
		}

		/// <summary>
		/// Second Percent8 block, made of members whose names contain Sir. They index details with
		/// the same Percent8 key as the first block, so both blocks change one entry.
		/// </summary>
		public decimal mKzSirKzUrg_Nuki8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirKzUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirKzUrg_Nuki = value;
			}
		}

		public decimal mKzSirKzUrg_Zei8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirKzUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirKzUrg_Zei = value;
			}
		}

		public decimal mKzSirKzUrg_Komi8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirKzUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirKzUrg_Komi = value;
			}
		}

		/// <summary>
		/// The HKz triple sits next to the Kz and Kyo triples under the same Nuki, Zei and Komi
		/// pattern. All nine members are set one at a time, with no link between them in this code.
		/// </summary>
		public decimal mKzSirHKzUrg_Nuki8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirHKzUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirHKzUrg_Nuki = value;
			}
		}

		public decimal mKzSirHKzUrg_Zei8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirHKzUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirHKzUrg_Zei = value;
			}
		}

		public decimal mKzSirHKzUrg_Komi8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirHKzUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirHKzUrg_Komi = value;
			}
		}

		public decimal mKzSirKyoUrg_Nuki8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirKyoUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirKyoUrg_Nuki = value;
			}
		}

		public decimal mKzSirKyoUrg_Zei8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirKyoUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirKyoUrg_Zei = value;
			}
		}

		public decimal mKzSirKyoUrg_Komi8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirKyoUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirKyoUrg_Komi = value;
			}
		}

		/// <summary>
		/// The YuNyuSir triples follow the KzSir triples and have their own member names, so writes
		/// to one group never reach the other.
		/// </summary>
		public decimal mYuNyuSirKzUrg_Nuki8
		{
			get
			{
				return details[TaxRate.Percent8].mYuNyuSirKzUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent8].mYuNyuSirKzUrg_Nuki = value;
			}
		}

		public decimal mYuNyuSirKzUrg_Zei8
		{
			get
			{
				return details[TaxRate.Percent8].mYuNyuSirKzUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent8].mYuNyuSirKzUrg_Zei = value;
			}
		}

		public decimal mYuNyuSirKzUrg_Komi8
		{
			get
			{
				return details[TaxRate.Percent8].mYuNyuSirKzUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent8].mYuNyuSirKzUrg_Komi = value;
			}
		}

		public decimal mYuNyuSirHKzUrg_Nuki8
		{
			get
			{
				return details[TaxRate.Percent8].mYuNyuSirHKzUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent8].mYuNyuSirHKzUrg_Nuki = value;
			}
		}

		public decimal mYuNyuSirHKzUrg_Zei8
		{
			get
			{
				return details[TaxRate.Percent8].mYuNyuSirHKzUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent8].mYuNyuSirHKzUrg_Zei = value;
			}
		}

		public decimal mYuNyuSirHKzUrg_Komi8
		{
			get
			{
				return details[TaxRate.Percent8].mYuNyuSirHKzUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent8].mYuNyuSirHKzUrg_Komi = value;
			}
		}

		public decimal mYuNyuSirKyoUrg_Nuki8
		{
			get
			{
				return details[TaxRate.Percent8].mYuNyuSirKyoUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent8].mYuNyuSirKyoUrg_Nuki = value;
			}
		}

		public decimal mYuNyuSirKyoUrg_Zei8
		{
			get
			{
				return details[TaxRate.Percent8].mYuNyuSirKyoUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent8].mYuNyuSirKyoUrg_Zei = value;
			}
		}

		public decimal mYuNyuSirKyoUrg_Komi8
		{
			get
			{
				return details[TaxRate.Percent8].mYuNyuSirKyoUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent8].mYuNyuSirKyoUrg_Komi = value;
			}
		}

		/// <summary>
		/// Has only a _Zei form, with no _Nuki or _Komi partner, so it is set and read alone.
		/// </summary>
		public decimal mYuNyuSirTihou_Zei8
		{
			get
			{
				return details[TaxRate.Percent8].mYuNyuSirTihou_Zei;
			}
			set
			{
				details[TaxRate.Percent8].mYuNyuSirTihou_Zei = value;
			}
		}

		/// <summary>
		/// A single amount with no rate-split triple; it is forwarded like the rest to the Percent8
		/// entry.
		/// </summary>
		public decimal mHikazSir8
		{
			get
			{
				return details[TaxRate.Percent8].mHikazSir;
			}
			set
			{
				details[TaxRate.Percent8].mHikazSir = value;
			}
		}

		/// <summary>
		/// The Hen members repeat the Kz, HKz and Kyo triples above under separate member names.
		/// Changing mKzSirKzUrg_Nuki8, for example, leaves mKzSirHenKzUrg_Nuki8 untouched.
		/// </summary>
		public decimal mKzSirHenKzUrg_Nuki8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirHenKzUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirHenKzUrg_Nuki = value;
			}
		}

		public decimal mKzSirHenKzUrg_Zei8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirHenKzUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirHenKzUrg_Zei = value;
			}
		}

		public decimal mKzSirHenKzUrg_Komi8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirHenKzUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirHenKzUrg_Komi = value;
			}
		}

		public decimal mKzSirHenHKzUrg_Nuki8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirHenHKzUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirHenHKzUrg_Nuki = value;
			}
		}

		public decimal mKzSirHenHKzUrg_Zei8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirHenHKzUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirHenHKzUrg_Zei = value;
			}
		}

		public decimal mKzSirHenHKzUrg_Komi8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirHenHKzUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirHenHKzUrg_Komi = value;
			}
		}

		public decimal mKzSirHenKyoUrg_Nuki8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirHenKyoUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirHenKyoUrg_Nuki = value;
			}
		}

		public decimal mKzSirHenKyoUrg_Zei8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirHenKyoUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirHenKyoUrg_Zei = value;
			}
		}

		public decimal mKzSirHenKyoUrg_Komi8
		{
			get
			{
				return details[TaxRate.Percent8].mKzSirHenKyoUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent8].mKzSirHenKyoUrg_Komi = value;
			}
		}

		/// <summary>
		/// These stems put YuNyuSirHen after a Kz, HiKz or Kyo prefix, while the earlier stems put
		/// the prefix after YuNyuSir. Each property names its target member exactly, so a rename
		/// must change the property and the member it reaches together.
		/// </summary>
		public decimal mKzYuNyuSirHen_Nuki8
		{
			get
			{
				return details[TaxRate.Percent8].mKzYuNyuSirHen_Nuki;
			}
			set
			{
				details[TaxRate.Percent8].mKzYuNyuSirHen_Nuki = value;
			}
		}

		public decimal mKzYuNyuSirHen_Zei8
		{
			get
			{
				return details[TaxRate.Percent8].mKzYuNyuSirHen_Zei;
			}
			set
			{
				details[TaxRate.Percent8].mKzYuNyuSirHen_Zei = value;
			}
		}

		public decimal mKzYuNyuSirHen_Komi8
		{
			get
			{
				return details[TaxRate.Percent8].mKzYuNyuSirHen_Komi;
			}
			set
			{
				details[TaxRate.Percent8].mKzYuNyuSirHen_Komi = value;
			}
		}

		public decimal mHiKzYuNyuSirHen_Nuki8
		{
			get
			{
				return details[TaxRate.Percent8].mHiKzYuNyuSirHen_Nuki;
			}
			set
			{
				details[TaxRate.Percent8].mHiKzYuNyuSirHen_Nuki = value;
			}
		}

		public decimal mHiKzYuNyuSirHen_Zei8
		{
			get
			{
				return details[TaxRate.Percent8].mHiKzYuNyuSirHen_Zei;
			}
			set
			{
				details[TaxRate.Percent8].mHiKzYuNyuSirHen_Zei = value;
			}
		}

		public decimal mHiKzYuNyuSirHen_Komi8
		{
			get
			{
				return details[TaxRate.Percent8].mHiKzYuNyuSirHen_Komi;
			}
			set
			{
				details[TaxRate.Percent8].mHiKzYuNyuSirHen_Komi = value;
			}
		}

		public decimal mKyoYuNyuSirHen_Nuki8
		{
			get
			{
				return details[TaxRate.Percent8].mKyoYuNyuSirHen_Nuki;
			}
			set
			{
				details[TaxRate.Percent8].mKyoYuNyuSirHen_Nuki = value;
			}
		}

		public decimal mKyoYuNyuSirHen_Zei8
		{
			get
			{
				return details[TaxRate.Percent8].mKyoYuNyuSirHen_Zei;
			}
			set
			{
				details[TaxRate.Percent8].mKyoYuNyuSirHen_Zei = value;
			}
		}

		public decimal mKyoYuNyuSirHen_Komi8
		{
			get
			{
				return details[TaxRate.Percent8].mKyoYuNyuSirHen_Komi;
			}
			set
			{
				details[TaxRate.Percent8].mKyoYuNyuSirHen_Komi = value;
			}
		}

		/// <summary>
		/// Like mYuNyuSirTihou_Zei8, this has only a _Zei form and closes the second Percent8
		/// block.
		/// </summary>
		public decimal mYuNyuSirHenTihou_Zei8
		{
			get
			{
				return details[TaxRate.Percent8].mYuNyuSirHenTihou_Zei;
			}
			set
			{
				details[TaxRate.Percent8].mYuNyuSirHenTihou_Zei = value;
			}
		}

		/// <summary>
		/// Percent5 block of Sir members: the Kz, HKz and Kyo triples, then the YuNyu Kz and HKz
		/// triples. They use the same member names as at Percent8 but reach the Percent5 entry.
		/// </summary>
		public decimal mKzSirKzUrg_Nuki5
		{
			get
			{
				return details[TaxRate.Percent5].mKzSirKzUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent5].mKzSirKzUrg_Nuki = value;
			}
		}

		public decimal mKzSirKzUrg_Zei5
		{
			get
			{
				return details[TaxRate.Percent5].mKzSirKzUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent5].mKzSirKzUrg_Zei = value;
			}
		}

		public decimal mKzSirKzUrg_Komi5
		{
			get
			{
				return details[TaxRate.Percent5].mKzSirKzUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent5].mKzSirKzUrg_Komi = value;
			}
		}

		public decimal mKzSirHKzUrg_Nuki5
		{
			get
			{
				return details[TaxRate.Percent5].mKzSirHKzUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent5].mKzSirHKzUrg_Nuki = value;
			}
		}

		public decimal mKzSirHKzUrg_Zei5
		{
			get
			{
				return details[TaxRate.Percent5].mKzSirHKzUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent5].mKzSirHKzUrg_Zei = value;
			}
		}

		public decimal mKzSirHKzUrg_Komi5
		{
			get
			{
				return details[TaxRate.Percent5].mKzSirHKzUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent5].mKzSirHKzUrg_Komi = value;
			}
		}

		/// <summary>
		/// Example: setting mKzSirKyoUrg_Nuki8 to 400m leaves this property unchanged, because the
		/// Percent5 entry keeps its own copy of the member.
		/// </summary>
		public decimal mKzSirKyoUrg_Nuki5
		{
			get
			{
				return details[TaxRate.Percent5].mKzSirKyoUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent5].mKzSirKyoUrg_Nuki = value;
			}
		}

		public decimal mKzSirKyoUrg_Zei5
		{
			get
			{
				return details[TaxRate.Percent5].mKzSirKyoUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent5].mKzSirKyoUrg_Zei = value;
			}
		}

		public decimal mKzSirKyoUrg_Komi5
		{
			get
			{
				return details[TaxRate.Percent5].mKzSirKyoUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent5].mKzSirKyoUrg_Komi = value;
			}
		}

		public decimal mYuNyuSirKzUrg_Nuki5
		{
			get
			{
				return details[TaxRate.Percent5].mYuNyuSirKzUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent5].mYuNyuSirKzUrg_Nuki = value;
			}
		}

		public decimal mYuNyuSirKzUrg_Zei5
		{
			get
			{
				return details[TaxRate.Percent5].mYuNyuSirKzUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent5].mYuNyuSirKzUrg_Zei = value;
			}
		}

		public decimal mYuNyuSirKzUrg_Komi5
		{
			get
			{
				return details[TaxRate.Percent5].mYuNyuSirKzUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent5].mYuNyuSirKzUrg_Komi = value;
			}
		}

		public decimal mYuNyuSirHKzUrg_Nuki5
		{
			get
			{
				return details[TaxRate.Percent5].mYuNyuSirHKzUrg_Nuki;
			}
			set
			{
				details[TaxRate.Percent5].mYuNyuSirHKzUrg_Nuki = value;
			}
		}

		public decimal mYuNyuSirHKzUrg_Zei5
		{
			get
			{
				return details[TaxRate.Percent5].mYuNyuSirHKzUrg_Zei;
			}
			set
			{
				details[TaxRate.Percent5].mYuNyuSirHKzUrg_Zei = value;
			}
		}

		/// <summary>
		/// Last property in the file. Reading it before anything has been written returns whatever
		/// the Percent5 entry held when it was created, since no default is supplied here.
		/// </summary>
		public decimal mYuNyuSirHKzUrg_Komi5
		{
			get
			{
				return details[TaxRate.Percent5].mYuNyuSirHKzUrg_Komi;
			}
			set
			{
				details[TaxRate.Percent5].mYuNyuSirHKzUrg_Komi = value;
			}
		}
	}
}
