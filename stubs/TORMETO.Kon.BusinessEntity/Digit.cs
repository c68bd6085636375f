// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: the number of decimal places of a quantity,
// price or item value (桁数). Cast to int it is the number of decimals; the callers read Default as 0 decimals.
namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>小数桁数</summary>
    public enum Digit
    {
        /// <summary>未設定（小数なしとして扱う）</summary>
        Default = -1,
        /// <summary>小数なし</summary>
        Zero = 0,
    }
}
