// Stand-in for the maker's TORMETO.Kon.ClTools assembly: the row pitch of a layout as the output side reads
// it from the page record (ray_intg8: 0 = 6 lines per inch, otherwise 8 lines per inch).
namespace TORMETO.Kon.ClTools
{
    /// <summary>行ピッチ</summary>
    public enum RowPitch
    {
        /// <summary>1インチ6行</summary>
        Normal = 0,
        /// <summary>1インチ8行</summary>
        Narrow = 1,
    }
}
