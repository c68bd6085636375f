namespace TORMETO.Kon.Barcode
{
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// バーコード描画の共通処理
    /// </summary>
    internal static class Common
    {
        /// <summary>
        /// Graphics のページ単位の長さをピクセル数に換算します（PageUnit と PageScale に従います）
        /// </summary>
        /// <param name="g">換算に使う Graphics</param>
        /// <param name="value">ページ単位の長さ</param>
        /// <returns>ピクセル数</returns>
        public static float ToPixel(Graphics g, float value)
        {
            PointF[] points = { new PointF(0f, 0f), new PointF(value, 0f) };
            g.TransformPoints(CoordinateSpace.Device, CoordinateSpace.Page, points);
            return points[1].X - points[0].X;
        }
    }
}
