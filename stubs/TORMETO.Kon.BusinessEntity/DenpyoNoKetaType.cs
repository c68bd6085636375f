// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: how many digits a slip number has.
namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>
    /// 伝票番号の桁数。
    /// </summary>
    public enum DenpyoNoKetaType
    {
        /// <summary>6桁（999,999 まで）</summary>
        Six = 0,

        /// <summary>8桁（99,999,999 まで）</summary>
        Eight = 1,
    }
}
