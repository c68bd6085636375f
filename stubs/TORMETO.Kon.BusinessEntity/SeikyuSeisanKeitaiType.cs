// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: the settlement form of a bill or payment
// statement (請求・精算形態).
namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>請求・精算形態</summary>
    public enum SeikyuSeisanKeitaiType
    {
        /// <summary>未確定（出力しても更新しない）</summary>
        KanikoshinKotei = 1,
        /// <summary>簡易更新</summary>
        Kanikoshin,
        /// <summary>再請求・再通知</summary>
        Saiseikyu,
    }
}
