/*
 * Defines one immutable singleton per consumption tax rate. Each carries its enum key, a lowercase
 * symbol, a decimal fraction, a reduced-rate flag and the yyyymmdd date from which it applies.
 * TaxRateModelsCollection gathers the five singletons keyed by their TaxRate value. TaxRateUtil
 * builds one such collection in a static field and answers fraction and percentage lookups from
 * it.
 */
using calcshohizei.DataAccess;
using static calcshohizei.DataAccess.S_SIWAKE;
using System;
using System.Linq;

namespace calcshohizei.Accounting
{
    /// <summary>
    /// Holds the properties that each sealed subclass sets in its private constructor; the
    /// protected setters and protected constructor keep instances limited to those subclasses.
    /// </summary>
    public abstract class TaxRateBase
    {
        public int BeginDate { get; protected set; }
        public TaxRate EnumValue { get; protected set; }
        public string Symbol { get; protected set; }
        public decimal Fraction { get; protected set; }
        public bool IsReduced { get; protected set; }

        /// <summary>区別値（整数型）取得</summary>
        public byte UniqueValue => (byte)EnumValue;

        /// <summary>
        /// Compares yyyymmdd integers numerically, which orders them the same way as calendar
        /// dates.
        /// </summary>
        public bool IsBeforeBeginDate(int yyyymmdd)
        {
            return yyyymmdd < BeginDate;
        }

        /// <summary>
        /// The argument is trimmed and lowercased before an exact comparison, so " 8K " matches the
        /// symbol "8k". A null argument throws because Trim is called on it.
        /// </summary>
        public bool IsValidTaxRateSymbol(string taxRateSymbol)
        {
            return (Symbol == taxRateSymbol.Trim().ToLower());
        }

        protected TaxRateBase()
        {
        }
    }

    /// <summary>消費税率３％</summary>
    public sealed class TaxRatePercent3 : TaxRateBase
    {
        /// <summary>インスタンス取得</summary>
        public static TaxRatePercent3 Instance => _taxRate;
        /// <summary>
        /// Created by the static initializer and exposed through Instance, so all callers share one
        /// object.
        /// </summary>
        private static readonly TaxRatePercent3 _taxRate = new TaxRatePercent3();

        private TaxRatePercent3() : base()
        {
            // A start date of zero means IsBeforeBeginDate is false for every non-negative date.
            BeginDate = 00000000;
            EnumValue = TaxRate.Percent3;
            Symbol = "3";
            Fraction = 0.03M;
            IsReduced = false;
        }
    }

    /// <summary>消費税率５％</summary>
    public sealed class TaxRatePercent5 : TaxRateBase
    {
        /// <summary>インスタンス取得</summary>
        public static TaxRatePercent5 Instance => _taxRate;
        private static readonly TaxRatePercent5 _taxRate = new TaxRatePercent5();

        private TaxRatePercent5() : base()
        {
            BeginDate = 19970401;
            EnumValue = TaxRate.Percent5;
            Symbol = "5";
            Fraction = 0.05M;
            IsReduced = false;
        }
    }

    /// <summary>消費税率８％（非軽減）</summary>
    public sealed class TaxRatePercent8 : TaxRateBase
    {
        /// <summary>インスタンス取得</summary>
        public static TaxRatePercent8 Instance => _taxRate;
        private static readonly TaxRatePercent8 _taxRate = new TaxRatePercent8();

        private TaxRatePercent8() : base()
        {
            BeginDate = 20140401;
            EnumValue = TaxRate.Percent8;
            Symbol = "8";
            Fraction = 0.08M;
            IsReduced = false;
        }
    }

    /// <summary>消費税率１０％</summary>
    public sealed class TaxRatePercent10 : TaxRateBase
    {
        /// <summary>インスタンス取得</summary>
        public static TaxRatePercent10 Instance => _taxRate;
        private static readonly TaxRatePercent10 _taxRate = new TaxRatePercent10();

        private TaxRatePercent10() : base()
        {
            BeginDate = 20191001;
            EnumValue = TaxRate.Percent10;
            Symbol = "10";
            Fraction = 0.10M;
            IsReduced = false;
        }
    }

    /// <summary>消費税率８％軽減</summary>
    public sealed class TaxRatePercent8K : TaxRateBase
    {
        /// <summary>インスタンス取得</summary>
        public static TaxRatePercent8K Instance => _taxRate;
        private static readonly TaxRatePercent8K _taxRate = new TaxRatePercent8K();
        private TaxRatePercent8K() : base()
        {
            BeginDate = 20191001;
            // Shares its fraction with TaxRatePercent8 but has its own enum value, so the two stay
            // distinct keys in the collection and differ in IsReduced.
            EnumValue = TaxRate.Percent8K;
            Symbol = "8k";
            Fraction = 0.08M;
            IsReduced = true;
        }
    }

    /// <summary>消費税率コレクション</summary>
    public class TaxRateModelsCollection : KeyedCollectionEntity<TaxRate, TaxRateBase>
    {
        public TaxRateModelsCollection()
        {
            // Each item's key is its EnumValue, which lets TaxRateUtil index the collection by
            // TaxRate.
            KeyGetter = tr => tr.EnumValue;
        }

        /// <summary>
        /// 消費税率コレクションを生成
        /// </summary>
        /// <returns>消費税率コレクション</returns>
        public static TaxRateModelsCollection CreateCollection()
        {
            // The collection initializer calls Add once per singleton.
            return new TaxRateModelsCollection()
            {
                TaxRatePercent3.Instance,
                TaxRatePercent5.Instance,
                TaxRatePercent8.Instance,
                TaxRatePercent10.Instance,
                TaxRatePercent8K.Instance,
            };
        }
    }

    /// <summary>消費税 税率 関連処理</summary>
    public static class TaxRateUtil
    {
        #region フィールド変数

        /// <summary>
        /// Built once from CreateCollection and shared by every lookup in this class.
        /// </summary>
        private static readonly TaxRateModelsCollection _collection = TaxRateModelsCollection.CreateCollection();

        #endregion

        #region メソッド

        /// <summary>消費税 パーセント数値（%）取得</summary>
        /// <param name="taxRate">消費税 税率 区分番号</param>
        /// <returns></returns>
        public static decimal GetTaxRateNumber(TaxRate taxRate)
        {
            // Scales the fraction to a percentage: the reduced 8% entry gives 0.08 × 100 = 8.00,
            // and an unregistered rate gives 0.
            return GetTaxRateFraction(taxRate) * 100M;
        }

        /// <summary>消費税 端数</summary>
        /// <param name="taxRate">消費税率区分番号</param>
        /// <returns>消費税 端数</returns>
        public static decimal GetTaxRateFraction(TaxRate taxRate)
        {
            // An unregistered key yields zero instead of reaching the indexer.
            if (!_collection.Contains(taxRate)) return decimal.Zero;
            return _collection[taxRate].Fraction;
        }

        #endregion
    }
}
