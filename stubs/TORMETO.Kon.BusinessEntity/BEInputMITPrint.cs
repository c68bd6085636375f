// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEInputMITPrint, BEInputMITT.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>見積書の印刷データ。見積伝票に合計と税率別集計を加える。</summary>
    public class BEInputMITPrint : BEInputMIT
    {
        /// <summary>コンストラクタ</summary>
        public BEInputMITPrint()
        {
            this.InputMITT = new BEInputMITT();
            this.InputMITZList = new List<BEInputMITZ>();
            this.ZeiUchiwakeMITZList = new List<BEInputMITZ>();
        }

        public BEInputMITT InputMITT { get; set; }

        public List<BEInputMITZ> InputMITZList { get; set; }

        public List<BEInputMITZ> ZeiUchiwakeMITZList { get; set; }

        /// <summary>全ての値を target (派生した出力用クラス) に写す。入れ子の値は参照を写す。</summary>
        public void CopyTo(BEInputMITPrint target)
        {
            base.CopyTo(target);
            target.InputMITT = this.InputMITT;
            target.InputMITZList = this.InputMITZList;
            target.ZeiUchiwakeMITZList = this.ZeiUchiwakeMITZList;
        }
    }

    /// <summary>見積伝票合計</summary>
    public class BEInputMITT
    {
        /// <summary>コンストラクタ</summary>
        public BEInputMITT()
        {
        }

        public decimal KingakuGokei { get; set; }

        public decimal SotoZeiGokei { get; set; }

        public decimal UchiZeiGokei { get; set; }
    }
}
