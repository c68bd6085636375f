// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEOrder, BEOrderHeader, BEOrderTotal, BEInputHAC, BEInputHACH.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>発注(注文)伝票。ヘッダ・明細・合計を持つ。</summary>
    public class BEOrder
    {
        /// <summary>伝票番号の付け方</summary>
        public enum DenpyoNoType
        {
            Auto,
            Specified,
            Numbering,
            Transmit,
        }

        /// <summary>コンストラクタ</summary>
        public BEOrder()
        {
            this.OrderHeader = new BEOrderHeader();
            this.OrderDetailList = new List<BEOrderDetail>();
            this.OrderTotal = new BEOrderTotal();
            this.InputHAC = new BEInputHAC();
            this.ChokusosakiFMS = new BEFMS();
        }

        public BEOrderHeader OrderHeader { get; set; }

        public List<BEOrderDetail> OrderDetailList { get; set; }

        public BEOrderTotal OrderTotal { get; set; }

        public BEInputHAC InputHAC { get; set; }

        public BEFMS ChokusosakiFMS { get; set; }

        /// <summary>全ての値を target (派生した出力用クラス) に写す。入れ子の値は参照を写す。</summary>
        public void CopyTo(BEOrder target)
        {
            target.OrderHeader = this.OrderHeader;
            target.OrderDetailList = this.OrderDetailList;
            target.OrderTotal = this.OrderTotal;
            target.InputHAC = this.InputHAC;
            target.ChokusosakiFMS = this.ChokusosakiFMS;
        }
    }

    /// <summary>発注伝票ヘッダ</summary>
    public class BEOrderHeader
    {
        /// <summary>コンストラクタ</summary>
        public BEOrderHeader()
        {
        }

        public int Id { get; set; }

        public int ChumonNo { get; set; }

        public int TehaiNo { get; set; }

        public IntDate Hachubi { get; set; }

        public IntDate Noki { get; set; }

        public OrderType HachuHoho { get; set; }

        public string HachusakiCode { get; set; }

        public string HachusakiMei1 { get; set; }

        public string HachusakiMei2 { get; set; }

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

        public string SeihinCode { get; set; }

        public string SeihinMei { get; set; }

        public string ChokusosakiCode { get; set; }

        public string ChokusosakiMei1 { get; set; }

        public string ChokusosakiMei2 { get; set; }

        public string ChokusosakiTantosyaMei { get; set; }

        public string KigyoCode1 { get; set; }

        public string KigyoCode2 { get; set; }

        public string HojinBango { get; set; }

        public CalcTaxKan SyohizeiTsuchi { get; set; }
    }

    /// <summary>発注伝票合計</summary>
    public class BEOrderTotal
    {
        /// <summary>コンストラクタ</summary>
        public BEOrderTotal()
        {
        }

        public decimal KingakuGokei { get; set; }

        public decimal SotoZeiGokei { get; set; }

        public decimal UchiZeiGokei { get; set; }
    }

    /// <summary>発注入力データ</summary>
    public class BEInputHAC
    {
        /// <summary>コンストラクタ</summary>
        public BEInputHAC()
        {
            this.InputHACH = new BEInputHACH();
        }

        public BEInputHACH InputHACH { get; set; }
    }

    /// <summary>発注入力ヘッダ</summary>
    public class BEInputHACH
    {
        /// <summary>コンストラクタ</summary>
        public BEInputHACH()
        {
        }

        public string ChumonNo2 { get; set; }

        public string ProCode { get; set; }

        public string ProMei { get; set; }

        public CalcTaxKan SyohizeiTsuchi { get; set; }
    }
}
