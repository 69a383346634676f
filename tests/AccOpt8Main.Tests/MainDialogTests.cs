using System.Reflection;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// The start path through ADX8Dlg, its title change, and N040Dlg's sort condition, on MariaDB.
    /// </summary>
    public class MainDialogTests
    {
        [Fact]
        public void FreshStartCreatesTheDataAndATitleChangeIsKept()
        {
            MainDialog.NewDatabase();
            MainDialog.Run(dlg =>
            {
                // N090Dlg made the data set; the schedules come from its KUIT rows, in their slots.
                Assert.True(ADX8Dlg.nKDATNo > 0);
                Assert.Equal(26, ADX8Dlg.lstKUIT.Count);
                Assert.Equal("預貯金等の内訳書", ADX8Dlg.lstKUIT[0].KUIT_UtiwakeName);
                Assert.Equal(0, ADX8Dlg.lstKUIT[22].KUIT_UtiwakeID);
                Assert.Equal("株式会社見本商事", ADX8Dlg.strKAISHANAME);
                Assert.Equal("株式会社見本商事", Modal.Find<Label>(dlg, "lblKaisha").Text);
                Assert.Equal("① 預貯金等の内訳書", Modal.Find<Button>(dlg, "SelectButton_0").Text);
                // The print grid shows each registered schedule's options.
                DataGridView grdPrint = Modal.Find<DataGridView>(dlg, "grdPrint");
                Assert.Equal(23, grdPrint.Rows.Count);
                Assert.Equal("表紙", grdPrint[3, 0].Value);
                Assert.Equal("預貯金等の内訳書", grdPrint[3, 1].Value);
                // The cover (表紙) row ticked gives the tab's preview a cover page of its own.
                TabControl tabMain = Modal.Find<TabControl>(dlg, "tabMain");
                tabMain.SelectedIndex = 1;
                Modal.When<PelteTo.PrintPreview>(p => p.Close());
                Modal.Click(dlg, "CmnButton2_1");
                int nPages = ADX8Dlg.objPrtOption.MaxPage;
                Modal.When<PelteTo.PrintPreview>(p => p.Close());
                dlg.GetType().GetMethod("TogglePrintOption", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { 0, 0 });
                Assert.Equal(true, grdPrint[0, 0].Value);
                Modal.Click(dlg, "CmnButton2_1");
                Assert.Equal(nPages + 1, ADX8Dlg.objPrtOption.MaxPage);
                tabMain.SelectedIndex = 0;

                // F5 タイトル変更: rename schedule 1, and its print title too (Yes).
                Modal.When<N031Dlg>(n031 =>
                {
                    Modal.Answer(DialogResult.Yes);
                    Modal.Find<TextBox>(n031, "txtName").Text = "預金の内訳";
                    Modal.Click(n031, "btnF12");
                });
                Modal.Click(dlg, "CmnButton1_0");
                Assert.Contains("預貯金等の内訳書が預金の内訳に変更されています。", Modal.LastMessage);
            });
            KUIT objKUIT = KUIT_BLL.GetAllKUITInfo(ADX8Dlg.nKDATNo)[0];
            Assert.Equal("預金の内訳", objKUIT.KUIT_UtiwakeName);
            Assert.Equal("預金の内訳", objKUIT.KUIT_PrintTitle);

            // After a restart the data set is found without N090Dlg, and the new title is on its button.
            string strText = null;
            MainDialog.Run(dlg => strText = Modal.Find<Button>(dlg, "SelectButton_0").Text);
            Assert.Equal("① 預金の内訳", strText);
        }

        [Fact]
        public void CancelInN090EndsWithItsMessageAndMakesNoData()
        {
            MainDialog.Run(dlg => { });
            long lBefore = 0;
            ADX8Dlg.DB.GetDataCount(ref lBefore);
            // Period 11 of the host's list is not registered: N090Dlg asks, and キャンセル ends.
            Assert.False(MainDialog.Start(dlg => { }, "1", n090 =>
            {
                Modal.Answer(DialogResult.OK);
                Modal.Click(n090, "SelectButton_4");
            }));
            Assert.Contains(Common.MSG_SELECT_CANCEL, Modal.LastMessage);
            long lAfter = 0;
            ADX8Dlg.DB.GetDataCount(ref lAfter);
            Assert.Equal(lBefore, lAfter);
        }

        [Fact]
        public void SortConditionIsWrittenToTheSchedulesKUIT()
        {
            MainDialog.Run(dlg =>
            {
                // As F01TWND's F11 並べ替え: the schedule is current, N040Dlg gets its edit ID.
                ADX8Dlg.nUtiwakeID = 1;
                N040Dlg dlgN040 = new N040Dlg(ADX8Dlg.lstKUIT[0].KUIT_EditID);
                Modal.When<N040Dlg>(n040 =>
                {
                    ListBox lbSort = Modal.Find<ListBox>(n040, "lbSort");
                    Assert.Equal("1＋金融機関名順", lbSort.GetItemText(lbSort.Items[0]));
                    lbSort.SelectedIndex = 2;
                    Modal.Find<CheckBox>(n040, "chkMoneySort").Checked = true;
                    Modal.Click(n040, "CmdButton_0");
                });
                dlgN040.ShowDialog();
                Assert.Equal(DialogResult.OK, dlgN040.dlgResult);
            });
            KUIT objKUIT = KUIT_BLL.GetAllKUITInfo(ADX8Dlg.nKDATNo)[0];
            Assert.Equal(3, objKUIT.KUIT_STMT_No);
            Assert.True(objKUIT.KUIT_MoneySort);
            Assert.Equal("3", STMT_BLL.GetFieldNoBySortNo(objKUIT.KUIT_EditID, objKUIT.KUIT_STMT_No));
        }
    }
}
