/*
 * Event handlers for a form that lists line records (`lstData`) in the grid `grdTWND`, with an
 * input row laid over the grid and a total label (`lblTotal`). The text-box handlers share
 * `bFirstClickTextBox` and the stored names `strLastFocusControl` and
 * `strFocusBeforeLastFocusControl`. Together they select a box's text on first entry and show a
 * wider helper box when a `MaxByteLengthTextBox` holds text wider than the box. The helper's text
 * is copied back when the helper loses focus. The F1–F9 display buttons open help, edit, add or
 * delete rows, copy or move a row, insert a blank row and open further dialogs, working on
 * `lstData`, `nGrdRowIdx`, `nTotalValue` and the `F03T_BLL` store. F5 and F6 branch on their
 * button's current text: one press records a row in `objCopyOrMoveData`, and a later press reading
 * 貼り付け pastes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using AccOpt8Main;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using AccOpt8BLL;
using AccOpt8DAL;

namespace AccOpt8Main {
    public partial class F03TWND : Form {
        /// <summary>
        /// 入力セル：CurrencyTextBoxフォーカスイン(金額)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrencyTextBox_Enter(object sender, EventArgs e) {
            // `bFirstClickTextBox` is set back to true by the Leave handlers, so the text is
            // selected only on the first entry after focus has left a box. `BeginInvoke` queues
            // `SelectAll` to run after the current focus handling has finished, so the selection
            // is applied once entry is complete.
            if (bFirstClickTextBox) {
                //テキストボックスは選択して表示
                this.BeginInvoke(new MethodInvoker(() => { ((CurrencyTextBox)sender).SelectAll(); }));
                // Cleared so that further Enter events before the next Leave do not reselect the
                // text.
                bFirstClickTextBox = false;
            }
        }
        /// <summary>
        /// 入力セル：CurrencyTextBoxフォーカスアウト(金額)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrencyTextBox_Leave(object sender, EventArgs e) {
            //テキストボックスで他行選択時にテキストボックスは選択して表示
            bFirstClickTextBox = true;
            // The stored name is later resolved with `Controls.Find`, which searches child
            // controls recursively. A name with no matching control makes the `[0]` index throw.
            strLastFocusControl = ((CurrencyTextBox)sender).Name;
        }
        /// <summary>
        /// CurrencyTextBoxの値変更時（金額）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrencyTextBox_TextChanged(object sender, EventArgs e) {
            // Any minus sign anywhere in the text turns it red, so "-1,000" shows red and "1,000"
            // shows black. The colour is rechecked on every change, so removing the sign restores
            // black.
            if (((CurrencyTextBox)sender).Text.Contains("-"))
                ((CurrencyTextBox)sender).ForeColor = Color.Red;
            else
                ((CurrencyTextBox)sender).ForeColor = Color.Black;
        }
        /// <summary>
        /// MaxByteLengthTextBoxの値変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthTextBox_TextChanged(object sender, EventArgs e) {
            ((MaxByteLengthTextBox)sender).Text = ((MaxByteLengthTextBox)sender).Text.Replace(System.Environment.NewLine, string.Empty);
        }
        /// <summary>
        /// 入力セル：MaxByteLengthTextBoxフォーカスアウト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthTextBox_Leave(object sender, EventArgs e) {
            //テキストボックスで他行選択時にテキストボックスは選択して表示
            bFirstClickTextBox = true;
			//入力セルは入力域表示の為、選択させない
			((MaxByteLengthTextBox)sender).Select(0, 0);
			// `txtMaxByteLengthTextBox_Enter` compares this name with the helper box's name to
			// decide whether to open the helper, and `TWND_Deactivate` uses it to find the box to
			// refocus.
			strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
        }
        /// <summary>
        /// MaxByteLengthSubTextBoxフォーカスアウト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthSubTextBox_Leave(object sender, EventArgs e) {
            //仮表示テキスト選択中の移動考慮しファンクションバー表示を元に戻す処理
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            // When focus moved from a main box into the helper, that main box's Leave stored its
            // own name in `strLastFocusControl`. Shifting it here makes
            // `strFocusBeforeLastFocusControl` name the main box whose text the helper stands in
            // for.
            strFocusBeforeLastFocusControl = strLastFocusControl;
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
            //入力セルと内容が異なる場合は入力セルを更新する
            if (!Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text)) {
                // Writes the helper's text back into the main box only when it differs, and flags
                // the edit. `CreateMaxByteLengthTextBox` clears this flag each time the helper
                // opens, so the flag reflects edits made during one opening.
                Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }
            //仮表示から選択したときに下にある入力セルに文字列があったら選択されてしまうため対応
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            // The helper's selection is read here, before the helper is hidden further down. For
            // example, selecting four characters starting at index 3 gives `nStart` 3 and
            // `nLength` 4.
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;
            // The same start and length are applied to the main box after the current Leave
            // processing, so the main box shows the range chosen in the helper instead of a
            // leftover selection of its own.
            this.BeginInvoke(new MethodInvoker(() => { ((MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength); }));
            //入力セルは入力域表示の為、選択させない
            bFirstClickTextBox = true;
            // The panel and the helper are both hidden. `CreateMaxByteLengthTextBox` shows them
            // again on the next qualifying entry.
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }
        /// <summary>
        /// ComboBox全般のフォーカス取得
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbx_Enter(object sender, EventArgs e) {
            // Only the name is recorded. Unlike the text-box Leave handlers, entering a combo box
            // does not reset `bFirstClickTextBox`.
            strLastFocusControl = ((ComboBox)sender).Name;
        }
        /// <summary>
        /// MaxByteLengthTextBoxフォーカス取得
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthTextBox_Enter(object sender, EventArgs e) {
            // The helper is considered only on a first entry, and not when focus comes straight
            // back from the helper itself. The helper's Leave stores the helper's name, which
            // makes this comparison fail and prevents the helper from reopening in a loop.
            if (bFirstClickTextBox && strLastFocusControl != "txtMaxByteLengthSubTextBox") {
                strFocusBeforeLastFocusControl = strLastFocusControl;
                // The first call measures the text and either shows the helper or hides it.
                // `txtMaxByteLengthSubTextBox.Visible` below reports which of the two happened.
                CreateMaxByteLengthTextBox(sender);
                //補助入力ボックスが表示された場合TABOrderの変更があったら行う
                if (txtMaxByteLengthSubTextBox.Visible) {
                    // The helper and its panel take the main box's `TabIndex`, so tabbing from the
                    // helper continues from the main box's place in the tab sequence.
                    txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    // Called again after the tab indexes change. It re-measures the sender's text
                    // and lays out the panel and helper once more, reloading the helper's text
                    // from the main box.
                    CreateMaxByteLengthTextBox(sender);
                    //冒頭にF8,F9にてフォーカスが移動してしまう場合が有るのでFocusメソッドをInvoke
                    this.BeginInvoke(new MethodInvoker(() => { txtMaxByteLengthSubTextBox.Focus(); txtMaxByteLengthSubTextBox.SelectAll(); }));
                }
                else
                    //冒頭にF8,F9にてフォーカスが移動してしまう場合が有るのでFocusメソッドをInvoke
                    this.BeginInvoke(new MethodInvoker(() => { ((MaxByteLengthTextBox)sender).Focus(); ((MaxByteLengthTextBox)sender).SelectAll(); }));
                // Cleared in both branches so a further Enter without an intervening Leave neither
                // reselects the text nor reopens the helper.
                bFirstClickTextBox = false;
            }
        }
        /// <summary>
        /// MaxByteLengthSubTextBoxを作り必要に応じて表示する
        /// </summary>
        /// <param name="sender"></param>
        private void CreateMaxByteLengthTextBox(object sender) {
            // Working values for comparing the drawn width of the main box's text with the box's
            // own width.
            float dbltxtMaxByteLengthWidth = 0f;
            float dbltxtMaxByteLengthTextWidth = 0f;
            int nDifference = 0;
            // The text width is measured in the box's own font, so the comparison below matches
            // what the box actually renders.
            dbltxtMaxByteLengthTextWidth = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);
            dbltxtMaxByteLengthWidth = ((MaxByteLengthTextBox)sender).Width;
            // For example, a text width of 300 in a box 200 wide gives `nDifference` = 100.
            // `Math.Abs` keeps it positive whichever of the two is larger.
            nDifference = (int)Math.Abs(dbltxtMaxByteLengthTextWidth - dbltxtMaxByteLengthWidth);
            // The helper opens only when the text is strictly wider than the box. When the widths
            // are equal or the text is narrower, the else branch hides the helper.
            if (dbltxtMaxByteLengthTextWidth > dbltxtMaxByteLengthWidth) {
                // The function bar is masked while the helper is open.
                // `txtMaxByteLengthSubTextBox_Leave` restores it with `InputUnMaskMode`.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                // The panel extends to the left of the box. With the box at Left 400, text width
                // 300 and box width 200, Left = 400 − 100 − 75 + 2 = 227.
                paneMaxLengthSubTextBox.Left = ((MaxByteLengthTextBox)sender).Left - nDifference - (int)(dbltxtMaxByteLengthTextWidth * 0.25) + 2;
                // In that example the width is 375, so the panel's right edge is at 227 + 375 =
                // 602, close to the box's right edge at 600.
                paneMaxLengthSubTextBox.Width = (int)(dbltxtMaxByteLengthTextWidth * 1.25);
                // The panel is twice the box's height, leaving room to centre a helper that is
                // taller than the box.
                paneMaxLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 2;
                // Checks whether a panel placed 4 pixels below the box would pass the bottom of
                // the primary screen's working area. For example, a box at screen Y 900 and 20
                // high with a 40-high panel reaches 964, which fits if the working area is 1040
                // high.
                if (((MaxByteLengthTextBox)sender).PointToScreen(Point.Empty).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > Screen.PrimaryScreen.WorkingArea.Height) {//テキストボックスの表示が画面内に収まらない場合
                    // When the panel does not fit below, it is placed above the box. It is raised
                    // by the font size plus 4 from the box's top, adding the parent's `Top` to the
                    // box's `Top`.
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top - (int)((MaxByteLengthTextBox)sender).Font.Size - 4;
                }
                else {
                    // Otherwise the panel sits 4 pixels below the box's bottom edge, using the
                    // same parent-offset addition.
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top + ((MaxByteLengthTextBox)sender).Height + 4;
                }
                // A panel pushed past the left edge is clamped to 0. For example, a box at Left 50
                // in the example above would give 50 − 100 − 75 + 2 = −123, which becomes 0.
                if (paneMaxLengthSubTextBox.Left < 0)
                    paneMaxLengthSubTextBox.Left = 0;
                // The helper is inset 4 pixels inside the panel and is 7 pixels narrower than it,
                // so the panel shows as a frame around the helper.
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                // Centres the helper vertically in the panel using half of the leftover height,
                // rounded down by integer division.
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + ((paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2);
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
                // The helper takes the main box's byte limit, font and text, so edits in the
                // helper follow the same limit as the field they are copied back into.
                txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
                txtMaxByteLengthSubTextBox.Height = (int)(((MaxByteLengthTextBox)sender).Height * 1.25);
                // Resets the change flag so `txtMaxByteLengthSubTextBox_Leave` sets it only when
                // this opening's text differs from the main box.
                bMaxByteLengthTextBoxIsChange = false;
                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;
                // Brings the helper in front so the panel and other controls do not cover it.
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else {
                // Clears any text left from an earlier opening before hiding, so a stale value
                // cannot be written back.
                txtMaxByteLengthSubTextBox.ResetText();
                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }
        /// <summary>
        /// MaxByteLength補助テキストボックス表示中に画面フォーカス外へ出たら
        /// テキストボックスを閉じる処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWND_Deactivate(object sender, EventArgs e) {
            //補助テキストボックス表示中に画面フォーカス外へ出たらテキストボック閉じる
            if (txtMaxByteLengthSubTextBox.Focused) {
                // `strLastFocusControl` still holds the main box's name, stored by its Leave when
                // the helper took focus. Focus therefore returns to that box when the window is
                // deactivated while the helper is focused.
                Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
        }
        /// <summary>
        /// コンボボックスフォーカス取得
        /// データグリッドビューに影響が無いように
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combo_GotFocus(object sender, EventArgs e) {
            // `pnInputFrame_MouseClick` copies `btnF2Input.Enabled` into the first item of the
            // right-click menu, so this also disables that item while this combo box has focus.
            btnF2Input.Enabled = false;
        }
        /// <summary>
        /// コンボボックスフォーカス取得
        /// データグリッドビューに影響が無いように
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cbx_GotFocus(object sender, EventArgs e) {
            // Re-enables F2, which also re-enables the first right-click menu item on the next
            // right click.
            btnF2Input.Enabled = true;
        }
        /// <summary>
        /// その他チェックON・OFF
        /// </summary>
        private void PtbxHoka_Change() {
            // Flips `bHokaCheck` and redraws in both branches, so every call changes the mark
            // shown by `ptbxHoka`.
            if (bHokaCheck) {
                bHokaCheck = false;
                DrawLastIndexImage();
            }
            else {
                bHokaCheck = true;
                DrawLastIndexImage();
            }
        }
        /// <summary>
        /// その他チェックON・OFFイベント発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptbxHoka_MouseClick(object sender, MouseEventArgs e) {
            // Only left clicks act. The click focuses `btnF3Input` and raises its Click event, so
            // the check goes through the same path as pressing that button.
            if (e.Button == MouseButtons.Left) {
                btnF3Input.Focus();
                btnF3Input.PerformClick();
            }
        }
        /// <summary>
        /// その他チェックON入力画像を描画、もしくは消去
        /// </summary>
        private void DrawLastIndexImage() {
            // When set, the check image resource is shown. Setting the image to null clears the
            // mark. `Invalidate` forces a repaint in both cases.
            if (bHokaCheck) {
                this.ptbxHoka.Image = global::AccOpt8Main.Properties.Resources.check;
                this.ptbxHoka.Invalidate();
            }
            else {
                this.ptbxHoka.Image = null;
                this.ptbxHoka.Invalidate();
            }
        }
        /// <summary>
        /// 合計金額ラベルのテキスト変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTotal_TextChanged(object sender, EventArgs e) {
            // The check uses `nTotalValue`, not the label's current text, formatted with thousands
            // separators. Separators and a minus sign count toward the 15-character limit.
            string strlblTotal = string.Format("{0:N0}", nTotalValue);
            //桁数が十五桁を超えている場合*を表示する
            if (strlblTotal.Length > 15) {
                // For example, 999,999,999,999 is 15 characters and stays visible, while
                // 1,000,000,000,000 is 17 characters and is replaced by fifteen asterisks.
                lblTotal.Text = "***************";
            }
        }
        /// <summary>
        /// Draw時のイベント処理　主に外観を変更する処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e) {
            // 背景表示
            e.DrawBackground();
            // 枠や外観表示
            e.DrawBorder();
            //標準文字列を表示
            e.DrawText();
        }
        /// <summary>
        /// その他チェックのマウスの位置が変わったらツールチップを変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptbxHoka_MouseMove(object sender, MouseEventArgs e) {
            // The tooltip is reset only when X and Y have both changed since the last stored
            // point, so movement along one axis alone does not refresh it. `nLast_X` and `nLast_Y`
            // are shared with `pnInputFrame_MouseMove`.
            if (e.X != nLast_X && e.Y != nLast_Y) {
                toolTip1.SetToolTip(ptbxHoka, "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");
                nLast_X = e.X;
                nLast_Y = e.Y;
            }
        }
        /// <summary>
        /// その他チェック時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mnu_Hoka_Click(object sender, EventArgs e) {
            // The menu item toggles the check directly. A left click on `ptbxHoka` goes through
            // `btnF3Input` instead.
            PtbxHoka_Change();
        }
        /// <summary>
        /// 明細行入力表示メインフレーム:マウスの座標が変わったらツールチップを変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnInputFrame_MouseMove(object sender, MouseEventArgs e) {
            // Hit test in the frame's own coordinates against a top-left rectangle the size of
            // `ptbxHoka`, with one extra pixel in width. For a 30×20 box, that is X ≤ 31 and Y ≤
            // 20.
            if (e.Y <= ptbxHoka.Height && e.X <= ptbxHoka.Width + 1) {
                if (e.X != nLast_X && e.Y != nLast_Y) {
                    toolTip1.SetToolTip(pnInputFrame, "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");
                    nLast_X = e.X;
                    nLast_Y = e.Y;
                }
            }
            else {
                // Outside that area the frame's tooltip is cleared, so only the check area shows
                // the hint.
                toolTip1.SetToolTip(pnInputFrame, string.Empty);
            }
        }
        /// <summary>
        /// 明細行入力表示メインフレーム:マウスの右クリック：[その他]チェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnInputFrame_MouseClick(object sender, MouseEventArgs e) {
            // Only right clicks open the menu, and only outside the rectangle formed by the input
            // grid's height and the first input column's width plus one.
            if (e.Button == MouseButtons.Right) {
                if (!(e.Y <= grdInputControls.Height && e.X <= InputColumn0.Width + 1)) {
                    // The first menu item follows `btnF2Input.Enabled`, which the combo-box
                    // GotFocus handlers switch.
                    if (!btnF2Input.Enabled) {
                        cntxtInputRightMenu.Items[0].Enabled = false;
                    }
                    else {
                        cntxtInputRightMenu.Items[0].Enabled = true;
                    }
                    // The menu opens relative to `grdInputControls` at the click's coordinates,
                    // which come from `pnInputFrame`.
                    cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
                }
            }
        }
        /// <summary>
        /// 表示条件入力表示の横幅をデータグリッドビューに合わせる
        /// 
        /// </summary>
        private void InputControls_SizeChange() {
            // 入力セルの横幅設定
            InputColumn0.Width = Column0.Width;
            // Each input column copies the width of its grid column, so the input row lines up
            // under the grid's columns.
            InputColumn1.Width = Column1.Width;
            InputColumn2.Width = Column2.Width;
            InputColumn3.Width = Column3.Width;
            InputColumn4.Width = Column4.Width;
            InputColumn5.Width = Column5.Width;
            // In the `bR60301Format` layout, column 6 takes the rest of the grid's width. For
            // example, a grid 800 wide with the other columns summing to 650 gives 150. Otherwise
            // column 6 is zero-width and hidden.
            if (bR60301Format) {
                InputColumn6.Width = grdTWND.Width - (InputColumn0.Width + InputColumn1.Width + InputColumn2.Width + InputColumn3.Width + InputColumn4.Width + InputColumn5.Width);
            } else {
                InputColumn6.Width = 0;
                InputColumn6.Visible = false;
            }
            
            // The frame holds the input grid plus one row of controls as tall as `Combo0`, with 1
            // pixel to spare.
            pnInputFrame.Height = (Combo0.Height) + grdInputControls.Height + 1;
            grdInputControls.BringToFront();

            // Stacks the frame above the total frame and `lblTotal` at the bottom of the main
            // frame, 2 pixels higher.
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - lblTotal.Height - 2;
            pnInputFrame.Left = grdTWND.Left;

            // The data grid shrinks to make room only while the input frame is visible, leaving a
            // 30-pixel margin.
            if (pnInputFrame.Visible)
                grdTWND.Height = (pnMainFrame.Height - pnFunctionBarDisp.Height) - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;

            //その他チェック
            ptbxHoka.Width = InputColumn0.Width + 1;
            // The check box sits directly under the first input column and overlaps the grid by 1
            // pixel so their borders meet.
            ptbxHoka.Font = ADX8Dlg.objSysFont;
            ptbxHoka.Top = grdInputControls.Bottom - 1;
            ptbxHoka.Left = grdInputControls.Left;
            ptbxHoka.BackColor = SystemColors.Window;

            // 支払区分
            Combo0.Font = ADX8Dlg.objSysFont;
            Combo0.Top = grdInputControls.Bottom;
            // `Combo0` starts at the check box's right edge and is 1 pixel narrower than its
            // column.
            Combo0.Left = ptbxHoka.Right;
            Combo0.Width = InputColumn1.Width - 1;
            Combo0.FlatStyle = FlatStyle.Flat;
            // Set after `Combo0`'s font is applied, because the font determines the combo box's
            // height. The extra 2 pixels leave space for the border lines.
            ptbxHoka.Height = (Combo0.Height) + 2; //罫線のスペース分

            // This layout adds a 単位 cell (`imText3`) after `Combo0`. Each later cell shifts one
            // input column to the right: 数量 uses column 3 instead of 2, and 備考 uses column 6.
            if (bR60301Format) {
                // 単位
                labelImText3.Top = grdInputControls.Bottom - 1;
                // Each cell is a label that acts as a bordered frame, with the input box 2 pixels
                // inside it and 3 pixels narrower.
                labelImText3.Left = Combo0.Right;
                labelImText3.Height = Combo0.Height + 1;
                labelImText3.Width = InputColumn2.Width + 1;
                imText3.Font = ADX8Dlg.objSysFont;
                imText3.Width = labelImText3.Width - 3;
                // Centres the box vertically in its label. For example, a label 22 high and a box
                // 19 high give an offset of 3 / 2 = 1 by integer division.
                imText3.Top = labelImText3.Top + (labelImText3.Height - imText3.Height) / 2;
                imText3.Left = labelImText3.Left + 2;
                imText3.BringToFront();
                // 数量
                labelImText0.Top = grdInputControls.Bottom - 1;
                // Each label starts 1 pixel left of the previous label's right edge, so adjacent
                // borders share one line.
                labelImText0.Left = labelImText3.Right - 1;
                // Heights grow by one per cell. With `Combo0` 21 high, the labels are 22, 23, 24
                // and 25 high, and 備考 reuses 25.
                labelImText0.Height = labelImText3.Height + 1;
                labelImText0.Width = InputColumn3.Width + 1;
                imText0.Font = ADX8Dlg.objSysFont;
                imText0.Width = labelImText0.Width - 3;
                imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;
                imText0.Left = labelImText0.Left + 2;
                imText0.BringToFront();
                // 単価
                labelImText1.Top = grdInputControls.Bottom - 1;
                labelImText1.Left = labelImText0.Right - 1;
                labelImText1.Height = labelImText0.Height + 1;
                labelImText1.Width = InputColumn4.Width + 1;
                imText1.Font = ADX8Dlg.objSysFont;
                imText1.Width = labelImText1.Width - 3;
                imText1.Top = labelImText1.Top + (labelImText1.Height - imText1.Height) / 2;
                imText1.Left = labelImText1.Left + 2;
                imText1.BringToFront();
                // 金額
                labelcTxtMoney.Top = grdInputControls.Bottom - 1;
                labelcTxtMoney.Left = labelImText1.Right - 1;
                labelcTxtMoney.Height = labelImText1.Height + 1;
                labelcTxtMoney.Width = InputColumn5.Width + 1;
                cTxtMoney.Font = ADX8Dlg.objSysFont;
                cTxtMoney.Width = labelcTxtMoney.Width - 3;
                cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
                cTxtMoney.Left = labelcTxtMoney.Left + 2;
                // Each input box is brought in front so its label frame does not cover it.
                cTxtMoney.BringToFront();

                // 備考
                labelImText2.Top = grdInputControls.Bottom - 1;
                labelImText2.Left = labelcTxtMoney.Right - 1;
                labelImText2.Height = labelcTxtMoney.Height;
                // 備考 takes the remaining-width column 6 computed above.
                labelImText2.Width = InputColumn6.Width + 1;
                imText2.Font = ADX8Dlg.objSysFont;
                imText2.Width = labelImText2.Width - 3;
                imText2.Top = labelImText2.Top + (labelImText2.Height - imText2.Height) / 2;
                imText2.Left = labelImText2.Left + 2;
                imText2.BringToFront();
            } else {
                // 数量
                labelImText0.Top = grdInputControls.Bottom - 1;
                // Without the 単位 cell, 数量 starts directly at `Combo0`'s right edge and uses column
                // 2.
                labelImText0.Left = Combo0.Right;
                labelImText0.Height = Combo0.Height + 1;
                labelImText0.Width = InputColumn2.Width + 1;
                imText0.Font = ADX8Dlg.objSysFont;
                imText0.Width = labelImText0.Width - 3;
                imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;
                imText0.Left = labelImText0.Left + 2;
                imText0.BringToFront();
                // 単価
                labelImText1.Top = grdInputControls.Bottom - 1;
                labelImText1.Left = labelImText0.Right - 1;
                labelImText1.Height = labelImText0.Height + 1;
                labelImText1.Width = InputColumn3.Width + 1;
                imText1.Font = ADX8Dlg.objSysFont;
                imText1.Width = labelImText1.Width - 3;
                imText1.Top = labelImText1.Top + (labelImText1.Height - imText1.Height) / 2;
                imText1.Left = labelImText1.Left + 2;
                imText1.BringToFront();
                // 金額
                labelcTxtMoney.Top = grdInputControls.Bottom - 1;
                labelcTxtMoney.Left = labelImText1.Right - 1;
                // Heights again grow by one per cell: 22, 23 and 24 from a 21-high `Combo0`, with
                // 備考 reusing 24.
                labelcTxtMoney.Height = labelImText1.Height + 1;
                labelcTxtMoney.Width = InputColumn4.Width + 1;
                cTxtMoney.Font = ADX8Dlg.objSysFont;
                cTxtMoney.Width = labelcTxtMoney.Width - 3;
                cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
                cTxtMoney.Left = labelcTxtMoney.Left + 2;
                cTxtMoney.BringToFront();

                // 備考
                labelImText2.Top = grdInputControls.Bottom - 1;
                labelImText2.Left = labelcTxtMoney.Right - 1;
                labelImText2.Height = labelcTxtMoney.Height;
                // 備考 uses column 5 here, since column 6 is hidden in this layout.
                labelImText2.Width = InputColumn5.Width + 1;
                imText2.Font = ADX8Dlg.objSysFont;
                imText2.Width = labelImText2.Width - 3;
                imText2.Top = labelImText2.Top + (labelImText2.Height - imText2.Height) / 2;
                imText2.Left = labelImText2.Left + 2;
                imText2.BringToFront();
            }
        }
        /// <summary>
        /// F1ファンクションボタンイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF1Disp_Click(object sender, EventArgs e) {
            // 明細行入力表示
            if (!pnInputFrame.Visible) {
                // Focus returns to the grid before help opens, but only while the input row is
                // hidden.
                grdTWND.Focus();
            }
            // Opens the help page through `Common.LoadHelpFile`, with this form passed as owner.
            Common.LoadHelpFile(this,@"N\N010-3Dlg.htm");
        }
        /// <summary>
        /// F2ファンクションボタンイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF2Disp_Click(object sender, EventArgs e) {
            // Requires a current row, since `CurrentRow` is dereferenced. Saved so
            // `ShowFocusedRows` can restore the view around it afterwards.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            SortResetCheck();
            strLastFocusButton = btnF2Disp.Name;
            // 明細行入力表示を消灯
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            // The input row is built before `SetCurRowInputData` loads the current row's values
            // into it.
            CreateGrdInputControls(); //入力用行をデータグリッドビューの表示領域上に貼り付ける
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            SetCurRowInputData(grdTWND.CurrentRow.Index);
            // The grid is disabled so the current row cannot change while it is being edited.
            grdTWND.Enabled = false;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }
        /// <summary>
        /// F3ファンクションボタンイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF3Disp_Click(object sender, EventArgs e) {
            SortResetCheck();
            strLastFocusButton = btnF3Disp.Name;
            // データグリッドビュー最終行選択
            grdTWND.Enabled = false;
            // The last grid row is selected. Its index can equal `lstData.Count`, which the other
            // handlers treat as the row past the data.
            int nGrdTWND = grdTWND.RowCount - 1;
            grdTWND.CurrentCell = grdTWND.Rows[nGrdTWND].Cells[0];
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            CreateGrdInputControls(); //入力用行をデータグリッドビューの表示領域上に貼り付ける
            // Scrolls so the selected row is the first one displayed. This needs at least one
            // selected row.
            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
            SetCurRowInputData(grdTWND.CurrentRow.Index);
            Common.SetGridBackground(grdTWND, 1); //背景は直前データ行をクリア
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);   //データグリッドビューに情報入力
            // The selection-changed handler is called directly so its updates run for the new
            // current cell.
            grdTWND_SelectionChanged(grdTWND, e);
            grdTWND.Update();
            grdTWND.Refresh();
            // The row index and input data are read again after the refresh, so they match the
            // grid's state after the handler above has run.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.Enabled = false;  //データグリッドビューを入力不可

            SetCurRowInputData(grdTWND.CurrentRow.Index);
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }
        /// <summary>
        /// F4ファンクションボタンイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF4Disp_Click(object sender, EventArgs e) {
            SortResetCheck();
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nGrdRowIdxtemp = nGrdRowIdx;
            // A current row equal to `lstData.Count` is the row past the data, so there is nothing
            // to delete and the handler does nothing.
            if (nGrdRowIdxtemp != lstData.Count) {
                // The whole function bar is masked while the confirmation is open. The default
                // button is No.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                DialogResult ret = MessageBox.Show(this, "選択行を削除しますか？", ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                // データ削除
                if (ret == DialogResult.Yes) {
                    // The amount is subtracted before `RemoveAt`, while the index still points at
                    // the row. For example, a total of 10,000 minus a row of 3,000 shows 7,000.
                    nTotalValue -= lstData[nGrdRowIdxtemp].F03T_Money;
                    lblTotal.Text = string.Format("{0:N0}", nTotalValue);
                    // The grid row is removed before the list item, so the same index refers to
                    // the same record in both.
                    DeleteGridData(nGrdRowIdxtemp);
                    lstData.RemoveAt(nGrdRowIdxtemp);
                    Common.SetGridBackground(grdTWND, 1);
                    // Deleting the last data row leaves the current row on the row past the data,
                    // so the index steps back one. For example, deleting index 4 of 5 rows gives a
                    // count of 4 and `nGrdRowIdx` 3.
                    if ((grdTWND.CurrentRow.Index == lstData.Count) && (grdTWND.CurrentRow.Index != 0))
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                }
                // With no data left, row 0 is the only row to select.
                if (lstData.Count == 0) {
                    nGrdRowIdx = 0;
                }
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                // The selection-changed handler is called directly, with null event data, to
                // refresh state for the reselected row.
                grdTWND_SelectionChanged(grdTWND, null);
            }
        }
        /// <summary>
        /// F5ファンクションボタンイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF5Disp_Click(object sender, EventArgs e) {
            SortResetCheck();
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            // A press whose button text is not 貼り付け records the source row in the default branch.
            // A press reading 貼り付け pastes that row.
            switch (btnF5Disp.Text) {
                case "貼り付け":
                    // 挿入・追加フォームウインドウ処理
                    N014Dlg objN014Dlg = new N014Dlg();
                    // `N014Dlg` returns the chosen position in `nDialogResult`. Any value other
                    // than the before or next position skips the paste.
                    objN014Dlg.ShowDialog();
                    // Copy mode and the `Dotimer` timer end whether or not the paste goes ahead.
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;
                    // 挿入
                    if (objN014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || objN014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT) {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        int nGrdRowIdxTemp = nGrdRowIdx;

                        // Inserts the recorded row into the grid before or after the current row,
                        // according to the dialog's choice.
                        GridPasteDataOfCopyRow(objCopyOrMoveData, nGrdRowIdxTemp, objN014Dlg.nDialogResult);

                        // `lstDataTemp` refers to the same list, so these assignments change the
                        // records in `lstData`. All stored rows are deleted and re-inserted
                        // numbered 100, 200, 300 and so on in list order.
                        if (objCopyOrMoveData.F03T_LineNo == 0) {   //LineNoが未設定である場合、挿入すると仮のLineNoが割り振られる
                            List<F03T> lstDataTemp = lstData;
                            // 今回ヘッダを処理する為は旧ヘッダを捨てる
                            F03T_BLL.DeleteData("F03T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            for (int i = 0; i < lstDataTemp.Count; i++) {
                                lstDataTemp[i].F03T_LineNo = (i + 1) * 100;
                                F03T_BLL.InsertData(lstDataTemp[i]);
                            }
                            // The list is reloaded after the write. `nUtiwakeID` 3 uses `GetData`,
                            // and every other ID reads the `F03T` table by name.
                            if (ADX8Dlg.nUtiwakeID != 3)
                                lstData = F03T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F03T");
                            else
                                lstData = F03T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                        } else {
                            // With an existing `LineNo`, the copied record is inserted as it is,
                            // then the list is reloaded.
                            F03T_BLL.InsertData(objCopyOrMoveData);
                            if (ADX8Dlg.nUtiwakeID != 3)
                                lstData = F03T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F03T");
                            else
                                lstData = F03T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                    Common.SetGridBackground(grdTWND, 1);
                    break;
                default:
                    // Records the source row. `objCopyOrMoveData` holds a reference to the list
                    // item, not a copy, since `F03T` is a class, as the `LineNo` assignments to
                    // list items show.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx;
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }
            // Focus returns to the grid after both branches.
            grdTWND.Focus();
        }
        /// <summary>
        /// F6ファンクションボタンイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF6Disp_Click(object sender, EventArgs e) {
            SortResetCheck();
            switch (btnF6Disp.Text) {
                case "貼り付け":
                    N014Dlg objN014Dlg = new N014Dlg();
                    objN014Dlg.ShowDialog();
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;
                    //「挿入」　キャンセル時は実行しない
                    if (objN014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || objN014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT) {
                        // 対象行と操作行が異なっているなら移動
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        int nGrdRowIdxTemp = nGrdRowIdx;
                        // Moving a row onto itself changes nothing. Only copy mode and the timer
                        // are reset in that case.
                        if (nGrdRowIdxTemp != nCopyOrMoveRow) {
                            // データやらなんやら消去
                            nTotalValue -= objCopyOrMoveData.F03T_Money;
                            F03T_BLL.DeleteByLineNo(objCopyOrMoveData.F03T_KDAT_No, objCopyOrMoveData.F03T_KUIT_UtiwakeID, objCopyOrMoveData.F03T_LineNo);
                            DeleteGridData(nCopyOrMoveRow);
                            lstData.RemoveAt(nCopyOrMoveRow);
                            // 挿入
                            GridPasteDataOfMoveRow(objCopyOrMoveData, nGrdRowIdxTemp, objN014Dlg.nDialogResult);
                            // 挿入したデータがヘッダ設定されていない場合、挿入行の前に挿入すると仮のヘッダが割り振られる
                            if (objCopyOrMoveData.F03T_LineNo == 0) {
                                // Renumbers every row 100, 200, 300 and so on, rewrites them to
                                // the store, then reloads and redisplays the list.
                                List<F03T> lstDataTemp = lstData;
                                // 今回ヘッダを処理する為は旧ヘッダを捨てる
                                F03T_BLL.DeleteData("F03T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                for (int i = 0; i < lstDataTemp.Count; i++) {
                                    lstDataTemp[i].F03T_LineNo = (i + 1) * 100;
                                    F03T_BLL.InsertData(lstDataTemp[i]);
                                }
                                if (ADX8Dlg.nUtiwakeID != 3)
                                    lstData = F03T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F03T");
                                else
                                    lstData = F03T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                                DataToView();
                            } else {
                                // データが挿入されるので今回削除した行のLineNoを挿入
                                F03T_BLL.InsertData(objCopyOrMoveData);
                            }
                            // Runs in both paths after a move. It is skipped when the source and
                            // target rows are the same.
                            RecordSeqUpdate(); //RecordSeqのアップデート
                        }
                    }
                    // The total label is refreshed even when the dialog was cancelled, showing
                    // `nTotalValue` as it now stands.
                    lblTotal.Text = string.Format("{0:N0}", nTotalValue);
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                    Common.SetGridBackground(grdTWND, 1);
                    break;
                default:
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx;
                    // Records the source row and index for the later paste press, which removes it
                    // from position `nCopyOrMoveRow`.
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }
            grdTWND.Focus();
        }
        /// <summary>
        /// F7ファンクションボタンイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF7Disp_Click(object sender, EventArgs e) {
            SortResetCheck();
            strLastFocusButton = btnF7Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nGrdRowIdxTemp = nGrdRowIdx;
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N014Dlg objN014Dlg = new N014Dlg();
            objN014Dlg.ShowDialog();
            // The dialog's choice is kept in `nNewPosIdx` for use after this handler returns.
            nNewPosIdx = objN014Dlg.nDialogResult;
            switch (objN014Dlg.nDialogResult) {
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE: //挿入「上」選択時
                    // Above: the new row takes the current index, so `nGrdRowIdx` already points
                    // at it.
                    InsertGridNewRow(nGrdRowIdxTemp);
                    break;
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT: //追加「下」選択時
                    // Below: the new row goes one index further down, and `nGrdRowIdx` is advanced
                    // to match.
                    InsertGridNewRow(nGrdRowIdxTemp + 1);
                    nGrdRowIdx++;
                    break;
                default:
                    // Cancelling restores the function bar and leaves before input mode is
                    // entered.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                    return;
            }
            Common.SetGridBackground(grdTWND, 1);
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);   //データグリッドビューに情報入力
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            CreateGrdInputControls(); //入力用行をデータグリッドビューの表示領域上に貼り付ける

            // Blank values are loaded into the input row, and `bInsertRow` marks the edit as a new
            // row rather than a change to an existing one.
            InitInputData();    // 明細行入力初期化
            bInsertRow = true;
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }
        /// <summary>
        /// F7ファンクションボタンのフォーカスアウト時に最終フォーカスボタンを記録する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnF7Disp_Leave(object sender, EventArgs e) {
            // Records F7 as the last button even when focus merely leaves it without a click.
            strLastFocusButton = btnF7Disp.Name;
        }
        /// <summary>
        /// F8ファンクションボタンイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF8Disp_Click(object sender, EventArgs e) {
            SortResetCheck();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N060Dlg objN060Dlg = new N060Dlg();
            // The print dialog receives the current `lstData` list before it opens.
            objN060Dlg.opt8Prt.SetF03TData(lstData);
            objN060Dlg.ShowDialog();
            // After the dialog, the bar is unmasked and then masked again to suit the state:
            // `NullDataMaskMode` when there is no data, or `SelectMaskMode` when the current row
            // is the one past the data.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (lstData.Count == 0)
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            else if (grdTWND.CurrentRow.Index == lstData.Count)
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
        }
        /// <summary>
        /// F9ファンクションボタンイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF9Disp_Click(object sender, EventArgs e) {
            SortResetCheck();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N050Dlg objN050Dlg = new N050Dlg();
            objN050Dlg.ShowDialog();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            // Only the row-past-the-data case is masked again here. No separate mask is applied
            // for empty data.
            if (grdTWND.CurrentRow.Index == lstData.Count)
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
        }
    }
}
