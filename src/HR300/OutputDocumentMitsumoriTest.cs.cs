/*
 * Fills a print layout with placeholder values so the layout can be test-printed without real
 * data. SetTestText picks a value from each item's name and format: formatted fields get sample
 * formatted text, text fields get repeated X strings cut to DisplayDigits, and multi-line fields
 * get as many lines as their layout row asks for. OnBeginItem sets display values for tax-rate
 * items when their row enables it, and it takes Comment_ and ZeiUchiwake_ items out of normal
 * drawing. Those items are stored in two lists that OnBeginDocument clears and OnEndDocument draws
 * after the base class has finished. Items drawn late this way keep the per-row line count they
 * were stored with.
 */
using System;
using System.Drawing;

using TORMETO.BaseFramework;
using TORMETO.Controls;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Common;
using TORMETO.Kon.Tools;
using TORMETO.OutputTools;
using TORMETO.UITools;

using System.Text;
using System.Collections.Generic;

namespace TORMETO.Kon.Client.Format.HR300
{
    class OutputDocumentMitsumoriTest : OutputDocumentTestPrintBase
    {
        /// <summary>
        /// Used only for the mark that is passed to DrawZeiritsu.
        /// </summary>
        private readonly BESysInfo m_SysInfo;
        /// <summary>
        /// Comment_ items collected during OnBeginItem and drawn in OnEndDocument; the list is
        /// cleared at each document start so a reused instance does not redraw an earlier
        /// document's comments.
        /// </summary>
        private List<AutoLayoutItem> m_CommentItems = new List<AutoLayoutItem>();
        /// <summary>
        /// ZeiUchiwake_ items, collected and drawn the same way as m_CommentItems.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItems = new List<AutoLayoutItem>();

        /// <summary>
        /// 帳票テスト印刷処理
        /// </summary>	
        public OutputDocumentMitsumoriTest(OnOffType lotOption, List<BERAY> beRayCollection, BESysInfo sysInfo) : base(lotOption, beRayCollection)
        {
            m_SysInfo = sysInfo;
        }

        /// <summary>
        /// 레코드 개시시 처리
        /// </summary>
        /// <param name="context">문서 작성 컨텍스트</param>
        protected override void OnBeginRecord(DocumentContext context)
        {
            // The record must implement IDetailRecord, or the cast yields null and this line
            // throws; RowType is set before the base call so base processing already sees it.
            context.RowType = (context.Record as IDetailRecord).RowType;
            base.OnBeginRecord(context);
        }

        /// <summary>
        /// 항목 테스트 텍스트 설정 처리
        /// </summary>
        /// <param name="item">삽입 항목</param>
        protected override void SetTestText(ItemContext item)
        {
            string formatedValue = "";
            string itemName = item.Name;
            // A non-empty format takes priority and returns early, so for example CustomerTEL with
            // a format never reaches the HalfX branch further down.
            if (!string.IsNullOrEmpty(item.Format))
            {
                if (itemName == "CustomerTEL" || itemName == "CustomerFAX")
                {
                    // TEL and FAX pass 4 as the last argument, while the code fields below pass 2.
                    formatedValue = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 4);
                }
                else if (itemName == "SectionCode" || itemName == "ChargeCode" || itemName == "ProductCode" || itemName == "WarehouseCode")
                {
                    formatedValue = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 2);
                }
                else
                {
                    formatedValue = TestOutputTool.GetFormatedNumberText(item.Format);
                }
                // When no sample text comes back, the item is left untouched, including its
                // Format.
                if (string.IsNullOrEmpty(formatedValue))
                {
                    return;
                }
                item.Value = formatedValue;
                item.Format = string.Empty;
                return;
            }
            // Name-like fields get the FullX string cut to DisplayDigits; a width of 1 gets a
            // single "X" instead.
            if (itemName == "PromiseDivision" || itemName.StartsWith("CustomerName1_") || itemName.StartsWith("CustomerName1Bottom_") || itemName.StartsWith("CustomerName2_")
                || itemName == "CustomerAddress1" || itemName == "CustomerAddress2" || itemName.StartsWith("CustomerChargeName_")
                || itemName == "SectionName" || itemName == "ChargeName" || itemName == "SummaryReferrer" || itemName == "SummaryDeliveryFixedDate" || itemName == "SummaryDeliveryPlace"
                || itemName == "SummaryPaymentMethod" || itemName == "SummaryExpirationDate"
                || itemName == "SummaryRequirements" || itemName == "ProjectName" || itemName.StartsWith("ProductName_") || itemName.StartsWith("ProductName2_")
                || itemName.StartsWith("ProductNameBottom_") || itemName.StartsWith("ProductName2Bottom_")
                || itemName.StartsWith("ModelNumber_") || itemName.StartsWith("ModelNumberBottom_") || itemName.StartsWith("Unit_") || itemName.StartsWith("TaniKubun1Unit_")
                || itemName == "TaxDivision" || itemName == "WarehouseName" || itemName == "TaniKubun" || itemName == "TaniComment")
            {
                if (item.DisplayDigits == 1)
                {
                    item.Value = "X";
                    return;
                }
                item.Value = TestOutputTool.FullX.GetStartSubString(item.DisplayDigits);
                return;
            }
            else if (itemName.StartsWith("HonorificTitle_"))
            {
                if (item.DisplayDigits == 1)
                {
                    item.Value = "X";
                }
                else
                {
                    item.Value = TestOutputTool.FullX.GetStartSubString(item.DisplayDigits);
                }
                // Finds the row with ray_flid 2 whose ray_eda equals the item's Condition; if its
                // ray_intg5 is 1, one leading space is added, so a width of 1 prints " X".
                var ray = m_BERAYCollection.Find(delegate (BERAY r) { return r.ray_flid == 2 && r.ray_eda == (int)item.Condition; });
                if (ray.ray_intg5 == 1)
                {
                    item.Value = " " + item.Value;
                }
                return;
            }
            else if (itemName == "InquiryNumber" || itemName == "CustomerCode" || itemName == "CustomerZipCode"
                || itemName == "CustomerTEL" || itemName == "CustomerFAX"
                || itemName == "SectionCode" || itemName == "ChargeCode"||itemName == "BusinessPartnerCode" || itemName == "EstimateNumber2" || itemName == "ProjectCode"
                || itemName == "TokuisakiKigyoCode1" || itemName == "TokuisakiKigyoCode2" || itemName == "TokuisakiHojinBango"
                || itemName == "ProductCode" || itemName == "Color" || itemName == "Size" || itemName == "WarehouseCode" || itemName == "Remarks"
                || itemName == "ProductCode2" || itemName == "ProductCode3")
            {
                item.Value = TestOutputTool.HalfX.GetStartSubString(item.DisplayDigits);
                return;
            }
            else if (itemName == "TaxIncludedDivision")
            {
                // Matches the "*" that PrintEntityBody shows for tax-included rows.
                item.Value = "*";
                return;
            }
            else if (itemName == "CostTaxIncludedDivision")
            {
                item.Value = "*";
                return;
            }
            else if (itemName.StartsWith("ZeiUchiwake_"))
            {
                // Produces ray_intg5 lines of 36 'X' characters, each ending in a newline; for
                // example, 3 gives three lines, and 0 or less gives an empty string.
                int lineCount = this.GetRay((int)item.Condition).ray_intg5;
                var info = new StringBuilder();
                var text = new string('X', 36);
                for (int i = 0; i < lineCount; i++)
                {
                    info.AppendLine(text);
                }
                item.Value = info.ToString();
                return;
            }
            else if (itemName.StartsWith("Comment_"))
            {
                int lineCount = this.GetRay((int)item.Condition).ray_intg5;
                var info = new StringBuilder();

                // A width of 1 repeats "X"; any other width repeats 128 'Ｘ' cut to DisplayDigits,
                // once per line of ray_intg5.
                if (item.DisplayDigits == 1)
                {
                    var text = "X";
                    for (int i = 0; i < lineCount; i++)
                    {
                        info.AppendLine(text);
                    }
                }
                else
                {
                    var text = new string('Ｘ', 128).GetStartSubString(item.DisplayDigits);
                    for (int i = 0; i < lineCount; i++)
                    {
                        info.AppendLine(text);
                    }
                }
                item.Value = info.ToString();
                return;
            }
        }

        /// <summary>
        /// 문서 작성 개시시 처리
        /// </summary>
        /// <param name="context">문서 작성 컨텍스트</param>
        protected override void OnBeginDocument(DocumentContext context)
        {
            // The base runs first, then both deferred lists are emptied before any item of the new
            // document is collected.
            base.OnBeginDocument(context);
            m_CommentItems.Clear();
            m_ZeiUchiwakeItems.Clear();
        }

        protected override void OnBeginItem(DocumentContext context)
        {
            base.OnBeginItem(context);
            // Applies to every item whose name starts with Zeiritsu or CostZeiritsu; when the
            // row's ray_intg13 is not 1, the item is left as the base produced it.
            if (context.Item.Name.StartsWith("Zeiritsu") || context.Item.Name.StartsWith("CostZeiritsu"))
            {
                var ray = GetRay(context.Item.Condition);
                if (ray.ray_intg13 == 1)     //軽減税率を表示する
                {
                    // A fixed sample value is set before DrawZeiritsu is called with the row, true
                    // and the system mark.
                    context.Item.Value = 9999999.9999m;

                    OutputTool.DrawZeiritsu(context, ray, true, m_SysInfo.KeigenZeiritsuMark);
                }
            }
            if (context.Item.Name.StartsWith("Comment_"))
            {
                BERAY ray = GetRay(context.Item.Condition);
                // The layout flag is true when the row's ray_intg26 is above 6, and the line count
                // is kept in PrintCondition1 for drawing later; Cancel stops the item from being
                // drawn in the normal pass.
                var item = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                item.PrintCondition1 = ray.ray_intg5;
                m_CommentItems.Add(item);
                context.Item.Cancel = true;
            }
            if (context.Item.Name.StartsWith("ZeiUchiwake_"))
            {
                // Same capture as for Comment_, stored in the separate ZeiUchiwake_ list.
                BERAY ray = GetRay(context.Item.Condition);
                var item = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                item.PrintCondition1 = ray.ray_intg5;
                m_ZeiUchiwakeItems.Add(item);
                context.Item.Cancel = true;
            }
            
        }
        
        /// <summary>
        /// 문서 작성 종료시 처리
        /// </summary>
        /// <param name="context">문서 작성 컨텍스트</param>
        protected override void OnEndDocument(DocumentContext context)
        {
            // The deferred items are drawn after the base finishes, comments before ZeiUchiwake_
            // items, each using its stored line count.
            base.OnEndDocument(context);
            m_CommentItems.ForEach(item =>
            {
                OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
            });
            m_ZeiUchiwakeItems.ForEach(item =>
            {
                OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
            });
        }
    }
}
