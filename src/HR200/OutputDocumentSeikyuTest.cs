/*
 * Fills each item of the HR200 layout with sample text so the layout can be test printed. The
 * SetTestText override chooses a placeholder from the item name and whether a format is set.
 * Direct and delivery names are built by GetChokusosakiText and GetNonyusakiText from the item's
 * RAY row. OnBeginItem draws tax-rate samples and moves "ZeiUchiwake_" and "ZeiUchiwakeGokei_"
 * items into two lists instead of drawing them. OnBeginDocument empties both lists and
 * OnEndDocument draws them, breakdown items first and total items after.
 */
using System;
using System.Collections.Generic;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.BusinessEntity;
using TORMETO.BaseFramework;
using System.Linq;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Client.Format.HR200
{
    #region 請求書サンプル出力クラス
    /// <summary>
    /// 請求書サンプル出力クラスです。
    /// </summary>
    internal class OutputDocumentSeikyuTest : OutputDocumentTestPrintBase
    {
        /// <summary>
        /// Used only for KeigenZeiritsuMark when a tax-rate sample is drawn.
        /// </summary>
        private readonly BESysInfo m_SysInfo; // システム情報

        /// <summary>
        /// Holds the "ZeiUchiwake_" items deferred for the current document.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItems = new List<AutoLayoutItem>();

        /// <summary>
        /// Holds the "ZeiUchiwakeGokei_" items. They are kept apart from the breakdown items so
        /// they are drawn after them.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeGokeiItems = new List<AutoLayoutItem>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lotOption"> ロットオプション </param>
        /// <param name="beRayCollection"> RAYエンティティオブジェクトコレクション </param>
        /// <param name="sysInfo">システム情報</param>
        public OutputDocumentSeikyuTest(OnOffType lotOption, List<BERAY> beRayCollection, BESysInfo sysInfo) : base(lotOption, beRayCollection)
        {
            this.m_SysInfo = sysInfo;
        }

        /// <summary>
        /// Names matched by none of the tests keep their value in the no-format path. In the format
        /// path, the first matching name wins.
        /// </summary>
        protected override void SetTestText(ItemContext item)
        {
            string formatedText = string.Empty;
            string name = item.Name;
            if (!string.IsNullOrEmpty(item.Format))
            {
                if ((name == "RequestTEL") || (name == "RequestFAX"))
                {
                    // TEL and FAX use the final argument 4, ProductCode and LotNo use 2, and
                    // JigyosyaBango uses 10.
                    formatedText = TORMETO.Kon.Client.Format.Output.TestOutputTool.GetFormatedText(item.Format, Kon.Client.Format.Output.TestOutputTool.HalfX, item.DisplayDigits, 4);
                }
                else if (name == "ProductCode")
                {
                    formatedText = TestOutputTool.GetFormatedText(item.Format, Kon.Client.Format.Output.TestOutputTool.HalfX, item.DisplayDigits, 2);
                }
                else if (name == "DirectName")
                {
                    // The helper reads Format, then clears it and sets the value directly.
                    // formatedText stays empty, so the method returns at the empty check and the
                    // value set here is kept.
                    item.Value = GetChokusosakiText(item);
                }
                else if (name == "DeliveryName")
                {
                    string text = GetNonyusakiText(item); //納入先のテキストを取得
                    // The delivery-name text from GetNonyusakiText is the source text for the
                    // format, rather than HalfX.
                    formatedText = TestOutputTool.GetFormatedText(item.Format, text, item.DisplayDigits, 2);
                }
                else if (name == "LotNo")
                {
                    // When the lot option is off, nothing is produced, so the item keeps its
                    // Format.
                    if (LotOption == OnOffType.On)  // ロットオプション
                    {
                        formatedText = TestOutputTool.GetFormatedText(item.Format, Kon.Client.Format.Output.TestOutputTool.HalfX, item.DisplayDigits, 2);
                    }
                }
                else if(name == "LotYukoKigen")
                {
                    if (LotOption == OnOffType.On)  // ロットオプション
                    {
                        formatedText = TestOutputTool.GetFormatedNumberText(item.Format);
                    }
                }
                else if(name == "JigyosyaBango")
                {
                    formatedText = TestOutputTool.GetFormatedText(item.Format, Kon.Client.Format.Output.TestOutputTool.HalfX, item.DisplayDigits, 10); // 事業者番号
                }
                else
                {
                    formatedText = TestOutputTool.GetFormatedNumberText(item.Format);
                }

                if (string.IsNullOrEmpty(formatedText)) return;

                item.Value = formatedText;    // 見本データ
                item.Format = string.Empty;    // フォーマットクリア
                return;
            }

            if (name == "RequestForm" ||                              // 請求書ヘッダー
                name.StartsWith("RequestName1_") ||                         // 請求先名1
                name.StartsWith("RequestName2_") ||                         // 請求先名2
                name.StartsWith("RequestChargeName_") ||                    // 請求先担当者
                name == "RequestAddress1" ||                            // 請求先住所1
                name == "RequestAddress2" ||                            // 請求先住所2
                name == "ReceiptSummary" ||                             // 入金案内
                name == "ProductName" ||                                // 商品名
                name == "ProductName2" ||                               // 商品名2
                name == "ModelNumber" ||                                // 型番
                name.StartsWith("Unit_") ||                                  // 単位
                name.StartsWith("TaniKubun1Unit_") ||                        // 単位
                name == "TaxDivision" ||                                // 税区分
                name == "SalesSummary" ||                               // 売上摘要
                name == "TaniKubun" ||                               // 単位区分
                name == "TaniComment")                               // 単位区分コメント
            {
                // Names here are matched exactly, apart from the Unit prefixes and the
                // "RequestName" and "RequestChargeName" prefixes.
                if (item.DisplayDigits == 1)    // 「半　角」1 文 字 // 「全　角」2 文 字
                {
                    item.Value = "X";
                }
                else
                {
                    item.Value = StringTool.GetStartSubString(Kon.Client.Format.Output.TestOutputTool.FullX, item.DisplayDigits);
                }
            }
            else if (name.StartsWith("HonorificTitle_"))
            {
                if (item.DisplayDigits == 1)    // 「半　角」1 文 字 // 「全　角」2 文 字
                {
                    item.Value = "X";
                }
                else
                {
                    item.Value = StringTool.GetStartSubString(Kon.Client.Format.Output.TestOutputTool.FullX, item.DisplayDigits);
                }
                // This expects a ray_flid 2 row whose ray_eda equals the item's Condition. If
                // ray_intg5 is 1, a half-width space is put in front.
                if (base.m_BERAYCollection.Find(ray => (ray.ray_flid == 2 && ray.ray_eda == item.Condition)).ray_intg5 == 1)
                {
                    item.Value = " " + item.Value;
                }
            }
            else if (name == "RequestCode" ||                         // 請求先コード  
                     name == "RequestZipCode" ||                      // 郵便番号
                     name == "RequestTEL" ||                          // 電話番号
                     name == "RequestFAX" ||                          // Fax番号
                     name == "CompanyShopCode" ||                     // 会社コードまたは処理業者コード
                     name == "ClientCode" ||                          // クライアントコード
                     name == "SeikyusakiKigyoCode1" ||                // 請求先企業コード1
                     name == "SeikyusakiKigyoCode2" ||                // 請求先企業コード2
                     name == "SeikyusakiHojinBango" ||                // 請求先法人番号
                     name == "JigyosyaBango" ||                       // 事業者番号
                     name == "BillNumber" ||                          // 伝票番号
                     name == "ProductCode" ||                         // 商品コード
                     name == "Color" ||                               // 色
                     name == "Size" ||                                // サイズ
                     name == "Remarks" ||                             // 摘要
                     name == "ClassificationCode" ||                  // 分類コード
                     name == "SlipDivision" ||                        // 科目
                     name == "SalesSlipNumber2" ||                    // 売上番号２
                     name == "ProductCode2" ||                        // 商品コード２
                     name == "ProductCode3" ||                        // 商品コード３
                     name == "ZeiUchiwake"                            // 税内訳

            )
            {
                // The exact name "ZeiUchiwake" gets half-width X characters here. Names with the
                // "ZeiUchiwake_" prefix get the multi-line sample further down.
                item.Value = StringTool.GetStartSubString(Kon.Client.Format.Output.TestOutputTool.HalfX, item.DisplayDigits);
            }
            else if (name == "CollationAccount")                 // 照合勘定           
            {
                item.Value = StringTool.GetStartSubString(Kon.Client.Format.Output.TestOutputTool.Nine, item.DisplayDigits);
            }
            else if (name == "TaxIncludedDivision")
            {
                item.Value = StringTool.GetStartSubString("*", item.DisplayDigits);
            }
            else if (name == "ReceiptKindCaption")                // 入金案内名称
            {
                // ConditionText is split into chunks of length 36, and the chunk with the largest
                // length after trimming trailing blanks is chosen. For example, chunks whose
                // trimmed lengths are 10 and 20 give the second one. With a tie, the earlier chunk
                // wins, because OrderByDescending keeps the original order among equal keys, and
                // First throws if there are no chunks.
                var splittedTitles = StringTool.SplitByLength(item.ConditionText, 36);
                item.Value = splittedTitles.OrderByDescending(title => StringTool.GetStringLength(title.TrimEnd())).First();
            }
            else if (name == "DirectName")             // 直送先へ          
            {
                item.Value = GetChokusosakiText(item);
            }
            else if (name == "DeliveryName")        // 納入先                
            {
                item.Value = GetNonyusakiText(item);
            }
            else if (name == "LotNo")                // ロット番号           
            {
                if (LotOption == OnOffType.On)  // ロットオプション
                {
                    item.Value = StringTool.GetStartSubString(Output.TestOutputTool.HalfX, item.DisplayDigits);
                }
            }
            else if (name.StartsWith("ZeiUchiwake_") ||        // 税内訳
                     name.StartsWith("ZeiUchiwakeGokei_"))      // 税内訳合計
            {
                // The line count is ray_intg5 of the item's RAY row. The deferred drawing in
                // OnBeginItem uses the same value as PrintCondition1.
                var lines = this.GetRay(item.Condition).ray_intg5;    // 印刷条件1

                var sb = new System.Text.StringBuilder();

                // Unlike HR100, each line here is as wide as DisplayDigits. For example, a width
                // of 20 and a count of 2 give two 20-character X lines, each ending in a newline.
                var itemText = new string('X', item.DisplayDigits);
                for (var i = 0; i < lines; i++)
                {
                    sb.AppendLine(itemText);
                }

                item.Value = sb.ToString();
            }
        }

        private string GetChokusosakiText(ItemContext item)
        {
            var ray = GetRay(item.Condition);  // RAYコレクションから直送先取得
            // The prefix label is added only when the item came in with a format, so this check
            // has to read Format before it is cleared below.
            var prefixText = !string.IsNullOrEmpty(item.Format) ? "直送先：" : "";
            var mei1Text = StringTool.GetStartSubString(Output.TestOutputTool.FullX, 40); // 直送先名1

            var mei2Text = StringTool.GetStartSubString(Output.TestOutputTool.FullX, 36); // 直送先名2

            // A six-character full-width sample is added as the suffix only when ray_intg33 is 1.
            var sufixText = ray.ray_intg33 == 1 ? StringTool.GetStartSubString(Output.TestOutputTool.FullX, 6) : ""; // 直通

            // ray_intg12 is cast to MeiDisplayStyle; the same field drives GetNonyusakiText.
            var meiDisplayStyle = (MeiDisplayStyle)ray.ray_intg12; //　直送先名の記載

            // Clearing Format here is what lets the formatted DirectName path in SetTestText
            // return early while keeping the value this method returns.
            item.Format = "";

            // The prefix, both name samples and the suffix are combined by GetMei1Mei2Text
            // according to the style and the item's DisplayDigits.
            return OutputUtilityEx.GetMei1Mei2Text(prefixText, mei1Text, mei2Text, sufixText, meiDisplayStyle, item.DisplayDigits);
        }

        private string GetNonyusakiText(ItemContext item)
        {
            var ray = GetRay(item.Condition);
            var meiDisplayStyle = (MeiDisplayStyle)ray.ray_intg12;

            var format = string.Empty;

            // Only the three styles below produce text; any other ray_intg12 value returns an
            // empty string.
            switch (meiDisplayStyle)
            {
                case MeiDisplayStyle.Mei1Mei2:
                    var mei1Text = StringTool.GetStartSubString(Output.TestOutputTool.FullX, 40); // 納入先名1

                    var mei2Text = StringTool.GetStartSubString(Output.TestOutputTool.FullX, 36); // 納入先名2

                    // Both names are joined with one half-width space: the first 40 of FullX, a
                    // space, then the first 36.
                    format = $"{mei1Text} {mei2Text}";
                    break;
                case MeiDisplayStyle.Mei1:
                    var DeliveryMei1 = StringTool.GetStartSubString(Kon.Client.Format.Output.TestOutputTool.FullX, 40);
                    format = DeliveryMei1;
                    break;
                case MeiDisplayStyle.Mei2:
                    string DeliveryMei2 = StringTool.GetStartSubString(Kon.Client.Format.Output.TestOutputTool.FullX, 36);
                    format = DeliveryMei2;
                    break;
            }

            return format;
        }

        protected override void OnBeginItem(DocumentContext context)
        {
            // The base handling runs first. The three name checks below are independent, and
            // "ZeiUchiwakeGokei_" does not start with "ZeiUchiwake_", so each tax item goes into
            // only one list.
            base.OnBeginItem(context);

            // Only the "Zeiritsu" prefix is checked here, so "CostZeiritsu" items get no tax-rate
            // sample.
            if (context.Item.Name.StartsWith("Zeiritsu"))
            {
                var ray = GetRay(context.Item.Condition);
                if (ray.ray_intg13 == 1)
                {
                    // When ray_intg13 is 1, the all-nines decimal becomes the value before
                    // DrawZeiritsu draws it with the system's KeigenZeiritsuMark.
                    context.Item.Value = 9999999.9999m;
                    OutputTool.DrawZeiritsu(context, ray, true, m_SysInfo.KeigenZeiritsuMark);
                }
            }

            if (context.Item.Name.StartsWith("ZeiUchiwake_"))
            {
                var ray = GetRay(context.Item.Condition);

                // The item is built from the current context, and PrintCondition1 holds the line
                // count that OnEndDocument passes to DrawCommentCore.
                var autoLayoutItem = new AutoLayoutItem(context, ray.ray_intg26 > 6);   // 印刷条件2
                autoLayoutItem.PrintCondition1 = ray.ray_intg5;     // 印刷条件1

                m_ZeiUchiwakeItems.Add(autoLayoutItem);

                // The item is cancelled here so it is drawn only once, in OnEndDocument.
                context.Item.Cancel = true;
            }

            if (context.Item.Name.StartsWith("ZeiUchiwakeGokei_"))
            {
                var ray = GetRay(context.Item.Condition);

                var autoLayoutItem = new AutoLayoutItem(context, ray.ray_intg26 > 6);   // 印刷条件2
                autoLayoutItem.PrintCondition1 = ray.ray_intg5;     // 印刷条件1

                m_ZeiUchiwakeGokeiItems.Add(autoLayoutItem);

                context.Item.Cancel = true;
            }
        }

        protected override void OnBeginDocument(DocumentContext context)
        {
            base.OnBeginDocument(context);

            m_ZeiUchiwakeItems.Clear();
            // Both lists are cleared after the base call, so no item carries over from an earlier
            // document.
            m_ZeiUchiwakeGokeiItems.Clear();
        }

        protected override void OnEndDocument(DocumentContext context)
        {
            // The base handling runs first. Breakdown items are then drawn before total items,
            // each list in the order it was collected.
            base.OnEndDocument(context);

            m_ZeiUchiwakeItems.ForEach(item => {
                OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
            });

            m_ZeiUchiwakeGokeiItems.ForEach(item => {
                OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
            });
        }
    }
    #endregion
}
