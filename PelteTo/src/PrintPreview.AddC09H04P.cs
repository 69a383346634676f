using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace PelteTo
{
    public partial class PrintPreview : Form
    {
        /// <summary>
        /// Passes the nine strings unchanged, in the same order, to a new C09H04P row.
        /// </summary>
        public void AddC09H04P(string sLineNo, string sTotal, string sKind, string sItem1, string sItem2, string sItem3, string sMoney, string sTekiyo1, string sTekiyo2)
        {
            C09H04P r = new C09H04P(sLineNo, sTotal, sKind, sItem1, sItem2, sItem3, sMoney, sTekiyo1, sTekiyo2);
            // Rows accumulate in call order, and repeated calls add duplicate rows.
            lstC09H04P.Add(r);
        }
    }
}
