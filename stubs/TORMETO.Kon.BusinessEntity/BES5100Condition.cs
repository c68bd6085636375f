// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BES5100Condition.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>支払明細書の出力条件</summary>
    public class BES5100Condition
    {
        /// <summary>コンストラクタ</summary>
        public BES5100Condition()
        {
        }

        public BESysInfo SysInfo { get; set; }

        public YoshikiType MeisaisyoYoshikiType { get; set; }

        public SeikyuSeisanKeitaiType SeisanKeitai { get; set; }

        public MeisaiBunruiType MeisaiBunrui { get; set; }

        public IntDate SeisanKikanFrom { get; set; }

        public IntDate SeisanKikanTo { get; set; }

        public bool IsKaiPage { get; set; }

        public bool IsDojiInsatsuHikae { get; set; }

        public int PageStartNo { get; set; }

        public int BlockCount { get; set; }
    }
}
