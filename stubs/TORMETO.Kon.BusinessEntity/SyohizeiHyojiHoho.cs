// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: how the consumption tax of a total row is
// shown (消費税表示方法). The value is stored in BERAY int columns (ray_intg4 of title rows, ray_intg29),
// so 0 and 1 must read back as written.
namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>消費税表示方法</summary>
    public enum SyohizeiHyojiHoho
    {
        /// <summary>消費税額で合計を表示（税率は印字しない）</summary>
        Gokei = 0,
        /// <summary>税率別に表示</summary>
        Kahu = 1,
    }
}
