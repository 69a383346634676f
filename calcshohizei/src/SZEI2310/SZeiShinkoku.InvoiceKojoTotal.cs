/*
 * Reduces one group of fields on a SZeiCondInfo to a single decimal. The caller passes a selector
 * from 0 to 4, and the selector decides which name part the fields must carry: 3, 5, 8, 8_kei or
 * 10. For the chosen part, the method adds the plain fields and subtracts their matching Hen
 * fields. Within each selector the fields are split by the suffixes kojo80, kojo50, kojo70 and
 * kojo30 into four partial totals, which are merged at the end. The method reads only its
 * argument, keeps no state and writes nothing back to taxInfo, so calls may be repeated in any
 * order.
 */
using calcshohizei.DataAccess;

namespace calcshohizei.SZEI2310
{
    /// <summary>
    /// 消費税申告計算クラス
    /// </summary>
    public partial class SZeiShinkoku : SZeiShinkokuBase
    {
        /// <summary>
        /// 仕入れ税額控除合計を取得する
        /// </summary>
        /// <param name="taxInfo">消費税計算条件</param>
        /// <param name="no">No.</param>
        /// <returns>仕入れ税額控除合計</returns>
        private static decimal GetInvoiceKojoTotal(SZeiCondInfo taxInfo, int no)
        {
            // Holds the kojo30 partial total once a case runs, and is then reused for the final
            // sum. It starts at zero so that a selector matching no case contributes nothing.
            decimal ret = 0;
            // Partial total of the fields ending in kojo80. Like the other three accumulators, it
            // stays zero unless a case assigns it, so an unmatched selector returns 0 rather than
            // failing.
            decimal ret1 = 0;
            // Partial total of the fields ending in kojo50.
            decimal ret2 = 0;
            // Partial total of the fields ending in kojo70.
            decimal ret3 = 0;
            // Each selector reads its own disjoint set of fields, told apart only by the name part
            // between Nuki/Zei/Komi and the kojo suffix. There is no default branch, so a value
            // outside 0 to 4 skips every assignment and the method returns 0 without throwing.
            switch (no)
            {
                // Selector 4 reads the fields whose names carry 10, for example
                // mKzSirKzUrg_Nuki10_kojo80.
                case 4:
                    // Every group has the same shape: nine fields are added and nine are
                    // subtracted. The added ones are the three families KzSirKzUrg, KzSirHKzUrg
                    // and KzSirKyoUrg, each in a Nuki, Zei and Komi form. The subtracted ones are
                    // the same nine names with Hen inserted after Sir. For example, if the nine
                    // added kojo80 fields total 1,200 and the nine Hen fields total 200, ret1
                    // becomes 1,000. Nothing clamps the result, so when the Hen fields are larger
                    // the partial total goes negative and lowers the final sum.
                    ret1 = taxInfo.mKzSirKzUrg_Nuki10_kojo80 + taxInfo.mKzSirKzUrg_Zei10_kojo80 + taxInfo.mKzSirKzUrg_Komi10_kojo80 + taxInfo.mKzSirHKzUrg_Nuki10_kojo80 + taxInfo.mKzSirHKzUrg_Zei10_kojo80 + taxInfo.mKzSirHKzUrg_Komi10_kojo80 + taxInfo.mKzSirKyoUrg_Nuki10_kojo80 + taxInfo.mKzSirKyoUrg_Zei10_kojo80 + taxInfo.mKzSirKyoUrg_Komi10_kojo80
                         - taxInfo.mKzSirHenKzUrg_Nuki10_kojo80 - taxInfo.mKzSirHenKzUrg_Zei10_kojo80 - taxInfo.mKzSirHenKzUrg_Komi10_kojo80 - taxInfo.mKzSirHenHKzUrg_Nuki10_kojo80 - taxInfo.mKzSirHenHKzUrg_Zei10_kojo80 - taxInfo.mKzSirHenHKzUrg_Komi10_kojo80 - taxInfo.mKzSirHenKyoUrg_Nuki10_kojo80 - taxInfo.mKzSirHenKyoUrg_Zei10_kojo80 - taxInfo.mKzSirHenKyoUrg_Komi10_kojo80;
                    // Same nine-plus, nine-minus pattern over the kojo50 fields. A field family
                    // added later has to appear in all four groups of every case, or the selectors
                    // stop being computed alike.
                    ret2 = taxInfo.mKzSirKzUrg_Nuki10_kojo50 + taxInfo.mKzSirKzUrg_Zei10_kojo50 + taxInfo.mKzSirKzUrg_Komi10_kojo50 + taxInfo.mKzSirHKzUrg_Nuki10_kojo50 + taxInfo.mKzSirHKzUrg_Zei10_kojo50 + taxInfo.mKzSirHKzUrg_Komi10_kojo50 + taxInfo.mKzSirKyoUrg_Nuki10_kojo50 + taxInfo.mKzSirKyoUrg_Zei10_kojo50 + taxInfo.mKzSirKyoUrg_Komi10_kojo50
                         - taxInfo.mKzSirHenKzUrg_Nuki10_kojo50 - taxInfo.mKzSirHenKzUrg_Zei10_kojo50 - taxInfo.mKzSirHenKzUrg_Komi10_kojo50 - taxInfo.mKzSirHenHKzUrg_Nuki10_kojo50 - taxInfo.mKzSirHenHKzUrg_Zei10_kojo50 - taxInfo.mKzSirHenHKzUrg_Komi10_kojo50 - taxInfo.mKzSirHenKyoUrg_Nuki10_kojo50 - taxInfo.mKzSirHenKyoUrg_Zei10_kojo50 - taxInfo.mKzSirHenKyoUrg_Komi10_kojo50;
                    // Same pattern over the kojo70 fields, stored in ret3.
                    ret3 = taxInfo.mKzSirKzUrg_Nuki10_kojo70 + taxInfo.mKzSirKzUrg_Zei10_kojo70 + taxInfo.mKzSirKzUrg_Komi10_kojo70 + taxInfo.mKzSirHKzUrg_Nuki10_kojo70 + taxInfo.mKzSirHKzUrg_Zei10_kojo70 + taxInfo.mKzSirHKzUrg_Komi10_kojo70 + taxInfo.mKzSirKyoUrg_Nuki10_kojo70 + taxInfo.mKzSirKyoUrg_Zei10_kojo70 + taxInfo.mKzSirKyoUrg_Komi10_kojo70
                         - taxInfo.mKzSirHenKzUrg_Nuki10_kojo70 - taxInfo.mKzSirHenKzUrg_Zei10_kojo70 - taxInfo.mKzSirHenKzUrg_Komi10_kojo70 - taxInfo.mKzSirHenHKzUrg_Nuki10_kojo70 - taxInfo.mKzSirHenHKzUrg_Zei10_kojo70 - taxInfo.mKzSirHenHKzUrg_Komi10_kojo70 - taxInfo.mKzSirHenKyoUrg_Nuki10_kojo70 - taxInfo.mKzSirHenKyoUrg_Zei10_kojo70 - taxInfo.mKzSirHenKyoUrg_Komi10_kojo70;
                    // The kojo30 group is written straight into ret. The final addition then
                    // combines it with the other three partial totals instead of discarding it.
                    ret = taxInfo.mKzSirKzUrg_Nuki10_kojo30 + taxInfo.mKzSirKzUrg_Zei10_kojo30 + taxInfo.mKzSirKzUrg_Komi10_kojo30 + taxInfo.mKzSirHKzUrg_Nuki10_kojo30 + taxInfo.mKzSirHKzUrg_Zei10_kojo30 + taxInfo.mKzSirHKzUrg_Komi10_kojo30 + taxInfo.mKzSirKyoUrg_Nuki10_kojo30 + taxInfo.mKzSirKyoUrg_Zei10_kojo30 + taxInfo.mKzSirKyoUrg_Komi10_kojo30
                        - taxInfo.mKzSirHenKzUrg_Nuki10_kojo30 - taxInfo.mKzSirHenKzUrg_Zei10_kojo30 - taxInfo.mKzSirHenKzUrg_Komi10_kojo30 - taxInfo.mKzSirHenHKzUrg_Nuki10_kojo30 - taxInfo.mKzSirHenHKzUrg_Zei10_kojo30 - taxInfo.mKzSirHenHKzUrg_Komi10_kojo30 - taxInfo.mKzSirHenKyoUrg_Nuki10_kojo30 - taxInfo.mKzSirHenKyoUrg_Zei10_kojo30 - taxInfo.mKzSirHenKyoUrg_Komi10_kojo30;
                    // C# forbids falling through from a non-empty case, so each break is required
                    // and keeps the selectors from ever mixing fields with different name parts.
                    break;

                // Selector 3 reads the fields whose names carry 8_kei. These are kept separate
                // from the plain 8 fields that selector 2 reads.
                case 3:
                    // Same structure as selector 4's groups, with 10 replaced by 8_kei in each of
                    // the seventy-two field names. Each name must match its counterpart exactly,
                    // and a copy-paste slip here would silently pull in another selector's field.
                    ret1 = taxInfo.mKzSirKzUrg_Nuki8_kei_kojo80 + taxInfo.mKzSirKzUrg_Zei8_kei_kojo80 + taxInfo.mKzSirKzUrg_Komi8_kei_kojo80 + taxInfo.mKzSirHKzUrg_Nuki8_kei_kojo80 + taxInfo.mKzSirHKzUrg_Zei8_kei_kojo80 + taxInfo.mKzSirHKzUrg_Komi8_kei_kojo80 + taxInfo.mKzSirKyoUrg_Nuki8_kei_kojo80 + taxInfo.mKzSirKyoUrg_Zei8_kei_kojo80 + taxInfo.mKzSirKyoUrg_Komi8_kei_kojo80
                         - taxInfo.mKzSirHenKzUrg_Nuki8_kei_kojo80 - taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo80 - taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo80 - taxInfo.mKzSirHenHKzUrg_Nuki8_kei_kojo80 - taxInfo.mKzSirHenHKzUrg_Zei8_kei_kojo80 - taxInfo.mKzSirHenHKzUrg_Komi8_kei_kojo80 - taxInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo80 - taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo80 - taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo80;
                    ret2 = taxInfo.mKzSirKzUrg_Nuki8_kei_kojo50 + taxInfo.mKzSirKzUrg_Zei8_kei_kojo50 + taxInfo.mKzSirKzUrg_Komi8_kei_kojo50 + taxInfo.mKzSirHKzUrg_Nuki8_kei_kojo50 + taxInfo.mKzSirHKzUrg_Zei8_kei_kojo50 + taxInfo.mKzSirHKzUrg_Komi8_kei_kojo50 + taxInfo.mKzSirKyoUrg_Nuki8_kei_kojo50 + taxInfo.mKzSirKyoUrg_Zei8_kei_kojo50 + taxInfo.mKzSirKyoUrg_Komi8_kei_kojo50
                         - taxInfo.mKzSirHenKzUrg_Nuki8_kei_kojo50 - taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo50 - taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo50 - taxInfo.mKzSirHenHKzUrg_Nuki8_kei_kojo50 - taxInfo.mKzSirHenHKzUrg_Zei8_kei_kojo50 - taxInfo.mKzSirHenHKzUrg_Komi8_kei_kojo50 - taxInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo50 - taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo50 - taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo50;
                    ret3 = taxInfo.mKzSirKzUrg_Nuki8_kei_kojo70 + taxInfo.mKzSirKzUrg_Zei8_kei_kojo70 + taxInfo.mKzSirKzUrg_Komi8_kei_kojo70 + taxInfo.mKzSirHKzUrg_Nuki8_kei_kojo70 + taxInfo.mKzSirHKzUrg_Zei8_kei_kojo70 + taxInfo.mKzSirHKzUrg_Komi8_kei_kojo70 + taxInfo.mKzSirKyoUrg_Nuki8_kei_kojo70 + taxInfo.mKzSirKyoUrg_Zei8_kei_kojo70 + taxInfo.mKzSirKyoUrg_Komi8_kei_kojo70
                         - taxInfo.mKzSirHenKzUrg_Nuki8_kei_kojo70 - taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo70 - taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo70 - taxInfo.mKzSirHenHKzUrg_Nuki8_kei_kojo70 - taxInfo.mKzSirHenHKzUrg_Zei8_kei_kojo70 - taxInfo.mKzSirHenHKzUrg_Komi8_kei_kojo70 - taxInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo70 - taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo70 - taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo70;
                    ret = taxInfo.mKzSirKzUrg_Nuki8_kei_kojo30 + taxInfo.mKzSirKzUrg_Zei8_kei_kojo30 + taxInfo.mKzSirKzUrg_Komi8_kei_kojo30 + taxInfo.mKzSirHKzUrg_Nuki8_kei_kojo30 + taxInfo.mKzSirHKzUrg_Zei8_kei_kojo30 + taxInfo.mKzSirHKzUrg_Komi8_kei_kojo30 + taxInfo.mKzSirKyoUrg_Nuki8_kei_kojo30 + taxInfo.mKzSirKyoUrg_Zei8_kei_kojo30 + taxInfo.mKzSirKyoUrg_Komi8_kei_kojo30
                        - taxInfo.mKzSirHenKzUrg_Nuki8_kei_kojo30 - taxInfo.mKzSirHenKzUrg_Zei8_kei_kojo30 - taxInfo.mKzSirHenKzUrg_Komi8_kei_kojo30 - taxInfo.mKzSirHenHKzUrg_Nuki8_kei_kojo30 - taxInfo.mKzSirHenHKzUrg_Zei8_kei_kojo30 - taxInfo.mKzSirHenHKzUrg_Komi8_kei_kojo30 - taxInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo30 - taxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo30 - taxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo30;
                    break;

                // Selector 2 reads the fields carrying a bare 8, for example
                // mKzSirKyoUrg_Komi8_kojo50, and none of the 8_kei fields.
                case 2:
                    // As in every case, the kojo80 group goes to ret1, kojo50 to ret2, kojo70 to
                    // ret3 and kojo30 to ret. This mapping matters only for readability, because
                    // the four totals are simply added together at the end.
                    ret1 = taxInfo.mKzSirKzUrg_Nuki8_kojo80 + taxInfo.mKzSirKzUrg_Zei8_kojo80 + taxInfo.mKzSirKzUrg_Komi8_kojo80 + taxInfo.mKzSirHKzUrg_Nuki8_kojo80 + taxInfo.mKzSirHKzUrg_Zei8_kojo80 + taxInfo.mKzSirHKzUrg_Komi8_kojo80 + taxInfo.mKzSirKyoUrg_Nuki8_kojo80 + taxInfo.mKzSirKyoUrg_Zei8_kojo80 + taxInfo.mKzSirKyoUrg_Komi8_kojo80
                         - taxInfo.mKzSirHenKzUrg_Nuki8_kojo80 - taxInfo.mKzSirHenKzUrg_Zei8_kojo80 - taxInfo.mKzSirHenKzUrg_Komi8_kojo80 - taxInfo.mKzSirHenHKzUrg_Nuki8_kojo80 - taxInfo.mKzSirHenHKzUrg_Zei8_kojo80 - taxInfo.mKzSirHenHKzUrg_Komi8_kojo80 - taxInfo.mKzSirHenKyoUrg_Nuki8_kojo80 - taxInfo.mKzSirHenKyoUrg_Zei8_kojo80 - taxInfo.mKzSirHenKyoUrg_Komi8_kojo80;
                    ret2 = taxInfo.mKzSirKzUrg_Nuki8_kojo50 + taxInfo.mKzSirKzUrg_Zei8_kojo50 + taxInfo.mKzSirKzUrg_Komi8_kojo50 + taxInfo.mKzSirHKzUrg_Nuki8_kojo50 + taxInfo.mKzSirHKzUrg_Zei8_kojo50 + taxInfo.mKzSirHKzUrg_Komi8_kojo50 + taxInfo.mKzSirKyoUrg_Nuki8_kojo50 + taxInfo.mKzSirKyoUrg_Zei8_kojo50 + taxInfo.mKzSirKyoUrg_Komi8_kojo50
                         - taxInfo.mKzSirHenKzUrg_Nuki8_kojo50 - taxInfo.mKzSirHenKzUrg_Zei8_kojo50 - taxInfo.mKzSirHenKzUrg_Komi8_kojo50 - taxInfo.mKzSirHenHKzUrg_Nuki8_kojo50 - taxInfo.mKzSirHenHKzUrg_Zei8_kojo50 - taxInfo.mKzSirHenHKzUrg_Komi8_kojo50 - taxInfo.mKzSirHenKyoUrg_Nuki8_kojo50 - taxInfo.mKzSirHenKyoUrg_Zei8_kojo50 - taxInfo.mKzSirHenKyoUrg_Komi8_kojo50;
                    ret3 = taxInfo.mKzSirKzUrg_Nuki8_kojo70 + taxInfo.mKzSirKzUrg_Zei8_kojo70 + taxInfo.mKzSirKzUrg_Komi8_kojo70 + taxInfo.mKzSirHKzUrg_Nuki8_kojo70 + taxInfo.mKzSirHKzUrg_Zei8_kojo70 + taxInfo.mKzSirHKzUrg_Komi8_kojo70 + taxInfo.mKzSirKyoUrg_Nuki8_kojo70 + taxInfo.mKzSirKyoUrg_Zei8_kojo70 + taxInfo.mKzSirKyoUrg_Komi8_kojo70
                         - taxInfo.mKzSirHenKzUrg_Nuki8_kojo70 - taxInfo.mKzSirHenKzUrg_Zei8_kojo70 - taxInfo.mKzSirHenKzUrg_Komi8_kojo70 - taxInfo.mKzSirHenHKzUrg_Nuki8_kojo70 - taxInfo.mKzSirHenHKzUrg_Zei8_kojo70 - taxInfo.mKzSirHenHKzUrg_Komi8_kojo70 - taxInfo.mKzSirHenKyoUrg_Nuki8_kojo70 - taxInfo.mKzSirHenKyoUrg_Zei8_kojo70 - taxInfo.mKzSirHenKyoUrg_Komi8_kojo70;
                    ret = taxInfo.mKzSirKzUrg_Nuki8_kojo30 + taxInfo.mKzSirKzUrg_Zei8_kojo30 + taxInfo.mKzSirKzUrg_Komi8_kojo30 + taxInfo.mKzSirHKzUrg_Nuki8_kojo30 + taxInfo.mKzSirHKzUrg_Zei8_kojo30 + taxInfo.mKzSirHKzUrg_Komi8_kojo30 + taxInfo.mKzSirKyoUrg_Nuki8_kojo30 + taxInfo.mKzSirKyoUrg_Zei8_kojo30 + taxInfo.mKzSirKyoUrg_Komi8_kojo30
                        - taxInfo.mKzSirHenKzUrg_Nuki8_kojo30 - taxInfo.mKzSirHenKzUrg_Zei8_kojo30 - taxInfo.mKzSirHenKzUrg_Komi8_kojo30 - taxInfo.mKzSirHenHKzUrg_Nuki8_kojo30 - taxInfo.mKzSirHenHKzUrg_Zei8_kojo30 - taxInfo.mKzSirHenHKzUrg_Komi8_kojo30 - taxInfo.mKzSirHenKyoUrg_Nuki8_kojo30 - taxInfo.mKzSirHenKyoUrg_Zei8_kojo30 - taxInfo.mKzSirHenKyoUrg_Komi8_kojo30;
                    break;

                // Selector 1 reads the fields carrying 5, following the same four-group layout.
                case 1:
                    ret1 = taxInfo.mKzSirKzUrg_Nuki5_kojo80 + taxInfo.mKzSirKzUrg_Zei5_kojo80 + taxInfo.mKzSirKzUrg_Komi5_kojo80 + taxInfo.mKzSirHKzUrg_Nuki5_kojo80 + taxInfo.mKzSirHKzUrg_Zei5_kojo80 + taxInfo.mKzSirHKzUrg_Komi5_kojo80 + taxInfo.mKzSirKyoUrg_Nuki5_kojo80 + taxInfo.mKzSirKyoUrg_Zei5_kojo80 + taxInfo.mKzSirKyoUrg_Komi5_kojo80
                         - taxInfo.mKzSirHenKzUrg_Nuki5_kojo80 - taxInfo.mKzSirHenKzUrg_Zei5_kojo80 - taxInfo.mKzSirHenKzUrg_Komi5_kojo80 - taxInfo.mKzSirHenHKzUrg_Nuki5_kojo80 - taxInfo.mKzSirHenHKzUrg_Zei5_kojo80 - taxInfo.mKzSirHenHKzUrg_Komi5_kojo80 - taxInfo.mKzSirHenKyoUrg_Nuki5_kojo80 - taxInfo.mKzSirHenKyoUrg_Zei5_kojo80 - taxInfo.mKzSirHenKyoUrg_Komi5_kojo80;
                    ret2 = taxInfo.mKzSirKzUrg_Nuki5_kojo50 + taxInfo.mKzSirKzUrg_Zei5_kojo50 + taxInfo.mKzSirKzUrg_Komi5_kojo50 + taxInfo.mKzSirHKzUrg_Nuki5_kojo50 + taxInfo.mKzSirHKzUrg_Zei5_kojo50 + taxInfo.mKzSirHKzUrg_Komi5_kojo50 + taxInfo.mKzSirKyoUrg_Nuki5_kojo50 + taxInfo.mKzSirKyoUrg_Zei5_kojo50 + taxInfo.mKzSirKyoUrg_Komi5_kojo50
                         - taxInfo.mKzSirHenKzUrg_Nuki5_kojo50 - taxInfo.mKzSirHenKzUrg_Zei5_kojo50 - taxInfo.mKzSirHenKzUrg_Komi5_kojo50 - taxInfo.mKzSirHenHKzUrg_Nuki5_kojo50 - taxInfo.mKzSirHenHKzUrg_Zei5_kojo50 - taxInfo.mKzSirHenHKzUrg_Komi5_kojo50 - taxInfo.mKzSirHenKyoUrg_Nuki5_kojo50 - taxInfo.mKzSirHenKyoUrg_Zei5_kojo50 - taxInfo.mKzSirHenKyoUrg_Komi5_kojo50;
                    ret3 = taxInfo.mKzSirKzUrg_Nuki5_kojo70 + taxInfo.mKzSirKzUrg_Zei5_kojo70 + taxInfo.mKzSirKzUrg_Komi5_kojo70 + taxInfo.mKzSirHKzUrg_Nuki5_kojo70 + taxInfo.mKzSirHKzUrg_Zei5_kojo70 + taxInfo.mKzSirHKzUrg_Komi5_kojo70 + taxInfo.mKzSirKyoUrg_Nuki5_kojo70 + taxInfo.mKzSirKyoUrg_Zei5_kojo70 + taxInfo.mKzSirKyoUrg_Komi5_kojo70
                         - taxInfo.mKzSirHenKzUrg_Nuki5_kojo70 - taxInfo.mKzSirHenKzUrg_Zei5_kojo70 - taxInfo.mKzSirHenKzUrg_Komi5_kojo70 - taxInfo.mKzSirHenHKzUrg_Nuki5_kojo70 - taxInfo.mKzSirHenHKzUrg_Zei5_kojo70 - taxInfo.mKzSirHenHKzUrg_Komi5_kojo70 - taxInfo.mKzSirHenKyoUrg_Nuki5_kojo70 - taxInfo.mKzSirHenKyoUrg_Zei5_kojo70 - taxInfo.mKzSirHenKyoUrg_Komi5_kojo70;
                    ret = taxInfo.mKzSirKzUrg_Nuki5_kojo30 + taxInfo.mKzSirKzUrg_Zei5_kojo30 + taxInfo.mKzSirKzUrg_Komi5_kojo30 + taxInfo.mKzSirHKzUrg_Nuki5_kojo30 + taxInfo.mKzSirHKzUrg_Zei5_kojo30 + taxInfo.mKzSirHKzUrg_Komi5_kojo30 + taxInfo.mKzSirKyoUrg_Nuki5_kojo30 + taxInfo.mKzSirKyoUrg_Zei5_kojo30 + taxInfo.mKzSirKyoUrg_Komi5_kojo30
                        - taxInfo.mKzSirHenKzUrg_Nuki5_kojo30 - taxInfo.mKzSirHenKzUrg_Zei5_kojo30 - taxInfo.mKzSirHenKzUrg_Komi5_kojo30 - taxInfo.mKzSirHenHKzUrg_Nuki5_kojo30 - taxInfo.mKzSirHenHKzUrg_Zei5_kojo30 - taxInfo.mKzSirHenHKzUrg_Komi5_kojo30 - taxInfo.mKzSirHenKyoUrg_Nuki5_kojo30 - taxInfo.mKzSirHenKyoUrg_Zei5_kojo30 - taxInfo.mKzSirHenKyoUrg_Komi5_kojo30;
                    break;

                // Selector 0 reads the fields carrying 3. After this case the switch ends, so
                // negative selectors, or selectors above 4, leave all four partial totals at zero.
                case 0:
                    // The Hen fields are subtracted per group rather than as one block at the end.
                    // Each partial total is therefore already a net value before merging, although
                    // the final sum would come out the same either way.
                    ret1 = taxInfo.mKzSirKzUrg_Nuki3_kojo80 + taxInfo.mKzSirKzUrg_Zei3_kojo80 + taxInfo.mKzSirKzUrg_Komi3_kojo80 + taxInfo.mKzSirHKzUrg_Nuki3_kojo80 + taxInfo.mKzSirHKzUrg_Zei3_kojo80 + taxInfo.mKzSirHKzUrg_Komi3_kojo80 + taxInfo.mKzSirKyoUrg_Nuki3_kojo80 + taxInfo.mKzSirKyoUrg_Zei3_kojo80 + taxInfo.mKzSirKyoUrg_Komi3_kojo80
                         - taxInfo.mKzSirHenKzUrg_Nuki3_kojo80 - taxInfo.mKzSirHenKzUrg_Zei3_kojo80 - taxInfo.mKzSirHenKzUrg_Komi3_kojo80 - taxInfo.mKzSirHenHKzUrg_Nuki3_kojo80 - taxInfo.mKzSirHenHKzUrg_Zei3_kojo80 - taxInfo.mKzSirHenHKzUrg_Komi3_kojo80 - taxInfo.mKzSirHenKyoUrg_Nuki3_kojo80 - taxInfo.mKzSirHenKyoUrg_Zei3_kojo80 - taxInfo.mKzSirHenKyoUrg_Komi3_kojo80;
                    ret2 = taxInfo.mKzSirKzUrg_Nuki3_kojo50 + taxInfo.mKzSirKzUrg_Zei3_kojo50 + taxInfo.mKzSirKzUrg_Komi3_kojo50 + taxInfo.mKzSirHKzUrg_Nuki3_kojo50 + taxInfo.mKzSirHKzUrg_Zei3_kojo50 + taxInfo.mKzSirHKzUrg_Komi3_kojo50 + taxInfo.mKzSirKyoUrg_Nuki3_kojo50 + taxInfo.mKzSirKyoUrg_Zei3_kojo50 + taxInfo.mKzSirKyoUrg_Komi3_kojo50
                         - taxInfo.mKzSirHenKzUrg_Nuki3_kojo50 - taxInfo.mKzSirHenKzUrg_Zei3_kojo50 - taxInfo.mKzSirHenKzUrg_Komi3_kojo50 - taxInfo.mKzSirHenHKzUrg_Nuki3_kojo50 - taxInfo.mKzSirHenHKzUrg_Zei3_kojo50 - taxInfo.mKzSirHenHKzUrg_Komi3_kojo50 - taxInfo.mKzSirHenKyoUrg_Nuki3_kojo50 - taxInfo.mKzSirHenKyoUrg_Zei3_kojo50 - taxInfo.mKzSirHenKyoUrg_Komi3_kojo50;
                    ret3 = taxInfo.mKzSirKzUrg_Nuki3_kojo70 + taxInfo.mKzSirKzUrg_Zei3_kojo70 + taxInfo.mKzSirKzUrg_Komi3_kojo70 + taxInfo.mKzSirHKzUrg_Nuki3_kojo70 + taxInfo.mKzSirHKzUrg_Zei3_kojo70 + taxInfo.mKzSirHKzUrg_Komi3_kojo70 + taxInfo.mKzSirKyoUrg_Nuki3_kojo70 + taxInfo.mKzSirKyoUrg_Zei3_kojo70 + taxInfo.mKzSirKyoUrg_Komi3_kojo70
                         - taxInfo.mKzSirHenKzUrg_Nuki3_kojo70 - taxInfo.mKzSirHenKzUrg_Zei3_kojo70 - taxInfo.mKzSirHenKzUrg_Komi3_kojo70 - taxInfo.mKzSirHenHKzUrg_Nuki3_kojo70 - taxInfo.mKzSirHenHKzUrg_Zei3_kojo70 - taxInfo.mKzSirHenHKzUrg_Komi3_kojo70 - taxInfo.mKzSirHenKyoUrg_Nuki3_kojo70 - taxInfo.mKzSirHenKyoUrg_Zei3_kojo70 - taxInfo.mKzSirHenKyoUrg_Komi3_kojo70;
                    ret = taxInfo.mKzSirKzUrg_Nuki3_kojo30 + taxInfo.mKzSirKzUrg_Zei3_kojo30 + taxInfo.mKzSirKzUrg_Komi3_kojo30 + taxInfo.mKzSirHKzUrg_Nuki3_kojo30 + taxInfo.mKzSirHKzUrg_Zei3_kojo30 + taxInfo.mKzSirHKzUrg_Komi3_kojo30 + taxInfo.mKzSirKyoUrg_Nuki3_kojo30 + taxInfo.mKzSirKyoUrg_Zei3_kojo30 + taxInfo.mKzSirKyoUrg_Komi3_kojo30
                        - taxInfo.mKzSirHenKzUrg_Nuki3_kojo30 - taxInfo.mKzSirHenKzUrg_Zei3_kojo30 - taxInfo.mKzSirHenKzUrg_Komi3_kojo30 - taxInfo.mKzSirHenHKzUrg_Nuki3_kojo30 - taxInfo.mKzSirHenHKzUrg_Zei3_kojo30 - taxInfo.mKzSirHenHKzUrg_Komi3_kojo30 - taxInfo.mKzSirHenKyoUrg_Nuki3_kojo30 - taxInfo.mKzSirHenKyoUrg_Zei3_kojo30 - taxInfo.mKzSirHenKyoUrg_Komi3_kojo30;
                    break;
            }

            // Merges the four partial totals without any rounding, so the caller receives the
            // exact decimal sum. For example, with selector 4, ret1 = 1,000, ret2 = 0, ret3 = 250
            // and the kojo30 group at 300, the result is 1,550. Decimal addition throws
            // OverflowException only if a sum leaves the decimal range.
            ret = ret1 + ret2 + ret3 + ret;
            // The returned value can be zero or negative, and the method never rejects either. Any
            // limit or rounding is up to the caller.
            return ret;
        }
    }
}
