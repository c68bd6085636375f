// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: the layout form kinds (grid positions) of a print item.

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>レイアウト形式</summary>
    public enum LayoutFormType
    {
        /// <summary>グリッド２（これ以上なら税率別内訳を出せる）</summary>
        GEN_SALE1 = 1,
    }
}
