/*
 * Holds one consumption-tax aggregate entry: a tax rate, a tax kind and an aggregated amount, each
 * readable and writable after construction.
 */
using TORMETO.Kon.BusinessEntity;


namespace TORMETO.Kon.Client.Format.Output
{
    /// <summary>
    /// 消費税集計データを保持するクラスです
    /// </summary>
    class TaxSyubetsuTotal
    {
        /// <summary> 税率 </summary>
        private decimal m_ZeiRitsu;
        public decimal ZeiRitsu
        {
            get { return m_ZeiRitsu; }
            set { m_ZeiRitsu = value; }
        }

        /// <summary> 課税区分 </summary>
        private TaxKind m_ZeiSyubetsu;
        public TaxKind ZeiSyubetsu
        {
            get { return m_ZeiSyubetsu; }
            set { m_ZeiSyubetsu = value; }
        }

        /// <summary> 集計値 </summary>
        private decimal m_Value;
        /// <summary>
        /// The setter lets a caller update the amount in place without replacing the object.
        /// </summary>
        public decimal Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// Stores the three arguments unchecked, so zero or negative rates and amounts are kept as
        /// given.
        /// </summary>
        public TaxSyubetsuTotal(decimal zeiRitsu, TaxKind zeiSyubetsu, decimal value)
        {
            m_ZeiRitsu = zeiRitsu;
            m_ZeiSyubetsu = zeiSyubetsu;
            m_Value = value;
        }
    }
}
