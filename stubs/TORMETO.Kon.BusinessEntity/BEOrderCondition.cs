// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEOrderCondition.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>注文書の出力条件</summary>
    public class BEOrderCondition
    {
        /// <summary>コンストラクタ</summary>
        public BEOrderCondition()
        {
        }

        public BEOrder.DenpyoNoType DenpyoNoType { get; set; }

        public int StartDenpyoNo { get; set; }

        public bool IsUpdateDenpyoNo { get; set; }

        public int UpdateDenpyoNo { get; set; }
    }
}
