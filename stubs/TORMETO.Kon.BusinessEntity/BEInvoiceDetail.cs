// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEInvoiceDetail.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>送り状明細</summary>
    public class BEInvoiceDetail
    {
        /// <summary>コンストラクタ</summary>
        public BEInvoiceDetail()
        {
        }

        public int HeaderId { get; set; }

        public MasterType MasterKubun { get; set; }

        public string SyohinCode { get; set; }

        public string SyohinCode2 { get; set; }

        public string SyohinCode3 { get; set; }

        public string SenpoSyohinCode { get; set; }

        public string SyohinMei { get; set; }

        public string SyohinMei2 { get; set; }

        public string KikakuKataban { get; set; }

        public string Color { get; set; }

        public string Size { get; set; }

        public decimal Irisu { get; set; }

        public Digit IrisuKeta { get; set; }

        public decimal Hakosu { get; set; }

        public Digit HakosuKeta { get; set; }

        public decimal Suryo { get; set; }

        public Digit SuryoKeta { get; set; }

        public decimal TaniKubun1Suryo { get; set; }

        public string Tani { get; set; }

        public PkbnType TaniKubun { get; set; }

        public string TaniKubun1Tani { get; set; }

        public string TaniComment { get; set; }

        public string LotNo { get; set; }

        public IntDate LotYukoKigen { get; set; }

        public string Biko { get; set; }

        /// <summary>全ての値を target (派生した出力用クラス) に写す。入れ子の値は参照を写す。</summary>
        public void CopyTo(BEInvoiceDetail target)
        {
            target.HeaderId = this.HeaderId;
            target.MasterKubun = this.MasterKubun;
            target.SyohinCode = this.SyohinCode;
            target.SyohinCode2 = this.SyohinCode2;
            target.SyohinCode3 = this.SyohinCode3;
            target.SenpoSyohinCode = this.SenpoSyohinCode;
            target.SyohinMei = this.SyohinMei;
            target.SyohinMei2 = this.SyohinMei2;
            target.KikakuKataban = this.KikakuKataban;
            target.Color = this.Color;
            target.Size = this.Size;
            target.Irisu = this.Irisu;
            target.IrisuKeta = this.IrisuKeta;
            target.Hakosu = this.Hakosu;
            target.HakosuKeta = this.HakosuKeta;
            target.Suryo = this.Suryo;
            target.SuryoKeta = this.SuryoKeta;
            target.TaniKubun1Suryo = this.TaniKubun1Suryo;
            target.Tani = this.Tani;
            target.TaniKubun = this.TaniKubun;
            target.TaniKubun1Tani = this.TaniKubun1Tani;
            target.TaniComment = this.TaniComment;
            target.LotNo = this.LotNo;
            target.LotYukoKigen = this.LotYukoKigen;
            target.Biko = this.Biko;
        }
    }
}
