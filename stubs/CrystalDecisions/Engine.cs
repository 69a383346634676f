// Stand-in for CrystalDecisions.CrystalReports.Engine (the report renderer's engine), with only the
// members PelteTo calls. There is no report definition (.rpt) to read: Load takes the report's name
// from the file name, and the rows bound with SetDataSource are laid out as plain A4 pages of text
// (the report's name as the title, then each row's fields, with the sub-reports' rows after them).
// The viewer shows these pages and PrintToPrinter prints them; where no printer exists, each printed
// page is saved as a PNG in the folder named by the environment variable REPORT_PRINT_DIR.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.ReportAppServer.ReportDefModel;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        // Page size in 1/100 inch (A4 portrait), and the line layout for a 9-point fixed-pitch font.
        internal const int PageWidth = 827;
        internal const int PageHeight = 1169;
        private const int TitleHeight = 40;
        private const int LineHeight = 16;
        private const float ColumnWidth = 7.5f;

        private readonly List<string> rows = new List<string>();
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public ReportDocument()
        {
            this.FormatEngine = new FormatEngine(this);
            this.ReportClientDocument = new ReportClientDocument(this);
        }

        public string Name { get; internal set; } = String.Empty;
        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public FormatEngine FormatEngine { get; }
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
        public List<ReportDocument> Subreports { get; } = new List<ReportDocument>();
        public ReportClientDocument ReportClientDocument { get; }

        public void Load(string filename)
        {
            this.Name = Path.GetFileNameWithoutExtension(filename);
        }

        /// <summary>Each row's fields, in declaration order, become one text row.</summary>
        public void SetDataSource(IEnumerable enumerable)
        {
            this.rows.Clear();
            foreach (object row in enumerable)
            {
                IEnumerable<FieldInfo> fields = row.GetType()
                    .GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .OrderBy(f => f.MetadataToken);
                this.rows.Add(String.Join("  ", fields.Select(f => Convert.ToString(f.GetValue(row)))));
            }
        }

        public void SetParameterValue(string name, object val)
        {
            this.parameters[name] = val;
        }

        public void SetParameterValue(string name, object val, string subreport)
        {
            this.Subreports.First(s => s.Name == subreport).SetParameterValue(name, val);
        }

        /// <summary>startPageN 0 prints every page.</summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            PrinterSettings settings = new PrinterSettings { Copies = (short)nCopies, Collate = collated };
            if (startPageN > 0)
            {
                settings.PrintRange = PrintRange.SomePages;
                settings.FromPage = startPageN;
                settings.ToPage = endPageN;
            }
            this.PrintToPrinter(settings, settings.DefaultPageSettings, false);
        }

        public void PrintToPrinter(PrinterSettings printerSettings, PageSettings pageSettings, bool reformatReportPageSettings)
        {
            List<List<string>> pages = this.Pages();
            int page = 1;
            int last = pages.Count;
            if (printerSettings.PrintRange == PrintRange.SomePages)
            {
                page = Math.Max(1, printerSettings.FromPage);
                last = Math.Min(last, printerSettings.ToPage);
            }
            if (!printerSettings.IsValid)
            {
                string folder = Environment.GetEnvironmentVariable("REPORT_PRINT_DIR");
                if (String.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Path.GetTempPath(), "ReportPrint");
                }
                Directory.CreateDirectory(folder);
                for (; page <= last; page++)
                {
                    using (Bitmap image = new Bitmap(PageWidth, PageHeight))
                    {
                        image.SetResolution(100, 100);
                        using (Graphics g = Graphics.FromImage(image))
                        {
                            g.Clear(Color.White);
                            this.DrawPage(g, pages, page);
                        }
                        image.Save(Path.Combine(folder, this.Name + "-" + page + ".png"), ImageFormat.Png);
                    }
                }
                return;
            }
            using (PrintDocument document = new PrintDocument())
            {
                document.DocumentName = this.Name;
                document.PrinterSettings = printerSettings;
                document.DefaultPageSettings = pageSettings;
                document.PrintPage += (sender, e) =>
                {
                    this.DrawPage(e.Graphics, pages, page);
                    e.HasMorePages = ++page <= last;
                };
                document.Print();
            }
        }

        public void Close()
        {
            this.rows.Clear();
            this.Subreports.Clear();
        }

        public void Dispose()
        {
            this.Close();
        }

        /// <summary>The report's lines split into pages; an empty report still has one page. Each report's
        /// rows start a page and fill at most its "MaxLineCnt" parameter's rows a page, where it has one
        /// (the rows a page of the schedule's form holds), else as many lines as fit.</summary>
        internal List<List<string>> Pages()
        {
            PageMargins margins = this.PrintOptions.PageMargins;
            int columns = Math.Max(1, (int)((PageWidth - (margins.leftMargin + margins.rightMargin) / 14.4f) / ColumnWidth));
            int lines = Math.Max(1, (int)((PageHeight - (margins.topMargin + margins.bottomMargin) / 14.4f) - TitleHeight - LineHeight) / LineHeight);
            List<List<string>> pages = new List<List<string>> { new List<string>() };
            foreach (ReportDocument report in this.Blocks())
            {
                int rowsPerPage = report.parameters.TryGetValue("MaxLineCnt", out object max) && Int32.TryParse(Convert.ToString(max), out int n) && n > 0 ? n : Int32.MaxValue;
                int rowsOnPage = 0;
                if (pages[pages.Count - 1].Count > 0)
                {
                    pages.Add(new List<string>());
                }
                if (report == this && this.rows.Count == 0 && this.Subreports.Count > 0)
                {
                    // A shown cover (a report whose detail holds sub-reports) takes its own page.
                    pages[pages.Count - 1].Add(String.Empty);
                }
                foreach (string row in report.rows)
                {
                    List<string> wrapped = Wrap(row, columns).ToList();
                    if (rowsOnPage == rowsPerPage || (pages[pages.Count - 1].Count > 0 && pages[pages.Count - 1].Count + wrapped.Count > lines))
                    {
                        pages.Add(new List<string>());
                        rowsOnPage = 0;
                    }
                    pages[pages.Count - 1].AddRange(wrapped);
                    rowsOnPage++;
                }
            }
            return pages;
        }

        /// <summary>Draws one page (1-based) in 1/100 inch, from the top left of the paper.</summary>
        internal void DrawPage(Graphics g, List<List<string>> pages, int page)
        {
            g.PageUnit = GraphicsUnit.Inch;
            g.PageScale = 0.01f;
            PageMargins margins = this.PrintOptions.PageMargins;
            float x = margins.leftMargin / 14.4f;
            float y = margins.topMargin / 14.4f;
            string title = String.Join("  ", new[] { this.Name }.Concat(this.parameters.Select(p => p.Key + ": " + p.Value)));
            using (Font titleFont = new Font(FontFamily.GenericMonospace, 14, FontStyle.Bold))
            using (Font font = new Font(FontFamily.GenericMonospace, 9))
            {
                g.DrawString(title, titleFont, Brushes.Black, x, y);
                y += TitleHeight;
                foreach (string line in pages[page - 1])
                {
                    g.DrawString(line, font, Brushes.Black, x, y);
                    y += LineHeight;
                }
                g.DrawString(page + " / " + pages.Count, font, Brushes.Black, x, PageHeight - margins.bottomMargin / 14.4f - LineHeight);
            }
        }

        /// <summary>The reports of each shown detail section in turn: this report in the first, and the
        /// sub-reports imported into each.</summary>
        private IEnumerable<ReportDocument> Blocks()
        {
            foreach (Section section in this.ReportDefinition.Sections)
            {
                if (section.SectionFormat.EnableSuppress)
                {
                    continue;
                }
                if (section.Name == "DetailSection1")
                {
                    yield return this;
                }
                foreach (ReportDocument sub in section.ReportObjects.OfType<SubreportObject>().SelectMany(o => o.Subreport.Blocks()))
                {
                    yield return sub;
                }
            }
        }

        /// <summary>Cuts a row into lines of at most the given columns; full-width characters take two.</summary>
        private static IEnumerable<string> Wrap(string text, int columns)
        {
            int start = 0;
            int used = 0;
            for (int i = 0; i < text.Length; i++)
            {
                int width = text[i] < 0x100 || (text[i] >= 0xFF61 && text[i] <= 0xFF9F) ? 1 : 2;
                if (used + width > columns)
                {
                    yield return text.Substring(start, i - start);
                    start = i;
                    used = 0;
                }
                used += width;
            }
            yield return text.Substring(start);
        }
    }

    public class PrintOptions
    {
        // A quarter inch on each side until the caller applies its own.
        private PageMargins margins = new PageMargins { topMargin = 360, leftMargin = 360, rightMargin = 360, bottomMargin = 360 };

        public PageMargins PageMargins
        {
            get { return this.margins; }
        }

        public void ApplyPageMargins(PageMargins margins)
        {
            this.margins = margins;
        }
    }

    public class FormatEngine
    {
        private readonly ReportDocument report;

        internal FormatEngine(ReportDocument report)
        {
            this.report = report;
        }

        public int GetLastPageNumber(ReportPageRequestContext reqContext)
        {
            return this.report.Pages().Count;
        }
    }

    public class ReportDefinition
    {
        public ReportDefinition()
        {
            this.DetailArea = new Area(this.Sections);
        }

        public Sections Sections { get; } = new Sections();
        public Area DetailArea { get; }
    }

    public class Area
    {
        private readonly Sections all;

        internal Area(Sections all)
        {
            this.all = all;
        }

        /// <summary>The detail sections only.</summary>
        public Sections Sections
        {
            get { return this.all.Details(); }
        }
    }

    /// <summary>
    /// A blank report's sections: report header, page header, DetailSection1, report footer, page
    /// footer. With no .rpt to tell how many detail sections there are, asking past the end adds
    /// detail sections before the footers until the index is a detail section.
    /// </summary>
    public class Sections : IEnumerable
    {
        private readonly List<Section> list;
        private readonly Sections owner;

        internal Sections()
        {
            this.list = new[] { "ReportHeaderSection1", "PageHeaderSection1", "DetailSection1", "ReportFooterSection1", "PageFooterSection1" }
                .Select(name => new Section(name)).ToList();
        }

        private Sections(Sections owner)
        {
            this.owner = owner;
            this.list = owner.list.Skip(2).Take(owner.list.Count - 4).ToList();
        }

        public int Count
        {
            get { return this.list.Count; }
        }

        public Section this[int index]
        {
            get
            {
                if (this.owner != null)
                {
                    while (index >= this.list.Count)
                    {
                        this.list.Add(this.owner.AddDetail());
                    }
                }
                else if (index >= this.list.Count)
                {
                    while (index >= this.list.Count - 2)
                    {
                        this.AddDetail();
                    }
                }
                return this.list[index];
            }
        }

        public Section this[string name]
        {
            get { return this.list.First(s => s.Name == name); }
        }

        public IEnumerator GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        internal Sections Details()
        {
            return new Sections(this);
        }

        private Section AddDetail()
        {
            Section section = new Section("DetailSection" + (this.list.Count - 3));
            this.list.Insert(this.list.Count - 2, section);
            return section;
        }
    }

    public class Section
    {
        internal Section(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
        public SectionFormat SectionFormat { get; } = new SectionFormat();
        public List<ISCRReportObject> ReportObjects { get; } = new List<ISCRReportObject>();
    }

    public class SectionFormat
    {
        public bool EnableSuppress { get; set; }
    }
}
