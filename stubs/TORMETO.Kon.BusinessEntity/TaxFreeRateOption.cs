// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: the reduced-rate mark setting of a tax-rate item (ray_intg13).

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>軽減税率マークの打ち出し</summary>
    public enum TaxFreeRateOption
    {
        /// <summary>打ち出す</summary>
        ON = 1,
    }
}
