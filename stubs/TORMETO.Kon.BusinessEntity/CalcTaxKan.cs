// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: how purchase tax is calculated (消費税通知)
// on a purchase-side slip.
namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>消費税通知（仕入）</summary>
    public enum CalcTaxKan
    {
        /// <summary>通知なし（税内訳の税込額だけの行は出さない）</summary>
        ExclusionJori = 0,
    }
}
