/*
 * Keeps the grid grdTWND in step with lstData and the input controls. Each record is drawn as a
 * pair of grid rows: record n sits on rows 2n and 2n+1, so a grid row index is halved to find its
 * record. The scroll and resize handlers move an odd first visible row back by one, so a pair is
 * not split at the top. The right-click menu is built from the record count and the F5, F6 and F11
 * button captions. The paste, move, delete, insert and update helpers add, remove or rewrite two
 * grid rows at a time and share nGrdRowIdx as the current grid row, while the update helper also
 * keeps nTotalMoney and its label.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;
using AccOpt8DAL;

namespace AccOpt8Main
{
    /// <summary>
    /// 取引支出（ソート作業画面）
    /// </summary>
    public partial class F19TWND : System.Windows.Forms.Form
    {
        #region エラー時の制御

        /// <summary>
        /// 「集計表」の右クリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            // Stores the clicked grid row in the shared nGrdRowIdx for any mouse button, not just
            // the right one. Halving it gives the record index, so grid row 5 belongs to record 2.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.ClearSelection();
            int nDataRow = nGrdRowIdx / 2;
            if (e.Button == MouseButtons.Right)
            {
                //　右クリックメニュー表示モード設定
                if (lstData.Count == 0)
                {
                    //　データがありませんとき 
                    //（未登録＋新規表示）
                    Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                }
                else if (nDataRow < lstData.Count)
                {
                    //　行が選択されてないとき 
                    //（消去＋コピー＋移動＋貼り付け＋挿入＋未登録１＋未登録２＋前頁へ＋次頁へ＋ソート実行）
                    Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);

                    // The F5 and F6 captions act as state here. When either reads 貼り付け, a second
                    // mask call follows SelectUnMaskMode, and F5 is tested first, so it wins if
                    // both match.
                    if (btnF5Disp.Text == "貼り付け")
                    {
                        //　コピー行あるとき（＋コピー）
                        Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    }
                    else if (btnF6Disp.Text == "貼り付け")
                    {
                        //　移動行あるとき（＋移動）
                        Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    }
                }
                else
                {
                    // Reached when nDataRow is at or past lstData.Count, i.e. a click on the grid
                    // rows after the last record. Whether a copy or move caption is showing picks
                    // between the two masks.
                    if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け")
                    {
                        //　行が選択されないとき 
                        // コピー・移動ないとき（全部＋貼り付け＋挿入）
                        Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                    }
                    else
                    {
                        // コピー・移動あるとき 
                        // （全部単独）
                        Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                    }
                }

                // Checked after every branch above, so the sort-reset mask is applied on top of
                // whichever mode was chosen whenever the F11 caption reads 元に戻す.
                if (btnF11Disp.Text == "元に戻す")
                {
                    //　Shiftキーモード（＋元へ単独）
                    Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);
                }

                // The menu opens at the click point relative to the grid, and only for the right
                // button, while the row bookkeeping above runs for any click.
                cntxtGridRightMenu.Show(grdTWND, e.X, e.Y);
            }
        }

        /// <summary>
        /// 「集計表」の行線　同期調整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTWNDRowLine_Scroll(object sender, ScrollEventArgs e)
        {
            // Only vertical moves are snapped. An odd target is pushed one further in the
            // direction of travel, so scrolling lands on the first row of a pair: 1 to 3 becomes
            // 4, and 4 to 3 becomes 2.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                //　解読行 <----------
                if (e.NewValue % 2 != 0)
                {
                    if (e.NewValue > e.OldValue)
                    {
                        //　スクロール・バーの可動が「下」とき　<----------
                        e.NewValue += 1;
                    }
                    else
                    {
                        //　スクロール・バーの可動が「上」とき　<----------
                        e.NewValue -= 1;
                    }
                }
            }
            // Apart from the event values, if the grid's first visible row is still odd it is
            // moved back by one to the pair's first row. Row 0 needs no check because it is
            // already even.
            if (grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0)
            {
                //　先頭行を解読行　<----------
                //　画面表示内容の２行目を表示（綺麗に見せる）　<----------
                grdTWND.FirstDisplayedScrollingRowIndex -= 1;
            }
        }

        /// <summary>
        /// 「集計表」のスクロールバー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            // データ1行以上のなるときのみマウスホイールを起動する
            if (((DataGridView)sender).RowCount > 1)
            {
                // Each notch moves exactly one grid row, half a record. Upward moves happen only
                // while the first visible row is above 0, and downward moves have no bound check
                // here. Marking the event handled below stops the grid's own wheel scrolling from
                // also running.
                if (e.Delta > 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0)
                {
                    //　マウスホイールを上方回転時（第一行<>０場合のみ順方回転有効にする）
                    ((DataGridView)sender).FirstDisplayedScrollingRowIndex -= 1;
                }
                else if (e.Delta < 0)
                {
                    //　マウスホイールの下方回転時
                    ((DataGridView)sender).FirstDisplayedScrollingRowIndex += 1;
                }

                // 本操作を完了
                ((HandledMouseEventArgs)e).Handled = true;
            }
        }

        /// <summary>
        /// フォームのリサイズ時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWND_Resize(object sender, EventArgs e)
        {
            // Same odd-row correction as in the scroll handler, applied because resizing can
            // change which row is shown first.
            if (grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0)
            {
                grdTWND.FirstDisplayedScrollingRowIndex -= 1;
            }

            // Both layouts use the same split with integer division: columns 0 to 3 get 15% each
            // and column 4 gets 20%. Column 5 takes the rest, so the widths add up to the grid
            // width. For a width of 999 that gives 149, 149, 149, 149, 199 and 999 - 795 = 204.
            if (bR60301Format)
            {
                // 9902.890.1820 R6.4.16仕様変更（R6.3.1改正型様式、消費税対応）
                grdTWND.Columns[0].Width = grdTWND.Width * 15 / 100;            //種別
                grdTWND.Columns[1].Width = grdTWND.Width * 15 / 100;            //番号
                grdTWND.Columns[2].Width = grdTWND.Width * 15 / 100;            //項目
                grdTWND.Columns[3].Width = grdTWND.Width * 15 / 100;            //期間自
                grdTWND.Columns[4].Width = grdTWND.Width * 20 / 100;            //期間至
                grdTWND.Columns[5].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width - 0; //摘要
            }
            else
            {
                grdTWND.Columns[0].Width = grdTWND.Width * 15 / 100;            //種別
                grdTWND.Columns[1].Width = grdTWND.Width * 15 / 100;            //番号
                grdTWND.Columns[2].Width = grdTWND.Width * 15 / 100;            //項目
                grdTWND.Columns[3].Width = grdTWND.Width * 15 / 100;            //期間自
                grdTWND.Columns[4].Width = grdTWND.Width * 20 / 100;            //期間至
                grdTWND.Columns[5].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width; //摘要  <----------
            }

            //　入力ファンクションバーと入力フレームのサイズに調整している。
            InputControls_SizeChange();
        }

        /// <summary>
        /// 「集計表」のペースト
        /// </summary>
        /// <param name="objData"></param>
        /// <param name="nCurRow"></param>
        /// <param name="n014Result"></param>
        private void GridPasteDataOfCopyRow(F19T objData, int nCurRow, int n014Result)
        {
            // n014Result 0 places the copy above nCurRow and 1 places it below, as the insert step
            // further down shows, and GetNewLineNo gets -1 or 1 to match. Any other value leaves
            // nLineNo at 0 and inserts nothing.
            int nLineNo = 0;
            if (n014Result == 0)
            {
                nLineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                nLineNo = GetNewLineNo(1, nCurRow);
            }

            //　仕訳順変更チェック　<-------------------------
            if (nCurRow == 0 || nCurRow == lstData.Count - 1)
            {
                // At the first or last record the computed number is used as is. These ends are
                // also where the neighbour test below would index outside lstData.
                objData.F19T_LineNo = nLineNo;
            }
            else if ((nLineNo == lstData[nCurRow - 1].F19T_LineNo || nLineNo == lstData[nCurRow].F19T_LineNo) ||
                     nLineNo == lstData[nCurRow + 1].F19T_LineNo)
            {
                // A number equal to the previous, current or next record's line number is not
                // distinct among the neighbours, so 0 is stored instead. With neighbours 10, 20
                // and 30, a computed 20 becomes 0, while 15 is kept.
                objData.F19T_LineNo = 0;
            }
            else
            {
                objData.F19T_LineNo = nLineNo;
            }

            //　行挿入表示　<-------------------------
            if (n014Result == 0)
            {
                // For 0 the new pair goes in at nCurRow and pushes the current record down.
                // nGrdRowIdx is not changed, so if it held the current record's first row it now
                // addresses the inserted pair.
                InsertGridNewRow(nCurRow);
                AddGrdNewRowData(objData, nCurRow);
            }
            else if (n014Result == 1)
            {
                InsertGridNewRow(nCurRow + 1); 
                AddGrdNewRowData(objData, nCurRow + 1);
                // For 1 the pair goes in after the current record, so the row to select moves two
                // grid rows down from the current row, onto the inserted record.
                nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
            }

            //　集計表の一行をクリックする　<-------------------------
            grdTWND.ClearSelection();
            // The selection handler is invoked directly with null event args after the selection
            // is cleared, and then CurrentCell moves to column 0 of row nGrdRowIdx.
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];    //　入力項目は左から
        }

        /// <summary>
        /// 「集計表」の行の移動
        /// </summary>
        /// <param name="objData"></param>
        /// <param name="nCurRow"></param>
        /// <param name="n014Result"></param>
        private void GridPasteDataOfMoveRow(F19T objData, int nCurRow, int n014Result)
        {
            //　仕訳順変更チェック ＋ 行挿入表示　<-------------------------
            if (n014Result == 0)
            {
                // The line number is set before any grid change, with the same -1/1 direction as
                // in the copy path but without the neighbour check.
                objData.F19T_LineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                objData.F19T_LineNo = GetNewLineNo(1, nCurRow);
            }

            // A target above the source row nCopyOrMoveRow uses the indices directly, as a copy
            // paste does, including the two-row shift of nGrdRowIdx for a paste below.
            if (nCurRow < nCopyOrMoveRow)
            {
                //　仕訳順変更チェック <- 行挿入表示　<-------------------------
                if (n014Result == 0)
                {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRowData(objData, nCurRow);
                }
                else if (n014Result == 1)
                {
                    InsertGridNewRow(nCurRow + 1);
                    AddGrdNewRowData(objData, nCurRow + 1);
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
                }
            }
            // A target below the source uses indices one smaller: above nCurRow inserts at nCurRow
            // - 1 and below inserts at nCurRow, and nGrdRowIdx is not shifted. When nCurRow equals
            // nCopyOrMoveRow neither block inserts anything, and only the reselection below runs.
            if (nCurRow > nCopyOrMoveRow)
            {
                //　仕訳順変更チェック ＋ 行挿入表示　<-------------------------
                if (n014Result == 0)
                {
                    InsertGridNewRow(nCurRow - 1);
                    AddGrdNewRowData(objData, nCurRow - 1);
                }
                else if (n014Result == 1)
                {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRowData(objData, nCurRow);
                }
            }

            //　集計表の一行をクリックする　<-------------------------
            grdTWND.ClearSelection();
            // Reselects grid row nGrdRowIdx the same way as after a copy paste.
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];    //　入力項目は左から
        }

        /// <summary>
        /// 「集計表」のグリッド削除
        /// </summary>
        /// <param name="nCurIdx"></param>
        private void DeleteGridData(int nCurIdx)
        {
            // A negative index is clamped to the first record.
            if (nCurIdx < 0)
            {
                nCurIdx = 0;
            }

            //　集計表の分類キーオブジェクトの削除する　<-------------------------
            //　【元に戻すボタン】が表示される場合、取引選択ボタン（取引支出）　<-------------------------
            if (!btnF11Input.Focused && strLastFocusButton != btnF7Disp.Name)
            {
                // The stored row, keyed by KDAT number, UtiwakeID and line number, is deleted
                // through the BLL only when btnF11Input has no focus and strLastFocusButton is not
                // btnF7Disp's name. Otherwise only the grid rows go. lstData itself is not changed
                // here.
                AccOpt8BLL.F19T_BLL.DeleteByLineNo(lstData[nCurIdx].F19T_KDAT_No, lstData[nCurIdx].F19T_KUIT_UtiwakeID, lstData[nCurIdx].F19T_LineNo);
            }

            //　集計表の一行の削除表示
            // 削除中は選択変更で消える行を選び直さない（Mono は選択中のまま削除した行を選択一覧に残す）
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            // Removing twice at the same index deletes both rows of the record, because the second
            // row shifts up into the freed slot. For record 3, grid rows 6 and 7 are removed.
            for (int i = 0; i < 2; i++)
            {
                grdTWND.Rows.RemoveAt(nCurIdx * 2);
            }
            // The handler is reattached only after both rows are gone, so nothing reacts between
            // the two removals.
            grdTWND.SelectionChanged += grdTWND_SelectionChanged;
        }

        /// <summary>
        /// 「現在行」の入力データ配置
        /// </summary>
        /// <param name="nCurRow"></param>
        private void SetCurRowInputData(int nCurRow)
        {
            // An index at or past lstData.Count means the row after the last record, which gets
            // the initial input values instead.
            if (nCurRow < lstData.Count)
            {
                //　入力項目左 <-- 「種別」　<-------------------------
                Combo0.Focus();

                //　種別　<-------------------------
                if (string.IsNullOrEmpty(lstData[nCurRow].F19T_Kind))
                {
                    // An empty kind selects the first combo entry and leaves strCurrentCbxKindData
                    // and strLastCbxKindData as they were.
                    Combo0.SelectedIndex = 0;
                }
                else
                {
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F19T_Kind);
                    // If FindStringExact returns -1 for the stored kind, the DataSource is rebuilt
                    // with Common.InsertOldCbxData from nCbxKindID and that kind. The
                    // second-to-last entry of the rebuilt list is then selected.
                    if (Combo0.SelectedIndex == -1)
                    {
                        Combo0.DataSource = Common.InsertOldCbxData(nCbxKindID, lstData[nCurRow].F19T_Kind);
                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }
                    // Both kind trackers are set to the stored value, so they are equal right
                    // after loading.
                    strCurrentCbxKindData = lstData[nCurRow].F19T_Kind;
                    strLastCbxKindData = lstData[nCurRow].F19T_Kind;
                }

                //　期間自　<-------------------------
                imMask0.Text = Common.ConvertToDateTime(lstData[nCurRow].F19T_K_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                // Each date is converted from its stored value with EDateTypeSura and '/' as the
                // separator, and the caret goes to the start of each mask.
                imMask0.SelectionStart = 0;

                //　期間至　<-------------------------
                imMask1.Text = Common.ConvertToDateTime(lstData[nCurRow].F19T_K_End.ToString(), Common.EDateType.EDateTypeSura, "/");
                imMask1.SelectionStart = 0;

                //　支給日自　<-------------------------
                imMask2.Text = Common.ConvertToDateTime(lstData[nCurRow].F19T_P_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                imMask2.SelectionStart = 0;

                //　支給日至　<-------------------------
                imMask3.Text = Common.ConvertToDateTime(lstData[nCurRow].F19T_P_End1.ToString(), Common.EDateType.EDateTypeSura, "/");
                imMask3.SelectionStart = 0;

                //　金額　<-------------------------
                cTxtMoney.Text = lstData[nCurRow].F19T_Money.ToString();

                // 9902.890.1820 R6.4.16仕様変更（R6.3.1改正型様式、消費税対応）
                //　対象番号　<-------------------------
                if (bR60301Format)
                {
                    // The target number is filled only in the R6.3.1 layout, and imText3 is
                    // otherwise left as it was. For all text fields, an empty value becomes null
                    // and any other value loses its trailing spaces.
                    imText3.Text = string.IsNullOrEmpty(lstData[nCurRow].F19T_Number) == true ? null : lstData[nCurRow].F19T_Number.TrimEnd();
                }

                //　項目　<-------------------------
                imText0.Text = string.IsNullOrEmpty(lstData[nCurRow].F19T_Name) == true ? null : lstData[nCurRow].F19T_Name.TrimEnd();

                //　支給条件　<-------------------------
                imText1.Text = string.IsNullOrEmpty(lstData[nCurRow].F19T_Address) == true ? null : lstData[nCurRow].F19T_Address.TrimEnd();

                //　摘要　<-------------------------
                imText2.Text = string.IsNullOrEmpty(lstData[nCurRow].F19T_Tekiyo) == true ? null : lstData[nCurRow].F19T_Tekiyo.TrimEnd();
            }
            else
            {
                //　最新行の場合、初期アドレスの配置　<-------------------------
                InitInputData();
            }
        }

        /// <summary>
        /// 「集計表」の行データ更新
        /// </summary>
        /// <param name="objF19T"></param>
        private void UpdateGridCurRowData(F19T objF19T)
        {
            DataGridViewTextBoxCellEx objTemp = new DataGridViewTextBoxCellEx();

            //　奇数行の場合、偶数の配置　<------------ 偶数<>奇数
            if (nGrdRowIdx % 2 == 1)
            {
                // Either row of a pair can be current, so an odd index moves to the pair's first
                // row: 5 becomes 4, and record 2 is updated. The changed nGrdRowIdx stays in place
                // after the method returns.
                nGrdRowIdx -= 1;
            }

            int nDataRow = nGrdRowIdx / 2;

            //　合計欄の計算　<------------------------------------
            nTotalMoney -= lstData[nDataRow].F19T_Money;

            //　集計表の一行目の「現在行」データ配置　<------------------------------------
            if (bR60301Format)
            {
                // 9902.890.1820 R6.4.16仕様変更（R6.3.1改正型様式、消費税対応）
                //　種別　<------------------------------------
                grdTWND.Rows[nGrdRowIdx].Cells[0].Value = objF19T.F19T_Kind.ToString();
                grdTWND.Rows[nGrdRowIdx].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                //　対象番号　<------------------------------------
                grdTWND.Rows[nGrdRowIdx].Cells[1].Value = objF19T.F19T_Number.ToString();
                grdTWND.Rows[nGrdRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                //　項目　<------------------------------------
                objTemp = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[2];
                objTemp.Value = objF19T.F19T_Name.ToString();
                // In the R6.3.1 layout, kind and number take one column each, while name and
                // payment condition each span two columns of the first row.
                objTemp.ColumnSpan = 2;
                objTemp.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                //　支給条件　<------------------------------------
                objTemp = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[4];
                objTemp.Value = objF19T.F19T_Address.ToString();
                objTemp.ColumnSpan = 2;
                objTemp.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                //　期間自　<------------------------------------
                string strData = Common.ConvertToDateTime(objF19T.F19T_K_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                // The converted date loses its last three characters before display, and a string
                // of three characters or fewer is shown unchanged. The same trim is repeated for
                // all four dates.
                if (strData.Length > 3)
                {
                    strData = strData.Remove(strData.Length - 3, 3);
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Value = strData;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);

                //　期間至　<------------------------------------
                strData = Common.ConvertToDateTime(objF19T.F19T_K_End.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strData.Length > 3)
                {
                    strData = strData.Remove(strData.Length - 3, 3);
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Value = strData;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);

                //　支給日自　<------------------------------------
                strData = Common.ConvertToDateTime(objF19T.F19T_P_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strData.Length > 3)
                {
                    strData = strData.Remove(strData.Length - 3, 3);
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = strData;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);

                //　支給日至　<------------------------------------
                strData = Common.ConvertToDateTime(objF19T.F19T_P_End1.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strData.Length > 3)
                {
                    strData = strData.Remove(strData.Length - 3, 3);
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = strData;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);

                // 9902.890.1820 R6.4.16仕様変更（R6.3.1改正型様式、消費税対応）
                //　金額　<------------------------------------
                if (objF19T.F19T_Money != 0)
                {
                    // A zero amount leaves the cell blank rather than showing 0. Other amounts use
                    // N0, whole numbers with group separators, right aligned.
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Format("{0:N0}", objF19T.F19T_Money);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Empty;
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);

                //　摘要　<------------------------------------
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Value = objF19T.F19T_Tekiyo;
            }
            else
            {
                //　種別　<------------------------------------
                objTemp = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[0];
                objTemp.Value = objF19T.F19T_Kind.ToString();
                // The older layout has no number column, so the kind cell spans columns 0 and 1
                // instead.
                objTemp.ColumnSpan = 2;
                objTemp.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                //　項目　<------------------------------------
                objTemp = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[2];
                objTemp.Value = objF19T.F19T_Name.ToString();                
                objTemp.ColumnSpan = 2;    
                objTemp.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;           

                //　支給条件　<------------------------------------
                objTemp = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[4];
                objTemp.Value = objF19T.F19T_Address.ToString();                
                objTemp.ColumnSpan = 2;      
                objTemp.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;         

                //　期間自　<------------------------------------
                string strData = Common.ConvertToDateTime(objF19T.F19T_K_Start.ToString(), Common.EDateType.EDateTypeSura, "/");               
                // The second row gets the same content and formatting as in the R6.3.1 branch.
                if (strData.Length > 3)
                {
                    strData = strData.Remove(strData.Length - 3, 3);
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Value = strData;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);

                //　期間至　<------------------------------------
                strData = Common.ConvertToDateTime(objF19T.F19T_K_End.ToString(), Common.EDateType.EDateTypeSura, "/"); 
                if (strData.Length > 3)
                {
                    strData = strData.Remove(strData.Length - 3, 3);
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Value = strData;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);

                //　支給日自　<------------------------------------
                strData = Common.ConvertToDateTime(objF19T.F19T_P_Start.ToString(), Common.EDateType.EDateTypeSura, "/");  
                if (strData.Length > 3)
                {
                    strData = strData.Remove(strData.Length - 3, 3);
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = strData;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);

                //　支給日至　<------------------------------------
                strData = Common.ConvertToDateTime(objF19T.F19T_P_End1.ToString(), Common.EDateType.EDateTypeSura, "/"); 
                if (strData.Length > 3)
                {
                    strData = strData.Remove(strData.Length - 3, 3);
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = strData;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);

                //　金額　<------------------------------------
                if (objF19T.F19T_Money != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Format("{0:N0}", objF19T.F19T_Money);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Empty;
                }

                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);

                //　摘要　<------------------------------------
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Value = objF19T.F19T_Tekiyo;
            }

            //　初期化を終了する　<------------------------------------
            DGVEnhancer.EndInit(grdTWND);

            //　再描画を有効に戻す　<------------------------------------
            DGVEnhancer.SetRedraw(grdTWND, true);


            objTemp.Dispose();

            //　リストを再度に設定　<-----------------------
            lstData[nDataRow] = objF19T;

            //　合計欄の設定　<-----------------------
            nTotalMoney += objF19T.F19T_Money;
            // Order matters: the old amount was subtracted before lstData[nDataRow] was replaced,
            // and the new one is added after. A total of 10,000 with an old amount of 1,000 and a
            // new one of 1,500 goes to 9,000 and then 10,500, shown with group separators.
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);

            //　ファンクションバーを表示モードにする　<-----------------------
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

        }

        /// <summary>
        /// 「集計表」の行挿入表示
        /// </summary>
        /// <param name="nNewRow"></param>
        private void InsertGridNewRow(int nNewRow)
        {
            // A record index equal to lstData.Count means the end of the list, so the two rows are
            // appended with default settings. Any other index inserts before record nNewRow.
            if (nNewRow == lstData.Count)
            {
                //　新規行の場合、集計表がデータ全部用されると、仕訳順のNoが足りなく出現する可能性がある　<----------
                for (int i = 0; i < 2; i++)
                {
                    grdTWND.Rows.Add();
                }
            }
            else
            {
                for (int i = 0; i < 2; i++)
                {
                    // Inserted rows get the system font height plus 6, whereas appended rows keep
                    // the grid's default height.
                    DataGridViewRow objNewRow = new System.Windows.Forms.DataGridViewRow();

                    //　解読行の場合、高さには調整する　<------------------------------------------
                    objNewRow.Height = ADX8Dlg.objSysFont.Height + 6;

                    // Both rows go in at the same index nNewRow * 2, the second pushing the first
                    // down, so the pair lands where record nNewRow began. For nNewRow 2 they take
                    // grid rows 4 and 5, and the old record moves to 6 and 7.
                    grdTWND.Rows.Insert(nNewRow * 2, objNewRow);
                }

            }

            //　新規行設定の内容　<--------------------
            SetGridNewRow(nNewRow);
        }

        #endregion
    }
}
