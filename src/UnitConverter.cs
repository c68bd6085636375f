// The client's own unit converter for the designer screen. Every user sits inside
// TORMETO.Kon.Client.Format, so the class lives there.
using System;
using System.Drawing;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 単位変換。インチ・ミリ・twips（1インチ = 1440 twips）と画面ピクセルを相互に変換します。
    /// ピクセルは画面の解像度（DPI）から求めます。
    /// </summary>
    public class UnitConverter
    {
        /// <summary>1インチのtwips数。</summary>
        private const double TwipsPerInch = 1440d;

        /// <summary>1インチのミリ数。</summary>
        private const double MilliPerInch = 25.4d;

        /// <summary>解像度が取れないときの値（96 DPI）。</summary>
        private const int DefaultDpi = 96;

        /// <summary>
        /// The instance is created once, when the type is first used. The DPI is therefore read a
        /// single time, and later display changes are not picked up.
        /// </summary>
        private static readonly UnitConverter s_Instance = new UnitConverter();

        private readonly int m_PixelsPerInchX;
        private readonly int m_PixelsPerInchY;

        /// <summary>
        /// 画面の解像度を読み込みます。
        /// </summary>
        private UnitConverter()
        {
            // The defaults are set first, so a failed Graphics call or a non-positive DPI leaves
            // 96.
            this.m_PixelsPerInchX = DefaultDpi;
            this.m_PixelsPerInchY = DefaultDpi;
            try
            {
                // A window handle of zero gives a Graphics for the whole screen.
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    if (g.DpiX > 0)
                    {
                        // The DPI is rounded to whole pixels per inch: 119.6 gives 120.
                        this.m_PixelsPerInchX = (int)Math.Round(g.DpiX);
                    }
                    if (g.DpiY > 0)
                    {
                        this.m_PixelsPerInchY = (int)Math.Round(g.DpiY);
                    }
                }
            }
            catch (Exception)
            {
                // 画面が無い環境（サービス・テスト）では 96 DPI とみなす。
            }
        }

        /// <summary>
        /// 唯一のインスタンス。
        /// </summary>
        public static UnitConverter Instance
        {
            // The static Location methods use this same instance's DPI.
            get { return s_Instance; }
        }

        /// <summary>
        /// 画面の横方向の解像度（1インチあたりのピクセル数）。
        /// </summary>
        public int PixelsPerInchX
        {
            get { return this.m_PixelsPerInchX; }
        }

        /// <summary>
        /// 画面の縦方向の解像度（1インチあたりのピクセル数）。
        /// </summary>
        public int PixelsPerInchY
        {
            get { return this.m_PixelsPerInchY; }
        }

        /// <summary>インチをtwipsに変換します。</summary>
        public double InchToTwips(double inch)
        {
            return inch * TwipsPerInch;
        }

        /// <summary>ミリをtwipsに変換します。</summary>
        public double MilliToTwips(double milli)
        {
            // 10 mm gives 10 × 1440 / 25.4 ≈ 566.9 twips.
            return milli * TwipsPerInch / MilliPerInch;
        }

        /// <summary>インチをミリに変換します。</summary>
        public double InchToMilli(double inch)
        {
            return inch * MilliPerInch;
        }

        /// <summary>ミリをインチに変換します。</summary>
        public double MilliToInch(double milli)
        {
            return milli / MilliPerInch;
        }

        /// <summary>twipsを横方向のピクセルに変換します。</summary>
        public double TwipsToPixelsX(double twips)
        {
            // 1440 twips is one inch: 96 px at 96 DPI, 120 px at 120 DPI.
            return twips * this.m_PixelsPerInchX / TwipsPerInch;
        }

        /// <summary>twipsを縦方向のピクセルに変換します。</summary>
        public double TwipsToPixelsY(double twips)
        {
            return twips * this.m_PixelsPerInchY / TwipsPerInch;
        }

        /// <summary>横方向のピクセルをtwipsに変換します。</summary>
        public double PixelsToTwipsX(int pixels)
        {
            return pixels * TwipsPerInch / this.m_PixelsPerInchX;
        }

        /// <summary>縦方向のピクセルをtwipsに変換します。</summary>
        public double PixelsToTwipsY(int pixels)
        {
            return pixels * TwipsPerInch / this.m_PixelsPerInchY;
        }

        /// <summary>ミリをピクセルに変換します（横方向の解像度）。</summary>
        public double MilliToPixel(double milli)
        {
            // 25.4 mm is one inch, so it gives 96 px at 96 DPI.
            return milli / MilliPerInch * this.m_PixelsPerInchX;
        }

        /// <summary>ピクセルをミリに変換します（横方向の解像度）。</summary>
        public double PixelToMilli(double pixel)
        {
            return pixel * MilliPerInch / this.m_PixelsPerInchX;
        }

        /// <summary>
        /// 0.1ミリ単位の横位置を画面のピクセル位置に変換します。
        /// </summary>
        /// <param name="milliXPerTen">0.1ミリ単位の横位置</param>
        public static int LocationMilliXPerTenToX(int milliXPerTen)
        {
            // 四捨五入するので、ピクセル → 0.1ミリ（切り捨て）→ ピクセルで元の位置に戻る。
            return (int)Math.Round(milliXPerTen / 10d / MilliPerInch * s_Instance.m_PixelsPerInchX);
        }

        /// <summary>
        /// 0.1ミリ単位の縦位置を画面のピクセル位置に変換します。
        /// </summary>
        /// <param name="milliYPerTen">0.1ミリ単位の縦位置</param>
        public static int LocationMilliYPerTenToY(int milliYPerTen)
        {
            // This uses the same rounding as the X version: 100 (10 mm) at 96 DPI is 37.8, so 38.
            return (int)Math.Round(milliYPerTen / 10d / MilliPerInch * s_Instance.m_PixelsPerInchY);
        }

        /// <summary>
        /// 画面の横ピクセル位置を0.1ミリ単位に変換します。
        /// </summary>
        /// <param name="x">ピクセル位置</param>
        public static double LocationXToMilliXPerTen(int x)
        {
            // The result is not rounded: at 96 DPI, x = 1 gives about 2.646 and x = 96 gives 254.
            return x * MilliPerInch * 10d / s_Instance.m_PixelsPerInchX;
        }

        /// <summary>
        /// 画面の縦ピクセル位置を0.1ミリ単位に変換します。
        /// </summary>
        /// <param name="y">ピクセル位置</param>
        public static double LocationYToMilliYPerTen(int y)
        {
            return y * MilliPerInch * 10d / s_Instance.m_PixelsPerInchY;
        }
    }
}
