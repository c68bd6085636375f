/*
 * Fills each layout item of a test print with placeholder text chosen by the item's name and
 * format, and holds back tax breakdown items to draw them when the document ends. SetTestText
 * picks the filler. Formatted items get a pattern built from their format string. Full-width text
 * items get FullX cut to their width, and half-width code items get HalfX. A few items take their
 * value from the RAY rows. OnBeginItem collects the ZeiUchiwake_ items in m_ZeiUchiwakeItems,
 * OnBeginDocument empties that list and OnEndDocument draws it, so each document draws only its
 * own entries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.Controls;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.OutputTools;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format.SR100 {
    /// <summary>
    /// 注文書リストテスト印刷クラスです。
    /// </summary>
    internal class OutputDocumentTyumonTest : OutputDocumentTestPrintBase {
        // 漢字圏システム情報Entity
        private readonly BESysInfo m_SysInfo;
        /// <summary>
        /// 自動でレイアウトされる繰り返し明細行の消費税内訳項目のリストを取得します。
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItems = new List<AutoLayoutItem>();

        /// <summary>
        /// 帳票作成処理を行うインスタンスを初期化します。
        /// </summary>
        /// <param name="lotOption">ロット機能オプション</param>
        /// <param name="beRayCollection">データ行(RAYテーブル)の集合</param>
        /// <param name="sysInfo">漢字圏システム情報Entity</param>
        public OutputDocumentTyumonTest(OnOffType lotOption, List<BERAY> beRayCollection, BESysInfo sysInfo)
            : base(lotOption, beRayCollection) {
            // The system info is read only in OnBeginItem, where it supplies KeigenZeiritsuMark
            // for drawing the Zeiritsu items.
            this.m_SysInfo = sysInfo;
        }

        /// <summary>
        /// The row type is copied before the base call so the base sees the detail row type; every
        /// record must implement IDetailRecord, or the as-cast gives null and reading RowType
        /// throws.
        /// </summary>
        protected override void OnBeginRecord(DocumentContext context) {
            // 明細行の行位置を設定
            context.RowType = (context.Record as IDetailRecord).RowType;
            // 行情報を明細からリセットさせる
            base.OnBeginRecord(context);
        }

        /// <summary>
        /// Items with a format take the first branch and always return from it, so the name lists
        /// further down apply to SupplierTEL, SectionCode, Summary and the others only when they
        /// have no format.
        /// </summary>
        protected override void SetTestText(ItemContext item) {
            string formattedText = string.Empty;
            string tempName = item.Name;
            // 書式あり
            if (!string.IsNullOrEmpty(item.Format)) {
                // 数値系の場合半角数字で出力する
                if (tempName == "SupplierTEL") {
                    // The TEL and FAX items all make the same call with 4 as the last argument,
                    // while the code items below pass 2.
                    formattedText = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 4);
                }else if (tempName == "SupplierFAX") {
                    formattedText = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 4);
                }else if (tempName == "DirectTEL") {
                    formattedText = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 4);
                }else if (tempName == "DirectFAX") {
                    formattedText = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 4);
                }else if ((tempName == "SectionCode") || (tempName == "ChargeCode") || (tempName == "ProductCode") || (tempName == "WarehouseCode")) {
                    formattedText = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 2);
                }else if (tempName == "Summary") {
                    // The format text is kept as it is and padded with the start of FullX for the
                    // remaining width; for example, with DisplayDigits 10 and a format length of
                    // 4, FullX is cut to 6 and appended.
                    formattedText = item.Format + StringTool.GetStartSubString(TestOutputTool.FullX, item.DisplayDigits - StringTool.GetStringLength(item.Format));
                }else {
                    // Any other formatted item is treated as a number and gets the numeric
                    // pattern.
                    formattedText = TestOutputTool.GetFormatedNumberText(item.Format);
                }
                // 書式後に文字表示がない場合はテスト印刷を行わない。
                if (string.IsNullOrEmpty(formattedText)) {
                    // If the pattern comes out empty, Value and Format are both left as they were.
                    return;
                }
                item.Value = formattedText;
                // Format is cleared once Value holds the pattern, so the item carries only the
                // placeholder.
                item.Format = string.Empty;
                return;
            }
            // 全角文字項目
            // 仕入先名1 仕入先名2 住所1 住所2 部門名 担当者名 摘要
            // 直送先名1 直送先名2 案件名 商品名 商品名2 型番
            // 単位 単位区分 単位コメント 倉庫名 税区分
            if (tempName.StartsWith("SupplierName1_") || (tempName.StartsWith("SupplierName2_"))
                || (tempName == ("SupplierAddress1")) || (tempName == ("SupplierAddress2"))
                || (tempName.StartsWith("SupplierChargeName_")) || (tempName == ("SectionName"))
                || (tempName == ("ChargeName")) || (tempName == ("Summary"))
                || (tempName.StartsWith("SupplierName1Bottom_"))
                || (tempName.StartsWith("DirectName1_")) || (tempName.StartsWith("DirectName1Bottom_")) || (tempName.StartsWith("DirectName2_"))
                || (tempName == ("DirectAddress1")) || (tempName == ("DirectAddress2"))
                || (tempName.StartsWith("DirectChargeName_"))
                || (tempName == ("ProjectName"))
                || (tempName.StartsWith("ProductName_")) || (tempName.StartsWith("ProductNameBottom_"))
                || (tempName.StartsWith("ProductName2_")) || (tempName.StartsWith("ProductName2Bottom_"))
                || (tempName.StartsWith("ModelNumber_")) || (tempName.StartsWith("ModelNumberBottom_"))
                || (tempName == ("Unit")) || (tempName == ("TaniKubun1Unit")) || (tempName == ("WarehouseName"))
                || (tempName == ("TaxDivision"))
                || (tempName == ("TaniKubun")) || (tempName == ("TaniComment"))) {
                // A width of 1 gets a single "X" instead of a cut of FullX.
                if (item.DisplayDigits == 1) {
                    item.Value = "X";
                    return;
                }
                item.Value = StringTool.GetStartSubString(TestOutputTool.FullX, item.DisplayDigits);
                return;
            }
            // 敬称区分
            if (tempName.StartsWith("SupplierHonorificTitle_") || tempName.StartsWith("DirectHonorificTitle_")) {
                if (item.DisplayDigits == 1) {
                    item.Value = "X";
                } else {
                    item.Value = StringTool.GetStartSubString(TestOutputTool.FullX, item.DisplayDigits);
                }
                // Condition is the branch number eda used to find the RAY row with ray_flid 2;
                // when that row's ray_intg5 is 1, a space is put in front of the filler.
                int eda = item.Condition;
                if (this.m_BERAYCollection.Find(ray => ((ray.ray_flid == 2) && (ray.ray_eda == eda))).ray_intg5 == 1) {
                    item.Value = " " + item.Value;
                }
                return;
            }
            // 半角数字系項目
            // 仕入先コード 仕入先電話番号 仕入先ファックス番号 直送先コード 直送先電話番号 直送先ファックス番号
            // 郵便番号 直送元企業コード1 直送元企業コード2 直送先企業コード1 直送先企業コード2 直送元法人番号 直送先法人番号
            // 部門コード 担当者コード 案件コード 商品コード 摘要コード ロット品コード カラーNO サイズNO 摘要
            if ((tempName == "SupplierCode") || (tempName == "SupplierZipCode") || (tempName == "SupplierTEL") || (tempName == "SupplierFAX")
                || (tempName == ("SectionCode")) || (tempName == ("ChargeCode"))
                || tempName == ("DirectCode")|| tempName == ("DirectZipCode") || (tempName == "DirectTEL") || (tempName == "DirectFAX") || (tempName == ("OrderNumber2"))
                || (tempName == ("ProjectCode")) || (tempName == ("HachusakiKigyoCode1")) || (tempName == ("HachusakiKigyoCode2")) || (tempName == ("HachusakiHojinBango")) || (tempName == ("ChokusosakiKigyoCode1")) || (tempName == ("ChokusosakiKigyoCode2")) || (tempName == ("ChokusosakiHojinBango"))
                || (tempName == ("ProductCode")) || (tempName == ("WarehouseCode"))
                || (tempName == ("Color")) || (tempName == ("Size"))
                || (tempName == ("Remarks"))
                || (tempName == ("OrderNumber2"))
                || (tempName == ("ProductCode2")) || (tempName == ("ProductCode3"))) {
                // Every half-width item is filled with HalfX cut to DisplayDigits, whatever its
                // width.
                item.Value = StringTool.GetStartSubString(TestOutputTool.HalfX, item.DisplayDigits);
                return;
            }
            // 税込区分
            if (tempName == "TaxIncludedDivision") {
                // A single "*" is printed whatever the item's width.
                item.Value = "*";
                return;
            }
            if (tempName.StartsWith("ZeiUchiwake_")) {
                // ray_intg5 of the row for this item's Condition gives the number of lines; a
                // value of 3 gives three lines of 36 'X', each ending in a line break, and a value
                // of 0 or less gives an empty string.
                int uchiwakeSu = this.GetRay(item.Condition).ray_intg5;
                StringBuilder sb = new StringBuilder();
                string work = new string('X', 36);
                for (int i = 0; i < uchiwakeSu; i++) {
                    sb.AppendLine(work);
                }
                item.Value = sb.ToString();
            }
        }

        /// <summary>
        /// 項目描画を開始する前に呼び出されます。
        /// </summary>
        /// <param name="context">出力コンテキストクラスのインスタンス。</param>
        protected override void OnBeginItem(DocumentContext context) {
            // The base runs first, so the checks below work on the item as the base left it.
            base.OnBeginItem(context);
            if (context.Item.Name.StartsWith("Zeiritsu")) {
                BERAY ray = this.GetRay(context.Item.Condition);
                if (ray.ray_intg13 == 1) {
                    // The fixed test value is set only when the row's ray_intg13 is 1, and then
                    // DrawZeiritsu is called with true and the mark from the system info.
                    context.Item.Value = 9999999.9999M;
                    OutputTool.DrawZeiritsu(context, ray, true, this.m_SysInfo.KeigenZeiritsuMark);
                }
            }
            if (context.Item.Name.StartsWith("ZeiUchiwake_")) {
                BERAY ray = this.GetRay(context.Item.Condition);
                // The flag is true when ray_intg26 is above 6; for example, 7 gives true and 6
                // gives false. PrintCondition1 keeps the row's ray_intg5 so that OnEndDocument can
                // pass it to DrawCommentCore.
                var item = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                item.PrintCondition1 = ray.ray_intg5;
                m_ZeiUchiwakeItems.Add(item);
                // The item is cancelled at its own position, so it is drawn only from the list
                // when the document ends.
                context.Item.Cancel = true;
            }
        }
        protected override void OnBeginDocument(DocumentContext context) {
            base.OnBeginDocument(context);
            // The list is emptied after the base call so that entries from an earlier document are
            // not drawn again.
            this.m_ZeiUchiwakeItems.Clear();
        }
        protected override void OnEndDocument(DocumentContext context) {
            base.OnEndDocument(context);
            // After the base call, each collected item is drawn in the order it was added, with
            // the document's DrawContext and its own PrintCondition1.
            this.m_ZeiUchiwakeItems.ForEach(item => OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1));
        }
    }
}
