/*
 * Barcode type lists: BarcodeType names every symbology the document can draw, CodeType the Code
 * 128 code set, and OutputBarcodeType the four choices a label condition offers.
 */
namespace TORMETO.Kon.Barcode
{
    /// <summary>
    /// バーコード種類
    /// </summary>
    public enum BarcodeType
    {
        GS1128 = 0,
        JAN8 = 1,
        JAN13 = 2,
        ITF = 3,
        Matrix2of5 = 4,
        NEC2of5 = 5,
        NW7 = 6,
        Code39 = 7,
        Code128 = 8,
        EAN128 = 9,
        YubinCustomer = 10,
        QRCode = 11,
    }

    /// <summary>
    /// CODE128のコードセット
    /// </summary>
    public enum CodeType
    {
        CodeA = 0,
        CodeB = 1,
        CodeC = 2,
    }

    /// <summary>
    /// 出力バーコード種類
    /// </summary>
    public enum OutputBarcodeType
    {
        JAN = 0,
        ITF = 1,
        NW7 = 2,
        CODE39 = 3,
    }
}
