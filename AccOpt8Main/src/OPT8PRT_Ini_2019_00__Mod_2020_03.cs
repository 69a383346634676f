/*
 * Turns one detail row of each of five report sections into output for whichever target nType
 * selects, and every method follows the same outline. While bTempFile is set, a call only adds one
 * to allRecord[nIndexUtiwake], so a counting pass can run before real output. For the Excel target
 * a row becomes one text line of fields, each wrapped in MyKakomiChar and separated by
 * MyKugiriChar. The column set of that line depends on nCSVIndex and, for two sections, on
 * bR60301Format, and the line goes either into TempFileExcelMulti or, encoded, into fileStream.
 * For preview and print, long values are placed or split into the two or three lines the form
 * provides and handed to the same-named method of prtPreview.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using PelteTo;
using AccOpt8Main;

namespace AccOpt8Main {
	public partial class OPT8PRT {

		/// <summary>
		/// Handles one row of the section with sRegNumber, sTotal, sKind, sName, sAddress, sRelate,
		/// sMoney and sDeal. With nCSVIndex 0 every row is written behind a data-type column.
		/// Otherwise cancelled rows and rows with no content are dropped. In the preview path
		/// sKind, sName and sAddress are placed by their sjisEncoding byte length, and sDeal goes
		/// through StringDevide.
		/// </summary>
		private void				AddC0AA14P( string sLineNo, string sRegNumber, string sTotal, string sKind, string sName, string sAddress, string sRelate, string sMoney, string sDeal ,string sDataType){
			if( bTempFile ){												// 2013.01.16
				// Counting only: nothing is formatted or written, so the count includes rows that
				// the Excel path below would skip.
				allRecord[nIndexUtiwake]++;
			}else{															// 2013.01.16
				// Set by EncodeStringData through ref; Write then uses it as the number of bytes
				// to copy from the returned buffer.
				int nLength = 0;
				switch( nType ){
					case ETypePrint.ETypeExcel:     //Excel
						string strDataRec = string.Empty;
						if(nCSVIndex == 0)
						{
							// In the nCSVIndex 0 layout a cancelled row (data type "1") is still
							// written, but its type column shows "0", so this layout never marks a
							// row as cancelled.
							if( sDataType == "1"){//データ種別がキャンセルの時
								sDataType = "0";//通常印刷の時はキャンセルを表示しない。
							}
							strDataRec += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
						}
						else
						{
							// In every other layout a cancelled row is left out: this break leaves
							// the switch, so nothing is written for this call.
							if( sDataType == "1"){
								break;
							}
						}
						// The empty-row test runs only outside nCSVIndex 0; in that layout even a
						// blank row produces a line.
						if(nCSVIndex != 0)
						{
							if(bR60301Format)
							{
								// In the R60301 format sRegNumber counts as content, because it is
								// an output column there. Without that format it is not written,
								// so it is left out of the test and a row holding only a
								// registration number is dropped.
								if(sRegNumber == "" && 
									sTotal == "" && 
									sKind  == "" && 
									sName  == "" && 
									sAddress  == "" && 
									sRelate  == "" && 
									sMoney  == "" && 
									sDeal  == "" )
								{
									break;
								}
							}else{
								if(		sTotal == "" && 
									sKind  == "" && 
									sName  == "" && 
									sAddress  == "" && 
									sRelate  == "" && 
									sMoney  == "" && 
									sDeal  == "" )
								{
									break;
								}
							}
						}
						// With R60301 and nCSVIndex other than 0, total+kind comes first and
						// sRegNumber second; with nCSVIndex 0, sRegNumber comes first; without
						// R60301 there is no registration column. sTotal and sKind share one field
						// with no separator, e.g. "12" and "Rice" give "12Rice".
						if(bR60301Format)
						{
							if(nCSVIndex != 0)
							{
								strDataRec += 
									MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar + 
									MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar   + 
									MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sRelate + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sMoney + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + sDeal + MyKakomiChar;
							}else{
								strDataRec += 
									MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar   + 
									MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar + 
									MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sRelate + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sMoney + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + sDeal + MyKakomiChar;
							}
						}
						else
						{
							strDataRec += 
								MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar + 
								MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
								MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
								MyKakomiChar + sRelate + MyKakomiChar + MyKugiriChar +
								MyKakomiChar + sMoney + MyKakomiChar +  MyKugiriChar +
								MyKakomiChar + sDeal + MyKakomiChar;
						}
						// Each row that gets this far ends with Environment.NewLine, so a call
						// produces at most one line.
						string sOut = strDataRec + Environment.NewLine;
						// With bExcelMulti the line is appended to the text held at index
						// ADX8Dlg.nUtiwakeID - 1 and nCurrentPage instead of being written, so an
						// nUtiwakeID of 1 selects row 0. A null slot acts as empty under string
						// concatenation.
						if (bExcelMulti)
						{													// 2013.03.30
							TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] =
								TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] + sOut;
						}else{
							fileStream.Write(EncodeStringData(sOut, ref nLength), 0, nLength);
						}
                        break;
					// Preview and print share one path; the same arguments reach prtPreview either
					// way.
					case ETypePrint.ETypePreview:
					case ETypePrint.ETypePrint:
						string sKind3Before   = string.Empty;
						string sKind3After    = string.Empty;
						string sName3Before   = string.Empty;
						string sName3After    = string.Empty;
						string sAddress4Before= string.Empty;
						string sAddress4After = string.Empty;
						string sAddress5After = string.Empty;
						string sDeal1         = string.Empty;
						string sDeal2         = string.Empty;

						// sDeal is handed to StringDevide with 12, and its two ref outputs become
						// the two deal lines passed to prtPreview.
						StringDevide(sDeal, 12, ref sDeal1, ref sDeal2);

						// A value over the byte limit goes only to the After slot, and otherwise
						// only to the Before slot, so exactly one is filled. For example, a kind
						// that encodes to 10 bytes fills sKind3After and leaves sKind3Before
						// empty. sName follows the same rule at 16 bytes.
						if (sjisEncoding.GetBytes(sKind).Length > 8)
						{
							sKind3After = sKind;
						}else{
                            sKind3Before = sKind;
                        }
						if (sjisEncoding.GetBytes(sName).Length > 16)
						{
							sName3After = sName;
						}else{
                            sName3Before = sName;
                        }
						// Addresses over 30 bytes are passed to StringDevide, which fills the
						// line-4 pair. Shorter ones go whole into sAddress5After, which otherwise
						// stays empty.
						if (sjisEncoding.GetBytes(sAddress).Length > 30)
						{
							StringDevide(sAddress, 30, 
								ref sAddress4Before, ref sAddress4After);
						}else{
                            sAddress5After = sAddress;
                        }
						prtPreview.AddC0AA14P(
								sLineNo, sRegNumber,
								sTotal,
								sKind3Before ,
								sKind3After  ,
								sName3Before ,
								sName3After  ,
								sAddress4Before,
								sAddress4After ,
								sAddress5After,
								sRelate,
								sMoney,
								sDeal1,
								sDeal2
	                          );

                        break;
				}
			}
		}


		/// <param name="sLineNo">行番号</param>
		/// <param name="sTotal">総数量</param>
		/// <param name="sDate">年月日</param>
		/// <param name="sKind">品名・品種</param>
		/// <param name="sMoney">金額</param>
		/// <param name="sDataType">データ種別行番号</param>
		private void				AddC0AA24P(string sLineNo, string sTotal, string sDate, string sKind, string sMoney,string sDataType){
			// Handles one row of the section with sDate, sTotal, sKind and sMoney, counting
			// through allRecord when bTempFile is set. In the Excel path it writes the date either
			// as two columns or as one joined column, depending on nCSVIndex. In preview it pads
			// and trims the date before forwarding it.
			if( bTempFile ){												// 2013.01.16
				allRecord[nIndexUtiwake]++;
			}else{															// 2013.01.16
				int nLength = 0;
				switch( nType ){
					case ETypePrint.ETypeExcel:     //Excel
						string strDataRecord = string.Empty;
						List<string> listDate = new List<string>();
						// The two ditto markers are never parsed. listDate stays empty for them
						// and is read only on paths where sDate is neither marker.
						if(sDate != "   〃   " && sDate != "同 上")
						{
							listDate = Common.GetTimeValue(sDate);
						}
						if(nCSVIndex == 0)
						{
							if( sDataType == "1"){//データ種別がキャンセルの時
								sDataType = "0";//通常印刷の時はキャンセルを表示しない。
							}
							strDataRecord += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
						}
						else
						{
							if( sDataType == "1"){
								break;
							}
						}
						//2014.06.12 日付の月日を"・"で区切るように修正
						if(nCSVIndex == 0)
						{
							if(sDate != "   〃   " && sDate != "同 上")
							{
								// With nCSVIndex 0 the date fills two columns, listDate[0] and
								// listDate[1]. A ditto row writes both columns empty, so every row
								// keeps the same column count.
								strDataRecord += MyKakomiChar 
											+ listDate[0] + MyKakomiChar + MyKugiriChar 
											+ MyKakomiChar + listDate[1] + MyKakomiChar + MyKugiriChar 
											+ MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar 
											+ MyKakomiChar + sMoney + MyKakomiChar;
							}
							else
							{
								strDataRecord += MyKakomiChar 
											+ string.Empty + MyKakomiChar + MyKugiriChar 
											+ MyKakomiChar + string.Empty + MyKakomiChar + MyKugiriChar 
											+ MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar 
											+ MyKakomiChar + sMoney + MyKakomiChar;
							}
						}
						else
						{
							// Rows with all four value fields empty are dropped here and write
							// nothing.
							if(sTotal == "" && 
								sKind  == "" &&
								sDate == "" &&
								sMoney == "" )
							{
								break;
							}
							// In these layouts the date is a single column that joins its two
							// parts with "・", e.g. parts "4" and "15" give "4・15". An empty sDate
							// leaves the field empty, and a ditto marker is written as it stands.
							string strConcat = "";							
							if( sDate != "" && 
								sDate != "   〃   " && 
								sDate != "同 上")
							{
								strConcat = listDate[0] + "・" + listDate[1];
							}

							if(sDate != "   〃   " && sDate != "同 上")
							{
								strDataRecord += MyKakomiChar 
											+ strConcat + MyKakomiChar + MyKugiriChar 
											+ MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar 
											+ MyKakomiChar + sMoney + MyKakomiChar;
							}
							else
							{
								strDataRecord += MyKakomiChar 
											+ sDate + MyKakomiChar + MyKugiriChar 
											+ MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar 
											+ MyKakomiChar + sMoney + MyKakomiChar;
							}
						}
						string sOut = strDataRecord + Environment.NewLine;
						if (bExcelMulti)
						{													// 2013.03.30
							TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] =
								TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] + sOut;
						}else{
							fileStream.Write(EncodeStringData(sOut, ref nLength), 0, nLength);
						}
                        break;
					case ETypePrint.ETypePreview:
					case ETypePrint.ETypePrint:
						//和暦対応
						if (!string.IsNullOrEmpty(sDate) && ADX8Dlg.bWareki)
						{
							// When bWareki is set, a non-empty date gets one leading space, which
							// also makes it one character longer for the length test below.
							sDate = " " + sDate;
						}
						//2014.07.02 数量部分の最後の"〃"が切れる問題を修正
						//max length of "   〃   "
						if (sDate != string.Empty && sDate != null && sDate.Length > "   〃   ".Length)
						{
							string strSliedDate = sDate.Substring(0, sDate.Length - 2);

							prtPreview.AddC0AA24P(
									sLineNo,
									sTotal,
									strSliedDate,
									sKind,
									sMoney
									);
						}else{
							prtPreview.AddC0AA24P(
									sLineNo,
									sTotal,
									sDate,
									sKind,
									sMoney
									);
						}
                        break;
				}
			}
		}


		/// <param name="sLineNo">行番号</param>
		/// <param name="sTotal">左記の者に対して支払いの総</param>
		/// <param name="sName">地代・家賃の氏名</param>
		/// <param name="sAddress">地代・家賃の住所</param>
		/// <param name="sRelate">地代・家賃の続柄</param>
		/// <param name="sMoney">地代・家賃の支払金額</param>
		/// <param name="sInTerst">利子の支払い金額</param>
		/// <param name="sRate">利率</param>
		/// <param name="sTanpo">担保</param>
		/// <param name="sDataType">データ種別</param>
		private void				AddC0AB04P(string sLineNo, string sTotal, string sName, string sAddress, string sRelate, string sMoney, string sInTerst, string sRate, string sTanpo,string sDataType){
			// Handles one row with the fields sTotal through sTanpo. It has no bExcelMulti branch,
			// so its Excel output always goes to fileStream.
			if( bTempFile ){												// 2013.01.16
				allRecord[nIndexUtiwake]++;
			}else{															// 2013.01.16
				int nLength = 0;
				switch (nType){
					case ETypePrint.ETypeExcel:     //Excel
						string strDataRecord = string.Empty;
						if(nCSVIndex == 0)
						{
							if( sDataType == "1"){//データ種別がキャンセルの時
								sDataType = "0";//通常印刷の時はキャンセルを表示しない。
							}
							strDataRecord += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
						}
						else
						{
							if( sDataType == "1"){
								break;
							}
						}
						if(nCSVIndex != 0)
						{
							if(
								sTotal == "" && 
								sName  == "" && 
								sRelate  == "" && 
								sAddress  == "" && 
								sMoney  == "" && 
								sInTerst  == "" && 
								sRate  == "" && 
								sTanpo  == "")
							{
								break;
							}
						}


						// The column order differs from the parameter order: sRelate comes before
						// sAddress, and sTotal and sName share the first field. These columns are
						// the same in every layout; only the leading data-type column depends on
						// nCSVIndex.
						strDataRecord +=																// 2014.07.04
							MyKakomiChar + sTotal + sName + MyKakomiChar + MyKugiriChar + 
							MyKakomiChar + sRelate + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sInTerst + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sRate + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sTanpo + MyKakomiChar;

						string sOut = strDataRecord + Environment.NewLine;
						fileStream.Write(EncodeStringData(sOut, ref nLength), 0, nLength);
                        break;
					case ETypePrint.ETypePreview:
					case ETypePrint.ETypePrint:
						string sNameBefore		= string.Empty;
						string sNameAfter		= string.Empty;
						string strAddress4Before= string.Empty;
						string strAddress5Before= string.Empty;
						string strAddress5After= string.Empty;
						string sTanpo1			= string.Empty;
						string sTanpo2			= string.Empty;
						// These fields are always divided, whatever their length: sName at 14 and
						// sTanpo at 20 through StringDevide, and sAddress at 20 through
						// StringDevideThreeLine. The three address outputs feed the one line-4
						// slot and the two line-5 slots.
						StringDevide(sName,14,ref sNameBefore,ref sNameAfter);
						StringDevideThreeLine(sAddress, 20, 
							ref strAddress4Before, ref strAddress5Before, ref strAddress5After);
						StringDevide(sTanpo,20,ref sTanpo1,ref sTanpo2);

						prtPreview.AddC0AB04P(
								sLineNo,
								sTotal,
								sNameBefore,
								sNameAfter,
								strAddress4Before,
								strAddress5Before,
								strAddress5After,
								sRelate,
								sMoney,
								sInTerst,
								sRate,
								sTanpo1,
								sTanpo2
								);
                        break;
				}
			}
		}

		/// <param name="sLineNo">行番号</param>
		/// <param name="sRegNumber">登記簿</param>
		/// <param name="sKind">種類</param>
		/// <param name="sPlace">位置</param>
		/// <param name="sItem">面積</param>
		/// <param name="sAllArea">全体面積</param>
		/// <param name="sDate">日付</param>
		/// <param name="sName">氏名</param>
		/// <param name="sAddress">住所</param>
		/// <param name="sArea">地積</param>
		/// <param name="sMoney">金額</param>
		/// <param name="sAllMoney">全体金額</param>
		/// <param name="sGetDate">取得日</param>
		/// <param name="sDataType">データ種別</param>
		private void				AddC0AC04P(string sLineNo, string sRegNumber, string sTotal, string sKind, string sPlace, string sItem, string sAllArea, string sDate, string sName, string sAddress, string sArea, string sMoney, string sAllMoney, string sGetDate,string sDataType){
			// Handles one row of the section with sRegNumber, sTotal, sKind, sPlace, sItem,
			// sAllArea, two dates, sName, sAddress, sArea and the money fields. Both dates are
			// parsed by Common.GetTimeValue before any check, including for rows that are later
			// dropped.
			if( bTempFile ){												// 2013.01.16
				allRecord[nIndexUtiwake]++;
			}else{															// 2013.01.16
				int nLength = 0;
				switch (nType){
					case ETypePrint.ETypeExcel: //Excel
						//2014.06.10 日付を年月日の個別出力から月日のみの出力に変更
						List<string> listDate    = Common.GetTimeValue(sDate);
						List<string> listGetDate = Common.GetTimeValue(sGetDate);

						string strDataRec = string.Empty;
						if(nCSVIndex == 0)
						{
							if( sDataType == "1"){//データ種別がキャンセルの時
								sDataType = "0";//通常印刷の時はキャンセルを表示しない。
							}
							strDataRec += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
						}
						else
						{
							if( sDataType == "1"){
								break;
							}
						}
						if(nCSVIndex == 0)
						{
							// With nCSVIndex 0 the date is split into the listDate[0] and
							// listDate[1] columns. The R60301 format adds sRegNumber just before
							// them.
							if(bR60301Format)
							{
								strDataRec += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar + 
									MyKakomiChar + sPlace + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sItem + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sAllArea + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar + 
									MyKakomiChar + listDate[0] + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + listDate[1] + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sArea + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sMoney + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + sAllMoney + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + listGetDate[0] + MyKakomiChar;
							}else{
								strDataRec += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar + 
									MyKakomiChar + sPlace + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sItem + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sAllArea + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + listDate[0] + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + listDate[1] + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sArea + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sMoney + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + sAllMoney + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + listGetDate[0] + MyKakomiChar;
							}
						}
						else
						{
							// Rows whose every field is empty are dropped. sRegNumber joins the
							// test only in the R60301 format, where it is an output column.
							if(bR60301Format)
							{
								if(sRegNumber == "" && 
									sTotal == "" && 
									sKind  == "" &&
									sPlace == "" &&
									sItem == "" &&
									sAllArea == "" &&
									sDate == "" &&
									sName == "" &&
									sAddress == "" &&
									sArea == "" &&
									sMoney == "" &&
									sAllMoney == "" &&
									sGetDate == "" )
								{
									break;
								}
							}else{
								if(		sTotal == "" && 
									sKind  == "" &&
									sPlace == "" &&
									sItem == "" &&
									sAllArea == "" &&
									sDate == "" &&
									sName == "" &&
									sAddress == "" &&
									sArea == "" &&
									sMoney == "" &&
									sAllMoney == "" &&
									sGetDate == "" )
								{
									break;
								}
								
							}
							// strConcat joins the two date parts with "・" into one column, e.g.
							// "6" and "30" give "6・30". It stays empty when sDate is empty.
							string strConcat = "";							
							if( sDate != string.Empty) 
							{
								strConcat = listDate[0] + "・" + listDate[1];
							}

							if(bR60301Format)
							{
								// Here sRegNumber follows the joined date column, whereas with
								// nCSVIndex 0 it comes before the split date columns.
								if(nCSVIndex != 0)
								{
									strDataRec += 
									MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar + 
									MyKakomiChar + sPlace + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sItem + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sAllArea + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + strConcat + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar + 
									MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sArea + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sMoney + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + sAllMoney + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + listGetDate[0] + MyKakomiChar;
								}else{
									strDataRec += 
									MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar + 
									MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar + 
									MyKakomiChar + sPlace + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sItem + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sAllArea + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + strConcat + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sArea + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sMoney + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + sAllMoney + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + listGetDate[0] + MyKakomiChar;
								}
							}else{
								strDataRec += 
									MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar + 
									MyKakomiChar + sPlace + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sItem + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sAllArea + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + strConcat + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sArea + MyKakomiChar + MyKugiriChar +
									MyKakomiChar + sMoney + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + sAllMoney + MyKakomiChar +  MyKugiriChar +
									MyKakomiChar + listGetDate[0] + MyKakomiChar;
							}
						}
						// As in AddC0AB04P, the line is always written straight to fileStream.
						string sOut = strDataRec + Environment.NewLine;
						fileStream.Write(EncodeStringData(sOut, ref nLength), 0, nLength);

						break;
					case ETypePrint.ETypePreview:
					case ETypePrint.ETypePrint:
						string strPlaceBefore	= string.Empty;
						string strPlaceAfter	= string.Empty;
						string strItemBefore	= string.Empty;
						string strItemAfter		= string.Empty;
						string strAddress5Before= string.Empty;
						string strAddress5After= string.Empty;
						// For example, a 9-character date becomes 10, while a date of 10 or more
						// characters is left as it is.
						if (!string.IsNullOrEmpty(sDate) && sDate.Length < 10)
						{//和暦が6文字の為、全体桁数より小さいときは和暦+半角スペース　+　年月日
							sDate = " " + sDate;
						}

						//2014.07.02 数量部分の最後の"〃"が切れる問題を修正
						if (!string.IsNullOrEmpty(sDate))
						{
							sDate = sDate.Remove(sDate.Length - 2, 2);
						}

						//2014.06.16 取得日の和暦対応
						if (!string.IsNullOrEmpty(sGetDate))
						{
							sGetDate = sGetDate.Remove(sGetDate.Length - 5, 5);
						}

						// sPlace and sAddress are divided at 26 and sItem at 10. Each pair of
						// outputs is passed on as Before then After.
						StringDevide(sPlace,26,ref strPlaceBefore,ref strPlaceAfter);
						StringDevide(sItem,10,ref strItemBefore,ref strItemAfter);
						StringDevide(sAddress,26,ref strAddress5Before,ref strAddress5After);

						prtPreview.AddC0AC04P(
								sLineNo,
								sRegNumber,
								sTotal,
								sKind,
								strPlaceBefore,
								strPlaceAfter,
								strItemBefore,
								strItemAfter,
								sAllArea,
								sDate,
								sName,
								strAddress5Before,
								strAddress5After,
								sArea,
								sMoney,
								sAllMoney,
								sGetDate
							  );

                        break;
				}
			}
		}

		/// <param name="sLineNo">行番号</param>
		/// <param name="sTotal">左記の者に対して支払った給与の合</param>
		/// <param name="sName">氏名</param>
		/// <param name="sAddress">住所</param>
		/// <param name="sChief">世帯主の氏名</param>
		/// <param name="sRelate">続柄</param>
		/// <param name="sJob">仕事の内容</param>
		/// <param name="sMoney">支払金額</param>
		/// <param name="sStock">給与所得者の保険料の額</param>
		/// <param name="sWorker">従事日数</param>
		/// <param name="sTaxOffice">摘要</param>
		/// <param name="sDataType">データ種別</param>
		private void				AddC0AD04P(string sLineNo, string sTotal, string sName, string sAddress, string sChief, string sRelate, string sJob, string sMoney, string sStock, string sWorker, string sTaxOffice, string sTekiyo,string sDataType){
			// Handles one row with the fields sTotal through sTekiyo and writes its Excel line
			// only to fileStream. For print it divides four of the text fields into two lines
			// each.
			if( bTempFile ){												// 2013.01.16
				allRecord[nIndexUtiwake]++;
			}else{															// 2013.01.16
				int nLength = 0;
				switch( nType ){
					case ETypePrint.ETypeExcel:     //Excel
						string strDataRecord = string.Empty;
						if(nCSVIndex == 0)
						{
							if( sDataType == "1"){//データ種別がキャンセルの時
								sDataType = "0";//通常印刷の時はキャンセルを表示しない。
							}
							strDataRecord += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
						}
						else
						{
							if( sDataType == "1"){
								break;
							}
						}
						if(nCSVIndex != 0)
						{
							// The test covers all eleven value fields; sLineNo and sDataType do
							// not count as content.
							if(			sTotal == "" && 
								sName  == "" &&
								sAddress == "" &&
								sChief == "" &&
								sRelate == "" &&
								sJob == "" &&
								sMoney == "" &&
								sStock == "" &&
								sWorker == "" &&
								sTaxOffice == "" &&
								sTekiyo == "" )
							{
								break;
							}
						}
                        // The columns follow the parameter order, with sTotal and sName in one
                        // field and sTekiyo last.
                        strDataRecord += MyKakomiChar + sTotal + sName + MyKakomiChar + MyKugiriChar + 
							MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sChief + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sRelate + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sJob + MyKakomiChar +  MyKugiriChar +
							MyKakomiChar + sMoney + MyKakomiChar +  MyKugiriChar +
							MyKakomiChar + sStock + MyKakomiChar + MyKugiriChar + 
							MyKakomiChar + sWorker + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sTaxOffice + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sTekiyo + MyKakomiChar;

						string sOut = strDataRecord + Environment.NewLine;
						fileStream.Write(EncodeStringData(sOut, ref nLength), 0, nLength);

						break;
					case ETypePrint.ETypePreview:
					case ETypePrint.ETypePrint:
						string sAddress3Before = string.Empty;
						string sAddress3After = string.Empty;
						string sJob1 = string.Empty;
						string sJob2 = string.Empty;
						string sTax1 = string.Empty;
						string sTax2 = string.Empty;
						string sTekiyo1 = string.Empty;
						string sTekiyo2 = string.Empty;

						// Four fields are divided into two print lines: sAddress at 24, sJob at
						// 10, sTaxOffice at 8 and sTekiyo at 12. sName, sChief, sRelate, sMoney,
						// sStock and sWorker pass through whole.
						StringDevide(sAddress, 24, ref sAddress3Before, ref sAddress3After);
						StringDevide(sJob, 10, ref sJob1, ref sJob2);
						StringDevide(sTaxOffice, 8, ref sTax1, ref sTax2);
						StringDevide(sTekiyo, 12, ref sTekiyo1, ref sTekiyo2);

						prtPreview.AddC0AD04P(
								sLineNo,
								sTotal,
								sName,
								sAddress3Before,
								sAddress3After,
								sChief,
								sRelate,
								sJob1,
								sJob2,
								sMoney,
								sStock,
								sWorker,
								sTax1,
								sTax2,
								sTekiyo1,
								sTekiyo2
							);

                        break;
				}
			}
		}

		/// <param name="sLineNo">行番号</param>
		/// <param name="sTotal">左記の者に対して支払い総数量</param>
		/// <param name="sPost">表示上の役職名等</param>
		/// <param name="sName">給与所得者の年末調整等を行った者の全ての合計</param>
		/// <param name="sAddress">給与所得者の年末調整等を行った者の住所</param>
		/// <param name="sRelate">給与所得者の年末調整等を行った者の続柄</param>
		/// <param name="sWork">給与所得者の年末調整等を行った者の勤務の別</param>
		/// <param name="sMoney">給与所得者の年末調整等を行った者の過不足額</param>
		/// <param name="sSyoyoCin">給与所得者の年末調整等を行った者の所得控除の額の合</param>
		/// <param name="sSyoyoC">給与所得者の年末調整等を行った者の所得控除の額(配偶者)-合</param>
		/// <param name="sSyoyoR">給与所得者の年末調整等を行った者の所得控除の額(配偶者特別)の合</param>
		/// <param name="sReturn">給与所得者の年末調整等を行った者の差引超過額又は不足額の計</param>
		/// <param name="sTotalOut">支払金額</param>
		/// <param name="sTaisyoku">退職金等</param>
		/// <param name="sDataType">データ種別</param>
		private void				AddC0AE04P(string sLineNo, string sTotal, string sPost, string sJob, string sName, string sAddress, string sRelate, string sWork, string sMoney, string sSyoyoCin, string sSyoyoC, string sSyoyoR, string sReturn, string sTotalOut, string sTaisyoku,string sDataType){
			// Handles one row with the fields sTotal through sTaisyoku and writes its Excel line
			// only to fileStream. For print it places fields by byte length and turns sWork into a
			// mark by matching it against combo data.
			if( bTempFile ){												// 2013.01.16
				allRecord[nIndexUtiwake]++;
			}else{															// 2013.01.16
				int nLength = 0;
				switch( nType ){
					case ETypePrint.ETypeExcel:     //Excel
						string strDataRecord = string.Empty;
						if(nCSVIndex == 0)
						{
							if( sDataType == "1"){//データ種別がキャンセルの時
								sDataType = "0";//通常印刷の時はキャンセルを表示しない。
							}
							strDataRecord += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
						}
						else
						{
							if( sDataType == "1"){
								break;
							}
						}
						if(nCSVIndex != 0)
						{
							// All fourteen value fields must be empty for the row to be dropped.
							if(
								sTotal == "" && 
								sPost  == ""  &&
								sJob == "" &&
								sName == "" &&
								sRelate == "" &&
								sAddress == "" &&
								sWork == "" &&
								sReturn == "" &&
								sSyoyoCin == "" &&
								sSyoyoC == "" &&
								sSyoyoR == "" &&
								sMoney == "" &&
								sTotalOut == "" &&
								sTaisyoku == "" )
							{
								break;
							}
						}

						// The columns are not in parameter order: after sTotal+sPost come sJob,
						// sName, sRelate, sAddress and sWork, then sReturn before the three sSyoyo
						// fields, and sMoney only after them.
						strDataRecord += 
							MyKakomiChar + sTotal + sPost + MyKakomiChar + MyKugiriChar + 
							MyKakomiChar + sJob  + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sRelate + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sWork + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sReturn + MyKakomiChar +  MyKugiriChar +
							MyKakomiChar + sSyoyoCin + MyKakomiChar +  MyKugiriChar +
							MyKakomiChar + sSyoyoC + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sSyoyoR + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sTotalOut + MyKakomiChar + MyKugiriChar +
							MyKakomiChar + sTaisyoku + MyKakomiChar;

						string sOut = strDataRecord + Environment.NewLine;
						fileStream.Write(EncodeStringData(sOut, ref nLength), 0, nLength);
                        break;
					case ETypePrint.ETypePreview:
					case ETypePrint.ETypePrint:
						string strJobBefore		= string.Empty;
						string strJobAfter		= string.Empty;
						string strAddress4Before= string.Empty;
						string strAddress5After = string.Empty;
						string strMoneyBefore	= string.Empty;
						string strMoneyAfter	= string.Empty;
						string strSyoyoCinBefore= string.Empty;
						string strSyoyoCinAfter	= string.Empty;
						string strSyoyoCBefore	= string.Empty;
						string strSyoyoCAfter	= string.Empty;
						string strSyoyoRBefore	= string.Empty;
						string strSyoyoRAfter	= string.Empty;
						string strReturnBefore	= string.Empty;
						string strReturnAfter	= string.Empty;
						string strTotalOutBefore= string.Empty;
						string strTotalOutAfter = string.Empty;
						string strTaisyokuBefore= string.Empty;
						string strTaisyokuAfter = string.Empty;

						// sJob has a 10-byte limit and the seven amount fields below have a 7-byte
						// limit. A value over its limit fills only the After slot, otherwise only
						// the Before slot, e.g. an amount that encodes to 9 bytes goes to After.
						if (sjisEncoding.GetBytes(sJob).Length > 10){
							strJobAfter = sJob;
						}else{
                            strJobBefore = sJob;
                        }
						// The address is split by StringDevide at 28 into the line-4 and line-5
						// slots, whatever its length.
						StringDevide(sAddress, 28, ref strAddress4Before,ref strAddress5After);
						if (sjisEncoding.GetBytes(sMoney).Length > 7){
							strMoneyAfter = sMoney;
						}else{
                            strMoneyBefore = sMoney;
                        }
						if (sjisEncoding.GetBytes(sSyoyoCin).Length > 7){
							strSyoyoCinAfter = sSyoyoCin;
						}else{
                            strSyoyoCinBefore = sSyoyoCin;
                        }
						if (sjisEncoding.GetBytes(sSyoyoC).Length > 7){
							strSyoyoCAfter = sSyoyoC;
						}else{
                            strSyoyoCBefore = sSyoyoC;
                        }
						if (sjisEncoding.GetBytes(sSyoyoR).Length > 7){
							strSyoyoRAfter = sSyoyoR;
						}else{
                            strSyoyoRBefore = sSyoyoR;
                        }
						if (sjisEncoding.GetBytes(sReturn).Length > 7){
							strReturnAfter = sReturn;
						}else{
                            strReturnBefore = sReturn;
                        }
						if (sjisEncoding.GetBytes(sTotalOut).Length > 7){
							strTotalOutAfter = sTotalOut;
						}else{
                            strTotalOutBefore = sTotalOut;
                        }
						if (sjisEncoding.GetBytes(sTaisyoku).Length > 7){
							strTaisyokuAfter = sTaisyoku;
						}else{
                            strTaisyokuBefore = sTaisyoku;
                        }

						//他の従業員一覧からコンボの３択からのIndex値を取得
						
						byte CKMNxIndex5 = AccOpt8BLL.IFMT_BLL.GetComboIDByColumnIdx(16, 6);	//従業員一覧用
						List<CBIT> lstCbit5 = CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, CKMNxIndex5);

						if (sWork.Equals(lstCbit5[1].CBIT_ListName))
						{
							sWork = "   " + "\u3007";
						}
						else if (sWork.Equals(lstCbit5[2].CBIT_ListName))
						{
							sWork = "\u3007";
						}
						else {
							sWork = string.Empty;
						}

						prtPreview.AddC0AE04P(
								sLineNo,
								sTotal,
								sPost,
								strJobBefore,
								strJobAfter,
								sName,
								strAddress4Before,
								strAddress5After,
								sRelate,
								sWork,
								strMoneyBefore,
								strMoneyAfter,
								strSyoyoCinBefore,
								strSyoyoCinAfter,
								strSyoyoCBefore,
								strSyoyoCAfter,
								strSyoyoRBefore,
								strSyoyoRAfter,
								strReturnBefore,
								strReturnAfter,
								strTotalOutBefore,
								strTotalOutAfter,
								strTaisyokuBefore,
								strTaisyokuAfter
								);
                        break;
				}
			}
		}
	}
}
