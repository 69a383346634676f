/*
 * Merges two lists of fourteen-field line records held by the PrintPreview form into combined
 * C0AG04P records. Each combined record carries ten entries from lstC0AG14P followed by ten from
 * lstC0AG24P. The longer source list decides which max-line argument sets the grouping, and it is
 * padded with blank records up to a whole multiple of that argument. The shorter list is then
 * padded to the same length, so both can be read at identical indices. Both source lists are
 * changed in place and lstC0AG04P is only appended to, so the result depends on what those fields
 * hold before the call.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace PelteTo
{
  public partial class PrintPreview : Form
  {
      /// <summary>
      /// Returns nothing and works entirely through the three list fields, in three steps: pad the
      /// longer list to whole groups, pad the shorter list to match, then build one combined record
      /// per group. The max-line argument of whichever branch runs must be nonzero, because it is
      /// used as a divisor. After the call both source lists have equal lengths that are a multiple
      /// of that argument, and lstC0AG04P has grown by the group count.
      /// </summary>
      public void AddC0AG04P(int nF20T_MaxLineCnt, int nF21T_MaxLineCnt)
      {
          // With both lists empty, the method returns before any modulo runs, so neither argument
          // is divided by and lstC0AG04P is untouched. A single empty list does not take this
          // exit; it is later filled entirely with blank records to match the other list.
          if (lstC0AG14P.Count == 0 && lstC0AG24P.Count == 0)
          {
              return;
          }
          else if (lstC0AG14P.Count > lstC0AG24P.Count)
          {
              // This branch runs only when lstC0AG14P is strictly longer. nDataCnt becomes the
              // number of combined records to build, which is the ceiling of lstC0AG14P.Count
              // divided by nF20T_MaxLineCnt.
              int nDataCnt = 0;
              // idx is the number of entries sitting in the last, partly filled group, and 0 means
              // the list already fills whole groups. A zero nF20T_MaxLineCnt throws
              // DivideByZeroException here, before either list is changed. Example: 23 entries
              // with a max of 10 give idx 3.
              int idx = lstC0AG14P.Count % nF20T_MaxLineCnt;
              if (idx > 0)
              {
                  // A partial last group adds one more group. For 23 entries and a max of 10,
                  // integer division gives 2, plus 1 makes 3 groups.
                  nDataCnt = lstC0AG14P.Count / nF20T_MaxLineCnt + 1;
              }
              else
              {
                  // An exact multiple needs no extra group. For example, 20 entries with a max of
                  // 10 give 2 groups and no padding.
                  nDataCnt = lstC0AG14P.Count / nF20T_MaxLineCnt;
              }

              // The guard matters because with idx 0 the loop below would run from 0 to the max
              // and append a whole group of blanks that holds no data.
              if (idx != 0)
              {
                  // Appends nF20T_MaxLineCnt minus idx blanks, which lifts the count to nDataCnt
                  // times nF20T_MaxLineCnt. For 23 entries and a max of 10 that is 7 blanks,
                  // giving 30.
                  for (int inx = idx; inx < nF20T_MaxLineCnt; inx++)
                  {
                      // A padding record has all fourteen constructor fields set to String.Empty,
                      // so padded slots carry empty text into the combined record rather than
                      // null.
                      C0AG14P ins_data = new C0AG14P(String.Empty, String.Empty, String.Empty, String.Empty, String.Empty ,
                  String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty);
                      lstC0AG14P.Add(ins_data);
                  }
              }

              // Pads lstC0AG24P up to the already padded length of lstC0AG14P, so the build loop
              // can index both lists with the same values. Since lstC0AG24P was shorter on entry
              // and lstC0AG14P has only grown, this loop adds at least one blank. In the 23-entry
              // example, 12 entries in lstC0AG24P would gain 18 blanks, reaching 30.
              for (int inx = lstC0AG24P.Count; inx < lstC0AG14P.Count; inx++)
              {
                  // Uses the same all-empty shape as the first list's padding, with fourteen
                  // String.Empty fields.
                  C0AG24P ins_data = new C0AG24P(String.Empty, String.Empty, String.Empty, String.Empty, String.Empty ,
                  String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty);
                  lstC0AG24P.Add(ins_data);
              }

              // Each pass builds one combined record from the group that starts at entry 10 * i of
              // both lists. The stride is the literal 10, not nF20T_MaxLineCnt, so pass i reads
              // entries 10 * i through 10 * i + 9. With 30 padded entries and 3 groups, pass 2
              // reads entries 20 to 29.
              for (int i = 0; i < nDataCnt; i++)
              {
                  // Arguments follow a fixed order: the fourteen fields of lstC0AG14P entry 10 *
                  // i, then entry 10 * i + 1, and so on through 10 * i + 9, followed by the same
                  // 140 values from lstC0AG24P, for 280 arguments in all. Within each entry the
                  // order is LineNo, Number, Total, Kind, Deal1 to Deal3, Name1 to Name3, Address1
                  // to Address3, then Money. Reordering any field here shifts every later slot of
                  // the C0AG04P constructor.
                  C0AG04P ins_data = new C0AG04P(lstC0AG14P[(10 * i)].F20T_LineNo, lstC0AG14P[(10 * i)].F20T_Number, lstC0AG14P[(10 * i)].F20T_Total, 
                  lstC0AG14P[(10 * i)].F20T_Kind, lstC0AG14P[(10 * i)].F20T_Deal1, lstC0AG14P[(10 * i)].F20T_Deal2, lstC0AG14P[(10 * i)].F20T_Deal3, 
                  lstC0AG14P[(10 * i)].F20T_Name1, lstC0AG14P[(10 * i)].F20T_Name2, lstC0AG14P[(10 * i)].F20T_Name3, lstC0AG14P[(10 * i)].F20T_Address1, 
                  lstC0AG14P[(10 * i)].F20T_Address2, lstC0AG14P[(10 * i)].F20T_Address3, lstC0AG14P[(10 * i)].F20T_Money, lstC0AG14P[(10 * i + 1)].F20T_LineNo, 
                  lstC0AG14P[(10 * i + 1)].F20T_Number, lstC0AG14P[(10 * i + 1)].F20T_Total, lstC0AG14P[(10 * i + 1)].F20T_Kind,
                  lstC0AG14P[(10 * i + 1)].F20T_Deal1, lstC0AG14P[(10 * i + 1)].F20T_Deal2, lstC0AG14P[(10 * i + 1)].F20T_Deal3, lstC0AG14P[(10 * i + 1)].F20T_Name1, 
                  lstC0AG14P[(10 * i + 1)].F20T_Name2, lstC0AG14P[(10 * i + 1)].F20T_Name3, lstC0AG14P[(10 * i + 1)].F20T_Address1, lstC0AG14P[(10 * i + 1)].F20T_Address2, lstC0AG14P[(10 * i + 1)].F20T_Address3, 
                  lstC0AG14P[(10 * i + 1)].F20T_Money, lstC0AG14P[(10 * i + 2)].F20T_LineNo, lstC0AG14P[(10 * i + 2)].F20T_Number, lstC0AG14P[(10 * i + 2)].F20T_Total, 
                  lstC0AG14P[(10 * i + 2)].F20T_Kind, lstC0AG14P[(10 * i + 2)].F20T_Deal1, lstC0AG14P[(10 * i + 2)].F20T_Deal2, lstC0AG14P[(10 * i + 2)].F20T_Deal3, 
                  lstC0AG14P[(10 * i + 2)].F20T_Name1, lstC0AG14P[(10 * i + 2)].F20T_Name2, lstC0AG14P[(10 * i + 2)].F20T_Name3, lstC0AG14P[(10 * i + 2)].F20T_Address1, lstC0AG14P[(10 * i + 2)].F20T_Address2, 
                  lstC0AG14P[(10 * i + 2)].F20T_Address3, lstC0AG14P[(10 * i + 2)].F20T_Money, lstC0AG14P[(10 * i + 3)].F20T_LineNo, lstC0AG14P[(10 * i + 3)].F20T_Number, 
                  lstC0AG14P[(10 * i + 3)].F20T_Total, lstC0AG14P[(10 * i + 3)].F20T_Kind, lstC0AG14P[(10 * i + 3)].F20T_Deal1, lstC0AG14P[(10 * i + 3)].F20T_Deal2, 
                  lstC0AG14P[(10 * i + 3)].F20T_Deal3, lstC0AG14P[(10 * i + 3)].F20T_Name1, lstC0AG14P[(10 * i + 3)].F20T_Name2, lstC0AG14P[(10 * i + 3)].F20T_Name3, lstC0AG14P[(10 * i + 3)].F20T_Address1, 
                  lstC0AG14P[(10 * i + 3)].F20T_Address2, lstC0AG14P[(10 * i + 3)].F20T_Address3, lstC0AG14P[(10 * i + 3)].F20T_Money, lstC0AG14P[(10 * i + 4)].F20T_LineNo, 
                  lstC0AG14P[(10 * i + 4)].F20T_Number, lstC0AG14P[(10 * i + 4)].F20T_Total, lstC0AG14P[(10 * i + 4)].F20T_Kind,
                  lstC0AG14P[(10 * i + 4)].F20T_Deal1, lstC0AG14P[(10 * i + 4)].F20T_Deal2, lstC0AG14P[(10 * i + 4)].F20T_Deal3, lstC0AG14P[(10 * i + 4)].F20T_Name1, 
                  lstC0AG14P[(10 * i + 4)].F20T_Name2, lstC0AG14P[(10 * i + 4)].F20T_Name3, lstC0AG14P[(10 * i + 4)].F20T_Address1, lstC0AG14P[(10 * i + 4)].F20T_Address2, lstC0AG14P[(10 * i + 4)].F20T_Address3, 
                  lstC0AG14P[(10 * i + 4)].F20T_Money, lstC0AG14P[(10 * i + 5)].F20T_LineNo, lstC0AG14P[(10 * i + 5)].F20T_Number, lstC0AG14P[(10 * i + 5)].F20T_Total, 
                  lstC0AG14P[(10 * i + 5)].F20T_Kind, lstC0AG14P[(10 * i + 5)].F20T_Deal1, lstC0AG14P[(10 * i + 5)].F20T_Deal2, lstC0AG14P[(10 * i + 5)].F20T_Deal3, 
                  lstC0AG14P[(10 * i + 5)].F20T_Name1, lstC0AG14P[(10 * i + 5)].F20T_Name2, lstC0AG14P[(10 * i + 5)].F20T_Name3, lstC0AG14P[(10 * i + 5)].F20T_Address1, lstC0AG14P[(10 * i + 5)].F20T_Address2, 
                  lstC0AG14P[(10 * i + 5)].F20T_Address3, lstC0AG14P[(10 * i + 5)].F20T_Money, lstC0AG14P[(10 * i + 6)].F20T_LineNo, lstC0AG14P[(10 * i + 6)].F20T_Number, 
                  lstC0AG14P[(10 * i + 6)].F20T_Total, lstC0AG14P[(10 * i + 6)].F20T_Kind, lstC0AG14P[(10 * i + 6)].F20T_Deal1, lstC0AG14P[(10 * i + 6)].F20T_Deal2, 
                  lstC0AG14P[(10 * i + 6)].F20T_Deal3, lstC0AG14P[(10 * i + 6)].F20T_Name1, lstC0AG14P[(10 * i + 6)].F20T_Name2, lstC0AG14P[(10 * i + 6)].F20T_Name3, lstC0AG14P[(10 * i + 6)].F20T_Address1, 
                  lstC0AG14P[(10 * i + 6)].F20T_Address2, lstC0AG14P[(10 * i + 6)].F20T_Address3, lstC0AG14P[(10 * i + 6)].F20T_Money, lstC0AG14P[(10 * i + 7)].F20T_LineNo, 
                  lstC0AG14P[(10 * i + 7)].F20T_Number, lstC0AG14P[(10 * i + 7)].F20T_Total, lstC0AG14P[(10 * i + 7)].F20T_Kind,
                  lstC0AG14P[(10 * i + 7)].F20T_Deal1, lstC0AG14P[(10 * i + 7)].F20T_Deal2, lstC0AG14P[(10 * i + 7)].F20T_Deal3, lstC0AG14P[(10 * i + 7)].F20T_Name1, 
                  lstC0AG14P[(10 * i + 7)].F20T_Name2, lstC0AG14P[(10 * i + 7)].F20T_Name3, lstC0AG14P[(10 * i + 7)].F20T_Address1, lstC0AG14P[(10 * i + 7)].F20T_Address2, lstC0AG14P[(10 * i + 7)].F20T_Address3, 
                  lstC0AG14P[(10 * i + 7)].F20T_Money, lstC0AG14P[(10 * i + 8)].F20T_LineNo, lstC0AG14P[(10 * i + 8)].F20T_Number, lstC0AG14P[(10 * i + 8)].F20T_Total, 
                  lstC0AG14P[(10 * i + 8)].F20T_Kind, lstC0AG14P[(10 * i + 8)].F20T_Deal1, lstC0AG14P[(10 * i + 8)].F20T_Deal2, lstC0AG14P[(10 * i + 8)].F20T_Deal3, 
                  lstC0AG14P[(10 * i + 8)].F20T_Name1, lstC0AG14P[(10 * i + 8)].F20T_Name2, lstC0AG14P[(10 * i + 8)].F20T_Name3, lstC0AG14P[(10 * i + 8)].F20T_Address1, lstC0AG14P[(10 * i + 8)].F20T_Address2, 
                  lstC0AG14P[(10 * i + 8)].F20T_Address3, lstC0AG14P[(10 * i + 8)].F20T_Money, lstC0AG14P[(10 * i + 9)].F20T_LineNo, lstC0AG14P[(10 * i + 9)].F20T_Number, 
                  lstC0AG14P[(10 * i + 9)].F20T_Total, lstC0AG14P[(10 * i + 9)].F20T_Kind, lstC0AG14P[(10 * i + 9)].F20T_Deal1, lstC0AG14P[(10 * i + 9)].F20T_Deal2, 
                  lstC0AG14P[(10 * i + 9)].F20T_Deal3, lstC0AG14P[(10 * i + 9)].F20T_Name1, lstC0AG14P[(10 * i + 9)].F20T_Name2, lstC0AG14P[(10 * i + 9)].F20T_Name3, lstC0AG14P[(10 * i + 9)].F20T_Address1, 
                  lstC0AG14P[(10 * i + 9)].F20T_Address2, lstC0AG14P[(10 * i + 9)].F20T_Address3, lstC0AG14P[(10 * i + 9)].F20T_Money,

                  lstC0AG24P[(10 * i)].F21T_LineNo, lstC0AG24P[(10 * i)].F21T_Number, lstC0AG24P[(10 * i)].F21T_Total, 
                  lstC0AG24P[(10 * i)].F21T_Kind, lstC0AG24P[(10 * i)].F21T_Deal1, lstC0AG24P[(10 * i)].F21T_Deal2, lstC0AG24P[(10 * i)].F21T_Deal3, 
                  lstC0AG24P[(10 * i)].F21T_Name1, lstC0AG24P[(10 * i)].F21T_Name2, lstC0AG24P[(10 * i)].F21T_Name3, lstC0AG24P[(10 * i)].F21T_Address1, 
                  lstC0AG24P[(10 * i)].F21T_Address2, lstC0AG24P[(10 * i)].F21T_Address3, lstC0AG24P[(10 * i)].F21T_Money, lstC0AG24P[(10 * i + 1)].F21T_LineNo, 
                  lstC0AG24P[(10 * i + 1)].F21T_Number, lstC0AG24P[(10 * i + 1)].F21T_Total, lstC0AG24P[(10 * i + 1)].F21T_Kind,
                  lstC0AG24P[(10 * i + 1)].F21T_Deal1, lstC0AG24P[(10 * i + 1)].F21T_Deal2, lstC0AG24P[(10 * i + 1)].F21T_Deal3, lstC0AG24P[(10 * i + 1)].F21T_Name1, 
                  lstC0AG24P[(10 * i + 1)].F21T_Name2, lstC0AG24P[(10 * i + 1)].F21T_Name3, lstC0AG24P[(10 * i + 1)].F21T_Address1, lstC0AG24P[(10 * i + 1)].F21T_Address2, lstC0AG24P[(10 * i + 1)].F21T_Address3, 
                  lstC0AG24P[(10 * i + 1)].F21T_Money, lstC0AG24P[(10 * i + 2)].F21T_LineNo, lstC0AG24P[(10 * i + 2)].F21T_Number, lstC0AG24P[(10 * i + 2)].F21T_Total, 
                  lstC0AG24P[(10 * i + 2)].F21T_Kind, lstC0AG24P[(10 * i + 2)].F21T_Deal1, lstC0AG24P[(10 * i + 2)].F21T_Deal2, lstC0AG24P[(10 * i + 2)].F21T_Deal3, 
                  lstC0AG24P[(10 * i + 2)].F21T_Name1, lstC0AG24P[(10 * i + 2)].F21T_Name2, lstC0AG24P[(10 * i + 2)].F21T_Name3, lstC0AG24P[(10 * i + 2)].F21T_Address1, lstC0AG24P[(10 * i + 2)].F21T_Address2, 
                  lstC0AG24P[(10 * i + 2)].F21T_Address3, lstC0AG24P[(10 * i + 2)].F21T_Money, lstC0AG24P[(10 * i + 3)].F21T_LineNo, lstC0AG24P[(10 * i + 3)].F21T_Number, 
                  lstC0AG24P[(10 * i + 3)].F21T_Total, lstC0AG24P[(10 * i + 3)].F21T_Kind, lstC0AG24P[(10 * i + 3)].F21T_Deal1, lstC0AG24P[(10 * i + 3)].F21T_Deal2, 
                  lstC0AG24P[(10 * i + 3)].F21T_Deal3, lstC0AG24P[(10 * i + 3)].F21T_Name1, lstC0AG24P[(10 * i + 3)].F21T_Name2, lstC0AG24P[(10 * i + 3)].F21T_Name3, lstC0AG24P[(10 * i + 3)].F21T_Address1, 
                  lstC0AG24P[(10 * i + 3)].F21T_Address2, lstC0AG24P[(10 * i + 3)].F21T_Address3, lstC0AG24P[(10 * i + 3)].F21T_Money, lstC0AG24P[(10 * i + 4)].F21T_LineNo, 
                  lstC0AG24P[(10 * i + 4)].F21T_Number, lstC0AG24P[(10 * i + 4)].F21T_Total, lstC0AG24P[(10 * i + 4)].F21T_Kind,
                  lstC0AG24P[(10 * i + 4)].F21T_Deal1, lstC0AG24P[(10 * i + 4)].F21T_Deal2, lstC0AG24P[(10 * i + 4)].F21T_Deal3, lstC0AG24P[(10 * i + 4)].F21T_Name1, 
                  lstC0AG24P[(10 * i + 4)].F21T_Name2, lstC0AG24P[(10 * i + 4)].F21T_Name3, lstC0AG24P[(10 * i + 4)].F21T_Address1, lstC0AG24P[(10 * i + 4)].F21T_Address2, lstC0AG24P[(10 * i + 4)].F21T_Address3, 
                  lstC0AG24P[(10 * i + 4)].F21T_Money, lstC0AG24P[(10 * i + 5)].F21T_LineNo, lstC0AG24P[(10 * i + 5)].F21T_Number, lstC0AG24P[(10 * i + 5)].F21T_Total, 
                  lstC0AG24P[(10 * i + 5)].F21T_Kind, lstC0AG24P[(10 * i + 5)].F21T_Deal1, lstC0AG24P[(10 * i + 5)].F21T_Deal2, lstC0AG24P[(10 * i + 5)].F21T_Deal3, 
                  lstC0AG24P[(10 * i + 5)].F21T_Name1, lstC0AG24P[(10 * i + 5)].F21T_Name2, lstC0AG24P[(10 * i + 5)].F21T_Name3, lstC0AG24P[(10 * i + 5)].F21T_Address1, lstC0AG24P[(10 * i + 5)].F21T_Address2, 
                  lstC0AG24P[(10 * i + 5)].F21T_Address3, lstC0AG24P[(10 * i + 5)].F21T_Money, lstC0AG24P[(10 * i + 6)].F21T_LineNo, lstC0AG24P[(10 * i + 6)].F21T_Number, 
                  lstC0AG24P[(10 * i + 6)].F21T_Total, lstC0AG24P[(10 * i + 6)].F21T_Kind, lstC0AG24P[(10 * i + 6)].F21T_Deal1, lstC0AG24P[(10 * i + 6)].F21T_Deal2, 
                  lstC0AG24P[(10 * i + 6)].F21T_Deal3, lstC0AG24P[(10 * i + 6)].F21T_Name1, lstC0AG24P[(10 * i + 6)].F21T_Name2, lstC0AG24P[(10 * i + 6)].F21T_Name3, lstC0AG24P[(10 * i + 6)].F21T_Address1, 
                  lstC0AG24P[(10 * i + 6)].F21T_Address2, lstC0AG24P[(10 * i + 6)].F21T_Address3, lstC0AG24P[(10 * i + 6)].F21T_Money, lstC0AG24P[(10 * i + 7)].F21T_LineNo, 
                  lstC0AG24P[(10 * i + 7)].F21T_Number, lstC0AG24P[(10 * i + 7)].F21T_Total, lstC0AG24P[(10 * i + 7)].F21T_Kind,
                  lstC0AG24P[(10 * i + 7)].F21T_Deal1, lstC0AG24P[(10 * i + 7)].F21T_Deal2, lstC0AG24P[(10 * i + 7)].F21T_Deal3, lstC0AG24P[(10 * i + 7)].F21T_Name1, 
                  lstC0AG24P[(10 * i + 7)].F21T_Name2, lstC0AG24P[(10 * i + 7)].F21T_Name3, lstC0AG24P[(10 * i + 7)].F21T_Address1, lstC0AG24P[(10 * i + 7)].F21T_Address2, lstC0AG24P[(10 * i + 7)].F21T_Address3, 
                  lstC0AG24P[(10 * i + 7)].F21T_Money, lstC0AG24P[(10 * i + 8)].F21T_LineNo, lstC0AG24P[(10 * i + 8)].F21T_Number, lstC0AG24P[(10 * i + 8)].F21T_Total, 
                  lstC0AG24P[(10 * i + 8)].F21T_Kind, lstC0AG24P[(10 * i + 8)].F21T_Deal1, lstC0AG24P[(10 * i + 8)].F21T_Deal2, lstC0AG24P[(10 * i + 8)].F21T_Deal3, 
                  lstC0AG24P[(10 * i + 8)].F21T_Name1, lstC0AG24P[(10 * i + 8)].F21T_Name2, lstC0AG24P[(10 * i + 8)].F21T_Name3, lstC0AG24P[(10 * i + 8)].F21T_Address1, lstC0AG24P[(10 * i + 8)].F21T_Address2, 
                  lstC0AG24P[(10 * i + 8)].F21T_Address3, lstC0AG24P[(10 * i + 8)].F21T_Money, lstC0AG24P[(10 * i + 9)].F21T_LineNo, lstC0AG24P[(10 * i + 9)].F21T_Number, 
                  lstC0AG24P[(10 * i + 9)].F21T_Total, lstC0AG24P[(10 * i + 9)].F21T_Kind, lstC0AG24P[(10 * i + 9)].F21T_Deal1, lstC0AG24P[(10 * i + 9)].F21T_Deal2, 
                  lstC0AG24P[(10 * i + 9)].F21T_Deal3, lstC0AG24P[(10 * i + 9)].F21T_Name1, lstC0AG24P[(10 * i + 9)].F21T_Name2, lstC0AG24P[(10 * i + 9)].F21T_Name3, lstC0AG24P[(10 * i + 9)].F21T_Address1, 
                  lstC0AG24P[(10 * i + 9)].F21T_Address2, lstC0AG24P[(10 * i + 9)].F21T_Address3, lstC0AG24P[(10 * i + 9)].F21T_Money);

                  // lstC0AG04P is never cleared here, so records from an earlier call stay in
                  // place. A second call on the already padded lists can append records for the
                  // same data again.
                  lstC0AG04P.Add(ins_data);
              }
          }
          else
          {
              // This branch covers lstC0AG24P being at least as long as lstC0AG14P, equal counts
              // included. With equal lengths the grouping therefore uses nF21T_MaxLineCnt, and
              // nF20T_MaxLineCnt is never read. The steps mirror the branch above with the roles
              // of the two lists swapped.
              int nDataCnt = 0;
              // This is the remainder of lstC0AG24P.Count divided by nF21T_MaxLineCnt, and a zero
              // argument throws DivideByZeroException here. Example: 10 entries in each list with
              // a max of 10 give idx 0.
              int idx = lstC0AG24P.Count % nF21T_MaxLineCnt;
              if (idx > 0)
              {
                  // Rounds up for a partial group. For example, 15 entries with a max of 10 give
                  // 15 / 10 + 1 = 2 groups.
                  nDataCnt = lstC0AG24P.Count / nF21T_MaxLineCnt + 1;
              }
              else
              {
                  // Counts whole groups only. The 10-and-10 example gives exactly 1 group.
                  nDataCnt = lstC0AG24P.Count / nF21T_MaxLineCnt;
              }
              // The guard keeps an exact multiple from gaining a full group of blank records.
              if (idx != 0)
              {
                  // Fills out the last group of lstC0AG24P. For 15 entries and a max of 10 it adds
                  // 5 blanks, reaching 20.
                  for (int inx = idx; inx < nF21T_MaxLineCnt; inx++)
                  {
                      // The second-list padding record has all fourteen fields empty, matching the
                      // blank shape used for lstC0AG14P.
                      C0AG24P ins_data = new C0AG24P(String.Empty, String.Empty, String.Empty, String.Empty, String.Empty,
                  String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty);
                      lstC0AG24P.Add(ins_data);
                  }
              }

              // Brings lstC0AG14P up to the padded length of lstC0AG24P. Unlike the first branch,
              // this loop may add nothing: in the 10-and-10 case both counts are already 10 and
              // the body never runs. An empty lstC0AG14P is filled here entirely with blanks.
              for (int inx = lstC0AG14P.Count; inx < lstC0AG24P.Count; inx++)
              {
                  // A blank first-list record, so the first half of a combined record reads as
                  // empty text where lstC0AG14P had no entry.
                  C0AG14P ins_data = new C0AG14P(String.Empty, String.Empty, String.Empty, String.Empty, String.Empty,
                  String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty);
                  lstC0AG14P.Add(ins_data);
              }

              // This is the same build loop as in the first branch: one combined record per group,
              // reading entries 10 * i to 10 * i + 9 of both lists with the fixed stride of 10.
              // With 20 padded entries, passes 0 and 1 read entries 0 to 9 and 10 to 19.
              for (int i = 0; i < nDataCnt; i++)
              {
                  // The argument layout matches the first branch exactly, with lstC0AG14P fields
                  // first and lstC0AG24P fields second whichever list was longer. The first 140
                  // values of every combined record therefore come from the first list in both
                  // branches.
                  C0AG04P ins_data = new C0AG04P(lstC0AG14P[(10 * i)].F20T_LineNo, lstC0AG14P[(10 * i)].F20T_Number, lstC0AG14P[(10 * i)].F20T_Total,
                  lstC0AG14P[(10 * i)].F20T_Kind, lstC0AG14P[(10 * i)].F20T_Deal1, lstC0AG14P[(10 * i)].F20T_Deal2, lstC0AG14P[(10 * i)].F20T_Deal3,
                 lstC0AG14P[(10 * i)].F20T_Name1, lstC0AG14P[(10 * i)].F20T_Name2, lstC0AG14P[(10 * i)].F20T_Name3, lstC0AG14P[(10 * i)].F20T_Address1,
                 lstC0AG14P[(10 * i)].F20T_Address2, lstC0AG14P[(10 * i)].F20T_Address3, lstC0AG14P[(10 * i)].F20T_Money, lstC0AG14P[(10 * i + 1)].F20T_LineNo,
                 lstC0AG14P[(10 * i + 1)].F20T_Number, lstC0AG14P[(10 * i + 1)].F20T_Total, lstC0AG14P[(10 * i + 1)].F20T_Kind,
                  lstC0AG14P[(10 * i + 1)].F20T_Deal1, lstC0AG14P[(10 * i + 1)].F20T_Deal2, lstC0AG14P[(10 * i + 1)].F20T_Deal3, lstC0AG14P[(10 * i + 1)].F20T_Name1,
                  lstC0AG14P[(10 * i + 1)].F20T_Name2, lstC0AG14P[(10 * i + 1)].F20T_Name3, lstC0AG14P[(10 * i + 1)].F20T_Address1, lstC0AG14P[(10 * i + 1)].F20T_Address2, lstC0AG14P[(10 * i + 1)].F20T_Address3,
                  lstC0AG14P[(10 * i + 1)].F20T_Money, lstC0AG14P[(10 * i + 2)].F20T_LineNo, lstC0AG14P[(10 * i + 2)].F20T_Number, lstC0AG14P[(10 * i + 2)].F20T_Total,
                  lstC0AG14P[(10 * i + 2)].F20T_Kind, lstC0AG14P[(10 * i + 2)].F20T_Deal1, lstC0AG14P[(10 * i + 2)].F20T_Deal2, lstC0AG14P[(10 * i + 2)].F20T_Deal3,
                  lstC0AG14P[(10 * i + 2)].F20T_Name1, lstC0AG14P[(10 * i + 2)].F20T_Name2, lstC0AG14P[(10 * i + 2)].F20T_Name3, lstC0AG14P[(10 * i + 2)].F20T_Address1, lstC0AG14P[(10 * i + 2)].F20T_Address2,
                  lstC0AG14P[(10 * i + 2)].F20T_Address3, lstC0AG14P[(10 * i + 2)].F20T_Money, lstC0AG14P[(10 * i + 3)].F20T_LineNo, lstC0AG14P[(10 * i + 3)].F20T_Number,
                  lstC0AG14P[(10 * i + 3)].F20T_Total, lstC0AG14P[(10 * i + 3)].F20T_Kind, lstC0AG14P[(10 * i + 3)].F20T_Deal1, lstC0AG14P[(10 * i + 3)].F20T_Deal2,
                  lstC0AG14P[(10 * i + 3)].F20T_Deal3, lstC0AG14P[(10 * i + 3)].F20T_Name1, lstC0AG14P[(10 * i + 3)].F20T_Name2, lstC0AG14P[(10 * i + 3)].F20T_Name3, lstC0AG14P[(10 * i + 3)].F20T_Address1,
                  lstC0AG14P[(10 * i + 3)].F20T_Address2, lstC0AG14P[(10 * i + 3)].F20T_Address3, lstC0AG14P[(10 * i + 3)].F20T_Money, lstC0AG14P[(10 * i + 4)].F20T_LineNo,
                  lstC0AG14P[(10 * i + 4)].F20T_Number, lstC0AG14P[(10 * i + 4)].F20T_Total, lstC0AG14P[(10 * i + 4)].F20T_Kind,
                  lstC0AG14P[(10 * i + 4)].F20T_Deal1, lstC0AG14P[(10 * i + 4)].F20T_Deal2, lstC0AG14P[(10 * i + 4)].F20T_Deal3, lstC0AG14P[(10 * i + 4)].F20T_Name1,
                  lstC0AG14P[(10 * i + 4)].F20T_Name2, lstC0AG14P[(10 * i + 4)].F20T_Name3, lstC0AG14P[(10 * i + 4)].F20T_Address1, lstC0AG14P[(10 * i + 4)].F20T_Address2, lstC0AG14P[(10 * i + 4)].F20T_Address3,
                  lstC0AG14P[(10 * i + 4)].F20T_Money, lstC0AG14P[(10 * i + 5)].F20T_LineNo, lstC0AG14P[(10 * i + 5)].F20T_Number, lstC0AG14P[(10 * i + 5)].F20T_Total,
                  lstC0AG14P[(10 * i + 5)].F20T_Kind, lstC0AG14P[(10 * i + 5)].F20T_Deal1, lstC0AG14P[(10 * i + 5)].F20T_Deal2, lstC0AG14P[(10 * i + 5)].F20T_Deal3,
                  lstC0AG14P[(10 * i + 5)].F20T_Name1, lstC0AG14P[(10 * i + 5)].F20T_Name2, lstC0AG14P[(10 * i + 5)].F20T_Name3, lstC0AG14P[(10 * i + 5)].F20T_Address1, lstC0AG14P[(10 * i + 5)].F20T_Address2,
                  lstC0AG14P[(10 * i + 5)].F20T_Address3, lstC0AG14P[(10 * i + 5)].F20T_Money, lstC0AG14P[(10 * i + 6)].F20T_LineNo, lstC0AG14P[(10 * i + 6)].F20T_Number,
                  lstC0AG14P[(10 * i + 6)].F20T_Total, lstC0AG14P[(10 * i + 6)].F20T_Kind, lstC0AG14P[(10 * i + 6)].F20T_Deal1, lstC0AG14P[(10 * i + 6)].F20T_Deal2,
                  lstC0AG14P[(10 * i + 6)].F20T_Deal3, lstC0AG14P[(10 * i + 6)].F20T_Name1, lstC0AG14P[(10 * i + 6)].F20T_Name2, lstC0AG14P[(10 * i + 6)].F20T_Name3, lstC0AG14P[(10 * i + 6)].F20T_Address1,
                  lstC0AG14P[(10 * i + 6)].F20T_Address2, lstC0AG14P[(10 * i + 6)].F20T_Address3, lstC0AG14P[(10 * i + 6)].F20T_Money, lstC0AG14P[(10 * i + 7)].F20T_LineNo,
                  lstC0AG14P[(10 * i + 7)].F20T_Number, lstC0AG14P[(10 * i + 7)].F20T_Total, lstC0AG14P[(10 * i + 7)].F20T_Kind,
                  lstC0AG14P[(10 * i + 7)].F20T_Deal1, lstC0AG14P[(10 * i + 7)].F20T_Deal2, lstC0AG14P[(10 * i + 7)].F20T_Deal3, lstC0AG14P[(10 * i + 7)].F20T_Name1,
                  lstC0AG14P[(10 * i + 7)].F20T_Name2, lstC0AG14P[(10 * i + 7)].F20T_Name3, lstC0AG14P[(10 * i + 7)].F20T_Address1, lstC0AG14P[(10 * i + 7)].F20T_Address2, lstC0AG14P[(10 * i + 7)].F20T_Address3,
                  lstC0AG14P[(10 * i + 7)].F20T_Money, lstC0AG14P[(10 * i + 8)].F20T_LineNo, lstC0AG14P[(10 * i + 8)].F20T_Number, lstC0AG14P[(10 * i + 8)].F20T_Total,
                  lstC0AG14P[(10 * i + 8)].F20T_Kind, lstC0AG14P[(10 * i + 8)].F20T_Deal1, lstC0AG14P[(10 * i + 8)].F20T_Deal2, lstC0AG14P[(10 * i + 8)].F20T_Deal3,
                  lstC0AG14P[(10 * i + 8)].F20T_Name1, lstC0AG14P[(10 * i + 8)].F20T_Name2, lstC0AG14P[(10 * i + 8)].F20T_Name3, lstC0AG14P[(10 * i + 8)].F20T_Address1, lstC0AG14P[(10 * i + 8)].F20T_Address2,
                  lstC0AG14P[(10 * i + 8)].F20T_Address3, lstC0AG14P[(10 * i + 8)].F20T_Money, lstC0AG14P[(10 * i + 9)].F20T_LineNo, lstC0AG14P[(10 * i + 9)].F20T_Number,
                  lstC0AG14P[(10 * i + 9)].F20T_Total, lstC0AG14P[(10 * i + 9)].F20T_Kind, lstC0AG14P[(10 * i + 9)].F20T_Deal1, lstC0AG14P[(10 * i + 9)].F20T_Deal2,
                  lstC0AG14P[(10 * i + 9)].F20T_Deal3, lstC0AG14P[(10 * i + 9)].F20T_Name1, lstC0AG14P[(10 * i + 9)].F20T_Name2, lstC0AG14P[(10 * i + 9)].F20T_Name3, lstC0AG14P[(10 * i + 9)].F20T_Address1,
                  lstC0AG14P[(10 * i + 9)].F20T_Address2, lstC0AG14P[(10 * i + 9)].F20T_Address3, lstC0AG14P[(10 * i + 9)].F20T_Money,

                  lstC0AG24P[(10 * i)].F21T_LineNo, lstC0AG24P[(10 * i)].F21T_Number, lstC0AG24P[(10 * i)].F21T_Total,
                  lstC0AG24P[(10 * i)].F21T_Kind, lstC0AG24P[(10 * i)].F21T_Deal1, lstC0AG24P[(10 * i)].F21T_Deal2, lstC0AG24P[(10 * i)].F21T_Deal3,
                  lstC0AG24P[(10 * i)].F21T_Name1, lstC0AG24P[(10 * i)].F21T_Name2, lstC0AG24P[(10 * i)].F21T_Name3, lstC0AG24P[(10 * i)].F21T_Address1,
                  lstC0AG24P[(10 * i)].F21T_Address2, lstC0AG24P[(10 * i)].F21T_Address3, lstC0AG24P[(10 * i)].F21T_Money, lstC0AG24P[(10 * i + 1)].F21T_LineNo,
                  lstC0AG24P[(10 * i + 1)].F21T_Number, lstC0AG24P[(10 * i + 1)].F21T_Total, lstC0AG24P[(10 * i + 1)].F21T_Kind,
                  lstC0AG24P[(10 * i + 1)].F21T_Deal1, lstC0AG24P[(10 * i + 1)].F21T_Deal2, lstC0AG24P[(10 * i + 1)].F21T_Deal3, lstC0AG24P[(10 * i + 1)].F21T_Name1,
                  lstC0AG24P[(10 * i + 1)].F21T_Name2, lstC0AG24P[(10 * i + 1)].F21T_Name3, lstC0AG24P[(10 * i + 1)].F21T_Address1, lstC0AG24P[(10 * i + 1)].F21T_Address2, lstC0AG24P[(10 * i + 1)].F21T_Address3,
                  lstC0AG24P[(10 * i + 1)].F21T_Money, lstC0AG24P[(10 * i + 2)].F21T_LineNo, lstC0AG24P[(10 * i + 2)].F21T_Number, lstC0AG24P[(10 * i + 2)].F21T_Total,
                  lstC0AG24P[(10 * i + 2)].F21T_Kind, lstC0AG24P[(10 * i + 2)].F21T_Deal1, lstC0AG24P[(10 * i + 2)].F21T_Deal2, lstC0AG24P[(10 * i + 2)].F21T_Deal3,
                  lstC0AG24P[(10 * i + 2)].F21T_Name1, lstC0AG24P[(10 * i + 2)].F21T_Name2, lstC0AG24P[(10 * i + 2)].F21T_Name3, lstC0AG24P[(10 * i + 2)].F21T_Address1, lstC0AG24P[(10 * i + 2)].F21T_Address2,
                  lstC0AG24P[(10 * i + 2)].F21T_Address3, lstC0AG24P[(10 * i + 2)].F21T_Money, lstC0AG24P[(10 * i + 3)].F21T_LineNo, lstC0AG24P[(10 * i + 3)].F21T_Number,
                  lstC0AG24P[(10 * i + 3)].F21T_Total, lstC0AG24P[(10 * i + 3)].F21T_Kind, lstC0AG24P[(10 * i + 3)].F21T_Deal1, lstC0AG24P[(10 * i + 3)].F21T_Deal2,
                  lstC0AG24P[(10 * i + 3)].F21T_Deal3, lstC0AG24P[(10 * i + 3)].F21T_Name1, lstC0AG24P[(10 * i + 3)].F21T_Name2, lstC0AG24P[(10 * i + 3)].F21T_Name3, lstC0AG24P[(10 * i + 3)].F21T_Address1,
                  lstC0AG24P[(10 * i + 3)].F21T_Address2, lstC0AG24P[(10 * i + 3)].F21T_Address3, lstC0AG24P[(10 * i + 3)].F21T_Money, lstC0AG24P[(10 * i + 4)].F21T_LineNo,
                  lstC0AG24P[(10 * i + 4)].F21T_Number, lstC0AG24P[(10 * i + 4)].F21T_Total, lstC0AG24P[(10 * i + 4)].F21T_Kind,
                  lstC0AG24P[(10 * i + 4)].F21T_Deal1, lstC0AG24P[(10 * i + 4)].F21T_Deal2, lstC0AG24P[(10 * i + 4)].F21T_Deal3, lstC0AG24P[(10 * i + 4)].F21T_Name1,
                  lstC0AG24P[(10 * i + 4)].F21T_Name2, lstC0AG24P[(10 * i + 4)].F21T_Name3, lstC0AG24P[(10 * i + 4)].F21T_Address1, lstC0AG24P[(10 * i + 4)].F21T_Address2, lstC0AG24P[(10 * i + 4)].F21T_Address3,
                  lstC0AG24P[(10 * i + 4)].F21T_Money, lstC0AG24P[(10 * i + 5)].F21T_LineNo, lstC0AG24P[(10 * i + 5)].F21T_Number, lstC0AG24P[(10 * i + 5)].F21T_Total,
                  lstC0AG24P[(10 * i + 5)].F21T_Kind, lstC0AG24P[(10 * i + 5)].F21T_Deal1, lstC0AG24P[(10 * i + 5)].F21T_Deal2, lstC0AG24P[(10 * i + 5)].F21T_Deal3,
                  lstC0AG24P[(10 * i + 5)].F21T_Name1, lstC0AG24P[(10 * i + 5)].F21T_Name2, lstC0AG24P[(10 * i + 5)].F21T_Name3, lstC0AG24P[(10 * i + 5)].F21T_Address1, lstC0AG24P[(10 * i + 5)].F21T_Address2,
                  lstC0AG24P[(10 * i + 5)].F21T_Address3, lstC0AG24P[(10 * i + 5)].F21T_Money, lstC0AG24P[(10 * i + 6)].F21T_LineNo, lstC0AG24P[(10 * i + 6)].F21T_Number,
                  lstC0AG24P[(10 * i + 6)].F21T_Total, lstC0AG24P[(10 * i + 6)].F21T_Kind, lstC0AG24P[(10 * i + 6)].F21T_Deal1, lstC0AG24P[(10 * i + 6)].F21T_Deal2,
                  lstC0AG24P[(10 * i + 6)].F21T_Deal3, lstC0AG24P[(10 * i + 6)].F21T_Name1, lstC0AG24P[(10 * i + 6)].F21T_Name2, lstC0AG24P[(10 * i + 6)].F21T_Name3, lstC0AG24P[(10 * i + 6)].F21T_Address1,
                  lstC0AG24P[(10 * i + 6)].F21T_Address2, lstC0AG24P[(10 * i + 6)].F21T_Address3, lstC0AG24P[(10 * i + 6)].F21T_Money, lstC0AG24P[(10 * i + 7)].F21T_LineNo,
                  lstC0AG24P[(10 * i + 7)].F21T_Number, lstC0AG24P[(10 * i + 7)].F21T_Total, lstC0AG24P[(10 * i + 7)].F21T_Kind,
                  lstC0AG24P[(10 * i + 7)].F21T_Deal1, lstC0AG24P[(10 * i + 7)].F21T_Deal2, lstC0AG24P[(10 * i + 7)].F21T_Deal3, lstC0AG24P[(10 * i + 7)].F21T_Name1,
                  lstC0AG24P[(10 * i + 7)].F21T_Name2, lstC0AG24P[(10 * i + 7)].F21T_Name3, lstC0AG24P[(10 * i + 7)].F21T_Address1, lstC0AG24P[(10 * i + 7)].F21T_Address2, lstC0AG24P[(10 * i + 7)].F21T_Address3,
                  lstC0AG24P[(10 * i + 7)].F21T_Money, lstC0AG24P[(10 * i + 8)].F21T_LineNo, lstC0AG24P[(10 * i + 8)].F21T_Number, lstC0AG24P[(10 * i + 8)].F21T_Total,
                  lstC0AG24P[(10 * i + 8)].F21T_Kind, lstC0AG24P[(10 * i + 8)].F21T_Deal1, lstC0AG24P[(10 * i + 8)].F21T_Deal2, lstC0AG24P[(10 * i + 8)].F21T_Deal3,
                  lstC0AG24P[(10 * i + 8)].F21T_Name1, lstC0AG24P[(10 * i + 8)].F21T_Name2, lstC0AG24P[(10 * i + 8)].F21T_Name3, lstC0AG24P[(10 * i + 8)].F21T_Address1, lstC0AG24P[(10 * i + 8)].F21T_Address2,
                  lstC0AG24P[(10 * i + 8)].F21T_Address3, lstC0AG24P[(10 * i + 8)].F21T_Money, lstC0AG24P[(10 * i + 9)].F21T_LineNo, lstC0AG24P[(10 * i + 9)].F21T_Number,
                  lstC0AG24P[(10 * i + 9)].F21T_Total, lstC0AG24P[(10 * i + 9)].F21T_Kind, lstC0AG24P[(10 * i + 9)].F21T_Deal1, lstC0AG24P[(10 * i + 9)].F21T_Deal2,
                  lstC0AG24P[(10 * i + 9)].F21T_Deal3, lstC0AG24P[(10 * i + 9)].F21T_Name1, lstC0AG24P[(10 * i + 9)].F21T_Name2, lstC0AG24P[(10 * i + 9)].F21T_Name3, lstC0AG24P[(10 * i + 9)].F21T_Address1,
                  lstC0AG24P[(10 * i + 9)].F21T_Address2, lstC0AG24P[(10 * i + 9)].F21T_Address3, lstC0AG24P[(10 * i + 9)].F21T_Money);

                  // Appends in the same way as the first branch, so the order of lstC0AG04P
                  // follows the group index i, after any records already in the list.
                  lstC0AG04P.Add(ins_data);
              }
          }
      }
  }
}
