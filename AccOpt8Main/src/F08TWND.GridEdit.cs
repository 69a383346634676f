using System;using System.Collections.Generic;using System.ComponentModel;using System.Drawing;using System.Windows.Forms;using AccOpt8BLL;using AccOpt8DAL;using AccOpt8Main.ControlHelper;using AccOpt8Main.Define;
namespace AccOpt8Main{public partial class F08TWND:Form{
#region ListControl events
/// <summary>
/// Thiết lập vị trí của dòng và phần menu chức năng trên được hiện thị đúng vị trí khi cửa sổ thay đổi độ rộng.
/// </summary>
/// <param name="sender">Object is runing and calling method.</param>
/// <param name="e">Information about parameters.</param>
private void TWND_Resize(object sender, EventArgs e)
{
    // Đảm bảo vị trí hiển thị của grid luôn ở tình trạng bên trái là (bên trái là hàng chẵn)
    if (this.grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0 && this.grdTWND.FirstDisplayedScrollingRowIndex > 0)
    {
        // Each record takes two grid rows, so an odd first visible row would show a record's
        // second line at the top. Stepping back one row keeps the top of the view on a record's
        // first line.
        this.grdTWND.FirstDisplayedScrollingRowIndex--;
    }
    // Thiết lập độ rộng cột trong grid.
    if (bR60301Format)
    {
        // Six columns get 15% each and column 6 takes what is left, so rounding loss lands in the
        // last column. For width 1003, 1003 * 15 / 100 = 150 each, and column 6 gets 1003 - 900 =
        // 103.
        this.grdTWND.Columns[0].Width = this.grdTWND.Width * 15 / 100;
        this.grdTWND.Columns[1].Width = this.grdTWND.Width * 15 / 100;
        this.grdTWND.Columns[2].Width = this.grdTWND.Width * 15 / 100;
        this.grdTWND.Columns[3].Width = this.grdTWND.Width * 15 / 100;
        this.grdTWND.Columns[4].Width = this.grdTWND.Width * 15 / 100;
        this.grdTWND.Columns[5].Width = this.grdTWND.Width * 15 / 100;
        this.grdTWND.Columns[6].Width = this.grdTWND.Width - (this.grdTWND.Columns[0].Width +
                                                this.grdTWND.Columns[1].Width + this.grdTWND.Columns[2].Width +
                                                this.grdTWND.Columns[3].Width + this.grdTWND.Columns[4].Width +
                                                this.grdTWND.Columns[5].Width);
    }
    else
    {
        // Here column 3 is wider and column 4 narrower. For width 1000 the columns are 150, 150,
        // 150, 200, 100, 150, and column 6 gets the remaining 100.
        this.grdTWND.Columns[0].Width = this.grdTWND.Width * 15 / 100;
        this.grdTWND.Columns[1].Width = this.grdTWND.Width * 15 / 100;
        this.grdTWND.Columns[2].Width = this.grdTWND.Width * 15 / 100;
        this.grdTWND.Columns[3].Width = this.grdTWND.Width * 20 / 100;
        this.grdTWND.Columns[4].Width = this.grdTWND.Width * 10 / 100;
        this.grdTWND.Columns[5].Width = this.grdTWND.Width * 15 / 100;
        this.grdTWND.Columns[6].Width = this.grdTWND.Width - (this.grdTWND.Columns[0].Width +
                                                this.grdTWND.Columns[1].Width + this.grdTWND.Columns[2].Width +
                                                this.grdTWND.Columns[3].Width + this.grdTWND.Columns[4].Width +
                                                this.grdTWND.Columns[5].Width);
    }
    // This runs after the widths are set, so the input controls can follow the new column sizes.
    this.InputControls_SizeChange();
}

/// <summary>
/// [Button Paste] Dán dữ liệu đã lưu trữ vào lúc nhấn phím tắt ctrl + C, ctrl + x.
/// </summary>
/// <param name="objData">Object F08T.</param>
/// <param name="nCurRow">Index của dòng cần paste.</param>
/// <param name="n014Result">Kết quả từ dialog N014.</param>
private void GridPasteDataOfCopyRow(F08T objData, int nCurRow, int n014Result)
{
    // If n014Result is neither 0 nor 1, nLineNo stays 0 and no row is inserted below.
    int nLineNo = 0;
    // Vị trí dán là trên
    if (n014Result == 0)
    {
        nLineNo = this.GetNewLineNo(-1, nCurRow);
    }
    // Vị trí dán là dưới.
    else if (n014Result == 1)
    {
        nLineNo = this.GetNewLineNo(1, nCurRow);
    }
    // Kiểm tra chèn ở rìa.
    if (nCurRow == 0 || nCurRow == this.lstData.Count - 1)
    {
        objData.F08T_LineNo = nLineNo;
    }
    else if ((nLineNo == this.lstData[nCurRow - 1].F08T_LineNo // check row before.
              || nLineNo == this.lstData[nCurRow].F08T_LineNo) // check current row.
             || nLineNo == this.lstData[nCurRow + 1].F08T_LineNo) // check row after.
    {
        objData.F08T_LineNo = 0;
    }
    // Cập nhật lại Line No.
    else
    {
        objData.F08T_LineNo = nLineNo;
    }
    // Chèn data vào grid và lưu vào list data.
    if (n014Result == 0)
    {
        // The grid rows are inserted before AddGrdNewRowData fills them, because it writes into
        // rows nRowIdx * 2 and nRowIdx * 2 + 1.
        this.InsertGridNewRow(nCurRow);
        this.AddGrdNewRowData(objData, nCurRow);
    }
    else if (n014Result == 1)
    {
        this.InsertGridNewRow(nCurRow + 1);
        this.AddGrdNewRowData(objData, nCurRow + 1);
        // AddGrdNewRowData has already set nGrdRowIdx; this overwrites it with the current row
        // plus two, and the CurrentCell assignment below uses that value.
        this.nGrdRowIdx = this.grdTWND.CurrentRow.Index + 2;
    }
    // Selection is cleared and the selection handler is called directly, so dependent UI updates
    // even though no user selection happened.
    this.grdTWND.ClearSelection();
    this.grdTWND_SelectionChanged(this.grdTWND, null);
    this.grdTWND.CurrentCell = this.grdTWND.Rows[this.nGrdRowIdx].Cells[0];
}

/// <summary>
/// [Button Move] Dán dữ liệu đã lưu trữ vào lúc nhấn phím tắt ctrl + M.
/// </summary>
/// <param name="objData">Object F08T.</param>
/// <param name="nCurRow">Index của dòng cần paste.</param>
/// <param name="n014Result">Kết quả từ dialog N014.</param>
private void GridPasteDataOfMoveRow(F08T objData, int nCurRow, int n014Result)
{
    // The line number is assigned before insertion, so AddGrdNewRowData stores the record with its
    // new number.
    if (n014Result == 0)
    {
        objData.F08T_LineNo = this.GetNewLineNo(-1, nCurRow);
    }
    else if (n014Result == 1)
    {
        objData.F08T_LineNo = this.GetNewLineNo(1, nCurRow);
    }
    // Chuyển xuống dưới
    if (nCurRow < this.nCopyOrMoveRow)
    {
        if (n014Result == 0)
        {
            this.InsertGridNewRow(nCurRow);
            this.AddGrdNewRowData(objData, nCurRow);
        }
        else if (n014Result == 1)
        {
            this.InsertGridNewRow(nCurRow + 1);
            this.AddGrdNewRowData(objData, nCurRow + 1);
            // As in paste-below, this overwrites the nGrdRowIdx set by AddGrdNewRowData before the
            // current cell is moved.
            this.nGrdRowIdx = this.grdTWND.CurrentRow.Index + 2;
        }
    }
    // Chuyển lên trên
    if (nCurRow > this.nCopyOrMoveRow)
    {
        if (n014Result == 0)
        {
            this.InsertGridNewRow(nCurRow - 1);
            this.AddGrdNewRowData(objData, nCurRow - 1);
        }
        else if (n014Result == 1)
        {
            this.InsertGridNewRow(nCurRow);
            this.AddGrdNewRowData(objData, nCurRow);
        }
    }
    this.grdTWND.ClearSelection();
    this.grdTWND_SelectionChanged(this.grdTWND, null);
    this.grdTWND.CurrentCell = this.grdTWND.Rows[this.nGrdRowIdx].Cells[0];
}

/// <summary>
/// [Button Delete] Thiết lập dữ liệu vào grid
/// </summary>
/// <param name="nCurIdx">row index</param>
private void DeleteGridData(int nCurIdx)
{
    // A negative index is clamped to the first record.
    if (nCurIdx < 0)
    {
        nCurIdx = 0;
    }

    // Xóa trong table F08T.
    if (!this.btnF11Input.Focused
        && this.strLastFocusButton != this.btnF7Disp.Name)
    {
        F08T_BLL.DeleteByLineNo(this.lstData[nCurIdx].F08T_KDAT_No,
                                                this.lstData[nCurIdx].F08T_KUIT_UtiwakeID,
                                                this.lstData[nCurIdx].F08T_LineNo);
    }

    // Xóa 2 dòng của bản ghi trong grid.
    // While the rows go, a selection change must not select them again.
    this.grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
    for (int i = 0; i < 2; i++)
    {
        // Both removals use the same index: once the first row is removed, the record's second row
        // moves into that position.
        this.grdTWND.Rows.RemoveAt(nCurIdx * 2);
    }
    this.grdTWND.SelectionChanged += grdTWND_SelectionChanged;
}

/// <summary>
/// [Common Method] Nhập dữ liệu vào ô nhập.
/// </summary>
/// <param name="nCurRow">Index của row.</param>
private void SetCurRowInputData(int nCurRow)
{
    // An index at or past the end of lstData means there is no record to show, so the input fields
    // are reset instead.
    if (nCurRow < this.lstData.Count)
    {
        // Truyền data selected vào textbox.
        this.Combo0.Focus();
        // An empty stored kind selects the first combo item.
        if (string.IsNullOrEmpty(lstData[nCurRow].F08T_Kind))
        {
            this.Combo0.SelectedIndex = 0;
        }
        else
        {
            this.Combo0.SelectedIndex = this.Combo0.FindStringExact(this.lstData[nCurRow].F08T_Kind);
            // If the stored text is not in the pick list, the list is rebuilt with that value
            // added. Count - 2 is used because the last item is the entry that opens the N020
            // dialog in Combo0_Leave.
            if (Combo0.SelectedIndex == -1)
            {
                Combo0.DataSource = Common.InsertOldCbxData(nCbxKindID, lstData[nCurRow].F08T_Kind);
                this.Combo0.SelectedIndex = this.Combo0.Items.Count - 2;
            }
            // Both the current and last kind values are set, so Combo0_Leave can fall back to this
            // value.
            this.strCurrentCbxKindData = lstData[nCurRow].F08T_Kind;
            this.strLastCbxKindData = lstData[nCurRow].F08T_Kind;
        }
        this.imText0.Text = string.IsNullOrEmpty(this.lstData[nCurRow].F08T_Use) ? null : this.lstData[nCurRow].F08T_Use.TrimEnd();
        this.fTxtArea.Text = this.lstData[nCurRow].F08T_Area.ToString();
        this.imText1.Text = string.IsNullOrEmpty(this.lstData[nCurRow].F08T_Place) ? null : this.lstData[nCurRow].F08T_Place.TrimEnd();
        // 表示項目が中部の場合
        if (bR60301Format)
        {
            // The number field is used only in the bR60301Format layout. Otherwise it is cleared
            // so a stale value does not remain.
            imText4.Text = string.IsNullOrEmpty(this.lstData[nCurRow].F08T_Number) ? null : this.lstData[nCurRow].F08T_Number.TrimEnd();
        }
        else
        {
            imText4.Text = null;
        }
        this.imText2.Text = string.IsNullOrEmpty(this.lstData[nCurRow].F08T_Name) ? null : this.lstData[nCurRow].F08T_Name.TrimEnd();
        this.cTxtMoney.Text = this.lstData[nCurRow].F08T_Money.ToString();
        // SelectionStart 0 puts the caret at the start of the masked date.
        this.imMask0.Text = Common.ConvertToDateTime(this.lstData[nCurRow].F08T_MoveDate.ToString(), Common.EDateType.EDateTypeSura, "/");
        this.imMask0.SelectionStart = 0;
        if (string.IsNullOrEmpty(lstData[nCurRow].F08T_Reason))
        {
            this.Combo1.SelectedIndex = 0;
        }
        else
        {
            this.Combo1.SelectedIndex = this.Combo1.FindStringExact(this.lstData[nCurRow].F08T_Reason);
            if (Combo1.SelectedIndex == -1)
            {
                // This works the same way as the kind combo: an unknown reason is added to the
                // list, and the item before the last entry is selected.
                Combo1.DataSource = Common.InsertOldCbxData(nCbxReasonID, lstData[nCurRow].F08T_Reason);
                this.Combo1.SelectedIndex = this.Combo1.Items.Count - 2;
            }
            this.strCurrentCbxReasonData = lstData[nCurRow].F08T_Reason;
            this.strLastCbxReasonData = lstData[nCurRow].F08T_Reason;
        }
        this.cTxtPrice.Text = this.lstData[nCurRow].F08T_Price.ToString();
        this.cTxtBook.Text = this.lstData[nCurRow].F08T_Book.ToString();
        this.imText3.Text = string.IsNullOrEmpty(this.lstData[nCurRow].F08T_Address) ? null : this.lstData[nCurRow].F08T_Address.TrimEnd();
        this.imMask1.Text = Common.ConvertToDateTime(this.lstData[nCurRow].F08T_GetDate.ToString(), Common.EDateType.EDateTypeSura, "/");
        this.imMask1.SelectionStart = 0;
    }
    else
    {
        this.InitInputData();
    }
}
#endregion

#region Grid Event
/// <summary>
/// [F3 - Add Event Common Method] Xử lý phần "V" trong grid.
/// </summary>
/// <param name="objF08T">Object Data.</param>
private void UpdateGridCurRowData(F08T objF08T)
{
    DataGridViewTextBoxCellEx dgvTxtCell = new DataGridViewTextBoxCellEx();
    // Chuyển trạng thái nếu đang chọn là hàng chẵn.
    if (this.nGrdRowIdx % 2 == 1)
    {
        this.nGrdRowIdx--;
    }

    // Cập nhật giá trị tổng trước khi thay đổi dữ liệu.
    int nListDataIdx = this.nGrdRowIdx / 2;
    // The old amounts are subtracted before the cells are overwritten and the new ones are added
    // afterwards, so the totals stay equal to the sum over lstData.
    this.nTotalMoney -= this.lstData[nListDataIdx].F08T_Money;
    this.nTotalPrice -= this.lstData[nListDataIdx].F08T_Price;
    this.nTotalBook -= this.lstData[nListDataIdx].F08T_Book;

    // Row 1's Data.
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[0].Value = objF08T.F08T_Kind;
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[1].Value = objF08T.F08T_Use;
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
    // A zero amount is shown as an empty cell, not 0.
    if (objF08T.F08T_Area != 0)
    {
        this.grdTWND.Rows[this.nGrdRowIdx].Cells[2].Value = string.Format("{0:N2}", objF08T.F08T_Area);
    }
    else
    {
        this.grdTWND.Rows[this.nGrdRowIdx].Cells[2].Value = string.Empty;
    }
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
    // The place cell spans columns 3 and 4, which is why the next value goes to column 5.
    dgvTxtCell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[this.nGrdRowIdx].Cells[3];
    dgvTxtCell.Value = objF08T.F08T_Place.ToString();
    dgvTxtCell.ColumnSpan = 2;
    dgvTxtCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
    if (objF08T.F08T_Money != 0)
    {
        this.grdTWND.Rows[this.nGrdRowIdx].Cells[5].Value = string.Format("{0:N0}", objF08T.F08T_Money);
    }
    else
    {
        this.grdTWND.Rows[this.nGrdRowIdx].Cells[5].Value = string.Empty;
    }
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[6].Value = Common.ConvertToDateTime(objF08T.F08T_MoveDate.ToString(), Common.EDateType.EDateTypeSura, "/");
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

    // Row 2's Data
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[0].Value = objF08T.F08T_Reason;
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
    if (objF08T.F08T_Price != 0)
    {
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[1].Value = string.Format("{0:N0}", objF08T.F08T_Price);
    }
    else
    {
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[1].Value = string.Empty;
    }
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
    if (objF08T.F08T_Book != 0)
    {
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[2].Value = string.Format("{0:N0}", objF08T.F08T_Book);
    }
    else
    {
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[2].Value = string.Empty;
    }
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
    // 表示項目が中部の場合
    if (bR60301Format)
    {
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[3].Value = objF08T.F08T_Number;
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[4].Value = objF08T.F08T_Name;
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dgvTxtCell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[5];
        dgvTxtCell.Value = objF08T.F08T_Address;
        dgvTxtCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
    }
    else
    {
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[3].Value = objF08T.F08T_Name;
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dgvTxtCell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[4];
        dgvTxtCell.Value = objF08T.F08T_Address;
        dgvTxtCell.ColumnSpan = 2;
        dgvTxtCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
    }
    string strGetDate = Common.ConvertToDateTime(objF08T.F08T_GetDate.ToString(), Common.EDateType.EDateTypeSura, "/");
    // The last three characters of the acquisition date are dropped for display. Strings of three
    // characters or fewer are shown as they are.
    if (strGetDate.Length > 3)
    {
        strGetDate = strGetDate.Remove(strGetDate.Length - 3, 3);
    }
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[6].Value = strGetDate;
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

    // This ends the batch update and turns redraw back on for the grid.
    DGVEnhancer.EndInit(this.grdTWND);
    DGVEnhancer.SetRedraw(this.grdTWND, true);
    dgvTxtCell.Dispose();

    // Cập nhật lại giá trị của phần totals.
    this.lstData[nListDataIdx] = objF08T;
    this.nTotalMoney += objF08T.F08T_Money;
    this.lblTotalMoney.Text = string.Format("{0:N0}", this.nTotalMoney);
    this.nTotalPrice += objF08T.F08T_Price;
    this.lblTotalPrice.Text = string.Format("{0:N0}", this.nTotalPrice);
    this.nTotalBook += objF08T.F08T_Book;
    this.lblTotalBook.Text = string.Format("{0:N0}", this.nTotalBook);

    // Trở về màn hình ban đầu.
    Common.SetDispMode(this.pnInputFrame,
                       this.pnFunctionBarInput,
                       this.pnFunctionBarDisp,
                       this.pnFunctionBarShift,
                       this.pnMainFrame,
                       this.grdTWND,
                       this.lblF1,
                       this.grbxTotalFrame);
}

/// <summary>
/// Thiết lập row mới khi thêm nó vào grid.
/// </summary>
/// <param name="nNewRow">Index của dòng cần chèn.</param>
private void InsertGridNewRow(int nNewRow)
{
    // Inserting at the end appends two rows. Any other position inserts two rows at nNewRow * 2,
    // and each insert at the same index pushes the earlier one down.
    if (nNewRow == this.lstData.Count)
    {
        for (int i = 0; i < 2; i++)
        {
            this.grdTWND.Rows.Add();
        }
    }
    else
    {
        for (int i = 0; i < 2; i++)
        {
            DataGridViewRow dgvNewRow = new DataGridViewRow();
            // Inserted rows get their height from the system font plus 6, since they do not come
            // from Rows.Add.
            dgvNewRow.Height = ADX8Dlg.objSysFont.Height + 6;
            this.grdTWND.Rows.Insert(nNewRow * 2, dgvNewRow);
        }
    }

    // Thiết lập grid trong dòng mới.
    this.SetGridNewRow(nNewRow);
}

/// <summary>
/// Thêm data vào dòng được chèn mới.
/// </summary>
/// <param name="objF08T">Object F08T.</param>
/// <param name="nRowIdx">Index of row.</param>
private void AddGrdNewRowData(F08T objF08T, int nRowIdx)
{
    DataGridViewTextBoxCellEx dgvTxtCell = new DataGridViewTextBoxCellEx();

    // Xác định hàng thêm dữ liệu.
    this.nGrdRowIdx = nRowIdx * 2;

    // Redraw is suspended while the cells are filled and turned back on near the end, so the two
    // rows appear at once.
    DGVEnhancer.SetDoubleBuffering(this.grdTWND, true);
    DGVEnhancer.SetRedraw(this.grdTWND, false);
    DGVEnhancer.BeginInit(this.grdTWND);
    // Row 1's Data.
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[0].Value = objF08T.F08T_Kind;
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[1].Value = objF08T.F08T_Use;
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
    if (objF08T.F08T_Area != 0)
    {
        this.grdTWND.Rows[this.nGrdRowIdx].Cells[2].Value = string.Format("{0:N2}", objF08T.F08T_Area);
    }
    else
    {
        this.grdTWND.Rows[this.nGrdRowIdx].Cells[2].Value = string.Empty;
    }
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
    dgvTxtCell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[this.nGrdRowIdx].Cells[3];
    dgvTxtCell.Value = objF08T.F08T_Place.ToString();
    dgvTxtCell.ColumnSpan = 2;
    dgvTxtCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
    if (objF08T.F08T_Money != 0)
    {
        this.grdTWND.Rows[this.nGrdRowIdx].Cells[5].Value = string.Format("{0:N0}", objF08T.F08T_Money);
    }
    else
    {
        this.grdTWND.Rows[this.nGrdRowIdx].Cells[5].Value = string.Empty;
    }
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[6].Value = Common.ConvertToDateTime(objF08T.F08T_MoveDate.ToString(), Common.EDateType.EDateTypeSura, "/");
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
    this.grdTWND.Rows[this.nGrdRowIdx].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

    // Row 2's Data
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[0].Value = objF08T.F08T_Reason;
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
    if (objF08T.F08T_Price != 0)
    {
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[1].Value = string.Format("{0:N0}", objF08T.F08T_Price);
    }
    else
    {
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[1].Value = string.Empty;
    }
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
    if (objF08T.F08T_Book != 0)
    {
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[2].Value = string.Format("{0:N0}", objF08T.F08T_Book);
    }
    else
    {
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[2].Value = string.Empty;
    }
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

    if (this.bR60301Format)
    {
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[3].Value = objF08T.F08T_Number;
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[4].Value = objF08T.F08T_Name;
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dgvTxtCell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[5];
        dgvTxtCell.Value = objF08T.F08T_Address;
        dgvTxtCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
    }
    else
    {
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[3].Value = objF08T.F08T_Name;
        this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dgvTxtCell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[4];
        dgvTxtCell.Value = objF08T.F08T_Address;
        dgvTxtCell.ColumnSpan = 2;
        dgvTxtCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
    }
    string strGetDate = Common.ConvertToDateTime(objF08T.F08T_GetDate.ToString(), Common.EDateType.EDateTypeSura, "/");
    if (strGetDate.Length > 3)
    {
        strGetDate = strGetDate.Remove(strGetDate.Length - 3, 3);
    }
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[6].Value = strGetDate;
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
    this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

    DGVEnhancer.EndInit(this.grdTWND);
    DGVEnhancer.SetRedraw(this.grdTWND, true);
    dgvTxtCell.Dispose();
    // The grid is invalidated so the spanned cells repaint after redraw is re-enabled.
    this.grdTWND.Invalidate();

    // Chèn data vào list data.
    this.lstData.Insert(nRowIdx, objF08T);
    this.nTotalMoney += objF08T.F08T_Money;
    this.lblTotalMoney.Text = string.Format("{0:N0}", this.nTotalMoney);
    this.nTotalPrice += objF08T.F08T_Price;
    this.lblTotalPrice.Text = string.Format("{0:N0}", this.nTotalPrice);
    this.nTotalBook += objF08T.F08T_Book;
    this.lblTotalBook.Text = string.Format("{0:N0}", this.nTotalBook);
}

/// <summary>
/// Bỏ highlight cell.
/// </summary>
/// <param name="sender">Object is runing and calling method.</param>
/// <param name="e">Information about parameters.</param>
private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
{
    // Every part except the focus rectangle is painted, so cells never show the focus outline.
    e.Paint(e.CellBounds,
           DataGridViewPaintParts.Border |
           DataGridViewPaintParts.Background |
           DataGridViewPaintParts.ContentForeground |
           DataGridViewPaintParts.ContentBackground |
           DataGridViewPaintParts.ErrorIcon |
           DataGridViewPaintParts.SelectionBackground);
    // Handled stops the default painting, which would otherwise draw the focus as well.
    e.Handled = true;
}

/// <summary>
/// Bỏ highlight dòng.
/// </summary>
/// <param name="sender">Object is runing and calling method.</param>
/// <param name="e">Information about parameters.</param>
private void grdTWND_RowEnter(object sender, DataGridViewCellEventArgs e)
{
    // Selection is cleared on every row entry, so no highlighted row stays visible.
    this.grdTWND.ClearSelection();
}
#endregion

#region Menu Event
/// <summary>
/// mnu「データ登録」
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void mnu_ADD_Click(object sender, EventArgs e)
{
    this.btnF3Disp.PerformClick();
}

/// <summary>
/// mnu「データ更新」
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void mnu_UPDATE_Click(object sender, EventArgs e)
{
    this.btnF2Disp.PerformClick();
}

/// <summary>
/// mnu「データ削除」
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void mnu_DELETE_Click(object sender, EventArgs e)
{
    this.btnF4Disp.PerformClick();
}

/// <summary>
/// mnu「コピー」
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void mnu_COPY_Click(object sender, EventArgs e)
{
    // F5 is copy or paste depending on its text. The menu acts only when the button is in copy
    // mode.
    if (this.btnF5Disp.Text == "コピー")
    {
        this.btnF5Disp.PerformClick();
    }
}

/// <summary>
/// mnu「移動」
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void mnu_MOVE_Click(object sender, EventArgs e)
{
    // F6 is move or paste depending on its text. The menu acts only when the button is in move
    // mode.
    if (this.btnF6Disp.Text == "移動")
    {
        this.btnF6Disp.PerformClick();
    }
}

/// <summary>
/// mnu「貼付」
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void mnu_SET_Click(object sender, EventArgs e)
{
    // Paste goes to whichever of F5 or F6 is currently labelled for paste.
    if (this.btnF5Disp.Text == "貼り付け")
    {
        this.btnF5Disp.PerformClick();
    }
    if (this.btnF6Disp.Text == "貼り付け")
    {
        this.btnF6Disp.PerformClick();
    }
}

/// <summary>
/// mnu「行挿入」
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void mnu_INSERT_Click(object sender, EventArgs e)
{
    this.btnF7Disp.PerformClick();
}

/// <summary>
/// mnu「印刷」
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void mnu_PRINT_Click(object sender, EventArgs e)
{
    this.btnF8Disp.PerformClick();
}

/// <summary>
/// mnu「ミニ集計」
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void mnu_MINITOTAL_Click(object sender, EventArgs e)
{
    this.btnF9Disp.PerformClick();
}

/// <summary>
/// mnu「ソート」
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void mnu_SORT_Click(object sender, EventArgs e)
{
    // Sort and reset both go to F11.
    this.btnF11Disp.PerformClick();
}

/// <summary>
/// mnu「並替解除」
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void mnu_RESET_Click(object sender, EventArgs e)
{
    this.btnF11Disp.PerformClick();
}
#endregion

#region Input control KeyEventHandler
/// <summary>
/// Mô tả việc xử lý khi một control mất focus: [種類・構造]
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void Combo0_Leave(object sender, EventArgs e)
{
    if (this.pnInputFrame.Visible)
    {
        // Khi click icon tắt app chuyển về điều kiện hiển thị trước màn hình.
        if (!this.btnF8Shift.Focused)
        {
            Common.SetInputMode(this.pnInputFrame,
                                this.pnFunctionBarInput,
                                this.pnFunctionBarDisp,
                                this.pnFunctionBarShift,
                                this.pnMainFrame,
                                this.grdTWND,
                                this.lblF1,
                                this.grbxTotalFrame);
        }
    }
    this.bDropdown = false;
    this.strLastFocusControl = this.Combo0.Name;
    // when init input frame.
    if (!this.btnF1Input.Focused && !this.btnF3Input.Focused
       && !this.btnF11Input.Focused && !this.btnF12Input.Focused
       && !this.btnF2Input.Focused
       && !this.bEscFrameInput)
    {
        // Switch to form N020 setting when clicking on [種類・構造]の[新規登録]
        if (this.Combo0.SelectedIndex == this.Combo0.Items.Count - 1)
        {
            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            if (this.bR60301Format)
            {
                Common.ShowN020Dialog(ref this.Combo0, this.nCbxKindID, false, "種類・構造", this.strLastCbxKindData, 20);
            }
            else
            {
                Common.ShowN020Dialog(ref this.Combo0, this.nCbxKindID, false, "種類・構造", this.strLastCbxKindData, 20);
            }
            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }
        else
        {
            // Remembers the chosen text so it can be restored if the N020 dialog is cancelled
            // later.
            this.strLastCbxKindData = this.Combo0.Text;
        }
    }
    else if (this.bEscFrameInput)
    {
        // The escape flag is used up once, on the first Leave that sees it.
        this.bEscFrameInput = false;
    }
}

/// <summary>
/// Mô tả việc xử lý khi một control mất focus: [異動事由]
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void Combo1_Leave(object sender, EventArgs e)
{
    if (this.pnInputFrame.Visible)
    {
        // Khi click icon tắt app chuyển về điều kiện hiển thị trước màn hình.
        if (!this.btnF8Shift.Focused)
        {
            Common.SetInputMode(this.pnInputFrame,
                                this.pnFunctionBarInput,
                                this.pnFunctionBarDisp,
                                this.pnFunctionBarShift,
                                this.pnMainFrame,
                                this.grdTWND,
                                this.lblF1,
                                this.grbxTotalFrame);
        }
    }
    this.bDropdown = false;
    this.strLastFocusControl = this.Combo1.Name;
    // when init input frame.
    if (!this.btnF1Input.Focused && !this.btnF3Input.Focused
       && !this.btnF11Input.Focused && !this.btnF12Input.Focused
       && !this.btnF2Input.Focused
       && !this.bEscFrameInput)
    {
        // Switch to form N020 setting when clicking on [異動事由]の[新規登録]
        if (this.Combo1.SelectedIndex == this.Combo1.Items.Count - 1)
        {
            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            if (this.bR60301Format)
            {
                Common.ShowN020Dialog(ref this.Combo1, this.nCbxReasonID, false, "異動事由", this.strLastCbxReasonData, 12);
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            }
            else
            {
                Common.ShowN020Dialog(ref this.Combo1, this.nCbxReasonID, false, "異動事由", this.strLastCbxReasonData, 12);
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            }
        }
        else
        {
            this.strLastCbxReasonData = this.Combo1.Text;
        }
    }
    else if (this.bEscFrameInput)
    {
        this.bEscFrameInput = false;
    }
}

/// <summary>
/// [F0] Thực hiện công việc này khi có sự thay đổi giá trị của floattextobx.
/// </summary>
/// <param name="sender">Object click.</param>
/// <param name="e">Connection between a delegate and a event handler.</param>
private void FloatTextBox_TextChanged(object sender, EventArgs e)
{
    // Any "-" in the text, such as a negative value, turns it red.
    if (((FloatTextBox)sender).Text.Contains("-"))
    {
        ((FloatTextBox)sender).ForeColor = Color.Red;
    }
    else
    {
        ((FloatTextBox)sender).ForeColor = Color.Black;
    }
}

/// <summary>
/// Mô tả việc xử lý khi control nhận lấy Focus [floattextbox]
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void FloatTextBox_Enter(object sender, EventArgs e)
{
    if (this.bFirstClickTextBox)
    {
        // SelectAll is posted to run after focus handling finishes, because selecting during Enter
        // can be undone by the click that gave focus. The flag limits this to the first entry
        // after a Leave.
        this.BeginInvoke((MethodInvoker)(() =>
        {
            this.bFirstClickTextBox = false;
            ((FloatTextBox)sender).SelectAll();  // Bôi đen value trong textbox.
        }));
    }
}

/// <summary>
/// Mô tả việc xử lý khi control mất focus [floattextbox]
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void FloatTextBox_Leave(object sender, EventArgs e)
{
    // Resetting the flag means the next entry selects the whole value again.
    this.bFirstClickTextBox = true;
    this.strLastFocusControl = ((FloatTextBox)sender).Name;
}

/// <summary>
/// Mô tả việc xử lý khi control nhận lấy Focus [CurrencyTextBox]
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void CurrencyTextBox_Enter(object sender, EventArgs e)
{
    if (this.bFirstClickTextBox)
    {
        // This works the same way as the float box: the selection is deferred until after the
        // focusing click.
        this.BeginInvoke((MethodInvoker)(() =>
        {
            this.bFirstClickTextBox = false;
            ((CurrencyTextBox)sender).SelectAll();  // Bôi đen value trong textbox.
        }));
    }
}

/// <summary>
/// Mô tả việc xử lý khi control mất focus [CurrencyTextBox]
/// </summary>
/// <param name="sender">Object đang thực thi phương thức.</param>
/// <param name="e">Thông tin phương thức.</param>
private void CurrencyTextBox_Leave(object sender, EventArgs e)
{
    this.bFirstClickTextBox = true;
    this.strLastFocusControl = ((CurrencyTextBox)sender).Name;
}
#endregion
}}
