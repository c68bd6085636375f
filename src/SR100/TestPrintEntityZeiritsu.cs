/*
 * Supplies a detail record whose row type is always the per-tax-rate value from RowTypeDef.
 */
using TORMETO.ApplicationIntegration;
using TORMETO.BaseCtrl;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Common.Util;
using FormatBusiness = TORMETO.Kon.BusinessEntity.Format;

namespace TORMETO.Kon.Client.Format.SR100
{
    public class TestPrintEntityZeiritsu : IDetailRecord
    {

        #region IDetailRecord メンバ
    
        /// <summary>
        /// 行種別
        /// </summary>
        public string RowType
        {
            get
            {
                // No state is held, so every instance returns this same constant.
                return RowTypeDef.Zeiritsu;
            }
        }

        #endregion
    }
}
