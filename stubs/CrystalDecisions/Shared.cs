// Stand-in for CrystalDecisions.Shared (the report renderer's shared types): the page margins and the
// page request context that PelteTo passes. Not the renderer itself; see the README.
namespace CrystalDecisions.Shared
{
    /// <summary>Page margins in twips (1/1440 inch).</summary>
    public struct PageMargins
    {
        public int topMargin;
        public int leftMargin;
        public int rightMargin;
        public int bottomMargin;
    }

    public class ReportPageRequestContext
    {
    }
}
