// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEH5100Header, BEH5100SeikyusakiInfo, BEH5100SYKInfo, BEH5100NKNInfo, BEH5100PrintProp.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>請求書の請求先ごとの見出し情報</summary>
    public class BEH5100Header
    {
        /// <summary>コンストラクタ</summary>
        public BEH5100Header()
        {
            this.H5100SeikyusakiInfo = new BEH5100SeikyusakiInfo();
            this.H5100SYKInfo = new BEH5100SYKInfo();
            this.H5100NKNInfo = new BEH5100NKNInfo();
            this.ZeiritsuBetsuSYKInfoCollection = new List<BEH5100SYKInfo>();
        }

        public BEH5100SeikyusakiInfo H5100SeikyusakiInfo { get; set; }

        public BEH5100SYKInfo H5100SYKInfo { get; set; }

        public BEH5100NKNInfo H5100NKNInfo { get; set; }

        public List<BEH5100SYKInfo> ZeiritsuBetsuSYKInfoCollection { get; set; }

        public decimal ZenkaiSeikyugaku { get; set; }

        public string SyogoKozaNo { get; set; }

        public int PageTotal { get; set; }
    }

    /// <summary>請求先情報</summary>
    public class BEH5100SeikyusakiInfo
    {
        /// <summary>コンストラクタ</summary>
        public BEH5100SeikyusakiInfo()
        {
        }

        public string TokuisakiCode { get; set; }

        public short SeikyuShimebi { get; set; }

        public IntDate KaisyuYoteibi { get; set; }

        public RevOnOffType UriagebiInji { get; set; }

        public CalcTaxKon SyohizeiTsuchi { get; set; }
    }

    /// <summary>期間売上情報(全体または税率別)</summary>
    public class BEH5100SYKInfo
    {
        /// <summary>コンストラクタ</summary>
        public BEH5100SYKInfo()
        {
        }

        public decimal ZeiRitsu { get; set; }

        public TaxKind ZeiSyubetsu { get; set; }

        public int KikanUriageDenpyosu { get; set; }

        public decimal KikanUriageZeikomi { get; set; }

        public decimal KikanUriageSotozei { get; set; }

        public decimal KikanUriageUchizei { get; set; }

        public decimal KikanUriageUchizeiHosei { get; set; }

        public decimal KikanUriageHasu { get; set; }
    }

    /// <summary>期間入金情報</summary>
    public class BEH5100NKNInfo
    {
        /// <summary>コンストラクタ</summary>
        public BEH5100NKNInfo()
        {
        }

        public decimal KikanNyukinAll { get; set; }

        public decimal KikanNyukinGenkin { get; set; }

        public decimal KikanNyukinFurikomi { get; set; }

        public decimal KikanNyukinKogite { get; set; }

        public decimal KikanNyukinTegata { get; set; }

        public decimal KikanNyukinSosai { get; set; }

        public decimal KikanNyukinNebiki { get; set; }

        public decimal KikanNyukinSonota { get; set; }

        public decimal KikanNyukinDensai { get; set; }
    }

    /// <summary>請求書の印刷情報。印刷済みの記録に渡す。</summary>
    public class BEH5100PrintProp
    {
        /// <summary>コンストラクタ</summary>
        public BEH5100PrintProp()
        {
        }
    }
}
