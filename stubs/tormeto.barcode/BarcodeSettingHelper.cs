// Stand-in for the maker's barcode printing assembly (namespace tormeto.barcode): how the text of a barcode item is printed.
namespace tormeto.barcode
{
    /// <summary>
    /// バーコードの文字の印字設定
    /// </summary>
    public class BarcodeSettingHelper
    {
        /// <summary>文字の大きさ（ポイント）。0 は印字しない</summary>
        public float FontSize { get; set; }

        /// <summary>文字を印字するか</summary>
        public ConstBarcodeDisplayChars DisplayChars { get; set; }

        /// <summary>文字の位置</summary>
        public ConstBarcodePosition Position { get; set; }

        /// <summary>バーコードの文字に替えて（左寄せ以外では続けて）印字する文字</summary>
        public string ItemSetting { get; set; }
    }

    /// <summary>
    /// バーコードの文字の表示
    /// </summary>
    public enum ConstBarcodeDisplayChars
    {
        NoDisplay,
        BarcodeDisplay,
    }

    /// <summary>
    /// バーコードの文字の位置
    /// </summary>
    public enum ConstBarcodePosition
    {
        LeftTop,
        LeftBottom,
        LeftCenter,
    }
}
