// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: the small enums the print entities carry.

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>明細の行区分</summary>
    public enum Ku
    {
        Kuhaku,
        Hen,
        Tei,
        Discount,
    }

    /// <summary>伝票区分</summary>
    public enum Denku
    {
        None,
        Card,
        Waribiki,
        Keiyaku,
        TenpoKaiUriage,
        Tegata,
        CreditCard,
        YJCODF,
        YJCYJCODC,
    }

    /// <summary>見積受注区分</summary>
    public enum MJKbn
    {
        Mitsumori,
        Juchu,
    }

    /// <summary>単位区分。Hyojun は数量そのまま、Heiretsu は数量×入数。</summary>
    public enum PkbnType
    {
        Hyojun,
        Heiretsu,
    }

    /// <summary>成約区分</summary>
    public enum PledgeType
    {
        NonEstablishment,
        Establishment,
        Cancel,
    }

    /// <summary>小計マーク</summary>
    public enum SubMark
    {
        Nashi,
        Syokei,
        Goukei,
        Guti,
    }

    /// <summary>発注方法</summary>
    public enum OrderType
    {
        NotSet,
        OrderSlip,
        ShipmentSlip,
        Shikiri,
        Mixed,
    }

    /// <summary>システム区分</summary>
    public enum SystemType
    {
        Sales,
        Purchase,
    }

    /// <summary>反転したオン・オフ(ON のとき印字しない)</summary>
    public enum RevOnOffType
    {
        ON = 1,
    }

    /// <summary>請求書・支払明細書の様式</summary>
    public enum YoshikiType
    {
        Seikyusho,
        CoBilling,
        Nounyusho,
        NounyushoInatsu,
        Juchuu,
        JuchuuInatsuCop,
        IchizenNo,
        MeisaiNo,
        AgeSanjuMei,
    }

    /// <summary>明細分類</summary>
    public enum MeisaiBunruiType
    {
        Shiharaisaki = 1,
    }
}
