using TORMETO.Controls;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.Client.Format.SR100
{
    /// <summary>
    /// 行区分定義クラス
    /// </summary>
    public class RowTypeDef
    {
        /// <summary>
        /// デフォルト
        /// </summary>
        public const string Default = "Default";
        /// <summary>
        /// 税率別の税詳細行
        /// </summary>
        public const string Zeiritsu = "Zeiritsu";
        /// <summary>
        /// 内税内訳
        /// </summary>
        public const string ZeiUchiwake = "ZeiUchiwake";
    }
}
