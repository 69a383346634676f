/*
 * Defines the tax rates, numbered from zero in declared order, and TaxRateLength, which counts
 * them: five.
 */
using System;

namespace calcshohizei.DataAccess {
    [Serializable]
    public class S_SIWAKE {
        public static Int32 TaxRateLength => Enum.GetValues(typeof(TaxRate)).Length;

        public enum TaxRate {
            Percent3 = 0,
            Percent5,
            Percent8,
            Percent10,
            Percent8K
        }
    }
}
