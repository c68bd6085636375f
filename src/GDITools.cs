// The client's own drawing helpers for the designer screen. Every user sits inside
// TORMETO.Kon.Client.Format, so the class lives there.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 描画の補助。当たり判定用の矩形リージョン、線・矩形・軌跡（ラバーバンド）の描画、
    /// GDI+ による文字の計測と描画を行います。
    /// </summary>
    public static class GDITools
    {
        #region リージョン

        /// <summary>作成済みリージョン（ハンドル → 矩形）。</summary>
        private static readonly Dictionary<long, Rectangle> s_Regions = new Dictionary<long, Rectangle>();

        /// <summary>次に払い出すハンドル値。</summary>
        private static long s_NextHandle = 1;

        /// <summary>
        /// 矩形リージョンを作成します。左上を含み、右端・下端は含みません。
        /// 座標の大小が逆でも並べ替えます。使い終わったら <see cref="DeleteObject"/> で解放します。
        /// </summary>
        /// <returns>リージョンのハンドル</returns>
        public static IntPtr CreateRectRgn(int left, int top, int right, int bottom)
        {
            // The corners are sorted, so CreateRectRgn(10, 10, 0, 0) stores the rectangle from (0,
            // 0) to (10, 10), the same as passing them in order.
            Rectangle rect = Rectangle.FromLTRB(
                Math.Min(left, right), Math.Min(top, bottom),
                Math.Max(left, right), Math.Max(top, bottom));
            // The table and the counter are static and shared, and the lock stops concurrent
            // callers from taking the same handle or changing the dictionary at the same time.
            lock (s_Regions)
            {
                // Handles count up from 1 and are never reused after DeleteObject, so IntPtr.Zero
                // never names a region.
                long handle = s_NextHandle++;
                s_Regions.Add(handle, rect);
                return new IntPtr(handle);
            }
        }

        /// <summary>
        /// 点がリージョン内にあるか判定します。
        /// </summary>
        /// <returns>内側なら 0 以外、外側または無効なハンドルなら 0</returns>
        public static int PtInRegion(IntPtr region, int x, int y)
        {
            Rectangle rect;
            lock (s_Regions)
            {
                if (!s_Regions.TryGetValue(region.ToInt64(), out rect))
                {
                    return 0;
                }
            }
            // Rectangle is a value type, so the test runs on a copy outside the lock. Contains
            // includes the left and top edges but not the right and bottom: for the rectangle
            // above, (0, 0) gives 1 and (10, 5) gives 0.
            return rect.Contains(x, y) ? 1 : 0;
        }

        /// <summary>
        /// <see cref="CreateRectRgn"/> で作成したリージョンを解放します。
        /// </summary>
        /// <returns>解放できたら true</returns>
        public static bool DeleteObject(IntPtr region)
        {
            lock (s_Regions)
            {
                // Removing an unknown or already freed handle returns false and changes nothing.
                return s_Regions.Remove(region.ToInt64());
            }
        }

        #endregion

        #region 線・矩形

        /// <summary>
        /// 線を描画します。
        /// </summary>
        /// <param name="xor">true のとき反転描画（同じ線をもう一度描くと消える）</param>
        public static void DrawLine(Graphics g, Point start, Point end, DashStyle style, int width, Color color, bool xor)
        {
            // Reversible drawing exists only through GDI on Windows NT; elsewhere the line is
            // drawn with an ordinary pen, and drawing it a second time does not erase it.
            if (xor && XorDrawing.IsAvailable)
            {
                XorDrawing.Draw(g, style, width, color, false, start, end);
                return;
            }
            using (Pen pen = CreatePen(style, width, color))
            {
                g.DrawLine(pen, start, end);
            }
        }

        /// <summary>
        /// 軌跡の矩形（ラバーバンド）を反転描画します。同じ矩形をもう一度描くと消えます。
        /// </summary>
        public static void DrawLocusRectangle(Graphics g, Point start, Point end, DashStyle style, int width, Color color)
        {
            // Off Windows NT the band is drawn with an ordinary pen, so redrawing it adds to it
            // instead of erasing it.
            if (XorDrawing.IsAvailable)
            {
                XorDrawing.Draw(g, style, width, color, true, start, end);
                return;
            }
            using (Pen pen = CreatePen(style, width, color))
            {
                g.DrawRectangle(pen, ToRectangle(start, end));
            }
        }

        /// <summary>
        /// 矩形を描画します。
        /// </summary>
        /// <param name="leftTop">左上</param>
        /// <param name="rightBottom">右下</param>
        /// <param name="framed">枠線を描くか</param>
        /// <param name="style">枠線の線種</param>
        /// <param name="width">枠線の太さ</param>
        /// <param name="foreColor">枠線と網掛けの色</param>
        /// <param name="fill">塗りつぶすか</param>
        /// <param name="backColor">塗りつぶしの色</param>
        /// <param name="hatch">網掛け。Horizontal～DiagonalCross の 6 種だけを描き、それ以外（呼び出し側が
        /// 網掛けなしの意味で渡す DarkDownwardDiagonal・DashedVertical など）は網掛けなしです。</param>
        /// <param name="xor">true のとき枠線を反転描画</param>
        public static void DrawRectangle(Graphics g, Point leftTop, Point rightBottom, bool framed, DashStyle style, int width,
            Color foreColor, bool fill, Color backColor, HatchStyle hatch, bool xor)
        {
            Rectangle rect = ToRectangle(leftTop, rightBottom);
            // The steps run fill, then hatch, then frame, so the hatch lies over the fill colour
            // and the outline over both.
            if (fill)
            {
                using (SolidBrush brush = new SolidBrush(backColor))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            // HatchStyle values 0 to 5 cover Horizontal through DiagonalCross, and other values
            // skip the hatch. The transparent background lets the fill, or whatever lies beneath,
            // show between the hatch lines.
            if (hatch >= HatchStyle.Horizontal && hatch <= HatchStyle.DiagonalCross)
            {
                using (HatchBrush brush = new HatchBrush(hatch, foreColor, Color.Transparent))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            if (!framed)
            {
                return;
            }
            if (xor && XorDrawing.IsAvailable)
            {
                // Only the frame is reversible; the fill and hatch above were drawn normally and
                // stay when the frame is drawn again.
                XorDrawing.Draw(g, style, width, foreColor, true, leftTop, rightBottom);
                return;
            }
            using (Pen pen = CreatePen(style, width, foreColor))
            {
                g.DrawRectangle(pen, rect);
            }
        }

        private static Pen CreatePen(DashStyle style, int width, Color color)
        {
            // A width of 0 or less becomes 1, and DashStyle.Custom is drawn as Solid, matching the
            // XOR path, where Custom also falls to the default style.
            Pen pen = new Pen(color, Math.Max(width, 1));
            pen.DashStyle = style == DashStyle.Custom ? DashStyle.Solid : style;
            return pen;
        }

        private static Rectangle ToRectangle(Point a, Point b)
        {
            // Sorting the corners lets callers pass the two points of a drag in any order. The
            // size is the coordinate difference, so (5, 5) to (2, 8) gives a rectangle at (2, 5)
            // sized 3 by 3.
            return Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
        }

        #endregion

        #region 文字

        /// <summary>
        /// 文字を矩形の中央に描画します。
        /// </summary>
        /// <param name="point">文字サイズ（ポイント）</param>
        /// <param name="bold">太字</param>
        /// <param name="fontName">フォント名</param>
        public static void DrawText(Graphics g, string text, Color color, int point, bool bold, string fontName,
            int x, int y, int width, int height)
        {
            using (Font font = CreateFont(point, bold, fontName))
            using (Brush brush = new SolidBrush(color))
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
            {
                // Both alignments centre the text in the box. NoWrap and NoClip keep it on one
                // line that may spill past the box instead of wrapping or being cut.
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                format.FormatFlags |= StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
                g.DrawString(text, font, brush, new RectangleF(x, y, width, height), format);
            }
        }

        /// <summary>
        /// 半角1文字の幅（ピクセル）を返します。等幅フォントを前提とします。
        /// </summary>
        public static int GetTextWidth(Graphics g, int point, bool bold, string fontName)
        {
            using (Font font = CreateFont(point, bold, fontName))
            {
                // 半角10文字を測って1文字分にする（1文字だけでは丸めの誤差が大きい）。
                SizeF size = g.MeasureString("0000000000", font, PointF.Empty, StringFormat.GenericTypographic);
                // Math.Round rounds halves to even: ten characters measuring 73 pixels give 7, 75
                // give 8, and 65 give 6.
                return (int)Math.Round(size.Width / 10f);
            }
        }

        /// <summary>
        /// 文字の高さ（ピクセル）を返します。
        /// </summary>
        public static int GetTextHeight(Graphics g, int point, bool bold, string fontName)
        {
            using (Font font = CreateFont(point, bold, fontName))
            {
                // GetHeight gives the line spacing in the Graphics' unit as a float; rounding up
                // turns 13.2 into 14, so the result is never below the font's line spacing.
                return (int)Math.Ceiling(font.GetHeight(g));
            }
        }

        private static Font CreateFont(int point, bool bold, string fontName)
        {
            // A null or empty font name falls back to the generic monospace family, which fits
            // GetTextWidth's fixed-width assumption, and sizes below 1 point become 1.
            string name = string.IsNullOrEmpty(fontName) ? FontFamily.GenericMonospace.Name : fontName;
            return new Font(name, Math.Max(point, 1), bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point);
        }

        #endregion

        #region 反転描画（Windows の GDI）

        /// <summary>
        /// GDI+ には反転描画が無いため、Windows では GDI の描画モード R2_NOTXORPEN で描きます。
        /// 白地には指定色で描かれ、同じ図形を二度描くと元に戻ります。
        /// </summary>
        private static class XorDrawing
        {
            private const int R2_NOTXORPEN = 10;
            private const int NULL_BRUSH = 5;

            internal static bool IsAvailable
            {
                get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
            }

            internal static void Draw(Graphics g, DashStyle style, int width, Color color, bool rectangle, Point a, Point b)
            {
                IntPtr hdc = g.GetHdc();
                try
                {
                    // COLORREF holds red in the low byte, then green, then blue, and alpha is
                    // dropped: Color.Red (255, 0, 0) becomes 255, and Color.Blue becomes 16711680.
                    int colorRef = color.R | (color.G << 8) | (color.B << 16);
                    IntPtr pen = CreatePen(ToPenStyle(style), Math.Max(width, 1), colorRef);
                    IntPtr oldPen = SelectObject(hdc, pen);
                    // The null brush leaves the inside of a rectangle unpainted, so only the
                    // outline is inverted.
                    IntPtr oldBrush = SelectObject(hdc, GetStockObject(NULL_BRUSH));
                    // In this mode a second identical draw restores the pixels underneath; the
                    // previous mode is kept so it can be restored afterwards.
                    int oldRop = SetROP2(hdc, R2_NOTXORPEN);
                    if (rectangle)
                    {
                        // GDI's Rectangle leaves out its right and bottom coordinates, so adding 1
                        // makes the outline reach both points, as the ordinary DrawRectangle path
                        // does.
                        Rectangle(hdc, Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X) + 1, Math.Max(a.Y, b.Y) + 1);
                    }
                    else
                    {
                        MoveToEx(hdc, a.X, a.Y, IntPtr.Zero);
                        LineTo(hdc, b.X, b.Y);
                    }
                    // The old mode, brush and pen go back before the pen is deleted, since a GDI
                    // object must not be deleted while it is selected into a device context.
                    SetROP2(hdc, oldRop);
                    SelectObject(hdc, oldBrush);
                    SelectObject(hdc, oldPen);
                    NativeDeleteObject(pen);
                }
                finally
                {
                    // While the HDC is held the Graphics cannot be used for drawing, so the HDC is
                    // released in finally even when a GDI call throws.
                    g.ReleaseHdc(hdc);
                }
            }

            private static int ToPenStyle(DashStyle style)
            {
                switch (style)
                {
                    // Only the four dash kinds get their own GDI style value; Solid, Custom and
                    // every other style fall to 0.
                    case DashStyle.Dash: return 1;
                    case DashStyle.Dot: return 2;
                    case DashStyle.DashDot: return 3;
                    case DashStyle.DashDotDot: return 4;
                    default: return 0;
                }
            }

            [DllImport("gdi32.dll")]
            private static extern IntPtr CreatePen(int style, int width, int color);

            [DllImport("gdi32.dll")]
            private static extern IntPtr SelectObject(IntPtr hdc, IntPtr obj);

            [DllImport("gdi32.dll")]
            private static extern IntPtr GetStockObject(int obj);

            [DllImport("gdi32.dll")]
            private static extern int SetROP2(IntPtr hdc, int mode);

            [DllImport("gdi32.dll")]
            private static extern bool Rectangle(IntPtr hdc, int left, int top, int right, int bottom);

            [DllImport("gdi32.dll")]
            private static extern bool MoveToEx(IntPtr hdc, int x, int y, IntPtr oldPoint);

            [DllImport("gdi32.dll")]
            private static extern bool LineTo(IntPtr hdc, int x, int y);

            [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
            private static extern bool NativeDeleteObject(IntPtr obj);
        }

        #endregion
    }
}
