/*
 * Gives six percent-named rates, from 100 down to 0, the byte codes 0 through 5 in that order.
 */
namespace calcshohizei.DataAccess
{
    public enum ExemptionRate : byte
    {
        Percent100 = 0,
        Percent80 = 1,
        Percent70 = 2,
        Percent50 = 3,
        Percent30 = 4,
        Percent0 = 5,
    }
}
