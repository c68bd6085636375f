// Stand-in for the maker's barcode printing assembly (namespace pcabarcode): makes the bar pattern of a barcode
// item and draws it on the page being printed. The bar patterns come from ZXing.Net's one-dimensional writers.
using System;
using System.Drawing;
using TORMETO.OutputTools;
using tormeto.barcode;
using ZXing.OneD;

namespace pcabarcode
{
    /// <summary>
    /// 帳票のバーコード項目を出力する
    /// </summary>
    public class KonBarcodeProcess
    {
        /// <summary>1インチあたりのページ単位（ItemContext.Rect は 1/300 インチ）</summary>
        private const float UnitsPerInch = 300f;

        private DocumentContext m_Context;

        /// <summary>バーの高さ（mm）。0 以下は項目の高さいっぱい</summary>
        private float m_BarHeightMillimeter;

        public KonBarcodeProcess()
        {
        }

        /// <summary>
        /// 出力先のドキュメントコンテキストを設定する
        /// </summary>
        public void SetContext(DocumentContext context)
        {
            this.m_Context = context;
        }

        /// <summary>
        /// バーの高さ（mm）を設定する。項目の高さより高い場合は項目の高さになる
        /// </summary>
        public void SetRelativeBarHeight(float heightMillimeter)
        {
            this.m_BarHeightMillimeter = heightMillimeter;
        }

        /// <summary>
        /// バーコードを作成する
        /// </summary>
        /// <param name="type">種類</param>
        /// <param name="code">バーコードにするデータ（チェックデジットを付ける場合は付加済み）</param>
        /// <param name="checkDigit">code の最後の文字がチェックデジットか</param>
        /// <exception cref="BarcodeException">code をこの種類のバーコードにできない</exception>
        public iBARCODE GetBarcode(KonBarcodeType type, string code, bool checkDigit)
        {
            if (string.IsNullOrEmpty(code))
            {
                throw new BarcodeException("バーコードにするデータがありません");
            }

            try
            {
                switch (type)
                {
                    case KonBarcodeType.JAN8:
                        return new CodeXBarcode(new EAN8Writer().encode(code), code);

                    case KonBarcodeType.JAN13:
                        return new CodeXBarcode(new EAN13Writer().encode(code), code);

                    case KonBarcodeType.ITF:
                        return new CodeXBarcode(new ITFWriter().encode(code), code);

                    case KonBarcodeType.NW7:
                        {
                            string nw7 = code.ToUpperInvariant();
                            // チェックデジットがストップコードの後ろに付加されている場合は、ストップコードの前に移す
                            if (checkDigit && nw7.Length >= 4 && IsNw7StartStop(nw7[0]) && IsNw7StartStop(nw7[nw7.Length - 2]))
                            {
                                nw7 = nw7.Substring(0, nw7.Length - 2) + nw7[nw7.Length - 1] + nw7[nw7.Length - 2];
                            }
                            return new CodeXBarcode(new CodaBarWriter().encode(nw7), nw7);
                        }

                    case KonBarcodeType.CODE39:
                        {
                            // スタート・ストップコード（*）は書き込み側が付ける
                            string body = code.Trim('*');
                            return new CodeXBarcode(new Code39Writer().encode(body), "*" + body + "*");
                        }

                    default:
                        throw new BarcodeException(type.ToString() + " のバーコードは出力できません");
                }
            }
            catch (ArgumentException e)
            {
                throw new BarcodeException(e.Message);
            }
        }

        /// <summary>
        /// バーコードを項目の位置に描画する。項目の値の文字は描画しない（Visibled の時はバーコードの文字を描画する）
        /// </summary>
        public void OnOutput(BarcodeItem item, iBARCODE barcode)
        {
            CodeXBarcode codeX = barcode as CodeXBarcode;
            if (codeX == null || this.m_Context == null)
            {
                return;
            }

            DrawContext draw = this.m_Context.DrawContext;
            // フォント・書式はこのバーコード項目のもの（前に描いた項目のものではなく）
            draw.SetCurrentItem(item);
            RectangleF rect = item.Rect;
            Font font = draw.Font;
            bool drawText = item.Visibled && !string.IsNullOrEmpty(barcode.TextString) && font != null;

            // 文字の領域
            float textHeight = drawText ? font.GetHeight(UnitsPerInch) : 0f;
            RectangleF barRect = rect;
            RectangleF textRect;
            if (barcode.TextInner)
            {
                barRect.Height = Math.Max(rect.Height - textHeight, 0f);
                textRect = new RectangleF(rect.X, barRect.Bottom, rect.Width, textHeight);
            }
            else
            {
                textRect = new RectangleF(rect.X, rect.Bottom, rect.Width, textHeight);
            }

            if (this.m_BarHeightMillimeter > 0)
            {
                barRect.Height = Math.Min(barRect.Height, this.m_BarHeightMillimeter / 25.4f * UnitsPerInch);
            }

            // バー（黒が続くモジュールを1本として塗る）
            bool[] modules = codeX.Modules;
            float moduleWidth = barRect.Width / modules.Length;
            int start = -1;
            for (int i = 0; i <= modules.Length; i++)
            {
                bool black = i < modules.Length && modules[i];
                if (black && start < 0)
                {
                    start = i;
                }
                else if (!black && start >= 0)
                {
                    draw.Renderer.FillRectangle(Color.Black, new RectangleF(barRect.X + start * moduleWidth, barRect.Y, (i - start) * moduleWidth, barRect.Height));
                    start = -1;
                }
            }

            // 文字（1文字ずつ幅を均等に割り付ける）
            if (drawText)
            {
                string text = barcode.TextString;
                float cellWidth = textRect.Width / text.Length;
                draw.DrawFormat.DisplayDigits = 1;
                for (int i = 0; i < text.Length; i++)
                {
                    RectangleF cell = new RectangleF(textRect.X + i * cellWidth, textRect.Y, cellWidth, textRect.Height);
                    draw.Renderer.DrawString(text[i].ToString(), font, Color.Black, cell, draw.DrawFormat);
                }
            }

            // 項目の値（文字列）は描画しない
            item.Cancel = true;
        }

        /// <summary>NW-7 のスタート・ストップコードか</summary>
        private static bool IsNw7StartStop(char c)
        {
            return c == 'A' || c == 'B' || c == 'C' || c == 'D';
        }
    }
}
