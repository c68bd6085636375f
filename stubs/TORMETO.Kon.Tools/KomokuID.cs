// Stand-in for the maker's TORMETO.Kon.Tools assembly: which master code an edited code belongs to.
namespace TORMETO.Kon.Tools
{
    /// <summary>
    /// 項目（コードの種類）。<see cref="KomokuEdit.EditCode"/> に渡します。
    /// </summary>
    public enum KomokuID
    {
        /// <summary>得意先コード</summary>
        Tokuisaki,

        /// <summary>支払先（仕入先）コード</summary>
        SiharaisakiCode,
    }
}
