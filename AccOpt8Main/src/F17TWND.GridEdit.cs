/*
 * Keeps the F17TWND form's grid, its backing list lstData and the running total nTotalMoney in
 * step, and moves records between the grid and the input panel. Each record at list index n takes
 * grid rows 2n and 2n+1. The bR60301Format flag picks one of two column layouts, which differ only
 * in whether the first row shows F17T_Number in column 4. SetCurRowInputData loads a record into
 * the input controls, while AddGrdNewRowData and UpdateGridCurRowData write a record into the
 * grid, the list and the total label. The other handlers route menu items to function-bar buttons,
 * manage focus and selection in the input boxes, and show a wider overlay text box when typed text
 * is wider than its box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using AccOpt8Main;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F17TWND:Form
    {
        /// <summary>
        /// 入力行データをセットする処理 
        /// </summary>
        /// <param name="nCurRow"></param>
        private void SetCurRowInputData(int nCurRow)
        {
            // An index at or past the list end means a fresh entry, so the else branch clears the
            // inputs instead of reading lstData.
            if (nCurRow < lstData.Count)
            {
                // Focus goes to Combo0 before its selection is set, so the kind selector is the
                // active field once loading ends.
                Combo0.Focus();
                if (string.IsNullOrEmpty(lstData[nCurRow].F17T_Kind))
                {
                    // An empty kind selects the first item and leaves strCurrentCbxKindData and
                    // strLastCbxKindData as they were.
                    Combo0.SelectedIndex = 0;
                }
                else
                {
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F17T_Kind);
                    if (Combo0.SelectedIndex == -1)
                    {
                        // A stored kind that FindStringExact cannot find is put back through
                        // Common.InsertOldCbxData, which rebinds the data source. The item at
                        // Count - 2 is then selected, because Combo0_Leave treats the last item as
                        // the entry that opens the N020 dialog.
                        Combo0.DataSource = Common.InsertOldCbxData(nCbxKindID, lstData[nCurRow].F17T_Kind);
                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }
                    // Both the current and the last kind start as the loaded value. Combo0_Leave
                    // passes strLastCbxKindData to the N020 dialog and refreshes it when the combo
                    // is left normally.
                    strCurrentCbxKindData = lstData[nCurRow].F17T_Kind;
                    strLastCbxKindData = lstData[nCurRow].F17T_Kind;
                }
                // Empty strings become null and other values lose trailing spaces, so padded
                // stored values show no trailing blanks in the box.
                imText0.Text = string.IsNullOrEmpty(lstData[nCurRow].F17T_Use) ? null : lstData[nCurRow].F17T_Use.TrimEnd();
                imText1.Text = string.IsNullOrEmpty(lstData[nCurRow].F17T_Place) ? null : lstData[nCurRow].F17T_Place.TrimEnd();
                if (bR60301Format)
                {
                    // The number box is filled only in the R60301 layout, which is the only layout
                    // whose grid has a number column.
                    imText5.Text = string.IsNullOrEmpty(lstData[nCurRow].F17T_Number) ? null : lstData[nCurRow].F17T_Number.TrimEnd();
                }
                imText2.Text = string.IsNullOrEmpty(lstData[nCurRow].F17T_Name) ? null : lstData[nCurRow].F17T_Name.TrimEnd();
                // Start and end periods use the same EDateTypeSura conversion with a slash
                // separator that the grid cells use, so the input and the grid show the same text.
                imMask0.Text = Common.ConvertToDateTime(lstData[nCurRow].F17T_P_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                // Moves the caret to the first character of the masked box after its text is
                // replaced.
                imMask0.SelectionStart = 0;
                imMask1.Text = Common.ConvertToDateTime(lstData[nCurRow].F17T_P_End.ToString(), Common.EDateType.EDateTypeSura, "/");
                imMask1.SelectionStart = 0;
                imText3.Text = string.IsNullOrEmpty(lstData[nCurRow].F17T_Address) ? null : lstData[nCurRow].F17T_Address.TrimEnd();
                // The amount is shown here without the N0 grouping used in the grid, so zero shows
                // as 0 rather than blank.
                cTxtMoney.Text = lstData[nCurRow].F17T_Money.ToString();
                imText4.Text = string.IsNullOrEmpty(lstData[nCurRow].F17T_Tekiyo) ? null : lstData[nCurRow].F17T_Tekiyo.TrimEnd();
            }
            else
            {
                // Clears every input control so a new record can be typed.
                InitInputData();
            }
        }
        /// <summary>
        /// グリッドの行データを更新する処理 
        /// </summary>
        /// <param name="objF17T"></param>
        private void UpdateGridCurRowData(AccOpt8DAL.F17T objF17T)
        {
            // The merged cells must be DataGridViewTextBoxCellEx to carry ColumnSpan, and this
            // variable is reassigned to those grid cells below.
            DataGridViewTextBoxCellEx cellTest = new DataGridViewTextBoxCellEx();

            // 複数行表示の１行目の場合のみ
            if (nGrdRowIdx % 2 == 1) nGrdRowIdx--;

            // After rounding down to the even first row of the pair, halving gives the list index.
            // For example, grid row 5 becomes 4 and then record 2.
            int nRowIdx = nGrdRowIdx / 2;

            // 金額調整処理
            nTotalMoney -= lstData[nRowIdx].F17T_Money;

            // In the R60301 layout, place spans columns 2 and 3 so column 4 can hold the number.
            // In the other layout place spans columns 2 to 4 and no number is written. The second
            // row is filled the same way in both.
            if (bR60301Format)
            {
                // コードデータ更新
                grdTWND[0,nGrdRowIdx].Value = objF17T.F17T_Kind;
                // 用紙番号データ更新
                grdTWND[1, nGrdRowIdx].Value = objF17T.F17T_Use;
                // 地代・家賃の支払者の所在地と支払者データ更新
                cellTest = (DataGridViewTextBoxCellEx)grdTWND[2,nGrdRowIdx];
                cellTest.Value = objF17T.F17T_Place.ToString();
                // A span of two covers columns 2 and 3 and leaves column 4 free for F17T_Number.
                cellTest.ColumnSpan = 2;
                cellTest.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // 整理番号データ更新
                grdTWND[4, nGrdRowIdx].Value = objF17T.F17T_Number;
                // 地代・家賃の支払者の氏名または名称データ更新
                grdTWND[5, nGrdRowIdx].Value = objF17T.F17T_Name;
                // 地代・家賃の支払者の住所又は支払い場所データ更新
                cellTest = (DataGridViewTextBoxCellEx)grdTWND[0, nGrdRowIdx + 1];
                // The address cell spans columns 0 and 1 of the second row, under the kind and use
                // cells.
                cellTest.Value = objF17T.F17T_Address;
                cellTest.ColumnSpan = 2;
                cellTest.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // 年度データ更新
                grdTWND[2, nGrdRowIdx + 1].Value = Common.ConvertToDateTime(objF17T.F17T_P_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                // The date and money cells of the second row get an explicit 9-point font, while
                // the other cells keep the grid's default.
                grdTWND[2, nGrdRowIdx + 1].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
                // 期限までデータ更新
                grdTWND[3, nGrdRowIdx + 1].Value = Common.ConvertToDateTime(objF17T.F17T_P_End.ToString(), Common.EDateType.EDateTypeSura, "/");
                grdTWND[3, nGrdRowIdx + 1].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
                // 金額データ更新
                if (objF17T.F17T_Money != 0)
                {
                    // Nonzero amounts get thousands grouping with no decimals, so 1234567 shows as
                    // 1,234,567. A zero amount leaves the cell blank.
                    grdTWND[4, nGrdRowIdx + 1].Value = string.Format("{0:N0}", objF17T.F17T_Money);
                }
                else
                {
                    grdTWND[4, nGrdRowIdx + 1].Value = string.Empty;
                }
                // Amounts are right-aligned so the digits line up down the column.
                grdTWND[4, nGrdRowIdx + 1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND[4, nGrdRowIdx + 1].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
                // 摘要データ更新
                grdTWND[5, nGrdRowIdx + 1].Value = objF17T.F17T_Tekiyo;
            }
            else
            {
                // コードデータ更新
                grdTWND[0, nGrdRowIdx].Value = objF17T.F17T_Kind;
                // 用紙番号データ更新
                grdTWND[1, nGrdRowIdx].Value = objF17T.F17T_Use;
                // 地代・家賃の支払者の所在地と支払者データ更新
                cellTest = (DataGridViewTextBoxCellEx)grdTWND[2, nGrdRowIdx];
                cellTest.Value = objF17T.F17T_Place.ToString();
                // Without the number column, place spans columns 2, 3 and 4, up to the name in
                // column 5.
                cellTest.ColumnSpan = 3;
                cellTest.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // 地代・家賃の支払者の氏名または名称データ更新
                grdTWND[5, nGrdRowIdx].Value = objF17T.F17T_Name;
                // 地代・家賃の支払者の住所又は支払い場所データ更新
                cellTest = (DataGridViewTextBoxCellEx)grdTWND[0, nGrdRowIdx + 1];
                cellTest.Value = objF17T.F17T_Address;
                cellTest.ColumnSpan = 2;
                cellTest.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // 年度データ更新
                grdTWND[2, nGrdRowIdx + 1].Value = Common.ConvertToDateTime(objF17T.F17T_P_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                grdTWND[2, nGrdRowIdx + 1].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
                // 期限までデータ更新
                grdTWND[3, nGrdRowIdx + 1].Value = Common.ConvertToDateTime(objF17T.F17T_P_End.ToString(), Common.EDateType.EDateTypeSura, "/");
                grdTWND[3, nGrdRowIdx + 1].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
                // 金額データ更新
                if (objF17T.F17T_Money != 0)
                {
                    grdTWND[4, nGrdRowIdx + 1].Value = string.Format("{0:N0}", objF17T.F17T_Money);
                }
                else
                {
                    grdTWND[4, nGrdRowIdx + 1].Value = string.Empty;
                }
                grdTWND[4, nGrdRowIdx + 1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND[4, nGrdRowIdx + 1].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
                // 摘要データ更新
                grdTWND[5, nGrdRowIdx + 1].Value = objF17T.F17T_Tekiyo;
            }

            // 再描画のイベントを終了
            DGVEnhancer.EndInit(grdTWND);

            // 再描画する
            DGVEnhancer.SetRedraw(grdTWND, true);

            // Dispose
            cellTest.Dispose();

            // The list entry is replaced only after the grid is written. The total first lost the
            // old amount and now gains the new one, so replacing 5,000 with 8,000 raises
            // nTotalMoney by 3,000.
            lstData[nRowIdx] = objF17T;

            // 金額調整処理
            nTotalMoney += objF17T.F17T_Money;

            // 合計金額を表示する
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            // 表示モードで画面を表示させる
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
        }
        /// <summary>
        /// 表の行を追加する処理 
        /// </summary>
        /// <param name="nNewRow"></param>
        private void InsertGridNewRow(int nNewRow)
        {
            // 新規だったら行追加して入力項目をセットする
            if (nNewRow == lstData.Count)
            {
                // 行のデータを削除して新規入力状態にする
                for (int nRowIdx = 0; nRowIdx < 2; nRowIdx++)
                {
                    // A position equal to the list count puts the record at the end, so two rows
                    // are appended with the grid's default height.
                    grdTWND.Rows.Add();
                }
            }
            else
            {
                // 行のデータを削除して新規入力状態にする
                for (int nRowIdx = 0; nRowIdx < 2; nRowIdx++)
                {
                    // Each pass inserts a fresh row at the same index and pushes the previous one
                    // down, so two adjacent rows appear at 2n and 2n+1. For n = 3 they become rows
                    // 6 and 7, and the old rows from 6 onward shift down by two.
                    DataGridViewRow row = new DataGridViewRow();
                    // Inserted rows take the system font height plus 6 pixels.
                    row.Height = ADX8Dlg.objSysFont.Height + 6;
                    grdTWND.Rows.Insert(nNewRow * 2, row);
                }
            }

            // 新規行をセットする
            SetGridNewRow(nNewRow);
        }
        /// <summary>
        /// 行追加モードの時に表の行にデータを入れる処理 
        /// </summary>
        /// <param name="objF17T"></param>
        /// <param name="nRowIdx"></param>
        private void AddGrdNewRowData(AccOpt8DAL.F17T objF17T, int nRowIdx)
        {
            DataGridViewTextBoxCellEx cellTest = new DataGridViewTextBoxCellEx();
            // Sets the shared grid row index to the start of the record's pair, so record 3 writes
            // rows 6 and 7. Both rows must already exist in the grid.
            nGrdRowIdx = nRowIdx * 2;

            // データを入れる前の描画イベントを開始
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            // Drawing is turned off and a batch is begun before the many cell writes, so the grid
            // repaints once when EndInit and SetRedraw(true) run below.
            DGVEnhancer.SetRedraw(grdTWND, false);
            DGVEnhancer.BeginInit(grdTWND);

            // The same two layouts as in UpdateGridCurRowData: the R60301 layout adds the number
            // in column 4 and narrows the place span to two columns.
            if (bR60301Format)
            {
                // コードデータを領域にセットする
                grdTWND[0, nGrdRowIdx].Value = objF17T.F17T_Kind;
                // 用紙番号データを領域にセットする
                grdTWND[1, nGrdRowIdx].Value = objF17T.F17T_Use;
                // 地代・家賃の支払者の所在地と支払者データを領域にセットする
                cellTest = (DataGridViewTextBoxCellEx)grdTWND[2, nGrdRowIdx];
                cellTest.Value = objF17T.F17T_Place.ToString();
                cellTest.ColumnSpan = 2;
                cellTest.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // 整理番号データをセットする
                grdTWND[4, nGrdRowIdx].Value = objF17T.F17T_Number;
                // 地代・家賃の支払者の氏名または名称データを領域にセットする
                grdTWND[5, nGrdRowIdx].Value = objF17T.F17T_Name;
                // 地代・家賃の支払者の住所又は支払い場所データを領域にセットする
                cellTest = (DataGridViewTextBoxCellEx)grdTWND[0, nGrdRowIdx+1];
                cellTest.Value = objF17T.F17T_Address;
                cellTest.ColumnSpan = 2;
                cellTest.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // 年度データをセットする
                grdTWND[2, nGrdRowIdx + 1].Value = Common.ConvertToDateTime(objF17T.F17T_P_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                grdTWND[2, nGrdRowIdx + 1].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
                // 期限までデータをセットする
                grdTWND[3, nGrdRowIdx + 1].Value = Common.ConvertToDateTime(objF17T.F17T_P_End.ToString(), Common.EDateType.EDateTypeSura, "/");
                grdTWND[3, nGrdRowIdx + 1].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
                // 金額データをセットする
                if (objF17T.F17T_Money != 0)
                {
                    grdTWND[4, nGrdRowIdx + 1].Value = string.Format("{0:N0}", objF17T.F17T_Money);
                }
                else
                {
                    grdTWND[4, nGrdRowIdx + 1].Value = string.Empty;
                }
                grdTWND[4, nGrdRowIdx + 1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND[4, nGrdRowIdx + 1].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
                // 摘要データをセットする
                grdTWND[5, nGrdRowIdx + 1].Value = objF17T.F17T_Tekiyo;
            }
            else
            {
                // コードデータを領域にセットする
                grdTWND[0, nGrdRowIdx].Value = objF17T.F17T_Kind;
                // 用紙番号データを領域にセットする
                grdTWND[1, nGrdRowIdx].Value = objF17T.F17T_Use;
                // 地代・家賃の支払者の所在地と支払者データを領域にセットする
                cellTest = (DataGridViewTextBoxCellEx)grdTWND[2, nGrdRowIdx];
                cellTest.Value = objF17T.F17T_Place.ToString();
                cellTest.ColumnSpan = 3;
                cellTest.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // 地代・家賃の支払者の氏名または名称データを領域にセットする
                grdTWND[5, nGrdRowIdx].Value = objF17T.F17T_Name;
                // 地代・家賃の支払者の住所又は支払い場所データを領域にセットする
                cellTest = (DataGridViewTextBoxCellEx)grdTWND[0, nGrdRowIdx + 1];
                cellTest.Value = objF17T.F17T_Address;
                cellTest.ColumnSpan = 2;
                cellTest.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // 年度データをセットする
                grdTWND[2, nGrdRowIdx + 1].Value = Common.ConvertToDateTime(objF17T.F17T_P_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                grdTWND[2, nGrdRowIdx + 1].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
                // 期限までデータをセットする
                grdTWND[3, nGrdRowIdx + 1].Value = Common.ConvertToDateTime(objF17T.F17T_P_End.ToString(), Common.EDateType.EDateTypeSura, "/");
                grdTWND[3, nGrdRowIdx + 1].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
                // 金額データをセットする
                if (objF17T.F17T_Money != 0)
                {
                    grdTWND[4, nGrdRowIdx + 1].Value = string.Format("{0:N0}", objF17T.F17T_Money);
                }
                else
                {
                    grdTWND[4, nGrdRowIdx + 1].Value = string.Empty;
                }
                grdTWND[4, nGrdRowIdx + 1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND[4, nGrdRowIdx + 1].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
                // 摘要データをセットする
                grdTWND[5, nGrdRowIdx + 1].Value = objF17T.F17T_Tekiyo;
            }
            // 再描画のイベントを終了
            DGVEnhancer.EndInit(grdTWND);

            // 再描画する
            DGVEnhancer.SetRedraw(grdTWND, true);

            // Dispose
            cellTest.Dispose();
            // 表の再描画の反映
            grdTWND.Invalidate();

            // The record enters lstData at the same index as its grid pair, which keeps record n
            // matched to rows 2n and 2n+1.
            lstData.Insert(nRowIdx, objF17T);

            // 金額調整処理
            nTotalMoney += objF17T.F17T_Money;
            // Setting the label text fires lblTotalMoney_TextChanged, which masks totals too long
            // to show.
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
        }
        /// <summary>
        /// フォーカス枠なしでセルを描画する処理
        /// </summary>
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //セルの描画を行う
            e.Paint(e.CellBounds,
                DataGridViewPaintParts.Background |
                DataGridViewPaintParts.Border |
                DataGridViewPaintParts.ContentBackground |
                DataGridViewPaintParts.ContentForeground |
                DataGridViewPaintParts.ErrorIcon |
                DataGridViewPaintParts.SelectionBackground
            );
            // Every paint part except Focus is drawn above, and marking the event handled stops
            // the grid's default painting, so no focus rectangle appears.
            e.Handled = true;
        }
        /// <summary>
        /// 行の選択を解除する
        /// </summary>
        private void grdTWND_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Clears the selection each time a row is entered, so no row stays highlighted.
            grdTWND.ClearSelection();
        }
        /// <summary>
        /// 追加
        /// </summary>
        private void mnu_ADD_Click(object sender, EventArgs e)
        {
            // Menu items act by clicking the matching display function-bar button, so the button
            // handlers hold the actual logic.
            btnF3Disp.PerformClick();
        }
        /// <summary>
        /// 修正
        /// </summary>
        private void mnu_UPDATE_Click(object sender, EventArgs e)
        {
            btnF2Disp.PerformClick();
        }
        /// <summary>
        /// 削除
        /// </summary>
        private void mnu_DELETE_Click(object sender, EventArgs e)
        {
            btnF4Disp.PerformClick();
        }
        /// <summary>
        /// 複写
        /// </summary>
        private void mnu_COPY_Click(object sender, EventArgs e)
        {
            // F5 shows either the copy label or the paste label. This item acts only while the
            // button reads コピー, and mnu_SET_Click handles the paste state.
            if (btnF5Disp.Text == "コピー")
            {
                btnF5Disp.PerformClick();
            }
        }
        /// <summary>
        /// 移動
        /// </summary>
        private void mnu_MOVE_Click(object sender, EventArgs e)
        {
            // F6 acts as move only while its label reads 移動. In the paste state, mnu_SET_Click
            // clicks it instead.
            if (btnF6Disp.Text == "移動")
            {
                btnF6Disp.PerformClick();
            }
        }
        /// <summary>
        /// 貼付
        /// </summary>
        private void mnu_SET_Click(object sender, EventArgs e)
        {
            // Clicks whichever of F5 or F6 currently shows the paste label. Each check reads the
            // label as it is at that moment, after any earlier click.
            if (btnF5Disp.Text == "貼り付け")
            {
                btnF5Disp.PerformClick();
            }

            if (btnF6Disp.Text == "貼り付け")
            {
                btnF6Disp.PerformClick();
            }
        }
        /// <summary>
        /// 挿入
        /// </summary>
        private void mnu_INSERT_Click(object sender, EventArgs e)
        {
            btnF7Disp.PerformClick();
        }
        /// <summary>
        /// 印刷
        /// </summary>
        private void mnu_PRINT_Click(object sender, EventArgs e)
        {
            btnF8Disp.PerformClick();
        }
        /// <summary>
        /// ミニ累計
        /// </summary>
        private void mnu_MINITOTAL_Click(object sender, EventArgs e)
        {
            btnF9Disp.PerformClick();
        }
        /// <summary>
        /// ソート
        /// </summary>
        private void mnu_SORT_Click(object sender, EventArgs e)
        {
            // Both the sort item and the reset item below forward to btnF11Disp.
            btnF11Disp.PerformClick();
        }
        /// <summary>
        /// 元に戻す
        /// </summary>
        private void mnu_RESET_Click(object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }
        /// <summary>
        /// コンボボックスのフォーカスが抜けるイベント
        /// </summary>
        private void Combo0_Leave(object sender, EventArgs e)
        {
            // Unless focus moved to the shift F8 button, leaving the combo while the input panel
            // is visible reapplies input mode to the panels, grid and labels.
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

            // ドロップダウン状態解消
            bDropdown = false;

            // フォーカスが外れたコントロール更新
            strLastFocusControl = Combo0.Name;

            // Dropdown項目選択後は、strLastCbxKindDataに代入しない
            if (!btnF1Input.Focused && !btnF3Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && !bEscFrameInput)
            {
                // Choosing the last item opens the N020 edit dialog for the kind list instead of
                // keeping that item. The function bar is masked while the dialog is open and
                // unmasked afterwards, and strLastCbxKindData gives the dialog the kind chosen
                // before.
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "地代・家賃の区分", strLastCbxKindData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "地代・家賃の区分", strLastCbxKindData, 16);
                    }
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // A normal choice is remembered, so a later pick of the last item can hand the
                    // previous kind to the dialog.
                    strLastCbxKindData = Combo0.Text;
                }
            }
            else if (bEscFrameInput)
            {
                // Leaving the combo through cancel skips both the dialog and the save above. The
                // flag set by Mnu_Cancel_Click is cleared here so the next leave behaves normally.
                bEscFrameInput = false;
            }
        }
        /// <summary>
        /// FloatTextBoxに入力コントロールのイベントメソッド
        /// </summary>
        private void FloatTextBox_Enter(object sender, EventArgs e)
        {
            // Only the first entry after a leave selects all the text, and the Leave handlers in
            // this file set bFirstClickTextBox back to true.
            if (bFirstClickTextBox)
            {
                // SelectAll is queued with BeginInvoke so it runs after the current focus and
                // mouse handling has finished.
                base.BeginInvoke(new MethodInvoker(delegate
                {
                    bFirstClickTextBox = false;
                    ((FloatTextBox)sender).SelectAll();
                }));
            }
        }
        /// <summary>
        /// CurrencyTextBoxに入力コントロールのイベントメソッド
        /// </summary>
        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            if (bFirstClickTextBox)
            {
                // Queued for the same reason as in FloatTextBox_Enter, so the full selection
                // survives the click that gave focus.
                base.BeginInvoke(new MethodInvoker(delegate
                {
                    bFirstClickTextBox = false;
                    ((CurrencyTextBox)sender).SelectAll();
                }));
            }
        }
        /// <summary>
        /// CurrencyTextBoxのフォーカスが抜けるイベント
        /// </summary>
        private void CurrencyTextBox_Leave(object sender, EventArgs e)
        {
            // Re-arms select-all for the next entry and records this box as the last focused
            // control.
            bFirstClickTextBox = true;
            strLastFocusControl = ((CurrencyTextBox)sender).Name;
        }
        /// <summary>
        /// CurrencyTextBoxに入力コントロールのイベントメソッド
        /// </summary>
        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any minus sign in the text turns it red, as in -5,000. Other text is shown in black.
            if (((CurrencyTextBox)sender).Text.Contains("-"))
            {
                ((CurrencyTextBox)sender).ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                ((CurrencyTextBox)sender).ForeColor = System.Drawing.Color.Black;
            }
        }
        /// <summary>
        /// MaxByteLengthTextBoxに入力コントロールのイベントメソッド
        /// </summary>
        private void txtMaxByteLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            ((MaxByteLengthTextBox)sender).Text = ((MaxByteLengthTextBox)sender).Text.Replace(Environment.NewLine, string.Empty);
        }
        /// <summary>
        /// MaxByteLengthTextBoxのフォーカスが抜けるイベント
        /// </summary>
        private void txtMaxByteLengthTextBox_Leave(object sender, EventArgs e)
        {
            // Re-arms select-all and collapses the selection to the start. The stored name is what
            // the overlay, the calendar and TWND_Deactivate look up.
            bFirstClickTextBox = true;
            ((MaxByteLengthTextBox)sender).Select(0, 0);
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
        }
        /// <summary>
        /// 摘要+Enter処理
        /// </summary>
        private void txtMaxByteLengthTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the summary box imText4 runs the F12 handler directly.
            if (imText4.Focused && e.KeyCode == Keys.Return)
            {
                OnTWNDF12();
            }
        }
        /// <summary>
        /// 拡大入力用テキストボックスのフォーカスが抜けるイベント
        /// </summary>
        private void txtMaxByteLengthSubTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving the overlay unmasks the function bar that CreateMaxByteLengthTextBox masked.
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            // strLastFocusControl still names the original box, set by that box's own Leave when
            // focus passed to the overlay. It is kept as the target, and Controls.Find searches
            // child controls by that name and takes the first match.
            strFocusBeforeLastFocusControl = strLastFocusControl;
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
            // Text is copied back only when it differs, and bMaxByteLengthTextBoxIsChange records
            // that an edit was made.
            if (!Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }
            // Caret position and selection length are captured now and applied to the original box
            // after this event finishes, so the cursor position carries over.
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;
            base.BeginInvoke(new MethodInvoker(delegate
            {
                ((MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength);
            }));
            bFirstClickTextBox = true;
            // Hides the panel and the overlay box together until the next wide-text entry.
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }

        /// <summary>
        /// MaxByteLengthTextBoxにフォーカスが当たるイベント
        /// </summary>
        private void txtMaxByteLengthTextBox_Enter(object sender, EventArgs e)
        {
            // Acts only on the first entry, and not when focus comes back from the overlay, which
            // would otherwise reopen it.
            if (bFirstClickTextBox && strLastFocusControl != "txtMaxByteLengthSubTextBox")
            {
                strFocusBeforeLastFocusControl = strLastFocusControl;
                // Shows the overlay if the text is wider than the box, or hides it otherwise.
                CreateMaxByteLengthTextBox(sender);
                //txtMaxByteLengthSubTextBoxが表示されている場合は、txtMaxByteLengthSubTextBoxの方にフォーカスを当てる
                if (txtMaxByteLengthSubTextBox.Visible)
                {
                    // The overlay and its panel take the box's tab index so the tab order
                    // continues from the same place.
                    txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    CreateMaxByteLengthTextBox(sender);
                    // Focus moves to the overlay, with all text selected, after the current Enter
                    // event finishes.
                    base.BeginInvoke(new MethodInvoker(delegate
                    {
                        txtMaxByteLengthSubTextBox.Focus();
                        txtMaxByteLengthSubTextBox.SelectAll();
                    }));
                }
                else
                {
                    base.BeginInvoke(new MethodInvoker(delegate
                    {
                        ((MaxByteLengthTextBox)sender).Focus();
                        ((MaxByteLengthTextBox)sender).SelectAll();
                    }));
                }
                // Cleared so further entries do not reopen the overlay until a Leave re-arms it.
                bFirstClickTextBox = false;
            }
        }

        /// <summary>
        /// Counts mouse releases to detect a triple click. Each release stops the timer and adds
        /// one. The third selects all and resets the count; otherwise the 500 ms timer restarts and
        /// resets the count when it ticks, so three releases must each come within half a second.
        /// </summary>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            _timer.Stop();
            _clicks++;
            if (_clicks == 3)
            {
                ((MaxByteLengthTextBox)sender).SelectAll();
                _clicks = 0;
            }
            if (_clicks < 3)
            {
                _timer.Interval = 500;
                _timer.Start();
                _timer.Tick += delegate (object s, EventArgs t)
                {
                    _timer.Stop();
                    _clicks = 0;
                };
            }
        }

        /// <summary>
        /// Measures the text with Common.TextWidth. If it is wider than the box, it places an
        /// overlay panel 1.25 times the text width and twice the box height, with a larger text box
        /// inside; otherwise it clears and hides the overlay.
        /// </summary>
        private void CreateMaxByteLengthTextBox(object sender)
        {
            float fStringWidth = 0;
            float fTextBoxWidth = 0;
            int nDiffWidth = 0;

            fStringWidth = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);
            fTextBoxWidth = ((MaxByteLengthTextBox)sender).Width;
            // The absolute gap between text width and box width, used to shift the panel left of
            // the box.
            nDiffWidth = (int)Math.Abs(fStringWidth - fTextBoxWidth);

            if (fStringWidth > fTextBoxWidth)
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                //txtMaxByteLengthSubTextBoxを生成する処理
                paneMaxLengthSubTextBox.Left = ((MaxByteLengthTextBox)sender).Left - nDiffWidth - (int)(fStringWidth * 0.25) + 2;
                // For example, text of 200 px in a 120 px box gives a gap of 80. The left edge
                // then sits 80 + 50 - 2 = 128 px left of the box, and the panel is 250 px wide.
                paneMaxLengthSubTextBox.Width = (int)(fStringWidth * 1.25);
                paneMaxLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 2;
                // If the panel would run past the bottom of the primary screen's working area, it
                // goes above the box; otherwise it goes 4 px below. Both positions add the
                // parent's top.
                if (((MaxByteLengthTextBox)sender).PointToScreen(Point.Empty).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top - (int)((MaxByteLengthTextBox)sender).Font.Size - 4;
                }
                else
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top + ((MaxByteLengthTextBox)sender).Height + 4;
                }
                // Clamps the panel to the left edge after the shift to the left.
                if(paneMaxLengthSubTextBox.Left < 0)
                {
                    paneMaxLengthSubTextBox.Left = 0;
                }
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + (paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2;
                // The inner box is the panel width minus 7, so 243 px for a 250 px panel, and its
                // left edge is 4 px inside the panel.
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
                // Byte limit, font and text are copied so the overlay edits the same value under
                // the same limit.
                txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
                txtMaxByteLengthSubTextBox.Height = (int)(((MaxByteLengthTextBox)sender).Height * 1.25);
                // The change flag is reset here, and txtMaxByteLengthSubTextBox_Leave sets it when
                // the text comes back different.
                bMaxByteLengthTextBoxIsChange = false;
                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else
            {
                // Text that fits needs no overlay, so any old overlay text is cleared and both
                // controls are hidden.
                txtMaxByteLengthSubTextBox.ResetText();
                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }

        /// <summary>
        /// 画面が非アクティブになった時に元のテキストボックスへフォーカスを戻す処理
        /// </summary>
        private void TWND_Deactivate(object sender, EventArgs e)
        {
            // If the window loses activation while the overlay holds focus, focus and a full
            // selection go back to the control named by strLastFocusControl.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)(Controls.Find(strLastFocusControl, true)[0])).SelectAll();
            }
        }
        /// <summary>
        /// コンボボックスにフォーカスが当たる場合の入力を無効にするメソッド
        /// </summary>
        private void Combo_GotFocus(object sender, EventArgs e)
        {
            // Focus entering a control wired to this handler disables btnF2Input. Cbx_GotFocus
            // enables it again, and the right-click menu follows the same state.
            btnF2Input.Enabled = false;
        }
        /// <summary>
        /// コンボボックスからフォーカスが外れた場合に入力を有効にするメソッド
        /// </summary>
        private void Cbx_GotFocus(object sender, EventArgs e)
        {
            btnF2Input.Enabled = true;
        }
        /// <summary>
        /// txtKeyDownイベント発生時に効力する処理（キー押し下げ）
        /// </summary>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            //Enterキーが押し下げられたときはキー入力を抑止する
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key keeps Enter from reaching the control as a keystroke.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// 月カレンダー日付選択
        /// </summary>
        private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Picking a date writes it into whichever date box was last focused.
            SetDateTime();
        }

        /// <summary>
        /// 年度入力用のメソッド
        /// </summary>
        private void SetDateTime()
        {
            // Slashes are removed from the culture's short date string for the selection end
            // before it is converted with the same EDateTypeSura format used elsewhere.
            string strSelectDate = monthCalendar.SelectionEnd.ToShortDateString().Replace("/", string.Empty);

            // Only the date box named in strLastFocusControl receives the value and focus. If
            // neither box matches, the calendar is only hidden.
            if (strLastFocusControl == imMask0.Name)
            {
                imMask0.Text = Common.ConvertToDateTime(strSelectDate, Common.EDateType.EDateTypeSura, "/");
                imMask0.Focus();
            }
            if (strLastFocusControl == imMask1.Name)
            {
                imMask1.Text = Common.ConvertToDateTime(strSelectDate, Common.EDateType.EDateTypeSura, "/");
                imMask1.Focus();
            }
            pnMonthCalendar.Visible = false;
            // bTextChange is cleared after this text is set by code.
            bTextChange = false;
        }

        private void monthCalendar_LostFocus(object sender, EventArgs e)
        {
            // Hides the calendar panel as soon as it loses focus.
            pnMonthCalendar.Visible = false;
        }
        private void lblTotalMoney_TextChanged(object sender, EventArgs e)
        {
            // Fifteen characters is the display limit: 999,999,999,999 (15 characters) is shown,
            // while 1,000,000,000,000 (17) becomes fifteen asterisks. The check uses nTotalMoney,
            // not the label text, so the mask itself passes the same test again.
            string strTotal = string.Format("{0:N0}", nTotalMoney);
            
            if (strTotal.Length > 15)
            {
                lblTotalMoney.Text = @"***************";
            }
        }
        /// <summary>
        /// 入力部分のコンテキストメニュー表示処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click shows the input context menu, whose first item is enabled only while
            // btnF2Input is enabled.
            if (e.Button == MouseButtons.Right)
            {
                if (!btnF2Input.Enabled)
                {
                    cntxtInputRightMenu.Items[0].Enabled = false;
                }
                else
                {
                    cntxtInputRightMenu.Items[0].Enabled = true;
                }
                // The click coordinates come from the input panel but are applied relative to
                // grdInputControls.
                cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
            }
        }
        /// <summary>コンボボックス編集・メニュー選択処理</summary>
        private void Mnu_CbxEdit_Click(object sender, EventArgs e)
        {
            //コンボボックス編集画面起動
            OnTWNDF2();
        }
        /// <summary>取消・メニュー選択処理</summary>
        private void Mnu_Cancel_Click(object sender, EventArgs e)
        {
            //取消ボタンを押す前にEscキー押下フラグを立てる。
            bEscFrameInput = true;
            // The escape flag is set before the click, so if Combo0_Leave runs on the focus change
            // it skips the dialog and clears the flag.
            btnF11Input.PerformClick();
        }
        /// <summary>終了・メニュー選択処理</summary>
        private void Mnu_End_Click(object sender, EventArgs e)
        {
            btnF12Input.PerformClick();
        }
        #region ControlEvents
        /// <summary>ヘルプボタンを押したときの処理</summary>
        private void btnF1Disp_Click(object sender, EventArgs e)
        {
            // With the input panel hidden, focus goes to the grid before the help file is opened.
            if (!pnInputFrame.Visible)
            {
                grdTWND.Focus();
            }
            Common.LoadHelpFile(this, @"N\N010-17Dlg.htm");
        }
        #endregion
    }
}
