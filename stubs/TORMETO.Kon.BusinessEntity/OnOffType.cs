// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: an on/off setting (e.g. the lot option).
namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>する・しない</summary>
    public enum OnOffType
    {
        /// <summary>しない</summary>
        NO = 0,
        /// <summary>する</summary>
        On = 1,
    }
}
