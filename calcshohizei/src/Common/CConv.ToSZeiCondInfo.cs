/*
 * Copies a long, fixed list of values from a StSaveTaxInfo_DotNet record onto a SZeiCondInfo
 * target, one field per statement, inside a single static method of the partial CConv class. Data
 * moves one way: the source is only read, and the target is written through its ref parameter, so
 * the caller's variable holds the results when the call returns. Most statements copy a value as
 * it stands, while a few cast to int, turn a value into a bool or a short, or feed a target from a
 * source field spelled differently. The method keeps no state and calls nothing but
 * Convert.ToBoolean. Statement order still matters in one spot: two name fields written early are
 * written again further down from other source fields, and the later value is the one that stays.
 */
using System;
using calcshohizei.DataAccess;
using calcshohizei.Structs;


namespace calcshohizei.Common
{
	public static partial class CConv
	{
        /// <summary>
        /// Fills clSZeiCondInfo from stSaveTaxInfo by plain assignment in one pass, with no
        /// validation, no branching and no return value. A target field that is not assigned below
        /// keeps whatever value it had before the call, so a caller that wants a clean target must
        /// prepare it first. Because the parameter is ref, the writes reach the caller's variable
        /// even if SZeiCondInfo is a value type. If it is a reference type and the caller passes
        /// null, the first assignment throws NullReferenceException and nothing is written.
        /// </summary>
        public static void ConvSaveTaxInfoToSZeiCondInfo(StSaveTaxInfo_DotNet stSaveTaxInfo, ref SZeiCondInfo clSZeiCondInfo)
        {
            // The opening block copies n-prefixed source values into targets named without the
            // prefix and starting in lower case, so nShinkokuKbn lands in shinkokuKbn. The first
            // line is the exception to that pattern: nInitFlg goes to shokiFlg, so the pair cannot
            // be found by matching names. No cast appears on these lines, so each source type must
            // convert implicitly to its target for the method to compile.
            clSZeiCondInfo.shokiFlg = stSaveTaxInfo.nInitFlg;
            clSZeiCondInfo.shinkokuKbn = stSaveTaxInfo.nShinkokuKbn;
            clSZeiCondInfo.keitaiKbn = stSaveTaxInfo.nKeitaiKbn;
            clSZeiCondInfo.kazeiKbn = stSaveTaxInfo.nKazeiKbn;
            clSZeiCondInfo.shirKojo = stSaveTaxInfo.nShirKojo;
            clSZeiCondInfo.jigyoKbn = stSaveTaxInfo.nJigyoKbn;
            // urgTumiage and shirTumiage are copied side by side from sources of matching stem.
            // Neither line reads the other or any earlier target value, so the two can be
            // reordered freely without changing the result.
            clSZeiCondInfo.urgTumiage = stSaveTaxInfo.nUrgTumiage;
            clSZeiCondInfo.shirTumiage = stSaveTaxInfo.nShirTumiage;
            // keikaFlg is copied as held. Nothing here limits it to 0 and 1, so any value in the
            // source, including negative ones if its type allows them, reaches the target
            // unchanged.
            clSZeiCondInfo.keikaFlg = stSaveTaxInfo.nKeikaFlg;
            // From here through sumEd each source passes through an explicit (int) cast before
            // assignment. If a source is a wider integral type, the cast is unchecked by default
            // and an out-of-range value wraps instead of throwing. For example, 3,000,000,000 held
            // in a 64-bit source becomes -1,294,967,296 in the target. In a checked context the
            // same value would raise OverflowException, and a decimal source throws
            // OverflowException for out-of-range values in either context.
            clSZeiCondInfo.kaikeiKikanSt = (int)stSaveTaxInfo.nKaikeiKikanSt;
            clSZeiCondInfo.kaikeiKikanEd = (int)stSaveTaxInfo.nKaikeiKikanEd;
            clSZeiCondInfo.kazeiKikanSt = (int)stSaveTaxInfo.nKazeiKikanSt;
            clSZeiCondInfo.kazeiKikanEd = (int)stSaveTaxInfo.nKazeiKikanEd;
            // shinkokuDay sits between the two St/Ed pairs and gets the same (int) cast, so the
            // same wrapping or throwing rules apply to it if its source holds a value outside int
            // range.
            clSZeiCondInfo.shinkokuDay = (int)stSaveTaxInfo.nShinkokuDay;
            clSZeiCondInfo.sumSt = (int)stSaveTaxInfo.nSumSt;
            clSZeiCondInfo.sumEd = (int)stSaveTaxInfo.nSumEd;
            // sumStMonth and sumEdMonth are copied with no cast, unlike sumSt and sumEd just
            // above. If either source field's type later changes to one the target cannot take
            // implicitly, this line stops compiling instead of quietly narrowing the value.
            clSZeiCondInfo.sumStMonth = stSaveTaxInfo.nSumStMonth;
            clSZeiCondInfo.sumEdMonth = stSaveTaxInfo.nSumEdMonth;
            // The target name tyukanKessan does not match the source spelling nTyukanKes, so a
            // text search for one name will not find the other. Keep this pair in view when
            // renaming either side.
            clSZeiCondInfo.tyukanKessan = stSaveTaxInfo.nTyukanKes;
            // tyukanSt and tyukanEd get the same (int) cast as the St/Ed pairs above, with the
            // same wrap-around behaviour if the source is a wider integer holding a value beyond
            // int range.
            clSZeiCondInfo.tyukanSt = (int)stSaveTaxInfo.nTyukanSt;
            clSZeiCondInfo.tyukanEd = (int)stSaveTaxInfo.nTyukanEd;
            // The four Tekiyo values are copied as they stand, with no cast or conversion, so
            // whatever the source holds, zero included, reaches the target unchanged. The order
            // among them has no effect on the outcome.
            clSZeiCondInfo.kappuTekiyo = stSaveTaxInfo.nKappuTekiyo;
            clSZeiCondInfo.nobeTekiyo = stSaveTaxInfo.nNobeTekiyo;
            clSZeiCondInfo.kouzTekiyo = stSaveTaxInfo.nKouzTekiyo;
            clSZeiCondInfo.genkinTekiyo = stSaveTaxInfo.nGenkinTekiyo;

            // The sz-prefixed source fields from here on are assigned directly. Whatever the
            // source field holds, including null if its type allows it, becomes the target value.
            // No trimming, length check or conversion happens in this method, so any such rule
            // must be applied by the code that builds stSaveTaxInfo or by the code that later
            // reads clSZeiCondInfo.
            clSZeiCondInfo.zeiriName = stSaveTaxInfo.szZeiriName;
            clSZeiCondInfo.zeiriTel1 = stSaveTaxInfo.szZeiriTel1;
            clSZeiCondInfo.zeiriTel2 = stSaveTaxInfo.szZeiriTel2;
            clSZeiCondInfo.zeiriTel3 = stSaveTaxInfo.szZeiriTel3;
            // zeiri_30 and zeiri_33_2 take n-prefixed source values in the middle of the
            // sz-prefixed fields. The digits are part of the field names only: nothing in this
            // method computes with them, so each value is passed through as it is.
            clSZeiCondInfo.zeiri_30 = stSaveTaxInfo.nZeiri_30;
            clSZeiCondInfo.zeiri_33_2 = stSaveTaxInfo.nZeiri_33_2;
            // The name, address and phone fields are copied one to one with matching stems. The
            // three Tel parts go into three separate target fields and are never joined, so any
            // joining is left to whatever code reads the target.
            clSZeiCondInfo.zeimuName = stSaveTaxInfo.szZeimuName;
            clSZeiCondInfo.nouzeiAdr1 = stSaveTaxInfo.szNouzeiAdr1;
            clSZeiCondInfo.nouzeiAdr2 = stSaveTaxInfo.szNouzeiAdr2;
            clSZeiCondInfo.nouzeiTel1 = stSaveTaxInfo.szNouzeiTel1;
            clSZeiCondInfo.nouzeiTel2 = stSaveTaxInfo.szNouzeiTel2;
            clSZeiCondInfo.nouzeiTel3 = stSaveTaxInfo.szNouzeiTel3;

            clSZeiCondInfo.meisyo = stSaveTaxInfo.szMeisyo;
            // meisyoFuri and daiNameFuri are written here from szMeisyoFuri and szDaiNameFuri, but
            // both are overwritten further down from szMeisyoFuri2 and szDaiNameFuri2. The values
            // copied on these lines last only until then, and the caller sees the second pair.
            clSZeiCondInfo.meisyoFuri = stSaveTaxInfo.szMeisyoFuri;
            clSZeiCondInfo.daiName = stSaveTaxInfo.szDaiName;
            clSZeiCondInfo.daiNameFuri = stSaveTaxInfo.szDaiNameFuri;
            // keiriName reads from szszKeiriName, whose doubled prefix breaks the naming pattern
            // of its neighbours. That spelling must be kept on the source side for this line to
            // compile against the source type.
            clSZeiCondInfo.keiriName = stSaveTaxInfo.szszKeiriName;
            clSZeiCondInfo.bankName = stSaveTaxInfo.szBankName;
            // bankType, shitenType and ykinType come from n-prefixed source fields placed among
            // the sz-prefixed name and number fields. Because the block mixes the two kinds, no
            // single conversion could be applied to all of its lines.
            clSZeiCondInfo.bankType = stSaveTaxInfo.nBankType;
            clSZeiCondInfo.shitenName = stSaveTaxInfo.szShitenName;
            clSZeiCondInfo.shitenType = stSaveTaxInfo.nShitenType;
            clSZeiCondInfo.ykinType = stSaveTaxInfo.nYkinType;
            // kouzaNo and the two postKigo parts are copied whole. No formatting or splitting is
            // done on them, so any layout the source value has is what the target receives.
            clSZeiCondInfo.kouzaNo = stSaveTaxInfo.szKouzaNo;
            clSZeiCondInfo.postName = stSaveTaxInfo.szPostName;
            clSZeiCondInfo.postKigo1 = stSaveTaxInfo.szPostKigo1;
            clSZeiCondInfo.postKigo2 = stSaveTaxInfo.szPostKigo2;

            // From here on, nearly every m-prefixed source field is copied to a target field of
            // exactly the same name, so most of the rest of the method can be checked by comparing
            // the two identifiers on each line. The Memjo, Kotei and Tenyo Adj fields come first
            // for suffix 5, then the same three stems for suffix 3.
            clSZeiCondInfo.mMemjoAdj_5 = stSaveTaxInfo.mMemjoAdj_5;
            clSZeiCondInfo.mKoteiAdj_5 = stSaveTaxInfo.mKoteiAdj_5;
            clSZeiCondInfo.mTenyoAdj_5 = stSaveTaxInfo.mTenyoAdj_5;
            clSZeiCondInfo.mMemjoAdj_3 = stSaveTaxInfo.mMemjoAdj_3;
            clSZeiCondInfo.mKoteiAdj_3 = stSaveTaxInfo.mKoteiAdj_3;
            clSZeiCondInfo.mTenyoAdj_3 = stSaveTaxInfo.mTenyoAdj_3;

            // mTyukanNoufu through mKijunUrg have no numbered suffix and are copied once each.
            // None of them feeds any other assignment in the method.
            clSZeiCondInfo.mTyukanNoufu = stSaveTaxInfo.mTyukanNoufu;
            clSZeiCondInfo.mTyukanJoto = stSaveTaxInfo.mTyukanJoto;
            clSZeiCondInfo.mKiKakkutei = stSaveTaxInfo.mKiKakkutei;
            clSZeiCondInfo.mKikakuteiJoto = stSaveTaxInfo.mKikakuteiJoto;
            clSZeiCondInfo.mKijunUrg = stSaveTaxInfo.mKijunUrg;

            // Twelve fields with suffix 5 are copied here. The same twelve stems are repeated with
            // suffix 3 just below and, much later, with suffixes 8 and 10 and an 8K form. Nothing
            // in this method loops over the suffixes, so a stem added to only one group reaches
            // the target for that suffix alone.
            clSZeiCondInfo.mKazeiUrg_Nuki5 = stSaveTaxInfo.mKazeiUrg_Nuki5;
            // Fields ending in _Nuki, _Zei and _Komi come in threes with a shared stem, and each
            // of the three is copied on its own line. The method never derives one of the three
            // from the other two. The target therefore gets exactly what the source holds, even if
            // the three values are not consistent with each other.
            clSZeiCondInfo.mKazeiUrg_Zei5 = stSaveTaxInfo.mKazeiUrg_Zei5;
            clSZeiCondInfo.mKazeiUrg_Komi5 = stSaveTaxInfo.mKazeiUrg_Komi5;
            clSZeiCondInfo.mMenzeiUrg5 = stSaveTaxInfo.mMenzeiUrg5;
            clSZeiCondInfo.mYukaUrg5 = stSaveTaxInfo.mYukaUrg5;
            clSZeiCondInfo.mHikazeiUrg5 = stSaveTaxInfo.mHikazeiUrg5;
            clSZeiCondInfo.mKazeiUrgHen_Nuki5 = stSaveTaxInfo.mKazeiUrgHen_Nuki5;
            clSZeiCondInfo.mKazeiUrgHen_Zei5 = stSaveTaxInfo.mKazeiUrgHen_Zei5;
            clSZeiCondInfo.mKazeiUrgHen_Komi5 = stSaveTaxInfo.mKazeiUrgHen_Komi5;
            clSZeiCondInfo.mMenzeiUrgHen5 = stSaveTaxInfo.mMenzeiUrgHen5;
            clSZeiCondInfo.mHikazeiUrgHen5 = stSaveTaxInfo.mHikazeiUrgHen5;
            clSZeiCondInfo.mYusyutsu5 = stSaveTaxInfo.mYusyutsu5;

            // The suffix-3 block copies the same twelve stems as the suffix-5 block above, in the
            // same order. Lining the two blocks up line by line is a quick way to confirm that
            // both copy the same stems.
            clSZeiCondInfo.mKazeiUrg_Nuki3 = stSaveTaxInfo.mKazeiUrg_Nuki3;
            clSZeiCondInfo.mKazeiUrg_Zei3 = stSaveTaxInfo.mKazeiUrg_Zei3;
            clSZeiCondInfo.mKazeiUrg_Komi3 = stSaveTaxInfo.mKazeiUrg_Komi3;
            clSZeiCondInfo.mMenzeiUrg3 = stSaveTaxInfo.mMenzeiUrg3;
            clSZeiCondInfo.mYukaUrg3 = stSaveTaxInfo.mYukaUrg3;
            clSZeiCondInfo.mHikazeiUrg3 = stSaveTaxInfo.mHikazeiUrg3;
            clSZeiCondInfo.mKazeiUrgHen_Nuki3 = stSaveTaxInfo.mKazeiUrgHen_Nuki3;
            clSZeiCondInfo.mKazeiUrgHen_Zei3 = stSaveTaxInfo.mKazeiUrgHen_Zei3;
            clSZeiCondInfo.mKazeiUrgHen_Komi3 = stSaveTaxInfo.mKazeiUrgHen_Komi3;
            clSZeiCondInfo.mMenzeiUrgHen3 = stSaveTaxInfo.mMenzeiUrgHen3;
            clSZeiCondInfo.mHikazeiUrgHen3 = stSaveTaxInfo.mHikazeiUrgHen3;
            clSZeiCondInfo.mYusyutsu3 = stSaveTaxInfo.mYusyutsu3;

            // The nine mKzSir fields for suffix 5 combine three middle parts (Kz, HKz and Kyo)
            // with the _Nuki, _Zei and _Komi endings, giving 3 × 3 = 9 lines.
            clSZeiCondInfo.mKzSirKzUrg_Nuki5 = stSaveTaxInfo.mKzSirKzUrg_Nuki5;
            clSZeiCondInfo.mKzSirKzUrg_Zei5 = stSaveTaxInfo.mKzSirKzUrg_Zei5;
            clSZeiCondInfo.mKzSirKzUrg_Komi5 = stSaveTaxInfo.mKzSirKzUrg_Komi5;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki5 = stSaveTaxInfo.mKzSirHKzUrg_Nuki5;
            clSZeiCondInfo.mKzSirHKzUrg_Zei5 = stSaveTaxInfo.mKzSirHKzUrg_Zei5;
            clSZeiCondInfo.mKzSirHKzUrg_Komi5 = stSaveTaxInfo.mKzSirHKzUrg_Komi5;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki5 = stSaveTaxInfo.mKzSirKyoUrg_Nuki5;
            clSZeiCondInfo.mKzSirKyoUrg_Zei5 = stSaveTaxInfo.mKzSirKyoUrg_Zei5;
            clSZeiCondInfo.mKzSirKyoUrg_Komi5 = stSaveTaxInfo.mKzSirKyoUrg_Komi5;

            // The mYuNyuSir block repeats the Kz, HKz and Kyo by _Nuki, _Zei and _Komi grid of the
            // block above with a different stem, so it also has nine lines for suffix 5.
            clSZeiCondInfo.mYuNyuSirKzUrg_Nuki5 = stSaveTaxInfo.mYuNyuSirKzUrg_Nuki5;
            clSZeiCondInfo.mYuNyuSirKzUrg_Zei5 = stSaveTaxInfo.mYuNyuSirKzUrg_Zei5;
            clSZeiCondInfo.mYuNyuSirKzUrg_Komi5 = stSaveTaxInfo.mYuNyuSirKzUrg_Komi5;
            clSZeiCondInfo.mYuNyuSirHKzUrg_Nuki5 = stSaveTaxInfo.mYuNyuSirHKzUrg_Nuki5;
            clSZeiCondInfo.mYuNyuSirHKzUrg_Zei5 = stSaveTaxInfo.mYuNyuSirHKzUrg_Zei5;
            clSZeiCondInfo.mYuNyuSirHKzUrg_Komi5 = stSaveTaxInfo.mYuNyuSirHKzUrg_Komi5;
            clSZeiCondInfo.mYuNyuSirKyoUrg_Nuki5 = stSaveTaxInfo.mYuNyuSirKyoUrg_Nuki5;
            clSZeiCondInfo.mYuNyuSirKyoUrg_Zei5 = stSaveTaxInfo.mYuNyuSirKyoUrg_Zei5;
            clSZeiCondInfo.mYuNyuSirKyoUrg_Komi5 = stSaveTaxInfo.mYuNyuSirKyoUrg_Komi5;

            // mHikazSir5 stands alone between the mYuNyuSir and mKzSirHen blocks. It has no _Nuki,
            // _Zei or _Komi split, so it is a single assignment.
            clSZeiCondInfo.mHikazSir5 = stSaveTaxInfo.mHikazSir5;

            // The Hen variants of mKzSir use the same nine-line grid, with Hen placed after Sir in
            // the name. The Kz, HKz and Kyo middle parts and their three endings appear in the
            // same order as the non-Hen block.
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki5 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki5;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei5 = stSaveTaxInfo.mKzSirHenKzUrg_Zei5;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi5 = stSaveTaxInfo.mKzSirHenKzUrg_Komi5;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki5 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki5;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei5 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei5;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi5 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi5;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki5 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki5;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei5 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei5;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi5 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi5;

            // mKzYuNyuSirHen, mHiKzYuNyuSirHen and mKyoYuNyuSirHen put the Kz, HiKz or Kyo part at
            // the front of the name instead of in the middle, and use HiKz where the blocks above
            // use HKz. They still make nine lines per suffix.
            clSZeiCondInfo.mKzYuNyuSirHen_Nuki5 = stSaveTaxInfo.mKzYuNyuSirHen_Nuki5;
            clSZeiCondInfo.mKzYuNyuSirHen_Zei5 = stSaveTaxInfo.mKzYuNyuSirHen_Zei5;
            clSZeiCondInfo.mKzYuNyuSirHen_Komi5 = stSaveTaxInfo.mKzYuNyuSirHen_Komi5;
            clSZeiCondInfo.mHiKzYuNyuSirHen_Nuki5 = stSaveTaxInfo.mHiKzYuNyuSirHen_Nuki5;
            clSZeiCondInfo.mHiKzYuNyuSirHen_Zei5 = stSaveTaxInfo.mHiKzYuNyuSirHen_Zei5;
            clSZeiCondInfo.mHiKzYuNyuSirHen_Komi5 = stSaveTaxInfo.mHiKzYuNyuSirHen_Komi5;
            clSZeiCondInfo.mKyoYuNyuSirHen_Nuki5 = stSaveTaxInfo.mKyoYuNyuSirHen_Nuki5;
            clSZeiCondInfo.mKyoYuNyuSirHen_Zei5 = stSaveTaxInfo.mKyoYuNyuSirHen_Zei5;
            clSZeiCondInfo.mKyoYuNyuSirHen_Komi5 = stSaveTaxInfo.mKyoYuNyuSirHen_Komi5;

            // For suffix 3, the mKzSir and mYuNyuSir grids run together as 18 lines, in the same
            // order as their suffix-5 counterparts. Each line is independent of the others.
            clSZeiCondInfo.mKzSirKzUrg_Nuki3 = stSaveTaxInfo.mKzSirKzUrg_Nuki3;
            clSZeiCondInfo.mKzSirKzUrg_Zei3 = stSaveTaxInfo.mKzSirKzUrg_Zei3;
            clSZeiCondInfo.mKzSirKzUrg_Komi3 = stSaveTaxInfo.mKzSirKzUrg_Komi3;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki3 = stSaveTaxInfo.mKzSirHKzUrg_Nuki3;
            clSZeiCondInfo.mKzSirHKzUrg_Zei3 = stSaveTaxInfo.mKzSirHKzUrg_Zei3;
            clSZeiCondInfo.mKzSirHKzUrg_Komi3 = stSaveTaxInfo.mKzSirHKzUrg_Komi3;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki3 = stSaveTaxInfo.mKzSirKyoUrg_Nuki3;
            clSZeiCondInfo.mKzSirKyoUrg_Zei3 = stSaveTaxInfo.mKzSirKyoUrg_Zei3;
            clSZeiCondInfo.mKzSirKyoUrg_Komi3 = stSaveTaxInfo.mKzSirKyoUrg_Komi3;
            clSZeiCondInfo.mYuNyuSirKzUrg_Nuki3 = stSaveTaxInfo.mYuNyuSirKzUrg_Nuki3;
            clSZeiCondInfo.mYuNyuSirKzUrg_Zei3 = stSaveTaxInfo.mYuNyuSirKzUrg_Zei3;
            clSZeiCondInfo.mYuNyuSirKzUrg_Komi3 = stSaveTaxInfo.mYuNyuSirKzUrg_Komi3;
            clSZeiCondInfo.mYuNyuSirHKzUrg_Nuki3 = stSaveTaxInfo.mYuNyuSirHKzUrg_Nuki3;
            clSZeiCondInfo.mYuNyuSirHKzUrg_Zei3 = stSaveTaxInfo.mYuNyuSirHKzUrg_Zei3;
            clSZeiCondInfo.mYuNyuSirHKzUrg_Komi3 = stSaveTaxInfo.mYuNyuSirHKzUrg_Komi3;
            clSZeiCondInfo.mYuNyuSirKyoUrg_Nuki3 = stSaveTaxInfo.mYuNyuSirKyoUrg_Nuki3;
            clSZeiCondInfo.mYuNyuSirKyoUrg_Zei3 = stSaveTaxInfo.mYuNyuSirKyoUrg_Zei3;
            clSZeiCondInfo.mYuNyuSirKyoUrg_Komi3 = stSaveTaxInfo.mYuNyuSirKyoUrg_Komi3;

            // mHikazSir3 is the single suffix-3 counterpart of mHikazSir5 and sits in the same
            // relative place between the grids.
            clSZeiCondInfo.mHikazSir3 = stSaveTaxInfo.mHikazSir3;

            // The suffix-3 Hen grid repeats the nine-line layout of its suffix-5 twin. Keeping the
            // order identical lets a reader compare the two blocks directly.
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki3 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki3;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei3 = stSaveTaxInfo.mKzSirHenKzUrg_Zei3;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi3 = stSaveTaxInfo.mKzSirHenKzUrg_Komi3;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki3 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki3;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei3 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei3;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi3 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi3;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki3 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki3;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei3 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei3;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi3 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi3;

            // The front-loaded YuNyuSirHen names repeat here for suffix 3, nine lines long like
            // the suffix-5 set.
            clSZeiCondInfo.mKzYuNyuSirHen_Nuki3 = stSaveTaxInfo.mKzYuNyuSirHen_Nuki3;
            clSZeiCondInfo.mKzYuNyuSirHen_Zei3 = stSaveTaxInfo.mKzYuNyuSirHen_Zei3;
            clSZeiCondInfo.mKzYuNyuSirHen_Komi3 = stSaveTaxInfo.mKzYuNyuSirHen_Komi3;
            clSZeiCondInfo.mHiKzYuNyuSirHen_Nuki3 = stSaveTaxInfo.mHiKzYuNyuSirHen_Nuki3;
            clSZeiCondInfo.mHiKzYuNyuSirHen_Zei3 = stSaveTaxInfo.mHiKzYuNyuSirHen_Zei3;
            clSZeiCondInfo.mHiKzYuNyuSirHen_Komi3 = stSaveTaxInfo.mHiKzYuNyuSirHen_Komi3;
            clSZeiCondInfo.mKyoYuNyuSirHen_Nuki3 = stSaveTaxInfo.mKyoYuNyuSirHen_Nuki3;
            clSZeiCondInfo.mKyoYuNyuSirHen_Zei3 = stSaveTaxInfo.mKyoYuNyuSirHen_Zei3;
            clSZeiCondInfo.mKyoYuNyuSirHen_Komi3 = stSaveTaxInfo.mKyoYuNyuSirHen_Komi3;

            // mKasi_Son and mKasi_Kai each come as a _Nuki, _Zei and _Komi trio, so each suffix
            // contributes six lines. Suffix 3 repeats the same six just below.
            clSZeiCondInfo.mKasi_Son_Nuki5 = stSaveTaxInfo.mKasi_Son_Nuki5;
            clSZeiCondInfo.mKasi_Son_Zei5 = stSaveTaxInfo.mKasi_Son_Zei5;
            clSZeiCondInfo.mKasi_Son_Komi5 = stSaveTaxInfo.mKasi_Son_Komi5;
            clSZeiCondInfo.mKasi_Kai_Nuki5 = stSaveTaxInfo.mKasi_Kai_Nuki5;
            clSZeiCondInfo.mKasi_Kai_Zei5 = stSaveTaxInfo.mKasi_Kai_Zei5;
            clSZeiCondInfo.mKasi_Kai_Komi5 = stSaveTaxInfo.mKasi_Kai_Komi5;

            clSZeiCondInfo.mKasi_Son_Nuki3 = stSaveTaxInfo.mKasi_Son_Nuki3;
            clSZeiCondInfo.mKasi_Son_Zei3 = stSaveTaxInfo.mKasi_Son_Zei3;
            clSZeiCondInfo.mKasi_Son_Komi3 = stSaveTaxInfo.mKasi_Son_Komi3;
            clSZeiCondInfo.mKasi_Kai_Nuki3 = stSaveTaxInfo.mKasi_Kai_Nuki3;
            clSZeiCondInfo.mKasi_Kai_Zei3 = stSaveTaxInfo.mKasi_Kai_Zei3;
            clSZeiCondInfo.mKasi_Kai_Komi3 = stSaveTaxInfo.mKasi_Kai_Komi3;

            // mKzUrg1 to mKzUrg5 each give a trio, so the suffix-5 block is 5 × 3 = 15 lines. The
            // numbered stems are separate fields rather than array elements, which is why each
            // number is written out. The sixth number, mKzUrg6, is copied for every suffix much
            // later in the method rather than here.
            clSZeiCondInfo.mKzUrg1_Nuki5 = stSaveTaxInfo.mKzUrg1_Nuki5;
            clSZeiCondInfo.mKzUrg1_Zei5 = stSaveTaxInfo.mKzUrg1_Zei5;
            clSZeiCondInfo.mKzUrg1_Komi5 = stSaveTaxInfo.mKzUrg1_Komi5;
            clSZeiCondInfo.mKzUrg2_Nuki5 = stSaveTaxInfo.mKzUrg2_Nuki5;
            clSZeiCondInfo.mKzUrg2_Zei5 = stSaveTaxInfo.mKzUrg2_Zei5;
            clSZeiCondInfo.mKzUrg2_Komi5 = stSaveTaxInfo.mKzUrg2_Komi5;
            clSZeiCondInfo.mKzUrg3_Nuki5 = stSaveTaxInfo.mKzUrg3_Nuki5;
            clSZeiCondInfo.mKzUrg3_Zei5 = stSaveTaxInfo.mKzUrg3_Zei5;
            clSZeiCondInfo.mKzUrg3_Komi5 = stSaveTaxInfo.mKzUrg3_Komi5;
            clSZeiCondInfo.mKzUrg4_Nuki5 = stSaveTaxInfo.mKzUrg4_Nuki5;
            clSZeiCondInfo.mKzUrg4_Zei5 = stSaveTaxInfo.mKzUrg4_Zei5;
            clSZeiCondInfo.mKzUrg4_Komi5 = stSaveTaxInfo.mKzUrg4_Komi5;
            clSZeiCondInfo.mKzUrg5_Nuki5 = stSaveTaxInfo.mKzUrg5_Nuki5;
            clSZeiCondInfo.mKzUrg5_Zei5 = stSaveTaxInfo.mKzUrg5_Zei5;
            clSZeiCondInfo.mKzUrg5_Komi5 = stSaveTaxInfo.mKzUrg5_Komi5;

            // The suffix-3 counterparts of mKzUrg1 to mKzUrg5 follow in the same number and ending
            // order, 15 lines in all.
            clSZeiCondInfo.mKzUrg1_Nuki3 = stSaveTaxInfo.mKzUrg1_Nuki3;
            clSZeiCondInfo.mKzUrg1_Zei3 = stSaveTaxInfo.mKzUrg1_Zei3;
            clSZeiCondInfo.mKzUrg1_Komi3 = stSaveTaxInfo.mKzUrg1_Komi3;
            clSZeiCondInfo.mKzUrg2_Nuki3 = stSaveTaxInfo.mKzUrg2_Nuki3;
            clSZeiCondInfo.mKzUrg2_Zei3 = stSaveTaxInfo.mKzUrg2_Zei3;
            clSZeiCondInfo.mKzUrg2_Komi3 = stSaveTaxInfo.mKzUrg2_Komi3;
            clSZeiCondInfo.mKzUrg3_Nuki3 = stSaveTaxInfo.mKzUrg3_Nuki3;
            clSZeiCondInfo.mKzUrg3_Zei3 = stSaveTaxInfo.mKzUrg3_Zei3;
            clSZeiCondInfo.mKzUrg3_Komi3 = stSaveTaxInfo.mKzUrg3_Komi3;
            clSZeiCondInfo.mKzUrg4_Nuki3 = stSaveTaxInfo.mKzUrg4_Nuki3;
            clSZeiCondInfo.mKzUrg4_Zei3 = stSaveTaxInfo.mKzUrg4_Zei3;
            clSZeiCondInfo.mKzUrg4_Komi3 = stSaveTaxInfo.mKzUrg4_Komi3;
            clSZeiCondInfo.mKzUrg5_Nuki3 = stSaveTaxInfo.mKzUrg5_Nuki3;
            clSZeiCondInfo.mKzUrg5_Zei3 = stSaveTaxInfo.mKzUrg5_Zei3;
            clSZeiCondInfo.mKzUrg5_Komi3 = stSaveTaxInfo.mKzUrg5_Komi3;

            // mKzUrgHen1 to mKzUrgHen5 mirror the mKzUrg layout, with 15 lines per suffix.
            // mKzUrgHen6 is copied later together with mKzUrg6.
            clSZeiCondInfo.mKzUrgHen1_Nuki5 = stSaveTaxInfo.mKzUrgHen1_Nuki5;
            clSZeiCondInfo.mKzUrgHen1_Zei5 = stSaveTaxInfo.mKzUrgHen1_Zei5;
            clSZeiCondInfo.mKzUrgHen1_Komi5 = stSaveTaxInfo.mKzUrgHen1_Komi5;
            clSZeiCondInfo.mKzUrgHen2_Nuki5 = stSaveTaxInfo.mKzUrgHen2_Nuki5;
            clSZeiCondInfo.mKzUrgHen2_Zei5 = stSaveTaxInfo.mKzUrgHen2_Zei5;
            clSZeiCondInfo.mKzUrgHen2_Komi5 = stSaveTaxInfo.mKzUrgHen2_Komi5;
            clSZeiCondInfo.mKzUrgHen3_Nuki5 = stSaveTaxInfo.mKzUrgHen3_Nuki5;
            clSZeiCondInfo.mKzUrgHen3_Zei5 = stSaveTaxInfo.mKzUrgHen3_Zei5;
            clSZeiCondInfo.mKzUrgHen3_Komi5 = stSaveTaxInfo.mKzUrgHen3_Komi5;
            clSZeiCondInfo.mKzUrgHen4_Nuki5 = stSaveTaxInfo.mKzUrgHen4_Nuki5;
            clSZeiCondInfo.mKzUrgHen4_Zei5 = stSaveTaxInfo.mKzUrgHen4_Zei5;
            clSZeiCondInfo.mKzUrgHen4_Komi5 = stSaveTaxInfo.mKzUrgHen4_Komi5;
            clSZeiCondInfo.mKzUrgHen5_Nuki5 = stSaveTaxInfo.mKzUrgHen5_Nuki5;
            clSZeiCondInfo.mKzUrgHen5_Zei5 = stSaveTaxInfo.mKzUrgHen5_Zei5;
            clSZeiCondInfo.mKzUrgHen5_Komi5 = stSaveTaxInfo.mKzUrgHen5_Komi5;

            // The suffix-3 Hen block closes the numbered set for suffixes 5 and 3. It is kept
            // apart from the suffix-8 and suffix-10 versions copied further down.
            clSZeiCondInfo.mKzUrgHen1_Nuki3 = stSaveTaxInfo.mKzUrgHen1_Nuki3;
            clSZeiCondInfo.mKzUrgHen1_Zei3 = stSaveTaxInfo.mKzUrgHen1_Zei3;
            clSZeiCondInfo.mKzUrgHen1_Komi3 = stSaveTaxInfo.mKzUrgHen1_Komi3;
            clSZeiCondInfo.mKzUrgHen2_Nuki3 = stSaveTaxInfo.mKzUrgHen2_Nuki3;
            clSZeiCondInfo.mKzUrgHen2_Zei3 = stSaveTaxInfo.mKzUrgHen2_Zei3;
            clSZeiCondInfo.mKzUrgHen2_Komi3 = stSaveTaxInfo.mKzUrgHen2_Komi3;
            clSZeiCondInfo.mKzUrgHen3_Nuki3 = stSaveTaxInfo.mKzUrgHen3_Nuki3;
            clSZeiCondInfo.mKzUrgHen3_Zei3 = stSaveTaxInfo.mKzUrgHen3_Zei3;
            clSZeiCondInfo.mKzUrgHen3_Komi3 = stSaveTaxInfo.mKzUrgHen3_Komi3;
            clSZeiCondInfo.mKzUrgHen4_Nuki3 = stSaveTaxInfo.mKzUrgHen4_Nuki3;
            clSZeiCondInfo.mKzUrgHen4_Zei3 = stSaveTaxInfo.mKzUrgHen4_Zei3;
            clSZeiCondInfo.mKzUrgHen4_Komi3 = stSaveTaxInfo.mKzUrgHen4_Komi3;
            clSZeiCondInfo.mKzUrgHen5_Nuki3 = stSaveTaxInfo.mKzUrgHen5_Nuki3;
            clSZeiCondInfo.mKzUrgHen5_Zei3 = stSaveTaxInfo.mKzUrgHen5_Zei3;
            clSZeiCondInfo.mKzUrgHen5_Komi3 = stSaveTaxInfo.mKzUrgHen5_Komi3;

            // These two lines replace the values meisyoFuri and daiNameFuri received near the top
            // of the method, because assignments run in order and the last one wins. If they were
            // moved above the earlier pair or deleted, the target would end up holding
            // szMeisyoFuri and szDaiNameFuri instead.
            clSZeiCondInfo.meisyoFuri = stSaveTaxInfo.szMeisyoFuri2;
            clSZeiCondInfo.daiNameFuri = stSaveTaxInfo.szDaiNameFuri2;
            // seiriNo is assigned only here, from szSeiriNo, with no conversion.
            clSZeiCondInfo.seiriNo = stSaveTaxInfo.szSeiriNo;

            // Each mItakuTesu field is a single value with no trio split. The first digit belongs
            // to the stem and the digit after the underscore is the suffix, so mItakuTesu3_5 is
            // number 3 with suffix 5. Numbers 1 to 5 are copied here for suffixes 5 and 3, and
            // number 6 is copied later for all four suffixes.
            clSZeiCondInfo.mItakuTesu1_5 = stSaveTaxInfo.mItakuTesu1_5;
            clSZeiCondInfo.mItakuTesu2_5 = stSaveTaxInfo.mItakuTesu2_5;
            clSZeiCondInfo.mItakuTesu3_5 = stSaveTaxInfo.mItakuTesu3_5;
            clSZeiCondInfo.mItakuTesu4_5 = stSaveTaxInfo.mItakuTesu4_5;
            clSZeiCondInfo.mItakuTesu5_5 = stSaveTaxInfo.mItakuTesu5_5;
            clSZeiCondInfo.mItakuTesu1_3 = stSaveTaxInfo.mItakuTesu1_3;
            clSZeiCondInfo.mItakuTesu2_3 = stSaveTaxInfo.mItakuTesu2_3;
            clSZeiCondInfo.mItakuTesu3_3 = stSaveTaxInfo.mItakuTesu3_3;
            clSZeiCondInfo.mItakuTesu4_3 = stSaveTaxInfo.mItakuTesu4_3;
            clSZeiCondInfo.mItakuTesu5_3 = stSaveTaxInfo.mItakuTesu5_3;

            // The Hikaz and Kyo forms of mMemjoAdj are separate fields from the plain mMemjoAdj_5
            // and mMemjoAdj_3 copied near the start of the money fields. Writing one does not
            // affect the other.
            clSZeiCondInfo.mMemjoAdj_Hikaz_5 = stSaveTaxInfo.mMemjoAdj_Hikaz_5;
            clSZeiCondInfo.mMemjoAdj_Kyo_5 = stSaveTaxInfo.mMemjoAdj_Kyo_5;
            clSZeiCondInfo.mMemjoAdj_Hikaz_3 = stSaveTaxInfo.mMemjoAdj_Hikaz_3;
            clSZeiCondInfo.mMemjoAdj_Kyo_3 = stSaveTaxInfo.mMemjoAdj_Kyo_3;
            // kanbenFlg receives byKanben with no conversion, while the next line converts its
            // source with Convert.ToBoolean. kanbenFlg therefore keeps the source's own numeric
            // value, and only soufuFuyo is reduced to true or false.
            clSZeiCondInfo.kanbenFlg = stSaveTaxInfo.byKanben;
            // Convert.ToBoolean maps a numeric zero to false and any other numeric value to true,
            // so a source of 0 gives false while 1, 2 or 255 all give true. If the conversion
            // throws for some source value, every assignment above has already been made and none
            // below will run.
            clSZeiCondInfo.soufuFuyo = Convert.ToBoolean(stSaveTaxInfo.bySoufuFuyo);

            // by95Rule and shirekojoprn, like kanbenFlg, take their by-prefixed source values as
            // they are, with no Convert call. Any value the source holds, not only 0 or 1, passes
            // through unchanged.
            clSZeiCondInfo.by95Rule = stSaveTaxInfo.by95Rule;
            clSZeiCondInfo.shirekojoprn = stSaveTaxInfo.byShireKojoPrn;

            // The Tihou fields have only a _Zei form, not the _Nuki, _Zei and _Komi trio used by
            // most of their neighbours. Suffixes 5 and 3 are copied here, suffixes 8 and 10 later,
            // and the 8K form inside the _Kei block.
            clSZeiCondInfo.mYuNyuSirTihou_Zei5 = stSaveTaxInfo.mYuNyuSirTihou_Zei5;
            clSZeiCondInfo.mYuNyuSirHenTihou_Zei5 = stSaveTaxInfo.mYuNyuSirHenTihou_Zei5;
            clSZeiCondInfo.mYuNyuSirTihou_Zei3 = stSaveTaxInfo.mYuNyuSirTihou_Zei3;
            clSZeiCondInfo.mYuNyuSirHenTihou_Zei3 = stSaveTaxInfo.mYuNyuSirHenTihou_Zei3;
            // From here the stems seen above reappear with suffixes 8 and 10, mostly in the same
            // order as the suffix-5 and suffix-3 blocks. These lines have no blank-line breaks, so
            // block boundaries show only in the suffix at the end of each name.
            clSZeiCondInfo.mMemjoAdj_8 = stSaveTaxInfo.mMemjoAdj_8;
            clSZeiCondInfo.mKoteiAdj_8 = stSaveTaxInfo.mKoteiAdj_8;
            clSZeiCondInfo.mTenyoAdj_8 = stSaveTaxInfo.mTenyoAdj_8;
            clSZeiCondInfo.mMemjoAdj_10 = stSaveTaxInfo.mMemjoAdj_10;
            clSZeiCondInfo.mKoteiAdj_10 = stSaveTaxInfo.mKoteiAdj_10;
            clSZeiCondInfo.mTenyoAdj_10 = stSaveTaxInfo.mTenyoAdj_10;
            // The twelve stems of the suffix-5 and suffix-3 twelve-line blocks are copied here for
            // suffix 8, then repeated for suffix 10 on the lines that follow.
            clSZeiCondInfo.mKazeiUrg_Nuki8 = stSaveTaxInfo.mKazeiUrg_Nuki8;
            clSZeiCondInfo.mKazeiUrg_Zei8 = stSaveTaxInfo.mKazeiUrg_Zei8;
            clSZeiCondInfo.mKazeiUrg_Komi8 = stSaveTaxInfo.mKazeiUrg_Komi8;
            clSZeiCondInfo.mMenzeiUrg8 = stSaveTaxInfo.mMenzeiUrg8;
            clSZeiCondInfo.mYukaUrg8 = stSaveTaxInfo.mYukaUrg8;
            clSZeiCondInfo.mHikazeiUrg8 = stSaveTaxInfo.mHikazeiUrg8;
            clSZeiCondInfo.mKazeiUrgHen_Nuki8 = stSaveTaxInfo.mKazeiUrgHen_Nuki8;
            clSZeiCondInfo.mKazeiUrgHen_Zei8 = stSaveTaxInfo.mKazeiUrgHen_Zei8;
            clSZeiCondInfo.mKazeiUrgHen_Komi8 = stSaveTaxInfo.mKazeiUrgHen_Komi8;
            clSZeiCondInfo.mMenzeiUrgHen8 = stSaveTaxInfo.mMenzeiUrgHen8;
            clSZeiCondInfo.mHikazeiUrgHen8 = stSaveTaxInfo.mHikazeiUrgHen8;
            clSZeiCondInfo.mYusyutsu8 = stSaveTaxInfo.mYusyutsu8;
            clSZeiCondInfo.mKazeiUrg_Nuki10 = stSaveTaxInfo.mKazeiUrg_Nuki10;
            clSZeiCondInfo.mKazeiUrg_Zei10 = stSaveTaxInfo.mKazeiUrg_Zei10;
            clSZeiCondInfo.mKazeiUrg_Komi10 = stSaveTaxInfo.mKazeiUrg_Komi10;
            clSZeiCondInfo.mMenzeiUrg10 = stSaveTaxInfo.mMenzeiUrg10;
            clSZeiCondInfo.mYukaUrg10 = stSaveTaxInfo.mYukaUrg10;
            clSZeiCondInfo.mHikazeiUrg10 = stSaveTaxInfo.mHikazeiUrg10;
            clSZeiCondInfo.mKazeiUrgHen_Nuki10 = stSaveTaxInfo.mKazeiUrgHen_Nuki10;
            clSZeiCondInfo.mKazeiUrgHen_Zei10 = stSaveTaxInfo.mKazeiUrgHen_Zei10;
            clSZeiCondInfo.mKazeiUrgHen_Komi10 = stSaveTaxInfo.mKazeiUrgHen_Komi10;
            clSZeiCondInfo.mMenzeiUrgHen10 = stSaveTaxInfo.mMenzeiUrgHen10;
            clSZeiCondInfo.mHikazeiUrgHen10 = stSaveTaxInfo.mHikazeiUrgHen10;
            clSZeiCondInfo.mYusyutsu10 = stSaveTaxInfo.mYusyutsu10;
            // The 18 suffix-8 lines combine the mKzSir and mYuNyuSir grids in one run, as was done
            // for suffix 3. mHikazSir8 follows as its own single line.
            clSZeiCondInfo.mKzSirKzUrg_Nuki8 = stSaveTaxInfo.mKzSirKzUrg_Nuki8;
            clSZeiCondInfo.mKzSirKzUrg_Zei8 = stSaveTaxInfo.mKzSirKzUrg_Zei8;
            clSZeiCondInfo.mKzSirKzUrg_Komi8 = stSaveTaxInfo.mKzSirKzUrg_Komi8;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki8 = stSaveTaxInfo.mKzSirHKzUrg_Nuki8;
            clSZeiCondInfo.mKzSirHKzUrg_Zei8 = stSaveTaxInfo.mKzSirHKzUrg_Zei8;
            clSZeiCondInfo.mKzSirHKzUrg_Komi8 = stSaveTaxInfo.mKzSirHKzUrg_Komi8;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki8 = stSaveTaxInfo.mKzSirKyoUrg_Nuki8;
            clSZeiCondInfo.mKzSirKyoUrg_Zei8 = stSaveTaxInfo.mKzSirKyoUrg_Zei8;
            clSZeiCondInfo.mKzSirKyoUrg_Komi8 = stSaveTaxInfo.mKzSirKyoUrg_Komi8;
            clSZeiCondInfo.mYuNyuSirKzUrg_Nuki8 = stSaveTaxInfo.mYuNyuSirKzUrg_Nuki8;
            clSZeiCondInfo.mYuNyuSirKzUrg_Zei8 = stSaveTaxInfo.mYuNyuSirKzUrg_Zei8;
            clSZeiCondInfo.mYuNyuSirKzUrg_Komi8 = stSaveTaxInfo.mYuNyuSirKzUrg_Komi8;
            clSZeiCondInfo.mYuNyuSirHKzUrg_Nuki8 = stSaveTaxInfo.mYuNyuSirHKzUrg_Nuki8;
            clSZeiCondInfo.mYuNyuSirHKzUrg_Zei8 = stSaveTaxInfo.mYuNyuSirHKzUrg_Zei8;
            clSZeiCondInfo.mYuNyuSirHKzUrg_Komi8 = stSaveTaxInfo.mYuNyuSirHKzUrg_Komi8;
            clSZeiCondInfo.mYuNyuSirKyoUrg_Nuki8 = stSaveTaxInfo.mYuNyuSirKyoUrg_Nuki8;
            clSZeiCondInfo.mYuNyuSirKyoUrg_Zei8 = stSaveTaxInfo.mYuNyuSirKyoUrg_Zei8;
            clSZeiCondInfo.mYuNyuSirKyoUrg_Komi8 = stSaveTaxInfo.mYuNyuSirKyoUrg_Komi8;
            clSZeiCondInfo.mHikazSir8 = stSaveTaxInfo.mHikazSir8;
            // The suffix-8 Hen grid and the front-loaded YuNyuSirHen names run together for 18
            // lines, matching the suffix-3 layout.
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki8 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki8;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei8 = stSaveTaxInfo.mKzSirHenKzUrg_Zei8;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi8 = stSaveTaxInfo.mKzSirHenKzUrg_Komi8;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki8 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki8;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei8 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei8;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi8 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi8;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki8 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki8;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei8 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei8;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi8 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi8;
            clSZeiCondInfo.mKzYuNyuSirHen_Nuki8 = stSaveTaxInfo.mKzYuNyuSirHen_Nuki8;
            clSZeiCondInfo.mKzYuNyuSirHen_Zei8 = stSaveTaxInfo.mKzYuNyuSirHen_Zei8;
            clSZeiCondInfo.mKzYuNyuSirHen_Komi8 = stSaveTaxInfo.mKzYuNyuSirHen_Komi8;
            clSZeiCondInfo.mHiKzYuNyuSirHen_Nuki8 = stSaveTaxInfo.mHiKzYuNyuSirHen_Nuki8;
            clSZeiCondInfo.mHiKzYuNyuSirHen_Zei8 = stSaveTaxInfo.mHiKzYuNyuSirHen_Zei8;
            clSZeiCondInfo.mHiKzYuNyuSirHen_Komi8 = stSaveTaxInfo.mHiKzYuNyuSirHen_Komi8;
            clSZeiCondInfo.mKyoYuNyuSirHen_Nuki8 = stSaveTaxInfo.mKyoYuNyuSirHen_Nuki8;
            clSZeiCondInfo.mKyoYuNyuSirHen_Zei8 = stSaveTaxInfo.mKyoYuNyuSirHen_Zei8;
            clSZeiCondInfo.mKyoYuNyuSirHen_Komi8 = stSaveTaxInfo.mKyoYuNyuSirHen_Komi8;
            // The suffix-10 grids repeat the suffix-8 layout exactly: 18 lines of mKzSir and
            // mYuNyuSir, mHikazSir10, then 18 Hen lines.
            clSZeiCondInfo.mKzSirKzUrg_Nuki10 = stSaveTaxInfo.mKzSirKzUrg_Nuki10;
            clSZeiCondInfo.mKzSirKzUrg_Zei10 = stSaveTaxInfo.mKzSirKzUrg_Zei10;
            clSZeiCondInfo.mKzSirKzUrg_Komi10 = stSaveTaxInfo.mKzSirKzUrg_Komi10;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki10 = stSaveTaxInfo.mKzSirHKzUrg_Nuki10;
            clSZeiCondInfo.mKzSirHKzUrg_Zei10 = stSaveTaxInfo.mKzSirHKzUrg_Zei10;
            clSZeiCondInfo.mKzSirHKzUrg_Komi10 = stSaveTaxInfo.mKzSirHKzUrg_Komi10;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki10 = stSaveTaxInfo.mKzSirKyoUrg_Nuki10;
            clSZeiCondInfo.mKzSirKyoUrg_Zei10 = stSaveTaxInfo.mKzSirKyoUrg_Zei10;
            clSZeiCondInfo.mKzSirKyoUrg_Komi10 = stSaveTaxInfo.mKzSirKyoUrg_Komi10;
            clSZeiCondInfo.mYuNyuSirKzUrg_Nuki10 = stSaveTaxInfo.mYuNyuSirKzUrg_Nuki10;
            clSZeiCondInfo.mYuNyuSirKzUrg_Zei10 = stSaveTaxInfo.mYuNyuSirKzUrg_Zei10;
            clSZeiCondInfo.mYuNyuSirKzUrg_Komi10 = stSaveTaxInfo.mYuNyuSirKzUrg_Komi10;
            clSZeiCondInfo.mYuNyuSirHKzUrg_Nuki10 = stSaveTaxInfo.mYuNyuSirHKzUrg_Nuki10;
            clSZeiCondInfo.mYuNyuSirHKzUrg_Zei10 = stSaveTaxInfo.mYuNyuSirHKzUrg_Zei10;
            clSZeiCondInfo.mYuNyuSirHKzUrg_Komi10 = stSaveTaxInfo.mYuNyuSirHKzUrg_Komi10;
            clSZeiCondInfo.mYuNyuSirKyoUrg_Nuki10 = stSaveTaxInfo.mYuNyuSirKyoUrg_Nuki10;
            clSZeiCondInfo.mYuNyuSirKyoUrg_Zei10 = stSaveTaxInfo.mYuNyuSirKyoUrg_Zei10;
            clSZeiCondInfo.mYuNyuSirKyoUrg_Komi10 = stSaveTaxInfo.mYuNyuSirKyoUrg_Komi10;
            clSZeiCondInfo.mHikazSir10 = stSaveTaxInfo.mHikazSir10;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki10 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki10;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei10 = stSaveTaxInfo.mKzSirHenKzUrg_Zei10;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi10 = stSaveTaxInfo.mKzSirHenKzUrg_Komi10;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki10 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki10;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei10 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei10;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi10 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi10;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki10 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki10;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei10 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei10;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi10 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi10;
            clSZeiCondInfo.mKzYuNyuSirHen_Nuki10 = stSaveTaxInfo.mKzYuNyuSirHen_Nuki10;
            clSZeiCondInfo.mKzYuNyuSirHen_Zei10 = stSaveTaxInfo.mKzYuNyuSirHen_Zei10;
            clSZeiCondInfo.mKzYuNyuSirHen_Komi10 = stSaveTaxInfo.mKzYuNyuSirHen_Komi10;
            clSZeiCondInfo.mHiKzYuNyuSirHen_Nuki10 = stSaveTaxInfo.mHiKzYuNyuSirHen_Nuki10;
            clSZeiCondInfo.mHiKzYuNyuSirHen_Zei10 = stSaveTaxInfo.mHiKzYuNyuSirHen_Zei10;
            clSZeiCondInfo.mHiKzYuNyuSirHen_Komi10 = stSaveTaxInfo.mHiKzYuNyuSirHen_Komi10;
            clSZeiCondInfo.mKyoYuNyuSirHen_Nuki10 = stSaveTaxInfo.mKyoYuNyuSirHen_Nuki10;
            clSZeiCondInfo.mKyoYuNyuSirHen_Zei10 = stSaveTaxInfo.mKyoYuNyuSirHen_Zei10;
            clSZeiCondInfo.mKyoYuNyuSirHen_Komi10 = stSaveTaxInfo.mKyoYuNyuSirHen_Komi10;
            // The Kasi fields for suffixes 8 and 10 come together here, six lines for each suffix,
            // in the same Son-then-Kai order as the earlier suffixes.
            clSZeiCondInfo.mKasi_Son_Nuki8 = stSaveTaxInfo.mKasi_Son_Nuki8;
            clSZeiCondInfo.mKasi_Son_Zei8 = stSaveTaxInfo.mKasi_Son_Zei8;
            clSZeiCondInfo.mKasi_Son_Komi8 = stSaveTaxInfo.mKasi_Son_Komi8;
            clSZeiCondInfo.mKasi_Kai_Nuki8 = stSaveTaxInfo.mKasi_Kai_Nuki8;
            clSZeiCondInfo.mKasi_Kai_Zei8 = stSaveTaxInfo.mKasi_Kai_Zei8;
            clSZeiCondInfo.mKasi_Kai_Komi8 = stSaveTaxInfo.mKasi_Kai_Komi8;
            clSZeiCondInfo.mKasi_Son_Nuki10 = stSaveTaxInfo.mKasi_Son_Nuki10;
            clSZeiCondInfo.mKasi_Son_Zei10 = stSaveTaxInfo.mKasi_Son_Zei10;
            clSZeiCondInfo.mKasi_Son_Komi10 = stSaveTaxInfo.mKasi_Son_Komi10;
            clSZeiCondInfo.mKasi_Kai_Nuki10 = stSaveTaxInfo.mKasi_Kai_Nuki10;
            clSZeiCondInfo.mKasi_Kai_Zei10 = stSaveTaxInfo.mKasi_Kai_Zei10;
            clSZeiCondInfo.mKasi_Kai_Komi10 = stSaveTaxInfo.mKasi_Kai_Komi10;
            // These 30 lines cover mKzUrg1 to mKzUrg5 as trios, 15 for suffix 8 and then 15 for
            // suffix 10. Number 6 is still left for the later block.
            clSZeiCondInfo.mKzUrg1_Nuki8 = stSaveTaxInfo.mKzUrg1_Nuki8;
            clSZeiCondInfo.mKzUrg1_Zei8 = stSaveTaxInfo.mKzUrg1_Zei8;
            clSZeiCondInfo.mKzUrg1_Komi8 = stSaveTaxInfo.mKzUrg1_Komi8;
            clSZeiCondInfo.mKzUrg2_Nuki8 = stSaveTaxInfo.mKzUrg2_Nuki8;
            clSZeiCondInfo.mKzUrg2_Zei8 = stSaveTaxInfo.mKzUrg2_Zei8;
            clSZeiCondInfo.mKzUrg2_Komi8 = stSaveTaxInfo.mKzUrg2_Komi8;
            clSZeiCondInfo.mKzUrg3_Nuki8 = stSaveTaxInfo.mKzUrg3_Nuki8;
            clSZeiCondInfo.mKzUrg3_Zei8 = stSaveTaxInfo.mKzUrg3_Zei8;
            clSZeiCondInfo.mKzUrg3_Komi8 = stSaveTaxInfo.mKzUrg3_Komi8;
            clSZeiCondInfo.mKzUrg4_Nuki8 = stSaveTaxInfo.mKzUrg4_Nuki8;
            clSZeiCondInfo.mKzUrg4_Zei8 = stSaveTaxInfo.mKzUrg4_Zei8;
            clSZeiCondInfo.mKzUrg4_Komi8 = stSaveTaxInfo.mKzUrg4_Komi8;
            clSZeiCondInfo.mKzUrg5_Nuki8 = stSaveTaxInfo.mKzUrg5_Nuki8;
            clSZeiCondInfo.mKzUrg5_Zei8 = stSaveTaxInfo.mKzUrg5_Zei8;
            clSZeiCondInfo.mKzUrg5_Komi8 = stSaveTaxInfo.mKzUrg5_Komi8;
            clSZeiCondInfo.mKzUrg1_Nuki10 = stSaveTaxInfo.mKzUrg1_Nuki10;
            clSZeiCondInfo.mKzUrg1_Zei10 = stSaveTaxInfo.mKzUrg1_Zei10;
            clSZeiCondInfo.mKzUrg1_Komi10 = stSaveTaxInfo.mKzUrg1_Komi10;
            clSZeiCondInfo.mKzUrg2_Nuki10 = stSaveTaxInfo.mKzUrg2_Nuki10;
            clSZeiCondInfo.mKzUrg2_Zei10 = stSaveTaxInfo.mKzUrg2_Zei10;
            clSZeiCondInfo.mKzUrg2_Komi10 = stSaveTaxInfo.mKzUrg2_Komi10;
            clSZeiCondInfo.mKzUrg3_Nuki10 = stSaveTaxInfo.mKzUrg3_Nuki10;
            clSZeiCondInfo.mKzUrg3_Zei10 = stSaveTaxInfo.mKzUrg3_Zei10;
            clSZeiCondInfo.mKzUrg3_Komi10 = stSaveTaxInfo.mKzUrg3_Komi10;
            clSZeiCondInfo.mKzUrg4_Nuki10 = stSaveTaxInfo.mKzUrg4_Nuki10;
            clSZeiCondInfo.mKzUrg4_Zei10 = stSaveTaxInfo.mKzUrg4_Zei10;
            clSZeiCondInfo.mKzUrg4_Komi10 = stSaveTaxInfo.mKzUrg4_Komi10;
            clSZeiCondInfo.mKzUrg5_Nuki10 = stSaveTaxInfo.mKzUrg5_Nuki10;
            clSZeiCondInfo.mKzUrg5_Zei10 = stSaveTaxInfo.mKzUrg5_Zei10;
            clSZeiCondInfo.mKzUrg5_Komi10 = stSaveTaxInfo.mKzUrg5_Komi10;
            // The Hen versions of numbers 1 to 5 for suffixes 8 and 10 follow the same 30-line
            // shape as the block above.
            clSZeiCondInfo.mKzUrgHen1_Nuki8 = stSaveTaxInfo.mKzUrgHen1_Nuki8;
            clSZeiCondInfo.mKzUrgHen1_Zei8 = stSaveTaxInfo.mKzUrgHen1_Zei8;
            clSZeiCondInfo.mKzUrgHen1_Komi8 = stSaveTaxInfo.mKzUrgHen1_Komi8;
            clSZeiCondInfo.mKzUrgHen2_Nuki8 = stSaveTaxInfo.mKzUrgHen2_Nuki8;
            clSZeiCondInfo.mKzUrgHen2_Zei8 = stSaveTaxInfo.mKzUrgHen2_Zei8;
            clSZeiCondInfo.mKzUrgHen2_Komi8 = stSaveTaxInfo.mKzUrgHen2_Komi8;
            clSZeiCondInfo.mKzUrgHen3_Nuki8 = stSaveTaxInfo.mKzUrgHen3_Nuki8;
            clSZeiCondInfo.mKzUrgHen3_Zei8 = stSaveTaxInfo.mKzUrgHen3_Zei8;
            clSZeiCondInfo.mKzUrgHen3_Komi8 = stSaveTaxInfo.mKzUrgHen3_Komi8;
            clSZeiCondInfo.mKzUrgHen4_Nuki8 = stSaveTaxInfo.mKzUrgHen4_Nuki8;
            clSZeiCondInfo.mKzUrgHen4_Zei8 = stSaveTaxInfo.mKzUrgHen4_Zei8;
            clSZeiCondInfo.mKzUrgHen4_Komi8 = stSaveTaxInfo.mKzUrgHen4_Komi8;
            clSZeiCondInfo.mKzUrgHen5_Nuki8 = stSaveTaxInfo.mKzUrgHen5_Nuki8;
            clSZeiCondInfo.mKzUrgHen5_Zei8 = stSaveTaxInfo.mKzUrgHen5_Zei8;
            clSZeiCondInfo.mKzUrgHen5_Komi8 = stSaveTaxInfo.mKzUrgHen5_Komi8;
            clSZeiCondInfo.mKzUrgHen1_Nuki10 = stSaveTaxInfo.mKzUrgHen1_Nuki10;
            clSZeiCondInfo.mKzUrgHen1_Zei10 = stSaveTaxInfo.mKzUrgHen1_Zei10;
            clSZeiCondInfo.mKzUrgHen1_Komi10 = stSaveTaxInfo.mKzUrgHen1_Komi10;
            clSZeiCondInfo.mKzUrgHen2_Nuki10 = stSaveTaxInfo.mKzUrgHen2_Nuki10;
            clSZeiCondInfo.mKzUrgHen2_Zei10 = stSaveTaxInfo.mKzUrgHen2_Zei10;
            clSZeiCondInfo.mKzUrgHen2_Komi10 = stSaveTaxInfo.mKzUrgHen2_Komi10;
            clSZeiCondInfo.mKzUrgHen3_Nuki10 = stSaveTaxInfo.mKzUrgHen3_Nuki10;
            clSZeiCondInfo.mKzUrgHen3_Zei10 = stSaveTaxInfo.mKzUrgHen3_Zei10;
            clSZeiCondInfo.mKzUrgHen3_Komi10 = stSaveTaxInfo.mKzUrgHen3_Komi10;
            clSZeiCondInfo.mKzUrgHen4_Nuki10 = stSaveTaxInfo.mKzUrgHen4_Nuki10;
            clSZeiCondInfo.mKzUrgHen4_Zei10 = stSaveTaxInfo.mKzUrgHen4_Zei10;
            clSZeiCondInfo.mKzUrgHen4_Komi10 = stSaveTaxInfo.mKzUrgHen4_Komi10;
            clSZeiCondInfo.mKzUrgHen5_Nuki10 = stSaveTaxInfo.mKzUrgHen5_Nuki10;
            clSZeiCondInfo.mKzUrgHen5_Zei10 = stSaveTaxInfo.mKzUrgHen5_Zei10;
            clSZeiCondInfo.mKzUrgHen5_Komi10 = stSaveTaxInfo.mKzUrgHen5_Komi10;
            // mItakuTesu numbers 1 to 5 are copied here for suffixes 8 and 10, ten single values
            // in all.
            clSZeiCondInfo.mItakuTesu1_8 = stSaveTaxInfo.mItakuTesu1_8;
            clSZeiCondInfo.mItakuTesu2_8 = stSaveTaxInfo.mItakuTesu2_8;
            clSZeiCondInfo.mItakuTesu3_8 = stSaveTaxInfo.mItakuTesu3_8;
            clSZeiCondInfo.mItakuTesu4_8 = stSaveTaxInfo.mItakuTesu4_8;
            clSZeiCondInfo.mItakuTesu5_8 = stSaveTaxInfo.mItakuTesu5_8;
            clSZeiCondInfo.mItakuTesu1_10 = stSaveTaxInfo.mItakuTesu1_10;
            clSZeiCondInfo.mItakuTesu2_10 = stSaveTaxInfo.mItakuTesu2_10;
            clSZeiCondInfo.mItakuTesu3_10 = stSaveTaxInfo.mItakuTesu3_10;
            clSZeiCondInfo.mItakuTesu4_10 = stSaveTaxInfo.mItakuTesu4_10;
            clSZeiCondInfo.mItakuTesu5_10 = stSaveTaxInfo.mItakuTesu5_10;
            // The Hikaz and Kyo forms of mMemjoAdj for suffixes 8 and 10 follow the same
            // two-per-suffix pattern as for 5 and 3.
            clSZeiCondInfo.mMemjoAdj_Hikaz_8 = stSaveTaxInfo.mMemjoAdj_Hikaz_8;
            clSZeiCondInfo.mMemjoAdj_Kyo_8 = stSaveTaxInfo.mMemjoAdj_Kyo_8;
            clSZeiCondInfo.mMemjoAdj_Hikaz_10 = stSaveTaxInfo.mMemjoAdj_Hikaz_10;
            clSZeiCondInfo.mMemjoAdj_Kyo_10 = stSaveTaxInfo.mMemjoAdj_Kyo_10;
            // The _Zei-only Tihou fields for suffixes 8 and 10 are copied here, with the same
            // plain and Hen pair as for the earlier suffixes.
            clSZeiCondInfo.mYuNyuSirTihou_Zei8 = stSaveTaxInfo.mYuNyuSirTihou_Zei8;
            clSZeiCondInfo.mYuNyuSirHenTihou_Zei8 = stSaveTaxInfo.mYuNyuSirHenTihou_Zei8;
            clSZeiCondInfo.mYuNyuSirTihou_Zei10 = stSaveTaxInfo.mYuNyuSirTihou_Zei10;
            clSZeiCondInfo.mYuNyuSirHenTihou_Zei10 = stSaveTaxInfo.mYuNyuSirHenTihou_Zei10;
            // Number 6 of mKzUrg is gathered here for all four suffixes in the order 3, 5, 8, 10,
            // unlike the 5-then-3 order used for numbers 1 to 5 earlier. Since these assignments
            // are independent, their order does not change the result; it only changes where a
            // reader has to look.
            clSZeiCondInfo.mKzUrg6_Nuki3 = stSaveTaxInfo.mKzUrg6_Nuki3;
            clSZeiCondInfo.mKzUrg6_Zei3 = stSaveTaxInfo.mKzUrg6_Zei3;
            clSZeiCondInfo.mKzUrg6_Komi3 = stSaveTaxInfo.mKzUrg6_Komi3;
            clSZeiCondInfo.mKzUrg6_Nuki5 = stSaveTaxInfo.mKzUrg6_Nuki5;
            clSZeiCondInfo.mKzUrg6_Zei5 = stSaveTaxInfo.mKzUrg6_Zei5;
            clSZeiCondInfo.mKzUrg6_Komi5 = stSaveTaxInfo.mKzUrg6_Komi5;
            clSZeiCondInfo.mKzUrg6_Nuki8 = stSaveTaxInfo.mKzUrg6_Nuki8;
            clSZeiCondInfo.mKzUrg6_Zei8 = stSaveTaxInfo.mKzUrg6_Zei8;
            clSZeiCondInfo.mKzUrg6_Komi8 = stSaveTaxInfo.mKzUrg6_Komi8;
            clSZeiCondInfo.mKzUrg6_Nuki10 = stSaveTaxInfo.mKzUrg6_Nuki10;
            clSZeiCondInfo.mKzUrg6_Zei10 = stSaveTaxInfo.mKzUrg6_Zei10;
            clSZeiCondInfo.mKzUrg6_Komi10 = stSaveTaxInfo.mKzUrg6_Komi10;
            // mKzUrgHen6 follows the same 3, 5, 8, 10 order and trio layout as the mKzUrg6 block
            // above.
            clSZeiCondInfo.mKzUrgHen6_Nuki3 = stSaveTaxInfo.mKzUrgHen6_Nuki3;
            clSZeiCondInfo.mKzUrgHen6_Zei3 = stSaveTaxInfo.mKzUrgHen6_Zei3;
            clSZeiCondInfo.mKzUrgHen6_Komi3 = stSaveTaxInfo.mKzUrgHen6_Komi3;
            clSZeiCondInfo.mKzUrgHen6_Nuki5 = stSaveTaxInfo.mKzUrgHen6_Nuki5;
            clSZeiCondInfo.mKzUrgHen6_Zei5 = stSaveTaxInfo.mKzUrgHen6_Zei5;
            clSZeiCondInfo.mKzUrgHen6_Komi5 = stSaveTaxInfo.mKzUrgHen6_Komi5;
            clSZeiCondInfo.mKzUrgHen6_Nuki8 = stSaveTaxInfo.mKzUrgHen6_Nuki8;
            clSZeiCondInfo.mKzUrgHen6_Zei8 = stSaveTaxInfo.mKzUrgHen6_Zei8;
            clSZeiCondInfo.mKzUrgHen6_Komi8 = stSaveTaxInfo.mKzUrgHen6_Komi8;
            clSZeiCondInfo.mKzUrgHen6_Nuki10 = stSaveTaxInfo.mKzUrgHen6_Nuki10;
            clSZeiCondInfo.mKzUrgHen6_Zei10 = stSaveTaxInfo.mKzUrgHen6_Zei10;
            clSZeiCondInfo.mKzUrgHen6_Komi10 = stSaveTaxInfo.mKzUrgHen6_Komi10;
            // mItakuTesu6 is the last number for each of the four suffixes. It is kept here with
            // the other number-6 fields rather than beside numbers 1 to 5.
            clSZeiCondInfo.mItakuTesu6_3 = stSaveTaxInfo.mItakuTesu6_3;
            clSZeiCondInfo.mItakuTesu6_5 = stSaveTaxInfo.mItakuTesu6_5;
            clSZeiCondInfo.mItakuTesu6_8 = stSaveTaxInfo.mItakuTesu6_8;
            clSZeiCondInfo.mItakuTesu6_10 = stSaveTaxInfo.mItakuTesu6_10;

            // Each mTok target takes its value from a source field that starts mTokuKzSir and ends
            // in _Nuki8 or _Nuki10, so the target name is shorter and drops the _Nuki part. For
            // example, mTokHenKyoUrg_10 gets mTokuKzSirHenKyoUrg_Nuki10. Because the names do not
            // match as text, a rename on either side means updating this pairing by hand.
            clSZeiCondInfo.mTokKazUrg_8 = stSaveTaxInfo.mTokuKzSirKzUrg_Nuki8;
            clSZeiCondInfo.mTokHikazUrg_8 = stSaveTaxInfo.mTokuKzSirHKzUrg_Nuki8;
            clSZeiCondInfo.mTokKyoUrg_8 = stSaveTaxInfo.mTokuKzSirKyoUrg_Nuki8;
            clSZeiCondInfo.mTokHenKazUrg_8 = stSaveTaxInfo.mTokuKzSirHenKzUrg_Nuki8;
            clSZeiCondInfo.mTokHenHikazUrg_8 = stSaveTaxInfo.mTokuKzSirHenHKzUrg_Nuki8;
            clSZeiCondInfo.mTokHenKyoUrg_8 = stSaveTaxInfo.mTokuKzSirHenKyoUrg_Nuki8;
            clSZeiCondInfo.mTokKazUrg_10 = stSaveTaxInfo.mTokuKzSirKzUrg_Nuki10;
            clSZeiCondInfo.mTokHikazUrg_10 = stSaveTaxInfo.mTokuKzSirHKzUrg_Nuki10;
            clSZeiCondInfo.mTokKyoUrg_10 = stSaveTaxInfo.mTokuKzSirKyoUrg_Nuki10;
            clSZeiCondInfo.mTokHenKazUrg_10 = stSaveTaxInfo.mTokuKzSirHenKzUrg_Nuki10;
            clSZeiCondInfo.mTokHenHikazUrg_10 = stSaveTaxInfo.mTokuKzSirHenHKzUrg_Nuki10;
            clSZeiCondInfo.mTokHenKyoUrg_10 = stSaveTaxInfo.mTokuKzSirHenKyoUrg_Nuki10;


            // In this block every source name ends in _Kei and every target name ends in K right
            // after the 8, so mKazeiUrg_Nuki8_Kei goes to mKazeiUrg_Nuki8K. The block repeats many
            // of the suffix-8 stems from across the method in one run, giving each a K twin on the
            // target side.
            clSZeiCondInfo.mKazeiUrg_Nuki8K = stSaveTaxInfo.mKazeiUrg_Nuki8_Kei;
            clSZeiCondInfo.mKazeiUrg_Zei8K = stSaveTaxInfo.mKazeiUrg_Zei8_Kei;
            clSZeiCondInfo.mKazeiUrg_Komi8K = stSaveTaxInfo.mKazeiUrg_Komi8_Kei;
            clSZeiCondInfo.mMenzeiUrg8K = stSaveTaxInfo.mMenzeiUrg8_Kei;
            clSZeiCondInfo.mYukaUrg8K = stSaveTaxInfo.mYukaUrg8_Kei;
            clSZeiCondInfo.mHikazeiUrg8K = stSaveTaxInfo.mHikazeiUrg8_Kei;
            clSZeiCondInfo.mKazeiUrgHen_Nuki8K = stSaveTaxInfo.mKazeiUrgHen_Nuki8_Kei;
            clSZeiCondInfo.mKazeiUrgHen_Zei8K = stSaveTaxInfo.mKazeiUrgHen_Zei8_Kei;
            clSZeiCondInfo.mKazeiUrgHen_Komi8K = stSaveTaxInfo.mKazeiUrgHen_Komi8_Kei;
            clSZeiCondInfo.mMenzeiUrgHen8K = stSaveTaxInfo.mMenzeiUrgHen8_Kei;
            clSZeiCondInfo.mHikazeiUrgHen8K = stSaveTaxInfo.mHikazeiUrgHen8_Kei;
            clSZeiCondInfo.mYusyutsu8K = stSaveTaxInfo.mYusyutsu8_Kei;
            // The mKzSir and mYuNyuSir grids in their K form keep the Kz, HKz and Kyo by _Nuki,
            // _Zei and _Komi order used for the plain suffix-8 grids.
            clSZeiCondInfo.mKzSirKzUrg_Nuki8K = stSaveTaxInfo.mKzSirKzUrg_Nuki8_Kei;
            clSZeiCondInfo.mKzSirKzUrg_Zei8K = stSaveTaxInfo.mKzSirKzUrg_Zei8_Kei;
            clSZeiCondInfo.mKzSirKzUrg_Komi8K = stSaveTaxInfo.mKzSirKzUrg_Komi8_Kei;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki8K = stSaveTaxInfo.mKzSirHKzUrg_Nuki8_Kei;
            clSZeiCondInfo.mKzSirHKzUrg_Zei8K = stSaveTaxInfo.mKzSirHKzUrg_Zei8_Kei;
            clSZeiCondInfo.mKzSirHKzUrg_Komi8K = stSaveTaxInfo.mKzSirHKzUrg_Komi8_Kei;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki8K = stSaveTaxInfo.mKzSirKyoUrg_Nuki8_Kei;
            clSZeiCondInfo.mKzSirKyoUrg_Zei8K = stSaveTaxInfo.mKzSirKyoUrg_Zei8_Kei;
            clSZeiCondInfo.mKzSirKyoUrg_Komi8K = stSaveTaxInfo.mKzSirKyoUrg_Komi8_Kei;
            clSZeiCondInfo.mYuNyuSirKzUrg_Nuki8K = stSaveTaxInfo.mYuNyuSirKzUrg_Nuki8_Kei;
            clSZeiCondInfo.mYuNyuSirKzUrg_Zei8K = stSaveTaxInfo.mYuNyuSirKzUrg_Zei8_Kei;
            clSZeiCondInfo.mYuNyuSirKzUrg_Komi8K = stSaveTaxInfo.mYuNyuSirKzUrg_Komi8_Kei;
            clSZeiCondInfo.mYuNyuSirHKzUrg_Nuki8K = stSaveTaxInfo.mYuNyuSirHKzUrg_Nuki8_Kei;
            clSZeiCondInfo.mYuNyuSirHKzUrg_Zei8K = stSaveTaxInfo.mYuNyuSirHKzUrg_Zei8_Kei;
            clSZeiCondInfo.mYuNyuSirHKzUrg_Komi8K = stSaveTaxInfo.mYuNyuSirHKzUrg_Komi8_Kei;
            clSZeiCondInfo.mYuNyuSirKyoUrg_Nuki8K = stSaveTaxInfo.mYuNyuSirKyoUrg_Nuki8_Kei;
            clSZeiCondInfo.mYuNyuSirKyoUrg_Zei8K = stSaveTaxInfo.mYuNyuSirKyoUrg_Zei8_Kei;
            clSZeiCondInfo.mYuNyuSirKyoUrg_Komi8K = stSaveTaxInfo.mYuNyuSirKyoUrg_Komi8_Kei;
            // mHikazSir8K, like its plain counterpart, is a single value placed between the grids.
            clSZeiCondInfo.mHikazSir8K = stSaveTaxInfo.mHikazSir8_Kei;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki8K = stSaveTaxInfo.mKzSirHenKzUrg_Nuki8_Kei;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei8K = stSaveTaxInfo.mKzSirHenKzUrg_Zei8_Kei;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi8K = stSaveTaxInfo.mKzSirHenKzUrg_Komi8_Kei;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki8K = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki8_Kei;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei8K = stSaveTaxInfo.mKzSirHenHKzUrg_Zei8_Kei;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi8K = stSaveTaxInfo.mKzSirHenHKzUrg_Komi8_Kei;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki8K = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki8_Kei;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei8K = stSaveTaxInfo.mKzSirHenKyoUrg_Zei8_Kei;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi8K = stSaveTaxInfo.mKzSirHenKyoUrg_Komi8_Kei;
            // The front-loaded YuNyuSirHen names get their K form here in nine lines, in the same
            // order as the plain suffix-8 set.
            clSZeiCondInfo.mKzYuNyuSirHen_Nuki8K = stSaveTaxInfo.mKzYuNyuSirHen_Nuki8_Kei;
            clSZeiCondInfo.mKzYuNyuSirHen_Zei8K = stSaveTaxInfo.mKzYuNyuSirHen_Zei8_Kei;
            clSZeiCondInfo.mKzYuNyuSirHen_Komi8K = stSaveTaxInfo.mKzYuNyuSirHen_Komi8_Kei;
            clSZeiCondInfo.mHiKzYuNyuSirHen_Nuki8K = stSaveTaxInfo.mHiKzYuNyuSirHen_Nuki8_Kei;
            clSZeiCondInfo.mHiKzYuNyuSirHen_Zei8K = stSaveTaxInfo.mHiKzYuNyuSirHen_Zei8_Kei;
            clSZeiCondInfo.mHiKzYuNyuSirHen_Komi8K = stSaveTaxInfo.mHiKzYuNyuSirHen_Komi8_Kei;
            clSZeiCondInfo.mKyoYuNyuSirHen_Nuki8K = stSaveTaxInfo.mKyoYuNyuSirHen_Nuki8_Kei;
            clSZeiCondInfo.mKyoYuNyuSirHen_Zei8K = stSaveTaxInfo.mKyoYuNyuSirHen_Zei8_Kei;
            clSZeiCondInfo.mKyoYuNyuSirHen_Komi8K = stSaveTaxInfo.mKyoYuNyuSirHen_Komi8_Kei;
            // The K forms of the Tihou fields keep the _Zei-only shape, so each is one line rather
            // than a trio.
            clSZeiCondInfo.mYuNyuSirTihou_Zei8K = stSaveTaxInfo.mYuNyuSirTihou_Zei8_Kei;
            clSZeiCondInfo.mYuNyuSirHenTihou_Zei8K = stSaveTaxInfo.mYuNyuSirHenTihou_Zei8_Kei;
            // The Memjo, Kotei and Tenyo Adj trio in K form is copied here, away from its plain
            // suffix-8 twins near the start of the suffix-8 section.
            clSZeiCondInfo.mMemjoAdj_8K = stSaveTaxInfo.mMemjoAdj_8_Kei;
            clSZeiCondInfo.mKoteiAdj_8K = stSaveTaxInfo.mKoteiAdj_8_Kei;
            clSZeiCondInfo.mTenyoAdj_8K = stSaveTaxInfo.mTenyoAdj_8_Kei;
            // The six Kasi lines in K form match the Son-then-Kai order used for the other
            // suffixes.
            clSZeiCondInfo.mKasi_Son_Nuki8K = stSaveTaxInfo.mKasi_Son_Nuki8_Kei;
            clSZeiCondInfo.mKasi_Son_Zei8K = stSaveTaxInfo.mKasi_Son_Zei8_Kei;
            clSZeiCondInfo.mKasi_Son_Komi8K = stSaveTaxInfo.mKasi_Son_Komi8_Kei;
            clSZeiCondInfo.mKasi_Kai_Nuki8K = stSaveTaxInfo.mKasi_Kai_Nuki8_Kei;
            clSZeiCondInfo.mKasi_Kai_Zei8K = stSaveTaxInfo.mKasi_Kai_Zei8_Kei;
            clSZeiCondInfo.mKasi_Kai_Komi8K = stSaveTaxInfo.mKasi_Kai_Komi8_Kei;
            // Unlike the plain suffixes, numbers 1 to 6 of mKzUrg appear together in one K-form
            // run of 18 lines, because number 6 is not split off into a later block here.
            clSZeiCondInfo.mKzUrg1_Nuki8K = stSaveTaxInfo.mKzUrg1_Nuki8_Kei;
            clSZeiCondInfo.mKzUrg1_Zei8K = stSaveTaxInfo.mKzUrg1_Zei8_Kei;
            clSZeiCondInfo.mKzUrg1_Komi8K = stSaveTaxInfo.mKzUrg1_Komi8_Kei;
            clSZeiCondInfo.mKzUrg2_Nuki8K = stSaveTaxInfo.mKzUrg2_Nuki8_Kei;
            clSZeiCondInfo.mKzUrg2_Zei8K = stSaveTaxInfo.mKzUrg2_Zei8_Kei;
            clSZeiCondInfo.mKzUrg2_Komi8K = stSaveTaxInfo.mKzUrg2_Komi8_Kei;
            clSZeiCondInfo.mKzUrg3_Nuki8K = stSaveTaxInfo.mKzUrg3_Nuki8_Kei;
            clSZeiCondInfo.mKzUrg3_Zei8K = stSaveTaxInfo.mKzUrg3_Zei8_Kei;
            clSZeiCondInfo.mKzUrg3_Komi8K = stSaveTaxInfo.mKzUrg3_Komi8_Kei;
            clSZeiCondInfo.mKzUrg4_Nuki8K = stSaveTaxInfo.mKzUrg4_Nuki8_Kei;
            clSZeiCondInfo.mKzUrg4_Zei8K = stSaveTaxInfo.mKzUrg4_Zei8_Kei;
            clSZeiCondInfo.mKzUrg4_Komi8K = stSaveTaxInfo.mKzUrg4_Komi8_Kei;
            clSZeiCondInfo.mKzUrg5_Nuki8K = stSaveTaxInfo.mKzUrg5_Nuki8_Kei;
            clSZeiCondInfo.mKzUrg5_Zei8K = stSaveTaxInfo.mKzUrg5_Zei8_Kei;
            clSZeiCondInfo.mKzUrg5_Komi8K = stSaveTaxInfo.mKzUrg5_Komi8_Kei;
            clSZeiCondInfo.mKzUrg6_Nuki8K = stSaveTaxInfo.mKzUrg6_Nuki8_Kei;
            clSZeiCondInfo.mKzUrg6_Zei8K = stSaveTaxInfo.mKzUrg6_Zei8_Kei;
            clSZeiCondInfo.mKzUrg6_Komi8K = stSaveTaxInfo.mKzUrg6_Komi8_Kei;
            // mKzUrgHen1 to mKzUrgHen6 in K form likewise run together as 18 lines.
            clSZeiCondInfo.mKzUrgHen1_Nuki8K = stSaveTaxInfo.mKzUrgHen1_Nuki8_Kei;
            clSZeiCondInfo.mKzUrgHen1_Zei8K = stSaveTaxInfo.mKzUrgHen1_Zei8_Kei;
            clSZeiCondInfo.mKzUrgHen1_Komi8K = stSaveTaxInfo.mKzUrgHen1_Komi8_Kei;
            clSZeiCondInfo.mKzUrgHen2_Nuki8K = stSaveTaxInfo.mKzUrgHen2_Nuki8_Kei;
            clSZeiCondInfo.mKzUrgHen2_Zei8K = stSaveTaxInfo.mKzUrgHen2_Zei8_Kei;
            clSZeiCondInfo.mKzUrgHen2_Komi8K = stSaveTaxInfo.mKzUrgHen2_Komi8_Kei;
            clSZeiCondInfo.mKzUrgHen3_Nuki8K = stSaveTaxInfo.mKzUrgHen3_Nuki8_Kei;
            clSZeiCondInfo.mKzUrgHen3_Zei8K = stSaveTaxInfo.mKzUrgHen3_Zei8_Kei;
            clSZeiCondInfo.mKzUrgHen3_Komi8K = stSaveTaxInfo.mKzUrgHen3_Komi8_Kei;
            clSZeiCondInfo.mKzUrgHen4_Nuki8K = stSaveTaxInfo.mKzUrgHen4_Nuki8_Kei;
            clSZeiCondInfo.mKzUrgHen4_Zei8K = stSaveTaxInfo.mKzUrgHen4_Zei8_Kei;
            clSZeiCondInfo.mKzUrgHen4_Komi8K = stSaveTaxInfo.mKzUrgHen4_Komi8_Kei;
            clSZeiCondInfo.mKzUrgHen5_Nuki8K = stSaveTaxInfo.mKzUrgHen5_Nuki8_Kei;
            clSZeiCondInfo.mKzUrgHen5_Zei8K = stSaveTaxInfo.mKzUrgHen5_Zei8_Kei;
            clSZeiCondInfo.mKzUrgHen5_Komi8K = stSaveTaxInfo.mKzUrgHen5_Komi8_Kei;
            clSZeiCondInfo.mKzUrgHen6_Nuki8K = stSaveTaxInfo.mKzUrgHen6_Nuki8_Kei;
            clSZeiCondInfo.mKzUrgHen6_Zei8K = stSaveTaxInfo.mKzUrgHen6_Zei8_Kei;
            clSZeiCondInfo.mKzUrgHen6_Komi8K = stSaveTaxInfo.mKzUrgHen6_Komi8_Kei;
            // mItakuTesu numbers 1 to 6 in K form are six single values, with no trio split.
            clSZeiCondInfo.mItakuTesu1_8K = stSaveTaxInfo.mItakuTesu1_8_Kei;
            clSZeiCondInfo.mItakuTesu2_8K = stSaveTaxInfo.mItakuTesu2_8_Kei;
            clSZeiCondInfo.mItakuTesu3_8K = stSaveTaxInfo.mItakuTesu3_8_Kei;
            clSZeiCondInfo.mItakuTesu4_8K = stSaveTaxInfo.mItakuTesu4_8_Kei;
            clSZeiCondInfo.mItakuTesu5_8K = stSaveTaxInfo.mItakuTesu5_8_Kei;
            clSZeiCondInfo.mItakuTesu6_8K = stSaveTaxInfo.mItakuTesu6_8_Kei;
            // The Hikaz and Kyo K forms of mMemjoAdj are the last lines of the _Kei block. Next
            // comes a short run of mixed settings before the _kojo blocks.
            clSZeiCondInfo.mMemjoAdj_Hikaz_8K = stSaveTaxInfo.mMemjoAdj_Hikaz_8_Kei;
            clSZeiCondInfo.mMemjoAdj_Kyo_8K = stSaveTaxInfo.mMemjoAdj_Kyo_8_Kei;

            // The source is used as the condition, and the target gets 1 for true and 0 for false.
            // The (short) casts make the whole expression a short so that it can be assigned to a
            // short field; without them the literals, and so the expression, would be int.
            clSZeiCondInfo.tokureikeisan = stSaveTaxInfo.bTokureiKeisan ? (short)1 : (short)0;
            // urgtokurei and shirtokurei pass through an (int) cast. If a source is a wider
            // integer beyond int range, the unchecked cast wraps in the same way as the period
            // fields near the top.
            clSZeiCondInfo.urgtokurei = (int)stSaveTaxInfo.nUrg_Tokurei;
            clSZeiCondInfo.shirtokurei = (int)stSaveTaxInfo.nShir_Tokurei;

            // The Kyojyuu Adj fields are copied for suffixes 3, 5, 8 and 10, and the last line
            // maps the source's _8_Kei name to the target's 8K name, following the same renaming
            // rule as the _Kei block.
            clSZeiCondInfo.mKyojyuuAdj_3 = stSaveTaxInfo.mKyojyuuAdj_3;
            clSZeiCondInfo.mKyojyuuAdj_5 = stSaveTaxInfo.mKyojyuuAdj_5;
            clSZeiCondInfo.mKyojyuuAdj_8 = stSaveTaxInfo.mKyojyuuAdj_8;
            clSZeiCondInfo.mKyojyuuAdj_10 = stSaveTaxInfo.mKyojyuuAdj_10;
            clSZeiCondInfo.mKyojyuuAdj_8K = stSaveTaxInfo.mKyojyuuAdj_8_Kei;

            // These six settings come from n-prefixed sources, plus one m-prefixed source on the
            // last line, into lower-case targets whose spelling does not follow the source names:
            // n2WariTokurei goes to niwaritokurei, for instance. Each one therefore has to be
            // matched by reading the line, not by searching for the source name.
            clSZeiCondInfo.niwaritokurei = stSaveTaxInfo.n2WariTokurei;
            clSZeiCondInfo.fikaekeizoku = stSaveTaxInfo.nFikaeKeizoku;
            clSZeiCondInfo.koukinuketori = stSaveTaxInfo.nKoukinUketori;
            clSZeiCondInfo.tukasan = stSaveTaxInfo.nTuKasan;
            clSZeiCondInfo.tukanpu = stSaveTaxInfo.nTukanpu;
            // menzeikikanurg is the only target in this short run fed from an m-prefixed source.
            // No conversion is applied.
            clSZeiCondInfo.menzeikikanurg = stSaveTaxInfo.mMenzeiKikanUrg;

            // From here to the end, the mKzSir blocks are copied again with a _kojo80, _kojo50,
            // _kojo70 or _kojo30 ending, in that order. For each ending the suffixes go 3, 5, 8,
            // the 8 _kei form, then 10. Each block has 18 lines: the Kz, HKz and Kyo parts of
            // mKzSir and of mKzSirHen, each as a trio (2 × 3 × 3 = 18). Source and target names
            // are identical throughout, so each line can be checked by comparing its two
            // identifiers.
            clSZeiCondInfo.mKzSirKzUrg_Nuki3_kojo80 = stSaveTaxInfo.mKzSirKzUrg_Nuki3_kojo80;
            clSZeiCondInfo.mKzSirKzUrg_Zei3_kojo80 = stSaveTaxInfo.mKzSirKzUrg_Zei3_kojo80;
            clSZeiCondInfo.mKzSirKzUrg_Komi3_kojo80 = stSaveTaxInfo.mKzSirKzUrg_Komi3_kojo80;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki3_kojo80 = stSaveTaxInfo.mKzSirHKzUrg_Nuki3_kojo80;
            clSZeiCondInfo.mKzSirHKzUrg_Zei3_kojo80 = stSaveTaxInfo.mKzSirHKzUrg_Zei3_kojo80;
            clSZeiCondInfo.mKzSirHKzUrg_Komi3_kojo80 = stSaveTaxInfo.mKzSirHKzUrg_Komi3_kojo80;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki3_kojo80 = stSaveTaxInfo.mKzSirKyoUrg_Nuki3_kojo80;
            clSZeiCondInfo.mKzSirKyoUrg_Zei3_kojo80 = stSaveTaxInfo.mKzSirKyoUrg_Zei3_kojo80;
            clSZeiCondInfo.mKzSirKyoUrg_Komi3_kojo80 = stSaveTaxInfo.mKzSirKyoUrg_Komi3_kojo80;
            // Within each _kojo block, the nine mKzSirHen lines follow the nine mKzSir lines in
            // the same Kz, HKz and Kyo order, so the two halves line up pair by pair.
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki3_kojo80 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki3_kojo80;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei3_kojo80 = stSaveTaxInfo.mKzSirHenKzUrg_Zei3_kojo80;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi3_kojo80 = stSaveTaxInfo.mKzSirHenKzUrg_Komi3_kojo80;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki3_kojo80 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki3_kojo80;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei3_kojo80 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei3_kojo80;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi3_kojo80 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi3_kojo80;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki3_kojo80 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki3_kojo80;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei3_kojo80 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei3_kojo80;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi3_kojo80 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi3_kojo80;

            // The suffix-5 _kojo80 block repeats the 18-line shape. Only the digit before _kojo80
            // differs from the block above.
            clSZeiCondInfo.mKzSirKzUrg_Nuki5_kojo80 = stSaveTaxInfo.mKzSirKzUrg_Nuki5_kojo80;
            clSZeiCondInfo.mKzSirKzUrg_Zei5_kojo80 = stSaveTaxInfo.mKzSirKzUrg_Zei5_kojo80;
            clSZeiCondInfo.mKzSirKzUrg_Komi5_kojo80 = stSaveTaxInfo.mKzSirKzUrg_Komi5_kojo80;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki5_kojo80 = stSaveTaxInfo.mKzSirHKzUrg_Nuki5_kojo80;
            clSZeiCondInfo.mKzSirHKzUrg_Zei5_kojo80 = stSaveTaxInfo.mKzSirHKzUrg_Zei5_kojo80;
            clSZeiCondInfo.mKzSirHKzUrg_Komi5_kojo80 = stSaveTaxInfo.mKzSirHKzUrg_Komi5_kojo80;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki5_kojo80 = stSaveTaxInfo.mKzSirKyoUrg_Nuki5_kojo80;
            clSZeiCondInfo.mKzSirKyoUrg_Zei5_kojo80 = stSaveTaxInfo.mKzSirKyoUrg_Zei5_kojo80;
            clSZeiCondInfo.mKzSirKyoUrg_Komi5_kojo80 = stSaveTaxInfo.mKzSirKyoUrg_Komi5_kojo80;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki5_kojo80 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki5_kojo80;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei5_kojo80 = stSaveTaxInfo.mKzSirHenKzUrg_Zei5_kojo80;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi5_kojo80 = stSaveTaxInfo.mKzSirHenKzUrg_Komi5_kojo80;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki5_kojo80 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki5_kojo80;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei5_kojo80 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei5_kojo80;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi5_kojo80 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi5_kojo80;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki5_kojo80 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki5_kojo80;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei5_kojo80 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei5_kojo80;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi5_kojo80 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi5_kojo80;

            // The suffix-8 _kojo80 block is the plain form. Its _kei twin follows right after, and
            // the two are separate target fields.
            clSZeiCondInfo.mKzSirKzUrg_Nuki8_kojo80 = stSaveTaxInfo.mKzSirKzUrg_Nuki8_kojo80;
            clSZeiCondInfo.mKzSirKzUrg_Zei8_kojo80 = stSaveTaxInfo.mKzSirKzUrg_Zei8_kojo80;
            clSZeiCondInfo.mKzSirKzUrg_Komi8_kojo80 = stSaveTaxInfo.mKzSirKzUrg_Komi8_kojo80;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki8_kojo80 = stSaveTaxInfo.mKzSirHKzUrg_Nuki8_kojo80;
            clSZeiCondInfo.mKzSirHKzUrg_Zei8_kojo80 = stSaveTaxInfo.mKzSirHKzUrg_Zei8_kojo80;
            clSZeiCondInfo.mKzSirHKzUrg_Komi8_kojo80 = stSaveTaxInfo.mKzSirHKzUrg_Komi8_kojo80;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki8_kojo80 = stSaveTaxInfo.mKzSirKyoUrg_Nuki8_kojo80;
            clSZeiCondInfo.mKzSirKyoUrg_Zei8_kojo80 = stSaveTaxInfo.mKzSirKyoUrg_Zei8_kojo80;
            clSZeiCondInfo.mKzSirKyoUrg_Komi8_kojo80 = stSaveTaxInfo.mKzSirKyoUrg_Komi8_kojo80;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki8_kojo80 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki8_kojo80;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei8_kojo80 = stSaveTaxInfo.mKzSirHenKzUrg_Zei8_kojo80;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi8_kojo80 = stSaveTaxInfo.mKzSirHenKzUrg_Komi8_kojo80;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki8_kojo80 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki8_kojo80;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei8_kojo80 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei8_kojo80;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi8_kojo80 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi8_kojo80;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki8_kojo80 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki8_kojo80;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei8_kojo80 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei8_kojo80;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi8_kojo80 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi8_kojo80;

            // Here both sides keep a lower-case _kei before _kojo80 and the names match exactly.
            // This differs from the earlier block that turned a source _Kei into a trailing K on
            // the target.
            clSZeiCondInfo.mKzSirKzUrg_Nuki8_kei_kojo80 = stSaveTaxInfo.mKzSirKzUrg_Nuki8_kei_kojo80;
            clSZeiCondInfo.mKzSirKzUrg_Zei8_kei_kojo80 = stSaveTaxInfo.mKzSirKzUrg_Zei8_kei_kojo80;
            clSZeiCondInfo.mKzSirKzUrg_Komi8_kei_kojo80 = stSaveTaxInfo.mKzSirKzUrg_Komi8_kei_kojo80;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki8_kei_kojo80 = stSaveTaxInfo.mKzSirHKzUrg_Nuki8_kei_kojo80;
            clSZeiCondInfo.mKzSirHKzUrg_Zei8_kei_kojo80 = stSaveTaxInfo.mKzSirHKzUrg_Zei8_kei_kojo80;
            clSZeiCondInfo.mKzSirHKzUrg_Komi8_kei_kojo80 = stSaveTaxInfo.mKzSirHKzUrg_Komi8_kei_kojo80;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki8_kei_kojo80 = stSaveTaxInfo.mKzSirKyoUrg_Nuki8_kei_kojo80;
            clSZeiCondInfo.mKzSirKyoUrg_Zei8_kei_kojo80 = stSaveTaxInfo.mKzSirKyoUrg_Zei8_kei_kojo80;
            clSZeiCondInfo.mKzSirKyoUrg_Komi8_kei_kojo80 = stSaveTaxInfo.mKzSirKyoUrg_Komi8_kei_kojo80;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki8_kei_kojo80 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki8_kei_kojo80;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei8_kei_kojo80 = stSaveTaxInfo.mKzSirHenKzUrg_Zei8_kei_kojo80;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi8_kei_kojo80 = stSaveTaxInfo.mKzSirHenKzUrg_Komi8_kei_kojo80;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki8_kei_kojo80 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki8_kei_kojo80;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei8_kei_kojo80 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei8_kei_kojo80;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi8_kei_kojo80 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi8_kei_kojo80;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo80 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo80;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei8_kei_kojo80 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo80;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi8_kei_kojo80 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo80;

            // The suffix-10 block ends the _kojo80 group. The same five-block sequence then starts
            // again for _kojo50.
            clSZeiCondInfo.mKzSirKzUrg_Nuki10_kojo80 = stSaveTaxInfo.mKzSirKzUrg_Nuki10_kojo80;
            clSZeiCondInfo.mKzSirKzUrg_Zei10_kojo80 = stSaveTaxInfo.mKzSirKzUrg_Zei10_kojo80;
            clSZeiCondInfo.mKzSirKzUrg_Komi10_kojo80 = stSaveTaxInfo.mKzSirKzUrg_Komi10_kojo80;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki10_kojo80 = stSaveTaxInfo.mKzSirHKzUrg_Nuki10_kojo80;
            clSZeiCondInfo.mKzSirHKzUrg_Zei10_kojo80 = stSaveTaxInfo.mKzSirHKzUrg_Zei10_kojo80;
            clSZeiCondInfo.mKzSirHKzUrg_Komi10_kojo80 = stSaveTaxInfo.mKzSirHKzUrg_Komi10_kojo80;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki10_kojo80 = stSaveTaxInfo.mKzSirKyoUrg_Nuki10_kojo80;
            clSZeiCondInfo.mKzSirKyoUrg_Zei10_kojo80 = stSaveTaxInfo.mKzSirKyoUrg_Zei10_kojo80;
            clSZeiCondInfo.mKzSirKyoUrg_Komi10_kojo80 = stSaveTaxInfo.mKzSirKyoUrg_Komi10_kojo80;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki10_kojo80 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki10_kojo80;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei10_kojo80 = stSaveTaxInfo.mKzSirHenKzUrg_Zei10_kojo80;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi10_kojo80 = stSaveTaxInfo.mKzSirHenKzUrg_Komi10_kojo80;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki10_kojo80 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki10_kojo80;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei10_kojo80 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei10_kojo80;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi10_kojo80 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi10_kojo80;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki10_kojo80 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki10_kojo80;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei10_kojo80 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei10_kojo80;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi10_kojo80 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi10_kojo80;

            // The _kojo50 group begins with suffix 3 and keeps the _kojo80 layout line for line,
            // so a change to one group's stems has to be made in each group separately.
            clSZeiCondInfo.mKzSirKzUrg_Nuki3_kojo50 = stSaveTaxInfo.mKzSirKzUrg_Nuki3_kojo50;
            clSZeiCondInfo.mKzSirKzUrg_Zei3_kojo50 = stSaveTaxInfo.mKzSirKzUrg_Zei3_kojo50;
            clSZeiCondInfo.mKzSirKzUrg_Komi3_kojo50 = stSaveTaxInfo.mKzSirKzUrg_Komi3_kojo50;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki3_kojo50 = stSaveTaxInfo.mKzSirHKzUrg_Nuki3_kojo50;
            clSZeiCondInfo.mKzSirHKzUrg_Zei3_kojo50 = stSaveTaxInfo.mKzSirHKzUrg_Zei3_kojo50;
            clSZeiCondInfo.mKzSirHKzUrg_Komi3_kojo50 = stSaveTaxInfo.mKzSirHKzUrg_Komi3_kojo50;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki3_kojo50 = stSaveTaxInfo.mKzSirKyoUrg_Nuki3_kojo50;
            clSZeiCondInfo.mKzSirKyoUrg_Zei3_kojo50 = stSaveTaxInfo.mKzSirKyoUrg_Zei3_kojo50;
            clSZeiCondInfo.mKzSirKyoUrg_Komi3_kojo50 = stSaveTaxInfo.mKzSirKyoUrg_Komi3_kojo50;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki3_kojo50 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki3_kojo50;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei3_kojo50 = stSaveTaxInfo.mKzSirHenKzUrg_Zei3_kojo50;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi3_kojo50 = stSaveTaxInfo.mKzSirHenKzUrg_Komi3_kojo50;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki3_kojo50 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki3_kojo50;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei3_kojo50 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei3_kojo50;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi3_kojo50 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi3_kojo50;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki3_kojo50 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki3_kojo50;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei3_kojo50 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei3_kojo50;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi3_kojo50 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi3_kojo50;

            // The suffix-5 _kojo50 block matches its _kojo80 counterpart except for the ending.
            clSZeiCondInfo.mKzSirKzUrg_Nuki5_kojo50 = stSaveTaxInfo.mKzSirKzUrg_Nuki5_kojo50;
            clSZeiCondInfo.mKzSirKzUrg_Zei5_kojo50 = stSaveTaxInfo.mKzSirKzUrg_Zei5_kojo50;
            clSZeiCondInfo.mKzSirKzUrg_Komi5_kojo50 = stSaveTaxInfo.mKzSirKzUrg_Komi5_kojo50;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki5_kojo50 = stSaveTaxInfo.mKzSirHKzUrg_Nuki5_kojo50;
            clSZeiCondInfo.mKzSirHKzUrg_Zei5_kojo50 = stSaveTaxInfo.mKzSirHKzUrg_Zei5_kojo50;
            clSZeiCondInfo.mKzSirHKzUrg_Komi5_kojo50 = stSaveTaxInfo.mKzSirHKzUrg_Komi5_kojo50;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki5_kojo50 = stSaveTaxInfo.mKzSirKyoUrg_Nuki5_kojo50;
            clSZeiCondInfo.mKzSirKyoUrg_Zei5_kojo50 = stSaveTaxInfo.mKzSirKyoUrg_Zei5_kojo50;
            clSZeiCondInfo.mKzSirKyoUrg_Komi5_kojo50 = stSaveTaxInfo.mKzSirKyoUrg_Komi5_kojo50;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki5_kojo50 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki5_kojo50;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei5_kojo50 = stSaveTaxInfo.mKzSirHenKzUrg_Zei5_kojo50;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi5_kojo50 = stSaveTaxInfo.mKzSirHenKzUrg_Komi5_kojo50;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki5_kojo50 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki5_kojo50;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei5_kojo50 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei5_kojo50;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi5_kojo50 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi5_kojo50;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki5_kojo50 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki5_kojo50;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei5_kojo50 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei5_kojo50;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi5_kojo50 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi5_kojo50;

            // The suffix-8 _kojo50 block is followed by its lower-case _kei form, as in the
            // _kojo80 group.
            clSZeiCondInfo.mKzSirKzUrg_Nuki8_kojo50 = stSaveTaxInfo.mKzSirKzUrg_Nuki8_kojo50;
            clSZeiCondInfo.mKzSirKzUrg_Zei8_kojo50 = stSaveTaxInfo.mKzSirKzUrg_Zei8_kojo50;
            clSZeiCondInfo.mKzSirKzUrg_Komi8_kojo50 = stSaveTaxInfo.mKzSirKzUrg_Komi8_kojo50;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki8_kojo50 = stSaveTaxInfo.mKzSirHKzUrg_Nuki8_kojo50;
            clSZeiCondInfo.mKzSirHKzUrg_Zei8_kojo50 = stSaveTaxInfo.mKzSirHKzUrg_Zei8_kojo50;
            clSZeiCondInfo.mKzSirHKzUrg_Komi8_kojo50 = stSaveTaxInfo.mKzSirHKzUrg_Komi8_kojo50;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki8_kojo50 = stSaveTaxInfo.mKzSirKyoUrg_Nuki8_kojo50;
            clSZeiCondInfo.mKzSirKyoUrg_Zei8_kojo50 = stSaveTaxInfo.mKzSirKyoUrg_Zei8_kojo50;
            clSZeiCondInfo.mKzSirKyoUrg_Komi8_kojo50 = stSaveTaxInfo.mKzSirKyoUrg_Komi8_kojo50;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki8_kojo50 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki8_kojo50;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei8_kojo50 = stSaveTaxInfo.mKzSirHenKzUrg_Zei8_kojo50;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi8_kojo50 = stSaveTaxInfo.mKzSirHenKzUrg_Komi8_kojo50;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki8_kojo50 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki8_kojo50;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei8_kojo50 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei8_kojo50;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi8_kojo50 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi8_kojo50;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki8_kojo50 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki8_kojo50;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei8_kojo50 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei8_kojo50;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi8_kojo50 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi8_kojo50;

            // In the _kei form of _kojo50, names match exactly on both sides, with _kei kept
            // before _kojo50.
            clSZeiCondInfo.mKzSirKzUrg_Nuki8_kei_kojo50 = stSaveTaxInfo.mKzSirKzUrg_Nuki8_kei_kojo50;
            clSZeiCondInfo.mKzSirKzUrg_Zei8_kei_kojo50 = stSaveTaxInfo.mKzSirKzUrg_Zei8_kei_kojo50;
            clSZeiCondInfo.mKzSirKzUrg_Komi8_kei_kojo50 = stSaveTaxInfo.mKzSirKzUrg_Komi8_kei_kojo50;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki8_kei_kojo50 = stSaveTaxInfo.mKzSirHKzUrg_Nuki8_kei_kojo50;
            clSZeiCondInfo.mKzSirHKzUrg_Zei8_kei_kojo50 = stSaveTaxInfo.mKzSirHKzUrg_Zei8_kei_kojo50;
            clSZeiCondInfo.mKzSirHKzUrg_Komi8_kei_kojo50 = stSaveTaxInfo.mKzSirHKzUrg_Komi8_kei_kojo50;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki8_kei_kojo50 = stSaveTaxInfo.mKzSirKyoUrg_Nuki8_kei_kojo50;
            clSZeiCondInfo.mKzSirKyoUrg_Zei8_kei_kojo50 = stSaveTaxInfo.mKzSirKyoUrg_Zei8_kei_kojo50;
            clSZeiCondInfo.mKzSirKyoUrg_Komi8_kei_kojo50 = stSaveTaxInfo.mKzSirKyoUrg_Komi8_kei_kojo50;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki8_kei_kojo50 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki8_kei_kojo50;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei8_kei_kojo50 = stSaveTaxInfo.mKzSirHenKzUrg_Zei8_kei_kojo50;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi8_kei_kojo50 = stSaveTaxInfo.mKzSirHenKzUrg_Komi8_kei_kojo50;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki8_kei_kojo50 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki8_kei_kojo50;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei8_kei_kojo50 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei8_kei_kojo50;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi8_kei_kojo50 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi8_kei_kojo50;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo50 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo50;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei8_kei_kojo50 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo50;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi8_kei_kojo50 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo50;

            // The suffix-10 block closes the _kojo50 group.
            clSZeiCondInfo.mKzSirKzUrg_Nuki10_kojo50 = stSaveTaxInfo.mKzSirKzUrg_Nuki10_kojo50;
            clSZeiCondInfo.mKzSirKzUrg_Zei10_kojo50 = stSaveTaxInfo.mKzSirKzUrg_Zei10_kojo50;
            clSZeiCondInfo.mKzSirKzUrg_Komi10_kojo50 = stSaveTaxInfo.mKzSirKzUrg_Komi10_kojo50;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki10_kojo50 = stSaveTaxInfo.mKzSirHKzUrg_Nuki10_kojo50;
            clSZeiCondInfo.mKzSirHKzUrg_Zei10_kojo50 = stSaveTaxInfo.mKzSirHKzUrg_Zei10_kojo50;
            clSZeiCondInfo.mKzSirHKzUrg_Komi10_kojo50 = stSaveTaxInfo.mKzSirHKzUrg_Komi10_kojo50;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki10_kojo50 = stSaveTaxInfo.mKzSirKyoUrg_Nuki10_kojo50;
            clSZeiCondInfo.mKzSirKyoUrg_Zei10_kojo50 = stSaveTaxInfo.mKzSirKyoUrg_Zei10_kojo50;
            clSZeiCondInfo.mKzSirKyoUrg_Komi10_kojo50 = stSaveTaxInfo.mKzSirKyoUrg_Komi10_kojo50;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki10_kojo50 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki10_kojo50;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei10_kojo50 = stSaveTaxInfo.mKzSirHenKzUrg_Zei10_kojo50;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi10_kojo50 = stSaveTaxInfo.mKzSirHenKzUrg_Komi10_kojo50;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki10_kojo50 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki10_kojo50;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei10_kojo50 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei10_kojo50;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi10_kojo50 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi10_kojo50;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki10_kojo50 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki10_kojo50;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei10_kojo50 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei10_kojo50;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi10_kojo50 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi10_kojo50;

            // The _kojo70 group follows the same five-block order, 3, 5, 8, 8 _kei and 10, each 18
            // lines long.
            clSZeiCondInfo.mKzSirKzUrg_Nuki3_kojo70 = stSaveTaxInfo.mKzSirKzUrg_Nuki3_kojo70;
            clSZeiCondInfo.mKzSirKzUrg_Zei3_kojo70 = stSaveTaxInfo.mKzSirKzUrg_Zei3_kojo70;
            clSZeiCondInfo.mKzSirKzUrg_Komi3_kojo70 = stSaveTaxInfo.mKzSirKzUrg_Komi3_kojo70;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki3_kojo70 = stSaveTaxInfo.mKzSirHKzUrg_Nuki3_kojo70;
            clSZeiCondInfo.mKzSirHKzUrg_Zei3_kojo70 = stSaveTaxInfo.mKzSirHKzUrg_Zei3_kojo70;
            clSZeiCondInfo.mKzSirHKzUrg_Komi3_kojo70 = stSaveTaxInfo.mKzSirHKzUrg_Komi3_kojo70;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki3_kojo70 = stSaveTaxInfo.mKzSirKyoUrg_Nuki3_kojo70;
            clSZeiCondInfo.mKzSirKyoUrg_Zei3_kojo70 = stSaveTaxInfo.mKzSirKyoUrg_Zei3_kojo70;
            clSZeiCondInfo.mKzSirKyoUrg_Komi3_kojo70 = stSaveTaxInfo.mKzSirKyoUrg_Komi3_kojo70;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki3_kojo70 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki3_kojo70;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei3_kojo70 = stSaveTaxInfo.mKzSirHenKzUrg_Zei3_kojo70;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi3_kojo70 = stSaveTaxInfo.mKzSirHenKzUrg_Komi3_kojo70;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki3_kojo70 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki3_kojo70;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei3_kojo70 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei3_kojo70;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi3_kojo70 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi3_kojo70;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki3_kojo70 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki3_kojo70;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei3_kojo70 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei3_kojo70;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi3_kojo70 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi3_kojo70;

            // The suffix-5 _kojo70 block needs no conversion. Each value reaches the target under
            // the same name.
            clSZeiCondInfo.mKzSirKzUrg_Nuki5_kojo70 = stSaveTaxInfo.mKzSirKzUrg_Nuki5_kojo70;
            clSZeiCondInfo.mKzSirKzUrg_Zei5_kojo70 = stSaveTaxInfo.mKzSirKzUrg_Zei5_kojo70;
            clSZeiCondInfo.mKzSirKzUrg_Komi5_kojo70 = stSaveTaxInfo.mKzSirKzUrg_Komi5_kojo70;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki5_kojo70 = stSaveTaxInfo.mKzSirHKzUrg_Nuki5_kojo70;
            clSZeiCondInfo.mKzSirHKzUrg_Zei5_kojo70 = stSaveTaxInfo.mKzSirHKzUrg_Zei5_kojo70;
            clSZeiCondInfo.mKzSirHKzUrg_Komi5_kojo70 = stSaveTaxInfo.mKzSirHKzUrg_Komi5_kojo70;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki5_kojo70 = stSaveTaxInfo.mKzSirKyoUrg_Nuki5_kojo70;
            clSZeiCondInfo.mKzSirKyoUrg_Zei5_kojo70 = stSaveTaxInfo.mKzSirKyoUrg_Zei5_kojo70;
            clSZeiCondInfo.mKzSirKyoUrg_Komi5_kojo70 = stSaveTaxInfo.mKzSirKyoUrg_Komi5_kojo70;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki5_kojo70 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki5_kojo70;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei5_kojo70 = stSaveTaxInfo.mKzSirHenKzUrg_Zei5_kojo70;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi5_kojo70 = stSaveTaxInfo.mKzSirHenKzUrg_Komi5_kojo70;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki5_kojo70 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki5_kojo70;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei5_kojo70 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei5_kojo70;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi5_kojo70 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi5_kojo70;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki5_kojo70 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki5_kojo70;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei5_kojo70 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei5_kojo70;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi5_kojo70 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi5_kojo70;

            // The plain suffix-8 _kojo70 block comes before its _kei twin, as in the other groups.
            clSZeiCondInfo.mKzSirKzUrg_Nuki8_kojo70 = stSaveTaxInfo.mKzSirKzUrg_Nuki8_kojo70;
            clSZeiCondInfo.mKzSirKzUrg_Zei8_kojo70 = stSaveTaxInfo.mKzSirKzUrg_Zei8_kojo70;
            clSZeiCondInfo.mKzSirKzUrg_Komi8_kojo70 = stSaveTaxInfo.mKzSirKzUrg_Komi8_kojo70;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki8_kojo70 = stSaveTaxInfo.mKzSirHKzUrg_Nuki8_kojo70;
            clSZeiCondInfo.mKzSirHKzUrg_Zei8_kojo70 = stSaveTaxInfo.mKzSirHKzUrg_Zei8_kojo70;
            clSZeiCondInfo.mKzSirHKzUrg_Komi8_kojo70 = stSaveTaxInfo.mKzSirHKzUrg_Komi8_kojo70;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki8_kojo70 = stSaveTaxInfo.mKzSirKyoUrg_Nuki8_kojo70;
            clSZeiCondInfo.mKzSirKyoUrg_Zei8_kojo70 = stSaveTaxInfo.mKzSirKyoUrg_Zei8_kojo70;
            clSZeiCondInfo.mKzSirKyoUrg_Komi8_kojo70 = stSaveTaxInfo.mKzSirKyoUrg_Komi8_kojo70;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki8_kojo70 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki8_kojo70;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei8_kojo70 = stSaveTaxInfo.mKzSirHenKzUrg_Zei8_kojo70;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi8_kojo70 = stSaveTaxInfo.mKzSirHenKzUrg_Komi8_kojo70;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki8_kojo70 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki8_kojo70;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei8_kojo70 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei8_kojo70;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi8_kojo70 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi8_kojo70;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki8_kojo70 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki8_kojo70;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei8_kojo70 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei8_kojo70;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi8_kojo70 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi8_kojo70;

            // The _kei form of _kojo70 keeps exactly matching names on both sides, with no
            // renaming.
            clSZeiCondInfo.mKzSirKzUrg_Nuki8_kei_kojo70 = stSaveTaxInfo.mKzSirKzUrg_Nuki8_kei_kojo70;
            clSZeiCondInfo.mKzSirKzUrg_Zei8_kei_kojo70 = stSaveTaxInfo.mKzSirKzUrg_Zei8_kei_kojo70;
            clSZeiCondInfo.mKzSirKzUrg_Komi8_kei_kojo70 = stSaveTaxInfo.mKzSirKzUrg_Komi8_kei_kojo70;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki8_kei_kojo70 = stSaveTaxInfo.mKzSirHKzUrg_Nuki8_kei_kojo70;
            clSZeiCondInfo.mKzSirHKzUrg_Zei8_kei_kojo70 = stSaveTaxInfo.mKzSirHKzUrg_Zei8_kei_kojo70;
            clSZeiCondInfo.mKzSirHKzUrg_Komi8_kei_kojo70 = stSaveTaxInfo.mKzSirHKzUrg_Komi8_kei_kojo70;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki8_kei_kojo70 = stSaveTaxInfo.mKzSirKyoUrg_Nuki8_kei_kojo70;
            clSZeiCondInfo.mKzSirKyoUrg_Zei8_kei_kojo70 = stSaveTaxInfo.mKzSirKyoUrg_Zei8_kei_kojo70;
            clSZeiCondInfo.mKzSirKyoUrg_Komi8_kei_kojo70 = stSaveTaxInfo.mKzSirKyoUrg_Komi8_kei_kojo70;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki8_kei_kojo70 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki8_kei_kojo70;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei8_kei_kojo70 = stSaveTaxInfo.mKzSirHenKzUrg_Zei8_kei_kojo70;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi8_kei_kojo70 = stSaveTaxInfo.mKzSirHenKzUrg_Komi8_kei_kojo70;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki8_kei_kojo70 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki8_kei_kojo70;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei8_kei_kojo70 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei8_kei_kojo70;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi8_kei_kojo70 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi8_kei_kojo70;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo70 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo70;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei8_kei_kojo70 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo70;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi8_kei_kojo70 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo70;

            // The suffix-10 block ends the _kojo70 group before the last group, _kojo30.
            clSZeiCondInfo.mKzSirKzUrg_Nuki10_kojo70 = stSaveTaxInfo.mKzSirKzUrg_Nuki10_kojo70;
            clSZeiCondInfo.mKzSirKzUrg_Zei10_kojo70 = stSaveTaxInfo.mKzSirKzUrg_Zei10_kojo70;
            clSZeiCondInfo.mKzSirKzUrg_Komi10_kojo70 = stSaveTaxInfo.mKzSirKzUrg_Komi10_kojo70;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki10_kojo70 = stSaveTaxInfo.mKzSirHKzUrg_Nuki10_kojo70;
            clSZeiCondInfo.mKzSirHKzUrg_Zei10_kojo70 = stSaveTaxInfo.mKzSirHKzUrg_Zei10_kojo70;
            clSZeiCondInfo.mKzSirHKzUrg_Komi10_kojo70 = stSaveTaxInfo.mKzSirHKzUrg_Komi10_kojo70;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki10_kojo70 = stSaveTaxInfo.mKzSirKyoUrg_Nuki10_kojo70;
            clSZeiCondInfo.mKzSirKyoUrg_Zei10_kojo70 = stSaveTaxInfo.mKzSirKyoUrg_Zei10_kojo70;
            clSZeiCondInfo.mKzSirKyoUrg_Komi10_kojo70 = stSaveTaxInfo.mKzSirKyoUrg_Komi10_kojo70;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki10_kojo70 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki10_kojo70;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei10_kojo70 = stSaveTaxInfo.mKzSirHenKzUrg_Zei10_kojo70;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi10_kojo70 = stSaveTaxInfo.mKzSirHenKzUrg_Komi10_kojo70;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki10_kojo70 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki10_kojo70;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei10_kojo70 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei10_kojo70;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi10_kojo70 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi10_kojo70;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki10_kojo70 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki10_kojo70;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei10_kojo70 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei10_kojo70;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi10_kojo70 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi10_kojo70;

            // The _kojo30 group is the last of the four and repeats the same five-block, 18-line
            // layout.
            clSZeiCondInfo.mKzSirKzUrg_Nuki3_kojo30 = stSaveTaxInfo.mKzSirKzUrg_Nuki3_kojo30;
            clSZeiCondInfo.mKzSirKzUrg_Zei3_kojo30 = stSaveTaxInfo.mKzSirKzUrg_Zei3_kojo30;
            clSZeiCondInfo.mKzSirKzUrg_Komi3_kojo30 = stSaveTaxInfo.mKzSirKzUrg_Komi3_kojo30;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki3_kojo30 = stSaveTaxInfo.mKzSirHKzUrg_Nuki3_kojo30;
            clSZeiCondInfo.mKzSirHKzUrg_Zei3_kojo30 = stSaveTaxInfo.mKzSirHKzUrg_Zei3_kojo30;
            clSZeiCondInfo.mKzSirHKzUrg_Komi3_kojo30 = stSaveTaxInfo.mKzSirHKzUrg_Komi3_kojo30;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki3_kojo30 = stSaveTaxInfo.mKzSirKyoUrg_Nuki3_kojo30;
            clSZeiCondInfo.mKzSirKyoUrg_Zei3_kojo30 = stSaveTaxInfo.mKzSirKyoUrg_Zei3_kojo30;
            clSZeiCondInfo.mKzSirKyoUrg_Komi3_kojo30 = stSaveTaxInfo.mKzSirKyoUrg_Komi3_kojo30;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki3_kojo30 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki3_kojo30;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei3_kojo30 = stSaveTaxInfo.mKzSirHenKzUrg_Zei3_kojo30;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi3_kojo30 = stSaveTaxInfo.mKzSirHenKzUrg_Komi3_kojo30;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki3_kojo30 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki3_kojo30;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei3_kojo30 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei3_kojo30;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi3_kojo30 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi3_kojo30;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki3_kojo30 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki3_kojo30;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei3_kojo30 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei3_kojo30;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi3_kojo30 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi3_kojo30;

            // The suffix-5 _kojo30 block mirrors the suffix-5 blocks of the three earlier groups.
            clSZeiCondInfo.mKzSirKzUrg_Nuki5_kojo30 = stSaveTaxInfo.mKzSirKzUrg_Nuki5_kojo30;
            clSZeiCondInfo.mKzSirKzUrg_Zei5_kojo30 = stSaveTaxInfo.mKzSirKzUrg_Zei5_kojo30;
            clSZeiCondInfo.mKzSirKzUrg_Komi5_kojo30 = stSaveTaxInfo.mKzSirKzUrg_Komi5_kojo30;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki5_kojo30 = stSaveTaxInfo.mKzSirHKzUrg_Nuki5_kojo30;
            clSZeiCondInfo.mKzSirHKzUrg_Zei5_kojo30 = stSaveTaxInfo.mKzSirHKzUrg_Zei5_kojo30;
            clSZeiCondInfo.mKzSirHKzUrg_Komi5_kojo30 = stSaveTaxInfo.mKzSirHKzUrg_Komi5_kojo30;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki5_kojo30 = stSaveTaxInfo.mKzSirKyoUrg_Nuki5_kojo30;
            clSZeiCondInfo.mKzSirKyoUrg_Zei5_kojo30 = stSaveTaxInfo.mKzSirKyoUrg_Zei5_kojo30;
            clSZeiCondInfo.mKzSirKyoUrg_Komi5_kojo30 = stSaveTaxInfo.mKzSirKyoUrg_Komi5_kojo30;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki5_kojo30 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki5_kojo30;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei5_kojo30 = stSaveTaxInfo.mKzSirHenKzUrg_Zei5_kojo30;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi5_kojo30 = stSaveTaxInfo.mKzSirHenKzUrg_Komi5_kojo30;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki5_kojo30 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki5_kojo30;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei5_kojo30 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei5_kojo30;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi5_kojo30 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi5_kojo30;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki5_kojo30 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki5_kojo30;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei5_kojo30 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei5_kojo30;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi5_kojo30 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi5_kojo30;

            // The plain suffix-8 _kojo30 block comes before the _kei block, matching the other
            // groups.
            clSZeiCondInfo.mKzSirKzUrg_Nuki8_kojo30 = stSaveTaxInfo.mKzSirKzUrg_Nuki8_kojo30;
            clSZeiCondInfo.mKzSirKzUrg_Zei8_kojo30 = stSaveTaxInfo.mKzSirKzUrg_Zei8_kojo30;
            clSZeiCondInfo.mKzSirKzUrg_Komi8_kojo30 = stSaveTaxInfo.mKzSirKzUrg_Komi8_kojo30;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki8_kojo30 = stSaveTaxInfo.mKzSirHKzUrg_Nuki8_kojo30;
            clSZeiCondInfo.mKzSirHKzUrg_Zei8_kojo30 = stSaveTaxInfo.mKzSirHKzUrg_Zei8_kojo30;
            clSZeiCondInfo.mKzSirHKzUrg_Komi8_kojo30 = stSaveTaxInfo.mKzSirHKzUrg_Komi8_kojo30;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki8_kojo30 = stSaveTaxInfo.mKzSirKyoUrg_Nuki8_kojo30;
            clSZeiCondInfo.mKzSirKyoUrg_Zei8_kojo30 = stSaveTaxInfo.mKzSirKyoUrg_Zei8_kojo30;
            clSZeiCondInfo.mKzSirKyoUrg_Komi8_kojo30 = stSaveTaxInfo.mKzSirKyoUrg_Komi8_kojo30;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki8_kojo30 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki8_kojo30;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei8_kojo30 = stSaveTaxInfo.mKzSirHenKzUrg_Zei8_kojo30;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi8_kojo30 = stSaveTaxInfo.mKzSirHenKzUrg_Komi8_kojo30;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki8_kojo30 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki8_kojo30;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei8_kojo30 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei8_kojo30;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi8_kojo30 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi8_kojo30;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki8_kojo30 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki8_kojo30;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei8_kojo30 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei8_kojo30;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi8_kojo30 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi8_kojo30;

            // The _kei form of _kojo30 again keeps identical names on both sides.
            clSZeiCondInfo.mKzSirKzUrg_Nuki8_kei_kojo30 = stSaveTaxInfo.mKzSirKzUrg_Nuki8_kei_kojo30;
            clSZeiCondInfo.mKzSirKzUrg_Zei8_kei_kojo30 = stSaveTaxInfo.mKzSirKzUrg_Zei8_kei_kojo30;
            clSZeiCondInfo.mKzSirKzUrg_Komi8_kei_kojo30 = stSaveTaxInfo.mKzSirKzUrg_Komi8_kei_kojo30;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki8_kei_kojo30 = stSaveTaxInfo.mKzSirHKzUrg_Nuki8_kei_kojo30;
            clSZeiCondInfo.mKzSirHKzUrg_Zei8_kei_kojo30 = stSaveTaxInfo.mKzSirHKzUrg_Zei8_kei_kojo30;
            clSZeiCondInfo.mKzSirHKzUrg_Komi8_kei_kojo30 = stSaveTaxInfo.mKzSirHKzUrg_Komi8_kei_kojo30;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki8_kei_kojo30 = stSaveTaxInfo.mKzSirKyoUrg_Nuki8_kei_kojo30;
            clSZeiCondInfo.mKzSirKyoUrg_Zei8_kei_kojo30 = stSaveTaxInfo.mKzSirKyoUrg_Zei8_kei_kojo30;
            clSZeiCondInfo.mKzSirKyoUrg_Komi8_kei_kojo30 = stSaveTaxInfo.mKzSirKyoUrg_Komi8_kei_kojo30;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki8_kei_kojo30 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki8_kei_kojo30;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei8_kei_kojo30 = stSaveTaxInfo.mKzSirHenKzUrg_Zei8_kei_kojo30;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi8_kei_kojo30 = stSaveTaxInfo.mKzSirHenKzUrg_Komi8_kei_kojo30;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki8_kei_kojo30 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki8_kei_kojo30;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei8_kei_kojo30 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei8_kei_kojo30;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi8_kei_kojo30 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi8_kei_kojo30;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo30 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki8_kei_kojo30;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei8_kei_kojo30 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei8_kei_kojo30;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi8_kei_kojo30 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi8_kei_kojo30;

            // The suffix-10 _kojo30 block is the final set of assignments. Once it runs, the
            // method returns with every listed target field set and any other field of
            // clSZeiCondInfo as it was before the call.
            clSZeiCondInfo.mKzSirKzUrg_Nuki10_kojo30 = stSaveTaxInfo.mKzSirKzUrg_Nuki10_kojo30;
            clSZeiCondInfo.mKzSirKzUrg_Zei10_kojo30 = stSaveTaxInfo.mKzSirKzUrg_Zei10_kojo30;
            clSZeiCondInfo.mKzSirKzUrg_Komi10_kojo30 = stSaveTaxInfo.mKzSirKzUrg_Komi10_kojo30;
            clSZeiCondInfo.mKzSirHKzUrg_Nuki10_kojo30 = stSaveTaxInfo.mKzSirHKzUrg_Nuki10_kojo30;
            clSZeiCondInfo.mKzSirHKzUrg_Zei10_kojo30 = stSaveTaxInfo.mKzSirHKzUrg_Zei10_kojo30;
            clSZeiCondInfo.mKzSirHKzUrg_Komi10_kojo30 = stSaveTaxInfo.mKzSirHKzUrg_Komi10_kojo30;
            clSZeiCondInfo.mKzSirKyoUrg_Nuki10_kojo30 = stSaveTaxInfo.mKzSirKyoUrg_Nuki10_kojo30;
            clSZeiCondInfo.mKzSirKyoUrg_Zei10_kojo30 = stSaveTaxInfo.mKzSirKyoUrg_Zei10_kojo30;
            clSZeiCondInfo.mKzSirKyoUrg_Komi10_kojo30 = stSaveTaxInfo.mKzSirKyoUrg_Komi10_kojo30;
            clSZeiCondInfo.mKzSirHenKzUrg_Nuki10_kojo30 = stSaveTaxInfo.mKzSirHenKzUrg_Nuki10_kojo30;
            clSZeiCondInfo.mKzSirHenKzUrg_Zei10_kojo30 = stSaveTaxInfo.mKzSirHenKzUrg_Zei10_kojo30;
            clSZeiCondInfo.mKzSirHenKzUrg_Komi10_kojo30 = stSaveTaxInfo.mKzSirHenKzUrg_Komi10_kojo30;
            clSZeiCondInfo.mKzSirHenHKzUrg_Nuki10_kojo30 = stSaveTaxInfo.mKzSirHenHKzUrg_Nuki10_kojo30;
            clSZeiCondInfo.mKzSirHenHKzUrg_Zei10_kojo30 = stSaveTaxInfo.mKzSirHenHKzUrg_Zei10_kojo30;
            clSZeiCondInfo.mKzSirHenHKzUrg_Komi10_kojo30 = stSaveTaxInfo.mKzSirHenHKzUrg_Komi10_kojo30;
            clSZeiCondInfo.mKzSirHenKyoUrg_Nuki10_kojo30 = stSaveTaxInfo.mKzSirHenKyoUrg_Nuki10_kojo30;
            clSZeiCondInfo.mKzSirHenKyoUrg_Zei10_kojo30 = stSaveTaxInfo.mKzSirHenKyoUrg_Zei10_kojo30;
            clSZeiCondInfo.mKzSirHenKyoUrg_Komi10_kojo30 = stSaveTaxInfo.mKzSirHenKyoUrg_Komi10_kojo30;

        }


	}
}
