// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: the kind of a shape row (ray_flid 4), stored in
// ray_intg1. The values are those Controller.CreateShapeItem reads back (0 line, 1 slash, 2 box, 3 image).
namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>図形の種類（ray_intg1）</summary>
    public enum FormatItemType : short
    {
        /// <summary>斜線</summary>
        Slash = 1,
        /// <summary>四角</summary>
        Box = 2,
    }
}
