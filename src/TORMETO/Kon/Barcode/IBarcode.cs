/*
 * Contract for a barcode drawer: text, rotation, start and stop code and check-digit options are
 * set as properties, then DrawDirect draws a code into a rectangle.
 */
using System.Drawing;

namespace TORMETO.Kon.Barcode
{
    /// <summary>
    /// バーコード描画
    /// </summary>
    public interface IBarcode
    {
        float RotateAngle { get; set; }
        Font TextFont { get; set; }
        bool TextKintou { get; set; }
        bool TextWrite { get; set; }
        bool DispStartStopCode { get; set; }
        int KuroBarChousei { get; set; }
        bool TextInner { get; set; }
        bool IgnoreCheckDigit { get; set; }

        void DrawDirect(string code, float x, float y, float width, float height);
    }
}
