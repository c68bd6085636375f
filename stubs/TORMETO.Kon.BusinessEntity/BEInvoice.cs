// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEInvoice, BEInvoiceHeader.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>送り状の印刷データ</summary>
    public class BEInvoice
    {
        /// <summary>送り状の種類</summary>
        public enum OkuriType
        {
            Teiki = 1,
            TeikiAll = 2,
        }

        /// <summary>コンストラクタ</summary>
        public BEInvoice()
        {
            this.Header = new BEInvoiceHeader();
            this.AllDetailList = new List<BEInvoiceDetail>();
            this.GeneralDetailList = new List<BEInvoiceDetail>();
        }

        public BEInvoice.OkuriType Type { get; set; }

        public BEInvoiceHeader Header { get; set; }

        public List<BEInvoiceDetail> AllDetailList { get; set; }

        public List<BEInvoiceDetail> GeneralDetailList { get; set; }

        public bool IsIntegrated { get; set; }

        public bool IsSendChokusosaki { get; set; }

        public IntDate Okuribi { get; set; }

        public int Koguchi { get; set; }

        public int OutputCount { get; set; }

        public string Kiji1 { get; set; }

        public string Kiji2 { get; set; }

        public string Kiji3 { get; set; }

        public string Kiji4 { get; set; }

        public string Kiji5 { get; set; }

        /// <summary>全ての値を target (派生した出力用クラス) に写す。入れ子の値は参照を写す。</summary>
        public void CopyTo(BEInvoice target)
        {
            target.Type = this.Type;
            target.Header = this.Header;
            target.AllDetailList = this.AllDetailList;
            target.GeneralDetailList = this.GeneralDetailList;
            target.IsIntegrated = this.IsIntegrated;
            target.IsSendChokusosaki = this.IsSendChokusosaki;
            target.Okuribi = this.Okuribi;
            target.Koguchi = this.Koguchi;
            target.OutputCount = this.OutputCount;
            target.Kiji1 = this.Kiji1;
            target.Kiji2 = this.Kiji2;
            target.Kiji3 = this.Kiji3;
            target.Kiji4 = this.Kiji4;
            target.Kiji5 = this.Kiji5;
        }
    }

    /// <summary>送り状ヘッダ</summary>
    public class BEInvoiceHeader
    {
        /// <summary>コンストラクタ</summary>
        public BEInvoiceHeader()
        {
        }

        public int Id { get; set; }

        public string TokuisakiCode { get; set; }

        public string TokuisakiMei1 { get; set; }

        public string TokuisakiMei2 { get; set; }

        public string Yubin { get; set; }

        public string Jyusyo1 { get; set; }

        public string Jyusyo2 { get; set; }

        public string TelNo { get; set; }

        public string FaxNo { get; set; }

        public string SenpoTantosyaMei { get; set; }

        public string Keisyo { get; set; }

        public string Keisyo2 { get; set; }

        public string KigyoCode1 { get; set; }

        public string KigyoCode2 { get; set; }

        public string HojinBango { get; set; }

        public string ChokusosakiCode { get; set; }

        public string ChokusosakiMei1 { get; set; }

        public string ChokusosakiMei2 { get; set; }

        public string ChokusosakiYubin { get; set; }

        public string ChokusosakiJyusyo1 { get; set; }

        public string ChokusosakiJyusyo2 { get; set; }

        public string ChokusosakiTelNo { get; set; }

        public string ChokusosakiFaxNo { get; set; }

        public string ChokusosakiKeisyo { get; set; }

        public string ChokusosakiKigyoCode1 { get; set; }

        public string ChokusosakiKigyoCode2 { get; set; }

        public string ChokusosakiHojinBango { get; set; }

        public string BumonMei { get; set; }

        public string TantosyaMei { get; set; }

        public string Tekiyo { get; set; }

        public decimal SuryoGokei { get; set; }

        public decimal TaniKubun1SuryoGokei { get; set; }

        public decimal KingakuGokei { get; set; }

        public decimal UriageGokei { get; set; }

        public decimal SotoZeiGokei { get; set; }
    }
}
