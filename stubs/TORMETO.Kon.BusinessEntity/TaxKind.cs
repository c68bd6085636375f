// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: the tax rate kind (税種別) of a line.
namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>税種別</summary>
    public enum TaxKind
    {
        /// <summary>軽減税率（税率に軽減税率マークを付ける）</summary>
        Keigen = 1,
    }
}
