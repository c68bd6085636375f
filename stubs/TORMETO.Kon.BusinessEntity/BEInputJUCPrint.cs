// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEInputJUCPrint, BEInputJUCH, BEInputJUCT.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>受注伝票の印刷データ。ヘッダ・明細・合計・税率別集計を持つ。</summary>
    public class BEInputJUCPrint
    {
        /// <summary>コンストラクタ</summary>
        public BEInputJUCPrint()
        {
            this.InputJUCH = new BEInputJUCH();
            this.InputJUCDList = new List<BEInputJUCD>();
            this.InputJUCT = new BEInputJUCT();
            this.InputJUCZList = new List<BEInputJUCZ>();
            this.ZeiUchiwakeJUCZList = new List<BEInputJUCZ>();
            this.ChokusosakiCMS = new BECMS();
            this.ChokusosakiFMS = new BEFMS();
        }

        public BEInputJUCH InputJUCH { get; set; }

        public List<BEInputJUCD> InputJUCDList { get; set; }

        public BEInputJUCT InputJUCT { get; set; }

        public List<BEInputJUCZ> InputJUCZList { get; set; }

        public List<BEInputJUCZ> ZeiUchiwakeJUCZList { get; set; }

        public BECMS ChokusosakiCMS { get; set; }

        public BEFMS ChokusosakiFMS { get; set; }

        /// <summary>全ての値を target (派生した出力用クラス) に写す。入れ子の値は参照を写す。</summary>
        public void CopyTo(BEInputJUCPrint target)
        {
            target.InputJUCH = this.InputJUCH;
            target.InputJUCDList = this.InputJUCDList;
            target.InputJUCT = this.InputJUCT;
            target.InputJUCZList = this.InputJUCZList;
            target.ZeiUchiwakeJUCZList = this.ZeiUchiwakeJUCZList;
            target.ChokusosakiCMS = this.ChokusosakiCMS;
            target.ChokusosakiFMS = this.ChokusosakiFMS;
        }
    }

    /// <summary>受注伝票ヘッダ</summary>
    public class BEInputJUCH
    {
        /// <summary>コンストラクタ</summary>
        public BEInputJUCH()
        {
        }

        public int Id { get; set; }

        public int JuchuNo { get; set; }

        public string JuchuNo2 { get; set; }

        public IntDate Juchubi { get; set; }

        public IntDate Noki { get; set; }

        public int MitsumoriNo { get; set; }

        public string TokuisakiCode { get; set; }

        public string TokuisakiMei1 { get; set; }

        public string TokuisakiMei2 { get; set; }

        public string ChokusosakiCode { get; set; }

        public string ChokusosakiMei1 { get; set; }

        public string ChokusosakiMei2 { get; set; }

        public string YubinBango { get; set; }

        public string Jyusyo1 { get; set; }

        public string Jyusyo2 { get; set; }

        public string TelNo { get; set; }

        public string FAXNo { get; set; }

        public string SenpoTantosyaMei { get; set; }

        public string Keisyo { get; set; }

        public string Keisyo2 { get; set; }

        public string BumonCode { get; set; }

        public string BumonMei { get; set; }

        public string TantosyaCode { get; set; }

        public string TantosyaMei { get; set; }

        public string Tekiyo { get; set; }

        public string StoreTorihikisakiCode { get; set; }

        public string ProCode { get; set; }

        public string ProMei { get; set; }

        public string KigyoCode1 { get; set; }

        public string KigyoCode2 { get; set; }

        public string HojinBango { get; set; }

        public CalcTaxKon SyohizeiTsuchi { get; set; }

        public FractionRoundType KingakuHasu { get; set; }
    }

    /// <summary>受注伝票合計</summary>
    public class BEInputJUCT
    {
        /// <summary>コンストラクタ</summary>
        public BEInputJUCT()
        {
        }

        public decimal KingakuGokei { get; set; }

        public decimal SotoZeiGokei { get; set; }

        public decimal UchiZeiGokei { get; set; }
    }
}
