// Stand-in for the maker's TORMETO.BaseFramework assembly: FractionRoundType.
// The client only passes the value through (KingakuHasu → CalcInput.CalcKingaku); the three usual
// rounding rules are declared so that the amount calculation has something to round by.

namespace TORMETO.BaseFramework
{
    /// <summary>端数処理(金額の丸め方)</summary>
    public enum FractionRoundType
    {
        /// <summary>切り捨て</summary>
        Kirisute,
        /// <summary>四捨五入</summary>
        Shisyagonyu,
        /// <summary>切り上げ</summary>
        Kiriage,
    }
}
