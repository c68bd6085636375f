/*
 * Defines the item-name keys, row kinds and fixed row counts used by the HR100 layout, and a
 * record type that reports the tax-rate row kind. Header-wide names are in GlobalItemDef and
 * detail-line names are in BodyItemDef. Each name constant's value equals its own identifier.
 * OutputDocumentNouhinTest matches layout item names against the same text, written as string
 * literals and often with a "_" suffix, rather than through these constants. A record exposes its
 * row kind through IDetailRecord.RowType, and OnBeginRecord copies that value into the document
 * context.
 */
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.BusinessEntity;
using TORMETO.BaseFramework;
using TORMETO.OutputTools;


namespace TORMETO.Kon.Client.Format.HR100
{
    #region 明細エンティティの行数を定義します
    /// <summary>
    /// 明細エンティティの行数を定義します。<br/>
    /// </summary>
    /// <returns> 
    /// 明細エンティティの行数を定義します。<br/>
    /// <paramref name="Header"/> ヘッダー部の明細エンティティの行数 <br/>
    /// <paramref name="Detail"/> ボディー部の明細エンティティの行数 <br/>
    /// <paramref name="Total"/>  明細件数が規定の件数より少ない場合、ダミー伝票を出力するに件数を定義する
    /// <br/>
    /// </returns>
    internal class NouhinItemCount
    {
        /// <summary>
        /// These are compile-time constants, so their values are copied into any referencing
        /// assembly when it compiles; another assembly keeps the old Header (92), Detail (48) or
        /// Total (20) until it is rebuilt.
        /// </summary>
        public const int Header = 92;
        public const int Detail = 48;
        public const int Total = 20;
    }
    #endregion

    /// <summary>
    /// 各データ行の種別定義クラスです
    /// </summary>
    public class RowTypeDef
    {
        //デフォルトデータ行
        public const string Default = "Default";
        /// <summary>
        /// 税率
        /// </summary>
        public const string Zeiritsu = "Zeiritsu";
        /// <summary>
        /// 税内訳
        /// </summary>
        public const string ZeiUchiwake = "ZeiUchiwake";
    }
    #region 全体固定項目名
    /// <summary>
    /// 全体固定項目名
    /// </summary>
    public class GlobalItemDef
    {
        /// <summary>
        /// SetTestText checks item names with its own literals such as "CustomerTEL", so changing
        /// any value here also means changing those checks. The date items have no case of their
        /// own. When the layout gives them a format, the test print fills them from
        /// GetFormatedNumberText; with no format their value is left as it is.
        /// </summary>
        public const string TodayDate1 = "TodayDate1";
        public const string TodayDate2 = "TodayDate2";
        public const string TodayDate3 = "TodayDate3";
        public const string SalesDate1 = "SalesDate1";
        public const string SalesDate2 = "SalesDate2";
        public const string SalesDate3 = "SalesDate3";
        public const string RequestDate1 = "RequestDate1";
        public const string RequestDate2 = "RequestDate2";
        public const string RequestDate3 = "RequestDate3";
        /// <summary>
        /// Without a format, BiographyWard gets the mixed-width sample. Under a PA1308 layout it is
        /// also one of the section-3 items that OnBeginItem redraws one item height lower.
        /// </summary>
        public const string BiographyWard = "BiographyWard";
        /// <summary>
        /// SlipNumber1 and SlipNumberInner are both among the PA1308 items that get redrawn shifted
        /// down. BodyItemDef.SlipNumber1 holds the same text, so the name alone does not tell a
        /// header item from a detail item.
        /// </summary>
        public const string SlipNumber1 = "SlipNumber1";
        public const string SlipNumber2 = "SlipNumber2";
        public const string SlipNumberInner = "SlipNumberInner";
        public const string EstimateNumber = "EstimateNumber";
        public const string OrderNumber = "OrderNumber";
        /// <summary>
        /// Without a format, CustomerCode gets a half-width sample. It also gets the PA1308 shift,
        /// and so do RequestCode and the sales and request dates.
        /// </summary>
        public const string CustomerCode = "CustomerCode";
        /// <summary>
        /// Layout names for the name fields carry a suffix and are matched by prefix, as in
        /// "CustomerName1_". "CustomerName1Bottom_x" does not start with "CustomerName1_", so the
        /// Bottom variants need their own prefix checks.
        /// </summary>
        public const string CustomerName1 = "CustomerName1";
        public const string CustomerName1Bottom = "CustomerName1Bottom";
        public const string CustomerName2 = "CustomerName2";
        public const string CustomerZipCode = "CustomerZipCode";
        public const string CustomerAddress1 = "CustomerAddress1";
        public const string CustomerAddress2 = "CustomerAddress2";
        /// <summary>
        /// With a format, each TEL and FAX item (Customer, Request, Direct and Kessaikaisya) is
        /// formatted from HalfX with the argument 4. Without a format, it gets plain half-width X
        /// characters cut to DisplayDigits.
        /// </summary>
        public const string CustomerTEL = "CustomerTEL";
        public const string CustomerFAX = "CustomerFAX";
        public const string CustomerChargeName = "CustomerChargeName";
        /// <summary>
        /// Honorific items are matched as "CustomerHonorificTitle_" and similar prefixes and get a
        /// full-width sample. A leading half-width space is added when the matching ray_flid 2 row
        /// has ray_intg5 equal to 1.
        /// </summary>
        public const string CustomerHonorificTitle = "CustomerHonorificTitle";
        public const string RequestCode = "RequestCode";
        public const string RequestName1 = "RequestName1";
        public const string RequestName1Bottom = "RequestName1Bottom";
        public const string RequestName2 = "RequestName2";
        public const string RequestZipCode = "RequestZipCode";
        public const string RequestAddress1 = "RequestAddress1";
        public const string RequestAddress2 = "RequestAddress2";
        public const string RequestTEL = "RequestTEL";
        public const string RequestFAX = "RequestFAX";
        public const string RequestChargeName = "RequestChargeName";
        public const string RequestHonorificTitle = "RequestHonorificTitle";
        /// <summary>
        /// With a format, SectionCode and ChargeCode are formatted from HalfX with the argument 2,
        /// as WarehouseCode and ProductCode are. Without a format, all four get half-width X
        /// characters.
        /// </summary>
        public const string SectionCode = "SectionCode";
        public const string SectionName = "SectionName";
        public const string ChargeCode = "ChargeCode";
        public const string ChargeName = "ChargeName";
        public const string Summary = "Summary";
        public const string DirectCode = "DirectCode";
        /// <summary>
        /// With a format, only names starting with "DirectName1_" take the FullX branch with the
        /// argument 8. A "DirectName1Bottom_" item fails that prefix test and falls through to
        /// number formatting.
        /// </summary>
        public const string DirectName1 = "DirectName1";
        public const string DirectName1Bottom = "DirectName1Bottom";
        public const string DirectName2 = "DirectName2";
        public const string DirectZipCode = "DirectZipCode";
        public const string DirectAddress1 = "DirectAddress1";
        public const string DirectAddress2 = "DirectAddress2";
        public const string DirectTEL = "DirectTEL";
        public const string DirectFAX = "DirectFAX";
        public const string DirectChargeName = "DirectChargeName";
        public const string DirectHonorificTitle = "DirectHonorificTitle";
        public const string CompanyShopCode = "CompanyShopCode";
        public const string ClassificationCode = "ClassificationCode";
        public const string SlipDivision = "SlipDivision";
        public const string ClientCode = "ClientCode";
        public const string CollationAccount = "CollationAccount";
        /// <summary>
        /// The HR100 test print leaves SlipTitle's value untouched when no format is set.
        /// </summary>
        public const string SlipTitle = "SlipTitle";
        public const string SlipNumberSecond = "SlipNumberSecond";
        public const string ProjectCode = "ProjectCode";
        public const string ProjectName = "ProjectName";
        /// <summary>
        /// All the Kigyo code and HojinBango items get the half-width sample when no format is set.
        /// </summary>
        public const string TokuisakiKigyoCode1 = "TokuisakiKigyoCode1";
        public const string TokuisakiKigyoCode2 = "TokuisakiKigyoCode2";
        public const string SeikyusakiKigyoCode1 = "SeikyusakiKigyoCode1";
        public const string SeikyusakiKigyoCode2 = "SeikyusakiKigyoCode2";
        public const string ChokusosakiKigyoCode1 = "ChokusosakiKigyoCode1";
        public const string ChokusosakiKigyoCode2 = "ChokusosakiKigyoCode2";
        public const string TokuisakiHojinBango = "TokuisakiHojinBango";
        public const string SeikyusakiHojinBango = "SeikyusakiHojinBango";
        public const string ChokusosakiHojinBango = "ChokusosakiHojinBango";
        /// <summary>
        /// The test print fills items named "ZeiUchiwake_…" with X lines. OnBeginItem then holds
        /// them back and draws them at the end of the document.
        /// </summary>
        public const string ZeiUchiwake = "ZeiUchiwake";
        /// <summary>
        /// With a format, this item is formatted from HalfX with the argument 10. Without one, it
        /// is half-width X characters.
        /// </summary>
        public const string JigyosyaBango = "JigyosyaBango";                        // 事業者番号 

        // 決済情報
        public const string KessaiFee = "KessaiFee"; // 決済手数料
        /// <summary>
        /// The Kessaibi dates have no special case; with a format they go through
        /// GetFormatedNumberText.
        /// </summary>
        public const string Kessaibi1 = "Kessaibi1"; // 決済日1
        public const string Kessaibi2 = "Kessaibi2"; // 決済日2
        public const string Kessaibi3 = "Kessaibi3"; // 決済日3
        /// <summary>
        /// KessaiTekiyo and the Kessaikaisya name and address items are in the mixed-width group;
        /// the name items are matched by prefix with a "_" suffix.
        /// </summary>
        public const string KessaiTekiyo = "KessaiTekiyo"; // 決済摘要
        public const string KessaikaisyaCode = "KessaikaisyaCode"; // 決済代行会社コード
        public const string KessaikaisyaMei1 = "KessaikaisyaMei1"; // 決済代行会社名1
        public const string KessaikaisyaMei1Bottom = "KessaikaisyaMei1Bottom"; // 決済代行会社名1 名寄せ元
        public const string KessaikaisyaMei2 = "KessaikaisyaMei2"; // 決済代行会社名2
        public const string KessaikaisyaYubinBango = "KessaikaisyaYubinBango"; // 決済代行会社郵便番号
        public const string KessaikaisyaJyusyo1 = "KessaikaisyaJyusyo1"; // 決済代行会社住所1
        public const string KessaikaisyaJyusyo2 = "KessaikaisyaJyusyo2"; // 決済代行会社住所2
        public const string KessaikaisyaTEL = "KessaikaisyaTEL"; // 決済代行会社TEL番号
        public const string KessaikaisyaFAX = "KessaikaisyaFAX"; // 決済代行会社FAX番号
        public const string KessaikaisyaSenpoTantosya = "KessaikaisyaSenpoTantosya"; // 決済代行会担当者名
        public const string KessaikaisyaKeisyo = "KessaikaisyaKeisyo"; // 決済代行会敬称
        public const string KessaikaisyaKigyoCode1 = "KessaikaisyaKigyoCode1"; // 決済代行会企業コード
        public const string KessaikaisyaKigyoCode2 = "KessaikaisyaKigyoCode2"; // 決済代行会企業コード二
        public const string KessaikaisyaHojinBango = "KessaikaisyaHojinBango"; // 決済代行会法人番号

        // 商品印刷用金額項目
        #region
        public const string BoxesTotal = "BoxesTotal";   // 個口数合計 
        /// <summary>
        /// None of the totals appear in any name list of SetTestText. With a format they are filled
        /// from GetFormatedNumberText, and without one their value is left unchanged.
        /// </summary>
        public const string AmountTotal = "AmountTotal";   // 数量合計 
        public const string SalesTotal = "SalesTotal";   // 売上金額合計 
        public const string TaxOutTotal = "TaxOutTotal";   // 外税金額合計 
        public const string TaxIncludedSalesTotal = "TaxIncludedSalesTotal";   // 売上金額計（税込） 
        public const string TaxInTotal = "TaxInTotal";   // 内税金額合計 
        public const string TaxExcludedSalesTotal = "TaxExcludedSalesTotal";   // 売上金額計（税抜） 
        public const string TaxTotal = "TaxTotal";   // Total
        public const string SalesPriceMoneyTotal = "SalesPriceMoneyTotal";   // 売価金額計 
        public const string StandardMoneyTotal = "StandardMoneyTotal";   // 売上原価合計 
        public const string GrossMarginTotal = "GrossMarginTotal";   // 粗利益計 
        public const string ProductItem1Total = "ProductItem1Total";   // 品番１合計 
        public const string ProductItem2Total = "ProductItem2Total";   // 品番２合計 
        public const string ProductItem3Total = "ProductItem3Total";   // 品番３合計 
        public const string SalesItem1Total = "SalesItem1Total";   // 売上項目１合計 
        public const string SalesItem2Total = "SalesItem2Total";   // 売上項目２合計 
        public const string SalesItem3Total = "SalesItem3Total";	// 売上項目３合計 
        /// <summary>
        /// CheckDigit sits among the totals and gets the same treatment: number formatting when a
        /// format is set, and nothing otherwise.
        /// </summary>
        public const string CheckDigit = "CheckDigit"; // チェックデジット
        public const string CostPriceTotal = "CostPriceTotal";   // 原価金額合計 
        public const string ProfitRateTotal = "ProfitRateTotal";   // 利益率合計
        public const string TaniKubun1AmountTotal = "TaniKubun1AmountTotal";   // 数量１合計 
        #endregion
    }
    #endregion

    #region 明細固定項目名
    /// <summary>
    /// 明細固定項目名
    /// </summary>
    public class BodyItemDef
    {
        /// <summary>
        /// This has the same value as GlobalItemDef.SlipNumber1, so code that compares only the
        /// string matches both.
        /// </summary>
        public const string SlipNumber1 = "SlipNumber1";
        public const string ProductCode = "ProductCode";
        public const string ProductName = "ProductName";
        /// <summary>
        /// "ProductName_" and "ProductNameBottom_" are tested as separate prefixes in the HR100
        /// test print. The Bottom name does not start with "ProductName_", so it would not be
        /// caught by the shorter prefix.
        /// </summary>
        public const string ProductNameBottom = "ProductNameBottom";
        public const string ModelNumber = "ModelNumber";
        public const string ModelNumberBottom = "ModelNumberBottom";
        public const string Color = "Color";
        /// <summary>
        /// Color, Size and Remarks are printed as half-width X characters when no format is set.
        /// </summary>
        public const string Size = "Size";
        public const string Ward = "Ward";
        public const string Count = "Count";
        public const string Boxes = "Boxes";
        public const string Amount = "Amount";
        public const string AmountDecimalDigit = "AmountDecimalDigit";
        public const string Unit = "Unit";
        public const string UnitPrice = "UnitPrice";
        public const string UnitPriceDecimalDigit = "UnitPriceDecimalDigit";
        public const string SalesMoney = "SalesMoney";
        public const string SalesUnitPrice = "SalesUnitPrice";
        public const string SalePriceAmountOfMoney = "SalePriceAmountOfMoney";
        public const string StandardPrice = "StandardPrice";
        public const string StandardMoney = "StandardMoney";
        public const string GrossMargin = "GrossMargin";
        public const string Remarks = "Remarks";
        /// <summary>
        /// Without a format, TaxDivision gets the mixed-width sample. TaxIncludedDivision gets a
        /// single "*" in the HR100 test print.
        /// </summary>
        public const string TaxDivision = "TaxDivision";
        public const string TaxIncludedDivision = "TaxIncludedDivision";
        public const string TaxOutDetails = "TaxOutDetails";
        public const string TaxInDetails = "TaxInDetails";
        public const string WarehouseCode = "WarehouseCode";
        public const string WarehouseName = "WarehouseName";
        /// <summary>
        /// ProductItem and SalesItem names have no special case; formatted items get number text.
        /// </summary>
        public const string ProductItem1 = "ProductItem1";      // 商品項目１ 
        public const string ProductItem2 = "ProductItem2";      // 商品項目２
        public const string ProductItem3 = "ProductItem3";      // 商品項目３ 
        public const string SalesItem1 = "SalesItem1";      // 売上項目１ 
        public const string SalesItem2 = "SalesItem2";      // 売上項目２ 
        public const string SalesItem3 = "SalesItem3";      // 売上項目３
        public const string ProductCode2 = "ProductCode2";
        public const string ProductCode3 = "ProductCode3";
        public const string ProductName2 = "ProductName2";
        public const string ProductName2Bottom = "ProductName2Bottom";
        public const string TaxIncluded = "TaxIncluded";
        public const string OriginalUnitPrice = "OriginalUnitPrice"; // 原単価
        public const string CostPriceMoney = "CostPriceMoney";  // 原価金額
        public const string ProfitRate = "ProfitRate";          // 利益率
        /// <summary>
        /// OnBeginItem matches this by prefix. When the item's RAY row has ray_intg13 equal to 1,
        /// the value becomes the all-nines sample 9999999.9999 and DrawZeiritsu draws it.
        /// </summary>
        public const string Zeiritsu = "Zeiritsu";                            // 税率
        public const string TaniKubun = "TaniKubun";
        public const string TaniKubun1Amount = "TaniKubun1Amount";      // 数量1
        public const string TaniKubun1Unit = "TaniKubun1Unit";             // 単位1
        public const string TaniComment = "TaniComment";                   // 単位区分コメント
        /// <summary>
        /// LotNo and LotYukoKigen get sample text only when LotOption is On. Otherwise they keep
        /// whatever value they had.
        /// </summary>
        public const string LotNo = "LotNo";                // ロット番号
        public const string LotYukoKigen = "LotYukoKigen";                 // 有効期限
        public const string CostTaxIncludedDivision = "CostTaxIncludedDivision";   // 原単価消費税転嫁方式
        /// <summary>
        /// Only the HR100 test print checks the "CostZeiritsu" prefix. The HR200 test checks
        /// StartsWith("Zeiritsu"), which "CostZeiritsu" does not satisfy.
        /// </summary>
        public const string CostZeiritsu = "CostZeiritsu";                         // 原単価税率
    }
    #endregion

    #region 税ごと合計用
    /// <summary>
    /// 税ごと合計用
    /// </summary>
    public class TestPrintEntityZeiritsu : IDetailRecord
    {
        /// <summary>
        /// The record has no data fields; it only reports the "Zeiritsu" row kind. OnBeginRecord
        /// reads this through IDetailRecord and copies it into context.RowType.
        /// </summary>
        public string RowType
        {
            get
            {
                return RowTypeDef.Zeiritsu;
            }
        }
    }
    #endregion
}
