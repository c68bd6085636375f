/*
 * Supplies sample text for a test print of the order-acceptance form and adjusts how some items
 * are drawn. SetTestText picks the text by item name: items with a format string get patterned
 * text from TestOutputTool, and the rest get runs of full-width or half-width characters cut to
 * the item's DisplayDigits. OnBeginItem redraws some section-3 items one row lower when the PA1308
 * flag is set, and overwrites the tax-rate items with per-rate text. It also cancels ZeiUchiwake_
 * items and stores copies of them. Those copies are kept only between OnBeginDocument, which
 * clears the list, and OnEndDocument, which draws them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using OutputTools = TORMETO.OutputTools;
using TORMETO.BaseFramework;


namespace TORMETO.Kon.Client.Format.HR500
{
    /// <summary>受注書専用</summary>
    class OutputDocumentJutyuTest : OutputDocumentTestPrintBase 
    {
        /// <summary>
        /// Set once in the constructor from the ray_str0 of the ray_flid 0 record. It switches on
        /// the shifted redraw in OnBeginItem.
        /// </summary>
        bool m_IsPA1308;
        readonly BESysInfo m_SysInfo;
        /// <summary>
        /// Filled by OnBeginItem, drawn by OnEndDocument and cleared at the start of each document.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItems = new List<AutoLayoutItem>();

		public OutputDocumentJutyuTest(TORMETO.Kon.BusinessEntity.OnOffType lotOption,List<BERAY> beRayCollection, BESysInfo sysInfo) : base(lotOption, beRayCollection) {
            // The first record with ray_flid 0 holds the layout string that is checked for
            // "PA1308".
            BERAY ray = beRayCollection.Find(beRay => beRay.ray_flid == 0);
            this.m_IsPA1308 = ray.ray_str0.Contains("PA1308");
            m_SysInfo = sysInfo;
		}

        protected override void OnBeginRecord(OutputTools.DocumentContext context) {
            // The row type is copied from the detail record before the base call, so the base
            // handler already sees it.
            context.RowType = (context.Record as IDetailRecord).RowType;
            base.OnBeginRecord(context);
        }

        protected override void SetTestText(OutputTools.ItemContext item) {
            string text = string.Empty;
            string itemName = item.Name;

            // A formatted item is handled entirely inside this block and returns, so the
            // name-based branches below never see it. The last argument to GetFormatedText is 4
            // for phone and fax, 2 for codes and 8 for DirectName1_.
            if (!String.IsNullOrEmpty(item.Format)) {
                if (
                    itemName == "CustomerTEL" ||
                    itemName == "CustomerFAX" ||
                    itemName == "DirectTEL" ||
                    itemName == "DirectFAX"
                  )

                    text = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 4);
                else if (
                    itemName == "SectionCode" ||
                    itemName == "ChargeCode" ||
                    itemName == "ProductCode" ||
                    itemName == "WarehouseCode"
                  )
                    text = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 2);
                else if (itemName.StartsWith("DirectName1_")) {
                    text = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.FullX, item.DisplayDigits, 8);
                }
                else if (itemName == "LotNo") {
                    // Without the lot option, text stays empty and the return below leaves the
                    // item untouched.
                    if (this.LotOption == TORMETO.Kon.BusinessEntity.OnOffType.On) {
                        text = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 2);
                    }
                }
                else if (itemName == "LotYukoKigen") {
                    if (this.LotOption == TORMETO.Kon.BusinessEntity.OnOffType.On) {
                        text = TestOutputTool.GetFormatedNumberText(item.Format);
                    }
                } else
                    text = TestOutputTool.GetFormatedNumberText(item.Format);

                // Empty text leaves both Value and Format as they were.
                if (String.IsNullOrEmpty(text))
                    return;

                item.Value = text;
                // Format is cleared once the sample text has been built from it.
                item.Format = String.Empty;

                return;
            }

            if (
                    itemName.StartsWith("CustomerName1_") ||
                    itemName.StartsWith("CustomerName1Bottom_") ||
                    itemName.StartsWith("CustomerName2_") ||
                    itemName == "CustomerAddress1" ||
                    itemName == "CustomerAddress2" ||
                    itemName.StartsWith("CustomerChargeName_") ||
                    itemName == "SectionName" ||
                    itemName == "ChargeName" ||
                    itemName == "Summary" ||
                    itemName.StartsWith("DirectName1_") ||
                    itemName.StartsWith("DirectName1Bottom_") ||
                    itemName.StartsWith("DirectName2_") ||
                    itemName == "DirectAddress1" ||
                    itemName == "DirectAddress2" ||
                    itemName.StartsWith("DirectChargeName_") ||
                    itemName == "ProjectName" ||
                    itemName.StartsWith("ProductName_") ||
                    itemName.StartsWith("ProductNameBottom_") ||
                    itemName.StartsWith("ProductName2_") ||
                    itemName.StartsWith("ProductName2Bottom_") ||
                    itemName.StartsWith("ModelNumber_") ||
                    itemName.StartsWith("ModelNumberBottom_") ||
                    itemName.StartsWith("Unit_") ||
                    itemName.StartsWith("TaniKubun1Unit_") ||
                    itemName == "TaxDivision" ||
                    itemName == "WarehouseName" ||
                    itemName == "TaniKubun" ||
                    itemName == "TaniComment"
                )

            {
                // A one-digit item gets a single "X". Otherwise the item gets the first
                // DisplayDigits characters of FullX, so 5 digits give five characters.
                if (item.DisplayDigits == 1)
                    item.Value = "X";
                else
                    item.Value = StringTool.GetStartSubString(TestOutputTool.FullX, item.DisplayDigits);
            }
            else if (itemName.StartsWith("HonorificTitle_") || itemName.StartsWith("DirectHonorificTitle_")) {
                // Titles are filled the same way as names before the padding check below.
                if (item.DisplayDigits == 1)
                    item.Value = "X";
                else

                    item.Value = StringTool.GetStartSubString(TestOutputTool.FullX, item.DisplayDigits);

                // The ray_flid 2 record whose ray_eda equals item.Condition decides the padding.
                // When its ray_intg5 is 1, a leading space is added, so a 3-digit title becomes a
                // space plus three characters.
                BERAY ray = m_BERAYCollection.Find(ref_ray => ref_ray.ray_flid == 2 && ref_ray.ray_eda == item.Condition);
                if (ray.ray_intg5 == 1)
                    item.Value = " " + item.Value;
            }
            else if (
                    itemName == "CustomerCode" ||
                    itemName == "CustomerZipCode" ||
                    itemName == "CustomerTEL" ||
                    itemName == "CustomerFAX" ||
                    itemName == "SectionCode" ||
                    itemName == "ChargeCode" ||
                    itemName == "DirectCode" ||
                    itemName == "DirectZipCode" ||
                    itemName == "DirectTEL" ||
                    itemName == "DirectFAX" ||
                    itemName == "BusinessPartnerCode" ||
                    itemName == "OrderNumberSub" ||
                    itemName == "ProjectCode" ||
                    itemName == "TokuisakiKigyoCode1" ||
                    itemName == "TokuisakiKigyoCode2" ||
                    itemName == "TokuisakiHojinBango" ||
                    itemName == "ChokusosakiKigyoCode1" ||
                    itemName == "ChokusosakiKigyoCode2" ||
                    itemName == "ChokusosakiHojinBango" ||
                    itemName == "ProductCode" ||
                    itemName == "Color" ||
                    itemName == "Size" ||
                    itemName == "Remarks" ||
                    itemName == "WarehouseCode" ||
                    itemName == "ProductCode2" ||
                    itemName == "ProductCode3"
                )
                item.Value = StringTool.GetStartSubString(TestOutputTool.HalfX, item.DisplayDigits);
            else if (itemName == "LotNo") {
                // LotNo without a format is filled only when the lot option is On, the same rule
                // as the formatted case.
                if (this.LotOption == TORMETO.Kon.BusinessEntity.OnOffType.On) {
                    item.Value = StringTool.GetStartSubString(TestOutputTool.HalfX, item.DisplayDigits);
                }
            }
            else if (itemName == "TaxIncludedDivision") {
                // Tax-included divisions show a single "*" whatever their width.
                item.Value = "*";
            }
            else if (itemName == "CostTaxIncludedDivision") {
                item.Value = "*";
            }
            else if (itemName.StartsWith("ZeiUchiwake_")) {
                // ray_intg5 of the item's record sets how many lines to print. Each line is 36 'X'
                // characters followed by a newline, so 3 gives three lines, and 0 gives an empty
                // string.
                BERAY beRay = GetRay(item.Condition);
                int rowCount = beRay.ray_intg5;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                string asteriskFullX = new string('X', 36);
                for (int i = 0; i < rowCount; i++) {
                    sb.AppendLine(asteriskFullX);
                }
                item.Value = sb.ToString();
            }
        }

        protected override void OnBeginItem(OutputTools.DocumentContext context) {
            base.OnBeginItem(context);

            string itemName = context.Item.Name;

            // This applies only to layout PA1308, section 3 and items not already cancelled.
            if (m_IsPA1308 && context.Item.Section == 3 && !context.Item.Cancel) {
                BERAY ray = m_BERAYCollection.Find(ref_ray => ref_ray.ray_flid == 2 && ref_ray.ray_eda == context.Item.Condition);

                if (itemName.Equals("TodayDate1") ||
                    itemName.Equals("TodayDate2") ||
                    itemName.Equals("TodayDate3") ||
                    itemName.Equals("CustomerCode") ||
                    itemName.Equals("OrderNumber1") ||
                    itemName.Equals("OrderNumberInner")) {
                        // The second argument is true when the record's ray_intg26 is greater than
                        // 6.
                        AutoLayoutItem createItem = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                        // The copy moves down by its own height and keeps its size. A top of 10
                        // with a height of 5 becomes a top of 15.
                        createItem.Rect = new RectangleF( new PointF(createItem.Rect.Left, createItem.Rect.Top + createItem.Rect.Height), createItem.Rect.Size);
                        OutputUtilityEx.DrawItemCore(context.DrawContext, createItem);
                        // The original is cancelled, so only the shifted copy is printed.
                        context.Item.Cancel = true;
                } 
            }

            // This matches both sales and cost tax-rate items by prefix.
            if ((context.Item.Name.StartsWith("Zeiritsu") || context.Item.Name.StartsWith("CostZeiritsu")) ) {
                BERAY ray = GetRay(context.Item.Condition);
                if (ray.ray_intg13 == 1) { //取引単位ごとに税率管理フラグがオン
                    context.Item.Value = 9999999.9999M; //弊社税率用文字を出力（後で編集されるのでここではズルを行います）
                    OutputTool.DrawZeiritsu(context, ray, true, m_SysInfo.KeigenZeiritsuMark); //税率ごとに課税文字と金額を上書き
                }
            }

            if (context.Item.Name.StartsWith("ZeiUchiwake_") ){
                BERAY ray = GetRay(context.Item.Condition);
                // The copy is built now, while the item's context is current, and is drawn only
                // when the document ends.
                AutoLayoutItem createItem = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                // The line count from ray_intg5 is kept in PrintCondition1 for the final draw.
                createItem.PrintCondition1 = ray.ray_intg5;
                m_ZeiUchiwakeItems.Add(createItem);
                // The original is cancelled so the item is not drawn twice.
                context.Item.Cancel = true;
            }

		}

		protected override void OnBeginDocument(OutputTools.DocumentContext context) {
			base.OnBeginDocument(context);
			// The list is cleared after the base call, so each document starts with no items left
			// over from earlier ones.
			m_ZeiUchiwakeItems.Clear();
		}
		protected override void OnEndDocument(OutputTools.DocumentContext context) {
			base.OnEndDocument(context);
            // The deferred items are drawn after the base end-of-document step, in the order they
            // were collected, each with its stored line count.
            this.m_ZeiUchiwakeItems.ForEach(item => {
                OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
			});
		}
    }
}
