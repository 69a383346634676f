// Stand-in for the report renderer's report application server object model
// (CrystalDecisions.ReportAppServer.*): importing a sub-report into a detail section and changing a
// report object's border, the calls PelteTo's AddSubReport makes. Not the renderer itself; see the
// README. Borders are kept as set, not drawn.
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportAppServer.ReportDefModel;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
    public enum CrReportObjectKindEnum
    {
        crReportObjectKindSubreport
    }

    public enum CrLineStyleEnum
    {
        crLineStyleNoLine,
        crLineStyleSingle
    }

    public interface ISCRBorder
    {
        CrLineStyleEnum TopLineStyle { get; set; }
        CrLineStyleEnum BottomLineStyle { get; set; }
        CrLineStyleEnum LeftLineStyle { get; set; }
        CrLineStyleEnum RightLineStyle { get; set; }
    }

    public interface ISCRReportObject
    {
        CrReportObjectKindEnum Kind { get; }
        object Border { get; }
        ISCRReportObject Clone(bool deepClone);
    }

    public class Border : ISCRBorder
    {
        public CrLineStyleEnum TopLineStyle { get; set; } = CrLineStyleEnum.crLineStyleSingle;
        public CrLineStyleEnum BottomLineStyle { get; set; } = CrLineStyleEnum.crLineStyleSingle;
        public CrLineStyleEnum LeftLineStyle { get; set; } = CrLineStyleEnum.crLineStyleSingle;
        public CrLineStyleEnum RightLineStyle { get; set; } = CrLineStyleEnum.crLineStyleSingle;

        internal Border Copy()
        {
            return (Border)this.MemberwiseClone();
        }
    }

    /// <summary>A sub-report placed in a section; its rows print where the section does.</summary>
    public class SubreportObject : ISCRReportObject
    {
        internal SubreportObject(ReportDocument subreport)
        {
            this.Subreport = subreport;
        }

        public CrReportObjectKindEnum Kind
        {
            get { return CrReportObjectKindEnum.crReportObjectKindSubreport; }
        }

        public object Border { get; internal set; } = new Border();
        internal ReportDocument Subreport { get; }

        public ISCRReportObject Clone(bool deepClone)
        {
            SubreportObject clone = (SubreportObject)this.MemberwiseClone();
            clone.Border = ((Border)this.Border).Copy();
            return clone;
        }
    }
}

namespace CrystalDecisions.ReportAppServer.ClientDoc
{
    public class ReportClientDocument
    {
        private readonly ReportDocument report;

        internal ReportClientDocument(ReportDocument report)
        {
            this.report = report;
            this.SubreportController = new SubreportController(report);
            this.ReportDefController = new ReportDefController(report);
        }

        public SubreportController SubreportController { get; }
        public ReportDefController ReportDefController { get; }

        public ReportDefinition ReportDefinition
        {
            get { return this.report.ReportDefinition; }
        }
    }

    public class SubreportController
    {
        private readonly ReportDocument report;

        internal SubreportController(ReportDocument report)
        {
            this.report = report;
        }

        /// <summary>Adds the report at the path as a sub-report with the given name, in the section.</summary>
        public void ImportSubreport(string name, string reportURI, Section section)
        {
            ReportDocument subreport = new ReportDocument();
            subreport.Load(reportURI);
            subreport.Name = name;
            this.report.Subreports.Add(subreport);
            section.ReportObjects.Add(new SubreportObject(subreport));
        }
    }

    public class ReportDefController
    {
        internal ReportDefController(ReportDocument report)
        {
            this.ReportDefinition = report.ReportDefinition;
            this.ReportObjectController = new ReportObjectController();
        }

        public ReportDefinition ReportDefinition { get; }
        public ReportObjectController ReportObjectController { get; }
    }

    public class ReportObjectController
    {
        /// <summary>Gives the object in the report the changed clone's border. The object is changed in
        /// place, so a caller walking its section's objects can go on.</summary>
        public void Modify(ISCRReportObject oldReportObject, ISCRReportObject newReportObject)
        {
            ((SubreportObject)oldReportObject).Border = newReportObject.Border;
        }
    }
}
