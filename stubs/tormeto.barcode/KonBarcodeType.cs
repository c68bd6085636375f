// Stand-in for the maker's barcode printing assembly (namespace tormeto.barcode): the barcode kinds KonBarcodeProcess is asked for.
namespace tormeto.barcode
{
    /// <summary>
    /// 印刷するバーコードの種類
    /// </summary>
    public enum KonBarcodeType
    {
        JAN8,
        JAN13,
        GS1128,
        ITF,
        NEC2_OF_5,
        MATRIX2_OF_5,
        NW7,
        CODE39,
        CODE128,
        YUBIN,
        QR_CODE,
    }
}
