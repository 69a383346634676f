/*
 * Prepares printable rows for several list forms, where a field that repeats the row above can be
 * replaced by a "same as above" mark. Each method takes the previous and current records and
 * compares the fields given as comma-separated field numbers. For each field that differs, it
 * opens a zeroed mini-total slot in shared state: either per-money-column entries keyed by
 * nKeyDictMiniTotal in miniTotal, or plain entries in miniTotal1. It then fills the ref print
 * record, whole when prtParam.nSameLineOPT is 0, otherwise column by column with the chosen mark.
 * The returned flag tells the caller whether any listed field changed.
 */
using System;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using PelteTo;
using AccOpt8Main.Properties;

namespace AccOpt8Main
{
    public partial class OPT8PRT
    {
        #region privateメソッド

        /// <summary>
        /// 同上判定
        /// </summary>
        /// <param name="preValue"></param>
        /// <param name="curValue"></param>
        /// <param name="prtValue"></param>
        bool F08TSameValue(int EditID, F08T preValue, F08T curValue, ref F08T prtValue, string strFieldNo, bool bSkipSame)
        {
            // Starts false and becomes true at the first listed field that differs. Nothing in the
            // loop sets it back, so it is the method's result.
            bool bDiffValue = false;
            // Picks the mark: option 1 gives "同 上" and option 2 gives the padded ditto mark. Any
            // other value leaves it empty, so with option 3 a repeated column prints blank instead
            // of marked. Option 0 is handled separately below.
            string strSameValue = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                strSameValue = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                strSameValue = "   〃   ";
            }
            // strFieldNo is a list such as "1,3". Each entry goes through int.Parse, so an empty
            // string or a non-numeric entry throws FormatException before prtValue is touched.
            string[] fieldList = strFieldNo.Split(',');
            for (int nIndex = 0; nIndex < fieldList.Length; nIndex++)
            {
                // Both records are read as strings through GetValueByIFMTNo with the bR60301Format
                // flag. Values count as equal when their text is equal.
                if (curValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex]), bR60301Format) !=
                (preValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex]), bR60301Format)))
                {
                    bDiffValue = true;
                    // For each differing field, one zero entry is added to every miniTotal
                    // collection, one per money column returned by GetListIndexMoney for nEditID,
                    // all under the current nKeyDictMiniTotal. Example: two money columns, fields
                    // "1,3", both changed, starting key k: miniTotal[0] and miniTotal[1] each get
                    // entries at k and k+1.
                    int nMiniTotalIndex = 0;
                    //ミニ計を使うかどうか
                    foreach (var item in UchiwakeData_BLL.GetListIndexMoney(nEditID))
                    {
                        miniTotal[nMiniTotalIndex].Add(nKeyDictMiniTotal, 0);
                        ++nMiniTotalIndex;
                    }
                    // The key moves on after each differing field, so the next mismatch, in this
                    // call or a later one, is written under a new key.
                    nKeyDictMiniTotal++;
                }
            }

            // Option 0 turns marking off: the caller's print variable is replaced by the current
            // record through the ref parameter, and no column is compared.
            if (prtParam.nSameLineOPT == 0)
            {
                prtValue = curValue;
            }
            else
            {
                // A column gets the mark only when it equals the previous record's column, is
                // non-empty, and bSkipSame is false; otherwise the current text is copied.
                // Example: previous Kind "A", current "A", option 1 gives "同 上"; current "B" gives
                // "B". Empty columns stay empty, and bSkipSame forces full text everywhere. Only
                // preValue is compared, never prtValue, so a mark written here is not itself
                // compared.
                prtValue.F08T_Kind = curValue.F08T_Kind == preValue.F08T_Kind && curValue.F08T_Kind != string.Empty &&
        !bSkipSame ? prtValue.F08T_Kind = strSameValue : curValue.F08T_Kind;
                prtValue.F08T_Number = curValue.F08T_Number == preValue.F08T_Number && curValue.F08T_Number != string.Empty &&
    !bSkipSame ? prtValue.F08T_Number = strSameValue : curValue.F08T_Number;
                prtValue.F08T_Use = curValue.F08T_Use == preValue.F08T_Use && curValue.F08T_Use != string.Empty &&
!bSkipSame ? prtValue.F08T_Use = strSameValue : curValue.F08T_Use;
                prtValue.F08T_Name = curValue.F08T_Name == preValue.F08T_Name && curValue.F08T_Name != string.Empty &&
!bSkipSame ? prtValue.F08T_Name = strSameValue : curValue.F08T_Name;
                prtValue.F08T_Place = curValue.F08T_Place == preValue.F08T_Place && curValue.F08T_Place != string.Empty &&
!bSkipSame ? prtValue.F08T_Place = strSameValue : curValue.F08T_Place;
                prtValue.F08T_Address = curValue.F08T_Address == preValue.F08T_Address && curValue.F08T_Address != string.Empty &&
!bSkipSame ? prtValue.F08T_Address = strSameValue : curValue.F08T_Address;
                prtValue.F08T_Reason = curValue.F08T_Reason == preValue.F08T_Reason && curValue.F08T_Reason != string.Empty &&
!bSkipSame ? prtValue.F08T_Reason = strSameValue : curValue.F08T_Reason;
            }
            // The result depends only on the fields listed in strFieldNo. A column marked above
            // affects it only if its number is also in that list.
            return bDiffValue;
        }
        /// <summary>
        /// F09T
        /// </summary>
        /// <param name="preValue"></param>
        /// <param name="curValue"></param>
        /// <param name="prtValue"></param>
        bool F09TSameValue(int EditID, F09T preValue, F09T curValue, ref F09T prtValue, string strFieldNo, bool bSkipSame)
        {
            // Same flow as the F08T version, except that a mismatch is recorded in the flat
            // miniTotal1 list, not in per-column entries.
            bool bDiffValue = false;
            string strSameValue = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                strSameValue = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                strSameValue = "   〃   ";
            }
            // The field list is parsed again on every call, and every entry must be a valid
            // integer.
            string[] fieldList = strFieldNo.Split(',');
            for (int nIndex = 0; nIndex < fieldList.Length; nIndex++)
            {
                if (curValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex]), bR60301Format) !=
                (preValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex]), bR60301Format)))
                {
                    bDiffValue = true;
                    // One zero is appended to miniTotal1 per differing field, so a row where three
                    // listed fields change adds three entries.
                    miniTotal1.Add(0);
                }
            }
            // With option 0 the whole current record is handed back and the mark is never used.
            if (prtParam.nSameLineOPT == 0)
            {
                prtValue = curValue;
            }
            else
            {
                // The five columns are checked one by one, so one column can show the mark while
                // the next prints in full.
                prtValue.F09T_Number = curValue.F09T_Number == preValue.F09T_Number && curValue.F09T_Number != string.Empty &&
                        !bSkipSame ? prtValue.F09T_Number = strSameValue : curValue.F09T_Number;
                prtValue.F09T_Bank = curValue.F09T_Bank == preValue.F09T_Bank && curValue.F09T_Bank != string.Empty &&
    !bSkipSame ? prtValue.F09T_Bank = strSameValue : curValue.F09T_Bank;
                prtValue.F09T_Branch = curValue.F09T_Branch == preValue.F09T_Branch && curValue.F09T_Branch != string.Empty &&
    !bSkipSame ? prtValue.F09T_Branch = strSameValue : curValue.F09T_Branch;
                prtValue.F09T_Drawer = curValue.F09T_Drawer == preValue.F09T_Drawer && curValue.F09T_Drawer != string.Empty &&
    !bSkipSame ? prtValue.F09T_Drawer = strSameValue : curValue.F09T_Drawer;
                prtValue.F09T_Tekiyo = curValue.F09T_Tekiyo == preValue.F09T_Tekiyo && curValue.F09T_Tekiyo != string.Empty &&
    !bSkipSame ? prtValue.F09T_Tekiyo = strSameValue : curValue.F09T_Tekiyo;
            }
            return bDiffValue;
        }
        /// <summary>
        /// F10T
        /// </summary>
        /// <param name="preValue"></param>
        /// <param name="curValue"></param>
        /// <param name="prtValue"></param>
        bool F10TSameValue(int EditID, F10T preValue, F10T curValue, ref F10T prtValue, string strFieldNo, bool bSkipSame)
        {
            // Same comparison and marking rules as the F09T version, applied to this record's
            // columns.
            bool bDiffValue = false;
            string strSameValue = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                strSameValue = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                strSameValue = "   〃   ";
            }
            string[] fieldList = strFieldNo.Split(',');
            for (int nIndex = 0; nIndex < fieldList.Length; nIndex++)
            {
                // Comparison uses bR60301Format, like the F08T and F09T versions.
                if (curValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex]), bR60301Format) !=
                (preValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex]), bR60301Format)))
                {
                    bDiffValue = true;
                    // Each differing field appends one zero to miniTotal1; no key counter is used
                    // here.
                    miniTotal1.Add(0);
                }
            }
            if (prtParam.nSameLineOPT == 0)
            {
                prtValue = curValue;
            }
            else
            {
                // Kind, Number, Name, Address and Tekiyo each get the mark only when they are
                // non-empty, equal to the previous record, and bSkipSame is false.
                prtValue.F10T_Kind = curValue.F10T_Kind == preValue.F10T_Kind && curValue.F10T_Kind != string.Empty &&
                !bSkipSame ? prtValue.F10T_Kind = strSameValue : curValue.F10T_Kind;
                prtValue.F10T_Number = curValue.F10T_Number == preValue.F10T_Number && curValue.F10T_Number != string.Empty &&
                        !bSkipSame ? prtValue.F10T_Number = strSameValue : curValue.F10T_Number;
                prtValue.F10T_Name = curValue.F10T_Name == preValue.F10T_Name && curValue.F10T_Name != string.Empty &&
!bSkipSame ? prtValue.F10T_Name = strSameValue : curValue.F10T_Name;
                prtValue.F10T_Address = curValue.F10T_Address == preValue.F10T_Address && curValue.F10T_Address != string.Empty &&
!bSkipSame ? prtValue.F10T_Address = strSameValue : curValue.F10T_Address;
                prtValue.F10T_Tekiyo = curValue.F10T_Tekiyo == preValue.F10T_Tekiyo && curValue.F10T_Tekiyo != string.Empty &&
!bSkipSame ? prtValue.F10T_Tekiyo = strSameValue : curValue.F10T_Tekiyo;
            }
            return bDiffValue;
        }
        /// <summary>
        /// F11T
        /// </summary>
        /// <param name="preValue"></param>
        /// <param name="curValue"></param>
        /// <param name="prtValue"></param>
        bool F11TSameValue(int EditID, F11T preValue, F11T curValue, ref F11T prtValue, string strFieldNo, bool bSkipSame)
        {
            // Same pattern as the F10T version, with six columns marked instead of five.
            bool bDiffValue = false;
            string strSameValue = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                strSameValue = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                strSameValue = "   〃   ";
            }
            string[] fieldList = strFieldNo.Split(',');
            for (int nIndex = 0; nIndex < fieldList.Length; nIndex++)
            {
                if (curValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex]), bR60301Format) !=
                (preValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex]), bR60301Format)))
                {
                    bDiffValue = true;
                    // Mismatches again go to miniTotal1, one zero per differing listed field.
                    miniTotal1.Add(0);
                }
            }
            if (prtParam.nSameLineOPT == 0)
            {
                prtValue = curValue;
            }
            else
            {
                // Kind and Number follow the shared rule: the mark replaces a repeated non-empty
                // value unless bSkipSame is set.
                prtValue.F11T_Kind = curValue.F11T_Kind == preValue.F11T_Kind && curValue.F11T_Kind != string.Empty &&
                        !bSkipSame ? prtValue.F11T_Kind = strSameValue : curValue.F11T_Kind;
                prtValue.F11T_Number = curValue.F11T_Number == preValue.F11T_Number && curValue.F11T_Number != string.Empty &&
                        !bSkipSame ? prtValue.F11T_Number = strSameValue : curValue.F11T_Number;
                prtValue.F11T_Name = curValue.F11T_Name == preValue.F11T_Name && curValue.F11T_Name != string.Empty &&
!bSkipSame ? prtValue.F11T_Name = strSameValue : curValue.F11T_Name;
                prtValue.F11T_Address = curValue.F11T_Address == preValue.F11T_Address && curValue.F11T_Address != string.Empty &&
!bSkipSame ? prtValue.F11T_Address = strSameValue : curValue.F11T_Address;
                prtValue.F11T_Relate = curValue.F11T_Relate == preValue.F11T_Relate && curValue.F11T_Relate != string.Empty &&
!bSkipSame ? prtValue.F11T_Relate = strSameValue : curValue.F11T_Relate;
                // Deal is the last column handled. Anything not assigned here keeps whatever
                // prtValue already held.
                prtValue.F11T_Deal = curValue.F11T_Deal == preValue.F11T_Deal && curValue.F11T_Deal != string.Empty &&
!bSkipSame ? prtValue.F11T_Deal = strSameValue : curValue.F11T_Deal;
            }
            return bDiffValue;
        }
        /// <summary>
        /// F12T
        /// </summary>
        /// <param name="preValue"></param>
        /// <param name="curValue"></param>
        /// <param name="prtValue"></param>
        bool F12TSameValue(int EditID, F12T preValue, F12T curValue, ref F12T prtValue, string strFieldNo, bool bSkipSame)
        {
            // Handles a record with a numeric date column as well as a text column, so the two are
            // marked in different ways.
            bool bDiffValue = false;
            string strSameValue = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                strSameValue = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                strSameValue = "   〃   ";
            }
            string[] fieldList = strFieldNo.Split(',');
            for (int nIndex = 0; nIndex < fieldList.Length; nIndex++)
            {
                // Unlike most versions here, this comparison calls GetValueByIFMTNo without the
                // bR60301Format flag.
                if (curValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex])) !=
                (preValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex]))))
                {
                    bDiffValue = true;
                    // Each differing field appends one zero to miniTotal1.
                    miniTotal1.Add(0);
                }
            }

            if (prtParam.nSameLineOPT == 0)
            {
                prtValue = curValue;
            }
            else
            {
                if (nType != ETypePrint.ETypeExcel || nType == ETypePrint.ETypeExcel)
                {
                    // The date is numeric, so it cannot hold the text mark. A repeated non-zero
                    // date becomes code 1 when the option is 1 and code 2 otherwise. A changed
                    // date, a zero date or bSkipSame keeps the real value. Example: equal non-zero
                    // dates with option 2 store 2.
                    prtValue.F12T_Date = curValue.F12T_Date != preValue.F12T_Date || curValue.F12T_Date == 0 || bSkipSame
                    ? curValue.F12T_Date : prtValue.F12T_Date = prtParam.nSameLineOPT == 1 ? 1 : 2;
                }
                // Kind uses the usual text rule, with the mark taken from strSameValue.
                prtValue.F12T_Kind = curValue.F12T_Kind == preValue.F12T_Kind && curValue.F12T_Kind != string.Empty &&
        !bSkipSame ? prtValue.F12T_Kind = strSameValue : curValue.F12T_Kind;
            }
            return bDiffValue;
        }
        /// <summary>
        /// F18T
        /// </summary>
        /// <param name="preValue"></param>
        /// <param name="curValue"></param>
        /// <param name="prtValue"></param>
        bool F18TSameValue(int EditID, F18T preValue, F18T curValue, ref F18T prtValue, string strFieldNo, bool bSkipSame)
        {
            // Same pattern as the F11T version for a record of five text columns.
            bool bDiffValue = false;
            string strSameValue = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                strSameValue = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                strSameValue = "   〃   ";

            }
            string[] fieldList = strFieldNo.Split(',');
            for (int nIndex = 0; nIndex < fieldList.Length; nIndex++)
            {
                if (curValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex]), bR60301Format) !=
                (preValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex]), bR60301Format)))
                {
                    bDiffValue = true;
                    // One zero per differing listed field is appended to miniTotal1.
                    miniTotal1.Add(0);
                }
            }

            if (prtParam.nSameLineOPT == 0)
            {
                prtValue = curValue;
            }
            else
            {

                // Name, Number, Address, Deal and Tekiyo are each compared on their own with
                // preValue.
                prtValue.F18T_Name = curValue.F18T_Name == preValue.F18T_Name && curValue.F18T_Name != string.Empty &&
!bSkipSame ? prtValue.F18T_Name = strSameValue : curValue.F18T_Name;
                prtValue.F18T_Number = curValue.F18T_Number == preValue.F18T_Number && curValue.F18T_Number != string.Empty &&
!bSkipSame ? prtValue.F18T_Number = strSameValue : curValue.F18T_Number;
                prtValue.F18T_Address = curValue.F18T_Address == preValue.F18T_Address && curValue.F18T_Address != string.Empty &&
                !bSkipSame ? prtValue.F18T_Address = strSameValue : curValue.F18T_Address;
                prtValue.F18T_Deal = curValue.F18T_Deal == preValue.F18T_Deal && curValue.F18T_Deal != string.Empty &&
!bSkipSame ? prtValue.F18T_Deal = strSameValue : curValue.F18T_Deal;
                prtValue.F18T_Tekiyo = curValue.F18T_Tekiyo == preValue.F18T_Tekiyo && curValue.F18T_Tekiyo != string.Empty &&
!bSkipSame ? prtValue.F18T_Tekiyo = strSameValue : curValue.F18T_Tekiyo;
            }
            return bDiffValue;
        }
        /// <summary>
        /// F13T
        /// </summary>
        /// <param name="preValue"></param>
        /// <param name="curValue"></param>
        /// <param name="prtValue"></param>
        bool F13TSameValue(int EditID, F13T preValue, F13T curValue, ref F13T prtValue, string strFieldNo, bool bSkipSame)
        {
            // Like the F08T version, this one records mismatches as per-money-column entries keyed
            // by nKeyDictMiniTotal, not in miniTotal1.
            bool bDiffValue = false;
            string strSameValue = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                strSameValue = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                strSameValue = "   〃   ";

            }
            string[] fieldList = strFieldNo.Split(',');
            for (int nIndex = 0; nIndex < fieldList.Length; nIndex++)
            {
                // Reads fields without the bR60301Format flag, unlike the F08T and F14T versions,
                // which share the keyed bookkeeping.
                if (curValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex])) !=
                (preValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex]))))
                {
                    bDiffValue = true;
                    // Each differing field adds a zero under the current key to one miniTotal
                    // collection per money column from GetListIndexMoney(nEditID).
                    int nMiniTotalIndex = 0;
                    //ミニ計を使うかどうか
                    foreach (var item in UchiwakeData_BLL.GetListIndexMoney(nEditID))
                    {
                        miniTotal[nMiniTotalIndex].Add(nKeyDictMiniTotal, 0);
                        ++nMiniTotalIndex;
                    }
                    // Advancing the key after each mismatch keeps later entries from reusing it.
                    nKeyDictMiniTotal++;
                }
            }
            if (prtParam.nSameLineOPT == 0)
            {
                prtValue = curValue;
            }
            else
            {

                // Name, Address, Relate, Reason and Tanpo are each replaced by the mark only for a
                // non-empty repeat when bSkipSame is false.
                prtValue.F13T_Name = curValue.F13T_Name == preValue.F13T_Name && curValue.F13T_Name != string.Empty &&
        !bSkipSame ? prtValue.F13T_Name = strSameValue : curValue.F13T_Name;
                prtValue.F13T_Address = curValue.F13T_Address == preValue.F13T_Address && curValue.F13T_Address != string.Empty &&
        !bSkipSame ? prtValue.F13T_Address = strSameValue : curValue.F13T_Address;
                prtValue.F13T_Relate = curValue.F13T_Relate == preValue.F13T_Relate && curValue.F13T_Relate != string.Empty &&
        !bSkipSame ? prtValue.F13T_Relate = strSameValue : curValue.F13T_Relate;
                prtValue.F13T_Reason = curValue.F13T_Reason == preValue.F13T_Reason && curValue.F13T_Reason != string.Empty &&
        !bSkipSame ? prtValue.F13T_Reason = strSameValue : curValue.F13T_Reason;
                prtValue.F13T_Tanpo = curValue.F13T_Tanpo == preValue.F13T_Tanpo && curValue.F13T_Tanpo != string.Empty &&
        !bSkipSame ? prtValue.F13T_Tanpo = strSameValue : curValue.F13T_Tanpo;
            }
            return bDiffValue;
        }
        /// <summary>
        /// F14T
        /// </summary>
        /// <param name="preValue"></param>
        /// <param name="curValue"></param>
        /// <param name="prtValue"></param>
        bool F14TSameValue(int EditID, F14T preValue, F14T curValue, ref F14T prtValue, string strFieldNo, bool bSkipSame)
        {
            // Same as the F08T version, including bR60301Format and the keyed miniTotal entries,
            // with six text columns.
            bool bDiffValue = false;
            string strSameValue = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                strSameValue = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                strSameValue = "   〃   ";

            }
            string[] fieldList = strFieldNo.Split(',');
            for (int nIndex = 0; nIndex < fieldList.Length; nIndex++)
            {
                if (curValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex]), bR60301Format) !=
                (preValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex]), bR60301Format)))
                {
                    bDiffValue = true;
                    int nMiniTotalIndex = 0;
                    //ミニ計を使うかどうか
                    foreach (var item in UchiwakeData_BLL.GetListIndexMoney(nEditID))
                    {
                        // One zero per money column is added under nKeyDictMiniTotal for each
                        // differing field; the key advances after each one.
                        miniTotal[nMiniTotalIndex].Add(nKeyDictMiniTotal, 0);
                        ++nMiniTotalIndex;
                    }
                    nKeyDictMiniTotal++;
                }
            }
            // Option 0 returns the current record unchanged through the ref parameter.
            if (prtParam.nSameLineOPT == 0)
            {
                prtValue = curValue;
            }
            else
            {
                // All six columns are marked independently, so a row can mix marks and full
                // values.
                prtValue.F14T_Kind = curValue.F14T_Kind == preValue.F14T_Kind && curValue.F14T_Kind != string.Empty &&
        !bSkipSame ? prtValue.F14T_Kind = strSameValue : curValue.F14T_Kind;
                prtValue.F14T_Number = curValue.F14T_Number == preValue.F14T_Number && curValue.F14T_Number != string.Empty &&
        !bSkipSame ? prtValue.F14T_Number = strSameValue : curValue.F14T_Number;
                prtValue.F14T_Place = curValue.F14T_Place == preValue.F14T_Place && curValue.F14T_Place != string.Empty &&
        !bSkipSame ? prtValue.F14T_Place = strSameValue : curValue.F14T_Place;
                prtValue.F14T_Item = curValue.F14T_Item == preValue.F14T_Item && curValue.F14T_Item != string.Empty &&
        !bSkipSame ? prtValue.F14T_Item = strSameValue : curValue.F14T_Item;
                prtValue.F14T_Name = curValue.F14T_Name == preValue.F14T_Name && curValue.F14T_Name != string.Empty &&
        !bSkipSame ? prtValue.F14T_Name = strSameValue : curValue.F14T_Name;
                prtValue.F14T_Address = curValue.F14T_Address == preValue.F14T_Address && curValue.F14T_Address != string.Empty &&
        !bSkipSame ? prtValue.F14T_Address = strSameValue : curValue.F14T_Address;
            }
            return bDiffValue;
        }
        /// <summary>
        /// F15T
        /// </summary>
        /// <param name="preValue"></param>
        /// <param name="curValue"></param>
        /// <param name="prtValue"></param>
        bool F15TSameValue(int EditID, F15T preValue, F15T curValue, ref F15T prtValue, string strFieldNo, bool bSkipSame)
        {
            // Same keyed mini-total pattern as the F13T version, with seven text columns.
            bool bDiffValue = false;
            string strSameValue = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                strSameValue = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                strSameValue = "   〃   ";

            }
            string[] fieldList = strFieldNo.Split(',');
            for (int nIndex = 0; nIndex < fieldList.Length; nIndex++)
            {
                // Comparison omits the bR60301Format flag, so fields are read in their default
                // format.
                if (curValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex])) !=
                (preValue.GetValueByIFMTNo<string>(int.Parse(fieldList[nIndex]))))
                {
                    bDiffValue = true;
                    int nMiniTotalIndex = 0;
                    //ミニ計を使うかどうか
                    foreach (var item in UchiwakeData_BLL.GetListIndexMoney(nEditID))
                    {
                        // Each mismatch adds a zero entry per money column under the current key,
                        // and then the key advances.
                        miniTotal[nMiniTotalIndex].Add(nKeyDictMiniTotal, 0);
                        ++nMiniTotalIndex;
                    }
                    nKeyDictMiniTotal++;
                }
            }
            if (prtParam.nSameLineOPT == 0)
            {
                prtValue = curValue;
            }
            else
            {
                // Name through Tekiyo each get the mark only when they repeat a non-empty previous
                // value and bSkipSame is false; otherwise the current text is copied.
                prtValue.F15T_Name = curValue.F15T_Name == preValue.F15T_Name && curValue.F15T_Name != string.Empty &&
        !bSkipSame ? prtValue.F15T_Name = strSameValue : curValue.F15T_Name;
                prtValue.F15T_Address = curValue.F15T_Address == preValue.F15T_Address && curValue.F15T_Address != string.Empty &&
        !bSkipSame ? prtValue.F15T_Address = strSameValue : curValue.F15T_Address;
                prtValue.F15T_Chief = curValue.F15T_Chief == preValue.F15T_Chief && curValue.F15T_Chief != string.Empty &&
        !bSkipSame ? prtValue.F15T_Chief = strSameValue : curValue.F15T_Chief;
                prtValue.F15T_Relate = curValue.F15T_Relate == preValue.F15T_Relate && curValue.F15T_Relate != string.Empty &&
        !bSkipSame ? prtValue.F15T_Relate = strSameValue : curValue.F15T_Relate;
                prtValue.F15T_Job = curValue.F15T_Job == preValue.F15T_Job && curValue.F15T_Job != string.Empty &&
        !bSkipSame ? prtValue.F15T_Job = strSameValue : curValue.F15T_Job;
                prtValue.F15T_TaxOffice = curValue.F15T_TaxOffice == preValue.F15T_TaxOffice && curValue.F15T_TaxOffice != string.Empty &&
        !bSkipSame ? prtValue.F15T_TaxOffice = strSameValue : curValue.F15T_TaxOffice;
                prtValue.F15T_Tekiyo = curValue.F15T_Tekiyo == preValue.F15T_Tekiyo && curValue.F15T_Tekiyo != string.Empty &&
        !bSkipSame ? prtValue.F15T_Tekiyo = strSameValue : curValue.F15T_Tekiyo;
            }
            // Returns true when at least one listed field differed; the caller receives the filled
            // print record through prtValue.
            return bDiffValue;
        }

        #endregion
    }
}
