// Stand-in for the maker's TORMETO.Kon.ClTools assembly: the base values of a print item. AUTO is the
// automatic (initial) print position of a title record: column 1, the value the importer also writes
// (ImportBase.InitializeTitleItem) and the smallest one the title position setter accepts.
namespace TORMETO.Kon.ClTools
{
    /// <summary>印字項目の基準値</summary>
    public enum ItemBase
    {
        /// <summary>印字位置：自動（1 桁目）</summary>
        AUTO = 1,
    }
}
