/*
 * Shows a modal dialog of per-group subtotals for the current breakdown record. On load,
 * InitDataGridTotal copies the matching title and MYTOTAL columns of the query result into
 * grdTotal. ResizeForm then sizes the panels and calls SetInfoToGridTotal, which appends formatted
 * display columns, hides their source columns and writes the column sums into the one-row footer
 * grid. The grouping number and edit id come from the shared ADX8Dlg.lstKUIT entry at index
 * nUtiwakeID - 1. Choosing a new grouping through N051Dlg writes back to that entry and rebuilds
 * the grid in the same order. When the record has no grouping, both grids are hidden and the
 * caption says subtotals are not supported.
 */
using AccOpt8BLL;
using AccOpt8DAL;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
#nullable disable
namespace AccOpt8Main
{
    public class N050Dlg : Form
    {
        #region Constant & Variables

        /// <summary>
        /// Pixel width given to every grid column and to the footer columns that mirror them; four
        /// of these set the widest the panel grows before it scrolls.
        /// </summary>
        private const int COLLENGTH = 160;
        /// <summary>
        /// Running sum of one money column; SetInfoToGridTotal resets it before each column and
        /// writes it to the footer.
        /// </summary>
        private decimal nTotalValue = 0;
        /// <summary>
        /// Number of grdTotal columns before the display copies are appended. It is static, so
        /// every instance of the dialog shares it. ResizeForm uses it as the footer's column count,
        /// and SetInfoToGridTotal uses it as the index of each column it appends.
        /// </summary>
        private static int nColumnCount;
        /// <summary>
        /// Set by InitDataGridTotal when the query returns no rows, so that callers build the empty
        /// placeholder grid; static like nColumnCount.
        /// </summary>
        private static bool bIsNullData;
        /// <summary>
        /// 1-based grouping number read from the shared list entry; zero or less makes the load
        /// handler show the plain-total message instead of subtotals.
        /// </summary>
        private int nModeFilter = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_TLMT_No;
        private int nEditID = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_EditID;
        /// <summary>
        /// Suffix appended to the grouping name in the caption.
        /// </summary>
        private string strCaption = "ごとの小計を表示します。";
        /// <summary>
        /// Name of the last button that received focus; empty until a button is entered.
        /// </summary>
        private string strLastFocusControl = string.Empty;
        /// <summary>
        /// Stays true until SetInfoToGridTotal finds a non-zero value in the first row; it is reset
        /// only before a grouping change.
        /// </summary>
        private bool isNull = true;

        #endregion Constant & Variables

        private Label lblCaption;
        private Panel pnBtnBox;
        private Button btnF1Help;
        private Button btnModeTotal;
        private Button btnF12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Panel pnMiniTotal;
        private DataGridView grdFooterTotal;
        private DataGridView grdTotal;
        private IContainer components = null;

        public N050Dlg()
        {
            this.InitializeComponent();
        }

        private void N050Dlg_Load(object sender, EventArgs e)
        {
            // Subtotals need at least one grouping defined for this edit id and a positive
            // grouping number. The build order matters: InitDataGridTotal, then
            // CreateGridTotalNull if the result was empty, then ResizeForm, which reads
            // nColumnCount and Rows[0].
            if (TLMT_BLL.GetTLMTCount(nEditID) > 0 && nModeFilter > 0)
            {
                InitForm();
                btnModeTotal.Visible = true;
                btnModeTotal.Top = btnF12.Bottom + 5;
                btnF1Help.Top = btnModeTotal.Bottom + 5;
                InitDataGridTotal(nModeFilter);

                if (bIsNullData)
                {
                    // An empty result leaves grdTotal with no columns or rows, so a placeholder
                    // row is built for ResizeForm to index.
                    CreateGridTotalNull();
                }

                ResizeForm();
            }
            else
            {
                this.btnModeTotal.Visible = false;
                this.btnF1Help.Top = btnF12.Bottom + 5;
                lblCaption.Text = "合計値を表示します。（この帳票は小計をサポートしていません）";
                // With no grids shown, the panel is sized to five button heights.
                this.pnMiniTotal.Height = btnF12.Height * 5;
                grdTotal.Visible = false;
                grdFooterTotal.Visible = false;
            }
        }

        /// <summary>
        /// initialize form
        /// </summary>
        private void InitForm()
        {
            // Caption is the grouping's list name followed by the fixed suffix; the button box is
            // then placed just right of the panel.
            lblCaption.Text = TLMT_BLL.GetTLMTListName(nEditID, (short)nModeFilter) + strCaption;
            lblCaption.Left = 5;
            lblCaption.Top = 10;
            pnMiniTotal.Left = lblCaption.Left;
            pnBtnBox.Left = pnMiniTotal.Right + 5;
        }

        /// <summary>
        /// Initialize gridData
        /// </summary>
        /// <param name="nModeFilterValue">mode Filter</param>
        private void InitDataGridTotal(int nModeFilterValue)
        {
            string strDate = string.Empty;
            string tableName = KUIT_BLL.GetTableNameByUtiwakeID(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
            string sqlQuery = string.Empty;
            string fieldNameFilter = TLMT_BLL.GetTLMTFieldNo(nEditID, (short)nModeFilter);

            // Result columns are matched by name below, so only columns listed in TitleFieldName,
            // or named MYTOTAL plus their own position, reach the grid.
            sqlQuery = UchiwakeData_BLL.MakeSQL(tableName, nModeFilterValue, ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, nEditID, fieldNameFilter);
            DataTable dt = new DataTable();
            DataTable dtIFMT = new DataTable();

            dt = UtiwakeData_DAL.GetUtiwakeDataMiniTotal(sqlQuery, ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
            int nCount = 0;
            if (dt.Rows.Count > 0)
            {
                // Each result column is checked against the first nTitleFieldName title names. On
                // a match it becomes grid column nCount and the inner loop stops, so a column is
                // added at most once.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    for (int j = 0; j < UchiwakeData_BLL.nTitleFieldName; j++)
                    {
                        if (dt.Columns[i].ColumnName.ToString() == UchiwakeData_BLL.TitleFieldName[j])
                        {
                            grdTotal.Columns.Add(dt.Columns[i].ColumnName, UchiwakeData_BLL.TitleFieldName[j]);

                            int nRow = 0;
                            foreach (DataRow drRecord in dt.Rows)
                            {
                                // Rows are created while the first matched column is filled,
                                // growing RowCount up to the result's row count; later columns
                                // reuse those rows.
                                if (grdTotal.RowCount < dt.Rows.Count)
                                {
                                    grdTotal.RowCount++;
                                }

                                // The date column is converted with Common.ConvertToDateTime, and
                                // its string form loses its last three characters; an empty string
                                // leaves the cell blank.
                                if (dt.Columns[i].ColumnName == "F12T_Date")
                                {
                                    strDate = (Common.ConvertToDateTime(dt.Rows[nRow][dt.Columns[i].ColumnName].ToString(), Common.EDateType.EDateTypeSura, "/")).ToString();
                                    if (strDate != "")
                                    {
                                        grdTotal.Rows[nRow].Cells[nCount].Value = strDate.Substring(0, strDate.Length - 3);
                                    }
                                    else
                                    {
                                        grdTotal.Rows[nRow].Cells[nCount].Value = "";
                                    }
                                }
                                else
                                {
                                    grdTotal.Rows[nRow].Cells[nCount].Value = dt.Rows[nRow][dt.Columns[i].ColumnName].ToString();
                                }

                                nRow++;
                            }
                            nCount++;
                            break;
                        }
                    }
                }

                // A total column is taken only when its name equals MYTOTAL plus its own index in
                // dt: MYTOTAL3 at position 3 is kept, but not at position 2. Cells go into the
                // rows the title loop created, so at least one title column must have matched.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName.ToString() == "MYTOTAL" + i.ToString())
                    {
                        grdTotal.Columns.Add(dt.Columns[i].ColumnName, "MYTOTAL" + i.ToString());
                        int nRow = 0;
                        foreach (DataRow drRecord in dt.Rows)
                        {
                            if (drRecord[dt.Columns[i].ColumnName] != null)
                            {
                                grdTotal.Rows[nRow].Cells[nCount].Value = dt.Rows[nRow][dt.Columns[i].ColumnName].ToString();
                                // N0 gives group separators and no decimals, so 1234567 shows as
                                // 1,234,567 with a comma separator; SetInfoToGridTotal strips the
                                // commas again to sum.
                                grdTotal.Rows[nRow].Cells[nCount].Value = string.Format("{0:N0}", dt.Rows[nRow][dt.Columns[i].ColumnName]);
                            }
                            else
                            {
                                grdTotal.Rows[nRow].Cells[nCount].Value = "0";
                            }
                            nRow++;
                        }
                        nCount++;
                    }
                }
            }

            // Each row gets its template height plus 6 in the panel, and an empty result reserves
            // three rows: 3 * (22 + 6) = 84.
            if (dt.Rows.Count < 1)
            {
                bIsNullData = true;
                this.pnMiniTotal.Height = 3 * (this.grdTotal.RowTemplate.Height + 6);
            }
            else
            {
                bIsNullData = false;
                this.pnMiniTotal.Height = dt.Rows.Count * (this.grdTotal.RowTemplate.Height + 6);
            }

            // Counts title and total columns together, the index that the first appended display
            // column will take.
            nColumnCount = nCount;
        }

        /// <summary>
        /// Builds an empty placeholder: every title column, nMoneyField MYTOTAL columns and one
        /// blank row, recounting nColumnCount from zero. Its null money cells become "0" in
        /// SetInfoToGridTotal, which leaves isNull true and clears the grid.
        /// </summary>
        private void CreateGridTotalNull()
        {
            nColumnCount = 0;
            for (int i = 0; i < UchiwakeData_BLL.nTitleFieldName; i++)
            {
                grdTotal.Columns.Add("col" + i.ToString(), UchiwakeData_BLL.TitleFieldName[i]);
                nColumnCount++;
            }

            for (int i = 0; i < UchiwakeData_BLL.nMoneyField; i++)
            {
                grdTotal.Columns.Add("coltotal" + i.ToString(), "MYTOTAL" + i.ToString());
                nColumnCount++;
            }
            grdTotal.Rows.Add();
        }
        /// <summary>
        /// Event For btnModeTotal
        /// </summary>
        /// <param name="sender">obj</param>
        /// <param name="e">EventArgs</param>
        private void btnModeTotal_Click(object sender, EventArgs e)
        {
            // Reset so that the rebuilt grid is checked afresh for an all-zero first row.
            this.isNull = true;
            N051Dlg cNo51 = new N051Dlg();
            DialogResult result = cNo51.ShowDialog();
            if (result == DialogResult.OK) // kiem tra người dùng chọn ok 
            {
                // N051Dlg reports a 0-based choice, so adding 1 matches the 1-based nModeFilter;
                // picking the current grouping changes nothing.
                if (nModeFilter != cNo51.nModeFilter + 1)
                {
                    nModeFilter = cNo51.nModeFilter + 1;
                    // Writing back to the shared entry makes the next opening of this dialog start
                    // from the new grouping, since the field initializers read it.
                    ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_TLMT_No = (short)(cNo51.nModeFilter + 1);
                    lblCaption.Text = cNo51.strModeFilter + strCaption;

                    // Old columns must go first because InitDataGridTotal adds columns from index
                    // zero. Enabled is restored because an all-zero result disables the grid.
                    grdTotal.DataSource = null;
                    grdTotal.Columns.Clear();
                    grdTotal.Enabled = true;

                    InitDataGridTotal(nModeFilter);

                    if (bIsNullData)
                    {
                        CreateGridTotalNull();
                    }
                    ResizeForm();
                }
            }
        }

        private void SetInfoToGridTotal()
        {
            DataTable dtTmp;
            // Each non-comma character is one field id whose title names the next title column.
            // For "1,3", columns 0 and 1 get the titles of fields 1 and 3, and j ends at 2, the
            // first money column.
            string strEndJoinTitle = TLMT_BLL.GetTLMTFieldNo(nEditID, (short)nModeFilter);
            int j = 0;
            int m = 0;
            for (int i = 0; i < strEndJoinTitle.Length; i++)
            {
                if (strEndJoinTitle[i] != ',')
                {
                    dtTmp = IFMT_DAL.GetTitleByIFMT(strEndJoinTitle[i].ToString(), this.nEditID);
                    grdTotal.Columns[j].HeaderText = dtTmp.Rows[0][0].ToString();
                    j++;
                }
            }

            // An empty id returns the money titles, and row m names the m-th total column.
            dtTmp = IFMT_DAL.GetTitleByIFMT("", this.nEditID);

            // For edit id 7 the first two titles swap places, so that result needs at least two
            // rows.
            if (nEditID == 7)
            {
                string strTemp = dtTmp.Rows[0][0].ToString();
                dtTmp.Rows[0][0] = dtTmp.Rows[1][0];
                dtTmp.Rows[1][0] = strTemp;
            }

            // For each money title, this appends a display column at index nColumnCount, copies
            // source column j into it as text and then hides column j. The cells already hold N0
            // strings, which the format leaves unchanged, and null becomes "0".
            foreach (DataRow drRecord in dtTmp.Rows)
            {
                grdTotal.Columns.Add("myTotal", dtTmp.Rows[0][0].ToString());
                grdTotal.Columns[nColumnCount].ValueType = typeof(string);
                grdTotal.Columns[nColumnCount].HeaderText = dtTmp.Rows[m][0].ToString();
                grdTotal.Columns[nColumnCount].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                nTotalValue = 0;
                int nRow1 = 0;
                foreach (DataGridViewRow drRow in grdTotal.Rows)
                {
                    string stnMoney = string.Format("{0:N0}", drRow.Cells[j].Value);
                    if (stnMoney == string.Empty)
                    {
                        stnMoney = "0";
                    }
                    // Text longer than 15 characters is masked with 15 asterisks, but the raw
                    // value still enters the sum.
                    if (stnMoney.Length > 15)
                    {
                        grdTotal.Rows[nRow1].Cells[nColumnCount].Value = "***************";
                    }
                    else
                    {
                        grdTotal.Rows[nRow1].Cells[nColumnCount].Value = stnMoney;
                    }

                    // Commas are removed before parsing, so "1,234" adds 1234.
                    nTotalValue = nTotalValue + Convert.ToDecimal(stnMoney.Replace(",", string.Empty));
                    nRow1++;
                }
                // With every source column hidden, footer column j sits under the m-th appended
                // column. For example, with 2 title and 2 money columns, grid columns 4 and 5 show
                // beside titles 0 and 1, and the footer totals in columns 2 and 3 fall right below
                // them.
                grdTotal.Columns[j].Visible = false;
                nColumnCount++;

                grdFooterTotal.Rows[0].Cells[j].Value = string.Format("{0:N0}", nTotalValue);
                String TotalValue = string.Format("{0:N0}", nTotalValue);
                if (TotalValue.Length > 15)
                {
                    grdFooterTotal.Rows[0].Cells[j].Value = "***************";
                }
                grdFooterTotal.Columns[j].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                j++;
                m++;
            }
            // The grid is cleared and disabled only if every first-row cell is null or "0"; any
            // other value, title cells included, keeps it.
            if (grdTotal.RowCount > 0)
            {
                for (int i = 0; i < grdTotal.ColumnCount; i++)
                {
                    if (grdTotal.Rows[0].Cells[i].Value != null)
                    {
                        if (!grdTotal.Rows[0].Cells[i].Value.ToString().Equals("0"))
                        {
                            isNull = false;
                        }
                    }
                }
            }
            if (isNull)
            {
                this.grdTotal.DataSource = null;
                this.grdTotal.Rows.Clear();
                this.grdTotal.Enabled = false;
            }
        }



        /// <summary>
        /// Lays out the panel, grids and form from the row and column counts, then fills the
        /// display columns. It needs at least one grdTotal row, which the placeholder guarantees.
        /// </summary>
        private void ResizeForm()
        {
            // A single grouping leaves nothing to switch to, so the change button is hidden and
            // Help moves up.
            if (TLMT_BLL.GetTLMTCount(nEditID) == 1)
            {
                btnModeTotal.Visible = false;
                btnF1Help.Top = btnF12.Bottom + 5;
            }
            else
            {
                btnModeTotal.Visible = true;
                btnModeTotal.Top = btnF12.Bottom + 5;
                btnF1Help.Top = btnModeTotal.Bottom + 5;
            }
            this.pnMiniTotal.Top = this.lblCaption.Bottom + 10;

            // Height is capped at 12 row heights above 10 rows; otherwise it is the row count plus
            // two, so 3 rows give 5 * 22 = 110.
            if (grdTotal.Rows.Count > 10)
            {
                this.grdTotal.Height = grdTotal.RowTemplate.Height * 12;
            }
            else
            {
                this.grdTotal.Height = (grdTotal.Rows.Count + 2) * grdTotal.RowTemplate.Height;
            }
            // One footer column per source column; hiding those columns in SetInfoToGridTotal
            // lines them up with the visible grid.
            this.grdFooterTotal.ColumnCount = nColumnCount;


            // This count excludes the display columns appended later, yet it equals the visible
            // count afterwards, since each appended column hides one. Beyond four columns the
            // panel stays four columns wide and gains a scrollbar arrow height for horizontal
            // scrolling.
            if (grdTotal.Columns.Count > 4)
            {
                pnMiniTotal.Width = (COLLENGTH * 4) + SystemInformation.VerticalScrollBarWidth;
                // Footer is placed one row height above the grid's bottom, in the extra row's
                // space.
                grdFooterTotal.Top = grdTotal.Bottom - grdTotal.Rows[0].Height;
                pnMiniTotal.Height = grdTotal.Height + SystemInformation.VerticalScrollBarArrowHeight + 2;
                grdTotal.Height = grdTotal.Height + SystemInformation.VerticalScrollBarArrowHeight;
                this.Height = grdTotal.Height + (lblCaption.Height * 2) + grdFooterTotal.Height + 30 + SystemInformation.VerticalScrollBarArrowHeight;
            }
            else
            {
                this.pnMiniTotal.Width = grdTotal.Columns.Count * COLLENGTH + SystemInformation.VerticalScrollBarWidth;
                grdFooterTotal.Top = grdTotal.Bottom - grdTotal.Rows[0].Height;
                pnMiniTotal.Height = grdTotal.Height;
                this.Height = grdTotal.Height + (lblCaption.Height * 2) + grdFooterTotal.Height + 30;
            }

            // Ten rows or fewer fit without a vertical scrollbar, so its width is taken back.
            if (grdTotal.Rows.Count <= 10)
            {
                pnMiniTotal.Width = pnMiniTotal.Width - SystemInformation.VerticalScrollBarWidth;
            }

            if (grdTotal.Rows.Count > 10)
            {
                grdFooterTotal.Width = grdTotal.Width - SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                grdFooterTotal.Width = grdTotal.Width;
            }
            grdFooterTotal.Left = grdTotal.Left;


            // The footer keeps its AllowUserToAddRows default of true; the row added after
            // Rows.Clear, ahead of the new-row placeholder, is the single row that Rows[0]
            // addresses below (Mono shows no values on the placeholder).
            grdFooterTotal.Rows.Clear();
            grdFooterTotal.Rows.Add();
            grdFooterTotal.Rows[0].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdFooterTotal.Rows[0].Cells[0].Value = "合計";

            for (int i = 0; i < grdFooterTotal.Columns.Count; i++)
            {
                this.grdTotal.Columns[i].Width = COLLENGTH;
                grdFooterTotal.Columns[i].Width = grdTotal.Columns[i].Width;
            }

            // Must follow the footer reset, since it writes the totals into footer row 0.
            SetInfoToGridTotal();
            this.Width = pnMiniTotal.Width + pnBtnBox.Width;
            this.pnBtnBox.Left = this.pnMiniTotal.Right + 5;
            this.grdTotal.CurrentCell = null;
            Common.SetGridBackground(grdTotal, 1);

            // Runs after SetInfoToGridTotal so the appended columns also get the fixed width and
            // cannot be sorted.
            foreach (DataGridViewColumn column in grdTotal.Columns)
            {
                column.Width = COLLENGTH;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Freezing column 0 in both grids keeps the first title and the 合計 cell in place
            // during horizontal scrolling.
            this.grdTotal.Columns[0].Frozen = true;
            grdFooterTotal.Columns[0].Frozen = true;
        }

        /// <summary>
        /// Event For btnF1Help
        /// </summary>
        /// <param name="sender">obj</param>
        /// <param name="e">EventArgs</param>
        private void btnF1Help_Click(object sender, EventArgs e)
        {
            Common.LoadHelpFile(this, "N\\N050Dlg.htm");
        }

        /// <summary>
        /// Event For DataGridViewTotal
        /// </summary>
        /// <param name="sender">obj</param>
        /// <param name="e">EventArgs</param>
        private void gridTotal_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing on every change keeps any cell from showing as selected.
            this.grdTotal.ClearSelection();
        }
        /// <summary>
        /// Event For btnF12
        /// </summary>
        /// <param name="sender">obj</param>
        /// <param name="e">EventArgs</param>
        private void btnF12_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Event For OnN050DlgF12
        /// </summary>
        private void OnN050DlgF12()
        {
            btnF12.PerformClick();
        }

        /// <summary>
        /// Event For OnN050DlgF8
        /// </summary>
        private void OnN050DlgF8()
        {
            btnModeTotal.PerformClick();
        }

        /// <summary>
        /// Event For OnN050DlgF1
        /// </summary>
        private void OnN050DlgF1()
        {
            btnF1Help.PerformClick();
        }

        /// <summary>
        /// Event For N050Dlg
        /// </summary>
        /// <param name="sender">obj</param>
        /// <param name="e">KeyEventArgs</param>
        private void N050Dlg_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees these keys before the focused button; each key
            // routes through PerformClick to the matching button's handler.
            switch (e.KeyCode)
            {
                case Keys.F12:
                    OnN050DlgF12();
                    break;
                case Keys.F8:
                    OnN050DlgF8();
                    break;
                case Keys.F1:
                    OnN050DlgF1();
                    break;
            }
        }

        /// <summary>
        /// Event For Button
        /// </summary>
        /// <param name="sender">obj</param>
        /// <param name="e">PaintEventArgs</param>
        private void btn_Paint(object sender, PaintEventArgs e)
        {
            Common.ButtonPaint(e, (Button)sender);
        }

        /// <summary>
        /// grdTotal has TabStop off, and entering a cell hands focus back to the last button by
        /// name through a recursive Controls.Find. Before any button has had focus, the grid keeps
        /// it.
        /// </summary>
        private void grdTotal_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (!string.IsNullOrEmpty(strLastFocusControl))
            {
                Controls.Find(strLastFocusControl, true)[0].Focus();
            }
        }

        private void btn_Enter(object sender, EventArgs e)
        {
            strLastFocusControl = ((Button)sender).Name;
        }

        /// <summary>
        /// The footer has no scrollbars, so it follows the grid's horizontal offset to keep each
        /// total under its column.
        /// </summary>
        private void grdTotal_Scroll(object sender, ScrollEventArgs e)
        {
            if(e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                this.grdFooterTotal.HorizontalScrollingOffset = e.NewValue;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: both grids share pnMiniTotal, and the footer is disabled with
        /// headers and scrollbars off, so it only displays. The form is a fixed dialog centered on
        /// its parent.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle footerRowsCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(N050Dlg));
            this.lblCaption = new Label();
            this.grdTotal = new DataGridView();
            this.pnBtnBox = new Panel();
            this.btnF1Help = new Button();
            this.btnModeTotal = new Button();
            this.btnF12 = new Button();
            this.pnMiniTotal = new Panel();
            this.grdFooterTotal = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.grdTotal).BeginInit();
            this.pnBtnBox.SuspendLayout();
            this.pnMiniTotal.SuspendLayout();
            ((ISupportInitialize)this.grdFooterTotal).BeginInit();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new Point(22, 20);
            this.lblCaption.Margin = new Padding(5, 0, 5, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(224, 18);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "種類ごとの小計を表示します。";
            // 
            // grdTotal
            // 
            this.grdTotal.AllowUserToAddRows = false;
            this.grdTotal.AllowUserToDeleteRows = false;
            this.grdTotal.AllowUserToResizeColumns = false;
            this.grdTotal.AllowUserToResizeRows = false;
            this.grdTotal.BorderStyle = BorderStyle.None;
            this.grdTotal.CausesValidation = false;
            this.grdTotal.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.grdTotal.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.grdTotal.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.grdTotal.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdTotal.Dock = DockStyle.Top;
            this.grdTotal.EnableHeadersVisualStyles = false;
            this.grdTotal.ImeMode = ImeMode.Disable;
            this.grdTotal.Location = new Point(0, 0);
            this.grdTotal.Margin = new Padding(5, 4, 5, 4);
            this.grdTotal.MultiSelect = false;
            this.grdTotal.Name = "grdTotal";
            this.grdTotal.ReadOnly = true;
            this.grdTotal.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            rowHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowHeaderCellStyle.BackColor = SystemColors.Control;
            rowHeaderCellStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            rowHeaderCellStyle.ForeColor = SystemColors.WindowText;
            rowHeaderCellStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderCellStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderCellStyle.WrapMode = DataGridViewTriState.True;
            this.grdTotal.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.grdTotal.RowHeadersVisible = false;
            this.grdTotal.RowHeadersWidth = COLLENGTH;
            this.grdTotal.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdTotal.RowTemplate.DefaultCellStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            // 22（合計行は 23）：21 では Mono で全角文字が行の高さに収まらず描かれない
            this.grdTotal.RowTemplate.Height = 22;
            this.grdTotal.RowTemplate.ReadOnly = true;
            this.grdTotal.RowTemplate.Resizable = DataGridViewTriState.False;
            this.grdTotal.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grdTotal.ShowCellErrors = false;
            this.grdTotal.ShowCellToolTips = false;
            this.grdTotal.ShowEditingIcon = false;
            this.grdTotal.ShowRowErrors = false;
            this.grdTotal.Size = new Size(687, 126);
            this.grdTotal.TabIndex = 1;
            this.grdTotal.TabStop = false;
            this.grdTotal.CellEnter += new DataGridViewCellEventHandler(this.grdTotal_CellEnter);
            this.grdTotal.Scroll += new ScrollEventHandler(this.grdTotal_Scroll);
            this.grdTotal.SelectionChanged += new EventHandler(this.gridTotal_SelectionChanged);
            // 
            // pnBtnBox
            // 
            this.pnBtnBox.AutoSize = true;
            this.pnBtnBox.Controls.Add(this.btnF1Help);
            this.pnBtnBox.Controls.Add(this.btnModeTotal);
            this.pnBtnBox.Controls.Add(this.btnF12);
            this.pnBtnBox.Location = new Point(725, 20);
            this.pnBtnBox.Margin = new Padding(5, 4, 5, 4);
            this.pnBtnBox.Name = "pnBtnBox";
            this.pnBtnBox.Size = new Size(235, 150);
            this.pnBtnBox.TabIndex = 2;
            // 
            // btnF1Help
            // 
            this.btnF1Help.FlatStyle = FlatStyle.System;
            this.btnF1Help.Location = new Point(5, 80);
            this.btnF1Help.Margin = new Padding(5, 4, 5, 4);
            this.btnF1Help.Name = "btnF1Help";
            this.btnF1Help.Size = new Size(187, 38);
            this.btnF1Help.TabIndex = 2;
            this.btnF1Help.Text = "ヘルプ(F1)";
            this.btnF1Help.UseVisualStyleBackColor = true;
            this.btnF1Help.Click += new EventHandler(this.btnF1Help_Click);
            this.btnF1Help.Paint += new PaintEventHandler(this.btn_Paint);
            this.btnF1Help.Enter += new EventHandler(this.btn_Enter);
            // 
            // btnModeTotal
            // 
            this.btnModeTotal.AutoSize = true;
            this.btnModeTotal.FlatStyle = FlatStyle.System;
            this.btnModeTotal.Location = new Point(5, 42);
            this.btnModeTotal.Margin = new Padding(5, 4, 5, 4);
            this.btnModeTotal.Name = "btnModeTotal";
            this.btnModeTotal.Size = new Size(187, 40);
            this.btnModeTotal.TabIndex = 1;
            this.btnModeTotal.Text = "小計単位変更(F8)";
            this.btnModeTotal.UseVisualStyleBackColor = true;
            this.btnModeTotal.Click += new EventHandler(this.btnModeTotal_Click);
            this.btnModeTotal.Paint += new PaintEventHandler(this.btn_Paint);
            this.btnModeTotal.Enter += new EventHandler(this.btn_Enter);
            // 
            // btnF12
            // 
            this.btnF12.AutoSize = true;
            this.btnF12.FlatStyle = FlatStyle.System;
            this.btnF12.Location = new Point(5, 4);
            this.btnF12.Margin = new Padding(5, 4, 5, 4);
            this.btnF12.Name = "btnF12";
            this.btnF12.Size = new Size(187, 40);
            this.btnF12.TabIndex = 0;
            this.btnF12.Text = "OK(F12)";
            this.btnF12.UseVisualStyleBackColor = true;
            this.btnF12.Click += new EventHandler(this.btnF12_Click);
            this.btnF12.Paint += new PaintEventHandler(this.btn_Paint);
            this.btnF12.Enter += new EventHandler(this.btn_Enter);
            // 
            // pnMiniTotal
            // 
            this.pnMiniTotal.BackColor = Color.LightGray;
            this.pnMiniTotal.BorderStyle = BorderStyle.FixedSingle;
            this.pnMiniTotal.Controls.Add(this.grdFooterTotal);
            this.pnMiniTotal.Controls.Add(this.grdTotal);
            this.pnMiniTotal.ImeMode = ImeMode.Disable;
            this.pnMiniTotal.Location = new Point(25, 42);
            this.pnMiniTotal.Margin = new Padding(5, 4, 5, 4);
            this.pnMiniTotal.Name = "pnMiniTotal";
            this.pnMiniTotal.Size = new Size(689, 190);
            this.pnMiniTotal.TabIndex = 3;
            // 
            // grdFooterTotal
            // 
            this.grdFooterTotal.AllowUserToDeleteRows = false;
            this.grdFooterTotal.AllowUserToResizeColumns = false;
            this.grdFooterTotal.AllowUserToResizeRows = false;
            this.grdFooterTotal.BackgroundColor = SystemColors.Control;
            this.grdFooterTotal.BorderStyle = BorderStyle.None;
            this.grdFooterTotal.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.grdFooterTotal.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdFooterTotal.ColumnHeadersVisible = false;
            this.grdFooterTotal.Enabled = false;
            this.grdFooterTotal.Location = new Point(-1, 135);
            this.grdFooterTotal.Margin = new Padding(5, 4, 5, 4);
            this.grdFooterTotal.Name = "grdFooterTotal";
            this.grdFooterTotal.ReadOnly = true;
            this.grdFooterTotal.RowHeadersVisible = false;
            this.grdFooterTotal.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            footerRowsCellStyle.BackColor = SystemColors.Control;
            this.grdFooterTotal.RowsDefaultCellStyle = footerRowsCellStyle;
            this.grdFooterTotal.RowTemplate.DefaultCellStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.grdFooterTotal.RowTemplate.Height = 23;
            this.grdFooterTotal.ScrollBars = ScrollBars.None;
            this.grdFooterTotal.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdFooterTotal.Size = new Size(688, 34);
            this.grdFooterTotal.TabIndex = 2;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // N050Dlg
            // 
            this.AutoScaleDimensions = new SizeF(10F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(925, 250);
            this.Controls.Add(this.pnMiniTotal);
            this.Controls.Add(this.pnBtnBox);
            this.Controls.Add(this.lblCaption);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ImeMode.Disable;
            this.KeyPreview = true;
            this.Margin = new Padding(5, 4, 5, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N050Dlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "小計表示";
            this.Load += new EventHandler(this.N050Dlg_Load);
            this.KeyDown += new KeyEventHandler(this.N050Dlg_KeyDown);
            ((ISupportInitialize)this.grdTotal).EndInit();
            this.pnBtnBox.ResumeLayout(false);
            this.pnBtnBox.PerformLayout();
            this.pnMiniTotal.ResumeLayout(false);
            ((ISupportInitialize)this.grdFooterTotal).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
