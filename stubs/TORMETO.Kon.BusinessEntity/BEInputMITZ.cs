// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEInputMITZ.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>見積伝票の税率別集計</summary>
    public class BEInputMITZ
    {
        /// <summary>コンストラクタ</summary>
        public BEInputMITZ()
        {
        }

        public decimal ZeiRitsu { get; set; }

        public TaxKind UriageZeiSyubetsu { get; set; }

        public decimal KingakuGokei { get; set; }

        public decimal SotoZeiGokei { get; set; }

        public decimal UchiZeiGokei { get; set; }
    }
}
