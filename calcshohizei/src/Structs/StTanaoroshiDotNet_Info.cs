using System.Runtime.InteropServices;

namespace calcshohizei.Structs
{
    /// <summary>
    /// Row of the fixed 5-element Tanoroshi_Mei array (棚卸資産の明細); no field of it is read or written here.
    /// </summary>
    [ComVisible(true)]
    public struct StTanaoroshiDotNet_Info
    {
    }
}
