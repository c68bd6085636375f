/*
 * String constants for design item types; each value matches its constant's name exactly.
 */
namespace TORMETO.Kon.Client.Format.Output
{
    public class DesignDef
    {
        // Item.RowType
        public const string Box = "Box";
        public const string Line = "Line";
        public const string Image = "Image";
        public const string FixItem = "FixItem";
        // Item.ColumnType
        public const string Caption = "Caption";
    }
}
