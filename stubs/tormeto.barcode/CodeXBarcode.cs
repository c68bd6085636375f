// Stand-in for the maker's barcode printing assembly (namespace tormeto.barcode): the barcode made by KonBarcodeProcess.
namespace tormeto.barcode
{
    /// <summary>
    /// バーのパターンを持つバーコード
    /// </summary>
    public class CodeXBarcode : iBARCODE
    {
        /// <summary>
        /// モジュール（細バーの幅の単位）ごとの黒白。true が黒
        /// </summary>
        internal bool[] Modules { get; private set; }

        /// <summary>バーの下に印字する文字</summary>
        public string TextString { get; set; }

        /// <summary>true: 文字をバーコードの領域の内側に印字する</summary>
        public bool TextInner { get; set; }

        /// <summary>CODE128 のコードセット（CodeType の値）</summary>
        public int CodeType { get; set; }

        internal CodeXBarcode(bool[] modules, string text)
        {
            this.Modules = modules;
            this.TextString = text;
            this.TextInner = true;
        }
    }
}
