// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: amount and rate calculations of
// the input screens, used again when a form is printed.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>
    /// 入力時の計算（金額・率）。
    /// </summary>
    public static class CalcInput
    {
        /// <summary>
        /// 金額 = 数量 × 単価 を、金額端数処理に従って円未満を丸めて求めます。
        /// </summary>
        /// <param name="suryo">数量</param>
        /// <param name="tanka">単価</param>
        /// <param name="hasu">金額端数処理</param>
        /// <param name="kingaku">金額</param>
        /// <returns>計算できたら true。桁あふれのときは false（金額は 0）。</returns>
        public static bool CalcKingaku(decimal suryo, decimal tanka, FractionRoundType hasu, out decimal kingaku)
        {
            kingaku = decimal.Zero;
            try
            {
                decimal value = suryo * tanka;
                switch (hasu)
                {
                    case FractionRoundType.Kirisute:
                        value = decimal.Truncate(value);
                        break;
                    case FractionRoundType.Kiriage:
                        value = value < 0 ? decimal.Floor(value) : decimal.Ceiling(value);
                        break;
                    default:
                        value = Math.Round(value, 0, MidpointRounding.AwayFromZero);
                        break;
                }
                kingaku = value;
                return true;
            }
            catch (OverflowException)
            {
                return false;
            }
        }

        /// <summary>
        /// 粗利率（%）= 粗利益 ÷（金額 − 内税額）× 100 を求めます。税抜の金額が 0 のときは 0。
        /// 丸めは行いません（印字の編集で桁を揃える）。
        /// </summary>
        /// <param name="arari">粗利益</param>
        /// <param name="kingaku">金額（内税を含む）</param>
        /// <param name="zeigaku">内税額</param>
        public static decimal CalcRitsu(decimal arari, decimal kingaku, decimal zeigaku)
        {
            decimal baseAmount = kingaku - zeigaku;
            if (baseAmount == decimal.Zero)
            {
                return decimal.Zero;
            }
            return arari / baseAmount * 100m;
        }
    }
}
