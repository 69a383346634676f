/*
 * Exposes per-tax-rate decimal amounts as flat named properties, each forwarding its get and set
 * to one field on the entry that `details` returns for a fixed S_SIWAKE.TaxRate key. The numeric
 * suffix of a property name picks the key (5 reads Percent5, 3 reads Percent3, 10 reads Percent10,
 * 8K reads Percent8K), and the rest of the name matches the field it touches. The properties hold
 * no backing fields of their own, so every value lives in the `details` entries. Whatever the rest
 * of the class does to those entries, such as filling, replacing or cloning them, is what these
 * properties see. Reads and writes have no required order.
 */
using System;
namespace calcshohizei.DataAccess
{
    public partial class SZeiCondInfo : ICloneable
    {
        //5%
        public decimal mYuNyuSirKyoUrg_Nuki5 { get { return details[S_SIWAKE.TaxRate.Percent5].mYuNyuSirKyoUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent5].mYuNyuSirKyoUrg_Nuki = value; } }
        /// <summary>
        /// Both accessors index `details` with the same key on every call, so a get after a set
        /// returns the value just written. The setter assigns a field through the indexer's result,
        /// so the Percent5 entry itself is changed in place and this property keeps no copy.
        /// </summary>
        public decimal mYuNyuSirKyoUrg_Zei5 { get { return details[S_SIWAKE.TaxRate.Percent5].mYuNyuSirKyoUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent5].mYuNyuSirKyoUrg_Zei = value; } }
        /// <summary>
        /// The _Nuki, _Zei and _Komi accessors of one group are independent. For example, setting
        /// mYuNyuSirKyoUrg_Nuki5 to 1000 and mYuNyuSirKyoUrg_Zei5 to 50 leaves
        /// mYuNyuSirKyoUrg_Komi5 at whatever it held before, because no setter here computes or
        /// checks one field from the others. Any relation among the three has to be kept by the
        /// code that writes them.
        /// </summary>
        public decimal mYuNyuSirKyoUrg_Komi5 { get { return details[S_SIWAKE.TaxRate.Percent5].mYuNyuSirKyoUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent5].mYuNyuSirKyoUrg_Komi = value; } }

        /// <summary>
        /// A Tihou group has only a _Zei field, with no _Nuki or _Komi partner, so it is read and
        /// written on its own.
        /// </summary>
        public decimal mYuNyuSirTihou_Zei5 { get { return details[S_SIWAKE.TaxRate.Percent5].mYuNyuSirTihou_Zei; } set { details[S_SIWAKE.TaxRate.Percent5].mYuNyuSirTihou_Zei = value; } }

        /// <summary>
        /// mHikazSir has no _Nuki/_Zei/_Komi suffix and maps to a single field per rate. This
        /// accessor touches only the Percent5 entry, so an amount at rate 3 or 10 must go through
        /// mHikazSir3 or mHikazSir10.
        /// </summary>
        public decimal mHikazSir5 { get { return details[S_SIWAKE.TaxRate.Percent5].mHikazSir; } set { details[S_SIWAKE.TaxRate.Percent5].mHikazSir = value; } }

        /// <summary>
        /// Hen groups use the same triple pattern as the groups without Hen but map to their own
        /// fields, so writing a Hen value never changes the similarly named non-Hen field on the
        /// same entry.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki5 { get { return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Nuki = value; } }
        public decimal mKzSirHenKzUrg_Zei5 { get { return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Zei = value; } }
        public decimal mKzSirHenKzUrg_Komi5 { get { return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKzUrg_Komi = value; } }

        /// <summary>
        /// The KzUrg, HKzUrg and KyoUrg variants under one prefix are three separate triples.
        /// Picking the wrong variant writes into a different field with no error, since every
        /// accessor is the same kind of plain decimal assignment.
        /// </summary>
        public decimal mKzSirHenHKzUrg_Nuki5 { get { return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Nuki = value; } }
        public decimal mKzSirHenHKzUrg_Zei5 { get { return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Zei = value; } }
        public decimal mKzSirHenHKzUrg_Komi5 { get { return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent5].mKzSirHenHKzUrg_Komi = value; } }
        public decimal mKzSirHenKyoUrg_Nuki5 { get { return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Nuki = value; } }
        public decimal mKzSirHenKyoUrg_Zei5 { get { return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Zei = value; } }
        public decimal mKzSirHenKyoUrg_Komi5 { get { return details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent5].mKzSirHenKyoUrg_Komi = value; } }

        /// <summary>
        /// Each getter and setter pair names the same field, so a value round-trips unchanged; keep
        /// that pairing when adding or editing a line.
        /// </summary>
        public decimal mKzYuNyuSirHen_Nuki5 { get { return details[S_SIWAKE.TaxRate.Percent5].mKzYuNyuSirHen_Nuki; } set { details[S_SIWAKE.TaxRate.Percent5].mKzYuNyuSirHen_Nuki = value; } }
        public decimal mKzYuNyuSirHen_Zei5 { get { return details[S_SIWAKE.TaxRate.Percent5].mKzYuNyuSirHen_Zei; } set { details[S_SIWAKE.TaxRate.Percent5].mKzYuNyuSirHen_Zei = value; } }
        public decimal mKzYuNyuSirHen_Komi5 { get { return details[S_SIWAKE.TaxRate.Percent5].mKzYuNyuSirHen_Komi; } set { details[S_SIWAKE.TaxRate.Percent5].mKzYuNyuSirHen_Komi = value; } }

        /// <summary>
        /// The HiKz group below sits between the Kz and Kyo groups and follows the same pattern,
        /// touching only its own three fields on the Percent5 entry.
        /// </summary>
        public decimal mHiKzYuNyuSirHen_Nuki5 { get { return details[S_SIWAKE.TaxRate.Percent5].mHiKzYuNyuSirHen_Nuki; } set { details[S_SIWAKE.TaxRate.Percent5].mHiKzYuNyuSirHen_Nuki = value; } }
        public decimal mHiKzYuNyuSirHen_Zei5 { get { return details[S_SIWAKE.TaxRate.Percent5].mHiKzYuNyuSirHen_Zei; } set { details[S_SIWAKE.TaxRate.Percent5].mHiKzYuNyuSirHen_Zei = value; } }
        public decimal mHiKzYuNyuSirHen_Komi5 { get { return details[S_SIWAKE.TaxRate.Percent5].mHiKzYuNyuSirHen_Komi; } set { details[S_SIWAKE.TaxRate.Percent5].mHiKzYuNyuSirHen_Komi = value; } }

        /// <summary>
        /// Values are decimal and pass straight through, so no rounding happens here. For example,
        /// 1234.5 set on mKyoYuNyuSirHen_Nuki5 reads back as 1234.5.
        /// </summary>
        public decimal mKyoYuNyuSirHen_Nuki5 { get { return details[S_SIWAKE.TaxRate.Percent5].mKyoYuNyuSirHen_Nuki; } set { details[S_SIWAKE.TaxRate.Percent5].mKyoYuNyuSirHen_Nuki = value; } }
        public decimal mKyoYuNyuSirHen_Zei5 { get { return details[S_SIWAKE.TaxRate.Percent5].mKyoYuNyuSirHen_Zei; } set { details[S_SIWAKE.TaxRate.Percent5].mKyoYuNyuSirHen_Zei = value; } }
        public decimal mKyoYuNyuSirHen_Komi5 { get { return details[S_SIWAKE.TaxRate.Percent5].mKyoYuNyuSirHen_Komi; } set { details[S_SIWAKE.TaxRate.Percent5].mKyoYuNyuSirHen_Komi = value; } }

        /// <summary>
        /// Like mYuNyuSirTihou_Zei5, the Hen Tihou group has only a _Zei field. This is the last
        /// Percent5 accessor in the file.
        /// </summary>
        public decimal mYuNyuSirHenTihou_Zei5 { get { return details[S_SIWAKE.TaxRate.Percent5].mYuNyuSirHenTihou_Zei; } set { details[S_SIWAKE.TaxRate.Percent5].mYuNyuSirHenTihou_Zei = value; } }
        //3%
        public decimal mKzSirKzUrg_Nuki3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Nuki = value; } }
        /// <summary>
        /// The 3% block adds the KzSirKzUrg, KzSirHKzUrg, KzSirKyoUrg, YuNyuSirKzUrg and
        /// YuNyuSirHKzUrg triples, which the 5% block above does not expose. From this file, the
        /// Percent5 entry's copies of those fields can be reached only through `details` directly.
        /// </summary>
        public decimal mKzSirKzUrg_Zei3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Zei = value; } }
        public decimal mKzSirKzUrg_Komi3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirKzUrg_Komi = value; } }

        /// <summary>
        /// Every accessor in this block passes Percent3 as the key, so all of them read and write
        /// one shared entry; only the field name changes from line to line.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Nuki = value; } }
        public decimal mKzSirHKzUrg_Zei3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Zei = value; } }
        public decimal mKzSirHKzUrg_Komi3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirHKzUrg_Komi = value; } }

        public decimal mKzSirKyoUrg_Nuki3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Nuki = value; } }
        public decimal mKzSirKyoUrg_Zei3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Zei = value; } }
        public decimal mKzSirKyoUrg_Komi3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirKyoUrg_Komi = value; } }

        /// <summary>
        /// The YuNyuSir triples mirror the KzSir triples above, with separate fields for the KzUrg,
        /// HKzUrg and KyoUrg variants.
        /// </summary>
        public decimal mYuNyuSirKzUrg_Nuki3 { get { return details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirKzUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirKzUrg_Nuki = value; } }
        public decimal mYuNyuSirKzUrg_Zei3 { get { return details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirKzUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirKzUrg_Zei = value; } }
        public decimal mYuNyuSirKzUrg_Komi3 { get { return details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirKzUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirKzUrg_Komi = value; } }

        public decimal mYuNyuSirHKzUrg_Nuki3 { get { return details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirHKzUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirHKzUrg_Nuki = value; } }
        public decimal mYuNyuSirHKzUrg_Zei3 { get { return details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirHKzUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirHKzUrg_Zei = value; } }
        public decimal mYuNyuSirHKzUrg_Komi3 { get { return details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirHKzUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirHKzUrg_Komi = value; } }

        public decimal mYuNyuSirKyoUrg_Nuki3 { get { return details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirKyoUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirKyoUrg_Nuki = value; } }
        public decimal mYuNyuSirKyoUrg_Zei3 { get { return details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirKyoUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirKyoUrg_Zei = value; } }
        public decimal mYuNyuSirKyoUrg_Komi3 { get { return details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirKyoUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirKyoUrg_Komi = value; } }

        /// <summary>
        /// The Percent3 Tihou amount is a single _Zei field, kept apart from the Percent5 and
        /// Percent10 Tihou fields by key.
        /// </summary>
        public decimal mYuNyuSirTihou_Zei3 { get { return details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirTihou_Zei; } set { details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirTihou_Zei = value; } }

        /// <summary>
        /// This reads and writes only the Percent3 entry's mHikazSir. The same field name on other
        /// keys is reached through the other suffixed properties.
        /// </summary>
        public decimal mHikazSir3 { get { return details[S_SIWAKE.TaxRate.Percent3].mHikazSir; } set { details[S_SIWAKE.TaxRate.Percent3].mHikazSir = value; } }

        /// <summary>
        /// The 3% Hen triples follow the same order and pattern as the 5% Hen triples.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Nuki = value; } }
        public decimal mKzSirHenKzUrg_Zei3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Zei = value; } }
        public decimal mKzSirHenKzUrg_Komi3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKzUrg_Komi = value; } }

        public decimal mKzSirHenHKzUrg_Nuki3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Nuki = value; } }
        public decimal mKzSirHenHKzUrg_Zei3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Zei = value; } }
        public decimal mKzSirHenHKzUrg_Komi3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirHenHKzUrg_Komi = value; } }

        public decimal mKzSirHenKyoUrg_Nuki3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Nuki = value; } }
        public decimal mKzSirHenKyoUrg_Zei3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Zei = value; } }
        public decimal mKzSirHenKyoUrg_Komi3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent3].mKzSirHenKyoUrg_Komi = value; } }

        /// <summary>
        /// The YuNyuSirHen groups (Kz, HiKz, Kyo) each keep three independent amounts. Setting one
        /// does not recompute the other two.
        /// </summary>
        public decimal mKzYuNyuSirHen_Nuki3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzYuNyuSirHen_Nuki; } set { details[S_SIWAKE.TaxRate.Percent3].mKzYuNyuSirHen_Nuki = value; } }
        public decimal mKzYuNyuSirHen_Zei3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzYuNyuSirHen_Zei; } set { details[S_SIWAKE.TaxRate.Percent3].mKzYuNyuSirHen_Zei = value; } }
        public decimal mKzYuNyuSirHen_Komi3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKzYuNyuSirHen_Komi; } set { details[S_SIWAKE.TaxRate.Percent3].mKzYuNyuSirHen_Komi = value; } }

        public decimal mHiKzYuNyuSirHen_Nuki3 { get { return details[S_SIWAKE.TaxRate.Percent3].mHiKzYuNyuSirHen_Nuki; } set { details[S_SIWAKE.TaxRate.Percent3].mHiKzYuNyuSirHen_Nuki = value; } }
        public decimal mHiKzYuNyuSirHen_Zei3 { get { return details[S_SIWAKE.TaxRate.Percent3].mHiKzYuNyuSirHen_Zei; } set { details[S_SIWAKE.TaxRate.Percent3].mHiKzYuNyuSirHen_Zei = value; } }
        public decimal mHiKzYuNyuSirHen_Komi3 { get { return details[S_SIWAKE.TaxRate.Percent3].mHiKzYuNyuSirHen_Komi; } set { details[S_SIWAKE.TaxRate.Percent3].mHiKzYuNyuSirHen_Komi = value; } }

        public decimal mKyoYuNyuSirHen_Nuki3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKyoYuNyuSirHen_Nuki; } set { details[S_SIWAKE.TaxRate.Percent3].mKyoYuNyuSirHen_Nuki = value; } }
        public decimal mKyoYuNyuSirHen_Zei3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKyoYuNyuSirHen_Zei; } set { details[S_SIWAKE.TaxRate.Percent3].mKyoYuNyuSirHen_Zei = value; } }
        public decimal mKyoYuNyuSirHen_Komi3 { get { return details[S_SIWAKE.TaxRate.Percent3].mKyoYuNyuSirHen_Komi; } set { details[S_SIWAKE.TaxRate.Percent3].mKyoYuNyuSirHen_Komi = value; } }

        /// <summary>
        /// This is the last Percent3 accessor; the 10% block below lists the same fields in the
        /// same order.
        /// </summary>
        public decimal mYuNyuSirHenTihou_Zei3 { get { return details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirHenTihou_Zei; } set { details[S_SIWAKE.TaxRate.Percent3].mYuNyuSirHenTihou_Zei = value; } }
        //10%
        public decimal mKzSirKzUrg_Nuki10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Nuki = value; } }
        /// <summary>
        /// Rates are kept apart only by the key. Setting mKzSirKzUrg_Zei10 to 800 writes
        /// details[Percent10].mKzSirKzUrg_Zei, while mKzSirKzUrg_Zei3 still returns the Percent3
        /// entry's value, because the two properties differ only in the key they pass to `details`.
        /// </summary>
        public decimal mKzSirKzUrg_Zei10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Zei = value; } }
        public decimal mKzSirKzUrg_Komi10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirKzUrg_Komi = value; } }

        /// <summary>
        /// The 10% block mirrors the 3% block field for field, so a field added to one block
        /// usually needs a matching accessor in the other.
        /// </summary>
        public decimal mKzSirHKzUrg_Nuki10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Nuki = value; } }
        public decimal mKzSirHKzUrg_Zei10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Zei = value; } }
        public decimal mKzSirHKzUrg_Komi10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirHKzUrg_Komi = value; } }

        public decimal mKzSirKyoUrg_Nuki10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Nuki = value; } }
        public decimal mKzSirKyoUrg_Zei10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Zei = value; } }
        public decimal mKzSirKyoUrg_Komi10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirKyoUrg_Komi = value; } }

        /// <summary>
        /// As in the 3% block, the YuNyuSir triples each map to their own three fields on the
        /// Percent10 entry.
        /// </summary>
        public decimal mYuNyuSirKzUrg_Nuki10 { get { return details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirKzUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirKzUrg_Nuki = value; } }
        public decimal mYuNyuSirKzUrg_Zei10 { get { return details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirKzUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirKzUrg_Zei = value; } }
        public decimal mYuNyuSirKzUrg_Komi10 { get { return details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirKzUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirKzUrg_Komi = value; } }

        public decimal mYuNyuSirHKzUrg_Nuki10 { get { return details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirHKzUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirHKzUrg_Nuki = value; } }
        public decimal mYuNyuSirHKzUrg_Zei10 { get { return details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirHKzUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirHKzUrg_Zei = value; } }
        public decimal mYuNyuSirHKzUrg_Komi10 { get { return details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirHKzUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirHKzUrg_Komi = value; } }

        public decimal mYuNyuSirKyoUrg_Nuki10 { get { return details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirKyoUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirKyoUrg_Nuki = value; } }
        public decimal mYuNyuSirKyoUrg_Zei10 { get { return details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirKyoUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirKyoUrg_Zei = value; } }
        public decimal mYuNyuSirKyoUrg_Komi10 { get { return details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirKyoUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirKyoUrg_Komi = value; } }

        /// <summary>
        /// This is the Percent10 Tihou _Zei amount, a lone field with no _Nuki or _Komi partner.
        /// </summary>
        public decimal mYuNyuSirTihou_Zei10 { get { return details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirTihou_Zei; } set { details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirTihou_Zei = value; } }

        /// <summary>
        /// This reads and writes only the Percent10 entry's mHikazSir.
        /// </summary>
        public decimal mHikazSir10 { get { return details[S_SIWAKE.TaxRate.Percent10].mHikazSir; } set { details[S_SIWAKE.TaxRate.Percent10].mHikazSir = value; } }

        /// <summary>
        /// The 10% Hen triples follow; each accessor pair still names the same field in both get
        /// and set.
        /// </summary>
        public decimal mKzSirHenKzUrg_Nuki10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Nuki = value; } }
        public decimal mKzSirHenKzUrg_Zei10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Zei = value; } }
        public decimal mKzSirHenKzUrg_Komi10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKzUrg_Komi = value; } }

        public decimal mKzSirHenHKzUrg_Nuki10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Nuki = value; } }
        public decimal mKzSirHenHKzUrg_Zei10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Zei = value; } }
        public decimal mKzSirHenHKzUrg_Komi10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirHenHKzUrg_Komi = value; } }

        public decimal mKzSirHenKyoUrg_Nuki10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Nuki = value; } }
        public decimal mKzSirHenKyoUrg_Zei10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Zei; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Zei = value; } }
        public decimal mKzSirHenKyoUrg_Komi10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Komi; } set { details[S_SIWAKE.TaxRate.Percent10].mKzSirHenKyoUrg_Komi = value; } }

        /// <summary>
        /// The Kz, HiKz and Kyo YuNyuSirHen groups for Percent10 keep their amounts independent of
        /// the matching Percent3 and Percent5 fields.
        /// </summary>
        public decimal mKzYuNyuSirHen_Nuki10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzYuNyuSirHen_Nuki; } set { details[S_SIWAKE.TaxRate.Percent10].mKzYuNyuSirHen_Nuki = value; } }
        public decimal mKzYuNyuSirHen_Zei10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzYuNyuSirHen_Zei; } set { details[S_SIWAKE.TaxRate.Percent10].mKzYuNyuSirHen_Zei = value; } }
        public decimal mKzYuNyuSirHen_Komi10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKzYuNyuSirHen_Komi; } set { details[S_SIWAKE.TaxRate.Percent10].mKzYuNyuSirHen_Komi = value; } }

        public decimal mHiKzYuNyuSirHen_Nuki10 { get { return details[S_SIWAKE.TaxRate.Percent10].mHiKzYuNyuSirHen_Nuki; } set { details[S_SIWAKE.TaxRate.Percent10].mHiKzYuNyuSirHen_Nuki = value; } }
        public decimal mHiKzYuNyuSirHen_Zei10 { get { return details[S_SIWAKE.TaxRate.Percent10].mHiKzYuNyuSirHen_Zei; } set { details[S_SIWAKE.TaxRate.Percent10].mHiKzYuNyuSirHen_Zei = value; } }
        public decimal mHiKzYuNyuSirHen_Komi10 { get { return details[S_SIWAKE.TaxRate.Percent10].mHiKzYuNyuSirHen_Komi; } set { details[S_SIWAKE.TaxRate.Percent10].mHiKzYuNyuSirHen_Komi = value; } }

        public decimal mKyoYuNyuSirHen_Nuki10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKyoYuNyuSirHen_Nuki; } set { details[S_SIWAKE.TaxRate.Percent10].mKyoYuNyuSirHen_Nuki = value; } }
        public decimal mKyoYuNyuSirHen_Zei10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKyoYuNyuSirHen_Zei; } set { details[S_SIWAKE.TaxRate.Percent10].mKyoYuNyuSirHen_Zei = value; } }
        public decimal mKyoYuNyuSirHen_Komi10 { get { return details[S_SIWAKE.TaxRate.Percent10].mKyoYuNyuSirHen_Komi; } set { details[S_SIWAKE.TaxRate.Percent10].mKyoYuNyuSirHen_Komi = value; } }

        /// <summary>
        /// This is the last Percent10 accessor. The single Percent8K property below it follows the
        /// same forwarding pattern with the Percent8K key.
        /// </summary>
        public decimal mYuNyuSirHenTihou_Zei10 { get { return details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirHenTihou_Zei; } set { details[S_SIWAKE.TaxRate.Percent10].mYuNyuSirHenTihou_Zei = value; } }
        //8kei
        public decimal mKzSirKzUrg_Nuki8K { get { return details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Nuki; } set { details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Nuki = value; } }
    }
}
