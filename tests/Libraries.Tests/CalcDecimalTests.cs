using Evnevo.CalcDecimalDotNet;
using Xunit;

namespace Libraries.Tests
{
    public class CalcDecimalTests
    {
        private readonly CalcDecimal calc = new CalcDecimal();

        [Fact]
        public void ProductFirstKeepsTheWholeAndRatioFirstLosesOne()
        {
            // 108 * 100 / 108 is exactly 100; 100/108 trimmed to 25 places times 108 stays below 100.
            Assert.Equal(100m, calc.AkakeruBwaruCWithRoundDown(108, 100, 108));
            Assert.Equal(99m, calc.AkakeruKakkoBwaruCKaakotojiWithRoundDown(108, 100, 108));
            Assert.Equal(0m, calc.AkakeruKakkoBwaruCKaakotojiWithRoundDown(0, 100, 0));
        }

        [Fact]
        public void TokureiCalcsTrimEachRatio()
        {
            // 300 * 1/3 trimmed is 99.999..., so the reduced share is 99 and the rest keeps 200.00...01.
            Assert.Equal(99m, calc.ExTokureiCalcKeigen(300, 1, 3, 1, 1));
            Assert.Equal(100m, calc.ExTokureiCalc(300, 1, 3, 1, 2));
            // With no reduced share the whole of a goes to the second ratio.
            Assert.Equal(99m, calc.ExTokureiCalc(300, 0, 3, 1, 3));
        }

        private static TokureiKaniInputParamKanou KaniKanou()
        {
            return new TokureiKaniInputParamKanou { Jigyo = new TokureiKaniInputParamKanouJigyoKingaku[6] };
        }

        [Fact]
        public void FuhyoKaniSplitsAHardColumnInHalf()
        {
            var input = new TokureiKaniInputParam
            {
                KonnanColumn = new[]
                {
                    new TokureiKaniInputParamKonnanColumn { JigyoBunrui = 1, IsWariaiKeisanKonnan = true, KonnanZeikomiUriage = 21600 },
                    new TokureiKaniInputParamKonnanColumn { JigyoBunrui = 0, KonnanZeikomiUriage = 99999 },
                },
                KanouKeigen8 = KaniKanou(),
                KanouHyoujun10 = KaniKanou(),
            };
            input.KanouHyoujun10.Jigyo[2].ZeikomiUriage = 1100;
            var output = new TokureiOutputKani { Jigyo = new TokureiOutputJigyobunruiKingaku[6] };
            output.Jigyo[0].Uriage.Keigen8.ZeikomiRaw = 5; // left over from an earlier call: cleared first

            calc.CalcTokureiForFuhyoKani(ref input, ref output);

            var k8 = output.Jigyo[0].Uriage.Keigen8;
            Assert.Equal(10800m, k8.Zeikomi);
            Assert.Equal(10000m, k8.Zeinuki);
            Assert.Equal(623m, k8.Zei);              // 6.24/108 trimmed first
            Assert.Equal(624m, k8.ZeiWariaiJojinai); // 10800 * 6.24 / 108
            Assert.Equal(9818m, output.Jigyo[0].Uriage.Hyoujun10.Zeinuki);
            Assert.Equal(1000m, output.Jigyo[2].Uriage.Hyoujun10.Zeinuki);
            Assert.Equal(11900m, output.JigyoGoukei.Uriage.Hyoujun10.Zeikomi);
        }

        [Fact]
        public void FuhyoGensokuTakesTheRatioOfEachColumn()
        {
            var cols = new[]
            {
                new TokureiGensokuInputParamKonnanColumn { KeigenWariaiBunshi = 1, KeigenWariaiBunbo = 3, KonnanZeikomiUriage = 3240 },
                new TokureiGensokuInputParamKonnanColumn { KeigenWariaiBunshi = 5, KeigenWariaiBunbo = 4, KonnanZeikomiUriage = 1080 },
            };
            var shiire = new TokureiGensokuInputParamKouritoukeigenshiirewariai { KonnanColumn = cols };
            var output = new TokureiOutputGensoku();
            calc.CalcTokureiForFuhyoGensokuKeigenshiirewariai(ref shiire, ref output);
            // 3240 * 1/3 is just under 1080, so the 8% part is 999 and the 10% part just over 2160; a
            // numerator above the denominator puts the whole second column at 8%.
            Assert.Equal(1999m, output.Uriage.Keigen8.Zeinuki);
            Assert.Equal(1963m, output.Uriage.Hyoujun10.Zeinuki);

            var uriage = new TokureiGensokuInputParamKeigenuriagewariai
            {
                KonnanColumn = new[] { new TokureiGensokuInputParamKonnanColumn { IsWariaiKeisanKonnan = true, KonnanZeikomiUriage = 21600 } },
                KanouKeigen8 = new TokureiGensokuInputParamKanou { ZeikomiKashidaore = 108 },
            };
            calc.CalcTokureiForFuhyoGensokuKeigenuriagewariai(ref uriage, ref output);
            Assert.Equal(623m, output.Uriage.Keigen8.Zei);
            Assert.Equal(100m, output.Kashidaore.Keigen8.Zeinuki);
            Assert.Equal(0m, output.UriageHenkan.Keigen8.Zeinuki);
        }
    }
}
