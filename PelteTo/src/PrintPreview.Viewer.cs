/*
 * Shows a loaded report document in a viewer window, binds per-report data lists to it or to
 * imported subreports, and prints it with computed page margins. The public members are called in
 * a build-up order: bind data and parameters, optionally import subreports and suppress spare
 * sections, set the page range, then Execute to attach the document to the viewer. The fields
 * nStartPage and nEndPage limit every navigation path (wheel, buttons, Enter), and
 * DisableToolStrip keeps the toolbar's first, previous, next and last buttons in step with that
 * range. Mouse, key and paint handlers reach into the viewer's internal child controls to replace
 * its own scrolling and paging.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.ReportAppServer.ReportDefModel;

namespace PelteTo {
   public partial class PrintPreview : Form {
      /// <summary>
      /// Sets a named parameter on the main report only; subreport parameters go through
      /// AddParameterSubReport.
      /// </summary>
      public void AddParam( String paramName, String value ) {
         this.rptDoc.SetParameterValue( paramName, value );
      }

      /// <summary>
      /// Passes the stored total page count in nF05T_TotalPage into whichever report parameter the
      /// caller names.
      /// </summary>
      public void AddF05TTotalPage( String paraName ) {
         this.rptDoc.SetParameterValue( paraName, this.nF05T_TotalPage );
      }

      // 2021.03.19
      // 見えない部分のマージン
      public void Margin( float LMargin, float TMargin ) {
         // The right and bottom limits are fixed constants, and vTmp and hTmp scale the vertical
         // and horizontal inputs into margin units.
         int RMargin = 38;
         int BMargin = 24;
         int vTmp = 40;
         int hTmp = 50;

         // The current margins are read, changed and written back with ApplyPageMargins, so
         // nothing changes until that call.
         CrystalDecisions.Shared.PageMargins pm = rptDoc.PrintOptions.PageMargins;
         // Six is added to the top input before scaling; for example, TMargin 2 gives (2 + 6) * 40
         // = 320.
         pm.topMargin = Convert.ToInt32( ( TMargin + 6 ) * vTmp );
         pm.leftMargin = Convert.ToInt32( LMargin * hTmp );

         // The right and bottom margins shrink as left and top grow. With LMargin 2 and TMargin 2,
         // left = 100, right = 38 * 50 - 100 = 1800, top = 320, bottom = 24 * 40 - 320 = 640.
         pm.rightMargin = Convert.ToInt32( RMargin * hTmp ) - pm.leftMargin;
         pm.bottomMargin = Convert.ToInt32( BMargin * vTmp ) - pm.topMargin;

         rptDoc.PrintOptions.ApplyPageMargins( pm );
      }

      /// <summary>
      /// Picks which in-memory list feeds the main report from the report ID; several IDs share a
      /// list, for example 2 and 2400.
      /// </summary>
      public void SetDataSource( int nKUIT_No ) {
         try {
            // An ID with no case binds nothing and raises no error, so the report keeps whatever
            // source it had.
            switch ( nKUIT_No ) {
               case 1:
                  this.rptDoc.SetDataSource( lstC0A104P );
                  break;
               case 2:
               case 2400:
                  this.rptDoc.SetDataSource( lstC0A204P );
                  break;
               case 3:
               case 2500:
                  this.rptDoc.SetDataSource( lstC0A304P );
                  break;
               case 4:
               case 2600:
                  this.rptDoc.SetDataSource( lstC0A414P );
                  break;
               case 5:
               case 2700:
                  this.rptDoc.SetDataSource( lstC0A424P );
                  break;
               case 6:
                  this.rptDoc.SetDataSource( lstC0A504P );
                  break;
               case 7:
                  this.rptDoc.SetDataSource( lstC0A604P );
                  break;
               case 8:
               case 3000:
                  this.rptDoc.SetDataSource( lstC0A704P );
                  break;
               case 9:
               case 3100:
                  this.rptDoc.SetDataSource( lstC0A804P );
                  break;
               case 10:
               case 3200:
                  this.rptDoc.SetDataSource( lstC0A904P );
                  break;
               case 11:
               case 3300:
                  this.rptDoc.SetDataSource( lstC0AA14P );
                  break;
               case 12:
                  // The converted list must be built before it is bound.
                  AddC0AA24P_Convert ( F12T_MaxLineCnt );
                  this.rptDoc.SetDataSource( lstC0AA24P_Convert );
                  break;
               case 13:
                  this.rptDoc.SetDataSource( lstC0AB04P );
                  break;
               case 14:
               case 3600:
                  this.rptDoc.SetDataSource( lstC0AC04P );
                  break;
               case 15:
                  this.rptDoc.SetDataSource( lstC0AD04P );
                  break;
               case 16:
                  this.rptDoc.SetDataSource( lstC0AE04P );
                  break;
               // 2021.02.19
               // 棚卸データ管理所属別振分集計表
               case 17:
               case 3900:
                  this.rptDoc.SetDataSource( lstC0AF14P );
                  break;
               // 2021.02.19
               // 棚卸データ管理使用者別振分集計表
               case 18:
               case 4000:
                  this.rptDoc.SetDataSource( lstC0AF24P );
                  break;
               // 2021.02.19
               // 棚卸データ管理備考別振分集計表
               case 19:
               case 4100:
                  this.rptDoc.SetDataSource( lstC0AF34P );
                  break;
               // 2021.02.19
               // 棚卸不足・余剰リスト
               case 20:
               case 4200:
                  this.rptDoc.SetDataSource( lstC0AG14P );
                  break;
               case 21:
               case 4300:
                  this.rptDoc.SetDataSource( lstC0AG24P );
                  break;
               case 22:
                  this.rptDoc.SetDataSource( lstC09H04P );
                  break;
               // 2021 is bound here and in AddSubReport but has no case in ClearData, so its list
               // is not cleared through that method.
               case 2021:
                  this.rptDoc.SetDataSource( lstC0AG04P );
                  break;
               // 長押ができるように追加
               case 45:
                  this.rptDoc.SetDataSource( lstC0A404P );
                  break;
               case 1112:
                  this.rptDoc.SetDataSource( lstC0AA04P );
                  break;
               case 1719:
                  this.rptDoc.SetDataSource( lstC0AF04P );
                  break;
            }
         }
         catch ( Exception ex ) {
            // Any exception thrown while binding is shown to the user as its full text and is not
            // rethrown, so callers go on as if binding worked.
            MessageBox.Show( ex.ToString() );
         }
      }

      /// <summary>
      /// Attaches the document to the viewer, collapses its internal tab headers and turns the
      /// toolbar on; data and parameters should be set before this call.
      /// </summary>
      public void Execute() {
         this.crystalReportViewer1.ReportSource = this.rptDoc;
         hideTheTabControl();
         this.crystalReportViewer1.DisplayToolbar = true;
      }
      /// <summary>
      /// Prints straight to the current printer with the given copy count, collation and page
      /// range; when no document is loaded it does nothing.
      /// </summary>
      public void PrintReport( int copies, bool collated, int startPage, int endPage ) {
         try {
            if ( this.rptDoc != null ) {
               rptDoc.PrintToPrinter( copies, collated, startPage, endPage );
            }
         }
         catch ( Exception ex ) {
            MessageBox.Show( ex.ToString() );
         }
      }
      /// <summary>
      /// Applies the same margin formula as Margin, but with integer inputs, and then prints with
      /// the caller's printer settings.
      /// </summary>
      public void PrintReport( System.Drawing.Printing.PrinterSettings printerSetting, int LMargin, int TMargin) {
         try {
            if ( this.rptDoc != null ) {
               // These constants repeat the ones in Margin, so a change to the formula has to be
               // made in both places.
               int RMargin = 38;
               int BMargin = 24;
               int vTmp = 40;
               int hTmp = 50;

               CrystalDecisions.Shared.PageMargins pm = rptDoc.PrintOptions.PageMargins;
               // Example: TMargin 1 gives top (1 + 6) * 40 = 280 and bottom 24 * 40 - 280 = 680.
               pm.topMargin = Convert.ToInt32( (TMargin + 6) * vTmp );
               pm.leftMargin = Convert.ToInt32( LMargin * hTmp );

               // LMargin 3 gives left 150 and right 38 * 50 - 150 = 1750.
               pm.rightMargin = Convert.ToInt32( RMargin * hTmp ) - pm.leftMargin;
               pm.bottomMargin = Convert.ToInt32( BMargin * vTmp ) - pm.topMargin;

               rptDoc.PrintOptions.ApplyPageMargins( pm );

               // 新しく設定したのPrinterSettingsで印刷を実行します。
               this.rptDoc.PrintToPrinter( printerSetting, printerSetting.DefaultPageSettings, false );
            }
         }
         catch ( Exception ex ) {
            MessageBox.Show( ex.ToString() );
         }
      }

      // 2021.03.25
      // BugFixed : プレビュー画面の表示がおかしくなる
      public void hideTheTabControl() {
         // Walks the viewer's child controls to the TabControl inside its PageView and shrinks its
         // tab headers to 0 by 1 pixels, so no tab strip shows above the page.
         foreach ( Control c in crystalReportViewer1.Controls ) {
            if ( c is CrystalDecisions.Windows.Forms.PageView ) {
               foreach ( Control c1 in ( c as CrystalDecisions.Windows.Forms.PageView ).Controls ) {
                  if ( c1 is TabControl ) {
                     TabControl tc = (TabControl)c1;
                     // A fixed SizeMode is needed for ItemSize to apply to every tab.
                     tc.ItemSize = new Size( 0, 1 );
                     tc.SizeMode = TabSizeMode.Fixed;
                  }
               }
            }
         }

         // Takes the viewer's fifth child as its ToolStrip. The cast throws if that child is not a
         // ToolStrip, so this relies on the viewer's child order.
         ToolStrip ts = (ToolStrip)this.crystalReportViewer1.Controls[ 4 ];
         if ( ts.Items.Count > 0 ) {
            // Hides only the last toolbar item, and only when the toolbar has items.
            ts.Items[ ts.Items.Count - 1 ].Visible = false;
         }
      }

      /// <summary>
      /// Every repaint of the viewer reapplies the toolbar state for the page now shown, which
      /// undoes any button the viewer re-enabled.
      /// </summary>
      private void crystalReportViewer1_Paint( object sender, PaintEventArgs e ) {
         DisableToolStrip( this.crystalReportViewer1.GetCurrentPageNumber() );
      }

      private void PrintPreview_Load( object sender, EventArgs e ) {
         // Fills the primary screen's working area, which leaves out the taskbar, instead of using
         // the designer size.
         Rectangle monitorSize = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
         this.Size = monitorSize.Size;

         // Hooks the wheel and drag handlers onto each DocumentControl found under the viewer's
         // PageView and TabControl. These are the controls that actually receive mouse input over
         // the page.
         foreach ( Control c in crystalReportViewer1.Controls ) {
            if ( c is CrystalDecisions.Windows.Forms.PageView ) {
               foreach ( Control c1 in ( c as CrystalDecisions.Windows.Forms.PageView ).Controls ) {
                  if ( c1 is TabControl ) {
                     foreach ( Control c2 in c1.Controls ) {
                        // Controls created after Load are not reached by this loop, so they get no
                        // wheel or drag handling.
                        if ( c2 is CrystalDecisions.Windows.Forms.DocumentControl ) {
                           ( c2 as CrystalDecisions.Windows.Forms.DocumentControl ).MouseWheel += PrintPreview_MouseWheel;
                           ( c2 as CrystalDecisions.Windows.Forms.DocumentControl ).MouseDown += PrintPreview_MouseDown;
                           ( c2 as CrystalDecisions.Windows.Forms.DocumentControl ).MouseUp += PrintPreview_MouseUp;
                        }
                     }
                  }
               }
            }
         }
      }
      /// <summary>
      /// This function disable all control on the preview window but too slow
      /// </summary>
      private void DisablePageControls() {
         // Disables the page controls inside each DocumentControl, so clicks on the page itself do
         // nothing.
         foreach ( Control c in crystalReportViewer1.Controls ) {
            if ( c is CrystalDecisions.Windows.Forms.PageView ) {
               foreach ( Control c1 in ( c as CrystalDecisions.Windows.Forms.PageView ).Controls ) {
                  if ( c1 is TabControl ) {
                     foreach ( Control c2 in c1.Controls ) {
                        if ( c2 is CrystalDecisions.Windows.Forms.DocumentControl ) {
                           foreach ( Control c3 in c2.Controls ) {
                              if ( c3 is CrystalDecisions.Windows.Forms.PageControl ) {
                                 c3.Enabled = false;
                              }
                           }
                        }
                     }
                  }
               }
            }
         }
         // Disables every text box in any viewer toolbar, such as a page number entry, so users
         // cannot jump outside the allowed range by typing.
         foreach ( Control c in crystalReportViewer1.Controls ) {
            ToolStrip ts = c as ToolStrip;
            if ( ts != null ) {
               foreach ( ToolStripItem item in ts.Items ) {
                  // An item counts as a text box either when it is a ToolStripTextBox or when it
                  // is a control host whose control derives from TextBoxBase.
                  if ( item is ToolStripTextBox || ( item as ToolStripControlHost ) != null && ( ( item as ToolStripControlHost ).Control is TextBoxBase ) ) {
                     this.SetToolStripItemEnabled( item, false );
                  }
               }
            }
         }
      }

      #region Preview Event
      /// <summary>
      /// Turns wheel scrolling into page changes within nStartPage..nEndPage. When the page has a
      /// scrollbar, the first notch at an edge only arms a flag and the next notch turns the page.
      /// Without a scrollbar, every notch turns the page.
      /// </summary>
      private void PrintPreview_MouseWheel( object sender, MouseEventArgs e ) {
         // Maximum and Value come from the control that raised the event, which is one of the
         // DocumentControls hooked in Load.
         int maxValue = ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).VerticalScroll.Maximum;
         bool vsVisible = ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).VerticalScroll.Visible;
         // A visible scrollbar means the page is taller than the view, so the wheel first scrolls
         // within the page.
         if ( vsVisible ) {
            int ivalue = ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).VerticalScroll.Value;
            int ilarge = ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).VerticalScroll.LargeChange;
            // A positive Delta means the wheel rolled up, towards earlier content.
            if ( e.Delta > 0 ) {
               /// roll up
               if ( bPagePreviousChange && this.crystalReportViewer1.GetCurrentPageNumber() > nStartPage ) {
                  /// go to previous page
                  this.crystalReportViewer1.ShowPreviousPage();
                  // The toolbar is refreshed for one page before the number read after
                  // ShowPreviousPage.
                  this.DisableToolStrip( this.crystalReportViewer1.GetCurrentPageNumber() - 1 );
                  ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).VerticalScroll.Value = ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).VerticalScroll.Maximum;
                  ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).AutoScroll = true;
                  // The flag is cleared after the move, so the user must reach the top again and
                  // roll once more before the next page turn.
                  this.bPagePreviousChange = false;
               } else if( ivalue == 0 ) {
                  // The first roll-up at the top (Value 0) only arms the flag; for example, a page
                  // at scroll 0 needs two notches up to turn back.
                  this.bPagePreviousChange = true;
               }
            } else {
               /// roll down
               if ( bPageNextChange ) {
                  // On the last allowed page the flag stays set, so further rolls down do nothing
                  // until the page changes.
                  if ( crystalReportViewer1.GetCurrentPageNumber() < this.nEndPage ) {
                     crystalReportViewer1.ShowNextPage();
                     // The toolbar is refreshed for one page after the number read after
                     // ShowNextPage.
                     DisableToolStrip( crystalReportViewer1.GetCurrentPageNumber() + 1 );
                     this.bPageNextChange = false;
                  }
               } else if( ivalue >= ( maxValue - ilarge ) ) {
                  // The flag is armed once Value is within one LargeChange of Maximum; for
                  // example, with Maximum 1000 and LargeChange 200, any Value of 800 or more
                  // counts as the bottom.
                  this.bPageNextChange = true;
               }
            }
         }
         /// Page maybe not fill
         else {
            // Without a scrollbar there is nothing to scroll within the page, so each notch
            // changes page directly, still clamped to the range.
            if ( e.Delta > 0 ) {
               if ( this.crystalReportViewer1.GetCurrentPageNumber() > nStartPage ) {
                  /// go to previous page
                  this.crystalReportViewer1.ShowPreviousPage();
                  this.DisableToolStrip( this.crystalReportViewer1.GetCurrentPageNumber() - 1 );
               }
            } else {
               if ( crystalReportViewer1.GetCurrentPageNumber() < this.nEndPage ) {
                  crystalReportViewer1.ShowNextPage();
                  DisableToolStrip( crystalReportViewer1.GetCurrentPageNumber() + 1 );
               }
            }
         }
      }
      /// <summary>
      /// Replaces arrow and page key scrolling on the last DocumentControl found in the viewer. Up
      /// and PageUp behave the same, as do Down and PageDown, each stepping by LargeChange.
      /// </summary>
      private void PrintPreview_KeyDown( object sender, KeyEventArgs e ) {
         CrystalDecisions.Windows.Forms.DocumentControl DocControl = null;
         // If no DocumentControl is found, DocControl stays null and the scrollbar access below
         // throws.
         foreach ( Control c in crystalReportViewer1.Controls ) {
            if ( c is CrystalDecisions.Windows.Forms.PageView ) {
               foreach ( Control c1 in ( c as CrystalDecisions.Windows.Forms.PageView ).Controls ) {
                  if ( c1 is TabControl ) {
                     foreach ( Control c2 in c1.Controls ) {
                        if ( c2 is CrystalDecisions.Windows.Forms.DocumentControl ) {
                           DocControl = (CrystalDecisions.Windows.Forms.DocumentControl)c2;
                        }
                     }
                  }
               }
            }
         }
         // Other keys change no scroll value but still reach the AutoScroll line at the end.
         switch ( e.KeyCode ) {
            // PageUp
            case Keys.PageUp:
               // Clamps at Minimum instead of going below zero; for example, Value 100 with
               // LargeChange 300 becomes Minimum.
               if ( DocControl.VerticalScroll.Value - DocControl.VerticalScroll.LargeChange < 0 ) {
                  DocControl.VerticalScroll.Value = DocControl.VerticalScroll.Minimum;
               } else {
                  DocControl.VerticalScroll.Value -= DocControl.VerticalScroll.LargeChange;
               }
               break;
            // Up arrow
            case Keys.Up:
               // The Up arrow scrolls a full LargeChange, not a small step.
               if ( DocControl.VerticalScroll.Value - DocControl.VerticalScroll.LargeChange < 0 ) {
                  DocControl.VerticalScroll.Value = DocControl.VerticalScroll.Minimum;
               } else {
                  DocControl.VerticalScroll.Value -= DocControl.VerticalScroll.LargeChange;
               }
               break;
            // PageDown
            case Keys.PageDown:
               if ( DocControl.VerticalScroll.Value + DocControl.VerticalScroll.LargeChange > DocControl.VerticalScroll.Maximum ) {
                  DocControl.VerticalScroll.Value = DocControl.VerticalScroll.Maximum;
               } else {
                  DocControl.VerticalScroll.Value += DocControl.VerticalScroll.LargeChange;
               }
               break;
            // Down arrow
            case Keys.Down:
               if ( DocControl.VerticalScroll.Value + DocControl.VerticalScroll.LargeChange > DocControl.VerticalScroll.Maximum ) {
                  DocControl.VerticalScroll.Value = DocControl.VerticalScroll.Maximum;
               } else {
                  DocControl.VerticalScroll.Value += DocControl.VerticalScroll.LargeChange;
               }
               break;
            // Left arrow
            case Keys.Left:
               // Left clamps at 0, while the vertical keys clamp at Minimum.
               if ( DocControl.HorizontalScroll.Value - DocControl.HorizontalScroll.LargeChange < 0 ) {
                  DocControl.HorizontalScroll.Value = 0;
               } else {
                  DocControl.HorizontalScroll.Value -= DocControl.HorizontalScroll.LargeChange;
               }
               break;
            // Right arrow
            case Keys.Right:
               // Right clamps at Maximum; for example, Value 900, LargeChange 200 and Maximum 1000
               // becomes 1000.
               if ( DocControl.HorizontalScroll.Value + DocControl.HorizontalScroll.LargeChange > DocControl.HorizontalScroll.Maximum ) {
                  DocControl.HorizontalScroll.Value = DocControl.HorizontalScroll.Maximum;
               } else {
                  DocControl.HorizontalScroll.Value += DocControl.HorizontalScroll.LargeChange;
               }
               break;
         }
         // AutoScroll is set after the scroll values are changed by hand, as the wheel and drag
         // handlers also do.
         DocControl.AutoScroll = true;
      }
      /// <summary>
      /// A left press records the start point and turns on drag mode; other buttons are ignored.
      /// </summary>
      private void PrintPreview_MouseDown( object sender, MouseEventArgs e ) {
         if ( e.Button == MouseButtons.Left ) {
            this.bDragMode = true;
            this.stX = e.X;
            this.stY = e.Y;
         }
      }
      /// <summary>
      /// On release, the page is scrolled by the distance dragged, in the direction opposite to the
      /// mouse, with the result clamped to each scrollbar's range.
      /// </summary>
      private void PrintPreview_MouseUp( object sender, MouseEventArgs e ) {
         if ( this.bDragMode ) {
            // Dragging up gives a positive offset; for example, a start Y of 300 and an end Y of
            // 200 add 100 to the current scroll value.
            int ovscvalue = this.stY - e.Y;
            int oldStartY = ovscvalue + ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).VerticalScroll.Value;
            int ohscvalue = this.stX - e.X;
            int oldStartX = ohscvalue + ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).HorizontalScroll.Value;
            // Out-of-range values are clamped to Maximum or Minimum before they are assigned.
            if ( oldStartY > ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).VerticalScroll.Maximum ) {
               oldStartY = ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).VerticalScroll.Maximum;
            } else if ( oldStartY < ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).VerticalScroll.Minimum ) {
               oldStartY = ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).VerticalScroll.Minimum;
            }
            ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).VerticalScroll.Value = oldStartY;
            if ( oldStartX > ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).HorizontalScroll.Maximum ) {
               oldStartX = ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).HorizontalScroll.Maximum;
            } else if ( oldStartX < ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).HorizontalScroll.Minimum ) {
               oldStartX = ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).HorizontalScroll.Minimum;
            }
            ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).HorizontalScroll.Value = oldStartX;
            ( sender as CrystalDecisions.Windows.Forms.DocumentControl ).AutoScroll = true;
         }
      }
      #endregion Preview Event
      /// <summary>
      /// Counts pages once through the format engine and caches the result in nPageCount. A value
      /// of 0 means not yet counted, so it is computed again on each call until it is non-zero.
      /// </summary>
      public int CountPage() {
         if ( this.nPageCount == 0 ) {
            this.nPageCount = this.rptDoc.FormatEngine.GetLastPageNumber( new CrystalDecisions.Shared.ReportPageRequestContext() );
         }
         return this.nPageCount;
      }
      /// <summary>
      /// Imports a subreport file into detail section nSection under the name "SubReport" plus the
      /// counter. It then suppresses the subreport's second and last sections, removes borders from
      /// subreport objects in that section, binds data by edit ID and advances the counter.
      /// </summary>
      public void AddSubReport( int nSection, String sSubReportFilePath, int nEditID ) {
         // The new subreport is later reached as Subreports[nSubReport], so the counter must match
         // its index among the document's subreports.
         this.rptDoc.ReportClientDocument.SubreportController.ImportSubreport( "SubReport" + nSubReport.ToString(), sSubReportFilePath.ToString(), this.rptDoc.ReportClientDocument.ReportDefController.ReportDefinition.DetailArea.Sections[ nSection ] );
         // Suppresses section index 1 and the last section of the imported subreport, which hides
         // its header and footer.
         this.rptDoc.Subreports[ nSubReport ].ReportDefinition.Sections[ 1 ].SectionFormat.EnableSuppress = true;                                                              // ヘッダー
         this.rptDoc.Subreports[ nSubReport ].ReportDefinition.Sections[ this.rptDoc.Subreports[ nSubReport ].ReportDefinition.Sections.Count - 1 ].SectionFormat.EnableSuppress = true;    // フッター

         // Each subreport object in the target section is cloned, its four border lines are set to
         // no line, and the clone replaces the original through Modify. Earlier subreports in the
         // same section are processed again too.
         foreach ( CrystalDecisions.ReportAppServer.ReportDefModel.ISCRReportObject roObject in this.rptDoc.ReportClientDocument.ReportDefinition.DetailArea.Sections[ nSection ].ReportObjects ) {
            // サブレポートの枠線
            if ( roObject.Kind == CrReportObjectKindEnum.crReportObjectKindSubreport ) {
               // Passing true to Clone makes a deep copy, which is what Modify compares against
               // the original.
               CrystalDecisions.ReportAppServer.ReportDefModel.ISCRReportObject newLine = roObject.Clone( true );

               ( (CrystalDecisions.ReportAppServer.ReportDefModel.ISCRBorder)newLine.Border ).BottomLineStyle = CrLineStyleEnum.crLineStyleNoLine;
               ( (CrystalDecisions.ReportAppServer.ReportDefModel.ISCRBorder)newLine.Border ).TopLineStyle = CrLineStyleEnum.crLineStyleNoLine;
               ( (CrystalDecisions.ReportAppServer.ReportDefModel.ISCRBorder)newLine.Border ).RightLineStyle = CrLineStyleEnum.crLineStyleNoLine;
               ( (CrystalDecisions.ReportAppServer.ReportDefModel.ISCRBorder)newLine.Border ).LeftLineStyle = CrLineStyleEnum.crLineStyleNoLine;

               rptDoc.ReportClientDocument.ReportDefController.ReportObjectController.Modify( roObject, newLine );
            }
         }

         // Uses the same ID-to-list mapping as SetDataSource, except that case 12 builds the
         // converted list with a fixed 36 instead of F12T_MaxLineCnt. Unknown IDs bind nothing.
         switch ( nEditID ) {
            case 1:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0A104P );
               break;
            case 2:
            case 2400:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0A204P );
               break;
            case 3:
            case 2500:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0A304P );
               break;
            case 4:
            case 2600:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0A414P );
               break;
            case 5:
            case 2700:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0A424P );
               break;
            case 6:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0A504P );
               break;
            case 7:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0A604P );
               break;
            case 8:
            case 3000:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0A704P );
               break;
            case 9:
            case 3100:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0A804P );
               break;
            case 10:
            case 3200:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0A904P );
               break;
            case 11:
            case 3300:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0AA14P );
               break;
            case 12:
               // The converted list is rebuilt here before binding, just as in SetDataSource.
               AddC0AA24P_Convert ( 36 );
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0AA24P_Convert );
               break;
            case 13:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0AB04P );
               break;
            case 14:
            case 3600:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0AC04P );
               break;
            case 15:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0AD04P );
               break;
            case 16:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0AE04P );
               break;
            case 17:
            case 3900:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0AF14P );
               break;
            case 18:
            case 4000:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0AF24P );
               break;
            case 19:
            case 4100:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0AF34P );
               break;
            case 20:
            case 4200:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0AG14P );
               break;
            case 21:
            case 4300:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0AG24P );
               break;
            case 22:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC09H04P );
               break;
            // 長押が表示されるように追加
            case 45:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0A404P );
               break;
            case 1112:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0AA04P );
               break;
            case 1719:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0AF04P );
               break;
            case 2021:
               this.rptDoc.Subreports[ nSubReport ].SetDataSource( lstC0AG04P );
               break;
         }

         ++nSection;
         // The counter moves on only after binding, so a later call targets the next subreport
         // index; HideSection also reads it.
         ++this.nSubReport;

      }

      // 2021.03.31
      // BugFixed : ESC展開を繰り返すと、前回分の印刷情報を引きずる
      public void ClearData( int nEditID ) {
         // Empties the list for an edit ID so data from an earlier run does not carry over. IDs
         // 45, 1112, 1719 and 2021 are not listed and leave their lists untouched.
         switch ( nEditID ) {
            case 1:
               lstC0A104P.Clear();
               break;
            case 2:
            case 2400:
               lstC0A204P.Clear();
               break;
            case 3:
            case 2500:
               lstC0A304P.Clear();
               break;
            case 4:
            case 2600:
               lstC0A414P.Clear();
               break;
            case 5:
            case 2700:
               lstC0A424P.Clear();
               break;
            case 6:
               lstC0A504P.Clear();
               break;
            case 7:
               lstC0A604P.Clear();
               break;
            case 8:
            case 3000:
               lstC0A704P.Clear();
               break;
            case 9:
            case 3100:
               lstC0A804P.Clear();
               break;
            case 10:
            case 3200:
               lstC0A904P.Clear();
               break;
            case 11:
            case 3300:
               lstC0AA14P.Clear();
               break;
            // ID 12 clears both the source list and its converted copy, since SetDataSource and
            // AddSubReport rebuild the copy from the source.
            case 12:
               lstC0AA24P.Clear();
               lstC0AA24P_Convert.Clear();
               break;
            case 13:
               lstC0AB04P.Clear();
               break;
            case 14:
            case 3600:
               lstC0AC04P.Clear();
               break;
            case 15:
               lstC0AD04P.Clear();
               break;
            case 16:
               lstC0AE04P.Clear();
               break;
            case 17:
            case 3900:
               lstC0AF14P.Clear();
               break;
            case 18:
            case 4000:
               lstC0AF24P.Clear();
               break;
            case 19:
            case 4100:
               lstC0AF34P.Clear();
               break;
            case 20:
            case 4200:
               lstC0AG14P.Clear();
               break;
            case 21:
            case 4300:
               lstC0AG24P.Clear();
               break;
            case 22:
               lstC09H04P.Clear();
               break;
         }
      }

      /// <summary>
      /// Sets a parameter inside one subreport, which is found by its position in the Subreports
      /// collection and passed by name.
      /// </summary>
      public void AddParameterSubReport( int nIndexSubReport, String sParameterName, String sValue ) {
         this.rptDoc.SetParameterValue( sParameterName, sValue, this.rptDoc.Subreports[ nIndexSubReport ].Name.ToString() );
      }

      /// <summary>
      /// Suppresses main report sections from index nSubReport + 3 up to, but not including,
      /// nMaxReport + 3. For example, with 2 subreports added and nMaxReport 5, sections 5, 6 and 7
      /// are hidden; the loop does nothing when nSubReport is at least nMaxReport.
      /// </summary>
      public void HideSection( int nMaxReport ) {
         // The offset of 3 fixes which section index matches subreport slot 0 in this report
         // layout.
         for ( int nIndex = nSubReport + 3; nIndex < ( nMaxReport + 3 ); ++nIndex ) {
            this.rptDoc.ReportDefinition.Sections[ nIndex ].SectionFormat.EnableSuppress = true;
         }
      }

      /// <summary>
      /// Shows the section named DetailSection1 when bHyosi is true and suppresses it otherwise.
      /// </summary>
      public void SetHyosi( Boolean bHyosi ) {
         this.rptDoc.ReportDefinition.Sections[ "DetailSection1" ].SectionFormat.EnableSuppress = !bHyosi;
      }

      /// <summary>
      /// When the viewer gets focus, it moves onto the allowed range and refreshes the toolbar in
      /// one of three cases.
      /// </summary>
      private void crystalReportViewer1_Enter( object sender, EventArgs e ) {
         // Case one is a range of exactly page 1 while page 1 is shown; only the toolbar needs
         // refreshing.
         if ( crystalReportViewer1.GetCurrentPageNumber() == nStartPage && nStartPage == nEndPage && nStartPage == 1 ) {
            DisableToolStripAfterViewerUpdate( nStartPage );
         } else if ( nEndPage == CountPage() && nStartPage == 1 ) {
            DisableToolStripAfterViewerUpdate( crystalReportViewer1.GetCurrentPageNumber() );
         } else {
            // Case three is any other range, and it navigates through page 1 and then to
            // nStartPage. Case two, where the range runs from page 1 to the last page, only
            // refreshes the toolbar for the current page.
            crystalReportViewer1.ShowNthPage( 1 );
            crystalReportViewer1.ShowNthPage( nStartPage );
            DisableToolStripAfterViewerUpdate( nStartPage );
         }
      }

      /// <summary>
      /// Disables the page label, the page controls and the toolbar text boxes. It then enables
      /// First and Previous only above nStartPage, and Next and Last only below nEndPage; for
      /// example, with range 3..5 and page 3, only Next and Last stay enabled.
      /// </summary>
      void DisableToolStrip( int currentPage ) {
         SetToolStripItemEnabled( toolStripPageLabel, false );
         DisablePageControls();

         // At a single-page range, with start equal to end, all four navigation buttons end up
         // disabled.
         bool bFirstPrev = ( currentPage > nStartPage );
         bool bNextLast = ( currentPage < nEndPage );

         SetPageNavigationEnabled( bFirstPrev, bFirstPrev, bNextLast, bNextLast );
      }

      /// <summary>
      /// Applies the toolbar state now and again through BeginInvoke, which queues the second call
      /// on the form's UI thread to run after messages already pending. That covers changes the
      /// viewer makes while it finishes updating.
      /// </summary>
      void DisableToolStripAfterViewerUpdate( int currentPage ) {
         DisableToolStrip( currentPage );

         // Capturing currentPage means the queued call uses the page passed in, not the page shown
         // when it runs.
         this.BeginInvoke( ( MethodInvoker )( () => {
            DisableToolStrip( currentPage );
         } ) );
      }

      /// <summary>
      /// The four flags map one to one to the First, Previous, Next and Last toolbar items.
      /// </summary>
      void SetPageNavigationEnabled( bool firstPage, bool previousPage, bool nextPage, bool lastPage ) {
         SetToolStripItemEnabled( toolStripFirstPage, firstPage );
         SetToolStripItemEnabled( toolStripPreviousPage, previousPage );
         SetToolStripItemEnabled( toolStripNextPage, nextPage );
         SetToolStripItemEnabled( toolStripLastPage, lastPage );
      }

      /// <summary>
      /// A null item is skipped, and Enabled is written only when it differs, so the frequent calls
      /// from Paint change nothing once the state matches.
      /// </summary>
      void SetToolStripItemEnabled( ToolStripItem item, bool enabled ) {
         if ( item != null && ( item.Enabled != enabled ) ) {
            item.Enabled = enabled;
         }
      }

      /// <summary>
      /// Stores the allowed page range that navigation, the toolbar state and the Enter handler all
      /// read; the values are not checked, for example that from is not greater than to.
      /// </summary>
      public void SetPageRange( int nFromPage, int nToPage ) {
         nStartPage = nFromPage;
         nEndPage = nToPage;
      }

      /// <summary>
      /// The toolbar Previous button moves back one page only while above nStartPage, then
      /// refreshes the toolbar for the page one before the number read after the move.
      /// </summary>
      private void PreviousPage_Click( object sender, EventArgs e ) {
         if ( this.crystalReportViewer1.GetCurrentPageNumber() > nStartPage ) {
            /// go to previous page
            this.crystalReportViewer1.ShowPreviousPage();
            this.DisableToolStrip( this.crystalReportViewer1.GetCurrentPageNumber() - 1 );
         }
      }

      /// <summary>
      /// The toolbar Next button moves forward one page only while below nEndPage, then refreshes
      /// the toolbar for the page one after the number read after the move.
      /// </summary>
      private void NextPage_Click( object sender, EventArgs e ) {
         if ( crystalReportViewer1.GetCurrentPageNumber() < this.nEndPage ) {
            crystalReportViewer1.ShowNextPage();
            DisableToolStrip( crystalReportViewer1.GetCurrentPageNumber() + 1 );
         }
      }
   }
}
