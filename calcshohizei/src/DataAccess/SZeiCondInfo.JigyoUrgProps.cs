/*
 * Exposes members of the per-rate entries in details as flat Decimal properties on SZeiCondInfo,
 * so a caller can read or write one figure by a single member name instead of indexing details
 * itself. The properties store nothing themselves: each getter reads, and each setter writes, one
 * member of the entry that details returns for a fixed S_SIWAKE.TaxRate key. The trailing suffix
 * of a name (3, 10, 8K, 8 or 5) picks the key, and the stem before it picks the member, so the
 * flat property and the detail entry show the same value. The properties are grouped by key, and
 * within a group by numbered stem, each stem having _Nuki, _Zei and _Komi variants.
 */
using System;

namespace calcshohizei.DataAccess
{
    public partial class SZeiCondInfo : ICloneable
    {
        /// <summary>
        /// Percent3 group for the mKzUrg stems 3 to 6. All twelve getters and setters index details
        /// with S_SIWAKE.TaxRate.Percent3, so they read and write members of one shared entry.
        /// Writing mKzUrg3_Nuki3 = 1000 sets details[Percent3].mKzUrg3_Nuki to 1000, and a later
        /// read through either spelling returns 1000.
        /// </summary>
        public Decimal mKzUrg3_Nuki3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrg3_Nuki; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrg3_Nuki = value; }
        /// <summary>
        /// The key in get and set must stay identical. If only one of them were edited to another
        /// rate, a value written here would land in one entry and be read back from another.
        /// </summary>
        public Decimal mKzUrg3_Zei3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrg3_Zei; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrg3_Zei = value; }
        /// <summary>
        /// Nuki, Zei and Komi of the same stem are separate members with no link in this code.
        /// Setting one never recomputes the other two, so any relation among them has to be kept by
        /// whoever assigns them.
        /// </summary>
        public Decimal mKzUrg3_Komi3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrg3_Komi; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrg3_Komi = value; }
        /// <summary>
        /// Each access evaluates details[key] afresh rather than caching the entry. If the entry
        /// stored under Percent3 is replaced, these properties follow the new entry at once.
        /// </summary>
        public Decimal mKzUrg4_Nuki3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrg4_Nuki; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrg4_Nuki = value; }
        public Decimal mKzUrg4_Zei3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrg4_Zei; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrg4_Zei = value; }
        public Decimal mKzUrg4_Komi3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrg4_Komi; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrg4_Komi = value; }
        public Decimal mKzUrg5_Nuki3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrg5_Nuki; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrg5_Nuki = value; }
        public Decimal mKzUrg5_Zei3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrg5_Zei; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrg5_Zei = value; }
        public Decimal mKzUrg5_Komi3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrg5_Komi; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrg5_Komi = value; }
        public Decimal mKzUrg6_Nuki3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrg6_Nuki; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrg6_Nuki = value; }
        public Decimal mKzUrg6_Zei3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrg6_Zei; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrg6_Zei = value; }
        /// <summary>
        /// Last Percent3 property with an mKzUrg stem. The Percent3 mKzUrgHen properties further
        /// down also index Percent3, so they reach this same entry.
        /// </summary>
        public Decimal mKzUrg6_Komi3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrg6_Komi; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrg6_Komi = value; }

        /// <summary>
        /// Percent10 group for stems 1 to 6: eighteen properties, all bound to
        /// details[S_SIWAKE.TaxRate.Percent10]. This group starts at stem 1, while the Percent3
        /// group above starts at stem 3, so the set of flat names differs from key to key.
        /// </summary>
        public Decimal mKzUrg1_Nuki10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg1_Nuki; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg1_Nuki = value; }
        /// <summary>
        /// For example, assigning 80 to mKzUrg1_Zei10 stores 80 in details[Percent10].mKzUrg1_Zei.
        /// mKzUrg1_Nuki10 and mKzUrg1_Komi10 keep whatever they held before.
        /// </summary>
        public Decimal mKzUrg1_Zei10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg1_Zei; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg1_Zei = value; }
        public Decimal mKzUrg1_Komi10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg1_Komi; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg1_Komi = value; }
        public Decimal mKzUrg2_Nuki10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg2_Nuki; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg2_Nuki = value; }
        public Decimal mKzUrg2_Zei10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg2_Zei; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg2_Zei = value; }
        public Decimal mKzUrg2_Komi10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg2_Komi; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg2_Komi = value; }
        public Decimal mKzUrg3_Nuki10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg3_Nuki; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg3_Nuki = value; }
        public Decimal mKzUrg3_Zei10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg3_Zei; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg3_Zei = value; }
        public Decimal mKzUrg3_Komi10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg3_Komi; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg3_Komi = value; }
        public Decimal mKzUrg4_Nuki10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg4_Nuki; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg4_Nuki = value; }
        public Decimal mKzUrg4_Zei10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg4_Zei; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg4_Zei = value; }
        public Decimal mKzUrg4_Komi10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg4_Komi; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg4_Komi = value; }
        public Decimal mKzUrg5_Nuki10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg5_Nuki; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg5_Nuki = value; }
        public Decimal mKzUrg5_Zei10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg5_Zei; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg5_Zei = value; }
        public Decimal mKzUrg5_Komi10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg5_Komi; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg5_Komi = value; }
        public Decimal mKzUrg6_Nuki10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg6_Nuki; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg6_Nuki = value; }
        public Decimal mKzUrg6_Zei10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg6_Zei; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg6_Zei = value; }
        /// <summary>
        /// The properties hold no state of their own, so copying a SZeiCondInfo copies these
        /// figures only as far as the details entries themselves are copied. Two objects that share
        /// one entry see each other's writes through these properties.
        /// </summary>
        public Decimal mKzUrg6_Komi10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrg6_Komi; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrg6_Komi = value; }

        /// <summary>
        /// Percent8K group for stems 1 to 6. It uses the same member names as the Percent10 group
        /// but is indexed with S_SIWAKE.TaxRate.Percent8K. So mKzUrg1_Nuki8K and mKzUrg1_Nuki10
        /// read the same member name from entries stored under two different key names.
        /// </summary>
        public Decimal mKzUrg1_Nuki8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg1_Nuki; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg1_Nuki = value; }
        public Decimal mKzUrg1_Zei8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg1_Zei; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg1_Zei = value; }
        public Decimal mKzUrg1_Komi8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg1_Komi; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg1_Komi = value; }
        public Decimal mKzUrg2_Nuki8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg2_Nuki; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg2_Nuki = value; }
        public Decimal mKzUrg2_Zei8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg2_Zei; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg2_Zei = value; }
        public Decimal mKzUrg2_Komi8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg2_Komi; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg2_Komi = value; }
        public Decimal mKzUrg3_Nuki8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg3_Nuki; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg3_Nuki = value; }
        public Decimal mKzUrg3_Zei8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg3_Zei; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg3_Zei = value; }
        public Decimal mKzUrg3_Komi8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg3_Komi; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg3_Komi = value; }
        public Decimal mKzUrg4_Nuki8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg4_Nuki; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg4_Nuki = value; }
        public Decimal mKzUrg4_Zei8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg4_Zei; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg4_Zei = value; }
        public Decimal mKzUrg4_Komi8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg4_Komi; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg4_Komi = value; }
        public Decimal mKzUrg5_Nuki8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg5_Nuki; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg5_Nuki = value; }
        public Decimal mKzUrg5_Zei8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg5_Zei; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg5_Zei = value; }
        public Decimal mKzUrg5_Komi8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg5_Komi; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg5_Komi = value; }
        public Decimal mKzUrg6_Nuki8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg6_Nuki; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg6_Nuki = value; }
        public Decimal mKzUrg6_Zei8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg6_Zei; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg6_Zei = value; }
        /// <summary>
        /// Last mKzUrg property for Percent8K. The groups that follow switch the member stem to
        /// mKzUrgHen and use a different set of keys.
        /// </summary>
        public Decimal mKzUrg6_Komi8K { get => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg6_Komi; set => details[S_SIWAKE.TaxRate.Percent8K].mKzUrg6_Komi = value; }

        /// <summary>
        /// Percent8 group for the mKzUrgHen stems 1 to 6: eighteen properties bound to
        /// details[S_SIWAKE.TaxRate.Percent8]. The key here is Percent8, not the Percent8K used
        /// above, so an 8 suffix and an 8K suffix name different keys. When copying a line between
        /// groups, change the suffix and both keys together.
        /// </summary>
        public Decimal mKzUrgHen1_Nuki8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen1_Nuki; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen1_Nuki = value; }
        public Decimal mKzUrgHen1_Zei8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen1_Zei; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen1_Zei = value; }
        public Decimal mKzUrgHen1_Komi8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen1_Komi; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen1_Komi = value; }
        /// <summary>
        /// Each mKzUrgHen member is a separate member of the entry from its mKzUrg counterpart. In
        /// this code, setting mKzUrgHen2_Nuki8 leaves every mKzUrg value on the same entry as it
        /// was.
        /// </summary>
        public Decimal mKzUrgHen2_Nuki8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen2_Nuki; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen2_Nuki = value; }
        public Decimal mKzUrgHen2_Zei8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen2_Zei; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen2_Zei = value; }
        public Decimal mKzUrgHen2_Komi8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen2_Komi; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen2_Komi = value; }
        public Decimal mKzUrgHen3_Nuki8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen3_Nuki; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen3_Nuki = value; }
        public Decimal mKzUrgHen3_Zei8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen3_Zei; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen3_Zei = value; }
        public Decimal mKzUrgHen3_Komi8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen3_Komi; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen3_Komi = value; }
        public Decimal mKzUrgHen4_Nuki8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen4_Nuki; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen4_Nuki = value; }
        public Decimal mKzUrgHen4_Zei8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen4_Zei; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen4_Zei = value; }
        public Decimal mKzUrgHen4_Komi8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen4_Komi; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen4_Komi = value; }
        public Decimal mKzUrgHen5_Nuki8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen5_Nuki; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen5_Nuki = value; }
        public Decimal mKzUrgHen5_Zei8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen5_Zei; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen5_Zei = value; }
        public Decimal mKzUrgHen5_Komi8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen5_Komi; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen5_Komi = value; }
        public Decimal mKzUrgHen6_Nuki8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen6_Nuki; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen6_Nuki = value; }
        public Decimal mKzUrgHen6_Zei8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen6_Zei; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen6_Zei = value; }
        /// <summary>
        /// Last Percent8 property. Like every setter here, it assigns the value as given with no
        /// check, so zero or negative amounts pass straight into the entry.
        /// </summary>
        public Decimal mKzUrgHen6_Komi8 { get => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen6_Komi; set => details[S_SIWAKE.TaxRate.Percent8].mKzUrgHen6_Komi = value; }

        /// <summary>
        /// Percent5 group for the mKzUrgHen stems 1 to 6, all bound to
        /// details[S_SIWAKE.TaxRate.Percent5]. It mirrors the Percent8 group line for line, with
        /// only the suffix and the key changed.
        /// </summary>
        public Decimal mKzUrgHen1_Nuki5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen1_Nuki; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen1_Nuki = value; }
        public Decimal mKzUrgHen1_Zei5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen1_Zei; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen1_Zei = value; }
        public Decimal mKzUrgHen1_Komi5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen1_Komi; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen1_Komi = value; }
        public Decimal mKzUrgHen2_Nuki5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen2_Nuki; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen2_Nuki = value; }
        public Decimal mKzUrgHen2_Zei5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen2_Zei; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen2_Zei = value; }
        public Decimal mKzUrgHen2_Komi5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen2_Komi; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen2_Komi = value; }
        /// <summary>
        /// For example, mKzUrgHen3_Zei5 = 250 writes 250 to details[Percent5].mKzUrgHen3_Zei.
        /// mKzUrgHen3_Zei8 still returns whatever value the entry under Percent8 holds.
        /// </summary>
        public Decimal mKzUrgHen3_Nuki5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen3_Nuki; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen3_Nuki = value; }
        public Decimal mKzUrgHen3_Zei5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen3_Zei; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen3_Zei = value; }
        public Decimal mKzUrgHen3_Komi5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen3_Komi; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen3_Komi = value; }
        public Decimal mKzUrgHen4_Nuki5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen4_Nuki; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen4_Nuki = value; }
        public Decimal mKzUrgHen4_Zei5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen4_Zei; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen4_Zei = value; }
        public Decimal mKzUrgHen4_Komi5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen4_Komi; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen4_Komi = value; }
        public Decimal mKzUrgHen5_Nuki5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen5_Nuki; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen5_Nuki = value; }
        public Decimal mKzUrgHen5_Zei5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen5_Zei; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen5_Zei = value; }
        public Decimal mKzUrgHen5_Komi5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen5_Komi; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen5_Komi = value; }
        public Decimal mKzUrgHen6_Nuki5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen6_Nuki; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen6_Nuki = value; }
        public Decimal mKzUrgHen6_Zei5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen6_Zei; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen6_Zei = value; }
        public Decimal mKzUrgHen6_Komi5 { get => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen6_Komi; set => details[S_SIWAKE.TaxRate.Percent5].mKzUrgHen6_Komi = value; }

        /// <summary>
        /// Percent3 group for the mKzUrgHen stems 1 to 6. It indexes the same Percent3 entry as the
        /// mKzUrg group at the top, so that entry is written through two independent sets of flat
        /// names. mKzUrgHen3_Nuki3 and mKzUrg3_Nuki3 address different members of that one entry.
        /// </summary>
        public Decimal mKzUrgHen1_Nuki3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen1_Nuki; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen1_Nuki = value; }
        public Decimal mKzUrgHen1_Zei3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen1_Zei; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen1_Zei = value; }
        public Decimal mKzUrgHen1_Komi3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen1_Komi; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen1_Komi = value; }
        public Decimal mKzUrgHen2_Nuki3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen2_Nuki; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen2_Nuki = value; }
        public Decimal mKzUrgHen2_Zei3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen2_Zei; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen2_Zei = value; }
        public Decimal mKzUrgHen2_Komi3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen2_Komi; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen2_Komi = value; }
        public Decimal mKzUrgHen3_Nuki3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen3_Nuki; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen3_Nuki = value; }
        public Decimal mKzUrgHen3_Zei3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen3_Zei; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen3_Zei = value; }
        /// <summary>
        /// The key is repeated in every getter and setter rather than shared through a helper. A
        /// rate rename must therefore touch both halves of each line, or a get and a set on the
        /// same name will diverge.
        /// </summary>
        public Decimal mKzUrgHen3_Komi3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen3_Komi; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen3_Komi = value; }
        public Decimal mKzUrgHen4_Nuki3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen4_Nuki; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen4_Nuki = value; }
        public Decimal mKzUrgHen4_Zei3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen4_Zei; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen4_Zei = value; }
        public Decimal mKzUrgHen4_Komi3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen4_Komi; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen4_Komi = value; }
        public Decimal mKzUrgHen5_Nuki3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen5_Nuki; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen5_Nuki = value; }
        public Decimal mKzUrgHen5_Zei3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen5_Zei; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen5_Zei = value; }
        public Decimal mKzUrgHen5_Komi3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen5_Komi; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen5_Komi = value; }
        public Decimal mKzUrgHen6_Nuki3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen6_Nuki; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen6_Nuki = value; }
        public Decimal mKzUrgHen6_Zei3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen6_Zei; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen6_Zei = value; }
        /// <summary>
        /// Last Percent3 property. Thirty properties in this file now route to the Percent3 entry:
        /// twelve mKzUrg and eighteen mKzUrgHen.
        /// </summary>
        public Decimal mKzUrgHen6_Komi3 { get => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen6_Komi; set => details[S_SIWAKE.TaxRate.Percent3].mKzUrgHen6_Komi = value; }

        /// <summary>
        /// Percent10 group for mKzUrgHen stems 1 to 4, bound to
        /// details[S_SIWAKE.TaxRate.Percent10]. This is the same entry the Percent10 mKzUrg group
        /// above uses, under different member names.
        /// </summary>
        public Decimal mKzUrgHen1_Nuki10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen1_Nuki; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen1_Nuki = value; }
        public Decimal mKzUrgHen1_Zei10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen1_Zei; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen1_Zei = value; }
        public Decimal mKzUrgHen1_Komi10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen1_Komi; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen1_Komi = value; }
        public Decimal mKzUrgHen2_Nuki10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen2_Nuki; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen2_Nuki = value; }
        public Decimal mKzUrgHen2_Zei10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen2_Zei; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen2_Zei = value; }
        public Decimal mKzUrgHen2_Komi10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen2_Komi; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen2_Komi = value; }
        public Decimal mKzUrgHen3_Nuki10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen3_Nuki; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen3_Nuki = value; }
        public Decimal mKzUrgHen3_Zei10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen3_Zei; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen3_Zei = value; }
        public Decimal mKzUrgHen3_Komi10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen3_Komi; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen3_Komi = value; }
        /// <summary>
        /// For example, mKzUrgHen4_Nuki10 = 3000 followed by mKzUrgHen4_Zei10 = 300 sets two
        /// separate members of details[Percent10]. Neither assignment changes the other, and both
        /// values can also be read through details directly.
        /// </summary>
        public Decimal mKzUrgHen4_Nuki10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen4_Nuki; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen4_Nuki = value; }
        /// <summary>
        /// Like every other property here, this one only forwards to details[Percent10]. Reading it
        /// gives the current member value of that entry, not a value captured when the object was
        /// built.
        /// </summary>
        public Decimal mKzUrgHen4_Zei10 { get => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen4_Zei; set => details[S_SIWAKE.TaxRate.Percent10].mKzUrgHen4_Zei = value; }
    }
}
