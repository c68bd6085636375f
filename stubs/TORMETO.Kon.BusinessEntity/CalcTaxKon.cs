// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: how sales tax is calculated and notified
// (消費税通知) on a sales-side slip.
namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>消費税通知（販売）</summary>
    public enum CalcTaxKon
    {
        /// <summary>通知なし</summary>
        None = 0,
        /// <summary>伝票単位（明細に税内訳を出さない）</summary>
        Denpyou,
        /// <summary>外税</summary>
        Soto,
        /// <summary>内税</summary>
        Uchi,
        /// <summary>内税で消費税を表示しない（税行をページ数に含めない）</summary>
        CalcTaxForm,
    }
}
