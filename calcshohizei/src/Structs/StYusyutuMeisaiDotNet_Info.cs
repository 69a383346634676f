using System.Runtime.InteropServices;

namespace calcshohizei.Structs
{
    /// <summary>
    /// Row of the fixed 10-element Yusyutu_Mei array (輸出取引等の明細); no field of it is read or written here.
    /// </summary>
    [ComVisible(true)]
    public struct StYusyutuMeisaiDotNet_Info
    {
    }
}
