/*
 * Helper members of the F15TWND form. The first computes an F15T_LineNo sort number for a row
 * being inserted, updated or added in lstData, placing it between neighbouring numbers or 100 past
 * the end. The grid's key handler turns PageUp, PageDown, Ctrl+Up and Ctrl+Down into a jump of
 * several display rows, using the shared bUpDownPage flag and nJumpGrdRowIdx. The message and
 * command-key overrides move focus out of txtMaxByteLengthSubTextBox back to the control named by
 * strLastFocusControl. The remaining handlers close context menus when the item for a key is
 * disabled, cap the window size to the screen's working area and detach the grid handler on
 * dispose.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using PelteTo;

namespace AccOpt8Main
{
    public partial class F15TWND : Form
    {
        #region 汎用メソッド：F15TWND画面の行 INSERT(UPDATE、ADD) 位置（LineNo）算出処理
        /// <summary>
        /// INSERT(UPDATE、ADD) 位置（LineNo）算出処理
        /// </summary>
        /// <param name="nNewLinePos">挿入位置：前・後・末</param>
        /// <param name="nCurLine">現在の行（挿入、更新、追加を行った行）</param>
        /// <returns></returns>
        private int GetNewLineNo(int nNewLinePos, int nCurLine)
        {
            // Stays 0 and is returned unchanged when nNewLinePos is not -1, 1 or 0.
            int nNewLineNo = 0;

            //'***直前（前：-1、末尾：0となるケースは追加以外ないが、ロジック上可能性は捨てられないため対応する）***
            if (nCurLine < 0)
            {
                // Clamps a negative row index to 0, so the branches below only see an index of 0
                // or more.
                nCurLine = 0;
            }
            else//'***初めからあるものは、現在の行以下となるケースが存在（対象データは削除されているため）***
            {
                if (nCurLine > lstData.Count)
                {
                    // Clamps an index past the end to lstData.Count, so the largest index the
                    // branches below see is Count.
                    nCurLine = lstData.Count;
                }
            }

            // -1 places the row before nCurLine, 1 places it after (update/add), and 0 places it
            // at the end. Numbers between two rows come from the integer average of their LineNo
            // values, so the new row sorts between them: neighbours 200 and 300 give 250.
            switch (nNewLinePos)
	        {
                case -1://挿入
                    //'***挿入データ（Index）***
                    if (nCurLine <= 0)//'***【挿入位置の調整：そのバリエーションのため不要】***---'初めの行
                    {
                        // At the top, half the first row's number places the new row before it: a
                        // first row of 100 gives 50. This branch and the others read lstData[0],
                        // so lstData must hold at least one row.
                        nNewLineNo = lstData[0].F15T_LineNo / 2;
                    }
                    else 
                    {
                        if (lstData.Count == 1)
                        {
                            nNewLineNo = lstData[0].F15T_LineNo / 2;
                        }
                        else//'***２行目以降***
                        {
                            // nCurLine equals Count only after the clamp above. Averaging the last
                            // two rows places the new row before the last one: with rows 100, 200
                            // and 300, (300 + 200) / 2 = 250.
                            if (nCurLine == lstData.Count)//'---末尾書式の場合に有り
                            {
                                //'***対象の行と前数２行の平均***
                                nNewLineNo = (lstData[nCurLine - 1].F15T_LineNo + lstData[ nCurLine - 2].F15T_LineNo) / 2;
                            }
                            else//'***２行目以降はこちら***
                            {
                                //'***対象の行と前行の平均***
                                nNewLineNo = (lstData[nCurLine].F15T_LineNo + lstData[nCurLine - 1].F15T_LineNo) / 2;
                            }
                        }
                    }
                    break;
	            // Taken when nCurLine is on the last row or beyond. When the last focused button
	            // is btnF7Disp and the input function bar is visible, the number falls between the
	            // last two rows. Otherwise it is 100 past the last row: a last row of 300 gives
	            // 400.
	            case 1://UPDATE、ADD
                    //'***挿入データ（Index）***
                    if (nCurLine >= lstData.Count - 1)//'***【挿入位置の調整：初めの行と重複をさける】***--末尾の行　※末尾ボタン
                    {
                        //'***追加時は末尾書式(ctlFileTbl...Format_End)か末尾ボタン(btn...#_End)とならなければ、__CherckData()で、書式に変わるはずなので、実質的に、追加では末尾ボタン(btn...#_End)とならない***
                        if(strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible == true)//'---Formatが、ctlFileTbl...Format_Endならこちら
                        {
                            //'***対象の行と前行の平均***
                            nNewLineNo = (lstData[lstData.Count - 1].F15T_LineNo + lstData[lstData.Count - 2].F15T_LineNo) / 2;
                        }
                        else//'***末尾ボタン(..._End)なら、こちら***
                        {
                            //'***末尾の行＋１００***
                            nNewLineNo = lstData[lstData.Count - 1].F15T_LineNo + 100;
                        }
                    }
                    else //'***２行目以降***
                    {
                        if (lstData.Count == 1)
                        {
                            //'***先頭の行＋１００***
                            nNewLineNo = lstData[0].F15T_LineNo + 100;
                        }
                        else
                        {
                            //'***対象の行、文書の書式、押したボタンの種類***
                            //'*現在の行、末尾の書式、末尾のボタン：前行*なら、前行***
                            //'*現在の行、末尾の書式、"上記以外（末尾ボタン）こちら***
                            if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible == true)
                            {
                                //'***対象の行と前行の平均***
                                nNewLineNo = (lstData[nCurLine - 1].F15T_LineNo + lstData[nCurLine].F15T_LineNo) / 2;
                            }
                            else
                            {
                                //'***対象の行と次行の平均***
                                nNewLineNo = (lstData[nCurLine].F15T_LineNo + lstData[nCurLine + 1].F15T_LineNo) / 2;
                            }
                        }
                    }
                    break;
		        // End position: an index of 0 or less restarts numbering at 100. Otherwise the
		        // number is 100 past the last row, so rows 100, 200 and 300 give 400.
		        case 0:
                    //'***挿入データ（Index）***
                    if (nCurLine <= 0)//'***【挿入位置の調整：初めての行と重複をさける】***
                    {
                        nNewLineNo = 100;
                    }
                    else 
                    {
                        //'***末尾の行＋１００***
                        nNewLineNo = lstData[lstData.Count - 1].F15T_LineNo + 100;
                    }
                    break;
            }

            // Callers get 0 only when nNewLinePos matched no case.
            return nNewLineNo;
        }
        #endregion

        #region 汎用メソッド：ボタンの描画処理
        /// <summary>
        /// ボタンの描画処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            //ボタンの表示スタイルの設定
            Common.ButtonPaint(e, (Button)sender);

        }
        #endregion

        #region 汎用メソッド：グリッドの特定の行をPageUp、PageDownキーとCtrlを押している時Upキー、Downキーを押した場合の処理（スクロールしないで処理）
        /// <summary>
        /// グリッドの特定の行をPageUp、PageDownキーとCtrlを押している時Upキー、Downキーを押した場合の処理（スクロールしないで処理）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            //'***表示するデータ数取得***
            int nDispDataCount = Common.GetNumRowFullDisplay(grdTWND.Height - grdTWND.ColumnHeadersHeight, grdTWND.RowTemplate.Height * 2);

            //'***表示するデータ数***
            nDispDataCount = nDispDataCount - 1;//--列ヘッダーのデータ行を一つ上に突き上げる 


            // nDispDataCount counts the fully visible data items, with each item two template rows
            // tall, less one. The jump targets move nDispDataCount * 2 grid rows and are clamped
            // to 0..RowCount-1. Example: room for 6 items gives 5, a jump of 10 rows, so PageUp on
            // row 4 targets max(0, 4 - 10) = 0. SelectedRows[0] requires a selected row.
            int nCurRow = grdTWND.SelectedRows[0].Index;

            //'***下スクロール***
            int nMaxRow = Math.Min(grdTWND.RowCount - 1, nCurRow + nDispDataCount * 2);//--末端の行を指定--現在位置から表示データ数分後の位置
            //'***上スクロール***
            int nMinRow = Math.Max(0, nCurRow - nDispDataCount * 2);//--最初の行を指定　--現在位置から表示データ数分前の位置


            // PageUp and Ctrl+Up run the same steps toward nMinRow, and PageDown and Ctrl+Down run
            // them toward nMaxRow. Up and Down without Ctrl, and all other keys, are left to the
            // grid's normal handling.
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    // bUpDownPage is shared form state. It is raised only while the selection is
                    // rebuilt and scrolled by code, then lowered at the end of the case.
                    bUpDownPage = true;

                    // Keeps the jump target in the form field nJumpGrdRowIdx.
                    nJumpGrdRowIdx = nMinRow;//--選択行取得用に使う

                    // Clearing first means that after SetSelectedRow only the rows it selects
                    // remain selected. The checks below read SelectedRows[0] and [1], so two
                    // selected rows are expected.
                    grdTWND.ClearSelection();//--以前選択されていた行をクリア
                    this.SetSelectedRow(nMinRow);

                    // Scrolls only when either selected row is not fully shown. SelectedRows is
                    // not guaranteed to be in ascending order, so the smaller index becomes the
                    // first displayed row and both rows show from the top.
                    if ((Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) == false || Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index) == false))
                    {
                        if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        else
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
                        }
                    }
                    bUpDownPage = false;

                    // The current cell goes to column 0 of the row in the field nGrdRowIdx, not
                    // directly to the computed target.
                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];//--**キー押下後、選択行の最初のセルにカーソルを持ってくることに対応**
                    // Marks the key handled, so the grid does not apply its own page or row move
                    // on top of the jump.
                    e.SuppressKeyPress = true;//'---bug対応***フォーカス違いでデータが同じでも，エラーになるのを防ぐ為入れた***
                    break;
                case Keys.PageDown:
                    bUpDownPage = true;

                    nJumpGrdRowIdx = nMaxRow;//--選択行取得用に使う

                    grdTWND.ClearSelection();//--以前選択されていた行をクリア
                    this.SetSelectedRow(nMaxRow);

                    if ((Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) == false || Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index) == false))
                    {
                        if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        else
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
                        }
                    }
                    bUpDownPage = false;

                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];//--**キー押下後、選択行の最初のセルにカーソルを持ってくることに対応**
                    e.SuppressKeyPress = true;//'---bug対応***フォーカス違いでデータが同じでも，エラーになるのを防ぐ為入れた***
                    break;



                // Without Ctrl, Up falls through untouched and the grid moves one row as usual.
                case Keys.Up:
                    if (e.Control == true)//--Ctrl押下時
                    {
                        bUpDownPage = true;

                        nJumpGrdRowIdx = nMinRow;//--選択行取得用に使う

                        grdTWND.ClearSelection();//--以前選択されていた行をクリア
                        this.SetSelectedRow(nMinRow);

                        if ((Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) == false || Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index) == false))
                        {
                            if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
                            {
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                            }
                            else
                            {
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
                            }
                        }
                        bUpDownPage = false;

                        grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];//--**キー押下後、選択行の最初のセルにカーソルを持ってくることに対応**
                        e.SuppressKeyPress = true;//'---bug対応***フォーカス違いでデータが同じでも，エラーになるのを防ぐ為入れた***
                       
                    }

                    break;
                // Mirrors the Ctrl+Up case but moves toward nMaxRow.
                case Keys.Down:
                    if (e.Control == true)//--Ctrl押下時
                    {
                        bUpDownPage = true;

                        nJumpGrdRowIdx = nMaxRow;//--選択行取得用に使う

                        grdTWND.ClearSelection();//--以前選択されていた行をクリア
                        this.SetSelectedRow(nMaxRow);

                        if ((Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) == false || Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index) == false))
                        {
                            if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
                            {
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                            }
                            else
                            {
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
                            }
                        }
                        bUpDownPage = false;

                        grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];//--**キー押下後、選択行の最初のセルにカーソルを持ってくることに対応**
                        e.SuppressKeyPress = true;//'---bug対応***フォーカス違いでデータが同じでも，エラーになるのを防ぐ為入れた***

                    }
                    break;
                default:
                    break;
            }

        }
        #endregion

        #region 汎用メソッド：MaxByteLength属性持っているTextBox（MaxByteLengthTextBox）の移動使用を操作可能にしているので、親画面でFormが非Formが、「他場所クリック」、ESCキー」、「Tabキー」、「Shift+Tabキー」処理を無効化する
        /// <summary>
        /// MaxByteLength属性持っているTextBox（MaxByteLengthTextBox）の移動使用を操作可能にしているので、親画面でFormが非FormがWMのマウスDown、マウスクリック処理を無効化する
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Catches a left button press on the client area or the frame, and a WM_PARENTNOTIFY
            // that reports a child control's left button press, so clicks on child controls are
            // seen here too.
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN || (m.Msg == WM_PARENTNOTIFY && (int)m.WParam == WM_LBUTTONDOWN))
            {  
                // Acts only when the cursor, converted to the sub text box's coordinates, lies
                // outside it and the sub box has focus. Controls.Find searches child controls
                // recursively by name and [0] takes the first match. The cast requires that
                // control to be a MaxByteLengthTextBox.
                if (txtMaxByteLengthSubTextBox.ClientRectangle.Contains(txtMaxByteLengthSubTextBox.PointToClient(System.Windows.Forms.Cursor.Position)) == false)
                {
                    //'*** MaxByteLengthTextBox外で他のコントロールをクリックするとエラーで終了を念のため防ぐ処理***
                    if (txtMaxByteLengthSubTextBox.Focused == true)
                    {

                        //'***文字列だけでコントロールを特定する方法を取得***
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();//--コンボボックスの処理でも使用できる
                        ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                    }
                }
                

            }
            // Always forwarded, so the click still takes effect after focus has been moved back.
            base.WndProc(ref m);
        }
        #endregion

        #region 汎用メソッド：MaxByteLength属性持っているTextBox（MaxByteLengthTextBox）の移動使用を操作可能にしているので、親画面でFormが非FormがキーDownで取得できない「Escキー」、「Tabキー」、「Shift+Tabキー」処理を無効化する
        /// <summary>
        /// MaxByteLength属性持っているTextBox（MaxByteLengthTextBox）の移動使用を操作可能にしているので、親画面でFormが非FormがキーDownで取得できない「Escキー」、「Tabキー」、「Shift+Tabキー」処理を無効化する
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            //'***MaxByteLengthTextBox内部のSub TextBoxにFocusがあるときか***
            if (txtMaxByteLengthSubTextBox.Focused == true)
            {
                // keyData carries modifier flags as well as the key code, so each case is a full
                // key and modifier combination.
                switch (keyData)
                {
                    // LButton (1) | Back (8) is 9, the value of Keys.Tab, so with Shift this case
                    // is Shift+Tab.
                    case (Keys.LButton |  Keys.Back | Keys.Shift):
                        //--Shift+Tabキー押下時
                        //--MaxByteLengthTextBox内部のSub TextBoxの左は、もともとのコントロールに移動する

                        //'***文字列だけでコントロールを特定する方法を取得***
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        // Returning the base result lets the key go on through normal processing,
                        // so the tab move starts from the restored control.
                        return base.ProcessCmdKey(ref msg, keyData);
                    case Keys.Tab:
                        //--Tabキー押下時
                        //--MaxByteLengthTextBox内部のSub TextBoxから抜ける

                        //'***文字列だけでコントロールを特定する方法を取得***
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    case Keys.Escape:
                    // LButton (1) | RButton (2) | Back (8) | ShiftKey (16) is 27, the value of
                    // Keys.Escape, so with the Shift flag this case is Shift+Esc and shares the
                    // Escape steps.
                    case (Keys.LButton | Keys.RButton | Keys.Back | Keys.ShiftKey| Keys.Shift):
                        //--ESC、Shift＋ESCキー押下時
                        //--もともとのコントロールに移動し、選択も行う

                        //'***文字列だけでコントロールを特定する方法を取得***
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();

                        //'***MaxByteLengthTextBoxの値自体を変更したかどうか***
                        if (bMaxByteLengthTextBoxIsChange == true)
                        {
                            //'***変更した場合は、カーソルを先頭に置く***
                            ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0; 
                        }
                        else
                        {
                            //'***変更していない場合は、入力文字を全選択する***
                            ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                        }
                        // Returning true consumes Escape, so no later key processing on the form
                        // sees it.
                        return true;
                    // Focus returns to strLastFocusControl. The caret is then set with zero length
                    // at the sub box's SelectionStart in the control named by
                    // strFocusBeforeLastFocusControl, which must also be a MaxByteLengthTextBox.
                    case Keys.Enter:
                        //--Enterキー押下時
                        //--MaxByteLengthTextBox内部のSub TextBoxから抜ける

                        this.Controls.Find(strLastFocusControl, true)[0].Focus();

                        //'***コントロールの入力文字に対して指定キー押下文字列選択処理を行う***
                        ((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);


                        // Consumes Enter after the focus move.
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else
            {
                // When the sub text box does not have focus, every key goes through unchanged.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        #endregion

        #region 汎用メソッド：コンボボックスのドロップダウンのFocus制御追加処理
        /// <summary>
        /// コンボボックスのドロップダウンのFocus制御追加処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxDropDown(object sender, EventArgs e)
        {
            ((ComboBox)sender).Focus();
            // Set after Focus(), so the flag is already true when later focus-loss handling checks
            // it.
            bDropdown = true;//'***ドロップダウンを開いたので、TrueにしフォーカスがFalseになってもSelectしないように制御する***

        }
        #endregion

        #region 汎用メソッド：InputGroupのコンテキストメニューを閉じるか、閉じないか
        /// <summary>
        /// InputGroupのコンテキストメニューを閉じるか、閉じないか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.I:
                    //'***選択不能なら、メニューをコンテキストメニューを閉じる***
                    if(mnu_CbxEdit.Enabled == false)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
                case Keys.O:
                    //'***選択不能なら、メニューをコンテキストメニューを閉じる***
                    if(mnu_Hoka.Enabled == false)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
                default:
                    break;
            }

        }
        #endregion

        #region 汎用メソッド：GridRowGroupのコンテキストメニューを閉じるか、閉じないか
        /// <summary>
        /// GridRowGroupのコンテキストメニューを閉じるか、閉じないか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cntxtGridRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.A:

                    //'***選択不能なら、メニューをコンテキストメニューを閉じる***
                    if (mnu_ADD.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.B:

                    break;
                case Keys.C:

                    //'***選択不能なら、メニューをコンテキストメニューを閉じる***
                    if (mnu_COPY.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.D:

                    //'***選択不能なら、メニューをコンテキストメニューを閉じる***
                    if (mnu_DELETE.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.E:

                    //'***選択不能なら、メニューをコンテキストメニューを閉じる***
                    if (mnu_UPDATE.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.F:

                    break;
                case Keys.G:

                    break;
                case Keys.H:

                    break;
                case Keys.I:

                    //'***選択不能なら、メニューをコンテキストメニューを閉じる***
                    if (mnu_INSERT.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.M:

                    //'***選択不能なら、メニューをコンテキストメニューを閉じる***
                    if (mnu_MOVE.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.N:

                    break;
                case Keys.O:

                    break;
                case Keys.P:

                    //'***選択不能なら、メニューをコンテキストメニューを閉じる***
                    if (mnu_PRINT.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.Q:

                    break;
                case Keys.R:

                    //'***選択不能なら、メニューをコンテキストメニューを閉じる***
                    if (mnu_RESET.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.S:

                    //'***選択不能なら、メニューをコンテキストメニューを閉じる***
                    if (mnu_SORT.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.T:

                    //'***選択不能なら、メニューをコンテキストメニューを閉じる***
                    if (mnu_MINITOTAL.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.U:

                    break;
                case Keys.V:

                    //'***選択不能なら、メニューをコンテキストメニューを閉じる***
                    if (mnu_SET.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;

                default:
                    break;
            }
        }
        #endregion


        #region 汎用メソッド：移動、サイズ変更の開始時、終了時
        /// <summary>
        /// 移動、サイズ変更の開始時、終了時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWND_Move(object sender, EventArgs e)
        {

            //'***最大サイズの制限***
            this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;//'***このフォームが配置されているスクリーンのワークエリアを最大サイズ制限する***

        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is released only on explicit
            // disposal. The handler removal and the base call run on both paths.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // 破棄で行が消える間に選択し直さない（Mono では消えた行の選択が残り例外になる）
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            base.Dispose(disposing);
        }

    }
}
