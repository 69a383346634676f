// Stand-in for CrystalDecisions.Windows.Forms (the report renderer's viewer control), with only the
// members PelteTo calls. It shows the pages of the ReportDocument given as ReportSource one at a time,
// and keeps the child layout PelteTo reaches: Controls[4] is the toolbar (0 export, 1 print,
// 3-6 first/previous/next/last page, 7 page number box, 8 page count label, 10 zoom, last the report
// name), and a PageView holds a TabControl whose DocumentControl page scrolls a PageControl.
// Not the renderer itself; see the README.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None,
        GroupTree
    }

    public class CrystalReportViewer : UserControl
    {
        private readonly PageView pageView;
        private readonly Panel toolPanel = new Panel { Dock = DockStyle.Left, Visible = false };
        private readonly Splitter splitter = new Splitter { Visible = false };
        private readonly StatusStrip statusBar = new StatusStrip();
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly ToolStripTextBox pageBox = new ToolStripTextBox { AutoSize = false, Width = 40 };
        private readonly ToolStripLabel pageLabel = new ToolStripLabel();
        private readonly ToolStripDropDownButton zoomButton = new ToolStripDropDownButton("100%");
        private readonly ToolStripLabel nameLabel = new ToolStripLabel();
        private ReportDocument report;
        private List<List<string>> pages = new List<List<string>> { new List<string>() };
        private int currentPage = 1;

        public CrystalReportViewer()
        {
            this.pageView = new PageView(this);
            foreach (int percent in new[] { 200, 150, 100, 75, 50 })
            {
                this.zoomButton.DropDownItems.Add(percent + "%", null, (sender, e) =>
                {
                    this.zoomButton.Text = percent + "%";
                    this.pageView.Page.Zoom = percent / 100f;
                });
            }
            this.toolStrip.Items.AddRange(new ToolStripItem[]
            {
                Button("Export Report", "X", null),
                Button("Print Report", "P", null),
                new ToolStripSeparator(),
                Button("Go to First Page", "|◀", null),
                Button("Go to Previous Page", "◀", null),
                Button("Go to Next Page", "▶", null),
                Button("Go to Last Page", "▶|", null),
                this.pageBox,
                this.pageLabel,
                new ToolStripSeparator(),
                this.zoomButton,
                this.nameLabel
            });
            this.statusBar.Items.Add(new ToolStripStatusLabel());
            this.Controls.AddRange(new Control[] { this.pageView, this.splitter, this.toolPanel, this.statusBar, this.toolStrip });
            this.ShowPage();
        }

        public int ActiveViewIndex { get; set; }
        public bool ShowCopyButton { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowParameterPanelButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowTextSearchButton { get; set; }

        public bool DisplayStatusBar
        {
            get { return this.statusBar.Visible; }
            set { this.statusBar.Visible = value; }
        }

        public bool DisplayToolbar
        {
            get { return this.toolStrip.Visible; }
            set { this.toolStrip.Visible = value; }
        }

        public ToolPanelViewType ToolPanelView
        {
            get { return this.toolPanel.Visible ? ToolPanelViewType.GroupTree : ToolPanelViewType.None; }
            set { this.toolPanel.Visible = this.splitter.Visible = value != ToolPanelViewType.None; }
        }

        /// <summary>The report to show, from its first page.</summary>
        public object ReportSource
        {
            get { return this.report; }
            set
            {
                this.report = value as ReportDocument;
                this.pages = this.report != null ? this.report.Pages() : new List<List<string>> { new List<string>() };
                this.currentPage = 1;
                this.ShowPage();
            }
        }

        public int GetCurrentPageNumber()
        {
            return this.currentPage;
        }

        public void ShowNextPage()
        {
            this.ShowNthPage(this.currentPage + 1);
        }

        public void ShowPreviousPage()
        {
            this.ShowNthPage(this.currentPage - 1);
        }

        /// <summary>
        /// Like the renderer's viewer, the page turns once the current message is handled: until then
        /// GetCurrentPageNumber still gives the page shown. A number past either end shows that end.
        /// </summary>
        public void ShowNthPage(int pageNumber)
        {
            MethodInvoker turn = () =>
            {
                int page = Math.Max(1, Math.Min(pageNumber, this.pages.Count));
                // A later page shows from its top; an earlier one keeps the scroll position.
                if (page > this.currentPage)
                {
                    this.pageView.Document.VerticalScroll.Value = 0;
                }
                this.currentPage = page;
                this.ShowPage();
            };
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(turn);
            }
            else
            {
                turn();
            }
        }

        /// <summary>The page takes the focus whenever the viewer does.</summary>
        protected override void OnEnter(EventArgs e)
        {
            this.ActiveControl = this.pageView.Document;
            base.OnEnter(e);
        }

        internal void DrawCurrentPage(Graphics g)
        {
            if (this.report != null)
            {
                this.report.DrawPage(g, this.pages, this.currentPage);
            }
        }

        private void ShowPage()
        {
            this.pageBox.Text = this.currentPage.ToString();
            this.pageLabel.Text = "/ " + this.pages.Count;
            this.nameLabel.Text = this.report != null ? this.report.Name : String.Empty;
            this.statusBar.Items[0].Text = "Page " + this.currentPage + " / " + this.pages.Count;
            this.pageView.Page.Invalidate();
            this.Invalidate();
        }

        private static ToolStripButton Button(string toolTip, string glyph, EventHandler click)
        {
            Bitmap image = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 7, FontStyle.Bold))
            {
                TextRenderer.DrawText(g, glyph, font, new Rectangle(0, 0, 16, 16), Color.DarkSlateBlue, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            ToolStripButton button = new ToolStripButton(null, image, click) { ToolTipText = toolTip, DisplayStyle = ToolStripItemDisplayStyle.Image };
            return button;
        }
    }

    /// <summary>The page area: a TabControl with one DocumentControl page.</summary>
    public class PageView : Control
    {
        internal PageView(CrystalReportViewer viewer)
        {
            this.Dock = DockStyle.Fill;
            this.Page = new PageControl(viewer);
            this.Document = new DocumentControl(this.Page);
            this.TabStop = false;
            TabControl tabs = new TabControl { Dock = DockStyle.Fill, TabStop = false };
            tabs.TabPages.Add(this.Document);
            this.Controls.Add(tabs);
        }

        internal DocumentControl Document { get; }
        internal PageControl Page { get; }
    }

    /// <summary>Scrolls the page when it is larger than the view. It takes the focus, so the wheel
    /// and the keys, arrows too, come to it.</summary>
    public class DocumentControl : TabPage
    {
        internal DocumentControl(PageControl page)
        {
            this.SetStyle(ControlStyles.Selectable, true);
            this.AutoScroll = true;
            this.BackColor = Color.DarkGray;
            this.Controls.Add(page);
            // Mono's scroll bars take any value up to Maximum, which scrolls the page out of the view;
            // as on Windows, a position past the end is brought back to the end.
            page.LocationChanged += (sender, e) =>
            {
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke((MethodInvoker)this.KeepPageInView);
                }
            };
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.Focus();
            base.OnMouseDown(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        private void KeepPageInView()
        {
            int bottom = Math.Max(0, this.DisplayRectangle.Height - this.ClientSize.Height);
            int right = Math.Max(0, this.DisplayRectangle.Width - this.ClientSize.Width);
            if (this.VerticalScroll.Value > bottom)
            {
                this.VerticalScroll.Value = bottom;
            }
            if (this.HorizontalScroll.Value > right)
            {
                this.HorizontalScroll.Value = right;
            }
        }
    }

    /// <summary>Draws the current page on white paper, at the zoom chosen.</summary>
    public class PageControl : Control
    {
        private readonly CrystalReportViewer viewer;
        private float zoom = 1;

        internal PageControl(CrystalReportViewer viewer)
        {
            this.viewer = viewer;
            this.DoubleBuffered = true;
            this.BackColor = Color.White;
            this.Location = new Point(8, 8);
            this.Zoom = 1;
        }

        internal float Zoom
        {
            get { return this.zoom; }
            set
            {
                this.zoom = value;
                // The page is 1/100 inch; the screen is 96 dots an inch.
                this.Size = new Size((int)(ReportDocument.PageWidth * 0.96f * value), (int)(ReportDocument.PageHeight * 0.96f * value));
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.ScaleTransform(this.zoom, this.zoom);
            this.viewer.DrawCurrentPage(e.Graphics);
        }
    }
}
