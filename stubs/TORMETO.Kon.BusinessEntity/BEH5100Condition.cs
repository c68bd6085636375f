// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEH5100Condition.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>請求書の出力条件</summary>
    public class BEH5100Condition
    {
        /// <summary>コンストラクタ</summary>
        public BEH5100Condition()
        {
        }

        public BESysInfo SysInfo { get; set; }

        public YoshikiType SeikyuYoshikiType { get; set; }

        public SeikyuSeisanKeitaiType SeikyuKeitai { get; set; }

        public MeisaiBunruiType MeisaiBunrui { get; set; }

        public IntDate SeikyuKikanFrom { get; set; }

        public IntDate SeikyuKikanTo { get; set; }

        public bool IsKaiPage { get; set; }

        public bool IsDojiInsatsuHikae { get; set; }

        public int PageStartNo { get; set; }

        public int BlockCount { get; set; }
    }
}
