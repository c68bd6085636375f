// Stand-in for the maker's TORMETO.BaseFramework assembly: options of a money format.
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 金額編集の指定。
    /// </summary>
    [Flags]
    public enum MoneyFlags
    {
        /// <summary>小数桁より下を切り捨てる（指定が無ければ四捨五入）。</summary>
        RoundDownSF = 1,

        /// <summary>小数点以下がすべて 0 のときは小数点以下を印字しない。</summary>
        OmitDecimalSF = 2,

        /// <summary>値が 0 のときは何も印字しない（空文字）。</summary>
        ZeroSuppressZ = 4,

        /// <summary>3桁ごとにカンマを入れる。</summary>
        Thousand = 8,
    }
}
