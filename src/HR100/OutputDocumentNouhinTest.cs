/*
 * Fills each layout item of the HR100 form with sample text so the layout can be test printed. The
 * constructor checks whether the ray_flid 0 row's ray_str0 contains "PA1308", and that flag later
 * shifts some section-3 items down when they are drawn. For each record, OnBeginRecord copies the
 * row kind into the context, and the SetTestText override chooses a placeholder by item name and
 * by whether a format is set. OnBeginItem draws tax-rate samples and collects "ZeiUchiwake_" items
 * in m_ZeiUchiwakeItems instead of drawing them. OnBeginDocument empties that list and
 * OnEndDocument draws its contents, so the list lives for exactly one document.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Tools;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Client.Format.HR100
{
    internal class OutputDocumentNouhinTest : OutputDocumentTestPrintBase
    {

        #region メンバ変数
        /// <summary>
        /// Set once in the constructor and read only in OnBeginItem.
        /// </summary>
        private bool m_IsPA1308;

        /// <summary>
        /// Used only for KeigenZeiritsuMark when a tax-rate sample is drawn.
        /// </summary>
        private readonly BESysInfo m_SysInfo;

        /// <summary>
        /// Holds the "ZeiUchiwake_" items deferred during the current document. It is cleared in
        /// OnBeginDocument and drawn in OnEndDocument.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItems = new List<AutoLayoutItem>();
        #endregion

        #region コンストラクタ
        public OutputDocumentNouhinTest(OnOffType lotOption, List<BERAY> beRayCollection, BESysInfo sysInfo) : base(lotOption, beRayCollection)
        {
            // m_BERAYCollection is the collection that SetTestText and OnBeginItem search for
            // ray_flid 2 rows matched by item Condition.
            this.m_BERAYCollection = beRayCollection;
            // 伝票書式ｺｰﾄﾞ
            var beray0 = beRayCollection.Find(beRay => beRay.ray_flid == 0);
            // This is an ordinal, case-sensitive substring test, so a ray_str0 of "XPA1308Y" also
            // sets the flag. The line expects a ray_flid 0 row to be present with a non-null
            // ray_str0.
            m_IsPA1308 = beray0.ray_str0.Contains("PA1308");
            this.m_SysInfo = sysInfo;
        }
        #endregion

        #region オーバーライドメソッド

        #region OnBeginRecord
        protected override void OnBeginRecord(DocumentContext context)
        {
            // Every record must implement IDetailRecord; a record that does not gives a null from
            // "as" and the property access throws. The row kind is set before the base handling
            // runs.
            context.RowType = (context.Record as IDetailRecord).RowType;

            base.OnBeginRecord(context);
        }
        #endregion

        #region SetTestText
        /// <summary>
        /// There are two paths, chosen by whether the layout set a Format, and in each path the
        /// first matching name test wins. Names matched by none of the tests keep their value in
        /// the no-format path.
        /// </summary>
        protected override void SetTestText(ItemContext item)
        {
            string format = string.Empty;
            string itemName = item.Name;

            //---------------------
            //書式が存在する場合
            //---------------------
            if (!string.IsNullOrEmpty(item.Format))
            {
                // The final argument to GetFormatedText differs by group: 4 for TEL and FAX, 2 for
                // the codes and LotNo, 8 for "DirectName1_" names and 10 for JigyosyaBango.
                if (itemName == "CustomerTEL" || itemName == "DirectTEL" || itemName == "RequestTEL" || itemName == "KessaikaisyaTEL"
                    || itemName == "CustomerFAX" || itemName == "DirectFAX" || itemName == "RequestFAX" || itemName == "KessaikaisyaFAX")
                {
                    format = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 4);
                }
                else if (itemName == "SectionCode" || itemName == "ChargeCode" || itemName == "WarehouseCode" || itemName == "ProductCode")
                {
                    format = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 2);
                }
                else if (itemName.StartsWith("DirectName1_"))
                {
                    // A "DirectName1Bottom_x" name fails this prefix test, because "1B" follows
                    // rather than "1_", so it gets number formatting instead.
                    format = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.FullX, item.DisplayDigits, 8);
                }
                else if (itemName == "LotNo")
                {
                    // When the lot option is off, format stays empty and the check below returns,
                    // so the item keeps its Format and value.
                    if (this.LotOption == OnOffType.On)
                    {
                        format = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 2);
                    }
                }
                else if (itemName == "LotYukoKigen")
                {
                    if (this.LotOption == OnOffType.On)
                    {
                        format = TestOutputTool.GetFormatedNumberText(item.Format);
                    }
                }
                else if (itemName == "JigyosyaBango")
                {
                    format = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 10);
                }
                else
                {
                    format = TestOutputTool.GetFormatedNumberText(item.Format);
                }
                // An empty result leaves the item exactly as it came in.
                if (string.IsNullOrEmpty(format) == true)
                {
                    return;
                }
                item.Value = format;
                // The finished sample text replaces the format, so the item carries text and no
                // format.
                item.Format = string.Empty;
                return;
            }
            //---------------------
            //書式が存在しない場合
            //---------------------
            else
            {
                //---------------------
                //半角全角混在項目
                //---------------------
                if (itemName == "BiographyWard" || itemName == "ChargeName" || itemName == "CustomerAddress1"
                    || itemName == "CustomerAddress2" || itemName.StartsWith("CustomerChargeName_") || itemName.StartsWith("CustomerName1_")
                    || itemName.StartsWith("CustomerName1Bottom_") || itemName.StartsWith("CustomerName2_") || itemName == "DirectAddress1"
                    || itemName == "DirectAddress2" || itemName.StartsWith("DirectChargeName_") || itemName.StartsWith("DirectName1_")
                    || itemName.StartsWith("DirectName1Bottom_") || itemName.StartsWith("DirectName2_") || itemName == "ProjectName"
                    || itemName == "RequestAddress1" || itemName == "RequestAddress2" || itemName.StartsWith("RequestChargeName_")
                    || itemName.StartsWith("RequestName1_") || itemName.StartsWith("RequestName1Bottom_") || itemName.StartsWith("RequestName2_")
                    || itemName == "KessaiTekiyo" || itemName.StartsWith("KessaikaisyaMei1_")
                    || itemName.StartsWith("KessaikaisyaMei1Bottom_") || itemName.StartsWith("KessaikaisyaMei2_")
                    || itemName.StartsWith("KessaikaisyaSenpoTantosya_") || itemName == "KessaikaisyaJyusyo1"
                    || itemName == "KessaikaisyaJyusyo2" || itemName == "SectionName" || itemName == "Summary"
                    || itemName.StartsWith("ModelNumber_") || itemName.StartsWith("ModelNumberBottom_")
                    || itemName.StartsWith("ProductName_") || itemName.StartsWith("ProductName2_")
                    || itemName.StartsWith("ProductNameBottom_") || itemName.StartsWith("ProductName2Bottom_")
                    || itemName == "TaxDivision" || itemName.StartsWith("Unit_")
                    || itemName.StartsWith("TaniKubun1Unit_") || itemName == "Ward"
                    || itemName == "WarehouseName" || itemName == "TaniKubun" || itemName == "TaniComment")
                {
                    // A width of 1 cannot hold a full-width character, so a single half-width "X"
                    // is used. Any other width takes the first DisplayDigits of FullX through
                    // GetStartSubString.
                    if (item.DisplayDigits == 1)
                    {
                        item.Value = "X";
                    }
                    else
                    {
                        item.Value = StringTool.GetStartSubString(TestOutputTool.FullX, item.DisplayDigits);
                    }
                }
                //全角表示のみ
                else if (itemName.StartsWith("CustomerHonorificTitle_") || itemName.StartsWith("DirectHonorificTitle_")
                        || itemName.StartsWith("RequestHonorificTitle_") || itemName.StartsWith("KessaikaisyaKeisyo_"))
                {
                    if (item.DisplayDigits == 1)
                    {
                        item.Value = "X";
                    }
                    else
                    {
                        item.Value = StringTool.GetStartSubString(TestOutputTool.FullX, item.DisplayDigits);
                    }
                    //敬称印刷
                    BERAY _ray = m_BERAYCollection.Find(ray => ray.ray_flid == 2 && ray.ray_eda == item.Condition);
                    // This expects a ray_flid 2 row whose ray_eda equals the item's Condition. If
                    // ray_intg5 is 1, one half-width space is put in front of the sample.
                    bool printTitleSpace = _ray.ray_intg5 == 1;
                    if (printTitleSpace)
                    {
                        item.Value = " " + item.Value;
                    }
                }
                //半角印字のみ
                else if (itemName == "ClassificationCode" || itemName == "ClientCode" || itemName == "CollationAccount" || itemName == "CompanyShopCode"
                    || itemName == "CustomerCode" || itemName == "CustomerZipCode" || itemName == "CustomerTEL" || itemName == "CustomerFAX"
                    || itemName == "DirectCode" || itemName == "DirectZipCode" || itemName == "DirectTEL" || itemName == "DirectFAX"
                    || itemName == "ProjectCode" || itemName == "RequestCode" || itemName == "RequestZipCode" || itemName == "RequestTEL"
                    || itemName == "RequestFAX" || itemName == "KessaikaisyaCode" || itemName == "KessaikaisyaYubinBango" || itemName == "KessaikaisyaTEL"
                    || itemName == "KessaikaisyaFAX" || itemName == "KessaikaisyaKigyoCode1" || itemName == "KessaikaisyaKigyoCode2"
                    || itemName == "KessaikaisyaHojinBango" || itemName == "SlipDivision" || itemName == "SlipNumberSecond"
                    || itemName == "SectionCode" || itemName == "ChargeCode" || itemName == "ChokusosakiKigyoCode1"
                    || itemName == "ChokusosakiKigyoCode2" || itemName == "SeikyusakiKigyoCode1" || itemName == "SeikyusakiKigyoCode2"
                    || itemName == "TokuisakiKigyoCode1" || itemName == "TokuisakiKigyoCode2" || itemName == "ChokusosakiHojinBango"
                    || itemName == "SeikyusakiHojinBango" || itemName == "TokuisakiHojinBango" || itemName == "JigyosyaBango"
                    || itemName == "WarehouseCode" || itemName == "ProductCode" || itemName == "Color" || itemName == "Remarks"
                    || itemName == "ProductCode2" || itemName == "ProductCode3" || itemName == "Size")
                {
                    // Codes, numbers and the TEL, FAX and zip items are cut from HalfX to
                    // DisplayDigits.
                    item.Value = StringTool.GetStartSubString(TestOutputTool.HalfX, item.DisplayDigits);
                }
                else if (itemName == "LotNo")
                {
                    if (this.LotOption == OnOffType.On)
                    {
                        // As with the formatted case, LotNo gets sample text only when the lot
                        // option is On.
                        item.Value = StringTool.GetStartSubString(TestOutputTool.HalfX, item.DisplayDigits);
                    }
                }
                else if (itemName == "CollationAccount")
                {
                    item.Value = StringTool.GetStartSubString(TestOutputTool.Nine, item.DisplayDigits);
                }
                else if (itemName == "TaxIncludedDivision")
                {
                    // Both the sales and cost tax-included markers print a single "*" whatever the
                    // width.
                    item.Value = "*";
                }
                else if (itemName == "CostTaxIncludedDivision")
                {
                    item.Value = "*";
                }
                else if (itemName == "SlipTitle")
                {
                    //強制印刷文書の場合はスルー
                }
                else if (itemName.StartsWith("ZeiUchiwake_"))
                {
                    // The line count comes from ray_intg5 of the item's RAY row. OnBeginItem
                    // copies the same value into PrintCondition1 for the deferred drawing.
                    int count = GetRay(item.Condition).ray_intg5;

                    StringBuilder sb = new StringBuilder();
                    // Each line is a fixed 36 X characters, whatever DisplayDigits is. For
                    // example, a count of 3 gives three 36-character lines, each ending in a
                    // newline; a count of 0 or less gives an empty string.
                    string placeholderLine = new string('X', 36);
                    for (int i = 0; i < count; i++)
                    {
                        sb.AppendLine(placeholderLine);
                    }

                    item.Value = sb.ToString();
                }
            }
        }
        #endregion

        #region OnBeginItem
        /// <summary>
        /// The base handling runs first. After it come three independent checks: the PA1308 shift,
        /// the tax-rate sample and the deferral of "ZeiUchiwake_" items.
        /// </summary>
        protected override void OnBeginItem(DocumentContext context)
        {
            base.OnBeginItem(context);
            string 項目名 = context.Item.Name;
            // Items already cancelled are skipped, so an item is never drawn twice by this block.
            if (m_IsPA1308 && context.Item.Section == 3 && false == context.Item.Cancel)
            {
                BERAY ray = m_BERAYCollection.Find(beRay => beRay.ray_flid == 2 && beRay.ray_eda == context.Item.Condition);
                if (項目名.Equals("SalesDate1") || 項目名.Equals("SalesDate2") || 項目名.Equals("SalesDate3")
                    || 項目名.Equals("RequestDate1") || 項目名.Equals("RequestDate2") || 項目名.Equals("RequestDate3")
                    || 項目名.Equals("CustomerCode") || 項目名.Equals("RequestCode") || 項目名.Equals("SlipNumber1")
                    || 項目名.Equals("SlipNumberInner") || 項目名.Equals("BiographyWard"))
                {
    
                    // The flag passed in is whether the row's ray_intg26 is greater than 6. The
                    // row comes from the lookup just above and must exist for the listed names.
                    var layoutItem = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                    // The rectangle moves down by its own height and keeps its size; for example,
                    // top 10 and height 4 become top 14.
                    layoutItem.Rect = new RectangleF(new PointF(layoutItem.Rect.Left, layoutItem.Rect.Top + layoutItem.Rect.Height), layoutItem.Rect.Size);
                    OutputUtilityEx.DrawItemCore(context.DrawContext, layoutItem);
                    // Once the item has been drawn at the shifted place, it is marked cancelled so
                    // it is not also drawn at its layout position.
                    context.Item.Cancel = true;
                }

            }

            // "CostZeiritsu" is checked separately because it does not start with "Zeiritsu".
            if (context.Item.Name.StartsWith("Zeiritsu") || context.Item.Name.StartsWith("CostZeiritsu"))
            {
                var ray = GetRay(context.Item.Condition);
                if (ray.ray_intg13 == 1)
                {
                    // When ray_intg13 is 1, the all-nines decimal is set as the value before
                    // DrawZeiritsu draws it with the system's KeigenZeiritsuMark.
                    context.Item.Value = 9999999.9999m;
                    OutputTool.DrawZeiritsu(context, ray, true, m_SysInfo.KeigenZeiritsuMark);
                }
            }
            //---------------------------------
            //伝票通常の品種単位の内訳印刷行
            //---------------------------------
            if (context.Item.Name.StartsWith("ZeiUchiwake_"))
            {
                var ray = GetRay(context.Item.Condition);
                // The deferred item is built from the current context, with the same ray_intg26 >
                // 6 flag. PrintCondition1 holds the line count that OnEndDocument passes to
                // DrawCommentCore.
                var layoutItem = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                layoutItem.PrintCondition1 = ray.ray_intg5;

                m_ZeiUchiwakeItems.Add(layoutItem);
                // The item is cancelled here and drawn only in OnEndDocument.
                context.Item.Cancel = true;
            }
        }
        #endregion

        #region OnBeginDocument
        protected override void OnBeginDocument(DocumentContext context)
        {
            base.OnBeginDocument(context);

            // Clearing the list after the base call keeps items from an earlier document from
            // being drawn again.
            m_ZeiUchiwakeItems.Clear();
        }
        #endregion

        #region OnEndDocument
        protected override void OnEndDocument(DocumentContext context)
        {
            // The base end-of-document handling runs first, and the deferred tax breakdown items
            // are then drawn in the order they were collected.
            base.OnEndDocument(context);

            //強制印刷超え分印刷
            m_ZeiUchiwakeItems.ForEach((item) =>
            {
                OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
            });
        }
        #endregion

        #endregion
    }
}
