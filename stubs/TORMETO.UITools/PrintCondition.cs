// Stand-in for the maker's TORMETO.UITools assembly: PrintCondition, the printer settings of one
// layout (printer, scale, page range, font gradation).
namespace TORMETO.UITools
{
    /// <summary>
    /// 印刷条件です。
    /// </summary>
    public class PrintCondition
    {
        /// <summary>プリンタ名を取得または設定します。空なら既定のプリンタです。</summary>
        public string PrinterName { get; set; } = string.Empty;

        /// <summary>印刷倍率（％）を取得または設定します。</summary>
        public int PrintScale { get; set; } = 100;

        /// <summary>文字の濃淡の段階数を取得または設定します。0 は濃淡なしです。</summary>
        public int PrintFontGradations { get; set; }

        /// <summary>正式なプリンタ設定を使うかどうかを取得または設定します。</summary>
        public bool UseFormalPrinterSettings { get; set; }

        /// <summary>印刷する最後のページを取得または設定します。0 は最後までです。</summary>
        public int ToPage { get; set; }
    }
}
