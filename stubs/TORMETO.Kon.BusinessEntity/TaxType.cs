// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: the tax inclusion kind (税込区分) of a line.
namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>税込区分</summary>
    public enum TaxType
    {
        /// <summary>外税（税抜）</summary>
        SOTOZEI = 0,
        /// <summary>内税（税込）</summary>
        Komi = 1,
    }
}
