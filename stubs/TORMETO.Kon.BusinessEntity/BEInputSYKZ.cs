// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEInputSYKZ.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>売上伝票の税率別集計</summary>
    public class BEInputSYKZ
    {
        /// <summary>コンストラクタ</summary>
        public BEInputSYKZ()
        {
        }

        public decimal ZeiRitsu { get; set; }

        public TaxKind UriageZeiSyubetsu { get; set; }

        public decimal UriageGokei { get; set; }

        public decimal SotoZeiGokei { get; set; }

        public decimal Hosei { get; set; }

        public decimal UchiZeiGokei { get; set; }

        public decimal UchiZeiHosei { get; set; }
    }
}
