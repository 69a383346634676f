using calcshohizei;
using calcshohizei.DataAccess;
using calcshohizei.Structs;
using Xunit;

namespace Calc.Tests
{
    // Hand rules taken from the code: sales tax-in x 100/110, cut to 1,000 yen; tax 7.8%;
    // tax-in purchases x (78/1100), the ratio cut to 25 places first, then cut to yen (so
    // 5,500,000 gives 389,999); tax due cut to 100 yen; local tax = due x (22/78) the same way,
    // cut to 100 yen.
    public class CalcShohizeiTests
    {
        private static SZeiCondInfo Cond(short kazeiKbn, int st, int ed)
        {
            return new SZeiCondInfo
            {
                kazeiKbn = kazeiKbn, kaikeiKikanSt = st, kaikeiKikanEd = ed, sumSt = st, sumEd = ed,
                sumStMonth = (short)(st % 10000 / 100), sumEdMonth = SZeiCondInfo.KESSAN_MONTH,
            };
        }

        private static StSaveTaxInfo_DotNet Info(byte kazeiKbn)
        {
            return new StSaveTaxInfo_DotNet
            {
                nKazeiKbn = kazeiKbn, nKaikeiKikanSt = 20220401, nKaikeiKikanEd = 20230331,
                nSumSt = 20220401, nSumEd = 20230331, nSumStMonth = 4, nSumEdMonth = 13,
            };
        }

        [Fact]
        public void Forms2018_Ippan()
        {
            // 11,000,000 tax-in sales -> 10,000,000 base, 780,000 tax. 5,500,000 purchases -> 389,999,
            // all creditable (taxable share 100%). Due 390,001 -> 390,000; local 109,999 -> 109,900;
            // total 499,900. The credit on schedule 2-1 line (24) is handed back in S_SHIIREKOJO.
            var factory = SZeiFactory.GetFactory(SzeiType.SZeiType_2004);
            var report = factory.CreateSZeiReport();
            var cond = Cond(SZeiCondInfo.IPPAN, 20220401, 20230331);
            cond.mKazeiUrg_Komi10 = 11000000;
            cond.mKzSirKzUrg_Komi10 = 5500000;
            var kojo = new S_SHIIREKOJO();

            Assert.True(factory.CreateSZeiShinkoku().SumNewTax(cond, report, kojo));
            var ippan = report.IppanAfter2018.details;
            Assert.Equal(10000000m, ippan[0].total);
            Assert.Equal(780000m, ippan[1].total);
            Assert.Equal(389999m, ippan[3].total);
            Assert.Equal(390000m, ippan[8].total);
            Assert.Equal(109900m, ippan[22].total);
            Assert.Equal(499900m, ippan[29].total);
            Assert.Equal(389999m, report.Fuhyo2_1After2018.details[27].total);
            Assert.Equal(389999m, kojo.shire_kojo_zei);
        }

        [Fact]
        public void Forms2018_Kani()
        {
            // One category (5th, deemed rate 50%): 11,000,000 -> base 10,000,000, tax 780,000,
            // credit 780,000 x 50% = 390,000; due 390,000; local 109,900; total 499,900.
            var factory = SZeiFactory.GetFactory(SzeiType.SZeiType_2004);
            var report = factory.CreateSZeiReport();
            var cond = Cond(SZeiCondInfo.KANI, 20220401, 20230331);
            cond.jigyoKbn = 5;
            cond.mKzUrg5_Komi10 = 11000000;
            var engine = factory.CreateSZeiShinkoku();

            Assert.True(engine.SumNewTax(cond, report));
            Assert.Equal(50, engine.GetMinashiRate());
            Assert.Equal(390000m, report.Fuhyo5_1After2018.details[7].total);
            var kani = report.KaniAfter2018.details;
            Assert.Equal(10000000m, kani[0].total);
            Assert.Equal(390000m, kani[3].total);
            Assert.Equal(390000m, kani[8].total);
            Assert.Equal(499900m, kani[29].total);
        }

        [Fact]
        public void Forms2023_Ippan_WithEightyPercentCredit()
        {
            // After 2023-10: 5,500,000 invoiced purchases -> 389,999; 1,100,000 from an unregistered
            // seller -> 77,999 x 80% = 62,399 on line (12). Credit 452,398; due 780,000 - 452,398
            // = 327,602 -> 327,600; local 92,399 -> 92,300; total 419,900.
            var factory = SZeiFactory.GetFactory(SzeiType.SZeiType_2310);
            var report = factory.CreateSZeiReport();
            var cond = Cond(SZeiCondInfo.IPPAN, 20231001, 20240930);
            cond.mKazeiUrg_Komi10 = 11000000;
            cond.mKzSirKzUrg_Komi10 = 5500000;
            cond.mKzSirKzUrg_Komi10_kojo80 = 1100000;

            Assert.True(factory.CreateSZeiShinkoku().SumNewTax(cond, report));
            Assert.Equal(62399m, report.Fuhyo2_1After2023.details[12].total);
            Assert.Equal(452398m, report.Fuhyo2_1After2023.details[29].total);
            var ippan = report.IppanAfter2023.details;
            Assert.Equal(452398m, ippan[3].total);
            Assert.Equal(327600m, ippan[8].total);
            Assert.Equal(92300m, ippan[22].total);
            Assert.Equal(419900m, ippan[29].total);
        }

        [Fact]
        public void Forms2023_Kani_TwoCategories()
        {
            // 1st category 8,800,000 and 5th 2,200,000 tax-in: tax-out 8,000,000 and 2,000,000, so
            // the 1st holds 80% (>= 75%) and the whole tax may take its 90%: 780,000 x 90% = 702,000
            // on line (21), chosen on line (37) over the weighted rule. Due 78,000; local
            // 78,000 x 22/78 = 21,999 -> 21,900; total 99,900.
            var factory = SZeiFactory.GetFactory(SzeiType.SZeiType_2310);
            var report = factory.CreateSZeiReport();
            var cond = Cond(SZeiCondInfo.KANI, 20230401, 20240331);
            cond.jigyoKbn = 1;
            cond.mKzUrg1_Komi10 = 8800000;
            cond.mKzUrg5_Komi10 = 2200000;
            var engine = factory.CreateSZeiShinkoku();

            Assert.True(engine.SumNewTax(cond, report));
            var fuhyo5 = report.Fuhyo5_1After2023.details;
            Assert.Equal(80m, fuhyo5[12].rate);
            Assert.Equal(702000m, fuhyo5[34].total);
            Assert.Equal(702000m, fuhyo5[54].total);
            Assert.Equal(90, engine.GetMinashiRate());
            var kani = report.KaniAfter2023.details;
            Assert.Equal(702000m, kani[3].total);
            Assert.Equal(78000m, kani[8].total);
            Assert.Equal(99900m, kani[29].total);
        }

        [Fact]
        public void Kani_WithNoBusinessCategoryTakesDeemedRateZero()
        {
            // A simplified return with no sales and no business category set: one counted category
            // at most, so the single deemed rate is looked up, and category 0 has none.
            foreach (int type in new[] { SzeiType.SZeiType_2004, SzeiType.SZeiType_2310 })
            {
                var factory = SZeiFactory.GetFactory(type);
                var engine = factory.CreateSZeiShinkoku();
                Assert.True(engine.SumNewTax(Cond(SZeiCondInfo.KANI, 20230401, 20240331), factory.CreateSZeiReport()));
                Assert.Equal(0, engine.GetMinashiRate());
            }
        }

        [Fact]
        public void Ippan_TransitionalEightPercentPurchasesAreCutToYen()
        {
            // Individual method, accumulated purchase tax, old 8% rate: 1,000,001 tax-in purchases for
            // taxable sales give 1,000,001 x (63/1080) = 58,333.39, cut to 58,333 like every other
            // purchase row (2,000,000 non-taxable sales keep the taxable share under 95%).
            foreach (int type in new[] { SzeiType.SZeiType_2004, SzeiType.SZeiType_2310 })
            {
                var factory = SZeiFactory.GetFactory(type);
                var report = factory.CreateSZeiReport();
                var cond = Cond(SZeiCondInfo.IPPAN, 20230401, 20240331);
                cond.IsKeikaSochi = true;
                cond.shirKojo = 1;
                cond.shirTumiage = 1;
                cond.mKazeiUrg_Komi10 = 11000000;
                cond.mHikazeiUrg10 = 2000000;
                cond.mKzSirKzUrg_Komi8 = 1000001;

                Assert.True(factory.CreateSZeiShinkoku().SumNewTax(cond, report));
                var ippan = type == SzeiType.SZeiType_2004 ? report.IppanAfter2018.details : report.IppanAfter2023.details;
                Assert.Equal(58333m, ippan[3].total);
            }
        }

        [Fact]
        public void ComSumNewTax_WritesReturnAndCredit()
        {
            // Same figures as Forms2018_Ippan. The COM call files a refund-ready return, so the
            // credit written back is the purchase tax of schedule 2-1 line (10): 389,999.
            var info = Info(1);
            info.mKazeiUrg_Komi10 = 11000000;
            info.mKzSirKzUrg_Komi10 = 5500000;
            var zei = new StZeiShinkoku_DotNet();

            Assert.Equal(0, new SZEICalcShohizei().SumNewTax(ref info, ref zei, SzeiType.SZeiType_2004, out string err));
            Assert.Equal("", err);
            Assert.Equal(389999m, info.mShireKojoZei);
            var mei = zei.yousi[0, 0].mei;
            Assert.Equal(9m, mei[8].mKin[0]);
            Assert.Equal(390000m, mei[8].mKin[1]);
            Assert.Equal(499900m, zei.yousi2[0].mei[29].mKin[1]);
        }

        [Fact]
        public void ComCalcIppan()
        {
            // 5,500,000 tax-in sales -> 5,000,000 base, 390,000 tax; 2,200,000 purchases -> 155,999;
            // due 234,001 -> 234,000; local 65,999 -> 65,900.
            var info = Info(1);
            info.mKazeiUrg_Komi10 = 5500000;
            info.mKzSirKzUrg_Komi10 = 2200000;
            var zei = new StZeiShinkoku_DotNet();

            Assert.Equal(0, new SZEICalcShohizei().CalcIppan(info, ref zei, SzeiType.SZeiType_2310, out _));
            var mei = zei.yousi[0, 0].mei;
            Assert.Equal(5000000m, mei[0].mKin[1]);
            Assert.Equal(155999m, mei[3].mKin[1]);
            Assert.Equal(234000m, mei[8].mKin[1]);
            Assert.Equal(65900m, mei[22].mKin[1]);
        }

        [Fact]
        public void ComCalcKani()
        {
            // One category (3rd, 70%): 3,300,000 tax-in -> base 3,000,000, tax 234,000, credit
            // 163,800; due 70,200; local 70,200 x 22/78 = 19,799 -> 19,700.
            var info = Info(2);
            info.nJigyoKbn = 3;
            info.mKzUrg3_Komi10 = 3300000;
            var zei = new StZeiShinkoku_DotNet();
            var calc = new SZEICalcShohizei();

            Assert.Equal(0, calc.CalcKani(info, ref zei, SzeiType.SZeiType_2004, out _));
            var mei = zei.yousi[1, 0].mei;
            Assert.Equal(3000000m, mei[0].mKin[1]);
            Assert.Equal(163800m, mei[3].mKin[1]);
            Assert.Equal(70200m, mei[8].mKin[1]);
            Assert.Equal(19700m, mei[22].mKin[1]);
        }

        [Fact]
        public void ComGetMinashiRate_FollowsTheLastCalculation()
        {
            // A COM return of the 5th category (50%), then the simplified calculation of the 1st
            // (90%) on the same object: the deemed rate asked for afterwards is the 1st's.
            var calc = new SZEICalcShohizei();
            var info = Info(2);
            info.nJigyoKbn = 5;
            info.mKzUrg5_Komi10 = 1100000;
            var zei = new StZeiShinkoku_DotNet();
            Assert.Equal(0, calc.SumNewTax(ref info, ref zei, SzeiType.SZeiType_2004, out _));
            Assert.Equal(50, calc.GetMinashiRate());

            info = Info(2);
            info.nJigyoKbn = 1;
            info.mKzUrg1_Komi10 = 1100000;
            Assert.Equal(0, calc.CalcKani(info, ref zei, SzeiType.SZeiType_2004, out _));
            Assert.Equal(90, calc.GetMinashiRate());
        }

        [Fact]
        public void SumNewTax_RefusesPeriodEndingBeforeItsStart()
        {
            // A part period from 05-01 to 04-30 of a year starting 04-01 spans zero months, so the
            // annualising of the 95% rule divides by zero and SumNewTax answers false.
            var factory = SZeiFactory.GetFactory(SzeiType.SZeiType_2004);
            var cond = Cond(SZeiCondInfo.IPPAN, 20220401, 20230331);
            cond.sumSt = 20220501;
            cond.sumEd = 20220430;
            cond.mKazeiUrg_Komi10 = 11000000;

            Assert.False(factory.CreateSZeiShinkoku().SumNewTax(cond, factory.CreateSZeiReport()));
        }
    }
}
