// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: the kind of a receipt or payment (入金・支払種別).
namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>入金・支払種別</summary>
    public enum PaymentType
    {
        /// <summary>現金</summary>
        Genkin = 0,
        /// <summary>小切手</summary>
        Kogite,
        /// <summary>振込</summary>
        Furikomi,
        /// <summary>手形（期日・手形番号を持つ）</summary>
        Tegata,
        /// <summary>相殺</summary>
        Sosai,
        /// <summary>値引</summary>
        Nebiki,
        /// <summary>その他</summary>
        Sonota,
        /// <summary>電子記録債権（期日・記録番号を持つ）</summary>
        Densai,
        /// <summary>振替</summary>
        Furikae,
        /// <summary>手数料</summary>
        Tesuryo,
    }
}
