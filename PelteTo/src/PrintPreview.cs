/*
 * Hosts a Crystal Reports viewer in a form and reworks its toolbar so that export, print and page
 * navigation go to this class's own handlers. InitPreview must run first: it finds the viewer's
 * tool strip, swaps in new buttons, stores the callback, creates every row list, and loads the
 * icon and report whose paths the constructor stored. Each Add method then appends one row of
 * strings to its own list, except AddC0AA24P_Convert, which reshapes the rows already in
 * lstC0AA24P into two-column rows. The export and print buttons do no work here; each only passes
 * a dialog name to the stored callback.
 */
#pragma warning disable 1591

namespace PelteTo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CrystalDecisions.CrystalReports.Engine;
    using System.Reflection.Emit;

    public partial class PrintPreview : Form
    {
        private bool bPageNextChange = false;
        private bool bPagePreviousChange = false;
        private bool bDragMode = false;
        private int stX = 0;
        private int stY = 0;

        private const short F12T_MaxLineCnt = 36;
        private short nSubReport;
        private int nF05T_TotalPage;

        //初期値を設定
        private int nStartPage = 1;
        private int nEndPage = 1;
        private string strReportPath = String.Empty;
        private string strIconPath = String.Empty;

        /// <summary>
        /// Only stores the two paths. Nothing is read from disk until InitPreview, so a bad path
        /// shows up there and not here.
        /// </summary>
        public PrintPreview(string strFilePath, string strIcon)
        {
            this.InitializeComponent();
            this.strReportPath = strFilePath;
            this.strIconPath = strIcon;
        }


        /// <summary>
        /// Set by InitPreview and invoked by the export and print buttons. While it is null, those
        /// two buttons do nothing.
        /// </summary>
        private CallbackDelegate callback;

        #region private List<>

        /// <summary>
        /// Each list collects the rows passed to its matching Add method, in call order. All of
        /// them are null until InitPreview creates them, so an Add call made before InitPreview
        /// throws NullReferenceException.
        /// </summary>
        private List<C0A104P> lstC0A104P;
        private List<C0A204P> lstC0A204P;
        private List<C0A304P> lstC0A304P;
        private List<C0A414P> lstC0A414P;
        private List<C0A424P> lstC0A424P;
        private List<C0A504P> lstC0A504P;
        private List<C0A604P> lstC0A604P;
        private List<C0A704P> lstC0A704P;
        private List<C0A804P> lstC0A804P;
        private List<C0A904P> lstC0A904P;
        private List<C0AA14P> lstC0AA14P;
        private List<C0AA24P> lstC0AA24P;
        private List<C0AB04P> lstC0AB04P;
        private List<C0AC04P> lstC0AC04P;
        private List<C0AD04P> lstC0AD04P;
        private List<C0AE04P> lstC0AE04P;
        private List<C0AF14P> lstC0AF14P;
        private List<C0AF24P> lstC0AF24P;
        private List<C0AF34P> lstC0AF34P;
        private List<C0AG14P> lstC0AG14P;
        private List<C0AG24P> lstC0AG24P;

        private List<C0AG04P> lstC0AG04P;
        private List<C09H04P> lstC09H04P;
        /// <summary>
        /// Filled only by AddC0AA24P_Convert, from the rows already in lstC0AA24P. Nothing in this
        /// class ever clears it.
        /// </summary>
        private List<C0AA24P_Convert> lstC0AA24P_Convert;
        private List<C0A404P> lstC0A404P; 
        private List<C0AA04P> lstC0AA04P;
        private List<C0AF04P> lstC0AF04P;

        #endregion

        /// <summary>
        /// Stays null until InitPreview finds a non-empty report path and reaches the load step.
        /// </summary>
        private ReportDocument rptDoc;

        private int nPageCount;



        /// <summary>
        /// These four hold the buttons returned by ReplaceToolStripButton. They stay null when
        /// InitPreview finds no tool strip with more than 10 items.
        /// </summary>
        private ToolStripItem toolStripFirstPage;//先頭ページ
        private ToolStripItem toolStripPreviousPage;//前のページ（前頁ボタン）
        private ToolStripItem toolStripNextPage;//次のページ（次頁ボタン）
        private ToolStripItem toolStripLastPage;//末尾ページ
        /// <summary>
        /// Unlike the four navigation items, this is the viewer's own item, kept in place rather
        /// than replaced.
        /// </summary>
        private ToolStripItem toolStripPageLabel;//「ページ」ラベル

        private IContainer components;
        /// <summary>
        /// The viewer whose direct child controls InitPreview searches for the tool strip to
        /// rework.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Works in this order: toolbar, callback, row lists, then icon and report. Only the first
        /// ToolStrip among the viewer's direct child controls that has more than 10 items is
        /// changed. If none qualifies, the toolbar is left as the viewer built it and the
        /// navigation fields stay null, but the callback, lists and report are still set up.
        /// </summary>
        public void InitPreview(CallbackDelegate callback)
        {
            //リボンバーの検索
            foreach (Control control in crystalReportViewer1.Controls)
            {
                if (control is ToolStrip)
                {
                    ToolStrip toolStrip = (ToolStrip)control;
                    // The count check guards the fixed indexes below, the highest of which is 10.
                    // Positions 2, 7 and 9 are not read here.
                    if (toolStrip.Items.Count > 10)
                    {
                        //使用するリボンバーコントロールのアイテムを取得し、
                        //「印刷　先頭ページ」を変数に代入

                        ToolStripItem oldPrintItem = toolStrip.Items[0];
                        // Every item is fetched by index before any insert. Inserting at positions
                        // 0 and 1 below shifts each later position, while the references already
                        // held keep pointing at the right items.
                        ToolStripItem oldPAGEPRINTItem = toolStrip.Items[1];
                        ToolStripItem oldFirstItem = toolStrip.Items[3];
                        ToolStripItem oldPreviousItem = toolStrip.Items[4];
                        ToolStripItem oldNextItem = toolStrip.Items[5];
                        ToolStripItem oldLastItem = toolStrip.Items[6];
                        this.toolStripPageLabel = toolStrip.Items[8];
                        // Only the tooltip text of item 10 changes; its click behaviour stays the
                        // viewer's own.
                        toolStrip.Items[10].ToolTipText = "拡大/縮小";
                        
                        // The export button borrows the first original item's image and scaling,
                        // is placed at index 0 and calls exportReport_Click. The original item is
                        // hidden rather than removed, so it no longer shows but stays in the
                        // collection.
                        ToolStripItem exportReport = toolStrip.Items.Add("");
                        exportReport.ToolTipText = "Excel出力";
                        exportReport.Image = oldPrintItem.Image;
                        exportReport.ImageScaling = oldPrintItem.ImageScaling;
                        toolStrip.Items.Insert(0, exportReport);
                        exportReport.Click += new EventHandler(exportReport_Click);
                        oldPrintItem.Visible = false;

                        // Same pattern for the print button. It takes the second original item's
                        // image and goes to index 1, directly after the export button.
                        ToolStripItem printReport = toolStrip.Items.Add("");
                        printReport.ToolTipText = "印刷";
                        printReport.Image = oldPAGEPRINTItem.Image;
                        printReport.ImageScaling = oldPAGEPRINTItem.ImageScaling;
                        toolStrip.Items.Insert(1, printReport);
                        printReport.Click += new EventHandler(printReport_Click);
                        oldPAGEPRINTItem.Visible = false;

                       

                        // Each navigation item is swapped for a new button at the same position,
                        // so clicks reach this class's handlers instead of the viewer's built-in
                        // ones.
                        this.toolStripFirstPage = ReplaceToolStripButton(toolStrip, oldFirstItem, FirstPage_Click);
                        this.toolStripPreviousPage = ReplaceToolStripButton(toolStrip, oldPreviousItem, PreviousPage_Click);
                        this.toolStripNextPage = ReplaceToolStripButton(toolStrip, oldNextItem, NextPage_Click);
                        this.toolStripLastPage = ReplaceToolStripButton(toolStrip, oldLastItem, LastPage_Click);
                     
                        // Stops the search at the first matching tool strip, so no other strip is
                        // touched.
                        break;
                    }
                }
            }

            //callback stock
            this.callback = callback;

            // The lists are created fresh on every call. Calling InitPreview a second time
            // therefore drops all rows added so far and also replaces the stored callback.
            this.lstC0A104P = new List<C0A104P>();
            this.lstC0A204P = new List<C0A204P>();
            this.lstC0A304P = new List<C0A304P>();
            this.lstC0A414P = new List<C0A414P>();
            this.lstC0A424P = new List<C0A424P>();
            this.lstC0A504P = new List<C0A504P>();
            this.lstC0A604P = new List<C0A604P>();
            this.lstC0A704P = new List<C0A704P>();
            this.lstC0A804P = new List<C0A804P>();
            this.lstC0A904P = new List<C0A904P>();
            this.lstC0AA14P = new List<C0AA14P>();
            this.lstC0AA24P = new List<C0AA24P>();
            this.lstC0AB04P = new List<C0AB04P>();
            this.lstC0AC04P = new List<C0AC04P>();
            this.lstC0AD04P = new List<C0AD04P>();
            this.lstC0AE04P = new List<C0AE04P>();
            this.lstC0AF14P = new List<C0AF14P>();
            this.lstC0AF24P = new List<C0AF24P>();
            this.lstC0AF34P = new List<C0AF34P>();
            this.lstC0AG14P = new List<C0AG14P>();
            this.lstC0AG24P = new List<C0AG24P>();
            this.lstC0AG04P = new List<C0AG04P>();
            this.lstC09H04P = new List<C09H04P>();
            this.lstC0A404P = new List<C0A404P>();
            this.lstC0AA04P = new List<C0AA04P>();
            this.lstC0AF04P = new List<C0AF04P>();

            this.lstC0AA24P_Convert = new List<C0AA24P_Convert>();

            // The icon and the report load share one try, and any exception is shown in a message
            // box. If the icon fails, the report is not loaded. rptDoc stays null when the path is
            // empty or the load throws, so later code that uses rptDoc has to allow for null.
            try
            {
                // レポートのアイコンを切り替える
                if (!String.IsNullOrEmpty(this.strIconPath))
                {
                    this.Icon = new Icon(this.strIconPath);
                }

                // 指定したパスのレポートをロードする
                if (!String.IsNullOrEmpty(this.strReportPath))
                {
                    // The field is assigned before Load runs. If Load throws, rptDoc holds a
                    // ReportDocument that was created but not loaded.
                    this.rptDoc = new ReportDocument();
                    this.rptDoc.Load(this.strReportPath);
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the exception type, message and stack trace. The method
                // then returns normally, so a caller cannot tell from the call alone that the icon
                // or the report failed.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the new button, or null when oldItem is null. The new button copies the tooltip,
        /// image, image scaling and display style, but none of the old item's click handlers, which
        /// leave with the removed item; only the given click runs. oldItem must be in
        /// toolStrip.Items, because otherwise IndexOf gives -1 and RemoveAt throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private ToolStripItem ReplaceToolStripButton(ToolStrip toolStrip, ToolStripItem oldItem, EventHandler click)
        {
            if (oldItem == null)
            {
                return null;
            }

            ToolStripButton newButton = new ToolStripButton();
            newButton.ToolTipText = oldItem.ToolTipText;
            newButton.Image = oldItem.Image;
            newButton.ImageScaling = oldItem.ImageScaling;
            newButton.DisplayStyle = oldItem.DisplayStyle;
            newButton.Click += click;

            // Removing and then inserting at the same index keeps the button's place among its
            // neighbours: an item at index 3 is replaced by a button at index 3.
            int nIndex = toolStrip.Items.IndexOf(oldItem);
            toolStrip.Items.RemoveAt(nIndex);
            toolStrip.Items.Insert(nIndex, newButton);

            return newButton;
        }

        //Excel出力ボタン　クリック
        private void exportReport_Click(object sender, EventArgs e)
        {
            // Only passes the name P020Dlg on; what happens with it is decided by the callback,
            // not here.
            if (callback != null)
            {
                 CallBack(callback, "P020Dlg");
            }
        }

        //印刷ボタン　クリック
        private void printReport_Click(object sender, EventArgs e)
        {
            // Same as the export handler, but with the name P030Dlg.
            if (callback != null)
            {
                 CallBack(callback, "P030Dlg");
            }
        }

        /// <summary>
        /// Calls the delegate it is given, not the stored field, and never checks it for null, so a
        /// null argument throws NullReferenceException. The two button handlers check the stored
        /// field before passing it in.
        /// </summary>
        public void CallBack(CallbackDelegate callback, string strDlgName)
        {
            //転送
            callback(strDlgName);
        }

        #region public void AddXXXX_P

        /// <summary>
        /// Builds one row from eight strings and appends it to lstC0A104P. Values are stored as
        /// given, with no parsing or formatting in this method.
        /// </summary>
        public void AddC0A104P(string LineNo
                              , string Bank
                           ,    string Branch
                              , string Kind
                              , string Number
                              , string Money
                              , string Tekiyo1
                              , string Tekiyo2)
        {
            // Argument order must match the C0A104P constructor. Every value is a string, so a
            // swapped pair still compiles.
            C0A104P wk = new C0A104P(LineNo, Bank, Branch, Kind, Number, Money, Tekiyo1, Tekiyo2);
            this.lstC0A104P.Add(wk);

        }


        /// <summary>
        /// Fifteen strings go to the C0A204P constructor in the order they arrive. Paired fields
        /// such as Drawer1 and Drawer2 stay separate strings.
        /// </summary>
        public void AddC0A204P(string LineNo
            , string Number
     , string Drawer1
     , string Drawer2
     , string DrawDate
     , string PayDate
     , string Bank1
     , string Bank2
     , string Branch1
     , string Branch2
     , string Money
     , string Other1
     , string Other2
     , string Tekiyo1
     , string Tekiyo2)
        {
            C0A204P wk = new C0A204P(LineNo, Number, Drawer1, Drawer2, DrawDate, PayDate, Bank1, Bank2, Branch1, Branch2, Money, Other1, Other2, Tekiyo1, Tekiyo2);
            this.lstC0A204P.Add(wk);
        }



        /// <summary>
        /// Appends one C0A304P row; the constructor gets the thirteen values in parameter order.
        /// </summary>
        public void AddC0A304P(string sLineNo
            , string Number
,  string sTotal
, string sKind1
, string sKind2
, string sName1
, string sName2
, string sAddress1
, string sAddress2
, string sAddress3
, string sMoney
, string sTekiyo1
, string sTekiyo2)
        {
            C0A304P wk = new C0A304P(sLineNo, Number, sTotal, sKind1, sKind2, sName1, sName2, sAddress1, sAddress2, sAddress3, sMoney, sTekiyo1, sTekiyo2);
            this.lstC0A304P.Add(wk);
        }



        /// <summary>
        /// Like AddC0A304P, but with sRelate after the addresses and sDeal1/sDeal2 in place of the
        /// two Tekiyo fields.
        /// </summary>
        public void AddC0A414P(string sLineNo
            , string Number
   , string sTotal
   , string sKind1
   , string sKind2
   , string sName1
   , string sName2
   , string sAddress1
   , string sAddress2
   , string sAddress3
   , string sRelate
   , string sMoney
   , string sDeal1
   , string sDeal2)
        {
            C0A414P wk = new C0A414P(sLineNo, Number, sTotal, sKind1, sKind2, sName1, sName2, sAddress1, sAddress2, sAddress3, sRelate, sMoney, sDeal1, sDeal2);
            this.lstC0A414P.Add(wk);

        }

        /// <summary>
        /// Here sRelate comes before the three address fields, whereas AddC0A414P puts it after
        /// them. Callers must keep to each method's own order.
        /// </summary>
        public void AddC0A424P(string sLineNo
            , string Number
            , string sTotal
            , string sName1
            , string sName2
            , string sRelate
            , string sAddress1
            , string sAddress2
            , string sAddress3
            , string sMoney
            , string sInterest
            , string sRate
            , string sTanpo1
            , string sTanpo2)
        {
            C0A424P wk = new C0A424P(sLineNo, Number, sTotal, sName1, sName2, sRelate, sAddress1, sAddress2, sAddress3, sMoney, sInterest, sRate, sTanpo1, sTanpo2);
            this.lstC0A424P.Add(wk);


        }

        /// <summary>
        /// Twelve values, including volume, price and money, all kept as strings for lstC0A504P.
        /// </summary>
        public void AddC0A504P(string sLineNo,
            string sTotal,
            string sKind,
            string sKind1,
            string sItem1,
            string sItem2,
            string sItem3,
            string sVolume,
            string sPrice,
            string sMoney,
            string sTekiyo1,
            string sTekiyo2)
        {
            C0A504P wk = new C0A504P(sLineNo, sTotal, sKind, sKind1, sItem1, sItem2, sItem3, sVolume, sPrice, sMoney, sTekiyo1, sTekiyo2);
            this.lstC0A504P.Add(wk);
        }

        /// <summary>
        /// Eighteen positional strings; the constructor call below repeats them in the same order.
        /// </summary>
        public void AddC0A604P(
            string sLineNo,
            string sTotal,
            string sKubun,
            string sKind,
            string sBrand1,
            string sBrand2,
            string sVolume,
            string sJikaMoney,
            string sMoney,
            string sMoveDate,
            string sReason,
            string sMoveVolume,
            string sMoveMoney,
            string sName,
            string sAddress1,
            string sAddress2,
            string sTekiyo1,
            string sTekiyo2)
        {
            C0A604P wk = new C0A604P(
            sLineNo,
             sTotal,
             sKubun,
             sKind,
             sBrand1,
             sBrand2,
           sVolume,
           sJikaMoney,
            sMoney,
          sMoveDate,
          sReason,
            sMoveVolume,
           sMoveMoney,
            sName,
            sAddress1,
            sAddress2,
           sTekiyo1,
            sTekiyo2);

            this.lstC0A604P.Add(wk);
        }

        /// <summary>
        /// Nineteen positional strings, appended to lstC0A704P in call order.
        /// </summary>
        public void AddC0A704P(string sLineNo,
            string sNumber,
            string sTotal,
            string sKind1,
            string sKind2,
            string sUse1,
            string sUse2,
            string sArea,
            string sPlace1,
            string sPlace2,
            string sMoney,
            string sMoveDate,
            string sReason,
            string sPrice,
            string sBook,
            string sName,
            string sAddress1,
            string sAddress2,
            string sGetDate)
        {
            C0A704P wk = new C0A704P(sLineNo,
             sNumber,
             sTotal,
             sKind1,
             sKind2,
          sUse1,
          sUse2,
           sArea,
          sPlace1,
             sPlace2,
          sMoney,
          sMoveDate,
            sReason,
           sPrice,
           sBook,
            sName,
            sAddress1,
            sAddress2,
            sGetDate);
            this.lstC0A704P.Add(wk);
        }

        /// <summary>
        /// Unlike most Add methods here, sTotal is the last parameter, and it is also passed last
        /// to the C0A804P constructor.
        /// </summary>
        public void AddC0A804P(string sLineNo,
            string sNumber,
            string sDrawer1,
            string sDrawer2,
            string sDrawDate,
            string sPayDate,
            string sBank1,
            string sBank2,
              string sBranch1,
               string sBranch2,
            string sMoney,
           string sTekiyo1,
            string sTekiyo2,
            string sTotal)
        {
            C0A804P wk = new C0A804P(
             sLineNo,
             sNumber,
             sDrawer1,
             sDrawer2,
            sDrawDate,
              sPayDate,
              sBank1,
              sBank2,
              sBranch1,
              sBranch2,
          sMoney,
          sTekiyo1,
          sTekiyo2,
            sTotal
                );
            this.lstC0A804P.Add(wk);
        }

        /// <summary>
        /// Same parameter list as AddC0A304P, but the rows go to lstC0A904P.
        /// </summary>
        public void AddC0A904P(string sLineNo,
            string sNumber,
             string sTotal,
             string sKind1,
             string sKind2,
             string sName1,
             string sName2,
             string sAddress1,
             string sAddress2,
             string sAddress3,
             string sMoney,
             string sTekiyo1,
             string sTekiyo2)
        {
            C0A904P wk = new C0A904P(sLineNo,
            sNumber,
            sTotal,
              sKind1,
              sKind2,
              sName1,
              sName2,
             sAddress1,
              sAddress2,
              sAddress3,
            sMoney,
           sTekiyo1,
          sTekiyo2);

            this.lstC0A904P.Add(wk);
        }

        /// <summary>
        /// Same parameter list as AddC0A414P, appended to lstC0AA14P.
        /// </summary>
        public void AddC0AA14P(string sLineNo,
            string sNumber,
             string sTotal,
             string sKind1,
             string sKind2,
             string sName1,
             string sName2,
             string sAddress1,
             string sAddress2,
             string sAddress3,
             string sRelate,
             string sMoney,
             string sDeal1,
             string sDeal2)
        {
            C0AA14P wk = new C0AA14P(sLineNo,
            sNumber,
            sTotal,
              sKind1,
              sKind2,
              sName1,
              sName2,
             sAddress1,
              sAddress2,
              sAddress3,
             sRelate,
            sMoney,
           sDeal1,
          sDeal2);

            this.lstC0AA14P.Add(wk);
        }


        /// <summary>
        /// Rows appended here are the only input of AddC0AA24P_Convert. All of them must be added
        /// before that method runs, because later additions are not converted.
        /// </summary>
        public void AddC0AA24P(string sLineNo,
            string sTotal,
            string sDate,
            string sKind,
            string sMoney)
        {
            C0AA24P wk = new C0AA24P(sLineNo,
          sTotal,//―　合計　―
           sDate,//　12(和暦文字列)
         sKind,//　13
         sMoney//　14
         );
            this.lstC0AA24P.Add(wk);
        }


        /// <summary>
        /// Pairs rows of lstC0AA24P so that each output row carries a left row and, where one
        /// exists, the row nMaxLineCnt places later as its right side. Each block of 2 ×
        /// nMaxLineCnt source rows becomes nMaxLineCnt output rows, and only the left side keeps
        /// its line number. Output is appended to lstC0AA24P_Convert without clearing it, so a
        /// second call adds the rows again.
        /// </summary>
        public void AddC0AA24P_Convert(int nMaxLineCnt)
        {
            // With no rows there is nothing to add, and the output list is left as it was.
            if (lstC0AA24P.Count == 0)
            {
                return;
            }

            // When there are at most nMaxLineCnt rows, all of them fit in one left column, so the
            // simpler loop below runs with empty right fields. A zero nMaxLineCnt with at least
            // one row enters this branch and throws DivideByZeroException at the modulo.
            if (lstC0AA24P.Count > nMaxLineCnt)
            {
                for (int nCnt = 0; nCnt < lstC0AA24P.Count; nCnt++)
                {
                    // A right partner exists only when the row nMaxLineCnt places later is inside
                    // the list. Rows past the last full pairing fall to the else branch.
                    if (nCnt + nMaxLineCnt < lstC0AA24P.Count)
                    {
                        C0AA24P_Convert wk = new C0AA24P_Convert(
                            lstC0AA24P[nCnt].F12T_LineNo       //1
                            , lstC0AA24P[nCnt].F12T_Total   //―　合計　―
                            , lstC0AA24P[nCnt].F12T_Date    //　12(和暦文字列)
                            , lstC0AA24P[nCnt].F12T_Kind    //　13
                            , lstC0AA24P[nCnt].F12T_Money   //　14
                            , lstC0AA24P[nCnt + nMaxLineCnt].F12T_Total     //―　合計　―
                            , lstC0AA24P[nCnt + nMaxLineCnt].F12T_Date      //　12(和暦文字列)
                            , lstC0AA24P[nCnt + nMaxLineCnt].F12T_Kind      //　13
                            , lstC0AA24P[nCnt + nMaxLineCnt].F12T_Money     //　14 
                            );
                        this.lstC0AA24P_Convert.Add(wk);

                    }
                    else
                    {
                        // Left-only row: the four right fields are empty strings.
                        C0AA24P_Convert wk = new C0AA24P_Convert(
                            lstC0AA24P[nCnt].F12T_LineNo   //1
                             , lstC0AA24P[nCnt].F12T_Total   //―　合計　―
                             , lstC0AA24P[nCnt].F12T_Date   //　12(和暦文字列)
                             , lstC0AA24P[nCnt].F12T_Kind    //　13
                             , lstC0AA24P[nCnt].F12T_Money   //　14
                             , String.Empty
                             , String.Empty
                             , String.Empty
                             , String.Empty
                             );
                        this.lstC0AA24P_Convert.Add(wk);
                    }
                    // At the last row of a left block, the index jumps over the block just used as
                    // right partners. Example with nMaxLineCnt 3 and 8 rows: rows 0–2 pair with
                    // rows 3–5, and at nCnt 2 the index becomes 5, which the loop increment turns
                    // into 6. Rows 6 and 7 then have no partner, since 9 and 10 are past the end,
                    // so they go out alone, giving 5 output rows.
                    if (nCnt % nMaxLineCnt == nMaxLineCnt - 1)
                    {
                        nCnt = nCnt + nMaxLineCnt;
                    }
                }
            }
            else
            {
                // Count is at most nMaxLineCnt here, so every row becomes a left-only output row.
                for (int nCnt = 0; nCnt < lstC0AA24P.Count; nCnt++)
                {
                    C0AA24P_Convert wk = new C0AA24P_Convert(
                           lstC0AA24P[nCnt].F12T_LineNo   //1
                             , lstC0AA24P[nCnt].F12T_Total   //―　合計　―
                             , lstC0AA24P[nCnt].F12T_Date   //　12(和暦文字列)
                             , lstC0AA24P[nCnt].F12T_Kind    //　13
                             , lstC0AA24P[nCnt].F12T_Money   //　14
                             , String.Empty
                             , String.Empty
                             , String.Empty
                             , String.Empty
                             );
                    this.lstC0AA24P_Convert.Add(wk);
                }
            }
        }

        /// <summary>
        /// Thirteen strings for lstC0AB04P, with no Number field. The parameter spelled sInterst is
        /// passed through as it stands.
        /// </summary>
        public void AddC0AB04P(string sLineNo,
            string sTotal,
            string sName1,
            string sName2,
            string sAddress1,
            string sAddress2,
            string sAddress3,
            string sRelate,
            string sMoney,
            string sInterst,
            string sRate,
            string sTanpo1,
            string sTanpo2)
        {
            C0AB04P wk = new C0AB04P(sLineNo,
             sTotal,
             sName1,
             sName2,
             sAddress1,
             sAddress2,
             sAddress3,
          sRelate,
          sMoney,
           sInterst,
           sRate,
           sTanpo1,
          sTanpo2);

            this.lstC0AB04P.Add(wk);
        }

        /// <summary>
        /// Seventeen strings, among them both an area and a total area and both a money and a total
        /// money value. All are stored as given, with no calculation between them.
        /// </summary>
        public void AddC0AC04P( string sLineNo,
             string sNumber,
             string sTotal,
             string sKind,
             string sPlace1,
             string sPlace2,
             string sItem1,
             string sItem2,
             string sAllArea,
             string sDate,
             string sName,
             string sAddress1,
             string sAddress2,
             string sArea,
             string sMoney,
             string sAllMoney,
             string sGetDate)
        {
            C0AC04P wk = new C0AC04P( sLineNo,
            sNumber,
             sTotal,
             sKind,
             sPlace1,
             sPlace2,
             sItem1,
             sItem2,
             sAllArea,
             sDate,
             sName,
             sAddress1,
             sAddress2,
             sArea,
             sMoney,
             sAllMoney,
             sGetDate);

            this.lstC0AC04P.Add(wk);
        }

        /// <summary>
        /// Sixteen strings for lstC0AD04P; the two tax office lines and the two Tekiyo lines are
        /// separate arguments.
        /// </summary>
        public void AddC0AD04P(string sLineNo,
             string sTotal,
             string sName,
             string sAddress1,
             string sAddress2,
             string sChief,
         string sRelate,
          string sJob1,
             string sJob2,
             string sMoney,
            string sStock,
         string sWorker,
        string sTaxOffice1,
        string sTaxOffice2,
        string sTekiyo1,
        string sTekiyo2)
        {
            C0AD04P wk = new C0AD04P(sLineNo,
         sTotal,
         sName,
         sAddress1,
         sAddress2,
         sChief,
         sRelate,
          sJob1,
         sJob2,
         sMoney,
        sStock,
        sWorker,

          sTaxOffice1,
          sTaxOffice2,
         sTekiyo1,
        sTekiyo2);

            this.lstC0AD04P.Add(wk);
        }

        /// <summary>
        /// Twenty-four positional strings, most of them in pairs such as sMoney1/sMoney2. The
        /// constructor gets them in the same order.
        /// </summary>
        public void AddC0AE04P(string sLineNo,
            string sTotal,
            string sPost,
            string sJob1,
            string sJob2,
            string sName,
            string sAddress1,
            string sAddress2,
            string sRelate,
            string sWork,
            string sMoney1,
            string sMoney2,
            string sSyoyoCin1,
            string sSyoyoCin2,
            string sSyoyoC1,
            string sSyoyoC2,
            string sSyoyoR1,
            string sSyoyoR2,
            string sReturn1,
            string sReturn2,
            string sTotalOut1,
            string sTotalOut2,
            string sTaisyoku1,
            string sTaisyoku2)
        {
            C0AE04P wk = new C0AE04P(sLineNo,
            sTotal,
             sPost,
            sJob1,
             sJob2,
             sName,
            sAddress1,
            sAddress2,
             sRelate,
             sWork,
             sMoney1,
             sMoney2,
             sSyoyoCin1,
            sSyoyoCin2,
             sSyoyoC1,
            sSyoyoC2,
             sSyoyoR1,
             sSyoyoR2,
           sReturn1,
            sReturn2,
           sTotalOut1,
            sTotalOut2,
            sTaisyoku1,
             sTaisyoku2);
            this.lstC0AE04P.Add(wk);
        }

        /// <summary>
        /// Sixteen strings, including the start and end pair sP_Start and sP_End, kept as text.
        /// Nothing here checks that the start comes first.
        /// </summary>
        public void AddC0AF14P(string sLineNo,
            string sNumber,
            string sTotal,
            string sKind1,
            string sKind2,
            string sUse,
            string sPlace1,
            string sPlace2,
            string sName,
            string sAddress1,
            string sAddress2,
            string sP_Start,
            string sP_End,
            string sMoney,
            string sTekiyo1,
            string sTekiyo2)
        {
            C0AF14P wk = new C0AF14P(sLineNo,
             sNumber,
            sTotal,
             sKind1,
             sKind2,
             sUse,
             sPlace1,
             sPlace2,
             sName,
             sAddress1,
             sAddress2,
           sP_Start,
           sP_End,
            sMoney,
          sTekiyo1,
           sTekiyo2);
            this.lstC0AF14P.Add(wk);
        }

        /// <summary>
        /// Twelve strings appended to lstC0AF24P, with sDeal1/sDeal2 placed between the money and
        /// the Tekiyo fields.
        /// </summary>
        public void AddC0AF24P(string sLineNo,
            string sNumber,
            string sTotal,
            string sName,
            string sAddress1,
            string sAddress2,
            string sPayDate,
            string sMoney,
            string sDeal1,
            string sDeal2,
            string sTekiyo1,
            string sTekiyo2)
        {
            C0AF24P wk = new C0AF24P(
                sLineNo,
             sNumber,
             sTotal,
             sName,
              sAddress1,
             sAddress2,
            sPayDate,
           sMoney,

              sDeal1,
              sDeal2,

             sTekiyo1,
            sTekiyo2);
            this.lstC0AF24P.Add(wk);
        }

        /// <summary>
        /// Two start and end pairs, sK_Start/sK_End and sP_Start/sP_End1, are passed through as
        /// text without any check on their order.
        /// </summary>
        public void AddC0AF34P(string sLineNo,
            string sNumber,
             string sTotal,
             string sKind1,
             string sKind2,
              string sKind3,
            string sName,
             string sAddress1,
           string sAddress2,
           string sK_Start,
           string sK_End,
            string sP_Start,
             string sP_End1,
           string sMoney,
           string sTekiyo1,
           string sTekiyo2)
        {
            C0AF34P wk = new C0AF34P(
            sLineNo,
             sNumber,
             sTotal,
             sKind1,
             sKind2,
              sKind3,
             sName,
              sAddress1,
             sAddress2,
             sK_Start,
             sK_End,
             sP_Start,
             sP_End1,
             sMoney,
             sTekiyo1,
            sTekiyo2);

            this.lstC0AF34P.Add(wk);
        }

        /// <summary>
        /// Same parameters as AddC0AG24P; only the target list differs, so callers choose the list
        /// by choosing the method.
        /// </summary>
        public void AddC0AG14P(string LineNo,
     string Number, //番号
     string Total, //歳入金額の最下行の合計(マイナスの場合はマイナスを付ける)
     string Kind, //科目数値
     string Deal1,  //摘要(文字列)
     string Deal2,
     string Deal3,
     string Name1, //　納入者氏名
     string Name2,
     string Name3,
     string Address1, //　納入者住所
     string Address2,
     string Address3,
     string Money  //金額(文字列)
     )
        {
            C0AG14P wk = new C0AG14P(LineNo,
     Number, //番号
     Total, //歳入金額の最下行の合計(マイナスの場合はマイナスを付ける)
     Kind, //科目数値
     Deal1,  //摘要(文字列)
    Deal2,
     Deal3,
     Name1, //　納入者氏名
     Name2,
    Name3,
     Address1, //　納入者住所
     Address2,
    Address3,
     Money  //金額(文字列)
   );
            this.lstC0AG14P.Add(wk);


        }

        /// <summary>
        /// Appends to lstC0AG24P and is otherwise identical to AddC0AG14P.
        /// </summary>
        public void AddC0AG24P(string LineNo,
     string Number, //番号
     string Total, //歳入金額の最下行の合計(マイナスの場合はマイナスを付ける)
     string Kind, //科目数値
     string Deal1,  //摘要(文字列)
     string Deal2,
     string Deal3,
     string Name1, //　納入者氏名
     string Name2,
     string Name3,
     string Address1, //　納入者住所
     string Address2,
     string Address3,
     string Money  //金額(文字列)
     )
        {
            C0AG24P wk = new C0AG24P(LineNo,
     Number, //番号
     Total, //歳入金額の最下行の合計(マイナスの場合はマイナスを付ける)
     Kind, //科目数値
     Deal1,  //摘要(文字列)
    Deal2,
     Deal3,
     Name1, //　納入者氏名
     Name2,
    Name3,
     Address1, //　納入者住所
     Address2,
    Address3,
     Money  //金額(文字列)
   );
            this.lstC0AG24P.Add(wk);


        }

        #endregion

    }
}
