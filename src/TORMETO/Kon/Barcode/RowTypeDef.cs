/*
 * Holds the row type value that each new BarcodeOutputRecord is given by its constructor.
 */
namespace TORMETO.Kon.Barcode
{
    public class RowTypeDef
    {
        public const string Default = "RowDefault";
    }
}
