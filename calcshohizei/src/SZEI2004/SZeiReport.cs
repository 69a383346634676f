/*
 * Builds the report model for the consumption-tax return forms. It holds a set of numbered-row
 * papers whose captions come from static title tables, plus three special papers whose values are
 * read straight from input records and calculation results. The constructor creates one paper per
 * report slot, giving slot i the captions in RowTitleList[i], and creates the three special papers
 * with no data. Callers later fix the captions of the Fuhyo1_1 and Fuhyo4_1 papers by passing
 * filing conditions to the CorrectRowTitle methods. They must call SetDetails on each special
 * paper before reading its properties. The special papers compute only sums and visibility flags
 * themselves; every other figure is read from the supplied objects at the moment it is asked for.
 */
using calcshohizei.DataAccess;
using System;
using System.Collections.Generic;

namespace calcshohizei.SZEI2004
{
    /// <summary>
    /// Relies on SZeiReportBase for the paper array, the slot count ReportTypeLengthAfter2018,
    /// GetPaperAfter2018, and the Fuhyo1_1After2018 and Fuhyo4_1After2018 papers used below. This
    /// class adds the caption tables and the three special papers.
    /// </summary>
    public class SZeiReport : SZeiReportBase
    {
        /// <summary>
        /// Caption tables indexed by paper slot. The constructor hands table i to paper i, and
        /// CorrectRowTitleFuhyo1_1 and CorrectRowTitleFuhyo4_1 reuse tables 1 and 6. Each row is a
        /// pair of caption and printed line number. A pair of empty strings is a blank spacer row,
        /// and a caption with an empty number is a heading or unnumbered line. Tables 1 and 2, 3
        /// and 4, 6 and 7, and 8 and 9 hold identical rows as separate arrays. The nine tables cap
        /// how many slots the constructor can fill.
        /// </summary>
        private static readonly string[][][] RowTitleList = new[]
        {
            new []  /* 表面第1面*/
            {
                new [] { "課税標準額", "(1)"},
                new [] { "消費税額", "(2)"},
                new [] { "控除過大調整税額", "(3)"},
                new [] { "控除税額　控除対象仕入税額", "(4)"},
                new [] { "控除税額　返還等対価に係る税額", "(5)"},
                new [] { "控除税額　貸倒れに係る税額", "(6)"},
                new [] { "控除税額　控除税額小計(4)+(5)+(6)", "(7)"},
                new [] { "控除不足還付税額(7)-(2)-(3)", "(8)"},
                new [] { "差引税額(2)+(3)-(7)", "(9)"},
                new [] { "中間納付税額", "(10)"},
                new [] { "納付税額(9)-(10)", "(11)"},
                new [] { "中間納付還付税額(10)-(9)", "(12)"},
                new [] { "", ""},
                new [] { "修正申告　既確定税額", "(13)"},
                new [] { "修正申告　差引納付税額", "(14)"},
                new [] { "", ""},
                new [] { "課税売上割合　課税資産譲渡等の対価の額", "(15)"},
                new [] { "課税売上割合　資産譲渡等の対価の額", "(16)"},
                new [] { "", ""},
                new [] { "地方消費税　控除不足還付税額", "(17)"},
                new [] { "地方消費税　差引税額", "(18)"},
                new [] { "地方消費税　譲渡割額　還付額", "(19)"},
                new [] { "地方消費税　譲渡割額　納税額", "(20)"},
                new [] { "地方消費税　中間納付譲渡割額", "(21)"},
                new [] { "地方消費税　納付譲渡割額(20)-(21)", "(22)"},
                new [] { "地方消費税　中間納付還付譲渡割額(21)-(20)", "(23)"},
                new [] { "地方消費税　修正申告　既確定譲渡割額", "(24)"},
                new [] { "地方消費税　修正申告　差引納付譲渡割額", "(25)"},
                new [] { "", ""},
                new [] { "消費税及び地方消費税の合計", "(26)" },
                new [] { "", "" },
                new [] { "基準期間の課税売上高", "" }
            },
            new [] /* 別表第一　第3面 */
            {
                new [] { "課税標準額", "(1)"},
                new [] { "　課税資産の譲渡等の対価の額", "(1-1)"},
                new [] { "　特定課税仕入れに係る支払対価の額", "(1-2)"},
                new [] { "消費税額", "(2)"},
                new [] { "控除過大調整税額", "(3)"},
                new [] { "控除税額　控除対象仕入税額", "(4)"},
                new [] { "控除税額　返還等対価に係る税額", "(5)"},
                new [] { "　売上げの返還等対価に係る税額", "(5-1)"},
                new [] { "　特定課税仕入れの返還等対価に係る税額", "(5-2)"},
                new [] { "控除税額　貸倒れに係る税額", "(6)"},
                new [] { "控除税額　小計(4)+(5)+(6)", "(7)"},
                new [] { "", ""},
                new [] { "控除不足還付税額(7)-(2)-(3)", "(8)"},
                new [] { "差引税額(2)+(3)-(7)", "(9)"},
                new [] { "合計差引税額(9)-(8)", "(10)"},
                new [] { "", ""},
                new [] { "地方消費税　控除不足還付税額", "(11)"},
                new [] { "地方消費税　差引税額", "(12)"},
                new [] { "合計差引地方消費税(12)-(11)", "(13)"},
                new [] { "", ""},
                new [] { "譲渡割額　還付額", "(14)"},
                new [] { "譲渡割額　納税額", "(15)"},
                new [] { "", ""},
                new [] { "合計差引譲渡割額(15)-(14)", "(16)"}
            },
            new [] /* 別表第一　第３面 (一般課税 not 経過措置)/ 別表第二　第３面 (簡易課税) */
            {
                new [] { "課税標準額", "(1)"},
                new [] { "　課税資産の譲渡等の対価の額", "(1-1)"},
                new [] { "　特定課税仕入れに係る支払対価の額", "(1-2)"},
                new [] { "消費税額", "(2)"},
                new [] { "控除過大調整税額", "(3)"},
                new [] { "控除税額　控除対象仕入税額", "(4)"},
                new [] { "控除税額　返還等対価に係る税額", "(5)"},
                new [] { "　売上げの返還等対価に係る税額", "(5-1)"},
                new [] { "　特定課税仕入れの返還等対価に係る税額", "(5-2)"},
                new [] { "控除税額　貸倒れに係る税額", "(6)"},
                new [] { "控除税額　小計(4)+(5)+(6)", "(7)"},
                new [] { "", ""},
                new [] { "控除不足還付税額(7)-(2)-(3)", "(8)"},
                new [] { "差引税額(2)+(3)-(7)", "(9)"},
                new [] { "合計差引税額(9)-(8)", "(10)"},
                new [] { "", ""},
                new [] { "地方消費税　控除不足還付税額", "(11)"},
                new [] { "地方消費税　差引税額", "(12)"},
                new [] { "合計差引地方消費税(12)-(11)", "(13)"},
                new [] { "", ""},
                new [] { "譲渡割額　還付額", "(14)"},
                new [] { "譲渡割額　納税額", "(15)"},
                new [] { "", ""},
                new [] { "合計差引譲渡割額(15)-(14)", "(16)"}
            },
            new [] // 別表第四　第１面 (一般課税 not 経過措置)
            {
                new [] { "課税売上額(税抜き)", "(1)"},
                new [] { "免税売上額", "(2)"},
                new [] { "非課税資産の輸出等の金額", "(3)"},
                new [] { "課税資産の譲渡等の対価の金額", "(4)"},
                new [] { "課税資産の譲渡等の対価の金額", "(5)"},
                new [] { "非課税売上額", "(6)"},
                new [] { "資産の譲渡対価の額", "(7)"},
                new [] { "課税売上割合", "(8)"},
                new [] { "", ""},
                new [] { "課税仕入に係る支払対価の額(税込み)", "(9)"},
                new [] { "課税仕入に係る消費税額", "(10)"},
                new [] { "特定課税仕入れに係る支払対価の額", "(11)"},
                new [] { "特定課税仕入れに係る消費税額", "(12)"},
                new [] { "課税貨物に係る消費税額", "(13)"},
                new [] { "納税義務の免除を受けない...調整額", "(14)"},
                new [] { "課税仕入れ等の税額の合計額", "(15)"},
                new [] { "", ""},
                new [] { "課税売上割合が95％以上の場合(15)", "(16)"},
                new [] { "95％未満　個別対応　仕入(課税売上)", "(17)"},
                new [] { "95％未満　個別対応　仕入(共通売上)", "(18)"},
                new [] { "95％未満　個別対応　課税仕入等税額", "(19)"},
                new [] { "95％未満　一括比例　課税仕入等税額", "(20)"},
                new [] { "", ""},
                new [] { "控除税額調整　課税売上割合変動時...", "(21)"},
                new [] { "控除税額調整　調整対象固定資産を...", "(22)"},
                new [] { "控除税額調整　居住用賃貸建物を...", "(23)"},
                new [] { "", ""},
                new [] { "差引　控除対象仕入税額", "(24)"},
                new [] { "差引　控除過大調整税額", "(25)"},
                new [] { "", ""},
                new [] { "貸倒回収に係る消費税額", "(26)"}
            },
            new [] // 別表第四　第１面 (一般課税 経過措置)
            {
                new [] { "課税売上額(税抜き)", "(1)"},
                new [] { "免税売上額", "(2)"},
                new [] { "非課税資産の輸出等の金額", "(3)"},
                new [] { "課税資産の譲渡等の対価の金額", "(4)"},
                new [] { "課税資産の譲渡等の対価の金額", "(5)"},
                new [] { "非課税売上額", "(6)"},
                new [] { "資産の譲渡対価の額", "(7)"},
                new [] { "課税売上割合", "(8)"},
                new [] { "", ""},
                new [] { "課税仕入に係る支払対価の額(税込み)", "(9)"},
                new [] { "課税仕入に係る消費税額", "(10)"},
                new [] { "特定課税仕入れに係る支払対価の額", "(11)"},
                new [] { "特定課税仕入れに係る消費税額", "(12)"},
                new [] { "課税貨物に係る消費税額", "(13)"},
                new [] { "納税義務の免除を受けない...調整額", "(14)"},
                new [] { "課税仕入れ等の税額の合計額", "(15)"},
                new [] { "", ""},
                new [] { "課税売上割合が95％以上の場合(15)", "(16)"},
                new [] { "95％未満　個別対応　仕入(課税売上)", "(17)"},
                new [] { "95％未満　個別対応　仕入(共通売上)", "(18)"},
                new [] { "95％未満　個別対応　課税仕入等税額", "(19)"},
                new [] { "95％未満　一括比例　課税仕入等税額", "(20)"},
                new [] { "", ""},
                new [] { "控除税額調整　課税売上割合変動時...", "(21)"},
                new [] { "控除税額調整　調整対象固定資産を...", "(22)"},
                new [] { "控除税額調整　居住用賃貸建物を...", "(23)"},
                new [] { "", ""},
                new [] { "差引　控除対象仕入税額", "(24)"},
                new [] { "差引　控除過大調整税額", "(25)"},
                new [] { "", ""},
                new [] { "貸倒回収に係る消費税額", "(26)"}
            },
            new [] // 別表第四　第２面 (簡易課税)
            {
                new [] { "課税標準額", "(1)"},
                new [] { "消費税額", "(2)"},
                new [] { "貸倒回収に係る消費税額", "(3)"},
                new [] { "控除税額　控除対象仕入税額", "(4)"},
                new [] { "控除税額　返還等対価に係る税額", "(5)"},
                new [] { "控除税額　貸倒れに係る税額", "(6)"},
                new [] { "控除税額　控除税額小計(4)+(5)+(6)", "(7)"},
                new [] { "控除不足還付税額(7)-(2)-(3)", "(8)"},
                new [] { "差引税額(2)+(3)-(7)", "(9)"},
                new [] { "中間納付税額", "(10)"},
                new [] { "納付税額(9)-(10)", "(11)"},
                new [] { "中間納付還付税額(10)-(9)", "(12)"},
                new [] { "", ""},
                new [] { "修正申告　既確定税額", "(13)"},
                new [] { "修正申告　差引納付税額", "(14)"},
                new [] { "", ""},
                new [] { "この課税期間の課税売上高", "(15)"},
                new [] { "基準期間の課税売上高", "(16)"},
                new [] { "", ""},
                new [] { "地方消費税　控除不足還付税額", "(17)"},
                new [] { "地方消費税　差引税額", "(18)"},
                new [] { "地方消費税　譲渡割額　還付額", "(19)"},
                new [] { "地方消費税　譲渡割額　納税額", "(20)"},
                new [] { "地方消費税　中間納付譲渡割額", "(21)"},
                new [] { "地方消費税　納付譲渡割額(20)-(21)", "(22)"},
                new [] { "地方消費税　中間納付還付譲渡割額(21)-(20)", "(23)"},
                new [] { "地方消費税　修正申告　既確定譲渡割額", "(24)"},
                new [] { "地方消費税　修正申告　差引納付譲渡割額", "(25)"},
                new [] { "", "" },
                new [] { "消費税及び地方消費税の合計", "(26)" }
            },
            new [] // 別表第四　第２面 (簡易課税 経過措置)
            {
                new [] { "課税標準額", "(1)"},
                new [] { "課税資産の譲渡等の対価の額", "(1-1)"},
                new [] { "消費税額", "(2)"},
                new [] { "貸倒回収に係る消費税額", "(3)"},
                new [] { "控除税額　控除対象仕入税額", "(4)"},
                new [] { "控除税額　返還等対価に係る税額", "(5)"},
                new [] { "控除税額　貸倒れに係る税額", "(6)"},
                new [] { "控除税額　小計(4)+(5)+(6)", "(7)"},
                new [] { "", ""},
                new [] { "控除不足還付税額(7)-(2)-(3)", "(8)"},
                new [] { "差引税額(2)+(3)-(7)", "(9)"},
                new [] { "合計差引税額(9)-(8)", "(10)"},
                new [] { "", ""},
                new [] { "地方消費税　控除不足還付税額", "(11)"},
                new [] { "地方消費税　差引税額", "(12)"},
                new [] { "合計差引地方消費税(12)-(11)", "(13)"},
                new [] { "", ""},
                new [] { "譲渡割額　還付額", "(14)"},
                new [] { "譲渡割額　納税額", "(15)"},
                new [] { "", ""},
                new [] { "合計差引譲渡割額(15)-(14)", "(16)"}
            },
            new []
            {
                new [] { "課税標準額", "(1)"},
                new [] { "課税資産の譲渡等の対価の額", "(1-1)"},
                new [] { "消費税額", "(2)"},
                new [] { "貸倒回収に係る消費税額", "(3)"},
                new [] { "控除税額　控除対象仕入税額", "(4)"},
                new [] { "控除税額　返還等対価に係る税額", "(5)"},
                new [] { "控除税額　貸倒れに係る税額", "(6)"},
                new [] { "控除税額　小計(4)+(5)+(6)", "(7)"},
                new [] { "", ""},
                new [] { "控除不足還付税額(7)-(2)-(3)", "(8)"},
                new [] { "差引税額(2)+(3)-(7)", "(9)"},
                new [] { "合計差引税額(9)-(8)", "(10)"},
                new [] { "", ""},
                new [] { "地方消費税　控除不足還付税額", "(11)"},
                new [] { "地方消費税　差引税額", "(12)"},
                new [] { "合計差引地方消費税(12)-(11)", "(13)"},
                new [] { "", ""},
                new [] { "譲渡割額　還付額", "(14)"},
                new [] { "譲渡割額　納税額", "(15)"},
                new [] { "", ""},
                new [] { "合計差引譲渡割額(15)-(14)", "(16)"}
            },
            new [] // 別表第五　第１面 (一般課税 not 経過措置)
            {
                new [] { "Ⅰ　控除対象仕入税額の計算の基礎となる消費税額", ""},
                new [] { "　課税標準額に対する消費税額", "(1)"},
                new [] { "　貸倒回収に係る消費税額", "(2)"},
                new [] { "　売上対価の返還等に係る消費税額", "(3)"},
                new [] { "　控除対象仕入税額の計算基礎消費税額(1)+(2)-(3)", "(4)"},
                new [] { "", ""},
                new [] { "Ⅱ　１種類の事業専業者の控除対象仕入税額", ""},
                new [] { "　(4)×みなし仕入率(90%・80%・70%・60%・50%・40%)", "(5)"},
                new [] { "", ""},
                new [] { "Ⅲ　２種類以上の事業者の控除対象仕入税額", ""},
                new [] { "　１　事業区分別の課税売上高(税抜き)の明細", ""},
                new [] { "　　事業区分別の合計額", "(6)"},
                new [] { "　　第一種事業(卸売業)", "(7)"},
                new [] { "　　第二種事業(小売業等)", "(8)"},
                new [] { "　　第三種事業(製造業等)", "(9)"},
                new [] { "　　第四種事業(その他)", "(10)"},
                new [] { "　　第五種事業(サービス業等)", "(11)"},
                new [] { "　　第六種事業(不動産業)", "(12)"},
                new [] { "", ""},
                new [] { "　２　１の課税売上高に係る消費税額の明細", ""},
                new [] { "　　事業区分別の合計額", "(13)"},
                new [] { "　　第一種事業(卸売業)", "(14)"},
                new [] { "　　第二種事業(小売業等)", "(15)"},
                new [] { "　　第三種事業(製造業等)", "(16)"},
                new [] { "　　第四種事業(その他)", "(17)"},
                new [] { "　　第五種事業(サービス業等)", "(18)"},
                new [] { "　　第六種事業(不動産業)", "(19)"},
                new [] { "", ""},
                new [] { "　３　控除対象仕入税額の計算式区分の明細", ""},
                new [] { "　　イ　原則計算を適用する場合", ""},
                new [] { "　　　(4)×みなし仕入率", "(20)"},
                new [] { "", ""},
                new [] { "　　ロ　特例計算を適用する場合", ""},
                new [] { "　　　(イ)　１種類の事業で75％以上", ""},
                new [] { "　　　　(4)×みなし仕入率", "(21)"},
                new [] { "", ""},
                new [] { "　　　(ロ)　２種類の事業で75％以上", ""},
                new [] { "　　　　第一種事業及び第二種事業", "(22)"},
                new [] { "　　　　第一種事業及び第三種事業", "(23)"},
                new [] { "　　　　第一種事業及び第四種事業", "(24)"},
                new [] { "　　　　第一種事業及び第五種事業", "(25)"},
                new [] { "　　　　第一種事業及び第六種事業", "(26)"},
                new [] { "　　　　第二種事業及び第三種事業", "(27)"},
                new [] { "　　　　第二種事業及び第四種事業", "(28)"},
                new [] { "　　　　第二種事業及び第五種事業", "(29)"},
                new [] { "　　　　第二種事業及び第六種事業", "(30)"},
                new [] { "　　　　第三種事業及び第四種事業", "(31)"},
                new [] { "　　　　第三種事業及び第五種事業", "(32)"},
                new [] { "　　　　第三種事業及び第六種事業", "(33)"},
                new [] { "　　　　第四種事業及び第五種事業", "(34)"},
                new [] { "　　　　第四種事業及び第六種事業", "(35)"},
                new [] { "　　　　第五種事業及び第六種事業", "(36)"},
                new [] { "", ""},
                new [] { "　　ハ　上記の区分から選択した控除対象仕入税額", ""},
                new [] { "　　　計算式区分(20)～(36)の内から選択した金額", "(37)"},

            },
            new [] // 別表第五　第１面 (一般課税 経過措置)
            {
                new [] { "Ⅰ　控除対象仕入税額の計算の基礎となる消費税額", ""},
                new [] { "　課税標準額に対する消費税額", "(1)"},
                new [] { "　貸倒回収に係る消費税額", "(2)"},
                new [] { "　売上対価の返還等に係る消費税額", "(3)"},
                new [] { "　控除対象仕入税額の計算基礎消費税額(1)+(2)-(3)", "(4)"},
                new [] { "", ""},
                new [] { "Ⅱ　１種類の事業専業者の控除対象仕入税額", ""},
                new [] { "　(4)×みなし仕入率(90%・80%・70%・60%・50%・40%)", "(5)"},
                new [] { "", ""},
                new [] { "Ⅲ　２種類以上の事業者の控除対象仕入税額", ""},
                new [] { "　１　事業区分別の課税売上高(税抜き)の明細", ""},
                new [] { "　　事業区分別の合計額", "(6)"},
                new [] { "　　第一種事業(卸売業)", "(7)"},
                new [] { "　　第二種事業(小売業等)", "(8)"},
                new [] { "　　第三種事業(製造業等)", "(9)"},
                new [] { "　　第四種事業(その他)", "(10)"},
                new [] { "　　第五種事業(サービス業等)", "(11)"},
                new [] { "　　第六種事業(不動産業)", "(12)"},
                new [] { "", ""},
                new [] { "　２　１の課税売上高に係る消費税額の明細", ""},
                new [] { "　　事業区分別の合計額", "(13)"},
                new [] { "　　第一種事業(卸売業)", "(14)"},
                new [] { "　　第二種事業(小売業等)", "(15)"},
                new [] { "　　第三種事業(製造業等)", "(16)"},
                new [] { "　　第四種事業(その他)", "(17)"},
                new [] { "　　第五種事業(サービス業等)", "(18)"},
                new [] { "　　第六種事業(不動産業)", "(19)"},
                new [] { "", ""},
                new [] { "　３　控除対象仕入税額の計算式区分の明細", ""},
                new [] { "　　イ　原則計算を適用する場合", ""},
                new [] { "　　　(4)×みなし仕入率", "(20)"},
                new [] { "", ""},
                new [] { "　　ロ　特例計算を適用する場合", ""},
                new [] { "　　　(イ)　１種類の事業で75％以上", ""},
                new [] { "　　　　(4)×みなし仕入率", "(21)"},
                new [] { "", ""},
                new [] { "　　　(ロ)　２種類の事業で75％以上", ""},
                new [] { "　　　　第一種事業及び第二種事業", "(22)"},
                new [] { "　　　　第一種事業及び第三種事業", "(23)"},
                new [] { "　　　　第一種事業及び第四種事業", "(24)"},
                new [] { "　　　　第一種事業及び第五種事業", "(25)"},
                new [] { "　　　　第一種事業及び第六種事業", "(26)"},
                new [] { "　　　　第二種事業及び第三種事業", "(27)"},
                new [] { "　　　　第二種事業及び第四種事業", "(28)"},
                new [] { "　　　　第二種事業及び第五種事業", "(29)"},
                new [] { "　　　　第二種事業及び第六種事業", "(30)"},
                new [] { "　　　　第三種事業及び第四種事業", "(31)"},
                new [] { "　　　　第三種事業及び第五種事業", "(32)"},
                new [] { "　　　　第三種事業及び第六種事業", "(33)"},
                new [] { "　　　　第四種事業及び第五種事業", "(34)"},
                new [] { "　　　　第四種事業及び第六種事業", "(35)"},
                new [] { "　　　　第五種事業及び第六種事業", "(36)"},
                new [] { "", ""},
                new [] { "　　ハ　上記の区分から選択した控除対象仕入税額", ""},
                new [] { "　　　計算式区分(20)～(36)の内から選択した金額", "(37)"},
            }
        };

        /// <summary>
        /// Caption sets that CorrectRowTitleFuhyo1_3 and CorrectRowTitleFuhyo4_3 copy when
        /// IsKeikaSochi is false; only the Fuhyo1_1 and Fuhyo4_1 entries are read in this class.
        /// The Fuhyo1_1 set has 24 rows and the Fuhyo4_1 set has 21. These are the same counts as
        /// RowTitleList[1] and RowTitleList[6], which the sibling methods copy into the same
        /// papers. The trailing empty pairs pad the shorter numbering out to those counts. Looking
        /// up a key not listed here throws KeyNotFoundException.
        /// </summary>
        private static readonly IDictionary<ReportTypeAfter2018, string[][]> RowTitleListAfter2020 = new Dictionary<ReportTypeAfter2018, string[][]>
        {
            { ReportTypeAfter2018.Fuhyo1_1, new []
                {  // 別表第一　第２面 (一般課税 not 経過措置) Fuhyo1_1
                    new [] { "課税標準額", "(1)"},
                    new [] { "　課税資産の譲渡等の対価の額", "(1-1)"},
                    new [] { "　特定課税仕入れに係る支払対価の額", "(1-2)" },
                    new [] { "消費税額", "(2)"},
                    new [] { "控除過大調整税額", "(3)"},
                    new [] { "控除税額　控除対象仕入税額", "(4)"},
                    new [] { "控除税額　返還等対価に係る税額", "(5)"},
                    new [] { "　売上げの返還等対価に係る税額", "(5-1)" },
                    new [] { "　特定課税仕入れの返還等対価に係る税額", "(5-2)" },
                    new [] { "控除税額　貸倒れに係る税額", "(6)"},
                    new [] { "控除税額　小計(4)+(5)+(6)", "(7)"},
                    new [] { "", ""},
                    new [] { "控除不足還付税額(7)-(2)-(3)", "(8)"},
                    new [] { "差引税額(2)+(3)-(7)", "(9)"},
                    new [] { "", ""},
                    new [] { "地方消費税　控除不足還付税額", "(10)"},
                    new [] { "地方消費税　差引税額", "(11)"},
                    new [] { "", ""},
                    new [] { "譲渡割額　還付額", "(12)"},
                    new [] { "譲渡割額　納税額", "(13)"},
                    new [] { "", ""},
                    new [] { "", ""},
                    new [] { "", ""},
                    new [] { "", ""}
                }
            },
            { ReportTypeAfter2018.Fuhyo2_1, new []
                { // 別表第二　第１面 (簡易課税 not 経過措置) Fuhyo2_1
                    new [] { "課税売上額(税抜き)", "(1)"},
                    new [] { "免税売上額", "(2)"},
                    new [] { "非課税資産の輸出等の金額", "(3)"},
                    new [] { "課税資産の譲渡等の対価の金額", "(4)"},
                    new [] { "課税資産の譲渡等の対価の金額", "(5)"},
                    new [] { "非課税売上額", "(6)"},
                    new [] { "資産の譲渡対価の額", "(7)"},
                    new [] { "課税売上割合", "(8)"},
                    new [] { "", ""},
                    new [] { "課税仕入に係る支払対価の額(税込み)", "(9)"},
                    new [] { "課税仕入に係る消費税額", "(10)"},
                    new [] { "特定課税仕入れに係る支払対価の額", "(11)"},
                    new [] { "特定課税仕入れに係る消費税額", "(12)"},
                    new [] { "課税貨物に係る消費税額", "(13)"},
                    new [] { "納税義務の免除を受けない...調整額", "(14)"},
                    new [] { "課税仕入れ等の税額の合計額", "(15)"},
                    new [] { "", ""},
                    new [] { "課税売上割合が95％以上の場合(15)", "(16)"},
                    new [] { "95％未満　個別対応　仕入(課税売上)", "(17)"},
                    new [] { "95％未満　個別対応　仕入(共通売上)", "(18)"},
                    new [] { "95％未満　個別対応　課税仕入等税額", "(19)"},
                    new [] { "95％未満　一括比例　課税仕入等税額", "(20)"},
                    new [] { "", ""},
                    new [] { "控除税額調整　課税売上割合変動時...", "(21)"},
                    new [] { "控除税額調整　調整対象固定資産を...", "(22)"},
                    new [] { "控除税額調整　居住用賃貸建物を...", "(23)"},
                    new [] { "", ""},
                    new [] { "差引　控除対象仕入税額", "(24)"},
                    new [] { "差引　控除過大調整税額", "(25)"},
                    new [] { "", ""},
                    new [] { "貸倒回収に係る消費税額", "(26)"}
                }
            },
            { ReportTypeAfter2018.Fuhyo4_1, new []
                { // 別表第四　第２面 (簡易課税 not 経過措置) Fuhyo4_1
                    new [] { "課税標準額", "(1)"},
                    new [] { "課税資産の譲渡等の対価の額", "(1-1)" },
                    new [] { "消費税額", "(2)"},
                    new [] { "貸倒回収に係る消費税額", "(3)"},
                    new [] { "控除税額　控除対象仕入税額", "(4)"},
                    new [] { "控除税額　返還等対価に係る税額", "(5)"},
                    new [] { "控除税額　貸倒れに係る税額", "(6)"},
                    new [] { "控除税額　小計(4)+(5)+(6)", "(7)"},
                    new [] { "", ""},
                    new [] { "控除不足還付税額(7)-(2)-(3)", "(8)"},
                    new [] { "差引税額(2)+(3)-(7)", "(9)"},
                    new [] { "", ""},
                    new [] { "地方消費税　控除不足還付税額", "(10)"},
                    new [] { "地方消費税　差引税額", "(11)"},
                    new [] { "", ""},
                    new [] { "譲渡割額　還付額", "(12)"},
                    new [] { "譲渡割額　納税額", "(13)"},
                    new [] { "", ""},
                    new [] { "", ""},
                    new [] { "", ""},
                    new [] { "", ""}
                }
            },
            { ReportTypeAfter2018.Fuhyo5_1, new []
                { // 別表第五　第１面 (一般簡易課税 not 経過措置) Fuhyo5_1
                    new [] { "Ⅰ　控除対象仕入税額の計算の基礎となる消費税額", ""},
                    new [] { "　課税標準額に対する消費税額", "(1)"},
                    new [] { "　貸倒回収に係る消費税額", "(2)"},
                    new [] { "　売上対価の返還等に係る消費税額", "(3)"},
                    new [] { "　控除対象仕入税額の計算基礎消費税額(1)+(2)-(3)", "(4)"},
                    new [] { "", ""},
                    new [] { "Ⅱ　１種類の事業専業者の控除対象仕入税額", ""},
                    new [] { "　(4)×みなし仕入率(90%・80%・70%・60%・50%・40%)", "(5)"},
                    new [] { "", ""},
                    new [] { "Ⅲ　２種類以上の事業者の控除対象仕入税額", ""},
                    new [] { "　１　事業区分別の課税売上高(税抜き)の明細", ""},
                    new [] { "　　事業区分別の合計額", "(6)"},
                    new [] { "　　第一種事業(卸売業)", "(7)"},
                    new [] { "　　第二種事業(小売業等)", "(8)"},
                    new [] { "　　第三種事業(製造業等)", "(9)"},
                    new [] { "　　第四種事業(その他)", "(10)"},
                    new [] { "　　第五種事業(サービス業等)", "(11)"},
                    new [] { "　　第六種事業(不動産業)", "(12)"},
                    new [] { "", ""},
                    new [] { "　２　１の課税売上高に係る消費税額の明細", ""},
                    new [] { "　　事業区分別の合計額", "(13)"},
                    new [] { "　　第一種事業(卸売業)", "(14)"},
                    new [] { "　　第二種事業(小売業等)", "(15)"},
                    new [] { "　　第三種事業(製造業等)", "(16)"},
                    new [] { "　　第四種事業(その他)", "(17)"},
                    new [] { "　　第五種事業(サービス業等)", "(18)"},
                    new [] { "　　第六種事業(不動産業)", "(19)"},
                    new [] { "", ""},
                    new [] { "　３　控除対象仕入税額の計算式区分の明細", ""},
                    new [] { "　　イ　原則計算を適用する場合", ""},
                    new [] { "　　　(4)×みなし仕入率", "(20)"},
                    new [] { "", ""},
                    new [] { "　　ロ　特例計算を適用する場合", ""},
                    new [] { "　　　(イ)　１種類の事業で75％以上", ""},
                    new [] { "　　　　(4)×みなし仕入率", "(21)"},
                    new [] { "", ""},
                    new [] { "　　　(ロ)　２種類の事業で75％以上", ""},
                    new [] { "　　　　第一種事業及び第二種事業", "(22)"},
                    new [] { "　　　　第一種事業及び第三種事業", "(23)"},
                    new [] { "　　　　第一種事業及び第四種事業", "(24)"},
                    new [] { "　　　　第一種事業及び第五種事業", "(25)"},
                    new [] { "　　　　第一種事業及び第六種事業", "(26)"},
                    new [] { "　　　　第二種事業及び第三種事業", "(27)"},
                    new [] { "　　　　第二種事業及び第四種事業", "(28)"},
                    new [] { "　　　　第二種事業及び第五種事業", "(29)"},
                    new [] { "　　　　第二種事業及び第六種事業", "(30)"},
                    new [] { "　　　　第三種事業及び第四種事業", "(31)"},
                    new [] { "　　　　第三種事業及び第五種事業", "(32)"},
                    new [] { "　　　　第三種事業及び第六種事業", "(33)"},
                    new [] { "　　　　第四種事業及び第五種事業", "(34)"},
                    new [] { "　　　　第四種事業及び第六種事業", "(35)"},
                    new [] { "　　　　第五種事業及び第六種事業", "(36)"},
                    new [] { "", ""},
                    new [] { "　　ハ　上記の区分から選択した控除対象仕入税額", ""},
                    new [] { "　　　計算式区分(20)～(36)の内から選択した金額", "(37)"}
                }
            }
        };

        /// <summary>
        /// Fills every paper slot and all three special papers up front, so none of them is null
        /// after construction. The special papers still have no data until SetDetails is called on
        /// each.
        /// </summary>
        public SZeiReport()
        {
            // Allocates one slot per report type as counted by the base; the loop below fills them
            // in index order.
            paper = new SZeiReportPaper[ReportTypeLengthAfter2018];
            for (var i = 0; i < paper.Length; i++)
            {
                // Slot i takes its captions from RowTitleList[i]. If ReportTypeLengthAfter2018
                // were above nine, this indexing would throw IndexOutOfRangeException, so the
                // table list and the slot count must grow together.
                paper[i] = new SZeiReportPaper(RowTitleList[i]);
            }
            // These papers start with null InputData and CalcResult, so reading any value property
            // before SetDetails throws NullReferenceException.
            PaperTokureiUriage10Days = new SZeiTokureiUriage10DaysReportPaper();
            PaperTokureiUriageKouri = new SZeiTokureiUriageKouriReportPaper();
            PaperTokureiShiireKouri = new SZeiTokureiShiireKouriReportPaper();
        }

        /// <summary>
        /// Clears the detail values of every captioned paper by walking the enum rather than the
        /// paper array. It relies on GetPaperAfter2018 returning a paper for each
        /// ReportTypeAfter2018 member. The three special papers are not touched and keep whatever
        /// SetDetails last gave them.
        /// </summary>
        internal override void ClearSZeiYearPaperValuesAll()
        {
            // Enum.GetValues yields the members sorted by numeric value, so papers are cleared in
            // that order. The number of iterations follows the enum, not paper.Length.
            foreach (ReportTypeAfter2018 reportTypeAfter2018 in Enum.GetValues(typeof(ReportTypeAfter2018)))
            {
                GetPaperAfter2018(reportTypeAfter2018).ClearDetailValuesAll();
            }
        }

        /// <summary>
        /// Switches the Fuhyo1_1 paper to the RowTitleList[1] captions, which include the combined
        /// rows (10), (13) and (16). This happens only for an IsIppan return with IsKeikaSochi
        /// true.
        /// </summary>
        internal void CorrectRowTitleFuhyo1_1(SZeiCondInfo szeiCondInfo)
        {
            // When either flag is false the paper is left exactly as it was; this method never
            // restores the constructor captions.
            if (szeiCondInfo.IsIppan && szeiCondInfo.IsKeikaSochi)
            {
                Fuhyo1_1After2018.CopyDetailTitlesAll(RowTitleList[1]);
            }
        }

        /// <summary>
        /// Writes into Fuhyo1_1After2018, the same paper CorrectRowTitleFuhyo1_1 writes. Its
        /// condition differs from that method's only in requiring IsKeikaSochi false. For one
        /// SZeiCondInfo, at most one of the pair changes the captions, so the order in which the
        /// two are called does not matter.
        /// </summary>
        internal void CorrectRowTitleFuhyo1_3(SZeiCondInfo iSzeiCondInfo)
        {
            if (iSzeiCondInfo.IsIppan && iSzeiCondInfo.IsKeikaSochi == false)
            {
                // Copies the 24-row set that numbers rows only up to (13) and ends in four blank
                // pairs, in place of the combined-total rows of RowTitleList[1].
                Fuhyo1_1After2018.CopyDetailTitlesAll(RowTitleListAfter2020[ReportTypeAfter2018.Fuhyo1_1]);
            }
        }

        /// <summary>
        /// For an IsKani return with IsKeikaSochi true, switches the Fuhyo4_1 paper to the 21
        /// RowTitleList[6] captions, which number rows up to (16). Otherwise the paper is left
        /// unchanged.
        /// </summary>
        internal void CorrectRowTitleFuhyo4_1(SZeiCondInfo szeiCondInfo)
        {
            if (szeiCondInfo.IsKani && szeiCondInfo.IsKeikaSochi)
            {
                // RowTitleList[6] and RowTitleList[7] hold the same rows, so this copy gives the
                // Fuhyo4_1 paper the same captions as slot 7.
                Fuhyo4_1After2018.CopyDetailTitlesAll(RowTitleList[6]);
            }
        }

        /// <summary>
        /// Writes into Fuhyo4_1After2018, the paper CorrectRowTitleFuhyo4_1 also writes. It acts
        /// only for IsKani with IsKeikaSochi false, the opposite case on IsKeikaSochi, so at most
        /// one of the pair acts for a given SZeiCondInfo.
        /// </summary>
        internal void CorrectRowTitleFuhyo4_3(SZeiCondInfo szeiCondInfo)
        {
            if (szeiCondInfo.IsKani && szeiCondInfo.IsKeikaSochi == false)
            {
                // Copies the 21-row set that numbers up to (13) and ends in four blank pairs.
                Fuhyo4_1After2018.CopyDetailTitlesAll(RowTitleListAfter2020[ReportTypeAfter2018.Fuhyo4_1]);
            }
        }

        /// <summary>
        /// Static factory that simply runs the public constructor, so each call yields a newly
        /// built report.
        /// </summary>
        public static SZeiReport Create() => new SZeiReport();

        /// <summary>
        /// Created by the constructor; only code in the same assembly can replace it through the
        /// internal setter.
        /// </summary>
        public SZeiTokureiUriage10DaysReportPaper PaperTokureiUriage10Days { get; internal set; }
        public SZeiTokureiUriageKouriReportPaper PaperTokureiUriageKouri { get; internal set; }
        public SZeiTokureiShiireKouriReportPaper PaperTokureiShiireKouri { get; internal set; }

        /// <summary>
        /// Three-column view with Left, Center and Right columns. Captions, rows 01 to 04, period
        /// dates and the KeisanKonnan flags come from the SZeiTokureiUriage10DaysBase input. Rows
        /// 05 to 11 come from the ST10Ei result, and totals and visibility are worked out on each
        /// read. Nothing is cached, so a change to either object after SetDetails shows up on the
        /// next read.
        /// </summary>
        public class SZeiTokureiUriage10DaysReportPaper
        {
            /// <summary>
            /// Both backing objects stay null until SetDetails; every public property below
            /// dereferences one of them.
            /// </summary>
            private SZeiTokureiUriage10DaysBase InputData { get; set; }
            /// <summary>
            /// Source for the calculated rows; it can only be replaced by calling SetDetails again
            /// with both objects.
            /// </summary>
            private ST10Ei CalcResult { get; set; }
            /// <summary>
            /// Column captions. The VisibleDetail_* checks call Trim on these, so they must be
            /// non-null whenever visibility is read.
            /// </summary>
            public string JigyoName_Left { get => InputData.m_10EI_JigyoKbnKeisan1; }
            public string JigyoName_Center { get => InputData.m_10EI_JigyoKbnKeisan2; }
            public string JigyoName_Right { get => InputData.m_10EI_JigyoKbnKeisan3; }
            /// <summary>
            /// Row 01 amounts per column, read afresh from the input on each access.
            /// </summary>
            public decimal Detail01_Left { get => InputData.m_10EI_EDIT4; }
            public decimal Detail01_Center { get => InputData.m_10EI_EDIT5; }
            public decimal Detail01_Right { get => InputData.m_10EI_EDIT6; }
            /// <summary>
            /// Each period boundary is split into a string year plus integer month and day. A blank
            /// year with month 0 and day 0 counts as an unset date in the VisibleDetail_*_Date*
            /// checks.
            /// </summary>
            public string Detail02_Left_YearFrom { get => InputData.m_10EI_EDIT7; }
            public int Detail02_Left_MonthFrom { get => InputData.m_10EI_EDIT8; }
            public int Detail02_Left_DayFrom { get => InputData.m_10EI_EDIT9; }
            public string Detail02_Left_YearTo { get => InputData.m_10EI_EDIT10; }
            public int Detail02_Left_MonthTo { get => InputData.m_10EI_EDIT11; }
            public int Detail02_Left_DayTo { get => InputData.m_10EI_EDIT12; }
            public string Detail02_Center_YearFrom { get => InputData.m_10EI_EDIT13; }
            public int Detail02_Center_MonthFrom { get => InputData.m_10EI_EDIT14; }
            public int Detail02_Center_DayFrom { get => InputData.m_10EI_EDIT15; }
            public string Detail02_Center_YearTo { get => InputData.m_10EI_EDIT16; }
            public int Detail02_Center_MonthTo { get => InputData.m_10EI_EDIT17; }
            public int Detail02_Center_DayTo { get => InputData.m_10EI_EDIT18; }
            public string Detail02_Right_YearFrom { get => InputData.m_10EI_EDIT19; }
            public int Detail02_Right_MonthFrom { get => InputData.m_10EI_EDIT20; }
            public int Detail02_Right_DayFrom { get => InputData.m_10EI_EDIT21; }
            public string Detail02_Right_YearTo { get => InputData.m_10EI_EDIT22; }
            public int Detail02_Right_MonthTo { get => InputData.m_10EI_EDIT23; }
            public int Detail02_Right_DayTo { get => InputData.m_10EI_EDIT24; }
            public decimal Detail03_Left { get => InputData.m_10EI_EDIT25; }
            public decimal Detail03_Center { get => InputData.m_10EI_EDIT26; }
            public decimal Detail03_Right { get => InputData.m_10EI_EDIT27; }
            public decimal Detail04_Left { get => InputData.m_10EI_EDIT28; }
            public decimal Detail04_Center { get => InputData.m_10EI_EDIT29; }
            public decimal Detail04_Right { get => InputData.m_10EI_EDIT30; }
            /// <summary>
            /// Rows 05 to 07 per column, and rows 08 to 11 overall, come from the calculation
            /// result rather than the input.
            /// </summary>
            public decimal Detail05_Left { get => CalcResult.mKei5_1; }
            public decimal Detail05_Center { get => CalcResult.mKei5_2; }
            public decimal Detail05_Right { get => CalcResult.mKei5_3; }
            public decimal Detail06_Left { get => CalcResult.mKei6_1; }
            public decimal Detail06_Center { get => CalcResult.mKei6_2; }
            public decimal Detail06_Right { get => CalcResult.mKei6_3; }
            /// <summary>
            /// Sum of the three column results; for example, 1200 + 800 + 0 gives 2000. Rows 08 to
            /// 11 instead read a single figure from the result.
            /// </summary>
            public decimal Detail06_Total { get => Detail06_Left + Detail06_Center + Detail06_Right; }
            public decimal Detail07_Left { get => CalcResult.mKei7_1; }
            public decimal Detail07_Center { get => CalcResult.mKei7_2; }
            public decimal Detail07_Right { get => CalcResult.mKei7_3; }
            public decimal Detail07_Total { get => Detail07_Left + Detail07_Center + Detail07_Right; }
            public decimal Detail08_Total { get => CalcResult.mKei8; }
            public decimal Detail09_Total { get => CalcResult.mKei9; }
            public decimal Detail10_Total { get => CalcResult.mKei10; }
            public decimal Detail11_Total { get => CalcResult.mKei11; }
            /// <summary>
            /// Per-column flags passed straight through; they play no part in the visibility tests.
            /// </summary>
            public bool IsKeisanKonnan_Left { get => InputData.m_10EI_KeisanKonnanFlg1; }
            public bool IsKeisanKonnan_Center { get => InputData.m_10EI_KeisanKonnanFlg2; }
            public bool IsKeisanKonnan_Right { get => InputData.m_10EI_KeisanKonnanFlg3; }
            /// <summary>
            /// A column shows when any of its inputs is filled: a non-blank caption, a nonzero
            /// amount in rows 01, 03 or 04, or either period date. Calculated rows 05 to 07 are not
            /// consulted, so a column whose inputs are all empty stays hidden even if the result
            /// holds nonzero figures. For example, a caption of two spaces, zero amounts, year ""
            /// and month and day 0 gives false.
            /// </summary>
            public bool VisibleDetail_Left { get =>
                    string.IsNullOrEmpty(JigyoName_Left.Trim()) == false ||
                    Detail01_Left != decimal.Zero ||
                    VisibleDetail_Left_DateFrom ||
                    VisibleDetail_Left_DateTo ||
                    Detail03_Left != decimal.Zero ||
                    Detail04_Left != decimal.Zero;
            }
            /// <summary>
            /// A date counts as present if the trimmed year is non-empty or the month or day is
            /// nonzero. Month 4 with an empty year therefore still makes the date visible.
            /// </summary>
            public bool VisibleDetail_Left_DateFrom { get => string.IsNullOrEmpty(Detail02_Left_YearFrom.Trim()) == false || Detail02_Left_MonthFrom != 0 || Detail02_Left_DayFrom != 0; }
            public bool VisibleDetail_Left_DateTo { get => string.IsNullOrEmpty(Detail02_Left_YearTo.Trim()) == false || Detail02_Left_MonthTo != 0 || Detail02_Left_DayTo != 0; }
            public bool VisibleDetail_Center { get =>
                    string.IsNullOrEmpty(JigyoName_Center.Trim()) == false ||
                    Detail01_Center != decimal.Zero ||
                    VisibleDetail_Center_DateFrom ||
                    VisibleDetail_Center_DateTo ||
                    Detail03_Center != decimal.Zero ||
                    Detail04_Center != decimal.Zero;
            }
            public bool VisibleDetail_Center_DateFrom { get => string.IsNullOrEmpty(Detail02_Center_YearFrom.Trim()) == false || Detail02_Center_MonthFrom != 0 || Detail02_Center_DayFrom != 0; }
            public bool VisibleDetail_Center_DateTo { get => string.IsNullOrEmpty(Detail02_Center_YearTo.Trim()) == false || Detail02_Center_MonthTo != 0 || Detail02_Center_DayTo != 0; }
            public bool VisibleDetail_Right { get =>
                    string.IsNullOrEmpty(JigyoName_Right.Trim()) == false ||
                    Detail01_Right != decimal.Zero ||
                    VisibleDetail_Right_DateFrom ||
                    VisibleDetail_Right_DateTo ||
                    Detail03_Right != decimal.Zero ||
                    Detail04_Right != decimal.Zero;
            }
            public bool VisibleDetail_Right_DateFrom { get => string.IsNullOrEmpty(Detail02_Right_YearFrom.Trim()) == false || Detail02_Right_MonthFrom != 0 || Detail02_Right_DayFrom != 0; }
            public bool VisibleDetail_Right_DateTo { get => string.IsNullOrEmpty(Detail02_Right_YearTo.Trim()) == false || Detail02_Right_MonthTo != 0 || Detail02_Right_DayTo != 0; }
            /// <summary>
            /// True when at least one column shows; false only when all three columns have blank
            /// captions, zero amounts and unset dates.
            /// </summary>
            public bool VisibleDetail_Total { get => VisibleDetail_Left || VisibleDetail_Center || VisibleDetail_Right; }

            /// <summary>
            /// Keeps the two objects given, with no null check, replacing any earlier pair. It must
            /// run before any other member of this paper is read.
            /// </summary>
            internal void SetDetails(SZeiTokureiUriage10DaysBase inputData, ST10Ei calcResult)
            {
                this.InputData = inputData;
                this.CalcResult = calcResult;
            }
        }
        /// <summary>
        /// Two-column view with Left and Right columns, over a SZeiTokureiUriageKouri input and an
        /// STShireWari result. Rows 01 to 03, 05 and 07 come from the input, and rows 04, 06, 08
        /// and 09 from the result. Rows 10 to 13 are single result figures with no column split.
        /// </summary>
        public class SZeiTokureiUriageKouriReportPaper
        {
            /// <summary>
            /// Null until SetDetails; after that, every property reads through these two objects on
            /// each access.
            /// </summary>
            private SZeiTokureiUriageKouri InputData { get; set; }
            private STShireWari CalcResult { get; set; }
            public string JigyoName_Left { get => InputData.m_KOURI_SIIRE_JigyoKbnKeisan1; }
            public string JigyoName_Right { get => InputData.m_KOURI_SIIRE_JigyoKbnKeisan2; }
            public decimal Detail01_Left { get => InputData.m_KOURI_SIIRE_EDIT3; }
            public decimal Detail01_Right { get => InputData.m_KOURI_SIIRE_EDIT4; }
            public decimal Detail02_Left { get => InputData.m_KOURI_SIIRE_EDIT5; }
            public decimal Detail02_Right { get => InputData.m_KOURI_SIIRE_EDIT6; }
            public decimal Detail03_Left { get => InputData.m_KOURI_SIIRE_EDIT7; }
            public decimal Detail03_Right { get => InputData.m_KOURI_SIIRE_EDIT8; }
            /// <summary>
            /// Calculated per-column rows. Of these, only row 04 counts toward VisibleDetail_Left
            /// and VisibleDetail_Right.
            /// </summary>
            public decimal Detail04_Left { get => CalcResult.mKei4_1; }
            public decimal Detail04_Right { get => CalcResult.mKei4_2; }
            public decimal Detail05_Left { get => InputData.m_KOURI_SIIRE_EDIT9; }
            public decimal Detail05_Right { get => InputData.m_KOURI_SIIRE_EDIT10; }
            public decimal Detail06_Left { get => CalcResult.mKei6_1; }
            public decimal Detail06_Right { get => CalcResult.mKei6_2; }
            public decimal Detail07_Left { get => InputData.m_KOURI_SIIRE_EDIT11; }
            public decimal Detail07_Right { get => InputData.m_KOURI_SIIRE_EDIT12; }
            public decimal Detail08_Left { get => CalcResult.mKei8_1; }
            public decimal Detail08_Right { get => CalcResult.mKei8_2; }
            /// <summary>
            /// Column sum; for example, Detail08_Left 500 and Detail08_Right 300 give 800.
            /// Detail09_Total is built the same way.
            /// </summary>
            public decimal Detail08_Total { get => Detail08_Left + Detail08_Right; }
            public decimal Detail09_Left { get => CalcResult.mKei9_1; }
            public decimal Detail09_Right { get => CalcResult.mKei9_2; }
            public decimal Detail09_Total { get => Detail09_Left + Detail09_Right; }
            public decimal Detail10_Total { get => CalcResult.mKei10; }
            public decimal Detail11_Total { get => CalcResult.mKei11; }
            public decimal Detail12_Total { get => CalcResult.mKei12; }
            public decimal Detail13_Total { get => CalcResult.mKei13; }
            public bool IsKeisanKonnan_Left { get => InputData.m_KOURI_SIIRE_KeisanKonnanFlg1; }
            public bool IsKeisanKonnan_Right { get => InputData.m_KOURI_SIIRE_KeisanKonnanFlg2; }
            /// <summary>
            /// Unlike SZeiTokureiUriage10DaysReportPaper, the caption is not trimmed here. A
            /// caption of only spaces already makes the column visible, while null or "" counts as
            /// empty. Calculated row 04 is included in the test; calculated rows 06, 08 and 09 are
            /// not.
            /// </summary>
            public bool VisibleDetail_Left { get =>
                    string.IsNullOrEmpty(JigyoName_Left) == false ||
                    Detail01_Left != decimal.Zero ||
                    Detail02_Left != decimal.Zero ||
                    Detail03_Left != decimal.Zero ||
                    Detail04_Left != decimal.Zero ||
                    Detail05_Left != decimal.Zero ||
                    Detail07_Left != decimal.Zero;
            }
            public bool VisibleDetail_Right { get =>
                    string.IsNullOrEmpty(JigyoName_Right) == false ||
                    Detail01_Right != decimal.Zero ||
                    Detail02_Right != decimal.Zero ||
                    Detail03_Right != decimal.Zero ||
                    Detail04_Right != decimal.Zero ||
                    Detail05_Right != decimal.Zero ||
                    Detail07_Right != decimal.Zero;
            }
            /// <summary>
            /// False only when both columns have an empty caption and zeros in every tested row.
            /// </summary>
            public bool VisibleDetail_Total { get => VisibleDetail_Left || VisibleDetail_Right; }

            /// <summary>
            /// Keeps the given pair with no null check, replacing any earlier one; call it before
            /// reading any other member.
            /// </summary>
            internal void SetDetails(SZeiTokureiUriageKouri inputData, STShireWari calcResult)
            {
                InputData = inputData;
                CalcResult = calcResult;
            }
        }
        /// <summary>
        /// Two-column view with Left and Right columns, over an S_TOKUREISHIIREKOURI input and an
        /// STUriWari result. Rows 01 to 08 are split by column, and rows 09 to 16 by the Zei8K and
        /// Zei10 suffixes instead. Rows 17 to 20 are single figures from the result.
        /// </summary>
        public class SZeiTokureiShiireKouriReportPaper
        {
            /// <summary>
            /// Null until SetDetails; every property below reads through one of these on each
            /// access.
            /// </summary>
            private S_TOKUREISHIIREKOURI InputData { get; set; }
            private STUriWari CalcResult { get; set; }
            public string JigyoName_Left { get => InputData.jigyoKbnName1; }
            public string JigyoName_Right { get => InputData.jigyoKbnName2; }
            public decimal Detail01_Left { get => InputData.kazeiJotoTotal1; }
            public decimal Detail01_Right { get => InputData.kazeiJotoTotal2; }
            public decimal Detail02_Left { get => InputData.kazeiJoto8KTotal1; }
            public decimal Detail02_Right { get => InputData.kazeiJoto8KTotal2; }
            public decimal Detail03_Left { get => CalcResult.mKei3_1; }
            public decimal Detail03_Right { get => CalcResult.mKei3_2; }
            /// <summary>
            /// Input and result sources alternate down the form: row 03 is calculated, rows 04 and
            /// 05 return to input values, and rows 06 to 08 are calculated again.
            /// </summary>
            public decimal Detail04_Left { get => InputData.taikaKomi1; }
            public decimal Detail04_Right { get => InputData.taikaKomi2; }
            public decimal Detail05_Left { get => InputData.hikitoriKomi1; }
            public decimal Detail05_Right { get => InputData.hikitoriKomi2; }
            public decimal Detail06_Left { get => CalcResult.mKei6_1; }
            public decimal Detail06_Right { get => CalcResult.mKei6_2; }
            public decimal Detail07_Left { get => CalcResult.mKei7_1; }
            public decimal Detail07_Right { get => CalcResult.mKei7_2; }
            /// <summary>
            /// Column sum; for example, a left value of 1000 with an unused right column gives
            /// 1000. Detail08_Total works the same way.
            /// </summary>
            public decimal Detail07_Total { get => Detail07_Left + Detail07_Right; }
            public decimal Detail08_Left { get => CalcResult.mKei8_1; }
            public decimal Detail08_Right { get => CalcResult.mKei8_2; }
            public decimal Detail08_Total { get => Detail08_Left + Detail08_Right; }
            /// <summary>
            /// Rows 09, 10, 15 and 16 come from the input, rows 11 and 12 from the result. Not
            /// every row has both a Zei8K and a Zei10 member.
            /// </summary>
            public decimal Detail09_Zei8K { get => InputData.zeiAdjustKouri8K; }
            public decimal Detail10_Zei10 { get => InputData.zeiAdjustKouri10; }
            public decimal Detail11_Zei8K { get => CalcResult.mKei11_1; }
            public decimal Detail11_Zei10 { get => CalcResult.mKei11_2; }
            public decimal Detail12_Zei8K { get => CalcResult.mKei12_1; }
            public decimal Detail12_Zei10 { get => CalcResult.mKei12_2; }
            /// <summary>
            /// Rows 13 and 14 always read zero, whatever the input or result holds.
            /// </summary>
            public decimal Detail13_Zei10 { get => decimal.Zero; }
            public decimal Detail14_Zei10 { get => decimal.Zero; }
            public decimal Detail15_Zei8K { get => InputData.zeiKamotsu8K; }
            public decimal Detail15_Zei10 { get => InputData.zeiKamotsu10; }
            public decimal Detail16_Zei8K { get => InputData.zeiAdjustKouriIgai8K; }
            public decimal Detail16_Zei10 { get => InputData.zeiAdjustKouriIgai10; }
            public decimal Detail17_Total { get => CalcResult.mKei17; }
            public decimal Detail18_Total { get => CalcResult.mKei18; }
            public decimal Detail19_Total { get => CalcResult.mKei19; }
            public decimal Detail20_Total { get => CalcResult.mKei20; }
            /// <summary>
            /// Tests only the caption and input rows 01, 02, 04 and 05. Calculated row 03 and the
            /// Zei8K and Zei10 rows never affect visibility. A null or empty caption counts as
            /// empty, but a caption of spaces counts as filled.
            /// </summary>
            public bool VisibleDetail_Left { get =>
                    string.IsNullOrEmpty(JigyoName_Left) == false ||
                    Detail01_Left != decimal.Zero ||
                    Detail02_Left != decimal.Zero ||
                    Detail04_Left != decimal.Zero ||
                    Detail05_Left != decimal.Zero;
            }
            public bool VisibleDetail_Right { get =>
                    string.IsNullOrEmpty(JigyoName_Right) == false ||
                    Detail01_Right != decimal.Zero ||
                    Detail02_Right != decimal.Zero ||
                    Detail04_Right != decimal.Zero ||
                    Detail05_Right != decimal.Zero;
            }
            /// <summary>
            /// True when at least one of the two columns passes its visibility test.
            /// </summary>
            public bool VisibleDetail_Total { get => VisibleDetail_Left || VisibleDetail_Right; }

            /// <summary>
            /// Keeps the given pair with no null check, replacing any earlier one; call it before
            /// reading any other member.
            /// </summary>
            internal void SetDetails(S_TOKUREISHIIREKOURI inputData, STUriWari calcResult)
            {
                InputData = inputData;
                CalcResult = calcResult;
            }
        }
    }
}
