/*
 * Declares the abstract factory that picks a per-period implementation, and the report container
 * that holds form and schedule data for output. GetFactory maps a type code to a concrete
 * SZeiFactory, which then creates the SZeiShinkokuBase and SZeiReportBase objects. SZeiReportBase
 * exposes each form as a property that indexes the paper array by the int value of a
 * ReportTypeAfter2018 or ReportTypeAfter2023 member. Each SZeiReportPaper holds an ordered list of
 * SZeiReportDetail rows built from title pairs. Each row keeps per-tax-rate amounts with
 * visibility flags, plus total and rate values, and the Clear methods reset those values while
 * leaving titles in place.
 */
using System;
using System.Collections.Generic;

namespace calcshohizei
{
    using SZEI_FACTORY = SZeiFactory;

    /// <summary>
    /// 消費税科目（課税区分）を扱う場合、
    /// その基礎となるデータを扱うオブジェクトの抽象クラスです。
    /// </summary>
    public abstract class SZeiFactory
    {
        /// <summary>
        /// 申告書データを作成するクラスの初期化を行う
        /// </summary>
        /// <returns></returns>
        public abstract SZeiShinkokuBase CreateSZeiShinkoku();

        /// <summary>
        /// 消費税科目（課税区分）を扱う場合、消費税申告書及び付表に表示するデータを入れておく構造体。
        /// </summary>
        /// <returns></returns>
        public abstract SZeiReportBase CreateSZeiReport();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected SZeiFactory()
        {
            string className = GetType().Name;
            string nameSpace = GetType().Namespace.Replace("calcshohizei", string.Empty);
        }

        /// <summary>
        /// Only the exact code 2310 selects SZEI2310.SZeiFactoryAfter2023. Any other value, such as
        /// 2004, 0 or a negative number, falls to SZEI2004.SZeiFactoryAfter2022.
        /// </summary>
        public static SZEI_FACTORY GetFactory(long szeiType)
        {
            if (szeiType != 2310)
            {
                return new SZEI2004.SZeiFactoryAfter2022();
            }
            else
            {
                return new SZEI2310.SZeiFactoryAfter2023();
            }
        }

        /// <summary>
        /// 申告書データを作成するクラスの初期化を行う
        /// </summary>
        /// <returns></returns>
        public virtual SZeiShinkokuBase CreateSZeiShinkoku(SZeiTokureiCalcParameter tokureiParam)
        {
            // A subclass that does not override this overload makes the call throw
            // NotImplementedException. Every subclass must supply only the parameterless abstract
            // overload.
            throw new NotImplementedException();
        }
    }


    #region 申告書出力クラス

    /// <summary>
    /// 対応する申告書などの帳票表現を行うオブジェクトの抽象クラスです、このクラスは申告書へ出力する情報に依存します。
    /// </summary>
    public class SZeiReportBase
    {
        /// <summary>
        /// 消費税申告書等の記入欄を格納するコレクション
        /// </summary>
        public SZEI_YOUSHI[,] yousi;

        /// <summary>
        /// PDF作成時に申告書・付表ごとの項目情報を保持するコレクション
        /// </summary>
        public SZeiReportPaper[] paper;

        /// <summary>
        /// 帳票一覧の要素数
        /// </summary>
        public static int ReportTypeLength
        {
            get
            {
                // Counts the members of ReportType: 8, from Ippan = 0 to Fuhyo5_2 = 7.
                return Enum.GetValues(typeof(ReportType)).Length;
            }
        }

        /// <summary>
        /// 帳票一覧の要素数
        /// </summary>
        public static int ReportTypeLengthAfter2018
        {
            get
            {
                // Gives 10 for ReportTypeAfter2018, whose members run from 0 to 9.
                return Enum.GetValues(typeof(ReportTypeAfter2018)).Length;
            }
        }

        /// <summary>
        /// 帳票一覧の要素数
        /// </summary>
        public static int ReportTypeLengthAfter2023
        {
            get
            {
                // Gives 11 for ReportTypeAfter2023: the same ten members as ReportTypeAfter2018
                // plus Fuhyo6 = 10.
                return Enum.GetValues(typeof(ReportTypeAfter2023)).Length;
            }
        }

        /// <summary>
        /// 付表６-５以降の38600位置あたりの問題の対策でワークにいれあとはローカル内部で計算する変数にしたい
        /// </summary>
        public bool l_bHonhyouKakko17 { get; set; }   // 付表6-5以降のフラグ　付表6-5以降の38600位置あたりの問題の対策でワークにいれあとはローカル内部で計算する変数にしたい

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SZeiReportBase()
        {
            // Starts the flag as false for each new report object.
            this.l_bHonhyouKakko17 = false;
        }

        /// <summary>
        /// 帳票プロパティ(2018年の領域)
        /// </summary>
        public SZeiReportPaper IppanAfter2018
        {
            get
            {
                // Every After2018 property goes through GetPaperAfter2018. The paper field has no
                // initialiser, so it must be assigned, with at least ten elements, before any of
                // these properties is read; while it is null they throw NullReferenceException.
                return GetPaperAfter2018(ReportTypeAfter2018.Ippan);
            }
        }

        /// <summary>
        /// 帳票プロパティ(2018年の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo1_1After2018
        {
            get
            {
                return this.GetPaperAfter2018(ReportTypeAfter2018.Fuhyo1_1);
            }
        }

        /// <summary>
        /// 帳票プロパティ(2018年の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo1_2After2018
        {
            get
            {
                return this.GetPaperAfter2018(ReportTypeAfter2018.Fuhyo1_2);
            }
        }

        /// <summary>
        /// 帳票プロパティ(2018年の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo2_1After2018
        {
            get
            {
                return this.GetPaperAfter2018(ReportTypeAfter2018.Fuhyo2_1);
            }
        }

        /// <summary>
        /// 帳票プロパティ(2018年の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo2_2After2018
        {
            get
            {
                return this.GetPaperAfter2018(ReportTypeAfter2018.Fuhyo2_2);
            }
        }

        /// <summary>
        /// 帳票プロパティ(2018年の領域)
        /// </summary>
        public SZeiReportPaper KaniAfter2018
        {
            get
            {
                return this.GetPaperAfter2018(ReportTypeAfter2018.Kani);
            }
        }

        /// <summary>
        /// 帳票プロパティ(2018年の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo4_1After2018
        {
            get
            {
                return this.GetPaperAfter2018(ReportTypeAfter2018.Fuhyo4_1);
            }
        }

        /// <summary>
        /// 帳票プロパティ(2018年の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo4_2After2018
        {
            get
            {
                return this.GetPaperAfter2018(ReportTypeAfter2018.Fuhyo4_2);
            }
        }

        /// <summary>
        /// 帳票プロパティ(2018年の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo5_1After2018
        {
            get
            {
                return this.GetPaperAfter2018(ReportTypeAfter2018.Fuhyo5_1);
            }
        }

        /// <summary>
        /// 帳票プロパティ(2018年の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo5_2After2018
        {
            get
            {
                return this.GetPaperAfter2018(ReportTypeAfter2018.Fuhyo5_2);
            }
        }

        // ここから2023

        /// <summary>
        /// 帳票プロパティ(インボイス制度導入後の領域)
        /// </summary>
        public SZeiReportPaper IppanAfter2023
        {
            get
            {
                // The After2023 properties index the same paper array as the After2018 ones.
                // Members 0 to 9 have equal values in both enums, so IppanAfter2023 and
                // IppanAfter2018 return the same SZeiReportPaper object.
                return GetPaperAfter2023(ReportTypeAfter2023.Ippan);
            }
        }

        /// <summary>
        /// 帳票プロパティ(インボイス制度導入後の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo1_1After2023
        {
            get
            {
                return this.GetPaperAfter2023(ReportTypeAfter2023.Fuhyo1_1);
            }
        }

        /// <summary>
        /// 帳票プロパティ(インボイス制度導入後の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo1_2After2023
        {
            get
            {
                return this.GetPaperAfter2023(ReportTypeAfter2023.Fuhyo1_2);
            }
        }

        /// <summary>
        /// 帳票プロパティ(インボイス制度導入後の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo2_1After2023
        {
            get
            {
                return this.GetPaperAfter2023(ReportTypeAfter2023.Fuhyo2_1);
            }
        }

        /// <summary>
        /// 帳票プロパティ(インボイス制度導入後の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo2_2After2023
        {
            get
            {
                return this.GetPaperAfter2023(ReportTypeAfter2023.Fuhyo2_2);
            }
        }

        /// <summary>
        /// 帳票プロパティ(インボイス制度導入後の領域)
        /// </summary>
        public SZeiReportPaper KaniAfter2023
        {
            get
            {
                return this.GetPaperAfter2023(ReportTypeAfter2023.Kani);
            }
        }

        /// <summary>
        /// 帳票プロパティ(インボイス制度導入後の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo4_1After2023
        {
            get
            {
                return this.GetPaperAfter2023(ReportTypeAfter2023.Fuhyo4_1);
            }
        }

        /// <summary>
        /// 帳票プロパティ(インボイス制度導入後の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo4_2After2023
        {
            get
            {
                return this.GetPaperAfter2023(ReportTypeAfter2023.Fuhyo4_2);
            }
        }

        /// <summary>
        /// 帳票プロパティ(インボイス制度導入後の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo5_1After2023
        {
            get
            {
                return this.GetPaperAfter2023(ReportTypeAfter2023.Fuhyo5_1);
            }
        }

        /// <summary>
        /// 帳票プロパティ(インボイス制度導入後の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo5_2After2023
        {
            get
            {
                return this.GetPaperAfter2023(ReportTypeAfter2023.Fuhyo5_2);
            }
        }

        /// <summary>
        /// 帳票プロパティ(インボイス制度導入後の領域)
        /// </summary>
        public SZeiReportPaper Fuhyo6After2023
        {
            get
            {
                // Fuhyo6 is index 10, so this property needs paper with at least eleven elements.
                // A shorter array throws IndexOutOfRangeException.
                return this.GetPaperAfter2023(ReportTypeAfter2023.Fuhyo6);
            }
        }

        /// <summary>
        /// 消費税申告書等のデータを求める
        /// </summary>
        /// <param name="reportType">帳票の種類</param>
        /// <returns>帳票の項目情報</returns>
        public SZeiReportPaper GetPaperAfter2018(ReportTypeAfter2018 reportType)
        {
            // The enum value is used directly as the array index, with no range check.
            return this.paper[(int)reportType];
        }

        /// <summary>
        /// 消費税申告書等のデータを求める
        /// </summary>
        /// <param name="reportType">帳票の種類</param>
        /// <returns>帳票の項目情報</returns>
        public SZeiReportPaper GetPaperAfter2023(ReportTypeAfter2023 reportType)
        {
            // Uses the same indexing as GetPaperAfter2018. A ReportTypeAfter2023 value cast from
            // an int outside the array length throws IndexOutOfRangeException.
            return this.paper[(int)reportType];
        }



        /// <summary>
        /// org:SetYousiprn3603_06  帳票一覧にてプレビューを開く前に前回開いたプレビュー画面の値をクリアする
        /// 帳票一覧にてプレビューを開く前に前回開いたプレビュー画面の値をクリアする
        /// </summary>
        internal virtual void ClearSZeiYearPaperValuesAll()
        {
            // 対象年の課税区分によって初期化されるタイミングが異なるので、対象年の課税区分実装クラスで実装させる
            throw new NotImplementedException();
        }

        /// <summary>
        /// 簡易課税(第1種～第6種事業)計算で申告書付表出力時に使用する比較対象値
        /// </summary>
        protected static readonly decimal KazeiUriageRateApplicableSpecialCalcShiireKojoForKani =
            new decimal(75);
        #region 帳票領域に持つ内部クラス

        /// <summary>
        /// 各項目のレイアウト設定値を保持するクラス。(２００８年以前、２０１２年以降の領域)
        /// </summary>
        public class SZEI_MEI
        {
            /// <summary>
            /// 項目のタイトル
            /// </summary>
            /// <remarks>
            /// 申告書：（８）や（２８）などの名前が入っている
            /// 付表　：（１　現金販売）や（４　割賦販売）などの名前が入っている
            /// </remarks>
            public string name;

            /// <summary>
            /// 申告書：７～９欄、２７～２９欄
            /// 付表　：３、５、５－２、６、６－２～６－６欄
            /// </summary>
            public decimal[] kin;

            /// <summary>
            /// 折り返し用フラグ。
            /// </summary>
            public short[] flg;

            /// <summary>
            /// コンストラクタ
            /// 初期化を行う
            /// </summary>
            public SZEI_MEI()
            {
                // kin and flg have eight fixed slots each, so indices 0 to 7 are the only valid
                // ones.
                name = "";
                // Eight slots are reserved for the 7-9 and 27-29 return items and the schedule
                // items 3, 5, 5-2, 6 and 6-2 to 6-6 listed in the kin documentation.
                kin = new decimal[8];
                flg = new short[8];
            }
        }

        /// <summary>
        /// 申告書、付表の各項目を保持するクラス。(２００８年以前、２０１２年以降の領域)
        /// </summary>
        public class SZEI_YOUSHI
        {
            /// <summary>
            /// 消費税申告書等と修正申告書の項目情報メンバ
            /// </summary>
            public SZEI_MEI[] mei;

            /// <summary>
            /// コンストラクタ
            /// 各項目を初期化する
            /// </summary>
            public SZEI_YOUSHI()
            {
                // The literal 60 appears both here and in the loop bound below. Changing the item
                // count means changing both places.
                mei = new SZEI_MEI[60];

                for (int i = 0; i < 60; i++)
                {
                    // Every slot is filled, so callers can write mei[i].name or mei[i].kin for i
                    // from 0 to 59 without null checks.
                    mei[i] = new SZEI_MEI();
                }
            }
        }

        /// <summary>
        /// 申告書・付表ごとの項目情報を持つクラス
        /// </summary>
        public class SZeiReportDetail
        {
            /// <summary>
            /// 申告書：目
            /// 付表　：項目
            /// </summary>
            public string title;

            /// <summary>
            /// 申告書：（１）、（７）の文言
            /// 付表　：行No
            /// </summary>
            public string titleNumber;

            /// <summary>
            /// 2008年9月ver 付表6(六)で使用
            /// 合計欄の金額
            /// </summary>
            public decimal total;

            /// <summary>
            /// 付表でどちらか一方表示されていない付表で使用状況
            /// true→表示あり
            /// </summary>
            public bool visibleTotal;

            /// <summary>
            /// 2008年9月ver 付表6(六)で使用
            /// 控除対象仕入税額率の金額
            /// </summary>
            public decimal rate;

            /// <summary>
            /// 付表4表４－２(二)・１①、１②
            /// 経過措置適用時の表示状態（特に③～⑤）
            /// true→表示あり
            /// </summary>
            public bool visibleRate;

            /// <summary>
            /// 金額（各項目の値）を配列で保持する
            /// </summary>
            /// <remarks>
            /// 申告書の添え字
            /// 0 → ４  * 配列は使用していない
            /// 1 → ６.３  * 配列は使用していない
            /// 2 → ７～９、１７～２６，２７～２９
            /// 3 → １３～１５
            /// 4 → １９、２１～２６
            /// 5 → １３－１、１５－１
            /// 6 → そのほか（４－１、３）
            /// 
            /// 付表の添え字
            /// 1 → １、２、６、６－２、６－３、６－６
            /// 2 → ３、５、５－２、６－２
            /// 3 → ４，６－４、７
            /// 4 → １（１）、１（２）、１０、２
            /// 5 → ３（３，４）
            /// 6 → ３（５）
            /// 7 → ６－５（４４）
            /// </remarks>
            public decimal[] kin;

            /// <summary>
            /// Visibility per tax rate, parallel to kin and given the same size in the constructor.
            /// SetVisible, SetInvisible, CopyFrom and ClearItemValues index it by TaxRate value.
            /// </summary>
            public bool[] visible;

            /// <summary>
            /// 2014年9月ver 付表6(六)で使用
            /// 控除対象仕入税額の控除不適用の対象税額の合計額
            /// </summary>
            public decimal kyuZeiRituTotal;
            /// <summary>
            /// Set by SetVisibleKyuZeiRituTotal and SetInvisibleKyuZeiRituTotal. ClearItemValues
            /// resets it unless exceptsKyuZeiRitu is true.
            /// </summary>
            public bool visibleKyuZeiRituTotal;
            /// <summary>
            /// コンストラクタ。配列サイズの初期化を行う。
            /// </summary>
            internal SZeiReportDetail(string title, string titleNumber)
            {
                // title and titleNumber come from the first two elements of the pair that
                // SZeiReportPaper passes in for this row.
                this.title = title;
                this.titleNumber = titleNumber;
                // kin and visible both get TaxRateLength slots. CopyFrom, ClearItemValues,
                // SetVisible and SetInvisible use TaxRate values as indices, so each TaxRate value
                // has to be below TaxRateLength.
                this.kin = new decimal[calcshohizei.DataAccess.S_SIWAKE.TaxRateLength];
                this.visible = new bool[calcshohizei.DataAccess.S_SIWAKE.TaxRateLength];
            }

            /// <summary>
            /// 控除対象仕入税額の控除不適用の対象税額の合計額の文言を表示する
            /// </summary>
            public void SetVisibleKyuZeiRituTotal()
            {
                // Only the flag changes. kyuZeiRituTotal keeps its value whether it is shown or
                // hidden.
                this.visibleKyuZeiRituTotal = true;
            }
            /// <summary>
            /// 控除対象仕入税額の控除不適用の対象税額の合計額の文言を表示しない
            /// </summary>
            public void SetInvisibleKyuZeiRituTotal()
            {
                this.visibleKyuZeiRituTotal = false;
            }
            /// <summary>
            /// 消費税申告書等のデータを設定する。
            /// </summary>
            /// <param name="taxRate">税率</param>
            public void SetVisible(calcshohizei.DataAccess.S_SIWAKE.TaxRate taxRate)
            {
                // Casting the enum to int picks the slot. A TaxRate value outside the array throws
                // IndexOutOfRangeException.
                this.visible[(int)taxRate] = true;
            }

            /// <summary>
            /// 消費税申告書等のデータを設定しない。
            /// </summary>
            /// <param name="taxRate">税率</param>
            public void SetInvisible(calcshohizei.DataAccess.S_SIWAKE.TaxRate taxRate)
            {
                // Hiding a rate leaves its kin amount in place. Only ClearItemValues zeroes the
                // amount.
                this.visible[(int)taxRate] = false;
            }

            /// <summary>
            /// 2008年9月ver 付表6(六)で使用
            /// 合計欄の金額のvalueを表示する
            /// </summary>
            public void SetVisibleTotal()
            {
                // Only the flag changes here. total is set by callers writing the field directly.
                this.visibleTotal = true;
            }

            /// <summary>
            /// 2008年9月ver 付表6(六)で使用
            /// 合計欄の金額のvalueを表示しない
            /// </summary>
            public void SetInvisibleTotal()
            {
                this.visibleTotal = false;
            }

            /// <summary>
            /// 2008年9月ver 付表6(六)で使用
            /// 控除対象仕入税額率の金額のvalueを表示する
            /// </summary>
            public void SetVisibleRate()
            {
                // Only the flag changes. rate keeps its value until it is written or
                // ClearItemValues runs.
                this.visibleRate = true;
            }

            /// <summary>
            /// 2008年9月ver 付表6(六)で使用
            /// 控除対象仕入税額率の金額のvalueを表示しない
            /// </summary>
            public void SetInvisibleRate()
            {
                this.visibleRate = false;
            }


            /// <summary>
            /// TaxReportPaper_Detail(帳票ごとの項目情報)の引渡し（タイトルのみ）
            /// </summary>
            internal void CopyDetailTitle(string[] title)
            {
                // Replaces only the text. The title array needs at least two elements, and kin,
                // total and all flags stay as they were.
                this.title = title[0];
                this.titleNumber = title[1];
            }

            /// <summary>
            /// プロパティに値をコピーする。
            /// </summary>
            /// <param name="src">コピー元</param>
            public void CopyFrom(SZeiReportBase.SZeiReportDetail src)
            {
                // Copies kin and visible slot by slot for each TaxRate value, indexing src with
                // the same values, then copies the total and rate pairs. title, titleNumber,
                // kyuZeiRituTotal and visibleKyuZeiRituTotal are not copied.
                foreach (int i in Enum.GetValues(typeof(calcshohizei.DataAccess.S_SIWAKE.TaxRate)))
                {
                    this.kin[i] = src.kin[i];
                    this.visible[i] = src.visible[i];
                }

                this.total = src.total;
                this.visibleTotal = src.visibleTotal;
                this.rate = src.rate;
                this.visibleRate = src.visibleRate;
            }

            /// <summary>
            /// 合計、軽減、標準金額を返す。
            /// </summary>
            /// <param name="taxRate">税率</param>
            /// <returns>金額</returns>
            internal decimal GetColumKin(int taxRate)
            {
                // 軽減対応時の新年度に対応。旧年度が呼び出せなくなる対策
                if (!Enum.IsDefined(typeof(calcshohizei.DataAccess.S_SIWAKE.TaxRate), taxRate))
                {
                    // Any int that is not a defined TaxRate value returns total instead of
                    // indexing kin.
                    return this.total;
                }

                // A defined TaxRate value reads kin directly, so the result is the amount stored
                // for that rate even when its visible flag is false.
                return this.kin[taxRate];
            }

            /// <summary>
            /// 申告書・付表ごとの項目情報を初期化
            /// </summary>
            /// <param name="exceptsKyuZeiRitu">exceptsKyuZeiRiruがtrueの場合は控除対象仕入税額の控除不適用の対象税額の合計額の文言を初期化しない。</param>
            internal void ClearItemValues(bool exceptsKyuZeiRitu)
            {
                // Zeroes and hides every tax-rate slot, then total and rate along with their
                // flags. title and titleNumber stay.
                foreach (calcshohizei.DataAccess.S_SIWAKE.TaxRate taxRate in Enum.GetValues(typeof(calcshohizei.DataAccess.S_SIWAKE.TaxRate)))
                {
                    this.kin[(int)taxRate] = 0m;
                    this.SetInvisible(taxRate);
                }

                this.total = 0m;
                this.SetInvisibleTotal();

                this.rate = 0m;
                this.SetInvisibleRate();
                // With exceptsKyuZeiRitu true, kyuZeiRituTotal and its flag survive the reset.
                // ClearDetailValuesAll passes false, and ClearDetailValues passes false unless
                // told otherwise.
                if (!exceptsKyuZeiRitu)
                {
                    this.kyuZeiRituTotal = 0m;
                    this.SetInvisibleKyuZeiRituTotal();
                }

            }

        }

        /// <summary>
        /// 申告書、付表ごとの項目情報を持つクラス
        /// </summary>
        public class SZeiReportPaper
        {
            /// <summary>
            /// 各帳票ごとの付表の項目情報
            /// </summary>
            public List<SZeiReportDetail> details = new List<SZeiReportDetail>();

            /// <summary>
            /// 申告書を初期化
            /// </summary>
            internal SZeiReportPaper(string[][] titles)
            {
                // Adds one SZeiReportDetail per title pair, in the order given, so details[i]
                // corresponds to titles[i]. Each pair needs at least two elements, or
                // IndexOutOfRangeException is thrown.
                foreach (string[] title in titles)
                {
                    this.details.Add(new SZeiReportDetail(title[0], title[1]));
                }
            }

            /// <summary>
            /// 申告書・付表ごとの項目情報を初期化
            /// </summary>
            internal void ClearDetailValuesAll()
            {
                for (int i = 0; i < this.details.Count; i++)
                {
                    // Passing false clears kyuZeiRituTotal and its flag as well, for every row.
                    this.ClearDetailValues(i, false);
                }
            }

            /// <summary>
            /// 申告書・付表ごとの項目情報を初期化
            /// </summary>
            /// <param name="index">初期化する項目のindex</param>
            /// <param name="legacyDetailClear">legacyDetailClearがtrueの場合は控除対象仕入税額の控除不適用の対象税額の合計額の文言を初期化しない。</param>
            internal void ClearDetailValues(int index, bool legacyDetailClear = false)
            {
                // index must be within details; List indexing throws ArgumentOutOfRangeException
                // otherwise.
                this.details[index].ClearItemValues(legacyDetailClear);
            }

            /// <summary>
            /// 申告書・付表ごとの項目情報をコピー
            /// </summary>
            internal void CopyDetailTitlesAll(string[][] titles)
            {
                for (int i = 0; i < this.details.Count; i++)
                {
                    // titles must have at least details.Count entries, in the same row order as
                    // the constructor used. Only the text changes; amounts and flags stay.
                    this.details[i].CopyDetailTitle(titles[i]);
                }
            }
        }
        #endregion
        /// <summary>
        /// 帳票一覧
        /// </summary>
        /// <remarks>列挙型のint値で使用するため、値には意味がある</remarks>
        public enum ReportType
        {
            /// <summary>
            /// 消費税申告書_一般用
            /// </summary>
            Ippan = 0,

            /// <summary>
            /// 付表１
            /// </summary>
            Fuhyo1 = 1,

            /// <summary>
            /// 付表２
            /// </summary>
            Fuhyo2 = 2,

            /// <summary>
            /// 付表２－２
            /// </summary>
            Fuhyo2_2 = 3,

            /// <summary>
            /// 消費税申告(簡易)
            /// </summary>
            Kani = 4,

            /// <summary>
            /// 付表４
            /// </summary>
            Fuhyo4 = 5,

            /// <summary>
            /// 付表５
            /// </summary>
            Fuhyo5 = 6,

            /// <summary>
            /// 付表５－２
            /// </summary>
            Fuhyo5_2 = 7,
        }

        /// <summary>
        /// 帳票一覧(2018年くらいの領域)
        /// </summary>
        /// <remarks>列挙型のint値で使用するため、値には意味がある</remarks>
        public enum ReportTypeAfter2018
        {
            /// <summary>
            /// 消費税申告書_一般用
            /// </summary>
            Ippan = 0,

            /// <summary>
            /// 付表１
            /// </summary>
            Fuhyo1_1 = 1,

            /// <summary>
            /// 付表１
            /// </summary>
            Fuhyo1_2 = 2,

            /// <summary>
            /// 付表２
            /// </summary>
            Fuhyo2_1 = 3,

            /// <summary>
            /// 付表２
            /// </summary>
            Fuhyo2_2 = 4,

            /// <summary>
            /// 消費税申告(簡易)
            /// </summary>
            Kani = 5,

            /// <summary>
            /// 付表４
            /// </summary>
            Fuhyo4_1 = 6,

            /// <summary>
            /// 付表４
            /// </summary>
            Fuhyo4_2 = 7,

            /// <summary>
            /// 付表５
            /// </summary>
            Fuhyo5_1 = 8,

            /// <summary>
            /// 付表５
            /// </summary>
            Fuhyo5_2 = 9,
        }

        /// <summary>
        /// 帳票一覧(インボイス制度導入後の領域)
        /// </summary>
        /// <remarks>列挙型のint値で使用するため、値には意味がある</remarks>
        public enum ReportTypeAfter2023
        {
            /// <summary>
            /// 消費税申告書_一般用
            /// </summary>
            Ippan = 0,

            /// <summary>
            /// 付表１
            /// </summary>
            Fuhyo1_1 = 1,

            /// <summary>
            /// 付表１
            /// </summary>
            Fuhyo1_2 = 2,

            /// <summary>
            /// 付表２
            /// </summary>
            Fuhyo2_1 = 3,

            /// <summary>
            /// 付表２
            /// </summary>
            Fuhyo2_2 = 4,

            /// <summary>
            /// 消費税申告(簡易)
            /// </summary>
            Kani = 5,

            /// <summary>
            /// 付表４
            /// </summary>
            Fuhyo4_1 = 6,

            /// <summary>
            /// 付表４
            /// </summary>
            Fuhyo4_2 = 7,

            /// <summary>
            /// 付表５
            /// </summary>
            Fuhyo5_1 = 8,

            /// <summary>
            /// 付表５
            /// </summary>
            Fuhyo5_2 = 9,

            /// <summary>
            /// 付表６
            /// </summary>
            Fuhyo6 = 10,
        }
    }
    #endregion
}
