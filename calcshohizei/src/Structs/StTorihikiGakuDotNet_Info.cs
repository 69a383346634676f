using System.Runtime.InteropServices;

namespace calcshohizei.Structs
{
    /// <summary>
    /// Row of the fixed 8-element Torihiki / Torihiki_Mei arrays (取引金額等の明細); no field of it is read or written here.
    /// </summary>
    [ComVisible(true)]
    public struct StTorihikiGakuDotNet_Info
    {
    }
}
