// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEOrderPrint, BEOrderSubTotal, BEOrderZeiUchiwake.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>注文書の印刷データ。発注伝票に小計と税率別内訳を加える。</summary>
    public class BEOrderPrint : BEOrder
    {
        /// <summary>コンストラクタ</summary>
        public BEOrderPrint()
        {
            this.OrderSubTotalList = new List<BEOrderSubTotal>();
            this.OrderZeiUchiwakeList = new List<BEOrderZeiUchiwake>();
            this.ChokusosakiCMS = new BECMS();
        }

        public List<BEOrderSubTotal> OrderSubTotalList { get; set; }

        public List<BEOrderZeiUchiwake> OrderZeiUchiwakeList { get; set; }

        public BECMS ChokusosakiCMS { get; set; }

        /// <summary>全ての値を target (派生した出力用クラス) に写す。入れ子の値は参照を写す。</summary>
        public void CopyTo(BEOrderPrint target)
        {
            base.CopyTo(target);
            target.OrderSubTotalList = this.OrderSubTotalList;
            target.OrderZeiUchiwakeList = this.OrderZeiUchiwakeList;
            target.ChokusosakiCMS = this.ChokusosakiCMS;
        }
    }

    /// <summary>注文書の税率別小計</summary>
    public class BEOrderSubTotal
    {
        /// <summary>コンストラクタ</summary>
        public BEOrderSubTotal()
        {
        }

        public decimal ZeiRitsu { get; set; }

        public decimal SotoZeiGokei { get; set; }
    }

    /// <summary>注文書の税率別内訳</summary>
    public class BEOrderZeiUchiwake
    {
        /// <summary>コンストラクタ</summary>
        public BEOrderZeiUchiwake()
        {
        }

        public int HeaderId { get; set; }

        public decimal ZeiRitsu { get; set; }

        public TaxKind ZeiSyubetsu { get; set; }

        public decimal KingakuGokei { get; set; }

        public decimal SotoZeiGokei { get; set; }

        public decimal UchiZeiGokei { get; set; }
    }
}
