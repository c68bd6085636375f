/*
 * Fills each layout item of a payment document with placeholder test text so the layout can be
 * test-printed. SetTestText chooses the placeholder from the item name: X runs, an asterisk, the
 * longest payment-kind title, or text built from the item's Format. For some items it reads the
 * item-setting BERAY row whose ray_eda equals item.Condition. The tax-breakdown items take a
 * separate path: OnBeginDocument clears two lists, OnBeginItem collects those items into the lists
 * and cancels their normal drawing, and OnEndDocument draws them once the base end-of-document
 * work is done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.OutputTools;
using static TORMETO.Kon.Client.Format.Output.TestOutputTool;

namespace TORMETO.Kon.Client.Format.SR200
{
    /// <summary>支払書テスト出力用</summary>
    internal class OutputDocumentShiharaiTest : OutputDocumentTestPrintBase
    {
        /// <summary>システム情報</summary>
        private readonly BESysInfo m_SysInfo;
        ///<summary>税内訳表示項目格納リスト</summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItems = new List<AutoLayoutItem>();
        ///<summary>税内訳合計表示項目格納リスト</summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeGokeiItems = new List<AutoLayoutItem>();

        /// <summary>
        /// Passes the lot option and layout rows to the base class, and keeps the system info so
        /// OnBeginItem can use its reduced-tax-rate mark.
        /// </summary>
        public OutputDocumentShiharaiTest(OnOffType lotOption,List<BERAY> beRayCollection,BESysInfo sysInfo)
            : base(lotOption,beRayCollection)
        {
            m_SysInfo = sysInfo;
        }

        /// <summary>
        /// Items that have a Format are handled first and always return inside that block, so the
        /// name checks below only apply to items with no Format.
        /// </summary>
        protected override void SetTestText(ItemContext item)
        {
            string formatedText = string.Empty;
            var name = item.Name;

            if (!string.IsNullOrEmpty(item.Format))
            {
                if (name == "PayeeTEL" || name == "PayeeFAX")
                {
                    formatedText = GetFormatedText(item.Format, HalfX, item.DisplayDigits, 4);
                }
                else if (name == "ProductCode")
                {
                    formatedText = GetFormatedText(item.Format, HalfX, item.DisplayDigits, 2);
                }
                else if (name == "ArrivalName")
                {
                    // Expects an item-setting row whose ray_eda equals item.Condition; its
                    // ray_intg12 picks the arrival-name layout in GetArrivalName.
                    var displayTpye 
                        = m_BERAYCollection.Find(r => r.ray_flid == (int)FWLayoutBase.FlidDataType.ItemSetting && r.ray_eda == item.Condition).ray_intg12;

                    var text = GetArrivalName(displayTpye);

                    formatedText = GetFormatedText(item.Format, text, item.DisplayDigits, 2);
                }
                else if (name == "LotNo")
                {
                    // Lot number and lot expiry are filled only when the lot option is On;
                    // otherwise the item keeps its original value and Format.
                    if (LotOption == OnOffType.On)
                    {
                        formatedText = GetFormatedText(item.Format, HalfX, item.DisplayDigits, 2);
                    }
                }
                else if (name == "LotYukoKigen")
                {
                    if (LotOption == OnOffType.On)
                    {
                        formatedText = GetFormatedNumberText(item.Format);
                    }
                }
                else
                {
                    formatedText = GetFormatedNumberText(item.Format);
                }

                if (string.IsNullOrEmpty(formatedText)) { return; }

                // The formatted text becomes the value and Format is cleared, so the value stands
                // as the final text.
                item.Value = formatedText;
                item.Format = string.Empty;
                return;
            }

            if (name == "SettlementForm"
                || name.StartsWith("PayeeName1_") || name.StartsWith("PayeeName2_") || name.StartsWith("ChargeName_")
                || name == "PayeeAddress1" || name == "PayeeAddress2"
                || name == "PaymentSummary"
                || name == "ProductName" || name == "ProductName2" || name == "ModelNumber"
                || name.StartsWith("Unit_") || name.StartsWith("TaniKubun1Unit_") || name == "TaxDivision"
                || name == "StockingSummary" || name == "TaniKubun" || name == "TaniComment")
            {

                // A one-digit field gets a single "X" instead of a prefix of FullX.
                if (item.DisplayDigits == 1)
                {
                    item.Value = "X";
                    return;
                }

                item.Value = FullX.GetStartSubString(item.DisplayDigits);
                return;
            }
            else if (name.StartsWith("HonorificTitle"))
            {
                if (item.DisplayDigits == 1)
                {
                    item.Value = "X";
                }
                else
                {
                    item.Value = FullX.GetStartSubString(item.DisplayDigits);
                }

                // When the item's setting row has ray_intg5 equal to 1, a leading space is added,
                // so the value is one character longer than DisplayDigits.
                if (m_BERAYCollection.Find(r => r.ray_flid == (int)FWLayoutBase.FlidDataType.ItemSetting && r.ray_eda == item.Condition).ray_intg5 == 1)
                {
                    item.Value = " " + item.Value;
                }

                return;
            }
            else if (name == "PayeeCode" || name == "PayeeZipCode" || name == "PayeeTEL" || name == "PayeeFAX"
                || name == "ShiharaisakiKigyoCode1" || name == "ShiharaisakiKigyoCode2" || name == "ShiharaisakiHojinBango"
                || name == "BillNumber"
                || name == "ProductCode" || name == "Color" || name == "Size" || name == "Remarks" || name == "SlipNumber2"
                || name == "ProductCode2" || name == "ProductCode3" || name == "ZeiUchiwake")
            {
                // PayeeTEL, PayeeFAX and ProductCode reach this branch only when they have no
                // Format, because formatted items return earlier.
                item.Value = HalfX.GetStartSubString(item.DisplayDigits);
                return;
            }
            else if (name == "TaxIncludedDivision")
            {
                item.Value = "*";
                return;
            }
            else if (name == "PaymentKind")
            {
                // ConditionText is cut into chunks of 36 as SplitByLength measures them, and the
                // chunk longest after trimming trailing spaces is shown. OrderByDescending is
                // stable, so when chunks tie the earliest one wins.
                var items = item.ConditionText.SplitByLength(36);
                item.Value = items.OrderByDescending(title => title.TrimEnd().GetStringLength()).First();
                return;
            }
            else if (name == "ArrivalName")
            {
                var ray
                    = m_BERAYCollection.Find(r => r.ray_flid == (int)FWLayoutBase.FlidDataType.ItemSetting && r.ray_eda == item.Condition);

                // No return follows, but nothing else runs after this branch, so the result is the
                // same.
                item.Value = GetArrivalName(ray.ray_intg12);
            }
            else if (name == "LotNo")
            {
                if (LotOption == OnOffType.On)
                {
                    item.Value = HalfX.GetStartSubString(item.DisplayDigits);
                    return;
                }
            }
            else if (name.StartsWith("ZeiUchiwake_") || name.StartsWith("ZeiUchiwakeGokei_"))
            {
                // Builds ray_intg5 lines, each of DisplayDigits X characters and ending with a
                // newline. For example, a count of 3 and 5 digits gives "XXXXX" three times. A
                // count of zero or less gives an empty value. The exact name "ZeiUchiwake" without
                // the underscore is handled above as half-width text.
                var ray = GetRay(item.Condition);
                var count = ray.ray_intg5;
                var sb = new System.Text.StringBuilder();
                var line = new string(c: 'X', count: item.DisplayDigits);

                for (int i = 0; i < count; i++)
                {
                    sb.AppendLine(line);
                }

                item.Value = sb.ToString();
            }
        }

        /// <summary>
        /// 0 gives 40 full-width X, a space, then 20 more; 1 gives 40; 2 gives 20. Any other value
        /// gives an empty string, which in the formatted path leaves the item unchanged.
        /// </summary>
        private string GetArrivalName(short displayTpye)
        {
            switch (displayTpye)
            {
                case 0:
                    return FullX.GetStartSubString(40) + " " + FullX.GetStartSubString(20);
                case 1:
                    return FullX.GetStartSubString(40);
                case 2:
                    return FullX.GetStartSubString(20);
                default:
                    return string.Empty;
            }
        }

        protected override void OnBeginItem(DocumentContext context)
        {
            /* 基本処理 */
            base.OnBeginItem(context);

            if (context.Item.Name.StartsWith("Zeiritsu"))
            {
                BERAY taxRateRay = GetRay(context.Item.Condition);

                // When the tax-free rate option is ON, the rate value is set to 9999999.9999m and
                // the rate is drawn with the system's reduced-rate mark.
                if (taxRateRay.ray_intg13 == (int)TaxFreeRateOption.ON)
                {
                    context.Item.Value = 9999999.9999m;
                    OutputTool.DrawZeiritsu(context, taxRateRay, true, m_SysInfo.KeigenZeiritsuMark);
                }
            }
            // "ZeiUchiwakeGokei_" does not start with "ZeiUchiwake_", so each item goes into only
            // one of the two lists. The item is cancelled here and drawn in OnEndDocument with its
            // line count from ray_intg5. The second constructor argument is true when ray_intg26
            // is above 6.
            if (context.Item.Name.StartsWith("ZeiUchiwake_"))
            {
                BERAY ray = GetRay(context.Item.Condition);
                //表示項目格納
                AutoLayoutItem item = new AutoLayoutItem(context, (ray.ray_intg26 >6));
                item.PrintCondition1 = ray.ray_intg5;
                m_ZeiUchiwakeItems.Add(item);

                context.Item.Cancel = true;
            }
            if (context.Item.Name.StartsWith("ZeiUchiwakeGokei_"))
            {
                BERAY ray = GetRay(context.Item.Condition);
                //表示項目格納
                AutoLayoutItem item = new AutoLayoutItem(context,(ray.ray_intg26 > 6));
                item.PrintCondition1 = ray.ray_intg5;
                m_ZeiUchiwakeGokeiItems.Add(item);
                context.Item.Cancel = true;
            }
        }

        protected override void OnBeginDocument(DocumentContext context)
        {
            /* 基本処理 */
            base.OnBeginDocument(context);

            // Clears the lists so items collected for an earlier document are not drawn again.
            m_ZeiUchiwakeItems.Clear();
            m_ZeiUchiwakeGokeiItems.Clear();
        }

        protected override void OnEndDocument(DocumentContext context)
        {
            /*基本処理*/
            base.OnEndDocument(context);

            // Draws the breakdown items first and then the totals, in the order they were
            // collected, each with its stored line count.
            m_ZeiUchiwakeItems.ForEach(item => OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1));
            m_ZeiUchiwakeGokeiItems.ForEach(item => OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1));

        }
    }
}
