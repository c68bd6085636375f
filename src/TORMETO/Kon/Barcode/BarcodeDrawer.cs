/*
 * Draws barcodes either straight onto a given Graphics or into a white bitmap for embedding. Both
 * paths go through CreateRenderer, which gets an IBarcode for the type from TormetoBarcodeFactory
 * and copies a DrawCondition's settings onto it. GetBarcodeImage converts its sizes to pixels on a
 * temporary screen Graphics and allocates the bitmap there. It then draws into that bitmap in
 * pixel units via DrawBarcode.
 */
namespace TORMETO.Kon.Barcode
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;


    internal static class BarcodeDrawer
    {
        /// <summary>
        /// 作成
        /// </summary>
        private static IBarcode CreateRenderer(BarcodeType type, Graphics g, DrawCondition condition)
        {
            IBarcode renderer = TormetoBarcodeFactory.Create(type, g);

            //描画設定
            if (condition == null) condition = new DrawCondition();

            // Every setting comes from the condition, which is a default DrawCondition when null
            // was passed, so callers may omit it.
            renderer.DispStartStopCode = condition.DisplayStartStop;
            renderer.KuroBarChousei = condition.KuroBarChosei;
            renderer.TextFont = condition.TextFont;
            renderer.TextWrite = condition.TextWrite;
            // TextInner and TextKintou both follow TextWrite, but JAN8 and JAN13 get the inverse
            // for TextKintou; TextWrite true yields TextKintou false for those two types and true
            // for all others.
            renderer.TextInner = condition.TextWrite;    // 個別属性
            renderer.IgnoreCheckDigit = condition.IgnoreCheckDigit;
            // JAN13、JAN8の場合は値を入れ替える（元が逆で、表示されていた為）
            renderer.TextKintou = (type == BarcodeType.JAN8 || type == BarcodeType.JAN13) ? !condition.TextWrite : condition.TextWrite;

            return renderer;
        }

        #region 描画処理

        /// <summary>
        /// バーコードを描画
        /// </summary>
        /// <param name="code"></param>
        /// <param name="rect"></param>
        /// <param name="type"></param>
        /// <param name="g"></param>
        public static void DrawBarcode(string code, RectangleF rect, BarcodeType type, Graphics g)
        {
            DrawBarcode(code, rect, type, g, null);
        }

        /// <summary>
        /// バーコードを描画
        /// </summary>
        public static void DrawBarcode(string code, RectangleF rect, BarcodeType type, Graphics g, DrawCondition condition)
        {
            IBarcode iBarcode = CreateRenderer(type, g, condition);

            iBarcode.DrawDirect(code, rect.X, rect.Y, rect.Width, rect.Height);
        }
        #endregion

        /// <summary>
        /// TopForm埋め込み用のバーコードImageを取得
        /// </summary>
        public static Image GetBarcodeImage(string code, float width, float height, BarcodeType type)
        {
            return GetBarcodeImage(code, width, height, type, null, 0);
        }

        /// <summary>
        /// TopForm埋め込み用のバーコードImageを取得
        /// </summary>
        public static Image GetBarcodeImage(string code, float width, float height, BarcodeType type, DrawCondition condition, float preMargin)
        {
            float w;
            float h;
            Bitmap bmp = null;
            // The temporary Control only supplies a window handle for a screen Graphics to measure
            // against; both are disposed before drawing, while the bitmap created from them
            // survives.
            using (Control control1 = new Control())
            using (Graphics g = Graphics.FromHwnd(control1.Handle))
            {
                // Document units must be set before the conversions below, which are all made
                // against this Graphics.
                g.PageUnit = GraphicsUnit.Document;

                // pointを変換
                w = Common.ToPixel(g, width);
                h = Common.ToPixel(g, height);
                preMargin = Common.ToPixel(g, preMargin);

                // The casts truncate, e.g. 99.7 pixels gives a 99-pixel width; the bitmap also
                // takes this Graphics' resolution.
                bmp = new Bitmap((int)w, (int)h, g);
            }
            using (Graphics g2 = Graphics.FromImage(bmp))
            {
                // Pixel units here match the pixel-converted margin and the bitmap size used for
                // the drawing area.
                g2.PageUnit = GraphicsUnit.Pixel;
                g2.Clear(Color.White);
                // The barcode is shifted right by preMargin and given the remaining bitmap width,
                // so its right edge stays inside the image.
                DrawBarcode(code, new RectangleF(preMargin, 0, bmp.Width - preMargin, bmp.Height), type, g2, condition);

            }

            // The bitmap is not disposed here; the caller receives it and owns it.
            return bmp;
        }


        #region プロパティと内部クラス
        /// <summary>
        /// 描画設定クラス
        /// </summary>
        public class DrawCondition
        {
            public bool DisplayStartStop { get; set; }
            public bool TextWrite { get; set; }
            public Font TextFont { get; set; }
            public int KuroBarChosei { get; set; }
            public bool IgnoreCheckDigit { get; set; }

            /// <summary>
            /// Defaults hide start/stop codes and text, apply no bar adjustment, keep the check
            /// digit, and use an 11-point bold font.
            /// </summary>
            public DrawCondition()
            {
                DisplayStartStop = false;
                KuroBarChosei = 0;
                TextWrite = false;
                TextFont = new Font("ＭＳ ゴシック", 11.0f, FontStyle.Bold);
                IgnoreCheckDigit = false;
            }
        }
        #endregion
    }
}
