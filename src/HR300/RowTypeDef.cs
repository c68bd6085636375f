/*
 * Declares string constants naming the kinds of rows a layout can print, from normal and blank
 * rows to subtotals, tax totals and the tax breakdown. Each value is spelled like its name.
 */
using System;
using System.Windows.Forms;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClientProxy;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.OutputTools;
using TORMETO.Kon.UIParts;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format.HR300
{
    /// <now>システム-横断-帳票デザイン変更</now>
    /// <summary>
    /// 行タイプの定義です。
    /// </summary>
    public class RowTypeDef
    {
        //通常行
        public const String Default = "Default";
        //小計
        public const String SubTotal = "SubTotal";
        //後続空白行
        public const String FollowingBlank = "FollowingBlank";
        //空白行
        public const String Blank = "Blank";
        //税抜計
        public const String TotalWithoutTax = "TotalWithoutTax";
        //税合計
        public const String TaxTotal = "TaxTotal";
        //税込合計
        public const String TaxInTotal1 = "TaxInTotal1";
        /// <summary>
        /// TaxInTotal1 to TaxInTotal3 are separate keys whose values differ only in the final
        /// digit.
        /// </summary>
        public const String TaxInTotal2 = "TaxInTotal2";
        public const String TaxInTotal3 = "TaxInTotal3";
        //税率別計合計
        public const String Zeiritsu = "Zeiritsu";
        // 外税・内税内訳
        public const String ZeiUchiwake = "ZeiUchiwake";
    }
}
