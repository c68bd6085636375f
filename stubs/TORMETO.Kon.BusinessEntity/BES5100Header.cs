// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BES5100Header, BES5100ShiharaisakiInfo, BES5100NYKInfo, BES5100SKNInfo, BES5100PrintProp.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>支払明細書の支払先ごとの見出し情報</summary>
    public class BES5100Header
    {
        /// <summary>コンストラクタ</summary>
        public BES5100Header()
        {
            this.S5100ShiharaisakiInfo = new BES5100ShiharaisakiInfo();
            this.S5100NYKInfo = new BES5100NYKInfo();
            this.S5100SKNInfo = new BES5100SKNInfo();
            this.ZeiritsuBetsuNYKInfoCollection = new List<BES5100NYKInfo>();
        }

        public BES5100ShiharaisakiInfo S5100ShiharaisakiInfo { get; set; }

        public BES5100NYKInfo S5100NYKInfo { get; set; }

        public BES5100SKNInfo S5100SKNInfo { get; set; }

        public List<BES5100NYKInfo> ZeiritsuBetsuNYKInfoCollection { get; set; }

        public decimal ZengetsuZandaka { get; set; }

        public int PageTotal { get; set; }
    }

    /// <summary>支払先情報</summary>
    public class BES5100ShiharaisakiInfo
    {
        /// <summary>コンストラクタ</summary>
        public BES5100ShiharaisakiInfo()
        {
        }

        public string ShiresakiCode { get; set; }

        public short ShiharaiShimebi { get; set; }

        public CalcTaxKan SyohizeiTsuchi { get; set; }
    }

    /// <summary>期間仕入情報(全体または税率別)</summary>
    public class BES5100NYKInfo
    {
        /// <summary>コンストラクタ</summary>
        public BES5100NYKInfo()
        {
        }

        public decimal ZeiRitsu { get; set; }

        public TaxKind ZeiSyubetsu { get; set; }

        public int KikanShireDenpyosu { get; set; }

        public decimal KikanShireZeikomi { get; set; }

        public decimal KikanShireSotozei { get; set; }

        public decimal KikanShireUchizei { get; set; }

        public decimal KikanShireUchizeiHosei { get; set; }

        public decimal KikanShireHasu { get; set; }
    }

    /// <summary>期間支払情報</summary>
    public class BES5100SKNInfo
    {
        /// <summary>コンストラクタ</summary>
        public BES5100SKNInfo()
        {
        }

        public decimal KikanShiharaiAll { get; set; }

        public decimal KikanShiharaiGenkin { get; set; }

        public decimal KikanShiharaiFurikomi { get; set; }

        public decimal KikanShiharaiKogite { get; set; }

        public decimal KikanShiharaiTegata { get; set; }

        public decimal KikanShiharaiSosai { get; set; }

        public decimal KikanShiharaiNebiki { get; set; }

        public decimal KikanShiharaiSonota { get; set; }

        public decimal KikanShiharaiDensai { get; set; }
    }

    /// <summary>支払明細書の印刷情報。印刷済みの記録に渡す。</summary>
    public class BES5100PrintProp
    {
        /// <summary>コンストラクタ</summary>
        public BES5100PrintProp()
        {
        }
    }
}
