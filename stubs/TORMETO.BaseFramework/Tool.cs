// Stand-in for the maker's TORMETO.BaseFramework assembly: numeric helpers.
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 数値の補助。
    /// </summary>
    public static class Tool
    {
        /// <summary>
        /// 小数 digits 桁より下を切り捨てます（0 に向かって）。例：RoundDown(1.259m, 2) = 1.25、RoundDown(-1.259m, 2) = -1.25。
        /// </summary>
        public static decimal RoundDown(decimal value, int digits)
        {
            if (digits < 0)
            {
                digits = 0;
            }
            decimal scale = 1m;
            for (int i = 0; i < digits; i++)
            {
                scale *= 10m;
            }
            return decimal.Truncate(value * scale) / scale;
        }
    }
}
