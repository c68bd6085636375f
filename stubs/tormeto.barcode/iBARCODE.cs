// Stand-in for the maker's barcode printing assembly (namespace tormeto.barcode): a barcode ready to be output.
namespace tormeto.barcode
{
    /// <summary>
    /// 出力するバーコード（バーのパターンと、その下に印字する文字）
    /// </summary>
    public interface iBARCODE
    {
        /// <summary>バーの下に印字する文字</summary>
        string TextString { get; set; }

        /// <summary>true: 文字をバーコードの領域の内側（下端）に印字する、false: 領域の下に印字する</summary>
        bool TextInner { get; set; }
    }
}
