/*
 * Formats the display and print strings of form layout items and classifies those items by module,
 * item type and revision number. FormatPrintUnitPer builds a percent and reduced-rate suffix, and
 * FormatPrintUnitCommon trims that many positions from the front of the split numeric pattern,
 * appends the suffix and pads the front with 'Z' so the width stays the same. GetModuleType maps
 * an item's exact runtime type to a FormatType, which IsKiji, IsComment and IsZeiUchiwake combine
 * with the header type and a revision number; GetRowCount then turns the result into a row count.
 * The nested TitleRecord classes derive a branch number from the item's order (and kind or
 * revision) and look it up in the controller's TitleRecordData, and Mitsumori also gates rows on
 * paper settings. ItemName builds item names from revision ranges, labels in BaseSettingsData and
 * enum-name fallbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.Kon.Client;
using TORMETO.Kon.Common;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// アイテムのツール的メソッドを定義する静的クラス
    /// </summary>
    static partial class ItemTools
    {
        #region Methods(5)

        /// <summary>
        /// 文字列で渡された税金額単位を指定された少数桁数で出力した文字列を取得します
        /// </summary>
        /// <param name="target">文字列</param>
        /// <param name="decimalDigit">少数桁数</param>
        /// <returns></returns>
        private static string FormatPrintUnitPer(string target, int printCondition1, int printCondition3, int decimalDigit, string keigenZeiritsuMark)
        {
            // The suffix starts empty, so a printCondition1 other than 1 or 2 adds no percent
            // sign; 1 selects the full-width sign and 2 the half-width one.
            string suffix = string.Empty;
            if (printCondition1 == 1)
                suffix = "％";
            else if (printCondition1 == 2)
                suffix = "%";

            // A printCondition3 of 1 appends the reduced-rate mark after any percent sign, so with
            // printCondition1 at 0 the suffix can be the mark alone.
            if (printCondition3 == 1)
                suffix += keigenZeiritsuMark;

            // ％の記号は出力しない場合
            if (string.IsNullOrEmpty(suffix))
                return target;

            // isTax is passed as true and also reaches SplitFormatIntAndDecimal; in
            // FormatPrintUnitCommon the tax and non-tax trimming branches compute the same counts.
            return FormatPrintUnitCommon(target, suffix, decimalDigit, true);
        }

        /// <summary>
        /// 文字列で渡された数量単位を指定された少数桁数で出力した文字列を取得します
        /// </summary>
        /// <param name="target">文字列</param>
        /// <param name="decimalDigit">少数桁数</param>
        /// <returns></returns>
        /// <remarks>
        /// 商品数量も追加する場合は、元のIntelliTreeの税額単位のメソッドも変えます
        /// </remarks>
        private static string FormatPrintUnitCommon(string target, string suffix, int decimalDigit, bool isTax)
        {
            // A null suffix throws. An empty suffix is allowed here and makes the method return an
            // empty string a few lines below, because its measured length is 0.
            if (suffix == null)
            {
                // This is the only exception the method raises itself; null or empty targets are
                // handled by returning early instead.
                throw new TormetoArgumentException();
            }
            // 半角、全角が混じっている場合でも文字位置がずれないよう、
            // 各桁の文字を調べっぴょってる
            int simboledLength = StringTool.GetStringLength(suffix);
            // 記号のみの場合は出力しない（簡潔に見えるから）支持臨時作成01
            if (target == null ||
                target.Length == 0 ||
                simboledLength == 0)
                return string.Empty;
            // 記号の長さより数字部分の方が短い場合もスキップ支持臨時作成01
            if (target.Length <= simboledLength)
                return target;
            //小数点の有無
            bool isExistPoint = target.Contains(".");
            // SplitFormatIntAndDecimal receives the digit count and isTax and must return at least
            // two elements: index 0 is the part before the point and index 1 the part after it,
            // possibly empty.
            string[] temp = SplitFormatIntAndDecimal(target, decimalDigit, isTax);
            //少数点以上
            string downInt = temp[0];
            //少数点以下
            string downDec = temp[1];
            // 少数点以上の削る長さ
            int downIntCnt = 0;
            // 少数点以下の削る長さ
            int downDecCnt = 0;
            // 記号の長さだけ、小数点以上、以下から削ることにします
            // （少数点以下の長さが短ければ減らす）
            if (isTax)
            {
                // Trimming rule: take as many leading positions from the integer part as the
                // suffix occupies, but if the integer part is not longer than that, leave its last
                // character. Example: with a suffix length of 2, an integer part of length 5 gives
                // downIntCnt 2, and one of length 2 gives downIntCnt 1.
                if (downInt.Length > simboledLength)
                    downIntCnt = simboledLength;
                else
                    downIntCnt = downInt.Length - 1;
                // This only runs when the integer part could not give up the whole suffix length;
                // otherwise the decimal part is kept intact.
                if (downIntCnt < simboledLength)
                {
                    // The positions that the integer part could not give are taken from the front
                    // of the decimal part. Continuing the example: integer length 2 and suffix
                    // length 2 give downDecCnt 1.
                    downDecCnt = simboledLength - downIntCnt;
                    // The cap keeps Remove within range. With an empty decimal part downDecCnt
                    // becomes 0, and the rebuilt string comes out shorter, which the 'Z' padding
                    // below makes up.
                    if (downDecCnt > downDec.Length)
                        downDecCnt = downDec.Length;
                }
            }
            else
            {
                // The non-tax branch currently repeats the tax branch's counts exactly, so a
                // change meant for one mode must be made in its own branch.
                if (downInt.Length > simboledLength)
                    downIntCnt = simboledLength;
                else
                    downIntCnt = downInt.Length - 1;
                if (downIntCnt < simboledLength)
                {
                    downDecCnt = simboledLength - downIntCnt;
                    if (downDecCnt > downDec.Length)
                        downDecCnt = downDec.Length;
                }
            }
            // 該当部分の文字列を削除
            if (downIntCnt > 0 && downInt.Length > 0)
                downInt = downInt.Remove(0, downIntCnt);
            // Both removals cut from the front of each part, so the trailing positions of the
            // pattern, where the value ends, stay in place and the suffix takes over the width
            // that was freed.
            if (downDecCnt > 0 && downDec.Length > 0)
                downDec = downDec.Remove(0, downDecCnt);
            // 記号をつなげる
            StringBuilder str = new StringBuilder(downInt);
            // The point is restored only when the target had one and decimal positions remain.
            // Example: integer part of length 1 (downIntCnt 0), decimal part "99" and suffix
            // length 2 remove both decimals, so the point is dropped as well.
            if (isExistPoint && downDec.Length > 0)
                str.Append(".");
            // downDec may be empty here; appending it then changes nothing.
            str.Append(downDec);
            // The suffix always goes after all digits and the optional point.
            str.Append(suffix);
            // "Z"で空白をうずめる
            int stringLength = StringTool.GetStringLength(str.ToString());
            // Both widths are measured with StringTool.GetStringLength, so the padding count is in
            // the same units used for the suffix length above, not in raw char counts.
            int targetLength = StringTool.GetStringLength(target);
            // Only a shorter result is padded; a result at or above the target's width is returned
            // without change.
            if (stringLength < targetLength)
            {
                // Example: a target of width 8 and a rebuilt string of width 7 give one 'Z'
                // inserted at the front, so the widths match again.
                int cnt = targetLength - stringLength;
                str.Insert(0, new string('Z', cnt));
            }
            // 先頭が記号だった場合は、次の文字で置き換える
            if (str[0] == ',' || str[0] == '.')
            {
                // A separator left at the front after trimming is dropped. Example: an integer
                // part "ZZ,ZZ9" with suffix length 2 becomes ",ZZ9"; removing the comma and
                // doubling the next character gives "ZZZ9", so the length is kept and no comma or
                // point leads the pattern.
                str.Remove(0, 1);
                // This reads str[0] after the removal, so the string must still have at least one
                // character at this point; the copied character takes the removed separator's
                // place.
                str.Insert(0, str[0]);
            }
            return str.ToString();
        }

        /// <summary>
        /// アイテムの見出し等の表示文字列をフォーマットに従ってフォーマットします。
        /// </summary>
        /// <param name="target"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        internal static string FormatCode(string target, int index)
        {
            //対象文字列がない場合です。
            if (target == null || target.Length == 0)
            {
                return string.Empty;
            }
            // 2文字未満ならフォーマットの必要はないです。
            if (target.Length < 2 || index == 0)
            {
                // Targets of length 1, and any target with index 0, are returned without brackets
                // or trimming.
                return target;
            }
            // 挿入
            string tgtStr = string.Empty;
            // Indexes 1, 2 and 3 select a two-character bracket pair. The trimmed target is later
            // inserted at position 1, which is between the two brackets.
            if (index == 1)
            {
                tgtStr = "()";
            }
            else if (index == 2)
            {
                tgtStr = "[]";
            }
            else if (index == 3)
            {
                tgtStr = "<>";
            }
            //先頭2文字を取り除く
            target = target.Remove(0, 2);
            //フォーマットされているにもかかわらず先頭にコンマだけ挿入される場合があるので取り除く
            if (target.StartsWith(","))
            {
                // A leading comma left after the trim is replaced by 'Z' instead of being removed,
                // so the length is still kept. Example: "ZZ,ZZ9" with index 2 becomes ",ZZ9", then
                // "ZZZ9", then "[ZZZ9]".
                target = target.Remove(0, 1);
                target = target.Insert(0, "Z");
            }
            // Example: "ZZ9,999" with index 1 loses "ZZ" to become "9,999" and is returned as
            // "(9,999)", which is 7 characters long like the input.
            return tgtStr.Insert(1, target); 
        }

        /// <summary>
        /// 指定アイテムが摘要項目かどうかを返す
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        internal static bool IsKiji(FormatItemTextBase item)
        {
            // 出力モジュール種別を取得
            FormatType module = GetModuleType(item);
            // ReportModuleRevision取得
            int rev = item.GetItemRevNo();

            // The cast is evaluated only after module has matched HR400, and GetModuleType returns
            // HR400 only for the exact type FormatItemTextOkuri, so the cast cannot fail. Only a
            // header item with revision 44 counts.
            if (module == FormatType.HR400 &&
                ((TORMETO.Kon.Client.Format.HR400.FormatItemTextOkuri)item).ItemType == TORMETO.Kon.Client.Format.HR400.OkuriItemType.Header &&
                rev == 44)
            {
                // This result makes GetRowCount reserve PrintCondition1 plus one rows.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 指定アイテムがコメント項目かどうかを返す
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        internal static bool IsComment(FormatItemTextBase item)
        {
            // 出力モジュール種別を取得
            FormatType module = GetModuleType(item);
            // ReportModuleRevision取得
            int rev = item.GetItemRevNo();

            // This is the same pattern as IsKiji: the cast runs only for HR300 items, and only a
            // header item with revision 41 qualifies.
            if (module == FormatType.HR300 &&
                ((TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori)item).ItemType == TORMETO.Kon.Client.Format.HR300.MitsumoriItemType.Header &&
                rev == 41)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true for header items whose revision matches a number set per module: HR100 90,
        /// HR200 33 or 34, HR300 43, HR500 51, SR100 46, and SR200 27 or 28. HR400, C1B00 and None
        /// items never match. Each cast runs only inside the branch where GetModuleType has already
        /// confirmed that exact type.
        /// </summary>
        internal static bool IsZeiUchiwake(FormatItemTextBase item)
        {
            // 出力モジュール種別を取得
            FormatType module = GetModuleType(item);
            // ReportModuleRevision取得
            int rev = item.GetItemRevNo();

            if (module == FormatType.HR100)
            {
                TORMETO.Kon.Client.Format.HR100.FormatItemTextNouhin nouhin =
                    ((TORMETO.Kon.Client.Format.HR100.FormatItemTextNouhin)item);
                if (nouhin.ItemType == TORMETO.Kon.Client.Format.HR100.NouhinItemType.Header &&
                rev == 90)
                {
                    return true;
                }
            }
            else if (module == FormatType.HR200)
            {
                TORMETO.Kon.Client.Format.HR200.FormatItemTextSeikyu seikyu =
                    ((TORMETO.Kon.Client.Format.HR200.FormatItemTextSeikyu)item);
                // HR200 accepts two revision numbers; SR200 below does the same with its own pair.
                if (seikyu.ItemType == TORMETO.Kon.Client.Format.HR200.SeikyuItemType.Header &&
                    (rev == 33 || rev == 34))
                {
                    return true;
                }
            }
            else if (module == FormatType.HR300)
            {
                TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori mitsumori =
                    ((TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori)item);
                if (mitsumori.ItemType == TORMETO.Kon.Client.Format.HR300.MitsumoriItemType.Header &&
                    rev == 43)
                {
                    return true;
                }
            }
            else if (module == FormatType.HR500)
            {
                TORMETO.Kon.Client.Format.HR500.FormatItemTextJutyu jutyu =
                    ((TORMETO.Kon.Client.Format.HR500.FormatItemTextJutyu)item);
                if (jutyu.ItemType == TORMETO.Kon.Client.Format.HR500.JutyuItemType.Header &&
                    rev == 51)
                {
                    return true;
                }
            }
            else if (module == FormatType.SR100)
            {
                TORMETO.Kon.Client.Format.SR100.FormatItemTextTyumon tyumon =
                    ((TORMETO.Kon.Client.Format.SR100.FormatItemTextTyumon)item);
                if (tyumon.ItemType == TORMETO.Kon.Client.Format.SR100.TyumonItemType.Header &&
                    rev == 46)
                {
                    return true;
                }
            }
            else if (module == FormatType.SR200)
            {
                TORMETO.Kon.Client.Format.SR200.FormatItemTextShiharai shiharai =
                    ((TORMETO.Kon.Client.Format.SR200.FormatItemTextShiharai)item);
                if (shiharai.ItemType == TORMETO.Kon.Client.Format.SR200.ShiharaiItemType.Header &&
                    (rev == 27 || rev == 28))
                {
                    return true;
                }
            }
            // Non-header items, unlisted revisions and modules without a branch all end here.
            return false;
        }

        /// <summary>
        /// アイテムが占める行数を取得する
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        internal static int GetRowCount(FormatItemTextBase item)
        {
            // Every item that is not one of the three special kinds takes a single row.
            int result = 1;
            // The checks run in this order. Their module and revision combinations do not overlap
            // (HR400 with 44, HR300 with 41, and HR300 with 43 or other modules), so at most one
            // applies. Example: a kiji item with PrintCondition1 of 3 takes 4 rows.
            if (IsKiji(item))
            {
                // 摘要アイテム
                // +1行分は、登録の番号アイテム用
                result = item.PrintCondition1 + 1;
            }
            else if (IsComment(item))
            {
                // コメントアイテム
                result = item.PrintCondition1;
            }
            else if (IsZeiUchiwake(item))
            {
                // 税内訳アイテム
                result = item.PrintCondition1;
            }
            return result;
        }

        /// <summary>
        /// The runtime type is compared with ==, so a subclass of any listed type maps to None, and
        /// a null textItem throws on GetType. The casts in IsKiji, IsComment and IsZeiUchiwake rely
        /// on this exact-type mapping.
        /// </summary>
        internal static FormatType GetModuleType(FormatItemTextBase textItem)
        {
            Type type = textItem.GetType();
            if (type == typeof(TORMETO.Kon.Client.Format.HR100.FormatItemTextNouhin))
            {
                return FormatType.HR100;
            }
            if (type == typeof(TORMETO.Kon.Client.Format.HR200.FormatItemTextSeikyu))
            {
                return FormatType.HR200;
            }
            if (type == typeof(TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori))
            {
                return FormatType.HR300;
            }
            if (type == typeof(TORMETO.Kon.Client.Format.HR400.FormatItemTextOkuri))
            {
                return FormatType.HR400;
            }
            if (type == typeof(TORMETO.Kon.Client.Format.HR500.FormatItemTextJutyu))
            {
                return FormatType.HR500;
            }
            if (type == typeof(TORMETO.Kon.Client.Format.SR100.FormatItemTextTyumon))
            {
                return FormatType.SR100;
            }
            if (type == typeof(TORMETO.Kon.Client.Format.SR200.FormatItemTextShiharai))
            {
                return FormatType.SR200;
            }
            if (type == typeof(TORMETO.Kon.Client.Format.C1B00.FormatItemTextBarCode))
            {
                return FormatType.C1B00;
            }
            // Any type not listed, including a plain FormatItemTextBase subclass, gives None,
            // which none of the classification methods above accept.
            return FormatType.None;
        }
        #endregion Methods

        /// <summary>
        /// タイトル項目のレコード取得用クラス
        /// </summary>
        /// <remarks>本来はリビジョンでやりたかったが・・・</remarks>
        internal class TitleRecord
        {
            // Nested Classes (4) 

            /// <summary>
            /// 見積書
            /// </summary>
            internal class Mitsumori
            {
                #region Methods(6)

                // Internal Methods (6) 

                /// <summary>
                /// 枝番の取得
                /// </summary>
                /// <param name="order"></param>
                /// <param name="recordKind"></param>
                /// <returns></returns>
                internal static int GetTitleEda(int order, HR300.TitleRecordKind recordKind)
                {
                    // Each order owns a block of ten branch numbers, and each kind takes a fixed
                    // offset from 0 to 5 within it. Example: order 3 with Total gives 20 + 4 = 24,
                    // and order 1 with Yohaku gives 0.
                    int eda = (order - 1) * 10;
                    switch (recordKind)
                    {
                        case HR300.TitleRecordKind.Yohaku:
                            eda = eda + 0;
                            break;
                        case HR300.TitleRecordKind.SubTotal:
                            eda++;
                            break;
                        case HR300.TitleRecordKind.ZeinukiTotal:
                            eda += 2;
                            break;
                        case HR300.TitleRecordKind.ShouhizeiTotal:
                            eda += 3;
                            break;
                        case HR300.TitleRecordKind.Total:
                            eda += 4;
                            break;
                        case HR300.TitleRecordKind.Zeiritsu:
                            eda += 5;
                            break;
                        default:
                            // Any other kind returns 0 at once, with no order block added.
                            return 0;
                    }
                    return eda;
                }

                /// <summary>
                /// Looks up the title record for the item's order and kind; a missing record means
                /// the row is not printed, and otherwise the kind decides which flags must also
                /// hold.
                /// </summary>
                internal static bool GetPrintTitleEnable(TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori item, HR300.TitleRecordKind recordKind)
                {
                    TitleRecordEntity entity = GetTitleRecord(item, recordKind);
                    if (entity == null)
                        return false;
                    switch (recordKind)
                    {
                        // Yohaku and SubTotal depend only on the record's Print flag.
                        case HR300.TitleRecordKind.Yohaku:
                        case HR300.TitleRecordKind.SubTotal:
                            return entity.Print;
                        // Zeiritsu needs the modified paper settings' OutputTotal to be Free,
                        // while the three totals below need SyncDetail. For any one settings
                        // value, only Zeiritsu or the three totals can be enabled, never both. The
                        // cast requires ModifiedPaperSettings to be a PageSettingsMitsumori.
                        case HR300.TitleRecordKind.Zeiritsu:
                            return (entity.Print
                                && ((HR300.PageSettingsMitsumori)item.Controller.ModifiedPaperSettings).OutputTotal ==
                                    OutputTotalType.Free);
                        case HR300.TitleRecordKind.ZeinukiTotal:
                        case HR300.TitleRecordKind.ShouhizeiTotal:
                        case HR300.TitleRecordKind.Total:
                            return (entity.Print
                                && ((HR300.PageSettingsMitsumori)item.Controller.ModifiedPaperSettings).OutputTotal ==
                                    OutputTotalType.SyncDetail);
                        default:
                            return false;
                    }
                }

                /// <summary>
                /// Uses the same record lookup as GetPrintTitleEnable but returns PrintYen
                /// directly, with no paper-settings gating; it is false when no record exists.
                /// </summary>
                internal static bool GetPrintYenEnable(TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori item, HR300.TitleRecordKind recordKind)
                {
                    TitleRecordEntity entity = GetTitleRecord(item, recordKind);
                    if (entity == null)
                        return false;
                    else
                        return entity.PrintYen;
                }

                /// <summary>
                /// Shared by both print checks, this turns the item's Order and the kind into a
                /// branch number and fetches that record from the controller's TitleRecordData.
                /// </summary>
                internal static TitleRecordEntity GetTitleRecord(TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori item, HR300.TitleRecordKind recordKind)
                {
                    int eda = GetTitleEda(item.Order, recordKind);
                    return item.Controller.TitleRecordData.GetTitleRecord(eda);
                }

                /// <summary>
                /// Counts the enabled kinds out of all six. Because of the OutputTotal gating, the
                /// count is at most 3 with Free (Yohaku, SubTotal, Zeiritsu), at most 5 with
                /// SyncDetail, and at most 2 with any other value.
                /// </summary>
                internal static int GetTotalRowCount(TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori item)
                {
                    int total = 0;
                    if (GetPrintTitleEnable(item, HR300.TitleRecordKind.Yohaku))
                        total++;
                    if (GetPrintTitleEnable(item, HR300.TitleRecordKind.SubTotal))
                        total++;
                    if (GetPrintTitleEnable(item, HR300.TitleRecordKind.Zeiritsu))
                        total++;
                    if (GetPrintTitleEnable(item, HR300.TitleRecordKind.ZeinukiTotal))
                        total++;
                    if (GetPrintTitleEnable(item, HR300.TitleRecordKind.ShouhizeiTotal))
                        total++;
                    if (GetPrintTitleEnable(item, HR300.TitleRecordKind.Total))
                        total++;
                    return total;
                }

                /// <summary>
                /// 現在の合計行の合計種別を取得します
                /// </summary>
                /// <param name="item"></param>
                /// <param name="totalRowOrder"></param>
                /// <returns></returns>
                internal static TORMETO.Kon.Client.Format.HR300.TitleRecordKind GetCurrentTotalRowType(TORMETO.Kon.Client.Format.HR300.FormatItemTextMitsumori item, int totalRowOrder)
                {
                    // The list fixes the order in which total rows appear. SyncDetail gives
                    // SubTotal, Yohaku, Zeiritsu and then the three totals; any other value gives
                    // SubTotal, Zeiritsu, Yohaku.
                    List<TORMETO.Kon.Client.Format.HR300.TitleRecordKind> list =
                        new List<TORMETO.Kon.Client.Format.HR300.TitleRecordKind>();
                    // This branch reads item.OutputMethodTotal, while GetPrintTitleEnable gates on
                    // the paper settings' OutputTotal; the two values are read separately here.
                    if (item.OutputMethodTotal == OutputTotalType.SyncDetail)
                    {
                        list.Add(TORMETO.Kon.Client.Format.HR300.TitleRecordKind.SubTotal);
                        list.Add(TORMETO.Kon.Client.Format.HR300.TitleRecordKind.Yohaku);
                        list.Add(TORMETO.Kon.Client.Format.HR300.TitleRecordKind.Zeiritsu);
                        list.Add(TORMETO.Kon.Client.Format.HR300.TitleRecordKind.ZeinukiTotal);
                        list.Add(TORMETO.Kon.Client.Format.HR300.TitleRecordKind.ShouhizeiTotal);
                        list.Add(TORMETO.Kon.Client.Format.HR300.TitleRecordKind.Total);
                    }
                    else
                    {
                        list.Add(TORMETO.Kon.Client.Format.HR300.TitleRecordKind.SubTotal);
                        list.Add(TORMETO.Kon.Client.Format.HR300.TitleRecordKind.Zeiritsu);
                        list.Add(TORMETO.Kon.Client.Format.HR300.TitleRecordKind.Yohaku);
                    }
                    int enabledRowCount = 0;
                    // Yohaku is returned when no enabled kind sits at totalRowOrder, for example
                    // when totalRowOrder is 0 or larger than the number of enabled kinds.
                    TORMETO.Kon.Client.Format.HR300.TitleRecordKind result = TORMETO.Kon.Client.Format.HR300.TitleRecordKind.Yohaku;
                    list.ForEach((total) =>
                    {
                        if (GetPrintTitleEnable(item, total))
                        {
                            // totalRowOrder is 1-based and counts enabled kinds only. Example:
                            // with the SyncDetail list and SubTotal, ZeinukiTotal and Total
                            // enabled, totalRowOrder 2 gives ZeinukiTotal.
                            if (++enabledRowCount == totalRowOrder)
                            {
                                result = total;
                                // This return only ends the current lambda call, so ForEach goes
                                // on. enabledRowCount ends at the total number of enabled kinds,
                                // and later kinds cannot match because the count has already
                                // passed totalRowOrder.
                                return;
                            }
                        }
                    });
                    // The exception is thrown only when no kind is enabled at all; an out-of-range
                    // totalRowOrder with at least one enabled row still returns the Yohaku
                    // fallback.
                    if (enabledRowCount == 0)
                    {
                        throw new Exception("見つかりませんでした");
                    }
                    return result;
                }
                #endregion Methods
            }

            /// <summary>
            /// Here the title records are keyed by the item's order alone, with one record per
            /// order and no kind.
            /// </summary>
            internal class NohinJuchuChumon
            {
                #region Methods(4)

                // Internal Methods (4) 

                /// <summary>
                /// 枝番の取得
                /// </summary>
                /// <param name="order"></param>
                /// <returns></returns>
                internal static int GetTitleEda(int order)
                {
                    int eda = 4;
                    // Blocks of nine per order, starting at 4. Example: order 1 gives 4, order 2
                    // gives 13, and order 3 gives 22.
                    return ((order - 1) * 9) + eda;
                }

                /// <summary>
                /// This is false when no record exists for the branch number; otherwise the
                /// record's Print flag is used as is, with no paper-settings condition.
                /// </summary>
                internal static bool GetPrintTitleEnable(TORMETO.Kon.Client.Format.FormatItemTextBase item)
                {
                    TitleRecordEntity entity = GetTitleRecord(item);
                    if (entity == null)
                        return false;
                    return entity.Print;
                }

                /// <summary>
                /// This returns the record's PrintYen flag, or false when no record exists.
                /// </summary>
                internal static bool GetPrintYenEnable(TORMETO.Kon.Client.Format.FormatItemTextBase item)
                {
                    TitleRecordEntity entity = GetTitleRecord(item);
                    if (entity == null)
                        return false;
                    else
                        return entity.PrintYen;
                }

                /// <summary>
                /// Accepts the base item type because only Order and Controller are used to find
                /// the record.
                /// </summary>
                internal static TitleRecordEntity GetTitleRecord(TORMETO.Kon.Client.Format.FormatItemTextBase item)
                {
                    int eda = GetTitleEda(item.Order);
                    return item.Controller.TitleRecordData.GetTitleRecord(eda);
                }
                #endregion Methods
            }

            /// <summary>
            /// Picks one of six total records per order, chosen by the item's revision number read
            /// as a ShiharaiItemDetail.
            /// </summary>
            internal class Shiharai
            {
                #region Methods(1)

                // Internal Methods (1) 

                internal static TitleRecordEntity
                    GetTitleRecord(TORMETO.Kon.Client.Format.SR200.FormatItemTextShiharai item)
                {
                    int eda = 0;

                    // The revision number is cast straight to the enum, so only the six listed
                    // members produce a lookup; any other revision returns null without touching
                    // TitleRecordData.
                    switch ((TORMETO.Kon.Client.Format.SR200.ShiharaiItemDetail)item.GetItemRevNo())
                    {
                        // Blocks of 22 per order with offsets 7 to 12. Example: order 2 with
                        // Total2 gives 10 + 22 = 32.
                        case TORMETO.Kon.Client.Format.SR200.ShiharaiItemDetail.DenpyouShouhizei:
                            eda = 7 + (item.Order - 1) * 22;
                            break;
                        case TORMETO.Kon.Client.Format.SR200.ShiharaiItemDetail.NyukaTotal:
                            eda = 8 + (item.Order - 1) * 22;
                            break;
                        case TORMETO.Kon.Client.Format.SR200.ShiharaiItemDetail.Total1:
                            eda = 9 + (item.Order - 1) * 22;
                            break;
                        case TORMETO.Kon.Client.Format.SR200.ShiharaiItemDetail.Total2:
                            eda = 10 + (item.Order - 1) * 22;
                            break;
                        case TORMETO.Kon.Client.Format.SR200.ShiharaiItemDetail.Total3:
                            eda = 11 + (item.Order - 1) * 22;
                            break;
                        case TORMETO.Kon.Client.Format.SR200.ShiharaiItemDetail.Total4:
                            eda = 12 + (item.Order - 1) * 22;
                            break;
                        default:
                            return null;
                    }
                    // Callers must allow for null, both from the default case above and from a
                    // lookup that finds nothing.
                    return item.Controller.TitleRecordData.GetTitleRecord(eda);
                }
                #endregion Methods
            }

            /// <summary>
            /// Works like Shiharai but uses the HR200 enums, with the same offsets and block size,
            /// so the same order and total kind give the same branch numbers.
            /// </summary>
            internal class Seikyu
            {
                internal static TitleRecordEntity
                    GetTitleRecord(TORMETO.Kon.Client.Format.HR200.FormatItemTextSeikyu item)
                {
                    int eda = 0;

                    switch ((TORMETO.Kon.Client.Format.HR200.SeikyuItemDetail)item.GetItemRevNo())
                    {
                        case TORMETO.Kon.Client.Format.HR200.SeikyuItemDetail.DenpyouShouhizei:
                            // Example: order 1 with DenpyouShouhizei gives 7, and order 3 with
                            // Total4 gives 12 + 44 = 56.
                            eda = 7 + (item.Order - 1) * 22;
                            break;
                        case TORMETO.Kon.Client.Format.HR200.SeikyuItemDetail.NounyuTotal:
                            eda = 8 + (item.Order - 1) * 22;
                            break;
                        case TORMETO.Kon.Client.Format.HR200.SeikyuItemDetail.Total1:
                            eda = 9 + (item.Order - 1) * 22;
                            break;
                        case TORMETO.Kon.Client.Format.HR200.SeikyuItemDetail.Total2:
                            eda = 10 + (item.Order - 1) * 22;
                            break;
                        case TORMETO.Kon.Client.Format.HR200.SeikyuItemDetail.Total3:
                            eda = 11 + (item.Order - 1) * 22;
                            break;
                        case TORMETO.Kon.Client.Format.HR200.SeikyuItemDetail.Total4:
                            eda = 12 + (item.Order - 1) * 22;
                            break;
                        default:
                            // Revisions outside the six listed members return null here.
                            return null;
                    }
                    return item.Controller.TitleRecordData.GetTitleRecord(eda);
                }
            }
        }

        /// <summary>
        /// アイテム名を取得するためのクラス
        /// </summary>
        /// <remarks>
        /// スタイルシートですが、言語リソースにリソースをもっていないので、固定文章です。
        /// </remarks>
        private partial class ItemName
        {
            #region Methods(3)

            /// <summary>
            /// Dispatches on ItemType and passes the revision number through unchanged. Every type
            /// except FixText gets the order appended, so a detail item with Order 3 becomes its
            /// name followed by " (3)". An unknown ItemType yields only " (3)".
            /// </summary>
            internal static string GetItemNameNouhin(TORMETO.Kon.Client.Format.HR100.FormatItemTextNouhin item)
            {
                int rev = item.GetItemRevNo();
                string str = string.Empty;
                switch (item.ItemType)
                {
                    case TORMETO.Kon.Client.Format.HR100.NouhinItemType.Header:
                        str += GetItemNameNouhinHeader(rev, item.BaseSetting);
                        break;
                    case TORMETO.Kon.Client.Format.HR100.NouhinItemType.Detail:
                        str += GetItemNameNouhinDetail(rev, item.BaseSetting);
                        break;
                    case TORMETO.Kon.Client.Format.HR100.NouhinItemType.Total:
                        str += GetItemNameNouhinTotal(rev, item.BaseSetting);
                        break;
                    case TORMETO.Kon.Client.Format.HR100.NouhinItemType.FixText:
                        str += GetItemNameNouhinFixText(rev);
                        break;
                    default:
                        break;
                }
                if (item.ItemType != Client.Format.HR100.NouhinItemType.FixText)
                    str += string.Format(" ({0})", item.Order);
                return str;
            }

            /// <summary>
            /// Chooses the section from the revision range alone and appends no order.
            /// Enumerable.Range(start, 100) covers start to start + 99: 0 to 99 is header, 100 to
            /// 199 detail, 200 to 299 total and 300 to 399 fixed text; any other revision returns
            /// an empty string.
            /// </summary>
            internal static string GetItemNameNouhin(int rev, BaseSettingsData baseSettings)
            {
                if (Enumerable.Range(0, 100).Contains(rev))
                    return GetItemNameNouhinHeader(rev, baseSettings);
                else if (Enumerable.Range(100, 100).Contains(rev))
                    return GetItemNameNouhinDetail(rev, baseSettings);
                else if (Enumerable.Range(200, 100).Contains(rev))
                    return GetItemNameNouhinTotal(rev, baseSettings);
                else if (Enumerable.Range(300, 100).Contains(rev))
                    return GetItemNameNouhinFixText(rev);
                else
                    return string.Empty;
            }

            private static string GetItemNameNouhinHeader(int rev, BaseSettingsData baseSettings)
            {
                // rev is cast straight to the enum, so it must equal the numeric value of the
                // intended member.
                TORMETO.Kon.Client.Format.HR100.NouhinItemHeader header = (TORMETO.Kon.Client.Format.HR100.NouhinItemHeader)rev;

                switch (header)
                {
                    // These members take labels configured in BaseSettingsData instead of fixed
                    // names.
                    case Client.Format.HR100.NouhinItemHeader.DenpyouNoSub:
                        return baseSettings.UriageDenpyouNo2;
                    case Client.Format.HR100.NouhinItemHeader.ProjectCode:
                        return baseSettings.ProjectCode;
                    case Client.Format.HR100.NouhinItemHeader.ProjectName:
                        return baseSettings.ProjectName;
                    case Client.Format.HR100.NouhinItemHeader.TokuisakiKigyoCode1:
                        // Company code items join a fixed party label with the configured code
                        // label, so each party gets a distinct name.
                        return "得意先" + baseSettings.KigyoCode1;
                    case Client.Format.HR100.NouhinItemHeader.TokuisakiKigyoCode2:
                        return "得意先" + baseSettings.KigyoCode2;
                    case Client.Format.HR100.NouhinItemHeader.SeikyusakiKigyoCode1:
                        return "請求先" + baseSettings.KigyoCode1;
                    case Client.Format.HR100.NouhinItemHeader.SeikyusakiKigyoCode2:
                        return "請求先" + baseSettings.KigyoCode2;
                    case Client.Format.HR100.NouhinItemHeader.ChokusosakiKigyoCode1:
                        return "直送先" + baseSettings.KigyoCode1;
                    case Client.Format.HR100.NouhinItemHeader.ChokusosakiKigyoCode2:
                        return "直送先" + baseSettings.KigyoCode2;
                    case Client.Format.HR100.NouhinItemHeader.KessaikaisyaKigyoCode1:
                        return "決済会社" + baseSettings.KigyoCode1;
                    case Client.Format.HR100.NouhinItemHeader.KessaikaisyaKigyoCode2:
                        return "決済会社" + baseSettings.KigyoCode2;
                    default:
                        // Every other member uses the fixed name from FreeFormatEnumConverter.
                        return FreeFormatEnumConverter.GetName(header);
                }
            }

            private static string GetItemNameNouhinDetail(int rev, BaseSettingsData baseSettings)
            {
                TORMETO.Kon.Client.Format.HR100.NouhinItemDetail detail = (TORMETO.Kon.Client.Format.HR100.NouhinItemDetail)rev;

                switch (detail)
                {
                    case Client.Format.HR100.NouhinItemDetail.SerialNumber:
                        return baseSettings.SerialNumber;
                    case Client.Format.HR100.NouhinItemDetail.SerialNumberBottom:
                        // The lower-line variant reuses the same configured label with a fixed
                        // "(下段)" suffix so the two items can be told apart.
                        return baseSettings.SerialNumber + "(下段)";
                    case Client.Format.HR100.NouhinItemDetail.Color:
                        return baseSettings.Color;
                    case Client.Format.HR100.NouhinItemDetail.Size:
                        return baseSettings.Size;
                    case Client.Format.HR100.NouhinItemDetail.Irisuu:
                        return baseSettings.Irisuu;
                    case Client.Format.HR100.NouhinItemDetail.HakoSuu:
                        return baseSettings.Hakosuu;
                    case Client.Format.HR100.NouhinItemDetail.Unit:
                        return baseSettings.Unit;
                    case Client.Format.HR100.NouhinItemDetail.Product1:
                        return baseSettings.Product1;
                    case Client.Format.HR100.NouhinItemDetail.Product2:
                        return baseSettings.Product2;
                    case Client.Format.HR100.NouhinItemDetail.Product3:
                        return baseSettings.Product3;
                    case Client.Format.HR100.NouhinItemDetail.Sales1:
                        return baseSettings.Sales1;
                    case Client.Format.HR100.NouhinItemDetail.Sales2:
                        return baseSettings.Sales2;
                    case Client.Format.HR100.NouhinItemDetail.Sales3:
                        return baseSettings.Sales3;
                    case Client.Format.HR100.NouhinItemDetail.ProductCode2:
                        return baseSettings.ProductCode2;
                    case Client.Format.HR100.NouhinItemDetail.ProductCode3:
                        return baseSettings.ProductCode3;
                    case Client.Format.HR100.NouhinItemDetail.ProductName2:
                        return baseSettings.ProductName2;
                    case Client.Format.HR100.NouhinItemDetail.ProductName2Bottom:
                        return baseSettings.ProductName2 + "(下段)";
                    case Client.Format.HR100.NouhinItemDetail.TaniKubun1Amount:
                        // Unit-category items join the configured category label with a quantity
                        // word or with the configured unit label.
                        return baseSettings.TaniKubun1 + "数量";
                    case Client.Format.HR100.NouhinItemDetail.TaniKubun1Unit:
                        return baseSettings.TaniKubun1 + baseSettings.Unit;
                    default:
                        return FreeFormatEnumConverter.GetName(detail);
                }
            }

            private static string GetItemNameNouhinTotal(int rev, BaseSettingsData baseSettings)
            {
                TORMETO.Kon.Client.Format.HR100.NouhinItemTotal total = (TORMETO.Kon.Client.Format.HR100.NouhinItemTotal)rev;

                switch (total)
                {
                    case Client.Format.HR100.NouhinItemTotal.Hakosuu:
                        // Total items append "合計" or "計" to the configured label of the column
                        // being summed.
                        return baseSettings.Hakosuu + "合計";
                    case Client.Format.HR100.NouhinItemTotal.Product1:
                        return baseSettings.Product1 + "計";
                    case Client.Format.HR100.NouhinItemTotal.Product2:
                        return baseSettings.Product2 + "計";
                    case Client.Format.HR100.NouhinItemTotal.Product3:
                        return baseSettings.Product3 + "計";
                    case Client.Format.HR100.NouhinItemTotal.Sales1:
                        return baseSettings.Sales1 + "計";
                    case Client.Format.HR100.NouhinItemTotal.Sales2:
                        return baseSettings.Sales2 + "計";
                    case Client.Format.HR100.NouhinItemTotal.Sales3:
                        return baseSettings.Sales3 + "計";
                    case Client.Format.HR100.NouhinItemTotal.TaniKubun1Amount:
                        return baseSettings.TaniKubun1 + "数量合計";
                    default:
                        return FreeFormatEnumConverter.GetName(total);
                }
            }

            private static string GetItemNameNouhinFixText(int rev)
            {
                // ItemFixText is shared with the Seikyu path, so a given fixed-text revision gets
                // the same name in both.
                return FreeFormatEnumConverter.GetName((ItemFixText)rev);
            }

            /// <summary>
            /// Same structure as GetItemNameNouhin, with a Mirror section in place of Total; every
            /// type except FixText gets " (order)" appended.
            /// </summary>
            internal static string GetItemNameSeikyu(TORMETO.Kon.Client.Format.HR200.FormatItemTextSeikyu item)
            {
                int rev = item.GetItemRevNo();
                string str = string.Empty;
                switch (item.ItemType)
                {
                    case TORMETO.Kon.Client.Format.HR200.SeikyuItemType.Header:
                        str += GetItemNameSeikyuHeader(rev, item.BaseSetting);
                        break;
                    case TORMETO.Kon.Client.Format.HR200.SeikyuItemType.Mirror:
                        str += GetItemNameSeikyuMirror(rev, item.BaseSetting);
                        break;
                    case TORMETO.Kon.Client.Format.HR200.SeikyuItemType.Detail:
                        str += GetItemNameSeikyuDetail(rev, item.BaseSetting);
                        break;
                    case TORMETO.Kon.Client.Format.HR200.SeikyuItemType.FixText:
                        str += GetItemNameSeikyuFixText(rev);
                        break;
                    default:
                        break;
                }
                if (item.ItemType != Client.Format.HR200.SeikyuItemType.FixText)
                    str += string.Format(" ({0})", item.Order);
                return str;
            }

            /// <summary>
            /// Here 100 to 199 maps to Mirror and 200 to 299 to Detail, which differs from the
            /// Nouhin layout.
            /// </summary>
            internal static string GetItemNameSeikyu(int rev, BaseSettingsData baseSettings)
            {
                if (Enumerable.Range(0, 100).Contains(rev))
                    return GetItemNameSeikyuHeader(rev, baseSettings);
                else if (Enumerable.Range(100, 100).Contains(rev))
                    return GetItemNameSeikyuMirror(rev, baseSettings);
                else if (Enumerable.Range(200, 100).Contains(rev))
                    return GetItemNameSeikyuDetail(rev, baseSettings);
                else if (Enumerable.Range(300, 100).Contains(rev))
                    return GetItemNameSeikyuFixText(rev);
                else
                    return string.Empty;
            }

            private static string GetItemNameSeikyuHeader(int rev, BaseSettingsData baseSettings)
            {
                TORMETO.Kon.Client.Format.HR200.SeikyuItemHeader header = (TORMETO.Kon.Client.Format.HR200.SeikyuItemHeader)rev;

                // Only the two billing-party code members use configured labels; all others fall
                // back to enum names.
                switch (header)
                {
                    case Client.Format.HR200.SeikyuItemHeader.SeikyusakiKigyoCode1:
                        return "請求先" + baseSettings.KigyoCode1;
                    case Client.Format.HR200.SeikyuItemHeader.SeikyusakiKigyoCode2:
                        return "請求先" + baseSettings.KigyoCode2;
                    default:
                        return FreeFormatEnumConverter.GetName(header);
                }
            }

            private static string GetItemNameSeikyuMirror(int rev, BaseSettingsData baseSettings)
            {
                // Mirror names always come from the enum; baseSettings is accepted but not read.
                return FreeFormatEnumConverter.GetName((TORMETO.Kon.Client.Format.HR200.SeikyuItemMirror)rev);
            }

            private static string GetItemNameSeikyuDetail(int rev, BaseSettingsData baseSettings)
            {
                TORMETO.Kon.Client.Format.HR200.SeikyuItemDetail detail = (TORMETO.Kon.Client.Format.HR200.SeikyuItemDetail)rev;

                switch (detail)
                {
                    case Client.Format.HR200.SeikyuItemDetail.SerialNumber:
                        return baseSettings.SerialNumber;
                    case Client.Format.HR200.SeikyuItemDetail.Color:
                        return baseSettings.Color;
                    case Client.Format.HR200.SeikyuItemDetail.Size:
                        return baseSettings.Size;
                    case Client.Format.HR200.SeikyuItemDetail.Irisuu:
                        return baseSettings.Irisuu;
                    case Client.Format.HR200.SeikyuItemDetail.HakoSuu:
                        return baseSettings.Hakosuu;
                    case Client.Format.HR200.SeikyuItemDetail.Unit:
                        return baseSettings.Unit;
                    case Client.Format.HR200.SeikyuItemDetail.Product1:
                        return baseSettings.Product1;
                    case Client.Format.HR200.SeikyuItemDetail.Product2:
                        return baseSettings.Product2;
                    case Client.Format.HR200.SeikyuItemDetail.Product3:
                        return baseSettings.Product3;
                    case Client.Format.HR200.SeikyuItemDetail.Sales1:
                        return baseSettings.Sales1;
                    case Client.Format.HR200.SeikyuItemDetail.Sales2:
                        return baseSettings.Sales2;
                    case Client.Format.HR200.SeikyuItemDetail.Sales3:
                        return baseSettings.Sales3;
                    // In this module the sub-slip number is a detail item, whereas the Nouhin path
                    // names it as a header item.
                    case Client.Format.HR200.SeikyuItemDetail.DenpyouNoSub:
                        return baseSettings.UriageDenpyouNo2;
                    case Client.Format.HR200.SeikyuItemDetail.ProductCode2:
                        return baseSettings.ProductCode2;
                    case Client.Format.HR200.SeikyuItemDetail.ProductCode3:
                        return baseSettings.ProductCode3;
                    case Client.Format.HR200.SeikyuItemDetail.ProductName2:
                        return baseSettings.ProductName2;
                    case Client.Format.HR200.SeikyuItemDetail.TaniKubun1Amount:
                        return baseSettings.TaniKubun1 + "数量";
                    case Client.Format.HR200.SeikyuItemDetail.TaniKubun1Unit:
                        return baseSettings.TaniKubun1 + baseSettings.Unit;
                    default:
                        // Members without a configured label, such as the bottom variants present
                        // in Nouhin, use the enum name.
                        return FreeFormatEnumConverter.GetName(detail);
                }
            }

            private static string GetItemNameSeikyuFixText(int rev)
            {
                return FreeFormatEnumConverter.GetName((ItemFixText)rev);
            }
            #endregion Methods
        }
    }
}
