/*
 * Collects the string keys for the detail-line fields of the HR300 slip layout as public
 * constants, one per field. They cover product, model and color values, price and amount values
 * with matching digit-count keys, tax and warehouse values, user setting values and unit-division
 * values. Every value is spelled exactly like its constant name, so a field can be referred to
 * through a compiler-checked constant instead of a literal. The class has no state and no methods;
 * it only groups the names.
 */
using System;

namespace TORMETO.Kon.Client.Format.HR300
{
    //------ ADD 2017/02/03 ------>>>
    /// <summary>
    /// 項目の定義です(伝票)。
    /// </summary>
    public class BodyItemDef
    {
        //見積番号
        public const String EstimateNumber = "EstimateNumber";
        //得意先コード
        public const String CustomerCode = "CustomerCode";
        //明細番号
        public const String DetailNumber = "DetailNumber";
        //品番
        public const String ProductCode = "ProductCode";
        //品名
        public const String ProductName = "ProductName";
        //品名抜き文字表示
        public const String ProductNameBottom = "ProductNameBottom";
        //型番
        public const String ModelNumber = "ModelNumber";
        //型番抜き文字表示
        public const String ModelNumberBottom = "ModelNumberBottom";
        //カラー名
        public const String Color = "Color";
        //規格
        public const String Size = "Size";
        //数量
        public const String Count = "Count";
        //箱数
        public const String Boxes = "Boxes";
        //金額
        public const String Amount = "Amount";
        //金額小数点桁数
        public const String AmountDecimalDigit = "AmountDecimalDigit";
        //単位
        public const String Unit = "Unit";
        //単価
        public const String UnitPrice = "UnitPrice";
        //単価小数点桁数
        public const String UnitPriceDecimalDigit = "UnitPriceDecimalDigit";
        //金額（内）
        public const String Money = "Money";
        //原単価
        public const String OriginalUnitPrice = "OriginalUnitPrice";
        //原単価桁数
        public const String OriginalUnitPriceDigit = "OriginalUnitPriceDigit";
        //原価金額
        public const String CostPriceMoney = "CostPriceMoney";
        //売単価
        public const String SalesUnitPrice = "SalesUnitPrice";
        //売単価桁数
        public const String SalesUnitPriceDigit = "SalesUnitPriceDigit";
        //売価金額
        public const String SalesPriceMoney = "SalesPriceMoney";
        //標準単価/積価単価
        public const String StandardPrice = "StandardPrice";
        //標準小数点桁数
        public const String StandardPriceDigit = "StandardPriceDigit";
        //標準金額
        public const String StandardMoney = "StandardMoney";
        //売上粗利額
        public const String GrossMargin = "GrossMargin";
        //粗利率
        public const String ProfitRate = "ProfitRate";
        //備考
        public const String Remarks = "Remarks";
        //税区分
        public const String TaxDivision = "TaxDivision";
        //税込区分
        public const String TaxIncludedDivision = "TaxIncludedDivision";
        //外税
        public const String TaxOutDetails = "TaxOutDetails";
        //内税
        public const String TaxInDetails = "TaxInDetails";
        //倉庫コード
        public const String WarehouseCode = "WarehouseCode";
        //倉庫名称
        public const String WarehouseName = "WarehouseName";
        //ユーザー設定値（商品一号）
        public const String ProductItem1 = "ProductItem1";
        //ユーザー設定値（商品二号）
        public const String ProductItem2 = "ProductItem2";
        //ユーザー設定値（商品三号）
        public const String ProductItem3 = "ProductItem3";
        //ユーザー設定値（売上一号）
        public const String SalesItem1 = "SalesItem1";
        //ユーザー設定値（売上二号）
        public const String SalesItem2 = "SalesItem2";
        //ユーザー設定値（売上三号）
        public const String SalesItem3 = "SalesItem3";
        /// <summary>
        /// Because these are const fields, their strings are copied into each calling assembly at
        /// compile time, so a changed value takes effect there only after those assemblies are
        /// rebuilt.
        /// </summary>
        public const String ProductCode2 = "ProductCode2";
        /// <summary>
        /// As with every key here, the value matches the field name exactly; two constants sharing
        /// one value could not be told apart by code that compares the strings.
        /// </summary>
        public const String ProductCode3 = "ProductCode3";
        /// <summary>
        /// Pairs with ProductName2Bottom below, in the same way ProductName pairs with
        /// ProductNameBottom and ModelNumber with ModelNumberBottom.
        /// </summary>
        public const String ProductName2 = "ProductName2";
        //品名2抜き文字表示
        public const String ProductName2Bottom = "ProductName2Bottom";

        // 見積書／納品書／売上伝票／請求書 に 税込区分 を印字します
        public const String TaxIncluded = "TaxIncluded";

        //税率
        public const String Zeiritsu = "Zeiritsu";
        //単位区分
        public const String TaniKubun = "TaniKubun";
        //外貨建額
        public const String TaniKubun1Amount = "TaniKubun1Amount";
        //外貨建単価
        public const String TaniKubun1Unit = "TaniKubun1Unit";
        //単位区分用の単位
        public const String TaniComment = "TaniComment";

        //原価税区分
        public const String CostTaxIncludedDivision = "CostTaxIncludedDivision";
        //原価税率
        public const String CostZeiritsu = "CostZeiritsu";

    }
   // ------ ADD 2017/02/03 ------<<<
}
