// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEInputHACZ.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>発注伝票の税率別集計</summary>
    public class BEInputHACZ
    {
        /// <summary>コンストラクタ</summary>
        public BEInputHACZ()
        {
        }

        public int HeaderId { get; set; }

        public decimal ZeiRitsu { get; set; }

        public TaxKind ShireZeiSyubetsu { get; set; }

        public decimal KingakuGokei { get; set; }

        public decimal SotoZeiGokei { get; set; }

        public decimal UchiZeiGokei { get; set; }
    }
}
