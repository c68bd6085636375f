// Stand-in for the maker's TORMETO.BaseFramework assembly: loose value converters.
using System;
using System.Globalization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 値の変換。
    /// </summary>
    public static class CC
    {
        /// <summary>
        /// 値を int にします（列挙値はその数値、null は 0）。
        /// </summary>
        /// <param name="value">値</param>
        public static int OInt(object value)
        {
            return Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 値を decimal にします。
        /// </summary>
        /// <param name="value">値</param>
        public static decimal Dec(int value)
        {
            return value;
        }
    }
}
